/*
 * Handles a door or level trigger. When the player enters and the block field on Player that
 * matches this object's tag is null, it stores the player and sets entered. Pressing E while
 * entered moves the player to levelchange's position. Depending on this object's tag or name, it
 * also sets inlevel, resets numDeathGhost and swaps the music. Music changes from other objects go
 * through the LevelChange on the object tagged "Level 1" to use that instance's clip fields.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelChange : MonoBehaviour
{
    public AudioClip level1;
    public AudioClip mainmenu;
    public AudioSource audio;

    /// <summary>
    /// Set in Start and cleared only by the "Level 1" E press.
    /// </summary>
    public bool menu;

    private GameObject Player;

    public GameObject levelchange;
    private bool entered;
    void Start()
    {
        menu = true;
        // Each instance takes the AudioSource of the first object tagged MainCamera, so all
        // instances control the same source.
        audio = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
        
    }

    // Update is called once per frame
    void Update()
    {
        if(menu == true)
        {
            // Only instances with both clips assigned set the menu clip, and nothing here calls
            // Play.
            if(level1 != null && mainmenu != null)
            {
                audio.clip = mainmenu;
                
            }
            
        }


        if (entered == true)
        {
            if (Input.GetKeyDown(KeyCode.E))
            {

                // Stop, then assign, then Play, so the level music starts from its beginning.
                if (tag.Equals("Level 1"))
                {
                    menu = false;
                    audio.Stop();
                    audio.clip = level1;
                    audio.Play();
                    Debug.Log("music");
                    GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().inlevel = true;
                }
                

               

                // Every entered door teleports before the name and tag checks run. Converting the
                // Vector2 gives the player a z of 0.
                this.Player.transform.position = new Vector2(levelchange.transform.position.x, levelchange.transform.position.y);

                if (this.name == "Level 2 Exit")
                {
                    GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().inlevel = false;
                    GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().numDeathGhost = 0;
                    // This instance's own clips may be unassigned, so the clips are read from the
                    // "Level 1" object.
                    GameObject.FindGameObjectWithTag("Level 1").GetComponent<LevelChange>().audio.Stop();
                    GameObject.FindGameObjectWithTag("Level 1").GetComponent<LevelChange>().audio.clip = GameObject.FindGameObjectWithTag("Level 1").GetComponent<LevelChange>().mainmenu;
                    GameObject.FindGameObjectWithTag("Level 1").GetComponent<LevelChange>().audio.Play();
                }

                // Entering Level 2 restarts the level1 clip from the "Level 1" object.
                if (tag.Equals("Level 2"))
                {
                    GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().inlevel = true;
                    GameObject.FindGameObjectWithTag("Level 1").GetComponent<LevelChange>().audio.Stop();
                    GameObject.FindGameObjectWithTag("Level 1").GetComponent<LevelChange>().audio.clip = GameObject.FindGameObjectWithTag("Level 1").GetComponent<LevelChange>().level1;
                    GameObject.FindGameObjectWithTag("Level 1").GetComponent<LevelChange>().audio.Play();
                }

                if(this.name == "Level 1 Exit")
                {
                    GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().inlevel = false;
                    GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().numDeathGhost = 0;
                    GameObject.FindGameObjectWithTag("Level 1").GetComponent<LevelChange>().audio.Stop();
                    GameObject.FindGameObjectWithTag("Level 1").GetComponent<LevelChange>().audio.clip = GameObject.FindGameObjectWithTag("Level 1").GetComponent<LevelChange>().mainmenu;
                    GameObject.FindGameObjectWithTag("Level 1").GetComponent<LevelChange>().audio.Play();
                }
            }
        }
    }

    void OnTriggerEnter2D (Collider2D collision)
    {

        // The first tag that matches decides the branch. If that door's block field is set, the
        // later branches test other tags and fail too, so nothing happens.
        if (tag.Equals("Door 1") && GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().block0 == null)
        {
            if (collision.tag.Equals("Player"))
            {
                this.Player = collision.gameObject;
                entered = true;
            }
        }
        else if (tag.Equals("Level 1") && GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().block1 == null)
        {
            if (collision.tag.Equals("Player"))
            {
                this.Player = collision.gameObject;
                entered = true;

            }
        }
        else if (tag.Equals("Level 2") && GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().block2 == null)
        {
            if (collision.tag.Equals("Player"))
            {
                this.Player = collision.gameObject;
                entered = true;

            }
        }
        else if (tag.Equals("Level 3") && GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().block3 == null)
        {
            if (collision.tag.Equals("Player"))
            {
                this.Player = collision.gameObject;
                entered = true;

            }
        }
        else if (tag.Equals("Untagged") && collision.tag.Equals("Player"))
        {
            this.Player = collision.gameObject;
            entered = true;
        }
                
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag.Equals("Player"))
        {
            // Clearing entered stops E presses from acting once the player leaves.
            this.Player = null;
            entered = false;

        }
    }

    /// <summary>
    /// Uses this object's own AudioSource, not the camera's. It restarts only when the source is
    /// silent or holds a different clip, so repeated calls with the same clip keep playing.
    /// </summary>
    void PlaySound (AudioClip soundName)
    {
        AudioSource sound = GetComponent<AudioSource>();

        if (!sound.isPlaying || sound.clip != soundName)
        {
            sound.clip = soundName;
            Debug.Log(soundName);
            sound.Play();
        }

    }

}
