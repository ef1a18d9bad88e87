/*
 * Sets a player count and loads a scene when an object tagged Player1 enters this trigger. Start
 * caches the NumberOfPlayers component on the "Permanent" object. OnTriggerEnter calls the method
 * that matches howManyPlayers, then starts ChangeLevel, which fades out and loads levelToTrigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
public class LevelTrigger : MonoBehaviour
{
    float fadeTime;
    [SerializeField] string levelToTrigger;
    [SerializeField] public enum HowManyPlayers { one, two, three, four };
    [SerializeField] public HowManyPlayers howManyPlayers;
    NumberOfPlayers numberOfPlayers;
    void Start()
    {
        numberOfPlayers = GameObject.Find("Permanent").GetComponent<NumberOfPlayers>();
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player1")
        {
            switch (howManyPlayers)
            {
                case HowManyPlayers.one:
                    numberOfPlayers.OnePlayer();
                    break;
                case HowManyPlayers.two:
                    numberOfPlayers.TwoPlayer();
                    break;
                case HowManyPlayers.three:
                    numberOfPlayers.ThreePlayer();
                    break;
                case HowManyPlayers.four:
                    numberOfPlayers.FourPlayer();
                    break;
            }
            StartCoroutine("ChangeLevel");
        }
    }
    IEnumerator ChangeLevel()
    {
        fadeTime = GameObject.Find("Fader").GetComponent<Fading>().BeginFade(1); //fade in to black
        // Waits only an eighth of the time BeginFade returns before loading, so a return of 0.8
        // gives 0.1 seconds.
        yield return new WaitForSeconds(fadeTime / 8);
        SceneManager.LoadScene(levelToTrigger);
    }
}
