// Stand-in for the Unity engine, written from what the game's scripts call; not Unity's code.
// Sound: a source prints what it plays and stops. Clips are blank placeholders with a name.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public Audio.AudioMixerGroup outputAudioMixerGroup;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;

        /// <summary>
        /// A blank clip has no length: only a looping source goes on playing until stopped.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void Play()
        {
            Console.WriteLine("audio: play " + clip?.name);
            isPlaying = loop;
        }

        public void Stop()
        {
            if (isPlaying)
                Console.WriteLine("audio: stop " + clip?.name);
            isPlaying = false;
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object
    {
    }
}
