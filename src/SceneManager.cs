/*
 * Holds the menu button handlers. Play and HardPlay load "CutScene", and HardPlay sets hardmode
 * first. Options and Back swap which of the two panels is active. Exit quits and Reset loads
 * "Game". The class name hides Unity's SceneManager, so the loads use the full name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SceneManager : MonoBehaviour
{
    public GameObject panel1;
    public GameObject panel2;

    public bool hardmode;
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void Play()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("CutScene");
    }

    public void HardPlay()
    {
        hardmode = true;
        UnityEngine.SceneManagement.SceneManager.LoadScene("CutScene");
    }

    public void Options()
    {
        panel2.SetActive(true);
        panel1.SetActive(false);
    }

    public void Back()
    {
        panel1.SetActive(true);
        panel2.SetActive(false);
    }

    public void Exit()
    {
        // Application.Quit has no effect when run inside the editor.
        Application.Quit();
    }

    public void Reset()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Game");
    }

}
