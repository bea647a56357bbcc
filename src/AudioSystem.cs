using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// Serializable so the inspector can edit each entry of the Sounds array.
/// </summary>
[System.Serializable]
public class Sound                          //verschillende audio varibalen
{
    public string Name;                   //naam van de variabelen

    public AudioClip Clip;                 //de variabelen die je kunt meegeven aan bijv. een button
    public AudioMixerGroup Output;         //submenu variabelen onder string --> Clip
    [Range(0f, 2f)]
    public float Volume;
    [Range(0.1f, 5f)]
    public float Pitch;
    public bool Loop;

    /// <summary>
    /// Filled at runtime by AudioSystem, one AudioSource per sound on the same GameObject.
    /// </summary>
    public AudioSource Source;
}
/// <summary>
/// Single persistent audio player; other scripts reach it through Instance, so it must exist before
/// their Start calls PlayAudio.
/// </summary>
public class AudioSystem : MonoBehaviour
{
    public Sound[] Sounds;
    public static AudioSystem Instance;

    private void Awake()                                    //maak op het moment dat de game start de Audio instance aan
    {
        CreateAudioSystemInstance();

    }

    private void Start()
    {
        PlayAudio("0.SongOther");
    }

    private void CreateAudioSystemInstance()                //deze function creert een instance aan voor alle audio systems
    {
        // The first instance survives scene loads; any later copy destroys itself before creating
        // sources, so sounds are never duplicated.
        if(Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);          //zorgt ervoor dat geluid niet verwijderd wordt bij een sceneswitch
        }
        else
        {
            Destroy(gameObject);
            return;
        }
        // Source settings are copied once here; editing Volume, Pitch or Loop later does not reach
        // the AudioSource.
        foreach (Sound s in Sounds)                     //managed alle geluiden 
        {
            s.Source = gameObject.AddComponent<AudioSource>();
            s.Source.clip = s.Clip;
            s.Source.outputAudioMixerGroup = s.Output;
            s.Source.volume = s.Volume;
            s.Source.pitch = s.Pitch;
            s.Source.loop = s.Loop;
           
        }
    }
    public void PlayAudio(string name)          //play functies
    {
        // Lookup is by exact, case-sensitive name; with duplicate names only the first match is
        // played.
        Sound s = System.Array.Find(Sounds, sound => sound.Name == name); 
        if(s == null)
        {
            Debug.Log("Audiomanager - PlayAudio(" + name + "): name of sound does not exist or is spelled incorretly.");
            return;
        }
    s.Source.Play();
    }
   
    public void StopAudio(string name)              //stop fuctnies
    {
        // Unknown names are ignored silently here, unlike PlayAudio, which logs them.
        Sound s = System.Array.Find(Sounds, sound => sound.Name == name); 
        if (s == null)
            return;
        s.Source.Stop();
    }
}
