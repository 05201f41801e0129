namespace ZendaRio.Welladex
{
    partial class frmAddrGroup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddrGroup));
            this.label1 = new System.Windows.Forms.Label();
            this.cfg_Addr = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pb_OK = new System.Windows.Forms.PictureBox();
            this.pb_Cancle = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pb_Close = new System.Windows.Forms.PictureBox();
            this.pn_Top = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.cfg_Addr)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Cancle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).BeginInit();
            this.pn_Top.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Noto Sans Med", 10.5F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(23, 14);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "주소록";
            // 
            // cfg_Addr
            // 
            this.cfg_Addr.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.cfg_Addr.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this.cfg_Addr.AutoClipboard = true;
            this.cfg_Addr.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor;
            this.cfg_Addr.BackColor = System.Drawing.Color.White;
            this.cfg_Addr.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.cfg_Addr.ColumnInfo = resources.GetString("cfg_Addr.ColumnInfo");
            this.cfg_Addr.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.cfg_Addr.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.cfg_Addr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cfg_Addr.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.cfg_Addr.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.cfg_Addr.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.cfg_Addr.Location = new System.Drawing.Point(30, 112);
            this.cfg_Addr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cfg_Addr.Name = "cfg_Addr";
            this.cfg_Addr.Rows.Count = 1;
            this.cfg_Addr.Rows.DefaultSize = 21;
            this.cfg_Addr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.cfg_Addr.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.cfg_Addr.Size = new System.Drawing.Size(583, 443);
            this.cfg_Addr.StyleInfo = resources.GetString("cfg_Addr.StyleInfo");
            this.cfg_Addr.TabIndex = 6;
            this.cfg_Addr.Click += new System.EventHandler(this.cfg_Addr_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.panel4.Controls.Add(this.pb_OK);
            this.panel4.Controls.Add(this.pb_Cancle);
            this.panel4.Location = new System.Drawing.Point(1, 591);
            this.panel4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(640, 68);
            this.panel4.TabIndex = 12;
            // 
            // pb_OK
            // 
            this.pb_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_OK.Image = global::ZendaRio.Welladex.Properties.Resources.btn_ok;
            this.pb_OK.Location = new System.Drawing.Point(320, 12);
            this.pb_OK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pb_OK.Name = "pb_OK";
            this.pb_OK.Size = new System.Drawing.Size(77, 39);
            this.pb_OK.TabIndex = 1;
            this.pb_OK.TabStop = false;
            this.pb_OK.Click += new System.EventHandler(this.pb_OK_Click);
            // 
            // pb_Cancle
            // 
            this.pb_Cancle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Cancle.Image = global::ZendaRio.Welladex.Properties.Resources.btn_cancle;
            this.pb_Cancle.Location = new System.Drawing.Point(240, 12);
            this.pb_Cancle.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pb_Cancle.Name = "pb_Cancle";
            this.pb_Cancle.Size = new System.Drawing.Size(77, 39);
            this.pb_Cancle.TabIndex = 0;
            this.pb_Cancle.TabStop = false;
            this.pb_Cancle.Click += new System.EventHandler(this.pb_Cancle_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Noto Sans Med", 9.749999F);
            this.label2.Location = new System.Drawing.Point(26, 78);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 27);
            this.label2.TabIndex = 15;
            this.label2.Text = "주소록 그룹";
            // 
            // pb_Close
            // 
            this.pb_Close.Image = global::ZendaRio.Welladex.Properties.Resources.btn_close;
            this.pb_Close.Location = new System.Drawing.Point(597, 16);
            this.pb_Close.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pb_Close.Name = "pb_Close";
            this.pb_Close.Size = new System.Drawing.Size(21, 22);
            this.pb_Close.TabIndex = 17;
            this.pb_Close.TabStop = false;
            this.pb_Close.Click += new System.EventHandler(this.pb_Close_Click);
            // 
            // pn_Top
            // 
            this.pn_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.pn_Top.Controls.Add(this.label1);
            this.pn_Top.Controls.Add(this.pb_Close);
            this.pn_Top.Location = new System.Drawing.Point(1, 2);
            this.pn_Top.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pn_Top.Name = "pn_Top";
            this.pn_Top.Size = new System.Drawing.Size(640, 57);
            this.pn_Top.TabIndex = 19;
            this.pn_Top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseDown);
            this.pn_Top.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseMove);
            this.pn_Top.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pn_Top_MouseUp);
            // 
            // frmAddrGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(643, 660);
            this.Controls.Add(this.pn_Top);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.cfg_Addr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "frmAddrGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmAddrGroup_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmAddrGroup_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.cfg_Addr)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Cancle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).EndInit();
            this.pn_Top.ResumeLayout(false);
            this.pn_Top.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private C1.Win.C1FlexGrid.C1FlexGrid cfg_Addr;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pb_OK;
        private System.Windows.Forms.PictureBox pb_Cancle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pb_Close;
        private System.Windows.Forms.Panel pn_Top;
    }
}
