/*
 * Panel drawn with double buffering, with all painting done in its own paint handling, to reduce
 * flicker on redraw.
 */
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    internal class DoubleBufferPanel : Panel
    {
        public DoubleBufferPanel()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }
    }
}
