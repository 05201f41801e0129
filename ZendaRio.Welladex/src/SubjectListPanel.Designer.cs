namespace ZendaRio.Welladex
{
    partial class SubjectListPanel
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
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lv_Subject = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lv_Subject
            // 
            this.lv_Subject.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_Subject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_Subject.Location = new System.Drawing.Point(1, 1);
            this.lv_Subject.Name = "lv_Subject";
            this.lv_Subject.Size = new System.Drawing.Size(398, 148);
            this.lv_Subject.TabIndex = 0;
            this.lv_Subject.UseCompatibleStateImageBehavior = false;
            this.lv_Subject.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_Subject_DrawColumnHeader);
            this.lv_Subject.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_Subject_DrawSubItem);
            this.lv_Subject.ItemActivate += new System.EventHandler(this.lv_Subject_ItemActivate);
            // 
            // SubjectListPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lv_Subject);
            this.Name = "SubjectListPanel";
            this.Size = new System.Drawing.Size(400, 150);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.subjectlistpanel_Paint);
            this.Resize += new System.EventHandler(this.SubjectListPanel_Resize);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.ListView lv_Subject;
    }
}
