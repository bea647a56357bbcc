/*
 * Checks the menu, scene changes, the audio system, pause and cursor through Session, mostly by
 * matching printed lines and by reading Unity state such as the camera position and Time.timeScale
 * directly.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// The menu, audio, rooms, pause and cursor.
/// </summary>
public class MenuTests
{
    [Fact]
    public void PlayOpensTheHouseBackReturnsAndQuitEndsTheGame()
    {
        Session game = new Session();
        Assert.Contains("scene 1,", game.Do("click Play", "look"));
        Assert.Contains("scene 0,", game.Do("click Back", "look"));
        // Quit prints its farewell and Application.Quit last, and after that Player.Do returns
        // false for a further command.
        Assert.EndsWith("Quit Great Game ;)\nApplication.Quit\n", game.Do("click Quit"));
        Assert.False(Player.Do("look"));
    }

    [Fact]
    public void OneAudioSystemSurvivesSceneLoadsAndPlaysTheMenuSongOnce()
    {
        Session game = new Session();
        string printed = game.Do("click Play", "click Back", "look");
        // The menu song played at start is printed before Session's read mark, so the one match
        // here is the playing line from look: going to the house and back does not start the song
        // again.
        Assert.Single(Regex.Matches(printed, @"0\.SongOther"));
        Assert.Contains("playing: 0.SongOther", printed);
    }

    [Fact]
    public void UnknownSoundNamesAreLoggedOnPlayAndIgnoredOnStop()
    {
        Session game = new Session();
        AudioSystem.Instance.StopAudio("Nothing");
        AudioSystem.Instance.PlayAudio("0.songother");
        // Stopping an unknown name prints nothing, and the name lookup on play is case-sensitive,
        // so 0.songother is logged as missing.
        Assert.Equal("Audiomanager - PlayAudio(0.songother): name of sound does not exist or is spelled incorretly.\n", game.Do());
    }

    [Fact]
    public void RoomButtonsMoveTheCameraAndAreLockedWhilePaused()
    {
        Session game = new Session();
        game.Do("click Play", "click ToKitchen");
        // The kitchen sits at camera x 20 and the living room at x 0; while paused the room button
        // does not move the camera.
        Assert.Equal(20f, Camera.main.transform.position.x);
        game.Do("key Escape", "click ToLivingRoom");
        Assert.Equal(20f, Camera.main.transform.position.x);
        game.Do("key Escape", "click ToLivingRoom");
        Assert.Equal(0f, Camera.main.transform.position.x);
    }

    [Fact]
    public void EscapePausesAndEscapeOrResumeGoesOn()
    {
        Session game = new Session();
        game.Do("click Play", "key Escape");
        // Pause sets timeScale to 0 and shows the pause menu; Escape again or Resume sets it back
        // to 1 and hides the menu.
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("PauseMenuUi (0, 0): pauseMenu", game.Do("look"));
        game.Do("key Escape");
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(GameObject.Find("PauseMenuUi"));
        game.Do("key Escape", "click Resume");
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(GameObject.Find("Resume"));
    }

    [Fact]
    public void TheCursorShowsInteractOverAnInteractableOnly()
    {
        Session game = new Session();
        Assert.Contains("cursor interact,", game.Do("click Play", "hover ToKitchen", "look"));
        // The point 0, -8 holds nothing interactable, so the cursor goes back to normal.
        Assert.Contains("cursor normal,", game.Do("hover 0 -8", "look"));
    }
}
