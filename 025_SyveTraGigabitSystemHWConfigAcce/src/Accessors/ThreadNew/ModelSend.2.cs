/*
 * Holds the description of a single send request: the target port name, sender, port and
 * scan-board indices, the register address and payload, device type, tag, kind of send, an
 * optional file path and a polling flag. It has no behaviour of its own.
 */
using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew
{
    public class ModelSend
    {
        public int SenderIndex;
        public int PortIndex;
        public int ScanBdIndex;
        public string SelectPortName;
        public uint Addr;
        public byte[] Data;
        public Common.DeviceTypes DeviceType;
         
        public ModelSend() { }
        /// <summary>
        /// The full constructor defaults to a WriteData send with no file path and no polling. The
        /// parameterless constructor leaves every field at its type default.
        /// </summary>
        public ModelSend(string selectPortName , int senderIndex, int portIndex, int scanBdIndex, UInt32 addr,byte[] data,string strTag, Common.DeviceTypes deviceType, SendType sendType = SendType.WriteData , string filePath = null , bool isPoll = false )
        {
            SelectPortName = selectPortName;
            SenderIndex = senderIndex;
            PortIndex = portIndex;
            ScanBdIndex = scanBdIndex;
            Addr = addr;
            Data = data;
            DeviceType = deviceType;
            StrTag = strTag;
            FilePath = filePath;
            SendTypes = sendType;
            IsPoll = isPoll;
        }

        public string StrTag;

        public SendType SendTypes;
        public string FilePath;        // 传输文件时使用

        public bool IsPoll;
    }
}
