namespace ZendaRio.Welladex
{
    partial class AlertDialog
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
            this.lbl_Title = new System.Windows.Forms.Label();
            this.pn_Message = new System.Windows.Forms.Panel();
            this.lbl_Message = new System.Windows.Forms.Label();
            this.pn_Bottom = new System.Windows.Forms.Panel();
            this.pb_OK = new System.Windows.Forms.PictureBox();
            this.pb_Cancle = new System.Windows.Forms.PictureBox();
            this.pn_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).BeginInit();
            this.pn_Message.SuspendLayout();
            this.pn_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Cancle)).BeginInit();
            this.SuspendLayout();
            // 
            // pn_Top
            // 
            this.pn_Top.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pn_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.pn_Top.Controls.Add(this.pb_Close);
            this.pn_Top.Controls.Add(this.lbl_Title);
            this.pn_Top.Location = new System.Drawing.Point(1, 1);
            this.pn_Top.Name = "pn_Top";
            this.pn_Top.Size = new System.Drawing.Size(358, 42);
            this.pn_Top.TabIndex = 0;
            this.pn_Top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseDown);
            this.pn_Top.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseMove);
            this.pn_Top.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseUp);
            // 
            // pb_Close
            // 
            this.pb_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Close.Image = global::ZendaRio.Welladex.Properties.Resources.btn_close;
            this.pb_Close.Location = new System.Drawing.Point(331, 14);
            this.pb_Close.Name = "pb_Close";
            this.pb_Close.Size = new System.Drawing.Size(15, 15);
            this.pb_Close.TabIndex = 1;
            this.pb_Close.TabStop = false;
            this.pb_Close.Click += new System.EventHandler(this.pb_Close_Click);
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoEllipsis = true;
            this.lbl_Title.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Title.Font = new System.Drawing.Font("Noto Sans Med", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbl_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Title.Location = new System.Drawing.Point(16, 9);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(300, 24);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "ZendaRio 인포미";
            this.lbl_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseDown);
            this.lbl_Title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseMove);
            this.lbl_Title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseUp);
            // 
            // pn_Message
            // 
            this.pn_Message.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pn_Message.BackColor = System.Drawing.Color.White;
            this.pn_Message.Controls.Add(this.lbl_Message);
            this.pn_Message.Location = new System.Drawing.Point(20, 66);
            this.pn_Message.Name = "pn_Message";
            this.pn_Message.Size = new System.Drawing.Size(320, 56);
            this.pn_Message.TabIndex = 1;
            // 
            // lbl_Message
            // 
            this.lbl_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Message.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.lbl_Message.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_Message.Location = new System.Drawing.Point(0, 0);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(320, 56);
            this.lbl_Message.TabIndex = 0;
            this.lbl_Message.Text = "메시지";
            this.lbl_Message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pn_Bottom
            // 
            this.pn_Bottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pn_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.pn_Bottom.Controls.Add(this.pb_OK);
            this.pn_Bottom.Controls.Add(this.pb_Cancle);
            this.pn_Bottom.Location = new System.Drawing.Point(1, 144);
            this.pn_Bottom.Name = "pn_Bottom";
            this.pn_Bottom.Size = new System.Drawing.Size(358, 45);
            this.pn_Bottom.TabIndex = 2;
            // 
            // pb_OK
            // 
            this.pb_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_OK.Image = global::ZendaRio.Welladex.Properties.Resources.btn_ok;
            this.pb_OK.Location = new System.Drawing.Point(181, 10);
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
            this.pb_Cancle.Location = new System.Drawing.Point(123, 10);
            this.pb_Cancle.Name = "pb_Cancle";
            this.pb_Cancle.Size = new System.Drawing.Size(54, 26);
            this.pb_Cancle.TabIndex = 0;
            this.pb_Cancle.TabStop = false;
            this.pb_Cancle.Click += new System.EventHandler(this.pb_Cancle_Click);
            // 
            // AlertDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 190);
            this.Controls.Add(this.pn_Bottom);
            this.Controls.Add(this.pn_Message);
            this.Controls.Add(this.pn_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::ZendaRio.Welladex.Properties.Resources.icon_normal;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlertDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZendaRio 인포미";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AlertDialog_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AlertDialog_KeyDown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.AlertDialog_Paint);
            this.pn_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).EndInit();
            this.pn_Message.ResumeLayout(false);
            this.pn_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Cancle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pn_Top;
        private System.Windows.Forms.PictureBox pb_Close;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Panel pn_Message;
        private System.Windows.Forms.Label lbl_Message;
        private System.Windows.Forms.Panel pn_Bottom;
        private System.Windows.Forms.PictureBox pb_OK;
        private System.Windows.Forms.PictureBox pb_Cancle;
    }
}
