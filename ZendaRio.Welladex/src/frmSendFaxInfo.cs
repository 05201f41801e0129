using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// 팩스 보내기 확인창
    /// Shown by the send button before anything is sent. It lists what the send will use: the
    /// chosen sender number, the receivers of ReceiverInfo and the documents of DocFileInfo. OK
    /// returns DialogResult.OK and the caller then sends (ClsMisc.SendFax); Cancel, the close
    /// button, Esc or any other close return DialogResult.Cancel and nothing is sent.
    /// </summary>
    public partial class frmSendFaxInfo : Form
    {
        /// <summary>
        /// 선택된 발신번호 (cbBox_SendFaxNum.SelectedIndex). Index 0 of that combo is the "지정되지
        /// 않음" row, so index n is MDMInfo entry n - 1.
        /// </summary>
        public int selectedSender { get; set; }

        /// <summary>
        /// 대량팩스 (BulkFaxForm): the receivers are the groups of ReceiverInfo's bulk list.
        /// </summary>
        public bool bulkSend { get; set; }

        private bool formMove = false;
        private Point start_point = new Point(0, 0);

        public frmSendFaxInfo()
        {
            InitializeComponent();

            // The form is borderless and draws its own frame in frmSendFaxInfo_Paint. Double
            // buffering avoids flicker while it is dragged.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        private void frmSendFaxInfo_Load(object sender, EventArgs e)
        {
            try
            {
                lbl_Sender.Text = GetSenderText(selectedSender);
                lbl_ReceiverCnt.Text = FillReceiverList(lst_Receiver, bulkSend);
                lbl_DocInfo.Text = FillDocList(lst_Doc);
            }
            catch (Exception ex)
            {
                using (ClsError _error = new ClsError())
                {
                    _error.ErrorLogFileSave(ex);
                }
            }
        }

        #region 확인창 표시 내용 (frmApprovalSendFaxInfo도 사용)

        /// <summary>
        /// 발신번호: "02-1234-5678  (별칭)" as the sender combo shows it.
        /// </summary>
        internal static string GetSenderText(int selectedSender)
        {
            string text = MDMInfo.GetMDMDataByIndex(selectedSender - 1, true);
            // The combo's own text for its first row; the send button does not get this far
            // without a sender.
            return string.IsNullOrEmpty(text) ? "지정되지 않음" : text;
        }

        /// <summary>
        /// 받는사람 목록: one line a receiver, the number (with its country code for a global
        /// fax) and, when known, company and name. Returns the count text ("2건"). A bulk send
        /// lists one line a group as BulkFaxForm shows it, and counts all their receivers.
        /// </summary>
        internal static string FillReceiverList(ListBox list, bool bulkSend)
        {
            list.BeginUpdate();
            list.Items.Clear();
            if (bulkSend)
            {
                foreach (BulkReceiverData bd in ReceiverInfo.GetBulkReceiverList())
                    list.Items.Add(bd.fileName + " (" + bd.bulkCount + "건)");
                list.EndUpdate();
                return ReceiverInfo.GetTotalBulkReceiverCount() + "건";
            }

            List<ReceiverData> receivers = ReceiverInfo.GetReceiverList();
            foreach (ReceiverData rd in receivers)
            {
                string number;
                if (!string.IsNullOrEmpty(rd.globalCode))
                {
                    // ClsMisc.SendFax sends globalCode + "," + faxNumber; the domestic dash rules
                    // do not apply to such a number.
                    number = "+" + rd.globalCode + " " + rd.faxNumber;
                }
                else
                {
                    number = ReceiverInfo.AddDash(rd.faxNumber ?? string.Empty);
                }

                List<string> names = new List<string>();
                if (!string.IsNullOrEmpty(rd.comName))
                    names.Add(rd.comName);
                if (!string.IsNullOrEmpty(rd.userName))
                    names.Add(rd.userName);

                list.Items.Add(names.Count > 0 ? number + "  (" + string.Join(" / ", names) + ")" : number);
            }
            list.EndUpdate();

            return receivers.Count + "건";
        }

        /// <summary>
        /// 전송문서 목록: one line a document with its pages; a cover is marked. Returns the
        /// summary text ("2건 / 총 5장"), the pages counted as the fax carries them, cover
        /// included.
        /// </summary>
        internal static string FillDocList(ListBox list)
        {
            List<DocFileData> docs = DocFileInfo.GetDocFileList();

            list.BeginUpdate();
            list.Items.Clear();
            foreach (DocFileData doc in docs)
            {
                list.Items.Add((doc.isCover ? "[표지] " : string.Empty) + doc.fileName + "  (" + doc.pages + "장)");
            }
            list.EndUpdate();

            return docs.Count + "건 / 총 " + DocFileInfo.GetTotalPages(true) + "장";
        }

        #endregion

        private void pb_OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void pb_Cancle_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void pb_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmSendFaxInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the OK button sends; any other way of closing is a Cancel.
            if (DialogResult == DialogResult.None)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void frmSendFaxInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // The buttons are pictures and take no focus, so Enter and Esc are handled here.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                pb_OK_Click(pb_OK, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                pb_Cancle_Click(pb_Cancle, EventArgs.Empty);
            }
        }

        private void frmSendFaxInfo_Paint(object sender, PaintEventArgs e)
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
