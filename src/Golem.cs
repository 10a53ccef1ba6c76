/*
 * Drives a melee enemy through the Animator's "animVal" integer: 0 when the player is outside a
 * box around it, 1 while walking toward a player inside it, 2 when attacking through its trigger,
 * and 3 while touching. The health bar's dead flag switches it to a timed death sequence.
 * GolemAttack reads attack and bar reads playerin, so the callbacks here steer both.
 */
using UnityEngine;

public class Golem : MonoBehaviour
{
    public Animator anim;
    public int animVal;
    public bool attack;
    /// <summary>
    /// Set while the player is in physical contact, which stops the walking steps below.
    /// </summary>
    private bool idle;
    public GameObject HealthSlider;
    public bool playerin;
    private GameObject Golemdude;
    /// <summary>
    /// Advances only after death and paces the hide, show and destroy steps.
    /// </summary>
    private float timer;
    private bool hidden;



    void Start()
    {
        Golemdude = this.gameObject;
        animVal = 0;
        attack = false;
        idle = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (HealthSlider.GetComponent<bar>().dead == false)
        {
            // The box reaches 4 units to each side, 3 below and 8 above. All the tests are strict,
            // so a player exactly on an edge, such as x equal to this x + 4, matches no branch and
            // the previous animVal stands.
            if (GameObject.Find("Player").GetComponent<Player>().transform.position.x < transform.position.x - 4f ||
                GameObject.Find("Player").GetComponent<Player>().transform.position.x > transform.position.x + 4f ||
                GameObject.Find("Player").GetComponent<Player>().transform.position.y < transform.position.y - 3f ||
                GameObject.Find("Player").GetComponent<Player>().transform.position.y > transform.position.y + 8f)
            {
                animVal = 0;
                anim.SetInteger("animVal", animVal);
            }
            // Player to the right, or at the same x: step right by 0.02 per frame and make the x
            // scale positive to face right.
            if (GameObject.Find("Player").GetComponent<Player>().transform.position.x < transform.position.x + 4f &&
                GameObject.Find("Player").GetComponent<Player>().transform.position.x >= transform.position.x &&
                GameObject.Find("Player").GetComponent<Player>().transform.position.y > transform.position.y - 3f &&
                GameObject.Find("Player").GetComponent<Player>().transform.position.y < transform.position.y + 8f)
            {

                if (idle == false)
                {
                    transform.position = new Vector3(transform.position.x + .02f, transform.position.y, transform.position.z);

                }

                // When attack is set, animVal keeps whatever the trigger or collision callbacks
                // last chose.
                if (attack == false)
                {
                    animVal = 1;
                }

                if (this.transform.localScale.x < 0)
                {
                    this.transform.localScale = new Vector3(-this.transform.localScale.x, this.transform.localScale.y, this.transform.localScale.z);
                }
            }

            else if (GameObject.Find("Player").GetComponent<Player>().transform.position.x > transform.position.x - 4f &&
                    GameObject.Find("Player").GetComponent<Player>().transform.position.x < transform.position.x &&
                    GameObject.Find("Player").GetComponent<Player>().transform.position.y > transform.position.y - 3f &&
                    GameObject.Find("Player").GetComponent<Player>().transform.position.y < transform.position.y + 8f)
            {
                if (idle == false)
                {
                    transform.position = new Vector3(transform.position.x - .02f, transform.position.y, transform.position.z);

                }

                if (attack == false)
                {
                    animVal = 1;
                }

                // Player to the left: step left and make the x scale negative.
                if (this.transform.localScale.x > 0)
                {
                    this.transform.localScale = new Vector3(-this.transform.localScale.x, this.transform.localScale.y, this.transform.localScale.z);
                }
            }

            // Sends the value chosen this frame; the out-of-box 0 was already sent above.
            anim.SetInteger("animVal", animVal);
        }

        if (HealthSlider.GetComponent<bar>().dead == true)
        {
            anim.SetBool("dead", true);

            // Timeline after death: past 1 s the sprite hides, past 2 s it shows again, and past 3
            // s the object is destroyed.
            timer += Time.deltaTime;

            // Hiding turns off the sprite, not the object, so this Update keeps running; the 3
            // coins are given once, when it hides.
            if (timer > 1f && !hidden)
            {
                GameObject.Find("Player").GetComponent<Player>().score += 3;
                Golemdude.GetComponent<SpriteRenderer>().enabled = false;
                hidden = true;

            }

            if(timer > 2f)
            {
                Golemdude.GetComponent<SpriteRenderer>().enabled = true;
            }

            if(timer > 3f)
            {
                Destroy(gameObject);
            }
        }
    }

    void OnTriggerStay2D(Collider2D collision)
    {
        // Uses Contains here, so any tag containing "Player" counts; the collision handlers below
        // need an exact match.
        if (collision.tag.Contains("Player") == true)
        {
            // The result alternates: while the child hitbox is idle this requests a swing, and
            // during a swing it drops attack back to walking.
            if (GetComponentInChildren<GolemAttack>().isAttacking == false)
            {
                playerin = true;
                attack = true;
                animVal = 2;
                anim.SetInteger("animVal", animVal);
            }

            else
            {
                playerin = true;
                attack = false;
                animVal = 1;
                anim.SetInteger("animVal", animVal);
            }
        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag.Contains("Player") == true)
        {
            playerin = false;
            attack = false;
            animVal = 1;
            anim.SetInteger("animVal", animVal);
        }
    }

    /// <summary>
    /// Contact stops movement through idle and selects animation 3.
    /// </summary>
    void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            attack = true;
            idle = true;
            animVal = 3;
            anim.SetInteger("animVal", animVal);
        }
    }

    /// <summary>
    /// On separation, walking resumes with attack still set, so the attack animation 2 plays.
    /// </summary>
    void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            attack = true;
            idle = false;
            animVal = 2;
            anim.SetInteger("animVal", animVal);
        }
    }

}
