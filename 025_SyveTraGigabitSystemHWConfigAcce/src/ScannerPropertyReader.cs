using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Equipment.Protocol.TGProtocol;
using System.Collections.Concurrent;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using RSG;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.LS9918Caculater;
using SyveTra.GigabitSystem.LS9929Caculater;
using SyveTra.GigabitSystem.LS9935Caculater;
using SyveTra.GigabitSystem.LS9960Caculater;
using SyveTra.GigabitSystem.LS9926Caculater;
using SyveTra.GigabitSystem.LS9930Caculater;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// One instance carries one read chain at a time. The public Read methods set the shared fields
    /// and send the first request, and every later step is started by the reply handling code when
    /// the previous reply arrives. The ScanBoardProperty field is created with the reader and is
    /// not replaced by StartRead, so a second read on the same instance parses into the same object
    /// that an earlier callback received.
    /// </summary>
    public class ScannerPropertyReader
    {
        /// <summary>
        /// 服务代理
        /// </summary>
        ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// 扫描板所有参数
        /// </summary>
        ScanBoardProperty _scanBdProperty = new ScanBoardProperty();
        /// <summary>
        /// 扫描板配置表的地址
        /// </summary>
        ScanBoardPosition _scanBoardPos;

        /// <summary>
        /// 请求读取扫描板配置信息完成之后的回调
        /// </summary>
        CompletedReadScanBdProperty _callBack;

        /// <summary>
        /// 接收卡02000000   0x100(256)Bytes 参数区地址
        /// </summary>
        private static uint PARAMS_ADDR = 0x02000000;

        /// <summary>
        /// 接收卡03000000  模组跑线地址
        /// </summary>
        private static uint MODULE_RUNLINE_ADDR = 0x03000000;

        /// <summary>
        /// 操作的串口
        /// </summary>
        string _selectedPortName = "";

        /// <summary>
        /// This is the tag of the last step to run. When a reply with this tag has been parsed, the
        /// callback reports Succeed instead of sending the next request. An empty value never
        /// equals a real tag, so the full chain runs. ReadScanBdInfo clears it, so a full read
        /// after ReadScanBd200ParasInfo or ReadMinScanBdInfo on the same instance runs the whole
        /// chain. Some steps never check it: low-gray, white brightness, topology,
        /// module bus, blank optimization, double lock, delay time, swap info and the cabinet
        /// write. Setting it to one of those tags therefore does not stop the chain there.
        /// </summary>
        string EndTag = "";

        /// <summary>
        /// Tag of the parameter area read that starts every chain. ReadScanBd200ParasInfo uses it
        /// as the end tag, so that partial read reports Succeed right after the parameter area is
        /// parsed. RequestComplete compares tags as plain strings, so each value here has to differ
        /// from every other tag, or the first matching branch would take the reply.
        /// </summary>
        private readonly string STR_TAG_ReadScannerParameters = "ReadScannerParameters";
        /// <summary>
        /// Tag of the 54-byte MBI5359 register read sent after the correction threshold step. Its
        /// reply is parsed by ChipMBI5359RegistorConfig and copied back into both the property and
        /// its chip extension.
        /// </summary>
        private readonly string STR_TAG_SpecialRegister = "SpecialRegister";     // 获取30H的配置
        /// <summary>
        /// Tag of the 2048-byte LS9960 read sent by ReadScanner_PM. Its reply is copied into
        /// LS9960Data.PmData and ends the chain with Succeed.
        /// </summary>
        private readonly string STR_TAG_ReadScannerParametersSc9960Special = "ReadScannerParametersSc9960Special";     //读取接收卡03000000  2048字节
        /// <summary>
        /// Shared by the three ReadScanner_DMSecond variants, which ask for 1024, 2048 or 4096
        /// bytes depending on the chip. One handler receives all of them and copies the data into
        /// the PmData of whichever LS99xx chip the board reports.
        /// </summary>
        private readonly string STR_TAG_ReadScannerParametersSc9918Special = "ReadScannerParametersSc9918Special";     //读取接收卡03000000  2048字节
        private readonly string STR_TAG_ReadModuleRunLine = "ReadModuleRunLine";
        private readonly string STR_TAG_ReadScanBoardRunLineTable = "ReadScanBoardRunLineTable";
        /// <summary>
        /// Tag of the red gamma file read. ReadMinScanBdInfo ends its chain here, after the
        /// parameter area, low-gray, brightness, threshold, chip register, cabinet, run line, scan
        /// sequence, topology and optional blank optimization steps have run.
        /// </summary>
        private readonly string STR_TAG_ReadRedGammaTable = "ReadRedGammaTable";
        private readonly string STR_TAG_ReadGreenGammaTable = "ReadGreenGammaTable";
        private readonly string STR_TAG_ReadBlueGammaTable = "ReadBlueGammaTable";
        private readonly string STR_TAG_ReadOETable = "ReadOETable";
        private readonly string STR_TAG_ReadLightPlankFlashTopology = "ReadLightPlankFlashTopology";
        private readonly string STR_TAG_ReadIrCabinetConfig = "ReadIrCabinetConfig";
        private readonly string STR_TAG_ReadGW6808FromRamB = "ReadGW6808FromRamB";
        private readonly string STR_TAG_ReadDoubleLock = "STR_TAG_ReadDoubleLock";
        /// <summary>
        /// Tag of the scan sequence read, which follows the module run line step. Its handler
        /// depends on the ScanSequenceAdjustEn flag that the irregular cabinet step set earlier in
        /// the same chain.
        /// </summary>
        private readonly string STR_TAG_ReadModuleScanSequence = "ReadModuleScanSequence";
        private readonly string STR_TAG_ReadBlankOptimizationLevel = "ReadBlankOptimizationLevel";

        private readonly string STR_TAG_ISpecialRegister = "ISpecialRegister";
        private readonly string STR_TAG_IDecodeChipSpecialRegister = "IDecodeChipSpecialRegister";
        private readonly string STR_TAG_ILSChipParamRegister = "ILSChipParamRegister";
        private readonly string STR_TAG_IChipAutoAdjustRefreshRateParam = "IChipAutoAdjustRefreshRateParam";
        /// <summary>
        /// Tag of the module bus read sent by ReadLightPlankFlashTopology1. Its value differs from
        /// the flash topology tag, so the two topology replies take separate branches: the first
        /// replaces FlashPTopology and the second is parsed into that existing object.
        /// </summary>
        private readonly string STR_TAG_ReadModuleBus = "STR_TAG_ReadLightPlankFlashTopology1";

        /// <summary>
        /// Stores the proxy and the port name that every request uses. No request is sent until one
        /// of the Read methods is called.
        /// </summary>
        public ScannerPropertyReader(ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            _serverProxy = serverProxy;

            _selectedPortName = selectedPortName;
        }

        /// <summary>
        /// 读取扫描板信息
        /// </summary>
        /// <param name="scanBdIndex"></param>
        /// <param name="priorDelayTime"></param>
        public void ReadScanBdInfo(ScanBoardPosition pos, CompletedReadScanBdProperty callBack)
        {
            // An empty end tag never matches a reply tag, so the chain runs from the parameter
            // area through to the final LS99xx, auto-adjust or cabinet step before reporting.
            StartRead(pos, callBack, "");
        }

        /// <summary>
        /// Starts the read chain at the parameter area; it ends after the step tagged endTag, or
        /// runs whole when endTag is empty.
        /// </summary>
        private void StartRead(ScanBoardPosition pos, CompletedReadScanBdProperty callBack, string endTag)
        {
            // EndTag and the callback are set before the first request goes out because the reply
            // handler reads both. The board position is kept in a field, while later steps take
            // their addresses from each reply package instead.
            EndTag = endTag;
            _scanBoardPos = pos;
            _callBack = callBack;

            // The position's sender, port and board indexes are narrowed to byte, byte and ushort
            // here. Unless the build enables overflow checking, out-of-range values wrap; for
            // example, a port index of 257 becomes 1.
            ReadParametersFromScanBoardGroup((byte)pos.SenderIndex, (byte)pos.PortIndex, (ushort)pos.ScanBdIndex);
        }
        /// <summary>
        /// 读取部分信息
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="callBack"></param>
        public void ReadScanBd200ParasInfo(ScanBoardPosition pos, CompletedReadScanBdProperty callBack)
        {
            StartRead(pos, callBack, STR_TAG_ReadScannerParameters);
        }

        /// <summary>
        /// Runs the chain up to the red gamma table and stops there. It skips the green, blue, OE,
        /// run line table, double lock, delay, swap, cabinet and LS99xx steps.
        /// </summary>
        public void ReadMinScanBdInfo(ScanBoardPosition pos, CompletedReadScanBdProperty callBack)
        {
            StartRead(pos, callBack, STR_TAG_ReadRedGammaTable);
        }

        /// <summary>
        /// 1.地址：接收卡02000000 DATA：256
        /// </summary>
        private void ReadParametersFromScanBoardGroup(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            try
            {
                // The 32-bit parameter area address goes out as two 16-bit halves, 0x0200 then
                // 0x0000, and MaxValueInfo.MAX_PARAMETER_TABLE_LEN bytes are requested. The reply
                // comes back to CompleteRequestDealing with the tag that RequestComplete matches
                // first.
                PackageRequestReadData request = new PackageRequestReadData(_selectedPortName, 0xFE,
                                                                         senderAddr,
                                                                         0x01,
                                                                         portAddr, scanBdAddr,
                                                                         (ushort)(PARAMS_ADDR >> 16),
                                                                         (ushort)(PARAMS_ADDR),
                                                                         0,
                                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                         STR_TAG_ReadScannerParameters, MaxValueInfo.MAX_PARAMETER_TABLE_LEN, null, CompleteRequestDealing);

                // Only this first request is guarded locally. Later requests are mostly sent from
                // inside RequestComplete, so a throw while building or sending them is caught
                // there and reported as ParseDataError rather than CommunicateError.
                _serverProxy.SendRequestReadData(request);
            }
            catch
            {
                // A failure while building or sending the first request is logged and reported
                // to the caller as CommunicateError.
                SystemLogCtrl.Error("ScannerPropertyReader:jdoe:读取接收卡02000000地址空间出现异常");
                InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.CommunicateError, null));
            }
        }
        /// <summary>
        /// 2.地址：接收卡03000000 DATA：模组跑线
        ///   地址：接收卡03000000 DATA：LS9918:1024字节  LS9929和2037 2048字节
        /// </summary>
        private void ReadModuleRunLine(byte senderAddr, byte portAddr, ushort scanBdAddr,int readLen)
        {
            // Reads the module run line area at 0x03000000, sent as 0x0300 and 0x0000. readLen
            // comes from the irregular cabinet step as TotalPointInTable * 2, and the reply is
            // stored as StandardLedModuleProp.PointTableData.
            PackageRequestReadData request = new PackageRequestReadData(_selectedPortName, 0xFE,
                                                                     senderAddr,
                                                                     0x01,
                                                                     portAddr, scanBdAddr,
                                                                     (ushort)(MODULE_RUNLINE_ADDR >> 16),
                                                                     (ushort)(MODULE_RUNLINE_ADDR),
                                                                     0,
                                                                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                     STR_TAG_ReadModuleRunLine, readLen, null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 3.读取扫描板反写线
        /// </summary>
        private void ReadScanBoardRunLineTable(byte senderAddr, byte portAddr, ushort scanBdAddr, int readLength)
        {
            // The run line table arrives as a file read. The request names
            // ConstValue.TEMP_SCANNER_RUNLINE_FILE, and the reply handler gets a file path back
            // from ParseScanBoardRunLineTable and loads that file's bytes into PointTableData.
            PackageRequestReadFile read = TGProtocolParser.ReadScanBoardRunLineTable(_selectedPortName,
                                                      senderAddr, portAddr, scanBdAddr,
                                                      CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                      STR_TAG_ReadScanBoardRunLineTable,
                                                      ConstValue.TEMP_SCANNER_RUNLINE_FILE,
                                                      null,
                                                      CompleteRequestDealing);
            _serverProxy.SendRequestReadFile(read);
        }

        /// <summary>
        /// 读取扫描部分双锁信息
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        private void ReadScanBoardDoubleLock(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // Reads the double lock byte after the run line table. The handler splits it into a
            // valid field, a position and a phase before moving on to the delay time read.
            PackageRequestReadData request = TGProtocolParser.ReadScannerDoubleLock(_selectedPortName,
                                                    senderAddr, portAddr, scanBdAddr,
                                                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                    STR_TAG_ReadDoubleLock,
                                                    null,
                                                    CompleteRequestDealing);

            _serverProxy.SendRequestReadData(request);
        }
        /// <summary>
        /// Sent after the double lock step for every chip type. The handler stores the parsed delay
        /// only when the chip extension is a ChipICN2038SExtendProperty, and continues to the swap
        /// info read either way.
        /// </summary>
        private void ReadScanBoardDelayTime(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadData request = TGProtocolParser.Read2038SDelayTime(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                        "ReadScanBoardDelayTime",
                                        null,
                                        CompleteRequestDealing);

            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// Asks for the 2055 register block. The tag "Read2055RegValue" routes the reply to
        /// Parse2055RegToUshort, which reads up to index 222 and so needs at least 223 bytes.
        /// </summary>
        private void ReadScanBoard2055RegValue(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadData request = TGProtocolParser.Read2055RegisterData(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                        "Read2055RegValue",
                                        null,
                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }
        /// <summary>
        /// Builds the same request as the 2055 read through Read2055RegisterData. Only the tag
        /// differs, and that tag sends the reply to Parse2065RegToUshort instead.
        /// </summary>
        private void ReadScanBoard2065RegValue(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadData request = TGProtocolParser.Read2055RegisterData(_selectedPortName,
                        senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                        "Read2065RegValue",
                        null,
                        CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// The 2200 reply is stored unparsed as the register list of the Chip2200ExtendProperty. If
        /// the chip extension is of another type, that cast throws and the read ends with
        /// ParseDataError.
        /// </summary>
        private void ReadScanBoard2200RegValue(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadData request = TGProtocolParser.Read2200RegisterData(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                        "Read2200RegValue",
                                        null,
                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 读取恒压控制表
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param> 
        private void GetSoftSpacePull(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // In a full read this is the first step after the parameter area. The reply fills the
            // four low-gray values, and the handler goes on to the white brightness read without
            // checking EndTag.
            PackageRequestReadData request = TGProtocolParser.GetSoftSpacePull(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                        "GetSoftSpacePull",
                                        null,
                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }
        /// <summary>
        /// 白平衡亮度值
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        private void GetWhiteBrightValue(byte senderAddr, byte portAddr, ushort scanBdAddr)
        { 
            // The reply's byte 1 becomes WhiteBright and the upper four bits of byte 0 become
            // WhiteBrightEx. The handler then moves on to the correction threshold read.
            PackageRequestReadData request = TGProtocolParser.GetWhiteBrightValue(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                        "GetWhiteBrightValue",
                                        null,
                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }
        /// <summary>
        /// 获取Tg扫描信息
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        /// <returns></returns>
        private TGScanPostionInfo GetTGScanInfo(byte senderAddr, byte portAddr, ushort scanBdAddr, string tag)
        {
            // Bundles the port, indexes, file timeout and tag into the single object that
            // TGProtocolParser.ReadCorrectThresholdInfo takes, instead of the separate arguments
            // the other builders use.
            TGScanPostionInfo info = new TGScanPostionInfo()
            {
                PortName = _selectedPortName,
                SenderIndex = senderAddr,
                PortIndex = portAddr,
                ScanIndex = scanBdAddr,
                TimeOut = CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                Tag = tag
            };
            return info;
        }

        /// <summary>
        /// 读取硬件矫正数据
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        private void ReadCorrectThresholdInfo(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // The threshold reply has to hold at least 358 bytes and reach past the paint
            // threshold block at 332, because the handler reads bytes 244, 257 to 264, 349 and 355
            // to 357.
            PackageRequestReadData request = TGProtocolParser.ReadCorrectThresholdInfo(GetTGScanInfo(senderAddr, portAddr, scanBdAddr, "ReadCorrectThresholdInfo"),
                                        null,
                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 读取扫描板6808信息区参数。
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        private void ReadGW6808ConfigFromRamB(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // Requests 32 bytes from the multi-chip RAM B area. GetGW6808Config spreads them over
            // ConfigValue1 to ConfigValue32, so fewer than 32 parsed bytes would throw and end the
            // read with ParseDataError.
            PackageRequestReadData request = TGProtocolParser.ReadScanner_MutiChipRamB(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                        STR_TAG_ReadGW6808FromRamB, 32,
                                        null,
                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }
        /// <summary>
        /// 3.地址：接收卡06000000 DATA：红伽玛表
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        private void ReadRedGammaTable(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // Red gamma arrives as a file read named ConstValue.TEMP_GAMMA_FILE. If no file exists
            // at the path the parser returns, the chain ends with ParseDataError, which is
            // stricter than the green and blue steps.
            PackageRequestReadFile request = TGProtocolParser.ReadRedGammaTable(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                        STR_TAG_ReadRedGammaTable,
                                        ConstValue.TEMP_GAMMA_FILE,
                                        null,
                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadFile(request);
        }
        /// <summary>
        /// 4.地址：接收卡08000000 DATA：绿伽玛表
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        private void ReadGreenGammaTable(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadFile request = TGProtocolParser.ReadGreenGammaTable(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                        STR_TAG_ReadGreenGammaTable,
                                        ConstValue.TEMP_GREEN_GAMMA_FILE,
                                        null,
                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadFile(request);
        }
        /// <summary>
        /// 5.地址：接收卡14000000 DATA：蓝伽玛表
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        private void ReadBlueGammaTable(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadFile request = TGProtocolParser.ReadBlueGammaTable(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                        STR_TAG_ReadBlueGammaTable,
                                        ConstValue.TEMP_BLUE_GAMMA_FILE,
                                        null,
                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadFile(request);
        }
        /// <summary>
        /// 读取3000000-2048KB
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        public void ReadScanner_PM(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // This method is public, so it can be called outside a chain. Its reply still goes
            // through RequestComplete and reports to whatever callback the last StartRead stored,
            // or to nobody if none was set.
            PackageRequestReadData request = TGProtocolParser.ReadScanner_DMPM(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        STR_TAG_ReadScannerParametersSc9960Special,2048,
                                        null,
                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 读取解码芯片寄存器信息
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        /// <param name="regAddr"></param>
        /// <param name="dataLength"></param>
        private void ReadDecodeChipRegistorData(byte senderAddr, byte portAddr, ushort scanBdAddr, uint regAddr, int dataLength)
        {
            // Splits the register address into its upper and lower 16 bits, for example 0x12345678
            // into 0x1234 and 0x5678. The address and length come from the decode chip extension's
            // SpecialRegisterAddr and SpecialDataLen.
            PackageRequestReadData request = new PackageRequestReadData(_selectedPortName, 0xFE,
                                                                        senderAddr,
                                                                        0x01,
                                                                        portAddr, scanBdAddr,
                                                                        (ushort)((regAddr >> 16) & 0xFFFF),
                                                                        (ushort)((regAddr) & 0xFFFF),
                                                                        0,
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                        STR_TAG_IDecodeChipSpecialRegister, dataLength, null, CompleteRequestDealing);

            _serverProxy.SendRequestReadData(request);
        }
        /// <summary>
        /// 读取芯片自动调新参数
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        /// <param name="regAddr"></param>
        /// <param name="dataLength"></param>
        private void ReadChipAutoAdjustRefreshRateData(byte senderAddr, byte portAddr, ushort scanBdAddr, uint regAddr, int dataLength)
        {
            // Uses the same address split as the decode chip read, with AutoAdjustParamAddress and
            // AutoAdjustParamDataLen from the auto-adjust config. Its reply is the last step of a
            // chain and ends with Succeed.
            PackageRequestReadData request = new PackageRequestReadData(_selectedPortName, 0xFE,
                                                                        senderAddr,
                                                                        0x01,
                                                                        portAddr, scanBdAddr,
                                                                        (ushort)((regAddr >> 16) & 0xFFFF),
                                                                        (ushort)((regAddr) & 0xFFFF),
                                                                        0,
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                        STR_TAG_IChipAutoAdjustRefreshRateParam, dataLength, null, CompleteRequestDealing);

            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 6.地址：接收卡0B000000 DATA：查找表
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        private void ReadOETable(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // The OE table is the last gamma-area file read before the run line table. The handler
            // builds a length from ShiftUnitNum, LogicalDataGroupNum and the scan type before
            // starting that read.
            PackageRequestReadFile request = TGProtocolParser.ReadOETable(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                        STR_TAG_ReadOETable,
                                        ConstValue.TEMP_OE_FILE,
                                        null,
                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadFile(request);
        }

        /// <summary>
        /// 7.地址：接收卡11000000 DATA：电路拓扑
        /// </summary>
        private void ReadLightPlankFlashTopology(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // First of two topology reads. The handler replaces FlashPTopology with a freshly
            // parsed object while keeping FlashWriteSpeed, then sends the module bus read without
            // checking EndTag.
            PackageRequestReadData request = TGProtocolParser.ReadLightPlankFlashTopology(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                        STR_TAG_ReadLightPlankFlashTopology,
                                        null,
                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        private void ReadLightPlankFlashTopology1(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // Second topology read. Its reply is parsed into the existing FlashPTopology, and the
            // handler chooses between a blank optimization read and the red gamma read by driver
            // chip type.
            PackageRequestReadData request = TGProtocolParser.ReadLightPlankFlashTopology1(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                        STR_TAG_ReadModuleBus,
                                        null,
                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 读取扫描方式的读取
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        private void ReadModuleScanSequence(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // Scan sequence read. The handler rebuilds NewScanABCDCode only when
            // ScanSequenceAdjustEn is false, so a code taken from an irregular cabinet earlier in
            // the chain is kept.
            PackageRequestReadData request = TGProtocolParser.ReadModuleScanSequenceInfo(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                        STR_TAG_ReadModuleScanSequence,
                                        null,
                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }


        /// <summary>
        /// FlashWriteSpeed is saved before the replacement and written back after it. Without that,
        /// the object returned by FlashTopology.LightPlankFlashTopologyByteChangeValue would keep
        /// whatever speed it was built with.
        /// </summary>
        private void LightPlankFlashTopologyByteChangeValue(byte[] bLightPlankFlashTopology)
        {
            float tempFlashWriteSpeed = _scanBdProperty.FlashPTopology.FlashWriteSpeed;
            _scanBdProperty.FlashPTopology = FlashTopology.LightPlankFlashTopologyByteChangeValue(bLightPlankFlashTopology);
            _scanBdProperty.FlashPTopology.FlashWriteSpeed = tempFlashWriteSpeed;
        }

        /// <summary>
        /// 8.地址：接收卡15 190 00 00 DATA：异性屏配置
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        private void ReadIrCabinetConfig(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // Reads the irregular cabinet configuration. This step runs before the module run line
            // read because its handler computes that read's length, and it may set
            // ScanSequenceAdjustEn for the scan sequence step.
            PackageRequestReadData request = TGProtocolParser.ReadScannerIrCabientCfg(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        STR_TAG_ReadIrCabinetConfig,
                                        null,
                                        CompleteRequestDealing);

            _serverProxy.SendRequestReadData(request);
        }
        private void Read2038SBlankOptimizationLevel(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // Used for ICN2038S and SM16237 boards. It shares the blank optimization tag with the
            // 9868A read, so both replies go through the same handler.
            PackageRequestReadData request = TGProtocolParser.Read2038SBlankOptimizationLevel1(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                        STR_TAG_ReadBlankOptimizationLevel,
                                        null,
                                        CompleteRequestDealing);

            _serverProxy.SendRequestReadData(request);
        }
        private void Read9868ABlankOptimizationLevel(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // Used for MY9862A, MY9868A, SM16207S, SM16227 and ICN2038A boards. The level is taken
            // from the reply's first byte divided by four, the same as for the 2038S read.
            PackageRequestReadData request = TGProtocolParser.Read9868ABlankOptimizationLevel1(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                        STR_TAG_ReadBlankOptimizationLevel,
                                        null,
                                        CompleteRequestDealing);

            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// Every outcome of the chain goes through here. When no callback is stored, the result is
        /// dropped without error.
        /// </summary>
        private void InovkeCompletedReadCallBack(CompletedReadScanBdPropInfo info)
        {
            if (_callBack != null)
            {
                _callBack.Invoke(info);
            }
        }

        //回调
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Replies from the chained requests arrive here. The ack code is cast to AckResults,
            // and all three status values go to RequestComplete along with the tag and the
            // package.
            string strTag = e.Request.Tag;

            RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, strTag, e.Request);
        }

        /// <summary>
        /// 完成读取参数
        /// </summary>
        /// <param name="packReslut">数据生成结果</param> 
        /// <param name="commReslut">通信传输结果</param> 
        /// <param name="ackType">应答结果</param>
        /// <param name="strTag">包标志</param>
        /// <param name="recvPackage">接收到的包（包为空时为非法情况）</param>
        private void RequestComplete(PackageResults packageRes, CommResults comRes,
                                        AckResults ackType, string strTag, PackageBase pack)
        {
            try
            {
                // The failure path for a listed tag reports CommunicateError with a null property
                // and ends the chain. ReadCabinetInfo is the one exception. A failed reply whose
                // tag is not in this list gets no follow-up request and no callback from this
                // method, so the caller never hears back.
                if (ackType != AckResults.OK || comRes != CommResults.OK || packageRes != PackageResults.ok)
                {
                    //条件是部分读取是只是参数的读取
                    if (strTag == STR_TAG_ReadScannerParameters
                      || strTag == STR_TAG_ReadModuleRunLine
                      || strTag == STR_TAG_ReadScanBoardRunLineTable
                      || strTag == STR_TAG_ReadRedGammaTable
                      || strTag == STR_TAG_ReadGreenGammaTable
                      || strTag == STR_TAG_ReadBlueGammaTable
                      || strTag == STR_TAG_ReadOETable
                      || strTag == STR_TAG_ReadLightPlankFlashTopology
                      || strTag == STR_TAG_ReadModuleBus
                      || strTag == STR_TAG_ReadIrCabinetConfig
                      || strTag == STR_TAG_ReadDoubleLock
                      || strTag == "ReadScanBoardDelayTime"
                      || strTag == STR_TAG_ReadScannerParametersSc9960Special
                      || strTag == STR_TAG_ReadScannerParametersSc9918Special
                      || strTag == "ReadScanBoardDelayTime"
                      || strTag == "ReadMonitorSwapInfo"
                      || strTag == "ReadCabinetInfo"
                      || strTag == "GetWhiteBrightValue"
                      || strTag == "ReadCorrectThresholdInfo"
                      || strTag == "GetLowGrayPull"
                      || strTag == "GetSoftSpacePull"
                      || strTag == STR_TAG_SpecialRegister
                      || strTag == STR_TAG_ReadGW6808FromRamB
                      || strTag == "Read2055RegValue"
                      || strTag == "Read2065RegValue"
                      || strTag == "Read2200RegValue"
                      || strTag == STR_TAG_ILSChipParamRegister
                      || strTag == STR_TAG_IDecodeChipSpecialRegister
                      || strTag == STR_TAG_IChipAutoAdjustRefreshRateParam
                      || strTag == STR_TAG_ReadBlankOptimizationLevel
                      || strTag == "GetCabinetInfo"
                      || strTag == STR_TAG_ReadModuleScanSequence
                      || strTag == STR_TAG_ISpecialRegister //30H寄存器
                      )
                    {
                        // A failed cabinet info read does not end the chain. CabinetInfo gets a
                        // default object, and the same LS99xx, auto-adjust or finish logic runs as
                        // on success.
                        if (strTag == "ReadCabinetInfo")
                        {
                            _scanBdProperty.CabinetInfo = new CabinetInfomation();
                            
                            // The continuation is built as a lambda because it has to run either
                            // straight away or after the channel data read resolves. It sends at
                            // most one more request, chosen by driver chip type, and reports
                            // Succeed itself only when no such request applies.
                            Action action = () =>
                            {
                                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9918)
                                {
                                    ReadScanner_DMSecond(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                                }
                                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9929 || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9926 || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9930)
                                {
                                    ReadScanner_DMSecond9929(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                                }
                                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9935)
                                {
                                    ReadScanner_DMSecond9935(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                                }
                                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9960)
                                {
                                    ReadScanner_PM(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                                }
                                else if (_scanBdProperty.ChipAutoAdjustRefreshRateParam != null && _scanBdProperty.ChipAutoAdjustRefreshRateParam is IChipAutoAdjustRefreshRateConfig)
                                {
                                    uint regAddr = ((IChipAutoAdjustRefreshRateConfig)_scanBdProperty.ChipAutoAdjustRefreshRateParam).AutoAdjustParamAddress;
                                    int dataLength = ((IChipAutoAdjustRefreshRateConfig)_scanBdProperty.ChipAutoAdjustRefreshRateParam).AutoAdjustParamDataLen;
                                    ReadChipAutoAdjustRefreshRateData(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, regAddr, dataLength);
                                }
                                else
                                {
                                    InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                                }
                            };
                            int channel = 0;
                            // Channel data is read first only when the channel enable word says so
                            // and the count is above zero. The read asks for one byte per eight
                            // channels, rounded up, so 20 channels give 3 bytes.
                            if (GetChannelEnable(_scanBdProperty.StandardLedModuleProp.ChannelEnableData, out channel) && channel > 0)
                            {
                                // The promise never rejects. On a failed channel read it resolves
                                // with null, which is stored as ChannelData before the
                                // continuation runs.
                                ReadScanner_ChipChannel(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, (int)Math.Ceiling(channel / 8.0)).Then((byte[] channelData) =>
                                {
                                    _scanBdProperty.StandardLedModuleProp.ChannelData = channelData;
                                    action();
                                });
                            }
                            else
                            {
                                action();
                            }
                        }
                        else
                        {
                            // Every other listed tag ends the chain here with CommunicateError and
                            // a null property, so the partly filled property is not passed on.
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.CommunicateError, null));
                        }
                    }
                }
                else
                {
                    // On success the handler picks the branch for the reply's tag, stores the
                    // parsed data in _scanBdProperty, and either sends the next request or
                    // reports. Steps that compare EndTag can end a partial read early; the others
                    // send their next request without checking it.
                    if (strTag == STR_TAG_ReadScannerParameters)
                    {
                        // Copies exactly DataLength bytes out of the reply buffer. A buffer
                        // shorter than DataLength makes Array.Copy throw, which the outer catch
                        // turns into ParseDataError.
                        PackageRequestReadData readParamRes = pack as PackageRequestReadData;
                        Byte[] bArrScanBdProperty = new byte[readParamRes.DataLength];
                        Array.Copy(readParamRes.Data, bArrScanBdProperty, bArrScanBdProperty.Length);

                        // Parsing goes into a new object, so a failed FromArray returns
                        // ParseDataError without touching _scanBdProperty; only a fully parsed
                        // result is copied over.
                        ScanBoardProperty scanBdProperty = new ScanBoardProperty();
                        if (!scanBdProperty.FromArray(bArrScanBdProperty))
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));
                            return;
                        }
                        // The chip and decode chip extensions parse the same bytes again for their
                        // own fields. They take the property by ref, so CopyTo uses whatever
                        // object they leave in the local variable.
                        if (scanBdProperty.ChipPropey != null && scanBdProperty.ChipPropey.IsUseNewModule)
                        {
                             scanBdProperty.ChipPropey.FromArray(bArrScanBdProperty, ref scanBdProperty);
                        }
                        if (scanBdProperty.DecodeChipParamExtendProp != null && scanBdProperty.DecodeChipParamExtendProp.IsNewDecodeType)
                        {
                            scanBdProperty.DecodeChipParamExtendProp.FromArray(bArrScanBdProperty, ref scanBdProperty);
                        }
                        // CopyTo moves the parsed values into the shared property that later steps
                        // extend and the callback receives.
                        scanBdProperty.CopyTo(_scanBdProperty);

                        // ReadScanBd200ParasInfo stops at this point; the full and minimum reads
                        // go on to the low-gray values.
                        if (EndTag != strTag)
                        {
                            GetSoftSpacePull(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                        }
                    }
                    else if (strTag == "GetSoftSpacePull")
                    {
                        PackageRequestReadData readParamRes = pack as PackageRequestReadData;
                        Byte[] bArrScanBdProperty = new byte[readParamRes.DataLength];
                        Array.Copy(readParamRes.Data, bArrScanBdProperty, bArrScanBdProperty.Length);
                        // The four low-gray values are read from gamma after ToArray has been
                        // handed the reply bytes.
                        global::LCT.Global.Global.GammaLowParams gamma = new global::LCT.Global.Global.GammaLowParams();
                        gamma.ToArray(bArrScanBdProperty);

                        _scanBdProperty.LowGrayXbitClose = gamma.LowGrayXbitClose;  //  关3Xbit设置大于0.4FS的ABCD低灰打开
                        _scanBdProperty.LowGrayXbitOpen = gamma.LowGrayXbitOpen;//    开3Xbit设置大于0.4FS的ABCD低灰打开
                        _scanBdProperty.LowPayXbitClose = gamma.LowPayXbitClose;//    关3Xbit设置大于0.4FS的ABCD流心打开
                        _scanBdProperty.LowPayXbitOpen = gamma.LowPayXbitOpen;//     开3Xbit设置大于0.4FS的ABCD流心打开
                        GetWhiteBrightValue(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                    }
                    else if (strTag == "GetWhiteBrightValue")
                    {
                        Byte[] bArrScanBdProperty = GetReadData(pack);
                        // Example: a reply starting 0xA7, 0x64 gives WhiteBright 0x64 (100) and
                        // WhiteBrightEx 0xA0 (160), because the lower four bits of byte 0 are
                        // masked off.
                        _scanBdProperty.WhiteBright = bArrScanBdProperty[1];
                        _scanBdProperty.WhiteBrightEx = bArrScanBdProperty[0] & 0xF0;
                        ReadCorrectThresholdInfo(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                    }
                    else if (strTag == "ReadCorrectThresholdInfo")
                    {
                        Byte[] bArrScanBdProperty = GetReadData(pack);
                        // Fixed offsets into the threshold reply: byte 244 holds the correction
                        // state, and bytes 257 to 264 hold the eight-byte high threshold.
                        _scanBdProperty.ScanCorrectParams.SetCorrectionInfoState(bArrScanBdProperty[244]);

                        Byte[] tempCorrect = new Byte[8];
                        Array.Copy(bArrScanBdProperty, 257, tempCorrect, 0, tempCorrect.Length);
                        _scanBdProperty.ScanCorrectParams.SetHighThresholdInfo(tempCorrect);

                        // The paint threshold block starts at byte 332 and its length comes from
                        // the scanner address map, so the reply must reach 332 plus that length.
                        tempCorrect = new Byte[global::LCT.DataManager.TGDataManager.AddressMappingScanner.Scanner_CorrectPaintThresholdValueAddr_length];
                        Array.Copy(bArrScanBdProperty, 332, tempCorrect, 0, tempCorrect.Length);
                        _scanBdProperty.ScanCorrectParams.SetCorrectionPaintThresholdValue(tempCorrect);

                        // Bit 7 of byte 349 is the upload flag, so 0x80 or 0x81 give true and 0x7F
                        // gives false. Byte 357 equal to 0x55 makes IsCloseLcdBacklight false, and
                        // any other value makes it true.
                        _scanBdProperty.AutoHotCorrectLightUpload = (bArrScanBdProperty[349] & 0x80) == 0x80 ? true : false;
                        _scanBdProperty.OpenEMCFunValue1 = bArrScanBdProperty[355]; 
                        _scanBdProperty.OpenEMCFunValue2 = bArrScanBdProperty[356]; //EMC参数之后保存
                        _scanBdProperty.IsCloseLcdBacklight = bArrScanBdProperty[357] == 0x55 ? false : true;

                        // ReadMinScanBdInfo and a full read both continue past this check. The
                        // branches below are tried in order, so a board whose driver chip is
                        // ICND2200, MBI5359 or GW6808 uses its dedicated read even if its
                        // extension also implements one of the register interfaces.
                        if (EndTag != strTag)
                        {
                            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200)
                            {
                                ReadScanBoard2200RegValue(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                            {
                                // The MBI5359 read uses Read5359RegAddress with a fixed length of
                                // 54 bytes and the SpecialRegister tag.
                                PackageRequestReadData sendPack = TGProtocolParser.Read5359RegAddress(_selectedPortName,
                                                                    pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr,
                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                    STR_TAG_SpecialRegister, 54,
                                                                    null,
                                                                    CompleteRequestDealing);
                                _serverProxy.SendRequestReadData(sendPack);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_GW6808)
                            {
                                ReadGW6808ConfigFromRamB(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                            }
                            else if (_scanBdProperty.ChipPropey is ISpecialGroupRegistor)
                            {
                                // For other chips whose extension implements
                                // ISpecialGroupRegistor, the extension supplies both the register
                                // address and the length.
                                int dataLength = ((ISpecialGroupRegistor)_scanBdProperty.ChipPropey).SpecialDataLen;
                                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5850)
                                {
                                    // MBI5850 boards override the interface length with 48 +
                                    // ICNumber * 4 + 4 bytes. For example, ICNumber 16 gives 48 +
                                    // 64 + 4 = 116 bytes.
                                    dataLength = 48 + (_scanBdProperty.ICNumber) * 4 + 4;
                                }
                                uint regAddr = ((ISpecialGroupRegistor)_scanBdProperty.ChipPropey).SpecialRegisterAddr;

                                // The special register address is split into upper and lower 16
                                // bits as in ReadDecodeChipRegistorData, and the ISpecialRegister
                                // tag routes the reply.
                                PackageRequestReadData sendPack = new PackageRequestReadData(_selectedPortName, 0xFE,
                                                                                            pack.DesAddr,
                                                                                            0x01,
                                                                                            pack.PortAddr, pack.ScanBoardAddr,
                                                                                            (ushort)((regAddr >> 16) & 0xFFFF),
                                                                                            (ushort)((regAddr) & 0xFFFF),
                                                                                            0,
                                                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                            STR_TAG_ISpecialRegister, dataLength, null, CompleteRequestDealing);

                                _serverProxy.SendRequestReadData(sendPack);
                            }
                            else if (_scanBdProperty.ChipPropey is ILSChipParamRegistor)
                            {
                                // LS chips read ReadPMDataLen bytes from ReadPMDataRegisterAddr.
                                // The reply goes to ParserLSChipRegistor.
                                int dataLength = ((ILSChipParamRegistor)_scanBdProperty.ChipPropey).ReadPMDataLen;
                                uint regAddr = ((ILSChipParamRegistor)_scanBdProperty.ChipPropey).ReadPMDataRegisterAddr;

                                PackageRequestReadData sendPack = new PackageRequestReadData(_selectedPortName,
                                                0xFE, pack.DesAddr,
                                                0x01, pack.PortAddr,
                                                pack.ScanBoardAddr,
                                                (ushort)((regAddr >> 16) & 0xFFFF),
                                                (ushort)((regAddr) & 0xFFFF),
                                                0,
                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                STR_TAG_ILSChipParamRegister, dataLength, null, CompleteRequestDealing);

                                _serverProxy.SendRequestReadData(sendPack);
                            }
                            else if (EndTag != strTag)
                            {
                                //获取解码芯片的寄存器数据
                                if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
                                {
                                    int dataLength = ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).SpecialDataLen;
                                    uint regAddr = ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).SpecialRegisterAddr;
                                    ReadDecodeChipRegistorData(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, regAddr, dataLength);
                                }
                                else
                                {
                                    // With no decode chip interface, the chain goes straight to
                                    // the irregular cabinet read.
                                    ReadIrCabinetConfig(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                                }
                            }
                            else
                            {
                                InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                            }
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                        }
                    }
                    else if (strTag == STR_TAG_ReadGW6808FromRamB)
                    {
                        byte[] data = null;
                        int dataLength = 0;
                        // ParseScanner_MutiChipRamB unpacks the RAM B reply. The dataLength
                        // variable is reused below as the decode chip read length.
                        TGProtocolParser.ParseScanner_MutiChipRamB((PackageRequestReadData)pack, out data, out dataLength);
                        // GetGW6808Config leaves the data unused unless the extension is a GW6808
                        // property.
                        GetGW6808Config(data);
                        if (EndTag != strTag)
                        {
                            //获取解码芯片的寄存器数据
                            if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
                            {
                                dataLength = ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).SpecialDataLen;
                                uint regAddr = ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).SpecialRegisterAddr;
                                ReadDecodeChipRegistorData(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, regAddr, dataLength);
                            }
                            else
                            {
                                ReadIrCabinetConfig(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                            }
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                        }
                    }
                    else if (strTag == STR_TAG_ISpecialRegister)
                    {
                        // Each chip register handler ends the same way: it reads decode chip
                        // registers when the decode extension supports them and otherwise goes to
                        // the irregular cabinet step, unless EndTag names this tag.
                        ParserSpecialGroupRegistor(_scanBdProperty, pack);
                        if (EndTag != strTag)
                        {
                            //获取解码芯片的寄存器数据
                            if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
                            {
                                int dataLength = ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).SpecialDataLen;
                                uint regAddr = ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).SpecialRegisterAddr;
                                ReadDecodeChipRegistorData(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, regAddr, dataLength);
                            }
                            else
                            {
                                ReadIrCabinetConfig(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                            }

                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                        }
                    }
                    else if (strTag == STR_TAG_ILSChipParamRegister)
                    {
                        // Besides filling the chip extension, the LS chip parser refreshes
                        // board-level fields from the PM data through RefreshScanBoardProperty.
                        ParserLSChipRegistor(_scanBdProperty, pack);
                        if (EndTag != strTag)
                        {
                            //获取解码芯片的寄存器数据
                            if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
                            {
                                int dataLength = ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).SpecialDataLen;
                                uint regAddr = ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).SpecialRegisterAddr;
                                ReadDecodeChipRegistorData(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, regAddr, dataLength);
                            }
                            else
                            {
                                ReadIrCabinetConfig(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                            }
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                        }
                    }
                    else if (strTag == STR_TAG_IDecodeChipSpecialRegister)
                    {
                        // The decode chip reply is the last register step. After it, the chain
                        // joins the common path at the irregular cabinet read.
                        ParserDecodeChipSpecialRegistor(_scanBdProperty, pack);
                        if (EndTag != strTag)
                        {
                            ReadIrCabinetConfig(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                        }
                    }
                    else if (strTag == STR_TAG_SpecialRegister)
                    {
                        PackageRequestReadData readParamRes = pack as PackageRequestReadData;
                        Byte[] bArrScanBdProperty = new byte[readParamRes.DataLength];
                        Array.Copy(readParamRes.Data, bArrScanBdProperty, bArrScanBdProperty.Length);

                        // The 5359 config is built from the current property and chip extension.
                        // After FromBytes, both of its results are copied back, so the board-level
                        // and chip-level fields receive the parsed register values.
                        ChipMBI5359RegistorConfig config5359 = new ChipMBI5359RegistorConfig(_scanBdProperty.ChipPropey as Chip5359RGBExtendProperty, _scanBdProperty);
                        config5359.FromBytes(bArrScanBdProperty);
                        config5359.ScanBdPrpperty.CopyTo(_scanBdProperty);
                        config5359.ExtendProperty.CopyTo(_scanBdProperty.ChipPropey);

                        if (EndTag != strTag)
                        {
                            //获取解码芯片的寄存器数据
                            if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
                            {
                                int dataLength = ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).SpecialDataLen;
                                uint regAddr = ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).SpecialRegisterAddr;
                                ReadDecodeChipRegistorData(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, regAddr, dataLength);
                            }
                            else
                            {
                                ReadIrCabinetConfig(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                            }
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                        }
                    }
                    else if (strTag == "Read2055RegValue")
                    {
                        PackageRequestReadData readParamRes = pack as PackageRequestReadData;
                        Byte[] bArrScanBdProperty = new byte[readParamRes.DataLength];
                        Array.Copy(readParamRes.Data, bArrScanBdProperty, bArrScanBdProperty.Length);
                        // Parse2055RegToUshort writes into the chip extension and creates a 2055
                        // extension if none exists yet.
                        Parse2055RegToUshort(bArrScanBdProperty);

                        if (EndTag != strTag)
                        {
                            //获取解码芯片的寄存器数据
                            if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
                            {
                                int dataLength = ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).SpecialDataLen;
                                uint regAddr = ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).SpecialRegisterAddr;
                                ReadDecodeChipRegistorData(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, regAddr, dataLength);
                            }
                            else
                            {
                                ReadIrCabinetConfig(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                            }
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                        }
                    }
                    else if (strTag == "Read2065RegValue")
                    {
                        PackageRequestReadData readParamRes = pack as PackageRequestReadData;
                        Byte[] bArrScanBdProperty = new byte[readParamRes.DataLength];
                        Array.Copy(readParamRes.Data, bArrScanBdProperty, bArrScanBdProperty.Length);
                        // The 2065 parser restores the red channel's earlier advanced mode flag on
                        // all four colours after its conversion step.
                        Parse2065RegToUshort(bArrScanBdProperty);
                        if (EndTag != strTag)
                        {
                            //获取解码芯片的寄存器数据
                            if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
                            {
                                int dataLength = ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).SpecialDataLen;
                                uint regAddr = ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).SpecialRegisterAddr;
                                ReadDecodeChipRegistorData(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, regAddr, dataLength);
                            }
                            else
                            {
                                ReadIrCabinetConfig(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                            }
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                        }
                    }
                    else if (strTag == "Read2200RegValue")
                    {
                        // The whole reply is kept as the register list without any decoding.
                        PackageRequestReadData readParamRes = pack as PackageRequestReadData;
                        Byte[] bArrScanBdProperty = new byte[readParamRes.DataLength];
                        Array.Copy(readParamRes.Data, bArrScanBdProperty, bArrScanBdProperty.Length);

                        ((Chip2200ExtendProperty)_scanBdProperty.ChipPropey).RegisterList= bArrScanBdProperty;

                        if (EndTag != strTag)
                        {
                            //获取解码芯片的寄存器数据
                            if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
                            {
                                int dataLength = ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).SpecialDataLen;
                                uint regAddr = ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).SpecialRegisterAddr;
                                ReadDecodeChipRegistorData(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, regAddr, dataLength);
                            }
                            else
                            {
                                ReadIrCabinetConfig(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                            }
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                        }
                    }
                    else if (strTag == STR_TAG_ReadModuleRunLine)
                    {
                        PackageRequestReadData readParamRes = pack as PackageRequestReadData;
                        Byte[] bArrScanBdProperty = new byte[readParamRes.DataLength];
                        Array.Copy(readParamRes.Data, bArrScanBdProperty, bArrScanBdProperty.Length);

                        // These bytes are stored on StandardLedModuleProp, separate from the
                        // PointTableData that the run line table step later sets on the property
                        // itself.
                        _scanBdProperty.StandardLedModuleProp.PointTableData = bArrScanBdProperty;
                        if (EndTag != strTag)
                        {
                            ReadModuleScanSequence(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                        }
                    }
                    else if (strTag == STR_TAG_ReadModuleScanSequence)
                    {
                        PackageRequestReadData readParamRes = pack as PackageRequestReadData;
                        Byte[] bArrScanBdProperty = new byte[readParamRes.DataLength];
                        Array.Copy(readParamRes.Data, bArrScanBdProperty, bArrScanBdProperty.Length);
                        // When an irregular cabinet supplied the scan code, ScanSequenceAdjustEn
                        // is already true and this recomputation is skipped.
                        if (!_scanBdProperty.ScanSequenceAdjustEn)
                        {
                            // If the first point in the read sequence is not valid for the
                            // module's scan type, NewScanABCDCode becomes a copy of ScanABCDCode
                            // in a zero-filled array of MaxValue.MAX_SCAN_NEW bytes. Otherwise it
                            // is derived from the point list in the reply.
                            bool firstPointPosInScanIsValid = CommonCaculator.FirstPointPosInScanIsValid(bArrScanBdProperty, _scanBdProperty.StandardLedModuleProp.ScanType);
                            if (!firstPointPosInScanIsValid)
                            {
                                _scanBdProperty.ScanSequenceAdjustEn = false;
                                _scanBdProperty.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
                                Array.Copy(_scanBdProperty.StandardLedModuleProp.ScanABCDCode, _scanBdProperty.StandardLedModuleProp.NewScanABCDCode, _scanBdProperty.StandardLedModuleProp.ScanABCDCode.Length);
                            }
                            else
                            {
                                _scanBdProperty.StandardLedModuleProp.NewScanABCDCode = CommonCaculator.GetNewScanABCDCodeFromPointList(_scanBdProperty.StandardLedModuleProp, bArrScanBdProperty);
                            }
                        }
                        if (EndTag != strTag)
                        {
                            ReadLightPlankFlashTopology(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                        }
                    }
                    else if (strTag == STR_TAG_ReadLightPlankFlashTopology)
                    {
                        PackageRequestReadData readParamRes = pack as PackageRequestReadData;
                        Byte[] bArrScanBdProperty = new byte[readParamRes.DataLength];
                        Array.Copy(readParamRes.Data, bArrScanBdProperty, bArrScanBdProperty.Length);

                        LightPlankFlashTopologyByteChangeValue(bArrScanBdProperty);

                        ReadLightPlankFlashTopology1(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                    }
                    else if (strTag == STR_TAG_ReadModuleBus)
                    {
                        PackageRequestReadData readParamRes = pack as PackageRequestReadData;
                        Byte[] bArrScanBdProperty = new byte[readParamRes.DataLength];
                        Array.Copy(readParamRes.Data, bArrScanBdProperty, bArrScanBdProperty.Length);
                        FlashTopology.FlashTopologyValuePrase1(bArrScanBdProperty, _scanBdProperty.FlashPTopology);
                        // ICN2038S and SM16237 go to the 2038S level read, the five chip types
                        // below go to the 9868A read, and all others go straight to the red gamma
                        // table.
                        if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICN2038S || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SM16237)
                        {
                            Read2038SBlankOptimizationLevel(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                        }
                        else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9862A 
                            || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9868A
                            || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SM16207S
                            || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SM16227
                            || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICN2038A)
                        {
                            Read9868ABlankOptimizationLevel(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                        }
                        else
                        {
                            ReadRedGammaTable(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                        }
                    }
                    else if (strTag == STR_TAG_ReadBlankOptimizationLevel)
                    {
                        PackageRequestReadData readParamRes = pack as PackageRequestReadData;
                        if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICN2038S || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SM16237)
                        {
                            // The level is the first reply byte divided by four with integer
                            // division, so 13 gives 3. For other chip types BlankOptimizationLevel
                            // keeps its earlier value.
                            _scanBdProperty.BlankOptimizationLevel = (byte)(readParamRes.Data[0] / 4);
                        }
                        else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9862A 
                            || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9868A
                            || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SM16207S
                            || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SM16227
                            || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICN2038A)
                        {
                            _scanBdProperty.BlankOptimizationLevel = (byte)(readParamRes.Data[0] / 4);
                        }
                        ReadRedGammaTable(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                    }
                    else if (strTag == STR_TAG_ReadRedGammaTable)
                    {
                        string strFilePath = string.Empty;
                        
                        // The parser returns a file path, and the table is loaded from that file.
                        // FileShare.ReadWrite lets the open succeed while another handle has the
                        // file open for writing.
                        TGProtocolParser.ParseRedGammaTable((PackageRequestReadFile)pack, out strFilePath);
                        if (File.Exists(strFilePath))
                        {
                            try
                            {
                                using (FileStream hFile = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                {
                                    byte[] FileBytee = new byte[hFile.Length];
                                    hFile.Read(FileBytee, 0, (int)hFile.Length);
                                    _scanBdProperty.RedGammaTable = FileBytee;
                                }
                            }
                            catch
                            {
                                InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));
                                return;
                            }
                        }
                        else
                        {
                            // A missing red gamma file ends the chain with ParseDataError and a
                            // null property, even for ReadMinScanBdInfo, whose last step this is.
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));
                            return;
                        }

                        if (EndTag != strTag)
                        {
                            ReadGreenGammaTable(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                        }
                    }
                    else if (strTag == STR_TAG_ReadGreenGammaTable)
                    {
                        string strFilePath = string.Empty;
                        TGProtocolParser.ParseGreenGammaTable((PackageRequestReadFile)pack, out strFilePath);
                        // When the green file is missing, GreenGammaTable keeps its earlier value
                        // and the chain goes on to blue without an error; the blue step behaves
                        // the same way.
                        if (File.Exists(strFilePath))
                        {
                            try
                            {
                                using (FileStream hFile = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                {
                                    byte[] FileBytee = new byte[hFile.Length];
                                    hFile.Read(FileBytee, 0, (int)hFile.Length);
                                    _scanBdProperty.GreenGammaTable = FileBytee;
                                }
                            }
                            catch
                            {
                                InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));
                                return;
                            }

                        }
                        if (EndTag != strTag)
                        {
                            ReadBlueGammaTable(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                        }
                    }
                    else if (strTag == STR_TAG_ReadBlueGammaTable)
                    {
                        string strFilePath = string.Empty;
                        TGProtocolParser.ParseBlueGammaTable((PackageRequestReadFile)pack, out strFilePath);
                        if (File.Exists(strFilePath))
                        {
                            try
                            {
                                using (FileStream hFile = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                {
                                    byte[] FileBytee = new byte[hFile.Length];
                                    hFile.Read(FileBytee, 0, (int)hFile.Length);
                                    _scanBdProperty.BlueGammaTable = FileBytee;
                                }
                            }
                            catch
                            {
                                InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));
                                return;
                            }
                        }
                        if (EndTag != strTag)
                        {
                            ReadOETable(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                        }
                    }
                    else if (strTag == STR_TAG_ReadOETable)
                    {
                        string strFilePath = string.Empty;
                        TGProtocolParser.ParseOETable((PackageRequestReadFile)pack, out strFilePath);
                        if (File.Exists(strFilePath))
                        {
                            try
                            {
                                using (FileStream hFile = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                {
                                    byte[] FileBytee = new byte[hFile.Length];
                                    hFile.Read(FileBytee, 0, (int)hFile.Length);
                                    _scanBdProperty.OEData = FileBytee;
                                }
                                // The EndTag check and the next send sit inside the try, so a
                                // throw while sending the run line table read is reported as
                                // ParseDataError by this catch rather than the outer one.
                                if (EndTag != strTag)
                                {
                                    // Example: ShiftUnitNum 16, LogicalDataGroupNum 4 and a scan
                                    // type whose byte value is 16 give 16 * 4 * 16 * 2 = 2048,
                                    // which is passed as the readLength argument.
                                    int tableLen = _scanBdProperty.ShiftUnitNum * _scanBdProperty.LogicalDataGroupNum * (byte)_scanBdProperty.StandardLedModuleProp.ScanType * 2;
                                    ReadScanBoardRunLineTable(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, tableLen);
                                }
                                else
                                {
                                    InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                                }
                            }
                            catch
                            {
                                InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));
                                return;
                            }
                        }
                        else
                        {
                            // A missing OE file reports ParseDataError together with the partly
                            // filled property; the other missing-file cases pass null.
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, _scanBdProperty));
                        }
                    }
                    else if (strTag == STR_TAG_ReadScanBoardRunLineTable)
                    {
                        string strFilePath = string.Empty;
                        TGProtocolParser.ParseScanBoardRunLineTable((PackageRequestReadFile)pack, out strFilePath);
                        // A missing run line table file ends the chain with ParseDataError and a
                        // null property. After this step the chain moves on to short data reads.
                        if (File.Exists(strFilePath))
                        {
                            try
                            {
                                using (FileStream hFile = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                {
                                    byte[] FileBytee = new byte[hFile.Length];
                                    hFile.Read(FileBytee, 0, (int)hFile.Length);
                                    _scanBdProperty.PointTableData = FileBytee;
                                }
                                if (EndTag != strTag)
                                {
                                    ReadScanBoardDoubleLock(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                                }
                                else
                                {
                                    InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                                }
                            }
                            catch
                            {
                                InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));
                                return;
                            }
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));
                            return;
                        }
                    }
                    else if (strTag == STR_TAG_ReadScannerParametersSc9918Special)
                    {
                        byte[] data = null;
                        int dataLength = 0;
                        // Only these five chip types get PmData filled. LS9918 data is copied, but
                        // SaveLS99XXChipConfig recalculates only LS9929, LS9935, LS9926 and
                        // LS9930. The parsed data must fit into PmData, or Array.Copy throws.
                        if (TGProtocolParser.ParseScanner_DMSecond((PackageRequestReadData)pack, out data, out dataLength))
                        {
                            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9918)
                            {
                                Array.Copy(data, _scanBdProperty.LS9918Data.PmData, data.Length);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9929)
                            {
                                Array.Copy(data, _scanBdProperty.LS9929Data.PmData, data.Length);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9935)
                            {
                                Array.Copy(data, _scanBdProperty.LS9935Data.PmData, data.Length);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9926)
                            {
                                Array.Copy(data, _scanBdProperty.LS9926Data.PmData, data.Length);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9930)
                            {
                                Array.Copy(data, _scanBdProperty.LS9930Data.PmData, data.Length);
                            }
                            // Runs after the copy so the recalculation sees the fresh PM data. Its
                            // exceptions are logged inside it, and the read still reports Succeed.
                            SaveLS99XXChipConfig(ref _scanBdProperty);
                        }
                        else
                        {
                            // If parsing fails, PmData is left as it was and the read reports
                            // ParseDataError.
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));
                            return;
                        }
                        // Once parsing works, any chip type reaches Succeed here, including one
                        // outside the five handled above.
                        InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                    }
                    else if (strTag == STR_TAG_ReadDoubleLock)
                    {
                        int data = 0;
                        TGProtocolParser.ParseScannerDoubleLock((PackageRequestReadData)pack, out data);
                        // Bits 4 to 6 hold the valid field, bits 2 and 3 the position, and bits 0
                        // and 1 the phase. Example: 0x5E gives valid 5, position 3 and phase 2, so
                        // IsStartDoubleLock becomes true; any valid value other than 5 turns it
                        // off.
                        int valid = (data & 0x70) >> 4;
                        int pos = (data & 0x0C) >> 2;
                        int phrs = (data & 0x03);
                        if (valid == 5)
                        {
                            _scanBdProperty.IsStartDoubleLock = true;
                        }
                        else
                        {
                            _scanBdProperty.IsStartDoubleLock = false;
                        }
                        _scanBdProperty.CurrentPosition = pos;
                        _scanBdProperty.CurrentPhase = phrs;
                        // The delay time read follows without an EndTag check.
                        ReadScanBoardDelayTime(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                    }
                    else if (strTag == "ReadScanBoardDelayTime")
                    {
                        int delayTime = 0;
                        TGProtocolParser.Parse2038SDelayTime((PackageRequestReadData)pack, out delayTime);
                        if(_scanBdProperty.ChipPropey is ChipICN2038SExtendProperty)
                        {
                            ((ChipICN2038SExtendProperty)_scanBdProperty.ChipPropey).RDelayTime = delayTime;
                        }
                        // The swap info read asks for 68 bytes. Its tag is a literal string that
                        // the handler below must match exactly.
                        PackageRequestReadData request = TGProtocolParser.ReadMonitorDataSwapInfo(_selectedPortName,
                                                        pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr,
                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                        "ReadMonitorSwapInfo", 68,
                                                        null,
                                                        CompleteRequestDealing);

                        _serverProxy.SendRequestReadData(request);
                    }
                    else if (strTag == "ReadMonitorSwapInfo")
                    {
                        bool isValid = false;
                        byte[] groupswapInfo = null;
                        TGProtocolParser.ParseMonitorDataSwapInfo((PackageRequestReadData)pack, out isValid, out groupswapInfo);
                        _scanBdProperty.MonitorGroupSwapEnable = isValid;
                        _scanBdProperty.MonitorGroupSwapInfo = groupswapInfo;
                        // The single byte 0xA5 is written through WriteSaveCabinetInfo under the
                        // tag "GetCabinetInfo". Only a successful write leads on to the cabinet
                        // info read.
                        byte[] data = new byte[1] { 0xA5 };
                        PackageRequestWriteData request = TGProtocolParser.WriteSaveCabinetInfo(_selectedPortName,
                                                            pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr,
                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                            "GetCabinetInfo", false, data,
                                                            null,
                                                            CompleteRequestDealing);
                        _serverProxy.SendRequestWriteData(request);
                    }
                    else if (strTag == "GetCabinetInfo")
                    {
                        // This step is reached only when the write succeeded. A failed write is in
                        // the failure list and ends the chain with CommunicateError.
                        PackageRequestReadData request = TGProtocolParser.ReadCabinetInfo(_selectedPortName,
                                                         pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr,
                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                         "ReadCabinetInfo",
                                                         null,
                                                         CompleteRequestDealing);
                        _serverProxy.SendRequestReadData(request);
                    }
                    else if (strTag == STR_TAG_ReadScannerParametersSc9960Special)
                    {
                        byte[] data = null;
                        int dataLength = 0;
                        // The LS9960 PM data is copied without a SaveLS99XXChipConfig step. A
                        // parse failure reports ParseDataError.
                        if (TGProtocolParser.ParseScanner_DMPM((PackageRequestReadData)pack, out data, out dataLength))
                        {
                            // The LS9960 reply ends its chain; nothing is sent after the copy.
                            Array.Copy(data, _scanBdProperty.LS9960Data.PmData, data.Length);
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));
                            return;
                        }
                        InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                    }
                    else if (strTag == STR_TAG_IChipAutoAdjustRefreshRateParam)
                    {
                        ParserChipAutoRefreshRataParam(_scanBdProperty, pack);
                        // The auto-adjust reply is the final step for boards with that config and
                        // no LS99xx chip.
                        InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                    }
                    else if (strTag == "ReadCabinetInfo")
                    {
                        byte[] cabinetData;
                        TGProtocolParser.ParseCabinetInfo((PackageRequestReadData)pack, out cabinetData);
                        // GettCabinetInfo returns a default object unless the reply holds exactly
                        // 16 bytes.
                        _scanBdProperty.CabinetInfo = GettCabinetInfo(cabinetData);

                        // This lambda and the one on the failure path decide how the chain
                        // finishes. Both must list the same chip types for a failed cabinet read
                        // to finish the same way as a successful one.
                        Action action = () =>
                        {
                            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9918)
                            {
                                ReadScanner_DMSecond(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9929 || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9926 || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9930)
                            {
                                ReadScanner_DMSecond9929(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9935)
                            {
                                ReadScanner_DMSecond9935(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9960)
                            {
                                ReadScanner_PM(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                            }
                            else if (_scanBdProperty.ChipAutoAdjustRefreshRateParam != null && _scanBdProperty.ChipAutoAdjustRefreshRateParam is IChipAutoAdjustRefreshRateConfig)
                            {
                                uint regAddr = ((IChipAutoAdjustRefreshRateConfig)_scanBdProperty.ChipAutoAdjustRefreshRateParam).AutoAdjustParamAddress;
                                int dataLength = ((IChipAutoAdjustRefreshRateConfig)_scanBdProperty.ChipAutoAdjustRefreshRateParam).AutoAdjustParamDataLen;
                                ReadChipAutoAdjustRefreshRateData(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, regAddr, dataLength);
                            }
                            else
                            {
                                InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));
                            }
                        };
                        int channel = 0;
                        // Example: ChannelEnableData starting 0x14, 0x50 gives the word 0x5014 on
                        // a little-endian host, so channel reading is enabled with 20 channels and
                        // 3 bytes are requested.
                        if (GetChannelEnable(_scanBdProperty.StandardLedModuleProp.ChannelEnableData, out channel) && channel > 0)
                        {
                            ReadScanner_ChipChannel(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, (int)Math.Ceiling(channel / 8.0)).Then((byte[] channelData) =>
                            {
                                _scanBdProperty.StandardLedModuleProp.ChannelData = channelData;
                                action();
                            });
                        }
                        else
                        {
                            action();
                        }
                    }
                    else if (strTag == "ReadScannerRT5958TinyLineFeed")
                    {
                        // The two RT5958 handlers store the first parsed byte, then neither send a
                        // further request nor call back.
                        byte[] tinyLineFeedMoment;
                        int dataLength;
                        TGProtocolParser.ParseScannerRT5958TinyLineFeed(pack as PackageRequestReadData, out tinyLineFeedMoment, out dataLength);
                        _scanBdProperty.TinyLineFeedMoment = tinyLineFeedMoment[0];
                    }
                    else if (strTag == "ReadScannerRT5958TinyAfterglow")
                    {
                        byte[] tinyAfterglowMoment;
                        int dataLength;
                        TGProtocolParser.ParseScannerRT5958TinyAfterglow(pack as PackageRequestReadData, out tinyAfterglowMoment, out dataLength);
                        _scanBdProperty.TinyAfterglowMoment = tinyAfterglowMoment[0];
                    }
                    else if (strTag == STR_TAG_ReadIrCabinetConfig)
                    {
                        // The reply bytes go to CustomTransform.LoadIrCabinetPropFromData. It
                        // reports success through its return value and the parsed cabinet through
                        // irProp.
                        PackageRequestReadData readParamRes = pack as PackageRequestReadData;
                        Byte[] bArrScanBdProperty = new byte[readParamRes.DataLength];
                        Array.Copy(readParamRes.Data, bArrScanBdProperty, bArrScanBdProperty.Length);

                        IrRegularCabinetProperty irProp = null;

                        // A failed load is only logged when the board is irregular in Custom mode.
                        // In every other case the code below runs with whatever irProp the loader
                        // produced, which may be null.
                        if (!CustomTransform.LoadIrCabinetPropFromData(bArrScanBdProperty, out irProp)
                            && _scanBdProperty.IsIrRegular && _scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.Custom)
                        {
                            SystemLogCtrl.Error("LoadIrCabinetPropFromData fail.");
                        }
                        else
                        {
                            if (irProp != null && irProp.ModuleListInCabinet != null)
                            {
                                foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet module in irProp.ModuleListInCabinet)
                                {
                                    // Each module in the cabinet takes the board's driver chip
                                    // type, parsed back from its chip code text.
                                    module.ModuleProperty.DriverChipType = Common.ChipTypeHelper.Parse(_scanBdProperty.StandardLedModuleProp.DriverChipType.ChipCode.ToString());
                                }
                            }

                            _scanBdProperty.IrCabinetProp = irProp;
                            // ScanSequenceAdjustEn is cleared first and set only when the cabinet
                            // has at least one module with properties. In that case the first
                            // module's NewScanABCDCode becomes the board's, and the scan sequence
                            // step later leaves it alone.
                            _scanBdProperty.ScanSequenceAdjustEn = false;
                            if (_scanBdProperty.IrCabinetProp != null
                                    && _scanBdProperty.IrCabinetProp.ModuleListInCabinet != null
                                    && _scanBdProperty.IrCabinetProp.ModuleListInCabinet.Count > 0
                                    && _scanBdProperty.IrCabinetProp.ModuleListInCabinet[0].ModuleProperty != null)
                            {
                                _scanBdProperty.ScanSequenceAdjustEn = true;
                                _scanBdProperty.StandardLedModuleProp.NewScanABCDCode = _scanBdProperty.IrCabinetProp.ModuleListInCabinet[0].ModuleProperty.NewScanABCDCode;
                                // On ICN2065 boards, every module is set to ICN2065 when the first
                                // module reports another chip type.
                                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065
                                    && _scanBdProperty.IrCabinetProp.ModuleListInCabinet[0].ModuleProperty.DriverChipType != ChipType.Chip_ICN2065)
                                {
                                    for (int i = 0; i < _scanBdProperty.IrCabinetProp.ModuleListInCabinet.Count; i++)
                                    {
                                        _scanBdProperty.IrCabinetProp.ModuleListInCabinet[i].ModuleProperty.DriverChipType = ChipType.Chip_ICN2065;
                                    }
                                }
                            }
                            // Non-irregular boards and the Waveguide and Hole modes drop the
                            // cabinet property again. ScanSequenceAdjustEn and NewScanABCDCode set
                            // above stay as they are.
                            if (!_scanBdProperty.IsIrRegular
                                || _scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.Waveguide
                                || _scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.Hole)
                            {
                                _scanBdProperty.IrCabinetProp = null;
                            }
                        }

                        // The read uses two bytes per table point, so 1024 points give a 2048-byte
                        // read. This step runs whether or not the cabinet data loaded.
                        int tableLen = _scanBdProperty.StandardLedModuleProp.TotalPointInTable * 2;
                        ReadModuleRunLine(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, tableLen);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in a handler, such as a short reply, a failed cast or a failed
                // send, is logged and ends the chain with ParseDataError and a null property.
                SystemLogCtrl.Error("ScannerPropertyReader:jdoe:回调中出现异常" + ex.ToString());
                InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));
            }

        }

        /// <summary>
        /// Makes the same DataLength copy as the inline versions. It assumes pack is a
        /// PackageRequestReadData; otherwise the null result throws inside the caller's try.
        /// </summary>
        private byte[] GetReadData(PackageBase pack)
        {
            PackageRequestReadData readParamRes = pack as PackageRequestReadData;
            Byte[] bArrScanBdProperty = new byte[readParamRes.DataLength];
            Array.Copy(readParamRes.Data, bArrScanBdProperty, bArrScanBdProperty.Length);
            return bArrScanBdProperty;
        }

        /// <summary>
        /// Does nothing when the reply is not a read-data package or the extension lacks the
        /// interface. The whole Data buffer is passed on, not a DataLength copy, and the caller
        /// passes _scanBdProperty, so the parameter and the field are the same object.
        /// </summary>
        private void ParserSpecialGroupRegistor(ScanBoardProperty scanBdProperty, PackageBase pack)
        {
            if (!(pack is PackageRequestReadData))
            {
                return;
            }
            byte[] data = ((PackageRequestReadData)pack).Data;
            if (_scanBdProperty.ChipPropey is ISpecialGroupRegistor)
            {
                ((ISpecialGroupRegistor)_scanBdProperty.ChipPropey).FromSpecialGroupBytes(data);
            }
        }

        /// <summary>
        /// Follows the same pattern for the decode chip extension, handing the whole Data buffer to
        /// FromDecodeChipSpecialGroupBytes.
        /// </summary>
        private void ParserDecodeChipSpecialRegistor(ScanBoardProperty scanBdProperty, PackageBase pack)
        {
            if (!(pack is PackageRequestReadData))
            {
                return;
            }
            byte[] data = ((PackageRequestReadData)pack).Data;
            if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
            {
                ((IDecodeChipSpecialRegistor)_scanBdProperty.DecodeChipParamExtendProp).FromDecodeChipSpecialGroupBytes(data);
            }
        }

        /// <summary>
        /// Unlike the other two parsers, this one uses the parameter for the decode type and for
        /// RefreshScanBoardProperty. A replacement made through that ref would change only the
        /// local parameter, not the field.
        /// </summary>
        private void ParserLSChipRegistor(ScanBoardProperty scanBdProperty, PackageBase pack)
        {
            if (!(pack is PackageRequestReadData))
            {
                return;
            }
            byte[] data = ((PackageRequestReadData)pack).Data;
            if (_scanBdProperty.ChipPropey is ILSChipParamRegistor)
            {
                ((ILSChipParamRegistor)_scanBdProperty.ChipPropey).FromLSChipPMDataBytes(data, scanBdProperty.StandardLedModuleProp.DecType);
                ((ILSChipParamRegistor)_scanBdProperty.ChipPropey).RefreshScanBoardProperty(ref scanBdProperty);
            }
        }

        /// <summary>
        /// 芯片自动调新参数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="pack"></param>
        private void ParserChipAutoRefreshRataParam(ScanBoardProperty scanBdProperty, PackageBase pack)
        {
            // Checks the parameter's auto-adjust config and hands the whole Data buffer to
            // FromAutoAdjustParamBytes.
            if (!(pack is PackageRequestReadData))
            {
                return;
            }
            byte[] data = ((PackageRequestReadData)pack).Data;
            if (scanBdProperty.ChipAutoAdjustRefreshRateParam != null && scanBdProperty.ChipAutoAdjustRefreshRateParam is IChipAutoAdjustRefreshRateConfig)
            {
                ((IChipAutoAdjustRefreshRateConfig)scanBdProperty.ChipAutoAdjustRefreshRateParam).FromAutoAdjustParamBytes(data);
            }
        }

        /// <summary>
        /// 由于LS99XX芯片的读取流程不定  只能在这里添加，添加后无法显示的问题需要通知生产修改LC099STC.dll
        /// </summary>
        /// <param name="_scanBdProperty"></param>
        private void SaveLS99XXChipConfig(ref ScanBoardProperty _scanBdProperty)
        {
            // The ref parameter shares the field's name and is passed the field itself, so a null
            // property simply returns without recalculating.
            if (_scanBdProperty == null)
            {
                return;
            }
            try
            {
                // Each supported chip follows the same order: clone the stored data into its
                // calculator, read parameters for the module's decode type, update the port phase
                // from PhysicalDataGroupNum, initialise, update parameters, copy the red gamma
                // table in, and copy the result back.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9929)
                {
                    LS9929SpecialParamterCaculate caculate = new LS9929SpecialParamterCaculate();
                    caculate.ls9929Data = (Common.LS9929Data)_scanBdProperty.LS9929Data.Clone();

                    Common.DecodeType decType = _scanBdProperty.StandardLedModuleProp.DecType;
                    // ReadParamaters gets false and the board's decode type. UpdateParamaters runs
                    // with true only after Initailize(false). The same flags are used for all four
                    // chips.
                    caculate.ReadParamaters(false, decType);
                    caculate.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);

                    caculate.Initailize(false);
                    caculate.UpdateParamaters(true);

                    // The red gamma table from earlier in the chain is copied into GameTable. A
                    // null table, or one longer than GameTable, throws, and the catch below only
                    // logs it.
                    Array.Copy(_scanBdProperty.RedGammaTable, caculate.ls9929Data.GameTable, _scanBdProperty.RedGammaTable.Length);

                    caculate.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9935)
                {
                    LS9935SpecialParamterCaculate caculate = new LS9935SpecialParamterCaculate();
                    caculate.ls9935Data = (Common.LS9935Data)_scanBdProperty.LS9935Data.Clone();

                    Common.DecodeType decType = _scanBdProperty.StandardLedModuleProp.DecType;
                    caculate.ReadParamaters(false, decType);
                    caculate.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);

                    caculate.Initailize(false);
                    caculate.UpdateParamaters(true);

                    Array.Copy(_scanBdProperty.RedGammaTable, caculate.ls9935Data.GameTable, _scanBdProperty.RedGammaTable.Length);

                    caculate.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9926)
                {
                    LS9926SpecialParamterCaculate caculate = new LS9926SpecialParamterCaculate();
                    caculate.ls9926Data = (Common.LS9926Data)_scanBdProperty.LS9926Data.Clone();

                    Common.DecodeType decType = _scanBdProperty.StandardLedModuleProp.DecType;
                    caculate.ReadParamaters(false, decType);
                    caculate.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);

                    caculate.Initailize(false);
                    caculate.UpdateParamaters(true);

                    Array.Copy(_scanBdProperty.RedGammaTable, caculate.ls9926Data.GameTable, _scanBdProperty.RedGammaTable.Length);

                    caculate.ls9926Data.CopyTo(_scanBdProperty.LS9926Data);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_LS9930)
                {
                    LS9930SpecialParamterCaculate caculate = new LS9930SpecialParamterCaculate();
                    caculate.ls9930Data = (Common.LS9930Data)_scanBdProperty.LS9930Data.Clone();

                    Common.DecodeType decType = _scanBdProperty.StandardLedModuleProp.DecType;
                    caculate.ReadParamaters(false, decType);
                    caculate.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);

                    caculate.Initailize(false);
                    caculate.UpdateParamaters(true);

                    Array.Copy(_scanBdProperty.RedGammaTable, caculate.ls9930Data.GameTable, _scanBdProperty.RedGammaTable.Length);

                    caculate.ls9930Data.CopyTo(_scanBdProperty.LS9930Data);
                }

            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller still reports Succeed with
                // whatever data the property holds.
                SystemLogCtrl.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Wraps a single read in an RSG promise so the cabinet step can continue after it. The
        /// completion lambda here replaces CompleteRequestDealing, so this read's tag never reaches
        /// RequestComplete.
        /// </summary>
        private RSG.Promise<byte[]> ReadScanner_ChipChannel(byte senderAddr, byte portAddr, ushort scanBdAddr, int dataLength)
        {
            // The promise is resolved from the request's own completion lambda, so a continuation
            // attached with Then runs when the channel reply arrives.
            return new RSG.Promise<byte[]>((resolver, reject) =>
            {
                PackageRequestReadData request = TGProtocolParser.ReadRemoveChipChannelData(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        "ReadScanner_ChipChannel",
                                        dataLength,
                                        null,
                                        (s, e) =>
                                        {
                                            // VerifyRequestPackageIsOk checks only the package and
                                            // communication results, not the ack code that
                                            // RequestComplete also checks.
                                            if (VerifyRequestPackageIsOk(e.Request))
                                            {
                                                var req = e.Request as PackageRequestReadData;
                                                if (req != null)
                                                {
                                                    // Resolves with the reply's Data buffer as is; a
                                                    // reply of another package type resolves with null.
                                                    resolver(req.Data);
                                                }
                                                else
                                                {
                                                    resolver(null);
                                                }
                                            }
                                            else
                                            {
                                                resolver(null);
                                            }
                                        });
                _serverProxy.SendRequestReadData(request);
            });
        }

        /// <summary>
        /// LS9918 asks for 1024 bytes under the shared LS99xx tag.
        /// </summary>
        private void ReadScanner_DMSecond(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadData request = TGProtocolParser.ReadScanner_DMSecond(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        STR_TAG_ReadScannerParametersSc9918Special,1024,
                                        null,
                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// LS9929, LS9926 and LS9930 ask for 2048 bytes under the same tag, so one handler serves
        /// all of them.
        /// </summary>
        private void ReadScanner_DMSecond9929(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadData request = TGProtocolParser.ReadScanner_DMSecond(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        STR_TAG_ReadScannerParametersSc9918Special, 2048,
                                        null,
                                        CompleteRequestDealing);

            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// LS9935 asks for 4096 bytes, still under the shared tag.
        /// </summary>
        private void ReadScanner_DMSecond9935(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadData request = TGProtocolParser.ReadScanner_DMSecond(_selectedPortName,
                                        senderAddr, portAddr, scanBdAddr,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        STR_TAG_ReadScannerParametersSc9918Special, 4096,
                                        null,
                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// Two bytes form one decimal value: the first is the whole part, and the second supplies
        /// two decimal digits taken from its text padded to two characters. Examples: 12 and 5 give
        /// 12.05, 12 and 50 give 12.50, and 12 and 123 keep only "12" and give 12.12.
        /// </summary>
        private float RestoreByteArray(byte[] array, int offset)
        {
            // float.Parse of the byte's decimal text gives a whole part from 0 to 255.
            float weight = float.Parse(array[offset].ToString());
            int fraction = array[offset + 1];
            string sFrac = fraction.ToString().PadLeft(2, '0').Substring(0, 2);
            return weight + Convert.ToSingle(sFrac) / 100f;
        }

        /// <summary>
        /// Bytes 0 to 9 are read in pairs through RestoreByteArray, pixel width and height are
        /// big-endian words at 10 and 12, and bytes 14 and 15 are not read. Example: 0x01, 0x40 at
        /// bytes 10 and 11 give a pixel width of 320.
        /// </summary>
        private CabinetInfomation GettCabinetInfo(Byte[] databyte)
        {
            CabinetInfomation model = new CabinetInfomation();
            // Null or any length other than 16 returns an object with default fields instead of
            // failing.
            if (databyte == null || databyte.Length != 16)
            {
                return model;
            }
            model.Weight = RestoreByteArray(databyte, 0);
            model.Power = RestoreByteArray(databyte, 2);
            model.Voltage = RestoreByteArray(databyte, 4);
            model.Width = RestoreByteArray(databyte, 6);
            model.Height = RestoreByteArray(databyte, 8);
            model.PixelWidth = (databyte[10] << 8) + databyte[11];
            model.PixelHeight = (databyte[12] << 8) + databyte[13];
            return model;
        }

        /// <summary>
        /// 将2055的16个寄存器存入一个ushort -- 16行数据中每一行都加入了复原电流的参数
        /// </summary>
        /// <param name="data"></param>
        private void Parse2055RegToUshort(byte[] data)
        {

            // A null extension is replaced by a new ICND2055 RGBV extension. Any other existing
            // extension type makes the casts below throw, which ends the read with ParseDataError.
            if (this._scanBdProperty.ChipPropey == null)
            {
                this._scanBdProperty.ChipPropey = new Common.ChipICND2055RGBVExtendProperty();
            }
            #region copy vred register

            // Each register takes eight bytes of the reply, each value stored low byte first: red
            // at offset 0, green at 2, blue at 4 and V-red at 6. Example: register 2 reads V-red
            // from bytes 22 and 23, so 0x34, 0x12 there give 0x1234.
            ushort[] vredUshort = new ushort[Common.ChipICND2055ExtendProperty.RegLength];
            for (int i = 0; i < Common.ChipICND2055ExtendProperty.RegLength; ++i)
            {
                vredUshort[i] = data[i * 8 + 7 - 1];
                vredUshort[i] += (ushort)((data[i * 8 + 7]) << 8);
            }
            ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).VRedProperty.RegValue = vredUshort;
            ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).VRedProperty.IsAdvancedMode = true;

            //data 的第198字节 表示是否打开了顽固死灯细调补偿，0为关闭，2为打开。
            ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.FineTuningTheFirstSweepDarkCompensationEnable = GetCompensationEnable(data[198]);
            //data 的第206字节 表示是否打开了顽固死灯细调补偿，0为关闭，2为打开。
            ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable = GetCompensationEnable(data[206]);
            //data 的第214字节 表示是否打开了顽固死灯细调补偿，0为关闭，2为打开。
            ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.FineTuningTheFirstSweepDarkCompensationEnable = GetCompensationEnable(data[214]);


            #endregion

            #region copy red register

            ushort[] rRedUshort = new ushort[Common.ChipICND2055ExtendProperty.RegLength];
            for (int i = 0; i < Common.ChipICND2055ExtendProperty.RegLength; ++i)
            {
                rRedUshort[i] = data[i * 8];
                rRedUshort[i] += (ushort)((data[i * 8 + 1]) << 8);
            }
            ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode = true;
            ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.RegValue = rRedUshort;

            #endregion

            #region copy green register

            ushort[] rGreenUshort = new ushort[Common.ChipICND2055ExtendProperty.RegLength];
            for (int i = 0; i < Common.ChipICND2055ExtendProperty.RegLength; ++i)
            {
                rGreenUshort[i] = data[i * 8 + 2];
                rGreenUshort[i] += (ushort)((data[i * 8 + 3]) << 8);
            }
            ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.IsAdvancedMode = true;
            ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.RegValue = rGreenUshort;

            #endregion

            #region copy blue register

            ushort[] rBlueUshort = new ushort[Common.ChipICND2055ExtendProperty.RegLength];
            for (int i = 0; i < Common.ChipICND2055ExtendProperty.RegLength; ++i)
            {
                rBlueUshort[i] = data[i * 8 + 4];
                rBlueUshort[i] += (ushort)((data[i * 8 + 5]) << 8);
            }
            ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.IsAdvancedMode = true;
            ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.RegValue = rBlueUshort;

            #endregion


            // ConvertDataAndProp runs while all four colours are forced into advanced mode. Only
            // afterwards is the mode set from bit 0 of byte 222.
            ConvertDataAndProp();

            ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode = GetIsAdcancedMode(data[222]);
            ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.IsAdvancedMode = GetIsAdcancedMode(data[222]);
            ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.IsAdvancedMode = GetIsAdcancedMode(data[222]);
            ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).VRedProperty.IsAdvancedMode = GetIsAdcancedMode(data[222]);

        }


        /// <summary>
        /// Tests bit 1 only, so 2 and 3 enable compensation and 0 and 1 do not.
        /// </summary>
        private bool GetCompensationEnable(byte data)
        {
            bool isEnable = false;
            if ((data & 0x02) >> 1 == 1)
            {
                isEnable = true;
            }
            return isEnable;
        }
        /// <summary>
        /// Tests bit 0 only, so any odd byte, such as 0x03, means advanced mode.
        /// </summary>
        private bool GetIsAdcancedMode(byte data)
        {
            bool isEnable = false;
            if ((data & 0x01) == 1)
            {
                isEnable = true;
            }
            return isEnable;
        }

        /// <summary>
        /// Uses the same byte layout and the same null-extension rule as the 2055 parser.
        /// Afterwards, though, the advanced mode flags are restored from the red channel's previous
        /// value instead of from byte 222.
        /// </summary>
        private void Parse2065RegToUshort(byte[] data)
        {
            if (this._scanBdProperty.ChipPropey == null)
            {
                this._scanBdProperty.ChipPropey = new Common.ChipICN2065RGBVExtendProperty();
            }

            #region copy vred register

            ushort[] vredUshort = new ushort[Common.ChipICN2065ExtendProperty.RegLength];
            for (int i = 0; i < Common.ChipICN2065ExtendProperty.RegLength; ++i)
            {
                vredUshort[i] = data[i * 8 + 7 - 1];
                vredUshort[i] += (ushort)((data[i * 8 + 7]) << 8);
            }
            ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).VRedProperty.RegValue = vredUshort;
            ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).VRedProperty.IsAdvancedMode = true;

            //data 的第198字节 表示是否打开了顽固死灯细调补偿，0为关闭，2为打开。
            ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.FineTuningTheFirstSweepDarkCompensationEnable = GetCompensationEnable(data[198]);
            //data 的第206字节 表示是否打开了顽固死灯细调补偿，0为关闭，2为打开。
            ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable = GetCompensationEnable(data[206]);
            //data 的第214字节 表示是否打开了顽固死灯细调补偿，0为关闭，2为打开。
            ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.FineTuningTheFirstSweepDarkCompensationEnable = GetCompensationEnable(data[214]);
            #endregion

            #region copy red register

            ushort[] rRedUshort = new ushort[Common.ChipICN2065ExtendProperty.RegLength];
            for (int i = 0; i < Common.ChipICN2065ExtendProperty.RegLength; ++i)
            {
                rRedUshort[i] = data[i * 8];
                rRedUshort[i] += (ushort)((data[i * 8 + 1]) << 8);
            }

            // Captured before the flag is forced on. If the extension was just created above, this
            // is the new object's default.
            var oldValue = ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode;
            ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode = true;
            ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.RegValue = rRedUshort;

            #endregion

            #region copy green register

            ushort[] rGreenUshort = new ushort[Common.ChipICN2065ExtendProperty.RegLength];
            for (int i = 0; i < Common.ChipICN2065ExtendProperty.RegLength; ++i)
            {
                rGreenUshort[i] = data[i * 8 + 2];
                rGreenUshort[i] += (ushort)((data[i * 8 + 3]) << 8);
            }
            ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.IsAdvancedMode = true;
            ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.RegValue = rGreenUshort;

            #endregion

            #region copy blue register

            ushort[] rBlueUshort = new ushort[Common.ChipICN2065ExtendProperty.RegLength];
            for (int i = 0; i < Common.ChipICN2065ExtendProperty.RegLength; ++i)
            {
                rBlueUshort[i] = data[i * 8 + 4];
                rBlueUshort[i] += (ushort)((data[i * 8 + 5]) << 8);
            }
            ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.IsAdvancedMode = true;
            ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.RegValue = rBlueUshort;

            #endregion

            ConvertDataAndProp();
            ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.IsAdvancedMode = oldValue;
            ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.IsAdvancedMode = oldValue;
            ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.IsAdvancedMode = oldValue;
            ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).VRedProperty.IsAdvancedMode = oldValue;
        }

        /// <summary>
        /// Copies chip-derived timing and gain values to the board property only for ICND2055 and
        /// ICN2065 driver chips. For any other chip type it does nothing, even when a register
        /// parser calls it.
        /// </summary>
        private void ConvertDataAndProp()
        {
            // The branch is chosen by the board's driver chip type, not the extension's runtime
            // type, so the casts assume the two agree. A mismatch throws inside the caller's try.
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICND2055)
            {
                _scanBdProperty.GclkFreqP = ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqP;
                _scanBdProperty.GclkFreqM = ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqM;
                _scanBdProperty.GclkFreqN = ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqN;
                _scanBdProperty.RefNumPerVs = ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.Group_Num;
                // The red channel's P, M and N give the rate 125.0 / DclkUnitCycle * P / (M * N).
                // Example: DclkUnitCycle 5, P 4, M 2, N 1 give 125 / 5 * 4 / 2 = 50. The
                // arithmetic runs in double, so a zero divisor yields infinity or NaN rather than
                // an exception.
                _scanBdProperty.GCLKRate2055 = (float)(125.0 / _scanBdProperty.DclkUnitCycle * _scanBdProperty.GclkFreqP / (_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN));

                _scanBdProperty.GclkNumFor2055 = ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkNum;

                // DclkNumFor2055 is the largest DclkNumPerScanRegPart of the three colours plus
                // RowChangePoint. With 10, 12 and 8 and a RowChangePoint of 3, it becomes 15.
                int tM = ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.DclkNumPerScanRegPart
                   > ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.DclkNumPerScanRegPart
                   ? ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.DclkNumPerScanRegPart : ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.DclkNumPerScanRegPart;
                tM = tM > ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.DclkNumPerScanRegPart ? tM : ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.DclkNumPerScanRegPart;
                _scanBdProperty.DclkNumFor2055 = tM + _scanBdProperty.RowChangePoint;

                ushort AdvancedMode2Red = 0;
                ushort AdvancedMode2Gre = 0;
                ushort AdvancedMode2Blu = 0;

                // Each colour's gain comes from its TwentyNineRegValue through
                // TwentyEightRegValueConvert's ref arguments. The same gain is then written to
                // both the board property and the colour's own property.
                ushort regData = ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.TwentyNineRegValue;
                ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.TwentyEightRegValueConvert(true, ref regData, ref AdvancedMode2Red);

                regData = ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.TwentyNineRegValue;
                ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.TwentyEightRegValueConvert(true, ref regData, ref AdvancedMode2Gre);

                regData = ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.TwentyNineRegValue;
                ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.TwentyEightRegValueConvert(true, ref regData, ref AdvancedMode2Blu);

                _scanBdProperty.RedGain = AdvancedMode2Red;
                _scanBdProperty.GreenGain = AdvancedMode2Gre;
                _scanBdProperty.BlueGain = AdvancedMode2Blu;

                ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.Gain = AdvancedMode2Red;
                ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.Gain = AdvancedMode2Gre;
                ((Common.ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.Gain = AdvancedMode2Blu;
            }
            else if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICN2065)
            {
                // The ICN2065 branch repeats the same mappings, maximum and rate formula on the
                // 2065 extension type.
                _scanBdProperty.GclkFreqP = ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqP;
                _scanBdProperty.GclkFreqM = ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqM;
                _scanBdProperty.GclkFreqN = ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkFreqN;
                _scanBdProperty.RefNumPerVs = ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.Group_Num;
                _scanBdProperty.GCLKRate2055 = (float)(125.0 / _scanBdProperty.DclkUnitCycle * _scanBdProperty.GclkFreqP / (_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN));

                _scanBdProperty.GclkNumFor2055 = ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.GclkNum;

                int tM = ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.DclkNumPerScanRegPart
                   > ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.DclkNumPerScanRegPart
                   ? ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.DclkNumPerScanRegPart : ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.DclkNumPerScanRegPart;
                tM = tM > ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.DclkNumPerScanRegPart ? tM : ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.DclkNumPerScanRegPart;
                _scanBdProperty.DclkNumFor2055 = tM + _scanBdProperty.RowChangePoint;

                ushort AdvancedMode2Red = 0;
                ushort AdvancedMode2Gre = 0;
                ushort AdvancedMode2Blu = 0;

                ushort regData = ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.TwentyNineRegValue;
                ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.TwentyEightRegValueConvert(true, ref regData, ref AdvancedMode2Red);

                regData = ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.TwentyNineRegValue;
                ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.TwentyEightRegValueConvert(true, ref regData, ref AdvancedMode2Gre);

                regData = ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.TwentyNineRegValue;
                ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.TwentyEightRegValueConvert(true, ref regData, ref AdvancedMode2Blu);

                _scanBdProperty.RedGain = AdvancedMode2Red;
                _scanBdProperty.GreenGain = AdvancedMode2Gre;
                _scanBdProperty.BlueGain = AdvancedMode2Blu;

                ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).RedProperty.Gain = AdvancedMode2Red;
                ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).GreenProperty.Gain = AdvancedMode2Gre;
                ((Common.ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey).BlueProperty.Gain = AdvancedMode2Blu;
            }
        }

        private void GetGW6808Config(byte[] data)
        {
            // Applies only when the chip extension is a GW6808 property. The first 32 bytes become
            // ConfigValue1 to ConfigValue32, and the array itself is kept as ConfigArray.
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey is Common.ChipGW6808ExtendProperty)
            {
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue1 = data[0];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue2 = data[1];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue3 = data[2];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue4 = data[3];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue5 = data[4];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue6 = data[5];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue7 = data[6];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue8 = data[7];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue9 = data[8];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue10 = data[9];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue11 = data[10];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue12 = data[11];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue13 = data[12];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue14 = data[13];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue15 = data[14];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue16 = data[15];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue17 = data[16];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue18 = data[17];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue19 = data[18];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue20 = data[19];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue21 = data[20];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue22 = data[21];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue23 = data[22];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue24 = data[23];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue25 = data[24];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue26 = data[25];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue27 = data[26];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue28 = data[27];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue29 = data[28];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue30 = data[29];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue31 = data[30];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigValue32 = data[31];
                ((Common.ChipGW6808ExtendProperty)_scanBdProperty.ChipPropey).ConfigArray = data;
            }
        }

        /// <summary>
        /// Used for the channel data promise; an ack code other than OK still passes this check.
        /// </summary>
        private bool VerifyRequestPackageIsOk(PackageBase requestpack)
        {
            return requestpack.PackResult == PackageResults.ok && requestpack.CommResult == CommResults.OK;
        }

        /// <summary>
        /// Reads the first two bytes as a word in host byte order. The channel count is the
        /// remainder modulo 0x5000, and reading is enabled only when the quotient is exactly 1,
        /// that is, for words from 0x5000 to 0x9FFF.
        /// </summary>
        private bool GetChannelEnable(byte[] ChannelEnableData, out int ChannelNumber)
        {
            // A null or one-byte array makes BitConverter throw. Examples: 0x5014 gives 20
            // channels, enabled; 0x1014 and 0xA014 give quotients 0 and 2, so reading stays
            // disabled.
            ushort data = BitConverter.ToUInt16(ChannelEnableData, 0);
            ChannelNumber = data % 0x5000;
            return data / 0x5000 == 1;
        }
    }
}
