/*
 * Reads the whole stored configuration of one receiving scan board as a chain of asynchronous
 * requests sent through the server proxy, each carrying a string tag. Every reply arrives in
 * CompleteRequestDealing, and RequestComplete dispatches on that tag: it parses the payload into
 * the shared _scanBdProperty and then sends the next request, so each step is started only by the
 * reply to the step before it. The public entry points differ only in the end tag stored in
 * EndTag; the step whose tag matches it invokes the caller's callback instead of continuing.
 * Checks on the driver chip type add or skip side steps, and one instance serves one read at a
 * time because EndTag, the callback and _scanBdProperty are shared fields.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.IO.Port;
using System.Diagnostics;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Database.CoefsAccessor;
using SyveTra.GigabitSystem.Log;
using System.IO;
using SyveTra.GigabitSystem.HardwareFiles;
using RSG;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>读指定扫描板驱动器属性委托</summary>
    /// <param name="info">读配置结果信息</param>
    public delegate void CompletedReadScanBdProperty(CompletedReadScanBdPropInfo info);

    /// <summary>读取智能扫描板属性类</summary>
    public class ScannerPropertyReader
    {
        #region 成员变量
        /// <summary>服务器操作代理对象</summary>
        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>选择的连接口名称</summary>
        private string _selectedPortName = "";
        /// <summary>要读取属性的扫描板位置对象</summary>
        private ScanBoardPosition _scanBoardPos = new ScanBoardPosition();
        /// <summary>读完成回调函数</summary>
        private CompletedReadScanBdProperty _callBack = null;

        /// <summary>驱动器类型的扫描板信息</summary>
        private ScanBoardProperty _scanBdProperty = new ScanBoardProperty();

        /// <summary>请求回调中结束标记</summary>
        private string EndTag = string.Empty;

        /// <summary>读运行参数标记</summary>
        readonly string STR_TAG_ReadScannerParameters = "ReadScannerParameters";
        /// <summary>读特殊寄存器标记</summary>
        readonly string STR_TAG_SpecialRegister = "SpecialRegister";


        /// <summary>读接收卡95sp和98sa特有的参数地址空间的参数参数</summary>
        readonly string STR_TAG_ReadScannerParametersSc9960Special = "ReadScannerParametersSc9960Special";
        /// <summary>读接收卡18sp特有的参数</summary>
        readonly string STR_TAG_ReadScannerParametersSc9918Special = "ReadScannerParametersSc9918Special";
        /// <summary>
        /// RequestComplete matches tags by string equality, so each value only has to differ from
        /// every other tag used in this class. This one marks the module run-point read at
        /// MODULE_RUNLINE_ADDR, and its success branch continues with the module scan sequence
        /// read.
        /// </summary>
        readonly string STR_TAG_ReadModuleRunLine = "ReadModuleRunLine";

        /// <summary>
        /// Marks the scan board run-line table read, which arrives as a file; its success branch
        /// loads that file into PointTableData and then asks for the clock double-lock state.
        /// </summary>
        readonly string STR_TAG_ReadScanBoardRunLineTable = "ReadScanBoardRunLineTable";

        /// <summary>
        /// Marks the red gamma file read. ReadMinScanBdInfo uses this tag as its end tag, so that
        /// read stops once the red table is stored.
        /// </summary>
        readonly string STR_TAG_ReadRedGammaTable = "ReadRedGammaTable";

        /// <summary>读取绿色伽玛表</summary>
        readonly string STR_TAG_ReadGreenGammaTable = "ReadGreenGammaTable";

        /// <summary>蓝色伽玛表</summary>
        readonly string STR_TAG_ReadBlueGammaTable = "ReadBlueGammaTable";

        /// <summary>4级灰度表</summary>
        readonly string STR_TAG_ReadOETable = "ReadOETable";


        /// <summary>灯板闪点拓扑结构</summary>
        readonly string STR_TAG_ReadLightPlankFlashTopology = "ReadLightPlankFlashTopology";
        /// <summary>红外柜配置</summary>
        readonly string STR_TAG_ReadIrCabinetConfig = "ReadIrCabinetConfig";

        /// <summary>读取GW6808扩展的参数值</summary>
        readonly string STR_TAG_ReadGW6808FromRamB = "ReadGW6808FromRamB";

        /// <summary>
        /// Unlike its siblings, this value repeats the field name; only its uniqueness matters to
        /// the dispatch in RequestComplete.
        /// </summary>
        readonly string STR_TAG_ReadDoubleLock = "STR_TAG_ReadDoubleLock";

        /// <summary>
        /// Marks the module scan sequence read, which follows the module run points and comes
        /// before the light plank flash topology read.
        /// </summary>
        readonly string STR_TAG_ReadModuleScanSequence = "ReadModuleScanSequence";
        /// <summary>
        /// Shared by both blank optimization reads, the 2038S and the 9868A variants; the reply
        /// branch checks the driver chip type again to decide whether to store the level.
        /// </summary>
        readonly string STR_TAG_ReadBlankOptimizationLevel = "ReadBlankOptimizationLevel";

        /// <summary>读取通用特殊寄存器组</summary>
        readonly string STR_TAG_ISpecialRegister = "ISpecialRegister";

        /// <summary>读译码类的特殊寄存器组</summary>
        readonly string STR_TAG_IDecodeChipSpecialRegister = "IDecodeChipSpecialRegister";

        /// <summary>读灯驱特有的扩展参数寄存器组</summary>
        readonly string STR_TAG_ILSChipParamRegister = "ILSChipParamRegister";
        /// <summary>读驱动芯片参数寄存器组</summary>
        readonly string STR_TAG_IChipAutoAdjustRefreshRateParam = "IChipAutoAdjustRefreshRateParam";
        #endregion

        #region 构造函数
        /// <summary>ScannerPropertyReader</summary>
        /// <param name="serverProxy">服务器操作代理对象</param>
        /// <param name="selectedPortName">选择的连接口名称</param>
        public ScannerPropertyReader(ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            // Both values are kept for the life of the instance: every request below goes out
            // through this proxy on this port name.
            _serverProxy = serverProxy;
            _selectedPortName = selectedPortName;
        }
        #endregion

        #region 公有函数
        /// <summary>读取一个智能扫描板的所有数据</summary>
        /// <param name="pos">扫描板位置对象</param>
        /// <param name="callBack">读取完成回调委托</param>
        public void ReadScanBdInfo(ScanBoardPosition pos, CompletedReadScanBdProperty callBack)
        {
            // An empty end tag matches no step's tag, so the chain runs through every step. The
            // callback fires only at the final stage, after the cabinet information and any LS99xx
            // or refresh-rate read.
            StartRead(pos, callBack, string.Empty);
        }
        /// <summary>只读扫描板的电压，功率，重量，宽高</summary>
        /// <param name="pos">扫描板位置对象</param>
        /// <param name="callBack">读取完成回调委托</param>
        public void ReadScanBd200ParasInfo(ScanBoardPosition pos, CompletedReadScanBdProperty callBack)
        {
            // EndTag stays set until the next read on this instance sets it again.
            StartRead(pos, callBack, STR_TAG_ReadScannerParameters);
        }
        /// <summary>只读扫描板信息，除了闪点拓扑结构，闪点拓扑结构跟箱体物理结构有关</summary>
        /// <param name="pos">扫描板位置对象</param>
        /// <param name="callBack">读取完成回调委托</param>
        public void ReadMinScanBdInfo(ScanBoardPosition pos, CompletedReadScanBdProperty callBack)
        {
            // The chain stops right after the red gamma table is stored. Every step before it
            // still runs, including the IR cabinet, module run-point, scan sequence and flash
            // topology reads.
            StartRead(pos, callBack, STR_TAG_ReadRedGammaTable);
        }
        #endregion

        /// <summary>Starts the read chain; it ends after the step tagged endTag, or runs whole when endTag is empty.</summary>
        private void StartRead(ScanBoardPosition pos, CompletedReadScanBdProperty callBack, string endTag)
        {
            // EndTag, the callback and the position are instance fields that reply handlers read
            // later. A second call on the same instance before the first read finishes replaces
            // them for every later reply, so one instance serves one read at a time.
            EndTag = endTag;
            _scanBoardPos = pos;
            _callBack = callBack;
            // The casts narrow the indices without checks; in the default unchecked context a
            // sender index of 300 becomes 44. This is the only request started directly, and
            // RequestComplete sends every later step.
            ReadParametersFromScanBoardGroup((byte)pos.SenderIndex, (byte)pos.PortIndex, (ushort)pos.ScanBdIndex);
        }

        #region 私有函数       
        /// <summary>读接收卡组属性</summary>
        /// <param name="senderAddr">源地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">目标地址</param>
        private void ReadParametersFromScanBoardGroup(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            try
            {
                // PARAMS_ADDR is split into a high and a low 16-bit word: 0x2000000 >> 16 gives
                // 0x200, and the low word is 0. The reply length is
                // MaxValueInfo.MAX_PARAMETER_TABLE_LEN, and the parsing branch copies DataLength
                // bytes of the reply.
                PackageRequestReadData pack = new PackageRequestReadData(
                 _selectedPortName,
                 (byte)254,
                 senderAddr,
                   (byte)1,
                     portAddr,
                     scanBdAddr,
                     (ushort)(PARAMS_ADDR >> 16), (ushort)PARAMS_ADDR,
                      (byte)0,
                     SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    STR_TAG_ReadScannerParameters, MaxValueInfo.MAX_PARAMETER_TABLE_LEN,
                    null, CompleteRequestDealing);
                // Only this first send is wrapped in its own try/catch. A throw from a later send
                // lands in the catch around RequestComplete instead, which logs it without calling
                // back.
                _serverProxy.SendRequestReadData(pack);
            }
            catch
            {
                // A failed send is logged and ends the read with CommunicateError.
                SystemLogCtrl.Error("ScannerPropertyReader:jdoe:读取接收卡02000000地址空间出现异常");
                InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.CommunicateError, null));//通讯出错
            }
        }
        /// <summary>读取模组运行点</summary>
        /// <param name="senderAddr">源地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">目标地址</param>
        /// <param name="readLen">读取长度</param>
        private void ReadModuleRunLine(byte senderAddr, byte portAddr, ushort scanBdAddr, int readLen)
        {
            // MODULE_RUNLINE_ADDR splits the same way: 0x3000000 >> 16 gives 0x300, with a low
            // word of 0. readLen comes from the IR cabinet branch as two bytes per module table
            // point.
            PackageRequestReadData pack = new PackageRequestReadData(
              _selectedPortName,
              (byte)254,
              senderAddr,
                (byte)1,
                  portAddr,
                  scanBdAddr,
                  (ushort)(MODULE_RUNLINE_ADDR >> 16), (ushort)MODULE_RUNLINE_ADDR,
                   (byte)0,
                  SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 STR_TAG_ReadModuleRunLine, readLen,
                 null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(pack);
        }
        /// <summary>读扫描板运行点</summary>
        /// <param name="senderAddr">源地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">目标地址</param>
        /// <param name="readLength">读取长度</param>
        private void ReadScanBoardRunLineTable(byte senderAddr, byte portAddr, ushort scanBdAddr, int readLength)
        {
            // The table comes back as a file written to ConstValue.TEMP_SCANNER_RUNLINE_FILE. The
            // reply branch asks the parser for the saved path and reads the bytes from disk, not
            // from the packet.
            PackageRequestReadFile pack = TGProtocolParser.ReadScanBoardRunLineTable(_selectedPortName,
          senderAddr,
              portAddr, scanBdAddr,
              CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
             STR_TAG_ReadScanBoardRunLineTable, ConstValue.TEMP_SCANNER_RUNLINE_FILE, null, CompleteRequestDealing);
            // File requests go through SendRequestReadFile and plain reads through
            // SendRequestReadData. The reply object is then a PackageRequestReadFile or a
            // PackageRequestReadData, and each reply branch casts to the matching type.
            _serverProxy.SendRequestReadFile(pack);
        }

        /// <summary>发送请求时钟状态</summary>
        /// <param name="senderAddr">源地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">目标地址</param>
        private void ReadScanBoardDoubleLock(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // The ReadDoubleLock branch decodes the reply into three bit fields and then sends the
            // delay-time read.
            PackageRequestReadData pack = TGProtocolParser.ReadScannerDoubleLock(_selectedPortName,
             senderAddr,
                 portAddr, scanBdAddr,
                 CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                STR_TAG_ReadDoubleLock, null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(pack);
        }
        /// <summary>读扫描板带载能力相关延迟信息</summary>
        /// <param name="senderAddr">源地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">目标地址</param>
        private void ReadScanBoardDelayTime(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // The tag is a literal string rather than a field, so the failure list and the
            // dispatch in RequestComplete must spell 'ReadScanBoardDelayTime' the same way.
            PackageRequestReadData pack = TGProtocolParser.Read2038SDelayTime(_selectedPortName,
             senderAddr,
                 portAddr, scanBdAddr,
                 CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                 "ReadScanBoardDelayTime", null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(pack);
        }
        /// <summary>读扫描板2055及同类驱动器寄存器信息</summary>
        /// <param name="senderAddr">源地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">目标地址</param>
        private void ReadScanBoard2055RegValue(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // Parse2055RegToUshort parses the reply. It reads 8-byte records and fixed offsets up
            // to index 222, so the reply must hold at least 223 bytes.
            PackageRequestReadData pack = TGProtocolParser.Read2055RegisterData(_selectedPortName,
            senderAddr,
                portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                "Read2055RegValue", null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(pack);
        }

        /// <summary>读扫描板2065及同类驱动器寄存器信息</summary>
        /// <param name="senderAddr">源地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">目标地址</param>
        private void ReadScanBoard2065RegValue(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // Builds the request with the same Read2055RegisterData call as the 2055 read; only
            // the tag differs, and that tag routes the reply to Parse2065RegToUshort.
            PackageRequestReadData pack = TGProtocolParser.Read2055RegisterData(_selectedPortName,
            senderAddr,
                portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                "Read2065RegValue", null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(pack);
        }

        /// <summary>读扫描板2200及同类驱动器寄存器信息</summary>
        /// <param name="senderAddr">源地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">目标地址</param>
        private void ReadScanBoard2200RegValue(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // The parameter branch sends this when the driver chip is ICND2200. The reply bytes
            // are stored unchanged as the register list of the 2200 extension property.
            PackageRequestReadData pack = TGProtocolParser.Read2200RegisterData(
                _selectedPortName,
                senderAddr,
                portAddr,
                scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                "Read2200RegValue", null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(pack);
        }

        /// <summary>读gw6808的扩展参数</summary>
        /// <param name="senderAddr">源地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">目标地址</param>
        private void ReadGW6808ConfigFromRamB(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // Asks for 32 bytes, matching the indices 0 to 31 that GetGW6808Config reads from the
            // parsed data.
            PackageRequestReadData pack = TGProtocolParser.ReadScanner_MutiChipRamB(_selectedPortName,
           senderAddr,
               portAddr, scanBdAddr,
               CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                STR_TAG_ReadGW6808FromRamB, 32,
                null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(pack);
        }
        /// <summary>读红色32级伽玛表校正值</summary>
        /// <param name="senderAddr">源地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">目标地址</param>
        private void ReadRedGammaTable(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // Gamma tables travel as files: the protocol call saves the red table under
            // ConstValue.TEMP_GAMMA_FILE, and the reply branch opens that path and loads all its
            // bytes.
            PackageRequestReadFile pack = TGProtocolParser.ReadRedGammaTable(_selectedPortName,
            senderAddr,
                portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                STR_TAG_ReadRedGammaTable, ConstValue.TEMP_GAMMA_FILE, null, CompleteRequestDealing, false);
            _serverProxy.SendRequestReadFile(pack);
        }
        /// <summary>读绿色32级伽玛表校正值</summary>
        /// <param name="senderAddr">源地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">目标地址</param>
        private void ReadGreenGammaTable(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // The green table uses its own temporary file, so the three colour reads keep their
            // saved data apart as the chain moves from red to green to blue.
            PackageRequestReadFile pack = TGProtocolParser.ReadGreenGammaTable(_selectedPortName,
             senderAddr,
                 portAddr, scanBdAddr,
                 CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                 STR_TAG_ReadGreenGammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE, null, CompleteRequestDealing, false);
            _serverProxy.SendRequestReadFile(pack);
        }
        /// <summary>读蓝色32级伽玛表校正值</summary>
        /// <param name="senderAddr">源地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">目标地址</param>
        private void ReadBlueGammaTable(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // Last of the three colour tables; its reply branch continues with the OE table read.
            PackageRequestReadFile pack = TGProtocolParser.ReadBlueGammaTable(_selectedPortName,
             senderAddr,
                 portAddr, scanBdAddr,
                 CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                 STR_TAG_ReadBlueGammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE, null, CompleteRequestDealing, false);
            _serverProxy.SendRequestReadFile(pack);
        }
        /// <summary>读芯片扩展参数</summary>
        public void ReadScanner_PM(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // The LS9960 PM block is 2048 bytes. Its reply branch reports a parse error when
            // parsing fails.
            PackageRequestReadData pack = TGProtocolParser.ReadScanner_DMPM(_selectedPortName,
           senderAddr,
               portAddr, scanBdAddr,
               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               STR_TAG_ReadScannerParametersSc9960Special, 2048,
               null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(pack);
        }

        /// <summary>读译码芯片的特殊组寄存器数据</summary>
        /// <param name="senderAddr">源地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">目标地址</param>
        private void ReadDecodeChipRegistorData(byte senderAddr, byte portAddr, ushort scanBdAddr, uint regAddr, int dataLength)
        {
            // The register address is split into two 16-bit words; for example 0x00120034 gives
            // 0x0012 and 0x0034. The address and length come from the SpecialRegisterAddr and
            // SpecialDataLen members of the decode-chip extension.
            PackageRequestReadData pack = new PackageRequestReadData(_selectedPortName,
                (byte)254,
                senderAddr,
                (byte)1,
                portAddr,
                scanBdAddr,
                (ushort)((regAddr >> 16) & 0xFFFF),
                (ushort)((regAddr) & 0xFFFF),
                (byte)0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                STR_TAG_IDecodeChipSpecialRegister,
                dataLength,
                null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(pack);
        }
        /// <summary>读取新型芯片自动调整刷新率控制寄存器数据</summary>
        /// <param name="senderAddr">源地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">目标地址</param>
        private void ReadChipAutoAdjustRefreshRateData(byte senderAddr,
            byte portAddr, ushort scanBdAddr, uint regAddr, int dataLength)
        {
            // Same request shape as the decode-chip read, but tagged for the auto-adjust
            // refresh-rate parameters. The address and length come from
            // IChipAutoAdjustRefreshRateConfig, and the reply branch ends the read with success.
            PackageRequestReadData pack = new PackageRequestReadData(_selectedPortName,
                (byte)254,
                senderAddr,
                (byte)1,
                portAddr,
                scanBdAddr,
                (ushort)((regAddr >> 16) & 0xFFFF),
                (ushort)((regAddr) & 0xFFFF),
                (byte)0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                STR_TAG_IChipAutoAdjustRefreshRateParam,
                dataLength,
                null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(pack);
        }
        /// <summary>
        /// Reads the four-level grey (OE) table as a file saved under ConstValue.TEMP_OE_FILE. It
        /// follows the blue gamma table, and its reply branch works out the run-line table size for
        /// the next step.
        /// </summary>
        private void ReadOETable(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadFile pack = TGProtocolParser.ReadOETable(_selectedPortName,
            senderAddr,
                portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                STR_TAG_ReadOETable, ConstValue.TEMP_OE_FILE, null, CompleteRequestDealing);
            _serverProxy.SendRequestReadFile(pack);
        }

        /// <summary>
        /// Reads the light plank flash topology after the scan sequence.
        /// LightPlankFlashTopologyByteChangeValue converts the reply, and the chain then branches
        /// on driver chip type to a blank optimization read or straight to the red gamma table.
        /// </summary>
        private void ReadLightPlankFlashTopology(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadData pack = TGProtocolParser.ReadLightPlankFlashTopology(_selectedPortName,
          senderAddr,
              portAddr, scanBdAddr,
              CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
             STR_TAG_ReadLightPlankFlashTopology, null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(pack);
        }

        /// <summary>
        /// Reads the module scan sequence right after the module run points. The reply sets
        /// NewScanABCDCode unless the IR cabinet step has already set ScanSequenceAdjustEn.
        /// </summary>
        private void ReadModuleScanSequence(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadData pack = TGProtocolParser.ReadModuleScanSequenceInfo(_selectedPortName,
            senderAddr,
                portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                STR_TAG_ReadModuleScanSequence, null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(pack);
        }
        /// <summary>灯板闪点拓扑结构数据单位由Byte转为真实data</summary>
        /// <param name="bLightPlankFlashTopology">数据</param>
        private void LightPlankFlashTopologyByteChangeValue(byte[] bLightPlankFlashTopology)
        {
            // FlashWriteSpeed is saved first because the parsed object replaces the whole
            // FlashPTopology. Restoring it afterwards keeps the speed the property held before
            // this reply.
            float writeSpeed = _scanBdProperty.FlashPTopology.FlashWriteSpeed;
            _scanBdProperty.FlashPTopology = FlashTopology.LightPlankFlashTopologyByteChangeValue(bLightPlankFlashTopology);
            _scanBdProperty.FlashPTopology.FlashWriteSpeed = writeSpeed;
        }

        /// <summary>读取红外柜配置信息</summary>
        /// <param name="senderAddr">源地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">目标地址</param>
        private void ReadIrCabinetConfig(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // Every branch that handles chip extension registers ends up here, so this is where
            // all chip-specific paths join again before the module run-point read.
            PackageRequestReadData pack = TGProtocolParser.ReadScannerIrCabientCfg(_selectedPortName,
               senderAddr,
                   portAddr, scanBdAddr,
                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    STR_TAG_ReadIrCabinetConfig,
                    null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(pack);
        }

        /// <summary>
        /// Used for ICN2038S and SM16237 chips; the reply is divided by 4 and stored as
        /// BlankOptimizationLevel.
        /// </summary>
        private void Read2038SBlankOptimizationLevel(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadData pack = TGProtocolParser.Read2038SBlankOptimizationLevel1(_selectedPortName,
          senderAddr,
              portAddr, scanBdAddr,
              CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
             STR_TAG_ReadBlankOptimizationLevel, null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(pack);
        }

        /// <summary>
        /// Used for MY9862A, MY9868A, SM16207S, SM16227 and ICN2038A. It shares the blank
        /// optimization tag with the 2038S read, so the reply branch tells them apart by chip type.
        /// </summary>
        private void Read9868ABlankOptimizationLevel(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadData pack = TGProtocolParser.Read9868ABlankOptimizationLevel1(_selectedPortName,
           senderAddr,
               portAddr, scanBdAddr,
               CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
              STR_TAG_ReadBlankOptimizationLevel, null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(pack);
        }
        #endregion

        #region 操作完成回调
        /// <summary>执行完成回调函数</summary>
        /// <param name="info">完成读取的扫描板的属性信息</param>
        private void InovkeCompletedReadCallBack(CompletedReadScanBdPropInfo info)
        {
            // With a null callback the result is dropped, and the chain still stops at that point
            // because no further request is sent.
            if (_callBack != null)
            {
                _callBack(info);
            }
        }
        /// <summary>请求读取执行完成处理</summary>
        /// <param name="sender">命令操作对象</param>
        /// <param name="e">命令操作完成事件</param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Every request in the chain except the channel read uses this method as its
            // completion handler, so the tag is the only thing that tells the steps apart.
            string strTag = e.Request.Tag;
            // AckCode is cast to AckResults. A step counts as successful only when the
            // acknowledgement is Accepted and both the communication and package results are
            // Succeed.
            RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, strTag, e.Request);
        }

        /// <summary>一次请求读取执行完成时被调用</summary>
        /// <param name="packageRes">请求对象的执行状态</param>
        /// <param name="comRes">通讯执行状态</param>
        /// <param name="ackType">响应执行状态</param>
        /// <param name="strTag">自定义的标记标签页</param>
        /// <param name="pack">请求对象</param>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase pack)
        {
            // The catch below logs any exception thrown while parsing a reply or sending the next
            // request. No callback follows, so the caller gets no result for that read.
            try
            {
                // Failure path. Every listed tag ends the read except ReadCabinetInfo, which
                // carries on with empty cabinet information. A failure on a tag that is not
                // listed, such as the two RT5958 tags, ends here with no callback.
                if (!(ackType == AckResults.Accepted && comRes == CommResults.Succeed && packageRes == PackageResults.Succeed))
                {
                    // These tags end the read with CommunicateError when they fail.
                    if ((strTag == STR_TAG_ReadScannerParameters) ||
                    (strTag == STR_TAG_ReadModuleRunLine) ||
                    (strTag == STR_TAG_ReadScanBoardRunLineTable) ||
                    (strTag == STR_TAG_ReadRedGammaTable) ||
                    (strTag == STR_TAG_ReadGreenGammaTable) ||
                    (strTag == STR_TAG_ReadBlueGammaTable) ||
                    (strTag == STR_TAG_ReadOETable) ||
                    (strTag == STR_TAG_ReadLightPlankFlashTopology) ||
                    (strTag == STR_TAG_ReadIrCabinetConfig) ||
                    (strTag == STR_TAG_ReadDoubleLock) ||
                    (strTag == "ReadScanBoardDelayTime") ||
                    (strTag == STR_TAG_ReadScannerParametersSc9960Special) ||
                    (strTag == STR_TAG_ReadScannerParametersSc9918Special) ||
                    (strTag == "ReadScanBoardDelayTime") ||
                    (strTag == "ReadMonitorSwapInfo") ||
                   (strTag == "ReadCabinetInfo") ||
                    (strTag == STR_TAG_ReadGW6808FromRamB) ||
                    (strTag == STR_TAG_SpecialRegister) ||
                    (strTag == STR_TAG_ReadBlankOptimizationLevel) ||
                    (strTag == STR_TAG_ReadModuleScanSequence) ||
                    (strTag == "Read2055RegValue") ||
                    (strTag == "Read2065RegValue") ||
                    (strTag == "Read2200RegValue") ||
                    (strTag == STR_TAG_ILSChipParamRegister) ||
                    (strTag == STR_TAG_IDecodeChipSpecialRegister) ||
                    (strTag == STR_TAG_IChipAutoAdjustRefreshRateParam) ||
                    (strTag == "GetCabinetInfo") ||
                    (strTag == STR_TAG_ISpecialRegister)
                    )
                    {
                        // A failed cabinet information read does not end the read. CabinetInfo
                        // becomes a fresh empty object and the same final stage as the success
                        // branch runs, so the board properties read so far still reach the caller.
                        if (strTag == "ReadCabinetInfo")
                        {
                            _scanBdProperty.CabinetInfo = new CabinetInfomation();
                            // The final stage picks at most one more read by driver chip type:
                            // LS9918 reads 1024 bytes, LS9929, LS9926 and LS9930 read 2048, LS9935
                            // reads 4096 and LS9960 reads its PM block. Otherwise a chip with an
                            // auto-adjust refresh-rate config reads that block, and only when
                            // neither applies does it report success directly.
                            Action DoCompletedCallBack = delegate
                            {
                                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
                                {
                                    ReadScanner_DMSecond(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                                }
                                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                                {
                                    ReadScanner_DMSecond9929(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                                }
                                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                                {
                                    ReadScanner_DMSecond9935(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                                }
                                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                                {
                                    ReadScanner_PM(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                                }
                                else if (null != _scanBdProperty.ChipAutoAdjustRefreshRateParam
                                    && _scanBdProperty.ChipAutoAdjustRefreshRateParam is IChipAutoAdjustRefreshRateConfig)
                                {
                                    // Both values come from the chip's auto-adjust config.
                                    // ReadChipAutoAdjustRefreshRateData splits the address into
                                    // two 16-bit words, and the length sets the reply size.
                                    UInt32 regAddr = (_scanBdProperty.ChipAutoAdjustRefreshRateParam as IChipAutoAdjustRefreshRateConfig).AutoAdjustParamAddress;
                                    int dataLength = (_scanBdProperty.ChipAutoAdjustRefreshRateParam as IChipAutoAdjustRefreshRateConfig).AutoAdjustParamDataLen;
                                    ReadChipAutoAdjustRefreshRateData(
                                        pack.DesAddr,
                                        pack.PortAddr,
                                        pack.ScanBoardAddr,
                                        regAddr, dataLength);
                                }
                                else
                                {
                                    InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                                }
                            };
                            //获取通道数据
                            int ChannelNumber = 0;
                            bool ReadFlag = false;
                            // GetChannelEnable derives both the enable flag and the channel count
                            // from the first two bytes of ChannelEnableData.
                            ReadFlag = GetChannelEnable(_scanBdProperty.StandardLedModuleProp.ChannelEnableData, out ChannelNumber);
                            // The channel read runs only when the flag is set and the count is
                            // above zero; otherwise the final stage runs at once.
                            if (ReadFlag == true && ChannelNumber > 0)
                            {
                                // Channel data packs one bit per channel, so the byte count rounds
                                // up: 16 channels ask for 2 bytes and 17 ask for 3. The final
                                // stage runs in the promise continuation, after the channel reply
                                // arrives.
                                ReadScanner_ChipChannel(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, (int)Math.Ceiling(ChannelNumber / (double)8)).Then(channelData =>
                                {
                                    // A failed channel read resolves the promise with null, so
                                    // ChannelData becomes null and the chain still goes on.
                                    _scanBdProperty.StandardLedModuleProp.ChannelData = channelData;
                                    DoCompletedCallBack();
                                });
                            }
                            else
                            {
                                DoCompletedCallBack();
                            }
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.CommunicateError, null));//通讯出错
                        }
                    }
                }
                else
                {
                    // Success path. Each branch parses its own reply into _scanBdProperty, then
                    // either sends the next request or, when its tag equals EndTag, reports
                    // success and stops.
                    if (strTag == STR_TAG_ReadScannerParameters)
                    {
                        PackageRequestReadData packPara_Read = pack as PackageRequestReadData;
                        // Only the first DataLength bytes of Data are copied, so the parsers get
                        // an array exactly as long as the reported reply.
                        byte[] tempData = new byte[packPara_Read.DataLength];
                        Array.Copy(packPara_Read.Data, tempData, tempData.Length);

                        ScanBoardProperty infoAfterTranslate = new ScanBoardProperty();
                        // The reply is parsed into a fresh object first, so a parse failure leaves
                        // _scanBdProperty untouched and ends the read with ParseDataError.
                        bool isSucceed = infoAfterTranslate.FromArray(tempData);
                        if (!isSucceed)
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));//返回数据解析错误
                            return;
                        }
                        // The chip and decode-chip extensions on the parsed object then read their
                        // own fields from the same buffer, updating infoAfterTranslate by ref
                        // before it is copied onto the shared property.
                        if ((infoAfterTranslate.ChipPropey != null) && infoAfterTranslate.ChipPropey.IsUseNewModule)//如果驱动芯片扩展属性不为空 并且 是新模组 成员IsUseNewModule构造默认为新模组
                        {
                            infoAfterTranslate.ChipPropey.FromArray(tempData, ref infoAfterTranslate);
                        }
                        if (infoAfterTranslate.DecodeChipParamExtendProp != null && infoAfterTranslate.DecodeChipParamExtendProp.IsNewDecodeType)
                        {
                            infoAfterTranslate.DecodeChipParamExtendProp.FromArray(tempData, ref infoAfterTranslate);
                        }
                        // CopyTo moves the parsed values onto the long-lived _scanBdProperty,
                        // which every later step updates and the callback finally receives.
                        infoAfterTranslate.CopyTo(_scanBdProperty);
                        // ReadScanBd200ParasInfo sets EndTag to this step's tag, so that read ends
                        // here with success; the other entry points go on to the chip-specific
                        // register reads.
                        if (EndTag != strTag)
                        {
                            // The checks run in order and the first match wins: ICND2200, MBI5359,
                            // GW6808, then chips whose extension implements ISpecialGroupRegistor,
                            // then ILSChipParamRegistor. Anything else goes straight to the
                            // decode-chip or IR cabinet step.
                            if (infoAfterTranslate.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200)
                            {
                                ReadScanBoard2200RegValue(packPara_Read.DesAddr, packPara_Read.PortAddr, packPara_Read.ScanBoardAddr);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                            {
                                // MBI5359 reads a fixed 54-byte register block; its reply branch
                                // builds a ChipMBI5359RegistorConfig from it.
                                PackageRequestReadData packSpecReg = TGProtocolParser.Read5359RegAddress(_selectedPortName,
                                 packPara_Read.DesAddr,
                                  packPara_Read.PortAddr, packPara_Read.ScanBoardAddr,
                                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                 STR_TAG_SpecialRegister, 54,
                                  null, CompleteRequestDealing);
                                _serverProxy.SendRequestReadData(packSpecReg);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_GW6808)
                            {
                                ReadGW6808ConfigFromRamB(packPara_Read.DesAddr, packPara_Read.PortAddr, packPara_Read.ScanBoardAddr);
                            }
                            else if (_scanBdProperty.ChipPropey is ISpecialGroupRegistor)
                            {
                                // SpecialDataLen sets the reply length, except for MBI5850, where
                                // the length depends on the IC count.
                                int sp = (_scanBdProperty.ChipPropey as ISpecialGroupRegistor).SpecialDataLen;
                                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5850)
                                {
                                    // Worked example: with ICNumber 8 the length is 48 + 8 * 4 + 4
                                    // = 84 bytes.
                                    sp = 0x30 + _scanBdProperty.ICNumber * 0x4 + 0x4; //0x30=48,换成配置表达，起始地址+IC数量*4+结束位置
                                }
                                // The register address goes out as two 16-bit words, high word
                                // first.
                                UInt32 regAddr = (_scanBdProperty.ChipPropey as ISpecialGroupRegistor).SpecialRegisterAddr;
                                PackageRequestReadData packSpecReg = new PackageRequestReadData(
                                _selectedPortName,
                                 (byte)254,
                                packPara_Read.DesAddr,
                                  (byte)1,
                                    packPara_Read.PortAddr,
                                    packPara_Read.ScanBoardAddr,
                                    (ushort)((regAddr >> 16) & 0xFFFF),
                                    (ushort)((regAddr) & 0xFFFF),
                                     (byte)0,
                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                    STR_TAG_ISpecialRegister, sp,
                                    null, CompleteRequestDealing);
                                _serverProxy.SendRequestReadData(packSpecReg);
                            }
                            else if (_scanBdProperty.ChipPropey is ILSChipParamRegistor)
                            {
                                // For LS-family chip extensions, the extension itself supplies
                                // both the PM data length and its register address.
                                int temp = (_scanBdProperty.ChipPropey as ILSChipParamRegistor).ReadPMDataLen;
                                UInt32 regAddr = (_scanBdProperty.ChipPropey as ILSChipParamRegistor).ReadPMDataRegisterAddr;

                                PackageRequestReadData packSpecReg = new PackageRequestReadData(
                                _selectedPortName,
                                (byte)254,
                                packPara_Read.DesAddr,
                                  (byte)1,
                                    packPara_Read.PortAddr,
                                    packPara_Read.ScanBoardAddr,
                                    (ushort)((regAddr >> 16) & 0xFFFF),
                                    (ushort)((regAddr) & 0xFFFF),
                                     (byte)0,
                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                    STR_TAG_ILSChipParamRegister, temp,
                                    null, CompleteRequestDealing);

                                _serverProxy.SendRequestReadData(packSpecReg);
                            }
                            else
                            {
                                //读完扩充参数再继续读识别板寄存器配置
                                if (EndTag != strTag)//如果不是最后的读取参数
                                {
                                    // The chain joins again here. When the decode-chip extension
                                    // exposes a special register group, that group is read next;
                                    // otherwise the read goes straight to the IR cabinet
                                    // configuration. Each chip register reply below makes the same
                                    // choice.
                                    if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
                                    {
                                        int tempLen = (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).SpecialDataLen;
                                        UInt32 tempRegAddr = (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).SpecialRegisterAddr;
                                        ReadDecodeChipRegistorData(
                                            packPara_Read.DesAddr,
                                            packPara_Read.PortAddr,
                                            packPara_Read.ScanBoardAddr,
                                            tempRegAddr, tempLen);
                                    }
                                    else
                                    {
                                        ReadIrCabinetConfig(
                                            packPara_Read.DesAddr,
                                            packPara_Read.PortAddr,
                                            packPara_Read.ScanBoardAddr);
                                    }
                                }
                                else
                                {
                                    InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Reached when EndTag is the parameter tag, which is the read that
                            // ReadScanBd200ParasInfo requests.
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                            return;
                        }
                    }
                    else if (strTag == STR_TAG_ReadGW6808FromRamB)
                    {
                        byte[] bData = null;
                        int len = 0;
                        // ParseScanner_MutiChipRamB hands back the payload and its length; len is
                        // later reused to hold the decode-chip read length.
                        TGProtocolParser.ParseScanner_MutiChipRamB(pack as PackageRequestReadData, out bData, out len);
                        // GetGW6808Config reads bytes 0 to 31 and acts only when the chip
                        // extension is a ChipGW6808ExtendProperty.
                        GetGW6808Config(bData);
                        //读完扩充参数再继续读识别板寄存器配置
                        if (EndTag != strTag)//如果不是最后的读取参数
                        {
                            if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
                            {
                                len = (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).SpecialDataLen;
                                UInt32 regAddr = (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).SpecialRegisterAddr;
                                ReadDecodeChipRegistorData(
                                    pack.DesAddr,
                                    pack.PortAddr,
                                    pack.ScanBoardAddr,
                                    regAddr, len);
                            }
                            else
                            {
                                ReadIrCabinetConfig(
                                    pack.DesAddr,
                                    pack.PortAddr,
                                    pack.ScanBoardAddr);
                            }
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                            return;
                        }
                    }
                    else if (strTag == STR_TAG_ISpecialRegister)
                    {
                        // The parsed bytes go into the chip extension's special group; the chain
                        // then joins again at the decode-chip or IR cabinet step.
                        ParserSpecialGroupRegistor(_scanBdProperty, pack);
                        if (EndTag != strTag)//如果不是最后的读取参数
                        {
                            if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
                            {
                                int tempLen = (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).SpecialDataLen;
                                UInt32 tempRegAddr = (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).SpecialRegisterAddr;
                                ReadDecodeChipRegistorData(
                                    pack.DesAddr,
                                    pack.PortAddr,
                                    pack.ScanBoardAddr,
                                    tempRegAddr, tempLen);
                            }
                            else
                            {
                                ReadIrCabinetConfig(
                                    pack.DesAddr,
                                    pack.PortAddr,
                                    pack.ScanBoardAddr);
                            }
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                            return;
                        }
                    }
                    else if (strTag == STR_TAG_ILSChipParamRegister)
                    {
                        // LS chip PM data is decoded with the module's DecType, which the
                        // parameter read at the start of the chain supplied.
                        ParserLSChipRegistor(_scanBdProperty, pack);
                        if (EndTag != strTag)//如果不是最后的读取参数
                        {
                            if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
                            {
                                int tempLen = (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).SpecialDataLen;
                                UInt32 tempRegAddr = (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).SpecialRegisterAddr;
                                ReadDecodeChipRegistorData(
                                    pack.DesAddr,
                                    pack.PortAddr,
                                    pack.ScanBoardAddr,
                                    tempRegAddr, tempLen);
                            }
                            else
                            {
                                ReadIrCabinetConfig(
                                    pack.DesAddr,
                                    pack.PortAddr,
                                    pack.ScanBoardAddr);
                            }
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                            return;
                        }
                    }
                    else if (strTag == STR_TAG_IDecodeChipSpecialRegister)
                    {
                        // After the decode-chip registers, the only next step is the IR cabinet
                        // configuration.
                        ParserDecodeChipSpecialRegistor(_scanBdProperty, pack);

                        if (EndTag != strTag)//如果不是最后的读取参数
                        {
                            ReadIrCabinetConfig(
                                pack.DesAddr,
                                pack.PortAddr,
                                pack.ScanBoardAddr);
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                            return;
                        }
                    }
                    else if (strTag == STR_TAG_SpecialRegister)
                    {
                        PackageRequestReadData packPara_Read = pack as PackageRequestReadData;
                        byte[] tempData = new byte[packPara_Read.DataLength];
                        Array.Copy(packPara_Read.Data, tempData, tempData.Length);
                        // The 5359 register config wraps the chip extension, cast as
                        // Chip5359RGBExtendProperty, together with the board property. After
                        // FromBytes, both halves are copied back onto the shared objects.
                        ChipMBI5359RegistorConfig _regConfig = new ChipMBI5359RegistorConfig(_scanBdProperty.ChipPropey as Chip5359RGBExtendProperty, _scanBdProperty);
                        _regConfig.FromBytes(tempData);
                        _regConfig.ScanBdPrpperty.CopyTo(_scanBdProperty);
                        _regConfig.ExtendProperty.CopyTo(_scanBdProperty.ChipPropey);
                        //读完扩充参数再继续读识别板寄存器配置
                        if (EndTag != strTag)//如果不是最后的读取参数
                        {
                            if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
                            {
                                int tempLen = (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).SpecialDataLen;
                                UInt32 tempRegAddr = (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).SpecialRegisterAddr;
                                ReadDecodeChipRegistorData(
                                    pack.DesAddr,
                                    pack.PortAddr,
                                    pack.ScanBoardAddr,
                                    tempRegAddr, tempLen);
                            }
                            else
                            {
                                ReadIrCabinetConfig(
                                    pack.DesAddr,
                                    pack.PortAddr,
                                    pack.ScanBoardAddr);
                            }
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                            return;
                        }
                    }
                    else if (strTag == "Read2055RegValue")
                    {
                        PackageRequestReadData packPara_Read = pack as PackageRequestReadData;
                        byte[] tempData = new byte[packPara_Read.DataLength];
                        Array.Copy(packPara_Read.Data, tempData, tempData.Length);
                        // Parse2055RegToUshort fills the chip extension registers and then derives
                        // the clock and gain figures through ConvertDataAndProp.
                        Parse2055RegToUshort(tempData);
                        //读完扩充参数再继续读识别板寄存器配置
                        if (EndTag != strTag)//如果不是最后的读取参数
                        {
                            if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
                            {
                                int tempLen = (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).SpecialDataLen;
                                UInt32 tempRegAddr = (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).SpecialRegisterAddr;
                                ReadDecodeChipRegistorData(
                                    pack.DesAddr,
                                    pack.PortAddr,
                                    pack.ScanBoardAddr,
                                    tempRegAddr, tempLen);
                            }
                            else
                            {
                                ReadIrCabinetConfig(
                                    pack.DesAddr,
                                    pack.PortAddr,
                                    pack.ScanBoardAddr);
                            }
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                            return;
                        }
                    }
                    else if (strTag == "Read2065RegValue")
                    {
                        PackageRequestReadData packPara_Read = pack as PackageRequestReadData;
                        byte[] tempData = new byte[packPara_Read.DataLength];
                        Array.Copy(packPara_Read.Data, tempData, tempData.Length);
                        // Parse2065RegToUshort keeps each colour's IsAdvancedMode as it was before
                        // this reply.
                        Parse2065RegToUshort(tempData);
                        //读完扩充参数再继续读识别板寄存器配置
                        if (EndTag != strTag)//如果不是最后的读取参数
                        {
                            if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
                            {
                                int tempLen = (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).SpecialDataLen;
                                UInt32 tempRegAddr = (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).SpecialRegisterAddr;
                                ReadDecodeChipRegistorData(
                                    pack.DesAddr,
                                    pack.PortAddr,
                                    pack.ScanBoardAddr,
                                    tempRegAddr, tempLen);
                            }
                            else
                            {
                                ReadIrCabinetConfig(
                                    pack.DesAddr,
                                    pack.PortAddr,
                                    pack.ScanBoardAddr);
                            }
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                            return;
                        }
                    }
                    else if (strTag == "Read2200RegValue")
                    {
                        // The raw register bytes are stored on the chip extension, cast as
                        // Chip2200ExtendProperty, with no decoding.
                        PackageRequestReadData packPara_Read = pack as PackageRequestReadData;
                        byte[] tempData = new byte[packPara_Read.DataLength];
                        Array.Copy(packPara_Read.Data, tempData, tempData.Length);
                        (_scanBdProperty.ChipPropey as Chip2200ExtendProperty).RegisterList = tempData;
                        //读完扩充参数再继续读识别板寄存器配置
                        if (EndTag != strTag)//如果不是最后的读取参数
                        {
                            if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
                            {
                                int tempLen = (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).SpecialDataLen;
                                UInt32 tempRegAddr = (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).SpecialRegisterAddr;
                                ReadDecodeChipRegistorData(
                                    pack.DesAddr,
                                    pack.PortAddr,
                                    pack.ScanBoardAddr,
                                    tempRegAddr, tempLen);
                            }
                            else
                            {
                                ReadIrCabinetConfig(
                                    pack.DesAddr,
                                    pack.PortAddr,
                                    pack.ScanBoardAddr);
                            }
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                        }
                    }
                    else if (strTag == STR_TAG_ReadModuleRunLine)//读模组运行点
                    {
                        PackageRequestReadData packScanBdRunLine_Read = pack as PackageRequestReadData;
                        byte[] tempData = new byte[packScanBdRunLine_Read.DataLength];
                        Array.Copy(packScanBdRunLine_Read.Data, tempData, tempData.Length);
                        // The module run points are stored raw on the module property; the scan
                        // sequence step that follows checks them against the module's ScanType.
                        _scanBdProperty.StandardLedModuleProp.PointTableData = tempData;
                        if (EndTag != strTag)//如果不是最后的读取参数
                        {
                            ReadModuleScanSequence(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                            return;
                        }
                    }
                    else if (strTag == STR_TAG_ReadModuleScanSequence)
                    {
                        PackageRequestReadData packScanSequence_Read = pack as PackageRequestReadData;
                        byte[] tempData = new byte[packScanSequence_Read.DataLength];
                        Array.Copy(packScanSequence_Read.Data, tempData, tempData.Length);

                        // When the IR cabinet step has already taken the scan code from the
                        // cabinet's first module, ScanSequenceAdjustEn is true and the code is
                        // left alone.
                        if (!_scanBdProperty.ScanSequenceAdjustEn)//非厂家强制ABC，再做调整
                        {
                            // If the first point of the read sequence is not valid for the scan
                            // type, NewScanABCDCode falls back to a copy of ScanABCDCode in an
                            // array of MAX_SCAN_NEW bytes; otherwise it is rebuilt from the point
                            // list.
                            if (!CommonCaculator.FirstPointPosInScanIsValid(tempData, _scanBdProperty.StandardLedModuleProp.ScanType))
                            {
                                //强制为以前的格式
                                _scanBdProperty.ScanSequenceAdjustEn = false;
                                _scanBdProperty.StandardLedModuleProp.NewScanABCDCode = new byte[SyveTra.GigabitSystem.Common.MaxValue.MAX_SCAN_NEW];
                                System.Array.Copy(_scanBdProperty.StandardLedModuleProp.ScanABCDCode, _scanBdProperty.StandardLedModuleProp.NewScanABCDCode, _scanBdProperty.StandardLedModuleProp.ScanABCDCode.Length);
                            }
                            else
                            {
                                _scanBdProperty.StandardLedModuleProp.NewScanABCDCode = CommonCaculator.GetNewScanABCDCodeFromPointList(_scanBdProperty.StandardLedModuleProp, tempData);
                            }
                        }

                        if (EndTag != strTag)
                        {
                            ReadLightPlankFlashTopology(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                            return;
                        }
                    }
                    else if (strTag == STR_TAG_ReadLightPlankFlashTopology)//读灯板闪点拓扑结构
                    {
                        PackageRequestReadData packLightPlankFlashTopology_Read = pack as PackageRequestReadData;
                        byte[] tempData = new byte[packLightPlankFlashTopology_Read.DataLength];
                        Array.Copy(packLightPlankFlashTopology_Read.Data, tempData, tempData.Length);
                        // This step has no EndTag check, so it always continues by sending one of
                        // the three reads below.
                        LightPlankFlashTopologyByteChangeValue(tempData);
                        if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S
                          || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237)
                        {
                            Read2038SBlankOptimizationLevel(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                        }
                        else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A
                          || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A
                          || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S
                          || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227
                          || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A)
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
                        PackageRequestReadData packBlankOptimizationLevel_Read = pack as PackageRequestReadData;
                        // The level is recomputed only for the chips listed here; for any other
                        // chip BlankOptimizationLevel keeps its earlier value.
                        if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S
                          || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237)
                        {
                            // Worked example: a raw value of 64 gives level 16, and 63 gives 15,
                            // because integer division drops the remainder.
                            _scanBdProperty.BlankOptimizationLevel = (byte)(packBlankOptimizationLevel_Read.Data[0] / 4);//0~64 ==》 0~16
                        }
                        else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227
                        || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A)
                        {
                            _scanBdProperty.BlankOptimizationLevel = (byte)(packBlankOptimizationLevel_Read.Data[0] / 4);//0~64 ==》 0~16
                        }
                        // The red gamma read follows for every chip, including one that matched
                        // neither list.
                        ReadRedGammaTable(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                    }
                    else if (strTag == STR_TAG_ReadRedGammaTable)//读取红色伽玛表
                    {
                        string fileSave;
                        // The parser returns the path of the saved file in fileSave; the table's
                        // bytes are read from that file, not from the packet.
                        TGProtocolParser.ParseRedGammaTable(pack as PackageRequestReadFile, out fileSave);
                        // A missing red table file ends the read with ParseDataError.
                        if (File.Exists(fileSave))
                        {
                            try
                            {
                                // FileShare.ReadWrite lets this open succeed while another handle
                                // still has the file open for writing; the file's full length
                                // sizes the array.
                                using (FileStream fs = new FileStream(fileSave, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                {
                                    byte[] data = new byte[fs.Length];
                                    fs.Read(data, 0, (int)fs.Length);
                                    _scanBdProperty.RedGammaTable = data;
                                }
                            }
                            catch
                            {
                                InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));//返回数据解析错误
                                return;
                            }
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));//返回数据解析错误
                            return;
                        }
                        if (EndTag != strTag)
                        {
                            ReadGreenGammaTable(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                            return;
                        }
                    }
                    else if (strTag == STR_TAG_ReadGreenGammaTable)//读取绿色伽玛表
                    {
                        string fileSave;
                        TGProtocolParser.ParseGreenGammaTable(pack as PackageRequestReadFile, out fileSave);
                        // When the green table file is absent, no error is raised: GreenGammaTable
                        // keeps the value it already had and the chain goes on to blue.
                        if (File.Exists(fileSave))
                        {
                            try
                            {
                                using (FileStream fs = new FileStream(fileSave, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                {
                                    byte[] data = new byte[fs.Length];
                                    fs.Read(data, 0, (int)fs.Length);
                                    _scanBdProperty.GreenGammaTable = data;
                                }
                            }
                            catch
                            {
                                InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));//返回数据解析错误
                                return;
                            }
                        }
                        if (EndTag != strTag)
                        {
                            ReadBlueGammaTable(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                            return;
                        }
                    }
                    else if (strTag == STR_TAG_ReadBlueGammaTable)//读取蓝色伽玛表
                    {
                        string fileSave;
                        TGProtocolParser.ParseBlueGammaTable(pack as PackageRequestReadFile, out fileSave);
                        // As with green, an absent file leaves BlueGammaTable unchanged, and the
                        // chain continues with the OE table.
                        if (File.Exists(fileSave))
                        {
                            try
                            {
                                using (FileStream fs = new FileStream(fileSave, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                {
                                    byte[] data = new byte[fs.Length];
                                    fs.Read(data, 0, (int)fs.Length);
                                    _scanBdProperty.BlueGammaTable = data;
                                }
                            }
                            catch
                            {
                                InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));//返回数据解析错误
                                return;
                            }
                        }
                        if (EndTag != strTag)
                        {
                            ReadOETable(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                            return;
                        }
                    }
                    else if (strTag == STR_TAG_ReadOETable)//读取4级灰度表
                    {
                        string fileSave;
                        TGProtocolParser.ParseOETable(pack as PackageRequestReadFile, out fileSave);
                        if (File.Exists(fileSave))
                        {
                            try
                            {
                                using (FileStream fs = new FileStream(fileSave, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                {
                                    byte[] data = new byte[fs.Length];
                                    fs.Read(data, 0, (int)fs.Length);
                                    _scanBdProperty.OEData = data;
                                }
                                if (EndTag != strTag)
                                {
                                    // The run-line table size is ShiftUnitNum *
                                    // LogicalDataGroupNum * the ScanType value * 2 bytes; for
                                    // example 4 * 16 * 8 * 2 = 1024.
                                    int runlineTableSize = _scanBdProperty.ShiftUnitNum * _scanBdProperty.LogicalDataGroupNum * ((byte)(_scanBdProperty.StandardLedModuleProp.ScanType)) * 2;
                                    ReadScanBoardRunLineTable(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, runlineTableSize);
                                }
                                else
                                {
                                    InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                                    return;
                                }
                            }
                            catch
                            {
                                InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));//返回数据解析错误
                                return;
                            }
                        }
                        else
                        {
                            // Unlike the other parse failures, an absent OE file returns the
                            // partly filled _scanBdProperty along with the error result.
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, _scanBdProperty));//返回数据解析错误
                            return;
                        }
                    }
                    else if (strTag == STR_TAG_ReadScanBoardRunLineTable)//读取扫描板运行点
                    {
                        string fileSave;
                        TGProtocolParser.ParseScanBoardRunLineTable(pack as PackageRequestReadFile, out fileSave);
                        if (File.Exists(fileSave))
                        {
                            try
                            {
                                using (FileStream fs = new FileStream(fileSave, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                {
                                    byte[] data = new byte[fs.Length];
                                    fs.Read(data, 0, (int)fs.Length);
                                    // The scan board run-line table goes into the board's
                                    // PointTableData, separate from the module's PointTableData
                                    // stored earlier.
                                    _scanBdProperty.PointTableData = data;
                                }

                                if (EndTag != strTag)
                                {
                                    // After the run-line table, the remaining steps (double lock,
                                    // delay time, monitor swap, cabinet write and cabinet read) no
                                    // longer check EndTag.
                                    ReadScanBoardDoubleLock(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                                }
                                else
                                {
                                    InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                                    return;
                                }
                            }
                            catch
                            {
                                InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));//返回数据解析错误
                                return;
                            }
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));//返回数据解析错误
                            return;
                        }
                    }
                    else if (strTag == STR_TAG_ReadScannerParametersSc9918Special)
                    {
                        byte[] tempdata;
                        int length;
                        // All LS99xx second-block reads share this tag. The branch picks the
                        // target PM array by driver chip type and copies the whole payload into
                        // it.
                        var flag = TGProtocolParser.ParseScanner_DMSecond(pack as PackageRequestReadData, out tempdata, out length);
                        if (flag)
                        {
                            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
                            {
                                Array.Copy(tempdata, _scanBdProperty.LS9918Data.PmData, tempdata.Length);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                            {
                                Array.Copy(tempdata, _scanBdProperty.LS9929Data.PmData, tempdata.Length);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                            {
                                Array.Copy(tempdata, _scanBdProperty.LS9935Data.PmData, tempdata.Length);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                            {
                                Array.Copy(tempdata, _scanBdProperty.LS9926Data.PmData, tempdata.Length);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                            {
                                Array.Copy(tempdata, _scanBdProperty.LS9930Data.PmData, tempdata.Length);
                            }
                            // SaveLS99XXChipConfig recalculates the chip data for LS9929, LS9935,
                            // LS9926 and LS9930; it has no LS9918 branch, so LS9918 keeps the
                            // copied PM data as read.
                            SaveLS99XXChipConfig(ref _scanBdProperty);
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));//返回数据解析错误
                            return;
                        }
                        // This is an end step: on success the read finishes here with no further
                        // request.
                        InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                    }
                    else if (strTag == STR_TAG_ReadDoubleLock)
                    {
                        int DoubleLockValue;
                        TGProtocolParser.ParseScannerDoubleLock(pack as PackageRequestReadData, out DoubleLockValue);
                        // Worked example: a raw value of 0x5E gives flag1 = 5, position = 3 and
                        // phase = 2. Only a flag1 of 5 marks the double lock as started.
                        int flag1 = (DoubleLockValue & 0x70) >> 4;
                        int DoubleLockPosition = (DoubleLockValue & 0xC) >> 2;
                        int DoubleLockPhase = (DoubleLockValue & 0x3) >> 0;
                        if (flag1 == 5)
                        {
                            _scanBdProperty.IsStartDoubleLock = true;
                        }
                        else
                        {
                            _scanBdProperty.IsStartDoubleLock = false;
                        }
                        _scanBdProperty.CurrentPosition = DoubleLockPosition;
                        _scanBdProperty.CurrentPhase = DoubleLockPhase;
                        ReadScanBoardDelayTime(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                    }
                    else if (strTag == "ReadScanBoardDelayTime")
                    {
                        int delayTime = 0;
                        TGProtocolParser.Parse2038SDelayTime(pack as PackageRequestReadData, out delayTime);
                        // RDelayTime is set only when the chip extension is a
                        // ChipICN2038SExtendProperty; for other chips the parsed value is dropped
                        // and the chain continues.
                        if (_scanBdProperty.ChipPropey is ChipICN2038SExtendProperty)
                        {
                            (_scanBdProperty.ChipPropey as ChipICN2038SExtendProperty).RDelayTime = delayTime;
                        }
                        //读模块交换信息
                        PackageRequestReadData pack1 = TGProtocolParser.ReadMonitorDataSwapInfo(_selectedPortName,
                        pack.DesAddr,
                         pack.PortAddr, pack.ScanBoardAddr,
                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadMonitorSwapInfo", 0x44, null, CompleteRequestDealing);//68个字节
                        // Sent for every chip type; its reply stores the swap flag and the raw
                        // swap bytes.
                        _serverProxy.SendRequestReadData(pack1);
                    }
                    else if (strTag == "ReadMonitorSwapInfo")
                    {
                        byte[] readData;
                        bool IsSwap;
                        TGProtocolParser.ParseMonitorDataSwapInfo(pack as PackageRequestReadData, out IsSwap, out readData);
                        // The swap flag and the raw bytes are stored as returned, with no checks
                        // here.
                        _scanBdProperty.MonitorGroupSwapEnable = IsSwap;
                        _scanBdProperty.MonitorGroupSwapInfo = readData;

                        //擦除箱体信息，保证很久没有读取的箱体信息读的信息时效性
                        byte[] buffIn = new byte[1];
                        // A one-byte write of 0xA5 is sent with the tag GetCabinetInfo. Its
                        // successful completion starts the actual cabinet information read, and a
                        // failed write ends the read with CommunicateError.
                        buffIn[0] = 0xA5;
                        PackageRequestWriteData pack2 = TGProtocolParser.WriteSaveCabinetInfo(_selectedPortName,
                        pack.DesAddr,
                         pack.PortAddr, pack.ScanBoardAddr,
                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "GetCabinetInfo", false, buffIn, null, CompleteRequestDealing);
                        _serverProxy.SendRequestWriteData(pack2);
                    }
                    else if (strTag == "GetCabinetInfo")
                    {//首先读箱体信息
                        // The cabinet information is read only after the write above has
                        // completed, so the returned data comes after it.
                        PackageRequestReadData pack1 = TGProtocolParser.ReadCabinetInfo(_selectedPortName,
                         pack.DesAddr,
                          pack.PortAddr, pack.ScanBoardAddr,
                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                          "ReadCabinetInfo", null, CompleteRequestDealing);
                        _serverProxy.SendRequestReadData(pack1);
                    }
                    else if (strTag == STR_TAG_ReadScannerParametersSc9960Special)
                    {
                        byte[] tempdata;
                        int length;
                        var flag = TGProtocolParser.ParseScanner_DMPM(pack as PackageRequestReadData, out tempdata, out length);
                        if (flag)
                        {
                            // The LS9960 payload is copied into LS9960Data.PmData; unlike the
                            // other LS99xx reads, no recalculation follows before success is
                            // reported.
                            Array.Copy(tempdata, _scanBdProperty.LS9960Data.PmData, tempdata.Length);
                        }
                        else
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ParseDataError, null));//返回数据解析错误
                            return;
                        }
                        InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                    }
                    else if (strTag == STR_TAG_IChipAutoAdjustRefreshRateParam)
                    {
                        // End step for chips with an auto-adjust refresh-rate config: the block is
                        // parsed into that config and the read ends with success.
                        ParserChipAutoRefreshRataParam(_scanBdProperty, pack);
                        InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                    }
                    else if (strTag == "ReadCabinetInfo")
                    {
                        byte[] resData;
                        TGProtocolParser.ParseCabinetInfo(pack as PackageRequestReadData, out resData);
                        // GettCabinetInfo decodes only a 16-byte payload; any other length gives
                        // an empty CabinetInfomation, which is still stored.
                        CabinetInfomation inform = GettCabinetInfo(resData);
                        _scanBdProperty.CabinetInfo = inform;
                        // This final stage matches the one in the ReadCabinetInfo failure branch,
                        // so a change to either must be made to both for the two paths to finish
                        // the same way.
                        Action DoCompletedCallBack = delegate
                        {
                            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
                            {
                                ReadScanner_DMSecond(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                            {
                                ReadScanner_DMSecond9929(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                            {
                                ReadScanner_DMSecond9935(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                            }
                            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                            {
                                ReadScanner_PM(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr);
                            }
                            else if (null != _scanBdProperty.ChipAutoAdjustRefreshRateParam
                                && _scanBdProperty.ChipAutoAdjustRefreshRateParam is IChipAutoAdjustRefreshRateConfig)
                            {
                                UInt32 regAddr = (_scanBdProperty.ChipAutoAdjustRefreshRateParam as IChipAutoAdjustRefreshRateConfig).AutoAdjustParamAddress;
                                int dataLength = (_scanBdProperty.ChipAutoAdjustRefreshRateParam as IChipAutoAdjustRefreshRateConfig).AutoAdjustParamDataLen;
                                ReadChipAutoAdjustRefreshRateData(
                                    pack.DesAddr,
                                    pack.PortAddr,
                                    pack.ScanBoardAddr,
                                    regAddr, dataLength);
                            }
                            else
                            {
                                InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.Succeed, _scanBdProperty));//执行完成 delegate
                            }
                        };
                        //获取通道数据
                        int ChannelNumber = 0;
                        bool ReadFlag = false;
                        ReadFlag = GetChannelEnable(_scanBdProperty.StandardLedModuleProp.ChannelEnableData, out ChannelNumber);
                        if (ReadFlag == true && ChannelNumber > 0)
                        {
                            ReadScanner_ChipChannel(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, (int)Math.Ceiling(ChannelNumber / (double)8)).Then(channelData =>
                            {
                                _scanBdProperty.StandardLedModuleProp.ChannelData = channelData;
                                DoCompletedCallBack();
                            });
                        }
                        else
                        {
                            DoCompletedCallBack();
                        }
                    }
                    else if (strTag == "ReadScannerRT5958TinyLineFeed")
                    {
                        byte[] data;
                        int length;
                        PackageRequestReadData TinyLineFeedpack = pack as PackageRequestReadData;
                        TGProtocolParser.ParseScannerRT5958TinyLineFeed(TinyLineFeedpack, out data, out length);
                        // Only the first byte of the parsed payload is stored. This branch sends
                        // no further request and invokes no callback.
                        _scanBdProperty.TinyLineFeedMoment = data[0];
                    }
                    else if (strTag == "ReadScannerRT5958TinyAfterglow")
                    {
                        byte[] data;
                        int length;
                        PackageRequestReadData packBack = pack as PackageRequestReadData;
                        TGProtocolParser.ParseScannerRT5958TinyAfterglow(packBack, out data, out length);
                        // Same pattern as the line-feed branch: the first byte is stored, and the
                        // read goes no further from here.
                        _scanBdProperty.TinyAfterglowMoment = data[0];
                    }
                    else if (strTag == STR_TAG_ReadIrCabinetConfig)
                    {
                        PackageRequestReadData packPara_Read = pack as PackageRequestReadData;
                        byte[] tempData = new byte[packPara_Read.DataLength];
                        Array.Copy(packPara_Read.Data, tempData, tempData.Length);
                        // info stays null when the payload cannot be converted. That is an error
                        // only for a regular-IR board in RegularIr mode; in every other case the
                        // chain continues without a cabinet property.
                        IrRegularCabinetProperty info = null;
                        //转化红外柜配置信息，转化失败且是规则红外时报错
                        if (
                            !CustomTransform.LoadIrCabinetPropFromData(tempData, out info)
                            && (_scanBdProperty.IsIrRegular
                            && _scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.RegularIr)
                            )
                        {
                            InovkeCompletedReadCallBack(new CompletedReadScanBdPropInfo(ReadConfigRes.ReadIrCabinetError, _scanBdProperty));//红外信息读取出错
                            return;
                        }
                        if (info != null)
                        {
                            if (info.ModuleListInCabinet != null)
                            {
                                foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet module in info.ModuleListInCabinet)
                                {
                                    // Each module in the cabinet gets a new ChipType built from
                                    // the board's driver chip code, so the modules follow the chip
                                    // that the parameter read reported.
                                    module.ModuleProperty.DriverChipType
                                        = new ChipType(_scanBdProperty.StandardLedModuleProp.DriverChipType.ChipCode);
                                }
                            }
                        }
                        _scanBdProperty.IrCabinetProp = info;
                        // ScanSequenceAdjustEn is reset on every pass and set again only when the
                        // first module has a property. The scan code then comes from that module,
                        // and the later scan sequence step leaves it alone.
                        _scanBdProperty.ScanSequenceAdjustEn = false;
                        if (_scanBdProperty.IrCabinetProp != null && _scanBdProperty.IrCabinetProp.ModuleListInCabinet != null
                            && _scanBdProperty.IrCabinetProp.ModuleListInCabinet.Count > 0
                            && _scanBdProperty.IrCabinetProp.ModuleListInCabinet[0].ModuleProperty != null)//将厂家设置信息赋给第一个模组
                        {
                            _scanBdProperty.ScanSequenceAdjustEn = true;
                            _scanBdProperty.StandardLedModuleProp.NewScanABCDCode = _scanBdProperty.IrCabinetProp.ModuleListInCabinet[0].ModuleProperty.NewScanABCDCode;
                            // When the board is ICN2065 but the first module is not, every module
                            // in the list is switched to ICN2065.
                            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065
                                && _scanBdProperty.IrCabinetProp.ModuleListInCabinet[0].ModuleProperty.DriverChipType != ChipType.Chip_ICN2065)
                            {
                                for (int i = 0; i < _scanBdProperty.IrCabinetProp.ModuleListInCabinet.Count; i++)
                                {
                                    _scanBdProperty.IrCabinetProp.ModuleListInCabinet[i].ModuleProperty.DriverChipType = ChipType.Chip_ICN2065;
                                }
                            }
                        }
                        // The cabinet property is kept only for a regular-IR board whose mode is
                        // neither StandarIr nor VitualModuleMode; in every other case it is
                        // cleared here. ScanSequenceAdjustEn and NewScanABCDCode set above stay as
                        // they are.
                        if (
                            !(_scanBdProperty.IsIrRegular && _scanBdProperty.CommonIrCabinetMode != CommonIrCabinetType.StandarIr)
                            || _scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.VitualModuleMode
                            )
                        {
                            _scanBdProperty.IrCabinetProp = null;//替代扫描板上配置好的信息
                        }
                        // The run-point read asks for two bytes per point of the module table: 256
                        // points give 512 bytes.
                        int ReadModuleRunLineLength = _scanBdProperty.StandardLedModuleProp.TotalPointInTable * 2;
                        ReadModuleRunLine(pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, ReadModuleRunLineLength);
                    }
                }
            }
            catch (Exception exp)
            {
                SystemLogCtrl.Error("ScannerPropertyReader:jdoe:回调中出现异常" + exp.ToString());
            }
        }

        /// <summary>解析特殊组数据</summary>
        /// <param name="scanBdProperty">驱动信息</param>
        /// <param name="pack">返回的数据包</param>
        private void ParserSpecialGroupRegistor(ScanBoardProperty scanBdProperty, PackageBase pack)
        {
            // Replies that are not PackageRequestReadData are ignored. The target is the field
            // _scanBdProperty, which every caller in this class also passes as the argument.
            if (!(pack is PackageRequestReadData)) return;
            byte[] dataBuff = (pack as PackageRequestReadData).Data;
            if (_scanBdProperty.ChipPropey is ISpecialGroupRegistor)
            {
                (_scanBdProperty.ChipPropey as ISpecialGroupRegistor).FromSpecialGroupBytes(dataBuff);
            }
        }

        /// <summary>解析译码芯片的特殊组数据</summary>
        /// <param name="scanBdProperty">驱动信息</param>
        /// <param name="pack">返回的数据包</param>
        private void ParserDecodeChipSpecialRegistor(ScanBoardProperty scanBdProperty, PackageBase pack)
        {
            if (!(pack is PackageRequestReadData)) return;
            byte[] dataBuff = (pack as PackageRequestReadData).Data;
            if (_scanBdProperty.DecodeChipParamExtendProp is IDecodeChipSpecialRegistor)
            {
                (_scanBdProperty.DecodeChipParamExtendProp as IDecodeChipSpecialRegistor).FromDecodeChipSpecialGroupBytes(dataBuff);
            }
        }
        /// <summary>解析灯板驱动芯片参数的特殊寄存器组</summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="pack">返回的数据包</param>
        private void ParserLSChipRegistor(ScanBoardProperty scanBdProperty, PackageBase pack)
        {
            if (!(pack is PackageRequestReadData)) return;
            byte[] dataBuff = (pack as PackageRequestReadData).Data;
            if (_scanBdProperty.ChipPropey is ILSChipParamRegistor)
            {
                (_scanBdProperty.ChipPropey as ILSChipParamRegistor).FromLSChipPMDataBytes(dataBuff, scanBdProperty.StandardLedModuleProp.DecType);
            }
        }

        /// <summary>解析大范围快速闭环调整参数寄存器组</summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="pack">返回的数据包</param>
        private void ParserChipAutoRefreshRataParam(ScanBoardProperty scanBdProperty, PackageBase pack)
        {
            if (!(pack is PackageRequestReadData)) return;
            byte[] dataBuff = (pack as PackageRequestReadData).Data;
            // Unlike the sibling parsers, this one reads the config from its scanBdProperty
            // argument; every caller passes the shared field.
            if (null != scanBdProperty.ChipAutoAdjustRefreshRateParam
                && scanBdProperty.ChipAutoAdjustRefreshRateParam is IChipAutoAdjustRefreshRateConfig)
            {
                (scanBdProperty.ChipAutoAdjustRefreshRateParam as IChipAutoAdjustRefreshRateConfig).FromAutoAdjustParamBytes(dataBuff);
            }
        }

        /// <summary>161026保存当前灯驱芯片中的所有参数</summary>
        /// <param name="_scanBdProperty">扫描板属性</param>
        private void SaveLS99XXChipConfig(ref ScanBoardProperty _scanBdProperty)
        {
            // The ref parameter hides the field of the same name; the only caller passes that
            // field.
            if (_scanBdProperty == null)
            {
                return;
            }
            try
            {
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                {
                    // Each branch works the same way: it clones the chip data into a calculator,
                    // re-derives it with ReadParamaters, the port phase update, Initailize and
                    // UpdateParamaters in that order, sets the red gamma table as its GameTable,
                    // and only then copies it back. Because the copy-back comes last, an exception
                    // partway through leaves the board's chip data as read, and the exception goes
                    // only to the debug output.
                    SyveTra.GigabitSystem.LS9929Caculater.LS9929SpecialParamterCaculate calCulate = new SyveTra.GigabitSystem.LS9929Caculater.LS9929SpecialParamterCaculate();

                    calCulate.ls9929Data = (LS9929Data)_scanBdProperty.LS9929Data.Clone();
                    DecodeType decType = _scanBdProperty.StandardLedModuleProp.DecType;
                    //解析
                    calCulate.ReadParamaters(false, decType);
                    calCulate.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);
                    calCulate.Initailize(false);

                    calCulate.UpdateParamaters(true);
                    //特殊寄存器
                    Array.Copy(_scanBdProperty.RedGammaTable, calCulate.ls9929Data.GameTable, _scanBdProperty.RedGammaTable.Length);
                    calCulate.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                {
                    SyveTra.GigabitSystem.LS9935Caculater.LS9935SpecialParamterCaculate calCulate = new SyveTra.GigabitSystem.LS9935Caculater.LS9935SpecialParamterCaculate();

                    calCulate.ls9935Data = (LS9935Data)_scanBdProperty.LS9935Data.Clone();
                    DecodeType decType = _scanBdProperty.StandardLedModuleProp.DecType;
                    //解析
                    calCulate.ReadParamaters(false, decType);
                    calCulate.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);
                    calCulate.Initailize(false);
                    calCulate.UpdateParamaters(true);
                    //特殊寄存器
                    Array.Copy(_scanBdProperty.RedGammaTable, calCulate.ls9935Data.GameTable, _scanBdProperty.RedGammaTable.Length);
                    calCulate.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                {
                    SyveTra.GigabitSystem.LS9926Caculater.LS9926SpecialParamterCaculate calCulate = new SyveTra.GigabitSystem.LS9926Caculater.LS9926SpecialParamterCaculate();

                    calCulate.ls9926Data = (LS9926Data)_scanBdProperty.LS9926Data.Clone();
                    DecodeType decType = _scanBdProperty.StandardLedModuleProp.DecType;
                    //解析
                    calCulate.ReadParamaters(false, decType);
                    calCulate.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);
                    calCulate.Initailize(false);
                    calCulate.UpdateParamaters(true);
                    //特殊寄存器
                    Array.Copy(_scanBdProperty.RedGammaTable, calCulate.ls9926Data.GameTable, _scanBdProperty.RedGammaTable.Length);
                    calCulate.ls9926Data.CopyTo(_scanBdProperty.LS9926Data);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {
                    SyveTra.GigabitSystem.LS9930Caculater.LS9930SpecialParamterCaculate calCulate = new SyveTra.GigabitSystem.LS9930Caculater.LS9930SpecialParamterCaculate();

                    calCulate.ls9930Data = (LS9930Data)_scanBdProperty.LS9930Data.Clone();
                    DecodeType decType = _scanBdProperty.StandardLedModuleProp.DecType;
                    //解析
                    calCulate.ReadParamaters(false, decType);
                    calCulate.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);
                    calCulate.Initailize(false);
                    calCulate.UpdateParamaters(true);
                    //特殊寄存器
                    Array.Copy(_scanBdProperty.RedGammaTable, calCulate.ls9930Data.GameTable, _scanBdProperty.RedGammaTable.Length);
                    calCulate.ls9930Data.CopyTo(_scanBdProperty.LS9930Data);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Used in the final stage when channel data is enabled; it returns a promise so the caller
        /// can continue once the reply is in.
        /// </summary>
        private Promise<byte[]> ReadScanner_ChipChannel(byte senderAddr, byte portAddr, ushort scanBdAddr, int dataLength)
        {
            // The promise is never rejected: a failed reply, or one that is not a data reply,
            // resolves with null, so the caller's continuation always runs.
            Promise<byte[]> promise = new Promise<byte[]>((resolver, reject) =>
             {
                 PackageRequestReadData pack = TGProtocolParser.ReadRemoveChipChannelData(
                     _selectedPortName,
                   senderAddr,
                       portAddr, scanBdAddr,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                       "ReadScanner_ChipChannel", dataLength, null,
                       delegate(object s, CompletePackageRequestEventArgs e)
                       {
                           // This check ignores the acknowledgement code, while RequestComplete
                           // also requires AckResults.Accepted.
                           if (VerifyRequestPackageIsOk(e.Request))
                           {
                               PackageRequestReadData packResult = e.Request as PackageRequestReadData;
                               if (packResult != null)
                               {
                                   resolver(packResult.Data);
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
                 // The request is sent inside the promise's executor, so it goes out as soon as
                 // the promise is built.
                 _serverProxy.SendRequestReadData(pack);
             });
            return promise;
        }

        /// <summary>读扫描板时钟状态标志</summary>
        /// <param name="senderAddr">源地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">目标地址</param>
        private void ReadScanner_DMSecond(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // The three DMSecond reads share one tag and differ only in size: 1024 bytes here for
            // LS9918, 2048 for LS9929, LS9926 and LS9930, and 4096 for LS9935.
            PackageRequestReadData pack = TGProtocolParser.ReadScanner_DMSecond(_selectedPortName,
          senderAddr,
              portAddr, scanBdAddr,
              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
              STR_TAG_ReadScannerParametersSc9918Special, 1024,
              null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(pack);
        }
        /// <summary>读扫描板时钟状态标志</summary>
        /// <param name="senderAddr">源地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">目标地址</param>
        private void ReadScanner_DMSecond9929(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadData pack = TGProtocolParser.ReadScanner_DMSecond(_selectedPortName,
          senderAddr,
              portAddr, scanBdAddr,
              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
              STR_TAG_ReadScannerParametersSc9918Special, 2048,
              null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(pack);
        }
        /// <summary>读扫描板时钟状态标志</summary>
        /// <param name="senderAddr">源地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBdAddr">目标地址</param>
        private void ReadScanner_DMSecond9935(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadData pack = TGProtocolParser.ReadScanner_DMSecond(_selectedPortName,
          senderAddr,
              portAddr, scanBdAddr,
              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
              STR_TAG_ReadScannerParametersSc9918Special, 4096,
              null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(pack);
        }
        /// <summary>bit转浮点数</summary>
        /// <param name="array">类</param>
        /// <param name="offset">整数偏移</param>
        /// <returns>浮点数</returns>
        private float RestoreByteArray(byte[] array, int offset)
        {
            // Worked example: bytes 12 and 5 give 12 + "05" / 100 = 12.05, and bytes 12 and 123
            // give 12 + "12" / 100 = 12.12, because only the first two digits of the second byte
            // are kept.
            float value1 = (float)(float.Parse(array[offset].ToString()));
            int num = array[offset + 1];
            //背后的数保留两位小数
            float value2 = Convert.ToSingle(num.ToString().PadLeft(2, '0').Substring(0, 2)) / 100;
            return value1 + value2;
        }
        /// <summary>把类解析成CabinetInfomation结构</summary>
        /// <param name="databyte">类</param>
        /// <returns>CabinetInfomation</returns>
        private CabinetInfomation GettCabinetInfo(byte[] databyte)
        {
            CabinetInfomation _info = new CabinetInfomation();
            // Layout of the 16-byte payload: five two-byte decimal values at offsets 0 to 8, then
            // pixel width and height as big-endian 16-bit values; bytes 14 and 15 are not read.
            if (databyte != null && databyte.Length == 16)
            {
                _info.Weight = RestoreByteArray(databyte, 0);
                _info.Power = RestoreByteArray(databyte, 2);
                _info.Voltage = RestoreByteArray(databyte, 4);
                _info.Width = RestoreByteArray(databyte, 6);
                _info.Height = RestoreByteArray(databyte, 8);
                // Worked example: bytes 0x01 and 0x40 give 256 + 64 = 320 pixels.
                _info.PixelWidth = (databyte[10] << 8) + databyte[11];
                _info.PixelHeight = (databyte[12] << 8) + databyte[13];
            }
            return _info;
        }

        /// <summary>2055解析类</summary>
        /// <param name="data">类</param>
        private void Parse2055RegToUshort(byte[] data)
        {
            // When no chip extension exists yet, a new ICND2055 RGBV extension is created so the
            // casts below have a target.
            if (_scanBdProperty.ChipPropey == null)
            {
                _scanBdProperty.ChipPropey = new ChipICND2055RGBVExtendProperty();
            }
            // The reply is read as 8-byte records, one per register index: bytes 0-1 red, 2-3
            // green, 4-5 blue and 6-7 the VRed set, each low byte first. For example, data[16] =
            // 0x34 and data[17] = 0x12 give red register 2 = 0x1234.
            ushort[] readRegValue = new ushort[ChipICND2055ExtendProperty.RegLength];
            for (int i = 0; i < ChipICND2055ExtendProperty.RegLength; i++)
            {
                readRegValue[i] = data[i * 8 + 6];
                readRegValue[i] += (ushort)((data[i * 8 + 7]) << 8);
            }
            (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).VRedProperty.RegValue = readRegValue;
            (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).VRedProperty.IsAdvancedMode = true;
            (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.FineTuningTheFirstSweepDarkCompensationEnable = GetCompensationEnable(data[198]);
            (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable = GetCompensationEnable(data[206]);
            (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.FineTuningTheFirstSweepDarkCompensationEnable = GetCompensationEnable(data[214]);
            #region 红色
            // The compensation bytes above, 198, 206 and 214, sit at offset 6 of records 24, 25
            // and 26; bit 1 of each enables the red, green and blue compensation.
            ushort[] readRegValueRed = new ushort[ChipICND2055ExtendProperty.RegLength];
            for (int i = 0; i < ChipICND2055ExtendProperty.RegLength; i++)
            {
                readRegValueRed[i] = data[i * 8];
                readRegValueRed[i] += (ushort)((data[i * 8 + 1]) << 8);
            }
            (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.IsAdvancedMode = true;
            (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.RegValue = readRegValueRed;
            #endregion

            #region 绿色
            ushort[] readRegValueGreen = new ushort[ChipICND2055ExtendProperty.RegLength];
            for (int i = 0; i < ChipICND2055ExtendProperty.RegLength; i++)
            {
                readRegValueGreen[i] = data[i * 8 + 2];
                readRegValueGreen[i] += (ushort)((data[i * 8 + 3]) << 8);
            }
            (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.IsAdvancedMode = true;
            (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.RegValue = readRegValueGreen;
            #endregion

            #region 兰色
            ushort[] readRegValueBlue = new ushort[ChipICND2055ExtendProperty.RegLength];
            for (int i = 0; i < ChipICND2055ExtendProperty.RegLength; i++)
            {
                readRegValueBlue[i] = data[i * 8 + 4];
                readRegValueBlue[i] += (ushort)((data[i * 8 + 5]) << 8);
            }
            (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.IsAdvancedMode = true;
            (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.RegValue = readRegValueBlue;
            #endregion
            // All four sets have IsAdvancedMode forced to true before ConvertDataAndProp runs;
            // afterwards it is replaced with bit 0 of byte 222, which is offset 6 of record 27.
            ConvertDataAndProp();

            (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.IsAdvancedMode = GetIsAdcancedMode(data[222]);
            (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.IsAdvancedMode = GetIsAdcancedMode(data[222]);
            (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.IsAdvancedMode = GetIsAdcancedMode(data[222]);
            (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).VRedProperty.IsAdvancedMode = GetIsAdcancedMode(data[222]);
        }

        /// <summary>扩展属性常用配置解析成空，move值</summary>
        /// <param name="data">数据</param>
        /// <returns>是否使能扩展属性常用配置</returns>
        private bool GetCompensationEnable(byte data)
        {
            // Worked example: 0x02 and 0x03 give true and 0x01 gives false; only bit 1 matters.
            if ((data & 0x02) >> 1 == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>扩展属性ADVANCED_MODE_ENABLE解析2023-08-08:窄红外模式需要使用</summary>
        /// <param name="data">数据</param>
        /// <returns>是否打开ADVANCED_MODE_ENABLE</returns>
        private bool GetIsAdcancedMode(byte data)
        {
            // Only bit 0 is tested: 0x01 and 0xFF give true, and 0x02 gives false.
            if ((data & 0x01) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>解析类</summary>
        /// <param name="data">类</param>
        private void Parse2065RegToUshort(byte[] data)
        {
            if (_scanBdProperty.ChipPropey == null)
            {
                _scanBdProperty.ChipPropey = new ChipICN2065RGBVExtendProperty();
            }
            ushort[] readRegValue = new ushort[ChipICN2065ExtendProperty.RegLength];
            for (int i = 0; i < ChipICN2065ExtendProperty.RegLength; i++)
            {
                readRegValue[i] = data[i * 8 + 6];
                readRegValue[i] += (ushort)((data[i * 8 + 7]) << 8);
            }
            (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).VRedProperty.RegValue = readRegValue;
            (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).VRedProperty.IsAdvancedMode = true;
            (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.FineTuningTheFirstSweepDarkCompensationEnable = GetCompensationEnable(data[198]);
            (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable = GetCompensationEnable(data[206]);
            (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.FineTuningTheFirstSweepDarkCompensationEnable = GetCompensationEnable(data[214]);
            #region 红色
            ushort[] readRegValueRed = new ushort[ChipICN2065ExtendProperty.RegLength];
            for (int i = 0; i < ChipICN2065ExtendProperty.RegLength; i++)
            {
                readRegValueRed[i] = data[i * 8];
                readRegValueRed[i] += (ushort)((data[i * 8 + 1]) << 8);
            }
            // The red set's advanced-mode flag from before this reply is saved here and restored
            // on all four sets after ConvertDataAndProp, so on the 2065 path the reply leaves that
            // flag unchanged.
            bool IsAdvancedMode = (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.IsAdvancedMode;
            (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.IsAdvancedMode = true;
            (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.RegValue = readRegValueRed;
            #endregion

            #region 绿色
            ushort[] readRegValueGreen = new ushort[ChipICN2065ExtendProperty.RegLength];
            for (int i = 0; i < ChipICN2065ExtendProperty.RegLength; i++)
            {
                readRegValueGreen[i] = data[i * 8 + 2];
                readRegValueGreen[i] += (ushort)((data[i * 8 + 3]) << 8);
            }
            (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.IsAdvancedMode = true;
            (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.RegValue = readRegValueGreen;
            #endregion

            #region 兰色
            ushort[] readRegValueBlue = new ushort[ChipICN2065ExtendProperty.RegLength];
            for (int i = 0; i < ChipICN2065ExtendProperty.RegLength; i++)
            {
                readRegValueBlue[i] = data[i * 8 + 4];
                readRegValueBlue[i] += (ushort)((data[i * 8 + 5]) << 8);
            }
            (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.IsAdvancedMode = true;
            (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.RegValue = readRegValueBlue;
            #endregion
            ConvertDataAndProp();

            (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.IsAdvancedMode = IsAdvancedMode;
            (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.IsAdvancedMode = IsAdvancedMode;
            (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.IsAdvancedMode = IsAdvancedMode;
            (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).VRedProperty.IsAdvancedMode = IsAdvancedMode;
        }

        /// <summary>将二进制转换数值模式，方便调试2055情况使用 </summary>
        private void ConvertDataAndProp()
        {
            // The branch follows the board's DriverChipType, not the extension's type, and each
            // branch casts ChipPropey to the matching RGBV extension.
            if (_scanBdProperty != null && (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055))
            {
                _scanBdProperty.GclkFreqP = (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.GclkFreqP;
                _scanBdProperty.GclkFreqM = (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.GclkFreqM;
                _scanBdProperty.GclkFreqN = (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.GclkFreqN;
                _scanBdProperty.RefNumPerVs = (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.Group_Num;
                // Worked example: DclkUnitCycle 5, P 8, M 2 and N 2 give 125 / 5 * 8 / 4 = 50.
                _scanBdProperty.GCLKRate2055 = (float)(125.0 / _scanBdProperty.DclkUnitCycle * _scanBdProperty.GclkFreqP / (float)(_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN));
                _scanBdProperty.GclkNumFor2055 = (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.GclkNum;
                // The two conditionals pick the largest DclkNumPerScanRegPart of the red, green
                // and blue sets: with 100, 120 and 110 the result is 120, and RowChangePoint is
                // then added.
                int dclk = (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.DclkNumPerScanRegPart > (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.DclkNumPerScanRegPart ? (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.DclkNumPerScanRegPart : (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.DclkNumPerScanRegPart;
                dclk = dclk > (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.DclkNumPerScanRegPart ? dclk : (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.DclkNumPerScanRegPart;
                _scanBdProperty.DclkNumFor2055 = dclk + _scanBdProperty.RowChangePoint;
                //注意换算 28 29寄存器
                UInt16 twentyEightRegRedConvert = 0, twentyEightRegGreenConvert = 0, twentyEightRegBlueConvert = 0;
                // TwentyEightRegValueConvert is called with true and fills each colour's converted
                // gain by ref; that value goes both onto the board property and onto the colour
                // set's Gain.
                UInt16 twentyNineRegValueRed = (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.TwentyNineRegValue;
                (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.TwentyEightRegValueConvert(true, ref twentyNineRegValueRed, ref twentyEightRegRedConvert);
                UInt16 twentyNineRegValueGreen = (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.TwentyNineRegValue;
                (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.TwentyEightRegValueConvert(true, ref twentyNineRegValueGreen, ref twentyEightRegGreenConvert);
                UInt16 twentyNineRegValueBlue = (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.TwentyNineRegValue;
                (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.TwentyEightRegValueConvert(true, ref twentyNineRegValueBlue, ref twentyEightRegBlueConvert);
                _scanBdProperty.RedGain = twentyEightRegRedConvert;
                _scanBdProperty.GreenGain = twentyEightRegGreenConvert;
                _scanBdProperty.BlueGain = twentyEightRegBlueConvert;
                (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.Gain = twentyEightRegRedConvert;
                (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.Gain = twentyEightRegGreenConvert;
                (_scanBdProperty.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.Gain = twentyEightRegBlueConvert;
            }
            else if (_scanBdProperty != null && (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065))
            {
                _scanBdProperty.GclkFreqP = (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.GclkFreqP;
                _scanBdProperty.GclkFreqM = (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.GclkFreqM;
                _scanBdProperty.GclkFreqN = (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.GclkFreqN;
                _scanBdProperty.RefNumPerVs = (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.Group_Num;
                _scanBdProperty.GCLKRate2055 = (float)(125.0 / _scanBdProperty.DclkUnitCycle * _scanBdProperty.GclkFreqP / (float)(_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN));
                _scanBdProperty.GclkNumFor2055 = (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.GclkNum;
                int dclk = (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.DclkNumPerScanRegPart > (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.DclkNumPerScanRegPart ? (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.DclkNumPerScanRegPart : (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.DclkNumPerScanRegPart;
                dclk = dclk > (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.DclkNumPerScanRegPart ? dclk : (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.DclkNumPerScanRegPart;
                _scanBdProperty.DclkNumFor2055 = dclk + _scanBdProperty.RowChangePoint;
                //注意换算 28 29寄存器
                UInt16 twentyEightRegRedConvert = 0, twentyEightRegGreenConvert = 0, twentyEightRegBlueConvert = 0;
                UInt16 twentyNineRegValueRed = (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.TwentyNineRegValue;
                (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.TwentyEightRegValueConvert(true, ref twentyNineRegValueRed, ref twentyEightRegRedConvert);
                UInt16 twentyNineRegValueGreen = (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.TwentyNineRegValue;
                (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.TwentyEightRegValueConvert(true, ref twentyNineRegValueGreen, ref twentyEightRegGreenConvert);
                UInt16 twentyNineRegValueBlue = (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.TwentyNineRegValue;
                (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.TwentyEightRegValueConvert(true, ref twentyNineRegValueBlue, ref twentyEightRegBlueConvert);
                _scanBdProperty.RedGain = twentyEightRegRedConvert;
                _scanBdProperty.GreenGain = twentyEightRegGreenConvert;
                _scanBdProperty.BlueGain = twentyEightRegBlueConvert;
                (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.Gain = twentyEightRegRedConvert;
                (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.Gain = twentyEightRegGreenConvert;
                (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.Gain = twentyEightRegBlueConvert;
            }
        }

        /// <summary>获取gw6808配置数据</summary>
        /// <param name="data">配置数据</param>
        private void GetGW6808Config(byte[] data)
        {
            // Skipped when the chip extension is not a ChipGW6808ExtendProperty; otherwise data
            // must hold at least 32 bytes, the amount ReadGW6808ConfigFromRamB requests.
            if ((_scanBdProperty != null) && _scanBdProperty.ChipPropey is ChipGW6808ExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue1 = data[0];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue2 = data[1];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue3 = data[2];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue4 = data[3];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue5 = data[4];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue6 = data[5];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue7 = data[6];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue8 = data[7];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue9 = data[8];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue10 = data[9];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue11 = data[10];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue12 = data[11];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue13 = data[12];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue14 = data[13];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue15 = data[14];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue16 = data[15];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue17 = data[16];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue18 = data[17];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue19 = data[18];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue20 = data[19];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue21 = data[20];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue22 = data[21];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue23 = data[22];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue24 = data[23];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue25 = data[24];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue26 = data[25];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue27 = data[26];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue28 = data[27];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue29 = data[28];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue30 = data[29];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue31 = data[30];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue32 = data[31];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigArray = data;
            }
        }

        /// <summary>验证请求是否成功</summary>
        /// <param name="requestpack">请求对象</param>
        private bool VerifyRequestPackageIsOk(PackageBase requestpack)
        {
            return ((requestpack.CommResult == CommResults.Succeed) && (requestpack.PackResult == PackageResults.Succeed));
        }

        /// <summary>获取通道数据是否打开和通道数量</summary>
        /// <param name="ChannelEnableData">通道使能值</param>
        /// <param name="ChannelNumber">通道数量</param>
        /// <returns>布尔值</returns>
        private bool GetChannelEnable(byte[] ChannelEnableData, out int ChannelNumber)
        {
            // BitConverter reads the first two bytes in the machine's byte order; on a
            // little-endian machine, bytes 0x10 and 0x50 give 0x5010.
            ushort EnableFlag = BitConverter.ToUInt16(ChannelEnableData, 0);
            // The count is the remainder modulo 0x5000 and the flag is the quotient: 0x5010 gives
            // 16 channels and true, while 0xA010 gives quotient 2 and false. Any value from 0x5000
            // to 0x9FFF counts as enabled.
            ChannelNumber = EnableFlag % 0x5000;
            if ((EnableFlag / 0x5000) == 1)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 协议常量
        /// <summary>
        /// The first request of every read splits this address into its high and low 16-bit words.
        /// </summary>
        private static uint PARAMS_ADDR = 0x2000000;
        private static uint MODULE_RUNLINE_ADDR = 0x3000000;//模组运行点寄存器地址
        #endregion
    }
}
