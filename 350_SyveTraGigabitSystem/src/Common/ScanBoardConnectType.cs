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
        // Names the hardware-config accessors (025) use: the start corner, then lines first (Horizontal/Vertical); the tree-structure port splits have no code in the tree and are numbered apart (0x2000 + stored code)
        LeftUpHorizontal = LeftTop_Horizontal,
        LeftDownHorizontal = LeftBottom_Horizontal,
        RightUpHorizontal = RightTop_Horizontal,
        RightDownHorizontal = RightBottom_Horizontal,
        LeftUpVertical = LeftTop_Vertical,
        LeftDownVertical = LeftBottom_Vertical,
        RightUpVertical = RightTop_Vertical,
        RightDownVertical = RightBottom_Vertical,
        Tree_Structure_DownToTop = 0x2000,
        Tree_Structure_LeftToRight = 0x2001,
        Tree_Structure_DownToTopLeftReverse = 0x2002,
        Tree_Structure_TopToDownLeftMove = 0x2003,
        Tree_Structure_TopToDown = 0x2004,
        Tree_Structure_RightToLeft = 0x2005,
        Tree_Structure_TopToDownLeftReverse = 0x2006,
        Tree_Structure_DownToTopLeftMove = 0x2007,
    }

}
