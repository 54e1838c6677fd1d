/*
 * Wraps communication with a service chosen by software system type. It gets that service's proxy,
 * sends and receives addressed packets or firmware files, checks whether the server callback has
 * fired, polls a scan board, and sends start and end special packets. Every call takes the system
 * type first. PollingScanner returns an RSG Promise, so its CheckResult arrives asynchronously
 * rather than as a return value.
 */
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using SyveTra.Message.Client;
using RSG;


namespace SyveTra.GigabitSystem.HWConfigAccessor.PD.Interface.MarsServiceCommunication
{
    public interface IMarsServiceCommunicationAdapter
    {
        ILCTServerBaseProxy GetProxy(SoftwareSystemType serverProxy);

        /// <summary>
        /// 点对点传送
        /// </summary>
        /// <param name="systemType">系统类型</param>
        /// <param name="dataType">数据传送类型</param>
        /// <param name="portName">端口名称</param>
        /// <param name="scrAddr">数据发送侧地址</param>
        /// <param name="desAddr">数据接收侧地址</param>
        /// <param name="deviceType">设备类型</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="highAddr">内存空间地址高位（外部存储器）</param>
        /// <param name="lowAddr">内存空间地址低位（外部存储器）</param>
        /// <param name="reserved2">保留字段</param>
        /// <param name="timeout">发送超时时间（毫秒）</param>
        /// <param name="tag">发送数据的标记，可以用来区分发送的数据，并可以在接收返回的数据区分是哪个返回</param>       
        /// <param name="bBroadcast">数据没有字段需要广播转发标识</param>
        /// <param name="data">要发送的数据</param>
        /// <param name="fileNameWithPath">要发送的固件全路径</param>
        /// <param name="offset">传送固件偏移量</param>
        bool Send(SoftwareSystemType systemType, DataType dataType, string portName, byte scrAddr, byte desAddr, byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2, int timeout, string tag, bool bBroadcast, byte[] data, string fileNameWithPath, int offset);

        /// <summary>
        /// Takes the same addressing fields as Send. It drops the broadcast flag, the data and the
        /// offset, and adds replyDataLength for the size of the reply it expects.
        /// </summary>
        byte[] Receive(SoftwareSystemType systemType, DataType dataType, string portName, byte scrAddr, byte desAddr, byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2, int timeout, string tag, int replyDataLength, string fileNameWithPath);

        /// <summary>
        /// 检测callBack方法是否被触发过
        /// </summary>
        bool VerifyServer(SoftwareSystemType systemType);

        /// <summary>
        /// 检测扫描卡
        /// </summary>
        Promise<CheckResult> PollingScanner(SoftwareSystemType systemType, string portName, byte desAddr, byte portAddr, ushort scanBoardAddr, int interval, int excutCount);

        /// <summary>
        /// 发送PD特殊包
        /// </summary>
        /// <param name="id">0->配上每次固定下发9个包；1-》配置下一对</param>
        bool SendStartRequestSpecialPacke(SoftwareSystemType systemType,byte id, ushort timeOut, out int result);

        /// <summary>
        /// Takes the same id, timeOut and out result as SendStartRequestSpecialPacke. As with any
        /// out parameter, result is assigned whenever the call returns normally, alongside the bool
        /// return.
        /// </summary>
        bool SendEndRequestSpecialPacke(SoftwareSystemType systemType, byte id, ushort timeOut, out int result);
    }
}
