/*
 * A single process-wide object that forwards command sending, receiving, scanner-idle checks and
 * configuration-mode notifications to CommonMethod, together with one stored communication
 * adapter. The instance is created when the class is first used and is reached through Instance().
 * SetMarsServiceCommunicationAdapter must be called with an adapter before the forwarding methods,
 * because each of them passes on or dereferences that stored field.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.PD.Interface.MarsServiceCommunication;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.PD
{
    ///<summary>
    ///此类用于完成写服务层的业务逻辑处理
    ///</summary>
    public class ApplicationService
    {
        private IMarsServiceCommunicationAdapter _marsServiceCommunicationAdapter;
        /// <summary>
        /// Created by the static initializer; the private constructor keeps this the only instance.
        /// </summary>
        private static ApplicationService s_applicationService = new ApplicationService();

        public ILCTServerBaseProxy GetProxy(SoftwareSystemType systemType)
        {
            // The adapter is dereferenced directly, so calling this before an adapter is set
            // throws NullReferenceException.
            return _marsServiceCommunicationAdapter.GetProxy(systemType);
        }

        ///<summary>
        ///外部调用此方法传入服务通信适配器
        ///</summary>
        public void SetMarsServiceCommunicationAdapter(IMarsServiceCommunicationAdapter marsServiceCommunicationAdapter)
        {
            // Only the first non-null adapter is kept and later calls are ignored; a null argument
            // leaves the field empty, so a later call can still set it.
            if (_marsServiceCommunicationAdapter == null)
            {
                _marsServiceCommunicationAdapter = marsServiceCommunicationAdapter;
            }
        }

        public bool CommonSendCommand(SoftwareSystemType systemType, DataType dataType, string commPort, DeviceTypes deviceType, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, int timeout, string strTag, bool bBroadcast, byte[] data, string fileNameWithPath = "", int offset = 0, byte reserved2 = 0)
        {
            // Every argument is forwarded unchanged with the stored adapter added; the optional
            // values default to an empty file path, offset 0 and reserved byte 0.
            return CommonMethod.CommonSendCommand(systemType, _marsServiceCommunicationAdapter, dataType, commPort, deviceType, senderIndex, portIndex, scanBdIndex, addr, timeout, strTag, bBroadcast, data, fileNameWithPath, offset, reserved2);
        }

        public byte[] CommonReceiveCommand(SoftwareSystemType systemType, DataType dataType, string commPort, DeviceTypes deviceType, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, int timeout, string strTag, int replayDataLen, string fileNameWithPath = "", byte reserved2 = 0)
        {
            return CommonMethod.CommonReceiveCommand(systemType, _marsServiceCommunicationAdapter, dataType, commPort, deviceType, senderIndex, portIndex, scanBdIndex, addr, timeout, strTag, replayDataLen, fileNameWithPath, reserved2);
        }

        ///<summary>
        /// 检查扫描板是否充空闲状态. Without the polling figures it polls as the send thread does:
        /// every 400 ms, at most 20 times, within 8000 ms.
        ///</summary>
        public ResultData CheckScannerIsFree(SoftwareSystemType systemType, string selectedPortName, byte senderIndex, byte portIndex, ushort connectIndex, int timeout = 8000, int interval = 400, int excutCount = 20)
        {
            // The default timeout, interval and count are passed on as given, and a caller may
            // override each one separately.
            return CommonMethod.CheckScannerIsFree(systemType, _marsServiceCommunicationAdapter, selectedPortName, senderIndex, portIndex, connectIndex, timeout, interval, excutCount);
        }

        ///<summary>
        /// 仅适用于红外适配器，扫描板只有一个端口的情况，检查扫描板是否充空闲状态，只用于测试接收卡的阶段
        ///</summary>
        public ResultData CheckOneComScannerIsFree(SoftwareSystemType systemType, string selectedPortName, int timeout = 8000, int interval = 400, int excutCount = 20)
        {
            return CommonMethod.CheckOneComScannerIsFree(systemType, _marsServiceCommunicationAdapter, selectedPortName,
                                                         timeout, interval, excutCount);
        }

        ///<summary>
        /// 发送master通知，以使得MarsServiceLib的类TimeOutRecover配合进入配置模式
        ///</summary>
        public bool SendStartRequestSpecialPackeToMars(SoftwareSystemType systemType, byte id, ushort timeOut, out int result)
        {
            // The start and end notifications differ only in the CommonMethod call they forward
            // to; both return CommonMethod's result and out value unchanged.
            return CommonMethod.SendStartRequestSpecialPacke(systemType, _marsServiceCommunicationAdapter, id, timeOut, out result);
        }

        ///<summary>
        /// 发送master通知，以使得MarsServiceLib的类TimeOutRecover退出配置模式，恢复数据交换
        ///</summary>
        public bool SendEndRequestSpecialPackeToMars(SoftwareSystemType systemType, byte id, ushort timeOut, out int result)
        {
            return CommonMethod.SendEndRequestSpecialPacke(systemType, _marsServiceCommunicationAdapter, id, timeOut, out result);
        }

        private ApplicationService()
        {
        }

        /// <summary>
        /// Returns the same object on every call.
        /// </summary>
        public static ApplicationService Instance()
        {
            return s_applicationService;
        }
    }
}
