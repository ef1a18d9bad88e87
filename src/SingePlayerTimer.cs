/*
 * Times a single-player run and records the result in PlayerPrefs. Each frame, Update polls
 * CountDown.hasStarted and FinishTrigger.hasFinished on objects found by name in Start, adds frame
 * time while the run is started and unfinished, and shows it to two decimals. Once the run is
 * finished, SelectWinner saves the current time and, if it beats the best read at start, saves it
 * as the new best; otherwise it shows both times. Until the finish, the P1 reset button or Q
 * reloads the active scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SingePlayerTimer : MonoBehaviour
{
    [SerializeField]
    private GUIText timeText;
    [SerializeField]
    private GUIText currentTimeText;
    [SerializeField]
    private GUIText currentTimeTextBG;
    [SerializeField]
    private GUIText bestTimeText;
    [SerializeField]
    private GUIText bestTimeTextBG;
    public float currentTime;
    public float bestTime;
    public string levelNumber;
    private GameObject finishTriggerObject;
    private GameObject countDownObject;
    public bool hasFinished;
    public bool hasStarted;
    public bool isInTrigger;

    void Start()
    {
        hasFinished = GameObject.Find("FinishTrigger").GetComponent<FinishTrigger>().hasFinished;
        finishTriggerObject = GameObject.Find("FinishTrigger");
        countDownObject = GameObject.Find("CountDown");
        bestTimeText.text = string.Empty;
        bestTimeTextBG.text = string.Empty;
        currentTimeText.text = string.Empty;
        currentTimeTextBG.text = string.Empty;
        // Read once at start, so a best saved during this run does not change the value compared
        // here. A level with no saved best reads 9999, so its first run is a record.
        bestTime = PlayerPrefs.GetFloat("level"+levelNumber+"BestTime", 9999f);
    }

    void OnTriggerEnter(Collider other)
    {        
            isInTrigger = true;
    }

    void OnTriggerExit(Collider other)
    {        
            isInTrigger = false;
    }

    void Update()
    {
        hasStarted = countDownObject.GetComponent<CountDown>().hasStarted;
        hasFinished = finishTriggerObject.GetComponent<FinishTrigger>().hasFinished;
        if (hasStarted && !hasFinished)
        {
            // Built from Time.deltaTime, so time scaling applies; for example, 60 frames of 0.0167
            // s add about 1.00 second.
            currentTime += Time.deltaTime;
            timeText.text = currentTime.ToString("f2");
        }
        if (hasFinished)
        {
            // This runs on every frame in which hasFinished is true. The timer has stopped, so
            // each call writes the same values, and because bestTime is not read again, a new best
            // keeps showing New Record!.
            Invoke("SelectWinner", 0f);
        } else if(Input.GetButtonDown("P1_ResetToStart") || Input.GetKeyDown(KeyCode.Q))
        {
			SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
        }
        
    }

    void SelectWinner()
    {
            PlayerPrefs.SetFloat("level" + levelNumber + "CurrentTime", currentTime);
        // The comparison is strict, so a time equal to the stored best shows the current line
        // instead. Against the 9999 default, any finish under 9999 seconds counts as a record.
        if (currentTime<bestTime)
        {
            PlayerPrefs.SetFloat("level" + levelNumber + "BestTime", currentTime);
            bestTimeText.text = "best: " + PlayerPrefs.GetFloat("level" + levelNumber + "BestTime").ToString("f2");
            bestTimeTextBG.text = "best: " + PlayerPrefs.GetFloat("level" + levelNumber + "BestTime").ToString("f2");
            currentTimeText.text = "New Record!";
            currentTimeTextBG.text = "New Record!";
        } else {
            PlayerPrefs.SetFloat("level" + levelNumber + "CurrentTime", currentTime);
            bestTimeText.text = "best: " + PlayerPrefs.GetFloat("level" + levelNumber + "BestTime").ToString("f2");
            bestTimeTextBG.text = "best: " + PlayerPrefs.GetFloat("level" + levelNumber + "BestTime").ToString("f2");
            currentTimeText.text = "current: " + PlayerPrefs.GetFloat("level" + levelNumber + "CurrentTime").ToString("f2");
            currentTimeTextBG.text = "current: " + PlayerPrefs.GetFloat("level" + levelNumber + "CurrentTime").ToString("f2");
        }
    }
}
