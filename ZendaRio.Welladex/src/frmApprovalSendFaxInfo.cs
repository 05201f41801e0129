using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZendaRio.Welladex.Models;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// 팩스전송 승인 요청 확인창
    /// Shown instead of frmSendFaxInfo when the documents hold personal/confidential data over the
    /// approval policy and the receivers need approval (DocFileInfo.IsNeedApproval and
    /// ReceiverInfo.NeedApproval). Besides the sender, receivers and documents it tells that the
    /// documents hold such data, what was detected, and that the fax is sent after approval.
    /// OK returns DialogResult.OK and the caller sends (with the detection list); any other
    /// close returns DialogResult.Cancel.
    /// </summary>
    public partial class frmApprovalSendFaxInfo : Form
    {
        /// <summary>
        /// 선택된 발신번호 (cbBox_SendFaxNum.SelectedIndex, 0 = "지정되지 않음")
        /// </summary>
        public int selectedSender { get; set; }

        /// <summary>
        /// 대량팩스 (BulkFaxForm): the receivers are the groups of ReceiverInfo's bulk list.
        /// </summary>
        public bool bulkSend { get; set; }

        private bool formMove = false;
        private Point start_point = new Point(0, 0);

        public frmApprovalSendFaxInfo()
        {
            InitializeComponent();

            // The form is borderless and draws its own frame in frmApprovalSendFaxInfo_Paint.
            // Double buffering avoids flicker while it is dragged.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        private void frmApprovalSendFaxInfo_Load(object sender, EventArgs e)
        {
            try
            {
                lbl_Detected.Text = GetDetectedText();
                lbl_Sender.Text = frmSendFaxInfo.GetSenderText(selectedSender);
                lbl_ReceiverCnt.Text = frmSendFaxInfo.FillReceiverList(lst_Receiver, bulkSend);
                lbl_DocInfo.Text = frmSendFaxInfo.FillDocList(lst_Doc);
            }
            catch (Exception ex)
            {
                using (ClsError _error = new ClsError())
                {
                    _error.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 검출 내역: the totals entry (pageNumber 0) of the detection list that is sent with the
        /// fax, e.g. "검출: 주민등록번호 2건, 전화번호 1건". Empty when nothing was detected.
        /// </summary>
        private string GetDetectedText()
        {
            List<ArgosInfoData> argosList = DocFileInfo.GetSendFaxArgosList();
            if (argosList == null)
            {
                return string.Empty;
            }

            ArgosInfoData total = argosList.Find(x => x.pageNumber == 0);
            if (total == null)
            {
                return string.Empty;
            }

            // Names and order as in frmDetectedInfo2.
            List<string> items = new List<string>();
            AddDetected(items, "주민등록번호", total.rrnCount);
            AddDetected(items, "운전면허번호", total.dlnCount);
            AddDetected(items, "외국인등록번호", total.frnCount);
            AddDetected(items, "카드번호", total.cnCount);
            AddDetected(items, "전화번호", total.pnCount);
            AddDetected(items, "계좌번호", total.anCount);
            AddDetected(items, "이메일", total.emCount);
            AddDetected(items, "여권번호", total.ppnCount);

            return items.Count > 0 ? "검출: " + string.Join(", ", items) : string.Empty;
        }

        private static void AddDetected(List<string> items, string name, int count)
        {
            if (count > 0)
            {
                items.Add(name + " " + count + "건");
            }
        }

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

        private void frmApprovalSendFaxInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the OK button sends; any other way of closing is a Cancel.
            if (DialogResult == DialogResult.None)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void frmApprovalSendFaxInfo_KeyDown(object sender, KeyEventArgs e)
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

        private void frmApprovalSendFaxInfo_Paint(object sender, PaintEventArgs e)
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
