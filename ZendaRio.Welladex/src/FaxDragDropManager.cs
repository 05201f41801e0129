using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// Files dropped onto a control reach ElevatedDragDrop, with the control's handle, through Windows Forms'
    /// own drag and drop. One shared instance serves every form.
    /// </summary>
    public class FaxDragDropManager
    {
        public static FaxDragDropManager Instance { get; } = new FaxDragDropManager();

        public event EventHandler<ElevatedDragDropArgs> ElevatedDragDrop;

        public void EnableDragDrop(IntPtr hWnd)
        {
            Control control = Control.FromHandle(hWnd);
            control.AllowDrop = true;
            // Files are taken from any drop, as the window messages of dropped files give them.
            control.DragEnter += (sender, e) =>
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    e.Effect = DragDropEffects.Copy;
            };
            control.DragDrop += (sender, e) =>
            {
                string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (files != null && ElevatedDragDrop != null)
                    ElevatedDragDrop(this, new ElevatedDragDropArgs(hWnd, files.ToList()));
            };
        }
    }

    public class ElevatedDragDropArgs : EventArgs
    {
        public ElevatedDragDropArgs(IntPtr hWnd, List<string> files)
        {
            HWnd = hWnd;
            Files = files;
        }

        public IntPtr HWnd { get; }
        public List<string> Files { get; }
    }
}
