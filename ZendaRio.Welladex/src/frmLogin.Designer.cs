namespace ZendaRio.Welladex
{
    partial class frmLogin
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtBox_ID = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.txtBox_PW = new System.Windows.Forms.TextBox();
            this.pb_Login = new System.Windows.Forms.PictureBox();
            this.pb_Close = new System.Windows.Forms.PictureBox();
            this.pb_Logo = new System.Windows.Forms.PictureBox();
            this.toggle_AutoLogin = new ToggleSwitch();
            this.toggle_SaveID = new ToggleSwitch();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pictureBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Login)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Noto Sans", 12F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(73, 516);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 33);
            this.label1.TabIndex = 16;
            this.label1.Text = "Welcome to login";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Noto Sans", 9F);
            this.label2.Location = new System.Drawing.Point(137, 850);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 24);
            this.label2.TabIndex = 21;
            this.label2.Text = "아이디저장";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Noto Sans", 9F);
            this.label3.Location = new System.Drawing.Point(419, 850);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 24);
            this.label3.TabIndex = 22;
            this.label3.Text = "자동로그인";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Controls.Add(this.txtBox_ID);
            this.pictureBox1.Image = global::ZendaRio.Welladex.Properties.Resources.img_login_textbox;
            this.pictureBox1.Location = new System.Drawing.Point(71, 568);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(429, 63);
            this.pictureBox1.TabIndex = 25;
            this.pictureBox1.TabStop = false;
            // 
            // txtBox_ID
            // 
            this.txtBox_ID.BackColor = System.Drawing.SystemColors.Window;
            this.txtBox_ID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox_ID.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtBox_ID.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.txtBox_ID.Location = new System.Drawing.Point(17, 16);
            this.txtBox_ID.Margin = new System.Windows.Forms.Padding(16, 21, 20, 87);
            this.txtBox_ID.MaxLength = 50;
            this.txtBox_ID.Name = "txtBox_ID";
            this.txtBox_ID.Size = new System.Drawing.Size(381, 26);
            this.txtBox_ID.TabIndex = 1;
            this.txtBox_ID.TabStop = false;
            this.txtBox_ID.Text = "아이디를 입력하세요.";
            this.txtBox_ID.Enter += new System.EventHandler(this.txtBox_ID_Enter);
            this.txtBox_ID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_ID_KeyDown);
            this.txtBox_ID.Leave += new System.EventHandler(this.txtBox_ID_Leave);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Controls.Add(this.txtBox_PW);
            this.pictureBox2.Image = global::ZendaRio.Welladex.Properties.Resources.img_login_textbox;
            this.pictureBox2.Location = new System.Drawing.Point(71, 652);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(429, 63);
            this.pictureBox2.TabIndex = 24;
            this.pictureBox2.TabStop = false;
            // 
            // txtBox_PW
            // 
            this.txtBox_PW.BackColor = System.Drawing.SystemColors.Window;
            this.txtBox_PW.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox_PW.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtBox_PW.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.txtBox_PW.Location = new System.Drawing.Point(17, 16);
            this.txtBox_PW.Margin = new System.Windows.Forms.Padding(16, 21, 20, 87);
            this.txtBox_PW.MaxLength = 100;
            this.txtBox_PW.Name = "txtBox_PW";
            this.txtBox_PW.Size = new System.Drawing.Size(381, 26);
            this.txtBox_PW.TabIndex = 2;
            this.txtBox_PW.TabStop = false;
            this.txtBox_PW.Text = "비밀번호를 입력하세요.";
            this.txtBox_PW.UseSystemPasswordChar = true;
            this.txtBox_PW.Enter += new System.EventHandler(this.txtBox_PW_Enter);
            this.txtBox_PW.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBox_PW_KeyUp);
            this.txtBox_PW.Leave += new System.EventHandler(this.txtBox_PW_Leave);
            // 
            // pb_Login
            // 
            this.pb_Login.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Login.Image = global::ZendaRio.Welladex.Properties.Resources.btn_login;
            this.pb_Login.Location = new System.Drawing.Point(57, 728);
            this.pb_Login.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pb_Login.Name = "pb_Login";
            this.pb_Login.Size = new System.Drawing.Size(454, 120);
            this.pb_Login.TabIndex = 18;
            this.pb_Login.TabStop = false;
            this.pb_Login.Click += new System.EventHandler(this.pb_Login_Click);
            // 
            // pb_Close
            // 
            this.pb_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Close.Image = global::ZendaRio.Welladex.Properties.Resources.btn_login_close;
            this.pb_Close.Location = new System.Drawing.Point(517, 14);
            this.pb_Close.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pb_Close.Name = "pb_Close";
            this.pb_Close.Size = new System.Drawing.Size(37, 39);
            this.pb_Close.TabIndex = 17;
            this.pb_Close.TabStop = false;
            this.pb_Close.Click += new System.EventHandler(this.pb_Close_Click);
            // 
            // pb_Logo
            // 
            this.pb_Logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pb_Logo.Location = new System.Drawing.Point(70, 160);
            this.pb_Logo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pb_Logo.Name = "pb_Logo";
            this.pb_Logo.Size = new System.Drawing.Size(430, 250);
            this.pb_Logo.TabIndex = 14;
            this.pb_Logo.TabStop = false;
            // 
            // toggle_AutoLogin
            // 
            this.toggle_AutoLogin.BackColor = System.Drawing.Color.Transparent;
            this.toggle_AutoLogin.Checked = false;
            this.toggle_AutoLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggle_AutoLogin.ImageStyle = ToggleSwitch.ImageStyles.Normal;
            this.toggle_AutoLogin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.toggle_AutoLogin.Location = new System.Drawing.Point(353, 848);
            this.toggle_AutoLogin.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.toggle_AutoLogin.Name = "toggle_AutoLogin";
            this.toggle_AutoLogin.Size = new System.Drawing.Size(57, 30);
            this.toggle_AutoLogin.TabIndex = 20;
            this.toggle_AutoLogin.TabStop = false;
            this.toggle_AutoLogin.ToggleClick += new ToggleSwitch.UserToggleClickEventHandler(this.toggle_AutoLogin_ToggleClick);
            // 
            // toggle_SaveID
            // 
            this.toggle_SaveID.BackColor = System.Drawing.Color.Transparent;
            this.toggle_SaveID.Checked = false;
            this.toggle_SaveID.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggle_SaveID.ImageStyle = ToggleSwitch.ImageStyles.Normal;
            this.toggle_SaveID.Location = new System.Drawing.Point(71, 848);
            this.toggle_SaveID.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.toggle_SaveID.Name = "toggle_SaveID";
            this.toggle_SaveID.Size = new System.Drawing.Size(57, 30);
            this.toggle_SaveID.TabIndex = 19;
            this.toggle_SaveID.TabStop = false;
            this.toggle_SaveID.ToggleClick += new ToggleSwitch.UserToggleClickEventHandler(this.toggle_SaveID_ToggleClick);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::ZendaRio.Welladex.Properties.Resources.img_logo_login;
            this.pictureBox3.Location = new System.Drawing.Point(19, 20);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(231, 24);
            this.pictureBox3.TabIndex = 26;
            this.pictureBox3.TabStop = false;
            // 
            // frmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(571, 922);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.toggle_AutoLogin);
            this.Controls.Add(this.toggle_SaveID);
            this.Controls.Add(this.pb_Login);
            this.Controls.Add(this.pb_Close);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pb_Logo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZendaRio 인포미";
            this.TransparencyKey = System.Drawing.SystemColors.ActiveBorder;
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmLogin_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pictureBox2.ResumeLayout(false);
            this.pictureBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Login)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtBox_PW;
        private System.Windows.Forms.TextBox txtBox_ID;
        private System.Windows.Forms.PictureBox pb_Logo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pb_Close;
        private System.Windows.Forms.PictureBox pb_Login;
        private ToggleSwitch toggle_SaveID;
        private ToggleSwitch toggle_AutoLogin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox3;
    }
}
