/*
 * Shows a borderless modal dialog that lists countries from a JSON string and returns the one the
 * user picks. On Load the grid header is set up first. Then _globalData is deserialized into
 * _globalList and each entry is written to the grid. The search button filters _globalList by
 * substring and reloads the grid through the same LoadGlobalCode path, which rebuilds the grid
 * from below the header each time. Clicking a data row copies that row's name and code into
 * _nationalName and _nationalCode, and the OK button closes with DialogResult.OK only once both
 * hold text. Dragging the top panel moves the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Newtonsoft.Json;
using ZendaRio.Welladex.Models;
using ZendaRio.Welladex.Properties;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// Country picker dialog. After DialogResult.OK, callers read _nationalName and _nationalCode,
    /// and both are then non-empty. _globalData must be set before the form loads.
    /// </summary>
    public class frmGlobalCode : Form
    {
        /// <summary>
        /// True only between a MouseDown and a MouseUp on pn_Top. While it is set, MouseMove drags
        /// the form.
        /// </summary>
        private bool formMove;
        private System.ComponentModel.IContainer components = null;
        private Panel panel2;
        private PictureBox pb_OK;
        private Panel pn_Top;
        private PictureBox pb_Close;
        private Label label1;
        private Panel panel1;
        private Label label2;
        private PictureBox pb_Search;
        private ZendaRio.Welladex.BizNoFFControls.SingleTextBox textbox_Search;
        private Label label3;
        private C1FlexGrid cfg_Global;
        /// <summary>
        /// Holds the grab point inside pn_Top, recorded on MouseDown, so the form keeps that point
        /// under the cursor while it is dragged.
        /// </summary>
        private Point start_point = new Point(0, 0);
        public string _globalData = string.Empty;
        /// <summary>
        /// Unfiltered source for every search. If deserialization throws, the assignment in Load is
        /// skipped and this stays an empty list.
        /// </summary>
        List<globalList> _globalList = new List<globalList>();
        /// <summary>
        /// Written only by the grid click handlers and kept across searches, so a pick survives
        /// being filtered out of view.
        /// </summary>
        public string _nationalName = string.Empty;
        public string _nationalCode = string.Empty;

        public frmGlobalCode()
        {
            InitializeComponent();

            // Double buffering with UserPaint avoids flicker when the custom frame is repainted.
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// AddrGridInit must run first, because it makes row 0 the fixed header that LoadGlobalCode
        /// keeps and counts from.
        /// </summary>
        private void frmGlobalCode_Load(object sender, EventArgs e)
        {
            try
            {
                AddrGridInit();
                // Any parse failure is swallowed, and the grid then shows only its header row.
                _globalList = JsonConvert.DeserializeObject<GlobalData>(_globalData).national;
                LoadGlobalCode(_globalList);
            }
            catch (Exception ex)
            {

            }
        }

        private void frmGlobalCode_Paint(object sender, PaintEventArgs e)
        {
            // The form has no border style, so this draws a 1px frame. Width - 1 keeps the right
            // and bottom edges inside the client area.
            using (Pen pen = new Pen(Color.FromArgb(36, 48, 69)))
                e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, Width - 1, Height - 1));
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
                Point _p = this.PointToScreen(e.Location);
                // start_point and e.Location are both in pn_Top coordinates, so only their
                // difference moves the form. Mapping through the form's PointToScreen cancels out.
                Location = new Point(_p.X - start_point.X, _p.Y - start_point.Y);
            }
        }

        public void AddrGridInit()
        {
            try
            {
                // With one fixed row, LoadGlobalCode treats everything from row 1 down as data.
                cfg_Global.Rows.Fixed = 1;
                CellStyle sCellStyle = cfg_Global.Styles.Fixed;
                sCellStyle.BackColor = Color.FromArgb(240, 240, 240);
                sCellStyle.Border.Color = Color.FromArgb(200, 200, 200);

                CellStyle sCellStyle1 = cfg_Global.Styles.Highlight;
                // Clear empties the Highlight style before the new back color is set, so a
                // selected row is only tinted.
                sCellStyle1.Clear();
                sCellStyle1.BackColor = Color.FromArgb(242, 248, 255);

                // Replaces the 22-pixel default from InitializeComponent, so the data and padding
                // rows added later are also 35 pixels high.
                cfg_Global.Rows.DefaultSize = 35;
                cfg_Global.Rows[0].Height = 35;

                // Row 0 holds the two header captions, and LoadGlobalCode keeps this row when it
                // clears the grid.
                cfg_Global[0, 0] = "국가명";
                cfg_Global[0, 1] = "국가코드";
            }
            catch (Exception ex)
            {

            }
            
        }

        /// <summary>
        /// Rebuilds the grid body from list in four steps. It removes the existing data rows,
        /// appends one row per item, adds blank rows as padding, and then applies the font style
        /// and column widths. A null list leaves only the header and padding rows.
        /// </summary>
        private void LoadGlobalCode(List<globalList> list)
        {
            try
            {
                int _fixed = cfg_Global.Rows.Fixed;
                int _row = cfg_Global.Rows.Count;

                // Each load starts from the header alone, so a filtered list replaces the previous
                // rows rather than adding to them.
                if (_row > _fixed)
                {
                    cfg_Global.Rows.RemoveRange(_fixed, (_row - _fixed));
                }

                if (list != null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        var item = list[i];
                        cfg_Global.Rows.Add();
                        // Data row i sits at grid row i + 1 because AddrGridInit sets exactly one
                        // fixed header row.
                        cfg_Global.Rows[i + 1]["NationalName"] = item.nationalName;
                        cfg_Global.Rows[i + 1]["NationalCode"] = item.nationalCode;
                    }
                }

                int defaultRowCount = 10;
                // Pads the grid to 10 rows, header included, so a short list still fills the view
                // with blank rows. For example, 3 matches give 4 rows, so 6 blank rows are added.
                cfg_Global.Rows.Add((defaultRowCount - cfg_Global.Rows.Count));

                CellStyle CellStyle;
                CellStyle = cfg_Global.Styles.Add("new");
                CellStyle.Font = new Font("NotoSans", 9f);
                CellStyle.ForeColor = Color.Black;
                // The style covers both columns of every non-header row, padding rows included.
                CellRange _cellRange = cfg_Global.GetCellRange(1, 0, (cfg_Global.Rows.Count - 1), 1);
                _cellRange.Style = cfg_Global.Styles["new"];

                // Above 10 rows the vertical scroll bar can show, so the columns total 401 instead
                // of 416.
                if(cfg_Global.Rows.Count > defaultRowCount)
                {
                    cfg_Global.Cols[0].Width = 201;
                    cfg_Global.Cols[1].Width = 200;
                }
                else
                {
                    cfg_Global.Cols[0].Width = 208;
                    cfg_Global.Cols[1].Width = 208;
                }
                
            }
            catch (Exception ex)
            {
                // Even after a failure the grid is padded to 10 rows, so it keeps its layout.
                int defaultRowCount = 10;
                cfg_Global.Rows.Add((defaultRowCount - cfg_Global.Rows.Count));
            }
            
            
        }

        private void pb_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Filters by substring on the name or the code and shows the result through
        /// LoadGlobalCode. _globalList itself is not changed, so a later empty search shows
        /// everything again.
        /// </summary>
        private void pb_Search_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty search box restores the full list.
                if (string.IsNullOrEmpty(textbox_Search.text))
                {
                    LoadGlobalCode(_globalList);
                }
                else
                {
                    // Keeps the order of _globalList, and an item that matches on both fields is
                    // added once. For example, "ab" keeps every item whose name or code contains
                    // "ab".
                    List<globalList> searchList = new List<globalList>();
                    for (int i = 0; i < _globalList.Count; i++)
                    {
                        // Contains is case-sensitive. A null name or code throws here, and the
                        // catch leaves the grid as it was.
                        if (_globalList[i].nationalName.Contains(textbox_Search.text) || _globalList[i].nationalCode.Contains(textbox_Search.text))
                        {
                            searchList.Add(_globalList[i]);
                        }
                    }
                    LoadGlobalCode(searchList);
                }
            }
            catch (Exception ex)
            {

            }
            
        }

        /// <summary>
        /// Copies the selected row's two cells into _nationalName and _nationalCode. The grid's
        /// SelectionMode is Row, so RowSel identifies the whole selected row.
        /// </summary>
        private void cfg_Global_Click(object sender, EventArgs e)
        {
            try
            {
                int RowSel = ((C1FlexGrid)sender).RowSel;
                int ColSel = ((C1FlexGrid)sender).ColSel;

                int row = ((C1FlexGrid)sender).MouseRow;

                Rectangle rect = ((C1FlexGrid)sender).GetCellRect(RowSel, ColSel);

                // MouseRow is only used to ignore clicks on the header. The data itself is read
                // from RowSel.
                if (row == 0)
                    return;

                // Blank padding rows have null cells, so clicking them keeps the earlier
                // selection. Filtering never clears the selection either.
                if (cfg_Global.Rows[RowSel]["nationalName"] == null || cfg_Global.Rows[RowSel]["nationalCode"] == null)
                    return;

                // Both fields are read from the same row, so each accepted click replaces them as
                // a pair.
                _nationalName = cfg_Global.Rows[RowSel]["nationalName"].ToString();
                _nationalCode = cfg_Global.Rows[RowSel]["nationalCode"].ToString();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// This does the same work as cfg_Global_Click. When both fire, the second call writes the
        /// same values again.
        /// </summary>
        private void cfg_Global_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                int RowSel = ((C1FlexGrid)sender).RowSel;

                int row = ((C1FlexGrid)sender).MouseRow;

                if (row == 0)
                    return;

                if (cfg_Global.Rows[RowSel]["nationalName"] == null || cfg_Global.Rows[RowSel]["nationalCode"] == null)
                    return;

                _nationalName = cfg_Global.Rows[RowSel]["nationalName"].ToString();
                _nationalCode = cfg_Global.Rows[RowSel]["nationalCode"].ToString();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Accepts only after a row has been picked. Otherwise it shows an alert modally, and the
        /// dialog stays open for another choice.
        /// </summary>
        private void pb_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // Both fields stay empty until a data row with two non-null cells has been
                // clicked.
                if(string.IsNullOrEmpty(_nationalName) || string.IsNullOrEmpty(_nationalCode))
                {
                    AlertDialog _alert = new AlertDialog("국가코드 안내", "국가코드를 선택해주세요.", AlertDialog.AlertType.OK);
                    _alert.ShowDialog();
                    return;
                }
                // DialogResult must be OK before Close. Closing through pb_Close leaves a modal
                // caller with Cancel.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }catch(Exception ex)
            {

            }
            
        }

        /// <summary>
        /// base.Dispose also disposes the controls that InitializeComponent added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control and wires the event handlers. The grid's columns and
        /// styles come from the form's resources. cfg_Global has both its Click and MouseClick
        /// wired to the pick handlers. The four rows and 22-pixel row height set here are replaced
        /// once Load runs AddrGridInit and LoadGlobalCode.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGlobalCode));
            this.panel2 = new Panel();
            this.pb_OK = new PictureBox();
            this.pn_Top = new Panel();
            this.pb_Close = new PictureBox();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.pb_Search = new PictureBox();
            this.textbox_Search = new ZendaRio.Welladex.BizNoFFControls.SingleTextBox();
            this.label3 = new Label();
            this.cfg_Global = new C1FlexGrid();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_OK)).BeginInit();
            this.pn_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Search)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cfg_Global)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(247, 247, 247);
            this.panel2.Controls.Add(this.pb_OK);
            this.panel2.Location = new Point(1, 831);
            this.panel2.Margin = new Padding(4, 4, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(711, 68);
            this.panel2.TabIndex = 41;
            // 
            // pb_OK
            // 
            this.pb_OK.Cursor = Cursors.Hand;
            this.pb_OK.Image = Resources.btn_ok;
            this.pb_OK.Location = new Point(320, 15);
            this.pb_OK.Margin = new Padding(4, 4, 4, 4);
            this.pb_OK.Name = "pb_OK";
            this.pb_OK.Size = new Size(77, 39);
            this.pb_OK.TabIndex = 1;
            this.pb_OK.TabStop = false;
            this.pb_OK.Click += new EventHandler(this.pb_OK_Click);
            // 
            // pn_Top
            // 
            this.pn_Top.BackColor = Color.FromArgb(36, 48, 69);
            this.pn_Top.Controls.Add(this.pb_Close);
            this.pn_Top.Controls.Add(this.label1);
            this.pn_Top.Location = new Point(1, 2);
            this.pn_Top.Margin = new Padding(4, 4, 4, 4);
            this.pn_Top.Name = "pn_Top";
            this.pn_Top.Size = new Size(711, 63);
            this.pn_Top.TabIndex = 40;
            this.pn_Top.MouseDown += new MouseEventHandler(this.pn_Top_MouseDown);
            this.pn_Top.MouseMove += new MouseEventHandler(this.pn_Top_MouseMove);
            this.pn_Top.MouseUp += new MouseEventHandler(this.pn_Top_MouseUp);
            // 
            // pb_Close
            // 
            this.pb_Close.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pb_Close.Cursor = Cursors.Hand;
            this.pb_Close.Image = Resources.btn_close;
            this.pb_Close.Location = new Point(670, 21);
            this.pb_Close.Margin = new Padding(4, 4, 4, 4);
            this.pb_Close.Name = "pb_Close";
            this.pb_Close.Size = new Size(20, 22);
            this.pb_Close.TabIndex = 1;
            this.pb_Close.TabStop = false;
            this.pb_Close.Click += new EventHandler(this.pb_Close_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Noto Sans Med", 10.5f, FontStyle.Bold);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(23, 14);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(132, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "국가코드 안내";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(242, 245, 250);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new Point(57, 100);
            this.panel1.Margin = new Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(600, 57);
            this.panel1.TabIndex = 42;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Noto Sans", 9.75f);
            this.label2.Location = new Point(13, 15);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(522, 27);
            this.label2.TabIndex = 0;
            this.label2.Text = "국가를 검색하거나 아래국가에서 선택 후 확인을 눌러주세요.";
            // 
            // pb_Search
            // 
            this.pb_Search.BackgroundImage = Resources.btn_search;
            this.pb_Search.Cursor = Cursors.Hand;
            this.pb_Search.Location = new Point(620, 196);
            this.pb_Search.Margin = new Padding(4, 4, 4, 4);
            this.pb_Search.Name = "pb_Search";
            this.pb_Search.Size = new Size(37, 39);
            this.pb_Search.TabIndex = 44;
            this.pb_Search.TabStop = false;
            this.pb_Search.Click += new EventHandler(this.pb_Search_Click);
            // 
            // textbox_Search
            // 
            this.textbox_Search.BackColor = Color.White;
            this.textbox_Search.Location = new Point(147, 194);
            this.textbox_Search.Margin = new Padding(6, 6, 6, 6);
            this.textbox_Search.Name = "textbox_Search";
            this.textbox_Search.Size = new Size(464, 44);
            this.textbox_Search.TabIndex = 43;
            this.textbox_Search.text = "";
            this.textbox_Search.UseSystemPasswordChar = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Noto Sans", 9.75f);
            this.label3.Location = new Point(54, 202);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(88, 27);
            this.label3.TabIndex = 1;
            this.label3.Text = "국가검색";
            // 
            // cfg_Global
            // 
            this.cfg_Global.AllowDragging = AllowDraggingEnum.None;
            this.cfg_Global.AllowEditing = false;
            this.cfg_Global.AutoClipboard = true;
            this.cfg_Global.AutoSearch = AutoSearchEnum.FromCursor;
            this.cfg_Global.BackColor = Color.White;
            this.cfg_Global.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.cfg_Global.ColumnInfo = resources.GetString("cfg_Global.ColumnInfo");
            this.cfg_Global.DrawMode = DrawModeEnum.OwnerDraw;
            this.cfg_Global.FocusRect = FocusRectEnum.None;
            this.cfg_Global.Font = new Font("Noto Sans", 9.75f);
            this.cfg_Global.HighLight = HighLightEnum.WithFocus;
            this.cfg_Global.KeyActionEnter = KeyActionEnum.MoveAcross;
            this.cfg_Global.KeyActionTab = KeyActionEnum.MoveAcrossOut;
            this.cfg_Global.Location = new Point(57, 264);
            this.cfg_Global.Margin = new Padding(4, 4, 4, 4);
            this.cfg_Global.Name = "cfg_Global";
            this.cfg_Global.Rows.Count = 4;
            this.cfg_Global.Rows.DefaultSize = 22;
            this.cfg_Global.ScrollBars = ScrollBars.Vertical;
            this.cfg_Global.SelectionMode = SelectionModeEnum.Row;
            this.cfg_Global.Size = new Size(599, 527);
            this.cfg_Global.StyleInfo = resources.GetString("cfg_Global.StyleInfo");
            this.cfg_Global.TabIndex = 45;
            this.cfg_Global.Click += new EventHandler(this.cfg_Global_Click);
            this.cfg_Global.MouseClick += new MouseEventHandler(this.cfg_Global_MouseClick);
            // 
            // frmGlobalCode
            // 
            this.AutoScaleDimensions = new SizeF(10f, 18f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(714, 900);
            this.Controls.Add(this.cfg_Global);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pb_Search);
            this.Controls.Add(this.textbox_Search);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pn_Top);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "frmGlobalCode";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmGlobalCode";
            this.Load += new EventHandler(this.frmGlobalCode_Load);
            this.Paint += new PaintEventHandler(this.frmGlobalCode_Paint);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_OK)).EndInit();
            this.pn_Top.ResumeLayout(false);
            this.pn_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Search)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cfg_Global)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
