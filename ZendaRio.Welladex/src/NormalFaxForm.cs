/*
 * Runs the normal fax-sending view. It gathers receivers into the shared ReceiverInfo store and
 * documents plus an optional cover into DocFileInfo, together with a subject, a sender number and
 * an optional reservation, then sends through ClsMisc.SendFax. Every edit goes to those stores
 * first, and the view is rebuilt from them by ReLoadReceiver and ReLoadSendDoc; ReLoadSendDoc ends
 * with SyncCover, so the cover checkbox and combo always follow DocFileInfo. Typing in the
 * receiver or subject box opens a drop-down of matching recent or favourite numbers or recent
 * subjects, each loaded on first use and then cached for the life of the view. After a successful
 * send the stores and temporary files are cleared, SetFormEvent switches to a completion view and
 * the control disposes itself.
 */
using Newtonsoft.Json;
using ZendaRio.Welladex.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// 일반팩스 (WEBFAX_FAX_SENDTYPE "2"): up to 30 receivers (typed, recent/favourite numbers,
    /// address book), subject, cover with memo, reserved send time and documents with their
    /// detection results. Receivers and documents live in ReceiverInfo and DocFileInfo, so they
    /// survive a switch to or from the simple view. GlobalFaxForm and BulkFaxForm derive from it.
    /// </summary>
    public partial class NormalFaxForm : UserControl
    {
        /// <summary>
        /// Raised to ask the host to switch views; the send path passes a completion form type,
        /// send type "2" and false.
        /// </summary>
        public delegate void SetFormHandler(ClsMisc.MainFormType form, string sendType, bool bChangLocation);
        /// <summary>
        /// Raised with false after a send that ends in status 80 or 81, following the alert shown
        /// for that status.
        /// </summary>
        public delegate void LogoutHandler(bool checkLogout);
        public event SetFormHandler SetFormEvent;
        public event LogoutHandler LogoutEvent;

        /// <summary>
        /// The code compares a box's text against these hints to tell a box showing its hint from
        /// real input, so a hint is never treated as a number, subject or memo.
        /// </summary>
        protected const string RECEIVER_HINT = "보내실 팩스번호를 입력하세요.";
        protected const string SUBJECT_HINT = "관리제목을 입력하면 검색, 관리가 편리해집니다.";
        protected const string MEMO_HINT = "표지에 표시할 메모를 입력하세요.";

        /// <summary>
        /// Global and bulk sends have no cover (the menu switch drops it) and no recent/favourite
        /// list of domestic numbers; the derived views turn these off in their constructor.
        /// </summary>
        protected bool UseCover = true;
        /// <summary>
        /// When false, ShowReceiverList always hides the drop-down, whatever is typed.
        /// </summary>
        protected bool UseReceiverList = true;

        /// <summary>
        /// One dialog is reused for every add; its filter, filter index and RestoreDirectory are
        /// set again on each click.
        /// </summary>
        private OpenFileDialog _ofd = new OpenFileDialog();
        /// <summary>
        /// Handle of lv_SendDoc, compared with the HWnd of every elevated drop so that only drops
        /// onto this list are taken.
        /// </summary>
        private IntPtr _docListHandle = IntPtr.Zero;

        // 최근사용한번호 / 즐겨찾는번호 / 최근 관리제목 (first use loads them from the server)
        private List<ReceiverData> _recentReceivers;
        /// <summary>
        /// Null until the favourite tab is first searched; after that the loaded list, even an
        /// empty one, is kept, so the server is asked at most once per view.
        /// </summary>
        private List<ReceiverData> _favorReceivers;
        /// <summary>
        /// Rows currently shown in rlp_Receiver, in the same order as the list rows, so a selected
        /// row index maps straight into this list.
        /// </summary>
        private List<ReceiverData> _shownReceivers = new List<ReceiverData>();
        /// <summary>
        /// Chooses which source ShowReceiverList filters: false for recent numbers, true for
        /// favourites.
        /// </summary>
        private bool _showFavor = false;
        /// <summary>
        /// Null until the first subject is typed; becomes an empty array when the server returns
        /// null, so it is never fetched twice.
        /// </summary>
        private string[] _recentSubjects;
        /// <summary>
        /// True while a picked subject is written into the box, so the TextChange that follows does
        /// not reopen the list.
        /// </summary>
        private bool _setSubject = false;
        /// <summary>
        /// True while code sets the cover checkbox or combo, so their change handlers do not react
        /// to the view's own updates.
        /// </summary>
        private bool _setCover = false;

        public NormalFaxForm()
        {
            InitializeComponent();
            // Double-buffered user painting, so the view draws itself without flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            // The favourite tab label of the receiver list has no event of its own.
            this.rlp_Receiver.pn_Bottom.Controls["lbl_Favor"].Click += new System.EventHandler(this.rlp_Receiver_FavorClick);
            // The bottom panel with the recent and favourite tabs is shown at y 127, just under
            // the recent list, which is cut down to 96 pixels to leave room for it.
            this.rlp_Receiver.pn_Bottom.Visible = true;
            this.rlp_Receiver.pn_Bottom.Location = new Point(1, 127);
            this.rlp_Receiver.lv_Recent.Height = 96;
            // The subject list selects whole rows, one at a time, and activates on a single click.
            this.slp_Subject.lv_Subject.FullRowSelect = true;
            this.slp_Subject.lv_Subject.MultiSelect = false;
            this.slp_Subject.lv_Subject.Activation = ItemActivation.OneClick;

            // Under Mono, a list whose DrawSubItem sets SubItem.BackColor repaints itself without
            // end, so these two lists are drawn by the ListView itself there.
            if (Type.GetType("Mono.Runtime") != null)
            {
                this.rlp_Receiver.lv_Recent.OwnerDraw = false;
                this.cbBox_ReserveTime.lv_Items.OwnerDraw = false;
            }

            // 예약시간: 30분 단위
            string[] times = new string[48];
            // 48 half-hour slots; index i is hour i / 2 and minute (i % 2) * 30, so 0 gives
            // "00:00", 1 gives "00:30" and 47 gives "23:30". chk_Reserve_CheckedChanged picks a
            // slot with the same formula in reverse.
            for (int i = 0; i < 48; i++)
            {
                times[i] = string.Format("{0:00}:{1:00}", i / 2, (i % 2) * 30);
            }
            this.cbBox_ReserveTime.AddRange(times);
        }

        private void NormalFaxForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Same rule as SimpleFaxForm: "-1" or an index past the list selects the placeholder.
                int sel = AccountConfig.WEBFAX_MDMSEL.Equals("-1") ? 0 : int.Parse(AccountConfig.WEBFAX_MDMSEL);
                // Index 0 is the placeholder. For example, MDMSEL "3" with only 3 items fails the
                // check (3 < 4) and selects 0. A value that isn't a number throws in int.Parse,
                // and the catch leaves the selection unchanged.
                cbBox_SendFaxNum.SelectedIndex = (sel != 0 && cbBox_SendFaxNum.Items.Count < sel + 1) ? 0 : sel;
            }
            catch (Exception) { }

            // The cover panel is shown only for views that use a cover; then both lists are
            // rebuilt from the stores, so receivers and documents added earlier appear again.
            pn_Cover.Visible = UseCover;
            ReLoadReceiver();
            ReLoadSendDoc();
            DragAndDropEventArg();
        }

        #region 수신자 관련
        /// <summary>
        /// Rebuilds the receiver labels from ReceiverInfo. A label's × removes its own receiver.
        /// </summary>
        public virtual void ReLoadReceiver()
        {
            try
            {
                // Old labels are removed and disposed before the rebuild, so labels never pile up.
                ClearReceiverLabels();
                foreach (ReceiverData rd in ReceiverInfo.GetReceiverList())
                {
                    // A domestic number is shown with dashes from AddDash; a global one as "+code
                    // number", exactly as stored.
                    string text = string.IsNullOrEmpty(rd.globalCode) ? ReceiverInfo.AddDash(rd.faxNumber) : "+" + rd.globalCode + " " + rd.faxNumber;
                    // Each loop pass has its own rd, so every label's remove action takes out its
                    // own object by reference, whatever its number looks like.
                    AddReceiverLabel(text, () => ReceiverInfo.GetReceiverList().Remove(rd));
                }
                lbl_ReceiverCnt.Text = ReceiverInfo.GetTotalReceiverCount() + "건";
            }
            catch (Exception) { }
        }

        protected void ClearReceiverLabels()
        {
            // Walks backwards so removing a control never shifts the index of one not yet visited;
            // RemoveAt only detaches the control, so it is disposed here.
            for (int i = flp_Receiver.Controls.Count - 1; i >= 0; i--)
            {
                Control c = flp_Receiver.Controls[i];
                flp_Receiver.Controls.RemoveAt(i);
                c.Dispose();
            }
        }

        /// <summary>
        /// ReceiverLabel removes "its" number from ReceiverInfo by its text, which only works for
        /// domestic numbers, so the label's own receiver is removed here as well.
        /// </summary>
        protected void AddReceiverLabel(string text, Action remove)
        {
            ReceiverLabel rl = new ReceiverLabel();
            rl.SetReceiver(text);
            rl.ControlRemove += () =>
            {
                remove();
                // BeginInvoke waits until the label's own event has finished, because
                // ReLoadReceiver disposes the very label that raised it.
                this.BeginInvoke(new Action(ReLoadReceiver));
            };
            flp_Receiver.Controls.Add(rl);
        }

        /// <summary>
        /// Checks the typed number and makes a receiver of it; null (after an alert) when invalid.
        /// </summary>
        protected virtual ReceiverData GetInputReceiver(string faxNum)
        {
            // faxNum arrives with its dashes already stripped by AddReceiver().
            if (!ReceiverInfo.FaxNumberCheck(faxNum))
            {
                Alert("받는사람", "올바르지 않는 팩스번호입니다." + Environment.NewLine + "팩스번호를 다시 입력해주세요." + Environment.NewLine + "(ex. 02-1234-5678)");
                return null;
            }
            // A domestic receiver is left with no globalCode, which is how the duplicate check and
            // ReLoadReceiver recognise it.
            return new ReceiverData() { faxNumber = faxNum };
        }

        /// <summary>
        /// 입력된 팩스번호를 받는사람에 추가
        /// </summary>
        protected bool AddReceiver()
        {
            // Dashes are stripped before the check, so "02-1234-5678" is stored as "0212345678".
            ReceiverData rd = GetInputReceiver(txtBox_Receiver.text.Replace("-", ""));
            // On failure the typed text stays and the box gets the focus back for correction; the
            // alert was already shown by the callee.
            if (rd == null || !AddReceiver(rd))
            {
                txtBox_Receiver.Focus();
                return false;
            }
            // The text setter also replaces the hint, which is put back.
            txtBox_Receiver.text = string.Empty;
            txtBox_Receiver.hint = RECEIVER_HINT;
            return true;
        }

        protected bool AddReceiver(ReceiverData rd)
        {
            // The limit check comes before the duplicate check, so a full list reports the limit
            // even for a number that is already there.
            if (ReceiverInfo.GetTotalReceiverCount() >= ReceiverInfo.MAX_RECEIVER_CNT)
            {
                Alert("받는사람", "받는사람은 최대 " + ReceiverInfo.MAX_RECEIVER_CNT + "건 추가 가능합니다.");
                return false;
            }
            // A duplicate has the same globalCode (both null for domestic numbers) and a stored
            // number that equals the new one once dashes are removed; stored "02-1234-5678"
            // matches new "0212345678".
            if (ReceiverInfo.GetReceiverList().Exists(x => x.globalCode == rd.globalCode && (x.faxNumber ?? "").Replace("-", "") == rd.faxNumber))
            {
                Alert("받는사람", "이미 추가된 팩스번호 입니다.");
                return false;
            }
            ReceiverInfo.AddReceiver(rd);
            // Rebuilds the labels and the count right away.
            ReLoadReceiver();
            return true;
        }

        private void txtBox_Receiver_KeyEnter(object sender, KeyEventArgs e)
        {
            // Enter closes the drop-down first, so it cannot cover the new label, then adds the
            // typed number.
            if (e.KeyCode == Keys.Return)
            {
                rlp_Receiver.Visible = false;
                AddReceiver();
            }
        }

        /// <summary>
        /// 주소록 (frmAddr adds its picks to ReceiverInfo itself)
        /// </summary>
        protected virtual void lbl_Addr_Click(object sender, EventArgs e)
        {
            try
            {
                // The address book dialog is disposed after closing; the labels are rebuilt only
                // on OK, because the dialog has already written its picks to ReceiverInfo.
                using (frmAddr frm = new frmAddr())
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        ReLoadReceiver();
                    }
                }
            }
            catch (Exception) { }
        }

        #region 최근사용한번호 / 즐겨찾는번호
        private void txtBox_Receiver_TextChange(object sender, EventArgs e)
        {
            ShowReceiverList();
        }

        /// <summary>
        /// Shows the recent (or favourite) numbers that contain the typed digits under the box.
        /// </summary>
        private void ShowReceiverList()
        {
            try
            {
                string text = txtBox_Receiver.text.Replace("-", "");
                // Hidden when the list is turned off, when nothing but dashes is typed, or when
                // the box shows its hint.
                if (!UseReceiverList || string.IsNullOrEmpty(text) || txtBox_Receiver.text == RECEIVER_HINT)
                {
                    rlp_Receiver.Visible = false;
                    return;
                }

                List<ReceiverData> source;
                // Loads the chosen source on first use and caches it; switching tabs with the same
                // text only filters again.
                if (_showFavor)
                    source = _favorReceivers ?? (_favorReceivers = GetFavorReceiverList());
                else
                    source = _recentReceivers ?? (_recentReceivers = GetRecentReceiverList());

                // Matches the typed digits anywhere in the dash-free number, so typing "1234"
                // finds "02-1234-5678". Entries without a number are skipped.
                _shownReceivers = source.FindAll(x => !string.IsNullOrEmpty(x.faxNumber) && x.faxNumber.Replace("-", "").Contains(text));
                rlp_Receiver.Search = (_showFavor ? "즐겨찾는번호" : "최근사용한번호") + " '" + text + "' 검색결과 " + _shownReceivers.Count + "건";
                // Each row is passed to the panel as "number;company;name", with dashes added for
                // display.
                rlp_Receiver.RecentList = _shownReceivers.Select(x => ReceiverInfo.AddDash(x.faxNumber) + ";" + x.comName + ";" + x.userName).ToArray();
                rlp_Receiver.Visible = true;
                rlp_Receiver.BringToFront();
            }
            catch (Exception) { }
        }

        private void rlp_Receiver_ItemClick(object sender, EventArgs e)
        {
            try
            {
                // A click that leaves no row selected does nothing.
                if (rlp_Receiver.lv_Recent.SelectedIndices.Count == 0)
                    return;

                // The selected index is valid in _shownReceivers because both were filled from the
                // same filtered list.
                ReceiverData picked = _shownReceivers[rlp_Receiver.lv_Recent.SelectedIndices[0]];
                rlp_Receiver.Visible = false;
                // A copy with the dashes stripped, as on the typed path, so the duplicate check
                // and the stored form match. The approval flag is carried over, and globalCode
                // stays empty.
                if (AddReceiver(new ReceiverData() { faxNumber = picked.faxNumber.Replace("-", ""), comName = picked.comName, userName = picked.userName, needApproval = picked.needApproval }))
                {
                    txtBox_Receiver.text = string.Empty;
                    txtBox_Receiver.hint = RECEIVER_HINT;
                }
            }
            catch (Exception) { }
        }

        private void rlp_Receiver_RecentClick(object sender, EventArgs e)
        {
            _showFavor = false;
            ShowReceiverList();
        }

        private void rlp_Receiver_FavorClick(object sender, EventArgs e)
        {
            _showFavor = true;
            ShowReceiverList();
        }

        /// <summary>
        /// Focus that moves into the list keeps it open (the click on a row arrives later).
        /// </summary>
        private void txtBox_Receiver_Leave(object sender, EventArgs e)
        {
            // BeginInvoke lets the focus settle first; when it has moved into the drop-down, the
            // row click that comes next still finds the list open.
            this.BeginInvoke(new Action(() =>
            {
                if (!rlp_Receiver.ContainsFocus)
                    rlp_Receiver.Visible = false;
            }));
        }

        private static List<ReceiverData> GetRecentReceiverList()
        {
            List<ReceiverData> list = new List<ReceiverData>();
            // A null result from the server gives an empty list, so the cache is never null after
            // loading.
            List<FaxNumberList> recent = ClsMisc.GetRecentFaxNumberList();
            if (recent != null)
            {
                foreach (FaxNumberList item in recent)
                    list.Add(new ReceiverData() { faxNumber = item.faxNumber, comName = item.comName, userName = item.userName });
            }
            return list;
        }

        /// <summary>
        /// 즐겨찾기 주소록 (REST addr/favor getFavorAddrList, as frmAddr's favourite tab)
        /// </summary>
        private static List<ReceiverData> GetFavorReceiverList()
        {
            List<ReceiverData> list = new List<ReceiverData>();
            try
            {
                // A page size of 9999 is meant to bring every favourite back in a single page.
                AddrReqFavorData req = new AddrReqFavorData() { actionType = "getFavorAddrList", pageNumber = 1, pageSize = 9999 };
                // The request JSON is encrypted with ClsAES256 before RestExecute, and the reply
                // is decrypted and read as UTF-8 JSON.
                byte[] bytesSendData = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(req));
                byte[] bytesResData = null;
                string strResMsg = string.Empty;
                bool bRestRet;
                using (ClsRestAPI pClsRestAPI = new ClsRestAPI())
                {
                    bRestRet = pClsRestAPI.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/addr/favor", AccountConfig.SESSION_PCAPPTOKEN, bytesSendData, out bytesResData, out strResMsg);
                }
                if (bRestRet)
                {
                    AddrData res = JsonConvert.DeserializeObject<AddrData>(Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesResData)));
                    // Only a retCode of "10" with a list fills the result; any other reply, or an
                    // exception, gives an empty list.
                    if (res.retCode.Equals("10") && res.list != null)
                    {
                        foreach (AddrList item in res.list)
                            list.Add(new ReceiverData() { faxNumber = item.addrFaxNumber, comName = item.addrComName, userName = item.addrName, needApproval = !item.isApproval });
                    }
                }
            }
            catch (Exception) { }
            return list;
        }
        #endregion
        #endregion

        #region 관리제목 (최근 관리제목)
        private void txtBox_Subject_TextChange(object sender, EventArgs e)
        {
            try
            {
                // Ignores the change raised by slp_Subject_ItemClick writing the chosen subject.
                if (_setSubject)
                    return;

                string text = txtBox_Subject.text;
                if (text == SUBJECT_HINT)
                {
                    slp_Subject.Visible = false;
                    return;
                }

                // Loads once; a null from the server becomes an empty array, so the lookup is not
                // repeated.
                if (_recentSubjects == null)
                    _recentSubjects = ClsMisc.GetRecentFaxSubjectList() ?? new string[0];

                // Substring match on the typed text; an empty box matches every stored subject
                // that isn't empty.
                string[] found = _recentSubjects.Where(x => !string.IsNullOrEmpty(x) && x.Contains(text)).ToArray();
                if (found.Length == 0)
                {
                    slp_Subject.Visible = false;
                    return;
                }
                slp_Subject.Subject = found;
                slp_Subject.Visible = true;
                slp_Subject.BringToFront();
            }
            catch (Exception) { }
        }

        private void slp_Subject_ItemClick(object sender, EventArgs e)
        {
            try
            {
                if (slp_Subject.lv_Subject.SelectedItems.Count == 0)
                    return;

                _setSubject = true;
                // Writes the inner TextBox directly and sets black text, the colour of real input
                // rather than the hint; the flag around it keeps TextChange from reopening the
                // list.
                txtBox_Subject.textBox_IN.Text = slp_Subject.lv_Subject.SelectedItems[0].Text;
                txtBox_Subject.textBox_IN.ForeColor = Color.Black;
                _setSubject = false;
                slp_Subject.Visible = false;
            }
            catch (Exception) { }
        }

        private void txtBox_Subject_Leave(object sender, EventArgs e)
        {
            this.BeginInvoke(new Action(() =>
            {
                if (!slp_Subject.ContainsFocus)
                    slp_Subject.Visible = false;
            }));
        }

        /// <summary>
        /// A list that had the focus closes when the focus goes elsewhere.
        /// </summary>
        private void ListPanel_Leave(object sender, EventArgs e)
        {
            ((Control)sender).Visible = false;
        }
        #endregion

        #region 표지 / 예약발송
        /// <summary>
        /// The cover is document 0 of DocFileInfo, without a TIF of its own: the server draws it
        /// from coverKey and the memo.
        /// </summary>
        private void chk_Cover_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips changes made by SetCoverCheck.
                if (_setCover)
                    return;

                if (chk_Cover.Checked)
                {
                    // With no covers to choose from, the box is unchecked again through
                    // SetCoverCheck, so this handler doesn't run a second time.
                    if (cbBox_Cover.Items.Count == 0)
                    {
                        Alert("표지", "사용할 수 있는 표지가 없습니다.");
                        SetCoverCheck(false);
                        return;
                    }
                    // Picks the first cover when none is selected, so the document added below
                    // gets a name.
                    if (cbBox_Cover.SelectedIndex < 0)
                        cbBox_Cover.SelectedIndex = 0;

                    // The cover goes in at index 0 as a one-page document, and only if none is
                    // there already, so checking twice never adds two.
                    if (!DocFileInfo.IsExistCover())
                    {
                        DocFileInfo.AddDocFile(new DocFileData() { fileName = cbBox_Cover.GetSelectedCoverName(), pages = 1, isCover = true }, 0);
                    }
                }
                else if (DocFileInfo.IsExistCover())
                {
                    // Removes index 0, relying on the cover always being kept first.
                    DocFileInfo.RemoveDocFile(0);
                }
                // The reload ends in SyncCover, which sets the checkbox and combo from DocFileInfo
                // again.
                ReLoadSendDoc();
            }
            catch (Exception) { }
        }

        private void cbBox_Cover_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reacts only to a user choice made while a cover is in the list.
                if (_setCover || !DocFileInfo.IsExistCover() || cbBox_Cover.SelectedIndex < 0)
                    return;

                // Renames the cover document in place, so its position and page count stay the
                // same.
                DocFileInfo.GetDocFileListByIndex(0).fileName = cbBox_Cover.GetSelectedCoverName();
                ReLoadSendDoc();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shows the cover state of DocFileInfo (a cover may be removed from the document list or
        /// already be there when the view is built again).
        /// </summary>
        private void SyncCover()
        {
            // With UseCover false the view shows no cover, even when DocFileInfo still holds one.
            bool isCover = UseCover && DocFileInfo.IsExistCover();
            if (isCover)
            {
                string coverName = DocFileInfo.GetDocFileListByIndex(0).fileName;
                for (int i = 0; i < cbBox_Cover.Items.Count; i++)
                {
                    // The combo items are DataRowView rows, matched on their "coverName" column;
                    // when nothing matches, the selection is left as it was.
                    if (((System.Data.DataRowView)cbBox_Cover.Items[i])["coverName"].ToString() == coverName)
                    {
                        _setCover = true;
                        cbBox_Cover.SelectedIndex = i;
                        _setCover = false;
                        break;
                    }
                }
            }
            SetCoverCheck(isCover);

            // 메모는 메모를 넣는 표지에만
            Models.FaxCover option = isCover ? cbBox_Cover.GetOption() : null;
            // Combo and memo work only while a cover is on; the memo is also turned off when the
            // cover's memoOption is "N", and stays on when no option is known.
            cbBox_Cover.Enabled = isCover;
            txtBox_CoverMemo.Enabled = isCover && (option == null || !"N".Equals(option.memoOption));
        }

        private void SetCoverCheck(bool value)
        {
            // Sets the check under the flag, so chk_Cover_CheckedChanged ignores it.
            _setCover = true;
            chk_Cover.Checked = value;
            _setCover = false;
        }

        /// <summary>
        /// Turning the reservation on proposes the next half hour.
        /// </summary>
        private void chk_Reserve_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chk_Reserve.Checked)
                {
                    // Rounds up to the next half hour: 14:10 gives 14:30, 14:30 gives 15:00, and
                    // 23:45 gives 00:00 of the next day.
                    DateTime next = DateTime.Now.AddMinutes(30 - DateTime.Now.Minute % 30);
                    // Past days can't be picked.
                    dtp_ReserveDate.MinDate = DateTime.Today;
                    dtp_ReserveDate.Value = next.Date;
                    // Same slot formula as the constructor: 15:00 gives 15 * 2 + 0 = 30.
                    cbBox_ReserveTime.SelectedIndex = next.Hour * 2 + next.Minute / 30;
                    // SelectedText is set as well because GetReserveTime reads the time from it.
                    cbBox_ReserveTime.SelectedText = next.ToString("HH:mm");
                }
            }
            catch (Exception) { }
            // Runs after the try, so the date and time controls follow the checkbox even when the
            // proposal above fails.
            dtp_ReserveDate.Enabled = chk_Reserve.Checked;
            cbBox_ReserveTime.Enabled = chk_Reserve.Checked;
        }

        /// <summary>
        /// 예약일시: the chosen date at the chosen HH:MM (sent as yyyyMMddHHmm).
        /// </summary>
        private DateTime GetReserveTime()
        {
            TimeSpan time;
            // "14:30" parses as 14 hours 30 minutes; text that doesn't parse counts as midnight of
            // the chosen date.
            if (!TimeSpan.TryParse(cbBox_ReserveTime.SelectedText, out time))
                time = TimeSpan.Zero;
            return dtp_ReserveDate.Value.Date + time;
        }
        #endregion

        #region 보낼문서 관련
        /// <summary>
        /// Rebuilds the document list from DocFileInfo and hides the conversion overlay.
        /// </summary>
        public void ReLoadSendDoc()
        {
            try
            {
                // Hides the upload overlay, so any reload ends the waiting state shown by
                // pb_DocAdd_Click or a drop.
                pn_Uploading.Visible = false;
                lv_SendDoc.RemoveAll();
                foreach (DocFileData data in DocFileInfo.GetDocFileList())
                {
                    lv_SendDoc.AddSendDocList(data);
                }
                // The page label uses the same GetTotalPages(true) count as the 120-page check in
                // CanChangeDoc.
                lbl_DocPages.Text = DocFileInfo.GetTotalPages(true) + "장";
                // Runs last, so the cover controls reflect the list just built.
                SyncCover();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Thread-safe ReLoadSendDoc (TIFMonitor calls it from its watcher thread).
        /// </summary>
        public void SetSendDoc()
        {
            // Invoke runs it on the UI thread and waits for it to finish.
            if (lv_SendDoc.InvokeRequired)
            {
                this.Invoke(new Action(SetSendDoc));
                return;
            }
            ReLoadSendDoc();
        }

        /// <summary>
        /// A printed document (TIF with its text beside it): detection, masking and adding are
        /// done by TIFMonitor; the caller reloads the list afterwards.
        /// </summary>
        public static void AddTIFWithArgos(string orgFileName, string strFilePath)
        {
            try
            {
                // The monitor is disposed as soon as its work is done.
                using (TIFMonitor tm = new TIFMonitor())
                {
                    tm.AddTIFWithArgos(orgFileName, strFilePath);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns true whenever the conversion did not throw, even if Convert reported failure;
        /// false only follows the error dialog.
        /// </summary>
        public bool FileUpload(string orgFilePath)
        {
            try
            {
                bool IsUploadFinish = false;
                using (TIFConvert tc = new TIFConvert(orgFilePath, ClsMisc.MainFormType.eMF_FaxSend))
                {
                    // When Convert succeeds but reports the upload unfinished, the overlay stays
                    // until a later ReLoadSendDoc, such as through SetSendDoc, hides it.
                    if (tc.Convert(out IsUploadFinish))
                    {
                        if (IsUploadFinish)
                            ReLoadSendDoc();
                    }
                    else
                    {
                        pn_Uploading.Visible = false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                // A conversion that throws ends the upload overlay and is told.
                pn_Uploading.Visible = false;
                new AlertDialog("ZendaRio 인포미", "파일을 추가할 수 없습니다.", AlertDialog.AlertType.OK).ShowDialog();
                return false;
            }
        }

        /// <summary>
        /// Adding needs room under the 120-page limit, and no change is allowed while the image
        /// editor has the documents open.
        /// </summary>
        private bool CanChangeDoc(bool isAdd)
        {
            // Checked before the file is added, on the count shown in lbl_DocPages; at 120 or more
            // nothing more is taken.
            if (isAdd && DocFileInfo.GetTotalPages(true) >= 120)
            {
                Alert("전송문서", "최대 120장까지 추가할 수 있습니다.");
                return false;
            }
            // Applies to both adding and removing.
            if (ClsMisc.IsRunFaxView())
            {
                Alert("전송문서", "팩스 이미지편집기 실행중에는 문서를 " + (isAdd ? "추가" : "삭제") + "할 수 없습니다.");
                return false;
            }
            return true;
        }

        private void pb_DocAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CanChangeDoc(true))
                    return;

                _ofd.Multiselect = false;
                _ofd.Filter = "변환 가능한 파일(*.doc,*.docx,*.xls,*.xlsx,*.ppt,*.pptx,*.hwp,*.hwpx,*.pdf,*.tif,*.tiff,*.txt,*.jpg,*.jpeg,*.bmp,*.png,*.gif)|*.doc;*.docx;*.xls;*.xlsx;*.ppt;*.pptx;*.hwp;*.hwpx;*.pdf;*.tif;*.tiff;*.txt;*.jpg;*.jpeg;*.bmp;*.png;*.gif"
                            + "|MS 워드 파일(*.doc,*.docx)|*.doc;*.docx|MS 엑셀 파일(*.xls, *.xlsx)|*.xls;*.xlsx|MS 파워포인트 파일(*.ppt, *.pptx)|*.ppt;*.pptx"
                            + "|아래한글 파일(*.hwp, *.hwpx)|*.hwp;*.hwpx|PDF 파일(*.pdf)|*.pdf|팩스 파일(*.tif, *tiff)|*.tif;*.tiff|텍스트 파일(*.txt)|*.txt"
                            + "|JPG 파일(*.jpg,*.jpeg)|*.jpg;*.jpeg|PNG 파일(*.png)|*.png|GIF 파일(*.gif)|*.gif|BMP 파일(*.bmp)|*.bmp";
                _ofd.FilterIndex = 1;
                _ofd.RestoreDirectory = true;

                // Files whose extension AcceptFileExt refuses are dropped without a message.
                if (_ofd.ShowDialog() == DialogResult.OK && ClsMisc.AcceptFileExt(new FileInfo(_ofd.FileName).Extension))
                {
                    // The overlay is shown before the upload starts; ReLoadSendDoc hides it again.
                    pn_Uploading.Visible = true;
                    pn_Uploading.BringToFront();
                    FileUpload(_ofd.FileName);
                }
            }
            catch (Exception) { }
        }

        private void pb_DocRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Removal needs a selected row; that check comes before the editor check.
                if (!lv_SendDoc.IsExistSelectedItem())
                {
                    Alert("전송문서", "삭제할 전송문서를 선택해주세요.");
                    return;
                }
                if (!CanChangeDoc(false))
                    return;

                // Removes the selected rows, then rebuilds the list and the cover state from
                // DocFileInfo.
                lv_SendDoc.RemoveSendDocListBySelected();
                ReLoadSendDoc();
            }
            catch (Exception) { }
        }

        private void pb_DocPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // The cover is not part of the preview.
                int docFileCount = DocFileInfo.GetDocFileCount() - (DocFileInfo.IsExistCover() ? 1 : 0);
                // Needs at least one real document besides the cover.
                if (docFileCount < 1)
                {
                    Alert("미리보기", "전송문서를 추가해주세요.");
                    return;
                }
                if (ClsMisc.IsRunFaxView())
                {
                    Alert("미리보기", "팩스 이미지편집기가 실행중입니다.");
                    return;
                }
                // An empty path from MergeTif opens nothing.
                string mergedPath = DocFileInfo.MergeTif();
                if (!string.IsNullOrEmpty(mergedPath))
                {
                    // The merged path is kept in the session, then the preview module is started
                    // with the quoted path and "0" as arguments.
                    AccountConfig.SESSION_IMAGE_EDITPATH = mergedPath;
                    ClsUtil.WinExecute(FaxConfig.WEBFAX_MODULEFILEPATH + FaxConfig.WEBFAX_PREVIEWFILENAME, "\"" + mergedPath + "\" \"0\"", true, false);
                }
            }
            catch (Exception) { }
        }

        private void pb_DocAdd_MouseHover(object sender, EventArgs e) { pb_DocAdd.Image = Properties.Resources.btn_add_over; }
        private void pb_DocAdd_MouseLeave(object sender, EventArgs e) { pb_DocAdd.Image = Properties.Resources.btn_add; }
        private void pb_DocRemove_MouseHover(object sender, EventArgs e) { pb_DocRemove.Image = Properties.Resources.btn_remove_over; }
        private void pb_DocRemove_MouseLeave(object sender, EventArgs e) { pb_DocRemove.Image = Properties.Resources.btn_remove; }
        private void pb_DocPreview_MouseHover(object sender, EventArgs e) { pb_DocPreview.Image = Properties.Resources.btn_preview_over; }
        private void pb_DocPreview_MouseLeave(object sender, EventArgs e) { pb_DocPreview.Image = Properties.Resources.btn_preview; }

        #region DragAndDrop
        /// <summary>
        /// The drag-drop manager is shared by every view, so the handler is removed again when
        /// this view goes away.
        /// </summary>
        private void DragAndDropEventArg()
        {
            try
            {
                // Reading Handle creates the window handle if it doesn't exist yet, so it can be
                // registered and compared later.
                _docListHandle = lv_SendDoc.Handle;
                FaxDragDropManager.Instance.EnableDragDrop(_docListHandle);
                FaxDragDropManager.Instance.ElevatedDragDrop += lv_SendDoc_DragDrop;
                // Unsubscribes on dispose, so a shared manager that lives on never calls into a
                // disposed view.
                this.Disposed += (s, e) => FaxDragDropManager.Instance.ElevatedDragDrop -= lv_SendDoc_DragDrop;
            }
            catch (Exception) { }
        }

        private void lv_SendDoc_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect; any other data leaves the effect unchanged.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        private void lv_SendDoc_DragDrop(object sender, ElevatedDragDropArgs e)
        {
            try
            {
                // The shared manager raises drops for every registered window, so only drops on
                // this list count. The 120-page check runs once, before the whole batch.
                if (e.HWnd != _docListHandle || !CanChangeDoc(true))
                    return;

                bool bReject = false;
                // Each accepted file is uploaded in turn; refused files set a flag, and one error
                // dialog follows the batch.
                foreach (string file in e.Files)
                {
                    if (ClsMisc.AcceptFileExt(new FileInfo(file).Extension))
                    {
                        pn_Uploading.Visible = true;
                        pn_Uploading.BringToFront();
                        FileUpload(file);
                    }
                    else
                    {
                        bReject = true;
                    }
                }
                if (bReject)
                {
                    new frmFileConvertError().ShowDialog();
                }
            }
            catch (Exception)
            {
                // An exception during the batch shows the same error dialog.
                new frmFileConvertError().ShowDialog();
            }
        }
        #endregion

        private void pn_Uploading_Paint(object sender, PaintEventArgs e)
        {
            // Draws the rectangle one pixel inside, at width and height minus 1, so its right and
            // bottom edges are visible.
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(36, 48, 69)), new Rectangle(0, 0, pn_Uploading.Width - 1, pn_Uploading.Height - 1));
        }

        private void pn_Border_Paint(object sender, PaintEventArgs e)
        {
            Control c = (Control)sender;
            ControlPaint.DrawBorder(e.Graphics, c.ClientRectangle, Color.FromArgb(180, 180, 180), ButtonBorderStyle.Solid);
        }
        #endregion

        #region 팩스 보내기
        /// <summary>
        /// 팩스 보내기: check, confirm (approval form when both the documents and the receivers
        /// need it), send, save recent numbers and the chosen sender, then the complete view.
        /// </summary>
        private void pb_SendFax_Click(object sender, EventArgs e)
        {
            try
            {
                string errMsg;
                // A null errMsg means the failure was already alerted; an empty one means every
                // check passed.
                if (!CheckSendFaxData(out errMsg))
                {
                    if (!string.IsNullOrEmpty(errMsg))
                        Alert("팩스 보내기", errMsg);
                    return;
                }

                // Null when the session doesn't use Argos, and then the approval dialog is never
                // chosen.
                List<ArgosInfoData> argosAll = AccountConfig.SESSION_USEARGOS ? DocFileInfo.GetSendFaxArgosList() : null;
                DialogResult frmSend;
                // The approval dialog is used only when the documents need approval and
                // NeedApproval also says the receivers do.
                if (argosAll != null && DocFileInfo.IsNeedApproval(argosAll) && NeedApproval())
                {
                    frmApprovalSendFaxInfo frm = new frmApprovalSendFaxInfo();
                    // Both dialogs get the selected sender index and whether this is a bulk send.
                    frm.selectedSender = cbBox_SendFaxNum.SelectedIndex;
                    frm.bulkSend = this is BulkFaxForm;
                    frmSend = frm.ShowDialog();
                }
                else
                {
                    frmSendFaxInfo frm = new frmSendFaxInfo();
                    frm.selectedSender = cbBox_SendFaxNum.SelectedIndex;
                    frm.bulkSend = this is BulkFaxForm;
                    frmSend = frm.ShowDialog();
                }
                if (frmSend != DialogResult.OK)
                    return;

                string subject = txtBox_Subject.text;
                // Empty when no reservation is set; otherwise the reserve time formatted as
                // yyyyMMddHHmm.
                string reserve = chk_Reserve.Checked ? GetReserveTime().ToString("yyyyMMddHHmm") : string.Empty;
                List<NotInAddrData> lstNotInAddrData = null;
                int status = 0;
                if (SendFax(subject, cbBox_SendFaxNum.GetSelectedMDMID(), reserve, argosAll, out lstNotInAddrData, out status))
                {
                    // 최근보낸팩스번호 추가 (해외번호는 제외)
                    foreach (ReceiverData rd in ReceiverInfo.GetReceiverList().Where(x => string.IsNullOrEmpty(x.globalCode)))
                    {
                        // Only domestic receivers (no globalCode) are saved as recent numbers.
                        ClsMisc.AddRecentFaxnumber(rd.faxNumber, rd.comName, rd.userName);
                    }
                    // Saves the sender index so NormalFaxForm_Load selects it again next time.
                    AccountConfig.WriteConfig("WEBFAX", "MDMSEL", cbBox_SendFaxNum.SelectedIndex.ToString());

                    // Clears the stores before switching views, so the next view starts empty.
                    ResetControls();

                    if (lstNotInAddrData != null && lstNotInAddrData.Count > 0)
                    {
                        // 주소록 등록창 띄우기
                        ReceiverInfo.AddNotInAddrReceiverList(lstNotInAddrData);
                        // Numbers not yet in the address book are handed over through ReceiverInfo
                        // for the complete-and-register view.
                        SetFormEvent?.Invoke(ClsMisc.MainFormType.eMF_CompleteAndAddr, "2", false);
                    }
                    else
                    {
                        // 발송완료 창 띄우기
                        SetFormEvent?.Invoke(ClsMisc.MainFormType.eMF_Complete, "2", false);
                    }
                    // Disposing also removes the drag-drop subscription made in
                    // DragAndDropEventArg.
                    this.Dispose();
                    return;
                }

                // Statuses 80 and 81 alert and raise LogoutEvent; any other failure shows no
                // message here.
                if (status == 80)
                {
                    Alert("로그인 만료", "토큰이 만료되었습니다.\n다시 로그인해주세요.");
                    LogoutEvent?.Invoke(false);
                }
                else if (status == 81)
                {
                    Alert("로그인 만료", "다른 기기에서 로그인되었습니다.\n다시 로그인해주세요.");
                    LogoutEvent?.Invoke(false);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 일반/해외팩스: ClsMisc.SendFax with the cover and its memo.
        /// </summary>
        protected virtual bool SendFax(string subject, int mdmID, string reserveDateTime, List<ArgosInfoData> argosAll,
                                       out List<NotInAddrData> notInAddrList, out int status)
        {
            string coverKey = string.Empty;
            string coverMemo = string.Empty;
            // Cover key and memo are sent only when the view uses covers and DocFileInfo holds
            // one.
            if (UseCover && DocFileInfo.IsExistCover())
            {
                coverKey = cbBox_Cover.GetSelectedCoverKey();
                // The memo is sent only while its box is enabled and shows more than the hint.
                if (txtBox_CoverMemo.Enabled && txtBox_CoverMemo.text != MEMO_HINT)
                    coverMemo = txtBox_CoverMemo.text;
            }
            return ClsMisc.SendFax(subject, mdmID, coverKey, coverMemo, reserveDateTime, argosAll, out notInAddrList, out status);
        }

        protected virtual bool NeedApproval()
        {
            // Derived views may judge approval from their own receivers instead.
            return ReceiverInfo.NeedApproval();
        }

        /// <summary>
        /// Receiver part of the check; the bulk view checks its groups instead.
        /// </summary>
        protected virtual string CheckReceiver()
        {
            // 받는사람 입력후 '보내기'를 누르면 자동등록 (실패하면 AddReceiver가 이미 안내함)
            if (!string.IsNullOrEmpty(txtBox_Receiver.text.Replace("-", "")) && txtBox_Receiver.text != RECEIVER_HINT)
            {
                // A failed automatic add returns null, since AddReceiver has already alerted.
                if (!AddReceiver())
                    return null;
            }
            // Null means a failure already alerted, an error text means a message to show, and an
            // empty string means the receivers are fine.
            if (ReceiverInfo.GetTotalReceiverCount() < 1)
                return "받는사람 팩스번호를 입력해 주세요.";
            return string.Empty;
        }

        private bool CheckSendFaxData(out string errMsg)
        {
            // Receivers are checked first; any failure there stops the other checks.
            errMsg = CheckReceiver();
            if (errMsg == null)
                return false;
            if (errMsg.Length == 0)
            {
                // Checks run in order and only the first failure is reported: sender (index 0 is
                // the placeholder), then documents, then a reservation that must be later than
                // now.
                if (cbBox_SendFaxNum.SelectedIndex < 1)
                    errMsg = "발신번호를 선택해 주세요.";
                else if (DocFileInfo.GetDocFileCount() < 1)
                    errMsg = "전송문서를 추가해 주세요.";
                else if (chk_Reserve.Checked && GetReserveTime() <= DateTime.Now)
                    errMsg = "예약시간은 현재시간 이후로 선택해 주세요.";
            }
            return errMsg.Length == 0;
        }

        /// <summary>
        /// 발송하기 성공 후 화면 초기화
        /// </summary>
        private void ResetControls()
        {
            // Clears receivers, documents and temporary files, then rebuilds both lists so the
            // view shows empty.
            ReceiverInfo.RemoveAll();
            DocFileInfo.RemoveAll();
            ClsMisc.RemoveAllFile();
            ReLoadReceiver();
            ReLoadSendDoc();
        }
        #endregion

        protected static DialogResult Alert(string title, string message)
        {
            // Shows a modal OK dialog and returns its result once it closes.
            AlertDialog alert = new AlertDialog(title, message, AlertDialog.AlertType.OK);
            return alert.ShowDialog();
        }
    }
}
