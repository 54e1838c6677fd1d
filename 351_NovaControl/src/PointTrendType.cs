/*
 * Names the four corner points, each with a fixed value from 0 to 3.
 */
using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// 特殊点的移动类型
    /// </summary>
    public enum PointTrendType
    {
        LeftTop = 0,
        LeftBottom = 1,
        RightTop = 2,
        RightBottom = 3,
    }
}
