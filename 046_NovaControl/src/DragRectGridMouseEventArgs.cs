using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// 拖动处理的鼠标事件列表
    /// </summary> 
    public class DragRectGridMouseEventArgs
    {
        /// <summary>
        /// 安装的鼠标事件
        /// </summary>
        private MouseEventArgs _baseArgs;

        /// <summary>
        /// 安装的信息等级
        /// </summary>
        private DragRectGridInfo _gridInf;

        /// <summary>
        /// 鼠标事件
        /// </summary>
        public DragRectGridMouseEventArgs(MouseEventArgs baseArgs, DragRectGridInfo info)
        {
            // Both values are kept as given and exposed read-only afterwards.
            _baseArgs = baseArgs;
            // The cell is stored as passed; a handler can get null here if the caller passed null.
            _gridInf = info;
        }

        /// <summary>
        /// 安装的鼠标事件
        /// </summary>
        public MouseEventArgs BaseMouseEventArgs
        {
            get { return _baseArgs; }
        }

        /// <summary>
        /// 安装的信息等级
        /// </summary>
        public DragRectGridInfo GridInfo
        {
            get { return _gridInf; }
        }
    }

}
