/*
 * Reads and writes LED screen layouts kept in sender cards' software space, and loads or saves
 * them in local files. A load reads a four-byte flag first: "DSCI" leads to a 54-byte header and a
 * bulk read into a temporary file, "NSSD" and "CABS" lead to per-sender JSON read through cached
 * space accessors, and four zero bytes lead to the screen config space. TV cards have width,
 * height and offsets read instead. The synchronous load walks these steps in one loop, while the
 * callback load chains one request per reply and shares _curSender and _displayInfoList.
 * _readOnceMetux admits one load at a time, and saves write the senders in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.CorrectionProtocol;
using ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using System.Drawing;
using SyveTra.GigabitSystem.Log;
using Newtonsoft.Json;
using System.IO;
using System.Text;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    /// <summary>
    /// 屏体信息访问类
    /// </summary>
    public class ScreenInfoAccessorNew : SoftWareSpaceBaseAccessor
    {
        #region 软件空间数据版本号

        /// <summary>
        /// 屏体数据版本号
        /// </summary>
        public static ushort ScreenDataVer = 1002;
        /// <summary>
        /// 输入源版本号
        /// </summary>
        public static ushort DVIDataVer = 1001;

        /// <summary>
        /// 屏幕调节参数数据版本号
        /// 1002：在使用单独校正补偿的模式下，保存屏体信息时需要带上校正通道移位参数
        /// </summary>
        public static ushort ScrAdjustParamsVer = 1002;

        /// <summary>
        /// Length in bytes of the software-space header. ParseHeaderInfo and the header branch of
        /// RequestComplete add it to the three length fields, so one read from the base address
        /// covers the header and everything after it.
        /// </summary>
        public static int FileHeaderInfoLen = 54;

        /// <summary>
        /// Length of the leading flag that tells the space formats apart. Flag reads request
        /// exactly this many bytes, and ClearScreenInfo writes this many zero bytes over it.
        /// </summary>
        public static int FileFlagInfoLen = 4;

        #endregion

        #region 新的软件空间存储方式

        /// <summary>
        /// Flag of the file-style space. When the first four bytes read as this text, a 54-byte
        /// header read and a bulk file read follow.
        /// </summary>
        public const string FileFlag = "DSCI";

        /// <summary>
        /// Built anew by each TV-card load. It holds one region per sender, and each region is
        /// filled in the order width, height, offset X, offset Y.
        /// </summary>
        private ComplexLEDDisplayInfo _tvCardScreenInfo = null;
        /// <summary>
        /// The four TV-card tags name each request and are compared in RequestComplete to choose
        /// the next step. They must stay distinct from each other and from the other tags used
        /// there.
        /// </summary>
        private const string ReadTVCardWidthTag = "ReadTVCardWidth";
        private const string ReadTVCardHeightTag = "ReadTVCardHeight";
        private const string ReadTVCardOffsetXTag = "ReadTVCardOffsetX";
        private const string ReadTVCardOffsetYTag = "ReadTVCardOffsetY";
        /// <summary>
        /// Result list shared by every load path. Each path replaces or clears it and then hands it
        /// out inside a ScreenDviInfoObj.
        /// </summary>
        private List<ILEDDisplayInfo> _displayInfoList = null;

        /// <summary>
        /// Cache of per-sender space accessors keyed by port name. Accessors created for a port are
        /// reused on later calls for that same port.
        /// </summary>
        private readonly Dictionary<string, Dictionary<Byte, NewSoftSpaceBasicAccessor>>
            _comPortDeviceNewSoftSpaceAccessorDic =
                new Dictionary<string, Dictionary<byte, NewSoftSpaceBasicAccessor>>();

        /// <summary>
        /// Accessors of the currently selected port. InitializeParams points it at the cache entry
        /// for that port, so adding an accessor here also fills the cache.
        /// </summary>
        private Dictionary<Byte, NewSoftSpaceBasicAccessor>
            _deviceNewSoftSpaceDic = new Dictionary<byte, NewSoftSpaceBasicAccessor>();

        /// <summary>
        /// Sender indices that have screens to save, in the key order of the converted dictionary.
        /// The save chain walks this list with _curSender.
        /// </summary>
        private readonly List<byte> _deviceToWriteList = new List<byte>();

        /// <summary>
        /// Holds every sender index from zero up to the equipment count minus one. InitializeParams
        /// rebuilds it on each load and save.
        /// </summary>
        private readonly List<byte> _deviceToReadList = new List<byte>();

        /// <summary>
        /// Screens grouped by sender index. It is filled either from JSON read back from hardware
        /// or by converting the screens that are about to be saved.
        /// </summary>
        private Dictionary<byte, List<ScreenDataInSoftSpace>> _screenDataInSoftSpaceDic;
        /// <summary>
        /// File type and version under which screen JSON is stored. Save and every load path look
        /// up the same pair, so changing only one side leaves saved data unfound.
        /// </summary>
        private const string ScreenFileType = "ScreenDataType";
        private const string ScreenFileVersion = "1001";

        /// <summary>
        /// Position in the read list or the write list for the callback chains. The load chain and
        /// the save chain both move it.
        /// </summary>
        private int _curSender;
        /// <summary>
        /// Input-source info returned together with the screens. Only the DSCI data fills it; the
        /// new-space paths reset it to a fresh object.
        /// </summary>
        private GraphicsDVIPortInfo _graphicsDviInfo = new GraphicsDVIPortInfo();
        /// <summary>
        /// Value 1 means free and 0 means a load is running. Interlocked.Exchange swaps in 0 to
        /// claim the lock and 1 to release it.
        /// </summary>
        private int _readOnceMetux = 1;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy">通讯服务代理</param>
        /// <param name="modelId">指定读取的场景模式</param>
        /// <param name="selectedPortName">串口名</param>
        public ScreenInfoAccessorNew(ILCTServerBaseProxy serverProxy, int modelId, string selectedPortName)
            : base(serverProxy, modelId, selectedPortName)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy">通讯服务代理</param>
        /// <param name="selectedPortName">串口名字</param>
        public ScreenInfoAccessorNew(ILCTServerBaseProxy serverProxy, string selectedPortName)
            : base(serverProxy, selectedPortName)
        {
        }

        #endregion

        #region Private 方法

        /// <summary>
        /// Checks that the header starts with FileFlag and, if so, sums three little-endian length
        /// fields plus the header length into readLen. The header needs at least 16 bytes. Example:
        /// bytes 6–9 = 10 00 00 00, bytes 10–13 = 20 00 00 00 and bytes 14–15 = 04 00 give 16 + 32
        /// + 4 + 54 = 106. A wrong flag returns false with readLen set to 0.
        /// </summary>
        private bool ParseHeaderInfo(byte[] headerInfo, out int readLen)
        {
            byte[] flagInfo = new byte[4];
            // The first four bytes hold the flag, which is compared as ASCII text.
            Array.Copy(headerInfo, 0, flagInfo, 0, flagInfo.Length);

            string strHead = Encoding.ASCII.GetString(flagInfo);
            if (strHead != FileFlag)
            {
                readLen = 0;
                return false;
            }

            // Byte 6 is the lowest byte and byte 9 the highest of the first 32-bit field; the next
            // field repeats this pattern over bytes 10–13, and bytes 14–15 form a 16-bit field.
            readLen = (headerInfo[9] << 24) + (headerInfo[8] << 16) + (headerInfo[7] << 8) + headerInfo[6];
            readLen += ((headerInfo[13] << 24) + (headerInfo[12] << 16) + (headerInfo[11] << 8) + headerInfo[10]);
            readLen += ((headerInfo[15] << 8) + headerInfo[14]);

            // Adding the header length makes the total count from the start of the space, which
            // matches where the bulk read begins.
            readLen += FileHeaderInfoLen;

            return true;
        }

        /// <summary>
        /// Reads a temporary file whole, closes it, deletes it and returns its bytes. Any exception
        /// is logged and gives null. The file is opened without sharing, so the open fails while
        /// another handle still holds it.
        /// </summary>
        private byte[] ReadScreenInfoFromFile(string fileName)
        {
            System.IO.FileStream fs = null;

            try
            {
                fs = new System.IO.FileStream(fileName,
                    System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);

                byte[] buf = new byte[fs.Length];
                fs.Read(buf, 0, buf.Length);

                fs.Close();
                fs.Dispose();

                // Waits half a second between closing and deleting the file, which adds that delay
                // to every read that goes through here.
                Thread.Sleep(500);
                System.IO.File.Delete(fileName);
                return buf;
            }
            catch (Exception e)
            {
                // Failures of the open, the read or the delete all land here. The stream is closed
                // only if it was opened.
                SystemLogCtrl.Error(e.ToString());
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }

                return null;
            }
        }

        /// <summary>
        /// Decodes a simple-layout record from the screen config space into one screen and appends
        /// its standard form to _displayInfoList, which must already exist. Scan boards are split
        /// among ports: each full port takes totalScanNum boards, and any remainder goes to one
        /// extra port. A zero count or a zero board dimension returns false with TimeOut. A count
        /// that does not fill whole rows (horizontal) or whole columns (vertical) returns
        /// DataParseError.
        /// </summary>
        private Boolean SimpleLedHandle(Byte[] data,
            out ReplyPackageResult replyPackageResult, out string resultMsgTag)
        {
            //16位软件空间数据解析
            VirtualModeType virtualMode = VirtualModeType.VirtualMode0;
            // Bytes 2–3 and 4–5 are little-endian counts, and bytes 6–9 are the screen width and
            // height. Byte 10 is the board row count and byte 11 is the board column count.
            UInt16 countMul = (UInt16)(data[2] + (data[3] << 8));
            UInt16 countDiv = (UInt16)(data[4] + (data[5] << 8));
            Byte rotateMode = 0;
            Byte oddEvenMode, columnMode;
            Byte scanBoardWidth = data[11], scanBoardHeight = data[10];
            UInt16 scrWidth = (UInt16)(data[6] + (data[7] << 8));
            UInt16 scrHeight = (UInt16)(data[8] + (data[9] << 8));
            List<SimpleLEDDisplayInfo.PortScanBoardInfo> portScanBdInfoList =
                new List<SimpleLEDDisplayInfo.PortScanBoardInfo>();   //PortScanBoardInfo 发送卡（端口）扫描板信息
            // This is the count of boards per port as the code uses it: dividing the board total
            // by it gives the number of full ports.
            int totalScanNum = (data[13] + (data[14] << 8)); //屏体中总共的扫描板数量
            if (totalScanNum <= 0 || scanBoardWidth <= 0 || scanBoardHeight <= 0)
            {
                replyPackageResult = ReplyPackageResult.TimeOut;
                resultMsgTag = "LoadDviScreenInfoFromHW (IsSystemController)<DSCI> : SimpleLedHandle";
                return false;
            }
            // Number of boards in the grid; for example, 4 columns by 6 rows gives 24.
            int totalRow = scanBoardHeight * scanBoardWidth;    //计算行总数
            // With 24 boards and a count of 8 this gives 3 full ports and remainder 0. With 20
            // boards it gives 2 full ports and remainder 4.
            int portScanNum = totalRow / totalScanNum;  //计算每个端口带载的扫描板的数量
            int remainScanNum = totalRow % totalScanNum;    //计算不能平均分配的余数
            // Byte 12 picks the wiring direction. Values 0 to 6 map to named directions, and any
            // other value maps to right-down vertical.
            ScanBoardConnectType connectType = GetScanBoardConnectType(data[12]);  //置连接方式
            // Horizontal wiring gives each port whole board rows, so the per-port count must be a
            // multiple of the board columns. Vertical wiring needs a multiple of the board rows
            // instead.
            if (IsSelectConnectHorizontal(connectType))
            {
                if (totalScanNum % scanBoardWidth != 0)
                {
                    replyPackageResult = ReplyPackageResult.DataParseError; //数据异常
                    resultMsgTag = "LoadDviScreenInfoFromHW (IsSystemController)<DSCI> : SimpleLedHandle";
                    return false;
                }
            }
            else
            {
                if (totalScanNum % scanBoardHeight != 0)
                {
                    replyPackageResult = ReplyPackageResult.DataParseError; //数据异常
                    resultMsgTag = "LoadDviScreenInfoFromHW (IsSystemController)<DSCI> : SimpleLedHandle";
                    return false;
                }
            }

            SimpleLEDDisplayInfo tmpDispInfo;
            if (IsSelectConnectHorizontal(connectType))
            {
                // Horizontal layout: one port per band of rows. columnMode records the number of
                // ports, and oddEvenMode stays fixed at 1.
                oddEvenMode = 1;
                columnMode = (byte)portScanNum;
                for (int i = 0; i < portScanNum; i++)
                {
                    SimpleLEDDisplayInfo.PortScanBoardInfo tmpPortScanBdInfo = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                    tmpPortScanBdInfo.ConnectType = connectType;   //连接方式
                    tmpPortScanBdInfo.PortIndex = (byte)i;
                    tmpPortScanBdInfo.ScanBdBegColNo = 0;
                    // Every horizontal port spans all board columns, from 0 to scanBoardWidth.
                    tmpPortScanBdInfo.ScanBdEndColNo = scanBoardWidth;
                    //左上或左下
                    if (connectType == ScanBoardConnectType.LeftUpHorizontal || connectType == ScanBoardConnectType.LeftDownHorizontal)
                    {
                        // Left-origin ports start at the top and go down. With 4 columns and 8
                        // boards per port, port i covers rows 2i to 2i+2.
                        tmpPortScanBdInfo.ScanBdBegRowNo = (UInt16)(i * totalScanNum / scanBoardWidth);
                    }
                    //右上或右下
                    else if (connectType == ScanBoardConnectType.RightUpHorizontal || connectType == ScanBoardConnectType.RightDownHorizontal)
                    {
                        // Right-origin ports are numbered from the far end. With 4 columns, 20
                        // boards and 8 per port, port 0 gets rows 3–5 and port 1 gets rows 1–3,
                        // which leaves row 0 for the extra port.
                        tmpPortScanBdInfo.ScanBdBegRowNo = (UInt16)(((portScanNum - 1 - i) * totalScanNum / scanBoardWidth) + remainScanNum / scanBoardWidth);
                    }
                    // Each full port spans totalScanNum / scanBoardWidth rows.
                    tmpPortScanBdInfo.ScanBdEndRowNo = (UInt16)(tmpPortScanBdInfo.ScanBdBegRowNo + totalScanNum / scanBoardWidth);
                    portScanBdInfoList.Add(tmpPortScanBdInfo);
                }
                // The partial port gets index portScanNum and covers remainder / columns rows. It
                // also adds one to columnMode, so that value counts every port, full or not.
                if (remainScanNum != 0)
                {
                    ++columnMode;
                    SimpleLEDDisplayInfo.PortScanBoardInfo tmpPortScanBdInfo = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                    tmpPortScanBdInfo.ConnectType = connectType;   //连接方式
                    tmpPortScanBdInfo.PortIndex = (byte)portScanNum;
                    tmpPortScanBdInfo.ScanBdBegColNo = 0;
                    tmpPortScanBdInfo.ScanBdEndColNo = scanBoardWidth;
                    //左上或左下
                    if (connectType == ScanBoardConnectType.LeftUpHorizontal || connectType == ScanBoardConnectType.LeftDownHorizontal)
                    {
                        // A left-origin partial port follows the last full port; in the 20-board
                        // example it covers rows 4–5.
                        tmpPortScanBdInfo.ScanBdBegRowNo = (UInt16)(portScanNum * totalScanNum / scanBoardWidth);
                    }
                    //右上或右下
                    else if (connectType == ScanBoardConnectType.RightUpHorizontal || connectType == ScanBoardConnectType.RightDownHorizontal)
                    {
                        // A right-origin partial port sits at row 0, since the full ports were
                        // shifted down by its height.
                        tmpPortScanBdInfo.ScanBdBegRowNo = 0;
                    }
                    tmpPortScanBdInfo.ScanBdEndRowNo = (UInt16)(tmpPortScanBdInfo.ScanBdBegRowNo + remainScanNum / scanBoardWidth);
                    portScanBdInfoList.Add(tmpPortScanBdInfo);
                }
            }
            else
            {
                // Vertical layout mirrors the horizontal one using columns. oddEvenMode counts the
                // ports, and columnMode stays 1.
                oddEvenMode = (byte)portScanNum;
                columnMode = 1;
                for (int i = 0; i < portScanNum; i++)
                {
                    SimpleLEDDisplayInfo.PortScanBoardInfo tmpPortScanBdInfo = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                    tmpPortScanBdInfo.ConnectType = connectType;   //连接方式
                    tmpPortScanBdInfo.PortIndex = (byte)i;
                    tmpPortScanBdInfo.ScanBdBegRowNo = 0;
                    // Every vertical port spans all board rows.
                    tmpPortScanBdInfo.ScanBdEndRowNo = scanBoardHeight;
                    //左上或右上
                    if (connectType == ScanBoardConnectType.LeftUpVertical || connectType == ScanBoardConnectType.RightUpVertical)
                    {
                        // Up-origin ports start at column 0 and move right by totalScanNum /
                        // scanBoardHeight columns per port.
                        tmpPortScanBdInfo.ScanBdBegColNo = (UInt16)(i * totalScanNum / scanBoardHeight);
                    }
                    //左下或右下
                    else if (connectType == ScanBoardConnectType.LeftDownVertical || connectType == ScanBoardConnectType.RightDownVertical)
                    {
                        // Down-origin ports are numbered from the far side and shifted by the
                        // partial port's width, so the partial port ends up at column 0.
                        tmpPortScanBdInfo.ScanBdBegColNo = (UInt16)(((portScanNum - 1 - i) * totalScanNum / scanBoardHeight) + remainScanNum / scanBoardHeight);
                    }
                    tmpPortScanBdInfo.ScanBdEndColNo = (UInt16)(tmpPortScanBdInfo.ScanBdBegColNo + totalScanNum / scanBoardHeight);
                    portScanBdInfoList.Add(tmpPortScanBdInfo);
                }
                if (remainScanNum != 0)
                {
                    // An uneven split adds one narrower port and increases oddEvenMode to count
                    // it.
                    oddEvenMode += 1;
                    SimpleLEDDisplayInfo.PortScanBoardInfo tmpPortScanBdInfo = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                    tmpPortScanBdInfo.ConnectType = connectType;   //连接方式
                    tmpPortScanBdInfo.PortIndex = (byte)portScanNum;
                    tmpPortScanBdInfo.ScanBdBegRowNo = 0;
                    tmpPortScanBdInfo.ScanBdEndRowNo = scanBoardHeight;
                    //左上或右上
                    if (connectType == ScanBoardConnectType.LeftUpVertical || connectType == ScanBoardConnectType.RightUpVertical)
                    {
                        tmpPortScanBdInfo.ScanBdBegColNo = (UInt16)(portScanNum * totalScanNum / scanBoardHeight);
                    }
                    //左下或右下
                    else if (connectType == ScanBoardConnectType.LeftDownVertical || connectType == ScanBoardConnectType.RightDownVertical)
                    {
                        tmpPortScanBdInfo.ScanBdBegColNo = 0;
                    }
                    tmpPortScanBdInfo.ScanBdEndColNo = (UInt16)(tmpPortScanBdInfo.ScanBdBegColNo + remainScanNum / scanBoardHeight);
                    portScanBdInfoList.Add(tmpPortScanBdInfo);
                }
            }
            // rotateMode is always 0 and virtualMode is always VirtualMode0 for records from this
            // space.
            tmpDispInfo = new SimpleLEDDisplayInfo(scrWidth, scrHeight, scanBoardWidth, scanBoardHeight, oddEvenMode, columnMode, rotateMode, countMul, countDiv, virtualMode, portScanBdInfoList);
            // The screen is stored in standard form, so consumers receive the same screen type
            // here as from the other paths.
            _displayInfoList.Add(tmpDispInfo.ConverSimpleScreenToStandardScreen());  //添加MCU带载
            replyPackageResult = ReplyPackageResult.Success; //操作成功
            resultMsgTag = "LoadDviScreenInfoFromHW (IsSystemController)<DSCI> : SimpleLedHandle";
            return true;
        }

        #endregion Private 方法

        #region Common 接口方法

        /// <summary>
        /// 从硬件回读输入源信息
        /// </summary>
        /// <param name="args">参数</param>
        public ResultData LoadDviScreenInfoFromHW(object[] args)
        {
            // Runs the whole read-back in one pass on the calling thread and returns the outcome
            // as a ResultData. The do/while(false) block lets every failure break out to the
            // single exit. At that exit the lock is released only if this call took it.
            ReplyPackageResult retLoadDviRes = ReplyPackageResult.Success; //操作结果
            bool bFlagClaimed = false;
            // Tag prefix naming the failing step. Each failure overwrites it before breaking out.
            string retResultMsgTag = "LoadDviScreenInfoFromHW";
            object retObj = null;

            do
            {
                // When the port is absent from the equipment table, this fails without touching
                // the lock. Otherwise the per-sender accessors and the read list are refreshed for
                // the port.
                if (!InitializeParams(_serverProxy))
                {
                    retLoadDviRes = (ReplyPackageResult.OtherError);
                    retResultMsgTag = "LoadDviScreenInfoFromHW : InitializeParams ";
                    break;
                }
                // Swaps in 0 and checks the old value. If another load is still running it left 0
                // there, so this call reports busy and leaves the lock alone.
                if (Interlocked.Exchange(ref _readOnceMetux, 0) != 1)
                {
                    retLoadDviRes = (ReplyPackageResult.OtherError);
                    retResultMsgTag = "LoadDviScreenInfoFromHW : BUSY ";
                    break;
                }
                
                // From here on the lock is held by this call and must be released at the exit.
                bFlagClaimed = true;
                int selectPortModuleID = GetPortModulelID(_serverProxy, _selectedPortName);

                // A fresh list is created for each call, so screens from an earlier read never
                // appear in this result.
                _displayInfoList = new List<ILEDDisplayInfo>();
                byte[] data = null;

                // System controllers keep screens in the senders' software space, and the loop
                // below visits each sender in turn.
                if (CustomTransform.IsSystemController(selectPortModuleID))
                {
                    // Set after the first NSSD sender. Later senders then skip the flag read and
                    // are treated as NSSD too.
                    bool bReadFinish = false;
                    for (int i = 0; i < _deviceToReadList.Count; i++)
                    {
                        string flag = "";
                        bool isOldSpaceType = false;

                        //对硬件回读出来的数据统一处理
                        if (!bReadFinish)
                        {
                            // Reads the four flag bytes of sender _deviceToReadList[i]. A null
                            // reply ends the loop with OtherError.
                            data = CommonMarsTransportOperate.CommonReceiveCommand(_serverProxy,
                                _selectedPortName,
                                DeviceTypes.SENDER,
                                new ScanBoardPosition
                                {
                                    SenderIndex = _deviceToReadList[i],
                                    PortIndex = 0,
                                    ScanBdIndex = 0
                                },
                            (int)AddressMapping.Sender_SoftwareSpaceAddr + SoftwareSpaceBaseAddress.BASE_ADDRESS, "ReadSenderSoftwareSpaceFlag", FileFlagInfoLen);  //读取软件空间标识

                            if (data == null)
                            {
                                SystemLogCtrl.Error(string.Format("读取软件空间标识（4Byte）失败，data == null；发送卡序号：{0}",
                                    _deviceToReadList[i]));
                                retLoadDviRes = ReplyPackageResult.OtherError;
                                retResultMsgTag = "LoadDviScreenInfoFromHW (IsSystemController)";
                                break;
                            }

                            // Decoded as UTF-8. The DSCI, NSSD and CABS texts and four zero bytes
                            // are the cases told apart below.
                            flag = Encoding.UTF8.GetString(data);
                        }
                        else
                        {
                            flag = "NSSD";
                        }

                        // DSCI: the header gives the total length, the space is read into a temp
                        // file, and the file's bytes fill _graphicsDviInfo and _displayInfoList. A
                        // failed header read or file read leaves the list empty without breaking
                        // the loop.
                        if (FileFlag == flag)
                        {
                            data = CommonMarsTransportOperate.CommonReceiveCommand(
                                _serverProxy,
                                _selectedPortName,
                                DeviceTypes.SENDER,
                                new ScanBoardPosition { SenderIndex = 0, PortIndex = 0, ScanBdIndex = 0 },
                                (int)AddressMapping.Sender_SoftwareSpaceAddr + SoftwareSpaceBaseAddress.BASE_ADDRESS, 
                                "ReadDviScreenHeaderInfo",
                                FileHeaderInfoLen);

                            int readLen;
                            // The header must have come back and must carry the DSCI flag;
                            // otherwise nothing more is read for this sender.
                            if (data != null && ParseHeaderInfo(data, out readLen))
                            {
                                // A GUID name gives each read its own temp file.
                                var fileName = ConstValue.TEMP_FOLDER + Guid.NewGuid() + ".dsi";

                                // The base address is passed split into high and low 16 bits; for
                                // example, 0x12345678 becomes 0x1234 and 0x5678.
                                data = CommonMarsTransportOperate.CommonReceiveCommandEx(
                                        DataType.File,
                                        _serverProxy,
                                        _selectedPortName,
                                        254,
                                        0,
                                        0,
                                        0,
                                        0,
                                        (ushort)((int)AddressMapping.Sender_SoftwareSpaceAddr + SoftwareSpaceBaseAddress.BASE_ADDRESS >> 16),
                                        (ushort)((int)AddressMapping.Sender_SoftwareSpaceAddr + SoftwareSpaceBaseAddress.BASE_ADDRESS),
                                        0,
                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                        "ReadDviScreenToFile",
                                        readLen,
                                        fileName);

                                if (data != null)
                                {
                                    //读取软件空间
                                    var screenData = ReadScreenInfoFromFile(fileName);
                                    // ReadScreenInfoFromFile has already deleted the temp file. A
                                    // null buffer skips parsing.
                                    if (screenData != null)
                                    {
                                        ushort nDataVersion;
                                        ushort nouse;
                                        SoftWareSpaceAnalyser.ArrayToDviScreenInfo(screenData, ref _graphicsDviInfo, out nDataVersion, ref _displayInfoList, out nouse);
                                    }
                                }

                            }
                        }
                        else if (flag == "NSSD")
                        {
                            // NSSD: each sender's space is read synchronously together with its
                            // virtual-mode parameters. Only at the last sender are the JSON files
                            // of all senders collected and converted.
                            bReadFinish = true;
                            
                            var deviceSpace = _deviceNewSoftSpaceDic[_deviceToReadList[i]];
                            deviceSpace.BeginReadSoftSpaceData();
                            deviceSpace.ReadVirtualModeParams();
                            // Before the last sender, the rest of the iteration is skipped,
                            // including the result object and the config-space read.
                            if (i != _deviceToReadList.Count - 1)
                            {
                                continue;
                            }
                            _screenDataInSoftSpaceDic = new Dictionary<byte, List<ScreenDataInSoftSpace>>();
                            //读取新软件空间
                            foreach (var senderIndex in _deviceToReadList)
                            {
                                var space = _deviceNewSoftSpaceDic[senderIndex];
                                var tmpFile = new FileObject();
                                // A sender without the screen file, or with empty file data, adds
                                // no entry. Deserialization errors are not caught in this method.
                                if (space.GetSpecFileInfo(ScreenFileType, ScreenFileVersion, out tmpFile))
                                {
                                    if (tmpFile.Data == null)
                                    {
                                        continue;
                                    }
                                    
                                    var screenDatas = JsonConvert.DeserializeObject<JsonScreenDataInSoftSpaceList>(Encoding.UTF8.GetString(tmpFile.Data)).ScreenDataInSoftSpace;

                                    foreach (var cp in screenDatas)
                                    {
                                        SystemLogCtrl.Info("软件空间屏体信息：设备curSenderIndex：" + senderIndex.ToString() + "----屏体ScreenIndex" + cp.ScreenIndex.ToString() + "---屏体UUID:" + cp.UUID);
                                    }

                                    // Add would throw on a repeated key, but each sender index
                                    // appears once in the read list.
                                    _screenDataInSoftSpaceDic.Add(senderIndex, screenDatas);
                                }
                            }

                            List<ILEDDisplayInfo> screenInfoList;
                            var convertor = new NewScreenDataConvertor();
                            // Turns the per-sender lists into screens for the edit area.
                            convertor.GetScreenDataInEditZone(_screenDataInSoftSpaceDic, out screenInfoList);

                            //再读屏幕的虚拟参数
                            foreach (var info in screenInfoList)
                            {
                                // Each screen takes virtual-mode parameters from the accessor of
                                // its first region's sender. A default object is used when none
                                // were read.
                                if (info[0].SenderIndex < _deviceNewSoftSpaceDic.Count)
                                {
                                    var softSpaceAccessor = _deviceNewSoftSpaceDic[info[0].SenderIndex];
                                    info.VirtualModeParams = softSpaceAccessor.VirtualModeParams == null ? new VirtualModeParams() : softSpaceAccessor.VirtualModeParams;
                                }
                            }

                            foreach (var info in screenInfoList)
                            {
                                SystemLogCtrl.Info(string.Format("接收卡ID：{0}---发送卡序号：{1}---带载宽度{2}----带载高度{3}", info[0].MrvID, info[0].SenderIndex, info[0].Width, info[0].Height));
                            }

                            // Replaces any earlier list. The input-source info is reset, since
                            // this format does not carry it.
                            _displayInfoList = screenInfoList;
                            _graphicsDviInfo = new GraphicsDVIPortInfo();
                        }
                        else if (flag == "CABS")
                        {
                            // CABS: when readIrScreenData returns false the iteration ends early,
                            // so no result object is built and no config-space read happens for
                            // this sender.
                            if (!readIrScreenData(i))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // Four zero bytes mark the old layout, which is read from the screen
                            // config space below. Any other flag stops the loop with
                            // DataParseError.
                            if (data[0] == 0x00 && data[1] == 0x00 && data[2] == 0x00 && data[3] == 0x00)  //旧的 新 不判断
                            {
                                isOldSpaceType = true;
                            }
                            else
                            {
                                retLoadDviRes = ReplyPackageResult.DataParseError;
                                retResultMsgTag = "LoadDviScreenInfoFromHW (IsSystemController)";
                                break;
                            }
                        }

                        //接收这个数据结构
                        retObj = new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo);
                        

                        // For NS2000, the new formats stop the loop at the first sender that gets
                        // this far. The old layout and all other models go on to the screen config
                        // space.
                        if (!isOldSpaceType && _modelId == (int)NSCardType.NS2000)
                        {
                            break;
                        }

                        //接收这个数据结构
                        retObj = new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo);

                        // Reads the screen config space of sender 0. The first byte of the reply
                        // selects the record type.
                        data = CommonMarsTransportOperate.CommonReceiveCommand(
                            _serverProxy,
                            _selectedPortName,
                            DeviceTypes.SENDER,
                            new ScanBoardPosition { SenderIndex = 0, PortIndex = 0, ScanBdIndex = 0 },
                            (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.Sender_ScreenConfigSpaceAddr,
                            "ReadSenderScreenConfigSpace",
                            AddressMapping.Sender_ScreenConfigSpaceOccupancy);

                        // With no reply, a list that is already built is returned as success.
                        // Otherwise the next sender is tried, and the last sender ends with
                        // TimeOut.
                        if (data == null)
                        {
                            SystemLogCtrl.Error("回读0x02100000失败：data == null");

                            if (_displayInfoList != null && _displayInfoList.Count > 0)
                            {
                                //接收这个数据结构
                                retObj = new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo);
                                break;
                            }
                            else
                            {
                                if (i >= _deviceToReadList.Count - 1)
                                {
                                    retLoadDviRes = ReplyPackageResult.TimeOut;
                                    retResultMsgTag = "LoadDviScreenInfoFromHW (IsSystemController)<DSCI> : ReadSenderScreenConfigSpace";
                                    break;
                                }
                                continue;
                            }   
                        }

                        //解释屏体配置数据:
                        if (data[0] == 0x01)
                        {
                            // Record 0x01 replaces the list with the single simple-layout screen
                            // decoded by SimpleLedHandle. If decoding fails, its result and tag
                            // become this call's outcome.
                            if(_displayInfoList == null)
                                _displayInfoList = new List<ILEDDisplayInfo>();
                            _displayInfoList.Clear();

                            string tmpCommResult = string.Empty;

                            if (!SimpleLedHandle(data, out retLoadDviRes, out tmpCommResult))
                            {
                                retResultMsgTag = tmpCommResult;
                                break;
                            }

                            if (_displayInfoList != null && _displayInfoList.Count > 0)
                            {
                                //接收这个数据结构
                                retObj = new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo);
                            }
                        }
                        else if (data[0] == 0x03)
                        {
                            // Record 0x03: bytes 2–3 and 4–5 are a little-endian X and Y applied
                            // to the first screen only. With no screens the record is ignored.
                            int width = data[2] + (data[3] << 8);
                            int height = data[4] + (data[5] << 8);
                            if (_displayInfoList != null && _displayInfoList.Count > 0)
                            {
                                _displayInfoList[0].SetScreenPosition(new Point(width, height));
                            }

                            if (_displayInfoList != null && _displayInfoList.Count > 0)
                            {
                                //接收这个数据结构
                                retObj = new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo);
                            }
                        }
                        else if(data[0] == 0x05)
                        {
                            // Record 0x05 ends the loop: success with a non-empty list, TimeOut
                            // otherwise. Any other first byte leaves the list as it is and moves
                            // on to the next sender.
                            if (_displayInfoList != null && _displayInfoList.Count > 0)
                            {
                                //接收这个数据结构
                                retObj = new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo);
                                break;
                            }
                            else
                            {
                                retLoadDviRes = ReplyPackageResult.TimeOut;
                                retResultMsgTag = "LoadDviScreenInfoFromHW (IsSystemController)<DSCI> : ReadSenderScreenConfigSpace";
                                break;
                            }
                            
                        }
                    }
                }
                else if (_modelId == (Int32)NSCardType.TVCard)
                {
                    // TV cards: one region per sender, each filled by four blocking reads from the
                    // scan-board device at that sender index.
                    _tvCardScreenInfo = new ComplexLEDDisplayInfo();
                    _tvCardScreenInfo.ScanBoardRegionInfoList.Clear();
                    if (_displayInfoList != null && _displayInfoList.Count != 0)
                    {
                        _displayInfoList.Clear();
                    }
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        if (_serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount > 0)
                        {
                            // Regions are added in sender order, so index i in the region list
                            // matches sender i.
                            for (byte i = 0; i < _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount; i++)
                            {
                                //先添加这个TVCard的信息
                                var scanboardInfo = new ScanBoardRegionInfo
                                {
                                    SenderIndex = i,
                                    PortIndex = 0,
                                    ConnectIndex = 0
                                };
                                _tvCardScreenInfo.ScanBoardRegionInfoList.Add(scanboardInfo);

                                data = CommonMarsTransportOperate.CommonReceiveCommand(
                                    _serverProxy,
                                    _selectedPortName,
                                    DeviceTypes.SCANBOARD,
                                    new ScanBoardPosition { SenderIndex = i, PortIndex = 0, ScanBdIndex = 0 },
                                    (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.TVCardDVI0WidthAddr,
                                    ReadTVCardWidthTag,
                                    AddressMapping.TVCardDVI0WidthOccupancy);
                                
                                // A missing reply breaks out of the for loop. The result check
                                // after the loop then leaves the do/while.
                                if (data == null)
                                {
                                    retLoadDviRes = ReplyPackageResult.OtherError;
                                    retResultMsgTag = "LoadDviScreenInfoFromHW : ReadTVCardWidth ";
                                    break;
                                }

                                int width;
                                // ParseData turns the reply bytes into the value, which is stored
                                // cast to ushort.
                                Nova.Lct.Framework.Global.Global.ParseData(data, out width);
                       
                                _tvCardScreenInfo.ScanBoardRegionInfoList[i].Width = (ushort)width;

                                data = CommonMarsTransportOperate.CommonReceiveCommand(
                                    _serverProxy,
                                    _selectedPortName,
                                    DeviceTypes.SCANBOARD,
                                    new ScanBoardPosition { SenderIndex = i, PortIndex = 0, ScanBdIndex = 0 },
                                    (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.TVCardDVI0HeightAddr,
                                    ReadTVCardHeightTag,
                                    AddressMapping.TVCardDVI0HeightOccupancy);

                                if (data == null)
                                {
                                    retLoadDviRes = ReplyPackageResult.OtherError;
                                    retResultMsgTag = "LoadDviScreenInfoFromHW : ReadTVCardHeight ";
                                    break;
                                }

                                int height;
                                Nova.Lct.Framework.Global.Global.ParseData(data, out height);
                                _tvCardScreenInfo.ScanBoardRegionInfoList[i].Height = (ushort)height;

                                data = CommonMarsTransportOperate.CommonReceiveCommand(
                                    _serverProxy,
                                    _selectedPortName,
                                    DeviceTypes.SCANBOARD,
                                    new ScanBoardPosition { SenderIndex = i, PortIndex = 0, ScanBdIndex = 0 },
                                    (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.TVCardDVI0OffsetXAddr,
                                    ReadTVCardOffsetXTag,
                                    AddressMapping.TVCardDVI0OffsetXOccupancy);

                                if (data == null)
                                {
                                    retLoadDviRes = ReplyPackageResult.OtherError;
                                    retResultMsgTag = "LoadDviScreenInfoFromHW : ReadTVCardOffsetX ";
                                    break;
                                }

                                int offsetX;
                                Nova.Lct.Framework.Global.Global.ParseData(data, out offsetX);
                                _tvCardScreenInfo.ScanBoardRegionInfoList[i].X = (ushort)offsetX;
                                // The same offset is stored as both X and XInPort; Y below is
                                // handled the same way.
                                _tvCardScreenInfo.ScanBoardRegionInfoList[i].XInPort = (ushort)offsetX;

                                data = CommonMarsTransportOperate.CommonReceiveCommand(
                                    _serverProxy,
                                    _selectedPortName,
                                    DeviceTypes.SCANBOARD,
                                    new ScanBoardPosition { SenderIndex = i, PortIndex = 0, ScanBdIndex = 0 },
                                    (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.TVCardDVI0OffsetYAddr,
                                    ReadTVCardOffsetYTag,
                                    AddressMapping.TVCardDVI0OffsetYOccupancy);

                                if (data == null)
                                {
                                    retLoadDviRes = ReplyPackageResult.OtherError;
                                    retResultMsgTag = "LoadDviScreenInfoFromHW : ReadTVCardOffsetY ";
                                    break;
                                }

                                int offsetY;
                                Nova.Lct.Framework.Global.Global.ParseData(data, out offsetY);
                                _tvCardScreenInfo.ScanBoardRegionInfoList[i].Y = (ushort)offsetY;
                                _tvCardScreenInfo.ScanBoardRegionInfoList[i].YInPort = (ushort)offsetY;
                            }

                            // Any failed read leaves retObj null.
                            if (retLoadDviRes != ReplyPackageResult.Success)
                            {
                                break;
                            }

                            // All regions form one complex screen, returned as a one-item list.
                            // With zero senders, retObj stays null even though the result is
                            // Success.
                            _displayInfoList = new List<ILEDDisplayInfo>();
                            _displayInfoList.Add(_tvCardScreenInfo);
                            retObj = new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo);
                        }
                    }
                }
                else
                {
                    // The device is neither a system controller nor a TV card. The lock taken
                    // above is released at the exit.
                    retLoadDviRes = ReplyPackageResult.PortModuleNotSupported;
                }
            } while (false);

            // Only a call that took the lock gives it back, so a busy call cannot release a lock
            // held by another load.
            if (bFlagClaimed)
            {
                Interlocked.Exchange(ref _readOnceMetux, 1);
            }

            // ResultMsg joins the step tag with the result name; a busy call, for example, yields
            // the busy tag followed by OtherError.
            return new ResultData
            {
                ReplyPackageResult = retLoadDviRes,
                ResultMsg = retResultMsgTag + retLoadDviRes,
                GetDataObject = retObj
            };

        }

        //从软件空间中读取单个设备的数据
        private bool readIrScreenData(int index)
        {
            // Reads one sender's CABS data and virtual-mode parameters; only at the last index are
            // all senders converted. Returns true for any earlier index, and false when the last
            // index finds no usable data.
            var deviceSpace = _deviceNewSoftSpaceDic[_deviceToReadList[index]];
            deviceSpace.BeginReadSoftSpaceIrScreenData();

            deviceSpace.ReadVirtualModeParams();
            if (index == _deviceToReadList.Count - 1)
            {
                _screenDataInSoftSpaceDic = new Dictionary<byte, List<ScreenDataInSoftSpace>>();
                //读取新软件空间
                foreach (var senderIndex in _deviceToReadList)
                {
                    var space = _deviceNewSoftSpaceDic[senderIndex];
                    var tmpFile = new FileObject();
                    if (space.GetSpecFileInfo(ScreenFileType, ScreenFileVersion, out tmpFile))
                    {
                        if (tmpFile.Data == null)
                        {
                            continue;
                        }

                        List<ScreenDataInSoftSpace> screenDatas = null;

                        JsonScreenDataInSoftSpaceList jsondatas = new JsonScreenDataInSoftSpaceList();
                        // ConvertIrScreenToLCT turns the raw bytes into screen records. Senders
                        // where the conversion fails add no entry.
                        if (jsondatas.ConvertIrScreenToLCT(tmpFile.Data, out screenDatas))
                        {
                            foreach (var cp in screenDatas)
                            {
                                SystemLogCtrl.Info("软件空间屏体信息：设备curSenderIndex：" + senderIndex.ToString() + "----屏体ScreenIndex" + cp.ScreenIndex.ToString() + "---屏体UUID:" + cp.UUID);
                            }
                            _screenDataInSoftSpaceDic.Add(senderIndex, screenDatas);
                        }
                    }
                }

                // An empty dictionary means no sender held screens in this format; the caller then
                // skips the rest of the iteration.
                if (_screenDataInSoftSpaceDic == null || _screenDataInSoftSpaceDic.Count == 0)
                {
                    SystemLogCtrl.Error("_screenDataInSoftSpaceDic is null.");
                    return false;
                }
                var convertor = new NewScreenDataConvertor();
                // Writes straight into _displayInfoList, replacing the previous list.
                convertor.GetScreenDataInEditZone(_screenDataInSoftSpaceDic, out _displayInfoList);

                // Virtual-mode parameters are assigned by position: the n-th sender that has
                // screen data gives its parameters to the n-th screen, as long as there are enough
                // screens.
                int i = 0;
                foreach (var senderIndex in _deviceToReadList)
                {
                    //再读屏幕的虚拟参数
                    var space = _deviceNewSoftSpaceDic[senderIndex];
                    var tmpFile = new FileObject();
                    if (space.GetSpecFileInfo(ScreenFileType, ScreenFileVersion, out tmpFile))
                    {
                        if (tmpFile.Data == null)
                        {
                            continue;
                        }
                        var softSpaceAccessor = _deviceNewSoftSpaceDic[senderIndex];
                        if (_displayInfoList.Count > i)
                        {
                            _displayInfoList[i++].VirtualModeParams = softSpaceAccessor.VirtualModeParams == null ? new VirtualModeParams() : softSpaceAccessor.VirtualModeParams;
                        }
                    }
                }
    

                foreach (var info in _displayInfoList)
                {
                    SystemLogCtrl.Info(string.Format("接收卡ID：{0}---发送卡序号：{1}---带载宽度{2}----带载高度{3}", info[0].MrvID, info[0].SenderIndex, info[0].Width, info[0].Height));
                }

                // Reset because this format carries no input-source info.
                _graphicsDviInfo = new GraphicsDVIPortInfo();

            }
            return true;
        }

        /// <summary>
        /// 从硬件回读输入源信息
        /// </summary>
        public HWSoftwareSpaceRes LoadDviScreenInfoFromHW(LoadCommonInfoCompeleteCallBack callBack)
        {
            // Starts a read-back that finishes through callbacks and returns at once. The result
            // reaches the caller through OnLoadComplete, which also releases the lock.
            if (!InitializeParams(_serverProxy))
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }

            // Returns Busy when another load holds the lock; nothing else is changed in that case.
            if (Interlocked.Exchange(ref _readOnceMetux, 0) != 1)
            {
                return HWSoftwareSpaceRes.Busy;
            }

            // Stored before any request goes out, so a fast reply finds it already set.
            _loadCompleteCallBack = callBack;

            _displayInfoList = new List<ILEDDisplayInfo>();
            if (CustomTransform.IsSystemController(GetPortModulelID(_serverProxy, _selectedPortName)))
            {
                var svrProxy = _serverProxy;
                if (svrProxy != null)
                {
                    // The chain starts at the first sender. Each later sender is reached by
                    // increasing _curSender.
                    _curSender = 0;
                    int tmpAddr = (int)AddressMapping.Sender_SoftwareSpaceAddr + SoftwareSpaceBaseAddress.BASE_ADDRESS;
                    // Splits the address for the request; for example, 0x12345678 gives 0x1234 and
                    // 0x5678.
                    ushort nHigh16Bit = (ushort)((tmpAddr & 0xFFFF0000) >> 16);
                    ushort nLow16Bit = (ushort)(tmpAddr & 0x0000FFFF);
                    int nReadDatalen = FileFlagInfoLen;
                    var readRequest = new PackageRequestReadData(
                                    _selectedPortName,
                                    0xFE,
                                    0,
                                    0,
                                    0,
                                    0,
                                    nHigh16Bit,
                                    nLow16Bit,
                                    0,
                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                    "",
                                    nReadDatalen,
                                    null, OnReadSpaceTypeCompleted);

                    // The reply arrives in OnReadSpaceTypeCompleted, which picks the format and
                    // the next step.
                    svrProxy.SendRequestReadData(readRequest); //读取软件空间类型
                    return HWSoftwareSpaceRes.OK;
                }
                return HWSoftwareSpaceRes.NoServerObject;
            }
            else if (_modelId == (Int32)NSCardType.TVCard)
            {
                var svrProxy = _serverProxy;
                if (svrProxy != null)
                {
                    // TV cards: the chain reads width, height, offset X and offset Y for each
                    // sender through RequestComplete, starting at sender 0.
                    _tvCardScreenInfo = new ComplexLEDDisplayInfo();
                    _tvCardScreenInfo.ScanBoardRegionInfoList.Clear();
                    if (_displayInfoList == null)
                    {
                        _displayInfoList = new List<ILEDDisplayInfo>();
                    }
                    else
                    {
                        _displayInfoList.Clear();
                    }

                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        //通讯场景已经创建，开始读取
                        var subSceneComCount = _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
                        SystemLogCtrl.Info("需要读的TVCard的数量为： " + subSceneComCount.ToString());
                        if (subSceneComCount > 0)
                        {
                            //循环读取New TVCard
                            ReadTVCardScanbordInfo(0, ReadTVCardWidthTag);
                        }
                        else
                        {
                            // With no senders the load finishes at once with an empty list, which
                            // also releases the lock.
                            OnLoadComplete(this,
                                new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CompeleteSuccessfully,
                                new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                        }
                    }

                    return HWSoftwareSpaceRes.OK;
                }
                return HWSoftwareSpaceRes.NoServerObject;

            }
            else
            {
                // For an unsupported device the lock is given back here, since no completion will
                // run.
                Interlocked.Exchange(ref _readOnceMetux, 1);
                return HWSoftwareSpaceRes.NotSupportDevice;
            }
        }

        /// <summary>
        /// True for the four horizontal types; every other type counts as vertical.
        /// </summary>
        private bool IsSelectConnectHorizontal(ScanBoardConnectType connectType)
        {
            return connectType == ScanBoardConnectType.LeftDownHorizontal ||
                connectType == ScanBoardConnectType.LeftUpHorizontal ||
                connectType == ScanBoardConnectType.RightDownHorizontal ||
                connectType == ScanBoardConnectType.RightUpHorizontal;
        }

        /// <summary>
        /// Returns false when the port is unknown. Otherwise it gets or creates the port's cached
        /// accessor dictionary, rebuilds the read list as 0..count-1, adds accessors for new sender
        /// indices, and points every accessor, old or new, at serverProxy. Accessors for indices
        /// above the current count stay in the cache.
        /// </summary>
        private bool InitializeParams(ILCTServerBaseProxy serverProxy)
        {
            if (!serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                return false;
            }

            //将传入的设备和配置集合放入字典
            if (_comPortDeviceNewSoftSpaceAccessorDic.ContainsKey(_selectedPortName))
            {
                _deviceNewSoftSpaceDic = _comPortDeviceNewSoftSpaceAccessorDic[_selectedPortName];
            }
            else
            {
                _deviceNewSoftSpaceDic = new Dictionary<byte, NewSoftSpaceBasicAccessor>();
                _comPortDeviceNewSoftSpaceAccessorDic.Add(_selectedPortName, _deviceNewSoftSpaceDic);
            }
            
            var senderIndexCount = serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
            _deviceToReadList.Clear();
            for (byte i = 0; i < senderIndexCount; i++)
            {
                _deviceToReadList.Add(i);
            }
            foreach (var item in _deviceToReadList)
            {
                if (!_deviceNewSoftSpaceDic.ContainsKey(item))
                {
                    var tmpSenderInfo = new DeviceBaseInfo(_selectedPortName, item);
                    _deviceNewSoftSpaceDic.Add(item,
                        new NewSoftSpaceBasicAccessor(serverProxy, tmpSenderInfo));
                }
            }

            //这种方式来设置代理的原因是：怕传入的值和在前面方法中引用了，防止被改动了
            foreach (var item in _deviceNewSoftSpaceDic.Keys)
            {
                _deviceNewSoftSpaceDic[item].ServerProxy = serverProxy;
            }
            
            return true;
        }

        /// <summary>
        /// Maps the stored byte to a wiring direction. The even values 0, 2, 4 and 6 are
        /// horizontal, the odd values 1, 3 and 5 are vertical, and every value from 7 up is
        /// right-down vertical.
        /// </summary>
        private ScanBoardConnectType GetScanBoardConnectType(byte selstVaslue)
        {
            if (selstVaslue == 0)
            {
                return ScanBoardConnectType.LeftUpHorizontal;
            }
            else if (selstVaslue == 1)
            {
                return ScanBoardConnectType.LeftUpVertical;
            }
            else if (selstVaslue == 2)
            {
                return ScanBoardConnectType.LeftDownHorizontal;
            }
            else if (selstVaslue == 3)
            {
                return ScanBoardConnectType.LeftDownVertical;
            }
            else if (selstVaslue == 4)
            {
                return ScanBoardConnectType.RightUpHorizontal;
            }
            else if (selstVaslue == 5)
            {
                return ScanBoardConnectType.RightUpVertical;
            }
            else if (selstVaslue == 6)
            {
                return ScanBoardConnectType.RightDownHorizontal;
            }
            else
            {
                return ScanBoardConnectType.RightDownVertical;
            }
        }


        /// <summary>
        /// 异步的方式清除当前软件空间的数据
        /// </summary>
        public HWSoftwareSpaceRes ClearHWScreenInfo(Byte senderIndex, ClearCommonInfoCompleteCallBack callBack)
        {
            // Zeroes the sender's flag bytes, so a later load sees four zero bytes and reads the
            // screen config space instead. The outcome arrives through RequestComplete under the
            // ClearScreenInfo tag.
            _clearCompleteCallBack = callBack;

            if (CustomTransform.IsSystemController(GetPortModulelID(_serverProxy, _selectedPortName)))
            {
                var svrProxy = _serverProxy;
                if (svrProxy != null)
                {
                    ClearScreenInfo(senderIndex);

                    return HWSoftwareSpaceRes.OK;
                }
                return HWSoftwareSpaceRes.NoServerObject;
            }
            // Non-controller devices get no request and no callback.
            return HWSoftwareSpaceRes.NotSupportDevice;
        }

        /// <summary>
        /// 异步的方式保存输入源信息到硬件
        /// </summary>
        public HWSoftwareSpaceRes SaveDviScreenInfoToHW(GraphicsDVIPortInfo dviInfo, List<ILEDDisplayInfo> ledDisplayList,
            SaveCommonInfoCompeleteCallBack callBack)
        {
            // Saves screens sender by sender into the new software space and returns once the
            // first write has started. The outcome reaches callBack through the write chain.
            _saveCompeleteCallBack = callBack;

            var svrProxy = _serverProxy;
            if (svrProxy != null)
            {
                if (!InitializeParams(_serverProxy))
                {
                    return HWSoftwareSpaceRes.NoServerObject;
                }

                // Writes a fixed two-byte flag to sender 0's screen config flag area first. Its
                // reply tag matches no branch of RequestComplete, so it does not change the save
                // result.
                SetScreenConfigFalg();

                var convertor = new NewScreenDataConvertor();
                // Groups the screens by sender; only senders that own screens are written.
                convertor.GetScreenDataInSoftSpace(ledDisplayList, out _screenDataInSoftSpaceDic);

                _deviceToWriteList.Clear();
                foreach (var senderIndex in _screenDataInSoftSpaceDic.Keys)
                {
                    _deviceToWriteList.Add(senderIndex);
                }

                _curSender = 0;
                // With nothing to write, success is raised through BeginInvoke, so callBack runs
                // on another thread after this method returns.
                if (_deviceToWriteList == null || _deviceToWriteList.Count == 0)
                {
                    callBack.BeginInvoke(this,
                        new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CompeleteSuccessfully), null, null);
                    return HWSoftwareSpaceRes.OK;
                }

                var firstSenderIndex = _deviceToWriteList[_curSender];
                var screenDatas = _screenDataInSoftSpaceDic[firstSenderIndex];
                // Each sender's file holds its screen list as JSON under ScreenFileType and
                // ScreenFileVersion, the same pair the loads look up.
                var jsonResult = JsonConvert.SerializeObject(new JsonScreenDataInSoftSpaceList { ScreenDataInSoftSpace = screenDatas });
                var tmpFile = new FileObject
                {
                    FileType = ScreenFileType,
                    Version = ScreenFileVersion,
                    Data = Encoding.UTF8.GetBytes(jsonResult)
                };

                var deviceSoftSpace = _deviceNewSoftSpaceDic[firstSenderIndex];
                FileObject dsst;
                // Replaces an existing screen file of that type and version, or adds one if none
                // exists, so repeated saves keep one screen file per sender.
                if (deviceSoftSpace.GetSpecFileInfo(tmpFile.FileType, ScreenFileVersion, out dsst))
                {
                    deviceSoftSpace.UpdateFileInfo(ScreenFileType, ScreenFileVersion, tmpFile);
                }
                else
                {
                    deviceSoftSpace.AddNewFileInfo(tmpFile);
                }

                // When this write ends, NewSoftSpaceWriteCompeleteCallBack moves on to the next
                // sender.
                deviceSoftSpace.BeginWriteSoftSpaceData(NewSoftSpaceWriteCompeleteCallBack);
                return HWSoftwareSpaceRes.OK;
            }
            return HWSoftwareSpaceRes.NoServerObject;
        }

        /// <summary>
        /// 从文件加载输入源信息
        /// </summary>
        public bool LoadDviScreenInfoFromFile(string fileName, ref List<ILEDDisplayInfo> ledDisplayInfo,
            ref GraphicsDVIPortInfo graphicsDviInfo)
        {
            // Reads with a throwaway modulation list and returns only the screens and the
            // input-source info.
            List<SenderModulationInfo> modulationInfo = new List<SenderModulationInfo>();
            bool ret = LoadDviScreenInfoFromFile(fileName, ref ledDisplayInfo, ref graphicsDviInfo, ref modulationInfo);
            // An empty list comes back as null here, since ReplaceSimpleScreenToStandardScreen
            // maps an empty list to null.
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);
            return ret;
        }

        /// <summary>
        /// Returns a new list in which each simple screen is converted to standard form and other
        /// screens are kept. Null or empty input gives null, not an empty list.
        /// </summary>
        private List<ILEDDisplayInfo> ReplaceSimpleScreenToStandardScreen(List<ILEDDisplayInfo> srcScreens)
        {
            if (srcScreens != null && srcScreens.Count > 0)
            {
                List<ILEDDisplayInfo> destScreens = new List<ILEDDisplayInfo>();
                foreach (var led in srcScreens)
                {
                    if (led.Type == LEDDisplyType.SimpleLEDDisplay)
                    {
                        destScreens.Add(((SimpleLEDDisplayInfo)led).ConverSimpleScreenToStandardScreen());
                    }
                    else
                    {
                        destScreens.Add(led);
                    }
                }
                return destScreens;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 从文件加载输入源信息
        /// </summary>
        public bool LoadDviScreenInfoFromFile(string fileName, ref List<ILEDDisplayInfo> ledDisplayInfo,
            ref GraphicsDVIPortInfo graphicsDviInfo, ref List<SenderModulationInfo> modulationInfo)
        {
            // Returns false for a missing file, an open or read error, or data
            // SoftWareSpaceAnalyser cannot parse. The file is read whole and closed in finally
            // before any parsing.
            if (!System.IO.File.Exists(fileName))
            {
                return false;
            }

            ushort nDataVer;
            ushort nDviVer;
            ushort nModVer;
            System.IO.FileStream fs = null;
            byte[] buff = null;
            // Holds true while the steps succeed, and later carries the parser's result.
            bool IsError = true;

            try
            {
                fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                int length = (int)fs.Length;
                buff = new byte[length];

                fs.Read(buff, 0, length);
            }
            catch (System.Exception e)
            {
                e.ToString();
                IsError = false;

                string strLog = "打开文件失败!";
                OutputDebugInfo(strLog);
                return false;
            }
            finally
            {
                //强制关闭文件
                if (fs != null)
                {
                    // The stream is closed in finally whether or not the read threw.
                    fs.Close();
                    fs.Dispose();
                    fs = null;
                }
            }

            //打开文件失败
            if (!IsError)
            {
                string strLog = "打开文件失败！";
                OutputDebugInfo(strLog);
                return false;
            }

            // Fills all three outputs and reports the versions found; the versions are not
            // returned to the caller.
            IsError = SoftWareSpaceAnalyser.ArrayToDviScreenInfo(buff, ref graphicsDviInfo,
                out nDataVer, ref ledDisplayInfo, out nDviVer, ref modulationInfo, out nModVer);

             // The conversion runs before the success check, so a failed parse still leaves the
             // list replaced.
             ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);
            //读取屏体信息失败
            if (!IsError)
            {
                string strLog = "读取屏体信息失败！";
                OutputDebugInfo(strLog);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 保存输入源信息到文件
        /// </summary>
        public bool SaveDviScreenInfoToFile(string fileName, GraphicsDVIPortInfo dviInfo,
            List<ILEDDisplayInfo> ledDisplayInfo)
        {
            // Saves without modulation data, after converting any simple screens.
            List<SenderModulationInfo> modulationInfo = new List<SenderModulationInfo>();
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);
            return SaveDviScreenInfoToFile(fileName, dviInfo, ledDisplayInfo, modulationInfo);
        }

        /// <summary>
        /// 保存输入源信息到文件
        /// </summary>
        private bool SaveDviScreenInfoToFile(string fileName, GraphicsDVIPortInfo dviInfo,
            List<ILEDDisplayInfo> ledDisplayInfo, List<SenderModulationInfo> modulationInfo)
        {
            // Requires a non-null list, DVI info and modulation list. An empty list also fails,
            // because it becomes null here.
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);
            if (ledDisplayInfo != null && dviInfo != null && modulationInfo != null)
            {
                byte[] buff;
                // bIsError is true when serialization succeeded.
                bool bIsError = SoftWareSpaceAnalyser.DviScreenInfoToArray(dviInfo,
                    ledDisplayInfo, modulationInfo, out buff);
                if (bIsError)
                {
                    System.IO.FileStream fs = null;
                    try
                    {
                        // Creates the target folder when it is missing. FileMode.Create overwrites
                        // an existing file.
                        var directionPath = System.IO.Path.GetDirectoryName(fileName);
                        if (!string.IsNullOrEmpty(directionPath) && !System.IO.Directory.Exists(directionPath))
                        {
                            System.IO.Directory.CreateDirectory(directionPath);
                        }

                        fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create,
                            System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);

                        fs.Write(buff, 0, buff.Length);
                    }
                    catch (System.Exception e)
                    {
                        bIsError = false;
                        OutputDebugInfo("写入屏体信息文件失败。" + e.Message);
                    }
                    finally
                    {
                        if (fs != null)
                        {
                            fs.Close();
                            fs.Dispose();
                            fs = null;
                        }
                    }

                }
                // A serialization failure or a write exception both end up here.
                if (!bIsError)
                {
                    string strLog = "屏体信息文件保存失败！";
                    OutputDebugInfo(strLog);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                string strLog = "没有屏信息！";
                OutputDebugInfo(strLog);
                return false;
            }
        }

        /// <summary>
        /// Makes an empty folder named after the file plus "Scr" beside it and redirects sourcePath
        /// into that folder. Example: C:\a\x.scr gives the folder C:\a\xScr and sourcePath
        /// C:\a\xScr\x.scr. An existing folder of that name is deleted with all its contents first.
        /// </summary>
        private string PackSavedFile(ref string sourcePath)
        {
            string directoryName = System.IO.Path.GetDirectoryName(sourcePath);
            string[] info = sourcePath.Split('\\');
            string originalName = System.IO.Path.GetFileNameWithoutExtension(sourcePath);

            string saveDirName = originalName + "Scr";
            string newDirectoryName = System.IO.Path.Combine(directoryName, saveDirName);

            // The file name is taken as the text after the last backslash.
            String[] sourceFileNames = sourcePath.Split('\\');
            String sourceFileName = sourceFileNames[sourceFileNames.Length - 1];

            sourcePath = System.IO.Path.Combine(newDirectoryName, sourceFileName);

            if (System.IO.Directory.Exists(newDirectoryName))
            {
                System.IO.Directory.Delete(newDirectoryName, true);
            }
            System.IO.Directory.CreateDirectory(newDirectoryName);

            return newDirectoryName;
        }

        /// <summary>
        /// Writes FileFlagInfoLen zero bytes over the flag at the base address of the given sender.
        /// The reply is handled under the ClearScreenInfo tag.
        /// </summary>
        private void ClearScreenInfo(Byte senderIndex)
        {
            PackageRequestWriteData request = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSender_SoftwareSpace(_selectedPortName,
                                        senderIndex,
                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                        "ClearScreenInfo",
                                        false,
                                        SoftwareSpaceBaseAddress.BASE_ADDRESS,
                                        FileFlagInfoLen,
                                        new byte[FileFlagInfoLen],
                                        BeginRequestDealing,
                                        CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(request);

            OutputDebugInfo("清除屏体信息标志！！");
        }

        private void SetScreenConfigFalg()
        {
            // Targets sender 0 only, whichever senders the save then writes.
            byte[] flagData = new byte[] { 0x55, 0x00 };
            PackageRequestWriteData request = TGProtocolParser.SetSender_ScreenConfigFlagSpace(_selectedPortName,
                                        0,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        "SetSender_ScreenConfigFlagSpace",
                                        false,
                                        flagData,
                                        BeginRequestDealing,
                                        CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(request);
        }

        #endregion Common 接口方法

        #region Private 方法

        /// <summary>
        /// Handles the four-byte flag reply of the callback load and picks the next step by format.
        /// DSCI reads the header, NSSD reads every sender's new space, CABS starts the Ir screen
        /// read for the current sender, four zero bytes read the screen config space, and anything
        /// else ends the load with DataTypeOfHWSaveIsError.
        /// </summary>
        private void OnReadSpaceTypeCompleted(Object sender, CompletePackageRequestEventArgs e)
        {
            //为假就是处理结果异常，为真表示处理成功继续往下面看，是否需要继续请求

            PackageBase readRequest = e.Request;
            if (readRequest == null)
            {
                SystemLogCtrl.Error("OnReadSpaceTypeCompleted readRequest is null.");
                return;
            }

            if (!CheckPackageResult(readRequest))//OK
            {
                OutputDebugInfo("从硬件读取软件空间类型失败");
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.HWReceiveFailure), null, null);
                return;
            }

            PackageRequestReadData readDataInfo = (PackageRequestReadData)readRequest;
            // A reply shorter than four bytes cannot hold a flag, so the load ends as a parse
            // failure.
            if (readDataInfo.Data == null || readDataInfo.Data.Length < FileFlagInfoLen)
            {
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.HWDataParseFailure), null, null);
                SystemLogCtrl.Error("从硬件读回的软件空间标识长度小于4！");
                return;
            }

            Byte[] bytesInfo = new byte[FileFlagInfoLen];
            // Only the first four bytes are compared, however long the reply is.
            Array.Copy(readDataInfo.Data, bytesInfo, FileFlagInfoLen);

            var flag = Encoding.UTF8.GetString(bytesInfo);
            //文件空间
            if (FileFlag == flag)
            {
                ReadDviScreenHeaderInfo();
            }
            else if (flag == "NSSD")
            {
                //读取新的软件空间
                var senderIndex = _deviceToReadList[_curSender];
                // The space is read with blocking requests, whose replies come on the thread this
                // handler runs on; so the read and the step after it run on a pool thread.
                ThreadPool.QueueUserWorkItem(o =>
                {
                    try
                    {
                        _deviceNewSoftSpaceDic[senderIndex].BeginReadSoftSpaceData();
                        // Reads the remaining senders in turn and then builds the screens.
                        NewSoftSpaceReadCompeleteCallBack(this, null);
                    }
                    catch (System.Exception ex)
                    {
                        OutputDebugInfo("屏体解析异常:" + ex.Message + ":" + ex.StackTrace);
                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ScreenDataParseFailure), null, null);
                    }
                });
            }
            else if (flag == "CABS")
            {
                //读取新的软件空间
                var senderIndex = _deviceToReadList[_curSender];
                // Starts the read for the current sender only; this handler sends no further
                // request.
                _deviceNewSoftSpaceDic[senderIndex].BeginReadSoftSpaceIrScreenData();
            }
            else if (bytesInfo[0] == 0x00 && bytesInfo[1] == 0x00 && bytesInfo[2] == 0x00 && bytesInfo[3] == 0x00)  //旧的 新 不判断
            {
                // Four zero bytes mean the old layout, which is read from the screen config space.
                ReadSenderScreenConfigInfo();
            }
            else
            {
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.DataTypeOfHWSaveIsError), null, null);
            }
        }

        /// <summary>
        /// Asks the sender at _curSender for its flag, with the reply going to
        /// OnReadSpaceTypeCompleted again. Past the end of the list it sends nothing.
        /// </summary>
        private void ReadNextSenderSoftSpace()
        {
            if (_curSender < _deviceToReadList.Count)
            {
                int tmpAddr = (int)AddressMapping.Sender_SoftwareSpaceAddr + SoftwareSpaceBaseAddress.BASE_ADDRESS;
                ushort nHigh16Bit = (ushort)((tmpAddr & 0xFFFF0000) >> 16);
                ushort nLow16Bit = (ushort)(tmpAddr & 0x0000FFFF);
                int nReadDatalen = FileFlagInfoLen;
                var readRequest = new PackageRequestReadData(
                                _selectedPortName,
                                0xFE,
                                (byte)_curSender,
                                0,
                                0,
                                0,
                                nHigh16Bit,
                                nLow16Bit,
                                0,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                "",
                                nReadDatalen,
                                null, OnReadSpaceTypeCompleted);
                _serverProxy.SendRequestReadData(readRequest); //读取软件空间类型
            }
        }

        /// <summary>
        /// True only when the acknowledge code, the communication result and the package result are
        /// all OK.
        /// </summary>
        private Boolean CheckPackageResult(PackageBase Request)
        {
            if ((Request.AckCode != (byte)AckResults.ok) ||
                           (Request.CommResult != CommResults.OK) || (Request.PackResult != PackageResults.ok))
                return false;

            return true;
        }

        /// <summary>
        /// Central handler for requests sent with a string tag. The tag names the step, and each
        /// branch either sends the next request or ends the load, save or clear. Any exception,
        /// whatever the tag, ends as a load parse failure.
        /// </summary>
        protected override void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            try
            {

                // All three results must be OK to reach the success branches; otherwise the tag
                // picks a failure action. Tags outside these lists are ignored.
                if ((ackType != AckResults.Success) || (comRes != CommResults.OK) ||
                                        (packageRes != PackageResults.ok))
                {
                    // If the header or file read failed, the load falls back to the screen config
                    // space, or for NS2000 finishes with what is already in the list.
                    if (strTag == "ReadDviScreenHeaderInfo" || strTag == "ReadDviScreenToFile")
                    {
                        IsReadSenderCardConigInfo();
                    }
                    else if (strTag == "ReadSenderScreenConfigSpace")
                    {
                        OutputDebugInfo("读取屏体信息失败：" + strTag);

                        // A config-space failure still counts as success if earlier steps built
                        // screens.
                        if (_displayInfoList != null && _displayInfoList.Count > 0)
                        {
                            OnLoadComplete(this,
                                new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CompeleteSuccessfully,
                                    new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                        }
                        else
                        {
                            OnLoadComplete(this,
                                new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.HWReceiveFailure),
                                null,
                                null);
                        }
                    }
                    else if (strTag == "ClearScreenInfo")
                    {
                        OutputDebugInfo("清除屏体信息标志失败！" + strTag);
                        OnClearComplete(this,
                            new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.HWReceiveFailure), null, null);
                    }
                    else if (strTag == ConstValue.SAVE_DVISCREENINFO_TAG)
                    {
                        OnSaveComplete(this,
                               new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.HWReceiveFailure), null, null);
                    }
                    else if (strTag == ReadTVCardWidthTag
                        || strTag == ReadTVCardHeightTag
                        || strTag == ReadTVCardOffsetXTag
                        || strTag == ReadTVCardOffsetYTag)
                    {
                        // One message covers all four TV-card reads, and the load ends as a
                        // receive failure.
                        OutputDebugInfo("读TVCard的OffsetX失败!ackType :" + ackType.ToString() + ",comRes:"
                           + comRes.ToString() + ",packageRes:" + packageRes.ToString());
                        OnLoadComplete(this,
                                new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.HWReceiveFailure), null, null);
                    }
                }
                else
                {
                    // Header read: the same flag check and length sum as ParseHeaderInfo, followed
                    // by one file read of that length into a temp file.
                    if (strTag == "ReadDviScreenHeaderInfo")
                    {
                        byte[] readData;
                        if (!TGProtocolParser.ParseSender_SoftwareSpace((PackageRequestReadData)request, out readData)
                            || readData == null)
                        {
                            IsReadSenderCardConigInfo();
                            return;
                        }

                        byte[] head = new byte[4];
                        Array.Copy(readData, 0, head, 0, head.Length);

                        string strHead = Encoding.ASCII.GetString(head);
                        if (strHead != FileFlag)
                        {
                            IsReadSenderCardConigInfo();
                            return;
                        }

                        // Same sum as ParseHeaderInfo: two 32-bit fields and one 16-bit
                        // little-endian field, plus the 54-byte header.
                        int totalReadLen = (readData[9] << 24) + (readData[8] << 16) + (readData[7] << 8) + readData[6];
                        totalReadLen += ((readData[13] << 24) + (readData[12] << 16) + (readData[11] << 8) + readData[10]);
                        totalReadLen += ((readData[15] << 8) + readData[14]);

                        totalReadLen += FileHeaderInfoLen;

                        var fileName = ConstValue.TEMP_FOLDER + Guid.NewGuid() + ".dsi";

                        ReadDviScreenToFile(fileName, 0, totalReadLen);
                    }
                    else if (strTag == "ReadDviScreenToFile")
                    {
                        #region eath

                        OutputDebugInfo("读取屏体所有信息完成！");
                        byte[] data;
                        string fileName = String.Empty;

                        // The reply carries the temp file name. A missing name or a read error
                        // falls back the same way as a failed header.
                        if (!TGProtocolParser.ParseSender_SoftwareSpace((PackageRequestReadFile)request, out fileName)
                            || fileName == null || fileName == String.Empty)
                        {
                            IsReadSenderCardConigInfo();
                            return;
                        }

                        System.IO.FileStream fs = null;

                        try
                        {
                            fs = new System.IO.FileStream(fileName,
                                System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);

                            data = new byte[fs.Length];
                            fs.Read(data, 0, data.Length);

                            fs.Close();
                            fs.Dispose();

                            // Waits before deleting, as ReadScreenInfoFromFile does.
                            Thread.Sleep(500);
                            System.IO.File.Delete(fileName);
                        }
                        catch (Exception e)
                        {
                            e.ToString();
                            if (fs != null)
                            {
                                fs.Close();
                                fs.Dispose();
                            }

                            //回读失败
                            IsReadSenderCardConigInfo();
                            return;
                        }

                        //解析屏体信息
                        ushort nDataVersion;
                        ushort nouse;
                        // Parsing fills _graphicsDviInfo and _displayInfoList in place. Both
                        // success and failure continue to IsReadSenderCardConigInfo, so non-NS2000
                        // models read the config space next.
                        if (!SoftWareSpaceAnalyser.ArrayToDviScreenInfo(data,
                            ref _graphicsDviInfo, out nDataVersion, ref _displayInfoList, out nouse))
                        {
                            IsReadSenderCardConigInfo();
                            return;
                        }

                        IsReadSenderCardConigInfo();
                        #endregion
                    }
                    else if (strTag == "ReadSenderScreenConfigSpace")
                    {
                        byte[] recvData;
                        // For an unparsable reply: success if screens exist, otherwise try the
                        // next sender's flag, otherwise end with a parse failure.
                        if (!TGProtocolParser.ParseSender_ScreenConfigSpace((PackageRequestReadData)request, out recvData)
                            || recvData == null)
                        {
                            if (_displayInfoList != null && _displayInfoList.Count > 0)
                            {
                                OnLoadComplete(this,
                                    new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CompeleteSuccessfully,
                                        new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                                return;
                            }
                            else if (_curSender + 1 < _deviceToReadList.Count)
                            {
                                _curSender++;
                                ReadNextSenderSoftSpace();
                                return;
                            }
                            else
                            {
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ScreenDataParseFailure), null, null);
                                return;
                            }
                        }

                        //解释屏体配置数据:
                        if (recvData != null && recvData.Length != 0 && recvData[0] == 0x01)
                        {
                            // Record 0x01 gets the same decoding as SimpleLedHandle, but failures
                            // end the load instead. Zero values give ScreenDataParseFailure, and
                            // counts that do not fill whole rows or columns give
                            // DataTypeOfHWSaveIsError.
                            if(_displayInfoList == null)
                                _displayInfoList = new List<ILEDDisplayInfo>();
                            _displayInfoList.Clear();

                            VirtualModeType virtualMode = VirtualModeType.VirtualMode0;

                            UInt16 countMul = (UInt16)(recvData[2] + (recvData[3] << 8));
                            UInt16 countDiv = (UInt16)(recvData[4] + (recvData[5] << 8));

                            Byte rotateMode = 0;

                            Byte oddEvenMode, columnMode;

                            // Byte 11 is the board column count and byte 10 the row count, both
                            // widened to UInt16 here.
                            UInt16 scanBoadWidth = recvData[11], scanBoardHeight = recvData[10];

                            UInt16 scrWidth = (UInt16)(recvData[6] + (recvData[7] << 8));

                            UInt16 scrHeight = (UInt16)(recvData[8] + (recvData[9] << 8));

                            List<SimpleLEDDisplayInfo.PortScanBoardInfo> portScanBdInfoList = new List<SimpleLEDDisplayInfo.PortScanBoardInfo>();

                            // Bytes 13–14, little-endian. The full-port count is the board total
                            // divided by this value.
                            int totalScanNum = (recvData[13] + (recvData[14] << 8));
                            //试用端口连接扫描板的方式：左上水平，左上垂直，左下水平，左下垂直，右上水平，右上垂直，右下水平，右下垂直

                            if (totalScanNum <= 0 || scanBoadWidth <= 0 || scanBoardHeight <= 0)
                            {
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ScreenDataParseFailure), null, null);
                                return;
                            }
                            int totalRow = scanBoardHeight * scanBoadWidth;

                            // For example, 6 rows of 4 boards with 8 per port give 3 ports and
                            // remainder 0.
                            int portScanNum = totalRow / totalScanNum;  //计算每个端口带载的扫描板的数量
                            int remainScanNum = totalRow % totalScanNum;//计算不能平均分配的余数
                            ScanBoardConnectType connectType = GetScanBoardConnectType(recvData[12]);


                            if (IsSelectConnectHorizontal(connectType))
                            {
                                if (totalScanNum % scanBoadWidth != 0)
                                {
                                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.DataTypeOfHWSaveIsError), null, null);
                                    return;
                                }
                            }
                            else
                            {
                                if (totalScanNum % scanBoardHeight != 0)
                                {
                                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.DataTypeOfHWSaveIsError), null, null);
                                    return;
                                }
                            }

                            SimpleLEDDisplayInfo tmpDispInfo;

                            if (IsSelectConnectHorizontal(connectType))
                            {
                                oddEvenMode = 1;
                                columnMode = (byte)portScanNum;

                                for (int i = 0; i < portScanNum; i++)
                                {
                                    SimpleLEDDisplayInfo.PortScanBoardInfo tmpPortScanBdInfo = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                    tmpPortScanBdInfo.ConnectType = connectType;
                                    tmpPortScanBdInfo.PortIndex = (byte)i;
                                    tmpPortScanBdInfo.ScanBdBegColNo = 0;
                                    tmpPortScanBdInfo.ScanBdEndColNo = scanBoadWidth;
                                    if (connectType == ScanBoardConnectType.LeftUpHorizontal
                                        || connectType == ScanBoardConnectType.LeftDownHorizontal)
                                    {
                                        tmpPortScanBdInfo.ScanBdBegRowNo = (UInt16)(i * totalScanNum / scanBoadWidth);
                                    }
                                    else if (connectType == ScanBoardConnectType.RightUpHorizontal
                                        || connectType == ScanBoardConnectType.RightDownHorizontal)
                                    {
                                        // Right-origin ports count from the far end, so the
                                        // partial port ends up at row 0.
                                        tmpPortScanBdInfo.ScanBdBegRowNo = (UInt16)(((portScanNum - 1 - i) * totalScanNum / scanBoadWidth) + remainScanNum / scanBoadWidth);
                                    }
                                    tmpPortScanBdInfo.ScanBdEndRowNo = (UInt16)(tmpPortScanBdInfo.ScanBdBegRowNo + totalScanNum / scanBoadWidth);


                                    portScanBdInfoList.Add(tmpPortScanBdInfo);
                                }

                                if (remainScanNum != 0)
                                {
                                    ++columnMode;

                                    SimpleLEDDisplayInfo.PortScanBoardInfo tmpPortScanBdInfo = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                    tmpPortScanBdInfo.ConnectType = connectType;
                                    tmpPortScanBdInfo.PortIndex = (byte)portScanNum;
                                    tmpPortScanBdInfo.ScanBdBegColNo = 0;
                                    tmpPortScanBdInfo.ScanBdEndColNo = scanBoadWidth;
                                    if (connectType == ScanBoardConnectType.LeftUpHorizontal
                                        || connectType == ScanBoardConnectType.LeftDownHorizontal)
                                    {
                                        // A left-origin partial port follows the last full port.
                                        tmpPortScanBdInfo.ScanBdBegRowNo = (UInt16)(portScanNum * totalScanNum / scanBoadWidth);
                                    }
                                    else if (connectType == ScanBoardConnectType.RightUpHorizontal
                                        || connectType == ScanBoardConnectType.RightDownHorizontal)
                                    {
                                        tmpPortScanBdInfo.ScanBdBegRowNo = 0;
                                    }
                                    tmpPortScanBdInfo.ScanBdEndRowNo = (UInt16)(tmpPortScanBdInfo.ScanBdBegRowNo + remainScanNum / scanBoadWidth);


                                    portScanBdInfoList.Add(tmpPortScanBdInfo);
                                }
                            }
                            else
                            {
                                oddEvenMode = (byte)portScanNum;
                                columnMode = 1;

                                for (int i = 0; i < portScanNum; i++)
                                {
                                    SimpleLEDDisplayInfo.PortScanBoardInfo tmpPortScanBdInfo = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                    tmpPortScanBdInfo.ConnectType = connectType;
                                    tmpPortScanBdInfo.PortIndex = (byte)i;
                                    tmpPortScanBdInfo.ScanBdBegRowNo = 0;
                                    tmpPortScanBdInfo.ScanBdEndRowNo = scanBoardHeight;
                                    if (connectType == ScanBoardConnectType.LeftUpVertical
                                        || connectType == ScanBoardConnectType.RightUpVertical)
                                    {
                                        tmpPortScanBdInfo.ScanBdBegColNo = (UInt16)(i * totalScanNum / scanBoardHeight);
                                    }
                                    else if (connectType == ScanBoardConnectType.LeftDownVertical
                                        || connectType == ScanBoardConnectType.RightDownVertical)
                                    {
                                        // Down-origin ports count from the far side, and the
                                        // partial port sits at column 0.
                                        tmpPortScanBdInfo.ScanBdBegColNo = (UInt16)(((portScanNum - 1 - i) * totalScanNum / scanBoardHeight) + remainScanNum / scanBoardHeight);
                                    }
                                    tmpPortScanBdInfo.ScanBdEndColNo = (UInt16)(tmpPortScanBdInfo.ScanBdBegColNo + totalScanNum / scanBoardHeight);


                                    portScanBdInfoList.Add(tmpPortScanBdInfo);
                                }

                                if (remainScanNum != 0)
                                {
                                    oddEvenMode += 1;
                                    SimpleLEDDisplayInfo.PortScanBoardInfo tmpPortScanBdInfo = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                    tmpPortScanBdInfo.ConnectType = connectType;
                                    tmpPortScanBdInfo.PortIndex = (byte)portScanNum;
                                    tmpPortScanBdInfo.ScanBdBegRowNo = 0;
                                    tmpPortScanBdInfo.ScanBdEndRowNo = scanBoardHeight;
                                    if (connectType == ScanBoardConnectType.LeftUpVertical
                                        || connectType == ScanBoardConnectType.RightUpVertical)
                                    {
                                        tmpPortScanBdInfo.ScanBdBegColNo = (UInt16)(portScanNum * totalScanNum / scanBoardHeight);
                                    }
                                    else if (connectType == ScanBoardConnectType.LeftDownVertical
                                        || connectType == ScanBoardConnectType.RightDownVertical)
                                    {
                                        tmpPortScanBdInfo.ScanBdBegColNo = 0;
                                    }
                                    tmpPortScanBdInfo.ScanBdEndColNo = (UInt16)(tmpPortScanBdInfo.ScanBdBegColNo + remainScanNum / scanBoardHeight);


                                    portScanBdInfoList.Add(tmpPortScanBdInfo);
                                }
                            }

                            tmpDispInfo = new SimpleLEDDisplayInfo(scrWidth, scrHeight, scanBoadWidth, scanBoardHeight, oddEvenMode, columnMode, rotateMode, countMul, countDiv, virtualMode, portScanBdInfoList);
                            // The screen is kept in standard form; OnLoadComplete also converts
                            // any simple screens that remain.
                            _displayInfoList.Add(tmpDispInfo.ConverSimpleScreenToStandardScreen());
                        }
                        else if (recvData != null && recvData.Length != 0 && recvData[0] == 0x03)
                        {
                            // Record 0x03 moves the first screen to the little-endian X and Y in
                            // bytes 2–5.
                            int width = recvData[2] + (recvData[3] << 8);
                            int height = recvData[4] + (recvData[5] << 8);
                            if (_displayInfoList != null && _displayInfoList.Count > 0)
                            {
                                _displayInfoList[0].SetScreenPosition(new Point(width, height));
                            }
                        }
                        else if (recvData != null && recvData.Length != 0 && recvData[0] == 0x05)
                        {
                            // Record 0x05 ends the load at once.
                            if (_displayInfoList != null && _displayInfoList.Count > 0)
                            {
                                OnLoadComplete(this,
                                            new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CompeleteSuccessfully,
                                                new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                                return;
                            }
                            else
                            {
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ScreenDataParseFailure), null, null);
                                return;
                            }

                        }

                        // Records other than 0x05 go on to the next sender's flag. The last sender
                        // finishes with whatever the list holds.
                        if (_curSender + 1 < _deviceToReadList.Count)
                        {
                            _curSender++;
                            ReadNextSenderSoftSpace();
                        }
                        else
                        {
                            OnLoadComplete(this,
                                new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CompeleteSuccessfully,
                                    new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                        }
                    }
                    else if (strTag == ConstValue.SAVE_DVISCREENINFO_TAG)
                    {
                        OnSaveComplete(this,
                            new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CompeleteSuccessfully), null, null);
                    }
                    else if (strTag == "ClearScreenInfo")
                    {
                        OnClearComplete(this,
                            new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CompeleteSuccessfully), null, null);
                    }
                    else if (strTag == ReadTVCardWidthTag)
                    {
                        // TV-card chain: each reply stores its value in the region at index
                        // DesAddr and requests the next field. This relies on regions being added
                        // one per sender, in order from 0.
                        int width = 0;
                        if (Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseTVCardDVI0Width(
                            (Nova.Message.Common.PackageRequestReadData)request, out width))
                        {
                            OutputDebugInfo("解析到的TVCard的宽度为：" + width.ToString() + "开始读TVCard高度");
                            _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].Width = (ushort)width;
                            ReadTVCardScanbordInfo(request.DesAddr, ReadTVCardHeightTag);
                            
                        }
                        else
                        {
                            OutputDebugInfo("解析到的TVCard的宽度失败!");
                            OnLoadComplete(this,
                                new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.HWDataParseFailure), null, null);
                        }
                    }
                    else if (strTag == ReadTVCardHeightTag)
                    {
                        int height = 0;
                        if (Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseTVCardDVI0Height(
                            (Nova.Message.Common.PackageRequestReadData)request, out height))
                        {
                            OutputDebugInfo("解析到的TVCard的高度为：" + height.ToString() + "开始读TVCardOffsetX");
                            _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].Height = (ushort)height;
                            ReadTVCardScanbordInfo(request.DesAddr, ReadTVCardOffsetXTag);
                        }
                        else
                        {
                            OutputDebugInfo("解析到的TVCard的高度失败!");
                            OnLoadComplete(this,
                                new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.HWDataParseFailure), null, null);
                        }
                    }
                    else if (strTag == ReadTVCardOffsetXTag)
                    {
                        int offsetX = 0;
                        if (Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseTVCardDVI0OffsetX(
                            (Nova.Message.Common.PackageRequestReadData)request, out offsetX))
                        {
                            OutputDebugInfo("解析到的TVCard的OffsetX为：" + offsetX.ToString() + "开始读TVCardOffsetY");
                            _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].X = (ushort)offsetX;
                            _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].XInPort = (ushort)offsetX;
                            ReadTVCardScanbordInfo(request.DesAddr, ReadTVCardOffsetYTag);
                        }
                        else
                        {
                            OutputDebugInfo("解析到的TVCard的OffsetX失败!");
                            OnLoadComplete(this,
                                new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.HWDataParseFailure), null, null);
                        }
                    }
                    else if (strTag == ReadTVCardOffsetYTag)
                    {
                        int offsetY = 0;
                        if (Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseTVCardDVI0OffsetY(
                            (Nova.Message.Common.PackageRequestReadData)request, out offsetY))
                        {
                            _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].Y = (ushort)offsetY;
                            _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].YInPort = (ushort)offsetY;

                            if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                            {

                                // After offset Y, the chain moves to the next sender's width, or
                                // after the last sender publishes the one complex screen.
                                if (request.DesAddr < (_serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount - 1))
                                {
                                    OutputDebugInfo("解析到的TVCard的OffsetY为：" + offsetY.ToString() + "开始读下一个TVCard卡的Width");
                                    ReadTVCardScanbordInfo((byte)(request.DesAddr + 1), ReadTVCardWidthTag);
                                }
                                else
                                {
                                    OutputDebugInfo("解析到的TVCard的OffsetY为：" + offsetY.ToString() + "结束读TVCard");
                                    _displayInfoList = new List<ILEDDisplayInfo>();
                                    _displayInfoList.Add(_tvCardScreenInfo);
                                    OnLoadComplete(this,
                                        new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CompeleteSuccessfully, 
                                        new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                                }
                            }
                            
                        }
                        else
                        {
                            OutputDebugInfo("解析到的TVCard的OffsetY失败!");
                            OnLoadComplete(this,
                                new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.HWDataParseFailure), null, null);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                OutputDebugInfo("屏体解析异常:" + ex.Message + ":" + ex.StackTrace);
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ScreenDataParseFailure), null, null);
            }


        }

        /// <summary>
        /// Continues after the DSCI or NSSD data. Non-NS2000 models also read the screen config
        /// space, while NS2000 ends the load with the current list.
        /// </summary>
        private void IsReadSenderCardConigInfo()
        {
            if (_modelId != (int)NSCardType.NS2000)
            {
                ReadSenderScreenConfigInfo();
            }
            else
            {
                OnLoadComplete(this,
                    new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CompeleteSuccessfully,
                        new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
            }
        }

        /// <summary>
        /// Write chain: a failed write ends the save with that result. Otherwise the next sender's
        /// JSON file is updated or added and written, and after the last sender the save ends with
        /// the success args.
        /// </summary>
        private void NewSoftSpaceWriteCompeleteCallBack(object sender, CommonInfoCompeleteArgs args)
        {
            if (args.Result != CommonInfoCompeleteResult.CompeleteSuccessfully)
            {
                OnSaveComplete(this, args, null, null);
                return;
            }

            // Moves past the sender that was just written.
            _curSender++;

            if (_curSender < _deviceToWriteList.Count)
            {
                var senderIndex = _deviceToWriteList[_curSender];
                var screenDatas = _screenDataInSoftSpaceDic[senderIndex];
                var jsonResult = JsonConvert.SerializeObject(new JsonScreenDataInSoftSpaceList { ScreenDataInSoftSpace = screenDatas });
                var tmpFile = new FileObject
                {
                    FileType = ScreenFileType,
                    Version = ScreenFileVersion,
                    Data = Encoding.UTF8.GetBytes(jsonResult)
                };

                var deviceSoftSpace = _deviceNewSoftSpaceDic[senderIndex];
                FileObject dsst;
                if (deviceSoftSpace.GetSpecFileInfo(tmpFile.FileType, ScreenFileVersion, out dsst))
                {
                    deviceSoftSpace.UpdateFileInfo(ScreenFileType, ScreenFileVersion, tmpFile);
                }
                else
                {
                    deviceSoftSpace.AddNewFileInfo(tmpFile);
                }

                deviceSoftSpace.BeginWriteSoftSpaceData(NewSoftSpaceWriteCompeleteCallBack);
            }
            else
            {
                OnSaveComplete(this, args, null, null);
            }
        }

        /// <summary>
        /// Read chain for NSSD, running on the pool thread: it reads each remaining sender in turn
        /// by calling itself, so the recursion depth grows with the sender count. After the last
        /// sender it collects every sender's screen JSON, converts it, and continues to
        /// IsReadSenderCardConigInfo.
        /// </summary>
        private void NewSoftSpaceReadCompeleteCallBack(object sender, CommonInfoCompeleteArgs args)
        {
            // Starts by stepping past the sender just read, so _curSender ends equal to the list
            // length. A later config-space step then finds no next sender and finishes.
            _curSender++;

            if (_curSender < _deviceToReadList.Count)
            {
                var senderIndex = _deviceToReadList[_curSender];
                _deviceNewSoftSpaceDic[senderIndex].BeginReadSoftSpaceData();
                NewSoftSpaceReadCompeleteCallBack(this, null);
            }
            else
            {
                _screenDataInSoftSpaceDic = new Dictionary<byte, List<ScreenDataInSoftSpace>>();
                //读取新软件空间
                foreach (var senderIndex in _deviceToReadList)
                {
                    var space = _deviceNewSoftSpaceDic[senderIndex];
                    var tmpFile = new FileObject();
                    if (space.GetSpecFileInfo(ScreenFileType, ScreenFileVersion, out tmpFile))
                    {
                        if (tmpFile.Data == null)
                        {
                            continue;
                        }

                        // Deserialization errors propagate to the catch in the pool-thread work
                        // item, which ends the load as ScreenDataParseFailure.
                        var screenDatas = JsonConvert.DeserializeObject<JsonScreenDataInSoftSpaceList>(Encoding.UTF8.GetString(tmpFile.Data)).ScreenDataInSoftSpace;
                        _screenDataInSoftSpaceDic.Add(senderIndex, screenDatas);
                    }
                }
                var convertor = new NewScreenDataConvertor();
                convertor.GetScreenDataInEditZone(_screenDataInSoftSpaceDic, out _displayInfoList);

                // Reset because the new space carries no input-source info.
                _graphicsDviInfo = new GraphicsDVIPortInfo();

                IsReadSenderCardConigInfo();
            }
        }

        /// <summary>
        /// Every end of the callback load in this class passes here. Simple screens in the result
        /// are replaced in place by standard ones, the base notification runs, and only then is the
        /// lock released, so a load started from inside the callback is refused as busy.
        /// </summary>
        protected override void OnLoadComplete(object sender, CommonInfoCompeleteArgs args, AsyncCallback callBack, object @object)
        {
            if (args != null && args.SoftwareSpaceObj != null)
            {
                if (args.SoftwareSpaceObj is ScreenDviInfoObj)
                {
                    ScreenDviInfoObj screenDviInfoObj = args.SoftwareSpaceObj as ScreenDviInfoObj;
                    if (screenDviInfoObj.DisplayInfoList != null && screenDviInfoObj.DisplayInfoList.Count > 0)
                    {
                        for (int i = 0; i < screenDviInfoObj.DisplayInfoList.Count; ++i)
                        {
                            if (screenDviInfoObj.DisplayInfoList[i].Type == LEDDisplyType.SimpleLEDDisplay)
                            {
                                screenDviInfoObj.DisplayInfoList[i] = ((SimpleLEDDisplayInfo)screenDviInfoObj.DisplayInfoList[i]).ConverSimpleScreenToStandardScreen();
                            }
                        }
                    }
                }
            }
            base.OnLoadComplete(sender, args, callBack, @object);
            Interlocked.Exchange(ref _readOnceMetux, 1);
        }

        /// <summary>
        /// 读取硬件软件空间的头标识信息：54Byte
        /// </summary>
        private void ReadDviScreenHeaderInfo()
        {
            // Reads FileHeaderInfoLen bytes from sender 0 at the base address. RequestComplete
            // handles the reply under the ReadDviScreenHeaderInfo tag.
            PackageRequestReadData readRequest =
                        TGProtocolParser.ReadSender_SoftwareSpace(_selectedPortName,
                        0,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "ReadDviScreenHeaderInfo",
                        SoftwareSpaceBaseAddress.BASE_ADDRESS,
                        FileHeaderInfoLen,
                        BeginRequestDealing,
                        CompleteRequestDealing);
            _serverProxy.SendRequestReadData(readRequest);
            OutputDebugInfo("读取屏体信息的信息头");
        }

        /// <summary>
        /// 读取单个TVCard卡的扫描板信息，读取完成后织布后置_displayInfoList
        /// </summary>
        /// <param name="senderIndex">发送卡的序号</param>
        /// <param name="readTypeStr">请求读取属性的类型</param>
        private void ReadTVCardScanbordInfo(byte senderIndex, String readTypeStr)
        {
            // Sends the read named by readTypeStr for one TV card. The width step also appends
            // that card's region, so width must come first for each card. An unknown tag sends
            // nothing.
            OutputDebugInfo("开始读第：" + senderIndex.ToString() + "个卡的 " + readTypeStr);

            PackageRequestReadData readRequest = null;
            if (readTypeStr == ReadTVCardWidthTag)
            {
                //先添加这个TVCard的信息
                var scanboardInfo = new ScanBoardRegionInfo
                {
                    SenderIndex = senderIndex,
                    PortIndex = 0,
                    ConnectIndex = 0
                };
                _tvCardScreenInfo.ScanBoardRegionInfoList.Add(scanboardInfo);

                readRequest =
                TGProtocolParser.ReadTVCardDVI0Width(_selectedPortName, senderIndex, 0, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                ReadTVCardWidthTag,
                BeginRequestDealing,
                CompleteRequestDealing);
                _serverProxy.SendRequestReadData(readRequest);
            }
            else if (readTypeStr == ReadTVCardHeightTag)
            {
                readRequest =
                TGProtocolParser.ReadTVCardDVI0Height(_selectedPortName, senderIndex, 0, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                ReadTVCardHeightTag,
                BeginRequestDealing,
                CompleteRequestDealing);
                _serverProxy.SendRequestReadData(readRequest);
            }
            else if (readTypeStr == ReadTVCardOffsetXTag)
            {
                readRequest =
                TGProtocolParser.ReadTVCardDVI0OffsetX(_selectedPortName, senderIndex, 0, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                ReadTVCardOffsetXTag,
                BeginRequestDealing,
                CompleteRequestDealing);
                _serverProxy.SendRequestReadData(readRequest);
            }
            else if (readTypeStr == ReadTVCardOffsetYTag)
            {
                readRequest =
                TGProtocolParser.ReadTVCardDVI0OffsetY(_selectedPortName, senderIndex, 0, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                ReadTVCardOffsetYTag,
                BeginRequestDealing,
                CompleteRequestDealing);
                _serverProxy.SendRequestReadData(readRequest);
            }
        }

        /// <summary>
        /// 读取硬件虚拟空间数据到屏体信息的Buffer，并存储在文件中
        /// </summary>
        /// <param name="fileName">读出的数据要存储的文件名</param>
        /// <param name="fileLen">请求读取数据的长度</param>
        private void ReadDviScreenToFile(string fileName, int offset, int fileLen)
        {
            // Reads fileLen bytes from sender 0 into fileName with the file timeout.
            // RequestComplete reads the file back under the ReadDviScreenToFile tag.
            PackageRequestReadFile readRequest =
                        TGProtocolParser.ReadSender_SoftwareSpace(_selectedPortName,
                        0,
                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                        "ReadDviScreenToFile",
                        SoftwareSpaceBaseAddress.BASE_ADDRESS,
                        fileName,
                        fileLen,
                        BeginRequestDealing,
                        CompleteRequestDealing);
            _serverProxy.SendRequestReadFile(readRequest);
            OutputDebugInfo("读取屏体所有信息");
        }

        /// <summary>
        /// 读取发送卡的配置空间信息（屏体信息在此空间的数据结构为在DVI通道带载发送卡的连接关系描述）
        /// </summary>
        private void ReadSenderScreenConfigInfo()
        {
            // Reads the screen config space of sender 0. RequestComplete decodes the record type
            // from the first byte of the reply.
            PackageRequestReadData readRequest =
                        TGProtocolParser.ReadSender_ScreenConfigSpace(_selectedPortName,
                        0,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "ReadSenderScreenConfigSpace",
                        BeginRequestDealing,
                        CompleteRequestDealing);
            _serverProxy.SendRequestReadData(readRequest);
            OutputDebugInfo("读取屏体信息的信息头");
        }

        #endregion Private 方法
    }
}
