/*
 * Runs a loop of rain and storm phases of random length and lets a click open or close the
 * curtains. Each frame it raises HappyState when the curtains suit the weather (closed in a storm,
 * open in rain) and NeutralState otherwise. OpenCloseCurtains keeps curtainsOpen and the two
 * curtain sprites in step. StartStopStorm flips the phase and draws the length of the next one,
 * and Update counts up to that length with deltaTime.
 */
using UnityEngine;
using UnityEngine.Events;

public class Curtains : MonoBehaviour
{
    /// <summary>
    /// These lengths are in seconds, since the timers add Time.deltaTime. Each phase draws a float
    /// between its min and max.
    /// </summary>
    [SerializeField] private float minStormTime = 200;
    [SerializeField] private float maxStormTime = 400;
    [SerializeField] private float minRainTime = 400;
    [SerializeField] private float maxRainTime = 600;

    [SerializeField] private SpriteRenderer curtainsOpenSprite;
    [SerializeField] private SpriteRenderer curtainsClosedSprite;
    /// <summary>
    /// Awake overwrites this with true, so the Inspector value does not carry into play.
    /// </summary>
    [SerializeField] private bool curtainsOpen;

    /// <summary>
    /// Awake sets this false, so play begins in rain.
    /// </summary>
    [SerializeField] private bool storm;
    private float stormActiveTime;
    private float rainActiveTime;
    private float stormTimer;
    private float rainTimer;
    [SerializeField] private Animator animator;
    

    [Header("Events")]
    public UnityEvent HappyState;
    public UnityEvent NeutralState;


    private void Awake()
    {
        OpenCloseCurtains(true);
        // This also picks the first rain length. Without it rainActiveTime would stay 0 and a
        // storm would start on the first frame.
        StartStopStorm(false);
    }

    private void Start()
    {
        AudioSystem.Instance.PlayAudio("Rain");
    
    }

    private void OnMouseDown()
    {
        //set curtains open/closed
        if (curtainsOpen)
        {
            OpenCloseCurtains(false);
            AudioSystem.Instance.PlayAudio("1.CurtainsClose");
        }

        else
        {
            OpenCloseCurtains(true);
            AudioSystem.Instance.PlayAudio("1.CurtainsOpen");
        }

           
    }

    private void Update()
    {
        if (!storm)
        {
            if (rainTimer < rainActiveTime)
                rainTimer += Time.deltaTime;

            else
            {
                // The timer is zeroed on the frame the limit is passed, so any time past the limit
                // is dropped.
                rainTimer = 0;
                StartStopStorm(true);
                // The int overload of Random.Range leaves out 5, so one of four thunder clips
                // plays each time a storm starts.
                int Thundernumber = Random.Range(1, 5);
                switch (Thundernumber)
                {
                    case 1:
                        AudioSystem.Instance.PlayAudio("Thunder1");
                        break;
                    case 2:
                        AudioSystem.Instance.PlayAudio("Thunder2");
                        break;
                    case 3:
                        AudioSystem.Instance.PlayAudio("Thunder3");
                        break;
                    case 4:
                        AudioSystem.Instance.PlayAudio("Thunder4");
                        break;
                }
            }
        }

        else
        {
            if (stormTimer < stormActiveTime)
                stormTimer += Time.deltaTime;

            else
            {
                stormTimer = 0;
                StartStopStorm(false);
            }
        }

        // Checked every frame, in rain and in a storm.
        if (storm && !curtainsOpen)
            HappyState.Invoke();

        else if (!storm && curtainsOpen)
            HappyState.Invoke();

        else
            NeutralState.Invoke();
        
        // The animator is given the current phase on every frame, not only when it changes.
        animator.SetBool("Storm", storm);
    }

    private void OpenCloseCurtains(bool _openClosed)
    {
        curtainsOpen = _openClosed;

        if (_openClosed)
        {
            curtainsOpenSprite.enabled = true;
            curtainsClosedSprite.enabled = false;
        }

        else
        {
            curtainsOpenSprite.enabled = false;
            curtainsClosedSprite.enabled = true;
        }
    }

    private void StartStopStorm(bool StartStorm)
    {
        if (StartStorm)
        {
            storm = true;
            stormActiveTime = Random.Range(minStormTime, maxStormTime);
            
         
        }

        else
        {
            storm = false;
            rainActiveTime = Random.Range(minRainTime, maxRainTime);
            
          
        }
    }

    public bool IsCurtainOpen()
    {
        return curtainsOpen;
    }
}
