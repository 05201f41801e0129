/*
 * Wraps a borderless text box of up to 25 characters in a control that paints its own light grey
 * border and shows a grey placeholder while empty. Key-down and text-change events of the inner
 * box are passed on as KeyEnter and TextChange with this control as sender. Exceptions thrown by
 * their handlers are swallowed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    public partial class SubjectTextBox : UserControl
    {
        #region "Delegate, Event"

        public delegate void UserKeyDownEventHandler(object sender, KeyEventArgs e);
        public event UserKeyDownEventHandler KeyEnter;
        public delegate void UserTextChangeEventHandler(object sender, EventArgs e);
        public event UserTextChangeEventHandler TextChange;

        #endregion

        /// <summary>
        /// The placeholder starts empty. Until text is set, focusing an empty box only turns its
        /// text colour black, and leaving it empty turns it grey.
        /// </summary>
        public string hint = "";

        public SubjectTextBox()
        {
            InitializeComponent();
        }

        public string text
        {
            get { return this.textBox_IN.Text; }
            // Setting text also makes it the placeholder, so the next Enter clears it.
            set { this.textBox_IN.Text = value; this.hint = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The border is drawn only while the control's own BorderStyle is None.
            if (this.BorderStyle == System.Windows.Forms.BorderStyle.None)
            {
                System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.LightGray, ButtonBorderStyle.Solid);
            }
        }

        private void textBox_IN_Enter(object sender, EventArgs e)
        {
            if (this.textBox_IN.Text == hint)
            {
                this.textBox_IN.Text = "";
                this.textBox_IN.ForeColor = Color.Black;
            }
        }

        private void textBox_IN_Leave(object sender, EventArgs e)
        {
            if (this.textBox_IN.Text.Length == 0)
            {
                this.textBox_IN.Text = hint;
                this.textBox_IN.ForeColor = Color.Gray;
            }
        }

        private void textBox_IN_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.TextChange != null)
                {
                    this.TextChange(this, e);
                }
            }
            catch (Exception) { }
        }

        private void textBox_IN_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Raised for every key, since no key is filtered here.
                if (this.KeyEnter != null)
                {
                    this.KeyEnter(this, e);
                }
            }
            catch (Exception) { }
        }
    }
}
