using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_MBI5253BExtend : UserControl
    {
        /// <summary>
        /// 颜色类型
        /// </summary>
        protected enum ColorType
        {
            /// <summary>
            /// RED颜色
            /// </summary>
            Red = 0,

            /// <summary>
            /// Green颜色
            /// </summary>
            Green,

            /// <summary>
            /// Blue颜色
            /// </summary>
            Blue,

            /// <summary>
            /// Virtual Red颜色
            /// </summary>
            VRed
        }

        /// <summary>
        /// RGB设置
        /// </summary>
        private enum RGB
        {
            /// <summary>
            /// 无
            /// </summary>
            None = 0,

            /// <summary>
            /// Red
            /// </summary>
            Red = 1,

            /// <summary>
            /// Green
            /// </summary>
            Green,

            /// <summary>
            /// Blue
            /// </summary>
            Blue
        }
    }
}
