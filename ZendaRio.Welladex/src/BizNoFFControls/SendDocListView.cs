using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZendaRio.Welladex.BizNoFFControls
{
    /// <summary>
    /// 보낼문서 리스트. Each row is one DocFileData of DocFileInfo (kept in the row's Tag), so the
    /// host rebuilds it with RemoveAll and AddSendDocList after every change of DocFileInfo.
    /// </summary>
    public partial class SendDocListView : UserControl
    {
        private bool _ShowDetected = false;

        public SendDocListView()
        {
            InitializeComponent();
            this.ResizeRedraw = true;
            ListViewInit();
        }

        /// <summary>
        /// 일반팩스: the detection count and masking columns are shown after the page column.
        /// </summary>
        public bool ShowDetectedColumns
        {
            get { return _ShowDetected; }
            set
            {
                _ShowDetected = value;
                ListViewInit();
            }
        }

        /// <summary>
        /// Rebuilds the columns. The file name column takes whatever width the others leave.
        /// </summary>
        public void ListViewInit()
        {
            try
            {
                this.lv_SendDoc.Columns.Clear();
                this.lv_SendDoc.Columns.Add("파일명", 100, HorizontalAlignment.Left);
                this.lv_SendDoc.Columns.Add("장수", _ShowDetected ? frmProgram.DEFAULT_DOC_PAGES_N : frmProgram.DEFAULT_DOC_PAGES_A, HorizontalAlignment.Center);
                if (_ShowDetected)
                {
                    this.lv_SendDoc.Columns.Add("개인정보검출", frmProgram.DEFAULT_DOC_DETECTED, HorizontalAlignment.Center);
                    this.lv_SendDoc.Columns.Add("마스킹", frmProgram.DEFAULT_DOC_MASKING, HorizontalAlignment.Center);
                }
                SetColumnWidth();
            }
            catch (Exception) { }
        }

        private void SetColumnWidth()
        {
            try
            {
                if (this.lv_SendDoc.Columns.Count == 0)
                    return;

                int width = this.lv_SendDoc.ClientSize.Width;
                for (int i = 1; i < this.lv_SendDoc.Columns.Count; i++)
                {
                    width -= this.lv_SendDoc.Columns[i].Width;
                }
                this.lv_SendDoc.Columns[0].Width = Math.Max(width, 50);
            }
            catch (Exception) { }
        }

        public void RemoveAll()
        {
            this.lv_SendDoc.Items.Clear();
            SetColumnWidth();
        }

        public void AddSendDocList(DocFileData data)
        {
            try
            {
                ListViewItem item = new ListViewItem(data.isCover ? "[표지] " + data.fileName : data.fileName);
                item.SubItems.Add(data.pages + "장");
                if (_ShowDetected)
                {
                    // 검출건수 = 모든 페이지의 검출항목 수
                    int detectedCnt = 0;
                    if (data.arrDetectedData != null)
                    {
                        detectedCnt = data.arrDetectedData.Sum(x => x.detailData == null ? 0 : x.detailData.Count);
                    }
                    item.SubItems.Add(detectedCnt > 0 ? detectedCnt + "건" : "-");
                    item.SubItems.Add(data.isMask ? "적용" : "-");
                }
                item.Tag = data;
                this.lv_SendDoc.Items.Add(item);
                // A vertical scrollbar narrows the client area, so the name column is fitted again.
                SetColumnWidth();
            }
            catch (Exception) { }
        }

        public bool IsExistSelectedItem()
        {
            return this.lv_SendDoc.SelectedItems.Count > 0;
        }

        public int GetSelectedItemCount()
        {
            return this.lv_SendDoc.SelectedItems.Count;
        }

        /// <summary>
        /// Removes the selected documents from DocFileInfo (and their files). Rows are matched to
        /// documents by reference, and removed from the last one so earlier indexes stay valid.
        /// </summary>
        public void RemoveSendDocListBySelected()
        {
            try
            {
                List<DocFileData> docList = DocFileInfo.GetDocFileList();
                List<ListViewItem> selected = this.lv_SendDoc.SelectedItems.Cast<ListViewItem>()
                                                  .OrderByDescending(x => docList.IndexOf((DocFileData)x.Tag)).ToList();
                foreach (ListViewItem item in selected)
                {
                    int index = docList.IndexOf((DocFileData)item.Tag);
                    if (index >= 0)
                    {
                        DocFileInfo.RemoveDocFile(index);
                    }
                    this.lv_SendDoc.Items.Remove(item);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// TIF path of the first selected document; empty when nothing (or only the cover) is
        /// selected.
        /// </summary>
        public string GetFilePathBySelected()
        {
            try
            {
                if (this.lv_SendDoc.SelectedItems.Count > 0)
                {
                    return ((DocFileData)this.lv_SendDoc.SelectedItems[0].Tag).tifFilePath;
                }
            }
            catch (Exception) { }
            return string.Empty;
        }

        #region 그리기
        private void lv_SendDoc_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            try { e.DrawDefault = true; } catch (Exception) { }
        }

        /// <summary>
        /// Owner-drawn cells in the manner of ReceiverListPanel: selected rows light blue, others
        /// white, black text; the name is left-aligned, the other columns centred.
        /// </summary>
        private void lv_SendDoc_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                // The background is filled here rather than through SubItem.BackColor, whose
                // setter invalidates the list and so would paint it again and again.
                using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
                using (SolidBrush back = new SolidBrush(e.Item.Selected ? Color.FromArgb(232, 244, 255) : Color.White))
                using (SolidBrush brush = new SolidBrush(Color.Black))
                {
                    e.Graphics.FillRectangle(back, e.Bounds);
                    sf.Alignment = (e.ColumnIndex == 0) ? StringAlignment.Near : StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Trimming = StringTrimming.EllipsisCharacter;
                    Rectangle rect = new Rectangle(e.Bounds.X + 4, e.Bounds.Y, e.Bounds.Width - 8, e.Bounds.Height);
                    e.Graphics.DrawString(e.SubItem.Text, this.lv_SendDoc.Font, brush, rect, sf);
                }
            }
            catch (Exception) { }
        }

        private void SendDocListView_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.FromArgb(180, 180, 180), ButtonBorderStyle.Solid);
        }

        private void SendDocListView_Resize(object sender, EventArgs e)
        {
            SetColumnWidth();
        }
        #endregion

        #region DragAndDrop
        /// <summary>
        /// Files are dropped on the inner list, so its drag events are raised as this control's
        /// own: the host's DragEnter and the drop handler FaxDragDropManager wires on Handle.
        /// </summary>
        private void lv_SendDoc_DragEnter(object sender, DragEventArgs e)
        {
            this.OnDragEnter(e);
        }

        private void lv_SendDoc_DragOver(object sender, DragEventArgs e)
        {
            this.OnDragOver(e);
        }

        private void lv_SendDoc_DragDrop(object sender, DragEventArgs e)
        {
            this.OnDragDrop(e);
        }
        #endregion
    }
}
