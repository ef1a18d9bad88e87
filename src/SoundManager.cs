/*
 * Only in the scene at build index 0 does Awake assign menuClip to musicSource and start it; in
 * every other scene it does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[RequireComponent(typeof(AudioSource))]
public class SoundManager : MonoBehaviour
{
    public static SoundManager instance = null;
    public AudioSource musicSource;
    public AudioClip menuClip;
	// Use this for initialization
	void Awake ()
    {
	if(SceneManager.GetActiveScene().buildIndex < 1)
        {
            musicSource.clip = menuClip;
            musicSource.Play();
        }
	}
}
