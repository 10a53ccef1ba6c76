/*
 * Runs the cutscene vortex once StoryText sets VortexActice. While its sprite is visible, it grows
 * by 0.25 every 2 s and pushes the Player along x. Touching the Player starts the fade, and once
 * Fade sets changeScene it loads "Game". Start hides the sprite, and StoryText turns it back on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class VortexScript : MonoBehaviour
{
    float timer = 0;
    public SpriteRenderer render;
    float scaleTimer = 0;
    float collideTimer = 0;
    bool spawn = true;
    bool move = true;

    CircleCollider2D circle;
    // Start is called before the first frame update
    void Start()
    {
        render = GetComponent<SpriteRenderer>();
        render.enabled = false;
        scaleTimer = 0;
        spawn = false;

        circle = GetComponent<CircleCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        
        if(GameObject.Find("Canvas").GetComponent<StoryText>().VortexActice == true)
        {
            // Read before any move this frame, so the push below starts from this position and
            // sets z to 0.
            Vector3 pos = GameObject.Find("Player").transform.position;

            
            if (timer >= 15)
            {
                if (move == true)
                {
                    if (GameObject.Find("Player").transform.position.x >= 30)
                    {
                        GameObject.Find("Player").transform.position = new Vector3(30, 0, 0);
                    }
                }
                render.enabled = true;
                spawn = true;
            }

            if (spawn == true)
            {
                collideTimer += Time.deltaTime;
            }

            // After 3 s of spawn time the collider becomes a trigger; a visible sprite makes it
            // one at once.
            if (collideTimer > 3)
            {
                circle.isTrigger = true;
            }

            if(render.enabled == true)
            {
                circle.isTrigger = true;

                scaleTimer += Time.deltaTime;

                // The push per frame is 5% of the x scale: 0.05 at scale 1, or 0.075 at 1.5 after
                // two growth steps. It depends on frame rate.
                if (scaleTimer >= 2f)
                {
                    transform.localScale += new Vector3(.25f, .25f, 0);
                    scaleTimer = 0;
                }

                GameObject.Find("Player").transform.position = new Vector3(pos.x + transform.localScale.x * .05f, pos.y, 0);
            }
        }

        // Checked every frame, whether or not the vortex is active.
        if(GameObject.Find("Fade").GetComponent<Fade>().changeScene == true)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("Game");
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            // Only the flag is set here; Fade raises the alpha itself.
            GameObject.Find("Fade").GetComponent<Fade>().FadeIn = true;
        }
    }
}
