namespace ZendaRio.Welladex
{
    partial class SendFaxCompleteAddAddrForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendFaxCompleteAddAddrForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pb_GoSendFax = new System.Windows.Forms.PictureBox();
            this.pb_GoSendBox = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cfg_Receiver = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label5 = new System.Windows.Forms.Label();
            this.pb_Save = new System.Windows.Forms.PictureBox();
            this.pb_Close = new System.Windows.Forms.PictureBox();
            this.cbBox_UserGroup = new ZendaRio.Welladex.AddrUserGroupComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_GoSendFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_GoSendBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cfg_Receiver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Save)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Noto Sans", 14.25F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(125)))), ((int)(((byte)(232)))));
            this.label1.Location = new System.Drawing.Point(420, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(274, 26);
            this.label1.TabIndex = 1;
            this.label1.Text = "팩스 보내기가 완료되었습니다.";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Noto Sans Med", 12F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(353, 129);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(408, 22);
            this.label2.TabIndex = 2;
            this.label2.Text = "세부 전송결과는 전송결과 페이지에서 확인 가능합니다.";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Noto Sans Med", 12F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(333, 153);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(456, 22);
            this.label3.TabIndex = 3;
            this.label3.Text = "새로운 팩스를 보내시려면 팩스보내기를 클릭하시기 바랍니다.";
            // 
            // pb_GoSendFax
            // 
            this.pb_GoSendFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_GoSendFax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.pb_GoSendFax.Image = global::ZendaRio.Welladex.Properties.Resources.btn_sendfax;
            this.pb_GoSendFax.Location = new System.Drawing.Point(542, 183);
            this.pb_GoSendFax.Name = "pb_GoSendFax";
            this.pb_GoSendFax.Size = new System.Drawing.Size(182, 62);
            this.pb_GoSendFax.TabIndex = 5;
            this.pb_GoSendFax.TabStop = false;
            this.pb_GoSendFax.Click += new System.EventHandler(this.pb_GoSendFax_Click);
            // 
            // pb_GoSendBox
            // 
            this.pb_GoSendBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_GoSendBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.pb_GoSendBox.Image = global::ZendaRio.Welladex.Properties.Resources.btn_sendfaxbox;
            this.pb_GoSendBox.Location = new System.Drawing.Point(370, 183);
            this.pb_GoSendBox.Name = "pb_GoSendBox";
            this.pb_GoSendBox.Size = new System.Drawing.Size(182, 62);
            this.pb_GoSendBox.TabIndex = 4;
            this.pb_GoSendBox.TabStop = false;
            this.pb_GoSendBox.Click += new System.EventHandler(this.pb_GoSendBox_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Noto Sans Med", 10.5F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(207, 294);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(314, 19);
            this.label4.TabIndex = 6;
            this.label4.Text = "* 주소록에 등록되지 않은 팩스번호가 있습니다.";
            // 
            // cfg_Receiver
            // 
            this.cfg_Receiver.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.cfg_Receiver.AutoClipboard = true;
            this.cfg_Receiver.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor;
            this.cfg_Receiver.BackColor = System.Drawing.Color.White;
            this.cfg_Receiver.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.cfg_Receiver.ColumnInfo = resources.GetString("cfg_Receiver.ColumnInfo");
            this.cfg_Receiver.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.cfg_Receiver.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.cfg_Receiver.Font = new System.Drawing.Font("Noto Sans", 9F);
            this.cfg_Receiver.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.cfg_Receiver.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.cfg_Receiver.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.cfg_Receiver.Location = new System.Drawing.Point(211, 317);
            this.cfg_Receiver.Name = "cfg_Receiver";
            this.cfg_Receiver.Rows.Count = 6;
            this.cfg_Receiver.Rows.DefaultSize = 21;
            this.cfg_Receiver.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.cfg_Receiver.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.cfg_Receiver.Size = new System.Drawing.Size(706, 137);
            this.cfg_Receiver.StyleInfo = resources.GetString("cfg_Receiver.StyleInfo");
            this.cfg_Receiver.TabIndex = 8;
            this.cfg_Receiver.Click += new System.EventHandler(this.cfg_Receiver_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Noto Sans", 10.5F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(296, 487);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 19);
            this.label5.TabIndex = 20;
            this.label5.Text = "선택한 주소 등록";
            // 
            // pb_Save
            // 
            this.pb_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Save.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.pb_Save.Image = global::ZendaRio.Welladex.Properties.Resources.btn_save;
            this.pb_Save.Location = new System.Drawing.Point(542, 531);
            this.pb_Save.Name = "pb_Save";
            this.pb_Save.Size = new System.Drawing.Size(182, 62);
            this.pb_Save.TabIndex = 22;
            this.pb_Save.TabStop = false;
            this.pb_Save.Click += new System.EventHandler(this.pb_Save_Click);
            // 
            // pb_Close
            // 
            this.pb_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.pb_Close.Image = global::ZendaRio.Welladex.Properties.Resources.btn_complete_close;
            this.pb_Close.Location = new System.Drawing.Point(370, 531);
            this.pb_Close.Name = "pb_Close";
            this.pb_Close.Size = new System.Drawing.Size(182, 62);
            this.pb_Close.TabIndex = 21;
            this.pb_Close.TabStop = false;
            this.pb_Close.Click += new System.EventHandler(this.pb_Close_Click);
            // 
            // cbBox_UserGroup
            // 
            this.cbBox_UserGroup.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(198)))), ((int)(((byte)(198)))));
            this.cbBox_UserGroup.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cbBox_UserGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbBox_UserGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBox_UserGroup.FormattingEnabled = true;
            this.cbBox_UserGroup.ItemHeight = 20;
            this.cbBox_UserGroup.Location = new System.Drawing.Point(420, 484);
            this.cbBox_UserGroup.Name = "cbBox_UserGroup";
            this.cbBox_UserGroup.Size = new System.Drawing.Size(341, 26);
            this.cbBox_UserGroup.TabIndex = 19;
            // 
            // SendFaxCompleteAddAddrForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ZendaRio.Welladex.Properties.Resources.bg_sendform;
            this.Controls.Add(this.pb_Save);
            this.Controls.Add(this.pb_Close);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbBox_UserGroup);
            this.Controls.Add(this.cfg_Receiver);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pb_GoSendFax);
            this.Controls.Add(this.pb_GoSendBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "SendFaxCompleteAddAddrForm";
            this.Size = new System.Drawing.Size(1150, 638);
            this.Load += new System.EventHandler(this.SendFaxCompleteAddAddrForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pb_GoSendFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_GoSendBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cfg_Receiver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Save)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pb_GoSendBox;
        private System.Windows.Forms.PictureBox pb_GoSendFax;
        private System.Windows.Forms.Label label4;
        private C1.Win.C1FlexGrid.C1FlexGrid cfg_Receiver;
        private AddrUserGroupComboBox cbBox_UserGroup;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pb_Save;
        private System.Windows.Forms.PictureBox pb_Close;
    }
}
