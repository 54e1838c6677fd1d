/*
 * Plain data holders used with SenderDataManager. SenderAddr names a port, a card index and a
 * broadcast flag. Sender_SendDataStruct holds a register address split into two 16-bit halves, a
 * payload and a timeout. Sender_SendData pairs the two for SendOneSenderData. SenderDataInfo
 * bundles a manager with sender indices and mode values.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;


namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors
{
    /// <summary>
    /// EDID获取保存发送列表的发送卡信息
    /// </summary>
    public class SenderDataInfo
    {
        /// <summary>
        /// sender操作对象
        /// </summary>
        public SenderDataManager SenderMananger;
        
        /// <summary>
        /// 需要发送Edid的senderCount列表
        /// </summary>
        public System.Collections.Generic.List<byte> EdidToSenderList;

        /// <summary>
        /// 发送卡工作模式
        /// </summary>
        public WorkModeEnum WorkMode;
        /// <summary>
        /// 发送卡的光通讯模式
        /// </summary>
        public OpticalWorkMode opticalWorkMode;
    }
    /// <summary>
    /// 发送卡地址
    /// </summary>
    public class SenderAddr
    {
        /// <summary>
        /// Only the port, index and broadcast flag are set here, so ComputerAddr keeps 0xFE and
        /// DeviceTypes stays 0 unless assigned later.
        /// </summary>
        public SenderAddr(string PortName, byte SenderIndex = 0, bool IsBroadCost = false)
        {
            this.PortName = PortName;
            this.SenderIndex = SenderIndex;
            this.IsBroadCost = IsBroadCost;
        }
        public string PortName;     //串口名
        /// <summary>
        /// Passed as the computer address of every packet built by SendOneSenderData.
        /// </summary>
        public byte ComputerAddr = 0xFE;     //发送卡地址 
        public byte SenderIndex;    //发送卡号
        public bool IsBroadCost; //是否为广播 
        public byte DeviceTypes;  //发送卡类型 参照TG协议
    }

    /// <summary>
    /// Sender数据包结构
    /// </summary>
    public class Sender_SendDataStruct
    {
        /// <summary>
        /// TimeOut defaults to 2000 and is passed unchanged as the packet timeout.
        /// </summary>
        public Sender_SendDataStruct(UInt32 RegisterAddr, byte[] Data, int TimeOut = 2000)
        {
            // The upper 16 bits go to the high half and the lower 16 to the low half; for example,
            // 0x00120034 gives high 0x0012 and low 0x0034.
            this.RegisterHighAddr = (ushort)(RegisterAddr >> 16);
            this.RegisterLowAddr = (ushort)RegisterAddr;
            this.Data = Data;
            this.TimeOut = TimeOut;
        }

        public ushort RegisterHighAddr;
        public ushort RegisterLowAddr;
        /// <summary>
        /// 数据长度
        /// </summary>
        public byte[] Data;
        /// <summary>
        /// 超时时间
        /// </summary>
        public int TimeOut;
    }
    /// <summary>
    /// Sender通讯类
    /// </summary>
    public class Sender_SendData
    {
        public SenderAddr senderAddr;
        public Sender_SendDataStruct sender_SendDataStruct;
        /// <summary>
        /// Both parts are read without a null check when the packet is built, so neither may be
        /// null.
        /// </summary>
        public Sender_SendData(SenderAddr senderAddr, Sender_SendDataStruct sender_SendDataStruct)
        {
            this.sender_SendDataStruct = sender_SendDataStruct;
            this.senderAddr = senderAddr;
        }
    }
}
