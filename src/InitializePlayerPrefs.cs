/*
 * Writes a default save state into PlayerPrefs on first run, or again whenever the checks in Start
 * decide the saves are missing. Start can wipe every key, then treats a level33BestTime of 0 as a
 * sign that defaults were never written and clears isInitialized. When isInitialized is missing or
 * 0, it writes the default music volume, zero best scores for the general-mode games, story unlock
 * flags with only level1 open, and 9999 current and best times for levels 1 to 33. Last, it sets
 * isInitialized to 1 so later runs skip the block.
 */
using UnityEngine;
using UnityEngine.UI;

public class InitializePlayerPrefs : MonoBehaviour {

    /// <summary>
    /// When ticked in the Inspector, every PlayerPrefs key is deleted on start, isInitialized
    /// included, so the default block below always runs afterwards.
    /// </summary>
    public bool resetSaves;
    void Start () {

        if (resetSaves)
        {
            PlayerPrefs.DeleteAll();
        }
        // GetFloat returns 0 for a missing key, while the default block writes 9999 here, so a 0
        // means the defaults are absent; clearing isInitialized forces them to be rewritten.
        if (PlayerPrefs.GetFloat("level33BestTime") ==0)
        {
            PlayerPrefs.SetInt("isInitialized", 0);
        }
        // HasKey covers a first run that has no flag at all; the == 0 test covers the flag cleared
        // just above.
        if (!PlayerPrefs.HasKey("isInitialized") || PlayerPrefs.GetInt("isInitialized") == 0)
        {
            //General Mode
            PlayerPrefs.SetFloat("MusicVolume", 0.3f);
            // These scores are stored with SetInt, so any reader has to fetch them with GetInt,
            // unlike the float times further down.
            PlayerPrefs.SetInt("BasketballBestScore", 0);
            PlayerPrefs.SetInt("BouncerBestScore", 0);
            PlayerPrefs.SetInt("CorpseTossBestScore", 0);
            PlayerPrefs.SetInt("EndlessBestScore", 0);
            PlayerPrefs.SetInt("TimelessBestScore", 0);
            PlayerPrefs.SetInt("MiniGolfBestScore", 0);
            PlayerPrefs.SetInt("RockyRoadBestScore", 0);
            PlayerPrefs.SetInt("SkiJumpBestScore", 0);
            PlayerPrefs.SetInt("Spiral1BestScore", 0);
            PlayerPrefs.SetInt("Spiral2BestScore", 0);
            PlayerPrefs.SetInt("SurferBestScore", 0);
            PlayerPrefs.SetInt("TakeTheTubeBestScore", 0);
            PlayerPrefs.SetInt("U-TurnBestScore", 0);

            //story Mode
            PlayerPrefs.SetInt("level1", 1);
            // Levels 2 to 33 start locked at 0, and level1 is set to 1 just above; LockController
            // and LevelLoader treat only a value of exactly 1 as unlocked.
            PlayerPrefs.SetInt("level2", 0);
            PlayerPrefs.SetInt("level3", 0);
            PlayerPrefs.SetInt("level4", 0);
            PlayerPrefs.SetInt("level5", 0);
            PlayerPrefs.SetInt("level6", 0);
            PlayerPrefs.SetInt("level7", 0);
            PlayerPrefs.SetInt("level8", 0);
            PlayerPrefs.SetInt("level9", 0);
            PlayerPrefs.SetInt("level10", 0);
            PlayerPrefs.SetInt("level11", 0);
            PlayerPrefs.SetInt("level12", 0);
            PlayerPrefs.SetInt("level13", 0);
            PlayerPrefs.SetInt("level14", 0);
            PlayerPrefs.SetInt("level15", 0);
            PlayerPrefs.SetInt("level16", 0);
            PlayerPrefs.SetInt("level17", 0);
            PlayerPrefs.SetInt("level18", 0);
            PlayerPrefs.SetInt("level19", 0);
            PlayerPrefs.SetInt("level20", 0);
            PlayerPrefs.SetInt("level21", 0);
            PlayerPrefs.SetInt("level22", 0);
            PlayerPrefs.SetInt("level23", 0);
            PlayerPrefs.SetInt("level24", 0);
            PlayerPrefs.SetInt("level25", 0);
            PlayerPrefs.SetInt("level26", 0);
            PlayerPrefs.SetInt("level27", 0);
            PlayerPrefs.SetInt("level28", 0);
            PlayerPrefs.SetInt("level29", 0);
            PlayerPrefs.SetInt("level30", 0);
            PlayerPrefs.SetInt("level31", 0);
            PlayerPrefs.SetInt("level32", 0);
            PlayerPrefs.SetInt("level33", 0);

            //Single Player Timer

            PlayerPrefs.SetFloat("level1CurrentTime", 9999f);
            // 9999 stands for an unset time: SingePlayerTimer reads BestTime with a 9999 fallback
            // and saves only a strictly lower time as a record, so the first finish under 9999
            // seconds becomes the best.
            PlayerPrefs.SetFloat("level2CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level3CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level4CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level5CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level6CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level7CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level8CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level9CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level10CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level11CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level12CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level13CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level14CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level15CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level16CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level17CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level18CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level19CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level20CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level21CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level22CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level23CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level24CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level25CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level26CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level27CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level28CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level29CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level30CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level31CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level32CurrentTime", 9999f);
            PlayerPrefs.SetFloat("level33CurrentTime", 9999f);

            // Because level33BestTime is the key tested at the top of Start, it has to stay
            // non-zero here, or every launch would reset all progress to these defaults.
            PlayerPrefs.SetFloat("level1BestTime", 9999f);
            PlayerPrefs.SetFloat("level2BestTime", 9999f);
            PlayerPrefs.SetFloat("level3BestTime", 9999f);
            PlayerPrefs.SetFloat("level4BestTime", 9999f);
            PlayerPrefs.SetFloat("level5BestTime", 9999f);
            PlayerPrefs.SetFloat("level6BestTime", 9999f);
            PlayerPrefs.SetFloat("level7BestTime", 9999f);
            PlayerPrefs.SetFloat("level8BestTime", 9999f);
            PlayerPrefs.SetFloat("level9BestTime", 9999f);
            PlayerPrefs.SetFloat("level10BestTime", 9999f);
            PlayerPrefs.SetFloat("level11BestTime", 9999f);
            PlayerPrefs.SetFloat("level12BestTime", 9999f);
            PlayerPrefs.SetFloat("level13BestTime", 9999f);
            PlayerPrefs.SetFloat("level14BestTime", 9999f);
            PlayerPrefs.SetFloat("level15BestTime", 9999f);
            PlayerPrefs.SetFloat("level16BestTime", 9999f);
            PlayerPrefs.SetFloat("level17BestTime", 9999f);
            PlayerPrefs.SetFloat("level18BestTime", 9999f);
            PlayerPrefs.SetFloat("level19BestTime", 9999f);
            PlayerPrefs.SetFloat("level20BestTime", 9999f);
            PlayerPrefs.SetFloat("level21BestTime", 9999f);
            PlayerPrefs.SetFloat("level22BestTime", 9999f);
            PlayerPrefs.SetFloat("level23BestTime", 9999f);
            PlayerPrefs.SetFloat("level24BestTime", 9999f);
            PlayerPrefs.SetFloat("level25BestTime", 9999f);
            PlayerPrefs.SetFloat("level26BestTime", 9999f);
            PlayerPrefs.SetFloat("level27BestTime", 9999f);
            PlayerPrefs.SetFloat("level28BestTime", 9999f);
            PlayerPrefs.SetFloat("level29BestTime", 9999f);
            PlayerPrefs.SetFloat("level30BestTime", 9999f);
            PlayerPrefs.SetFloat("level31BestTime", 9999f);
            PlayerPrefs.SetFloat("level32BestTime", 9999f);
            PlayerPrefs.SetFloat("level33BestTime", 9999f);
            // Written last, so the block runs again only when this flag is 0 or absent, or when
            // level33BestTime reads 0.
            PlayerPrefs.SetInt("isInitialized", 1);
        }
	}

}
