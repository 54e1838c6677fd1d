using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The scan board connect type.
    /// </summary>
    [Serializable]
    public enum ScanBoardConnectType
    {
        /// <summary>
        /// Values 0–3 are horizontal and 4–7 vertical, each in the corner order LeftTop,
        /// LeftBottom, RightTop, RightBottom.
        /// </summary>
        LeftTop_Horizontal = 0,

        LeftBottom_Horizontal = 1,

        RightTop_Horizontal = 2,

        RightBottom_Horizontal = 3,

        LeftTop_Vertical = 4,

        LeftBottom_Vertical = 5,

        RightTop_Vertical = 6,

        RightBottom_Vertical = 7,
    }

}
