using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// 파일변환 오류 안내창
    /// Shown after documents could not be added: a drop holding a file whose extension
    /// ClsMisc.AcceptFileExt refuses (SimpleFaxForm, FavorFaxForm), an error during a drop, or a
    /// file the printer conversion could not print (TIFConvert.ConvertPrint). The callers keep no
    /// list of the files, so it tells that a file could not be converted and lists the file types
    /// that can be: those of ClsMisc.AcceptFileExt, named as in the add-document file dialog.
    /// The result is not read by any caller.
    /// </summary>
    public partial class frmFileConvertError : Form
    {
        private bool formMove = false;
        private Point start_point = new Point(0, 0);

        public frmFileConvertError()
        {
            InitializeComponent();

            // The form is borderless and draws its own frame in frmFileConvertError_Paint. Double
            // buffering avoids flicker while it is dragged.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        private void pb_OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void pb_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmFileConvertError_KeyDown(object sender, KeyEventArgs e)
        {
            // The button is a picture and takes no focus, so Enter and Esc are handled here.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                pb_OK_Click(pb_OK, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                pb_Close_Click(pb_Close, EventArgs.Empty);
            }
        }

        private void frmFileConvertError_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.FromArgb(36, 48, 69)))
            {
                e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
            }
        }

        private void pn_Top_MouseDown(object sender, MouseEventArgs e)
        {
            formMove = true;
            start_point = new Point(e.X, e.Y);
        }

        private void pn_Top_MouseUp(object sender, MouseEventArgs e)
        {
            formMove = false;
        }

        private void pn_Top_MouseMove(object sender, MouseEventArgs e)
        {
            if (formMove)
            {
                Point p = this.PointToScreen(e.Location);
                this.Location = new Point(p.X - start_point.X, p.Y - start_point.Y);
            }
        }
    }
}
