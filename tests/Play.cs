// Plays typed commands through the example's host, as a player would, and returns what it printed.
using System.IO;
using System.Text;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    /// <summary>A fresh PlayerPrefs file holding the given key=value lines.</summary>
    public static string Prefs(params string[] lines)
    {
        var path = Path.GetTempFileName();
        File.WriteAllLines(path, lines);
        return path;
    }

    /// <summary>Starts the program at <paramref name="scene"/> and sends the commands, one a line.</summary>
    public static string Run(string scene, string prefs, string commands)
    {
        var output = new StringBuilder();
        Engine.Output = line => output.AppendLine(line);
        Host.Start(scene, prefs);
        foreach (var line in commands.Split('\n'))
            if (!Host.Command(line)) break;
        return output.ToString();
    }

    /// <summary>What each command printed: [0] is the start, [i] the i-th command with its echo.</summary>
    public static string[] Steps(string output) => ("\n" + output).Split("\n> ");

    /// <summary>What was printed from the last line equal to "> marker" on.</summary>
    public static string After(string output, string marker)
    {
        int i = output.LastIndexOf("> " + marker);
        return i < 0 ? "" : output.Substring(i);
    }
}
