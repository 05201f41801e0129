/*
 * Loads the fax cover list through CoverInfo while the control is being constructed, binds it as a
 * DataTable to an owner-drawn, drop-down-only combo box, and paints the box with its own flat
 * border and arrow button. SetCombobox calls CoverInfo.SetCoverList and then GetCoverData, copying
 * each cover's key, name, tif value and twelve option fields into a row of string columns. The
 * getter methods read those columns back from the row at SelectedIndex, so they depend on the
 * items staying in table order. WndProc paints the closed box and OnDrawItem paints the list
 * entries, sharing BorderColor, ButtonColor and inMargin.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    public class FaxCoverComboBox : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// Left offset in pixels for item text in OnDrawItem, used as an absolute x rather than
        /// added to e.Bounds.X.
        /// </summary>
        protected int inMargin;

        public FaxCoverComboBox()
        {
            // OwnerDrawFixed routes item painting to OnDrawItem; DropDownList keeps the box
            // non-editable and leaves WndProc's custom paint path active.
            DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            inMargin = 2;

            // SetCombobox runs inside the constructor, so the cover list is loaded before the
            // control is placed on a form.
            BeginUpdate();
            SetCombobox();
            EndUpdate();
        }
        /// <summary>
        /// Returns the tif column of the selected cover; this getter and the next two have no
        /// catch, so a SelectedIndex of -1 or an unbound DataSource throws to the caller.
        /// </summary>
        public string GetSelectedTif()
        {
            DataTable dt = (DataTable)DataSource;
            return dt.Rows[this.SelectedIndex]["tif"].ToString();
        }
        public string GetSelectedCoverName()
        {
            DataTable dt = (DataTable)DataSource;
            return dt.Rows[this.SelectedIndex]["coverName"].ToString();
        }
        public string GetSelectedCoverKey()
        {
            DataTable dt = (DataTable)DataSource;
            return dt.Rows[this.SelectedIndex]["coverKey"].ToString();
        }
        /// <summary>
        /// Copies the twelve option columns of the selected row into a new FaxCover; coverKey,
        /// coverName and tif are not set on it. Any exception, such as from having no selection,
        /// returns null.
        /// </summary>
        public Models.FaxCover GetOption()
        {
            try
            {
                Models.FaxCover option = new Models.FaxCover();

                DataTable dt = (DataTable)DataSource;
                // Each value comes back as a string, since every column was added without a type.
                option.recvComNameOption = dt.Rows[this.SelectedIndex]["recvComNameOption"].ToString();
                option.recvNameOption = dt.Rows[this.SelectedIndex]["recvNameOption"].ToString();
                option.recvFaxNumberOption = dt.Rows[this.SelectedIndex]["recvFaxNumberOption"].ToString();
                option.sendComNameOption = dt.Rows[this.SelectedIndex]["sendComNameOption"].ToString();
                option.sendDeptNameOption = dt.Rows[this.SelectedIndex]["sendDeptNameOption"].ToString();
                option.sendNameOption = dt.Rows[this.SelectedIndex]["sendNameOption"].ToString();
                option.sendFaxNumberOption = dt.Rows[this.SelectedIndex]["sendFaxNumberOption"].ToString();
                option.subjectOption = dt.Rows[this.SelectedIndex]["subjectOption"].ToString();
                option.sendDateOption = dt.Rows[this.SelectedIndex]["sendDateOption"].ToString();
                option.pageCountOption = dt.Rows[this.SelectedIndex]["pageCountOption"].ToString();
                option.memoOption = dt.Rows[this.SelectedIndex]["memoOption"].ToString();
                option.comLogoOption = dt.Rows[this.SelectedIndex]["comLogoOption"].ToString();
                return option;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        private void SetCombobox()
        {
            try
            {
                // SetCoverList is called before GetCoverData so the list is loaded first; if
                // either throws, or the list is null, the empty catch leaves DataSource unset.
                CoverInfo.SetCoverList();
                List<Models.FaxCover> dataList = CoverInfo.GetCoverData();

                // The column names must match the keys read by the getters, GetOption and
                // OnDrawItem.
                DataTable comboBoxInit = new DataTable();
                comboBoxInit.Columns.Add("coverKey");
                comboBoxInit.Columns.Add("coverName");
                comboBoxInit.Columns.Add("tif");

                comboBoxInit.Columns.Add("recvComNameOption");
                comboBoxInit.Columns.Add("recvNameOption");
                comboBoxInit.Columns.Add("recvFaxNumberOption");
                comboBoxInit.Columns.Add("sendComNameOption");
                comboBoxInit.Columns.Add("sendDeptNameOption");
                comboBoxInit.Columns.Add("sendNameOption");
                comboBoxInit.Columns.Add("sendFaxNumberOption");
                comboBoxInit.Columns.Add("subjectOption");
                comboBoxInit.Columns.Add("sendDateOption");
                comboBoxInit.Columns.Add("pageCountOption");
                comboBoxInit.Columns.Add("memoOption");
                comboBoxInit.Columns.Add("comLogoOption");

                DataRow dr = comboBoxInit.NewRow();
                // No placeholder row is added, so index 0 is the first cover and an empty list
                // leaves the box with no items and SelectedIndex at -1.
                for (int i = 0; i < dataList.Count; i++)
                {
                    dr = comboBoxInit.NewRow();

                    dr["coverKey"] = dataList[i].coverKey;
                    dr["coverName"] = dataList[i].coverName;
                    dr["tif"] = dataList[i].tif;

                    dr["recvComNameOption"] = dataList[i].recvComNameOption;
                    dr["recvNameOption"] = dataList[i].recvNameOption;
                    dr["recvFaxNumberOption"] = dataList[i].recvFaxNumberOption;
                    dr["sendComNameOption"] = dataList[i].sendComNameOption;
                    dr["sendDeptNameOption"] = dataList[i].sendDeptNameOption;
                    dr["sendNameOption"] = dataList[i].sendNameOption;
                    dr["sendFaxNumberOption"] = dataList[i].sendFaxNumberOption;
                    dr["subjectOption"] = dataList[i].subjectOption;
                    dr["sendDateOption"] = dataList[i].sendDateOption;
                    dr["pageCountOption"] = dataList[i].pageCountOption;
                    dr["memoOption"] = dataList[i].memoOption;
                    dr["comLogoOption"] = dataList[i].comLogoOption;
                    comboBoxInit.Rows.Add(dr);
                }

                // Binding a DataTable makes each item a DataRowView, which OnDrawItem casts to
                // read coverName; table row order equals item order because nothing sorts the
                // view.
                DataSource = comboBoxInit;
            }
            catch (Exception ex)
            {
            }
        }
        //---------------------------------------------------------------------------------------
        #region 디자인 관련

        private int buttonWidth = System.Windows.Forms.SystemInformation.HorizontalScrollBarArrowWidth;

        #region Variable

        private Color borderColor = Color.FromArgb(198, 198, 198); // Border Color - Variable
        private Color buttonColor = Color.FromArgb(255, 255, 255); // Dropdown Button Color - Variable

        #endregion


        #region Functions

        /// <summary>
        /// Setting either color calls Invalidate, so WndProc repaints the border and arrow with the
        /// new value.
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return this.borderColor;
            }
            set
            {
                this.borderColor = value;
                this.Invalidate();
            }
        }

        public Color ButtonColor
        {
            get
            {
                return this.buttonColor;
            }
            set
            {
                this.buttonColor = value;
                this.Invalidate();
            }
        }


        #endregion

        #region Structures

        public enum RegionFlags
        {
            ERROR = 0,
            NULLREGION = 1,
            SIMPLEREGION = 2,
            COMPLEXREGION = 3,
        }

        /// <summary>
        /// Matches the Win32 PAINTSTRUCT layout: the paint RECT is four separate ints and the 32
        /// reserved bytes are eight ints, so field order must be kept for marshaling.
        /// </summary>
        public struct PAINTSTRUCT
        {
            public IntPtr hdc;
            public bool fErase;
            public int rcPaint_left;
            public int rcPaint_top;
            public int rcPaint_right;
            public int rcPaint_bottom;
            public bool fRestore;
            public bool fIncUpdate;
            public int reserved1;
            public int reserved2;
            public int reserved3;
            public int reserved4;
            public int reserved5;
            public int reserved6;
            public int reserved7;
            public int reserved8;
        }

        public struct RECT
        {
            public int L;
            public int T;
            public int R;
            public int B;
        }

        #endregion

        #region DllImports

        //Constants
        const int WM_PAINT = 0x000F;

        //Win32 The BeginPaint function prepares the specified window for painting
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr BeginPaint(
                IntPtr hWnd,
                [In, Out] ref PAINTSTRUCT lpPaint
                );

        //Win32 The EndPaint function marks the end of painting in the specified window.
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool EndPaint(
                IntPtr hWnd,
                ref PAINTSTRUCT lpPaint
                );

        //Win32 The SelectClipRgn function selects a region as the current clipping region for the specified device context. 
        [DllImport("Gdi32.dll")]
        public static extern int SelectClipRgn(IntPtr hDC, IntPtr hRgn);

        //Win32 The GetUpdateRgn function retrieves the update region of a window by copying it into the specified region. 
        //The coordinates of the update region are relative to the upper-left corner of the window (that is, they are client coordinates).
        [DllImport("User32.dll")]
        public static extern int GetUpdateRgn(IntPtr hwnd, IntPtr hrgn, bool fErase);

        //Win32 The DeleteObject function deletes a logical pen, brush, font, bitmap, region, or palette, freeing all system resources associated with the object.
        [DllImport("Gdi32.dll")]
        internal static extern bool DeleteObject(IntPtr hObject);

        //Win32 The CreateRectRgn function creates a rectangular region.
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRectRgn(int x1, int y1, int x2, int y2);

        #endregion

        /// <summary>
        /// For WM_PAINT on non-Simple styles under NT, lets the default painter draw only inside
        /// the inner text area, then draws the outer border, filler frames, arrow button and
        /// triangle itself; other messages go to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if ((m.Msg == WM_PAINT) && (this.DropDownStyle != System.Windows.Forms.ComboBoxStyle.Simple) && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                //Paint Sizes
                Rectangle rc1 = this.ClientRectangle;
                int buttonWidth = System.Windows.Forms.SystemInformation.HorizontalScrollBarArrowWidth;
                //Client Area Sizes
                Rectangle borderRectangle = new Rectangle(rc1.Location, new System.Drawing.Size(rc1.Width - 1, rc1.Height - 1));
                // Example with a 150 by 22 client area and an arrow width of 16: borderRectangle
                // is (0,0,149,21), fillRectangle (1,1,131,19), innerBorder (2,2,129,17) and
                // buttonRectangle (133,1,16,20), ending at x 149 on the border.
                Rectangle fillRectangle = new Rectangle(borderRectangle.X + 1, borderRectangle.Y + 1, borderRectangle.Width - buttonWidth - 2, borderRectangle.Height - 2);
                Rectangle innerBorder = new Rectangle(fillRectangle.X + 1, fillRectangle.Y + 1, fillRectangle.Width - 2, fillRectangle.Height - 2);
                Rectangle buttonRectangle = new Rectangle(fillRectangle.Right + 1, fillRectangle.Y, buttonWidth, fillRectangle.Height + 1);

                // In right-to-left mode the example gives fillRectangle.X 150-132=18,
                // innerBorder.X 150-131=19 and buttonRectangle.X 150-149=1, with the button
                // widened to 17.
                if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                {
                    fillRectangle.X = rc1.Width - fillRectangle.Right;
                    innerBorder.X = rc1.Width - innerBorder.Right;
                    buttonRectangle.X = rc1.Width - buttonRectangle.Right;
                    buttonRectangle.Width += 1;
                }

                //Colors
                Color backColor = this.Enabled ? this.BackColor : SystemColors.Control;
                // Disabled boxes fall back to system colors regardless of BorderColor and
                // ButtonColor.
                Color borderColor = this.Enabled ? this.BorderColor : SystemColors.ControlDark;
                Color buttonColor = this.Enabled ? this.ButtonColor : SystemColors.Control;
                //Triangle Coordinates
                var point = new Point(buttonRectangle.Left + buttonRectangle.Width / 2, buttonRectangle.Top + buttonRectangle.Height / 2);
                // Triangle points sit around the button center; in the example the center is
                // (141,11), so the points are (138,9), (145,9) and (141,13).
                Point[] triangle = new Point[] {
                        new Point(point.X - 3, point.Y - 2),
                        new Point(point.X + 4, point.Y - 2),
                        new Point(point.X, point.Y + 2)
                        };

                // Paint Start Point
                PAINTSTRUCT ps = new PAINTSTRUCT();
                bool hasEndPaint = false;
                IntPtr hdc;

                // Only a zero WParam makes this code call BeginPaint; the DC it gets is written
                // into WParam so DefWndProc draws into it rather than starting another paint
                // cycle.
                if (m.WParam == IntPtr.Zero)
                {
                    hdc = BeginPaint(this.Handle, ref ps);
                    m.WParam = hdc;
                    hasEndPaint = true;
                }
                else
                {
                    hdc = m.WParam;
                }
                //Combobox Border
                IntPtr innerRegion = CreateRectRgn(innerBorder.Left, innerBorder.Top, innerBorder.Right, innerBorder.Bottom);
                // The inner clip hides the default border and button, leaving room for the custom
                // ones drawn below.
                SelectClipRgn(hdc, innerRegion);
                this.DefWndProc(ref m);
                // The DC keeps its own copy of the selected clip region, so the handle is freed
                // immediately.
                DeleteObject(innerRegion);

                IntPtr clientRegion = CreateRectRgn(rc1.Left, rc1.Top, rc1.Right, rc1.Bottom);
                SelectClipRgn(hdc, clientRegion);

                // The Graphics wrapper is disposed before EndPaint releases the DC.
                using (Graphics graphics = Graphics.FromHdc(hdc))
                {
                    using (SolidBrush b = new SolidBrush(buttonColor))
                        graphics.FillRectangle(b, buttonRectangle);

                    using (SolidBrush b = new SolidBrush(borderColor))
                        graphics.FillPolygon(b, triangle);

                    // The back-color frames fill the gap between the outer border and the clipped
                    // text area.
                    using (Pen p = new Pen(backColor))
                    {
                        graphics.DrawRectangle(p, fillRectangle);
                        graphics.DrawRectangle(p, innerBorder);
                    }

                    using (Pen p = new Pen(borderColor))
                        graphics.DrawRectangle(p, borderRectangle);
                }
                // EndPaint runs only when BeginPaint was called above; a DC supplied by the sender
                // is not ended here.
                if (hasEndPaint)
                    EndPaint(this.Handle, ref ps);
                DeleteObject(clientRegion);
            }
            else
                base.WndProc(ref m);
        }

        #endregion

        #region Overide Method
        /// <summary>
        /// All valid items get the light tint first, then non-focused ones are repainted white, so
        /// the tint marks only the focused entry.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            // The default background is drawn for list entries but not for the edit portion of the
            // closed box.
            if ((e.State & DrawItemState.ComboBoxEdit) != DrawItemState.ComboBoxEdit)
            {
                e.DrawBackground();
            }
            Graphics g = e.Graphics;
            Rectangle r = e.Bounds;

            // Index -1 means no item to draw, as when the list is empty.
            if (e.Index == -1)
            {
                return;
            }

            // The coverName column is drawn as stored, with no reformatting.
            string itemText = ((DataRowView)Items[e.Index])["coverName"].ToString();

            //커버항목에 마우스 올렸을때 배경색 변경
            Brush backBrush = new SolidBrush(Color.FromArgb(242, 245, 250));
            e.Graphics.FillRectangle(backBrush, e.Bounds);
            backBrush.Dispose();

            if ((e.State & DrawItemState.Focus) == 0)
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            }

            // Text uses the control's ForeColor at x = inMargin and 4 pixels below the item's top.
            using (SolidBrush textBrush = new SolidBrush(this.ForeColor))
                g.DrawString(itemText, e.Font, textBrush, inMargin, e.Bounds.Y + 4);
        }

        #endregion
    }
}
