using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    Vector3 velocity = Vector3.zero;
    float speed;
    float Jump = 15.0f;
    Animator anim;

    public int score;
    public int totalScore;
    public int totalLostSouls;
    public Text scoreText;

    public int Health;
    public Text HealthText;
    public bool ladder;
    public Text YeeText;
    public float timer;
    public bool attack;

    public TextMesh level1;
    public TextMesh level2;
    public TextMesh level3;

    public GameObject block0;
    public GameObject block1;
    public GameObject block2;
    public GameObject block3;
    public GameObject DeathScene;

    public GameObject DeathGhost;
    public int numDeathGhost;

    private bool dead;

    public bool inlevel;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        score = 0;
        Health = 3;
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.P))//test controls
        {
            score += 100;
            totalScore += 100;
            Health += 10;
        }

        if (Input.GetKeyDown(KeyCode.O))//timer starts when player leaves exit, this button teleports player back to first level and restarts timer
        {
            inlevel = false;
            timer = 0;
            // Takes x and y from the first object tagged Level 1; the two-argument Vector3 sets z
            // to 0.
            transform.position = new Vector3(GameObject.FindGameObjectWithTag("Level 1").transform.position.x, GameObject.FindGameObjectWithTag("Level 1").transform.position.y);
        }
        YeeText.text = ((int)timer) + " = Yee Time";

        //updates GUI values
        HealthText.text = "Health = " + Health;
        scoreText.text = "Coins = " + score;
        // The labels show what the blocks below open on: totalScore plus five per lost soul.
        level1.text = (totalScore + (totalLostSouls * 5)) + "/16 Coins";
        level2.text = (totalScore + (totalLostSouls * 5)) + "/38 Coins";
        level3.text = (totalScore + (totalLostSouls * 5)) + "/52 Coins";

        // numDeathGhost is never lowered here, so only one ghost spawns however long the run
        // lasts.
        if(timer > 120 && numDeathGhost < 1)//if player takes too long to finish level, a death enemy will spawn
        {
            Instantiate(DeathGhost, new Vector3(0, 0, -400), transform.rotation);
            numDeathGhost++;
        }


        if (inlevel)
        {
            timer += Time.deltaTime;
        }
        else
        {
            timer = 0;
        }

        // Example: totalScore 6 with 2 lost souls gives 16 and opens block1; 38 opens block2 and
        // 52 opens block3.
        if(totalScore + (totalLostSouls*5) >= 16)
        {
            Destroy(block1);
        }

        if (totalScore + (totalLostSouls * 5) >= 38)
        {
            Destroy(block2);
        }

        if (totalScore + (totalLostSouls * 5) >= 52)
        {
            Destroy(block3);
        }

        // Health goes back to 1 so this block runs once; dead is never cleared in this class, so
        // the movement branch below stops running.
        if (Health <= 0)//if player dies...
        {
            dead = true;
            anim.SetBool("Dead", true);//animation
            GameObject.Find("Canvas").SetActive(false);
            Health = 1;//setting health back to 1 to avoid bugs
        }

        if (dead)//once dead, the death scene activates, fades in/fades out and restarts scene (restarting scene has bugs)
        {
            DeathScene.SetActive(true);
            GameObject.Find("Fade").GetComponent<Fade>().FadeIn = true;
        }
        else
        {

            {
                anim.SetInteger("Attack", 0);//animation

                attack = false;

                if (velocity.x < 0)//flip player if player is going in the opposite way
                {
                    GameObject.Find("Player").GetComponent<SpriteRenderer>().flipX = true;
                }
                if (velocity.x > 0)//flip player if player is going in the opposite way
                {
                    GameObject.Find("Player").GetComponent<SpriteRenderer>().flipX = false;
                }

                if (Input.GetKeyDown(KeyCode.Mouse0))//attack animation
                {
                    anim.SetInteger("Attack", 1);
                    attack = true;
                }

                // Uses speed from the previous frame, so the first frame of a press moves with
                // speed 0.
                velocity = new Vector3(Input.GetAxis("Horizontal") * speed, velocity.y, 0);

                if (Input.GetAxis("Horizontal") != 0 && speed < 5)//make player "accelerate" once you press horizontal aka a or d
                {
                    speed = speed + 0.2f;
                }

                if (Input.GetAxis("Horizontal") != 0 && speed > 5)
                {
                    speed = 5;
                }
                else if (Input.GetAxis("Horizontal") == 0)
                {
                    speed = 0;
                }

                transform.position = new Vector3(transform.position.x + velocity.x * Time.deltaTime, transform.position.y + velocity.y * Time.deltaTime, transform.position.z);

                // The rise decays by 0.5 per frame: a jump of 15 climbs for 30 frames, half a
                // second at 60 fps, then physics gravity takes over.
                if (velocity.y > 0)
                {
                    velocity.y = velocity.y - 0.5f;
                }
                if (velocity.y <= 0)
                {
                    velocity.y = 0;
                    GameObject.Find("Player").GetComponent<Rigidbody2D>().gravityScale = 2;
                }

                anim.SetFloat("Velocity", velocity.x);//animation

            }
        }

    }

    private void OnCollisionStay2D(Collision2D collision) //collisions
    {
        // Holding space re-sets velocity.y on every contact step with Ground, so the climb
        // restarts while contact lasts.
        if (collision.gameObject.tag == "Ground" && Input.GetKey("space")) //space press and ground collision
        {
            anim.SetBool("Jump", true);
            velocity.y = Jump;

            if (ladder == true)//condition for ladders, no need for text scene but did have ladders
            {
                velocity.y = velocity.y + Jump;
            }

            // Gravity is off while the scripted rise runs, and it is restored at scale 2 once
            // velocity.y reaches 0.
            GameObject.Find("Player").GetComponent<Rigidbody2D>().gravityScale = 0;
        }
        else if (collision.gameObject.tag == "Ground")
        {
            anim.SetBool("Jump", false);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Punch")//player takes damage
        {
            Health--;
        }
        if (collision.tag == "Lava")//player takes damage and player gets "bounced"
        {
            Health--;
            velocity.y = velocity.y + Jump;
            transform.position = new Vector3(transform.position.x + velocity.x * Time.deltaTime, transform.position.y + velocity.y * Time.deltaTime, transform.position.z);
        }
    } 

}
