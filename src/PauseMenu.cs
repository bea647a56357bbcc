/*
 * Escape toggles a pause menu, tracked by the static GameIsPaused flag that other code can read.
 * Pause shows the menu, frees the cursor and sets timeScale to 0. Resume reverses that and locks
 * the cursor. Both raise the static PauseUnpauseCamMove event for its subscribers.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
    public static bool GameIsPaused;
    public static event System.Action PauseUnpauseCamMove;

    public GameObject PauseMenuUi;

    private bool playerDeath;

    public void InvokePauseUnpauseCamMove()
    {
        PauseUnpauseCamMove?.Invoke();
    }

    private void Awake()
    {
        // The starting pause state follows whether the menu object starts active; time scale and
        // cursor are left as they are.
        GameIsPaused = PauseMenuUi.activeSelf;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            PauseMenuOnOff();
        }
    }

    public void PauseMenuOnOff()
    {
        // Once playerDeath is set, the toggle is ignored; PlayerIsDeath is private, so only this
        // class can set it.
        if (playerDeath == true) return;

        if (GameIsPaused == true)
        {
            Resume();
        }
        else
        {
            Pause();
        }
    }

    public void Resume()
    {
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
        Time.timeScale = 1f;
        GameIsPaused = false;

        InvokePauseUnpauseCamMove();
        PauseMenuUi.SetActive(false);
    }

    public void Pause()
    {
        PauseMenuUi.SetActive(true);
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
        Time.timeScale = 0f;
        GameIsPaused = true;

        InvokePauseUnpauseCamMove();
    }

    private void PlayerIsDeath()
    {
        playerDeath = true;
    }
}
