namespace ZendaRio.Welladex
{
    partial class BulkFaxForm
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
            this.SuspendLayout();
            // 
            // txtBox_Receiver
            // 
            this.txtBox_Receiver.Visible = false;
            // 
            // lbl_Addr
            // 
            this.lbl_Addr.Text = "주소록 그룹선택";
            // 
            // BulkFaxForm
            // 
            this.Name = "BulkFaxForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
