/*
 * Reads base information from every serial port that hosts a system controller and hands all of it
 * to one callback when the last port is done. ReadAllComHWBaseInfo picks the ports and starts a
 * chain that reads one port at a time: screen and DVI info, then redundancy info, then the first
 * sender's serial number. Each completion handler starts the next step, and the last step moves
 * _curReadPortIndex on to the next port. The handlers share _curReadPortIndex, _allValidPort and
 * _completeAllBaseInfo to know which port's entry to fill. _readOnceMetux makes any further start
 * return Busy until the chain ends.
 */
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using SyveTra.GigabitSystem.Common;
using System.Threading;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Lct.Framework.Common.Log;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    /// <summary>
    /// 串行口的所有存放在硬件的基本信息的读取类
    /// 有些类型的基本信息只存在一个硬件中，有些类型的信息则需要从硬件中读出各个扫描板的"局域数据"，然后自己拼装；
    /// 这个类需要考虑到以下两方面的工作：1：找出尽可能较长时间能满足读取多个硬件中不同信息的数据结构和实现模式；
    /// 2：获取需要的信息，包括扫描板个数较多，上述1中的数据结构和实现模式需要多次的被使用；3：测试数据结构和实现模式是否正确，若有问题，再修改。
    /// </summary>
    public class AllCOMHWBaseInfoAccessor
    {
        /// <summary>
        /// 屏幕相关信息存取类
        /// </summary>
        private ScreenInfoAccessorNew _screenAccessor = null;
        /// <summary>
        /// 冗余相关信息存取类
        /// </summary>
        private RedundancyInfoAccessor _reduAccessor = null;
        /// <summary>
        /// 互斥变量
        /// </summary>
        private int _readOnceMetux = 1;
        /// <summary>
        /// 所有有效的串口
        /// </summary>
        private List<string> _allValidPort = new List<string>();
        /// <summary>
        /// 当前读取的串口索引
        /// </summary>
        private int _curReadPortIndex = 0;
        /// <summary>
        /// 服务端通讯代理类
        /// </summary>
        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// 完成读取所有基本信息的参数类
        /// </summary>
        private CompleteReadAllComHWBaseInfoParams _completeAllBaseInfo = null;
        /// <summary>
        /// 读取完成的回调
        /// </summary>
        private CompleteReadAllComHWBaseInfoCallback _readCallback = null;
        /// <summary>
        /// 用户的基本信息
        /// </summary>
        private object _userToken = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy">服务端通讯代理类</param>
        public AllCOMHWBaseInfoAccessor(ILCTServerBaseProxy serverProxy)
        {
            // Both sub-accessors start on the default port name; each read later sets
            // SelectedPortName first, so the same two instances are reused for every port.
            _screenAccessor = new ScreenInfoAccessorNew(serverProxy, Constants.DEFAULT_PORTNAME);
            _reduAccessor = new RedundancyInfoAccessor(serverProxy, Constants.DEFAULT_PORTNAME);
            _serverProxy = serverProxy;
        }

        /// <summary>
        /// 读取所有基本信息
        /// </summary>
        /// <param name="callback">完成读取所有基本信息的回调</param>
        /// <param name="userToken">用户的基本信息</param>
        /// <returns>返回 软件内置空间响应</returns>
        public HWSoftwareSpaceRes ReadAllComHWBaseInfo(CompleteReadAllComHWBaseInfoCallback callback, object userToken)
        {
            // Exchange writes 0 and returns the old value, so only a caller that sees 1 goes on.
            // The flag stays 0 until the chain finishes or an early return puts it back to 1.
            if (Interlocked.Exchange(ref _readOnceMetux, 0) == 1)
            {
                // Per-run state is reset before the checks below, so even a call that then returns
                // NoServerObject replaces the previous result object and callback.
                _allValidPort.Clear();
                _curReadPortIndex = 0;
                _completeAllBaseInfo = new CompleteReadAllComHWBaseInfoParams(new AllCOMHWBaseInfo());
                _readCallback = callback;
                _userToken = userToken;
                // A missing proxy, a missing equipment table or an empty one all give
                // NoServerObject, and the flag is released so a later call can try again.
                if (_serverProxy == null || _serverProxy.EquipmentTable == null || _serverProxy.EquipmentTable.Count == 0)
                {
                    Interlocked.Exchange(ref _readOnceMetux, 1);
                    return HWSoftwareSpaceRes.NoServerObject;
                }
                else
                {
                    //串口名
                    string[] portNames = new string[_serverProxy.EquipmentTable.Count];
                    //拷贝鍵到参数中
                    _serverProxy.EquipmentTable.Keys.CopyTo(portNames, 0);
                    //获得所有有效的系统控制卡的端口，也就是编码串口
                    for (int index = 0; index < portNames.Length; index++)
                    {
                        // ModuleID is cast to int and tested; ports with any other module are
                        // skipped. Ports are kept in the order of the keys copied above, which is
                        // the order they are read in.
                        if (CustomTransform.IsSystemController((int)_serverProxy.EquipmentTable[portNames[index]].ModuleID))
                        {
                            _allValidPort.Add(portNames[index]);
                        }
                    }

                    // If no port holds a system controller, the call ends with NotSupportDevice
                    // and releases the flag; the callback is never called.
                    if (_allValidPort.Count == 0)
                    {
                        Interlocked.Exchange(ref _readOnceMetux, 1);
                        return HWSoftwareSpaceRes.NotSupportDevice;
                    }
                    else
                    {
                        // OK only means the first port's read has started; the results arrive
                        // later through the stored callback.
                        ReadOnePortScreenInfo(_allValidPort[_curReadPortIndex]);
                        return HWSoftwareSpaceRes.OK;
                    }
                }
            }
            else
            {
                // Returned while another read is running; the shared state of that read is left
                // untouched.
                return HWSoftwareSpaceRes.Busy;
            }
        }
        /// <summary>
        /// 读取第一个发送卡的SN
        /// </summary>
        /// <param name="portName">端口名</param>
        private void ReadFirstSenderSN(string portName)
        {
            // Builds a read request with 0 and the sender command timeout, and registers
            // OnReadFirstSenderSN as the handler that continues the chain.
            PackageRequestReadData request = TGProtocolParser.ReadControllerSnHigh(portName, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadControllerSnHigh", null, OnReadFirstSenderSN);
            _serverProxy.SendRequestReadData(request);
        }
        /// <summary>
        /// 读取第一个发送卡的SN完成
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">参数</param>
        private void OnReadFirstSenderSN(object sender, CompletePackageRequestEventArgs e)
        {
            
            // The serial number is taken only when the package was sent, the communication
            // succeeded and AckCode is 0. Otherwise the port's FirstSenderSN stays unset, and the
            // chain still goes on below.
            if (!(e.Request.PackResult == PackageResults.SEND_OK && e.Request.CommResult == Nova.IO.Port.CommResults.COMMUNICATE_OK) || e.Request.AckCode != 0)
            {
            }
            else
            {
                byte[] readSns;
                int result = 0;

                // The entry is found by the current port; ReadOnePortScreenCompleted created it
                // earlier in this port's chain. The raw bytes are stored as a hex string only if
                // parsing succeeds.
                if (TGProtocolParser.ParseControllerSnHigh((PackageRequestReadData)e.Request, out readSns, out result))
                {
                    OneCOMHWBaseInfo oneInfo = _completeAllBaseInfo.AllInfo.AllInfoDict[_allValidPort[_curReadPortIndex]];
                    oneInfo.FirstSenderSN = CustomTransform.SNToHexString(readSns);
                }
                
            }
            // The index moves on whatever the outcome, so one failing port does not stop the rest.
            // Example: with 2 valid ports, after the second port's serial number the index becomes
            // 2, which equals Count, so the callback runs.
            _curReadPortIndex++;
            if (_curReadPortIndex < _allValidPort.Count)
            {
                ReadOnePortScreenInfo(_allValidPort[_curReadPortIndex]);
            }
            else
            {
                // The callback runs before the flag is reset, so a call to ReadAllComHWBaseInfo
                // made from inside the callback returns Busy.
                NotifyCompleteReadAllInfo();
                Interlocked.Exchange(ref _readOnceMetux, 1);
            }
            
        }

        /// <summary>
        /// 读取单个端口屏和DVI信息
        /// </summary>
        /// <param name="portName">端口名</param>
        private void ReadOnePortScreenInfo(string portName)
        {
            // The port has to be selected before the load starts, because the screen accessor
            // reads from whichever port is selected.
            _screenAccessor.SelectedPortName = portName;
            LoadCommonInfoCompeleteCallBack callback = new LoadCommonInfoCompeleteCallBack(ReadOnePortScreenCompleted);
            _screenAccessor.LoadDviScreenInfoFromHW(callback);
        }
        /// <summary>
        /// 读取单个端口的屏和DVI信息完成
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="args">参数</param>
        private void ReadOnePortScreenCompleted(object sender, CommonInfoCompeleteArgs args)
        {

            // Each port gets a new entry, and the read result is recorded even when the read
            // failed. The lists are copied only when the payload really is a ScreenDviInfoObj.
            OneCOMHWBaseInfo oneInfo = new OneCOMHWBaseInfo();
            oneInfo.DisplayResult = args.Result;
            ScreenDviInfoObj screenDviInfoObj = args.SoftwareSpaceObj as ScreenDviInfoObj;
            if (screenDviInfoObj != null)
            {
                oneInfo.LEDDisplayInfoList = screenDviInfoObj.DisplayInfoList;
                oneInfo.GraphicsDviInfo = screenDviInfoObj.GraphicsDviInfo;
            }
            // Add needs a fresh key. Keys come from the equipment table's keys, and the dictionary
            // is rebuilt at each start, so a port appears once.
            _completeAllBaseInfo.AllInfo.AllInfoDict.Add(_allValidPort[_curReadPortIndex], oneInfo);
            ReadOnePortReduInfo(_allValidPort[_curReadPortIndex]);
        }

        /// <summary>
        /// 读取单个端口冗余信息
        /// </summary>
        /// <param name="portName">端口名</param>
        private void ReadOnePortReduInfo(string portName)
        {
            _reduAccessor.SelectedPortName = portName;
            LoadCommonInfoCompeleteCallBack callback = new LoadCommonInfoCompeleteCallBack(ReadOnePortReduCompleted);
            _reduAccessor.LoadReduInfoFromHW(callback);
        }
        /// <summary>
        /// 读取单个端口的冗余信息完成
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="args">参数</param>
        private void ReadOnePortReduCompleted(object sender, CommonInfoCompeleteArgs args)
        {
            // Reuses the entry that the screen step added, so this step must run after it for the
            // same port.
            OneCOMHWBaseInfo oneInfo = _completeAllBaseInfo.AllInfo.AllInfoDict[_allValidPort[_curReadPortIndex]];
            oneInfo.ReduResult = args.Result;
            RedundancyInfoObject redundancyInfoObj = args.SoftwareSpaceObj as RedundancyInfoObject;
            if (redundancyInfoObj != null)
            {
                oneInfo.ReduInfoList = redundancyInfoObj.SenderReduInfoList;
            }

            // Third and last step for this port; its handler advances to the next port.
            ReadFirstSenderSN(_allValidPort[_curReadPortIndex]);
        }

        /// <summary>
        /// 通知读取端口信息完成
        /// </summary>
        private void NotifyCompleteReadAllInfo()
        {
            // Passes the object filled for all ports together with the token saved at start.
            _readCallback(_completeAllBaseInfo, _userToken);
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="msg">日志信息</param>
        private void WriteLog(string msg)
        {
            // Prefixes the message and writes it with Debug.WriteLine, which only outputs in
            // builds where DEBUG is defined.
            StringBuilder str = new StringBuilder();
            str.Append("NovaMonitorManager：AllCOMHWBaseInfoAccessor>>>>>>>>>");
            str.Append(msg);
            Debug.WriteLine(str.ToString());
        }
    }
}
