/*
 * Runs the correction side of a TCP link with a correction client. It starts two SiteManagerServer
 * listeners, decodes each incoming request, raises a matching event for the application, and
 * answers the client. Both servers feed OnRecvRequest, which passes each request to
 * HandleRecvRequest: group-0 requests are dispatched by LCTCommands and other groups by operate
 * code. Most cases fill a reused args object, raise its event synchronously and send a closing
 * reply carrying the handler's EventRes; cases that return early leave the reply to the handler or
 * send their own. _sessionId and _whetherInterface, set by the connection callbacks, decide
 * whether the Notify and Return methods can send, and through which server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Nova.SiteManager;
using Nova.Net.Tcp;
using SyveTra.CorrectionProtocol;
using System.Drawing;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Common;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;
using System.Xml;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SyveTra.GigabitSystem.ConfigXml;
using System.IO.Ports;

namespace SyveTra.Correction
{
    /// <summary>
    /// Keeps at most one client session, shared by both listeners. Public events are the only way
    /// requests reach the application. The public Notify, Return and CorrectionControl methods are
    /// the only way the application starts requests or answers back to the client.
    /// </summary>
    public class CorrectionTransactor : ICorrectionTransactor
    {
        /// <summary>
        /// Put between the add-info text and the encoded bytes in outgoing SendData bodies, and
        /// split on again when SendData or GetData bodies arrive. It is an array because
        /// String.Split's string overload takes one. An add-info that itself contains the separator
        /// splits into more than two parts, and the SendData case then answers ParamParsingFailure.
        /// </summary>
        private static string[] STR_SEPARATOR = { "!(%$" };
        #region field
        /// <summary>
        /// First listener, started on the given port and the one after it; GetManagerServer picks
        /// it while _whetherInterface is false or null.
        /// </summary>
        private SiteManagerServer _server = null;
        /// <summary>
        /// Second listener, started 1000 ports above _server with its own connection handler;
        /// GetManagerServer picks it only while _whetherInterface is true.
        /// </summary>
        private SiteManagerServer _serverNew = null; //mrv新接口
        /// <summary>
        /// One codec instance decodes every request body in HandleRecvRequest and encodes the
        /// payloads of the outgoing notifications.
        /// </summary>
        private ProtocolDatagramCodec _datagramCodec = new ProtocolDatagramCodec();

        /// <summary>
        /// Site id of the connected client, or -1 with none. Whichever server last reported a
        /// connection writes it, and a disconnect on either server puts it back to -1. Every method
        /// that starts a request to the client returns false, or -5 for the CorrectionControl
        /// methods, while it is -1.
        /// </summary>
        private int _sessionId = -1;

        /// <summary>
        /// Group whose requests HandleRecvRequest dispatches by LCTCommands, and the group every
        /// outgoing notification uses; requests in any other group are dispatched by operate code.
        /// </summary>
        private const byte Default_CMD_Group = 0;

        /// <summary>
        /// Receive folder given to both servers at start. DelectFile empties it on a disconnect, on
        /// EndListen and on a cancelled transfer, so received files do not outlive the session.
        /// </summary>
        private string _recvPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SyveTra 2012", "Config", "RecvServer");

        /// <summary>
        /// Tri-state server choice: null before any connection and after a disconnect, false after
        /// _server connects, true after _serverNew connects.
        /// </summary>
        private bool? _whetherInterface = null;

        #endregion
        #region event
        /// <summary>
        /// Raised for GetDVIConnectRes with the rectangle decoded from the JSON body; its EventRes
        /// becomes the result of the closing reply.
        /// </summary>
        public event GetDVIConnectResEventHandler GetDVIConnectResEvent = null;
        /// <summary>
        /// Like most args fields here, one instance is reused for every request of its command.
        /// HandleRecvRequest overwrites the payload fields and usually resets EventRes before each
        /// raise, so a handler must copy anything it keeps past its own return.
        /// </summary>
        private GetDVIConnectResEventArgs _getDVIConnectResEventArgs = new GetDVIConnectResEventArgs();
        private void OnGetDVIConnectResEvent(object sender, GetDVIConnectResEventArgs e)
        {
            if (this.GetDVIConnectResEvent != null)
            {
                GetDVIConnectResEvent(sender, e);
            }
        }

        /// <summary>
        /// Raised from inside StartListen, on the caller's thread, before StartListen returns true.
        /// </summary>
        public event EventHandler ServerStartedEvent = null;
        private void OnServerStartedEvent()
        {
            if (ServerStartedEvent != null)
                ServerStartedEvent(this, new EventArgs());
        }

        /// <summary>
        /// Also raised from inside StartListen. Neither server is terminated here, so EndListen is
        /// still the call that detaches and stops them.
        /// </summary>
        public event EventHandler ServerStartedFailedEvent = null;
        private void OnServerStartedFailedEvent()
        {
            if (ServerStartedFailedEvent != null)
                ServerStartedFailedEvent(this, new EventArgs());
        }

        /// <summary>
        /// Raised when _server reports a connection, after _sessionId already holds the new site
        /// id, so Notify methods called from its handlers can send.
        /// </summary>
        public event EventHandler ConnectedEvent = null;
        private void OnConneted()
        {
            if (ConnectedEvent != null)
                ConnectedEvent(this, new EventArgs());
        }

        /// <summary>
        /// Raised when _server reports a disconnect, after _sessionId went back to -1, so Notify
        /// methods called from its handlers return false; the receive folder is emptied after the
        /// handlers return.
        /// </summary>
        public event EventHandler DisconnectedEvent = null;
        private void OnDisconnected()
        {
            if (DisconnectedEvent != null)
                DisconnectedEvent(this, new EventArgs());
        }

        /// <summary>
        /// Counterpart of ConnectedEvent for _serverNew; once its handlers return,
        /// _whetherInterface is true and replies and notifications go through _serverNew.
        /// </summary>
        public event EventHandler ConnectedNewEvent = null;
        private void OnConnetedNew()
        {
            if (ConnectedNewEvent != null)
                ConnectedNewEvent(this, new EventArgs());
        }
        /// <summary>
        /// Counterpart of DisconnectedEvent for _serverNew; it clears the same shared _sessionId
        /// and _whetherInterface as the first server's disconnect.
        /// </summary>
        public event EventHandler DisconnectedNewEvent = null;
        private void OnDisconnectedNew()
        {
            if (DisconnectedNewEvent != null)
                DisconnectedNewEvent(this, new EventArgs());
        }
        public event SetSendGammaParamEventHandler SetSendGammaParamEvent = null;
        /// <summary>
        /// Passes sender and args through unchanged; HandleRecvRequest has no case that raises this
        /// event.
        /// </summary>
        private void OnSetSendGammaParam(Object sender, SendGammaParamEventArgs args)
        {
            if (this.SetSendGammaParamEvent != null)
            {
                SetSendGammaParamEvent(sender, args);
            }
        }

        /// <summary>
        /// Raised for CoefWriteServerOfflineRepair with the request args. HandleRecvRequest returns
        /// without replying, so the handler answers, for example through
        /// ReturnResultForCorrectThree, which replies with the request's client id and serial
        /// number.
        /// </summary>
        public event GetIsCorrectThreeEventHandler GetCorrectThreeEvent = null;
        private GetIsCorrectThreeEventArgs GetCorrectThreeEventArgs = new GetIsCorrectThreeEventArgs();
        private void OnGetCorrectThree(Object sender, GetIsCorrectThreeEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.GetCorrectThreeEvent != null)
            {
                GetCorrectThreeEvent(sender, args, recvRequestEventArgs);
            }
        }
        public event EventHandler DisplaySwitchEvent = null;
        /// <summary>
        /// Public raiser called from outside this class; it fires with this as sender and empty
        /// args, and no request case raises it.
        /// </summary>
        public void OnDisplaySwitchEvent()
        {
            if (this.DisplaySwitchEvent != null)
            {
                DisplaySwitchEvent(this, new EventArgs());
            }
        }

        #region 校正开关
        /// <summary>
        /// Raised for CorrectSwitch with SwitchState and CoefType split from a "state/type" body;
        /// the handler receives the request args and sends the reply itself.
        /// </summary>
        public event CorrectSwitchEventHandler CorrectSwitchEvent = null;
        private CorrectSwitchEventArgs _correctSwitchEventArgs = new CorrectSwitchEventArgs();
        private void OnCorrectSwitch(object sender, CorrectSwitchEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.CorrectSwitchEvent != null)
            {
                CorrectSwitchEvent(sender, args, recvRequestEventArgs);
            }
        }
        #endregion

        #region 校正固化
        /// <summary>
        /// Raised for CorrectSolid with CoefType converted from the whole body; the case returns
        /// without a reply, leaving it to the handler.
        /// </summary>
        public event CorrectSolidEventHandler CorrectSolidEvent = null;
        private CorrectSolidEventArgs _correctSolidEventArgs = new CorrectSolidEventArgs();
        private void OnCorrectSolid(object sender, CorrectSolidEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.CorrectSolidEvent != null)
            {
                CorrectSolidEvent(sender, args, recvRequestEventArgs);
            }
        }
        #endregion

        #region 校正系数上传
        /// <summary>
        /// Raised for CorrectUpload with the received file's path and a coefficient type taken from
        /// the body text; the handler owns the reply.
        /// </summary>
        public event CorrectUploadEventHandler CorrectUploadEvent = null;
        private CorrectUploadEventArgs _correctUploadEventArgs = new CorrectUploadEventArgs();
        private void OnCorrectUpload(object sender, CorrectUploadEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.CorrectUploadEvent != null)
            {
                CorrectUploadEvent(sender, args, recvRequestEventArgs);
            }
        }
        #endregion

        #region 芯片出厂校正模式设置
        /// <summary>
        /// Raised for ChipCorrectModel with nothing decoded from the body; only EventRes is reset
        /// before the handler gets the request args.
        /// </summary>
        public event ChipCorrectModelEventHandler ChipCorrectModelEvent = null;
        private ChipCorrectModelEventArgs _chipCorrectModelEventArgs = new ChipCorrectModelEventArgs();
        private void OnChipCorrectModel(object sender, ChipCorrectModelEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.ChipCorrectModelEvent != null)
            {
                ChipCorrectModelEvent(sender, args, recvRequestEventArgs);
            }
        }
        #endregion

        #region 读取芯片光des系数
        /// <summary>
        /// Raised for ChipCorrectGetGamma whether or not the body decodes. When decoding fails,
        /// EventRes is DataParsingFailure and no other field is written, so the handler must check
        /// EventRes before using the values.
        /// </summary>
        public event ChipCorrectGetGammaEventHandler ChipCorrectGammaEvent = null;
        private ChipCorrectGetGammaEventArgs _chipCorrectGammaEventArgs = new ChipCorrectGetGammaEventArgs();
        private void OnChipCorrectGamma(object sender, ChipCorrectGetGammaEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.ChipCorrectGammaEvent != null)
            {
                ChipCorrectGammaEvent(sender, args, recvRequestEventArgs);
            }
        }
        #endregion

        /// <summary>
        /// Raised for GetNcpIsAvail; HandleRecvRequest writes nothing into these args, so the
        /// handler fills the whole answer and replies with the request args.
        /// </summary>
        public event GetNcpIsAvailEventHandler GetNcpIsAvailEvent = null;
        private GetNcpIsAvailEventArgs _isAvailNcpEventArgs = new GetNcpIsAvailEventArgs();
        private void OnGetNcpIsAvail(object sender, GetNcpIsAvailEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.GetNcpIsAvailEvent != null)
            {
                GetNcpIsAvailEvent(sender, args, recvRequestEventArgs);
            }
        }

        public event OperateFileEventHandler GetNcpFileEvent = null;
        /// <summary>
        /// Runs the handlers on a new thread and returns at once; the request case then lets
        /// HandleRecvRequest send its Successful closing reply without waiting.
        /// </summary>
        private void OnGetNcpFile(object sender, OperateFileEventArgs args)
        {
            if (this.GetNcpFileEvent != null)
            {
                // A Thread created this way is a foreground thread, so an unfinished handler keeps
                // the process alive until it ends.
                Thread thread = new Thread(delegate ()
                {
                    GetNcpFileEvent(sender, args );
                });
                thread.Start();
            }
        }

        /// <summary>
        /// Raised for CheckNcpFile with args HandleRecvRequest does not write; the handler answers
        /// the request itself.
        /// </summary>
        public event CheckNcpFileEventHandler CheckNcpFileEvent = null;
        private CheckNcpFileEventArgs _checkNcpFileEventArgs = new CheckNcpFileEventArgs();
        private void OnCheckNcpFile(object sender, CheckNcpFileEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.CheckNcpFileEvent != null)
            {
                CheckNcpFileEvent(sender, args, recvRequestEventArgs);
            }
        }

        /// <summary>
        /// Raised for GetNcpFileInfo the same way, with untouched args and the request passed along
        /// for the reply.
        /// </summary>
        public event GetNcpFileInfoEventHandler GetNcpFileInfo = null;
        private GetNcpFileInfoEventArgs _getNcpFileInfoEventArgs = new GetNcpFileInfoEventArgs();
        private void OnGetNcpFileInfo(object sender, GetNcpFileInfoEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.GetNcpFileInfo != null)
            {
                GetNcpFileInfo(sender, args, recvRequestEventArgs);
            }
        }

        /// <summary>
        /// Raised for SendNcpFile. It carries the cabinet name and mode on a good decode, or only
        /// EventRes DataParsingFailure on a bad one; either way the handler replies.
        /// </summary>
        public event SendNcpFileEventHandler SendNcpFileEvent = null;
        private SendNcpFileEventArgs _sendNcpFileEventArgs = new SendNcpFileEventArgs();
        private void OnSendNcpFile(object sender, SendNcpFileEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.SendNcpFileEvent != null)
            {
                SendNcpFileEvent(sender, args, recvRequestEventArgs);
            }
        }

        /// <summary>
        /// Raised for ImagEngiIsDone with untouched args; the handler sends the reply.
        /// </summary>
        public event ImagEngiIsDoneEventHandler ImagEngiIsDoneEvent = null;
        private ImagEngiIsDoneEventArgs _imagEngiIsDoneEventArgs = new ImagEngiIsDoneEventArgs();
        private void OnImagEngiIsDone(object sender, ImagEngiIsDoneEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.ImagEngiIsDoneEvent != null)
            {
                ImagEngiIsDoneEvent(sender, args, recvRequestEventArgs);
            }
        }

        /// <summary>
        /// Raised for GetImagEngiSwitch with untouched args; the handler sends the reply.
        /// </summary>
        public event GetImagEngiSwitchEventHandler GetImagEngiSwitchEvent = null;
        private GetImagEngiSwitchEventArgs _getImagEngiSwitchEventArgs = new GetImagEngiSwitchEventArgs();
        private void OnGetImagEngiSwitch(object sender, GetImagEngiSwitchEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.GetImagEngiSwitchEvent != null)
            {
                GetImagEngiSwitchEvent(sender, args, recvRequestEventArgs);
            }
        }
        /// <summary>
        /// Raised for KillDisplay with EventRes reset to 0; whatever the handler leaves there is
        /// the closing reply's result.
        /// </summary>
        public event KillDisplayEventHandler KillDisplayEvent = null;
        private KillDisplayEventArgs _killDisplayEventArgs = new KillDisplayEventArgs();
        private void OnKillDisplay(object sender, KillDisplayEventArgs args)
        {
            if (this.KillDisplayEvent != null)
                KillDisplayEvent(sender, args);
        }

        /// <summary>
        /// Raised for CheckScreenInfo with the module size in pixels and the screen size in
        /// modules; EventRes is the closing reply's result.
        /// </summary>
        public event CheckScreenInfoEventHandler CheckScreenInfoEvent = null;
        private CheckScreenInfoEventArgs _checkScreenInfoEventArgs = new CheckScreenInfoEventArgs();
        private void OnCheckScreenInfo(object sender, CheckScreenInfoEventArgs args)
        {
            if (this.CheckScreenInfoEvent != null)
                CheckScreenInfoEvent(sender, args);
        }
        /// <summary>
        /// Raised for SetDisplaySection with a module rectangle, correction flag, colour, intensity
        /// and pattern; EventRes goes back in the closing reply.
        /// </summary>
        public event SetDisplaySectionEventHandler SetDisplaySectionEvent = null;
        private SetDisplaySectionEventArgs _setDisplaySectionEventArgs = new SetDisplaySectionEventArgs();
        private void OnSetDisplaySection(object sender, SetDisplaySectionEventArgs args)
        {
            if (this.SetDisplaySectionEvent != null)
                SetDisplaySectionEvent(sender, args);
        }

        /// <summary>
        /// Raised for SetDisplaySectionRGB with a module rectangle, correction flag and explicit
        /// red, green and blue levels.
        /// </summary>
        public event SetDisplaySectionRGBEventHandler SetDisplaySectionRGBEvent = null;
        private SetDisplaySectionRGBEventArgs _setDisplaySectionRGBEventArgs = new SetDisplaySectionRGBEventArgs();
        private void OnSetDisplaySectionRGB(object sender, SetDisplaySectionRGBEventArgs args)
        {
            if (this.SetDisplaySectionRGBEvent != null)
                SetDisplaySectionRGBEvent(sender, args);
        }

        /// <summary>
        /// Raised for WriteCoefs only after GetCoefsFormFileMC has read the received file and a
        /// five-second pause has passed. If the file cannot be read, the event is skipped and the
        /// reply is ParamParsingFailure.
        /// </summary>
        public event WriteCoefsEventHandler WriteCoefsEvent = null;
        private WriteCoefsEventArgs _writeCoefsEventArgs = new WriteCoefsEventArgs();
        private void OnWriteCoefs(object sender, WriteCoefsEventArgs args)
        {
            if (this.WriteCoefsEvent != null)
                WriteCoefsEvent(sender, args);
        }

        /// <summary>
        /// Raised for SaveCoefsToFlash with the module column and row decoded from the body.
        /// </summary>
        public event SaveCoefsToFlashEventHandler SaveCoefsToFlashEvent = null;
        private SaveCoefsToFlashEventArgs _saveCoefsToFlashEventArgs = new SaveCoefsToFlashEventArgs();
        private void OnSaveCoefsToFlash(object sender, SaveCoefsToFlashEventArgs args)
        {
            if (this.SaveCoefsToFlashEvent != null)
                SaveCoefsToFlashEvent(sender, args);
        }
        /// <summary>
        /// One of two handler sets for per-pixel coefficient writes; OnWriteCoefsByPixel chooses
        /// between this one and WriteCoefsByPixelCommonEvent.
        /// </summary>
        public event WriteCoefsByPixelEventHandler WriteCoefsByPixelEvent = null;
        private SetCorrectionModeEventArgs _setCorrectionModeEventArgs = new SetCorrectionModeEventArgs();
        private WriteCoefsByPixelEventArgs _writeCoefsByPixelEventArgs = new WriteCoefsByPixelEventArgs();
        /// <summary>
        /// Routing rule: sub-pixel coefficients go to WriteCoefsByPixelEvent only when it has
        /// subscribers; everything else, including sub-pixel data with no such subscriber, goes to
        /// WriteCoefsByPixelCommonEvent. Both run on a new thread, so the caller does not wait for
        /// the write.
        /// </summary>
        private void OnWriteCoefsByPixel(object sender, WriteCoefsByPixelEventArgs args)
        {
            if (this.WriteCoefsByPixelEvent != null && args.CurrCoeftype == CoefType.SubPixel)
            {
                Thread thread = new Thread(delegate ()
                {
                    WriteCoefsByPixelEvent(sender, args);
                });
                thread.Start();
            }
            else
            {
                if (this.WriteCoefsByPixelCommonEvent != null)
                {
                    Thread thread = new Thread(delegate ()
                    {
                        WriteCoefsByPixelCommonEvent(sender, args);
                    });
                    thread.Start();
                }
            }
        }
        /// <summary>
        /// Fallback set used by OnWriteCoefsByPixel for every coefficient type other than
        /// sub-pixel, and for sub-pixel data when WriteCoefsByPixelEvent has no subscriber.
        /// </summary>
        public event WriteCoefsByPixelEventHandler WriteCoefsByPixelCommonEvent = null;//普通点修接口 

        /// <summary>
        /// Raised for the WriteCoefsByPixel command with a pixel rectangle and coefficient type
        /// taken from a decoded ScreenInfo.
        /// </summary>
        public event SaveCoefsToFlashByPixelEventHandler SaveCoefsToFlashByPixelEvent = null;
        private SaveCoefsToFlashByPixelEventArgs _saveCoefsToFlashByPixelEventArgs = new SaveCoefsToFlashByPixelEventArgs();
        private void OnSaveCoefsToFlashByPixel(object sender, SaveCoefsToFlashByPixelEventArgs args)
        {
            if (this.SaveCoefsToFlashByPixelEvent != null)
                SaveCoefsToFlashByPixelEvent(sender, args);
        }

        /// <summary>
        /// Raised for SetDisplaySectionByPixel with a pixel rectangle, ShowAlong flag, colour,
        /// intensity and pattern.
        /// </summary>
        public event SetDisplaySectionByPixelEventHandler SetDisplaySectionByPixelEvent = null;
        private SetDisplaySectionByPixelEventArgs _setDisplaySectionByPixelEventArgs = new SetDisplaySectionByPixelEventArgs();
        private void OnSetDisplaySectionByPixel(object sender, SetDisplaySectionByPixelEventArgs args)
        {
            if (this.SetDisplaySectionByPixelEvent != null)
                SetDisplaySectionByPixelEvent(sender, args);
        }

        /// <summary>
        /// Raised for PointRepair_SetDisplaySectionByRGB, the common point-repair area display,
        /// with a rectangle, RGB levels and pattern.
        /// </summary>
        public event SetDisplaySectionByRGBEventHandler SetDisplaySectionByRGBEvent = null;
        private SetDisplaySectionRGBByPixelEventArgs _setCommonDisplaySectionByPixelEventArgs = new SetDisplaySectionRGBByPixelEventArgs();
        private void OnSetDisplaySectionByRGB(object sender, SetDisplaySectionRGBByPixelEventArgs args)
        {
            if (this.SetDisplaySectionByRGBEvent != null)
                SetDisplaySectionByRGBEvent(sender, args);
        }

        /// <summary>
        /// Raised for SetDisplaySectionRGBByPixel with a pixel rectangle and explicit RGB levels.
        /// </summary>
        public event SetDisplaySectionRGBByPixelEventHandler SetDisplaySectionRGBByPixelEvent = null;
        private SetDisplaySectionRGBByPixelEventArgs _setDisplaySectionRGBByPixelEventArgs = new SetDisplaySectionRGBByPixelEventArgs();
        private void OnSetDisplaySectionRGBByPixel(object sender, SetDisplaySectionRGBByPixelEventArgs args)
        {
            if (this.SetDisplaySectionRGBByPixelEvent != null)
                SetDisplaySectionRGBByPixelEvent(sender, args);
        }

        /// <summary>
        /// Raised for EnableCorrection with the switch parsed from the body text; EventRes is the
        /// closing reply's result.
        /// </summary>
        public event EnableCorrectionEventHandler EnableCorrectionEvent = null;
        private EnableCorrectionEventArgs _enableCorrectionEventArgs = new EnableCorrectionEventArgs();
        private void OnEnableCorrection(object sender, EnableCorrectionEventArgs args)
        {
            if (this.EnableCorrectionEvent != null)
                EnableCorrectionEvent(sender, args);
        }

        #region 普通点修协议事件
        /// <summary>
        /// Raised for CancelCommonCmnCoefUpload with EventRes reset; HandleRecvRequest sends no
        /// reply for this command.
        /// </summary>
        public event CancelCommonCorrectionCoefUploadEventHandler cancelCommonCorrectionCoefUploadEvent = null;
        private CancelCommonCorrectionCoefUploadEventArgs _cancelCommonCorrectionCoefUploadEventArgs = new CancelCommonCorrectionCoefUploadEventArgs();
        private void OnCancelCommonCorrectionCoefUpload(object sender, CancelCommonCorrectionCoefUploadEventArgs args)
        {
            if (this.cancelCommonCorrectionCoefUploadEvent != null)
                cancelCommonCorrectionCoefUploadEvent(sender, args);
        }

        #endregion

        #region 多层亮度拼接事件

        //取消系数上传
        public event CancelMultiLayerBrightCoefUploadEventHandler cancelMultiLayerBrightCoefUploadEvent = null;
        /// <summary>
        /// Raised for CancelMultiLayerBrightCoefUpload; like the other cancel commands it gets no
        /// reply from HandleRecvRequest.
        /// </summary>
        private CancelMultiLayerBrightCoefUploadEventArgs _cancelMultiLayerBrightCoefUploadEventArgs = new CancelMultiLayerBrightCoefUploadEventArgs();
        private void OnCancelMultiLayerBrightCoefUpload(object sender, CancelMultiLayerBrightCoefUploadEventArgs args)
        {
            if (this.cancelMultiLayerBrightCoefUploadEvent != null)
                cancelMultiLayerBrightCoefUploadEvent(sender, args);
        }        

        /// <summary>
        /// Raised for three upload commands, with CoefType telling them apart: CoefUpload gives
        /// DeviceCorrection, StretchCoefficientUpload gives StretchCorrection and
        /// CornerCoefficientUpload gives CornerAreaCorrection. The closing reply waits until the
        /// handler returns.
        /// </summary>
        public event CoefUploadEventHandler coefUploadEvent = null;//普通点修拼接J接口
        private CoefUploadEventArgs _coefUploadEventArgs = new CoefUploadEventArgs();
        private void OnCoefUpload(object sender, CoefUploadEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.coefUploadEvent != null)
                coefUploadEvent(sender, args, recvRequestEventArgs);
        }
        #endregion

        /// <summary>
        /// Raised for GetGlobalBrightData without the request args; HandleRecvRequest returns
        /// without replying.
        /// </summary>
        public event GetGlobalBrightEventHandler GetGlobalBrightEvent = null;
        private GetGlobalBrightEventArgs _getGlobalBrightEventArgs = new GetGlobalBrightEventArgs();
        private void OnGlobalBrightGet(object sender, GetGlobalBrightEventArgs args)
        {
            if (this.GetGlobalBrightEvent != null)
                GetGlobalBrightEvent(sender, args);
        }
        /// <summary>
        /// Raised for SetGlobalBrightValue with the parsed brightness, the request args and the
        /// current server's SendReply, which the handler calls to answer.
        /// </summary>
        public event SetGlobalBrightEventHandler SetGlobalBrightEvent = null;
        private SetGlobalBrightEventArgs _setGlobalBrightEventArgs = new SetGlobalBrightEventArgs();
        /// <summary>
        /// Shares its name with the bright/dark line state raiser; C# picks this overload because
        /// of the SetGlobalBrightEventArgs parameter.
        /// </summary>
        private void OnSetBrightDarkLineFixState(object sender, SetGlobalBrightEventArgs args, RecvRequestEventArgs recvRequestEventArgs, Func<ReplyPackage, bool> func)
        {
            if (this.SetGlobalBrightEvent != null)
                SetGlobalBrightEvent(sender, args, recvRequestEventArgs, func);
        }

        /// <summary>
        /// Raised for BrightDarkLineFixCoefUpload with the received file path. The handler gets the
        /// request args and a SendReply delegate bound to the server chosen at dispatch time.
        /// </summary>
        public event BrightDarkLineFixCoefUploadEventHandler brightDarkLineFixCoefUploadEvent = null;
        private BrightDarkLineFixCoefUploadEventArgs _brightDarkLineFixCoefUploadEventArgs = new BrightDarkLineFixCoefUploadEventArgs();
        private void OnBrightDarkLineFixCoefUpload(object sender, BrightDarkLineFixCoefUploadEventArgs args, RecvRequestEventArgs recvRequestEventArgs, Func<ReplyPackage, bool> func)
        {
            if (this.brightDarkLineFixCoefUploadEvent != null)
                brightDarkLineFixCoefUploadEvent(sender, args, recvRequestEventArgs, func);
        }
        /// <summary>
        /// Raised for CancelBrightDarkLineFixCoefUpload; no reply is sent by HandleRecvRequest.
        /// </summary>
        public event CancelBrightDarkLineFixCoefUploadEventHandler cancelBrightDarkLineFixCoefUploadEvent = null;
        private CancelBrightDarkLineFixCoefUploadEventArgs _cancelBrightDarkLineFixCoefUploadEventArgs = new CancelBrightDarkLineFixCoefUploadEventArgs();
        private void OnCancelBrightDarkLineFixCoefUpload(object sender, CancelBrightDarkLineFixCoefUploadEventArgs args)
        {
            if (this.cancelBrightDarkLineFixCoefUploadEvent != null)
                cancelBrightDarkLineFixCoefUploadEvent(sender, args);
        }
        /// <summary>
        /// Raised for SetBrightDarkLineFixState with the switch parsed from "true" or "false"; the
        /// handler answers through the passed SendReply.
        /// </summary>
        public event SetBrightDarkLineFixStateEventHandler SetBrightDarkLineFixStateEvent = null;
        private SetBrightDarkLineFixStateEventArgs _setBrightDarkLineStateEventArgs = new SetBrightDarkLineFixStateEventArgs();
        private void OnSetBrightDarkLineFixState(object sender, SetBrightDarkLineFixStateEventArgs args, RecvRequestEventArgs recvRequestEventArgs, Func<ReplyPackage, bool> func)
        {
            if (this.SetBrightDarkLineFixStateEvent != null)
                SetBrightDarkLineFixStateEvent(sender, args, recvRequestEventArgs, func);
        }

        /// <summary>
        /// Raised for SolidBrightDarkLineFixCoef with the raw body as SolidAreaInfo; decoding that
        /// text is left to the handler.
        /// </summary>
        public event SolidBrightDarkLineFixCoefEventHandler SolidBrightDarkLineFixCoefEvent = null;
        private SolidBrightDarkLineFixCoefEventArgs _solidBrightDarkLineFixCoefEventArgs = new SolidBrightDarkLineFixCoefEventArgs();
        private void OnSolidBrightDarkLineFixCoef(object sender, SolidBrightDarkLineFixCoefEventArgs args, RecvRequestEventArgs recvRequestEventArgs, Func<ReplyPackage, bool> func)
        {
            if (this.SolidBrightDarkLineFixCoefEvent != null)
                SolidBrightDarkLineFixCoefEvent(sender, args, recvRequestEventArgs, func);
        }
        /// <summary>
        /// Raised for SolidBrightDarkLineFixState with the raw body as SolidAddrInfo, plus the
        /// request args and SendReply.
        /// </summary>
        public event SolidBrightDarkLineFixStateEventHandler SolidBrightDarkLineFixStateEvent = null;
        private SolidBrightDarkLineFixStateEventArgs _solidBrightDarkLineFixStateEventArgs = new SolidBrightDarkLineFixStateEventArgs();
        private void OnSolidBrightDarkLineFixState(object sender, SolidBrightDarkLineFixStateEventArgs args, RecvRequestEventArgs recvRequestEventArgs, Func<ReplyPackage, bool> func)
        {
            if (this.SolidBrightDarkLineFixStateEvent != null)
                SolidBrightDarkLineFixStateEvent(sender, args, recvRequestEventArgs, func);
        }
        /// <summary>
        /// Raised for GetScannerFunctionInfos without the request args; HandleRecvRequest returns
        /// without replying.
        /// </summary>
        public event GetScannerFunctionInfosEventHandler GetScannerFunctionInfosEvent = null;
        private GetScannerFunctionInfosEventArgs _getScannerFunctionInfosEventArgs = new GetScannerFunctionInfosEventArgs();
        private void OnGetScannerFunctionInfos(object sender, GetScannerFunctionInfosEventArgs args)
        {
            if (this.GetScannerFunctionInfosEvent != null)
                GetScannerFunctionInfosEvent(sender, args);
        }

        /// <summary>
        /// Raised for GetScanBoardInfo with the request args; the handler replies.
        /// </summary>
        public event GetScanBoardInfoEventHandler getScanBoardInfoEvent = null;
        private GetScanBoardInfoEventArgs _getScanBoardInfoEventArgs = new GetScanBoardInfoEventArgs();
        private void GetScanBoardInfo(object sender, GetScanBoardInfoEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.getScanBoardInfoEvent != null)
                getScanBoardInfoEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for GetAllScreenInfo with the request args; the handler replies.
        /// </summary>
        public event GetAllScreenInfoEventHandler getAllScreenInfoEvent = null;
        private GetAllScreenInfoEventArgs _getAllScreenInfoEventArgs = new GetAllScreenInfoEventArgs();
        private void GetAllScreenInfo(object sender, GetAllScreenInfoEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.getAllScreenInfoEvent != null)
                getAllScreenInfoEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for CoefCameraSeamRepair with the raw body as CoefCamera; the handler replies.
        /// </summary>
        public event CameraSeamRepairEventHandler coefCameraSeamRepairEvent = null;
        private CameraSeamRepairEventArgs _cameraSeamRepairEventArgs = new CameraSeamRepairEventArgs();
        private void OnCoefCameraSeamRepair(object sender, CameraSeamRepairEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.coefCameraSeamRepairEvent != null)
                coefCameraSeamRepairEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for GetSwitchState with the request args; the handler replies.
        /// </summary>
        public event GetSwitchStateEventHandler getSwitchStateEvent = null;
        private GetSwitchStateEventArgs _getSwitchStateEventArgs = new GetSwitchStateEventArgs();
        private void GetSwitchState(object sender, GetSwitchStateEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.getSwitchStateEvent != null)
                getSwitchStateEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for HW_SetMouduleIDToScanner with the info from JsonConvertObject. EventRes is
        /// Successful when deserialization did not throw and Failed when it did.
        /// </summary>
        public event HW_SetMouduleIDToScannerEventHandler SetMouduleIDToScannerEvent = null;
        private HWSetMouduleIDToScannerEventArgs _hWSetMouduleIDToScanner = new HWSetMouduleIDToScannerEventArgs();
        private void SetMouduleIDToScanner(object sender, HWSetMouduleIDToScannerEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.SetMouduleIDToScannerEvent != null)
            {
                SetMouduleIDToScannerEvent(sender, args, recvRequestEventArgs);
            }
        }
        // The handlers of the six events below answer the client themselves, with the request args.
        public event HW_SetCurrentIndexGammaEventHandler SetCurrentIndexGammaEvent = null;
        /// <summary>
        /// Created with Successful. Each request of its command overwrites EventRes and the decoded
        /// value before the raise, as with the other five fields under the note above.
        /// </summary>
        private HWSetCurrentIndexGammaEventArgs _hWSetCurrentIndexGamma = new HWSetCurrentIndexGammaEventArgs(ReplyPackageResult.Successful);
        private void OnSetCurrentIndexGamma(object sender, HWSetCurrentIndexGammaEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.SetCurrentIndexGammaEvent != null)
                SetCurrentIndexGammaEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for HW_SetLowCorrectionMode with the mode number from the body.
        /// </summary>
        public event HW_SetLowCorrectionModeEventHandler SetLowCorrectionModeEvent = null;
        private HWSetLowCorrectionModeEventArgs _hWSetLowCorrectionMode = new HWSetLowCorrectionModeEventArgs(ReplyPackageResult.Successful);
        private void OnSetLowCorrectionMode(object sender, HWSetLowCorrectionModeEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.SetLowCorrectionModeEvent != null)
                SetLowCorrectionModeEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for HW_SetLowCorrectionState with the switch from the body.
        /// </summary>
        public event HW_SetLowCorrectionStateEventHandler SetLowCorrectionStateEvent = null;
        private HWSetLowCorrectionStateEventArgs _hWSetLowCorrectionState = new HWSetLowCorrectionStateEventArgs(ReplyPackageResult.Successful);
        private void OnSetLowCorrectionState(object sender, HWSetLowCorrectionStateEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.SetLowCorrectionStateEvent != null)
                SetLowCorrectionStateEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for HW_SetLowAshuniformity with the decoded RGB values, or null plus
        /// ParamParsingFailure.
        /// </summary>
        public event HW_SetLowAshuniformityEventHandler SetLowAshuniformityEvent = null;
        private HWSetLowAshuniformityEventArgs _hWSetLowAshuniformity = new HWSetLowAshuniformityEventArgs(ReplyPackageResult.Successful);
        private void OnSetLowAshuniformity(object sender, HWSetLowAshuniformityEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.SetLowAshuniformityEvent != null)
                SetLowAshuniformityEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for CoefEraseByFlash with the coefficient type and flash type split from the
        /// body.
        /// </summary>
        public event CoefEraseByFlashEventHandler coefEraseByFlashEvent = null;
        private CoefEraseByFlashEventArgs _coefEraseByFlashEventArgs = new CoefEraseByFlashEventArgs(ReplyPackageResult.Successful);
        private void OnCoefEraseByFlash(object sender, CoefEraseByFlashEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.coefEraseByFlashEvent != null)
                coefEraseByFlashEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for GetModelTopology with an emptied ModelTopology for the handler to fill.
        /// </summary>
        public event GetModelTopologyEventHandler getModelTopologyEvent = null;
        private GetModelTopologyEventArgs _getModelTopologyEventArgs = new GetModelTopologyEventArgs(ReplyPackageResult.Successful);
        private void OnGetModelTopology(object sender, GetModelTopologyEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.getModelTopologyEvent != null)
                getModelTopologyEvent(sender, args, recvRequestEventArgs);
        }
        #region image3.0显示获取伽马表
        /// <summary>
        /// Raised for CM_GetGammaTable with EventRes reset and the request args; the handler
        /// replies.
        /// </summary>
        public event GetGammaTableEventHandler getGammaTableEvent = null;
        private GetGammaTableEventArgs _getGammaTableEventArgs = new GetGammaTableEventArgs();
        private void OnGetGammaTable(object sender, GetGammaTableEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.getGammaTableEvent != null)
                getGammaTableEvent(sender, args, recvRequestEventArgs);
        }

        /// <summary>
        /// Raised for CM_PointToPointDisplayScreen with brightness, colour and a pixel rectangle
        /// parsed from the body; the handler replies.
        /// </summary>
        public event PointToPointDisplayScreenEventHandler pointToPointDisplayScreenEvent = null;
        private PointToPointDisplayScreenEventArgs _pointToPointDisplayScreenEventArgs = new PointToPointDisplayScreenEventArgs();
        private void OnPointToPointDisplayScreen(object sender, PointToPointDisplayScreenEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.pointToPointDisplayScreenEvent != null)
                pointToPointDisplayScreenEvent(sender, args, recvRequestEventArgs);
        }
        #endregion
        #region image3.0亮度多层校正相关

        /// <summary>
        /// Raised for the multi-layer brightness coefficient upload with the received file path;
        /// the handler replies.
        /// </summary>
        public event MultiLayerCorrectionCoefUploadEventHandler multiLayerCorrectionCoefUploadEvent = null;
        private MultiLayerCorrectionCoefUploadEventArgs _multiLayerCorrectionCoefUploadEventArgs = new MultiLayerCorrectionCoefUploadEventArgs();
        private void OnMultiLayerCorrectionCoefUpload(object sender, MultiLayerCorrectionCoefUploadEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.multiLayerCorrectionCoefUploadEvent != null)
                multiLayerCorrectionCoefUploadEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for the multi-layer brightness correction switch, with State parsed as a long.
        /// </summary>
        public event SetMultiLayerCorrectionStateEventHandler setMultiLayerCorrectionStateEvent = null;
        private SetMultiLayerCorrectionStateEventArgs _setMultiLayerCorrectionStateEventArgs = new SetMultiLayerCorrectionStateEventArgs();
        private void OnSetMultiLayerCorrectionState(object sender, SetMultiLayerCorrectionStateEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.setMultiLayerCorrectionStateEvent != null)
                setMultiLayerCorrectionStateEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for multi-layer correction state solidify, with Type taken from the first field
        /// of the body.
        /// </summary>
        public event SolidMultiLayerCorrectionStateEventHandler solidMultiLayerCorrectionStateEvent = null;
        private SolidMultiLayerCorrectionStateEventArgs _solidMultiLayerCorrectionStateEventArgs = new SolidMultiLayerCorrectionStateEventArgs();
        private void OnSolidMultiLayerCorrectionState(object sender, SolidMultiLayerCorrectionStateEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.solidMultiLayerCorrectionStateEvent != null)
                solidMultiLayerCorrectionStateEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for multi-layer coefficient solidify with nothing decoded from the body.
        /// </summary>
        public event SolidMultiLayerCorrectionCoefEventHandler solidMultiLayerCorrectionCoefEvent = null;
        private SolidMultiLayerCorrectionCoefEventArgs _solidMultiLayerCorrectionCoefEventArgs = new SolidMultiLayerCorrectionCoefEventArgs();
        private void OnSolidMultiLayerCorrectionCoef(object sender, SolidMultiLayerCorrectionCoefEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.solidMultiLayerCorrectionCoefEvent != null)
                solidMultiLayerCorrectionCoefEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for the multi-layer work-effect switch, with State parsed as a long.
        /// </summary>
        public event SetEffectSwitchStateEventHandler setEffectSwitchStateEvent = null;
        private SetEffectSwitchStateEventArgs _setEffectSwitchStateEventArgs = new SetEffectSwitchStateEventArgs();
        private void OnSetEffectSwitchState(object sender, SetEffectSwitchStateEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.setEffectSwitchStateEvent != null)
                setEffectSwitchStateEvent(sender, args, recvRequestEventArgs);
        }
        #endregion

        #region image3.0影像点屏
        /// <summary>
        /// Raised for CP_HWDISPLAYSCREENRETURN with the fourteen decoded display values, or an
        /// empty parameter and DataParsingFailure.
        /// </summary>
        public event ReturnScreenDisplayEventHandler returnScreenDisplayEvent = null;
        private ReturnScreenDisplayEventArgs _returnScreenDisplayEventArgs = new ReturnScreenDisplayEventArgs();
        private void OnReturnScreenDisplay(object sender, ReturnScreenDisplayEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.returnScreenDisplayEvent != null)
                returnScreenDisplayEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for CP_HWDISPLAYSCREENCHESSBOARD with the decoded chessboard parameters; the
        /// handler replies.
        /// </summary>
        public event ChessboardScreenDisplayEventHandler chessboardScreenDisplayEvent = null;
        private ChessboardScreenDisplayEventArgs _chessboardScreenDisplayEventArgs = new ChessboardScreenDisplayEventArgs();
        private void OnChessboardScreenDisplay(object sender, ChessboardScreenDisplayEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.chessboardScreenDisplayEvent != null)
                chessboardScreenDisplayEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for CP_SCREENCHESSBOARDSUPPORT without the request args; its EventRes is the
        /// closing reply's result.
        /// </summary>
        public event GetSupportChessboardScreenDisplayEventHandler getSupportChessboardScreenDisplayEvent = null;
        private GetSupportChessboardScreenDisplayEventArgs _getSupportChessboardScreenDisplayEventArgs = new GetSupportChessboardScreenDisplayEventArgs();
        private void OnSupportChessboardScreenDisplay(object sender, GetSupportChessboardScreenDisplayEventArgs args)
        {
            if (this.getSupportChessboardScreenDisplayEvent != null)
                getSupportChessboardScreenDisplayEvent(sender, args);
        }
        #endregion
        #region image3.0子素材表初始化
        /// <summary>
        /// Raised for GetST_SubPixInfo with the request args; the case still sends the closing
        /// reply with the handler's EventRes afterwards.
        /// </summary>
        public event GetCorrectionST_SubPixInfoEventHandler sT_SubPixInfoEvent = null;
        private ST_SubPixInfoEventArgs sT_SubPixInfoEventArgs = new ST_SubPixInfoEventArgs();
        private void GetST_SubPixInfo(object sender, ST_SubPixInfoEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.sT_SubPixInfoEvent != null)
                sT_SubPixInfoEvent(sender, args, recvRequestEventArgs);
        }
        #endregion
        #region image3.0LED点校修拼接及单变量调节

        /// <summary>
        /// Raised for HW_DisplaySubPixelParameterToScanBoard with the pattern parameters
        /// deserialized from JSON.
        /// </summary>
        public event OnHWDisplaySubPixelParameterPatternEventHandler hWDisplaySubPixelParameterEvent = null;
        private HWDisplaySubPixelParameterPatternEventArgs _hWDisplaySubPixelParameterPatternEvent = new HWDisplaySubPixelParameterPatternEventArgs();
        /// <summary>
        /// Three overloads share this name; the args type picks the event, so adding an overload
        /// with an existing args type would not compile.
        /// </summary>
        private void OnHWDisplaySubPixelParameter(Object sender, HWDisplaySubPixelParameterPatternEventArgs args)
        {
            if (this.hWDisplaySubPixelParameterEvent != null)
                hWDisplaySubPixelParameterEvent(sender, args);
        }

        /// <summary>
        /// Raised for HW_DisplaySubPixelParameter2ToScanBoard with the chessboard parameters
        /// deserialized from JSON.
        /// </summary>
        public event OnHWDisplaySubPixelParameterChessboardEventHandler hWDisplaySubPixelChessboardEvent = null;
        private HWDisplaySubPixelParameterChessboardEventArgs _hWDisplaySubPixelParameterChessboardEvent = new HWDisplaySubPixelParameterChessboardEventArgs();
        private void OnHWDisplaySubPixelParameter(Object sender, HWDisplaySubPixelParameterChessboardEventArgs args)
        {
            if (this.hWDisplaySubPixelChessboardEvent != null)
                hWDisplaySubPixelChessboardEvent(sender, args);
        }

        /// <summary>
        /// Raised for HW_DisplayCalcubThreeSignAction with the flag set to true on each raise.
        /// </summary>
        public event OnHWDisplayHWDisplayCalcubThreeSignEventHandler calcubThreeSignEvent = null;
        private HWDisplayCalcubThreeSignEventArgs _hWDisplayCalcubThreeSignEvent = new HWDisplayCalcubThreeSignEventArgs();
        private void OnHWDisplaySubPixelParameter(Object sender, HWDisplayCalcubThreeSignEventArgs args)
        {
            if (this.calcubThreeSignEvent != null)
                calcubThreeSignEvent(sender, args);
        }
        /// <summary>
        /// Raised for CM_IntervalPointDisplayScreen with brightness, colour, start point, interval
        /// and area; the handler replies.
        /// </summary>
        public event IntervalPointDisplayScreenEventHandler intervalPointDisplayScreenEvent = null;
        private IntervalPointDisplayScreenEventArgs _intervalPointDisplayScreenEventArgs = new IntervalPointDisplayScreenEventArgs();
        private void OnIntervalPointDisplayScreen(object sender, IntervalPointDisplayScreenEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.intervalPointDisplayScreenEvent != null)
                intervalPointDisplayScreenEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for the upload-layers query with the request args; the handler replies.
        /// </summary>
        public event GetCorrectionUploadLayersEventHandler getCorrectionUploadLayersEvent = null;
        private GetCorrectionUploadLayersEventArgs _getCorrectionUploadLayersEventArgs = new GetCorrectionUploadLayersEventArgs();
        private void GetCorrectionUploadLayers(object sender, GetCorrectionUploadLayersEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.getCorrectionUploadLayersEvent != null)
                getCorrectionUploadLayersEvent(sender, args, recvRequestEventArgs);
        }
        #endregion
        /// <summary>
        /// Raised for CoefSolidToFlash with CoefModel converted from the body; the handler replies.
        /// </summary>
        public event CoefSolidToFlashEventHandler coefSolidToFlashEvent = null;
        private CoefSolidToFlashEventArgs coefSolidToFlashEventArgs = new CoefSolidToFlashEventArgs();
        private void OnCoefSolidToFlash(object sender, CoefSolidToFlashEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.coefSolidToFlashEvent != null)
                coefSolidToFlashEvent(sender, args, recvRequestEventArgs);
        }        
        //设备状态
        public event DeviceStatusEventHandler deviceStatusEvent = null;
        /// <summary>
        /// Reset to EventRes 0 for each DeviceStatus request and passed with the request args.
        /// </summary>
        private readonly DeviceStatusEventArgs deviceStatusEventArgs = new DeviceStatusEventArgs();
        private void OnDeviceStatus(object sender, DeviceStatusEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.deviceStatusEvent != null)
                deviceStatusEvent(sender, args, recvRequestEventArgs);
        }

        /// <summary>
        /// Raised for CM_GetDeviceFitTopInfo with the request args; the handler replies.
        /// </summary>
        public event GetModuleTopologyInfoEventHandler GetModuleTopologyInfoEvent = null;
        private GetModuleTopologyInfoEventArgs _getModuleTopologyInfoEventArgs = new GetModuleTopologyInfoEventArgs();
        private void OnGetModuleTopologyInfo(object sender, GetModuleTopologyInfoEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.GetModuleTopologyInfoEvent != null)
                GetModuleTopologyInfoEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for CM_GetIsModuleFlashSupport with the request args; the handler replies.
        /// </summary>
        public event GetIsModuleFlashSupportEventHandler GetIsModuleFlashSupportEvent = null;
        private GetIsModuleFlashSupportEventArgs _getIsModuleFlashSupportArgs = new GetIsModuleFlashSupportEventArgs();
        private void OnGetIsModuleFlashSupport(object sender, GetIsModuleFlashSupportEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.GetIsModuleFlashSupportEvent != null)
                GetIsModuleFlashSupportEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for the CM_SUPPORT_HWDISPLAYSCREEN command with the request args; the handler
        /// replies.
        /// </summary>
        public event GetIsSupportModuleFlashEventHandler GetIsSupportModuleFlashEvent = null;
        private GetIsSupportModuleFlashEventArgs _getIsSupportModuleFlashArgs = new GetIsSupportModuleFlashEventArgs();
        private void OnGetIsSupportModuleFlash(object sender, GetIsSupportModuleFlashEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.GetIsSupportModuleFlashEvent != null)
                GetIsSupportModuleFlashEvent(sender, args, recvRequestEventArgs);
        }
        /// <summary>
        /// Raised for CM_EnableNetCorrectDLL with IsEnable parsed from "true" or "false"; EventRes
        /// is the closing reply's result.
        /// </summary>
        public event Enable2053IPCoreEventHandler Enable2053IPCoreEvent = null;
        private Enable2053IPCoreEventArgs _enable2053IPCoreEventArgs = new Enable2053IPCoreEventArgs();
        private void OnEnable2053IPCore(object sender, Enable2053IPCoreEventArgs args)
        {
            if (this.Enable2053IPCoreEvent != null)
                Enable2053IPCoreEvent(sender, args);
        }
        /// <summary>
        /// Raised for CM_SetCorrectionScreenIndex only when the body parses as an integer.
        /// </summary>
        public event SetCorrectionScreenIndexEventHandler SetCorrectionScreenIndexEvent = null;
        private SetCorrectionScreenIndexEventArgs _setCorrectionScreenIndexEventArgs = new SetCorrectionScreenIndexEventArgs();
        private void OnSetCorrectionScreenIndex(object sender, SetCorrectionScreenIndexEventArgs args)
        {
            if (this.SetCorrectionScreenIndexEvent != null)
                SetCorrectionScreenIndexEvent(sender, args);
        }
        /// <summary>
        /// Raised for SetCorrectionScreenName only when the body is not null or empty.
        /// </summary>
        public event SetCorrectionScreenNameEventHandler SetCorrectionScreenNameEvent = null;
        private SetCorrectionScreenNameEventArgs _setCorrectionScreenNameEventArgs = new SetCorrectionScreenNameEventArgs();
        private void OnSetCorrectionScreenName(object sender, SetCorrectionScreenNameEventArgs args)
        {
            if (this.SetCorrectionScreenNameEvent != null)
                SetCorrectionScreenNameEvent(sender, args);
        }

        /// <summary>
        /// Raised for GetDisplayCount; the case replies with DisplayCount as decimal text.
        /// </summary>
        public event GetDisplayCountEventHandler GetDisplayCountEvent = null;
        private GetDisplayCountEventArgs _getDisplayCountEventArgs = new GetDisplayCountEventArgs();
        private void OnGetDisplayCount(object sender, GetDisplayCountEventArgs args)
        {
            if (this.GetDisplayCountEvent != null)
                GetDisplayCountEvent(sender, args);
        }
        /// <summary>
        /// Raised for GetDisplayCountNew; the case replies with DisplayList serialized to JSON.
        /// </summary>
        public event GetDisplayCountNewEventHandler GetDisplayCountNewEvent = null;
        private GetDisplayCountNewEventArgs _getDisplayCountNewEventArgs = new GetDisplayCountNewEventArgs();
        private void OnGetDisplayCountNew(object sender, GetDisplayCountNewEventArgs args)
        {
            if (this.GetDisplayCountNewEvent != null)
                GetDisplayCountNewEvent(sender, args);
        }

        /// <summary>
        /// Raised for GetDisplayInfo with a DisplayScreenInfo whose Index is the parsed body; the
        /// handler fills in the rest before the case replies.
        /// </summary>
        public event GetDisplayInfoEventHandler GetDisplayInfoEvent = null;
        private GetDisplayInfoEventArgs _getDisplayInfoEventArgs = new GetDisplayInfoEventArgs();
        private void OnGetDisplayInfo(object sender, GetDisplayInfoEventArgs args)
        {
            if (this.GetDisplayInfoEvent != null)
                GetDisplayInfoEvent(sender, args);
        }
        /// <summary>
        /// Raised for GetDisplayInfoNew with a DisplayCombScreenInfo named by the body; the reply
        /// is that object as JSON.
        /// </summary>
        public event GetDisplayInfoNewEventHandler GetDisplayInfoNewEvent = null;
        private GetDisplayInfoNewEventArgs _getDisplayInfoNewEventArgs = new GetDisplayInfoNewEventArgs();
        private void OnGetDisplayInfoNew(object sender, GetDisplayInfoNewEventArgs args)
        {
            if (this.GetDisplayInfoNewEvent != null)
                GetDisplayInfoNewEvent(sender, args);
        }

        /// <summary>
        /// Raised for GetDisplayComPort with the parsed screen index; the reply is ComPort as a
        /// JSON string.
        /// </summary>
        public event GetDisplayComPortEventHandler GetDisplayComPortEvent = null;
        private GetDisplayComPortEventArgs _getDisplayComPortEventArgs = new GetDisplayComPortEventArgs();
        private void OnGetDisplayComPort(object sender, GetDisplayComPortEventArgs args)
        {
            if (this.GetDisplayComPortEvent != null)
                GetDisplayComPortEvent(sender, args);
        }
        /// <summary>
        /// Shared by all four file operate codes outside group 0. SendFile, GetNcpFile and
        /// SendCompleteRcfgxRequest hand it to handlers on their own threads.
        /// </summary>
        private OperateFileEventArgs _receiveFileEventArgs = new OperateFileEventArgs();

        /// <summary>
        /// Raised for OperateCode.SendFile outside group 0, on a new thread, with the received file
        /// path, group, command and add-info.
        /// </summary>
        public event OperateFileEventHandler SendFileRequestEvent = null;
        private void OnSendFileRequest(object sender, OperateFileEventArgs args)
        {
            if (this.SendFileRequestEvent != null)
            {
                Thread thread = new Thread(delegate ()
                {
                    SendFileRequestEvent(sender, args);
                });
                thread.Start();
            }
        }
        /// <summary>
        /// Raised for OperateCode.SendCompleteRcfgxRequest the same way as SendFileRequestEvent, on
        /// a new thread.
        /// </summary>
        public event OperateFileEventHandler SendCompleteRcfgxRequestEvent = null;
        private void OnSendCompleteRcfgxRequest(object sender, OperateFileEventArgs args)
        {
            if (this.SendCompleteRcfgxRequestEvent != null)
            {
                Thread thread = new Thread(delegate ()
                {
                    SendCompleteRcfgxRequestEvent(sender, args);
                });
                thread.Start();
            }
        }


        /// <summary>
        /// Raised synchronously for OperateCode.GetFile. Its EventRes and FilePath go into the
        /// reply, so the handler sets the path of the file to send back.
        /// </summary>
        public event OperateFileEventHandler GetFileRequestEvent = null;
        private void OnGetFileRequest(object sender, OperateFileEventArgs args)
        {
            if (this.GetFileRequestEvent != null)
                GetFileRequestEvent(sender, args);
        }


        /// <summary>
        /// Shared by SendData and GetData outside group 0. For GetData, the handler's Data and
        /// AddInfo become the reply body.
        /// </summary>
        private OperateDataEventArgs _receiveDataEventArgs = new OperateDataEventArgs();

        /// <summary>
        /// Raised for OperateCode.SendData on a new thread with the decoded bytes and add-info, or
        /// with null data and ParamParsingFailure.
        /// </summary>
        public event OperateDataEventHandler SendDataRequestEvent = null;
        private void OnSendDataRequest(object sender, OperateDataEventArgs args)
        {
            if (this.SendDataRequestEvent != null)
            {
                Thread thread = new Thread(delegate ()
                {
                    SendDataRequestEvent(sender, args);
                });
                thread.Start();
            }
        }


        /// <summary>
        /// Raised synchronously for OperateCode.GetData; Data must be set by the handler before it
        /// returns, because the reply is built right after.
        /// </summary>
        public event OperateDataEventHandler GetDataRequestEvent = null;

        private void OnGetDataRequest(object sender, OperateDataEventArgs args)
        {
            if (this.GetDataRequestEvent != null)
                GetDataRequestEvent(sender, args);
        }

        /// <summary>
        /// Raised for SetUploadCoefsMode with a fresh args object carrying the parsed mode number.
        /// </summary>
        public event SetUploadCoefsModeEventHandler SetUploadCoefsModeEvent = null;
        private void OnSetUploadCoefsMode(object sender, SetUploadCoefsModeEventArgs args)
        {
            if (this.SetUploadCoefsModeEvent != null)
            {
                SetUploadCoefsModeEvent(sender, args);
            }
        }
        /// <summary>
        /// Raised for CM_GetControllerVersion with a fresh args object; the case replies with
        /// EventRes and ControllerVersion.
        /// </summary>
        public event GetControllerVersionEventHandler GetControllerVersionEvent = null;
        private void OnGetControllerVersionEvent(object sender, GetControllerVersionEventArgs args)
        {
            if (this.GetControllerVersionEvent != null)
            {
                GetControllerVersionEvent(sender, args);
            }
        }


        #region
        /// <summary>
        /// Raised for GetDeviceType; the reply body is ConType as text.
        /// </summary>
        public event GetDeviceTypeEventHandler GetDeviceTypeEvent;
        private void OnGetDeviceTypeEvent(object sender, GetDeviceTypeEventArgs args)
        {
            if (this.GetDeviceTypeEvent != null)
            {
                GetDeviceTypeEvent(sender, args);
            }
        }
        #endregion
        #region
        /// <summary>
        /// Raised for GetDeviceWaitTime; the reply body is WaitTime as text.
        /// </summary>
        public event GetDeviceWaitTimeEventHandler GetDeviceWaitTimeEvent;
        private void OnGetDeviceWaitTimeEvent(object sender, GetDeviceWaitTimeEventArgs args)
        {
            if (this.GetDeviceWaitTimeEvent != null)
            {
                GetDeviceWaitTimeEvent(sender, args);
            }
        }
        #endregion        
        #region 厂家设置闪存相关系数上传间隔时间
        /// <summary>
        /// Raised for GetFlashDelayTime with the parsed index; the reply body is DelayTime as text.
        /// </summary>
        public event GetFlashDelayTimeEventHandler GetFlashDelayTimeEvent = null;
        private GetFlashDelayTimeEventArgs _delayTimeEventArgsEventArgs = new GetFlashDelayTimeEventArgs();
        private void OnGetModeDelayTimeEvent(object sender, GetFlashDelayTimeEventArgs args)
        {
            if (this.GetFlashDelayTimeEvent != null)
            {
                GetFlashDelayTimeEvent(sender, args);
            }
        }
        public event GetWaitTimeEventHandler GetWaitTimeEvent = null;
        /// <summary>
        /// An event with a return value: the call yields the last subscriber's result when several
        /// are attached, as a multicast delegate does, and -1 when none is.
        /// </summary>
        private int OnWaitTimeEvent(object sender, GetWaitTimeEventArgs args)
        {
            if (this.GetWaitTimeEvent != null)
            {
                return GetWaitTimeEvent(sender, args);
            }
            else
                return -1;
        }
        #endregion

        /// <summary>
        /// Raised for SetCustomBitmap with the draw area and show mode from the body and the
        /// bitmap's received file path.
        /// </summary>
        public event SetCustomBitmapEventHandler SetCustomBitmapEvent = null;
        private void OnSetCustomBitmapEvent(object sender, SetCustomBitmapEventArgs args)
        {
            if (this.SetCustomBitmapEvent != null)
            {
                SetCustomBitmapEvent(sender, args);
            }
        }

        #region 整屏预观相关
        /// <summary>
        /// Raised for SetReloadCoefficients with the area decoded from the body.
        /// </summary>
        public event SetReloadCoefficientsEventHandler SetReloadCoefficientEvent = null;
        private void OnSetReloadCoefficientEvent(object sender, SetReloadCoefficientsEventArgs args)
        {
            if (this.SetReloadCoefficientEvent != null)
            {
                SetReloadCoefficientEvent(sender, args);
            }
        }
        #endregion
        #region 普通点修
        /// <summary>
        /// Raised for SetCorrectModePixel with the enable flag, mode and low-grey chroma flag
        /// decoded from the body.
        /// </summary>
        public event SetCorrectModePixelEventHandler SetCorrectModePixelEvent = null;
        private void OnSetCorrectModePixelEvent(object sender, SetCorrectModePixelEventArgs args)
        {
            if (this.SetCorrectModePixelEvent != null)
            {
                SetCorrectModePixelEvent(sender, args);
            }
        }
        /// <summary>
        /// Raised for SetLowlumCorrectModePixel when the body decodes without an area.
        /// </summary>
        public event SetCorrectModePixelEventHandler SetLowlumCorrectModePixelEvent = null;
        private void OnSetLowlumCorrectModePixelEvent(object sender, SetCorrectModePixelEventArgs args)
        {
            if (this.SetLowlumCorrectModePixelEvent != null)
            {
                SetLowlumCorrectModePixelEvent(sender, args);
            }
        }
        /// <summary>
        /// Raised for SetLowlumCorrectModePixel when the body decodes with an area; this form is
        /// tried first.
        /// </summary>
        public event SetLowCorrectModePixelEventHandler SetLowlumCorrectCardModePixelEvent = null;
        private void OnSetLowlumCorrectCardModePixelEvent(object sender, SetLowCorrectModePixelEventArgs args)
        {
            if (this.SetLowlumCorrectCardModePixelEvent != null)
            {
                SetLowlumCorrectCardModePixelEvent(sender, args);
            }
        }
        /// <summary>
        /// Raised for GetRectAverCoefs with the area decoded from the body; NotifyRectAverCoefs can
        /// later send the averages back.
        /// </summary>
        public event GetRectAverCoefsEventHandler GetRectAverCoefsEvent = null;
        private void OnGetRectAverCoefsEvent(object sender, GetRectAverCoefsEventArgs args)
        {
            if (this.GetRectAverCoefsEvent != null)
            {
                GetRectAverCoefsEvent(sender, args);
            }
        }
        #endregion

        #region 模组FLASH操作
        /// <summary>
        /// Raised for both ModuleFlashOperation and ModuleFlashOperationRect; only the Rect form
        /// fills Area, CheckSum and CoefType.
        /// </summary>
        public event ModuleFlashOperationEventHandler ModuleFlashOperationEvent = null;
        private void OnModuleFlashOperationEvent(object sender, ModuleFlashOperationEventArgs args)
        {
            if (this.ModuleFlashOperationEvent != null)
            {
                ModuleFlashOperationEvent(sender, args);
            }
        }
        #endregion

        #region 获取当前拼接的使用模式
        /// <summary>
        /// Raised for GetCurrentUseMode; the reply body is UseMode as text.
        /// </summary>
        public event GetCurrentScreenUseModeHandler GetCurrentScreenUseModeEvent = null;
        private CurrentScreenUseModeEventArgs _getCurrentScreenModeEventArgs = new CurrentScreenUseModeEventArgs();
        private void OnCurrentScreenMode(object sender, CurrentScreenUseModeEventArgs e)
        {
            if (this.GetCurrentScreenUseModeEvent != null)
            {
                GetCurrentScreenUseModeEvent(sender, e);
            }
        }
        #endregion

        #region 获取首台模组配置信息
        /// <summary>
        /// Raised for GetFirstScannerID with a fresh args object; the case encodes IsValid,
        /// UserModeID and ScannerGUID into the reply.
        /// </summary>
        public event GetFirstScannerIDEventHandler GetFirstScannerIDEvent = null;
        private void OnGetFirstScannerID(object sender, ScannerIDEventArgs e)
        {
            if (this.GetFirstScannerIDEvent != null)
            {
                GetFirstScannerIDEvent(sender, e);
            }
        }
        #endregion

        #region 通知开启Hw屏显开关
        /// <summary>
        /// Raised for NOTIFY_HWDisplayScreen with a fresh args object; EventRes is the closing
        /// reply's result.
        /// </summary>
        public event NotifyHWDisplayScreenEventHandler NotifyHWDisplayScreenEvent = null;
        private void OnNotifyHWDisplayScreen(object sender, NotifyHWDisplayScreenEventArgs e)
        {
            if (this.NotifyHWDisplayScreenEvent != null)
            {
                NotifyHWDisplayScreenEvent(sender, e);
            }
        }
        #endregion

        #region 设置首台模组配置信息
        /// <summary>
        /// Raised for SetFirstScannerID only when the validity flag, mode id and GUID decode.
        /// </summary>
        public event SetFirstScannerIDEventHandler SetFirstScannerIDEvent = null;
        private void OnSetFirstScannerID(object sender, ScannerIDEventArgs e)
        {
            if (this.SetFirstScannerIDEvent != null)
            {
                SetFirstScannerIDEvent(sender, e);
            }
        }
        #endregion

        #region 设置当前拼接的使用模式
        /// <summary>
        /// Raised for ScreenOperationMode only when the body is a defined name of that enum.
        /// </summary>
        public event SetCurrentScreenUseModeEventHandler SetCurrentScreenUseModeEvent = null;
        private SetCurrentScreenUseModeEventArgs _setCurrentScreenUseModeEventArgs = new SetCurrentScreenUseModeEventArgs();
        private void OnSetCurrentScreenUseModeEvent(object sender, SetCurrentScreenUseModeEventArgs e)
        {
            if (this.SetCurrentScreenUseModeEvent != null)
            {
                SetCurrentScreenUseModeEvent(sender, e);
            }
        }


        /// <summary>
        /// Raised for CM_SET_HWSCREEN_PARAMETER only when the JSON body decodes to a parameter
        /// object.
        /// </summary>
        public event SetHWDisplayScreenEventHandler SetHWDisplayScreenEvent = null;
        private SetHWDisplayScreenEventArgs _setHWDisplayScreenEventArgs = new SetHWDisplayScreenEventArgs();
        private void OnSetHWDisplayScreenEvent(object sender, SetHWDisplayScreenEventArgs e)
        {
            if (this.SetHWDisplayScreenEvent != null)
            {
                SetHWDisplayScreenEvent(sender, e);
            }
        }
        #endregion

        #region 设置Gamma参数
        /// <summary>
        /// Raised for GAMMA_TABLE_RESULT with the decoded GammaInfo; EventRes is the closing
        /// reply's result.
        /// </summary>
        public event SetGammaEventHandler SetGammaEvent;
        private void OnSetGamma(object sender, GammaInfoArgs args)
        {
            if (this.SetGammaEvent != null)
            {
                SetGammaEvent(sender, args);
            }
        }
        #endregion

        #region 设置MrvID
        /// <summary>
        /// Raised for SetMrvID with the DisplayScreenInfo decoded from JSON.
        /// </summary>
        public event SetMrvIDEventHandler SetMrvIDEvent;
        private void OnSetMrvID(object sender, SetMrvIDEvenArgs e)
        {
            if (this.SetMrvIDEvent != null)
            {
                SetMrvIDEvent(sender, e);
            }
        }
        #endregion

        #region 获取MrvID
        /// <summary>
        /// Raised for GetScanBdPosInfo with the selected rectangle, or with EventRes Failed when it
        /// does not decode.
        /// </summary>
        public event GetMrvIDEventHandler GetMrvIDEvent;
        private GetMrvIDEvenArgs _getMrvIDEvenArgs = new GetMrvIDEvenArgs();
        private void OnGetMrvID(object sender, GetMrvIDEvenArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (this.GetMrvIDEvent != null)
            {
                GetMrvIDEvent(sender, args, recvRequestEventArgs);
            }
        }
        #endregion

        #region 上层调用lct发送带屏显文字
        public event DisplayTextToScreenEventHandler OnDisplayTextToScreenEvent;
        /// <summary>
        /// Public raiser, also used by the DisplayTextToScreen case, which passes a fresh args
        /// object holding the decoded text info.
        /// </summary>
        public void NotifyDisplayTextToScreenEvent(object sender, DisplayTextToScreenEventArgs e)
        {
            if (this.OnDisplayTextToScreenEvent != null)
            {
                OnDisplayTextToScreenEvent(sender, e);
            }
        }
        #endregion

        public event SetCorrectionModeSwitchEventHandler SetCorrectionModeSwitchEvent;
        /// <summary>
        /// Public raiser used by the CorrectionMode case from a thread-pool task.
        /// </summary>
        public void SetCorrectionMode(object sender, SetCorrectionModeEventArgs e)
        {
            if (this.SetCorrectionModeSwitchEvent != null)
            {
                SetCorrectionModeSwitchEvent(sender, e);
            }
        }
        public event GetCorrectionConfigEventHandler GetCorrectionConfigEvent;
        /// <summary>
        /// Public raiser used by the GetCorrectionConfig case; the handler's FunctionString becomes
        /// the reply body.
        /// </summary>
        public void GetCorrectionConfig(object sender, GetCorrectionConfigEventArgs str)
        {
            if (this.GetCorrectionConfigEvent != null)
            {
                GetCorrectionConfigEvent(sender, str);
            }
        }
        #region eyes透传
        /// <summary>
        /// Subscribers for passthrough writes; the EyesTransmission case calls them synchronously
        /// when the request's operate code is 1.
        /// </summary>
        public event PassthroughDataEventHandler SendPassthroughDataEvent;
        private void OnSendPassthroughData(object sender, PassthroughPackEventArgs args)
        {
            if (this.SendPassthroughDataEvent != null)
            {
                Thread thread = new Thread(delegate ()
                {
                    SendPassthroughDataEvent(sender, args);
                });
                thread.Start();
            }
        }


        /// <summary>
        /// Subscribers for passthrough reads; the EyesTransmission case calls them when the operate
        /// code is 0.
        /// </summary>
        public event PassthroughDataEventHandler ReadPassthroughDataEvent;
        private void OnReadPassthroughData(object sender, PassthroughPackEventArgs args)
        {
            if (this.ReadPassthroughDataEvent != null)
            {
                ReadPassthroughDataEvent(sender, args);
            }
        }
        #endregion
        /// <summary>
        /// Raised for SolidifyScan after the codec decodes the body into these args.
        /// </summary>
        public event SolidifyEventHandler SolidifyEvent = null;
        private SolidifyEventArgs _solidifyEventArgs = new SolidifyEventArgs();
        private void OnSolidify(object sender, SolidifyEventArgs args)
        {
            if (this.SolidifyEvent != null)
            {
                SolidifyEvent(sender, args);
            }
        }
        /// <summary>
        /// Raised for QuicklyAdjustLines only when the area and data decode.
        /// </summary>
        public event QuicklyAdjustLinesEventHandler QuicklyAdjustLinesEvent = null;
        private QuicklyAdjustLinesEventArgs _quicklyAdjustLinesEventArgs = new QuicklyAdjustLinesEventArgs();
        private void QuicklyAdjustLinesCallBack(object sender, QuicklyAdjustLinesEventArgs args)
        {
            if (this.QuicklyAdjustLinesEvent != null)
            {
                QuicklyAdjustLinesEvent(sender, args);
            }
        }
        #endregion
        #region construct
        /// <summary>
        /// Creates both servers without starting them; nothing listens until StartListen.
        /// </summary>
        public CorrectionTransactor()
        {

            _server = new SiteManagerServer();
            _serverNew = new SiteManagerServer();
        }
        #endregion

        #region method
        #region public1
        public bool StartListen(string localIp, int port)
        {
            // Removing a handler before adding it keeps exactly one subscription when StartListen
            // runs more than once, because delegates to the same method and target compare equal.
            _server.SiteStatusChanged -= new SiteStatusChangedEventHandler(OnConnectChanged);
            _server.SiteStatusChanged += new SiteStatusChangedEventHandler(OnConnectChanged);

            _server.RecvRequestEvent -= new RecvRequestEventHandler(OnRecvRequest);
            _server.RecvRequestEvent += new RecvRequestEventHandler(OnRecvRequest);

            _server.CancelFileTranEvent -= new FileTranCancelEventHandler(CancelFileTranEvent);
            _server.CancelFileTranEvent += new FileTranCancelEventHandler(CancelFileTranEvent);
            int result = 0;
            // The started event fires only when both servers start; a failure of either fires the
            // start-failed event, with the first server's result ahead of the second's.
            result = _server.Initalize(localIp, port, port + 1, 2, _recvPath);


            //mrv新接口
            _serverNew.SiteStatusChanged -= new SiteStatusChangedEventHandler(OnConnectChangedNew);
            // _serverNew gets its own connection handler, which sets _whetherInterface to true,
            // but shares OnRecvRequest and CancelFileTranEvent with _server.
            _serverNew.SiteStatusChanged += new SiteStatusChangedEventHandler(OnConnectChangedNew);

            _serverNew.RecvRequestEvent -= new RecvRequestEventHandler(OnRecvRequest);
            _serverNew.RecvRequestEvent += new RecvRequestEventHandler(OnRecvRequest);

            _serverNew.CancelFileTranEvent -= new FileTranCancelEventHandler(CancelFileTranEvent);
            _serverNew.CancelFileTranEvent += new FileTranCancelEventHandler(CancelFileTranEvent);

            // The second server listens 1000 ports higher. For port 5000, _server is given 5000
            // and 5001 and _serverNew is given 6000 and 6001.
            port += 1000;
            int resultNew = _serverNew.Initalize(localIp, port, port + 1, 2, _recvPath);
            OnSiteServerStarted(result == (int)ServerStartResult.OK ? resultNew : result);
            // Returns true whatever the results; callers learn the outcome only from the two
            // started events raised just before.
            return true;
        }

        /// <summary>
        /// Detaches the handlers and stops both servers, then empties the receive folder; a
        /// deletion error is logged, not thrown.
        /// </summary>
        public void EndListen()
        {
            _server.SiteStatusChanged -= new SiteStatusChangedEventHandler(OnConnectChanged);
            _server.RecvRequestEvent -= new RecvRequestEventHandler(OnRecvRequest);
            _server.CancelFileTranEvent -= new FileTranCancelEventHandler(CancelFileTranEvent);
            _server.Terminate();

            _serverNew.SiteStatusChanged -= new SiteStatusChangedEventHandler(OnConnectChangedNew);
            _serverNew.RecvRequestEvent -= new RecvRequestEventHandler(OnRecvRequest);
            _serverNew.CancelFileTranEvent -= new FileTranCancelEventHandler(CancelFileTranEvent);
            _serverNew.Terminate();
            try
            {
                DelectFile();
            }
            catch (Exception exxx)
            {
                SystemLogCtrl.Error("删除文件异常：" + exxx.Message);
            }
        }
        /// <summary>
        /// Picks the server for sends and replies from _whetherInterface: true gives _serverNew,
        /// while false and null give _server.
        /// </summary>
        private SiteManagerServer GetManagerServer()
        {
            if (_whetherInterface.HasValue)
            {
                return _whetherInterface.Value ? _serverNew : _server;
            }
            else
            {
                return _server;
            }
        }

        /// <summary>
        /// Like the other Notify methods, this starts a request to the client rather than answering
        /// one. It uses the session id, group 0 and a timeout of 3000, returns false when no client
        /// is connected, and otherwise returns what SendRequest returns. The body is the number as
        /// decimal text: 2 becomes "2".
        /// </summary>
        public bool NotifyScanPdPropSendResult(int result)
        {
            if (_sessionId == -1)
            {
                return false;
            }

            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)LCTCommands.ScanPdPropSendResult, (byte)OperateCode.None,
                false, result.ToString(), 3000, null);

            return GetManagerServer().SendRequest(req);
        }

        /// <summary>
        /// Sends the result of a CorrectionMode change under the CorrectionMode command, the
        /// command whose incoming case replies at once and runs its handler on a task.
        /// </summary>
        public bool NotifyCorrectionModeSendResult(int result)
        {
            if (_sessionId == -1)
            {
                return false;
            }

            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)LCTCommands.CorrectionMode, (byte)OperateCode.None,
                false, result.ToString(), 3000, null);

            return GetManagerServer().SendRequest(req);
        }
        /// <summary>
        /// Sends the result under the given command, with the enum name as body: Successful becomes
        /// "Successful".
        /// </summary>
        public bool ReturnResultForBrightDarkLine(ReplyPackageResult replyPackageResult, LCTCommands lCTCommands)
        {
            if (_sessionId == -1)
            {
                return false;
            }

            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)lCTCommands, (byte)OperateCode.None,
                false, replyPackageResult.ToString(), 3000, null);

            return GetManagerServer().SendRequest(req);
        }
        /// <summary>
        /// Translates a reply result into the NetFreamResults code: ClientTimeout gives
        /// NET_TIMEOUT, ParamParsingFailure gives NET_SERVER_PACKAGE_CRC_ERROR, and any value
        /// without a branch gives NET_UNKNOWN.
        /// </summary>
        private NetFreamResults SwitchToNetFreamResults(ReplyPackageResult replyPackageResult)
        {
            if (replyPackageResult == ReplyPackageResult.Successful)
            {
                return NetFreamResults.NET_OK;
            }
            else if (replyPackageResult == ReplyPackageResult.ClientProtocolError)
            {
                return NetFreamResults.NET_ERR;
            }
            else if (replyPackageResult == ReplyPackageResult.ClientTimeout)
            {
                return NetFreamResults.NET_TIMEOUT;
            }
            else if (replyPackageResult == ReplyPackageResult.ServerWriteFileError)
            {
                return NetFreamResults.NET_SERVER_WRITE_FILE_ERROR;
            }
            else if (replyPackageResult == ReplyPackageResult.ServerReadFileError)
            {
                return NetFreamResults.NET_SERVER_READ_FILE_ERROR;
            }
            else if (replyPackageResult == ReplyPackageResult.ServerParamInvalid)
            {
                return NetFreamResults.NET_SERVER_PARAM_INVALID;
            }
            else if (replyPackageResult == ReplyPackageResult.ParamParsingFailure)
            {
                return NetFreamResults.NET_SERVER_PACKAGE_CRC_ERROR;
            }
            else if (replyPackageResult == ReplyPackageResult.ServerCoefMatch)
            {
                return NetFreamResults.NET_COEF_MATCH_ERROR;
            }
            else if (replyPackageResult == ReplyPackageResult.ServerError)
            {
                return NetFreamResults.NET_SERVER_ERROR;
            }
            else
            {
                return NetFreamResults.NET_UNKNOWN;
            }

        }

        /// <summary>
        /// Sends the translated code under command 0, with OnRecvReply as callback. Successful
        /// becomes the body "NET_OK" through SwitchToNetFreamResults.
        /// </summary>
        public bool ReturnResultForPointToPointCoefUpload(ReplyPackageResult replyPackageResult, string filePath, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (_sessionId == -1)
            {
                return false;
            }

            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, 0, (byte)OperateCode.None,
                false, SwitchToNetFreamResults(replyPackageResult).ToString(), 3000, OnRecvReply);

            return GetManagerServer().SendRequest(req);
        }

        /// <summary>
        /// Request form: sends the result name under the given command, without the request args.
        /// </summary>
        public bool ReturnResultForMultiLayer(ReplyPackageResult replyPackageResult, LCTCommands lCTCommands)
        {
            if (_sessionId == -1)
            {
                return false;
            }

            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)lCTCommands, (byte)OperateCode.None,
                false, replyPackageResult.ToString(), 3000, null);

            return GetManagerServer().SendRequest(req);
        }
        /// <summary>
        /// Reply form: answers the original request with the same client id and serial number, so
        /// the client can match it to what it sent. It still refuses when no session is held.
        /// </summary>
        public bool ReturnResultForSubpixel(ReplyPackageResult result, string dataStr, RecvRequestEventArgs recvRequestEventArgs)
        {
            if (_sessionId == -1)
            {
                return false;
            }
            return GetManagerServer().SendReply(new ReplyPackage(recvRequestEventArgs.Request.ClientId, recvRequestEventArgs.Request.SerialNumber, (byte)result, dataStr));
        }
        /// <summary>
        /// Sends the function list text as-is under the given command.
        /// </summary>
        public bool ReturnFunctionList(string functionListStr, LCTCommands lCTCommands)
        {
            if (_sessionId == -1)
            {
                return false;
            }

            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)lCTCommands, (byte)OperateCode.None,
                false, functionListStr, 3000, null);

            return GetManagerServer().SendRequest(req);
        }
        /// <summary>
        /// Reply form of ReturnResultForMultiLayer. It answers the given request directly and does
        /// not look at _sessionId, so it sends even while no session is held.
        /// </summary>
        public bool ReturnResultForMultiLayer(ReplyPackageResult result, string dataStr, RecvRequestEventArgs recvRequestEventArgs)
        {
            return GetManagerServer().SendReply(new ReplyPackage(recvRequestEventArgs.Request.ClientId, recvRequestEventArgs.Request.SerialNumber, (byte)result, dataStr));
        }
        /// <summary>
        /// Answers the HW_SetMouduleIDToScanner request with the given result byte and text,
        /// matched by client id and serial number.
        /// </summary>
        public bool ReturnResultForSetModuleID(ReplyPackageResult result, string dataStr, RecvRequestEventArgs recvRequestEventArgs)
        {
            return GetManagerServer().SendReply(new ReplyPackage(recvRequestEventArgs.Request.ClientId, recvRequestEventArgs.Request.SerialNumber, (byte)result, dataStr));
        }
        /// <summary>
        /// Answers the request passed to GetCorrectThreeEvent, matched by client id and serial
        /// number.
        /// </summary>
        public bool ReturnResultForCorrectThree(ReplyPackageResult result, string dataStr, RecvRequestEventArgs recvRequestEventArgs)
        {
            return GetManagerServer().SendReply(new ReplyPackage(recvRequestEventArgs.Request.ClientId, recvRequestEventArgs.Request.SerialNumber, (byte)result, dataStr));
        }
        /// <summary>
        /// 返回校正接口为Json数据交互接口的结果
        /// </summary>
        /// <param name="replyPackageResult"></param>
        /// <param name="dataStr"></param>
        /// <param name="lCTCommands"></param>
        /// <returns></returns>
        public bool ReturnResultForNewCorrectionInterface(ReplyPackageResult replyPackageResult, string dataStr, LCTCommands lCTCommands)
        {
            if (_sessionId == -1)
            {
                return false;
            }

            //回复结果
            RequestPackage req;
            // The body is the result name, "###", then the data: Successful with {"a":1} gives
            // "Successful###{\"a\":1}".
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)lCTCommands, (byte)OperateCode.None,
                false, replyPackageResult.ToString() + "###" + dataStr, 3000, null);

            return GetManagerServer().SendRequest(req);
        }

        /// <summary>
        /// Uses the same command as NotifyScanPdPropSendResult, but the body is the maximum wait
        /// time, and OnRecvReply logs the client's answer.
        /// </summary>
        public bool NotifyScanPdPropSendMaxWaitTime(int maxtime)
        {
            if (_sessionId == -1)
            {
                return false;
            }

            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)LCTCommands.ScanPdPropSendResult, (byte)OperateCode.None,
                false, maxtime.ToString(), 3000, OnRecvReply);

            return GetManagerServer().SendRequest(req);
        }
        /// <summary>
        /// Sends the upload result under command 0 with its enum name as body, for example
        /// "NET_OK".
        /// </summary>
        public bool UploadCoefficientsResult(NetFreamResults result)
        {
            if (_sessionId == -1)
            {
                return false;
            }

            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, 0, (byte)OperateCode.None,
                false, result.ToString(), 3000, OnRecvReply);

            return GetManagerServer().SendRequest(req);
        }

        /// <summary>
        /// Reports progress under the SendFile command, with the percentage as decimal text, so 45
        /// becomes "45".
        /// </summary>
        public bool NotifyUploadCoefsPercentChanged(int percent)
        {
            if (_sessionId == -1)
            {
                return false;
            }

            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)LCTCommands.SendFile, (byte)OperateCode.None,
                false, percent.ToString(), 3000, OnRecvReply);

            return GetManagerServer().SendRequest(req);
        }

        /// <summary>
        /// Sends the rectangle averages requested through GetRectAverCoefsEvent; the codec packs
        /// the result code and the ushort values into the body.
        /// </summary>
        public bool NotifyRectAverCoefs(NetFreamResults res, ushort[] data)
        {
            if (_sessionId == -1)
            {
                return false;
            }

            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)LCTCommands.CM_GetRectAverCoefs, (byte)OperateCode.None,
                false, _datagramCodec.SerialNotifyRectAverCoefs(res, data), 3000, OnRecvReply);

            return GetManagerServer().SendRequest(req);
        }
        /// <summary>
        /// The body is the bool's ToString, so "True" or "False" with a capital letter.
        /// </summary>
        public bool NotifyReadChessboardDisplayFlag(bool isChessboardDisplayFlag)
        {
            if (_sessionId == -1)
            {
                return false;
            }

            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)LCTCommands.CorrectModel_ChessboardDisplayFlag, (byte)OperateCode.None,
                false, isChessboardDisplayFlag.ToString(), 3000, OnRecvReply);

            return GetManagerServer().SendRequest(req);
        }
        /// <summary>
        /// Same form as NotifyReadChessboardDisplayFlag: "True" or "False" under CM_HwDisplayFlag.
        /// </summary>
        public bool NotifyReadHwDisplayFlag(bool isHwDisplayFlag)
        {
            if (_sessionId == -1)
            {
                return false;
            }

            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)LCTCommands.CM_HwDisplayFlag, (byte)OperateCode.None,
                false, isHwDisplayFlag.ToString(), 3000, OnRecvReply);

            return GetManagerServer().SendRequest(req);
        }
        /// <summary>
        /// The body is the DVIConnectRes value's ToString, that is its name, or its number when the
        /// value has no name.
        /// </summary>
        public bool NotifyDVICONNECTRES(DVIConnectRes dviConnRes)

        {
            if (_sessionId == -1)
            {
                return false;
            }

            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)LCTCommands.DVI_CONN_RES, (byte)OperateCode.None,
                false, dviConnRes.ToString(), 3000, OnRecvReply);

            return GetManagerServer().SendRequest(req);
        }

        /// <summary>
        /// Reports the outcome of SetCustomBitmapEvent under the CustomBmp command, with the result
        /// encoded by the codec.
        /// </summary>
        public bool NotifyCustomBmpSetted(NetFreamResults res)
        {
            if (_sessionId == -1)
            {
                return false;
            }

            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)LCTCommands.CustomBmp, (byte)OperateCode.None,
                false, _datagramCodec.SerialNetFreamResults(res), 3000, OnRecvReply);

            return GetManagerServer().SendRequest(req);
        }

        /// <summary>
        /// Sends bytes under any group and command, as addInfo + separator + encoded bytes, so
        /// SendData receivers can split it. It returns -5 without a session and 0 otherwise,
        /// whatever SendRequest reports.
        /// </summary>
        public long CorrectionControl_SendData(byte group, byte cmd, string addInfo, byte[] data)
        {
            if (_sessionId == -1)
            {
                return -5;
            }

            string dataString = _datagramCodec.SerializeByte(data);
            dataString = addInfo + STR_SEPARATOR[0] + dataString;
            // The command timeout is only a starting value; both branches below replace it.
            long timeOutValue = CommonStaticData.CMDTIMEOUT;
            if (dataString.Length < CommonStaticData.FIlESIZE_M)
            {
                timeOutValue = CommonStaticData.FILETIMEOUT;
            }
            else
            {
                // The timeout grows linearly with the body length. A body three times FIlESIZE_M
                // long gets three times FILETIMEOUT, and anything shorter than FIlESIZE_M gets
                // FILETIMEOUT.
                timeOutValue = (dataString.Length * CommonStaticData.FILETIMEOUT) / CommonStaticData.FIlESIZE_M;
            }
            RequestPackage req = new RequestPackage(_sessionId, group, cmd, (byte)OperateCode.SendData,
                false, dataString, timeOutValue, OnRecvReply);
            GetManagerServer().SendRequest(req);
            return 0;
        }

        /// <summary>
        /// Sends a file with addInfo as body text, scaling the timeout by file length as
        /// CorrectionControl_SendData does; it returns -5 without a session and 0 otherwise.
        /// </summary>
        public long CorrectionControl_SendFile(byte group, byte cmd, string addInfo, string filePath)
        {
            if (_sessionId == -1)
            {
                return -5;
            }

            // FileInfo.Length throws FileNotFoundException for a missing file, and that exception
            // reaches the caller.
            FileInfo fInfo = new FileInfo(filePath);

            long timeOutValue = CommonStaticData.FILETIMEOUT;
            if (fInfo.Length < CommonStaticData.FIlESIZE_M)
            {
                timeOutValue = CommonStaticData.FILETIMEOUT;
            }
            else
            {
                timeOutValue = (fInfo.Length * CommonStaticData.FILETIMEOUT) / CommonStaticData.FIlESIZE_M;
            }
            RequestPackage req = new RequestPackage(_sessionId, group, cmd, (byte)OperateCode.SendFile,
                false, addInfo, filePath, timeOutValue, OnRecvReply);
            GetManagerServer().SendRequest(req);
            return 0;
        }

        /// <summary>
        /// Reports a module flash result under CM_MODEL_FLASH_RESULT, with the result encoded by
        /// the codec.
        /// </summary>
        public bool NotifyModuleFlashActionRes(NetFreamResults res)
        {
            if (_sessionId == -1)
            {
                return false;
            }

            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)LCTCommands.CM_MODEL_FLASH_RESULT, (byte)OperateCode.None,
                false, _datagramCodec.SerialNetFreamResults(res), 3000, OnRecvReply);

            return GetManagerServer().SendRequest(req);
        }
        //notify to spi flash
        public bool NotifySpiFlashActionRes(SpiFlashNotifyParamsEx res)
        {

            // Sends the SPI flash result as JSON under SPI_FLASH_ACTION_RESULT; it returns false
            // at once without a session.
            if (_sessionId == -1)
            {
                return false;
            }
            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)LCTCommands.SPI_FLASH_ACTION_RESULT, (byte)OperateCode.None,
                false, _datagramCodec.GetJsonSerialization<SpiFlashNotifyParamsEx>(res), 3000, OnRecvReply);

            return GetManagerServer().SendRequest(req);
        }

        /// <summary>
        /// Forwards the solidify result text unchanged under the SOLIDIFY command.
        /// </summary>
        public bool NotifySolidScanActionRes(string res)
        {
            if (_sessionId == -1)
            {
                return false;
            }
            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)LCTCommands.SOLIDIFY, (byte)OperateCode.None,
                false, res, 3000, OnRecvReply);

            return GetManagerServer().SendRequest(req);
        }
        /// <summary>
        /// Sends the special module flash result, encoded by the codec, under its Notify command.
        /// </summary>
        public bool NotifySpeModuleFlashActionRes(ModuleFlashNotifyParams notifyParams)
        {
            if (_sessionId == -1)
            {
                return false;
            }

            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)LCTCommands.CM_SPE_MODEL_FLASH_RESULT_Notify, (byte)OperateCode.None,
                false, _datagramCodec.SerialSpeModuleFlashResNotify(notifyParams), 3000, OnRecvReply);

            return GetManagerServer().SendRequest(req);
        }

        /// <summary>
        /// Extended form of NotifySpeModuleFlashActionRes, with its own command and serializer.
        /// </summary>
        public bool NotifySpeModuleFlashActionResEx(ModuleFlashNotifyParamsEx notifyParams)
        {
            if (_sessionId == -1)
            {
                return false;
            }

            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)LCTCommands.CM_SPE_MODEL_FLASH_RESULT_Notify_EX, (byte)OperateCode.None,
                false, _datagramCodec.SerialSpeModuleFlashResNotifyEx(notifyParams), 3000, OnRecvReply);

            return GetManagerServer().SendRequest(req);
        }

        /// <summary>
        /// Sends a passthrough pack to the client as JSON.
        /// </summary>
        public bool NotifyPassthroughData(PassthroughPack passPack)
        {
            if (_sessionId == -1)
            {
                return false;
            }
            string jsonStr = string.Empty;
            jsonStr = _datagramCodec.GetJsonSerialization(passPack);

            RequestPackage req;
            // The pack's RequestType goes in the operate-code slot, the same slot the
            // EyesTransmission case reads to choose write (1) or read (0).
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)LCTCommands.EyesTransmissionReturn, passPack.RequestType,
                false, jsonStr, 3000, OnRecvReply);

            return GetManagerServer().SendRequest(req);
        }

        /// <summary>
        /// Reports the special module flash coefficient write under CM_SPE_MODEL_FLASH_WRITE_COEF.
        /// </summary>
        public bool NotifySpeModuleFlashWriteCoef(NetFreamResults res)
        {
            if (_sessionId == -1)
            {
                return false;
            }

            RequestPackage req;
            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)LCTCommands.CM_SPE_MODEL_FLASH_WRITE_COEF, (byte)OperateCode.None,
                false, _datagramCodec.SerialNetFreamResults(res), 3000, OnRecvReply);

            return GetManagerServer().SendRequest(req);
        }
        /// <summary>
        /// Reports the result of a gamma setting under CM_SET_GAMMA, the answer to what
        /// SetGammaEvent received.
        /// </summary>
        public bool SetGammaResult(NetFreamResults res)
        {
            if (_sessionId == -1)
            {
                return false;
            }
            RequestPackage req;

            req = new RequestPackage(_sessionId, Default_CMD_Group, (byte)LCTCommands.CM_SET_GAMMA, (byte)OperateCode.None,
                false, _datagramCodec.SerialNetFreamResults(res), 3000, OnRecvReply);
            return GetManagerServer().SendRequest(req);
        }
        #endregion
        #region private method
        /// <summary>
        /// Turns the combined start code into one of the two started events; only
        /// ServerStartResult.OK counts as started.
        /// </summary>
        private void OnSiteServerStarted(int result)
        {
            if (result == (int)ServerStartResult.OK)
            {
                OnServerStartedEvent();
            }
            else
            {
                OnServerStartedFailedEvent();
            }
        }
        private void OnConnectChanged(object sender, SiteStatusChangedEventArgs args)
        {
            if (args.bConnect == true)
            {
                // The session id is stored before ConnectedEvent fires, so handlers that send at
                // once already have a session.
                _sessionId = args.SiteId;
                OnConneted();
                _whetherInterface = false;
            }
            else
            {
                // Either server's disconnect clears the one shared session, even when the session
                // id came from the other server.
                _sessionId = -1;
                OnDisconnected();
                _whetherInterface = null;
                try
                {
                    //更改上位机点结果文件写入位置，断开连接前删除文件
                    DelectFile();
                }
                catch (Exception exxx)
                {
                    SystemLogCtrl.Error("删除文件异常：" + exxx.Message);
                }
            }
        }
        /// <summary>
        /// Same steps as OnConnectChanged, but with the New events, and it marks _serverNew as the
        /// server to send through.
        /// </summary>
        private void OnConnectChangedNew(object sender, SiteStatusChangedEventArgs args)
        {
            if (args.bConnect == true)
            {
                _sessionId = args.SiteId;
                OnConnetedNew();
                _whetherInterface = true;
            }
            else
            {
                _sessionId = -1;
                OnDisconnectedNew();
                _whetherInterface = null;
                try
                {
                    //更改上位机点结果文件写入位置，断开连接前删除文件
                    DelectFile();
                }
                catch (Exception exxx)
                {
                    SystemLogCtrl.Error("Server--OnConnectChanged删除文件异常：" + exxx.Message);
                }
            }
        }
        /// <summary>
        /// Guards the dispatcher. A parse error of the listed kinds becomes a ParamParsingFailure
        /// reply that reuses the request's client id and serial number, so the client is still
        /// answered. Any other exception propagates to the server that raised the event.
        /// </summary>
        private void OnRecvRequest(object sender, RecvRequestEventArgs args)
        {
            try
            {
                HandleRecvRequest(sender, args);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is IndexOutOfRangeException
                || ex is ArgumentException || ex is NullReferenceException || ex is JsonException)
            {
                SystemLogCtrl.Error("请求数据解析失败：" + ex.Message);
                ReplyPackage failMessage = new ReplyPackage(args.Request.ClientId, args.Request.SerialNumber, (byte)ReplyPackageResult.ParamParsingFailure, "");
                GetManagerServer().SendReply(failMessage);
            }
        }

        /// <summary>
        /// Decodes one request and answers it. Cases that break end in the closing reply with
        /// result. Cases that return either sent their own reply or gave the request args to a
        /// handler that must reply.
        /// </summary>
        private void HandleRecvRequest(object sender, RecvRequestEventArgs args)
        {
            // Starts as Successful. Cases that break without setting result, command values
            // without a case, and operate codes without a case are all answered Successful.
            ReplyPackageResult result = ReplyPackageResult.Successful;
            string[] temp;
            // Only a complete package is decoded; any other integrality state is sent straight
            // back as the result.
            if (args.RecvPackIntegrality == PackageIntegralityType.Integrality)
            {
                if (args.Request.Group == Default_CMD_Group)
                {
                    switch ((LCTCommands)args.Request.Cmd)
                    {
                        #region  底屏和小图标显示
                        case LCTCommands.CheckScreenInfo:
                            ScreenInfo recvScreenInfo = new ScreenInfo();
                            _datagramCodec.DeserializeScreenInfo(args.Request.Data, ref recvScreenInfo);
                            // The module size is narrowed to byte. In the default unchecked
                            // context that keeps the low 8 bits, so a value of 300 would arrive as
                            // 44.
                            _checkScreenInfoEventArgs.PixColsInMod = (byte)recvScreenInfo.PixCols;
                            _checkScreenInfoEventArgs.PixRowsInMod = (byte)recvScreenInfo.PixRows;
                            _checkScreenInfoEventArgs.ModColsInScr = (int)recvScreenInfo.ModCols;
                            _checkScreenInfoEventArgs.ModRowsInScr = (int)recvScreenInfo.ModRows;
                            // EventRes is reset before each raise, so a handler that leaves it
                            // alone produces 0 rather than the previous request's result.
                            _checkScreenInfoEventArgs.EventRes = 0;

                            OnCheckScreenInfo(this, _checkScreenInfoEventArgs);
                            result = _checkScreenInfoEventArgs.EventRes;

                            break;
                        case LCTCommands.KillDisplay:
                            _killDisplayEventArgs.EventRes = 0;

                            OnKillDisplay(this, _killDisplayEventArgs);
                            result = _killDisplayEventArgs.EventRes;

                            break;
                        case LCTCommands.SetDisplaySection:
                            DisplaySection recvDisplaySection = new DisplaySection();
                            _datagramCodec.DeserializeDisplaySection(args.Request.Data, ref recvDisplaySection);
                            _setDisplaySectionEventArgs.BegModColNo = (int)recvDisplaySection.BegModCol;
                            _setDisplaySectionEventArgs.BegModRowNo = (int)recvDisplaySection.BegModRow;
                            _setDisplaySectionEventArgs.EndModColNo = (int)recvDisplaySection.EndModCol;
                            _setDisplaySectionEventArgs.EndModRowNo = (int)recvDisplaySection.EndModRow;
                            // Only 1 turns correction on; 0, 2 or any other value turns it off.
                            if (recvDisplaySection.Correction == 1)
                                _setDisplaySectionEventArgs.bCorrection = true;
                            else
                                _setDisplaySectionEventArgs.bCorrection = false;
                            // Colour and pattern are converted through their text. A name must
                            // exist in DisplayColorType or PatternType, a numeric text is taken as
                            // that number, and other text throws ArgumentException, which
                            // OnRecvRequest answers.
                            _setDisplaySectionEventArgs.DisplayColor = (DisplayColorType)Enum.Parse(typeof(DisplayColorType), recvDisplaySection.color.ToString());
                            _setDisplaySectionEventArgs.Intensity = (byte)recvDisplaySection.Intensity;
                            _setDisplaySectionEventArgs.Pattern = (PatternType)Enum.Parse(typeof(PatternType), recvDisplaySection.Pattern.ToString());
                            _setDisplaySectionEventArgs.EventRes = 0;

                            OnSetDisplaySection(this, _setDisplaySectionEventArgs);
                            result = _setDisplaySectionEventArgs.EventRes;

                            break;
                        case LCTCommands.SetDisplaySectionRGB:
                            DisplaySectionRGB recvDisplaySectionRGB = new DisplaySectionRGB();
                            _datagramCodec.DeserializeDisplaySectionRGB(args.Request.Data, ref recvDisplaySectionRGB);
                            _setDisplaySectionRGBEventArgs.BegModColNo = (int)recvDisplaySectionRGB.BegModCol;
                            _setDisplaySectionRGBEventArgs.BegModRowNo = (int)recvDisplaySectionRGB.BegModRow;
                            _setDisplaySectionRGBEventArgs.EndModColNo = (int)recvDisplaySectionRGB.EndModCol;
                            _setDisplaySectionRGBEventArgs.EndModRowNo = (int)recvDisplaySectionRGB.EndModRow;
                            if (recvDisplaySectionRGB.Correction == 1)
                                _setDisplaySectionRGBEventArgs.bCorrection = true;
                            else
                                _setDisplaySectionRGBEventArgs.bCorrection = false;
                            // RGB levels are narrowed to byte, keeping the low 8 bits of each.
                            _setDisplaySectionRGBEventArgs.Red = (byte)recvDisplaySectionRGB.Red;
                            _setDisplaySectionRGBEventArgs.Green = (byte)recvDisplaySectionRGB.Green;
                            _setDisplaySectionRGBEventArgs.Blue = (byte)recvDisplaySectionRGB.Blue;
                            _setDisplaySectionRGBEventArgs.EventRes = 0;

                            OnSetDisplaySectionRGB(this, _setDisplaySectionRGBEventArgs);
                            result = _setDisplaySectionRGBEventArgs.EventRes;
                            break;
                        #endregion

                        #region 底层校正
                        case LCTCommands.WriteCoefs:
                            int begPixelCol, begPixelRow, endPixelCol, endPixelRow;
                            ushort[] coefArray;
                            // The coefficients come from the received file, not from the body;
                            // GetCoefsFormFileMC turns a module position into a pixel rectangle.
                            if (GetCoefsFormFileMC(args.Request.FilePath, out begPixelCol, out begPixelRow, out endPixelCol, out endPixelRow, out coefArray))
                            {
                                _writeCoefsEventArgs.BegPixelCol = begPixelCol;
                                _writeCoefsEventArgs.BegPixelRow = begPixelRow;
                                _writeCoefsEventArgs.EndPixelCol = endPixelCol;
                                _writeCoefsEventArgs.EndPixelRow = endPixelRow;
                                _writeCoefsEventArgs.CoefArray = coefArray;
                                _writeCoefsEventArgs.EventRes = 0;
                                // The five-second pause blocks the thread that delivered this
                                // request, so the closing reply leaves no sooner than five seconds
                                // plus the handler's time.
                                Thread.Sleep(5000);

                                OnWriteCoefs(this, _writeCoefsEventArgs);
                            }
                            else
                            {
                                // Reached only when the file cannot be read; WriteCoefsEvent is
                                // not raised for that request.
                                _writeCoefsEventArgs.EventRes = ReplyPackageResult.ParamParsingFailure;
                            }
                            result = _writeCoefsEventArgs.EventRes;
                            break;
                        case LCTCommands.SaveCoefsToFlash:
                            ModCoordinate recvModCoordinate = new ModCoordinate();
                            // The codec fills the coordinate through ref; a body it cannot decode
                            // throws one of the exceptions OnRecvRequest answers.
                            _datagramCodec.DeserializeModCoordinate(args.Request.Data, ref recvModCoordinate);
                            _saveCoefsToFlashEventArgs.ModColNo = (int)recvModCoordinate.ModuelCol;
                            _saveCoefsToFlashEventArgs.ModRowNo = (int)recvModCoordinate.ModuleRow;
                            _saveCoefsToFlashEventArgs.EventRes = 0;

                            OnSaveCoefsToFlash(this, _saveCoefsToFlashEventArgs);
                            result = _saveCoefsToFlashEventArgs.EventRes;
                            break;
                        case LCTCommands.CoefUpload:
                            _coefUploadEventArgs.FilePath = args.Request.FilePath;
                            // All three upload commands share one args object and one event, and
                            // CoefType is the only thing that tells them apart.
                            _coefUploadEventArgs.CoefType = CoefType2.DeviceCorrection;
                            _coefUploadEventArgs.EventRes = 0;
                            OnCoefUpload(this, _coefUploadEventArgs, args);
                            result = _coefUploadEventArgs.EventRes;
                            break;
                        case LCTCommands.StretchCoefficientUpload:
                            _coefUploadEventArgs.FilePath = args.Request.FilePath;
                            _coefUploadEventArgs.CoefType = CoefType2.StretchCorrection;
                            _coefUploadEventArgs.EventRes = 0;
                            OnCoefUpload(this, _coefUploadEventArgs, args);
                            result = _coefUploadEventArgs.EventRes;
                            break;
                        case LCTCommands.CornerCoefficientUpload:
                            _coefUploadEventArgs.FilePath = args.Request.FilePath;
                            _coefUploadEventArgs.CoefType = CoefType2.CornerAreaCorrection;
                            _coefUploadEventArgs.EventRes = 0;
                            OnCoefUpload(this, _coefUploadEventArgs, args);
                            result = _coefUploadEventArgs.EventRes;
                            break;
                        case LCTCommands.WriteCoefsByPixel:
                            ScreenInfo screenByInfo = new ScreenInfo();
                            _datagramCodec.DeserializeScreenInfo(args.Request.Data, ref screenByInfo);
                            // The decoded ScreenInfo carries a pixel rectangle here: PixCols and
                            // PixRows are the start, ModCols and ModRows are the end, and CType is
                            // the coefficient type.
                            _saveCoefsToFlashByPixelEventArgs.BegPixelCol = (int)screenByInfo.PixCols;
                            _saveCoefsToFlashByPixelEventArgs.BegPixelRow = (int)screenByInfo.PixRows;
                            _saveCoefsToFlashByPixelEventArgs.EndPixelCol = (int)screenByInfo.ModCols;
                            _saveCoefsToFlashByPixelEventArgs.EndPixelRow = (int)screenByInfo.ModRows;
                            _saveCoefsToFlashByPixelEventArgs.CType = screenByInfo.CType;

                            OnSaveCoefsToFlashByPixel(this, _saveCoefsToFlashByPixelEventArgs);
                            result = _saveCoefsToFlashByPixelEventArgs.EventRes;
                            break;
                        case LCTCommands.SetDisplaySectionByPixel:
                            DisplaySection recvDisplaySectionByPixel = new DisplaySection();
                            _datagramCodec.DeserializeDisplaySection(args.Request.Data, ref recvDisplaySectionByPixel);
                            // The module-named fields of DisplaySection are read as pixel
                            // coordinates; ShowAlong is copied, and this command sends no
                            // correction flag.
                            _setDisplaySectionByPixelEventArgs.BegPixelCol = (int)recvDisplaySectionByPixel.BegModCol;
                            _setDisplaySectionByPixelEventArgs.BegPixelRow = (int)recvDisplaySectionByPixel.BegModRow;
                            _setDisplaySectionByPixelEventArgs.EndPixelCol = (int)recvDisplaySectionByPixel.EndModCol;
                            _setDisplaySectionByPixelEventArgs.EndPixelRow = (int)recvDisplaySectionByPixel.EndModRow;
                            _setDisplaySectionByPixelEventArgs.ShowAlong = recvDisplaySectionByPixel.ShowAlong;
                            _setDisplaySectionByPixelEventArgs.DisplayColor = (DisplayColorType)Enum.Parse(typeof(DisplayColorType), recvDisplaySectionByPixel.color.ToString());
                            _setDisplaySectionByPixelEventArgs.Intensity = (byte)recvDisplaySectionByPixel.Intensity;
                            _setDisplaySectionByPixelEventArgs.Pattern = (PatternType)Enum.Parse(typeof(PatternType), recvDisplaySectionByPixel.Pattern.ToString());
                            _setDisplaySectionByPixelEventArgs.EventRes = 0;

                            OnSetDisplaySectionByPixel(this, _setDisplaySectionByPixelEventArgs);
                            result = _setDisplaySectionByPixelEventArgs.EventRes;
                            break;
                        case LCTCommands.PointRepair_SetDisplaySectionByRGB://普通点修--设置区块显示为颜色 
                            DisplaySectionByRGB CommondisplaySectionByRGB = new DisplaySectionByRGB();
                            _datagramCodec.DeserializeDisplaySectionbyRGB(args.Request.Data, ref CommondisplaySectionByRGB);
                            _setCommonDisplaySectionByPixelEventArgs.BegPixelCol = (int)CommondisplaySectionByRGB.BegModCol;
                            _setCommonDisplaySectionByPixelEventArgs.BegPixelRow = (int)CommondisplaySectionByRGB.BegModRow;
                            _setCommonDisplaySectionByPixelEventArgs.EndPixelCol = (int)CommondisplaySectionByRGB.EndModCol;
                            _setCommonDisplaySectionByPixelEventArgs.EndPixelRow = (int)CommondisplaySectionByRGB.EndModRow;
                            // RGB comes straight from the decoded colour's R, G and B bytes, with
                            // no conversion.
                            _setCommonDisplaySectionByPixelEventArgs.Red = CommondisplaySectionByRGB.color.R;
                            _setCommonDisplaySectionByPixelEventArgs.Green = CommondisplaySectionByRGB.color.G;
                            _setCommonDisplaySectionByPixelEventArgs.Blue = CommondisplaySectionByRGB.color.B;
                            _setCommonDisplaySectionByPixelEventArgs.Pattern = (PatternType)Enum.Parse(typeof(PatternType), CommondisplaySectionByRGB.Pattern.ToString());
                            _setCommonDisplaySectionByPixelEventArgs.EventRes = 0;

                            OnSetDisplaySectionByRGB(this, _setCommonDisplaySectionByPixelEventArgs);
                            result = _setCommonDisplaySectionByPixelEventArgs.EventRes;
                            break;
                        case LCTCommands.SetDisplaySectionRGBByPixel:
                            DisplaySectionRGB recvDisplaySectionRGBByPixel = new DisplaySectionRGB();
                            _datagramCodec.DeserializeDisplaySectionRGB(args.Request.Data, ref recvDisplaySectionRGBByPixel);
                            // Same layout as SetDisplaySectionRGB, with the module fields read as
                            // pixel coordinates and no correction flag.
                            _setDisplaySectionRGBByPixelEventArgs.BegPixelCol = (int)recvDisplaySectionRGBByPixel.BegModCol;
                            _setDisplaySectionRGBByPixelEventArgs.BegPixelRow = (int)recvDisplaySectionRGBByPixel.BegModRow;
                            _setDisplaySectionRGBByPixelEventArgs.EndPixelCol = (int)recvDisplaySectionRGBByPixel.EndModCol;
                            _setDisplaySectionRGBByPixelEventArgs.EndPixelRow = (int)recvDisplaySectionRGBByPixel.EndModRow;
                            _setDisplaySectionRGBByPixelEventArgs.Red = (byte)recvDisplaySectionRGBByPixel.Red;
                            _setDisplaySectionRGBByPixelEventArgs.Green = (byte)recvDisplaySectionRGBByPixel.Green;
                            _setDisplaySectionRGBByPixelEventArgs.Blue = (byte)recvDisplaySectionRGBByPixel.Blue;
                            _setDisplaySectionRGBByPixelEventArgs.EventRes = 0;

                            OnSetDisplaySectionRGBByPixel(this, _setDisplaySectionRGBByPixelEventArgs);
                            result = _setDisplaySectionRGBByPixelEventArgs.EventRes;
                            break;
                        case LCTCommands.EnableCorrection:
                            // Boolean.Parse accepts "true" or "false" in any letter case, with
                            // surrounding spaces; other text throws FormatException, which
                            // OnRecvRequest answers as ParamParsingFailure.
                            _enableCorrectionEventArgs.EnableCorrection = Boolean.Parse(args.Request.Data);
                            _enableCorrectionEventArgs.EventRes = 0;

                            OnEnableCorrection(this, _enableCorrectionEventArgs);
                            result = _enableCorrectionEventArgs.EventRes;
                            break;
                        case LCTCommands.BrightDarkLineFixCoefUpload:
                            _brightDarkLineFixCoefUploadEventArgs.FilePath = args.Request.FilePath;
                            _brightDarkLineFixCoefUploadEventArgs.EventRes = 0;
                            // SendReply of the server chosen now is passed as the reply delegate,
                            // so the handler answers through the server that carried the request
                            // even if the choice changes later.
                            OnBrightDarkLineFixCoefUpload(this, _brightDarkLineFixCoefUploadEventArgs, args, GetManagerServer().SendReply);
                            // Returns before the closing reply, so the handler's reply is the only
                            // answer.
                            return;
                        // Each cancel command raises its event and returns, so HandleRecvRequest
                        // sends the client no reply for it.
                        case LCTCommands.CancelBrightDarkLineFixCoefUpload:
                            _cancelBrightDarkLineFixCoefUploadEventArgs.EventRes = 0;
                            OnCancelBrightDarkLineFixCoefUpload(this, _cancelBrightDarkLineFixCoefUploadEventArgs);
                            return;
                        case LCTCommands.CancelCommonCmnCoefUpload:
                            _cancelCommonCorrectionCoefUploadEventArgs.EventRes = 0;

                            OnCancelCommonCorrectionCoefUpload(this, _cancelCommonCorrectionCoefUploadEventArgs);
                            return;
                        case LCTCommands.CancelMultiLayerBrightCoefUpload:
                            _cancelMultiLayerBrightCoefUploadEventArgs.EventRes = 0;

                            OnCancelMultiLayerBrightCoefUpload(this, _cancelMultiLayerBrightCoefUploadEventArgs);
                            return;
                        case LCTCommands.SetBrightDarkLineFixState:
                            // Parsed like EnableCorrection, but the reply is left to the handler
                            // through the passed SendReply.
                            _setBrightDarkLineStateEventArgs.SetBrightDarkLineFixState = Boolean.Parse(args.Request.Data);
                            _setBrightDarkLineStateEventArgs.EventRes = 0;
                            OnSetBrightDarkLineFixState(this, _setBrightDarkLineStateEventArgs, args, GetManagerServer().SendReply);
                            return;
                        case LCTCommands.SolidBrightDarkLineFixState:
                            // The body is passed on unparsed; decoding the address text is up to
                            // the handler.
                            _solidBrightDarkLineFixStateEventArgs.SolidAddrInfo = args.Request.Data;
                            _solidBrightDarkLineFixStateEventArgs.EventRes = 0;
                            OnSolidBrightDarkLineFixState(this, _solidBrightDarkLineFixStateEventArgs, args, GetManagerServer().SendReply);
                            return;
                        case LCTCommands.SolidBrightDarkLineFixCoef:
                            // The body is passed on unparsed as the area description.
                            _solidBrightDarkLineFixCoefEventArgs.SolidAreaInfo = args.Request.Data;
                            _solidBrightDarkLineFixCoefEventArgs.EventRes = 0;
                            OnSolidBrightDarkLineFixCoef(this, _solidBrightDarkLineFixCoefEventArgs, args, GetManagerServer().SendReply);
                            return;
                        case LCTCommands.GetScannerFunctionInfos:
                            _getScannerFunctionInfosEventArgs.EventRes = 0;
                            // No request args reach this handler, so it cannot reply by serial
                            // number; HandleRecvRequest sends nothing either.
                            OnGetScannerFunctionInfos(this, _getScannerFunctionInfosEventArgs);
                            return;
                        case LCTCommands.GetGlobalBrightData:
                            _getGlobalBrightEventArgs.EventRes = 0;
                            OnGlobalBrightGet(this, _getGlobalBrightEventArgs);
                            return;
                        case LCTCommands.SetGlobalBrightValue:
                            // Int32.Parse allows surrounding spaces, so " 80 " gives 80, while
                            // "80%" throws FormatException.
                            _setGlobalBrightEventArgs.SetGlobalBrightValue = Int32.Parse(args.Request.Data);
                            _setGlobalBrightEventArgs.EventRes = 0;
                            OnSetBrightDarkLineFixState(this, _setGlobalBrightEventArgs, args, GetManagerServer().SendReply);
                            return;
                        case LCTCommands.GetScanBoardInfo:
                            _getScanBoardInfoEventArgs.EventRes = 0;
                            // Handlers in this group receive the request args and must send the
                            // reply, because these cases return.
                            GetScanBoardInfo(this, _getScanBoardInfoEventArgs, args);
                            return;
                        case LCTCommands.GetAllScreenInfo:
                            _getAllScreenInfoEventArgs.EventRes = 0;
                            GetAllScreenInfo(this, _getAllScreenInfoEventArgs, args);
                            return;
                        case LCTCommands.CoefCameraSeamRepair:
                            _cameraSeamRepairEventArgs.EventRes = 0;
                            _cameraSeamRepairEventArgs.CoefCamera = args.Request.Data;
                            OnCoefCameraSeamRepair(this, _cameraSeamRepairEventArgs, args);
                            return;
                        case LCTCommands.GetSwitchState:
                            _getSwitchStateEventArgs.EventRes = 0;
                            GetSwitchState(this, _getSwitchStateEventArgs, args);
                            return;
                        case LCTCommands.CM_GetGammaTable:
                            _getGammaTableEventArgs.EventRes = 0;
                            OnGetGammaTable(this, _getGammaTableEventArgs, args);
                            return;
                        case LCTCommands.CM_PointToPointDisplayScreen:
                            // The body is fields split by the codec's datagram separator:
                            // brightness, a DisplayColorType name or number, and
                            // "begCol,begRow,endCol,endRow".
                            temp = _datagramCodec.DataStringSplitByDataGramSeparator(args.Request.Data);
                            _pointToPointDisplayScreenEventArgs.Bright = byte.Parse(temp[0]);
                            _pointToPointDisplayScreenEventArgs.DisplayColorType = (DisplayColorType)Enum.Parse(typeof(DisplayColorType), temp[1]);
                            // RemoveEmptyEntries drops empty pieces, so "0,,0,63,31" still yields
                            // begin (0,0) and end (63,31). Fewer than four numbers throws
                            // IndexOutOfRangeException, which OnRecvRequest answers.
                            var strArray = temp[2].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            _pointToPointDisplayScreenEventArgs.PixelArea = new PixelArea2
                            {
                                BegPixelCol = Int32.Parse(strArray[0]),
                                BegPixelRow = Int32.Parse(strArray[1]),
                                EndPixelCol = Int32.Parse(strArray[2]),
                                EndPixelRow = Int32.Parse(strArray[3]),
                            };
                            _pointToPointDisplayScreenEventArgs.EventRes = 0;
                            OnPointToPointDisplayScreen(this, _pointToPointDisplayScreenEventArgs, args);
                            return;
                        case LCTCommands.CM_MonitorMulyiLayerBrightSplicingCoefUploadMode://image3.0亮度更正系数上传接口
                            // The coefficients arrive as a file, and only its path is passed on.
                            _multiLayerCorrectionCoefUploadEventArgs.FilePath = args.Request.FilePath;
                            _multiLayerCorrectionCoefUploadEventArgs.EventRes = 0;
                            OnMultiLayerCorrectionCoefUpload(this, _multiLayerCorrectionCoefUploadEventArgs, args);
                            return;
                        case LCTCommands.CM_SetMonitorMulyiLayerBrightSplicingCorrectionEnableState://image3.0亮度更正开关
                            // The switch is parsed as a long, so "1" gives 1; text that is not a
                            // number throws FormatException.
                            _setMultiLayerCorrectionStateEventArgs.State = long.Parse(args.Request.Data);
                            _setMultiLayerCorrectionStateEventArgs.EventRes = 0;
                            OnSetMultiLayerCorrectionState(this, _setMultiLayerCorrectionStateEventArgs, args);
                            return;
                        case LCTCommands.CM_SolidMonitorMulyiLayerBrightSplicingCorrectionStateMode://image3.0亮度更正固化
                            temp = _datagramCodec.DataStringSplitByDataGramSeparator(args.Request.Data);
                            // Only the first field is read, as a byte; a value above 255 throws
                            // OverflowException.
                            _solidMultiLayerCorrectionStateEventArgs.Type = byte.Parse(temp[0]);
                            _solidMultiLayerCorrectionStateEventArgs.EventRes = 0;
                            OnSolidMultiLayerCorrectionState(this, _solidMultiLayerCorrectionStateEventArgs, args);
                            return;
                        case LCTCommands.CM_SolidMonitorMulyiLayerBrightSplicingCorrectionCoefficientMode://image3.0亮度系数固化
                            _solidMultiLayerCorrectionCoefEventArgs.EventRes = 0;
                            OnSolidMultiLayerCorrectionCoef(this, _solidMultiLayerCorrectionCoefEventArgs, args);
                            return;
                        case LCTCommands.CM_SetMultiLayerBrightSplicingWorkEffectVisibleEnableState: //image3.0亮度系数校正开关
                            // Parsed like the multi-layer switch above, as a long from the whole
                            // body.
                            _setEffectSwitchStateEventArgs.State = long.Parse(args.Request.Data);
                            _setEffectSwitchStateEventArgs.EventRes = 0;
                            OnSetEffectSwitchState(this, _setEffectSwitchStateEventArgs, args);
                            return;
                        case LCTCommands.CP_HWDISPLAYSCREENRETURN: //切到屏显返回各个变量值
                            SystemLogCtrl.Debug("CP_HWDISPLAYSCREENRETURN >> args.Request.Data:" + args.Request.Data);
                            HWDisplayParameterTemp parameterTemp = new HWDisplayParameterTemp();
                            string[] strReturnMassage;
                            // The return screen expects exactly fourteen fields: two areas of x,
                            // y, width and height, each followed by red, green and blue.
                            bool returnSates = _datagramCodec.DataStringSplit(args.Request.Data, out strReturnMassage);
                            if (returnSates && strReturnMassage != null && strReturnMassage.Length == 14)
                            {
                                parameterTemp.PatternType = DisplayPatternType.DisplayPatternTypeReceive;
                                HWDisplayParameterReturn hWDisplayParameter = new HWDisplayParameterReturn();
                                // Rectangle takes x, y, width and height, so "10,20,64,32" selects
                                // 64 by 32 pixels starting at (10,20).
                                hWDisplayParameter.SelectArea = new Rectangle(int.Parse(strReturnMassage[0]), int.Parse(strReturnMassage[1]), int.Parse(strReturnMassage[2]), int.Parse(strReturnMassage[3]));
                                hWDisplayParameter.SelectRGBValue = new RGBComponentValue
                                {
                                    RedBrightValue = byte.Parse(strReturnMassage[4]),
                                    GreenBrightValue = byte.Parse(strReturnMassage[5]),
                                    BlueBrightValue = byte.Parse(strReturnMassage[6]),
                                };
                                hWDisplayParameter.MiddleArea = new Rectangle(int.Parse(strReturnMassage[7]), int.Parse(strReturnMassage[8]), int.Parse(strReturnMassage[9]), int.Parse(strReturnMassage[10]));
                                hWDisplayParameter.MiddleRGBValue = new RGBComponentValue
                                {
                                    RedBrightValue = byte.Parse(strReturnMassage[11]),
                                    GreenBrightValue = byte.Parse(strReturnMassage[12]),
                                    BlueBrightValue = byte.Parse(strReturnMassage[13])
                                };
                                parameterTemp.ReturnParameter = hWDisplayParameter;
                                _returnScreenDisplayEventArgs.ParameterTemp = parameterTemp;
                                _returnScreenDisplayEventArgs.EventRes = 0;
                            }
                            else
                            {
                                // A wrong field count still raises the event, with an empty
                                // parameter and DataParsingFailure, so the handler answers the
                                // failure.
                                _returnScreenDisplayEventArgs.ParameterTemp = parameterTemp;
                                _returnScreenDisplayEventArgs.EventRes = ReplyPackageResult.DataParsingFailure;
                            }
                            OnReturnScreenDisplay(this, _returnScreenDisplayEventArgs, args);
                            return;
                        case LCTCommands.CP_HWDISPLAYSCREENCHESSBOARD: //切到屏显棋盘格
                            string[] strChessboardMassage;
                            // Five fields: parity, "col,row,width,height", "cellWidth,cellHeight",
                            // "areaWidth,areaHeight" and "r,g,b".
                            strChessboardMassage = _datagramCodec.DataStringSplitByDataGramSeparator(args.Request.Data);
                            HWDisplayParameterTemp chessParameter = new HWDisplayParameterTemp();
                            chessParameter.PatternType = DisplayPatternType.DisplayPatternTypeChessboard;
                            HWDisplayParameterChessboard hWParameterChessboard = new HWDisplayParameterChessboard();
                            // Any integer is cast to OddAndEven, defined or not.
                            hWParameterChessboard.Odevity = (OddAndEven)int.Parse(strChessboardMassage[0]);
                            var areaArray = strChessboardMassage[1].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            hWParameterChessboard.SelectArea = new SelectArea
                            {
                                BegPixelCol = int.Parse(areaArray[0]),
                                BegPixelRow = int.Parse(areaArray[1]),
                                PixelWidth = int.Parse(areaArray[2]),
                                PixelHeight = int.Parse(areaArray[3]),
                            };

                            var sizeArray = strChessboardMassage[2].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            hWParameterChessboard.CheckerboardSize = new CheckerboardSize
                            {
                                Width = int.Parse(sizeArray[0]),
                                Height = int.Parse(sizeArray[1]),
                            };

                            var valueArray = strChessboardMassage[3].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            hWParameterChessboard.CheckerboardAreaNormal = new CheckerboardAreaNormal
                            {
                                AreaWidth = int.Parse(valueArray[0]),
                                AreaHeight = int.Parse(valueArray[1]),
                            };

                            // Colour levels are parsed as bytes; "256" throws OverflowException,
                            // which OnRecvRequest answers.
                            var colorArray = strChessboardMassage[4].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            hWParameterChessboard.RGBComponentValue = new RGBComponentValue
                            {
                                RedBrightValue = byte.Parse(colorArray[0]),
                                GreenBrightValue = byte.Parse(colorArray[1]),
                                BlueBrightValue = byte.Parse(colorArray[2])
                            };

                            chessParameter.ChessboardParameter = hWParameterChessboard;
                            _chessboardScreenDisplayEventArgs.ParameterTemp = chessParameter;
                            _chessboardScreenDisplayEventArgs.EventRes = 0;
                            OnChessboardScreenDisplay(this, _chessboardScreenDisplayEventArgs, args);
                            return;
                        case LCTCommands.CP_SCREENCHESSBOARDSUPPORT: //获取设备是否支持点屏
                            _getSupportChessboardScreenDisplayEventArgs.EventRes = 0;
                            OnSupportChessboardScreenDisplay(this, _getSupportChessboardScreenDisplayEventArgs);
                            // This case breaks, so the handler's EventRes is sent in the closing
                            // reply.
                            result = _getSupportChessboardScreenDisplayEventArgs.EventRes;
                            break;
                        case LCTCommands.CoefSolidToFlash:
                            coefSolidToFlashEventArgs.EventRes = 0;
                            // Convert.ToInt32 gives 0 for a null body and throws FormatException
                            // for text that is not a number.
                            coefSolidToFlashEventArgs.CoefModel = Convert.ToInt32(args.Request.Data);
                            OnCoefSolidToFlash(this, coefSolidToFlashEventArgs, args);
                            return;
                        case LCTCommands.CM_SUPPORT_HWDISPLAYSCREEN:
                            _getIsSupportModuleFlashArgs.EventRes = 0;
                            // The HW screen support query raises GetIsSupportModuleFlashEvent; the
                            // handler replies with the request args.
                            OnGetIsSupportModuleFlash(this, _getIsSupportModuleFlashArgs, args);
                            return;
                        case LCTCommands.GetST_SubPixInfo://image3.0子素材表初始化
                            sT_SubPixInfoEventArgs.EventRes = 0;
                            GetST_SubPixInfo(this, sT_SubPixInfoEventArgs, args);
                            // This case replies after the handler, with the handler's EventRes.
                            result = sT_SubPixInfoEventArgs.EventRes;
                            break;
                        case LCTCommands.HW_DisplaySubPixelParameterToScanBoard:
                            _hWDisplaySubPixelParameterPatternEvent.EventRes = 0;
                            _hWDisplaySubPixelParameterPatternEvent.ParameterTemp = new HWDisplayParameterTemp();
                            // Json.NET deserializes the body; malformed JSON throws a
                            // JsonException subclass, which OnRecvRequest answers as
                            // ParamParsingFailure.
                            _hWDisplaySubPixelParameterPatternEvent.ParameterTemp.HWDisplaySubPixelParameterPattern = (HWDisplaySubPixelParameterPattern)Newtonsoft.Json.JsonConvert.DeserializeObject(args.Request.Data, typeof(HWDisplaySubPixelParameterPattern));
                            OnHWDisplaySubPixelParameter(this, _hWDisplaySubPixelParameterPatternEvent);
                            // The handler gets no request args, and the closing reply carries
                            // result as set at the top of the method.
                            break;
                        case LCTCommands.HW_DisplaySubPixelParameter2ToScanBoard:
                            _hWDisplaySubPixelParameterChessboardEvent.EventRes = 0;
                            _hWDisplaySubPixelParameterChessboardEvent.ParameterTemp = new HWDisplayParameterTemp();
                            _hWDisplaySubPixelParameterChessboardEvent.ParameterTemp.HWDisplaySubPixelParameterChessboard = (HWDisplaySubPixelParameterChessboard)Newtonsoft.Json.JsonConvert.DeserializeObject(args.Request.Data, typeof(HWDisplaySubPixelParameterChessboard));
                            OnHWDisplaySubPixelParameter(this, _hWDisplaySubPixelParameterChessboardEvent);
                            break;
                        case LCTCommands.HW_DisplayCalcubThreeSignAction:
                            _hWDisplayCalcubThreeSignEvent.EventRes = 0;
                            // The flag is written each time; there is no path that raises this
                            // event with false.
                            _hWDisplayCalcubThreeSignEvent.isCalcubThreeSign = true;
                            OnHWDisplaySubPixelParameter(this, _hWDisplayCalcubThreeSignEvent);
                            break;
                        case LCTCommands.CM_IntervalPointDisplayScreen:
                            // Five fields: brightness, colour, a start point "x,y", an interval
                            // "dx,dy" and a pixel area "begCol,begRow,endCol,endRow".
                            temp = _datagramCodec.DataStringSplitByDataGramSeparator(args.Request.Data);

                            _intervalPointDisplayScreenEventArgs.Bright = byte.Parse(temp[0]);
                            _intervalPointDisplayScreenEventArgs.DisplayColorType = (DisplayColorType)Enum.Parse(typeof(DisplayColorType), temp[1]);
                            var startPoint = temp[2].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            _intervalPointDisplayScreenEventArgs.StartPoint = new Point(int.Parse(startPoint[0]), int.Parse(startPoint[1]));
                            var intervalPixels = temp[3].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            // The interval is stored as a Point: "4,2" gives a step of 4 columns
                            // and 2 rows.
                            _intervalPointDisplayScreenEventArgs.IntervalPixels = new Point(int.Parse(intervalPixels[0]), int.Parse(intervalPixels[1]));
                            var pixelArea = temp[4].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            _intervalPointDisplayScreenEventArgs.PixelArea = new PixelArea2
                            {
                                BegPixelCol = Int32.Parse(pixelArea[0]),
                                BegPixelRow = Int32.Parse(pixelArea[1]),
                                EndPixelCol = Int32.Parse(pixelArea[2]),
                                EndPixelRow = Int32.Parse(pixelArea[3]),
                            };
                            _intervalPointDisplayScreenEventArgs.EventRes = 0;
                            OnIntervalPointDisplayScreen(this, _intervalPointDisplayScreenEventArgs, args);
                            return;
                        case LCTCommands.CM_GetMulyiLayerBrightSplicingRectCoefUploadMode:
                            _getCorrectionUploadLayersEventArgs.EventRes = 0;
                            // The upload-layers query carries no body data; the handler replies
                            // with the request args.
                            GetCorrectionUploadLayers(this, _getCorrectionUploadLayersEventArgs, args);

                            return;
                        case LCTCommands.CM_GetDeviceFitTopInfo:
                            _getModuleTopologyInfoEventArgs.EventRes = 0;
                            OnGetModuleTopologyInfo(this, _getModuleTopologyInfoEventArgs, args);
                            return;
                        case LCTCommands.CM_GetIsModuleFlashSupport:
                            _getIsModuleFlashSupportArgs.EventRes = 0;
                            OnGetIsModuleFlashSupport(this, _getIsModuleFlashSupportArgs, args);
                            return;
                        case LCTCommands.CM_EnableNetCorrectDLL:
                            // Parsed like EnableCorrection; the closing reply carries the
                            // handler's EventRes.
                            _enable2053IPCoreEventArgs.IsEnable = Boolean.Parse(args.Request.Data);
                            _enable2053IPCoreEventArgs.EventRes = 0;
                            OnEnable2053IPCore(this, _enable2053IPCoreEventArgs);
                            result = _enable2053IPCoreEventArgs.EventRes;
                            break;

                        #endregion

                        #region 获取控制器主程序版本
                        case LCTCommands.CM_GetControllerVersion:
                            // A fresh args object per request, so no earlier version string can
                            // leak into this reply.
                            GetControllerVersionEventArgs getControllerVersionEventArgs = new GetControllerVersionEventArgs();

                            OnGetControllerVersionEvent(this, getControllerVersionEventArgs);

                            // The controller version is sent as the reply body, with the handler's
                            // EventRes as the result byte.
                            ReplyPackage returnUseModeMessage = new ReplyPackage(args.Request.ClientId, args.Request.SerialNumber,
                                (byte)getControllerVersionEventArgs.EventRes, getControllerVersionEventArgs.ControllerVersion);
                            GetManagerServer().SendReply(returnUseModeMessage);


                            return;
                        #endregion

                        case LCTCommands.CM_SetCorrectionScreenIndex:
                            int screenIndex;

                            // A body that is not an integer skips the handler and is answered
                            // ParamParsingFailure.
                            if (Int32.TryParse(args.Request.Data, out screenIndex))
                            {
                                _setCorrectionScreenIndexEventArgs.CorrectionScreenIndex = screenIndex;
                                _setCorrectionScreenIndexEventArgs.EventRes = 0;

                                OnSetCorrectionScreenIndex(this, _setCorrectionScreenIndexEventArgs);
                            }
                            else
                            {
                                _setCorrectionScreenIndexEventArgs.EventRes = ReplyPackageResult.ParamParsingFailure;
                            }
                            result = _setCorrectionScreenIndexEventArgs.EventRes;
                            break;

                        case LCTCommands.SetCorrectionScreenName:
                            // An empty name is refused without raising the event.
                            if (!string.IsNullOrEmpty(args.Request.Data))
                            {
                                _setCorrectionScreenNameEventArgs.CorrectionScreenName = args.Request.Data;
                                _setCorrectionScreenNameEventArgs.EventRes = 0;
                                OnSetCorrectionScreenName(this, _setCorrectionScreenNameEventArgs);
                            }
                            else
                            {
                                _setCorrectionScreenNameEventArgs.EventRes = ReplyPackageResult.ParamParsingFailure;
                            }
                            result = _setCorrectionScreenNameEventArgs.EventRes;
                            break;

                        #region 获取屏体信息
                        case LCTCommands.GetDisplayCount:
                            _getDisplayCountEventArgs.EventRes = 0;
                            OnGetDisplayCount(this, _getDisplayCountEventArgs);
                            result = _getDisplayCountEventArgs.EventRes;

                            // The count is sent as decimal text in a direct reply; the closing
                            // reply is skipped by the return.
                            ReplyPackage displayCountReply = new ReplyPackage(args.Request.ClientId, args.Request.SerialNumber,
                                (byte)result, _getDisplayCountEventArgs.DisplayCount.ToString());
                            GetManagerServer().SendReply(displayCountReply);
                            return;
                        case LCTCommands.GetDisplayCountNew:
                            _getDisplayCountNewEventArgs.EventRes = 0;
                            OnGetDisplayCountNew(this, _getDisplayCountNewEventArgs);
                            result = _getDisplayCountNewEventArgs.EventRes;

                            // The list is sent as JSON, so the client decodes an array of screen
                            // names.
                            ReplyPackage displayCountNewReply = new ReplyPackage(args.Request.ClientId, args.Request.SerialNumber,
                                (byte)result, _datagramCodec.GetJsonSerialization<List<string>>(_getDisplayCountNewEventArgs.DisplayList));
                            GetManagerServer().SendReply(displayCountNewReply);
                            return;
                        case LCTCommands.GetDisplayInfo:
                            // Errors here are caught locally: they are logged and no reply is
                            // sent, so OnRecvRequest's failure reply is not reached for this
                            // command.
                            try
                            {
                                SystemLogCtrl.Debug("中间库收到屏体信息请求");
                                int displayIndex;
                                if (Int32.TryParse(args.Request.Data, out displayIndex))
                                {
                                    DisplayScreenInfo displayScreenInfo = new DisplayScreenInfo();
                                    displayScreenInfo.Index = displayIndex;
                                    _getDisplayInfoEventArgs.DisplayInfo = displayScreenInfo;
                                    _getDisplayInfoEventArgs.EventRes = 0;
                                    OnGetDisplayInfo(this, _getDisplayInfoEventArgs);
                                }
                                else
                                {
                                    _getDisplayInfoEventArgs.EventRes = ReplyPackageResult.ParamParsingFailure;
                                }
                                result = _getDisplayInfoEventArgs.EventRes;
                                SystemLogCtrl.Debug("中间库屏体信息收集完成");

                                // The reply carries the DisplayInfo held in the args, on the
                                // failure branch as well.
                                ReplyPackage displayInfoReply = new ReplyPackage(args.Request.ClientId, args.Request.SerialNumber,
                                    (byte)result, _datagramCodec.SerializeDisplayScreenInfo(_getDisplayInfoEventArgs.DisplayInfo));
                                GetManagerServer().SendReply(displayInfoReply);
                                SystemLogCtrl.Debug("中间库屏体信息发送完成");
                            }
                            catch (Exception ex)
                            {
                                SystemLogCtrl.Error(ex.ToString());
                            }
                            return;
                        case LCTCommands.GetDisplayComPort:
                            int comPortIndex;
                            if (Int32.TryParse(args.Request.Data, out comPortIndex))
                            {
                                _getDisplayComPortEventArgs.ScreenIndex = comPortIndex;
                                _getDisplayComPortEventArgs.EventRes = 0;
                                OnGetDisplayComPort(this, _getDisplayComPortEventArgs);
                            }
                            else
                            {
                                _getDisplayComPortEventArgs.EventRes = ReplyPackageResult.ParamParsingFailure;
                            }
                            result = _getDisplayComPortEventArgs.EventRes;

                            // ComPort is sent as a JSON string, quotes included.
                            ReplyPackage comPortReply = new ReplyPackage(args.Request.ClientId, args.Request.SerialNumber,
                                (byte)result, _datagramCodec.GetJsonSerialization<string>(_getDisplayComPortEventArgs.ComPort));
                            GetManagerServer().SendReply(comPortReply);
                            return;
                        case LCTCommands.GetDisplayInfoNew:
                            // The screen name is the whole body, and an empty body is refused
                            // without raising the event.
                            if (!string.IsNullOrEmpty(args.Request.Data))
                            {
                                DisplayCombScreenInfo combScreenInfo = new DisplayCombScreenInfo();
                                combScreenInfo.ScreenName = args.Request.Data;
                                _getDisplayInfoNewEventArgs.DisplayInfo = combScreenInfo;
                                _getDisplayInfoNewEventArgs.EventRes = 0;
                                OnGetDisplayInfoNew(this, _getDisplayInfoNewEventArgs);
                            }
                            else
                            {
                                _getDisplayInfoNewEventArgs.EventRes = ReplyPackageResult.ParamParsingFailure;
                            }
                            result = _getDisplayInfoNewEventArgs.EventRes;

                            ReplyPackage displayInfoNewReply = new ReplyPackage(args.Request.ClientId, args.Request.SerialNumber,
                                (byte)result, _datagramCodec.GetJsonSerialization<DisplayCombScreenInfo>(_getDisplayInfoNewEventArgs.DisplayInfo));
                            GetManagerServer().SendReply(displayInfoNewReply);
                            return;
                        #endregion

                        #region 固化与快速调线
                        case LCTCommands.SolidifyScan:
                            _solidifyEventArgs.EventRes = 0;
                            // The codec writes the decoded fields straight into the shared args
                            // through ref, after EventRes was reset.
                            _datagramCodec.DeserializeSolidifyScanInfo(args.Request.Data, ref _solidifyEventArgs);
                            OnSolidify(this, _solidifyEventArgs);
                            result = _solidifyEventArgs.EventRes;
                            break;
                        case LCTCommands.QuicklyAdjustLines:
                            Rectangle adjustArea;
                            ushort[] adjustData;
                            // The area and data decode together; if either fails, the handler is
                            // not raised.
                            if (_datagramCodec.DeserializeQuicklyAdjustLinesInfo(args.Request.Data, out adjustArea, out adjustData))
                            {
                                _quicklyAdjustLinesEventArgs.EventRes = 0;
                                _quicklyAdjustLinesEventArgs.AreaScreen = adjustArea;
                                _quicklyAdjustLinesEventArgs.Data = adjustData;
                                QuicklyAdjustLinesCallBack(this, _quicklyAdjustLinesEventArgs);
                            }
                            else
                            {
                                _quicklyAdjustLinesEventArgs.EventRes = ReplyPackageResult.ParamParsingFailure;
                            }
                            result = _quicklyAdjustLinesEventArgs.EventRes;
                            break;
                        #endregion

                        case LCTCommands.SetUploadCoefsMode:
                            int modeType = 0;
                            SetUploadCoefsModeEventArgs setUploadCoefsModeEventArgs = new SetUploadCoefsModeEventArgs();
                            // The result starts as the fresh args' default EventRes and is
                            // replaced by the handler's value or by ParamParsingFailure.
                            result = setUploadCoefsModeEventArgs.EventRes;
                            if (Int32.TryParse(args.Request.Data, out modeType))
                            {
                                setUploadCoefsModeEventArgs.ModeType = modeType;
                                OnSetUploadCoefsMode(this, setUploadCoefsModeEventArgs);
                                result = setUploadCoefsModeEventArgs.EventRes;
                            }
                            else
                            {
                                result = ReplyPackageResult.ParamParsingFailure;
                            }
                            break;

                        #region 设置厂家设置上传闪存间隔时间
                        case LCTCommands.GetFlashDelayTime:
                            int delayIndex;
                            // The index must be an integer; otherwise the handler is skipped and
                            // ParamParsingFailure is the reply's result.
                            if (Int32.TryParse(args.Request.Data, out delayIndex))
                            {
                                _delayTimeEventArgsEventArgs.Index = delayIndex;
                                OnGetModeDelayTimeEvent(this, _delayTimeEventArgsEventArgs);
                            }
                            else
                            {
                                _delayTimeEventArgsEventArgs.EventRes = ReplyPackageResult.ParamParsingFailure;
                            }
                            result = _delayTimeEventArgsEventArgs.EventRes;

                            // DelayTime goes back as decimal text in a direct reply.
                            ReplyPackage delayTimeReply = new ReplyPackage(args.Request.ClientId, args.Request.SerialNumber,
                                (byte)result, _delayTimeEventArgsEventArgs.DelayTime.ToString());
                            GetManagerServer().SendReply(delayTimeReply);
                            return;
                        case LCTCommands.GetWaitTime:
                            MaxWaitTimeInfo waitTimeInfo = _datagramCodec.GetDeJsonSerialization<MaxWaitTimeInfo>(args.Request.Data);
                            GetWaitTimeEventArgs getWaitTimeEventArgs = new GetWaitTimeEventArgs();
                            getWaitTimeEventArgs.WaitTimeInfo = waitTimeInfo;
                            // Stays 60000 only when the JSON decodes to null; otherwise the
                            // subscriber's answer replaces it, or -1 when there is none.
                            int waitTime = 60000;
                            if (waitTimeInfo != null)
                            {
                                waitTime = OnWaitTimeEvent(this, getWaitTimeEventArgs);
                            }
                            result = ReplyPackageResult.Successful;

                            // The body is the wait time and wait type joined by a comma.
                            ReplyPackage waitTimeReply = new ReplyPackage(args.Request.ClientId, args.Request.SerialNumber,
                                (byte)result, string.Format("{0},{1}", waitTime, waitTimeInfo.WaitType));
                            GetManagerServer().SendReply(waitTimeReply);
                            return;
                        #endregion

                        case LCTCommands.DisplayTextToScreen:
                            DisplayTextToScreenEventArgs displayTextToScreenEventArgs = new DisplayTextToScreenEventArgs();
                            // A body that decodes to null is refused with ParamParsingFailure and
                            // no event.
                            DisplayScreenTextInfo screenTextInfo = _datagramCodec.GetDeJsonSerialization<DisplayScreenTextInfo>(args.Request.Data);
                            if (screenTextInfo != null)
                            {
                                displayTextToScreenEventArgs.ScreenTextInfo = screenTextInfo;
                                NotifyDisplayTextToScreenEvent(this, displayTextToScreenEventArgs);
                                result = displayTextToScreenEventArgs.EventRes;
                            }
                            else
                            {
                                result = ReplyPackageResult.ParamParsingFailure;
                            }
                            break;

                        case LCTCommands.SetCustomBitmap:
                            Rectangle drawArea;
                            CustomBMShowMode showMode;
                            // The body holds the draw area and show mode, while the bitmap itself
                            // arrives as the received file.
                            if (_datagramCodec.DeserialCustomBitmapAddInfo(args.Request.Data, out drawArea, out showMode))
                            {
                                SetCustomBitmapEventArgs setCustomBitmapEventArgs = new SetCustomBitmapEventArgs();
                                setCustomBitmapEventArgs.DrawArea = drawArea;
                                setCustomBitmapEventArgs.BitmapFileName = args.Request.FilePath;
                                setCustomBitmapEventArgs.ShowMode = showMode;
                                OnSetCustomBitmapEvent(this, setCustomBitmapEventArgs);
                                result = setCustomBitmapEventArgs.EventRes;
                            }
                            else
                            {
                                result = ReplyPackageResult.ParamParsingFailure;
                            }
                            break;

                        #region 整屏预观相关
                        case LCTCommands.SetReloadCoefficients:
                            Rectangle reloadArea;
                            // The reload area must decode from the body, or the handler is
                            // skipped.
                            if (_datagramCodec.DeserialReloadCoefficients(args.Request.Data, out reloadArea))
                            {
                                SetReloadCoefficientsEventArgs setReloadCoefficientsEventArgs = new SetReloadCoefficientsEventArgs();
                                setReloadCoefficientsEventArgs.AreaReload = reloadArea;
                                OnSetReloadCoefficientEvent(this, setReloadCoefficientsEventArgs);
                                result = setReloadCoefficientsEventArgs.EventRes;
                            }
                            else
                            {
                                result = ReplyPackageResult.ParamParsingFailure;
                            }
                            break;
                        #endregion

                        #region 普通点修
                        case LCTCommands.SetCorrectModePixel:
                            bool isEnableCorrect = false;
                            long correctMode = 0;
                            bool isChromaLowGray = true;
                            // All three values come from one decode; a failed decode means no
                            // event and ParamParsingFailure.
                            if (_datagramCodec.DeserialCorrectMode(args.Request.Data, out isEnableCorrect, out correctMode, out isChromaLowGray))
                            {
                                SetCorrectModePixelEventArgs setCorrectModePixelEventArgs = new SetCorrectModePixelEventArgs();
                                setCorrectModePixelEventArgs.CorrectMode = correctMode;
                                setCorrectModePixelEventArgs.IsEnableCorrect = isEnableCorrect;
                                setCorrectModePixelEventArgs.IsChromaCorrentionLowGray = isChromaLowGray;
                                OnSetCorrectModePixelEvent(this, setCorrectModePixelEventArgs);
                                result = setCorrectModePixelEventArgs.EventRes;
                            }
                            else
                            {
                                result = ReplyPackageResult.ParamParsingFailure;
                            }
                            break;
                        case LCTCommands.SetLowlumCorrectModePixel:
                            bool lowEnableCorrect = false;
                            long lowCorrectMode = 0;
                            Rectangle lowReadArea = new Rectangle();
                            // The area form is tried first. A body that also holds a read area
                            // goes to the card event, one without an area goes to the plain
                            // low-luminance event, and anything else is ParamParsingFailure.
                            if (_datagramCodec.DeserialCorrectMode(args.Request.Data, out lowReadArea, out lowEnableCorrect, out lowCorrectMode))
                            {
                                SetLowCorrectModePixelEventArgs setLowCorrectModePixelEventArgs = new SetLowCorrectModePixelEventArgs();
                                setLowCorrectModePixelEventArgs.CorrectMode = lowCorrectMode;
                                setLowCorrectModePixelEventArgs.IsEnableCorrect = lowEnableCorrect;
                                setLowCorrectModePixelEventArgs.AreaRead = lowReadArea;
                                OnSetLowlumCorrectCardModePixelEvent(this, setLowCorrectModePixelEventArgs);
                                result = setLowCorrectModePixelEventArgs.EventRes;
                            }
                            else if (_datagramCodec.DeserialCorrectMode(args.Request.Data, out lowEnableCorrect, out lowCorrectMode))
                            {
                                SetCorrectModePixelEventArgs setLowlumCorrectModePixelEventArgs = new SetCorrectModePixelEventArgs();
                                setLowlumCorrectModePixelEventArgs.CorrectMode = lowCorrectMode;
                                setLowlumCorrectModePixelEventArgs.IsEnableCorrect = lowEnableCorrect;
                                OnSetLowlumCorrectModePixelEvent(this, setLowlumCorrectModePixelEventArgs);
                                result = setLowlumCorrectModePixelEventArgs.EventRes;
                            }
                            else
                            {
                                result = ReplyPackageResult.ParamParsingFailure;
                            }
                            break;
                        case LCTCommands.GetRectAverCoefs:
                            Rectangle averArea;
                            // The area must decode before the averages are requested; the averages
                            // go back later through NotifyRectAverCoefs.
                            if (_datagramCodec.DeserialGetRectAverCoefs(args.Request.Data, out averArea))
                            {
                                GetRectAverCoefsEventArgs getRectAverCoefsEventArgs = new GetRectAverCoefsEventArgs();
                                getRectAverCoefsEventArgs.AreaRead = averArea;
                                OnGetRectAverCoefsEvent(this, getRectAverCoefsEventArgs);
                                result = getRectAverCoefsEventArgs.EventRes;
                            }
                            else
                            {
                                result = ReplyPackageResult.ParamParsingFailure;
                            }
                            break;
                        #endregion

                        #region 模组FLASH操作
                        case LCTCommands.ModuleFlashOperation:
                            ModuleFlashOperation moduleOperation;
                            // The plain form carries only the operation, so Area, CheckSum and
                            // CoefType are left at their defaults in this fresh args object.
                            if (_datagramCodec.DeserialModelFlashOperation(args.Request.Data, out moduleOperation))
                            {
                                ModuleFlashOperationEventArgs moduleFlashOperationEventArgs = new ModuleFlashOperationEventArgs();
                                moduleFlashOperationEventArgs.ModuleOperation = moduleOperation;
                                OnModuleFlashOperationEvent(this, moduleFlashOperationEventArgs);
                                result = moduleFlashOperationEventArgs.EventRes;
                            }
                            else
                            {
                                result = ReplyPackageResult.ParamParsingFailure;
                            }
                            break;
                        case LCTCommands.ModuleFlashOperationRect:
                            Rectangle rectArea = new Rectangle();
                            ModuleFlashOperation rectOperation;
                            ushort checkSum = 0;
                            CoefType coefType;
                            // The Rect form decodes an area, operation, checksum and coefficient
                            // type together before raising the same event as the plain form.
                            if (_datagramCodec.DeserialModelFlashOperationRect(args.Request.Data, out rectArea, out rectOperation, out checkSum, out coefType))
                            {
                                ModuleFlashOperationEventArgs moduleFlashRectEventArgs = new ModuleFlashOperationEventArgs();
                                moduleFlashRectEventArgs.ModuleOperation = rectOperation;
                                moduleFlashRectEventArgs.Area = rectArea;
                                moduleFlashRectEventArgs.CheckSum = checkSum;
                                moduleFlashRectEventArgs.CoefType = coefType;
                                OnModuleFlashOperationEvent(this, moduleFlashRectEventArgs);
                                result = moduleFlashRectEventArgs.EventRes;
                            }
                            else
                            {
                                result = ReplyPackageResult.ParamParsingFailure;
                            }
                            break;
                        #endregion

                        #region 622使用模式

                        #region 获取当前模式
                        case LCTCommands.GetCurrentUseMode:

                            _getCurrentScreenModeEventArgs.EventRes = 0;
                            OnCurrentScreenMode(this, _getCurrentScreenModeEventArgs);
                            result = _getCurrentScreenModeEventArgs.EventRes;

                            // UseMode is sent as its ToString in a direct reply.
                            ReplyPackage returnCurrentUseModeMessage = new ReplyPackage(args.Request.ClientId, args.Request.SerialNumber,
                                (byte)result, _getCurrentScreenModeEventArgs.UseMode.ToString());
                            GetManagerServer().SendReply(returnCurrentUseModeMessage);


                            return;

                        #endregion

                        #region 获取首台模组参数
                        case LCTCommands.GetFirstScannerID:

                            ScannerIDEventArgs scannerIDEventArgs = new ScannerIDEventArgs();
                            OnGetFirstScannerID(this, scannerIDEventArgs);

                            // The codec packs the validity flag, mode id and GUID into the reply
                            // body.
                            ReplyPackage returnFirstScannerIDMessage = new ReplyPackage(args.Request.ClientId, args.Request.SerialNumber,
                                (byte)scannerIDEventArgs.EventRes, _datagramCodec.SerialFirstScannerIDData(scannerIDEventArgs.IsValid,
                                scannerIDEventArgs.UserModeID, scannerIDEventArgs.ScannerGUID));

                            GetManagerServer().SendReply(returnFirstScannerIDMessage);

                            return;

                        #endregion

                        #region 通知settting开启Hw屏显开关
                        case LCTCommands.NOTIFY_HWDisplayScreen:
                            NotifyHWDisplayScreenEventArgs notifyHWDisplayScreenEventArgs = new NotifyHWDisplayScreenEventArgs();
                            OnNotifyHWDisplayScreen(this, notifyHWDisplayScreenEventArgs);
                            // Nothing is decoded from the body; the handler's EventRes goes back
                            // in the closing reply.
                            result = notifyHWDisplayScreenEventArgs.EventRes;
                            break;
                        #endregion

                        #region 设置首台模组参数
                        case LCTCommands.SetFirstScannerID:

                            ScannerIDEventArgs setScannerIDEventArgs = new ScannerIDEventArgs();

                            bool isValid = false;
                            string screenModeID = "";
                            Guid scanGUID = Guid.Empty;

                            // All three values must decode, or the handler is skipped and
                            // ParamParsingFailure is sent.
                            if (_datagramCodec.DeserialFirstScannerIDData(args.Request.Data, out isValid, out screenModeID, out scanGUID))
                            {
                                setScannerIDEventArgs.IsValid = isValid;
                                setScannerIDEventArgs.UserModeID = screenModeID;
                                setScannerIDEventArgs.ScannerGUID = scanGUID;

                                OnSetFirstScannerID(this, setScannerIDEventArgs);
                                result = setScannerIDEventArgs.EventRes;
                            }
                            else
                            {
                                result = ReplyPackageResult.ParamParsingFailure;
                            }
                            break;

                        #endregion

                        #region 通知远程关闭画面

                        case LCTCommands.GetDVIConnectRes:

                            _getDVIConnectResEventArgs.EventRes = 0;
                            // An empty body is refused; otherwise the JSON is decoded into a
                            // Rectangle before the raise.
                            if (String.IsNullOrEmpty(args.Request.Data))
                                result = ReplyPackageResult.ParamParsingFailure;
                            else
                            {
                                _getDVIConnectResEventArgs.Rect = _datagramCodec.GetDeJsonSerialization<Rectangle>(args.Request.Data);
                                OnGetDVIConnectResEvent(this, _getDVIConnectResEventArgs);
                                result = _getDVIConnectResEventArgs.EventRes;
                            }

                            break;
                        #endregion
                        #region 开启/关闭622模组
                        case LCTCommands.ScreenOperationMode:
                            // Enum.IsDefined with a string matches member names exactly, so the
                            // body must be a name in the right case; a numeric text is not a name
                            // and is refused.
                            if (Enum.IsDefined(typeof(ScreenOperationMode), args.Request.Data))
                            {
                                _setCurrentScreenUseModeEventArgs.ScreenOperationModeValue = (ScreenOperationMode)Enum.Parse(typeof(ScreenOperationMode), args.Request.Data.ToString());
                                OnSetCurrentScreenUseModeEvent(this, _setCurrentScreenUseModeEventArgs);
                                _setCorrectionScreenIndexEventArgs.EventRes = 0;
                            }
                            else
                            {
                                _setCorrectionScreenIndexEventArgs.EventRes = ReplyPackageResult.ParamParsingFailure;
                            }
                            result = _setCurrentScreenUseModeEventArgs.EventRes;
                            break;
                        #endregion

                        #region gamma设置
                        case LCTCommands.CM_SET_HWSCREEN_PARAMETER:
                            // Only a non-null decode raises the event; null gives
                            // ParamParsingFailure.
                            HWDisplayParameterTemp setting_Parameter = _datagramCodec.GetDeJsonSerialization<HWDisplayParameterTemp>(args.Request.Data);
                            if (setting_Parameter != null)
                            {
                                _setHWDisplayScreenEventArgs.HWParameter = setting_Parameter;
                                _setHWDisplayScreenEventArgs.EventRes = 0;
                                OnSetHWDisplayScreenEvent(this, _setHWDisplayScreenEventArgs);
                            }
                            else
                            {
                                _setHWDisplayScreenEventArgs.EventRes = ReplyPackageResult.ParamParsingFailure;
                            }
                            result = _setHWDisplayScreenEventArgs.EventRes;
                            break;

                        #endregion
                        #endregion
                        case LCTCommands.GAMMA_TABLE_RESULT:
                            GammaInfo info = new GammaInfo();
                            // The GammaInfo built on the line above is replaced by the decoded
                            // value before the raise.
                            info = _datagramCodec.GetDeJsonSerialization<GammaInfo>(args.Request.Data);
                            GammaInfoArgs gammaInfoArgs = new GammaInfoArgs();
                            gammaInfoArgs.GamaInfo = info;
                            OnSetGamma(this, gammaInfoArgs);
                            result = gammaInfoArgs.EventRes;
                            break;
                        case LCTCommands.SetMrvID:
                            SetMrvIDEvenArgs mrvIDEvenArgs = new SetMrvIDEvenArgs();
                            // The DisplayScreenInfo is decoded from JSON and handed over in a
                            // fresh args object.
                            mrvIDEvenArgs.DisplayScreenInfo = _datagramCodec.GetDeJsonSerialization<DisplayScreenInfo>(args.Request.Data);
                            this.SetMrvIDEvent(this, mrvIDEvenArgs);
                            result = mrvIDEvenArgs.EventRes;
                            break;
                        #region  新增模组插卡信息查询协议-主动获取
                        case LCTCommands.GetScanBdPosInfo:
                            Rectangle rectangle;
                            // A rectangle that does not decode sets EventRes to Failed and leaves
                            // SelectRectangle unwritten; the event is raised either way.
                            if (_datagramCodec.DeserializeScanBdPosInfo(args.Request.Data, out rectangle))
                            {
                                _getMrvIDEvenArgs.SelectRectangle = rectangle;
                            }
                            else
                            {
                                _getMrvIDEvenArgs.EventRes = ReplyPackageResult.Failed;
                            }
                            OnGetMrvID(this, _getMrvIDEvenArgs, args);
                            break;
                        #endregion

                        case (LCTCommands.EyesTransmission):
                            PassthroughPackEventArgs passthroughPackEventArgs = new PassthroughPackEventArgs();
                            passthroughPackEventArgs.PassthroughPack = _datagramCodec.GetDeJsonSerialization<PassthroughPack>(args.Request.Data);
                            // Operate code 1 writes and 0 reads; any other code raises neither
                            // event, and the closing reply is Successful.
                            if (args.Request.OperateCode == 1)
                            {
                                SendPassthroughDataEvent(this, passthroughPackEventArgs);
                                result = passthroughPackEventArgs.EventRes;
                            }
                            else if (args.Request.OperateCode == 0)
                            {
                                ReadPassthroughDataEvent(this, passthroughPackEventArgs);
                                result = passthroughPackEventArgs.EventRes;
                            }
                            break;

                        case LCTCommands.GetDeviceType:
                            GetDeviceTypeEventArgs getDeviceTypeEventArgs = new GetDeviceTypeEventArgs();
                            OnGetDeviceTypeEvent(this, getDeviceTypeEventArgs);
                            // ConType goes back as its ToString in a direct reply.
                            ReplyPackage deviceTypeReply = new ReplyPackage(args.Request.ClientId, args.Request.SerialNumber,
                                (byte)getDeviceTypeEventArgs.EventRes, getDeviceTypeEventArgs.ConType.ToString());
                            GetManagerServer().SendReply(deviceTypeReply);
                            break;
                        case LCTCommands.GetDeviceWaitTime:
                            GetDeviceWaitTimeEventArgs getDeviceWaitTimeEventArgs = new GetDeviceWaitTimeEventArgs();
                            OnGetDeviceWaitTimeEvent(this, getDeviceWaitTimeEventArgs);
                            // WaitTime goes back as decimal text in a direct reply.
                            ReplyPackage deviceWaitTimeReply = new ReplyPackage(args.Request.ClientId, args.Request.SerialNumber,
                                (byte)getDeviceWaitTimeEventArgs.EventRes, getDeviceWaitTimeEventArgs.WaitTime.ToString());
                            GetManagerServer().SendReply(deviceWaitTimeReply);
                            break;

                        #region 设置校正模式
                        case LCTCommands.CorrectionMode:
                            // C# out-variable declarations receive the open flag and device type
                            // from the codec.
                            _datagramCodec.DeserializeCorrectionModeInfo(args.Request.Data, out bool isOpen, out DeviceType devicetype);
                            var arg_1 = new SetCorrectionModeEventArgs();

                            arg_1.IsOpen = isOpen;
                            arg_1.Devicetype = devicetype;
                            arg_1.EventRes = 0;

                            // The handler runs on a thread-pool task, and the reply below is sent
                            // without waiting for it; NotifyCorrectionModeSendResult sends a later
                            // request under the same command.
                            Task.Factory.StartNew(() =>
                            {
                                SetCorrectionMode(this, arg_1);
                            });
                            ReplyPackage returnCorrectionMode = new ReplyPackage(args.Request.ClientId, args.Request.SerialNumber,
                                 (byte)arg_1.EventRes, "");
                            GetManagerServer().SendReply(returnCorrectionMode);
                            return;
                        #endregion      
                        #region 储存修正参数
                        case LCTCommands.GetCorrectionConfig:
                            var arg = new GetCorrectionConfigEventArgs();
                            GetCorrectionConfig(this, arg);
                            // The reply is always sent as Successful, with the handler's
                            // FunctionString as body.
                            ReplyPackage returnCorrectionConfig = new ReplyPackage(args.Request.ClientId, args.Request.SerialNumber, (byte)ReplyPackageResult.Successful,
                                 arg.FunctionString);
                            GetManagerServer().SendReply(returnCorrectionConfig);
                            break;
                        #endregion



                        case LCTCommands.CoefWriteServerOfflineRepair:
                            GetCorrectThreeEventArgs.EventRes = 0;
                            // Returns without a reply; ReturnResultForCorrectThree is the reply
                            // form matched to this request.
                            OnGetCorrectThree(this, GetCorrectThreeEventArgs, args);
                            return;

                        #region 三方测试工具新增模块
                        case LCTCommands.DeviceStatus:
                            deviceStatusEventArgs.EventRes = 0;
                            // The handler gets the request args, and the closing reply follows
                            // when it returns.
                            OnDeviceStatus(this, deviceStatusEventArgs, args);

                            break;
                        #endregion

                        #region 芯片校正
                        case LCTCommands.CorrectUpload:
                            _correctUploadEventArgs.FilePath = args.Request.FilePath;
                            // The body is the coefficient type alone, converted by
                            // Convert.ToInt32.
                            _correctUploadEventArgs.CoefType = Convert.ToInt32(args.Request.Data);
                            _correctUploadEventArgs.EventRes = 0;
                            OnCorrectUpload(this, _correctUploadEventArgs, args);
                            return;
                        case LCTCommands.ChipCorrectModel:
                            _chipCorrectModelEventArgs.EventRes = 0;
                            OnChipCorrectModel(this, _chipCorrectModelEventArgs, args);
                            return;
                        case LCTCommands.CorrectSwitch:
                            _correctSwitchEventArgs.EventRes = 0;
                            // The body is "state/type": "1/2" gives SwitchState 1 and CoefType 2.
                            // A body without '/' throws IndexOutOfRangeException, which
                            // OnRecvRequest answers.
                            string[] switchInfo = args.Request.Data.Split('/');
                            _correctSwitchEventArgs.SwitchState = long.Parse(switchInfo[0]);
                            _correctSwitchEventArgs.CoefType = Convert.ToInt32(switchInfo[1]);
                            OnCorrectSwitch(this, _correctSwitchEventArgs, args);
                            return;
                        case LCTCommands.CorrectSolid:
                            _correctSolidEventArgs.EventRes = 0;
                            _correctSolidEventArgs.CoefType = Convert.ToInt32(args.Request.Data);
                            OnCorrectSolid(this, _correctSolidEventArgs, args);
                            return;
                        case LCTCommands.ChipCorrectGetGamma:
                            int brightModel, setGammaModel, lowModel;
                            Rectangle selectRegion;
                            // Four values decode together: brightness model, gamma model, selected
                            // region and low model.
                            if (_datagramCodec.DeserializeChipCorrectGammaInfo(args.Request.Data, out brightModel, out setGammaModel, out selectRegion, out lowModel))
                            {
                                _chipCorrectGammaEventArgs.EventRes = 0;
                                _chipCorrectGammaEventArgs.BrightModel = brightModel;
                                _chipCorrectGammaEventArgs.SetGammaModel = setGammaModel;
                                _chipCorrectGammaEventArgs.SelectRegion = selectRegion;
                                _chipCorrectGammaEventArgs.LowModel = lowModel;
                            }
                            else
                            {
                                _chipCorrectGammaEventArgs.EventRes = ReplyPackageResult.DataParsingFailure;
                            }
                            OnChipCorrectGamma(this, _chipCorrectGammaEventArgs, args);
                            return;
                        #endregion

                        #region 箱体文件
                        case LCTCommands.GetNcpIsAvail:
                            OnGetNcpIsAvail(this, _isAvailNcpEventArgs, args);
                            return;
                        case LCTCommands.CheckNcpFile:
                            OnCheckNcpFile(this, _checkNcpFileEventArgs, args);
                            return;
                        case LCTCommands.GetNcpFileInfo:
                            OnGetNcpFileInfo(this, _getNcpFileInfoEventArgs, args);
                            return;
                        case LCTCommands.SendNcpFile:
                            string cabinetName, cabinetMode;
                            // Cabinet name and mode decode together, or EventRes becomes
                            // DataParsingFailure.
                            if (_datagramCodec.DeserializeCanbinetInfo(args.Request.Data, out cabinetName, out cabinetMode))
                            {
                                _sendNcpFileEventArgs.EventRes = 0;
                                _sendNcpFileEventArgs.CabinetName = cabinetName;
                                _sendNcpFileEventArgs.Mode = cabinetMode;
                            }
                            else
                            {
                                _sendNcpFileEventArgs.EventRes = ReplyPackageResult.DataParsingFailure;
                            }
                            OnSendNcpFile(this, _sendNcpFileEventArgs, args);
                            return;
                        #endregion

                        case LCTCommands.HW_SetMouduleIDToScanner:
                            bool isParsed;
                            // JsonConvertObject catches its own errors, so bad JSON here gives
                            // Failed rather than reaching OnRecvRequest's handler.
                            _hWSetMouduleIDToScanner.MoudleIDSetInfo = this.JsonConvertObject<MoudleIDSetInfo>(args.Request.Data, out isParsed);
                            _hWSetMouduleIDToScanner.EventRes = isParsed ? ReplyPackageResult.Successful : ReplyPackageResult.Failed;
                            SetMouduleIDToScanner(this, _hWSetMouduleIDToScanner, args);
                            break;
                        // The gamma entry ({"Index":..,"Value":..}) and the low-grey uniformity
                        // ({"RVal":..,"GVal":..,"BVal":..}) are JSON. Unreadable JSON still raises
                        // the event, with ParamParsingFailure, which the handler sends back.
                        case LCTCommands.HW_SetCurrentIndexGamma:
                            // A null decode still raises the event, and the handler sees
                            // ParamParsingFailure in EventRes.
                            _hWSetCurrentIndexGamma.CurrentGammaValuefo = _datagramCodec.GetDeJsonSerialization<CurrentGammaValueSetting>(args.Request.Data);
                            _hWSetCurrentIndexGamma.EventRes = _hWSetCurrentIndexGamma.CurrentGammaValuefo != null ? ReplyPackageResult.Successful : ReplyPackageResult.ParamParsingFailure;
                            OnSetCurrentIndexGamma(this, _hWSetCurrentIndexGamma, args);
                            return;
                        case LCTCommands.HW_SetLowAshuniformity:
                            _hWSetLowAshuniformity.LowAsh = _datagramCodec.GetDeJsonSerialization<LowAshunformitySetting>(args.Request.Data);
                            _hWSetLowAshuniformity.EventRes = _hWSetLowAshuniformity.LowAsh != null ? ReplyPackageResult.Successful : ReplyPackageResult.ParamParsingFailure;
                            OnSetLowAshuniformity(this, _hWSetLowAshuniformity, args);
                            return;
                        // The low-grey mode is a number and the low-grey switch "true" or
                        // "false"; other text is answered by OnRecvRequest.
                        case LCTCommands.HW_SetLowCorrectionMode:
                            _hWSetLowCorrectionMode.EventRes = 0;
                            // Convert.ToInt32 takes the whole body, so "3" gives mode 3.
                            _hWSetLowCorrectionMode.ModeNum = Convert.ToInt32(args.Request.Data);
                            OnSetLowCorrectionMode(this, _hWSetLowCorrectionMode, args);
                            return;
                        case LCTCommands.HW_SetLowCorrectionState:
                            _hWSetLowCorrectionState.EventRes = 0;
                            // Boolean.Parse takes "true" or "false" in any letter case.
                            _hWSetLowCorrectionState.IsOpen = Boolean.Parse(args.Request.Data);
                            OnSetLowCorrectionState(this, _hWSetLowCorrectionState, args);
                            return;
                        // The erase data is "coefType/flashType", for example "1/0" (common
                        // coefficients, user flash), split as CorrectSwitch's.
                        case LCTCommands.CoefEraseByFlash:
                            _coefEraseByFlashEventArgs.EventRes = 0;
                            // Split on '/', so "1/0" gives CoefType 1 and FlashType 0; a body
                            // without '/' throws IndexOutOfRangeException.
                            string[] eraseInfo = args.Request.Data.Split('/');
                            _coefEraseByFlashEventArgs.CoefType = Convert.ToInt32(eraseInfo[0]);
                            _coefEraseByFlashEventArgs.FlashType = Convert.ToInt32(eraseInfo[1]);
                            OnCoefEraseByFlash(this, _coefEraseByFlashEventArgs, args);
                            return;
                        // The handler sends ModelTopology as the reply body; it starts empty so
                        // that a previous request's topology is not sent again.
                        case LCTCommands.GetModelTopology:
                            _getModelTopologyEventArgs.EventRes = 0;
                            _getModelTopologyEventArgs.ModelTopology = string.Empty;
                            OnGetModelTopology(this, _getModelTopologyEventArgs, args);
                            return;

                        // Raised with untouched args for the ImagEngiIsDone command; the handler
                        // replies.
                        case LCTCommands.ImagEngiIsDone:
                            OnImagEngiIsDone(this, _imagEngiIsDoneEventArgs, args);
                            return;
                        case LCTCommands.GetImagEngiSwitch:
                            OnGetImagEngiSwitch(this, _getImagEngiSwitchEventArgs, args);
                            return;
                    }
                }
                else
                {
                    // Outside group 0 the operate code decides. Group and Cmd are copied into the
                    // args so handlers can tell requests apart.
                    switch (args.Request.OperateCode)
                    {
                        case (byte)OperateCode.SendFile:
                            // SendFile, GetNcpFile and SendCompleteRcfgxRequest run their handlers
                            // on separate threads, then break, so the client gets Successful at
                            // once.
                            _receiveFileEventArgs.EventRes = ReplyPackageResult.Successful;
                            _receiveFileEventArgs.FilePath = args.Request.FilePath;
                            _receiveFileEventArgs.Group = args.Request.Group;
                            _receiveFileEventArgs.Cmd = args.Request.Cmd;
                            _receiveFileEventArgs.AddInfo = args.Request.Data;

                            OnSendFileRequest(this, _receiveFileEventArgs);
                            break;
                        case (byte)OperateCode.GetNcpFile:
                            _receiveFileEventArgs.EventRes = ReplyPackageResult.Successful;
                            _receiveFileEventArgs.FilePath = args.Request.FilePath;
                            _receiveFileEventArgs.Group = args.Request.Group;
                            _receiveFileEventArgs.Cmd = args.Request.Cmd;
                            _receiveFileEventArgs.AddInfo = args.Request.Data;
                            OnGetNcpFile(this, _receiveFileEventArgs);
                            break;
                        case (byte)OperateCode.SendCompleteRcfgxRequest:
                            _receiveFileEventArgs.EventRes = ReplyPackageResult.Successful;
                            _receiveFileEventArgs.FilePath = args.Request.FilePath;
                            _receiveFileEventArgs.Group = args.Request.Group;
                            _receiveFileEventArgs.Cmd = args.Request.Cmd;
                            _receiveFileEventArgs.AddInfo = args.Request.Data;
                            OnSendCompleteRcfgxRequest(this, _receiveFileEventArgs);
                            break;
                        // GetFile runs its handler on this thread, because the reply below needs
                        // the EventRes and file path the handler set.
                        case (byte)OperateCode.GetFile:
                            _receiveFileEventArgs.EventRes = ReplyPackageResult.Successful;
                            _receiveFileEventArgs.FilePath = args.Request.FilePath;
                            _receiveFileEventArgs.Group = args.Request.Group;
                            _receiveFileEventArgs.Cmd = args.Request.Cmd;
                            _receiveFileEventArgs.AddInfo = args.Request.Data;

                            OnGetFileRequest(this, _receiveFileEventArgs);
                            //回复包只回复一个结果
                            ReplyPackage replyPackage = new ReplyPackage(args.Request.ClientId, args.Request.SerialNumber,
                                (byte)_receiveFileEventArgs.EventRes, "", _receiveFileEventArgs.FilePath);

                            GetManagerServer().SendReply(replyPackage);
                            return;
                        case (byte)OperateCode.SendData:
                            // A SendData body must split into exactly two parts, add-info and
                            // encoded bytes; "info" + separator + "bytes" decodes, and a body
                            // without the separator is ParamParsingFailure.
                            temp = args.Request.Data.Split(STR_SEPARATOR, StringSplitOptions.None);

                            if (temp.Length == 2)
                            {
                                _receiveDataEventArgs.EventRes = ReplyPackageResult.Successful;

                                byte[] recvData;
                                _datagramCodec.DeserializeByte(temp[1], out recvData);
                                _receiveDataEventArgs.Data = recvData;
                                _receiveDataEventArgs.AddInfo = temp[0];
                            }
                            else
                            {
                                _receiveDataEventArgs.EventRes = ReplyPackageResult.ParamParsingFailure;
                                _receiveDataEventArgs.Data = null;
                                _receiveDataEventArgs.AddInfo = "";
                            }
                            _receiveDataEventArgs.Group = args.Request.Group;
                            _receiveDataEventArgs.Cmd = args.Request.Cmd;

                            OnSendDataRequest(this, _receiveDataEventArgs);

                            break;
                        case (byte)OperateCode.GetData:
                            _receiveDataEventArgs.Group = args.Request.Group;
                            _receiveDataEventArgs.Cmd = args.Request.Cmd;

                            // A GetData body must be add-info only, with no separator, otherwise
                            // AddInfo is cleared and ParamParsingFailure is set.
                            temp = args.Request.Data.Split(STR_SEPARATOR, StringSplitOptions.None);
                            if (temp.Length == 1)
                            {
                                _receiveDataEventArgs.AddInfo = temp[0];

                                // Both branches raise the event synchronously, so the handler
                                // fills Data before the reply is built.
                                OnGetDataRequest(this, _receiveDataEventArgs);
                            }
                            else
                            {
                                _receiveDataEventArgs.AddInfo = "";
                                _receiveDataEventArgs.EventRes = ReplyPackageResult.ParamParsingFailure;
                                OnGetDataRequest(this, _receiveDataEventArgs);
                            }

                            //回复包只回复一个结果
                            ReplyPackage replyPackage_GetData = new ReplyPackage(args.Request.ClientId, args.Request.SerialNumber,
                                (byte)_receiveDataEventArgs.EventRes, _receiveDataEventArgs.AddInfo + STR_SEPARATOR[0] + _datagramCodec.SerializeByte(_receiveDataEventArgs.Data));
                            GetManagerServer().SendReply(replyPackage_GetData);
                            return;
                    }

                }
            }
            else
            {
                // The integrality value is mapped by name, so each name must also exist in
                // ReplyPackageResult; a missing name throws ArgumentException, which OnRecvRequest
                // answers.
                result = (ReplyPackageResult)Enum.Parse(typeof(ReplyPackageResult), args.RecvPackIntegrality.ToString());
            }

            // The closing reply has an empty body and carries only the result byte, matched by
            // client id and serial number.
            ReplyPackage returnMessage = new ReplyPackage(args.Request.ClientId, args.Request.SerialNumber, (byte)result, "");
            GetManagerServer().SendReply(returnMessage);
        }

        #region JsonConvertObject
        /// <summary>
        /// Deserializes with Json.NET and reports success through res instead of throwing. Any
        /// exception is logged and gives res false and default(T), which is null for a class. The
        /// finally block logs the raw JSON at error level on every call.
        /// </summary>
        private T JsonConvertObject<T>(string json, out bool res)
        {
            try
            {
                res = true;
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("JsonConvertObjectError: " + ex.Message);
                res = false;
                return default(T);
            }
            finally
            {
                SystemLogCtrl.Error("LCTCommands----JsonConvertObject: \n" + json);
            }
        }
        #endregion
        /// <summary>
        /// Loads an XML file from a fixed absolute path, takes its FunctionList root node and
        /// returns it serialized by a fresh codec. A missing file or bad XML throws to the caller.
        /// </summary>
        private string GetCorrectionConfig()
        {
            ProtocolDatagramCodec codec = new ProtocolDatagramCodec();

            XmlDocument document = new XmlDocument();
            document.Load("c:/CorrectionConfig.xml");
            XmlNode rootNode = document.SelectSingleNode("FunctionList");
            return codec.GetJsonSerialization(rootNode, true);
        }
        /// <summary>
        /// Callback for most outgoing requests; it only writes a debug line, so no code here
        /// depends on the client's answer.
        /// </summary>
        private void OnRecvReply(object sender, RecvReplyEventArgs args)
        {
            SystemLogCtrl.Debug("LCT校正方已经响应系数上传完成的通知");
        }
        /// <summary>
        /// Only a cancellation that asks for the cancel action empties the receive folder; other
        /// cancel types are ignored.
        /// </summary>
        private void CancelFileTranEvent(object sender, FileTranCancelEventArgs args)
        {
            if (args.CancelType == FileTranCancelType.Cancel_NotifyToDoCancelAction)
            {
                try
                {
                    //更改上位机点结果文件写入位置，此处删除接收到的"取消"通知时删除文件
                    DelectFile();
                }
                catch (Exception exxx)
                {
                    SystemLogCtrl.Error("异常：" + exxx.Message);
                }
            }
        }
        /// <summary>
        /// Reads a 16-byte header of four little-endian int32 values (begin column, begin row, end
        /// column, end row), then little-endian ushort pairs; an odd last byte is ignored. The file
        /// is deleted after a successful read, and any error closes the stream, is logged and
        /// returns false.
        /// </summary>
        private bool SaveByteCofeByCofeFile(string filePath, out int begPixelCol, out int begPixelRow, out int endPixelCol, out int endPixelRow, out ushort[] coefArray)
        {
            begPixelCol = 0;
            begPixelRow = 0;
            endPixelCol = 0;
            endPixelRow = 0;
            coefArray = null;
            System.IO.FileStream fileStream = null;
            try
            {
                fileStream = new System.IO.FileStream(filePath, FileMode.Open, FileAccess.Read);
                int[] temp = new int[4];

                temp[0] = fileStream.ReadByte();
                temp[1] = fileStream.ReadByte();
                temp[2] = fileStream.ReadByte();
                temp[3] = fileStream.ReadByte();
                // Bytes 0x20 0x01 0x00 0x00 give 0x00000120, which is 288.
                begPixelCol = temp[3] << 24;
                begPixelCol += temp[2] << 16;
                begPixelCol += temp[1] << 8;
                begPixelCol += temp[0];

                temp[0] = fileStream.ReadByte();
                temp[1] = fileStream.ReadByte();
                temp[2] = fileStream.ReadByte();
                temp[3] = fileStream.ReadByte();
                begPixelRow = temp[3] << 24;
                begPixelRow += temp[2] << 16;
                begPixelRow += temp[1] << 8;
                begPixelRow += temp[0];

                temp[0] = fileStream.ReadByte();
                temp[1] = fileStream.ReadByte();
                temp[2] = fileStream.ReadByte();
                temp[3] = fileStream.ReadByte();
                endPixelCol = temp[3] << 24;
                endPixelCol += temp[2] << 16;
                endPixelCol += temp[1] << 8;
                endPixelCol += temp[0];

                temp[0] = fileStream.ReadByte();
                temp[1] = fileStream.ReadByte();
                temp[2] = fileStream.ReadByte();
                temp[3] = fileStream.ReadByte();
                endPixelRow = temp[3] << 24;
                endPixelRow += temp[2] << 16;
                endPixelRow += temp[1] << 8;
                endPixelRow += temp[0];

                // A file shorter than 16 bytes makes this size negative, which throws and ends in
                // the catch with false.
                byte[] coefContent = new byte[fileStream.Length - 16];//读出字节数组
                coefArray = new ushort[coefContent.Length / 2];//存储读出系数数组

                fileStream.Read(coefContent, 0, (int)(fileStream.Length - 16));
                int n = 0;
                for (int i = 0; i < coefArray.Length; i++)
                {
                    // C# evaluates operands left to right, so the first byte is the low half: 0x34
                    // then 0x12 give 0x1234.
                    coefArray[i] = (ushort)(coefContent[n++] + (coefContent[n++] << 8));
                }

                fileStream.Close();

                // The stream is closed before the delete, since an open handle can block deletion.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                return true;
            }
            catch (Exception exceptionInfo)
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                SystemLogCtrl.Error("异常：" + exceptionInfo.Message);
                return false;
            }
        }

        /// <summary>
        /// Parses the same layout and deletes the file the same way as SaveByteCofeByCofeFile; the
        /// extra parentheses do not change the result.
        /// </summary>
        private bool SaveByteCofeByCofeFile2(string filePath, out int begPixelCol, out int begPixelRow, out int endPixelCol, out int endPixelRow, out ushort[] coefArray)
        {
            begPixelCol = 0;
            begPixelRow = 0;
            endPixelCol = 0;
            endPixelRow = 0;
            coefArray = null;
            System.IO.FileStream fileStream = null;
            try
            {
                fileStream = new System.IO.FileStream(filePath, FileMode.Open, FileAccess.Read);
                int[] temp = new int[4];

                temp[0] = fileStream.ReadByte();
                temp[1] = fileStream.ReadByte();
                temp[2] = fileStream.ReadByte();
                temp[3] = fileStream.ReadByte();
                begPixelCol = (temp[3] << 24);
                begPixelCol += (temp[2] << 16);
                begPixelCol += (temp[1] << 8);
                begPixelCol += (temp[0]);

                temp[0] = fileStream.ReadByte();
                temp[1] = fileStream.ReadByte();
                temp[2] = fileStream.ReadByte();
                temp[3] = fileStream.ReadByte();
                begPixelRow = (temp[3] << 24);
                begPixelRow += (temp[2] << 16);
                begPixelRow += (temp[1] << 8);
                begPixelRow += (temp[0]);

                temp[0] = fileStream.ReadByte();
                temp[1] = fileStream.ReadByte();
                temp[2] = fileStream.ReadByte();
                temp[3] = fileStream.ReadByte();
                endPixelCol = (temp[3] << 24);
                endPixelCol += (temp[2] << 16);
                endPixelCol += (temp[1] << 8);
                endPixelCol += (temp[0]);

                temp[0] = fileStream.ReadByte();
                temp[1] = fileStream.ReadByte();
                temp[2] = fileStream.ReadByte();
                temp[3] = fileStream.ReadByte();
                endPixelRow = (temp[3] << 24);
                endPixelRow += (temp[2] << 16);
                endPixelRow += (temp[1] << 8);
                endPixelRow += (temp[0]);

                byte[] coefContent = new byte[fileStream.Length - 16];//读出字节数组
                coefArray = new ushort[coefContent.Length / 2];//存储读出系数数组

                fileStream.Read(coefContent, 0, (int)(fileStream.Length - 16));
                int n = 0;
                for (int i = 0; i < coefArray.Length; i++)
                {
                    coefArray[i] = (ushort)(coefContent[n++] + (coefContent[n++] << 8));
                }

                fileStream.Close();

                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                return true;
            }
            catch (Exception exceptionInfo)
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                SystemLogCtrl.Error("异常：" + exceptionInfo.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads one module's coefficients. Two little-endian int32 values give the module column
        /// and row, two single bytes give the module width and height in pixels, and nine 16-bit
        /// values follow per pixel. The file is closed in finally but not deleted, and any error
        /// returns false.
        /// </summary>
        private bool GetCoefsFormFileMC(string mcFileName, out int begPixelCol, out int begPixelRow, out int endPixelCol, out int endPixelRow, out ushort[] coefArray)
        {

            begPixelCol = 0;
            begPixelRow = 0;
            endPixelCol = 0;
            endPixelRow = 0;
            coefArray = null;
            System.IO.FileStream fs = null;
            try
            {
                fs = new FileStream(mcFileName, FileMode.Open, FileAccess.Read);
                byte[] temp = new byte[4];

                fs.Read(temp, 0, temp.Length);
                // Little-endian: bytes 0x03 0x00 0x00 0x00 give module column 3.
                int recentModCol = (temp[3] << 24) + (temp[2] << 16) + (temp[1] << 8) + (temp[0]);

                temp = new byte[4];
                fs.Read(temp, 0, temp.Length);
                int recentModRow = (temp[3] << 24) + (temp[2] << 16) + (temp[1] << 8) + (temp[0]);

                int modWidth = fs.ReadByte();
                int modHeight = fs.ReadByte();
                // The module position is scaled to pixels: column 2 with width 16 gives begin
                // column 32 and end column 32 + 16 - 1 = 47.
                begPixelCol = recentModCol * modWidth;
                begPixelRow = recentModRow * modHeight;
                endPixelCol = (begPixelCol + modWidth - 1);
                endPixelRow = (begPixelRow + modHeight - 1);
                int totalPixel = modWidth * modHeight;
                // Each pixel takes 9 × 2 = 18 bytes, so a 16 × 16 module reads 256 × 18 = 4608
                // bytes.
                temp = new byte[(totalPixel * 9) * 2];
                fs.Read(temp, 0, temp.Length);
                coefArray = new ushort[totalPixel * 9];
                for (int i = 0; i < totalPixel; i++)
                {
                    int base_index = i * 9;//把sUpGrad、sUpBright、sDownGrad、sDownBright一块取出来
                    // Each value is a little-endian ushort halved by the right shift: bytes 0x02
                    // 0x01 give 0x0102 = 258, stored as 129.
                    coefArray[base_index] = (ushort)(((temp[(base_index * 2) + 1] << 8) + temp[base_index * 2]) >> 1);
                    base_index = base_index + 1;
                    coefArray[base_index] = (ushort)(((temp[(base_index * 2) + 1] << 8) + temp[base_index * 2]) >> 1);
                    base_index = base_index + 1;
                    coefArray[base_index] = (ushort)(((temp[(base_index * 2) + 1] << 8) + temp[base_index * 2]) >> 1);
                    base_index = base_index + 1;
                    coefArray[base_index] = (ushort)(((temp[(base_index * 2) + 1] << 8) + temp[base_index * 2]) >> 1);
                    base_index = base_index + 1;
                    coefArray[base_index] = (ushort)(((temp[(base_index * 2) + 1] << 8) + temp[base_index * 2]) >> 1);
                    base_index = base_index + 1;
                    coefArray[base_index] = (ushort)(((temp[(base_index * 2) + 1] << 8) + temp[base_index * 2]) >> 1);
                    base_index = base_index + 1;
                    coefArray[base_index] = (ushort)(((temp[(base_index * 2) + 1] << 8) + temp[base_index * 2]) >> 1);
                    base_index = base_index + 1;
                    coefArray[base_index] = (ushort)(((temp[(base_index * 2) + 1] << 8) + temp[base_index * 2]) >> 1);
                    base_index = base_index + 1;
                    coefArray[base_index] = (ushort)(((temp[(base_index * 2) + 1] << 8) + temp[base_index * 2]) >> 1);
                    
                }
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
            finally
            {
                // Closing here covers both the return and the catch path; the file itself stays on
                // disk.
                if (fs != null)
                {
                    fs.Close();
                }
            }

        }

        /// <summary>
        /// Deletes every file directly inside the receive folder but not subfolders. Errors
        /// propagate, and each caller catches and logs them.
        /// </summary>
        private void DelectFile()
        {
            if (Directory.Exists(_recvPath))
            {
                string[] path = Directory.GetFiles(_recvPath);
                for (int i = 0; i < path.Length; i++)
                {
                    if (File.Exists(path[i]))
                    {
                        File.Delete(path[i]);
                    }
                }
            }

        }

        /// <summary>
        /// Deletes one file if it exists and discards any error.
        /// </summary>
        private void DeleteFile(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion


        #endregion

    }

}
