/*
 * Runs an address-book picker dialog: the left grid (cfg_Addr) shows entries fetched from the
 * server for one of five tabs, and the right grid (cfg_AddList) shows what the user has picked so
 * far, held in _list. Load builds the search-field choices, lays out the tab row, styles both
 * grids and opens the Favor tab; each tab click goes through SetControls, which rearranges the
 * controls and then calls LoadData. Each Call*Addr method encrypts a JSON request, posts it
 * through ClsRestAPI and decrypts the reply into an AddrData. Add and Remove move checked rows
 * between the grids, and OK copies _list into ReceiverInfo, subject to a 30-receiver cap, before
 * closing with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using RestSharp;
using Newtonsoft.Json;
using System.Linq;
using ZendaRio.Welladex.Models;

namespace ZendaRio.Welladex
{
    public partial class frmAddr : Form
    {
        #region Local Variables

        /// <summary>
        /// True while the left button is held on the title panel (panel2); panel2_MouseMove only
        /// moves the form while this is set.
        /// </summary>
        bool formMove;
        /// <summary>
        /// Where the cursor grabbed panel2, in panel coordinates; it is subtracted during the drag
        /// so the grabbed spot stays under the cursor.
        /// </summary>
        System.Drawing.Point start_point = new System.Drawing.Point(0, 0);
        /// <summary>
        /// Entries picked so far, in the same order as the data rows of cfg_AddList (row i shows
        /// _list[i-1]); pb_Add_Click, pb_Remove_Click, ReloadAddList and pb_OK_Click all read or
        /// change it.
        /// </summary>
        List<AddrList> _list = new List<AddrList>();

        /// <summary>
        /// The active tab; ReloadAddr reads it to choose how many rows to pad to, and
        /// pb_Search_Click reads it to choose the request.
        /// </summary>
        private AddrType _type;
        /// <summary>
        /// Number of entries in the last non-null list given to ReloadAddr; cfg_Addr_Click compares
        /// the checked-row count with it to decide whether the header check box turns on.
        /// </summary>
        private int baseAddrCount;

        /// <summary>
        /// One value per tab button; Confirm has a button only when AccountConfig.SESSION_USEARGOS
        /// is true (see SetMenu).
        /// </summary>
        private enum AddrType
        {
            Favor,
            Recent,
            Confirm,
            Dept,
            User
        }

        #endregion Local Variables

        /// <summary>
        /// Builds the designer controls first, because every later handler touches them.
        /// </summary>
        public frmAddr()
        {
            InitializeComponent();
            // Turns on user painting with double buffering, so the hand-drawn outline in
            // frmAddr_Paint is drawn off-screen and does not flicker while the borderless form is
            // dragged.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Switches the dialog to one tab: stores the type, redraws the picked list, resets every
        /// tab and optional control, applies the layout for the chosen tab, then fetches its data.
        /// Exceptions are swallowed, so a failure leaves the form partly switched.
        /// </summary>
        private void SetControls(AddrType type)
        {
            try
            {
                // Set before anything else, because ReloadAddr (reached through LoadData) uses
                // _type to pick the padding row count.
                _type = type;

                /**
                 * 주소록 리스트 Reload
                 */
                ReloadAddList();

                /**
                 * 초기설정
                 */
                lbl_AddrFavor.ForeColor = Color.Black;
                // Every tab is first reset to black on white, so that only the case below turns
                // one tab blue and white; without the reset the previously chosen tab would stay
                // highlighted.
                pn_AddrFavor.BackColor = Color.White;
                lbl_AddrRecent.ForeColor = Color.Black;
                pn_AddrRecent.BackColor = Color.White;
                lbl_AddrConfirm.ForeColor = Color.Black;
                pn_AddrConfirm.BackColor = Color.White;
                lbl_AddrDept.ForeColor = Color.Black;
                pn_AddrDept.BackColor = Color.White;
                lbl_AddrUser.ForeColor = Color.Black;
                pn_AddrUser.BackColor = Color.White;

                // The message panel, search controls and group combo are all hidden here, so each
                // case below only has to show what its tab needs.
                pn_Msg.Visible = false;

                // 검색어 설정
                textBox_SearchValue.Visible = false;
                pb_Search.Visible = false;
                cbBox_SearchItem.Visible = false;

                // 사용자 그룹 설정
                cbBox_UserGroup.Visible = false;

                // 주소록 사이즈, 위치 설정
                cfg_Addr.Location = new System.Drawing.Point(27, 116);
                // Default grid box for tabs without extra controls: 407 px tall, which holds 15
                // rows of 27 px (405 px); this matches the 15-row padding ReloadAddr uses for
                // Favor.
                cfg_Addr.Size = new System.Drawing.Size(341, 407);

                /**
                 * 주소록 컨트롤 설정
                 */
                switch (type)
                {
                    case AddrType.Favor:
                        lbl_AddrFavor.ForeColor = Color.White;
                        pn_AddrFavor.BackColor = Color.FromArgb(54, 119, 220);
                        break;
                    // Recent shows the note panel in the grid's usual spot and pushes the grid
                    // down 50 px, leaving 353 px, which is 13 rows of 27 px (351 px) and matches
                    // the 13-row padding in ReloadAddr.
                    case AddrType.Recent:
                        lbl_AddrRecent.ForeColor = Color.White;
                        pn_AddrRecent.BackColor = Color.FromArgb(54, 119, 220);

                        pn_Msg.Visible = true;
                        pn_Msg.Location = new System.Drawing.Point(27, 116);
                        cfg_Addr.Location = new System.Drawing.Point(27, 166);
                        cfg_Addr.Size = new System.Drawing.Size(341, 353);
                        break;
                    // Confirm and Dept share the same search strip: field chooser at x=27, keyword
                    // box at x=130 and search button at x=343, all on the row the grid left free.
                    case AddrType.Confirm:
                        lbl_AddrConfirm.ForeColor = Color.White;
                        pn_AddrConfirm.BackColor = Color.FromArgb(54, 119, 220);

                        cbBox_SearchItem.Visible = true;
                        cbBox_SearchItem.Location = new Point(27, 116);
                        textBox_SearchValue.Visible = true;
                        textBox_SearchValue.Location = new Point(130, 116);
                        pb_Search.Visible = true;
                        pb_Search.Location = new Point(343, 116);

                        cfg_Addr.Location = new System.Drawing.Point(27, 166);
                        cfg_Addr.Size = new System.Drawing.Size(341, 353);
                        break;
                    case AddrType.Dept:
                        lbl_AddrDept.ForeColor = Color.White;
                        pn_AddrDept.BackColor = Color.FromArgb(54, 119, 220);

                        cbBox_SearchItem.Visible = true;
                        cbBox_SearchItem.Location = new Point(27, 116);
                        textBox_SearchValue.Visible = true;
                        textBox_SearchValue.Location = new Point(130, 116);
                        pb_Search.Visible = true;
                        pb_Search.Location = new Point(343, 116);

                        cfg_Addr.Location = new System.Drawing.Point(27, 166);
                        cfg_Addr.Size = new System.Drawing.Size(341, 353);
                        break;
                    // User shows the group combo above the grid; changing the group fires
                    // cbBox_UserGroup_SelectedIndexChanged, which reloads the grid by itself.
                    case AddrType.User:
                        lbl_AddrUser.ForeColor = Color.White;
                        pn_AddrUser.BackColor = Color.FromArgb(54, 119, 220);
                        cbBox_UserGroup.Visible = true;
                        cbBox_UserGroup.Location = new Point(27, 116);

                        cfg_Addr.Location = new System.Drawing.Point(27, 166);
                        cfg_Addr.Size = new System.Drawing.Size(341, 353);
                        break;
                }

                // Runs last so the grid already has its final size and position when rows are
                // filled.
                LoadData(type);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each tab has a panel and a label on it, and both clicks are wired, so clicking the text
        /// or the padding around it selects the same tab.
        /// </summary>
        private void lbl_AddrFavor_Click(object sender, EventArgs e)
        {
            try
            {
                SetControls(AddrType.Favor);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Same action as the label click, for clicks on the panel area outside the label text.
        /// </summary>
        private void pn_AddrFavor_Click(object sender, EventArgs e)
        {
            try
            {
                SetControls(AddrType.Favor);
            }
            catch (Exception)
            {
            }
        }

        private void lbl_AddrDept_Click(object sender, EventArgs e)
        {
            try
            {
                SetControls(AddrType.Dept);
            }
            catch (Exception)
            {
            }
        }

        private void pn_AddrDept_Click(object sender, EventArgs e)
        {
            try
            {
                SetControls(AddrType.Dept);
            }
            catch (Exception)
            {
            }
        }

        private void lbl_AddrUser_Click(object sender, EventArgs e)
        {
            try
            {
                SetControls(AddrType.User);
            }
            catch (Exception)
            {
            }
        }

        private void pn_AddrUser_Click(object sender, EventArgs e)
        {
            try
            {
                SetControls(AddrType.User);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The form has no system border (FormBorderStyle.None), so a one-pixel outline is drawn
        /// here; Width-1 and Height-1 are used because DrawRectangle includes its right and bottom
        /// edges, so the full size would fall outside the client area.
        /// </summary>
        private void frmAddr_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                //외곽선
                using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(36, 48, 69)))
                    e.Graphics.DrawRectangle(pen, new System.Drawing.Rectangle(0, 0, this.Width - 1, this.Height - 1));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Draws a light gray border around the Favor tab; the other tab Paint handlers work the
        /// same way.
        /// </summary>
        private void pn_AddrFavor_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // ClientRectangle is only used to get a rectangle at origin (0,0); its size is
                // replaced with the panel's own, which gives the panel's bounds in the panel's own
                // coordinates.
                Rectangle rec = this.ClientRectangle;
                rec.Width = pn_AddrFavor.Width;
                rec.Height = pn_AddrFavor.Height;

                // border color를 변경해준다.
                ControlPaint.DrawBorder(e.Graphics, rec, Color.FromArgb(234, 234, 234), ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        private void pn_AddrDept_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Rectangle rec = this.ClientRectangle;
                rec.Width = pn_AddrDept.Width;
                rec.Height = pn_AddrDept.Height;

                // border color를 변경해준다.
                ControlPaint.DrawBorder(e.Graphics, rec, Color.FromArgb(234, 234, 234), ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        private void pn_AddrUser_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Rectangle rec = this.ClientRectangle;
                rec.Width = pn_AddrUser.Width;
                rec.Height = pn_AddrUser.Height;

                // border color를 변경해준다.
                ControlPaint.DrawBorder(e.Graphics, rec, Color.FromArgb(234, 234, 234), ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes without setting DialogResult, so the caller sees the default result and nothing
        /// is copied into ReceiverInfo.
        /// </summary>
        private void pb_Close_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as the close button: the picked list is dropped and ReceiverInfo is left as it was.
        /// </summary>
        private void pb_Cancle_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Commits the picked list: first optionally drops numbers already in ReceiverInfo, then
        /// checks the 30-receiver cap, then adds each remaining entry. The dialog returns OK only
        /// if every step succeeds; cancelling the duplicate prompt or hitting the cap keeps the
        /// dialog open.
        /// </summary>
        private void pb_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // 중복체크
                int overlapCount = 0;
                // Counts picked numbers that ReceiverInfo already holds; null fax numbers are
                // skipped and never counted.
                for(int i=0; i<_list.Count; i++)
                {
                    if(_list[i].addrFaxNumber != null && ReceiverInfo.IsFaxNumberOverlap(_list[i].addrFaxNumber))
                    {
                        overlapCount++;
                    }
                }

                // Duplicates must be dropped before the cap check below, so that the cap is tested
                // against the reduced list.
                if (overlapCount != 0)
                {
                    AlertDialog frmInfo = new AlertDialog("주소록", "이미 추가된 번호가 " + overlapCount + "개 있습니다.\n중복된 번호를 제외하고 추가하시겠습니까?", AlertDialog.AlertType.OKCANCLE);

                    if (DialogResult.OK != frmInfo.ShowDialog())
                        return;

                    // Walks backward so that RemoveAt does not shift the indices still to be
                    // visited.
                    for (int i = _list.Count-1; i >= 0; i--)
                    {
                        if (_list[i].addrFaxNumber != null && ReceiverInfo.IsFaxNumberOverlap(_list[i].addrFaxNumber))
                        {
                            _list.RemoveAt(i);
                        }
                    }

                    // Refreshes the right grid and its count label so it shows the list after
                    // duplicates were removed, even if a later step stops the commit.
                    ReloadAddList();
                }

                // 추가 가능여부
                if (30 - (ReceiverInfo.GetTotalReceiverCount() + _list.Count) < 0)
                {
                    // Example: 25 receivers already added and 6 picked gives 30 - 31 = -1, so this
                    // alert is shown and nothing is added; with 5 picked the result is 0, and the
                    // add goes ahead.
                    string msg = "받는사람은 최대 30건 추가 가능합니다.\n(이미 추가된 건: " + ReceiverInfo.GetTotalReceiverCount() + ", 추가: " 
                        + (_list.Count) + ")";

                    AlertDialog frmInfo = new AlertDialog("주소록", msg, AlertDialog.AlertType.OK);
                    frmInfo.ShowDialog();

                    return;
                }

                // 추가
                for (int i = 0; i < _list.Count; i++)
                {
                    // The overlap test is repeated here as each entry is added, so a number
                    // already present is skipped. needApproval is the inverse of isApproval:
                    // entries from the Confirm tab carry isApproval true and are added with
                    // needApproval false, while all others are added with true.
                    if(_list[i].addrFaxNumber != null && !ReceiverInfo.IsFaxNumberOverlap(_list[i].addrFaxNumber))
                        ReceiverInfo.AddReceiver(new ReceiverData
                            {
                                comName = _list[i].addrComName.ToString(),
                                userName = _list[i].addrName.ToString(),
                                faxNumber = _list[i].addrFaxNumber.ToString(),
                                needApproval = !_list[i].isApproval
                            }
                       );
                }
                

                // Set before Close so the caller's ShowDialog returns OK; this is the only path
                // that does so.
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Load order matters: the search field choices must exist before any search, and the grids
        /// must have their header row and styles before SetControls fills them.
        /// </summary>
        private void frmAddr_Load(object sender, EventArgs e)
        {
            try
            {
                // Two-column table for the search field combo: ID is the value sent as searchCond
                // (comName, userName, faxNumber), and Name is the Korean caption shown to the
                // user.
                System.Data.DataTable data = new System.Data.DataTable();
                data.Columns.Add("ID");
                data.Columns.Add("Name");

                DataRow row = data.NewRow();
                row["ID"] = "comName";
                row["Name"] = "회사";
                data.Rows.Add(row);

                row = data.NewRow();
                row["ID"] = "userName";
                row["Name"] = "이름";
                data.Rows.Add(row);

                row = data.NewRow();
                row["ID"] = "faxNumber";
                row["Name"] = "팩스번호";
                data.Rows.Add(row);

                // showKey chooses which column is displayed; GetSelectedItem("ID") in the search
                // requests reads the other column.
                cbBox_SearchItem.DataSource = data;
                cbBox_SearchItem.showKey = "Name";

                // SetMenu runs before SetControls so that the Confirm tab is hidden or shown
                // before any tab is selected.
                SetMenu();
                AddrGridInit();
                SetControls(AddrType.Favor);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lays out the tab strip for the two account modes. With AccountConfig.SESSION_USEARGOS
        /// set, five tabs are shown (103 px plus 4 × 60 px); without it, Confirm is hidden and the
        /// other four are widened to 118 and 3 × 75 px. Both layouts end the last tab at x=366.
        /// </summary>
        private void SetMenu()
        {
            try
            {
                // Tabs are placed one pixel short of touching, e.g. 27 + 103 = 130 but Recent
                // starts at 129, so neighboring borders overlap into a single line.
                if (AccountConfig.SESSION_USEARGOS)
                {
                    pn_AddrFavor.Location = new Point(27, 71);
                    lbl_AddrFavor.Location = new Point(8, 5);
                    pn_AddrFavor.Size = new Size(103, 29);

                    pn_AddrRecent.Location = new Point(129, 71);
                    lbl_AddrRecent.Location = new Point(14, 5);
                    pn_AddrRecent.Size = new Size(60, 29);

                    pn_AddrConfirm.Visible = true;
                    pn_AddrConfirm.Location = new Point(188, 71);
                    lbl_AddrConfirm.Location = new Point(14, 5);
                    pn_AddrConfirm.Size = new Size(60, 29);

                    pn_AddrDept.Location = new Point(247, 71);
                    lbl_AddrDept.Location = new Point(14, 5);
                    pn_AddrDept.Size = new Size(60, 29);

                    pn_AddrUser.Location = new Point(306, 71);
                    lbl_AddrUser.Location = new Point(14, 5);
                    pn_AddrUser.Size = new Size(60, 29);                     
                }
                else
                {
                    pn_AddrFavor.Location = new Point(27, 71);
                    lbl_AddrFavor.Location = new Point(15, 5);
                    pn_AddrFavor.Size = new Size(118, 29);

                    pn_AddrRecent.Location = new Point(144, 71);
                    lbl_AddrRecent.Location = new Point(22, 5);
                    pn_AddrRecent.Size = new Size(75, 29);

                    // Hiding the panel also hides its label, so the Confirm tab cannot be clicked
                    // in this mode.
                    pn_AddrConfirm.Visible = false;

                    pn_AddrDept.Location = new Point(218, 71);
                    lbl_AddrDept.Location = new Point(22, 5);
                    pn_AddrDept.Size = new Size(75, 29);

                    pn_AddrUser.Location = new Point(291, 71);
                    lbl_AddrUser.Location = new Point(22, 5);
                    pn_AddrUser.Size = new Size(75, 29);
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Prepares both grids in the same way: one fixed header row with a check box in cell
        /// (0,0), gray header style, a pale blue highlight, 27 px rows, and header text for columns
        /// 1 to 3. Column 0 is left for the row check boxes.
        /// </summary>
        public void AddrGridInit()
        {
            try
            {
                #region Master Style Set

                // One fixed row is what the reload methods rely on when they treat row 0 as the
                // header and data as starting at row 1.
                cfg_Addr.Rows.Fixed = 1;
                // Puts the select-all check box in the header cell; the grid click handlers read
                // and set it.
                cfg_Addr.SetCellCheck(0, 0, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                C1.Win.C1FlexGrid.CellStyle cs = cfg_Addr.Styles.Fixed;
                cs.BackColor = Color.FromArgb(240, 240, 240);
                cs.Border.Color = Color.FromArgb(200, 200, 200);

                C1.Win.C1FlexGrid.CellStyle style = this.cfg_Addr.Styles.Highlight;
                style.Clear();
                style.BackColor = System.Drawing.Color.FromArgb(242, 248, 255);

                // 27 px rows are the height the 15- and 13-row paddings in the reload methods are
                // based on.
                cfg_Addr.Rows.DefaultSize = 27;
                cfg_Addr.Rows[0].Height = 27;

                // 그리드 헤더 설정 
                cfg_Addr[0, 1] = "팩스번호";
                cfg_Addr[0, 2] = "회사";
                cfg_Addr[0, 3] = "이름";
                #endregion
                #region Detail Style Set

                cfg_AddList.Rows.Fixed = 1;
                cfg_AddList.SetCellCheck(0, 0, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                C1.Win.C1FlexGrid.CellStyle cs2 = cfg_AddList.Styles.Fixed;
                cs2.BackColor = Color.FromArgb(240, 240, 240);
                cs2.Border.Color = Color.FromArgb(200, 200, 200);

                C1.Win.C1FlexGrid.CellStyle style2 = this.cfg_AddList.Styles.Highlight;
                style2.Clear();
                style2.BackColor = System.Drawing.Color.FromArgb(242, 248, 255);

                cfg_AddList.Rows.DefaultSize = 27;
                cfg_AddList.Rows[0].Height = 27;

                // 그리드 헤더 설정 
                cfg_AddList[0, 1] = "팩스번호";
                cfg_AddList[0, 2] = "회사";
                cfg_AddList[0, 3] = "이름";

                #endregion

            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Fetches the list for a tab and shows it in cfg_Addr. When a Call* method returns false,
        /// this returns without calling ReloadAddr, so the grid keeps its previous rows; for User,
        /// CallUserAddr clears the grid itself first.
        /// </summary>
        private void LoadData(AddrType type)
        {
            try
            {
                AddrData list = null;

                switch (type)
                {
                    case AddrType.Favor:
                        if (!CallFavorAddr(out list))
                            return;
                        break;
                    case AddrType.Recent:
                        if (!CallRecentAddr(out list))
                            return;
                        break;
                    case AddrType.Confirm:
                        if (!CallConfirmAddr(out list))
                            return;
                        break;
                    case AddrType.Dept:
                        if (!CallDeptAddr(out list))
                            return;
                        break;
                    case AddrType.User:
                        if (!CallUserAddr(out list))
                            return;
                        break;
                }

                // Only reached when a Call* method returned true.
                ReloadAddr(list.list);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fetches the favorites in one page (page 1, size 9999) from /pc-app/addr/favor. It
        /// returns true only when the request succeeds and the reply's retCode is "10". Any
        /// exception, including a failed decrypt or parse, gives false with retJson set to null.
        /// </summary>
        private bool CallFavorAddr(out AddrData retJson)
        {
            retJson = null;
            try
            {
                // 보낼자료를 만든다.
                AddrReqFavorData jsondata = new AddrReqFavorData();
                jsondata.actionType = "getFavorAddrList";
                jsondata.pageNumber = 1;
                // A page size of 9999 lets one request return the whole list, since the grid has
                // no paging.
                jsondata.pageSize = 9999;
                string strReturnJson = string.Empty;  // JSON형식의 RESTAPI 리턴
                // The request body is the JSON text encrypted by ClsAES256, and the reply is
                // decrypted the same way below; the session token travels as a separate argument
                // to RestExecute.
                byte[] sendBytes = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(jsondata));
                byte[] bytesReturn = null;            // 암호화된 RESTAPI 리턴
                string strHeaderMessage = string.Empty;
                bool blnRest = true;

                // RESTFUL API 호출
                using (ClsRestAPI search_Conn = new ClsRestAPI())
                    blnRest = search_Conn.RestExecute(FaxConfig.WEBFAX_WEB_IP,
                        "/pc-app/addr/favor", AccountConfig.SESSION_PCAPPTOKEN, sendBytes, out bytesReturn, out strHeaderMessage);

                // 리턴
                if (blnRest)
                {
                    // 리턴자료를 해독
                    strReturnJson = Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesReturn));

                    // JSON을 OBJECT로 변경
                    retJson = Newtonsoft.Json.JsonConvert.DeserializeObject<AddrData>(strReturnJson);
                    // A retCode other than "10" is treated as failure, even though retJson has
                    // already been filled from the reply.
                    if (!retJson.retCode.Equals("10"))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                retJson = null;
                return false;
            }
        }

        /// <summary>
        /// Fetches recently used fax numbers. It posts to /pc-app/user with its own actionType and
        /// reply shape (GetRecentFaxNumber), then copies each entry into an AddrList inside a new
        /// AddrData, so LoadData can treat it like the other tabs.
        /// </summary>
        private bool CallRecentAddr(out AddrData retJson)
        {
            retJson = null;
            try
            {
                // 보낼자료를 만든다.
                CommonReqData jsondata = new CommonReqData();
                // Unlike the other tabs, no page or search fields are sent; only the action name
                // is.
                jsondata.actionType = "getRecentFaxNumber";
                string strReturnJson = string.Empty;  // JSON형식의 RESTAPI 리턴
                byte[] sendBytes = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(jsondata));
                byte[] bytesReturn = null;            // 암호화된 RESTAPI 리턴
                string strHeaderMessage = string.Empty;
                bool blnRest = true;

                // RESTFUL API 호출
                using (ClsRestAPI search_Conn = new ClsRestAPI())
                    blnRest = search_Conn.RestExecute(FaxConfig.WEBFAX_WEB_IP,
                        "/pc-app/user", AccountConfig.SESSION_PCAPPTOKEN, sendBytes, out bytesReturn, out strHeaderMessage);

                // 리턴
                if (blnRest)
                {
                    // 리턴자료를 해독
                    strReturnJson = Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesReturn));

                    if(!string.IsNullOrEmpty(strReturnJson))
                    {
                        // JSON을 OBJECT로 변경
                        GetRecentFaxNumber res = Newtonsoft.Json.JsonConvert.DeserializeObject<GetRecentFaxNumber>(strReturnJson);

                        AddrData addrData = new AddrData();
                        addrData.retCode = res.retCode;
                        addrData.userMsg = res.userMsg;

                        addrData.listInfo = new AddrListInfo();
                        // Total count is taken from the returned list, since this reply has no
                        // paging block of its own.
                        addrData.listInfo.listTotalCount = res.faxNumberList.Count;
                        addrData.listInfo.listPageNo = 1;
                        // Fixed at 10, the same number given by the note shown on this tab.
                        addrData.listInfo.listSize = 10;

                        List<AddrList> list = new List<AddrList>();
                        for (int i = 0; i < res.faxNumberList.Count; i++)
                        {
                            AddrList item = new AddrList();
                            item.addrFaxNumber = res.faxNumberList[i].faxNumber;
                            item.addrComName = res.faxNumberList[i].comName;
                            item.addrName = res.faxNumberList[i].userName;
                            list.Add(item);
                        }
                        addrData.list = list;

                        retJson = addrData;

                        if (!retJson.retCode.Equals("10"))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                retJson = null;
                return false;
            }
        }

        /// <summary>
        /// Fetches the approval address list from /pc-app/addr/appr, one page of up to 999 entries,
        /// and adds a search filter when a keyword is entered. Each returned entry is marked
        /// isApproval = true, which later makes pb_OK_Click add it with needApproval false.
        /// </summary>
        private bool CallConfirmAddr(out AddrData retJson)
        {
            retJson = null;
            try
            {
                // 보낼자료를 만든다.
                AddrReqConfirmData jsondata = new AddrReqConfirmData();
                jsondata.actionType = "getApprAddrList";
                jsondata.pageNumber = 1;
                jsondata.pageSize = 999;
                string value = textBox_SearchValue.text;
                // The placeholder text counts as no keyword; otherwise the keyword and the chosen
                // field ID are sent. The text box keeps its value across tab changes, so a keyword
                // typed on one search tab also filters the other.
                if (!value.Equals("검색어를 입력하세요.") && !string.IsNullOrEmpty(value))
                {
                    jsondata.searchCond = cbBox_SearchItem.GetSelectedItem("ID");
                    jsondata.keyword = value;
                }

                string strReturnJson = string.Empty;  // JSON형식의 RESTAPI 리턴
                byte[] sendBytes = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(jsondata));
                byte[] bytesReturn = null;            // 암호화된 RESTAPI 리턴
                string strHeaderMessage = string.Empty;
                bool blnRest = true;

                // RESTFUL API 호출
                using (ClsRestAPI search_Conn = new ClsRestAPI())
                    blnRest = search_Conn.RestExecute(FaxConfig.WEBFAX_WEB_IP,
                        "/pc-app/addr/appr", AccountConfig.SESSION_PCAPPTOKEN, sendBytes, out bytesReturn, out strHeaderMessage);

                // 리턴
                if (blnRest)
                {
                    // 리턴자료를 해독
                    strReturnJson = Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesReturn));

                    if (!string.IsNullOrEmpty(strReturnJson))
                    {
                        // JSON을 OBJECT로 변경
                        retJson = Newtonsoft.Json.JsonConvert.DeserializeObject<AddrData>(strReturnJson);

                        // The flag is set on the client, and it is set before the retCode check,
                        // so even a failed reply has its entries marked.
                        for (int i = 0; i < retJson.list.Count; i++)
                        {
                            retJson.list[i].isApproval = true;
                        }

                        if (!retJson.retCode.Equals("10"))
                        {
                            return false;
                        }
                    }
                   
                }
                else
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                retJson = null;
                return false;
            }
        }

        /// <summary>
        /// Same request shape as CallConfirmAddr, sent to /pc-app/addr/dept with a page size of
        /// 9999 and the same optional keyword filter; entries keep whatever isApproval the reply
        /// gives them.
        /// </summary>
        private bool CallDeptAddr(out AddrData retJson)
        {
            retJson = null;
            try
            {
                // 보낼자료를 만든다.
                AddrReqDeptData jsondata = new AddrReqDeptData();
                jsondata.actionType = "getDeptAddrList";
                jsondata.pageNumber = 1;
                jsondata.pageSize = 9999;
                string value = textBox_SearchValue.text;
                if (!value.Equals("검색어를 입력하세요.") && !string.IsNullOrEmpty(value))
                {
                    jsondata.searchCond = cbBox_SearchItem.GetSelectedItem("ID");
                    jsondata.keyword = value;
                }

                string strReturnJson = string.Empty;  // JSON형식의 RESTAPI 리턴
                byte[] sendBytes = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(jsondata));
                byte[] bytesReturn = null;            // 암호화된 RESTAPI 리턴
                string strHeaderMessage = string.Empty;
                bool blnRest = true;

                // RESTFUL API 호출
                using (ClsRestAPI search_Conn = new ClsRestAPI())
                    blnRest = search_Conn.RestExecute(FaxConfig.WEBFAX_WEB_IP,
                        "/pc-app/addr/dept", AccountConfig.SESSION_PCAPPTOKEN, sendBytes, out bytesReturn, out strHeaderMessage);

                // 리턴
                if (blnRest)
                {
                    // 리턴자료를 해독
                    strReturnJson = Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesReturn));
                    // JSON을 OBJECT로 변경
                    retJson = Newtonsoft.Json.JsonConvert.DeserializeObject<AddrData>(strReturnJson);
                    if (!retJson.retCode.Equals("10"))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                retJson = null;
                return false;
            }
        }

        /// <summary>
        /// Fetches the personal entries of the group chosen in cbBox_UserGroup from
        /// /pc-app/addr/user. isAllSearch is sent as "0" together with the group key.
        /// </summary>
        private bool CallUserAddr(out AddrData retJson)
        {
            retJson = null;
            try
            {
                string groupKey = cbBox_UserGroup.GetSelectedGroupKey();

                // For the group key "-1" no request is sent; the grid is cleared to padding rows
                // and false is returned, so LoadData does not reload it again.
                if (groupKey.Equals("-1"))
                {
                    ReloadAddr(null);
                    return false;
                }

                // 보낼자료를 만든다.
                AddrReqUserData jsondata = new AddrReqUserData();
                jsondata.actionType = "getUserAddrList";
                jsondata.groupKey = groupKey;
                jsondata.isAllSearch = "0";
                jsondata.pageNumber = 1;
                jsondata.pageSize = 9999;

                string strReturnJson = string.Empty;  // JSON형식의 RESTAPI 리턴
                byte[] sendBytes = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(jsondata));
                byte[] bytesReturn = null;            // 암호화된 RESTAPI 리턴
                string strHeaderMessage = string.Empty;
                bool blnRest = true;

                // RESTFUL API 호출
                using (ClsRestAPI search_Conn = new ClsRestAPI())
                    blnRest = search_Conn.RestExecute(FaxConfig.WEBFAX_WEB_IP,
                        "/pc-app/addr/user", AccountConfig.SESSION_PCAPPTOKEN, sendBytes, out bytesReturn, out strHeaderMessage);

                // 리턴
                if (blnRest)
                {
                    // 리턴자료를 해독
                    strReturnJson = Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesReturn));
                    // JSON을 OBJECT로 변경
                    retJson = Newtonsoft.Json.JsonConvert.DeserializeObject<AddrData>(strReturnJson);
                    if (!retJson.retCode.Equals("10"))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                retJson = null;
                return false;
            }
        }

        /// <summary>
        /// Sends the same request as CallUserAddr when the group selection changes, and fills
        /// cfg_Addr directly; any failure returns without touching the grid.
        /// </summary>
        private void cbBox_UserGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string groupKey = cbBox_UserGroup.GetSelectedGroupKey();

                // Unlike CallUserAddr, the key "-1" here leaves the grid as it is rather than
                // clearing it.
                if(groupKey.Equals("-1"))
                {
                    return;
                }

                // 보낼자료를 만든다.
                AddrReqUserData jsondata = new AddrReqUserData();
                jsondata.actionType = "getUserAddrList";
                jsondata.groupKey = groupKey;
                jsondata.isAllSearch = "0";
                jsondata.pageNumber = 1;
                jsondata.pageSize = 9999;

                AddrData retJson = null;
                string strReturnJson = string.Empty;  // JSON형식의 RESTAPI 리턴
                byte[] sendBytes = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(jsondata));
                byte[] bytesReturn = null;            // 암호화된 RESTAPI 리턴
                string strHeaderMessage = string.Empty;
                bool blnRest = true;

                // RESTFUL API 호출
                using (ClsRestAPI search_Conn = new ClsRestAPI())
                    blnRest = search_Conn.RestExecute(FaxConfig.WEBFAX_WEB_IP,
                        "/pc-app/addr/user", AccountConfig.SESSION_PCAPPTOKEN, sendBytes, out bytesReturn, out strHeaderMessage);

                // 리턴
                if (blnRest)
                {
                    // 리턴자료를 해독
                    strReturnJson = Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesReturn));
                    // JSON을 OBJECT로 변경
                    retJson = Newtonsoft.Json.JsonConvert.DeserializeObject<AddrData>(strReturnJson);
                    if (!retJson.retCode.Equals("10"))
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }


                // Reached only after a successful request with retCode "10".
                ReloadAddr(retJson.list);
            }
            catch (Exception)
            {
            }
        }
        #region 리로드 함수
        /// <summary>
        /// 주소록 리로드
        /// </summary>
        private void ReloadAddr(List<AddrList> list)
        {
            try
            {
                // Deletes every data row below the fixed header before refilling, so each call
                // replaces the grid contents rather than adding to them.
                int fixedRow = cfg_Addr.Rows.Fixed;
                int rowCount = cfg_Addr.Rows.Count;

                if (rowCount > fixedRow)
                    cfg_Addr.Rows.RemoveRange(fixedRow, rowCount - fixedRow);

                // master/detail Check Box 선택 해지.
                cfg_Addr.SetCellCheck(0, 0, C1.Win.C1FlexGrid.CheckEnum.Unchecked);

                if (list != null)
                {
                    // Not updated for a null list, so after ReloadAddr(null) the check-all
                    // comparison still uses the previous count.
                    baseAddrCount = list.Count;
                    for (int i = 0; i < list.Count; i++)
                    {
                        AddrList item = list[i];

                        cfg_Addr.Rows.Add();

                        // Cells are written by column name, while pb_Add_Click reads them back by
                        // index 0–4; the designer column order (Check, FaxNumber, ComName, Name,
                        // isApproval) must stay in step with both.
                        cfg_Addr.Rows[i + 1]["Check"] = false;
                        cfg_Addr.Rows[i + 1]["FaxNumber"] = ReceiverInfo.AddDash(item.addrFaxNumber);
                        cfg_Addr.Rows[i + 1]["ComName"] = item.addrComName;
                        cfg_Addr.Rows[i + 1]["Name"] = item.addrName;
                        cfg_Addr.Rows[i + 1]["isApproval"] = item.isApproval;
                    }
                }

                int count;
                // The total row count, header included, matches the visible rows of each grid box:
                // 15 for Favor's 407 px grid and 13 for the 353 px grid of the other tabs.
                // Example: 4 entries give 5 rows, so 10 blank rows are added to reach 15. Blank
                // rows have a null fax cell, which is how the other handlers skip them.
                if (_type == AddrType.Favor)
                    count = 15;
                else
                    count = 13;
                //나머지 빈 줄을 채워준다.
                cfg_Addr.Rows.Add(count - cfg_Addr.Rows.Count);

                // 스타일
                C1.Win.C1FlexGrid.CellStyle style1 = this.cfg_Addr.Styles.Add("new");
                style1.Font = new System.Drawing.Font("NotoSans", 9F);
                style1.ForeColor = System.Drawing.Color.Black;

                //스타일을 적용수반집합을 선언
                C1.Win.C1FlexGrid.CellRange rg;
                // The style covers every row from 1 down to the last row and columns 0 to 3,
                // padding rows included; column 4 is not covered.
                rg = this.cfg_Addr.GetCellRange(1, 0, this.cfg_Addr.Rows.Count - 1, 3);
                rg.Style = this.cfg_Addr.Styles["new"];

                // More rows than fit means a vertical scroll bar appears, so the three columns
                // shrink from 311 px in total (127+100+84) to 295 px (117+95+83), freeing 16 px
                // for the bar.
                if(cfg_Addr.Rows.Count > count)
                {
                    cfg_Addr.Cols[1].Width = 117;
                    cfg_Addr.Cols[2].Width = 95;
                    cfg_Addr.Cols[3].Width = 83;
                }
                else
                {
                    cfg_Addr.Cols[1].Width = 127;
                    cfg_Addr.Cols[2].Width = 100;
                    cfg_Addr.Cols[3].Width = 84;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 주소록 리스트 리로드
        /// </summary>
        private void ReloadAddList()
        {
            try
            {
                // Same rebuild as ReloadAddr, but for the picked grid from _list, always padded to
                // 15 rows because cfg_AddList keeps its 407 px height.
                int fixedRow = cfg_AddList.Rows.Fixed;
                int rowCount = cfg_AddList.Rows.Count;

                if (rowCount > fixedRow)
                    cfg_AddList.Rows.RemoveRange(fixedRow, rowCount - fixedRow);

                // master/detail Check Box 선택 해지.
                cfg_AddList.SetCellCheck(0, 0, C1.Win.C1FlexGrid.CheckEnum.Unchecked);

                if (_list != null)
                {
                    for (int i = 0; i < _list.Count; i++)
                    {
                        AddrList item = _list[i];

                        cfg_AddList.Rows.Add();

                        // Row i+1 shows _list[i]; pb_Remove_Click depends on this offset when it
                        // maps a checked row back to the list.
                        cfg_AddList.Rows[i + 1]["Check"] = false;
                        cfg_AddList.Rows[i + 1]["FaxNumber"] = ReceiverInfo.AddDash(item.addrFaxNumber);
                        cfg_AddList.Rows[i + 1]["ComName"] = item.addrComName;
                        cfg_AddList.Rows[i + 1]["Name"] = item.addrName;
                        cfg_AddList.Rows[i + 1]["isApproval"] = item.isApproval;
                    }
                }

                //나머지 빈 줄을 채워준다.
                cfg_AddList.Rows.Add(15 - cfg_AddList.Rows.Count);

                // 스타일
                C1.Win.C1FlexGrid.CellStyle style1 = this.cfg_AddList.Styles.Add("new");
                style1.Font = new System.Drawing.Font("NotoSans", 9F);
                style1.ForeColor = System.Drawing.Color.Black;

                //스타일을 적용수반집합을 선언
                C1.Win.C1FlexGrid.CellRange rg;
                rg = this.cfg_AddList.GetCellRange(1, 0, this.cfg_AddList.Rows.Count - 1, 3);
                rg.Style = this.cfg_AddList.Styles["new"];

                // 스크롤 때문에 width를 줄였을 경우 처리.
                if (cfg_AddList.Rows.Count > 15)
                {
                    cfg_AddList.Cols[1].Width = 117;
                    cfg_AddList.Cols[2].Width = 95;
                    cfg_AddList.Cols[3].Width = 83;
                }
                else
                {
                    cfg_AddList.Cols[1].Width = 127;
                    cfg_AddList.Cols[2].Width = 100;
                    cfg_AddList.Cols[3].Width = 84;
                }

                // The count label follows _list, not the grid rows, so padding rows are never
                // counted.
                lbl_AddListCount.Text = _list.Count.ToString() + " 명";
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Copies each checked row of cfg_Addr with a non-empty fax number into _list, skipping
        /// numbers already picked, and clears every check it visits. The right grid is rebuilt only
        /// if at least one entry was added.
        /// </summary>
        private void pb_Add_Click(object sender, EventArgs e)
        {
            try
            {
                bool isUpdate = false;
                for (int i=1; i<cfg_Addr.Rows.Count; i++)
                {
                    // Check cells come back as booleans, so their text form "True" marks a checked
                    // row; header row 0 is skipped by starting at 1.
                    if ( cfg_Addr.Rows[i][0] != null && cfg_Addr.Rows[i][0].ToString().Equals("True"))
                    {
                        bool overlap = false;
                        for(int j=0; j<_list.Count; j++)
                        {
                            // Compares against the displayed fax text, which already has dashes
                            // from ReceiverInfo.AddDash, and _list stores that same dashed text,
                            // so a repeat pick of the same row is caught.
                            if (_list[j].addrFaxNumber.Equals(cfg_Addr.Rows[i][1]))
                                overlap = true;
                        }

                        if (cfg_Addr.Rows[i][1] != null && !string.IsNullOrEmpty(cfg_Addr.Rows[i][1].ToString()) && !overlap)
                        {
                            AddrList item = new AddrList();
                            // The null tests turn missing cells into empty strings, so later
                            // ToString calls in pb_OK_Click do not meet a null name or company.
                            item.addrFaxNumber = cfg_Addr.Rows[i][1] == null ? string.Empty : cfg_Addr.Rows[i][1].ToString();
                            item.addrComName = cfg_Addr.Rows[i][2] == null ? string.Empty : cfg_Addr.Rows[i][2].ToString();
                            item.addrName = cfg_Addr.Rows[i][3] == null ? string.Empty : cfg_Addr.Rows[i][3].ToString();
                            item.isApproval = cfg_Addr.Rows[i][4] == null ? false : cfg_Addr.Rows[i][4].ToString().Equals("True");

                            _list.Add(item);
                            isUpdate = true;
                        }

                        // Checked rows that were skipped as duplicates are unchecked too, so the
                        // grid shows no leftover ticks after Add.
                        cfg_Addr.Rows[i][0] = false;
                    }
                }
                // Row checks were cleared one by one above, so the select-all box is cleared to
                // match.
                cfg_Addr.SetCellCheck(0, 0, C1.Win.C1FlexGrid.CheckEnum.Unchecked);

                if (isUpdate)
                {
                    ReloadAddList();
                }
            }
            catch (Exception)
            {
                AlertDialog frmInfo = new AlertDialog("주소록", "받는사람 추가 중 오류가 발생하였습니다.(-1)", AlertDialog.AlertType.OK);
                frmInfo.ShowDialog();
            }
        }

        /// <summary>
        /// Removes checked rows of cfg_AddList from _list and then rebuilds the grid. Padding rows
        /// have an empty fax cell and are never removed, even when checked.
        /// </summary>
        private void pb_Remove_Click(object sender, EventArgs e)
        {
            try
            {
                bool isUpdate = false;
                // Walks from the bottom so that each RemoveAt leaves the lower indices still to be
                // visited unchanged. Example: with rows 2 and 4 checked, _list[3] is removed first
                // and then _list[1].
                for (int i = cfg_AddList.Rows.Count - 1; i >= 0; i--)
                {
                    if (cfg_AddList.Rows[i][0] != null && cfg_AddList.Rows[i][1] != null)
                    {
                        if (cfg_AddList.Rows[i][0].ToString().Equals("True") && !string.IsNullOrEmpty(cfg_AddList.Rows[i][1].ToString()))
                        {
                            // Grid row i holds _list[i-1] because row 0 is the header.
                            _list.RemoveAt(i - 1);
                            isUpdate = true;
                        }
                        cfg_AddList.Rows[i][0] = false;
                    }
                }

                if (isUpdate)
                {
                    ReloadAddList();
                }
            }
            catch (Exception)
            {
                AlertDialog frmInfo = new AlertDialog("주소록", "추가된 받는사람 제거 중 오류가 발생하였습니다.(-1)", AlertDialog.AlertType.OK);
                frmInfo.ShowDialog();
            }
        }

        /// <summary>
        /// Keeps the header select-all box and the row boxes in step after a click. A click on the
        /// header box sets or clears every row; a click on a row box clears the header when the row
        /// turned off, and sets it when the number of checked rows equals baseAddrCount.
        /// </summary>
        private void cfg_Addr_Click(object sender, EventArgs e)
        {
            int checkCount = 0;

            try
            {
                C1.Win.C1FlexGrid.C1FlexGrid flexGrid = ((C1.Win.C1FlexGrid.C1FlexGrid)sender);

                // Selection Row, Column
                int selRow = flexGrid.RowSel;
                int selCol = flexGrid.ColSel;

                // Mouse Over Row, Column
                int mouseRow = flexGrid.MouseRow;
                int mouseCol = flexGrid.MouseCol;

                // Check Rectangle 구해오기
                Rectangle rect = flexGrid.GetCellRect(selRow, selCol);

                // Check Range Column이면
                if (mouseRow == 0 && mouseCol == 0)
                {
                    // By the time Click fires, the grid has already toggled the header box, so its
                    // new state decides the direction. Only rows with a non-null fax cell are
                    // checked, which leaves padding rows untouched.
                    if (cfg_Addr.GetCellCheck(0, 0) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                    {
                        for (int r = 1; r < cfg_Addr.Rows.Count; r++)
                        {
                            if (cfg_Addr.Rows[r][1] != null)
                                cfg_Addr.Rows[r][0] = true;
                        }
                    }
                    else
                    {
                        for (int r = 1; r < cfg_Addr.Rows.Count; r++)
                        {
                            cfg_Addr.Rows[r][0] = false;
                        }
                    }
                }
                else if (mouseCol == 0)
                {
                    // Padding rows may have a null check cell and are ignored; the text "False"
                    // means this click just turned the row off.
                    if (cfg_Addr.Rows[mouseRow][mouseCol] != null)
                    {
                        if (cfg_Addr.Rows[mouseRow][mouseCol].ToString().Equals("False"))
                        {
                            cfg_Addr.SetCellCheck(0, 0, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                        }
                        else
                        {
                            for (int r = 1; r < cfg_Addr.Rows.Count; r++)
                            {
                                if (cfg_Addr.Rows[r][mouseCol] != null && cfg_Addr.Rows[r][mouseCol].ToString().Equals("True"))
                                {
                                    checkCount++;
                                }
                            }

                            // Example: 6 entries loaded, and the sixth row is checked, so
                            // checkCount becomes 6, equals baseAddrCount, and the header box turns
                            // on.
                            if (checkCount == baseAddrCount)
                            {
                                cfg_Addr.SetCellCheck(0, 0, C1.Win.C1FlexGrid.CheckEnum.Checked);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Same check-all logic as cfg_Addr_Click, applied to the picked grid.
        /// </summary>
        private void cfg_AddList_Click(object sender, EventArgs e)
        {
            int checkCount = 0;

            try
            {
                C1.Win.C1FlexGrid.C1FlexGrid flexGrid = ((C1.Win.C1FlexGrid.C1FlexGrid)sender);

                // Selection Row, Column
                int selRow = flexGrid.RowSel;
                int selCol = flexGrid.ColSel;

                // Mouse Over Row, Column
                int mouseRow = flexGrid.MouseRow;
                int mouseCol = flexGrid.MouseCol;

                // Check Rectangle 구해오기
                Rectangle rect = flexGrid.GetCellRect(selRow, selCol);

                // Check Range Column이면
                if (mouseRow == 0 && mouseCol == 0)
                {
                    if (cfg_AddList.GetCellCheck(0, 0) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                    {
                        for (int r = 1; r < cfg_AddList.Rows.Count; r++)
                        {
                            if (cfg_AddList.Rows[r][1] != null)
                                cfg_AddList.Rows[r][0] = true;
                        }
                    }
                    else
                    {
                        for (int r = 1; r < cfg_AddList.Rows.Count; r++)
                        {
                            cfg_AddList.Rows[r][0] = false;
                        }
                    }
                }
                else if (mouseCol == 0)
                {
                    if (cfg_AddList.Rows[mouseRow][mouseCol] != null)
                    {
                        if (cfg_AddList.Rows[mouseRow][mouseCol].ToString().Equals("False"))
                        {
                            cfg_AddList.SetCellCheck(0, 0, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                        }
                        else
                        {
                            for (int r = 1; r < cfg_AddList.Rows.Count; r++)
                            {
                                if (cfg_AddList.Rows[r][mouseCol] != null && cfg_AddList.Rows[r][mouseCol].ToString().Equals("True"))
                                {
                                    checkCount++;
                                }
                            }

                            // Here the full count is _list.Count, since this grid shows exactly
                            // the picked entries.
                            if (checkCount == _list.Count)
                            {
                                cfg_AddList.SetCellCheck(0, 0, C1.Win.C1FlexGrid.CheckEnum.Checked);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The title bar panel acts as the drag handle for the borderless form.
        /// </summary>
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            formMove = true;
            start_point = new Point(e.X, e.Y);
        }

        private void panel2_MouseUp(object sender, MouseEventArgs e)
        {
            formMove = false;
        }

        /// <summary>
        /// Runs for every mouse move; the form is only moved between MouseDown and MouseUp.
        /// </summary>
        private void panel2_MouseMove(object sender, MouseEventArgs e)
        {
            if (formMove)
            {
                Point point = PointToScreen(e.Location);
                // The form's top-left is set to the cursor's screen point minus the grab offset.
                // Example: grabbed at (100, 10) and the cursor maps to screen (600, 300), so the
                // form moves to (500, 290).
                Location = new Point(point.X - this.start_point.X, point.Y - this.start_point.Y);
            }
        }

        /// <summary>
        /// Same border drawing as the Favor tab, for the Recent tab.
        /// </summary>
        private void pn_AddrRecent_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Rectangle rec = this.ClientRectangle;
                rec.Width = pn_AddrRecent.Width;
                rec.Height = pn_AddrRecent.Height;

                // border color를 변경해준다.
                ControlPaint.DrawBorder(e.Graphics, rec, Color.FromArgb(234, 234, 234), ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        private void pn_AddrConfirm_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Rectangle rec = this.ClientRectangle;
                rec.Width = pn_AddrConfirm.Width;
                rec.Height = pn_AddrConfirm.Height;

                // border color를 변경해준다.
                ControlPaint.DrawBorder(e.Graphics, rec, Color.FromArgb(234, 234, 234), ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Recent tab label; like the other tabs, the panel click below does the same thing.
        /// </summary>
        private void lbl_AddrRecent_Click(object sender, EventArgs e)
        {
            try
            {
                SetControls(AddrType.Recent);
            }
            catch (Exception)
            {
            }
        }

        private void lbl_AddrConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                SetControls(AddrType.Confirm);
            }
            catch (Exception)
            {
            }
        }

        private void pn_AddrRecent_Click(object sender, EventArgs e)
        {
            try
            {
                SetControls(AddrType.Recent);
            }
            catch (Exception)
            {
            }
        }

        private void pn_AddrConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                SetControls(AddrType.Confirm);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Re-runs the current tab's request with the entered keyword. Only Confirm and Dept are
        /// handled here, and SetControls shows the search button only on those two tabs.
        /// </summary>
        private void pb_Search_Click(object sender, EventArgs e)
        {
            try
            {
                string value = textBox_SearchValue.text;
                // Requires a real keyword, because the request methods drop the filter for empty
                // or placeholder text and would return the unfiltered list.
                if (value.Equals("검색어를 입력하세요.") || string.IsNullOrEmpty(value))
                {
                    AlertDialog frmInfo = new AlertDialog("주소록", "검색어를 입력하세요.", AlertDialog.AlertType.OK);
                    frmInfo.ShowDialog();
                    return;
                }

                AddrData list = null;
                // Reuses the same Call* methods as LoadData; they read the keyword and field
                // straight from the controls.
                switch (_type)
                {
                    case AddrType.Confirm:
                        if (!CallConfirmAddr(out list))
                            return;
                        break;
                    case AddrType.Dept:
                        if (!CallDeptAddr(out list))
                            return;
                        break;
                }
                ReloadAddr(list.list);
            }
            catch (Exception)
            {
            }
        }
    }
}
