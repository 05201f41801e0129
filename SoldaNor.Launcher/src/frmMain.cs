/*
 * Reads the server address and version from an INI file and the install and executable paths from
 * the registry, then, once the borderless window is first shown, starts a background thread that
 * asks the server for its file list. That thread compares the listed files against those in the
 * install folder and launches either the updater or the main program, passing on the launcher's
 * own command-line arguments, and then exits the application. Status lines from either thread go
 * through rBoxText into the read-only text box; the top panel and logo let the window be dragged.
 */
using SoldaNor.Launcher.Models;
using ZendaRio.Welladex;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SoldaNor.Launcher
{
    public partial class frmMain : Form
    {
        private Thread _StatusThread = null;
        private bool _IsApplicationStart = false;
        private Point _MouseDownPoint;
        /// <summary>
        /// Command-line arguments given to the launcher, forwarded unchanged to whichever program
        /// is started.
        /// </summary>
        private string[] _WelladexParam = null;
        private string _WebIP = String.Empty;
        private string _Version = String.Empty;
        private string _InstallPath = String.Empty;
        private string _ExecPath = String.Empty;
        delegate void rBoxTextCallback(string statusText); 

        [DllImport("User32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        static extern int SendMessageRefRect(IntPtr hWnd, uint msg, int wParam, ref RECT rect);

        /// <summary>
        /// Configuration is loaded here but only checked in BeginStatus, after the window is shown,
        /// so any error written by getINI is visible in the text box first.
        /// </summary>
        public frmMain(string[] args)
        {
            this.InitializeComponent();
            _WelladexParam = args;
            this.getINI();
            this.getRegistry();
            // Setting ReadOnly after InitializeComponent fires rBox1_ReadOnlyChanged, which
            // restores the white background.
            this.rBox1.ReadOnly = true;
            this.SetPadding(rBox1, new Padding(5, 5, 5, 5));
        }

        /// <summary>
        /// Invoke is synchronous, so a worker thread calling this waits until the UI thread has
        /// appended the line.
        /// </summary>
        private void rBoxText(string statusText)
        {
            if(rBox1.InvokeRequired)
            {
                rBoxTextCallback rbox = new rBoxTextCallback(rBoxText);
                this.Invoke(rbox, new object[] { statusText });
                return;
            }

            // Lines after the first are joined with a newline, so the box never starts with a
            // blank line.
            rBox1.Text = rBox1.Text.Length > 0 ? rBox1.Text + Environment.NewLine + statusText : statusText;
        }

        private void getINI()
        {
            try
            {
                IniFile ini = new IniFile();
                // On any load or lookup failure the fields keep their empty defaults, which
                // BeginStatus treats as missing configuration.
                ini.Load(Application.StartupPath + @"\ZendaRio.ini", false);

                _WebIP = ini["WEBFAX"]["WEB_IP"];
                _Version = ini["WEBFAX"]["VER"];
            }
            catch(Exception ex)
            {
                this.rBoxText("[ERROR] " + ex.Message);
            }
        }
        
        private void getRegistry()
        {
            _InstallPath = fwUtil.GetRegistryKeyValue(@"SOFTWARE\SoldaNor", "InstallPath");
            _ExecPath = fwUtil.GetRegistryKeyValue(@"SOFTWARE\SoldaNor", "ExecPath");
        }

        /// <summary>
        /// Called from the Shown handler on the UI thread, so the three-second wait before exiting
        /// blocks the window while it is displayed.
        /// </summary>
        private void BeginStatus()
        {
            // Nullable Check
            if(_WebIP.Length == 0 || _Version.Length == 0 || _InstallPath.Length == 0 || _ExecPath.Length == 0)
            {
                Thread.Sleep(3000);
                Application.Exit();
                return;
            }

            // A background thread does not keep the process alive if the UI closes first.
            _StatusThread = new Thread(new ThreadStart(this.procStatus));
            _StatusThread.IsBackground = true;
            _StatusThread.Start();
        }

        private void procStatus()
        {
            // The one-second pause lets the shown window paint before status text starts arriving.
            Thread.Sleep(1000);
            this.rBoxText("Initialize..");

            reqGetFileInfoList reqGetFileInfoList = new reqGetFileInfoList()
            {
                actionType = "getFileInfoList"
            };

            // FileList 확인
            byte[] encryptReqBytes = fwAES256.EncryptToBytes(JsonConvert.SerializeObject(reqGetFileInfoList));
            byte[] outReceiveBytes = null;
            string outMsg = string.Empty;
            bool isUpdateCheck = true;
            
            using (ClsRestAPI restAPI = new ClsRestAPI())
            {
                isUpdateCheck = restAPI.RestExecute(_WebIP, "/pc-app/update", string.Empty, encryptReqBytes, out outReceiveBytes, out outMsg);
            }

            // 업데이트 체크
            if(isUpdateCheck == true)
            {
                retGetFileInfoList retGetFileInfoList = JsonConvert.DeserializeObject<retGetFileInfoList>(Encoding.UTF8.GetString(fwAES256.DecryptToBytes(outReceiveBytes)));
                int isUpdate = 0;

                // 정상인 경우만 버전 체크
                switch (retGetFileInfoList.retCode)
                {
                    case "10":
                        isUpdate = this.compareServerVersion(retGetFileInfoList);
                        break;
                    case "90":
                        this.rBoxText("[ERROR] 지원하지 않는 기능입니다.");
                        break;
                    case "91":
                        this.rBoxText("[ERROR] 요청정보가 잘못되었습니다.");
                        break;
                    case "92":
                        this.rBoxText("[ERROR] 잘못된 요청입니다.");
                        break;
                    case "99":
                        this.rBoxText("[ERROR] 서버 오류가 발생했습니다.");
                        break;
                    case "98":
                        this.rBoxText("[INFO] 서버 점검 또는 업데이트 중입니다.");
                        break;
                    default:
                        this.rBoxText("[ERROR] 서버 오류가 발생했습니다.");
                        break;
                }

                // 업데이트 필요
                if(isUpdate == 1)
                {
                    this.rBoxText("Execute ZendaRio.Updater...");
                    this.ExecuteUpdater();
                }
                else 
                {
                    this.rBoxText("Execute ZendaRio.Welladex...");
                    this.ExecuteAgent();
                }
            }
            else
            {
                this.rBoxText("[ERROR] " + outMsg);
            }

            // Reached on every path, including request failure, so the launcher never stays open
            // after its one attempt.
            Application.ExitThread();
            Application.Exit();
        }

        /// <summary>
        /// Returns 1 at the first listed file that is missing from the install folder or whose
        /// version differs; an empty list gives 0.
        /// </summary>
        private int compareServerVersion(retGetFileInfoList updateFileInfoList)
        {
            try
            {
                // -1 = ERROR, 0 = UPDATE X, 1 = UPDATE O
                int retValue = 0;

                DirectoryInfo di = new DirectoryInfo(_InstallPath);

                for (int i = 0; i < updateFileInfoList.fileInfoList.Count; i++)
                {
                    FileInfo[] fi = di.GetFiles(updateFileInfoList.fileInfoList[i].fileName, SearchOption.TopDirectoryOnly);

                    if(fi.Length > 0)
                    {
                        FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(fi[0].FullName);

                        // Null Check
                        if (fvi.FileVersion == null)
                            continue;

                        string fileVersion = string.Format("{0}.{1}.{2}.{3}", fvi.FileMajorPart, fvi.FileMinorPart, fvi.FileBuildPart, fvi.FilePrivatePart);

                        // 버전 비교
                        if (fileVersion != updateFileInfoList.fileInfoList[i].version)
                        {
                            retValue = 1;
                            break;
                        }
                    }
                    else
                    {
                        retValue = 1;
                        break;
                    }
                }

                return retValue;
            }
            catch
            {
                // Covers a missing install folder, a null file list or an invalid file name
                // pattern alike.
                return -1;
            }
        }

        private void ExecuteAgent()
        {
            // 프로그램 실행 인수
            var pInfo = "";
            // Arguments are joined with single spaces, each quoted, so one holding a space stays one.
            for (int i = 0; i < _WelladexParam.Length; i++)
            {
                if (i > 0)
                    pInfo += " ";

                pInfo += fwUtil.QuoteArgument(_WelladexParam[i]);
            }

            // 프로그램 실행
            System.Diagnostics.Process.Start(_ExecPath, pInfo);
        }
        

        private void ExecuteUpdater()
        {
            // 프로그램 실행 인수
            var pInfo = "";
            // Builds the same argument string as ExecuteAgent.
            for (int i = 0; i < _WelladexParam.Length; i++)
            {
                if (i > 0)
                    pInfo += " ";

                pInfo += fwUtil.QuoteArgument(_WelladexParam[i]);
            }

            // 프로그램 실행
            // Path.Combine gives the same path on Windows; under Mono a program started by a path with backslashes finds
            // neither its .config nor the assemblies beside it.
            System.Diagnostics.Process.Start(Path.Combine(_InstallPath, "ZendaRio.Updater.exe"), pInfo);
        }

        /// <summary>
        /// EM_SETRECT sets the area in which a multiline edit control lays out text. For a 274×113
        /// client area and padding 5 the rectangle is (5,5) with width 264 and height 103, sent as
        /// right 269 and bottom 108.
        /// </summary>
        public void SetPadding(TextBox textBox, Padding padding)
        {
            Rectangle rect = new Rectangle(padding.Left, 
                                           padding.Top, 
                                           textBox.ClientSize.Width - padding.Left - padding.Right, 
                                           textBox.ClientSize.Height - padding.Top - padding.Bottom);

            RECT rc = new RECT(rect);
            SendMessageRefRect(textBox.Handle, EM_SETRECT, 0, ref rc);
        }

        /// <summary>
        /// Value of the Win32 EM_SETRECT message.
        /// </summary>
        const int EM_SETRECT = 179;
        /// <summary>
        /// Field order matches the Win32 RECT layout so it can be passed by reference to
        /// SendMessage; it holds edges, not width and height.
        /// </summary>
        struct RECT
        {
            public readonly int Left;
            public readonly int Top;
            public readonly int Right;
            public readonly int Bottom;

            private RECT(int left, int top, int right, int bottom)
            {
                this.Left = left;
                this.Top = top;
                this.Right = right;
                this.Bottom = bottom;
            }

            public RECT(Rectangle r) : this(r.Left, r.Top, r.Right, r.Bottom) { }
        }

        private void pn_Top_MouseDown(object sender, MouseEventArgs e)
        {
            // Stored in the clicked control's coordinates; shared with the logo handlers so either
            // can start a drag.
            _MouseDownPoint = new Point(e.X, e.Y);
        }

        private void pn_Top_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // The form moves by the cursor's offset from the press point: pressing at (10,5)
                // and moving to (15,5) shifts the form 5 pixels right. Because the form moves with
                // the cursor, the offset stays near zero between events.
                Location = new Point(this.Left - (_MouseDownPoint.X - e.X), this.Top - (_MouseDownPoint.Y - e.Y));
            }
        }

        private void pb_Logo_MouseDown(object sender, MouseEventArgs e)
        {
            _MouseDownPoint = new Point(e.X, e.Y);
        }

        private void pb_Logo_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                Location = new Point(this.Left - (_MouseDownPoint.X - e.X), this.Top - (_MouseDownPoint.Y - e.Y));
            }
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Shown can be raised again, so the flag makes sure the update thread starts only
            // once.
            if (!_IsApplicationStart)
            {
                this.BeginStatus();
            }
            _IsApplicationStart = true;
        }

        private void rBox1_ReadOnlyChanged(object sender, EventArgs e)
        {
            if (rBox1.ReadOnly)
            {
                // A read-only TextBox otherwise takes the system control colour.
                rBox1.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.White);
            }
        }

        private void frmMain_Paint(object sender, PaintEventArgs e)
        {
            Color cBorder = Color.FromArgb(198, 198, 198);  // 테두리 색상
            // The form has no system border, so a 1-pixel grey outline is drawn; pn_Top starts at
            // (1,1) and is 298 wide in the 300-wide client area, which keeps the line visible.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, cBorder, ButtonBorderStyle.Solid);
        }

        private void pn_rBox_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            int borderSize = 1;  // 테두리 두께
            Color cBorder = Color.FromArgb(198, 198, 198);  // 테두리 색상

            // The panel is 2 pixels larger than the text box it holds at (1,1), leaving a 1-pixel
            // ring on each side for this border.
            ControlPaint.DrawBorder(e.Graphics, pn_rBox.ClientRectangle, cBorder, borderSize, ButtonBorderStyle.Solid, cBorder, borderSize, ButtonBorderStyle.Solid, cBorder, borderSize, ButtonBorderStyle.Solid, cBorder, borderSize, ButtonBorderStyle.Solid);
        }
    }
}
