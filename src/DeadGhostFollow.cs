/*
 * Moves an enemy toward the object tagged Player and flips it to face that object. It destroys
 * itself when the player's timer reads exactly 0, or when it touches the player. On touch it takes
 * 3 health from the player, sends the player to the reset object's position, clears inlevel and
 * sets numDeathGhost to -1. Awake caches the transform before Start looks up the target.
 */
using UnityEngine;

public class DeadGhostFollow : MonoBehaviour
{
    public GameObject reset;
    private float moveSpeed = 3f;
    private Transform target;
    private Transform myTransform;

    void Awake()
    {
        myTransform = transform;
    }

    // Start is called before the first frame update
    void Start()
    {
        target = GameObject.FindWithTag("Player").transform;
    }

    // Update is called once per frame
    void Update()
    {
        // The reset object is pinned to this fixed point every frame, so the trigger below sends
        // the player to the spot written here.
        reset.transform.position = new Vector3(-208.4679f, 2.441131f, 0f);
        
        // A Lerp factor of 0.01 covers 1% of the remaining gap per frame, so speed depends on
        // frame rate; 10 units away gives a 0.1 unit step.
        Vector3 newPosition = Vector3.Lerp(transform.position, new Vector3(target.position.x, target.position.y, transform.position.z), .01f);
        myTransform.position = newPosition;

        if (target.position.x - this.transform.position.x > 0)
        {
            this.transform.localScale= new Vector3(-1f, 1f, 1f);
        }
        // When both x values are equal, neither branch runs and the facing stays as it was.
        if (target.position.x - this.transform.position.x < 0)
        {
            this.transform.localScale = new Vector3(1f, 1f, 1f);
        }

        if (GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().timer == 0f)
        {
            Object.Destroy(gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag.Equals("Player"))
        {
            collision.GetComponent<Player>().Health -= 3;
            collision.transform.position = reset.transform.position;
            GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().inlevel = false;
            GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().numDeathGhost = -1;
            Object.Destroy(gameObject);
        }
    }
}
