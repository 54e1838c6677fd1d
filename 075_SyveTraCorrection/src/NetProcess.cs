/*
 * Declares the display info handler signatures and the ICorrectionTransactor contract. The
 * contract describes a listener started on a local IP and port that reports server start, start
 * failure, connect and disconnect through plain EventHandler events. It also raises a typed event
 * for each correction command it receives. Handlers should be attached before StartListen so that
 * the start and connection notifications can reach them, and EndListen stops the listener.
 */
using System;

using SyveTra.CorrectionProtocol;
using Nova.SiteManager;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.Correction
{
    #region 修正事件
    /// <summary>
    /// Handler for reading one screen's display information.
    /// </summary>
    public delegate void GetDisplayInfoEventHandler(Object sender, GetDisplayInfoEventArgs e);
    /// <summary>
    /// Handler for the combined-screen variant of the display info query.
    /// </summary>
    public delegate void GetDisplayInfoNewEventHandler(Object sender, GetDisplayInfoNewEventArgs e);
    /// <summary>
    /// Handler for reading a screen's COM port and index.
    /// </summary>
    public delegate void GetDisplayComPortEventHandler(Object sender, GetDisplayComPortEventArgs e);
    #endregion

    public interface ICorrectionTransactor
    {
        /// <summary>
        /// 媒通信服务已经启动
        /// </summary>
        event EventHandler ServerStartedEvent;

        /// <summary>
        /// Raised when the listener cannot be started. It pairs with the false result of
        /// StartListen.
        /// </summary>
        event EventHandler ServerStartedFailedEvent;

        /// <summary>
        /// 与上位机建立连接时发生
        /// </summary>
        event EventHandler ConnectedEvent;

        /// <summary>
        /// 与上位机断开连接时发生
        /// </summary>
        event EventHandler DisconnectedEvent;

        /// <summary>
        /// The events from here on are correction commands, each typed by its own handler delegate
        /// so a subscriber receives the matching args class.
        /// </summary>
        event KillDisplayEventHandler KillDisplayEvent;
        event CheckScreenInfoEventHandler CheckScreenInfoEvent;
        event SetDisplaySectionEventHandler SetDisplaySectionEvent;
        event SetDisplaySectionRGBEventHandler SetDisplaySectionRGBEvent;
        /// <summary>
        /// Coefficient writing has a section-level and a by-pixel form, and both are exposed as
        /// separate events.
        /// </summary>
        event WriteCoefsEventHandler WriteCoefsEvent;
        event SaveCoefsToFlashEventHandler SaveCoefsToFlashEvent;
        /// <summary>
        /// Solidify and QuicklyAdjustLines use delegate types from the CorrectionProtocol namespace
        /// rather than this one.
        /// </summary>
        event SyveTra.CorrectionProtocol.SolidifyEventHandler SolidifyEvent;
        event SyveTra.CorrectionProtocol.QuicklyAdjustLinesEventHandler QuicklyAdjustLinesEvent;
        event WriteCoefsByPixelEventHandler WriteCoefsByPixelEvent;
        event SaveCoefsToFlashByPixelEventHandler SaveCoefsToFlashByPixelEvent;
        event SetDisplaySectionByPixelEventHandler SetDisplaySectionByPixelEvent;
        event SetDisplaySectionRGBByPixelEventHandler SetDisplaySectionRGBByPixelEvent;
        event EnableCorrectionEventHandler EnableCorrectionEvent;

        event SetCorrectionScreenIndexEventHandler SetCorrectionScreenIndexEvent;
        event GetDisplayCountEventHandler GetDisplayCountEvent;
        event GetDisplayInfoEventHandler GetDisplayInfoEvent;
        /// <summary>
        /// The send and get file events share OperateFileEventHandler, so a handler attached to
        /// both cannot tell the direction from the signature alone.
        /// </summary>
        event OperateFileEventHandler SendFileRequestEvent;
        event OperateFileEventHandler GetFileRequestEvent;
        /// <summary>
        /// Likewise, the send and get data events share OperateDataEventHandler.
        /// </summary>
        event OperateDataEventHandler SendDataRequestEvent;
        event OperateDataEventHandler GetDataRequestEvent;
        event SetUploadCoefsModeEventHandler SetUploadCoefsModeEvent;
        event GetControllerVersionEventHandler GetControllerVersionEvent;
        event GetFlashDelayTimeEventHandler GetFlashDelayTimeEvent;
        event GetRectAverCoefsEventHandler GetRectAverCoefsEvent;
        event SetGammaEventHandler SetGammaEvent;
        event SetMrvIDEventHandler SetMrvIDEvent;
        event SetSendGammaParamEventHandler SetSendGammaParamEvent;
        /// <summary>
        /// The send and read passthrough events share PassthroughDataEventHandler and
        /// PassthroughPackEventArgs.
        /// </summary>
        event PassthroughDataEventHandler SendPassthroughDataEvent;
        event PassthroughDataEventHandler ReadPassthroughDataEvent;

        /// <summary>
        /// 开始监听，侦听本机某一IP地址的某一端口号的连接请求
        /// </summary>
        /// <param name="localIp">本地Ip</param>
        /// <param name="port">本机侦听的端口号</param>
        /// <returns>true：成功开始侦听，false：无法启动侦听</returns>
        bool StartListen(string localIp, int port);

        /// <summary>
        /// 结束监听
        /// </summary>
        void EndListen();
    }

}
