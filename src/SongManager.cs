/*
 * Picks the music for a scene from flags set in the Inspector. Awake reads the saved music volume
 * and the AudioSource on the object named Permanent. Start applies the volume, then schedules a
 * random clip from each flagged array: challenge, race and skatepark after 3 seconds, winning and
 * noWinner at once. In scenes with build index below 3, menuClip plays on the Permanent source if
 * neither source is playing; later scenes stop the music of the Permanent object's SoundManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[RequireComponent(typeof(AudioSource))]

public class SongManager : MonoBehaviour
{
    public static SoundManager instance = null;
    public AudioClip menuClip;
    public AudioSource musicSource;
    public AudioSource permanentMusicSource;
    public AudioClip[] challengeClip;
    public AudioClip[] raceClip;
    public AudioClip[] skateparkClip;
    public AudioClip[] winningClip;
    public AudioClip[] noWinnerClip;
    private GameObject songManager;
    public float musicVolume;
    public bool challenge;
    public bool race;
    public bool skatepark;
    public bool winning;
    public bool noWinner;


    void Awake ()
    {
        // Applied in Start; 0.2 when no volume is saved.
        musicVolume = PlayerPrefs.GetFloat("MusicVolume", 0.2f);
        permanentMusicSource = GameObject.Find("Permanent").GetComponent<AudioSource>();
    }

    private void Start()
    {
        musicSource.volume = musicVolume;

        if (challenge)
        {
        Invoke("PlayChallengeMusic", 3f);
        }
        if (race)
        {
        Invoke("PlayRaceMusic", 3f);
        }
        if (skatepark)
        {
        Invoke("PlaySkateparkMusic", 3f);
        }
        if(winning)
        {
        Invoke("PlayWinningSound", 0f);
        }
        if (noWinner)
        {
        Invoke("PlayNoWinnerSound", 0f);
        }

        // Checking isPlaying on both sources keeps the menu clip from restarting while either one
        // is already playing.
        if (SceneManager.GetActiveScene().buildIndex<3 && !musicSource.isPlaying && !permanentMusicSource.isPlaying)
        {
            permanentMusicSource.clip = menuClip;
        permanentMusicSource.Play();
        }
        if (SceneManager.GetActiveScene().buildIndex > 2)
        {
            
            GameObject.Find("Permanent").GetComponent<SoundManager>().musicSource.Stop();
        }
    }

    void PlayChallengeMusic()
    {
        // Random.Range with int arguments excludes the upper bound, so any index from 0 to Length
        // - 1 can come up; with an empty array, index 0 throws here.
        musicSource.clip = challengeClip[Random.Range(0, challengeClip.Length)];
        musicSource.Play();
    }
    void PlayRaceMusic()
    {
        musicSource.clip = raceClip[Random.Range(0, raceClip.Length)];
        musicSource.Play();
    }
    void PlaySkateparkMusic()
    {
        musicSource.clip = skateparkClip[Random.Range(0, skateparkClip.Length)];
        musicSource.Play();
    }

    void PlayWinningSound ()
    {
        musicSource.clip = winningClip[Random.Range(0, winningClip.Length)];
        musicSource.Play();
    }

    void PlayNoWinnerSound()
    {
        musicSource.clip = noWinnerClip[Random.Range(0, noWinnerClip.Length)];
        musicSource.Play();
    }
}
