using UnityEngine;

/// <summary>
/// Holds the player count chosen at a LevelTrigger. It sits on the "Permanent" object, which it
/// keeps across scene loads so that later scenes can read the count.
/// </summary>
public class NumberOfPlayers : MonoBehaviour {

    public static NumberOfPlayers instance = null;
    public bool onePlayer;

    void Awake () {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void OnePlayer () {
        onePlayer = true;
    }

    public void TwoPlayer () {
        onePlayer = false;
    }

    public void ThreePlayer () {
        onePlayer = false;
    }

    public void FourPlayer () {
        onePlayer = false;
    }
}
