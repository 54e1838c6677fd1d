/*
 * A single static RoutedCommand with no name or input gestures, shared by every binding that
 * references it.
 */
using System.Windows.Input;

namespace Nova.SampleFrameWork.UI.Wpf
{
    public static class RoutedCommands
    {
        #region 订阅和分发事件的路由命令定义

        public static readonly ICommand RoutedCommandFilter = new RoutedCommand();  // 有些事件只有在某些限制下才需要接受，此时通过该命令实现

        #endregion
    }
}
