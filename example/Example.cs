// The start: plays the engine's part and runs the scene.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds a small scene by hand and drives it frame by frame, sending Start, FixedUpdate and Update
/// messages as the engine would.
/// </summary>
public class Scene
{
    public GameObject player = new(), camera = new();
    public GameObject[] pickups = new GameObject[12], all;
    public playercontrol control;

    /// <summary>
    /// Input.axes is static, so these axis values hold for the whole run. The pickups sit at x = 1
    /// to 12, one unit apart along the player's path.
    /// </summary>
    public Scene(float horizontal, float vertical)
    {
        Input.axes["Horizontal"] = horizontal;
        Input.axes["Vertical"] = vertical;
        player.AddComponent<Rigidbody2D>();
        control = player.AddComponent<playercontrol>();
        control.speed = 10;
        control.showtext = new Text { text = "12" };
        control.victorytext = new Text();
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<cameracontrol>().target = player;
        for (int i = 0; i < pickups.Length; i++)
        {
            pickups[i] = new GameObject { tag = "PickUp" };
            pickups[i].transform.position = new Vector3(i + 1, 0, 0);
            pickups[i].AddComponent<stonecontrol>();
        }
        // Send visits objects in this order: player, camera, then the pickups.
        all = [player, camera, .. pickups];
        Send("Start");
    }

    void Send(string message)
    {
        // Inactive objects get no messages, so a hidden pickup's scripts stop running.
        foreach (var o in all.Where(o => o.activeSelf)) o.SendMessage(message);
    }

    public void Frame()
    {
        Send("FixedUpdate");
        // Moves the player by velocity times deltaTime after FixedUpdate has applied the forces.
        // For example, a velocity of (10, 0) moves it 0.2 units per frame.
        player.transform.position += new Vector3(player.GetComponent<Rigidbody2D>().velocity, 0) * Time.deltaTime;
        // A collision is any active pickup closer than 0.5 units after the move. Hidden pickups
        // are skipped, so each one counts once until it returns.
        foreach (var p in pickups.Where(p => p.activeSelf && (p.transform.position - player.transform.position).Length() < 0.5f))
            player.SendMessage("OnCollisionEnter2D", new Collision2D(p));
        Send("Update");
        // Advancing the clock here resumes any coroutine whose wait has ended.
        Time.Advance(Time.deltaTime);
    }

    static void Main(string[] args)
    {
        var s = new Scene(float.Parse(args[0]), float.Parse(args[1]));
        // Runs at most 1000 frames, which is 20 s at 0.02 s each. It stops early once
        // Application.Quit clears isPlaying.
        for (int f = 1; f <= 1000 && Application.isPlaying; f++)
        {
            s.Frame();
            // Prints once per simulated second, and on the frame where play stops.
            if (f % 50 == 0 || !Application.isPlaying)
                Console.WriteLine($"{Time.time:0.00}s player {s.player.transform.position:0.00} camera {s.camera.transform.position:0.00}" +
                    $" stone {s.pickups[0].transform.eulerAngles.Z:0} count {s.control.showtext.text} {s.control.victorytext.text}");
        }
    }
}
