using System.Windows.Forms;
using System.ComponentModel;

namespace Nova.ComplexControl
{
    /// <summary>
    /// Movement direction, with eight compass directions and None for no movement.
    /// </summary>
    public enum MoveTrendType
    {
        /// <summary>
        /// 实现左移动
        /// </summary>
        ToLeft = 0,
        /// <summary>
        /// 实现右移动
        /// </summary>
        ToRight = 1,
        /// <summary>
        /// 实现上移动
        /// </summary>
        ToTop = 2,
        /// <summary>
        /// 实现下移动
        /// </summary>
        ToBottom = 3,
        /// <summary>
        /// 实现左上移动
        /// </summary>
        ToLeftTop = 4,
        /// <summary>
        /// 实现左下移动
        /// </summary>
        ToLeftBottom = 5,
        /// <summary>
        /// 实现右上移动
        /// </summary>
        ToRightTop = 6,
        /// <summary>
        /// 实现右下移动
        /// </summary>
        ToRightBottom = 7,
        /// <summary>
        /// 没有移动方向
        /// </summary>
        None = 8
    }

    /// <summary>
    /// 变换类型枚举
    /// </summary>
    public enum TransformType
    {
        /// <summary>
        /// The Description attribute holds the text shown for each rotation direction.
        /// </summary>
        [Description("右旋转")]
        RightTransform = 0,

        [Description("左旋转")]
        LeftTransform = 1,
        // No rotation, which the common irregular screen page of 276 sets; no code in the tree (numbered apart).
        Normal = 0x5380,
    }
}
