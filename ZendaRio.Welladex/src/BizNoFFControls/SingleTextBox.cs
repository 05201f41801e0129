/*
 * Wraps a borderless TextBox in a white UserControl that draws a light grey border and keeps the
 * box vertically centred. Assigning text sets both the content and the grey hint. On Enter, a text
 * equal to the hint is cleared and turned black. On Leave, an empty box gets the hint back in
 * grey.
 */
namespace ZendaRio.Welladex.BizNoFFControls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// One-line text box with a grey hint, in the manner of MultiTextBox.
    /// </summary>
    public class SingleTextBox : UserControl
    {
        public string hint = "";
        private TextBox txtBox_IN = new TextBox();

        public SingleTextBox()
        {
            txtBox_IN.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtBox_IN.BorderStyle = BorderStyle.None;
            txtBox_IN.Font = new Font("Noto Sans", 9.75F);
            txtBox_IN.Location = new Point(5, 5);
            // Width here is the control's size at construction; OnLayout sets it again once the
            // real size is known.
            txtBox_IN.Width = Width - 10;
            txtBox_IN.Enter += new System.EventHandler(txtBox_IN_Enter);
            txtBox_IN.Leave += new System.EventHandler(txtBox_IN_Leave);
            BackColor = Color.White;
            Controls.Add(txtBox_IN);
        }

        public string text
        {
            // While the hint is shown this returns the hint itself, so an untouched box reads as
            // the hint text, not empty.
            get { return txtBox_IN.Text; }
            // As in MultiTextBox, the text assigned here is also the hint.
            set { txtBox_IN.Text = value; hint = value; txtBox_IN.ForeColor = Color.Gray; }
        }

        public bool UseSystemPasswordChar
        {
            get { return txtBox_IN.UseSystemPasswordChar; }
            set { txtBox_IN.UseSystemPasswordChar = value; }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Centres the inner box: with a control 29 high and an inner box 20 high, its top is
            // (29 - 20) / 2 = 4.
            txtBox_IN.Location = new Point(5, (Height - txtBox_IN.Height) / 2);
            txtBox_IN.Width = Width - 10;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.FromArgb(234, 234, 234), ButtonBorderStyle.Solid);
        }

        private void txtBox_IN_Enter(object sender, EventArgs e)
        {
            // Only the text is compared, so a typed value that equals the hint is also cleared on
            // Enter.
            if (txtBox_IN.Text == hint)
            {
                txtBox_IN.Text = "";
                txtBox_IN.ForeColor = Color.Black;
            }
        }

        private void txtBox_IN_Leave(object sender, EventArgs e)
        {
            // A box holding only spaces is not empty here and keeps its text.
            if (txtBox_IN.Text.Length == 0)
            {
                txtBox_IN.Text = hint;
                txtBox_IN.ForeColor = Color.Gray;
            }
        }
    }
}
