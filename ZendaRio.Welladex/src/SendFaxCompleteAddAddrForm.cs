/*
 * Shows the receivers of a finished fax send that are not yet in the address book, each as a row
 * with a tick box, and saves the ticked rows into the address-book group picked in the combo box.
 * The grid cells are the only state shared between loading, tick handling and saving; save reads
 * back what ReLoadReceiver wrote. Each entry is sent as a JSON request, AES-encrypted, through
 * ClsRestAPI. Leaving the view raises SetFormEvent and then disposes the control. A web-token
 * failure raises LogoutEvent instead.
 */
using C1.Win.C1FlexGrid;
using Newtonsoft.Json;
using ZendaRio.Welladex.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    public partial class SendFaxCompleteAddAddrForm : UserControl
    {
        /// <summary>
        /// Raised to ask the host to switch the main view; every exit path in this control passes
        /// eMF_FaxSend, the account's send type and false.
        /// </summary>
        public delegate void SetFormHandler(ClsMisc.MainFormType form,string sendType, bool bChangLocation);
        public event SetFormHandler SetFormEvent;
        /// <summary>
        /// Raised with false when building the web token reports code 80 or 81, after the user has
        /// acknowledged the alert.
        /// </summary>
        public delegate void LogoutHandler(bool checkLogout);
        public event LogoutHandler LogoutEvent;

        /// <summary>
        /// UserPaint, AllPaintingInWmPaint and DoubleBuffer together make the control paint
        /// off-screen during WM_PAINT, which reduces flicker over the background image.
        /// </summary>
        public SendFaxCompleteAddAddrForm()
        {
            InitializeComponent();
            
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// The host is told to switch views before this control disposes itself. Any exception is
        /// swallowed, so the view stays as it is.
        /// </summary>
        private void pb_GoSendFax_Click(object sender, EventArgs e)
        {
            try
            {
                SetFormEvent(ClsMisc.MainFormType.eMF_FaxSend, AccountConfig.WEBFAX_FAX_SENDTYPE, false);
                Dispose();
            }
            catch (Exception ex)
            {
                return;
            }
        }

        /// <summary>
        /// Opens the web view in Chrome through an SSO page. The tk value is the AES-encrypted
        /// current-millisecond timestamp joined to the web token, and btype is 2.
        /// </summary>
        private void pb_GoSendBox_Click(object sender, EventArgs e)
        {
            try
            {
                int nRetCode = 0;
                // MakeWebToken fills nRetCode through its out parameter. The encrypted token is
                // built before the code is checked, but it is only used when neither 80 nor 81
                // comes back.
                string sToken = ClsAES256.Encrypt(ClsUtil.NowDateTimeMillisecond + ClsMisc.MakeWebToken(out nRetCode));
                string sURLParam = "?tk=" + sToken + "&btype=" + "2";

                // Codes 80 and 81 each show their own alert, log out and return without launching
                // the browser. Any other code continues to the launch.
                if (nRetCode == 80)
                {
                    AlertDialog diag = new AlertDialog("로그인 만료", "토큰이 만료되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                    diag.ShowDialog();
                    LogoutEvent(false);
                    return;

                }
                else if(nRetCode == 81)
                {
                    AlertDialog diag = new AlertDialog("로그인 만료", "다른 기기에서 로그인되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                    diag.ShowDialog();
                    LogoutEvent(false);
                    return;
                }

                System.Diagnostics.Process.Start("chrome.exe", FaxConfig.WEBFAX_WEB_IP + "/bizweb/AppSSO.html" + sURLParam);
            }
            catch (Exception ex)
            {
                return;
            }
        }
        /// <summary>
        /// The order matters: CreateFlexGrid sets the single fixed header row that ReLoadReceiver
        /// keeps when it clears the data rows.
        /// </summary>
        private void SendFaxCompleteAddAddrForm_Load(object sender, EventArgs e)
        {
            try
            {
                FlexGridInit();
                CreateFlexGrid();
                ReLoadReceiver();
            }
            catch (Exception ex)
            {
                return;
            }
        }
        #region +Receiver
        /// <summary>
        /// Registers two named cell styles and paints the grid area below the last row white.
        /// </summary>
        private void FlexGridInit()
        {
            try
            {
                CellStyle style1 = cfg_Receiver.Styles.Add("CellCenter");
                style1.TextAlign = TextAlignEnum.CenterCenter;

                CellStyle styleH = cfg_Receiver.Styles.Add("CellBackColorHeader1");
                styleH.BackColor = Color.FromArgb(234, 234, 234);
                styleH.TextAlign = TextAlignEnum.CenterCenter;

                cfg_Receiver.Styles.EmptyArea.BackColor = Color.FromArgb(255, 255, 255);

            }
            catch (Exception ex)
            {
                return;
            }
        }
        /// <summary>
        /// Row 0 becomes the header. Its cell (0,0) holds the select-all tick box that
        /// cfg_Receiver_Click reads and updates. Columns 1 to 3 get their captions, and every row,
        /// header included, is 27 pixels high.
        /// </summary>
        private void CreateFlexGrid()
        {
            try
            {
                cfg_Receiver.Rows.Fixed = 1;
                cfg_Receiver.SetCellCheck(0, 0, CheckEnum.Unchecked);
                CellStyle style1 = cfg_Receiver.Styles.Fixed;
                style1.BackColor = Color.FromArgb(240, 240, 240);
                style1.Border.Color = Color.FromArgb(200, 200, 200);

                CellStyle style2 = cfg_Receiver.Styles.Highlight;
                style2.Clear();
                style2.BackColor = Color.FromArgb(242, 248, 255);

                cfg_Receiver.Rows.DefaultSize = 27;
                cfg_Receiver.Rows[0].Height = 27;
                cfg_Receiver[0, 1] = "팩스번호";
                cfg_Receiver[0, 2] = "회사";
                cfg_Receiver[0, 3] = "이름";
            }
            catch (Exception ex)
            {
                return;
            }
        }
        /// <summary>
        /// Rebuilds the data rows from the not-in-address-book list. The grid always shows at least
        /// four data rows, with unused rows left empty, and grows by one row per entry beyond four.
        /// </summary>
        public void ReLoadReceiver()
        {
            try
            {
                int fixedRows = cfg_Receiver.Rows.Fixed;
                int rowCount = cfg_Receiver.Rows.Count;
                // Only rows below the fixed header are removed, so the header captions and the
                // select-all box survive a reload.
                if (rowCount > fixedRows) { cfg_Receiver.Rows.RemoveRange(fixedRows, rowCount - fixedRows); }
                // After clearing, Rows.Count equals the one fixed row, so this adds 4 rows and
                // gives 5 in total: rows 1 to 4 for data.
                cfg_Receiver.Rows.Add(5 - cfg_Receiver.Rows.Count);

                List<NotInAddrData> receivNotAddrList = ReceiverInfo.GetNotInAddrReceiverList();
                int receivNotAddrListCount = receivNotAddrList.Count();
                int nCount = 1;

                for (int i = 0; i < receivNotAddrList.Count; i++)
                {
                    // Example: with 6 entries, entries 1 to 4 fill the existing rows, and entries
                    // 5 and 6 each add a row first, so the grid ends with 7 rows.
                    if (nCount > 4)
                    {
                        cfg_Receiver.Rows.Add();
                    }

                    // Cells are written by column name, while the click and save code read them by
                    // index 0 to 3. They rely on Check, FaxNumber, ComName and Name being in that
                    // order.
                    cfg_Receiver.Rows[nCount]["Check"] = false;
                    // AddDash formats the number for display. pb_Save_Click strips the dashes
                    // again before sending.
                    cfg_Receiver.Rows[nCount]["FaxNumber"] = ReceiverInfo.AddDash(receivNotAddrList[i].recvFaxNumber);
                    cfg_Receiver.Rows[nCount]["ComName"] = receivNotAddrList[i].recvComName;
                    cfg_Receiver.Rows[nCount]["Name"] = receivNotAddrList[i].recvUserName;
                    nCount++;
                }
                CellStyle style2 = cfg_Receiver.Styles.Add("new");
                style2.Font = new Font("NotoSans", 9);
                style2.ForeColor = Color.Black;

                // The "new" style covers every non-header row across columns 0 to 3, including
                // empty padding rows.
                CellRange newRng = cfg_Receiver.GetCellRange(1, 0, cfg_Receiver.Rows.Count - 1, 3);
                newRng.Style = cfg_Receiver.Styles["new"];

                // With more than five entries, column 3 is 16 pixels narrower (194 instead of
                // 210). Columns 1 and 2 keep the same widths in both cases.
                if (receivNotAddrListCount > 5)
                {
                    cfg_Receiver.Cols[1].Width = 260;
                    cfg_Receiver.Cols[2].Width = 210;
                    cfg_Receiver.Cols[3].Width = 194;
                }
                else
                {
                    cfg_Receiver.Cols[1].Width = 260;
                    cfg_Receiver.Cols[2].Width = 210;
                    cfg_Receiver.Cols[3].Width = 210;
                }
            }
            catch (Exception ex)
            {
                return;
            }
        }
        /// <summary>
        /// Keeps the header tick box and the row tick boxes in step. The mouse position decides the
        /// case, and MouseRow and MouseCol are read after the grid has already toggled the clicked
        /// box.
        /// </summary>
        private void cfg_Receiver_Click(object sender, EventArgs e)
        {
            int chkCount = 0;
            try
            {
                int nRow = ((C1FlexGrid)sender).RowSel;
                int nCol = ((C1FlexGrid)sender).ColSel;
                int nMouseRow = ((C1FlexGrid)sender).MouseRow;
                int nMouseCol = ((C1FlexGrid)sender).MouseCol;

                Rectangle r = ((C1FlexGrid)sender).GetCellRect(nRow, nCol);

                #region + Check Column Function

                // A click on the header box copies its new state down. Checking ticks only rows
                // that allow editing, while unchecking clears every data row.
                if (nMouseRow == 0 && nMouseCol == 0)
                {
                    if (cfg_Receiver.GetCellCheck(0, 0) == CheckEnum.Checked)
                    {
                        for (int i = 1; i < cfg_Receiver.Rows.Count; i++)
                        {
                            if (cfg_Receiver.Rows[i].AllowEditing)
                            {
                                cfg_Receiver.Rows[i][0] = true;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 1; i < cfg_Receiver.Rows.Count; i++)
                        {
                            cfg_Receiver.Rows[i][0] = false;
                        }
                    }
                }

                else if (nMouseCol == 0)
                {
                    // Empty padding rows hold null in column 0 and are ignored here.
                    if (cfg_Receiver.Rows[nMouseRow][0] != null)
                    {
                        // Unticking any row also unticks the header box.
                        if ((cfg_Receiver.Rows[nMouseRow][nMouseCol]).ToString().Equals("False")) 
                        {
                            cfg_Receiver.SetCellCheck(0, 0, CheckEnum.Unchecked);
                        }
                        else
                        {
                            for (int i = 1; i < cfg_Receiver.Rows.Count; i++)
                            {
                                if (cfg_Receiver.Rows[i][nMouseCol] != null)
                                {
                                    if ((cfg_Receiver.Rows[i][nMouseCol]).ToString().Equals("True"))
                                    {
                                        chkCount++;
                                    }
                                }
                            }

                            // The header box is ticked again only when every non-header row holds
                            // True. Example: 5 rows means 4 ticked rows are needed.
                            if (chkCount == cfg_Receiver.Rows.Count - 1)
                            {
                                cfg_Receiver.SetCellCheck(0, 0, CheckEnum.Checked);
                            }
                        }
                    }
                }
                #endregion + Check Column Function

            }
            catch (Exception ex)
            {
                return;
            }
        }
        #endregion +Receiver

        private void pb_Close_Click(object sender, EventArgs e)
        {
            try
            {
                SetFormEvent(ClsMisc.MainFormType.eMF_FaxSend, AccountConfig.WEBFAX_FAX_SENDTYPE, false);
                Dispose();
            }
            catch (Exception ex)
            {
                return;
            }
        }

        /// <summary>
        /// Validates the input in two steps before any request is sent. If nothing is ticked, or no
        /// group is chosen, an alert is shown and nothing is saved.
        /// </summary>
        private void pb_Save_Click(object sender, EventArgs e)
        {
            try
            {
                AddUserAddrReqData requestData;
                bool bChecked = false;

                for (int i = 1; i < cfg_Receiver.Rows.Count; i++)
                {
                    if (cfg_Receiver.Rows[i][0] != null && ((cfg_Receiver.Rows[i][0]).ToString().Equals("True")))
                    {
                        bChecked = true;
                        break;
                    }
                }

                if (!bChecked)
                {
                    AlertDialog diag = new AlertDialog("주소록저장", "저장할 항목을 선택해주세요.", AlertDialog.AlertType.OK);
                    diag.ShowDialog();
                    return;
                }


                // GetSelectedGroupKey returns "-1" when no usable group is selected. The same key
                // is reused for every request.
                if (cbBox_UserGroup.GetSelectedGroupKey().Equals("-1"))
                {
                    AlertDialog diag = new AlertDialog("주소록저장", "주소록 그룹을 선택해주세요.", AlertDialog.AlertType.OK);
                    diag.ShowDialog();
                    return;
                }

                for (int i = 1; i < cfg_Receiver.Rows.Count; i++)
                {
                    if ((cfg_Receiver.Rows[i][0] != null) && ((cfg_Receiver.Rows[i][0]).ToString().Equals("True")))
                    {
                        // This skips padding rows that the select-all box can tick although they
                        // have no fax number.
                        if (cfg_Receiver.Rows[i][1] != null)
                        {
                            requestData = new AddUserAddrReqData();

                            requestData.actionType = "addUserAddr";
                            requestData.groupKey = cbBox_UserGroup.GetSelectedGroupKey();
                            // Rows passing the check above always have a fax number. Company and
                            // name stay null when their cells are empty.
                            requestData.addrFaxNumber = (cfg_Receiver.Rows[i][1] != null) ? (cfg_Receiver.Rows[i][1]).ToString().Replace("-", "") : string.Empty;
                            requestData.addrComName = (cfg_Receiver.Rows[i][2] != null) ? (cfg_Receiver.Rows[i][2]).ToString() : null;
                            requestData.addrUserName = (cfg_Receiver.Rows[i][3] != null) ? (cfg_Receiver.Rows[i][3]).ToString() : null;

                            // Each ticked row is sent as its own request; a refused one keeps the view open.
                            if (!CallAddUserAddr(requestData))
                            {
                                AlertDialog diag = new AlertDialog("주소록저장", "주소록 저장에 실패했습니다.", AlertDialog.AlertType.OK);
                                diag.ShowDialog();
                                return;
                            }
                        }
                    }
                }

                // The host is told to switch views only after every ticked row has been accepted.
                SetFormEvent(ClsMisc.MainFormType.eMF_FaxSend, AccountConfig.WEBFAX_FAX_SENDTYPE, false);
                Dispose();
            }
            catch (Exception ex)
            {
                return;
            }
        }

        /// <summary>
        /// Returns true only when the transport call succeeds and the decrypted JSON reply has
        /// retCode "10". A transport failure, any other code, or any exception (bad decryption or
        /// JSON, for example) gives false.
        /// </summary>
        private bool CallAddUserAddr(AddUserAddrReqData requestData)
        {
            try
            {
                string sJson = JsonConvert.SerializeObject(requestData);
                byte[] encryptedBytes = ClsAES256.EncryptToBytes(sJson);
                byte[] resData = null;
                bool bRet;
                string sResMsg = string.Empty;

                // The ClsRestAPI instance is disposed as soon as the call returns. Only bRet and
                // resData are used afterwards, and the message in sResMsg is not read.
                using (ClsRestAPI RestAPI = new ClsRestAPI())
                {
                    bRet = RestAPI.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/addr/user", AccountConfig.SESSION_PCAPPTOKEN, encryptedBytes, out resData, out sResMsg);
                }

                if (bRet)
                {
                    string responsedString = Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(resData));
                    CommonRetData retData = JsonConvert.DeserializeObject<CommonRetData>(responsedString);
                    if (retData.retCode.Equals("10"))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
