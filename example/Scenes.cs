// What the example's scenes hold, built in code as Unity's scene files would hold them, with the
// values an Inspector would set.
using UnityEngine;
using UnityEngine.EventSystems;

public static class Scenes
{
    public static void RegisterAll()
    {
        // Build indexes come from this order, so Menu is 0, LevelSelect 1, level1 2 and level2 3;
        // level2 gets no builder below, so loading it leaves only the objects kept across loads.
        Engine.buildList = new[] { "Menu", "LevelSelect", "level1", "level2" };
        Engine.Register("Menu", Menu);
        Engine.Register("LevelSelect", LevelSelect);
        Engine.Register("level1", Level1);
    }

    /// <summary>A new object holding a T, with Inspector values given as field name, value.</summary>
    public static T Make<T>(string name, params object[] inspector) where T : Component
    {
        T component = new GameObject(name).AddComponent<T>();
        // Inspector values come in pairs, a field name at an even index and its value after it, so
        // ("levelNumber", 1) sets levelNumber to 1; an odd count reads past the end of the array.
        for (int i = 0; i < inspector.Length; i += 2)
        {
            Engine.Set(component, (string)inspector[i], inspector[i + 1]);
        }
        return component;
    }

    public static Collider TaggedCollider(string name, string tag)
    {
        Collider player = Make<Collider>(name);
        // The tag is set after Make, replacing the default "Untagged".
        player.gameObject.tag = tag;
        return player;
    }

    static void Menu()
    {
        Make<InitializePlayerPrefs>("SaveSetup");
        Make<Fading>("Fader");
        Make<AutoTriggerLevel>("ToLevelSelect", "levelToTrigger", "LevelSelect");
    }

    static void LevelSelect()
    {
        Make<Fading>("Fader");
        TaggedCollider("Player1", "Player1");
        for (int n = 1; n <= 2; n++)
        {
            // For n = 1 this is the object "Level1", which loads scene "level1"; the door and
            // best-time objects made next get the same number.
            GameObject level = Make<LevelLoader>("Level" + n, "levelToLoad", "level" + n, "levelNumber", n.ToString(), "isStoryMode", true).gameObject;
            Make<LockController>("Level" + n + "Door", "levelNumber", n, "levelObject", level, "lockObject", new GameObject("Level" + n + "Lock"));
            BestLevelTime bestTime = Make<BestLevelTime>("Level" + n + "BestTime", "levelNumber", n);
            // The TextMesh goes on the object Make has just created, so this field is set
            // afterwards instead of being passed to Make.
            Engine.Set(bestTime, "bestTimeText", bestTime.gameObject.AddComponent<TextMesh>());
        }
    }

    public static void Level1()
    {
        Make<Fading>("Fader");
        Make<CountDown>("CountDown");
        Collider player = TaggedCollider("Player1", "Player1");
        BoxController_v2 box = Make<BoxController_v2>("Box", "playerNumberInt", "Player1");
        box.gameObject.AddComponent<Rigidbody>();
        box.gameObject.AddComponent<Collider>();
        // Box and player start at the same point, and the Start restart point copies it below.
        box.transform.position = player.transform.position = new Vector3(0, 0.1f, 0);
        Transform start = new GameObject("Start").transform;
        start.parent = new GameObject("RestartPoints").transform;
        start.position = box.transform.position;
        Make<PlayerReset>("P1PlayerReset", "box", box, "player", player.transform, "startPoint", start);
        new GameObject("Player1_tooltip");
        GameObject endLevelControl = new GameObject("EndLevelControl");
        GameObject resume = new GameObject("ResumeButton"), retry = new GameObject("RetryButton");
        resume.transform.parent = retry.transform.parent = endLevelControl.transform;
        // FinishTrigger sits at z = 10, the distance the box must be moved forward to reach it.
        Make<FinishTrigger>("FinishTrigger", "nextLevelNumber", 2, "finishText", Text("FinishText"), "finishTextBG", Text("FinishTextBG"),
            "endLevelControl", endLevelControl, "resumeButton", resume, "retryButton", retry, "eventSystem", Make<EventSystem>("EventSystem"))
            .transform.position = new Vector3(0, 0, 10);
        // Each Text call makes its own named object with a GUIText, so Show can print these texts
        // by object name.
        Make<SingePlayerTimer>("Timer", "levelNumber", "1", "timeText", Text("TimeText"), "currentTimeText", Text("CurrentTimeText"),
            "currentTimeTextBG", Text("CurrentTimeTextBG"), "bestTimeText", Text("BestTimeText"), "bestTimeTextBG", Text("BestTimeTextBG"));
    }

    static GUIText Text(string name)
    {
        return Make<GUIText>(name);
    }
}
