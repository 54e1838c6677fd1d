using System.Drawing;

namespace SyveTra.GigabitSystem.ThermalCompensation.Properties
{
    /// <summary>
    /// 热力补偿界面的图片：开关按钮的开、关图。PLACEHOLDER: the images are not in the tree; blank 16x16 images stand in.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap _open;
        private static Bitmap _close;

        internal static Bitmap Open
        {
            get { return _open ?? (_open = new Bitmap(16, 16)); }
        }

        internal static Bitmap Close
        {
            get { return _close ?? (_close = new Bitmap(16, 16)); }
        }
    }
}
