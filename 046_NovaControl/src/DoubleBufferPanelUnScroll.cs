/*
 * Stops a focus change from scrolling the panel to bring a child into view, either keeping the
 * current scroll position or jumping to the origin, and raises an event only when mouse-wheel
 * scrolling actually moves the view.
 */
using System;
using System.Windows.Forms;
using Nova.Control.DoubleBufferControl;
using System.Drawing;

namespace Nova.Control
{
    /// <summary>
    /// 屏蔽改变某Control的FOCUS引起的自动滚动
    /// </summary>
    public partial class DoubleBufferPanelUnScroll : DoubleBufferPanel
    {
        // 声明鼠标事件
        public event EventHandler AutoScrollPositionChangedByWheel;

        //新加属性    用于控制在获得焦点时是否保需要持滚动
        public bool KeepScrollAtOriginOnFocus { get; set; }

        public DoubleBufferPanelUnScroll()
        {
            InitializeComponent();
        }

        protected override Point ScrollToControl(System.Windows.Forms.Control activeControl)
        {
            if (KeepScrollAtOriginOnFocus)
            {
                return Point.Empty;
            } 
            return base.AutoScrollPosition;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // The position is read before the base handler runs, so a wheel turn that leaves the
            // position unchanged, for example at a scroll limit, raises no event.
            Point dockBeforePoint = this.AutoScrollPosition;
            base.OnMouseWheel(e);

            if (dockBeforePoint != this.AutoScrollPosition)
            {
                AutoScrollPositionChangedByWheel?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
