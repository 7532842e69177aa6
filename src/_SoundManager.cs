/*
 * Plays all music and effects through one AudioSource. Effects are layered with PlayOneShot, while
 * level results and gameplay music replace the clip. Level results are driven by _EventManager
 * events.
 */
using UnityEngine;

public class _SoundManager : MonoBehaviour {

	public static _SoundManager Instance;
	AudioSource _audioSource;

	[Header("BGMs")]
	[Space(10f)]
	public AudioClip _levelCompleteSound;
	public AudioClip _levelFailSound;  
    public AudioClip[] _gameplaySounds;
    [Header("--------------------------")]
    [Header("SFXs")]
	[Space(10f)]
	public AudioClip _buttonClickSound;
    public AudioClip _objectiveAchieved;

    private void Awake () {
		Instance = this;
		_audioSource = GetComponent<AudioSource> ();
	}
    private void OnEnable()
    {
        // Subscribed only while enabled, so a disabled manager is never called.
        _EventManager.OnLevelPassed += Play_LevelComplete_Sound;
        _EventManager.OnLevelFailed += Play_LevelFailed_Sound;
    }

    private void OnDisable() {

        _EventManager.OnLevelPassed -= Play_LevelComplete_Sound;
        _EventManager.OnLevelFailed -= Play_LevelFailed_Sound;
    }
    public void Play_ButtonClick_Sound()
    {
        // PlayOneShot leaves the current clip playing underneath.
        _audioSource.PlayOneShot(_buttonClickSound);
       
    }

    void Play_LevelComplete_Sound()
    {
        // Stops the current music, then plays the result clip from its start.
        _audioSource.Stop ();
        _audioSource.clip = _levelCompleteSound;
        _audioSource.Play ();
      
    }
    void Play_LevelFailed_Sound()
    {
        _audioSource.Stop ();
        _audioSource.clip = _levelFailSound;
        _audioSource.Play ();
       
    }
    public void Play_Gameplay_Sound()
    {
        // Range with ints excludes the maximum: 3 clips give index 0, 1 or 2.
        _audioSource.clip = _gameplaySounds[UnityEngine.Random.Range(0,_gameplaySounds.Length)];
        _audioSource.Play();
    }
    public void Pause_Resume_GameplaySounds(bool isPaused)
    {
        if (isPaused)
            _audioSource.Pause();
        else
            _audioSource.Play();

    }
    public void Objective_Achieved()
    {
        _audioSource.PlayOneShot(_objectiveAchieved);
    }
}
