/*
 * Shows a list of receivers in a bordered panel. A caller sets the column widths, then assigns
 * RecentList, whose semicolon-separated entries become rows of the owner-drawn detail list.
 * Assigning RecentList clears the list, adds one row per non-empty entry and then has ListViewInit
 * add the three columns, so the width properties must already hold their values. Clicks on the
 * list and on the recent label are passed on through FavorClick, ItemClick and RecentClick with
 * this panel as sender, and each handler swallows any exception it meets.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    public partial class ReceiverListPanel : UserControl
    {
        /// <summary>
        /// Column widths in pixels that ListViewInit uses for the fax number, company and contact
        /// columns. Each stays 0 until its property is set, and a change only shows after the next
        /// RecentList assignment.
        /// </summary>
        int _FaxNumberColumnWidth;
        int _ComNameColumnWidth;
        int _UserNameColumnWidth;
        string[] _ArrRecent;

        public delegate void UserFavorClickEventHandler(object sender, EventArgs e);
        public event UserFavorClickEventHandler FavorClick;

        public delegate void UserItemClickEventHandler(object sender, EventArgs e);
        public event UserItemClickEventHandler ItemClick;

        public delegate void UserRecentClickEventHandler(object sender, EventArgs e);
        public event UserRecentClickEventHandler RecentClick;

        private String _Search = string.Empty;

        public ReceiverListPanel()
        {
            this.InitializeComponent();
        }
        
        public string Search
        {
            get { return _Search; }
            set
            {
                _Search = value;
                // Mirrors the value into the top label so the shown search text and the stored one
                // stay the same.
                lbl_Search.Text = value;
            }
        }
        
        public string[] RecentList
        {
            get { return _ArrRecent; }
            set
            {
                _ArrRecent = value;
                try
                {
                    // A null array leaves the existing rows and columns untouched, while an empty
                    // array clears them and adds no columns.
                    if (_ArrRecent != null)
                    {
                        // Clear removes the columns as well as the items, which is why
                        // ListViewInit adds them again after the rows.
                        this.lv_Recent.Clear();
                        this.lv_Recent.AutoSize = true;
                        if (_ArrRecent.Length != 0)
                        {
                            // A 1-pixel-wide, 24-pixel-high image in the small image list makes
                            // each detail row at least 24 pixels tall.
                            this.imageList1.ImageSize = new Size(1, 24);
                            this.lv_Recent.BeginUpdate();
                            this.lv_Recent.View = View.Details;

                            string[] tempString = null;
                            ListViewItem[] itms = new ListViewItem[_ArrRecent.Length];

                            for (int i = 0; i < _ArrRecent.Length; i++)
                            {
                                if (!String.IsNullOrEmpty(_ArrRecent[i]))
                                {
                                    // Each entry is split on ';' into cells in column order, so
                                    // "02-123-4567;CompanyA;ContactB" gives three cells. Empty
                                    // entries are skipped and leave a null slot in itms.
                                    tempString = _ArrRecent[i].Split(new char[] { ';' });
                                    itms[i] = new ListViewItem(tempString);
                                    this.lv_Recent.Items.Add(itms[i]);
                                }
                            }
                            this.ListViewInit();
                            lv_Recent.EndUpdate();
                        }
                    }
                }
                catch (Exception) { }
            }
        }
        
        public int FaxNumberColumnWidth
        {
            get { return _FaxNumberColumnWidth; }
            set { _FaxNumberColumnWidth = value; }
        }       

        public int ComNameColumnWidth {
            get { return _ComNameColumnWidth; }
            set { _ComNameColumnWidth = value; }
        }

        public int UserNameColumnWidth
        {
            get { return _UserNameColumnWidth; }
            set { _UserNameColumnWidth = value; }
        }
        
        public void ListViewInit()
        {
            try
            {
                this.lv_Recent.Scrollable = true;
                // ColumnHeaderStyle.None hides the header row, so the titles added below are not
                // shown.
                this.lv_Recent.HeaderStyle = ColumnHeaderStyle.None;              
                this.lv_Recent.Columns.Add("팩스번호", this._FaxNumberColumnWidth, HorizontalAlignment.Center);
                this.lv_Recent.Columns.Add("회사", this.ComNameColumnWidth, HorizontalAlignment.Center);
                this.lv_Recent.Columns.Add("담당자", this.UserNameColumnWidth, HorizontalAlignment.Center);
            }
            catch (Exception) { }
        }
        private void lv_Recent_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            try { e.DrawDefault = true; } catch (Exception) { }
        }

        private void lv_Recent_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                // Owner drawing replaces the default highlight, so selected rows get a pale blue
                // background and all others white. Text is then drawn in black 2 pixels right and
                // 4 pixels down from the cell corner.
                if (this.lv_Recent.SelectedIndices.Contains(e.ItemIndex))
                {
                    e.SubItem.BackColor = Color.FromArgb(232, 244, 255);
                }
                else
                {
                    e.SubItem.BackColor = Color.White;
                }
                Font f = this.lv_Recent.Font;
                e.DrawBackground();
                e.Graphics.DrawString(e.SubItem.Text, f, new SolidBrush(Color.Black), new PointF(e.Bounds.X + 2, e.Bounds.Y + 4));
            }
            catch (Exception) { }
        }

        private void lv_Recent_Click(object sender, EventArgs e)
        {
            try
            {
                // Any click on the list raises FavorClick. A mouse click also raises ItemClick
                // through lv_Recent_MouseClick, so one click reaches both events.
                if (this.FavorClick != null) { this.FavorClick(this, e); }
            }
            catch (Exception) { }
        }

        private void lbl_Recent_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.RecentClick != null) { this.RecentClick(this, e); }
            }
            catch (Exception) { }
        }

        private void lv_Recent_ItemActivate(object sender, EventArgs e)
        {
            try
            {
                // Activating an item raises ItemClick with plain EventArgs, whereas
                // lv_Recent_MouseClick raises the same event with MouseEventArgs.
                if (this.ItemClick != null) { this.ItemClick(this, e); }
            }
            catch (Exception) { }
        }

        private void ReceiverListPanel_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Both sizes are reduced by one because DrawRectangle covers one pixel more than
                // its size. For a 773 by 131 panel the border runs from 0 to 772 and from 0 to
                // 130.
                int width = this.Width - 1;
                int height = this.Height - 1;

                Pen p = new Pen(Color.FromArgb(180, 180, 180), 1f);
                e.Graphics.DrawRectangle(p, 0, 0, width, height);
                
            }
            catch (Exception) { }
        }

        private void lv_Recent_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.ItemClick != null) { this.ItemClick(this, e); }
            }
            catch (Exception) { }
        }

    }
}
