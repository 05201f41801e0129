namespace ZendaRio.Welladex
{
    partial class ReceiverTextBox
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
            this.txtBox_IN.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox_IN.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtBox_IN.ForeColor = System.Drawing.Color.Gray;
            this.txtBox_IN.Location = new System.Drawing.Point(5, 5);
            this.txtBox_IN.Multiline = true;
            this.txtBox_IN.Name = "txtBox_IN";
            this.txtBox_IN.Size = new System.Drawing.Size(206, 21);
            this.txtBox_IN.TabIndex = 0;
            this.txtBox_IN.TextChanged += new System.EventHandler(this.txtBox_Receiver_TextChanged);
            this.txtBox_IN.Enter += new System.EventHandler(this.txtBox_Receiver_Enter);
            this.txtBox_IN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_Receiver_KeyDown);
            this.txtBox_IN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_Receiver_KeyPress);
            this.txtBox_IN.Leave += new System.EventHandler(this.txtBox_Receiver_Leave);
            // 
            // ReceiverTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.txtBox_IN);
            this.Name = "ReceiverTextBox";
            this.Size = new System.Drawing.Size(490, 29);
            this.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.ReceiverTextBox_ControlAdded);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtBox_IN;
    }
}
