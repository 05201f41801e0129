/*
 * A time picker shown as a 24-pixel strip with two-digit hour and minute text boxes and a clock
 * picture, above a drop-down list of time strings. Clicking the strip or the picture toggles the
 * list by growing the control's Height to ComboboxHeight plus DropDownHeight and shrinking it back
 * again, and raises DropDown. Picking a row closes the list, stores its index and text, splits
 * that text into the two boxes and raises ItemClick. Typing digits rebuilds SelectedText as hour +
 * ":" + minute. Rows come from AddRange, which also builds the single column through ListViewInit,
 * or from Add; most handlers swallow exceptions, so a failing step quietly ends the rest of that
 * handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    /// <summary>
    ///  시간 : 00:00
    /// [2015-04-16] 콤보 박스 재정의
    /// </summary>
    public partial class TimeComboBox : UserControl
    {
        /// <summary>
        /// DropDown event Handler
        /// </summary>
        public delegate void UserClickEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Item Click event Handler
        /// </summary>
        public delegate void UserItemClickEventHandler(object sender, EventArgs e);

        /// <summary>
        /// DropDown 이벤트
        /// </summary>
        public event UserClickEventHandler DropDown;

        /// <summary>
        /// Item Click 이벤트
        /// </summary>
        public event UserItemClickEventHandler ItemClick;

        /// <summary>
        /// Closed width and height; ComboboxWidth and ComboboxHeight keep these in step with the
        /// control's Width and Height, and closing the list returns Height to intHeight.
        /// </summary>
        private int intWidth = 78;
        private int intHeight = 24;
        /// <summary>
        /// Read only by ListViewInit to size the list column; it does not resize any panel.
        /// </summary>
        private int intDropDownWidth = 78;
        /// <summary>
        /// Height added to the closed height when the list opens, e.g. 24 + 90 = 114 pixels in
        /// total.
        /// </summary>
        private int intDropDownHeight = 90;
        private int intDisplayHeight = 90;
        /// <summary>
        /// Row height pushed into the image list by Add, AddRange and DropDownItemHeight; until
        /// that setter runs it is 13, while InitializeComponent starts the image list at 20.
        /// </summary>
        private int intDropDownItemHeight = 13;
        /// <summary>
        /// Width taken off the column when IsVerticalScroll is on and the rows overflow, leaving
        /// room for the scroll bar.
        /// </summary>
        private int intSubDropDownColumnWidth = 24;
        /// <summary>
        /// Row that the open handlers select and focus; it stays 0 until SelectedIndex is set while
        /// rows exist.
        /// </summary>
        private int intSelectedIndex = 0;

        /// <summary>
        /// Current time text in "HH:mm" form, updated by typing, by SelectedIndex and by picking a
        /// row.
        /// </summary>
        private string strSelectedText = string.Empty;

        private bool blnVerticalScroll = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public TimeComboBox()
        {
            InitializeComponent();

            // InitializeComponent lays the control out at 78 x 133 with the list below the strip;
            // shrinking to 78 x 24 here leaves only the display strip showing.
            this.Width = this.intWidth;
            this.Height = this.intHeight;

            this.pn_Display.Visible = true;
            this.pn_DropDownList.Visible = false;
            this.lv_Items.Visible = false;
            // Leave is already wired in InitializeComponent; adding LostFocus means either one
            // closes an open list.
            this.LostFocus += new EventHandler(combobox_Leave);
        }

        /// <summary>
        /// 콤보 박스 넓이
        /// </summary>
        public int ComboboxWidth
        {
            get
            {
                return this.intWidth;
            }
            set
            {
                // Zero resets the stored and actual width to 78 but leaves the inner panels and
                // list at their old width; any other value resizes all five together.
                if (value == 0)
                {
                    this.intWidth = 78;
                    this.Width = 78;
                }
                else
                {
                    this.intWidth = value;
                    this.Width = value;
                    this.pn_Display.Width = value;
                    this.pn_Bottom.Width = value;
                    this.pn_DropDownList.Width = value;
                    this.lv_Items.Width = value;
                }
            }
        }

        /// <summary>
        /// 콤보 박스 총 높이
        /// </summary>
        public int ComboboxHeight
        {
            get { return this.intHeight; }
            set
            {
                // Zero falls back to 398 without moving the bottom line or the list panel; other
                // values put the one-pixel bottom line on the strip's last row and the list panel
                // just below it, e.g. 30 places them at y 29 and y 30.
                if (value == 0)
                {
                    this.intHeight = 398;
                    this.Height = 398;
                }
                else
                {
                    this.intHeight = value;
                    this.Height = value;
                    this.pn_Bottom.Location = new Point(0, this.ComboboxHeight - 1);
                    this.pn_DropDownList.Location = new Point(0, this.ComboboxHeight);
                }
            }
        }

        /// <summary>
        /// 콤보 박스 Display 높이
        /// </summary>
        public int DisplayHeight
        {
            get { return this.intDisplayHeight; }
            set
            {
                // Zero maps to 24; the value is only stored.
                if (value == 0)
                {
                    this.intDisplayHeight = 24;
                }
                else
                {
                    this.intDisplayHeight = value;
                }
            }
        }

        /// <summary>
        /// 콤보 박드 DropDownList 높이
        /// </summary>
        public int DropDownHeight
        {
            get { return this.intDropDownHeight; }
            set
            {
                // Zero restores the stored 90 but leaves the panel and list heights alone; other
                // values resize both, and the open handlers reuse the stored value.
                if (value == 0)
                {
                    this.intDropDownHeight = 90;
                }
                else
                {
                    intDropDownHeight = value;
                    this.pn_DropDownList.Height = value;
                    this.lv_Items.Height = value;
                }
            }
        }

        /// <summary>
        /// 콤보 박스 DropDownList ItemHeight 높이
        /// </summary>
        public int DropDownItemHeight
        {
            get { return this.intDropDownItemHeight; }
            set
            {
                // Zero falls back to 20 pixels, for the image list and for the stored value that Add
                // and AddRange later reuse.
                this.intDropDownItemHeight = value;
                if (value == 0)
                {
                    this.intDropDownItemHeight = 20;
                    this.imageList1.ImageSize = new Size(1, 20);
                }
                else
                {
                    this.imageList1.ImageSize = new Size(1, value);
                }
                // Reassigning the image list makes the list view take up the new image size, and
                // that image height sets the row height.
                this.lv_Items.SmallImageList = this.imageList1;
            }
        }

        /// <summary>
        /// 콤보 박스 DropDownList 넓이
        /// </summary>
        public int DropDownWidth
        {
            get { return this.intDropDownWidth; }
            set { this.intDropDownWidth = value; }
        }

        /// <summary>
        /// contents Text
        /// </summary>
        public string SelectedText
        {
            get { return this.strSelectedText; }
            set
            {
                // The text is stored as given, even when null or empty, but only a non-empty value
                // reaches the boxes. It is split by position, so "09:30" gives hour "09" and
                // minute "30". A string shorter than five characters makes Substring throw from
                // this setter.
                this.strSelectedText = value;
                if (!string.IsNullOrEmpty(value))
                {
                    this.textBox_Hour.Text = value.Substring(0, 2);
                    this.textBox_Minute.Text = value.Substring(3, 2);
                }
            }
        }

        /// <summary>
        /// Selected Item Index
        /// </summary>
        public int SelectedIndex
        {
            get { return this.intSelectedIndex; }
            set
            {
                // With no rows the call does nothing, not even store the index.
                if (this.lv_Items.Items.Count > 0)
                {
                    this.intSelectedIndex = value;
                    this.lv_Items.Focus();

                    for (int i = 0; i < this.lv_Items.Items.Count; i++)
                    {
                        this.lv_Items.Items[i].Selected = false;
                        this.lv_Items.Items[i].Focused = false;
                    }

                    // An index outside 0..Count-1 throws ArgumentOutOfRangeException here, after
                    // intSelectedIndex has already changed.
                    this.lv_Items.Items[value].Selected = true;
                    this.lv_Items.Items[value].Focused = true;
                    // Only the field is written, so the hour and minute boxes keep their text; the
                    // click handlers update them afterwards through SelectedText.
                    this.strSelectedText = this.lv_Items.Items[value].Text;
                    // Rows after the first are scrolled to the top of the list; index 0 leaves the
                    // scroll position as it is.
                    if (value > 0)
                    {
                        this.lv_Items.TopItem = this.lv_Items.Items[value];
                    }
                }
            }
        }

        /// <summary>
        /// DropDown 확장버튼 넓이
        /// </summary>
        public int SubDropDownColumnWidth
        {
            get { return this.intSubDropDownColumnWidth; }
            set { this.intSubDropDownColumnWidth = value; }
        }

        /// <summary>
        /// DropDownList Vertical Scrollbar 사용여부
        /// </summary>
        public bool IsVerticalScroll
        {
            // Read by ListViewInit to choose the column width.
            get { return this.blnVerticalScroll; }
            set { this.blnVerticalScroll = value; }
        }

        /// <summary>
        /// contents Text
        /// </summary>
        /// <param name="obj"></param>
        public void Add(string obj)
        {
            try
            {
                // A null string is ignored. Each call reapplies the stored row height and Details
                // view before appending one row; unlike AddRange it neither clears the list nor
                // calls ListViewInit, so the row goes into whatever columns already exist.
                if (obj != null)
                {
                    this.lv_Items.AutoSize = true;
                    this.lv_Items.BeginUpdate();
                    this.imageList1.ImageSize = new Size(1, this.intDropDownItemHeight);
                    this.lv_Items.SmallImageList = this.imageList1;
                    this.lv_Items.Visible = true;
                    this.lv_Items.View = System.Windows.Forms.View.Details;

                    ListViewItem[] listViewItems = new ListViewItem[1];
                    listViewItems[0] = new ListViewItem(obj);
                    this.lv_Items.Items.Add(listViewItems[0]);
                    this.lv_Items.EndUpdate();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// contents Text
        /// </summary>
        /// <param name="obj"></param>
        public void AddRange(String[] obj)
        {
            try
            {
                // A null array changes nothing; an empty one clears all rows and columns and stops
                // there, leaving an empty list.
                if (obj != null)
                {
                    // ListView.Clear removes columns as well as rows, so the column that
                    // ListViewInit adds below is the only one.
                    this.lv_Items.Clear();
                    this.lv_Items.AutoSize = true;
                    if (obj.Length != 0)
                    {
                        this.lv_Items.BeginUpdate();
                        this.imageList1.ImageSize = new Size(1, this.intDropDownItemHeight);
                        this.lv_Items.SmallImageList = this.imageList1;
                        this.lv_Items.Visible = true;
                        this.lv_Items.View = System.Windows.Forms.View.Details;
                        ListViewItem[] listViewItems = new ListViewItem[obj.Length];
                        for (int intCount = 0; intCount < obj.Length; intCount++)
                        {
                            listViewItems[intCount] = new ListViewItem(obj[intCount]);
                            this.lv_Items.Items.Add(listViewItems[intCount]);
                        }

                        // The column is built after the rows are added because its width depends
                        // on the row count when IsVerticalScroll is on.
                        ListViewInit();
                        this.lv_Items.EndUpdate();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// DropDownList Clearing
        /// </summary>
        public void Clear()
        {
            try
            {
                // Only rows are removed; columns stay, and intSelectedIndex keeps its value.
                this.lv_Items.Items.Clear();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// ListView Initialize
        /// </summary>
        public void ListViewInit()
        {
            try
            {
                // Hides the header and adds one centred column titled "시간"; each call adds another
                // column.
                this.lv_Items.Scrollable = true;
                this.lv_Items.HeaderStyle = ColumnHeaderStyle.None;

                if (IsVerticalScroll)
                {
                    // With IsVerticalScroll on, the rows fit when DropDownHeight exceeds rows ×
                    // row height: 90 > 5 × 13 = 65 gives a 78 − 5 = 73 pixel column, while 10 rows
                    // (130) give 78 − 24 = 54 pixels to leave room for the scroll bar.
                    if (this.DropDownHeight > (this.lv_Items.Items.Count * this.intDropDownItemHeight))
                    {
                        this.lv_Items.Columns.Add("시간", this.DropDownWidth - 5, HorizontalAlignment.Center);
                    }
                    else
                    {
                        this.lv_Items.Columns.Add("시간", this.DropDownWidth - this.SubDropDownColumnWidth, HorizontalAlignment.Center);
                    }
                }
                else
                {
                    // Without vertical scrolling the column is always DropDownWidth − 5, and the
                    // panel and list are set to the stored drop-down height.
                    this.lv_Items.Columns.Add("시간", this.DropDownWidth - 5, HorizontalAlignment.Center);
                    this.pn_DropDownList.Height = this.intDropDownHeight;
                    this.lv_Items.Height = this.intDropDownHeight;
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        private void lv_Items_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            try
            {
                // With OwnerDraw on, the header still gets the default drawing whenever it is
                // shown.
                e.DrawDefault = true;
            }
            catch (Exception ex)
            {
            }
        }

        private void lv_Items_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                // OwnerDraw is set in InitializeComponent, so every cell is drawn here: selected
                // rows get a light blue background and others white, then the text is drawn in the
                // default style.
                if (this.lv_Items.SelectedIndices.Contains(e.ItemIndex))
                {
                    e.SubItem.BackColor = Color.FromArgb(232, 244, 255);
                }
                else
                {
                    e.SubItem.BackColor = Color.White;
                }
                e.DrawBackground();
                e.DrawText();
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Toggles the list. Opening sets the panel to DropDownHeight, grows the control to
        /// ComboboxHeight + DropDownHeight (24 + 90 = 114 by default) and reselects the row at
        /// SelectedIndex; closing returns to ComboboxHeight. DropDown fires after either change.
        /// </summary>
        private void pn_Display_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.pn_DropDownList.Visible)
                {
                    this.pn_DropDownList.Visible = false;
                    this.Height = this.ComboboxHeight;
                }
                else
                {
                    this.pn_DropDownList.Visible = true;
                    this.pn_DropDownList.Height = this.DropDownHeight;
                    this.Height = this.ComboboxHeight + this.DropDownHeight;
                    // With no rows this index throws and the catch ends the handler, so DropDown
                    // is not raised though the panel is already visible.
                    this.lv_Items.Items[SelectedIndex].Selected = true;
                    this.lv_Items.Items[SelectedIndex].Focused = true;
                }

                if (this.DropDown != null)
                {
                    this.DropDown(this, e);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same toggle and DropDown event as pn_Display_Click.
        /// </summary>
        private void lbl_DisplayText_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.pn_DropDownList.Visible)
                {
                    this.pn_DropDownList.Visible = false;
                    this.Height = this.ComboboxHeight;
                }
                else
                {
                    this.pn_DropDownList.Visible = true;
                    this.pn_DropDownList.Height = this.DropDownHeight;
                    this.Height = this.ComboboxHeight + this.DropDownHeight;
                    this.lv_Items.Items[SelectedIndex].Selected = true;
                    this.lv_Items.Items[SelectedIndex].Focused = true;
                }

                if (this.DropDown != null)
                {
                    this.DropDown(this, e);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same toggle and DropDown event as pn_Display_Click.
        /// </summary>
        private void pb_Arrow_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.pn_DropDownList.Visible)
                {
                    this.pn_DropDownList.Visible = false;
                    this.Height = this.ComboboxHeight;
                }
                else
                {
                    this.pn_DropDownList.Visible = true;
                    this.pn_DropDownList.Height = this.DropDownHeight;
                    this.Height = this.ComboboxHeight + this.DropDownHeight;
                    this.lv_Items.Items[SelectedIndex].Selected = true;
                    this.lv_Items.Items[SelectedIndex].Focused = true;
                }

                if (this.DropDown != null)
                {
                    this.DropDown(this, e);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Wired to the clock picture; same toggle and DropDown event as pn_Display_Click.
        /// </summary>
        private void pb_Watch_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.pn_DropDownList.Visible)
                {
                    this.pn_DropDownList.Visible = false;
                    this.Height = this.ComboboxHeight;
                }
                else
                {
                    this.pn_DropDownList.Visible = true;
                    this.pn_DropDownList.Height = this.DropDownHeight;
                    this.Height = this.ComboboxHeight + this.DropDownHeight;
                    this.lv_Items.Items[SelectedIndex].Selected = true;
                    this.lv_Items.Items[SelectedIndex].Focused = true;
                }

                if (this.DropDown != null)
                {
                    this.DropDown(this, e);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Closes the list and shows the one-pixel bottom line, then stores the picked row:
        /// SelectedIndex reselects it and saves its text, and SelectedText copies that text into
        /// the hour and minute boxes before ItemClick fires.
        /// </summary>
        private void lv_Items_ItemActivate(object sender, EventArgs e)
        {
            try
            {
                this.pn_DropDownList.Visible = false;
                this.Height = this.ComboboxHeight;
                this.pn_Bottom.Visible = true;
                // With no row selected, SelectedItems[0] throws and the catch skips the rest, so
                // ItemClick is not raised although the list is already closed.
                this.SelectedIndex = this.lv_Items.SelectedItems[0].Index;
                this.SelectedText = this.lv_Items.SelectedItems[0].Text;
                if (this.ItemClick != null)
                {
                    this.ItemClick(this, e);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void pn_DropDownList_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Sized from the whole control rather than from this panel, the same way as the
                // display border.
                int width = this.Width - 1;
                int height = this.Height - 1;
                Pen borderPen = new Pen(Color.FromArgb(180, 180, 180), 1);
                e.Graphics.DrawRectangle(borderPen, 0, 0, width, height);
                borderPen.Dispose();
            }
            catch (System.Exception ex)
            {
            }
        }

        private void pn_Display_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Closed at 78 x 24, the rectangle is drawn from 0,0 with size 77 x 23, so its
                // right and bottom edges fall on the last pixel column and row.
                int width = this.Width - 1;
                int height = this.Height - 1;
                Pen borderPen = new Pen(Color.FromArgb(180, 180, 180), 1);
                e.Graphics.DrawRectangle(borderPen, 0, 0, width, height);
                borderPen.Dispose();
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Same close-and-store steps as lv_Items_ItemActivate, run on any mouse click in the list,
        /// so a single click picks a row.
        /// </summary>
        private void lv_Items_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                this.pn_DropDownList.Visible = false;
                this.pn_Bottom.Visible = true;
                this.Height = this.ComboboxHeight;
                this.SelectedIndex = this.lv_Items.SelectedItems[0].Index;
                this.SelectedText = this.lv_Items.SelectedItems[0].Text;
                if (this.ItemClick != null)
                {
                    this.ItemClick(this, e);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Runs on both Leave and LostFocus; it only closes an open list and leaves the selection
        /// alone.
        /// </summary>
        private void combobox_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.pn_DropDownList.Visible)
                {
                    this.pn_DropDownList.Visible = false;
                    this.Height = this.ComboboxHeight;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds the list column on load; when IsVerticalScroll is on, the row count at that
        /// moment decides its width.
        /// </summary>
        private void combobox_Load(object sender, EventArgs e)
        {
            try
            {
                this.ListViewInit();
            }
            catch (System.Exception ex)
            {
            }
        }
        
        /// <summary>
        /// Non-digit keys are swallowed. For a digit the new hour is built from the current value:
        /// 1 becomes "1" + key (e.g. "13"), 2 with a key below 4 becomes "2" + key ("23"), and
        /// anything else, such as 9, or 2 followed by 5, becomes "0" + key ("05"). SelectedText is
        /// then rebuilt from both boxes.
        /// </summary>
        private void textBox_Hour_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                
                if (Char.IsDigit(e.KeyChar) == false)
                {
                    // Every non-digit key, Backspace included, is marked handled, yet SelectedText
                    // is still rebuilt below.
                    e.Handled = true;
                }
                else
                {
                    
                    // An empty or non-numeric hour box makes int.Parse throw; the catch then skips
                    // the SelectedText update for this key.
                    if (int.Parse(this.textBox_Hour.Text) == 1)
                    {
                        this.textBox_Hour.Text = int.Parse(this.textBox_Hour.Text).ToString() + e.KeyChar.ToString();
                    }
                    else if(int.Parse(this.textBox_Hour.Text) == 2 && int.Parse(e.KeyChar.ToString()) < 4)
                    {
                        this.textBox_Hour.Text = int.Parse(this.textBox_Hour.Text).ToString() + e.KeyChar.ToString();
                    }
                    else
                    {
                        this.textBox_Hour.Text = "0" + e.KeyChar.ToString();
                    }
                    
                }
                this.SelectedText = textBox_Hour.Text + ":" + textBox_Minute.Text;
            }
            catch (Exception ex)
            {
            }
        }
        
        /// <summary>
        /// A current value below 6 gets the key appended to its number, so "3" then 7 gives "37"
        /// and "05" then 2 gives "52". A value of 6 or more restarts as "0" + key, so "45" then 7
        /// gives "07". Non-digits are swallowed, and an empty box makes int.Parse throw, so the
        /// catch skips the SelectedText update.
        /// </summary>
        private void textBox_Minute_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (Char.IsDigit(e.KeyChar) == false )
                {
                    e.Handled = true;
                }
                else
                {
                    if (int.Parse(this.textBox_Minute.Text) < 6)
                    {
                        this.textBox_Minute.Text = int.Parse(this.textBox_Minute.Text).ToString() + e.KeyChar.ToString();
                    }
                    else if (int.Parse(this.textBox_Minute.Text) > 5)
                    {
                        this.textBox_Minute.Text = "0" + e.KeyChar.ToString();
                    }
                }
                this.SelectedText = textBox_Hour.Text + ":" + textBox_Minute.Text;
            }
            catch (System.Exception ex)
            {
            }
        }
    }
}
