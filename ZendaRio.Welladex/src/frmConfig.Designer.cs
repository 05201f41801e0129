namespace ZendaRio.Welladex
{
    partial class frmConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfig));
            this.pn_Top = new System.Windows.Forms.Panel();
            this.pb_Close = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pb_OK = new System.Windows.Forms.PictureBox();
            this.pb_Cancle = new System.Windows.Forms.PictureBox();
            this.pn_Basic = new System.Windows.Forms.Panel();
            this.lbl_Basic = new System.Windows.Forms.Label();
            this.pn_Alarm = new System.Windows.Forms.Panel();
            this.lbl_Alarm = new System.Windows.Forms.Label();
            this.pn_Info = new System.Windows.Forms.Panel();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.pn_Basic_Form = new System.Windows.Forms.Panel();
            this.checkBox_AutoLogin = new System.Windows.Forms.CheckBox();
            this.checkBox_AutoStart = new System.Windows.Forms.CheckBox();
            this.pn_Alarm_Form = new System.Windows.Forms.Panel();
            this.lbl_HideTerm = new System.Windows.Forms.Label();
            this.toggle_Alarm_Recv = new ToggleSwitch();
            this.cbBox_Alarm_HideTime = new System.Windows.Forms.ComboBox();
            this.toggle_Alarm_SendF = new ToggleSwitch();
            this.radioBtn_Alarm_Tray = new System.Windows.Forms.RadioButton();
            this.toggle_Alarm_SendS = new ToggleSwitch();
            this.radioBtn_Alarm_Popup = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pn_Info_Form = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pn_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Cancle)).BeginInit();
            this.pn_Basic.SuspendLayout();
            this.pn_Alarm.SuspendLayout();
            this.pn_Info.SuspendLayout();
            this.pn_Basic_Form.SuspendLayout();
            this.pn_Alarm_Form.SuspendLayout();
            this.pn_Info_Form.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pn_Top
            // 
            this.pn_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.pn_Top.Controls.Add(this.pb_Close);
            this.pn_Top.Controls.Add(this.label1);
            this.pn_Top.Location = new System.Drawing.Point(1, 1);
            this.pn_Top.Name = "pn_Top";
            this.pn_Top.Size = new System.Drawing.Size(698, 42);
            this.pn_Top.TabIndex = 0;
            this.pn_Top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.pn_Top.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.pn_Top.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // pb_Close
            // 
            this.pb_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Close.Image = global::ZendaRio.Welladex.Properties.Resources.btn_close;
            this.pb_Close.Location = new System.Drawing.Point(671, 14);
            this.pb_Close.Name = "pb_Close";
            this.pb_Close.Size = new System.Drawing.Size(15, 15);
            this.pb_Close.TabIndex = 1;
            this.pb_Close.TabStop = false;
            this.pb_Close.Click += new System.EventHandler(this.pb_Close_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Noto Sans Med", 10.5F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(16, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "환경설정";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.panel2.Controls.Add(this.pb_OK);
            this.panel2.Controls.Add(this.pb_Cancle);
            this.panel2.Location = new System.Drawing.Point(1, 454);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(698, 45);
            this.panel2.TabIndex = 11;
            // 
            // pb_OK
            // 
            this.pb_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_OK.Image = global::ZendaRio.Welladex.Properties.Resources.btn_ok;
            this.pb_OK.Location = new System.Drawing.Point(634, 10);
            this.pb_OK.Name = "pb_OK";
            this.pb_OK.Size = new System.Drawing.Size(54, 26);
            this.pb_OK.TabIndex = 1;
            this.pb_OK.TabStop = false;
            this.pb_OK.Click += new System.EventHandler(this.pb_OK_Click);
            // 
            // pb_Cancle
            // 
            this.pb_Cancle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Cancle.Image = global::ZendaRio.Welladex.Properties.Resources.btn_cancle;
            this.pb_Cancle.Location = new System.Drawing.Point(578, 10);
            this.pb_Cancle.Name = "pb_Cancle";
            this.pb_Cancle.Size = new System.Drawing.Size(54, 26);
            this.pb_Cancle.TabIndex = 0;
            this.pb_Cancle.TabStop = false;
            this.pb_Cancle.Click += new System.EventHandler(this.pb_Cancle_Click);
            // 
            // pn_Basic
            // 
            this.pn_Basic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.pn_Basic.Controls.Add(this.lbl_Basic);
            this.pn_Basic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pn_Basic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pn_Basic.Location = new System.Drawing.Point(1, 62);
            this.pn_Basic.Name = "pn_Basic";
            this.pn_Basic.Size = new System.Drawing.Size(159, 32);
            this.pn_Basic.TabIndex = 12;
            this.pn_Basic.Visible = false;
            this.pn_Basic.Click += new System.EventHandler(this.pn_Basic_Click);
            // 
            // lbl_Basic
            // 
            this.lbl_Basic.AutoSize = true;
            this.lbl_Basic.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_Basic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(119)))), ((int)(((byte)(220)))));
            this.lbl_Basic.Location = new System.Drawing.Point(14, 7);
            this.lbl_Basic.Name = "lbl_Basic";
            this.lbl_Basic.Size = new System.Drawing.Size(60, 18);
            this.lbl_Basic.TabIndex = 0;
            this.lbl_Basic.Text = "기본설정";
            this.lbl_Basic.Click += new System.EventHandler(this.lbl_Basic_Click);
            // 
            // pn_Alarm
            // 
            this.pn_Alarm.Controls.Add(this.lbl_Alarm);
            this.pn_Alarm.Location = new System.Drawing.Point(1, 62);
            this.pn_Alarm.Name = "pn_Alarm";
            this.pn_Alarm.Size = new System.Drawing.Size(159, 32);
            this.pn_Alarm.TabIndex = 13;
            this.pn_Alarm.Click += new System.EventHandler(this.Alarm_Click);
            // 
            // lbl_Alarm
            // 
            this.lbl_Alarm.AutoSize = true;
            this.lbl_Alarm.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_Alarm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.lbl_Alarm.Location = new System.Drawing.Point(14, 7);
            this.lbl_Alarm.Name = "lbl_Alarm";
            this.lbl_Alarm.Size = new System.Drawing.Size(34, 18);
            this.lbl_Alarm.TabIndex = 0;
            this.lbl_Alarm.Text = "알림";
            this.lbl_Alarm.Click += new System.EventHandler(this.Alarm_Click);
            // 
            // pn_Info
            // 
            this.pn_Info.Controls.Add(this.lbl_Info);
            this.pn_Info.Location = new System.Drawing.Point(1, 96);
            this.pn_Info.Name = "pn_Info";
            this.pn_Info.Size = new System.Drawing.Size(159, 32);
            this.pn_Info.TabIndex = 14;
            this.pn_Info.Click += new System.EventHandler(this.Info_Click);
            // 
            // lbl_Info
            // 
            this.lbl_Info.AutoSize = true;
            this.lbl_Info.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_Info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.lbl_Info.Location = new System.Drawing.Point(14, 7);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(76, 18);
            this.lbl_Info.TabIndex = 0;
            this.lbl_Info.Text = "인포미 정보";
            this.lbl_Info.Click += new System.EventHandler(this.Info_Click);
            // 
            // pn_Basic_Form
            // 
            this.pn_Basic_Form.Controls.Add(this.checkBox_AutoLogin);
            this.pn_Basic_Form.Controls.Add(this.checkBox_AutoStart);
            this.pn_Basic_Form.Location = new System.Drawing.Point(198, 48);
            this.pn_Basic_Form.Name = "pn_Basic_Form";
            this.pn_Basic_Form.Size = new System.Drawing.Size(490, 80);
            this.pn_Basic_Form.TabIndex = 15;
            // 
            // checkBox_AutoLogin
            // 
            this.checkBox_AutoLogin.AutoSize = true;
            this.checkBox_AutoLogin.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.checkBox_AutoLogin.Location = new System.Drawing.Point(17, 55);
            this.checkBox_AutoLogin.Name = "checkBox_AutoLogin";
            this.checkBox_AutoLogin.Size = new System.Drawing.Size(182, 22);
            this.checkBox_AutoLogin.TabIndex = 1;
            this.checkBox_AutoLogin.Text = "인포미 실행 시 자동 로그인";
            this.checkBox_AutoLogin.UseVisualStyleBackColor = true;
            // 
            // checkBox_AutoStart
            // 
            this.checkBox_AutoStart.AutoSize = true;
            this.checkBox_AutoStart.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.checkBox_AutoStart.Location = new System.Drawing.Point(17, 26);
            this.checkBox_AutoStart.Name = "checkBox_AutoStart";
            this.checkBox_AutoStart.Size = new System.Drawing.Size(169, 22);
            this.checkBox_AutoStart.TabIndex = 0;
            this.checkBox_AutoStart.Text = "윈도우 시작 시 자동 실행";
            this.checkBox_AutoStart.UseVisualStyleBackColor = true;
            // 
            // pn_Alarm_Form
            // 
            this.pn_Alarm_Form.Controls.Add(this.lbl_HideTerm);
            this.pn_Alarm_Form.Controls.Add(this.toggle_Alarm_Recv);
            this.pn_Alarm_Form.Controls.Add(this.cbBox_Alarm_HideTime);
            this.pn_Alarm_Form.Controls.Add(this.toggle_Alarm_SendF);
            this.pn_Alarm_Form.Controls.Add(this.radioBtn_Alarm_Tray);
            this.pn_Alarm_Form.Controls.Add(this.toggle_Alarm_SendS);
            this.pn_Alarm_Form.Controls.Add(this.radioBtn_Alarm_Popup);
            this.pn_Alarm_Form.Controls.Add(this.label7);
            this.pn_Alarm_Form.Controls.Add(this.label6);
            this.pn_Alarm_Form.Controls.Add(this.label5);
            this.pn_Alarm_Form.Controls.Add(this.label4);
            this.pn_Alarm_Form.Controls.Add(this.label3);
            this.pn_Alarm_Form.Location = new System.Drawing.Point(197, 156);
            this.pn_Alarm_Form.Name = "pn_Alarm_Form";
            this.pn_Alarm_Form.Size = new System.Drawing.Size(490, 377);
            this.pn_Alarm_Form.TabIndex = 16;
            this.pn_Alarm_Form.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_Alarm_Form_Paint);
            // 
            // lbl_HideTerm
            // 
            this.lbl_HideTerm.AutoSize = true;
            this.lbl_HideTerm.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.lbl_HideTerm.Location = new System.Drawing.Point(257, 63);
            this.lbl_HideTerm.Name = "lbl_HideTerm";
            this.lbl_HideTerm.Size = new System.Drawing.Size(105, 18);
            this.lbl_HideTerm.TabIndex = 3;
            this.lbl_HideTerm.Text = "초 후 자동숨기기";
            // 
            // toggle_Alarm_Recv
            // 
            this.toggle_Alarm_Recv.BackColor = System.Drawing.Color.Transparent;
            this.toggle_Alarm_Recv.Checked = false;
            this.toggle_Alarm_Recv.ImageStyle = ToggleSwitch.ImageStyles.Dark;
            this.toggle_Alarm_Recv.Location = new System.Drawing.Point(164, 260);
            this.toggle_Alarm_Recv.Margin = new System.Windows.Forms.Padding(4);
            this.toggle_Alarm_Recv.Name = "toggle_Alarm_Recv";
            this.toggle_Alarm_Recv.Size = new System.Drawing.Size(40, 20);
            this.toggle_Alarm_Recv.TabIndex = 22;
            this.toggle_Alarm_Recv.TabStop = false;
            this.toggle_Alarm_Recv.ToggleClick += new ToggleSwitch.UserToggleClickEventHandler(this.toggle_Alarm_Recv_ToggleClick);
            // 
            // cbBox_Alarm_HideTime
            // 
            this.cbBox_Alarm_HideTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBox_Alarm_HideTime.FormattingEnabled = true;
            this.cbBox_Alarm_HideTime.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbBox_Alarm_HideTime.Location = new System.Drawing.Point(215, 62);
            this.cbBox_Alarm_HideTime.Name = "cbBox_Alarm_HideTime";
            this.cbBox_Alarm_HideTime.Size = new System.Drawing.Size(40, 20);
            this.cbBox_Alarm_HideTime.TabIndex = 2;
            // 
            // toggle_Alarm_SendF
            // 
            this.toggle_Alarm_SendF.BackColor = System.Drawing.Color.Transparent;
            this.toggle_Alarm_SendF.Checked = false;
            this.toggle_Alarm_SendF.ImageStyle = ToggleSwitch.ImageStyles.Dark;
            this.toggle_Alarm_SendF.Location = new System.Drawing.Point(164, 228);
            this.toggle_Alarm_SendF.Margin = new System.Windows.Forms.Padding(4);
            this.toggle_Alarm_SendF.Name = "toggle_Alarm_SendF";
            this.toggle_Alarm_SendF.Size = new System.Drawing.Size(40, 20);
            this.toggle_Alarm_SendF.TabIndex = 21;
            this.toggle_Alarm_SendF.TabStop = false;
            this.toggle_Alarm_SendF.ToggleClick += new ToggleSwitch.UserToggleClickEventHandler(this.toggle_Alarm_SendF_ToggleClick);
            // 
            // radioBtn_Alarm_Tray
            // 
            this.radioBtn_Alarm_Tray.AutoSize = true;
            this.radioBtn_Alarm_Tray.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.radioBtn_Alarm_Tray.Location = new System.Drawing.Point(38, 95);
            this.radioBtn_Alarm_Tray.Name = "radioBtn_Alarm_Tray";
            this.radioBtn_Alarm_Tray.Size = new System.Drawing.Size(172, 22);
            this.radioBtn_Alarm_Tray.TabIndex = 1;
            this.radioBtn_Alarm_Tray.TabStop = true;
            this.radioBtn_Alarm_Tray.Text = "트레이아이콘으로 알리기";
            this.radioBtn_Alarm_Tray.UseVisualStyleBackColor = true;
            this.radioBtn_Alarm_Tray.Click += new System.EventHandler(this.radioBtn_Alarm_Tray_Click);
            // 
            // toggle_Alarm_SendS
            // 
            this.toggle_Alarm_SendS.BackColor = System.Drawing.Color.Transparent;
            this.toggle_Alarm_SendS.Checked = false;
            this.toggle_Alarm_SendS.ImageStyle = ToggleSwitch.ImageStyles.Dark;
            this.toggle_Alarm_SendS.Location = new System.Drawing.Point(164, 196);
            this.toggle_Alarm_SendS.Margin = new System.Windows.Forms.Padding(4);
            this.toggle_Alarm_SendS.Name = "toggle_Alarm_SendS";
            this.toggle_Alarm_SendS.Size = new System.Drawing.Size(40, 20);
            this.toggle_Alarm_SendS.TabIndex = 20;
            this.toggle_Alarm_SendS.TabStop = false;
            this.toggle_Alarm_SendS.ToggleClick += new ToggleSwitch.UserToggleClickEventHandler(this.toggle_Alarm_SendS_ToggleClick);
            // 
            // radioBtn_Alarm_Popup
            // 
            this.radioBtn_Alarm_Popup.AutoSize = true;
            this.radioBtn_Alarm_Popup.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.radioBtn_Alarm_Popup.Location = new System.Drawing.Point(38, 63);
            this.radioBtn_Alarm_Popup.Name = "radioBtn_Alarm_Popup";
            this.radioBtn_Alarm_Popup.Size = new System.Drawing.Size(133, 22);
            this.radioBtn_Alarm_Popup.TabIndex = 0;
            this.radioBtn_Alarm_Popup.TabStop = true;
            this.radioBtn_Alarm_Popup.Text = "알림창으로 알리기";
            this.radioBtn_Alarm_Popup.UseVisualStyleBackColor = true;
            this.radioBtn_Alarm_Popup.Click += new System.EventHandler(this.radioBtn_Alarm_Popup_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.label7.Location = new System.Drawing.Point(35, 263);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 18);
            this.label7.TabIndex = 8;
            this.label7.Text = "· 팩스수신완료";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.label6.Location = new System.Drawing.Point(35, 231);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 18);
            this.label6.TabIndex = 7;
            this.label6.Text = "· 팩스전송실패";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.label5.Location = new System.Drawing.Point(35, 199);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 18);
            this.label5.TabIndex = 6;
            this.label5.Text = "· 팩스전송완료";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Noto Sans", 11.25F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(15, 153);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 20);
            this.label4.TabIndex = 5;
            this.label4.Text = "알림항목";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Noto Sans", 11.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(15, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "기본설정";
            // 
            // pn_Info_Form
            // 
            this.pn_Info_Form.Controls.Add(this.pictureBox1);
            this.pn_Info_Form.Location = new System.Drawing.Point(22, 231);
            this.pn_Info_Form.Name = "pn_Info_Form";
            this.pn_Info_Form.Size = new System.Drawing.Size(449, 406);
            this.pn_Info_Form.TabIndex = 16;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ZendaRio.Welladex.Properties.Resources.bg_config_info;
            this.pictureBox1.Location = new System.Drawing.Point(4, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(438, 405);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // frmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.pn_Alarm_Form);
            this.Controls.Add(this.pn_Info_Form);
            this.Controls.Add(this.pn_Basic_Form);
            this.Controls.Add(this.pn_Info);
            this.Controls.Add(this.pn_Alarm);
            this.Controls.Add(this.pn_Basic);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pn_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmConfig_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmConfig_Paint);
            this.pn_Top.ResumeLayout(false);
            this.pn_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Cancle)).EndInit();
            this.pn_Basic.ResumeLayout(false);
            this.pn_Basic.PerformLayout();
            this.pn_Alarm.ResumeLayout(false);
            this.pn_Alarm.PerformLayout();
            this.pn_Info.ResumeLayout(false);
            this.pn_Info.PerformLayout();
            this.pn_Basic_Form.ResumeLayout(false);
            this.pn_Basic_Form.PerformLayout();
            this.pn_Alarm_Form.ResumeLayout(false);
            this.pn_Alarm_Form.PerformLayout();
            this.pn_Info_Form.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pn_Top;
        private System.Windows.Forms.PictureBox pb_Close;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pb_OK;
        private System.Windows.Forms.PictureBox pb_Cancle;
        private System.Windows.Forms.Panel pn_Basic;
        private System.Windows.Forms.Label lbl_Basic;
        private System.Windows.Forms.Panel pn_Alarm;
        private System.Windows.Forms.Label lbl_Alarm;
        private System.Windows.Forms.Panel pn_Info;
        private System.Windows.Forms.Label lbl_Info;
        private System.Windows.Forms.Panel pn_Basic_Form;
        private System.Windows.Forms.Panel pn_Alarm_Form;
        private System.Windows.Forms.Panel pn_Info_Form;
        private System.Windows.Forms.CheckBox checkBox_AutoLogin;
        private System.Windows.Forms.CheckBox checkBox_AutoStart;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_HideTerm;
        private System.Windows.Forms.ComboBox cbBox_Alarm_HideTime;
        private System.Windows.Forms.RadioButton radioBtn_Alarm_Tray;
        private System.Windows.Forms.RadioButton radioBtn_Alarm_Popup;
        private ToggleSwitch toggle_Alarm_SendS;
        private ToggleSwitch toggle_Alarm_Recv;
        private ToggleSwitch toggle_Alarm_SendF;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
