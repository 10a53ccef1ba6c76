using UnityEngine;

public class ResetPlayer : MonoBehaviour
{
    public GameObject ResetPos;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player") //if player comes into contact with red rectangle, respawn 
        {
            // Only the object named exactly Level 1 barrier costs health; other reset zones just
            // move the player.
            if(name == "Level 1 barrier")
                collision.GetComponent<Player>().Health--;
            collision.transform.position = ResetPos.transform.position; //respawn by resetting position when enter red brick
        }
    }
}
