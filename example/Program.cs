// Starts the game at the Splash scene, or at the scene named by the first argument, and plays the
// commands typed on standard input (or piped from a file) until quit or the end of the input.
using System;

public static class Program
{
    public const string PrefsFile = "playerprefs.txt";

    public static void Main(string[] args)
    {
        Host.Start(args.Length > 0 ? args[0] : "Splash", PrefsFile);
        string line;
        while (!UnityEngine.Engine.quit && (line = Console.ReadLine()) != null) Host.Command(line);
    }
}
