namespace ZendaRio.Welladex
{
    partial class SimpleFaxForm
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
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_ReceiverCnt2 = new System.Windows.Forms.Label();
            this.lbl_DocPages2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pn_faxinfo = new System.Windows.Forms.Panel();
            this.panel_SendDoc = new System.Windows.Forms.Panel();
            this.lv_SendDoc = new ZendaRio.Welladex.BizNoFFControls.SendDocListView();
            this.pb_DocAdd = new System.Windows.Forms.PictureBox();
            this.pb_DocRemove = new System.Windows.Forms.PictureBox();
            this.pb_DocPreview = new System.Windows.Forms.PictureBox();
            this.panel_Receiver = new System.Windows.Forms.Panel();
            this.txtBox_Receiver = new ReceiverTextBox();
            this.cbBox_SendFaxNum = new MDMComboBox();
            this.pb_SendFax = new System.Windows.Forms.PictureBox();
            this.pn_Uploading = new System.Windows.Forms.Panel();
            this.pn_Top = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pn_faxinfo.SuspendLayout();
            this.panel_SendDoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DocAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DocRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DocPreview)).BeginInit();
            this.panel_Receiver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_SendFax)).BeginInit();
            this.pn_Uploading.SuspendLayout();
            this.pn_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Noto Sans", 11.25F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(35, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 20);
            this.label6.TabIndex = 9;
            this.label6.Text = "의 수신자와,";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Noto Sans", 11.25F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(157, 4);
            this.label7.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(186, 20);
            this.label7.TabIndex = 10;
            this.label7.Text = "의 문서가 등록되었습니다.";
            // 
            // lbl_ReceiverCnt2
            // 
            this.lbl_ReceiverCnt2.AutoSize = true;
            this.lbl_ReceiverCnt2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ReceiverCnt2.Font = new System.Drawing.Font("Noto Sans", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbl_ReceiverCnt2.ForeColor = System.Drawing.Color.FromArgb(84, 193, 251);
            this.lbl_ReceiverCnt2.Location = new System.Drawing.Point(6, 4);
            this.lbl_ReceiverCnt2.Name = "lbl_ReceiverCnt2";
            this.lbl_ReceiverCnt2.Size = new System.Drawing.Size(33, 20);
            this.lbl_ReceiverCnt2.TabIndex = 6;
            this.lbl_ReceiverCnt2.Text = "0건";
            // 
            // lbl_DocPages2
            // 
            this.lbl_DocPages2.AutoSize = true;
            this.lbl_DocPages2.Font = new System.Drawing.Font("Noto Sans", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbl_DocPages2.ForeColor = System.Drawing.Color.FromArgb(84, 193, 251);
            this.lbl_DocPages2.Location = new System.Drawing.Point(122, 4);
            this.lbl_DocPages2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_DocPages2.Name = "lbl_DocPages2";
            this.lbl_DocPages2.Size = new System.Drawing.Size(33, 20);
            this.lbl_DocPages2.TabIndex = 34;
            this.lbl_DocPages2.Text = "0장";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(11, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 18);
            this.label4.TabIndex = 2;
            this.label4.Text = "전송문서";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(11, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 18);
            this.label1.TabIndex = 33;
            this.label1.Text = "받는사람";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(20, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 18);
            this.label3.TabIndex = 1;
            this.label3.Text = "받는사람";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(29, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 18);
            this.label5.TabIndex = 34;
            this.label5.Text = "발신번호";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(20, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "발신번호";
            // 
            // pn_faxinfo
            // 
            this.pn_faxinfo.BackColor = System.Drawing.Color.Transparent;
            this.pn_faxinfo.Controls.Add(this.lbl_ReceiverCnt2);
            this.pn_faxinfo.Controls.Add(this.lbl_DocPages2);
            this.pn_faxinfo.Controls.Add(this.label6);
            this.pn_faxinfo.Controls.Add(this.label7);
            this.pn_faxinfo.Location = new System.Drawing.Point(48, 229);
            this.pn_faxinfo.Name = "pn_faxinfo";
            this.pn_faxinfo.Size = new System.Drawing.Size(346, 27);
            this.pn_faxinfo.TabIndex = 35;
            // 
            // panel_SendDoc
            // 
            this.panel_SendDoc.BackColor = System.Drawing.Color.Transparent;
            this.panel_SendDoc.Controls.Add(this.lv_SendDoc);
            this.panel_SendDoc.Controls.Add(this.label4);
            this.panel_SendDoc.Controls.Add(this.pb_DocAdd);
            this.panel_SendDoc.Controls.Add(this.pb_DocRemove);
            this.panel_SendDoc.Controls.Add(this.pb_DocPreview);
            this.panel_SendDoc.Location = new System.Drawing.Point(19, 88);
            this.panel_SendDoc.Name = "panel_SendDoc";
            this.panel_SendDoc.Size = new System.Drawing.Size(400, 119);
            this.panel_SendDoc.TabIndex = 37;
            // 
            // lv_SendDoc
            // 
            this.lv_SendDoc.Location = new System.Drawing.Point(98, 3);
            this.lv_SendDoc.Margin = new System.Windows.Forms.Padding(4);
            this.lv_SendDoc.Name = "lv_SendDoc";
            this.lv_SendDoc.Size = new System.Drawing.Size(293, 89);
            this.lv_SendDoc.TabIndex = 32;
            this.lv_SendDoc.TabStop = false;
            this.lv_SendDoc.DragEnter += new System.Windows.Forms.DragEventHandler(this.lv_SendDoc_DragEnter);
            // 
            // pb_DocAdd
            // 
            this.pb_DocAdd.Image = global::ZendaRio.Welladex.Properties.Resources.btn_add;
            this.pb_DocAdd.Location = new System.Drawing.Point(227, 94);
            this.pb_DocAdd.Name = "pb_DocAdd";
            this.pb_DocAdd.Size = new System.Drawing.Size(46, 22);
            this.pb_DocAdd.TabIndex = 29;
            this.pb_DocAdd.TabStop = false;
            this.pb_DocAdd.Click += new System.EventHandler(this.pb_DocAdd_Click);
            this.pb_DocAdd.MouseLeave += new System.EventHandler(this.pb_DocAdd_MouseLeave);
            this.pb_DocAdd.MouseHover += new System.EventHandler(this.pb_DocAdd_MouseHover);
            // 
            // pb_DocRemove
            // 
            this.pb_DocRemove.Image = global::ZendaRio.Welladex.Properties.Resources.btn_remove;
            this.pb_DocRemove.Location = new System.Drawing.Point(275, 94);
            this.pb_DocRemove.Name = "pb_DocRemove";
            this.pb_DocRemove.Size = new System.Drawing.Size(46, 22);
            this.pb_DocRemove.TabIndex = 30;
            this.pb_DocRemove.TabStop = false;
            this.pb_DocRemove.Click += new System.EventHandler(this.pb_DocRemove_Click);
            this.pb_DocRemove.MouseLeave += new System.EventHandler(this.pb_DocRemove_MouseLeave);
            this.pb_DocRemove.MouseHover += new System.EventHandler(this.pb_DocRemove_MouseHover);
            // 
            // pb_DocPreview
            // 
            this.pb_DocPreview.Image = global::ZendaRio.Welladex.Properties.Resources.btn_preview;
            this.pb_DocPreview.Location = new System.Drawing.Point(324, 94);
            this.pb_DocPreview.Name = "pb_DocPreview";
            this.pb_DocPreview.Size = new System.Drawing.Size(66, 22);
            this.pb_DocPreview.TabIndex = 31;
            this.pb_DocPreview.TabStop = false;
            this.pb_DocPreview.Click += new System.EventHandler(this.pb_DocPreview_Click);
            this.pb_DocPreview.MouseLeave += new System.EventHandler(this.pb_DocPreview_MouseLeave);
            this.pb_DocPreview.MouseHover += new System.EventHandler(this.pb_DocPreview_MouseHover);
            // 
            // panel_Receiver
            // 
            this.panel_Receiver.BackColor = System.Drawing.Color.Transparent;
            this.panel_Receiver.Controls.Add(this.label1);
            this.panel_Receiver.Controls.Add(this.txtBox_Receiver);
            this.panel_Receiver.Location = new System.Drawing.Point(19, 53);
            this.panel_Receiver.Name = "panel_Receiver";
            this.panel_Receiver.Size = new System.Drawing.Size(400, 35);
            this.panel_Receiver.TabIndex = 38;
            // 
            // txtBox_Receiver
            // 
            this.txtBox_Receiver.BackColor = System.Drawing.Color.White;
            this.txtBox_Receiver.ForeColor = System.Drawing.Color.Gray;
            this.txtBox_Receiver.Location = new System.Drawing.Point(98, 3);
            this.txtBox_Receiver.Margin = new System.Windows.Forms.Padding(4);
            this.txtBox_Receiver.Name = "txtBox_Receiver";
            this.txtBox_Receiver.Size = new System.Drawing.Size(293, 29);
            this.txtBox_Receiver.TabIndex = 34;
            this.txtBox_Receiver.TabStop = false;
            this.txtBox_Receiver.text = "보내실 팩스번호를 입력하세요.";
            this.txtBox_Receiver.KeyEnter += new ReceiverTextBox.UserKeyDownEventHandler(this.txtBox_Receiver_KeyEnter);
            // 
            // cbBox_SendFaxNum
            // 
            this.cbBox_SendFaxNum.BorderColor = System.Drawing.Color.FromArgb(198, 198, 198);
            this.cbBox_SendFaxNum.ButtonColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cbBox_SendFaxNum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbBox_SendFaxNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBox_SendFaxNum.FormattingEnabled = true;
            this.cbBox_SendFaxNum.ItemHeight = 20;
            this.cbBox_SendFaxNum.Location = new System.Drawing.Point(118, 19);
            this.cbBox_SendFaxNum.Name = "cbBox_SendFaxNum";
            this.cbBox_SendFaxNum.Size = new System.Drawing.Size(293, 26);
            this.cbBox_SendFaxNum.TabIndex = 35;
            this.cbBox_SendFaxNum.TabStop = false;
            // 
            // pb_SendFax
            // 
            this.pb_SendFax.BackColor = System.Drawing.Color.Transparent;
            this.pb_SendFax.Image = global::ZendaRio.Welladex.Properties.Resources.btn_sendfax;
            this.pb_SendFax.Location = new System.Drawing.Point(125, 271);
            this.pb_SendFax.Name = "pb_SendFax";
            this.pb_SendFax.Size = new System.Drawing.Size(178, 60);
            this.pb_SendFax.TabIndex = 8;
            this.pb_SendFax.TabStop = false;
            this.pb_SendFax.Click += new System.EventHandler(this.pb_SendFax_Click);
            // 
            // pn_Uploading
            // 
            this.pn_Uploading.Controls.Add(this.pn_Top);
            this.pn_Uploading.Controls.Add(this.label11);
            this.pn_Uploading.Controls.Add(this.label12);
            this.pn_Uploading.Controls.Add(this.label13);
            this.pn_Uploading.Controls.Add(this.pictureBox3);
            this.pn_Uploading.Location = new System.Drawing.Point(51, 31);
            this.pn_Uploading.Name = "pn_Uploading";
            this.pn_Uploading.Size = new System.Drawing.Size(322, 279);
            this.pn_Uploading.TabIndex = 67;
            this.pn_Uploading.Visible = false;
            this.pn_Uploading.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_Uploading_Paint);
            // 
            // pn_Top
            // 
            this.pn_Top.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pn_Top.BackColor = System.Drawing.Color.FromArgb(36, 48, 69);
            this.pn_Top.Controls.Add(this.label10);
            this.pn_Top.Location = new System.Drawing.Point(0, 0);
            this.pn_Top.Name = "pn_Top";
            this.pn_Top.Size = new System.Drawing.Size(322, 42);
            this.pn_Top.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Noto Sans", 10.5F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(16, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 18);
            this.label10.TabIndex = 0;
            this.label10.Text = "파일변환중";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Noto Sans", 10.5F);
            this.label11.Location = new System.Drawing.Point(137, 296);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(117, 19);
            this.label11.TabIndex = 11;
            this.label11.Text = "1페이지 변환중...";
            this.label11.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Noto Sans", 10.5F);
            this.label12.Location = new System.Drawing.Point(85, 244);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(147, 19);
            this.label12.TabIndex = 10;
            this.label12.Text = "잠시만 기다려 주세요.";
            this.label12.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Noto Sans", 13.5F, System.Drawing.FontStyle.Bold);
            this.label13.Location = new System.Drawing.Point(44, 215);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(234, 24);
            this.label13.TabIndex = 9;
            this.label13.Text = "선택된 파일을 변환 중입니다.";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::ZendaRio.Welladex.Properties.Resources.img_docchange;
            this.pictureBox3.InitialImage = global::ZendaRio.Welladex.Properties.Resources.img_docchange;
            this.pictureBox3.Location = new System.Drawing.Point(98, 62);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(123, 150);
            this.pictureBox3.TabIndex = 8;
            this.pictureBox3.TabStop = false;
            // 
            // SimpleFaxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 245, 250);
            this.Controls.Add(this.pn_Uploading);
            this.Controls.Add(this.panel_Receiver);
            this.Controls.Add(this.panel_SendDoc);
            this.Controls.Add(this.cbBox_SendFaxNum);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pn_faxinfo);
            this.Controls.Add(this.pb_SendFax);
            this.Name = "SimpleFaxForm";
            this.Size = new System.Drawing.Size(430, 346);
            this.Load += new System.EventHandler(this.SimpleFaxForm_Load);
            this.pn_faxinfo.ResumeLayout(false);
            this.pn_faxinfo.PerformLayout();
            this.panel_SendDoc.ResumeLayout(false);
            this.panel_SendDoc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DocAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DocRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DocPreview)).EndInit();
            this.panel_Receiver.ResumeLayout(false);
            this.panel_Receiver.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_SendFax)).EndInit();
            this.pn_Uploading.ResumeLayout(false);
            this.pn_Uploading.PerformLayout();
            this.pn_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pb_DocPreview;
        private System.Windows.Forms.PictureBox pb_DocRemove;
        private System.Windows.Forms.PictureBox pb_DocAdd;
        private System.Windows.Forms.PictureBox pb_SendFax;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbl_ReceiverCnt2;
        private System.Windows.Forms.Label lbl_DocPages2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private ReceiverTextBox txtBox_Receiver;
        private MDMComboBox cbBox_SendFaxNum;
        private System.Windows.Forms.Panel pn_faxinfo;
        private System.Windows.Forms.Panel panel_SendDoc;
        private System.Windows.Forms.Panel panel_Receiver;
        private ZendaRio.Welladex.BizNoFFControls.SendDocListView lv_SendDoc;
        private System.Windows.Forms.Panel pn_Uploading;
        private System.Windows.Forms.Panel pn_Top;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox pictureBox3;
    }
}
