using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// 인포미 공통 안내창
    /// Borderless message box with its own title bar. OK shows one button; OKCANCLE shows
    /// Cancel and OK. ShowDialog returns DialogResult.OK only for the OK button (or Enter); the
    /// Cancel button, the close button, Esc and any other close give DialogResult.Cancel.
    /// </summary>
    public partial class AlertDialog : Form
    {
        /// <summary>
        /// OK = 확인 버튼만, OKCANCLE = 취소/확인 버튼
        /// </summary>
        public enum AlertType
        {
            OK, OKCANCLE
        }

        private AlertType _type;

        /// <summary>
        /// Set once a Show() has been handed to another thread, so the call made there shows the
        /// window itself.
        /// </summary>
        private bool _showHandedOver = false;

        private bool formMove = false;
        private Point start_point = new Point(0, 0);

        /// <summary>
        /// 안내창 생성
        /// </summary>
        /// <param name="title">제목</param>
        /// <param name="message">내용 ('\n'으로 줄바꿈)</param>
        /// <param name="type">버튼 구성</param>
        public AlertDialog(string title, string message, AlertType type)
        {
            InitializeComponent();

            // The form is borderless and draws its own frame in AlertDialog_Paint. Double
            // buffering avoids flicker while it is dragged.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            _type = type;

            this.lbl_Title.Text = title ?? string.Empty;
            this.Text = string.IsNullOrEmpty(title) ? "ZendaRio 인포미" : title;

            // Callers write both "\n" and Environment.NewLine; both become one line break. A null
            // message (for example a server reply without userMsg) shows an empty box.
            this.lbl_Message.Text = (message ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);

            SetButtons();
            FitMessage();
        }

        /// <summary>
        /// OK: 확인 버튼 하나를 가운데에, OKCANCLE: 취소(왼쪽)/확인(오른쪽)
        /// </summary>
        private void SetButtons()
        {
            if (_type == AlertType.OK)
            {
                this.pb_Cancle.Visible = false;
                this.pb_OK.Location = new Point((this.pn_Bottom.Width - this.pb_OK.Width) / 2, this.pb_OK.Location.Y);
            }
        }

        /// <summary>
        /// Grows the dialog downwards until the whole message fits. A message taller than 60% of
        /// the screen (an exception text, for example) gets a scroll bar instead.
        /// </summary>
        private void FitMessage()
        {
            try
            {
                int width = this.pn_Message.ClientSize.Width;
                int need = MeasureMessage(width);

                if (need <= this.pn_Message.Height)
                {
                    return;
                }

                int other = this.ClientSize.Height - this.pn_Message.Height;
                int max = Math.Max(this.pn_Message.Height, Screen.PrimaryScreen.WorkingArea.Height * 3 / 5 - other);

                if (need <= max)
                {
                    // pn_Message is anchored on all sides and pn_Bottom to the bottom, so both
                    // follow the new height.
                    this.ClientSize = new Size(this.ClientSize.Width, other + need);
                    return;
                }

                this.ClientSize = new Size(this.ClientSize.Width, other + max);

                int scrollWidth = width - SystemInformation.VerticalScrollBarWidth;
                this.pn_Message.AutoScroll = true;
                this.lbl_Message.Dock = DockStyle.None;
                this.lbl_Message.TextAlign = ContentAlignment.TopCenter;
                this.lbl_Message.SetBounds(0, 0, scrollWidth, MeasureMessage(scrollWidth));
            }
            catch (Exception)
            {
            }
        }

        private int MeasureMessage(int width)
        {
            Size size = TextRenderer.MeasureText(this.lbl_Message.Text, this.lbl_Message.Font, new Size(width, int.MaxValue),
                                                 TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);
            // Half a line of air keeps the last line clear of the edge.
            return size.Height + this.lbl_Message.Font.Height / 2;
        }

        /// <summary>
        /// Show() is also called from the TIF watcher thread (TIFMonitor.AddTIF), which runs no
        /// message loop: a window created there would never paint nor answer a click. Such a call
        /// is handed to the thread of an open form, or, when there is none, to a thread of its
        /// own. ShowDialog runs its own loop and is not affected.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (value && !_showHandedOver && !this.Modal && !this.IsHandleCreated && !Application.MessageLoop)
            {
                _showHandedOver = true;

                Form uiForm = FindUIForm();
                if (uiForm != null)
                {
                    try
                    {
                        uiForm.BeginInvoke(new MethodInvoker(this.Show));
                        return;
                    }
                    catch (Exception)
                    {
                        // The form went away meanwhile; fall through to a thread of its own.
                    }
                }

                Thread thread = new Thread(() => Application.Run(this));
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                return;
            }

            base.SetVisibleCore(value);
        }

        /// <summary>
        /// An open form with a window, other than this one, whose thread pumps messages.
        /// </summary>
        private Form FindUIForm()
        {
            try
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form != this && !form.IsDisposed && form.IsHandleCreated)
                    {
                        return form;
                    }
                }
            }
            catch (Exception)
            {
                // OpenForms changed while it was read (another thread opened or closed a form).
            }
            return null;
        }

        private void pb_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void pb_Cancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void pb_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void AlertDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window any other way (Alt+F4, the owner closing) counts as Cancel.
            if (this.DialogResult == DialogResult.None)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void AlertDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // The buttons are pictures and take no focus, so Enter and Esc are handled here.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                pb_OK_Click(this.pb_OK, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                pb_Cancle_Click(this.pb_Cancle, EventArgs.Empty);
            }
        }

        private void AlertDialog_Paint(object sender, PaintEventArgs e)
        {
            // With no system border, a 1-pixel frame is drawn in the title-bar colour.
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
