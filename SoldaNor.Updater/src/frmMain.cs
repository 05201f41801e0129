/*
 * Shows the update history from the server, finds which server-listed files differ from those in
 * the install folder, downloads each of them into that folder, and starts the agent when the user
 * presses OK. The constructor reads the server address and version from ZendaRio.ini and the
 * install and executable paths from the registry. The first Shown event checks those four values
 * and starts procStatus on a background thread. procStatus requests the history, then the file
 * list, passes the list to getUpdateFile and hands the result to downloadUpdateFile, which calls
 * copyDownloadFile for each file. The worker touches form controls only through the Invoke-based
 * setters, and btn_OK becomes visible only after every selected file has been written.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using SoldaNor.Launcher;
using SoldaNor.Launcher.Models;
using SoldaNor.Updater.Models;

namespace SoldaNor.Updater
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Server address and client version from the WEBFAX section of the INI file. A value stays
        /// empty if reading fails before it is assigned.
        /// </summary>
        private string _WebIP = string.Empty;
        private string _Version = string.Empty;
        /// <summary>
        /// The folder the update searches and writes into, and the program started afterwards. Both
        /// are read from the registry.
        /// </summary>
        private string _InstallPath = string.Empty;
        private string _ExecPath = string.Empty;
        private Thread _StatusThread;
        /// <summary>
        /// Command-line arguments, passed on quoted to the program at _ExecPath.
        /// </summary>
        private string[] _WelladexParam;
        /// <summary>
        /// Set on the first Shown event so the update runs only once.
        /// </summary>
        private bool _IsApplicationStart;
        /// <summary>
        /// Pointer position at the last press on the top panel or logo. Both drag handlers share
        /// it.
        /// </summary>
        private Point _MouseDownPoint;

        /// <summary>
        /// One delegate per UI setter below, so each setter can call itself again on the UI thread.
        /// </summary>
        private delegate void UpdateInfoCallback(string updateInfo);
        private delegate void StatusTextCallback(string statusText);
        private delegate void DownloadFileCountTextCallback(string downloadFileText);
        private delegate void DownloadFileNameTextCallback(string downloadFileText);
        private delegate void DownloadFileProgressCallback(int ProgressBarValue);
        private delegate void UpdateCompleteButtonCallback(Boolean ButtonVisible);

        /// <summary>
        /// Field order matches the Win32 RECT layout (left, top, right, bottom), which SendMessage
        /// reads by position. The public constructor turns a Rectangle's width and height into
        /// right and bottom edges.
        /// </summary>
        private struct RECT
        {
            public readonly int Left;
            public readonly int Top;
            public readonly int Right;
            public readonly int Bottom;

            private RECT(int left, int top, int right, int bottom)
            {
                Left = left;
                Top = top;
                Right = right;
                Bottom = bottom;
            }

            public RECT(Rectangle r) : this(r.Left, r.Top, r.Right, r.Bottom) { }
        }
        private const int EM_SETRECT = 179;
        /// <summary>
        /// Passes the RECT by reference with EM_SETRECT, which sets the formatting rectangle of an
        /// edit control.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        private static extern int SendMessageRefRect(IntPtr hWnd, uint msg, int wParam, ref RECT rect);

        /// <summary>
        /// 생성자
        /// </summary>
        public frmMain(string[] args)
        {
            InitializeComponent();
            // rBox_UpdateInfo_ReadOnlyChanged reacts to this change by making the background white
            // instead of the read-only grey.
            rBox_UpdateInfo.ReadOnly = true;

            _WelladexParam = args;
            // These values are read here, before Shown starts the worker that uses them.
            getINI();
            getRegistry();

            SetPadding(rBox_UpdateInfo, new Padding(5, 5, 5, 5));
        }

        #region private Method

        /// <summary>
        /// 기본 환경 설정
        /// </summary>
        private void getINI()
        {
            // Any failure, such as a missing file, section or key, is swallowed. Fields assigned
            // before the failure keep their values, and any that stay empty make BeginStatus exit.
            try
            {
                IniFile objIni = new IniFile();
                objIni.Load(Application.StartupPath + @"\ZendaRio.ini", false);
                _WebIP = objIni["WEBFAX"]["WEB_IP"];
                _Version = objIni["WEBFAX"]["VER"];
            }
            catch
            {
            }
        }

        /// <summary>
        /// 설치경로 불러오기
        /// </summary>
        private void getRegistry()
        {
            _InstallPath = fwUtil.GetRegistryKeyValue("SOFTWARE\\SoldaNor", "InstallPath");
            _ExecPath = fwUtil.GetRegistryKeyValue("SOFTWARE\\SoldaNor", "ExecPath");
        }

        /// <summary>
        /// Update History Text 출력
        /// </summary>
        private void UpdateInfoText(string updateInfo)
        {
            // Called from the worker thread. Invoke runs this same method on the UI thread and
            // waits until the text is set. Each entry after the first is appended on a new line.
            if (this.rBox_UpdateInfo.InvokeRequired)
            {
                UpdateInfoCallback d = new UpdateInfoCallback(UpdateInfoText);
                this.Invoke(d, new object[] { updateInfo });
            }
            else
            {
                rBox_UpdateInfo.Text = rBox_UpdateInfo.Text.Length > 0 ? rBox_UpdateInfo.Text + Environment.NewLine + updateInfo : updateInfo;
            }
        }

        /// <summary>
        /// Upate Status Text 출력
        /// </summary>
        private void StatusText(string statusText)
        {
            // Same pattern as UpdateInfoText, but it replaces the label text instead of appending
            // to it.
            if (this.lbl_Status.InvokeRequired)
            {
                StatusTextCallback d = new StatusTextCallback(StatusText);
                this.Invoke(d, new object[] { statusText });
            }
            else
            {
                lbl_Status.Text = statusText;
            }
        }

        /// <summary>
        /// Download File Count Text 출력
        /// </summary>
        private void DownloadFileCountText(string downloadFileText)
        {
            if (this.lbl_FileCount.InvokeRequired)
            {
                DownloadFileCountTextCallback d = new DownloadFileCountTextCallback(DownloadFileCountText);
                this.Invoke(d, new object[] { downloadFileText });
            }
            else
            {
                lbl_FileCount.Text = downloadFileText;
            }
        }

        /// <summary>
        /// Download File Name Text 출력
        /// </summary>
        private void DownloadFileNameText(string downloadFileText)
        {
            if (this.lbl_UnitFile.InvokeRequired)
            {
                DownloadFileNameTextCallback d = new DownloadFileNameTextCallback(DownloadFileNameText);
                this.Invoke(d, new object[] { downloadFileText });
            }
            else
            {
                lbl_UnitFile.Text = downloadFileText;
            }
        }

        /// <summary>
        /// Update Progressbar 진행
        /// </summary>
        private void DownloadFileProgress(int ProgressBarValue)
        {
            if (this.pgb_File.InvokeRequired)
            {
                DownloadFileProgressCallback d = new DownloadFileProgressCallback(DownloadFileProgress);
                this.Invoke(d, new object[] { ProgressBarValue });
            }
            else
            {
                // Update repaints the bar immediately, because the worker moves through 60, 90 and
                // 100 within one file.
                pgb_File.Value = ProgressBarValue;
                pgb_File.Update();
            }
        }

        /// <summary>
        /// Button Visible
        /// </summary>
        private void UpdateCompleteButton(Boolean ButtonVisible)
        {
            // Checks the thread of lbl_Status. That is the form's UI thread, which also owns
            // btn_OK.
            if (this.lbl_Status.InvokeRequired)
            {
                UpdateCompleteButtonCallback d = new UpdateCompleteButtonCallback(UpdateCompleteButton);
                this.Invoke(d, new object[] { ButtonVisible });
            }
            else
            {
                btn_OK.Visible = ButtonVisible;
            }
        }

        /// <summary>
        /// 공용 메시지박스 출력
        /// </summary>
        private void ShowMessageBox(string text, MessageBoxButtons msgBoxButton, MessageBoxIcon msgBoxIcon)
        {
            // Called directly from the worker thread. It blocks that thread until the user closes
            // the box, so the update waits on each message.
            MessageBox.Show(text, "더존ZendaRio", msgBoxButton, msgBoxIcon);
        }

        #endregion

        #region Transaction Area

        /// <summary>
        /// 패치프로세스 시작
        /// </summary>
        private void BeginStatus()
        {
            // Any empty setting stops the updater after a 3-second pause. Shown runs on the UI
            // thread, so the window is blocked during that pause.
            if (_WebIP.Length == 0 || _Version.Length == 0 || _InstallPath.Length == 0 || _ExecPath.Length == 0)
            {
                Thread.Sleep(3000);
                Application.Exit();
                return;
            }

            _StatusThread = new Thread(new ThreadStart(procStatus));
            // A background thread does not keep the process alive once the form exits.
            _StatusThread.IsBackground = true;
            _StatusThread.Start();
        }

        /// <summary>
        /// 패치 프로세스
        /// </summary>
        private void procStatus()
        {
            Thread.Sleep(1000);

            #region 업데이트 내역 가져오기

            byte[] result = null;
            string strErrMsg = string.Empty;
            Boolean resultRequest = true;

            reqUpdateHistory updateHistory = new reqUpdateHistory();
            updateHistory.actionType = "getUpdateHistory";

            using (ClsRestAPI restAPI = new ClsRestAPI())
            {
                // A failed history request is not reported. The update goes on to the file list
                // either way.
                resultRequest = restAPI.UpdateHistory_PostRequest(_WebIP + "/pc-app/update", updateHistory, string.Empty, out result, out strErrMsg);
            }

            if (resultRequest)
            {
                retUpdateHistory retHistory = JsonConvert.DeserializeObject<retUpdateHistory>(System.Text.Encoding.UTF8.GetString(result));

                for (int i = 0; i < retHistory.historyList.Count; i++)
                {
                    // Each entry becomes a heading line with a bullet, the formatted distDate, a
                    // label and the version in parentheses, followed by its history text and a
                    // trailing newline. UpdateInfoText also inserts a newline between entries, so
                    // consecutive entries end up separated by a blank line.
                    StringBuilder strBuilder = new StringBuilder();
                    strBuilder.Append("■ ");
                    strBuilder.Append(fwUtil.GetPatternString(retHistory.historyList[i].distDate, "####-##-##"));
                    strBuilder.Append(" ");
                    strBuilder.Append("업데이트 내역");
                    strBuilder.Append("(V");
                    strBuilder.Append(retHistory.historyList[i].version);
                    strBuilder.Append(")");
                    strBuilder.Append(Environment.NewLine);
                    strBuilder.Append(retHistory.historyList[i].history);
                    strBuilder.Append(Environment.NewLine);

                    UpdateInfoText(strBuilder.ToString());
                }
            }

            #endregion

            #region 파일 리스트 가져오기

            // Reset so that values from the history request cannot carry over into the file-list
            // result.
            result = null;
            strErrMsg = string.Empty;
            resultRequest = true;

            reqGetFileInfoList fileInfoList = new reqGetFileInfoList();
            fileInfoList.actionType = "getFileInfoList";

            using (ClsRestAPI restAPI = new ClsRestAPI())
            {
                resultRequest = restAPI.UpdateInfoList_PostRequest(_WebIP + "/pc-app/update", fileInfoList, string.Empty, out result, out strErrMsg);
            }

            if (resultRequest)
            {
                retGetFileInfoList retFileInfoList = JsonConvert.DeserializeObject<retGetFileInfoList>(System.Text.Encoding.UTF8.GetString(result));

                // null here means getUpdateFile failed, and an empty list means every file is
                // current. With null, nothing more happens and the OK button stays hidden.
                List<GetFileInfoListItem> arrUpdateFileInfoListItem = getUpdateFile(retFileInfoList);

                // With nothing to download the update is complete at once, and OK starts the agent.
                if (arrUpdateFileInfoListItem != null)
                {
                    downloadUpdateFile(arrUpdateFileInfoListItem);
                }
            }
            else
            {
                // Only a failed file-list request is reported here. After it the OK button stays
                // hidden.
                ShowMessageBox("[ERROR] " + strErrMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }
            #endregion
        }

        /// <summary>
        /// 로컬Update 파일 리스트 가져오기
        /// </summary>
        private List<GetFileInfoListItem> getUpdateFile(retGetFileInfoList updateFileInfoList)
        {
            // Every listed file is examined, and all that differ are collected in server order.
            // Any exception, including one from a missing list or an unreadable folder, returns
            // null.
            try
            {
                List<GetFileInfoListItem> filesToUpdate = new List<GetFileInfoListItem>();

                DirectoryInfo dir = new DirectoryInfo(_InstallPath);

                for (int i = 0; i < updateFileInfoList.fileInfoList.Count; i++)
                {
                    // The server's file name is used as a search pattern in the install folder
                    // only. Only the first match is checked.
                    FileInfo[] files = dir.GetFiles(updateFileInfoList.fileInfoList[i].fileName, System.IO.SearchOption.TopDirectoryOnly);

                    if (files.Length != 0)
                    {
                        FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(files[0].FullName);

                        // A file without a version resource is left out, so it is never replaced.
                        // A listed file that is not found at all is always downloaded.
                        if (fvi.FileVersion != null)
                        {
                            StringBuilder pBuilder = new StringBuilder();
                            pBuilder.Append(fvi.FileMajorPart.ToString());
                            pBuilder.Append(".");
                            pBuilder.Append(fvi.FileMinorPart.ToString());
                            pBuilder.Append(".");
                            pBuilder.Append(fvi.FileBuildPart.ToString());
                            pBuilder.Append(".");
                            pBuilder.Append(fvi.FilePrivatePart.ToString());

                            if (pBuilder.ToString() != updateFileInfoList.fileInfoList[i].version)
                            {
                                filesToUpdate.Add(updateFileInfoList.fileInfoList[i]);
                            }
                        }
                    }
                    else
                    {
                        filesToUpdate.Add(updateFileInfoList.fileInfoList[i]);
                    }
                }

                return filesToUpdate;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Padding 적용
        /// </summary>
        public void SetPadding(TextBox textBox, Padding padding)
        {
            //padding left/right 동시에 적용
            var rect = new Rectangle(padding.Left, padding.Top, textBox.ClientSize.Width - padding.Left - padding.Right, textBox.ClientSize.Height - padding.Top - padding.Bottom);
            // Example: a 300x100 client area with padding 5 gives left 5, top 5, right 295, bottom
            // 95. EM_SETRECT takes effect only on a multiline edit control.
            var r = new RECT(rect);
            SendMessageRefRect(textBox.Handle, EM_SETRECT, 0, ref r);
        }

        /// <summary>
        /// 업데이트 진행할 파일 다운로드
        /// </summary>
        private void downloadUpdateFile(List<GetFileInfoListItem> arrUpdateFileInfoListItem)
        {
            // Files are fetched one per request, in list order. The first failure of any kind
            // shows a message and stops the loop, leaving already written files in place and the
            // OK button hidden.
            try
            {
                for (int i = 0; i < arrUpdateFileInfoListItem.Count; i++)
                {
                    // With 5 files, the second one shows (2/5).
                    DownloadFileCountText("(" + (i + 1).ToString() + "/" + arrUpdateFileInfoListItem.Count.ToString() + ")");
                    // The bar is set to 60 before the request, 90 once the server returns the
                    // data, and 100 after the file is written.
                    DownloadFileProgress(60);
                    DownloadFileNameText(arrUpdateFileInfoListItem[i].fileName);

                    reqDownloadFiles downloadFiles = new reqDownloadFiles();
                    downloadFiles.actionType = "downloadFiles";
                    // Only one key is sent per request, so only fileList[0] of the response is
                    // used.
                    downloadFiles.fileKeyList = new List<string> { arrUpdateFileInfoListItem[i].fileKey };

                    byte[] result = null;
                    string strErrMsg = string.Empty;
                    Boolean resultRequest = true;

                    using (ClsRestAPI restAPI = new ClsRestAPI())
                    {
                        resultRequest = restAPI.UpdateFile_PostRequest(_WebIP + "/pc-app/update", downloadFiles, string.Empty, out result, out strErrMsg);
                    }

                    if (resultRequest)
                    {
                        // The response is read as UTF-8 JSON.
                        retDownloadFiles retFileData = JsonConvert.DeserializeObject<retDownloadFiles>(System.Text.Encoding.UTF8.GetString(result));

                        switch (retFileData.retCode)
                        {
                            case "10":
                                DownloadFileProgress(90);
                                // A failed write has already shown its own message, so the loop
                                // just ends.
                                if (!copyDownloadFile(arrUpdateFileInfoListItem[i].fileName, retFileData.fileList[0].fileData))
                                    return;
                                DownloadFileProgress(100);
                                break;
                            case "90":
                                ShowMessageBox("[ERROR] 지원하지 않는 기능입니다.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case "91":
                                ShowMessageBox("[ERROR] 요청정보가 잘못되었습니다.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case "92":
                                ShowMessageBox("[ERROR] 잘못된 요청입니다.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case "99":
                                ShowMessageBox("[ERROR] 서버 오류가 발생했습니다.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case "98":
                                // Code 98 also ends the update, as does every code other than 10.
                                ShowMessageBox("[INFO] 서버 점검 또는 업데이트 중입니다.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            default:
                                ShowMessageBox("[ERROR] 서버 오류가 발생했습니다.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }

                        // A file not updated stops here, so the agent is not started on old files.
                        if (retFileData.retCode != "10")
                            return;
                    }
                    else
                    {
                        ShowMessageBox("[ERROR] " + strErrMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Reached only when every selected file was written. An empty list reaches this
                // point straight away.
                Thread.Sleep(1000);
                StatusText("Complete...");

                // Showing OK is what lets the user start the agent.
                UpdateCompleteButton(true);
            }
            catch (Exception ex)
            {
                ShowMessageBox("[ERROR] " + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }
        }

        /// <summary>
        /// 다운로드 파일 복사
        /// </summary>
        private bool copyDownloadFile(string fileName, string fileData)
        {
            try
            {
                // The trailing separator makes the prefix check exact. With install folder C:\App,
                // the path C:\App2\x.dll does not start with C:\App\ and is refused.
                string basePath = Path.GetFullPath(_InstallPath + @"\");
                string targetPath = Path.GetFullPath(_InstallPath + @"\" + fileName);

                // fileName comes from the server. A name such as ..\x.dll resolves outside the
                // folder, and an empty name resolves to the folder itself, so both throw before
                // anything is written. Case is ignored, as in Windows paths.
                if (!targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) || targetPath.Length <= basePath.Length)
                {
                    throw new IOException("Invalid file name: " + fileName);
                }

                // Overwrites any existing file. Invalid Base64 throws a FormatException, which the
                // catch turns into a message and false.
                File.WriteAllBytes(targetPath, Convert.FromBase64String(fileData));
                return true;
            }
            catch (Exception ex)
            {
                ShowMessageBox("[ERROR] " + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// 업데이트 완료 후 에이전트 실행
        /// </summary>
        private void ExecuteAgent()
        {
            // Arguments are joined with single spaces and each one is quoted, so an argument
            // holding a space stays one argument.
            StringBuilder pBuilder = new StringBuilder();

            for (int i = 0; i < _WelladexParam.Length; i++)
            {
                if (i > 0)
                {
                    pBuilder.Append(" ");
                }
                pBuilder.Append(fwUtil.QuoteArgument(_WelladexParam[i]));
            }

            // The agent is started without waiting for it. btn_OK_Click then closes the updater.
            System.Diagnostics.Process.Start(_ExecPath, pBuilder.ToString());
        }

        #endregion

        #region EventControl Area

        /// <summary>
        /// Draws a 1-pixel grey border on all four sides of the panel.
        /// </summary>
        private void pn_Status_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);

            int borderWidth = 1;
            Color borderColor = Color.FromArgb(198, 198, 198);

            ControlPaint.DrawBorder(
                e.Graphics,
                pn_Status.ClientRectangle,
                borderColor, borderWidth, ButtonBorderStyle.Solid,
                borderColor, borderWidth, ButtonBorderStyle.Solid,
                borderColor, borderWidth, ButtonBorderStyle.Solid,
                borderColor, borderWidth, ButtonBorderStyle.Solid);
        }

        private void pn_UpdateInfo_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);

            int borderWidth = 1;
            Color borderColor = Color.FromArgb(198, 198, 198);

            ControlPaint.DrawBorder(
                e.Graphics,
                pn_UpdateInfo.ClientRectangle,
                borderColor, borderWidth, ButtonBorderStyle.Solid,
                borderColor, borderWidth, ButtonBorderStyle.Solid,
                borderColor, borderWidth, ButtonBorderStyle.Solid,
                borderColor, borderWidth, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Shown can fire again, but the update starts only once.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            if (!_IsApplicationStart)
            {
                BeginStatus();
            }

            _IsApplicationStart = true;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Starts the agent, then waits half a second before closing the updater.
            ExecuteAgent();

            Thread.Sleep(500);
            Application.ExitThread();
            Application.Exit();
        }

        private void pn_Top_MouseDown(object sender, MouseEventArgs e) => _MouseDownPoint = new Point(e.X, e.Y);
        private void pn_Top_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves the window by how far the pointer has moved from where it was pressed.
            // Pressing at (10,10) and moving to (15,12) shifts the window 5 right and 2 down.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                Location = new Point(this.Left - (this._MouseDownPoint.X - e.X), this.Top - (this._MouseDownPoint.Y - e.Y));
            }
        }

        private void pb_Logo_MouseDown(object sender, MouseEventArgs e) => _MouseDownPoint = new Point(e.X, e.Y);
        private void pb_Logo_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                Location = new Point(this.Left - (this._MouseDownPoint.X - e.X), this.Top - (this._MouseDownPoint.Y - e.Y));
            }
        }

        /// <summary>
        /// Every key pressed in the history box is marked as handled, in addition to the box being
        /// ReadOnly.
        /// </summary>
        private void rBox_UpdateInfo_KeyDown(object sender, KeyEventArgs e) => e.Handled = true;

        private void rBox_UpdateInfo_ReadOnlyChanged(object sender, EventArgs e)
        {
            if (rBox_UpdateInfo.ReadOnly)
                rBox_UpdateInfo.BackColor = Color.FromKnownColor(KnownColor.White);
        }

        private void frmMain_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel grey border around the form's client area.
            Color borderColor = Color.FromArgb(198, 198, 198);

            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, borderColor, ButtonBorderStyle.Solid);
        }
        #endregion
    }
}
