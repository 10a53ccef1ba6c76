/*
 * Moves the cutscene player by writing transform.position from its own velocity. Horizontal speed
 * ramps while input is held. A jump sets an upward velocity that shrinks by 0.5 per frame, and
 * gravity is switched off during the rise and set back to 2 once it reaches 0. It also drives the
 * Animator's Attack, Velocity and Jump parameters and flips the sprite by direction.
 */
using UnityEngine;

public class PlayerScriptCutScene : MonoBehaviour
{
    private float speed;
    private Vector3 velocity = Vector3.zero;
    private float Jump = 15;

    private Animator anim;

    public bool ladder;
    public bool attack;
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Reset every frame, so Attack is 1 only in the frame of a click.
        anim.SetInteger("Attack", 0);

        attack = false;

        if (velocity.x < 0)
        {
            GameObject.Find("Player").GetComponent<SpriteRenderer>().flipX = true;
        }

        if (velocity.x > 0)
        {
            GameObject.Find("Player").GetComponent<SpriteRenderer>().flipX = false;
        }

        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            anim.SetInteger("Attack", 1);
            attack = true;
        }

        // This uses the speed from the previous frame, so the first frame of input moves nothing,
        // since speed is still 0.
        velocity = new Vector3(Input.GetAxis("Horizontal") * speed, velocity.y, 0);

        // Adding 0.2 per frame reaches 5 after 25 frames; releasing input drops speed to 0 at
        // once.
        if (Input.GetAxis("Horizontal") != 0 && speed < 5)
        {
            speed += .2f;
        }

        // The ramp above stops at 5.
        if (Input.GetAxis("Horizontal") != 0 && speed > 5)
        {
            speed = 5;
        }
        else if (Input.GetAxis("Horizontal") == 0)
        {
            speed = 0;
        }

        transform.position = new Vector3(transform.position.x + velocity.x * Time.deltaTime, transform.position.y + velocity.y * Time.deltaTime, transform.position.z);

        if (velocity.y > 0)
        {
            // A jump of 15 falls to 0 in 30 frames, and a ladder jump of 25 in 50.
            velocity.y -= .5f;
        }
        if (velocity.y <= 0)
        {
            velocity.y = 0;
            // This also runs every grounded frame, setting gravityScale to 2 again each time.
            GameObject.Find("Player").GetComponent<Rigidbody2D>().gravityScale = 2;
        }

        anim.SetFloat("Velocity", velocity.x);
    }

    void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Ground")
        {
            // Holding space while touching Ground resets the rise to the full value on every
            // contact frame.
            if (Input.GetKey("space"))
            {
                anim.SetBool("Jump", true);
                velocity.y = Jump;
                if (ladder)
                {
                    velocity.y += 10;
                }


                GameObject.Find("Player").GetComponent<Rigidbody2D>().gravityScale = 0;
            }

            else
            {
                anim.SetBool("Jump", false);
            }

        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {

    }
}
