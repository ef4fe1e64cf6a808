// Stand-in for the Unity engine: audio clips and sources (nothing is heard; a source keeps whether it plays).
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        internal AudioClip _clip;
        internal float _volume = 1f;
        internal bool _playOnAwake = true;
        [NonSerialized] internal bool _playing;
        [NonSerialized] internal AudioClip _lastOneShot;

        public AudioClip clip { get { return _clip; } set { _clip = value; } }
        public float volume { get { return _volume; } set { _volume = Mathf.Clamp01(value); } }
        public bool isPlaying { get { return _playing; } }

        public void Play() { if (isActiveAndEnabled) _playing = true; }
        public void Stop() { _playing = false; }
        public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }
        public void PlayOneShot(AudioClip clip, float volumeScale) { _lastOneShot = clip; }

        // Plays on a temporary object at the position, removed after a frame (clips here have no length).
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { PlayClipAtPoint(clip, position, 1f); }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            var go = new GameObject("One shot audio");
            go.transform.position = position;
            var source = go.AddComponent<AudioSource>();
            source.clip = clip;
            source.volume = volume;
            source.Play();
            Object.Destroy(go, EngineLoop.FrameTime);
        }

        void OnEnable() { if (_playOnAwake && _clip != null) Play(); }
        void OnDisable() { _playing = false; }
    }
}
