/*
 * Loads, saves and clears LED screen layout data held in the devices on one selected port, and
 * converts it to and from files. A hardware load is an asynchronous chain of requests. The entry
 * method sends one request, and each reply, handled in OnReadSpaceTypeCompleted, RequestComplete
 * or a soft-space accessor callback, sends the next request until OnLoadComplete reports the
 * result and frees the one-load-at-a-time flag. A save broadcasts a clear, turns each device's
 * screens into JSON, and writes the devices one after another through
 * NewSoftSpaceWriteCompeleteCallBack. _curSender, the device lists and _displayInfoList are shared
 * by every step of a chain, so a second load or save must not change them while a chain is
 * running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;

using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Test;
using SyveTra.Message.Client;
using Newtonsoft.Json;
using System.Security.Cryptography;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 屏体信息访问器
    /// </summary>
    public class ScreenInfoAccessor : SoftWareSpaceBaseAccessor
    {
        /// <summary>
        /// 屏体文件头信息段的长度
        /// </summary>
        public static int FileHeaderInfoLen = 54;

        /// <summary>
        /// 屏体文件标志段的长度
        /// </summary>
        public static int FileFlagInfoLen = 4;

        /// <summary>
        /// DVI口屏体信息文件标志
        /// </summary>
        public static string FileFlag = "DSCI";

        /// <summary>
        /// 屏体数据版本
        /// </summary>
        public static ushort ScreenDataVer = 1002;

        /// <summary>
        /// DVI数据版本
        /// </summary>
        public static ushort DVIDataVer = 1001;

        /// <summary>
        /// 峰帆调节参数数据版本
        /// </summary>
        public static ushort ScrAdjustParamsVer = 1002;

        /// <summary>
        /// Each of these four strings is both the request tag and the step selector for a TV-card
        /// read. For every card the steps run in the order width, height, offset X, offset Y, and
        /// the handler for one step in RequestComplete starts the next.
        /// </summary>
        private static string ReadTVCardWidthTag = "ReadTVCardWidth";
        private static string ReadTVCardHeightTag = "ReadTVCardHeight";
        private static string ReadTVCardOffsetXTag = "ReadTVCardOffsetX";
        private static string ReadTVCardOffsetYTag = "ReadTVCardOffsetY";

        /// <summary>
        /// Screen data grouped by device number. A save fills it from NewScreenDataConvertor. A
        /// load rebuilds it from the files cached in each device's soft-space accessor once every
        /// device has been read.
        /// </summary>
        private Dictionary<byte, List<ScreenDataInSoftSpace>> _screenDataInSoftSpaceDic = null;

        /// <summary>
        /// TVCard屏体信息
        /// </summary>
        private ComplexLEDDisplayInfo _tvCardScreenInfo = null;

        /// <summary>
        /// DVI口屏体信息
        /// </summary>
        private List<ILEDDisplayInfo> _displayInfoList = new List<ILEDDisplayInfo>();

        /// <summary>
        /// 控制卡高频口屏体信息
        /// </summary>
        private GraphicsDVIPortInfo _graphicsDviInfo = new GraphicsDVIPortInfo();

        /// <summary>
        /// 读一次方法互斥变量
        /// </summary>
        private int _readOnceMetux = 1;

        /// <summary>
        /// COM口为Key的软件空间字典
        /// </summary>
        private Dictionary<string, Dictionary<byte, NewSoftSpaceBasicAccessor>> ComPortDeviceNewSoftSpaceAccessorDic = new Dictionary<string, Dictionary<byte, NewSoftSpaceBasicAccessor>>();

        /// <summary>
        /// 要操作的软件空间
        /// </summary>
        private Dictionary<byte, NewSoftSpaceBasicAccessor> _deviceNewSoftSpaceDic = new Dictionary<byte, NewSoftSpaceBasicAccessor>();
        /// <summary>
        /// Device numbers to write during a save, taken from the keys of _screenDataInSoftSpaceDic.
        /// _curSender indexes this list during a save, and the write callback moves through it.
        /// </summary>
        private List<byte> _deviceToWriteList = new List<byte>();
        /// <summary>
        /// 当前正在操作的软件空间索引
        /// </summary>
        private int _curSender = 0;

        /// <summary>
        /// 待读信息列表
        /// </summary>
        private List<byte> _deviceToReadList = new List<byte>();

        /// <summary>
        /// 屏体文件类型
        /// </summary>
        public string ScreenFileType = "ScreenDataType";

        /// <summary>
        /// 屏体信息文件版本
        /// </summary>
        public string ScreenFileVersion = "1001";

        /// <summary>
        /// Passes the proxy, card type and port name to the base constructor. Every request this
        /// class sends goes to that port.
        /// </summary>
        public ScreenInfoAccessor(ILCTServerBaseProxy serverProxy, NSCardType cardType, string selectedPortName)
            : base(serverProxy, cardType, selectedPortName)
        {
        }

        /// <summary>
        /// Same as the overload above, except that no card type is passed, so the base constructor
        /// decides _cardType.
        /// </summary>
        public ScreenInfoAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName)
            : base(serverProxy, selectedPortName)
        {
        }

        /// <summary>
        /// 从硬件加载DVI口屏信息
        /// </summary>
        /// <param name="callBack">回调函数</param>
        /// <returns>屏体信息传输结果</returns>
        public HWSoftwareSpaceRes LoadDviScreenInfoFromHW(LoadCommonInfoCompeleteCallBack callBack)
        {
            // InitializeParams also rebuilds _deviceToReadList and makes sure an accessor exists
            // for each device, which every later step of the load indexes. A port missing from
            // EquipmentTable fails here as NoServerObject, before the load flag is taken.
            if (_serverProxy == null || !InitializeParams(_serverProxy))
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }

            // Exchange stores 0 and returns the old value, so only the caller that sees 1 goes on.
            // OnLoadComplete puts 1 back, so every path of a started load has to end in
            // OnLoadComplete (an unsupported device frees it at once), or later calls keep
            // returning Busy.
            if (Interlocked.Exchange(ref _readOnceMetux, 0) != 1)
            {
                // Another load holds the flag, so nothing is sent and the running chain is left
                // untouched.
                return HWSoftwareSpaceRes.Busy;
            }

            _loadCompleteCallBack = callBack; // 读取屏体信息完毕后回调的函数
            // Each load gets a fresh list, so a list already handed to an earlier callback is
            // never cleared or refilled by this one.
            _displayInfoList = new List<ILEDDisplayInfo>();
            int moduleID = GetPortModulelID(_serverProxy, _selectedPortName);

            // Controllers start with a 4-byte read of the software-space flag of device index 0.
            // The reply decides which reading route is taken.
            if (CustomTransform.IsSystemController(moduleID))  // 控制卡
            {
                // 新的屏体参数读取方式，兼容旧版的发送卡
                _curSender = 0;
                // 0x05000000 is split into offset1 = 0x0500 (the high 16 bits) and offset2 =
                // 0x0000 (the low 16 bits). The broadcast clear in SaveDviScreenInfoToHW writes at
                // offset 0x0500 as well.
                uint tmp = 0x05000000;
                ushort offset1 = (ushort)(tmp >> 16);
                ushort offset2 = ((ushort)tmp);
                int len = 4;
                // This reply goes straight to OnReadSpaceTypeCompleted, not to RequestComplete.
                // ReadNextSenderSoftSpace sends the same request with _curSender in place of the 0
                // here.
                PackageRequestReadData readRequest = new PackageRequestReadData(_selectedPortName, 0xFE
                                        , 0, 0, 0, 0, offset1, offset2, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", len, null, OnReadSpaceTypeCompleted);
                _serverProxy.SendRequestReadData(readRequest);

                // OK only means the first request was sent. The screens, or the failure, come
                // later through the stored callback.
                return HWSoftwareSpaceRes.OK;
            }
            else if ((int)_cardType == 0x2101)//TV卡
            {
                // The region list gets one entry per card, in address order from 0, so entry i
                // belongs to the card at address i. The TV-card handlers in RequestComplete use
                // request.DesAddr as the index on that basis.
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
                    // EquipTypeCount is the number of cards to read. The chain starts at card 0,
                    // and each OffsetY reply moves on to the next card until the last one.
                    int tvCarCnt = _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;

                    if (tvCarCnt > 0)
                    {
                        ReadTVCardScanbordInfo(0, ReadTVCardWidthTag);
                    }
                    else
                    {
                        // With no cards nothing is sent. This call ends the load at once with
                        // READFAILED, and OnLoadComplete also frees the load flag.
                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READFAILED, null), null, null);
                    }
                }
                return HWSoftwareSpaceRes.OK;
            }

            // Neither supported branch was taken and no request is pending, so the flag is put
            // back here because no OnLoadComplete will do it.
            Interlocked.Exchange(ref _readOnceMetux, 1);
            return HWSoftwareSpaceRes.NotSupportDevice;
        }

        /// <summary>
        /// 从硬件清除屏体信息
        /// </summary>
        /// <param name="senderIndex">发送卡或者峰帆调节板索引</param>
        /// <param name="callBack">回调函数</param>
        /// <returns>硬件清除屏体信息的结果</returns>
        public HWSoftwareSpaceRes ClearHWScreenInfo(byte senderIndex, ClearCommonInfoCompleteCallBack callBack)
        {
            // The callback is stored before the checks. The result comes back in RequestComplete
            // under the "ClearScreenInfo" tag, success or failure, and is passed on through
            // OnClearComplete.
            _clearCompleteCallBack = callBack;
            int moduleId = GetPortModulelID(_serverProxy, _selectedPortName); // 设备键值
            // Only controllers can be cleared. For any other module ID nothing is sent and the
            // callback is never called.
            if (SyveTra.GigabitSystem.Common.CustomTransform.IsSystemController(moduleId)) // 控制卡
            {
                if (_serverProxy != null)
                {
                    // Writes four zero bytes over the flag at the start of the chosen device's
                    // software space. The rest of the stored data is left as it is.
                    ClearScreenInfo(senderIndex);
                    return HWSoftwareSpaceRes.OK;
                }
                return HWSoftwareSpaceRes.NoServerObject;
            }

            return HWSoftwareSpaceRes.NotSupportDevice;
        }

        /// <summary>
        /// 保存DVI口屏体信息到硬件
        /// </summary>
        /// <param name="dviInfo">DVI口配置信息</param>
        /// <param name="ledDisplayList">屏体列表</param>
        /// <param name="callBack">回调函数</param>
        /// <param name="broadcastClearExistingScreens">是否广播清除已有屏体信息，默认true；如果要上传指定的发送卡，设为false</param>
        /// <returns>硬件设置屏体信息的结果</returns>
        public HWSoftwareSpaceRes SaveDviScreenInfoToHW(GraphicsDVIPortInfo dviInfo, List<ILEDDisplayInfo> ledDisplayList
                                                       , SaveCommonInfoCompeleteCallBack callBack, bool broadcastClearExistingScreens = true)
        {
            // Stored first so that the write chain and its failure path can report through
            // OnSaveComplete.
            _saveCompeleteCallBack = callBack;

            if (_serverProxy == null)
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }

            if (!InitializeParams(_serverProxy))
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }

            // The default broadcast sets the offset 0x0500 area to zero on every sender, so
            // senders that get no new screens don't keep old ones. Pass false to leave the other
            // senders unchanged.
            if(broadcastClearExistingScreens)
            {
                // A single 4-byte zero buffer is sent to the broadcast addresses for sender, port
                // and scan board. The length argument given here is 0.
                ushort offset = 0x0500;
                ushort len = 0;
                // The event turns this asynchronous write into a blocking step. The completion
                // lambda sets it whatever the result, so the save waits for the reply and not for
                // success.
                var locker = new AutoResetEvent(false);
                // 广播清除所有发送卡的显示区数量
                PackageRequestWriteData writeRequest = new PackageRequestWriteData(_selectedPortName, 0xFE
                                        , SystemAddress.SENDER_BROADCAST_ADDRESS, 0, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                                        , offset, len, 0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "", false, new byte[4], 4, null
                                        , (s, e) => locker.Set());
                _serverProxy.SendRequestWriteData(writeRequest);
                
                // The wait lasts at most 3000 ms. After a timeout the save goes on anyway, and the
                // result of the clear is never checked.
                if( !locker.WaitOne(3000) )
                {
                    locker.Set();
                }
            }

            // Sends 'U' and 0 to address 0xFF without waiting. RequestComplete has no branch for
            // this tag, so the outcome of this write doesn't affect the save result.
            SetScreenConfigFalg();
            #region 指定屏体数据，写入指定发送卡软件空间
            {
                // Groups the screens by the device number they belong to. The dictionary keys are
                // the devices that will be written.
                NewScreenDataConvertor convert = new NewScreenDataConvertor();
                convert.GetScreenDataInSoftSpace(ledDisplayList, out _screenDataInSoftSpaceDic);
                _deviceToWriteList.Clear();
                foreach (byte devNo in _screenDataInSoftSpaceDic.Keys)
                {
                    _deviceToWriteList.Add(devNo);
                }
                // Only the test proxy type has this step. It clears each device index from 0 up to
                // its EquipTypeCount that gets no new screen data.
                if(_serverProxy is LCTServerProxyTest)
                {
                    for (byte i = 0, tmpVal = (byte)(_serverProxy as LCTServerProxyTest).EquipTypeCount; i < tmpVal; i++)
                    {
                        if (!_deviceToWriteList.Contains(i))
                        {// 扩展卡数量列表里有，但是屏体清空列表里没有的，也要清空
                            (_serverProxy as LCTServerProxyTest).ClearScreenData(i);
                        }
                    }
                }

                // During a save _curSender is a position in _deviceToWriteList, not a device
                // address. NewSoftSpaceWriteCompeleteCallBack increments it after each finished
                // write.
                _curSender = 0;
                if (_deviceToWriteList == null || _deviceToWriteList.Count == 0)
                {
                    // With no screens to write, OK is reported through BeginInvoke without sending
                    // anything.
                    callBack.BeginInvoke(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, null), null, null);
                    return HWSoftwareSpaceRes.OK;
                }
                // Only the first device is written here. The same serialize-and-write block in
                // NewSoftSpaceWriteCompeleteCallBack handles every later device when the previous
                // write finishes.
                byte devSN = _deviceToWriteList[_curSender];
                List<ScreenDataInSoftSpace> screenDataList = _screenDataInSoftSpaceDic[devSN];
                JsonScreenDataInSoftSpaceList data = new JsonScreenDataInSoftSpaceList();
                data.ScreenDataInSoftSpace = screenDataList;

                string json = JsonConvert.SerializeObject(data);
                FileObject oneFileObject = new FileObject();
                oneFileObject.FileType = ScreenFileType;
                oneFileObject.Version = ScreenFileVersion;
                oneFileObject.Data = Encoding.UTF8.GetBytes(json);
                // The device number must be one that InitializeParams made an accessor for (0 to
                // EquipTypeCount - 1). Any other number makes this indexer throw
                // KeyNotFoundException.
                NewSoftSpaceBasicAccessor newSoftSpaceAccessor = _deviceNewSoftSpaceDic[devSN];
                FileObject tmp;
                // If the accessor already holds a file with the same type and version, that entry
                // is replaced. Otherwise a new entry is added, so a device never holds two screen
                // files of this type and version.
                if (newSoftSpaceAccessor.GetSpecFileInfo(oneFileObject.FileType, ScreenFileVersion, out tmp))
                {
                    newSoftSpaceAccessor.UpdateFileInfo(ScreenFileType, ScreenFileVersion, oneFileObject);
                }
                else
                {
                    newSoftSpaceAccessor.AddNewFileInfo(oneFileObject);
                }
                // Writes the accessor's whole file set to the device. The callback either moves on
                // to the next device or reports a failure.
                newSoftSpaceAccessor.BeginWriteSoftSpaceData(NewSoftSpaceWriteCompeleteCallBack);
            }
            #endregion

            // OK means the first write was started. The result of the whole save comes through the
            // stored callback.
            return HWSoftwareSpaceRes.OK;

        }

        /// <summary>
        /// 从文件中加载DVI口屏信息
        /// </summary>
        /// <param name="fileName">包含屏信息的文件名</param>
        /// <param name="ledDisplayInfo">屏列表</param>
        /// <param name="graphicsDviInfo">控制卡高频口DVI信息</param>
        /// <returns>从文件加载屏信息的结果</returns>
        public bool LoadDviScreenInfoFromFile(string fileName, ref List<ILEDDisplayInfo> ledDisplayInfo
                                                                                , ref GraphicsDVIPortInfo graphicsDviInfo)
        {
            // The modulation list is filled by the overload below but not returned from this
            // overload.
            List<SenderModulationInfo> modulationInfo = new List<SenderModulationInfo>();

            bool result = LoadDviScreenInfoFromFile(fileName, ref ledDisplayInfo, ref graphicsDviInfo, ref modulationInfo);
            // The overload below has already replaced simple screens, so this pass only builds a
            // new list with the same items. An empty result becomes null here.
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);
            return result;
        }

        /// <summary>
        /// Builds a new list in which each SimpleType screen is replaced by its standard form and
        /// every other screen is kept as it is, in the same order. For [simple A, standard B] it
        /// returns [converted A, B]. For null or an empty list it returns null, not an empty list,
        /// so callers must test for null.
        /// </summary>
        private List<ILEDDisplayInfo> ReplaceSimpleScreenToStandardScreen(List<ILEDDisplayInfo> srcScreens)
        {
            if(srcScreens != null && srcScreens.Count > 0 )
            {
                List<ILEDDisplayInfo> result = new List<ILEDDisplayInfo>();
                foreach(var screen in srcScreens )
                {
                    if(screen.Type == LEDDisplyType.SimpleType)
                    {
                        // Relies on every screen of Type SimpleType being a SimpleLEDDisplayInfo.
                        result.Add((screen as SimpleLEDDisplayInfo).ConverSimpleScreenToStandardScreen());
                    }
                    else
                    {
                        result.Add(screen);
                    }
                }

                return result;
            }

            return null;
        }

        /// <summary>
        /// 从文件中加载DVI口屏信息
        /// </summary>
        /// <param name="fileName">包含屏信息的文件名</param>
        /// <param name="ledDisplayInfo">屏列表</param>
        /// <param name="graphicsDviInfo">控制卡高频口DVI信息</param>
        /// <param name="modulationInfo">发送卡调制模式列表</param>
        /// <returns>从文件加载屏信息的结果</returns>
        public bool LoadDviScreenInfoFromFile(string fileName, ref List<ILEDDisplayInfo> ledDisplayInfo
                                                                                , ref GraphicsDVIPortInfo graphicsDviInfo, ref List<SenderModulationInfo> modulationInfo)
        {
            // A missing file returns false before any ref argument is touched.
            if (!File.Exists(fileName))
            {
                return false;
            }

            ushort ledDispVer;
            ushort senderVer;
            ushort scrAdjustParamsVer;
            FileStream fs = null;
            byte[] fileData = null;
            bool result = true;

            try
            {
                // The whole file is read into memory in one Read call. FileShare.Read lets other
                // readers open the file at the same time.
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                int fileLength = (int)fs.Length;

                fileData = new byte[fileLength];
                fs.Read(fileData, 0, fileLength);
            }
            catch (System.Exception exp)
            {
                // The exception text is dropped. Only a debug message is written, and the method
                // returns false.
                exp.ToString();
                result = false;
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

            if (!result)
            {
                string strInfo = "打开文件失败！"; 
                OutputDebugInfo(strInfo);
                return false;
            }

            // Fills graphicsDviInfo, ledDisplayInfo and modulationInfo in one pass. The three
            // version values it outputs are not used after this call.
            result = SoftWareSpaceAnalyser.ArrayToDviScreenInfo(fileData, ref graphicsDviInfo, out senderVer, ref ledDisplayInfo, out ledDispVer, ref modulationInfo, out scrAdjustParamsVer);
            // Replacement runs before the result is checked, so a failed parse can still change
            // ledDisplayInfo, and may set it to null.
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);

            if (!result)
            {
                string strInfo = "读取屏体信息失败！"; 
                OutputDebugInfo(strInfo);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 将DVI口屏信息保存到文件
        /// </summary>
        /// <param name="fileName">保存信息到的文件名</param>
        /// <param name="dviInfo">DVI口配置信息</param>
        /// <param name="ledDisplayInfo">屏列表</param>
        /// <returns>将DVI口屏信息保存到文件的结果</returns>
        public bool SaveDviScreenInfoToFile(string fileName, GraphicsDVIPortInfo dviInfo, List<ILEDDisplayInfo> ledDisplayInfo)
        {
            List<SenderModulationInfo> modulationInfo = new List<SenderModulationInfo>();
            // Because replacement turns an empty list into null, an empty screen list makes the
            // overload below return false with the "no screen info" message.
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);
            return SaveDviScreenInfoToFile(fileName, dviInfo, ledDisplayInfo, modulationInfo);
        }

        /// <summary>
        /// 将DVI口屏信息保存到文件
        /// </summary>
        /// <param name="fileName">保存信息到的文件名</param>
        /// <param name="dviInfo">DVI口配置信息</param>
        /// <param name="ledDisplayInfo">屏列表</param>
        /// <param name="modulationInfo">后续优化项 跟发送卡相关的</param>
        /// <returns>将DVI口屏信息保存到文件的结果</returns>
        private bool SaveDviScreenInfoToFile(string fileName, GraphicsDVIPortInfo dviInfo, List<ILEDDisplayInfo> ledDisplayInfo, List<SenderModulationInfo> modulationInfo)
        {
            // Replacement runs again here because this overload can be reached from the public
            // one, which has already converted once. Running it twice leaves no simple screens in
            // either case.
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);
            if (ledDisplayInfo == null || dviInfo == null || modulationInfo == null)
            {
            	 string strInfo = "没有屏信息！"; 
                OutputDebugInfo(strInfo);
                return false;
            }
            // 调用的时候，参数已经验证过了，保证传进来的参数有效

            byte[] fileBuffer;
            // The file is written only if the whole buffer was built. A failure here skips the
            // file step and ends in the false return below.
            bool result = SoftWareSpaceAnalyser.DviScreenInfoToArray(dviInfo, ledDisplayInfo, modulationInfo, out fileBuffer);

            if (result)
            {
                FileStream fs = null;

                try
                {
                    // GetDirectoryName gives an empty string for a bare file name. In that case no
                    // folder is created and the file goes to the current directory.
                    var jsonFolderName = Path.GetDirectoryName(fileName);
                    if(!string.IsNullOrEmpty(jsonFolderName) && !Directory.Exists(jsonFolderName))
                    {
                        Directory.CreateDirectory(jsonFolderName);
                    }

                    // FileMode.Create overwrites any file that already exists. FileShare.None
                    // stops other handles from opening the file while it is written.
                    fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);  
                    fs.Write(fileBuffer, 0, fileBuffer.Length);
                }
                catch (System.Exception exp)
                {
                    result = false;
                    // Write errors are logged with their message and turned into a false return.
                    // They are not thrown.
                    SystemLogCtrl.Error("写入屏体信息文件失败。" + exp.Message);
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

            if (!result)
            {
                string strInfo = "屏体信息文件保存失败！"; 
                OutputDebugInfo(strInfo);
                return false;
            }

            return true;

        }

        /// <summary>
        /// 读取DVI口或屏体信息的信息头
        /// </summary>
        private void ReadDviScreenHeaderInfo()
        {
            // This reads FileHeaderInfoLen (54) bytes from the start of the current device's software space.
            // The reply is handled under the "ReadDviScreenHeaderInfo" tag.
            PackageRequestReadData readRequest = TGProtocolParser.ReadSender_SoftwareSpace(_selectedPortName, (byte)_curSender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                "ReadDviScreenHeaderInfo", SoftwareSpaceBaseAddress.BASE_ADDRESS, FileHeaderInfoLen, BeginRequestDealing, CompleteRequestDealing);

            // _curSender is used as the device address here. Because _deviceToReadList always
            // holds 0..count-1, the position in the list and the device number are the same value.
            _serverProxy.SendRequestReadData(readRequest);

            OutputDebugInfo("读取屏体信息的信息头");
        }

        /// <summary>
        /// Sends the one read for a card that readTypeStr names. A tag that matches none of the
        /// four sends nothing, which would stop the chain. Only the width step adds a region entry,
        /// so each card's chain must start with width and cards must be read from address 0 upward.
        /// </summary>
        private void ReadTVCardScanbordInfo(byte senderIndex, string readTypeStr)
        {
            OutputDebugInfo("开始读第：" + senderIndex.ToString() + "个卡的 " + readTypeStr);

            PackageRequestReadData readRequest = null;

            if (readTypeStr == ReadTVCardWidthTag)
            {
                // The entry is added when the width request is sent, so it is already in the list
                // when the width reply stores its value at index DesAddr.
                ScanBoardRegionInfo tmp = new ScanBoardRegionInfo();
                tmp.SenderIndex = senderIndex;
                tmp.PortIndex = 0;
                tmp.ConnectIndex = 0;
                _tvCardScreenInfo.ScanBoardRegionInfoList.Add(tmp);

                // The two zeros are passed unchanged to the protocol builder. The reply is matched
                // in RequestComplete by the width tag.
                readRequest = TGProtocolParser.ReadTVCardDVI0Width(_selectedPortName, senderIndex, 0, 0,
                                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                                    ReadTVCardWidthTag
                                                                                                    , BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestReadData(readRequest);
            }
            else if (readTypeStr == ReadTVCardHeightTag)
            {
                readRequest = TGProtocolParser.ReadTVCardDVI0Height(_selectedPortName, senderIndex, 0, 0,
                                                                                                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                                 ReadTVCardHeightTag
                                                                                                 , BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestReadData(readRequest);
            }
            else if (readTypeStr == ReadTVCardOffsetXTag)
            {
                readRequest = TGProtocolParser.ReadTVCardDVI0OffsetX(_selectedPortName, senderIndex, 0, 0,
                                                                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                 ReadTVCardOffsetXTag
                                                                 , BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestReadData(readRequest);
            }
            else if (readTypeStr == ReadTVCardOffsetYTag)
            {
                readRequest = TGProtocolParser.ReadTVCardDVI0OffsetY(_selectedPortName, senderIndex, 0, 0,
                                                                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                 ReadTVCardOffsetYTag
                                                                 , BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestReadData(readRequest);
            }
        }

        /// <summary>
        /// 读取屏体所有信息到文件中
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="offset">偏移</param>
        /// <param name="fileLen">读取的文件的长度</param>
        private void ReadDviScreenToFile(string fileName, int offset, int fileLen)
        {
            // Reads fileLen bytes from the software-space base into fileName. The reply comes back
            // under "ReadDviScreenToFile" and holds the path of the file that was written.
            PackageRequestReadFile readRequest = TGProtocolParser.ReadSender_SoftwareSpace(_selectedPortName, (byte)_curSender, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                 "ReadDviScreenToFile", SoftwareSpaceBaseAddress.BASE_ADDRESS, fileName, fileLen, BeginRequestDealing, CompleteRequestDealing);

            _serverProxy.SendRequestReadFile(readRequest);

            OutputDebugInfo("读取屏体所有信息");
        }

        /// <summary>
        /// 读取发送卡1.6.0版本WIFI调光数据
        /// </summary>
        private void ReadSenderScreenConfigInfo()
        {
            // The reply comes back under "ReadSenderScreenConfigSpace". The handler for it reads
            // dataInfo[0] to choose a record kind.
            PackageRequestReadData readRequest = TGProtocolParser.ReadSender_ScreenConfigSpace(_selectedPortName, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "ReadSenderScreenConfigSpace", BeginRequestDealing, CompleteRequestDealing);

            _serverProxy.SendRequestReadData(readRequest);

            OutputDebugInfo("读取屏体信息的信息头");
        }

        /// <summary>
        /// 清除屏体信息
        /// </summary>
        /// <param name="senderIndex">发送卡或者峰帆调节板索引</param>
        private void ClearScreenInfo(byte senderIndex)
        {
            // 发送卡空间中，屏体信息标志清0 
            PackageRequestWriteData writeRequest = TGProtocolParser.SetSender_SoftwareSpace(_selectedPortName, senderIndex,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ClearScreenInfo", false, SoftwareSpaceBaseAddress.BASE_ADDRESS, FileFlagInfoLen, new byte[4], BeginRequestDealing, CompleteRequestDealing);

            // The reply comes back under "ClearScreenInfo" and ends in OnClearComplete with OK or
            // READFAILED.
            _serverProxy.SendRequestWriteData(writeRequest);

            OutputDebugInfo("清除屏体信息标志！！");
        }

        /// <summary>
        /// 通知发送卡读取WIFI配置信息
        /// </summary>
        private void SetScreenConfigFalg()
        {
            // The payload is the two bytes 'U' and 0, sent to address 0xFF.
            byte[] tmpVal = { (byte)'U', 0 };
            PackageRequestWriteData writeRequest = TGProtocolParser.SetSender_ScreenConfigFlagSpace(_selectedPortName, 0xFF,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSender_ScreenConfigFlagSpace", false,
                tmpVal, BeginRequestDealing, CompleteRequestDealing);

            _serverProxy.SendRequestWriteData(writeRequest);

        }

        /// <summary>
        /// 是否为水平走线方式
        /// </summary>
        private bool IsSelectConnectHorizontal(ScanBoardConnectType connectType) 
        {
            // True only for the four Horizon_ values. Every other value, including the four
            // Vertical_ ones that GetScanBoardConnectType can return, counts as vertical.
            bool bRet = false;

            if ((connectType == ScanBoardConnectType.Horizon_Left_DownToUp)
                                || (connectType == ScanBoardConnectType.Horizon_Left_UpToDown)
                                || (connectType == ScanBoardConnectType.Horizon_Right_DownToUp)
                                || (connectType == ScanBoardConnectType.Horizon_Right_UpToDown)
                            )
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <returns></returns>
        private bool InitializeParams(ILCTServerBaseProxy serverProxy)
        {
            // Without an EquipmentTable entry for the port nothing is set up, and the callers
            // report NoServerObject.
            if (!serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                return false;
            }
            // The per-device accessors are cached by port name for the life of this instance. A
            // later load or save on the same port reuses them, together with the file info they
            // hold.
            if (ComPortDeviceNewSoftSpaceAccessorDic.ContainsKey(_selectedPortName))
            {
                _deviceNewSoftSpaceDic = ComPortDeviceNewSoftSpaceAccessorDic[_selectedPortName];
            }
            else
            {
                _deviceNewSoftSpaceDic = new Dictionary<byte, NewSoftSpaceBasicAccessor>();
                ComPortDeviceNewSoftSpaceAccessorDic.Add(_selectedPortName, _deviceNewSoftSpaceDic);
            }

            // Example: count 3 gives _deviceToReadList = [0, 1, 2]. The read chain walks this list
            // through _curSender.
            int count = serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
            _deviceToReadList.Clear();
            for (byte i = 0; i < count; i++)
            {
                _deviceToReadList.Add(i);
            }
            for (byte i = 0; i < count; i++)
            {
                // Existing accessors are kept and only missing ones are created. Entries for
                // indexes at or above the current count, left over from an earlier call, stay in
                // the dictionary.
                if (!_deviceNewSoftSpaceDic.ContainsKey(i))
                {
                    DeviceBaseInfo device = new DeviceBaseInfo(_selectedPortName, i);
                    _deviceNewSoftSpaceDic.Add(i, new NewSoftSpaceBasicAccessor(serverProxy, device));
                }
            }
            // Every cached accessor, including older ones, is pointed at the current proxy so its
            // requests go through the proxy passed in.
            foreach (byte send in _deviceNewSoftSpaceDic.Keys)
            {
                NewSoftSpaceBasicAccessor accessor = _deviceNewSoftSpaceDic[send];
                accessor.ServerProxy = serverProxy;
            }
            return true;
        }

        /// <summary>
        /// 获取屏体框架数据完成处理函数
        /// </summary>
        /// <param name="sender">输入参数</param>
        /// <param name="e">输入参数</param>
        private void OnReadSpaceTypeCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            // Handles the 4-byte flag read and chooses the route: "DSCI" uses the header-and-file
            // route, "NSSD" or "CABS" uses the soft-space accessors, all zeros uses the screen
            // config space, and anything else ends the load.
            PackageBase readRequest = e.Request;

            if (readRequest == null)
            {
                SystemLogCtrl.Error("OnReadSpaceTypeCompleted readRequest is null.");
                return;
            }

            // A timeout, a bad ACK or a failed package ends the whole load with READFAILED. No
            // other device is tried.
            if (!CheckPackageResult(readRequest)) // 判断是否超时，发送卡是否有应答
            {
                OutputDebugInfo("从硬件读取软件空间类型失败");
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READFAILED, null), null, null); // 读取失败
                return;
            }

            // 从硬件获取到的信息头
            PackageRequestReadData readRequest2 = (PackageRequestReadData)readRequest;
            // Fewer than four bytes can't hold a flag, so the load ends as READNOFINDSPACE.
            if (readRequest2.Data == null || readRequest2.Data.Length < 4)
            {
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READNOFINDSPACE, null), null, null); // 未读取到绑定信息
                SystemLogCtrl.Error("从硬件读回的软件空间标识长度小于4！");
                return;
            }

            byte[] data = new byte[4];
            Array.Copy(readRequest2.Data, data, 4);
            // The four bytes are decoded as UTF-8 and compared with fixed four-letter flags.
            string fileFlag = Encoding.UTF8.GetString(data);

            if ("DSCI" == fileFlag)
            {
                // Same value as FileFlag. Reads the 54-byte header first, and the header gives the
                // length of the full read.
                ReadDviScreenHeaderInfo();
            }
            else if ("NSSD" == fileFlag || "CABS" == fileFlag)
            {
                // Only this first device's flag is checked. NewSoftSpaceReadCompeleteCallBack then
                // reads every remaining device in _deviceToReadList through its accessor without
                // reading their flags.
                byte senderIndex = _deviceToReadList[_curSender];
                NewSoftSpaceBasicAccessor accessor_temp = _deviceNewSoftSpaceDic[senderIndex];

                accessor_temp.BeginReadSoftSpaceData(NewSoftSpaceReadCompeleteCallBack);
            }
            else if (data[0] == 0 && data[1] == 0 && data[2] == 0 && data[3] == 0)
            {
                // An all-zero flag means there is no software-space file here, so the screen
                // config space is read instead.
                ReadSenderScreenConfigInfo();
            }
            else
            {
                // Any other flag ends the load as READMATERR, and no further devices are tried.
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READMATERR, null), null, null); // 读取到的软件空间与绑定设备不匹配
            }
        }
        /// <summary>
        /// Repeats the flag read for the device at _curSender. When _curSender is past the end it
        /// sends nothing, so both callers check _curSender + 1 &lt; Count before they increment.
        /// </summary>
        private void ReadNextSenderSoftSpace()
        {
            if (_curSender < _deviceToReadList.Count)
            {
                uint tmp = 0x05000000;
                ushort offset1 = (ushort)(tmp >> 16);
                ushort offset2 = ((ushort)tmp);
                int len = 4;
                PackageRequestReadData readRequest = new PackageRequestReadData(_selectedPortName, 0xFE
                                        , (byte)_curSender, 0, 0, 0, offset1, offset2, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", len, null, OnReadSpaceTypeCompleted);
                _serverProxy.SendRequestReadData(readRequest);
            }
        }
        /// <summary>
        /// 判断发送的请求包是否成功
        /// </summary>
        /// <param name="Request">发送的请求包</param>
        /// <returns>判断发送的请求包是否成功结果</returns>
        private bool CheckPackageResult(PackageBase Request)
        {
            // A request counts as successful only when the ACK code, the communication result and
            // the package result are all ok. Any one of them failing makes it fail.
            if ((Request.AckCode != (byte)AckResults.ok) || (Request.CommResult != CommResults.Success)
                || (uint)Request.PackResult != (uint)PackageResults.ok
               )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 请求完成处理函数
        /// </summary>
        /// <param name="packageRes">操作结果</param>
        /// <param name="comRes">通信结果</param>
        /// <param name="ackType">应答结果</param>
        /// <param name="strTag">包名</param>
        /// <param name="request">请求</param>
        protected override void RequestComplete(PackageResults packageRes
                                    , CommResults comRes
                                    , AckResults ackType
                                    , string strTag
                                    , PackageBase request)
        {
            // The reply is routed by its tag. The first block handles success and the else block
            // handles failure. Any exception in either block is logged and ends as a load failure
            // (UNKNOWERR), even when the tag belongs to a save or a clear.
            try
            {
                if ((ackType == AckResults.ok) && (comRes == CommResults.Success)
                    && ((uint)packageRes == (uint)PackageResults.ok))
                { 
                    // 1. 读取发送卡头信息
                    // 2. 读取发送卡内部完整支持文件，对应文件头与实际文件相同。通过偏移量进行计算
                    // 3. 读取发送卡内部屏体信息数据
                    // 4. 设置发送卡内部屏体信息数据
                    // 5. 讀取高頻口 DVI信息
                    // 6. 讀取第N個1.5版本發送卡內屏體信息
                   if (strTag == "ReadDviScreenHeaderInfo")
                    {
                        PackageRequestReadData temp = (PackageRequestReadData)request;
                        byte[] dataInfo;
                        if (!TGProtocolParser.ParseSender_SoftwareSpace(temp, out dataInfo) || dataInfo == null)
                        {
                            // A header that can't be parsed doesn't end the load. It falls through
                            // to the config-space step, or finishes for the card type that skips
                            // that step.
                            IsReadSenderCardConigInfo();
                            return;
                        }

                        byte[] strBuffer = new byte[4];
                        Array.Copy(dataInfo, 0, strBuffer, 0, strBuffer.Length);
                        // Decoded as ASCII and checked against FileFlag. A header without that
                        // flag takes the same fallback.
                        string strFileFlag = Encoding.ASCII.GetString(strBuffer); // 文件标识类型

                        // 1. 判断文件是否完整
                        if (strFileFlag != FileFlag)
                        {
                            IsReadSenderCardConigInfo();
                            return;
                        }

                        // 计算要读数据的长度
                        int nLen = (dataInfo[9] << 24) + (dataInfo[8] << 16) + (dataInfo[7] << 8) + dataInfo[6];	// DVI口的数据长度
                        // Together with the line above, nLen sums three little-endian fields:
                        // bytes 6 to 9 (32 bits), bytes 10 to 13 (32 bits) and bytes 14 to 15 (16
                        // bits), then adds the 54-byte header. Example: 10 01 00 00 gives 272, 00
                        // 02 00 00 gives 512 and 08 00 gives 8, so the full read is 272 + 512 + 8
                        // + 54 = 846 bytes.
                        nLen = nLen + (dataInfo[13] << 24) + (dataInfo[12] << 16) + (dataInfo[11] << 8) + dataInfo[10];	// DVI0中屏体数据长度
                        nLen = nLen + (dataInfo[15] << 8) + dataInfo[14];
                        nLen += FileHeaderInfoLen;

                        // A new GUID gives each read its own temporary ".dsi" path under
                        // ConstValue.TEMP_FOLDER, so two reads never share a file.
                        Guid guid = Guid.NewGuid();
                        string strFolder = ConstValue.TEMP_FOLDER + guid.ToString() + ".dsi";
                        ReadDviScreenToFile(strFolder, 0, nLen); // 直接加载成包信息结构

                    }
                    else if (strTag == "ReadDviScreenToFile")
                    {
                        OutputDebugInfo("读取屏体所有信息完成！");
                        string tmpFileName = string.Empty;
                        // Parsing gives the path of the file the read wrote. A failed parse or an
                        // empty path goes to the fallback step.
                        bool result = TGProtocolParser.ParseSender_SoftwareSpace((PackageRequestReadFile)request, out tmpFileName);

                        if (!result || tmpFileName == null || tmpFileName == string.Empty)
                        {
                            IsReadSenderCardConigInfo();
                            return;
                        }

                        byte[] fileData;
                        FileStream fs = null;
                        try
                        {
                            // The file is read fully, closed, and deleted after a 500 ms sleep
                            // that blocks this callback thread.
                            fs = new FileStream(tmpFileName, FileMode.Open, FileAccess.Read, FileShare.None);
                            fileData = new byte[fs.Length];
                            fs.Read(fileData, 0, fileData.Length);
                            fs.Close();
                            fs.Dispose();
                            System.Threading.Thread.Sleep(500);
                            File.Delete(tmpFileName);
                        }
                        catch (Exception e)
                        {
                            // An error while opening, reading or deleting closes the stream if it
                            // is open and goes to the fallback step. The load is not ended with an
                            // error here.
                            e.ToString();
                            if (fs != null)
                            {
                                fs.Close();
                                fs.Dispose();
                            }
                            IsReadSenderCardConigInfo();
                            return;
                        }

                        ushort senderVer;
                        ushort ledDispVer;

                        // Fills _graphicsDviInfo and _displayInfoList directly, so these screens
                        // are kept even if later steps find nothing new.
                        result = SoftWareSpaceAnalyser.ArrayToDviScreenInfo(fileData, ref _graphicsDviInfo, out senderVer, ref _displayInfoList, out ledDispVer);

                        if (!result)
                        {
                            IsReadSenderCardConigInfo();
                            return;
                        }

                        // Success and failure both go on to IsReadSenderCardConigInfo. For most
                        // card types that means the config-space read still follows the file read.
                        IsReadSenderCardConigInfo();

                    }
                    else if (strTag == "ReadSenderScreenConfigSpace")
                    {
                        byte[] dataInfo;
                        // If the reply can't be parsed, screens gathered so far are returned as
                        // OK. With none gathered, the next device is tried, and after the last
                        // device the load ends as UNKNOWERR.
                        if (!TGProtocolParser.ParseSender_ScreenConfigSpace((PackageRequestReadData)request, out dataInfo) || dataInfo == null)
                        {
                            if (_displayInfoList != null && _displayInfoList.Count > 0)
                            {
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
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
                                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.UNKNOWERR, null), null, null); // 未读取到绑定信息
                                    return;
                                }
                            }
                        }
                        // dataInfo[0] is the record kind: 1 builds a screen, 3 moves the first
                        // screen, and 5 finishes the load. An empty record or any other kind goes
                        // straight to the next-device step below.
                        if (dataInfo != null && dataInfo.Length != 0)
                        {
                            if (dataInfo[0] == 1)
                            {
                                //表示在屏体操作区
                                // Widht
                                if (_displayInfoList == null)//先保证不为空
                                {
                                    _displayInfoList = new List<ILEDDisplayInfo>();
                                }
                                // A kind-1 record replaces everything gathered so far, including
                                // screens read through the DSCI file route.
                                _displayInfoList.Clear();

                                // Type
                                VirtualModeType mode = VirtualModeType.Disable;

                                // The fields are little-endian: bytes 2-3 Horizontal, 4-5
                                // Vertical, 6-7 pixel count and 8-9 column count. Bytes 10 and 11
                                // are single-byte row count and row points, byte 12 is the
                                // connection code and bytes 13-14 are portAmount. Example: bytes 2
                                // and 3 = 0x80 0x02 give Horizontal 0x0280 = 640.
                                ushort Horizontal = (ushort)((dataInfo[3] << 8) + dataInfo[2]);
                                ushort Vertical = (ushort)((dataInfo[5] << 8) + dataInfo[4]);
                                byte connectMode = 0;
                                byte sumRow = 0;
                                byte sumCol = 0;
                                ushort scanBoardPixelCount = (ushort)((dataInfo[7] << 8) + dataInfo[6]);
                                ushort scanBoardColCount = (ushort)((dataInfo[9] << 8) + dataInfo[8]);
                                ushort scanBoardRowCount = dataInfo[10];
                                ushort scanBoardRowPoint = dataInfo[11];

                                List<SimpleLEDDisplayInfo.PortScanBoardInfo> portScanBoardInfoList = new List<SimpleLEDDisplayInfo.PortScanBoardInfo>();

                                // portAmount
                                int portAmount = (dataInfo[14] << 8) + dataInfo[13];
                                // This guard keeps the divisions below from using zero.
                                // portAmount, scanBoardRowPoint and scanBoardRowCount must all be
                                // positive, and since the last two are unsigned, "<= 0" only
                                // catches 0. A failure ends the load as UNKNOWERR.
                                if (!(portAmount > 0 && scanBoardRowPoint > 0) || scanBoardRowCount <= 0)
                                {
                                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.UNKNOWERR, null), null, null);
                                    return;
                                }
                                // Example: 10 rows × 4 points gives pixelAmount 40. With
                                // portAmount 12 that makes oneBlockPixelAmount 3 and
                                // lastBlockPixelAmount 4, so there are three full port entries and
                                // one remainder entry.
                                int pixelAmount = scanBoardRowCount * scanBoardRowPoint;
                                int oneBlockPixelAmount = pixelAmount / portAmount;
                                int lastBlockPixelAmount = pixelAmount % portAmount;
                                ScanBoardConnectType connectType = this.GetScanBoardConnectType(dataInfo[12]);

                                if(IsSelectConnectHorizontal(connectType))
                                {
                                   // In horizontal layouts portAmount must be a whole multiple of
                                   // the row points, so each port covers whole rows. For example,
                                   // 12 % 4 = 0 passes. A remainder ends the load as READMATERR.
                                   if( 0 != portAmount % scanBoardRowPoint)
                                   {
                                       OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READMATERR, null), null, null); // 读取到的软件空间与绑定设备不匹配
                                       return;
                                   }
                                }
                                else
                                {
                                    // In vertical layouts portAmount must be a whole multiple of
                                    // the row count, so each port covers whole columns. Otherwise
                                    // the load ends as READMATERR.
                                    if (0 != portAmount % scanBoardRowCount)
                                    {
                                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READMATERR, null), null, null); // 读取到的软件空间与绑定设备不匹配
                                        return;
                                    }
                                }

                                // Horizontal layouts give one row of ports. Each port covers
                                // columns 0 to scanBoardRowPoint and portAmount /
                                // scanBoardRowPoint rows, and the (byte) cast keeps only the low 8
                                // bits of the block count.
                                if(IsSelectConnectHorizontal(connectType))
                                {
                                    sumRow = 1;
                                    sumCol = (byte)oneBlockPixelAmount;

                                    for (int i = 0; i < oneBlockPixelAmount; i++)
                                    {
                                        SimpleLEDDisplayInfo.PortScanBoardInfo portScanBoardInfoTmp = new SimpleLEDDisplayInfo.PortScanBoardInfo();

                                        portScanBoardInfoTmp.ConnectType = connectType;
                                        portScanBoardInfoTmp.PortIndex = (byte)i;
                                        portScanBoardInfoTmp.ScanBdBegColNo = 0;
                                        portScanBoardInfoTmp.ScanBdEndColNo = scanBoardRowPoint;
                                        if (connectType == ScanBoardConnectType.Horizon_Left_DownToUp || connectType == ScanBoardConnectType.Horizon_Left_UpToDown)
                                        {
                                            // Left-start layouts count rows from 0. With the
                                            // numbers above (portAmount 12, 4 points), ports 0, 1
                                            // and 2 start at rows 0, 3 and 6 and end at 3, 6 and
                                            // 9.
                                            portScanBoardInfoTmp.ScanBdBegRowNo = (ushort)((i * portAmount) / scanBoardRowPoint);
                                        }
                                        else if (connectType == ScanBoardConnectType.Horizon_Right_DownToUp || connectType == ScanBoardConnectType.Horizon_Right_UpToDown)
                                        {
                                            // Right-start layouts fill from the far end, shifted
                                            // past the remainder rows. (2 - i) × 3 + 1 gives
                                            // starts of 7, 4 and 1 for ports 0, 1 and 2, so rows 0
                                            // to 1 are left for the remainder.
                                            portScanBoardInfoTmp.ScanBdBegRowNo = (ushort)((oneBlockPixelAmount - 1 - i) * portAmount / scanBoardRowPoint + lastBlockPixelAmount / scanBoardRowPoint);
                                        }
                                        portScanBoardInfoTmp.ScanBdEndRowNo = (ushort)(portScanBoardInfoTmp.ScanBdBegRowNo + portAmount / scanBoardRowPoint);

                                        portScanBoardInfoList.Add(portScanBoardInfoTmp);
                                    }
                                    // A remainder adds one more port numbered oneBlockPixelAmount,
                                    // with lastBlockPixelAmount / scanBoardRowPoint rows. In the
                                    // example that is port 3 with one row: rows 9-10 for
                                    // left-start, or 0-1 for right-start.
                                    if (lastBlockPixelAmount != 0)
                                    {
                                        sumCol++;
                                        SimpleLEDDisplayInfo.PortScanBoardInfo portScanBoardInfoTmp = new SimpleLEDDisplayInfo.PortScanBoardInfo();

                                        portScanBoardInfoTmp.ConnectType = connectType;
                                        portScanBoardInfoTmp.PortIndex = (byte)oneBlockPixelAmount;
                                        portScanBoardInfoTmp.ScanBdBegColNo = 0;
                                        portScanBoardInfoTmp.ScanBdEndColNo = scanBoardRowPoint;
                                        if (connectType == ScanBoardConnectType.Horizon_Left_DownToUp || connectType == ScanBoardConnectType.Horizon_Left_UpToDown)
                                        {
                                            portScanBoardInfoTmp.ScanBdBegRowNo = (ushort)((oneBlockPixelAmount * portAmount) / scanBoardRowPoint);
                                        }
                                        else if (connectType == ScanBoardConnectType.Horizon_Right_DownToUp || connectType == ScanBoardConnectType.Horizon_Right_UpToDown)
                                        {
                                            portScanBoardInfoTmp.ScanBdBegRowNo = (0);
                                        }
                                        portScanBoardInfoTmp.ScanBdEndRowNo = (ushort)(portScanBoardInfoTmp.ScanBdBegRowNo + lastBlockPixelAmount / scanBoardRowPoint);

                                        portScanBoardInfoList.Add(portScanBoardInfoTmp);
                                    }
                                }
                                else
                                {
                                    // Vertical layouts mirror the horizontal case. Each port
                                    // covers all rows and portAmount / scanBoardRowCount columns,
                                    // and ports are stacked in sumRow instead of sumCol.
                                    sumRow = (byte)oneBlockPixelAmount;
                                    sumCol = 1;
                                    for (int i = 0; i < oneBlockPixelAmount; i++)
                                    {
                                        SimpleLEDDisplayInfo.PortScanBoardInfo portScanBoardInfoTmp = new SimpleLEDDisplayInfo.PortScanBoardInfo();

                                        portScanBoardInfoTmp.ConnectType = connectType;
                                        portScanBoardInfoTmp.PortIndex = (byte)i;
                                        portScanBoardInfoTmp.ScanBdBegRowNo = 0;
                                        portScanBoardInfoTmp.ScanBdEndRowNo = scanBoardRowCount;
                                        if (connectType == ScanBoardConnectType.Vertical_Down_RightToLeft || connectType == ScanBoardConnectType.Vertical_Down_LeftToRight)
                                        {
                                            // Down layouts count columns from 0. Example: 4 rows ×
                                            // 10 points with portAmount 12 gives blocks of 3
                                            // columns starting at columns 0, 3 and 6.
                                            portScanBoardInfoTmp.ScanBdBegColNo = (ushort)((i * portAmount) / scanBoardRowCount);
                                        }
                                        else if (connectType == ScanBoardConnectType.Vertical_Up_RightToLeft || connectType == ScanBoardConnectType.Vertical_Up_LeftToRight)
                                        {
                                            // Up layouts fill from the far end, past the remainder
                                            // columns, just as the right-start horizontal case
                                            // does with rows.
                                            portScanBoardInfoTmp.ScanBdBegColNo = (ushort)((oneBlockPixelAmount - 1 - i) * portAmount / scanBoardRowCount + lastBlockPixelAmount / scanBoardRowCount);
                                        }
                                        portScanBoardInfoTmp.ScanBdEndColNo = (ushort)(portScanBoardInfoTmp.ScanBdBegColNo + portAmount / scanBoardRowCount);

                                        portScanBoardInfoList.Add(portScanBoardInfoTmp);
                                    }
                                    // The remainder port is numbered oneBlockPixelAmount and
                                    // covers lastBlockPixelAmount / scanBoardRowCount columns. It
                                    // starts at column 0 for up layouts and after the full blocks
                                    // for down layouts.
                                    if (lastBlockPixelAmount != 0)
                                    {
                                        sumRow++;
                                        SimpleLEDDisplayInfo.PortScanBoardInfo portScanBoardInfoTmp = new SimpleLEDDisplayInfo.PortScanBoardInfo();

                                        portScanBoardInfoTmp.ConnectType = connectType;
                                        portScanBoardInfoTmp.PortIndex = (byte)oneBlockPixelAmount;
                                        portScanBoardInfoTmp.ScanBdBegRowNo = 0;
                                        portScanBoardInfoTmp.ScanBdEndRowNo = scanBoardRowCount;
                                        if (connectType == ScanBoardConnectType.Vertical_Down_RightToLeft || connectType == ScanBoardConnectType.Vertical_Down_LeftToRight)
                                        {
                                            portScanBoardInfoTmp.ScanBdBegColNo = (ushort)((oneBlockPixelAmount * portAmount) / scanBoardRowCount);
                                        }
                                        else if (connectType == ScanBoardConnectType.Vertical_Up_RightToLeft || connectType == ScanBoardConnectType.Vertical_Up_LeftToRight)
                                        {
                                            portScanBoardInfoTmp.ScanBdBegColNo = (0);
                                        }
                                        portScanBoardInfoTmp.ScanBdEndColNo = (ushort)(portScanBoardInfoTmp.ScanBdBegColNo + lastBlockPixelAmount / scanBoardRowCount);

                                        portScanBoardInfoList.Add(portScanBoardInfoTmp);
                                    }
                                }
                                // connectMode stays 0 and the mode stays Disable, because the
                                // record carries neither value.
                                SimpleLEDDisplayInfo simpleLEDDisplay = new SimpleLEDDisplayInfo(scanBoardPixelCount, scanBoardColCount, scanBoardRowPoint, scanBoardRowCount, sumRow, sumCol, connectMode
                                                                                    , Horizontal, Vertical, mode, portScanBoardInfoList);
                                // Stored in standard form at once, so the list never holds a
                                // SimpleType screen from this route.
                                _displayInfoList.Add(simpleLEDDisplay.ConverSimpleScreenToStandardScreen());//简单屏转换为标准屏
                            }
                            else if (dataInfo[0] == 3)
                            {
                                // 偏移坐标
                                int locationX = dataInfo[2] + (dataInfo[3] << 8);
                                int locationY = dataInfo[4] + (dataInfo[5] << 8);
                                // The position applies only to the first screen. If no kind-1
                                // record came first, it is ignored.
                                if (_displayInfoList != null && _displayInfoList.Count > 0)
                                {
                                    _displayInfoList[0].SetScreenPosition(new Point(locationX, locationY));
                                }

                            }
                            else if (dataInfo[0] == 5)
                            {
                                // A kind-5 record ends the load at once: OK with the screens
                                // gathered, or UNKNOWERR if there are none.
                                if (_displayInfoList != null && _displayInfoList.Count > 0)
                                {
                                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                                    return;
                                }
                                else
                                {
                                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.UNKNOWERR, null), null, null); // 未读取到绑定信息
                                    return;
                                }
                            }
                        }
                        // After kind 1 or 3, or an unknown kind, the chain moves on by re-reading
                        // the next device's flag. After the last device the load ends as OK, even
                        // with an empty list.
                        if (_curSender + 1 < _deviceToReadList.Count)
                        {
                            _curSender++;
                            ReadNextSenderSoftSpace();
                        }
                        else
                        {
                            OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                        }
                    }
                    else if (strTag == SyveTra.GigabitSystem.Common.ConstValue.SAVE_DVISCREENINFO_TAG)  // 设置屏体信息
                    {
                        // A reply carrying the save tag reports OK through OnSaveComplete. The
                        // load flag is not touched here.
                        OnSaveComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, null), null, null);
                    }
                    else if (strTag == "ClearScreenInfo")  // 清除屏体信息
                    {
                        OnClearComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, null), null, null);
                    }
                    else if (strTag == ReadTVCardWidthTag || strTag == ReadTVCardHeightTag || strTag == ReadTVCardOffsetXTag || strTag == ReadTVCardOffsetYTag)
                    {
                        if (strTag == ReadTVCardWidthTag)
                        {
                            int width = 0;
                            bool result = TGProtocolParser.ParseTVCardDVI0Width((PackageRequestReadData)request, out width);

                            if (result)
                            {
                                OutputDebugInfo("解析到的TVCard的宽度为：" + width.ToString() + "开始读TVCard高度");
                                // Index DesAddr lines up with the entry ReadTVCardScanbordInfo
                                // added for this card, because entries are added in address order
                                // from 0.
                                _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].Width = (ushort)width;
                                ReadTVCardScanbordInfo(request.DesAddr, ReadTVCardHeightTag);
                            }
                            else
                            {
                                OutputDebugInfo("解析到的TVCard的宽度失败!");
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READNOFINDSPACE, null), null, null);
                            }
                        }
                        else if (strTag == ReadTVCardHeightTag)
                        {
                            int height = 0;
                            bool result = TGProtocolParser.ParseTVCardDVI0Height((PackageRequestReadData)request, out height);

                            if (result)
                            {
                                OutputDebugInfo("解析到的TVCard的高度为：" + height.ToString() + "开始读TVCardOffsetX");
                                // The height goes into the same entry, and the chain moves on to
                                // the X offset of the same card.
                                _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].Height = (ushort)height;
                                ReadTVCardScanbordInfo(request.DesAddr, ReadTVCardOffsetXTag);
                            }
                            else
                            {
                                OutputDebugInfo("解析到的TVCard的高度失败!");
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READNOFINDSPACE, null), null, null);
                            }
                        }
                        else if (strTag == ReadTVCardOffsetXTag)
                        {
                            int offset = 0;
                            bool result = TGProtocolParser.ParseTVCardDVI0OffsetX((PackageRequestReadData)request, out offset);

                            if (result)
                            {
                                OutputDebugInfo("解析到的TVCard的OffsetX为：" + offset.ToString() + "开始读TVCardOffsetY");
                                _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].X = (ushort)offset;
                                // The X offset is stored as both the screen position and the
                                // position within the port.
                                _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].XInPort = (ushort)offset;
                                ReadTVCardScanbordInfo(request.DesAddr, ReadTVCardOffsetYTag);
                            }
                            else
                            {
                                OutputDebugInfo("解析到的TVCard的OffsetX失败!");
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READNOFINDSPACE, null), null, null);
                            }
                        }
                        else if (strTag == ReadTVCardOffsetYTag)
                        {
                            int offset = 0;
                            bool result = TGProtocolParser.ParseTVCardDVI0OffsetY((PackageRequestReadData)request, out offset);

                            if (result)
                            {
                                // The Y offset is stored in both fields, just as X was.
                                _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].Y = (ushort)offset;
                                _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].YInPort = (ushort)offset;

                                if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                                {
                                    int tvCarCnt = _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;

                                    // Example: with 3 cards, replies from addresses 0 and 1 start
                                    // the next card's width read, and the reply from address 2
                                    // finishes the load.
                                    if (request.DesAddr < (tvCarCnt - 1))
                                    {
                                        OutputDebugInfo("解析到的TVCard的OffsetY为：" + offset.ToString() + "开始读下一个TVCard卡的Width");
                                        ReadTVCardScanbordInfo((byte)(request.DesAddr + 1), ReadTVCardWidthTag);
                                    }
                                    else
                                    {
                                        OutputDebugInfo("解析到的TVCard的OffsetY为：" + offset.ToString() + "结束读TVCard");
                                        // The result is one complex screen that holds one region
                                        // per card, in place of anything gathered earlier.
                                        _displayInfoList = new List<ILEDDisplayInfo>();
                                        _displayInfoList.Add(_tvCardScreenInfo);

                                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                                    }
                                }
                            }
                            else
                            {
                                OutputDebugInfo("解析到的TVCard的OffsetY失败!");
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READNOFINDSPACE, null), null, null);
                            }
                        }
                    }
                }
                else
                {
                    // Failures on the header or file read fall back just as parse failures do, so
                    // a failed step doesn't end the load here.
                    if (strTag == "ReadDviScreenHeaderInfo" || strTag == "ReadDviScreenToFile")
                    {
                        IsReadSenderCardConigInfo();
                        return;
                    }
                    else if (strTag == "ReadSenderScreenConfigSpace")
                    {
                        OutputDebugInfo("读取屏体信息失败：" + strTag);
                        // When the config-space read fails, screens already gathered are still
                        // returned as OK. Only an empty list gives READFAILED.
                        if (_displayInfoList != null && _displayInfoList.Count > 0)
                        {
                            OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                            return;
                        }
                        else
                        {
                            OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READFAILED, null), null, null); // 读取失败
                            return;
                        }

                    }
                    else if (strTag == "ClearScreenInfo")  // 清除屏体信息
                    {
                        OutputDebugInfo("清除屏体信息标志失败！" + strTag);
                        // A failed clear reports READFAILED to the clear callback. The load flag
                        // is not touched.
                        OnClearComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READFAILED, null), null, null); // 读取失败
                    }
                    else if (strTag == SyveTra.GigabitSystem.Common.ConstValue.SAVE_DVISCREENINFO_TAG)  // 设置屏体信息
                    {
                        OnSaveComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READFAILED, null), null, null); // 读取失败
                    }
                    else if (strTag == ReadTVCardWidthTag || strTag == ReadTVCardHeightTag || strTag == ReadTVCardOffsetXTag || strTag == ReadTVCardOffsetYTag)
                    {
                        // Any failed TV-card read ends the whole load. Cards read earlier are not
                        // returned.
                        OutputDebugInfo("读TVCard的OffsetX失败!ackType :" + ackType.ToString() + ",comRes:" + comRes.ToString() + ",packageRes:" + packageRes.ToString());
                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.READFAILED, null), null, null); // 读取失败
                    }
                }
            }
            catch (Exception ex)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error("屏体解析异常:" + ex.Message + ":" + ex.StackTrace);
                // Exceptions from any tag end up here, so even during a save or a clear the load
                // callback is called and the load flag is freed.
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.UNKNOWERR, null), null, null);
            }
        }

        /// <summary>
        /// Shared next step after the DSCI file route and the soft-space route. Card type 0x3101
        /// finishes here as OK with whatever has been gathered. All other card types go on to read
        /// the screen config space, which may replace or add to those screens.
        /// </summary>
        private void IsReadSenderCardConigInfo() 
        {
            if ((int)_cardType != 0x3101)
            {
                ReadSenderScreenConfigInfo(); //此处接着读发送卡WIFI配置信息
            }
            else
            {
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK, new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
            }
        }
        /// <summary>
        /// Codes 0, 2, 4 and 6 map to the Horizon_ layouts and codes 1, 3 and 5 to Vertical_ ones.
        /// Every other byte value, 7 to 255, falls to Vertical_Up_RightToLeft.
        /// </summary>
        private ScanBoardConnectType GetScanBoardConnectType(byte selstVaslue)
        {
            if (selstVaslue == 0)
            {
                return ScanBoardConnectType.Horizon_Left_DownToUp;
            }
            else if (selstVaslue == 1)
            {
                return ScanBoardConnectType.Vertical_Down_LeftToRight;
            }
            else if (selstVaslue == 2)
            {
                return ScanBoardConnectType.Horizon_Left_UpToDown;
            }
            else if (selstVaslue == 3)
            {
                return ScanBoardConnectType.Vertical_Up_LeftToRight;
            }
            else if (selstVaslue == 4)
            {
                return ScanBoardConnectType.Horizon_Right_DownToUp;
            }
            else if (selstVaslue == 5)
            {
                return ScanBoardConnectType.Vertical_Down_RightToLeft;
            }
            else if (selstVaslue == 6)
            {
                return ScanBoardConnectType.Horizon_Right_UpToDown;
            }
            else
            {
                return ScanBoardConnectType.Vertical_Up_RightToLeft;
            }
        }

        #region newsoftspacemethod
        private void NewSoftSpaceWriteCompeleteCallBack(object sender, CommonInfoCompeleteArgs args)
        {
            // A failed device write stops the chain, and its arguments go straight to the save
            // callback. Devices after it are not written.
            if (args.Result != CommonInfoCompeleteResult.OK)
            {
                OnSaveComplete(this, args, null, null);
                return;
            }
            // Moves to the next position in _deviceToWriteList. This block is the same as the
            // first write in SaveDviScreenInfoToHW.
            _curSender++;
            if (_curSender < _deviceToWriteList.Count)
            {
                byte devSN = _deviceToWriteList[_curSender];
                List<ScreenDataInSoftSpace> screenDataList = _screenDataInSoftSpaceDic[devSN];
                JsonScreenDataInSoftSpaceList data = new JsonScreenDataInSoftSpaceList();
                data.ScreenDataInSoftSpace = screenDataList;

                string json = JsonConvert.SerializeObject(data);
                FileObject oneFileObject = new FileObject();
                oneFileObject.FileType = ScreenFileType;
                oneFileObject.Version = ScreenFileVersion;
                oneFileObject.Data = Encoding.UTF8.GetBytes(json);
                NewSoftSpaceBasicAccessor newSoftSpaceAccessor = _deviceNewSoftSpaceDic[devSN];
                FileObject tmp;
                if (newSoftSpaceAccessor.GetSpecFileInfo(oneFileObject.FileType, ScreenFileVersion, out tmp))
                {
                    newSoftSpaceAccessor.UpdateFileInfo(ScreenFileType, ScreenFileVersion, oneFileObject);
                }
                else
                {
                    newSoftSpaceAccessor.AddNewFileInfo(oneFileObject);
                }
                newSoftSpaceAccessor.BeginWriteSoftSpaceData(NewSoftSpaceWriteCompeleteCallBack);
            }
            else
            {
                // After the last device the arguments from that device's successful write are
                // passed to the save callback.
                OnSaveComplete(this, args, null, null);
            }
        }

        private void NewSoftSpaceReadCompeleteCallBack(object sender, CommonInfoCompeleteArgs args)
        {
            // args.Result is not checked. Each device's read counts as done, and the chain moves
            // on to the next device either way.
            _curSender++;
            if (_curSender < _deviceToReadList.Count)
            {
                byte senderIndex = _deviceToReadList[_curSender];
                NewSoftSpaceBasicAccessor accessor_temp = _deviceNewSoftSpaceDic[senderIndex];

                accessor_temp.BeginReadSoftSpaceData(NewSoftSpaceReadCompeleteCallBack);

            }
            else
            {
                // Once every device is read, the dictionary is rebuilt from the files now cached
                // in each accessor.
                _screenDataInSoftSpaceDic = new Dictionary<byte, List<ScreenDataInSoftSpace>>();
                foreach (byte devNo in _deviceToReadList)
                {
                    NewSoftSpaceBasicAccessor newSoftSpaceAccessor = _deviceNewSoftSpaceDic[devNo];

                    FileObject oneFileObject = new FileObject();
                    // A device with no file of this type and version, or with null data, is left
                    // out of the dictionary, and no screens come from it.
                    if (newSoftSpaceAccessor.GetSpecFileInfo(ScreenFileType, ScreenFileVersion, out oneFileObject) && oneFileObject.Data != null)
                    {
                        // A file marked "CABS" is converted with ConvertIrScreenToLCT. Any other
                        // file is read as UTF-8 JSON in the same format that the save writes.
                        if (oneFileObject.ScreenTypeFlag == "CABS")//infrar
                        {
                            JsonScreenDataInSoftSpaceList tmpJsonList = new JsonScreenDataInSoftSpaceList();
                            List<ScreenDataInSoftSpace> screenDataList = null;
                            tmpJsonList.ConvertIrScreenToLCT(oneFileObject.Data, out screenDataList);
                            _screenDataInSoftSpaceDic.Add(devNo, screenDataList);
                        }
                        else
                        {
                            string json = Encoding.UTF8.GetString(oneFileObject.Data);
                            JsonScreenDataInSoftSpaceList data = JsonConvert.DeserializeObject<JsonScreenDataInSoftSpaceList>(json);

                            List<ScreenDataInSoftSpace> screenDataList = data.ScreenDataInSoftSpace;

                            _screenDataInSoftSpaceDic.Add(devNo, screenDataList);
                        }
                    }
                }

                NewScreenDataConvertor convert = new NewScreenDataConvertor();
                List<ILEDDisplayInfo> ledDisplayList;
                // Turns the per-device data back into the list of screens, which is the reverse of
                // the grouping done during a save.
                convert.GetScreenDataInEditZone(_screenDataInSoftSpaceDic, out ledDisplayList);

                foreach (ILEDDisplayInfo screen in ledDisplayList)
                {
                    // A screen whose first region's SenderIndex is at or past the accessor count
                    // is skipped and keeps its own VirtualModeParams.
                    if (screen[0].SenderIndex >= _deviceNewSoftSpaceDic.Count)
                    {
                        continue;
                    }
                    NewSoftSpaceBasicAccessor newSoftSpaceAccessor = _deviceNewSoftSpaceDic[screen[0].SenderIndex];
                    // Each screen takes the virtual-mode settings of the accessor for its first
                    // region's device, or a new default object if that accessor has none.
                    screen.VirtualModeParams = (newSoftSpaceAccessor.VirtualModeParams != null) ? newSoftSpaceAccessor.VirtualModeParams : new VirtualModeParams();
                }

                _displayInfoList = ledDisplayList;
                // This route has no DVI port data, so an empty GraphicsDVIPortInfo is returned
                // with the screens.
                _graphicsDviInfo = new GraphicsDVIPortInfo();
                IsReadSenderCardConigInfo();
            }
        }
        #endregion


        /// <summary>
        /// 加载完成函数
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="args">加载信息参数信息</param>
        /// <param name="callBack">异步回调函数</param>
        /// <param name="object">异步信息</param>
        protected override void OnLoadComplete(object sender, CommonInfoCompeleteArgs args, AsyncCallback callBack, object @object)
        {
            // Before reporting, every SimpleType screen in the result is swapped for its standard
            // form in place, in the list that goes to the callback.
            if (args != null && args.SoftwareSpaceObj != null && args.SoftwareSpaceObj is ScreenDviInfoObj)
            {
                ScreenDviInfoObj softwareSpaceObj = args.SoftwareSpaceObj as ScreenDviInfoObj;
                if (softwareSpaceObj.DisplayInfoList != null && softwareSpaceObj.DisplayInfoList.Count > 0)
                {
                    for (int i = 0; i < softwareSpaceObj.DisplayInfoList.Count; i++)
                    {
                        ILEDDisplayInfo oneScreen = softwareSpaceObj.DisplayInfoList[i];
                        if (oneScreen.Type == LEDDisplyType.SimpleType)
                        {
                            softwareSpaceObj.DisplayInfoList[i] = (oneScreen as SimpleLEDDisplayInfo).ConverSimpleScreenToStandardScreen();
                        }
                    }
                }
            }
            base.OnLoadComplete(sender, args, callBack, @object);
            // The load flag is set back to 1 only after base.OnLoadComplete returns. This runs on
            // every call, whichever route or failure led here.
            Interlocked.Exchange(ref _readOnceMetux, 1);
        }
    }
}
