/*
 * Reads a receiving card's burning packages back over the transport layer and saves them to local
 * files together with their config entries: the FPGA program, an optional MCU program,
 * font/mapping data, a gamma table and a function table. Run starts the chain. Each stage sizes
 * the shared _frameParams buffer and fills it in 256-byte chunks, checks it where a checksum
 * exists, saves it, and then calls the next stage directly as the flags in _frameParams allow, in
 * the order FPGA, MCU, FontLib, GammaTable, FunctionTable. The card is polled for a free state
 * before every header or chunk read. Progress and every success or failure go out through
 * ReadScannerProcessing. ResultFunc fires once, after the chain returns.
 */
using System;
using System.Text;

using Nova.IO.Port;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Other;
using Nova.Lct.Framework.Common.Base;
using Nova.Lct.Framework.Common.InterfaceProvider;
using Nova.Lct.Framework.Common.Log;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Components;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.SystemLogCtrl;
using Nova.Codec.KeyCodec;
using Nova.Equipment.Protocol;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.BurningPackage
{
    // 读取接收卡烧录包程序
    internal class ReadScannerBurningProgram : BaseWorkThreadProcessor
    {
        /// <summary>
        /// Run fills this from the _frameParams indexes, and it is passed to every poll and read,
        /// so one card is addressed for the whole chain.
        /// </summary>
        private ScanBoardPosition _scanBoardPosition;      //接收卡上下左右索引信息
        /// <summary>
        /// Used as the progress text for state-only events, such as failures and stage hand-offs,
        /// where no percentage applies.
        /// </summary>
        private string _proc_null = string.Empty;          //无意义进度          

        /// <summary>
        /// The owner sets this before Run. It holds the input flags, paths and names, plus
        /// TotalDataLen, Data and CurReadDataLen. Every stage resets and refills these three, so
        /// the previous stage's buffer is replaced once it has been saved.
        /// </summary>
        internal OneFrameParams _frameParams;

        /// <summary>
        /// Passed as the last argument to every chunk read in CircularPackagingMethod.
        /// </summary>
        private int _count = 20;                                //重读计数
        /// <summary>
        /// This is both the header size read by GetPackageLength and the chunk size in
        /// CircularPackagingMethod. That method advances its offset by a literal 256, so the two
        /// values must stay equal.
        /// </summary>
        private readonly int ReadLength = 256;                      //读取长度

        /// <summary>
        /// Each stage passes its own tag to the transport read calls: one for the header read and
        /// one for the body read.
        /// </summary>
        private readonly string ReadScannerFPGABurningPackageLengthTag = "ReadScannerFPGABurningPackageLengthTag";
        private readonly string ReadScannerFPAGBurningPackageDataTag = "ReadScannerFPAGBurningPackageDataTag";
        private readonly string ReadScannerMCUBurningPackageLengthTag = "ReadScannerMCUBurningPackageLengthTag";
        private readonly string ReadScannerMCUBurningPackageDataTag = "ReadScannerMCUBurningPackageDataTag";
        private readonly string ReadScannerGammaTableBurningPackageDataTag = "ReadScannerGammaTableBurningPackageDataTag";
        private readonly string ReadScannerFontLibBurningPackageDataTag = "ReadScannerFontLibBurningPackageDataTag";
        private readonly string ReadScannerFunctionTableBurningPackageDataTagEnd = "ReadScannerFunctionTableBurningPackageDataTagEnd";

        internal ReadScannerBurningProgram()
        {
        }

        /// <summary>
        /// 包处理事件定义
        /// </summary>
        internal event ReadScannerProcessingEventHandler ReadScannerProcessing;

        /// <summary>
        /// 循环线程
        /// </summary>
        protected override void Run()
        {
            TestLog.LogText("***************************************************** Start:" + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss:fff") + "*******************************************************");
            // The result is set to SUCCESS before any step runs. Later outcomes are reported only
            // through ReadScannerProcessing events, and nothing in this class changes _resultData
            // afterwards.
            _resultData = new ResultData { ReplyPackageResult = ReplyPackageResult.SUCCESS, ResultMsg = "ReadScannerBurningProgram" + ReplyPackageResult.SUCCESS.ToString() };
            //赋值FPGAMCU序列号
            _scanBoardPosition.SenderIndex = this._frameParams.SenderIndex;
            //赋值端口号
            _scanBoardPosition.PortIndex = this._frameParams.PortIndex;
            //赋值序号
            _scanBoardPosition.ScanBdIndex = this._frameParams.ConnectIndex;

            //读取FPGA长度
            TestLog.LogText("获取FPGA程序：开始");

            TestLog.LogText("开始读取接收卡烧录FPGA包长度");
            // With these values the header passes only if the checksum of bytes 0..253 equals the
            // 16-bit little-endian code stored in bytes 254..255. packLength and dataPacks are
            // placeholders; the parse inside GetPackageLength overwrites them.
            int packLength = 0;
            int codeStartPosition = 254;
            byte[] dataPacks = null;
            int codeLength = 2;
            int checkStartPosition = 0;
            int checkLength = 254;
            string version = null;
            int totalDataLen = 0;
            string remark = null;
            string hVersion = null;
            // If this fails, GetPackageLength has already logged or raised its own state, and Run
            // goes straight to the End log and ResultFunc.
            if (this.GetPackageLength(packLength, this.ReadLength, out version, dataPacks, codeStartPosition, codeLength, checkStartPosition, checkLength,
                (int)AddressMapping.BurningProgramFPGAPackageAddr, this.ReadScannerFPGABurningPackageLengthTag,
                RequestPackageProgressState.FPGALength_Read_Success, RequestPackageProgressState.FPGALength_Read_Fail, RequestPackageProgressState.FPGAPack_Check_Fail,
                out totalDataLen, out remark, out hVersion))
            {
                TestLog.LogText("结束读取接收卡烧录FPGA包长度");
                // totalDataLen is the 256-byte header plus the body. The chunk loop starts at the
                // package address, so the header is read again as the first chunk and Data holds
                // the whole package as stored on the card.
                _frameParams.TotalDataLen = totalDataLen;
                _frameParams.Data = new byte[totalDataLen];
                _frameParams.CurReadDataLen = 0;
                // Both FPGA fields store the hex-digit version and the remark. The decimal-digit
                // version goes only to DataPackageInfo.
                _frameParams.FPGAVersion = hVersion;
                _frameParams.FPGARemark = remark;

                if (_frameParams.DataPackageInfo != null)
                {
                    _frameParams.DataPackageInfo.Version = version;
                }

                TestLog.LogText("开始循环，组FPGA包数据");
                if (this.CircularPackagingMethod((uint)AddressMapping.BurningProgramFPGAPackageAddr, this.ReadScannerFPAGBurningPackageDataTag, RequestPackageProgressState.FPGAPack_Reading))
                {
                    TestLog.LogText("结束循环，组FPGA包数据");
                    // Body check: the checksum of bytes 256 to the end must match the code in
                    // header bytes 130..131. For example, a 4352-byte package is checked over 4096
                    // bytes.
                    byte[] allData = _frameParams.Data;
                    bool isMCUExist = _frameParams.isMCU_Exist;
                    int verifyFPGACodeStartPosition = 130;
                    int verifyFPGACodeLength = 2;
                    int verifyFPGACheckStartPosition = 256;
                    int verifyFPGACheckLength = allData.Length - this.ReadLength;

                    #region 进度条显示
                    // After the loop, CurReadDataLen holds the offset of the last chunk, not the
                    // total, so this report stays below 100. For 4352 bytes it is 4096*100/4352,
                    // shown as "94.12".
                    int value = _frameParams.CurReadDataLen;
                    double percent = (double)(value * 100) / _frameParams.TotalDataLen;
                    string msg = string.Format("{0:F}", percent);
                    ReadScannerStateEventArgs args = new ReadScannerStateEventArgs { Progress = msg, RequestPackageProgressState = RequestPackageProgressState.FPGAPack_Reading };  // 进度条显示
                    OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(args));
                    #endregion
                    // Verification comes before saving, so data that fails the check is never
                    // written. The check failure and the save failure raise different states.
                    if (!this.CompereCheckCode(allData, verifyFPGACodeStartPosition, verifyFPGACodeLength, verifyFPGACheckStartPosition, verifyFPGACheckLength))
                    {
                        TestLog.LogText("保存FPGA程序前校验失败！");
                        ReadScannerStateEventArgs targs = new ReadScannerStateEventArgs { Progress = _proc_null, RequestPackageProgressState = RequestPackageProgressState.FPGAPack_Check_Fail };  // 进度条显示
                        OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(targs));
                    }
                    else if (!this.SavePackDataToLocal(_frameParams, BurrnPackType.FPGA))
                    {
                        TestLog.LogText("保存FPGA程序失败！");
                        ReadScannerStateEventArgs targs = new ReadScannerStateEventArgs { Progress = _proc_null, RequestPackageProgressState = RequestPackageProgressState.FPGAPack_Save_Fail };  // 进度条显示
                        OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(targs));
                    }
                    else
                    {
                        TestLog.LogText("获取FPGA程序：结束");
                        // MCUPack_Reading is raised here even on paths where no MCU stage follows.
                        ReadScannerStateEventArgs args2 = new ReadScannerStateEventArgs { Progress = _proc_null, RequestPackageProgressState = RequestPackageProgressState.MCUPack_Reading };  // 进度条显示
                        OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(args2));
                        // In XML mode, the MCU stage runs only if the card has an MCU and the
                        // config list has an "MCU" entry; otherwise ReadTableInfo continues with
                        // font and gamma. Outside XML mode, the chain either reads the MCU or ends
                        // with FPGAPack_Save_Success.
                        if (_frameParams.isReadIdByXml)
                        {
                            ScanBoardConfig.FileConfigInfo mcuPackageInfo = _frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "MCU");
                            if (isMCUExist && mcuPackageInfo != null)
                            {
                                ReadScannerBurningProgramMCUPackageLength();
                            }
                            else
                            {
                                ReadTableInfo();
                            }
                        }
                        else if (isMCUExist)
                        {
                            ReadScannerBurningProgramMCUPackageLength();
                        }
                        else
                        {
                            ReadScannerStateEventArgs args3 = new ReadScannerStateEventArgs { Progress = _proc_null, RequestPackageProgressState = RequestPackageProgressState.FPGAPack_Save_Success };  // 进度条显示
                            OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(args3));
                        }
                    }
                }
            }
            TestLog.LogText("***************************************************** End:" + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss:fff") + "*******************************************************");
            // This is reached on every path, including early failures, and is always invoked with
            // a null sender.
            this.ResultFunc?.Invoke(null, _resultData);
        }

        /// <summary>
        /// 读取接收卡MCU包程序
        /// </summary>
        /// <returns></returns>
        private bool ReadScannerBurningProgramMCUPackageLength()
        {
            // Follows the same header-then-body sequence as the FPGA stage, but both reads start
            // at Scanner_McuProgramLengthAddr. Every path returns true, so callers learn the
            // outcome only from the events raised.
            TestLog.LogText("获取MCU程序：开始");

            int packLength = 0;
            int codeStartPosition = 254;
            byte[] dataPacks = null;
            int codeLength = 2;
            int checkStartPosition = 0;
            int checkLength = 254;
            string version = null;
            int totalDataLen = 0;
            string remark = null;
            string hVersion = null;
            if (!this.GetPackageLength(packLength, this.ReadLength, out version, dataPacks, codeStartPosition, codeLength, checkStartPosition, checkLength,
                (int)AddressMapping.Scanner_McuProgramLengthAddr, this.ReadScannerMCUBurningPackageLengthTag,
                RequestPackageProgressState.MCULength_Read_Success, RequestPackageProgressState.MCULength_Read_Fail, RequestPackageProgressState.MCUPack_Check_Fail,
                out totalDataLen, out remark, out hVersion))
            {
                return true;
            }

            // All three fields must be reset before CircularPackagingMethod, which sizes its loop
            // from TotalDataLen and writes each chunk at CurReadDataLen.
            _frameParams.TotalDataLen = totalDataLen;
            _frameParams.Data = new byte[totalDataLen];
            _frameParams.CurReadDataLen = 0;
            _frameParams.MCUVersion = hVersion;
            _frameParams.MCURemark = remark;
            TestLog.LogText("开始循环，组MCU包数据");
            if (!this.CircularPackagingMethod((uint)AddressMapping.Scanner_McuProgramLengthAddr, this.ReadScannerMCUBurningPackageDataTag, RequestPackageProgressState.MCUPack_Reading))
            {
                return true;
            }
            byte[] allData = _frameParams.Data;

            // Despite their FPGA names, these locals apply the same body check to the MCU package:
            // the code is in bytes 130..131 and the checksum covers bytes 256 to the end.
            int verifyFPGACodeStartPosition = 130;
            int verifyFPGACodeLength = 2;
            int verifyFPGACheckStartPosition = 256;
            int verifyFPGACheckLength = allData.Length - this.ReadLength;
            #region 进度条显示
            // As in the FPGA stage, CurReadDataLen is the start of the last chunk here, so the
            // percentage shown is below 100.
            int value = _frameParams.CurReadDataLen;
            double percent = (double)(value * 100) / _frameParams.TotalDataLen;
            string msg = string.Format("{0:F}", percent);
            ReadScannerStateEventArgs args = new ReadScannerStateEventArgs { Progress = msg, RequestPackageProgressState = RequestPackageProgressState.MCUPack_ReadComplete };  // 进度条显示
            OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(args));
            #endregion
            if (!this.CompereCheckCode(allData, verifyFPGACodeStartPosition, verifyFPGACodeLength, verifyFPGACheckStartPosition, verifyFPGACheckLength))
            {
                TestLog.LogText("保存MCU程序前校验失败！");
                ReadScannerStateEventArgs targs = new ReadScannerStateEventArgs { Progress = _proc_null, RequestPackageProgressState = RequestPackageProgressState.MCUPack_Check_Fail };  // 进度条显示
                OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(targs));
                return true;
            }

            // In XML mode a 2-byte sum is appended after the check: 0x5555 plus every byte,
            // wrapping at 16 bits, in BitConverter's machine byte order. For Data {1,2} the sum is
            // 0x5558; on a little-endian machine the buffer becomes {1,2,0x58,0x55}.
            if (_frameParams.isReadIdByXml)
            {
                byte[] tmpData = new byte[_frameParams.Data.Length + 2];
                ushort checkSum = 0x5555;
                for (int i = 0; i < _frameParams.Data.Length; i++)
                {
                    checkSum += _frameParams.Data[i];
                }
                byte[] checkSumData = System.BitConverter.GetBytes(checkSum);

                // Data is replaced by the longer copy, so the saved and encrypted file includes
                // the two sum bytes.
                Array.Copy(_frameParams.Data, tmpData, _frameParams.Data.Length);
                Array.Copy(checkSumData, 0, tmpData, _frameParams.Data.Length, checkSumData.Length);
                _frameParams.Data = tmpData;
            }

            if (!this.SavePackDataToLocal(_frameParams, BurrnPackType.MCU))
            {
                TestLog.LogText("保存MCU程序失败！");
                ReadScannerStateEventArgs targs = new ReadScannerStateEventArgs { Progress = _proc_null, RequestPackageProgressState = RequestPackageProgressState.MCUPack_Save_Fail };  // 进度条显示
                OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(targs));
                return true;
            }

            TestLog.LogText("获取MCU程序：结束");

            // This is the same continuation as ReadTableInfo: font first (which can itself go on
            // to gamma), otherwise gamma, otherwise end with MCUPack_Save_Success.
            if (_frameParams.isReadIdByXml)
            {
                if (_frameParams.isSupFont)
                {
                    ReadScannerBurningPackageFontLibData();
                    return true;
                }
                if (_frameParams.isSupTable)
                {
                    ReadScannerBurningPackageGammaTableData();
                    return true;
                }
            }

            ReadScannerStateEventArgs args2 = new ReadScannerStateEventArgs { Progress = _proc_null, RequestPackageProgressState = RequestPackageProgressState.MCUPack_Save_Success };  // 进度条显示
            OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(args2));
            return true;
        }

        /// <summary>
        /// 读取接收卡表信息
        /// </summary>
        private void ReadTableInfo()
        {
            // This continuation runs when the MCU stage is skipped. It closes with
            // MCUPack_Save_Success even though no MCU package was read, so listeners see the same
            // final state as after an MCU save.
            if (_frameParams.isReadIdByXml)
            {
                if (_frameParams.isSupFont)
                {
                    ReadScannerBurningPackageFontLibData();
                    return;
                }
                if (_frameParams.isSupTable)
                {
                    ReadScannerBurningPackageGammaTableData();
                    return;
                }
            }
            ReadScannerStateEventArgs args2 = new ReadScannerStateEventArgs { Progress = _proc_null, RequestPackageProgressState = RequestPackageProgressState.MCUPack_Save_Success };  // 进度条显示
            OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(args2));
            return;
        }

        /// <summary>
        /// 读取接收卡烧录FontLib包数据
        /// </summary>
        /// <returns></returns>
        private bool ReadScannerBurningPackageFontLibData()
        {
            //长度：8k
            int totalDataLen = 8 * 1024;
            // 8192 / 256 gives 32 full chunks. This stage reads no header and does no checksum
            // check. It is reached only in XML mode and is saved as BurrnPackType.Font, though its
            // log lines call the data Mapping.
            _frameParams.TotalDataLen = totalDataLen;
            _frameParams.Data = new byte[totalDataLen];
            _frameParams.CurReadDataLen = 0;

            TestLog.LogText("获取Mapping程序：开始");

            TestLog.LogText("开始循环，组Mapping包数据");
            if (!this.CircularPackagingMethod((uint)AddressMapping.WriteScannerMappingFrontAddr,
                this.ReadScannerFontLibBurningPackageDataTag, RequestPackageProgressState.FontLibPack_Reading))
            {
                return true;
            }

            #region 进度条显示
            // CurReadDataLen ends at 7936, the start of the last chunk, so this reports "96.88".
            int value = _frameParams.CurReadDataLen;
            double percent = (double)(value * 100) / _frameParams.TotalDataLen;
            string msg = string.Format("{0:F}", percent);
            ReadScannerStateEventArgs args = new ReadScannerStateEventArgs { Progress = msg, RequestPackageProgressState = RequestPackageProgressState.FontLibPack_ReadComplete };  // 进度条显示
            OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(args));
            #endregion
            if (!this.SavePackDataToLocal(_frameParams, BurrnPackType.Font))
            {
                TestLog.LogText("保存Mapping程序失败！");
                ReadScannerStateEventArgs targs = new ReadScannerStateEventArgs { Progress = _proc_null, RequestPackageProgressState = RequestPackageProgressState.FontLibPack_Save_Fail };  // 进度条显示
                OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(targs));
                return true;
            }

            TestLog.LogText("获取Mapping程序：结束");

            // Gamma follows font only in XML mode when tables are supported; otherwise the chain
            // ends here with FontLib success.
            if (_frameParams.isReadIdByXml && _frameParams.isSupTable)
            {
                ReadScannerBurningPackageGammaTableData();
                return true;
            }

            ReadScannerStateEventArgs args2 = new ReadScannerStateEventArgs { Progress = _proc_null, RequestPackageProgressState = RequestPackageProgressState.FontLibPack_Save_Success };  // 进度条显示
            OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(args2));
            return true;
        }

        /// <summary>
        /// 读取接收卡烧录GammaTable包数据
        /// </summary>
        /// <returns></returns>
        private bool ReadScannerBurningPackageGammaTableData()
        {
            // 25856 / 256 gives 101 full chunks, so no short final read occurs. The read starts at
            // a literal address instead of an AddressMapping value, and no checksum is checked
            // before saving.
            int totalDataLen = 25856;
            _frameParams.TotalDataLen = totalDataLen;
            _frameParams.Data = new byte[totalDataLen];
            _frameParams.CurReadDataLen = 0;

            TestLog.LogText("获取GammaTable程序：开始");

            TestLog.LogText("开始循环，组GammaTable包数据");
            if (!this.CircularPackagingMethod(0x20000000u,
                this.ReadScannerGammaTableBurningPackageDataTag, RequestPackageProgressState.GammaTablePack_Reading))
            {
                return true;
            }

            #region 进度条显示
            int value = _frameParams.CurReadDataLen;
            double percent = (double)(value * 100) / _frameParams.TotalDataLen;
            string msg = string.Format("{0:F}", percent);
            ReadScannerStateEventArgs args = new ReadScannerStateEventArgs { Progress = msg, RequestPackageProgressState = RequestPackageProgressState.GammaTablePack_ReadComplete };  // 进度条显示
            OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(args));
            #endregion
            if (!this.SavePackDataToLocal(_frameParams, BurrnPackType.Gamma))
            {
                TestLog.LogText("保存GammaTable程序失败！");
                ReadScannerStateEventArgs targs = new ReadScannerStateEventArgs { Progress = _proc_null, RequestPackageProgressState = RequestPackageProgressState.GammaTablePack_Save_Fail };  // 进度条显示
                OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(targs));
                return true;
            }

            TestLog.LogText("获取GammaTable程序：结束");
            // The function table is the last possible stage; without it the chain ends with
            // GammaTable success.
            if (_frameParams.isReadIdByXml && _frameParams.IsSupportFunctionTable)
            {
                ReadScannerBurningPackageFunctionTableData();
                return true;
            }
            ReadScannerStateEventArgs args2 = new ReadScannerStateEventArgs { Progress = _proc_null, RequestPackageProgressState = RequestPackageProgressState.GammaTablePack_Save_Success };  // 进度条显示
            OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(args2));
            return true;
        }

        /// <summary>
        /// 读取控制器支持的功能列表，并另外保存功能列表
        /// </summary>
        /// <returns></returns>
        private bool ReadScannerBurningPackageFunctionTableData()
        {
            // These 64 bytes come in a single read, not through the chunk loop, so CurReadDataLen
            // stays 0 and the bytes are copied to the start of Data.
            int totalDataLen = 64;
            _frameParams.TotalDataLen = totalDataLen;
            _frameParams.Data = new byte[totalDataLen];
            _frameParams.CurReadDataLen = 0;

            TestLog.LogText("获取FunctionTable程序：开始");

            #region 进度条显示
            // The poll comes first: if it fails, the poll has already raised ReadTimeOut and
            // nothing else is reported.
            if (!this.ScannerRoundRobin())
            {
                return true;
            }   
            // This gives (0 + 64) * 100 / 64, shown as "100.00". The same ReadComplete state is
            // raised again after the read succeeds.
            int value = _frameParams.CurReadDataLen + _frameParams.TotalDataLen ; //假装成了已经读取完最后一句
            double percent = (double)(value * 100) / _frameParams.TotalDataLen;
            string msg = string.Format("{0:F}", percent);
            ReadScannerStateEventArgs args = new ReadScannerStateEventArgs { Progress = msg, RequestPackageProgressState = RequestPackageProgressState.FunctionTablePack_ReadComplete };  // 进度条显示
            OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(args));
            #endregion

            // Unlike the chunk reads, this single read gets no reread count.
            byte[] bs = 
                CommonMarsTransportOperate.CommonReceiveCommand(
                    this._serverProxy,
                    _frameParams.ComPort,
                    DeviceTypes.Scanner,
                    _scanBoardPosition,
                    (int)AddressMapping.ScannerFunctionTableAddr,
                    this.ReadScannerFunctionTableBurningPackageDataTagEnd,
                    totalDataLen);
            // A null reply counts as a timeout, and the stage stops without saving.
            if (bs == null)
            {
                TestLog.LogText("获取功能列表FunctionTable数据失败！");
                ReadScannerStateEventArgs targs = new ReadScannerStateEventArgs { Progress = _proc_null, RequestPackageProgressState = RequestPackageProgressState.ReadTimeOut };  // 进度条显示
                OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(targs));
                return true;
            }
            Array.Copy(bs, 0, _frameParams.Data, _frameParams.CurReadDataLen, bs.Length);

            msg = string.Format("{0:F}", percent);
            args = new ReadScannerStateEventArgs { Progress = msg, RequestPackageProgressState = RequestPackageProgressState.FunctionTablePack_ReadComplete };  // 进度条显示
            OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(args));


            // The save writes the config in all cases but writes Function.dat only when
            // CheckFunction accepts the signature. It still returns true then, so a bad signature
            // also ends in FunctionTablePack_Save_Success.
            if (!this.SavePackDataToLocal(_frameParams, BurrnPackType.Function))
            {
                TestLog.LogText("保存FunctionTable程序失败！");
                ReadScannerStateEventArgs targs = new ReadScannerStateEventArgs { Progress = _proc_null, RequestPackageProgressState = RequestPackageProgressState.FunctionTablePack_Save_Fail };  // 进度条显示
                OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(targs));
                return true;
            }

            TestLog.LogText("获取FunctionTable程序：结束");
            ReadScannerStateEventArgs args2 = new ReadScannerStateEventArgs { Progress = _proc_null, RequestPackageProgressState = RequestPackageProgressState.FunctionTablePack_Save_Success };  // 进度条显示
            OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(args2));
            return true;
        }

        /// <summary>
        /// 进度条事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReadScannerProcessing(Object sender, ReadScannerProcessingEventArgs e)
        {
            // All progress and status states pass through here. With no subscriber they are
            // dropped silently.
            if (this.ReadScannerProcessing != null)
            {
                this.ReadScannerProcessing(sender, e);
            }
        }

        /// <summary>
        /// 先获取包长度及除去2个字节CHECK CODE的校验值
        /// </summary>
        /// <param name="packLength">包长度</param>
        /// <param name="readFPGALength">读取长度</param>
        /// <param name="dataPacks">rs485数据</param>
        /// <returns></returns>
        private bool GetPackageLength(
                int packLength,
                int readFPGALength,
                out string version,
                byte[] dataPacks,
                int codeStartPosition,
                int codeLength,
                int checkStartPosition,
                int checkLength,
                int addressMapping,
                string tag,
                RequestPackageProgressState progressState_Read_Success,
                RequestPackageProgressState progressState_Read_Fail,
                RequestPackageProgressState progressState_Check_Fail,
                out int totalDataLen,
                out string remark,
                out string hVersion)
        {
      
            // The out values are set to empty or zero first, so callers get defined values on
            // every failure path.
            bool bRet = true;
            version = string.Empty;
            totalDataLen = 0;
            remark = string.Empty;
            hVersion = string.Empty;

            try
            {
                //读取前进行轮询
                if (!this.ScannerRoundRobin())
                {
                    bRet = false;
                    return bRet;
                }

                string pro = string.Empty;
                // Reads exactly one header of ReadLength bytes. readFPGALength carries the same
                // 256, which is later added to the body length.
                byte[] bs = 
                    CommonMarsTransportOperate.CommonReceiveCommand(
                        this._serverProxy,
                        _frameParams.ComPort,
                        DeviceTypes.Scanner,
                        _scanBoardPosition,
                        addressMapping,
                        tag,
                        this.ReadLength);
                // A null reply raises no event here; it only shows in the log.
                if (bs == null)
                {
                    TestLog.LogText("读取接收卡程序包长度失败！");
                    bRet = false;
                    return bRet;
                }
                // Read_Success is raised before parsing and checking, so a Read_Fail or Check_Fail
                // can follow it for the same header.
                ReadScannerStateEventArgs args = new ReadScannerStateEventArgs { Progress = pro, RequestPackageProgressState = progressState_Read_Success };  // 进度条显示
                OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(args));
                //解析包数据
                if (!this.ParseScannerBurningProgramPackage(bs, readFPGALength, out packLength, out version, out dataPacks, out remark, out hVersion))
                {
                    TestLog.LogText("读取接收卡程序包长度校验失败");
                    ReadScannerStateEventArgs targs = new ReadScannerStateEventArgs { Progress = pro, RequestPackageProgressState = progressState_Read_Fail };  // 进度条显示
                    OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(targs));
                    bRet = false;
                    return bRet;
                }

                // Checks the header checksum using the positions the caller passed in, which both
                // callers set to bytes 0..253 against 254..255.
                if (!this.CompereCheckCode(dataPacks, codeStartPosition, codeLength, checkStartPosition, checkLength))
                {
                    TestLog.LogText("读取接收卡程序包长度校验头失败");
                    ReadScannerStateEventArgs targs = new ReadScannerStateEventArgs { Progress = pro, RequestPackageProgressState = progressState_Check_Fail };  // 进度条显示
                    OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(targs));
                    bRet = false;
                    return bRet;
                }

                // Example: a packLength of 4096 gives a totalDataLen of 4352, later fetched as 17
                // chunks.
                readFPGALength += packLength;
                totalDataLen = readFPGALength;
            }
            catch (Exception ex)
            {
                // Any exception is logged and returned as false, with no event raised.
                bRet = false;
                TestLog.LogText(string.Format("获取包长度出现异常！"));
                TestLog.LogException(ex);
            }
            return bRet;
        }

        /// <summary> 
        /// 循环组包
        /// </summary>
        /// <param name="addressMapping">地址映射</param>
        /// <param name="tag">标识</param>
        /// <param name="progressState">进度状态</param>
        /// <returns></returns>
        private bool CircularPackagingMethod(uint addressMapping, string tag, RequestPackageProgressState progressState)
        {
            bool bRet = true;
            try
            {
                //计算要读多少次，每次读取256字节，
                int loopCount = _frameParams.TotalDataLen % this.ReadLength == 0 ? _frameParams.TotalDataLen / this.ReadLength : _frameParams.TotalDataLen / this.ReadLength + 1;

                int readByteLength = this.ReadLength;
                string pro = string.Empty;
                for (int i = 0; i < loopCount; i++)
                {
                    //读取前进行轮询
                    if (!this.ScannerRoundRobin())
                    {
                        bRet = false;
                        return bRet;
                    }

                    // The card address moves with the buffer offset, so the byte at address + k
                    // lands in Data[k].
                    uint addressMapping1 = addressMapping + (uint)_frameParams.CurReadDataLen;

                    #region 进度条显示
                    // Progress is reported before each read from bytes already placed, so the
                    // first report is always "0.00".
                    int valuf = _frameParams.CurReadDataLen;
                    double percenf = (double)(valuf * 100) / _frameParams.TotalDataLen;
                    string msgf = string.Format("{0:F}", percenf);
                    ReadScannerStateEventArgs arguf = new ReadScannerStateEventArgs { Progress = msgf, RequestPackageProgressState = progressState };  // 进度条显示
                    OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(arguf));
                    #endregion
                    // Only the final chunk can be short. For 1000 bytes the last offset is 768, so
                    // the read is 232 bytes.
                    int lastReadBytes = _frameParams.TotalDataLen - _frameParams.CurReadDataLen;
                    if (lastReadBytes < ReadLength)
                    {
                        readByteLength = lastReadBytes;
                    }

                    byte[] bs =
                        CommonMarsTransportOperate.MultiCommonReceiveCommand(
                            this._serverProxy,
                            _frameParams.ComPort,
                            DeviceTypes.Scanner,
                            _scanBoardPosition,
                            (int)addressMapping1,
                            tag,
                            readByteLength, this._count);
                    // A null reply raises ReadTimeOut and abandons the rest of the package; bytes
                    // already copied stay in Data.
                    if (bs == null)
                    {
                        TestLog.LogText(string.Format("循环，组包异常！目标地址({0}),长度（{1}）", addressMapping1.ToString(), readByteLength.ToString()));
                        ReadScannerStateEventArgs targs = new ReadScannerStateEventArgs { Progress = pro, RequestPackageProgressState = RequestPackageProgressState.ReadTimeOut };  // 进度条显示
                        OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(targs));
                        bRet = false;
                        return bRet;
                    }
                    // The copy length comes from the reply. A reply longer than the space left in
                    // Data throws, which the catch below turns into a false result.
                    Array.Copy(bs, 0, _frameParams.Data, _frameParams.CurReadDataLen, bs.Length);
                    // The offset is not advanced after the last chunk, so CurReadDataLen ends at
                    // that chunk's start (768 for 1000 bytes), and the callers' progress figures
                    // reflect this.
                    if (i < loopCount - 1)
                    {
                        _frameParams.CurReadDataLen += 256;
                    }
                }
                TestLog.LogText(string.Format("循环，组包成功！）"));
            }
            catch (Exception ex)
            {
                bRet = false;
                TestLog.LogText(string.Format("循环，组包异常！出现异常）"));
                TestLog.LogException(ex);
            }

            return bRet;
        }

        /// <summary>
        /// 轮询扫描板
        /// </summary>
        /// <returns></returns>
        private bool ScannerRoundRobin()
        {
            bool bRet = true;

            try
            {
                // Asks the card at this sender, port and index whether it is free; the sender and
                // port indexes are narrowed to bytes. Any reply other than SUCCESS raises
                // ReadTimeOut and returns false, while an exception returns false with only a log.
                ReplyMessageStruct replyMessage = CommonMarsTransportOperate.CheckScannerIsFree(
                    this._serverProxy,
                    _frameParams.ComPort,
                    (byte)_scanBoardPosition.SenderIndex,
                    (byte)_scanBoardPosition.PortIndex,
                    _scanBoardPosition.ScanBdIndex,
                    60000,
                    100,
                    500);
                if (replyMessage.ReplyPackageResult != ReplyPackageResult.SUCCESS)
                {
                    TestLog.LogText(string.Format("轮询失败！"));
                    ReadScannerStateEventArgs args = new ReadScannerStateEventArgs { Progress = string.Empty, RequestPackageProgressState = RequestPackageProgressState.ReadTimeOut };  // 进度条显示
                    OnReadScannerProcessing(this, new ReadScannerProcessingEventArgs(args));
                    bRet = false;
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                TestLog.LogText(string.Format("轮询出现异常！"));
                TestLog.LogException(ex);
            }

            return bRet;
        }

        /// <summary>
        /// 对比数据中CHECKCODE值
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="codeStartPosition">CODE起始位置</param>
        /// <param name="codeLength">CODE的长度</param>
        /// <param name="checkStartPosition">校验起始位置</param>
        /// <param name="checkLength">校验长度</param>
        /// <returns></returns>
        private bool CompereCheckCode(byte[] data, int codeStartPosition, int codeLength, int checkStartPosition, int checkLength)
        {
            // Computes the checksum of the range [checkStartPosition, checkStartPosition +
            // checkLength) and compares it with the stored little-endian code. A failure to obtain
            // either value, or a mismatch, returns false.
            ushort ramCheckCode = 0;
            ushort finalCheckCode = 0;
            if (!CustomTransform.GetParityCheckSumFromData(data, checkStartPosition, checkLength, ref finalCheckCode))
            {
                return false;
            }
            if (!this.GetCheckCodeFromData(data, codeStartPosition, codeLength, out ramCheckCode))
            {
                return false;
            }
            if (ramCheckCode != finalCheckCode)
            {
                return false;
            }
            return true;
        }

        /// <summary> 
        /// 获取CHECKCODE
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="startPosition">CODE起始位置</param>
        /// <param name="length">CODE的长度</param>
        /// <param name="checkCode">输出的CHECKCODE</param>
        /// <returns></returns>
        private bool GetCheckCodeFromData(byte[] data, int startPosition, int length, out ushort checkCode)
        {
            checkCode = 0;
            if (data == null)
            {
                return false;
            }
            // Builds the code little-endian: the first byte is the low byte and each later byte is
            // shifted 8 more bits. Bytes 0x34,0x12 give 0x1234; for lengths over 2, the cast keeps
            // only the low 16 bits.
            int dataLength = data.Length;
            int sum = 0;
            int endPostion = startPosition + length;
            // A negative start or a range running past the end returns false instead of throwing.
            if (startPosition < 0 || dataLength < length || endPostion > dataLength)
            {
                return false;
            }
            int i = 0;
            for (int index = startPosition; index < endPostion; index++)
            {
                sum += data[index] << i;
                i += 8;
            }
            checkCode = (ushort)sum;
            return true;
        }

        /// <summary>
        /// 保存包数据到本地
        /// </summary>
        /// <param name="frameParams"></param>
        /// <param name="burrnPackType"></param>
        /// <returns></returns>
        private bool SavePackDataToLocal(OneFrameParams frameParams, BurrnPackType burrnPackType)
        {
            byte[] encryptData = null;
            string dataFileName = null;
            string version = null;
            // BurrnPackType.None is rejected before anything is encrypted or written.
            if(BurrnPackType.None  == burrnPackType)
            {
                return false;
            }
            string filePath = frameParams.SavePackFilePath;

            // The whole buffer is encrypted up front. If encryption fails, the method returns
            // false before any config entry is changed.
            if (!DataFileKeyCodec.EncryptData(frameParams.Data, ref encryptData))
            {
                return false;
            }
            Programs programs = null;
            string dirName = null;
            if (burrnPackType == BurrnPackType.FPGA)
            {

                if (frameParams.isReadIdByXml)
                {
                    // In XML mode the name is "<ScanBordName>_FPGA_<version from remark>.dat", and
                    // the matching config entry gets the name, hex version and remark.
                    dataFileName = string.Format(frameParams.ScanBordName + "_FPGA_{0}.dat", this.GetVersionByRemark(frameParams.FPGARemark));
                    ScanBoardConfig.FileConfigInfo fpgaPackageInfo = frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "FPGA");
                    if (fpgaPackageInfo != null)
                    {
                        fpgaPackageInfo.FileName = dataFileName;
                        fpgaPackageInfo.Version = frameParams.FPGAVersion;
                        fpgaPackageInfo.Remark = frameParams.FPGARemark;
                    }
                    // The config is written here only when the list has exactly one entry. The MCU
                    // save writes it at two entries, the Font save at three, and Gamma and
                    // FunctionTable always write it.
                    if (frameParams.DataPackageInfo.FileInfoList.Count == 1)
                    {
                        BurningPackageFile.SaveConfigToLocal(filePath, frameParams.DataPackageInfo);
                    }
                }
                else
                {
                    // Outside XML mode the name comes from the hex version: "1.2.a.ff" gives
                    // directory PACK_FPGA_1.2.a.ff and file PACK_FPGA_1.2.a.ff.dat. ModuleID is
                    // written as upper-case hex with at least two digits.
                    programs = new Programs();
                    programs.VersionInfo = new BurrnVersionInfo();
                    version = frameParams.FPGAVersion;
                    dirName = string.Format("PACK_FPGA_{0}", version);
                    dataFileName = string.Format(dirName + "{0}", ".dat");
                    programs.VersionInfo.ScanBoardFPGA = dataFileName;
                    programs.VersionInfo.ScanBoardModel = frameParams.ModuleID.ToString("X2");
                    programs.VersionInfo.ScanBoardMCUModel = "";
                }
            }
            else if (burrnPackType == BurrnPackType.MCU)
            { 
                if(frameParams.isReadIdByXml)
                {
                    // The MCU file name adds "_nda" and is taken from the MCU remark. Unlike the
                    // FPGA branch, the entry is used without a null check.
                    dataFileName = string.Format(frameParams.ScanBordName + "_MCU_{0}_nda.dat", this.GetVersionByRemark(frameParams.MCURemark));
                    ScanBoardConfig.FileConfigInfo mcuPackageInfo = frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "MCU");
                    mcuPackageInfo.FileName = dataFileName;
                    mcuPackageInfo.Version = frameParams.MCUVersion;
                    mcuPackageInfo.Remark = frameParams.MCURemark;
                    if (frameParams.DataPackageInfo.FileInfoList.Count == 2)
                    {
                        BurningPackageFile.SaveConfigToLocal(filePath, frameParams.DataPackageInfo);
                    }
                }
                else
                {
                    // This mirrors the FPGA branch, but the ModuleID goes into the MCU model field
                    // and the board model is left empty.
                    programs = new Programs();
                    programs.VersionInfo = new BurrnVersionInfo();
                    version = frameParams.MCUVersion;
                    dirName = string.Format("PACK_MCU_{0}", version);
                    dataFileName = string.Format(dirName + "{0}", ".dat");
                    programs.VersionInfo.ScanBoardMCU = dataFileName;
                    programs.VersionInfo.ScanBoardModel = "";
                    programs.VersionInfo.ScanBoardMCUModel = frameParams.ModuleID.ToString("X2");
                }
            }
            else if (burrnPackType == BurrnPackType.Font)
            {
                // The Font, Gamma and Function stages are reached only in XML mode. They use fixed
                // file names and store the FPGA header's hex version.
                dataFileName = "FontLib.dat";
                ScanBoardConfig.FileConfigInfo fontLibInfo = frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "Font");
                fontLibInfo.FileName = dataFileName;
                fontLibInfo.Version = frameParams.FPGAVersion;
                if (frameParams.DataPackageInfo.FileInfoList.Count == 3)
                {
                    BurningPackageFile.SaveConfigToLocal(filePath, frameParams.DataPackageInfo);
                }
            }
            else if (burrnPackType == BurrnPackType.Gamma)
            {
                dataFileName = "GammaTable.dat";
                ScanBoardConfig.FileConfigInfo gammaTableInfo = frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "Table");
                gammaTableInfo.FileName = dataFileName;
                gammaTableInfo.Version = frameParams.FPGAVersion;
                BurningPackageFile.SaveConfigToLocal(filePath, frameParams.DataPackageInfo);
            }
            else if (burrnPackType == BurrnPackType.Function)
            {
                dataFileName = "Function.dat";
                ScanBoardConfig.FileConfigInfo functionTableInfo = frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "FunctionTable");
                if (functionTableInfo != null)
                {
                    functionTableInfo.FileName = dataFileName;
                    functionTableInfo.Version = frameParams.FPGAVersion;
                }
                BurningPackageFile.SaveConfigToLocal(filePath, frameParams.DataPackageInfo);
            }

            // The file is written in one of three ways: outside XML mode into a per-version
            // subdirectory with Programs metadata, for the function table only after its signature
            // check, and otherwise straight into the save path.
            if (!frameParams.isReadIdByXml && programs != null)
            {
                programs.VersionInfo.Name = dirName;
                programs.VersionInfo.SenderFPGA = "";
                programs.VersionInfo.SenderMCU = "";
                programs.VersionInfo.SenderModel = "";
                programs.Ver = version;
                filePath = this.GetSaveBurningPackageSubDirctoryPath(filePath, dirName);
                BurningPackageFile.CreatSaveBurningPackageDirectory(filePath);
                BurningPackageFile.SavePackDataToLocal(filePath, dataFileName, encryptData, programs);
            }
            else if (burrnPackType == BurrnPackType.Function)
            {
                if (this.CheckFunction(frameParams.Data))
                {
                    BurningPackageFile.SavePackDataToLocal(filePath, dataFileName, encryptData);
                }
            }
            else
            {
                BurningPackageFile.SavePackDataToLocal(filePath, dataFileName, encryptData);
            }
            return true;
        }

        /// <summary>
        /// 检查Function是否正确，通过低地址处的数据签名计算出高地址的签名
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool CheckFunction(byte[] data)
        {
            // The signature is the 16-bit little-endian value in bytes 62..63, and it must equal
            // the plain sum of the 60 bytes at 2..61; bytes 0 and 1 are not covered. The largest
            // possible sum is 60*255 = 15300, which fits. For example, if all 60 bytes are 1, the
            // sum is 60, so data[62] must be 60 and data[63] must be 0.
            if(data == null || data.Length< 64)
            {
                return false;
            }
            int tmp = 0;
            ushort sign = (ushort)(data[63] << 8 | data[62]);
            for (int i = 0; i < 60; i++)
            {
                tmp += data[2 + i];
            }
            if(tmp == sign)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 以备注信息截取版本
        /// </summary>
        /// <param name="remark"></param>
        /// <returns></returns>
        private string GetVersionByRemark(string remark)
        {
            string remarkOnlyVersion = string.Empty;
            string[] arr = remark.Split('_');
            if(arr != null && arr.Length != 0)
            {
                remarkOnlyVersion = arr[arr.Length-1];
            }
            string []arr2 = remarkOnlyVersion.Split('.');
            if(arr2 != null && arr2.Length > 3)
            {
                remarkOnlyVersion = arr2[0] + "." + arr2[1] + "." + arr2[2] + "." + arr2[3];
            }

            return remarkOnlyVersion;
        }

        /// <summary>
        /// 获取保存烧录包的子目录
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="dirctoryName"></param>
        /// <returns></returns>
        private string GetSaveBurningPackageSubDirctoryPath(string filePath, string dirctoryName)
        {
            //获取保存文件的子目录
            return string.Format((filePath + @"\{0}"), dirctoryName);
        }

        /// <summary>
        /// 解析程序包
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parseLength"></param>
        /// <param name="packLength"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        private bool ParseScannerBurningProgramPackage(byte[] data, int parseLength, out int packLength, out string version, out byte[] dataPacks, out string remark,out string hVersion)
        {
            packLength = 0;
            version = string.Empty;
            dataPacks = null;
            remark = string.Empty;
            hVersion = string.Empty;
            // Because data is dereferenced here, outside the try, a null reply would throw to the
            // caller's catch instead of returning false.
            int dataLen = data.Length;

            dataPacks = new byte[dataLen];
            int i = 0;
            try
            {
                // Header layout: bytes 0..3 hold the little-endian body length and bytes 4..7 hold
                // the version. Every byte is also copied into dataPacks for the checksum check.
                for (int index = 0; index < data.Length; index++)
                {
                    if (0 <= index && index < 4)
                    {
                        packLength = packLength + (data[index] << i);
                        i = i + 8;
                    }
                    else if (4 <= index && index < 8)
                    {
                        if (index % 4 != 3)
                        {
                            version = string.Format(version + "{0}{1}", data[index], ".");
                            hVersion = string.Format(hVersion + "{0:x}{1}", data[index], ".");
                        }
                        else
                        {
                            version = string.Format(version + "{0}", data[index]);
                            hVersion = string.Format(hVersion + "{0:x}", data[index]);
                        }
                    }
                    
                    dataPacks[index] = data[index];
                }
                // The remark is bytes 8..129 decoded as UTF-8, with NUL characters trimmed from
                // both ends. A reply shorter than 130 bytes throws here and is reported as false.
                remark = Encoding.UTF8.GetString(data, 8, 122).Trim('\0');
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }

            return true;
        }
    }
}
