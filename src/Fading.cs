using UnityEngine;

/// <summary>
/// Sits on the "Fader" object of each scene and fades the screen towards black or back to clear.
/// </summary>
public class Fading : MonoBehaviour {

    public float fadeSpeed = 0.8f;  // alpha change per second
    public float alpha;             // 0 is clear, 1 is black
    private int fadeDir = -1;

    void Update () {
        alpha = Mathf.Clamp(alpha + fadeDir * fadeSpeed * Time.deltaTime, 0f, 1f);
    }

    /// <summary>
    /// Fades towards black for a direction of 1, towards clear for -1, and returns the time the
    /// whole fade takes.
    /// </summary>
    public float BeginFade (int direction) {
        fadeDir = direction;
        return 1f / fadeSpeed;
    }
}
