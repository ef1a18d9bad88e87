using UnityEngine;

/// <summary>
/// Keeps each player's score of the round, from 0 at its start, under "p1MaxScore" to
/// "p4MaxScore", where PlayerMaxScore reads them on the result screen.
/// </summary>
public class GameController : MonoBehaviour {

    private int[] scores = new int[4];

    void Awake () {
        for (int i = 0; i < scores.Length; i++) {
            PlayerPrefs.SetInt("p" + (i + 1) + "MaxScore", 0);
        }
    }

    public void AddScore (int newScoreValue) {
        Add(0, newScoreValue);
    }

    public void p2AddScore (int newScoreValue) {
        Add(1, newScoreValue);
    }

    public void p3AddScore (int newScoreValue) {
        Add(2, newScoreValue);
    }

    public void p4AddScore (int newScoreValue) {
        Add(3, newScoreValue);
    }

    void Add (int player, int newScoreValue) {
        scores[player] += newScoreValue;
        PlayerPrefs.SetInt("p" + (player + 1) + "MaxScore", scores[player]);
    }
}
