/*
 * Fills an owner-drawn, drop-down-only combo box with address groups fetched from the server while
 * the control is being constructed, and paints its own flat border and arrow button. The
 * constructor calls SetCombobox between BeginUpdate and EndUpdate. SetCombobox asks LoadGroupList
 * for the list. When one of two return codes comes back, it shows an alert and raises LogoutEvent;
 * otherwise it binds a DataTable whose first row is a fixed placeholder with key "-1".
 * GetSelectedGroupKey reads a key back from that table by SelectedIndex, so it relies on the items
 * staying in table order. WndProc and OnDrawItem share BorderColor, ButtonColor and inMargin for
 * drawing the closed box and the list items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    public class AddrUserGroupComboBox : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// Left offset in pixels for item text in OnDrawItem; it is used as an absolute x, not
        /// added to e.Bounds.X.
        /// </summary>
        protected int inMargin;

        public delegate void LogoutHandler(object obj);
        /// <summary>
        /// Raised with false by SetCombobox after LoadGroupList reports return code 80 or 81 and
        /// the alert dialog has been closed.
        /// </summary>
        public event LogoutHandler LogoutEvent;

        public AddrUserGroupComboBox()
        {
            // OwnerDrawFixed sends every item paint to OnDrawItem, and DropDownList makes the box
            // non-editable; WndProc's custom WM_PAINT path skips only the Simple style, so it
            // stays active.
            DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            inMargin = 2;

            // SetCombobox runs here, so the server request and any alert dialogs happen inside the
            // constructor.
            BeginUpdate();
            SetCombobox();
            EndUpdate();
        }
        private void SetCombobox()
        {
            try
            {
                int retCode = 0;
                // LoadGroupList sets retCode to 80 or 81 only for those server codes and leaves it
                // at 0 otherwise, including when it returns null.
                List<Models.AddrUserGroup> dataList = LoadGroupList(out retCode);

                // On either session code the method returns before building a table, so DataSource
                // stays unset and GetSelectedGroupKey returns an empty string.
                if (retCode == 80)
                {
                    AlertDialog tokenExpireDialog = new AlertDialog("로그인 만료", "토큰이 만료되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                    tokenExpireDialog.ShowDialog();

                    LogoutEvent?.Invoke(false);
                    return;
                }
                else if (retCode == 81)
                {
                    AlertDialog loginExpireDialog = new AlertDialog("로그인 만료", "다른 기기에서 로그인되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                    loginExpireDialog.ShowDialog();

                    LogoutEvent?.Invoke(false);
                    return;
                }

                // Columns added without a type hold strings, so Seq is stored as text; it plays no
                // part in ordering here because the list already arrives sorted by seq.
                DataTable comboBoxInit = new DataTable();
                comboBoxInit.Columns.Add("GroupKey");
                comboBoxInit.Columns.Add("GroupName");
                comboBoxInit.Columns.Add("Seq");

                // The placeholder always sits at index 0 with key "-1", so callers can test for
                // that key to see that no group was chosen; server groups start at index 1.
                DataRow dr = comboBoxInit.NewRow();
                dr["GroupKey"] = "-1";
                dr["GroupName"] = "지정되지 않음";
                dr["Seq"] = 0;
                comboBoxInit.Rows.Add(dr);

                // If LoadGroupList returned null, the Count access throws and the empty catch
                // leaves DataSource unset.
                for (int i = 0; i < dataList.Count; i++)
                {
                    dr = comboBoxInit.NewRow();
                    dr["GroupKey"] = dataList[i].groupKey;
                    dr["GroupName"] = dataList[i].groupName;
                    dr["Seq"] = dataList[i].seq;
                    comboBoxInit.Rows.Add(dr);
                }

                // Binding a DataTable makes each item a DataRowView from the table's default view,
                // which OnDrawItem casts to read GroupName.
                DataSource = comboBoxInit;
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Returns the server's group list sorted by seq, or null on any failure; the out code
        /// reports only the two session codes 80 and 81.
        /// </summary>
        private List<Models.AddrUserGroup> LoadGroupList(out int retCode)
        {
            // Assigned before the try so the out parameter is set on every return path, the catch
            // included.
            retCode = 0;
            try
            {
                List<Models.AddrUserGroup> searchList = null;
                Models.CommonReqData reqData = new Models.CommonReqData();
                reqData.actionType = "getUserAddrGroupList";

                // The request body is the JSON of a CommonReqData with only actionType set,
                // encrypted to bytes by ClsAES256.
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(reqData);
                byte[] reqBuffer = ClsAES256.EncryptToBytes(json);
                byte[] recvBuffer;

                string errMsg = string.Empty;
                bool result = true;
                using (ClsRestAPI api = new ClsRestAPI())
                {
                    // RestExecute sends the encrypted body to the /pc-app/addr/group/user path
                    // with the session token and reports success as a bool; the ClsRestAPI
                    // instance is disposed before the reply is handled.
                    result = api.RestExecute(FaxConfig.WEBFAX_WEB_IP, "/pc-app/addr/group/user", AccountConfig.SESSION_PCAPPTOKEN, reqBuffer, out recvBuffer, out errMsg);
                }

                if (result)
                {
                    // The reply is decrypted with the same ClsAES256 helper and decoded as UTF-8
                    // before being deserialized into AddrData.
                    string recv = System.Text.Encoding.UTF8.GetString(ClsAES256.DecryptToBytes(recvBuffer));
                    Models.AddrData recvData = Newtonsoft.Json.JsonConvert.DeserializeObject<Models.AddrData>(recv);

                    // Return codes are compared as strings: "10" yields the list, "80" and "81" go
                    // back to the caller through retCode, and any other code shows an alert
                    // containing the code and returns null.
                    if (recvData.retCode.Equals("10"))
                    {
                        searchList = recvData.userAddrGroupList;
                        // OrderBy is a stable sort, so groups with equal seq keep the server's
                        // order; if userAddrGroupList is null this throws and the catch returns
                        // null.
                        searchList = searchList.OrderBy(x => x.seq).ToList();
                    }
                    else if (recvData.retCode.Equals("80") || recvData.retCode.Equals("81"))
                    {
                        retCode = int.Parse(recvData.retCode);
                    }
                    else
                    {
                        AlertDialog alert = new AlertDialog("주소록", "주소록 데이터를 가져오는 중 오류가 발생하였습니다.(RetCode : " + recvData.retCode.ToString() + ")", AlertDialog.AlertType.OK);
                        alert.ShowDialog();
                    }
                }
                else
                {
                    // A failed request shows an alert and returns null with retCode still 0.
                    AlertDialog alert = new AlertDialog("주소록", "주소록 데이터를 가져오는 중 오류가 발생하였습니다.(요청오류)", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                }
                return searchList;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the GroupKey of the selected row, "-1" for the placeholder, or an empty string
        /// when nothing is selected or no table is bound.
        /// </summary>
        public string GetSelectedGroupKey()
        {
            try
            {
                // Rows is indexed by SelectedIndex, which lines up because the table is bound
                // unsorted; a SelectedIndex of -1 or a null DataSource throws and falls to the
                // catch.
                DataRow row = ((DataTable)DataSource).Rows[this.SelectedIndex];
                if (row != null)
                {
                    return row["GroupKey"].ToString();
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                return string.Empty;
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
        /// Setting either color calls Invalidate, so the next WM_PAINT through WndProc redraws the
        /// border and arrow with the new value.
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
        /// Mirrors the Win32 PAINTSTRUCT layout passed to BeginPaint and EndPaint: the paint RECT
        /// is flattened into four ints and the 32 reserved bytes into eight ints, so the field
        /// order must stay as it is for marshaling.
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
        /// Takes over WM_PAINT for non-Simple styles on NT platforms: default painting runs clipped
        /// to the inner text area, then the border, arrow button and triangle are drawn over the
        /// rest of the client area; every other message goes to the base handler.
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
                // Example with a 120 by 24 client area and an arrow width of 17: borderRectangle
                // is (0,0,119,23), fillRectangle (1,1,100,21), innerBorder (2,2,98,19) and
                // buttonRectangle (102,1,17,22), whose right edge 119 meets the border.
                Rectangle fillRectangle = new Rectangle(borderRectangle.X + 1, borderRectangle.Y + 1, borderRectangle.Width - buttonWidth - 2, borderRectangle.Height - 2);
                Rectangle innerBorder = new Rectangle(fillRectangle.X + 1, fillRectangle.Y + 1, fillRectangle.Width - 2, fillRectangle.Height - 2);
                Rectangle buttonRectangle = new Rectangle(fillRectangle.Right + 1, fillRectangle.Y, buttonWidth, fillRectangle.Height + 1);

                // Right-to-left mirrors each rectangle across the client width; in the example
                // fillRectangle.X becomes 120-101=19, innerBorder.X 120-100=20, and
                // buttonRectangle.X 120-119=1 with its width widened to 18.
                if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                {
                    fillRectangle.X = rc1.Width - fillRectangle.Right;
                    innerBorder.X = rc1.Width - innerBorder.Right;
                    buttonRectangle.X = rc1.Width - buttonRectangle.Right;
                    buttonRectangle.Width += 1;
                }

                //Colors
                Color backColor = this.Enabled ? this.BackColor : SystemColors.Control;
                // A disabled box ignores the custom colors and uses system colors instead.
                Color borderColor = this.Enabled ? this.BorderColor : SystemColors.ControlDark;
                Color buttonColor = this.Enabled ? this.ButtonColor : SystemColors.Control;
                //Triangle Coordinates
                var point = new Point(buttonRectangle.Left + buttonRectangle.Width / 2, buttonRectangle.Top + buttonRectangle.Height / 2);
                // The arrow is a small triangle around the button center; in the example the
                // center is (110,12), giving points (107,10), (114,10) and (110,14).
                Point[] triangle = new Point[] {
                        new Point(point.X - 3, point.Y - 2),
                        new Point(point.X + 4, point.Y - 2),
                        new Point(point.X, point.Y + 2)
                        };

                // Paint Start Point
                PAINTSTRUCT ps = new PAINTSTRUCT();
                bool hasEndPaint = false;
                IntPtr hdc;

                // WM_PAINT may arrive with a device context already in WParam; only when it is
                // zero does this code call BeginPaint, and it stores the DC in WParam so
                // DefWndProc paints into that same DC.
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
                // Clipping to innerBorder confines the default combo box painting to the text
                // area, so its own border and button never show beneath the custom ones.
                SelectClipRgn(hdc, innerRegion);
                this.DefWndProc(ref m);
                // SelectClipRgn copies the region into the DC, so the region handle can be deleted
                // right after selection.
                DeleteObject(innerRegion);

                IntPtr clientRegion = CreateRectRgn(rc1.Left, rc1.Top, rc1.Right, rc1.Bottom);
                // The clip is widened to the whole client area before the custom drawing.
                SelectClipRgn(hdc, clientRegion);

                // Graphics is disposed before EndPaint so it no longer holds the DC when the paint
                // cycle ends.
                using (Graphics graphics = Graphics.FromHdc(hdc))
                {
                    using (SolidBrush b = new SolidBrush(buttonColor))
                        graphics.FillRectangle(b, buttonRectangle);

                    using (SolidBrush b = new SolidBrush(borderColor))
                        graphics.FillPolygon(b, triangle);

                    // Drawing fillRectangle and innerBorder in the back color covers the two pixel
                    // rings between the outer border and the text area.
                    using (Pen p = new Pen(backColor))
                    {
                        graphics.DrawRectangle(p, fillRectangle);
                        graphics.DrawRectangle(p, innerBorder);
                    }

                    using (Pen p = new Pen(borderColor))
                        graphics.DrawRectangle(p, borderRectangle);
                }
                // EndPaint is paired only with a BeginPaint made here; a DC passed in through
                // WParam is left to the sender.
                if (hasEndPaint)
                    EndPaint(this.Handle, ref ps);
                // The client region is deleted last, after all drawing that used it as the clip.
                DeleteObject(clientRegion);
            }
            else
                base.WndProc(ref m);
        }

        #endregion

        #region Overide Method
        /// <summary>
        /// Every valid item first gets the light tint, which is then covered with white unless the
        /// item has focus, so only the focused item keeps the tint.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            // The edit portion of the closed box skips the default background; list entries get
            // it.
            if ((e.State & DrawItemState.ComboBoxEdit) != DrawItemState.ComboBoxEdit)
            {
                e.DrawBackground();
            }
            Graphics g = e.Graphics;
            Rectangle r = e.Bounds;

            // Index -1 occurs when nothing is selected or the list is empty; only the background
            // step above has run then.
            if (e.Index == -1)
            {
                return;
            }

            // Items are DataRowView objects because DataSource is a DataTable; the GroupName text
            // passes through ReceiverInfo.AddDash before drawing.
            string itemText = ReceiverInfo.AddDash(((DataRowView)Items[e.Index])["GroupName"].ToString());

            //항목에 마우스 올렸을때 배경색 변경
            Brush backBrush = new SolidBrush(Color.FromArgb(242, 245, 250));
            e.Graphics.FillRectangle(backBrush, e.Bounds);
            backBrush.Dispose();

            if ((e.State & DrawItemState.Focus) == 0)
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            }

            using (SolidBrush textBrush = new SolidBrush(this.ForeColor))
                g.DrawString(itemText, e.Font, textBrush, inMargin, e.Bounds.Y + 4);
        }

        #endregion
    }
}
