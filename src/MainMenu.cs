/*
 * Scene navigation for menu buttons: Play and LoadPreviousScene move one build index forward or
 * back from the active scene, and Quit closes the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public void Play()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void LoadPreviousScene()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
    }

    public void Quit()
    {
        Debug.Log("Quit Great Game ;)");
        // Application.Quit has no effect in the Editor, so the log shows that the button ran.
        Application.Quit();
    }
}
