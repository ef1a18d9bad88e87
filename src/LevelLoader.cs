/*
 * A trigger volume that loads levelToLoad when a collider named Player1 to Player4 stays inside
 * and that player holds their matching Interact button. In story mode it also requires the
 * PlayerPrefs flag "level" + levelNumber to equal 1, the unlock value the save initializer uses.
 * ChangeLevel sets isLoading, starts the Fader fade and loads the scene after one eighth of the
 * returned fade time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LevelLoader : MonoBehaviour
{

    public string levelToLoad;
    public string levelNumber;
    [SerializeField]
    private bool isStoryMode;
    [SerializeField]
    private int unlocked;
    GameObject playerBox;
    float fadeTime;
    bool isLoading;

    void OnTriggerStay (Collider other )
    {
        // isLoading is set by ChangeLevel and never cleared in this class, so a trigger starts at
        // most one scene change.
        if (isLoading)
        {
            return;
        }
        if (isStoryMode)
        {
            // levelNumber is a string joined straight onto the key, so "5" reads the key level5.
            if (PlayerPrefs.GetInt("level"+levelNumber)==1)
            {
                if (other.name == "Player1" && Input.GetButton("P1_Interact"))
                {
                    // OnTriggerStay runs every physics step; isLoading keeps a held button from
                    // starting the change more than once.
                    StartCoroutine("ChangeLevel");
                }
                if (other.name == "Player2" && Input.GetButton("P2_Interact"))
                {
                    StartCoroutine("ChangeLevel");
                }
                if (other.name == "Player3" && Input.GetButton("P3_Interact"))
                {
                    StartCoroutine("ChangeLevel");
                }
                if (other.name == "Player4" && Input.GetButton("P4_Interact"))
                {
                    StartCoroutine("ChangeLevel");
                }
            }  
        } else
        {
            if (other.name == "Player1" && Input.GetButton("P1_Interact"))
            {
                StartCoroutine("ChangeLevel");
            }
            if (other.name == "Player2" && Input.GetButton("P2_Interact"))
            {
                StartCoroutine("ChangeLevel");
            }
            if (other.name == "Player3" && Input.GetButton("P3_Interact"))
            {
                StartCoroutine("ChangeLevel");
            }
            if (other.name == "Player4" && Input.GetButton("P4_Interact"))
            {
                StartCoroutine("ChangeLevel");
            }
        }
    }
    

    IEnumerator ChangeLevel()
    {
        // Set before the first yield, so the next OnTriggerStay call returns early during the
        // fade.
        isLoading = true;
        fadeTime = GameObject.Find("Fader").GetComponent<Fading>().BeginFade(1);
        yield return new WaitForSeconds(fadeTime / 8);
        SceneManager.LoadScene(levelToLoad);
    }
    }
