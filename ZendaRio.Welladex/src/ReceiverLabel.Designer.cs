namespace ZendaRio.Welladex
{
    partial class ReceiverLabel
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
            this.lbl_Receiver = new System.Windows.Forms.Label();
            this.pb_Remove = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Remove)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Receiver
            // 
            this.lbl_Receiver.AutoSize = true;
            this.lbl_Receiver.Location = new System.Drawing.Point(9, 6);
            this.lbl_Receiver.Name = "lbl_Receiver";
            this.lbl_Receiver.Size = new System.Drawing.Size(38, 12);
            this.lbl_Receiver.TabIndex = 0;
            this.lbl_Receiver.Text = "label1";
            // 
            // pb_Remove
            // 
            this.pb_Remove.Image = global::ZendaRio.Welladex.Properties.Resources.btn_X;
            this.pb_Remove.Location = new System.Drawing.Point(121, 5);
            this.pb_Remove.Name = "pb_Remove";
            this.pb_Remove.Size = new System.Drawing.Size(12, 12);
            this.pb_Remove.TabIndex = 1;
            this.pb_Remove.TabStop = false;
            this.pb_Remove.Click += new System.EventHandler(this.pb_Remove_Click);
            // 
            // ReceiverLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pb_Remove);
            this.Controls.Add(this.lbl_Receiver);
            this.Name = "ReceiverLabel";
            this.Size = new System.Drawing.Size(142, 23);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Remove)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Receiver;
        private System.Windows.Forms.PictureBox pb_Remove;
    }
}
