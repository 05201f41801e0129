namespace ZendaRio.Welladex
{
    partial class TimeComboBox
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.pn_Display = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Minute = new System.Windows.Forms.TextBox();
            this.textBox_Hour = new System.Windows.Forms.TextBox();
            this.pb_Watch = new System.Windows.Forms.PictureBox();
            this.pn_Bottom = new System.Windows.Forms.Panel();
            this.pn_DropDownList = new System.Windows.Forms.Panel();
            this.lv_Items = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pn_Display.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Watch)).BeginInit();
            this.pn_DropDownList.SuspendLayout();
            this.SuspendLayout();
            // 
            // pn_Display
            // 
            this.pn_Display.BackColor = System.Drawing.Color.White;
            this.pn_Display.Controls.Add(this.label1);
            this.pn_Display.Controls.Add(this.textBox_Minute);
            this.pn_Display.Controls.Add(this.textBox_Hour);
            this.pn_Display.Controls.Add(this.pb_Watch);
            this.pn_Display.Controls.Add(this.pn_Bottom);
            this.pn_Display.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pn_Display.Location = new System.Drawing.Point(0, 0);
            this.pn_Display.Name = "pn_Display";
            this.pn_Display.Size = new System.Drawing.Size(78, 24);
            this.pn_Display.TabIndex = 1;
            this.pn_Display.Click += new System.EventHandler(this.pn_Display_Click);
            this.pn_Display.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_Display_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(9, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = ":";
            // 
            // textBox_Minute
            // 
            this.textBox_Minute.BackColor = System.Drawing.Color.White;
            this.textBox_Minute.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Minute.Location = new System.Drawing.Point(33, 5);
            this.textBox_Minute.MaxLength = 2;
            this.textBox_Minute.Name = "textBox_Minute";
            this.textBox_Minute.Size = new System.Drawing.Size(21, 14);
            this.textBox_Minute.TabIndex = 6;
            this.textBox_Minute.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Minute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Minute_KeyPress);
            // 
            // textBox_Hour
            // 
            this.textBox_Hour.BackColor = System.Drawing.Color.White;
            this.textBox_Hour.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Hour.Location = new System.Drawing.Point(4, 5);
            this.textBox_Hour.MaxLength = 2;
            this.textBox_Hour.Name = "textBox_Hour";
            this.textBox_Hour.Size = new System.Drawing.Size(21, 14);
            this.textBox_Hour.TabIndex = 5;
            this.textBox_Hour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Hour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Hour_KeyPress);
            // 
            // pb_Watch
            // 
            this.pb_Watch.Image = global::ZendaRio.Welladex.Properties.Resources.img_time;
            this.pb_Watch.Location = new System.Drawing.Point(57, 4);
            this.pb_Watch.Name = "pb_Watch";
            this.pb_Watch.Size = new System.Drawing.Size(15, 15);
            this.pb_Watch.TabIndex = 4;
            this.pb_Watch.TabStop = false;
            this.pb_Watch.Click += new System.EventHandler(this.pb_Watch_Click);
            // 
            // pn_Bottom
            // 
            this.pn_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pn_Bottom.Location = new System.Drawing.Point(0, 23);
            this.pn_Bottom.Name = "pn_Bottom";
            this.pn_Bottom.Size = new System.Drawing.Size(78, 1);
            this.pn_Bottom.TabIndex = 3;
            this.pn_Bottom.Visible = false;
            // 
            // pn_DropDownList
            // 
            this.pn_DropDownList.BackColor = System.Drawing.Color.White;
            this.pn_DropDownList.Controls.Add(this.lv_Items);
            this.pn_DropDownList.Location = new System.Drawing.Point(0, 24);
            this.pn_DropDownList.Name = "pn_DropDownList";
            this.pn_DropDownList.Size = new System.Drawing.Size(78, 108);
            this.pn_DropDownList.TabIndex = 2;
            this.pn_DropDownList.Visible = false;
            this.pn_DropDownList.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_DropDownList_Paint);
            // 
            // lv_Items
            // 
            this.lv_Items.FullRowSelect = true;
            this.lv_Items.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.lv_Items.Location = new System.Drawing.Point(0, 0);
            this.lv_Items.MultiSelect = false;
            this.lv_Items.Name = "lv_Items";
            this.lv_Items.OwnerDraw = true;
            this.lv_Items.Size = new System.Drawing.Size(78, 107);
            this.lv_Items.SmallImageList = this.imageList1;
            this.lv_Items.TabIndex = 0;
            this.lv_Items.UseCompatibleStateImageBehavior = false;
            this.lv_Items.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_Items_DrawColumnHeader);
            this.lv_Items.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_Items_DrawSubItem);
            this.lv_Items.ItemActivate += new System.EventHandler(this.lv_Items_ItemActivate);
            this.lv_Items.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lv_Items_MouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(1, 20);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // TimeComboBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pn_DropDownList);
            this.Controls.Add(this.pn_Display);
            this.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "TimeComboBox";
            this.Size = new System.Drawing.Size(78, 133);
            this.Load += new System.EventHandler(this.combobox_Load);
            this.Leave += new System.EventHandler(this.combobox_Leave);
            this.pn_Display.ResumeLayout(false);
            this.pn_Display.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Watch)).EndInit();
            this.pn_DropDownList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pn_Display;
        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.Panel pn_DropDownList;
        public System.Windows.Forms.ListView lv_Items;
        public System.Windows.Forms.Panel pn_Bottom;
        public System.Windows.Forms.PictureBox pb_Watch;
        private System.Windows.Forms.TextBox textBox_Minute;
        private System.Windows.Forms.TextBox textBox_Hour;
        private System.Windows.Forms.Label label1;
    }
}
