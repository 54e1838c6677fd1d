/*
 * Declares handler signatures for three hardware display events: a sub-pixel parameter pattern, a
 * sub-pixel parameter chessboard and a calculation event named ThreeSign. Each takes only the
 * sender and its own args type, with no request args.
 */
using System;
using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    #region OnHWDisplay事件
    #region OnHWDisplaySubPixelParameterPattern事件定义

    /// <summary>
    /// Handler for showing a sub-pixel parameter pattern.
    /// </summary>
    public delegate void OnHWDisplaySubPixelParameterPatternEventHandler(Object sender, HWDisplaySubPixelParameterPatternEventArgs e);

    #endregion

    #region OnHwDisplaySubPixelParameterChessboard事件定义

    /// <summary>
    /// Handler for showing a sub-pixel parameter chessboard.
    /// </summary>
    public delegate void OnHWDisplaySubPixelParameterChessboardEventHandler(Object sender, HWDisplaySubPixelParameterChessboardEventArgs e);

    #endregion

    #region OnHWDisplayCalculateThreeSign事件定义

    /// <summary>
    /// Handler for the ThreeSign calculation display.
    /// </summary>
    public delegate void OnHWDisplayHWDisplayCalcubThreeSignEventHandler(Object sender, HWDisplayCalcubThreeSignEventArgs e);

    #endregion
    #endregion
}
