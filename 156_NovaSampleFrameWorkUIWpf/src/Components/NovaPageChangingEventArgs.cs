/*
 * Packs the outgoing and incoming pages of a page switch into a NovaPageChangingArguments object,
 * exposed as Parameter through NovaEventArgs. NovaPagesManager raises it with the previous current
 * element as PageFrom, which is null on the first switch.
 */
using System.Windows;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    public class NovaPageChangingEventArgs : NovaEventArgs<NovaPageChangingArguments>
    {
        public NovaPageChangingEventArgs(UIElement pageFrom, UIElement pageTo) : base(new NovaPageChangingArguments(pageFrom, pageTo)) { }
    }

    /// <summary>
    /// 表示界面切换动作的参数类型（它可以获得被切换的UIElement，切换后的UIElement）。
    /// </summary>
    public class NovaPageChangingArguments
    {
        public NovaPageChangingArguments(UIElement pageFrom, UIElement pageTo)
        {
            PageFrom = pageFrom;
            PageTo = pageTo;
        }

        /// <summary>
        /// 当前正在展示的页面。
        /// </summary>
        public UIElement PageFrom { get; private set; }

        /// <summary>
        /// 将要跳转到的页面。
        /// </summary>
        public UIElement PageTo { get; private set; }
    }
}
