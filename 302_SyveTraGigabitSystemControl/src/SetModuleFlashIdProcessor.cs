/*
 * Writes an identifier into the module configuration area of each listed scan board, then commands
 * the module to store it. For each FlashList entry, Run packs the ID into a 256-byte record and
 * GetCheckAndMark stamps a checksum and marker into it. The record goes to ModuleConfigInfoAddr
 * between two board-free checks, then SendWriteCmd sends the write command to ModuleOperCmdAddr.
 * Boards are handled in list order; the first failing step stops the loop, leaves later boards
 * untouched, and its ID goes into the result.
 */
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.Control
{
    using Nova.Equipment.Protocol;
    using TGProtocol = Nova.Equipment.Protocol.TGProtocol;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.HWConfigAccessor;
    using Nova.Lct.Framework.Common;
    using Nova.Lct.Framework.Common.Other;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    internal class SetModuleFlashIdProcessor : BaseWorkThreadProcessor
    {
        /// <summary>
        /// Must be non-null before Run; an empty list ends the run at once with success.
        /// </summary>
        private List<ScanBoardGridBindObj> _flashList;

        internal List<ScanBoardGridBindObj> FlashList
        {
            get
            {
                return this._flashList;
            }
            set
            {
                this._flashList = value;
            }
        }

        private readonly int C_MODULEIDSTR = 256;

        internal SetModuleFlashIdProcessor()
        {

        }

        protected override void Run()
        {
            this._resultData = new ResultData
            {
                ReplyPackageResult = ReplyPackageResult.SUCCESS,
                ResultMsg = "SetModuleFlashId" + ReplyPackageResult.SUCCESS.ToString()
            };

            for (int i = 0; i < this._flashList.Count; i++)
            {
                ScanBoardGridBindObj scanBorderSendData = this._flashList[i];

                // The record starts zeroed, so a short ID is padded with zero bytes.
                byte[] scanBoardId = new byte[C_MODULEIDSTR];
                byte[] setScanBoardIDCode = Encoding.UTF8.GetBytes(scanBorderSendData.ScanBoardAndMonitorInfo.MonitorData.ID);
                // UTF-8 bytes past 256 are cut off; an ID longer than 240 bytes also has bytes 240
                // to 243 replaced by GetCheckAndMark and its tail left out of the checksum.
                int idByteCount = setScanBoardIDCode.Length > C_MODULEIDSTR ? C_MODULEIDSTR : setScanBoardIDCode.Length;
                Array.Copy(setScanBoardIDCode, scanBoardId, idByteCount);

                ScanBoardPosition scanPos = new ScanBoardPosition
                {
                    SenderIndex = scanBorderSendData.ScanBoardAndMonitorInfo.ScanBordInfo.SenderIndex,
                    PortIndex = scanBorderSendData.ScanBoardAndMonitorInfo.ScanBordInfo.PortIndex,
                    ScanBdIndex = scanBorderSendData.ScanBoardAndMonitorInfo.ScanBordInfo.ConnectIndex
                };
                // Must follow the ID copy and precede sending, since it fills bytes 240 to 243 of
                // the same array.
                scanBoardId = GetCheckAndMark(scanBoardId);
                // Each failure branch records the board's ID in GetDataObject and breaks, so later
                // boards are never written.
                if (CommonMarsTransportOperate.CheckScannerIsFree(this._serverProxy, this._commPort, (byte)scanPos.SenderIndex, (byte)scanPos.PortIndex,
                                                                  scanPos.ScanBdIndex, 60000, 100, 500).ReplyPackageResult != ReplyPackageResult.SUCCESS)
                {
                    this._resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.FAILURE_OTHERS,
                        ResultMsg = "CheckScannerIsFree" + ReplyPackageResult.FAILURE_OTHERS.ToString(),
                        GetDataObject = scanBorderSendData.ScanBoardAndMonitorInfo.MonitorData.ID
                    };
                    break;
                }

                if (!CommonMarsTransportOperate.CommonSendCommand(this._serverProxy, this._commPort, DeviceTypes.FLASHBOX, scanPos,
                    (int)TGProtocol.AddressMapping.ModuleConfigInfoAddr, "SetModuleConfigInfo", scanBoardId))
                {
                    this._resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.FAILURE,
                        ResultMsg = "SetModuleConfigInfo" + ReplyPackageResult.FAILURE.ToString(),
                        GetDataObject = scanBorderSendData.ScanBoardAndMonitorInfo.MonitorData.ID
                    };
                    break;
                }

                // Checked again after the config write so the write command is only sent once the
                // board is free again.
                if (CommonMarsTransportOperate.CheckScannerIsFree(this._serverProxy, this._commPort, (byte)scanPos.SenderIndex, (byte)scanPos.PortIndex,
                                                                  scanPos.ScanBdIndex, 60000, 100, 500).ReplyPackageResult != ReplyPackageResult.SUCCESS)
                {
                    this._resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.FAILURE_OTHERS,
                        ResultMsg = "CheckScannerIsFree" + ReplyPackageResult.FAILURE_OTHERS.ToString(),
                        GetDataObject = scanBorderSendData.ScanBoardAndMonitorInfo.MonitorData.ID
                    };
                    break;
                }

                if (!SendWriteCmd(scanPos, this._flashList[i]))
                {
                    this._resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.FAILURE,
                        ResultMsg = "SendWriteCmd" + ReplyPackageResult.FAILURE.ToString(),
                        GetDataObject = scanBorderSendData.ScanBoardAndMonitorInfo.MonitorData.ID
                    };
                    break;
                }
            }
            if (this._resultFunc != null)
            {
                // Passes null as the sender, unlike ReflashFlashInfoProcessor, which passes
                // itself.
                this._resultFunc(null, this._resultData);
            }
        }

        /// <summary>
        /// Builds an 11-byte payload: bytes 9 and 10 carry 256 little-endian as 0x00, 0x01, and
        /// bytes 2 to 4 stay 255 when sb is null.
        /// </summary>
        private bool SendWriteCmd(ScanBoardPosition flash, ScanBoardGridBindObj sb)
        {
            byte[] data = new byte[] { 0x01, 0x00, 255, 255, 255, 0x00, 0x00, 0x20, 0x00, (byte)C_MODULEIDSTR,
                                       (byte)(C_MODULEIDSTR >> 8)};
            if (sb != null)
            {
                data[2] = (byte)sb.ScanBoardAndMonitorInfo.MonitorData.BusIndex;
                data[4] = (byte)sb.ScanBoardAndMonitorInfo.MonitorData.ConnectFlashIndex;
                // Matches on the already byte-truncated bus index in data[2]; if no topology entry
                // has that serial number, byte 3 stays 255.
                FlashTopologyAndMeaasge topAndMsg = sb.ScanBoardAndMonitorInfo.MonitorData.ScanBd.FlashPTopology.FlashTopologyAndMeaasges.FirstOrDefault(x => x.SerialNumOfThisBus == data[2]);
                if (topAndMsg != null)
                {
                    data[3] = (byte)topAndMsg.TotalFlashCascadedOnThisBus;
                }
            }
            bool bRet = CommonMarsTransportOperate.CommonSendCommand(this._serverProxy, this._commPort, DeviceTypes.FLASHBOX, flash,
                                                                     (int)TGProtocol.AddressMapping.ModuleOperCmdAddr, "ModuleOperCmd_Write", data);
            return bRet;
        }

        /// <summary>
        /// Example: ID "AB" sums to 0x41 + 0x42 = 0x83, so bytes 240 and 241 become 0x83 and 0x00,
        /// then 0x5A and 0xA5; bytes 244 to 255 are untouched, and the array is changed in place.
        /// </summary>
        private byte[] GetCheckAndMark(byte[] data)
        {
            byte[] sendData = new byte[C_MODULEIDSTR - 0x10];
            Array.Copy(data, sendData, sendData.Length);
            ushort checkSum = this.GetCheck(sendData); // 计算校验
            data[sendData.Length] = (byte)checkSum;
            data[sendData.Length + 1] = (byte)(checkSum >> 8);
            data[sendData.Length + 2] = 0x5A;
            data[sendData.Length + 3] = 0xa5;

            return data;
        }

        /// <summary>
        /// Byte sum kept to 16 bits; over the 240-byte span the largest sum is 240 * 255 = 61200,
        /// so it never wraps here.
        /// </summary>
        private ushort GetCheck(byte[] data)
        {
            ushort sum = 0;
            for (int i = 0; i < data.Length; i++)
            {
                sum = (ushort)(sum + data[i]);
            }
            return sum;
        }
    }
}
