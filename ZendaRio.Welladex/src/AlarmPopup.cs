/*
 * Shows a borderless, always-on-top notification popup in the bottom-right corner of the primary
 * screen for fax send, receive and other alarm types. The constructor stores the message and type,
 * Load places the form and shows the message, and a timer closes the popup after a configured
 * number of seconds. Clicking the message builds an encrypted token query for the alarm type and
 * opens the web client in Chrome unless the token check reports an expired login.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace ZendaRio.Welladex
{
    public class AlarmPopup : Form
    {
        /// <summary>
        /// Only SendSucess, SendFail and Recv have a case in lbl_Message_Click; the other values
        /// leave the query empty.
        /// </summary>
        public enum AlarmType
        {
            SendSucess, SendFail, Recv, BulkComplete, BulkFail, Approval
        }

        private AlarmType _type;

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label label1;
        private PictureBox pb_Close;
        private Label lbl_Message;
        private Timer timer1;

        public delegate void LogoutHandler(bool checkLogout);
        public event LogoutHandler LogoutEvent;

        /// <summary>
        /// Kept until Load because the label text is only assigned there.
        /// </summary>
        string _msg = string.Empty;
        /// <summary>
        /// 클라이언트의 전송 성공 및 수신 Noti 팝업
        /// </summary>
        /// <param name="type">전송 성공 = 0, 전송 실패 = 1, 수신 = 2</param>
		public AlarmPopup(AlarmType type, string alarmMsg)
        {
            InitializeComponent();

			_msg = alarmMsg;

            _type = type;
        }

        private void AlarmPopup_Load(object sender, EventArgs e)
        {
            try
            {
                //시작표시줄 표시 안되게
                this.ShowInTaskbar = false;

                // 화면 크기 구하기
                Rectangle WorkingArea = Screen.PrimaryScreen.WorkingArea;

                // 폼위치 설정
                int X = WorkingArea.Width - this.Bounds.Width;
                // Subtracting the form size from the working area puts the form at the
                // bottom-right corner, e.g. a 1920x1040 area and a 343x210 form give (1577, 830).
                int Y = WorkingArea.Height - this.Bounds.Height;

                // 폼위치 이동
                this.SetBounds(X, Y, this.Size.Width, this.Size.Height, BoundsSpecified.Location);

                // Only the direct branch also brings the label to front and makes it visible; the
                // invoked branch sets the text alone.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        this.lbl_Message.Text = _msg;

                    }));
                }
                else
                {
                    this.lbl_Message.Text = _msg;
                    this.lbl_Message.BringToFront();
                    this.lbl_Message.Visible = true;
                }

                //타이머
                this.timer1.Interval = (int.Parse(AccountConfig.WEBFAX_ALARM_HIDETERM) + 1) * 1000;
                // The interval adds one second to the configured hide term, so "4" gives 5000 ms;
                // a non-numeric value throws, the catch swallows it and the timer never starts,
                // leaving the popup open until closed.
                this.timer1.Start();
            }
            catch (Exception)
            {
                
            }
        }

        private void lbl_Message_Click(object sender, EventArgs e)
        {
            try
            {
                string startPage    = string.Empty;
                int check_token     = 0;

                // Btype 2 is sent for both send outcomes and btype 1 for Recv, which the inline
                // comment ties to the received-fax inbox.
                switch (_type)
                {
                    case AlarmType.SendSucess:
                        startPage = "?tk=" + ClsAES256.Encrypt(ClsUtil.NowDateTimeMillisecond + ClsMisc.MakeWebToken(out check_token)) + "&btype=2";
                        break;
                    case AlarmType.SendFail:
                        startPage = "?tk=" + ClsAES256.Encrypt(ClsUtil.NowDateTimeMillisecond + ClsMisc.MakeWebToken(out check_token)) + "&btype=2";
                        break;
                    case AlarmType.Recv:
                        startPage = "?tk=" + ClsAES256.Encrypt(ClsUtil.NowDateTimeMillisecond + ClsMisc.MakeWebToken(out check_token)) + "&btype=1";  //팩스 수신알림 클릭시 수신함 바로가기
                        break;
                }

                // The token maker reports its status through check_token; 80 and 81 show a
                // login-expired dialog and return before any browser starts.
                if (check_token == 80)
                {
                    AlertDialog logoutAlert = new AlertDialog("로그인 만료", "토큰이 만료되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                    logoutAlert.ShowDialog();

                    return;
                }
                else if (check_token == 81)
                {
                    AlertDialog logoutAlert = new AlertDialog("로그인 만료", "다른 기기에서 로그인되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                    logoutAlert.ShowDialog();

                    return;
                }

                // For types without a case, startPage is empty and the SSO page opens with no
                // query.
                System.Diagnostics.Process.Start("chrome.exe", FaxConfig.WEBFAX_WEB_IP + "/bizweb/AppSSO.html" + startPage);
            }
            catch (Exception)
            {
            }           
        }

        private void pb_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pb_Close_Paint(object sender, PaintEventArgs e)
        {
            // Width - 1 and Height - 1 keep the one-pixel border inside the control, since
            // DrawRectangle covers one pixel past the given size.
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(36, 48, 69)), new Rectangle(0, 0, pb_Close.Width - 1, pb_Close.Height - 1));
        }

        private void AlarmPopup_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(36, 48, 69)), new Rectangle(0, 0, this.Width - 1, this.Height - 1));
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Closing from the tick also ends the timer, so it fires at most once per popup.
                this.Close();
            }
            catch (Exception)
            {
            } 
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmPopup));
            this.panel1 = new Panel();
            this.pb_Close = new PictureBox();
            this.label1 = new Label();
            this.lbl_Message = new Label();
            this.timer1 = new Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(36, 48, 69);
            this.panel1.Controls.Add(this.pb_Close);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(1, 2);
            this.panel1.Margin = new Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(340, 54);
            this.panel1.TabIndex = 0;
            // 
            // pb_Close
            // 
            this.pb_Close.Image = global::ZendaRio.Welladex.Properties.Resources.btn_close;
            this.pb_Close.Location = new Point(309, 16);
            this.pb_Close.Margin = new Padding(4);
            this.pb_Close.Name = "pb_Close";
            this.pb_Close.Size = new Size(20, 21);
            this.pb_Close.TabIndex = 2;
            this.pb_Close.TabStop = false;
            this.pb_Close.Click += new EventHandler(this.pb_Close_Click);
            this.pb_Close.Paint += new PaintEventHandler(this.pb_Close_Paint);
            // 
            // label1
            // 
            this.label1.Font = new Font("Noto Sans Med", 10.5F, FontStyle.Bold);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(23, 14);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(217, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "ZendaRio 인포미";
            // 
            // lbl_Message
            // 
            this.lbl_Message.Cursor = Cursors.Hand;
            this.lbl_Message.Font = new Font("Noto Sans", 9.75F);
            this.lbl_Message.Location = new Point(10, 81);
            this.lbl_Message.Margin = new Padding(4, 0, 4, 0);
            this.lbl_Message.MaximumSize = new Size(329, 105);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new Size(323, 105);
            this.lbl_Message.TabIndex = 1;
            this.lbl_Message.Text = "샘플상사에게\\n보낸 팩스가\\n전송 성공하였습니다.";
            this.lbl_Message.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_Message.Click += new EventHandler(this.lbl_Message_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // AlarmPopup
            // 
            this.AutoScaleDimensions = new SizeF(10F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(343, 210);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.Name = "AlarmPopup";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new EventHandler(this.AlarmPopup_Load);
            this.Paint += new PaintEventHandler(this.AlarmPopup_Paint);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
