/*
 * Keeps a saved mapping between controller serial numbers (SNs) and serial ports in step with the
 * combined-display configuration, so that when devices reconnect on different ports the screens'
 * port names follow them. StartWatcher hooks a change watch on the configuration file and the
 * proxy's reconnect and equipment-change events. Each of these can start a scan that reads the SN
 * of every sender on each eligible port, one request at a time, with each completion callback
 * sending the next request. When the queue empties, the scanned SNs are compared with the saved
 * map; if any saved port's SN now shows up on another port, both the map file and the
 * configuration are rewritten. The shared flags _isReadSnFinished, _isEquipmentChanged and
 * _combineDisplayFileIsChanged let a running scan be aborted and restarted, or let the file-change
 * event wait until the scan ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;

using Nova.IO;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common.Properties;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// One instance runs at most one scan at a time. Every handler returns at once while
    /// _isStartMatchSnAndPort is false, so nothing happens before StartWatcher.
    /// </summary>
    public class CombineDisplayFileWatcher
    {
        /// <summary>
        /// Markers that OutputDebugInfoStr wraps around each debug line: a begin marker after the
        /// header and an end marker after the text, with one pair for normal messages and one for
        /// serious ones.
        /// </summary>
        static private string NormalInfoBeginStr = ": >>>>";
        static private string SeriousErrorBeginStr = ":@@@@@@@@";
        static private string NormalClassNameSeperate = "--";
        static private string NormalInfoEnd = "=====";
        static private string SeriousErrorInfEnd = "XXXXXX";

        /// <summary>
        /// Label written into the header of each debug line.
        /// </summary>
        private readonly string CLASS_NAME = "MatchSnAndPortForCombineDisplay";
        /// <summary>
        /// Joins the two-byte hex groups of an SN string in GetSnStrByBytes.
        /// </summary>
        static private readonly char SNSEPERATECHAR = '-';
        /// <summary>
        /// Prefix for the fallback port names COM0, COM1 and so on that GetCurDefaultCommPort
        /// builds.
        /// </summary>
        static private readonly string COMMPORTNAME = "COM";


        //读sn的标志
        static private string ReadSnTag = "CombineDisplayFileWatcher#ReadControllerSnHigh";
        //当前系统保存的组合屏的配置文件(包含com口的信息)
        static private string CombineDisplayConfigFileName = "";
        //存储sn与串口的关联信息的文件名
        static private string SnAndPortMatchFileName = "";

        //读sn的超时时间
        static private int ReadSnTimeOut = 1000;
        //读sn失败时，重读的最大次数
        static private int ReadOneSenderSnCnt = 3;

        //当前使用的具有服务功能的对象
        private ILCTServerBaseProxy _serverProxy = null;
        //是否需要匹配sn与串口,首先是要载入组合屏配置，然后读取串口读取sn，因为两个都是耗时操作，如果不加以区分，就有可能造成死循环
        private bool _isStartMatchSnAndPort = false;
        //当前最新载入的组合屏信息
        private List<SupperDisplayInfo> _supperDisplayInfoList = null;
        /// <summary>
        /// Match-file contents as last loaded by DetectSNAndPortIsMatch. SaveAllConfigInfo writes
        /// the new map back through this same object, so the load must happen first.
        /// </summary>
        private SnAndCommPortMatchInfo _snMatchInfo = null;
        //需要读sn的串口列表
        private List<string> _commPortOfReadSnList = null;
        //当前整个系统下已有的所有串口列表，包括了编辑时画到组合屏上的串口，以及没有使用的串口
        private List<string> _curAllContainsCommPortList = null;
        //保存的上一次读到的有效的sn(及当前系统保存的)跟串口对照表，如果当前有效的sn在上一次的这个对照表中不存在，则表示，当前没用发生了新的关联关系，不用重新保存
        private Dictionary<string, List<string>> _lastAllCommPortSnListDic = null;
        //扫描串口sn完成后，最终关联的sn与串口的关系
        private Dictionary<string, string> _commPortCorrespondDic = null;
        //本次扫描读到的串口的Sn
        private Dictionary<string, List<string>> _allCommPortSnListDic = null;
        /// <summary>
        /// SNs read so far for the port at the head of _commPortOfReadSnList, in the order of
        /// successful reads. The list moves into _allCommPortSnListDic when that port is done.
        /// </summary>
        private List<string> _oneCommPortSnList = null;
        //当前读串口sn的关键对象
        private object _readSnCommPortObj = new object();
        /// <summary>
        /// Failures in a row for the current sender. It is reset by a successful read or when the
        /// scan moves on to the next sender.
        /// </summary>
        private int _curReadSnFailedIndex = 0;
        //是否已经读完
        private bool _isReadSnFinished = false;
        //当前系统是否发生了变更
        private bool _isEquipmentChanged = false;

        //监视文件改变的对象
        private FileChangedWatcher _fileChangedWatch = null;
        //组合屏的配置文件是否发生了改变
        private bool _combineDisplayFileIsChanged = false;

        /// <summary>
        /// 配置文件(组合屏配置、sn文件)发生改变的事件
        /// </summary>
        public event EventHandler CombineDisplayFileIsChangedEvent = null;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy">后台服务对象</param>
        /// <param name="combineDisplayFileName">组合屏配置的文件名称</param>
        /// <param name="snAndPortMatchFileName">sn信息和串口的关联信息</param>
        public CombineDisplayFileWatcher(ILCTServerBaseProxy serverProxy, string combineDisplayFileName, string snAndPortMatchFileName)
        {
            _serverProxy = serverProxy;
            // Starts true so that the first reconnect or equipment-change event is allowed to
            // start a scan.
            _isReadSnFinished = true;
            _commPortOfReadSnList = new List<string>();
            _allCommPortSnListDic = new Dictionary<string, List<string>>();
            _oneCommPortSnList = new List<string>();
            _curAllContainsCommPortList = new List<string>();
            _commPortCorrespondDic = new Dictionary<string, string>();

            // These are static fields, so the file names are shared by every instance.
            CombineDisplayConfigFileName = combineDisplayFileName;
            SnAndPortMatchFileName = snAndPortMatchFileName;

            // Only the combined-display configuration file is watched; the match file is not.
            _fileChangedWatch = new FileChangedWatcher(combineDisplayFileName);
        }

        /// <summary>
        /// 开始启动监视功能
        /// </summary>
        /// <returns></returns>
        public bool StartWatcher()
        {
            // Set before subscribing, so the start check in the handlers does not drop events
            // raised right after subscription.
            _isStartMatchSnAndPort = true;

            _fileChangedWatch.FileIsChangedEvent += new FileSystemEventHandler(FileChangedWatch_FileIsChangedEvent);
            _fileChangedWatch.StartWatcher();

            // Without a proxy only the file watch runs and false is returned. No scan can start
            // then, because scans start only from proxy events.
            if (_serverProxy != null)
            {
                _serverProxy.CompleteConnectAllController += new EventHandler(ServerProxy_CompleteConnectAllController);
                _serverProxy.EquipmentChangeEvent += new EventHandler(ServerProxy_EquipmentChangeEvent);

                return true;
            }

            return false;
        }

        /// <summary>
        /// 停止监视
        /// </summary>
        public void StopWatcher()
        {
            // Once cleared, the handlers ignore events and DetectIsContinue's restart path cannot
            // start a new scan. A read that was already sent can still complete.
            _isStartMatchSnAndPort = false;

            _fileChangedWatch.FileIsChangedEvent -= new FileSystemEventHandler(FileChangedWatch_FileIsChangedEvent);
            _fileChangedWatch.StopWatcher();

            if (_serverProxy != null)
            {
                try
                {
                    _serverProxy.CompleteConnectAllController -= new EventHandler(ServerProxy_CompleteConnectAllController);
                    _serverProxy.EquipmentChangeEvent -= new EventHandler(ServerProxy_EquipmentChangeEvent);
                }
                catch (Exception exc)
                {
                    // A failure while detaching is only logged. The file watch has already been
                    // stopped at this point.
                    OutputDebugInfoStr(false, "反注册服务的重连完成事件和设备变更的事件时异常:" + exc.Message);
                }
            }
        }

        /// <summary>
        /// 获取需要读sn的com口列表，一个com口就算是关联上多个发送卡只需要读一次
        /// </summary>
        private void GetCommPortListNeedReadSn()
        {
            // Appends each connected port whose card type is single-colour or dual-colour and
            // skips ports already queued, so a port with several senders is queued once. Ports
            // queued by earlier calls stay in the list.
            NSCardType nsCardType;
            // EquipmentTable is enumerated under its lock so that it cannot change during the
            // loop. The queue lock is taken first, in the same order as the read completion.
            lock (_readSnCommPortObj)
            lock (_serverProxy.EquimentObject)
            {
                foreach (string commPort in _serverProxy.EquipmentTable.Keys)
                {
                    nsCardType = CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[commPort].ModuleID);
                    if (!(nsCardType == NSCardType.SingleMonochromaticCard || nsCardType == NSCardType.DoubleColorCard))
                    {
                        continue;
                    }

                    // Taking the same monitor again is allowed because C# locks are reentrant.
                    lock (_readSnCommPortObj)
                    {
                        if (_commPortOfReadSnList.Contains(commPort))
                        {
                            continue;
                        }
                        _commPortOfReadSnList.Add(commPort);
                    }
                }
            }
        }

        private void FileChangedWatch_FileIsChangedEvent(object sender, FileSystemEventArgs e)
        {
            // Events that arrive before StartWatcher or after StopWatcher are ignored.
            if (!_isStartMatchSnAndPort)
            {
                return;
            }

            // The flag is always set. While a scan runs it stays set, and the next
            // DetectIsContinue raises the event and aborts the scan.
            _combineDisplayFileIsChanged = true;

            // With no scan running, the event is raised at once and the flag is cleared.
            if (_isReadSnFinished)
            {
                if (CombineDisplayFileIsChangedEvent != null)
                {
                    // Raised with a null sender and null args, so subscribers can rely on neither.
                    CombineDisplayFileIsChangedEvent(null, null);
                }

                _combineDisplayFileIsChanged = false;
            }

            return;
        }

        private void ServerProxy_EquipmentChangeEvent(object sender, System.EventArgs e)
        {
            if (!_isStartMatchSnAndPort)
            {
                return;
            }
            
            // During a scan the change is only noted. DetectIsContinue, at the next read
            // completion, clears the queue and restarts.
            if (!_isReadSnFinished)
            {
                _isEquipmentChanged = true;
            }
            else
            {
                // When idle, the queue is emptied so it is rebuilt from the current
                // EquipmentTable, and then a new scan starts.
                lock (_readSnCommPortObj)
                {
                    _commPortOfReadSnList.Clear();
                }

                ServerProxy_CompleteConnectAllController(null, null);
            }
        }

        /// <summary>
        /// 重连完成后读sn，如果发生了重连完成事件时正在读取，则中断，因为一般是系统发生了发变更，导致查不到串口，然后重连，这时需要继续读
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ServerProxy_CompleteConnectAllController(object sender, System.EventArgs e)
        {
            if (!_isStartMatchSnAndPort)
            {
                return;
            }

            // Runs before the check below, so ports are queued even while a scan runs; that scan
            // reaches them later in its queue.
            GetCommPortListNeedReadSn();

            lock (_readSnCommPortObj)
            {
                // A new scan starts only when nothing is running and at least one port is queued.
                // Otherwise this call only extends the queue.
                if (_commPortOfReadSnList.Count > 0 && _isReadSnFinished)
                {
                    //当前开始读串口
                    _isReadSnFinished = false;
                    // The per-scan buffers are replaced rather than cleared, so each scan compares
                    // only the SNs it read itself.
                    _oneCommPortSnList = new List<string>();
                    _allCommPortSnListDic = new Dictionary<string, List<string>>();
                    _curReadSnFailedIndex = 0;
                    // The scan starts at sender 0 of the head port; later reads are chained from
                    // CompleteRequestReadSn. If the send fails, the scan is marked finished so a
                    // later event can start another.
                    if (!ReadOneSenderSn(_commPortOfReadSnList[0], 0))
                    {
                        _isReadSnFinished = true;
                    }
                }
            }
        }


        /// <summary>
        /// Sends one asynchronous SN read for the port and sender, tagged with ReadSnTag and
        /// completed by CompleteRequestReadSn. The result only says whether the proxy accepted the
        /// request.
        /// </summary>
        private bool ReadOneSenderSn(string commPort, byte senderIndex)
        {
            OutputDebugInfoStr(false, "开始读串口:" + commPort + ",发送卡:" + senderIndex.ToString() + "的sn号");
            PackageRequestReadData readRequest;
            readRequest = TGProtocolParser.ReadControllerSnHigh(commPort, senderIndex, ReadSnTimeOut, ReadSnTag, null, CompleteRequestReadSn);
            bool retValue = _serverProxy.SendRequestReadData(readRequest);

            return retValue;
        }


        /// <summary>
        /// Tells whether senderIndex is still a sender on portName; in the completion chain, false
        /// closes the current port. It is also false with no proxy, no equipment, or the port
        /// disconnected. Example: EquipTypeCount 2 allows indexes 0 and 1, and index 2 returns
        /// false.
        /// </summary>
        private bool DetectIsNeedToReadSN(string portName, int senderIndex)
        {
            if (this._serverProxy == null)
            {
                OutputDebugInfoStr(false, "当前服务对象为空");
                return false;
            }

            lock (this._serverProxy.EquimentObject)
            {
                if (this._serverProxy.EquipmentTable.Count <= 0)
                {
                    OutputDebugInfoStr(false, "当前未连接到控制系统！");
                    return false;
                }
                if (!this._serverProxy.EquipmentTable.ContainsKey(portName))
                {
                    OutputDebugInfoStr(false, "串口：" + portName + "未连接到设备！");
                    return false;
                }

                if (this._serverProxy.EquipmentTable[portName].EquipTypeCount <= senderIndex)
                {
                    OutputDebugInfoStr(false, "串口：" + portName + "已经无需要读sn的发送卡");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Moves the scan one step per completed request. It records the SN on success, then
        /// retries the same sender or moves on to the next sender or port. At the end of the queue
        /// it compares and saves.
        /// </summary>
        private void CompleteRequestReadSn(object sender, CompletePackageRequestEventArgs e)
        {
            // Only requests carrying the tag set by ReadOneSenderSn are handled.
            if (e.Request.Tag == ReadSnTag)
            {
                bool readCurOne = false;
                //获取当前的读sn正常,并分析
                if ((e.Request.PackResult == PackageResults.ok) && (e.Request.CommResult == CommResults.R_OK) && (e.Request.AckCode == 0))
                {
                    PackageRequestReadData readDataRequest;
                    readDataRequest = (PackageRequestReadData)e.Request;
                    byte[] snValue;
                    int realSnCnt;
                    if (TGProtocolParser.ParseControllerSnHigh(readDataRequest, out snValue, out realSnCnt))
                    {
                        string curSnStr = "";
                        if (GetSnStrByBytes((byte[])snValue.Clone(), out curSnStr))
                        {
                            readCurOne = true;
                            _curReadSnFailedIndex = 0;
                            _oneCommPortSnList.Add(curSnStr);
                        }
                    }
                }

                // Checked before acting on the result, so a pending file or equipment change drops
                // this result and the rest of the scan.
                if (DetectIsContinue())
                {
                    if (!readCurOne)
                    {
                        _curReadSnFailedIndex++;
                    }

                    //读取一下成功了或者读完所有的次数了
                    if (readCurOne || _curReadSnFailedIndex >= ReadOneSenderSnCnt)
                    {
                        _curReadSnFailedIndex = 0;
                        //读取当前发送卡结束
                        byte curSenderIndex = (byte)(e.Request.DesAddr + 1);
                        if (!DetectIsNeedToReadSN(e.Request.PortName, curSenderIndex))
                        {
                            //当前com口的sn读取结束,保存当前读到的一个串口的所有发送卡的sn
                            if (_oneCommPortSnList.Count > 0)
                            {
                                if (_allCommPortSnListDic.ContainsKey(e.Request.PortName))
                                {
                                    _allCommPortSnListDic[e.Request.PortName] = _oneCommPortSnList;
                                }
                                else
                                {
                                    _allCommPortSnListDic.Add(e.Request.PortName, _oneCommPortSnList);
                                }
                            }
                            else
                            {
                                if (_allCommPortSnListDic.ContainsKey(e.Request.PortName))
                                {
                                    _allCommPortSnListDic.Remove(e.Request.PortName);
                                }
                            }

                            // A new list object is needed because the old one now belongs to
                            // _allCommPortSnListDic.
                            _oneCommPortSnList = new List<string>();

                            lock (_readSnCommPortObj)
                            {
                                // The head of the queue is always the port that just finished.
                                _commPortOfReadSnList.RemoveAt(0);

                                if (_commPortOfReadSnList.Count > 0)
                                {
                                    //还有其它串口的sn需要读
                                    if (DetectIsContinue())
                                    {
                                        // The next port starts at sender 0.
                                        if (!ReadOneSenderSn(_commPortOfReadSnList[0], 0))
                                        {
                                            _isReadSnFinished = true;
                                        }
                                    }
                                }
                                else
                                {
                                    OutputDebugInfoStr(false, "读所有串口的sn结束");
                                    //所有的串口的sn早读取完了
                                    if (DetectIsContinue())
                                    {
                                        //如果当前读到的sn关系和上一次是匹配的，则不重新保存
                                        if (DetectSNAndPortIsMatch())
                                        {
                                            _isReadSnFinished = true;
                                            OutputDebugInfoStr(false, "读所有串口的sn结束时，检测到当前串口的sn与上一次的串口sn匹配");
                                            return;
                                        }

                                        OutputDebugInfoStr(false, "读所有串口的sn结束，重新保存组合屏信息和sn、串口匹配信息");
                                        // Needs the data loaded and the maps built by
                                        // DetectSNAndPortIsMatch just above.
                                        SaveAllConfigInfo();
                                        _isReadSnFinished = true;
                                        // A file change seen while the scan was still marked
                                        // running is raised here, after the scan is marked
                                        // finished. That change can include this class's own write
                                        // of the configuration file.
                                        if (_combineDisplayFileIsChanged)
                                        {
                                            _combineDisplayFileIsChanged = false;
                                            if (CombineDisplayFileIsChangedEvent != null)
                                            {
                                                CombineDisplayFileIsChangedEvent(null, null);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Same port, next sender; _oneCommPortSnList keeps growing.
                            OutputDebugInfoStr(false, "开始读该串口下一个发送卡的sn");
                            if (DetectIsContinue())
                            {
                                //需要继续读下一个发送卡
                                if (!ReadOneSenderSn(e.Request.PortName, curSenderIndex))
                                {
                                    _isReadSnFinished = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        //继续读当前这个发送卡的sn
                        if (DetectIsContinue())
                        {
                            // Retries the same sender index.
                            OutputDebugInfoStr(false, "读sn失败，开始重读发送卡的sn");
                            if (!ReadOneSenderSn(e.Request.PortName, e.Request.DesAddr))
                            {
                                _isReadSnFinished = true;
                            }
                        }
                    }
                }               
            }
        }

        /// <summary>
        /// 检测读sn的过程是否继续
        /// </summary>
        /// <returns></returns>
        private bool DetectIsContinue()
        {
            // Called between the steps of a scan; false means stop. A file change takes
            // precedence: the event is raised, both flags are cleared and the scan ends with no
            // restart. An equipment change instead clears the queue and starts a fresh scan within
            // this call, so callers must send no request of their own after false.
            if (_combineDisplayFileIsChanged)
            {
                if (CombineDisplayFileIsChangedEvent != null)
                {
                    CombineDisplayFileIsChangedEvent(null, null);
                }

                _combineDisplayFileIsChanged = false;
                _isEquipmentChanged = false;
                _isReadSnFinished = true;

                return false;
            }

            //如果设备改变了，则中断读sn，然后重新读
            if (_isEquipmentChanged)
            {
                _isEquipmentChanged = false;
                _isReadSnFinished = true;
                lock (_readSnCommPortObj)
                {
                    _commPortOfReadSnList.Clear();
                }

                ServerProxy_CompleteConnectAllController(null, null);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Formats the SN as upper-case hex in two-byte groups joined by '-', and an odd trailing
        /// byte forms a one-byte group. Example: bytes 12 34 56 give "1234-56". Any non-null array
        /// succeeds, and an empty one gives an empty string.
        /// </summary>
        private bool GetSnStrByBytes(byte[] snValue, out string snStr)
        {
            snStr = "";
            if (snValue == null)
            {
                return false;
            }

            string tempValue = "";
            for (int j = 0; j < snValue.Length; j += 2)
            {
                if (j + 1 < snValue.Length)
                {
                    tempValue = snValue[j].ToString("X2") + snValue[j + 1].ToString("X2");
                }
                else
                {
                    tempValue = snValue[j].ToString("X2");
                }

                if (j == 0)
                {
                    snStr = snStr + tempValue;
                }
                else
                {
                    snStr = snStr + SNSEPERATECHAR + tempValue;
                }
            }

            return true;
        }


        /// <summary>
        /// Returns true when nothing needs saving: the match file is empty or unreadable, the
        /// configuration cannot be loaded, or no saved port's SN appears on a different port. On
        /// the false path it has filled _snMatchInfo, _supperDisplayInfoList,
        /// _commPortCorrespondDic and a new _lastAllCommPortSnListDic for SaveAllConfigInfo.
        /// </summary>
        private bool DetectSNAndPortIsMatch()
        {
            try
            {
                SnAndCommPortMatchFile.LoadMatchInfo(SnAndPortMatchFileName, out _snMatchInfo);
                if (_snMatchInfo != null && _snMatchInfo.SnAndCommPortMatchDic != null && _snMatchInfo.SnAndCommPortMatchDic.Count > 0)
                {
                    _lastAllCommPortSnListDic = _snMatchInfo.SnAndCommPortMatchDic;
                }
                else
                {
                    // With no saved map there are no ports to move, so this counts as a match.
                    return true;
                }
            }
            catch (Exception exc)
            {
                OutputDebugInfoStr(false, "载入sn和串口的匹配信息异常:" + exc.Message);
                return true;
            }

            if (!SupperDisplayConfigFile.LoadAllSupperDisplayInfo(CombineDisplayConfigFileName, out _supperDisplayInfoList))
            {
                OutputDebugInfoStr(false, "载入组合屏配置信息失败!");
                return true;
            }

            // Must run before the matching, which uses this list to pick free fallback port names.
            GetCurAllContainsCommPortList();

            if (!DetectIsChangedAndGetCorrespondPortBySnList())
            {
                return true;
            }

            return false;
        }

        private void GetCurAllContainsCommPortList()
        {
            // Collects each port name in use, each once: the ports on configured screens first,
            // then any connected port not among them. A fallback name must avoid this set.
            _curAllContainsCommPortList.Clear();
            string commPortName = "";
            if (_supperDisplayInfoList != null)
            {
                for (int i = 0; i < _supperDisplayInfoList.Count; i++)
                {
                    if (_supperDisplayInfoList[i] == null)
                    {
                        continue;
                    }
                    for (byte j = 0; j < _supperDisplayInfoList[i].ScreenCount; j++)
                    {
                        if (_supperDisplayInfoList[i][j] == null)
                        {
                            continue;
                        }

                        commPortName = _supperDisplayInfoList[i][j].CommPortName;
                        if (_curAllContainsCommPortList.Contains(commPortName))
                        {
                            continue;
                        }
                        _curAllContainsCommPortList.Add(commPortName);
                    }
                }
            }

            lock (_serverProxy.EquimentObject)
            {
                foreach (string commPort in _serverProxy.EquipmentTable.Keys)
                {
                    if (_curAllContainsCommPortList.Contains(commPort))
                    {
                        continue;
                    }
                    _curAllContainsCommPortList.Add(commPort);
                }
            }
        }

        /// <summary>
        /// 根据sn确定串口的匹配关系,并判断是否发生了sn与串口匹配关系的变化
        /// </summary>
        /// <returns></returns>
        private bool DetectIsChangedAndGetCorrespondPortBySnList()
        {
            // For each saved port, its saved SNs are tried in order, and the first one found in
            // any scanned port's list fixes the mapping. Example: saved COM3 holds SN A and this
            // scan found A on COM5, so COM3 maps to COM5 and the result is true. Saved ports with
            // no SN found get a name from GetCurDefaultCommPort.
            _commPortCorrespondDic.Clear();

            //标识当前读到的sn是否在上一次扫描串口读sn的列表中存在
            bool curCommPortFound = false;
            //标识读到的sn有改变的
            bool commPortIsChanged = false;

            string lastPort = "", currPort = "";
            Dictionary<string, List<string>> newAllPortSnList = new Dictionary<string, List<string>>();
            
            //遍历所有的串口集合,然后和以前的保存的串口进行对比
            foreach (string portKey in _lastAllCommPortSnListDic.Keys)
            {
                curCommPortFound = false;
                if (_lastAllCommPortSnListDic[portKey] != null)
                {
                    for (int i = 0; i < _lastAllCommPortSnListDic[portKey].Count; i++)
                    {                        
                        lastPort = _lastAllCommPortSnListDic[portKey][i];
                        OutputDebugInfoStr(false, "开始寻找串口" + portKey + "号为:" + lastPort + "对应的串口");
                        //遍历本次读到的串口列表，确定对应的串口
                        foreach (string curCommPortKey in _allCommPortSnListDic.Keys)
                        {
                            if (_allCommPortSnListDic[curCommPortKey].Contains(lastPort))
                            {
                                //找到了当前有关联的串口
                                curCommPortFound = true;
                                // Only a different port counts as a change; an SN found on the
                                // same port keeps the mapping unchanged.
                                if (portKey != curCommPortKey)
                                {
                                    commPortIsChanged = true;
                                }
                                OutputDebugInfoStr(false, "找到串口" + portKey + "当前对应的串口为" + curCommPortKey);
                                try
                                {
                                    // If two saved ports resolve to the same current port, the
                                    // second Add to newAllPortSnList throws after the mapping has
                                    // been stored, and the exception is only logged.
                                    _commPortCorrespondDic.Add(portKey, curCommPortKey);
                                    newAllPortSnList.Add(curCommPortKey, _allCommPortSnListDic[curCommPortKey]);

                                    OutputDebugInfoStr(false, "给串口" + portKey + "添加对应的串口为" + curCommPortKey + "成功");
                                }
                                catch (Exception exc)
                                {
                                    OutputDebugInfoStr(false, "存储当前sn信息异常:" + exc.Message);
                                }
                                                                
                                break;
                            }
                        }

                        if (curCommPortFound)
                        {
                            break;
                        }
                    }
                }
            }

            //对于以前有的串口，这一次没有找到对应的串口
            foreach (string portKey in _lastAllCommPortSnListDic.Keys)
            {
                if (!_commPortCorrespondDic.ContainsKey(portKey))
                {
                    OutputDebugInfoStr(false, "未找到串口" + portKey + "sn对应的新串口,开始添加默认值");
                    try
                    {
                        GetCurDefaultCommPort(portKey, out currPort);
                        _commPortCorrespondDic.Add(portKey, currPort);
                        // Unfound ports carry their saved SN list forward under the chosen name,
                        // so those SNs stay in the saved map.
                        newAllPortSnList.Add(currPort, _lastAllCommPortSnListDic[portKey]);

                        OutputDebugInfoStr(false, "给串口" + portKey + "添加对应的默认串口为" + currPort + "成功");
                    }
                    catch (Exception exc)
                    {
                        OutputDebugInfoStr(false, "给串口" + portKey + "添加对应的默认串口为" + currPort + "异常:" + exc.Message);
                    }
                }
            }

            // Ports found only in this scan, whose SNs are absent from the saved map, do not enter
            // the new map.
            _lastAllCommPortSnListDic = newAllPortSnList;

            if (commPortIsChanged)
            {
                return true;
            }

            return false;
        }

        private void GetCurDefaultCommPort(string lastCommPort, out string curCommPort)
        {
            // Keeps the old name unless a found mapping has already given that name to another
            // saved port. In that case the lowest free COMn from COM0 is picked and added to
            // _curAllContainsCommPortList so the next fallback skips it. Example: with COM0, COM1
            // and COM3 in use, COM2 is returned.
            curCommPort = lastCommPort;

            bool isFound = false;
            foreach (string portKey in _commPortCorrespondDic.Keys)
            {
                if (_commPortCorrespondDic[portKey] == lastCommPort)
                {
                    isFound = true;
                    break;
                }
            }

            if (isFound)
            {
                bool isSelect = false;
                int portNum = 0;
                string defCommPort = "";
                while (!isSelect)
                {
                    defCommPort = COMMPORTNAME + portNum.ToString();
                    if (!_curAllContainsCommPortList.Contains(defCommPort))
                    {
                        curCommPort = defCommPort;
                        _curAllContainsCommPortList.Add(defCommPort);
                        break;
                    }

                    portNum++;
                    if (portNum >= Int32.MaxValue)
                    {
                        curCommPort = defCommPort;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 保存所有的配置信息,组合屏配置信息和sn、串口的匹配信息
        /// </summary>
        /// <returns></returns>
        private bool SaveAllConfigInfo()
        {
            // Rewrites each screen's CommPortName through _commPortCorrespondDic; screens on
            // unmapped ports keep their names.
            if (_supperDisplayInfoList == null)
            {
                return false;
            }

            string lastCommPortKey = "", curCommPortKey = "";

            for (int i = 0; i < _supperDisplayInfoList.Count; i++)
            {
                if (_supperDisplayInfoList[i] == null)
                {
                    continue;
                }
                for (byte j = 0; j < _supperDisplayInfoList[i].ScreenCount; j++)
                {
                    if (_supperDisplayInfoList[i][j] == null)
                    {
                        continue;
                    }

                    lastCommPortKey = _supperDisplayInfoList[i][j].CommPortName;
                    if (_commPortCorrespondDic.ContainsKey(lastCommPortKey))
                    {
                        curCommPortKey = _commPortCorrespondDic[lastCommPortKey];

                        _supperDisplayInfoList[i][j].CommPortName = curCommPortKey;
                    }
                }
            }

            // Checked after the in-memory rewrite but before any write, so a pending change aborts
            // with neither file written.
            if (DetectIsContinue())
            {
                _snMatchInfo.SnAndCommPortMatchDic = _lastAllCommPortSnListDic;

                // The match file is written first, and the configuration only if that write
                // succeeded.
                if (SnAndCommPortMatchFile.SaveMatchInfo(SnAndPortMatchFileName, _snMatchInfo))
                {
                    if (SupperDisplayConfigFile.SaveAllSupperDispalyInfo(CombineDisplayConfigFileName, _supperDisplayInfoList))
                    {
                        return true;
                    }
                }
                else
                {
                    _isReadSnFinished = true;
                }
            }
            else
            {
                _isReadSnFinished = true;
                return false;
            }
            

            return false;
        }

        /// <summary>
        /// 输出调式日志信息
        /// </summary>
        /// <param name="isSeriousError">是否是严重错误</param>
        /// <param name="info">具体的信息</param>
        private void OutputDebugInfoStr(bool isSeriousError, string info)
        {
            // Each line reads as the app domain name, "--", CLASS_NAME, the begin marker, the text
            // and the end marker. Debug.WriteLine is compiled only into builds with DEBUG defined.
            string outPutInfoHead = "";
            //For Debug
            if (isSeriousError)
            {
                outPutInfoHead = AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + CLASS_NAME + SeriousErrorBeginStr;

                System.Diagnostics.Debug.WriteLine(outPutInfoHead + info + SeriousErrorInfEnd);
            }
            else
            {
                outPutInfoHead = AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + CLASS_NAME + NormalInfoBeginStr;

                System.Diagnostics.Debug.WriteLine(outPutInfoHead + info + NormalInfoEnd);
            }
        }

    }

}
