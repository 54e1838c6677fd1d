/*
 * Reads the firmware images stored on one scanning card through the protocol proxy and saves them,
 * encrypted, into a new timestamped folder, optionally alongside an XML package description.
 * ReadScannerBurningPackage first decides whether the card can be read, either from the card's
 * function list or by querying its module ID. It then loads the XML settings for that ID and hands
 * the read to a ReadScannerBurningProgram instance. Every request carries the same OneFrameParams
 * as its UserToken and names CompletePackageRequest as callback, which routes each reply by its
 * Tag string to the next step, so the work runs as a chain of asynchronous requests rather than a
 * loop. Images are read in 256-byte chunks in the fixed order FPGA, MCU, font library, gamma table
 * and function table, each stage after the FPGA only when the caller or the XML flags allow it.
 * All progress, success and failure is reported through ProgressStateTrackingEvent.
 */
using System;
using System.Collections.Generic;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Codec.KeyCodec;
using Nova.IO.Port;
using ScanBoardConfig;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.BurningPackage
{
    /// <summary>
    /// 扫描卡烧录包
    /// </summary>
    public class ScannerBurningPackage
    {

        #region 字段
        /// <summary>
        /// Passed as the second constructor argument of every raw chunk request built in this
        /// class: the FPGA, MCU, font library, gamma table and function table reads.
        /// </summary>
        private static readonly byte ComputerAddr = 254;

        /// <summary>
        /// The tag strings below are the only way CompletePackageRequest tells replies apart, so
        /// each must stay unique; a reply whose tag matches none of them is dropped without a
        /// report. Both module ID queries share this first tag.
        /// </summary>
        readonly string ReadScannerModuleIDTag = "ReadScannerModuleIDTag";// 读取扫描卡ID 

        /// <summary>
        /// Tag of the FPGA header read; a completion carrying it goes to
        /// ReadScannerFPGABurningPackageLengthComplete.
        /// </summary>
        readonly string ReadScannerFPGABurningPackageLengthTag = "ReadScannerFPGABurningPackageLengthTag";

        /// <summary>
        /// Continuation and final FPGA chunk tags: the plain tag makes the completion advance the
        /// offset and request the next chunk, while the End tag makes it finish and verify the
        /// image. The MCU, font library and gamma table tags below use the same Data/DataEnd
        /// pairing.
        /// </summary>
        readonly string ReadScannerFPAGBurningPackageDataTag = "ReadScannerFPAGBurningPackageDataTag";

        readonly string ReadScannerFPAGBurningPackageDataTagEnd = "ReadScannerFPAGBurningPackageDataTagEnd";

        /// <summary>
        /// Tag of the MCU header read sent by ReadScanerBurningProgramMCUPackageLength.
        /// </summary>
        readonly string ReadScannerMCUBurningPackageLengthTag = "ReadScannerMCUBurningPackageLengthTag";

        readonly string ReadScannerMCUBurningPackageDataTag = "ReadScannerMCUBurningPackageDataTag";

        readonly string ReadScannerMCUBurningPackageDataTagEnd = "ReadScannerMCUBurningPackageDataTagEnd";

        readonly string ReadScannerFontLibBurningPackageDataTag = "ReadScannerFontLibBurningPackageDataTag";

        readonly string ReadScannerFontLibBurningPackageDataTagEnd = "ReadScannerFontLibBurningPackageDataTagEnd";

        readonly string ReadScannerGammaTableBurningPackageDataTag = "ReadScannerGammaTableBurningPackageDataTag";

        readonly string ReadScannerGammaTableBurningPackageDataTagEnd = "ReadScannerGammaTableBurningPackageDataTagEnd";

        /// <summary>
        /// The function table has only an End tag because its 64 bytes are fetched in a single
        /// request.
        /// </summary>
        readonly string ReadScannerFunctionTableBurningPackageDataTagEnd = "ReadScannerFunctionTableBurningPackageDataTagEnd";

        /// <summary>
        /// Prepended to every trace line written by OutputTraceInfo.
        /// </summary>
        private readonly string DebugConstValue = "";

        /// <summary>
        /// Chunk size for every multi-part read. It is also the size of the FPGA and MCU header
        /// block, so each image body and its checksum range start at this offset. Completion
        /// handlers advance CurReadDataLen by this value, not by the number of bytes actually
        /// returned.
        /// </summary>
        private readonly int ReadLength=256;

        /// <summary>
        /// Proxy used for every send; CompletePackageRequest reports ServiceDisconnection when it
        /// is null.
        /// </summary>
        private ILCTServerBaseProxy _proxy = null;

        /// <summary>
        /// 获取扫描卡烧录包步骤的事件处理委托
        /// </summary>
        public event ReadScannerBurningPackageEventHandle ProgressStateTrackingEvent;

        /// <summary>
        /// 扫描卡烧录包步骤
        /// </summary>
        private ReadScannerBurningProgram _readScannerBurningProgram=null;
        #endregion

        /// <summary>
        /// 扫描卡烧录包
        /// </summary>
        /// <param name="proxy">正常通讯过程proxy</param>
        public ScannerBurningPackage(ILCTServerBaseProxy proxy)
        {
            // Only stores the proxy; no request is sent until ReadScannerBurningPackage is called.
            this._proxy = proxy;
        }

        /// <summary>
        /// Starts an asynchronous read and returns true as soon as the function list query has been
        /// issued, not when the images are saved; the outcome arrives through
        /// ProgressStateTrackingEvent. It returns false only for a null scannerInfo, before any
        /// folder is created.
        /// </summary>
        public bool ReadScannerBurningPackage(string filePath,bool isNeedMCU,ScannerInfo scannerInfo)
        {
            if (scannerInfo == null)
            {
                return false;
            }
            //不需保存到程序路径下，新建一个文件目录保存
            var dirPath = GetSaveBurningPackageBaseDirctoryPath(filePath);
            // The timestamped folder is created up front, so every later save in this run goes
            // under it, and the folder exists even if the card turns out not to support reading.
            BurningPackageFile.CreatSaveBurningPackageDirectory(dirPath);
            // This single OneFrameParams object is the shared state for the whole run. It travels
            // as UserToken on each request and collects the module ID, versions, XML flags and the
            // current image buffer.
            var frameParams = new OneFrameParams()
            {
                ComPort=scannerInfo.PortName,
                SenderIndex=scannerInfo.SenderAddr,
                PortIndex=scannerInfo.PortAddr,
                ConnectIndex= scannerInfo.ScanBoardAddr,
                SavePackFilePath=dirPath,
                isMCU_Exist=isNeedMCU
            };


            var scanAccessor = new ScannerFunctionManagmentAccessor(this._proxy);
            ScanBoardPosition scanBoardPos = new ScanBoardPosition()
            {
                SenderIndex = frameParams.SenderIndex,
                PortIndex = frameParams.PortIndex,
                ScanBdIndex = frameParams.ConnectIndex
            };

            // The callback runs when the query completes. On success, the card's own ReadBurnPack
            // flag and module ID are used directly. Otherwise the module ID is fetched with the A4
            // query and checked against supportList in ReadScannerModuleIDComplete.
            scanAccessor.GetSannerFunctionList(frameParams.ComPort, scanBoardPos, (result, info) =>
            {
                bool supportReadProgram = false;
                if (info.GetScannerFunctionInfoRes==GetScannerFunctionInfoRes.Success)
                {
                    supportReadProgram = info.ScannerFunctionDic[ScannerFunctionListEnum.ReadBurnPack];
                    frameParams.ModuleID = info.ScanBoardModuleID;
                    GoNextStep(supportReadProgram,frameParams);
                    return;

                }
                else
                {
                    // A failed function list query raises no state of its own; the fallback query
                    // takes over, and its own failure surfaces later as ReadTimeOut from
                    // CompletePackageRequest, or as a trace line if the send is refused.
                    ReadA4ScanModleID(frameParams);
                    return;

                }

            });

            return true;
        }


        #region 私有方法

        /// <summary>
        /// Used on the function-list route; the module-ID route repeats the same two calls in
        /// ReadScannerModuleIDComplete. GetConfigByXML must run before the read starts, because
        /// later stages branch on the isReadIdByXml, isSupFont, isSupTable and
        /// IsSupportFunctionTable flags it sets.
        /// </summary>
        private void GoNextStep(bool isSupportReadProgram,OneFrameParams framePar)
        {
            if (!isSupportReadProgram)
            {
                RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.NotSupport_Read_BurnPack);
                return;
            }
            GetConfigByXML(framePar);
            ReadScanerBurningProgramFPGAPackageLength(framePar);
        }
        /// <summary>
        /// 执行查询ModuleID命令
        /// </summary>
        /// <param name="scannerInfo"></param>
        /// <returns></returns>
        private bool ReadScanModleID(OneFrameParams scannerInfo)
        {
            // Builds the module ID query through the protocol parser with ReadScannerModuleIDTag
            // and CompletePackageRequest, so the reply is routed to ReadScannerModuleIDComplete.
            PackageRequestReadData readScanModleIDPackageRequest =
                   Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadScanCardModle(
                       scannerInfo.ComPort, scannerInfo.SenderIndex,
                       scannerInfo.PortIndex, scannerInfo.ConnectIndex,
                       CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, ReadScannerModuleIDTag,
                       null, CompletePackageRequest);
            // The frame parameters ride along as UserToken so that ReadScannerModuleIDComplete can
            // store the ID in them.
            readScanModleIDPackageRequest.UserToken = scannerInfo;

            // A refused send is only logged here; no progress state is raised for it.
            if (!this._proxy.SendRequestReadData(readScanModleIDPackageRequest))
            {
                OutputTraceInfo("读取ModuleID失败！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same as ReadScanModleID but built with the A4 variant of the query; this is the variant
        /// sent when the function list query fails. Both share ReadScannerModuleIDTag, so their
        /// replies are handled identically.
        /// </summary>
        private bool ReadA4ScanModleID(OneFrameParams scannerInfo)
        {
            PackageRequestReadData readScanModleIDPackageRequest =
                   Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadA4ScanCardModle(
                       scannerInfo.ComPort, scannerInfo.SenderIndex,
                       scannerInfo.PortIndex, scannerInfo.ConnectIndex,
                       CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, ReadScannerModuleIDTag,
                       null, CompletePackageRequest);
            readScanModleIDPackageRequest.UserToken = scannerInfo;

            if (!this._proxy.SendRequestReadData(readScanModleIDPackageRequest))
            {
                OutputTraceInfo("读取ModuleID失败！");
                return false;
            }
            return true;
        }

        private bool ReadScanerBurningProgramFPGAPackageLength(OneFrameParams frameParams)
        {

            // Creates a fresh ReadScannerBurningProgram for this frame and keeps it in
            // _readScannerBurningProgram so its result callback can stop it. Its processing events
            // are forwarded to this class's subscribers by _ReadScannerProcessing. The method
            // returns true once Start has been called.
            _readScannerBurningProgram = new ReadScannerBurningProgram()
            {
                ServerProxy = this._proxy,
                _frameParams = frameParams,
                ResultFunc = ReadScanerBurningProgramResultHandle
            };
            //注册读扫描卡持续过程的事件
            _readScannerBurningProgram.ReadScannerProcessing += _ReadScannerProcessing;
            _readScannerBurningProgram.Start();
            return true;
        }

        private void ReadScanerBurningProgramResultHandle(object sender, ResultData resultData)
        {
            // Result callback of the program reader: the current instance is stopped whatever the
            // result, and the null-conditional call skips the stop when no instance is held.
            _readScannerBurningProgram?.Stop();
        }

        private void _ReadScannerProcessing(object sender, ReadScannerProcessingEventArgs e)
        {
            // Relays the reader's state arguments unchanged, so subscribers receive the same
            // argument type from both reading paths.
            ProgressStateTrackingEvent(this, e.ReadScannerStateEventArgs);
        }

        /// <summary>
        /// 开始读取FPGA烧录包信息
        /// </summary>
        /// <param name="readPack"></param>
        private void ReadScannerBurningPackageFPGAData(PackageRequestReadData readPack)
        {
            // Handles the FPGA header reply. It parses the reply against a ReadLength-sized block
            // to get the body length, the FPGA version and the header bytes, then verifies the
            // header. It then sizes a buffer for header plus body and starts the chunk loop at
            // offset 0. The header checksum is stored in bytes 254 to 255 and covers bytes 0 to
            // 253.
            int curReadDataLen = 0;
            int totalDataLen = ReadLength;
            string fPGAVersion = string.Empty;
            byte[] data = null;
            int codeStartPosition = 254;
            int codeLength = 2;
            int checkStartPosition = 0;
            int checkLength = 254;
            OneFrameParams frameParams = readPack.UserToken as OneFrameParams;
            if (!Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseScanerBurningProgramPackage(readPack, totalDataLen,
                out curReadDataLen, out fPGAVersion, out data))
            {
                RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.FPGALength_Read_Fail);
                // The logged length is the fixed header size, not a value taken from the card.
                SystemLogCtrl.Error("读取FPGA长度失败！FPGA长度：" + totalDataLen.ToString());
                return;
            }
            if (!CompereCheckCode(data, codeStartPosition, codeLength, checkStartPosition, checkLength))
            {
                RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.FPGAPack_Check_Fail);
                return;
            }

            // The buffer holds the 256-byte header followed by the body, and reading restarts at
            // offset 0, so the header is fetched again. Example: a parsed body length of 1000
            // gives TotalDataLen 1256, read as four 256-byte chunks at offsets 0, 256, 512 and
            // 768, then a final 232-byte chunk at offset 1024.
            totalDataLen += curReadDataLen;

            frameParams.TotalDataLen = totalDataLen;
            frameParams.Data = new byte[totalDataLen];
            frameParams.CurReadDataLen = 0;

            frameParams.FPGAVersion = fPGAVersion;
            ReadScannerBurningPackageFPGANextData(frameParams);
            
        }
        /// <summary>
        /// 读取下一条FPGA烧录包数据
        /// </summary>
        /// <param name="frameParams"></param>
        private void ReadScannerBurningPackageFPGANextData(OneFrameParams frameParams)
        {
            // Requests one FPGA chunk at the current offset. A residue larger than ReadLength asks
            // for a full chunk with the continuation tag. Otherwise the remaining bytes are
            // requested with the End tag, which also covers a residue of exactly 256.
            int curReadDataLen = frameParams.CurReadDataLen;
            int totalDataLen = frameParams.TotalDataLen;
            int readLength = 0;
            string tag = null;
            ushort addrH = 0;
            ushort addrL = 0;
            //QA32
            uint selScannerAddr = Nova.Equipment.Protocol.TGProtocol.AddressMapping.BurningProgramFPGAPackageAddr;

            int residue = totalDataLen - curReadDataLen;
            if (residue > ReadLength)
            {
                readLength = ReadLength;
                tag = ReadScannerFPAGBurningPackageDataTag;
            }
            else
            {
                readLength = residue;
                tag = ReadScannerFPAGBurningPackageDataTagEnd;
            }
            
            // The target address is the FPGA base address plus the byte offset, split into high
            // and low 16-bit halves. Example: an address of 0x00120100 gives addrH 0x0012 and
            // addrL 0x0100.
            int addr= (int)selScannerAddr + frameParams.CurReadDataLen;
            addrH = (ushort)(addr >> 16);
            addrL = (ushort)addr;

            // Progress is the share already read, formatted with the F format's two decimals: 512
            // of 1256 bytes gives 40.76, with the current culture's decimal separator. It is
            // raised before each request, so the chunk reports never reach 100.
            string progress = string.Format("{0:F}", curReadDataLen * 100.0 / totalDataLen);
            ProgressStateTrackingEvent(this, new ReadScannerStateEventArgs() {
                Progress=progress,
                RequestPackageProgressState= RequestPackageProgressState.FPGAPack_Reading
            });
            PackageRequestReadData readFPAGBurningPackageDataPackageRequest =
                     new PackageRequestReadData(frameParams.ComPort,
                     ComputerAddr, frameParams.SenderIndex,
                     1, frameParams.PortIndex, frameParams.ConnectIndex,
                     addrH, addrL, 0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                     tag, readLength, null, CompletePackageRequest);
            readFPAGBurningPackageDataPackageRequest.UserToken = frameParams;

            // The send result is not checked here; the chain continues only through the completion
            // callback.
            this._proxy.SendRequestReadData(readFPAGBurningPackageDataPackageRequest);
        }


        /// <summary>
        /// 读取扫描卡MCU包长度
        /// </summary>
        /// <param name="frameParams"></param>
        /// <returns></returns>
        private bool ReadScanerBurningProgramMCUPackageLength(OneFrameParams frameParams)
        {
            // Asks for the MCU header through the protocol parser with a ReadLength-sized read;
            // the completion reaches ReadScannerMCUBurningPackageLengthComplete through the MCU
            // length tag.
            PackageRequestReadData readPackageRequest =
              Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadScanner_McuProgram(
                  frameParams.ComPort, frameParams.SenderIndex, frameParams.PortIndex,
                  frameParams.ConnectIndex,this.ReadLength,
                  CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                  ReadScannerMCUBurningPackageLengthTag,
                  null, CompletePackageRequest);
            readPackageRequest.UserToken = frameParams;

            if (!this._proxy.SendRequestReadData(readPackageRequest))
            {
                OutputTraceInfo("读取接收卡程序MCU包长失败！");
                return false;
            }
            return true;
        }


        /// <summary>
        /// 开始读取MCU烧录包信息
        /// </summary>
        /// <param name="readPack"></param>
        private void ReadScannerBurningPackageMCUData(PackageRequestReadData readPack)
        {
            // Mirror of the FPGA header handler for the MCU image. It uses the same 256-byte
            // header, the same checksum at bytes 254 to 255 over bytes 0 to 253, and the same
            // header-plus-body buffer. Only the failure states and the MCUVersion field differ.
            int curReadDataLen = 0;
            int totalDataLen = ReadLength;
            string mCUVersion = string.Empty;
            byte[] data = null;
            int codeStartPosition = 254;
            int codeLength = 2;
            int checkStartPosition = 0;
            int checkLength = 254;
            OneFrameParams frameParams = readPack.UserToken as OneFrameParams;
            if (!Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseScanerBurningProgramPackage(readPack, totalDataLen,
                out curReadDataLen, out mCUVersion, out data))
            {
                RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.MCULength_Read_Fail);
                SystemLogCtrl.Error("读取MCU长度失败！MCU长度：" + totalDataLen.ToString());
                return;
            }
            if (!CompereCheckCode(data, codeStartPosition, codeLength, checkStartPosition, checkLength))
            {
                RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.MCUPack_Check_Fail);
                return;
            }
            totalDataLen += curReadDataLen;

            frameParams.TotalDataLen = totalDataLen;
            frameParams.Data = new byte[totalDataLen];
            // Data is replaced with a new array for the MCU image, so the FPGA buffer must already
            // have been saved, which ReadScannerFPAGBurningPackageDataComplete does before
            // starting this stage.
            frameParams.CurReadDataLen = 0;

            frameParams.MCUVersion = mCUVersion;
            ReadScannerBurningPackageMCUNextData(frameParams);
        }

        /// <summary>
        /// 读取下一条MCU数据
        /// </summary>
        /// <param name="frameParams"></param>
        private void ReadScannerBurningPackageMCUNextData(OneFrameParams frameParams)
        {
            // Chunk request for the MCU image; identical to the FPGA version except for the base
            // address, the tags and the MCUPack_Reading state.
            int curReadDataLen = frameParams.CurReadDataLen;
            int totalDataLen = frameParams.TotalDataLen;
            int readLength = 0;
            string tag = null;
            ushort addrH = 0;
            ushort addrL = 0;
            //QA32
            uint selScannerAddr = Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_McuProgramLengthAddr;

            int residue = totalDataLen - curReadDataLen;
            if (residue > ReadLength)
            {
                readLength = ReadLength;
                tag = ReadScannerMCUBurningPackageDataTag;
            }
            else
            {
                readLength = residue;
                tag = ReadScannerMCUBurningPackageDataTagEnd;
            }
            // Header and body are both read relative to the base address named for the MCU program
            // length, offset by the bytes already read.
            int addr = (int)selScannerAddr + frameParams.CurReadDataLen;
            addrH = (ushort)(addr >> 16);
            addrL = (ushort)addr;

            string progress = string.Format("{0:F}", curReadDataLen * 100.0 / totalDataLen);
            ProgressStateTrackingEvent(this, new ReadScannerStateEventArgs() {
                Progress = progress,
                RequestPackageProgressState=RequestPackageProgressState.MCUPack_Reading
            });
            PackageRequestReadData readFPAGBurningPackageDataPackageRequest =
                     new PackageRequestReadData(frameParams.ComPort,
                     ComputerAddr, frameParams.SenderIndex,
                     1, frameParams.PortIndex, frameParams.ConnectIndex,
                     addrH, addrL, 0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                     tag, readLength, null, CompletePackageRequest);
            readFPAGBurningPackageDataPackageRequest.UserToken = frameParams;

            this._proxy.SendRequestReadData(readFPAGBurningPackageDataPackageRequest);
        }


        /// <summary>
        /// 读取请求完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompletePackageRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Central completion callback for every request built in this class. Any failed reply,
            // whether from the package result, the communication result or a non-zero ack code, is
            // reported as ReadTimeOut and ends the chain, because no further request is sent.
            if (this._proxy == null)
            {
                this.RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.ServiceDisconnection);
                return;
            }
            if (e.Request.PackResult != PackageResults.ok
               || e.Request.CommResult != CommResults.Success || e.Request.AckCode != 0)
            {
                this.RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.ReadTimeOut);
                return;
            }
            // The cast relies on every request routed here being a read request, which holds for
            // all requests built in this class.
            PackageRequestReadData readPack = (PackageRequestReadData)e.Request;
            if (e.Request.Tag == ReadScannerModuleIDTag)
            {
                ReadScannerModuleIDComplete(readPack);
                return;
            }

            if (e.Request.Tag == ReadScannerFPGABurningPackageLengthTag)
            {
                ReadScannerFPGABurningPackageLengthComplete(readPack);
                return;
            }

            // For continuation chunks, the returned bytes are copied at the current offset, the
            // offset advances by ReadLength, and the next chunk is requested. Advancing by
            // ReadLength rather than DataLength fits because only the final chunk can be shorter.
            if (e.Request.Tag == ReadScannerFPAGBurningPackageDataTag)
            {
                OneFrameParams frameParams = e.Request.UserToken as OneFrameParams;
                Array.Copy(readPack.Data, 0, frameParams.Data, frameParams.CurReadDataLen, readPack.DataLength);
                frameParams.CurReadDataLen += this.ReadLength;

                ReadScannerBurningPackageFPGANextData(frameParams);
                return;
            }
            // The final chunk is copied without advancing the offset, so CurReadDataLen still
            // points at the start of that chunk when the completion method computes its progress
            // figure.
            if (e.Request.Tag == ReadScannerFPAGBurningPackageDataTagEnd)
            {
                OneFrameParams frameParams = e.Request.UserToken as OneFrameParams;
                Array.Copy(readPack.Data, 0, frameParams.Data, frameParams.CurReadDataLen, readPack.DataLength);
                ReadScannerFPAGBurningPackageDataComplete(frameParams);
                return;
            }
            if (e.Request.Tag == ReadScannerMCUBurningPackageLengthTag)
            {
                ReadScannerMCUBurningPackageLengthComplete(readPack);
                return;
            }

            // The MCU, font library and gamma table branches below follow the same copy, advance
            // and continue pattern as the FPGA branches.
            if (e.Request.Tag == ReadScannerMCUBurningPackageDataTag)
            {
                OneFrameParams frameParams = e.Request.UserToken as OneFrameParams;
                Array.Copy(readPack.Data, 0, frameParams.Data, frameParams.CurReadDataLen, readPack.DataLength);
                frameParams.CurReadDataLen += this.ReadLength;
                ReadScannerBurningPackageMCUNextData(frameParams);
                return;
            }
            if (e.Request.Tag == ReadScannerMCUBurningPackageDataTagEnd)
            {
                OneFrameParams frameParams = e.Request.UserToken as OneFrameParams;
                Array.Copy(readPack.Data, 0, frameParams.Data, frameParams.CurReadDataLen, readPack.DataLength);
                ReadScannerMCUBurningPackageDataComplete(frameParams);
                return;
            }

            if (e.Request.Tag == ReadScannerFontLibBurningPackageDataTag)
            {
                OneFrameParams frameParams = e.Request.UserToken as OneFrameParams;
                Array.Copy(readPack.Data, 0, frameParams.Data, frameParams.CurReadDataLen, readPack.DataLength);
                frameParams.CurReadDataLen += this.ReadLength;
                ReadScannerBurningPackageFontLibNextData(frameParams);
                return;
            }
            if (e.Request.Tag == ReadScannerFontLibBurningPackageDataTagEnd)
            {
                OneFrameParams frameParams = e.Request.UserToken as OneFrameParams;
                Array.Copy(readPack.Data, 0, frameParams.Data, frameParams.CurReadDataLen, readPack.DataLength);
                ReadScannerBurningPackageFontLibDataComplete(frameParams);
                return;
            }

            if (e.Request.Tag == ReadScannerGammaTableBurningPackageDataTag)
            {
                OneFrameParams frameParams = e.Request.UserToken as OneFrameParams;
                Array.Copy(readPack.Data, 0, frameParams.Data, frameParams.CurReadDataLen, readPack.DataLength);
                frameParams.CurReadDataLen += this.ReadLength;
                ReadScannerBurningPackageGammaTableNextData(frameParams);
                return;
            }
            if (e.Request.Tag == ReadScannerGammaTableBurningPackageDataTagEnd)
            {
                OneFrameParams frameParams = e.Request.UserToken as OneFrameParams;
                Array.Copy(readPack.Data, 0, frameParams.Data, frameParams.CurReadDataLen, readPack.DataLength);
                ReadScannerBurningPackageGammaTableDataComplete(frameParams);
                return;
            }

            // Function table replies arrive only with the End tag; CurReadDataLen is 0 here, so
            // the 64 bytes land at the start of the buffer.
            if (e.Request.Tag == ReadScannerFunctionTableBurningPackageDataTagEnd)
            {
                OneFrameParams frameParams = e.Request.UserToken as OneFrameParams;
                Array.Copy(readPack.Data, 0, frameParams.Data, frameParams.CurReadDataLen, readPack.DataLength);
                ReadScannerBurningPackageFunctionTableDataComplete(frameParams);
                return;
            }

           
        }
        /// <summary>
        /// 读取持续过程状态信息
        /// </summary>
        /// <param name="state"></param>
        private void RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState state)
        {
            // Reports a bare state with no progress text.
            ProgressStateTrackingEvent(this,new ReadScannerStateEventArgs() { RequestPackageProgressState = state });
        }
        /// <summary>
        /// 读长度完成，读取数据
        /// </summary>
        /// <param name="readPack"></param>
        private void ReadScannerFPGABurningPackageLengthComplete(PackageRequestReadData readPack)
        {
            // Success is announced before the header is parsed, so a subscriber can see
            // FPGALength_Read_Success followed by FPGALength_Read_Fail or FPGAPack_Check_Fail for
            // the same reply.
            RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.FPGALength_Read_Success);
            ReadScannerBurningPackageFPGAData(readPack);
        }

        /// <summary>
        /// Handles the module ID reply on the fallback route. It stores the parsed ID and reports
        /// it, then allows reading only for IDs in supportList. For those it loads the XML config
        /// and starts the program reader, the same two steps as GoNextStep.
        /// </summary>
        private void ReadScannerModuleIDComplete(PackageRequestReadData package)
        {
            int moudleID = GetScannerModuleID(package);
            var frameParams = package.UserToken as OneFrameParams;
            frameParams.ModuleID = moudleID;
            RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.MoudleID_Read_Success);
            if (!IsSupportReadBurnPack(moudleID))
            {
                RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.NotSupport_Read_BurnPack);
                return;
            }
            GetConfigByXML(frameParams);
            ReadScanerBurningProgramFPGAPackageLength(frameParams);
        }

        private bool IsSupportFontLib(int moduleID)
        {
            // True only for module IDs 0x4585 and 0x4509, false for every other value.
            if (moduleID== 0x4585 || moduleID == 0x4509)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Module IDs accepted on the fallback route; a repeated entry has no effect on Contains.
        /// </summary>
        private List<int> supportList = new List<int>() { 0x4585, 0x4509, 0x450A, 0x4587, 0x4508, 0x4586, 0x4506, 0x4186, 0x4187, 0x450F, 0x450E, 0x4510, 0x4584, 0x4511, 0x450C, 0x4513, 0x450D,
            0x450F, 0x4512, 0x4188, 0x4518, 0x451E, 0x4517, 0x4519, 0x451A, 0x4187, 0x4520, 0x4516, 0x4620 };
        /// <summary>
        /// Linear lookup in supportList; the function-list route decides support from the card's
        /// own flag instead.
        /// </summary>
        private bool IsSupportReadBurnPack(int moduleID)
        {
            if (supportList.Contains(moduleID))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Loads per-card settings. It finds the first ScanBordInfo.xml entry whose ModuleID
        /// matches the card, copies its name and its font, gamma and function table flags, then
        /// loads the package description from the name followed by _Config.xml. A missing list, no
        /// matching entry or an unreadable config file leaves isReadIdByXml false. The run then
        /// uses the Programs-based naming in SavePackDataToLocal and stops after the MCU stage.
        /// </summary>
        private bool GetConfigByXML(OneFrameParams frameParams)
        {
            string fileName = "";
            List<ScanBordInfo> listScanBordInfo;
            ConfiginfoFile.ReadScanBordInfoFromFile(ConfiginfoFile.ProgramDataPath + "ScanBordInfo.xml", out listScanBordInfo);
            if (listScanBordInfo == null)
            {
                frameParams.isReadIdByXml = false;
                return false;
            }
            //找不到与返回的识别不符的
            if (listScanBordInfo.Find(c => c.ModuleID == frameParams.ModuleID) == null)
            {
                frameParams.isReadIdByXml = false;
                return false;
            }

            // Each of these lines repeats the same Find and gets the same first matching entry.
            fileName = listScanBordInfo.Find(c => c.ModuleID == frameParams.ModuleID).ScanBordName;
            frameParams.ScanBordName = fileName;
            //如果可以根据xml配置读取,再判断是否支持字库
            frameParams.isSupFont = listScanBordInfo.Find(c => c.ModuleID == frameParams.ModuleID).IsSupportFontLib;
            //表
            frameParams.isSupTable = listScanBordInfo.Find(c => c.ModuleID == frameParams.ModuleID).IsSupportGammaTable;

            frameParams.IsSupportFunctionTable = listScanBordInfo.Find(c => c.ModuleID == frameParams.ModuleID).IsSupportFunctionTable;
            DataPackage pack;
            // The config file is named after ScanBordName, so a card listed in ScanBordInfo.xml
            // without a readable config file still falls back to non-XML mode, although the flags
            // were already set.
            if (!ConfiginfoFile.ReadFromConfigFile(ConfiginfoFile.ProgramDataPath + fileName + "_Config.xml", out pack))
            {
                frameParams.isReadIdByXml = false;
                return false;
            }
            frameParams.isReadIdByXml = true;
            frameParams.DataPackageInfo = pack;

            return true;
        }

        #region 字库的烧写方法
        /// <summary>
        /// 读取字库数据
        /// </summary>
        /// <param name="frameParams"></param>
        private void ReadScannerBurningPackageFontLibData(OneFrameParams frameParams)
        {
            // The font library has a fixed size of 8 KiB, read from offset 0 as 32 chunks. The
            // last 256-byte chunk takes the End tag because a residue equal to ReadLength is not
            // larger than it.
            int dataLength = 8 * 1024;
            frameParams.TotalDataLen = dataLength;
            frameParams.Data = new byte[dataLength];
            frameParams.CurReadDataLen = 0;
            ReadScannerBurningPackageFontLibNextData(frameParams);
        }

        /// <summary>
        /// Chunk request for the font library at the font mapping base address; it uses the same
        /// offset, tag and address logic as the FPGA chunk loop and reports FontLibPack_Reading.
        /// </summary>
        private void ReadScannerBurningPackageFontLibNextData(OneFrameParams frameParams)
        {
            int curReadDataLen = frameParams.CurReadDataLen;
            int totalDataLen = frameParams.TotalDataLen;
            int readLength = 0;
            string tag = null;
            ushort addrH = 0;
            ushort addrL = 0;
            //QA32
            uint selScannerAddr = Nova.Equipment.Protocol.TGProtocol.AddressMapping.WriteScannerMappingFrontAddr;

            int residue = totalDataLen - curReadDataLen;
            if (residue > ReadLength)
            {
                readLength = ReadLength;
                tag = ReadScannerFontLibBurningPackageDataTag;
            }
            else
            {
                readLength = residue;
                tag = ReadScannerFontLibBurningPackageDataTagEnd;
            }
            int addr = (int)selScannerAddr + frameParams.CurReadDataLen;
            addrH = (ushort)(addr >> 16);
            addrL = (ushort)addr;

            string progress = string.Format("{0:F}", curReadDataLen * 100.0 / totalDataLen);
            ProgressStateTrackingEvent(this, new ReadScannerStateEventArgs()
            {
                Progress = progress,
                RequestPackageProgressState = RequestPackageProgressState.FontLibPack_Reading
            });
            PackageRequestReadData readFPAGBurningPackageDataPackageRequest =
                     new PackageRequestReadData(frameParams.ComPort,
                     ComputerAddr, frameParams.SenderIndex,
                     1, frameParams.PortIndex, frameParams.ConnectIndex,
                     addrH, addrL, 0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                     tag, readLength, null, CompletePackageRequest);
            readFPAGBurningPackageDataPackageRequest.UserToken = frameParams;

            this._proxy.SendRequestReadData(readFPAGBurningPackageDataPackageRequest);
        }

        /// <summary>
        /// Saves the font library, then continues with the gamma table when the XML config marks
        /// the card as having one; otherwise the run ends with FontLibPack_Save_Success. No
        /// checksum is verified for this image.
        /// </summary>
        private void ReadScannerBurningPackageFontLibDataComplete(OneFrameParams frameParams)
        {
            byte[] data = frameParams.Data;
            string progress = string.Format("{0:F}", frameParams.CurReadDataLen * 100.0 / frameParams.TotalDataLen);
            ProgressStateTrackingEvent(this, new ReadScannerStateEventArgs() {
                Progress = progress,
                RequestPackageProgressState = RequestPackageProgressState.FontLibPack_ReadComplete
            });
            // A failed save stops the chain here, so no gamma or function table read follows.
            if (!SavePackDataToLocal(frameParams, BurrnPackType.FontLibPack))
            {
                RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.FontLibPack_Save_Fail);
                return;
            }

            if (frameParams.isReadIdByXml)
            {
                if (frameParams.isSupTable)
                {
                    ReadScannerBurningPackageGammaTableData(frameParams);
                }
                else
                {
                    RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.FontLibPack_Save_Success);
                }
            }
            else
            {
                RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.FontLibPack_Save_Success);
            }
        }
        #endregion

        #region Gamma校正
        /// <summary>
        /// 读取伽玛的表的长度
        /// </summary>
        /// <param name="frameParams"></param>
        private void ReadScannerBurningPackageGammaTableData(OneFrameParams frameParams)
        {
            // The gamma table has a fixed size of 25 KiB plus 256 bytes, 25856 in total, which the
            // loop reads as 101 chunks of 256 bytes, the last one with the End tag.
            int dataLength = 25 * 1024 + 256;
            frameParams.TotalDataLen = dataLength;
            frameParams.Data = new byte[dataLength];
            frameParams.CurReadDataLen = 0;
            ReadScannerBurningPackageGammaTableNextData(frameParams);
        }

        /// <summary>
        /// Chunk request for the gamma table. Its base address is a literal 0x20000000, and the
        /// largest offset, 25600, stays below 65536, so addrH is always 0x2000 and addrL equals the
        /// offset.
        /// </summary>
        private void ReadScannerBurningPackageGammaTableNextData(OneFrameParams frameParams)
        {
            int curReadDataLen = frameParams.CurReadDataLen;
            int totalDataLen = frameParams.TotalDataLen;
            int readLength = 0;
            string tag = null;
            ushort addrH = 0;
            ushort addrL = 0;
            //QA32
            uint selScannerAddr = 0x20000000;

            int residue = totalDataLen - curReadDataLen;
            if (residue > ReadLength)
            {
                readLength = ReadLength;
                tag = ReadScannerGammaTableBurningPackageDataTag;
            }
            else
            {
                readLength = residue;
                tag = ReadScannerGammaTableBurningPackageDataTagEnd;
            }
            int addr = (int)selScannerAddr + frameParams.CurReadDataLen;
            addrH = (ushort)(addr >> 16);
            addrL = (ushort)addr;

            string progress = string.Format("{0:F}", curReadDataLen * 100.0 / totalDataLen);
            ProgressStateTrackingEvent(this, new ReadScannerStateEventArgs()
            {
                Progress = progress,
                RequestPackageProgressState = RequestPackageProgressState.GammaTablePack_Reading
            });
            PackageRequestReadData readFPAGBurningPackageDataPackageRequest =
                     new PackageRequestReadData(frameParams.ComPort,
                     ComputerAddr, frameParams.SenderIndex,
                     1, frameParams.PortIndex, frameParams.ConnectIndex,
                     addrH, addrL, 0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                     tag, readLength, null, CompletePackageRequest);
            readFPAGBurningPackageDataPackageRequest.UserToken = frameParams;

            this._proxy.SendRequestReadData(readFPAGBurningPackageDataPackageRequest);
        }

        /// <summary>
        /// Saves the gamma table and continues with the function table when the XML config enables
        /// it; otherwise the run ends with GammaTablePack_Save_Success. As with the font library,
        /// there is no checksum step.
        /// </summary>
        private void ReadScannerBurningPackageGammaTableDataComplete(OneFrameParams frameParams)
        {
            byte[] data = frameParams.Data;
            string progress = string.Format("{0:F}", frameParams.CurReadDataLen * 100.0 / frameParams.TotalDataLen);
            ProgressStateTrackingEvent(this, new ReadScannerStateEventArgs()
            {
                Progress = progress,
                RequestPackageProgressState = RequestPackageProgressState.GammaTablePack_ReadComplete
            });
            if (!SavePackDataToLocal(frameParams, BurrnPackType.GammaTablePack))
            {
                RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.GammaTablePack_Save_Fail);
                return;
            }

            if (frameParams.isReadIdByXml)
            {
                if (frameParams.IsSupportFunctionTable)
                {
                    ReadScannerBurningPackageFunctionTableData(frameParams);
                }
                else
                {
                    RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.GammaTablePack_Save_Success);
                }
            }
            else
            {
                RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.GammaTablePack_Save_Success);
            }
        }
        #endregion

        #region 读取功能表的长度
        /// <summary>
        /// Last stage of the chain: it reports completion with a fixed 100.00 progress text, saves
        /// the 64 bytes and ends with FunctionTablePack_Save_Success or
        /// FunctionTablePack_Save_Fail.
        /// </summary>
        private void ReadScannerBurningPackageFunctionTableDataComplete(OneFrameParams frameParams)
        {
            byte[] data = frameParams.Data;
            string progress = string.Format("{0:F}", 100);
            ProgressStateTrackingEvent(this, new ReadScannerStateEventArgs()
            {
                Progress = progress,
                RequestPackageProgressState = RequestPackageProgressState.FunctionTablePack_ReadComplete
            });

            if (!SavePackDataToLocal(frameParams, BurrnPackType.FunctionTablePack))
            {
                RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.FunctionTablePack_Save_Fail);
                return;
            }
            RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.FunctionTablePack_Save_Success);
        }

        /// <summary>
        /// Reads the 64-byte function table in one request at the function table address with no
        /// offset, so it bypasses the chunk loop and uses only the End tag.
        /// FunctionTablePack_ReadComplete is raised here before the request, and again when the
        /// reply is processed.
        /// </summary>
        private void ReadScannerBurningPackageFunctionTableData(OneFrameParams frameParams)
        {
            int dataLength = 64;
            frameParams.TotalDataLen = dataLength;
            frameParams.Data = new byte[dataLength];
            frameParams.CurReadDataLen = 0;

            ushort addrH = 0;
            ushort addrL = 0;
            //QA32,扫描卡功能表地址
            uint selScannerAddr = Nova.Equipment.Protocol.TGProtocol.AddressMapping.ScannerFunctionTableAddr;
            int residue = 64;
            string tag = null;
            residue = 64;
            tag = ReadScannerFunctionTableBurningPackageDataTagEnd;
            addrH = (ushort)(selScannerAddr >> 16);
            addrL = (ushort)selScannerAddr;

            string progress = string.Format("{0:F}", 100);
            ProgressStateTrackingEvent(this, new ReadScannerStateEventArgs()
            {
                Progress = progress,
                RequestPackageProgressState = RequestPackageProgressState.FunctionTablePack_ReadComplete
            });
            PackageRequestReadData readFPAGBurningPackageDataPackageRequest =
                     new PackageRequestReadData(frameParams.ComPort,
                     ComputerAddr, frameParams.SenderIndex,
                     1, frameParams.PortIndex, frameParams.ConnectIndex,
                     addrH, addrL, 0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                     tag, residue, null, CompletePackageRequest);
            readFPAGBurningPackageDataPackageRequest.UserToken = frameParams;

            this._proxy.SendRequestReadData(readFPAGBurningPackageDataPackageRequest);
        }

        #endregion

        /// <summary>
        /// 读取扫描卡MCU数据完成
        /// </summary>
        /// <param name="frameParams"></param>
        private void ReadScannerMCUBurningPackageDataComplete(OneFrameParams frameParams)
        {
            // Verifies and saves the MCU image, then picks the next stage. The body checksum is
            // stored at bytes 130 to 131 of the header and covers everything from ReadLength to
            // the end, so the header itself is not part of the checked range.
            byte[] data = frameParams.Data;
            string progress = string.Format("{0:F}", frameParams.CurReadDataLen * 100.0 / frameParams.TotalDataLen);
            int codeStartPosition = 130;
            int codeLength = 2;
            int checkStartPosition = ReadLength;
            int checkLength = data.Length - checkStartPosition;
            ProgressStateTrackingEvent(this, new ReadScannerStateEventArgs()
            {
                Progress = progress,
                RequestPackageProgressState = RequestPackageProgressState.MCUPack_ReadComplete
            });

            if (!CompereCheckCode(data, codeStartPosition, codeLength, checkStartPosition, checkLength))
            {
                RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.MCUPack_Check_Fail);
                return;
            }
            // In XML mode a two-byte additive sum is appended before saving. The sum starts at
            // 21845, adds every header and body byte, and wraps at 65536 because it is a ushort.
            // Example: starting from 21845, bytes 1, 2 and 3 give 21851. BitConverter writes it in
            // the platform's byte order, and the longer buffer replaces Data.
            if (frameParams.isReadIdByXml)
            {
                byte[] addData = new byte[frameParams.Data.Length + 2];
                //计算数据部分累加和
                ushort dataSum = 21845;
                for (int i = 0; i < frameParams.Data.Length; i++)
                {
                    dataSum += frameParams.Data[i];
                }
                byte[] dataSumArr = BitConverter.GetBytes(dataSum);
                Array.Copy(frameParams.Data, addData, frameParams.Data.Length);
                Array.Copy(dataSumArr, 0, addData, frameParams.Data.Length, dataSumArr.Length);
                frameParams.Data = addData;
            }


            // A failed save stops the chain before any font library or gamma table read.
            if (!SavePackDataToLocal(frameParams, BurrnPackType.MCUPack))
            {
                RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.MCUPack_Save_Fail);
                return;
            }
            // XML mode goes on to the font library if it is supported, else to the gamma table,
            // else ends. Non-XML mode always ends after the MCU image.
            if (frameParams.isReadIdByXml)
            {
                if (frameParams.isSupFont)
                {
                    ReadScannerBurningPackageFontLibData(frameParams);
                }
                else if (frameParams.isSupTable)
                {
                    ReadScannerBurningPackageGammaTableData(frameParams);
                }
                else
                {
                    RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.MCUPack_Save_Success);
                }
            }
            else
            {
                RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.MCUPack_Save_Success);
            }
        }

        /// <summary>
        /// 读取MCU包长度完成
        /// </summary>
        /// <param name="readPack"></param>
        private void ReadScannerMCUBurningPackageLengthComplete(PackageRequestReadData readPack)
        {
            // As with the FPGA header, success is reported before the header is parsed and
            // checked.
            RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.MCULength_Read_Success);
            ReadScannerBurningPackageMCUData(readPack);
        }
        /// <summary>
        /// FPGA烧录包数据读取完成
        /// </summary>
        /// <param name="frameParams"></param>
        private void ReadScannerFPAGBurningPackageDataComplete(OneFrameParams frameParams)
        {
            // Verifies and saves the FPGA image using the same body checksum layout as the MCU
            // image, with the code at bytes 130 to 131 and the range from byte 256 to the end. It
            // then decides whether an MCU image follows.
            string fPGAVersion = string.Empty;
            byte[] data = frameParams.Data;
            bool isMCU_Exist = frameParams.isMCU_Exist;
            string progress = string.Format("{0:F}", frameParams.CurReadDataLen * 100.0 / frameParams.TotalDataLen);
            int codeStartPosition = 130;
            int codeLength = 2;
            int checkStartPosition = ReadLength;
            int checkLength = data.Length - checkStartPosition;
            ProgressStateTrackingEvent(this, new ReadScannerStateEventArgs()
            {
                Progress = progress,
                RequestPackageProgressState = RequestPackageProgressState.FPGAPack_ReadComplete
            });

            if (!CompereCheckCode(data, codeStartPosition, codeLength, checkStartPosition, checkLength))
            {
                RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.FPGAPack_Check_Fail);
                return;
            }


            // A failed save ends the run here, so the MCU stage never starts.
            if (!SavePackDataToLocal(frameParams, BurrnPackType.FPGAPack))
            {
                RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.FPGAPack_Save_Fail);
                return;
            }
            // In XML mode, an MCU read needs both the caller's isNeedMCU flag and an entry
            // labelled MCU in the package description; in non-XML mode the caller's flag alone
            // decides. Without an MCU read, the run ends with FPGAPack_Save_Success.
            if (frameParams.isReadIdByXml)
            {
                
                FileConfigInfo mcuFile = frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "MCU");
                if (isMCU_Exist&&mcuFile!=null)
                {
                    RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.MCUPack_Reading);
                    ReadScanerBurningProgramMCUPackageLength(frameParams);
                }
                else
                {
                    RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.FPGAPack_Save_Success);
                }
            }
            else
            {
                if (isMCU_Exist)
                {
                    RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.MCUPack_Reading);
                    ReadScanerBurningProgramMCUPackageLength(frameParams);
                }
                else
                {
                    RequestPackageProgressStateExternalEventTrigger(RequestPackageProgressState.FPGAPack_Save_Success);
                }
            }


        }
        #region 保存数据包
        /// <summary>
        /// 保存烧录包数据到本地
        /// </summary>
        /// <param name="frameParams"></param>
        /// <param name="burrnPackType"></param>
        /// <returns></returns>
        private bool SavePackDataToLocal(OneFrameParams frameParams, BurrnPackType burrnPackType)
        {
            // Encrypts the current image buffer and writes it under the run folder. It returns
            // false for the ScanBoardFontLibPack type or when encryption fails, and true
            // otherwise. In XML mode it updates the matching FileInfoList entry and may rewrite
            // the package config; in non-XML mode it builds a Programs version record and stores
            // the file in its own subfolder.
            byte[] newData = null;
            string fileName = null;
            string filePath = frameParams.SavePackFilePath;
            Programs program = null;
            string vName = null;
            string verStr = null;
            if (burrnPackType == BurrnPackType.ScanBoardFontLibPack)
            {
                return false;
            }
            // Encryption happens first, so a failure here leaves no image file and no config
            // change behind.
            if (!DataFileKeyCodec.EncryptData(frameParams.Data, ref newData))
            {
                return false;
            }
            if (burrnPackType == BurrnPackType.FPGAPack)
            {

                // The FPGA is the first image read, so the config is saved here only when the
                // description has exactly one entry.
                if (frameParams.isReadIdByXml)
                {
                    fileName = string.Format("FPGA_{0}.dat", frameParams.FPGAVersion);
                    //获取集合中Label="FPGA"的那一条,设置Version和Name属性
                    FileConfigInfo fileFPGA = frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "FPGA");
                    // Only the FPGA entry is looked up conditionally; the MCU, font, table and
                    // function table branches below need their entry to exist in the description.
                    if (fileFPGA!=null)
                    {
                        fileFPGA.FileName = fileName;
                        fileFPGA.Version = frameParams.FPGAVersion;
                    }
                    //根据集合中节点个数判断FPGA是最后一个
                    if (frameParams.DataPackageInfo.FileInfoList.Count == 1)
                    {
                        BurningPackageFile.SaveConfigToLocal(filePath, frameParams.DataPackageInfo);
                    }
                }
                else
                {
                    // Non-XML FPGA record: the name is PACK_FPGA_ followed by the version, and the
                    // file is that name plus .dat. The model field holds the module ID in
                    // uppercase hex, so 0x4585 becomes 4585.
                    program = new Programs();
                    program.VersionInfo = new BurrnVersionInfo();
                    verStr = frameParams.FPGAVersion;
                    vName = string.Format("PACK_FPGA_{0}", verStr);
                    fileName = string.Format(vName + "{0}", ".dat");

                    program.VersionInfo.ScanBoardFPGA = fileName;
                    program.VersionInfo.ScanBoardModel = frameParams.ModuleID.ToString("X2");
                    program.VersionInfo.ScanBoardMCUModel = "";
                }

            }
            else if (burrnPackType == BurrnPackType.MCUPack)
            {
                if (frameParams.isReadIdByXml)
                {
                    // The MCU entry is updated, and the config is saved when the description has
                    // exactly two entries.
                    fileName = string.Format("MCU_nda_{0}.dat", frameParams.MCUVersion);
                    //获取集合中Label="MCU"的那一条,设置Version和Name属性
                    FileConfigInfo fileFPGA = frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "MCU");
                    fileFPGA.FileName = fileName;
                    fileFPGA.Version = frameParams.MCUVersion;
                    //根据实际集合中节点个数判断MCU是最后一个
                    if (frameParams.DataPackageInfo.FileInfoList.Count == 2)
                    {
                        BurningPackageFile.SaveConfigToLocal(filePath, frameParams.DataPackageInfo);
                    }
                }
                else
                {
                    // The non-XML MCU record mirrors the FPGA one, but the module ID goes into the
                    // MCU model field and the board model field is left empty.
                    program = new Programs();
                    program.VersionInfo = new BurrnVersionInfo();
                    verStr = frameParams.MCUVersion;
                    vName = string.Format("PACK_MCU_{0}", verStr);
                    fileName = string.Format(vName + "{0}", ".dat");
                    program.VersionInfo.ScanBoardMCU = fileName;
                    program.VersionInfo.ScanBoardModel = "";
                    program.VersionInfo.ScanBoardMCUModel = frameParams.ModuleID.ToString("X2");
                }

            }
            else if (burrnPackType == BurrnPackType.FontLibPack)
            {
                // The font library gets a fixed name and version because no version is read from
                // the card; the config is saved when the description has exactly three entries.
                fileName = string.Format("FontLib_{0}.dat", "1.0.0.0");
                //获取集合中Label="Font"的那一条，设置相应节点信息
                FileConfigInfo fileFont = frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "Font");
                fileFont.FileName = fileName;
                fileFont.Version = "1.0.0.0";
                //根据集合中节点个数是否等于3判断字库是最后一个
                if (frameParams.DataPackageInfo.FileInfoList.Count == 3)
                {
                    BurningPackageFile.SaveConfigToLocal(filePath, frameParams.DataPackageInfo);
                }
            }
            else if (burrnPackType == BurrnPackType.GammaTablePack)
            {
                // Gamma and function table entries get fixed names and always rewrite the config,
                // so whichever of these stages runs last leaves the final description on disk.
                fileName = "GammaTable.dat";
                //获取集合中Lable="Table"那一条，设置相应节点
                FileConfigInfo fileTable = frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "Table");
                fileTable.FileName = fileName;
                fileTable.Version = "1.0.0.0";
                BurningPackageFile.SaveConfigToLocal(filePath, frameParams.DataPackageInfo);
            }

            else if (burrnPackType == BurrnPackType.FunctionTablePack)
            {
                fileName = "FunctionTable.dat";
                //获取集合中label="FunctionTable"的哪一条保存信息
                FileConfigInfo fileTable = frameParams.DataPackageInfo.FileInfoList.Find(c => c.FileLabel == "FunctionTable");
                fileTable.FileName = fileName;
                fileTable.Version = "1.0.0.0";
                BurningPackageFile.SaveConfigToLocal(filePath, frameParams.DataPackageInfo);
            }

            // Non-XML saves go into a subfolder named after vName inside the run folder, together
            // with the Programs record; XML saves go directly into the run folder.
            if (!frameParams.isReadIdByXml)
            {
                // The null-coalescing keeps the record built above and creates an empty one for
                // image types whose branch did not build it.
                program = program ?? new Programs() { VersionInfo = new BurrnVersionInfo() };
                program.Ver = verStr;
                program.VersionInfo.Name = vName;
                program.VersionInfo.SenderFPGA = "";
                program.VersionInfo.SenderMCU = "";
                program.VersionInfo.SenderModel = "";
                filePath = GetSaveBurningPackageSubDirctoryPath(filePath, vName);
                BurningPackageFile.CreatSaveBurningPackageDirectory(filePath);


                BurningPackageFile.SavePackDataToLocal(filePath, fileName, newData, program);
            }
            else
            {
                BurningPackageFile.SavePackDataToLocal(filePath, fileName, newData);
            }

            return true;
        }

        private int GetScannerModuleID(PackageRequestReadData readPack)
        {
            // Returns whatever ID the parser writes to its out argument; any result returned by
            // the parser itself is ignored.
            int moduleID = 0;
            Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseScanCardModle(readPack, out moduleID);
            return moduleID;
        }

        private string GetSaveBurningPackageBaseDirctoryPath(string filePath)
        {
            // Builds the run folder as filePath, a backslash, PACK_ and the local time in
            // yyyy.MM.dd.HH.mm.ss form, so two runs started within the same second get the same
            // folder.
            string fileName = string.Format("\\PACK_{0}", DateTime.Now.ToString("yyyy.MM.dd.HH.mm.ss"));
            return filePath + fileName;
        }

        private string GetSaveBurningPackageSubDirctoryPath(string filePath, string dirctoryName)
        {
            // Plain concatenation with a backslash separator.
            return filePath + "\\" + dirctoryName;
        }

        private bool CompereCheckCode(byte[] data, int codeStartPosition, int codeLength, int checkStartPosition, int checkLength)
        {
            //包中校验码
            ushort checkCode = 0;
            //重新计算出来校验码
            ushort checkCodeNew = 0;
            // Recomputes a checksum with the shared parity checksum routine over checkLength bytes
            // starting at checkStartPosition, reads the stored code from the given bytes, and
            // returns true only if both steps succeed and the two values match.
            if (!CustomTransform.GetParityCheckSumFromData(data, checkStartPosition, checkLength, ref checkCodeNew))
            {
                return false;
            }
            //获取校验和
            if (!GetCheckCodeFromData(data, codeStartPosition, codeLength, out checkCode))
            {
                return false;
            }
            if (checkCode != checkCodeNew)
            {
                return false;
            }
            return true;
        }
        private bool GetCheckCodeFromData(byte[] data, int startPosition, int length, out ushort checkCode)
        {
            // Reads the stored code little-endian, shifting each byte left by 8 more bits than the
            // previous one. Example: bytes 0x34 and 0x12 at positions 254 and 255 give 0x1234. It
            // returns false for null data or a range outside the array, and a length above 2 is
            // cut to 16 bits by the final cast.
            checkCode = 0;
            if (data == null) { return false; }
            int dataLength = data.Length;
            int tmp = 0;
            int endPosition = startPosition + length;
            if (startPosition < 0 || dataLength < length || endPosition > dataLength)
            {
                return false;
            }
            int Bits = 0;
            for (int i = startPosition; i < endPosition; i++)
            {
                tmp += (data[i] << Bits);
                Bits += 8;
            }

            checkCode = (ushort)tmp;
            return true;
        }

        #endregion

        private void OutputTraceInfo(string info)
        {
            // Logs at info level with a fixed marker appended to the text.
            SystemLogCtrl.Info(DebugConstValue + info + ":@@@@@@@@");
        }
        #endregion
    }
}
