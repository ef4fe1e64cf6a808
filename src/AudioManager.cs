using UnityEngine;

/// <summary>
/// Plays sound effects: one-shots through its own AudioSource, or at a point in the world.
/// </summary>
public class AudioManager : Singleton<AudioManager>
{
    private AudioSource _audioSource;

    private AudioSource audioSource
    {
        get
        {
            if (_audioSource == null)
            {
                _audioSource = gameObject.AddComponent<AudioSource>();
            }

            return _audioSource;
        }
    }

    /// <summary>
    /// A missing clip plays nothing.
    /// </summary>
    public static void PlaySoundOneShot(AudioClip clip)
    {
        if (clip == null)
        {
            return;
        }

        instance.audioSource.PlayOneShot(clip);
    }

    public static void PlaySoundAtPoint(AudioClip clip, Vector3 position)
    {
        if (clip == null)
        {
            return;
        }

        AudioSource.PlayClipAtPoint(clip, position);
    }
}
