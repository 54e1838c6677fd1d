/*
 * Reads one scan board's parameters and packs them into a binary image, and sends such an image
 * back to one or more boards record by record. The image is a 64-byte header followed by records.
 * The header holds ASCII "RCCB", the total length at bytes 4-7, a CRC of everything after the
 * header at 8-9 and a model ID at 10-11. Each record is a 32-byte header (length, type, address,
 * parameter length, delay) plus its parameter bytes. Each hardware read or write is a proxy
 * request whose callback sets captured locals and signals an AutoResetEvent that the caller blocks
 * on.
 */
using Nova.IO.Port;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors
{
    /// <summary>
    /// 单个扫描板读取和下发参数的类
    /// </summary>
    public class ScanBoradParamAccessor
    {
        /// <summary>
        /// 和服务器进行通讯操作的代理类
        /// </summary>
        private ILCTServerBaseProxy _proxy = null;

        /// <summary>
        /// Lock identifier passed unchanged into every read and write request this class builds; it
        /// stays 0 until set.
        /// </summary>
        private byte _lockID;

        public byte LockID
        {
            get { return _lockID; }
            set { _lockID = value; }
        }

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }
            set { _scanBdProperty = value; }
        }

        /// <summary>
        /// Holds the properties GetConfigArray reads from the board; the same instance is handed by
        /// ref to the capability factory and then to the property accessor that generates the
        /// records.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = new ScanBoardProperty();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="proxy">和服务器进行通讯操作的代理类</param>
        public ScanBoradParamAccessor(ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;
        }


        #region 对外接口

        /// <summary>
        /// 获取指定扫描板整屏参数
        /// </summary>
        /// <param name="com">端口号</param>
        /// <param name="senderIndex">发送卡索引</param>
        /// <param name="portIndex">端口号</param>
        /// <param name="scannerIndex">扫描板索引</param>
        /// /// <param name="array">返回的数据数组</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool GetConfigArray(string com, byte senderIndex, byte portIndex, ushort scannerIndex, out byte[] array)
        {
            bool res = false;
            array = null;
            // The read callback runs asynchronously; it stores the outcome in res and signals this
            // event so the waiting thread below can continue.
            AutoResetEvent notify = new AutoResetEvent(false);
            ScanBoardPosition position = new ScanBoardPosition { SenderIndex = senderIndex, PortIndex = portIndex, ScanBdIndex = scannerIndex };
            ScannerPropertyReader scanPropReader = new ScannerPropertyReader(_proxy, com);
            scanPropReader.ReadScanBdInfo(position, info =>
                {
                    if (info.ReadRes == ReadConfigRes.Succeed)
                    {
                        info.ScanBdProperty.CopyTo(_scanBdProperty);
                        res = true;
                        notify.Set();
                    }
                    else
                    {
                        res = false;
                        notify.Set();
                    }
                });
            // Waits up to 60 s without checking the WaitOne result, so if no callback arrives res
            // is still false and the method returns false with array null.
            notify.WaitOne(60000, false);
            if (!res)
            {
                return res;
            }
            List<ScanBoardPosition> scanBoardPositions = new List<ScanBoardPosition>();//扫描板位置列表
            scanBoardPositions.Add(new ScanBoardPosition { SenderIndex = senderIndex, PortIndex = portIndex, ScanBdIndex = scannerIndex });
            SenderProperty sendproperty = new SenderProperty();//发送卡属性
            // This sender property with field rate 60 is built only to obtain the board
            // capability, whose MinimumOE feeds the accessor below.
            sendproperty.FieldRate = 60;
            // _scanBdProperty is passed by ref, so the factory can replace the instance that the
            // accessor on the next line receives.
            IScanBoardCapability scanCapability = ScanBoardCapabilityFactory.GetScanBoardCapability(ref _scanBdProperty, sendproperty);
            // With IsRecordNoSend set, the generated records are read back from
            // ScanBdRdNoSendParamsList after the call; the write callback is empty, so no
            // per-write result is reported here.
            ScannerPropertyAccessor scanPropAccessor = new ScannerPropertyAccessor(_proxy, _scanBdProperty, com, scanCapability.MinimumOE, new ChipInherentProperty().ChipInherentPropertyDict, _scanBdProperty.IsIrRegular, _scanBdProperty.IrCabinetProp, writeConfigRes => { })
            {
                IsRecordNoSend = true,
                IsSendGammaEx = true,
                IsClearGhost = true
            };
            scanPropAccessor.SendParametersToAllScanBd(false, scanBoardPositions, true);
            // A null or empty record list counts as failure even though the board read succeeded,
            // and array stays null.
            if (scanPropAccessor.ScanBdRdNoSendParamsList == null || scanPropAccessor.ScanBdRdNoSendParamsList.Count < 1)
            {
                return false;
            }
            // Packs the records in list order into the RCCB image described in GetScannerBinData.
            array = GetScannerBinData(scanPropAccessor.ScanBdRdNoSendParamsList);
            return true;
        }


        /// <summary>
        /// 下发扫描板参数到指定的扫描板
        /// </summary>
        /// <param name="com">端口号</param>
        /// <param name="scanBoardPositions">扫描板位置</param>
        /// <param name="array">数据</param>
        /// <param name="NeedToCloseImageEngine">每包下发后是否关闭图像引擎</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool SendConfigArray(string com, List<ScanBoardPosition> scanBoardPositions, byte[] array, bool NeedToCloseImageEngine = false)
        {
            // No positions means nothing to send, which counts as success.
            if (scanBoardPositions == null || scanBoardPositions.Count == 0)
            {
                return true;
            }
            bool bres = true;
            for (int j = 0; j < scanBoardPositions.Count; j++)
            {
                ScanBoardPosition _position = scanBoardPositions[j];
                byte senderIndex = 0;
                byte portIndex = 0;
                ushort scanBdIndex = 0;
                // A -1 at a level turns that level and every level below it into the type's max
                // value, whatever the lower fields hold. Example: SenderIndex 0, PortIndex -1
                // gives (0, 255, 65535); SenderIndex 2, PortIndex 1, ScanBdIndex -1 gives (2, 1,
                // 65535).
                if (_position.SenderIndex == -1)
                {
                    senderIndex = byte.MaxValue;
                    portIndex = byte.MaxValue;
                    scanBdIndex = ushort.MaxValue;
                }
                else
                {
                    if (_position.PortIndex == -1)
                    {
                        senderIndex = (byte)_position.SenderIndex;
                        portIndex = byte.MaxValue;
                        scanBdIndex = ushort.MaxValue;
                    }
                    else
                    {
                        if (_position.ScanBdIndex == -1)
                        {
                            senderIndex = (byte)_position.SenderIndex;
                            portIndex = (byte)_position.PortIndex;
                            scanBdIndex = ushort.MaxValue;
                        }
                        else
                        {
                            senderIndex = (byte)_position.SenderIndex;
                            portIndex = (byte)_position.PortIndex;
                            scanBdIndex = (ushort)_position.ScanBdIndex;
                        }
                    }
                }
                // Every position gets the same full image; the loop stops at the first position
                // that fails, so later positions are not written and false is returned.
                bres = SendConfigArray(com, senderIndex, portIndex, scanBdIndex, array, NeedToCloseImageEngine);
                if (!bres)
                {
                    break;
                }
            }
            return bres;
        }

        /// <summary>
        /// 下发扫描板参数到指定的扫描板
        /// </summary>
        /// <param name="com">端口号</param>
        /// <param name="senderIndex">发送卡索引</param>
        /// <param name="portIndex">端口号</param>
        /// <param name="scannerIndex">扫描板索引</param>
        /// <param name="array">数据</param>
        /// <param name="NeedToCloseImageEngine">每包下发后是否关闭图像引擎</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool SendConfigArray(string com, byte senderIndex, byte portIndex, ushort scannerIndex, byte[] array, bool NeedToCloseImageEngine = false)
        {
            bool res = false;
            byte[] recordData = null;
            byte[] recordParams = null;
            // Records start right after the 64-byte header.
            int scanCapPacketOffset = 64;
            int intPacketLength = 0;

            #region 检测
            // An image shorter than the header cannot hold the length and CRC fields, so nothing
            // is sent.
            if (array == null || array.Length < 64)
            {
                return false;
            }

            // The CRC over bytes 64 to the end, computed with the same 0x5555 argument
            // GetScannerBinData used, must equal the little-endian value at bytes 8-9; on a
            // mismatch nothing is written to the board.
            if (PDLayer.Bin.BinParamAccessor.CaculateCRC(array, 64, array.Length - 64, 0x5555) != ((array[9] << 8) + array[8]))
            {
                SystemLogCtrl.Error($"#sll >> ScanBoradParamAccessor >> SendConfigArray  CRC校验失败");
                return false;
            }
            #endregion
            // The kill-mode value is written once before any record, and its outcome is only
            // logged; records at the kill-mode address are skipped below, so only this value is
            // written there.
            TryWriteKillMode(com, senderIndex, portIndex, scannerIndex, TGProtocol.AddressMapping.RcfgxKillModeValue, "#sll >> ScanBoradParamAccessor >> SendConfigArray  下发前 KillMode 黑屏失败");

            // Tracks whether any record targets the thermal-compensation switch address; if none
            // does, a default is written after the loop.
            bool hasCloseThermalCompensation = false;
            while (scanCapPacketOffset < array.Length)
            {
                // Fewer than 4 remaining bytes cannot hold a record length. Validation failures
                // here return false after the kill-mode write, and records already sent stay
                // written.
                if (array.Length - scanCapPacketOffset < 4)
                {
                    return false;
                }
                // Little-endian 32-bit record length including its 32-byte header. Example: bytes
                // 2A 00 00 00 give 42, i.e. 10 parameter bytes, and the offset moves from 64 to
                // 106.
                intPacketLength = array[scanCapPacketOffset] + (array[scanCapPacketOffset + 1] << 8) + (array[scanCapPacketOffset + 2] << 16) + (array[scanCapPacketOffset + 3] << 24);
                // A length under 32 would not cover the record header, and one past the end of the
                // array would overrun it.
                if (intPacketLength < 32 || intPacketLength > array.Length - scanCapPacketOffset)
                {
                    return false;
                }
                recordData = new byte[intPacketLength];
                Array.Copy(array, scanCapPacketOffset, recordData, 0, intPacketLength);

                recordParams = new byte[recordData.Length - 32];
                Array.Copy(recordData, 32, recordParams, 0, recordParams.Length);
                // The offset advances before any skip check, so each continue below moves on to
                // the next record.
                scanCapPacketOffset += intPacketLength;

                // Target address from record bytes 6-9, little-endian; WriteParamWithDevice later
                // splits it into high and low 16-bit halves.
                uint scanBdAddr = recordData[6] + ((uint)recordData[7] << 8) + ((uint)recordData[8] << 16) + ((uint)recordData[9] << 24);
                // Records at this address are passed over and never written.
                if (scanBdAddr == 0x02000200u)
                {
                    continue;
                }

                // Delay in ms from bytes 14-15, little-endian; it is slept only after this record
                // is written successfully.
                int delayTime = recordData[14] + (recordData[15] << 8);

                if (recordParams == null || recordParams.Length == 0)
                {
                    continue;
                }

                if (scanBdAddr == TGProtocol.AddressMapping.Scanner_CloseThermalCompensationSwitchAddr)
                {
                    hasCloseThermalCompensation = true;
                }

                if (scanBdAddr == TGProtocol.AddressMapping.RcfgxKillModeAddr)
                {
                    continue;
                }

                // When the global accelerate flag is on, run-line table and three-byte physical
                // table records take the accelerated path. All other records, and these too when
                // the flag is off, are written directly.
                if (global::LCT.Global.Global.CommonGlobal.IsScanboardAccelerateSend
                    && (scanBdAddr == TGProtocol.AddressMapping.ScanBoardRunLineTableAddr || scanBdAddr == global::LCT.DataManager.TGDataManager.AddressMappingScanner.Sender_ThreeBytePhysicalTableData))
                {
                    res = WriteParamAccelerateScanBorad(com, senderIndex, portIndex, scannerIndex, recordParams, scanBdAddr, delayTime);
                }
                else
                {
                    res = WriteParamFromScanBorad(com, senderIndex, portIndex, scannerIndex, scanBdAddr, recordParams, recordParams.Length, delayTime);
                }
                // The first failed record ends the send with false, and the thermal-compensation
                // default is then not written.
                if (!res)
                {
                    SystemLogCtrl.Error("#sll >> ScanBoradParamAccessor >> SendConfigArray  发送失败");
                    return res;
                }
                // After each record, three fixed single-byte writes follow, each sleeping this
                // record's delay on success; their results are ignored.
                if (NeedToCloseImageEngine)
                {
                    recordParams = new byte[1];
                    WriteParamFromScanBorad(com, senderIndex, portIndex, scannerIndex, 0x02000172u, recordParams, recordParams.Length, delayTime);
                    recordParams = new byte[1] { 100 };
                    WriteParamFromScanBorad(com, senderIndex, portIndex, scannerIndex, 0x010000A7u, recordParams, recordParams.Length, delayTime);
                    recordParams = new byte[1];
                    WriteParamFromScanBorad(com, senderIndex, portIndex, scannerIndex, 0x02000130u, recordParams, recordParams.Length, delayTime);
                }
            }
            //参数文件未包含该项时，补发默认值
            if (!hasCloseThermalCompensation)
            {
                // The default 0x50 is written only when no record in the image targeted the
                // switch; a failure is logged and the method still returns true.
                byte[] defaultValue = new byte[1] { 0x50 };
                if (!WriteParamFromScanBorad(com, senderIndex, portIndex, scannerIndex,
                    TGProtocol.AddressMapping.Scanner_CloseThermalCompensationSwitchAddr, defaultValue, defaultValue.Length, 0))
                {
                    SystemLogCtrl.Error("#sll >> ScanBoradParamAccessor >> SendConfigArray  补发 CloseThermalCompensationSwitch 失败");
                }
            }
            return true;
        }

        //写 KillMode；失败仅记录日志、不中断
        private bool TryWriteKillMode(string com, byte senderIndex, byte portIndex, ushort scannerIndex, byte killModeValue, string failLog)
        {
            // Written with zero delay; the fixed Delay(100, 5) that follows runs whether or not
            // the write succeeded.
            byte[] killMode = new byte[1] { killModeValue };
            if (!WriteParamFromScanBorad(com, senderIndex, portIndex, scannerIndex,
                TGProtocol.AddressMapping.RcfgxKillModeAddr, killMode, killMode.Length, 0))
            {
                SystemLogCtrl.Error(failLog);
            }
            CustomTransform.Delay(100, 5);
            // Always returns true, so callers learn of a failed write only from the log.
            return true;
        }
        #endregion


        #region 扫描板10M加速下发
        /// <summary>
        /// Writes one table record through a bracketed sequence. Setup turns the sender speed mode
        /// on and sets device-data-write to 2, the table data type (Physical, or Logic for the
        /// three-byte physical table address) and transmit state to 5. After 50 ms the buffer goes
        /// to the real-time output address; teardown resets those registers to 0 in reverse order
        /// and turns speed mode off. Only the buffer write's result is returned, and teardown runs
        /// even when it fails.
        /// </summary>
        private bool WriteParamAccelerateScanBorad(string com, byte senderIndex, byte portIndex, ushort scannerIndex, byte[] buffer, uint scanBdAddr, int delayTime)
        {
            bool bRes;
            global::LCT.DataManager.TGDataManager.UploadDataType uploadType = global::LCT.DataManager.TGDataManager.UploadDataType.Physical;
            if (scanBdAddr == global::LCT.DataManager.TGDataManager.AddressMappingScanner.Sender_ThreeBytePhysicalTableData)
            {
                uploadType = global::LCT.DataManager.TGDataManager.UploadDataType.Logic;
            }

            SendToSenderSpeedCmd(com, senderIndex, portIndex, scannerIndex, true);
            WriteParamFromScanBorad(com, senderIndex, portIndex, scannerIndex, (uint)TGProtocol.AddressMapping.Sender_DeviceDataWrite, new byte[] { 2 }, 1, 0);
            WriteParamFromScanBorad(com, senderIndex, portIndex, scannerIndex, (uint)TGProtocol.AddressMapping.Sender_TableDataType, new byte[] { (byte)uploadType }, 1, 0);
            //数据准备完成
            WriteParamFromScanBorad(com, senderIndex, portIndex, scannerIndex, (uint)TGProtocol.AddressMapping.Sender_SDATransmitState, new byte[] { 5 }, 1, 0);
            Thread.Sleep(50);
            bRes = WriteParamFromScanBorad(com, senderIndex, portIndex, scannerIndex, (uint)TGProtocol.AddressMapping.Sender_RealTimeDataOutput, buffer, buffer.Length, delayTime);
            //数据准备完成
            WriteParamFromScanBorad(com, senderIndex, portIndex, scannerIndex, (uint)TGProtocol.AddressMapping.Sender_SDATransmitState, new byte[1] { 0 }, 1, 0);
            WriteParamFromScanBorad(com, senderIndex, portIndex, scannerIndex, (uint)TGProtocol.AddressMapping.Sender_TableDataType, new byte[1] { 0 }, 1, 0);
            WriteParamFromScanBorad(com, senderIndex, portIndex, scannerIndex, (uint)TGProtocol.AddressMapping.Sender_DeviceDataWrite, new byte[1] { 0 }, 1, 0);
            SendToSenderSpeedCmd(com, senderIndex, portIndex, scannerIndex, false);
            return bRes;
        }

        /// <summary>
        /// Unlike the other writes, this one uses the sender device type instead of the scan board
        /// type; value 1 turns the mode on, 0 off, and the write result is discarded.
        /// </summary>
        private void SendToSenderSpeedCmd(string com, byte senderIndex, byte portIndex, ushort scannerIndex, bool isOpen)
        {
            byte[] outputBuffer = new byte[1] { (byte)(isOpen ? 0x01 : 0x00) };
            WriteParamWithDevice(new WriteParamWithDeviceContext
            {
                Com = com,
                SenderIndex = senderIndex,
                Port = portIndex,
                ScanIndex = scannerIndex,
                DeviceType = (byte)DeviceTypes.Sender,
                Addr = 0x020001E9u,
                Buffer = outputBuffer,
                DelayTime = 0
            });
        }

        #endregion

        /// <summary>
        /// Reads len bytes from a 32-bit board address. The callback copies data only when
        /// IsComplete holds, then signals; the caller waits up to 120 s, and outArray is set only
        /// if the wait succeeded and the request completed. A blank port name or a request the
        /// proxy refuses returns false at once with outArray null.
        /// </summary>
        public bool ReadParamFromScanBorad(string com, byte senderIndex, byte port, ushort scanIndex, uint addr, int len, out byte[] outArray)
        {
            bool bRes = false;
            bool completed = false;
            byte[] returnData = null;
            outArray = null;
            if (string.IsNullOrWhiteSpace(com))
            {
                return false;
            }

            AutoResetEvent notity = new AutoResetEvent(false);
            // Example: addr 0x010000A7 gives hi 0x0100 and lo 0x00A7.
            ushort hi = (ushort)(addr >> 16);
            ushort lo = (ushort)(addr);
            PackageRequestReadData request = new PackageRequestReadData(com,
                254,
                senderIndex, (byte)DeviceTypes.ScanBoard,
                port, scanIndex, hi, lo,
                _lockID,
                10000, "", len, null, (sender, e) =>
                {
                    PackageRequestReadData r = e.Request as PackageRequestReadData;
                    completed = IsComplete(e.Request);
                    if (completed)
                    {
                        returnData = new byte[r.DataLength];
                        // Only DataLength bytes are kept, whatever the size of the request's Data
                        // array.
                        Buffer.BlockCopy(r.Data, 0, returnData, 0, r.DataLength);
                    }
                    notity.Set();
                });
            bRes = _proxy.SendRequestReadData(request);
            if (!bRes)
            {
                return bRes;
            }
            bRes = notity.WaitOne(120000, false) && completed;
            if (bRes)
            {
                outArray = returnData;
            }
            return bRes;
        }

        /// <summary>
        /// 写参数
        /// </summary>
        /// <param name="com">串口</param>
        /// <param name="senderIndex">SenderIndex</param>
        /// <param name="port">port</param>
        /// <param name="scanIndex">scanIndex</param>
        /// <param name="addr">地址</param>
        /// <param name="buffer">buffer</param>
        /// <param name="len">长度</param>
        /// <param name="delayTime">延缓时长（ms）</param>
        /// <returns> true:成功、false:失败 </returns>
        private bool WriteParamFromScanBorad(string com, byte senderIndex, byte port, ushort scanIndex, uint addr, byte[] buffer, int len, int delayTime)
        {
            // Wraps a scan-board write; every write in this class except the speed command goes
            // through here. The len argument is not forwarded; the whole buffer is sent.
            return WriteParamWithDevice(new WriteParamWithDeviceContext
            {
                Com = com,
                SenderIndex = senderIndex,
                Port = port,
                ScanIndex = scanIndex,
                DeviceType = (byte)DeviceTypes.ScanBoard,
                Addr = addr,
                Buffer = buffer,
                DelayTime = delayTime
            });
        }

        /// <summary>
        /// Bundles the arguments of one write so both device types share WriteParamWithDevice.
        /// </summary>
        private struct WriteParamWithDeviceContext
        {
            public string Com;

            public byte SenderIndex;

            public byte Port;

            public ushort ScanIndex;

            public byte DeviceType;

            public uint Addr;

            public byte[] Buffer;

            public int DelayTime;
        }
        /// <summary>
        /// Sends one write and blocks until the callback signals or 5000 * 100 = 500,000 ms (500 s)
        /// pass. Success needs both the signal and IsComplete; only then is DelayTime slept, so a
        /// failed write returns without delay. A blank port name or null buffer is logged and fails
        /// without sending.
        /// </summary>
        private bool WriteParamWithDevice(WriteParamWithDeviceContext ctx)
        {
            bool bRes = false;
            bool completed = false;
            if (string.IsNullOrWhiteSpace(ctx.Com) || ctx.Buffer == null)
            {
                SystemLogCtrl.Error($"string.IsNullOrWhiteSpace(com):{string.IsNullOrWhiteSpace(ctx.Com)},buffer == null:{ctx.Buffer == null}");
                return false;
            }

            AutoResetEvent notity = new AutoResetEvent(false);
            ushort hi = (ushort)(ctx.Addr >> 16);
            ushort lo = (ushort)(ctx.Addr);
            PackageRequestWriteData request = new PackageRequestWriteData(ctx.Com,
                254,
                ctx.SenderIndex,
                ctx.DeviceType,
                ctx.Port, ctx.ScanIndex, hi, lo,
                _lockID,
                10000, "", false, ctx.Buffer, ctx.Buffer.Length, null, (sender, e) =>
                       {
                           completed = IsComplete(e.Request);
                           notity.Set();
                       });
            bRes = _proxy.SendRequestWriteData(request);
            if (!bRes)
            {
                SystemLogCtrl.Error("SendRequestWriteData return false");
                return bRes;
            }
            bRes = notity.WaitOne(5000 * 100, false) && completed;
            if (bRes)
            {
                Thread.Sleep(ctx.DelayTime);
            }
            return bRes;
        }

        /// <summary>
        /// A request counts as complete only when the package result, communication result and ack
        /// code are all ok; any other combination is failure.
        /// </summary>
        private bool IsComplete(PackageBase request)
        {
            if (request.PackResult == PackageResults.ok
                && request.CommResult == CommResults.SUCCESS
                && request.AckCode == (byte)AckResults.ok)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 将扫描板的原始参数转化为字节数组
        /// </summary>
        /// <param name="scanBoardProp">扫描板对象</param>
        /// <param name="selectedPortName">端口名称</param>
        /// <returns>参数的字节数组</returns>
        public static byte[] ConvertToBin(ScanBoardProperty scanBoardProp, string selectedPortName)
        {
            // The writer's only target is one position with every index at its type's max value.
            List<ScanBoardPosition> scanBoardPositions = new List<ScanBoardPosition>()
            {
                new ScanBoardPosition
                {
                    SenderIndex = byte.MaxValue,
                    PortIndex = byte.MaxValue,
                    ScanBdIndex = ushort.MaxValue
                }
            };

            // With IsRecordNoSend and IsSmartNoSend set, the records are read from
            // ScanBdRdNoSendParamsList after the call. The result is null, after a log entry, if
            // that list is null.
            var writer = new ScannerPropertyWriterNew(SoftwareSystemType.LCT, scanBoardProp,
                selectedPortName, 0x00, null, scanBoardProp.IrCabinetProp, null)
            {
                IsSendGammaEx = true,
                IsClearGhost = false,
                IsRecordNoSend = true,
                ScanBdPosList = scanBoardPositions,
                IsSmartMode = false,
                IsSmartNoSend = true,
            };

            writer.SendParametersToAllScanBd(null);
            return GetScannerBinData(writer.ScanBdRdNoSendParamsList);
        }



        #region 私有函数
        /// <summary>
        /// 获取扫描板参数的BIN数据
        /// </summary>
        /// <param name="scanBdRdNoSendParamsList">扫描板记录参数</param>
        /// <returns>BIN数据</returns>
        private static byte[] GetScannerBinData(List<ScanBdRecordNoSendParams> scanBdRdNoSendParamsList)
        {
            // A null list is logged and gives null; an empty list still gives a 64-byte image
            // whose CRC covers zero bytes.
            if (scanBdRdNoSendParamsList == null)
            {
                SystemLogCtrl.Error("GetScannerBinData异常：scanBdRdNoSendParamsList is null");
                return null;
            }

            ushort scanCapModelID = 0x3E9;
            MemoryStream memory = new MemoryStream();
            // The 4-byte ASCII tag fills bytes 0-3; SetLength(64) zero-fills the rest of the
            // header, and the seek puts the first record at offset 64.
            byte[] headerBytes = Encoding.ASCII.GetBytes("RCCB");
            memory.Write(headerBytes, 0, headerBytes.Length);
            memory.SetLength(64);
            memory.Seek(64, SeekOrigin.Begin);
            int scanderStatusCount = scanBdRdNoSendParamsList.Count;
            for (int i = 0; i < scanderStatusCount; i++)
            {
                byte[] recordData = GetOneRecordData(scanBdRdNoSendParamsList[i]);
                memory.Write(recordData, 0, recordData.Length);
            }

            // Length and CRC are patched in after all records are written, because both depend on
            // them. Example: one 42-byte record gives length 106, stored little-endian as 6A 00 00
            // 00 at bytes 4-7.
            byte[] totalConfigData = memory.ToArray();
            int length = totalConfigData.Length;
            totalConfigData[4] = (byte)(length);
            totalConfigData[5] = (byte)(length >> 8);
            totalConfigData[6] = (byte)(length >> 16);
            totalConfigData[7] = (byte)(length >> 24);
            // The CRC covers only the records, bytes 64 to the end; SendConfigArray and
            // GetScanBdRdNoSendParamsList verify it the same way.
            ushort crc = PDLayer.Bin.BinParamAccessor.CaculateCRC(totalConfigData, 64, length - 64, 0x5555);
            totalConfigData[8] = (byte)(crc);
            totalConfigData[9] = (byte)(crc >> 8);
            // Bytes 10-11 hold the fixed model ID, little-endian; the parsers in this class do not
            // check it.
            totalConfigData[10] = (byte)(scanCapModelID);
            totalConfigData[11] = (byte)(scanCapModelID >> 8);
            return totalConfigData;
        }

        /// <summary>
        /// 获取记录参数的整体数据
        /// </summary>
        /// <param name="record">记录参数</param>
        /// <returns>返回一条记录的数据</returns>
        private static byte[] GetOneRecordData(ScanBdRecordNoSendParams record)
        {
            // Builds one record: a 32-byte header followed by the parameter bytes, with header
            // bytes 16-31 left zero. Example: 10 parameter bytes, address 0x12345678 and delay 5
            // give length 2A 00 00 00, type 01 00, address 78 56 34 12, parameter length 0A 00 00
            // 00 and delay 05 00.
            int recordLength = record.ParamsData.Length + 32;
            int recordType = 1;
            int recordParamLength = record.ParamsData.Length;
            int delayMillisecond = record.DelayMillisecond;

            byte[] recordData = new byte[recordLength];
            recordData[0] = (byte)(recordLength);
            recordData[1] = (byte)(recordLength >> 8);
            recordData[2] = (byte)(recordLength >> 16);
            recordData[3] = (byte)(recordLength >> 24);
            recordData[4] = (byte)(recordType);//type
            recordData[5] = (byte)(recordType >> 8);
            recordData[6] = (byte)(record.ScanBdAddr);
            recordData[7] = (byte)(record.ScanBdAddr >> 8);
            recordData[8] = (byte)(record.ScanBdAddr >> 16);
            recordData[9] = (byte)(record.ScanBdAddr >> 24);
            recordData[10] = (byte)(recordParamLength);//length
            recordData[11] = (byte)(recordParamLength >> 8);
            recordData[12] = (byte)(recordParamLength >> 16);
            recordData[13] = (byte)(recordParamLength >> 24);
            recordData[14] = (byte)(delayMillisecond);//delaytime
            recordData[15] = (byte)(delayMillisecond >> 8);
            Array.Copy(record.ParamsData, 0, recordData, 32, recordParamLength);
            return recordData;
        }

        /// <summary>
        /// Parses an image back into records with the same checks as SendConfigArray (minimum size,
        /// CRC, record length bounds), but keeps every record, including those at addresses
        /// SendConfigArray skips. On failure it returns false, and parms holds the records parsed
        /// before the bad one.
        /// </summary>
        private bool GetScanBdRdNoSendParamsList(byte[] array, out List<ScanBdRecordNoSendParams> parms)
        {
            parms = new List<ScanBdRecordNoSendParams>();
            byte[] recordData = null;
            byte[] recordParams = null;
            int scanCapPacketOffset = 64;
            int intPacketLength = 0;
            if (array == null || array.Length < 64)
            {
                return false;
            }
            if (PDLayer.Bin.BinParamAccessor.CaculateCRC(array, 64, array.Length - 64, 0x5555) != ((array[9] << 8) + array[8]))
            {
                return false;
            }

            while (scanCapPacketOffset < array.Length)
            {
                if (array.Length - scanCapPacketOffset < 4)
                {
                    return false;
                }
                intPacketLength = array[scanCapPacketOffset] + (array[scanCapPacketOffset + 1] << 8) + (array[scanCapPacketOffset + 2] << 16) + (array[scanCapPacketOffset + 3] << 24);
                if (intPacketLength < 32 || intPacketLength > array.Length - scanCapPacketOffset)
                {
                    return false;
                }
                recordData = new byte[intPacketLength];
                Array.Copy(array, scanCapPacketOffset, recordData, 0, intPacketLength);

                recordParams = new byte[recordData.Length - 32];
                Array.Copy(recordData, 32, recordParams, 0, recordParams.Length);
                scanCapPacketOffset += intPacketLength;

                UInt32 scanBdAddr = (UInt32)(recordData[6] + (recordData[7] << 8) + (recordData[8] << 16) + (recordData[9] << 24));
                int nDelayTime = recordData[14] + (recordData[15] << 8);

                ScanBdRecordNoSendParams param = new ScanBdRecordNoSendParams();
                param.ParamsData = new byte[recordParams.Length];
                Array.Copy(recordParams, 0, param.ParamsData, 0, recordParams.Length);
                param.DelayMillisecond = nDelayTime;
                param.ScanBdAddr = scanBdAddr;
                parms.Add(param);
            }
            return true;
        }
        #endregion
    }
}
