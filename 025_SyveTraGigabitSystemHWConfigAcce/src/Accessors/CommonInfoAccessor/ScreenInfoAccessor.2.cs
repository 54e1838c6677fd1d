/*
 * Loads and saves an LED screen layout plus DVI settings, both on sender or TV cards through a
 * server proxy and in local files. A hardware load first tests a 4-byte tag read from a sender and
 * then takes one of three paths: a header-then-file read, a read through per-device soft-space
 * accessors, or a read of the screen-config space. TV cards instead have width, height, offset X
 * and offset Y read card by card. Replies arrive asynchronously in OnReadSpaceTypeCompleted, in
 * RequestComplete (routed by string tag), or in the soft-space callbacks, and each load path ends
 * in OnLoadComplete. A hardware save turns the displays into per-device JSON files and writes them
 * one device after another. Loads and saves share _curSender and the device lists, so they rely on
 * no other chain moving those fields while they run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Nova.Message.Client;
using Nova.Message;
using System.Threading;
using Nova.Message.Common;
using Nova.Message.ClientMsg;
using SyveTra.Message.Client;
using Nova.IO.Port;
using System.Drawing;
using SyveTra.GigabitSystem.Common;
using Nova.Xml.Serialization;
using System.Xml.Serialization;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Assistant;
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    /// <summary>
    /// Inherits the proxy, port name, model id and the completion methods used below from
    /// SoftWareSpaceBaseAccessor.
    /// </summary>
    public class ScreenInfoAccessor : SoftWareSpaceBaseAccessor
    {
        public static UInt16 ScreenDataVer = 1002;   //屏体信息结构的版本号
        public static UInt16 DVIDataVer = 1001;    //DVI信息结构的版本号
        public static UInt16 ScrAdjustParamsVer = 1002;   //亮度调整参数结构的版本号

        
        #region 变量
        /// <summary>
        /// 屏体信息文件在发送卡的头信息长度
        /// </summary>
        public static int FileHeaderInfoLen = 54;
        /// <summary>
        /// Byte length of the flag at the start of the software space; ClearScreenInfo overwrites
        /// this many bytes with zeros, and header parsing compares the same number of bytes with
        /// FileFlag.
        /// </summary>
        public static int FileFlagInfoLen = 4;
        /// <summary>
        /// Compared with the first 4 header bytes, decoded as ASCII; on a mismatch the load falls
        /// back to the screen-config read.
        /// </summary>
        public static string FileFlag = "DSCI";

        /// <summary>
        /// Screen data per device index: built from the displays when saving, and rebuilt from each
        /// device's stored file after a new-style read.
        /// </summary>
        private Dictionary<byte, List<ScreenDataInSoftSpace>> _screenDataInSoftSpaceDic;
        /// <summary>
        /// Holds one ScanBoardRegionInfo per TV card. Replies use the card address as the list
        /// index, which works because cards are read in order from 0 and each one adds exactly one
        /// entry at its width step.
        /// </summary>
        private ComplexLEDDisplayInfo _tvCardScreenInfo = null;
        /// <summary>
        /// These four tags pick which request ReadTVCardScanbordInfo sends, and they route the
        /// reply in RequestComplete to the matching parse step.
        /// </summary>
        private static string ReadTVCardWidthTag = "ReadTVCardWidth";
        private static string ReadTVCardHeightTag = "ReadTVCardHeight";
        private static string ReadTVCardOffsetXTag = "ReadTVCardOffsetX";
        private static string ReadTVCardOffsetYTag = "ReadTVCardOffsetY";
        /// <summary>
        /// Result list of the current hardware load; LoadDviScreenInfoFromHW replaces it at the
        /// start of every load.
        /// </summary>
        List<ILEDDisplayInfo> _displayInfoList = new List<ILEDDisplayInfo>();
        /// <summary>
        /// Passed by ref into the file parser on the header/file path, and reset to a new instance
        /// on the new-style soft-space path.
        /// </summary>
        GraphicsDVIPortInfo _graphicsDviInfo = new GraphicsDVIPortInfo();
        /// <summary>
        /// 1 means no hardware load is running and 0 means one is in progress; it is swapped
        /// atomically with Interlocked.
        /// </summary>
        int _readOnceMetux = 1;

        /// <summary>
        /// Device accessors cached per port name, so repeated InitializeParams calls reuse the
        /// accessors already built for that port instead of making new ones.
        /// </summary>
        Dictionary<string, Dictionary<byte, NewSoftSpaceBasicAccessor>> ComPortDeviceNewSoftSpaceAccessorDic = new Dictionary<string, Dictionary<byte, NewSoftSpaceBasicAccessor>>();
        /// <summary>
        /// The current port's inner dictionary, the same object that is stored in
        /// ComPortDeviceNewSoftSpaceAccessorDic for _selectedPortName.
        /// </summary>
        Dictionary<byte, NewSoftSpaceBasicAccessor> _deviceNewSoftSpaceDic = new Dictionary<byte, NewSoftSpaceBasicAccessor>();
        /// <summary>
        /// Device indexes to save, in the key order of _screenDataInSoftSpaceDic; _curSender steps
        /// through it during a save.
        /// </summary>
        List<byte> _deviceToWriteList = new List<byte>();
        /// <summary>
        /// Indexes 0 to EquipTypeCount-1 for the current port, rebuilt by every InitializeParams
        /// call; _curSender steps through it during a load.
        /// </summary>
        List<byte> _deviceToReadList = new List<byte>();
        /// <summary>
        /// Position in whichever device list the running chain walks; each load or save resets it
        /// to 0 and the completion handlers increment it.
        /// </summary>
        int _curSender = 0;
        /// <summary>
        /// Type and version together form the key used to find, replace or add the screen file in a
        /// device's soft space, both when writing and when reading.
        /// </summary>
        public string ScreenFileType = "ScreenDataType";
        public string ScreenFileVersion = "1001";
        #endregion

        #region 构造函数
        /// <summary>
        /// Passes the card type's enum hash code as the model id; the code later compares _modelId
        /// with other NSCardType values converted the same way.
        /// </summary>
        public ScreenInfoAccessor(ILCTServerBaseProxy serverProxy, NSCardType nSCardType, string selectedPortName)
            : base(serverProxy, nSCardType.GetHashCode(), selectedPortName)
        {          
        }

        /// <summary>
        /// Takes no card type; the model id is left to the base constructor.
        /// </summary>
        public ScreenInfoAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName)
            : base(serverProxy, selectedPortName)
        {          
        }
        #endregion 

        #region 方法

        /// <summary>
        /// 屏体信息从发送卡读取；不支持的设备直接返回
        /// </summary>
        /// <param name="callBack">读取数据完成回调事件</param>
        /// <returns></returns>
        public HWSoftwareSpaceRes LoadDviScreenInfoFromHW(LoadCommonInfoCompeleteCallBack callBack)
        {
            // The short-circuit keeps a null proxy from ever reaching InitializeParams, which
            // dereferences it. A port missing from the equipment table also ends here.
            if (_serverProxy == null || !InitializeParams(_serverProxy))
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }
            // Only one hardware read runs at a time. The flag goes from 1 to 0 here and back to 1
            // in OnLoadComplete (or at once for an unsupported device), so every path of a read
            // must end by calling OnLoadComplete or later reads return Busy for good.
            if (Interlocked.Exchange(ref _readOnceMetux, 0) != 1)
            {
                return HWSoftwareSpaceRes.Busy;
            }
            // Stored before any request is sent, so a reply that completes on another thread
            // already finds the callback in place.
            _loadCompleteCallBack = callBack;
          
            // A fresh list, so displays from an earlier load can't leak into this one.
            _displayInfoList = new List<ILEDDisplayInfo>();

            // The model id is looked up from the port at call time; only this branch uses it,
            // while the TV card branch below tests _modelId.
            int modelId = GetPortModulelID(_serverProxy, _selectedPortName);          
            if (CustomTransform.IsSystemController(modelId))//系统卡
            {
                // The probe starts at sender 0; ReadNextSenderSoftSpace moves on to later senders
                // after the config-space replies.
                _curSender = 0;

                //读取数据
                uint baseAddr = 0x05000000;
                // Splits the 32-bit address into two 16-bit halves: 0x05000000 gives high 0x0500
                // and low 0x0000.
                UInt16 addressHigh = (UInt16)(baseAddr >> 16);
                UInt16 addressLow = (UInt16)(baseAddr);
                // Four bytes: exactly the tag length that OnReadSpaceTypeCompleted copies and
                // compares.
                int len = 4;

                // The completion handler is OnReadSpaceTypeCompleted rather than the base request
                // dispatch, so this reply never reaches RequestComplete.
                PackageRequestReadData request = new PackageRequestReadData(_selectedPortName,
                    (byte)254, (byte)_curSender, 0x00, (byte)0x0, (ushort)0x00, addressHigh,
                    addressLow, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", len, null,
                    OnReadSpaceTypeCompleted);

                _serverProxy.SendRequestReadData(request);
                // OK only means the request was queued; the load result arrives later through the
                // callback given to this method.
                return HWSoftwareSpaceRes.OK;
            }
            else if (_modelId == NSCardType.NS_TV_CARD.GetHashCode())        // TVCard
            {
                // Starts the TV card result empty, so region index n lines up with card n as the
                // width replies add entries.
                _tvCardScreenInfo = new ComplexLEDDisplayInfo();
                _tvCardScreenInfo.ScanBoardRegionInfoList.Clear();

                if (_displayInfoList == null)
                    _displayInfoList = new List<ILEDDisplayInfo>();
                else
                    _displayInfoList.Clear();
              
                if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))//有这个端口
                {
                    // EquipTypeCount is the number of TV cards to read; the chain goes from card 0
                    // up to count-1.
                    int deviceCount = _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
                    System.Diagnostics.Debug.WriteLine("需要读的TVCard的数量为： " + deviceCount.ToString());

                    // With no cards, no request is sent and the load ends at once with NoAnswer,
                    // which also frees the busy flag.
                    if (deviceCount>0)
                        ReadTVCardScanbordInfo(0, ReadTVCardWidthTag);
                    else
                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NoAnswer, null), null, null);
                }
                return HWSoftwareSpaceRes.OK;
            }
            else
            {
                // No request was sent here, so no completion will come to reset the flag; it is
                // set back to 1 at once.
                Interlocked.Exchange(ref _readOnceMetux, 1);
                return HWSoftwareSpaceRes.NotSupportDevice;
            }
        }

        /// <summary>
        /// Only system controllers are cleared. ClearScreenInfo zeroes the flag bytes of the chosen
        /// sender, and the outcome reaches OnClearComplete through RequestComplete under the
        /// "ClearScreenInfo" tag.
        /// </summary>
        public HWSoftwareSpaceRes ClearHWScreenInfo(byte senderIndex,ClearCommonInfoCompleteCallBack callBack)
        {
            _clearCompleteCallBack = callBack;
            int modelId = GetPortModulelID(_serverProxy,_selectedPortName);

            if (CustomTransform.IsSystemController(modelId))
            {
                if (_serverProxy == null)
                    return HWSoftwareSpaceRes.NoServerObject;

                ClearScreenInfo(senderIndex);
                return HWSoftwareSpaceRes.OK;
            }
            else
            {
                return HWSoftwareSpaceRes.NotSupportDevice;
            }
        }

        
        /// <summary>
        /// 软件空间保存发送卡箱体信息和DVI参数，保存的时候只需要写入信息头和数据部分
        /// </summary>
        /// <param name="dviInfo">DVI参数信息</param>
        /// <param name="ledDisplayList">发送卡箱体信息表</param>
        ///  <param name="callBack">DVI参数保存的回调方法</param>
        /// <returns></returns>
        public HWSoftwareSpaceRes SaveDviScreenInfoToHW(GraphicsDVIPortInfo dviInfo, List<ILEDDisplayInfo> ledDisplayList, SaveCommonInfoCompeleteCallBack callBack)
        {
            // Stored first so that both the immediate empty-list path and the chained write
            // callbacks report to the same callback.
            _saveCompeleteCallBack = callBack;
            if (_serverProxy == null)
                return HWSoftwareSpaceRes.NoServerObject;
            if (!InitializeParams(_serverProxy))
            {
                return HWSoftwareSpaceRes.NoServerObject;
            }

            // This flag write is sent but not waited for, and its tag has no branch in
            // RequestComplete; the save goes straight on to the soft-space writes.
            SetScreenConfigFalg();
            
            NewScreenDataConvertor dataConvertor = new NewScreenDataConvertor();

            // Splits the displays into per-device lists of screen data keyed by device index.
            dataConvertor.GetScreenDataInSoftSpace(ledDisplayList, out _screenDataInSoftSpaceDic);

            // Rebuilt on every save; write order follows the dictionary's key enumeration order.
            _deviceToWriteList.Clear();

            foreach (byte deviceIndex in _screenDataInSoftSpaceDic.Keys)
            {
                _deviceToWriteList.Add(deviceIndex);
            }

            _curSender = 0;
            // With nothing to write, success is raised through the delegate's BeginInvoke and no
            // device accessor is touched.
            if (_deviceToWriteList == null || _deviceToWriteList.Count == 0)
            {
                callBack.BeginInvoke(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Success, null), null, null);
                return HWSoftwareSpaceRes.OK;
            }

            // Only the first device is written here; NewSoftSpaceWriteCompeleteCallBack writes
            // each later one after the previous write succeeds.
            byte deviceToWriteIndex = _deviceToWriteList[_curSender];
            List<ScreenDataInSoftSpace> scrDataListToWrite = _screenDataInSoftSpaceDic[deviceToWriteIndex];
            JsonScreenDataInSoftSpaceList jsonStruct = new JsonScreenDataInSoftSpaceList();
            jsonStruct.ScreenDataInSoftSpace = scrDataListToWrite;
            // The per-device list is wrapped and serialized to JSON with Newtonsoft, then stored
            // as UTF-8 bytes in the file object.
            string jsonStr = JsonConvert.SerializeObject(jsonStruct);

            FileObject fileObj = new FileObject();
            fileObj.FileType = ScreenFileType;
            fileObj.Version = ScreenFileVersion;
            fileObj.Data = Encoding.UTF8.GetBytes(jsonStr);
            // The accessor comes from InitializeParams, so each device index produced by the
            // converter must lie in 0 to EquipTypeCount-1, or this lookup throws
            // KeyNotFoundException.
            NewSoftSpaceBasicAccessor newSoftSpaceBasicAccessor = _deviceNewSoftSpaceDic[deviceToWriteIndex];
            FileObject tempFileObj;
            // A file with the same type and version is replaced; otherwise the file is added.
            // Either way the device keeps one copy of the screen file.
            if (newSoftSpaceBasicAccessor.GetSpecFileInfo(fileObj.FileType, ScreenFileVersion, out tempFileObj))
            {
                newSoftSpaceBasicAccessor.UpdateFileInfo(ScreenFileType, ScreenFileVersion, fileObj);
            }
            else
            {
                newSoftSpaceBasicAccessor.AddNewFileInfo(fileObj);
            }

            // Starts the asynchronous write; its result arrives in
            // NewSoftSpaceWriteCompeleteCallBack.
            newSoftSpaceBasicAccessor.BeginWriteSoftSpaceData(NewSoftSpaceWriteCompeleteCallBack);

            return HWSoftwareSpaceRes.OK;
        }

        /// <summary>
        /// 读取软件空间Dvi屏体参数数据
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="ledDisplayInfo">箱体信息</param>
        /// <param name="graphicsDviInfo">DVI屏体参数</param>
        /// <returns></returns>
        public bool LoadDviScreenInfoFromFile(string fileName, ref List<ILEDDisplayInfo> ledDisplayInfo, ref GraphicsDVIPortInfo graphicsDviInfo)
        {
            // Modulation data is read into this throwaway list and dropped; only displays and DVI
            // info go back to the caller.
            List<SenderModulationInfo> modulationInfo = new List<SenderModulationInfo>();
            bool isSccess = LoadDviScreenInfoFromFile(fileName, ref ledDisplayInfo, ref graphicsDviInfo, ref modulationInfo);

            // The four-argument overload has already converted simple screens, so this pass only
            // copies the list into a new one. A null list stays null.
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);

            return isSccess;
        }
        /// <summary>
        /// 将简单屏体 替换成标准的， 以便GridScreen控件显示
        /// </summary>
        /// <param name="srcScreens"></param>
        /// <returns></returns>
        private List<ILEDDisplayInfo> ReplaceSimpleScreenToStandardScreen(List<ILEDDisplayInfo> srcScreens)
        {
            // Returns a new list in which each By_Simple entry is replaced by its standard
            // conversion and other entries are kept as they are. Null or empty input returns null,
            // not an empty list.
            if (srcScreens != null && srcScreens.Count > 0)
            {
                List<ILEDDisplayInfo> outScreens = new List<ILEDDisplayInfo>();
                foreach (ILEDDisplayInfo item in srcScreens)
                {
                    if (item.Type == LEDDisplyType.By_Simple)
                    {
                        outScreens.Add(((SimpleLEDDisplayInfo)item).ConverSimpleScreenToStandardScreen());
                    }
                    else
                    {
                        outScreens.Add(item);
                    }
                }
                return outScreens;
            }
            return null;
        }

        

        /// <summary>
        /// 读取软件空间Dvi屏体参数数据
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="ledDisplayInfo">箱体信息</param>
        /// <param name="graphicsDviInfo">DVI屏体参数</param>
        /// <param name="modulationInfo">调制屏体信息</param>
        /// <returns></returns>
        public bool LoadDviScreenInfoFromFile(string fileName, ref List<ILEDDisplayInfo> ledDisplayInfo, ref GraphicsDVIPortInfo graphicsDviInfo, ref List<SenderModulationInfo> modulationInfo)
        {

            // A missing file returns false without touching the ref arguments.
            if (!File.Exists(fileName))
            {
                return false;
            }
            byte[] readBytes = null;
            bool isFileOpenSuccess = true;

            FileStream _filestream = null;
            try
            {
                _filestream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                // The whole file is read into memory, with its length cast to int.
                int fileLength = (int)_filestream.Length;
                readBytes = new byte[fileLength];
                _filestream.Read(readBytes, 0, fileLength);
            }
            catch (Exception ex)
            {
                // Any open or read exception gives false; the finally block still closes the
                // stream before the method returns.
                ex.ToString();
                isFileOpenSuccess = false;
                OutputDebugInfo("打开文件失败!");
                return false;
            }
            finally
            {
                if (_filestream != null)
                {
                    _filestream.Close();
                    _filestream.Dispose();
                    _filestream = null;
                }
            }
            if (!isFileOpenSuccess)
            {
                string strInfo = "打开文件失败！";
                OutputDebugInfo(strInfo);
                return false;
            }

            UInt16 ledCount;
            UInt16 ledDisplayInfoCount;
            UInt16 modulationCount;

            // Decodes the bytes into the DVI info, the display list and the modulation list, which
            // are all filled through the ref parameters.
            isFileOpenSuccess = SoftWareSpaceAnalyser.ArrayToDviScreenInfo(readBytes, ref graphicsDviInfo, out ledCount, ref ledDisplayInfo, out ledDisplayInfoCount, ref modulationInfo, out modulationCount);

            // Runs before the success check, so ledDisplayInfo is replaced even when parsing
            // failed, and an empty list comes back as null.
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);
            if (!isFileOpenSuccess)
            {
                string strInfo = "读取屏体信息失败！";
                OutputDebugInfo(strInfo);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 保存软件空间屏体参数数据
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="dviInfo">DVI参数数据</param>
        /// <param name="ledDisplayInfo">箱体信息</param>
        /// <returns></returns>
        public bool SaveDviScreenInfoToFile(string fileName, GraphicsDVIPortInfo dviInfo, List<ILEDDisplayInfo> ledDisplayInfo)
        {
            List<SenderModulationInfo> modulationInfo = new List<SenderModulationInfo>();
            // The private overload converts again, so a list with no simple screens passes through
            // unchanged. An empty list becomes null here and the save then fails with "no screen
            // info".
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);

            return SaveDviScreenInfoToFile(fileName, dviInfo, ledDisplayInfo, modulationInfo);
        }


        /// <summary>
        /// 保存软件空间屏体参数数据
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="dviInfo">DVI参数数据</param>
        /// <param name="ledDisplayInfo">箱体信息</param>
        /// <param name="modulationInfo">调试屏体信息</param>
        /// <returns></returns>
        bool SaveDviScreenInfoToFile(string fileName, GraphicsDVIPortInfo dviInfo, List<ILEDDisplayInfo> ledDisplayInfo, List<SenderModulationInfo> modulationInfo)
        {
            // Besides converting simple screens, this turns an empty display list into null, so
            // saving zero displays takes the failure branch below.
            ledDisplayInfo = ReplaceSimpleScreenToStandardScreen(ledDisplayInfo);

            if (ledDisplayInfo != null && dviInfo != null && modulationInfo != null)
            {
                byte[] readBytes;
                // Encodes the DVI info, displays and modulation list into one byte array; false
                // skips the file write.
                bool bEncode = SoftWareSpaceAnalyser.DviScreenInfoToArray(dviInfo, ledDisplayInfo, modulationInfo, out readBytes);

                if (bEncode)
                {
                    FileStream _filestream = null;
                    try
                    {
                        // GetDirectoryName returns an empty string for a bare file name; no folder
                        // is created then and the file goes to the current directory.
                        string folder = Path.GetDirectoryName(fileName);
                        if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                        {
                            Directory.CreateDirectory(folder);
                        }

                        // FileMode.Create truncates any existing file, and FileShare.None blocks
                        // other openers while it is written.
                        _filestream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                        _filestream.Write(readBytes, 0, readBytes.Length);
                    }
                    catch (Exception ex)
                    {
                        bEncode = false;
                        OutputDebugInfo("写入屏体信息文件失败。" + ex.Message);
                    }
                    finally
                    {
                        if (_filestream != null)
                        {
                            _filestream.Close();
                            _filestream.Dispose();
                            _filestream = null;
                        }
                    }
                }

                // bEncode is false here either because encoding failed or because the write threw.
                if (!bEncode)
                {
                    string strInfo = "屏体信息文件保存失败！";
                    OutputDebugInfo(strInfo);
                    return false;
                }

                return true;
            }
            else
            {
                string strInfo = "没有屏信息！";
                OutputDebugInfo(strInfo);
                return false;
            }
        }

        /// <summary>
        /// 读取发送卡软件空间中DVI屏体数据的信息头
        /// </summary>
        void ReadDviScreenHeaderInfo()
        {
            // Reads FileHeaderInfoLen (54) bytes from the start of sender 0's software space. The
            // reply comes back to RequestComplete under the "ReadDviScreenHeaderInfo" tag.
            PackageRequestReadData request = TGProtocolParser.ReadSender_SoftwareSpace(_selectedPortName, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadDviScreenHeaderInfo",
                SoftwareSpaceBaseAddress.BASE_ADDRESS, FileHeaderInfoLen, BeginRequestDealing, CompleteRequestDealing);

            _serverProxy.SendRequestReadData(request);
            OutputDebugInfo("读取屏体信息的信息头");
        }

        /// <summary>
        /// 读取TVCard上的Scanbord的信息
        /// </summary>
        void ReadTVCardScanbordInfo(byte senderIndex, string readTypeStr)
        {
            // Sends one of four reads to the given card, chosen by tag. An unknown tag sends
            // nothing. Only the width step adds a region entry, so every card must start with
            // width before its other fields are stored by index.
            OutputDebugInfo("开始读第：" + senderIndex.ToString() + "个卡的 " + readTypeStr);            
            PackageRequestReadData request = null;
            if (readTypeStr == ReadTVCardWidthTag)
            {
                ScanBoardRegionInfo sbRegionInfo = new ScanBoardRegionInfo();
                // Port and connect index are fixed at 0; the sender index ties this region to the
                // card whose replies fill it.
                sbRegionInfo.SenderIndex = senderIndex;
                sbRegionInfo.PortIndex = 0;
                sbRegionInfo.ConnectIndex = 0;
                _tvCardScreenInfo.ScanBoardRegionInfoList.Add(sbRegionInfo);

                request = TGProtocolParser.ReadTVCardDVI0Width(_selectedPortName, senderIndex, 0, 0,
                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadTVCardWidthTag, BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestReadData(request);
            }
            else if (readTypeStr == ReadTVCardHeightTag)
            {
                 request = TGProtocolParser.ReadTVCardDVI0Height(_selectedPortName, senderIndex, 0, 0,
                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadTVCardHeightTag, BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestReadData(request);
            }
            else if (readTypeStr == ReadTVCardOffsetXTag)
            {
                 request = TGProtocolParser.ReadTVCardDVI0OffsetX(_selectedPortName, senderIndex, 0, 0,
                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadTVCardOffsetXTag, BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestReadData(request);
            }
            else if (readTypeStr == ReadTVCardOffsetYTag)
            {
                 request = TGProtocolParser.ReadTVCardDVI0OffsetY(_selectedPortName, senderIndex, 0, 0,
                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadTVCardOffsetYTag, BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestReadData(request);
            }
        }

        /// <summary>
        /// 从发送卡上读取DVI屏体所有数据，并将其写入文件中
        /// </summary>
        /// <param name="fileName">写入的文件名</param>
        /// <param name="offset">要读取的DVI屏体信息文件在软件空间中的偏移</param>
        /// <param name="fileLen">要读取的DVI屏体信息文件长度</param>
        void ReadDviScreenToFile(string fileName, int offset, int fileLen)
        {
            // Reads fileLen bytes from the start of sender 0's software space into the named file;
            // the reply tag "ReadDviScreenToFile" leads to the file-parsing branch.
            PackageRequestReadFile request = TGProtocolParser.ReadSender_SoftwareSpace(_selectedPortName, 0,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadDviScreenToFile",
                SoftwareSpaceBaseAddress.BASE_ADDRESS, fileName, fileLen, BeginRequestDealing, CompleteRequestDealing);

            _serverProxy.SendRequestReadFile(request);
            OutputDebugInfo("读取屏体所有信息");
        }

        /// <summary>
        /// 读取发送卡软件空间中屏体配置文件数据
        /// </summary>
        void ReadSenderScreenConfigInfo()
        {
            // Reads sender 0's screen-config space; its reply is decoded under the
            // "ReadSenderScreenConfigSpace" tag in RequestComplete.
            PackageRequestReadData request = TGProtocolParser.ReadSender_ScreenConfigSpace(_selectedPortName, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSenderScreenConfigSpace",
               BeginRequestDealing, CompleteRequestDealing);

            _serverProxy.SendRequestReadData(request);
            OutputDebugInfo("读取屏体信息的信息头");
        }

        /// <summary>
        /// 清除发送卡软件空间中DVI屏体信息文件标志
        /// </summary>
        void ClearScreenInfo(byte index)
        {
            // Writes FileFlagInfoLen zero bytes over the flag at the base address of the given
            // sender; afterwards its header no longer matches FileFlag.
            PackageRequestWriteData request = TGProtocolParser.SetSender_SoftwareSpace(_selectedPortName,index,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ClearScreenInfo",
                  false, SoftwareSpaceBaseAddress.BASE_ADDRESS, FileFlagInfoLen, new byte[4],
                BeginRequestDealing, CompleteRequestDealing);


            _serverProxy.SendRequestWriteData(request);

            OutputDebugInfo("清除屏体信息标志！！");
        }

        /// <summary>
        /// 设置配置屏体标志
        /// </summary>
      private void SetScreenConfigFalg()
        {
            // The two-byte payload is written as it stands to sender 0's screen-config flag space.
            byte[] dataToSave = new byte[2] { 0x55, 0x00 };

            PackageRequestWriteData request = TGProtocolParser.SetSender_ScreenConfigFlagSpace(
                _selectedPortName, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSender_ScreenConfigFlagSpace",
                                 false, dataToSave, BeginRequestDealing, CompleteRequestDealing);

            _serverProxy.SendRequestWriteData(request);
        }
      
        /// <summary>
        /// 选择的连接方式是横向还是纵向的
        /// </summary>
        /// <param name="connectType"></param>
        /// <returns></returns>
        private bool IsSelectConnectHorizontal(ScanBoardConnectType connectType)
        {
            // True only for the four connect types without the _1 suffix. Every other value,
            // including the four _1 types, counts as vertical and makes the layout split into
            // column bands instead of row bands.
            bool bIsSelectConnectHorizontal = false;

            switch (connectType)
            {
                case ScanBoardConnectType.By_BeginLeft:
                case ScanBoardConnectType.By_BeginRight:
                case ScanBoardConnectType.By_TopLeft:
                case ScanBoardConnectType.By_TopRight:
                    bIsSelectConnectHorizontal = true;
                    break;
                default:
                    break;
            }

            return bIsSelectConnectHorizontal;
        }

        /// <summary>
        /// Returns false when the port isn't in the equipment table. Otherwise it fills
        /// _deviceToReadList with 0 to count-1, adds a missing accessor for each of those indexes,
        /// and points every cached accessor at the given proxy. Accessors cached for higher indexes
        /// from an earlier, larger count stay in the dictionary but are not in the read list.
        /// </summary>
        private bool InitializeParams(ILCTServerBaseProxy serverProxy)
        {
            if (!serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                return false;
            }
            
           

            // Reusing the port's cached dictionary keeps the accessors, and whatever file tables
            // they hold, across loads and saves.
            if (ComPortDeviceNewSoftSpaceAccessorDic.ContainsKey(_selectedPortName))
            {
                _deviceNewSoftSpaceDic = ComPortDeviceNewSoftSpaceAccessorDic[_selectedPortName];
            }
            else
            {
                _deviceNewSoftSpaceDic = new Dictionary<byte, NewSoftSpaceBasicAccessor>();
                ComPortDeviceNewSoftSpaceAccessorDic.Add(_selectedPortName, _deviceNewSoftSpaceDic);
            }

            int deviceCount = serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;

            _deviceToReadList.Clear();
            for (byte deviceIndex = 0; deviceIndex < deviceCount; deviceIndex++)
            {
                _deviceToReadList.Add(deviceIndex);
            }
            for (byte deviceIndex = 0; deviceIndex < deviceCount; deviceIndex++)
            {
                if (!_deviceNewSoftSpaceDic.ContainsKey(deviceIndex))
                {
                    DeviceBaseInfo devInfo = new DeviceBaseInfo(_selectedPortName, deviceIndex);
                    _deviceNewSoftSpaceDic.Add(deviceIndex, new NewSoftSpaceBasicAccessor(serverProxy, devInfo));
                }
            }

            // Every cached accessor, including ones built by an earlier call, is switched to the
            // proxy passed in now.
            foreach (byte deviceIndex in _deviceNewSoftSpaceDic.Keys)
            {
                NewSoftSpaceBasicAccessor deviceSpaceAccessor = _deviceNewSoftSpaceDic[deviceIndex];
                deviceSpaceAccessor.ServerProxy = serverProxy;
            }

            return true;
        }

        /// <summary>
        /// 软件报数据到达后的处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReadSpaceTypeCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            // Handles the 4-byte tag probe for the current sender and chooses the read path from
            // it.
            PackageBase request = ((RecvedPackageRequestEventArgs)e).Request;
                if (request == null)
                    return;
                // Any bad ack, comm or package result ends the load with ReadFailure.
                if (!CheckPackageResult(request))
                {
                    OutputDebugInfo("从硬件读取软件空间类型失败");
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ReadFailure, null), null, null);
                    return;
                }

                PackageRequestReadData req = (PackageRequestReadData)request;
                if (req.Data == null)
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.UnResolved, null), null, null);
                    return;
                }
                // Array.Copy throws when fewer than 4 bytes came back, and the catch turns that
                // into UnResolved.
                byte[] spaceTypeBytes = new byte[4];
                try
                {
                    Array.Copy(req.Data, spaceTypeBytes, 4);
                }
                catch
                {
                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.UnResolved, null), null, null);
                    System.Diagnostics.Trace.WriteLine("从硬件读回的软件空间标识长度小于4！");
                    return;
                }
                // The tag is decoded as UTF-8 and matched against the literal strings below.
                string spaceTypeStr = Encoding.UTF8.GetString(spaceTypeBytes);

               // This tag takes the header-then-file path through ReadDviScreenHeaderInfo and
               // RequestComplete.
               if ("DSCI" == spaceTypeStr)
               {                 
                      ReadDviScreenHeaderInfo();
               }
               else if ("NSSD" == spaceTypeStr)
               {
                   // This tag starts the soft-space read on the accessor of the device at position
                   // _curSender.
                   byte deviceIndex = _deviceToReadList[_curSender];
                   NewSoftSpaceBasicAccessor deviceSpaceAccessor = _deviceNewSoftSpaceDic[deviceIndex];
                   deviceSpaceAccessor.BeginReadSoftSpaceData();
               }
               else if (spaceTypeBytes[0] == 0 && spaceTypeBytes[1] == 0 && spaceTypeBytes[2] == 0 && spaceTypeBytes[3] == 0)
               {
                   ReadSenderScreenConfigInfo();
               }
               else
               {
                   // Any other tag ends the load with ValueIsError.
                   OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ValueIsError, null), null, null);
               }
        }

        /// <summary>
        /// Repeats the 4-byte tag probe for the sender at _curSender; callers increment _curSender
        /// first. An index past the end of the read list sends nothing.
        /// </summary>
        private void ReadNextSenderSoftSpace()
        {
            if (_curSender < _deviceToReadList.Count)
            {
                //读取数据
                uint baseAddr = 0x05000000;
                UInt16 addressHigh = (UInt16)(baseAddr >> 16);
                UInt16 addressLow = (UInt16)(baseAddr);
                int len = 4;

                PackageRequestReadData request = new PackageRequestReadData(_selectedPortName,
                    (byte)254, (byte)_curSender, 0x00, (byte)0x0, (ushort)0x00, addressHigh,
                    addressLow, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", len, null,
                    OnReadSpaceTypeCompleted);

                _serverProxy.SendRequestReadData(request);
            }
        }

        /// <summary>
        /// 数据包结果检查（用以检查软件层是否返回指定命令）
        /// </summary>
        /// <param name="Request"></param>
        /// <returns>真:包结果正确；假:包结果错误</returns>
        private bool CheckPackageResult(PackageBase Request)
        {
            // A package counts as good only when the ack, comm and package results are all OK.
            if ((Request.AckCode != (UInt16)AckResults.Ok) ||
                (Request.CommResult != CommResults.OK) ||
                ((UInt32)Request.PackResult != (UInt32)PackageResults.OK))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Dispatches every reply by its tag. On failure, each load tag either falls back to the
        /// config read or ends the load, while the save and clear tags report failure to their own
        /// callbacks. On success, the if blocks test distinct tags, so only one runs per reply. Any
        /// exception ends the load with NoAnswer, whatever the tag was.
        /// </summary>
        protected override void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            try
            {
                if ((ackType != AckResults.Ok) || (comRes != CommResults.OK) || (packageRes != PackageResults.OK))
                {
                    // A failed header or file read isn't final: the load goes on to the
                    // screen-config read, or finishes for an S80 card.
                    if (strTag == "ReadDviScreenHeaderInfo" || strTag == "ReadDviScreenToFile")
                    {
                        IsReadSenderCardConigInfo();
                        return;
                    }
                    else if (strTag == "ReadSenderScreenConfigSpace")
                    {
                        OutputDebugInfo("读取屏体信息失败：" + strTag);
                        // If an earlier step already produced displays, those are reported as
                        // success even though the config read failed.
                        if (_displayInfoList != null && _displayInfoList.Count > 0)
                        {
                            OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Success, new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                            return;
                        }
                        else
                        {
                            OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ReadFailure, null), null, null);
                            return;
                        }
                    }
                    else if (strTag == "ClearScreenInfo")//清除软件空间
                    {
                        OutputDebugInfo("清除屏体信息标志失败！" + strTag);
                        OnClearComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ReadFailure, null), null, null);
                        return;
                    }
                    else if (strTag == ConstValue.SAVE_DVISCREENINFO_TAG)
                    {
                        OnSaveComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ReadFailure, null), null, null);
                        return;
                    }
                    else if (strTag == ReadTVCardWidthTag || strTag == ReadTVCardHeightTag || strTag == ReadTVCardOffsetXTag || strTag == ReadTVCardOffsetYTag)
                    {
                        OutputDebugInfo("读TVCard的OffsetX失败!ackType :" + ackType.ToString() + ",comRes:" + comRes.ToString() + ",packageRes:" + packageRes.ToString());
                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ReadFailure, null), null, null);
                        return;
                    }
                    // A failure under any other tag, such as the config-flag write sent by
                    // SetScreenConfigFalg, is ignored.
                    return;
                }


                //第一个读DVI屏体信息的包
                if (strTag == "ReadDviScreenHeaderInfo")
                {
                    byte[] dataReadTemp;
                    // An unparsable header or missing data falls back to the config read, the same
                    // as a failed request.
                    if (!TGProtocolParser.ParseSender_SoftwareSpace((PackageRequestReadData)request, out dataReadTemp) || dataReadTemp == null)
                    {
                        IsReadSenderCardConigInfo();
                        return;
                    }

                    // Only the first 4 bytes are compared with FileFlag.
                    byte[] empty = new byte[4];
                    System.Array.Copy(dataReadTemp, 0, empty, 0, empty.Length);
                    string flag = Encoding.ASCII.GetString(empty);

                    if (flag != FileFlag)
                    {
                        IsReadSenderCardConigInfo();
                        return;
                    }
                    // Builds the full file length from little-endian fields: a 32-bit value at
                    // bytes 6–9, plus a 32-bit value at bytes 10–13, plus a 16-bit value at bytes
                    // 14–15, plus the 54-byte header. Example: bytes 6–9 = 00 10 00 00 (4096),
                    // bytes 10–13 = 00 02 00 00 (512) and bytes 14–15 = 10 00 (16) give
                    // 4096+512+16+54 = 4678.
                    int fileLen = ((Int32)dataReadTemp[9] << 24) + ((Int32)dataReadTemp[8] << 16) + ((Int32)dataReadTemp[7] << 8) + dataReadTemp[6];

                    fileLen = fileLen + ((Int32)dataReadTemp[13] << 24) + ((Int32)dataReadTemp[12] << 16) + ((Int32)dataReadTemp[11] << 8) + dataReadTemp[10];
                    fileLen = fileLen + ((Int32)dataReadTemp[15] << 8) + dataReadTemp[14];
                    fileLen = fileLen + FileHeaderInfoLen;

                    //读取DVI屏体配置信息
                    Guid g = Guid.NewGuid();//生成 GUID 
                    // A new GUID makes each read's temporary file name unique inside TEMP_FOLDER.
                    string fileName = ConstValue.TEMP_FOLDER + g.ToString() + ".dsi";
                    // Reads from offset 0, so the file holds the header followed by the body
                    // described by fileLen.
                    ReadDviScreenToFile(fileName, 0, fileLen);
                }

                //读取DVI屏体配置信息
                if (strTag == "ReadDviScreenToFile")
                {
                    OutputDebugInfo("读取屏体所有信息完成！");
                    byte[] readBytes;
                    string filePath = string.Empty;
                    // The parser returns the path of the file the read-file request wrote; a
                    // missing path falls back to the config read.
                    bool readSuccess = TGProtocolParser.ParseSender_SoftwareSpace((PackageRequestReadFile)request, out filePath);
                    if (!readSuccess || filePath == null || filePath == string.Empty)
                    {
                        IsReadSenderCardConigInfo();
                        return;
                    }

                    FileStream _filestream = null;
                    try
                    {
                        //读取传回来的文件的内容
                        _filestream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.None);
                        //存内容
                        readBytes = new byte[(Int32)_filestream.Length];
                        _filestream.Read(readBytes, 0, readBytes.Length);
                        _filestream.Close();
                        _filestream.Dispose();
                        //这里写了一个睡眠，是因为如果不睡眠，操作文件快的话，会因为前一个线程没有释放而阻止后面的线程操作
                        Thread.Sleep(500);
                        // The temporary file is removed once its bytes are in memory.
                        File.Delete(filePath);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        if (_filestream != null)
                        {
                            _filestream.Close();
                            _filestream.Dispose();
                        }
                        IsReadSenderCardConigInfo();
                        return;
                    }

                    UInt16 ledCount;
                    UInt16 ledDisplayInfoCount;
                    // Fills _graphicsDviInfo and _displayInfoList directly; this overload doesn't
                    // take modulation data.
                    readSuccess = SoftWareSpaceAnalyser.ArrayToDviScreenInfo(readBytes, ref _graphicsDviInfo, out ledCount, ref _displayInfoList, out ledDisplayInfoCount);
                    if (!readSuccess)
                    {
                        IsReadSenderCardConigInfo();
                        return;
                    }

                    // Even on success the config read still follows for non-S80 cards, and a
                    // config record whose first byte is 0x01 clears and replaces the displays
                    // parsed here.
                    IsReadSenderCardConigInfo();
                }

                //读取配屏数据
                if (strTag == "ReadSenderScreenConfigSpace")
                {
                    byte[] dataReadTemp;
                    // With no usable config data, displays already gathered count as success;
                    // otherwise the next sender is probed, and after the last sender the load ends
                    // with NoAnswer.
                    if (!TGProtocolParser.ParseSender_ScreenConfigSpace((PackageRequestReadData)request, out dataReadTemp) || dataReadTemp == null)
                    {
                        if (_displayInfoList != null && _displayInfoList.Count > 0)
                        {
                            OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Success, new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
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
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NoAnswer, null), null, null);
                                return;
                            }
                        }
                    }
                    if (dataReadTemp != null && dataReadTemp.Length>0)
                    {
                        // The first byte selects the record: 0x01 carries a layout, 0x03 a
                        // position, and 0x05 ends the load at once.
                        if (dataReadTemp[0] == 0x01)
                        {
                            if (_displayInfoList == null)
                                _displayInfoList = new List<ILEDDisplayInfo>();
                            _displayInfoList.Clear();

                            VirtualModeType virtualType = VirtualModeType.No;
                            // Width, height and box sizes are little-endian 16-bit values: bytes
                            // 2–3, 4–5, 6–7 and 8–9.
                            UInt16 virtualWidth = (UInt16)(dataReadTemp[2] + (dataReadTemp[3] << 8));
                            UInt16 virtualHeight = (UInt16)(dataReadTemp[4] + (dataReadTemp[5] << 8));
                            byte virtualDenseWidth = (byte)0;
                            byte virtualDenseHeight = (byte)0;
                            byte bColorNumberPerPixel = (byte)0;
                            // createPolit comes from byte 11 and createLine from byte 10; together
                            // they give the grid whose cells are split into groups below.
                            UInt16 createPolit = dataReadTemp[11];
                            UInt16 createLine = dataReadTemp[10];
                            UInt16 boxWidth = (UInt16)(dataReadTemp[6] + (dataReadTemp[7] << 8));
                            UInt16 boxHeight = (UInt16)(dataReadTemp[8] + (dataReadTemp[9] << 8));

                            List<SimpleLEDDisplayInfo.PortScanBoardInfo> portScanBoardInfoList = new List<SimpleLEDDisplayInfo.PortScanBoardInfo>();

                            // fullGroup is the group size, taken little-endian from bytes 13–14.
                            int fullGroup = dataReadTemp[13] + (dataReadTemp[14] << 8);
                            // Zero in any of these would make the divisions and modulo operations
                            // below divide by zero, so the load ends with NoAnswer instead.
                            if (fullGroup <= 0 || createPolit <= 0 || createLine <= 0)
                            {
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NoAnswer, null), null, null);
                                return;
                            }
                            // Splits createLine × createPolit cells into full groups plus a
                            // remainder. Example: createLine 5 and createPolit 4 give 20 cells;
                            // with fullGroup 8 that makes 2 full groups and 4 cells left over.
                            int lastGroupPolit = createLine * createPolit;
                            int lastGroupCreatNum = lastGroupPolit / fullGroup;
                            int scanCreatLast = lastGroupPolit % fullGroup;
                            //判断计算是否合理：激活数除以行数不等于0
                            //并且激活数除以列数不等于0
                            ScanBoardConnectType st = GetScanBoardConnectType(dataReadTemp[12]);

                            // Horizontal layouts cut the grid into row bands, so a group must hold
                            // whole rows (fullGroup a multiple of createPolit). Vertical layouts
                            // need whole columns (fullGroup a multiple of createLine).
                            if (IsSelectConnectHorizontal(st))
                            {
                                if (fullGroup % createPolit != 0)
                                {
                                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ValueIsError, null), null, null);
                                    return;
                                }
                            }
                            else
                            {
                                if (fullGroup % createLine != 0)
                                {
                                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ValueIsError, null), null, null);
                                    return;
                                }
                            }
                            if (IsSelectConnectHorizontal(st))
                            {
                                // Row bands sit side by side in ports: virtualDenseWidth counts
                                // the groups and the height is 1.
                                virtualDenseHeight = (byte)1;
                                virtualDenseWidth = (byte)lastGroupCreatNum;
                                for (int i = 0; i < lastGroupCreatNum; i++)
                                {
                                    SimpleLEDDisplayInfo.PortScanBoardInfo scanBoardInfo = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                    scanBoardInfo.ConnectType = st;
                                    scanBoardInfo.PortIndex = (byte)i;
                                    scanBoardInfo.ScanBdBegColNo = 0;
                                    scanBoardInfo.ScanBdEndColNo = createPolit;
                                    // Top types stack groups from row 0 downward. Begin types
                                    // place group 0 lowest, shifted by the remainder rows. Example
                                    // with 5 lines, 4 per row and fullGroup 8: By_TopLeft gives
                                    // rows 0–2 and 2–4; By_BeginLeft gives 3–5 for group 0 and 1–3
                                    // for group 1.
                                    if (st == ScanBoardConnectType.By_TopLeft || st == ScanBoardConnectType.By_TopRight)
                                    {
                                        scanBoardInfo.ScanBdBegRowNo = (UInt16)(i * fullGroup / createPolit);
                                    }
                                    else if (st == ScanBoardConnectType.By_BeginLeft || st == ScanBoardConnectType.By_BeginRight)
                                    {
                                        scanBoardInfo.ScanBdBegRowNo = (UInt16)((lastGroupCreatNum - 1 - i) * fullGroup / createPolit + scanCreatLast / createPolit);
                                    }
                                    // Each full band spans fullGroup / createPolit rows, which is
                                    // 2 rows in the example above.
                                    scanBoardInfo.ScanBdEndRowNo = (UInt16)(scanBoardInfo.ScanBdBegRowNo + fullGroup / createPolit);
                                    portScanBoardInfoList.Add(scanBoardInfo);
                                }
                                //最后剩余的显示数据
                                if (scanCreatLast != 0)
                                {
                                    virtualDenseWidth++;
                                    SimpleLEDDisplayInfo.PortScanBoardInfo scanBoardInfoLast = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                    scanBoardInfoLast.ConnectType = st;
                                    scanBoardInfoLast.PortIndex = (byte)lastGroupCreatNum;
                                    scanBoardInfoLast.ScanBdBegColNo = 0;
                                    scanBoardInfoLast.ScanBdEndColNo = createPolit;
                                    if (st == ScanBoardConnectType.By_TopLeft || st == ScanBoardConnectType.By_TopRight)
                                    {
                                        scanBoardInfoLast.ScanBdBegRowNo = (UInt16)(lastGroupCreatNum * fullGroup / createPolit);
                                    }
                                    else if (st == ScanBoardConnectType.By_BeginLeft || st == ScanBoardConnectType.By_BeginRight)
                                    {
                                        scanBoardInfoLast.ScanBdBegRowNo = 0;
                                    }
                                    scanBoardInfoLast.ScanBdEndRowNo = (UInt16)(scanBoardInfoLast.ScanBdBegRowNo + scanCreatLast / createPolit);
                                    portScanBoardInfoList.Add(scanBoardInfoLast);
                                }
                            }
                            else
                            {
                                // Column bands are stacked as ports: virtualDenseHeight counts the
                                // groups and the width is 1.
                                virtualDenseHeight = (byte)lastGroupCreatNum;
                                virtualDenseWidth = (byte)1;
                                for (int i = 0; i < lastGroupCreatNum; i++)
                                {
                                    SimpleLEDDisplayInfo.PortScanBoardInfo scanBoardInfo = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                    scanBoardInfo.ConnectType = st;
                                    scanBoardInfo.PortIndex = (byte)i;
                                    scanBoardInfo.ScanBdBegRowNo = 0;
                                    scanBoardInfo.ScanBdEndRowNo = createLine;
                                    // Left-starting _1 types fill columns from 0 rightward;
                                    // right-starting _1 types place group 0 furthest right,
                                    // shifted by the remainder columns. Any other type leaves
                                    // ScanBdBegColNo unset.
                                    if (st == ScanBoardConnectType.By_TopLeft_1 || st == ScanBoardConnectType.By_BeginLeft_1)
                                    {
                                        scanBoardInfo.ScanBdBegColNo = (UInt16)(i * fullGroup / createLine);
                                    }
                                    else if (st == ScanBoardConnectType.By_TopRight_1 || st == ScanBoardConnectType.By_BeginRight_1)
                                    {
                                        scanBoardInfo.ScanBdBegColNo = (UInt16)((lastGroupCreatNum - 1 - i) * fullGroup / createLine + scanCreatLast / createLine);
                                    }
                                    scanBoardInfo.ScanBdEndColNo = (UInt16)(scanBoardInfo.ScanBdBegColNo + fullGroup / createLine);
                                    portScanBoardInfoList.Add(scanBoardInfo);
                                }
                                // A partial band holds the remaining scanCreatLast / createLine
                                // columns, placed after the full bands or at column 0 depending on
                                // the side.
                                if (scanCreatLast != 0)
                                {
                                    virtualDenseHeight++;
                                    SimpleLEDDisplayInfo.PortScanBoardInfo scanBoardInfoLast = new SimpleLEDDisplayInfo.PortScanBoardInfo();
                                    scanBoardInfoLast.ConnectType = st;
                                    scanBoardInfoLast.PortIndex = (byte)lastGroupCreatNum;
                                    scanBoardInfoLast.ScanBdBegRowNo = 0;
                                    scanBoardInfoLast.ScanBdEndRowNo = createLine;
                                    if (st == ScanBoardConnectType.By_TopLeft_1 || st == ScanBoardConnectType.By_BeginLeft_1)
                                    {
                                        scanBoardInfoLast.ScanBdBegColNo = (UInt16)(lastGroupCreatNum * fullGroup / createLine);
                                    }
                                    else if (st == ScanBoardConnectType.By_TopRight_1 || st == ScanBoardConnectType.By_BeginRight_1)
                                    {
                                        scanBoardInfoLast.ScanBdBegColNo = 0;
                                    }
                                    scanBoardInfoLast.ScanBdEndColNo = (UInt16)(scanBoardInfoLast.ScanBdBegColNo + scanCreatLast / createLine);
                                    portScanBoardInfoList.Add(scanBoardInfoLast);
                                }
                            }

                            // The colour count and virtual mode stay at their zero and No
                            // defaults. Since the list was cleared above, a later sender whose
                            // record also starts with 0x01 replaces this display.
                            SimpleLEDDisplayInfo info = new SimpleLEDDisplayInfo(boxWidth, boxHeight, createPolit, createLine, virtualDenseHeight, virtualDenseWidth, bColorNumberPerPixel, virtualWidth, virtualHeight, virtualType, portScanBoardInfoList);
                            _displayInfoList.Add(info.ConverSimpleScreenToStandardScreen());
                        }
                        if (dataReadTemp[0] == 0x03)
                        {
                            // The position is little-endian at bytes 2–3 (x) and 4–5 (y), and it
                            // goes only to the first display; with no displays it is dropped.
                            int x = (dataReadTemp[3] << 8) + dataReadTemp[2];
                            int y = (dataReadTemp[5] << 8) + dataReadTemp[4]; ;

                            if (_displayInfoList != null && _displayInfoList.Count > 0)
                            {
                                _displayInfoList[0].SetScreenPosition(new Point(x, y));
                            }
                        }

                        // This record ends the load without probing further senders: success if
                        // any display exists, otherwise NoAnswer.
                        if (dataReadTemp[0] == 0x05)
                        {
                            if (_displayInfoList != null && _displayInfoList.Count > 0)
                            {
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Success,
                                    new ScreenDviInfoObj(_displayInfoList,_graphicsDviInfo)), null, null);
                                return;
                            }
                            else
                            {
                                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NoAnswer, null), null, null);
                                return;
                            }
                        }
                    }
                    // Any other record moves on to the next sender. After the last one the load
                    // succeeds even when the list is still empty.
                    if (_curSender + 1 < _deviceToReadList.Count)
                    {
                        _curSender++;
                        ReadNextSenderSoftSpace();
                    }
                    else
                    {
                        OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Success, 
                            new ScreenDviInfoObj(_displayInfoList,_graphicsDviInfo)), null, null);
                    }
                }

                //保存屏体信息并且重新配置发送卡
                if (strTag == ConstValue.SAVE_DVISCREENINFO_TAG)
                {
                    // A save completion under this tag reports success; the new soft-space saves
                    // in this class report through NewSoftSpaceWriteCompeleteCallBack instead.
                    OnSaveComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Success, null), null, null);
                }

                //清除操作
                if (strTag == "ClearScreenInfo")
                {
                    OnClearComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Success, null), null, null);
                }

                //读TVCard
                if (strTag == ReadTVCardWidthTag || strTag == ReadTVCardHeightTag || strTag == ReadTVCardOffsetXTag || strTag == ReadTVCardOffsetYTag)
                {
                    if (strTag == ReadTVCardWidthTag)
                    {
                        int width = 0;

                       bool bReadSucc = TGProtocolParser.ParseTVCardDVI0Width((PackageRequestReadData)request, out width);

                       if (bReadSucc)
                       {
                          OutputDebugInfo("解析到的TVCard的宽度为：" + width.ToString() + "开始读TVCard高度");
                          // DesAddr is the card that answered, which is also its region index, and
                          // the next field is read from the same card.
                          _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].Width = (ushort)width;
                          ReadTVCardScanbordInfo(request.DesAddr, ReadTVCardHeightTag);
                       } 
                       else
                       {
                         OutputDebugInfo("解析到的TVCard的宽度失败!");
                         OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.UnResolved, null), null, null);                       
                       }
                    }
                    else if (strTag == ReadTVCardHeightTag)
                    {
                        int height = 0;

                        bool bReadSucc = TGProtocolParser.ParseTVCardDVI0Height((PackageRequestReadData)request, out height);

                        if (bReadSucc)
                        {
                            OutputDebugInfo("解析到的TVCard的高度为：" + height.ToString() + "开始读TVCardOffsetX");
                            _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].Height = (ushort)height;
                            ReadTVCardScanbordInfo(request.DesAddr, ReadTVCardOffsetXTag);
                        }
                        else
                        {
                            OutputDebugInfo("解析到的TVCard的高度失败!");
                            OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.UnResolved, null), null, null);                            
                        }
                    }
                    else if (strTag == ReadTVCardOffsetXTag)
                    {
                        int offsetX = 0;

                        bool bReadSucc = TGProtocolParser.ParseTVCardDVI0OffsetX((PackageRequestReadData)request, out offsetX);

                        if (bReadSucc)
                        {
                            OutputDebugInfo("解析到的TVCard的OffsetX为：" + offsetX.ToString() + "开始读TVCardOffsetY");
                            // The offset is stored both as the region's X and as its in-port X.
                            _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].X = (ushort)offsetX;
                            _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].XInPort = (ushort)offsetX;
                            ReadTVCardScanbordInfo(request.DesAddr, ReadTVCardOffsetYTag);
                        }
                        else
                        {
                            OutputDebugInfo("解析到的TVCard的OffsetX失败!");
                            OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.UnResolved, null), null, null);
                        }
                    }
                    else if (strTag == ReadTVCardOffsetYTag)
                    {
                        int offsetY = 0;

                        bool bReadSucc = TGProtocolParser.ParseTVCardDVI0OffsetY((PackageRequestReadData)request, out offsetY);

                        if (bReadSucc)
                        {
                            _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].Y = (ushort)offsetY;
                            _tvCardScreenInfo.ScanBoardRegionInfoList[request.DesAddr].YInPort = (ushort)offsetY;
                            //读下一个卡
                            if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                            {
                                // Example with 3 cards: after OffsetY on cards 0 and 1 the chain
                                // moves to the next card's width, and after card 2 the load
                                // completes.
                                if (request.DesAddr < _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount - 1)
                                {
                                    OutputDebugInfo("解析到的TVCard的OffsetY为：" + offsetY.ToString() + "开始读下一个TVCard卡的Width");
                                    ReadTVCardScanbordInfo((byte)(request.DesAddr + 1), ReadTVCardWidthTag);
                                }
                                else
                                {
                                    OutputDebugInfo("解析到的TVCard的OffsetY为：" + offsetY.ToString() + "结束读TVCard");
                                    // The result is a single display holding every card's region.
                                    _displayInfoList = new List<ILEDDisplayInfo>();
                                    _displayInfoList.Add(_tvCardScreenInfo);
                                    OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Success,
                                        new ScreenDviInfoObj(_displayInfoList, _graphicsDviInfo)), null, null);
                                }
                            }

                        }
                        else
                        {
                            OutputDebugInfo("解析到的TVCard的OffsetY失败!");
                            OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.UnResolved, null), null, null);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Any exception, even one under a save or clear tag, ends the load with NoAnswer.
                OutputDebugInfo("屏体解析异常:" + ex.Message + ":" + ex.StackTrace);
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NoAnswer, null), null, null);
            }
        }

        /// <summary>
        /// 根据卡类型读取发送卡配置信息或直接完成读取
        /// </summary>
        /// <returns></returns>
        private void IsReadSenderCardConigInfo()
        {
            // S80 cards finish with whatever the earlier steps collected; all other cards still
            // read the screen-config space of sender 0.
            if (_modelId != NSCardType.NS_SENDERCARD_S80.GetHashCode())//S80不需要读配置文件
            {
                ReadSenderScreenConfigInfo();
            }
            else
            {
                OnLoadComplete(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Success, new ScreenDviInfoObj(_displayInfoList,_graphicsDviInfo)), null, null);
            }
        }

        /// <summary>
        /// 获取扫描板连接方式
        /// </summary>
        /// <param name="selstVaslue"></param>
        /// <returns></returns>
        private ScanBoardConnectType GetScanBoardConnectType(byte selstVaslue)
        {
            // Maps the connect byte to a connect type; 0x07 and above fall into the final branch.
            if (selstVaslue == (byte)0x00)//左上左往右
            {
                return ScanBoardConnectType.By_TopLeft;
            }
            else if (selstVaslue == (byte)0x01)//左上上往下
            {
                return ScanBoardConnectType.By_TopLeft_1;
            }
            else if (selstVaslue == (byte)0x02)//右上右往左
            {
                return ScanBoardConnectType.By_TopRight;
            }
            else if (selstVaslue == (byte)0x03)//右上上往下
            {
                return ScanBoardConnectType.By_TopRight_1;
            }
            else if (selstVaslue == (byte)0x04)//左下左往右
            {
                return ScanBoardConnectType.By_BeginLeft;
            }
            else if (selstVaslue == (byte)0x05)//左下下往上
            {
                return ScanBoardConnectType.By_BeginLeft_1;
            }
            else if (selstVaslue == (byte)0x06)//右下右往左
            {
                return ScanBoardConnectType.By_BeginRight;
            }
            else                               //右下下往上
            {
                return ScanBoardConnectType.By_BeginRight_1;
            }
        }

        /// <summary>
        /// 新的软件空间写数据回调函数；写完所有设备的信息后调用OnSaveComplete通知上层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void NewSoftSpaceWriteCompeleteCallBack(object sender, CommonInfoCompeleteArgs args)
        {
            // A failed device write is passed on unchanged, and no further devices are written.
            if (args.Result != CommonInfoCompeleteResult.Success)
            {
                OnSaveComplete(this, args, null, null);
            }
            else
            {
                // Moves on to the next device in _deviceToWriteList; after the last one, the final
                // success args are passed to OnSaveComplete.
                _curSender++;
                if (_curSender<_deviceToWriteList.Count)
                {
                    byte deviceToWriteIndex = _deviceToWriteList[_curSender];
                    List<ScreenDataInSoftSpace> scrDataListToWrite = _screenDataInSoftSpaceDic[deviceToWriteIndex];
                    JsonScreenDataInSoftSpaceList jsonStruct = new JsonScreenDataInSoftSpaceList();
                    jsonStruct.ScreenDataInSoftSpace = scrDataListToWrite;
                    string jsonStr = JsonConvert.SerializeObject(jsonStruct);
                    
                    FileObject fileObj = new FileObject();
                    fileObj.FileType = ScreenFileType;
                    fileObj.Version = ScreenFileVersion;
                    fileObj.Data = Encoding.UTF8.GetBytes(jsonStr);
                    NewSoftSpaceBasicAccessor newSoftSpaceBasicAccessor = _deviceNewSoftSpaceDic[deviceToWriteIndex];
                    FileObject tempFileObj;
                    if (newSoftSpaceBasicAccessor.GetSpecFileInfo(fileObj.FileType, ScreenFileVersion, out tempFileObj))
                    {
                        newSoftSpaceBasicAccessor.UpdateFileInfo(ScreenFileType, ScreenFileVersion, fileObj);
                    }
                    else
                    {
                        newSoftSpaceBasicAccessor.AddNewFileInfo(fileObj);
                    }
                       
                    newSoftSpaceBasicAccessor.BeginWriteSoftSpaceData(NewSoftSpaceWriteCompeleteCallBack);
                }
                else
                {
                    OnSaveComplete(this, args, null,null);
                }
            }
        }
        /// <summary>
        /// 新的软件空间读数据完成回调函数；读取完所有设备的信息后组装成ledDisplayInfoList上报
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void NewSoftSpaceReadCompeleteCallBack(object sender, CommonInfoCompeleteArgs args)
        {
            // Reads the devices in _deviceToReadList order, one after another. After the last one
            // it gathers each device's file matching ScreenFileType and ScreenFileVersion, decodes
            // the JSON back into screen data and converts it into displays. Devices with no such
            // file, or with null data, are left out.
            _curSender++;
            if (_curSender < _deviceToReadList.Count)
            {
                byte deviceToReadIndex = _deviceToReadList[_curSender];
                
                NewSoftSpaceBasicAccessor newSoftSpaceBasicAccessor = _deviceNewSoftSpaceDic[deviceToReadIndex];
                newSoftSpaceBasicAccessor.BeginReadSoftSpaceData();
            }
            else
            {
                _screenDataInSoftSpaceDic = new Dictionary<byte, List<ScreenDataInSoftSpace>>();
                foreach (byte deviceIndex  in _deviceToReadList)
                {
                    
                    NewSoftSpaceBasicAccessor newSoftSpaceBasicAccessor = _deviceNewSoftSpaceDic[deviceIndex];
                    FileObject fileObj = new FileObject();
                    if (newSoftSpaceBasicAccessor.GetSpecFileInfo(ScreenFileType, ScreenFileVersion, out fileObj))
                    {
                        if( fileObj.Data != null )
                        {
                            string str = Encoding.UTF8.GetString(fileObj.Data);
                            // The UTF-8 bytes are deserialized with Newtonsoft into the same
                            // wrapper type the save path wrote.
                            JsonScreenDataInSoftSpaceList jsonStruct = JsonConvert.DeserializeObject<JsonScreenDataInSoftSpaceList>(str);
                            List<ScreenDataInSoftSpace> dataInSoftSpace = jsonStruct.ScreenDataInSoftSpace;
                            // Each device index appears once in the read list, so Add never meets
                            // a duplicate key.
                            _screenDataInSoftSpaceDic.Add(deviceIndex, dataInSoftSpace);
                        }
                    }
                }
                NewScreenDataConvertor dataConvertor = new NewScreenDataConvertor();
                List<ILEDDisplayInfo> ledDisplayInfoList;
                dataConvertor.GetScreenDataInEditZone(_screenDataInSoftSpaceDic, out ledDisplayInfoList);
                _displayInfoList = ledDisplayInfoList;
                // This path carries no DVI data, so a blank DVI object is reported with the
                // displays.
                _graphicsDviInfo = new GraphicsDVIPortInfo();
                // _curSender now equals the list count, so if the config read that follows fails
                // it can't move to another sender and ends the load.
                IsReadSenderCardConigInfo();
            }
        }

        protected override void OnLoadComplete(object sender, CommonInfoCompeleteArgs args, AsyncCallback callBack, object @object)
        {
            // Simple screens in the result list are replaced in place by their standard form
            // before the base completion runs.
            if (args != null && args.SoftwareSpaceObj != null)
            {
                if (args.SoftwareSpaceObj is ScreenDviInfoObj)
                {
                    ScreenDviInfoObj screenInfo = args.SoftwareSpaceObj as ScreenDviInfoObj;
                    if (screenInfo.DisplayInfoList != null && screenInfo.DisplayInfoList.Count > 0)
                    {
                        for (int i = 0; i < screenInfo.DisplayInfoList.Count; i++)
                        {
                            if (screenInfo.DisplayInfoList[i].Type == LEDDisplyType.By_Simple)
                            {
                                screenInfo.DisplayInfoList[i] = ((SimpleLEDDisplayInfo)screenInfo.DisplayInfoList[i]).ConverSimpleScreenToStandardScreen();
                            }
                        }
                    }
                }
            }
            base.OnLoadComplete(sender, args, callBack, @object);
            // The busy flag is reset only after the base call returns, so anything that call runs
            // synchronously still sees a load in progress and a new LoadDviScreenInfoFromHW gets
            // Busy.
            Interlocked.Exchange(ref _readOnceMetux, 1);
        }
        #endregion
    }
}
