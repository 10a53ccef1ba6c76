/*
 * Shows one fixed story line in Story each frame, chosen by placeinstory, which only ChangeText
 * advances. At step 4 it sets VortexActice, which VortexScript polls, and enables the vortex
 * sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoryText : MonoBehaviour
{
    public Text Story;
    /// <summary>
    /// Values above 4 match no branch, so the last line stays shown.
    /// </summary>
    int placeinstory = 0;

    public bool VortexActice = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
      
        if (placeinstory == 0)
        {
            Story.text = "One Day, Earl, the Gracious Golden Knight went out on an Adventure";
        }

        if (placeinstory == 1)
        {
            Story.text = "Earl was just walking a little pathway next to his Kingdom";
        }

        if (placeinstory == 2)
        {
            Story.text = "He then thought to himself    Wow!, What is this world?? This is Crazy!";
        }

        if (placeinstory == 3)
        {
            Story.text = "This is not what I was expecting";
        }

        if (placeinstory == 4)
        {
            Story.text = "WHAT THE HECK, WHAT IS HAPPENING!?";
            VortexActice = true;

            // This repeats every frame at step 4 and needs VortexScript's Start to have set
            // render.
            GameObject.Find("vortex").GetComponent<VortexScript>().render.enabled = true; 
        }
    }

    public void ChangeText()
    {
        // There is no upper bound, and extra calls leave the last line in place.
        placeinstory++;
    }
    
}
