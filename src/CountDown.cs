using UnityEngine;

/// <summary>
/// The three-second countdown before a run: hasStarted is set when it is over, in time with the
/// last cue of CountDownTune.
/// </summary>
public class CountDown : MonoBehaviour {

    public bool hasStarted;

    void Awake () {
        Invoke("StartRun", 3f);
    }

    void StartRun () {
        hasStarted = true;
    }
}
