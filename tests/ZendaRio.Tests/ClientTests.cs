using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Threading;
using Xunit;

namespace ZendaRio.Tests
{
    /// <summary>
    /// The client's session jobs (ZendaRio.Welladex), started as a user starts it, against the server stand-in: the login window
    /// (400 wide), the main window (1150 wide), AlertDialog (360 wide) and the labels they show.
    /// </summary>
    public class ClientTests : IClassFixture<Suite>, IDisposable
    {
        private readonly Suite _Suite;
        private Process _Client;

        public ClientTests(Suite suite)
        {
            _Suite = suite;
            _Suite.WriteIni(_Suite.Port);
            File.Copy(Path.Combine(Suite.Out, "ACCOUNT.ini"), Path.Combine(_Suite.Install, "ACCOUNT.ini"), true);
            Process.Start("sh", "\"" + Path.Combine(Suite.Out, "..", "stubs", "printer", "setup.sh") + "\" \"" + Path.Combine(_Suite.Install, "ZendaRio.ini") + "\"").WaitForExit();
            lock (_Suite.ServerActions)
                _Suite.ServerActions.Clear();
        }

        public void Dispose()
        {
            if (_Client != null && !_Client.HasExited)
                _Client.Kill();
        }

        private Desktop.Window StartClient()
        {
            StartClientWithoutLoginWindow();
            return Desktop.WaitFor("^ZendaRio 인포미$", 400);
        }

        /// <summary>Starts the client as a user does, after ending the one a test started before.</summary>
        private void StartClientWithoutLoginWindow(string arguments = "")
        {
            if (_Client != null && !_Client.HasExited)
            {
                _Client.Kill();
                _Client.WaitForExit();
            }
            _Client = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(_Suite.Install, "ZendaRio.Welladex.exe") + "\" " + arguments) { UseShellExecute = false });
        }

        private static void Login(Desktop.Window login, string id, string password)
        {
            Desktop.Click(login, 195, 399);
            Desktop.XDoTool("key ctrl+a BackSpace");
            Desktop.Type(id);
            Desktop.Click(login, 195, 455);
            Desktop.XDoTool("key ctrl+a BackSpace");
            Desktop.Type(password);
            Desktop.Click(login, 199, 524);
        }

        /// <summary>Waits for an AlertDialog showing the message and presses its OK button.</summary>
        private static void Confirm(string message, bool okCancel = false)
        {
            Desktop.Window label = Desktop.WaitFor(message);
            Desktop.Window dialog = Desktop.Find("").First(w => w.Width == 360 && w.Height > 150
                && w.X <= label.X && label.X < w.X + w.Width && w.Y <= label.Y && label.Y < w.Y + w.Height);
            Desktop.Click(dialog, okCancel ? 209 : 180, 167);
        }

        /// <summary>Whether a window of that name shows, such as a view's page count "2장".</summary>
        private static bool Shows(string pattern)
        {
            return Desktop.Find(pattern).Any(Desktop.Visible);
        }

        private Desktop.Window LoginAsHong()
        {
            Login(StartClient(), "hong", "hong1234");
            return Desktop.WaitFor("^ZendaRio 인포미$", 1150);
        }

        /// <summary>A blank page as a PNG file of that name.</summary>
        private string Png(string name)
        {
            string png = Path.Combine(_Suite.Root, name);
            using (var bitmap = new System.Drawing.Bitmap(800, 1000))
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            return png;
        }

        /// <summary>
        /// The document added with 추가 in a view built on the normal one, then 보내기: the send stops at the merge of
        /// the documents (libgdiplus writes no TIFF of several pages, DESIGN.md), before the server is asked.
        /// </summary>
        private void AddDocumentAndSendToTheMerge(Desktop.Window main, string document, string action, Action<Desktop.Window> confirmation = null)
        {
            Desktop.Click(main, 640, 617);
            ChooseFile(document);
            Suite.WaitFor(() => Shows("^1장$"));
            Send(main, confirmation);
            Confirm("^오류가 발생하였습니다.\\(TIF\\)$");
            Assert.Equal(0, ServerCalls(action));
        }

        /// <summary>Chooses the file in the open-file dialog (Mono's, 555 wide) that 추가 opens.</summary>
        private static void ChooseFile(string path)
        {
            Desktop.Click(Desktop.WaitFor("^Open$", 555), 350, 337);
            Desktop.XDoTool("key ctrl+a BackSpace");
            Desktop.Type(path);
            Desktop.XDoTool("key Return");
        }

        /// <summary>A fax TIFF of that many pages, made by ghostscript from a PDF.</summary>
        private string FaxTiff(string name, int pages)
        {
            string pdf = DetectionTests.MakePdf(Path.Combine(_Suite.Root, name + ".pdf"), Enumerable.Range(1, pages).Select(i => new[] { "Page " + i }).ToArray());
            string tif = Path.Combine(_Suite.Root, name + ".tif");
            Process.Start("gs", "-q -dBATCH -dNOPAUSE -sDEVICE=tiffg4 -r204x196 -sOutputFile=\"" + tif + "\" \"" + pdf + "\"").WaitForExit();
            return tif;
        }

        /// <summary>Types a receiver's number into the normal view and presses Enter.</summary>
        private static void TypeReceiver(Desktop.Window main, string number)
        {
            Desktop.Click(main, 300, 190);
            Desktop.XDoTool("key ctrl+a BackSpace");
            Desktop.Type(number);
            Desktop.XDoTool("key Return");
        }

        /// <summary>In the normal view: hong's line as the sender, then 보내기 and, after the check given, OK in the confirmation.</summary>
        private static void Send(Desktop.Window main, Action<Desktop.Window> confirmation = null)
        {
            Desktop.Click(main, 261, 155);
            Desktop.Click(main, 182, 194);
            Desktop.Click(main, 971, 580);
            Desktop.Window confirm = Desktop.WaitFor("^팩스 보내기$", 440);
            confirmation?.Invoke(confirm);
            Desktop.Click(confirm, 249, 372);
        }

        /// <summary>The faxes the server stand-in keeps, the last one last.</summary>
        private JArray Faxes()
        {
            return (JArray)JObject.Parse(File.ReadAllText(Path.Combine(_Suite.ServerData, "server.json")))["faxes"];
        }

        /// <summary>hong logs in on another device, so the client's token answers 81 from now on.</summary>
        private string LoginElsewhere()
        {
            return Call("/pc-app/auth/login", "{\"actionType\":\"login\",\"userID\":\"hong\",\"userPW\":\"hong1234\"}", "")["pcAppToken"].ToString();
        }

        /// <summary>A call to the server stand-in as the web side makes it, and its reply.</summary>
        private JObject Call(string path, string body, string token)
        {
            using (var web = new System.Net.WebClient())
            {
                web.Headers["X-Authenticate-Token"] = token;
                return JObject.Parse(System.Text.Encoding.UTF8.GetString(SoldaNor.Launcher.fwAES256.DecryptToBytes(
                    web.UploadData("http://127.0.0.1:" + _Suite.Port + path, SoldaNor.Launcher.fwAES256.EncryptToBytes(body)))));
            }
        }

        /// <summary>A web token of hong's, as the web side makes one for its links (hong logs in there, see LoginElsewhere).</summary>
        private string WebToken()
        {
            return Call("/pc-app/auth/token", "{\"actionType\":\"makeWebToken\"}", LoginElsewhere())["webToken"].ToString();
        }

        /// <summary>The client's tk of a web token: a timestamp of 17 characters and the token, encrypted.</summary>
        private static string Tk(string webToken)
        {
            return SoldaNor.Launcher.fwAES256.Encrypt(DateTime.Now.ToString("yyyyMMddHHmmssfff") + webToken);
        }

        /// <summary>The folder where the browser's stand-in keeps the pages it was sent to, newest last by name.</summary>
        private static readonly string Pages = Path.Combine(Suite.Out, "..", "stubs", "browser", "pages");

        /// <summary>The page at the address, fetched as the browser does.</summary>
        private static string Fetch(string address)
        {
            using (var web = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
                return web.DownloadString(address);
        }

        /// <summary>Clicks at x, y in the window and returns the page that the browser's stand-in is then sent to.</summary>
        private static string BrowserPageAfterClick(Desktop.Window window, int x, int y)
        {
            Directory.CreateDirectory(Pages);
            int count = Directory.GetFiles(Pages, "*.html").Length;
            Desktop.Click(window, x, y);
            Suite.WaitFor(() => Directory.GetFiles(Pages, "*.html").Length > count);
            string page = Directory.GetFiles(Pages, "*.html").OrderBy(f => f).Last();
            Suite.WaitFor(() => File.ReadAllText(page).EndsWith("</html>\n"));
            return File.ReadAllText(page);
        }

        private int ServerCalls(string action)
        {
            lock (_Suite.ServerActions)
                return _Suite.ServerActions.Count(a => a == action);
        }

        [Fact]
        public void Start_LoginShowsMainWindow_CloseToTrayRestoreAndQuitFromTray()
        {
            using (Desktop.DisplayWithTray())
            {
                Desktop.Window main = LoginAsHong();
                Desktop.Window tray = Desktop.TrayIcon();
                Assert.True(Desktop.Exists("^홍길동님$"));
                Assert.True(Desktop.Exists("^표지사용$"));
                // The send view at its design size, so that its right column and 보내기 lie inside the window.
                Assert.Contains(Desktop.Find("^$"), w => w.Width == 1150 && w.Height == 638);
                Assert.Equal(1, ServerCalls("/pc-app/icm/config getArgosConfig"));

                // Hiding to the tray makes a new window of the form, so it is found again by name and width.
                Func<bool> shown = () => Desktop.Find("^ZendaRio 인포미$").Any(w => w.Width == 1150 && Desktop.Visible(w));
                Desktop.Click(main, 1132, 21);
                Suite.WaitFor(() => !shown());
                Desktop.Click(tray, 0, 0, "click --repeat 2 --delay 80 1");
                Suite.WaitFor(shown);

                // Quit from the tray menu: 종료 is its second item.
                string temp = Path.Combine(_Suite.Root, "temp", "ZendaRio");
                File.WriteAllText(Path.Combine(temp, "page.TIF"), "");
                File.WriteAllText(Path.Combine(temp, "page.txt"), "");
                TrayMenu(tray, 2);
                Assert.True(_Client.WaitForExit(10000));
                Assert.False(File.Exists(Path.Combine(temp, "page.TIF")) || File.Exists(Path.Combine(temp, "page.txt")));
            }
        }

        [Fact]
        public void Login_FormRefusesEmptyAndAdmin_ServerMessageForWrongPassword()
        {
            Desktop.Window login = StartClient();

            Desktop.Click(login, 199, 524);
            Confirm("^아이디를 입력해주세요.$");
            Login(login, "admin", "x");
            Confirm("^관리자 아이디는 ZendaRio 인포미에서 로그인 할 수 없습니다.$");
            Assert.Equal(0, ServerCalls("/pc-app/auth/login login"));

            Login(login, "hong", "wrong");
            Confirm("^아이디/비밀번호가 일치하지 않습니다.$");
            Assert.Equal(1, ServerCalls("/pc-app/auth/login login"));
            Assert.False(Desktop.Exists("^홍길동님$"));
        }

        [Fact]
        public void SaveIdAndAutoLogin_NextStartLogsInByItself_ALoginWithoutItBlanksThePassword()
        {
            Desktop.Window login = StartClient();
            Desktop.Click(login, 70, 575);
            Desktop.Click(login, 267, 575);
            Login(login, "hong", "hong1234");
            Desktop.WaitFor("^ZendaRio 인포미$", 1150);

            string account = File.ReadAllText(Path.Combine(_Suite.Install, "ACCOUNT.ini"));
            Assert.Contains("USER_CHECK=1", account);
            Assert.Contains("USER_AUTOLOGIN=1", account);

            StartClientWithoutLoginWindow();
            Desktop.WaitFor("^홍길동님$");
            Assert.Equal(2, ServerCalls("/pc-app/auth/login login"));
            string ini = Path.Combine(_Suite.Install, "ACCOUNT.ini");
            Assert.Matches("(?m)^USER_PW=[^\r\n]+", File.ReadAllText(ini));

            // Auto-login switched off, as the settings window writes it: the next login keeps no password.
            File.WriteAllText(ini, File.ReadAllText(ini).Replace("USER_AUTOLOGIN=1", "USER_AUTOLOGIN=0"));
            LoginAsHong();
            Assert.Matches("(?m)^USER_PW=\\r?$", File.ReadAllText(ini));
        }

        [Fact]
        public void Logout_AfterConfirmation_LoginWindowAgain_NewLoginShowsMainWindow_ClosingLoginEnds()
        {
            using (Desktop.DisplayWithTray())
            {
                Desktop.Window main = LoginAsHong();
                Desktop.TrayIcon();

                Desktop.Click(main, 932, 19);
                Confirm("^로그아웃 하시겠습니까\\?$", true);
                Suite.WaitFor(() => ServerCalls("/pc-app/auth/logout logout") == 1);

                // A new login shows the main window again, its send view with the document list's header row.
                Login(Desktop.WaitFor("^ZendaRio 인포미$", 400), "hong", "hong1234");
                Suite.WaitFor(() => Desktop.Find("^ZendaRio 인포미$").Any(w => w.Width == 1150 && Desktop.Visible(w)));
                Suite.WaitFor(() => Desktop.Find("^$").Any(w => w.Width == 668 && w.Height == 19 && Desktop.Visible(w)));

                // Closing the login window after a logout ends the process, though the tray icon still shows.
                Desktop.Click(main, 932, 19);
                Confirm("^로그아웃 하시겠습니까\\?$", true);
                Desktop.Click(Desktop.WaitFor("^ZendaRio 인포미$", 400), 375, 23);
                Assert.True(_Client.WaitForExit(10000));
            }
        }

        [Fact]
        public void ForcedPasswordChange_NewPasswordSavedOnServer_ThenLoginWorks()
        {
            Desktop.Window login = StartClient();
            Login(login, "kim", "kim1234");

            Desktop.Window dialog = Desktop.WaitFor("^비밀번호 변경$", 400);
            Assert.True(Desktop.Exists("^비밀번호 사용기한이 만료되었습니다."));
            Desktop.Click(dialog, 260, 157);
            Desktop.Type("kim1234");
            Desktop.Click(dialog, 260, 191);
            Desktop.Type("kim5678");
            Desktop.Click(dialog, 260, 225);
            Desktop.Type("kim5678");
            Desktop.Click(dialog, 228, 277);
            Confirm("^비밀번호가 변경되었습니다.");
            Assert.Contains("\"kim5678\"", File.ReadAllText(Path.Combine(_Suite.ServerData, "server.json")));

            Login(login, "kim", "kim5678");
            Desktop.WaitFor("^김철수님$");
        }

        [Fact]
        public void Settings_SavedAndAlarmAppliedAtOnce()
        {
            string account = Path.Combine(_Suite.Install, "ACCOUNT.ini");
            File.WriteAllText(account, File.ReadAllText(account).Replace("ALARM_TERM=60000", "ALARM_TERM=1000"));
            Desktop.Window main = LoginAsHong();

            Desktop.Click(main, 1081, 21);
            Desktop.Window config = Desktop.WaitFor("^$", 700);
            Desktop.Click(config, 345, 250);
            Desktop.Click(config, 662, 476);

            Suite.WaitFor(() => File.ReadAllText(account).Contains("ALARM_SEND_OK=1"));
            Suite.WaitFor(() => ServerCalls("/pc-app/alarm getAlarmList") > 0);
        }

        [Fact]
        public void LoginElsewhere_NextCallShowsMessageAndLoginWindow()
        {
            Desktop.Window main = LoginAsHong();
            LoginElsewhere();

            Desktop.Click(main, 347, 68);
            Confirm("^다른 기기에서 로그인되었습니다.");

            Desktop.WaitFor("^ZendaRio 인포미$", 400);
            Assert.Equal(1, ServerCalls("/pc-app/auth/logout logout"));
        }

        [Fact]
        public void AddDocuments_ByButtonAndByDrop_RemoveOne_OfficeRunningAndRefusedTypeShowTheirMessages()
        {
            string png = Png("photo.png");
            string tif = FaxTiff("pages", 3);
            string zip = Path.Combine(_Suite.Root, "archive.zip");
            File.WriteAllText(zip, "");
            Desktop.Window main = LoginAsHong();

            // The normal view: 추가 with the file dialog; then the row selected and 삭제.
            Desktop.Click(main, 640, 617);
            ChooseFile(png);
            Suite.WaitFor(() => Shows("^1장$"));
            Desktop.Click(main, 200, 377);
            Desktop.Click(main, 689, 617);
            Suite.WaitFor(() => Shows("^0장$"));

            // An Office file is not printed into the list while an Office program runs.
            string word = Path.Combine(_Suite.Root, "WINWORD"), docx = Path.Combine(_Suite.Root, "letter.docx");
            File.Copy("/bin/sleep", word);
            File.WriteAllText(docx, "");
            using (Process office = Process.Start(word, "60"))
            {
                Desktop.Click(main, 640, 617);
                ChooseFile(docx);
                Confirm("^MS오피스가 실행되어있습니다.");
                office.Kill();
            }

            // The simple view (the toggle's left half): files dropped on its list. The TIFF counts its first page only
            // here, as libgdiplus cannot write a TIFF of several pages (DESIGN.md).
            Desktop.Click(main, 1066, 127);
            Desktop.Window simple = Desktop.WaitFor("^ZendaRio 인포미$", 430);
            Desktop.Drop(simple.X + 264, simple.Y + 250, tif);
            Suite.WaitFor(() => Shows("^1장$"));
            Assert.True(File.Exists(Path.Combine(_Suite.Root, "temp", "ZendaRio", "pages.TIF")));
            Desktop.Drop(simple.X + 264, simple.Y + 250, zip);
            Desktop.WaitFor("^아래의 변환 가능한 파일만 추가할 수 있습니다.$");
        }

        [Fact]
        public void AddPdf_DetectionWindow_CancelDrops_OKMasksCopy_ConversionStopsAtLicence()
        {
            string pdf = DetectionTests.MakePdf(Path.Combine(_Suite.Root, "customer.pdf"), new[] { "Mail hong@example.co.kr", "Resident no.", "900101-1234568", "Phone", "010-2345-6789" });
            string plain = DetectionTests.MakePdf(Path.Combine(_Suite.Root, "plain.pdf"), new[] { "Nothing here" });
            string temp = Path.Combine(_Suite.Root, "temp", "ZendaRio");
            Desktop.Window main = LoginAsHong();

            Desktop.Click(main, 640, 617);
            ChooseFile(pdf);
            Desktop.Click(Desktop.WaitFor("^frmDetectedInfo$", 500), 205, 375);
            Assert.Empty(Directory.GetFiles(temp, "*.PDF"));

            // OK masks a copy as the server's policy says (hong: masking on), and its conversion stops at the licence.
            Desktop.Click(main, 640, 617);
            ChooseFile(pdf);
            Desktop.Click(Desktop.WaitFor("^frmDetectedInfo$", 500), 300, 375);
            Confirm("^PDF파일을 변환할 수 없습니다.$");
            using (UglyToad.PdfPig.PdfDocument masked = UglyToad.PdfPig.PdfDocument.Open(Directory.GetFiles(temp, "*.PDF").Single()))
            {
                string text = string.Concat(masked.GetPage(1).Letters.Select(l => l.Value));
                Assert.Contains("Phone", text);
                Assert.DoesNotContain("hong@example.co.kr", text);
                Assert.DoesNotContain("2345-6789", text);
            }

            // A PDF with nothing to find goes straight to the conversion.
            Desktop.Click(main, 640, 617);
            ChooseFile(plain);
            Confirm("^PDF파일을 변환할 수 없습니다.$");
            Assert.False(Desktop.Exists("^frmDetectedInfo$"));
        }

        /// <summary>Prints the file with that title to the fax printer, which starts the client with it.</summary>
        private void Print(string file, string title)
        {
            // The driver's settings as the client leaves them, with the client itself as the program it starts.
            using (Microsoft.Win32.RegistryKey driver = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\SoldaNor\BIPrint"))
            {
                driver.SetValue("OutputPath", _Suite.Root + @"\temp\ZendaRio\");
                driver.SetValue("ExecPath", Path.Combine(_Suite.Install, "ZendaRio.Welladex.exe"));
            }
            Process.Start("lp", "-d ZendaRioFax -t \"" + title + "\" \"" + file + "\"").WaitForExit();
        }

        [Fact]
        public void PrintToFaxPrinter_StartsClientWithTheDocument_ListedAfterLogin()
        {
            string temp = Path.Combine(_Suite.Root, "temp", "ZendaRio");
            Directory.CreateDirectory(temp);
            string text = Path.Combine(_Suite.Root, "memo.txt");
            File.WriteAllText(text, "Call 010-2345-6789\n");
            try
            {
                Print(DetectionTests.MakePdf(Path.Combine(_Suite.Root, "report.pdf"), new[] { "One" }, new[] { "Two" }), "월간 보고서");
                Login(Desktop.WaitFor("^ZendaRio 인포미$", 400), "hong", "hong1234");
                Suite.WaitFor(() => Shows("^2장$"));
                Process.Start("pkill", "-f ZENDARIO_PRINTERSTART").WaitForExit();

                Print(text, "memo.txt");
                Login(Desktop.WaitFor("^ZendaRio 인포미$", 400), "hong", "hong1234");
                Suite.WaitFor(() => Shows("^1장$"));
                // Its BI text, for detection and masking, holds the words where they are on the page.
                Assert.Contains(Directory.GetFiles(temp, "*.txt"), f => File.ReadAllText(f).Contains("]]010-2345-6789 "));
            }
            finally
            {
                Process.Start("pkill", "-f ZENDARIO_PRINTERSTART").WaitForExit();
            }
        }

        [Fact]
        public void FolderWatch_TiffWrittenIntoTempFolder_AddedOnlyWhenMonitoringIsOn_AlsoAfterAPrintedImage()
        {
            string tif = FaxTiff("scan", 1);
            string temp = Path.Combine(_Suite.Root, "temp", "ZendaRio");
            // What other tests left in the watched folder would be added too.
            Directory.CreateDirectory(temp);
            foreach (string file in Directory.GetFiles(temp))
                File.Delete(file);
            string ini = Path.Combine(_Suite.Install, "ZendaRio.ini");
            File.WriteAllText(ini, File.ReadAllText(ini).Replace("MONITORING=0", "MONITORING=1"));
            // First a document printed under an image's name, which is added as it is: the watch goes on after it.
            string memo = Path.Combine(_Suite.Root, "note.txt");
            File.WriteAllText(memo, "Hello\n");
            try
            {
                Print(memo, "photo.png");
                Login(Desktop.WaitFor("^ZendaRio 인포미$", 400), "hong", "hong1234");
                Suite.WaitFor(() => Shows("^1장$"));
                File.Copy(tif, Path.Combine(temp, "scan.tif"));
                Suite.WaitFor(() => Shows("^2장$"));
            }
            finally
            {
                Process.Start("pkill", "-f ZENDARIO_PRINTERSTART").WaitForExit();
            }

            File.WriteAllText(ini, File.ReadAllText(ini).Replace("MONITORING=1", "MONITORING=0"));
            LoginAsHong();
            File.Copy(tif, Path.Combine(temp, "scan2.tif"));
            Thread.Sleep(5000);
            Assert.True(Shows("^0장$"));
        }

        [Fact]
        public void PrinterQueueMissing_SetupRuns_Code2_NextStartFindsTheQueue()
        {
            Process.Start("lpadmin", "-x ZendaRioFax").WaitForExit();
            StartClientWithoutLoginWindow();
            Desktop.Window ok = Desktop.WaitFor("^OK$");
            Assert.True(Desktop.Exists("^ZendaRio 인포미$"));
            Desktop.Click(ok, 40, 11);
            Assert.True(_Client.WaitForExit(10000));

            Suite.WaitFor(() => { Process lpstat = Process.Start("lpstat", "-p ZendaRioFax"); lpstat.WaitForExit(); return lpstat.ExitCode == 0; });
            StartClient();
        }

        [Fact]
        public void NormalSend_TypedAndAddressBookReceivers_SubjectCoverMemoReservationLine_ServerKeepsTheFax()
        {
            Desktop.Window main = LoginAsHong();
            TypeReceiver(main, "123");
            Confirm("^올바르지 않는 팩스번호입니다.");
            TypeReceiver(main, "031-123-4567");
            TypeReceiver(main, "0311234567");
            Confirm("^이미 추가된 팩스번호 입니다.$");
            Desktop.Click(main, 300, 190);
            Desktop.XDoTool("key ctrl+a BackSpace");

            // 주소록: the approved tab's first entry added to the picks, then OK.
            Desktop.Click(main, 646, 190);
            Desktop.Window book = null;
            Suite.WaitFor(() => (book = Desktop.Find("^$").FirstOrDefault(w => w.Width == 800 && w.Height == 600)) != null);
            Desktop.Click(book, 215, 85);
            Thread.Sleep(1500);
            Desktop.Click(book, 42, 208);
            Desktop.Click(book, 400, 323);
            Desktop.Click(book, 433, 576);
            Suite.WaitFor(() => Shows("^2건$"));

            // The subject, 표지사용 (the first cover) with its memo, 예약발송 (the next half hour), the line, 보내기.
            Desktop.Click(main, 300, 325);
            Desktop.Type("Invoice 12");
            Desktop.Click(main, 831, 231);
            Desktop.Click(main, 971, 411);
            Desktop.Type("Please call back");
            // 예약발송 takes the next half hour, which must still be ahead when 보내기 is pressed.
            Suite.WaitFor(() => DateTime.Now.Minute % 30 < 28, 150);
            Desktop.Click(main, 831, 155);
            Send(main);

            Desktop.WaitFor("^팩스 보내기가 완료되었습니다.$");
            JObject fax = (JObject)Faxes().Last();
            Assert.Equal("hong", (string)fax["userID"]);
            Assert.Equal(1001, (int)fax["mdmID"]);
            Assert.Equal(new[] { "0311234567", "02-2123-4567" }, fax["recvList"].Select(r => (string)r["recvFaxNumber"]));
            Assert.Equal("Invoice 12", (string)fax["subject"]);
            Assert.Equal("CV001", (string)fax["coverKey"]);
            Assert.Equal("Please call back", (string)fax["coverMemo"]);
            Assert.True(DateTime.ParseExact((string)fax["reqDate"], "yyyyMMddHHmm", null) > DateTime.Now);
            Assert.Equal(1, ServerCalls("/pc-app/autocomplete addRecentFaxSubject"));
            Assert.Equal(2, ServerCalls("/pc-app/user addRecentFaxNumber"));
        }

        [Fact]
        public void SendToNumberNotInAddressBook_SavedInTheGroupPicked_NextSendFromRecentNumbersPlainCompletion()
        {
            int faxes = Faxes().Count;
            Desktop.Window main = LoginAsHong();
            TypeReceiver(main, "0519876543");
            Desktop.Click(main, 831, 231);
            Send(main);

            // The completion view's address part: the number ticked, the group 협력사 picked, 저장.
            Desktop.WaitFor("^\\* 주소록에 등록되지 않은 팩스번호가 있습니다.$");
            Desktop.Click(main, 224, 459);
            Desktop.Click(main, 588, 594);
            Desktop.Click(main, 442, 654);
            Desktop.Click(main, 548, 662);
            Suite.WaitFor(() => ServerCalls("/pc-app/addr/user addUserAddr") == 1);
            JObject saved = (JObject)JObject.Parse(File.ReadAllText(Path.Combine(_Suite.ServerData, "server.json")))["userAddrBooks"]["hong"]["addrs"].Last();
            Assert.Equal("0519876543", (string)saved["addrFaxNumber"]);
            Assert.Equal("P002", (string)saved["groupKey"]);

            // The number again, picked from the recent numbers offered under the box as its start is typed.
            Desktop.WaitFor("^발신번호$");
            Desktop.Click(main, 300, 190);
            Desktop.Type("0519");
            Desktop.Click(main, 168, 248);
            Suite.WaitFor(() => Shows("^1건$"));
            Desktop.Click(main, 831, 231);
            Send(main);
            Suite.WaitFor(() => Faxes().Count == faxes + 2 && Shows("^팩스 보내기가 완료되었습니다.$"));
            Assert.False(Shows("^\\* 주소록에 등록되지 않은 팩스번호가 있습니다.$"));
        }

        [Fact]
        public void AddressSave_Refused_MessageAndTheViewStays()
        {
            Desktop.Window main = LoginAsHong();
            TypeReceiver(main, "0517654321");
            Desktop.Click(main, 831, 231);
            Send(main);
            Desktop.WaitFor("^\\* 주소록에 등록되지 않은 팩스번호가 있습니다.$");

            // hong logs in elsewhere, so the server refuses the save.
            LoginElsewhere();
            Desktop.Click(main, 224, 459);
            Desktop.Click(main, 588, 594);
            Desktop.Click(main, 442, 654);
            Desktop.Click(main, 548, 662);
            Confirm("^주소록 저장에 실패했습니다.$");
            Assert.True(Shows("^\\* 주소록에 등록되지 않은 팩스번호가 있습니다.$"));
        }

        [Fact]
        public void Send_AnsweredLoggedInElsewhere_MessageAndLoginWindow()
        {
            int faxes = Faxes().Count;
            Desktop.Window main = LoginAsHong();
            TypeReceiver(main, "0311234567");
            Desktop.Click(main, 831, 231);
            LoginElsewhere();
            Send(main);

            Confirm("^다른 기기에서 로그인되었습니다.");
            Desktop.WaitFor("^ZendaRio 인포미$", 400);
            Assert.Equal(faxes, Faxes().Count);
        }

        [Fact]
        public void SimpleSend_LineReceiverAndDocument_ConfirmationThenStopsAtTheMerge()
        {
            string png = Png("letter.png");
            Desktop.Click(LoginAsHong(), 1066, 127);
            Desktop.Window simple = Desktop.WaitFor("^ZendaRio 인포미$", 430);
            Desktop.Click(simple, 265, 136);
            Desktop.Click(simple, 185, 174);
            Desktop.Click(simple, 264, 174);
            Desktop.Type("0311234567");
            Desktop.XDoTool("key Return");
            Suite.WaitFor(() => Shows("^1건$"));
            Desktop.Click(simple, 270, 322);
            ChooseFile(png);
            Suite.WaitFor(() => Shows("^1장$"));

            // The send stops at the merge of the documents (libgdiplus writes no TIFF of several pages, DESIGN.md).
            Desktop.Click(simple, 215, 415);
            Desktop.Click(Desktop.WaitFor("^팩스 보내기$", 440), 249, 372);
            Confirm("^오류가 발생하였습니다.\\(TIF\\)$");
            Assert.Equal(0, ServerCalls("/pc-app/fax sendFax"));
        }

        [Fact]
        public void SwitchingViews_KeepsReceivers_ThirdInSimpleGoesToNormal_SimpleRefusedAboveTwo()
        {
            Desktop.Window main = LoginAsHong();
            TypeReceiver(main, "0311234567");
            TypeReceiver(main, "0425551234");
            Desktop.Click(main, 1066, 127);
            Desktop.Window simple = Desktop.WaitFor("^ZendaRio 인포미$", 430);
            Suite.WaitFor(() => Shows("^2건$"));

            Desktop.Click(simple, 264, 174);
            Desktop.Type("0325556789");
            Desktop.XDoTool("key Return");
            main = Desktop.WaitFor("^ZendaRio 인포미$", 1150);
            Suite.WaitFor(() => Shows("^3건$"));
            Desktop.Click(main, 1066, 127);
            Confirm("^받는사람이 2건 이상인 경우");
        }

        [Fact]
        public void InternationalSend_CountryFoundBySearch_ConfirmationThenStopsAtTheMerge()
        {
            string png = Png("overseas.png");
            Desktop.Window main = LoginAsHong();
            Desktop.Click(main, 166, 68);
            Desktop.Click(main, 186, 190);
            Desktop.Window codes = Desktop.WaitFor("^frmGlobalCode$", 500);
            Desktop.Click(codes, 265, 144);
            Desktop.Type("81");
            Desktop.Click(codes, 447, 144);
            Desktop.Click(codes, 145, 335);
            Desktop.Click(codes, 252, 576);
            Desktop.WaitFor("^일본 \\(\\+81\\)$");

            Desktop.Click(main, 350, 190);
            Desktop.Type("312345678");
            Desktop.XDoTool("key Return");
            Suite.WaitFor(() => Shows("^1건$"));
            AddDocumentAndSendToTheMerge(main, png, "/pc-app/fax sendFax");
        }

        [Fact]
        public void BulkSend_GroupsPickedWithTheirCounts_ConfirmationThenStopsAtTheMerge()
        {
            string png = Png("notice.png");
            Desktop.Window main = LoginAsHong();
            Desktop.Click(main, 263, 68);
            Desktop.Click(main, 186, 190);
            Desktop.Window groups = null;
            Suite.WaitFor(() => (groups = Desktop.Find("^$").FirstOrDefault(w => w.Width == 450 && w.Height == 440)) != null);
            Thread.Sleep(1500);

            // The approved group (3 receivers) and the department (2).
            Desktop.Click(groups, 36, 123);
            Desktop.Click(groups, 36, 152);
            Desktop.Click(groups, 252, 415);
            Suite.WaitFor(() => Shows("^5건$"));
            Assert.Equal(2, ServerCalls("/pc-app/addr/common addRecvList"));

            // The confirmation counts the groups' receivers and lists a line a group (rows of 17 pixels, the third blank).
            AddDocumentAndSendToTheMerge(main, png, "/pc-app/fax sendBulkFax", confirm =>
            {
                Assert.Contains(Desktop.Find("^5건$"), w => w.X == confirm.X + 150 && w.Y == confirm.Y + 122);
                Func<int, string> row = r => Desktop.Pixels(confirm, 32, 150 + 17 * r, 370, 15);
                Assert.NotEqual(row(3), row(0));
                Assert.NotEqual(row(3), row(1));
                Assert.Equal(row(3), row(2));
            });
        }

        [Fact]
        public void WebLaunch_SendFaxWithWebToken_LoggedInWithoutLoginWindow_UsedTokenEndsWithMessage()
        {
            // The web page's link: the command, then the tk of a web token.
            string link = "zendariouri://SENDFAX%20" + Tk(WebToken());

            StartClientWithoutLoginWindow("\"" + link + "\"");
            Desktop.WaitFor("^홍길동님$");
            Assert.Equal(1, ServerCalls("/pc-app/auth/login loginWithWebToken"));
            Assert.False(Desktop.Exists("^Welcome to login$"));

            // FAVORFAX opens the favourite fax view (700 wide).
            StartClientWithoutLoginWindow("zendariouri://FAVORFAX%20" + Tk(WebToken()));
            Desktop.WaitFor("^ZendaRio 인포미$", 700);
            Assert.True(Desktop.Exists("^자주 보내는 팩스 등록$"));

            // The same link again: its token is used, so the server answers 80 and the client says so and ends.
            StartClientWithoutLoginWindow("\"" + link + "\"");
            Desktop.Click(Desktop.WaitFor("^OK$"), 40, 11);
            Assert.True(_Client.WaitForExit(10000));
        }

        [Fact]
        public void FaxBoxAndSentBox_BrowserShowsTheUsersFaxes_FromMainWindowAndCompletionView_PageTokenUsedOnce()
        {
            // A fax to hong's own line, so that it is in hong's sent and received box.
            Desktop.Window main = LoginAsHong();
            TypeReceiver(main, "0212345678");
            Desktop.Click(main, 300, 325);
            Desktop.Type("Box check");
            Desktop.Click(main, 831, 231);
            Send(main);
            Desktop.WaitFor("^\\* 주소록에 등록되지 않은 팩스번호가 있습니다.$");

            // 보낸팩스함 in the completion view, then 팩스함 and 보내기보관함 in the menu.
            string sent = BrowserPageAfterClick(main, 461, 314);
            Assert.Contains("<h1>보낸팩스함</h1>", sent);
            Assert.Matches("<td>Box check</td><td>0212345678</td>.*zendariouri://RESENDFAX%20S%20", sent);
            Assert.Contains("<td>Box check</td>", BrowserPageAfterClick(main, 412, 68));
            string received = BrowserPageAfterClick(main, 347, 68);
            Assert.Contains("<h1>받은팩스함</h1>", received);
            Assert.Contains("<td>Box check</td>", received);

            // The same address again: its web token is used.
            Assert.Contains("로그인이 만료되었습니다.", Fetch(File.ReadAllLines(Path.Combine(Pages, "history")).Last()));
        }

        [Fact]
        public void WebLaunch_ResendFaxLinkOfTheSentBoxPage_SendViewListsThatFaxsPages()
        {
            // A fax of two pages that the server keeps with its TIFF, then its link on hong's sent box page.
            string tif = Convert.ToBase64String(File.ReadAllBytes(FaxTiff("order", 2)));
            Call("/pc-app/fax", "{\"actionType\":\"sendFax\",\"subject\":\"Quarterly order\",\"mdmID\":1001,\"tif\":\"" + tif
                + "\",\"pageCount\":2,\"recvList\":[{\"recvFaxNumber\":\"0311234567\"}]}", LoginElsewhere());
            string page = Fetch("http://127.0.0.1:" + _Suite.Port + "/bizweb/AppSSO.html?tk=" + Tk(WebToken()) + "&btype=2");
            string link = System.Text.RegularExpressions.Regex.Matches(page, "href=\"(zendariouri://RESENDFAX[^\"]*)\"").Cast<System.Text.RegularExpressions.Match>().Last().Groups[1].Value;

            // The list's rows are drawn, not windows: its page count shows, and the fax's TIFF in the temp folder.
            StartClientWithoutLoginWindow("\"" + link + "\"");
            Suite.WaitFor(() => Shows("^2장$"));
            Assert.True(File.Exists(Path.Combine(_Suite.Root, "temp", "ZendaRio", (string)Faxes().Last()["faxKey"] + ".tif")));
            Assert.False(Desktop.Exists("^Welcome to login$"));
        }

        /// <summary>The tray menu's item of that place (1 is the first), on the display's tray icon; the menu opens to the upper left of the pointer.</summary>
        private static void TrayMenu(Desktop.Window tray, int item)
        {
            Desktop.Window menu = null;
            Desktop.Click(tray, 0, 0, "click 3");
            Suite.WaitFor(() => (menu = Desktop.Find("^$").FirstOrDefault(w => w.Height < 80 && w.Width > 100 && w.Width < 400 && Math.Abs(w.X + w.Width - tray.X) < 20)) != null);
            Desktop.Click(menu, 55, 22 * item - 9);
        }

        [Fact]
        public void FavoriteFax_FromTrayMenu_DocumentsAddedDroppedMovedAndRemoved_RegisterStopsAtTheMerge()
        {
            string first = Png("a.png"), second = Png("quarterly-order.png");
            using (Desktop.DisplayWithTray())
            {
                LoginAsHong();
                TrayMenu(Desktop.TrayIcon(), 1);
                Desktop.Window favor = Desktop.WaitFor("^ZendaRio 인포미$", 700);

                // The list's rows are drawn, not windows: each is known by the pixels of its name.
                Func<int, string> name = row => Desktop.Pixels(favor, 155, 252 + 27 * row, 330, 20);
                string blank = name(1);
                Desktop.Click(favor, 520, 235);
                ChooseFile(first);
                Suite.WaitFor(() => name(1) != blank);
                Desktop.Drop(favor.X + 390, favor.Y + 320, second);
                Suite.WaitFor(() => name(2) != blank);
                string a = name(1), b = name(2);

                // The order column's arrows: the second row up, then the first down.
                Desktop.Click(favor, 605, 317);
                Suite.WaitFor(() => name(1) == b && name(2) == a);
                Desktop.Click(favor, 631, 290);
                Suite.WaitFor(() => name(1) == a && name(2) == b);

                // All ticked by the header's box, the second unticked, then 삭제: the first goes.
                Desktop.Click(favor, 136, 263);
                Desktop.Click(favor, 136, 317);
                Desktop.Click(favor, 569, 235);
                Suite.WaitFor(() => name(1) == b && name(2) == blank);

                // A subject, then 등록: the merge of the documents stops it (DESIGN.md) before the server is asked.
                Desktop.Click(favor, 300, 176);
                Desktop.Type("Weekly order");
                Desktop.Click(favor, 344, 404);
                Confirm("오류가 발생하였습니다.\\(TIF\\)$");
                Assert.Equal(0, ServerCalls("/pc-app/fax addFavorFax"));
            }
        }

        /// <summary>The alarm settings in ACCOUNT.ini, as the settings dialog writes them: a check each second.</summary>
        private void AlarmSettings(string type, string sendOk, string sendFail, string recvOk, string hideTerm)
        {
            string account = Path.Combine(_Suite.Install, "ACCOUNT.ini");
            File.WriteAllText(account, File.ReadAllText(account).Replace("ALARM_TYPE=0", "ALARM_TYPE=" + type).Replace("ALARM_SEND_OK=0", "ALARM_SEND_OK=" + sendOk)
                .Replace("ALARM_SEND_FAIL=0", "ALARM_SEND_FAIL=" + sendFail).Replace("ALARM_RECV_OK=0", "ALARM_RECV_OK=" + recvOk)
                .Replace("ALARM_TERM=60000", "ALARM_TERM=1000").Replace("ALARM_HIDETERM=0", "ALARM_HIDETERM=" + hideTerm));
        }

        /// <summary>The popup (unnamed) that holds the message label.</summary>
        private static Desktop.Window Popup(string message)
        {
            Desktop.Window label = Desktop.WaitFor(message);
            return Desktop.Find("^$").Where(w => w.X <= label.X && label.X + label.Width <= w.X + w.Width && w.Y <= label.Y && label.Y + label.Height <= w.Y + w.Height)
                .OrderBy(w => w.Width).Last();
        }

        [Fact]
        public void AlarmPopups_AfterASend_TickedKindsAtBottomRight_MessageOpensItsBox_CloseByThemselves_ShownOnce()
        {
            // Send success and received ticked, send failure not.
            AlarmSettings("1", "1", "0", "1", "19");
            Desktop.Window main = LoginAsHong();
            // To a number the server's data lists as unreachable, to another and to hong's own line.
            TypeReceiver(main, "0299990000");
            TypeReceiver(main, "0311234567");
            TypeReceiver(main, "0212345678");
            Desktop.Click(main, 300, 325);
            Desktop.Type("Alarm check");
            Desktop.Click(main, 831, 231);
            Send(main);

            // The received fax's popup, the last shown and so on top, at the screen's bottom right: its message opens
            // the fax box; closed, the sent fax's below it opens the sent box.
            Desktop.Window received = Popup("수신되었습니다.$");
            Assert.Equal(new[] { 1600, 1000 }, new[] { received.X + received.Width, received.Y + received.Height });
            Assert.Contains("<h1>받은팩스함</h1>", BrowserPageAfterClick(received, received.Width / 2, received.Height * 2 / 3));
            Assert.True(Desktop.Exists("^0311234567에게\n보낸 팩스\\(Alarm check\\)가\n전송 성공하였습니다.$"));
            Assert.False(Desktop.Exists("전송 실패"));
            Desktop.Click(received, received.Width - 19, 19);
            Assert.Contains("<h1>보낸팩스함</h1>", BrowserPageAfterClick(Popup("0212345678에게"), received.Width / 2, received.Height * 2 / 3));

            // They close by themselves after the hide time (19 + 1 s); the checks after it show none again.
            Suite.WaitFor(() => !Desktop.Exists("전송 성공"), 30);
            int checks = ServerCalls("/pc-app/alarm getAlarmList");
            Suite.WaitFor(() => ServerCalls("/pc-app/alarm getAlarmList") >= checks + 3);
            Assert.False(Desktop.Exists("전송 성공|수신되었습니다"));
        }

        [Fact]
        public void AlarmInTray_IconOfTheRunningWindowTurnsToAlarm_DoubleClickRestoresWindowAndPlainIcon()
        {
            AlarmSettings("0", "1", "0", "0", "0");
            using (Desktop.DisplayWithTray())
            {
                Desktop.Window main = LoginAsHong();
                Desktop.Window tray = Desktop.TrayIcon();
                Func<string> icon = () => Desktop.Pixels(tray, -8, -8, 16, 16);
                string plain = icon();
                TypeReceiver(main, "0311234567");
                Desktop.Click(main, 831, 231);
                Send(main);
                Desktop.WaitFor("^팩스 보내기가 완료되었습니다.$");

                // Hidden to the tray, then the next check turns the icon; a double-click on it restores both.
                Desktop.Click(main, 1132, 21);
                Suite.WaitFor(() => icon() != plain);
                Desktop.Click(tray, 0, 0, "click --repeat 2 --delay 80 1");
                Suite.WaitFor(() => Desktop.Find("^ZendaRio 인포미$").Any(w => w.Width == 1150 && Desktop.Visible(w)));
                Suite.WaitFor(() => icon() == plain);
            }
        }

        [Fact]
        public void ParamView_OKGoesOnToLogin_CancelEnds()
        {
            string ini = Path.Combine(_Suite.Install, "ZendaRio.ini");
            File.WriteAllText(ini, File.ReadAllText(ini).Replace("PARAMVIEW=0", "PARAMVIEW=1"));
            StartClientWithoutLoginWindow("one two");
            Desktop.WaitFor("^ZendaRio - ParamView$");
            Desktop.Click(Desktop.Find("^OK$").First(), 40, 11);
            Desktop.WaitFor("^ZendaRio 인포미$", 400);

            StartClientWithoutLoginWindow("one two");
            Desktop.WaitFor("^ZendaRio - ParamView$");
            Desktop.Click(Desktop.WaitFor("^Cancel$"), 30, 11);
            Assert.True(_Client.WaitForExit(10000));
        }
    }
}
