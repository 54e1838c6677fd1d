/*
 * Drives a whole hardware update from a package folder. StartUpdateStep checks the parameter and
 * builds a StepConfigFinder. StartHardwareUpdate then loads the package description, filters its
 * files by the unsend list, decrypts and sorts the rest, and keeps it in _finalDataSendPack. An
 * empty port name takes the offline path, which only accepts a from-scratch sender, asks for a
 * port through SelectPortEvent and queues the update on the thread pool. Otherwise the device
 * address is resolved and the first linked scanner located; scanners may stop with an NCP notice,
 * senders pass module-id matching first, and the chosen child step runs with its results forwarded
 * to this step's callback.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.HardwareUpdate.ExtendStep.UpdateConfigStep;
using System.IO;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using HardwareFunctionManager.Mode;
using HardwareFunctionManager.Scanborad;
using LCT.Utils.Models;
using LCT.Config.ConfigInformation;
using LCT.DataManager;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;
using TGDataManager = LCT.DataManager.TGDataManager;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class HardwareUpdateProcessorStep : UpdateStepBase
    {
        #region property

        /// <summary>
        /// The port passed in; an empty string selects the offline path, and sender matching and
        /// address selection read it again later.
        /// </summary>
        private string _portName = null;
        /// <summary>
        /// Final package after filtering, decryption and sorting; MatchingSenderModuleID,
        /// NoComPortProcess and the thread-pool sender update read it.
        /// </summary>
        private DataPackage _finalDataSendPack = null;

        /// <summary>
        /// Created in StartUpdateStep from the proxy; turns a device type, address and package into
        /// the step to run.
        /// </summary>
        private StepConfigFinder _stepFinder = null;

        #endregion 

        #region event

        /// <summary>
        /// Raised only on the offline sender path to ask for a port; a false return cancels step
        /// creation.
        /// </summary>
        public event HardwareFromScratchUpdateSelectPortEventHandler SelectPortEvent;
        /// <summary>
        /// Raised by GetDeviceAddr when a non-sender device has no preset address; its return value
        /// decides whether the update continues.
        /// </summary>
        public event HardwareCommonUpdateSelectDeviceAddrEventHandler SelectDeviceAddrEvent;

        #endregion 

        public override void StartUpdateStep(Object parameter, HardwareUpdateCompeletCallBack callBack)
        {                        
            _compeletCallBackCallBack = callBack;

            // A null parameter, or one of another type, is reported as Step_Fail.
            if (!(parameter is HWUpdateProcessorParam))
            {
                this.NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            SystemLogCtrl.Info("Start");
            HWUpdateProcessorParam t_UpdateParameter = parameter as HWUpdateProcessorParam;
            _proxy = t_UpdateParameter.ServerProxy;
            _stepFinder = new StepConfigFinder(_proxy);
            String t_CommPortName = t_UpdateParameter.PortName;
            String t_PackPath = t_UpdateParameter.PackPath;
            List<string> UnSendFileList = t_UpdateParameter.UnSendFileList;
            StartHardwareUpdate(t_CommPortName, t_PackPath, UnSendFileList, this._proxy);
        }

        private void StartHardwareUpdate(string portName, string packPath, List<string> unSendFileList, ILCTServerBaseProxy _serverProxy)
        {
            _portName = portName;
            List<String> t_SendFileList = null;
            // A null list is replaced so that later steps can add to it and search it.
            if(null == unSendFileList)
            {
                unSendFileList = new List<string>();
            }
            HardwareFileHandle.DeleteHardwareTampDirectory();
            DataPackage t_DataSendPack = new DataPackage();           
            String t_PackPathXML = HardwareFileHandle.GetHardwareConfigFilePath(packPath);
            
            // A load failure stops with Step_ParseFileError before any file filtering.
            if (!HardwareFileHandle.ParamDeSerializedXmlFromFile<DataPackage>(t_PackPathXML, ref t_DataSendPack))
            {
                this.NotifyCallback(StepResultType.Step_ParseFileError);//解析文件出错
                return;
            }

            // Must run before RemoveUnSelectFile so that a missing SoftwareTable file is filtered
            // out together with the user's unselected files.
            AddSoftwareTableMissingFileToUnSendList(packPath, t_DataSendPack, unSendFileList);

            CommonUpdateMethod.RemoveUnSelectFile(ref t_DataSendPack, unSendFileList);

            if (!CommonUpdateMethod.GetSendFileList(unSendFileList, t_DataSendPack, out t_SendFileList))
            {
                this.NotifyCallback(StepResultType.Step_NoFile);//没有需要发送的文件
                return;
            }
            if (!CommonUpdateMethod.DecryptConfigFileList(ref t_DataSendPack, packPath, t_SendFileList))
            {
                this.NotifyCallback(StepResultType.Step_DecryptError);//解密出错
                return;
            }
            // _finalDataSendPack is set before branching because both paths, and later callbacks,
            // read it instead of the local.
            CommonUpdateMethod.DataPackageFileConfigSort(ref t_DataSendPack);
            _finalDataSendPack = t_DataSendPack;
            // Only an empty string takes the offline path; a null port name goes down the
            // connected path.
            if (portName == "")//脱离主机
            {
                this.NoComPortProcess(t_DataSendPack);
            }
            else
            {
                this.ExistComPortProcess(t_DataSendPack, _serverProxy);
            }
        }

        /// <summary>
        /// Adds the SoftwareTable entry's file name to the unsend list when the package names it
        /// but the file is absent from packPath. Example: an entry with file name SoftwareTable.dat
        /// and no packPath\SoftwareTable.dat on disk adds that name once. A present file, a missing
        /// entry or an empty file name changes nothing.
        /// </summary>
        private void AddSoftwareTableMissingFileToUnSendList(string packPath, DataPackage dataSendPack, List<string> unSendFileList)
        {
            if (dataSendPack?.FileConfigInfoList == null)
                return;

            FileConfigInfo t_FileConfigInfo = dataSendPack.FileConfigInfoList.Find(c => c.FileLabel == "SoftwareTable");
            if (t_FileConfigInfo == null || String.IsNullOrEmpty(t_FileConfigInfo.FileName))
            {
                return;
            }

            string t_FilePath = String.Format("{0}\\{1}", packPath, t_FileConfigInfo.FileName);
            if (File.Exists(t_FilePath))
                return;

            if (!unSendFileList.Contains(t_FileConfigInfo.FileName))
            {
                unSendFileList.Add(t_FileConfigInfo.FileName);
                SystemLogCtrl.Error("无SoftwareTable.dat文件，但节点中存在，跳过即可");
            }
        }

        /// <summary>
        /// Reads dataLength bytes at addr from the scanner at scanBoardPosition through the shared
        /// receive helper; static, so it needs no instance state.
        /// </summary>
        public static Byte[] ReceiveDataScan(int addr, string tag, int dataLength, ScanBoardPosition scanBoardPosition, 
            ILCTServerBaseProxy serverProxy, string commPort)
        {
            return CommonMarsTransportOperate.CommonReceiveCommand(serverProxy, commPort, DeviceTypes.Scan, scanBoardPosition, addr, tag, dataLength);
        }

        public bool IsSupportNCPSend(ILCTServerBaseProxy serverProxy, string commPort,ScanBoardPosition scanBoardPosition)
        {
            // SenderIndex -1 marks that no linked scanner was found, so no read is tried.
            if (scanBoardPosition.SenderIndex == -1)
                return false;
            // 获取数据报
            byte[] ncpSupData = ReceiveDataScan((int)TGProtocol.AddressMapping.NcpIsolateAddr, "IsSupportNcp" ,TGProtocol.AddressMapping.NcpIsolateOccupancy
                ,scanBoardPosition, serverProxy,commPort);
            if (ncpSupData == null || ncpSupData.Length == 0)
                return false;

            // Support is the bit with mask 16 in the first byte. Example: 0x13 & 0x10 = 0x10 gives
            // true, while 0x0F gives false. A null or empty reply gives false.
            if ((ncpSupData[0] & 16) == 16)
                return true;

            return false;
        }

        /// <summary>
        /// Resolves the board to talk to from the address fields, checked in order. SenderAddr 255
        /// searches every sender on the port, PortAddr 255 searches the given sender's ports,
        /// ScanBoardAddr 65535 uses board 0 on the given port, and anything else is used as given.
        /// </summary>
        public ScanBoardPosition GetCurLinkScanner(ILCTServerBaseProxy serverProxy, string selectedPortName, ScannerInfo addr)
        {
            ScanBoardPosition scanBoardInfo = new ScanBoardPosition();
            if (addr.SenderAddr == 255)
            {
                scanBoardInfo.SenderIndex = -1;
                AutoResetEvent autoResetEvent = new AutoResetEvent(false);
                SenderPortLinkStatusAccessor senderPortLinkStatusAccessor = new SenderPortLinkStatusAccessor(serverProxy);
                // The status query answers through a callback; the first linked port found there
                // replaces scanBoardInfo.
                senderPortLinkStatusAccessor.GetSenderPortStatusByCom(selectedPortName, delegate(List<SenderPortStatus> portLinkStatusList){
                    if (portLinkStatusList != null && portLinkStatusList.Count > 0)
                    {
                        FindFirstLinkedPort(portLinkStatusList, out scanBoardInfo);
                    }
                    autoResetEvent.Set();
                }
                );
                // Waits at most 5000 ms; if the callback has not set a result by then, the
                // returned position keeps SenderIndex -1.
                autoResetEvent.WaitOne(5000);
                return scanBoardInfo;
            }
            else if (addr.PortAddr == 255)
            {
                scanBoardInfo = this.GetLinkScan(serverProxy, selectedPortName, addr.SenderAddr);
                // The board index is forced to 0 even when no linked port was found and
                // SenderIndex stayed -1.
                scanBoardInfo.ScanBdIndex = 0;
                return scanBoardInfo;
            }
            else if (addr.ScanBoardAddr == 65535)
            {
                scanBoardInfo.SenderIndex = addr.SenderAddr;
                scanBoardInfo.PortIndex = addr.PortAddr;
                scanBoardInfo.ScanBdIndex = 0;
                return scanBoardInfo;
            }
            else
            {
                scanBoardInfo.SenderIndex = addr.SenderAddr;
                scanBoardInfo.PortIndex = addr.PortAddr;
                scanBoardInfo.ScanBdIndex = addr.ScanBoardAddr;
                return scanBoardInfo;
            }
        }

        /// <summary>
        /// Uses the same wait-for-callback pattern as the SenderAddr 255 case, limited to one
        /// sender index.
        /// </summary>
        private ScanBoardPosition GetLinkScan(ILCTServerBaseProxy serverProxy, string selectedPortName, int senderIndex)
        {
            ScanBoardPosition scanBoardInfo = new ScanBoardPosition();
            scanBoardInfo.SenderIndex = -1;
            AutoResetEvent autoResetEvent = new AutoResetEvent(false);
            SenderPortLinkStatusAccessor senderPortLinkStatusAccessor = new SenderPortLinkStatusAccessor(serverProxy);
            senderPortLinkStatusAccessor.GetSenderPortLinkStateByComSenderIndex(selectedPortName, senderIndex, delegate(List<SenderPortStatus> portLinkStatusList) {
                if (portLinkStatusList != null && portLinkStatusList.Count > 0)
                {
                    FindFirstLinkedPort(portLinkStatusList, out scanBoardInfo);
                }
                autoResetEvent.Set();
            }
            );
            autoResetEvent.WaitOne(5000);
            return scanBoardInfo;
        }

        /// <summary>
        /// Walks the senders in list order and each sender's LinkList by index; the first true
        /// entry wins. Example: sender 0 with [false,false] and sender 1 with [false,true] gives
        /// sender 1, port 1, board 0. No true entry leaves SenderIndex -1.
        /// </summary>
        private void FindFirstLinkedPort(List<SenderPortStatus> sendPortStatus, out ScanBoardPosition scanBoardInfo)
        {
            scanBoardInfo = new ScanBoardPosition();
            foreach (SenderPortStatus senderPortStatus in sendPortStatus)
            {
                for (int i = 0; i < senderPortStatus.LinkList.Count; i++)
                {
                    if (senderPortStatus.LinkList[i])
                    {
                        scanBoardInfo.SenderIndex = senderPortStatus.SenderIndex;
                        scanBoardInfo.PortIndex = i;
                        scanBoardInfo.ScanBdIndex = 0;
                        return;
                    }
                }
            }
            scanBoardInfo.SenderIndex = -1;
        }

        /// <summary>
        /// True only when a scanner was located, its two-byte ModelType read succeeds, the module
        /// id matches the package and the function list reports IsSpeedModel.
        /// </summary>
        private bool GetIsSupportSpeed(ILCTServerBaseProxy serverProxy, string selectedPortName, ScanBoardPosition scanBoardPosition, string moduleId)
        {
            if (scanBoardPosition.SenderIndex == -1)
            {
                return false;
            }
            ScanBoardPositionNew scanBoardNew = new ScanBoardPositionNew();
            scanBoardNew.SelectedPortName = selectedPortName;
            scanBoardNew.SenderIndex = scanBoardPosition.SenderIndex;
            scanBoardNew.PortIndex = scanBoardPosition.PortIndex;
            scanBoardNew.ScanBdIndex = scanBoardPosition.ScanBdIndex;
            byte[] data = TGDataManager.MarsDataSend.ReceiveCommandByScanner(serverProxy, scanBoardNew, 0, "ModelType", 2);
            if (data == null || data.Length != 2)
            {
                return false;
            }
            // The bytes are combined low byte first and compared as a decimal string. Example:
            // {0x34, 0x12} gives 0x1234, the text "4660", which must equal moduleId exactly.
            string t_ModuleID = ((data[1] << 8) | data[0]).ToString();
            if (!t_ModuleID.Equals(moduleId))
            {
                return false;
            }
            ScanFunctionList scanFunctionList = new ScanFunctionList();
            Dictionary<ScanFunction, bool> functionList = scanFunctionList.GetRvCardFunction(serverProxy, scanBoardNew);
            if (functionList == null || !functionList[ScanFunction.IsSpeedModel])
            {
                return false;
            }
            return true;
        }

        private void ExistComPortProcess(DataPackage dataSendPack, ILCTServerBaseProxy serverProxy)
        {
            SystemLogCtrl.Debug("Begain ExistComPortProcess");
            ScannerInfo _DeviceAddr = null;                       
            // When no address is obtained, for example when the SelectDeviceAddrEvent handler
            // returns false, the method returns without reporting a result.
            if (!GetDeviceAddr(dataSendPack.DeviceTypes, out _DeviceAddr))
            {                
                return;//获得步骤失败
            }
            
            ScanBoardPosition scanBoardInfo = GetCurLinkScanner(serverProxy, _portName, _DeviceAddr);            
            //控制卡的状态配置文件需要配置NCP隔离Reg，1：需要进行NCP隔离；0：直接进行状态更新
            if(!Nova.Lct.Framework.Global.Global.IsNCPUpdate && dataSendPack.DeviceTypes == DeviceTypes.Scan
                && IsSupportNCPSend(serverProxy, _portName, scanBoardInfo) )
            {                
                NotifyCallback(StepResultType.Step_NcpSupport);
                return;
            }

            // The && short-circuits, so the scanner is queried only when the ScanSpecialFor10G
            // setting is 1.
            bool bSupport1M = (ConfigValue.GetValueByInt(ConfigKey.ScanSpecialFor10G, 0) == 1) && GetIsSupportSpeed(serverProxy, _portName, scanBoardInfo, dataSendPack.ModuleID);

            if (dataSendPack.DeviceTypes == DeviceTypes.Sender)
            {
                MatchingSenderModuleID();
            }           
            else
            {
                // Non-sender devices go straight to the step chosen by _stepFinder; if none
                // matches, Step_Fail is reported.
                var updateInfo = _stepFinder.TryGetStepInfo(dataSendPack.DeviceTypes, _DeviceAddr, dataSendPack);
                if (updateInfo == null)
                {
                    NotifyCallback(StepResultType.Step_Fail);
                    return;
                }
                // CommandSendBaseStep receives this helper through param.UpdateProgramHelper and
                // uses it for the speed-mode checks after each command reply.
                updateInfo.UpdateParam.UpdateProgramHelper = new UpdateProgramHelper() { FirstLinkScan = scanBoardInfo, IsSupportSpeedUpdate = bSupport1M ,SelectedPortName = _portName, ServerProxy = serverProxy };
                StartUpdate(updateInfo);
            }
        }        

        private void MatchingSenderModuleID()
        {
            // The checks run in order and the first failure decides the reported result: no proxy,
            // no equipment, unknown port, then a module id mismatch.
            if (_proxy == null)
            {
                this.NotifyCallback(StepResultType.Step_ServerEixt);//服务进程退出
                return;
            }
            if (_proxy.EquipmentTable.Count <= 0)
            {
                this.NotifyCallback(StepResultType.Step_HaveNoneEquipment);//连接设备后再操作
                return;
            }
            if (String.IsNullOrEmpty(_portName) || !_proxy.EquipmentTable.ContainsKey(_portName))
            {
                this.NotifyCallback(StepResultType.Step_PortConfilError);//端口配置出错
                return;
            }

            if (!IsCurruntModuleID(_finalDataSendPack.ModuleID))
            {
                this.NotifyCallback(StepResultType.Step_MatchingSenderModuleIDError);//配置文件和设备不匹配
                return;
            }
            
            SystemLogCtrl.Debug("Begain match sender's ModuleID");
            // EquipTypeCount for the port is cast to a byte and passed on as the number of senders
            // to match.
            Byte SenderCount = (Byte)_proxy.EquipmentTable[_portName].EquipTypeCount;            
            MatchSenderModuleID(SenderCount);
            // Step_BeginMatch is reported after the matching step has been started; that step's
            // results arrive in MatchSenderModuleIDCallBack.
            NotifyCallback(StepResultType.Step_BeginMatch);
        }

        /// <summary>
        /// Compares the package module id with the equipment's in up to four readings: decimal,
        /// then hex if decimal parsing throws, then base 16, then decimal if that throws. Example:
        /// "1A2B" fails as decimal and is compared as hex 6699. "1234" is tried as 1234 and, if
        /// that does not match, as 0x1234 = 4660.
        /// </summary>
        private bool IsCurruntModuleID(string moduleID)
        {
            bool isMatched = false;
            try
            {
                if(_proxy.EquipmentTable[_portName].ModuleID == Convert.ToUInt32(_finalDataSendPack.ModuleID))
                {
                    isMatched = true;
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("tester >>>> HardwareUpdateProcessorStep >> IsCurruntModuleID >> Exception:{0}", ex.Message));
                uint t_HexID;
                if (UInt32.TryParse(_finalDataSendPack.ModuleID, System.Globalization.NumberStyles.HexNumber, null, out t_HexID) && _proxy.EquipmentTable[_portName].ModuleID == t_HexID)
                {
                    isMatched = true;
                }
            }
            if (isMatched)
                return isMatched;
            try
            {
                if (_proxy.EquipmentTable[_portName].ModuleID == Convert.ToUInt32(_finalDataSendPack.ModuleID, 16))
                {
                    isMatched = true;
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("tester >>>> HardwareUpdateProcessorStep >> IsCurruntModuleID >> Exception:{0}", ex.Message));
                uint t_DecID;
                if (UInt32.TryParse(_finalDataSendPack.ModuleID, out t_DecID) && _proxy.EquipmentTable[_portName].ModuleID == t_DecID)
                {
                    isMatched = true;
                }
            }
            return isMatched;
        }

        /// <summary>
        /// 进行步骤匹配
        /// </summary>
        private void MatchSenderModuleID(byte senderCount)
        {
            MatchSenderModuleIDStep t_MatchStep = new MatchSenderModuleIDStep();
            MatchSenderModuleIDParam t_MatchParam = new MatchSenderModuleIDParam();
            t_MatchParam.ServerProxy = _proxy;
            t_MatchParam.SenderCount = senderCount;
            t_MatchParam.DeviceAddr = new ScannerInfo() { PortName = _portName };
            t_MatchStep.StartUpdateStep(t_MatchParam, MatchSenderModuleIDCallBack);
        }

        private void MatchSenderModuleIDCallBack(StepResultBase ResultBase)
        {
            SystemLogCtrl.Info("MatchSenderModuleIDCallBack");
            // Every result other than Step_Matching is forwarded unchanged and ends this handler.
            if (ResultBase.StepResultType != StepResultType.Step_Matching)
            {
                this.NotifyCallback(ResultBase.StepResultType);
                return;
            }
            // The port is checked again before the sender update starts; a missing entry reports
            // Step_Fail.
            if (String.IsNullOrEmpty(_portName) || !_proxy.EquipmentTable.ContainsKey(_portName))
            {
                this.NotifyCallback(StepResultType.Step_Fail);//端口配置出错
                return;
            }


            // The sender update starts on a thread-pool thread, so this callback returns before
            // the update runs.
            System.Threading.ThreadPool.QueueUserWorkItem((s) =>
            {
                // Senders are addressed with SenderAddr 255 on the selected port, the same address
                // GetDeviceAddr gives senders.
                ScannerInfo m_SenderAddr = new ScannerInfo() { IsBroadcast = false, PortName = _portName, SenderAddr = 255 };
                var updateInfo = _stepFinder.TryGetStepInfo(DeviceTypes.Sender, m_SenderAddr, _finalDataSendPack);
                if (updateInfo == null)
                {
                    NotifyCallback(StepResultType.Step_Fail);
                    return;
                }

                StartUpdate(updateInfo);

            });
        }

        #region 脱离主机的操作

        void NoComPortProcess(DataPackage dataSendPack)
        {
            UpdataStepInfo updataStepInfo = null;
            CreateStepState createState = CreateStepState.CreateError;

            SystemLogCtrl.Info("Begain NoComPortProcess");
            // Offline, scanners are refused and a sender must support from-scratch update; any
            // other device type leaves createState at CreateError.
            if (_finalDataSendPack.DeviceTypes == DeviceTypes.Scan)
            {
                this.NotifyCallback(StepResultType.Step_HaveNoneEquipment);//脱机只有发送卡
                return;
            }

            if (_finalDataSendPack.DeviceTypes == DeviceTypes.Sender && !_finalDataSendPack.IsSupportFromScratch)
            {
                this.NotifyCallback(StepResultType.Step_HaveNoneEquipment);//脱机发送卡必须生产模式选择
                return;
            }
            if (_finalDataSendPack.DeviceTypes == DeviceTypes.Sender && _finalDataSendPack.IsSupportFromScratch)
            {
                SystemLogCtrl.Info("Begain Create SenderFromScratchUpateStep");
                createState = this.CreateSenderFromScratchUpateStep(dataSendPack, out updataStepInfo);
            }

            // A user cancel (CreateCancel) is reported the same way as an error.
            if (createState != CreateStepState.CreateSuccess)
            {
                this.NotifyCallback(StepResultType.Step_CreateStepError);//创建步骤失败
                return;
            }

            SystemLogCtrl.Info("NoComPortProcess >> Run thread");
            // The update is queued before Step_StartUpdate is reported, so the step may already be
            // running when the caller hears of it.
            System.Threading.ThreadPool.QueueUserWorkItem(StartUpdate, updataStepInfo);
            this.NotifyCallback(StepResultType.Step_StartUpdate);
        }

        private void StartUpdate(Object state)
        {
            UpdataStepInfo updateStepInfo = state as UpdataStepInfo;

            // Every result of the child step goes straight to this step's caller, so the child's
            // progress and final result become this step's results.
            updateStepInfo.UpdateStep.StartUpdateStep(updateStepInfo.UpdateParam, (StepResultBase ResultBase) =>
            {
                this._compeletCallBackCallBack.Invoke(ResultBase);
            });
        }

        CreateStepState CreateSenderFromScratchUpateStep(DataPackage dataPack, out UpdataStepInfo updataStepInfo)
        {
            updataStepInfo = null;
            
            SelectPortEventArgs t_Arg = new SelectPortEventArgs();
            // A false answer from the handler counts as a cancel; an empty port name afterwards
            // counts as an error.
            if (!SelectPortEvent(this, t_Arg))
            {
                return CreateStepState.CreateCancel;
            }

            if (String.IsNullOrEmpty(t_Arg.PortName))
            {
                return CreateStepState.CreateError;
            }
            // The from-scratch sender is addressed as SenderAddr 0 on the chosen port.
            ScannerInfo t_DeviceAddr = new ScannerInfo(){PortName = t_Arg.PortName, SenderAddr = 0};
            if (!CommonUpdateMethod.InitSenderFromScratchUpateStep(this._proxy, DeviceTypes.Sender, t_DeviceAddr, dataPack, out updataStepInfo))
            {
                return CreateStepState.CreateError;
            }            
            return CreateStepState.CreateSuccess;
        }

        #endregion 

        #region 公共的方法

        private bool GetDeviceAddr(DeviceTypes device, out ScannerInfo deviceAddr)
        {
            deviceAddr = new ScannerInfo();
            // Senders never prompt and ignore any preset address.
            if (device == DeviceTypes.Sender)
            {
                deviceAddr.IsBroadcast = false;
                deviceAddr.PortName = _portName;
                deviceAddr.SenderAddr = 255;
                return true;
            }

            // The preset object replaces the new one whole, including its port name, so _portName
            // is not applied to it.
            if (_presetDeviceAddr != null)
            {
                deviceAddr = _presetDeviceAddr;
                return true;
            }
            SelectIndexEventArgs t_Arg = new SelectIndexEventArgs();            
            deviceAddr.PortName = _portName;
            t_Arg.DeviceTypes = device;
            t_Arg.ScannerInfo = deviceAddr;
            // The handler must fill in the ScannerInfo it was given; this method returns that same
            // object, so replacing t_Arg.ScannerInfo has no effect here.
            return SelectDeviceAddrEvent(this, t_Arg);
            
        }

        /// <summary>
        /// Set by the three-argument StartUpdateStep. Nothing in this class clears it, so later
        /// two-argument calls on the same instance still use it.
        /// </summary>
        private ScannerInfo _presetDeviceAddr;

        /// <summary>
        /// Starts the update for the device at addr (the device manager's chosen card, or the
        /// all-devices address): the address is taken from addr instead of being asked through
        /// SelectDeviceAddrEvent. Senders are still addressed as all senders.
        /// </summary>
        public void StartUpdateStep(Object parameter, HardwareUpdateCompeletCallBack callBack, ScannerInfo addr)
        {
            // Stored before the run starts because GetDeviceAddr reads it during that run.
            _presetDeviceAddr = addr;
            StartUpdateStep(parameter, callBack);
        }

        #endregion 
    }
}
