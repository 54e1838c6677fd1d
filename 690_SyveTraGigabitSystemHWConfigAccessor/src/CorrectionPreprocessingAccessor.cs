using System.Collections.Generic;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 校正预处理的回调参数 (written for the build): whether every request was answered.
    /// </summary>
    public class CorrectionPreprocCallbackParams
    {
        public bool IsSuccess { get; set; }
    }

    /// <summary>
    /// 进入校正预处理完成回调
    /// </summary>
    public delegate void EnterCorrectionPreprocCallback(CorrectionPreprocCallbackParams param, object userToken);

    /// <summary>
    /// 退出校正预处理完成回调
    /// </summary>
    public delegate void ExitCorrectionPreprocCallback(CorrectionPreprocCallbackParams param, object userToken);

    /// <summary>
    /// 校正预处理 (written for the build: the tree holds only its callback delegates, in 025,
    /// which is not built; the members are those the multi-batch window (291) calls). Entering
    /// reads the receiving cards' gamma, then sets every screen of every port to linear output
    /// (gamma 1.0) and the given low-gray compensation, so colours are judged on the raw drive;
    /// exiting writes the gamma read before back. Requests go to the cards by broadcast, one
    /// port after the other, on a worker thread; the callback reports whether all were answered.
    /// The gamma register holds tenths (GammaOne); the tree does not give that scale.
    /// </summary>
    public class CorrectionPreprocessingAccessor : HWConfigAccessorBase
    {
        /// <summary>线性输出的Gamma值（十分之一为单位）</summary>
        public const int GammaOne = 10;

        private readonly Dictionary<string, List<ILEDDisplayInfo>> _ledDisplays;
        private readonly Dictionary<string, int> _savedGamma = new Dictionary<string, int>();

        public CorrectionPreprocessingAccessor(ILCTServerBaseProxy serverProxy, Dictionary<string, List<ILEDDisplayInfo>> ledDisplays)
            : base(serverProxy, string.Empty)
        {
            _ledDisplays = ledDisplays ?? new Dictionary<string, List<ILEDDisplayInfo>>();
        }

        /// <summary>
        /// 接收卡是否支持18位Gamma（V2）：置位时Gamma按18位方式写入同一寄存器。
        /// </summary>
        public bool IsSupport18BitGammaV2 { get; set; }

        /// <summary>
        /// 低灰补偿值
        /// </summary>
        public byte LowGray { get; set; }

        /// <summary>
        /// 不写全局亮度：置位时只写Gamma与低灰，不动亮度。
        /// </summary>
        public bool SkipGlobalBrightnessWrite { get; set; }

        public void EnterCorrectionPreprocessing(EnterCorrectionPreprocCallback callback, object userToken)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                bool ok = true;
                foreach (string portName in _ledDisplays.Keys)
                {
                    int gamma;
                    if (ReadGamma(portName, out gamma))
                    {
                        _savedGamma[portName] = gamma;
                    }
                    ok &= Send(TGProtocolParser.SetGamma(portName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "EnterCorrectionGamma", false,
                        GammaOne, null, null));
                    ok &= Send(TGProtocolParser.SetLowGrayCompensation(portName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "EnterCorrectionLowGray", false,
                        LowGray, null, null));
                }
                if (callback != null)
                {
                    callback(new CorrectionPreprocCallbackParams() { IsSuccess = ok }, userToken);
                }
            });
        }

        public void ExitCorrectionProcessing(ExitCorrectionPreprocCallback callback, object userToken)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                bool ok = true;
                foreach (KeyValuePair<string, int> saved in _savedGamma)
                {
                    ok &= Send(TGProtocolParser.SetGamma(saved.Key, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ExitCorrectionGamma", false,
                        saved.Value, null, null));
                }
                if (callback != null)
                {
                    callback(new CorrectionPreprocCallbackParams() { IsSuccess = ok }, userToken);
                }
            });
        }

        /// <summary>Reads the gamma of the first receiving card of the port's first sending card.</summary>
        private bool ReadGamma(string portName, out int gamma)
        {
            gamma = 0;
            PackageBase reply = null;
            AutoResetEvent done = new AutoResetEvent(false);
            PackageRequestReadData read = TGProtocolParser.ReadGamma(portName, 0, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadGamma", null,
                (sender, e) => { reply = e.Request; done.Set(); });
            if (_serverProxy == null || !_serverProxy.SendRequestReadData(read)
                || !done.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 2, false))
            {
                return false;
            }
            return reply is PackageRequestReadData && IsOk(reply) && TGProtocolParser.ParseGamma((PackageRequestReadData)reply, out gamma);
        }

        private bool Send(PackageRequestWriteData request)
        {
            PackageBase reply = null;
            AutoResetEvent done = new AutoResetEvent(false);
            request.CompleteRequestEvent += (sender, e) => { reply = e.Request; done.Set(); };
            if (_serverProxy == null || !_serverProxy.SendRequestWriteData(request)
                || !done.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 2, false))
            {
                return false;
            }
            return IsOk(reply);
        }

        private static bool IsOk(PackageBase reply)
        {
            return reply != null && reply.PackResult == PackageResults.ok && reply.AckCode == 0;
        }
    }
}
