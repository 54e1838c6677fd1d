using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// 方块鼠标事件参数：原始鼠标事件和被操作的方块
    /// </summary>
    public class RectangularGridMouseEventArgs
    {
        private MouseEventArgs _baseArgs;
        private RectangularGridInfo _gridInfo;

        public RectangularGridMouseEventArgs(MouseEventArgs baseArgs, RectangularGridInfo gridInfo)
        {
            _baseArgs = baseArgs;
            _gridInfo = gridInfo;
        }

        /// <summary>
        /// 原始鼠标事件
        /// </summary>
        public MouseEventArgs BaseMouseEventArgs
        {
            get { return _baseArgs; }
        }

        /// <summary>
        /// 被操作的方块
        /// </summary>
        public RectangularGridInfo GridInfo
        {
            get { return _gridInfo; }
        }
    }
}
