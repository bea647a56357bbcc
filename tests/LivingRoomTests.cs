/*
 * Plays whole games through Session to check each living-room task: candles, cat, curtains in rain
 * and storm, fireplace and hints. Most checks read the face sprite, which steps up for each
 * finished task. Long waits run one second at a time up to a limit and stop as soon as the game
 * reaches the state the test needs, such as a storm or a given hint.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The living room: candles, cat, curtains, fire and the person. The curtains are open in the
/// rain at the start, so the face starts one step happy (face2).
/// </summary>
public class LivingRoomTests
{
    /// <summary>
    /// Name of the sprite on the Hint object, or null when it has none, which the tests treat as no
    /// hint showing.
    /// </summary>
    private static string Hint()
    {
        return Session.Get<SpriteRenderer>("Hint").sprite?.name;
    }

    [Fact]
    public void AllThreeCandlesLitDoTheCandleTaskUntilTheyBurnOut()
    {
        Session game = new Session();
        // Clicking a lit candle again plays no sound, so these three clicks give two candle
        // sounds; with two of three lit the face stays at face2.
        string two = game.Do("click Play", "click Candle1", "click Candle2", "click Candle1", "look");
        Assert.Equal(2, two.Split("audio: play 1.Candle").Length - 1);
        Assert.Contains("Face (0, 1): face2", two);
        string three = game.Do("click Candle3", "look");
        Assert.Contains("audio: play 0.SongDrum", three);
        Assert.Contains("Flame3 (-2, 3.5): flame", three);
        Assert.Contains("Face (0, 1): face3", three);
        // After 121 seconds the drum song has stopped, no flame is listed and the task is undone,
        // so the face drops back to face2.
        string burnt = game.Do("wait 121", "look");
        Assert.Contains("audio: stop 0.SongDrum", burnt);
        Assert.DoesNotContain("Flame", burnt);
        Assert.Contains("Face (0, 1): face2", burnt);
    }

    [Fact]
    public void TheCatDroppedOnItsSlotSnugglesThenGoesBackAndMeows()
    {
        Session game = new Session();
        // A drop away from the slot sends the cat back to its home spot at -6, -3 with no purring.
        string missed = game.Do("click Play", "drag Cat 0 -6", "look");
        Assert.Contains("Cat (-6, -3): cat1", missed);
        Assert.DoesNotContain("1.CatPurring", missed);
        string placed = game.Do("drag Cat CatSlot", "look");
        Assert.Contains("audio: play 1.CatPurring", placed);
        Assert.Contains("audio: play 0.SongExtra", placed);
        Assert.Contains("Person (0, 0): personSnuggling", placed);
        Assert.Contains("Face (0, 1): face3", placed);
        // Snuggling ends within 61 seconds; then the cat meows and goes home, the extra song stops
        // and the person is sad again.
        string back = game.Do("wait 61", "look");
        Assert.Contains("audio: play 1.CatMiauw", back);
        Assert.Contains("audio: stop 0.SongExtra", back);
        Assert.Contains("Cat (-6, -3): cat1", back);
        Assert.Contains("Person (0, 0): sadPerson", back);
        Assert.Contains("Face (0, 1): face2", back);
    }

    [Fact]
    public void CurtainsAreHappyOpenInRainAndClosedInAStorm()
    {
        Session game = new Session();
        // Closing the curtains in the rain loses the point (face1), and opening them again gives
        // it back (face2).
        Assert.Contains("Face (0, 1): face1", game.Do("click Play", "click Curtains", "look"));
        Assert.Contains("Face (0, 1): face2", game.Do("click Curtains", "look"));
        // Waits in one-second steps, for up to 700 seconds, until the Window animator turns on
        // Storm.
        for (int second = 0; second < 700 && !Session.Get<Animator>("Window").GetBool("Storm"); second++)
            game.Do("wait 1");
        // Once the storm is on, open curtains cost the point, and closing them earns it back.
        Assert.Contains("Face (0, 1): face1", game.Do("wait 0.1", "look"));
        string closed = game.Do("click Curtains", "look");
        Assert.Contains("CurtainsClosed (5, 2): curtainsClosed", closed);
        Assert.Contains("Face (0, 1): face2", closed);
    }

    [Fact]
    public void LogsFeedTheFireUpToItsCapAndItBurnsDown()
    {
        Session game = new Session();
        string missed = game.Do("click Play", "drag Log 0 -6");
        // A drop short of the fireplace prints its distance and feeds nothing.
        Assert.Contains("missed by: 8.48", missed);
        Assert.DoesNotContain("2.FireplaceLog", missed);
        string fed = game.Do("drag Log Fireplace", "wait 1", "look");
        Assert.Contains("audio: play 2.FireplaceLog", fed);
        Assert.Contains("audio: play Fire", fed);
        Assert.Contains("Face (0, 1): face3", fed);
        game.Do("drag Log Fireplace", "drag Log Fireplace", "drag Log Fireplace");
        // Fire health stays capped near 120 however many logs go in, so the check allows 119 to
        // 120.
        Assert.InRange(Session.Get<Animator>("Fireplace").GetFloat("FireHealth"), 119f, 120f);
        // 121 seconds outlasts the capped health, so the fire sound stops and the face falls back
        // to face2.
        string burnt = game.Do("wait 121", "look");
        Assert.Contains("audio: stop Fire", burnt);
        Assert.Contains("Face (0, 1): face2", burnt);
    }

    [Fact]
    public void HintsShowAnUnfinishedTaskInTurnsAndClearWhenItIsDone()
    {
        Session game = new Session();
        // By 10.5 seconds a hint shows, not the rain or thunder one, and five seconds later it is
        // gone.
        game.Do("click Play", "wait 10.5");
        Assert.NotNull(Hint());
        Assert.DoesNotContain(Hint(), new[] { "hintRain", "hintThunder" });
        game.Do("wait 5");
        Assert.Null(Hint());
        // Waits up to 3000 seconds for the candle hint; one candle click then clears it.
        for (int second = 0; second < 3000 && Hint() != "hintCandle"; second++)
            game.Do("wait 1");
        game.Do("click Candle1");
        Assert.Null(Hint());
    }
}
