using UnityEngine;

public class CameraScript : MonoBehaviour
{
    public GameObject Player;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Follows the player on x and y and keeps its own z so the view stays unchanged.
        transform.position = new Vector3(this.Player.transform.position.x, this.Player.transform.position.y, transform.position.z);
    }
}
