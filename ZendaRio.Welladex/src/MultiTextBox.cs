/*
 * Wraps a borderless multiline text box with placeholder behaviour: the text property sets the
 * hint, focus entering clears an unchanged hint, and focus leaving an empty box restores it in
 * gray.
 */
namespace ZendaRio.Welladex
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MultiTextBox : UserControl
    {
        public string hint = "";
        public MultiTextBox()
        {
            InitializeComponent();
        }
        public string text
        {
            get { return txtBox_IN.Text; }
            set { txtBox_IN.Text = value; hint = value; }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Draws the light gray one-pixel frame only when the control's own border is turned
            // off.
            if (BorderStyle == BorderStyle.None)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.FromArgb(234, 234, 234), ButtonBorderStyle.Solid);
        }

        private void txtBox_IN_Enter(object sender, EventArgs e)
        {
            if (this.txtBox_IN.Text == this.hint)
            {
                this.txtBox_IN.Text = "";
                this.txtBox_IN.ForeColor = Color.Black;
            }
        }
        private void txtBox_IN_Leave(object sender, EventArgs e)
        {
            // An empty box on exit shows the hint again, so the text getter then returns the hint.
            if (this.txtBox_IN.Text.Length == 0)
            {
                this.txtBox_IN.Text = this.hint;
                this.txtBox_IN.ForeColor = Color.Gray;
            }
        }
    }
}
