namespace ZendaRio.Welladex
{
    partial class frmProgram
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgram));
            this.panel_Top = new DoubleBufferPanel();
            this.pb_Option = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.lbl_Logout = new System.Windows.Forms.Label();
            this.pb_Close = new System.Windows.Forms.PictureBox();
            this.pb_Minimiz = new System.Windows.Forms.PictureBox();
            this.pb_Help = new System.Windows.Forms.PictureBox();
            this.pb_UserInfo = new System.Windows.Forms.PictureBox();
            this.pb_Maxmize = new System.Windows.Forms.PictureBox();
            this.panel_Menu = new DoubleBufferPanel();
            this.pb_SendFaxBox = new System.Windows.Forms.PictureBox();
            this.pb_FaxBox = new System.Windows.Forms.PictureBox();
            this.pb_BulkFax = new System.Windows.Forms.PictureBox();
            this.pb_GlobalFax = new System.Windows.Forms.PictureBox();
            this.pb_SendFax = new System.Windows.Forms.PictureBox();
            this.panel_Form = new DoubleBufferPanel();
            this.pb_SendType = new System.Windows.Forms.PictureBox();
            this.lbl_SendType = new System.Windows.Forms.Label();
            this.tray_Icon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_FavorFax = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Logout = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Quit = new System.Windows.Forms.ToolStripMenuItem();
            this.timer_Alarm = new System.Windows.Forms.Timer(this.components);
            this.timer_Token = new System.Windows.Forms.Timer(this.components);
            this.panel_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Option)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Minimiz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Help)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_UserInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Maxmize)).BeginInit();
            this.panel_Menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_SendFaxBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FaxBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_BulkFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_GlobalFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_SendFax)).BeginInit();
            this.panel_Form.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_SendType)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(134)))), ((int)(((byte)(233)))));
            this.panel_Top.Controls.Add(this.pb_Option);
            this.panel_Top.Controls.Add(this.pictureBox1);
            this.panel_Top.Controls.Add(this.lbl_UserName);
            this.panel_Top.Controls.Add(this.lbl_Logout);
            this.panel_Top.Controls.Add(this.pb_Close);
            this.panel_Top.Controls.Add(this.pb_Minimiz);
            this.panel_Top.Controls.Add(this.pb_Help);
            this.panel_Top.Controls.Add(this.pb_UserInfo);
            this.panel_Top.Controls.Add(this.pb_Maxmize);
            this.panel_Top.ForeColor = System.Drawing.Color.White;
            this.panel_Top.Location = new System.Drawing.Point(1, 1);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(448, 36);
            this.panel_Top.TabIndex = 1;
            this.panel_Top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseDown);
            this.panel_Top.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseMove);
            this.panel_Top.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseUp);
            // 
            // pb_Option
            // 
            this.pb_Option.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Option.Image = global::ZendaRio.Welladex.Properties.Resources.btn_title_option;
            this.pb_Option.Location = new System.Drawing.Point(369, 6);
            this.pb_Option.Name = "pb_Option";
            this.pb_Option.Size = new System.Drawing.Size(22, 22);
            this.pb_Option.TabIndex = 13;
            this.pb_Option.TabStop = false;
            this.pb_Option.Click += new System.EventHandler(this.pb_Option_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ZendaRio.Welladex.Properties.Resources.img_logo;
            this.pictureBox1.Location = new System.Drawing.Point(11, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(165, 17);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseUp);
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_UserName.Font = new System.Drawing.Font("Noto Sans", 9F);
            this.lbl_UserName.Location = new System.Drawing.Point(267, 10);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(100, 17);
            this.lbl_UserName.TabIndex = 11;
            this.lbl_UserName.Text = "홍길동 님";
            this.lbl_UserName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_Logout
            // 
            this.lbl_Logout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Logout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Logout.Font = new System.Drawing.Font("Noto Sans", 9F, System.Drawing.FontStyle.Underline);
            this.lbl_Logout.Location = new System.Drawing.Point(200, 10);
            this.lbl_Logout.Name = "lbl_Logout";
            this.lbl_Logout.Size = new System.Drawing.Size(62, 17);
            this.lbl_Logout.TabIndex = 14;
            this.lbl_Logout.Text = "로그아웃";
            this.lbl_Logout.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbl_Logout.Click += new System.EventHandler(this.lbl_Logout_Click);
            // 
            // pb_Close
            // 
            this.pb_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Close.Image = global::ZendaRio.Welladex.Properties.Resources.btn_title_close;
            this.pb_Close.Location = new System.Drawing.Point(420, 6);
            this.pb_Close.Name = "pb_Close";
            this.pb_Close.Size = new System.Drawing.Size(22, 22);
            this.pb_Close.TabIndex = 10;
            this.pb_Close.TabStop = false;
            this.pb_Close.Click += new System.EventHandler(this.pb_Close_Click);
            // 
            // pb_Minimiz
            // 
            this.pb_Minimiz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Minimiz.Image = global::ZendaRio.Welladex.Properties.Resources.btn_title_minimize;
            this.pb_Minimiz.Location = new System.Drawing.Point(397, 6);
            this.pb_Minimiz.Name = "pb_Minimiz";
            this.pb_Minimiz.Size = new System.Drawing.Size(22, 22);
            this.pb_Minimiz.TabIndex = 8;
            this.pb_Minimiz.TabStop = false;
            this.pb_Minimiz.Click += new System.EventHandler(this.pb_Minimiz_Click);
            // 
            // pb_Help
            // 
            this.pb_Help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Help.Image = global::ZendaRio.Welladex.Properties.Resources.btn_title_question;
            this.pb_Help.Location = new System.Drawing.Point(369, 6);
            this.pb_Help.Name = "pb_Help";
            this.pb_Help.Size = new System.Drawing.Size(22, 22);
            this.pb_Help.TabIndex = 7;
            this.pb_Help.TabStop = false;
            this.pb_Help.Visible = false;
            // 
            // pb_UserInfo
            // 
            this.pb_UserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_UserInfo.Image = global::ZendaRio.Welladex.Properties.Resources.btn_title_userinfo;
            this.pb_UserInfo.Location = new System.Drawing.Point(200, 6);
            this.pb_UserInfo.Name = "pb_UserInfo";
            this.pb_UserInfo.Size = new System.Drawing.Size(68, 24);
            this.pb_UserInfo.TabIndex = 6;
            this.pb_UserInfo.TabStop = false;
            this.pb_UserInfo.Visible = false;
            // 
            // pb_Maxmize
            // 
            this.pb_Maxmize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Maxmize.Image = global::ZendaRio.Welladex.Properties.Resources.btn_title_maxmize;
            this.pb_Maxmize.Location = new System.Drawing.Point(396, 6);
            this.pb_Maxmize.Name = "pb_Maxmize";
            this.pb_Maxmize.Size = new System.Drawing.Size(22, 22);
            this.pb_Maxmize.TabIndex = 9;
            this.pb_Maxmize.TabStop = false;
            this.pb_Maxmize.Visible = false;
            // 
            // panel_Menu
            // 
            this.panel_Menu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Menu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(144)))), ((int)(((byte)(251)))));
            this.panel_Menu.Controls.Add(this.pb_SendFaxBox);
            this.panel_Menu.Controls.Add(this.pb_FaxBox);
            this.panel_Menu.Controls.Add(this.pb_BulkFax);
            this.panel_Menu.Controls.Add(this.pb_GlobalFax);
            this.panel_Menu.Controls.Add(this.pb_SendFax);
            this.panel_Menu.Location = new System.Drawing.Point(1, 36);
            this.panel_Menu.Name = "panel_Menu";
            this.panel_Menu.Size = new System.Drawing.Size(448, 64);
            this.panel_Menu.TabIndex = 2;
            // 
            // pb_SendFaxBox
            // 
            this.pb_SendFaxBox.Image = global::ZendaRio.Welladex.Properties.Resources.btn_menu_sendfaxbox;
            this.pb_SendFaxBox.Location = new System.Drawing.Point(369, 0);
            this.pb_SendFaxBox.Name = "pb_SendFaxBox";
            this.pb_SendFaxBox.Size = new System.Drawing.Size(66, 64);
            this.pb_SendFaxBox.TabIndex = 9;
            this.pb_SendFaxBox.TabStop = false;
            this.pb_SendFaxBox.Click += new System.EventHandler(this.pb_SendFaxBox_Click);
            this.pb_SendFaxBox.MouseLeave += new System.EventHandler(this.pb_SendFaxBox_MouseLeave);
            this.pb_SendFaxBox.MouseHover += new System.EventHandler(this.pb_SendFaxBox_MouseHover);
            // 
            // pb_FaxBox
            // 
            this.pb_FaxBox.Image = global::ZendaRio.Welladex.Properties.Resources.btn_menu_faxbox;
            this.pb_FaxBox.Location = new System.Drawing.Point(304, 0);
            this.pb_FaxBox.Name = "pb_FaxBox";
            this.pb_FaxBox.Size = new System.Drawing.Size(66, 64);
            this.pb_FaxBox.TabIndex = 8;
            this.pb_FaxBox.TabStop = false;
            this.pb_FaxBox.Click += new System.EventHandler(this.pb_FaxBox_Click);
            this.pb_FaxBox.MouseLeave += new System.EventHandler(this.pb_FaxBox_MouseLeave);
            this.pb_FaxBox.MouseHover += new System.EventHandler(this.pb_FaxBox_MouseHover);
            // 
            // pb_BulkFax
            // 
            this.pb_BulkFax.Image = global::ZendaRio.Welladex.Properties.Resources.btn_menu_bulkfax;
            this.pb_BulkFax.Location = new System.Drawing.Point(209, 0);
            this.pb_BulkFax.Name = "pb_BulkFax";
            this.pb_BulkFax.Size = new System.Drawing.Size(96, 64);
            this.pb_BulkFax.TabIndex = 7;
            this.pb_BulkFax.TabStop = false;
            this.pb_BulkFax.Click += new System.EventHandler(this.pb_BulkFax_Click);
            this.pb_BulkFax.MouseLeave += new System.EventHandler(this.pb_BulkFax_MouseLeave);
            this.pb_BulkFax.MouseHover += new System.EventHandler(this.pb_BulkFax_MouseHover);
            // 
            // pb_GlobalFax
            // 
            this.pb_GlobalFax.Image = global::ZendaRio.Welladex.Properties.Resources.btn_menu_globalfax;
            this.pb_GlobalFax.Location = new System.Drawing.Point(114, 0);
            this.pb_GlobalFax.Name = "pb_GlobalFax";
            this.pb_GlobalFax.Size = new System.Drawing.Size(96, 64);
            this.pb_GlobalFax.TabIndex = 6;
            this.pb_GlobalFax.TabStop = false;
            this.pb_GlobalFax.Click += new System.EventHandler(this.pb_GlobalFax_Click);
            this.pb_GlobalFax.MouseLeave += new System.EventHandler(this.pb_GlobalFax_MouseLeave);
            this.pb_GlobalFax.MouseHover += new System.EventHandler(this.pb_GlobalFax_MouseHover);
            // 
            // pb_SendFax
            // 
            this.pb_SendFax.Image = global::ZendaRio.Welladex.Properties.Resources.btn_menu_sendfax;
            this.pb_SendFax.Location = new System.Drawing.Point(35, 0);
            this.pb_SendFax.Name = "pb_SendFax";
            this.pb_SendFax.Size = new System.Drawing.Size(80, 64);
            this.pb_SendFax.TabIndex = 5;
            this.pb_SendFax.TabStop = false;
            this.pb_SendFax.Click += new System.EventHandler(this.pb_SendFax_Click);
            this.pb_SendFax.MouseLeave += new System.EventHandler(this.pb_SendFax_MouseLeave);
            this.pb_SendFax.MouseHover += new System.EventHandler(this.pb_SendFax_MouseHover);
            // 
            // panel_Form
            // 
            this.panel_Form.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Form.BackgroundImage = global::ZendaRio.Welladex.Properties.Resources.bg_sendform;
            this.panel_Form.Controls.Add(this.pb_SendType);
            this.panel_Form.Controls.Add(this.lbl_SendType);
            this.panel_Form.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.panel_Form.Location = new System.Drawing.Point(1, 100);
            this.panel_Form.Name = "panel_Form";
            this.panel_Form.Size = new System.Drawing.Size(448, 299);
            this.panel_Form.TabIndex = 3;
            // 
            // pb_SendType
            // 
            this.pb_SendType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_SendType.Image = global::ZendaRio.Welladex.Properties.Resources.btn_sendtype_simple;
            this.pb_SendType.Location = new System.Drawing.Point(328, 28);
            this.pb_SendType.Name = "pb_SendType";
            this.pb_SendType.Size = new System.Drawing.Size(90, 24);
            this.pb_SendType.TabIndex = 6;
            this.pb_SendType.TabStop = false;
            this.pb_SendType.Click += new System.EventHandler(this.pb_SendType_Click);
            // 
            // lbl_SendType
            // 
            this.lbl_SendType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_SendType.AutoSize = true;
            this.lbl_SendType.BackColor = System.Drawing.Color.Transparent;
            this.lbl_SendType.Font = new System.Drawing.Font("Noto Sans", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_SendType.Location = new System.Drawing.Point(231, 33);
            this.lbl_SendType.Name = "lbl_SendType";
            this.lbl_SendType.Size = new System.Drawing.Size(95, 17);
            this.lbl_SendType.TabIndex = 5;
            this.lbl_SendType.Text = "보내기방식 선택";
            // 
            // tray_Icon
            // 
            this.tray_Icon.ContextMenuStrip = this.contextMenuStrip1;
            this.tray_Icon.Icon = ((System.Drawing.Icon)(resources.GetObject("tray_Icon.Icon")));
            this.tray_Icon.Text = "ZendaRio 인포미";
            this.tray_Icon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tray_Icon_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_FavorFax,
            this.ToolStripMenuItem_Logout,
            this.ToolStripMenuItem_Quit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(195, 70);
            // 
            // ToolStripMenuItem_FavorFax
            // 
            this.ToolStripMenuItem_FavorFax.Name = "ToolStripMenuItem_FavorFax";
            this.ToolStripMenuItem_FavorFax.Size = new System.Drawing.Size(194, 22);
            this.ToolStripMenuItem_FavorFax.Text = "자주 보내는 팩스 등록";
            this.ToolStripMenuItem_FavorFax.Click += new System.EventHandler(this.ToolStripMenuItem_FavorFax_Click);
            // 
            // ToolStripMenuItem_Logout
            // 
            this.ToolStripMenuItem_Logout.Name = "ToolStripMenuItem_Logout";
            this.ToolStripMenuItem_Logout.Size = new System.Drawing.Size(194, 22);
            this.ToolStripMenuItem_Logout.Text = "로그아웃";
            this.ToolStripMenuItem_Logout.Visible = false;
            this.ToolStripMenuItem_Logout.Click += new System.EventHandler(this.ToolStripMenuItem_Logout_Click);
            // 
            // ToolStripMenuItem_Quit
            // 
            this.ToolStripMenuItem_Quit.Name = "ToolStripMenuItem_Quit";
            this.ToolStripMenuItem_Quit.Size = new System.Drawing.Size(194, 22);
            this.ToolStripMenuItem_Quit.Text = "종료";
            this.ToolStripMenuItem_Quit.Click += new System.EventHandler(this.ToolStripMenuItem_Quit_Click);
            // 
            // timer_Alarm
            // 
            this.timer_Alarm.Tick += new System.EventHandler(this.timer_Alarm_Tick);
            // 
            // frmProgram
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.ClientSize = new System.Drawing.Size(450, 400);
            this.Controls.Add(this.panel_Form);
            this.Controls.Add(this.panel_Menu);
            this.Controls.Add(this.panel_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmProgram";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZendaRio 인포미";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProgram_FormClosing);
            this.Load += new System.EventHandler(this.frmProgram_Load);
            this.Shown += new System.EventHandler(this.frmProgram_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmProgram_Paint);
            this.panel_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Option)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Minimiz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Help)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_UserInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Maxmize)).EndInit();
            this.panel_Menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_SendFaxBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FaxBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_BulkFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_GlobalFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_SendFax)).EndInit();
            this.panel_Form.ResumeLayout(false);
            this.panel_Form.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_SendType)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_SendType;
        private System.Windows.Forms.PictureBox pb_SendFaxBox;
        private System.Windows.Forms.PictureBox pb_FaxBox;
        private System.Windows.Forms.PictureBox pb_BulkFax;
        private System.Windows.Forms.PictureBox pb_GlobalFax;
        private System.Windows.Forms.PictureBox pb_SendFax;
        private System.Windows.Forms.PictureBox pb_UserInfo;
        private System.Windows.Forms.PictureBox pb_Close;
        private System.Windows.Forms.PictureBox pb_Maxmize;
        private System.Windows.Forms.PictureBox pb_Minimiz;
        private System.Windows.Forms.PictureBox pb_Help;
        private System.Windows.Forms.Label lbl_UserName;
        private System.Windows.Forms.Label lbl_Logout;
        private System.Windows.Forms.PictureBox pb_SendType;
        public System.Windows.Forms.NotifyIcon tray_Icon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Logout;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Quit;
        private System.Windows.Forms.Timer timer_Alarm;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pb_Option;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_FavorFax;
        private System.Windows.Forms.Timer timer_Token;
        private DoubleBufferPanel panel_Top;
        private DoubleBufferPanel panel_Menu;
        private DoubleBufferPanel panel_Form;
    }
}
