using System;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 屏显图案类型. Several names stand for the same pattern, as the callers name it.
    /// </summary>
    [Serializable]
    public enum DisplayPatternType
    {
        /// <summary>
        /// 点阵图案
        /// </summary>
        Pattern = 0,
        Pattern_1 = Pattern,
        Attr_Pattern = Pattern,

        /// <summary>
        /// 块图案
        /// </summary>
        Block = 1,

        /// <summary>
        /// 棋盘格
        /// </summary>
        ChessboardScreen = 2,
        DisplayPatternTypeChessboard = ChessboardScreen,

        /// <summary>
        /// 回字屏
        /// </summary>
        ReturnScreen = 3,
        DisplayPatternTypeReceive = ReturnScreen,

        /// <summary>
        /// 异形屏点屏
        /// </summary>
        YiXingPingDotScreen = 4,
        DotScreenYXPType = YiXingPingDotScreen,

        /// <summary>
        /// 逐点校正图案
        /// </summary>
        DotCorrectionPattern = 5,

        /// <summary>
        /// 亚像素逐行图案
        /// </summary>
        Pattern_SubpixelRowByRow = 6,
        SubFix = Pattern_SubpixelRowByRow,

        /// <summary>
        /// 亚像素棋盘格图案
        /// </summary>
        Pattern_ChessboardGrid_SubPixel = 7,
        ScreenFix = Pattern_ChessboardGrid_SubPixel
    }
}
