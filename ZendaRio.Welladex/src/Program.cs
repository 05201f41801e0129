using ZendaRio.DocControl;
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    internal static class Program
    {
        /// <summary>
        /// Win32 imports that SendMSG uses to find the running instance's window by its title and
        /// hand it a COPYDATASTRUCT.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, uint wParam, ref COPYDATASTRUCT lParam);

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(String lpClassName, String lpWindowName);

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Sequential layout matches the Win32 COPYDATASTRUCT that WM_COPYDATA expects: a
        /// caller-defined tag, a byte count and the data. The string here is marshalled as a
        /// null-terminated ANSI buffer.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
            public string lpData;
        }

        /// <summary>
        /// Tags carried in dwData so the receiving window can tell the message kinds apart. SendMSG
        /// sends WakeMain, Print, WithTIF and ShowMain.
        /// </summary>
        public enum SendMSGType : int
        {
            eSM_Invalid = 0,
            eSM_WakeMain = 1,
            eSM_Print = 2,
            eSM_WithTIF = 3,
            eSM_ShowMain = 4,
            eSM_UpdateTIF = 5
        }

        /// <summary>
        /// ProcessParameter may change this value, so it has to run before Application.Run passes
        /// the value to frmProgram.
        /// </summary>
        private static ClsMisc.MainFormType _StartForm = ClsMisc.MainFormType.eMF_FaxSend;

        private const int WM_COPYDATA = 0x004A;
        /// <summary>
        /// Serves both as the mutex name in IsMultipleRun and as the process name that SendMSG
        /// looks for.
        /// </summary>
        static string _ServiceName = "ZendaRio.Welladex";
        /// <summary>
        /// Kept in a static field so the mutex owned by the first instance stays referenced for the
        /// life of the process.
        /// </summary>
        static Mutex _Mutex = null;

        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Both configurations are read first because ShowParamView and every later step read
            // FaxConfig values.
            FaxConfig.ParseConfig();
            AccountConfig.ParseConfig();

            // Cancel in the parameter view, or an error there, ends the program before anything
            // else happens.
            if (!ShowParamView(args))
                return;

            // A start without administrator rights relaunches elevated and returns, so the code
            // below runs only in an elevated process.
            if (!IsRunAsAdmin())
            {
                RunNewZendaRio(args);
                return;
            }

            // A second elevated instance hands its arguments to the running one and exits without
            // showing a window.
            if (IsMultipleRun())
            {
                SendMSG(args);
                return;
            }

            // Temp folder on the system drive, created if missing. The same path is stored as
            // DestPath below.
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(ClsUtil.GetSystemDrive() + FaxConfig.WEBFAX_TEMPDIR + "\\");
            if (di.Exists == false)
            {
                di.Create();
            }

            // 사업장 환경에 따라, 실행파일의 경로저장
            using (ClsReg reg = new ClsReg())
            {
                // Each value is written only when it is empty or absent, so paths set earlier are
                // kept. Writing to LocalMachine needs an elevated process, which the admin check
                // above ensures.
                reg.BaseRegistryHive = Microsoft.Win32.RegistryHive.LocalMachine;
                reg.SubKey = "SOFTWARE\\SoldaNor";
                if (string.IsNullOrEmpty(reg.Read("InstallPath")))
                    reg.Write("InstallPath", Application.StartupPath);
                if (string.IsNullOrEmpty(reg.Read("ExecPath")))
                    reg.Write("ExecPath", Application.ExecutablePath);
                if (string.IsNullOrEmpty(reg.Read("DestPath")))
                    reg.Write("DestPath", ClsUtil.GetSystemDrive() + FaxConfig.WEBFAX_TEMPDIR + "\\");
            }

            // When no printer driver is found, one is installed. A failed install ends startup
            // after InstallPrinterDriver has shown its message.
            if (!ClsPrint.IsExistPrinterDriver())
            {
                if (!InstallPrinterDriver())
                    return;
            }

            ClsBIPrint.SetPrintDriver();

            // Has to run before Application.Run because it sets _StartForm and, for a web link,
            // logs in or exits the process.
            ProcessParameter(args);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmProgram(_StartForm));
        }

        private static bool ShowParamView(string[] args)
        {
            try
            {
                // Runs only when the PARAMVIEW setting is on; otherwise the method returns true at
                // once. For args {"a","b"}, the box lists "1 : a" and "2 : b".
                if (FaxConfig.WEBFAX_PARAMVIEW)
                {
                    string resultStr = string.Empty;
                    string resultMsg = string.Empty;
                    resultMsg += "ParamView:" + Environment.NewLine;
                    for (int i = 0; i < args.Length; i++)
                        resultStr += "" + (i + 1) + " : " + args[i] + Environment.NewLine;
                    resultMsg += resultStr + Environment.NewLine;
                    resultMsg += "- 취소를 누르시면 파라메터가 클립보드로 복사가 되며,\n";
                    resultMsg += "  프로그램이 종료가 됩니다.";

                    if (MessageBox.Show(resultMsg, "ZendaRio - ParamView",
                        MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        // Cancel copies just the numbered argument lines, without the header, to
                        // the clipboard and stops the program. Clipboard calls need the STA thread
                        // that Main declares.
                        Clipboard.Clear();
                        Clipboard.SetText(resultStr);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // An error here also stops startup.
                return false;
            }
        }

        private static bool IsMultipleRun()
        {
            try
            {
                bool createdNew = false;
                // initiallyOwned is true, so the first process creates and owns the named mutex
                // and gets createdNew true. Later processes find the existing mutex and get false.
                _Mutex = new Mutex(true, _ServiceName, out createdNew);
                if (createdNew)
                    return false;

                // 다중실행 불가
                return true;
            }
            catch (Exception e)
            {
                // If the mutex cannot be made, the process carries on as the first instance.
                return false;
            }

        }

        private static void SendMSG(string[] args)
        {
            try
            {
                // Messages go out only while a process with this name is running; otherwise the
                // arguments are dropped.
                if (System.Diagnostics.Process.GetProcessesByName(_ServiceName).Length > 0)
                {
                    // 다른프로그램에서 파일을 이용해 Print - 프린터 실행과는 다름
                    if (args.Length > 1 && args[0].Equals("ZENDARIO_PRINTERSTART"))
                    {
                        // The words between the command and the last argument are concatenated
                        // with no spaces. For {"ZENDARIO_PRINTERSTART","My","Doc","C:\t\a.grp"},
                        // BufferName is "MyDoc". With exactly three arguments it is args[1] alone,
                        // and with two it is the file path itself.
                        string BufferName = args[1];
                        if (args.Length != 3)
                        {
                            for (int i = 2; i < (args.Length - 1); i++)
                            {
                                BufferName += args[i];
                            }
                        }
                        string GroupName = BufferName;
                        // A .grp extension in all lower or all upper case is swapped for .TIF.
                        // Other mixes of case are left as they are.
                        string TIFFile = args[args.Length - 1];
                        TIFFile = TIFFile.Replace(".grp", ".TIF");
                        TIFFile = TIFFile.Replace(".GRP", ".TIF");
                        // An empty group name falls back to the TIF file name without its folder,
                        // for example "a.TIF".
                        if (string.IsNullOrEmpty(GroupName))
                        {
                            GroupName = (new System.IO.FileInfo(TIFFile)).Name;
                        }

                        string str = string.Format("{0}|{1}", GroupName, TIFFile);
                        // cbData counts the Default-encoded bytes plus one for the terminating
                        // null that the LPStr marshalling adds.
                        byte[] sarr = System.Text.Encoding.Default.GetBytes(str);
                        int len = sarr.Length;
                        COPYDATASTRUCT cds;
                        cds.dwData = (IntPtr)SendMSGType.eSM_Print;
                        cds.cbData = len + 1;
                        cds.lpData = str;

                        // The running instance is found by its window title only. If no such
                        // window exists, nothing is sent.
                        IntPtr hWindow = FindWindow(null, "ZendaRio 인포미");
                        if (hWindow != IntPtr.Zero)
                        {
                            SendMessage(hWindow, WM_COPYDATA, 0, ref cds);
                        }
                    }
                    // 웹에서 실행
                    if (args.Length == 1 && args[0].Substring(0, 14).Equals("zendariouri://"))
                    {
                        // A link passed as one argument has %20 turned back into spaces and is
                        // split into words. Two words carry only the encrypted token, which is
                        // sent under ShowMain. Longer links carry a box key, fax keys and the
                        // token as the fourth word.
                        args = args[0].Replace("%20", " ").Split(' ');
                        string decStr = string.Empty;
                        string str = string.Empty;

                        if (args.Length == 2)
                        {
                            decStr = ClsAES256.Decrypt(args[1]);
                            // The command part after "zendariouri://" is upper-cased, and
                            // the decrypted text after its first 17 characters is sent, as
                            // "COMMAND|value".
                            str = string.Format("{0}|{1}", args[0].Substring(14).ToUpper(), decStr.Substring(17));
                            byte[] sarr = System.Text.Encoding.Default.GetBytes(str);
                            int len = sarr.Length;
                            COPYDATASTRUCT cds = new COPYDATASTRUCT();
                            cds.dwData = (IntPtr)SendMSGType.eSM_ShowMain;
                            cds.cbData = len + 1;
                            cds.lpData = str;

                            IntPtr hWindow = FindWindow(null, "ZendaRio 인포미");
                            if (hWindow != IntPtr.Zero)
                            {
                                SendMessage(hWindow, WM_COPYDATA, 0, ref cds);
                            }
                        }
                        else
                        {
                            // With more than two words, the command, args[1], args[2] and the
                            // token tail go out as four fields under the WithTIF tag.
                            decStr = ClsAES256.Decrypt(args[3]);

                            str = string.Format("{0}|{1}|{2}|{3}",
                                                args[0].Substring(14).ToUpper(),
                                                args[1],
                                                args[2],
                                                decStr.Substring(17)
                                                );

                            byte[] sarr = System.Text.Encoding.Default.GetBytes(str);
                            int len = sarr.Length;
                            COPYDATASTRUCT cds = new COPYDATASTRUCT();
                            cds.dwData = (IntPtr)SendMSGType.eSM_WithTIF;
                            cds.cbData = len + 1;
                            cds.lpData = str;

                            IntPtr hWindow = FindWindow(null, "ZendaRio 인포미");
                            if (hWindow != IntPtr.Zero)
                            {
                                SendMessage(hWindow, WM_COPYDATA, 0, ref cds);
                            }
                        }
                    }
                    else
                    {
                        // Reached with no arguments and with any argument list that is not a link,
                        // including a printer start, which therefore gets a WakeMain after its
                        // Print message. WakeMain carries no data, so cbData is 0 and lpData is
                        // null.
                        COPYDATASTRUCT cds;
                        cds.dwData = (IntPtr)SendMSGType.eSM_WakeMain;
                        cds.cbData = 0;
                        cds.lpData = null;

                        IntPtr hWindow = FindWindow(null, "ZendaRio 인포미");
                        if (hWindow != IntPtr.Zero)
                        {
                            SendMessage(hWindow, WM_COPYDATA, 0, ref cds);
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        private static bool IsRunAsAdmin()
        {
            try
            {
                // Under UAC, an administrator's unelevated token is not in the Administrators
                // role, so this returns false until the process runs elevated. Errors also count
                // as not elevated.
                var user = System.Security.Principal.WindowsIdentity.GetCurrent();
                if (user != null)
                    return new System.Security.Principal.WindowsPrincipal(user).IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);

                return false;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Relaunches this executable elevated with the arguments rejoined, quoted, then exits
        /// this process. If the UAC prompt is declined, Start throws, the exception is swallowed,
        /// and Main returns.
        /// </summary>
        private static void RunNewZendaRio(string[] args)
        {
            try
            {
                string argStr = string.Empty;

                // Each argument quoted, so a path holding a space stays one argument.
                for (int i = 0; i < args.Length; i++)
                {
                    if (i == 0)
                        argStr = SoldaNor.Launcher.fwUtil.QuoteArgument(args[i]);
                    else
                        argStr = argStr + " " + SoldaNor.Launcher.fwUtil.QuoteArgument(args[i]);
                }

                System.Diagnostics.Process process = new System.Diagnostics.Process();
                var sti = new System.Diagnostics.ProcessStartInfo();
                // The runas verb only takes effect through the shell, so UseShellExecute has to
                // stay true.
                sti.UseShellExecute = true;
                sti.FileName = Application.ExecutablePath;
                sti.WorkingDirectory = Environment.CurrentDirectory;
                sti.Verb = "runas";
                sti.Arguments = argStr;
                process.StartInfo = sti;
                process.Start();
                process.Dispose();
                process.Close();

                Application.ExitThread();
                Environment.Exit(0);
            }
            catch (Exception e)
            {
            }
        }

        private static bool InstallPrinterDriver()
        {
            try
            {
                int iRet = 0;
                bool retVal = false;
                string printMsg = "프린터 드라이버를 설치하지 못했습니다.";
                using (ClsPrint prt = new ClsPrint())
                {
                    // Result codes: 1 is success, and -2 adds a note about the missing setup file.
                    // Any other value is shown with its code appended; for example, -1 adds
                    // "(Code: -1)" to the base message.
                    iRet = prt.InstallPrinterDriver();
                    if (iRet == 1)
                        retVal = true;
                    if (iRet == -2)
                    {
                        printMsg += "ZendaRio_PrnDrvSetup 파일이 존재하지 않습니다.";
                        retVal = false;
                        MessageBox.Show(printMsg, "ZendaRio 인포미");
                    }
                    else if (iRet != 1)
                    {
                        printMsg = printMsg + "(Code: " + iRet + ")";
                        retVal = false;
                        MessageBox.Show(printMsg, "ZendaRio 인포미");
                    }
                    return retVal;
                }
            }
            catch (Exception e)
            {
                // An exception shows a separate message suggesting a reboot and reports failure.
                MessageBox.Show("프린터 드라이버를 설치하지 못했습니다.\n재부팅후 다시 시작해주시기 바랍니다.", "ZendaRio 인포미");
                return false;
            }
        }

        /// <summary>
        /// 프로그램 시작시, 파라메터 체크 및 이벤트 처리
        /// </summary>
        /// <param name="args"></param>
        private static void ProcessParameter(string[] args)
        {
            try
            {
                // No arguments keep the default start form. A single argument, the usual form of a
                // web link, is split on spaces after each %20 becomes a space.
                if (args.Length == 0)
                    return;
                else if (args.Length == 1)
                    args = args[0].Replace("%20", " ").Split(' ');

                // 다른프로그램에서 파일을 이용해 Print - 프린터 실행
                if (args[0].Equals("ZENDARIO_PRINTERSTART"))
                {
                    // The words between the first and last argument are rejoined with single
                    // spaces. For example, "ZENDARIO_PRINTERSTART My Doc C:\t\a.grp" gives "My Doc"
                    // and "C:\t\a.TIF".
                    string BufferName = string.Empty;
                    for (int i = 1; i < (args.Length - 1); i++)
                    {
                        BufferName += args[i];
                        if (i != (args.Length - 2))
                            BufferName += " ";
                    }
                    string TIFFile = args[args.Length - 1];
                    TIFFile = TIFFile.Replace(".grp", ".TIF");
                    TIFFile = TIFFile.Replace(".GRP", ".TIF");

                    // A printer start always opens the send form and hands the TIF file and its
                    // name to TIFMonitor, which is disposed right after.
                    _StartForm = ClsMisc.MainFormType.eMF_FaxSend;
                    using (TIFMonitor monitor = new TIFMonitor())
                    {
                        monitor.AddIgnoreList(TIFFile);
                        monitor.AddTIFWithArgos(BufferName, TIFFile);
                    }
                }
                // 웹에서 실행
                else if (args[0].Substring(0, 14).Equals("zendariouri://"))
                {
                    string loginError = string.Empty;
                    string decStr = string.Empty;
                    // With two words the token is args[1]. Longer links put it in args[3], after
                    // the box key and the fax keys.
                    if (args.Length == 2)
                    {
                        decStr = ClsAES256.Decrypt(args[1]);
                    }
                    else
                    {
                        decStr = ClsAES256.Decrypt(args[3]);
                    }

                    int error_code = 0;
                    // Login uses the decrypted text from its 18th character on. On success, the
                    // upper-cased command after the scheme picks the form, and an unknown command
                    // leaves _StartForm as it was.
                    bool bLogin = ClsMisc.LoginWithWebToken(decStr.Substring(17), out loginError, out error_code);
                    if (bLogin)
                    {
                        if (args[0].Substring(14).ToUpper().Equals("SENDFAX"))
                        {
                            _StartForm = ClsMisc.MainFormType.eMF_FaxSend;
                        }
                        else if (args[0].Substring(14).ToUpper().Equals("FAVORFAX"))
                        {
                            _StartForm = ClsMisc.MainFormType.eMF_FavorFax;
                        }
                        else if (args[0].Substring(14).ToUpper().Equals("RESENDFAX")) // 재전송
                        {
                            _StartForm = ClsMisc.MainFormType.eMF_FaxSend;
                            // A resend downloads the faxes named by the box key and the fax keys
                            // before the main form opens.
                            string boxKey = args[1];
                            // The fax keys in args[2] are separated by semicolons.
                            string[] faxKeys = args[2].Split(';');
                            int retCode;
                            ClsMisc.DownloadTIF(boxKey, faxKeys, out retCode);
                        }
                    }
                    else
                    {
                        // Codes 80 and 81 get their own messages asking for a new login, and other
                        // codes get none. Every failed login then ends the process.
                        if(error_code == 80)
                        {
                            MessageBox.Show("토큰이 만료되었습니다.\n다시 로그인해주세요.", "ZendaRio 인포미");
                        }
                        else if(error_code == 81)
                        {
                            MessageBox.Show("다른 기기에서 로그인되었습니다.\n다시 로그인해주세요.", "ZendaRio 인포미");
                        }

                        Application.ExitThread();
                        Environment.Exit(0);
                    }
                }
            }
            catch (Exception e)
            {
            }
        }


    }
}
