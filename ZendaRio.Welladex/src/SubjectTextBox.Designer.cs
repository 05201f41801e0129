namespace ZendaRio.Welladex
{
    partial class SubjectTextBox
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
            this.textBox_IN = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox_IN
            // 
            this.textBox_IN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_IN.BackColor = System.Drawing.Color.White;
            this.textBox_IN.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_IN.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.textBox_IN.ForeColor = System.Drawing.Color.Gray;
            this.textBox_IN.Location = new System.Drawing.Point(4, 8);
            this.textBox_IN.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBox_IN.MaxLength = 25;
            this.textBox_IN.Name = "textBox_IN";
            this.textBox_IN.Size = new System.Drawing.Size(383, 27);
            this.textBox_IN.TabIndex = 0;
            this.textBox_IN.TextChanged += new System.EventHandler(this.textBox_IN_TextChanged);
            this.textBox_IN.Enter += new System.EventHandler(this.textBox_IN_Enter);
            this.textBox_IN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_IN_KeyDown);
            this.textBox_IN.Leave += new System.EventHandler(this.textBox_IN_Leave);
            // 
            // SubjectTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.textBox_IN);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "SubjectTextBox";
            this.Size = new System.Drawing.Size(439, 44);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox textBox_IN;
    }
}
