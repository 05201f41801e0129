namespace ZendaRio.Welladex
{
    partial class MultiTextBox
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
            this.txtBox_IN = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtBox_IN
            // 
            this.txtBox_IN.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBox_IN.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox_IN.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.txtBox_IN.Location = new System.Drawing.Point(5, 5);
            this.txtBox_IN.MaxLength = 1000;
            this.txtBox_IN.Multiline = true;
            this.txtBox_IN.Name = "txtBox_IN";
            this.txtBox_IN.Size = new System.Drawing.Size(245, 185);
            this.txtBox_IN.TabIndex = 0;
            this.txtBox_IN.Enter += new System.EventHandler(this.txtBox_IN_Enter);
            this.txtBox_IN.Leave += new System.EventHandler(this.txtBox_IN_Leave);
            // 
            // MultiTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.txtBox_IN);
            this.Name = "MultiTextBox";
            this.Size = new System.Drawing.Size(259, 197);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtBox_IN;
    }
}
