using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Clickable candle that stays lit for a random time, then goes out and raises CandleOff.
/// </summary>
public class Candle : MonoBehaviour
{
    [SerializeField] private SpriteRenderer flameSprite;
    [SerializeField] private float minTimeOn;
    [SerializeField] private float maxTimeOn;

    //when candle is on, it is on
    private bool flameOn;

    //timer for candle
    private float timer;
    private float candleOnTime;
    public UnityEvent CandleOn;
    public UnityEvent CandleOff;

    private void Awake()
    {
        // Starts unlit without raising CandleOff, so the candle count starts at zero.
        flameSprite.enabled = false;
    }

    private void OnMouseDown()
    {
        //when flame already on, return void
        if(flameOn)
            return;
        
        // Lighting an already lit candle is ignored, so the burn time cannot be restarted.
        TurnOnOffCandle(true);
        //random amount of time that candle will be on
        candleOnTime = Random.Range(minTimeOn, maxTimeOn);
    }

    private void Update()
    {
        //if flame is off, dont bother
        if (!flameOn)
            return;

        //if time has passed, flame turns off
        if (timer < candleOnTime)
            timer += Time.deltaTime;
        else
        {
            // Timer is reset only on burn-out, so the next lighting starts counting from zero.
            timer = 0;
            TurnOnOffCandle(false);
        }
    }

    private void TurnOnOffCandle(bool _onOff)
    {
        flameSprite.enabled = _onOff;
        flameOn = _onOff;

        if (_onOff)
        {
            CandleOn.Invoke();
            // Integer Random.Range excludes the upper bound, so this picks 1, 2 or 3.
            int Candlenumber = Random.Range(1, 4);
            switch (Candlenumber)
            {
                case 1:
                    AudioSystem.Instance.PlayAudio("1.Candle1");
                    break;
                case 2:
                    AudioSystem.Instance.PlayAudio("1.Candle2");
                    break;
                case 3:
                    AudioSystem.Instance.PlayAudio("1.Candle3");
                    break;
            }
        }

        else
            CandleOff.Invoke(); 
     
    }

    public bool IsFlameOn()
    {
        return flameOn;
    }
}
