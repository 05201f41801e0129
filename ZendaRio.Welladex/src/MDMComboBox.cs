/*
 * Shows a non-editable drop-down list of MDM entries and paints both the closed box and each list
 * row itself. The constructor loads MDMInfo.GetMDMData into a DataTable whose first row is a
 * placeholder with ID -1. On WM_PAINT, WndProc lets the default window procedure draw only the
 * text area through a clip region, then draws the flat border and arrow button in BorderColor and
 * ButtonColor. OnDrawItem shows each row as the fax number followed by the nickname in
 * parentheses. GetSelectedMDMID reads the ID back from the row at SelectedIndex.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ZendaRio.Welladex
{
    public class MDMComboBox : ComboBox
	{
		#region DllImport
		
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr BeginPaint(IntPtr hWnd, [In, Out] ref PAINTSTRUCT lpPaint);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool EndPaint(IntPtr hWnd, ref PAINTSTRUCT lpPaint);

        [DllImport("gdi32.dll")]
        public static extern int SelectClipRgn(IntPtr hDC, IntPtr hRgn);

        [DllImport("user32.dll" )]
        public static extern int GetUpdateRgn(IntPtr hwnd, IntPtr hrgn, bool fErase);

		[System.Runtime.InteropServices.DllImport("gdi32.dll")]
		internal static extern bool DeleteObject(IntPtr hObject);

		[DllImport("gdi32.dll")]
		private static extern IntPtr CreateRectRgn(int x1, int y1, int x2, int y2);

		#endregion

		#region Structures
		// We use a struct to describe a rectangle. 
		// You could use the Rectangle structure from the Framework but this is provided as an example of simpler usage.
		public struct RECT
		{
			public int		L;
			public int		T;
			public int		R;
			public int		B;
		}

		/// <summary>
		/// Mirrors the Win32 PAINTSTRUCT layout field by field so BeginPaint can fill it: rcPaint
		/// is flattened into four ints, and the eight reserved ints cover its 32 reserved bytes.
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

		/// <summary>
		/// Region type codes returned by GDI region calls such as SelectClipRgn and GetUpdateRgn.
		/// </summary>
		public enum RegionFlags
		{
			ERROR = 0,
			NULLREGION = 1,
			SIMPLEREGION = 2,
			COMPLEXREGION = 3
		}
		#endregion


		private const int WM_PAINT = 0xF;

		private int buttonWidth = SystemInformation.HorizontalScrollBarArrowWidth;
		private Color borderColor = Color.FromArgb(198, 198, 198);
		private Color buttonColor = Color.FromArgb(255, 255, 255);

		/// <summary>
		/// Left x offset, in pixels, where OnDrawItem starts the fax text; it is also added to the
		/// nickname's x position.
		/// </summary>
		protected int inMargin;

		/// <summary>
		/// Owner-draw mode is what makes OnDrawItem run for each row, and DropDownList keeps the
		/// box non-editable. The list is loaded once, with redraw suspended between BeginUpdate and
		/// EndUpdate.
		/// </summary>
		public MDMComboBox()
        {
			DrawMode = DrawMode.OwnerDrawFixed;
			DropDownStyle = ComboBoxStyle.DropDownList;
			inMargin = 2;
            BeginUpdate();
            SetCombobox();
            EndUpdate();
		}



        private void SetCombobox()
        {
            try
            {
                List<MDMData> mdmDataList = MDMInfo.GetMDMData();

                // GetSelectedMDMID and OnDrawItem read these columns back. The placeholder row
                // with mdmID -1 sits at index 0, followed by one row per MDMData in list order.
                DataTable dt = new DataTable();
                dt.Columns.Add("mdmID");
                dt.Columns.Add("FaxNumber");
                dt.Columns.Add("NickName");
                DataRow dr = dt.NewRow();

                dr["mdmID"] = "-1";
                dr["FaxNumber"] = "지정되지 않음";
                dr["NickName"] = "";
                dt.Rows.Add(dr);


                for (int i = 0; i < mdmDataList.Count; i++)
                {
                    dr = dt.NewRow();

	                dr["mdmID"] = mdmDataList[i].mdmID;
	                dr["FaxNumber"] = mdmDataList[i].faxNumber;
	                dr["NickName"] = mdmDataList[i].nickname;

                    dt.Rows.Add(dr);
                }


                // Binding the table makes each item a DataRowView, which OnDrawItem casts to. Any
                // exception while loading leaves the box unbound.
                this.DataSource = dt;
          }
            catch(Exception e)
            {
            }
        }



        /// <summary>
        /// Returns -1 for the placeholder row and whenever the lookup throws: no selection
        /// (SelectedIndex -1), a non-DataTable source, or an ID that int.Parse rejects. Rows is
        /// indexed by SelectedIndex, so this relies on the default view staying in table order.
        /// </summary>
        public int GetSelectedMDMID()
        {
            try
            {
                DataRow dr = ((DataTable)this.DataSource).Rows[this.SelectedIndex];
                if (dr != null)
                    return int.Parse(dr["mdmID"].ToString());
                return -1;
            }
            catch (Exception e)
            {
                return -1;
            }
        }

        /// <summary>
        /// Setting either color repaints the control. While the control is disabled, WndProc draws
        /// with system colors instead.
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }

		public Color ButtonColor
		{
			get { return buttonColor; }
			set
			{
				buttonColor = value;
				Invalidate();
			}
		}


		protected override void WndProc(ref Message m)
		{
			// Custom painting runs only for WM_PAINT, on NT-platform Windows, in non-Simple
			// styles; every other message goes to the base handler.
			if (m.Msg == WM_PAINT && DropDownStyle != ComboBoxStyle.Simple && Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				Rectangle rect = ClientRectangle;
				int buttonWidth = SystemInformation.HorizontalScrollBarArrowWidth;

				// Example with a 120x21 client area and a 17-pixel arrow width: outerBorder is
				// (0,0,119,20), innerBorder (1,1,100,18) and innerInnerBorder (2,2,98,16).
				// buttonRect starts at x 102 and is 17 wide and 19 high.
				var outerBorder = new Rectangle(rect.Location, new Size(rect.Width - 1, rect.Height - 1));
				var innerBorder = new Rectangle(outerBorder.X + 1, outerBorder.Y + 1, outerBorder.Width - buttonWidth - 2, outerBorder.Height - 2);
				var innerInnerBorder = new Rectangle(innerBorder.X + 1, innerBorder.Y + 1, innerBorder.Width - 2, innerBorder.Height - 2);
				var buttonRect = new Rectangle(innerBorder.Right + 1, innerBorder.Y, buttonWidth, innerBorder.Height + 1);

				// Right-to-left mirrors each X about the client width. With the numbers above,
				// innerBorder.X becomes 19, innerInnerBorder.X becomes 20, and buttonRect moves to
				// x 1 and widens to 18.
				if (RightToLeft == RightToLeft.Yes)
				{
					innerBorder.X = rect.Width - innerBorder.Right;
					innerInnerBorder.X = rect.Width - innerInnerBorder.Right;
					buttonRect.X = rect.Width - buttonRect.Right;
					buttonRect.Width += 1;
				}

				Color backColor = Enabled ? BackColor : SystemColors.Control;
				Color borderColor = Enabled ? BorderColor : SystemColors.ControlDark;
				Color buttonColor = Enabled ? ButtonColor : SystemColors.Control;

				// The arrow is a triangle around the button centre. With buttonRect at
				// (102,1,17,19), the centre is (110,10) and the points are (107,8), (114,8) and
				// (110,12).
				var dropDownPoint = new Point(buttonRect.Left + buttonRect.Width / 2, buttonRect.Top + buttonRect.Height / 2);
				var dropDownArrow = new[]
				{
					new Point(dropDownPoint.X - 3, dropDownPoint.Y - 2),
					new Point(dropDownPoint.X + 4, dropDownPoint.Y - 2),
					new Point(dropDownPoint.X, dropDownPoint.Y + 2)
				};

				PAINTSTRUCT ps = new PAINTSTRUCT();    //create paint structure
				bool shouldEndPaint = false;

				IntPtr dc;
				// A non-zero WParam is a device context supplied by the caller, so EndPaint must
				// not follow. Otherwise BeginPaint supplies the DC, and it is stored in WParam so
				// DefWndProc paints into the same one.
				if (m.WParam == IntPtr.Zero)    //if wparam zero then need to begin paint
				{
					dc = BeginPaint(Handle, ref ps);
					m.WParam = dc;
					shouldEndPaint = true;
				}
				else
				{
					dc = m.WParam;
				}
				// Clipping to innerInnerBorder confines the default drawing to the text area.
				// SelectClipRgn selects a copy, so the region can be deleted right after.
				IntPtr region = CreateRectRgn(innerInnerBorder.Left, innerInnerBorder.Top, innerInnerBorder.Right, innerInnerBorder.Bottom);
				SelectClipRgn(dc, region);

				DefWndProc(ref m);
				DeleteObject(region);

				// The clip is widened to the whole client area before the button, arrow and
				// borders are drawn over what the default procedure left.
				region = CreateRectRgn(rect.Left, rect.Top, rect.Right, rect.Bottom);
				SelectClipRgn(dc, region);
				using (var graphics = Graphics.FromHdc(dc))
				{
					using (var brush = new SolidBrush(buttonColor))
						graphics.FillRectangle(brush, buttonRect);
					using (var brush = new SolidBrush(borderColor))
						graphics.FillPolygon(brush, dropDownArrow);

					// Drawing both inner rectangles in the back color blends the gap between the
					// outer border and the text area into the background.
					using (var pen = new Pen(backColor))
					{
						graphics.DrawRectangle(pen, innerBorder);
						graphics.DrawRectangle(pen, innerInnerBorder);
					}
					using (var pen = new Pen(borderColor))
						graphics.DrawRectangle(pen, outerBorder);
				}
				// EndPaint pairs only with the BeginPaint above. Returning skips base.WndProc,
				// which would paint the control again.
				if(shouldEndPaint) EndPaint(Handle, ref ps);
				DeleteObject(region);

				return;
			}
			base.WndProc(ref m);
		}

        /// <summary>
        /// Index -1 gets only the default background. Items are DataRowViews, and name lookup falls
        /// back to a case-insensitive match, so faxNumber and nickname find the FaxNumber and
        /// NickName columns.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {

			base.OnDrawItem(e);
			if ((e.State & DrawItemState.ComboBoxEdit) != DrawItemState.ComboBoxEdit)
			{
				e.DrawBackground();
			}

			Graphics g = e.Graphics;
			Rectangle borderBox = e.Bounds;
            

            if (e.Index == -1)
			{
				return;
			}

			string fax = ReceiverInfo.AddDash(((DataRowView)Items[e.Index])["faxNumber"].ToString());
			string nickname = "(" + ((DataRowView)Items[e.Index])["nickname"].ToString()+")";


			// Each row is tinted and then covered with white unless it has focus, so only the
			// focused row keeps the tint.
			Brush brush = new SolidBrush(Color.FromArgb(242, 245, 250));

			e.Graphics.FillRectangle(brush, e.Bounds);
			brush.Dispose();

            if((e.State & DrawItemState.Focus) == 0)
    			e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            using (SolidBrush textBrush = new SolidBrush(this.ForeColor))
                g.DrawString(fax, e.Font, textBrush, inMargin, e.Bounds.Y+4);

            // An empty nickname yields "()", and then only the fax text is drawn.
            if (nickname.Equals("()"))
                return;

            // The nickname starts at the measured width of the fax text, measured in the control
            // font, plus inMargin.
            using (SolidBrush textBrush = new SolidBrush(this.ForeColor))
                g.DrawString(nickname, e.Font, textBrush, g.MeasureString(fax,this.Font).Width + inMargin, e.Bounds.Y+4);
        }
	}
}
