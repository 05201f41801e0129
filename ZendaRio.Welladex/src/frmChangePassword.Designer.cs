namespace ZendaRio.Welladex
{
    partial class frmChangePassword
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
            this.pn_Top = new System.Windows.Forms.Panel();
            this.pb_Close = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_UserID = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBox_PW = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBox_NewPW = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBox_NewPWConfirm = new System.Windows.Forms.TextBox();
            this.pn_Bottom = new System.Windows.Forms.Panel();
            this.pb_OK = new System.Windows.Forms.PictureBox();
            this.pb_Cancle = new System.Windows.Forms.PictureBox();
            this.pn_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).BeginInit();
            this.pn_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Cancle)).BeginInit();
            this.SuspendLayout();
            // 
            // pn_Top
            // 
            this.pn_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.pn_Top.Controls.Add(this.pb_Close);
            this.pn_Top.Controls.Add(this.label1);
            this.pn_Top.Location = new System.Drawing.Point(1, 1);
            this.pn_Top.Name = "pn_Top";
            this.pn_Top.Size = new System.Drawing.Size(398, 42);
            this.pn_Top.TabIndex = 0;
            this.pn_Top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseDown);
            this.pn_Top.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseMove);
            this.pn_Top.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseUp);
            // 
            // pb_Close
            // 
            this.pb_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Close.Image = global::ZendaRio.Welladex.Properties.Resources.btn_close;
            this.pb_Close.Location = new System.Drawing.Point(371, 14);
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
            this.label1.Size = new System.Drawing.Size(95, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "비밀번호 변경";
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseDown);
            this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseMove);
            this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseUp);
            // 
            // lbl_Info
            // 
            this.lbl_Info.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.lbl_Info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(153)))), ((int)(((byte)(60)))));
            this.lbl_Info.Location = new System.Drawing.Point(20, 56);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(360, 44);
            this.lbl_Info.TabIndex = 1;
            this.lbl_Info.Text = "비밀번호를 변경해 주세요.";
            this.lbl_Info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(30, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "아이디";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_UserID
            // 
            this.lbl_UserID.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.lbl_UserID.Location = new System.Drawing.Point(150, 112);
            this.lbl_UserID.Name = "lbl_UserID";
            this.lbl_UserID.Size = new System.Drawing.Size(220, 23);
            this.lbl_UserID.TabIndex = 3;
            this.lbl_UserID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(30, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "현재 비밀번호";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBox_PW
            // 
            this.txtBox_PW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox_PW.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.txtBox_PW.Location = new System.Drawing.Point(150, 146);
            this.txtBox_PW.Name = "txtBox_PW";
            this.txtBox_PW.Size = new System.Drawing.Size(220, 23);
            this.txtBox_PW.TabIndex = 5;
            this.txtBox_PW.UseSystemPasswordChar = true;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(30, 180);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "새 비밀번호";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBox_NewPW
            // 
            this.txtBox_NewPW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox_NewPW.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.txtBox_NewPW.Location = new System.Drawing.Point(150, 180);
            this.txtBox_NewPW.Name = "txtBox_NewPW";
            this.txtBox_NewPW.Size = new System.Drawing.Size(220, 23);
            this.txtBox_NewPW.TabIndex = 7;
            this.txtBox_NewPW.UseSystemPasswordChar = true;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(30, 214);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 23);
            this.label5.TabIndex = 8;
            this.label5.Text = "새 비밀번호 확인";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBox_NewPWConfirm
            // 
            this.txtBox_NewPWConfirm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox_NewPWConfirm.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.txtBox_NewPWConfirm.Location = new System.Drawing.Point(150, 214);
            this.txtBox_NewPWConfirm.Name = "txtBox_NewPWConfirm";
            this.txtBox_NewPWConfirm.Size = new System.Drawing.Size(220, 23);
            this.txtBox_NewPWConfirm.TabIndex = 9;
            this.txtBox_NewPWConfirm.UseSystemPasswordChar = true;
            // 
            // pn_Bottom
            // 
            this.pn_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.pn_Bottom.Controls.Add(this.pb_OK);
            this.pn_Bottom.Controls.Add(this.pb_Cancle);
            this.pn_Bottom.Location = new System.Drawing.Point(1, 254);
            this.pn_Bottom.Name = "pn_Bottom";
            this.pn_Bottom.Size = new System.Drawing.Size(398, 45);
            this.pn_Bottom.TabIndex = 10;
            // 
            // pb_OK
            // 
            this.pb_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_OK.Image = global::ZendaRio.Welladex.Properties.Resources.btn_ok;
            this.pb_OK.Location = new System.Drawing.Point(201, 10);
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
            this.pb_Cancle.Location = new System.Drawing.Point(143, 10);
            this.pb_Cancle.Name = "pb_Cancle";
            this.pb_Cancle.Size = new System.Drawing.Size(54, 26);
            this.pb_Cancle.TabIndex = 0;
            this.pb_Cancle.TabStop = false;
            this.pb_Cancle.Click += new System.EventHandler(this.pb_Cancle_Click);
            // 
            // frmChangePassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.pn_Bottom);
            this.Controls.Add(this.txtBox_NewPWConfirm);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtBox_NewPW);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtBox_PW);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbl_UserID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbl_Info);
            this.Controls.Add(this.pn_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::ZendaRio.Welladex.Properties.Resources.icon_normal;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChangePassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "비밀번호 변경";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmChangePassword_FormClosing);
            this.Load += new System.EventHandler(this.frmChangePassword_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmChangePassword_KeyDown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmChangePassword_Paint);
            this.pn_Top.ResumeLayout(false);
            this.pn_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).EndInit();
            this.pn_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Cancle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pn_Top;
        private System.Windows.Forms.PictureBox pb_Close;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_Info;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_UserID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBox_PW;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBox_NewPW;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtBox_NewPWConfirm;
        private System.Windows.Forms.Panel pn_Bottom;
        private System.Windows.Forms.PictureBox pb_OK;
        private System.Windows.Forms.PictureBox pb_Cancle;
    }
}
