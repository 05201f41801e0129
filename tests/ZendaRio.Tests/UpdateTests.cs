/*
 * Tests run the launcher and updater as separate processes through the Suite fixture and watch
 * their effects on disk. The server serves the files in the ServerData "update" folder and records
 * each request in ServerActions. Tests place files there, start a process, then check the Install
 * directory and the Started file where the client records its arguments, one per line. The
 * launcher starts the client directly when nothing differs. Otherwise the updater copies the files
 * and then starts the client with the same arguments.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace ZendaRio.Tests
{
    /// <summary>
    /// The launcher (SoldaNor.Launcher) and the updater (SoldaNor.Updater) as a user starts them, against the server stand-in.
    /// </summary>
    public class UpdateTests : IClassFixture<Suite>
    {
        /// <summary>
        /// One Suite is shared by every test in the class.
        /// </summary>
        private readonly Suite _Suite;

        public UpdateTests(Suite suite)
        {
            _Suite = suite;
            // Reset runs for each test because the fixture is shared across tests.
            _Suite.Reset();
            // Points the installed configuration at the running server's port.
            _Suite.WriteIni(_Suite.Port);
        }

        private string Launcher { get { return Path.Combine(_Suite.Install, "SoldaNor.Launcher.exe"); } }
        private string Update(string name) { return Path.Combine(_Suite.ServerData, "update", name); }

        [Fact]
        public void Launcher_NothingToUpdate_StartsClientWithItsArguments()
        {
            // The offered file is the same build output as the installed one, so nothing differs.
            File.Copy(Path.Combine(Suite.Out, "Newtonsoft.Json.dll"), Update("Newtonsoft.Json.dll"));

            // Started under Mono; the path with a space is passed as one argument.
            var launcher = Suite.Mono(Launcher, "ZENDARIO_PRINTERSTART", "title", "/tmp/my docs/doc.grp");

            Assert.Equal("ZENDARIO_PRINTERSTART title /tmp/my docs/doc.grp", _Suite.ClientArguments());
            // Each argument as it was given, the path with its space one argument.
            Assert.Equal(3, File.ReadAllLines(_Suite.Started).Length);
            Assert.True(launcher.WaitForExit(10000));
        }

        [Fact]
        public void Launcher_FileMissing_StartsUpdaterWhichHandsArgumentsOn()
        {
            // The offered notice.txt isn't installed, so the launcher finds a file missing.
            File.WriteAllText(Update("notice.txt"), "new");

            var launcher = Suite.Mono(Launcher, "zendariouri://SENDFAX", "a b");

            Suite.WaitFor(() => File.Exists(Path.Combine(_Suite.Install, "notice.txt")));
            Assert.True(launcher.WaitForExit(10000));
            // The launcher itself never starts the client here; only the updater does.
            Assert.False(File.Exists(_Suite.Started));
            Assert.Equal("zendariouri://SENDFAX a b", _Suite.ClientArgumentsAfterUpdaterOK());
            // "a b" stays a single argument, so two lines.
            Assert.Equal(2, File.ReadAllLines(_Suite.Started).Length);
        }

        [Fact]
        public void ServerInMaintenance_LauncherStartsClientWithoutUpdate_UpdaterGoesOnWithNothingToDo()
        {
            File.WriteAllText(Update("notice.txt"), "new");
            // The MAINTENANCE marker file switches the server into maintenance.
            File.WriteAllText(Path.Combine(_Suite.ServerData, "MAINTENANCE"), "");

            Suite.Mono(Launcher, "m");

            Assert.Equal("m", _Suite.ClientArguments());
            // No update ran, so the offered file was not copied.
            Assert.False(File.Exists(Path.Combine(_Suite.Install, "notice.txt")));

            // The updater reads the (empty) update history, then asks for the file list as the launcher did, and stays open.
            var updater = Suite.Mono(Path.Combine(_Suite.Install, "ZendaRio.Updater.exe"));
            // A count of 2 means one request from the launcher and one from the updater. The lock
            // is taken because the server records actions while the test reads them.
            Suite.WaitFor(() => { lock (_Suite.ServerActions) return _Suite.ServerActions.Count(a => a == "/pc-app/update getFileInfoList") == 2; });
            Assert.False(updater.WaitForExit(3000));
            // The updater never exits by itself here, so the test ends it.
            updater.Kill();
            Assert.False(File.Exists(Path.Combine(_Suite.Install, "notice.txt")));
        }

        [Fact]
        public void Launcher_ServerUnreachable_StartsNothing()
        {
            // A port with nothing listening makes the server unreachable.
            _Suite.WriteIni(Suite.FreePort());

            var launcher = Suite.Mono(Launcher, "n");

            // The launcher gives up and exits without starting a client.
            Assert.True(launcher.WaitForExit(15000));
            Assert.False(File.Exists(_Suite.Started));
        }

        [Fact]
        public void Updater_ReplacesOutdatedFile_ThenOKStartsClient_AlsoWithNothingLeftToUpdate()
        {
            string installed = Path.Combine(_Suite.Install, "lib.dll");
            // The installed lib.dll is a different assembly from the offered one, so the two
            // differ.
            File.Copy(Path.Combine(Suite.Out, "RestSharp.dll"), installed, true);
            File.Copy(Path.Combine(Suite.Out, "Newtonsoft.Json.dll"), Update("lib.dll"));

            var updater = Suite.Mono(Path.Combine(_Suite.Install, "ZendaRio.Updater.exe"), "u", "v");

            // Waits until the sizes match, then compares the bytes to confirm a full copy.
            Suite.WaitFor(() => new FileInfo(installed).Length == new FileInfo(Update("lib.dll")).Length);
            Assert.Equal(File.ReadAllBytes(Update("lib.dll")), File.ReadAllBytes(installed));
            Assert.Equal("u v", _Suite.ClientArgumentsAfterUpdaterOK());
            Assert.True(updater.WaitForExit(10000));

            // Started again, every file now matches: the update is complete at once and OK starts the client.
            File.Delete(_Suite.Started);
            // Run again with every file matching, it still needs OK before starting the client.
            updater = Suite.Mono(Path.Combine(_Suite.Install, "ZendaRio.Updater.exe"), "w");
            Assert.Equal("w", _Suite.ClientArgumentsAfterUpdaterOK());
            Assert.True(updater.WaitForExit(10000));
        }
    }
}
