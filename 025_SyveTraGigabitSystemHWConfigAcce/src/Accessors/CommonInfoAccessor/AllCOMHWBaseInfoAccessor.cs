/*
 * Reads the basic hardware information behind every qualifying COM port in one asynchronous pass
 * and hands the gathered result to a single callback. ReadAllComHWBaseInfo reduces the server's
 * equipment table to the ports whose module ID passes IsSystemController. It then chains callbacks
 * port by port: screen and DVI info, then redundancy info, then the first sender card's serial,
 * then the next port. Every step shares _curReadPortIndex, _allValidPort and _completeAllBaseInfo,
 * so only one chain may run at a time, and _readOnceMetux enforces this. The other types in the
 * file are the argument and result containers these reads pass around.
 */
using System;
using System.Collections.Generic;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    //All COM输入端口下硬件寄存器的读取与设置 
    public class AllCOMHWBaseInfoAccessor
    {
        #region 成员变量

        /// <summary>
        /// Both accessors start with an empty port name. SelectedPortName is set to the current
        /// port just before each load, so one instance serves every port in turn.
        /// </summary>
        private ScreenInfoAccessorNew _screenAccessor;             //屏体信息访问器
        private RedundancyInfoAccessor _reduAccessor;               //备份信息访问器

        /// <summary>
        /// Index into _allValidPort that every completion handler uses to find its port's entry. It
        /// advances only in OnReadFirstSenderSN, after the last step for a port.
        /// </summary>
        private int _curReadPortIndex;      //当前正在读取的端口的索引

        private ILCTServerBaseProxy _serverProxy;

        /// <summary>
        /// Rebuilt on each read, and its order sets the order in which the ports are read.
        /// </summary>
        private List<string> _allValidPort = new List<string>();//具有BX-5600系列功能的端口

        /// <summary>
        /// Filled as the chain runs. A new one is made for each read, so data already handed to an
        /// earlier callback is not changed by a later read.
        /// </summary>
        private CompleteReadAllComHWBaseInfoParams _completeAllBaseInfo;
        private CompleteReadAllComHWBaseInfoCallback _readCallback;
        private object _userToken;

        /// <summary>
        /// Swapped with Interlocked.Exchange, and the caller that swaps 1 for 0 owns the read. The
        /// two early returns and the final completion write 1 back.
        /// </summary>
        private int _readOnceMetux = 1;    //同一时间只允许这个读一次:1-可读  0-不可读
        #endregion

        #region 构造函数

        public AllCOMHWBaseInfoAccessor(ILCTServerBaseProxy serverProxy)
        {
            _screenAccessor = new ScreenInfoAccessorNew(serverProxy, "");
            _reduAccessor = new RedundancyInfoAccessor(serverProxy, "");
            _serverProxy = serverProxy;
        }

        #endregion

        #region 读取硬件的基本信息(注：该方法对外只能调一次，可异步)
        /// <summary>
        /// 读取所有COM硬件寄存器的基本信息，包括：屏体信息、DVI输入端口信息、备份信息以及首卡SN
        /// </summary>
        /// <returns>指明操作是否取消（NoServerObject 代表 服务器对象为空），若不为HWSoftwareSpaceRes.OK，则callback将永远不会被调用</returns>
        public HWSoftwareSpaceRes ReadAllComHWBaseInfo(CompleteReadAllComHWBaseInfoCallback callback, object userToken)
        {
            //判断是否有正在读的
            if (System.Threading.Interlocked.Exchange(ref _readOnceMetux, 0) == 1)
            {
                #region 执行读取硬件基本信息
                //信息初始化
                _allValidPort.Clear();
                // Reset before filtering so that a new read starts at the first port with an empty
                // result.
                _curReadPortIndex = 0;
                _completeAllBaseInfo = new CompleteReadAllComHWBaseInfoParams(new AllCOMHWBaseInfo());

                // Kept in fields because the chain finishes in a later callback, not within this
                // call.
                _readCallback = callback;
                _userToken = userToken;

                //首先查询所有端口上BX-600系列的端口信息
                if (_serverProxy == null || _serverProxy.EquipmentTable == null || _serverProxy.EquipmentTable.Count == 0)
                {
                    // Frees the flag before returning so that a later call is not left Busy. The
                    // callback is not called on this path.
                    System.Threading.Interlocked.Exchange(ref _readOnceMetux, 1);
                    return HWSoftwareSpaceRes.NoServerObject;
                }

                // Keys are copied into an array first, and the table is then read by key to get
                // each port's ModuleID.
                string[] portNames = new string[_serverProxy.EquipmentTable.Count];
                _serverProxy.EquipmentTable.Keys.CopyTo(portNames, 0);
                for (int i = 0; i < portNames.Length; i++)
                {
                    if (CustomTransform.IsSystemController(_serverProxy.EquipmentTable[portNames[i]].ModuleID))
                    {
                        this._allValidPort.Add(portNames[i]);
                    }
                }

                // No qualifying port: the flag is released and NotSupportDevice is returned, again
                // without calling back.
                if (this._allValidPort.Count == 0)
                {
                    System.Threading.Interlocked.Exchange(ref _readOnceMetux, 1);
                    return HWSoftwareSpaceRes.NotSupportDevice;
                }

                //读取当前端口的屏体信息
                ReadOnePortScreenInfo(this._allValidPort[this._curReadPortIndex]);

                // OK only means that the first port's screen read was started. Results arrive
                // through the callback after the last port.
                return HWSoftwareSpaceRes.OK;
                #endregion
            }
            else
            {
                // Another read holds the flag, so nothing is reset here and that read carries on
                // unchanged.
                return HWSoftwareSpaceRes.Busy;
            }
        }

        /// <summary>
        ///读取某条COM口上首卡的序列号
        /// </summary>
        private void ReadFirstSenderSN(string portName)
        {
            // Issues the serial-number read with OnReadFirstSenderSN as its completion handler.
            // The chain continues only when that handler runs.
            PackageRequestReadData request = TGProtocolParser.ReadControllerSnHigh(portName, 0x00, 
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadControllerSnHigh", null, OnReadFirstSenderSN);
            _serverProxy.SendRequestReadData(request);
        }

        private void OnReadFirstSenderSN(object sender, CompletePackageRequestEventArgs e)
        {
            // The serial is stored only when the packet result, the communication result and the
            // acknowledge code all report success. On any failure FirstSenderSN is left as it was,
            // and the chain still moves on.
            if (e.Request.PackResult == PackageResults.ok
                && e.Request.CommResult == CommResults.OK
                && e.Request.AckCode == 0)
            {
                byte[] snBuf;
                int snLen = 0;
                if (TGProtocolParser.ParseControllerSnHigh(e.Request as PackageRequestReadData, out snBuf, out snLen))
                {
                    // The entry for this port already exists because ReadOnePortScreenCompleted
                    // added it at the start of this port's steps.
                    this._completeAllBaseInfo.AllInfo.AllInfoDict[this._allValidPort[this._curReadPortIndex]].FirstSenderSN
                        = CustomTransform.SNToHexString(snBuf);
                }
            }

            // Advancing here, after the last step, keeps the index steady through the screen,
            // redundancy and serial steps of one port. For example, with two ports the index goes
            // from 0 to 1 and the second port is read, then from 1 to 2 and the read completes.
            this._curReadPortIndex++;
            if (this._curReadPortIndex < this._allValidPort.Count)
            {
                //继续读取
                this.ReadOnePortScreenInfo(this._allValidPort[this._curReadPortIndex]);
            }
            else
            {
                //读取完毕
                this.NotifyCompleteReadAllInfo();
                // The flag is reset only after the callback returns, so a call to
                // ReadAllComHWBaseInfo from inside the callback gets Busy.
                System.Threading.Interlocked.Exchange(ref _readOnceMetux, 1);
            }
        }

        /// <summary>
        /// 读取当前端口上的屏体信息
        /// </summary>
        /// <param name="portName">要读取的端口名</param>
        private void ReadOnePortScreenInfo(string portName)
        {
            // Must be set before the load so that the shared accessor reads this port.
            this._screenAccessor.SelectedPortName = portName;
            LoadCommonInfoCompeleteCallBack callback = new LoadCommonInfoCompeleteCallBack(this.ReadOnePortScreenCompleted);

            this._screenAccessor.LoadDviScreenInfoFromHW(callback);
        }

        /// <summary>
        /// 读完当前端口上排屏信息之后的响应
        /// </summary>
        private void ReadOnePortScreenCompleted(object sender, CommonInfoCompeleteArgs args)
        {
            // An entry is made for every port whatever the result. DisplayResult records the
            // outcome, and the lists stay unset when no ScreenDviInfoObj came back.
            OneCOMHWBaseInfo comInfo = new OneCOMHWBaseInfo();

            comInfo.DisplayResult = args.Result;
            ScreenDviInfoObj screenObj = args.SoftwareSpaceObj as ScreenDviInfoObj;
            if (screenObj != null)
            {
                comInfo.LEDDisplayInfoList = screenObj.DisplayInfoList;
                comInfo.GraphicsDviInfo = screenObj.GraphicsDviInfo;
            }

            // Must be added before the redundancy step starts, because that step reads this entry
            // back by the same index.
            this._completeAllBaseInfo.AllInfo.AllInfoDict.Add(this._allValidPort[this._curReadPortIndex], comInfo);

            //进行备份读取
            this.ReadOnePortReduInfo(this._allValidPort[this._curReadPortIndex]);
        }

        /// <summary>
        /// 读取单串口的屏体备份信息
        /// </summary>
        /// <param name="portName">要读取的串口名</param>
        private void ReadOnePortReduInfo(string portName)
        {
            this._reduAccessor.SelectedPortName = portName;

            LoadCommonInfoCompeleteCallBack callback = new LoadCommonInfoCompeleteCallBack(this.ReadOnePortReduCompleted);

            this._reduAccessor.LoadReduInfoFromHW(callback);
        }

        /// <summary>
        /// 读完当前端口上的备份排屏信息之后的响应
        /// </summary>
        private void ReadOnePortReduCompleted(object sender, CommonInfoCompeleteArgs args)
        {
            // Looks up the entry made in ReadOnePortScreenCompleted for the same index. ReduResult
            // is recorded even when the read failed.
            OneCOMHWBaseInfo comInfo = this._completeAllBaseInfo.AllInfo.AllInfoDict[this._allValidPort[this._curReadPortIndex]];
            comInfo.ReduResult = args.Result;
            RedundancyInfoObject reduObj = args.SoftwareSpaceObj as RedundancyInfoObject;
            if (reduObj != null)
            {
                comInfo.ReduInfoList = reduObj.SenderReduInfoList;
            }
            //读取首卡序列号
            this.ReadFirstSenderSN(this._allValidPort[this._curReadPortIndex]);
        }

        /// <summary>
        /// 通知所有COM下基本信息读取完毕
        /// </summary>
        private void NotifyCompleteReadAllInfo()
        {
            // Hands back the shared result object together with the caller's token.
            this._readCallback.Invoke(this._completeAllBaseInfo,this._userToken);
        }
        #endregion
    }

    /// <summary>
    /// 公用信息读取之后
    /// </summary>
    public class CommonInfoCompeleteArgs
    {
        private CommonInfoCompeleteResult _result;
        private SoftwareSpaceInfoObj _softwareSpaceObj;

        /// <summary>
        /// 读取的结果
        /// </summary>
        public CommonInfoCompeleteResult Result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// 软件的空间数据
        /// </summary>
        public SoftwareSpaceInfoObj SoftwareSpaceObj
        {
            get { return _softwareSpaceObj; }
            set { _softwareSpaceObj = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="readResult">读取结果</param>
        /// <param name="softwareSpaceObj">软件数据空间</param>
        public CommonInfoCompeleteArgs(CommonInfoCompeleteResult readResult, SoftwareSpaceInfoObj softwareSpaceObj)
        {
            this._result = readResult;
            this._softwareSpaceObj = softwareSpaceObj;
        }

        /// <summary>
        /// Leaves SoftwareSpaceObj null, which is why the completion handlers above cast with as
        /// and check for null.
        /// </summary>
        public CommonInfoCompeleteArgs(CommonInfoCompeleteResult readResult)
        {
            this._result = readResult;
        }
    }

    /// <summary>
    /// Empty base type. Handlers receive it and downcast to ScreenDviInfoObj or
    /// RedundancyInfoObject to reach the data.
    /// </summary>
    public class SoftwareSpaceInfoObj
    {
        public SoftwareSpaceInfoObj()
        { }
    }

    /// <summary>
    /// 屏体数据对象
    /// </summary>
    public class ScreenDviInfoObj : SoftwareSpaceInfoObj
    {
        private List<ILEDDisplayInfo> _displayInfoList;
        private GraphicsDVIPortInfo _graphicsDviInfo;

        /// <summary>
        /// 显示信息表
        /// </summary>
        public List<ILEDDisplayInfo> DisplayInfoList
        {
            get { return _displayInfoList; }
        }

        /// <summary>
        /// DVI视频输入口信息
        /// </summary>
        public GraphicsDVIPortInfo GraphicsDviInfo
        {
            get { return _graphicsDviInfo; }
        }

        /// <summary>
        /// Stores the given list reference, so later changes to that list show through
        /// DisplayInfoList.
        /// </summary>
        public ScreenDviInfoObj(List<ILEDDisplayInfo> displayInfoList, GraphicsDVIPortInfo graphicsDviInfo)
        {
            this._displayInfoList = displayInfoList;

            this._graphicsDviInfo = graphicsDviInfo;
        }
    }

    /// <summary>
    /// 备份信息对象
    /// </summary>
    public class RedundancyInfoObject : SoftwareSpaceInfoObj
    {

        private List<SenderRedundancyInfo> _senderReduInfoList;

        /// <summary>
        /// 每个发送卡辅助信息列表
        /// </summary>
        public List<SenderRedundancyInfo> SenderReduInfoList
        {
            get { return _senderReduInfoList; }
        }

        public RedundancyInfoObject(List<SenderRedundancyInfo> senderReduInfoList)
        {
            this._senderReduInfoList = senderReduInfoList;
        }
    }

    /// <summary>
    /// 路数信息
    /// </summary>
    public class SenderModulationInfoObject : SoftwareSpaceInfoObj
    {
        private List<SenderModulationInfo> _senderModulationInfoList;

        public List<SenderModulationInfo> SenderModulationInfoList
        {
            get { return _senderModulationInfoList; }
        }

        public SenderModulationInfoObject(List<SenderModulationInfo> senderModulationInfoList)
        {
            this._senderModulationInfoList = senderModulationInfoList;
        }
    }

    #region 双COM参考设置方案

    /// <summary>
    /// 软件信息状态的基类
    /// </summary>
    public class SoftwareInfoStateBase
    {
        /// <summary>
        /// Shared by the screen, DVI and redundancy state classes below, so each one carries its
        /// own read result next to its data.
        /// </summary>
        private CommonInfoCompeleteResult _hwInfoState;

        /// <summary>
        /// 硬件信息状态
        /// </summary>
        public CommonInfoCompeleteResult HWInfoState
        {
            get { return _hwInfoState; }
            set { _hwInfoState = value; }
        }
    }

    /// <summary>
    /// 屏体信息状态
    /// </summary>
    public class ScreenInfoState : SoftwareInfoStateBase
    {
        public List<ILEDDisplayInfo> DisplayInfoList;
    }

    /// <summary>
    /// 视频输入信息状态
    /// </summary>
    public class DviInfoState : SoftwareInfoStateBase
    {
        public GraphicsDVIPortInfo GraphicsDviInfo;
    }

    /// <summary>
    /// 备份信息状态
    /// </summary>
    public class ReduInfoState : SoftwareInfoStateBase
    {
        public List<SenderRedundancyInfo> SenderReduInfoList;
    }

    /// <summary>
    /// 一个COM口下的所有软件信息数据
    /// </summary>
    public class SoftwareSpaceTotalInfo
    {
        /// <summary>
        /// The three state objects are created with the instance, so they are not null on a new
        /// one. PortName starts as an empty string.
        /// </summary>
        public string PortName = "";
        public ScreenInfoState ScreenInfo = new ScreenInfoState();
        public DviInfoState DviInfo = new DviInfoState();
        public ReduInfoState SenderReduInfo = new ReduInfoState();
    }

    /// <summary>
    /// 读取完成所有端口的软件信息数据
    /// </summary>
    public class CompletedReadPortsSoftwareSpaceEventArgs : EventArgs
    {
        private Dictionary<string, SoftwareSpaceTotalInfo> _softwareInfoDict;

        /// <summary>
        /// 软件信息字典
        /// </summary>
        public Dictionary<string, SoftwareSpaceTotalInfo> SoftwareInfoDict
        {
            get { return _softwareInfoDict; }
        }

        public CompletedReadPortsSoftwareSpaceEventArgs(Dictionary<string, SoftwareSpaceTotalInfo> softwarInfoDict)
        {
            this._softwareInfoDict = softwarInfoDict;
        }
    }
    #endregion

    /// <summary>
    /// 所有COM下的基本信息，该类为便利赋值简便而已，不可用做别处
    /// </summary>
    public class CompleteReadAllComHWBaseInfoParams
    {
        /// <summary>
        /// Wraps the AllCOMHWBaseInfo whose AllInfoDict the accessor above fills, keyed by port
        /// name.
        /// </summary>
        private AllCOMHWBaseInfo _allInfo;

        /// <summary>
        /// 所有COM下的基本硬件信息
        /// </summary>
        public AllCOMHWBaseInfo AllInfo
        {
            get { return _allInfo; }
            set { _allInfo = value; }
        }

        public CompleteReadAllComHWBaseInfoParams(AllCOMHWBaseInfo allInfo)
        {
            _allInfo = allInfo;
        }
    }
}
