namespace ZendaRio.Welladex
{
    /// <summary>
    /// 발송완료 화면: SendFaxCompleteAddAddrForm without the part that saves new numbers to the address book.
    /// </summary>
    public class SendFaxCompleteForm : SendFaxCompleteAddAddrForm
    {
        public SendFaxCompleteForm()
        {
            foreach (string name in new[] { "label4", "cfg_Receiver", "label5", "cbBox_UserGroup", "pb_Save", "pb_Close" })
                Controls[name].Visible = false;
        }
    }
}
