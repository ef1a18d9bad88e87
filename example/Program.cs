// Plays the first story level as a new player would. It does Unity's part and no more: Scenes
// builds what each scene holds, and this steps frames, presses keys and sends the triggers that the
// physics engine would.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
    static void Main()
    {
        Scenes.RegisterAll();
        Engine.Load("Menu");
        Engine.Step();
        Console.WriteLine("fresh save: level1 = " + PlayerPrefs.GetInt("level1") + ", level2 = " + PlayerPrefs.GetInt("level2")
            + ", level1BestTime = " + PlayerPrefs.GetFloat("level1BestTime"));
        while (SceneManager.GetActiveScene().name != "LevelSelect") Engine.Step();
        Engine.Step();
        Show();

        Collider player = GameObject.Find("Player1").GetComponent<Collider>();
        Engine.Press("P1_Interact");
        while (SceneManager.GetActiveScene().name == "LevelSelect")
        {
            GameObject.Find("Level1").SendMessage("OnTriggerStay", player);
            Engine.Step();
        }
        Engine.Release("P1_Interact");
        Engine.Step();
        Show();

        Engine.Run(3f);
        Console.WriteLine("countdown over: " + GameObject.Find("CountDown").GetComponent<CountDown>().hasStarted);
        player = GameObject.Find("Player1").GetComponent<Collider>();
        GameObject box = GameObject.Find("Box"), finish = GameObject.Find("FinishTrigger");
        Rigidbody body = box.GetComponent<Rigidbody>();
        box.SendMessage("OnTriggerEnter", player);
        Engine.Press(KeyCode.W);
        while (box.transform.position.z < finish.transform.position.z)
        {
            box.SendMessage("OnTriggerStay", player);
            Engine.Step();
            // The physics: the box goes as far as the forward force it was given takes it.
            box.transform.position = new Vector3(0, 0.1f, body.force.z / 5000);
        }
        Engine.Release(KeyCode.W);
        finish.SendMessage("OnTriggerEnter", box.GetComponent<Collider>());
        Engine.Run(0.1f);
        Show();

        Console.WriteLine("clicks Select Level");
        finish.GetComponent<FinishTrigger>().SelectLevel();
        Engine.Step();
        Engine.Step();
        Show();
    }

    /// <summary>Prints the scene: each object, whether it is active, and its text.</summary>
    static void Show()
    {
        Console.WriteLine("== scene " + SceneManager.GetActiveScene().name + " at " + Time.time.ToString("f2") + " s");
        foreach (GameObject o in Engine.objects)
        {
            string text = o.GetComponent<GUIText>()?.text ?? o.GetComponent<TextMesh>()?.text;
            Console.WriteLine("  " + o.name + (o.activeInHierarchy ? "" : " (inactive)") + (string.IsNullOrEmpty(text) ? "" : ": " + text));
        }
    }
}
