// Stand-in for the Unity engine, not Unity itself: the built-in components that the game's scripts
// use. They keep what they were told, so that the host can read it; nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component { }

    public class Rigidbody : Component
    {
        /// <summary>The sums of the relative forces and torques added so far.</summary>
        public Vector3 force, torque;

        public void AddRelativeForce(Vector3 relativeForce)
        {
            force = force + relativeForce;
        }

        public void AddRelativeTorque(float x, float y, float z)
        {
            torque = torque + new Vector3(x, y, z);
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        public readonly List<AudioClip> oneShots = new List<AudioClip>();

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            oneShots.Add(clip);
        }
    }

    public class Animator : Behaviour
    {
        public string played;

        public void Play(string stateName)
        {
            played = stateName;
        }
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public class TextMesh : Component
    {
        public string text;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        public GameObject currentSelectedGameObject { get; private set; }

        public void SetSelectedGameObject(GameObject selected)
        {
            currentSelectedGameObject = selected;
        }
    }
}

namespace UnityEngine.UI
{
    // The scripts name this namespace and use none of its types.
    internal class Placeholder { }
}
