// The start: a console example that plays the engine's part. It loads "Intro", then reads one
// command a line, runs a frame and prints the screen: each GUI item, then the ball and camera.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        // Two arguments give the screen size in pixels, such as 800 600. int.Parse throws on
        // anything that isn't a whole number, which ends the run before any scene loads.
        if (args.Length == 2)
        {
            Screen.width = int.Parse(args[0]);
            Screen.height = int.Parse(args[1]);
        }
        // Scenes must be registered before the first LoadLevel, which throws ArgumentException for
        // a name it doesn't know. The first frame then runs Start and OnGUI, so Print has items to
        // show.
        Scenes.Register();
        Application.LoadLevel("Intro");
        Host.Frame();
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            // Only the first space splits, so "tilt 0.5 -1" gives the command tilt and the
            // argument "0.5 -1". An empty line gives an empty command and falls to the help text.
            string[] words = line.Trim().Split(' ', 2);
            string arg = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                case "quit": return;
                case "click": Click(arg); break;
                case "tilt": Tilt(arg); break;
                case "hit": Hit(arg); break;
                case "wait":
                    // The loop starts at 1 because the frame run after the switch is the last one.
                    // With a 0.02 step, wait 1 rounds to 50, runs 49 frames here and one below.
                    // Wait 0 runs just that one.
                    if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                        for (int i = 1; i < Math.Round(seconds / Host.Step); i++) Host.Frame();
                    else Console.WriteLine("wait takes seconds");
                    break;
                case "load":
                    try { Application.LoadLevel(arg); }
                    catch (ArgumentException e) { Console.WriteLine(e.Message); }
                    break;
                default: Console.WriteLine("commands: click NAME, tilt X Y, hit NAME, wait SECONDS, load SCENE, quit"); break;
            }
            // Every line runs one frame, even an unknown command. A click set by Click is read and
            // cleared in this frame's OnGUI.
            Host.Frame();
            Print();
        }
    }

    private static void Click(string name)
    {
        // Matches the name each item was recorded under in the last printed frame, and takes the
        // first match. The click lands on the centre of its screen rect, so an item at 10,20 sized
        // 80x80 is clicked at 50,60.
        GUI.Item item = Host.Drawn.FirstOrDefault(i => i.Name == name);
        if (item == null) Console.WriteLine("nothing named " + name + " on screen");
        else Host.Click(item.Rect.x + item.Rect.width / 2, item.Rect.y + item.Rect.height / 2);
    }

    private static void Tilt(string arg)
    {
        // The tilt stays in Input.acceleration for every later frame until another tilt replaces
        // it. Its z is always 0.
        string[] xy = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
            && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
            Input.acceleration = new Vector3(x, y, 0);
        else Console.WriteLine("tilt takes X Y");
    }

    // The ball touches the object: a trigger collider gets OnTriggerEnter, any other OnCollisionEnter.
    private static void Hit(string name)
    {
        GameObject ball = GameObject.Find("Ball");
        GameObject target = GameObject.Find(name);
        Collider collider = target == null ? null : target.GetComponent<Collider>();
        if (ball == null || collider == null) Console.WriteLine("no ball, or nothing named " + name + " to touch");
        else if (collider.isTrigger) ball.SendMessage("OnTriggerEnter", collider);
        else ball.SendMessage("OnCollisionEnter", new Collision(target));
    }

    private static void Print()
    {
        foreach (GUI.Item i in Host.Drawn)
        {
            Color c = i.Color;
            // Colour is printed only when it differs from opaque white, the value Host.Frame
            // resets GUI.color to before each OnGUI.
            string colour = c.Equals(Color.white) ? "" : " colour " + string.Join(",", new[] { c.r, c.g, c.b, c.a }.Select(Number));
            Console.WriteLine("  " + i.Kind + " " + i.Name + " @ " + Number(i.Rect.x) + "," + Number(i.Rect.y) + " "
                + Number(i.Rect.width) + "x" + Number(i.Rect.height) + colour);
        }
        GameObject ball = GameObject.Find("Ball");
        if (ball != null)
            Console.WriteLine("  ball at " + Position(ball) + (ball.GetComponent<Renderer>().enabled ? "" : " hidden"));
        GameObject camera = GameObject.Find("Main Camera");
        if (camera != null)
            Console.WriteLine("  camera at " + Position(camera) + (camera.GetComponent<Camera>().orthographic ? " orthographic" : " perspective"));
    }

    private static string Position(GameObject g)
    {
        Vector3 p = g.transform.position;
        return Number(p.x) + "," + Number(p.y) + "," + Number(p.z);
    }

    /// <summary>
    /// Prints at most two decimals with a dot, whatever the culture: 0.5 prints 0.5, 1024 prints
    /// 1024 and 0.333 prints 0.33.
    /// </summary>
    private static string Number(float value) { return value.ToString("0.##", CultureInfo.InvariantCulture); }
}
