/*
 * Process-wide singleton that gives callers one entry point to the Mars service communication
 * adapter. One adapter is injected once through SetMarsServiceCommunicationAdapter. GetProxy calls
 * it directly, and the other methods forward their arguments, together with the adapter, to
 * CommonMethod. The adapter has to be set before any other call, because every method depends on
 * it.
 */
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.PD.Interface.MarsServiceCommunication;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
namespace SyveTra.GigabitSystem.HWConfigAccessor.PD
{
    public class ApplicationService
    {
        public ILCTServerBaseProxy GetProxy(SoftwareSystemType systemType)
        {
            return _marsServiceCommunicationAdapter.GetProxy(systemType);
        }

        /// <summary>
        /// Only the first non-null adapter sticks: later calls are ignored once one is stored,
        /// while a null passed first leaves the field empty and a later call can still set it.
        /// </summary>
        public void SetMarsServiceCommunicationAdapter(IMarsServiceCommunicationAdapter marsServiceCommunicationAdapter)
        {
            if (null == _marsServiceCommunicationAdapter)
                _marsServiceCommunicationAdapter = marsServiceCommunicationAdapter;
        }

        #region 串口公共类方法

        /// <summary>
        /// Sends through CommonMethod and returns its success flag; the optional file path, offset
        /// and reserved byte are forwarded unchanged.
        /// </summary>
        public bool CommonSendCommand(SoftwareSystemType systemType, DataType dataType, string commPort, DeviceTypes deviceType,
            byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, int timeout, string strTag, bool bBroadcast, byte[] data, string fileNameWithPath = "", int offset = 0, byte reserved2 = 0)
        {
            return CommonMethod.CommonSendCommand(systemType, _marsServiceCommunicationAdapter, dataType, commPort, deviceType, senderIndex,
                portIndex, scanBdIndex, addr, timeout, strTag, bBroadcast, data, fileNameWithPath, offset, reserved2);
        }

        /// <summary>
        /// Returns the reply bytes that CommonMethod obtains, with replayDataLen passed on as the
        /// expected reply length.
        /// </summary>
        public byte[] CommonReceiveCommand(SoftwareSystemType systemType, DataType dataType, string commPort, DeviceTypes deviceType, byte senderIndex,
            byte portIndex, ushort scanBdIndex, int addr, int timeout, string strTag, int replayDataLen, string fileNameWithPath = "", byte reserved2 = 0)
        {
            return CommonMethod.CommonReceiveCommand(systemType, _marsServiceCommunicationAdapter, dataType, commPort, deviceType,
                senderIndex, portIndex, scanBdIndex, addr, timeout, strTag, replayDataLen, fileNameWithPath, reserved2);
        }

        /// <summary>
        /// Repeated checking is handled by CommonMethod, which receives the interval and execution
        /// count along with the per-request timeout.
        /// </summary>
        public ResultData CheckScannerIsFree(SoftwareSystemType systemType, string selectedPortName, byte senderIndex, byte portIndex,
            ushort connectIndex, int timeout, int interval, int excutCount)
        {
            return CommonMethod.CheckScannerIsFree(systemType, _marsServiceCommunicationAdapter, selectedPortName,
                senderIndex, portIndex, connectIndex, timeout, interval, excutCount);
        }

        public ResultData CheckOneComScannerIsFree(SoftwareSystemType systemType, string selectedPortName, int timeout, int interval, int excutCount)
        {
            return CommonMethod.CheckOneComScannerIsFree(systemType, _marsServiceCommunicationAdapter, selectedPortName, timeout, interval, excutCount);
        }

        
        private IMarsServiceCommunicationAdapter _marsServiceCommunicationAdapter = null;

        #endregion

        #region 发送特定数据包到MarsService



        #region 见证卡锁卡指令
        /// <summary>
        /// This call and SendEndRequestSpecialPackeToMars form a start/end pair. Each returns
        /// CommonMethod's success flag and gives the device result code through result.
        /// </summary>
        public bool SendStartRequestSpecialPackeToMars(SoftwareSystemType systemType ,byte id, ushort timeOut, out int result)
        {
            return CommonMethod.SendStartRequestSpecialPacke(systemType, _marsServiceCommunicationAdapter, id, timeOut, out result);
        }

        public bool SendEndRequestSpecialPackeToMars(SoftwareSystemType systemType, byte id, ushort timeOut, out int result)
        {
            return CommonMethod.SendEndRequestSpecialPacke(systemType ,_marsServiceCommunicationAdapter, id, timeOut, out result);
        }

        #endregion
        #endregion

        #region 单例
        private ApplicationService() { }

        public static ApplicationService Instance()
        {
            return s_applicationService;
        }

        /// <summary>
        /// Created by the static initializer before any use, and the constructor is private, so
        /// Instance always returns this single object.
        /// </summary>
        private static ApplicationService s_applicationService = new ApplicationService();
        #endregion
    }
}
