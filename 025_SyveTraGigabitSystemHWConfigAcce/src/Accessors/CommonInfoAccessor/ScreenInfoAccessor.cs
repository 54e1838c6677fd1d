/*
 * Loads LED screen layouts from sender hardware, writes them back, clears them, and reads or
 * writes the same layouts as local files. A hardware load first reads a four-byte tag from a
 * sender and then follows one of several asynchronous chains. These are an old-format
 * header-plus-file read, a read of every device's new software space through
 * NewSoftSpaceBasicAccessor, a screen-config-space read that rebuilds a simple screen from raw
 * bytes, or, for TV cards, a width, height and offset read per card. Replies come into
 * OnReadSpaceTypeCompleted or RequestComplete, which dispatch on the tag or on the request's tag
 * string, and load results are reported through OnLoadComplete, which also releases the
 * single-load flag. _curSender, _displayInfoList and _graphicsDviInfo carry progress and partial
 * results between these callbacks, and the save chain reuses _curSender as its own cursor while it
 * writes one device's JSON file entry after another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using System.IO;
using System.Drawing;
using Nova.Equipment.Protocol.TGProtocol;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    /// <summary>
    /// 从硬件加载屏体信息
    /// </summary>
    public class ScreenInfoAccessor : SoftWareSpaceBaseAccessor
    {
        //屏体信息文件文件头标识信息 1001：原来的DVI文件，1002，>255个扫描板的文件
        public static ushort ScreenDataVer = 1002;//屏体数据版本
        public static ushort DVIDataVer = 1001;
        public static ushort ScrAdjustParamsVer = 1002;       // 盲调版本号

        /// <summary>
        /// 屏体信息头固定长度
        /// </summary>
        public static int FileHeaderInfoLen = 54;//屏体信息头大小

        /// <summary>
        /// 读取软件空间超时文件头标识长度
        /// </summary>
        public static int FileFlagInfoLen = 4;

        /// <summary>
        /// The ASCII tag that RequestComplete compares with the first FileFlagInfoLen bytes of the
        /// header read from the software space; ClearScreenInfo overwrites those bytes with zeros,
        /// after which the compare fails and the load falls back to the screen config space.
        /// </summary>
        public static string FileFlag = "DSCI";

        /// <summary>
        /// Each of these four strings is both the selector passed to ReadTVCardScanbordInfo and the
        /// tag carried back with the request, so RequestComplete can tell which TV-card value a
        /// reply holds and which read to send next; the two uses must stay equal.
        /// </summary>
        private static string ReadTVCardWidthTag = "ReadTVCardWidth";
        private static string ReadTVCardHeightTag = "ReadTVCardHeight";
        private static string ReadTVCardOffsetXTag = "ReadTVCardOffsetX";
        private static string ReadTVCardOffsetYTag = "ReadTVCardOffsetY";
        /// <summary>
        /// 文件类型
        /// </summary>
        public string ScreenFileType = "ScreenDataType";
        /// <summary>
        /// 文件版本号
        /// </summary>
        public string ScreenFileVersion = "1001";

        #region TV_Card

        /// <summary>
        /// Built fresh for each TV-card load; ReadTVCardScanbordInfo appends one
        /// ScanBoardRegionInfo per card, and RequestComplete fills that entry by using the reply's
        /// DesAddr as the list index, which holds because cards are read in order starting from 0.
        /// </summary>
        private ComplexLEDDisplayInfo _tvCardScreenInfo = null;
        #endregion

        /// <summary>
        /// Screen data per device index: filled by NewScreenDataConvertor from the edit-zone
        /// screens when saving, and rebuilt from each device's JSON file entry when loading.
        /// </summary>
        private Dictionary<byte, List<ScreenDataInSoftSpace>> _screenDataInSoftSpaceDic;
        /// <summary>
        /// Cursor shared by the load and save chains: during a load it indexes _deviceToReadList
        /// and is also the sender byte of the type read, during a save it indexes
        /// _deviceToWriteList.
        /// </summary>
        private int _curSender;
        /// <summary>
        /// Partial load result carried between callbacks; the old-format read, the
        /// new-software-space read and the config-space read each replace or extend it before
        /// OnLoadComplete hands it out.
        /// </summary>
        private List<ILEDDisplayInfo> _displayInfoList = new List<ILEDDisplayInfo>();
        private GraphicsDVIPortInfo _graphicsDviInfo = new GraphicsDVIPortInfo();
        /// <summary>
        /// Per-device accessors for the selected port; InitializeParams points this at the
        /// dictionary cached for that port in ComPortDeviceNewSoftSpaceAccessorDic, so accessors
        /// and the data they read survive between calls on this instance.
        /// </summary>
        private Dictionary<byte, NewSoftSpaceBasicAccessor> _deviceNewSoftSpaceDic = new Dictionary<byte, NewSoftSpaceBasicAccessor>();
        /// <summary>
        /// Device indices that get a JSON entry in the current save, taken in the key order of
        /// _screenDataInSoftSpaceDic.
        /// </summary>
        private List<byte> _deviceToWriteList = new List<byte>();
        /// <summary>
        /// Device indices 0 to EquipTypeCount-1 of the port, rebuilt by each InitializeParams call.
        /// </summary>
        private List<byte> _deviceToReadList = new List<byte>();

        #region 构造函数
        /// <summary>
        /// Both constructors only forward to SoftWareSpaceBaseAccessor; this one also passes a
        /// value obtained from the card type through GetHashCode.
        /// </summary>
        public ScreenInfoAccessor(ILCTServerBaseProxy serverProxy,NSCardType nSCardType,string selectedPortName)
            : base(serverProxy,nSCardType.GetHashCode(), selectedPortName)
        {
        }

        public ScreenInfoAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName)
            : base(serverProxy, selectedPortName)
        {
        }
        #endregion

        #region 公有函数
        /// <summary>
        /// Single-load flag changed only through Interlocked.Exchange, so two threads calling
        /// LoadDviScreenInfoFromHW at the same moment cannot both find it free.
        /// </summary>
        private int _readOnceMetux = 1;
        /// <summary>
        /// 从硬件加载屏体信息,如果有多个发送则读取多个发送
        /// </summary>
        /// <param name="callBack">加载完成操作</param>
        /// <returns>请求结果</returns>
        public HWSoftwareSpaceRes LoadDviScreenInfoFromHW(LoadCommonInfoCompeleteCallBack callBack)
        {
            // Checked before the flag is taken, so a missing proxy or port returns NoServerObject
            // without blocking later loads; InitializeParams also rebuilds _deviceToReadList,
            // which the load chains walk.
            if (_serverProxy == null || !InitializeParams(_serverProxy))
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }


            // Only one load may run at a time: 1 means free and 0 means busy. The flag goes back
            // to 1 in OnLoadComplete, so every path of a started load has to end there (an
            // unsupported device frees it at once).
            if (Interlocked.Exchange(ref _readOnceMetux, 0) != 1)
            {
                return HWSoftwareSpaceRes.Busy;
            }

            // Stored in a base-class field that OnLoadComplete reports to; the flag keeps a second
            // load from replacing it before this one reports.
            _loadCompleteCallBack = callBack;

            // A new list, so screens from an earlier load do not leak into this one.
            _displayInfoList = new List<ILEDDisplayInfo>();

            //发送卡型号
            if (CustomTransform.IsSystemController(GetPortModulelID(_serverProxy, _selectedPortName)))
            {
                // System controllers start with the four-byte type read of sender 0;
                // OnReadSpaceTypeCompleted chooses the chain from those bytes.
                _curSender = 0;

                uint addr = 0x05000000;//发送卡型号空间
                // The 32-bit address is split into high and low halves for the request: 0x05000000
                // gives shaddr 0x0500 and slave 0x0000.
                ushort shaddr = (ushort)(addr >> 16);
                ushort slave = (ushort)addr;

                int intToRead = 4;
                
                // This request names OnReadSpaceTypeCompleted as its completion handler instead of
                // the handler pair the other requests use, so its reply goes straight to that
                // method.
                PackageRequestReadData readRequest = new PackageRequestReadData(_selectedPortName, 254,
                    (byte)_curSender, 0, 0, 0, shaddr, slave, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", intToRead, null, OnReadSpaceTypeCompleted);
                _serverProxy.SendRequestReadData(readRequest);

                // OK only means the first request was sent; the outcome arrives later through the
                // callback.
                return HWSoftwareSpaceRes.OK;
            }
            #region TVCARD
            else if (_modelId == (int)NSCardType.NS_T10)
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
                    // The card count is read again in RequestComplete to tell when the last card
                    // is done.
                    int countTVCard = _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
                    SystemLogCtrl.Info("需要读的TVCard的数量为： " + countTVCard);
                    if (countTVCard > 0)
                    {
                        ReadTVCardScanbordInfo(0, ReadTVCardWidthTag);
                    }
                    else
                    {
                        // No cards, or a port absent from the table, end the load at once with
                        // QueryHWFailed; OnLoadComplete also frees the flag.
                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.QueryHWFailed, null), null, null);
                    }
                }
                else
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.QueryHWFailed, null), null, null);
                }
                // Returned even when the load already failed above, because the failure is
                // reported through the callback.
                return HWSoftwareSpaceRes.OK;
            }
            #endregion
            else
            {
                Interlocked.Exchange(ref _readOnceMetux, 1);
                return HWSoftwareSpaceRes.NotSupportDevice;
            }
        }
        /// <summary>
        /// 清除硬件屏体信息
        /// </summary>
        /// <param name="callBack">清除完成动作</param>
        /// <returns>请求结果</returns>
        public HWSoftwareSpaceRes ClearHWScreenInfo(byte senderIndex, ClearCommonInfoCompleteCallBack callBack)
        {
            // Stored before the device check, so it is replaced even when the call returns
            // NotSupportDevice; the result of the clear arrives through RequestComplete under the
            // tag "ClearScreenInfo".
            _clearCompleteCallBack = callBack;
            if (CustomTransform.IsSystemController(GetPortModulelID(_serverProxy, _selectedPortName)))
            {
                if (_serverProxy != null)
                {
                    // Unlike load and save, clearing does not call InitializeParams and does not
                    // take the load flag.
                    ClearScreenInfo(senderIndex);

                    return HWSoftwareSpaceRes.OK;
                }
                else
                {
                    return HWSoftwareSpaceRes.NoServerObject;
                }
            }
            else
            {
                return HWSoftwareSpaceRes.NotSupportDevice;

            }
        }
        /// <summary>
        /// 保存屏体信息到SenderCard
        /// </summary>
        /// <param name="dviInfo">Dvi端口信息</param>
        /// <param name="ledDisplayList">屏体列表</param>
        /// <param name="callBack">保存完成回调函数</param>
        /// <returns>请求结果</returns>
        public HWSoftwareSpaceRes SaveDviScreenInfoToHW(GraphicsDVIPortInfo dviInfo, List<ILEDDisplayInfo> ledDisplayList, SaveCommonInfoCompeleteCallBack callBack)
        {
            //存储屏体信息数据
            _saveCompeleteCallBack = callBack;
            if (_serverProxy != null)
            {
                if (!InitializeParams(_serverProxy))
                {
                    return HWSoftwareSpaceRes.NoServerObject;
                }

                // The flag write to sender 0 goes out before any data; its tag is not one
                // RequestComplete tests, so its reply leads to no further step.
                SetScreenConfigFalg();
                NewScreenDataConvertor dataConvertor = new NewScreenDataConvertor();
                // The convertor groups the screens into per-device lists; only devices that appear
                // as keys get written.
                dataConvertor.GetScreenDataInSoftSpace(ledDisplayList, out _screenDataInSoftSpaceDic);
                _deviceToWriteList.Clear();
                foreach (var deviceIndex in _screenDataInSoftSpaceDic.Keys)
                {
                    _deviceToWriteList.Add(deviceIndex);
                }
                // _curSender now counts written devices; NewSoftSpaceWriteCompeleteCallBack
                // advances it after each device.
                _curSender = 0;
                if (_deviceToWriteList == null || _deviceToWriteList.Count == 0)
                {
                    // Nothing to write: the callback is run asynchronously with Complete through
                    // the delegate's BeginInvoke.
                    callBack.BeginInvoke(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Complete, null), null, null);
                    return HWSoftwareSpaceRes.OK;
                }
                // Only the first device is written here; each later one is started from
                // NewSoftSpaceWriteCompeleteCallBack, which repeats these steps.
                var deviceId = _deviceToWriteList[_curSender];
                var dataInSoftSpaces = _screenDataInSoftSpaceDic[deviceId];
                var jsonScreenData = new JsonScreenDataInSoftSpaceList();
                jsonScreenData.ScreenDataInSoftSpace = dataInSoftSpaces;
                // The stored payload is the UTF-8 JSON of JsonScreenDataInSoftSpaceList;
                // NewSoftSpaceReadCompeleteCallBack reverses both steps and looks the entry up
                // with the same type and version strings.
                var jsonFormatScreenConfig = JsonConvert.SerializeObject(jsonScreenData);
                FileObject file = new FileObject();
                file.FileType = ScreenFileType;
                file.Version = ScreenFileVersion;
                file.Data = System.Text.Encoding.UTF8.GetBytes(jsonFormatScreenConfig);
                // Expects an accessor for this device index; InitializeParams creates one for each
                // index below the port's EquipTypeCount.
                var baseAccessor = _deviceNewSoftSpaceDic[deviceId];
                var fileIfnfo = new FileObject();
                // An entry with the same type and version goes through UpdateFileInfo, otherwise
                // AddNewFileInfo adds one, so a repeated save updates instead of adding.
                if (baseAccessor.GetSpecFileInfo(file.FileType, ScreenFileVersion, out fileIfnfo))
                {
                    baseAccessor.UpdateFileInfo(ScreenFileType, ScreenFileVersion, file);
                }
                else
                {
                    baseAccessor.AddNewFileInfo(file);
                }
                // The write finishes asynchronously in NewSoftSpaceWriteCompeleteCallBack, which
                // either reports a failure or writes the next device.
                baseAccessor.BeginWriteSoftSpaceData(NewSoftSpaceWriteCompeleteCallBack);
                return HWSoftwareSpaceRes.OK;

            }
            else
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }
        }


        /// <summary>
        /// 从文件加载屏体信息
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="ledDisplayInfo">屏体列表</param>
        /// <param name="graphicsDviInfo">Dvi端口信息</param>
        /// <returns>加载结果</returns>
        public bool LoadDviScreenInfoFromFile(string fileName, ref List<ILEDDisplayInfo> ledDisplayInfo, ref GraphicsDVIPortInfo graphicsDviInfo)
        {
            // The parse fills this modulation list, but this overload returns only the screens and
            // the DVI port info.
            List<SenderModulationInfo> modulationInfo = new List<SenderModulationInfo>();
            bool retFlag = LoadDviScreenInfoFromFile(fileName, ref ledDisplayInfo, ref graphicsDviInfo, ref modulationInfo);
            // The four-argument overload has already replaced simple screens; this second pass
            // runs on its result, and a null or empty list comes back as null.
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);
            return retFlag;
        }
        /// <summary>
        /// 将屏体编辑区中的简单屏更换为标准屏
        /// </summary>
        /// <param name="srcScreens"></param>
        private List<ILEDDisplayInfo> ReplaceSimpleScreenToStandardScreen(List<ILEDDisplayInfo> srcScreens)
        {

            // Builds a new list instead of editing the input; entries of other types are added as
            // the same objects. Null and empty input both give null, so callers that need a list
            // must test for null.
            if (srcScreens != null && srcScreens.Count > 0)
            {
                List<ILEDDisplayInfo> results = new List<ILEDDisplayInfo>();
                foreach (var item in srcScreens)
                {
                    if (item.Type == LEDDisplyType.SimpleLEDDispaly)
                    {
                        results.Add(((SimpleLEDDisplayInfo)item).ConverSimpleScreenToStandardScreen());
                    }
                    else
                    {
                        results.Add(item);
                    }
                }

                return results;
            }
            return null;
        }

        public bool LoadDviScreenInfoFromFile(string fileName, ref List<ILEDDisplayInfo> ledDisplayInfo, ref GraphicsDVIPortInfo graphicsDviInfo,
                                              ref List<SenderModulationInfo> modulationInfo)
        {
            // A missing file returns false without touching the ref arguments.
            if (!File.Exists(fileName))
            {
                return false;
            }

            bool retFlag = false;
            FileStream fs = null;
            byte[] array = null;

            ushort fileVer;
            ushort screenDataVer;
            ushort irVers;

            bool retVal = true;
            try
            {
                // The whole file is read into memory in one call; FileShare.Read lets other
                // readers keep it open in the meantime.
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                int index = (int)fs.Length;
                array = new byte[index];
                fs.Read(array, 0, index);
            }
            catch(Exception ex)
            {
                ex.ToString();

                // Any open or read failure returns false; the finally block still closes the
                // stream before the return completes.
                retVal = false;
                OutputDebugInfo("打开文件失败!");
                return false;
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

            if (!retVal)
            {
                string debugInfo = "打开文件失败！";
                OutputDebugInfo(debugInfo);
                return false;
            }
            // ArrayToDviScreenInfo fills the DVI info, screens and modulation list from the raw
            // bytes; the version outputs are not used further here.
            retFlag = SoftWareSpaceAnalyser.ArrayToDviScreenInfo(array, ref graphicsDviInfo, out fileVer, ref ledDisplayInfo, out screenDataVer, ref modulationInfo, out irVers);
            // The replacement runs before the success check, so on failure the caller's list has
            // still been passed through it.
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);
            if (!retFlag)
            {
                string debugInfo = "读取屏体信息失败！";
                OutputDebugInfo(debugInfo);
                return false;
            }

            return true;
        }
        /// <summary>
        ///保存屏体编辑区的信息到文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="dviInfo"></param>
        /// <param name="ledDisplayInfo"></param>
        /// <returns></returns>
        public bool SaveDviScreenInfoToFile(string fileName, GraphicsDVIPortInfo dviInfo, List<ILEDDisplayInfo> ledDisplayInfo)
        {
            // An empty modulation list is written next to the screens.
            List<SenderModulationInfo> modulationInfo = new List<SenderModulationInfo>();
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);
            return SaveDviScreenInfoToFile(fileName, dviInfo, ledDisplayInfo, modulationInfo);
        }
        /// <summary>
        /// 保存屏体编辑区的信息到文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="dviInfo"></param>
        /// <param name="ledDisplayInfo"></param>
        /// <returns></returns>
        private bool SaveDviScreenInfoToFile(string fileName, GraphicsDVIPortInfo dviInfo, List<ILEDDisplayInfo> ledDisplayInfo,
                                            List<SenderModulationInfo> modulationInfo)
        {
            // After replacement an empty screen list becomes null and fails the check below, so a
            // save with no screens logs a message and returns false.
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);

            if (ledDisplayInfo != null && dviInfo != null && modulationInfo != null)
            {
                byte[] array = null;

                // The serializer builds the whole file image first; nothing is written to disk
                // unless that step succeeds.
                bool retVal = SoftWareSpaceAnalyser.DviScreenInfoToArray(dviInfo, ledDisplayInfo, modulationInfo, out array);

                if (retVal)
                {
                    FileStream fs = null;
                    try
                    {
                        // Missing parent folders are created; a bare file name has no folder part
                        // and skips this.
                        string dirName = Path.GetDirectoryName(fileName);
                        if (!string.IsNullOrEmpty(dirName) && !Directory.Exists(dirName))
                        {
                            Directory.CreateDirectory(dirName);
                        }

                        // FileMode.Create truncates an existing file, and FileShare.None keeps
                        // other openers out until the stream is closed.
                        fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                        fs.Write(array, 0, array.Length);
                    }
                    catch (Exception ex)
                    {
                        retVal = false;
                        OutputDebugInfo("写入屏体信息文件失败。" + ex.Message);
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

                if (!retVal)
                {
                    string debugInfo = "屏体信息文件保存失败！";
                    OutputDebugInfo(debugInfo);
                    return false;
                }

                return true;
            }
            else
            {
                string debugInfo = "没有屏信息！";
                OutputDebugInfo(debugInfo);
                return false;
            }
        }
        #endregion

        #region 私有函数

        #region 读写函数

        /// <summary>
        /// 读取DVI屏体头部信息
        /// </summary>
        private void ReadDviScreenHeaderInfo()
        {
            //读DVI信息头
            PackageRequestReadData readData = TGProtocolParser.ReadSender_SoftwareSpace(_selectedPortName, 0,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadDviScreenHeaderInfo",
                      SoftwareSpaceBaseAddress.BASE_ADDRESS, FileHeaderInfoLen, BeginRequestDealing, CompleteRequestDealing);
            // Reads FileHeaderInfoLen bytes at the software-space base; the reply comes to
            // RequestComplete under the tag "ReadDviScreenHeaderInfo", where the flag and the file
            // length are taken from it.
            _serverProxy.SendRequestReadData(readData);

            OutputDebugInfo("读取屏体信息的信息头");
        }
        /// <summary>
        /// 从硬件加载TV Card屏体信息
        /// </summary>
        void ReadTVCardScanbordInfo(byte senderIndex, string readTypeStr)
        {
            // A tag that matches none of the four TV-card strings sends no request.
            OutputDebugInfo("开始读第：" + senderIndex.ToString() + "个卡的 " + readTypeStr);
            PackageRequestReadData readData = null;
            // Only the width step adds a region entry, so it must be the first read for each card;
            // the later steps write into the entry at index senderIndex.
            if (readTypeStr == ReadTVCardWidthTag)
            {
                #region 获取tvCard的Width
                //初始化TVCard信息
                ScanBoardRegionInfo scanBoardRegionInfo = new ScanBoardRegionInfo();
                // Port and connect index stay 0, so each card becomes one region of its own.
                scanBoardRegionInfo.SenderIndex = senderIndex;
                scanBoardRegionInfo.PortIndex = 0;
                scanBoardRegionInfo.ConnectIndex = 0;
                _tvCardScreenInfo.ScanBoardRegionInfoList.Add(scanBoardRegionInfo);

                //启动读取TVCard信息的命令
                readData = TGProtocolParser.ReadTVCardDVI0Width(_selectedPortName, senderIndex,0,0,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadTVCardWidthTag,BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestReadData(readData);
                #endregion
            }
            else if (readTypeStr == ReadTVCardHeightTag)
            {
                #region 获取TVCard的高度
                //启动读取TVCard信息的命令
                readData = TGProtocolParser.ReadTVCardDVI0Height(_selectedPortName, senderIndex,0,0,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadTVCardHeightTag, BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestReadData(readData);
                #endregion
            }
            else if (readTypeStr == ReadTVCardOffsetXTag)
            {
                #region 获取TVCard的偏移X
                //启动读取TVCard信息的命令
                readData = TGProtocolParser.ReadTVCardDVI0OffsetX(_selectedPortName,senderIndex, 0,0,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadTVCardOffsetXTag, BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestReadData(readData);
                #endregion
            }
            else if (readTypeStr == ReadTVCardOffsetYTag)
            {
                //启动读取TVCard信息的命令
                readData = TGProtocolParser.ReadTVCardDVI0OffsetY(_selectedPortName, senderIndex,0,0,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadTVCardOffsetYTag, BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestReadData(readData);
            }

        }
        /// <summary>
        /// 从硬件读取DVI屏体信息到文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="offset"></param>
        /// <param name="fileLen"></param>
        private void ReadDviScreenToFile(string fileName, int offset, int fileLen)
        {
            // Reads fileLen bytes from the software-space base into the named file on disk; the
            // reply comes back tagged "ReadDviScreenToFile" and RequestComplete parses that file.
            PackageRequestReadFile readData = TGProtocolParser.ReadSender_SoftwareSpace(_selectedPortName, 0,
                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadDviScreenToFile",
                    SoftwareSpaceBaseAddress.BASE_ADDRESS, fileName, fileLen, BeginRequestDealing, CompleteRequestDealing);
            _serverProxy.SendRequestReadFile(readData);

            OutputDebugInfo("读取屏体所有信息");
        }

        /// <summary>
        /// 向硬件发送请求，读取屏体信息头
        /// </summary>
        private void ReadSenderScreenConfigInfo()
        {
            // Its reply is parsed in RequestComplete under "ReadSenderScreenConfigSpace" and
            // decides whether the load finishes, moves to the next sender or fails.
            PackageRequestReadData readData = TGProtocolParser.ReadSender_ScreenConfigSpace(_selectedPortName, 0,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSenderScreenConfigSpace",
                      BeginRequestDealing, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(readData);

            OutputDebugInfo("读取屏体信息的信息头");
        }

        /// <summary>
        /// Writes FileFlagInfoLen zero bytes over the start of the given sender's software space;
        /// the header check in RequestComplete then no longer finds FileFlag there.
        /// </summary>
        private void ClearScreenInfo(byte senderIndex)
        {
            //设置flag为0
            PackageRequestWriteData writeData = TGProtocolParser.SetSender_SoftwareSpace(_selectedPortName, senderIndex,
                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ClearScreenInfo", false,
                    SoftwareSpaceBaseAddress.BASE_ADDRESS, FileFlagInfoLen, new byte[4], BeginRequestDealing, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(writeData);

            OutputDebugInfo("清除屏体信息标志！！");
        }
        private void SetScreenConfigFalg()
        {
            // Sent to sender 0 without waiting for its reply; SaveDviScreenInfoToHW calls this
            // before converting the screen data.
            byte[] falg = new byte[] { 85, 0 };
            //通知发送工具，更新配置双口RAM数据
            PackageRequestWriteData writeData1 = TGProtocolParser.SetSender_ScreenConfigFlagSpace(_selectedPortName, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSender_ScreenConfigFlagSpace",
                false, falg, BeginRequestDealing, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(writeData1);
        }

        /// <summary>
        /// 判断是否为水平方向的接口
        /// </summary>
        /// <param name="connectType">接口</param>
        /// <returns></returns>
        private bool IsSelectConnectHorizontal(ScanBoardConnectType connectType)
        {
            // True for the four top-down and down-top tree types; RequestComplete then splits the
            // screen into port bands of whole rows, and otherwise into bands of whole columns.
            bool isHorizontal = false;

            if (connectType == ScanBoardConnectType.Tree_Structure_TopToDown || connectType == ScanBoardConnectType.Tree_Structure_DownToTop ||
                connectType == ScanBoardConnectType.Tree_Structure_TopToDownLeftReverse ||
                connectType == ScanBoardConnectType.Tree_Structure_DownToTopLeftReverse)
            {
                isHorizontal = true;
            }
            return isHorizontal;
        }
        #endregion

        #region socket
        /// <summary>
        /// Cache of per-device accessors keyed by port name; it is an instance field, so the cache
        /// lasts only as long as this accessor object.
        /// </summary>
        Dictionary<string, Dictionary<byte, SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor.NewSoftSpaceBasicAccessor>> ComPortDeviceNewSoftSpaceAccessorDic = new Dictionary<string, Dictionary<byte, SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor.NewSoftSpaceBasicAccessor>>();
        /// <summary>
        /// Returns false only when the selected port is not in the equipment table. Otherwise it
        /// selects or creates this port's accessor dictionary, lists device indices 0 to
        /// EquipTypeCount-1 for reading, adds an accessor for each index that lacks one and points
        /// every cached accessor at the given proxy. Example: with EquipTypeCount 3 the read list
        /// becomes 0, 1, 2.
        /// </summary>
        private bool InitializeParams(ILCTServerBaseProxy serverProxy)
        {
            if (!serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                return false;
            }
            //初始化新软件空间访问器
            if (ComPortDeviceNewSoftSpaceAccessorDic.ContainsKey(_selectedPortName))
            {
                _deviceNewSoftSpaceDic = ComPortDeviceNewSoftSpaceAccessorDic[_selectedPortName];
            }
            else
            {
                _deviceNewSoftSpaceDic = new Dictionary<byte, NewSoftSpaceBasicAccessor>();
                ComPortDeviceNewSoftSpaceAccessorDic.Add(_selectedPortName, _deviceNewSoftSpaceDic);
            }
            var deviceCount = serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
            _deviceToReadList.Clear();

            for (byte i = 0; i < deviceCount; i++)
            {
                _deviceToReadList.Add(i);
            }
            for (byte i = 0; i < deviceCount; i++)
            {
                if (!_deviceNewSoftSpaceDic.ContainsKey(i))
                {
                    DeviceBaseInfo device = new DeviceBaseInfo(_selectedPortName, i);
                    _deviceNewSoftSpaceDic.Add(i, new NewSoftSpaceBasicAccessor(serverProxy, device));
                }
            }

            // Cached accessors can hold a proxy from an earlier call, so each one is given the
            // current proxy.
            foreach (var deviceIndex in _deviceNewSoftSpaceDic.Keys)
            {
                _deviceNewSoftSpaceDic[deviceIndex].ServerProxy = serverProxy;
            }
            return true;
        }


        /// <summary>
        /// Handles one sender's four-byte type read and starts the matching chain. "DSCI" leads to
        /// the old header and file read, "NSSD" to reading each device's new software space, "CABS"
        /// to BeginReadSoftSpaceIrScreenData on the accessor, four zero bytes to the screen config
        /// space, and any other tag ends the load with Exception.
        /// </summary>
        private void OnReadSpaceTypeCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase readRequest = e.Request;
            if (readRequest == null)
            {
                SystemLogCtrl.Error("OnReadSpaceTypeCompleted readRequest is null.");
                return;
            }

            // A failed read ends the load with WriteHWFailed, which also frees the load flag.
            if (!CheckPackageResult(readRequest))
            {
                OutputDebugInfo("从硬件读取软件空间类型失败");
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.WriteHWFailed, null), null, null);
                return;
            }

            PackageRequestReadData dataReqMessage = readRequest as PackageRequestReadData;
            // Fewer than four bytes cannot hold a tag, so the load ends with LackOfData.
            if (dataReqMessage.Data == null || dataReqMessage.Data.Length < 4)
            {
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.LackOfData, null), null, null);
                SystemLogCtrl.Info("从硬件读回的软件空间标识长度小于4！");
                return;
            }

            byte[] typeInfo = new byte[4];
            Array.Copy(dataReqMessage.Data, typeInfo, 4);

            // Compared as UTF-8 text; the zero case is tested on the raw bytes further down
            // because four zero bytes decode to four NUL characters, not to an empty string.
            string typeStr = System.Text.Encoding.UTF8.GetString(typeInfo);

            if ("DSCI" == typeStr)
            {
                ReadDviScreenHeaderInfo();
            }
            else if ("NSSD" == typeStr)
            {
                //从硬件获取条目
                var deviceId = _deviceToReadList[_curSender];

                // The space is read with blocking requests, whose replies come on the thread this
                // handler runs on; so the read and the step after it run on a pool thread.
                ThreadPool.QueueUserWorkItem(o =>
                {
                    try
                    {
                        // deviceId was taken before the work item was queued and is the sender
                        // whose tag was just read; the chain reads from that device onward.
                        this._deviceNewSoftSpaceDic[deviceId].BeginReadSoftSpaceData();
                        // Called with null args, which that callback ignores; it advances through
                        // the remaining devices by itself.
                        NewSoftSpaceReadCompeleteCallBack(this, null);
                    }
                    catch (Exception ex)
                    {
                        OutputDebugInfo("屏体解析异常:" + ex.Message + ":" + ex.StackTrace);
                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.QueryHWFailed, null), null, null);
                    }
                });
            }
            else if ("CABS" == typeStr)
            {
                var deviceId = _deviceToReadList[_curSender];

                this._deviceNewSoftSpaceDic[deviceId].BeginReadSoftSpaceIrScreenData();
            }
            else if (typeInfo[0] == 0 && typeInfo[1] == 0 && typeInfo[2] == 0 && typeInfo[3] == 0)
            {
                // An all-zero tag skips both software-space formats and goes straight to the
                // screen config space.
                ReadSenderScreenConfigInfo();
            }
            else
            {
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Exception, null), null, null);
            }
        }
        private void ReadNextSenderSoftSpace()
        {
            // Repeats the type read of LoadDviScreenInfoFromHW for the sender at _curSender, which
            // the caller has already advanced; once past the last device it sends nothing.
            if (_curSender < _deviceToReadList.Count)
            {
                uint addr = 0x05000000;//发送卡型号空间
                ushort shaddr = (ushort)(addr >> 16);
                ushort slave = (ushort)addr;
                int intToRead = 4;

                PackageRequestReadData readRequest = new PackageRequestReadData(_selectedPortName, 254,
                    (byte)_curSender, 0, 0, 0, shaddr, slave, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", intToRead, null, OnReadSpaceTypeCompleted);
                _serverProxy.SendRequestReadData(readRequest);
            }
        }
        /// <summary>
        /// 检查数据包请求结果
        /// </summary>
        /// <param name="Request">请求数据包</param>
        /// <returns>检查结果</returns>
        private bool CheckPackageResult(PackageBase Request)
        {
            // A request counts as good only when the device ack, the communication result and the
            // package result are all OK.
            if (Request.AckCode != (byte)AckResults.OK || Request.CommResult != CommResults.OK || Request.PackResult != PackageResults.ok)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 请求完成动作
        /// </summary>
        /// <param name="packageRes">处理结果</param>
        /// <param name="comRes">通讯结果</param>
        /// <param name="ackType">设备应答</param>
        /// <param name="strTag">Tag</param>
        /// <param name="request">请求Request</param>
        protected override void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // Dispatches on the tag string each request was built with; any exception while
            // handling a reply ends the load with QueryHWFailed.
            try
            {
                if (ackType != AckResults.OK || comRes != CommResults.OK || packageRes != PackageResults.ok)
                {
                    //读屏体信息头失败，尝试读屏体配置信息
                    if (strTag == "ReadDviScreenHeaderInfo"
                        || strTag == "ReadDviScreenToFile")
                    {
                        // A failed old-format header or file read is not fatal: the load moves on
                        // to the screen config space, or for STARPLUS_160 completes with what was
                        // already collected.
                        IsReadSenderCardConigInfo();
                        return;
                    }
                    else if (strTag == "ReadSenderScreenConfigSpace") //新旧两个软件空间都读完,如果读屏体配置信息，失败则直接显示两个软件空间的屏体
                    {
                        OutputDebugInfo("读取屏体信息失败：" + strTag);
                        //保护措施 如果读新软件空间屏体信息有误 但读旧的有，则显示旧的
                        if (_displayInfoList != null && _displayInfoList.Count > 0)
                        {
                            OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Complete,
                            new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                        }
                        else
                        {
                            OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.WriteHWFailed, null), null, null);
                        }
                        return;

                    }
                    else if (strTag == "ClearScreenInfo")
                    {
                        OutputDebugInfo("清除屏体信息标志失败！" + strTag);

                        OnClearComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.WriteHWFailed, null), null, null);

                        return;
                    }
                    else if (strTag == ConstValue.SAVE_DVISCREENINFO_TAG)
                    {
                        // A failed reply with the save tag reports WriteHWFailed through the save
                        // callback, not the load callback.
                        OnSaveComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.WriteHWFailed, null), null, null);
                    }
                    #region TVCARD
                    else if (strTag == ReadTVCardWidthTag || strTag == ReadTVCardHeightTag
                        || strTag == ReadTVCardOffsetXTag || strTag == ReadTVCardOffsetYTag)
                    {
                        OutputDebugInfo("读TVCard的OffsetX失败!" + "ackType :" + ackType.ToString()
                           + ",comRes:" + comRes.ToString() + ",packageRes:" + packageRes.ToString());

                        // A failure on any of the four TV-card reads ends the whole TV-card load;
                        // regions read from earlier cards are not handed out.
                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.WriteHWFailed, null), null, null);
                        return;
                    }
                    #endregion
                }
                else
                {
                    if (strTag == "ReadDviScreenHeaderInfo")
                    {
                        byte[] headerInfo;

                        // A header that does not parse, or whose first four bytes are not FileFlag
                        // in ASCII, sends the load on to the config space, as a failed read does.
                        if (!TGProtocolParser.ParseSender_SoftwareSpace(request as PackageRequestReadData, out headerInfo) || headerInfo == null)
                        {
                            IsReadSenderCardConigInfo();
                            return;
                        }

                        byte[] falgRead = new byte[FileFlagInfoLen];
                        Array.Copy(headerInfo, 0, falgRead, 0, falgRead.Length);

                        if (Encoding.ASCII.GetString(falgRead) != FileFlag)
                        {
                            IsReadSenderCardConigInfo();
                            return;
                        }
                        //读DVI信息
                        int fileLen = (headerInfo[9] << 24);
                        // fileLen is the sum of three little-endian header fields plus the header
                        // itself: a 32-bit value at bytes 6-9, another at 10-13 and a 16-bit one
                        // at 14-15. Example: 00 10 00 00 (4096), 00 02 00 00 (512) and 10 00 (16)
                        // give 4096 + 512 + 16 + 54 = 4678.
                        fileLen += (headerInfo[8] << 16);
                        fileLen += (headerInfo[7] << 8);
                        fileLen += headerInfo[6];
                        fileLen += (headerInfo[13] << 24);
                        fileLen += (headerInfo[12] << 16);
                        fileLen += (headerInfo[11] << 8);
                        fileLen += headerInfo[10];
                        fileLen += (headerInfo[15] << 8);
                        fileLen += headerInfo[14];
                        fileLen += FileHeaderInfoLen;

                        Guid guid = System.Guid.NewGuid();
                        // A fresh GUID gives each read its own temp file, so repeated loads never
                        // share one.
                        string fileName = ConstValue.TEMP_FOLDER + guid.ToString() + ".dsi";
                        ReadDviScreenToFile(fileName, 0, fileLen);
                    }
                    else if (strTag == "ReadDviScreenToFile")
                    {
                        OutputDebugInfo("读取屏体所有信息完成！");

                        string fileName = "";
                        byte[] array = null;

                        // The parser returns the name of the file the data was written to; a
                        // missing or empty name sends the load on to the config space.
                        if (!TGProtocolParser.ParseSender_SoftwareSpace(request as PackageRequestReadFile, out fileName) || fileName == null || fileName == string.Empty)
                        {
                            IsReadSenderCardConigInfo();
                            return;
                        }

                        FileStream fs = null;
                        try
                        {
                            fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                            array = new byte[fs.Length];
                            fs.Read(array, 0, array.Length);
                            fs.Close();
                            fs.Dispose();

                            // The half-second pause falls between closing the stream and deleting
                            // the file; a failed delete lands in the catch and, like a failed
                            // read, moves on to the config space.
                            System.Threading.Thread.Sleep(500);
                            File.Delete(fileName);
                        }
                        catch(Exception ex)
                        {
                            ex.ToString();
                            if (fs != null)
                            {
                                fs.Close();
                                fs.Dispose();
                            }

                            IsReadSenderCardConigInfo();
                            return;
                        }

                        ushort fileVer;
                        ushort screenDataVer;

                        // On success the old-format screens and DVI info are now held in
                        // _displayInfoList and _graphicsDviInfo.
                        if (!SoftWareSpaceAnalyser.ArrayToDviScreenInfo(array, ref _graphicsDviInfo, out fileVer, ref _displayInfoList, out screenDataVer))
                        {
                            IsReadSenderCardConigInfo();
                            return;
                        }

                        // Both outcomes go to the same next step: the config space is read as
                        // well, and for STARPLUS_160 the load completes with the screens parsed
                        // here.
                        IsReadSenderCardConigInfo();
                    }
                    else if (strTag == "ReadSenderScreenConfigSpace")
                    {
                        byte[] screenConfigInfo;

                        //如果读取硬件屏体失败则反馈两个软件空间各有的屏体信息
                        if (!TGProtocolParser.ParseSender_ScreenConfigSpace(request as PackageRequestReadData, out screenConfigInfo) || screenConfigInfo == null)
                        {
                            // Screens already found in a software space are returned even though
                            // the config reply did not parse.
                            if (_displayInfoList != null && _displayInfoList.Count > 0)
                            {
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Complete,
                                new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                                return;
                            }
                            else
                            {
                                //如果当前发送卡的index小于发送卡总的数量的话， 继续读取，否则反馈错误信息
                                if (_curSender + 1 < _deviceToReadList.Count)
                                {
                                    _curSender++;
                                    ReadNextSenderSoftSpace();
                                    return;
                                }
                                else
                                {
                                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.QueryHWFailed, null), null, null);
                                    return;
                                }
                            }                           
                        }

                        // Byte 0 selects the record kind; an empty buffer or an unknown kind falls
                        // through to the next-sender step below.
                        if (screenConfigInfo != null && screenConfigInfo.Length != 0)
                        {
                            // SccsCommon rebuilds one simple screen from raw bytes and replaces
                            // any screens already collected. Little-endian layout: width at bytes
                            // 2-3, height at 4-5, X at 6-7, Y at 8-9, row count at 10, column
                            // count at 11, connect type at 12, port width at 13-14.
                            if (screenConfigInfo[0] == (byte)ScreenConfigStatus.SccsCommon)
                            {
                                if (_displayInfoList == null)
                                {
                                    _displayInfoList = new List<ILEDDisplayInfo>();
                                }
                                _displayInfoList.Clear();

                                VirtualModeType retVirtualmode = VirtualModeType.General;

                                ushort width = (ushort)(screenConfigInfo[2] + (screenConfigInfo[3] << 8));
                                ushort height = (ushort)(screenConfigInfo[4] + (screenConfigInfo[5] << 8));
                                byte tt = 0;
                                byte ww = 0;
                                byte hh = 0;
                                ushort colCount = screenConfigInfo[11];
                                ushort rowCount = screenConfigInfo[10];
                                ushort X = (ushort)(screenConfigInfo[6] + (screenConfigInfo[7] << 8));
                                ushort Y = (ushort)(screenConfigInfo[8] + (screenConfigInfo[9] << 8));
                                List<SimpleLEDDisplayInfo.PortScanBoardInfo> portScanBoardInfo = new List<SimpleLEDDisplayInfo.PortScanBoardInfo>();
                                int portWidth = screenConfigInfo[13] + (screenConfigInfo[14] << 8);
                                // A zero port width, row count or column count cannot be divided
                                // into ports, so the load fails with QueryHWFailed before any
                                // division happens.
                                if (portWidth <= 0 || colCount <= 0 || rowCount <= 0)
                                {
                                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.QueryHWFailed, null), null, null);
                                    return;
                                }
                                // Despite the name, totalWidth is the number of scan boards, rows
                                // times columns. Example: 5 rows, 6 columns and port width 12 give
                                // 30 boards, portCount 2 and remainWidth 6, so a third port takes
                                // the last 6 boards.
                                int totalWidth = rowCount * colCount;
                                int portCount = totalWidth / portWidth;
                                int remainWidth = totalWidth % portWidth;

                                // Byte 12 picks the wiring: even values 0 to 6 give the four
                                // horizontal types, and every other value gives a vertical one.
                                ScanBoardConnectType connectType = GetScanBoardConnectType(screenConfigInfo[12]);
                                // Each port must cover whole rows in the horizontal case or whole
                                // columns in the vertical one, otherwise the layout is rejected
                                // with Exception. Example: 6 columns with port width 12 pass, port
                                // width 10 fails.
                                if (IsSelectConnectHorizontal(connectType))
                                {
                                    if (portWidth % colCount != 0)//检测异常屏体
                                    {
                                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Exception, null), null, null);
                                        return;
                                    }
                                }
                                else
                                {
                                    if (portWidth % rowCount != 0)
                                    {
                                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Exception, null), null, null);
                                        return;
                                    }
                                }
                                if (IsSelectConnectHorizontal(connectType))//水平方向的接口
                                {

                                    // Horizontal case: every port spans all columns and
                                    // portWidth/colCount rows, and ww is 1 while hh counts the
                                    // ports.
                                    ww = 1;
                                    hh = (byte)portCount;
                                    for (int index = 0; index < portCount; index++)
                                    {
                                        SimpleLEDDisplayInfo.PortScanBoardInfo temp =
                                             new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                        temp.ConnectType = connectType;
                                        temp.PortIndex = (byte)index;
                                        temp.ScanBdBegColNo = 0;
                                        temp.ScanBdEndColNo = colCount;
                                        // Down-top types number ports upward from row 0; top-down
                                        // types count from the far end and add the remainder rows,
                                        // leaving the first rows for the extra port. Example, 5
                                        // rows, 6 columns, port width 12: DownToTop gives rows 0-2
                                        // and 2-4 with the extra at 4-5; TopToDown gives 3-5 and
                                        // 1-3 with the extra at 0-1.
                                        if (connectType == ScanBoardConnectType.Tree_Structure_DownToTop
                                          || connectType == ScanBoardConnectType.Tree_Structure_DownToTopLeftReverse)
                                        {
                                            temp.ScanBdBegRowNo = (ushort)((index * portWidth) / colCount);
                                        }
                                        else if (connectType == ScanBoardConnectType.Tree_Structure_TopToDown
                                                    || connectType == ScanBoardConnectType.Tree_Structure_TopToDownLeftReverse)
                                        {
                                            temp.ScanBdBegRowNo = (ushort)(((portCount - 1 - index) * portWidth) / colCount
                                                                        + remainWidth / colCount);
                                        }
                                        temp.ScanBdEndRowNo = (ushort)(temp.ScanBdBegRowNo + portWidth / colCount);
                                        portScanBoardInfo.Add(temp);
                                    }
                                    // A partial port for the leftover boards is appended as port
                                    // index portCount and counted in hh.
                                    if (remainWidth != 0)
                                    {
                                        hh = (byte)(hh + 1);
                                        SimpleLEDDisplayInfo.PortScanBoardInfo remainTemp =
                                            new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                        remainTemp.ConnectType = connectType;
                                        remainTemp.PortIndex = (byte)portCount;
                                        remainTemp.ScanBdBegColNo = 0;
                                        remainTemp.ScanBdEndColNo = colCount;
                                        if (connectType == ScanBoardConnectType.Tree_Structure_DownToTop
                                          || connectType == ScanBoardConnectType.Tree_Structure_DownToTopLeftReverse)
                                        {
                                            remainTemp.ScanBdBegRowNo = (ushort)((portCount * portWidth) / colCount);
                                        }
                                        else if (connectType == ScanBoardConnectType.Tree_Structure_TopToDown
                                                    || connectType == ScanBoardConnectType.Tree_Structure_TopToDownLeftReverse)
                                        {
                                            remainTemp.ScanBdBegRowNo = 0;
                                        }
                                        remainTemp.ScanBdEndRowNo = (ushort)(remainTemp.ScanBdBegRowNo + remainWidth / colCount);
                                        portScanBoardInfo.Add(remainTemp);
                                    }
                                }
                                else
                                {
                                    // Vertical case: every port spans all rows and
                                    // portWidth/rowCount columns, and ww counts the ports.
                                    // Example, 4 rows, 6 columns, port width 8: 24 boards and 3
                                    // ports; LeftToRight gives columns 0-2, 2-4 and 4-6,
                                    // TopToDownLeftMove gives 4-6, 2-4 and 0-2.
                                    ww = (byte)portCount;
                                    hh = 1;
                                    for (int index = 0; index < portCount; index++)
                                    {

                                        SimpleLEDDisplayInfo.PortScanBoardInfo temp =
                                            new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                        temp.ConnectType = connectType;
                                        temp.PortIndex = (byte)index;

                                        temp.ScanBdBegRowNo = 0;
                                        temp.ScanBdEndRowNo = rowCount;
                                        // LeftToRight and RightToLeft both number ports from
                                        // column 0; the two LeftMove types count from the far end
                                        // and leave the first columns for the extra port.
                                        if (connectType == ScanBoardConnectType.Tree_Structure_LeftToRight
                                            || connectType == ScanBoardConnectType.Tree_Structure_RightToLeft)
                                        {
                                            temp.ScanBdBegColNo = (ushort)((index * portWidth) / rowCount);
                                        }
                                        else if (connectType == ScanBoardConnectType.Tree_Structure_TopToDownLeftMove
                                                    || connectType == ScanBoardConnectType.Tree_Structure_DownToTopLeftMove)
                                        {
                                            temp.ScanBdBegColNo = (ushort)(((portCount - 1 - index) * portWidth) / rowCount
                                                                        + remainWidth / rowCount);
                                        }

                                        temp.ScanBdEndColNo = (ushort)(temp.ScanBdBegColNo + portWidth / rowCount);

                                        portScanBoardInfo.Add(temp);
                                    }
                                    if (remainWidth != 0)
                                    {
                                        ww = (byte)(ww + 1);
                                        SimpleLEDDisplayInfo.PortScanBoardInfo remainTemp =
                                            new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                        remainTemp.ConnectType = connectType;
                                        remainTemp.PortIndex = (byte)portCount;
                                        remainTemp.ScanBdBegRowNo = 0;
                                        remainTemp.ScanBdEndRowNo = rowCount;
                                        if (connectType == ScanBoardConnectType.Tree_Structure_LeftToRight
                                          || connectType == ScanBoardConnectType.Tree_Structure_RightToLeft)
                                        {
                                            remainTemp.ScanBdBegColNo = (ushort)((portCount * portWidth) / rowCount);
                                        }
                                        else if (connectType == ScanBoardConnectType.Tree_Structure_TopToDownLeftMove
                                                    || connectType == ScanBoardConnectType.Tree_Structure_DownToTopLeftMove)
                                        {
                                            remainTemp.ScanBdBegColNo = 0;
                                        }
                                        remainTemp.ScanBdEndColNo = (ushort)(remainTemp.ScanBdBegColNo + remainWidth / rowCount);
                                        portScanBoardInfo.Add(remainTemp);
                                    }
                                }

                                // tt stays 0 and the virtual mode is General; the screen is
                                // converted to a standard screen before it is stored.
                                SimpleLEDDisplayInfo displayInfo = new SimpleLEDDisplayInfo(X,
                                  Y,
                                   colCount,
                                   rowCount,
                                   ww,
                                   hh,
                                   tt,
                                   width,
                                   height,
                                   retVirtualmode,
                                   portScanBoardInfo);
                                _displayInfoList.Add(displayInfo.ConverSimpleScreenToStandardScreen());
                            }
                            else if (screenConfigInfo[0] == (byte)ScreenConfigStatus.ScreenAreaMove)
                            {
                                // ScreenAreaMove: bytes 2-3 and 4-5 form a little-endian position
                                // that is applied to the first collected screen only; with no
                                // screen collected it has no effect.
                                int addX = (screenConfigInfo[3] << 8) + screenConfigInfo[2];
                                int addY = (screenConfigInfo[5] << 8) + screenConfigInfo[4];

                                if (_displayInfoList != null && _displayInfoList.Count > 0)
                                {
                                    _displayInfoList[0].SetScreenPosition(new System.Drawing.Point(addX, addY));
                                }
                            }
                            else if (screenConfigInfo[0] == (byte)ScreenConfigStatus.ScreenFinished)
                            {
                                // ScreenFinished ends the load at once, without reading further
                                // senders.
                                if (_displayInfoList != null && _displayInfoList.Count > 0)
                                {
                                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Complete,
                                                                        new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                                }
                                else
                                {
                                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.QueryHWFailed, null), null, null);
                                }
                                return;
                            }
                        }
                        //如果当前发送卡的index小于发送卡总的数量的话， 继续读取，否则反馈错误信息
                        if (_curSender + 1 < _deviceToReadList.Count)
                        {
                            _curSender++;
                            ReadNextSenderSoftSpace();
                        }
                        else
                        {
                            // After the last sender the load completes with whatever was
                            // collected, which can be an empty list.
                            OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Complete,
                            new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                        }
                    }
                    else if (strTag == ConstValue.SAVE_DVISCREENINFO_TAG)
                    {
                        // A successful reply with the save tag reports Complete through the save
                        // callback.
                        OnSaveComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Complete, null), null, null);
                    }
                    else if (strTag == "ClearScreenInfo")
                    {
                        OnClearComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Complete, null), null, null);
                    }
                    #region TVCARD
                    else if (strTag == ReadTVCardWidthTag || strTag == ReadTVCardHeightTag
                        || strTag == ReadTVCardOffsetXTag || strTag == ReadTVCardOffsetYTag)
                    {
                        // Each successful step stores its value in the region at index DesAddr and
                        // sends the next read for the same card; a parse failure ends the load
                        // with LackOfData.
                        if (strTag == ReadTVCardWidthTag)
                        {
                            int width = 0;
                            if (TGProtocolParser.ParseTVCardDVI0Width(request as PackageRequestReadData, out width))
                            {
                                OutputDebugInfo("解析到的TVCard的宽度为：" + width.ToString() + "开始读TVCard高度");
                                _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].Width = (ushort)width;
                                ReadTVCardScanbordInfo(request.DesAddr, ReadTVCardHeightTag);
                            }
                            else
                            {
                                OutputDebugInfo("解析到的TVCard的宽度失败!");
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.LackOfData, null), null, null);
                            }
                        }
                        else if (strTag == ReadTVCardHeightTag)
                        {
                            int height = 0;
                            if (TGProtocolParser.ParseTVCardDVI0Height(request as PackageRequestReadData, out height))
                            {
                                OutputDebugInfo("解析到的TVCard的高度为：" + height.ToString() + "开始读TVCardOffsetX");
                                _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].Height = (ushort)height;
                                ReadTVCardScanbordInfo(request.DesAddr, ReadTVCardOffsetXTag);
                            }
                            else
                            {
                                OutputDebugInfo("解析到的TVCard的高度失败!");
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.LackOfData, null), null, null);
                            }

                        }
                        else if (strTag == ReadTVCardOffsetXTag)
                        {
                            int x = 0;
                            if (TGProtocolParser.ParseTVCardDVI0OffsetX(request as PackageRequestReadData, out x))
                            {
                                OutputDebugInfo("解析到的TVCard的OffsetX为：" + x.ToString() + "开始读TVCardOffsetY");
                                _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].X = (ushort)x;
                                // Both the absolute and the in-port X get the same offset, as do Y
                                // and YInPort in the next step.
                                _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].XInPort = (ushort)x;
                                ReadTVCardScanbordInfo(request.DesAddr, ReadTVCardOffsetYTag);
                            }
                            else
                            {
                                OutputDebugInfo("解析到的TVCard的OffsetX失败!");
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.LackOfData, null), null, null);
                            }

                        }
                        else if (strTag == ReadTVCardOffsetYTag)
                        {
                            int y = 0;

                            if (TGProtocolParser.ParseTVCardDVI0OffsetY(request as PackageRequestReadData, out y))
                            {
                                _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].Y = (ushort)y;
                                _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].YInPort = (ushort)y;

                                if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                                {
                                    // Stop test: with EquipTypeCount 3, cards 0 and 1 go on to the
                                    // next card's width read, and card 2 finishes the load.
                                    if (request.DesAddr < _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount - 1)
                                    {
                                        OutputDebugInfo("解析到的TVCard的OffsetY为：" + y.ToString() + "开始读下一个TVCard卡的Width");
                                        ReadTVCardScanbordInfo((byte)(request.DesAddr + 1), ReadTVCardWidthTag);
                                    }
                                    else
                                    {
                                        OutputDebugInfo("解析到的TVCard的OffsetY为：" + y.ToString() + "结束读TVCard");
                                        // The result is a single ComplexLEDDisplayInfo holding one
                                        // region per card.
                                        _displayInfoList = new List<ILEDDisplayInfo>();
                                        _displayInfoList.Add(_tvCardScreenInfo);

                                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Complete,
                                       new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                                    }

                                }


                            }
                            else
                            {
                                OutputDebugInfo("解析到的TVCard的OffsetY失败!");
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.LackOfData, null), null, null);
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception e)
            {
                OutputDebugInfo("屏体解析异常:" + e.Message + ":" + e.StackTrace);
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.QueryHWFailed, null), null, null);
            }
        }
        /// <summary>
        /// 当读屏体配置信息失败后进行判断：如果型号是星光系列，则将新，旧软空中屏体的array填入到里面展示返回
        /// </summary>
        private void IsReadSenderCardConigInfo()
        {

            // Every model other than STARPLUS_160 reads the screen config space next; STARPLUS_160
            // completes with the screens and DVI info already collected, even if there are none.
            if (_modelId != (int)NSCardType.STARPLUS_160)
            {
                ReadSenderScreenConfigInfo();
                return;
            }
            OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Complete,
                                        new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
            return;
        }


        /// <summary>
        /// 获取当前选中的连接库的类型
        /// </summary>
        /// <returns></returns>
        private ScanBoardConnectType GetScanBoardConnectType(byte selstVaslue)
        {
            // Even values 0 to 6 map to the four horizontal types and odd values to the vertical
            // ones; every value from 7 up falls to DownToTopLeftMove, so no byte is rejected.
            if (selstVaslue == 0)
            {
                return ScanBoardConnectType.Tree_Structure_DownToTop;
            }
            else if (selstVaslue == 1)
            {
                return ScanBoardConnectType.Tree_Structure_LeftToRight;
            }
            else if (selstVaslue == 2)
            {
                return ScanBoardConnectType.Tree_Structure_DownToTopLeftReverse;
            }
            else if (selstVaslue == 3)
            {
                return ScanBoardConnectType.Tree_Structure_TopToDownLeftMove;
            }
            else if (selstVaslue == 4)
            {
                return ScanBoardConnectType.Tree_Structure_TopToDown;
            }
            else if (selstVaslue == 5)
            {
                return ScanBoardConnectType.Tree_Structure_RightToLeft;
            }
            else if (selstVaslue == 6)
            {
                return ScanBoardConnectType.Tree_Structure_TopToDownLeftReverse;
            }
            else 
            {
                return ScanBoardConnectType.Tree_Structure_DownToTopLeftMove;
            }

        }
        #endregion

        #region 新增函数

        private void NewSoftSpaceWriteCompeleteCallBack(object sender, CommonInfoCompeleteArgs args)
        {
            // A failed device stops the chain: its args go straight to the save callback and later
            // devices are not written.
            if (args.Result != CommonInfoCompeleteResult.Complete)
            {
                OnSaveComplete(this, args, null, null);
                return;
            }
            // Advances to the next device; the steps below repeat the first write made in
            // SaveDviScreenInfoToHW.
            _curSender++;
            if (_curSender < _deviceToWriteList.Count)
            {
                var deviceId = _deviceToWriteList[_curSender];
                var dataInSoftSpaces = _screenDataInSoftSpaceDic[deviceId];
                var jsonScreenData = new JsonScreenDataInSoftSpaceList();
                jsonScreenData.ScreenDataInSoftSpace = dataInSoftSpaces;
                var jsonFormatScreenConfig = JsonConvert.SerializeObject(jsonScreenData);
                FileObject file = new FileObject();
                file.FileType = ScreenFileType;
                file.Version = ScreenFileVersion;
                file.Data = System.Text.Encoding.UTF8.GetBytes(jsonFormatScreenConfig);
                var baseAccessor = _deviceNewSoftSpaceDic[deviceId];
                var fileIfnfo = new FileObject();
                if (baseAccessor.GetSpecFileInfo(file.FileType, ScreenFileVersion, out fileIfnfo))
                {
                    baseAccessor.UpdateFileInfo(ScreenFileType, ScreenFileVersion, file);
                }
                else
                {
                    baseAccessor.AddNewFileInfo(file);
                }
                baseAccessor.BeginWriteSoftSpaceData(NewSoftSpaceWriteCompeleteCallBack);
            }
            else
            {
                // After the last device the save reports the Complete args of that last write.
                OnSaveComplete(this, args, null, null);
            }
            
        }

        void NewSoftSpaceReadCompeleteCallBack(object sender, CommonInfoCompeleteArgs args)
        {
            // Runs on the pool thread started in OnReadSpaceTypeCompleted and walks the devices by
            // recursion: each call advances _curSender, reads that device and calls itself, so the
            // depth equals the number of devices left. args is not used.
            _curSender++;
            if (_curSender < _deviceToReadList.Count)
            {
                var deviceId = _deviceToReadList[_curSender];

                _deviceNewSoftSpaceDic[deviceId].BeginReadSoftSpaceData();
                NewSoftSpaceReadCompeleteCallBack(this, null);
            }
            else
            {
                // After the last device each accessor is asked for the screen file entry; devices
                // without one, or whose entry has no data, are left out of the dictionary.
                _screenDataInSoftSpaceDic = new Dictionary<byte, List<ScreenDataInSoftSpace>>();
                foreach (var deviceIndex in _deviceToReadList)
                {
                    var baseAccessor = _deviceNewSoftSpaceDic[deviceIndex];
                    var fileInfo = new FileObject();
                    if (baseAccessor.GetSpecFileInfo(ScreenFileType, ScreenFileVersion, out fileInfo))
                    {
                        if (fileInfo.Data != null)
                        {
                            var dataStr = System.Text.Encoding.UTF8.GetString(fileInfo.Data);
                            // The JSON must match what the save chain wrote; a parse exception
                            // propagates to the catch in the work item, which ends the load with
                            // QueryHWFailed.
                            var dataInSofSpacelist = JsonConvert.DeserializeObject<JsonScreenDataInSoftSpaceList>(dataStr);
                            var dataInSoftSpaces = dataInSofSpacelist.ScreenDataInSoftSpace;
                            _screenDataInSoftSpaceDic.Add(deviceIndex, dataInSoftSpaces);
                        }
                    }
                }
                

                NewScreenDataConvertor dataConvertor = new NewScreenDataConvertor();
                List<ILEDDisplayInfo> ledDisplayInfo;
                // The convertor turns the per-device data back into edit-zone screens, and
                // _graphicsDviInfo is reset to a new empty object.
                dataConvertor.GetScreenDataInEditZone(_screenDataInSoftSpaceDic, out ledDisplayInfo);
                _displayInfoList = ledDisplayInfo;
                _graphicsDviInfo = new GraphicsDVIPortInfo();
                // _curSender now equals the device count, so the config-space reply that follows
                // finishes the load instead of moving to another sender.
                IsReadSenderCardConigInfo();

            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Load results reported in this class pass through here: simple screens in the outgoing
        /// list are replaced in place by standard screens before the base class reports.
        /// </summary>
        protected override void OnLoadComplete(object sender, CommonInfoCompeleteArgs args, AsyncCallback callBack, object @object)
        {
            if (args != null && args.SoftwareSpaceObj != null && args.SoftwareSpaceObj is ScreenDviInfoObj)
            {
                ScreenDviInfoObj sObj = args.SoftwareSpaceObj as ScreenDviInfoObj;

                if (sObj.DisplayInfoList != null && sObj.DisplayInfoList.Count > 0)
                { 

                    for (int i = 0; i < sObj.DisplayInfoList.Count; i++)
                    {
                        if (sObj.DisplayInfoList[i].Type == LEDDisplyType.SimpleLEDDispaly)
                        {
                            sObj.DisplayInfoList[i] = ((SimpleLEDDisplayInfo)sObj.DisplayInfoList[i]).ConverSimpleScreenToStandardScreen();
                        }
                    }
                }
            }


            base.OnLoadComplete(sender, args, callBack, @object);

            // Released after the base call, so the flag is free again only once the result has
            // been handed over.
            Interlocked.Exchange(ref _readOnceMetux, 1);
        }
    }
}
