/*
 * Drives the game's scripts end to end through the calls the host makes (Scene.Build, Engine.Start
 * and Host.Do) and checks the scene, the public statics of PlayerCollisions and captured console
 * output. The constructor resets each such static to the value captured when the class was first
 * initialised, then builds a new scene, so no level, code or object reference carries over from
 * one test into the next. Engine.Start leaves no player or room 1 to find, so most tests use
 * StartBehindSiteCheck to make them again after Start. Output swaps Console.Out to catch the log
 * and sound lines the stubs print.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs of the game, driven through the example's scene and host loop. Each test starts from
/// a new scene and fresh PlayerCollisions statics; the tests of one class run one at a time.
/// </summary>
public class GameTests
{
    /// <summary>
    /// The code for door n is codes[n - 1], and each is typed as clicks on lock plus one digit.
    /// </summary>
    private static readonly string[] codes = { "936", "825", "184", "534", "714", "648", "864", "721", "346", "411", "014", "101", "741", "906" };

    // The statics of PlayerCollisions as its type initializer leaves them, before any test.
    private static readonly FieldInfo[] statics = typeof(PlayerCollisions).GetFields(BindingFlags.Public | BindingFlags.Static);

    /// <summary>
    /// Static initialisers run in textual order, so statics is filled before this reads it, once,
    /// before any test changes a value.
    /// </summary>
    private static readonly object[] initial = Array.ConvertAll(statics, field => field.GetValue(null));

    private GameObject player;

    public GameTests()
    {
        // Restored before Build, so the scripts start from the initial values rather than those
        // the last test left.
        for (int n = 0; n < statics.Length; n++)
        {
            statics[n].SetValue(null, initial[n]);
        }
        Scene.Build();
    }

    private static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    private static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            // Restored in finally, so an action that throws does not leave later output captured.
            Console.SetOut(console);
        }
        return output.ToString();
    }

    // Start, then what no part of the project does: the player and room 1 made again after the
    // site check, with the scripts pointed at them.
    private void StartBehindSiteCheck()
    {
        Engine.Start();
        // Engine.Start has already run, so this new player's scripts never get Start; only the
        // statics set below tie them in.
        player = Scene.CreatePlayer();
        PlayerCollisions.me = player;
        PlayerCollisions.room1obj = Scene.CreateRoom(1);
    }

    private static void OpenKeypad(int door)
    {
        Host.Do("walk deur" + door);
        // The walk stops the player 0.5 units in front of the door, facing it, and one 0.02 s
        // frame runs Update on the scripts.
        Host.Do("wait 0.02");
    }

    private static void Enter(string code)
    {
        foreach (char digit in code)
        {
            // "936" becomes clicks on lock9, lock3 and lock6.
            Host.Do("click lock" + digit);
        }
    }

    private static bool KeypadShown()
    {
        for (int n = 0; n <= 11; n++)
        {
            if (Find("lock" + n).guiTexture.enabled)
            {
                return true;
            }
        }
        return false;
    }

    [Fact]
    public void StartUpLogsLevelAndHidesAllButTheFirstRoomAndDoor()
    {
        // Set before Start, so the log line checked below can show 7.
        PlayerPrefs.SetInt("lvlnbr", 7);
        // Nonempty texts, so the check below shows that Start emptied them.
        Find("levelnbr").guiText.text = Find("quittxt").guiText.text = Find("musictxt").guiText.text = "x";
        string log = Output(Engine.Start);
        Assert.Contains("lvl:7", log);
        Assert.Equal(string.Empty, Find("levelnbr").guiText.text + Find("quittxt").guiText.text + Find("musictxt").guiText.text);
        Assert.Contains("3-digit code", Find("instrtxt").guiText.text);
        Assert.Equal(1.2f, Find("instrtxt").transform.position.y);
        for (int n = 2; n <= 16; n++)
        {
            Assert.Null(Find("room" + n));
        }
        for (int n = 2; n <= 14; n++)
        {
            // Doors 2 to 14 are no longer found after Start, so a test that needs their positions
            // reads them before Start.
            Assert.Null(Find("deur" + n));
        }
        Assert.Null(Find("deur12bis"));
        Assert.False(KeypadShown());
        Assert.Equal("deur1paneel", PlayerCollisions.deurlock1.name);
        Assert.Equal("menuscherm", PlayerCollisions.menuschermobj.name);
        Assert.Equal("menustartbutton", PlayerCollisions.menustartbuttonobj.name);
    }

    [Fact]
    public void SiteCheckDestroysPlayerAndFirstRoomUnderAFileUrl()
    {
        // Start without the rebuild: the player and room 1 are gone, and m then leaves the music
        // playing, as it has been since Build.
        Engine.Start();
        Assert.Null(Find("First Person Controller"));
        Assert.Null(Find("room1"));
        Host.Do("key m");
        Host.Do("wait 0.1");
        Assert.True(Find("GameObjectMuziek").audio.isPlaying);
    }

    [Fact]
    public void StartButtonBeginsPlay()
    {
        StartBehindSiteCheck();
        Host.Do("click menustartbutton");
        Assert.Null(Find("kokerluik"));
        Assert.Null(Find("menuscherm"));
        Assert.Null(Find("menustartbutton"));
        Assert.Equal("14locks", Find("levelnbr").guiText.text);
        Assert.Equal("(to toggle music press m)", Find("musictxt").guiText.text);
        Assert.False(Screen.showCursor);
    }

    [Fact]
    public void CurrentDoorOpensKeypadAndSlidesInTheInstructions()
    {
        StartBehindSiteCheck();
        // Cleared first, so the check below shows that opening the keypad turned the cursor on.
        Screen.showCursor = false;
        OpenKeypad(1);
        Assert.False(Find("Main Camera").camera.enabled);
        Assert.True(Find("camdeur1").camera.enabled);
        Assert.True(Screen.showCursor);
        for (int n = 0; n <= 11; n++)
        {
            Assert.True(Find("lock" + n).guiTexture.enabled);
        }
        // After that one frame instrtxt is at 1.18 to three places, down from 1.2; a second later
        // it lies between 0.83 and 0.85.
        Assert.Equal(1.18f, Find("instrtxt").transform.position.y, 3);
        Host.Do("wait 1");
        Assert.InRange(Find("instrtxt").transform.position.y, 0.83f, 0.85f);
    }

    [Fact]
    public void AnotherLevelsDoorOpensNoKeypad()
    {
        StartBehindSiteCheck();
        OpenKeypad(1);
        Enter(codes[0]);
        Host.Do("wait 1.5");
        // Level is now 2, so door 1 is no longer the current door and opens no keypad.
        OpenKeypad(1);
        Assert.False(KeypadShown());
        Assert.True(Find("Main Camera").camera.enabled);
    }

    [Fact]
    public void RightCodeOpensTheDoorAndBringsTheNextRoom()
    {
        StartBehindSiteCheck();
        OpenKeypad(1);
        string log = Output(() => Enter("936"));
        Assert.Equal(3, log.Split("plays beep").Length - 1);
        Assert.Contains("press:936 3", log);
        Assert.Contains("plays deur", log);
        Assert.True(PlayerCollisions.deur1goup);
        Assert.NotNull(Find("room2"));
        Assert.NotNull(Find("deur2"));
        Assert.Equal("deur2paneel", PlayerCollisions.deurlock2.name);
        Assert.Equal(2, PlayerCollisions.level);
        Assert.Equal("13locks", Find("levelnbr").guiText.text);
        Assert.Equal(2, PlayerPrefs.GetInt("lvlnbr"));
        Assert.False(KeypadShown());
        Assert.False(Screen.showCursor);
        Assert.False(Find("camdeur1").camera.enabled);
        Assert.True(Find("Main Camera").camera.enabled);
        // The player is put at door 1's closed z, -8, facing -180.
        Assert.Equal(-8, player.transform.position.z);
        Assert.Equal(-180, player.transform.rotation.eulerAngles.y);
    }

    [Fact]
    public void WrongCodesOnlyBeepAndTheCodeKeepsItsLastThreeDigits()
    {
        StartBehindSiteCheck();
        OpenKeypad(1);
        string log = Output(() => Enter("825"));
        Assert.Equal(3, log.Split("plays beep").Length - 1);
        Assert.DoesNotContain("plays deur", log);
        Assert.Equal(1, PlayerCollisions.level);
        Assert.True(KeypadShown());
        Assert.True(Find("camdeur1").camera.enabled);
        log = Output(() => Enter("936"));
        // After 825, typing 9 leaves 259 and 3 leaves 593, so only the last three digits are kept
        // until 936 matches.
        Assert.Contains("press:259 3", log);
        Assert.Contains("press:593 3", log);
        Assert.Equal(2, PlayerCollisions.level);
    }

    [Fact]
    public void StarAndHashLeaveTheKeypadAndClearTheCode()
    {
        StartBehindSiteCheck();
        // Both keys run in one test, so the second pass also shows that the keypad opens again
        // after the first closed it.
        foreach (string key in new[] { "lock10", "lock11" })
        {
            OpenKeypad(1);
            Host.Do("click lock9");
            Host.Do("click " + key);
            Assert.False(KeypadShown());
            Assert.False(Find("camdeur1").camera.enabled);
            Assert.True(Find("Main Camera").camera.enabled);
            Assert.Equal(1.2f, Find("instrtxt").transform.position.y);
            Assert.Equal(string.Empty, PlayerCollisions.lockcode);
            Assert.Equal(1, PlayerCollisions.level);
        }
    }

    [Fact]
    public void DoorsSlideWithTheirPanelsOneAtATime()
    {
        StartBehindSiteCheck();
        OpenKeypad(1);
        Enter(codes[0]);
        OpenKeypad(2);
        Enter(codes[1]);
        // Door 1's panel, read once both codes are in and before any wait.
        float panel = PlayerCollisions.deurlock1.transform.position.x;
        Host.Do("wait 0.5");
        // After 0.5 s door 1 has moved 1 unit, from -5.5 to -4.5, and its panel with it, while
        // door 2 has not left 18.5.
        Assert.Equal(-4.5f, PlayerCollisions.deur1.transform.position.x, 2);
        Assert.Equal(panel + 1, PlayerCollisions.deurlock1.transform.position.x, 2);
        Assert.Equal(18.5f, PlayerCollisions.deur2.transform.position.z);
        Host.Do("wait 2.5");
        // By 3 s door 1 has slid its 2.5 units to about -3, and door 2 its 2.5 units to about 16,
        // with its panel alongside.
        Assert.InRange(PlayerCollisions.deur1.transform.position.x, -3, -2.95f);
        Assert.InRange(PlayerCollisions.deur2.transform.position.z, 15.95f, 16);
        Assert.Equal(PlayerCollisions.deur2.transform.position.z, PlayerCollisions.deurlock2.transform.position.z);
    }

    [Fact]
    public void MusicKeyStopsAndRestartsTheMusic()
    {
        StartBehindSiteCheck();
        AudioSource music = Find("GameObjectMuziek").audio;
        Host.Do("key m");
        Host.Do("wait 0.02");
        Assert.False(music.isPlaying);
        // Volume lowered, so the next check shows that ; restarts the music at full volume.
        music.volume = 0.3f;
        Host.Do("key ;");
        Host.Do("wait 0.02");
        Assert.True(music.isPlaying);
        Assert.Equal(1, music.volume);
    }

    [Fact]
    public void FourteenCodesOpenEveryDoorAndRollTheCredits()
    {
        // How far door n moves when opened, summed over x and z; checked within -0.01 and +0.05
        // after 1.5 s.
        float[] travel = { 2.5f, 2.5f, 2, 2.5f, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2 };
        StartBehindSiteCheck();
        for (int n = 1; n <= 14; n++)
        {
            GameObject door = Find("deur" + n);
            Vector3 closed = door.transform.position;
            OpenKeypad(n);
            Assert.True(Find("camdeur" + n).camera.enabled);
            Enter(codes[n - 1]);
            Assert.Equal(n + 1, PlayerCollisions.level);
            Assert.Equal((14 - n) + "locks", Find("levelnbr").guiText.text);
            Assert.False(Find("camdeur" + n).camera.enabled);
            Assert.True(Find("Main Camera").camera.enabled);
            // The player is moved to door 1's z, or to door n's x for the rest, as Scene's doors
            // table notes.
            Assert.Equal(n == 1 ? closed.z : closed.x, n == 1 ? player.transform.position.z : player.transform.position.x);
            Host.Do("wait 1.5");
            Vector3 open = door.transform.position;
            Assert.InRange(Math.Abs(open.x - closed.x) + Math.Abs(open.z - closed.z), travel[n - 1] - 0.01f, travel[n - 1] + 0.05f);
            Assert.Equal(open, Find("deur" + n + "paneel").transform.position);
            Assert.NotNull(Find("room" + (n + 1)));
        }
        // The credits stay empty until the player walks to room 15.
        Assert.Equal(string.Empty, Find("eindtekst").guiText.text);
        Host.Do("walk room15");
        Host.Do("wait 0.02");
        GameObject credits = Find("eindtekst");
        Assert.StartsWith("Well done!", credits.guiText.text);
        // Door 14's z is still 68, and door 13 is no longer found.
        Assert.Equal(68, PlayerCollisions.deur14.transform.position.z);
        Assert.Null(Find("deur13"));
        Assert.False(Find("levelbar").guiTexture.enabled);
        Assert.Equal(string.Empty, Find("levelnbr").guiText.text + Find("quittxt").guiText.text + Find("musictxt").guiText.text);
        float y = credits.transform.position.y;
        Host.Do("key m");
        Host.Do("wait 1");
        // The credits rise 0.05 in one second, and m leaves the music playing.
        Assert.Equal(y + 0.05f, credits.transform.position.y, 4);
        Assert.True(Find("GameObjectMuziek").audio.isPlaying);
        // Set just below 10, it reads 0 one frame later.
        credits.transform.position.y = 9.9995f;
        Host.Do("wait 0.02");
        Assert.Equal(0, credits.transform.position.y);
        // A restart after the ending stops the credits and gives the music key back.
        ((PlayerCollisions)player.GetComponent(typeof(PlayerCollisions))).Restart();
        Host.Do("wait 0.1");
        Assert.Equal(0, credits.transform.position.y);
        Assert.Equal(string.Empty, credits.guiText.text);
        Assert.True(Find("levelbar").guiTexture.enabled);
        Host.Do("key m");
        Host.Do("wait 0.02");
        Assert.False(Find("GameObjectMuziek").audio.isPlaying);
    }

    [Fact]
    public void RestartPutsReachedDoorsBackAndReturnsToLevelOne()
    {
        string[] names = { "deur1", "deur2", "deur3", "deur4", "deur5", "deur6", "deur7", "deur8", "deur9", "deur10", "deur11", "deur12", "deur12bis", "deur13", "deur14" };
        // Found right after Build, since Start hides doors 2 to 14 from Find; closed keeps their
        // positions.
        GameObject[] doors = Array.ConvertAll(names, Find);
        Vector3[] closed = Array.ConvertAll(doors, door => door.transform.position);
        StartBehindSiteCheck();
        Host.Do("click menustartbutton");
        OpenKeypad(1);
        Enter(codes[0]);
        Host.Do("wait 1.5");
        OpenKeypad(2);
        Enter(codes[1]);
        // Restart comes with door 4's keypad open and the last doors given little or no time to
        // move.
        Host.Do("wait 0.5");
        OpenKeypad(3);
        Enter(codes[2]);
        OpenKeypad(4);
        foreach (GameObject door in doors)
        {
            // Every door, reached or not, is moved 1 in x and z, so the checks below show Restart
            // putting each back.
            door.transform.position = new Vector3(door.transform.position.x + 1, 14, door.transform.position.z + 1);
        }
        string log = Output(((PlayerCollisions)player.GetComponent(typeof(PlayerCollisions))).Restart);
        // Level 4 is the level reached before Restart.
        Assert.Contains("lvl:4", log);
        Assert.False(KeypadShown());
        Assert.Equal(1.2f, Find("instrtxt").transform.position.y);
        Assert.True(Find("Main Camera").camera.enabled);
        // Only x is checked for door 1, and only z for the others, including deur12bis.
        Assert.Equal(closed[0].x, doors[0].transform.position.x);
        for (int n = 1; n < doors.Length; n++)
        {
            Assert.Equal(closed[n].z, doors[n].transform.position.z);
        }
        Assert.Equal(-5.5f, PlayerCollisions.deurlock1.transform.position.x);
        Assert.Equal(18.5f, PlayerCollisions.deurlock2.transform.position.z);
        Assert.Equal(1, PlayerCollisions.level);
        Assert.Equal(new Vector3(12.5f, 14, 6), player.transform.position);
        Assert.Equal(-90, player.transform.rotation.eulerAngles.y);
        Assert.NotNull(Find("room1"));
        for (int n = 2; n <= 16; n++)
        {
            Assert.Null(Find("room" + n));
        }
        Assert.NotNull(Find("menuscherm"));
        Assert.NotNull(Find("menustartbutton"));
        Assert.Equal(string.Empty, Find("levelnbr").guiText.text + Find("quittxt").guiText.text + Find("musictxt").guiText.text);
        for (int n = 1; n < doors.Length; n++)
        {
            Assert.Null(Find(names[n]));
        }
        Host.Do("click menustartbutton");
        Assert.Null(Find("menuscherm"));
        OpenKeypad(1);
        Assert.True(KeypadShown());
    }
}
