/*
 * Moves its object back and forth between two targets on one axis, chosen by tag in Start, and
 * carries the player along. Update eases toward the current target and swaps targets every five
 * seconds, and the trigger callbacks parent the player to the platform so it rides with it.
 */
using UnityEngine;

public class MoverScript : MonoBehaviour
{
    float top;
    float bottom;
    float timer;
    float Up_or_Down;

    // Start is called before the first frame update
    void Start()
    {
        if (tag.Equals("Side"))
        {
            top = transform.position.x + 5;
            bottom = transform.position.x - 5;
            Up_or_Down = top;
        }
        else
        {
            // Both targets sit below the start: from y = 0, top is -10 and bottom is -30, and the
            // platform heads down first.
            top = transform.position.y - 10;
            bottom = transform.position.y - 30;
            Up_or_Down = bottom;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (tag.Equals("Side")) {
            // Covers a hundredth of the remaining gap each frame, so motion slows as it nears the
            // target.
            Vector3 pos = Vector3.Lerp(transform.position, new Vector3(Up_or_Down, transform.position.y, transform.position.z), 0.01f);
            transform.position = pos;
        }
        else
        {
            Vector3 pos = Vector3.Lerp(transform.position, new Vector3(transform.position.x, Up_or_Down, transform.position.z), 0.01f);
            transform.position = pos;
        }

            if(timer >= 5)
            {
            if(Up_or_Down == top)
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

    private void OnTriggerStay2D(Collider2D collision) //attach child to moving platform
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
