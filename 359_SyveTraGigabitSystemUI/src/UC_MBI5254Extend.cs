using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 恒流芯片扩展控件
    /// </summary>
    public partial class UC_MBI5254Extend : UC_ChipExtendBase
    {
        #region 自定义枚举

        /// <summary>
        /// 颜色类型枚举
        /// </summary>
        protected enum ColorType
        {
            /// <summary>
            /// 红色
            /// </summary>
            Red = 0,

            /// <summary>
            /// 绿色
            /// </summary>
            Green = 1,

            /// <summary>
            /// 蓝色
            /// </summary>
            Blue = 2,

            /// <summary>
            /// 虚拟红色
            /// </summary>
            VRed = 3
        }
        #endregion
    }
}
