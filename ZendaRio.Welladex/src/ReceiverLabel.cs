/*
 * A bordered chip showing one receiver number with a remove button; clicking the button removes
 * the matching receiver from ReceiverInfo, disposes the chip and raises ControlRemove.
 */
namespace ZendaRio.Welladex
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    
    public partial class ReceiverLabel : UserControl
    {
        public ReceiverLabel()
        {
            InitializeComponent();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Sizes the chip to the measured text on each paint: a 60-pixel label gives a 90-by-23
            // control with the button at x 70.
            int width = (int)e.Graphics.MeasureString(lbl_Receiver.Text, this.Font).Width;
            this.Size = new Size(width + 30, 23);
            pb_Remove.Location = new Point(width + 10, 5);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle,Color.FromArgb(96, 194, 255), ButtonBorderStyle.Solid);

        }
        public void SetReceiver(string number)
        {
            lbl_Receiver.Text = number;
        }
        private void pb_Remove_Click(object sender, EventArgs e)
        {
            ReceiverInfo.RemoveByFaxNumber(this.lbl_Receiver.Text.Replace("-",""));
            this.Dispose();
            ControlRemove();
        }
        public delegate void ControlRemoveEventHandler();
        public event ControlRemoveEventHandler ControlRemove;
    }
}
