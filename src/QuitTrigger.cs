/*
 * Quits the application when an object tagged Player enters this trigger, after starting the Fader
 * fade and waiting an eighth of the time it returns.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
public class QuitTrigger : MonoBehaviour
{
    float fadeTime;
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            StartCoroutine("ChangeLevel");
        }
    }
    IEnumerator ChangeLevel()
    {
        fadeTime = GameObject.Find("Fader").GetComponent<Fading>().BeginFade(1); //fade in to black
        yield return new WaitForSeconds(fadeTime / 8);
        Application.Quit();
    }
}
