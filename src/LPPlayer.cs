/*
 * Holds the record player's state: which record ID sits on it, whether it is occupied and whether
 * it is powered. Records call FillPlayerWithPlate when they are placed or removed, and that call
 * also writes the ID to the Animator's "currentPlate" integer. Switching on with a record starts
 * its track and runs the animator at speed 0.2. It then fires correctPlatePlaying or
 * wrongOrNoPlatePlaying, depending on whether the ID matches the HappyPersonManager plate color.
 * Switching off after playing stops the tracks, plays the end sound and fires
 * wrongOrNoPlatePlaying.
 */
using UnityEngine;
using UnityEngine.Events;

public class LPPlayer : MonoBehaviour
{
    [SerializeField]
    private HappyPersonManager hpm;

    [Header("Stats")]
    [SerializeField]
    private int currentLP_ID;
    [SerializeField]
    private bool powered;
    [SerializeField]
    private bool playerOccupied;

    [Header("Particles")]
    [SerializeField]
    private GameObject soundParticleVenylDefault;
    [SerializeField]
    private GameObject soundParticleVenyl1;
    [SerializeField]
    private GameObject soundParticleVenyl2;
    [SerializeField]
    private GameObject soundParticleVenyl3;
    [SerializeField]
    private GameObject soundParticleVenyl4;

    [Header("Events")]
    public UnityEvent correctPlatePlaying;
    public UnityEvent wrongOrNoPlatePlaying;

    private string musicNameOfLP;
    /// <summary>
    /// True only between a power-on that started music and the next power-off, so switching off an
    /// idle player skips the end sound.
    /// </summary>
    private bool  wasPlayingMusic = false;


    private void Start()
    {
        StartCorrectAnimation(musicNameOfLP);
        // Speed 0 freezes the animation until a record is played.
        GetComponent<Animator>().speed = 0f;
    }

    public void FillPlayerWithPlate(bool occupied, int ID, string musicName)
    {
        playerOccupied = occupied;
        currentLP_ID = ID;
        musicNameOfLP = musicName;
        // Changing the record does not start or stop audio; that happens only in TurnOnOffPlayer.
        StartCorrectAnimation(musicNameOfLP);
    }

    public bool PlayerIsOccupied()
    {
        return playerOccupied;
    }

    public int PlayerCurrentPlateID()
    {
        return currentLP_ID;
    }

    public void TurnOnOffPlayer(bool isON)
    {
        powered = isON;

        // A cleared slot has a null music name, so powering on with it plays nothing.
        if(isON == true && playerOccupied == true && musicNameOfLP != null)
        {
            // Stops all four vinyl tracks first, so only the new track plays.
            StopAllMusic();

            //player muziek
            AudioSystem.Instance.PlayAudio(musicNameOfLP);
            //animate player

            GetComponent<Animator>().speed = 0.2f;
            wasPlayingMusic = true;



            //check correct plate rules

            if(hpm.GetPlateColor() == currentLP_ID)
            {
                correctPlatePlaying.Invoke();
            }
            else
            {
                wrongOrNoPlatePlaying.Invoke();
            }
        }
        else if(isON == false && wasPlayingMusic == true)
        {
            StopAllMusic();
            AudioSystem.Instance.PlayAudio("3.VenylEnd");
            wasPlayingMusic = false;
            wrongOrNoPlatePlaying.Invoke();
            GetComponent<Animator>().speed = 0f;
        }
    }

    public bool PlayerIsPowered()
    {
        return powered;
    }

    private void StopAllMusic()
    {
        AudioSystem.Instance.StopAudio("3.Vinyl1");
        AudioSystem.Instance.StopAudio("3.Vinyl2");
        AudioSystem.Instance.StopAudio("3.Vinyl3");
        AudioSystem.Instance.StopAudio("3.Vinyl4");
    }

    private void StartCorrectAnimation(string musicNameOfLP)
    {
        // The parameter is not read; the Animator gets the currentLP_ID field.
        GetComponent<Animator>().SetInteger("currentPlate", currentLP_ID);
    }

    private void InActiveAllPrefabs()
    {
        soundParticleVenyl1.SetActive(false);
        soundParticleVenyl2.SetActive(false);
        soundParticleVenyl3.SetActive(false);
        soundParticleVenyl4.SetActive(false);
        soundParticleVenylDefault.SetActive(false);
    }
}
