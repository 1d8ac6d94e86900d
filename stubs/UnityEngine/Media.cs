// A plain stand-in for the engine (Unity), not the engine: sound and animation, as far as the
// scripts in src/ and the example use them. Sounds are not played: each is one console line.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public float minDistance { get; set; } = 1;

        public void Play() => EngineHost.Say("sound: " + clip.name);

        public void PlayOneShot(AudioClip clip, float volumeScale) => EngineHost.Say("sound: " + clip.name);

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => EngineHost.Say("sound: " + clip.name);
    }

    public static class AudioListener
    {
        internal static float level = 1;

        public static float volume
        {
            get => level;
            set
            {
                if (level == value)
                    return;
                level = value;
                EngineHost.Say("volume: " + value);
            }
        }
    }

    public class AnimationState
    {
        public AnimationClip clip { get; set; }
        public int layer { get; set; }
        public float speed { get; set; } = 1;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        double end = -1;

        public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState { clip = clip };

        // The clip's state, or null for a name with no clip.
        public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : null;

        public bool isPlaying => EngineHost.now < end;

        // Plays the clip for its length divided by its speed, in game time.
        public bool Play(string animation)
        {
            var state = this[animation];
            if (state == null)
                return false;
            end = EngineHost.now + state.clip.length / state.speed;
            EngineHost.Say("animation: " + name + " " + animation);
            return true;
        }
    }
}
