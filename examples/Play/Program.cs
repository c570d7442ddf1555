// The example host: does Unity's part. It builds the scenes' root objects, runs the player loop,
// shows the screen as text and takes the user's taps from standard input.
using System;
using System.Globalization;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives the game from a console. It parses the options, loads the first scene and runs one second
/// of frames, then reads one command per line until "quit" or the end of input.
/// </summary>
public static class Program
{
    const string Usage = "usage: Play [--scene NAME] [--passport URL] [--game HOST:PORT] [--data DIR]";

    public static int Main(string[] args)
    {
        string scene = Scenes.Start;
        // Options come as name/value pairs: args[i + 1] is read as the value and the i++ at the
        // end of the loop skips it. Any unknown name prints the usage and ends with exit code 2.
        for (int i = 0; i < args.Length; i++)
        {
            string value = i + 1 < args.Length ? args[i + 1] : null;
            switch (args[i])
            {
                case "--scene": scene = value; break;
                case "--passport": Scenes.passportUrl = value; break;
                case "--game":
                    int colon = value.LastIndexOf(':');
                    Scenes.gameHost = value.Substring(0, colon);
                    Scenes.gamePort = int.Parse(value.Substring(colon + 1));
                    break;
                case "--data": EngineHost.persistentDataPath = value; break;
                default: Console.Error.WriteLine(Usage); return 2;
            }
            i++;
        }
        Scenes.Register();
        SceneManager.LoadScene(scene);
        // One second of frames lets the first scene start up before the first command is read.
        Wait(1f);
        Console.WriteLine("commands: show, click PATH, down PATH, up PATH, type PATH TEXT, tap PATH, gui LABEL, wait SECONDS, quit");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // The line is split into at most three words, so the third keeps its spaces. For
            // example, "type Chat/input hello there" types the text "hello there".
            string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (words[0] == "quit") break;
            // A failing command only prints its message, and the loop goes on reading.
            try
            {
                Run(words);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
        return 0;
    }

    static void Run(string[] words)
    {
        string arg = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            case "show":
                foreach (GameObject root in EngineHost.roots) Console.Write(EngineHost.Screen(root));
                break;
            case "wait": Wait(float.Parse(arg, CultureInfo.InvariantCulture)); break;
            // The label is the whole rest of the line after "gui", so "gui Start Game now" presses
            // "Start Game now".
            case "gui": EngineHost.PressGui(words.Length > 2 ? arg + " " + words[2] : arg); break;
            case "click": EngineHost.Click(Find(arg)); break;
            case "down": EngineHost.Down(Find(arg)); break;
            case "up": EngineHost.Up(Find(arg)); break;
            case "tap": EngineHost.Tap(Find(arg)); break;
            case "type": EngineHost.Type(Find(arg), words.Length > 2 ? words[2] : ""); break;
            default: Console.WriteLine("unknown command: " + words[0]); break;
        }
    }

    // Interactive play runs in real time, as Unity does, so the servers have time to answer.
    static void Wait(float seconds)
    {
        // Advances the engine by frameTime, then sleeps that long, until the requested time is
        // used up. With a frameTime of 0.02, one second runs about 50 frames.
        for (float t = 0; t < seconds; t += EngineHost.frameTime)
        {
            EngineHost.Advance(EngineHost.frameTime);
            Thread.Sleep((int)(EngineHost.frameTime * 1000));
        }
    }

    /// <summary>
    /// Throws ArgumentException when EngineHost.Find finds nothing; Main's loop prints that as an
    /// error line.
    /// </summary>
    static GameObject Find(string path)
    {
        GameObject go = EngineHost.Find(path);
        if (go == null) throw new ArgumentException("no active object " + path);
        return go;
    }
}
