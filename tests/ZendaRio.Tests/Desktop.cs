using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZendaRio.Tests
{
    /// <summary>
    /// The programs' windows on the Xvfb display, as a user sees them: Mono gives every form and label an X window
    /// named by its text, so a window is found by its name and clicked at a place inside it.
    /// </summary>
    public static class Desktop
    {
        public class Window
        {
            public string Id;
            public int X, Y, Width, Height;
        }

        public static string XDoTool(string args)
        {
            Process process = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }

        /// <summary>The windows whose name matches the pattern (a regular expression). Names are compared here, as
        /// the names may not be ASCII.</summary>
        public static List<Window> Find(string pattern)
        {
            string[] ids = XDoTool("search --name .").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            string[] names = XDoTool("search --name . getwindowname %@").Split('\n');
            List<Window> windows = new List<Window>();
            for (int i = 0; i < ids.Length && i < names.Length; i++)
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(names[i], pattern))
                    continue;
                Dictionary<string, int> geometry = XDoTool("getwindowgeometry --shell " + ids[i]).Split('\n')
                    .Where(l => l.Contains("=")).ToDictionary(l => l.Split('=')[0], l => int.Parse(l.Split('=')[1]));
                windows.Add(new Window { Id = ids[i], X = geometry["X"], Y = geometry["Y"], Width = geometry["WIDTH"], Height = geometry["HEIGHT"] });
            }
            return windows;
        }

        /// <summary>Waits for a window of that name (and width, where given) and returns it.</summary>
        public static Window WaitFor(string pattern, int width = 0, int seconds = 30)
        {
            Window found = null;
            Suite.WaitFor(() => (found = Find(pattern).FirstOrDefault(w => width == 0 || w.Width == width)) != null, seconds);
            return found;
        }

        public static bool Exists(string pattern)
        {
            return Find(pattern).Count > 0;
        }

        public static void Click(Window window, int x, int y)
        {
            XDoTool("mousemove " + (window.X + x) + " " + (window.Y + y) + " click 1");
            Thread.Sleep(600);
        }

        public static void Type(string text)
        {
            XDoTool("type --delay 40 \"" + text + "\"");
            Thread.Sleep(300);
        }
    }
}
