using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZendaRio.Welladex.Models;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// 대량팩스: the normal send view whose receivers are whole address groups picked in
    /// frmAddrGroup (ReceiverInfo's bulk list), sent in one request by ClsMisc.SendBulkFax.
    /// No cover.
    /// </summary>
    public partial class BulkFaxForm : NormalFaxForm
    {
        public BulkFaxForm()
        {
            InitializeComponent();
            // Without the number box the group button starts the row.
            lbl_Addr.SetBounds(txtBox_Receiver.Left, lbl_Addr.Top, 150, lbl_Addr.Height);
            UseCover = false;
            UseReceiverList = false;
        }

        /// <summary>
        /// One label per group ("개인-그룹명 (12건)"); its × drops the group.
        /// </summary>
        public override void ReLoadReceiver()
        {
            try
            {
                ClearReceiverLabels();
                foreach (BulkReceiverData bd in ReceiverInfo.GetBulkReceiverList())
                {
                    AddReceiverLabel(bd.fileName + " (" + bd.bulkCount + "건)", () => ReceiverInfo.GetBulkReceiverList().Remove(bd));
                }
                lbl_ReceiverCnt.Text = ReceiverInfo.GetTotalBulkReceiverCount() + "건";
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 주소록 그룹선택 (frmAddrGroup adds the ticked groups to ReceiverInfo itself)
        /// </summary>
        protected override void lbl_Addr_Click(object sender, EventArgs e)
        {
            try
            {
                using (frmAddrGroup frm = new frmAddrGroup())
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        ReLoadReceiver();
                    }
                }
            }
            catch (Exception) { }
        }

        protected override string CheckReceiver()
        {
            if (ReceiverInfo.GetBulkListCount() < 1 || ReceiverInfo.GetTotalBulkReceiverCount() < 1)
                return "받는사람 주소록 그룹을 선택해 주세요.";
            return string.Empty;
        }

        protected override bool NeedApproval()
        {
            return ReceiverInfo.GetBulkReceiverList().Any(x => x.receiver != null && x.receiver.Any(r => r.needApproval));
        }

        protected override bool SendFax(string subject, int mdmID, string reserveDateTime, List<ArgosInfoData> argosAll,
                                        out List<NotInAddrData> notInAddrList, out int status)
        {
            return ClsMisc.SendBulkFax(subject, mdmID, reserveDateTime, argosAll, out notInAddrList, out status);
        }
    }
}
