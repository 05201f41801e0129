/*
 * Shows a modal warning that lists the personal or confidential items found in a document and lets
 * the user accept or back out. The constructor only stores the detection list and an InfoType; on
 * Load, SetControls lays out the buttons for that type, styles the three grids and fills the
 * totals grid through ReLoadDetectedAll, GetDetectedTotalCount and GetDetectedTypeString. Clicking
 * the page tab fills the page grid, and selecting a page row there fills the detail grid for that
 * page. Each button sets DialogResult and closes the dialog. In ApprovalText mode the buttons also
 * act on the TIF and bi text files at the two public paths: OK masks or deletes them, while close
 * and cancel drop the TIF from the document and ignore lists.
 */
using C1.Win.C1FlexGrid;
using ZendaRio.Welladex.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// Warning dialog for detected personal/confidential data in a document. It shows totals per
    /// type, a page list and the details for the selected page. The InfoType passed in decides
    /// which buttons appear and whether closing touches the document list or the files.
    /// </summary>
    public class frmDetectedInfo2 : Form
    {
        /// <summary>
        /// The caller must set both paths before the user can press a button in ApprovalText mode.
        /// Each button handler reads or deletes these files.
        /// </summary>
        public string _biTextPath = "";
        /// <summary>
        /// The document list entry is found by exact string equality against each DocFileInfo's
        /// tifFilePath, so this must be written the same way as the path stored in that list.
        /// </summary>
        public string _tifFilePath = "";

        /// <summary>
        /// Must hold the detection results by the time Load fires, because the grids are built in
        /// Load and not in the constructor.
        /// </summary>
        private List<DetectedData> _arrDetectedData;
        /// <summary>
        /// Set once in the constructor and read in two places: SetControls during Load, and each of
        /// the three button handlers.
        /// </summary>
        private InfoType _Type;

        /// <summary>
        /// SetControls gives special layout only to Confirm, CanNotAdd and CanNotAddFavor.
        /// ApprovalText and ApprovalPDF fall to its default branch and keep the designer's two
        /// buttons and text. Of all five values, only ApprovalText makes the button handlers touch
        /// files or lists.
        /// </summary>
        public enum InfoType { Confirm, ApprovalText, ApprovalPDF, CanNotAdd, CanNotAddFavor }

        private System.ComponentModel.IContainer components;
        private Panel pn_Top;
        private Label label1;
        private Panel panel2;
        private PictureBox pb_OK;
        private PictureBox pb_Cancle;
        private PictureBox pb_Icon;
        private Label label2;
        private Label label3;
        private Label label4;
        private PictureBox pb_Close;
        private Label label_Page;
        private Panel pn_All;
        private C1.Win.C1FlexGrid.C1FlexGrid cfg_All;
        private Panel pn_Page;
        /// <summary>
        /// Selecting a row in this grid is what fills cfg_Detected. Both grids sit in pn_Page,
        /// which starts hidden.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid cfg_PageCount;
        private C1.Win.C1FlexGrid.C1FlexGrid cfg_Detected;
        private Label label_All;
        private Panel pn_AllLine;
        private Panel pn_PageLine;

        /// <summary>
        /// Only stores its arguments. All grid setup waits for the Load event, so the form handle
        /// and the designer columns exist by then.
        /// </summary>
        public frmDetectedInfo2(List<DetectedData> arrDetectedData, InfoType type)
        {
            InitializeComponent();
            this.DoubleBuffered = true;

            // Only the reference is stored, so anything the caller changes in the list before Load
            // still shows in the grids.
            _arrDetectedData = arrDetectedData;
            _Type = type;

            // The form paints its own border in the Paint handler. With these styles, all painting
            // happens in WM_PAINT through a back buffer, which cuts flicker when the border and
            // grids redraw.
            this.SetStyle(
                ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer
                , true);
        }

        /// <summary>
        /// Applies the per-type button and label layout, then styles the three grids and fills the
        /// totals grid. Any exception is swallowed, so a failure leaves the grids partly built
        /// instead of closing the dialog.
        /// </summary>
        private void SetControls(InfoType type)
        {
            try
            {
                // This runs before any grid work, so the button layout is applied even if the grid
                // setup later throws and is swallowed.
                switch (type)
                {
                    // Confirm and the two CanNotAdd types have a single button. OK is hidden, and
                    // the cancel picture gets the OK image and is centred. Clicking it still
                    // returns DialogResult.Cancel.
                    case InfoType.Confirm:
                        this.pb_OK.Visible = false;
                        this.pb_Cancle.Image = global::ZendaRio.Welladex.Properties.Resources.btn_ok;
                        this.pb_Cancle.Location = new System.Drawing.Point(222, 10);
                        break;
                    case InfoType.CanNotAdd:
                        this.label4.Text = "팩스 전송을 할 수 없습니다.";
                        // Red text replaces the designer's orange, so that the refusal reads
                        // differently from the approval message.
                        this.label4.ForeColor = Color.FromArgb(204, 1, 22);
                        // The two labels move so the replacement message stays on one line next to
                        // label3.
                        this.label3.Location = new System.Drawing.Point(95, 141);
                        this.label4.Location = new System.Drawing.Point(237, 141);
                        this.pb_OK.Visible = false;
                        this.pb_Cancle.Image = global::ZendaRio.Welladex.Properties.Resources.btn_ok;
                        this.pb_Cancle.Location = new System.Drawing.Point(222, 10);
                        break;
                    case InfoType.CanNotAddFavor:
                        this.label4.Text = "자주 보내는 팩스로 등록할 수 없습니다.";
                        this.label4.ForeColor = Color.FromArgb(204, 1, 22);
                        this.label3.Location = new System.Drawing.Point(55, 141);
                        this.label4.Location = new System.Drawing.Point(197, 141);
                        this.pb_OK.Visible = false;
                        this.pb_Cancle.Image = global::ZendaRio.Welladex.Properties.Resources.btn_ok;
                        this.pb_Cancle.Location = new System.Drawing.Point(222, 10);
                        break;
                    default:
                        break;
                }

                #region 전체
                // Alignment
                cfg_All.Styles.Add("CellCenter").TextAlign = TextAlignEnum.CenterCenter;

                // BackColor                
                CellStyle style = cfg_All.Styles.Add("CellBackColorHeader1");
                style.BackColor = Color.FromArgb(234, 234, 234);
                style.TextAlign = TextAlignEnum.CenterCenter;

                //EmptyAreaColor                      
                cfg_All.Styles.EmptyArea.BackColor = Color.FromArgb(255, 255, 255);

                // 고정행, 열 갯수 
                cfg_All.Rows.Fixed = 1;

                // 고정행 & 열 색상 & 테두리선 색상
                CellStyle fixedstyle = cfg_All.Styles.Fixed;
                fixedstyle.BackColor = Color.FromArgb(240, 240, 240);
                fixedstyle.Border.Color = Color.FromArgb(200, 200, 200);

                //비 고정 셀 색상
                CellStyle highstyle = cfg_All.Styles.Highlight;
                // Clear drops the designer's highlight attributes so that only this back colour
                // applies to selected rows.
                highstyle.Clear();
                highstyle.BackColor = Color.FromArgb(242, 248, 255);

                // 행 높이
                cfg_All.Rows.DefaultSize = 26;
                // The designer sets DefaultSize to 21. Both the default and the header height are
                // raised to 26 here, so header and data rows match.
                cfg_All.Rows[0].Height = 26;

                // 헤더 값 넣기
                cfg_All[0, 0] = "항목";
                cfg_All[0, 1] = "검출 개수";

                //가로사이즈
                cfg_All.Cols[0].Width = 300;
                cfg_All.Cols[1].Width = 135;

                // Pads the grid to five rows (one header plus four blank rows), so it never looks
                // empty before data arrives.
                cfg_All.Rows.Add(5 - cfg_All.Rows.Count);
                #endregion

                #region 페이지
                // Alignment
                cfg_PageCount.Styles.Add("CellCenter").TextAlign = TextAlignEnum.CenterCenter;

                // BackColor                
                CellStyle pageStyle = cfg_PageCount.Styles.Add("CellBackColorHeader1");
                pageStyle.BackColor = Color.FromArgb(234, 234, 234);
                pageStyle.TextAlign = TextAlignEnum.CenterCenter;

                //EmptyAreaColor                      
                cfg_PageCount.Styles.EmptyArea.BackColor = Color.FromArgb(255, 255, 255);

                // 고정행, 열 갯수 
                cfg_PageCount.Rows.Fixed = 1;

                // 고정행 & 열 색상 & 테두리선 색상
                CellStyle pageFixedstyle = cfg_PageCount.Styles.Fixed;
                pageFixedstyle.BackColor = Color.FromArgb(240, 240, 240);
                pageFixedstyle.Border.Color = Color.FromArgb(200, 200, 200);

                //비 고정 셀 색상
                CellStyle pageHighstyle = cfg_PageCount.Styles.Highlight;
                pageHighstyle.Clear();
                pageHighstyle.BackColor = Color.FromArgb(242, 248, 255);

                // 행 높이
                cfg_PageCount.Rows.DefaultSize = 26;
                cfg_PageCount.Rows[0].Height = 26;

                // 헤더 값 넣기
                cfg_PageCount[0, 0] = "페이지";
                cfg_PageCount[0, 1] = "검출 개수";

                //가로사이즈
                cfg_PageCount.Cols[0].Width = 68;
                cfg_PageCount.Cols[1].Width = 69;

                cfg_PageCount.Rows.Add(5 - cfg_PageCount.Rows.Count);
                #endregion

                #region 상세
                // Alignment
                cfg_Detected.Styles.Add("CellCenter").TextAlign = TextAlignEnum.CenterCenter;

                // BackColor                
                CellStyle detailStyle = cfg_Detected.Styles.Add("CellBackColorHeader1");
                detailStyle.BackColor = Color.FromArgb(234, 234, 234);
                detailStyle.TextAlign = TextAlignEnum.CenterCenter;

                //EmptyAreaColor                      
                cfg_Detected.Styles.EmptyArea.BackColor = Color.FromArgb(255, 255, 255);

                // 고정행, 열 갯수 
                cfg_Detected.Rows.Fixed = 1;

                // 고정행 & 열 색상 & 테두리선 색상
                CellStyle detailFixedstyle = cfg_Detected.Styles.Fixed;
                detailFixedstyle.BackColor = Color.FromArgb(240, 240, 240);
                detailFixedstyle.Border.Color = Color.FromArgb(200, 200, 200);

                //비 고정 셀 색상
                CellStyle detailHighstyle = cfg_Detected.Styles.Highlight;
                detailHighstyle.Clear();
                detailHighstyle.BackColor = Color.FromArgb(242, 248, 255);

                // 행 높이
                cfg_Detected.Rows.DefaultSize = 26;
                cfg_Detected.Rows[0].Height = 26;

                // 헤더 값 넣기
                cfg_Detected[0, 0] = "항목";
                cfg_Detected[0, 1] = "검출 내용";

                //가로사이즈
                cfg_Detected.Cols[0].Width = 119;
                cfg_Detected.Cols[1].Width = 158;

                cfg_Detected.Rows.Add(5 - cfg_Detected.Rows.Count);
                #endregion

                // This is called last, after Rows.Fixed and the header text are set, because it
                // clears everything below the fixed row and writes data from row 1.
                ReLoadDetectedAll();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Rebuilds the totals grid from scratch. Row 0 is the fixed header, so data rows start at
        /// index 1.
        /// </summary>
        private void ReLoadDetectedAll()
        {
            try
            {
                // Row count before the rebuild includes the header. For example, 5 rows with 1
                // fixed gives RemoveRange(1, 4), which leaves only the header.
                int fixedrow = cfg_All.Rows.Fixed;
                int row = cfg_All.Rows.Count;
                if (row > fixedrow)
                {
                    cfg_All.Rows.RemoveRange(fixedrow, row - fixedrow);
                }

                // count is the index of the next row to write. It starts just below the header and
                // rises by one for each dictionary entry.
                int count = 1;
                // GetDetectedTotalCount returns null when there is no data or when counting fails.
                // The foreach then throws, the catch swallows it, and the grid keeps only its
                // header.
                foreach (KeyValuePair<string, int> item in GetDetectedTotalCount())
                {
                    cfg_All.Rows.Add();
                    // "DetectedItem" and "DetectedCount" must match the column names in the grid's
                    // ColumnInfo resource. Otherwise the indexer throws and the fill stops.
                    cfg_All.Rows[count]["DetectedItem"] = item.Key;
                    cfg_All.Rows[count]["DetectedCount"] = item.Value.ToString();
                    count++;
                }

                // Pads back up to five rows after the data. For example, 2 entries give a Count of
                // 3, so 2 blank rows are added.
                cfg_All.Rows.Add(5 - cfg_All.Rows.Count);

                // The style covers every row below the header, padding rows included, across both
                // columns. The range runs from row 1 to Count-1 and from column 0 to 1.
                CellStyle styleFlag = cfg_All.Styles.Add("new");
                styleFlag.Font = new Font("NotoSans", 9);
                styleFlag.ForeColor = Color.Black;
                CellRange mcell = cfg_All.GetCellRange(1, 0, cfg_All.Rows.Count - 1, 1);
                mcell.Style = cfg_All.Styles["new"];

                //가로사이즈
                cfg_All.Cols[0].Width = 300;
                cfg_All.Cols[1].Width = 135;

                // After the loop, count is one more than the number of data rows. More than four
                // data rows exceed the visible area and bring up the vertical scrollbar, so the
                // column narrows by 16 to make room. For example, 5 items give count 6, and the
                // width becomes 119.
                if (count > 5)
                {
                    cfg_All.Cols[1].Width = 135 - 16;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// One row per DetectedData entry, showing its page number and how many items were found on
        /// that page.
        /// </summary>
        private void ReLoadDetectedPage()
        {
            try
            {
                int fixedrow = cfg_PageCount.Rows.Fixed;
                int row = cfg_PageCount.Rows.Count;
                if (row > fixedrow)
                {
                    cfg_PageCount.Rows.RemoveRange(fixedrow, row - fixedrow);
                }

                int count = 1;
                // There is one row per list entry, and entries are not merged by page. An entry
                // with no items still gets a row showing 0. A null list throws here after the old
                // rows were removed, so the grid keeps only its header.
                for (int i = 0; i < _arrDetectedData.Count; i++)
                {
                    cfg_PageCount.Rows.Add();
                    cfg_PageCount.Rows[count]["PageNo"] = _arrDetectedData[i].pageNumber.ToString();
                    // The count shown is the size of that one entry's detailData. It is not a
                    // total across entries with the same pageNumber, although the detail grid does
                    // combine such entries.
                    cfg_PageCount.Rows[count]["DetectedCount"] = _arrDetectedData[i].detailData.Count.ToString();
                    count++;
                }

                cfg_PageCount.Rows.Add(5 - cfg_PageCount.Rows.Count);

                CellStyle styleFlag = cfg_PageCount.Styles.Add("new");
                styleFlag.Font = new Font("NotoSans", 9);
                styleFlag.ForeColor = Color.Black;
                CellRange mcell = cfg_PageCount.GetCellRange(1, 0, cfg_PageCount.Rows.Count - 1, 1);
                mcell.Style = cfg_PageCount.Styles["new"];

                cfg_PageCount.Cols[0].Width = 68;
                cfg_PageCount.Cols[1].Width = 69;

                // Same rule as the totals grid, except the page column is the one that narrows (68
                // to 52) so the count column keeps its width.
                if (count > 5)
                {
                    cfg_PageCount.Cols[0].Width = 68 - 16;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shows every item from entries whose pageNumber equals pageNo. If the list holds more
        /// than one entry for the same page, their items appear together.
        /// </summary>
        private void ReLoadDetectedDetail(int pageNo)
        {
            try
            {
                // The detail grid is cleared on each call. A page with no matching entries
                // therefore shows only header and padding rows.
                int fixedrow = cfg_Detected.Rows.Fixed;
                int row = cfg_Detected.Rows.Count;
                if (row > fixedrow)
                {
                    cfg_Detected.Rows.RemoveRange(fixedrow, row - fixedrow);
                }

                int count = 1;
                for (int i = 0; i < _arrDetectedData.Count; i++)
                {
                    // pageNo comes from parsing the text that ReLoadDetectedPage wrote with
                    // pageNumber.ToString(). The match relies on that text parsing back to the
                    // same number.
                    if (_arrDetectedData[i].pageNumber == pageNo)
                    {
                        for (int j = 0; j < _arrDetectedData[i].detailData.Count; j++)
                        {
                            cfg_Detected.Rows.Add();
                            // The type column shows the display label, and an unrecognised code
                            // shows an empty cell. The second column shows the detected text
                            // exactly as stored.
                            cfg_Detected.Rows[count]["DetectedItem"] = GetDetectedTypeString(_arrDetectedData[i].detailData[j].type);
                            cfg_Detected.Rows[count]["DetectedString"] = _arrDetectedData[i].detailData[j].detectedData;
                            count++;
                        }
                    }
                }

                cfg_Detected.Rows.Add(5 - cfg_Detected.Rows.Count);

                CellStyle styleFlag = cfg_Detected.Styles.Add("new");
                styleFlag.Font = new Font("NotoSans", 9);
                styleFlag.ForeColor = Color.Black;
                CellRange mcell = cfg_Detected.GetCellRange(1, 0, cfg_Detected.Rows.Count - 1, 1);
                mcell.Style = cfg_Detected.Styles["new"];

                cfg_Detected.Cols[0].Width = 119;
                cfg_Detected.Cols[1].Width = 158;

                // With more than four rows the first column narrows from 119 to 102 to make room
                // for the scrollbar.
                if (count > 5)
                {
                    cfg_Detected.Cols[0].Width = 102;
                }
            }
            catch (Exception) { }
        }

        private void frmDetectedInfo_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the totals grid gets data at load. The page and detail grids get styling
                // and padding here but stay empty until the page tab is used.
                SetControls(_Type);
            }
            catch (Exception) { }
        }

        private void pb_Close_Click(object sender, EventArgs e)
        {
            // Only ApprovalText closes with cleanup. The queued TIF is dropped from the document
            // list and from the ignore list, and only if the file still exists.
            if (_Type == InfoType.ApprovalText)
            {
                // The TIFMonitor instance exists only to call IsExist and is disposed by using.
                // RemoveIgnoreListByFilePath is called on the type.
                using (TIFMonitor tifMonitor = new TIFMonitor())
                {
                    // Both removals are skipped when the TIF is no longer present, and the dialog
                    // still closes with Cancel.
                    if (tifMonitor.IsExist(_tifFilePath))
                    {
                        // 기존 목록에서 삭제합니다.
                        DocFileInfo.RemoveDocFile(DocFileInfo.GetDocFileList().FindIndex(x => x.tifFilePath == _tifFilePath));
                        //무시목록에서도 삭제
                        TIFMonitor.RemoveIgnoreListByFilePath(_tifFilePath);
                    }
                }
            }

            // The close button returns Cancel in every mode, just like the cancel picture.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void pb_Cancle_Click(object sender, EventArgs e)
        {
            // Same cleanup as the close button. The two handlers must stay in step so both ways of
            // dismissing the dialog leave the same state.
            if (_Type == InfoType.ApprovalText)
            {
                using (TIFMonitor tifMonitor = new TIFMonitor())
                {
                    // IsExist is checked first, so a TIF that is already gone leaves both lists as
                    // they are.
                    if (tifMonitor.IsExist(_tifFilePath))
                    {
                        // 기존 목록에서 삭제합니다.
                        DocFileInfo.RemoveDocFile(DocFileInfo.GetDocFileList().FindIndex(x => x.tifFilePath == _tifFilePath));
                        //무시목록에서도 삭제
                        TIFMonitor.RemoveIgnoreListByFilePath(_tifFilePath);
                    }
                }
            }

            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// In ApprovalText mode the bi text file is always deleted, whether or not masking runs or
        /// succeeds. Masking runs only when the session setting is on.
        /// </summary>
        private void pb_OK_Click(object sender, EventArgs e)
        {
            // pb_OK is visible only in ApprovalText and ApprovalPDF, because SetControls hides it
            // for the other three types. In ApprovalPDF this branch is skipped and the handler
            // only returns OK.
            if (_Type == InfoType.ApprovalText)
            {
                if (AccountConfig.SESSION_WHENDETECTED_MASKING) // 체크되어 있을 때만 마스킹을 처리합니다.
                {
                    // Masking works on the TIF in place by path, and its bool result decides
                    // between OK and Cancel. The bi text file is deleted right after the call,
                    // before the result is checked.
                    bool rtn = ArgosWrapper.Masking(_tifFilePath);

                    //bi 파일 지우기
                    File.Delete(_biTextPath);

                    // A failed mask leaves a TIF that still holds the data, so the merged TIF is
                    // deleted and the dialog returns Cancel instead of OK.
                    if (!rtn)
                    {
                        //실패하면 merge된 tif 지우기
                        File.Delete(_tifFilePath);

                        // The alert is shown modally on top of this dialog. The dialog closes with
                        // Cancel only after the user dismisses it.
                        AlertDialog _clsAlertPop = new AlertDialog("ZendaRio 인포미", "개인/기밀정보 마스킹에 실패했습니다." ,AlertDialog.AlertType.OK);
                        _clsAlertPop.ShowDialog();

                        DialogResult = DialogResult.Cancel;
                        Close();
                        return;
                    }
                }
                else
                {
                    //bi 파일 지우기
                    File.Delete(_biTextPath);
                }
            }

            // Reached when the type is not ApprovalText, when masking is turned off, or when
            // masking succeeded.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Maps detector type codes to display labels. Any unrecognised code gets the empty label.
        /// In the totals grid all such codes share that one key and are counted together in a
        /// single row.
        /// </summary>
        private string GetDetectedTypeString(string type)
        {
            try
            {
                // The empty default is what unrecognised codes return, so the detail grid shows a
                // blank label for them.
                string rtn = string.Empty;
                switch (type)
                {
                    case "rrn":
                        rtn = "주민등록번호";
                        break;
                    case "dln":
                        rtn = "운전면허번호";
                        break;
                    case "frn":
                        rtn = "외국인등록번호";
                        break;
                    case "cn":
                        rtn = "카드번호";
                        break;
                    case "pn":
                        rtn = "전화번호";
                        break;
                    case "an":
                        rtn = "계좌번호";
                        break;
                    case "em":
                        rtn = "이메일";
                        break;
                    case "ppn":
                        rtn = "여권번호";
                        break;
                    default:
                        break;
                }
                // The codes are matched exactly with case-sensitive string comparison, so "RRN"
                // falls to the default and gets the empty label.
                return rtn;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The form has no system border (FormBorderStyle.None), so a 1-pixel frame is drawn in the
        /// title-bar colour.
        /// </summary>
        private void frmDetectedInfo_Paint(object sender, PaintEventArgs e)
        {
            // The pen is disposed after one rectangle. Width-1 and Height-1 keep the right and
            // bottom edges inside the form: at 714 by 600, the last drawn column is 713 and the
            // last drawn row is 599.
            using (Pen pen = new Pen(Color.FromArgb(36, 48, 69)))
                e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
        }

        private void label_All_Click(object sender, EventArgs e)
        {
            try
            {
                // The active tab label turns blue and the other turns light grey. Each underline
                // panel then copies its label's colour, so the label and its line always match.
                label_All.ForeColor = Color.FromArgb(54, 119, 220);
                // Unlike the page tab, this tab does not reload its grid on each switch, because
                // the totals grid is filled once during Load.
                label_Page.ForeColor = Color.LightGray;
                pn_All.Visible = true;
                pn_Page.Visible = false;
                // Both tab panels are moved to the same point, so whichever one is visible sits in
                // the same place whatever its designer position.
                pn_All.Location = new Point(31, 201);
                pn_AllLine.BackColor = label_All.ForeColor;
                pn_PageLine.BackColor = label_Page.ForeColor;
            }
            catch (Exception) { }
        }

        private void label_Page_Click(object sender, EventArgs e)
        {
            try
            {
                label_All.ForeColor = Color.LightGray;
                label_Page.ForeColor = Color.FromArgb(54, 119, 220);
                pn_All.Visible = false;
                pn_Page.Visible = true;
                // Uses the same point as the totals panel, so the two tabs swap in one spot even
                // though pn_Page starts far off to the lower right in the designer.
                pn_Page.Location = new Point(31, 201);
                pn_AllLine.BackColor = label_All.ForeColor;
                pn_PageLine.BackColor = label_Page.ForeColor;

                // The page list is rebuilt on every switch to this tab. The detail grid is left as
                // it was until a page row is selected.
                ReLoadDetectedPage();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Counts detected items per display label across all pages. For example, two "rrn" items
        /// on page 1 and one on page 3 give {주민등록번호: 3}.
        /// </summary>
        private Dictionary<string, int> GetDetectedTotalCount()
        {
            try
            {
                // Only the list itself is checked for null. A null detailData inside an entry
                // throws in the loop, is caught, and also gives null.
                if (_arrDetectedData == null)
                {
                    return null;
                }

                Dictionary<string, int> rtn = new Dictionary<string, int>();
                for (int i = 0; i < _arrDetectedData.Count; i++)
                {
                    for (int j = 0; j < _arrDetectedData[i].detailData.Count; j++)
                    {
                        // Items are grouped by display label, not by raw code. For example, codes
                        // "rrn", "em", "rrn" give a count of 2 under the rrn label and 1 under the
                        // em label.
                        string type = GetDetectedTypeString(_arrDetectedData[i].detailData[j].type);
                        if (rtn.ContainsKey(type))
                        {
                            rtn[type]++;
                        }
                        else
                        {
                            rtn.Add(type, 1);
                        }
                    }
                }

                return rtn;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void cfg_PageCount_SelChange(object sender, EventArgs e)
        {
            try
            {
                // Padding rows have no value in column 0, so selecting them does nothing. Column 0
                // of a data row holds the page number written by ReLoadDetectedPage.
                if (cfg_PageCount.Rows[cfg_PageCount.RowSel][0] != null)
                {
                    // RowSel is the row the user last selected. Text that does not parse as an
                    // integer throws, is caught, and leaves the detail grid as it was.
                    int pageNo = int.Parse(cfg_PageCount.Rows[cfg_PageCount.RowSel][0].ToString());
                    ReLoadDetectedDetail(pageNo);
                }
            }
            catch (Exception) { }
        }

        protected override void Dispose(bool disposing)
        {
            // Components held by the container are disposed only when disposing is true. The base
            // Form then releases the controls and the window handle.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates and places every control, connects the Load, Paint, click and SelChange
        /// handlers, and reads each grid's ColumnInfo and StyleInfo from resources. The column
        /// names used by the ReLoad methods come from those ColumnInfo strings. Sizes are at a 10
        /// by 18 font scale under AutoScaleMode.Font, so controls rescale with the system font.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetectedInfo2));
            this.pn_Top = new System.Windows.Forms.Panel();
            this.pb_Close = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pb_OK = new System.Windows.Forms.PictureBox();
            this.pb_Cancle = new System.Windows.Forms.PictureBox();
            this.pb_Icon = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label_Page = new System.Windows.Forms.Label();
            this.pn_All = new System.Windows.Forms.Panel();
            this.cfg_All = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pn_Page = new System.Windows.Forms.Panel();
            this.cfg_PageCount = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.cfg_Detected = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label_All = new System.Windows.Forms.Label();
            this.pn_AllLine = new System.Windows.Forms.Panel();
            this.pn_PageLine = new System.Windows.Forms.Panel();
            this.pn_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Cancle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Icon)).BeginInit();
            this.pn_All.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cfg_All)).BeginInit();
            this.pn_Page.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cfg_PageCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cfg_Detected)).BeginInit();
            this.SuspendLayout();
            // 
            // pn_Top
            // 
            this.pn_Top.BackColor = System.Drawing.Color.FromArgb(36, 48, 69);
            this.pn_Top.Controls.Add(this.pb_Close);
            this.pn_Top.Controls.Add(this.label1);
            this.pn_Top.Location = new System.Drawing.Point(1, 2);
            this.pn_Top.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pn_Top.Name = "pn_Top";
            this.pn_Top.Size = new System.Drawing.Size(711, 63);
            this.pn_Top.TabIndex = 1;
            // 
            // pb_Close
            // 
            this.pb_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Close.Image = global::ZendaRio.Welladex.Properties.Resources.btn_close;
            this.pb_Close.Location = new System.Drawing.Point(677, 20);
            this.pb_Close.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pb_Close.Name = "pb_Close";
            this.pb_Close.Size = new System.Drawing.Size(20, 21);
            this.pb_Close.TabIndex = 2;
            this.pb_Close.TabStop = false;
            this.pb_Close.Click += new System.EventHandler(this.pb_Close_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Noto Sans Med", 10.5F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(23, 14);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "안내";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.panel2.Controls.Add(this.pb_OK);
            this.panel2.Controls.Add(this.pb_Cancle);
            this.panel2.Location = new System.Drawing.Point(1, 530);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(711, 69);
            this.panel2.TabIndex = 11;
            // 
            // pb_OK
            // 
            this.pb_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_OK.Image = global::ZendaRio.Welladex.Properties.Resources.btn_adddoc;
            this.pb_OK.Location = new System.Drawing.Point(359, 15);
            this.pb_OK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pb_OK.Name = "pb_OK";
            this.pb_OK.Size = new System.Drawing.Size(137, 39);
            this.pb_OK.TabIndex = 1;
            this.pb_OK.TabStop = false;
            this.pb_OK.Click += new System.EventHandler(this.pb_OK_Click);
            // 
            // pb_Cancle
            // 
            this.pb_Cancle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Cancle.Image = global::ZendaRio.Welladex.Properties.Resources.btn_adddoccancle;
            this.pb_Cancle.Location = new System.Drawing.Point(217, 15);
            this.pb_Cancle.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pb_Cancle.Name = "pb_Cancle";
            this.pb_Cancle.Size = new System.Drawing.Size(137, 39);
            this.pb_Cancle.TabIndex = 0;
            this.pb_Cancle.TabStop = false;
            this.pb_Cancle.Click += new System.EventHandler(this.pb_Cancle_Click);
            // 
            // pb_Icon
            // 
            this.pb_Icon.Image = global::ZendaRio.Welladex.Properties.Resources.img_cautioning;
            this.pb_Icon.Location = new System.Drawing.Point(329, 105);
            this.pb_Icon.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pb_Icon.Name = "pb_Icon";
            this.pb_Icon.Size = new System.Drawing.Size(57, 60);
            this.pb_Icon.TabIndex = 0;
            this.pb_Icon.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Noto Sans", 9.749999F);
            this.label2.Location = new System.Drawing.Point(143, 180);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(419, 27);
            this.label2.TabIndex = 1;
            this.label2.Text = "추가한 문서에 개인/기밀정보가 검출되었습니다.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Noto Sans", 9.749999F);
            this.label3.Location = new System.Drawing.Point(81, 212);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(217, 27);
            this.label3.TabIndex = 2;
            this.label3.Text = "정책에 따라 해당 문서는";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Noto Sans", 9.749999F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(227, 153, 60);
            this.label4.Location = new System.Drawing.Point(284, 212);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(365, 27);
            this.label4.TabIndex = 3;
            this.label4.Text = "팩스전송 승인을 받고 전송할 수 있습니다.";
            // 
            // label_Page
            // 
            this.label_Page.AutoSize = true;
            this.label_Page.Font = new System.Drawing.Font("Noto Sans", 9.749999F, System.Drawing.FontStyle.Bold);
            this.label_Page.ForeColor = System.Drawing.Color.LightGray;
            this.label_Page.Location = new System.Drawing.Point(193, 258);
            this.label_Page.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_Page.Name = "label_Page";
            this.label_Page.Size = new System.Drawing.Size(93, 27);
            this.label_Page.TabIndex = 19;
            this.label_Page.Text = "페이지 별";
            this.label_Page.Click += new System.EventHandler(this.label_Page_Click);
            // 
            // pn_All
            // 
            this.pn_All.Controls.Add(this.cfg_All);
            this.pn_All.Location = new System.Drawing.Point(44, 302);
            this.pn_All.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pn_All.Name = "pn_All";
            this.pn_All.Size = new System.Drawing.Size(626, 198);
            this.pn_All.TabIndex = 20;
            // 
            // cfg_All
            // 
            this.cfg_All.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.cfg_All.AllowEditing = false;
            this.cfg_All.AutoClipboard = true;
            this.cfg_All.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor;
            this.cfg_All.BackColor = System.Drawing.Color.White;
            this.cfg_All.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.cfg_All.ColumnInfo = resources.GetString("cfg_All.ColumnInfo");
            this.cfg_All.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.cfg_All.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.cfg_All.Font = new System.Drawing.Font("Noto Sans", 9F);
            this.cfg_All.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.cfg_All.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.cfg_All.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.cfg_All.Location = new System.Drawing.Point(0, 0);
            this.cfg_All.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cfg_All.Name = "cfg_All";
            this.cfg_All.Rows.Count = 4;
            this.cfg_All.Rows.DefaultSize = 21;
            this.cfg_All.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.cfg_All.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.cfg_All.Size = new System.Drawing.Size(625, 198);
            this.cfg_All.StyleInfo = resources.GetString("cfg_All.StyleInfo");
            this.cfg_All.TabIndex = 21;
            // 
            // pn_Page
            // 
            this.pn_Page.Controls.Add(this.cfg_PageCount);
            this.pn_Page.Controls.Add(this.cfg_Detected);
            this.pn_Page.Location = new System.Drawing.Point(394, 508);
            this.pn_Page.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pn_Page.Name = "pn_Page";
            this.pn_Page.Size = new System.Drawing.Size(626, 198);
            this.pn_Page.TabIndex = 22;
            this.pn_Page.Visible = false;
            // 
            // cfg_PageCount
            // 
            this.cfg_PageCount.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.cfg_PageCount.AllowEditing = false;
            this.cfg_PageCount.AutoClipboard = true;
            this.cfg_PageCount.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor;
            this.cfg_PageCount.BackColor = System.Drawing.Color.White;
            this.cfg_PageCount.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.cfg_PageCount.ColumnInfo = resources.GetString("cfg_PageCount.ColumnInfo");
            this.cfg_PageCount.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.cfg_PageCount.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.cfg_PageCount.Font = new System.Drawing.Font("Noto Sans", 9F);
            this.cfg_PageCount.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.cfg_PageCount.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.cfg_PageCount.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.cfg_PageCount.Location = new System.Drawing.Point(0, 0);
            this.cfg_PageCount.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cfg_PageCount.Name = "cfg_PageCount";
            this.cfg_PageCount.Rows.Count = 4;
            this.cfg_PageCount.Rows.DefaultSize = 21;
            this.cfg_PageCount.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.cfg_PageCount.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.cfg_PageCount.Size = new System.Drawing.Size(199, 198);
            this.cfg_PageCount.StyleInfo = resources.GetString("cfg_PageCount.StyleInfo");
            this.cfg_PageCount.TabIndex = 22;
            this.cfg_PageCount.SelChange += new System.EventHandler(this.cfg_PageCount_SelChange);
            // 
            // cfg_Detected
            // 
            this.cfg_Detected.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.cfg_Detected.AllowEditing = false;
            this.cfg_Detected.AutoClipboard = true;
            this.cfg_Detected.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor;
            this.cfg_Detected.BackColor = System.Drawing.Color.White;
            this.cfg_Detected.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.cfg_Detected.ColumnInfo = resources.GetString("cfg_Detected.ColumnInfo");
            this.cfg_Detected.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.cfg_Detected.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.cfg_Detected.Font = new System.Drawing.Font("Noto Sans", 9F);
            this.cfg_Detected.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.cfg_Detected.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.cfg_Detected.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.cfg_Detected.Location = new System.Drawing.Point(227, 0);
            this.cfg_Detected.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cfg_Detected.Name = "cfg_Detected";
            this.cfg_Detected.Rows.Count = 4;
            this.cfg_Detected.Rows.DefaultSize = 21;
            this.cfg_Detected.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.cfg_Detected.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.cfg_Detected.Size = new System.Drawing.Size(399, 198);
            this.cfg_Detected.StyleInfo = resources.GetString("cfg_Detected.StyleInfo");
            this.cfg_Detected.TabIndex = 21;
            // 
            // label_All
            // 
            this.label_All.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_All.AutoSize = true;
            this.label_All.Font = new System.Drawing.Font("Noto Sans", 9.749999F, System.Drawing.FontStyle.Bold);
            this.label_All.ForeColor = System.Drawing.Color.FromArgb(54, 119, 220);
            this.label_All.Location = new System.Drawing.Point(83, 258);
            this.label_All.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_All.Name = "label_All";
            this.label_All.Size = new System.Drawing.Size(50, 27);
            this.label_All.TabIndex = 19;
            this.label_All.Text = "전체";
            this.label_All.Click += new System.EventHandler(this.label_All_Click);
            // 
            // pn_AllLine
            // 
            this.pn_AllLine.BackColor = System.Drawing.Color.FromArgb(54, 119, 220);
            this.pn_AllLine.Location = new System.Drawing.Point(44, 290);
            this.pn_AllLine.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pn_AllLine.Name = "pn_AllLine";
            this.pn_AllLine.Size = new System.Drawing.Size(127, 2);
            this.pn_AllLine.TabIndex = 23;
            // 
            // pn_PageLine
            // 
            this.pn_PageLine.BackColor = System.Drawing.Color.LightGray;
            this.pn_PageLine.Location = new System.Drawing.Point(170, 290);
            this.pn_PageLine.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pn_PageLine.Name = "pn_PageLine";
            this.pn_PageLine.Size = new System.Drawing.Size(137, 2);
            this.pn_PageLine.TabIndex = 24;
            // 
            // frmDetectedInfo2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(714, 600);
            this.Controls.Add(this.label_All);
            this.Controls.Add(this.label_Page);
            this.Controls.Add(this.pn_PageLine);
            this.Controls.Add(this.pn_AllLine);
            this.Controls.Add(this.pn_Page);
            this.Controls.Add(this.pn_All);
            this.Controls.Add(this.pb_Icon);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pn_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "frmDetectedInfo2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmDetectedInfo";
            this.Load += new System.EventHandler(this.frmDetectedInfo_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmDetectedInfo_Paint);
            this.pn_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Cancle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Icon)).EndInit();
            this.pn_All.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cfg_All)).EndInit();
            this.pn_Page.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cfg_PageCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cfg_Detected)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

}
