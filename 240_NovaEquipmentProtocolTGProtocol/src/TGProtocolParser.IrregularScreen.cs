using System;
using System.Collections.Generic;
using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    // The request builders the correction UI (275) calls for the irregular-screen (YXP) hardware display of the
    // sending card and the dynamic coefficient read; laid out as their siblings WriteSender_HWScreenDisplayInfo and
    // ReadCoefficientByOffset, at the (placeholder) addresses of AddressMapping.IrregularScreen.cs.
    public partial class TGProtocolParser
    {
        /// <summary>
        /// 写发送卡异型屏硬件屏显参数
        /// </summary>
        public static PackageRequestWriteData WriteSender_HWScreenDisplayInfoYXP(string portName, byte addr, int timeout, string tag, bool bBoradcast,
            byte[] data, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            return WriteSenderRegister(portName, addr, AddressMapping.Sender_HWScreenDisplayYXPInfoAddr, timeout, tag, bBoradcast, data, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 写发送卡异型屏硬件屏显使能（数据下发前）
        /// </summary>
        public static PackageRequestWriteData WriteSender_HWScreenDisplayParamEnable(string portName, byte addr, int timeout, string tag, bool bBoradcast,
            byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteSenderRegister(portName, addr, AddressMapping.Sender_HWScreenDisplayYXPEnableAddr, timeout, tag, bBoradcast, data, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 写发送卡异型屏画面数据：offset 为该段数据在画面数据区内的偏移
        /// </summary>
        public static PackageRequestWriteData WriteSender_HWScreenDisplayYXPDataValue(string portName, byte addr, int timeout, string tag, bool bBoradcast,
            byte[] data, long offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteSenderRegister(portName, addr, (uint)(AddressMapping.Sender_HWScreenDisplayYXPDataAddr + offset), timeout, tag, bBoradcast, data, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 写发送卡异型屏数据参数（数据下发完毕）
        /// </summary>
        public static PackageRequestWriteData WriteSender_HWScreenDisplayDataParam(string portName, byte addr, int timeout, string tag, bool bBoradcast,
            byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteSenderRegister(portName, addr, AddressMapping.Sender_HWScreenDisplayYXPParamAddr, timeout, tag, bBoradcast, data, beginRequestEvent, recvReplyEvent);
        }

        private static PackageRequestWriteData WriteSenderRegister(string portName, byte addr, uint address, int timeout, string tag, bool bBoradcast,
            byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, (ushort)(address >> 16), (ushort)address, 0,
                timeout, tag, bBoradcast, data, data.Length, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 异型屏画面数据按HTTP协议上传时的一段数据帧：标签、发送卡、保留字节、4字节偏移与2字节长度（低字节在前），再接数据。
        /// The tree gives no frame layout, so this one is a placeholder. 无数据或一段超过 1024 字节时为false。
        /// </summary>
        public static bool BuildHttpAgreementData(byte label, byte senderIndex, byte reserved, long offset, byte[] data, out byte[] frame)
        {
            frame = null;
            if (data == null || data.Length == 0 || data.Length > 1024)
            {
                return false;
            }
            List<byte> bytes = new List<byte> { label, senderIndex, reserved };
            bytes.AddRange(BitConverter.GetBytes((uint)offset));
            bytes.Add((byte)data.Length);
            bytes.Add((byte)(data.Length >> 8));
            bytes.AddRange(data);
            frame = bytes.ToArray();
            return true;
        }

        /// <summary>
        /// 按偏移量读取动态（自适应）系数表数据
        /// </summary>
        public static PackageRequestReadFile ReadDynamicCoefficientByOffset(string portName, Byte addr, Byte portAddr, UInt16 scanBoardAddr,
            int timeout, string tag, int offset, int readLength, string fileName,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 registerAddrHeight = (UInt16)((AddressMapping.DynamicCoefficientAddr + offset) >> 16);
            UInt16 registerAddrLow = (UInt16)(AddressMapping.DynamicCoefficientAddr + offset);
            return new PackageRequestReadFile(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag, readLength, fileName, beginRequestEvent, recvReplyEvent);
        }
    }
}
