namespace SoldaNor.Updater
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.pn_Top = new System.Windows.Forms.Panel();
            this.pb_Logo = new System.Windows.Forms.PictureBox();
            this.pb_bg = new System.Windows.Forms.PictureBox();
            this.pn_Status = new System.Windows.Forms.Panel();
            this.lbl_Status = new System.Windows.Forms.Label();
            this.pn_UpdateInfo = new System.Windows.Forms.Panel();
            this.rBox_UpdateInfo = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.PictureBox();
            this.pgb_File = new System.Windows.Forms.ProgressBar();
            this.lbl_UnitFile = new System.Windows.Forms.Label();
            this.lbl_FileCount = new System.Windows.Forms.Label();
            this.pn_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_bg)).BeginInit();
            this.pn_Status.SuspendLayout();
            this.pn_UpdateInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK)).BeginInit();
            this.SuspendLayout();
            // 
            // pn_Top
            // 
            this.pn_Top.BackColor = System.Drawing.Color.FromArgb(28, 144, 251);
            this.pn_Top.Controls.Add(this.pb_Logo);
            this.pn_Top.Location = new System.Drawing.Point(0, 0);
            this.pn_Top.Name = "pn_Top";
            this.pn_Top.Size = new System.Drawing.Size(600, 33);
            this.pn_Top.TabIndex = 2;
            this.pn_Top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseDown);
            this.pn_Top.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseMove);
            // 
            // pb_Logo
            // 
            this.pb_Logo.Image = global::SoldaNor.Updater.Properties.Resources.logo;
            this.pb_Logo.Location = new System.Drawing.Point(12, 12);
            this.pb_Logo.Name = "pb_Logo";
            this.pb_Logo.Size = new System.Drawing.Size(109, 12);
            this.pb_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pb_Logo.TabIndex = 2;
            this.pb_Logo.TabStop = false;
            this.pb_Logo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_Logo_MouseDown);
            this.pb_Logo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pb_Logo_MouseMove);
            // 
            // pb_bg
            // 
            this.pb_bg.Image = global::SoldaNor.Updater.Properties.Resources.updater_bg;
            this.pb_bg.Location = new System.Drawing.Point(12, 54);
            this.pb_bg.Name = "pb_bg";
            this.pb_bg.Size = new System.Drawing.Size(178, 356);
            this.pb_bg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pb_bg.TabIndex = 3;
            this.pb_bg.TabStop = false;
            // 
            // pn_Status
            // 
            this.pn_Status.BackColor = System.Drawing.Color.White;
            this.pn_Status.Controls.Add(this.lbl_Status);
            this.pn_Status.Location = new System.Drawing.Point(213, 54);
            this.pn_Status.Name = "pn_Status";
            this.pn_Status.Size = new System.Drawing.Size(375, 34);
            this.pn_Status.TabIndex = 4;
            this.pn_Status.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_Status_Paint);
            // 
            // lbl_Status
            // 
            this.lbl_Status.AutoSize = true;
            this.lbl_Status.Font = new System.Drawing.Font("Noto Sans", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Status.Location = new System.Drawing.Point(6, 7);
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Size = new System.Drawing.Size(86, 19);
            this.lbl_Status.TabIndex = 0;
            this.lbl_Status.Text = "Updating...";
            // 
            // pn_UpdateInfo
            // 
            this.pn_UpdateInfo.BackColor = System.Drawing.Color.White;
            this.pn_UpdateInfo.Controls.Add(this.rBox_UpdateInfo);
            this.pn_UpdateInfo.Location = new System.Drawing.Point(213, 160);
            this.pn_UpdateInfo.Name = "pn_UpdateInfo";
            this.pn_UpdateInfo.Size = new System.Drawing.Size(375, 250);
            this.pn_UpdateInfo.TabIndex = 5;
            this.pn_UpdateInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_UpdateInfo_Paint);
            // 
            // rBox_UpdateInfo
            // 
            this.rBox_UpdateInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rBox_UpdateInfo.Location = new System.Drawing.Point(1, 1);
            this.rBox_UpdateInfo.Multiline = true;
            this.rBox_UpdateInfo.Name = "rBox_UpdateInfo";
            this.rBox_UpdateInfo.Size = new System.Drawing.Size(373, 248);
            this.rBox_UpdateInfo.TabIndex = 1;
            this.rBox_UpdateInfo.TabStop = false;
            this.rBox_UpdateInfo.ReadOnlyChanged += new System.EventHandler(this.rBox_UpdateInfo_ReadOnlyChanged);
            // 
            // btn_OK
            // 
            this.btn_OK.Image = global::SoldaNor.Updater.Properties.Resources.ok;
            this.btn_OK.Location = new System.Drawing.Point(488, 420);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(100, 32);
            this.btn_OK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn_OK.TabIndex = 6;
            this.btn_OK.TabStop = false;
            this.btn_OK.Visible = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // pgb_File
            // 
            this.pgb_File.ForeColor = System.Drawing.Color.FromArgb(28, 144, 251);
            this.pgb_File.Location = new System.Drawing.Point(213, 123);
            this.pgb_File.Name = "pgb_File";
            this.pgb_File.Size = new System.Drawing.Size(375, 13);
            this.pgb_File.TabIndex = 8;
            // 
            // lbl_UnitFile
            // 
            this.lbl_UnitFile.AutoSize = true;
            this.lbl_UnitFile.Font = new System.Drawing.Font("Noto Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_UnitFile.Location = new System.Drawing.Point(211, 103);
            this.lbl_UnitFile.Name = "lbl_UnitFile";
            this.lbl_UnitFile.Size = new System.Drawing.Size(61, 17);
            this.lbl_UnitFile.TabIndex = 9;
            this.lbl_UnitFile.Text = "FileName";
            // 
            // lbl_FileCount
            // 
            this.lbl_FileCount.Font = new System.Drawing.Font("Noto Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_FileCount.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_FileCount.Location = new System.Drawing.Point(488, 139);
            this.lbl_FileCount.Name = "lbl_FileCount";
            this.lbl_FileCount.Size = new System.Drawing.Size(100, 18);
            this.lbl_FileCount.TabIndex = 10;
            this.lbl_FileCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 464);
            this.Controls.Add(this.lbl_FileCount);
            this.Controls.Add(this.lbl_UnitFile);
            this.Controls.Add(this.pgb_File);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.pn_UpdateInfo);
            this.Controls.Add(this.pn_Status);
            this.Controls.Add(this.pb_bg);
            this.Controls.Add(this.pn_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmMain_Paint);
            this.pn_Top.ResumeLayout(false);
            this.pn_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_bg)).EndInit();
            this.pn_Status.ResumeLayout(false);
            this.pn_Status.PerformLayout();
            this.pn_UpdateInfo.ResumeLayout(false);
            this.pn_UpdateInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pn_Top;
        private System.Windows.Forms.PictureBox pb_Logo;
        private System.Windows.Forms.PictureBox pb_bg;
        private System.Windows.Forms.Panel pn_Status;
        private System.Windows.Forms.Label lbl_Status;
        private System.Windows.Forms.Panel pn_UpdateInfo;
        private System.Windows.Forms.PictureBox btn_OK;
        private System.Windows.Forms.ProgressBar pgb_File;
        private System.Windows.Forms.Label lbl_UnitFile;
        private System.Windows.Forms.Label lbl_FileCount;
        private System.Windows.Forms.TextBox rBox_UpdateInfo;
    }
}
