using UnityEngine;
public class Lever2 : MonoBehaviour
{
    public GameObject moving; //have one lever in the scene and multiple duplicates all default pointed at the same gameobject
    bool lever1;
    bool lever2;
    bool lever3;
    bool lever4;
    bool playerin;
    public GameObject death1;
    public GameObject death2;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (playerin == true && Input.GetKeyUp(KeyCode.E))//if statement clicking (key) on lever, can set to mouse click
        {
            // Each lever sets its own flag and copies it into its partner (lever with lever 2,
            // lever 3 with lever 4), so whichever lever of a pair is pulled second sees both
            // flags.
            if (tag.Equals("lever"))
            {
                print("here 1");
                lever1 = true;
                GameObject.FindGameObjectWithTag("lever 2").GetComponent<Lever2>().lever1 = true;
            }
            else if (tag.Equals("lever 2"))
            {
                lever2 = true;
                GameObject.FindGameObjectWithTag("lever").GetComponent<Lever2>().lever2 = true;
                print("here 2");
            }
            else if (tag.Equals("lever 3"))
            {
                lever3 = true;
                GameObject.FindGameObjectWithTag("lever 4").GetComponent<Lever2>().lever3 = true;
                print("here 3");
            }
            else if (tag.Equals("lever 4"))
            {
                lever4 = true;
                GameObject.FindGameObjectWithTag("lever 3").GetComponent<Lever2>().lever4 = true;
                print("here 4");
            }

            // The flags are never cleared, so once a pair is complete every later press of either
            // lever in it repeats this.
            if (lever1 && lever2)
            {
                print("here 5");
                moving.GetComponent<MoverScript2>().island = true;
                Destroy(death1);
            }
            
            if (lever3 && lever4)
            {
                Debug.Log("Working 3 and 4");
                moving.GetComponent<MoverScript2>().island2 = true;
                Destroy(death2);
            }

            // Turns the lever half a turn about Y on every press, whether or not a pair is
            // complete.
            transform.Rotate(new Vector3(0.0f, 180.0f, 0.0f));

        }
            
    }

    private void OnTriggerEnter2D(Collider2D other) { //if player presses on lever then key will activate moving platform in game
        if (other.tag.Equals("Player"))
        {
            playerin = true;//player is at the lever
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    { //player left the lever
        if (collision.tag.Equals("Player"))
        {
            playerin = false;
        }
    }

}
