/*
 * Main borderless window of the tray program. After a login it hosts one send view at a time in
 * panel_Form, and it sizes the window, menu images and button layout for the mode in
 * AccountConfig.WEBFAX_FAX_SENDTYPE ("1", "2" or "3"). _StartForm names the current view, and menu
 * clicks compare against it before clearing receivers and calling SetSendFaxForm, which rebuilds
 * the view and then runs SetControls. Other processes reach it through WM_COPYDATA in WndProc.
 * Closing only hides the window to the tray, DoLogout stops the folder monitor and alarm timer
 * before the login dialog returns, and the process ends through the quit menu or a cancelled
 * login.
 */
using System;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

using ZendaRio.Welladex.Models;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// 프로그램을 구동하는 클래스 폼
    /// </summary>
    public partial class frmProgram : Form
    {
        #region Member variants

        /// <summary>
        /// Windows API 메시지 코드
        /// </summary>
        public const int WM_COPYDATA = 0x4a;

        /// <summary>
        /// 기본 폼의 Width size #1150
        /// </summary>
        public static int DEFAULT_FORM_SIZE_WIDTH_N = 1150;

        /// <summary>
        /// 기본 폼의 Height size #730
        /// </summary>
        public static int DEFAULT_FORM_SIZE_HEIGHT_N = 730;

        /// <summary>
        /// 간편팩스 기본 폼의 Width size #430
        /// </summary>
        public static int DEFAULT_FORM_SIZE_WIDTH_S = 430;

        /// <summary>
        /// 간편팩스 기본 폼의 Height size #460
        /// </summary>
        public static int DEFAULT_FORM_SIZE_HEIGHT_S = 460;

        /// <summary>
        /// 일반팩스 문서 리스트의 문서파일명 Column의 기본 Width #600
        /// </summary>
        public static int DEFAULT_DOC_FILENAME_N = 600;

        /// <summary>
        /// 일반팩스 문서 리스트의 장수 Column의 기본 Width #85
        /// </summary>
        public static int DEFAULT_DOC_PAGES_N = 85;

        /// <summary>
        /// 일반팩스 문서 리스트의 순서 Column의 기본 Width #85
        /// </summary>
        public static int DEFAULT_DOC_ORDER_N = 85;

        /// <summary>
        /// 간편팩스 문서 리스트의 문서파일명 Column의 기본 Width #475
        /// </summary>
        public static int DEFAULT_DOC_FILENAME_A = 475;

        /// <summary>
        /// 간편팩스 문서 리스트의 장수 Column의 기본 Width #60
        /// </summary>
        public static int DEFAULT_DOC_PAGES_A = 60;

        /// <summary>
        /// 간편팩스 문서 리스트의 순서 Column의 기본 Width #70
        /// </summary>
        public static int DEFAULT_DOC_ORDER_A = 70;

        /// <summary>
        /// 명함감지 Column의 기본 Width #105
        /// </summary>
        public static int DEFAULT_DOC_DETECTED = 105;

        /// <summary>
        /// 개인정보마스킹 Column의 기본 Width #60
        /// </summary>
        public static int DEFAULT_DOC_MASKING = 60;

        /// <summary>
        /// 수신자 리스트의 팩스번호 Column의 기본 Width #280
        /// </summary>
        public static int DEFAULT_RECEIVER_FAXNUM = 280;

        /// <summary>
        /// 수신자 리스트의 회사명 Column의 기본 Width #245
        /// </summary>
        public static int DEFAULT_RECEIVER_COMNAME = 245;

        /// <summary>
        /// 수신자 리스트의 이름 Column의 기본 Width #245
        /// </summary>
        public static int DEFAULT_RECEIVER_NAME = 245;

        /// <summary>
        /// 좌표
        /// </summary>
        private Point start_point = new Point(0, 0);

        /// <summary>
        /// 폼무브 On/Off
        /// </summary>
        private bool formMove = false;

        /// <summary>
        /// The view currently shown, or the first to show after login. Menu clicks compare against
        /// it to skip a rebuild and to decide whether entered receivers must be cleared. The
        /// MouseLeave handlers use it to keep the current view's button highlighted.
        /// </summary>
        private ClsMisc.MainFormType _StartForm;

        /// <summary>
        /// TIF Monitoring Class Instance
        /// </summary>
        private TIFMonitor _TIFMonitor = new TIFMonitor();

        /// <summary>
        /// CheckAlarm Class Instance
        /// </summary>
        private CheckAlarm _CheckAlarm = new CheckAlarm();

        /// <summary>
        /// These hold the last instances built by SetSendFaxForm and stay set after their view is
        /// cleared from panel_Form. WndProc routes dropped documents to them. frmSimple and
        /// frmNormal stay null until their view is first built, and the routing checks for that.
        /// </summary>
        public NormalFaxForm frmNormal;
        public SimpleFaxForm frmSimple;
        public FavorFaxForm frmFavor;

        /// <summary>
        /// SetTrayIcon sets this together with the tray icon. It is true while the alarm icon shows
        /// and is reset when the window is restored from the tray.
        /// </summary>
        public bool _isAlarm = false;

        /// <summary>
        /// The last known window position. It is saved on drag release, on Shown and before hiding,
        /// and is used to put the window back when it is restored from the tray or the favourites
        /// menu.
        /// </summary>
        public int _form_X;
        public int _form_Y;

        #endregion

        #region Constructor

        public frmProgram(ClsMisc.MainFormType startForm)
        {
            // InitializeComponent creates timer_Alarm, which the last line of the constructor
            // configures, so it must run first.
            InitializeComponent();

            _StartForm = startForm;

            // Double buffering with all painting done in WM_PAINT, together with ResizeRedraw,
            // repaints the whole form on each resize. The one-pixel border drawn in
            // frmProgram_Paint therefore follows the new edges.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.ResizeRedraw = true;

            // Timer.Interval is in milliseconds, so WEBFAX_ALARM_TERM must hold a whole number,
            // such as 60000 for one minute. int.Parse throws on empty or non-numeric text, and
            // that exception leaves the constructor.
            this.timer_Alarm.Interval = int.Parse(AccountConfig.WEBFAX_ALARM_TERM);
        }

        #endregion

        /// <summary>
        /// Control Display Size 결정
        /// </summary>
        private void SetControls()
        {
            // Lays the menu buttons out left to right from the current mode and the account's
            // global and bulk rights. Each button starts where the previous one ends, plus the
            // gap. It reads the button sizes SetSendFaxForm has just set, so it must run after
            // them.
            try
            {
                this.lbl_UserName.Text = AccountConfig.SESSION_USERNAME + "님";

                int gap = 0;
                // Mode "1" packs the buttons flush from x=0 and moves panel_Form up to y=74, under
                // the 38-pixel menu. Every other mode, "3" included, leaves a 35-pixel left margin
                // and a 2-pixel gap, and puts panel_Form at y=100 under the 64-pixel menu.
                if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("1"))
                {
                    gap = 0;
                    this.pb_SendFax.Location = new Point(0, 0);
                    this.pb_SendType.Image = ZendaRio.Welladex.Properties.Resources.btn_sendtype_simple;
                    this.panel_Form.Location = new Point(1, 74);
                }
                else
                {
                    gap = 2;
                    this.pb_SendFax.Location = new Point(35, 0);
                    this.pb_SendType.Image = ZendaRio.Welladex.Properties.Resources.btn_sendtype_normal;
                    this.panel_Form.Location = new Point(1, 100);
                }

                // Example in mode "2" with both rights: SendFax gives 35+80+2=117, GlobalFax gives
                // 117+96+2=215, BulkFax gives 215+96+2=313, and FaxBox gives 313+66+2=381 for
                // SendFaxBox. In mode "1" the same chain gives 80, 176, 272 and 351.
                int posX = this.pb_SendFax.Location.X + this.pb_SendFax.Size.Width + gap;

                if (AccountConfig.SESSION_USING_GLOBALFAX == true)
                {
                    this.pb_GlobalFax.Location = new Point(posX, 0);
                    posX = this.pb_GlobalFax.Location.X + this.pb_GlobalFax.Size.Width + gap;
                }
                else
                {
                    // A hidden button takes no slot, so the buttons after it shift left by its
                    // width plus the gap.
                    this.pb_GlobalFax.Visible = false;
                }

                if (AccountConfig.SESSION_USING_BULKFAX == true)
                {
                    this.pb_BulkFax.Location = new Point(posX, 0);
                    posX = this.pb_BulkFax.Location.X + this.pb_BulkFax.Size.Width + gap;
                }
                else
                {
                    this.pb_BulkFax.Visible = false;
                }

                this.pb_FaxBox.Location = new Point(posX, 0);
                posX = this.pb_FaxBox.Location.X + this.pb_FaxBox.Size.Width + gap;

                this.pb_SendFaxBox.Location = new Point(posX, 0);
                posX = this.pb_SendFaxBox.Location.X + this.pb_SendFaxBox.Size.Width;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 로그인수행후 호출
        /// </summary>
        private void LoginSuccess()
        {
            // Shows the window (hidden by a logout), builds the start view, then shows the tray
            // icon, then starts the alarm checks.
            try
            {
                this.Show();
                // ShowMainForm reads _StartForm. That is the view passed to the constructor, or
                // the last one chosen before a logout, so a re-login returns to that view.
                ShowMainForm(_StartForm);
                tray_Icon.Visible = true;

                // 파일 모니터링
                TIFMonitoringInit();
                CheckAlarmInit();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The handler is attached before ShowDialog so that LoginSuccess is already subscribed
        /// when the modal dialog can raise loginEventHandler.
        /// </summary>
        private void ShowLoginForm()
        {
            try
            {
                frmLogin frmLogin = new frmLogin();
                frmLogin.loginEventHandler += LoginSuccess;
                DialogResult dr = frmLogin.ShowDialog();
                // Cancel is treated as a request to quit. The message loop is told to end and the
                // process exits at once with code 0, without the temp-file deletion the quit menu
                // performs.
                if (dr == DialogResult.Cancel)
                {
                    // After a logout the tray icon still shows; it goes as in ToolStripMenuItem_Quit_Click.
                    tray_Icon.Dispose();
                    Application.ExitThread();
                    Environment.Exit(0);
                    // 취소한경우
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 해당 Form을 보여준다.
        /// </summary>
        private void ShowMainForm(ClsMisc.MainFormType startForm)
        {
            try
            {
                // The three send views go through their click handlers, so the same receiver
                // prompts, mode choice and current-view checks apply as for a user click. Those
                // handlers never read the null EventArgs. Favourites sets _StartForm itself and
                // builds mode "3" directly. Any other value does nothing.
                switch(startForm)
                {
                    case ClsMisc.MainFormType.eMF_FaxSend:
                        pb_SendFax_Click(pb_SendFax, null);
                        break;

                    case ClsMisc.MainFormType.eMF_BulkSend:
                        pb_BulkFax_Click(pb_BulkFax, null);
                        break;

                    case ClsMisc.MainFormType.eMF_GlobalSend:
                        pb_GlobalFax_Click(pb_GlobalFax, null);
                        break;

                    case ClsMisc.MainFormType.eMF_FavorFax:
                        _StartForm = ClsMisc.MainFormType.eMF_FavorFax;
                        SetSendFaxForm(ClsMisc.MainFormType.eMF_FavorFax, "3", false);
                        break;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Tray Icon의 Open Method
        /// </summary>
        private void tray_Open_Click(object sender, EventArgs e)
        {
            // Unlike tray_Icon_MouseDoubleClick, this neither restores the saved position nor
            // resets the tray icon.
            this.Visible = true;
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.Activate();
        }

        /// <summary>
        /// Load picks the start path. A session that is already valid goes straight to
        /// LoginSuccess. Otherwise the modal login dialog runs from inside Load.
        /// </summary>
        private void frmProgram_Load(object sender, EventArgs e)
        {
            if (AccountConfig.SESSION_ISVALID == true)
            {
                this.LoginSuccess();
            }
            else
            {
                this.ShowLoginForm();
            }
        }

        #region 폼이동
        /// <summary>
        /// Panel Layout Mouse Left Down
        /// </summary>
        private void panel_Top_MouseDown(object sender, MouseEventArgs e)
        {
            // start_point is the cursor offset inside the pressed control. pictureBox1 shares
            // these handlers, so a drag can start on the logo as well as on the bar.
            formMove = true;
            start_point = new Point(e.X, e.Y);
        }

        /// <summary>
        /// Panel Layout Mouse Left Up
        /// </summary>
        private void panel_Top_MouseUp(object sender, MouseEventArgs e)
        {
            // Saving the position on release keeps _form_X and _form_Y current for the tray
            // restore.
            formMove = false;
            _form_X = this.Location.X;
            _form_Y = this.Location.Y;
        }

        /// <summary>
        /// Panel Layout Mouse Move
        /// </summary>
        private void panel_Top_MouseMove(object sender, MouseEventArgs e)
        {
            // The form's PointToScreen is used even when the sender is the logo. e.Location and
            // start_point share the sender's coordinates, so their difference is the drag, and a
            // borderless form's client origin equals its Location. Example: grabbed at (50,10)
            // with the cursor now at (70,25), the window moves by (20,15).
            if (formMove)
            {
                Point p = this.PointToScreen(e.Location);
                this.Location = new Point(p.X - start_point.X, p.Y - start_point.Y);
            }
        }

        /// <summary>
        /// Title Label Mouse Left Down
        /// </summary>
        private void label1_MouseDown(object sender, MouseEventArgs e)
        {
            formMove = true;
            start_point = new Point(e.X, e.Y);
        }

        /// <summary>
        /// Title Label Mouse Left Up
        /// </summary>
        private void label1_MouseUp(object sender, MouseEventArgs e)
        {
            // This is the same drag logic as panel_Top, except that this release does not update
            // _form_X and _form_Y.
            formMove = false;
        }

        /// <summary>
        /// Title Label Mouse Move
        /// </summary>
        private void label1_MouseMove(object sender, MouseEventArgs e)
        {
            if (formMove)
            {
                Point p = this.PointToScreen(e.Location);
                this.Location = new Point(p.X - start_point.X, p.Y - start_point.Y);
            }
        }
        #endregion

        #region 폼 Method
        /// <summary>
        /// Form 전환 Method
        /// </summary>
        private void SetSendFaxForm(ClsMisc.MainFormType form, string sendType, bool bChangLocation)
        {
            // Switches the window to a mode and a view. It first stores the mode and resizes the
            // menu, images, buttons, form and panel_Form for it. It then rebuilds panel_Form with
            // a new view and hooks that view's SetFormEvent back to this method, so a view can
            // request the next switch itself.
            try
            {
                // The mode is stored first because SetControls and the hover handlers read
                // WEBFAX_FAX_SENDTYPE, not the sendType argument.
                AccountConfig.WEBFAX_FAX_SENDTYPE = sendType;
                
                // Mode "2" uses the 64-pixel menu with the large images. Only the button matching
                // _StartForm gets its _over image, and favourites resets all three to plain.
                if (sendType == "2")
                {
                    pb_UserInfo.Visible = false;
                    panel_Menu.Size = new Size(panel_Menu.Size.Width, 64);
                    if (_StartForm == ClsMisc.MainFormType.eMF_FaxSend)
                    {
                        pb_SendFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_sendfax_over;
                    }
                    else
                    {
                        pb_SendFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_sendfax;
                    }

                    if (_StartForm == ClsMisc.MainFormType.eMF_GlobalSend)
                    {
                        pb_GlobalFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_globalfax_over;
                    }
                    else
                    {
                        pb_GlobalFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_globalfax;
                    }

                    if (_StartForm == ClsMisc.MainFormType.eMF_BulkSend)
                    {
                        pb_BulkFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_bulkfax_over;
                    }
                    else
                    {
                        pb_BulkFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_bulkfax;
                    }

                    if (_StartForm == ClsMisc.MainFormType.eMF_FavorFax)
                    {
                        pb_SendFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_sendfax;
                        pb_GlobalFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_globalfax;
                        pb_BulkFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_bulkfax;
                    }

                    // The fax box and sent box buttons have no selected state, so they always get
                    // their plain images.
                    pb_SendFaxBox.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_sendfaxbox;
                    pb_FaxBox.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_faxbox;

                    // Button sizes are set on every switch because mode "1" shrinks them to 38
                    // pixels high.
                    pb_SendFax.Size = new Size(80, 64);
                    pb_GlobalFax.Size = new Size(96, 64);
                    pb_BulkFax.Size = new Size(96, 64);
                    pb_FaxBox.Size = new Size(66, 64);
                    pb_SendFaxBox.Size = new Size(66, 64);

                    // The form becomes 1150×730 and panel_Form 1148×629. The panel is one pixel in
                    // from each side for the border, and 100 pixels go to the title bar and menu.
                    this.Size = new Size(DEFAULT_FORM_SIZE_WIDTH_N, DEFAULT_FORM_SIZE_HEIGHT_N);
                    panel_Form.Size = new Size(DEFAULT_FORM_SIZE_WIDTH_N - 2, DEFAULT_FORM_SIZE_HEIGHT_N - 100 - 1);

                    // bChangLocation moves the window by (−425,−100) and clamps each coordinate at
                    // 0. From (300,50) it goes to (0,0); from (600,300) it goes to (175,200).
                    if (bChangLocation == true)
                    {
                        int x = Location.X - 425;
                        int y = Location.Y - 100;
                        Location = new Point((x < 0) ? 0 : x, (y < 0) ? 0 : y);
                    }
                }
                else if(sendType == "3")
                {
                    // Mode "3" always uses plain images and a fixed 700×430 window with a 698×329
                    // panel. The window is never moved, and pb_UserInfo visibility is left as it
                    // is.
                    panel_Menu.Size = new Size(panel_Menu.Size.Width, 64);

                    pb_SendFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_sendfax;
                    pb_GlobalFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_globalfax;
                    pb_BulkFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_bulkfax;
                    pb_SendFaxBox.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_sendfaxbox;
                    pb_FaxBox.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_faxbox;

                    pb_SendFax.Size = new Size(80, 64);
                    pb_GlobalFax.Size = new Size(96, 64);
                    pb_BulkFax.Size = new Size(96, 64);
                    pb_FaxBox.Size = new Size(66, 64);
                    pb_SendFaxBox.Size = new Size(66, 64);

                    this.Size = new Size(700, 430);
                    panel_Form.Size = new Size(698, 329);
                }
                else
                {
                    // Every mode other than "2" and "3" lands here. The result is a 38-pixel menu,
                    // the _s images, a 430×460 window and a 428×385 panel: 460 less 74 for title
                    // and menu, less 1 for the border.
                    pb_UserInfo.Visible = false;
                    panel_Menu.Size = new Size(panel_Menu.Size.Width, 38);
                    if (_StartForm == ClsMisc.MainFormType.eMF_FaxSend)
                    {
                        pb_SendFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_sendfax_s_over;
                    }
                    else
                    {
                        pb_SendFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_sendfax_s;
                    }

                    if (_StartForm == ClsMisc.MainFormType.eMF_GlobalSend)
                    {
                        pb_GlobalFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_globalfax_s_over;
                    }
                    else
                    {
                        pb_GlobalFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_globalfax_s;
                    }

                    if (_StartForm == ClsMisc.MainFormType.eMF_BulkSend)
                    {
                        pb_BulkFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_bulkfax_s_over;
                    }
                    else
                    {
                        pb_BulkFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_bulkfax_s;
                    }

                    pb_SendFaxBox.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_sendfaxbox_s;
                    pb_FaxBox.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_faxbox_s;

                    // In this layout the two box buttons widen from 66 to 79 pixels.
                    pb_SendFax.Size = new Size(80, 38);
                    pb_GlobalFax.Size = new Size(96, 38);
                    pb_BulkFax.Size = new Size(96, 38);
                    pb_FaxBox.Size = new Size(79, 38);
                    pb_SendFaxBox.Size = new Size(79, 38);

                    this.Size = new Size(DEFAULT_FORM_SIZE_WIDTH_S, DEFAULT_FORM_SIZE_HEIGHT_S);
                    panel_Form.Size = new Size(DEFAULT_FORM_SIZE_WIDTH_S - 2, DEFAULT_FORM_SIZE_HEIGHT_S - 74 - 1);

                    if (bChangLocation == true)
                    {
                        // This is the reverse of the shift in mode "2": the window moves by
                        // (+425,+100).
                        int x = Location.X + 425;
                        int y = Location.Y + 100;
                        Location = new Point((x < 0) ? 0 : x, (y < 0) ? 0 : y);
                    }
                }

                // Each case clears panel_Form first, so one view is hosted at a time. The clear
                // also removes the send-type label and switch button, and only the FaxSend case
                // adds them back.
                switch (form)
                {
                    case ClsMisc.MainFormType.eMF_FaxSend:
                        panel_Form.Controls.Clear();
                        if (sendType == "2")
                        {
                            panel_Form.Controls.Add(this.lbl_SendType);
                            panel_Form.Controls.Add(this.pb_SendType);
                            // In mode "2" the label and button sit near the right edge of the
                            // 1150-wide form, at x=940 and x=1045. In mode "1" they use the fixed
                            // spots 222 and 322.
                            this.lbl_SendType.Location = new Point(DEFAULT_FORM_SIZE_WIDTH_N - 210, 22);
                            this.pb_SendType.Location = new Point(DEFAULT_FORM_SIZE_WIDTH_N - 105, 17);
                            // A new NormalFaxForm is created on every switch and frmNormal then
                            // points at it. Its two events are wired to this form, so the view can
                            // ask for another view or for a logout.
                            frmNormal = new NormalFaxForm();
                            panel_Form.Controls.Add(frmNormal);
                            frmNormal.SetFormEvent += SetSendFaxForm;
                            frmNormal.LogoutEvent += DoLogout;
                            // Send views start at y=30, below the send-type row. The completion
                            // and favourites views below start at y=0.
                            frmNormal.Location = new Point(0, 30);
                            frmNormal.Show();
                        }
                        else if (sendType == "1")
                        {
                            panel_Form.Controls.Add(this.lbl_SendType);
                            panel_Form.Controls.Add(this.pb_SendType);
                            this.lbl_SendType.Location = new Point(222, 22);
                            this.pb_SendType.Location = new Point(322, 17);
                            frmSimple = new SimpleFaxForm();
                            panel_Form.Controls.Add(frmSimple);
                            frmSimple.SetFormEvent += SetSendFaxForm;
                            frmSimple.LogoutEvent += DoLogout;
                            frmSimple.Location = new Point(0, 30);
                            frmSimple.Show();
                        }
                        // SetControls runs after the view is added, so it sees the button sizes
                        // set above. It runs for the send views and favourites but not for the two
                        // completion views, which keep the current button layout.
                        SetControls();

                        break;

                    // The bulk and global views are kept only in locals. WndProc therefore has no
                    // reference to them and routes dropped documents by mode instead.
                    case ClsMisc.MainFormType.eMF_BulkSend:
                        panel_Form.Controls.Clear();
                        BulkFaxForm frmBulk = new BulkFaxForm();
                        panel_Form.Controls.Add(frmBulk);
                        frmBulk.SetFormEvent += SetSendFaxForm;
                        frmBulk.LogoutEvent += DoLogout;
                        frmBulk.Location = new Point(0, 30);
                        frmBulk.Show();
                        SetControls();
                        break;

                    case ClsMisc.MainFormType.eMF_GlobalSend:
                        panel_Form.Controls.Clear();
                        GlobalFaxForm frmGlobal = new GlobalFaxForm();
                        panel_Form.Controls.Add(frmGlobal);
                        frmGlobal.SetFormEvent += SetSendFaxForm;
                        frmGlobal.LogoutEvent += DoLogout;
                        frmGlobal.Location = new Point(0, 30);
                        frmGlobal.Show();
                        SetControls();
                        break;

                    // No menu handler here passes eMF_Complete or eMF_CompleteAndAddr. These views
                    // are built when a hosted view raises SetFormEvent.
                    case ClsMisc.MainFormType.eMF_Complete:
                        panel_Form.Controls.Clear();
                        SendFaxCompleteForm frmComplete = new SendFaxCompleteForm();
                        panel_Form.Controls.Add(frmComplete);
                        frmComplete.SetFormEvent += SetSendFaxForm;
                        frmComplete.LogoutEvent += DoLogout;
                        frmComplete.Location = new Point(0, 0);
                        frmComplete.Show();
                        break;

                    case ClsMisc.MainFormType.eMF_CompleteAndAddr:
                        panel_Form.Controls.Clear();
                        SendFaxCompleteAddAddrForm frmCompleteAndAddr = new SendFaxCompleteAddAddrForm();
                        panel_Form.Controls.Add(frmCompleteAndAddr);
                        frmCompleteAndAddr.SetFormEvent += SetSendFaxForm;
                        frmCompleteAndAddr.LogoutEvent += DoLogout;
                        frmCompleteAndAddr.Location = new Point(0, 0);
                        frmCompleteAndAddr.Show();
                        break;

                    case ClsMisc.MainFormType.eMF_FavorFax:
                        panel_Form.Controls.Clear();
                        // frmFavor is kept so WndProc can hand printed documents to it while
                        // favourites is the current view.
                        frmFavor = new FavorFaxForm();
                        panel_Form.Controls.Add(frmFavor);
                        frmFavor.SetFormEvent += SetSendFaxForm;
                        frmFavor.LogoutEvent += DoLogout;
                        frmFavor.Location = new Point(0, 0);
                        frmFavor.Show();
                        SetControls();
                        break;

                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region Button Event Method
        /// <summary>
        /// MouseHover fires after the pointer rests on the button, not on entry. The _s_over image
        /// is chosen in mode "1" because that layout uses the 38-pixel buttons.
        /// </summary>
        private void pb_SendFax_MouseHover(object sender, EventArgs e)
        {
            if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("1"))
            {
                this.pb_SendFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_sendfax_s_over;
            }
            else
            {
                this.pb_SendFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_sendfax_over;
            }
        }

        private void pb_GlobalFax_MouseHover(object sender, EventArgs e)
        {
            if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("1"))
            {
                this.pb_GlobalFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_globalfax_s_over;
            }
            else
            {
                this.pb_GlobalFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_globalfax_over;
            }
        }

        private void pb_BulkFax_MouseHover(object sender, EventArgs e)
        {
            if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("1"))
            {
                this.pb_BulkFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_bulkfax_s_over;
            }
            else
            {
                this.pb_BulkFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_bulkfax_over;
            }
        }

        private void pb_FaxBox_MouseHover(object sender, EventArgs e)
        {
            if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("1"))
            {
                this.pb_FaxBox.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_faxbox_s_over;
            }
            else
            {
                this.pb_FaxBox.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_faxbox_over;
            }
        }

        private void pb_SendFaxBox_MouseHover(object sender, EventArgs e)
        {
            if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("1"))
            {
                this.pb_SendFaxBox.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_sendfaxbox_s_over;
            }
            else
            {
                this.pb_SendFaxBox.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_sendfaxbox_over;
            }
        }

        /// <summary>
        /// On leave, the current view's button keeps its _over image so it stays marked as
        /// selected. The others go back to their plain images.
        /// </summary>
        private void pb_SendFax_MouseLeave(object sender, EventArgs e)
        {
            if (_StartForm != ClsMisc.MainFormType.eMF_FaxSend)
            {
                if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("1"))
                {
                    this.pb_SendFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_sendfax_s;
                }
                else
                {
                    this.pb_SendFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_sendfax;
                }
            }
        }

        private void pb_GlobalFax_MouseLeave(object sender, EventArgs e)
        {
            if (_StartForm != ClsMisc.MainFormType.eMF_GlobalSend)
            {
                if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("1"))
                {
                    this.pb_GlobalFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_globalfax_s;
                }
                else
                {
                    this.pb_GlobalFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_globalfax;
                }
            }
        }

        private void pb_BulkFax_MouseLeave(object sender, EventArgs e)
        {
            if (_StartForm != ClsMisc.MainFormType.eMF_BulkSend)
            {
                if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("1"))
                {
                    this.pb_BulkFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_bulkfax_s;
                }
                else
                {
                    this.pb_BulkFax.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_bulkfax;
                }
            }
        }

        /// <summary>
        /// The fax box and sent box open web pages rather than views, so they have no selected
        /// state and always reset on leave.
        /// </summary>
        private void pb_FaxBox_MouseLeave(object sender, EventArgs e)
        {
            if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("1"))
            {
                this.pb_FaxBox.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_faxbox_s;
            }
            else
            {
                this.pb_FaxBox.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_faxbox;
            }
        }

        private void pb_SendFaxBox_MouseLeave(object sender, EventArgs e)
        {
            if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("1"))
            {
                this.pb_SendFaxBox.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_sendfaxbox_s;
            }
            else
            {
                this.pb_SendFaxBox.Image = ZendaRio.Welladex.Properties.Resources.btn_menu_sendfaxbox;
            }
        }

        private void pb_SendFax_Click(object sender, EventArgs e)
        {
            try
            {
                // The prompt appears only when leaving another view with receivers entered, either
                // in the receiver list or in the bulk list. OK wipes them with RemoveAll; any
                // other answer cancels the switch and nothing changes.
                if (_StartForm != ClsMisc.MainFormType.eMF_FaxSend)
                {
                    if (ReceiverInfo.GetReceiverList().Count > 0 || ReceiverInfo.GetBulkListCount() > 0)
                    {
                        AlertDialog alert = new AlertDialog("ZendaRio인포미", "메뉴변경시 입력된 받는사람정보는 삭제됩니다.", AlertDialog.AlertType.OKCANCLE);
                        if (alert.ShowDialog() != DialogResult.OK)
                            return;

                        ReceiverInfo.RemoveAll();
                    }
                }

                _StartForm = ClsMisc.MainFormType.eMF_FaxSend;

                bool bLocation = false;

                // Returning from favourites to the plain send view turns mode "3" into "2".
                // Otherwise the saved "1" or "2" is kept. bLocation stays false, so the window is
                // not moved even when its size changes.
                if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("3"))
                    AccountConfig.WEBFAX_FAX_SENDTYPE = "2";

                SetSendFaxForm(ClsMisc.MainFormType.eMF_FaxSend, AccountConfig.WEBFAX_FAX_SENDTYPE, bLocation);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 글로벌팩스 Button click Event
        /// </summary>
        private void pb_GlobalFax_Click(object sender, EventArgs e)
        {
            try
            {
                // A click while already in the global view does nothing. Leaving another view can
                // bring up two prompts, one for entered receivers and one for a cover. Declining
                // either aborts the switch, but a decline at the cover prompt leaves receivers
                // already removed.
                if (_StartForm != ClsMisc.MainFormType.eMF_GlobalSend)
                {
                    if (ReceiverInfo.GetReceiverList().Count > 0 || ReceiverInfo.GetBulkListCount() > 0)
                    {
                        AlertDialog alert = new AlertDialog("ZendaRio인포미", "메뉴변경시 입력된 받는사람정보는 삭제됩니다.", AlertDialog.AlertType.OKCANCLE);
                        if (alert.ShowDialog() != DialogResult.OK)
                            return;

                        ReceiverInfo.RemoveAll();
                    }

                    if (DocFileInfo.IsExistCover())
                    {
                        AlertDialog alert2 = new AlertDialog("ZendaRio인포미", "메뉴변경시 추가하신 표지는 삭제됩니다.", AlertDialog.AlertType.OKCANCLE);
                        if (alert2.ShowDialog() != DialogResult.OK)
                            return;

                        // Index 0 is removed after IsExistCover reports a cover, which treats the
                        // first document as the cover.
                        DocFileInfo.RemoveDocFile(0);
                    }

                    _StartForm = ClsMisc.MainFormType.eMF_GlobalSend;

                    bool bLocation = false;

                    // The global view always runs in mode "2". Coming from mode "1", the window
                    // grows from 430×460 to 1150×730, so bLocation asks SetSendFaxForm to shift it
                    // up and left.
                    if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("1"))
                        bLocation = true;
                    
                    SetSendFaxForm(ClsMisc.MainFormType.eMF_GlobalSend, "2", bLocation);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 건별팩스 Button click Event
        /// </summary>
        private void pb_BulkFax_Click(object sender, EventArgs e)
        {
            try
            {
                if (_StartForm != ClsMisc.MainFormType.eMF_BulkSend)
                {
                    // Unlike the other send buttons, only the plain receiver list is checked here.
                    // The bulk list is not cleared when entering the bulk view.
                    if (ReceiverInfo.GetReceiverList().Count > 0)
                    {
                        AlertDialog alert = new AlertDialog("ZendaRio인포미", "메뉴변경시 입력된 받는사람정보는 삭제됩니다.", AlertDialog.AlertType.OKCANCLE);
                        if (alert.ShowDialog() != DialogResult.OK)
                            return;

                        ReceiverInfo.RemoveAll();
                    }

                    if (DocFileInfo.IsExistCover())
                    {
                        AlertDialog alert2 = new AlertDialog("ZendaRio인포미", "메뉴변경시 추가하신 표지는 삭제됩니다.", AlertDialog.AlertType.OKCANCLE);
                        if (alert2.ShowDialog() != DialogResult.OK)
                            return;

                        DocFileInfo.RemoveDocFile(0);
                    }

                    _StartForm = ClsMisc.MainFormType.eMF_BulkSend;

                    bool bLocation = false;

                    if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("1"))
                        bLocation = true;

                    SetSendFaxForm(ClsMisc.MainFormType.eMF_BulkSend, "2", bLocation);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 팩스함 Button click Event
        /// </summary>
        private void pb_FaxBox_Click(object sender, EventArgs e)
        {
            try
            {
                // The hover image is reset before the browser opens.
                pb_FaxBox_MouseLeave(pb_FaxBox, null);

                // 웹페이지로 로그인처리
                int errorCode = 0;
                // The token is the AES encryption of the current millisecond timestamp joined with
                // a fresh web token. btype is 1 here and 2 for the sent box. MakeWebToken reports
                // problems through errorCode rather than by throwing.
                string param = "?tk=" + ClsAES256.Encrypt(ClsUtil.NowDateTimeMillisecond + ClsMisc.MakeWebToken(out errorCode)) + "&btype=1";

                // 80 is shown as an expired token and 81 as a login from another device. Both log
                // out without asking for confirmation.
                if (errorCode == 80)
                {
                    AlertDialog alert = new AlertDialog("로그인 만료", "토큰이 만료되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                    DoLogout(false);
                }
                else if (errorCode == 81)
                {
                    AlertDialog alert = new AlertDialog("로그인 만료", "다른 기기에서 로그인되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                    DoLogout(false);
                }

                // Chrome is started by executable name. If Process.Start cannot start chrome.exe,
                // the exception lands in the catch below and nothing else happens.
                Process.Start("chrome.exe", FaxConfig.WEBFAX_WEB_IP + "/bizweb/AppSSO.html" + param);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 보내기보관함 Button click Event
        /// </summary>
        private void pb_SendFaxBox_Click(object sender, EventArgs e)
        {
            try
            {
                pb_SendFaxBox_MouseLeave(pb_SendFaxBox, null);

                // 웹페이지로 로그인처리
                int errorCode = 0;

                // This builds the same token as the fax box button, with btype=2.
                string param = "?tk=" + ClsAES256.Encrypt(ClsUtil.NowDateTimeMillisecond + ClsMisc.MakeWebToken(out errorCode)) + "&btype=2";

                if (errorCode == 80)
                {
                    AlertDialog alert = new AlertDialog("로그인 만료", "토큰이 만료되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                    DoLogout(false);
                }
                else if (errorCode == 81)
                {
                    AlertDialog alert = new AlertDialog("로그인 만료", "다른 기기에서 로그인되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                    DoLogout(false);
                }


                Process.Start("chrome.exe", FaxConfig.WEBFAX_WEB_IP + "/bizweb/AppSSO.html" + param);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Returns at once when mode "2" is already set, so a repeated request neither rebuilds the
        /// view nor shifts the window again.
        /// </summary>
        private void pb_Normal_SendType_Click(object sender, EventArgs e)
        {
            if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("2"))
                return;

            SetSendFaxForm(ClsMisc.MainFormType.eMF_FaxSend, "2", true);
        }

        private void pb_Simple_SendType_Click(object sender, EventArgs e)
        {
            if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("1"))
                return;

            SetSendFaxForm(ClsMisc.MainFormType.eMF_FaxSend, "1", true);
        }

        private void pb_SendType_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler only proceeds when the sender is a PictureBox, compared by type
                // name. ReArrange runs before anything else, so the receiver count checked below
                // is taken after it.
                if (sender.GetType().ToString().Equals(pb_SendType.GetType().ToString()))
                {
                    ReceiverInfo.ReArrange();

                    PictureBox pb = (PictureBox)sender;
                    // The clicked half comes from the current cursor position converted into the
                    // button's coordinates, not from e. On the 90-pixel button, x below 45 is the
                    // left (simple) half and 45 or more is the right (normal) half.
                    int x = Control.MousePosition.X;
                    int y = Control.MousePosition.Y;
                    Point p = pb.PointToClient(new Point(x, y));

                    // e must be a MouseEventArgs. A Click raised any other way throws on this cast
                    // and ends in the catch.
                    if (((MouseEventArgs)e).Button == MouseButtons.Left)
                    {
                        if (p.X < (pb.Size.Width / 2))
                        {
                            // Switching to simple works only from mode "2". More than two
                            // receivers after ReArrange block it, and an existing cover must be
                            // confirmed away. A click on the half for the current mode does
                            // nothing.
                            if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("2"))
                            {
                                if (ReceiverInfo.GetTotalReceiverCount() > 2)
                                {
                                    AlertDialog alert = new AlertDialog("ZendaRio", "받는사람이 2건 이상인 경우\n간편팩스로 보낼 수 없습니다.", AlertDialog.AlertType.OK);
                                    alert.ShowDialog();
                                    return;
                                }

                                if (DocFileInfo.IsExistCover())
                                {
                                    AlertDialog alert2 = new AlertDialog("ZendaRio", "간편팩스로 전환시 추가하신 표지는 삭제 됩니다.", AlertDialog.AlertType.OKCANCLE);
                                    if (DialogResult.Cancel == alert2.ShowDialog())
                                        return;

                                    DocFileInfo.RemoveDocFile(0);
                                }

                                // SetSendFaxForm has just rebuilt panel_Form and run SetControls.
                                // The next line sets the switch image again to match the new mode.
                                SetSendFaxForm(ClsMisc.MainFormType.eMF_FaxSend, "1", true);
                                pb_SendType.Image = ZendaRio.Welladex.Properties.Resources.btn_sendtype_simple;
                            }
                        }
                        else
                        {
                            if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("1"))
                            {
                                SetSendFaxForm(ClsMisc.MainFormType.eMF_FaxSend, "2", true);
                                pb_SendType.Image = ZendaRio.Welladex.Properties.Resources.btn_sendtype_normal;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        /// <summary>
        /// Windows 메시지 처리 Method
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Commands from other processes arrive as WM_COPYDATA, and dwData picks the command. 4
            // opens a view with a web token, 2 adds a printed document, 3 downloads documents, 5
            // reloads an edited image, and 1 brings the window forward. Every copy-data message
            // returns here without reaching base.WndProc.
            if (m.Msg == WM_COPYDATA)
            {
                // lpData arrives as a string through Program.COPYDATASTRUCT. It is split on '|'
                // only when lpData is non-empty and dwData is non-zero; otherwise recvArgs stays
                // empty. Example: "A|B" gives ["A","B"].
                Program.COPYDATASTRUCT cdsResult = (Program.COPYDATASTRUCT)m.GetLParam(typeof(Program.COPYDATASTRUCT));
                string sTemp = string.Empty;
                string[] recvArgs = new string[0];

                if (!(string.IsNullOrEmpty(cdsResult.lpData)) && (cdsResult.dwData != IntPtr.Zero))
                {
                    recvArgs = cdsResult.lpData.Split('|');
                }

                if (cdsResult.dwData == (IntPtr)4)
                {
                    try
                    {
                        // This finds the top-level window whose title equals this form's Text and
                        // brings it to the foreground. SetFocusWindow then un-minimises and shows
                        // this form.
                        IntPtr FoundWindow = Program.FindWindow(null, "ZendaRio 인포미");
                        if (FoundWindow != IntPtr.Zero)
                        {
                            Program.SetForegroundWindow(FoundWindow);
                        }
                        SetFocusWindow();

                        // Command 4 needs at least two fields: [0] a view name accepted by
                        // GetMainFormType and [1] a web token. Anything else is ignored without a
                        // message.
                        if (recvArgs.Length >= 2 && ClsMisc.GetMainFormType(recvArgs[0]) != ClsMisc.MainFormType.eMF_Invalid)
                        {
                            ClsMisc.MainFormType mainFormType = ClsMisc.GetMainFormType(recvArgs[0]);

                            // Nothing happens while an MDI child is active.
                            if (this.ActiveMdiChild == null)
                            {
                                bool bLogin = false;

                                // With a live session the token refreshes it, and a refusal brings
                                // up the login dialog. Without a session the token itself logs in,
                                // and 80 or 81 lead to a logout. The view opens only when bLogin
                                // ends true.
                                if (AccountConfig.SESSION_ISVALID)
                                {
                                    // UpdateWithWebToken shows its own dialog on failure, so a
                                    // refusal shows that dialog first and the login dialog after
                                    // it.
                                    bLogin = this.UpdateWithWebToken(recvArgs[1]);
                                    if (!bLogin)
                                    {
                                        ShowLoginForm();
                                    }
                                }
                                else
                                {
                                    string strErrMsg = string.Empty;
                                    int errCode = 0;
                                    bLogin = ClsMisc.LoginWithWebToken(recvArgs[1], out strErrMsg, out errCode);
                                    if (errCode == 80)
                                    {
                                        AlertDialog alert = new AlertDialog("로그인 만료", "토큰이 만료되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                                        alert.ShowDialog();
                                        DoLogout(false);
                                    }
                                    else if (errCode == 81)
                                    {
                                        AlertDialog alert = new AlertDialog("로그인 만료", "다른 기기에서 로그인되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                                        alert.ShowDialog();
                                        DoLogout(false);
                                    }                         
                                }

                                if (bLogin)
                                {
                                    this.ShowMainForm(mainFormType);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (cdsResult.dwData == (IntPtr)2)
                {
                    // 실행 매개변수값 받음(0번째 매개변수 : 문서ID, 1번째 매개변수 : 문서파일명)
                    try
                    {
                        // Focus 처리
                        IntPtr FoundWindow = Program.FindWindow(null, "ZendaRio 인포미");
                        if (FoundWindow != IntPtr.Zero)
                        {
                            Program.SetForegroundWindow(FoundWindow);
                        }
                        SetFocusWindow();

                        // Command 2 needs exactly two fields: [0] the document ID and [1] the path
                        // of the printed file. With any other count it shows the error and stops.
                        if (recvArgs.Length != 2)
                        {
                            string strErr = "가상 프린터(ZendaRio)로부터 받은 인자가 올바르지 않습니다. \n인자 : " + sTemp;
                            AlertDialog alert = new AlertDialog("", strErr, AlertDialog.AlertType.OK);
                            alert.ShowDialog();
                            return;
                        }

                        // The printer hands over a .grp path, and the .TIF of the same name is
                        // used instead. Example: …\doc1.grp becomes …\doc1.TIF, and .GRP is
                        // handled the same way.
                        string gtifPath = recvArgs[1];
                        gtifPath = gtifPath.Replace(".grp", ".TIF");
                        gtifPath = gtifPath.Replace(".GRP", ".TIF");

                        // A path that does not resolve inside the temp folder is dropped without a
                        // message.
                        if (!IsInTempDir(gtifPath))
                        {
                            return;
                        }

                        // While the image editor runs, the new document is refused, and both its
                        // .TIF and the .txt of the same name are deleted.
                        if (ClsMisc.IsRunFaxView())
                        {
                            AlertDialog alert = new AlertDialog("문서추가", "팩스 이미지편집기 실행중에는 문서를 추가할 수 없습니다.", AlertDialog.AlertType.OK);
                            alert.ShowDialog();
                            File.Delete(gtifPath);
                            File.Delete(Path.GetDirectoryName(gtifPath) + @"\" + Path.GetFileNameWithoutExtension(gtifPath) + ".txt");
                            return;
                        }

                        // The path is registered with TIFMonitor's ignore list through a
                        // short-lived instance before the document is added here.
                        using (TIFMonitor tm = new TIFMonitor())
                        {
                            tm.AddIgnoreList(gtifPath);
                        }

                        // Without a session, _StartForm is forced to the send view, which keeps
                        // the routing below off the favourites branch.
                        if (!AccountConfig.SESSION_ISVALID)
                        {
                            _StartForm = ClsMisc.MainFormType.eMF_FaxSend;
                        }

                        // Routing checks the favourites view first, then the mode. "1" goes to the
                        // simple view, and anything else, international and bulk included, or a
                        // simple view never built, goes to the list the normal view shows.
                        if (this._StartForm == ClsMisc.MainFormType.eMF_FavorFax)
                        {
                            this.frmFavor.AddTIFWithArgos(recvArgs[0], gtifPath);
                            this.frmFavor.ReLoadSendDoc();


                        }
                        else if (AccountConfig.WEBFAX_FAX_SENDTYPE.Equals("1") && this.frmSimple != null)
                        {
                            this.frmSimple.AddTIFWithArgos(recvArgs[0], gtifPath);
                            this.frmSimple.ReLoadSendDocListView();
                        }
                        else
                        {
                            // Without a normal view yet, the document waits in the list until a view shows it.
                            NormalFaxForm.AddTIFWithArgos(recvArgs[0], gtifPath);
                            this.frmNormal?.ReLoadSendDoc();
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (cdsResult.dwData == (IntPtr)3)
                {
                    IntPtr FoundWindow = Program.FindWindow(null, "ZendaRio 인포미");
                    if (FoundWindow != IntPtr.Zero)
                    {
                        Program.SetForegroundWindow(FoundWindow);
                    }
                    SetFocusWindow();

                    // Command 3 needs exactly four fields: [1] the fax system host, [2] file paths
                    // separated by ';', and [3] a web token; [0] is not read. Example:
                    // "x|host|a.tif;b.tif|tok" downloads a.tif and b.tif.
                    if (recvArgs.Length == 4)
                    {
                        if (this.ActiveMdiChild == null)
                        {
                            bool bLogin = false;

                            // Unlike command 4, a refused refresh here does not open the login
                            // dialog. Only a fresh token login logs out on 80 or 81.
                            if (AccountConfig.SESSION_ISVALID)
                            {
                                bLogin = this.UpdateWithWebToken(recvArgs[3]);
                            }
                            else
                            {
                                string strErrMsg = string.Empty;
                                int errCode = 0;
                                bLogin = ClsMisc.LoginWithWebToken(recvArgs[3], out strErrMsg, out errCode);
                                if (errCode == 80)
                                {
                                    AlertDialog alert = new AlertDialog("로그인 만료", "토큰이 만료되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                                    alert.ShowDialog();
                                    DoLogout(false);
                                }
                                else if (errCode == 81)
                                {
                                    AlertDialog alert = new AlertDialog("로그인 만료", "다른 기기에서 로그인되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                                    alert.ShowDialog();
                                    DoLogout(false);
                                }
                            }

                            if (bLogin)
                            {
                                string faxSystemIP = recvArgs[1];

                                string[] strPathList = recvArgs[2].Split(';');
                                int errorCode = 0;

                                // The editor check comes after login and before the download, so
                                // nothing is fetched while the editor runs.
                                if (ClsMisc.IsRunFaxView())
                                {
                                    AlertDialog alert = new AlertDialog("문서추가", "팩스 이미지편집기 실행중에는 문서를 추가할 수 없습니다.", AlertDialog.AlertType.OK);
                                    alert.ShowDialog();
                                    return;
                                }

                                ClsMisc.DownloadTIF(faxSystemIP, strPathList, out errorCode);

                                if (errorCode == 80)
                                {
                                    AlertDialog alert = new AlertDialog("로그인 만료", "토큰이 만료되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                                    alert.ShowDialog();
                                    DoLogout(false);
                                    return;
                                }
                                else if (errorCode == 81)
                                {
                                    AlertDialog alert = new AlertDialog("로그인 만료", "다른 기기에서 로그인되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                                    alert.ShowDialog();
                                    DoLogout(false);
                                    return;
                                }

                                // After a download without 80 or 81, the send view opens through
                                // the send button's click handler.
                                ShowMainForm(ClsMisc.MainFormType.eMF_FaxSend);
                            }
                        }
                    }
                }
                else if(cdsResult.dwData == (IntPtr)5)
                {
                    // Command 5 needs exactly one field, but the file reloaded is the path stored
                    // in SESSION_IMAGE_EDITPATH, not that field.
                    if(recvArgs.Length == 1)
                    {
                        DocFileInfo.UpdateTIFByImageEditor(AccountConfig.SESSION_IMAGE_EDITPATH);
                    }
                }
                else if (cdsResult.dwData == (IntPtr)1)
                {
                    // Any other start of the program brings the running window forward.
                    IntPtr FoundWindow = Program.FindWindow(null, "ZendaRio 인포미");
                    if (FoundWindow != IntPtr.Zero)
                    {
                        Program.SetForegroundWindow(FoundWindow);
                    }
                    SetFocusWindow();
                }
                // Returning here consumes every WM_COPYDATA, unknown dwData values included, so
                // base.WndProc never sees them.
                return;
            }
            else if(m.Msg == 0x0084)
            {
                // Message 0x0084 is dropped as well, so the default window procedure never handles
                // it for this form.
                return;
            }
            
            base.WndProc(ref m);
        }

        /// <summary>
        /// 최소화 버튼 스타일 지정
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                // WinForms reads this whenever the window handle is created. Each time, the bit
                // 0x00020000 is ORed into the base style without removing any style the base class
                // set.
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                cp.Style = cp.Style | 0x00020000;
                return cp;
            }
        }

        #region 로그아웃
        private void lbl_Logout_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing true asks the user for confirmation first.
                DoLogout(true);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 사용자 정보(WebToken) 갱신 Method
        /// </summary>
        private bool UpdateWithWebToken(string newWebToken)
        {
            try
            {
                // Returns false without any dialog when no session exists.
                if (!AccountConfig.SESSION_ISVALID)
                {
                    // 로그인중이 아님, 처리없이 return
                    return false;
                }

                string strErrMsg = string.Empty;
                int errCode = 0;
                ClsMisc.LoginWithWebToken(newWebToken, out strErrMsg, out errCode);

                // Only code 10 counts as success. 80 and 81 get their own texts, and any other
                // code shows "(code)message" from the login call, for example "(42)bad". None of
                // these log out here; the caller decides.
                if (errCode == 10)
                {
                    return true;
                }
                else if (errCode == 80)
                {
                    AlertDialog alert = new AlertDialog("로그인 만료", "토큰이 만료되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                }
                else if (errCode == 81)
                {
                    AlertDialog alert = new AlertDialog("로그인 만료", "다른 기기에서 로그인되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                }
                else
                {
                    AlertDialog alert = new AlertDialog("로그인 오류", "(" + errCode + ")" + strErrMsg, AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                }
                return false;
            }
            catch (Exception ex)
            {
                // An exception also yields false, so callers see a failed refresh rather than an
                // error.
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 경로가 임시 폴더 안에 있는지 확인
        /// </summary>
        private static bool IsInTempDir(string path)
        {
            // The backslash added before GetFullPath makes the prefix a whole folder, so a sibling
            // folder whose name merely starts the same way fails. GetFullPath also resolves "..",
            // so Temp\..\x.TIF is judged by where it really points. The comparison ignores case.
            string baseDir = Path.GetFullPath(ClsUtil.GetSystemDrive() + FaxConfig.WEBFAX_TEMPDIR + @"\");
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        private void SetFocusWindow()
        {
            try
            {
                // The window is restored and put back on the taskbar before activation. Show is
                // called only if the form is still hidden.
                this.WindowState = FormWindowState.Normal;
                this.ShowInTaskbar = true;
                this.BringToFront();
                this.Activate();
                if (!(this.Visible))
                    this.Show();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 메인 닫기
        /// </summary>
        private void pb_Close_Click(object sender, EventArgs e)
        {
            try
            {
                // The position is saved before minimising, because a minimised window's Location
                // no longer reports its normal place.
                _form_X = Location.X;
                _form_Y = Location.Y;

                WindowState = FormWindowState.Minimized;
                ShowInTaskbar = false;
                Hide();
                // 트레이미 쪽으로 최소화 처리
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// TIF 모니터링 쓰레드를 중지 시킴
        /// </summary>
        public void MonitoringSuspend()
        {
            try
            {
                // Clears the flag the monitor reads and drops the thread reference. The thread is
                // neither joined nor aborted here.
                _TIFMonitor._Monitoring = false;
                _TIFMonitor.thread = null;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// TIF 모니터링 쓰레드를 시작 시킴
        /// </summary>
        public void MonitoringReStart()
        {
            try
            {
                // Setting the flag is not enough on its own: TIFMonitoringInit starts the monitor
                // again, and only when WEBFAX_MONITORING is on.
                _TIFMonitor._Monitoring = true;
                this.TIFMonitoringInit();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// TIF 모니터링 쓰레드 핸들러
        /// </summary>
        public void TIFMonitoringInit()
        {
            try
            {
                // The temp folder, where the printer driver writes, is watched when [WEBFAX]
                // MONITORING is 1.
                if (FaxConfig.WEBFAX_MONITORING)
                {
                    _TIFMonitor._Monitoring = true;
                    // The watched path is built the same way as the base folder in IsInTempDir.
                    _TIFMonitor.SetDirectory(Path.GetFullPath(ClsUtil.GetSystemDrive() + FaxConfig.WEBFAX_TEMPDIR + @"\"));
                    _TIFMonitor.Start(this);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 수신된건 체크하는 쓰레드 핸들러 초기화
        /// </summary>
        public void CheckAlarmInit()
        {
            try
            {
                // Any one of the three alarm options turns checking on. The first check runs at
                // once rather than after a full interval, and the Enabled test stops a repeated
                // call from running an extra check.
                if (AccountConfig.WEBFAX_ALARM_SEND_OK || AccountConfig.WEBFAX_ALARM_SEND_FAIL || AccountConfig.WEBFAX_ALARM_RECV_OK)
                {
                    if (!timer_Alarm.Enabled)
                    {
                        timer_Alarm_Tick(null, null);
                        timer_Alarm.Start();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 수신된건 체크하는 쓰레드 중지
        /// </summary>
        public void CheckAlarmSuspend()
        {
            try
            {
                // Logout and quit call this. After the next login, CheckAlarmInit starts the timer
                // again.
                if (timer_Alarm.Enabled)
                {
                    timer_Alarm.Stop();
                }
            }
            catch (Exception ex)
            {
            }
        }
        #region 투명 배경 그리기
        private void pb_UserInfoPop_Paint(object sender, PaintEventArgs e)
        {
            // Builds a transparent control's background by hand. Each sibling below it in z-order
            // (a higher child index) that overlaps it is drawn into a parent-sized bitmap,
            // bottom-most first. The bitmap is then drawn shifted by this control's position so
            // its own area lines up.
            if (this.Parent != null && this.BackColor == Color.Transparent)
            {
                using (var bmp = new Bitmap(this.Parent.Width, this.Parent.Height))
                {
                    this.Parent.Controls.Cast<Control>()
                        .Where(c => this.Parent.Controls.GetChildIndex(c) > this.Parent.Controls.GetChildIndex(this)) //보다 아래에 있는 컨트롤중에서
                        .Where(c => c.Bounds.IntersectsWith(this.Bounds)) //영역이 겹치는 컨트롤을 걸러내서
                        .OrderByDescending(c => this.Parent.Controls.GetChildIndex(c)) //z-order를 맞추고(아래에서 부터)
                        .ToList()
                        .ForEach(c => c.DrawToBitmap(bmp, c.Bounds)); //잘라낸다

                    e.Graphics.DrawImage(bmp, -this.Left, -this.Top);
                }
            }
        }
        #endregion

        private void tray_Icon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Restores the window at the position saved before it was hidden, puts it back on
                // the taskbar, and returns the tray icon to normal, which clears _isAlarm.
                this.Visible = true;
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                }

                Location = new Point(_form_X, _form_Y);
                ShowInTaskbar = true;
                this.Activate();
                SetTrayIcon(false);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The icon and _isAlarm always change together; true selects the alarm icon and false the
        /// normal one.
        /// </summary>
        public void SetTrayIcon(bool alarm)
        {
            try
            {
                if (alarm)
                {
                    _isAlarm = true;
                    tray_Icon.Icon = ZendaRio.Welladex.Properties.Resources.icon_alarm;
                }
                else
                {
                    _isAlarm = false;
                    tray_Icon.Icon = ZendaRio.Welladex.Properties.Resources.icon_normal;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 트레이 로그아웃 메뉴
        /// </summary>
        private void ToolStripMenuItem_Logout_Click(object sender, EventArgs e)
        {
            try
            {
                // The tray logout skips the confirmation that the title-bar link asks for.
                DoLogout(false);
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// 트레이 종료 메뉴
        /// </summary>
        private void ToolStripMenuItem_Quit_Click(object sender, EventArgs e)
        {
            try
            {
                // Monitoring and alarms stop before the temp files go. Only top-level *.TIF and
                // *.txt files are deleted; the folder itself stays.
                MonitoringSuspend();
                CheckAlarmSuspend();

                foreach (string sTemp in Directory.GetFiles(ClsUtil.GetSystemDrive() + FaxConfig.WEBFAX_TEMPDIR + @"\", "*.TIF"))
                {
                    File.Delete(sTemp);
                }

                foreach (string sTemp in Directory.GetFiles(ClsUtil.GetSystemDrive() + FaxConfig.WEBFAX_TEMPDIR + @"\", "*.txt"))
                {
                    File.Delete(sTemp);
                }

                // The tray icon is removed here: Environment.Exit disposes no form, and an icon left to its
                // finalizer stays in the tray (under Mono the finalizer waits for X events forever).
                tray_Icon.Dispose();

                Application.ExitThread();
                // Environment.Exit ends the process with code 0 and does not return here.
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 로그아웃 메서드 (CloudFax_Req7.boLogoutAppP)
        /// </summary>
        public void DoLogout(bool check)
        {
            // check=true shows a confirmation, and Cancel leaves everything running. Past that
            // point the monitor and alarm timer stop before the server is asked, and they restart
            // only through a later LoginSuccess.
            try
            {
                if (check)
                {
                    AlertDialog alert = new AlertDialog("로그아웃", "로그아웃 하시겠습니까?", Welladex.AlertDialog.AlertType.OKCANCLE);
                    if (alert.ShowDialog() == DialogResult.Cancel)
                        return;
                }

                MonitoringSuspend();
                CheckAlarmSuspend();

                CommonReqData reqLogout = new CommonReqData();
                reqLogout.actionType = "logout";
                // The request is the JSON of a CommonReqData with actionType "logout",
                // AES-encrypted to bytes and posted with the PC-app token to /pc-app/auth/logout.
                // The reply is decrypted and parsed the same way.
                byte[] cipherData = ClsAES256.EncryptToBytes(Newtonsoft.Json.JsonConvert.SerializeObject(reqLogout));

                byte[] retdata;
                bool ret = true;
                string retMsg = string.Empty;

                using (ClsRestAPI conn = new ClsRestAPI())
                {
                    ret = conn.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/auth/logout", AccountConfig.SESSION_PCAPPTOKEN, cipherData, out retdata, out retMsg);
                }

                if (ret)
                {
                    CommonRetData retData = Newtonsoft.Json.JsonConvert.DeserializeObject<CommonRetData>(Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(retdata)));

                    // Only reply code 10 clears the local state. The session is marked invalid,
                    // auto-login is turned off, the mode falls back to "1" and the stored password
                    // is blanked.
                    if (retData.retCode.Equals("10"))
                    {
                        AccountConfig.SESSION_ISVALID = false;

                        AccountConfig.WEBFAX_USER_AUTOLOGIN = false;
                        AccountConfig.WEBFAX_FAX_SENDTYPE = "1";
                        AccountConfig.WriteConfig("WEBFAX", "USER_PW", "");
                        AccountConfig.WriteConfig("WEBFAX", "USER_AUTOLOGIN", "0");

                        // The window hides before the modal login dialog. A cancel there exits the
                        // process, and a successful login makes LoginSuccess show the window
                        // again.
                        this.Hide();
                        ShowLoginForm();
                    }
                    else
                    {
                        // For any other code the user sees the server message and code, and the
                        // session is kept.
                        new AlertDialog("로그아웃", "로그아웃 중 오류가 발생하였습니다." + retData.userMsg + "(" + retData.retCode + ")", AlertDialog.AlertType.OK).ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void frmProgram_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Every close is cancelled, so the form stays alive. The quit paths end the
                // process with Environment.Exit, which does not pass through here.
                e.Cancel = true;
                _form_X = Location.X;
                _form_Y = Location.Y;

                WindowState = FormWindowState.Minimized;
                ShowInTaskbar = false;
                Hide();
            }
            catch (Exception ex)
            {
            }
        }

        private void pb_Minimiz_Click(object sender, EventArgs e)
        {
            // Minimises to the taskbar only. Unlike pb_Close, this neither hides the window nor
            // saves its position.
            this.WindowState = FormWindowState.Minimized;
        }

        public void ShowAlarmPopup(AlarmPopup.AlarmType type, string msg)
        {
            try
            {
                AlarmPopup ap = new AlarmPopup(type, msg);
                // When InvokeRequired is true, the new popup is shown through Invoke on its own
                // thread; otherwise Show runs on the calling thread.
                if (ap.InvokeRequired)
                {
                    ap.Invoke(new Action<Form, bool>((formInstance, isShow) =>
                    {
                        if (isShow) formInstance.Show();
                        else formInstance.Hide();
                    }), this, true);
                }
                else
                {
                    ap.Show();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void timer_Alarm_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each tick hands this form to CheckAlarmMessage. An error in one check is caught,
                // so the timer keeps ticking.
                _CheckAlarm.CheckAlarmMessage(this);
            }
            catch(Exception ex)
            {
            }
        }

        private void frmProgram_Shown(object sender, EventArgs e)
        {
            // The first position after the form appears becomes the restore point.
            _form_X = this.Location.X;
            _form_Y = this.Location.Y;
        }

        private void pb_Option_Click(object sender, EventArgs e)
        {
            try
            {
                frmConfig frmConfig = new frmConfig();
                // Settings apply only on OK. If any alarm option is on, the timer starts when
                // stopped; if all are off, it stops. Unlike CheckAlarmInit no check runs at once,
                // and the interval read in the constructor stays as it was.
                if (DialogResult.OK == frmConfig.ShowDialog())
                {
                    if (AccountConfig.WEBFAX_ALARM_SEND_OK || AccountConfig.WEBFAX_ALARM_SEND_FAIL || AccountConfig.WEBFAX_ALARM_RECV_OK)
                    {
                        if (!timer_Alarm.Enabled)
                        {
                            this.timer_Alarm.Start();
                        }
                    }

                    if (!AccountConfig.WEBFAX_ALARM_SEND_OK && !AccountConfig.WEBFAX_ALARM_SEND_FAIL && !AccountConfig.WEBFAX_ALARM_RECV_OK)
                    {
                        if(this.timer_Alarm.Enabled)
                        {
                            this.timer_Alarm.Stop();
                        }
                    }

                }
            }
            catch(Exception ex)
            {

            }
        }

        private void frmProgram_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws the one-pixel border of the borderless form. The rectangle is Width−1 by
                // Height−1 because DrawRectangle's outline covers one extra pixel, so on a 450×400
                // form it spans pixels 0 to 449 and 0 to 399.
                e.Graphics.DrawRectangle(new Pen(Color.FromArgb(28, 144, 251)), new Rectangle(0, 0, this.Width - 1, this.Height - 1));
            }
            catch(Exception ex)
            {

            }
            
        }

        private void ToolStripMenuItem_FavorFax_Click(object sender, EventArgs e)
        {
            try
            {
                // Restores the window the same way as a tray double-click, then brings it to the
                // foreground by its title.
                this.Visible = true;
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                }

                Location = new Point(_form_X, _form_Y);
                ShowInTaskbar = true;
                this.Activate();
                SetTrayIcon(false);

                IntPtr FoundWindow = Program.FindWindow(null, "ZendaRio 인포미");
                if (FoundWindow != IntPtr.Zero)
                {
                    Program.SetForegroundWindow(FoundWindow);
                }

                // Entering favourites from another view discards all documents and files through
                // DocFileInfo.RemoveAll and ClsMisc.RemoveAllFile without asking, then builds mode
                // "3" without moving the window. When favourites is already current, nothing is
                // rebuilt.
                if (this._StartForm != ClsMisc.MainFormType.eMF_FavorFax)
                {
                    DocFileInfo.RemoveAll();
                    ClsMisc.RemoveAllFile();
                    _StartForm = ClsMisc.MainFormType.eMF_FavorFax;
                    SetSendFaxForm(ClsMisc.MainFormType.eMF_FavorFax, "3", false);
                }
            }
            catch(Exception ex)
            {

            }
        }
    }
}
