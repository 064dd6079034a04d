// The start: builds the first scene, then reads commands from standard input.
//   tap NAME    taps the centre of that object's GUITexture
//   tap X Y     taps a screen point (pixels, origin bottom left)
//   wait S      runs S seconds of frames, 60 a second
//   show        prints the screen and what was logged since the last show
// Options: --size WxH (1280x720 unless given), and a scene name to start there instead of the splash.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        string first = "Splash";
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--size" && i + 1 < args.Length)
            {
                var size = args[++i].Split('x');
                Host.SetScreen(int.Parse(size[0]), int.Parse(size[1]));
            }
            else
                first = args[i];
        }
        Scenes.Register();
        Host.Load(first);
        Run(1);
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            if (words[0] == "tap" && words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var x)
                && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var y))
            {
                Host.Tap(x, y);
                Run(2);
            }
            else if (words[0] == "tap" && words.Length > 1)
            {
                if (!Tap(line.Substring(line.IndexOf("tap") + 3).Trim()))
                    Console.WriteLine("nothing to tap: " + line);
            }
            else if (words[0] == "wait" && words.Length == 2 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
                Run((int)Math.Round(seconds * 60));
            else if (words[0] == "show")
            {
                Console.WriteLine("== " + Host.level + " ==");
                Console.Write(Host.Print());
                Console.Write(Host.TakeLog());
            }
            else
                Console.WriteLine("unknown command: " + line);
        }
        PlayerPrefs.Save();
        return 0;
    }

    /// <summary>Taps the centre of the active object's GUITexture, over the two frames of a tap; false when there is none.</summary>
    public static bool Tap(string name)
    {
        var texture = GameObject.Find(name)?.GetComponent<GUITexture>();
        if (texture == null)
            return false;
        var rect = texture.ScreenRect;
        Host.Tap(rect.x + rect.width / 2, rect.y + rect.height / 2);
        Run(2);
        return true;
    }

    /// <summary>Runs that many frames, or fewer if the game quits.</summary>
    public static void Run(int frames)
    {
        for (int i = 0; i < frames && !Host.quit; i++)
            Host.Frame();
    }
}
