/*
 * Shows a non-editable drop-down list whose DataSource is expected to be a DataTable, and paints
 * both the closed box and each row itself. OnDrawItem draws each row as the value of the column
 * named by showKey. WndProc handles WM_PAINT by letting the default procedure draw only the text
 * area through a clip region, then drawing the button, arrow and borders over the rest.
 * GetSelectedItem reads any column of the selected row back as text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ZendaRio.Welladex
{
    public class SingleComboBox : ComboBox
    {
        #region DllImport

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr BeginPaint(IntPtr hWnd, [In, Out] ref PAINTSTRUCT lpPaint);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool EndPaint(IntPtr hWnd, ref PAINTSTRUCT lpPaint);

        [DllImport("gdi32.dll")]
        public static extern int SelectClipRgn(IntPtr hDC, IntPtr hRgn);

        [DllImport("user32.dll")]
        public static extern int GetUpdateRgn(IntPtr hwnd, IntPtr hrgn, bool fErase);

		[System.Runtime.InteropServices.DllImport("gdi32.dll")]
		internal static extern bool DeleteObject(IntPtr hObject);

		[DllImport("gdi32.dll")]
		private static extern IntPtr CreateRectRgn(int x1, int y1, int x2, int y2);

		#endregion


		private const int WM_PAINT = 0xF;

		private int buttonWidth = SystemInformation.HorizontalScrollBarArrowWidth;
		private Color borderColor = Color.FromArgb(198, 198, 198);
		private Color buttonColor = Color.FromArgb(255, 255, 255);

		/// <summary>
		/// Left x offset, in pixels, where OnDrawItem starts each row's text.
		/// </summary>
		protected int inMargin;

        /// <summary>
        /// Column name whose value OnDrawItem shows for each row. It must name a column of the
        /// bound table before rows are drawn.
        /// </summary>
        public string showKey;

        public struct RECT
        {
            public int L;
            public int T;
            public int R;
            public int B;
        }

		/// <summary>
		/// Mirrors the Win32 PAINTSTRUCT layout so BeginPaint can fill it: rcPaint is flattened
		/// into four ints, and the eight ints cover the 32 reserved bytes.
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

		/// <summary>
		/// Owner-draw mode routes row drawing to OnDrawItem. No data is loaded here, so the caller
		/// sets DataSource and showKey.
		/// </summary>
		public SingleComboBox()
            
        {
			DrawMode = DrawMode.OwnerDrawFixed;
			DropDownStyle = ComboBoxStyle.DropDownList;
			inMargin = 2;
        }

        /// <summary>
        /// Returns column key of the selected row as text. Any exception yields an empty string: no
        /// selection (SelectedIndex -1), a non-DataTable source, or an unknown key.
        /// </summary>
        public string GetSelectedItem(string key)
        {
            try
            {
                DataRow dr = ((DataTable)this.DataSource).Rows[this.SelectedIndex];
                if (dr != null)
                    return dr[key].ToString();
                return string.Empty;
            }
            catch (Exception e)
            {
                return string.Empty;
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
			// styles; all other messages go to the base handler.
			if (m.Msg == WM_PAINT && DropDownStyle != ComboBoxStyle.Simple && Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				Rectangle rect = ClientRectangle;
				int buttonWidth = SystemInformation.HorizontalScrollBarArrowWidth;

				// Example with a 120x21 client area and a 17-pixel arrow width: innerBorder is
				// (1,1,100,18) and buttonRect starts at x 102, 17 wide. Right-to-left then moves
				// the button to x 1.
				var outerBorder = new Rectangle(rect.Location, new Size(rect.Width - 1, rect.Height - 1));
				var innerBorder = new Rectangle(outerBorder.X + 1, outerBorder.Y + 1, outerBorder.Width - buttonWidth - 2, outerBorder.Height - 2);
				var innerInnerBorder = new Rectangle(innerBorder.X + 1, innerBorder.Y + 1, innerBorder.Width - 2, innerBorder.Height - 2);
				var buttonRect = new Rectangle(innerBorder.Right + 1, innerBorder.Y, buttonWidth, innerBorder.Height + 1);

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
				// A non-zero WParam is a caller-supplied device context. Otherwise BeginPaint
				// supplies one, and it goes into WParam so DefWndProc paints into the same DC.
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
				// SelectClipRgn selects a copy, so deleting the region afterwards is fine.
				IntPtr region = CreateRectRgn(innerInnerBorder.Left, innerInnerBorder.Top, innerInnerBorder.Right, innerInnerBorder.Bottom);
				SelectClipRgn(dc, region);

				DefWndProc(ref m);
				DeleteObject(region);

				// The clip is widened to the whole client area for the custom button, arrow and
				// borders.
				region = CreateRectRgn(rect.Left, rect.Top, rect.Right, rect.Bottom);
				SelectClipRgn(dc, region);
				using (var graphics = Graphics.FromHdc(dc))
				{
					using (var brush = new SolidBrush(buttonColor))
						graphics.FillRectangle(brush, buttonRect);
					using (var brush = new SolidBrush(borderColor))
						graphics.FillPolygon(brush, dropDownArrow);

					using (var pen = new Pen(backColor))
					{
						graphics.DrawRectangle(pen, innerBorder);
						graphics.DrawRectangle(pen, innerInnerBorder);
					}
					using (var pen = new Pen(borderColor))
						graphics.DrawRectangle(pen, outerBorder);
				}
				// EndPaint pairs only with the BeginPaint above. Returning skips base.WndProc so
				// the control is not painted twice.
				if (shouldEndPaint) EndPaint(Handle, ref ps);
				DeleteObject(region);

				return;
			}
			base.WndProc(ref m);
		}

        /// <summary>
        /// Index -1 gets only the default background. Each item is a DataRowView of the bound
        /// table.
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

			// Draw the background of the item.
			SolidBrush bgBrush = new SolidBrush(Color.FromArgb(242, 245, 250));

            // Each row is tinted and then covered with white unless it has focus, so only the
            // focused row keeps the tint.
            e.Graphics.FillRectangle(bgBrush, e.Bounds);
            bgBrush.Dispose();
            if ((e.State & DrawItemState.Focus) == 0)
				e.Graphics.FillRectangle(Brushes.White, e.Bounds);

            // The text is drawn at inMargin, 4 pixels below the row top.
            using (SolidBrush textBrush = new SolidBrush(this.ForeColor))
                g.DrawString(((DataRowView)Items[e.Index])[showKey].ToString(), e.Font, textBrush, inMargin, e.Bounds.Y+4);

        }
	}
}
