using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZendaRio.Welladex.Models;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// 비밀번호 변경 안내창
    /// Opened by LoginHandler when the login answers 24 (password expired, changeType "1") or 25
    /// (initial password still in use, changeType "2"). The login itself does not finish: after
    /// this dialog the user signs in again, with the new password when it was changed.
    /// </summary>
    public partial class frmChangePassword : Form
    {
        /// <summary>
        /// "1" = 비밀번호 사용기한 만료(로그인 24), "2" = 초기비밀번호 사용 중(로그인 25)
        /// </summary>
        public string changeType { get; set; }

        /// <summary>
        /// 로그인에 입력한 아이디
        /// </summary>
        public string userID { get; set; }

        private bool formMove = false;
        private Point start_point = new Point(0, 0);

        public frmChangePassword()
        {
            InitializeComponent();

            // The form is borderless and draws its own frame in frmChangePassword_Paint. Double
            // buffering avoids flicker while it is dragged.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        private void frmChangePassword_Load(object sender, EventArgs e)
        {
            try
            {
                // The texts are the login's own messages for 24 and 25 (ClsMisc.GetLoginErrorMsg),
                // one sentence a line.
                string msg;
                switch (changeType)
                {
                    case "1":
                        msg = ClsMisc.GetLoginErrorMsg("24");
                        break;
                    case "2":
                        msg = ClsMisc.GetLoginErrorMsg("25");
                        break;
                    default:
                        msg = "비밀번호를 변경해 주세요.";
                        break;
                }
                lbl_Info.Text = msg.Replace(". ", "." + Environment.NewLine);

                lbl_UserID.Text = userID;

                this.ActiveControl = txtBox_PW;
            }
            catch (Exception ex)
            {
                using (ClsError _error = new ClsError())
                {
                    _error.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 입력값 검사: 세 칸 모두 입력, 새 비밀번호와 확인이 같아야 함
        /// </summary>
        private bool CheckData()
        {
            if (string.IsNullOrEmpty(txtBox_PW.Text))
            {
                AlertDialog alert = new AlertDialog("비밀번호 변경", "현재 비밀번호를 입력해주세요.", AlertDialog.AlertType.OK);
                alert.ShowDialog();
                txtBox_PW.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtBox_NewPW.Text))
            {
                AlertDialog alert = new AlertDialog("비밀번호 변경", "새 비밀번호를 입력해주세요.", AlertDialog.AlertType.OK);
                alert.ShowDialog();
                txtBox_NewPW.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtBox_NewPWConfirm.Text))
            {
                AlertDialog alert = new AlertDialog("비밀번호 변경", "새 비밀번호 확인을 입력해주세요.", AlertDialog.AlertType.OK);
                alert.ShowDialog();
                txtBox_NewPWConfirm.Focus();
                return false;
            }

            if (!txtBox_NewPW.Text.Equals(txtBox_NewPWConfirm.Text))
            {
                AlertDialog alert = new AlertDialog("비밀번호 변경", "새 비밀번호가 일치하지 않습니다.\n다시 입력해주세요.", AlertDialog.AlertType.OK);
                alert.ShowDialog();
                txtBox_NewPWConfirm.Text = string.Empty;
                txtBox_NewPWConfirm.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 비밀번호 변경 요청. Every failure is shown here; true only for retCode "10".
        /// </summary>
        private bool ChangePassword()
        {
            try
            {
                // The login did not finish, so there is no PC app token yet: the session token is
                // sent as it is (empty), and ClsRestAPI then adds no token header.
                byte[] sendByte = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(new ChangePasswordData
                {
                    actionType = "changePassword",
                    userID = userID,
                    userPW = txtBox_PW.Text,
                    newUserPW = txtBox_NewPW.Text
                }));

                byte[] bytesResult = null;
                string msg = string.Empty;
                bool result = true;

                using (ClsRestAPI client = new ClsRestAPI())
                {
                    result = client.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/auth/password", AccountConfig.SESSION_PCAPPTOKEN, sendByte, out bytesResult, out msg);
                }

                if (!result)
                {
                    // 통신 실패
                    AlertDialog alert = new AlertDialog("비밀번호 변경", "서버에 연결하지 못했습니다.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                    return false;
                }

                CommonRetData retData = JsonConvert.DeserializeObject<CommonRetData>(Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesResult)));
                if (retData.retCode.Equals("10"))
                {
                    return true;
                }

                // The server's own message, like the login's other codes.
                string errMsg = string.IsNullOrEmpty(retData.userMsg)
                    ? "비밀번호 변경 중 오류가 발생하였습니다.(" + retData.retCode + ")"
                    : retData.userMsg;
                AlertDialog alertErr = new AlertDialog("비밀번호 변경", errMsg, AlertDialog.AlertType.OK);
                alertErr.ShowDialog();
                return false;
            }
            catch (Exception ex)
            {
                using (ClsError _error = new ClsError())
                {
                    _error.ErrorLogFileSave(ex);
                }

                AlertDialog alert = new AlertDialog("비밀번호 변경", "비밀번호 변경 중 오류가 발생하였습니다.(-1)", AlertDialog.AlertType.OK);
                alert.ShowDialog();
                return false;
            }
        }

        private void pb_OK_Click(object sender, EventArgs e)
        {
            if (!CheckData())
            {
                return;
            }

            bool changed;
            Cursor.Current = Cursors.WaitCursor;
            EnableControls(false);
            try
            {
                changed = ChangePassword();
            }
            finally
            {
                EnableControls(true);
                Cursor.Current = Cursors.Default;
            }

            if (changed)
            {
                AlertDialog alert = new AlertDialog("비밀번호 변경", "비밀번호가 변경되었습니다.\n변경된 비밀번호로 다시 로그인해주세요.", AlertDialog.AlertType.OK);
                alert.ShowDialog();

                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                txtBox_PW.Focus();
            }
        }

        /// <summary>
        /// Locks the input while the request runs.
        /// </summary>
        private void EnableControls(bool isEnable)
        {
            txtBox_PW.Enabled = isEnable;
            txtBox_NewPW.Enabled = isEnable;
            txtBox_NewPWConfirm.Enabled = isEnable;
            pb_OK.Enabled = isEnable;
            pb_Cancle.Enabled = isEnable;
            pb_Close.Enabled = isEnable;
        }

        private void pb_Cancle_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void pb_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmChangePassword_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.None)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void frmChangePassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the next box, and from the last one it confirms. Esc cancels.
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                if (this.ActiveControl == txtBox_NewPWConfirm)
                {
                    pb_OK_Click(pb_OK, EventArgs.Empty);
                }
                else
                {
                    this.SelectNextControl(this.ActiveControl, true, true, false, false);
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                pb_Cancle_Click(pb_Cancle, EventArgs.Empty);
            }
        }

        private void frmChangePassword_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.FromArgb(36, 48, 69)))
            {
                e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
            }
        }

        private void pn_Top_MouseDown(object sender, MouseEventArgs e)
        {
            formMove = true;
            start_point = new Point(e.X, e.Y);
        }

        private void pn_Top_MouseUp(object sender, MouseEventArgs e)
        {
            formMove = false;
        }

        private void pn_Top_MouseMove(object sender, MouseEventArgs e)
        {
            if (formMove)
            {
                Point p = this.PointToScreen(e.Location);
                this.Location = new Point(p.X - start_point.X, p.Y - start_point.Y);
            }
        }
    }
}
