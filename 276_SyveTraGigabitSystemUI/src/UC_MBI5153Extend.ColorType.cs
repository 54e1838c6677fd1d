/*
 * Declares a protected enum of four colour kinds, nested in the MBI5153 extension control so only
 * it and subclasses use it.
 */
#region UsingDirectives
using System.Windows.Forms;
#endregion

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// MBI5153扩展配置界面
    /// </summary>
    public partial class UC_MBI5153Extend : UserControl
    {
        /// <summary>
        /// 颜色种类
        /// </summary>
        protected enum ColorType
        {
            /// <summary>
            /// No explicit values are given, so Red through VRed are 0 to 3 in declaration order;
            /// reordering changes them.
            /// </summary>
            Red,
            Green,
            Blue,
            VRed
        }
    }
}
