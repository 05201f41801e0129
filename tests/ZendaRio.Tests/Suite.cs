using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Win32;

namespace ZendaRio.Tests
{
    /// <summary>
    /// One install folder (a copy of out/ with its own ZendaRio.ini), the server stand-in on a free loopback port,
    /// and Mono's registry in a folder of its own, as the client's first run would leave it. The client (ExecPath)
    /// is a script that writes the arguments it was started with to started.txt, one a line.
    /// </summary>
    public class Suite : IDisposable
    {
        public static readonly string Out = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "out"));
        public readonly string Root = Path.Combine(Path.GetTempPath(), "zendario-tests-" + Guid.NewGuid().ToString("N"));
        public string Install { get { return Path.Combine(Root, "install"); } }
        public string ServerData { get { return Path.Combine(Root, "server"); } }
        public string Started { get { return Path.Combine(Root, "started.txt"); } }
        public readonly int Port = FreePort();
        private readonly Process _Server;
        /// <summary>Mono's registry for the whole test run (the test process keeps the first path it reads).</summary>
        private static readonly string Registry = Path.Combine(Path.GetTempPath(), "zendario-tests-registry-" + Process.GetCurrentProcess().Id);

        public Suite()
        {
            Directory.CreateDirectory(Install);
            foreach (string file in Directory.GetFiles(Out))
                File.Copy(file, Path.Combine(Install, Path.GetFileName(file)));
            WriteIni(Port);
            Directory.CreateDirectory(Path.Combine(ServerData, "update"));
            string data = Path.Combine(Out, "..", "stubs", "FaxServer", "data");
            foreach (string file in Directory.GetFiles(data, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(ServerData, file.Substring(data.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }

            string client = Path.Combine(Root, "client.sh");
            File.WriteAllText(client, "#!/bin/sh\nprintf '%s\\n' \"$@\" > " + Started + ".part && mv " + Started + ".part " + Started + "\n");
            Process.Start("chmod", "+x " + client).WaitForExit();

            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Registry);
            Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
            // The README's font setting: the forms' design font, so they show at their design size.
            // The client's %SystemDrive%\temp\ZendaRio is the temp folder below Root.
            Environment.SetEnvironmentVariable("SystemDrive", Root);
            // The browser's stand-in on the PATH, as the README's start puts it.
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(Out, "..", "stubs", "browser")) + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("FONTCONFIG_FILE", Path.GetFullPath(Path.Combine(Out, "..", "stubs", "fonts", "fonts.conf")));
            using (RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\SoldaNor"))
            {
                key.SetValue("InstallPath", Install);
                key.SetValue("ExecPath", client);
            }

            _Server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Out, "server", "FaxServer.exe") + "\" " + Port + " \"" + ServerData + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            _Server.OutputDataReceived += (sender, e) => { lock (ServerActions) ServerActions.Add(e.Data); };
            _Server.BeginOutputReadLine();
            WaitFor(() => { try { new TcpClient("127.0.0.1", Port).Close(); return true; } catch (SocketException) { return false; } });
        }

        /// <summary>The shipped ZendaRio.ini with WEB_IP on the given port.</summary>
        public void WriteIni(int port)
        {
            File.WriteAllLines(Path.Combine(Install, "ZendaRio.ini"), File.ReadAllLines(Path.Combine(Out, "ZendaRio.ini"))
                .Select(l => l.StartsWith("WEB_IP=") ? "WEB_IP=http://127.0.0.1:" + port : l));
        }

        /// <summary>Clears what one test leaves: the client's mark, files added to the install folder, the server's update folder and maintenance mark.</summary>
        public void Reset()
        {
            File.Delete(Started);
            foreach (string file in Directory.GetFiles(Install).Where(f => !File.Exists(Path.Combine(Out, Path.GetFileName(f)))))
                File.Delete(file);
            File.Delete(Path.Combine(ServerData, "MAINTENANCE"));
            foreach (string file in Directory.GetFiles(Path.Combine(ServerData, "update")))
                File.Delete(file);
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static Process Mono(string exe, params string[] args)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            Process process = Process.Start(info);
            process.BeginOutputReadLine();
            return process;
        }

        /// <summary>The server stand-in's record of the actions it was asked for, one a line.</summary>
        public readonly List<string> ServerActions = new List<string>();

        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > until)
                    throw new TimeoutException();
                Thread.Sleep(200);
            }
        }

        /// <summary>Waits for the client to be started and returns its arguments, joined with spaces.</summary>
        public string ClientArguments()
        {
            WaitFor(() => File.Exists(Started));
            return string.Join(" ", File.ReadAllLines(Started)).Trim();
        }

        /// <summary>
        /// Clicks the updater's OK button (designed at 488,420 size 100x32 in a 600x464 client area; Mono scales the
        /// form) until the client starts, and returns the client's arguments.
        /// </summary>
        public string ClientArgumentsAfterUpdaterOK()
        {
            WaitFor(() =>
            {
                Desktop.Window window = Desktop.Find("^Form1$").FirstOrDefault();
                if (window != null)
                    Desktop.Click(window, 538 * window.Width / 600, 436 * window.Height / 464);
                return File.Exists(Started);
            });
            return ClientArguments();
        }

        public void Dispose()
        {
            _Server.Kill();
            Directory.Delete(Root, true);
        }
    }
}
