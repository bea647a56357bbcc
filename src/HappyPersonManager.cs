/*
 * Tracks six yes/no tasks that other code sets through the public setters. Each frame it copies
 * them into a list, counts the true ones into happyScore, shows the matching face sprite and fires
 * StartWinCon while all six are true. The same frame starts or stops song layers as the drink,
 * cat, candle and music tasks change. It also runs a hint cycle: wait out a cooldown, show the
 * sprite of a random unfulfilled task for a while, then clear it. CheckCurrentHintTask lets other
 * code report that the shown hint was acted on, which keeps hints off. The plate colour is picked
 * once in Start and read through GetPlateColor.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class HappyPersonManager : MonoBehaviour
{
    #region Variables
    /// <summary>
    /// The list holds copies of the bool values, not links to the fields, so it must be rebuilt
    /// each time a task may have changed.
    /// </summary>
    List<bool> happytaskList = new List<bool>();

    [Header("Tasks")]
    //happy tasks
    [SerializeField] private bool catTask = false;                   //set a few bools to false, so the tasks start false
    [SerializeField] private bool drinkTask = false;
    [SerializeField] private bool candleTask = false;
    [SerializeField] private bool hearthTask = false;
    [SerializeField] private bool musicTask = false;
    [SerializeField] private bool curtainTask = false;


    [Header("Stats")]
   //current stats of happyscorecar
    [SerializeField] private int happyScore;
    /// <summary>
    /// Start overwrites this with the list count, 6, so any Inspector value is replaced.
    /// </summary>
    [SerializeField] private int happyScoreMax;

   //stats of the hint mechanism
    private bool displayHint;
    /// <summary>
    /// displayed stops a new hint from being picked every frame while displayHint is true. It is
    /// cleared each time the hint is hidden.
    /// </summary>
    private bool displayed;
    /// <summary>
    /// hintTimer counts how long the current hint has been on screen, and hintTimerCooldown counts
    /// the wait before the next one.
    /// </summary>
    private float hintTimer;
    [SerializeField] private float hintTimerMax;
    private float hintTimerCooldown;
    [SerializeField] private float hintTimerCooldownMax;
    /// <summary>
    /// This holds the last name DisplayHint matched, including "No Hint", and CheckCurrentHintTask
    /// compares against it.
    /// </summary>
    [SerializeField] private string currentHint;
    /// <summary>
    /// True only after CheckCurrentHintTask was given the name of the hint on screen.
    /// </summary>
    private bool currentHintBool = false;

    //stats of the plate
    [SerializeField] private int plateColor;


    [Header("Components")]
    //components for the sprites and audio/scripts use stats

    //sprites
    [SerializeField] private Sprite catSprite;
    [SerializeField] private Sprite drinkSprite;
    [SerializeField] private Sprite candleSprite;
    [SerializeField] private Sprite hearthSprite;
    [SerializeField] private Sprite disk1Sprite;
    [SerializeField] private Sprite disk2Sprite;
    [SerializeField] private Sprite disk3Sprite;
    [SerializeField] private Sprite disk4Sprite;
    [SerializeField] private Sprite rain;
    [SerializeField] private Sprite ThunderSprite;

    //sprite renderer for the hints
    [SerializeField] private SpriteRenderer hintRenderer;

    //face sprites
    [Header("FACE")]
    [SerializeField] private Sprite face1;
    [SerializeField] private Sprite face2;
    [SerializeField] private Sprite face3;
    [SerializeField] private Sprite face4;
    [SerializeField] private Sprite face5;
    [SerializeField] private Sprite face6;
    [SerializeField] private Sprite face7;
    [SerializeField] private SpriteRenderer faceRend;

    //audio
    bool drinkPlayed = false;
    /// <summary>
    /// The *Played flags remember which song layer is running, so DoTheMusic calls PlayAudio or
    /// StopAudio only when a task changes, not on every frame.
    /// </summary>
    bool catPlayed = false;
    bool candlePlayed = false;
    bool musicPlayed = false;

    #endregion


    /// <summary>
    /// Invoked on every frame in which all tasks are true, not just once, so listeners run again
    /// and again while the win holds.
    /// </summary>
    [Header("Fade")]
    public UnityEvent StartWinCon;

    #region Functions

    //start the stats given by how many tasks the happy person wants done
    void Start()
    {
        happytaskList.Add(catTask);
        happytaskList.Add(drinkTask);
        happytaskList.Add(candleTask);
        happytaskList.Add(hearthTask);
        happytaskList.Add(musicTask);
        happytaskList.Add(curtainTask);

        // Six tasks are added, so happyScoreMax becomes 6.
        happyScoreMax = happytaskList.Count;

        // The value is 1, 2 or 3, picked once per run.
        plateColor = DecideOnPlateColor();
    }

    void Update()
    {
        // CheckHappyTasksScore refills the list as well, so the score always matches the fields as
        // they are this frame.
        FillHappyTaskList();
        CheckHappyTasksScore();                                                 //every fulfilled task adds one point to your happyScore
        DoTheMusic();

        // happyScore cannot go above 6, so equality means every task is done.
        if (happyScore == happyScoreMax)
        {
            StartWinCon.Invoke();
        }
          
  
        //the face shown depends on the happy score
        switch (happyScore)
        {
            // A score of n shows face n+1. For example, 4 done tasks shows face5. The score stays
            // between 0 and 6, so each value has a face.
            case 0:
                faceRend.sprite= face1;
                break;

            case 1:
                faceRend.sprite = face2;
                break;


            case 2:
                faceRend.sprite = face3;
                break;

            case 3:
                faceRend.sprite = face4;
                break;

            case 4:
                faceRend.sprite = face5;
                break;

            case 5:
                faceRend.sprite = face6;
                break;


            case 6:
                faceRend.sprite = face7;
                break;
            default:
                break;
        }


        //hint mechanism
        if (currentHintBool)
        {
            displayHint = false;                             //instantly stop hints if you've gotten the hint
            displayed = false;
            // This runs every frame while currentHintBool is true: the hint is cleared and the
            // cooldown is zeroed. Hints stay off until CheckCurrentHintTask is called with a name
            // that does not match.
            DisplayHint("No Hint");
            hintTimerCooldown = 0;
        }

        if (hintTimerCooldown >= hintTimerCooldownMax)      //if the cooldown timer is over its max, display hints
        {
            displayHint = true;
            // Example with a cooldown max of 10 and a hint max of 5: a hint appears about 10 s
            // after the last reset and is hidden about 5 s later, then the wait starts again.
            hintTimer += Time.deltaTime;
        }

        else
        {
            hintTimer = 0;                                  //otherwise the timer remains at 0 (hint has been shown for no time, and the cooldown timer is active until it reaches its max)
            hintTimerCooldown += Time.deltaTime;
        }

  
        if (hintTimer >= hintTimerMax)                      //stop hint after after  its being displayed too long
        {
            displayHint = false;
            displayed = false;
            DisplayHint("No Hint");
            hintTimerCooldown = 0;
        }

        if (displayHint && displayed == false)               //if displayed, and there is not yet a shown hint sprite, hint display is activated
        {
            // When every task is done this passes "All tasks completed". DisplayHint's default
            // branch turns that into an empty sprite.
            DisplayHint(GetUnfulfilledTasks());
            displayed = true;
        }

    }
    #endregion


    #region Task Governing
    
    /// <summary>
    /// Each setter only stores the value. The score, face, music and hints pick it up on the next
    /// Update.
    /// </summary>
    public void SetCatTask(bool catInput) 
    {
        catTask = catInput; 
    }

    public void SetDrinkTask(bool drinkInput)
    {
        drinkTask = drinkInput;
    }


    public void SetCandlesTask(bool candleInput)
    {
        candleTask = candleInput;
    }

    public void SetHearthTask(bool hearthInput)
    {
        hearthTask = hearthInput;
    }

    public void SetMusicTask(bool musicInput)
    {
        musicTask = musicInput;
    }

    public void SetCurtainTask(bool curtainInput)
    {
        curtainTask = curtainInput;
    }

    public int GetPlateColor()
    {
        return plateColor;
    }
    #endregion


    #region Happyscore Governing
    //counts the fulfilled tasks in the happytasklist
    private void CheckHappyTasksScore()
    {
        FillHappyTaskList();
        // The score is zeroed first so that it does not build up across frames.
        happyScore = 0;
        if (happytaskList.Count != 0)
        {
            foreach (var item in happytaskList)
            {
                if (item)
                    happyScore = happyScore + 1;
            }
        }
    }

    private void FillHappyTaskList()
    {
        // Clearing first keeps the list at six entries. Without it the list would grow by six on
        // each call and the score would keep climbing past 6.
        happytaskList.Clear();
        happytaskList.Add(catTask);
        happytaskList.Add(drinkTask);
        happytaskList.Add(candleTask);
        happytaskList.Add(hearthTask);
        happytaskList.Add(musicTask);
        happytaskList.Add(curtainTask);
}
    #endregion


    #region UnfulfilledTask hints
    private string GetUnfulfilledTasks()
    {
        List<string> unfulfilledTasks = new List<string>();

        if (catTask == false)
            unfulfilledTasks.Add("Cat");

        if (drinkTask == false)
            unfulfilledTasks.Add("Drink");

        if (candleTask == false)
            unfulfilledTasks.Add("Candle");

        if (hearthTask == false)
            unfulfilledTasks.Add("Hearth");


        // The music task adds four entries and the curtain task two, so their hints come up more
        // often. For example, with only cat and music undone, a disk hint has 4 in 5 odds.
        if (musicTask == false)
        {
            unfulfilledTasks.Add("Disk1");
            unfulfilledTasks.Add("Disk2");
            unfulfilledTasks.Add("Disk3");
            unfulfilledTasks.Add("Disk4");
        }

        if (curtainTask == false)
        {
            unfulfilledTasks.Add("Rain");
            unfulfilledTasks.Add("Thunder");
        }


        // This happens only when every task is true.
        if (unfulfilledTasks.Count == 0)
            return "All tasks completed";

        // The int overload of Random.Range leaves out the upper bound, so the index runs from 0 to
        // Count-1.
        return unfulfilledTasks[Random.Range(0, unfulfilledTasks.Count)]; // pick a random unfulfilled task to hint at
    }

    /// <summary>
    /// Maps a task name to its sprite and records the name in currentHint. Any other name, such as
    /// "All tasks completed", blanks the sprite but leaves currentHint unchanged.
    /// </summary>
    private void DisplayHint(string hintInput)
    {
        switch (hintInput)
        {
            case "Cat":
                currentHint = "Cat";
                hintRenderer.sprite = catSprite;
                break;

            case "Drink":
                currentHint = "Drink";
                hintRenderer.sprite = drinkSprite;
                break;


            case "Candle":
                currentHint = "Candle";
                hintRenderer.sprite = candleSprite;
                break;


            case "Hearth":
                currentHint = "Hearth";
                hintRenderer.sprite = hearthSprite;
                break;

            case "Disk1":
                currentHint = "Disk1";
                hintRenderer.sprite = disk1Sprite;
                break;

            case "Disk2":
                currentHint = "Disk2";
                hintRenderer.sprite = disk2Sprite;
                break;

            case "Disk3":
                currentHint = "Disk3";
                hintRenderer.sprite = disk3Sprite;
                break;

            case "Disk4":
                currentHint = "Disk4";
                hintRenderer.sprite = disk4Sprite;
                break;

            case "Rain":
                currentHint = "Rain";
                hintRenderer.sprite = rain;
                break;

            case "Thunder":
                currentHint = "Thunder";
                hintRenderer.sprite = ThunderSprite;
                break;

            // Records "No Hint" so that a later CheckCurrentHintTask with a real task name clears
            // currentHintBool.
            case "No Hint":
                currentHint = "No Hint";
                hintRenderer.sprite = null;
                break;

            default:
                Debug.Log("default");
                hintRenderer.sprite = null;
                break;
        }
    }

    /// <summary>
    /// Example with "Drink" on screen: passing "Drink" hides the hint on the next frame, while
    /// passing "Cat" only sets the flag to false.
    /// </summary>
    public void CheckCurrentHintTask(string hintInput)
    {
        if (hintInput == currentHint)
            currentHintBool = true;

        else
            currentHintBool = false;
    }
    #endregion


    #region Rainbow plate randomizer
    /// <summary>
    /// The int overload of Random.Range leaves out 4, so this returns 1, 2 or 3.
    /// </summary>
    private int DecideOnPlateColor()
    {
        return Random.Range(1, 4);                         //one of three possible rainbow plate takes
    }
    #endregion

    /// <summary>
    /// Plays each song layer once when its task is done and stops it when the task is undone.
    /// </summary>
    private void DoTheMusic()
    {
        // drinkTask drives the bass layer, cat the extra, candle the drum and music the vocal. The
        // hearth and curtain tasks have no layer here.
        if (drinkTask == true && drinkPlayed == false)
        {
            AudioSystem.Instance.PlayAudio("0.SongBass");
            drinkPlayed = true;
        }

        else if (drinkTask == false && drinkPlayed == true)
        {
            drinkPlayed = false;
            AudioSystem.Instance.StopAudio("0.SongBass");
        }

        if (catTask == true && catPlayed == false)
        {
            AudioSystem.Instance.PlayAudio("0.SongExtra");
            catPlayed = true;
        }

        else if (catTask == false && catPlayed == true)
        {
            catPlayed = false;
            AudioSystem.Instance.StopAudio("0.SongExtra");
        }

        if (candleTask == true && candlePlayed == false)
        {
            AudioSystem.Instance.PlayAudio("0.SongDrum");
            candlePlayed = true;
        }

        else if (candleTask == false && candlePlayed == true)
        {
            candlePlayed = false;
            AudioSystem.Instance.StopAudio("0.SongDrum");
        }

        if (musicTask == true && musicPlayed == false)
        {
            AudioSystem.Instance.PlayAudio("0.SongVocal");
            musicPlayed = true;
        }

        else if (musicTask == false && musicPlayed == true)
        {
            musicPlayed = false;
            AudioSystem.Instance.StopAudio("0.SongVocal");
        }
    }
}
