/*
 * On start, shows levelObject and hides lockObject when PlayerPrefs "level" + levelNumber equals
 * 1, and does the reverse otherwise; a missing key reads 0, so the lock shows.
 */
using UnityEngine;

public class LockController : MonoBehaviour {

    public int levelNumber;
    public bool isLocked;
    [SerializeField]
    private GameObject levelObject;
    [SerializeField]
    private GameObject lockObject;
    void Start () {
        if (PlayerPrefs.GetInt("level"+levelNumber)==1)
        {
            levelObject.SetActive(true);
            lockObject.SetActive(false);
        } else
        {
            levelObject.SetActive(false);
            lockObject.SetActive(true);
        }
	}
	

}
