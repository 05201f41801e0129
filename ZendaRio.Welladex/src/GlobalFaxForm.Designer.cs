namespace ZendaRio.Welladex
{
    partial class GlobalFaxForm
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lbl_Country = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_Addr
            // 
            this.lbl_Addr.Visible = false;
            // 
            // lbl_Country
            // 
            this.lbl_Country.BackColor = System.Drawing.Color.White;
            this.lbl_Country.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Country.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Country.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_Country.ForeColor = System.Drawing.Color.FromArgb(54, 119, 220);
            this.lbl_Country.Location = new System.Drawing.Point(110, 46);
            this.lbl_Country.Name = "lbl_Country";
            this.lbl_Country.Size = new System.Drawing.Size(150, 29);
            this.lbl_Country.TabIndex = 22;
            this.lbl_Country.Text = "국가선택";
            this.lbl_Country.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Country.Click += new System.EventHandler(this.lbl_Country_Click);
            // 
            // GlobalFaxForm
            // 
            this.Controls.Add(this.lbl_Country);
            this.Name = "GlobalFaxForm";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_Country;
    }
}
