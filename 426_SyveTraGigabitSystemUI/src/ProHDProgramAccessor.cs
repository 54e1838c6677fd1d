/*
 * Loads program files onto a controller through a server message proxy, and reads back
 * sender-card, scan-board and module version data. LoadProgramNormal picks the files from
 * LoadProgramParam and the card type, counts their 256-byte packs and sends the total length. Each
 * acknowledgement then reaches CompletedRequestDealling, which uses the request tag to send the
 * next pack or start the next file in a fixed order, and ends by storing, resetting or rebooting
 * and reporting through NotifyCallback. UpdateMCUAndFPGAEditMessage starts a version walk that
 * ReadVersion advances one request at a time. xmlProp, _versionDetailInfo and the IsExist flags
 * must be set before a load starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocalLanguageParser;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.NovaProHD;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using Nova.Message.Common;
using SyveTra.GigabitSystem.VersionInformation;
using Nova.IO.Port;
using SyveTra.Message.Client;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 配置程序流程
    /// 1、要求显示屏文件长度
    /// 2、获取数据包发送长度
    /// 3、发送数据文件
    /// </summary>
    public class ProHDProgramAccessor
    {
        #region 委托

        /// <summary>
        /// 完成发送程序显示屏通知委托
        /// </summary>
        private CompletedLoadProgramCallback _callBack;

        /// <summary>
        /// 用户参数
        /// </summary>
        private object _userToken;
        #endregion

        /// <summary>
        /// Every request goes through this proxy. Its EquipmentTable, keyed by the port string,
        /// supplies the module ID (mapped to a card type) and the card count that almost every
        /// method checks before acting.
        /// </summary>
        private SyveTra.Message.Client.LCTServerMessageProxy _serverProxy;//服务器代理类

        /// <summary>
        /// Copied from LoadProgramParam.IsSendModuleMCUFile in UpdateMCUAndFPGAEditMessage, and
        /// gates every module configuration read in the version walk. It is separate from
        /// _isSendMoudelMCUFile, which only drives the load chain.
        /// </summary>
        private bool _IsSendModuleMCUFile = false;
        /// <summary>
        /// Key of the controller being worked on, matched against EquipmentTable keys and passed to
        /// every request. LoadProgramNormal, UpdateMCUAndFPGAEditMessage and the hardware-version
        /// readers overwrite it. IsEquipmentConnected may also replace it with the first connected
        /// key while IsUpdateProgramNow is false.
        /// </summary>
        private string _normalPackageIPAndPort = "";//选择的串口
        /// <summary>
        /// Set by _serverProxy_CompleteConnectEquipment at most once per wait, because that handler
        /// clears _isConnected. The IsReConnectEquipment overloads block on it between
        /// ConnectController calls. Because it is auto-reset, one Set releases exactly one WaitOne.
        /// </summary>
        private AutoResetEvent _connectEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set when the hardware-version chain or the font-library support chain ends, whether by
        /// success or by a failed read. The old-MCU branch of CompletedRequestDealling waits on it
        /// after reconnecting, so it knows the support check has finished.
        /// </summary>
        public AutoResetEvent AutoResetReadVersionEvent = new AutoResetEvent(false);

        #region 内部变量

        //读取版本信息变量

        /// <summary>
        /// 从XML文件获取的成员函数
        /// </summary>
        private ProgramXmlProperty xmlProp;//Xml文件属性

        /// <summary>
        /// 芯片个数 
        /// </summary>
        private int _chipCount = 0;

        #region 显示屏发送数据包结构 200801版本之后显示屏程序数据包结构修改为如下类型

        /// <summary>
        /// Each file transfer uses a pair of tags. The plain tag marks packs that still have
        /// followers and the _Completed tag marks the final pack, so CompletedRequestDealling can
        /// tell from the acknowledged request whether to send another pack or move on to the next
        /// file.
        /// </summary>
        private const string STRTAG_SCANER_FPGA = "StrTag_Scaner_FPGA";
        private const string STRTAG_SCANER_FPGA_Completed = "StrTag_Scaner_FPGA_Completed";
        private const string STRTAG_SCANER_MCU = "StrTag_Scaner_MCU";//考虑到新加Tag，所以将原始String放在了里面
        private const string STRTAG_SCANER_MCU_Completed = "StrTag_Scaner_MCU_Completed";

        private const string STRTAG_MOUDEL_MCU = "StrTag_Moudel_Mcu";
        private const string STRTAG_MOUDEL_MCU_Completed = "StrTag_Moudel_Mcu_Completed";

        private const string STRTAG_OLDVER_MCU = "StrTag_Oldver_Mcu";
        private const string STRTAG_OLDVER_MCU_Completed = "StrTag_Oldver_Mcu_Completed";

        private const string STRTAG_MCU = "StrTag_Mcu"; //考虑到新加Tag，所以将原始String放在了里面
        private const string STRTAG_MCU_Completed = "StrTag_Mcu_Completed";

        private const string STRTAG_5C = "StrTag_5c";
        private const string STRTAG_5C_Completed = "StrTag_5c_Completed";

        private const string STRTAG_4C = "StrTag_4c";
        private const string STRTAG_4C_Completed = "StrTag_4c_Completed";

        private const string STRTAG_8028 = "StrTag_8028";
        private const string STRTAG_8028_Completed = "StrTag_8028_Completed";

        /// <summary>
        /// Tag on the total-length request sent by SetAllFileLength. A successful acknowledgement
        /// of it starts the first selected file, and a failed one ends the load.
        /// </summary>
        private const string STRTAG_FILELEN = "StrTag_FileLen";

        //查询版本信息
        private const string STRTAG_MCULEN = "MCULenth";
        /// <summary>
        /// Tags of the sender-card version chain in ReadVersion: length read, then edition, then
        /// remarks. Each response issues the next request for the same card, addressed by the
        /// DesAddr of the request it answers.
        /// </summary>
        private const string STRTAG_MCUEDIT = "MCUEdit";
        private const string STRTAG_MCUREMARKS = "MCURemarks";

        /// <summary>
        /// These three tags appear only in the failure branch of ReadVersion. There a failed read
        /// under them falls through to the generic fallback that raises the pending result events
        /// once.
        /// </summary>
        private const string STRTAG_FPGALEN = "FPGALenth";
        private const string STRTAG_FPGAEDIT = "FPGAEdit";
        private const string STRTAG_FPGAREMARKS = "FPGARemarks";

        /// <summary>
        /// Scan-board FPGA edition and remark reads. The edition response always asks for the
        /// remarks of the same board, and the remark response either steps to the next scan address
        /// (refresh-all) or ends the walk.
        /// </summary>
        private const string STRTAG_SCANEREDIT = "ReadScanFPGAProgramEdit";
        private const string STRTAG_SCANERMARKS = "ReadScanFPGAProgramRemark";

        /// <summary>
        /// Scan-board MCU edition and remark reads. They follow the FPGA scheme but use their own
        /// cursors and dictionary.
        /// </summary>
        private const string STRTAG_SCANERMCUEDIT = "ReadScanMCUrogramEdit";
        private const string STRTAG_SCANERMCUMARKS = "ReadScanMCUProgramRemark";

        /// <summary>
        /// Tag for the module configuration read, whose response holds up to 32 buses of 16
        /// modules, each described by a 36-byte record.
        /// </summary>
        private const string STRTAG_MOUDLEMCU = "ReadModuleConfigInfo";

        /// <summary>
        /// Tags of the hardware-version chain in ComPletedReadHardVerPackage. For each card it
        /// reads the header and tail versions of the web, image and font-library data, in that
        /// order, then moves to the next card.
        /// </summary>
        private const string STRTAG_IMAGEVER = "StrTag_ImageVer";
        private const string STRTAG_IMAGETAILVER = "StrTag_ImageTailVer";
        private const string STRTAG_WEBVER = "StrTag_WebVer";
        private const string STRTAG_WEBTAILVER = "StrTag_WebTailVer";
        private const string STRTAG_WORSTOCKVER = "StrTag_WordStockVer";
        private const string STRTAG_WORSTOCKTAILVER = "StrTag_WordStockTailVer";
        /// <summary>
        /// Tag of the single edition read whose first data byte decides, in
        /// ComPletedReadHardVerAppPackage, whether the older MCU program must be sent before the
        /// other files.
        /// </summary>
        private const string STRTAG_HARDWAREAPPVER = "StrTag_HardwareAppVer";

        /// <summary>
        /// Tag of the per-card font-library support query. _isLanguageFlag stays true only if every
        /// card reports support.
        /// </summary>
        private const string STRTAG_LANGUAGESUPPORTFLAG = "StrTag_LANGUAGESUPPORTFLAG";

        //网页、图像、字库文件数据包标识
        private string STR_TAG_WEB = "Str_Tag_Web";
        /// <summary>
        /// Instance fields rather than constants, but used the same way: tags for web page, image
        /// and font-library transfers, with the same plain/_Completed pairing as the constants
        /// above.
        /// </summary>
        private string STR_TAG_WEB_Completed = "Str_Tag_Web_Completed";
        private string STR_TAG_IMAGE = "Str_Tag_Image";
        private string STR_TAG_IMAGE_Completed = "Str_Tag_Image_Completed";
        private string STR_TAG_WORDSTOCK = "Str_Tag_WordStock";
        private string STR_TAG_WORDSTOCK_Completed = "Str_Tag_WordStock_Completed";

        //扫描板字库数据包标识
        private readonly string SendScannerFontLibTag = "SendScannerFontLibTag";
        /// <summary>
        /// Tags of the scan-board font write and the save request that follows it. Both completions
        /// arrive in CompleteRequestResult, which tells them apart by these tags.
        /// </summary>
        private readonly string SolidifyMappingFrontToScannerTag = "SolidifyMappingFrontToScannerTag";

        #endregion

        #region 数据包类型标识 5c、4c、8028 、 mcu、 镜像文件、 网页文件、字库包

        /// <summary>
        /// 是否发送mcu版本标志
        /// </summary>
        private bool _isCheckedMCU = false;

        /// <summary>
        /// 是否选择发送5C文件标志
        /// </summary>
        private bool _isChecked5C = false;

        /// <summary>
        /// 是否选择发送4C文件标志
        /// </summary>
        private bool _isChecked4C = false;

        /// <summary>
        /// 是否选择发送8028文件标志
        /// </summary>
        private bool _isChecked8028 = false;

        /// <summary>
        /// 是否选择发送固件包
        /// </summary>
        private bool _isSenderImageFile = false;

        /// <summary>
        /// 固件文件版本是否一致的标志
        /// </summary>
        private bool _isImageFileVerSync = false;

        /// <summary>
        /// 是否选择发送字库包
        /// </summary>
        private bool _isSenderWordStockFile = false;

        /// <summary>
        /// 是否选择发送网页包
        /// </summary>
        private bool _isSenderWebpageFile = false;

        /// <summary>
        /// 是否选择发送旧版本mcu
        /// </summary>
        private bool _isSenderMcuFirst = false;

        /// <summary>
        /// 是否立即更新程序
        /// </summary>
        public bool IsUpdateProgramNow = false;

        /// <summary>
        /// 是否选择发送扫描屏FPGA文件
        /// </summary>
        private bool _isSendScanerFPGAFile = false;

        /// <summary>
        /// 是否选择发送模组MCU文件
        /// </summary>
        private bool _isSendMoudelMCUFile = false;

        /// <summary>
        /// 是否选择发送扫描屏MCU文件
        /// </summary>
        private bool _isSendScanerMCUFile = false;

        /// <summary>
        /// 是否支持字库包标志
        /// </summary>
        private bool _isLanguageFlag = true;

        /// <summary>
        /// 扫描版字库数据
        /// </summary>
        private byte[] _scanBoardFontData;

        #region 参数传入进来
        /// <summary>
        /// 压缩包中的程序是否存在
        /// </summary>
        public bool IsExistImageFile = false;

        /// <summary>
        /// 压缩包中的网页文件是否存在
        /// </summary>
        public bool IsExistWebpageFile = false;

        /// <summary>
        /// 压缩包中的字库包是否存在
        /// </summary>
        public bool IsExistWordStockFile = false;

        /// <summary>
        /// 四次指令之间的延时时间
        /// </summary>
        public int DelayTime = 0;

        #endregion
        /// <summary>
        /// 是否刷新该控制器
        /// </summary>
        private bool _isRefreshAll = false;
        #endregion

        #region 等待超时时间
        /// <summary>
        /// Default for AfterTFTPWaitTime, in ms. It bounds the list-based reconnect loops.
        /// </summary>
        public const int OUTWAITTIME = 30000;
        /// <summary>
        /// Time bound in ms for the string-based and parameterless IsReConnectEquipment overloads.
        /// Only timed-out or explicitly counted waits add toward it.
        /// </summary>
        public const int SHANKHANDOUTTIME = 60000;
        #endregion

        #region 文件路径与文件长度
        /// <summary>
        /// Full paths of the optional files, copied from LoadProgramParam. The sender MCU, 5C, 4C
        /// and 8028 files come from xmlProp.ProgramFileList instead.
        /// </summary>
        private string _strImageFileFullName = "";
        private string _strWordStockFileFullName = "";
        private string _strWebpageFileFullName = "";
        private string _strScanerFPGAFullName = "";
        private string _strMoudelMCUFullName = "";
        private string _strScanerMCUFullName = "";

        /// <summary>
        /// Byte lengths captured when LoadProgramNormal counts packs. The older-MCU, image, web and
        /// font-library lengths are later added to _curSendFilesLen as each of those files
        /// finishes.
        /// </summary>
        private int _firstMcuFileLength;
        private int _5cFileLength;
        private int _4cFileLength;
        private int _8028FileLength;
        private int _lastMcuFileLength;
        private int _imageFileLength;
        private int _webFileLength;
        private int _wordstockFileLength;
        private int _scanerFPGAFileLength;
        private int _scanerMCUFileLength;
        private int _moudelMcuFileLength;

        /// <summary>
        /// 当前已发送的文件长度
        /// </summary>
        private int _curSendFilesLen;
        #endregion

        //检查版本信息
        public SyveTra.GigabitSystem.Common.VersionDetailInfo _versionDetailInfo;

        /// <summary>
        /// Its detail list and card count are cleared at the start of each version walk. The walk
        /// itself records results in the dictionaries below.
        /// </summary>
        private VersionStatisticalInfo _statisticalInfo = new VersionStatisticalInfo();

        /// <summary>
        /// Version dictionaries keyed by the version integer read from the cards. Each value counts
        /// the cards found at that version and lists their sender, port and scan positions, plus
        /// module bus and index for module cards.
        /// </summary>
        private Dictionary<int, VersionStatisticalInfo> _scanerFPGAVersionInfo = new Dictionary<int, VersionStatisticalInfo>();
        private Dictionary<int, VersionStatisticalInfo> _scanerMCUVersionInfo = new Dictionary<int, VersionStatisticalInfo>();
        private Dictionary<int, VersionStatisticalInfo> _moudelMcuVersionInfo = new Dictionary<int, VersionStatisticalInfo>();

        /// <summary>
        /// Summary and per-version dictionary for the sender-card MCU, both cleared at the start of
        /// each version walk and filled by the edition and remark responses.
        /// </summary>
        private VersionStatisticalInfo _senderCardStatisticalInfo = new VersionStatisticalInfo();
        private Dictionary<int, VersionStatisticalInfo> _senderCardVersionInfo = new Dictionary<int, VersionStatisticalInfo>();

        /// <summary>
        /// 最近读到的扫描板FPGA、MCU版本
        /// </summary>
        private int _scanerFPGANewVer;
        /// <summary>
        /// Keys of the scan-board FPGA and MCU entries most recently added, so the remark responses
        /// can attach their text to the matching version entry.
        /// </summary>
        private int _scanerMCUNewVer;

        /// <summary>
        /// Cleared when the hardware-app version read fails; Init sets it back to true.
        /// </summary>
        private bool _isReadMcuVerSucceed = true;
        /// <summary>
        /// Guards the close-form notifications, so IsCloseLoadProgramFormEvent and the fallback
        /// result events are raised at most once until a caller resets the field.
        /// </summary>
        public bool _isInvoke = false;
        /// <summary>
        /// Next card address for the hardware-version chain. ComPletedReadHardVerPackage
        /// pre-increments it to query the following card, so callers should set it to the address
        /// they first pass to GetHardwareVer.
        /// </summary>
        public byte NeedRefreshEquipmentCount
        {
            get { return _needRefreshEquipmentCount; }
            set { _needRefreshEquipmentCount = value; }
        }

        /// <summary>
        /// Replacing a dictionary through these setters changes the instance that the version walk
        /// fills and that UpdateMCUAndFPGAEditMessage clears.
        /// </summary>
        public Dictionary<int, VersionStatisticalInfo> ScanerFPGAVersionInfo
        {
            get { return _scanerFPGAVersionInfo; }
            set { _scanerFPGAVersionInfo = value; }
        }

        public Dictionary<int, VersionStatisticalInfo> ScanerMCUVersionInfo
        {
            get { return _scanerMCUVersionInfo; }
            set { _scanerMCUVersionInfo = value; }
        }

        public Dictionary<int, VersionStatisticalInfo> MoudelMcuVersionInfo
        {
            get { return _moudelMcuVersionInfo; }
            set { _moudelMcuVersionInfo = value; }
        }
        public Dictionary<int, VersionStatisticalInfo> SenderCardVersionInfo
        {
            get { return _senderCardVersionInfo; }
            set { _senderCardVersionInfo = value; }
        }

        /// <summary>
        /// True unless ComPletedReadHardVerAppPackage has seen a failed read since the last Init.
        /// </summary>
        public bool IsReadMcuVerSucceed
        {
            get { return _isReadMcuVerSucceed; }
            set { _isReadMcuVerSucceed = value; }
        }

        /// <summary>
        /// 记录发送卡编号
        /// </summary>
        public byte GetByteSendBo
        {
            // Sender address for single-card version reads. UpdateMCUAndFPGAEditMessage copies it,
            // with GetBytePort and GetScanAddr, into the MCU and module cursors, while the
            // scan-board FPGA walk advances these fields directly.
            set { _byteSendBo = value; }
            get { return _byteSendBo; }
        }

        /// <summary>
        /// 记录网口编号
        /// </summary>
        public byte GetBytePort
        {
            set { _bytePort = value; }
            get { return _bytePort; }
        }

        /// <summary>
        /// 记录扫描板地址
        /// </summary>
        public byte GetScanAddr
        {
            set { _byteScanAddr = value; }
            get { return _byteScanAddr; }
        }


        /// <summary>
        /// Only the two list-based reconnect loops, IsReConnectEquipments and
        /// IsReConnectEquipment(List), use this bound.
        /// </summary>
        private int _afterTFTPWaitTime = OUTWAITTIME;// 重新连接等待的时间
        /// <summary>
        /// 重新连接的时间
        /// </summary>
        public int AfterTFTPWaitTime
        {
            set { _afterTFTPWaitTime = value; }
            get { return _afterTFTPWaitTime; }
        }

        /// <summary>
        /// 连接验证连接成功后的收发卡数目
        /// </summary>
        public int ConnectEquipmentNumber { get; set; }
        /// <summary>
        /// Maps each connected port key to its card count. It is cleared and refilled by the
        /// connect handler and by the reconnect methods that take or build a list.
        /// </summary>
        private Dictionary<string, int> _portInfo = new Dictionary<string, int>();
        public Dictionary<string, int> PortInfo
        {
            get { return _portInfo; }
            set { _portInfo = value; }
        }

        /// <summary>
        /// Pieces of the version messages. Each message is built as "V" + edition + " ," +
        /// _strRemarks + remark, with _strRemarks supplied by the constructor.
        /// </summary>
        private string _strMCUEdit = "";
        private string _strMCURemark = "";
        private string _strMCUEditMessage = "";
        private string _strRemarks = "";
        private string _strSenderPackageFilePath = "";
        /// <summary>
        /// Prefix compared with the sender MCU remark; a match ends the version walk at the sender
        /// stage.
        /// </summary>
        private const string _inBootMode = "In boot mode";
        private string _strScanerEdit = "";
        private string _strScanerMCUEdit = "";
        private string _strScanerRemark = "";
        private string _strScanerEditMessage = "";
        private string _strScanerMCUEditMessage = "";
        /// <summary>
        /// Timeout in ms for sender-side file packs and for the first length request.
        /// </summary>
        private readonly int SENDER_REQUEST_TIMEOUT = 5000;//发送命令的超时时间
        /// <summary>
        /// Timeout in ms for the scan-board FPGA and MCU store requests.
        /// </summary>
        private static readonly int SAVESCANBOARD_FPGA_TIMEOUT = 6000;//固化扫描板程序的超时时间
        /// <summary>
        /// Sleep per step in the post-reboot wait: 150 steps of 100 ms make about 15 s.
        /// </summary>
        private static readonly int READSCANBOARDVERWAITTIME = 100;//重启扫描板程序后每次等待的时间
        /// <summary>
        /// Model values from LoadProgramParam, passed to the scan-board FPGA and MCU store
        /// requests.
        /// </summary>
        private int _scanModel = 0;
        private int _scanMcuModel = 0;

        /// <summary>
        /// Only element 0 of each array is read. A hardware-app version whose first byte is below
        /// it makes the older MCU program go first.
        /// </summary>
        private byte[] BYTE_CompareVersion = new byte[] { 0x04, 0x00, 0x00, 0x00 };
        private byte[] BYTE_CompareVersion_New = new byte[] { 0x01, 0x00, 0x00, 0x00 };
        /// <summary>
        /// Serialises ReadVersion. The scan-board FPGA, scan-board MCU and module reads are issued
        /// back to back, so their completions may overlap.
        /// </summary>
        private object _readVersionLock = new object();

        /// <summary>
        /// 硬件与文件版本对比信息
        /// </summary>
        public CompareHardwareAndFileVersion CompVersion = new CompareHardwareAndFileVersion();

        /// <summary>
        /// 版本对比结果
        /// </summary>
        public enum CompareVersion

        {
            //版本不同
            DifferentVer = 0x00000000,
            //相同
            SameVer = 0x00000001,
        }

        //管理器主动发送读取MCU版本信息
        private byte _byteSendBo = 0; //发送Os编号
        /// <summary>
        /// Sender, port and scan cursors for the scan-board FPGA walk. The MCU and module walks
        /// keep their own copies below, so the three walks can advance independently.
        /// </summary>
        private byte _bytePort = 0;  //网口编号
        private byte _byteScanAddr = 0;  //扫描板地址
        /// <summary>
        /// Counts sender cards whose MCU remarks were read in the current walk. The failure branch
        /// compares sender cursors with it to decide whether another sender remains. During a load,
        /// GetSenderCount overwrites it with the card count.
        /// </summary>
        private int _senderCount = 0; //发送端MCU数

        /// <summary>
        /// Cursor copies for the scan-board MCU walk; here the scan address is 16-bit.
        /// </summary>
        private byte _byteSendBoMCU = 0; //发送Os编号
        private byte _bytePortMCU = 0;  //网口编号
        private UInt16 _byteScanAddrMCU = 0;  //扫描板地址

        /// <summary>
        /// Cursor copies for the module configuration walk.
        /// </summary>
        private byte _byteSendBoMoudel = 0; //发送Os编号
        private byte _bytePortMoudel = 0;  //网口编号
        private byte _byteScanAddrMoudel = 0;  //扫描板地址
        /// <summary>
        /// Length bytes placed in the module store command. They must be set before a module MCU
        /// load reaches its end, because MakeModuleMcuData reads elements 0 and 1.
        /// </summary>
        private byte[] _moudleFileLenBytes;
        public byte[] MoudleFileLenBytes
        {
            get { return _moudleFileLenBytes; }
            set { _moudleFileLenBytes = value; }
        }

        /// <summary>
        /// 模组卡数量
        /// </summary>
        private int _moduleCount = 1;

        /// <summary>
        /// Set to the target's card count by GetSenderCount.
        /// </summary>
        private int _updataIndex = 0;
        /// <summary>
        /// Backing field for NeedRefreshEquipmentCount.
        /// </summary>
        private byte _needRefreshEquipmentCount = 0;  //是否读取下一发送接收卡的指标
        /// <summary>
        /// Holds the sender MCU version integer parsed from the edition response. It keys
        /// _senderCardVersionInfo in both the edition step and the remarks step.
        /// </summary>
        private int _senderMcuPragramLenth = 0;

        #region ProHD收发卡固件版本读取标志
        /// <summary>
        /// Pack size in bytes. Pack counts are the file length divided by this, rounded up, and
        /// every data request sends the slice at its pack index.
        /// </summary>
        private const int MAX_PACK_SIZE = 256;//每包最大数据大小
        /// <summary>
        /// The module buffer size is BUS_MAX_COUNT × EVERYBUS_MAX_COUNT × PACKAGE_DATA_MAX = 32 ×
        /// 16 × 36 = 18432 bytes, and records are walked in 36-byte steps.
        /// </summary>
        private const int BUS_MAX_COUNT = 32; //每个模组最大Bus个数
        private const int EVERYBUS_MAX_COUNT = 16; //每个Bus最大模组个数
        private const int PACKAGE_DATA_MAX = 36;//包中数据长度的最大值
        /// <summary>
        /// Wait in ms in UpdateMCUAndFPGAEditMessage after the module read command, before sender
        /// reads begin.
        /// </summary>
        private const int WAITETIMEFORMOUDELVERSION = 5000; // 读取模组版本信息需要的时间
        /// <summary>
        /// Each flag is set true when the matching remark response arrives. The generic failure
        /// path raises fallback result events only for the parts whose flag is still false.
        /// </summary>
        private bool _isRefreshProHDVerSucceed = false;
        private bool _isRefreshScanerFPGAVerSucceed = false;
        private bool _isRefreshScanerMCUVerSucceed = false;
        #endregion
        #endregion

        #region Delegate

        /// <summary>
        /// 是否关闭进度条的标志
        /// </summary>
        private bool _isCloseLoadProgramForm = false;

        #endregion

        #region Properties

        /// <summary>
        /// Public views of the success flags, reset to false at the start of each version walk.
        /// </summary>
        public bool IsRefreshProHDVerSucceed
        {
            get { return _isRefreshProHDVerSucceed; }
            set { _isRefreshProHDVerSucceed = value; }
        }

        public bool IsRefreshScanerFPGAVerSucceed
        {
            get { return _isRefreshScanerFPGAVerSucceed; }
            set { _isRefreshScanerFPGAVerSucceed = value; }
        }

        public bool IsRefreshScanerMCUVerSucceed
        {
            get { return _isRefreshScanerMCUVerSucceed; }
            set { _isRefreshScanerMCUVerSucceed = value; }
        }

        /// <summary>
        /// Number of module cards. The module store completion waits _moduleCount × 20000 ms, so 3
        /// cards give 60000.
        /// </summary>
        public int ModuleCount
        {
            get { return _moduleCount; }
            set { _moduleCount = value; }
        }

        /// <summary>
        /// Write-only. The scan-board sends, the first 5C, 4C, 8028 and MCU packs, the stores and
        /// the reboots read SenderIndex, PortIndex and ScanIndex from this object, so it must be
        /// set before a load.
        /// </summary>
        public SyveTra.GigabitSystem.Common.VersionDetailInfo VersionDetailInfo
        {
            set { _versionDetailInfo = value; }
        }
        #endregion

        /// <summary>
        /// 数据包计数器
        /// </summary>
        private HDProgramDataPackageCounter _dataPackageCounter;

        /// <summary>
        /// 完成加载程序过程中上报的进度信息
        /// </summary>
        private CompletedLoadProgramProgressEventArgs _completedLoadProgramProgress;

        /// <summary>
        /// 是否正在等待连接设备的标志
        /// </summary>
        private bool _isConnected;

        /// <summary>
        /// Raised with Write_Fail when the scan-board font write or its save step fails. There is
        /// no success counterpart; success moves on to the FPGA store.
        /// </summary>
        public event CompletedFontLibWriteEventHandler CompleteedWriteFontLibToScanEvent;
        /// <summary>
        /// mcu版本读取完成
        /// </summary>
        public event CompletedMcuResultEventHandler OnCompletedReadAllResultEvent;
       
        /// <summary>
        /// 检测版本状态
        /// </summary>
        public event CompletedFPGAResultEventHandler CompletedFPGAResultEvent;

        /// <summary>
        /// 扫描屏FPGA程序读取成功
        /// </summary>
        public event CompletedScanerFPGAResultEventHandler CompletedScanerFPGAResultEvent;

        /// <summary>
        /// 扫描屏MCU程序读取成功
        /// </summary>
        public event CompletedScanerMCUResultEventHandler CompletedScanerMCUResultEvent;

        /// <summary>
        /// 重启发送端完成
        /// </summary>
        public event CompletedResetMcuProgramEventHandler CompletedResetMCUProgramEvent;

        /// <summary>
        /// 进度变化事件
        /// </summary>
        public event CompletedLoadProgramProgressChangedEventHandler LoadProgressEvent;

        /// <summary>
        /// 通知窗体关闭进度条
        /// </summary>
        public event EventHandler IsCloseLoadProgramFormEvent;
        /// <summary>
        /// Raised after every all-controller connect, once _portInfo has been rebuilt; sender and
        /// args are null.
        /// </summary>
        public event EventHandler UpdteUIAfterReconnectServerHandler;
        /// <summary>
        ///模组版本信息读取完成委托
        /// </summary>
        public event CompletedMoudelMcuResultEventHandler CompletedMoudelMcuResultEvent;

        /// <summary>
        /// 获取硬件属性信息的异步委托
        /// </summary>
        public event ReadHWProstionInfoEventHander ReadHWProstionInfoEvent;


        /// <summary>
        /// 完成读取发送端MCU版本委托
        /// </summary>
      
        public event CompletedMcuResultEventHandler ReadSenderMCUResultEvent;

        /// <summary>
        /// 显示连接等待窗体
        /// </summary>
        public event EventHandler ShowProcessingFormEvent;

        #region 构造函数

        /// <summary>
        /// Subscribes two proxy events for the life of the object. port seeds the target key, and
        /// strRemark becomes the text inserted into every version message.
        /// </summary>
        public ProHDProgramAccessor( SyveTra.Message.Client.LCTServerMessageProxy serverProy, string port, string strRemark)
        {
            _serverProxy = serverProy;
            _normalPackageIPAndPort = port;
            _strRemarks = strRemark;
            _serverProxy.CompleteConnectEquipment += new SyveTra.Message.Client.ConnectEquipmentEventHandler(_serverProxy_CompleteConnectEquipment);
            _serverProxy.CompleteConnectAllController += new EventHandler(_serverProxy_CompleteConnectAllController);
        }

        /// <summary>
        /// After all controllers connect, rebuilds _portInfo from the equipment table. Only the
        /// listed card types with a positive count are kept.
        /// </summary>
        void _serverProxy_CompleteConnectAllController(object sender, EventArgs e)
        {
            _portInfo.Clear();
            foreach (string key in _serverProxy.EquipmentTable.Keys)
            {
                NSCardType nsCardType = CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[key].ModuleID);
                if (_serverProxy.EquipmentTable[key].EquipTypeCount > 0)
                {
                    switch (nsCardType)
                    {
                        case NSCardType.RecvCard5M1:
                        case NSCardType.RecvCard5M1_32S:
                        case NSCardType.ScanCard:
                        case NSCardType.SanCard4M1:
                        case NSCardType.ScanCard5M32S:
                        case NSCardType.CascadeCard:
                        case NSCardType.ScanCard5M9:
                        case NSCardType.MO9:
                        case NSCardType.NormalReceiverCard:
                        case NSCardType.NormarSenderCard:
                        case NSCardType.RecvCard5S:
                   
                        case NSCardType.FireProofRecvCard:
                        case NSCardType.RecvCard7SM:
                        case NSCardType.RecvCard2S:
                        case NSCardType.RecvCard6SM2:
                        case NSCardType.RecvCard6SM3:
                        case NSCardType.RecvCard7S:
                        case NSCardType.RecvCard8S:
                        case NSCardType.RecvCard9S:
                        case NSCardType.RecvCard3S:
                        case NSCardType.RecvCard4S:
                        case NSCardType.RecvCard6S:
                        case NSCardType.RecvCard10S:
                        case NSCardType.RecvCard11S:
                        case NSCardType.RecvCard12S:
                        case NSCardType.RecvCard13S:
                        case NSCardType.RecvCard6SM:
                        case NSCardType.RecvCard8SM:
                            // Holds the count of the last matching key in table order, not a total
                            // across keys.
                            ConnectEquipmentNumber = _serverProxy.EquipmentTable[key].EquipTypeCount;
                            if (!_portInfo.ContainsKey(key))
                            {
                                _portInfo.Add(key, ConnectEquipmentNumber);
                            }
                            break;
                    }

                }
            }
            if (UpdteUIAfterReconnectServerHandler != null)
            {
                UpdteUIAfterReconnectServerHandler.Invoke(null, null);
            }
        }


        #endregion

        #region 公共方法

        /// <summary>
        /// Resets the per-load file choices and the language flag before a new load. The FPGA and
        /// MCU check flags are not among the fields reset here.
        /// </summary>
        public void Init()
        {
            _isSenderImageFile = false;
            _isSenderWordStockFile = false;
            _isSenderWebpageFile = false;
            _isSenderMcuFirst = false;
            _isLanguageFlag = true;
            _isReadMcuVerSucceed = true;
        }

        #region 重新连接服务器并返回连接数目与连接结果
        /// <summary>
        /// Handler for each equipment connection report. It wakes a waiting reconnect loop only
        /// when the report is for the target port.
        /// </summary>
        public void _serverProxy_CompleteConnectEquipment(object sender, SyveTra.Message.Client.ConnectEquipmentEventArgs e)
        {
            // IsEquipmentConnected runs first and may rewrite _normalPackageIPAndPort before the
            // port comparison. Clearing _isConnected afterwards makes later reports in the same
            // wait ignored.
            if (IsEquipmentConnected() && e.PortName == _normalPackageIPAndPort && _isConnected)
            {
                _connectEvent.Set();
                _isConnected = false;
            }
        }
        /// <summary>
        /// Raises ReadHWProstionInfoEvent through BeginInvoke, so subscribers run off the
        /// version-walk thread and do not delay the next request.
        /// </summary>
        private void OnReadHWProstionInfoEventComplete(object sender, CardPositionInfo info)
        {
            if (ReadHWProstionInfoEvent != null)
            {
                ReadHWProstionInfoEvent.BeginInvoke(sender, info, null, null);
            }
        }
        /// <summary>
        /// Same asynchronous raise for ReadSenderMCUResultEvent.
        /// </summary>
        private void OnCompletedReadSenderMCUResultEvent(object sender, CompletedMcuResultEventArgs e)
        {
            if (ReadSenderMCUResultEvent != null)
            {
                ReadSenderMCUResultEvent.BeginInvoke(sender, e, null, null);
            }
        }
        private void UpdateUIAfterReconnectServer()
        {
        }
        /// <summary>
        /// True when any table entry has a positive card count; the search stops at the first such
        /// key. While IsUpdateProgramNow is false it also retargets _normalPackageIPAndPort to that
        /// key, under the proxy's equipment lock.
        /// </summary>
        private bool IsEquipmentConnected()
        {
            lock (_serverProxy.EquimentObject)
            {
                if (_serverProxy.EquipmentTable.Keys.Count > 0)
                {
                    foreach (string key in _serverProxy.EquipmentTable.Keys)
                    {
                        NSCardType nsCardType = CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[key].ModuleID);
                        if (_serverProxy.EquipmentTable[key].EquipTypeCount > 0)
                        {
                            if (!IsUpdateProgramNow)
                            {
                                _normalPackageIPAndPort = key;
                            }
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        //验证连接
        public void IsReConnectEquipment_New(int executeTimes, ConnectEquipmentCallBack ConnectCallBack)
        {
            // Starts a background reconnect with up to executeTimes ConnectController attempts.
            // The outcome arrives through ConnectCallBack, from GoReConnectNext when tries run out
            // or from GoReConnectEquipment when the table fills.
            _executeTimes = executeTimes;
            _ConnectEquipmentCallBack = ConnectCallBack;

            //注册连接成功回调
            _serverProxy.CompleteConnectAllController += new EventHandler(CompleteConnectEquipmentEvent);
            //发起连接设备
            ThreadPool.QueueUserWorkItem(GoReConnectNext);
        }

        /// <summary>
        /// Runs on every all-controller connect while registered; the constructor's handler also
        /// runs for the same event.
        /// </summary>
        private void CompleteConnectEquipmentEvent(object sender, EventArgs e)
        {
            //连接设备成功，读取Pacakge里面的数据
            GoReConnectEquipment();
        }

        /// <summary>
        /// Reports success and unsubscribes when GetComPortList finds table entries. Otherwise it
        /// queues another attempt, which uses up another of the remaining tries.
        /// </summary>
        private void GoReConnectEquipment()
        {
            List<string> listIpAndPorts = null;
            if (GetComPortList(out listIpAndPorts))
            {
                //连接成功
                if (_ConnectEquipmentCallBack != null)
                {
                    _ConnectEquipmentCallBack(new ConnectEquipmentResult { ConnectIsOk = true, listIpAndPorts = listIpAndPorts });
                }

                //注销侦听事件
                _serverProxy.CompleteConnectAllController -= new EventHandler(CompleteConnectEquipmentEvent);
                return;
            }
            //连接不成功，继续连接，如果全部失败则返回
            ThreadPool.QueueUserWorkItem(GoReConnectNext);
            return;
        }

        /// <summary>
        /// Rebuilds _portInfo and fills the list with every key whose count is positive. It returns
        /// true whenever the table has any key, so the list can be empty on a true result; it
        /// returns false only for an empty table.
        /// </summary>
        public bool GetComPortList(out List<string> listIpAndPorts)
        {
            _portInfo.Clear();
            listIpAndPorts = new List<string>();
            if (_serverProxy.EquipmentTable.Keys.Count > 0)
            {
                foreach (string key in _serverProxy.EquipmentTable.Keys)
                {
                    if (_serverProxy.EquipmentTable[key].EquipTypeCount > 0)
                    {
                        ConnectEquipmentNumber = _serverProxy.EquipmentTable[key].EquipTypeCount;
                        listIpAndPorts.Add(key);
                        if (!_portInfo.ContainsKey(key))
                        {
                            _portInfo.Add(key, ConnectEquipmentNumber);
                        }
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Remaining attempts, the pause in ms before each attempt, and the callback used by
        /// IsReConnectEquipment_New.
        /// </summary>
        private int _executeTimes = 0;
        private int _connectTimeOut = 3000;
        private ConnectEquipmentCallBack _ConnectEquipmentCallBack = null;
        /// <summary>
        /// Runs on a pool thread. Each attempt pauses, spends one try and calls ConnectController.
        /// With executeTimes 3 and every call failing, three calls are made and then
        /// ConnectIsOk=false is reported. A true return leaves the rest to the connect event.
        /// </summary>
        private void GoReConnectNext(object state)
        {
            bool ret = true;
            // Reached when GoReConnectEquipment queued a retry after all tries were already spent;
            // it reports failure and unsubscribes.
            if (_executeTimes <= 0)
            {
                if (_ConnectEquipmentCallBack != null)
                {
                    _ConnectEquipmentCallBack(new ConnectEquipmentResult() { ConnectIsOk = false});
                }

                //注销侦听事件
                _serverProxy.CompleteConnectAllController -= new EventHandler(CompleteConnectEquipmentEvent);
                return;
            }
            // Pause before the first attempt, so even a single try waits _connectTimeOut first.
            CustomTransform.Delay(_connectTimeOut, 60);
            _executeTimes--;
            ret = _serverProxy.ConnectController();
            while (!ret)
            {
                if (_executeTimes <= 0)
                {
                    if (_ConnectEquipmentCallBack != null)
                    {
                        _ConnectEquipmentCallBack(new ConnectEquipmentResult() { ConnectIsOk = false });
                    }

                    //注销侦听事件
                    _serverProxy.CompleteConnectAllController -= new EventHandler(CompleteConnectEquipmentEvent);
                    return;
                }

                _executeTimes--;
                CustomTransform.Delay(_connectTimeOut, 60);
                ret = _serverProxy.ConnectController();
            }
            return;
        }


        /// <summary>
        /// Connects and waits in 3000 ms slices for the target port's report, then collects every
        /// key with a positive count, whatever its card type. Only timed-out waits add to outTime;
        /// with AfterTFTPWaitTime 30000, the eleventh timeout reaches 33000 and ends the loop.
        /// </summary>
        public bool IsReConnectEquipments(List<string> listIpAndPorts)
        {
            _isConnected = true;
            int WaitTime = 3000;
            int outTime = 0;
            _portInfo.Clear();
            while (true)
            {
                _serverProxy.ConnectController();
                // After one signal _isConnected is false, so later passes can end only by finding
                // a key or by timing out.
                if (_connectEvent.WaitOne(WaitTime, false))
                {
                    bool isConnsetIp = false;
                    lock (_serverProxy.EquimentObject)
                    {
                        if (_serverProxy.EquipmentTable.Keys.Count > 0)
                        {
                            foreach (string key in _serverProxy.EquipmentTable.Keys)
                            {
                                NSCardType nsCardType = CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[key].ModuleID);
                                if (_serverProxy.EquipmentTable[key].EquipTypeCount > 0)
                                {
                                    ConnectEquipmentNumber = _serverProxy.EquipmentTable[key].EquipTypeCount;
                                    listIpAndPorts.Add(key);
                                    if (!_portInfo.ContainsKey(key))
                                    {
                                        _portInfo.Add(key, ConnectEquipmentNumber);
                                    }
                                    isConnsetIp = true;
                                }
                            }
                        }
                    }

                    // A signal with no qualifying key loops back to ConnectController without
                    // adding any time.
                    if (isConnsetIp)
                        return true;
                }
                else
                {
                    outTime = outTime + WaitTime;
                    if (outTime > AfterTFTPWaitTime) break;
                }
            }

            SystemLogCtrl.Debug("连接超时！");
            return false;
        }

        /// <summary>
        /// Same loop as IsReConnectEquipments, but only the listed card types count as connected,
        /// and matching keys are appended to the caller's list and to _portInfo.
        /// </summary>
        public bool IsReConnectEquipment(List<string> listIpAndPorts)
        {
            _isConnected = true;
            int WaitTime = 3000;
            int outTime = 0;
            _portInfo.Clear();
            while (true)
            {
                _serverProxy.ConnectController();
                if (_connectEvent.WaitOne(WaitTime, false))
                {
                    bool isConnsetIp = false;
                    lock (_serverProxy.EquimentObject)
                    {
                        if (_serverProxy.EquipmentTable.Keys.Count > 0)
                        {
                            foreach (string key in _serverProxy.EquipmentTable.Keys)
                            {
                                NSCardType nsCardType = CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[key].ModuleID);
                                if (_serverProxy.EquipmentTable[key].EquipTypeCount > 0)
                                {
                                    // Card types accepted as a connected controller; other types
                                    // are ignored even when their count is positive.
                                    switch (nsCardType)
                                    {
                                        case NSCardType.RecvCard5M1:
                                        case NSCardType.RecvCard5M1_32S:
                                        case NSCardType.ScanCard:
                                        case NSCardType.SanCard4M1:
                                        case NSCardType.NormalReceiverCard:
                                        case NSCardType.NormarSenderCard:
                                        case NSCardType.ScanCard5M32S:
                                        case NSCardType.CascadeCard:
                                        case NSCardType.ScanCard5M9:
                                        case NSCardType.MO9:
                                        case NSCardType.RecvCard5S:
                                        case NSCardType.RecvCard7SM:
                                        case NSCardType.RecvCard2S:
                                        case NSCardType.FireProofRecvCard:
                                        case NSCardType.RecvCard6SM2:
                                        case NSCardType.RecvCard6SM3:
                                        case NSCardType.RecvCard7S:
                                        case NSCardType.RecvCard8S:
                                        case NSCardType.RecvCard9S:
                                        case NSCardType.RecvCard3S:
                                        case NSCardType.RecvCard4S:
                                        case NSCardType.RecvCard6S:
                                        case NSCardType.RecvCard10S:
                                        case NSCardType.RecvCard11S:
                                        case NSCardType.RecvCard12S:
                                        case NSCardType.RecvCard13S:
                                        case NSCardType.RecvCard6SM:
                                        case NSCardType.RecvCard8SM:
                                            ConnectEquipmentNumber = _serverProxy.EquipmentTable[key].EquipTypeCount;
                                            listIpAndPorts.Add(key);
                                            if (!_portInfo.ContainsKey(key))
                                            {
                                                _portInfo.Add(key, ConnectEquipmentNumber);
                                            }
                                            isConnsetIp = true;
                                            break;
                                    }

                                }
                            }
                        }
                    }

                    if (isConnsetIp)
                        return true;
                }
                else
                {
                    outTime = outTime + WaitTime;
                    if (outTime > AfterTFTPWaitTime) break;
                }
            }

            SystemLogCtrl.Debug("连接超时！");
            return false;
        }
        #endregion

        #region 复位处理发送端

        /// <summary>
        /// Sends a reset to the current port with no completion callback, so callers pause
        /// afterwards instead of waiting for an answer.
        /// </summary>
        public void SetSender_Reset()
        {
            PackageRequestWriteData request = TGProtocolParser.SetSender_Reset(_normalPackageIPAndPort, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, null);
            _serverProxy.SendRequestWriteData(request);
        }

        #endregion



        #region 加载程序
        /// <summary>
        /// 获取文件结构
        /// </summary>
        /// <param name="param"></param>
        public void GetSenderPackageStructXmlFile(LoadProgramParam param)
        {
            // Remembered so that DelProgramFiles can remove this folder when a load ends.
            _strSenderPackageFilePath = param.SenderFileNamePath;
            // Parses the first .xml file found anywhere below the folder into xmlProp; if none is
            // found, indexing the empty array throws. ProgramFileList entries 0 to 3 are later
            // read as the MCU, 5C, 4C and 8028 files.
            ProgramXmlAndTxtParser.ReadSendDataPackageXmlStructureFile(Directory.GetFiles(_strSenderPackageFilePath, "*.xml", SearchOption.AllDirectories)[0], ref xmlProp);
        }

        /// <summary>
        /// 读取镜像文件的版本
        /// </summary>
        /// <param name="fileName"></param>
        public int ReadFileVersion(string fileName)
        {
            // Reads the four bytes at offset 4 as a big-endian integer. A file shorter than 8
            // bytes, or any open or read error, gives 0. Bytes 00 01 02 03 give 66051.
            byte[] VersionByte = new byte[4];
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    fs.Seek(4, SeekOrigin.Begin);
                    if (fs.Read(VersionByte, 0, VersionByte.Length) < VersionByte.Length)
                    {
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return 0;
            }

            return bytesVerToInt(VersionByte);
        }


        /// <summary>
        /// 下载程序
        /// </summary>
        public void LoadProgramNormal(LoadProgramParam param, CompletedLoadProgramCallback callback, object userToken)
        {
            #region 发送普通设备

            // Prepares a load and starts it by sending the length requests; all later steps run
            // from acknowledgement callbacks. A port missing from the equipment table fails at
            // once with SendIndex 1.
            _isSendScanerFPGAFile = param.IsSendScanerFPGAFile;
            _isSendMoudelMCUFile = param.IsSendModuleMCUFile;
            _strWebpageFileFullName = param.StrWebpageFileFullName;
            _strImageFileFullName = param.StrImageFileFullName;
            _strWordStockFileFullName = param.StrWordStockFileFullName;
            _scanModel = param.ScanModel;
            _scanMcuModel = param.ScanMCUModel;

            _callBack = callback;
            _userToken = userToken;
            _scanBoardFontData = param.ScanBoardFontData;
            _normalPackageIPAndPort = param.RemoteIPAndPort;

            ushort modelID = 0;

            // Checked before any file is measured, so an unknown port costs nothing and leaves the
            // flags from LoadProgramParam only partly copied.
            if (!_serverProxy.EquipmentTable.ContainsKey(_normalPackageIPAndPort))
            {
                NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = false, SendIndex = 1 });
                return;
            }

            modelID = _serverProxy.EquipmentTable[_normalPackageIPAndPort].ModuleID;
            NSCardType nsCardType = CustomTransform.ModelIdToNSCarType(modelID);

            _isCheckedMCU = param.IsSendCardMcu;
            // Card types that never take the 5C file. For them _isChecked5C keeps the value it
            // already had, because no branch assigns it.
            switch (nsCardType)
            {
                case NSCardType.FireProofRecvCard:
                case NSCardType.RecvCard7SM:
                case NSCardType.RecvCard6SM:
                case NSCardType.RecvCard6SM2:
                case NSCardType.RecvCard6SM3:
                case NSCardType.RecvCard8SM:
                case NSCardType.RecvCard7S:
                case NSCardType.RecvCard8S:
                case NSCardType.RecvCard9S: break;
                default:
                    _isChecked5C = param.IsSendCard5C;
                    break;
            }

            // Same exclusion scheme for the 4C file, with a longer list of excluded types.
            switch (nsCardType)
            {
                case NSCardType.RecvCard4S:
                case NSCardType.RecvCard6S:
                case NSCardType.ScanCard5M32S:
                case NSCardType.ScanCard5M9:
                case NSCardType.NormalReceiverCard:
                case NSCardType.NormarSenderCard:
                case NSCardType.FireProofRecvCard:
                case NSCardType.MO9:
                case NSCardType.RecvCard6SM:
                case NSCardType.RecvCard7SM:
                case NSCardType.RecvCard8SM:
                case NSCardType.RecvCard6SM2:
                case NSCardType.RecvCard6SM3:
                case NSCardType.RecvCard7S:
                case NSCardType.RecvCard8S:
                case NSCardType.RecvCard9S: break;
                default:
                    _isChecked4C = param.IsSendCard4C;
                    break;
            }
            // Same scheme for the 8028 file, excluded only on the three listed scan and cascade
            // types.
            switch (nsCardType)
            {
                case NSCardType.ScanCard5M32S:
                case NSCardType.CascadeCard:
                case NSCardType.ScanCard5M9: break;
                default:
                    _isChecked8028 = param.IsSendCard8028;
                    break;
            }
            _isSendScanerFPGAFile = param.IsSendScanerFPGAFile;
            _isSendScanerMCUFile = param.IsSendScanerMCUFile;
            //如果本地没有图像文件,或者本地图像文件版本号相同但用户没有手动选择则不发送图像文件
            HDProgramDataPackageCounter packCounter = new HDProgramDataPackageCounter();
            // The image goes out when the user chose it, or when _isImageFileVerSync is false (its
            // starting value, or the result of the hardware-version chain). In both cases the file
            // must exist.
            if (IsExistImageFile && param.IsSendImageFile)
            {
                _isSenderImageFile = true;
            }
            else if (IsExistImageFile && !_isImageFileVerSync)
            {
                _isSenderImageFile = true;
            }

            if (IsExistWebpageFile && param.IsSendWebpageFile)
            {
                _isSenderWebpageFile = true;
            }
            if (IsExistWordStockFile && param.IsSendWordStockFile)
            {
                _isSenderWordStockFile = true;
            }

            #region 扫描屏程序包 UpdateScanerFPGAAndMCUPackCount
            // Each selected file adds ceil(length / 256) packs and its length to the totals. For
            // example, 1000 bytes give 4 packs and 300 bytes give 2, for a total length of 1300.
            if (_isSendScanerFPGAFile)
            {
                _strScanerFPGAFullName = param.StrScanerFPGAFileFullName;
                FileInfo fi1 = new FileInfo(_strScanerFPGAFullName);
                packCounter.ScanerFPGAPackCount = GetPackCountFromFileLen((int)fi1.Length, MAX_PACK_SIZE);
                _scanerFPGAFileLength = (int)fi1.Length;
                packCounter.TotalFileLen += (int)fi1.Length;
            }

            if (_isSendMoudelMCUFile)
            {
                _strMoudelMCUFullName = param.StrMoudelMCUFileFullName;
                FileInfo fi5 = new FileInfo(_strMoudelMCUFullName);
                packCounter.MoudelMCUPackCount = GetPackCountFromFileLen((int)fi5.Length, MAX_PACK_SIZE);
                _moudelMcuFileLength = (int)fi5.Length;
                packCounter.TotalFileLen += (int)fi5.Length;
            }

            if (_isSendScanerMCUFile)
            {
                _strScanerMCUFullName = param.StrScanerMCUFileFullName;
                FileInfo fi2 = new FileInfo(_strScanerMCUFullName);
                packCounter.ScanerMCUPackCount = GetPackCountFromFileLen((int)fi2.Length, MAX_PACK_SIZE);
                _scanerMCUFileLength = (int)fi2.Length;
                packCounter.TotalFileLen += (int)fi2.Length;
            }
            #endregion

            #region 收发卡程序包
            // When the older MCU must go first, image, web and font library are switched to follow
            // whichever files exist, overriding the user's choice. The MCU file is
            // ProgramFileList[0], the same one counted again below when IsSendCardMcu is set.
            if (IsSenderFirstMcu())
            {
                _isSenderImageFile = IsExistImageFile;
                _isSenderWebpageFile = IsExistWebpageFile;
                _isSenderWordStockFile = IsExistWordStockFile;
                FileInfo fi7 = new FileInfo(xmlProp.ProgramFileList[0].FullFileName);
                packCounter.FirstSenderMcuPackCount = GetPackCountFromFileLen((int)fi7.Length, MAX_PACK_SIZE);
                _firstMcuFileLength = (int)fi7.Length;
                packCounter.TotalFileLen += (int)fi7.Length;
            }
            if (IsExistWebpageFile && _isSenderWebpageFile)
            {
                FileInfo fi4 = new FileInfo(_strWebpageFileFullName);
                packCounter.WebpagePackCount = GetPackCountFromFileLen((int)fi4.Length, MAX_PACK_SIZE);
                _webFileLength = (int)fi4.Length;
                packCounter.TotalFileLen += (int)fi4.Length;
            }
            if (IsExistImageFile && _isSenderImageFile)
            {
                FileInfo fi3 = new FileInfo(_strImageFileFullName);
                packCounter.ImagePackCount = GetPackCountFromFileLen((int)fi3.Length, MAX_PACK_SIZE);
                _imageFileLength = (int)fi3.Length;
                packCounter.TotalFileLen += (int)fi3.Length;
            }
            if (IsExistWordStockFile && _isSenderWordStockFile)
            {
                FileInfo fi6 = new FileInfo(_strWordStockFileFullName);
                packCounter.WordStockPackCount = GetPackCountFromFileLen((int)fi6.Length, MAX_PACK_SIZE);
                _wordstockFileLength = (int)fi6.Length;
                packCounter.TotalFileLen += (int)fi6.Length;
            }
            if (_isChecked5C)
            {
                FileInfo fi5 = new FileInfo(xmlProp.ProgramFileList[1].FullFileName);
                packCounter.FPGA5CPackCount = GetPackCountFromFileLen((int)fi5.Length, MAX_PACK_SIZE);
                _5cFileLength = (int)fi5.Length;
                packCounter.TotalFileLen += (int)fi5.Length;
            }
            if (_isChecked4C)
            {
                FileInfo fi4 = new FileInfo(xmlProp.ProgramFileList[2].FullFileName);
                packCounter.FPGA4CPackCount = GetPackCountFromFileLen((int)fi4.Length, MAX_PACK_SIZE);
                _4cFileLength = (int)fi4.Length;
                packCounter.TotalFileLen += (int)fi4.Length;
            }
            if (_isChecked8028)
            {
                FileInfo fi8 = new FileInfo(xmlProp.ProgramFileList[3].FullFileName);
                packCounter.FPGA8028PackCount = GetPackCountFromFileLen((int)fi8.Length, MAX_PACK_SIZE);
                _8028FileLength = (int)fi8.Length;
                packCounter.TotalFileLen += (int)fi8.Length;
            }
            // Uses the raw parameter, which equals _isCheckedMCU as set above.
            if (param.IsSendCardMcu)
            {
                FileInfo fi7 = new FileInfo(xmlProp.ProgramFileList[0].FullFileName);
                packCounter.McuPackCount = GetPackCountFromFileLen((int)fi7.Length, MAX_PACK_SIZE);
                _lastMcuFileLength = (int)fi7.Length;
                packCounter.TotalFileLen += (int)fi7.Length;
            }
            #endregion

            // The clone is kept in _dataPackageCounter, while packCounter itself travels as
            // UserToken through every request of this load.
            _dataPackageCounter = (HDProgramDataPackageCounter)packCounter.Clone();
            _completedLoadProgramProgress = new CompletedLoadProgramProgressEventArgs();
            // Sets _senderCount, _chipCount and _updataIndex from the target's card count;
            // _chipCount sizes the wait after the old-MCU reconnect.
            GetSenderCount();
            _curSendFilesLen = 0;

            // Sending the lengths is the last step here; the total-length acknowledgement starts
            // the first file.
            SetAllFileLength(packCounter);
            #endregion
        }
        /// <summary>
        /// 是否发送旧版本mcu
        /// </summary>
        /// <returns></returns>
        private bool IsSenderFirstMcu()
        {
            // True when the hardware-app read flagged the older MCU, or when a font library is
            // being sent to cards that did not all report support. Example: _isSenderMcuFirst
            // false, font library chosen and present, _isLanguageFlag false gives true.
            if (_isSenderMcuFirst)
            {
                return true;
            }
            else
            {
                if (IsExistWordStockFile && _isSenderWordStockFile)
                {
                    if (_isLanguageFlag)
                    {
                        //接收卡支持字库包，不用发送旧版本mcu
                        return false;
                    }
                    else
                    {
                        //接收卡不支持字库包，如果发送字库包需要先发送旧版本mcu，再重起检查是否导入成功字库包
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        private void GetSenderCount()
        {
            // Stays zero when the target key is absent from the table, which makes the post-reset
            // wait in the old-MCU branch zero-length.
            _senderCount = 0;
            lock (_serverProxy.EquimentObject)
            {
                if (_serverProxy.EquipmentTable.Keys.Count > 0)
                {
                    foreach (string key in _serverProxy.EquipmentTable.Keys)
                    {
                        if (key == _normalPackageIPAndPort)
                        {
                            _senderCount = _serverProxy.EquipmentTable[key].EquipTypeCount;
                            _chipCount = _senderCount;
                            _updataIndex = _senderCount;
                        }
                    }
                }
            }
        }

        #endregion

        #region 该方法只用来传送文件长度参数

        private void SetAllFileLength(HDProgramDataPackageCounter packCounter)
        {
            // Sends the already-sent length to all cards (0xff): 0 at this point, with an empty
            // tag, so its acknowledgement changes nothing. Then it sends the total length tagged
            // STRTAG_FILELEN, with the counter attached.
            NSCardType nsCardType = CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[_normalPackageIPAndPort].ModuleID);
            PackageRequestWriteData  packageRequest =
                                    TGProtocolParser.SetSender_CurSendFileLength(_normalPackageIPAndPort
            , 0xff
            , SENDER_REQUEST_TIMEOUT
            , ""
            , false
            , (uint)_curSendFilesLen
            , null
            , CompletedRequestDealling);
            _serverProxy.SendRequestWriteData(packageRequest);
            //发送总的数据包长度
            PackageRequestWriteData packageRequest2 =
                                    TGProtocolParser.SetSender_AllFileLength(_normalPackageIPAndPort
            , 0xff
            , SENDER_REQUEST_TIMEOUT
            , STRTAG_FILELEN
            , false
            , (uint)packCounter.TotalFileLen
            , null
            , CompletedRequestDealling);
            // The counter rides on the request so the acknowledgement handler receives it back
            // without any shared field.
            packageRequest2.UserToken = packCounter;
            _serverProxy.SendRequestWriteData(packageRequest2);
        }

        #endregion

        private int GetPackCountFromFileLen(int fileLen, int onePackLen)
        {
            // Ceiling division: 512/256 gives 2, 513 gives 3, and 0 gives 0.
            int packCount = fileLen / onePackLen;
            if (fileLen % onePackLen != 0)
            {
                packCount++;
            }
            return packCount;
        }

        private bool IsNeedRefreshNext(int sendeIndex)
        {
            // True when the index is still below the target's card count, meaning another card
            // follows; false if the target key has left the table.
            if (_serverProxy.EquipmentTable.ContainsKey(_normalPackageIPAndPort) && sendeIndex < _serverProxy.EquipmentTable[_normalPackageIPAndPort].EquipTypeCount)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region 设置是否关闭进度条

        public bool IsCloseLoadProgramForm(bool isCloseLoadProgramForm)
        {
            // Stores the flag and returns it. CompletedRequestDealling calls it with the stored
            // value only to read it, and a true value stops the chain without any callback.
            _isCloseLoadProgramForm = isCloseLoadProgramForm;
            return isCloseLoadProgramForm;
        }

        #endregion

        #region 以下都是请求结果的完成处理

        private void CompletedRequestDealling(object sender, CompletePackageRequestEventArgs e)
        {
            // Every completion marks a load as under way, which stops IsEquipmentConnected from
            // retargeting _normalPackageIPAndPort.
            IsUpdateProgramNow = true;
            string strTag = e.Request.Tag;
            // A request counts as failed when its pack result, communication result or ack code is
            // not success.
            if (e.Request.PackResult != PackageResults.Success ||
              e.Request.CommResult != CommResults.OK ||
              e.Request.AckCode != Convert.ToByte(ReceiveAckCode.Success))
            {
                // Only load tags end the load; a failed untagged length request is ignored.
                if (strTag == STRTAG_FILELEN ||
                    strTag == STRTAG_MCU || strTag == STRTAG_MCU_Completed ||
                    strTag == STRTAG_5C || strTag == STRTAG_5C_Completed ||
                    strTag == STRTAG_4C || strTag == STRTAG_4C_Completed ||
                    strTag == STRTAG_8028 || strTag == STRTAG_8028_Completed ||
                    strTag == STR_TAG_WEB || strTag == STR_TAG_WEB_Completed ||
                    strTag == STR_TAG_IMAGE || strTag == STR_TAG_IMAGE_Completed ||
                    strTag == STRTAG_OLDVER_MCU || strTag == STRTAG_OLDVER_MCU_Completed ||
                    strTag == STR_TAG_WORDSTOCK || strTag == STR_TAG_WORDSTOCK_Completed ||
                    strTag == STRTAG_SCANER_FPGA || strTag == STRTAG_SCANER_FPGA_Completed ||
                    strTag == STRTAG_MOUDEL_MCU || strTag == STRTAG_MOUDEL_MCU_Completed ||
                    strTag == STRTAG_SCANER_MCU || strTag == STRTAG_SCANER_MCU_Completed ||
                    strTag == SendScannerFontLibTag || strTag == SolidifyMappingFrontToScannerTag ||
                    strTag == STR_TAG_WORDSTOCK || strTag == STR_TAG_WORDSTOCK_Completed)
                {
                    NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = false, SendIndex = 1 });
                    // Scan-board and module failures leave the package folder in place; failures
                    // of any other listed tag delete it.
                    if (strTag != STRTAG_SCANER_FPGA && strTag != STRTAG_SCANER_FPGA_Completed
                        && strTag != STRTAG_MOUDEL_MCU && strTag != STRTAG_MOUDEL_MCU_Completed
                        && strTag != STRTAG_SCANER_MCU && strTag != STRTAG_SCANER_MCU_Completed)
                    {
                        DelProgramFiles();
                    }
                }
            }
            else
            {

                // A closed progress form stops the chain here, with no callback and no cleanup.
                if (IsCloseLoadProgramForm(_isCloseLoadProgramForm))
                {
                    return;
                }
                if (strTag == STRTAG_SCANER_FPGA || strTag == STRTAG_SCANER_FPGA_Completed || strTag == STRTAG_SCANER_MCU || strTag == STRTAG_SCANER_MCU_Completed)
                {
                    // DelayTime is not reset anywhere in this class, so only the first two
                    // scan-board acknowledgements, with DelayTime 1 and 2, sleep 600 ms, unless
                    // the caller resets the field.
                    DelayTime = DelayTime + 1;
                    if (DelayTime < 3)
                    {
                        System.Threading.Thread.Sleep(600);
                    }
                }

                // Total length acknowledged: the first selected file starts, in the fixed order
                // scanner FPGA, module MCU, scanner MCU, old MCU, image, web, font library, 5C,
                // 4C, 8028, MCU. With nothing selected the load succeeds at once with SendIndex 0.
                if (strTag == STRTAG_FILELEN)
                {
                    HDProgramDataPackageCounter packCounter = e.Request.UserToken as HDProgramDataPackageCounter;
                    if (_isSendScanerFPGAFile)
                    {
                        SendScanerFPGAFirstPackage(packCounter);
                        return;
                    }
                    if (_isSendMoudelMCUFile)
                    {
                        SendMoudelMCUFirstPackage(packCounter);
                        return;
                    }
                    if (_isSendScanerMCUFile)
                    {
                        SendScanerMCUFirstPackage(packCounter);
                        return;
                    }
                    if (IsSenderFirstMcu())
                    {
                        SenderOldVersionMcuFirstPackage(packCounter);
                        return;
                    }
                    if (IsExistImageFile && _isSenderImageFile)
                    {
                        SenderImageFirstPackage(packCounter);
                        return;
                    }
                    if (IsExistWebpageFile && _isSenderWebpageFile)
                    {
                        SenderWebFirstPackage(packCounter);
                        return;
                    }
                    if (IsExistWordStockFile && _isSenderWordStockFile)
                    {
                        SenderWordStockFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked5C)
                    {
                        Sender5CFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked4C)
                    {
                        Sender4CFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked8028)
                    {
                        Sender8028FirstPackage(packCounter);
                        return;
                    }
                    if (_isCheckedMCU)
                    {
                        SenderMcuFirstPackage(packCounter);
                        return;
                    }
                    NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = true, SendIndex = 0 });
					DelProgramFiles();
                    return;
                }

                if (strTag == STRTAG_SCANER_FPGA || strTag == STRTAG_SCANER_FPGA_Completed)
                {
                    HDProgramDataPackageCounter packCounter = e.Request.UserToken as HDProgramDataPackageCounter;
                    // Each acknowledgement advances the per-file index and the overall count.
                    // Progress is the overall count of acknowledged packs over TotalPackCount.
                    packCounter.CurFilePackIndex++;
                    packCounter.CurTotalSendPack++;
                    _completedLoadProgramProgress.LoadProgramProgress = 1.0 * packCounter.CurTotalSendPack / packCounter.TotalPackCount;
                    OnProgressChanged(this, _completedLoadProgramProgress);

                    if (strTag == STRTAG_SCANER_FPGA)
                    {
                        string strMsg = STRTAG_SCANER_FPGA_Completed;
                        // Trace for 4 packs: the acknowledgements of packs 0, 1 and 2 send packs
                        // 1, 2 and 3. Pack 3 carries the _Completed tag because 3 is not below 4 -
                        // 1, and the acknowledgement of that request falls through to the next
                        // file.
                        if (packCounter.CurFilePackIndex < packCounter.ScanerFPGAPackCount - 1)
                        {
                            strMsg = STRTAG_SCANER_FPGA;
                        }
                        // Scan-board data is addressed to the sender, port and scan board in
                        // _versionDetailInfo, for every pack.
                        PackageRequestWriteData  packageRequest =
                            TGProtocolParser.SetSender_ScannerFPGAFileData(_normalPackageIPAndPort
                            , _versionDetailInfo.SenderIndex
                            , _versionDetailInfo.PortIndex
                            , (ushort)_versionDetailInfo.ScanIndex
                            , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                            , strMsg
                            , false
                            , packCounter.CurFilePackIndex
                            , MAX_PACK_SIZE
                            , packCounter.ScanerFPGAData
                            , null
                            , CompletedRequestDealling);
                        packageRequest.UserToken = packCounter;
                        _serverProxy.SendRequestWriteData(packageRequest);
                        return;
                    }

                    // After the scan-board FPGA file the chain continues with the remaining files.
                    // Here module MCU comes last, after the sender MCU, unlike at the start of a
                    // load.
                    if (_isSendScanerMCUFile)
                    {
                        SendScanerMCUFirstPackage(packCounter);
                        return;
                    }
                    if (IsSenderFirstMcu())
                    {
                        SenderOldVersionMcuFirstPackage(packCounter);
                        return;
                    }
                    if (IsExistImageFile && _isSenderImageFile)
                    {
                        SenderImageFirstPackage(packCounter);
                        return;
                    }
                    if (IsExistWebpageFile && _isSenderWebpageFile)
                    {
                        SenderWebFirstPackage(packCounter);
                        return;
                    }
                    if (IsExistWordStockFile && _isSenderWordStockFile)
                    {
                        SenderWordStockFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked5C)
                    {
                        Sender5CFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked4C)
                    {
                        Sender4CFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked8028)
                    {
                        Sender8028FirstPackage(packCounter);
                        return;
                    }
                    if (_isCheckedMCU)
                    {
                        SenderMcuFirstPackage(packCounter);
                        return;
                    }
                    if (_isSendMoudelMCUFile)
                    {
                        SendMoudelMCUFirstPackage(packCounter);
                        return;
                    }
                    // With no font data, the FPGA store follows directly; its completion reboots
                    // the work FPGA and then reports success.
                    if (_scanBoardFontData == null)
                    {
                        //没有扫描板字库则直接跳转至设置模型固化扫描版厂家程序和用户程序
                        PackageRequestWriteData  requestAskCmd = TGProtocolParser.SetFPGAWorkProgramStore(
                            _normalPackageIPAndPort
                            ,_versionDetailInfo.SenderIndex
                            ,_versionDetailInfo.PortIndex
                            ,(ushort)_versionDetailInfo.ScanIndex
                            ,SAVESCANBOARD_FPGA_TIMEOUT
                            ,"SetFPGAWorkProgramStore"
                            ,false
                            ,_scanModel
                            ,null
                            ,FPGAWorkProgramStoreCompleteRequest); 
                        _serverProxy.SendRequestWriteData(requestAskCmd);
                        return;
                    }

                    // Otherwise the font data goes to every port and scan board of the target
                    // sender, and the FPGA store follows the save step in SuccessMappingRequest.
                    SendScannerFontLibData(_versionDetailInfo.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, _scanBoardFontData);
                    return;
                }

                // Module MCU packs after the first are sent to sender 0xFF with the broadcast port
                // and scan addresses. The first pack instead uses the addresses in
                // _versionDetailInfo.
                if (strTag == STRTAG_MOUDEL_MCU || strTag == STRTAG_MOUDEL_MCU_Completed)
                {
                    HDProgramDataPackageCounter packCounter = e.Request.UserToken as HDProgramDataPackageCounter;
                    packCounter.CurFilePackIndex++;
                    packCounter.CurTotalSendPack++;
                    _completedLoadProgramProgress.LoadProgramProgress = 1.0 * packCounter.CurTotalSendPack / packCounter.TotalPackCount;
                    OnProgressChanged(this, _completedLoadProgramProgress);

                    if (strTag == STRTAG_MOUDEL_MCU)
                    {
                        string strMsg = STRTAG_MOUDEL_MCU_Completed;
                        if (packCounter.CurFilePackIndex < packCounter.MoudelMCUPackCount - 1)
                        {
                            strMsg = STRTAG_MOUDEL_MCU;
                        }

                        PackageRequestWriteData  packageRequest =
                            TGProtocolParser.SetSender_ModuleFileData(
                            _normalPackageIPAndPort
                            , 0xFF
                            , SystemAddress.PORT_BROADCAST_ADDRESS
                            , SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                            , strMsg
                            , false,
                            packCounter.CurFilePackIndex
                            , MAX_PACK_SIZE
                            , packCounter.MoudelMCUData
                            , null
                            , CompletedRequestDealling);
                        packageRequest.UserToken = packCounter;
                        _serverProxy.SendRequestWriteData(packageRequest);
                        return;
                    }
                    if (_isSendScanerMCUFile)
                    {
                        SendScanerMCUFirstPackage(packCounter);
                        return;
                    }
                    if (IsSenderFirstMcu())
                    {
                        SenderOldVersionMcuFirstPackage(packCounter);
                        return;
                    }
                    if (IsExistImageFile && _isSenderImageFile)
                    {
                        SenderImageFirstPackage(packCounter);
                        return;
                    }
                    if (IsExistWebpageFile && _isSenderWebpageFile)
                    {
                        SenderWebFirstPackage(packCounter);
                        return;
                    }
                    if (IsExistWordStockFile && _isSenderWordStockFile)
                    {
                        SenderWordStockFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked5C)
                    {
                        Sender5CFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked4C)
                    {
                        Sender4CFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked8028)
                    {
                        Sender8028FirstPackage(packCounter);
                        return;
                    }
                    if (_isCheckedMCU)
                    {
                        SenderMcuFirstPackage(packCounter);
                        return;
                    }

                    // Once no other file is left, a one-second pause comes before the module store
                    // write.
                    Thread.Sleep(1000);
                    byte[] bufferToWrite = MakeModuleMcuData(1, 0, _moudleFileLenBytes);
                    // The store command is the write form (1) of MakeModuleMcuData with offset 0,
                    // and its final byte, taken from _moudleFileLenBytes[1], is raised by one, so
                    // 0x20 becomes 0x21. The byte cast wraps 0xFF to 0x00.
                    bufferToWrite[bufferToWrite.Length - 1] = (byte)(bufferToWrite[bufferToWrite.Length - 1] + 1);
                    SendModuleMCUStore(0xff, bufferToWrite);
                    return;
                }

                // Scan-board MCU packs follow the same scheme. When no file is left, the MCU store
                // request is sent, and its completion reboots the work MCU before reporting.
                if (strTag == STRTAG_SCANER_MCU || strTag == STRTAG_SCANER_MCU_Completed)
                {
                    HDProgramDataPackageCounter packCounter = e.Request.UserToken as HDProgramDataPackageCounter;
                    packCounter.CurFilePackIndex++;
                    packCounter.CurTotalSendPack++;
                    _completedLoadProgramProgress.LoadProgramProgress = 1.0 * packCounter.CurTotalSendPack / packCounter.TotalPackCount;
                    OnProgressChanged(this, _completedLoadProgramProgress);

                    if (strTag == STRTAG_SCANER_MCU)
                    {
                        string strMsg = STRTAG_SCANER_MCU_Completed;
                        if (packCounter.CurFilePackIndex < packCounter.ScanerMCUPackCount - 1)
                        {
                            strMsg = STRTAG_SCANER_MCU;
                        }
                        PackageRequestWriteData  packageRequest =
                            TGProtocolParser.SetSender_ScannerMcuFileData(
                            _normalPackageIPAndPort
                            , _versionDetailInfo.SenderIndex
                            , _versionDetailInfo.PortIndex 
                            , (ushort)_versionDetailInfo.ScanIndex
                            , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                            , strMsg
                            , false
                            , packCounter.CurFilePackIndex
                            , MAX_PACK_SIZE
                            , packCounter.ScanerMCUData
                            , null
                            , CompletedRequestDealling); 
                        packageRequest.UserToken = packCounter;
                        _serverProxy.SendRequestWriteData(packageRequest);
                        return;
                    }

                    if (IsSenderFirstMcu())
                    {
                        SenderOldVersionMcuFirstPackage(packCounter);
                        return;
                    }
                    if (IsExistImageFile && _isSenderImageFile)
                    {
                        SenderImageFirstPackage(packCounter);
                        return;
                    }
                    if (IsExistWebpageFile && _isSenderWebpageFile)
                    {
                        SenderWebFirstPackage(packCounter);
                        return;
                    }
                    if (IsExistWordStockFile && _isSenderWordStockFile)
                    {
                        SenderWordStockFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked5C)
                    {
                        Sender5CFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked4C)
                    {
                        Sender4CFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked8028)
                    {
                        Sender8028FirstPackage(packCounter);
                        return;
                    }
                    if (_isCheckedMCU)
                    {
                        SenderMcuFirstPackage(packCounter);
                        return;
                    }

                    //设置模型固化扫描版厂家用户程序字库
                    PackageRequestWriteData  askCmd = TGProtocolParser.SetMCUWorkProgramStore(
                        _normalPackageIPAndPort
                        ,_versionDetailInfo.SenderIndex
                        ,_versionDetailInfo.PortIndex
                        ,(ushort)_versionDetailInfo.ScanIndex
                        ,SAVESCANBOARD_FPGA_TIMEOUT
                        ,"SetMCUWorkProgramStore"
                        ,false
                        ,_scanMcuModel
                        ,null
                        ,MCUWorkProgramStoreCompleteRequest);
                    _serverProxy.SendRequestWriteData(askCmd);
                    return;
                }

                #region  更新旧版本MCU程序解决方案

                // Older-MCU branch: after the last pack it resets the cards, reconnects, resends
                // both lengths, rechecks font-library support and only then continues with the
                // other files.
                if (strTag == STRTAG_OLDVER_MCU || strTag == STRTAG_OLDVER_MCU_Completed)
                {
                    HDProgramDataPackageCounter packCounter = e.Request.UserToken as HDProgramDataPackageCounter;
                    packCounter.CurFilePackIndex++;
                    packCounter.CurTotalSendPack++;
                    _completedLoadProgramProgress.LoadProgramProgress = 1.0 * packCounter.CurTotalSendPack / packCounter.TotalPackCount;
                    OnProgressChanged(this, _completedLoadProgramProgress);
                    if (strTag == STRTAG_OLDVER_MCU)
                    {
                        string strMsg = STRTAG_OLDVER_MCU_Completed;
                        if (packCounter.CurFilePackIndex < packCounter.FirstSenderMcuPackCount - 1)
                        {
                            strMsg = STRTAG_OLDVER_MCU;
                        }
                        PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender207_Mcu(_normalPackageIPAndPort
                            ,0xff
                            , SENDER_REQUEST_TIMEOUT
                            , strMsg
                            , false
                            , packCounter.CurFilePackIndex
                            , MAX_PACK_SIZE
                            , packCounter.FirstSenderMcuData
                            , null
                            , CompletedRequestDealling);
                        packageRequest.UserToken = packCounter;
                        _serverProxy.SendRequestWriteData(packageRequest);
                        return;
                    }

                    // Adds the finished file, so the resent current length counts it.
                    _curSendFilesLen += _firstMcuFileLength;
                    #region 重启设备
                    // Reset, then a 7000 ms delay before trying to reconnect to the same key.
                    SetSender_Reset();
                    CustomTransform.Delay(7000, 50);
                    #endregion
                    // The string overload waits up to SHANKHANDOUTTIME; a timeout fails the load
                    // without deleting the package folder.
                    if (IsReConnectEquipment(_normalPackageIPAndPort))
                    {
                        #region 重发长度
                        PackageRequestWriteData  packageRequest =
                            TGProtocolParser.SetSender_AllFileLength(_normalPackageIPAndPort
                            , 0xff
                            , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                            , ""
                            , false
                            , (uint)packCounter.TotalFileLen
                            , null
                            , null);
                        // Neither length request carries a callback, so nothing in the chain waits
                        // for their acknowledgement.
                        _serverProxy.SendRequestWriteData(packageRequest);

                        //发送当前已发送数据文件长度
                        PackageRequestWriteData  packageRequest2 =
                                                TGProtocolParser.SetSender_CurSendFileLength(_normalPackageIPAndPort
                        , 0xff
                        , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                        , ""
                        , false
                        , (uint)_curSendFilesLen
                        , null
                        , null);
                        _serverProxy.SendRequestWriteData(packageRequest2);
                        // Restarts the support query at card 0 with _isLanguageFlag reset to true.
                        // The query chain sets AutoResetReadVersionEvent when it ends.
                        GetWordIsSupport(_normalPackageIPAndPort, 0);
                        // Waits up to one second per card counted by GetSenderCount, so 4000 ms
                        // for 4 cards. A timeout simply continues, with the flag as it stands.
                        AutoResetReadVersionEvent.WaitOne(1000 * _chipCount, false);
                        #endregion
                    }
                    else
                    {
                        // Reconnect timed out: failure is reported and the chain stops.
                        NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = false, SendIndex = 1 });
                        return;
                    }
                    if (IsExistImageFile && _isSenderImageFile)
                    {
                        SenderImageFirstPackage(packCounter);
                        return;
                    }
                    if (IsExistWebpageFile && _isSenderWebpageFile)
                    {
                        SenderWebFirstPackage(packCounter);
                        return;
                    }
                    // The font library is sent only if all cards now report support; otherwise the
                    // chain moves on to the FPGA and MCU files without it.
                    if (IsExistWordStockFile && _isSenderWordStockFile && _isLanguageFlag)
                    {
                        SenderWordStockFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked5C)
                    {
                        Sender5CFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked4C)
                    {
                        Sender4CFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked8028)
                    {
                        Sender8028FirstPackage(packCounter);
                        return;
                    }
                    if (_isCheckedMCU)
                    {
                        SenderMcuFirstPackage(packCounter);
                        return;
                    }
                    // Success after the older MCU reports SendIndex 1, unlike the empty-selection
                    // path, which reports 0.
                    NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = true, SendIndex = 1 });
                    DelProgramFiles();
                    return;
                }

                #endregion  更新旧版本MCU程序解决方案

                #region 发送镜像文件图标
                if (strTag == STR_TAG_IMAGE || strTag == STR_TAG_IMAGE_Completed)
                {
                    HDProgramDataPackageCounter packCounter = e.Request.UserToken as HDProgramDataPackageCounter;
                    packCounter.CurFilePackIndex++;
                    packCounter.CurTotalSendPack++;
                    _completedLoadProgramProgress.LoadProgramProgress = 1.0 * packCounter.CurTotalSendPack / packCounter.TotalPackCount;
                    OnProgressChanged(this, _completedLoadProgramProgress);
                    if (strTag == STR_TAG_IMAGE)
                    {
                        string strMsgTag = STR_TAG_IMAGE_Completed;
                        if (packCounter.CurFilePackIndex < packCounter.ImagePackCount - 1)
                        {
                            strMsgTag = STR_TAG_IMAGE;
                        }
                        PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender_ImageFileData(
                            _normalPackageIPAndPort
                            , 0xff
                            , SENDER_REQUEST_TIMEOUT
                            , strMsgTag
                            , false
                            , packCounter.CurFilePackIndex
                            , MAX_PACK_SIZE
                            , packCounter.ImageData
                            , null
                            , CompletedRequestDealling);
                        packageRequest.UserToken = packCounter;
                        _serverProxy.SendRequestWriteData(packageRequest);
                        return;
                    }

                    // Adds the image length; only the listed card types then receive the updated
                    // current length.
                    _curSendFilesLen += _imageFileLength;
                    NSCardType nsCardType = CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[_normalPackageIPAndPort].ModuleID);
                    switch (nsCardType)
                    {
                        case NSCardType.RecvCard5M1:
                        case NSCardType.RecvCard5M1_32S:
                        case NSCardType.RecvCard5S:
                        case NSCardType.RecvCard2S:
                        case NSCardType.RecvCard3S:
                        case NSCardType.RecvCard10S:
                        case NSCardType.ScanCard:
                        case NSCardType.SanCard4M1:
                        case NSCardType.RecvCard11S:
                        case NSCardType.RecvCard12S:
                            //发送当前已发送数据文件长度
                            PackageRequestWriteData  packageRequest2 =
                                TGProtocolParser.SetSender_CurSendFileLength(_normalPackageIPAndPort
                                , 0xff
                                , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                                , ""
                                , false
                                , (uint)_curSendFilesLen
                                , null
                                , null);
                            _serverProxy.SendRequestWriteData(packageRequest2);
                            break;
                        default: break;
                    }
                    if (IsExistWebpageFile && _isSenderWebpageFile)
                    {
                        SenderWebFirstPackage(packCounter);
                        return;
                    }
                    if (IsExistWordStockFile && _isSenderWordStockFile)
                    {
                        SenderWordStockFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked5C)
                    {
                        Sender5CFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked4C)
                    {
                        Sender4CFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked8028)
                    {
                        Sender8028FirstPackage(packCounter);
                        return;
                    }
                    if (_isCheckedMCU)
                    {
                        SenderMcuFirstPackage(packCounter);
                        return;
                    }

                    NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = true, SendIndex = 1 });

                    //发送完了程序就可以删除文件夹下多余的程序文件了
                    DelProgramFiles();
                    return;
                }
                #endregion
                #region 发送网页图标
                if (strTag == STR_TAG_WEB || strTag == STR_TAG_WEB_Completed)
                {
                    HDProgramDataPackageCounter packCounter = e.Request.UserToken as HDProgramDataPackageCounter;
                    packCounter.CurFilePackIndex++;
                    packCounter.CurTotalSendPack++;
                    _completedLoadProgramProgress.LoadProgramProgress = 1.0 * packCounter.CurTotalSendPack / packCounter.TotalPackCount;
                    OnProgressChanged(this, _completedLoadProgramProgress);
                    if (strTag == STR_TAG_WEB)
                    {
                        string strMsgTag = STR_TAG_WEB_Completed;
                        if (packCounter.CurFilePackIndex < packCounter.WebpagePackCount - 1)
                        {
                            strMsgTag = STR_TAG_WEB;
                        }
                        PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender_WebpageFileData(_normalPackageIPAndPort
                            , 0xff
                            , SENDER_REQUEST_TIMEOUT
                            , strMsgTag
                            , false
                            , packCounter.CurFilePackIndex
                            , MAX_PACK_SIZE
                            , packCounter.WebpageData
                            , null
                            , CompletedRequestDealling);
                        packageRequest.UserToken = packCounter;
                        _serverProxy.SendRequestWriteData(packageRequest);
                        return;
                    }

                    // Same current-length update after the web file, for the same card types.
                    _curSendFilesLen += _webFileLength;
                    NSCardType nsCardType = CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[_normalPackageIPAndPort].ModuleID);
                    switch (nsCardType)
                    {
                        case NSCardType.RecvCard5M1:
                        case NSCardType.RecvCard5M1_32S:
                        case NSCardType.RecvCard5S:
                        case NSCardType.RecvCard2S:
                        case NSCardType.RecvCard3S:
                        case NSCardType.RecvCard10S:
                        case NSCardType.ScanCard:
                        case NSCardType.SanCard4M1:
                        case NSCardType.RecvCard11S:
                        case NSCardType.RecvCard12S:
                            //发送当前已发送数据文件长度
                            PackageRequestWriteData  packageRequest6 = TGProtocolParser.SetSender_CurSendFileLength(
                                _normalPackageIPAndPort
                                , 0xff
                                , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                                , ""
                                , false
                                , (uint)_curSendFilesLen
                                , null
                                , null);
                            _serverProxy.SendRequestWriteData(packageRequest6);
                            break;
                        default: break;
                    }

                    if (IsExistWordStockFile && _isSenderWordStockFile)
                    {
                        SenderWordStockFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked5C)
                    {
                        Sender5CFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked4C)
                    {
                        Sender4CFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked8028)
                    {
                        Sender8028FirstPackage(packCounter);
                        return;
                    }
                    if (_isCheckedMCU)
                    {
                        SenderMcuFirstPackage(packCounter);
                        return;
                    }

                    NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = true, SendIndex = 1 });
                    //发送完了程序就可以删除文件夹下多余的程序文件了
                    DelProgramFiles();
                    return;
                }

                #endregion

                #region 发送字库图片
                if (strTag == STR_TAG_WORDSTOCK || strTag == STR_TAG_WORDSTOCK_Completed)
                {
                    HDProgramDataPackageCounter packCounter = e.Request.UserToken as HDProgramDataPackageCounter;
                    packCounter.CurFilePackIndex++;
                    packCounter.CurTotalSendPack++;
                    _completedLoadProgramProgress.LoadProgramProgress = 1.0 * packCounter.CurTotalSendPack / packCounter.TotalPackCount;
                    OnProgressChanged(this, _completedLoadProgramProgress);
                    if (strTag == STR_TAG_WORDSTOCK)
                    {
                        string strMsgTag = STR_TAG_WORDSTOCK_Completed;
                        if (packCounter.CurFilePackIndex < packCounter.WordStockPackCount - 1)
                        {
                            strMsgTag = STR_TAG_WORDSTOCK;
                        }
                        PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender_WordStockFileData(_normalPackageIPAndPort
                            , 0xff
                            , SENDER_REQUEST_TIMEOUT
                            , strMsgTag
                            , false
                            , packCounter.CurFilePackIndex
                            , MAX_PACK_SIZE
                            , packCounter.WordStockData
                            , null
                            , CompletedRequestDealling);
                        packageRequest.UserToken = packCounter;
                        _serverProxy.SendRequestWriteData(packageRequest);
                        return;
                    }

                    // After the font library every card type receives the current-length update.
                    _curSendFilesLen += _wordstockFileLength;
                    //发送当前已发送数据文件长度
                    PackageRequestWriteData  packageRequest2 = TGProtocolParser.SetSender_CurSendFileLength(
                        _normalPackageIPAndPort
                        , 0xff
                        , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                        , ""
                        , false
                        , (uint)_curSendFilesLen
                        , null
                        , null);
                    _serverProxy.SendRequestWriteData(packageRequest2);

                    #region 发送扫描屏字库包屏
                    if (_isChecked5C)
                    {
                        Sender5CFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked4C)
                    {
                        Sender4CFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked8028)
                    {
                        Sender8028FirstPackage(packCounter);
                        return;
                    }
                    if (_isCheckedMCU)
                    {
                        SenderMcuFirstPackage(packCounter);
                        return;
                    }
                    #endregion
                    NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = true, SendIndex = 1 });

                    //发送完了程序就可以删除文件夹下多余的程序文件了
                    DelProgramFiles();
                    return;
                }
                #endregion

                #region 发送5C文件
                // The 5C, 4C and 8028 branches do not add to _curSendFilesLen, so the current
                // length sent earlier covers only the image, web, font-library and older-MCU
                // files.
                if (strTag == STRTAG_5C || strTag == STRTAG_5C_Completed)
                {
                    HDProgramDataPackageCounter packCounter = e.Request.UserToken as HDProgramDataPackageCounter;
                    packCounter.CurFilePackIndex++;
                    packCounter.CurTotalSendPack++;
                    _completedLoadProgramProgress.LoadProgramProgress = 1.0 * packCounter.CurTotalSendPack / packCounter.TotalPackCount;
                    OnProgressChanged(this, _completedLoadProgramProgress);
                    //记录所发送的数据包
                    SystemLogCtrl.Debug(_completedLoadProgramProgress.LoadProgramProgress + "-" + packCounter.CurTotalSendPack + "-" + packCounter.TotalPackCount + DateTime.Now.ToString());

                    if (strTag == STRTAG_5C)
                    {
                        string strMsgTag = STRTAG_5C_Completed;
                        if (packCounter.CurFilePackIndex < packCounter.FPGA5CPackCount - 1)
                        {
                            strMsgTag = STRTAG_5C;
                        }
                        PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender5C_FPGA(_normalPackageIPAndPort
                            , 0xff
                            , SENDER_REQUEST_TIMEOUT
                            , strMsgTag
                            , false
                            , packCounter.CurFilePackIndex
                            , MAX_PACK_SIZE
                            , packCounter.FPGA5CData
                            , null
                            , CompletedRequestDealling);
                        packageRequest.UserToken = packCounter;
                        _serverProxy.SendRequestWriteData(packageRequest);
                        return;
                    }

                    #region 发送扫描屏字库包屏
                    // After 5C the remaining order is 4C, 8028 and then the sender MCU.
                    if (_isChecked4C)
                    {
                        Sender4CFirstPackage(packCounter);
                        return;
                    }
                    if (_isChecked8028)
                    {
                        Sender8028FirstPackage(packCounter);
                        return;
                    }
                    if (_isCheckedMCU)
                    {
                        SenderMcuFirstPackage(packCounter);
                        return;
                    }
                    #endregion
                    NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = true, SendIndex = 1 });

                    //发送完了程序就可以删除文件夹下多余的程序文件了
                    DelProgramFiles();
                    return;
                }
                #endregion
                #region 发送4C文件
                if (strTag == STRTAG_4C || strTag == STRTAG_4C_Completed)
                {
                    HDProgramDataPackageCounter packCounter = e.Request.UserToken as HDProgramDataPackageCounter;
                    packCounter.CurFilePackIndex++;
                    packCounter.CurTotalSendPack++;
                    _completedLoadProgramProgress.LoadProgramProgress = 1.0 * packCounter.CurTotalSendPack / packCounter.TotalPackCount;
                    OnProgressChanged(this, _completedLoadProgramProgress);
                    if (strTag == STRTAG_4C)
                    {
                        string strMsgTag = STRTAG_4C_Completed;
                        if (packCounter.CurFilePackIndex < packCounter.FPGA4CPackCount - 1)
                        {
                            strMsgTag = STRTAG_4C;
                        }
                        PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender4C_FPGA(_normalPackageIPAndPort
                            , 0xff
                            , SENDER_REQUEST_TIMEOUT
                            , strMsgTag
                            , false
                            , packCounter.CurFilePackIndex
                            , MAX_PACK_SIZE
                            , packCounter.FPGA4CData
                            , null
                            , CompletedRequestDealling);
                        packageRequest.UserToken = packCounter;
                        _serverProxy.SendRequestWriteData(packageRequest);
                        return;
                    }

                    #region 发送扫描屏字库包屏
                    if (_isChecked8028)
                    {
                        Sender8028FirstPackage(packCounter);
                        return;
                    }
                    if (_isCheckedMCU)
                    {
                        SenderMcuFirstPackage(packCounter);
                        return;
                    }
                    #endregion
                    NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = true, SendIndex = 1 });

                    //发送完了程序就可以删除文件夹下多余的程序文件了
                    DelProgramFiles();
                    return;
                }
                #endregion
                #region 发送8028文件
                if (strTag == STRTAG_8028 || strTag == STRTAG_8028_Completed)
                {
                    HDProgramDataPackageCounter packCounter = e.Request.UserToken as HDProgramDataPackageCounter;
                    packCounter.CurFilePackIndex++;
                    packCounter.CurTotalSendPack++;
                    _completedLoadProgramProgress.LoadProgramProgress = 1.0 * packCounter.CurTotalSendPack / packCounter.TotalPackCount;
                    OnProgressChanged(this, _completedLoadProgramProgress);
                    if (strTag == STRTAG_8028)
                    {
                        string strMsgTag = STRTAG_8028_Completed;
                        if (packCounter.CurFilePackIndex < packCounter.FPGA8028PackCount - 1)
                        {
                            strMsgTag = STRTAG_8028;
                        }
                        PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender8028_FPGA(_normalPackageIPAndPort
                            , 0xff
                            , SENDER_REQUEST_TIMEOUT
                            , strMsgTag
                            , false
                            , packCounter.CurFilePackIndex
                            , MAX_PACK_SIZE
                            , packCounter.FPGA8028Data
                            , null
                            , CompletedRequestDealling);
                        packageRequest.UserToken = packCounter;
                        _serverProxy.SendRequestWriteData(packageRequest);
                        return;
                    }

                    #region 发送扫描屏字库包屏
                    if (_isCheckedMCU)
                    {
                        SenderMcuFirstPackage(packCounter);
                        return;
                    }
                    #endregion
                    NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = true, SendIndex = 1 });

                    //发送完了程序就可以删除文件夹下多余的程序文件了
                    DelProgramFiles();
                    return;
                }
                #endregion
                // The sender MCU is last in the order. Its final acknowledgement resets the cards,
                // waits 3000 ms, reports success and deletes the package folder.
                if (strTag == STRTAG_MCU || strTag == STRTAG_MCU_Completed)
                {
                    HDProgramDataPackageCounter packCounter = e.Request.UserToken as HDProgramDataPackageCounter;
                    packCounter.CurFilePackIndex++;
                    packCounter.CurTotalSendPack++;
                    _completedLoadProgramProgress.LoadProgramProgress = 1.0 * packCounter.CurTotalSendPack / packCounter.TotalPackCount;
                    OnProgressChanged(this, _completedLoadProgramProgress);
                    if (strTag == STRTAG_MCU)
                    {
                        string strMsgTag = STRTAG_MCU_Completed;
                        if (packCounter.CurFilePackIndex < packCounter.McuPackCount - 1)
                        {
                            strMsgTag = STRTAG_MCU;
                        }
                        PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender207_Mcu(_normalPackageIPAndPort
                            , 0xff
                            , SENDER_REQUEST_TIMEOUT
                            , strMsgTag
                            , false
                            , packCounter.CurFilePackIndex
                            , MAX_PACK_SIZE
                            , packCounter.McuData
                            , null
                            , CompletedRequestDealling);
                        packageRequest.UserToken = packCounter;
                        _serverProxy.SendRequestWriteData(packageRequest);
                        return;
                    }

                    #region 重启设备
                    SetSender_Reset();
                    CustomTransform.Delay(3000, 50);
                    #endregion
                    NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = true, SendIndex = 1 });

                    //发送完了程序就可以删除文件夹下多余的程序文件了
                    DelProgramFiles();
                    return;
                }
            }
        }

        #endregion

        /// <summary>
        /// Sends the module operation data to all ports and scan boards of the given sender
        /// address; the completion goes to ModuleMcuStoreCompletedRequest.
        /// </summary>
        private void SendModuleMCUStore(byte addr, byte[] data)
        {
            PackageRequestWriteData  request = TGProtocolParser.ModuleOperCmd(
                _normalPackageIPAndPort,
                 addr,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetModule_McuCompleted",
                false,
                data,
                null,
                ModuleMcuStoreCompletedRequest);
            _serverProxy.SendRequestWriteData(request);
        }
        /// <summary>
        /// On success it shows the waiting form (the sender argument is a boxed true or false),
        /// waits _moduleCount × 20000 ms, hides the form and reports success. The wait blocks
        /// whichever thread delivered the completion.
        /// </summary>
        private void ModuleMcuStoreCompletedRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (e.Request.PackResult != PackageResults.Success ||
              e.Request.CommResult != CommResults.OK ||
              e.Request.AckCode != Convert.ToByte(ReceiveAckCode.Success))
            {
                NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = false, SendIndex = 1 });
            }
            else
            {
                //发送结束
                if (ShowProcessingFormEvent != null)
                {
                    ShowProcessingFormEvent(true, null);
                }
                //等待模组卡完成更新(根据模组卡数量延时)
                CustomTransform.Delay(_moduleCount * 20000, 60);
                if (ShowProcessingFormEvent != null)
                {
                    ShowProcessingFormEvent(false, null);
                }
                NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = true, SendIndex = 1 });
            }
        }


        /// <summary>
        /// A successful store leads to the work-FPGA reboot; a failure ends the load with SendIndex
        /// 1.
        /// </summary>
        private void FPGAWorkProgramStoreCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (e.Request.PackResult != PackageResults.Success ||
              e.Request.CommResult != CommResults.OK ||
              e.Request.AckCode != Convert.ToByte(ReceiveAckCode.Success))
            {
                NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = false, SendIndex = 1 });
            }
            else
            {
                //重启扫描板的Work FPGA程序
                RebootWorkFpgaProgram(0xff);
                return;
            }
        }

        /// <summary>
        /// Reboots the work FPGA of the scan board in _versionDetailInfo, using the longer file
        /// timeout.
        /// </summary>
        private void RebootWorkFpgaProgram(byte addr)
        {
            PackageRequestWriteData  rebootFpgaRequest = TGProtocolParser.SetRebootWorkFPGAProgram(
                _normalPackageIPAndPort,
                _versionDetailInfo.SenderIndex,
                _versionDetailInfo.PortIndex,
                (ushort)_versionDetailInfo.ScanIndex,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                "SetRebootWorkFPGAProgram",
                false,
                0,
                null,
                RebootWorkFpgaProgramCompleteRequest);
            _serverProxy.SendRequestWriteData(rebootFpgaRequest);
        }

        /// <summary>
        /// After the reboot acknowledgement it pumps window messages and sleeps 150 × 100 ms, about
        /// 15 s, giving the board time to restart before success is reported.
        /// </summary>
        private void RebootWorkFpgaProgramCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (e.Request.PackResult != PackageResults.Success ||
              e.Request.CommResult != CommResults.OK ||
              e.Request.AckCode != Convert.ToByte(ReceiveAckCode.Success))
            {
                NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = false, SendIndex = 1 });
            }
            else
            {
                if (ShowProcessingFormEvent != null)
                {
                    ShowProcessingFormEvent(true, null);
                }
                for (int i = 0; i < 150; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(READSCANBOARDVERWAITTIME);
                }
                if (ShowProcessingFormEvent != null)
                {
                    ShowProcessingFormEvent(false, null);
                }
                NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = true, SendIndex = 1 });
            }
        }
        /// <summary>
        /// MCU counterpart of FPGAWorkProgramStoreCompleteRequest: a successful store leads to the
        /// work-MCU reboot.
        /// </summary>
        private void MCUWorkProgramStoreCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (e.Request.PackResult != PackageResults.Success ||
              e.Request.CommResult != CommResults.OK ||
              e.Request.AckCode != Convert.ToByte(ReceiveAckCode.Success))
            {
                NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = false, SendIndex = 1 });
            }
            else
            {
                //重启扫描板的Work MCU程序
                RebootWorkMCUProgram(0xff);
                return;
            }
        }

        /// <summary>
        /// Same as RebootWorkFpgaProgram, but for the scan board's work MCU.
        /// </summary>
        private void RebootWorkMCUProgram(byte addr)
        {
            PackageRequestWriteData  rebootMCURequest = TGProtocolParser.SetRebootWorkMCUProgram(
                 _normalPackageIPAndPort,
                _versionDetailInfo.SenderIndex,
                _versionDetailInfo.PortIndex, 
                (ushort)_versionDetailInfo.ScanIndex, 
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                "SetRebootWorkMCUProgram",
                false,
                0,
                null, 
                RebootWorkMCUProgramCompleteRequest);
            _serverProxy.SendRequestWriteData(rebootMCURequest);
        }

        /// <summary>
        /// Same 15 s message-pumping wait as the FPGA reboot completion, then success.
        /// </summary>
        private void RebootWorkMCUProgramCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (e.Request.PackResult != PackageResults.Success ||
              e.Request.CommResult != CommResults.OK ||
              e.Request.AckCode != Convert.ToByte(ReceiveAckCode.Success))
            {
                NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = false, SendIndex = 1 });
            }
            else
            {
                if (ShowProcessingFormEvent != null)
                {
                    ShowProcessingFormEvent(true, null);
                }
                for (int i = 0; i < 150; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(READSCANBOARDVERWAITTIME);
                }
                if (ShowProcessingFormEvent != null)
                {
                    ShowProcessingFormEvent(false, null);
                }
                NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = true, SendIndex = 1 });
            }

        }

        /// <summary>  
        /// 验证连接假如超时则返回
        /// </summary>
        /// <returns></returns>
        public bool IsReConnectEquipment(string ipAndPort)
        {
            // Reconnects to one key. ConnectController is aimed at ipAndPort, and success requires
            // that key with a listed card type and a positive count. Waits are 2000 ms, and the
            // loop ends once the accumulated time passes SHANKHANDOUTTIME, which is after 31
            // slices (62000).
            _isConnected = true;
            int WaitTime = 2000;
            int outTime = 0;
            _portInfo.Clear();
            while (true)
            {
                _serverProxy.ConnectController(ipAndPort);
                if (_connectEvent.WaitOne(WaitTime, false))
                {
                    lock (_serverProxy.EquimentObject)
                    {
                        if (_serverProxy.EquipmentTable.Keys.Count > 0)
                        {
                            foreach (string key in _serverProxy.EquipmentTable.Keys)
                            {
                                NSCardType nsCardType = CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[key].ModuleID);
                                if (_serverProxy.EquipmentTable[key].EquipTypeCount > 0)
                                {
                                    switch (nsCardType)
                                    {
                                        case NSCardType.RecvCard5M1:
                                        case NSCardType.RecvCard5M1_32S:
                                        case NSCardType.ScanCard:
                                        case NSCardType.SanCard4M1:
                                        case NSCardType.NormalReceiverCard:
                                        case NSCardType.NormarSenderCard:
                                        case NSCardType.ScanCard5M32S:
                                        case NSCardType.CascadeCard:
                                        case NSCardType.ScanCard5M9:
                                        case NSCardType.MO9:
                                        case NSCardType.FireProofRecvCard:
                                        case NSCardType.RecvCard5S:
                                        case NSCardType.RecvCard7SM:
                                        case NSCardType.RecvCard2S:
                                        case NSCardType.RecvCard6SM2:
                                        case NSCardType.RecvCard6SM3:
                                        case NSCardType.RecvCard7S:
                                        case NSCardType.RecvCard8S:
                                        case NSCardType.RecvCard9S:
                                        case NSCardType.RecvCard3S:
                                        case NSCardType.RecvCard4S:
                                        case NSCardType.RecvCard6S:
                                        case NSCardType.RecvCard10S:
                                        case NSCardType.RecvCard11S:
                                        case NSCardType.RecvCard12S:
                                        case NSCardType.RecvCard13S:
                                        case NSCardType.RecvCard6SM:
                                        case NSCardType.RecvCard8SM:
                                            // Other connected keys are skipped, so the loop keeps
                                            // waiting for this port.
                                            if (ipAndPort == key)
                                            {
                                                ConnectEquipmentNumber = _serverProxy.EquipmentTable[key].EquipTypeCount;
                                                if (!_portInfo.ContainsKey(key))
                                                {
                                                    _portInfo.Add(key, ConnectEquipmentNumber);
                                                }
                                                return true;
                                            }
                                            break;
                                    }

                                }
                            }
                        }
                    }
                    // When a connection has been made but the wanted port is missing, it waits 2 s
                    // and sets the event itself. The next WaitOne then returns at once and
                    // rechecks. These waits also count toward the 60 s limit.
                    CustomTransform.Delay(WaitTime, 20);
                    outTime = outTime + WaitTime;
                    if (outTime > SHANKHANDOUTTIME) break;
                    _connectEvent.Set();
                }
                else
                {
                    outTime = outTime + WaitTime;
                    if (outTime > SHANKHANDOUTTIME) break;
                }
            }

            // Clearing _isConnected keeps a late report from setting the event for the next wait.
            SystemLogCtrl.Debug("连接超时！");
            _isConnected = false;
            return false;
        }

        public bool IsReConnectEquipment()
        {
            // Parameterless variant: it succeeds as soon as any listed card type is connected,
            // without touching _portInfo or retargeting. Timed-out 3000 ms slices are bounded by
            // SHANKHANDOUTTIME, so 21 timeouts end it.
            _isConnected = true;
            int WaitTime = 3000;
            int outTime = 0;

            while (true)
            {
                _serverProxy.ConnectController();

                if (_connectEvent.WaitOne(WaitTime, false))
                {
                    bool isConnsetIp = false;
                    lock (_serverProxy.EquimentObject)
                    {
                        if (_serverProxy.EquipmentTable.Keys.Count > 0)
                        {
                            foreach (string key in _serverProxy.EquipmentTable.Keys)
                            {
                                NSCardType nsCardType = CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[key].ModuleID);
                                if (_serverProxy.EquipmentTable[key].EquipTypeCount > 0)
                                {
                                    switch (nsCardType)
                                    {
                                        case NSCardType.RecvCard5M1:
                                        case NSCardType.RecvCard5M1_32S:
                                        case NSCardType.ScanCard:
                                        case NSCardType.SanCard4M1:
                                        case NSCardType.NormalReceiverCard:
                                        case NSCardType.NormarSenderCard:
                                        case NSCardType.ScanCard5M32S:
                                        case NSCardType.CascadeCard:
                                        case NSCardType.ScanCard5M9:
                                        case NSCardType.MO9:
                                        case NSCardType.FireProofRecvCard:
                                        case NSCardType.RecvCard5S:
                                        case NSCardType.RecvCard7SM:
                                        case NSCardType.RecvCard2S:
                                        case NSCardType.RecvCard6SM2:
                                        case NSCardType.RecvCard6SM3:
                                        case NSCardType.RecvCard7S:
                                        case NSCardType.RecvCard8S:
                                        case NSCardType.RecvCard9S:
                                        case NSCardType.RecvCard3S:
                                        case NSCardType.RecvCard4S:
                                        case NSCardType.RecvCard6S:
                                        case NSCardType.RecvCard10S:
                                        case NSCardType.RecvCard11S:
                                        case NSCardType.RecvCard12S:
                                        case NSCardType.RecvCard13S:
                                        case NSCardType.RecvCard6SM:
                                        case NSCardType.RecvCard8SM:
                                            isConnsetIp = true;
                                            break;
                                    }

                                }
                            }
                        }
                    }

                    if (isConnsetIp)
                        return true;
                }
                else
                {
                    outTime = outTime + WaitTime;
                    if (outTime > SHANKHANDOUTTIME) break;
                }
            }

            SystemLogCtrl.Debug("连接超时！");
            _isConnected = false;
            return false;
        }

        #region 发送5c数据文件
        /// <summary>
        /// 取出第一包，发送消息
        /// </summary>
        private void Sender5CFirstPackage(HDProgramDataPackageCounter packCounter)
        {
            // Sends the 5C pack at CurFilePackIndex under STRTAG_5C, addressed to SenderIndex from
            // _versionDetailInfo. Later 5C packs go out from CompletedRequestDealling to 0xff.
            if (packCounter.FPGA5CData == null)
            {
                FileInfo fi5C = new FileInfo(xmlProp.ProgramFileList[1].FullFileName);
                byte[] fileData5C = new byte[fi5C.Length];
                // Each file is read into memory once per run, with one Read call for the full
                // length. A read error here fails the run. Later acknowledgements reuse the buffer already
                // on the counter.
                try
                {
                    using (FileStream sr2 = new FileStream(xmlProp.ProgramFileList[1].FullFileName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        sr2.Read(fileData5C, 0, fileData5C.Length);
                    }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                    NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = false, SendIndex = 1 });
                    return;
                }
                packCounter.FPGA5CData = fileData5C;
                packCounter.CurFilePackIndex = 0;
            }
            //发送5C包的第一包数据
            PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender5C_FPGA(_normalPackageIPAndPort
              , _versionDetailInfo.SenderIndex
              , SENDER_REQUEST_TIMEOUT
              , STRTAG_5C
              , false
              , packCounter.CurFilePackIndex
              , MAX_PACK_SIZE
              , packCounter.FPGA5CData
              , null
              , CompletedRequestDealling);
            // UserToken carries the counter to the acknowledgement; that is how
            // CompletedRequestDealling finds the file data and the indices.
            packageRequest.UserToken = packCounter;
            _serverProxy.SendRequestWriteData(packageRequest);
        }

        /// <summary>
        /// 扫描板MCU程序
        /// </summary>
        private void SendScanerMCUFirstPackage(HDProgramDataPackageCounter packCounter)
        {
            // Reads the scan-board MCU file from _strScanerMCUFullName into the counter once,
            // resets the index, and sends the pack at CurFilePackIndex to the board in
            // _versionDetailInfo.
            if (packCounter.ScanerMCUData == null)
            {
                FileInfo fi5C = new FileInfo(_strScanerMCUFullName);
                byte[] fileData5C = new byte[fi5C.Length];
                try
                {
                    using (FileStream sr2 = new FileStream(_strScanerMCUFullName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        sr2.Read(fileData5C, 0, fileData5C.Length);
                    }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                }
                packCounter.ScanerMCUData = fileData5C;
                packCounter.CurFilePackIndex = 0;
            }
            //发送扫描板MCU程序的第一包数据
            PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender_ScannerMcuFileData(_normalPackageIPAndPort
              , _versionDetailInfo.SenderIndex
              , _versionDetailInfo.PortIndex
              , (ushort)_versionDetailInfo.ScanIndex
              , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
              , STRTAG_SCANER_MCU
              , false
              , packCounter.CurFilePackIndex
              , MAX_PACK_SIZE
              , packCounter.ScanerMCUData
              , null
              , CompletedRequestDealling);
            packageRequest.UserToken = packCounter;
            _serverProxy.SendRequestWriteData(packageRequest);
        }

        /// <summary>
        /// 扫描板FPGA程序
        /// </summary>
        private void SendScanerFPGAFirstPackage(HDProgramDataPackageCounter packCounter)
        {
            // Same pattern for the scan-board FPGA file from _strScanerFPGAFullName, under
            // STRTAG_SCANER_FPGA.
            if (packCounter.ScanerFPGAData == null)
            {
                FileInfo fi5C = new FileInfo(_strScanerFPGAFullName);
                byte[] fileData5C = new byte[fi5C.Length];
                try
                {
                    using (FileStream sr2 = new FileStream(_strScanerFPGAFullName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        sr2.Read(fileData5C, 0, fileData5C.Length);
                    }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                }
                packCounter.ScanerFPGAData = fileData5C;
                packCounter.CurFilePackIndex = 0;
            }
            //发送扫描板FPGA程序的第一包数据
            PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender_ScannerFPGAFileData(_normalPackageIPAndPort
              , _versionDetailInfo.SenderIndex
              , _versionDetailInfo.PortIndex
              , (ushort)_versionDetailInfo.ScanIndex
              , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
              , STRTAG_SCANER_FPGA
              , false
              , packCounter.CurFilePackIndex
              , MAX_PACK_SIZE
              , packCounter.ScanerFPGAData
              , null
              , CompletedRequestDealling);
            packageRequest.UserToken = packCounter;
            _serverProxy.SendRequestWriteData(packageRequest);
        }

        /// <summary>
        /// 模组卡MCU程序
        /// </summary>
        private void SendMoudelMCUFirstPackage(HDProgramDataPackageCounter packCounter)
        {
            // Same pattern for the module MCU file. This first pack uses the _versionDetailInfo
            // addresses, while the following packs are broadcast.
            if (packCounter.MoudelMCUData == null)
            {
                FileInfo fi5C = new FileInfo(_strMoudelMCUFullName);
                byte[] fileData5C = new byte[fi5C.Length];
                try
                {
                    using (FileStream sr2 = new FileStream(_strMoudelMCUFullName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        sr2.Read(fileData5C, 0, fileData5C.Length);
                    }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                }
                packCounter.MoudelMCUData = fileData5C;
                packCounter.CurFilePackIndex = 0;
            }
            //发送模组卡MCU程序的第一包数据
            PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender_ModuleFileData(_normalPackageIPAndPort
              , _versionDetailInfo.SenderIndex
              , _versionDetailInfo.PortIndex
              , (ushort)_versionDetailInfo.ScanIndex
              , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
              , STRTAG_MOUDEL_MCU
              , false
              , packCounter.CurFilePackIndex
              , MAX_PACK_SIZE
              , packCounter.MoudelMCUData
              , null
              , CompletedRequestDealling);
            packageRequest.UserToken = packCounter;
            _serverProxy.SendRequestWriteData(packageRequest);
        }
        #endregion
        #region 发送4c数据文件
        /// <summary>
        /// 取出第一包，发送消息
        /// </summary>
        private void Sender4CFirstPackage(HDProgramDataPackageCounter packCounter)
        {
            // Same pattern for ProgramFileList[2], the 4C file, under STRTAG_4C.
            if (packCounter.FPGA4CData == null)
            {
                FileInfo fi4C = new FileInfo(xmlProp.ProgramFileList[2].FullFileName);
                byte[] fileData4C = new byte[fi4C.Length];
                try
                {
                    using (FileStream sr2 = new FileStream(xmlProp.ProgramFileList[2].FullFileName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        sr2.Read(fileData4C, 0, fileData4C.Length);
                    }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                }
                packCounter.FPGA4CData = fileData4C;
                packCounter.CurFilePackIndex = 0;
            }

            //发送4C包的第一包数据
            PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender4C_FPGA(_normalPackageIPAndPort
              , _versionDetailInfo.SenderIndex
              , SENDER_REQUEST_TIMEOUT
              , STRTAG_4C
              , false
              , packCounter.CurFilePackIndex
              , MAX_PACK_SIZE
              , packCounter.FPGA4CData
              , null
              , CompletedRequestDealling);
            packageRequest.UserToken = packCounter;
            _serverProxy.SendRequestWriteData(packageRequest);
        }
        #endregion
        #region 发送8028数据文件
        /// <summary>
        /// 取出第一包，发送消息
        /// </summary>
        private void Sender8028FirstPackage(HDProgramDataPackageCounter packCounter)
        {
            // Same pattern for ProgramFileList[3], the 8028 file, under STRTAG_8028.
            if (packCounter.FPGA8028Data == null)
            {
                FileInfo fi8028 = new FileInfo(xmlProp.ProgramFileList[3].FullFileName);
                byte[] fileData8028 = new byte[fi8028.Length];
                try
                {
                    using (FileStream sr2 = new FileStream(xmlProp.ProgramFileList[3].FullFileName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        sr2.Read(fileData8028, 0, fileData8028.Length);
                    }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                }
                packCounter.FPGA8028Data = fileData8028;
                packCounter.CurFilePackIndex = 0;
            }
            //发送8028包的第一包数据
            PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender8028_FPGA(_normalPackageIPAndPort
              , _versionDetailInfo.SenderIndex
              , SENDER_REQUEST_TIMEOUT
              , STRTAG_8028
              , false
              , packCounter.CurFilePackIndex
              , MAX_PACK_SIZE
              , packCounter.FPGA8028Data
              , null
              , CompletedRequestDealling);
            packageRequest.UserToken = packCounter;
            _serverProxy.SendRequestWriteData(packageRequest);
        }
        #endregion
        #region 发送MCU数据文件
        /// <summary>
        /// 取出第一包，发送消息
        /// </summary>
        private void SenderMcuFirstPackage(HDProgramDataPackageCounter packCounter)
        {
            // ProgramFileList[0] is read into McuData, which is separate from FirstSenderMcuData,
            // so the same file can be sent twice in one load: once first as the older MCU and
            // again at the end.
            if (packCounter.McuData == null)
            {
                FileInfo fi = new FileInfo(xmlProp.ProgramFileList[0].FullFileName);
                byte[] fileData = new byte[fi.Length];
                try
                {
                    using (FileStream sr2 = new FileStream(xmlProp.ProgramFileList[0].FullFileName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        sr2.Read(fileData, 0, fileData.Length);
                    }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                }
                packCounter.McuData = fileData;
                packCounter.CurFilePackIndex = 0;
            }

            //发送MCU程序的第一包数据
            PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender207_Mcu(_normalPackageIPAndPort
              , _versionDetailInfo.SenderIndex
            , SENDER_REQUEST_TIMEOUT
              , STRTAG_MCU
              , false
              , packCounter.CurFilePackIndex
              , MAX_PACK_SIZE
              , packCounter.McuData
              , null
              , CompletedRequestDealling);
            packageRequest.UserToken = packCounter;
            _serverProxy.SendRequestWriteData(packageRequest);
        }

        /// <summary>
        /// 取出第一包，发送消息
        /// </summary>
        private void SenderOldVersionMcuFirstPackage(HDProgramDataPackageCounter packCounter)
        {
            // Older-MCU first pack: it goes to all sender cards (0xff) under STRTAG_OLDVER_MCU,
            // with its own buffer on the counter.
            if (packCounter.FirstSenderMcuData == null)
            {
                FileInfo fi = new FileInfo(xmlProp.ProgramFileList[0].FullFileName);
                byte[] fileData = new byte[fi.Length];
                try
                {
                    using (FileStream sr2 = new FileStream(xmlProp.ProgramFileList[0].FullFileName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        sr2.Read(fileData, 0, fileData.Length);
                    }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                }
                packCounter.FirstSenderMcuData = fileData;
                packCounter.CurFilePackIndex = 0;
            }
            //发送旧版本MCU程序的第一包数据
            PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender207_Mcu(_normalPackageIPAndPort
                , 0xff
                , SENDER_REQUEST_TIMEOUT
                , STRTAG_OLDVER_MCU
                , false
                , packCounter.CurFilePackIndex
                , MAX_PACK_SIZE
                , packCounter.FirstSenderMcuData
                , null
                , CompletedRequestDealling);
            packageRequest.UserToken = packCounter;
            _serverProxy.SendRequestWriteData(packageRequest);
        }
        #endregion
        #region 发送网页文件
        /// <summary>
        /// 取出第一包，发送消息
        /// </summary>
        private void SenderWebFirstPackage(HDProgramDataPackageCounter packCounter)
        {
            // Web page file from _strWebpageFileFullName, loaded once and sent to all cards under
            // STR_TAG_WEB.
            if (packCounter.WebpageData == null)
            {
                FileInfo fi = new FileInfo(_strWebpageFileFullName);
                byte[] fileData = new byte[fi.Length];
                try
                {
                    using (FileStream sr = new FileStream(_strWebpageFileFullName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        sr.Read(fileData, 0, fileData.Length);
                    }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                }
                packCounter.WebpageData = fileData;
                packCounter.CurFilePackIndex = 0;
            }

            //发送网页文件的第一包数据
            PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender_WebpageFileData(_normalPackageIPAndPort
              , 0xff
              , SENDER_REQUEST_TIMEOUT
              , STR_TAG_WEB
              , false
              , packCounter.CurFilePackIndex
              , MAX_PACK_SIZE
              , packCounter.WebpageData
              , null
              , CompletedRequestDealling);
            packageRequest.UserToken = packCounter;
            _serverProxy.SendRequestWriteData(packageRequest);
        }
        #endregion
        #region 发送图像文件
        /// <summary>
        /// 取出第一包，发送消息
        /// </summary>
        private void SenderImageFirstPackage(HDProgramDataPackageCounter packCounter)
        {
            // Image file from _strImageFileFullName, loaded once and sent to all cards under
            // STR_TAG_IMAGE.
            if (packCounter.ImageData == null)
            {
                FileInfo fi = new FileInfo(_strImageFileFullName);
                byte[] fileData = new byte[fi.Length];
                try
                {
                    using (FileStream sr = new FileStream(_strImageFileFullName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        sr.Read(fileData, 0, fileData.Length);
                    }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                }
                packCounter.ImageData = fileData;
                packCounter.CurFilePackIndex = 0;
            }

            //发送图像文件的第一包数据
            PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender_ImageFileData(_normalPackageIPAndPort
            , 0xff
            , SENDER_REQUEST_TIMEOUT
            , STR_TAG_IMAGE
              , false
              , packCounter.CurFilePackIndex
              , MAX_PACK_SIZE
              , packCounter.ImageData
              , null
              , CompletedRequestDealling);
            packageRequest.UserToken = packCounter;
            _serverProxy.SendRequestWriteData(packageRequest);
        }
        #endregion
        #region 发送字库图片
        /// <summary>
        /// 取出第一包，发送消息
        /// </summary>
        private void SenderWordStockFirstPackage(HDProgramDataPackageCounter packCounter)
        {
            // Font-library file from _strWordStockFileFullName, loaded once and sent to all cards
            // under STR_TAG_WORDSTOCK.
            if (packCounter.WordStockData == null)
            {
                FileInfo fi = new FileInfo(_strWordStockFileFullName);
                byte[] fileData = new byte[fi.Length];
                try
                {
                    using (FileStream sr = new FileStream(_strWordStockFileFullName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        sr.Read(fileData, 0, fileData.Length);
                    }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                }
                packCounter.WordStockData = fileData;
                packCounter.CurFilePackIndex = 0;
            }

            //发送字库文件的第一包数据
            PackageRequestWriteData  packageRequest = TGProtocolParser.SetSender_WordStockFileData(_normalPackageIPAndPort
              , 0xff
              , SENDER_REQUEST_TIMEOUT
              , STR_TAG_WORDSTOCK
              , false
              , packCounter.CurFilePackIndex
              , MAX_PACK_SIZE
              , packCounter.WordStockData
              , null
              , CompletedRequestDealling);
            packageRequest.UserToken = packCounter;
            _serverProxy.SendRequestWriteData(packageRequest);
        }
        #endregion
        #region 进度改变
        /// <summary>
        /// Raised synchronously on the thread that delivered the acknowledgement, unlike the
        /// BeginInvoke-based notifications.
        /// </summary>
        private void OnProgressChanged(object sender, CompletedLoadProgramProgressEventArgs e)
        {
            if (LoadProgressEvent != null)
                LoadProgressEvent(sender, e);
        }
        #endregion
        #region 删除临时文件
        /// <summary>
        /// 删除文件
        /// </summary>
        private void DelProgramFiles()
        {
            // A path that is empty or only spaces is skipped. The path starts as an empty string,
            // so this does nothing until GetSenderPackageStructXmlFile has run.
            if (string.IsNullOrEmpty(_strSenderPackageFilePath.Replace(" ", "")))
            {
                return;
            }

            DirectoryInfo di = new DirectoryInfo(_strSenderPackageFilePath);
            if (di.Exists)
            {

                // Subfolders are deleted recursively first, then the folder itself.
                foreach (DirectoryInfo dir in di.GetDirectories())
                {
                    dir.Delete(true);
                }
                di.Delete(true);
            }
        }
        #endregion
        #region 应答回调函数
        /// <summary>
        /// Reports the result asynchronously through BeginInvoke, passing the caller's token. With
        /// no callback registered the result is dropped.
        /// </summary>
        private void NotifyCallback(CompletedLoadProgramResult res)
        {
            if (_callBack != null)
            {
                _callBack.BeginInvoke(res, _userToken, null, null);
            }
        }

        #endregion

        #region 更新读取发送端模组版本和FPGA、MCU的版本
        /// <summary>
        /// Starts the version walk: it clears earlier results, copies the cursors, optionally
        /// primes module versions, and then requests the first sender card's MCU length. Everything
        /// after that runs in ReadVersion.
        /// </summary>
        public void UpdateMCUAndFPGAEditMessage(LoadProgramParam param)
        {
            _isRefreshAll = param.IsRefrshAll;
            // With no connected card the progress form is told to close, at most once per
            // _isInvoke cycle.
            if (!IsEquipmentConnected())
            {
                if (IsCloseLoadProgramFormEvent != null && !_isInvoke)
                {
                    IsCloseLoadProgramFormEvent(null, null);
                    _isInvoke = true;
                }
                return;
            }

            // Success flags and messages are reset so that the fallback events reflect only this
            // walk.
            _isRefreshProHDVerSucceed = false;
            _isRefreshScanerFPGAVerSucceed = false;
            _isRefreshScanerMCUVerSucceed = false;
            _strMCUEditMessage = "";
            _strScanerEditMessage = "";
            _strScanerMCUEditMessage = "";
            _statisticalInfo.VersionDetailInfo.Clear();
            this.ScanerFPGAVersionInfo.Clear();
            this.MoudelMcuVersionInfo.Clear();
            this.ScanerMCUVersionInfo.Clear();
            _senderCardVersionInfo.Clear();
            _senderCardStatisticalInfo.VersionDetailInfo.Clear();
            _statisticalInfo.CardCount = 0;
            _senderCount = 0;
            _normalPackageIPAndPort = param.RemoteIPAndPort;
            // All three walks start from the same sender, port and scan position, set earlier
            // through the public properties.
            _byteSendBoMoudel = _byteSendBo;
            _bytePortMoudel = _bytePort;
            _byteScanAddrMoudel = _byteScanAddr;

            _byteSendBoMCU = _byteSendBo;
            _bytePortMCU = _bytePort;
            _byteScanAddrMCU = _byteScanAddr;
            _IsSendModuleMCUFile = param.IsSendModuleMCUFile;
            // For module loads, a module read command (offset 4, length bytes from IntToBytes(32))
            // is broadcast without a callback, and the walk waits WAITETIMEFORMOUDELVERSION ms
            // before continuing.
            if (_IsSendModuleMCUFile)    //发送模组卡时才 先读取模组版本号
            {
                PackageRequestWriteData request2 = TGProtocolParser.ModuleOperCmd(_normalPackageIPAndPort,
                                                              0xff,
                                                              SystemAddress.PORT_BROADCAST_ADDRESS,
                                                              SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                              "ModuleOperCmd",
                                                              false,
                                                              MakeModuleMcuData(0, 0x04, IntToBytes(BUS_MAX_COUNT)),
                                                              null,
                                                              null);
                _serverProxy.SendRequestWriteData(request2);
                CustomTransform.Delay(WAITETIMEFORMOUDELVERSION, 60);
            }
            // Refresh-all starts at sender card 0 and steps through every card; otherwise only the
            // selected sender is read.
            if (_isRefreshAll)
            {
                ReadSenderCardMCU(0);
            }
            else
            {
                ReadSenderCardMCU(_byteSendBo);
            }

        }

        /// <summary>
        /// 整数转换为byte[]数组——低位在前
        /// </summary>
        /// <param name="data">整数</param>
        /// <returns>四个字节的数据</returns>
        private byte[] IntToBytes(System.Int32 data)
        {
            // Little-endian: 32 gives {0x20, 0, 0, 0}, and 0x01020304 gives {4, 3, 2, 1}.
            byte[] bytesData = new byte[4];

            for (int i = 0; i < 4; i++)
            {
                bytesData[i] = (byte)(data >> 8 * i);
            }
            return bytesData;
        }

        private byte[] MakeModuleMcuData(byte readOrWrite, byte offset, byte[] fileLenBytes)
        {
            // Builds the 11-byte module command: read/write flag, fixed bytes, offset,
            // EVERYBUS_MAX_COUNT, then the first two bytes of fileLenBytes. With readOrWrite 0,
            // offset 4 and IntToBytes(32) the bytes are 00 00 FF FF FF 04 00 10 00 20 00.
            return (new byte[]{
                readOrWrite,
                0x00,
                0xFF,
                0xFF,
                0xFF,
                offset,
                0x00,
                EVERYBUS_MAX_COUNT,
                0x00,
                fileLenBytes[0],
                fileLenBytes[1]
	            });
        }


        private int BytesToInt(byte[] bytesData)
        {
            // Little-endian inverse of IntToBytes over the first four bytes: {4, 3, 2, 1} gives
            // 0x01020304. It keys the module version dictionary.
            int iData = 0;

            for (int i = 0; i < 4; i++)
            {
                iData += (bytesData[i]) << 8 * i;
            }
            return iData;
        }

        private int GetPortCount()
        {
            // Falls back to 4 ports when the target key is not in the table.
            int nPortCount = 4;
            if (_serverProxy.EquipmentTable.ContainsKey(_normalPackageIPAndPort))
            {
                nPortCount = CustomTransform.GetPortNumber((int)_serverProxy.EquipmentTable[_normalPackageIPAndPort].ModuleID);
            }
            return nPortCount;
        }

        /// <summary>
        /// 检测版本请求信息完成委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompletedRequestVersionMessage(object sender, CompletePackageRequestEventArgs e)
        {
            // Every version response passes through here, so ReadVersion never runs twice at the
            // same time.
            lock (_readVersionLock)
            {
                ReadVersion(sender, e);
            }
        }

        private void ReadVersion(object sender, CompletePackageRequestEventArgs e)
        {
            SystemLogCtrl.Debug("1111" + DateTime.Now.ToString());
            // The port count bounds the per-port stepping in both the failure branch and the
            // sender-remarks branch.
            int portAddrCount = GetPortCount();
            string strTag = e.Request.Tag;
            if (e.Request.PackResult != PackageResults.Success ||
                          e.Request.CommResult != CommResults.OK ||
                          e.Request.AckCode != Convert.ToByte(ReceiveAckCode.Success))
            {
                SystemLogCtrl.Info(string.Format("ProHDProgramAccessor >> ReadVersion Res >> strTag:{0}, PackResult:{1}, CommResult:{2}, AckCode:{3}", strTag, e.Request.PackResult, e.Request.CommResult, e.Request.AckCode));
                #region 读取失败
                // A failed read under one of the walk's tags decides where the walk goes next. For
                // module, scan-board FPGA and scan-board MCU reads, a failure usually marks the
                // end of a port's scan addresses.
                if (strTag == STRTAG_MCULEN || strTag == STRTAG_MCUEDIT || strTag == STRTAG_MCUREMARKS
                    || strTag == STRTAG_FPGALEN || strTag == STRTAG_FPGAEDIT || strTag == STRTAG_FPGAREMARKS
                    || strTag == STRTAG_SCANEREDIT || strTag == STRTAG_SCANERMARKS || strTag == STRTAG_SCANERMCUEDIT
                    || strTag == STRTAG_SCANERMCUMARKS || strTag == STRTAG_MOUDLEMCU)
                {
                    SystemLogCtrl.Debug("读取失败");
                    if (strTag == STRTAG_MOUDLEMCU)
                    {
                        // Module walk: while refresh-all is on and the failed port is below the
                        // port count, try the next port from scan 0. Otherwise, while another
                        // sender remains, try it from port 0. Otherwise end with the read-all
                        // event.
                        if (_isRefreshAll && e.Request.PortAddr < portAddrCount&&_IsSendModuleMCUFile)
                        {
                            _byteScanAddrMoudel = 0;
                            if (_IsSendModuleMCUFile)
                                this.ReadModuleConfigInfo(_normalPackageIPAndPort, _byteSendBoMoudel, ++_bytePortMoudel, _byteScanAddrMoudel);
                        }
                        else if (_isRefreshAll && _byteSendBoMoudel < _senderCount - 1 && _IsSendModuleMCUFile)
                        {
                            _byteScanAddrMoudel = 0;
                            _bytePortMoudel = 0;
                            if (_IsSendModuleMCUFile)
                                this.ReadModuleConfigInfo(_normalPackageIPAndPort, ++_byteSendBoMoudel, _bytePortMoudel, _byteScanAddrMoudel);
                        }
                        else
                        {
                            OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                        }
                        return;

                    }

                    // The scan-board FPGA walk steps port, then sender, the same way, and ends
                    // with the sender MCU message.
                    if (strTag == STRTAG_SCANEREDIT)
                    {
                        if (_isRefreshAll && e.Request.PortAddr < portAddrCount)
                        {
                            _byteScanAddr = 0;
                            this.ReadScanner_FPGAProgramVerion(_normalPackageIPAndPort, _byteSendBo, ++_bytePort, _byteScanAddr);
                        }
                        else if (_isRefreshAll && _byteSendBo < _senderCount - 1)
                        {
                            _byteScanAddr = 0;
                            _bytePort = 0;
                            this.ReadScanner_FPGAProgramVerion(_normalPackageIPAndPort, ++_byteSendBo, _bytePort, _byteScanAddr);
                        }
                        else
                        {
                            OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs() { StrMcuEditResult = _strMCUEditMessage });
                        }
                        return;
                    }

                    // The scan-board MCU walk uses the same stepping on its own cursors.
                    if (strTag == STRTAG_SCANERMCUEDIT)
                    {
                        if (_isRefreshAll && e.Request.PortAddr < portAddrCount)
                        {
                            _byteScanAddrMCU = 0;
                            this.ReadScanner_MCUProgramVerion(_normalPackageIPAndPort, _byteSendBoMCU, ++_bytePortMCU, _byteScanAddrMCU);
                        }
                        else if (_isRefreshAll && _byteSendBoMCU < _senderCount - 1)
                        {
                            _byteScanAddrMCU = 0;
                            _bytePortMCU = 0;
                            this.ReadScanner_MCUProgramVerion(_normalPackageIPAndPort, ++_byteSendBoMCU, _bytePortMCU, _byteScanAddrMCU);
                        }
                        else
                        {
                            OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                        }
                        return;
                    }
                    // A failed length read on sender 0 ends the walk. On a later sender, the
                    // sender result is raised and the scan-board reads start anyway; in
                    // refresh-all they start at sender 0, port 0, scan 0, only when the failed
                    // request's port is below the port count.
                    if (strTag == STRTAG_MCULEN)
                    {
                        if (e.Request.DesAddr <= 0)
                        {
                            OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs() { StrMcuEditResult = _strMCUEditMessage });
                            return;
                        }
                        OnCompletedReadSenderMCUResultEvent(this, new CompletedMcuResultEventArgs() { StrMcuEditResult = _strMCUEditMessage });

                        if (_isRefreshAll)
                        {
                            if (e.Request.PortAddr < portAddrCount)
                            {
                                ReadScanner_FPGAProgramVerion(_normalPackageIPAndPort, 0, 0, 0);
                                ReadScanner_MCUProgramVerion(_normalPackageIPAndPort, 0, 0, 0);
                                if (_IsSendModuleMCUFile)
                                {
                                    ReadModuleConfigInfo(_normalPackageIPAndPort, 0, 0, 0);
                                }
                            }
                        }
                        else
                        {
                            ReadScanner_FPGAProgramVerion(_normalPackageIPAndPort, 0, _bytePort, _byteScanAddr);
                            ReadScanner_MCUProgramVerion(_normalPackageIPAndPort, 0, _bytePortMCU, _byteScanAddrMCU);
                            if (_IsSendModuleMCUFile)
                            {
                                ReadModuleConfigInfo(_normalPackageIPAndPort, 0, _bytePortMoudel, _byteScanAddrMoudel);
                            }
                        }
                        return;
                    }
                    // Any other failed tag: once, and only if a close-form subscriber exists,
                    // raise fallback results for each part that has not succeeded, so the UI is
                    // not left waiting.
                    if (IsCloseLoadProgramFormEvent != null && !_isInvoke)
                    {
                        if (!_isRefreshProHDVerSucceed)
                        {
                            OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs() { StrMcuEditResult = _strMCUEditMessage });
                        }
                        if (!_isRefreshScanerFPGAVerSucceed)
                        {
                            OnCompletedScanerFPGAResultEvent(this, new CompletedScanerFPGAResultEventArgs() { StrScanerFPGAEditResult = _strScanerEditMessage });
                        }
                        if (!_isRefreshScanerMCUVerSucceed)
                        {
                            OnCompletedScanerMCUResultEvent(this, new CompletedScanerMCUResultEventArgs() { StrScanerMCUEditResult = _strScanerMCUEditMessage });
                        }
                        _isInvoke = true;
                    }
                }
                #endregion
            }
            else
            {
                // Sender chain: the length response leads to the edition read for the same card
                // (DesAddr).
                if (strTag == STRTAG_MCULEN)
                {
                    int versionLength = 0;
                    TGProtocolParser.ParseSender_McuProgramLength(e.Request as PackageRequestReadData, out versionLength);
                    PackageRequestReadData  request = TGProtocolParser.ReadSender_McuProgramEdition(_normalPackageIPAndPort
                                        , e.Request.DesAddr
                                        , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                                        , STRTAG_MCUEDIT
                                        , null
                                        , CompletedRequestVersionMessage); _serverProxy.SendRequestReadData(request);
                }

                if (strTag == STRTAG_MCUEDIT)
                {

                    // The edition parser yields the version integer, which becomes both the
                    // display text, via GetVerInfo, and the dictionary key.
                    if (TGProtocolParser.ParseSender_FPGAProgramEdition(e.Request as PackageRequestReadData, out _senderMcuPragramLenth))
                    {
                        _strMCUEdit = GetVerInfo(_senderMcuPragramLenth);
                        // A repeated version adds the card position to the existing entry; a new
                        // version creates an entry with count 1.
                        if (_senderCardVersionInfo.ContainsKey(_senderMcuPragramLenth))
                        {
                            _senderCardVersionInfo[_senderMcuPragramLenth].CardCount++;
                            VersionDetailInfo detailInfo = new VersionDetailInfo();
                            detailInfo.SenderIndex = e.Request.DesAddr;
                            detailInfo.PortIndex = e.Request.PortAddr;
                            detailInfo.ScanIndex = e.Request.ScanBoardAddr;
                            _senderCardVersionInfo[_senderMcuPragramLenth].VersionDetailInfo.Add(detailInfo);
                        }
                        else
                        {
                            VersionStatisticalInfo statisticalInfo = new VersionStatisticalInfo();
                            statisticalInfo.VersionDetailInfo = new List<VersionDetailInfo>();
                            statisticalInfo.CardCount++;
                            VersionDetailInfo detailInfo = new VersionDetailInfo();
                            detailInfo.SenderIndex = e.Request.DesAddr;
                            detailInfo.PortIndex = e.Request.PortAddr;
                            detailInfo.ScanIndex = e.Request.ScanBoardAddr;
                            statisticalInfo.VersionDetailInfo.Add(detailInfo);
                            _senderCardVersionInfo.Add(_senderMcuPragramLenth, statisticalInfo);
                        }
                    }
                    PackageRequestReadData  request = TGProtocolParser.ReadSender_McuProgramRemarks(_normalPackageIPAndPort
                                            , e.Request.DesAddr
                                            , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                                            , STRTAG_MCUREMARKS
                                            , null
                                            , CompletedRequestVersionMessage);
                    _serverProxy.SendRequestReadData(request);
                }

                if (strTag == STRTAG_MCUREMARKS)
                {
                    CardPositionInfo.ReadProgramType type = CardPositionInfo.ReadProgramType.SenderMcu;
                    // Set even when the remark parse fails.
                    _isRefreshProHDVerSucceed = true;
                    byte[] remarks;
                    int remarksLength;
                    if (TGProtocolParser.ParseSender_McuProgramRemarks(e.Request as PackageRequestReadData
                                   , out remarks, out remarksLength))
                    {
                        // The remark is decoded as ASCII over remarksLength bytes and attached to
                        // the version entry from the edition step.
                        _strMCURemark = Encoding.ASCII.GetString(remarks, 0, remarksLength);
                        if (_senderCardVersionInfo.ContainsKey(_senderMcuPragramLenth))
                        {
                            _senderCardVersionInfo[_senderMcuPragramLenth].Remarks = _strMCURemark;
                        }
                        this.OnReadHWProstionInfoEventComplete(this, new CardPositionInfo(type, e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, true));
                    }
                    else
                    {
                        this.OnReadHWProstionInfoEventComplete(this, new CardPositionInfo(type, e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, false));
                    }
                    _strMCUEditMessage = "V" + _strMCUEdit + " ," + _strRemarks + _strMCURemark;
                    _senderCount++;
                    // Compares only the first 12 characters, the length of "In boot mode". A
                    // shorter remark is compared whole, so "Boot" does not match.
                    int remarkCopyLength = Math.Min(_inBootMode.Length, _strMCURemark.Length);
                    char[] strMcuRemark = new char[remarkCopyLength];
                    _strMCURemark.CopyTo(0, strMcuRemark, 0, remarkCopyLength);
                    string tmpStrRemark = new string(strMcuRemark);
                    // A card in boot mode ends the walk at once: the sender and read-all results
                    // are raised and no scan-board reads start.
                    if (_inBootMode == tmpStrRemark)
                    {
                        OnCompletedReadSenderMCUResultEvent(this, new CompletedMcuResultEventArgs() { StrMcuEditResult = _strMCUEditMessage });
                        OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs() { StrMcuEditResult = _strMCUEditMessage });
                    }
                    else
                    {
                        if (_isRefreshAll)
                        {
                            // More sender cards remain while the table count exceeds DesAddr + 1.
                            // For example, a count of 3 reads cards 0, 1 and 2, then moves to the
                            // scan boards.
                            if (_serverProxy.EquipmentTable[_normalPackageIPAndPort].EquipTypeCount > e.Request.DesAddr + 1)
                            {
                                this.ReadSenderCardMCU((byte)(e.Request.DesAddr + 1));
                            }
                            else
                            {
                                OnCompletedReadSenderMCUResultEvent(this, new CompletedMcuResultEventArgs() { StrMcuEditResult = _strMCUEditMessage });
                                // The scan-board FPGA, module and scan-board MCU walks all begin
                                // at port 0, scan 0, each on its own sender cursor.
                                if (e.Request.PortAddr < portAddrCount)
                                {
                                    ReadScanner_FPGAProgramVerion(_normalPackageIPAndPort, _byteSendBo, 0, 0);
                                    if (_IsSendModuleMCUFile)
                                    {
                                        ReadModuleConfigInfo(_normalPackageIPAndPort, _byteSendBoMoudel, 0, 0);
                                    }
                                    ReadScanner_MCUProgramVerion(_normalPackageIPAndPort, _byteSendBoMCU, 0, 0);

                                }
                            }
                        }
                        else
                        {
                            // Single-card mode reads the scan board and the module at the
                            // positions set before the walk.
                            OnCompletedReadSenderMCUResultEvent(this, new CompletedMcuResultEventArgs() { StrMcuEditResult = _strMCUEditMessage });
                            ReadScanner_FPGAProgramVerion(_normalPackageIPAndPort, _byteSendBo, _bytePort, _byteScanAddr);
                            if (_IsSendModuleMCUFile)
                            {
                                ReadModuleConfigInfo(_normalPackageIPAndPort, _byteSendBoMoudel, _bytePortMoudel, _byteScanAddrMoudel);
                            }
                            ReadScanner_MCUProgramVerion(_normalPackageIPAndPort, _byteSendBoMCU, _bytePortMCU, _byteScanAddrMCU);
                        }
                    }
                }
                else if (strTag == STRTAG_MOUDLEMCU)
                {
                    // Preallocated at 18432 bytes, but the out parameter replaces it with the
                    // parser's array, whose length bounds the walk.
                    byte[] resultMoudeleConfigInfo = new byte[BUS_MAX_COUNT * EVERYBUS_MAX_COUNT * PACKAGE_DATA_MAX];
                    int ConfigInfoLen;
                    if (TGProtocolParser.ParseModuleConfigInfo(e.Request as PackageRequestReadData,
                                                                out resultMoudeleConfigInfo, out ConfigInfoLen))
                    {
                        byte[] version = new byte[4];
                        byte[] remarks = new byte[28];
                        int index = 0;
                        // Walks 32 buses × 16 modules in 36-byte records; index 612 is bus 1,
                        // module 1.
                        for (int bus = 0; bus < BUS_MAX_COUNT; bus++)
                        {
                            for (int m = 0; m < EVERYBUS_MAX_COUNT; m++)
                            {
                                byte busIndex;
                                byte m_index;
                                byte[] moudelMCU;
                                if (index >= resultMoudeleConfigInfo.Length)
                                {
                                    break;
                                }
                                // A record that does not start with 0x5a ends that bus: index
                                // jumps to the next bus block at (bus + 1) × 576.
                                if (resultMoudeleConfigInfo[index] != 0x5a)
                                {
                                    index = (bus + 1) * EVERYBUS_MAX_COUNT * PACKAGE_DATA_MAX; break;
                                }
                                // Bus and module number come from record bytes 2 and 3. Bytes 4 to
                                // 35 hold a 4-byte little-endian version followed by 28 remark
                                // bytes.
                                ParseDataFromMoudelMcuInfo(resultMoudeleConfigInfo, index, out busIndex, out m_index, out moudelMCU);
                                Array.Copy(moudelMCU, 0, version, 0, version.Length);
                                Array.Copy(moudelMCU, 4, remarks, 0, remarks.Length);
                                // Only records whose second byte is 0xa5 are counted.
                                if (resultMoudeleConfigInfo[index] == 0x5a && resultMoudeleConfigInfo[index + 1] == 0xa5)
                                {
                                    if (_moudelMcuVersionInfo.ContainsKey(BytesToInt(version)))
                                    {
                                        _moudelMcuVersionInfo[BytesToInt(version)].CardCount++;
                                        VersionDetailInfo detailInfo = new VersionDetailInfo();
                                        detailInfo.SenderIndex = e.Request.DesAddr;
                                        detailInfo.PortIndex = e.Request.PortAddr;
                                        detailInfo.ScanIndex = e.Request.ScanBoardAddr;
                                        detailInfo.BusIndex = busIndex;
                                        detailInfo.PerNumberIndex = m_index;

                                        _moudelMcuVersionInfo[BytesToInt(version)].Remarks
                                            = Encoding.UTF8.GetString(remarks, 0, remarks.Length).Trim();
                                        string tmpReMarks = _moudelMcuVersionInfo[BytesToInt(version)].Remarks;
                                        SystemLogCtrl.Debug(tmpReMarks);
                                        _moudelMcuVersionInfo[BytesToInt(version)].VersionDetailInfo.Add(detailInfo);

                                        string tempData = "dataMoudeleConfigInfo[index] == 0x5a && dataMoudeleConfigInfo[index + 1] == 0xa5" +
                                                          "_moudelMcuVersionInfo[BytesToInt(version)].CardCount" + _moudelMcuVersionInfo[BytesToInt(version)].CardCount + "detailInfo.SenderIndex" + detailInfo.SenderIndex + "detailInfo.PortIndex" + detailInfo.PortIndex + "detailInfo.ScanIndex" + detailInfo.ScanIndex + "detailInfo.BusIndex" + detailInfo.BusIndex + "detailInfo.PerNumberIndex" + detailInfo.PerNumberIndex + "Remarks" + tmpReMarks;
                                        // Each counted record is also appended to Debug.txt.
                                        WriteFile(tempData);
                                    }
                                    else
                                    {
                                        VersionStatisticalInfo statisticalInfo = new VersionStatisticalInfo();
                                        statisticalInfo.CardCount++;
                                        VersionDetailInfo detailInfo = new VersionDetailInfo();
                                        detailInfo.SenderIndex = e.Request.DesAddr;
                                        detailInfo.PortIndex = e.Request.PortAddr;
                                        detailInfo.ScanIndex = e.Request.ScanBoardAddr;
                                        detailInfo.BusIndex = busIndex;
                                        detailInfo.PerNumberIndex = m_index;
                                        statisticalInfo.VersionDetailInfo.Add(detailInfo);
                                        _moudelMcuVersionInfo.Add(BytesToInt(version), statisticalInfo);
                                        _moudelMcuVersionInfo[BytesToInt(version)].Remarks
                                            = Encoding.UTF8.GetString(remarks, 0, remarks.Length).Trim();
                                        string tempData = "_moudelMcuVersionInfo[BytesToInt(version)].CardCount" + _moudelMcuVersionInfo[BytesToInt(version)].CardCount + "detailInfo.SenderIndex" + detailInfo.SenderIndex + "detailInfo.PortIndex" + detailInfo.PortIndex + "detailInfo.ScanIndex" + detailInfo.ScanIndex + "detailInfo.BusIndex" + detailInfo.BusIndex + "detailInfo.PerNumberIndex" + detailInfo.PerNumberIndex + "Remarks" + _moudelMcuVersionInfo[BytesToInt(version)].Remarks;
                                        WriteFile(tempData);
                                    }
                                }
                                index += PACKAGE_DATA_MAX;
                            }
                        }
                        // Raised synchronously after each module response. Refresh-all then asks
                        // for the next scan address, and a later failed read steps the port or the
                        // sender.
                        OnCompletedMoudelMCUResultEvent(this, new CompletedMoudelMcuResultEventArgs());
                        if (_isRefreshAll && _IsSendModuleMCUFile)
                        {
                            this.ReadModuleConfigInfo(_normalPackageIPAndPort, _byteSendBoMoudel, _bytePortMoudel, ++_byteScanAddrMoudel);
                        }
                    }
                }
                else if (strTag == STRTAG_SCANEREDIT)
                {
                    // Scan-board FPGA edition: it records the version, then always asks for the
                    // remarks of the same board, whether the parse succeeded or not.
                    int scannerAppVersionLen;
                    if (TGProtocolParser.ParseScanner_FPGAProgramEdition(e.Request as PackageRequestReadData, out scannerAppVersionLen))
                    {
                        _strScanerEdit = GetVerInfo(scannerAppVersionLen);
                        SystemLogCtrl.Debug(_strScanerEdit);
                        this._scanerFPGAVersionInfo.Clear();
                        VersionStatisticalInfo statisticalInfo = new VersionStatisticalInfo();
                        statisticalInfo.CardCount = 0;
                        statisticalInfo.VersionDetailInfo.Clear();
                        if (_scanerFPGAVersionInfo.ContainsKey(scannerAppVersionLen))
                        {
                            _scanerFPGAVersionInfo[scannerAppVersionLen].CardCount++;
                            VersionDetailInfo detailInfo = new VersionDetailInfo();
                            detailInfo.SenderIndex = e.Request.DesAddr;
                            detailInfo.PortIndex = e.Request.PortAddr;
                            detailInfo.ScanIndex = e.Request.ScanBoardAddr;
                            _scanerFPGAVersionInfo[scannerAppVersionLen].VersionDetailInfo.Add(detailInfo);
                        }
                        else
                        {
                            _scanerFPGANewVer = scannerAppVersionLen;
                            statisticalInfo.CardCount++;
                            VersionDetailInfo detailInfo = new VersionDetailInfo();
                            detailInfo.SenderIndex = e.Request.DesAddr;
                            detailInfo.PortIndex = e.Request.PortAddr;
                            detailInfo.ScanIndex = e.Request.ScanBoardAddr;
                            statisticalInfo.VersionDetailInfo.Add(detailInfo);
                            _scanerFPGAVersionInfo.Add(scannerAppVersionLen, statisticalInfo);
                        }
                    }

                    ReadScanner_FPGAProgramRemarks(_normalPackageIPAndPort, e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr);
                }

                else if (strTag == STRTAG_SCANERMARKS)
                {
                    // _isRefreshScanerFPGAVerSucceed is set before parsing, so a remark that
                    // cannot be parsed still counts as a successful read.
                    CardPositionInfo.ReadProgramType type = CardPositionInfo.ReadProgramType.ScannerFpga;
                    _isRefreshScanerFPGAVerSucceed = true;
                    byte[] remarks;
                    int remarksLength;
                    if (TGProtocolParser.ParseScanner_FPGAProgramRemarks(e.Request as PackageRequestReadData, out remarks, out remarksLength))
                    {
                        // The remark is the first 122 bytes decoded as UTF-8, with NUL characters
                        // trimmed from both ends.
                        _strScanerRemark = Encoding.UTF8.GetString(remarks, 0, 122).Trim(new char[] { '\0' });
                        SystemLogCtrl.Debug(_strScanerRemark);
                        if (_scanerFPGAVersionInfo.ContainsKey(_scanerFPGANewVer))
                        {
                            _scanerFPGAVersionInfo[_scanerFPGANewVer].Remarks =
                                Encoding.UTF8.GetString(remarks, 0, 122).Trim(new char[] { '\0' });
                        }
                        this.OnReadHWProstionInfoEventComplete(this, new CardPositionInfo(type, e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, true));
                    }
                    else
                    {
                        this.OnReadHWProstionInfoEventComplete(this, new CardPositionInfo(type, e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, false));
                    }

                    _strScanerEditMessage = "V" + _strScanerEdit + " ," + _strRemarks + _strScanerRemark;
                    this.OnCompletedScanerFPGAResultEvent(this, new CompletedScanerFPGAResultEventArgs() { StrScanerFPGAEditResult = _strScanerEditMessage });
                    // Refresh-all moves to the next scan address on the same port; the walk
                    // reaches the next port only when a read fails.
                    if (_isRefreshAll)
                        this.ReadScanner_FPGAProgramVerion(_normalPackageIPAndPort, _byteSendBo, _bytePort, ++_byteScanAddr);
                    else
                    {
                        OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs() { StrMcuEditResult = _strMCUEditMessage });
                    }
                }

                else if (strTag == STRTAG_SCANERMCUEDIT)
                {
                    // Scan-board MCU edition, with the same scheme as the FPGA branch but its own
                    // dictionary and cursor.
                    int scannerAppMCUVersionLen;
                    if (TGProtocolParser.ParseScanner_McuProgramEdition(e.Request as PackageRequestReadData, out scannerAppMCUVersionLen))
                    {
                        _strScanerMCUEdit = GetVerInfo(scannerAppMCUVersionLen);
                        SystemLogCtrl.Debug(_strScanerMCUEdit);
                        this._scanerMCUVersionInfo.Clear();
                        VersionStatisticalInfo statisticalInfo = new VersionStatisticalInfo();
                        statisticalInfo.CardCount = 0;
                        statisticalInfo.VersionDetailInfo.Clear();
                        if (_scanerMCUVersionInfo.ContainsKey(scannerAppMCUVersionLen))
                        {
                            _scanerMCUVersionInfo[scannerAppMCUVersionLen].CardCount++;
                            VersionDetailInfo detailInfo = new VersionDetailInfo();
                            detailInfo.SenderIndex = e.Request.DesAddr;
                            detailInfo.PortIndex = e.Request.PortAddr;
                            detailInfo.ScanIndex = e.Request.ScanBoardAddr;
                            _scanerMCUVersionInfo[scannerAppMCUVersionLen].VersionDetailInfo.Add(detailInfo);
                        }
                        else
                        {
                            _scanerMCUNewVer = scannerAppMCUVersionLen;
                            statisticalInfo.CardCount++;
                            VersionDetailInfo detailInfo = new VersionDetailInfo();
                            detailInfo.SenderIndex = e.Request.DesAddr;
                            detailInfo.PortIndex = e.Request.PortAddr;
                            detailInfo.ScanIndex = e.Request.ScanBoardAddr;
                            statisticalInfo.VersionDetailInfo.Add(detailInfo);
                            _scanerMCUVersionInfo.Add(scannerAppMCUVersionLen, statisticalInfo);
                        }
                    }

                    ReadScanner_MCUProgramRemarks(_normalPackageIPAndPort, e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr);
                }

                else if (strTag == STRTAG_SCANERMCUMARKS)
                {

                    // Shares _strScanerRemark with the FPGA branch.
                    CardPositionInfo.ReadProgramType type = CardPositionInfo.ReadProgramType.ScannerMcu;
                    _isRefreshScanerMCUVerSucceed = true;
                    byte[] remarks;
                    int remarksLength;
                    if (TGProtocolParser.ParseScanner_McuProgramRemarks(e.Request as PackageRequestReadData, out remarks, out remarksLength))
                    {
                        _strScanerRemark = Encoding.UTF8.GetString(remarks, 0, 122).Trim(new char[] { '\0' });
                        SystemLogCtrl.Debug(_strScanerRemark);
                        if (_scanerMCUVersionInfo.ContainsKey(_scanerMCUNewVer))
                        {
                            _scanerMCUVersionInfo[_scanerMCUNewVer].Remarks = Encoding.UTF8.GetString(remarks, 0, 122).Trim(new char[] { '\0' });
                        }
                        this.OnReadHWProstionInfoEventComplete(this, new CardPositionInfo(type, e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, true));
                    }
                    else
                    {
                        this.OnReadHWProstionInfoEventComplete(this, new CardPositionInfo(type, e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, false));
                    }

                    // The scanner MCU result uses the scanner MCU version text together with the latest
                    // remark.
                    _strScanerMCUEditMessage = "V" + _strScanerMCUEdit + " ," + _strRemarks + _strScanerRemark;
                    this.OnCompletedScanerMCUResultEvent(this, new CompletedScanerMCUResultEventArgs() { StrScanerMCUEditResult = _strScanerMCUEditMessage });
                    // Same stepping as the FPGA remark branch, on the MCU cursors.
                    if (_isRefreshAll)
                        this.ReadScanner_MCUProgramVerion(_normalPackageIPAndPort, _byteSendBoMCU, _bytePortMCU, ++_byteScanAddrMCU);
                    else
                    {
                        OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs() { StrMcuEditResult = _strMCUEditMessage });
                    }
                }
            }
        }

        /// <summary>
        /// Appends one line to Debug.txt beside the executable. Errors are swallowed, so logging
        /// never interrupts the walk.
        /// </summary>
        private void WriteFile(string info)
        {
            try
            {
                #region 写文件
                string filePath = Application.StartupPath + "\\Debug.txt";
                if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                }
                if (File.Exists(filePath))
                {
                    FileInfo fI = new FileInfo(filePath);
                    // A file over 50 MiB (52428800 bytes) is deleted and started again.
                    if (fI.Length > (1024 * 1024 * 50))
                    {
                        File.Delete(filePath);
                    }
                }
                StreamWriter fw = new StreamWriter(filePath, true);
                fw.Flush();
                fw.WriteLine(info);
                fw.Flush();
                fw.Close();
                #endregion
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void OnCompletedMoudelMCUResultEvent(object sender, CompletedMoudelMcuResultEventArgs e)
        {
            if (CompletedMoudelMcuResultEvent != null)
            {
                CompletedMoudelMcuResultEvent(sender, e);
            }
        }

        /// <summary>
        /// Copies 32 bytes from index + 4, so index + 36 must lie within the buffer; bus and module
        /// come from index + 2 and index + 3.
        /// </summary>
        private void ParseDataFromMoudelMcuInfo(byte[] info, int index, out byte bus, out byte num, out byte[] moudelMcuInfo)
        {
            bus = 0;
            num = 0;
            moudelMcuInfo = new byte[BUS_MAX_COUNT];

            bus = info[2 + index];
            num = info[3 + index];
            Array.Copy(info, index + 4, moudelMcuInfo, 0, moudelMcuInfo.Length);
        }
        /// <summary>
        /// 读取发送端的MCU信息
        /// </summary>
        private void ReadSenderCardMCU(byte addr)
        {
            // First request of the sender chain for one card; its response goes through the locked
            // ReadVersion.
            PackageRequestReadData  request = TGProtocolParser.ReadSender_McuProgramLength(
                _normalPackageIPAndPort,
                addr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 STRTAG_MCULEN,
                null,
                CompletedRequestVersionMessage);

            SystemLogCtrl.Debug("2222" + DateTime.Now.ToString());
            _serverProxy.SendRequestReadData(request);
        }

        private int GetSenderCardPortNumber(NSCardType cardType)
        {
            return CustomTransform.GetPortNumber(cardType);
        }

        #endregion
        #region 回调函数
        /// <summary>
        /// These notification helpers raise their events through BeginInvoke, so subscribers run
        /// off the calling thread.
        /// </summary>
        private void OnCompletedReadAllEvent(object sender, CompletedMcuResultEventArgs e)
        {
            if (OnCompletedReadAllResultEvent != null)
            {
                OnCompletedReadAllResultEvent.BeginInvoke(sender, e, null, null);
            }
        }

        private void OnCompletedFPGAResultEvent(object sender, CompletedFPGAResultEventArgs e)
        {
            if (CompletedFPGAResultEvent != null)
            {
                CompletedFPGAResultEvent.BeginInvoke(sender, e, null, null);
            }
        }
        private void OnCompletedScanerFPGAResultEvent(object sender, CompletedScanerFPGAResultEventArgs e)
        {
            if (CompletedScanerFPGAResultEvent != null)
            {
                CompletedScanerFPGAResultEvent.BeginInvoke(sender, e, null, null);
            }
        }

        private void OnCompletedScanerMCUResultEvent(object sender, CompletedScanerMCUResultEventArgs e)
        {
            if (CompletedScanerMCUResultEvent != null)
            {
                CompletedScanerMCUResultEvent.BeginInvoke(sender, e, null, null);
            }
        }

        private void OnCompletedMCUProgramResetEvent(object sender, CompletedResetMcuProgramEventArgs e)
        {
            if (CompletedResetMCUProgramEvent != null)
            {
                CompletedResetMCUProgramEvent.BeginInvoke(sender, e, null, null);
            }
        }
        #endregion
        #region 版本转换
        public string GetVerInfo(int ver)
        {
            string tmpVer = "";
            byte[] tmp = new byte[4];
            int tmpVal = 0;
            for (int i = 0; i < 4; i++)
            {
                tmp[i] = (byte)(ver >> tmpVal);
                tmpVal += 8;
                // Values up to 0x0f take one hex digit, and X2 covers the rest, so no part is ever
                // zero-padded.
                if (tmp[i] <= 0x0f)
                {
                    tmpVer += tmp[i].ToString("X1") + ".";
                }
                else
                {
                    tmpVer += tmp[i].ToString("X2") + ".";
                }
            }
            // Drops the trailing dot; the string always has four parts here.
            if (tmpVer.Length > 0)
            {
                tmpVer = tmpVer.Remove(tmpVer.Length - 1);
            }
            return tmpVer;
        }
        #endregion

        /// <summary>
        /// 读取硬件应用程序版本
        /// </summary>
        public void GetHardwareAppVersion(string strIpAndPort)
        {
            // Reads the edition of card 0 under STRTAG_HARDWAREAPPVER; the answer sets
            // _isSenderMcuFirst.
            _normalPackageIPAndPort = strIpAndPort;
            PackageRequestReadData  request = TGProtocolParser.ReadSender_McuProgramEdition(
                _normalPackageIPAndPort,
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                STRTAG_HARDWAREAPPVER,
                null,
                ComPletedReadHardVerAppPackage);
            _serverProxy.SendRequestReadData(request);
        }

        private void ComPletedReadHardVerAppPackage(object sender, CompletePackageRequestEventArgs e)
        {
            // A failed read fails the pending load callback and marks the read as unsuccessful.
            string strTag = e.Request.Tag;
            if (e.Request.PackResult != PackageResults.Success ||
                          e.Request.CommResult != CommResults.OK ||
                          e.Request.AckCode != Convert.ToByte(ReceiveAckCode.Success))
            {
                _isReadMcuVerSucceed = false;
                NotifyCallback(new CompletedLoadProgramResult() { IsSuccssful = false, SendIndex = 1 }); SystemLogCtrl.Debug("读取硬件版本信息失败！");
                return;
            }

            if (strTag == STRTAG_HARDWAREAPPVER)
            {
                NSCardType nsType = CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[_normalPackageIPAndPort].ModuleID);

                // Listed card types compare the first data byte with 0x01, and others with 0x04.
                // For example, a first byte of 2 sends the older MCU first on an unlisted type but
                // not on a listed one.
                if (nsType == NSCardType.RecvCard5M1 || nsType == NSCardType.RecvCard5M1_32S
                || nsType == NSCardType.RecvCard2S || nsType == NSCardType.RecvCard5S
                || nsType == NSCardType.RecvCard4S || nsType == NSCardType.RecvCard6S || nsType == NSCardType.MO9
                || nsType == NSCardType.NormalReceiverCard || nsType == NSCardType.NormarSenderCard
                || nsType == NSCardType.RecvCard13S)
                {
                    if (((PackageRequestReadData)e.Request).Data[0] < BYTE_CompareVersion_New[0])
                    {
                        _isSenderMcuFirst = true;
                        return;
                    }
                    _isSenderMcuFirst = false;
                }
                else
                {
                    if (((PackageRequestReadData)e.Request).Data[0] < BYTE_CompareVersion[0])
                    {
                        _isSenderMcuFirst = true;
                        return;
                    }
                    _isSenderMcuFirst = false;
                }
            }
        }

        /// <summary>
        /// 读取硬件版本 
        /// </summary>
        public void GetHardwareVer(string strIpAndPort, byte addr)
        {
            // Starts the hardware-version chain at addr: web header, web tail, image header, image
            // tail, font header, font tail, then the next card.
            _normalPackageIPAndPort = strIpAndPort;
            PackageRequestReadData  request = TGProtocolParser.ReadSender_WebProgramEdition(
                _normalPackageIPAndPort,
                addr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                STRTAG_WEBVER,
                null,
              ComPletedReadHardVerPackage);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 读取接受卡是否支持字库包
        /// </summary>
        /// <param name="strIpAndPort"></param>
        public void GetWordIsSupport(string strIpAndPort, byte addr)
        {
            // Starts the support query at addr, with _isLanguageFlag reset to true.
            _normalPackageIPAndPort = strIpAndPort;
            _isLanguageFlag = true;
            PackageRequestReadData  request = TGProtocolParser.ReadLanguageLibraryFlag(
                _normalPackageIPAndPort,
                addr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                STRTAG_LANGUAGESUPPORTFLAG,
                null,
                ComReadLanguageLibraryFlagPackage);
            _serverProxy.SendRequestReadData(request);
        }
        /// <summary>
        /// 读取是否存在字库包逻辑
        /// </summary>
        /// <param name="addr"></param>
        private void GetWordIsSupport(byte addr)
        {
            // Follow-up query for the next card, on the port already stored.
            PackageRequestReadData  request = TGProtocolParser.ReadLanguageLibraryFlag(
                _normalPackageIPAndPort,
                addr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                STRTAG_LANGUAGESUPPORTFLAG,
                null,
                ComReadLanguageLibraryFlagPackage);
            _serverProxy.SendRequestReadData(request);
        }
        private void ComReadLanguageLibraryFlagPackage(object sender, CompletePackageRequestEventArgs e)
        {
            string strTag = e.Request.Tag;
            if (e.Request.PackResult != PackageResults.Success ||
                          e.Request.CommResult != CommResults.OK ||
                          e.Request.AckCode != Convert.ToByte(ReceiveAckCode.Success))
            {
                SystemLogCtrl.Debug("读取是否支持字库包失败！");
                // A failed query counts as no support.
                _isLanguageFlag = false;
                AutoResetReadVersionEvent.Set();
                return;
            }

            if (strTag == STRTAG_LANGUAGESUPPORTFLAG)
            {
                bool flag = false;
                // Support on this card moves on while IsNeedRefreshNext reports another card. The
                // last supporting card releases the waiter with the flag still true.
                if (TGProtocolParser.ParseLanguageLibraryFlag(e.Request as PackageRequestReadData, out flag) && flag)
                {
                    if (IsNeedRefreshNext(e.Request.DesAddr + 1))
                    {
                        this.GetWordIsSupport((byte)(e.Request.DesAddr + 1));
                        return;
                    }
                    AutoResetReadVersionEvent.Set();
                }
                else
                {
                    _isLanguageFlag = false;
                    AutoResetReadVersionEvent.Set();
                }
            }

        }
        private void ComPletedReadHardVerPackage(object sender, CompletePackageRequestEventArgs e)
        {
            string strTag = e.Request.Tag;
            if (e.Request.PackResult != PackageResults.Success ||
                          e.Request.CommResult != CommResults.OK ||
                          e.Request.AckCode != Convert.ToByte(ReceiveAckCode.Success))
            {
                SystemLogCtrl.Debug("读取硬件版本信息失败！");
                AutoResetReadVersionEvent.Set();
                return;
            }

            // Each header step stores its value and then asks for the tail of the same data on the
            // same card.
            if (strTag == STRTAG_WEBVER)
            {
                // Response data is read big-endian by bytesVerToInt.
                CompVersion.GetWebHardwareHeaderVersion = bytesVerToInt(((PackageRequestReadData)e.Request).Data);
                PackageRequestReadData  request = TGProtocolParser.ReadSender_WebProgramTailEdition(
                    _normalPackageIPAndPort,
                    e.Request.DesAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    STRTAG_WEBTAILVER,
                    null,
                    ComPletedReadHardVerPackage);
                _serverProxy.SendRequestReadData(request);
                return;
            }
            else if (strTag == STRTAG_WEBTAILVER)
            {
                CompVersion.GetWebHardwareTailVersion = bytesVerToInt(((PackageRequestReadData)e.Request).Data);
                // Web is marked for sending when the file version differs or the older MCU goes
                // first; this chain only ever switches it on.
                if (CompareProgramFileVer(CompVersion.ReadWebFileVersion, CompVersion.GetWebHardwareHeaderVersion, CompVersion.GetWebHardwareTailVersion) || IsSenderFirstMcu())
                {
                    if (IsExistWebpageFile)
                    {
                        _isSenderWebpageFile = true;
                    }
                }

                PackageRequestReadData  request = TGProtocolParser.ReadSender_ImageProgramEdition(
                    _normalPackageIPAndPort,
                    e.Request.DesAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    STRTAG_IMAGEVER,
                    null,
                    ComPletedReadHardVerPackage);
                _serverProxy.SendRequestReadData(request);
                return;
            }
            if (strTag == STRTAG_IMAGEVER)
            {
                CompVersion.GetImageHardwareHeaderVersion = bytesVerToInt(((PackageRequestReadData)e.Request).Data);
                PackageRequestReadData  request = TGProtocolParser.ReadSender_ImageProgramTailEdition(_normalPackageIPAndPort,
                    e.Request.DesAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    STRTAG_IMAGETAILVER,
                    null,
                    ComPletedReadHardVerPackage);
                _serverProxy.SendRequestReadData(request);
                return;
            }
            else if (strTag == STRTAG_IMAGETAILVER)
            {
                CompVersion.GetImageHardwareTailVersion = bytesVerToInt(((PackageRequestReadData)e.Request).Data);
                // _isImageFileVerSync is overwritten for every card, so after the chain it
                // reflects the last card read. A false value makes LoadProgramNormal send the
                // image even if it was not chosen.
                if ((CompareProgramFileVer(CompVersion.ReadImageFileVersion, CompVersion.GetImageHardwareHeaderVersion, CompVersion.GetImageHardwareTailVersion) || IsSenderFirstMcu())
                    && IsExistImageFile)
                {
                    _isImageFileVerSync = false;//记录该时的读到的标准图像版本与控制器中版本号不一致，可能只是个空格
                }
                else
                {
                    _isImageFileVerSync = true;  //图像文件和Flash回读文件相同
                }
                PackageRequestReadData  request = TGProtocolParser.ReadSender_WordStockProgramEdition(
                    _normalPackageIPAndPort,
                    e.Request.DesAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    STRTAG_WORSTOCKVER,
                    null,
                    ComPletedReadHardVerPackage);
                _serverProxy.SendRequestReadData(request);
                return;
            }
            else if (strTag == STRTAG_WORSTOCKVER)
            {
                CompVersion.GetWordStockHardwareHeaderVersion = bytesVerToInt(((PackageRequestReadData)e.Request).Data);
                PackageRequestReadData  request = TGProtocolParser.ReadSender_WordStockProgramTailEdition(
                    _normalPackageIPAndPort,
                    e.Request.DesAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    STRTAG_WORSTOCKTAILVER,
                    null,
                    ComPletedReadHardVerPackage);
                _serverProxy.SendRequestReadData(request);
                return;
            }
            else if (strTag == STRTAG_WORSTOCKTAILVER)
            {
                CompVersion.GetWordStockHardwareTailVersion = bytesVerToInt(((PackageRequestReadData)e.Request).Data);
                // The font library is handled like the web file: it is only switched on here.
                if (CompareProgramFileVer(CompVersion.ReadWordStockFileVersion, CompVersion.GetWordStockHardwareHeaderVersion, CompVersion.GetWordStockHardwareTailVersion) || IsSenderFirstMcu())
                {
                    if (IsExistWordStockFile)
                    {
                        _isSenderWordStockFile = true;
                    }
                }
                // The next card uses the pre-incremented NeedRefreshEquipmentCount; after the last
                // card the waiter is released.
                if (IsNeedRefreshNext(e.Request.DesAddr + 1))
                {
                    this.GetHardwareVer(_normalPackageIPAndPort, ++_needRefreshEquipmentCount);
                    return;
                }
                AutoResetReadVersionEvent.Set();
            }
        }

        private int bytesVerToInt(byte[] bytesData)
        {
            // Big-endian: {1, 2, 3, 4} gives 0x01020304.
            int iData = 0;

            for (int i = 0; i < bytesData.Length; i++)
            {
                iData += (bytesData[i]) << 8 * (bytesData.Length - i - 1);
            }

            return iData;
        }

        /// <summary>
        /// 比较版本
        /// </summary>
        private bool CompareProgramFileVer(int bytesFileVersion, int bytesHardwareHeaderVersion
                                                               , int byteHardwareTailVersion)
        {
            // True (send the file) when the header and tail versions differ, or when they agree
            // but differ from the file version. Example: file 0x0102 with header = tail = 0x0102
            // gives false; header 0x0102 with tail 0x0103 gives true.
            bool isSenderFile;
            if ((bytesHardwareHeaderVersion == byteHardwareTailVersion) && (bytesFileVersion - bytesHardwareHeaderVersion != 0) ||
                    (bytesHardwareHeaderVersion != byteHardwareTailVersion))
                isSenderFile = true;
            else
                isSenderFile = false;

            return isSenderFile;
        }

        /// <summary>
        /// 读取扫描板FPGA程序版本号
        /// </summary>
        /// <param name="strPort"></param>
        /// <param name="addr"></param>
        public void ReadScanner_FPGAProgramVerion(string strPort, byte addr, byte byteport, ushort scanAddr)
        {
            // Sends the edition read for one scan board; the response enters ReadVersion under
            // STRTAG_SCANEREDIT.
            PackageRequestReadData  request = TGProtocolParser.ReadScanner_FPGAProgramEdition(
                strPort,
                addr,
                byteport,
                scanAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                STRTAG_SCANEREDIT,
                null,
                CompletedRequestVersionMessage);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 读取扫描板FPGA程序版本MCU号
        /// </summary>
        /// <param name="strPort"></param>
        /// <param name="addr"></param>
        public void ReadScanner_MCUProgramVerion(string strPort, byte addr, byte byteport, ushort scanAddr)
        {
            // Same for the scan-board MCU edition, answered under STRTAG_SCANERMCUEDIT.
            PackageRequestReadData  request = TGProtocolParser.ReadScanner_McuProgramEdition(strPort,
                                                                        addr,
                                                                        byteport,
                                                                        scanAddr,
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                        STRTAG_SCANERMCUEDIT,
                                                                        null,
                                                                        CompletedRequestVersionMessage);
            _serverProxy.SendRequestReadData(request);
        }

        private void ReadModuleConfigInfo(string port, byte sendAddr, byte portAddr, ushort scanAddr)
        {
            // Asks for the full 18432-byte configuration area of one scan address.
            PackageRequestReadData request = TGProtocolParser.ReadModuleConfigInfo(port, sendAddr,
                                                                                    portAddr, scanAddr,
                                                                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                   BUS_MAX_COUNT * EVERYBUS_MAX_COUNT * PACKAGE_DATA_MAX,
                                                                                   STRTAG_MOUDLEMCU,
                                                                                   null,
                                                                                   CompletedRequestVersionMessage);
            _serverProxy.SendRequestReadData(request);
        }

        private void ReadScanner_FPGAProgramRemarks(string port, byte sendAddr, byte portAddr, ushort scanAddr)
        {
            // Remark read for the board whose FPGA edition was just answered.
            PackageRequestReadData  request = TGProtocolParser.ReadScanner_FPGAProgramRemarks(port,
                                                                        sendAddr,
                                                                        portAddr,
                                                                        scanAddr,
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                        STRTAG_SCANERMARKS, null,
                                                                        CompletedRequestVersionMessage);
            _serverProxy.SendRequestReadData(request);
        }

        private void ReadScanner_MCUProgramRemarks(string port, byte sendAddr, byte portAddr, ushort scanAddr)
        {
            // Remark read for the board whose MCU edition was just answered.
            PackageRequestReadData  request = TGProtocolParser.ReadScanner_McuProgramRemarks(port,
                                                                        sendAddr,
                                                                        portAddr,
                                                                        scanAddr,
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                        STRTAG_SCANERMCUMARKS,
                                                                        null,
                                                                        CompletedRequestVersionMessage);
            _serverProxy.SendRequestReadData(request);
        }
        #region 发送扫描屏字库数据包

        public void SendScannerFontLibData(byte sendAddr, byte portAddr, ushort scanAddr, byte[] data)
        {
            // Writes the font data as one request, with the byte length as its frame count. Its
            // completion, and that of the save request that follows, go to CompleteRequestResult.
            ushort frameCount = (ushort)data.Length;
            PackageRequestWriteData  packageRequest = TGProtocolParser.WriteMappingFrontToScaner(_normalPackageIPAndPort,
                sendAddr, portAddr, scanAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SendScannerFontLibTag, false,data, frameCount, null, CompleteRequestResult);
            // The post-frame parameter carries the port and addresses into
            // SolidifyMappingFrontToScanner, and the result object used on failure.
            packageRequest.UserToken = PostFrameParameterProcess.GetPostFrameParameter(_normalPackageIPAndPort, sendAddr, portAddr, scanAddr, null);
            _serverProxy.SendRequestWriteData(packageRequest);
        }
        private void CompleteRequestResult(object sender, CompletePackageRequestEventArgs e)
        {
            string strTag = e.Request.Tag;
            PostFrameParameter postFrameParameter = e.Request.UserToken as PostFrameParameter;
            if (e.Request.AckCode != Convert.ToByte(ReceiveAckCode.Success) ||
                e.Request.CommResult != CommResults.OK || e.Request.PackResult != PackageResults.Success)
            {
                FailMappingRequest(strTag, postFrameParameter);
            }
            else
            {
                SuccessMappingRequest(strTag, postFrameParameter);
            }
        }

        private void SuccessMappingRequest(string tag, PostFrameParameter paramer)
        {
            // The write succeeded, so the font data is next saved to flash at the same addresses.
            if (tag == SendScannerFontLibTag)
            {
                SolidifyMappingFrontToScanner(paramer);
            }
            else if (tag == SolidifyMappingFrontToScannerTag)
            {
                // The save succeeded: after a 3000 ms pause, the FPGA program is stored for all
                // ports and scan boards of the sender, which leads into the reboot and the final
                // report.
                CustomTransform.Delay(3000, 30);
                PackageRequestWriteData  requestAskCmd = TGProtocolParser.SetFPGAWorkProgramStore(_normalPackageIPAndPort,
                                                              _versionDetailInfo.SenderIndex,
                                                              SystemAddress.PORT_BROADCAST_ADDRESS,
                                                              SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                              SAVESCANBOARD_FPGA_TIMEOUT, "SetFPGAWorkProgramStore", false, _scanModel, null, FPGAWorkProgramStoreCompleteRequest);
                _serverProxy.SendRequestWriteData(requestAskCmd);
            }
        }

        private void FailMappingRequest(string tag, PostFrameParameter paramer)
        {
            // A failure in either font step raises the font-library event with the result stored
            // on the parameter; no load callback is sent here.
            if (tag == SendScannerFontLibTag || tag == SolidifyMappingFrontToScannerTag)
            {
                CompletedLoadProgramResult res = paramer.CompletedLoadProgramResult;
                CompleteedWriteFontLibToScanEvent(this, new FontLibEventArgs()
                {
                    ResultType = FontLibResultType.Write_Fail,
                    Result = res
                });
            }
        }

        private void SolidifyMappingFrontToScanner(PostFrameParameter paramer)
        {
            // Saves the font data at the addresses carried by the parameter, and reattaches the
            // parameter as UserToken for the next completion.
            PackageRequestWriteData  requestAskCmd = TGProtocolParser.SaveScannerFontLibToFlash(
            paramer.ComPort, paramer.SenderIndex, paramer.PortIndex, paramer.ScannerIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SolidifyMappingFrontToScannerTag, false, null, CompleteRequestResult);
            requestAskCmd.UserToken = paramer;
            _serverProxy.SendRequestWriteData(requestAskCmd);
        }
        #endregion
    }
}
