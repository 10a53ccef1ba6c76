/*
 * Moves a platform between two targets like MoverScript, but the island and island2 platforms move
 * only after Lever2 sets their public flags once both levers of a pair are pulled. Start picks
 * targets by tag, Update eases toward the current target and flips it every five seconds, and the
 * trigger callbacks parent the player.
 */
using UnityEngine;

public class MoverScript2 : MonoBehaviour
{
    float top;
    float bottom;
    float timer;
    float Up_or_Down;
    public GameObject island1;
    public bool island;
    public bool island2;
    

    // Start is called before the first frame update
    void Start()
    {
        // Clears both flags at start, so each platform stays put until Lever2 sets its flag at
        // runtime.
        island = false;
        island2 = false;
        if (tag.Equals("Side"))
        {
            top = transform.position.x + 5;
            bottom = transform.position.x - 5;
            Up_or_Down = top;
        }
        else if(tag.Equals("island2"))
        {
            top = transform.position.y;
            bottom = transform.position.y - 30;
            Up_or_Down = bottom;
        }
        else
        {
            // Any tag other than Side or island2 takes its targets from island1, which must be
            // assigned; such a platform moves only if tagged island.
            top = island1.transform.position.y - 10;
            bottom = island1.transform.position.y - 30;
            Up_or_Down = bottom;
        }
    }

    // Update is called once per frame
    void Update()
    {

        if (tag.Equals("Side"))
        {
            Vector3 pos = Vector3.Lerp(transform.position, new Vector3(Up_or_Down, transform.position.y, transform.position.z), 0.01f);
            transform.position = pos;
        }
        else if (tag.Equals("island") && island == true)
        {
            Vector3 pos = Vector3.Lerp(transform.position, new Vector3(transform.position.x, Up_or_Down, transform.position.z), 0.01f);
            transform.position = pos;
        }
        else if (tag.Equals("island2") && island2 == true)
        {
            Vector3 pos = Vector3.Lerp(transform.position, new Vector3(transform.position.x , Up_or_Down, transform.position.z), 0.01f);
            transform.position = pos;
        }


        // The timer runs even while a platform waits for its flag, so its first target depends on
        // how long it waited.
        if (timer >= 5)
        {
            if (Up_or_Down == top)
            {
                Up_or_Down = bottom;
            }
            else
            {
                Up_or_Down = top;
            }

            timer = 0f;
        }

        timer += Time.deltaTime;
    }

    private void OnTriggerEnter2D(Collider2D collision) //attach child to moving platform
    {
        if (collision.tag == "Player")
        {
            collision.transform.SetParent(gameObject.transform);
        }
    }

    private void OnTriggerExit2D(Collider2D other)//detach when player leaves platform
    {
        if (other.tag == "Player")
        {
            other.transform.SetParent(null);
        }
    }

}
