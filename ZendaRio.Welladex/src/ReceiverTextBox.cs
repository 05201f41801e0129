/*
 * Provides a digits-only fax number input with a grey placeholder, plus a second row where
 * receiver labels are laid out left to right. Each ReceiverLabel added as a child grows the
 * control once, is placed after the previous label and wires its ControlRemove to ReDraw. ReDraw
 * removes every label, shrinks the control and raises this control's ControlRemove so the owner
 * can add the remaining labels again. Key, text and leave events of the inner box are passed on
 * with this control as sender.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    public partial class ReceiverTextBox : UserControl
    {
        /// <summary>
        /// Placeholder shown in grey while the box is empty. Enter clears the box only when its
        /// text equals this value.
        /// </summary>
        public string hint = "보내실 팩스번호를 입력하세요.";
        /// <summary>
        /// X position for the next added label. It starts at the 5-pixel left margin and ReDraw
        /// resets it to 5.
        /// </summary>
        public int _nextX = 5;
        /// <summary>
        /// Height of one label row. It is added when the first label arrives and is the Y position
        /// of every label.
        /// </summary>
        private int _increaseH = 27;

        public delegate void UserKeyDownEventHandler(object sender, KeyEventArgs e);
        public event UserKeyDownEventHandler KeyEnter;
        public delegate void UserTextChangeEventHandler(object sender, EventArgs e);
        public event UserTextChangeEventHandler TextChange;
        public delegate void ControlRemoveEventHandler();
        public event ControlRemoveEventHandler ControlRemove;
        public delegate void UserLeaveEventHandler(object sender, EventArgs e);
        public event UserLeaveEventHandler Leave;

        public ReceiverTextBox()
        {
            InitializeComponent();
            this.ResizeRedraw = true;
        }
        public string text
        {
            get { return this.txtBox_IN.Text; }
            set
            {
                this.txtBox_IN.Text = value;
                // Setting text also makes it the placeholder, so focusing the box afterwards
                // clears that text.
                this.hint = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (this.BorderStyle == System.Windows.Forms.BorderStyle.None)
            {
                System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.LightGray, ButtonBorderStyle.Solid);
            }
        }
        private void txtBox_Receiver_Enter(object sender, EventArgs e)
        {
            if (this.txtBox_IN.Text == hint)
            {
                this.txtBox_IN.Text = "";
                this.txtBox_IN.ForeColor = Color.Black;
            }
        }
        private void txtBox_Receiver_Leave(object sender, EventArgs e)
        {
            if (this.txtBox_IN.Text.Length == 0)
            {
                this.txtBox_IN.Text = hint;
                this.txtBox_IN.ForeColor = Color.Gray;
            }
            if(this.Leave != null)
            {
                this.Leave(this, e);
            }
                
        }
        private void txtBox_Receiver_KeyDown(object sender, KeyEventArgs e)
        {
            if(this.KeyEnter != null)
            {
                this.KeyEnter(this, e);
            }  
        }
        private void txtBox_Receiver_TextChanged(object sender, EventArgs e)
        {
            if (TextChange != null)
            {
                this.TextChange(this, e);
            }
        }

        private void txtBox_Receiver_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace reach the box. Every other typed character is marked
            // handled and dropped.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
                return;
            }
        }

        private void ReceiverTextBox_ControlAdded(object sender, ControlEventArgs e)
        {
            
            // The control grows only while under 35 pixels high. With the 29-pixel designer
            // height, the first label makes it 56 and later labels leave it unchanged.
            if (this.Size.Height < 35)
            {
                this.Size = new Size(this.Size.Width, this.Size.Height + this._increaseH);
            }
            e.Control.Location = new Point(this._nextX, this._increaseH);
            ((ReceiverLabel)e.Control).ControlRemove += new ReceiverLabel.ControlRemoveEventHandler(this.ReDraw);
            this._nextX += e.Control.Size.Width;
        }
        
        private void ReDraw()
        {
            // Walks the controls from the end so that removing one does not shift those still to
            // visit, and keeps only the inner text box.
            for (int i = this.Controls.Count; i > 0; i--)
            {
                if (this.Controls[i - 1].Name != "txtBox_IN")
                {
                    this.Controls.Remove(this.Controls[i - 1]);
                }
            }
            // Undoes the growth from ReceiverTextBox_ControlAdded, for example 56 back to 29.
            if (this.Size.Height > 35)
            {
                this.Size = new Size(this.Size.Width, this.Size.Height - this._increaseH);
            }
            this._nextX = 5;
            this.ControlRemove?.Invoke();
        }

    }

    

}
