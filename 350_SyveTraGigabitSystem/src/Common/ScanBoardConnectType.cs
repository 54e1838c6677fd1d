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
        // Names the hardware distribution (063) uses: the first direction the cable runs, then the next.
        RightDown = LeftTop_Horizontal,
        RightUp = LeftBottom_Horizontal,
        LeftDown = RightTop_Horizontal,
        LeftUp = RightBottom_Horizontal,
        DownRight = LeftTop_Vertical,
        UpRight = LeftBottom_Vertical,
        DownLeft = RightTop_Vertical,
        UpLeft = RightBottom_Vertical,
        // Names the common-info accessors (125) use: lines first (Horizon/Vertical), the start side, then the way the next line goes.
        Horizon_Left_UpToDown = LeftTop_Horizontal,
        Horizon_Left_DownToUp = LeftBottom_Horizontal,
        Horizon_Right_UpToDown = RightTop_Horizontal,
        Horizon_Right_DownToUp = RightBottom_Horizontal,
        Vertical_Up_LeftToRight = LeftTop_Vertical,
        Vertical_Down_LeftToRight = LeftBottom_Vertical,
        Vertical_Up_RightToLeft = RightTop_Vertical,
        Vertical_Down_RightToLeft = RightBottom_Vertical,
    }

}
