/*
 * Runs the game headless from a text script. Main makes sure the game's services address is set:
 * when the environment names none, it starts a local services process from the seed file and calls
 * Run inside that process's using block, so the process lasts for the whole run. Run resets the
 * engine, registers the scenes and loads the boot scene before it reads any input. It then hands
 * each non-blank line to Execute until the engine asks to quit, Execute returns false or input
 * ends. A run with no command at all steps a set number of frames and prints the log instead.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// The engine's part and no more: registers the scenes, loads the boot scene and runs frames,
    /// reading one command a line from standard input:
    /// frames N | click X Y | drag X1 Y1 X2 Y2 | key NAME | type TEXT | screen | log | quit
    /// </summary>
    public static class Program
    {
        /// <summary>Frames that a run with no input runs at most (setting HOST_FRAME_LIMIT).</summary>
        private const int DefaultFrameLimit = 300;

        public static int Main()
        {
            // The game's web services answer from the stand-in server, seeded, unless GAME_SERVICES_URL names others.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_SERVICES_URL")))
            {
                // The services object is disposed when this block ends, so Run has to be called
                // inside it.
                using (var services = Services.GameServices.Start(Services.GameServices.SeedFile))
                {
                    // The address goes into the variable checked above before the engine starts.
                    Environment.SetEnvironmentVariable("GAME_SERVICES_URL", services.BaseUrl);
                    return Run(Console.In, Console.Out);
                }
            }

            return Run(Console.In, Console.Out);
        }

        public static int Run(TextReader input, TextWriter output)
        {
            // Reset comes before Register and LoadScene, and the boot scene is loaded before the
            // first command is read, so every command acts on a game that is already running.
            Engine.Reset();
            Scenes.Register();
            Engine.LoadScene(Scenes.Boot);

            bool anyCommand = false;
            string line;
            // QuitRequested is checked before ReadLine, so once the game quits no further line is
            // read.
            while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0)
                {
                    continue;
                }

                // Blank lines are not commands, so input made only of blank lines takes the
                // no-command path below.
                anyCommand = true;
                if (!Execute(line, output))
                {
                    break;
                }
            }

            // With no command at all (for example, empty standard input), the game is still
            // stepped so that it boots and leaves a log.
            if (!anyCommand)
            {
                int limit;
                // If HOST_FRAME_LIMIT is unset or is not a number, TryParse fails and the limit
                // falls back to DefaultFrameLimit.
                if (!int.TryParse(Environment.GetEnvironmentVariable("HOST_FRAME_LIMIT"), out limit))
                {
                    limit = DefaultFrameLimit;
                }

                Engine.Frames(limit);
                Print(Engine.TakeLog(), output);
            }

            // The exit code is 0 in every case, including after bad or unknown commands.
            return 0;
        }

        /// <summary>Runs one command; false on quit.</summary>
        private static bool Execute(string line, TextWriter output)
        {
            // The line is already trimmed and non-empty, so parts[0] always exists;
            // RemoveEmptyEntries makes "click  10  20" split the same as "click 10 20".
            string[] parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string command = parts[0].ToLowerInvariant();
            // rest is the original text after the command word, with its inner spaces kept, so
            // "type hello world" types "hello world".
            string rest = line.Substring(parts[0].Length).Trim();
            try
            {
                switch (command)
                {
                    case "frames":
                        Engine.Frames(int.Parse(parts[1], CultureInfo.InvariantCulture));
                        break;
                    case "click":
                        // Each input command is followed by frames so the game handles it before
                        // the next command is read; a drag gets three frames.
                        Engine.Click(Number(parts[1]), Number(parts[2]));
                        Engine.Frame();
                        break;
                    case "drag":
                        Engine.Drag(Number(parts[1]), Number(parts[2]), Number(parts[3]), Number(parts[4]));
                        Engine.Frames(3);
                        break;
                    case "key":
                        if (!Engine.PressKey(rest))
                        {
                            output.WriteLine("no key: " + rest);
                        }

                        Engine.Frame();
                        break;
                    case "type":
                        Engine.Type(rest);
                        Engine.Frame();
                        break;
                    case "screen":
                        foreach (GuiEntry entry in Engine.Screen)
                        {
                            output.WriteLine(entry);
                        }

                        output.WriteLine("-- end of screen (" + Engine.Screen.Count + " items, scene " + Engine.LoadedScene + ", frame " + Time.frameCount + ")");
                        break;
                    case "log":
                        Print(Engine.TakeLog(), output);
                        output.WriteLine("-- end of log");
                        break;
                    case "quit":
                        Application.Quit();
                        // Returning false ends the loop in Run whatever Application.Quit does.
                        return false;
                    default:
                        output.WriteLine("unknown command: " + command);
                        break;
                }
            }
            catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
            {
                // A missing argument (IndexOutOfRangeException) or an unreadable number
                // (FormatException) is reported and the run goes on; any other exception
                // propagates out of Run.
                output.WriteLine("bad command: " + line);
            }

            // The output is flushed after every command, bad ones included, so a driving process
            // sees each reply as soon as it is written.
            output.Flush();
            return true;
        }

        private static float Number(string text)
        {
            // The invariant culture makes "1.5" parse the same way under any system locale.
            return float.Parse(text, CultureInfo.InvariantCulture);
        }

        private static void Print(System.Collections.Generic.IEnumerable<string> lines, TextWriter output)
        {
            foreach (string l in lines)
            {
                output.WriteLine(l);
            }
        }
    }
}
