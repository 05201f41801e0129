namespace ZendaRio.Welladex
{
    partial class ToggleSwitch
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 구성 요소 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.pb_toggle = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_toggle)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_toggle
            // 
            this.pb_toggle.Image = global::ZendaRio.Welladex.Properties.Resources.btn_toggle_off01;
            this.pb_toggle.Location = new System.Drawing.Point(0, 0);
            this.pb_toggle.Name = "pb_toggle";
            this.pb_toggle.Size = new System.Drawing.Size(40, 20);
            this.pb_toggle.TabIndex = 0;
            this.pb_toggle.TabStop = false;
            this.pb_toggle.Click += new System.EventHandler(this.pb_toggle_Click);
            // 
            // ToggleSwitch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pb_toggle);
            this.Name = "ToggleSwitch";
            this.Size = new System.Drawing.Size(40, 20);
            ((System.ComponentModel.ISupportInitialize)(this.pb_toggle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pb_toggle;
    }
}
