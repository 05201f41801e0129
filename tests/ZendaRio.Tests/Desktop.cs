using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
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
            return Run("xdotool", args);
        }

        private static string Run(string program, string args)
        {
            Process process = Process.Start(new ProcessStartInfo(program, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }

        /// <summary>
        /// The windows whose name matches the pattern (a regular expression; "^$" finds unnamed ones), read from
        /// xwininfo's tree of the display, which holds every window's name, size and place on the screen.
        /// </summary>
        public static List<Window> Find(string pattern)
        {
            ProcessStartInfo info = new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 };
            info.EnvironmentVariables["LC_ALL"] = "C.UTF-8";
            Process process = Process.Start(info);
            string tree = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return Regex.Matches(tree, @"(0x[0-9a-f]+) (?:""([^""]*)""|\(has no name\)): \([^)]*\)\s+(\d+)x(\d+)\S*\s+\+(-?\d+)\+(-?\d+)")
                .Cast<Match>()
                .Where(m => Regex.IsMatch(m.Groups[2].Value, pattern))
                .Select(m => new Window { Id = m.Groups[1].Value, Width = int.Parse(m.Groups[3].Value), Height = int.Parse(m.Groups[4].Value), X = int.Parse(m.Groups[5].Value), Y = int.Parse(m.Groups[6].Value) })
                .ToList();
        }

        /// <summary>Waits for a window of that name (and width, where given) to show and settle, and returns it.</summary>
        public static Window WaitFor(string pattern, int width = 0, int seconds = 30)
        {
            Window found = null;
            Func<Window> find = () => Find(pattern).FirstOrDefault(w => (width == 0 || w.Width == width) && Visible(w));
            Suite.WaitFor(() => (found = find()) != null, seconds);
            Thread.Sleep(1000);
            return find() ?? found;
        }

        public static bool Exists(string pattern)
        {
            return Find(pattern).Count > 0;
        }

        public static void Click(Window window, int x, int y, string click = "click 1")
        {
            XDoTool("mousemove " + (window.X + x) + " " + (window.Y + y) + " " + click);
            Thread.Sleep(600);
        }

        /// <summary>The colours of a place on the screen (x, y in the window, and its size), to compare with another time's.</summary>
        public static string Pixels(Window window, int x, int y, int width, int height)
        {
            return Run("import", "-window root -crop " + width + "x" + height + "+" + (window.X + x) + "+" + (window.Y + y) + " txt:-");
        }

        public static bool Visible(Window window)
        {
            return Run("xwininfo", "-id " + window.Id).Contains("IsViewable");
        }

        /// <summary>
        /// A notification area (trayer) of its own on the display, for a test that uses the tray: after another
        /// client has run, a new client's tray icon did not show in the same trayer.
        /// </summary>
        public static IDisposable DisplayWithTray()
        {
            // Started again when it ends at once, as it did now and then right after the one before it.
            Process tray = null;
            Suite.WaitFor(() =>
            {
                if (tray == null || tray.HasExited)
                    tray = Process.Start("trayer", "--edge bottom --align right --widthtype pixel --width 200 --height 32");
                return Exists("^panel$");
            });
            Thread.Sleep(2000);     // until it owns the display's tray
            return new Session(() =>
            {
                tray.Kill();
                tray.WaitForExit();
            });
        }

        private class Session : IDisposable
        {
            private readonly Action _End;
            public Session(Action end) { _End = end; }
            public void Dispose() { _End(); }
        }

        /// <summary>The centre of the tray icon shown in the notification area.</summary>
        public static Window TrayIcon()
        {
            Window panel = WaitFor("^panel$"), icon = null;
            Suite.WaitFor(() => (icon = Find("^$").FirstOrDefault(w => w.Width == 24 && w.Height == 24
                && w.X >= panel.X && w.X < panel.X + panel.Width && w.Y >= panel.Y && w.Y < panel.Y + panel.Height)) != null);
            return new Window { X = icon.X + 12, Y = icon.Y + 12 };
        }

        /// <summary>
        /// Drags the files, as a file manager does, from a window of the test's own onto the place x, y of the screen.
        /// </summary>
        public static void Drop(int x, int y, params string[] files)
        {
            System.Windows.Forms.Form source = null;
            Thread thread = new Thread(() =>
            {
                source = new System.Windows.Forms.Form { Text = "DropSource", StartPosition = System.Windows.Forms.FormStartPosition.Manual, Location = new System.Drawing.Point(0, 0) };
                source.MouseDown += (sender, e) => source.DoDragDrop(new System.Windows.Forms.DataObject(System.Windows.Forms.DataFormats.FileDrop, files), System.Windows.Forms.DragDropEffects.Copy);
                System.Windows.Forms.Application.Run(source);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Window window = WaitFor("^DropSource$");
            XDoTool("mousemove " + (window.X + 50) + " " + (window.Y + 50) + " mousedown 1");
            for (int step = 1; step <= 10; step++)
            {
                XDoTool("mousemove " + (window.X + 50 + (x - window.X - 50) * step / 10) + " " + (window.Y + 50 + (y - window.Y - 50) * step / 10));
                Thread.Sleep(100);
            }
            XDoTool("mouseup 1");
            Thread.Sleep(500);
            source.Invoke(new Action(source.Close));
            thread.Join();
        }

        public static void Type(string text)
        {
            XDoTool("type --delay 40 \"" + text + "\"");
            Thread.Sleep(300);
        }
    }
}
