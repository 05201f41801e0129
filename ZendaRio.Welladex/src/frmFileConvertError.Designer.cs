namespace ZendaRio.Welladex
{
    partial class frmFileConvertError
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
            this.pb_Icon = new System.Windows.Forms.PictureBox();
            this.lbl_Message = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_FileTypes = new System.Windows.Forms.Label();
            this.pn_Bottom = new System.Windows.Forms.Panel();
            this.pb_OK = new System.Windows.Forms.PictureBox();
            this.pn_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Icon)).BeginInit();
            this.pn_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_OK)).BeginInit();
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
            this.label1.Size = new System.Drawing.Size(65, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "문서추가";
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseDown);
            this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseMove);
            this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseUp);
            // 
            // pb_Icon
            // 
            this.pb_Icon.Image = global::ZendaRio.Welladex.Properties.Resources.img_cautioning;
            this.pb_Icon.Location = new System.Drawing.Point(181, 58);
            this.pb_Icon.Name = "pb_Icon";
            this.pb_Icon.Size = new System.Drawing.Size(38, 40);
            this.pb_Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Icon.TabIndex = 1;
            this.pb_Icon.TabStop = false;
            // 
            // lbl_Message
            // 
            this.lbl_Message.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_Message.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(1)))), ((int)(((byte)(22)))));
            this.lbl_Message.Location = new System.Drawing.Point(20, 106);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(360, 22);
            this.lbl_Message.TabIndex = 2;
            this.lbl_Message.Text = "파일을 변환할 수 없습니다.";
            this.lbl_Message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.label2.Location = new System.Drawing.Point(20, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(360, 22);
            this.label2.TabIndex = 3;
            this.label2.Text = "아래의 변환 가능한 파일만 추가할 수 있습니다.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_FileTypes
            // 
            this.lbl_FileTypes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.lbl_FileTypes.Font = new System.Drawing.Font("Noto Sans", 9F);
            this.lbl_FileTypes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_FileTypes.Location = new System.Drawing.Point(40, 160);
            this.lbl_FileTypes.Name = "lbl_FileTypes";
            this.lbl_FileTypes.Padding = new System.Windows.Forms.Padding(16, 8, 8, 8);
            this.lbl_FileTypes.Size = new System.Drawing.Size(320, 160);
            this.lbl_FileTypes.TabIndex = 4;
            this.lbl_FileTypes.Text = "MS 워드 파일 (*.doc, *.docx)\r\nMS 엑셀 파일 (*.xls, *.xlsx)\r\nMS 파워포인트 파일 (*.ppt, *.pptx)\r\n아래한글 파일 (*.hwp, *.hwpx)\r\nPDF 파일 (*.pdf)\r\n팩스 파일 (*.tif, *.tiff)\r\n텍스트 파일 (*.txt)\r\n이미지 파일 (*.jpg, *.jpeg, *.png, *.gif, *.bmp)";
            this.lbl_FileTypes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pn_Bottom
            // 
            this.pn_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.pn_Bottom.Controls.Add(this.pb_OK);
            this.pn_Bottom.Location = new System.Drawing.Point(1, 336);
            this.pn_Bottom.Name = "pn_Bottom";
            this.pn_Bottom.Size = new System.Drawing.Size(398, 45);
            this.pn_Bottom.TabIndex = 5;
            // 
            // pb_OK
            // 
            this.pb_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_OK.Image = global::ZendaRio.Welladex.Properties.Resources.btn_ok;
            this.pb_OK.Location = new System.Drawing.Point(172, 10);
            this.pb_OK.Name = "pb_OK";
            this.pb_OK.Size = new System.Drawing.Size(54, 26);
            this.pb_OK.TabIndex = 0;
            this.pb_OK.TabStop = false;
            this.pb_OK.Click += new System.EventHandler(this.pb_OK_Click);
            // 
            // frmFileConvertError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 382);
            this.Controls.Add(this.pn_Bottom);
            this.Controls.Add(this.lbl_FileTypes);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.pb_Icon);
            this.Controls.Add(this.pn_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::ZendaRio.Welladex.Properties.Resources.icon_normal;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileConvertError";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "문서추가";
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFileConvertError_KeyDown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmFileConvertError_Paint);
            this.pn_Top.ResumeLayout(false);
            this.pn_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Icon)).EndInit();
            this.pn_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_OK)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pn_Top;
        private System.Windows.Forms.PictureBox pb_Close;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pb_Icon;
        private System.Windows.Forms.Label lbl_Message;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_FileTypes;
        private System.Windows.Forms.Panel pn_Bottom;
        private System.Windows.Forms.PictureBox pb_OK;
    }
}
