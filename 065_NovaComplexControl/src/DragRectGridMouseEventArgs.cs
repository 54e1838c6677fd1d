/*
 * Pairs the WinForms mouse event data with the grid region it concerns. Both are fixed at
 * construction, stored without checks and exposed read-only.
 */
using System.Windows.Forms;

namespace Nova.ComplexControl
{
    public class DragRectGridMouseEventArgs
    {
        public DragRectGridMouseEventArgs(MouseEventArgs baseArgs,DragRectGridInfo info)
        {
            _baseArgs = baseArgs;
            _gridInf = info;
        }
        public MouseEventArgs BaseMouseEventArgs
        {
            get { return _baseArgs; }
        }
        public DragRectGridInfo GridInfo
        {
            get { return _gridInf; }
        }

        private MouseEventArgs _baseArgs;
        private DragRectGridInfo _gridInf;
    }
}
