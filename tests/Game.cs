/*
 * Starts the built example as a separate dotnet process from the folder of this test assembly,
 * writes the commands to its standard input and collects all it prints. The tests then slice that
 * text with the helpers here: Steps cuts it at each prompt, Lines keeps lines with a given prefix,
 * Count counts literal matches, and Ball reads the ball's coordinates from one step.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

// Runs the example, the game's start, with typed commands and returns what it printed.
public static class Game
{
    /// <summary>
    /// An empty screen adds nothing after the quoted path, so the example gets its path as its only
    /// argument.
    /// </summary>
    public static string Run(params string[] commands) { return RunOn("", commands); }

    public static string RunOn(string screen, params string[] commands)
    {
        string example = Path.Combine(Path.GetDirectoryName(typeof(Game).Assembly.Location), "Example.dll");
        // The path is quoted so a directory with spaces stays one argument. The screen is appended
        // unquoted, so "1280 720" arrives as two arguments.
        ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + example + "\" " + screen)
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using Process process = Process.Start(start);
        // Every command ends with a newline, the last one included, so each is read as a complete
        // line.
        process.StandardInput.Write(string.Join("\n", commands) + "\n");
        // Closing standard input gives the child end-of-file after the last command.
        process.StandardInput.Close();
        // All output is read before WaitForExit, so the child cannot block on a full output pipe
        // while this process waits for it to exit.
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return output;
    }

    // What each command printed, after what the start printed: its sounds and scenes, then the screen.
    public static string[] Steps(string output) { return output.Split("\n> "); }

    /// <summary>
    /// Keeps the matching lines in their printed order.
    /// </summary>
    public static string[] Lines(string output, string start) { return output.Split('\n').Where(l => l.StartsWith(start)).ToArray(); }

    /// <summary>
    /// The text is escaped, so dots and brackets as in "cmbLevels[2]" match literally. Matches that
    /// overlap are not counted twice.
    /// </summary>
    public static int Count(string output, string text) { return Regex.Matches(output, Regex.Escape(text)).Count; }

    public static float[] Ball(string step)
    {
        // Uses the first matching line in the step and throws if the step printed no ball line.
        string line = Lines(step, "  ball at ")[0];
        // Substring(10) skips the ten characters of "  ball at ". The text up to the next space is
        // split on commas and parsed with the invariant culture, so "0.5" parses whatever the
        // machine's locale is. For "  ball at 0,0.5,0 hidden" the result is {0, 0.5, 0}.
        return line.Substring(10).Split(' ')[0].Split(',').Select(v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
    }
}
