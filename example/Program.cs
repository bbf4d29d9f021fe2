// The engine's part, played without Unity: Scene creates the objects that the scripts look up
// (no scene file, no art), and Host runs Start, then one host event a line from standard input,
// printing a status line after each. It adds no gameplay of its own.
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Objects are made by name because the scripts and Host reach them only through GameObject.Find,
/// which returns the first active match; Build must come before Engine.Start.
/// </summary>
public static class Scene
{
    // The closed x and z of doors 1 to 14: the position that Restart gives, and the x (for door 1
    // the z) at which TestCode puts the player after it.
    private static readonly float[,] doors =
    {
        { -5.5f, -8 }, { -8.5f, 18.5f }, { -12.5f, -21 }, { -8.5f, -29.5f }, { -5.5f, -76 },
        { -46.5f, -76 }, { -118.5f, -70 }, { -168.5f, -70 }, { -219, -70 }, { -354.5f, -78 },
        { -353, 60 }, { -337.5f, 60 }, { -311, 40 }, { -270, 68 },
    };

    /// <summary>
    /// A new scene with every object the scripts look up, before Start.
    /// </summary>
    public static void Build()
    {
        // Reset comes first, so building again, as each test does, drops the last run's objects,
        // prefs, queued keys and cursor state.
        Engine.Reset();
        CreatePlayer();
        new GameObject("Main Camera").AddComponent<Camera>();
        for (int n = 1; n <= 14; n++)
        {
            // Door cameras start disabled while Main Camera keeps its default enabled, so Status
            // shows Main Camera until a script switches one on.
            new GameObject("camdeur" + n).AddComponent<Camera>().enabled = false;
        }
        for (int n = 1; n <= 16; n++)
        {
            CreateRoom(n);
        }
        for (int n = 1; n <= 14; n++)
        {
            // Row n - 1 holds door n, so door 2 is placed at (-8.5, 14, 18.5).
            GameObject door = CreateDoor("deur" + n, doors[n - 1, 0], doors[n - 1, 1]);
            door.tag = "deur" + n;
            GameObject panel = new GameObject("deur" + n + "paneel");
            panel.transform.position = door.transform.position;
            // As a child, the panel is hidden or destroyed along with its door, but a moving door
            // leaves it where it is.
            panel.transform.parent = door.transform;
        }
        CreateDoor("deur12bis", -337.5f, 65);
        for (int n = 0; n <= 11; n++)
        {
            GameObject key = new GameObject("lock" + n);
            key.AddComponent<GUITexture>();
            // The script class is found by the name LockButton plus the key's number in
            // LockButton0's assembly, so LockButton0 to LockButton11 must all exist there.
            key.AddComponent(typeof(LockButton0).Assembly.GetType("LockButton" + n));
        }
        foreach (string name in new[] { "levelnbr", "quittxt", "musictxt", "instrtxt", "eindtekst" })
        {
            new GameObject(name).AddComponent<GUIText>();
        }
        new GameObject("levelbar").AddComponent<GUITexture>();
        AudioSource music = new GameObject("GameObjectMuziek").AddComponent<AudioSource>();
        music.clip = new AudioClip { name = "music" };
        // Play prints clip.name, so the clip is set first; the music is playing before Start runs.
        music.Play();
        new GameObject("menuscherm");
        GameObject startButton = new GameObject("menustartbutton");
        // This object has no GUITexture, so the collider is what lets Engine.Click deliver
        // OnMouseUp here.
        startButton.AddComponent<Collider>();
        startButton.AddComponent<Luikscript>();
        new GameObject("kokerluik");
    }

    /// <summary>
    /// The player at its start, facing -90, with its scripts and their sounds.
    /// </summary>
    public static GameObject CreatePlayer()
    {
        GameObject player = new GameObject("First Person Controller");
        player.transform.position = new Vector3(12.5f, 14, 6);
        // Transform.forward reads only this y angle: at -90 it is (sin -90°, 0, cos -90°) = (-1,
        // 0, 0), facing -x.
        player.transform.rotation.eulerAngles = new Vector3(0, -90, 0);
        player.AddComponent<AudioSource>();
        player.AddComponent<PlayerCollisions>();
        player.AddComponent<PlaySounds>().myClip1 = new AudioClip { name = "beep" };
        // The clip names make the printed lines read plays beep and plays deur, and the tests
        // count these in captured output.
        player.AddComponent<PlaySounds2>().myClip2 = new AudioClip { name = "deur" };
        return player;
    }

    public static GameObject CreateRoom(int n)
    {
        // A room has no collider or GUITexture, so clicks and rays pass it by.
        return new GameObject("room" + n);
    }

    private static GameObject CreateDoor(string name, float x, float z)
    {
        GameObject door = new GameObject(name);
        // A y of 14 is the player's start height, so a level ray from the player can enter a
        // door's unit box.
        door.transform.position = new Vector3(x, 14, z);
        door.AddComponent<Collider>();
        return door;
    }
}

public static class Host
{
    /// <summary>
    /// wait S runs Math.Round(S / 0.02) frames, so wait 1 is 50 frames and wait 0.02 is one.
    /// </summary>
    private const float FrameTime = 0.02f;

    public static void Main()
    {
        Scene.Build();
        Engine.Start();
        Console.WriteLine(Status());
        string line;
        // ReadLine gives null when standard input ends, and that ends the run.
        while ((line = Console.ReadLine()) != null)
        {
            Do(line);
            Console.WriteLine(Status());
        }
    }

    /// <summary>
    /// One host event: click NAME, key K, walk NAME, wait S or show NAME.
    /// </summary>
    public static void Do(string line)
    {
        // Splitting at the first space only keeps a name such as First Person Controller whole; a
        // line with no space gets an empty argument.
        string[] words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1] : string.Empty;
        float seconds;
        if (words[0] == "click")
        {
            if (!Engine.Click(argument))
            {
                Console.WriteLine("no click reaches " + argument);
            }
        }
        else if (words[0] == "key")
        {
            // The key is only queued: GetKeyDown sees it during the next Frame alone, so a key
            // needs a following wait.
            Engine.PressKey(argument);
        }
        else if (words[0] == "walk")
        {
            Walk(argument);
        }
        else if (words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            // A number that does not parse in invariant culture falls through to unknown command.
            for (int frame = 0; frame < Math.Round(seconds / FrameTime); frame++)
            {
                Engine.Frame(FrameTime);
            }
        }
        else if (words[0] == "show")
        {
            GameObject obj = GameObject.Find(argument);
            // Hidden and destroyed objects read as not found, since Find skips both.
            Console.WriteLine(obj == null ? "no active object named " + argument : argument + ": active at " + Text(obj.transform.position) + (obj.guiText == null ? string.Empty : ", text \"" + obj.guiText.text + "\""));
        }
        else
        {
            Console.WriteLine("unknown command: " + line);
        }
    }

    // The first-person controller's part: the player stands 0.5 units from the object, facing it.
    private static void Walk(string name)
    {
        GameObject player = GameObject.Find("First Person Controller");
        GameObject target = GameObject.Find(name);
        if (player == null || target == null)
        {
            Console.WriteLine("no active object named " + (player == null ? "First Person Controller" : name));
            return;
        }
        Vector3 from = player.transform.position;
        Vector3 to = target.transform.position;
        double angle = Math.Atan2(to.x - from.x, to.z - from.z);
        // Atan2(dx, dz) measures from +z toward +x, as Transform.forward does: from (0, 14, 0) to
        // (-10, 14, 0) the angle is -90°, which places the player at (-9.5, 14, 0).
        player.transform.position = new Vector3(to.x - 0.5f * (float)Math.Sin(angle), from.y, to.z - 0.5f * (float)Math.Cos(angle));
        player.transform.rotation.eulerAngles = new Vector3(0, (float)(angle * 180 / Math.PI), 0);
    }

    private static string Status()
    {
        // A later enabled camera overrides an earlier one, and if none is enabled it reads none.
        // Only the player is null-checked, so every other object read here must stay active.
        string camera = GameObject.Find("Main Camera").camera.enabled ? "Main Camera" : "none";
        for (int n = 1; n <= 14; n++)
        {
            camera = GameObject.Find("camdeur" + n).camera.enabled ? "camdeur" + n : camera;
        }
        GameObject player = GameObject.Find("First Person Controller");
        return "level " + PlayerCollisions.level
            + " | camera " + camera
            + " | keypad " + (GameObject.Find("lock0").guiTexture.enabled ? "on" : "off")
            + " | cursor " + (Screen.showCursor ? "on" : "off")
            + " | instrtxt y " + GameObject.Find("instrtxt").transform.position.y.ToString("0.00", CultureInfo.InvariantCulture)
            + " | music " + (GameObject.Find("GameObjectMuziek").audio.isPlaying ? "on" : "off")
            + " | player " + (player == null ? "gone" : Text(player.transform.position) + " facing " + player.transform.rotation.eulerAngles.y.ToString("0.#", CultureInfo.InvariantCulture))
            + " | levelnbr \"" + GameObject.Find("levelnbr").guiText.text + "\""
            + " | musictxt \"" + GameObject.Find("musictxt").guiText.text + "\"";
    }

    private static string Text(Vector3 v)
    {
        // Invariant culture keeps the decimal point, and 0.## drops trailing zeros.
        return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", v.x, v.y, v.z);
    }
}
