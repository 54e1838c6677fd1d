/*
 * Reads firmware and table packages back from a scan board over the device transport, encrypts
 * each one and saves it as a local file. Run is the worker-thread body and a fixed pipeline. It
 * reads the FPGA package, then optionally the MCU package, and in XML mode continues through font
 * lib, gamma table, function table and software table before writing the XML config. Every stage
 * reuses the shared buffer in _frameParams (Data, TotalDataLen, CurReadDataLen), so each stage
 * resets it before reading. Progress and failures go out through the ReadScannerProcessing event,
 * and ResultFunc is invoked once when Run finishes.
 */
using System;
using System.Text;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Codec.KeyCodec;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Log;
using Nova.Equipment.Protocol;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Files;
using ScanBoardConfig;

namespace SyveTra.GigabitSystem.BurningPackage
{
    /// <summary>
    /// 读扫描板烧录包
    /// </summary>
    internal class ReadScannerBurningProgram : Nova.Lct.Framework.Common.Other.BaseWorkThreadProcessor
    {
        #region 变量、属性

        /// <summary>
        /// Shared working state for every stage: board address, com port, feature flags and the
        /// buffer being filled. Each stage overwrites Data, TotalDataLen and CurReadDataLen, so the
        /// buffer only holds the package currently being read or saved.
        /// </summary>
        internal OneFrameParams _frameParams;

        /// <summary>
        /// 是否支持软件表
        /// </summary>
        public bool IsSupportSoftwareTable { get; set; }

        /// <summary>
        /// Filled from _frameParams at the start of Run and passed to every transport call, so all
        /// requests address the same board.
        /// </summary>
        private ScanBoardPosition _scanBoardPosition;
        /// <summary>
        /// Empty progress text sent with state-only events that carry no percentage.
        /// </summary>
        private string _proc_null = string.Empty;
        /// <summary>
        /// Passed as the last argument of MultiCommonReceiveCommand for each chunk request in
        /// CircularPackagingMethod.
        /// </summary>
        private int _count = 20;
        /// <summary>
        /// 256 bytes. This is both the size of the package header read in GetPackageLength and the
        /// chunk size used by CircularPackagingMethod.
        /// </summary>
        private readonly int ReadLength = 0x100;
        /// <summary>
        /// 1024 bytes, read as four requests of 256 bytes when every reply is full length.
        /// </summary>
        private const int SoftwareTableDataLength = 0x400;//软件表回读长度，匹配协议

        /// <summary>
        /// Base address for the software table. Each request adds the bytes already read, so the
        /// requests go to 0x3D000000, 0x3D000100, 0x3D000200 and 0x3D000300.
        /// </summary>
        private const uint SoftwareTableDataAddress = 0x3D000000;//软件表回读起始地址

        /// <summary>
        /// Tag strings passed with each transport request of the matching stage.
        /// </summary>
        private readonly string ReadScannerFPGABurningPackageLengthTag = "ReadScannerFPGABurningPackageLengthTag";
        private readonly string ReadScannerFPAGBurningPackageDataTag = "ReadScannerFPAGBurningPackageDataTag";
        private readonly string ReadScannerMCUBurningPackageLengthTag = "ReadScannerMCUBurningPackageLengthTag";
        private readonly string ReadScannerMCUBurningPackageDataTag = "ReadScannerMCUBurningPackageDataTag";
        private readonly string ReadScannerGammaTableBurningPackageDataTag = "ReadScannerGammaTableBurningPackageDataTag";
        private readonly string ReadScannerFontLibBurningPackageDataTag = "ReadScannerFontLibBurningPackageDataTag";
        private readonly string ReadScannerFunctionTableBurningPackageDataTagEnd = "ReadScannerFunctionTableBurningPackageDataTagEnd";
        private const string ReadScannerSoftwareTableBurningPackageDataTag = "ReadScannerSoftwareTableBurningPackageDataTag";
        #endregion

        /// <summary>
        /// Does nothing, so _frameParams has to be assigned before the thread runs, because Run
        /// reads it at once.
        /// </summary>
        internal ReadScannerBurningProgram()
        {
        }
        /// <summary>
        /// Raised through OnReadScannerProcessing with either a percentage or a bare state, for
        /// every stage and every failure.
        /// </summary>
        internal event ReadScannerProcessingEventHandler ReadScannerProcessing;

        #region RunThread

        /// <summary>
        /// The thread body runs the FPGA stage here and chains into the MCU and XML-table stages.
        /// Any early failure jumps to OVER, so the end log and ResultFunc still run.
        /// </summary>
        protected override void Run()
        {
            TestLog.LogText("***************************************************** Start:" + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss:fff") + "*******************************************************");
            // Starts as Success. The stages in this file report their failures through event
            // states rather than by changing this value.
            _resultData = new ResultData()
            {
                ReplyPackageResult = ReplyPackageResult.Success,
                ResultMsg = "ReadScannerBurningProgram" + ReplyPackageResult.Success.ToString()
            };


            // The board address must be copied in before the first transport call in
            // GetPackageLength.
            _scanBoardPosition.SenderIndex = _frameParams.SenderIndex;   //Build 17-08-28
            _scanBoardPosition.PortIndex = _frameParams.PortIndex;       //Build 17-08-28
            _scanBoardPosition.ScanBdIndex = _frameParams.ConnectIndex;

            TestLog.LogText("获取FPGA程序：开始");
            #region 读取扫描板烧录FPGA包长度
            TestLog.LogText("开始读取接收卡烧录FPGA包长度");
            int packLength = 0;
            int readLength = ReadLength;
            byte[] data = null;
            // Header layout for the length read: a 2-byte check code at offsets 254–255 that
            // covers bytes 0–253 of the 256-byte header.
            int codeStartPosition = 254;
            int codeLength = 2;
            int checkStartPosition = 0;
            int checkLength = 254;

            string version = string.Empty;
            int totalDataLen = 0;
            string remark = string.Empty;
            string hVersion = string.Empty;
            // Polls the board, reads the 256-byte header at the FPGA address, parses the length
            // and version fields and checks the header checksum. totalDataLen is 256 plus the
            // length field, so a length field of 4096 gives a 4352-byte buffer.
            bool retBool = GetPackageLength(packLength, readLength, out version, data, codeStartPosition, codeLength, checkStartPosition, checkLength, (int)TGProtocol.AddressMapping.BurningProgramFPGAPackageAddr, ReadScannerFPGABurningPackageLengthTag, RequestPackageProgressState.FPGALength_Read_Success, RequestPackageProgressState.FPGALength_Read_Fail, RequestPackageProgressState.FPGAPack_Check_Fail,
                out totalDataLen, out remark, out hVersion);
            if (retBool == false)
            {
                // Skips every later stage. The only events seen are the ones GetPackageLength
                // already raised.
                goto OVER;
            }
            TestLog.LogText("结束读取接收卡烧录FPGA包长度");
            _frameParams.TotalDataLen = totalDataLen;
            // The buffer includes the header. CurReadDataLen is reset to 0 so the body read starts
            // at the package base address and the header arrives again as the first chunk.
            _frameParams.Data = new byte[totalDataLen];
            _frameParams.CurReadDataLen = 0;
            _frameParams.FPGAVersion = hVersion;
            _frameParams.FPGARemark = remark;
            // DataPackageInfo may be null in this mode, so the version is stored only when a
            // config object exists.
            if (_frameParams.DataPackageInfo != null)
            {
                _frameParams.DataPackageInfo.Version = version;
            }
            #endregion

            #region 循环，组FPGA包数据
            TestLog.LogText("开始循环，组FPGA包数据");
            // Reads TotalDataLen bytes from the FPGA base address in 256-byte chunks into
            // _frameParams.Data.
            bool retCircularMethodBool = CircularPackagingMethod(TGProtocol.AddressMapping.BurningProgramFPGAPackageAddr, ReadScannerFPAGBurningPackageDataTag, RequestPackageProgressState.FPGAPack_Reading);
            if (retCircularMethodBool == false)
            {
                goto OVER;
            }
            TestLog.LogText("结束循环，组FPGA包数据");

            string errorMsg = string.Empty;
            {
                byte[] tempData = _frameParams.Data;
                bool tempIsMCU = _frameParams.isMCU_Exist;
                // Full-package check: the 2-byte code sits at offsets 130–131 and covers
                // everything from byte 256 to the end. For a 4352-byte package, checkLength is
                // 4096.
                int temp_codeStartPosition = 130;
                int temp_codeLength = 2;
                int temp_checkStartPosition = 256;
                int temp_checkLength = tempData.Length - temp_checkStartPosition;

                // CurReadDataLen now points at the start of the last chunk, not the end. For 4352
                // bytes with the last chunk at 4096, the text is "94.12".
                OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                {
                    Progress = String.Format("{0:F}", _frameParams.CurReadDataLen * 100 / (double)_frameParams.TotalDataLen),
                    RequestPackageProgressState = RequestPackageProgressState.FPGAPack_Reading
                }));

                // On mismatch the package is not saved, and neither MCU nor table stages run.
                bool compereCheckRet = CompereCheckCode(tempData, temp_codeStartPosition, temp_codeLength, temp_checkStartPosition, temp_checkLength);
                if (!compereCheckRet)
                {
                    TestLog.LogText("保存FPGA程序前校验失败！");
                    OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                    {
                        Progress = _proc_null,
                        RequestPackageProgressState = RequestPackageProgressState.FPGAPack_Check_Fail,
                    }));
                }
                else
                {
                    // Encrypts the buffer and writes it under an FPGA file name. In XML mode it
                    // also fills the "FPGA" entry of DataPackageInfo.
                    bool savePackDataRet = SavePackDataToLocal(_frameParams, BurrnPackType.FPGA);
                    if (!savePackDataRet)
                    {
                        TestLog.LogText("保存FPGA程序失败！");
                        OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                        {
                            Progress = _proc_null,
                            RequestPackageProgressState = RequestPackageProgressState.FPGAPack_Save_Fail,
                        }));
                    }
                    else
                    {
                        TestLog.LogText("获取FPGA程序：结束");

                        // Sent whenever the FPGA save succeeds, before the branch below decides
                        // whether an MCU read actually happens.
                        OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                        {
                            Progress = _proc_null,
                            RequestPackageProgressState = RequestPackageProgressState.MCUPack_Reading
                        }));

                        // In XML mode, MCU is read only when the board reports an MCU and the
                        // config lists an "MCU" entry. Otherwise the table stages run with
                        // FPGAPack_Save_Success as the fallback final state.
                        if (_frameParams.isReadIdByXml)
                        {
                            // Dereferences DataPackageInfo, so XML mode expects it to be set.
                            FileConfigInfo fileConfigInfo = _frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "MCU");
                            if (tempIsMCU && fileConfigInfo != null)
                            {
                                // This call also runs ReadIdByXmlInfo when it succeeds, so the
                                // table stages follow the MCU stage. Its return value is not used
                                // here.
                                ReadScannerBurningProgramMCUPackageLength();
                            }
                            else
                            {
                                ReadIdByXmlInfo(RequestPackageProgressState.FPGAPack_Save_Success);
                            }
                        }
                        else
                        {
                            // Without XML, FPGA plus an optional MCU is the whole job.
                            // FPGAPack_Save_Success is the final state when there is no MCU.
                            if (tempIsMCU)
                            {
                                ReadScannerBurningProgramMCUPackageLength();
                            }
                            else
                            {
                                OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                                {
                                    Progress = _proc_null,
                                    RequestPackageProgressState = RequestPackageProgressState.FPGAPack_Save_Success,
                                }));
                            }
                        }
                    }
                }
            }
            #endregion

            // Reached on both success and early failure.
            OVER:
            TestLog.LogText("***************************************************** End:" + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss:fff") + "*******************************************************");
            // ResultFunc comes from the base class and is called with a null sender and
            // _resultData.
            if (ResultFunc != null)
            {
                ResultFunc(null, _resultData);
            }
        }

        /// <summary>
        /// MCU stage. It repeats the FPGA steps (header, chunked body, body checksum, save) at the
        /// MCU address and returns false after raising the matching failure event. In XML mode it
        /// then runs the table stages.
        /// </summary>
        private bool ReadScannerBurningProgramMCUPackageLength()
        {
            TestLog.LogText("获取MCU程序：开始");
            #region 读取扫描板烧录MCU包长度
            int packLength1 = 0;
            int readLength1 = ReadLength;
            byte[] data = null;
            int codeStartPosition = 254;
            int codeLength = 2;
            int checkStartPosition = 0;
            int checkLength = 254;

            string version = string.Empty;
            int totalDataLen = 0;
            string remark = string.Empty;
            string hVersion = string.Empty;
            // Same header layout as the FPGA header (code at 254–255 over bytes 0–253), read from
            // Scanner_McuProgramLengthAddr.
            bool retBool = GetPackageLength(packLength1, readLength1, out version, data, codeStartPosition, codeLength, checkStartPosition, checkLength,
                (int)TGProtocol.AddressMapping.Scanner_McuProgramLengthAddr, ReadScannerMCUBurningPackageLengthTag, RequestPackageProgressState.MCULength_Read_Success, RequestPackageProgressState.MCULength_Read_Fail, RequestPackageProgressState.MCUPack_Check_Fail,
                out totalDataLen, out remark, out hVersion);
            if (retBool == false)
            {
                return false;
            }
            _frameParams.TotalDataLen = totalDataLen;
            _frameParams.Data = new byte[totalDataLen];
            _frameParams.CurReadDataLen = 0;
            _frameParams.MCUVersion = hVersion;
            _frameParams.MCURemark = remark;
            #endregion

            #region 循环，组MCU包数据
            TestLog.LogText("开始循环，组MCU包数据");
            // The body is read from the same address as the header, so the first chunk again
            // repeats the header.
            bool retCircularMethodBool = CircularPackagingMethod(TGProtocol.AddressMapping.Scanner_McuProgramLengthAddr, ReadScannerMCUBurningPackageDataTag, RequestPackageProgressState.MCUPack_Reading);
            if (retCircularMethodBool == false)
            {
                return false;
            }
            #endregion
            {
                byte[] tempData = _frameParams.Data;
                int temp_codeStartPosition = 130;
                int temp_codeLength = 2;
                int temp_checkStartPosition = 256;
                int temp_checkLength = tempData.Length - temp_checkStartPosition;

                OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                {
                    Progress = String.Format("{0:F}", _frameParams.CurReadDataLen * 100 / (double)_frameParams.TotalDataLen),
                    RequestPackageProgressState = RequestPackageProgressState.MCUPack_ReadComplete,
                }));

                // The same body check as FPGA: the code at 130–131 covers bytes 256 to the end.
                bool compereCheckRet = CompereCheckCode(tempData, temp_codeStartPosition, temp_codeLength, temp_checkStartPosition, temp_checkLength);
                if (!compereCheckRet)
                {
                    TestLog.LogText("保存MCU程序前校验失败！");
                    OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                    {
                        Progress = _proc_null,
                        RequestPackageProgressState = RequestPackageProgressState.MCUPack_Check_Fail,
                    }));
                    return false;
                }
                else//追加扫描板 headid匹配字节
                {
                    // XML mode appends a 2-byte sum: 0x5555 plus every byte, wrapping at 16 bits
                    // in the default unchecked context. For data {0x01, 0x02} the sum is 0x5558,
                    // and BitConverter emits it in machine byte order (0x58, 0x55 on little-endian
                    // hosts).
                    if (_frameParams.isReadIdByXml)
                    {
                        byte[] newdata = new byte[_frameParams.Data.Length + 2];
                        UInt16 checkSum = 0x5555;

                        for (int i = 0; i < _frameParams.Data.Length; i++)
                        {
                            checkSum += _frameParams.Data[i];
                        }
                        byte[] checkdata = BitConverter.GetBytes(checkSum);
                        Array.Copy(_frameParams.Data, newdata, _frameParams.Data.Length);
                        Array.Copy(checkdata, 0, newdata, _frameParams.Data.Length, checkdata.Length);

                        // The longer array replaces Data while TotalDataLen is left unchanged, so
                        // the saved file is two bytes longer than the length the header reported.
                        _frameParams.Data = newdata;
                    }
                }
                // Saved under an MCU file name. In XML mode this also fills the "MCU" config
                // entry.
                bool savePackDataRet = SavePackDataToLocal(_frameParams, BurrnPackType.MCU);
                if (!savePackDataRet)
                {
                    TestLog.LogText("保存MCU程序失败！");
                    OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                    {
                        Progress = _proc_null,
                        RequestPackageProgressState = RequestPackageProgressState.MCUPack_Save_Fail,
                    }));
                    return false;
                }
            }
            TestLog.LogText("获取MCU程序：结束");

            // Without XML the MCU stage ends the job. With XML the table stages follow, with
            // MCUPack_Save_Success as the fallback final state.
            if (!_frameParams.isReadIdByXml)
            {
                OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                {
                    Progress = _proc_null,
                    RequestPackageProgressState = RequestPackageProgressState.MCUPack_Save_Success,
                }));
            }
            else
            {
                ReadIdByXmlInfo(RequestPackageProgressState.MCUPack_Save_Success);
            }

            return true;
        }
        /// <summary>
        /// 通过xml文件时回读信息
        /// </summary>
        /// <param name="resState"></param>
        private void ReadIdByXmlInfo(RequestPackageProgressState resState)
        {
            if (_frameParams.isSupFont)
            {
                if (!ReadScannerBurningPackageFontLibData())
                {
                    return;
                }
                else
                    resState = RequestPackageProgressState.FontLibPack_Save_Success;
            }
            if (_frameParams.isSupTable)
            {
                if (!ReadScannerBurningPackageGammaTableData())
                {
                    return;
                }
                else
                    resState = RequestPackageProgressState.GammaTablePack_Save_Success;
            }
            if (_frameParams.IsSupportFunctionTable)
            {
                if (!ReadScannerBurningPackageFunctionTableData())
                {
                    return;
                }
                else
                    resState = RequestPackageProgressState.FunctionTablePack_Save_Success;
            }

            // The software table needs both the board-side flag in _frameParams and this
            // instance's IsSupportSoftwareTable. Skipping it does not fail the job.
            if (_frameParams.IsSupportSoftwareTable && IsSupportSoftwareTable)
            {
                if (!ReadScannerBurningPackageSoftwareTableData())
                {
                    return;
                }
                else
                    resState = RequestPackageProgressState.SoftWareTablePack_Save_Success;
            }
            else
            {
                TestLog.LogText("SoftwareTable回读跳过：FunctionTable校验失败或功能位不支持。");
            }
            
            //保存XML
            Files.BurningPackageFile.SaveConfigToLocal(_frameParams.SavePackFilePath, _frameParams.DataPackageInfo);

            // Sent after the XML config is written. The config holds the file names that each
            // SavePackDataToLocal call stored in DataPackageInfo.
            OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
            {
                Progress = _proc_null,
                RequestPackageProgressState = resState,
            }));

        }

        /// <summary>
        /// 读字模信息
        /// </summary>
        /// <returns></returns>
        private bool ReadScannerBurningPackageFontLibData()
        {
            #region 字模数据

            #region 计算总数据长度
            // A fixed 8192 bytes with no header and no checksum check, read in 32 requests of 256
            // bytes.
            int totalDataLen = 0x2000;
            _frameParams.TotalDataLen = totalDataLen;
            _frameParams.Data = new byte[totalDataLen];
            _frameParams.CurReadDataLen = 0;
            #endregion

            #region 循环，组字模包数据
            TestLog.LogText("获取Mapping程序：开始");
            TestLog.LogText("开始循环，组Mapping包数据");

            // Chunks are read from WriteScannerMappingFrontAddr plus the current offset.
            bool retCircularMethodBool = CircularPackagingMethod(TGProtocol.AddressMapping.WriteScannerMappingFrontAddr, ReadScannerFontLibBurningPackageDataTag, RequestPackageProgressState.FontLibPack_Reading);
            if (retCircularMethodBool == false)
            {
                return false;
            }
            #endregion

            var temp = _frameParams.Data;
            {
                OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                {
                    Progress = String.Format("{0:F}", _frameParams.CurReadDataLen * 100 / (double)_frameParams.TotalDataLen),
                    RequestPackageProgressState = RequestPackageProgressState.FontLibPack_ReadComplete,
                }));
                // Written as "FontLib.dat", and the "Font" config entry is updated.
                bool savePackDataRet = SavePackDataToLocal(_frameParams, BurrnPackType.FontLib);
                if (!savePackDataRet)
                {
                    TestLog.LogText("保存Mapping程序失败！");
                    OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                    {
                        Progress = _proc_null,
                        RequestPackageProgressState = RequestPackageProgressState.FontLibPack_Save_Fail,
                    }));
                    return false;
                }
            }
            TestLog.LogText("获取Mapping程序：结束");

            #endregion

            return true;
        }
        /// <summary>
        ///灰度表 信息
        /// </summary>
        /// <returns></returns>
        private bool ReadScannerBurningPackageGammaTableData()
        {
            #region 灰度表数据

            #region 计算总数据长度
            // A fixed 25856 bytes, exactly 101 chunks of 256, with no header and no checksum
            // check.
            int totalDataLen = 25856;
            _frameParams.TotalDataLen = totalDataLen;
            _frameParams.Data = new byte[totalDataLen];
            _frameParams.CurReadDataLen = 0;
            #endregion

            #region 循环，组灰度表包数据
            TestLog.LogText("获取GammaTable程序：开始");
            TestLog.LogText("开始循环，组GammaTable包数据");

            // The base address is given as a literal, and each chunk adds its buffer offset to it.
            bool retCircularMethodBool = CircularPackagingMethod(0x20000000, ReadScannerGammaTableBurningPackageDataTag, RequestPackageProgressState.GammaTablePack_Reading);
            if (retCircularMethodBool == false)
            {
                return false;
            }
            #endregion


            {
                // Sent once all 101 chunks have been read. The percentage uses the start of the
                // last chunk, 25600 of 25856, giving "99.01".
                OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                {
                    Progress = String.Format("{0:F}", _frameParams.CurReadDataLen * 100 / (double)_frameParams.TotalDataLen),
                    RequestPackageProgressState = RequestPackageProgressState.GammaTablePack_ReadComplete,
                }));
                //保存灰度表文件
                bool savePackDataRet = SavePackDataToLocal(_frameParams, BurrnPackType.GammaTable);
                if (!savePackDataRet)
                {
                    TestLog.LogText("保存GammaTable程序失败！");
                    OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                    {
                        Progress = _proc_null,
                        RequestPackageProgressState = RequestPackageProgressState.GammaTablePack_Save_Fail,
                    }));
                    return false;
                }
            }
            TestLog.LogText("获取GammaTable程序：结束");
            #endregion
            return true;
        }


        /// <summary>
        /// Function table stage. It reads 64 bytes in one request instead of the chunk loop, then
        /// saves them. CheckFunction decides whether the file is written.
        /// </summary>
        private bool ReadScannerBurningPackageFunctionTableData()
        {
            #region 计算总数据长度
            int totalDataLen = 64;
            _frameParams.TotalDataLen = totalDataLen;
            _frameParams.Data = new byte[totalDataLen];
            _frameParams.CurReadDataLen = 0;
            #endregion

            TestLog.LogText("获取FunctionTable程序：开始");

            // This ReadComplete event with "100.00" is raised before the request and again after
            // the copy.
            OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
            {
                Progress = String.Format("{0:F}", (double)(100)),
                RequestPackageProgressState = RequestPackageProgressState.FunctionTablePack_ReadComplete,
            }));
            //**注：以下接收协议调成用公用的TransportOperate.CommonReceiveCommand，
            //原因：因为在应用层重传（最大可以达到2*5=10次）太多次时，读回来的数据没有匹配布线板协议的，就会报异常。下个版本要求统一统一布线板的协议，统一后再考虑改回用CircularPackagingMethod.
            byte[] ret = CommonMarsTransportOperate.CommonReceiveCommand(_serverProxy, _frameParams.ComPort, DeviceTypes.ReceivingCard, _scanBoardPosition,
                (int)TGProtocol.AddressMapping.ScannerFunctionTableAddr, ReadScannerFunctionTableBurningPackageDataTagEnd, totalDataLen);
            // A null reply is reported as ReadTimeOut, which ends the XML stage chain.
            if (ret == null)
            {
                TestLog.LogText("获取功能列表FunctionTable数据失败！");
                OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                {
                    Progress = _proc_null,
                    RequestPackageProgressState = RequestPackageProgressState.ReadTimeOut,
                }));
                return false;
            }
            // Copies the reply to offset 0. A reply shorter than 64 bytes leaves the remaining
            // bytes zero, and CheckFunction then tests those bytes.
            Array.Copy(ret, 0, _frameParams.Data, _frameParams.CurReadDataLen, ret.Length);
            #region 校验并保存文件
            var temp = _frameParams.Data;
            OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
            {
                Progress = String.Format("{0:F}", (double)(100)),
                RequestPackageProgressState = RequestPackageProgressState.FunctionTablePack_ReadComplete,
            }));
            // The "FunctionTable" config entry is updated even when CheckFunction later blocks the
            // file write, and the stage still returns true in that case.
            bool savePackDataRet = SavePackDataToLocal(_frameParams, BurrnPackType.Function);
            if (!savePackDataRet)
            {
                TestLog.LogText("保存FunctionTable程序失败！");
                OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                {
                    Progress = _proc_null,
                    RequestPackageProgressState = RequestPackageProgressState.FunctionTablePack_Save_Fail,
                }));
                return false;
            }
            #endregion
            TestLog.LogText("获取FunctionTable程序：结束");

            return true;
        }

        /// <summary>
        /// Reads 1024 bytes from 0x3D000000 in requests of at most 256 bytes. The next address and
        /// buffer offset both advance by the length actually received. A null or empty reply stops
        /// the stage with ReadTimeOut.
        /// </summary>
        private bool ReadScannerBurningPackageSoftwareTableData()
        {
            _frameParams.TotalDataLen = SoftwareTableDataLength;
            _frameParams.Data = new byte[SoftwareTableDataLength];
            _frameParams.CurReadDataLen = 0;
            while (_frameParams.CurReadDataLen < _frameParams.TotalDataLen)
            {
                int restLength = _frameParams.TotalDataLen - _frameParams.CurReadDataLen;
                // Takes the smaller of the bytes remaining and 256. For example, 1024 remaining
                // gives 256, and 100 remaining gives 100.
                int packLength = restLength > 0x100 ? 0x100 : restLength;
                int addressMapping = (int)SoftwareTableDataAddress + _frameParams.CurReadDataLen;
                byte[] SoftTableReceiveData = CommonMarsTransportOperate.CommonReceiveCommand(_serverProxy, _frameParams.ComPort, DeviceTypes.ReceivingCard, _scanBoardPosition,
                    addressMapping, ReadScannerSoftwareTableBurningPackageDataTag, packLength);
                if (SoftTableReceiveData == null || SoftTableReceiveData.Length == 0)
                {
                    OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                    {
                        Progress = _proc_null,
                        RequestPackageProgressState = RequestPackageProgressState.ReadTimeOut,
                    }));
                    return false;
                }
                Array.Copy(SoftTableReceiveData, 0, _frameParams.Data, _frameParams.CurReadDataLen, SoftTableReceiveData.Length);
                // Advancing by the reply length means a short reply makes the next request start
                // exactly where the data stopped.
                _frameParams.CurReadDataLen += SoftTableReceiveData.Length;
            }
            // Written as "SoftwareTable.dat", and the "SoftwareTable" config entry is updated when
            // present.
            if (!SavePackDataToLocal(_frameParams, BurrnPackType.SoftWareTable))
            {
                TestLog.LogText("保存SoftWareTable程序失败！");
                OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                {
                    Progress = _proc_null,
                    RequestPackageProgressState = RequestPackageProgressState.SoftWareTablePack_Save_Fail,
                }));
                return false;
            }
            return true;
        }

        #endregion

        #region Common Function

        /// <summary>
        /// Checks for subscribers first, so raising with no listener does nothing.
        /// </summary>
        private void OnReadScannerProcessing(object sender, ReadScannerProcessingEventArgs e)
        {
            if (ReadScannerProcessing != null)
            {
                ReadScannerProcessing(sender, e);
            }
        }

        /// <summary>
        /// Polls the board, reads a 256-byte header, raises progressState_Read_Success, parses it
        /// and checks its checksum with the caller's layout. The packLength and dataPacks arguments
        /// are replaced by the parse results before use. On success totalDataLen is readFPGALength
        /// plus the parsed length. Exceptions are logged and give false with no event.
        /// </summary>
        private bool GetPackageLength(int packLength, int readFPGALength, out string version, byte[] dataPacks,
            int codeStartPosition, int codeLength, int checkStartPosition, int checkLength,
            int addressMapping, string tag,
            RequestPackageProgressState progressState_Read_Success, RequestPackageProgressState progressState_Read_Fail, RequestPackageProgressState progressState_Check_Fail,
            out int totalDataLen, out string remark, out string hVersion)
        {
            bool ret = true;
            version = string.Empty;
            totalDataLen = 0;
            remark = string.Empty;
            hVersion = string.Empty;
            try
            {
                // The board must answer as free before the header request. On failure
                // ScannerRoundRobin has already raised ReadTimeOut.
                bool retBool = ScannerRoundRobin();
                if (retBool == false)
                {
                    ret = false;
                    goto OVER;
                }

                #region 读包头
                string proc = string.Empty;
                // Reads ReadLength (256) bytes from the package base address.
                byte[] receiveData = CommonMarsTransportOperate.CommonReceiveCommand(_serverProxy, _frameParams.ComPort, DeviceTypes.ReceivingCard, _scanBoardPosition,
                    addressMapping, tag, ReadLength);
                // A null reply is only logged here, and no failure event is raised.
                if (receiveData == null)
                {
                    TestLog.LogText("读取接收卡程序包长度失败！");
                    ret = false;
                    goto OVER;
                }
                // Raised before parsing and checking, so a Read_Fail or Check_Fail event can
                // follow it.
                OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                {
                    Progress = proc,
                    RequestPackageProgressState = progressState_Read_Success,
                }));
                // Takes the length from bytes 0–3, the version strings from bytes 4–7 and the
                // remark from bytes 8–129, and copies the header into dataPacks.
                bool parseRet = ParseScannerBurningProgramPackage(receiveData, readFPGALength, out packLength, out version, out dataPacks, out remark, out hVersion);
                if (!parseRet)
                {
                    TestLog.LogText("读取接收卡程序包长度校验失败");
                    OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                    {
                        Progress = proc,
                        RequestPackageProgressState = progressState_Read_Fail,
                    }));
                    ret = false;
                    goto OVER;
                }
                // With the layout passed by both callers, the code at offsets 254–255 must match
                // the sum over bytes 0–253.
                bool checkSumRet = CompereCheckCode(dataPacks, codeStartPosition, codeLength, checkStartPosition, checkLength);

                if (!checkSumRet)
                {
                    TestLog.LogText("读取接收卡程序包长度校验头失败");
                    OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                    {
                        Progress = proc,
                        RequestPackageProgressState = progressState_Check_Fail,
                    }));
                    ret = false;
                    goto OVER;
                }
                // For example, 256 + 4096 gives a total of 4352, so the later body read covers the
                // header and the payload.
                readFPGALength += packLength;
                totalDataLen = readFPGALength;

                #endregion
            }
            catch (Exception ex)
            {
                ret = false;
                TestLog.LogText(string.Format("获取包长度出现异常！"));
                TestLog.LogException(ex);
            }

            OVER:
            return ret;
        }

        /// <summary>
        /// Reads ceil(TotalDataLen / 256) chunks. Each chunk comes from addressMapping +
        /// CurReadDataLen and is copied into Data at the same offset. A progress event is raised
        /// before each request. The first null reply raises ReadTimeOut and returns false, and
        /// exceptions such as an oversized copy are logged and return false.
        /// </summary>
        private bool CircularPackagingMethod(uint addressMapping, string tag, RequestPackageProgressState progressState)
        {
            bool ret = true;
            try
            {
                // Ceiling division. For example, 600 gives 3 loops and 512 gives 2.
                int totalLoopCount = (_frameParams.TotalDataLen % ReadLength == 0) ? (_frameParams.TotalDataLen / ReadLength) : (_frameParams.TotalDataLen / ReadLength + 1);//一个长度为ReadLength的包，要读的次数
                int packLength = ReadLength;
                string proc = string.Empty;
                for (int i = 0; i < totalLoopCount; i++)
                {
                    // The device offset equals the buffer offset, so the buffer mirrors the device
                    // address range.
                    uint tempAddresssMapping = addressMapping + (uint)_frameParams.CurReadDataLen;
                    OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                    {
                        Progress = String.Format("{0:F}", _frameParams.CurReadDataLen * 100 / (double)_frameParams.TotalDataLen),
                        RequestPackageProgressState = progressState,
                    }));
                    //小于ReadLength的读剩余部分
                    int residueLength = _frameParams.TotalDataLen - _frameParams.CurReadDataLen;
                    // Only the final chunk can be shorter. For 600 bytes the chunks start at 0,
                    // 256 and 512, and the last one asks for 88 bytes.
                    if (residueLength < ReadLength)
                    {
                        packLength = residueLength;
                    }
                    // The _count value is passed with each chunk request.
                    byte[] receiveData = CommonMarsTransportOperate.MultiCommonReceiveCommand(_serverProxy, _frameParams.ComPort, DeviceTypes.ReceivingCard, _scanBoardPosition,
                        (int)tempAddresssMapping, tag, packLength, _count);
                    if (receiveData == null)
                    {
                        TestLog.LogText(string.Format("循环，组包异常！目标地址({0}),长度（{1}）", tempAddresssMapping.ToString(), packLength.ToString()));
                        OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                        {
                            Progress = proc,
                            RequestPackageProgressState = RequestPackageProgressState.ReadTimeOut,
                        }));
                        ret = false;
                        goto OVER;
                    }
                    // Copies only as many bytes as arrived. A reply longer than the space left in
                    // Data makes Array.Copy throw, which the catch below turns into false.
                    Array.Copy(receiveData, 0, _frameParams.Data, _frameParams.CurReadDataLen, receiveData.Length);
                    //读取方式是从先到后，从字节0到n，再从低位到高位
                    if (i < totalLoopCount - 1)//最后一包不增加长度
                    {
                        // Advances by the fixed 256 rather than the reply length, and not after
                        // the last chunk. CurReadDataLen therefore ends at the last chunk's start
                        // (512 for 600 bytes), and the callers' progress figures use that value.
                        _frameParams.CurReadDataLen += ReadLength;
                    }
                }
                TestLog.LogText(string.Format("循环，组包成功！）"));
            }
            catch (Exception ex)
            {
                ret = false;
                TestLog.LogText(string.Format("循环，组包异常！出现异常）"));
                TestLog.LogException(ex);
            }
            OVER:
            return ret;
        }

        /// <summary>
        /// Asks the transport whether the board is free, using its sender, port and board indexes
        /// plus the numeric arguments 0xEA60, 100 and 500. A non-success result raises ReadTimeOut
        /// and returns false. An exception is only logged and returns false.
        /// </summary>
        private bool ScannerRoundRobin()
        {
            bool ret = true;
            try
            {
                ScanBoardPosition position = _scanBoardPosition;

                var scannerCommResult = CommonMarsTransportOperate.CheckScannerIsFree(_serverProxy,
                       _frameParams.ComPort,
                       (byte)(position).SenderIndex,
                       (byte)(position).PortIndex,
                       position.ScanBdIndex,
                       0xEA60,//2017-12-26 根据EEPROM烧录改为0xEA60
                       100,
                       500);

                if (scannerCommResult.ReplyPackageResult != ReplyPackageResult.Success)
                {
                    TestLog.LogText(string.Format("轮询失败！"));
                    OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(new ReadScannerStateEventArgs()
                    {
                        Progress = string.Empty,
                        RequestPackageProgressState = RequestPackageProgressState.ReadTimeOut,
                    }));
                    ret = false;
                    goto OVER;
                }
            }
            catch (Exception ex)
            {
                ret = false;
                TestLog.LogText(string.Format("轮询出现异常！"));
                TestLog.LogException(ex);
            }
            OVER:
            return ret;
        }

        /// <summary>
        /// 比较校验
        /// </summary>
        /// <returns></returns>
        private bool CompereCheckCode(byte[] data, int codeStartPosition, int codeLength,int checkStartPosition,int checkLength)
        {
            // Sums the checked range with GetParityCheckSumFromData, reads the stored code
            // little-endian and byte-swaps it before comparing. For stored bytes 0x34, 0x12 the
            // code reads as 0x1234, so the sum must equal 0x3412. Either helper failing also gives
            // false.
            UInt16 checkCode = 0;
            UInt16 checkSum = 0;
            if (!CustomTransform.GetParityCheckSumFromData(data, checkStartPosition, checkLength, ref checkSum))
            {
                return false;
            }

            if (!GetCheckCodeFromData(data, codeStartPosition, codeLength, out checkCode))
            {
                return false;
            }

            // Byte swap: the high and low bytes trade places.
            UInt16 compereCode = (UInt16)(((checkCode << 8) & 0xFF00) + ((checkCode >> 8) & 0xFF));
            if (checkSum != compereCode)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 从程序中获取校验码
        /// </summary>
        /// <returns></returns>
        private bool GetCheckCodeFromData(byte[] data, int startPosition, int length, out UInt16 checkCode)
        {
            // Builds the code little-endian, with the byte at startPosition lowest, and keeps only
            // the low 16 bits. It returns false for null data, a negative start, or a range that
            // runs past the end.
            checkCode = 0;
            if (data == null)
            {
                return false;
            }
            int totalLength = data.Length;
            int codeTemp = 0;
            int checkCodeEndPosition = startPosition + length;
            if (startPosition < 0 || totalLength < length || checkCodeEndPosition > totalLength)
            {
                return false;
            }
            int mulI = 0;
            for (int i = startPosition; i < checkCodeEndPosition; i++)
            {
                codeTemp = codeTemp + (data[i] << mulI);
                mulI = mulI + 8;
            }
            checkCode = (UInt16)codeTemp;
            return true;
        }

        /// <summary>
        /// 保存程序包
        /// </summary>
        /// <returns></returns>
        private bool SavePackDataToLocal(OneFrameParams frameParams, BurrnPackType burrnPackType)
        {
            // Encrypts Data, then picks a file name per package type. In XML mode it records the
            // name and version in the matching DataPackageInfo entry. Without XML, FPGA and MCU
            // are written with version info into a PACK_<type>_<version> subdirectory, and
            // everything else goes straight into SavePackFilePath. It returns false only for Other
            // or an encryption failure, and the write results are not checked here.
            byte[] encryptData = null;
            string fileName = null;

            string savePackFilePath = frameParams.SavePackFilePath;
            Programs programs = null;
            string dirctoryName = null;
            string version = null;

            // Other has no naming rule and is rejected before encryption.
            if (burrnPackType == BurrnPackType.Other)
                return false;

            //7-26加密
            if (!DataFileKeyCodec.EncryptData(frameParams.Data, ref encryptData))
            {
                // If encryption fails, nothing is written and no config entry changes.
                return false;
            }

            if (burrnPackType == BurrnPackType.FPGA)
            {
                if (frameParams.isReadIdByXml)
                {
                    // The version comes from the remark. A remark "A_V1.2.3.4.5" gives
                    // "<ScanBordName>_FPGA_V1.2.3.4.dat".
                    fileName = string.Format(frameParams.ScanBordName + "_FPGA_{0}.dat", GetVersionByRemark(frameParams.FPGARemark));
                    FileConfigInfo fileConfigInfo = frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "FPGA");
                    if (fileConfigInfo != null)
                    {
                        fileConfigInfo.FileName = fileName;
                        fileConfigInfo.Version = frameParams.FPGAVersion;
                        fileConfigInfo.Remark = frameParams.FPGARemark;
                    }
                }
                else
                {
                    programs = new Programs();
                    programs.VersionInfo = new BurrnVersionInfo();
                    version = frameParams.FPGAVersion;
                    // FPGAVersion holds the hex form from the header. Bytes 1, 2, 10, 11 give
                    // "1.2.a.b", the directory "PACK_FPGA_1.2.a.b" and the file
                    // "PACK_FPGA_1.2.a.b.dat".
                    dirctoryName = "PACK_FPGA_" + version;
                    fileName = string.Format("PACK_FPGA_" + version + "{0}", ".dat");
                    programs.VersionInfo.ScanBoardFPGA = fileName;
                    // ModuleID is written as at least two uppercase hex digits.
                    programs.VersionInfo.ScanBoardModel = frameParams.ModuleID.ToString("X2");
                    programs.VersionInfo.ScanBoardMCUModel = "";

                }
            }
            else if (burrnPackType == BurrnPackType.MCU)
            {
                if (frameParams.isReadIdByXml)
                {
                    // The same naming as FPGA with an "_nda" suffix. The "MCU" entry is updated
                    // directly here.
                    fileName = string.Format(frameParams.ScanBordName + "_MCU_{0}_nda.dat", GetVersionByRemark(frameParams.MCURemark));
                    FileConfigInfo fileConfigInfo = frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "MCU");
                    fileConfigInfo.FileName = fileName;
                    fileConfigInfo.Version = frameParams.MCUVersion;
                    fileConfigInfo.Remark = frameParams.MCURemark;
                }
                else
                {
                    programs = new Programs();
                    programs.VersionInfo = new BurrnVersionInfo();
                    version = frameParams.MCUVersion;
                    dirctoryName = "PACK_MCU_" + version;
                    fileName = string.Format("PACK_MCU_" + version + "{0}", ".dat");
                    programs.VersionInfo.ScanBoardMCU = fileName;
                    programs.VersionInfo.ScanBoardModel = "";
                    programs.VersionInfo.ScanBoardMCUModel = frameParams.ModuleID.ToString("X2");
                }
            }
            else if (burrnPackType == BurrnPackType.FontLib)
            {
                // The table packages use fixed file names and record FPGAVersion as their version.
                fileName = "FontLib.dat";
                FileConfigInfo fileConfigInfo = frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "Font");
                fileConfigInfo.FileName = fileName;
                fileConfigInfo.Version = frameParams.FPGAVersion;
            }
            else if (burrnPackType == BurrnPackType.GammaTable)
            {
                fileName = "GammaTable.dat";
                FileConfigInfo fileConfigInfo = frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "Table");
                fileConfigInfo.FileName = fileName;
                fileConfigInfo.Version = frameParams.FPGAVersion;
            }
            else if (burrnPackType == BurrnPackType.Function)
            {
                fileName = "Function.dat";
                FileConfigInfo fileConfigInfo = frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "FunctionTable");
                if (fileConfigInfo != null)
                {
                    fileConfigInfo.FileName = fileName;
                    fileConfigInfo.Version = frameParams.FPGAVersion;
                }
            }
            else if (burrnPackType == BurrnPackType.SoftWareTable)
            {
                fileName = "SoftwareTable.dat";

                FileConfigInfo SoftWareTableInfo = frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "SoftwareTable");
                if (SoftWareTableInfo != null)
                {
                    SoftWareTableInfo.FileName = fileName;
                    SoftWareTableInfo.Version = frameParams.FPGAVersion;
                }
            }
            // programs is only built for FPGA or MCU outside XML mode, so only those two reach
            // this branch.
            if (!frameParams.isReadIdByXml && programs != null)
            {
                programs.Ver = version;
                programs.VersionInfo.Name = dirctoryName;
                programs.VersionInfo.SenderFPGA = "";
                programs.VersionInfo.SenderMCU = "";
                programs.VersionInfo.SenderModel = "";

                // Produces "<SavePackFilePath>\<dirctoryName>".
                savePackFilePath = GetSaveBurningPackageSubDirctoryPath(savePackFilePath, dirctoryName);


                Files.BurningPackageFile.CreatSaveBurningPackageDirectory(savePackFilePath);
                Files.BurningPackageFile.SavePackDataToLocal(savePackFilePath, fileName, encryptData, programs);
            }
            else if (burrnPackType == BurrnPackType.Function)
            {   //校验不通过时功能列表不保存
                // The function table file is written only when its embedded sum matches.
                if (CheckFunction(frameParams.Data))
                {
                    Files.BurningPackageFile.SavePackDataToLocal(savePackFilePath, fileName, encryptData);
                }
            }
            else
            {
                // XML-mode FPGA and MCU, plus font lib, gamma and software table, are all written
                // directly into SavePackFilePath.
                Files.BurningPackageFile.SavePackDataToLocal(savePackFilePath, fileName, encryptData);
            }

            return true;
        }
        /// <summary>
        /// 校验功能列表
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool CheckFunction(byte[] data)
        {
            // Needs at least 64 bytes. The check value is byte 62 (low) plus byte 63 (high), and
            // it is compared with the plain int sum of bytes 2–61, so bytes 0–1 are excluded. With
            // 60 bytes of value 1, byte 62 must be 60 and byte 63 must be 0.
            if (data == null || data.Length < 64)
                return false;

            int sum = 0;
            ushort check = (ushort)((data[63] << 8) + data[62]);
            for (int i = 0; i < 60; i++)
                sum = sum + data[2 + i];

            if (sum == check)
                return true;
            else
                return false;
        }
        private string GetVersionByRemark(string remark)
        {
            string str = string.Empty;
            string[] splReStrArr2 = remark.Split(new Char[] { '_' });
            if (splReStrArr2 != null && splReStrArr2.Length > 0)
            {
                str = splReStrArr2[splReStrArr2.Length - 1];
            }
            // With four parts or fewer the segment is returned unchanged, so "X_1.2" gives "1.2"
            // and a remark with no '_' is used whole.
            string[] splReStrArr3 = str.Split(new Char[] { '.' });
            if (splReStrArr3 != null && splReStrArr3.Length > 3)
            {
                str = splReStrArr3[0] + "." + splReStrArr3[1] + "." + splReStrArr3[2] + "." + splReStrArr3[3];
            }
            return str;
        }

        /// <summary>
        /// Joins the path and the name with a backslash and adds no other separator handling.
        /// </summary>
        private string GetSaveBurningPackageSubDirctoryPath(string filePath, string dirctoryName)
        {
            return string.Format(filePath + "\\{0}", dirctoryName);
        }

        /// <summary>
        /// Bytes 0–3 give the length little-endian. Bytes 4–7 give version in decimal and hVersion
        /// in hex, dotted. dataPacks is a full copy of the header. The remark is bytes 8–129 as
        /// UTF-8 with NULs trimmed. Any exception, such as data shorter than 130 bytes, returns
        /// false.
        /// </summary>
        private bool ParseScannerBurningProgramPackage(byte[] data, int parseLength, out int packLength, out string version, out byte[] dataPacks, out string remark, out string hVersion)
        {
            packLength = 0;
            version = string.Empty;
            dataPacks = null;
            remark = string.Empty;
            hVersion = string.Empty;
            int totalLength = data.Length;
            dataPacks = new byte[totalLength];
            int mulI = 0;
            try
            {
                for (int i = 0; i < data.Length; i++)
                {
                    if (0 <= i && i < 4)
                    {
                        // The byte at offset i is shifted by 8·i, so bytes 00 10 00 00 give 4096.
                        packLength = packLength + (data[i] << mulI);
                        mulI = mulI + 8;
                    }
                    else if (4 <= i && i < 8)
                    {
                        if (i % 4 != 3)
                        {
                            version += string.Format("{0}" + ".", data[i]);
                            hVersion += string.Format("{0:x}" + ".", data[i]);
                        }
                        else
                        {
                            version += string.Format("{0}", data[i]);
                            hVersion += string.Format("{0:x}", data[i]);
                        }
                    }
                    dataPacks[i] = data[i];
                }
                // The remark ends at byte 129, just before offsets 130–131 that hold the
                // full-package check code.
                remark = Encoding.UTF8.GetString(data, 8, 122).Trim(new char[] { '\0' });
            }
            catch (Exception ex)
            {
                // The exception is dropped. The caller logs the failure and raises the Read_Fail
                // state.
                ex.ToString();
                return false;
            }
            return true;
        }
        #endregion
    }
}
