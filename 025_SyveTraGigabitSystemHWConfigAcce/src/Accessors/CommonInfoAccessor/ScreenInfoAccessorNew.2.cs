/*
 * Reads, writes and clears the LED screen layout stored on sending cards, and loads or saves the
 * same layout as a local file. A hardware read starts from a four-byte flag. DSCI leads to a
 * length-prefixed block fetched into a temp file. NSSD leads to per-sender JSON files read through
 * cached NewSoftSpaceBasicAccessor objects. Four zero bytes fall back to the screen config space,
 * whose first byte picks a simple-board layout, a position or an end marker. The blocking overload
 * walks all senders in one loop, while the callback overload chains replies through
 * OnReadSpaceTypeCompleted, RequestComplete and the soft-space callbacks, sharing
 * _displayInfoList, _graphicsDviInfo and _curSender. The _readOnceMetux flag lets only one load
 * run at a time. Saving splits the layout per sender and writes one sender's JSON file at a time,
 * each write's callback starting the next.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    public class ScreenInfoAccessorNew : SoftWareSpaceBaseAccessor
    {
        /// <summary>
        /// Four ASCII characters compared with the first bytes of the software space. A match means
        /// a header followed by a layout block sits at the software space base, and the total
        /// length is then taken from that header.
        /// </summary>
        public const string FileFlag = "DSCI";

        public static ushort ScreenDataVer = 0x03EA; //1002
        public static ushort DVIDataVer = 0x03E9;    //1001
        public static ushort ScrAdjustParamsVer =0x03EA;//1002

        /// <summary>
        /// Screen data keyed by sender index. A save fills it from NewScreenDataConvertor and the
        /// write chain reads it one sender at a time. A load rebuilds it from each sender's JSON
        /// file before converting it back into display info.
        /// </summary>
        private Dictionary<Byte, List<ScreenDataInSoftSpace>> _screenDataInSoftSpaceDic;
        /// <summary>
        /// Byte count of the DSCI header that is requested before the body. The same count is added
        /// to the body lengths, so the later full read covers header and body together.
        /// </summary>
        public static int FileHeaderInfoLen = 54;
        /// <summary>
        /// Created fresh for each TV-card load. It holds one ScanBoardRegionInfo per card, indexed
        /// by card number, whose width, height and X/Y offsets are filled by successive reads.
        /// </summary>
        private ComplexLEDDisplayInfo _tvCardScreenInfo = null;
        /// <summary>
        /// Working result of a load. Each step of a read replaces, clears or appends to this list,
        /// and the final ScreenDviInfoObj wraps this same list together with _graphicsDviInfo.
        /// </summary>
        private List<ILEDDisplayInfo> _displayInfoList = null; //+++ 20120403

        /// <summary>
        /// DVI port data filled by ArrayToDviScreenInfo from a DSCI block. The NSSD path replaces
        /// it with an empty instance, because the JSON screen files do not carry it.
        /// </summary>
        private GraphicsDVIPortInfo _graphicsDviInfo = new GraphicsDVIPortInfo();
        /// <summary>
        /// Length of the flag read at the start of every hardware load, and of the zero block that
        /// ClearScreenInfo writes.
        /// </summary>
        public static int FileFlagInfoLen = 4;
        /// <summary>
        /// These values serve both as request tags and as the keys RequestComplete matches to route
        /// a TV-card reply, so each must stay distinct from every other tag in use.
        /// </summary>
        private const string ReadTVCardWidthTag = "ReadTVCardWidth";
        private const string ReadTVCardHeightTag = "ReadTVCardHeight";
        private const string ReadTVCardOffsetXTag = "ReadTVCardOffsetX";
        private const string ReadTVCardOffsetYTag = "ReadTVCardOffsetY";


        //新软件空间数据文件定义
        private const string ScreenFileType = "ScreenDataType";
        /// <summary>
        /// Type and version together name the JSON screen file inside each sender's new software
        /// space. A save looks up, overwrites or adds by this pair and a load fetches by the same
        /// pair, so changing either hides files that were written before.
        /// </summary>
        private const string ScreenFileVersion = "1001";

        /// <summary>
        /// 1 means no load is running and 0 means one is. Interlocked.Exchange to 0 tests and takes
        /// the flag in one step. The caller that saw 1 must set it back to 1 later, or every
        /// further load reports busy.
        /// </summary>
        private int _readOnceMetux = 1;

        /// <summary>
        /// Accessor cache keyed by port name, then by device index. It lets the same
        /// NewSoftSpaceBasicAccessor objects be reused by every load and save on that port.
        /// </summary>
        private readonly Dictionary<string, Dictionary<byte, NewSoftSpaceBasicAccessor>> _comPortDeviceNewSoftSpaceAccessorDic =
          new Dictionary<string, Dictionary<byte, NewSoftSpaceBasicAccessor>>();
        /// <summary>
        /// Points at the inner dictionary for _selectedPortName. InitializeParams reassigns it on
        /// every call, so it follows the port currently selected.
        /// </summary>
        private Dictionary<byte, NewSoftSpaceBasicAccessor> _deviceNewSoftSpaceDic = new Dictionary<byte, NewSoftSpaceBasicAccessor>();

        /// <summary>
        /// Sender indices that have screen data to write, taken from the keys of
        /// _screenDataInSoftSpaceDic during a save.
        /// </summary>
        private readonly List<byte> _deviceToWriteList = new List<byte>();
        /// <summary>
        /// Holds the indices 0 to count-1 for every device listed on the port. InitializeParams
        /// rebuilds it before each load and save.
        /// </summary>
        private readonly List<byte> _deviceToReadList = new List<byte>();
        /// <summary>
        /// A position in _deviceToReadList or _deviceToWriteList, not a sender number. The callback
        /// read chain and the write chain both advance this one counter.
        /// </summary>
        private int _curSender = 0;

        /// <summary>
        /// Both constructors only pass their arguments on to the base accessor, and nothing here is
        /// set up until InitializeParams runs.
        /// </summary>
        public ScreenInfoAccessorNew(ILCTServerBaseProxy serverProxy, int modelId, string selectedPortName)
            : base(serverProxy, modelId, selectedPortName)
        {
        }

        public ScreenInfoAccessorNew(ILCTServerBaseProxy serverProxy, string selectedPortName)
            : base(serverProxy, selectedPortName)
        {

            
        }

        #region 文件解析

        /// <summary>
        /// 解析文件信息头（DSI），
        /// </summary>
        /// <param name="headerInfo"></param>
        /// <param name="readLen"></param>
        /// <returns></returns>
        private bool ParseHeaderInfo(byte[] headerInfo, out int readLen)
        {
            // Compares the first four header bytes with FileFlag. On a mismatch readLen is 0 and
            // the caller skips the body read. The header must hold at least 16 bytes, because
            // bytes 6 to 15 are read below.
            var flagArray = new byte[4];
            Array.Copy(headerInfo, 0, flagArray, 0, flagArray.Length); //移动标志信息来的长度，
            string flag = System.Text.Encoding.ASCII.GetString(flagArray);
            if (flag != FileFlag)
            {
                readLen = 0;
                return false;
            }

            // The total is the little-endian 32-bit value at bytes 6..9, plus the 32-bit value at
            // 10..13, plus the 16-bit value at 14..15, plus the 54-byte header. Example: 00 01 00
            // 00 gives 256, 10 00 00 00 gives 16 and 08 00 gives 8, so readLen = 256 + 16 + 8 + 54
            // = 334.
            readLen = (headerInfo[9] << 24) + (headerInfo[8] << 16) + (headerInfo[7] << 8) + headerInfo[6]; //+DVI0
            readLen = readLen + (headerInfo[13] << 24) + (headerInfo[12] << 16) + (headerInfo[11] << 8) + headerInfo[10]; //+DVi1
            readLen = readLen + (headerInfo[15] << 8) + headerInfo[14]; //+坐标

            readLen = readLen + FileHeaderInfoLen;
            return true;
        }
        #endregion

        #region 从本地读数据
        /// <summary>
        /// Reads the whole temp file written by the file-read request, deletes it and returns its
        /// bytes. Any exception is logged and yields null, which the caller treats as no layout
        /// from this block.
        /// </summary>
        private byte[] ReadScreenInfoFromFile(string fileName)
        {

            FileStream readFile = null;
            try
            {
                readFile = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                var readBytes = new byte[readFile.Length];
                // The buffer is sized from the stream length and filled with one Read call, so the
                // bytes returned are exactly what that call delivered.
                readFile.Read(readBytes, 0, readBytes.Length);
                readFile.Close();
                readFile.Dispose();
                // The delete comes after the handle is closed and a 500 ms pause. If the delete
                // throws, the catch returns null even though the bytes were already read.
                Thread.Sleep(500);
                File.Delete(fileName);
                return readBytes;
            }
            catch (Exception exp)
            {
                Nova.Lct.Framework.Common.Log.Log.LogException(exp);
                if (readFile != null)
                {
                    readFile.Close();
                    readFile.Dispose();
                }
                return null;
            }

        }
        #endregion

        /// <summary>
        /// Rebuilds a simple unit-board layout from the screen config space and appends its
        /// standard-screen form to _displayInfoList, which the caller must have created. Bytes 2..9
        /// are width, height and the X and Y offsets, each little-endian. Byte 10 is the board
        /// count down and byte 11 the board count across. Byte 12 is the connection code and bytes
        /// 13..14 the boards one port carries. Every outcome, success or failure, comes back
        /// through the two out values.
        /// </summary>
        private bool SimpleLedHandle(byte[] data, out ReplyPackageResult replyPackageResult, out String resultMsgTag)
        {
            var newSimpleLedBaseType = VirtualModeType.OriginalType;

            //屏体宽度和高度
            ushort simpleWidth = (ushort)((data[2] + (data[3] << 8)));
            ushort simpleHeight = (ushort)((data[4] + (data[5] << 8)));
            //一个点类的行列数
            byte colOfBase = 0;
            byte ledScreenColNum;
            byte ledScreenRowNum;
            ushort scanBoardWidth = (ushort)(data[11]);
            ushort scanBoardHeight = (ushort)(data[10]);
            ushort offsetX = (ushort)(data[6] + (data[7] << 8));
            ushort offsetY = (ushort)(data[8] + (data[9] << 8));
            var portScanBoardInfoList = new List<SimpleLEDDisplayInfo.PortScanBoardInfo>();
            // Boards that one port can carry. A zero here, or zero boards across or down, would
            // break the divisions and remainders below, so any of them ends the parse with
            // DecodeFailed.
            var portEnableCapacity = (int)((data[13]) + (data[14] << 8));
            if (portEnableCapacity <= 0 || scanBoardWidth <= 0 || scanBoardHeight <= 0)
            {
                replyPackageResult = ReplyPackageResult.DecodeFailed;
                resultMsgTag = "LoadDviScreenInfoFromHW (IsSystemController)<DSCI> : SimpleLedHandle";
                return false;
            }

            //单元板屏配置转NovaPro编码屏配置
            //新增一个集合用于存放配置中不在端口URP数据类里面的数据
            //计算需要的端口数量
            var needToAddPortNum = scanBoardHeight * scanBoardWidth;
            //需要的端口数量，转化成OCX配置后列数和行数
            var colNumUseOcxConfig = needToAddPortNum / portEnableCapacity;
            //考虑扫描板的高度和每个网口能负载扫描板的个数来确定最后额外有几个行，一般是1行
            var rowNumUseOcxConfig = needToAddPortNum % portEnableCapacity;
            //单元板是否满足横着的编码
            var connectType = GetScanBoardConnectType(data[12]);
            // Example: 4 boards across, 5 down and 8 per port give 20 boards, which is 2 full
            // ports with 4 boards left over. Horizontal codes give each port whole board rows, so
            // the capacity must be a multiple of the board width (8 % 4 = 0 passes). Vertical
            // codes need a multiple of the height instead, and a mismatch ends with ConverFailed.
            if (IsSelectConnectHorizontal(connectType))
            {

                if (portEnableCapacity % scanBoardWidth != 0)
                {
                    replyPackageResult = ReplyPackageResult.ConverFailed;
                    resultMsgTag = "LoadDviScreenInfoFromHW (IsSystemController)<DSCI> : SimpleLedHandle";
                    return false;
                }
            }
            else
            {
                if (portEnableCapacity % scanBoardHeight != 0)
                {
                    replyPackageResult = ReplyPackageResult.ConverFailed;
                    resultMsgTag = "LoadDviScreenInfoFromHW (IsSystemController)<DSCI> : SimpleLedHandle";
                    return false;
                }
            }
            // Horizontal codes stack ports down the screen. Every port entry spans all board
            // columns and capacity/width board rows, and the screen is one row holding one column
            // per port entry.
            if (IsSelectConnectHorizontal(connectType))
            {
                ledScreenRowNum = 1;
                ledScreenColNum = (byte)colNumUseOcxConfig;
                for (int i = 0; i < colNumUseOcxConfig; i++)
                {
                    var item = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                    item.ConnectType = connectType;
                    item.PortIndex = (byte)i;
                    item.ScanBdBegColNo = 0;
                    item.ScanBdEndColNo = (ushort)scanBoardWidth;
                    if (connectType == ScanBoardConnectType.S11Connect || connectType == ScanBoardConnectType.N11Connect)
                    {
                        // S11 and N11 number ports from the top. In the example, port 0 covers
                        // rows 0 to 2 and port 1 rows 2 to 4, each end being the begin row plus
                        // the rows per port.
                        item.ScanBdBegRowNo = (ushort)(i * portEnableCapacity / scanBoardWidth);
                    }
                    else if (connectType == ScanBoardConnectType.Z11Connect || connectType == ScanBoardConnectType.L11Connect)
                    {
                        // Z11 and L11 number ports from the bottom and leave the leftover rows at
                        // the top. In the example, port 0 begins at (2-1-0)*8/4 + 4/4 = 3 and port
                        // 1 at (2-1-1)*8/4 + 1 = 1, each spanning 2 rows.
                        item.ScanBdBegRowNo = (ushort)((colNumUseOcxConfig - 1 - i) * portEnableCapacity / scanBoardWidth + rowNumUseOcxConfig / scanBoardWidth);

                    }
                    item.ScanBdEndRowNo = (ushort)(item.ScanBdBegRowNo + (portEnableCapacity / scanBoardWidth));
                    portScanBoardInfoList.Add(item);
                }

                // Leftover boards get one extra port entry. Capacity and the board total are both
                // multiples of the width here, so the leftover is too and leftover/width is exact.
                // In the example 4/4 = 1 row, placed at row 4 for S11/N11 or row 0 for Z11/L11,
                // and the screen gains a column.
                if (rowNumUseOcxConfig != 0)
                {
                    ledScreenColNum++;
                    var item = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                    item.ConnectType = connectType;
                    item.PortIndex = (byte)colNumUseOcxConfig;
                    item.ScanBdBegColNo = 0;
                    item.ScanBdEndColNo = (ushort)scanBoardWidth;
                    if (connectType == ScanBoardConnectType.S11Connect || connectType == ScanBoardConnectType.N11Connect)
                    {
                        item.ScanBdBegRowNo = (ushort)(colNumUseOcxConfig * portEnableCapacity / scanBoardWidth);
                    }
                    else if (connectType == ScanBoardConnectType.Z11Connect || connectType == ScanBoardConnectType.L11Connect)
                    {
                        item.ScanBdBegRowNo = 0;

                    }
                    item.ScanBdEndRowNo = (ushort)(item.ScanBdBegRowNo + (rowNumUseOcxConfig / scanBoardWidth));
                    portScanBoardInfoList.Add(item);
                }

            }
            else//单元板是否满足竖着的编码
            {
                // Vertical codes mirror the horizontal case with rows and columns swapped. Each
                // port spans all board rows and capacity/height board columns. With 5 across, 4
                // down and 8 per port, S12/Z12 give columns 0 to 2 and 2 to 4 plus a leftover at 4
                // to 5. N12/L12 begin at columns 3 and 1, with the leftover at 0.
                ledScreenRowNum = (byte)colNumUseOcxConfig;
                ledScreenColNum = 1;
                for (int i = 0; i < colNumUseOcxConfig; i++)
                {
                    var item = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                    item.ConnectType = connectType;
                    item.PortIndex = (byte)i;
                    item.ScanBdBegRowNo = 0;
                    item.ScanBdEndRowNo = (ushort)scanBoardHeight;
                    if (connectType == ScanBoardConnectType.S12Connect || connectType == ScanBoardConnectType.Z12Connect)
                    {
                        item.ScanBdBegColNo = (ushort)(i * portEnableCapacity / scanBoardHeight);
                    }
                    else if (connectType == ScanBoardConnectType.N12Connect || connectType == ScanBoardConnectType.L12Connect)
                    {
                        item.ScanBdBegColNo = (ushort)((colNumUseOcxConfig - 1 - i) * portEnableCapacity / scanBoardHeight + rowNumUseOcxConfig / scanBoardHeight);

                    }
                    item.ScanBdEndColNo = (ushort)(item.ScanBdBegColNo + (portEnableCapacity / scanBoardHeight));
                    portScanBoardInfoList.Add(item);


                }
                if (rowNumUseOcxConfig != 0)
                {
                    ledScreenRowNum++;
                    var item = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                    item.ConnectType = connectType;
                    item.PortIndex = (byte)colNumUseOcxConfig;
                    item.ScanBdBegRowNo = 0;
                    item.ScanBdEndRowNo = (ushort)scanBoardHeight;
                    if (connectType == ScanBoardConnectType.S12Connect || connectType == ScanBoardConnectType.Z12Connect)
                    {
                        item.ScanBdBegColNo = (ushort)(colNumUseOcxConfig * portEnableCapacity / scanBoardHeight);
                    }
                    else if (connectType == ScanBoardConnectType.N12Connect || connectType == ScanBoardConnectType.L12Connect)
                    {
                        item.ScanBdBegColNo = 0;
                    }

                    item.ScanBdEndColNo = (ushort)(item.ScanBdBegColNo + (rowNumUseOcxConfig / scanBoardHeight));
                    portScanBoardInfoList.Add(item);

                }


            }
            // The screen is built in simple form but stored only after conversion, so this method
            // never adds a SIMPLELEDDISPLAY entry to _displayInfoList.
            var simpleScreen = new SimpleLEDDisplayInfo(
                           offsetX, offsetY, scanBoardWidth, scanBoardHeight, ledScreenRowNum, ledScreenColNum,
                           colOfBase, simpleWidth, simpleHeight, newSimpleLedBaseType, portScanBoardInfoList);

            _displayInfoList.Add(simpleScreen.ConverSimpleScreenToStandardScreen());
            replyPackageResult = ReplyPackageResult.OK;
            resultMsgTag = "LoadDviScreenInfoFromHW (IsSystemController)<DSCI> : SimpleLedHandle";
            return true;
        }

        #region 将软件空间里面的屏体信息加载到列表presentScreenList
        /// <summary>
        /// 将软件空间里面的屏体信息加载到列表presentScreenList
        /// </summary>
        /// <returns></returns>
        public ResultData LoadDviScreenInfoFromHW(object[] args)
        {
            // Blocking variant: each hardware read below waits for its reply. The result, the
            // message tag and any ScreenDviInfoObj are collected into one ResultData at
            // ReadFinished.
            var replyPackageResult = ReplyPackageResult.OK;
            string resultMsgTag = "LoadDviScreenInfoFromHW";
            object getDataobject = null;
            // Set only once this call has taken the load flag, so that ReadFinished releases the
            // flag only for the call that holds it.
            bool isAcquired = false;
            if (!InitializeParams(_serverProxy))
            {
                replyPackageResult = ReplyPackageResult.UnknowError;
                resultMsgTag = "LoadDviScreenInfoFromHW : InitializeParams ";
            }
            else if (Interlocked.Exchange(ref _readOnceMetux, 0) != 1)
            {
                // Another load already holds the flag, so this call reports busy without touching
                // any shared state.
                replyPackageResult = ReplyPackageResult.UnknowError;
                resultMsgTag = "LoadDviScreenInfoFromHW : BUSY ";
            }
            else
            {
                isAcquired = true;
                int portModuleType = GetPortModulelID(_serverProxy, _selectedPortName);
                // A fresh list for each load, so screens from an earlier load never carry over
                // into this one.
                _displayInfoList = new List<ILEDDisplayInfo>();

                byte[] readBytes = null;

                if (CustomTransform.IsSystemController(portModuleType))
                {
                    // Becomes true when the first device reports NSSD. Later devices then skip
                    // their flag read and are handled as NSSD too.
                    bool isGetConfigSpaceData = false;
                    for (int i = 0; i < _deviceToReadList.Count; i++)
                    {
                        string flag = "";
                        bool isEmptySpace = false;
                        if (!isGetConfigSpaceData)
                        {
                            // Reads the four flag bytes of device i. A null reply ends the whole
                            // loop with UnknowError.
                            readBytes = CommonMarsTransportOperate.CommonReceiveCommand(_serverProxy, _selectedPortName,
                                                                                DeviceTypes.SENDERCARD, new ScanBoardPosition
                                                                                {SenderIndex = _deviceToReadList[i],PortIndex = 0, ScanBdIndex = 0},
                                                                                0x05000000,
                                                                                "ReadSenderSoftwareSpaceFlag",
                                                                                FileFlagInfoLen);

                            if (readBytes == null)
                            {
                                replyPackageResult = ReplyPackageResult.UnknowError;
                                resultMsgTag = "LoadDviScreenInfoFromHW (IsSystemController)";
                                break;
                            }
                            flag = Encoding.UTF8.GetString(readBytes);
                        }
                        else
                        {
                            flag = "NSSD";
                        }

                        // DSCI: read the 54-byte header, work out the block length from it, fetch
                        // header and block into a uniquely named temp file, then read that file
                        // back and parse it into _graphicsDviInfo and _displayInfoList. A failure
                        // at any of these steps leaves the lists unchanged and falls through to
                        // the config-space read.
                        if (FileFlag == flag)
                        {
                            readBytes = CommonMarsTransportOperate.CommonReceiveCommand(_serverProxy,
                                                                                        _selectedPortName,
                                                                                        DeviceTypes.SENDERCARD,
                                                                                        new ScanBoardPosition
                                                                                            {
                                                                                                SenderIndex = 0,
                                                                                                PortIndex = 0,
                                                                                                ScanBdIndex = 0
                                                                                            },
                                                                                        (int)
                                                                                        (AddressMapping.
                                                                                             Sender_SoftwareSpaceAddr +
                                                                                         SoftwareSpaceBaseAddress.
                                                                                             BASE_ADDRESS),
                                                                                        "ReadDviScreenHeaderInfo",
                                                                                        FileHeaderInfoLen);
                            int totalLen;
                            if (readBytes != null && ParseHeaderInfo(readBytes, out totalLen))
                            {
                                // The GUID gives each read its own temp file, and
                                // ReadScreenInfoFromFile deletes the file once it has been read.
                                string fileName = ConstValue.TEMP_FOLDER + Guid.NewGuid() + ConstValue.DVI_FILE_EXT;

                                // The 32-bit software space address is split into high and low
                                // 16-bit halves for the request. The data is then taken from
                                // fileName; the returned array is only checked for null.
                                readBytes = CommonMarsTransportOperate.CommonReceiveCommandEx(DataType.TwentyFour,
                                                                                    _serverProxy, _selectedPortName,
                                                                                    (byte)StatisticsID.IS_NEW_SOFTWARE_SPACE,
                                                                                    0, 0, 0, 0,
                                                                                    (ushort)((int)(AddressMapping.Sender_SoftwareSpaceAddr + SoftwareSpaceBaseAddress.BASE_ADDRESS) >> 16),
                                                                                    (ushort)(AddressMapping.Sender_SoftwareSpaceAddr + SoftwareSpaceBaseAddress.BASE_ADDRESS),
                                                                                    0, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                    "ReadDviScreenToFile", totalLen,
                                                                                    fileName);
                                if (readBytes != null)
                                {
                                    readBytes = ReadScreenInfoFromFile(fileName);
                                    if (readBytes != null)
                                    {
                                        ushort screenWidth, screenHeight;
                                        SoftWareSpaceAnalyser.ArrayToDviScreenInfo(readBytes, ref _graphicsDviInfo,
                                                                            out screenWidth, ref _displayInfoList,
                                                                            out screenHeight);
                                    }
                                }
                            }
                        }
                        else if ("NSSD" == flag)
                        {
                            // Only an NSSD flag on the first device switches the later devices to
                            // NSSD without reading their own flags.
                            if(i == 0)
                            {
                                isGetConfigSpaceData = true;
                            }
                            // Each device's accessor reads that device's new software space. The
                            // results are gathered only after the last device has been read.
                            var newSoftSpaceBasicAccessor = _deviceNewSoftSpaceDic[_deviceToReadList[i]];
                            newSoftSpaceBasicAccessor.BeginReadSoftSpaceData();

                            
                            // At the last device, every device's JSON screen file is parsed and
                            // NewScreenDataConvertor merges the per-sender lists into one display
                            // list. A device with no matching file, or with a file whose data is
                            // null, is left out of the dictionary.
                            if (i == _deviceToReadList.Count - 1)
                            {
                                _screenDataInSoftSpaceDic = new Dictionary<byte, List<ScreenDataInSoftSpace>>();
                                foreach (var deviceIndex in _deviceToReadList)
                                {
                                    var newSoftSpaceAccessor = _deviceNewSoftSpaceDic[deviceIndex];
                                    var fileObj = new FileObject();
                                    if (newSoftSpaceAccessor.GetSpecFileInfo(ScreenFileType, ScreenFileVersion, out fileObj)
                                        && fileObj.Data != null)
                                    {
                                        string receivedJsonData = Encoding.UTF8.GetString(fileObj.Data);
                                        var jsonScreenDataInSoftSpaceList =
                                            JsonConvert.DeserializeObject<JsonScreenDataInSoftSpaceList>(receivedJsonData);
                                        // The deserialized wrapper holds one device's screen list,
                                        // which is stored under that device's index for the merge
                                        // below.
                                        var screenDataInSoftSpace = jsonScreenDataInSoftSpaceList.ScreenDataInSoftSpace;
                                        _screenDataInSoftSpaceDic.Add(deviceIndex, screenDataInSoftSpace);
                                    }
                                }
                                var transform2NewScreenData = new NewScreenDataConvertor();
                                List<ILEDDisplayInfo> LedDisplayInfoList;
                                transform2NewScreenData.GetScreenDataInEditZone(_screenDataInSoftSpaceDic,
                                                                                      out LedDisplayInfoList);
                                _displayInfoList = LedDisplayInfoList;
                                // The JSON files carry no DVI port data, so an empty
                                // GraphicsDVIPortInfo goes with the merged list.
                                _graphicsDviInfo = new GraphicsDVIPortInfo();

                            }
                            else
                            {
                                // Devices before the last one skip the config-space read and go
                                // straight on to the next device.
                                continue;
                            }
                        }
                        else///新协议屏体信息结构体
                        {
                            // Neither DSCI nor NSSD: four zero bytes mean an empty space, the
                            // state ClearScreenInfo leaves, and the load continues to the config
                            // space. Any other value is not recognised and ends the load with
                            // ConverFailed.
                            if (readBytes[0] == 0 && readBytes[1] == 0 && readBytes[2] == 0 && readBytes[3] == 0)
                            {
                                isEmptySpace = true;
                            }
                            else
                            {
                                replyPackageResult = ReplyPackageResult.ConverFailed;
                                resultMsgTag = "LoadDviScreenInfoFromHW (IsSystemController)";
                                break;
                            }
                        }

                        // A space that was not empty records its result now, so a later failed
                        // config read can still return it. The NSC_3A model ends here and never
                        // reads the config space.
                        if (!isEmptySpace)
                        {
                            getDataobject = new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo);
                            if (_modelId == NSCardType.NSC_3A.GetHashCode())
                                break;
                        }

                        // Reads the screen config space. Its first byte selects how the reply is
                        // handled: 1 for a simple layout, 3 for a position, 5 for the end.
                        readBytes = CommonMarsTransportOperate.CommonReceiveCommand(_serverProxy, _selectedPortName,
                                                                        DeviceTypes.SENDERCARD,
                                                                        new ScanBoardPosition
                                                                            {
                                                                                SenderIndex = 0,
                                                                                PortIndex = 0,
                                                                                ScanBdIndex = 0
                                                                            },
                                                                        (int)AddressMapping.Sender_ScreenConfigSpaceAddr,
                                                                        "ReadSenderScreenConfigSpace",
                                                                        AddressMapping.Sender_ScreenConfigSpaceOccupancy);
                        if (readBytes == null)
                        {
                            // No config data: an existing list is returned as it is. Otherwise the
                            // next device is tried, and only at the last device does the miss
                            // become DecodeFailed.
                            if (_displayInfoList != null && _displayInfoList.Count > 0)
                            {
                                getDataobject = new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo);
                                break;
                            }
                            else
                            {
                                if (i >= _deviceToReadList.Count - 1)
                                {
                                    replyPackageResult = ReplyPackageResult.DecodeFailed;
                                    resultMsgTag = "LoadDviScreenInfoFromHW (IsSystemController)<DSCI> : ReadSenderScreenConfigSpace";
                                    break;
                                }
                                continue;
                            }

                        }

                        // Type 1 holds a simple unit-board layout that replaces whatever the list
                        // held. A parse failure ends the loop with the result and tag that
                        // SimpleLedHandle set.
                        if (readBytes[0] == 1)
                        {

                            if (_displayInfoList == null)
                            {
                                _displayInfoList = new List<ILEDDisplayInfo>();
                            }
                            _displayInfoList.Clear();

                            string handleMsgTag;
                            var isParse = SimpleLedHandle(readBytes, out replyPackageResult, out handleMsgTag);
                            if (!isParse)
                            {
                                resultMsgTag = handleMsgTag;
                                break;
                            }
                            // The result object is recorded only when the rebuilt list holds a
                            // screen. The loop then continues to the next device.
                            if (_displayInfoList != null && _displayInfoList.Count > 0)
                            {
                                getDataobject = new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo);
                            }

                        }
                        else if (readBytes[0] == 3)
                        {
                            // Type 3 carries X in bytes 2..3 and Y in bytes 4..5, both
                            // little-endian, and applies them to the first screen only. For
                            // example, bytes 2..5 = 40 01 C8 00 place it at (320, 200). With no
                            // screen loaded the position is dropped.
                            var portXInConfigSpace = (int)((readBytes[3] << 8) + (readBytes[2]));
                            var portYInConfigSpace = (int)((readBytes[5] << 8) + (readBytes[4]));
                            //解析显示屏分布方向设置
                            if (_displayInfoList != null && _displayInfoList.Count > 0)
                            {
                                _displayInfoList[0].SetScreenPosition(new Point(portXInConfigSpace, portYInConfigSpace));
                            }

                            //+++ 20120403
                            if (_displayInfoList != null && _displayInfoList.Count > 0)
                            {
                                getDataobject = new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo);
                            }
                        }
                        else if (readBytes[0] == 5)
                        {
                            // Type 5 always ends the loop. A loaded list is returned, and an empty
                            // one becomes DecodeFailed.
                            if (_displayInfoList != null && _displayInfoList.Count > 0)
                            {
                                //+++ 20120403
                                getDataobject = new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo);
                            }
                            else
                            {
                                replyPackageResult = ReplyPackageResult.DecodeFailed;
                                resultMsgTag = "LoadDviScreenInfoFromHW (IsSystemController)<DSCI> : ReadSenderScreenConfigSpace";
                            }

                            break;
                        }

                        // Other type bytes fall through here, and the loop stops after the last
                        // device whatever the outcome.
                        if (i >= _deviceToReadList.Count - 1)
                        {
                            break;
                        }
                    }
                }
                else if (_modelId == NSCardType.NSC_2A.GetHashCode())//++ 20121120 LEDConfigAccessor-在读的时候添加 NSC_2A的判断
                {
                    // TV-card path: one region per card, read in card order 0, 1, 2 and so on, so
                    // region i and card i match by index. Each card needs four reads. Any missing
                    // reply jumps to ReadFinished with UnknowError and leaves no result object.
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
                            // The loop reads every equipment entry.
                            for (Byte i = 0; i < _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount; i++)
                            {
                                // The region is added before its reads, so
                                // ScanBoardRegionInfoList[i] exists when the values below are
                                // stored into it.
                                var item = new ScanBoardRegionInfo()
                                    {
                                        SenderIndex = i,
                                        PortIndex = 0,
                                        ConnectIndex = 0
                                    };
                                _tvCardScreenInfo.ScanBoardRegionInfoList.Add(item);

                                readBytes = CommonMarsTransportOperate.CommonReceiveCommand(_serverProxy,
                                                                                            _selectedPortName,
                                                                                            DeviceTypes.TVCARD,
                                                                                            new ScanBoardPosition
                                                                                                {
                                                                                                    SenderIndex = i,
                                                                                                    PortIndex = 0,
                                                                                                    ScanBdIndex = 0
                                                                                                },
                                                                                            AddressMapping.
                                                                                                TVCardDVI0WidthAddr,
                                                                                            ReadTVCardWidthTag,
                                                                                            AddressMapping.
                                                                                                TVCardDVI0WidthOccupancy);
                                if (readBytes == null)
                                {
                                    replyPackageResult = ReplyPackageResult.UnknowError;
                                    resultMsgTag = "LoadDviScreenInfoFromHW : ReadTVCardWidth ";
                                    goto ReadFinished;
                                }
                                var readWidth = 0;
                                // Global.ParseData turns the reply bytes into an int, and the
                                // value is then narrowed to ushort.
                                Global.ParseData(readBytes, out readWidth);
                                _tvCardScreenInfo.ScanBoardRegionInfoList[i].Width = (ushort)readWidth;


                                readBytes = CommonMarsTransportOperate.CommonReceiveCommand(_serverProxy,
                                                                                            _selectedPortName,
                                                                                            DeviceTypes.TVCARD,
                                                                                            new ScanBoardPosition
                                                                                                {
                                                                                                    SenderIndex = i,
                                                                                                    PortIndex = 0,
                                                                                                    ScanBdIndex = 0
                                                                                                },
                                                                                            AddressMapping.
                                                                                                TVCardDVI0HeightAddr,
                                                                                            ReadTVCardHeightTag,
                                                                                            AddressMapping.
                                                                                                TVCardDVI0HeightOccupancy);
                                if (readBytes == null)
                                {
                                    replyPackageResult = ReplyPackageResult.UnknowError;
                                    resultMsgTag = "LoadDviScreenInfoFromHW : ReadTVCardHeight ";
                                    goto ReadFinished;
                                }
                                var readHeight = 0;
                                Global.ParseData(readBytes, out readHeight);
                                _tvCardScreenInfo.ScanBoardRegionInfoList[i].Height = (ushort)readHeight;


                                readBytes = CommonMarsTransportOperate.CommonReceiveCommand(_serverProxy,
                                                                                            _selectedPortName,
                                                                                            DeviceTypes.TVCARD,
                                                                                            new ScanBoardPosition
                                                                                                {
                                                                                                    SenderIndex = i,
                                                                                                    PortIndex = 0,
                                                                                                    ScanBdIndex = 0
                                                                                                },
                                                                                            AddressMapping.
                                                                                                TVCardDVI0OffsetXAddr,
                                                                                            ReadTVCardOffsetXTag,
                                                                                            AddressMapping.
                                                                                                TVCardDVI0OffsetXOccupancy);

                                if (readBytes == null)
                                {
                                    replyPackageResult = ReplyPackageResult.UnknowError;
                                    resultMsgTag = "LoadDviScreenInfoFromHW : ReadTVCardOffsetX ";
                                    goto ReadFinished;
                                }
                                var readOffsetX = 0;
                                Global.ParseData(readBytes, out readOffsetX);
                                // The offset is stored both as the screen position and as the
                                // position within the port; the Y offset below is stored the same
                                // way.
                                _tvCardScreenInfo.ScanBoardRegionInfoList[i].X = (ushort)readOffsetX;
                                _tvCardScreenInfo.ScanBoardRegionInfoList[i].XInPort = (ushort)readOffsetX;

                                readBytes = CommonMarsTransportOperate.CommonReceiveCommand(_serverProxy,
                                                                                            _selectedPortName,
                                                                                            DeviceTypes.TVCARD,
                                                                                            new ScanBoardPosition
                                                                                                {
                                                                                                    SenderIndex = i,
                                                                                                    PortIndex = 0,
                                                                                                    ScanBdIndex = 0
                                                                                                },
                                                                                            AddressMapping.
                                                                                                TVCardDVI0OffsetYAddr,
                                                                                            ReadTVCardOffsetYTag,
                                                                                            AddressMapping.
                                                                                                TVCardDVI0OffsetYOccupancy);

                                if (readBytes == null)
                                {
                                    replyPackageResult = ReplyPackageResult.UnknowError;
                                    resultMsgTag = "LoadDviScreenInfoFromHW : ReadTVCardOffsetY ";
                                    goto ReadFinished;
                                }
                                var readOffsetY = 0;
                                Global.ParseData(readBytes, out readOffsetY);
                                _tvCardScreenInfo.ScanBoardRegionInfoList[i].Y = (ushort)readOffsetY;
                                _tvCardScreenInfo.ScanBoardRegionInfoList[i].YInPort = (ushort)readOffsetY;

                            }
                            // A list holding one complex display with every card's region becomes
                            // the result.
                            _displayInfoList = new List<ILEDDisplayInfo> { _tvCardScreenInfo };
                            getDataobject = new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo);
                        }

                    }
                }
                else
                {
                    // Neither a system controller nor NSC_2A: the request is not supported and no
                    // hardware is read.
                    replyPackageResult = ReplyPackageResult.OpertationNotSupported;
                }
            }
        // The normal end and every goto from the TV-card reads arrive here. The flag is released
        // only if this call took it, so a busy call or a failed InitializeParams cannot free
        // another caller's load.
        ReadFinished:
            if (isAcquired)
            {
                Interlocked.Exchange(ref _readOnceMetux, 1);
            }
            // ResultMsg joins the step tag and the result name. For example, a busy call gives
            // "LoadDviScreenInfoFromHW : BUSY UnknowError".
            var resultData = new ResultData
                {
                    ReplyPackageResult = replyPackageResult,
                    ResultMsg = resultMsgTag + replyPackageResult.ToString(),
                    GetDataObject = getDataobject
                }
                ;
            return resultData;
        }
        #endregion

        #region 新的异步将软件空间里面的屏体信息加载到列表presentScreenList
        /// <summary>
        /// Callback variant: sends the first request and returns at once. The outcome arrives
        /// through callBack when a chain of replies ends in OnLoadComplete, which also frees the
        /// load flag. NoServerObject or Busy are returned before the flag is taken, and
        /// NotSupportDevice after it has been given back.
        /// </summary>
        public HWSoftwareSpaceRes LoadDviScreenInfoFromHW(LoadCommonInfoCompeleteCallBack callBack)
        {
            if (!InitializeParams(_serverProxy))
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }

            if (Interlocked.Exchange(ref _readOnceMetux, 0) != 1)
            {
                return HWSoftwareSpaceRes.Busy;
            }
            // Set only after the flag is taken, so a busy call cannot replace the callback of the
            // load that is running.
            _loadCompleteCallBack = callBack;

            _displayInfoList = new List<ILEDDisplayInfo>();

            int portModuleType = GetPortModulelID(_serverProxy, _selectedPortName);
            if (CustomTransform.IsSystemController(portModuleType))
            {
                if (_serverProxy != null)
                {
                    // Starts at the first device. OnReadSpaceTypeCompleted and the later handlers
                    // move _curSender along.
                    _curSender = 0;
                    //为了兼容老的程序，给下位机里面放了一个老的软件空间里面放SoftWareSpace判断标识位
                    uint readAddress = 0x05000000;
                    var addressHigh = (ushort)(readAddress >> 16);
                    var addressLow = (ushort)readAddress;
                    var readCount = 4;
                    // Reads the four flag bytes of device 0 and hands the reply to
                    // OnReadSpaceTypeCompleted, which chooses the next step from those bytes.
                    var accessor = new PackageRequestReadData(_selectedPortName, (byte)StatisticsID.IS_NEW_SOFTWARE_SPACE, 0, 0, 0,
                                                                0,
                                                                addressHigh, addressLow, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                "", readCount, null, OnReadSpaceTypeCompleted);
                    _serverProxy.SendRequestReadData(accessor);
                    return HWSoftwareSpaceRes.OK;
                }
                return HWSoftwareSpaceRes.NoServerObject;
            }

            if (_modelId == NSCardType.NSC_2A.GetHashCode())
            {
                if (_serverProxy != null)
                {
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
                        // The cards are read one value at a time, and each reply in
                        // RequestComplete sends the next read, starting with card 0's width. With
                        // no cards the empty result is reported at once, so the flag is still
                        // released.
                        var senderCount = _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
                        Debug.WriteLine("需要读的TVCard的数量为： " + senderCount);
                        if (senderCount > 0)
                        {
                            ReadTVCardScanbordInfo(0, ReadTVCardWidthTag);
                        }
                        else
                        {
                            OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK,
                                new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                        }
                    }
                    return HWSoftwareSpaceRes.OK;
                }
                return HWSoftwareSpaceRes.NoServerObject;
            }
            // Other devices: the flag taken above is given back here, because no reply chain will
            // reach OnLoadComplete.
            Interlocked.Exchange(ref _readOnceMetux, 1);
            return HWSoftwareSpaceRes.NotSupportDevice;
        }

        /// <summary>
        /// True for connection codes 0, 2, 4 and 6 (S11, N11, Z11, L11). Every other code counts as
        /// vertical.
        /// </summary>
        private bool IsSelectConnectHorizontal(ScanBoardConnectType connectType)
        {
            return
                    connectType == ScanBoardConnectType.S11Connect
                     || connectType == ScanBoardConnectType.Z11Connect
                          || connectType == ScanBoardConnectType.N11Connect
                           || connectType == ScanBoardConnectType.L11Connect;
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        /// <param name="serverProxy"></param>
        private bool InitializeParams(ILCTServerBaseProxy serverProxy)
        {

            // Fails when the port is not in the equipment table, which every load and save turns
            // into an error. Otherwise it selects or creates the port's accessor cache, lists
            // devices 0 to count-1 for reading, creates an accessor for any device not yet cached
            // and points every cached accessor at serverProxy.
            if (!serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                return false;
            }
            //获取一类端口的对象
            if (_comPortDeviceNewSoftSpaceAccessorDic.ContainsKey(_selectedPortName))
            {
                _deviceNewSoftSpaceDic = _comPortDeviceNewSoftSpaceAccessorDic[_selectedPortName];
            }
            else
            {
                _deviceNewSoftSpaceDic = new Dictionary<byte, NewSoftSpaceBasicAccessor>();
                _comPortDeviceNewSoftSpaceAccessorDic.Add(_selectedPortName, _deviceNewSoftSpaceDic);
            }

            // Example: a count of 3 gives _deviceToReadList = [0, 1, 2]. Accessors cached for
            // higher indices by an earlier, larger count stay in the dictionary and still get the
            // new proxy.
            var senderCount = serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
            _deviceToReadList.Clear();
            for (byte i = 0; i < senderCount; i++)
            {
                _deviceToReadList.Add(i);
            }

            for (byte i = 0; i < senderCount; i++)
            {
                if (!_deviceNewSoftSpaceDic.ContainsKey(i))
                {
                    var deviceBaseInfo = new DeviceBaseInfo(_selectedPortName, i);
                    _deviceNewSoftSpaceDic.Add(i, new NewSoftSpaceBasicAccessor(serverProxy, deviceBaseInfo));
                }
            }

            foreach (byte item in _deviceNewSoftSpaceDic.Keys)
            {
                var newSoftSpaceAccessor = _deviceNewSoftSpaceDic[item];
                newSoftSpaceAccessor.ServerProxy = serverProxy;
            }

            return true;

        }

        /// <summary>
        /// 根据单元板连接方式
        /// </summary>
        /// <param name="selstVaslue"></param>
        /// <returns></returns>
        private ScanBoardConnectType GetScanBoardConnectType(byte selstVaslue)
        {
            // Maps codes 0 to 6 in turn to S11, S12, N11, N12, Z11, Z12 and L11. Every other
            // value, 7 and above included, becomes L12.
            if (selstVaslue == 0)
            {
                return ScanBoardConnectType.S11Connect;
            }
            if (selstVaslue == 1)
            {
                return ScanBoardConnectType.S12Connect;
            }
            if (selstVaslue == 2)
            {
                return ScanBoardConnectType.N11Connect;
            }
            if (selstVaslue == 3)
            {
                return ScanBoardConnectType.N12Connect;
            }
            if (selstVaslue == 4)
            {
                return ScanBoardConnectType.Z11Connect;
            }
            if (selstVaslue == 5)
            {
                return ScanBoardConnectType.Z12Connect;
            }
            if (selstVaslue == 6)
            {
                return ScanBoardConnectType.L11Connect;
            }
            return ScanBoardConnectType.L12Connect;
        }
        #endregion

        /// <summary>
        /// 清除屏信息
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        public HWSoftwareSpaceRes ClearHWScreenInfo(byte senderIndex, ClearCommonInfoCompleteCallBack callBack)
        {
            // Only system controllers can be cleared. The result comes back through callBack when
            // RequestComplete sees the ClearScreenInfo tag. The value returned here only says
            // whether the request was sent.
            _clearCompleteCallBack = callBack;
            int portModuleType = GetPortModulelID(_serverProxy, _selectedPortName);
            if (CustomTransform.IsSystemController(portModuleType))
            {
                if (_serverProxy != null)
                {
                    ClearScreenInfo(senderIndex);
                    return HWSoftwareSpaceRes.OK;
                }
                return HWSoftwareSpaceRes.NoServerObject;
            }
            return HWSoftwareSpaceRes.NotSupportDevice;
        }

        /// <summary>
        /// 保存发过来的屏及亮度校正信息，智能将其分割成不同发送卡的屏信息
        /// </summary>
        /// <param name="dviInfo"></param>
        /// <param name="ledDisplayList"></param>
        /// <param name="callBack"></param>
        /// <returns></returns>
        public HWSoftwareSpaceRes SaveDviScreenInfoToHW(GraphicsDVIPortInfo dviInfo,
                                                               List<ILEDDisplayInfo> ledDisplayList,
                                                               SaveCommonInfoCompeleteCallBack callBack)
        {
            // Splits ledDisplayList by sender and writes each sender's JSON screen file in turn.
            // This method writes the first sender, and NewSoftSpaceWriteCompeleteCallBack writes
            // the rest and reports the end.
            _saveCompeleteCallBack = callBack;
            if (_serverProxy != null)
            {
                if (!InitializeParams(_serverProxy))
                {
                    return HWSoftwareSpaceRes.NoServerObject;
                }

                //如果写入新软件空间成功会把这个信息清除否则会保留直到通过老软件空间写入为止
                SetScreenConfigFalg();

                //按照不同的发送卡将这个屏信息保存到字典里面
                var transform2NewScreenData = new NewScreenDataConvertor();
                // The output goes into the shared field, because the write callback reads each
                // later sender's data from it.
                transform2NewScreenData.GetScreenDataInSoftSpace(ledDisplayList, out _screenDataInSoftSpaceDic);

                //获取发送卡List
                _deviceToWriteList.Clear();
                // The senders to write are exactly the keys the convertor produced, in the
                // dictionary's enumeration order.
                foreach (var index in _screenDataInSoftSpaceDic.Keys)
                {
                    _deviceToWriteList.Add(index);
                }

                //调用读写单个发送卡的方法，第一个发送卡的下表是从0开始
                _curSender = 0;
                // No sender has data: callBack is started with OK through BeginInvoke, bypassing
                // OnSaveComplete, and nothing is written.
                if (_deviceToWriteList == null || _deviceToWriteList.Count == 0)
                {
                    callBack.BeginInvoke(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, null),
                                         null, null);
                    return HWSoftwareSpaceRes.OK;
                }
                // _curSender is 0 here, so this is the first key. The callback continues from
                // index 1.
                var senderIndex = _deviceToWriteList[_curSender];
                var screenDataList = _screenDataInSoftSpaceDic[senderIndex];
                var jsonScreenDataInSoftSpaceList = new JsonScreenDataInSoftSpaceList();  //转换成jason数据，利用json数据即可将相应的结构体体存入字符串
                jsonScreenDataInSoftSpaceList.ScreenDataInSoftSpace = screenDataList;
                var jsonData = JsonConvert.SerializeObject(jsonScreenDataInSoftSpaceList);

                FileObject fileObj = new FileObject();  //把jason的数据存入文件对象，记录文件名，版本，数据本身
                fileObj.FileType = ScreenFileType;
                fileObj.Version = ScreenFileVersion;
                fileObj.Data = System.Text.Encoding.UTF8.GetBytes(jsonData);

                // A file of the same type and version is replaced, and otherwise a new one is
                // added. Only then is the whole space written back, with
                // NewSoftSpaceWriteCompeleteCallBack as the continuation.
                var newSoftSpaceAccessor = _deviceNewSoftSpaceDic[senderIndex];  //根据屏个数将不同的屏信息
                FileObject outFileObject;
                if (newSoftSpaceAccessor.GetSpecFileInfo(fileObj.FileType, ScreenFileVersion, out outFileObject))//查询文件情况，将其输出到outFileObject，返回是否有符合输入类型的文件，也就是是否已经存在
                {
                    newSoftSpaceAccessor.UpdateFileInfo(ScreenFileType, ScreenFileVersion, fileObj);//有则覆盖
                }
                else
                {
                    newSoftSpaceAccessor.AddNewFileInfo(fileObj);
                }

                newSoftSpaceAccessor.BeginWriteSoftSpaceData(NewSoftSpaceWriteCompeleteCallBack);  //写入当前配置的软件空间，没有写入完，需要写入成功


                return HWSoftwareSpaceRes.OK;

            }
            return HWSoftwareSpaceRes.NoServerObject;

        }

    

        /// <summary>
        /// 直接从文件中获取屏体信息
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="ledDisplayInfo"></param>
        /// <param name="graphicsDviInfo"></param>
        /// <returns></returns>
        public bool LoadDviScreenInfoFromFile(string fileName,
                                                     ref List<ILEDDisplayInfo> ledDisplayInfo,
                                                     ref GraphicsDVIPortInfo graphicsDviInfo)
        {
            // Short form that reads the file through the full overload and discards the per-sender
            // modulation data.
            var modulationInfo = new List<SenderModulationInfo>();
            bool isLoadSucceed = LoadDviScreenInfoFromFile(fileName, ref ledDisplayInfo, ref graphicsDviInfo, ref modulationInfo);
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);
            return isLoadSucceed;
        }

        /// <summary>
        /// Returns a new list in which each simple display is replaced by its standard form and
        /// every other entry is kept in place. A null or empty input yields null, not an empty
        /// list.
        /// </summary>
        private List<ILEDDisplayInfo> ReplaceSimpleScreenToStandardScreen(List<ILEDDisplayInfo> srcScreens)
        {
            if (srcScreens != null && srcScreens.Count > 0)
            {
                var screens = new List<ILEDDisplayInfo>();
                foreach (ILEDDisplayInfo ledDisplayInfo in srcScreens)
                {
                    if (ledDisplayInfo.Type == LEDDisplyType.SIMPLELEDDISPLAY)
                    {
                        screens.Add(((SimpleLEDDisplayInfo)ledDisplayInfo).ConverSimpleScreenToStandardScreen());
                    }
                    else
                    {
                        screens.Add(ledDisplayInfo);
                    }
                }

                return screens;
            }
            return null;
        }

        /// <summary>
        /// 直接从文件中获取屏体信息
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="ledDisplayInfo"></param>
        /// <param name="graphicsDviInfo"></param>
        /// <param name="modulationInfo"></param>
        /// <returns></returns>
        public bool LoadDviScreenInfoFromFile(string fileName, ref List<ILEDDisplayInfo> ledDisplayInfo, ref GraphicsDVIPortInfo graphicsDviInfo, ref List<SenderModulationInfo> modulationInfo)
        {
            // A missing file returns false before anything is opened. Otherwise the whole file is
            // read into memory and parsed by the seven-argument ArrayToDviScreenInfo.
            if (!File.Exists(fileName))
            {
                return false;
            }
            ushort scrWidth, scrHeight, scrReserved;
            FileStream readFile = null;
            byte[] readBytes = null;
            bool isSucceed = true;
            try
            {
                // FileShare.Read lets other readers keep the file open. The finally block closes
                // the stream on both paths.
                readFile = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                var length = (int)readFile.Length;
                readBytes = new byte[length];
                readFile.Read(readBytes, 0, length);
            }
            catch (Exception exp)
            {
                exp.ToString();
                isSucceed = false;
                OutputDebugInfo("打开文件失败!");
                return false;
            }
            finally
            {
                if (readFile != null)
                {
                    readFile.Close();
                    readFile.Dispose();
                    readFile = null;
                }
            }


            if (!isSucceed)
            {
                string errMsg = "打开文件失败！";
                OutputDebugInfo(errMsg);
                return false;
            }

            isSucceed = SoftWareSpaceAnalyser.ArrayToDviScreenInfo(readBytes, ref graphicsDviInfo, out scrWidth, ref ledDisplayInfo, out scrHeight, ref modulationInfo, out scrReserved);
            // The conversion runs even when parsing failed, so ledDisplayInfo is replaced before
            // false is returned.
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);

            if (!isSucceed)
            {
                string errMsg = "读取屏体信息失败！";
                OutputDebugInfo(errMsg);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Public form that writes no modulation data: an empty modulation list is passed on.
        /// </summary>
        public bool SaveDviScreenInfoToFile(string fileName, GraphicsDVIPortInfo dviInfo, List<ILEDDisplayInfo> ledDisplayInfo)
        {
            var modulationInfo = new List<SenderModulationInfo>();
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);
            return SaveDviScreenInfoToFile(fileName, dviInfo, ledDisplayInfo, modulationInfo);
        }

        /// <summary>
        /// Writes only when the converted list, dviInfo and the modulation list are all non-null.
        /// The bytes from DviScreenInfoToArray overwrite any existing file, and its folder is
        /// created first. Because an empty list converts to null, it is reported as having no
        /// screen info.
        /// </summary>
        private bool SaveDviScreenInfoToFile(string fileName, GraphicsDVIPortInfo dviInfo, List<ILEDDisplayInfo> ledDisplayInfo, List<SenderModulationInfo> modulationInfo)
        {
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);
            if (ledDisplayInfo != null && dviInfo != null && modulationInfo !=null)
            {
                byte[] screenInfo;
                bool isSucceed = SoftWareSpaceAnalyser.DviScreenInfoToArray(dviInfo, ledDisplayInfo, modulationInfo, out screenInfo);

                if (isSucceed)
                {
                    FileStream writeFile = null;
                    try
                    {

                        // The folder is created before the stream is opened, because
                        // FileMode.Create makes the file but not its folder.
                        string dirPath = Path.GetDirectoryName(fileName);
                        if (!Directory.Exists(dirPath))
                        {
                            Directory.CreateDirectory(dirPath);
                        }
                        //写屏信息文件
                        writeFile = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                        writeFile.Write(screenInfo, 0, screenInfo.Length);
                    }
                    catch (Exception exp)
                    {
                        isSucceed = false;
                        OutputDebugInfo("写入屏体信息文件失败。" + exp.Message);
                    }
                    finally
                    {
                        if (writeFile != null)
                        {
                            writeFile.Close();
                            writeFile.Dispose();
                            writeFile = null;
                        }
                    }
                }

                if (!isSucceed)
                {
                    string errMsg = "屏体信息文件保存失败！";
                    OutputDebugInfo(errMsg);
                    return false;
                }

                return true;
            }
            else
            {
                string errMsg = "没有屏信息！";
                OutputDebugInfo(errMsg);
            }
            return false;
        }


        /// <summary>
        /// 打包文件径 生成文件夹，并将文件放到此文件夹下
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <returns></returns>
        private string PackSavedFile(ref string sourcePath)
        {
            // Example: "dir\\b.scr" gives the folder "dir\\bScr", sourcePath becomes
            // "dir\\bScr\\b.scr" and the folder path is returned. A folder already at that path is
            // deleted with all its contents and created again empty.
            string dirPath = Path.GetDirectoryName(sourcePath);//提取出文件路径

            string[] originalArray = sourcePath.Split('\\');

            string fileName = Path.GetFileNameWithoutExtension(sourcePath) + "Scr";
            string scrSavePath = Path.Combine(dirPath, fileName);

            string[] tempString = sourcePath.Split('\\');
            string snapshotFullName = tempString[tempString.Length - 1];

            sourcePath = Path.Combine(scrSavePath, snapshotFullName);

            if (Directory.Exists(scrSavePath))
            {
                Directory.Delete(scrSavePath, true);
            }

            Directory.CreateDirectory(scrSavePath);

            return scrSavePath;
        }

        private void ClearScreenInfo(byte senderIndex)
        {

            // Writes four zero bytes over the start of the given sender's software space. A later
            // load then reads an all-zero flag, treats the space as empty and falls back to the
            // config space. Completion is routed by the ClearScreenInfo tag.
            PackageRequestWriteData accessor = TGProtocolParser.SetSender_SoftwareSpace(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                        "ClearScreenInfo",
                                                                                        false,
                                                                                        SoftwareSpaceBaseAddress.
                                                                                            BASE_ADDRESS,
                                                                                        FileFlagInfoLen,
                                                                                        new byte[4],
                                                                                        BeginRequestDealing,
                                                                                        CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(accessor);
            OutputDebugInfo("清除屏体信息标志！！");
        }

        private void SetScreenConfigFalg()//一个sender的
        {
            byte[] tempArray = new byte[2] { 0x0055, 0 }; //屏体写标识0x55，带载板卡数量为0，DVI相关的也是默认未0.bt1版本的默认DVI相关
            // Always targets sender 0. The request's tag matches no branch in RequestComplete, so
            // its completion calls back nothing.
            PackageRequestWriteData accessor = TGProtocolParser.SetSender_ScreenConfigFlagSpace(_selectedPortName, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                        "SetSender_ScreenConfigFlagSpace",
                                                                                       false,
                                                                                        tempArray,
                                                                                        BeginRequestDealing,
                                                                                        CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(accessor);
        }

        private void OnReadSpaceTypeCompleted(object sender, CompletePackageRequestEventArgs e)
        {

            // Handles the flag read sent by the callback load or by ReadNextSenderSoftSpace. A
            // null request is ignored, and a failed reply ends the load with COMM_UNKNOW_ERROR.
            PackageBase Request = e.Request;
            if (Request != null)
            {
                bool bReadSuccess = CheckPackageResult(Request);
                if (!bReadSuccess)
                {
                    OutputDebugInfo("从硬件读取软件空间类型失败");
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.COMM_UNKNOW_ERROR, null), null, null);
                    return;
                }
            }
            else
            {
                return;
            }
            PackageRequestReadData reqData = (PackageRequestReadData)Request;
            if (reqData.Data == null)
            {
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.DECODE_ERROR, null), null, null);

            }
            else
            {
                var flagArray = new byte[4];
                try
                {
                    // Fewer than four data bytes make Array.Copy throw, and that is reported as
                    // DECODE_ERROR.
                    Array.Copy(reqData.Data, flagArray, 4); //移动标志信息来的长度，
                }
                catch
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.DECODE_ERROR, null), null, null);
                    Trace.WriteLine("从硬件读回的软件空间标识长度小于4！");
                    return;
                }

                // DSCI leads to the header read and the RequestComplete chain. NSSD leads to the
                // new software space of the current device. Four zero bytes lead to the config
                // space, and anything else ends the load with AREA_ERROR.
                string flag = System.Text.Encoding.UTF8.GetString(flagArray);
                if (FileFlag == flag)
                {
                    ReadDviScreenHeaderInfo();

                }
                else if ("NSSD" == flag)
                {
                    // The device is looked up by _curSender, so when ReadNextSenderSoftSpace reads
                    // a later device's flag, the NSSD chain starts from that device.
                    var senderindex = _deviceToReadList[_curSender];
                    var newSoftSpaceAccessor = _deviceNewSoftSpaceDic[senderindex];
                    // The space is read with blocking requests, whose replies come on the thread
                    // this handler runs on; so the read and the step after it run on a pool thread.
                    ThreadPool.QueueUserWorkItem(o =>
                    {
                        try
                        {
                            // If any read or step throws, the load ends with READ_FAST, so the
                            // flag is still released.
                            newSoftSpaceAccessor.BeginReadSoftSpaceData();
                            NewSoftSpaceReadCompeleteCallBack(this, null);
                        }
                        catch (Exception ex)
                        {
                            OutputDebugInfo("屏体解析异常:" + ex.Message + ":" + ex.StackTrace);
                            OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READ_FAST, null), null, null);
                        }
                    });
                    //执行后续读取过程在NewSoftSpaceReadCompleteCallBack回调中
                }
                else if (flagArray[0] == 0 && flagArray[1] == 0 && flagArray[2] == 0 && flagArray[3] == 0)
                {
                    ReadSenderScreenConfigInfo();
                }
                else
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.AREA_ERROR, null), null, null);
                }
            }

        }

        /// <summary>
        /// 从指定的屏体读取数据
        /// </summary>
        private void ReadNextSenderSoftSpace()
        {
            // Reads the four flag bytes of the device at _curSender and hands the reply to
            // OnReadSpaceTypeCompleted, which decides again for that device. The position is sent
            // as the device number, which matches because _deviceToReadList holds 0 to count-1 in
            // order. Past the end, nothing is sent.
            if (_curSender < _deviceToReadList.Count)
            {
                UInt32 readAddress = 0x05000000;
                var addressHigh = (ushort)(readAddress >> 16);
                var addressLow = (ushort)readAddress;
                var readCount = 4;
                var accessor = new PackageRequestReadData(_selectedPortName, (byte)StatisticsID.IS_NEW_SOFTWARE_SPACE, (byte)_curSender, 0, 0,
                                                            0,
                                                            addressHigh, addressLow, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                            "", readCount, null, OnReadSpaceTypeCompleted);
                _serverProxy.SendRequestReadData(accessor);
            }
        }
        #region   基类回调方法
        /// <summary>
        /// A reply counts as good only when the ack code is 0 and both the communication and
        /// package results are OK.
        /// </summary>
        private bool CheckPackageResult(PackageBase Request)
        {
            if (Request.AckCode == 0 && Request.CommResult == CommResults.OK && Request.PackResult == PackageResults.OK)
            {
                return true;
            }

            return false;
        }

        protected override void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType,
                                         string strTag, PackageBase request)
        {


            // Routes every reply by its tag, the failure cases first and then the success cases. A
            // tag not named in a branch falls through with no action. Any exception while parsing
            // ends the load with READ_FAST.
            try
            {
                if (ackType != AckResults.OK || comRes != CommResults.OK || packageRes != PackageResults.OK)
                {
                    // A failed header or block read does not end the load: it moves on to the
                    // config space, or ends with the current lists for NSC_3A.
                    if (strTag == "ReadDviScreenHeaderInfo" || strTag == "ReadDviScreenToFile")
                    {
                        IsReadSenderCardConigInfo();
                        return;
                    }

                    // A failed config read still succeeds if an earlier step produced screens.
                    // Otherwise it ends with COMM_UNKNOW_ERROR.
                    if (strTag == "ReadSenderScreenConfigSpace")
                    {
                        OutputDebugInfo("读取屏体信息失败：" + strTag);
                        if (_displayInfoList != null && _displayInfoList.Count > 0)
                        {
                            OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK,
                                                                             new ScreenDviInfoObj(_displayInfoList,
                                                                                                  _graphicsDviInfo)),
                                           null, null);
                        }
                        else
                        {
                            OnLoadComplete(this,
                                           new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.COMM_UNKNOW_ERROR, null),
                                           null, null);
                        }
                        return;
                    }


                    if (strTag == "ClearScreenInfo")
                    {
                        OutputDebugInfo("清除屏体信息标志失败！" + strTag);
                        OnClearComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.COMM_UNKNOW_ERROR, null), null, null);
                        return;
                    }

                    // A failed write with the save tag ends the save with COMM_UNKNOW_ERROR
                    // through OnSaveComplete.
                    if (strTag == ConstValue.SAVE_DVISCREENINFO_TAG)
                    {
                        //错误信息中包含软件空间读写失败功能
                         OnSaveComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.COMM_UNKNOW_ERROR, null), null, null);
                        return;
                    }
                    // Any failed TV-card read ends the whole load, and the cards already read are
                    // not returned.
                    if (strTag == ReadTVCardWidthTag || strTag == ReadTVCardHeightTag || strTag == ReadTVCardOffsetXTag || strTag == ReadTVCardOffsetYTag)
                    {
                        OutputDebugInfo("读TVCard的OffsetX失败!ackType :" + ackType.ToString() + ",comRes:" + comRes.ToString() +
                            ",packageRes:" + packageRes.ToString());
                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.COMM_UNKNOW_ERROR, null), null, null);
                        return;
                    }

                }
                else
                {
                    // Header reply: the flag is checked and the length summed exactly as in
                    // ParseHeaderInfo. Header and block are then fetched into a new temp file. A
                    // bad or mismatched header goes straight to the config-space step.
                    if (strTag == "ReadDviScreenHeaderInfo")
                    {

                        byte[] readBytes;
                        if (!TGProtocolParser.ParseSender_SoftwareSpace((PackageRequestReadData)request, out readBytes) || readBytes == null)
                        {
                            IsReadSenderCardConigInfo();
                            return;
                        }
                        var flagArray = new byte[4];
                        Array.Copy(readBytes, 0, flagArray, 0, flagArray.Length); //移动标志信息来的长度，
                        string flag = System.Text.Encoding.ASCII.GetString(flagArray);
                        if (flag != FileFlag)
                        {
                            IsReadSenderCardConigInfo();
                            return;
                        }

                        var totalLen = (readBytes[9] << 24) + (readBytes[8] << 16) + (readBytes[7] << 8) + readBytes[6]; //+DVI0
                        totalLen = totalLen + (readBytes[13] << 24) + (readBytes[12] << 16) + (readBytes[11] << 8) + readBytes[10];//+DVi1
                        totalLen = totalLen + (readBytes[15] << 8) + readBytes[14]; //+坐标

                        totalLen += FileHeaderInfoLen;
                        string fileName = ConstValue.TEMP_FOLDER + Guid.NewGuid() + ConstValue.DVI_FILE_EXT;
                        ReadDviScreenToFile(fileName, 0, totalLen);


                    }
                    else if (strTag == "ReadDviScreenToFile")
                    {
                        OutputDebugInfo("读取屏体所有信息完成！");
                        byte[] readBytes;
                        string screenFileName = string.Empty;
                        var ret =
                            TGProtocolParser.ParseSender_SoftwareSpace((PackageRequestReadFile)request, out screenFileName);

                        // The parsed reply names the file that holds the data. A parse failure or
                        // an empty name skips to the config-space step.
                        if (!ret || screenFileName == null || screenFileName == string.Empty)
                        {
                            IsReadSenderCardConigInfo();
                            return;
                        }

                        FileStream readFile = null;
                        try
                        {
                            readFile = new FileStream(screenFileName, FileMode.Open, FileAccess.Read, FileShare.None);
                            readBytes = new byte[readFile.Length];
                            readFile.Read(readBytes, 0, readBytes.Length);
                            readFile.Close();
                            readFile.Dispose();
                            // As in ReadScreenInfoFromFile, the temp file is deleted after a 500
                            // ms pause once it is read. Failures skip to the config-space step
                            // instead of ending the load.
                            Thread.Sleep(500);
                            File.Delete(screenFileName);
                        }
                        catch (Exception exp)
                        {
                            exp.ToString();  //否则target jitted
                            if (readFile != null)
                            {
                                readFile.Close();
                                readFile.Dispose();
                            }
                            IsReadSenderCardConigInfo();
                            return;
                        }

                        
                        ushort screenWidth, screenHeight;
                        // Parsed into the shared fields. Success and failure both continue with
                        // IsReadSenderCardConigInfo, so the config space can still add to or
                        // replace this result.
                        ret = SoftWareSpaceAnalyser.ArrayToDviScreenInfo(readBytes, ref _graphicsDviInfo, out screenWidth, ref _displayInfoList, out screenHeight);//获取dvi相关显示信息

                        if (!ret)
                        {

                            IsReadSenderCardConigInfo();
                            return;
                        }

                        IsReadSenderCardConigInfo();

                    }
                    else if (strTag == "ReadSenderScreenConfigSpace")
                    {
                        byte[] readBytes;
                        // No usable config data: loaded screens finish the load. Without them the
                        // next device's flag is read, and after the last device the load ends with
                        // READ_FAST.
                        if (!TGProtocolParser.ParseSender_ScreenConfigSpace((PackageRequestReadData)request, out readBytes) || readBytes == null)
                        {
                            if (_displayInfoList != null && _displayInfoList.Count > 0)
                            {
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK,
                                                                                 new ScreenDviInfoObj(
                                                                                     _displayInfoList, _graphicsDviInfo)),
                                               null, null);
                                return;
                            }
                            else
                            {
                                if (_curSender + 1 < _deviceToReadList.Count)
                                {
                                    _curSender++;
                                    ReadNextSenderSoftSpace();
                                    return;
                                }
                                else
                                {
                                    OnLoadComplete(this,
                                                   new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READ_FAST,
                                                                               null), null, null);
                                    return;
                                }
                            }

                        }
                        if (readBytes != null && readBytes.Length > 0)
                        {
                            // Type 1 rebuilds a simple unit-board layout with the same byte layout
                            // and arithmetic as SimpleLedHandle. Zero counts report READ_FAST, and
                            // a capacity that is not a whole number of board rows or columns
                            // reports AREA_ERROR.
                            if (readBytes[0] == 1)
                            {
                                if (_displayInfoList == null)
                                {
                                    _displayInfoList = new List<ILEDDisplayInfo>();
                                }

                                // The list is cleared first, so the rebuilt simple layout replaces
                                // anything that a DSCI or NSSD step loaded.
                                _displayInfoList.Clear();

                                var newSimpleLedBaseType = VirtualModeType.OriginalType;

                                //屏体宽度和高度
                                ushort simpleWidth = (ushort)((readBytes[2] + (readBytes[3] << 8)));
                                ushort simpleHeight = (ushort)((readBytes[4] + (readBytes[5] << 8)));
                                //一个点类的行列数
                                byte colOfBase = 0;
                                byte ledScreenColNum;
                                byte ledScreenRowNum;
                                ushort scanBoardWidth = (ushort)(readBytes[11]);
                                ushort scanBoardHeight = (ushort)(readBytes[10]);
                                ushort offsetX = (ushort)(readBytes[6] + (readBytes[7] << 8));
                                ushort offsetY = (ushort)(readBytes[8] + (readBytes[9] << 8));
                                var portScanBoardInfoList = new List<SimpleLEDDisplayInfo.PortScanBoardInfo>();




                                var portEnableCapacity = (int)((readBytes[13]) + (readBytes[14] << 8));
                                if (portEnableCapacity <= 0 || scanBoardWidth <= 0 || scanBoardHeight <= 0)
                                {
                                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READ_FAST, null), null, null);
                                    return;
                                }
                                //单元板屏配置转NovaPro编码屏配置
                                //新增一个集合用于存放配置中不在端口URP数据类里面的数据
                                //计算需要的端口数量
                                var needToAddPortNum = scanBoardHeight * scanBoardWidth;
                                //需要的端口数量，转化成OCX配置后列数和行数
                                var colNumUseOcxConfig = needToAddPortNum / portEnableCapacity;
                                //考虑扫描板的高度和每个网口能负载扫描板的个数来确定最后额外有几个行，一般是1行
                                var rowNumUseOcxConfig = needToAddPortNum % portEnableCapacity;
                                //单元板是否满足横着的编码
                                var connectType = GetScanBoardConnectType(readBytes[12]);
                                if (IsSelectConnectHorizontal(connectType))
                                {

                                    if (portEnableCapacity % scanBoardWidth != 0)
                                    {
                                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.AREA_ERROR, null), null, null);
                                        return;
                                    }
                                }
                                else
                                {
                                    if (portEnableCapacity % scanBoardHeight != 0)
                                    {
                                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.AREA_ERROR, null), null, null);
                                        return;
                                    }
                                }
                                if (IsSelectConnectHorizontal(connectType))
                                {
                                    ledScreenRowNum = 1;
                                    ledScreenColNum = (byte)colNumUseOcxConfig;
                                    for (int i = 0; i < colNumUseOcxConfig; i++)
                                    {
                                        var item = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                        item.ConnectType = connectType;
                                        item.PortIndex = (byte)i;
                                        item.ScanBdBegColNo = 0;
                                        item.ScanBdEndColNo = (ushort)scanBoardWidth;
                                        if (connectType == ScanBoardConnectType.S11Connect || connectType == ScanBoardConnectType.N11Connect)
                                        {
                                            item.ScanBdBegRowNo = (ushort)(i * portEnableCapacity / scanBoardWidth);
                                        }
                                        else if (connectType == ScanBoardConnectType.Z11Connect || connectType == ScanBoardConnectType.L11Connect)
                                        {
                                            // Bottom-up numbering for Z11 and L11: with 4 boards
                                            // across, 5 down and 8 per port, port 0 begins at row
                                            // 3 and port 1 at row 1, leaving row 0 for the
                                            // leftover entry.
                                            item.ScanBdBegRowNo = (ushort)((colNumUseOcxConfig - 1 - i) * portEnableCapacity / scanBoardWidth + rowNumUseOcxConfig / scanBoardWidth);

                                        }
                                        item.ScanBdEndRowNo = (ushort)(item.ScanBdBegRowNo + (portEnableCapacity / scanBoardWidth));
                                        portScanBoardInfoList.Add(item);
                                    }

                                    if (rowNumUseOcxConfig != 0)
                                    {
                                        ledScreenColNum++;
                                        var item = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                        item.ConnectType = connectType;
                                        item.PortIndex = (byte)colNumUseOcxConfig;
                                        item.ScanBdBegColNo = 0;
                                        item.ScanBdEndColNo = (ushort)scanBoardWidth;
                                        if (connectType == ScanBoardConnectType.S11Connect || connectType == ScanBoardConnectType.N11Connect)
                                        {
                                            item.ScanBdBegRowNo = (ushort)(colNumUseOcxConfig * portEnableCapacity / scanBoardWidth);
                                        }
                                        else if (connectType == ScanBoardConnectType.Z11Connect || connectType == ScanBoardConnectType.L11Connect)
                                        {
                                            item.ScanBdBegRowNo = 0;

                                        }
                                        item.ScanBdEndRowNo = (ushort)(item.ScanBdBegRowNo + (rowNumUseOcxConfig / scanBoardWidth));
                                        portScanBoardInfoList.Add(item);
                                    }

                                }
                                else//单元板是否满足竖着的编码
                                {
                                    ledScreenRowNum = (byte)colNumUseOcxConfig;
                                    ledScreenColNum = 1;
                                    for (int i = 0; i < colNumUseOcxConfig; i++)
                                    {
                                        var item = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                        item.ConnectType = connectType;
                                        item.PortIndex = (byte)i;
                                        item.ScanBdBegRowNo = 0;
                                        item.ScanBdEndRowNo = (ushort)scanBoardHeight;
                                        if (connectType == ScanBoardConnectType.S12Connect || connectType == ScanBoardConnectType.Z12Connect)
                                        {
                                            item.ScanBdBegColNo = (ushort)(i * portEnableCapacity / scanBoardHeight);
                                        }
                                        else if (connectType == ScanBoardConnectType.N12Connect || connectType == ScanBoardConnectType.L12Connect)
                                        {
                                            // Reverse numbering for N12 and L12: with 5 boards
                                            // across, 4 down and 8 per port, port 0 begins at
                                            // column 3 and port 1 at column 1, and the leftover
                                            // port takes column 0.
                                            item.ScanBdBegColNo = (ushort)((colNumUseOcxConfig - 1 - i) * portEnableCapacity / scanBoardHeight + rowNumUseOcxConfig / scanBoardHeight);

                                        }
                                        item.ScanBdEndColNo = (ushort)(item.ScanBdBegColNo + (portEnableCapacity / scanBoardHeight));
                                        portScanBoardInfoList.Add(item);


                                    }
                                    if (rowNumUseOcxConfig != 0)
                                    {
                                        ledScreenRowNum++;
                                        var item = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                        item.ConnectType = connectType;
                                        item.PortIndex = (byte)colNumUseOcxConfig;
                                        item.ScanBdBegRowNo = 0;
                                        item.ScanBdEndRowNo = (ushort)scanBoardHeight;
                                        if (connectType == ScanBoardConnectType.S12Connect || connectType == ScanBoardConnectType.Z12Connect)
                                        {
                                            item.ScanBdBegColNo = (ushort)(colNumUseOcxConfig * portEnableCapacity / scanBoardHeight);
                                        }
                                        else if (connectType == ScanBoardConnectType.N12Connect || connectType == ScanBoardConnectType.L12Connect)
                                        {
                                            item.ScanBdBegColNo = 0;
                                        }

                                        item.ScanBdEndColNo = (ushort)(item.ScanBdBegColNo + (rowNumUseOcxConfig / scanBoardHeight));
                                        portScanBoardInfoList.Add(item);

                                    }


                                }
                                var simpleScreen = new SimpleLEDDisplayInfo(
                                               offsetX, offsetY, scanBoardWidth, scanBoardHeight, ledScreenRowNum, ledScreenColNum,
                                               colOfBase, simpleWidth, simpleHeight, newSimpleLedBaseType, portScanBoardInfoList);

                                // Only the converted standard form is stored. After type 1 or 3
                                // the chain moves on to the next device or finishes.
                                _displayInfoList.Add(simpleScreen.ConverSimpleScreenToStandardScreen());


                            }
                            else if (readBytes[0] == 3)
                            {
                                // Type 3 moves the first loaded screen to the X and Y in bytes
                                // 2..5, both little-endian, and the chain then continues. With no
                                // screen loaded the position is dropped.
                                var portXInConfigSpace = (int)((readBytes[3] << 8) + (readBytes[2]));
                                var portYInConfigSpace = (int)((readBytes[5] << 8) + (readBytes[4]));
                                //解析显示屏分布方向设置
                                if (_displayInfoList != null && _displayInfoList.Count > 0)
                                {
                                    _displayInfoList[0].SetScreenPosition(new Point(portXInConfigSpace, portYInConfigSpace));
                                }
                            }
                            else if (readBytes[0] == 5)  //NovaPro编码方式
                            {
                                // Type 5 ends the load at once: loaded screens are returned, and
                                // with none it ends with READ_FAST.
                                if (_displayInfoList != null && _displayInfoList.Count > 0)
                                {
                                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK,
                                                                                     new ScreenDviInfoObj(
                                                                                         _displayInfoList,
                                                                                         _graphicsDviInfo)), null,
                                                   null);
                                }
                                else
                                {
                                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READ_FAST, null), null, null);
                                }
                                return;
                            }
                        }

                        // After type 1, type 3 or an unknown type, the next device's flag is read,
                        // or the load completes with what has been gathered. The next device goes
                        // back through OnReadSpaceTypeCompleted, so its own flag can again lead to
                        // a DSCI, NSSD or config read.
                        if (_curSender + 1 < _deviceToReadList.Count)
                        {
                            _curSender++;
                            ReadNextSenderSoftSpace();

                        }
                        else
                        {
                            OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK,
                                                                             new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                        }


                    }
                    else if (strTag == ConstValue.SAVE_DVISCREENINFO_TAG)
                    {
                        OnSaveComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, null), null, null);

                    }
                    else if (strTag == "ClearScreenInfo")
                    {
                        OnClearComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, null), null,
                                        null);
                    }
                    else if (strTag == ReadTVCardWidthTag || strTag == ReadTVCardHeightTag || strTag == ReadTVCardOffsetXTag || strTag == ReadTVCardOffsetYTag)
                    {
                        // TV-card chain for each card: width, then height, then X offset, then Y
                        // offset. request.DesAddr serves as the card number and as the index into
                        // ScanBoardRegionInfoList. This works because each width read appends that
                        // card's region in order from 0.
                        if (strTag == ReadTVCardWidthTag)
                        {
                            var readWidth = 0;
                            var isTVCardWidth = TGProtocolParser.ParseTVCardDVI0Width((PackageRequestReadData)request, out readWidth);
                            if (isTVCardWidth)
                            {
                                OutputDebugInfo("解析到的TVCard的宽度为：" + readWidth + "开始读TVCard高度");
                                _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].Width = (ushort)readWidth;
                                ReadTVCardScanbordInfo(request.DesAddr, ReadTVCardHeightTag);
                            }
                            else
                            {
                                OutputDebugInfo("解析到的TVCard的宽度失败!");
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.DECODE_ERROR, null),
                                        null, null);
                            }
                            return;
                        }
                        else if (strTag == ReadTVCardHeightTag)
                        {
                            var readHeight = 0;
                            var isTVCardHeight = TGProtocolParser.ParseTVCardDVI0Height((PackageRequestReadData)request, out readHeight);
                            if (isTVCardHeight)
                            {
                                OutputDebugInfo("解析到的TVCard的高度为：" + readHeight + "开始读TVCardOffsetX");
                                _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].Height = (ushort)readHeight;
                                ReadTVCardScanbordInfo(request.DesAddr, ReadTVCardOffsetXTag);
                            }
                            else
                            {
                                OutputDebugInfo("解析到的TVCard的高度失败!");
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.DECODE_ERROR, null),
                                        null, null);
                            }
                            return;
                        }
                        else if (strTag == ReadTVCardOffsetXTag)
                        {
                            var readOffsetX = 0;
                            var isTVCardOffsetX = TGProtocolParser.ParseTVCardDVI0OffsetX((PackageRequestReadData)request, out readOffsetX);
                            if (isTVCardOffsetX)
                            {
                                OutputDebugInfo("解析到的TVCard的OffsetX为：" + readOffsetX + "开始读TVCardOffsetY");
                                // The X offset is stored both as the position and as the position
                                // within the port, as in the blocking path.
                                _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].X = (ushort)readOffsetX;
                                _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].XInPort = (ushort)readOffsetX;
                                ReadTVCardScanbordInfo(request.DesAddr, ReadTVCardOffsetYTag);
                            }
                            else
                            {
                                OutputDebugInfo("解析到的TVCard的OffsetX失败!");
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.DECODE_ERROR, null),
                                        null, null);
                            }
                            return;
                        }
                        else if (strTag == ReadTVCardOffsetYTag)
                        {
                            var readOffsetY = 0;
                            var isTVCardOffsetY = TGProtocolParser.ParseTVCardDVI0OffsetY((PackageRequestReadData)request, out readOffsetY);
                            if (isTVCardOffsetY)
                            {
                                _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].Y = (ushort)readOffsetY;
                                _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].YInPort = (ushort)readOffsetY;
                                if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                                {
                                    // After card n's Y offset, card n+1 starts with its width.
                                    // After the last card, the single complex display becomes the
                                    // result.
                                    if (request.DesAddr < _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount - 1)
                                    {
                                        OutputDebugInfo("解析到的TVCard的OffsetY为：" + readOffsetY + "开始读下一个TVCard卡的Width");
                                        ReadTVCardScanbordInfo((byte)(request.DesAddr + 1), ReadTVCardWidthTag);
                                    }
                                    else
                                    {
                                        OutputDebugInfo("解析到的TVCard的OffsetY为：" + readOffsetY + "结束读TVCard");
                                        _displayInfoList = new List<ILEDDisplayInfo>();
                                        _displayInfoList.Add(_tvCardScreenInfo);

                                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK,
                                                                             new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)),
                                           null, null);
                                    }

                                }


                            }
                            else
                            {
                                OutputDebugInfo("解析到的TVCard的OffsetY失败!");
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.DECODE_ERROR, null),
                                        null, null);
                            }
                            return;
                        }
                    }

                }
            }
            catch (Exception Ex)
            {
                OutputDebugInfo("屏体解析异常:" + Ex.Message + ":" + Ex.StackTrace);
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READ_FAST, null), null, null);
            }
        }

        /// <summary>
        /// Next step after the DSCI or NSSD data: NSC_3A models finish with the current lists, and
        /// all other models go on to read the screen config space.
        /// </summary>
        private void IsReadSenderCardConigInfo()
        {
            if (_modelId != NSCardType.NSC_3A.GetHashCode())
            {
                ReadSenderScreenConfigInfo();
                return;
            }
            OnLoadComplete(this,
                            new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK,
                                                            new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)),
                            null, null);
        }

        //写完一个屏体配置空间写下一个
        private void NewSoftSpaceWriteCompeleteCallBack(object sender, CommonInfoCompeleteArgs args)
        {

            // The first failed write ends the save with that failure, and no later sender is
            // written.
            if (args.Result != CommonInfoCompeleteResult.OK)
            {
                OnSaveComplete(this, args, null, null);
                return;
            }

            // Each successful write moves on to the next sender and builds its JSON file the same
            // way SaveDviScreenInfoToHW built the first. After the last sender, the OK args are
            // passed to OnSaveComplete.
            _curSender++;
            if(_curSender < _deviceToWriteList.Count)
            {
                var senderIndex = _deviceToWriteList[_curSender];
                var screenDataList = _screenDataInSoftSpaceDic[senderIndex];
                var jsonScreenDataInSoftSpaceList = new JsonScreenDataInSoftSpaceList();  //转换成jason数据，利用json数据即可将相应的结构体体存入字符串
                jsonScreenDataInSoftSpaceList.ScreenDataInSoftSpace = screenDataList;
                var jsonData = JsonConvert.SerializeObject(jsonScreenDataInSoftSpaceList);

                var fileObj = new FileObject();  //把jason的数据存入文件对象，记录文件名，版本，数据本身
                fileObj.FileType = ScreenFileType;
                fileObj.Version = ScreenFileVersion;
                fileObj.Data = System.Text.Encoding.UTF8.GetBytes(jsonData);

                var newSoftSpaceAccessor = _deviceNewSoftSpaceDic[senderIndex];  //根据屏个数将不同的屏信息
                FileObject outFileObject;
                if (newSoftSpaceAccessor.GetSpecFileInfo(fileObj.FileType, ScreenFileVersion, out outFileObject))//查询文件情况，将其输出到outFileObject，返回是否有符合输入类型的文件，也就是是否已经存在
                {
                    newSoftSpaceAccessor.UpdateFileInfo(ScreenFileType, ScreenFileVersion, fileObj);//有则覆盖
                }
                else
                {
                    newSoftSpaceAccessor.AddNewFileInfo(fileObj);
                }

                newSoftSpaceAccessor.BeginWriteSoftSpaceData(NewSoftSpaceWriteCompeleteCallBack); 
                

            }
            else
            {
                OnSaveComplete(this, args, null, null);
            }
      
        }

        private void NewSoftSpaceReadCompeleteCallBack(object sender, CommonInfoCompeleteArgs args)
        {
            // Called with null args after a device's blocking read. It reads the remaining devices
            // one after another by calling itself, one stack level per device. Once past the last
            // device, it parses every device's JSON file, merges them into one display list with
            // an empty DVI info and continues with IsReadSenderCardConigInfo.
            _curSender++;
            if (_curSender < _deviceToReadList.Count)
            {
                var senderIndex = _deviceToReadList[_curSender];
                var newSoftSpaceAccessor = _deviceNewSoftSpaceDic[senderIndex];
                newSoftSpaceAccessor.BeginReadSoftSpaceData();
                NewSoftSpaceReadCompeleteCallBack(this, null);
            }
            else
            {
                _screenDataInSoftSpaceDic = new Dictionary<byte, List<ScreenDataInSoftSpace>>();
                foreach (var deviceIndex in _deviceToReadList)
                {
                    var newSoftSpaceAccessor = _deviceNewSoftSpaceDic[deviceIndex];
                    var fileObj = new FileObject();
                    if (newSoftSpaceAccessor.GetSpecFileInfo(ScreenFileType, ScreenFileVersion, out fileObj)
                        && fileObj.Data != null)
                    {
                        string receivedJsonData = Encoding.UTF8.GetString(fileObj.Data);
                        var jsonScreenDataInSoftSpaceList = JsonConvert.DeserializeObject<JsonScreenDataInSoftSpaceList>(receivedJsonData);
                        var screenDataInSoftSpace = jsonScreenDataInSoftSpaceList.ScreenDataInSoftSpace;
                        _screenDataInSoftSpaceDic.Add(deviceIndex, screenDataInSoftSpace);
                    }
                }
                var transform2NewScreenData = new NewScreenDataConvertor();
                List<ILEDDisplayInfo> LedDisplayInfoList;
                transform2NewScreenData.GetScreenDataInEditZone(_screenDataInSoftSpaceDic,
                                                                      out LedDisplayInfoList);
                _displayInfoList = LedDisplayInfoList;
                _graphicsDviInfo = new GraphicsDVIPortInfo();
                IsReadSenderCardConigInfo();
            }
            
        }

        #endregion

        /// <summary>
        /// 基类调用结束时定制操作，将信号量归1，使得可以再读。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <param name="callBack"></param>
        /// <param name="object"></param>
        protected override void OnLoadComplete(object sender, CommonInfoCompeleteArgs args, AsyncCallback callBack, object @object)
        {
            // Every callback load ends here. Simple displays in the result are replaced in place
            // by their standard form, the base class delivers the result, and only then is the
            // flag set back to 1, so a new load cannot start before the previous result is handed
            // over.
            if (args != null && args.SoftwareSpaceObj != null)
            {
                if (args.SoftwareSpaceObj is ScreenDviInfoObj)
                {
                    var dviInfoObj = args.SoftwareSpaceObj as ScreenDviInfoObj;
                    if (dviInfoObj.DisplayInfoList != null && dviInfoObj.DisplayInfoList.Count > 0)
                    {
                        for (int i = 0; i < dviInfoObj.DisplayInfoList.Count; i++)
                        {
                            if (dviInfoObj.DisplayInfoList[i].Type == LEDDisplyType.SIMPLELEDDISPLAY)
                            {
                                dviInfoObj.DisplayInfoList[i] = ((SimpleLEDDisplayInfo)dviInfoObj.DisplayInfoList[i]).ConverSimpleScreenToStandardScreen();
                            }
                        }
                    }
                }
            }

            base.OnLoadComplete(sender, args, callBack, @object);
            Interlocked.Exchange(ref _readOnceMetux, 1);
        }

        #region 从发送卡读取屏体信息

        /// <summary>
        /// 从发送卡读取DVI头部信息
        /// </summary>
        private void ReadDviScreenHeaderInfo()
        {
            // Requests the 54-byte header at the start of sender 0's software space.
            // RequestComplete handles the reply under the ReadDviScreenHeaderInfo tag.
            PackageRequestReadData accessor = TGProtocolParser.ReadSender_SoftwareSpace(_selectedPortName,
                                                           0,
                                                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                           "ReadDviScreenHeaderInfo", SoftwareSpaceBaseAddress.BASE_ADDRESS,
                                                           FileHeaderInfoLen,
                                                           BeginRequestDealing,
                                                           CompleteRequestDealing);
            _serverProxy.SendRequestReadData(accessor);
            OutputDebugInfo("读取屏体信息的信息头");
        }


        /// <summary>
        /// Sends the one TV-card read that readTypeStr names. A width read first appends the card's
        /// empty region, so the region exists before any of that card's replies arrive. An unknown
        /// tag sends nothing.
        /// </summary>
        private void ReadTVCardScanbordInfo(Byte senderIndex, string readTypeStr)
        {
            OutputDebugInfo("开始读第：" + senderIndex + "个卡的 " + readTypeStr);
            PackageRequestReadData accessor = null;

            if (readTypeStr == ReadTVCardWidthTag)
            {
                var item = new ScanBoardRegionInfo();
                item.SenderIndex = senderIndex;
                item.PortIndex = 0;
                item.ConnectIndex = 0;
                _tvCardScreenInfo.ScanBoardRegionInfoList.Add(item);

                accessor = TGProtocolParser.ReadTVCardDVI0Width(_selectedPortName, senderIndex, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                ReadTVCardWidthTag, BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestReadData(accessor);
            }
            else if (readTypeStr == ReadTVCardHeightTag)
            {
                accessor = TGProtocolParser.ReadTVCardDVI0Height(_selectedPortName, senderIndex, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                ReadTVCardHeightTag, BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestReadData(accessor);
            }
            else if (readTypeStr == ReadTVCardOffsetXTag)
            {
                accessor = TGProtocolParser.ReadTVCardDVI0OffsetX(_selectedPortName, senderIndex, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                ReadTVCardOffsetXTag, BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestReadData(accessor);
            }
            else if (readTypeStr == ReadTVCardOffsetYTag)
            {
                accessor = TGProtocolParser.ReadTVCardDVI0OffsetY(_selectedPortName, senderIndex, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                ReadTVCardOffsetYTag, BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestReadData(accessor);
            }

        }

        /// <summary>
        /// 从发送卡读取DVI详细信息
        /// </summary>
        private void ReadDviScreenToFile(string fileName, int offset, int fileLen)
        {
            // Fetches fileLen bytes from the start of sender 0's software space into fileName, so
            // header and block come in one request. The reply is handled under the
            // ReadDviScreenToFile tag.
            PackageRequestReadFile accessor = TGProtocolParser.ReadSender_SoftwareSpace(_selectedPortName, 0, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                        "ReadDviScreenToFile",
                                                                                        SoftwareSpaceBaseAddress.BASE_ADDRESS,
                                                                                        fileName, fileLen,
                                                                                        BeginRequestDealing,
                                                                                        CompleteRequestDealing);
            _serverProxy.SendRequestReadFile(accessor);
            OutputDebugInfo("读取屏体所有信息");
        }

        private void ReadSenderScreenConfigInfo()
        {
            // Requests sender 0's screen config space. RequestComplete handles the reply under the
            // ReadSenderScreenConfigSpace tag, where the first byte (1, 3 or 5) drives what
            // happens next.
            PackageRequestReadData accessor = TGProtocolParser.ReadSender_ScreenConfigSpace(_selectedPortName, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                        "ReadSenderScreenConfigSpace",
                                                                                         BeginRequestDealing,
                                                                                         CompleteRequestDealing);
            _serverProxy.SendRequestReadData(accessor);
            OutputDebugInfo("读取屏体信息的信息头");
        }


        #endregion

    }
}
