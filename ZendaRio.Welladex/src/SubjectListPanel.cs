/*
 * Shows a list of subject lines in a bordered panel. Assigning Subject rebuilds the owner-drawn
 * list with one row per non-empty string and a single column whose width comes from
 * SubjectColumnWidth, so that width must be set first. Activating a row raises ItemClick with this
 * panel as sender. The border is painted along the client edge and redrawn whenever the panel is
 * resized.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    public partial class SubjectListPanel : UserControl
    {
        private string[] arrSubject;
        /// <summary>
        /// Width in pixels of the single column. It is 0 until SubjectColumnWidth is set and only
        /// applies on the next Subject assignment.
        /// </summary>
        private int intSubjectColumnWidth;
        
        private String strSearch = string.Empty;
        
        public delegate void UserItemClickEventHandler(object sender, EventArgs e);
        public event UserItemClickEventHandler ItemClick;

        public SubjectListPanel()
        {
            this.InitializeComponent();
            this.ResizeRedraw = true;
        }
        
        public string[] Subject
        {
            get { return arrSubject; }
            set
            {
                this.arrSubject = value;

                try
                {
                    // A null array keeps the current rows, while an empty one clears rows and
                    // columns and adds nothing.
                    if (arrSubject != null)
                    {
                        lv_Subject.Clear();
                        lv_Subject.AutoSize = true;
                        if (arrSubject.Length != 0)
                        {
                            this.imageList1.ImageSize = new Size(1, 20);
                            lv_Subject.BeginUpdate();
                            lv_Subject.View = View.Details;
                            ListViewItem[] itms = new ListViewItem[arrSubject.Length];

                            for (int i = 0; i < arrSubject.Length; i++)
                            {
                                // Null or empty subjects get no row, so the row count can be
                                // smaller than the array length.
                                if (!String.IsNullOrEmpty(arrSubject[i]))
                                {
                                    itms[i] = new ListViewItem(arrSubject[i]);
                                    lv_Subject.Items.Add(itms[i]);
                                }
                            }
                            // The column is added after the rows, replacing the one Clear removed,
                            // and its header is hidden.
                            lv_Subject.HeaderStyle = ColumnHeaderStyle.None;
                            lv_Subject.Columns.Add("관리제목", intSubjectColumnWidth, HorizontalAlignment.Left);

                            lv_Subject.EndUpdate();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is passed to ClsError.ErrorLogFileSave, and the ClsError
                    // instance is disposed once that call returns.
                    using (ClsError clserr = new ClsError())
                    {
                        clserr.ErrorLogFileSave(ex);
                    }
                }
            }
        }

        public int SubjectColumnWidth
        {
            get { return intSubjectColumnWidth; }
            set { intSubjectColumnWidth = value; }
        }
        
        private void lv_Subject_ItemActivate(object sender, EventArgs e)
        {
            try
            {
                if (this.ItemClick != null) { this.ItemClick(this, e); }
            }
            catch (Exception) { }
        }

        private void lv_Subject_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            try { e.DrawDefault = true; } catch (Exception) { }
        }

        private void lv_Subject_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                // Selected rows are filled pale blue and others white. Text is drawn in black at
                // the cell's left edge, 4 pixels down.
                if (this.lv_Subject.SelectedIndices.Contains(e.ItemIndex))
                {
                    e.SubItem.BackColor = Color.FromArgb(232, 244, 255);
                }
                else
                {
                    e.SubItem.BackColor = Color.White;
                }

                Font f = this.lv_Subject.Font;
                e.DrawBackground();
                e.Graphics.DrawString(e.SubItem.Text, f, Brushes.Black, e.Bounds.X, e.Bounds.Y + 4);
            }
            catch (Exception) { }
        }

        private void subjectlistpanel_Paint(object sender, PaintEventArgs e)
        {
            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.FromArgb(180, 180, 180), ButtonBorderStyle.Solid);
        }

        private void SubjectListPanel_Resize(object sender, EventArgs e)
        {
            // Invalidating on resize repaints the whole panel, so the border follows the new
            // edges.
            this.Invalidate();
        }
    }
}
