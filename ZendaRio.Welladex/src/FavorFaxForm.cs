/*
 * Builds a list of documents converted to fax pages and registers that list with the server as a
 * favourite fax. On load the control styles and titles the grid, fills it from
 * DocFileInfo.GetDocFileList and subscribes to elevated drag-drop for the grid's window. Files
 * arrive through the add button or drag-drop, which both call FileUpload, or through
 * AddTIFWithArgos, which can run a detection step before handing the file to TIFMonitor. Remove,
 * reorder and upload paths change the shared DocFileInfo list and then call ReLoadSendDoc, which
 * rebuilds every grid row from that list. Grid rows are tied to list entries by row position or by
 * the file name in column 1. Registering sends the subject, TIF string and page count as
 * AES-encrypted JSON and then clears all documents.
 */
using C1.Win.C1FlexGrid;
using Newtonsoft.Json;
using ZendaRio.Welladex.Models;
using ZendaRio.Welladex.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// Row 0 of cfg_SendDoc is the header, and its cell (0,0) holds the select-all check box. Data
    /// rows start at 1, and column 0 of each holds a bool check value. The grid's named columns
    /// "Check", "fileName" and "filePages" are used by ReLoadSendDoc and the order handlers.
    /// </summary>
    public class FavorFaxForm : UserControl
    {
        private delegate void DelegateDataLoad();
        /// <summary>
        /// One dialog instance serves every add click. Its filter and options are reset on each
        /// click, so no earlier setting carries over.
        /// </summary>
        private OpenFileDialog _ofd = new OpenFileDialog();

        public delegate void LogoutHandler(bool checkLogout);
        public event LogoutHandler LogoutEvent;

        public delegate void SetFormHandler(ClsMisc.MainFormType form, string sendType, bool bChangLocation);
        /// <summary>
        /// pb_Regist_Click raises this without a null check. A host therefore has to subscribe
        /// first; with no subscriber the resulting exception reaches that method's catch and shows
        /// the (-1) error.
        /// </summary>
        public event SetFormHandler SetFormEvent;

        private IContainer components = null;
        private Label label3;
        private Label label12;
        private Label label13;
        private PictureBox pictureBox3;
        private Label label11;
        private PictureBox pb_Close2;
        private PictureBox pb_Regist;
        private C1FlexGrid cfg_SendDoc;
        private PictureBox pb_DocPreview;
        private PictureBox pb_DocRemove;
        private PictureBox pb_DocAdd;
        private Label label4;
        private Label label10;
        private Panel pn_Uploading;
        private Panel panel3;
        private SubjectTextBox txtBox_Subject;
        private Label label1;

        public FavorFaxForm()
        {
            this.InitializeComponent();

            // With UserPaint, AllPaintingInWmPaint and DoubleBuffer, the background image and the
            // divider line from FavorFaxForm_Paint are drawn to one buffer before they reach the
            // screen.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// The order of calls matters. FlexGridInit adds the named styles, and CreateFlexGrid sets
        /// one fixed header row and its titles. ReLoadSendDoc can then remove every row below
        /// Rows.Fixed without touching the header.
        /// </summary>
        private void FavorFaxForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.FlexGridInit();
                this.CreateFlexGrid();
                this.ReLoadSendDoc();

                // Runs after the grid exists, because registration uses cfg_SendDoc.Handle.
                DragAndDropEventArg();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Registers the grid's window handle with the FaxDragDropManager singleton and subscribes
        /// to its ElevatedDragDrop event. Each call adds another subscription, so calling this
        /// twice makes every drop be handled twice. The handler compares e.HWnd with the grid
        /// handle, so drops reported for other windows are ignored.
        /// </summary>
        public void DragAndDropEventArg()
        {
            try
            {
                FaxDragDropManager.Instance.EnableDragDrop(cfg_SendDoc.Handle);
                FaxDragDropManager.Instance.ElevatedDragDrop += cfg_SendDoc_DragDrop;
            }
            catch (Exception)
            { 
            }
        }

        private void pb_DocAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Adding is refused while ClsMisc.IsRunFaxView reports the image editor as
                // running, and the user is told why.
                if (ClsMisc.IsRunFaxView())
                {
                    AlertDialog alert = new AlertDialog("등록문서", "팩스 이미지편집기 실행중에는 문서를 추가할 수 없습니다.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                    return;
                }

                StringBuilder sb = new StringBuilder();
                string orgFilePath = string.Empty;
                // The first filter entry combines every accepted extension, and the entries after
                // it narrow the choice to one format each.
                sb.Append("변환 가능한 파일(*.doc,*.docx,*.xls,*.xlsx,*.ppt,*.pptx,*.hwp,*.hwpx,*.pdf,*.tif,*.tiff,*.txt,*.jpg,*.jpeg,*.bmp,*.png,*.gif)|*.doc;*.docx;*.xls;*.xlsx;*.ppt;*.pptx;*.hwp;*.hwpx;*.pdf;*.tif;*.tiff;*.txt;*.jpg;*.jpeg;*.bmp;*.png;*.gif");
                sb.Append("|MS 워드 파일(*.doc,*.docx)|*.doc;*.docx");
                sb.Append("|MS 엑셀 파일(*.xls, *.xlsx)|*.xls;*.xlsx");
                sb.Append("|MS 파워포인트 파일(*.ppt, *.pptx)|*.ppt;*.pptx");
                sb.Append("|아래한글 파일(*.hwp, *.hwpx)|*.hwp;*.hwpx");
                sb.Append("|PDF 파일(*.pdf)|*.pdf");
                sb.Append("|팩스 파일(*.tif, *tiff)|*.tif;*.tiff");
                sb.Append("|텍스트 파일(*.txt)|*.txt");
                sb.Append("|JPG 파일(*.jpg,*.jpeg)|*.jpg;*.jpeg");
                sb.Append("|PNG 파일(*.png)|*.png");
                sb.Append("|GIF 파일(*.gif)|*.gif");
                sb.Append("|BMP 파일(*.bmp)|*.bmp");

                _ofd.Multiselect = false;
                _ofd.Filter = sb.ToString();
                // FilterIndex is 1-based, so 1 selects the combined entry built first above.
                _ofd.FilterIndex = 1;
                _ofd.RestoreDirectory = true;

                if (_ofd.ShowDialog() == DialogResult.OK)
                {
                    orgFilePath = _ofd.FileName;
                    FileInfo selFile = new FileInfo(orgFilePath);

                    // The extension is checked again because the dialog lets the user type any
                    // file name. A rejected extension ends the click with no message.
                    if (ClsMisc.AcceptFileExt(selFile.Extension))
                    {
                        // The overlay is shown before the conversion runs. ReLoadSendDoc, or a
                        // failure branch in FileUpload, hides it again.
                        pn_Uploading.Visible = true;
                        FileUpload(orgFilePath);
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        private void pb_DocRemove_Click(object sender, EventArgs e)
        {
            try
            {
                bool isChk = false;
                // The first pass only checks that at least one data row is ticked. It starts at
                // row 1 to skip the header and compares the cell's text with "True", which is what
                // a bool true prints as.
                for (int i = 1; i < this.cfg_SendDoc.Rows.Count; i++)
                {
                    if (this.cfg_SendDoc.Rows[i][0] != null)
                    {
                        if (this.cfg_SendDoc.Rows[i][0].ToString().Equals("True"))
                        {
                            isChk = true;
                            break;
                        }
                    }
                }
                if (!isChk)
                {
                    AlertDialog alert = new AlertDialog("삭제", "삭제할 등록문서를 선택해주세요.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                    return;
                }
                // The selection check comes first, so the user is told about a missing selection
                // before being told about a running editor.
                if (ClsMisc.IsRunFaxView())
                {
                    AlertDialog alert = new AlertDialog("삭제", "팩스 이미지편집기 실행중에는 문서를 삭제할 수 없습니다.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                    return;
                }

                // The list is fetched once before any removal. Each ticked row is matched to an
                // entry by the file name in column 1, and FindIndex takes the first entry with
                // that name.
                List<DocFileData> lstDocFileData = DocFileInfo.GetDocFileList();
                for (int i = 1; i < this.cfg_SendDoc.Rows.Count; i++)
                {
                    if (this.cfg_SendDoc.Rows[i][0] != null)
                    {
                        if (this.cfg_SendDoc.Rows[i][0].ToString().Equals("True"))
                        {
                            DocFileInfo.RemoveDocFile(lstDocFileData.FindIndex(x => x.fileName == this.cfg_SendDoc.Rows[i][1].ToString()));
                        }
                    }
                }
                // The rebuild brings the grid back into line with the list and clears every check
                // mark.
                this.ReLoadSendDoc();
            }
            catch (Exception)
            {
            }
        }

        private void pb_DocPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // The cover entry is not counted. For example, a list of three entries that
                // includes a cover gives 2, and a list holding only a cover gives 0 and shows the
                // "add a document" alert.
                int iCnt = DocFileInfo.GetDocFileCount();

                if (DocFileInfo.IsExistCover()) iCnt = iCnt - 1;

                if ( iCnt > 0 )
                {
                    if (ClsMisc.IsRunFaxView())
                    {
                        AlertDialog alert = new AlertDialog("미리보기", "팩스 이미지편집기가 실행중입니다.", AlertDialog.AlertType.OK);
                        alert.ShowDialog();
                        return;
                    }

                    // MergeTif returns the merged file's path. An empty result ends the click with
                    // no message.
                    string TifFileName = DocFileInfo.MergeTif();
                    if (!string.IsNullOrEmpty(TifFileName))
                    {
                        // The merged path is stored in the session before the external preview
                        // module starts with that path and a quoted "0" as its arguments.
                        AccountConfig.SESSION_IMAGE_EDITPATH = TifFileName;
                        ClsUtil.WinExecute(FaxConfig.WEBFAX_MODULEFILEPATH + FaxConfig.WEBFAX_PREVIEWFILENAME, TifFileName + " \"" + "0" + "\"", true, false);
                    }                    
                }
                else
                {
                    AlertDialog alert = new AlertDialog("미리보기", "등록문서를 추가해주세요.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Wired to Click, while cfg_SendDoc_MouseClick repeats the same check-box logic on
        /// MouseClick. The steps set fixed values, so running both for one click leaves the same
        /// state as running one.
        /// </summary>
        private void cfg_SendDoc_Click(object sender, EventArgs e)
        {
            string strFName = string.Empty;
            string strFPath = string.Empty;
            string strFPages = string.Empty;
            int checkCnt = 0;

            try
            {
                int row_sel = ((C1FlexGrid)sender).RowSel;
                int col_sel = ((C1FlexGrid)sender).ColSel;
                int rMouse = ((C1FlexGrid)sender).MouseRow;
                int cMouse = ((C1FlexGrid)sender).MouseCol;

                Rectangle rect = ((C1FlexGrid)sender).GetCellRect(row_sel, col_sel);

                // A click on header cell (0,0) copies the select-all box to the rows. Ticking it
                // marks only rows that have a file name in column 1, so filler rows stay unticked;
                // unticking it clears every row.
                if (rMouse == 0 && cMouse == 0)
                {
                    if (cfg_SendDoc.GetCellCheck(0, 0) == CheckEnum.Checked)
                    {
                        for (int i = 1; i < this.cfg_SendDoc.Rows.Count; i++)
                        {
                            if (this.cfg_SendDoc.Rows[i][1] != null)
                            {
                                this.cfg_SendDoc.Rows[i][0] = true;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 1; i < this.cfg_SendDoc.Rows.Count; i++)
                        {
                            this.cfg_SendDoc.Rows[i][0] = false;
                        }
                    }
                }
                else if (cMouse == 0 && this.cfg_SendDoc.Rows[rMouse][cMouse] != null)
                {
                    if (this.cfg_SendDoc.Rows[rMouse][cMouse].ToString().Equals("False"))
                    {
                        cfg_SendDoc.SetCellCheck(0, 0, CheckEnum.Unchecked);
                    }
                    else
                    {
                        for (int i = 1; i < this.cfg_SendDoc.Rows.Count; i++)
                        {
                            if (this.cfg_SendDoc.Rows[i][cMouse] != null)
                            {
                                if (this.cfg_SendDoc.Rows[i][cMouse].ToString().Equals("True"))
                                {
                                    checkCnt++;
                                }
                            }
                        }
                        if (checkCnt == this.cfg_SendDoc.Rows.Count - 1)
                        {
                            cfg_SendDoc.SetCellCheck(0, 0, CheckEnum.Checked);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hit-tests the order image in column 3 to move a document up or down, then runs the same
        /// check-box synchronization as cfg_SendDoc_Click.
        /// </summary>
        private void cfg_SendDoc_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                int checkCnt = 0;
                int row_sel = ((C1FlexGrid)sender).RowSel;
                int col_sel = ((C1FlexGrid)sender).ColSel;
                int rMouse = ((C1FlexGrid)sender).MouseRow;
                int cMouse = ((C1FlexGrid)sender).MouseCol;
                int colVal = 3;

                if (((C1FlexGrid)sender).GetCellImage(row_sel, col_sel) != null)
                {
                    Rectangle rect = ((C1FlexGrid)sender).GetCellRect(row_sel, col_sel);

                    // x1 and x2 are the left and right edges of the image, which is centered in
                    // the cell. For example, a cell at x=400 that is 60 wide with a 40-wide image
                    // gives x1=410 and x2=450. A click at 415 falls in the up zone (410 to 430),
                    // and a click at 440 falls in the down zone (430 to 450).
                    int x1 = rect.Location.X  + ( rect.Size.Width - ((C1FlexGrid)sender).GetCellImage(row_sel, col_sel).Size.Width) / 2;
                    int x2 = x1 + ((C1FlexGrid)sender).GetCellImage(row_sel, col_sel).Size.Width;

                    if (col_sel == colVal && ((C1FlexGrid)sender).GetCellImage(row_sel, col_sel) != null)
                    {
                        // With a cover in row 1, the cover row never moves and row 2 cannot move
                        // up. The cover therefore stays first.
                        if (DocFileInfo.IsExistCover())
                        {
                            if (row_sel != 1 && this.cfg_SendDoc.Rows[row_sel]["fileName"] != null)
                            {
                                //위로
                                if  (x1 < e.X && e.X < x1 + 20 )
                                {
                                    if(row_sel != 2) OrderUp(row_sel);
                                }
                                //아래로
                                else if (x2 - 20 < e.X && e.X < x2 && row_sel != DocFileInfo.GetDocFileCount())
                                {
                                    OrderDown(row_sel);
                                }
                            }
                        }
                        else
                        {
                            // Without a cover, only row 1 is kept from moving up.
                            if (this.cfg_SendDoc.Rows[row_sel]["fileName"] != null)
                            {
                                //위로
                                if  (x1 < e.X && e.X < x1 + 20)
                                {
                                    if(row_sel != 1) OrderUp(row_sel);
                                }
                                //아래로
                                else if (x2-20 < e.X && e.X < x2 && row_sel != DocFileInfo.GetDocFileCount() )
                                {
                                    OrderDown(row_sel);
                                }
                            }
                        }
                    }
                }

                if (rMouse == 0 && cMouse == 0)
                {
                    if (cfg_SendDoc.GetCellCheck(0, 0) == CheckEnum.Checked)
                    {
                        for (int i = 1; i < this.cfg_SendDoc.Rows.Count; i++)
                        {
                            if (this.cfg_SendDoc.Rows[i][1] != null)
                            {
                                this.cfg_SendDoc.Rows[i][0] = true;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 1; i < this.cfg_SendDoc.Rows.Count; i++)
                        {
                            this.cfg_SendDoc.Rows[i][0] = false;
                        }
                    }
                }
                else if (cMouse == 0 && this.cfg_SendDoc.Rows[rMouse][cMouse] != null)
                {
                    if (this.cfg_SendDoc.Rows[rMouse][cMouse].ToString().Equals("False"))
                    {
                        cfg_SendDoc.SetCellCheck(0, 0, CheckEnum.Unchecked);
                    }
                    else
                    {
                        for (int i = 1; i < this.cfg_SendDoc.Rows.Count; i++)
                        {
                            if (this.cfg_SendDoc.Rows[i][cMouse] != null)
                            {
                                if (this.cfg_SendDoc.Rows[i][cMouse].ToString().Equals("True"))
                                {
                                    checkCnt++;
                                }
                            }
                        }
                        if (checkCnt == this.cfg_SendDoc.Rows.Count - 1)
                        {
                            cfg_SendDoc.SetCellCheck(0, 0, CheckEnum.Checked);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void pb_Regist_Click(object sender, EventArgs e)
        {
            try
            {
                SendFaxReqData reqData = new SendFaxReqData();

                // The request is a SendFaxReqData whose action is "addFavorFax", sent to the
                // "/pc-app/fax" endpoint.
                reqData.actionType = "addFavorFax";
                if (!string.IsNullOrEmpty(this.txtBox_Subject.text))
                {
                    // The subject is sent only when the text differs from the placeholder that
                    // InitializeComponent puts in the box. Otherwise it keeps whatever default
                    // SendFaxReqData gives it.
                    if (!this.txtBox_Subject.text.Equals("관리제목을 입력하면 검색, 관리가 편리해집니다."))
                        reqData.subject = this.txtBox_Subject.text;
                }

                reqData.tif = DocFileInfo.GetSendFaxTifString();
                // If there is no TIF string, the registration stops before any request is built
                // and shows the "(TIF)" error.
                if (string.IsNullOrEmpty(reqData.tif))
                {
                    AlertDialog alert = new AlertDialog("자주 보내는 팩스 등록", "자주 보내는 팩스 등록 중\n오류가 발생하였습니다.(TIF)", AlertDialog.AlertType.OK);
                    alert.ShowDialog();

                    return;
                }
                reqData.pageCount = DocFileInfo.GetTotalPages(true);

                // The JSON is encrypted with ClsAES256 before sending. The reply goes through the
                // reverse steps: it is decrypted, decoded as UTF-8 and then deserialized.
                byte[] request = ClsAES256.EncryptToBytes(JsonConvert.SerializeObject(reqData));
                byte[] response = null;
                string errMsg = string.Empty;
                bool bResult = true;

                // The using statement disposes ClsRestAPI once the single RestExecute call
                // returns. On failure errMsg holds the text shown in the alert.
                using(ClsRestAPI reqApi = new ClsRestAPI())
                    bResult = reqApi.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/fax", AccountConfig.SESSION_PCAPPTOKEN, request, out response, out errMsg);

                if (bResult)
                {
                    CommonRetData retCD = JsonConvert.DeserializeObject<CommonRetData>(Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(response)));
                    // Only the return code "10" counts as success here. Any other code is shown
                    // inside the error message.
                    if (retCD.retCode.Equals("10"))
                    {
                        // Both answers first clear DocFileInfo and the working files. OK then ends
                        // the process, and Cancel asks the host through SetFormEvent to show the
                        // fax send form.
                        AlertDialog alert = new AlertDialog("자주 보내는 팩스 등록", "자주 보내는 팩스가 등록되었습니다.\n인포미를 종료하시겠습니까?", AlertDialog.AlertType.OKCANCLE);
                        if (alert.ShowDialog() == DialogResult.OK)
                        {
                            DocFileInfo.RemoveAll();
                            ClsMisc.RemoveAllFile();

                            Application.ExitThread();
                            // ExitThread stops this thread's message loop, and Environment.Exit(0)
                            // then ends the whole process.
                            Environment.Exit(0);
                        }
                        else
                        {
                            DocFileInfo.RemoveAll();
                            ClsMisc.RemoveAllFile();

                            this.SetFormEvent(ClsMisc.MainFormType.eMF_FaxSend, "2", false);
                        }
                    }
                    else
                    {
                        AlertDialog alert = new AlertDialog("자주 보내는 팩스 등록", "자주 보내는 팩스 등록 중\n오류가 발생하였습니다.(" + retCD.retCode.ToString() + ")", AlertDialog.AlertType.OK);
                        alert.ShowDialog();
                    }
                }
                else
                {
                    new AlertDialog("자주 보내는 팩스 등록", "자주 보내는 팩스 등록 중\n오류가 발생하였습니다.(" + errMsg + ")", AlertDialog.AlertType.OK).ShowDialog();
                }
            }
            catch (Exception)
            {
                // An exception anywhere above, such as a failed decrypt or deserialize, lands here
                // and shows the "(-1)" error.
                new AlertDialog("자주 보내는 팩스 등록", "자주 보내는 팩스 등록 중\n오류가 발생하였습니다.(-1)", AlertDialog.AlertType.OK).ShowDialog();
            }
        }

        private void FlexGridInit()
        {
            try
            {
                // Adds a centered style and a grey header style by name, and sets the unused area
                // below the rows to white.
                this.cfg_SendDoc.Styles.Add("CellCenter").TextAlign = TextAlignEnum.CenterCenter;
                CellStyle cellHeader2 = this.cfg_SendDoc.Styles.Add("CellBackColorHeader2");
                cellHeader2.BackColor = Color.FromArgb(234, 234, 234);
                cellHeader2.TextAlign = TextAlignEnum.CenterCenter;
                this.cfg_SendDoc.Styles.EmptyArea.BackColor = Color.FromArgb(255, 255, 255);
            }
            catch (Exception)
            {
            }
        }

        public void CreateFlexGrid()
        {
            try
            {
                this.cfg_SendDoc.Rows.Fixed = 1;
                // Gives header cell (0,0) the select-all check box that the click handlers read
                // and set.
                cfg_SendDoc.SetCellCheck(0, 0, CheckEnum.Unchecked);
                CellStyle fixedStyle = this.cfg_SendDoc.Styles.Fixed;
                fixedStyle.BackColor = Color.FromArgb(240, 240, 240);
                fixedStyle.Border.Color = Color.FromArgb(200, 200, 200);

                CellStyle highLightStyle = this.cfg_SendDoc.Styles.Highlight;
                highLightStyle.Clear();
                highLightStyle.BackColor = Color.FromArgb(242, 248, 255);

                // The default row height and the header height are both 27 px. ReLoadSendDoc's
                // column widths depend on this, because the 110 px grid then fits the header and
                // about three rows.
                this.cfg_SendDoc.Rows.DefaultSize = 27;
                this.cfg_SendDoc.Rows[0].Height = 27;
                //타이틀 셋팅
                this.cfg_SendDoc[0, 1] = "파일명";
                // Column 0 has no title because it holds the check boxes. Columns 1 to 3 are file
                // name, page count and order.
                this.cfg_SendDoc[0, 2] = "장수";
                this.cfg_SendDoc[0, 3] = "순서";
            }
            catch (Exception)
            {
            }
        }

        public void ReLoadSendDoc()
        {
            try
            {
                // Hiding the overlay here ends the uploading state after a successful conversion.
                pn_Uploading.Visible = false;

                int fixRow = cfg_SendDoc.Rows.Fixed;
                int row = cfg_SendDoc.Rows.Count;
                if (row > fixRow)
                {
                    // Removes every row below the fixed header, so the grid is rebuilt from
                    // scratch on each call.
                    cfg_SendDoc.Rows.RemoveRange(fixRow, row - fixRow);
                }

                // All row checks are reset to false, so the header box is cleared to match.
                cfg_SendDoc.SetCellCheck(0, 0, CheckEnum.Unchecked);
                int i = 0;
                List<DocFileData> lstDocFileData = DocFileInfo.GetDocFileList();
                foreach (DocFileData docFileData in lstDocFileData)
                {
                    //등록문서 Grid
                    this.cfg_SendDoc.Rows.Add();
                    // Row i+1 holds list entry i, because row 0 is the header. The order handlers
                    // depend on this mapping.
                    this.cfg_SendDoc.Rows[i + 1]["Check"] = false;
                    this.cfg_SendDoc.Rows[i + 1]["fileName"] = docFileData.fileName;
                    this.cfg_SendDoc.Rows[i + 1]["filePages"] = docFileData.pages;
                    // The order image depends on position. The first row gets btn_order01 when it
                    // is a cover or the only entry, and btn_order02 otherwise. The last row gets
                    // btn_order04, and rows in between get btn_order03.
                    if (i == 0)
                    {
                        if (docFileData.isCover || lstDocFileData.Count == 1)
                        {
                            this.cfg_SendDoc.SetCellImage(i + 1, 3, Resources.btn_order01);
                        }
                        else
                        {
                            this.cfg_SendDoc.SetCellImage(i + 1, 3, Resources.btn_order02);
                        }
                    }
                    else if (i == lstDocFileData.Count - 1)
                    {
                        this.cfg_SendDoc.SetCellImage(i + 1, 3, Resources.btn_order04);
                    }
                    else
                    {
                        this.cfg_SendDoc.SetCellImage(i + 1, 3, Resources.btn_order03);
                    }
                    i++;
                }

                // Pads the grid to the header plus three rows. For example, one document leaves
                // two rows, so two empty filler rows are added, and their null file names are what
                // OrderDown and the check-all loop skip.
                this.cfg_SendDoc.Rows.Add(4 - this.cfg_SendDoc.Rows.Count);
                CellStyle ChgStyle = this.cfg_SendDoc.Styles.Add("new");
                ChgStyle.Font = new Font("NotoSans", 9, FontStyle.Regular);
                ChgStyle.ForeColor = Color.Black;
                // The "new" style covers every row below the header in columns 0 to 3, filler rows
                // included.
                CellRange rCell = this.cfg_SendDoc.GetCellRange(1, 0, this.cfg_SendDoc.Rows.Count - 1, 3);
                rCell.Style = this.cfg_SendDoc.Styles["new"];

                // More than three documents overflow the grid's height. The vertical scroll bar
                // then takes width, and the pages column gives up 16 px for it.
                if (lstDocFileData.Count > 3)
                {
                    this.cfg_SendDoc.Cols[1].Width = 340;
                    this.cfg_SendDoc.Cols[2].Width = frmProgram.DEFAULT_DOC_PAGES_N - 16;
                    this.cfg_SendDoc.Cols[3].Width = frmProgram.DEFAULT_DOC_ORDER_N;
                }
                else
                {                    
                    this.cfg_SendDoc.Cols[1].Width = 340;
                    this.cfg_SendDoc.Cols[2].Width = frmProgram.DEFAULT_DOC_PAGES_N;
                    this.cfg_SendDoc.Cols[3].Width = frmProgram.DEFAULT_DOC_ORDER_N;
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Converts one file to fax pages. Returns true whenever no exception is thrown, even when
        /// conversion reports failure, and false, after telling the user, only on an exception.
        /// </summary>
        public bool FileUpload(string orgFilePath)
        {
            try
            {
                bool bAdd = false;

                using (TIFConvert tifConvert = new TIFConvert(orgFilePath, ClsMisc.MainFormType.eMF_FavorFax))
                {
                    // Convert reports overall success in its return value and whether a document
                    // was added through bAdd. The grid is rebuilt only when both are true.
                    if (tifConvert.Convert(out bAdd))
                    {
                        if (bAdd)
                        {
                            this.ReLoadSendDoc();
                        }
                    }
                    else
                    {
                        // Only a failed conversion hides the overlay here; a successful add hides
                        // it through ReLoadSendDoc.
                        this.pn_Uploading.Visible = false;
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

        public void OrderUp(int rowIndex)
        {
            try
            {
                // Row 1 has nothing above it. Otherwise grid row numbers go to ChangeOrder as they
                // are; for example, row 3 gives ChangeOrder(2, 3).
                if (rowIndex == 1) return;

                DocFileInfo.ChangeOrder(rowIndex - 1, rowIndex);
                this.ReLoadSendDoc();
            }
            catch (Exception)
            {
            }
        }

        public void OrderDown(int rowIndex)
        {
            try
            {
                if (rowIndex == this.cfg_SendDoc.Rows.Count) return;

                // Filler rows have no file name, so they are never swapped. For a data row, row 2
                // gives ChangeOrder(2, 3).
                if (this.cfg_SendDoc.Rows[rowIndex]["fileName"] == null) return;

                DocFileInfo.ChangeOrder(rowIndex, rowIndex + 1);
                this.ReLoadSendDoc();
            }
            catch (Exception)
            {
            }
        }

        public void AddTIFWithArgos(string orgFileName, string strFilePath)
        {
            try
            {
                // The companion text file has the same directory and base name as strFilePath,
                // with a .txt extension; for example dir\a.tif gives dir\a.txt. The extension
                // tested below comes from orgFileName instead.
                string biTextPath = Path.GetDirectoryName(strFilePath) + "\\" + Path.GetFileNameWithoutExtension(strFilePath) + ".txt";
                string ext = Path.GetExtension(orgFileName).ToUpper();

                List<DetectedData> lstData = null;

                // TIF and supported image files skip detection. Their text file is deleted and
                // they are added with no detected data and no masking.
                if (ClsMisc.IsTIFFormat(ext) || ClsMisc.IsSupportedImageFormat(ext))
                {
                    File.Delete(biTextPath);
                    using (TIFMonitor tifMon = new TIFMonitor())
                    {
                        tifMon.AddTIFFileToList(strFilePath, orgFileName, null, false);
                    }
                    return;
                }                

                lstData = null;
                bool isMask = false;

                // Detection runs only when SESSION_USEARGOS is set. Every refusal below deletes
                // the input file and, where one exists, the text file before returning.
                if (AccountConfig.SESSION_USEARGOS)
                {
                    if (!File.Exists(biTextPath))
                    {
                        File.Delete(strFilePath);

                        var formAlert = new AlertDialog("ZendaRio 인포미", "파일을 추가할 수 없습니다.\n원인: 프린터 드라이버 설정이 잘못되었습니다.\n해결법: 인포미를 종료하신 후 다시 실행해보시기 바랍니다.", AlertDialog.AlertType.OK);
                        // The alert goes through BeginInvoke, so it opens on the control's thread
                        // after this method has returned and its files are already deleted.
                        this.BeginInvoke(new Action(() =>
                        {
                            formAlert.ShowDialog();
                            return;
                        }));

                        return;
                    }

                    string errDetail = string.Empty;
                    string errText = string.Empty;

                    // PDF files arriving by this path are deleted, and the alert points the user
                    // to the add button or drag-drop instead.
                    if (ext.Equals(".PDF"))
                    {
                        File.Delete(strFilePath);

                        var notiText = "PDF 문서는 다음과 같은 방법으로 추가하셔야 합니다.\n방법1) 인포미에서 추가 버튼을 눌러서 PDF 문서를 선택합니다.\n방법2) PDF 문서를 드래그 앤드 드롭으로 인포미 위에 놓습니다.";
                        var formAlert = new AlertDialog("ZendaRio 인포미", notiText, AlertDialog.AlertType.OK);
                        this.BeginInvoke(new Action(() =>
                        {
                            formAlert.ShowDialog();
                            return;
                        }));
                        return;
                    }

                    try
                    {
                        // CallFind reads the text file. On failure errDetail is shown to the user;
                        // on success errText holds the JSON list of detections parsed below.
                        if (!ArgosWrapper.CallFind(biTextPath, out errText, out errDetail))
                        {
                            File.Delete(strFilePath);
                            File.Delete(biTextPath);

                            var formAlert = new AlertDialog("ZendaRio 인포미", "개인/기밀정보 검출에 실패했습니다.\n(" + errDetail + ")", AlertDialog.AlertType.OK);
                            this.BeginInvoke(new Action(() =>
                            {
                                formAlert.ShowDialog();
                                return;
                            }));

                            return;
                        }

                        lstData = JsonConvert.DeserializeObject<List<DetectedData>>(errText);

                        // When anything is detected, the user sees frmDetectedInfo2 in
                        // CanNotAddFavor mode. Cancel discards both files and rebuilds the grid;
                        // any other result continues, with masking only when
                        // SESSION_WHENDETECTED_MASKING is set.
                        if (lstData.Count > 0)
                        {
                            frmDetectedInfo2 frmF = new frmDetectedInfo2(lstData, frmDetectedInfo2.InfoType.CanNotAddFavor);
                            if (frmF.ShowDialog() == DialogResult.Cancel)
                            {
                                File.Delete(biTextPath);
                                File.Delete(strFilePath);
                                this.ReLoadSendDoc();

                                return;
                            }

                            //마스킹할거니?
                            if (AccountConfig.SESSION_WHENDETECTED_MASKING)
                            {
                                isMask = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        File.Delete(biTextPath);
                        File.Delete(strFilePath);

                        var formAlert = new AlertDialog("ZendaRio 인포미", "개인/기밀정보 마스킹에 실패했습니다.\n원인: " + ex.ToString(), AlertDialog.AlertType.OK);
                        this.BeginInvoke(new Action(() =>
                        {
                            formAlert.ShowDialog();
                            return;
                        }));

                        return;
                    }

                }

                using (TIFMonitor tifMon = new TIFMonitor())
                {
                    // The file is added with the detections and masking flag. When detection is
                    // off, these stay null and false.
                    tifMon.AddTIFFileToList(strFilePath, orgFileName, lstData, isMask);
                }
            }
            catch (Exception)
            {
            }
        }

        private void pn_Uploading_Paint(object sender, PaintEventArgs e)
        {
            // The rectangle is one pixel smaller than the panel so its right and bottom edges fall
            // inside the drawable area.
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(36, 48, 69)), new Rectangle(0, 0, pn_Uploading.Width - 1, pn_Uploading.Height - 1));
        }

        private void FavorFaxForm_Paint(object sender, PaintEventArgs e)
        {
            // Draws the divider under the title, across the control at y=50 from x=13 to x=687.
            e.Graphics.DrawLine(new Pen(Color.FromArgb(200, 200, 200)), new Point(13, 50), new Point(687, 50));
        }

        private void pb_DocEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Editing needs exactly one ticked row. Zero or several ticked rows each get their
                // own alert.
                int iCntCheck = 0;
                for (int i = 1; i < this.cfg_SendDoc.Rows.Count; i++)
                {
                    if (this.cfg_SendDoc.Rows[i][0] != null)
                    {
                        if (this.cfg_SendDoc.Rows[i][0].ToString().Equals("True"))
                        {
                            iCntCheck++;
                        }
                    }
                }

                if (iCntCheck == 0)
                {
                    AlertDialog alert = new AlertDialog("등록문서", "편집할 등록문서를 선택해주세요.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                    return;
                }

                if (iCntCheck > 1)
                {
                    AlertDialog alert = new AlertDialog("등록문서", "편집할 등록문서를 하나만 선택해주세요.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                    return;
                }

                List<DocFileData> lstDocFileData = DocFileInfo.GetDocFileList();
                for (int i = 1; i < this.cfg_SendDoc.Rows.Count; i++)
                {
                    if (this.cfg_SendDoc.Rows[i][0] != null)
                    {
                        if (this.cfg_SendDoc.Rows[i][0].ToString().Equals("True"))
                        {
                            // The ticked row is matched by file name, and its own TIF opens in the
                            // same preview module and with the same "0" argument that
                            // pb_DocPreview_Click uses.
                            DocFileData data = DocFileInfo.GetDocFileListByIndex(lstDocFileData.FindIndex(x => x.fileName == this.cfg_SendDoc.Rows[i][1].ToString()));
                            ClsUtil.WinExecute(FaxConfig.WEBFAX_MODULEFILEPATH + FaxConfig.WEBFAX_PREVIEWFILENAME, data.tifFilePath + " \"" + "0" + "\"", true, false);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void cfg_SendDoc_DragDrop(object sender, ElevatedDragDropArgs e)
        {
            try
            {
                bool notFile = false;

                // The drag-drop manager is a shared singleton, so drops are handled only when they
                // target this grid's handle.
                if (e.HWnd == this.cfg_SendDoc.Handle)
                {
                    // The 120-page limit is checked once, against pages already in the list,
                    // before any dropped file is converted.
                    if (DocFileInfo.GetTotalPages(true) >= 120)
                    {
                        AlertDialog alert = new AlertDialog("등록문서", "최대 120장까지 추가할 수 있습니다.", AlertDialog.AlertType.OK);
                        alert.ShowDialog();
                        return;
                    }

                    if (ClsMisc.IsRunFaxView())
                    {
                        AlertDialog alert = new AlertDialog("등록문서", "팩스 이미지편집기 실행중에는 문서를 추가할 수 없습니다.", AlertDialog.AlertType.OK);
                        alert.ShowDialog();
                        return;
                    }

                    // Each accepted file is converted in turn through FileUpload. Rejected
                    // extensions are only flagged, and one error form appears after the loop.
                    foreach (string file in e.Files)
                    {
                        FileInfo selFile = new FileInfo(file);
                        if (ClsMisc.AcceptFileExt(selFile.Extension))
                        {
                            pn_Uploading.Visible = true;
                            // Before each conversion, the overlay is moved to this control's
                            // Location offset by (375, 70).
                            pn_Uploading.Location = new Point(this.Location.X + 375, this.Location.Y + 70);
                            FileUpload(file);
                        }
                        else
                        {
                            notFile = true;
                        }
                    }
                    if (notFile)
                    {
                        frmFileConvertError errForm = new frmFileConvertError();
                        errForm.ShowDialog();
                    }
                }
            }
            catch (Exception)
            {
                // Any exception during the drop shows the same conversion error form.
                frmFileConvertError errForm = new frmFileConvertError();
                errForm.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and the container exists; the
            // base class always runs.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls, loads the grid's column and style definitions from resources, and
        /// attaches both Click and MouseClick to the grid. The subject box starts with the
        /// placeholder text that pb_Regist_Click compares against. The upload overlay and pb_Close2
        /// start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FavorFaxForm));
            this.label3 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cfg_SendDoc = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label4 = new System.Windows.Forms.Label();
            this.pb_DocPreview = new System.Windows.Forms.PictureBox();
            this.pb_DocRemove = new System.Windows.Forms.PictureBox();
            this.pb_DocAdd = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.pn_Uploading = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtBox_Subject = new ZendaRio.Welladex.SubjectTextBox();
            this.pb_Close2 = new System.Windows.Forms.PictureBox();
            this.pb_Regist = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cfg_SendDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DocPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DocRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DocAdd)).BeginInit();
            this.pn_Uploading.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Regist)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Noto Sans", 10.5F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(13, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(147, 19);
            this.label3.TabIndex = 3;
            this.label3.Text = "자주 보내는 팩스 등록";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Noto Sans", 10.5F);
            this.label12.Location = new System.Drawing.Point(111, 244);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(147, 19);
            this.label12.TabIndex = 10;
            this.label12.Text = "잠시만 기다려 주세요.";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Noto Sans", 13.5F, System.Drawing.FontStyle.Bold);
            this.label13.Location = new System.Drawing.Point(69, 215);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(234, 24);
            this.label13.TabIndex = 9;
            this.label13.Text = "선택된 파일을 변환 중입니다.";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.InitialImage")));
            this.pictureBox3.Location = new System.Drawing.Point(123, 62);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(123, 150);
            this.pictureBox3.TabIndex = 8;
            this.pictureBox3.TabStop = false;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Noto Sans", 10.5F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(16, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 18);
            this.label10.TabIndex = 0;
            this.label10.Text = "파일변환중";
            // 
            // cfg_SendDoc
            // 
            this.cfg_SendDoc.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.cfg_SendDoc.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this.cfg_SendDoc.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.cfg_SendDoc.BackColor = System.Drawing.Color.White;
            this.cfg_SendDoc.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.cfg_SendDoc.ColumnInfo = resources.GetString("cfg_SendDoc.ColumnInfo");
            this.cfg_SendDoc.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.cfg_SendDoc.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.cfg_SendDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cfg_SendDoc.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Always;
            this.cfg_SendDoc.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.cfg_SendDoc.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.cfg_SendDoc.Location = new System.Drawing.Point(121, 149);
            this.cfg_SendDoc.Name = "cfg_SendDoc";
            this.cfg_SendDoc.Rows.Count = 6;
            this.cfg_SendDoc.Rows.DefaultSize = 21;
            this.cfg_SendDoc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.cfg_SendDoc.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.cfg_SendDoc.Size = new System.Drawing.Size(540, 110);
            this.cfg_SendDoc.StyleInfo = resources.GetString("cfg_SendDoc.StyleInfo");
            this.cfg_SendDoc.TabIndex = 74;
            this.cfg_SendDoc.Click += new System.EventHandler(this.cfg_SendDoc_Click);
            this.cfg_SendDoc.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cfg_SendDoc_MouseClick);
            // 
            // pb_DocPreview
            // 
            this.pb_DocPreview.Image = ((System.Drawing.Image)(resources.GetObject("pb_DocPreview.Image")));
            this.pb_DocPreview.Location = new System.Drawing.Point(595, 124);
            this.pb_DocPreview.Name = "pb_DocPreview";
            this.pb_DocPreview.Size = new System.Drawing.Size(66, 22);
            this.pb_DocPreview.TabIndex = 77;
            this.pb_DocPreview.TabStop = false;
            this.pb_DocPreview.Click += new System.EventHandler(this.pb_DocPreview_Click);
            // 
            // pb_DocRemove
            // 
            this.pb_DocRemove.Image = ((System.Drawing.Image)(resources.GetObject("pb_DocRemove.Image")));
            this.pb_DocRemove.Location = new System.Drawing.Point(545, 124);
            this.pb_DocRemove.Name = "pb_DocRemove";
            this.pb_DocRemove.Size = new System.Drawing.Size(46, 22);
            this.pb_DocRemove.TabIndex = 76;
            this.pb_DocRemove.TabStop = false;
            this.pb_DocRemove.Click += new System.EventHandler(this.pb_DocRemove_Click);
            // 
            // pb_DocAdd
            // 
            this.pb_DocAdd.Image = ((System.Drawing.Image)(resources.GetObject("pb_DocAdd.Image")));
            this.pb_DocAdd.Location = new System.Drawing.Point(496, 124);
            this.pb_DocAdd.Name = "pb_DocAdd";
            this.pb_DocAdd.Size = new System.Drawing.Size(46, 22);
            this.pb_DocAdd.TabIndex = 75;
            this.pb_DocAdd.TabStop = false;
            this.pb_DocAdd.Click += new System.EventHandler(this.pb_DocAdd_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(40, 154);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 18);
            this.label4.TabIndex = 73;
            this.label4.Text = "등록문서";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Noto Sans", 10.5F);
            this.label11.Location = new System.Drawing.Point(137, 296);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(117, 19);
            this.label11.TabIndex = 11;
            this.label11.Text = "1페이지 변환중...";
            this.label11.Visible = false;
            // 
            // pn_Uploading
            // 
            this.pn_Uploading.Controls.Add(this.panel3);
            this.pn_Uploading.Controls.Add(this.label11);
            this.pn_Uploading.Controls.Add(this.label12);
            this.pn_Uploading.Controls.Add(this.label13);
            this.pn_Uploading.Controls.Add(this.pictureBox3);
            this.pn_Uploading.Location = new System.Drawing.Point(178, 18);
            this.pn_Uploading.Name = "pn_Uploading";
            this.pn_Uploading.Size = new System.Drawing.Size(365, 292);
            this.pn_Uploading.TabIndex = 79;
            this.pn_Uploading.Visible = false;
            this.pn_Uploading.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_Uploading_Paint);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(36, 48, 69);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(365, 42);
            this.panel3.TabIndex = 7;
            // 
            // txtBox_Subject
            // 
            this.txtBox_Subject.BackColor = System.Drawing.Color.White;
            this.txtBox_Subject.Location = new System.Drawing.Point(121, 76);
            this.txtBox_Subject.Margin = new System.Windows.Forms.Padding(4);
            this.txtBox_Subject.Name = "txtBox_Subject";
            this.txtBox_Subject.Size = new System.Drawing.Size(540, 30);
            this.txtBox_Subject.TabIndex = 69;
            this.txtBox_Subject.text = "관리제목을 입력하면 검색, 관리가 편리해집니다.";
            // 
            // pb_Close2
            // 
            this.pb_Close2.Image = global::ZendaRio.Welladex.Properties.Resources.btn_cancle;
            this.pb_Close2.Location = new System.Drawing.Point(290, 291);
            this.pb_Close2.Name = "pb_Close2";
            this.pb_Close2.Size = new System.Drawing.Size(54, 26);
            this.pb_Close2.TabIndex = 1;
            this.pb_Close2.TabStop = false;
            this.pb_Close2.Visible = false;
            // 
            // pb_Regist
            // 
            this.pb_Regist.Image = global::ZendaRio.Welladex.Properties.Resources.btn_ok;
            this.pb_Regist.Location = new System.Drawing.Point(316, 291);
            this.pb_Regist.Name = "pb_Regist";
            this.pb_Regist.Size = new System.Drawing.Size(54, 26);
            this.pb_Regist.TabIndex = 0;
            this.pb_Regist.TabStop = false;
            this.pb_Regist.Click += new System.EventHandler(this.pb_Regist_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(67, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 18);
            this.label1.TabIndex = 68;
            this.label1.Text = "제목";
            // 
            // FavorFaxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::ZendaRio.Welladex.Properties.Resources.bg_sendform1;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pn_Uploading);
            this.Controls.Add(this.pb_Close2);
            this.Controls.Add(this.pb_Regist);
            this.Controls.Add(this.cfg_SendDoc);
            this.Controls.Add(this.pb_DocPreview);
            this.Controls.Add(this.pb_DocRemove);
            this.Controls.Add(this.pb_DocAdd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtBox_Subject);
            this.Controls.Add(this.label1);
            this.Name = "FavorFaxForm";
            this.Size = new System.Drawing.Size(698, 329);
            this.Load += new System.EventHandler(this.FavorFaxForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FavorFaxForm_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cfg_SendDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DocPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DocRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DocAdd)).EndInit();
            this.pn_Uploading.ResumeLayout(false);
            this.pn_Uploading.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Regist)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
