namespace ZendaRio.Welladex
{
    partial class frmApprovalSendFaxInfo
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
            this.lbl_Approval1 = new System.Windows.Forms.Label();
            this.lbl_Approval2 = new System.Windows.Forms.Label();
            this.lbl_Detected = new System.Windows.Forms.Label();
            this.lbl_Question = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_Sender = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_ReceiverCnt = new System.Windows.Forms.Label();
            this.lst_Receiver = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_DocInfo = new System.Windows.Forms.Label();
            this.lst_Doc = new System.Windows.Forms.ListBox();
            this.pn_Bottom = new System.Windows.Forms.Panel();
            this.pb_OK = new System.Windows.Forms.PictureBox();
            this.pb_Cancle = new System.Windows.Forms.PictureBox();
            this.pn_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Icon)).BeginInit();
            this.pn_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Cancle)).BeginInit();
            this.SuspendLayout();
            // 
            // pn_Top
            // 
            this.pn_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.pn_Top.Controls.Add(this.pb_Close);
            this.pn_Top.Controls.Add(this.label1);
            this.pn_Top.Location = new System.Drawing.Point(1, 1);
            this.pn_Top.Name = "pn_Top";
            this.pn_Top.Size = new System.Drawing.Size(438, 42);
            this.pn_Top.TabIndex = 0;
            this.pn_Top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseDown);
            this.pn_Top.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseMove);
            this.pn_Top.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseUp);
            // 
            // pb_Close
            // 
            this.pb_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Close.Image = global::ZendaRio.Welladex.Properties.Resources.btn_close;
            this.pb_Close.Location = new System.Drawing.Point(411, 14);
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
            this.label1.Size = new System.Drawing.Size(130, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "팩스전송 승인 요청";
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseDown);
            this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseMove);
            this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseUp);
            // 
            // pb_Icon
            // 
            this.pb_Icon.Image = global::ZendaRio.Welladex.Properties.Resources.img_cautioning;
            this.pb_Icon.Location = new System.Drawing.Point(201, 56);
            this.pb_Icon.Name = "pb_Icon";
            this.pb_Icon.Size = new System.Drawing.Size(38, 40);
            this.pb_Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Icon.TabIndex = 1;
            this.pb_Icon.TabStop = false;
            // 
            // lbl_Approval1
            // 
            this.lbl_Approval1.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.lbl_Approval1.Location = new System.Drawing.Point(20, 102);
            this.lbl_Approval1.Name = "lbl_Approval1";
            this.lbl_Approval1.Size = new System.Drawing.Size(400, 22);
            this.lbl_Approval1.TabIndex = 2;
            this.lbl_Approval1.Text = "전송문서에 개인/기밀정보가 포함되어 있습니다.";
            this.lbl_Approval1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Approval2
            // 
            this.lbl_Approval2.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.lbl_Approval2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(153)))), ((int)(((byte)(60)))));
            this.lbl_Approval2.Location = new System.Drawing.Point(20, 124);
            this.lbl_Approval2.Name = "lbl_Approval2";
            this.lbl_Approval2.Size = new System.Drawing.Size(400, 22);
            this.lbl_Approval2.TabIndex = 3;
            this.lbl_Approval2.Text = "정책에 따라 팩스전송 승인을 받은 후 전송됩니다.";
            this.lbl_Approval2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Detected
            // 
            this.lbl_Detected.Font = new System.Drawing.Font("Noto Sans", 9F);
            this.lbl_Detected.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.lbl_Detected.Location = new System.Drawing.Point(20, 146);
            this.lbl_Detected.Name = "lbl_Detected";
            this.lbl_Detected.Size = new System.Drawing.Size(400, 22);
            this.lbl_Detected.TabIndex = 4;
            this.lbl_Detected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Question
            // 
            this.lbl_Question.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_Question.Location = new System.Drawing.Point(20, 180);
            this.lbl_Question.Name = "lbl_Question";
            this.lbl_Question.Size = new System.Drawing.Size(400, 24);
            this.lbl_Question.TabIndex = 5;
            this.lbl_Question.Text = "아래 내용으로 팩스전송 승인을 요청하시겠습니까?";
            this.lbl_Question.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(30, 216);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 22);
            this.label2.TabIndex = 6;
            this.label2.Text = "보내는 팩스번호";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Sender
            // 
            this.lbl_Sender.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.lbl_Sender.Location = new System.Drawing.Point(150, 216);
            this.lbl_Sender.Name = "lbl_Sender";
            this.lbl_Sender.Size = new System.Drawing.Size(260, 22);
            this.lbl_Sender.TabIndex = 7;
            this.lbl_Sender.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(30, 246);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 22);
            this.label3.TabIndex = 8;
            this.label3.Text = "받는사람";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ReceiverCnt
            // 
            this.lbl_ReceiverCnt.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.lbl_ReceiverCnt.Location = new System.Drawing.Point(150, 246);
            this.lbl_ReceiverCnt.Name = "lbl_ReceiverCnt";
            this.lbl_ReceiverCnt.Size = new System.Drawing.Size(260, 22);
            this.lbl_ReceiverCnt.TabIndex = 9;
            this.lbl_ReceiverCnt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lst_Receiver
            // 
            this.lst_Receiver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lst_Receiver.Font = new System.Drawing.Font("Noto Sans", 9F);
            this.lst_Receiver.FormattingEnabled = true;
            this.lst_Receiver.IntegralHeight = false;
            this.lst_Receiver.ItemHeight = 17;
            this.lst_Receiver.Location = new System.Drawing.Point(30, 272);
            this.lst_Receiver.Name = "lst_Receiver";
            this.lst_Receiver.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lst_Receiver.Size = new System.Drawing.Size(380, 74);
            this.lst_Receiver.TabIndex = 10;
            this.lst_Receiver.TabStop = false;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(30, 356);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 22);
            this.label4.TabIndex = 11;
            this.label4.Text = "전송문서";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DocInfo
            // 
            this.lbl_DocInfo.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.lbl_DocInfo.Location = new System.Drawing.Point(150, 356);
            this.lbl_DocInfo.Name = "lbl_DocInfo";
            this.lbl_DocInfo.Size = new System.Drawing.Size(260, 22);
            this.lbl_DocInfo.TabIndex = 12;
            this.lbl_DocInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lst_Doc
            // 
            this.lst_Doc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lst_Doc.Font = new System.Drawing.Font("Noto Sans", 9F);
            this.lst_Doc.FormattingEnabled = true;
            this.lst_Doc.IntegralHeight = false;
            this.lst_Doc.ItemHeight = 17;
            this.lst_Doc.Location = new System.Drawing.Point(30, 382);
            this.lst_Doc.Name = "lst_Doc";
            this.lst_Doc.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lst_Doc.Size = new System.Drawing.Size(380, 74);
            this.lst_Doc.TabIndex = 13;
            this.lst_Doc.TabStop = false;
            // 
            // pn_Bottom
            // 
            this.pn_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.pn_Bottom.Controls.Add(this.pb_OK);
            this.pn_Bottom.Controls.Add(this.pb_Cancle);
            this.pn_Bottom.Location = new System.Drawing.Point(1, 474);
            this.pn_Bottom.Name = "pn_Bottom";
            this.pn_Bottom.Size = new System.Drawing.Size(438, 45);
            this.pn_Bottom.TabIndex = 14;
            // 
            // pb_OK
            // 
            this.pb_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_OK.Image = global::ZendaRio.Welladex.Properties.Resources.btn_ok;
            this.pb_OK.Location = new System.Drawing.Point(221, 10);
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
            this.pb_Cancle.Location = new System.Drawing.Point(163, 10);
            this.pb_Cancle.Name = "pb_Cancle";
            this.pb_Cancle.Size = new System.Drawing.Size(54, 26);
            this.pb_Cancle.TabIndex = 0;
            this.pb_Cancle.TabStop = false;
            this.pb_Cancle.Click += new System.EventHandler(this.pb_Cancle_Click);
            // 
            // frmApprovalSendFaxInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(440, 520);
            this.Controls.Add(this.pn_Bottom);
            this.Controls.Add(this.lst_Doc);
            this.Controls.Add(this.lbl_DocInfo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lst_Receiver);
            this.Controls.Add(this.lbl_ReceiverCnt);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbl_Sender);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbl_Question);
            this.Controls.Add(this.lbl_Detected);
            this.Controls.Add(this.lbl_Approval2);
            this.Controls.Add(this.lbl_Approval1);
            this.Controls.Add(this.pb_Icon);
            this.Controls.Add(this.pn_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::ZendaRio.Welladex.Properties.Resources.icon_normal;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmApprovalSendFaxInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "팩스전송 승인 요청";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmApprovalSendFaxInfo_FormClosing);
            this.Load += new System.EventHandler(this.frmApprovalSendFaxInfo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmApprovalSendFaxInfo_KeyDown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmApprovalSendFaxInfo_Paint);
            this.pn_Top.ResumeLayout(false);
            this.pn_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Icon)).EndInit();
            this.pn_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Cancle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pn_Top;
        private System.Windows.Forms.PictureBox pb_Close;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pb_Icon;
        private System.Windows.Forms.Label lbl_Approval1;
        private System.Windows.Forms.Label lbl_Approval2;
        private System.Windows.Forms.Label lbl_Detected;
        private System.Windows.Forms.Label lbl_Question;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_Sender;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_ReceiverCnt;
        private System.Windows.Forms.ListBox lst_Receiver;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_DocInfo;
        private System.Windows.Forms.ListBox lst_Doc;
        private System.Windows.Forms.Panel pn_Bottom;
        private System.Windows.Forms.PictureBox pb_OK;
        private System.Windows.Forms.PictureBox pb_Cancle;
    }
}
