using SyveTra.GigabitSystem.Common;
using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew
{
    /// <summary>
    /// One queued send: its target (configuration port, sender card, Ethernet port, scan board),
    /// the register address and data it carries, and how it is sent.
    /// </summary>
    public class ModelSend
    {
        /// <summary>
        /// Sender卡索引
        /// </summary>
        public int SenderIndex;
        /// <summary>
        /// 扫描板上 端口的索引
        /// </summary>
        public int PortIndex;
        /// <summary>
        /// 扫描板在在普通屏幕上的索引
        /// </summary>
        public int ScanBdIndex;

        /// <summary>
        /// 配置口的串口名
        /// </summary>
        public string SelectPortName;

        /// <summary>
        /// 发送数据的地址
        /// </summary>
        public UInt32 Addr;

        /// <summary>
        /// 发送的数据
        /// </summary>
        public byte[] Data;

        /// <summary>
        /// 如果按端口下发则需要判断扫描板是Normal 还是容错
        /// </summary>
        public SyveTra.GigabitSystem.Common.DeviceTypes DeviceType;

        /// <summary>
        /// 发送数据的Tag
        /// </summary>
        public string StrTag;

        /// <summary>
        /// 发送数据的类型
        /// </summary>
        public SendType SendTypes;
        /// <summary>
        /// 当写固件时
        /// </summary>
        public string FilePath;

        /// <summary>
        /// 是否轮询发送
        /// </summary>
        public bool IsPoll;


        /// <summary>
        /// Leaves every field at its type default: null port name, data, tag and file path, and
        /// zero indices and address.
        /// </summary>
        public ModelSend()
        {

        }

        /// <param name="selectPortName">配置口串口</param>
        /// <param name="senderIndex">sender卡的索引</param>
        /// <param name="portIndex">以太网端口索引</param>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="addr">寄存器地址</param>
        /// <param name="data">数据内容</param>
        /// <param name="strTag">参数备注，通常用来表示参数的消息头类型</param>
        /// <param name="deviceType">发送指令设备的类型（发送卡，普通扫描板，容错扫描板）</param>
        /// <param name="sendType">发送命令的类型（写入参数，读取明细参数，读取简单参数）</param>
        /// <param name="filePath">当更新固化程序的时候 需要代入固件的路径</param>
        /// <param name="isPoll">是否轮询发送</param>
        public ModelSend(string selectPortName, int senderIndex, int portIndex, int scanBdIndex, UInt32 addr, byte[] data, string strTag, SyveTra.GigabitSystem.Common.DeviceTypes deviceType, SendType sendType = SendType.WriteData, string filePath=null,bool isPoll=false)
        {
            // Unless given, sendType is WriteData, filePath is null and isPoll is false. The data
            // array is stored by reference, not copied, so later changes to it show through.
            this.SelectPortName = selectPortName;
            this.SenderIndex = senderIndex;
            this.PortIndex = portIndex;
            this.ScanBdIndex = scanBdIndex;
            this.Addr = addr;
            this.Data = data;
            this.DeviceType = deviceType;
            this.StrTag = strTag;
            this.FilePath = filePath;
            this.SendTypes = sendType;
            this.IsPoll = isPoll;
        }
    }
}
