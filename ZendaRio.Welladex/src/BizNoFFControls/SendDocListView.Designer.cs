namespace ZendaRio.Welladex.BizNoFFControls
{
    partial class SendDocListView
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
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lv_SendDoc = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(1, 22);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lv_SendDoc
            // 
            this.lv_SendDoc.AllowDrop = true;
            this.lv_SendDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_SendDoc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_SendDoc.Font = new System.Drawing.Font("Noto Sans", 9F);
            this.lv_SendDoc.FullRowSelect = true;
            this.lv_SendDoc.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_SendDoc.HideSelection = false;
            this.lv_SendDoc.Location = new System.Drawing.Point(1, 1);
            this.lv_SendDoc.Name = "lv_SendDoc";
            this.lv_SendDoc.OwnerDraw = true;
            this.lv_SendDoc.Size = new System.Drawing.Size(291, 87);
            this.lv_SendDoc.SmallImageList = this.imageList1;
            this.lv_SendDoc.TabIndex = 0;
            this.lv_SendDoc.UseCompatibleStateImageBehavior = false;
            this.lv_SendDoc.View = System.Windows.Forms.View.Details;
            this.lv_SendDoc.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_SendDoc_DrawColumnHeader);
            this.lv_SendDoc.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_SendDoc_DrawSubItem);
            this.lv_SendDoc.DragDrop += new System.Windows.Forms.DragEventHandler(this.lv_SendDoc_DragDrop);
            this.lv_SendDoc.DragEnter += new System.Windows.Forms.DragEventHandler(this.lv_SendDoc_DragEnter);
            this.lv_SendDoc.DragOver += new System.Windows.Forms.DragEventHandler(this.lv_SendDoc_DragOver);
            // 
            // SendDocListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lv_SendDoc);
            this.Name = "SendDocListView";
            this.Size = new System.Drawing.Size(293, 89);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SendDocListView_Paint);
            this.Resize += new System.EventHandler(this.SendDocListView_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.ListView lv_SendDoc;
    }
}
