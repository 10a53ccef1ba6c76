/*
 * Scales its object to the main orthographic camera's view width. While FadeIn is set, it raises
 * the alpha of the Image on the object named "Fade" by 0.01 per frame. Once that alpha reaches 1
 * it sets changeScene, which VortexScript polls.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fade : MonoBehaviour
{
    public bool FadeIn = true;
    public bool changeScene;

    // Start is called before the first frame update
    void Start()
    {
        // View width is 2 × size × aspect; size 5 on 1600×900 gives about 17.8.
        double width = Camera.main.orthographicSize * 2.0 * Screen.width / Screen.height;

        transform.localScale = new Vector3((float)width, (float)width, (float)width);
    }

    // Update is called once per frame
    void Update()
    {
        if (FadeIn)
        {
            Color tmp = GameObject.Find("Fade").GetComponent<Image>().color;

            tmp.a += .01f;

            GameObject.Find("Fade").GetComponent<Image>().color = tmp;

            // Starting from alpha 0, this takes about 100 frames.
            if(tmp.a >= 1)
            {
                changeScene = true;

                FadeIn = false;

                GameObject.Find("Fade").GetComponent<Image>().color = tmp;
            }
        }
    }
}
