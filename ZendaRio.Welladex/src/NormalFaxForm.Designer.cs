namespace ZendaRio.Welladex
{
    partial class NormalFaxForm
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
            this.label5 = new System.Windows.Forms.Label();
            this.cbBox_SendFaxNum = new MDMComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_ReceiverCnt = new System.Windows.Forms.Label();
            this.txtBox_Receiver = new ReceiverTextBox();
            this.lbl_Addr = new System.Windows.Forms.Label();
            this.flp_Receiver = new System.Windows.Forms.FlowLayoutPanel();
            this.rlp_Receiver = new ReceiverListPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBox_Subject = new SubjectTextBox();
            this.slp_Subject = new SubjectListPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_DocPages = new System.Windows.Forms.Label();
            this.lv_SendDoc = new ZendaRio.Welladex.BizNoFFControls.SendDocListView();
            this.pb_DocAdd = new System.Windows.Forms.PictureBox();
            this.pb_DocRemove = new System.Windows.Forms.PictureBox();
            this.pb_DocPreview = new System.Windows.Forms.PictureBox();
            this.chk_Reserve = new System.Windows.Forms.CheckBox();
            this.dtp_ReserveDate = new System.Windows.Forms.DateTimePicker();
            this.cbBox_ReserveTime = new TimeComboBox();
            this.pn_Cover = new System.Windows.Forms.Panel();
            this.chk_Cover = new System.Windows.Forms.CheckBox();
            this.cbBox_Cover = new FaxCoverComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBox_CoverMemo = new MultiTextBox();
            this.pb_SendFax = new System.Windows.Forms.PictureBox();
            this.pn_Uploading = new System.Windows.Forms.Panel();
            this.pn_Top = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DocAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DocRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DocPreview)).BeginInit();
            this.pn_Cover.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_SendFax)).BeginInit();
            this.pn_Uploading.SuspendLayout();
            this.pn_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(20, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 18);
            this.label5.TabIndex = 0;
            this.label5.Text = "발신번호";
            // 
            // cbBox_SendFaxNum
            // 
            this.cbBox_SendFaxNum.BorderColor = System.Drawing.Color.FromArgb(198, 198, 198);
            this.cbBox_SendFaxNum.ButtonColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cbBox_SendFaxNum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbBox_SendFaxNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBox_SendFaxNum.FormattingEnabled = true;
            this.cbBox_SendFaxNum.ItemHeight = 20;
            this.cbBox_SendFaxNum.Location = new System.Drawing.Point(110, 12);
            this.cbBox_SendFaxNum.Name = "cbBox_SendFaxNum";
            this.cbBox_SendFaxNum.Size = new System.Drawing.Size(300, 26);
            this.cbBox_SendFaxNum.TabIndex = 1;
            this.cbBox_SendFaxNum.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(20, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "받는사람";
            // 
            // lbl_ReceiverCnt
            // 
            this.lbl_ReceiverCnt.AutoSize = true;
            this.lbl_ReceiverCnt.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ReceiverCnt.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_ReceiverCnt.ForeColor = System.Drawing.Color.FromArgb(84, 193, 251);
            this.lbl_ReceiverCnt.Location = new System.Drawing.Point(20, 72);
            this.lbl_ReceiverCnt.Name = "lbl_ReceiverCnt";
            this.lbl_ReceiverCnt.Size = new System.Drawing.Size(27, 18);
            this.lbl_ReceiverCnt.TabIndex = 3;
            this.lbl_ReceiverCnt.Text = "0건";
            // 
            // txtBox_Receiver
            // 
            this.txtBox_Receiver.BackColor = System.Drawing.Color.White;
            this.txtBox_Receiver.ForeColor = System.Drawing.Color.Gray;
            this.txtBox_Receiver.Location = new System.Drawing.Point(110, 46);
            this.txtBox_Receiver.Margin = new System.Windows.Forms.Padding(4);
            this.txtBox_Receiver.Name = "txtBox_Receiver";
            this.txtBox_Receiver.Size = new System.Drawing.Size(480, 29);
            this.txtBox_Receiver.TabIndex = 4;
            this.txtBox_Receiver.TabStop = false;
            this.txtBox_Receiver.text = "보내실 팩스번호를 입력하세요.";
            this.txtBox_Receiver.KeyEnter += new ReceiverTextBox.UserKeyDownEventHandler(this.txtBox_Receiver_KeyEnter);
            this.txtBox_Receiver.TextChange += new ReceiverTextBox.UserTextChangeEventHandler(this.txtBox_Receiver_TextChange);
            this.txtBox_Receiver.Leave += new ReceiverTextBox.UserLeaveEventHandler(this.txtBox_Receiver_Leave);
            // 
            // lbl_Addr
            // 
            this.lbl_Addr.BackColor = System.Drawing.Color.White;
            this.lbl_Addr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Addr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Addr.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_Addr.ForeColor = System.Drawing.Color.FromArgb(54, 119, 220);
            this.lbl_Addr.Location = new System.Drawing.Point(600, 46);
            this.lbl_Addr.Name = "lbl_Addr";
            this.lbl_Addr.Size = new System.Drawing.Size(90, 29);
            this.lbl_Addr.TabIndex = 5;
            this.lbl_Addr.Text = "주소록";
            this.lbl_Addr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Addr.Click += new System.EventHandler(this.lbl_Addr_Click);
            // 
            // flp_Receiver
            // 
            this.flp_Receiver.AutoScroll = true;
            this.flp_Receiver.BackColor = System.Drawing.Color.White;
            this.flp_Receiver.Location = new System.Drawing.Point(110, 80);
            this.flp_Receiver.Name = "flp_Receiver";
            this.flp_Receiver.Padding = new System.Windows.Forms.Padding(2);
            this.flp_Receiver.Size = new System.Drawing.Size(670, 92);
            this.flp_Receiver.TabIndex = 6;
            this.flp_Receiver.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_Border_Paint);
            // 
            // rlp_Receiver
            // 
            this.rlp_Receiver.BackColor = System.Drawing.Color.White;
            this.rlp_Receiver.ComNameColumnWidth = 193;
            this.rlp_Receiver.FaxNumberColumnWidth = 190;
            this.rlp_Receiver.Location = new System.Drawing.Point(110, 75);
            this.rlp_Receiver.Name = "rlp_Receiver";
            this.rlp_Receiver.Size = new System.Drawing.Size(773, 153);
            this.rlp_Receiver.TabIndex = 7;
            this.rlp_Receiver.UserNameColumnWidth = 129;
            this.rlp_Receiver.Visible = false;
            this.rlp_Receiver.ItemClick += new ReceiverListPanel.UserItemClickEventHandler(this.rlp_Receiver_ItemClick);
            this.rlp_Receiver.RecentClick += new ReceiverListPanel.UserRecentClickEventHandler(this.rlp_Receiver_RecentClick);
            this.rlp_Receiver.Leave += new System.EventHandler(this.ListPanel_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(20, 186);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 18);
            this.label2.TabIndex = 8;
            this.label2.Text = "관리제목";
            // 
            // txtBox_Subject
            // 
            this.txtBox_Subject.BackColor = System.Drawing.Color.White;
            this.txtBox_Subject.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.txtBox_Subject.Location = new System.Drawing.Point(110, 178);
            this.txtBox_Subject.Margin = new System.Windows.Forms.Padding(4);
            this.txtBox_Subject.Name = "txtBox_Subject";
            this.txtBox_Subject.Size = new System.Drawing.Size(670, 34);
            this.txtBox_Subject.TabIndex = 9;
            this.txtBox_Subject.TabStop = false;
            this.txtBox_Subject.text = "관리제목을 입력하면 검색, 관리가 편리해집니다.";
            this.txtBox_Subject.TextChange += new SubjectTextBox.UserTextChangeEventHandler(this.txtBox_Subject_TextChange);
            this.txtBox_Subject.Leave += new System.EventHandler(this.txtBox_Subject_Leave);
            // 
            // slp_Subject
            // 
            this.slp_Subject.BackColor = System.Drawing.Color.White;
            this.slp_Subject.Location = new System.Drawing.Point(110, 211);
            this.slp_Subject.Name = "slp_Subject";
            this.slp_Subject.Size = new System.Drawing.Size(670, 150);
            this.slp_Subject.SubjectColumnWidth = 645;
            this.slp_Subject.TabIndex = 10;
            this.slp_Subject.Visible = false;
            this.slp_Subject.ItemClick += new SubjectListPanel.UserItemClickEventHandler(this.slp_Subject_ItemClick);
            this.slp_Subject.Leave += new System.EventHandler(this.ListPanel_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(20, 226);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 18);
            this.label4.TabIndex = 11;
            this.label4.Text = "전송문서";
            // 
            // lbl_DocPages
            // 
            this.lbl_DocPages.AutoSize = true;
            this.lbl_DocPages.BackColor = System.Drawing.Color.Transparent;
            this.lbl_DocPages.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_DocPages.ForeColor = System.Drawing.Color.FromArgb(84, 193, 251);
            this.lbl_DocPages.Location = new System.Drawing.Point(20, 247);
            this.lbl_DocPages.Name = "lbl_DocPages";
            this.lbl_DocPages.Size = new System.Drawing.Size(27, 18);
            this.lbl_DocPages.TabIndex = 12;
            this.lbl_DocPages.Text = "0장";
            // 
            // lv_SendDoc
            // 
            this.lv_SendDoc.Location = new System.Drawing.Point(110, 220);
            this.lv_SendDoc.Margin = new System.Windows.Forms.Padding(4);
            this.lv_SendDoc.Name = "lv_SendDoc";
            this.lv_SendDoc.ShowDetectedColumns = true;
            this.lv_SendDoc.Size = new System.Drawing.Size(670, 250);
            this.lv_SendDoc.TabIndex = 13;
            this.lv_SendDoc.TabStop = false;
            this.lv_SendDoc.DragEnter += new System.Windows.Forms.DragEventHandler(this.lv_SendDoc_DragEnter);
            // 
            // pb_DocAdd
            // 
            this.pb_DocAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_DocAdd.Image = global::ZendaRio.Welladex.Properties.Resources.btn_add;
            this.pb_DocAdd.Location = new System.Drawing.Point(616, 476);
            this.pb_DocAdd.Name = "pb_DocAdd";
            this.pb_DocAdd.Size = new System.Drawing.Size(46, 22);
            this.pb_DocAdd.TabIndex = 14;
            this.pb_DocAdd.TabStop = false;
            this.pb_DocAdd.Click += new System.EventHandler(this.pb_DocAdd_Click);
            this.pb_DocAdd.MouseLeave += new System.EventHandler(this.pb_DocAdd_MouseLeave);
            this.pb_DocAdd.MouseHover += new System.EventHandler(this.pb_DocAdd_MouseHover);
            // 
            // pb_DocRemove
            // 
            this.pb_DocRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_DocRemove.Image = global::ZendaRio.Welladex.Properties.Resources.btn_remove;
            this.pb_DocRemove.Location = new System.Drawing.Point(665, 476);
            this.pb_DocRemove.Name = "pb_DocRemove";
            this.pb_DocRemove.Size = new System.Drawing.Size(46, 22);
            this.pb_DocRemove.TabIndex = 15;
            this.pb_DocRemove.TabStop = false;
            this.pb_DocRemove.Click += new System.EventHandler(this.pb_DocRemove_Click);
            this.pb_DocRemove.MouseLeave += new System.EventHandler(this.pb_DocRemove_MouseLeave);
            this.pb_DocRemove.MouseHover += new System.EventHandler(this.pb_DocRemove_MouseHover);
            // 
            // pb_DocPreview
            // 
            this.pb_DocPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_DocPreview.Image = global::ZendaRio.Welladex.Properties.Resources.btn_preview;
            this.pb_DocPreview.Location = new System.Drawing.Point(714, 476);
            this.pb_DocPreview.Name = "pb_DocPreview";
            this.pb_DocPreview.Size = new System.Drawing.Size(66, 22);
            this.pb_DocPreview.TabIndex = 16;
            this.pb_DocPreview.TabStop = false;
            this.pb_DocPreview.Click += new System.EventHandler(this.pb_DocPreview_Click);
            this.pb_DocPreview.MouseLeave += new System.EventHandler(this.pb_DocPreview_MouseLeave);
            this.pb_DocPreview.MouseHover += new System.EventHandler(this.pb_DocPreview_MouseHover);
            // 
            // chk_Reserve
            // 
            this.chk_Reserve.AutoSize = true;
            this.chk_Reserve.BackColor = System.Drawing.Color.Transparent;
            this.chk_Reserve.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.chk_Reserve.Location = new System.Drawing.Point(820, 14);
            this.chk_Reserve.Name = "chk_Reserve";
            this.chk_Reserve.Size = new System.Drawing.Size(79, 22);
            this.chk_Reserve.TabIndex = 17;
            this.chk_Reserve.TabStop = false;
            this.chk_Reserve.Text = "예약발송";
            this.chk_Reserve.UseVisualStyleBackColor = false;
            this.chk_Reserve.CheckedChanged += new System.EventHandler(this.chk_Reserve_CheckedChanged);
            // 
            // dtp_ReserveDate
            // 
            this.dtp_ReserveDate.Enabled = false;
            this.dtp_ReserveDate.Font = new System.Drawing.Font("Noto Sans", 9F);
            this.dtp_ReserveDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_ReserveDate.Location = new System.Drawing.Point(820, 44);
            this.dtp_ReserveDate.Name = "dtp_ReserveDate";
            this.dtp_ReserveDate.Size = new System.Drawing.Size(140, 24);
            this.dtp_ReserveDate.TabIndex = 18;
            this.dtp_ReserveDate.TabStop = false;
            // 
            // cbBox_ReserveTime
            // 
            this.cbBox_ReserveTime.BackColor = System.Drawing.Color.White;
            this.cbBox_ReserveTime.Enabled = false;
            this.cbBox_ReserveTime.IsVerticalScroll = true;
            this.cbBox_ReserveTime.Location = new System.Drawing.Point(970, 44);
            this.cbBox_ReserveTime.Name = "cbBox_ReserveTime";
            this.cbBox_ReserveTime.Size = new System.Drawing.Size(78, 24);
            this.cbBox_ReserveTime.TabIndex = 19;
            this.cbBox_ReserveTime.TabStop = false;
            // 
            // pn_Cover
            // 
            this.pn_Cover.BackColor = System.Drawing.Color.Transparent;
            this.pn_Cover.Controls.Add(this.chk_Cover);
            this.pn_Cover.Controls.Add(this.cbBox_Cover);
            this.pn_Cover.Controls.Add(this.label3);
            this.pn_Cover.Controls.Add(this.txtBox_CoverMemo);
            this.pn_Cover.Location = new System.Drawing.Point(820, 90);
            this.pn_Cover.Name = "pn_Cover";
            this.pn_Cover.Size = new System.Drawing.Size(300, 290);
            this.pn_Cover.TabIndex = 20;
            // 
            // chk_Cover
            // 
            this.chk_Cover.AutoSize = true;
            this.chk_Cover.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.chk_Cover.Location = new System.Drawing.Point(0, 0);
            this.chk_Cover.Name = "chk_Cover";
            this.chk_Cover.Size = new System.Drawing.Size(79, 22);
            this.chk_Cover.TabIndex = 0;
            this.chk_Cover.TabStop = false;
            this.chk_Cover.Text = "표지사용";
            this.chk_Cover.UseVisualStyleBackColor = true;
            this.chk_Cover.CheckedChanged += new System.EventHandler(this.chk_Cover_CheckedChanged);
            // 
            // cbBox_Cover
            // 
            this.cbBox_Cover.Enabled = false;
            this.cbBox_Cover.Font = new System.Drawing.Font("Noto Sans", 9F);
            this.cbBox_Cover.FormattingEnabled = true;
            this.cbBox_Cover.ItemHeight = 20;
            this.cbBox_Cover.Location = new System.Drawing.Point(0, 30);
            this.cbBox_Cover.Name = "cbBox_Cover";
            this.cbBox_Cover.Size = new System.Drawing.Size(300, 26);
            this.cbBox_Cover.TabIndex = 1;
            this.cbBox_Cover.TabStop = false;
            this.cbBox_Cover.SelectedIndexChanged += new System.EventHandler(this.cbBox_Cover_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(0, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 18);
            this.label3.TabIndex = 2;
            this.label3.Text = "표지메모";
            // 
            // txtBox_CoverMemo
            // 
            this.txtBox_CoverMemo.BackColor = System.Drawing.Color.White;
            this.txtBox_CoverMemo.Enabled = false;
            this.txtBox_CoverMemo.ForeColor = System.Drawing.Color.Gray;
            this.txtBox_CoverMemo.Location = new System.Drawing.Point(0, 96);
            this.txtBox_CoverMemo.Name = "txtBox_CoverMemo";
            this.txtBox_CoverMemo.Size = new System.Drawing.Size(300, 190);
            this.txtBox_CoverMemo.TabIndex = 3;
            this.txtBox_CoverMemo.text = "표지에 표시할 메모를 입력하세요.";
            // 
            // pb_SendFax
            // 
            this.pb_SendFax.BackColor = System.Drawing.Color.Transparent;
            this.pb_SendFax.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_SendFax.Image = global::ZendaRio.Welladex.Properties.Resources.btn_sendfax;
            this.pb_SendFax.Location = new System.Drawing.Point(881, 420);
            this.pb_SendFax.Name = "pb_SendFax";
            this.pb_SendFax.Size = new System.Drawing.Size(178, 60);
            this.pb_SendFax.TabIndex = 21;
            this.pb_SendFax.TabStop = false;
            this.pb_SendFax.Click += new System.EventHandler(this.pb_SendFax_Click);
            // 
            // pn_Uploading
            // 
            this.pn_Uploading.BackColor = System.Drawing.Color.White;
            this.pn_Uploading.Controls.Add(this.pn_Top);
            this.pn_Uploading.Controls.Add(this.label13);
            this.pn_Uploading.Controls.Add(this.pictureBox3);
            this.pn_Uploading.Location = new System.Drawing.Point(284, 200);
            this.pn_Uploading.Name = "pn_Uploading";
            this.pn_Uploading.Size = new System.Drawing.Size(322, 279);
            this.pn_Uploading.TabIndex = 67;
            this.pn_Uploading.Visible = false;
            this.pn_Uploading.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_Uploading_Paint);
            // 
            // pn_Top
            // 
            this.pn_Top.BackColor = System.Drawing.Color.FromArgb(36, 48, 69);
            this.pn_Top.Controls.Add(this.label10);
            this.pn_Top.Location = new System.Drawing.Point(0, 0);
            this.pn_Top.Name = "pn_Top";
            this.pn_Top.Size = new System.Drawing.Size(322, 42);
            this.pn_Top.TabIndex = 0;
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
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Noto Sans", 13.5F, System.Drawing.FontStyle.Bold);
            this.label13.Location = new System.Drawing.Point(44, 215);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(234, 24);
            this.label13.TabIndex = 2;
            this.label13.Text = "선택된 파일을 변환 중입니다.";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::ZendaRio.Welladex.Properties.Resources.img_docchange;
            this.pictureBox3.Location = new System.Drawing.Point(98, 62);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(123, 150);
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // NormalFaxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 245, 250);
            this.Controls.Add(this.pn_Uploading);
            this.Controls.Add(this.rlp_Receiver);
            this.Controls.Add(this.slp_Subject);
            this.Controls.Add(this.cbBox_ReserveTime);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbBox_SendFaxNum);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_ReceiverCnt);
            this.Controls.Add(this.txtBox_Receiver);
            this.Controls.Add(this.lbl_Addr);
            this.Controls.Add(this.flp_Receiver);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtBox_Subject);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbl_DocPages);
            this.Controls.Add(this.lv_SendDoc);
            this.Controls.Add(this.pb_DocAdd);
            this.Controls.Add(this.pb_DocRemove);
            this.Controls.Add(this.pb_DocPreview);
            this.Controls.Add(this.chk_Reserve);
            this.Controls.Add(this.dtp_ReserveDate);
            this.Controls.Add(this.pn_Cover);
            this.Controls.Add(this.pb_SendFax);
            this.Name = "NormalFaxForm";
            this.Size = new System.Drawing.Size(1150, 638);
            this.Load += new System.EventHandler(this.NormalFaxForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pb_DocAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DocRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DocPreview)).EndInit();
            this.pn_Cover.ResumeLayout(false);
            this.pn_Cover.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_SendFax)).EndInit();
            this.pn_Uploading.ResumeLayout(false);
            this.pn_Uploading.PerformLayout();
            this.pn_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label label5;
        protected MDMComboBox cbBox_SendFaxNum;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label lbl_ReceiverCnt;
        protected ReceiverTextBox txtBox_Receiver;
        protected System.Windows.Forms.Label lbl_Addr;
        protected System.Windows.Forms.FlowLayoutPanel flp_Receiver;
        protected ReceiverListPanel rlp_Receiver;
        protected System.Windows.Forms.Label label2;
        protected SubjectTextBox txtBox_Subject;
        protected SubjectListPanel slp_Subject;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.Label lbl_DocPages;
        protected ZendaRio.Welladex.BizNoFFControls.SendDocListView lv_SendDoc;
        protected System.Windows.Forms.PictureBox pb_DocAdd;
        protected System.Windows.Forms.PictureBox pb_DocRemove;
        protected System.Windows.Forms.PictureBox pb_DocPreview;
        protected System.Windows.Forms.CheckBox chk_Reserve;
        protected System.Windows.Forms.DateTimePicker dtp_ReserveDate;
        protected TimeComboBox cbBox_ReserveTime;
        protected System.Windows.Forms.Panel pn_Cover;
        protected System.Windows.Forms.CheckBox chk_Cover;
        protected FaxCoverComboBox cbBox_Cover;
        protected System.Windows.Forms.Label label3;
        protected MultiTextBox txtBox_CoverMemo;
        protected System.Windows.Forms.PictureBox pb_SendFax;
        protected System.Windows.Forms.Panel pn_Uploading;
        protected System.Windows.Forms.Panel pn_Top;
        protected System.Windows.Forms.Label label10;
        protected System.Windows.Forms.Label label13;
        protected System.Windows.Forms.PictureBox pictureBox3;
    }
}
