/*
 * On start, begins a fade-out through the Fading component on the object named Fader, then loads
 * levelToTrigger after one eighth of the fade time it returns.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class AutoTriggerLevel : MonoBehaviour {
    float fadeTime;
    [SerializeField]
    private string levelToTrigger;
    void Start()
    {
        StartCoroutine("ChangeLevel");
    }
    IEnumerator ChangeLevel()
    {
        fadeTime = GameObject.Find("Fader").GetComponent<Fading>().BeginFade(1);
        yield return new WaitForSeconds(fadeTime/8);
        SceneManager.LoadScene(levelToTrigger);
    }
}
