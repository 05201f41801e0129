using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// 해외팩스: the normal send view whose receivers carry a country code, chosen in frmGlobalCode
    /// and sent by ClsMisc.SendFax as "code,number". No cover, no address book and no list of
    /// (domestic) recent numbers.
    /// </summary>
    public partial class GlobalFaxForm : NormalFaxForm
    {
        private string _nationalCode = string.Empty;
        private string _nationalName = string.Empty;

        public GlobalFaxForm()
        {
            InitializeComponent();
            // 국가선택 takes the start of the number box, which keeps the rest of the row.
            lbl_Country.SetBounds(txtBox_Receiver.Left, txtBox_Receiver.Top, lbl_Country.Width, txtBox_Receiver.Height);
            txtBox_Receiver.SetBounds(lbl_Country.Right + 10, txtBox_Receiver.Top, flp_Receiver.Right - lbl_Country.Right - 10, txtBox_Receiver.Height);
            UseCover = false;
            UseReceiverList = false;
        }

        /// <summary>
        /// 국가선택 (국가코드 안내)
        /// </summary>
        private void lbl_Country_Click(object sender, EventArgs e)
        {
            try
            {
                using (frmGlobalCode frm = new frmGlobalCode())
                {
                    frm._globalData = AccountConfig.GetGlobalCodeJson();
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        _nationalCode = frm._nationalCode;
                        _nationalName = frm._nationalName;
                        lbl_Country.Text = _nationalName + " (+" + _nationalCode + ")";
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The number is taken as typed (digits only, without the country code); with the code it
        /// may not pass the 15 digits of an international number.
        /// </summary>
        protected override ReceiverData GetInputReceiver(string faxNum)
        {
            if (string.IsNullOrEmpty(_nationalCode))
            {
                Alert("받는사람", "국가를 선택해 주세요.");
                return null;
            }
            if (!Regex.IsMatch(faxNum, @"^\d{4,}$") || (_nationalCode + faxNum).Length > 15)
            {
                Alert("받는사람", "올바르지 않는 팩스번호입니다." + Environment.NewLine + "국가번호를 제외한 팩스번호를 다시 입력해주세요.");
                return null;
            }
            return new ReceiverData() { globalCode = _nationalCode, faxNumber = faxNum };
        }
    }
}
