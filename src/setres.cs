using UnityEngine;

public class setres : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // 1360x768 windowed at 60 Hz.
        Screen.SetResolution(1360, 768, false, 60);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
