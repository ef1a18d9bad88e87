using UnityEngine;

public class TriggerAnimation : MonoBehaviour
{

    public Animator animatorComponent; // assign this to get animator controller component
    public string animationName; // assign exact name of clip in animator controller

    // Start is called before the first frame update
    void Start()
    {
        // Uses this object's own Animator when none is assigned in the Inspector.
        if (animatorComponent == null)
        {
            animatorComponent = GetComponent<Animator>();
        }
    }

    /// <summary>
    /// The clip plays once per entry; staying inside does not replay it.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && other.tag != "Player1" && other.tag != "Player2" && other.tag != "Player3" && other.tag != "Player4")
        {
            animatorComponent.Play(animationName);
        }
    }
}
