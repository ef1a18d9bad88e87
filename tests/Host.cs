// The tests' host: as Unity would, it builds what a scene holds and steps the real scripts on the
// engine stand-in. The engine is one static world, so tests run one at a time, each on a new one.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Host
{
    protected Host()
    {
        Engine.Reset();
        Engine.Load("Test");
    }

    protected static string ActiveScene
    {
        get { return SceneManager.GetActiveScene().name; }
    }

    /// <summary>An object by name, active or not.</summary>
    protected static GameObject Named(string name)
    {
        return Engine.objects.Find(o => o.name == name);
    }
}
