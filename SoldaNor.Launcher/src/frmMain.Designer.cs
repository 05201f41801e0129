namespace SoldaNor.Launcher
{
    partial class frmMain
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pn_Top;
        private System.Windows.Forms.PictureBox pb_Logo;
        private System.Windows.Forms.TextBox rBox1;
        private System.Windows.Forms.Panel pn_rBox;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.pn_Top = new System.Windows.Forms.Panel();
            this.pb_Logo = new System.Windows.Forms.PictureBox();
            this.rBox1 = new System.Windows.Forms.TextBox();
            this.pn_rBox = new System.Windows.Forms.Panel();
            this.pn_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Logo)).BeginInit();
            this.pn_rBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pn_Top
            // 
            this.pn_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(144)))), ((int)(((byte)(251)))));
            this.pn_Top.Controls.Add(this.pb_Logo);
            this.pn_Top.Location = new System.Drawing.Point(1, 1);
            this.pn_Top.Name = "pn_Top";
            this.pn_Top.Size = new System.Drawing.Size(298, 32);
            this.pn_Top.TabIndex = 1;
            this.pn_Top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseDown);
            this.pn_Top.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseMove);
            // 
            // pb_Logo
            // 
            this.pb_Logo.Image = global::SoldaNor.Launcher.Properties.Resources.logo;
            this.pb_Logo.Location = new System.Drawing.Point(12, 12);
            this.pb_Logo.Name = "pb_Logo";
            this.pb_Logo.Size = new System.Drawing.Size(109, 12);
            this.pb_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pb_Logo.TabIndex = 2;
            this.pb_Logo.TabStop = false;
            this.pb_Logo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_Logo_MouseDown);
            this.pb_Logo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pb_Logo_MouseMove);
            // 
            // rBox1
            // 
            this.rBox1.BackColor = System.Drawing.Color.White;
            this.rBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rBox1.Location = new System.Drawing.Point(1, 1);
            this.rBox1.Multiline = true;
            this.rBox1.Name = "rBox1";
            this.rBox1.Size = new System.Drawing.Size(274, 113);
            this.rBox1.TabIndex = 2;
            this.rBox1.TabStop = false;
            this.rBox1.ReadOnlyChanged += new System.EventHandler(this.rBox1_ReadOnlyChanged);
            // 
            // pn_rBox
            // 
            this.pn_rBox.Controls.Add(this.rBox1);
            this.pn_rBox.Location = new System.Drawing.Point(12, 51);
            this.pn_rBox.Name = "pn_rBox";
            this.pn_rBox.Size = new System.Drawing.Size(276, 115);
            this.pn_rBox.TabIndex = 3;
            this.pn_rBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_rBox_Paint);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 188);
            this.Controls.Add(this.pn_rBox);
            this.Controls.Add(this.pn_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zalvinor ZendaRio";
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmMain_Paint);
            this.pn_Top.ResumeLayout(false);
            this.pn_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Logo)).EndInit();
            this.pn_rBox.ResumeLayout(false);
            this.pn_rBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
