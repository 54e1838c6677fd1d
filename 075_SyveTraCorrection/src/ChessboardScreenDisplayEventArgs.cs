/*
 * Declares handler signatures for point-to-point and chessboard brightness display requests. Both
 * pass the incoming request's RecvRequestEventArgs together with the display args.
 */
using System;
using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    #region 点对点图亮度显示事件
   
    public delegate void PointToPointDisplayScreenEventHandler(Object sender, PointToPointDisplayScreenEventArgs e, RecvRequestEventArgs recvRequestEventArgs);
    #endregion
    #region 棋盘格图亮度显示事件

    public delegate void ChessboardScreenDisplayEventHandler(Object sender, ChessboardScreenDisplayEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    #endregion
}
