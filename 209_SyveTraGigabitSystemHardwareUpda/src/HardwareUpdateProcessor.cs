/*
 * Drives a hardware configuration update from a package folder through to the step that sends it.
 * StartUpdateStep stores the proxy and builds a StepConfigFinder. StartHardwareUpdate then parses
 * the package description, drops unselected files, decrypts the rest and sorts them, keeping the
 * result in _finalDataSendPack for the later stages. Receiver packages on a link that reports NCP
 * support stop with Step_NcpSupport unless Global.IsNCPUpdate is set. An empty port name leads to
 * a from-scratch sender update, where a port is chosen through SelectPortEvent. Otherwise senders
 * must pass a ModuleID check and a MatchSenderModuleIDStep before their send step starts. Other
 * devices get a target address through SelectDeviceAddrEvent. Whichever step is started reports
 * its results straight to the caller's callback.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HardwareUpdate.ExtendStep.UpdateConfigStep;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using Newtonsoft.Json;

using SyveTra.GigabitSystem.Device;
using SyveTra.GigabitSystem.LEDConfigAccessor;

using Nova.Lct.Framework.Global;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 硬件配置升级处理器参数
    /// </summary>
    public class HWUpdateProcessorParam : StepParamBase 
    {
        /// <summary>
        /// 端口号
        /// </summary>
        public string PortName { get; set; }

        /// <summary>
        /// 硬件配置文件包文件夹
        /// </summary>
        public string PackPath { get; set; }

        /// <summary>
        /// 不需发送的文件列表
        /// </summary>
        public List<string> UnSendFileList { get; set; }

        /// <summary>
        /// 请求代理
        /// </summary>
        public ILCTServerBaseProxy ServerProxy { get; set; }
    }


    /// <summary>
    /// 硬件配置升级主接口，通过此接口调用相应的步骤
    /// </summary>
    public class HardwareUpdateProcessorStep : UpdateStepBase
    {
        /// <summary>
        /// 选择（还未连接）发送卡时件，选择端口号
        /// </summary>
        public event HardwareFromScratchUpdateSelectPortEventHandler SelectPortEvent;

        /// <summary>
        /// 选择接发配置升级地址事件，接收卡等发送目标地址
        /// </summary>
        public event HardwareCommonUpdateSelectDeviceAddrEventHandler SelectDeviceAddrEvent;

        /// <summary>
        /// 端口号
        /// </summary>
        private string _portName = null;


        /// <summary>
        /// 最终发送对象
        /// </summary>
        private DataPackage _finalDataSendPack = null;

        /// <summary>
        /// Maps a device type, address and package to the step to run with its parameters. A null
        /// result means no step applies and is reported as Step_Fail.
        /// </summary>
        private StepConfigFinder _stepFinder = null;


        /// <summary>
        /// 开始升级
        /// </summary>
        /// <param name="parameter">HWUpdateProcessorParam，否则失败</param>
        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            _compeletCallBackCallBack = callBack;
            if (!(parameter is HWUpdateProcessorParam))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            SystemLogCtrl.Info("Start");

            var paramTemp = parameter as HWUpdateProcessorParam;
            _proxy = paramTemp.ServerProxy;
            _stepFinder = new StepConfigFinder(_proxy);


            string comPortName = paramTemp.PortName;
            string PackPath = paramTemp.PackPath;
            List<string> unSendFileList = paramTemp.UnSendFileList;
            StartHardwareUpdate(comPortName, PackPath, unSendFileList, _proxy);
        }



        /// <summary>
        /// 开始硬件配置文件下发
        /// </summary>
        /// <param name="packPath">升级文件目录</param>
        private void StartHardwareUpdate(string portName, string packPath, List<string> unSendFileList, ILCTServerBaseProxy _serverProxy)
        {
            _portName = portName;
            List<string> dataBaseSendFileList = null;
            // Runs before the package is parsed, so the temporary hardware directory from a
            // previous run is cleared first.
            HardwareFileHandle.DeleteHardwareTampDirectory();
            DataPackage dataSendPack = new DataPackage();

            //反序列化解析硬件配置目录文件

            string hwConfigFilePath = HardwareFileHandle.GetHardwareConfigFilePath(packPath);

            SystemLogCtrl.Debug("Begain ParamDeSerializedXmlFromFile");

            // Each stage has its own result: a parse failure gives Step_ParseFileError, no files
            // to send gives Step_NoFile, and a decrypt failure gives Step_DecryptError.
            if (!HardwareFileHandle.ParamDeSerializedXmlFromFile(hwConfigFilePath, ref dataSendPack))
            {
                NotifyCallback(StepResultType.Step_ParseFileError);
                return;
            }
            else
            {
                SystemLogCtrl.Debug("Begain RemoveUnSelectFile");
                CommonUpdateMethod.RemoveUnSelectFile(ref dataSendPack, unSendFileList);
                SystemLogCtrl.Debug("Begain GetSendFileList");

                if (!CommonUpdateMethod.GetSendFileList(unSendFileList, dataSendPack, out dataBaseSendFileList))
                {
                    NotifyCallback(StepResultType.Step_NoFile);
                    return;
                }
                else
                {
                    SystemLogCtrl.Debug("Begain DecryptConfigFileList");
                    if (!CommonUpdateMethod.DecryptConfigFileList(ref dataSendPack, packPath, dataBaseSendFileList))
                    {
                        NotifyCallback(StepResultType.Step_DecryptError);
                        return;
                    }

                    SystemLogCtrl.Debug("Begain DataPackageFileConfigSort");

                    // Sorted before it is stored, because every later stage reads
                    // _finalDataSendPack rather than the local.
                    CommonUpdateMethod.DataPackageFileConfigSort(ref dataSendPack);
                    _finalDataSendPack = dataSendPack;

                    // Can block for up to 5 seconds while waiting for link status.
                    var scannerPosition = GetCurLinkScanner(_serverProxy, _portName);

                    if ((!Global.IsNCPUpdate) && (dataSendPack.DeviceTypes == DeviceTypes.Receiver) && IsSupportNCPSend(_serverProxy, _portName, scannerPosition))
                    {
                        NotifyCallback(StepResultType.Step_NcpSupport);
                        return;
                    }

                    // Only the empty string takes the no-port path, and a null port name goes to
                    // ExistComPortProcess.
                    if (portName == "")
                    {
                        NoComPortProcess(dataSendPack);
                    }
                    else
                    {
                        ExistComPortProcess(dataSendPack);
                    }

                }
            }
        }

        /// <summary>
        /// Reads dataLength bytes at addr from a receiver at the given position, with tag as the
        /// request tag.
        /// </summary>
        public static byte[] ReceiveDataScan(int addr, string tag, int dataLength, ScanBoardPosition scanBoardPosition, ILCTServerBaseProxy serverProxy, string commPort)
        {
            return CommonMarsTransportOperate.CommonReceiveCommand(serverProxy, commPort, DeviceTypes.Receiver, scanBoardPosition, addr, tag, dataLength);
        }

        public bool IsSupportNCPSend(ILCTServerBaseProxy serverProxy, string commPort, ScanBoardPosition scanBoardPosition)
        {
            // -1 means no linked receiver was found, so nothing is read and NCP is treated as
            // unsupported.
            if (scanBoardPosition.SenderIndex == -1)
            {
                return false;
            }
            byte[] readData = ReceiveDataScan((int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.NcpIsolateAddr, "IsSupportNcp", (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.NcpIsolateOccupancy, scanBoardPosition, serverProxy, commPort);

            if (readData == null || readData.Length == 0)
            {
                return false;
            }

            // Bit 0x10 of the first byte flags support, so 0x13 gives true and 0x0F gives false.
            if ((readData[0] & 0x10) == 0x10)
            {
                return true;
            }

            return false;
        }

        public SyveTra.GigabitSystem.Common.ScanBoardPosition GetCurLinkScanner(ILCTServerBaseProxy _serverProxy, string _selectedPortName)
        {
            SyveTra.GigabitSystem.Common.ScanBoardPosition scanBoardInfo = new SyveTra.GigabitSystem.Common.ScanBoardPosition();
            scanBoardInfo.SenderIndex = -1;

            // The link status arrives through a callback, so the call waits on this event; after 5
            // seconds without it the position is returned with SenderIndex -1 (no linked port).
            AutoResetEvent autoResetEvent = new AutoResetEvent(false);

            SenderPortLinkStatusAccessor senderPortLinkStatusAccessor = new SenderPortLinkStatusAccessor(_serverProxy);

            // The callback writes the captured scanBoardInfo and signals the event. If it arrives
            // before WaitOne, the event stays set and the wait returns at once. If it arrives
            // after the timeout, it assigns a new object that no longer affects the value already
            // returned.
            senderPortLinkStatusAccessor.GetSenderPortStatusByCom(_selectedPortName, (portLinkStatusList) =>
            {
                if (portLinkStatusList != null && portLinkStatusList.Count > 0)
                {
                    FindFirstLinkedPort(portLinkStatusList, out scanBoardInfo);
                }
                autoResetEvent.Set();
        });
            autoResetEvent.WaitOne(5000);

            return scanBoardInfo;
        }

        /// <summary>
        /// 查找已连接的第一个接收卡
        /// </summary>
        private void FindFirstLinkedPort(List<SenderPortStatus> sendPortStatus, out ScanBoardPosition scanBoardInfo)
        {
            // Senders are scanned in list order and ports by index, and the first true link wins.
            // For example, sender 2 with LinkList [false, true] gives SenderIndex 2 and PortIndex
            // 1. The scan board index is always 0.
            scanBoardInfo = new ScanBoardPosition();

            foreach (var item in sendPortStatus)
            {
                for (int i = 0; i < item.LinkList.Count; i++)
                {
                    if (item.LinkList[i])
                    {
                        scanBoardInfo.SenderIndex = item.SenderIndex;
                        scanBoardInfo.PortIndex = i;
                        scanBoardInfo.ScanBdIndex = 0;
                        return;
                    }
                }
            }
            scanBoardInfo.SenderIndex = -1;
        }

        /// <summary>
        /// 存在端口的时候，升级处理流程
        /// </summary>
        private void ExistComPortProcess(DataPackage dataSendPack)
        {
            SystemLogCtrl.Debug("Begain ExistComPortProcess");
            ScannerInfo deviceAddr = null;

            // For non-senders this raises SelectDeviceAddrEvent. A false result ends the flow here
            // without any callback.
            if (!GetDeviceAddr(dataSendPack.DeviceTypes, out deviceAddr))
            {
                return;
            }
            // Senders skip the finder here and go through ModuleID matching, which finds their
            // step afterwards.
            if (dataSendPack.DeviceTypes == DeviceTypes.Sender)
            {
                MatchingSenderModuleID();//只有发送卡下发文件需要匹配ModuleID
                return;
            }
            var stepInfo = _stepFinder.TryGetStepInfo(dataSendPack.DeviceTypes, deviceAddr, dataSendPack);

            if (stepInfo == null)
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            StartUpdate(stepInfo);
        }

        private void MatchingSenderModuleID()
        {
            // Checks run in this order, each with its own result: no proxy, empty equipment table,
            // unknown or empty port, then a ModuleID mismatch.
            if (_proxy == null)
            {
                NotifyCallback(StepResultType.Step_ServerEixt);
                return;
            }

            if (!(_proxy.EquipmentTable.Count > 0))
            {
                NotifyCallback(StepResultType.Step_HaveNoneEquipment);
                return;
            }

            if (string.IsNullOrEmpty(_portName) || !(_proxy.EquipmentTable.ContainsKey(_portName)))
            {
                NotifyCallback(StepResultType.Step_PortConfilError);
                return;
            }

            if (!IsCurruntModuleID(_finalDataSendPack.ModuleID))//判断包中的ModuleID和当前设备连接的发送卡返回的ModuleID是否一致
            {
                NotifyCallback(StepResultType.Step_MatchingSenderModuleIDError);
                return;
            }
            SystemLogCtrl.Debug("Begain match sender's ModuleID");
            // The port's EquipTypeCount is narrowed to a byte and passed as the sender count.
            byte count = (byte)_proxy.EquipmentTable[_portName].EquipTypeCount;
            //匹配ModuleID
            MatchSenderModuleID(count);
            // Sent once StartUpdateStep of the match step returns. The match outcome arrives
            // separately at MatchSenderModuleIDCallBack.
            NotifyCallback(StepResultType.Step_BeginMatch);
        }

        private bool IsCurruntModuleID(string moduleID)
        {
            bool isMatch = false;
            // The package ModuleID is compared first as decimal and then as hexadecimal, so either
            // form matches; a string neither parser accepts does not match.
            try
            {
                // With the package value "1A", the decimal parse throws and the hex parse gives
                // 26. With "16", the decimal value 16 is compared first, and only if that fails
                // does the hex block below compare 22.
                if (_proxy.EquipmentTable[_portName].ModuleID ==Convert.ToUInt32(_finalDataSendPack.ModuleID))
                {
                    isMatch = true;
                }
            }
            catch(Exception ex)
            {
                SystemLogCtrl.Error(string.Format("jsmith >>>> HardwareUpdateProcessorStep >> IsCurruntModuleID >> Exception:{0}", ex.Message));
                try
                {
                    if (_proxy.EquipmentTable[_portName].ModuleID == Convert.ToUInt32(_finalDataSendPack.ModuleID, 16))
                    {
                        isMatch = true;
                    }
                }
                catch (Exception)
                {
                    isMatch = false;
                }
            }
            if(isMatch)
            {
                return isMatch;
            }

            // Here hex is tried first and decimal only if hex throws, so a value valid in both
            // bases is checked both ways.
            try
            {
                if (_proxy.EquipmentTable[_portName].ModuleID == Convert.ToUInt32(_finalDataSendPack.ModuleID, 16))
                {
                    isMatch = true;
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("jsmith >>>> HardwareUpdateProcessorStep >> IsCurruntModuleID >> Exception:{0}", ex.Message));
                try
                {
                    if (_proxy.EquipmentTable[_portName].ModuleID == Convert.ToUInt32(_finalDataSendPack.ModuleID))
                    {
                        isMatch = true;
                    }
                }
                catch (Exception)
                {
                    isMatch = false;
                }
            }
            
            return isMatch;
        }

        private void MatchSenderModuleID(byte senderCount)
        {
            // The device address holds only the port name, and the result goes to
            // MatchSenderModuleIDCallBack.
            MatchSenderModuleIDStep step = new MatchSenderModuleIDStep();
            MatchSenderModuleIDParam param = new MatchSenderModuleIDParam();
            param.ServerProxy = _proxy;
            param.SenderCount = senderCount;
            param.DeviceAddr = new ScannerInfo() { PortName = _portName };
            step.StartUpdateStep(param, MatchSenderModuleIDCallBack);
        }

        private void MatchSenderModuleIDCallBack(StepResultBase ResultBase)
        {
            SystemLogCtrl.Info("MatchSenderModuleIDCallBack");

            // Any result other than Step_Matching is passed on unchanged to the caller and ends
            // this flow.
            if (ResultBase.StepResultType != StepResultType.Step_Matching)
            {
                NotifyCallback(ResultBase.StepResultType);
                return;
            }

            if (string.IsNullOrEmpty(_portName) || !(_proxy.EquipmentTable.ContainsKey(_portName)))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            // The send step is looked up and started on a thread-pool thread, so this callback
            // returns at once. The address matches what GetDeviceAddr builds for senders:
            // SenderAddr 0xFF with IsBroadcast false.
            ThreadPool.QueueUserWorkItem((s) =>//匹配成功，开始发送
                {
                    ScannerInfo deviceAddr = new ScannerInfo() { IsBroadcast = false, PortName = _portName, SenderAddr = 0xFF }; //发送时使用广播

                    var stepInfo = _stepFinder.TryGetStepInfo(DeviceTypes.Sender, deviceAddr, _finalDataSendPack);

                    if (stepInfo == null)
                    {
                        NotifyCallback(StepResultType.Step_Fail);
                        return;
                    }

                    StartUpdate(stepInfo);
                });
        }

        /// <summary>
        /// 没有端口的时候，升级处理流程
        /// </summary>
        private void NoComPortProcess(DataPackage dataSendPack)
        {
            UpdataStepInfo updataStepInfo = null;
            CreateStepState state = CreateStepState.CreateError;

            SystemLogCtrl.Info("Begain NoComPortProcess");

            //没有连接设备时，接收卡不允许下发。发送卡支持fromScratch才下发
            if ((_finalDataSendPack.DeviceTypes == DeviceTypes.Receiver)
                || (_finalDataSendPack.DeviceTypes == DeviceTypes.Sender && !_finalDataSendPack.IsSupportFromScratch))
            {
                NotifyCallback(StepResultType.Step_HaveNoneEquipment);
                return;
            }

            if (_finalDataSendPack.DeviceTypes == DeviceTypes.Sender && _finalDataSendPack.IsSupportFromScratch)
            {
                SystemLogCtrl.Info("Begain Create SenderFromScratchUpateStep");

                state = CreateSenderFromScratchUpateStep(dataSendPack, out updataStepInfo);
            }
            // A cancelled port choice (CreateCancel) is reported here as Step_CreateStepError, the
            // same as an error.
            if (state != CreateStepState.CreateSuccess)
            {
                NotifyCallback(StepResultType.Step_CreateStepError);
                return;
            }

            SystemLogCtrl.Info("NoComPortProcess >> Run thread");
            // Step_StartUpdate is sent after queuing, so the step's own results may arrive before
            // or after it.
            ThreadPool.QueueUserWorkItem(StartUpdate, updataStepInfo);
            NotifyCallback(StepResultType.Step_StartUpdate);
        }



        private void StartUpdate(object state)
        {
            UpdataStepInfo updataStepInfo = state as UpdataStepInfo;
            // Every result of the started step, including progress, is forwarded unchanged to the
            // stored callback.
            updataStepInfo.UpdateStep.StartUpdateStep(updataStepInfo.UpdateParam, (StepResultBase ResultBase) =>
                {
                    _compeletCallBackCallBack(ResultBase);
                });
        }

        /// <summary>
        /// 创建发送卡FromScratch升级步骤
        /// </summary>
        /// <param name="dataPack"></param>
        /// <param name="updataStepInfo"></param>
        /// <returns></returns>
        private CreateStepState CreateSenderFromScratchUpateStep(DataPackage dataPack, out UpdataStepInfo updataStepInfo)
        {
            updataStepInfo = null;

            SelectPortEventArgs portArgs = new SelectPortEventArgs();

            // A handler returning false cancels. A true result with an empty PortName is an error.
            if (!SelectPortEvent(this, portArgs))
            {
                return CreateStepState.CreateCancel;
            }

            if (string.IsNullOrEmpty(portArgs.PortName))
            {
                return CreateStepState.CreateError;
            }
            // This path addresses sender 0, unlike the connected path, which uses 0xFF.
            ScannerInfo deviceAddr = new ScannerInfo() { PortName = portArgs.PortName, SenderAddr = 0 };

            if (!CommonUpdateMethod.InitSenderFromScratchUpateStep(_proxy, DeviceTypes.Sender, deviceAddr, dataPack, out updataStepInfo))
            {
                return CreateStepState.CreateError;
            }

            return CreateStepState.CreateSuccess;
        }


        /// <summary>
        /// 创建普通配置升级步骤
        /// </summary>
        /// <param name="dataPack"></param>
        /// <param name="updataStepInfo"></param>
        /// <returns></returns>
        private CreateStepState CreateCommonUpateStep(DeviceTypes device, DataPackage dataPack, out UpdataStepInfo updataStepInfo)
        {
            ScannerInfo deviceAddr = null;
            updataStepInfo = null;

            // Declining the address choice gives CreateCancel, and a failed init gives
            // CreateError.
            if (!GetDeviceAddr(device, out deviceAddr))
            {
                return CreateStepState.CreateCancel;
            }

            if (!CommonUpdateMethod.InitCommonUpdateStep(_proxy, device, deviceAddr, dataPack, out updataStepInfo))
            {
                return CreateStepState.CreateError;
            }

            return CreateStepState.CreateSuccess;
        }

        /// <summary>
        /// 获取设备目标地址
        /// </summary>
        /// <param name="device"></param>
        /// <param name="deviceAddr"></param>
        /// <returns></returns>
        private bool GetDeviceAddr(DeviceTypes device, out ScannerInfo deviceAddr)
        {
            // Senders always get SenderAddr 0xFF with IsBroadcast false and need no event. For
            // other devices, selectArgs.ScannerInfo is this same object, so whatever the handler
            // fills in comes back through deviceAddr.
            deviceAddr = new ScannerInfo();
            if (device == DeviceTypes.Sender) //使用广播
            {
                deviceAddr.IsBroadcast = false;
                deviceAddr.PortName = _portName;
                deviceAddr.SenderAddr = 0xFF;
                return true;
            }

            SelectIndexEventArgs selectArgs = new SelectIndexEventArgs();
            selectArgs.DeviceTypes = device;
            selectArgs.ScannerInfo = deviceAddr;

            return SelectDeviceAddrEvent(this, selectArgs);
        }
    }
}
