/*
 * Plays a four-beat countdown as half-volume one-shots on musicSource: CountDown1Clip at 0, 1 and
 * 2 seconds after Awake, then CountDown2Clip at 3 seconds. In scenes with build index above 2 it
 * also stops the music on the SoundManager of the object named Permanent.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CountDownTune : MonoBehaviour
{
    private SoundManager soundManager;
    public static SoundManager instance = null;
    public AudioClip CountDown1Clip;
    public AudioClip CountDown2Clip;
    public AudioSource musicSource;
    public bool challenge;
    public bool race;
    public bool skatepark;

    void Awake ()
    {
        Invoke("CountDownSound1", 0f);
        Invoke("CountDownSound1", 1f);
        Invoke("CountDownSound1", 2f);
        Invoke("CountDownSound2", 3f);
        if (SceneManager.GetActiveScene().buildIndex>2)
        {

            GameObject.Find("Permanent").GetComponent<SoundManager>().musicSource.Stop();
        }
    }




    void CountDownSound1()
    {
            musicSource.clip = CountDown1Clip;
            musicSource.PlayOneShot(CountDown1Clip, 0.5F);


    }
    void CountDownSound2()
    {
            musicSource.clip = CountDown2Clip;
            musicSource.PlayOneShot(CountDown2Clip, 0.5F);

    }
}
