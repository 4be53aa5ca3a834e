// The start: builds the scene for the edition in the first argument (Original, Black, Patriot),
// runs its frames and hands on the commands typed on standard input, until quit, the end of
// input or the game quits.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public const float FRAME = 1f / 30f;

    static int shownState;

    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? Enum.Parse<Zombie.IronSkinType>(args[0], true) : Zombie.IronSkinType.Original);
        string line;
        while (!EngineLoop.HasQuit && (line = Console.ReadLine()) != null)
            Command(line);
        EngineLoop.Quit();
    }

    /// <summary>
    /// Builds the edition's scene and runs its first frame.
    /// </summary>
    public static Zombie Start(Zombie.IronSkinType edition)
    {
        Zombie zombie = Scene.Build(edition);
        shownState = int.MinValue;
        Frame();
        return zombie;
    }

    public static void Command(string line)
    {
        string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        switch (words.Length == 0 ? "" : words[0])
        {
            case "press":
                Input.SetPointer(true, Point(words));
                Frame();
                break;
            case "move":
                Input.SetPointer(Input.GetMouseButton(0), Point(words));
                Frame();
                break;
            case "release":
                Input.SetPointer(false, Input.mousePosition);
                Frame();
                break;
            case "wait":
                for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / FRAME); i > 0; i--)
                    Frame();
                break;
            case "click":
                GameObject.Find(words[1]).SendMessage("OnClick");
                Frame();
                break;
            case "send":
                Zombie.Instance.gameObject.SendMessage(words[1], words.Length > 2 ? int.Parse(words[2]) : null);
                Frame();
                break;
            case "back":
                // The game sees the key first; an open interstitial then takes it and closes.
                Input.PressKey(KeyCode.Escape);
                Frame();
                Chartboost.BackPressed();
                break;
            case "pause":
                EngineLoop.Send("OnApplicationPause", true);
                break;
            case "resume":
                EngineLoop.Send("OnApplicationPause", false);
                break;
            case "quit":
                EngineLoop.Quit();
                break;
            default:
                Console.WriteLine("commands: press X Y, move X Y, release, wait SECONDS, click NAME, send METHOD [INT], back, pause, resume, quit");
                break;
        }
    }

    static Vector3 Point(string[] words)
    {
        return new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), 0f);
    }

    static void Frame()
    {
        EngineLoop.Frame(FRAME);
        if (Zombie.Instance.CurrentState.id != shownState)
        {
            shownState = Zombie.Instance.CurrentState.id;
            Console.WriteLine("state: " + BasicState.ToString(shownState));
        }
    }
}
