/*
 * Reads a scan board's configuration into a byte array with a 64-byte header, and writes such an
 * array back to one or many scan boards. GetConfigArray first reads the board's properties through
 * ScannerPropertyReader into the shared _scanBdProperty field. It then lets a
 * ScannerPropertyAccessor collect parameter records, which GetScannerBinData packs behind the
 * header. SendConfigArray checks the header CRC, walks the records in order and hands each one to
 * WriteParamFromScanBorad. Each read or write goes through _proxy as an asynchronous request whose
 * completion callback sets an AutoResetEvent that the caller blocks on, so the public methods are
 * synchronous and can block for a long time.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors
{
    /// <summary>
    /// 系统配置数组 有一部分从扫描板来，不是发送状态
    /// </summary>
    public class ScanBoradParamAccessor
    {
        /// <summary>
        /// Transport for every request in this class; it is set once by the constructor and also
        /// handed to the reader and accessor objects that GetConfigArray creates.
        /// </summary>
        private ILCTServerBaseProxy _proxy;
        /// <summary>
        /// Lock ID placed in every read and write request this class builds; it is 0 until a caller
        /// sets LockID.
        /// </summary>
        private byte _lockID = 0;

        public byte LockID
        {
            get { return _lockID; }
            set { _lockID = value; }
        }

        /// <summary>
        ///   保存接收扫描板回来的数据
        /// </summary>

        private ScanBoardProperty _scanBdProperty = new ScanBoardProperty();

        /// <summary>
        /// Exposes the object that GetConfigArray copies a successful read into; replacing it
        /// changes which object the next GetConfigArray call fills and builds its capability from.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }
            set { _scanBdProperty = value; }
        }

        public ScanBoradParamAccessor(ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;
        }

        /// <summary>
        /// 获取扫描板Config数组
        /// </summary>
        /// <param name="com"></param>
        /// <param name="senderIndex"></param>
        /// <param name="scannerIndex"></param>
        /// <returns></returns>
        public bool GetConfigArray(string com, byte senderIndex, byte portIndex, ushort scannerIndex, out byte[] array)
        {
            bool res = false;
            array = null;

            // Blocks this thread until the read callback signals; the wait below gives up after 60
            // seconds, in which case res stays false and the method returns false with array null.
            AutoResetEvent locker = new AutoResetEvent(false);
            //获取屏体当前信息
            ScanBoardPosition handleScanBd = new Common.ScanBoardPosition();
            handleScanBd.SenderIndex = senderIndex;
            handleScanBd.PortIndex = portIndex;
            handleScanBd.ScanBdIndex = scannerIndex;
            ScannerPropertyReader readerScanBoard = new ScannerPropertyReader(_proxy, com);

            // On success the read result is copied into the existing _scanBdProperty object, which
            // the capability and accessor below are built from.
            readerScanBoard.ReadScanBdInfo(handleScanBd, info =>
            {
                if (info.ReadRes != Common.NovaResult.NOVA_SUCCESS)
                {
                    res = false;
                }
                else
                {
                    info.ScanBdProperty.CopyTo(_scanBdProperty);
                    res = true;
                }
                locker.Set();
            });

            locker.WaitOne(60000, false);

            if (!res)
            {
                return res; //如果没有读取到_scanBdProperty则表示 初始化失败
            }
            // A one-element list, so only the requested board is addressed when parameters are
            // gathered.
            List<Common.ScanBoardPosition> _chipsPositionsList = new List<Common.ScanBoardPosition>();
            _chipsPositionsList.Add(new Common.ScanBoardPosition()
            {
                SenderIndex = senderIndex,
                PortIndex = portIndex,
                ScanBdIndex = scannerIndex
            });

            SenderProperty senderProp = new SenderProperty();
            // A fixed 60 Hz field rate is the only sender property set before the capability
            // factory is called.
            senderProp.FieldRate = 60;
            IScanBoardCapability scanBoardCapability = Common.ScanBoardCapabilityFactory.GetScanBoardCapability(ref _scanBdProperty, senderProp);
            // The completion callback is empty; the result used here is the record list the
            // accessor fills, read right after SendParametersToAllScanBd returns.
            ScannerPropertyAccessor _scannerAccessor = new ScannerPropertyAccessor(_proxy, _scanBdProperty, com, scanBoardCapability.MinimumOE, new ChipInherentProperty().ChipInherentPropertyDict, _scanBdProperty.IsIrRegular, _scanBdProperty.IrCabinetProp, writeConfigRes =>
            {
            }, false);
            // The code that follows reads its records from ScanBdRdNoSendParamsList; a null or
            // empty list makes the method return false with array still null.
            _scannerAccessor.IsRecordNoSend = true;
            _scannerAccessor.IsSendGammaEx = true;
            _scannerAccessor.IsClearGhost = true;

            _scannerAccessor.SendParametersToAllScanBd(false, _chipsPositionsList, true, ScanBoardDataType.StuckLineInfomation, false);

            if (_scannerAccessor.ScanBdRdNoSendParamsList == null || _scannerAccessor.ScanBdRdNoSendParamsList.Count < 1)
            {
                return false;
            }

            // Packs the records into the header-plus-records layout that SendConfigArray parses.
            array = GetScannerBinData(_scannerAccessor.ScanBdRdNoSendParamsList);

            return true;
        }

        /// <summary>
        /// 发送profile
        /// </summary>
        /// <param name="com"></param>
        /// <param name="scanBoardPositions"></param>
        /// <param name="array"></param>
        /// <returns></returns>
        public bool SendConfigArray(string com, List<ScanBoardPosition> scanBoardPositions, byte[] array, bool NeedToCloseImageEngine = false)
        {
            // A null or empty list counts as success without sending anything.
            if (scanBoardPositions == null || scanBoardPositions.Count == 0)
            {
                return true;
            }
            else
            {
                bool res = true;
                for (int i = 0; i < scanBoardPositions.Count; i++)
                {
                    byte SenderIndex = 0xff;
                    byte PortIndex = 0xff;
                    ushort ScanIndex = 0xffff;
                    ScanBoardPosition point = scanBoardPositions[i];
                    // A -1 index acts as a wildcard and forces every lower level to broadcast too,
                    // e.g. {Sender 2, Port -1, ScanBd 5} becomes sender 2, port 0xff, board
                    // 0xffff, so the 5 is ignored.
                    if (point.SenderIndex == -1)
                    {
                        SenderIndex = 0xff;
                        PortIndex = 0xff;
                        ScanIndex = 0xffff;
                    }
                    else if (point.PortIndex == -1)
                    {
                        SenderIndex = (byte)point.SenderIndex;
                        PortIndex = 0xff;
                        ScanIndex = 0xffff;
                    }
                    else if (point.ScanBdIndex == -1)
                    {
                        SenderIndex = (byte)point.SenderIndex;
                        PortIndex = (byte)point.PortIndex;
                        ScanIndex = 0xffff;
                    }
                    else
                    {
                        SenderIndex = (byte)point.SenderIndex;
                        PortIndex = (byte)point.PortIndex;
                        ScanIndex = (ushort)point.ScanBdIndex;
                    }

                    // Each position receives the whole array; the loop stops at the first failure,
                    // and positions earlier in the list keep what was already written to them.
                    res = SendConfigArray(com, SenderIndex, PortIndex, ScanIndex, array, NeedToCloseImageEngine);
                    if (!res)
                        break;
                }

                return res;
            }
        }

        /// <summary>
        ///   发送扫描板config，可以处理偏移的数组
        /// </summary>
        /// <param name="com"></param>
        /// <param name="senderIndex"></param>
        /// <param name="scannerIndex"></param>
        /// <param name="array"></param>
        /// <returns></returns>
        public bool SendConfigArray(string com, byte senderIndex, byte portIndex, ushort scannerIndex, byte[] array, bool NeedToCloseImageEngine = false)
        {
            bool res = false;

            //RCCB(ASCII,4) + lenth(U32)+CRC(U16)+Offset(U16)+Reserved(U8,32)+N includes("data" and "len" and "reserver" and "address" and "delay")
            //MonoTxRc.profile file 
            //第一项Key，U16【扫描板发送值为 0x03E9】
            //第二项长度，U32【其后所有数据的总长度（固定值，32），用于错误校验】
            // 2字节CRC指如下内容的CRC校验值：
            //文件从【第二项长度】开始到文件结尾的所有字节的校检值；
            //2字节偏移：固定值【1001】；
            //4字节预留，全部为0；
            //NULL数据记录 ，长度固定为32字节。

            byte[] RecordData = null;
            byte[] ParamsData = null;

            int RecordOffset = 64; //RCCB数据文件头占64个字节
            int RecordLength = 0;

            //check length
            if (array == null || array.Length < 64)
            {
                // Anything shorter than the 64-byte header is rejected before the CRC in bytes 8
                // and 9 is read.
                return false;
            }

            // The CRC covers only the record area from offset 64 to the end, with seed 0x5555, and
            // is compared with the little-endian value in bytes 8-9, as GetScannerBinData writes
            // it.
            ushort _CRC = CustomTransform.CaculateCRC(array, 64, (array.Length - 64), 0x5555);
            if (_CRC != (ushort)((array[9] << 8) + array[8]))
            {
                SystemLogCtrl.Error(string.Format("#sll >> ScanBoradParamAccessor >> SendConfigArray  CRC校验失败"));
                return false;
            }
            // Records follow the header end to end; each starts with its own 4-byte little-endian
            // total length, which includes a 32-byte record header.
            while (RecordOffset < array.Length)
            {
                if (array.Length - RecordOffset < 4)
                {
                    return false;
                }

                RecordLength = (int)(array[RecordOffset + 0] + (array[RecordOffset + 1] << 8) + (array[RecordOffset + 2] << 16) + (array[RecordOffset + 3] << 24));

                // A length below 32 cannot hold the record header, and one longer than the
                // remaining bytes would run past the array; either case aborts the send, after any
                // earlier records have already been written.
                if (RecordLength < 32 || RecordLength > array.Length - RecordOffset)
                {
                    return false;
                }

                RecordData = new byte[RecordLength];
                Array.Copy(array, RecordOffset, RecordData, 0, RecordLength);

                // The parameter bytes are everything after the 32-byte record header, e.g. a
                // 42-byte record yields 10 bytes.
                ParamsData = new byte[RecordData.Length - 32];
                Array.Copy(RecordData, 32, ParamsData, 0, ParamsData.Length);

                RecordOffset += RecordLength;

                {
                    // Board address from record bytes 6-9 and a 16-bit delay from bytes 14-15,
                    // both little-endian, matching GetOneRecordData; the write size comes from the
                    // record length, not from the length field in bytes 10-13.
                    uint ScanBdAddr = (uint)RecordData[6] + ((uint)RecordData[7] << 8) + ((uint)RecordData[8] << 16) + ((uint)RecordData[9] << 24);
                    int DelayMillisecond = RecordData[14] + (RecordData[15] << 8);

                    // A record of exactly 32 bytes carries no parameters and is skipped, so
                    // neither a write nor its delay happens for it.
                    if (ParamsData == null || ParamsData.Length == 0)
                    {
                        continue;
                    }
                    res = this.WriteParamFromScanBorad(com, senderIndex, portIndex, scannerIndex, ScanBdAddr, ParamsData, ParamsData.Length, DelayMillisecond);
                    if (!res)
                    {
                        SystemLogCtrl.Error(string.Format("#sll >> ScanBoradParamAccessor >> SendConfigArray  发送失败"));
                        return res;
                    }

                    // When requested, the three writes in the regions below follow each record
                    // that was written and reuse that record's delay; their return values do not
                    // affect the outcome.
                    if (NeedToCloseImageEngine)
                    {
                        #region //关闭mapping前端文字库

                        ParamsData = new byte[1];
                        WriteParamFromScanBorad(com, senderIndex, portIndex, scannerIndex, 0x02000172, ParamsData, ParamsData.Length, DelayMillisecond);

                        #endregion //关闭mapping前端文字库

                        #region //关闭图像引擎

                        ParamsData = new byte[1] { 0x64 };
                        WriteParamFromScanBorad(com, senderIndex, portIndex, scannerIndex, 0x010000A7, ParamsData, ParamsData.Length, DelayMillisecond);

                        ParamsData = new byte[1];
                        WriteParamFromScanBorad(com, senderIndex, portIndex, scannerIndex, 0x02000130, ParamsData, ParamsData.Length, DelayMillisecond);
                        #endregion //关闭图像引擎
                    }

                }
            }
            // Reaching the end of the array means every record that carries parameters was
            // written; a valid header with no records after it also returns true.
            return true;
        }

        #region 读写扫描板命令

        /// <summary>
        ///   读扫描板配置数据 接收卡打开的情况下用 0XFF发送
        ///   读屏体坏点和Trim数据
        /// </summary>
        /// <returns></returns>
        public bool ReadParamFromScanBorad(string com, byte senderIndex, byte port, ushort scanIndex, uint addr, int len, out byte[] outArray)
        {
            bool res = false;
            outArray = null;

            // Without a port name nothing is sent, and the method returns false with outArray
            // null.
            if (string.IsNullOrWhiteSpace(com))
            {
                return res;
            }

            byte[] buffer = null;
            AutoResetEvent locker = new AutoResetEvent(false);

            #region //LED--SD--COM ---READ--操作

            // The 32-bit board address is split into 16-bit halves for the request, e.g.
            // 0x12345678 becomes high 0x1234 and low 0x5678.
            ushort addrScanH = (ushort)(addr >> 16);
            ushort addrScanL = (ushort)(addr);

            // The request itself carries a 10 s timeout, while the wait below allows up to 120 s
            // for the callback.
            Message.Common.PackageRequestReadData request = new Message.Common.PackageRequestReadData(
                com,
                254,
                senderIndex,
                1,
                port,
                scanIndex,
                addrScanH,
                addrScanL,
                _lockID,
                10000, //ms
                string.Empty,
                len,
                null,
                delegate(Object sender, Message.Common.CompletePackageRequestEventArgs request1)
                {
                    Message.Common.PackageRequestReadData dataPackage = (request1.Request as Message.Common.PackageRequestReadData);

                    // Success needs a successful package, successful communication and an ACK
                    // code; only then is the received data copied into a new buffer of DataLength
                    // bytes.
                    res = this.IsComplete(request1.Request);

                    if (res)
                    {
                        buffer = new byte[dataPackage.DataLength];
                        Buffer.BlockCopy(dataPackage.Data, 0, buffer, 0, dataPackage.DataLength);
                    }

                    locker.Set();
                });

            // If the proxy refuses the request, the method returns false at once without waiting
            // for the callback.
            res = this._proxy.SendRequestReadData(request);

            if (!res)
            {
                return res;
            }

            // A timeout leaves outArray null. A failed result from the callback also leaves it
            // null.
            res = locker.WaitOne(120000, false) && res;

            if (res)
            {
                outArray = buffer;
            }

            #endregion

            return res;
        }

        /// <summary>
        /// Writes buffer to one 32-bit board address and blocks until the completion callback
        /// reports, waiting at most 500 s; the request always carries buffer.Length bytes, and len
        /// is not read. SendConfigArray calls it once per record.
        /// </summary>
        private bool WriteParamFromScanBorad(string com, byte senderIndex, byte port, ushort scanIndex, uint addr, byte[] buffer, int len, int delayTime)
        {

            bool res = false;

            // A missing port name or buffer returns false before any request is built.
            if (string.IsNullOrWhiteSpace(com) || buffer == null)
            {
                return res;
            }

            AutoResetEvent locker = new AutoResetEvent(false);

            ushort addrScanH = (ushort)(addr >> 16);
            ushort addrScanL = (ushort)(addr);

            Message.Common.PackageRequestWriteData command = new Message.Common.PackageRequestWriteData(
                com,
                254,
                senderIndex,
                1,
                port,
                scanIndex,
                addrScanH,
                addrScanL,
                _lockID,
                10000, //ms
                string.Empty,
                false,
                buffer,
                buffer.Length,
                null,
                delegate(Object sender, Message.Common.CompletePackageRequestEventArgs request)
                {
                    Message.Common.PackageRequestWriteData dataPackage = (request.Request as Message.Common.PackageRequestWriteData);

                    res = this.IsComplete(request.Request);

                    locker.Set();
                });

            res = this._proxy.SendRequestWriteData(command);

            if (!res)
            {
                return res;
            }

            // A timeout or a failed completion both give false.
            res = locker.WaitOne(500000, false) && res;

            if (res)
            {
                // On success the record's delay in milliseconds is slept before returning, so the
                // next write is spaced after this one; a delay of 0 adds no wait.
                Thread.Sleep(delayTime);
            }

            return res;
        }

        /// <summary>
        ///   判断命令执行结果
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        private bool IsComplete(Message.Common.PackageBase request)
        {
            // Shared by the read and write callbacks: failing any one of the three checks makes
            // the whole request count as failed.
            if (request.PackResult != Message.Common.PackageResults.Success ||
                request.CommResult != IO.Port.CommResults.Success ||
                request.AckCode != (byte)PackageAckCode.ACK) return false;
            return true;
        }

        /// <summary>
        /// Builds the array that SendConfigArray accepts. Bytes 0-3 hold the ASCII text RCCB, bytes
        /// 4-7 the total length, bytes 8-9 the CRC of everything after byte 63 with seed 0x5555,
        /// and bytes 10-11 the value 1001. The rest of the 64-byte header is zero, followed by one
        /// record per list entry in list order. Example: one record with 10 parameter bytes gives
        /// 64 + 42 = 106 bytes, so bytes 4-7 hold 106, 0, 0, 0.
        /// </summary>
        private byte[] GetScannerBinData(List<ScanBdRecordNoSendParams> scanBdRdNoSendParamsList)
        {
            byte[] NewArray = null;

            ushort offset = 1001;

            MemoryStream stream = new MemoryStream();

            byte[] Header1 = System.Text.Encoding.ASCII.GetBytes("RCCB");
            stream.Write(Header1, 0, Header1.Length);

            // SetLength pads the header with zeros up to 64 bytes, so records always start at
            // offset 64.
            stream.SetLength(64);
            stream.Seek(64, SeekOrigin.Begin);

            int RecordCount = scanBdRdNoSendParamsList.Count;
            byte[] DataArray;
            for (int i = 0; i < RecordCount; i++)
            {
                DataArray = GetOneRecordData(scanBdRdNoSendParamsList[i]);
                stream.Write(DataArray, 0, DataArray.Length);
            }

            //计算长度
            NewArray = stream.ToArray();
            // The length and the CRC are known only once all records are written, so they are
            // patched into the finished array, little-endian.
            int fileLength = NewArray.Length;
            NewArray[4] = (byte)(fileLength);
            NewArray[5] = (byte)(fileLength >> 8);
            NewArray[6] = (byte)(fileLength >> 16);
            NewArray[7] = (byte)(fileLength >> 24);

            //计算CRC
            ushort _CRC = CustomTransform.CaculateCRC(NewArray, 64, (fileLength - 64), 0x5555);
            NewArray[8] = (byte)(_CRC);
            NewArray[9] = (byte)(_CRC >> 8);

            NewArray[10] = (byte)(offset);
            NewArray[11] = (byte)(offset >> 8);

            return NewArray;
        }

        /// <summary>
        ///   获取一条完整的数据
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        private byte[] GetOneRecordData(ScanBdRecordNoSendParams record)
        {
            // Each record is a 32-byte header plus its parameters; header bytes 16-31 stay zero,
            // and the delay keeps only its low 16 bits.
            int TotalLen = record.ParamsData.Length + 32;
            int DataRecordID = 1;
            int DataLenth = record.ParamsData.Length;
            int DelayMillisecond = record.DelayMillisecond;  //延时

            byte[] DataArray = new byte[TotalLen];

            DataArray[0] = (byte)(TotalLen);
            DataArray[1] = (byte)(TotalLen >> 8);
            DataArray[2] = (byte)(TotalLen >> 16);
            DataArray[3] = (byte)(TotalLen >> 24);

            // The record ID is always 1.
            DataArray[4] = (byte)(DataRecordID);
            DataArray[5] = (byte)(DataRecordID >> 8);

            DataArray[6] = (byte)(record.ScanBdAddr);
            DataArray[7] = (byte)(record.ScanBdAddr >> 8);
            DataArray[8] = (byte)(record.ScanBdAddr >> 16);
            DataArray[9] = (byte)(record.ScanBdAddr >> 24);

            DataArray[10] = (byte)(DataLenth);
            DataArray[11] = (byte)(DataLenth >> 8);
            DataArray[12] = (byte)(DataLenth >> 16);
            DataArray[13] = (byte)(DataLenth >> 24);

            DataArray[14] = (byte)(DelayMillisecond);
            DataArray[15] = (byte)(DelayMillisecond >> 8);

            Array.Copy(record.ParamsData, 0, DataArray, 32, DataLenth);
            return DataArray;
        }


        /// <summary>
        /// Parses an array in the layout GetScannerBinData produces back into records, with the
        /// same header, CRC and length checks as SendConfigArray. On any failure it returns false,
        /// and parms holds only the records parsed before it. Unlike SendConfigArray, records
        /// without parameters are kept as entries with empty ParamsData.
        /// </summary>
        private bool GetScanBdRdNoSendParamsList(byte[] array, out List<ScanBdRecordNoSendParams> parms)
        {
            parms = new List<ScanBdRecordNoSendParams>();
            byte[] RecordData = null;
            byte[] ParamsData = null;

            //RCCB(ASCII,4) + lenth(U32)+CRC(U16)+Offset(U16)+Reserved(U8,32)+N includes("data" and "len" and "reserver" and "address" and "delay")
            //MonoTxRc.profile file 
            //第一项Key，U16【扫描板发送值为 0x03E9】
            //第二项长度，U32【其后所有数据的总长度（固定值，32），用于错误校验】
            // 2字节CRC指如下内容的CRC校验值：
            //文件从【第二项长度】开始到文件结尾的所有字节的校检值；
            //2字节偏移：固定值【1001】；
            //4字节预留，全部为0；
            //NULL数据记录 ，长度固定为32字节。

            int RecordOffset = 64; //RCCB数据文件头占64个字节
            int RecordLength = 0;

            //check length
            if (array == null || array.Length < 64)
            {
                return false;
            }

            ushort _CRC = CustomTransform.CaculateCRC(array, 64, (array.Length - 64), 0x5555);
            if (_CRC != (ushort)((array[9] << 8) + array[8]))
            {
                return false;
            }

            while (RecordOffset < array.Length)
            {
                if (array.Length - RecordOffset < 4)
                {
                    return false;
                }

                RecordLength = (int)(array[RecordOffset + 0] + (array[RecordOffset + 1] << 8) + (array[RecordOffset + 2] << 16) + (array[RecordOffset + 3] << 24));

                if (RecordLength < 32 || RecordLength > array.Length - RecordOffset)
                {
                    return false;
                }

                RecordData = new byte[RecordLength];
                Array.Copy(array, RecordOffset, RecordData, 0, RecordLength);

                ParamsData = new byte[RecordData.Length - 32];
                Array.Copy(RecordData, 32, ParamsData, 0, ParamsData.Length);

                RecordOffset += RecordLength;

                {
                    uint ScanBdAddr = (uint)RecordData[6] + ((uint)RecordData[7] << 8) + ((uint)RecordData[8] << 16) + ((uint)RecordData[9] << 24);
                    int DelayMillisecond = RecordData[14] + (RecordData[15] << 8);

                    ScanBdRecordNoSendParams res = new ScanBdRecordNoSendParams();
                    // The parameters are copied again into a new array owned by the record.
                    res.ParamsData = new byte[ParamsData.Length];

                    Array.Copy(ParamsData, 0, res.ParamsData, 0, ParamsData.Length);

                    res.DelayMillisecond = DelayMillisecond;
                    res.ScanBdAddr = ScanBdAddr;

                    parms.Add(res);
                }
            }

            return true;
        }

        #endregion
    }
}
