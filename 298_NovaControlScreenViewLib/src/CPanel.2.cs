/*
 * Panel that repaints fully on every resize and paints through a double buffer, which reduces
 * flicker.
 */
using System.Windows.Forms;
namespace Nova.Control.ScreenViewLib
{
    class CPanel : Panel
    {
        public CPanel()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
