/*
 * Runs the borderless login window: the user's ID and password go through CheckData, then
 * LoginHandler.ExecuteLogin, and on success the toggle states and AES-encrypted credentials are
 * written through AccountConfig before loginEventHandler is raised and the dialog returns OK. On
 * load, stored values are decrypted and pre-filled, and when auto-login is on with both an ID and
 * a password, the login path runs at once. Both text boxes show placeholder text that is swapped
 * out on Enter and back in on Leave, and CheckData strips it before testing for empty input. The
 * form is dragged by three mouse handlers that share formMove and start_point.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.Web;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// 로그인폼
    /// </summary>
    public partial class frmLogin : Form
    {
        /// <summary>
        /// True only between a left-button press and release on the form; MouseMove moves the
        /// window only while it is set.
        /// </summary>
        private bool formMove;
        private Point start_point;

        /// <summary>
        /// 기본 생성자 입니다.
        /// </summary>
        public frmLogin()
        {
            InitializeComponent();
            // Path.Combine gives the same path on Windows; Mono's image loader takes no "\" in a path.
            string imgPath = System.IO.Path.Combine(Application.StartupPath, "logo.png");
            // The logo is read from logo.png in the application's startup folder, not from the
            // embedded resources.
            pb_Logo.Load(imgPath);            

            //////배경화면 글씨 여백 수정
            pb_Logo.SizeMode = PictureBoxSizeMode.CenterImage;

            // Form 드래그 이동                
            this.MouseDown += (o, e) =>
            {
                // start_point is the grab point in client coordinates. It stays valid because the form
                // moves along with the cursor.
                if (e.Button == MouseButtons.Left) { formMove = true; start_point = e.Location; }
            };

            this.MouseMove += (o, e) =>
            {
                if (formMove)
                {
                    // Shifts the form by the cursor's offset from the grab point. Example:
                    // Location (100,100), grab at (20,10), cursor now at client (25,13), so the
                    // new Location is (105,103) and the grab point is back under the cursor.
                    this.Location = new Point(Location.X + e.X - start_point.X, Location.Y + e.Y - start_point.Y);
                }
            };

            this.MouseUp += (o, e) =>
            {
                if (e.Button == MouseButtons.Left) { formMove = false; start_point = e.Location; }
            };

            // Double-buffered user painting lets frmLogin_Paint draw the separator line without
            // flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        // 유효성검사 메소드
        /// <summary>
        /// 이 메소드는 사용자가 입력한 아이디, 비밀번호의 유효성을 검사합니다.
        /// </summary>
        public bool CheckData()
        {
            // Checks run in a fixed order: empty ID, admin ID, empty password. The first failure
            // shows one AlertDialog, focuses the box at fault and returns false.
            try
            {
                /// 아이디 유효성 검사
                if (string.IsNullOrEmpty(txtBox_ID.Text.Replace("아이디를 입력하세요.", "")))
                {
                    AlertDialog dlgID = new AlertDialog("로그인", "아이디를 입력해주세요.", AlertDialog.AlertType.OK);
                    dlgID.ShowDialog();
                    txtBox_ID.Focus();
                    return false;
                }
                // 아이디가 관리자 계정일 경우 확인
                if (txtBox_ID.Text.ToLower().Equals("admin"))
                {
                    // Reached for any casing of "admin", because the ID is lowered before the
                    // comparison.
                    AlertDialog dlgAdmin = new AlertDialog("로그인", "관리자 아이디는 ZendaRio 인포미에서 로그인 할 수 없습니다.", AlertDialog.AlertType.OK);
                    dlgAdmin.ShowDialog();
                    txtBox_ID.Focus();
                    return false;
                }
                /// 비밀번호 유효성 검사
                if (string.IsNullOrEmpty(txtBox_PW.Text.Replace("비밀번호를 입력하세요.", "")))
                {
                    AlertDialog dlgPW = new AlertDialog("로그인", "비밀번호를 입력해주세요.", AlertDialog.AlertType.OK);
                    dlgPW.ShowDialog();
                    txtBox_PW.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged through ClsError and counts as failed validation, so the
                // login does not go ahead.
                using (ClsError _error = new ClsError())
                {
                    _error.ErrorLogFileSave(ex);
                }

                return false;
            }
        }

        /// <summary>
        /// Locks the close button, the login button and both text boxes while a login request runs;
        /// the two toggles are left as they are.
        /// </summary>
        private void EnableLoginControl(bool isEnable)
        {
            try
            {
                pb_Close.Enabled = isEnable;
                pb_Login.Enabled = isEnable;
                txtBox_ID.Enabled = isEnable;
                txtBox_PW.Enabled = isEnable;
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
        /// The placeholder is cleared only if it is still there, so text the user typed survives a
        /// re-focus.
        /// </summary>
        private void txtBox_ID_Enter(object sender, EventArgs e)
        {
            if (txtBox_ID.Text == "아이디를 입력하세요.")
            {
                txtBox_ID.Text = "";
                txtBox_ID.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// An empty box gets the placeholder back, drawn in light gray (188,188,188).
        /// </summary>
        private void txtBox_ID_Leave(object sender, EventArgs e)
        {
            if (txtBox_ID.Text == "")
            {
                txtBox_ID.Text = "아이디를 입력하세요.";
                txtBox_ID.ForeColor = Color.FromArgb(188, 188, 188);
            }
        }

        /// <summary>
        /// Masking is switched back on here because Leave turns it off to show the placeholder as
        /// readable text.
        /// </summary>
        private void txtBox_PW_Enter(object sender, EventArgs e)
        {
            if (txtBox_PW.Text == "비밀번호를 입력하세요.")
            {
                txtBox_PW.Text = "";
                txtBox_PW.ForeColor = Color.Black;
                txtBox_PW.UseSystemPasswordChar = true;
            }
        }

        private void txtBox_PW_Leave(object sender, EventArgs e)
        {
            if (txtBox_PW.Text == "")
            {
                txtBox_PW.Text = "비밀번호를 입력하세요.";
                txtBox_PW.ForeColor = Color.FromArgb(188, 188, 188);
                txtBox_PW.UseSystemPasswordChar = false;
            }
        }

        /// <summary>
        /// Form Close 버튼(Dialog Cancel) 이벤트 핸들러 입니다.
        /// </summary>
        private void pb_Close_Click(object sender, EventArgs e)
        {
            // For a form opened with ShowDialog, setting DialogResult closes it and returns Cancel
            // to the caller.
            DialogResult = DialogResult.Cancel;            
        }

        /// <summary>
        /// Invoked directly after a successful login, just before DialogResult is set to OK.
        /// </summary>
        public event LoginEventHandler loginEventHandler;
        
        /// <summary>
        /// Login 버튼 이벤트 핸들러 입니다.
        /// </summary>
        private void pb_Login_Click(object sender, EventArgs e)
        {
            try
            {
                LoginHandler _handler = new LoginHandler();

                // Validation runs before the cursor or the controls change, so a failed check
                // leaves the form as it was.
                if (!CheckData()) { return; }

                Cursor.Current = Cursors.WaitCursor;
                EnableLoginControl(false);

                AccountConfig.SESSION_ISVALID = false;

                // The raw box texts are sent; CheckData has made sure neither is empty once the
                // placeholder is stripped.
                if (_handler.ExecuteLogin(txtBox_ID.Text, txtBox_PW.Text))
                {
                    /// 로그인 성공시 O
                    AccountConfig.WEBFAX_USER_CHECK = toggle_SaveID.Checked;                    
                    // Each toggle state is kept in memory and also written to the WEBFAX section
                    // as "1" or "0".
                    AccountConfig.WriteConfig("WEBFAX", "USER_CHECK", toggle_SaveID.Checked ? "1" : "0");

                    AccountConfig.WEBFAX_USER_AUTOLOGIN = toggle_AutoLogin.Checked;
                    AccountConfig.WriteConfig("WEBFAX", "USER_AUTOLOGIN", toggle_AutoLogin.Checked ? "1" : "0");

                    if (toggle_SaveID.Checked)
                    {
                        // The ID is stored lowercased and encrypted only when saving is on;
                        // otherwise any earlier stored ID is not rewritten.
                        AccountConfig.WriteConfig("WEBFAX", "USER_ID", ClsAES256.Encrypt(txtBox_ID.Text.ToLower()));
                    }

                    if (toggle_AutoLogin.Checked)
                    {
                        AccountConfig.WriteConfig("WEBFAX", "USER_PW", ClsAES256.Encrypt(txtBox_PW.Text));
                    }
                    else
                    {
                        // A password stored by an earlier auto-login is blanked.
                        AccountConfig.WriteConfig("WEBFAX", "USER_PW", "");
                    }

                    // The handler runs first, then setting OK closes the dialog.
                    loginEventHandler();
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    /// 로그인 실패시
                    EnableLoginControl(true);
                    /// 입력한 데이터 Clear
                    txtBox_PW.Focus();
                    // EnableLoginControl(true) runs before Focus, because a disabled box cannot
                    // take focus. The ID is kept and only the password is cleared.
                    txtBox_PW.Text = string.Empty;
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Restores the controls and the cursor, so the form stays usable after an
                // unexpected error.
                EnableLoginControl(true);
                Cursor.Current = Cursors.Default;
                MessageBox.Show("오류가 발생하였습니다.(-1)");
            }
        }

        // 폼에 구분선 그리기
        private void frmLogin_Paint(object sender, PaintEventArgs e)
        {
            // A one-pixel light-gray line at y=42, from x=0 to x=400, below the header logo.
            e.Graphics.DrawLine(new Pen(Color.FromArgb(234, 234, 234), 1), new Point(0, 42), new Point(400, 42));
        }
        private void txtBox_PW_KeyUp(object sender, KeyEventArgs e)
        {
            // Return in the password box takes the same path as clicking the login button.
            if (e.KeyCode == Keys.Return)
            {
                this.pb_Login_Click(this.pb_Login, null);
            }
        }

        /// <summary>
        /// Login Form이 최초 Load되었을 때의 이벤트 핸들러 입니다.
        /// </summary>
        private void frmLogin_Load(object sender, EventArgs e)
        {
            // Must run first, because every AccountConfig field read below comes from the parsed
            // config.
            AccountConfig.ParseConfig();
            string userID, userPW;

            // Both values are decrypted whether or not their toggles are on.
            userID = ClsAES256.Decrypt(AccountConfig.WEBFAX_USER_ID);
            userPW = ClsAES256.Decrypt(AccountConfig.WEBFAX_USER_PW);

            if (AccountConfig.WEBFAX_USER_CHECK)
            {
                toggle_SaveID.SetCheck(true);

                if (string.IsNullOrEmpty(userID))
                {
                    txtBox_ID.Text = "아이디를 입력하세요."; // GUI표현
                    txtBox_ID.ForeColor = Color.FromArgb(188, 188, 188);
                }
                else
                {
                    txtBox_ID.Text = userID;
                    txtBox_ID.ForeColor = Color.Black;
                }
            }

            if (AccountConfig.WEBFAX_USER_AUTOLOGIN)
            {
                toggle_AutoLogin.SetCheck(true);

                // An auto-login flag with no stored password is switched off both in the UI and in
                // the config, so the next load does not try again.
                if (string.IsNullOrEmpty(userPW))
                {
                    txtBox_PW.Text = "비밀번호를 입력하세요."; // GUI표현
                    txtBox_PW.ForeColor = Color.FromArgb(188, 188, 188);

                    toggle_AutoLogin.SetCheck(false);
                    AccountConfig.WEBFAX_USER_AUTOLOGIN = false;
                    AccountConfig.WriteConfig("WEBFAX", "USER_AUTOLOGIN", "0");
                }
                else
                {
                    // The password is filled in only when an ID was also stored.
                    if (!string.IsNullOrEmpty(userID))
                    {
                        txtBox_PW.Text = userPW;
                        txtBox_PW.ForeColor = Color.Black;                        
                    }
                }

                if (!string.IsNullOrEmpty(userID) && !string.IsNullOrEmpty(userPW))
                {
                    // Logs in straight from Load with the same validation and storage as a button
                    // click.
                    pb_Login_Click(this, EventArgs.Empty);
                }
            }

            // The designer starts the box masked, so a placeholder shown here is unmasked to make
            // it readable.
            if (txtBox_PW.Text.Equals("비밀번호를 입력하세요."))
            {
                txtBox_PW.UseSystemPasswordChar = false;
            }
            
        }

        private void txtBox_ID_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Both text boxes have TabStop false, so this handler moves focus to the password.
                if (e.KeyData == (Keys.Tab))
                {
                    txtBox_PW.Focus();
                }
            }
            catch (Exception ex)
            {
                using (ClsError _error = new ClsError())
                {
                    _error.ErrorLogFileSave(ex);
                }
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Check Button Click 시 발생 이벤트 핸들러
        /// </summary>
        private void toggle_SaveID_ToggleClick(object sender, EventArgs e)
        {
            try
            {
                // The toggle's state is flipped by hand here. Clearing it is refused while
                // auto-login is on, so a stored ID always backs auto-login.
                if (toggle_SaveID.Checked)
                {
                    if (toggle_AutoLogin.Checked)
                    {
                        AlertDialog dlg = new AlertDialog("인포미 로그인", "자동 로그인을 설정한 경우\n" + "아이디 저장을 해제할 수 없습니다.", AlertDialog.AlertType.OK);
                        dlg.ShowDialog();
                        return;
                    }

                    toggle_SaveID.Checked = false;
                }
                else
                {
                    toggle_SaveID.Checked = true;
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Check Button Click 시 발생 이벤트 핸들러
        /// </summary>
        private void toggle_AutoLogin_ToggleClick(object sender, EventArgs e)
        {
            try
            {
                if (toggle_AutoLogin.Checked)
                {
                    toggle_AutoLogin.Checked = false;
                }
                else
                {
                    // Turning auto-login on also forces ID saving on, both the Checked value and
                    // the drawn state through SetCheck.
                    toggle_AutoLogin.Checked = true;
                    if (!toggle_SaveID.Checked)
                    {
                        toggle_SaveID.Checked = true;
                        toggle_SaveID.SetCheck(true);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
