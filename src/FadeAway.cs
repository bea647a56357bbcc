using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the fade animation, then loads the first scene in the build list as the menu.
/// </summary>
public class FadeAway : MonoBehaviour
{
    Animator m_Animator;

    // Start is called before the first frame update
    void Start()
    {
        m_Animator = GetComponent<Animator>();
    }

    public void PlayAnim()
    {
        // Animator must have a bool parameter named Fade.
        m_Animator.SetBool("Fade", true);
    }

    public void LoadMainMenu()
    {
        // Build index 0 is treated as the main menu.
        SceneManager.LoadScene(0);
    }


}
