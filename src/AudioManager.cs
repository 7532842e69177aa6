/*
 * Awake publishes the newest AudioManager through the static instance, and each Play or Stop
 * method drives one public AudioSource field, which must be assigned before it is called.
 */
using UnityEngine;

/// <summary>
/// One AudioSource per game sound. StopAllSounds pauses all game audio and PlayAllSounds resumes it.
/// </summary>
public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;

    public AudioSource bgMusic;
    public AudioSource buttonSound;
    public AudioSource collisionSound;
    public AudioSource levelSuccessSound;
    public AudioSource levelFailSound;

    void Awake()
    {
        // Both game scenes create an AudioManager, so after a load, instance points to the new
        // scene's one.
        instance = this;
    }

    public void PlayBgSound()
    {
        bgMusic.Play();
    }

    public void StopBgMusic()
    {
        bgMusic.Stop();
    }

    public void PlayButtonSound()
    {
        buttonSound.Play();
    }

    public void PlayCollisionSound()
    {
        collisionSound.Play();
    }

    public void PlayLevelSuccessSound()
    {
        levelSuccessSound.Play();
    }

    public void PlayLevelFailSound()
    {
        levelFailSound.Play();
    }

    public void StopAllSounds()
    {
        AudioListener.pause = true;
    }

    public void PlayAllSounds()
    {
        AudioListener.pause = false;
    }
}
