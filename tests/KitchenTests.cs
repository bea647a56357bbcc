/*
 * Drives whole games through Session to check the kitchen drink, the record player and the ending,
 * reading the printed lines for sounds and for each object's name, position and sprite. Every test
 * starts a new Session. RightRecord takes the expected record number from GetPlateColor on the
 * Person's HappyPersonManager, so no record number is fixed in the tests.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The kitchen and the end: the drink, the record player and the win.
/// </summary>
public class KitchenTests
{
    private static int RightRecord()
    {
        return Session.Get<HappyPersonManager>("Person").GetPlateColor();
    }

    [Fact]
    public void IngredientsInOrderFillTheMugWhichCooksAndWarmsThePerson()
    {
        Session game = new Session();
        // Cream before milk and an empty mug on the microwave are both turned away: no kitchen
        // sound plays, the cream stays at its spot and the mug keeps its empty sprite mug0.
        string early = game.Do("click Play", "click ToKitchen", "drag Cream Mug", "drag Mug Microwave", "look");
        Assert.DoesNotContain("audio: play 4.", early);
        Assert.Contains("Cream (22, -3): cream", early);
        Assert.Contains("Mug (20, 0): mug0", early);
        string filled = game.Do("drag Milk Mug", "drag Cocoa Mug", "drag Cream Mug", "look");
        // Splitting on the phrase and subtracting one counts how often it appears; the three drags
        // in order must print it exactly twice.
        Assert.Equal(2, filled.Split("cupped not yet filled").Length - 1);
        Assert.Contains("audio: play 4.Cream", filled);
        // After all three ingredients the mug shows mug3 and the milk no longer appears in the
        // listing.
        Assert.Contains("Mug (20, 0): mug3", filled);
        Assert.DoesNotContain("Milk (", filled);
        string cooking = game.Do("drag Mug Microwave", "look");
        // The door sound must come right before the hum, in that order.
        Assert.Contains("audio: play 4.MicrowaveDoor\naudio: play 4.MicrowaveHumm", cooking);
        Assert.Contains("Microwave (24, 0): microwaveOn", cooking);
        Assert.Contains("MicrowaveMainRoom (4, -1): microwaveCooking", cooking);
        Assert.DoesNotContain("Mug (20, 0)", cooking);
        // Cooking goes on while the player is in the living room, and after 181 seconds the
        // main-room copy of the microwave shows the ping and the hot mug.
        string done = game.Do("click ToLivingRoom", "wait 181", "look");
        Assert.Contains("audio: stop 4.MicrowaveHumm\naudio: play 4.MicrowavePing", done);
        Assert.Contains("MicrowaveMainRoom (4, -1): microwaveDone", done);
        Assert.Contains("MugMainRoom (4, -3): hotMug", done);
        string served = game.Do("drag MugMainRoom Person", "look");
        Assert.Contains("audio: play 0.SongBass", served);
        Assert.Contains("MicrowaveMainRoom (4, -1): microwaveEmpty", served);
        // The face starts at face2, so serving the drink moves it one step to face3.
        Assert.Contains("Face (0, 1): face3", served);
        Assert.DoesNotContain("MugMainRoom (", served);
    }

    [Fact]
    public void OnlyTheRightRecordPlayingDoesTheMusicTask()
    {
        Session game = new Session();
        game.Do("click Play");
        int right = RightRecord();
        // Maps 1 to 2, 2 to 3 and 3 to 1, so for a right record from 1 to 3 the wrong one always
        // differs.
        int wrong = right % 3 + 1;
        // The wrong record's track is long enough to be still playing when the player goes off.
        System.Array.Find(AudioSystem.Instance.Sounds, sound => sound.Name == $"3.Vinyl{wrong}").Source.loop = true;
        string playing = game.Do($"drag LP{wrong} LPPlayer", "click LpButton", "look");
        Assert.Contains($"audio: play 3.Vinyl{wrong}", playing);
        Assert.Contains("LpButton (4, -5): powerOn", playing);
        Assert.DoesNotContain("0.SongVocal", playing);
        // A wrong record plays its track but adds no vocal song and leaves the face at face2.
        Assert.Contains("Face (0, 1): face2", playing);
        string occupied = game.Do($"drag LP{right} LPPlayer", $"drag LP{wrong} 0 -8", "look");
        // With the player taken, the right record stays at home, at x equal to twice its number
        // minus 9 (record 2 sits at -5, -6). The wrong record on the player ignores the drop at 0,
        // -8 and stays at x 2.
        Assert.Contains($"LP{right} ({2 * right - 9}, -6): lp{right}", occupied);
        Assert.DoesNotContain($"LP{wrong} (", occupied);
        Assert.Equal(2f, GameObject.Find($"LP{wrong}").transform.position.x);
        string off = game.Do("click LpButton");
        Assert.Contains($"audio: stop 3.Vinyl{wrong}", off);
        // Switching off stops the still-looping track and plays the end sound.
        Assert.Contains("audio: play 3.VenylEnd", off);
        // Nudging a record at home while the right one is on the player leaves the player loaded.
        string rightPlaying = game.Do($"drag LP{wrong} {2 * wrong - 9} -6", $"drag LP{right} LPPlayer", $"drag LP{wrong} {2 * wrong - 9} -5",
            "click LpButton", "look");
        Assert.Contains($"audio: play 3.Vinyl{right}", rightPlaying);
        // Only the right record adds the vocal song and raises the face to face3.
        Assert.Contains("audio: play 0.SongVocal", rightPlaying);
        Assert.Contains("Face (0, 1): face3", rightPlaying);
    }

    [Fact]
    public void AllSixTasksFadeTheScreenAndBringBackTheMenu()
    {
        Session game = new Session();
        game.Do("click Play", "click ToKitchen", "drag Milk Mug", "drag Cocoa Mug", "drag Cream Mug", "drag Mug Microwave",
            "click ToLivingRoom", "wait 181");
        // Open curtains in the rain already count, so drink, record, fire and candles make five of
        // six tasks and face6; the fire takes two logs here.
        string five = game.Do("drag MugMainRoom Person", $"drag LP{RightRecord()} LPPlayer", "click LpButton", "drag Log Fireplace",
            "drag Log Fireplace", "click Candle1", "click Candle2", "click Candle3", "look");
        Assert.Contains("Face (0, 1): face6", five);
        Assert.DoesNotContain("Fade=True", five);
        string six = game.Do("drag Cat CatSlot", "look");
        Assert.Contains("Face (0, 1): face7", six);
        Assert.Contains("Fade animator: Fade=True", six);
        // The fade starts while still in scene 1; two seconds later the menu scene 0 is loaded
        // without a new play of the menu song.
        Assert.Contains("scene 1,", six);
        string menu = game.Do("wait 2", "look");
        Assert.Contains("scene 0,", menu);
        Assert.DoesNotContain("audio: play 0.SongOther", menu);
    }
}
