namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 显示方式改变事件参数类
    /// </summary>
    public class DisplayModeChangedEventArgs
    {
        /// <summary>
        /// 当前显示方式
        /// </summary>
        public DisplayMode CurDisplayMode
        {
            get
            {
                return _curDisplayMode;
            }
        }

        /// <summary>
        /// 当前显示方式
        /// </summary>
        private DisplayMode _curDisplayMode = DisplayMode.Cabinet;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="curDisplayMode">当前显示方式</param>
        public DisplayModeChangedEventArgs(DisplayMode curDisplayMode)
        {
            // Cabinet is only the field default. This constructor always overwrites it with the
            // caller's value.
            _curDisplayMode = curDisplayMode;
        }
    }
}
