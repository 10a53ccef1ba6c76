using UnityEngine;

/// <summary>
/// Sets the player's ladder flag while the player is inside this trigger.
/// </summary>
public class Ladder : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.tag.Equals("Player"))
        {
           GameObject.Find("Player").GetComponent<Player>().ladder = true;
            
        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag.Equals("Player"))
        {
            GameObject.Find("Player").GetComponent<Player>().ladder = false;
        }
    }
}
