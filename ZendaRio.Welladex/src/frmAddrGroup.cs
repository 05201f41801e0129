/*
 * Lets the user pick address-book groups fetched from the server and adds each group's fax
 * recipients to the bulk receiver list kept by ReceiverInfo. On load the grid is set up, a
 * "getGroupList" request is serialized to JSON, encrypted with ClsAES256 and sent through
 * ClsRestAPI, and the decrypted answer fills one row per group. Column 0 holds check states, and
 * clicking the header cell copies its state to every row. On OK the checked rows are compared with
 * the bulk list, duplicates are unchecked if the user agrees, and each remaining group's
 * recipients are fetched with a second "addRecvList" request. The title panel's mouse handlers let
 * the borderless window be dragged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Newtonsoft.Json;
using ZendaRio.Welladex.Models;

namespace ZendaRio.Welladex
{
    public partial class frmAddrGroup : Form
    {
        /// <summary>
        /// True only between a mouse-down and mouse-up on pn_Top; MouseMove repositions the form
        /// only while it is set.
        /// </summary>
        private bool formMove = false;
        /// <summary>
        /// Cursor position inside pn_Top at mouse-down, so the form keeps the same offset from the
        /// cursor while dragged.
        /// </summary>
        private Point start_point = new Point(0, 0);
        public List<AddrGroupList> _GroupList = new List<AddrGroupList>();
        public frmAddrGroup()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// FormBorderStyle is None, so this draws a one-pixel frame in the title panel's colour.
        /// Width - 1 and Height - 1 keep the right and bottom edges inside the form: at 643x660 the
        /// last drawn pixels are x = 642 and y = 659.
        /// </summary>
        private void frmAddrGroup_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                var borderColor = Color.FromArgb(36, 48, 69);
                Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
                Pen pen = new Pen(borderColor);
                e.Graphics.DrawRectangle(pen, rect);

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Closes without setting DialogResult, so a caller using ShowDialog gets Cancel.
        /// </summary>
        private void pb_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pb_Cancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Needs at least one checked row, then sets duplicates aside, adds the rest to
        /// ReceiverInfo and returns OK. Any exception ends the handler silently with the dialog
        /// still open, and groups added before the failure stay added.
        /// </summary>
        private void pb_OK_Click(object sender, EventArgs e)
        {
            try
            {
                bool b_Check = false;

                // Row 0 is the fixed header, so every scan starts at row 1.
                for (int f = 1; f < cfg_Addr.Rows.Count; f++)
                {
                    // Check values are compared as text "True"; padding rows hold null and are
                    // skipped.
                    if (cfg_Addr.Rows[f][0] != null && cfg_Addr.Rows[f][0].ToString().Equals("True"))
                    {
                        b_Check = true;
                        break;
                    }
                }

                if (!b_Check)
                {
                    AlertDialog alert = new AlertDialog("주소록", "추가할 주소록 목록을 선택해주세요.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();

                    return;
                }


                // Counts checked rows whose GroupKey already appears in the bulk list, at most
                // once per row because of the break. Example: three checked rows, two keys already
                // present, gives 2.
                int n_DupCount = 0;

                for (int f = 1; f < cfg_Addr.Rows.Count; f++)
                {
                    if (cfg_Addr.Rows[f][0] != null && cfg_Addr.Rows[f]["GroupKey"] != null && cfg_Addr.Rows[f][0].ToString().Equals("True"))
                    {
                        var bulkList = ReceiverInfo.GetBulkReceiverList();

                        for (int j = 0; j < bulkList.Count; j++)
                        {
                            if (bulkList[j].groupKey.Equals(cfg_Addr.Rows[f]["GroupKey"].ToString()))
                            {
                                n_DupCount++;
                                break;
                            }
                        }
                    }
                }

                if (n_DupCount > 0)
                {
                    AlertDialog alert = new AlertDialog("주소록", "이미 추가된 항목이 " + n_DupCount.ToString() + "개 있습니다.\n중복된 항목을 제외하고 추가하시겠습니까?", AlertDialog.AlertType.OKCANCLE);


                    if (DialogResult.OK != alert.ShowDialog())
                    {
                        return;
                    }

                    // Cancelling returns before this pass. Otherwise it unchecks each duplicate
                    // row so the final loop skips it.
                    for (int f = 1; f < cfg_Addr.Rows.Count; f++)
                    {
                        if (cfg_Addr.Rows[f][0] != null && cfg_Addr.Rows[f]["GroupKey"] != null && cfg_Addr.Rows[f][0].ToString().Equals("True"))
                        {
                            var bulkList = ReceiverInfo.GetBulkReceiverList();

                            for (int j = 0; j < bulkList.Count; j++)
                            {
                                if (bulkList[j].groupKey.Equals(cfg_Addr.Rows[f]["GroupKey"].ToString()))
                                {
                                    cfg_Addr.Rows[f][0] = false;
                                    break;
                                }
                            }
                        }
                    }
                }

                // Builds one BulkReceiverData per row still checked. The file name joins the
                // displayed type and group name, e.g. type "부서" and name "Sales" give "부서-Sales".
                for (int f = 1; f < cfg_Addr.Rows.Count; f++)
                {
                    if (cfg_Addr.Rows[f][0] != null && cfg_Addr.Rows[f]["GroupKey"] != null && cfg_Addr.Rows[f][0].ToString().Equals("True"))
                    {
                        BulkReceiverData data = new BulkReceiverData();
                        data.groupKey = cfg_Addr.Rows[f]["GroupKey"].ToString();
                        data.fileName = cfg_Addr.Rows[f]["Type"].ToString() + "-" + cfg_Addr.Rows[f]["GroupName"].ToString();
                        // FaxNumberCount goes through int.Parse; a value that is not a number
                        // throws into the catch below.
                        data.receiver = GetReceiverData(data.groupKey, cfg_Addr.Rows[f]["Type"].ToString(), int.Parse(cfg_Addr.Rows[f]["FaxNumberCount"].ToString()));
                        data.bulkCount = data.receiver.Count;

                        // A group whose fetch returned no recipients, including a failed fetch, is
                        // not added.
                        if (data.receiver.Count > 0)
                        {
                            ReceiverInfo.AddBulkReceiver(data);
                        }
                    }
                }

                // Set before Close so the caller's ShowDialog returns OK.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fetches the fax recipients of one group. Returns an empty list when the call fails, the
        /// server does not answer retCode "10" or an exception is thrown.
        /// </summary>
        private List<ReceiverData> GetReceiverData(string groupKey, string groupType, int addrCount)
        {
            try
            {
                List<ReceiverData> receiverList = new List<ReceiverData>();

                //받는사람정보조회
                AddrListReqData req = new AddrListReqData();
                req.actionType = "addRecvList";
                req.groupKey = groupKey;
                // The grid holds the displayed type name, so it is mapped back to the server key;
                // an unknown name gives an empty string.
                req.groupType = GetGroupTypeKey(groupType);
                req.totalAddrCount = addrCount;

                // Requests travel as AES-encrypted JSON bytes, and the answer is decrypted,
                // decoded as UTF-8 and then deserialized.
                byte[] bytesRequest = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(req));

                byte[] bytesResponse = null;
                string reason = string.Empty;

                bool b_RetAPI = true;

                using (ClsRestAPI restAPI = new ClsRestAPI())
                {
                    // RestExecute's return value reports success, and the response bytes come back
                    // through the out parameter.
                    b_RetAPI = restAPI.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/addr/common", AccountConfig.SESSION_PCAPPTOKEN, bytesRequest, out bytesResponse, out reason);
                }

                if (b_RetAPI)
                {
                    AddrListResData res = JsonConvert.DeserializeObject<AddrListResData>(Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesResponse)));

                    // Only retCode "10" is read as success; any other code leaves the list empty.
                    if (res.retCode.Equals("10"))
                    {
                        for (int i = 0; i < res.addrInfo.recvList.Count; i++)
                        {
                            ReceiverData rcvData = new ReceiverData();
                            rcvData.comName = res.addrInfo.recvList[i].recvComName;
                            rcvData.userName = res.addrInfo.recvList[i].recvUserName;
                            rcvData.faxNumber = res.addrInfo.recvList[i].recvFaxNumber;
                            // Only recipients from "appr" groups get needApproval false; dept,
                            // private and unmapped groups get true.
                            rcvData.needApproval = !req.groupType.Equals("appr");
                            receiverList.Add(rcvData);
                        }
                    }
                }

                return receiverList;
            }
            catch (Exception ex)
            {
                return new List<ReceiverData>();
            }
        }

        private void frmAddrGroup_Load(object sender, EventArgs e)
        {
            try
            {
                // Must run before ReloadAddr, which relies on Rows.Fixed being 1 when it clears
                // old rows.
                AddrGridInit();

                // 주소록 리스트 조회API
                CommonReqData reqGroup = new CommonReqData();
                reqGroup.actionType = "getGroupList";

                byte[] bytesRequestGroup = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(reqGroup));
                byte[] bytesResponseGroup = null;
                string strReasonGroup = string.Empty;

                bool b_RetAPIGroup = true;

                using (ClsRestAPI restAPI = new ClsRestAPI())
                {
                    b_RetAPIGroup = restAPI.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/addr/common", AccountConfig.SESSION_PCAPPTOKEN, bytesRequestGroup, out bytesResponseGroup, out strReasonGroup);
                }

                // When RestExecute reports failure, no alert is shown and the grid keeps only its
                // header row.
                if (b_RetAPIGroup)
                {
                    AddrGroupResData resGroup = JsonConvert.DeserializeObject<AddrGroupResData>(Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(bytesResponseGroup)));

                    if (resGroup.retCode.Equals("10"))
                    {
                        ReloadAddr(resGroup.list);
                    }
                    else
                    {
                        // A non-"10" code shows the server's userMsg inside the alert.
                        AlertDialog alert = new AlertDialog("주소록", "주소록을 불러오는 중 오류가 발생하였습니다.\n(" + resGroup.userMsg + ")", AlertDialog.AlertType.OK);
                        alert.ShowDialog();
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed decryption or parse, shows the same alert with
                // the fixed code -1.
                AlertDialog alert = new AlertDialog("주소록", "주소록을 불러오는 중 오류가 발생하였습니다.\n(-1)", AlertDialog.AlertType.OK);
                alert.ShowDialog();
            }
        }

        public void AddrGridInit()
        {
            try
            {
                // 그리드 초기화 (해더 라인 조정하는 부분)
                cfg_Addr.Rows.Fixed = 1;
                // The header cell (0,0) holds a check box that cfg_Addr_Click uses as select-all.
                cfg_Addr.SetCellCheck(0, 0, CheckEnum.Unchecked);

                CellStyle fixedStyle = cfg_Addr.Styles.Fixed;
                fixedStyle.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                fixedStyle.Border.Color = System.Drawing.Color.FromArgb(200, 200, 200);

                var hStyle = cfg_Addr.Styles.Highlight;
                hStyle.Clear();
                hStyle.BackColor = Color.FromArgb(242, 248, 255);

                cfg_Addr.Rows.DefaultSize = 29;
                cfg_Addr.Rows[0].Height = 33;

                // Column 0's header keeps only the check box, so captions are set for columns 1 to
                // 3.
                cfg_Addr[0, 1] = "구분";
                cfg_Addr[0, 2] = "명칭";
                cfg_Addr[0, 3] = "건수";
            }
            catch (Exception ex)
            {
            }
        }
        private void ReloadAddr(List<AddrGroupList> list)
        {
            try
            {
                int fixCnt = cfg_Addr.Rows.Fixed;
                int rowCnt = cfg_Addr.Rows.Count;

                // Removes every data row and keeps the header, so a reload never appends to old
                // rows.
                if (rowCnt > fixCnt)
                {
                    cfg_Addr.Rows.RemoveRange(fixCnt, rowCnt - fixCnt);
                }

                if (list != null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        AddrGroupList item = list[i];

                        cfg_Addr.Rows.Add();
                        // Data rows start at 1 because row 0 is the header.
                        cfg_Addr.Rows[i + 1]["Check"] = false;
                        cfg_Addr.Rows[i + 1]["Type"] = GetGroupTypeName(item.groupType);
                        cfg_Addr.Rows[i + 1]["GroupName"] = item.groupName;
                        cfg_Addr.Rows[i + 1]["FaxNumberCount"] = item.addrCount;
                        cfg_Addr.Rows[i + 1]["GroupKey"] = item.groupKey;
                    }
                }

                // Pads the grid to 10 rows, header included. Example: 4 groups give 5 rows, so 5
                // empty rows are added. Their cells stay null, which the checks in pb_OK_Click
                // skip.
                int n_Row = 10;    // 표시할 최소 줄수
                if (cfg_Addr.Rows.Count < n_Row)
                {
                    cfg_Addr.Rows.Add(n_Row - cfg_Addr.Rows.Count);
                }

                CellStyle DefaultStyle = cfg_Addr.Styles.Add("new");
                DefaultStyle.Font = new System.Drawing.Font("NotoSans", 9F);
                DefaultStyle.ForeColor = Color.Black;

                // Applies the "new" style to rows 1 to the last row in columns 0 to 3, padding
                // rows included.
                CellRange defaultCR = cfg_Addr.GetCellRange(1, 0, cfg_Addr.Rows.Count - 1, 3);
                defaultCR.Style = cfg_Addr.Styles["new"];

                // With 10 rows or fewer, column 3 is 100 wide; with more rows it is 84, 16 pixels
                // narrower.
                if (cfg_Addr.Rows.Count <= n_Row)
                {
                    cfg_Addr.Cols[1].Width = 100;
                    cfg_Addr.Cols[2].Width = 178;
                    cfg_Addr.Cols[3].Width = 100;
                }
                else
                {
                    cfg_Addr.Cols[1].Width = 100;
                    cfg_Addr.Cols[2].Width = 178;
                    cfg_Addr.Cols[3].Width = 84;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void cfg_Addr_Click(object sender, EventArgs e)
        {
            int n_Click_Count = 0;    // 클릭된 체크박스 카운트

            try
            {
                int _RowSel = ((C1FlexGrid)sender).RowSel;
                int _ColSel = ((C1FlexGrid)sender).ColSel;

                int row = ((C1FlexGrid)sender).MouseRow;
                int col = ((C1FlexGrid)sender).MouseCol;

                Rectangle rect = ((C1FlexGrid)sender).GetCellRect(_RowSel, _ColSel);

                // MouseRow and MouseCol give the clicked cell; (0,0) is the select-all box.
                if (row == 0 && col == 0)
                {
                    //all を選択した場合
                    if (cfg_Addr.GetCellCheck(0, 0) == CheckEnum.Checked)
                    {
                        // Copies the header state to every row from 1, padding rows included;
                        // pb_OK_Click still skips those because their GroupKey is null.
                        for (int i = 1; i < cfg_Addr.Rows.Count; i++)
                        {
                            cfg_Addr.Rows[i][0] = true;
                        }
                    }
                    //all を選択解除した場合
                    else
                    {
                        for (int i = 1; i < cfg_Addr.Rows.Count; i++)
                        {
                            cfg_Addr.Rows[i][0] = false;
                        }
                    }
                }
                else if (col == 0 && cfg_Addr.Rows[row][col] != null)
                {
                    // Clearing any row also clears the select-all box.
                    if (cfg_Addr.Rows[row][col].ToString().Equals("False"))
                    {
                        cfg_Addr.SetCellCheck(0, 0, CheckEnum.Unchecked);
                    }
                    else
                    {
                        for (int i = 1; i < cfg_Addr.Rows.Count; i++)
                        {
                            if (cfg_Addr.Rows[i][col] != null && cfg_Addr.Rows[i][col].ToString().Equals("True"))
                            {
                                n_Click_Count++;
                            }
                        }

                        // The header is checked only when every non-header row reads True. Padding
                        // rows count too: with 3 groups in a 10-row grid, all 9 rows must be True.
                        if (n_Click_Count == cfg_Addr.Rows.Count - 1)
                        {
                            cfg_Addr.SetCellCheck(0, 0, CheckEnum.Checked);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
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
                // Moves the form by how far the cursor has moved since mouse-down. Example:
                // pressed at (50,10) and now at (60,15), the form moves 10 right and 5 down.
                Point p = this.PointToScreen(e.Location);
                this.Location = new Point(p.X - start_point.X, p.Y - start_point.Y);
            }
        }
        /// <summary>
        /// Maps a server group key to the Korean label shown in the grid. GetGroupTypeKey reverses
        /// it, and "undefined" maps back to an empty key.
        /// </summary>
        private string GetGroupTypeName(string groupType)
        {
            try
            {
                switch (groupType)
                {
                    case "appr":
                        return "승인";
                    case "dept":
                        return "부서";
                    case "private":
                        return "개인";
                    default:
                        return "undefined";
                }
            }
            catch (Exception ex)
            {
                return "undefined";
            }
        }

        /// <summary>
        /// Inverse of GetGroupTypeName; any label it doesn't know, "undefined" included, gives an
        /// empty string.
        /// </summary>
        private string GetGroupTypeKey(string groupType)
        {
            try
            {
                switch (groupType)
                {
                    case "승인":
                        return "appr";
                    case "부서":
                        return "dept";
                    case "개인":
                        return "private";
                    default:
                        return string.Empty;
                }
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }
    }
}
