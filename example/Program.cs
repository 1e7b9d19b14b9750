// Starts the game at the Splash scene, or at the scene named by the first argument (then, as a
// Unity player takes them, -screen-width W -screen-height H; 1334x750 without them), and plays the
// commands typed on standard input (or piped from a file) until quit or the end of the input.
using System;

public static class Program
{
    public const string PrefsFile = "playerprefs.txt";

    public static void Main(string[] args)
    {
        for (int i = 1; i + 1 < args.Length; i++)
            if (args[i] == "-screen-width") UnityEngine.Screen.width = int.Parse(args[i + 1]);
            else if (args[i] == "-screen-height") UnityEngine.Screen.height = int.Parse(args[i + 1]);
        Host.Start(args.Length > 0 ? args[0] : "Splash", PrefsFile);
        string line;
        while (!UnityEngine.Engine.quit && (line = Console.ReadLine()) != null) Host.Command(line);
    }
}
