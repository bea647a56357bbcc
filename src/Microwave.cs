/*
 * A countdown timer drives the microwave: StartMicro sets it and Update reduces it by the frame
 * time. While the timer is positive, the on sprite shows. The first running frame fires
 * startCooking and the hum. The first frame after the timer reaches zero fires DoneCooking and the
 * ping.
 */
using UnityEngine;
using UnityEngine.Events;

public class Microwave : MonoBehaviour
{
    private float timer;

    [SerializeField]
    private float microwaveTimeAmount = 180;

    [SerializeField]
    private SpriteRenderer microgolf;

    [SerializeField]
    private Sprite microOff, microOn;
    public UnityEvent startCooking;
    public UnityEvent DoneCooking;

    /// <summary>
    /// soundIsPlaying and pingOnce are never reset, so startCooking and DoneCooking each fire at
    /// most once for this component.
    /// </summary>
    private bool microwaveOn, soundIsPlaying, startedCoocking, pingOnce;

    public void StartMicro()
    {
        timer = microwaveTimeAmount;
    }

    private void Update()
    {

        if (timer > 0)
        {
            microgolf.sprite = microOn;
            timer -= Time.deltaTime;
            microwaveOn = true;
        }
        else
        {
            microgolf.sprite = microOff;
            microwaveOn = false;
            // StopAudio is called on every idle frame, not just once.
            AudioSystem.Instance.StopAudio("4.MicrowaveHumm");

        }

        if (microwaveOn == true && soundIsPlaying == false)
        {
            startCooking.Invoke();
            AudioSystem.Instance.PlayAudio("4.MicrowaveHumm");
            soundIsPlaying = true;
            startedCoocking = true;

        }

        if(microwaveOn == false && startedCoocking == true && pingOnce == false)
        {
            DoneCooking.Invoke();
            AudioSystem.Instance.PlayAudio("4.MicrowavePing");
            pingOnce = true;

        }

    }
}
