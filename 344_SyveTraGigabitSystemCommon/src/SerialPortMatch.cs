/*
 * Tracks which serial port each sender card now sits on by reading card SNs on controller ports
 * and comparing them with the mapping saved by the previous pass. Initalize runs one pass at once
 * and then one per equipment-change event from the server proxy. A pass queues the controller
 * ports and reads SNs one request at a time; each completion callback issues the next request,
 * whether that is a retry, the next card or the next port's first card. When the queue empties,
 * the saved SN list and match files are loaded, a new mapping is derived, both files are
 * rewritten, and CommPortMatchInfoIsChangedEvent fires if a saved port now maps elsewhere.
 * _readSnCommPortObj guards the queue and finished flag, and a change seen during a pass restarts
 * it from the next callback.
 */
using System;
using System.Collections.Generic;
using Nova.Equipment.Protocol.TGProtocol;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.IO.Port;
using System.IO;
using Nova.Runtime.Serialization;


namespace SyveTra.GigabitSystem.Common
{
    public class SerialPortMatch
    {
        #region 定义类名
        private readonly string CLASS_NAME = "SerialPortMatch";
        #endregion

        #region 调试标题定义
        /// <summary>
        /// Markers wrapped around each debug line by OutputDebugInfoStr; serious errors get their
        /// own begin and end markers.
        /// </summary>
        private static string NormalInfoBeginStr = ": >>>>";
        private static string SeriousErrorBeginStr = ":@@@@@@@@";
        private static string NormalClassNameSeperate = "--";
        private static string NormalInfoEnd = "=====";
        private static string SeriousErrorInfEnd = "XXXXXX";
        #endregion

        #region 定义串口匹配变化事件
        /// <summary>
        /// Raised with null sender and null args, so handlers get no details and must read the
        /// saved files for the new mapping.
        /// </summary>
        public event EventHandler CommPortMatchInfoIsChangedEvent = null;
        #endregion


        #region 定义一些常量
        /// <summary>
        /// 串口匹配文件名
        /// </summary>
        private static string CommPortMatchInfoFileName = "";

        /// <summary>
        /// 串口与对应发送卡的SN列表文件名
        /// </summary>
        private static string SnListOfCommPortFileName = "";
        /// <summary>
        /// Keeps Initalize from subscribing twice and makes Terminate do nothing before a
        /// successful Initalize.
        /// </summary>
        private bool _isInitMatch = false;
        private SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy = null;

        /// <summary>
        /// 读发送卡的sn超时值
        /// </summary>
        private static int ReadSnTimeOut = 1000;
        private CommPortMatchInfo _commPortMatchInfo = null;
        private SnListOfCommPort _snListInfo = null;

        /// <summary>
        /// 已经读发送卡的sn信息
        /// </summary>
        private List<string> _commPortOfReadSnList = null;

        /// <summary>
        /// 当前所有串口下sn列表的映射表
        /// key：串口，如"COM1"
        /// value：当前该串口下sn列表
        /// </summary>
        private Dictionary<string, List<string>> _curAllCommPortSnListDic = null;

        /// <summary>
        /// 当前所有串口列表
        /// </summary>
        private List<string> _curAllContainsCommPortList = null;
        /// <summary>
        /// 当前串口下设备的sn号列表
        /// </summary>
        private List<string> _oneCommPortSnList = null;

        //读某串口下发送卡sn的请求标识
        private static string ReadSnTag = "SerialPortMatch#ReadControllerSnHigh";

        /// <summary>
        /// sn分割符
        /// </summary>
        private static readonly char SNSEPERATECHAR = '-';

        /// <summary>
        /// 串口
        /// </summary>
        private static readonly string COMMPORTNAME = "COM";


        /// <summary>
        /// 读一个发送卡sn信息失败的次数
        /// </summary>
        private int _curReadSnFailedIndex = 0;

        /// <summary>
        /// 一个发送卡sn信息失败的个数
        /// </summary>
        private static int ReadOneSenderSnCnt = 3;
     
        #endregion

        public SerialPortMatch(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy, string commPortMatchFileName, string snListFileName)
        {
            _serverProxy = serverProxy;
            // Overrides the field initializer's false; BeginReadSenderSnInfo starts a pass only
            // while this is true, so without it no pass would ever begin.
            _isReadSnFinished = true;
            _isInitMatch = false;
            _commPortOfReadSnList = new List<string>();
            _oneCommPortSnList = new List<string>();
            _curAllContainsCommPortList = new List<string>();
            // Writes the shared static file names that Initalize checks and that the load and save
            // steps use.
            SnListOfCommPortFileName = snListFileName;
            CommPortMatchInfoFileName = commPortMatchFileName;
        }

        #region 定义一个读串口下发送卡sn的对象
        /// <summary>
        /// 已经读发送卡的sn的串口列表的锁对象
        /// </summary>
        private object _readSnCommPortObj = new object();


        /// <summary>
        /// 读sn操作是否结束
        /// </summary>
        private bool _isReadSnFinished = false;

        /// <summary>
        /// 设备否发生改变
        /// </summary>
        private bool _isEquipmentChanged = false;
        #endregion

        #region 串口匹配对象初始化
        
        /// <summary>
        /// 串口匹配对象初始化
        /// </summary>
        public bool Initalize()
        {
            // Returns false for an empty file name or a null proxy, and true without doing
            // anything more when already initialized.
            if (SnListOfCommPortFileName == "")
            {
                return false;
            }
            else if (CommPortMatchInfoFileName == "")
            {
                return false;
            }
            else if (_isInitMatch)
            {
                return true;
            }  
            else if (_serverProxy != null)
            {
                // Set before the first pass and the subscription, so a repeated call takes the
                // early true branch instead of subscribing again.
                _isInitMatch = true;
                //因为构造函数的增加的添加往往落后在初始化代码的前面，为了雅证当前的设备是否变化，这里进入一次ServerProxy_EquipmentChangeEvent函数
                ServerProxy_EquipmentChangeEvent(null, null);
                // Every later equipment change re-enters the same handler, which starts a pass or
                // marks the running one for restart.
                _serverProxy.EquipmentChangeEvent += new EventHandler(ServerProxy_EquipmentChangeEvent);
                return true;
            }
            return false;
        }

        public void Terminate()
        {
            // Terminate only unsubscribes; a pass already running is not stopped here, and its
            // callbacks keep issuing requests until it ends.
            if (!_isInitMatch)
            {
                return;
            }
            _isInitMatch = false;
            if (_serverProxy != null)
            {
                // Unsubscribing with a new delegate works because delegates with the same target
                // and method compare equal.
                _serverProxy.EquipmentChangeEvent -= new EventHandler(ServerProxy_EquipmentChangeEvent);
            }
        }

        /// <summary>
        /// 获取需要读发送卡SN号的串口列表
        /// </summary>
        private void GetCommPortListNeedReadSn()
        {
            // Locks EquimentObject, then _readSnCommPortObj inside it. Only ports whose ModuleID
            // passes IsSystemController are queued, in table order. Ports already queued are
            // skipped, so the port at the head, which may be in progress, keeps its place.
            lock (_serverProxy.EquimentObject)
            {
                foreach (string commPort in _serverProxy.EquipmentTable.Keys)
                {
                    //非控制系统，无需读取SN
                    if (!CustomTransform.IsSystemController(_serverProxy.EquipmentTable[commPort].ModuleID))
                    {
                        continue;
                    }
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


        /// <summary>
        /// 当服务器端的设备发生更改时，重新读取各串口下发送卡的sn
        /// </summary>
        void ServerProxy_EquipmentChangeEvent(object sender, EventArgs e)
        {
            //有其它操作正利用串口读取发送卡的SN，因为后期还要检测到当前设备是否变化，所以这里用一个锁，
            lock (_readSnCommPortObj)
            {
                // A pass is running, so only the flag is set; that pass's next callback sees it in
                // DetectIsContinue and starts over with fresh equipment.
                if (!_isReadSnFinished)
                {
                    _isEquipmentChanged = true;
                    return;
                }
                // Emptied so the new pass queues only the ports in the current equipment table.
                _commPortOfReadSnList.Clear();
            }
            // Called outside the lock because it takes EquimentObject before _readSnCommPortObj,
            // the same order GetCommPortListNeedReadSn uses.
            BeginReadSenderSnInfo();
        }

        /// <summary>
        /// 开始读取设备SN号列表
        /// </summary>
        private void BeginReadSenderSnInfo()
        {
            // Does nothing when no controller port is present, so in that case no files are loaded
            // or written.
            GetCommPortListNeedReadSn();
            lock (_readSnCommPortObj)
            {
                //当前有需要读SN的设备,并且当前没有在读SN操作的情况中
                if (_commPortOfReadSnList.Count > 0 && _isReadSnFinished)
                {
                    _curReadSnFailedIndex = 0;
                    // Cleared before the first send, so a second start attempt or an equipment
                    // change now sees a pass in progress.
                    _isReadSnFinished = false;
                    _oneCommPortSnList = new List<string>();
                    // Fresh per-pass results; stale SNs from an earlier pass cannot count as
                    // current.
                    _curAllCommPortSnListDic = new Dictionary<string, List<string>>();
                    //开始读某串口下第一个发送卡的sn号
                    if (!ReadOneSenderSn(_commPortOfReadSnList[0],0))
                    {
                        //如果读某串口下的sn的请求发送失败，则结束读SN操作
                        _isReadSnFinished  = true;
                    }
                }
            }
        }


        /// <summary>
        /// 读一个设备的sn号
        /// </summary>
        private bool ReadOneSenderSn(string commPort,byte senderIndex)
        {
            OutputDebugInfoStr(false, "开始读串口:" + commPort + ",发送卡:" + senderIndex.ToString() + "的sn号");
            // The completion handler is CompleteRequestReadSn, which drives the rest of the pass;
            // the send result is returned so callers can mark the pass finished when it is false.
            PackageRequestReadData readRequestData = TGProtocol.TGProtocolParser.ReadControllerSnHigh(commPort, senderIndex, ReadSnTimeOut, ReadSnTag,null,new CompletePackageRequestEventHandler(CompleteRequestReadSn));
            return _serverProxy.SendRequestReadData(readRequestData);
        }

        /// <summary>
        /// True only when the proxy exists, the table is not empty, the port is present and
        /// senderIndex is below its EquipTypeCount; with EquipTypeCount 2, addresses 0 and 1 are
        /// read and address 2 ends the port.
        /// </summary>
        private bool DetectIsNeedToReadSN(string portName, int senderIndex)
        {
            if (_serverProxy == null)
            {
                OutputDebugInfoStr(false, "当前服务对象为空");
                return false;
            }
            lock (_serverProxy.EquimentObject)
            {
                if (!(_serverProxy.EquipmentTable.Count > 0))
                {
                    OutputDebugInfoStr(false, "当前未连接到控制系统！");
                    return false;
                }
                if (!(_serverProxy.EquipmentTable.ContainsKey(portName)))
                {
                    OutputDebugInfoStr(false, "串口：" + portName + "未连接到设备！");
                    return false;
                }
                if (!(_serverProxy.EquipmentTable[portName].EquipTypeCount > senderIndex))
                {
                    OutputDebugInfoStr(false, "串口：" + portName + "已经无需要读sn的发送卡");
                    return false;
                }
            }
            return true;
        }

        private void CompleteRequestReadSn(object sender, CompletePackageRequestEventArgs e)
        {
            // Completions for other tags are ignored, so requests from other code on the same
            // proxy do not move this pass.
            if (e.Request.Tag == ReadSnTag)
            {
                bool isSuccess = false;//判断当前读SN是否成功
                // A read counts as success only if packaging, communication and ack code are all
                // good, parsing succeeds and the bytes convert to a string.
                if (e.Request.PackResult == PackageResults.ok &&
                    e.Request.CommResult == CommResults.Ok &&
                    e.Request.AckCode == 0)
                {
                    PackageRequestReadData reqReadData = (PackageRequestReadData)e.Request;
                    byte[] snValue;
                    int valueLen;
                    if (TGProtocol.TGProtocolParser.ParseControllerSnHigh(reqReadData, out snValue, out valueLen))
                    {
                       
                        string snStr = "";
                        if (GetSnStrByBytes((byte[])snValue.Clone(), out snStr))
                        {
                            isSuccess = true;
                            _curReadSnFailedIndex = 0;
                            _oneCommPortSnList.Add(snStr);
                        }
                    }
                }
                //判断是否需要继续运行
                if (DetectIsContinue())
                {
                    if (!isSuccess)
                    {
                        _curReadSnFailedIndex++;
                    }
                    //读某发送卡成功或尝试读取次数满足后，读该串口下一个发送卡
                    if (isSuccess || (_curReadSnFailedIndex>=ReadOneSenderSnCnt))
                    {
                        // The next card's address is the completed request's address plus one.
                        byte desAddr = (byte)(e.Request.DesAddr + 1);
                        _curReadSnFailedIndex = 0;
                        //当读下一个发送卡不需要读的时候(可能需要读的发送卡个数已读完，如COM1下只有两个发送卡，分别地址为0和1)
                        if (!DetectIsNeedToReadSN(e.Request.PortName, desAddr))
                        {
                            //当当前串口下扫描到发送卡，并且读到了该发送卡的SN列表时，添加该SN列表
                            if (_oneCommPortSnList.Count > 0)
                            {
                                if (_curAllCommPortSnListDic.ContainsKey(e.Request.PortName))
                                {
                                    // Assignment replaces an existing entry, where Add would throw
                                    // on a duplicate key.
                                    _curAllCommPortSnListDic[e.Request.PortName] = _oneCommPortSnList;
                                }
                                else
                                {
                                    _curAllCommPortSnListDic.Add(e.Request.PortName,_oneCommPortSnList);
                                }
                            }
                            else //当当前串口下没有扫到发送卡，或者扫描到发送卡但没改串口下读不到一个发送卡的sn号时，去掉在映射表的该串口
                            {
                                if (_curAllCommPortSnListDic.ContainsKey(e.Request.PortName))
                                {
                                    // A port with no readable SN is removed so it is not taken as
                                    // a current location of any saved SN.
                                    _curAllCommPortSnListDic.Remove(e.Request.PortName);
                                }
                            }
                            // A new list, so the list just stored keeps only this port's SNs.
                            _oneCommPortSnList = new List<string>();
                            lock (_readSnCommPortObj)
                            {
                                // Pops the finished port; the next head is then read from address
                                // 0.
                                _commPortOfReadSnList.RemoveAt(0);
                                if (_commPortOfReadSnList.Count > 0)
                                {
                                    // Checked again so a change during this port's last read
                                    // restarts the pass instead of sending a request for a stale
                                    // queue.
                                    if (DetectIsContinue())
                                    {
                                        if (!ReadOneSenderSn(_commPortOfReadSnList[0], 0))
                                        {
                                            _isReadSnFinished = true;
                                        }
                                    }
                                }
                                else
                                {
                                    OutputDebugInfoStr(false, "读所有串口的sn结束");
                                    // Checked before matching so results read across an equipment
                                    // change are not saved.
                                    if (DetectIsContinue())
                                    {
                                        //如果串口匹配信息发生变更，系统通知相应的模块
                                        if (DetectMatchInfoIsChanged())
                                        {
                                            OutputDebugInfoStr(false, "读所有串口的sn结束");
                                            if (CommPortMatchInfoIsChangedEvent != null)
                                            {
                                                OutputDebugInfoStr(false, "读所有串口的sn结束,通知串口之间的匹配对应关系变更");
                                                // Handlers run synchronously on the callback's
                                                // thread while _readSnCommPortObj is held.
                                                CommPortMatchInfoIsChangedEvent(null, null);
                                            }
                                        }
                                        else
                                        {
                                            OutputDebugInfoStr(false, "读所有串口的sn结束时，检测到当前串口的sn与上一次的串口sn匹配");
                                        }
                                        // Only this branch ends a pass normally; the send-failure
                                        // branches also set the flag.
                                        _isReadSnFinished = true;
                                    }
                                }
                            }//end lock  _readSnCommPortObj
                        }
                        else    //当该串口下的发送卡还需要读时，继续读
                        {
                            OutputDebugInfoStr(false, "开始读该串口下一个发送卡的sn");
                            if (DetectIsContinue())
                            {
                                // Same port, next address; failures of the new card are counted
                                // from zero.
                                if (!ReadOneSenderSn(e.Request.PortName, desAddr))
                                {
                                    _isReadSnFinished = true;
                                }
                            }
                        }
                    }    
                    else    //继续读该串口下该发送卡
                    {
                        if (DetectIsContinue())
                        {
                            OutputDebugInfoStr(false, "读sn失败，开始重读发送卡的sn");
                            // Retries the same address; the failure count was already raised
                            // above.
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
        /// 当设备状况没有发生变化的情况下继续运行，为了检测在ServerProxy_EquipmentChangeEvent检测正在读SN时启动锁，而ServerProxy_EquipmentChangeEvent不检测，
        /// 往往要在检测结束后手动检测ServerProxy_EquipmentChangeEvent是否启动的原因
        /// </summary>
        private bool DetectIsContinue()
        {
            // Consumes the flag, marks the old pass finished so the guard in BeginReadSenderSnInfo
            // passes, empties the queue and starts a fresh pass. It may run inside the caller's
            // lock on _readSnCommPortObj, which the same thread can take again. False tells the
            // caller to drop its own next request.
            if (_isEquipmentChanged)
            {
                _isEquipmentChanged = false;
                _isReadSnFinished = true;
                lock (_readSnCommPortObj)
                {
                    _commPortOfReadSnList.Clear();
                }
                BeginReadSenderSnInfo();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取SN号的字符串
        /// </summary>
        private bool GetSnStrByBytes(byte[] snValue, out string snStr)
        {
            // Formats the bytes as uppercase hex in two-byte groups; {0x12, 0xAB, 0x03} gives
            // "12AB-03", an odd last byte forming its own group. Null returns false.
            snStr = "";
            if (snValue == null)
            {
                return false;
            }
            string snCellStr = "";
            //每两个字节为一段，各段之间以分割符隔开
            for (int i = 0; i < snValue.Length; i+=2)
            {
                if (i + 1 < snValue.Length)
                {
                    snCellStr = snValue[i].ToString("X2") + snValue[i + 1].ToString("X2");
                }
                else
                {
                    snCellStr = snValue[i].ToString("X2");
                }
                if (i == 0)
                {
                    snStr = snStr + snCellStr;
                }
                else
                {
                    snStr = snStr + SNSEPERATECHAR + snCellStr;
                }
            }
            return true;
        }

        /// <summary>
        /// 检测串口匹配信息是否变更，并保存新的匹配信息和sn列表信息
        /// </summary>
        private bool DetectMatchInfoIsChanged()
        {
            // Both files are reloaded on each call, so the comparison uses the previous pass's
            // saved state rather than memory.
            SnListOfCommPortFile.LoadMatchInfo(SnListOfCommPortFileName,out _snListInfo);
            CommPortMatchInfoFile.LoadMatchInfo(CommPortMatchInfoFileName, out _commPortMatchInfo);
            if (_snListInfo == null)
            {
                // A null load result is replaced with an empty object so the steps below can run.
                _snListInfo = new SnListOfCommPort();
            }
            if (_commPortMatchInfo == null)
            {
                _commPortMatchInfo = new CommPortMatchInfo();
            }
            // The port union must be built before matching, because GetCurDefaultCommPort reads
            // it.
            GetCurAllContainsCommPort();
            bool isChanged = DetectMatchInfoIsChangedAndGetNewInfo();
            // The save result is not used; the return value reports only whether the mapping
            // changed.
            SaveAllConfigInfo();
            return isChanged;
        }

        /// <summary>
        /// 获取当前所有用到的串口，包括原来用到的串口和现在内存中存在的串口
        /// </summary>
        private void GetCurAllContainsCommPort()
        {
            // Rebuilt from scratch on each call: saved ports first, then ports in the equipment
            // table, without duplicates.
            _curAllContainsCommPortList.Clear();
            //添加便利原来用到的串口列表映射表的串口
            if (_snListInfo.SnListOfCommPortDic != null)
            {
                foreach (string commPort in _snListInfo.SnListOfCommPortDic.Keys)
                {
                    if (!_curAllContainsCommPortList.Contains(commPort))
                    {
                        _curAllContainsCommPortList.Add(commPort);
                    }
                }
            }

            //添加现在在内存的串口列表映射表的串口
            lock (_serverProxy.EquimentObject)
            {
                foreach (string commPort in _serverProxy.EquipmentTable.Keys)
                {
                    if (!_curAllContainsCommPortList.Contains(commPort))
                    {
                        _curAllContainsCommPortList.Add(commPort);
                    }
                }
            }
        }

        /// <summary>
        /// 发送串口匹配对应关系是否发生变更，如何变更，获取新的串口和sn信息匹配列表
        /// </summary>
        /// <returns>是否发生变更</returns>
        private bool DetectMatchInfoIsChangedAndGetNewInfo()
        {
            #region 定义变量需要
            // Builds the new mapping in three phases: saved ports located by SN, newly seen ports
            // mapped to themselves, and saved ports never located given a default port. Only
            // phases one and three can report a change.
            bool isFinished = false;                //当前串口匹配信息变更是否完成
            bool isChanged = false;                 //串口匹配信息是否变更
            string curSn = "";                      //当前串口下的sn号
            #endregion

            #region 获取需要用到的字典
            //和串口匹配有关的字典
            Dictionary<string, string> newCommPortMatchDic = new Dictionary<string, string>();
            Dictionary<string, string> lastPortMatchDic = _commPortMatchInfo.CommPortMatchDic;
            //和sn列表有关的字典
            Dictionary<string, List<string>> lastSnListDicOfCommPort = _snListInfo.SnListOfCommPortDic;
            Dictionary<string, List<string>> newCommPortSnListDic = new Dictionary<string, List<string>>();
            #endregion

            if (lastSnListDicOfCommPort != null)
            {
                // Phase one: for each saved port, the first saved SN found in any current port's
                // list decides its new port. Example: saved COM3 had {A, B}; COM5 now reads {B};
                // COM3 maps to COM5, which counts as a change if the last mapping had COM3 to
                // COM3.
                foreach (string lastCommPort in lastSnListDicOfCommPort.Keys)
                {
                    //当串口下没有记录sn信息时，进入下一个串口匹配信息检测
                    if (lastSnListDicOfCommPort[lastCommPort] == null ||
                        !(lastSnListDicOfCommPort[lastCommPort].Count > 0))
                    {
                        continue;
                    }
                    isFinished = false;
                    //根据该串口下的sn列表，一个一个在当前串口中比较，只要有一个sn匹配，则认为当前串口匹配信息没有变更，
                    for (int i = 0; i < lastSnListDicOfCommPort[lastCommPort].Count; i++)
                    {
                        curSn = lastSnListDicOfCommPort[lastCommPort][i];
                        OutputDebugInfoStr(false, "开始寻找串口" + lastCommPort + "，sn号为:" + curSn + "对应的串口");
                        foreach (string curCommPort in _curAllCommPortSnListDic.Keys)
                        {
                            if (_curAllCommPortSnListDic[curCommPort].Contains(curSn))
                            {
                                isFinished = true;
                                if (DetectOneCommMatchInfChanged(lastPortMatchDic, lastCommPort, curCommPort))
                                {
                                    OutputDebugInfoStr(false, "串口:" + lastCommPort + "的对应串口变更!");
                                    isChanged = true;
                                }
                                OutputDebugInfoStr(false, "找到串口" + lastCommPort + "当前对应的串口为" + curCommPort);
                                // Keys come from a dictionary's key set, so Add cannot meet a
                                // duplicate in this phase.
                                newCommPortMatchDic.Add(lastCommPort, curCommPort);
                                if (!newCommPortSnListDic.ContainsKey(curCommPort))
                                {
                                    // If two saved ports resolve to the same current port, the
                                    // current SN list is stored once under that port.
                                    newCommPortSnListDic.Add(curCommPort, _curAllCommPortSnListDic[curCommPort]);
                                }
                                break;
                            }
                        }
                        if (isFinished)
                        {
                            break;
                        }
                    }
                }
            }

          

            #region 检测新增串口的信息

            //根据查询SN时找到的串口，对比当前匹配的串口，添加不在发现串口中的其它串口
            foreach (string curCommPort in _curAllCommPortSnListDic.Keys)
            {
                if (!newCommPortSnListDic.ContainsKey(curCommPort))
                {
                    OutputDebugInfoStr(false, "sn列表中新增设备的串口:" + curCommPort);
                    newCommPortSnListDic.Add(curCommPort, _curAllCommPortSnListDic[curCommPort]);
                }
                if (!newCommPortMatchDic.ContainsKey(curCommPort))
                {
                    OutputDebugInfoStr(false, "匹配的串口列表中新增的串口:" + curCommPort);
                    newCommPortMatchDic.Add(curCommPort, curCommPort);
                }
            }
            #endregion


            #region 查找未找到的串口，并分配新的行列的逻辑
            //对于没法找到串口，则继续找其它没被匹配的串口
            //比如，之前有1，2，3串口，现在存在1，2，4串口，4串口不知道是3对应的串口还是一个新增的串口，
            //此时3串口下的sn列表未必能在当前的1，2，4串口找到对应的新串口，而开该3串口不在当前匹配的串口中
            if (lastSnListDicOfCommPort != null)
            {
                string deafultCommPort = "";
                // Phase three: saved ports still unmapped get a default port, and their saved SN
                // list is carried over under it so later passes can still locate those cards.
                foreach (string lastCommPort in lastSnListDicOfCommPort.Keys)
                {
                    if (newCommPortMatchDic == null || !newCommPortMatchDic.ContainsKey(lastCommPort))
                    {
                        OutputDebugInfoStr(false, "未找到串口" + lastCommPort + "sn对应的新串口,开始添加默认值");
                        GetCurDefaultCommPort(newCommPortMatchDic, lastCommPort, out deafultCommPort);
                        if (DetectOneCommMatchInfChanged(lastPortMatchDic, lastCommPort, deafultCommPort))
                        {
                            OutputDebugInfoStr(false, "串口:" + lastCommPort + "的对应串口变更!");
                            isChanged = true;
                        }
                        newCommPortMatchDic.Add(lastCommPort, deafultCommPort);
                        if (!newCommPortSnListDic.ContainsKey(deafultCommPort))
                        {
                            newCommPortSnListDic.Add(deafultCommPort, lastSnListDicOfCommPort[lastCommPort]);
                        }
                    }
                }
            }
            #endregion
            // Replaces both in-memory records; SaveAllConfigInfo then writes them to the files.
            _commPortMatchInfo.CommPortMatchDic = newCommPortMatchDic;
            _snListInfo.SnListOfCommPortDic = newCommPortSnListDic;

            if (isChanged)
            {
                OutputDebugInfoStr(false, "串口设备名称变更");
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检测一个串口匹配信息是否变更
        /// </summary>
        private bool DetectOneCommMatchInfChanged(Dictionary<string, string> lastPortMatchDic, string oldCommPort, string newCommPort)
        {
            //当上一次的串口匹配信息为空或记录为0，直接返回没变更
            if (lastPortMatchDic == null || !(lastPortMatchDic.Count > 0))
            {
                OutputDebugInfoStr(false, "上一次的串口匹配信息为空或个数为0，所以串口匹配信息不变更");
                return false;
            }
            // A port absent from the previous mapping is not a change; only an existing entry
            // pointing elsewhere is.
            if (lastPortMatchDic.ContainsKey(oldCommPort) && lastPortMatchDic[oldCommPort] != newCommPort)
            {
                OutputDebugInfoStr(false, "检测到串口匹配信息变更,串口:" + oldCommPort + "的新对应串口为:" + newCommPort);
                return true;
            }
            return false;
        }


        /// <summary>
        /// 获取当前的默认串口
        /// </summary>
        private void GetCurDefaultCommPort(Dictionary<string, string> curPortMatchDic, string lastCommPort, out string curCommPort)
        {
            // The default is the same port name unless some port already maps to that name; then
            // COM0, COM1 and on are tried until a name is found that is in neither the port union
            // nor the mapping's values. Example: COM1 already maps to COM3 and COM3 needs a
            // default; union {COM1, COM3}, values {COM3}, so COM0 is chosen.
            curCommPort = lastCommPort;
            bool isFlag = false;
            if (curPortMatchDic == null)
            {
                return;
            }
            foreach (string cur in curPortMatchDic.Keys)
            {
                if (curPortMatchDic[cur] == lastCommPort)
                {
                    isFlag = true;
                    break;
                }
            }

            if (isFlag)
            {
                //如果已经含有对应的串口，则不再继续添加
                bool isFinished = false;
                int newIndex = 0;
                string curNewCommPort = "";
                while (!isFinished)
                {
                    curNewCommPort = COMMPORTNAME + newIndex.ToString();
                    if (!_curAllContainsCommPortList.Contains(curNewCommPort) && !curPortMatchDic.ContainsValue(curNewCommPort))
                    {
                        curCommPort = curNewCommPort;
                        break;
                    }
                    newIndex++;
                    // Bounds the search; on reaching Int32.MaxValue the last tried name is used.
                    if (newIndex >= Int32.MaxValue)
                    {
                        curCommPort = curNewCommPort;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 保存当前的配置信息
        /// </summary>
        private bool SaveAllConfigInfo()
        {
            // GetDirectoryName returns an empty string for a bare file name, so directories are
            // created only when the path has a directory part.
            string curSaveDir = Path.GetDirectoryName(CommPortMatchInfoFileName);
            if (!string.IsNullOrEmpty(curSaveDir) && !Directory.Exists(curSaveDir))
            {
                Directory.CreateDirectory(curSaveDir);
            }
            // The SN list file is written only after the match file saves, and true is returned
            // only when both saves succeed.
            if (CommPortMatchInfoFile.SaveMatchInfo(CommPortMatchInfoFileName, _commPortMatchInfo))
            {
                curSaveDir = Path.GetDirectoryName(SnListOfCommPortFileName);
                if (!string.IsNullOrEmpty(curSaveDir) && !Directory.Exists(curSaveDir))
                {
                    Directory.CreateDirectory(curSaveDir);
                }
                if (SnListOfCommPortFile.SaveMatchInfo(SnListOfCommPortFileName, _snListInfo))
                {
                    return true;
                }
            }
            return false;
        }



        /// <summary>
        /// 输出调试信息
        /// </summary>
        private void OutputDebugInfoStr(bool isSeriousError, string info)
        {
            // Prefix is the app domain's friendly name, "--", the class name and a begin marker;
            // Debug.WriteLine output appears only in builds with DEBUG defined. All calls here
            // pass false.
            string preStr = "";
            if (isSeriousError)
            {
                preStr = AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + CLASS_NAME + SeriousErrorBeginStr;
                System.Diagnostics.Debug.WriteLine(preStr + info + SeriousErrorInfEnd);
            }
            else
            {
                preStr = AppDomain.CurrentDomain.FriendlyName + NormalClassNameSeperate + CLASS_NAME + NormalInfoBeginStr;
                System.Diagnostics.Debug.WriteLine(preStr + info + NormalInfoEnd);
            }
        }
        #endregion

    }
}
