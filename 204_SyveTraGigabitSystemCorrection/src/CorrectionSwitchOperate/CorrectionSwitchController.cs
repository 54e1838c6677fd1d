/*
 * Sends write and read commands to sender and receiver cards through the proxy inherited from
 * CorrectionBase, and turns each asynchronous reply into a blocking bool result. Every method
 * takes the same path: build a request, either with a TGProtocolParser factory or a
 * PackageRequestReadData constructor, and give it a callback that records success and signals a
 * per-call AutoResetEvent. It then stores packId in Reserved2, hands the request to _proxy and
 * waits for the signal for a multiple of the request timeout. Write methods report only whether
 * the reply passed IsCompleteOK. Read methods also parse or copy the reply into a local, which is
 * copied to the out parameter after the wait. Apart from the inherited _proxy, no state is shared
 * between calls.
 */
using System.Threading;
using System;

using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.Correction.CorrectionSwitchOperate
{
    /// <summary>
    /// Holds the correction switch, gamma, brightness and HD output writes and their readbacks. Its
    /// only dependencies are the proxy passed to the constructor and IsCompleteOK, both taken from
    /// CorrectionBase.
    /// </summary>
    public class CorrectionSwitchController : CorrectionBase
    {
        #region 写入、读取、控制指令 20170730

        /// <summary>
        /// 设置发送卡是否开启校正
        /// </summary>
        /// <param name="packId">卡号</param>
        /// <param name="portName">通讯口号</param>
        /// <param name="sender">发送卡号</param>
        /// <param name="isOpen">
        /// [输入] 设置是否开启校正功能: true（开启）， false（关闭）
        /// </param>
        /// <returns></returns>
        public bool WriteConrectionSwitchToSenderCard(byte packId, string portName, byte sender, bool isOpen)
        {
            // res starts false, so any path on which the callback never reports a complete reply
            // returns failure.
            bool res = false;
            // The event starts unsignaled; the caller blocks on it below and only the callback
            // sets it. Each call creates its own event, so two calls running at once cannot
            // release each other.
            AutoResetEvent locker = new AutoResetEvent(false);

            PackageRequestWriteData req = null;
            // isOpen is the only value that varies here; the other literal arguments are passed as
            // they stand. The callback captures res and locker, so it must write res before it
            // signals.
            req = TGProtocolParser.SetSenderConrectionMode(portName, sender, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "", isOpen, false, null,
                                                (send, request) =>
                                                {

                                                    // Success means IsCompleteOK accepts the returned
                                                    // request. Set comes after the assignment, so the
                                                    // waiting thread sees the final value of res once it
                                                    // wakes.
                                                    res = IsCompleteOK(request.Request);
                                                    locker.Set();
                                                });

            // packId must be on the request before the request is handed to the proxy on the next
            // line.
            req.Reserved2 = packId;
            // If the proxy refuses the request, the method returns false at once and never waits
            // on locker.
            if (!this._proxy.SendRequestWriteData(req))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> WriteConrectionSwitchToSenderCard >> SendRequestWriteData False"));
                return res;
            }

            // The wait is twice the timeout given to the request; a timeout of 1000 gives a 2000
            // ms wait. If it expires, the result is forced to false and logged, whatever the
            // callback had set.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 2, false))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> WriteConrectionSwitchToSenderCard >> locker.WaitOne == false"));
            }      

            // Reaching this line means either the callback's verdict or the false forced by a
            // timeout.
            return res;
        }
        /// <summary>
        /// 设置接收卡输出Gamma值, Gamma校正采集到的数据可以直接存储到自身，无需下发 20170719
        /// </summary>
        /// <param name="packId">卡号</param>
        /// <param name="portName">通讯口号</param>
        /// <param name="sender">发送卡号</param>
        /// <param name="port">端口号</param>
        /// <param name="recvIndex">接收卡号</param>
        /// <param name="gammaValue">Gamma 值</param>
        /// <returns></returns>
        public bool WriteGammaValueToRecvCard(byte packId, string portName, byte sender, byte port, ushort recvIndex, byte gammaValue)
        {
            // Same pattern as the switch write: the result is false unless the callback sees a
            // complete reply.
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            PackageRequestWriteData req = null;
            // The receiver card is addressed by sender, port and recvIndex, and gammaValue is sent
            // as a single byte. The callback is identical to the one in the switch write.
            req = TGProtocolParser.SetGamma(portName, sender, port, recvIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "", false, gammaValue, null,
                                                (send, request) =>
                                                {

                                                    // The result depends only on IsCompleteOK; no data
                                                    // comes back from a write.
                                                    res = IsCompleteOK(request.Request);
                                                    locker.Set();
                                                });

            // packId is set before the send, as in every method here.
            req.Reserved2 = packId;
            // A refused send returns false without waiting.
            if (!this._proxy.SendRequestWriteData(req))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> WriteGammaValueToRecvCard >> SendRequestWriteData False"));
                return res;
            }


            // Doubled file timeout, as in the other write methods; expiry turns the result into
            // false.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 2, false))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> WriteGammaValueToRecvCard >> locker.WaitOne == false"));
            }            

            return res;
        }
        /// <summary>
        /// 设置接收卡输出全局亮度， 20170725
        /// </summary>
        /// <param name="packId">卡号</param>
        /// <param name="portName">通讯口号</param>
        /// <param name="sender">发送卡号</param>
        /// <param name="port">端口号</param>
        /// <param name="recvIndex">接收卡号</param>
        /// <param name="brightness">亮度值</param>
        /// <returns></returns>
        public bool WriteGlobalBrightnessToRecvCard(byte packId, string portName, byte sender, byte port, ushort recvIndex, byte brightness)
        {
            // Starts as a failure, so only a complete reply can make the method return true.
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            PackageRequestWriteData req = null;
            // Same addressing as the gamma write (sender, port, recvIndex); brightness is a single
            // byte value.
            req = TGProtocolParser.SetGlobalBrightness(portName, sender, port, recvIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "", false, brightness, null,
                                                (send, request) =>
                                                {

                                                    // Records the completion check, then releases the
                                                    // waiting caller.
                                                    res = IsCompleteOK(request.Request);
                                                    locker.Set();
                                                });

            req.Reserved2 = packId;
            // A refused send returns false straight away.
            if (!this._proxy.SendRequestWriteData(req))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> WriteGlobalBrightnessToRecvCard >> SendRequestWriteData False"));
                return res;
            }


            // Waits twice SENDER_SIMPLYFILE_TIMEOUT; on expiry the result is false and an error is
            // logged.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 2, false))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> WriteGlobalBrightnessToRecvCard >> locker.WaitOne == false"));
            }

            return res;
        }  

        /// <summary>
        /// 设置发送卡的HDMI/SDI输出控制 20170719
        /// </summary>
        /// <param name="packId">卡号</param>
        /// <param name="portName">通讯口号</param>
        /// <param name="sender">发送卡号</param>
        /// <param name="hdEnableMode">控制值</param>
        /// <returns></returns>
        public bool WriteHDEnableToSenderCard(byte packId, string portName, byte sender, HDEnableMode hdEnableMode)
        {
            // Default result is failure until the callback reports otherwise.
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            PackageRequestWriteData req = null;
            // This request goes to the sender card only, so there is no port or recvIndex.
            // hdEnableMode is passed through unchanged.
            req = TGProtocolParser.SetHDEnable(portName, sender, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "", false, hdEnableMode, null,
                                                (send, request) =>
                                                {

                                                    // The completion check alone sets the result, and
                                                    // the event is always set afterwards.
                                                    res = IsCompleteOK(request.Request);
                                                    locker.Set();
                                                });

            req.Reserved2 = packId;
            // A refused send returns at once.
            if (!this._proxy.SendRequestWriteData(req))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> WriteHDEnableToSenderCard >> SendRequestWriteData False"));
                return res;
            }


            // Uses the same doubled file timeout as the other writes, even though this is a
            // single-value setting.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 2, false))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> WriteHDEnableToSenderCard >> locker.WaitOne == false"));
            }            

            return res;
        }
        
        /// <summary>
        /// 将8/10/12bit Red Gamma文件下发到对应解释卡进行设置 20170719
        /// </summary>
        /// <param name="packId">卡号</param>
        /// <param name="portName">通讯口号</param>
        /// <param name="sender">发送卡号</param>
        /// <param name="port">端口号</param>
        /// <param name="recvIndex">接收卡号</param>
        /// <param name="gamma">Gamma文件数据</param>
        /// <returns></returns>
        public bool WriteRed8BitGammaToRecvCard(byte packId, string portName, byte sender, byte port, ushort recvIndex, byte[] gamma)
        {
            // Starts false; only a complete reply reported by the callback changes it.
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            PackageRequestWriteData req = null;
            // The whole gamma byte array is passed to the factory in one request, and the trailing
            // false argument is passed as it stands. The array is not checked for null or length
            // here.
            req = TGProtocolParser.SetRedGammaTableData(portName, sender, port, recvIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "", false, gamma, null,
                                                (send, request) =>
                                                {

                                                    // As in the other writes, success is the completion
                                                    // check only.
                                                    res = IsCompleteOK(request.Request);
                                                    locker.Set();
                                                }, false);

            req.Reserved2 = packId;
            // A refused send returns false before any wait.
            if (!this._proxy.SendRequestWriteData(req))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> WriteRed8BitGamma >> SendRequestWriteData False"));
                return res;
            }


            // Waits twice the file timeout, whatever the size of the gamma array.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 2, false))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> WriteRed8BitGamma >> locker.WaitOne == false"));
            }  

            return res;
        }
      
        #endregion

        /// <summary>
        /// Passes the proxy to CorrectionBase, which supplies the _proxy field every method sends
        /// through.
        /// </summary>
        public CorrectionSwitchController(ILCTServerBaseProxy proxy)
            : base(proxy)
        {
        }

        #region 回读指令
        /// <summary>
        /// 回读接收卡输出的8/10bit Red gamma
        /// </summary>
        /// <param name="packId">ID卡号</param>
        /// <param name="portName">通讯口号</param>
        /// <param name="sender">发送卡号</param>
        /// <param name="port">端口号</param>
        /// <param name="recvIndex">接收卡号</param>
        /// <param name="gammaFile">出参， 读取到的Gamma文件数据</param>
        /// <returns></returns>
        public bool Get8BitRedGammaFromRecvCard(byte packId, string portName, byte sender, byte port, ushort recvIndex, bool is22bit, out string gammaFile)
        {
            // Defaults to failure; the callback sets true only when both the completion check and
            // the parse succeed.
            bool res = false;
            // A lambda cannot capture an out parameter, so the callback writes the parsed text
            // here and the method copies it to gammaFile after the wait.
            string t_gammaFile = string.Empty;
            AutoResetEvent locker = new AutoResetEvent(false);
            // The out parameter gets a value up front, so the early return on a refused send
            // leaves it as an empty string.
            gammaFile = string.Empty;
            
            // The read targets ConstValue.TEMP_GAMMA_FILE with the file timeout, and is22bit is
            // passed through as the last argument.
            PackageRequestReadFile req = TGProtocolParser.ReadRedGammaTable(portName, sender, port, recvIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "", ConstValue.TEMP_GAMMA_FILE, null,
                                                (send, request) =>
                                                {
                                                    // The as cast gives null if the returned request is
                                                    // not a PackageRequestReadFile; the value is used
                                                    // only after IsCompleteOK passes.
                                                    PackageRequestReadFile readFile = request.Request as PackageRequestReadFile;
                                                    // On an incomplete reply, parsing is skipped and res
                                                    // stays false, but the event is still set below, so
                                                    // the caller wakes at once instead of waiting out
                                                    // the timeout.
                                                    if (IsCompleteOK(request.Request))
                                                    {
                                                        // The parser's own bool becomes the method result,
                                                        // so a complete reply that cannot be parsed still
                                                        // returns false.
                                                        res = TGProtocolParser.ParseRedGammaTable(readFile, out t_gammaFile);
                                                        if (!res)
                                                        {
                                                            Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> Get8BitRedGammaFromRecvCard >> ParseRedGammaTable False"));
                                                        }
                                                    }
                                                    // This is outside the if, so the event is signaled
                                                    // on success and on failure alike.
                                                    locker.Set();
                                                }, is22bit);

            req.Reserved2 = packId;
            // Read requests go through SendRequestReadFile rather than the write path.
            if (!this._proxy.SendRequestReadFile(req))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> Get8BitRedGammaFromRecvCard >> SendRequestReadFile False"));
                return res;
            }

            // Waits twice the file timeout; expiry forces false.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 2, false))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> Get8BitRedGammaFromRecvCard >> locker.WaitOne == false"));
            }

            // The copy happens on success, failure and timeout alike, so callers should rely on
            // the return value, not on whether the string is empty.
            gammaFile = t_gammaFile;

            return res;
        }

        /// <summary>
        /// 回读接收卡输出的8/10bit Red extend gamma
        /// </summary>
        /// <param name="packId">ID卡号</param>
        /// <param name="portName">通讯口号</param>
        /// <param name="sender">发送卡号</param>
        /// <param name="port">端口号</param>
        /// <param name="recvIndex">接收卡号</param>
        /// <param name="gammaFile">出参， 读取到的Gamma文件数据</param>
        /// <returns></returns>
        public bool Get8BitExtendRedGammaFromRecvCard(byte packId, string portName, byte sender, byte port, ushort recvIndex, bool is22bit, out string gammaFile)
        {
            // Same shape as the red gamma read, but for the extended table.
            bool res = false;
            // Holds the callback's parse output, because the out parameter cannot be captured.
            string t_gammaFile = string.Empty;
            AutoResetEvent locker = new AutoResetEvent(false);
            // Gives the early-return path a defined empty string.
            gammaFile = string.Empty;

            // Reads into ConstValue.TEMP_EXTEND_GAMMA_FILE via ReadExtendRedGammaTable, with
            // is22bit passed through.
            PackageRequestReadFile req = TGProtocolParser.ReadExtendRedGammaTable(portName, sender, port, recvIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "", ConstValue.TEMP_EXTEND_GAMMA_FILE, null,
                                                (send, request) =>
                                                {
                                                    // Cast result used only once the completion check
                                                    // passes.
                                                    PackageRequestReadFile readFile = request.Request as PackageRequestReadFile;
                                                    if (IsCompleteOK(request.Request))
                                                    {
                                                        // The extended parser decides the result for a
                                                        // complete reply.
                                                        res = TGProtocolParser.ParseExtendRedGammaTable(readFile, out t_gammaFile);
                                                        if (!res)
                                                        {
                                                            Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> Get8BitRedGammaFromRecvCard >> ParseRedGammaTable False"));
                                                        }
                                                    }
                                                    // Always releases the caller, whatever the parse
                                                    // result.
                                                    locker.Set();
                                                }, is22bit);

            req.Reserved2 = packId;
            // A refused send returns false with gammaFile still empty.
            if (!this._proxy.SendRequestReadFile(req))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> Get8BitRedGammaFromRecvCard >> SendRequestReadFile False"));
                return res;
            }

            // Doubled file timeout; expiry forces false.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 2, false))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> Get8BitRedGammaFromRecvCard >> locker.WaitOne == false"));
            }

            // Copied regardless of outcome; the return value tells whether it is valid.
            gammaFile = t_gammaFile;

            return res;
        }

        /// <summary>
        /// 回读接收卡输出的8/10bit Green gamma
        /// </summary>
        /// <param name="packId">ID卡号</param>
        /// <param name="portName">通讯口号</param>
        /// <param name="sender">发送卡号</param>
        /// <param name="port">端口号</param>
        /// <param name="recvIndex">接收卡号</param>
        /// <param name="gammaFile">出参， 读取到的Gamma文件数据</param>
        /// <returns></returns>
        public bool Get8BitGreenGammaFromRecvCard(byte packId, string portName, byte sender, byte port, ushort recvIndex, bool is22bit, out string gammaFile)
        {
            // Green table read; same control flow as the red read.
            bool res = false;
            // Local used by the callback in place of the uncapturable out parameter.
            string t_gammaFile = string.Empty;
            AutoResetEvent locker = new AutoResetEvent(false);
            // Defined value for the early return.
            gammaFile = string.Empty;

            // Uses ConstValue.TEMP_GREEN_GAMMA_FILE and the green table factory.
            PackageRequestReadFile req = TGProtocolParser.ReadGreenGammaTable(portName, sender, port, recvIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "", ConstValue.TEMP_GREEN_GAMMA_FILE, null,
                                                (send, request) =>
                                                {
                                                    // Only used after IsCompleteOK accepts the reply.
                                                    PackageRequestReadFile readFile = request.Request as PackageRequestReadFile;
                                                    if (IsCompleteOK(request.Request))
                                                    {
                                                        // ParseGreenGammaTable fills t_gammaFile, and its
                                                        // bool becomes the result.
                                                        res = TGProtocolParser.ParseGreenGammaTable(readFile, out t_gammaFile);
                                                        if (!res)
                                                        {
                                                            Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> Get8BitRedGammaFromRecvCard >> ParseRedGammaTable False"));
                                                        }
                                                    }
                                                    // The event is set on every callback path.
                                                    locker.Set();
                                                }, is22bit);

            req.Reserved2 = packId;
            // A refused send returns before any wait.
            if (!this._proxy.SendRequestReadFile(req))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> Get8BitRedGammaFromRecvCard >> SendRequestReadFile False"));
                return res;
            }

            // Waits twice the file timeout.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 2, false))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> Get8BitRedGammaFromRecvCard >> locker.WaitOne == false"));
            }

            // Hands back the parsed text, or the empty default if nothing was parsed.
            gammaFile = t_gammaFile;

            return res;
        }

        /// <summary>
        /// 回读接收卡输出的8/10bit Green extend gamma
        /// </summary>
        /// <param name="packId">ID卡号</param>
        /// <param name="portName">通讯口号</param>
        /// <param name="sender">发送卡号</param>
        /// <param name="port">端口号</param>
        /// <param name="recvIndex">接收卡号</param>
        /// <param name="gammaFile">出参， 读取到的Gamma文件数据</param>
        /// <returns></returns>
        public bool Get8BitExtendGreenGammaFromRecvCard(byte packId, string portName, byte sender, byte port, ushort recvIndex, bool is22bit, out string gammaFile)
        {
            // Extended green table read.
            bool res = false;
            // Callback-side storage for the parsed text.
            string t_gammaFile = string.Empty;
            AutoResetEvent locker = new AutoResetEvent(false);
            // Empty default for the early return.
            gammaFile = string.Empty;

            // Uses ConstValue.TEMP_EXTEND_GREEN_GAMMA_FILE and the extended green factory.
            PackageRequestReadFile req = TGProtocolParser.ReadExtendGreenGammaTable(portName, sender, port, recvIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "", ConstValue.TEMP_EXTEND_GREEN_GAMMA_FILE, null,
                                                (send, request) =>
                                                {
                                                    // Read-file cast, used only after a complete reply.
                                                    PackageRequestReadFile readFile = request.Request as PackageRequestReadFile;
                                                    if (IsCompleteOK(request.Request))
                                                    {
                                                        // The extended green parser decides success.
                                                        res = TGProtocolParser.ParseExtendGreenGammaTable(readFile, out t_gammaFile);
                                                        if (!res)
                                                        {
                                                            Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> Get8BitRedGammaFromRecvCard >> ParseRedGammaTable False"));
                                                        }
                                                    }
                                                    // Signals whether or not the parse succeeded.
                                                    locker.Set();
                                                }, is22bit);

            req.Reserved2 = packId;
            // A refused send ends the call with false.
            if (!this._proxy.SendRequestReadFile(req))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> Get8BitRedGammaFromRecvCard >> SendRequestReadFile False"));
                return res;
            }

            // Doubled file timeout, as in the other gamma reads.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 2, false))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> Get8BitRedGammaFromRecvCard >> locker.WaitOne == false"));
            }

            // Copied out on every path that reaches here.
            gammaFile = t_gammaFile;

            return res;
        }

        /// <summary>
        /// 回读接收卡输出的8/10bit Blue gamma
        /// </summary>
        /// <param name="packId">ID卡号</param>
        /// <param name="portName">通讯口号</param>
        /// <param name="sender">发送卡号</param>
        /// <param name="port">端口号</param>
        /// <param name="recvIndex">接收卡号</param>
        /// <param name="gammaFile">出参， 读取到的Gamma文件数据</param>
        /// <returns></returns>
        public bool Get8BitBlueGammaFromRecvCard(byte packId, string portName, byte sender, byte port, ushort recvIndex, bool is22bit, out string gammaFile)
        {
            // Blue table read; same flow as red and green.
            bool res = false;
            // Receives the parse output from the callback.
            string t_gammaFile = string.Empty;
            AutoResetEvent locker = new AutoResetEvent(false);
            // Defined empty value if the send is refused.
            gammaFile = string.Empty;

            // Uses ConstValue.TEMP_BLUE_GAMMA_FILE and the blue table factory.
            PackageRequestReadFile req = TGProtocolParser.ReadBlueGammaTable(portName, sender, port, recvIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "", ConstValue.TEMP_BLUE_GAMMA_FILE, null,
                                                (send, request) =>
                                                {
                                                    // Used only once the completion check passes.
                                                    PackageRequestReadFile readFile = request.Request as PackageRequestReadFile;
                                                    if (IsCompleteOK(request.Request))
                                                    {
                                                        // ParseBlueGammaTable decides the result.
                                                        res = TGProtocolParser.ParseBlueGammaTable(readFile, out t_gammaFile);
                                                        if (!res)
                                                        {
                                                            Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> Get8BitRedGammaFromRecvCard >> ParseRedGammaTable False"));
                                                        }
                                                    }
                                                    // Always releases the waiting caller.
                                                    locker.Set();
                                                }, is22bit);

            req.Reserved2 = packId;
            // A refused send returns false immediately.
            if (!this._proxy.SendRequestReadFile(req))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> Get8BitRedGammaFromRecvCard >> SendRequestReadFile False"));
                return res;
            }

            // Waits twice the file timeout.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 2, false))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> Get8BitRedGammaFromRecvCard >> locker.WaitOne == false"));
            }

            // Copied out regardless; check the return value.
            gammaFile = t_gammaFile;

            return res;
        }

        /// <summary>
        /// 回读接收卡输出的8/10bit Blue extend gamma
        /// </summary>
        /// <param name="packId">ID卡号</param>
        /// <param name="portName">通讯口号</param>
        /// <param name="sender">发送卡号</param>
        /// <param name="port">端口号</param>
        /// <param name="recvIndex">接收卡号</param>
        /// <param name="gammaFile">出参， 读取到的Gamma文件数据</param>
        /// <returns></returns>
        public bool Get8BitExtendBlueGammaFromRecvCard(byte packId, string portName, byte sender, byte port, ushort recvIndex, bool is22bit, out string gammaFile)
        {
            // Extended blue table read.
            bool res = false;
            // Local written by the callback instead of the out parameter.
            string t_gammaFile = string.Empty;
            AutoResetEvent locker = new AutoResetEvent(false);
            // Empty default for the early return.
            gammaFile = string.Empty;

            // Uses ConstValue.TEMP_EXTEND_BLUE_GAMMA_FILE and the extended blue factory.
            PackageRequestReadFile req = TGProtocolParser.ReadExtendBlueGammaTable(portName, sender, port, recvIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "", ConstValue.TEMP_EXTEND_BLUE_GAMMA_FILE, null,
                                                (send, request) =>
                                                {
                                                    // Cast used only after IsCompleteOK.
                                                    PackageRequestReadFile readFile = request.Request as PackageRequestReadFile;
                                                    if (IsCompleteOK(request.Request))
                                                    {
                                                        // The extended blue parser sets the result.
                                                        res = TGProtocolParser.ParseExtendBlueGammaTable(readFile, out t_gammaFile);
                                                        if (!res)
                                                        {
                                                            Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> Get8BitRedGammaFromRecvCard >> ParseRedGammaTable False"));
                                                        }
                                                    }
                                                    // Signals on every callback path.
                                                    locker.Set();
                                                }, is22bit);

            req.Reserved2 = packId;
            // A refused send ends the call with false.
            if (!this._proxy.SendRequestReadFile(req))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> Get8BitRedGammaFromRecvCard >> SendRequestReadFile False"));
                return res;
            }

            // Doubled file timeout; expiry forces false.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 2, false))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> Get8BitRedGammaFromRecvCard >> locker.WaitOne == false"));
            }

            // Final copy to the out parameter on every path that gets this far.
            gammaFile = t_gammaFile;

            return res;
        }

        /// <summary>
        /// 回读发送卡的HDMI/SDI输出控制， 20170720
        /// </summary>
        /// <param name="packId">卡号</param>
        /// <param name="portName">通讯口号</param>
        /// <param name="sender">发送卡号</param>
        /// <param name="mode">出参， 设置的模式</param>
        /// <returns></returns>
        public bool GetHDEnableFromSenderCard(byte packId, string portName, byte sender, out HDEnableMode mode)
        {
            // False until a complete reply is also parsed successfully.
            bool res = false;
            // NONE is what the caller gets if nothing is parsed; the local exists because the out
            // parameter cannot be used inside the lambda.
            HDEnableMode t_mode = HDEnableMode.NONE;
            AutoResetEvent locker = new AutoResetEvent(false);
            // Makes the early return yield NONE.
            mode = HDEnableMode.NONE;

            // This single-value read uses SENDER_SIMPLYCOMMAND_TIMEOUT rather than the file
            // timeout used for gamma tables, and the wait below doubles the same constant.
            PackageRequestReadData req = TGProtocolParser.ReadHDEnable(portName, sender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null,
                                                (send, request) =>
                                                {
                                                    // Read-data cast, used only after the completion
                                                    // check passes.
                                                    PackageRequestReadData readData = request.Request as PackageRequestReadData;
                                                    if (IsCompleteOK(request.Request))
                                                    {
                                                        // ParseHDEnable turns the reply into an
                                                        // HDEnableMode, and its bool becomes the result.
                                                        res = TGProtocolParser.ParseHDEnable(readData, out t_mode);
                                                        if (!res)
                                                        {
                                                            Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> GetHDEnableFromSenderCard >> ParseHDEnable False"));
                                                        }
                                                    }
                                                    // Released on success and failure alike.
                                                    locker.Set();
                                                });

            req.Reserved2 = packId;
            // Read-data requests go through SendRequestReadData; refusal returns false with mode
            // still NONE.
            if (!this._proxy.SendRequestReadData(req))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> GetHDEnableFromSenderCard >> SendRequestReadData False"));
                return res;
            }

            // Waits twice the command timeout; expiry forces false.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 2, false))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> GetHDEnableFromSenderCard >> locker.WaitOne == false"));
            }

            // The mode is copied even on failure, so it is NONE unless the parser assigned
            // something else.
            mode = t_mode;

            return res;
        }

        /// <summary>
        /// 回读接收卡基本参数信息， 20170720
        /// </summary>
        /// <param name="packId">ID卡号</param>
        /// <param name="portName">通讯口号</param>
        /// <param name="sender">发送卡号</param>
        /// <param name="port">端口</param>
        /// <param name="paramData">出参， 基本参数信息</param>
        /// <returns></returns>
        public bool GetBaseParamFromRecvCard(byte packId, string portName, byte sender, byte port, ushort recvIndex, out byte[] paramData)
        {
            // Only a complete reply sets true.
            bool res = false;
            // The buffer is sized to the length requested below and stays zero-filled unless the
            // callback copies into it.
            byte[] data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            AutoResetEvent locker = new AutoResetEvent(false);
            // On a refused send the caller gets null rather than a buffer.
            paramData = null;

            // The read address is split into two 16-bit halves for the constructor: addr >> 16
            // gives 0x0200, and the ushort cast of addr keeps the low half, 0x0000.
            uint addr = 0x02000000;

            // The request is built directly rather than through TGProtocolParser. The literals
            // 0xFE, 1 and 0 are passed as they stand, and the requested length equals the buffer
            // size.
            PackageRequestReadData req = new PackageRequestReadData(portName, 0xFE, sender, 1, port, recvIndex,
                                                (ushort)(addr >> 16), (ushort)addr, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", MaxValueInfo.MAX_PARAMETER_TABLE_LEN, null, (send, request) =>
                                                {
                                                    // Used only after IsCompleteOK accepts the reply.
                                                    PackageRequestReadData readData = request.Request as PackageRequestReadData;
                                                    if (IsCompleteOK(request.Request))
                                                    {
                                                        // Copies exactly MAX_PARAMETER_TABLE_LEN bytes;
                                                        // Buffer.BlockCopy throws ArgumentException if
                                                        // readData.Data is shorter than that.
                                                        Buffer.BlockCopy(readData.Data, 0, data, 0, MaxValueInfo.MAX_PARAMETER_TABLE_LEN);
                                                        res = true;
                                                    }
                                                    // Signals whether or not data was copied.
                                                    locker.Set();
                                                });
            req.Reserved2 = packId;
            // A refused send returns false with paramData null.
            if (!this._proxy.SendRequestReadData(req))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> GetBaseParamFromRecvCard >> SendRequestWriteData False"));
                return res;
            }

            // Waits twice the command timeout; expiry forces false.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 2, false))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#LD >> EnterCorretionController >> GetBaseParamFromRecvCard >> locker.WaitOne == false"));
            }

            // After any wait, paramData is the buffer. On timeout or an incomplete reply it is a
            // zero-filled array, and only a refused send yields null.
            paramData = data;

            return res;
        }
        /// <summary>
        /// 回读27to29芯片PM数据， 20170720
        /// </summary>
        /// <param name="packId">卡号</param>
        /// <param name="portName">通讯口号</param>
        /// <param name="senderAddr">发送卡号</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="pmData">出参， PM数据</param>
        /// <returns></returns>
        public bool GetPmDataFromRecvCard(byte packId, string portName, byte senderAddr, byte portAddr, ushort scanBdAddr, out byte[] pmData)
        {
            // The buffer length comes from MaxValue.MAX_PMDATA_LENGTH, which is also the length
            // requested below.
            byte[] data = new byte[MaxValue.MAX_PMDATA_LENGTH];
            AutoResetEvent locker = new AutoResetEvent(false);
            bool res = false;
            // Stays null if the send is refused.
            pmData = null;
            // The scanner board is addressed by senderAddr, portAddr and scanBdAddr. The literal
            // text argument is passed as it stands.
            PackageRequestReadData req = TGProtocolParser.ReadScanner_DMSecond(portName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadLS99XXChipPmData", MaxValue.MAX_PMDATA_LENGTH, null,
                                                (send, request) =>
                                                {
                                                    // Cast used only once the completion check passes.
                                                    PackageRequestReadData readData = request.Request as PackageRequestReadData;
                                                    if (IsCompleteOK(request.Request))
                                                    {
                                                        // Copies exactly MAX_PMDATA_LENGTH bytes into the
                                                        // local buffer; a shorter readData.Data makes
                                                        // BlockCopy throw ArgumentException.
                                                        Buffer.BlockCopy(readData.Data, 0, data, 0, MaxValue.MAX_PMDATA_LENGTH);
                                                        res = true;
                                                    }
                                                    // Always releases the caller.
                                                    locker.Set();
                                                });

            req.Reserved2 = packId;
            // A refused send returns false with pmData null.
            if (!this._proxy.SendRequestReadData(req))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#MIRA >> EnterCorretionController >> GetPmDataFromRecvCard >> SendRequestWriteData False"));
                return res;
            }

            // This read waits four times the command timeout instead of twice; a timeout of 1000
            // gives a 4000 ms wait.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 4, false))
            {
                res = false;
                Log.SystemLogCtrl.Error(string.Format("#MIRA >> EnterCorretionController >> GetPmDataFromRecvCard >> locker.WaitOne == false"));
            }

            // As with the base parameters, failure after sending yields a zero-filled buffer, not
            // null.
            pmData = data;

            return res;
        }
        #endregion
    }
  
}
