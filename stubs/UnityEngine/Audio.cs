// Stand-in for the Unity engine: audio clips and sources (nothing is heard; a source keeps whether it plays).
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        internal AudioClip _clip;
        internal bool _playOnAwake = true;
        [NonSerialized] internal bool _playing;

        public AudioClip clip { get { return _clip; } set { _clip = value; } }
        public bool isPlaying { get { return _playing; } }

        public void Play() { if (isActiveAndEnabled) _playing = true; }
        public void Stop() { _playing = false; }
        public void PlayOneShot(AudioClip clip) { }

        // Plays on a temporary object at the position, removed after a frame (clips here have no length).
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            var go = new GameObject("One shot audio");
            go.transform.position = position;
            var source = go.AddComponent<AudioSource>();
            source.clip = clip;
            source.Play();
            Object.Destroy(go, EngineLoop.FrameTime);
        }

        void OnEnable() { if (_playOnAwake && _clip != null) Play(); }
        void OnDisable() { _playing = false; }
    }
}
