/*
 * Upgrades the device on one connected port from a package path and returns a TreatmentResult
 * carrying a success flag and a message. UpgradeSend extracts the package, confirms the port is in
 * the proxy's EquipmentTable and resolves the final program path through MatchingChipModel. It
 * then pauses monitor data sending and routes by package type to one of three paths: a
 * video-device upgrade run by UpdateVX1000, an Update700Pro run after a SystemConnecter
 * connection, or the generic HardwareUpdateProcessorStep. The video path and the generic path work
 * on another thread and block the caller on an AutoResetEvent until a callback stores the outcome
 * in _vxSuccessful. The path methods read _portName and _filePath, which UpgradeSend sets before
 * calling them.
 */
namespace SyveTra.GigabitSystem.UI.Update
{
    #region Uccontrol   video

    using BLL;
    using Common;
    using HardwareUpdate;
    using MonitorClientManager;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using global::LCT.Service.MessageCommonXcenter.Model;
    using global::LCT.DataManager.XcenterModelBase;
    using Log;
    using SyveTra.Message.Client;
    using global::LCT.Global.Global;

    using global::Evtavo.Platform.DAL.Player.Access.SysOuter;

    public class XcenterUpdate
    {
        /// <summary>
        /// Must be set before UpgradeSend; if it is null, UpgradeSend returns the not-connected
        /// failure.
        /// </summary>
        public ILCTServerBaseProxy ServerBaseProxy { get; set; }
        /// <summary>
        /// Outcome flag shared by the video path and the generic path. UpgradeSend clears it before
        /// dispatch, and Up_updateRate, HardwareUpdateResultCallBack or the generic worker's catch
        /// block writes it before signalling. The waiting caller reads it after its wait ends.
        /// </summary>
        private bool _vxSuccessful = false;
        private string _portName = string.Empty;
        private string _filePath = string.Empty;
        /// <summary>
        /// Set by Up_updateRate on 100 or on any failure value; UpgrageVideoControl waits on it.
        /// </summary>
        private readonly AutoResetEvent _vxEvent = new AutoResetEvent(false);
        /// <summary>
        /// Reset at the start of each generic run and set by HardwareUpdateResultCallBack or by the
        /// worker's catch block.
        /// </summary>
        private readonly AutoResetEvent _otherEvent = new AutoResetEvent(false);
        /// <summary>
        /// Port passed to SystemConnecter.Connect together with the host taken from _portName.
        /// </summary>
        private readonly int PROT16603 = 16603;
        /// <summary>
        /// The same tag both stops and resumes monitor data sending, so the pause and the resume
        /// pair up.
        /// </summary>
        private readonly string CLASSNAME = nameof(XcenterUpdate);

        /// <summary>
        /// 命令集
        /// </summary>
        public TreatmentResult UpgradeSend(DeviceUpgrade upgrade, string portName)
        {
            SystemLogCtrl.Error($"XcenterUpdate >> UpgradeSend >> 云端升级开始");
            // Stored before any validation, so the field holds this port even when the method
            // returns early.
            _portName = portName;
            if (upgrade == null || string.IsNullOrEmpty(upgrade.FilePath))
            {
                return new TreatmentResult(false, "升级失败：文件路径为空");
            }
            //1. 文件解压
            string filePath;
            string destinationPath;
            // A failed extraction returns before monitor sending is paused; from here on only
            // filePath is carried forward.
            if (!FilePathConversion.FilePathChang(out filePath, out destinationPath, upgrade.FilePath))
            {
                return new TreatmentResult(false, "升级失败：文件解压失败");
            }
            //2. 设备端口连接判断
            if (ServerBaseProxy == null || ServerBaseProxy.EquipmentTable == null || !ServerBaseProxy.EquipmentTable.ContainsKey(portName))
            {
                return new TreatmentResult(false, "升级失败：当前设备未连接");
            }
            //3、路径处理
            if (!MatchingChipModel.MatchingImgProgramPath(filePath))
            {
                // For a package that is not an image program, GetScanBdPath may rewrite filePath
                // to a chip-specific directory, and it fails when that directory does not exist.
                List<HWFileInfo> fileInfoList;
                if (!GetScanBdPath(ref filePath, out fileInfoList))
                {
                    return new TreatmentResult(false, "升级失败：获取路径失败");
                }
            }
            else
            {
                // For an image program, the path that MatchingChipModel has already resolved
                // replaces the extracted one.
                filePath = MatchingChipModel.MatchingImgPath;
            }
            // When GetFinallyFilePath succeeds, it overrides either resolved path; when it fails,
            // filePath keeps its current value.
            if (MatchingChipModel.GetFinallyFilePath(filePath, out string imgFilePath))
            {
                filePath = imgFilePath;
            }
            _filePath = filePath;
            //4. 视频下载判断
            var isVXDevice = FilePathConversion.IsVideoDevice(_filePath);
            var isTcpTuDevice = FilePathConversion.IsNuzipFile(_filePath);
            _vxSuccessful = false;
            // Sending is paused here and resumed once the chosen path method returns; the returns
            // above leave it untouched.
            MonitorClient.Instance().StopMonitorDataSend(CLASSNAME);
            TreatmentResult result;
            if (isVXDevice)
            {
                result = UpgrageVideoControl();
            }
            else if (isTcpTuDevice)
            {
                result = UpdateTcpTu();
            }
            else
            {
                result = UpdateOther();
            }
            MonitorClient.Instance().ResumeMonitorDataSend(CLASSNAME);
            SystemLogCtrl.Error($"XcenterUpdate >> UpgradeSend >> 云端升级结束");
            return result;
        }
        /// <summary>
        /// Checks the device model against VideoCtrl.ini and pulls a JSON descriptor out of the
        /// first .img package. It confirms the descriptor names this model, then runs UpdateVX1000
        /// on a task and blocks until Up_updateRate reports the end.
        /// </summary>
        private TreatmentResult UpgrageVideoControl()
        {
            try
            {
                var configPath = Path.Combine(Application.StartupPath, @"Config\VideoCtrl.ini");
                // The indexer throws if the port has left the table since UpgradeSend's check, and
                // the catch below turns that into a failure result.
                var modelId = ServerBaseProxy.EquipmentTable[_portName].ModuleID;
                var nSCardType = CustomTransform.ModelIdToNSCarType(modelId);
                if (!File.Exists(configPath))
                {
                    return new TreatmentResult(false, "vx升级失败，VideoCtrl配置文件不存在！");
                }
                //获取视频配置文件解析
                Dictionary<int, string> controlInfoTbl = CommonMethod.ParseVideoControlConfig(configPath);
                if (controlInfoTbl == null || controlInfoTbl.Count == 0)
                {
                    //升级结束
                    return new TreatmentResult(false, "VX升级，升级异常，未找到视频配置文件或配置文件无效！");
                }
                // The model ID must be a key in the parsed config table; otherwise the result
                // reports a non-VX device.
                if (!controlInfoTbl.ContainsKey(modelId))
                {
                    return new TreatmentResult(false, "非VX系列:modelId:" + modelId.ToString() + "nSCardType:" + nSCardType.ToString());
                }
                SystemLogCtrl.Error($"VX系列开始升级>>>modelId:" + modelId.ToString());
                var dirPath = _filePath;
                // Keeps the text before the first colon, so "host:5000" gives "host"; a name with
                // no colon makes IndexOf return -1, Remove throws, and the catch below handles it.
                var ip = _portName.Remove(_portName.IndexOf(":"));
                var files = Directory.GetFiles(dirPath);
                var isexist = false;    //记录是否存在程序包文件
                var strPackage = "";
                var strCompare = "";
                string str;
                // Takes the first file, in GetFiles order, whose name contains ".img" anywhere.
                foreach (var item in files)
                {
                    var index = Path.GetFileName(item).IndexOf(".img");
                    if (index != -1)
                    {
                        Log.SystemLogCtrl.Info("VX验证路径设置，升级包【{0}】");
                        isexist = true;         //存在程序包文件               
                        strPackage = item;
                        break;
                    }
                }
                if (!isexist) //不存在程序包文件
                {
                    return new TreatmentResult(false, "不存在程序包升级，升级失败!");
                }
                Log.SystemLogCtrl.Info($"VX升级，存在程序包开始升级");
                //获取对比文件
                using (FileStream fs = new FileStream(strPackage, FileMode.Open))
                {
                    // The header has two layouts. For IsBigHttp models the 4-byte length sits at
                    // offset 4 and plain text follows. For other models the length sits at offset
                    // 0 and Base64 text follows.
                    if (CustomTransform.IsBigHttp(modelId))
                    {
                        int startIndex = 4; //开始的位置
                        int getNum = 4;
                        byte[] byteArray = new byte[getNum];
                        fs.Seek(startIndex, SeekOrigin.Begin);
                        fs.Read(byteArray, 0, getNum);
                        // BitConverter reads in machine byte order; on a little-endian machine the
                        // bytes 10 00 00 00 give 16.
                        int dataLength = BitConverter.ToInt32(byteArray, 0);
                        Log.SystemLogCtrl.Info($"数据长度:{dataLength}");
                        // The length must not be negative and must fit in the bytes left after
                        // position 8; for a 100-byte file, at most 92.
                        if (dataLength < 0 || dataLength > fs.Length - fs.Position)
                        {
                            return new TreatmentResult(false, "Image文件不匹配，升级失败!");
                        }
                        byte[] data = new byte[dataLength];
                        fs.Read(data, 0, dataLength);
                        str = System.Text.Encoding.Default.GetString(data);
                        Log.SystemLogCtrl.Info($"数据:{str}");
                    }
                    else
                    {
                        byte[] temp = new byte[4];
                        fs.Read(temp, 0, 4);
                        int length = BitConverter.ToInt32(temp, 0);
                        Log.SystemLogCtrl.Info($"数据长度:{length}");
                        // The position is 4 here, so a 100-byte file allows a length of at most
                        // 96.
                        if (length < 0 || length > fs.Length - fs.Position)
                        {
                            return new TreatmentResult(false, "Image文件不匹配，升级失败!");
                        }
                        byte[] data = new byte[length];
                        fs.Read(data, 0, length);
                        //解密方法
                        var jiemi = Convert.FromBase64String(System.Text.Encoding.Default.GetString(data));
                        str = System.Text.Encoding.Default.GetString(jiemi);
                        Log.SystemLogCtrl.Info($"数据:{str}");
                    }
                }
                // The descriptor is written next to the package, so "pkg.img" becomes "pkg.json",
                // and that file is later passed to UpdateVX1000 as the compare file.
                strCompare = strPackage.Replace(".img", "") + ".json";
                File.WriteAllText(strCompare, str);
                //判断配置文件
                if (CustomTransform.IsBigHttp(modelId))
                {
                    // For IsBigHttp models, a single object's modelID must equal the device model
                    // exactly.
                    var model = JsonConvert.DeserializeObject<CompareRootJZ>(File.ReadAllText(strCompare));
                    if (model.modelID != modelId)
                    {
                        return new TreatmentResult(false, "Image文件不匹配，升级失败!");
                    }
                }
                else
                {
                    // For other models the descriptor is a list, and it passes if any entry's
                    // deviceId equals the device model.
                    var model = JsonConvert.DeserializeObject<List<CompareRoot>>(File.ReadAllText(strCompare));
                    if (!model.Exists(r => r.deviceId == modelId))
                    {
                        return new TreatmentResult(false, "Image文件不匹配，升级失败!");
                    }
                }
                // The update runs on a task while this thread waits on _vxEvent, which only
                // Up_updateRate sets.
                Task.Factory.StartNew(() =>
                {
                    var update = new UpdateVX1000();
                    update.updateRate += Up_updateRate;
                    update.Update(ip, strPackage, strCompare, modelId);
                });
                _vxEvent.WaitOne();
                // _vxSuccessful was set by Up_updateRate just before it signalled.
                if (!_vxSuccessful)
                {
                    //显示升级异常提醒
                    return new TreatmentResult(false, "升级失败，详细见日志信息");
                }
                return new TreatmentResult(true, "");
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error($"XcenterUpdate >> UpgrageVideoControl >> 升级异常 " + ex.Message);
                return new TreatmentResult(false, "VX系列升级出现异常！");
            }
        }

        /// <summary>
        /// Values from 0 up to but not including 100 count as progress and return without
        /// signalling. A value of exactly 100 is success. The values 255, 254 and 253 map to their
        /// own labels, and any other value becomes UpdateFailed. Every value outside the progress
        /// range sets _vxEvent, so 50.5 returns while 101 fails with UpdateFailed.
        /// </summary>
        private void Up_updateRate(float obj)
        {
            Log.SystemLogCtrl.Info("VX升级进度:" + obj.ToString());
            var str = string.Empty;
            if (obj < 100f && obj >= 0f)
            {
                //正在升级中
                return;
            }
            if (obj == 100f)
            {
                _vxSuccessful = true;
                //升级成功
                _vxEvent.Set();
            }
            else if (obj == 255f)
            {
                str = "VX1000Update255";
            }
            else if (obj == 254f)
            {
                str = "VX1000Update254";
            }
            else if (obj == 253f)
            {
                str = "VX1000Update253";
            }
            else
            {
                str = "UpdateFailed";
            }
            // str is non-empty on every branch except 100, so this block runs for all failure
            // values.
            if (!string.IsNullOrEmpty(str))
            {
                Log.SystemLogCtrl.Error("VX升级失败:" + str);
                _vxSuccessful = false;
                _vxEvent.Set();
            }

        }

        /// <summary>
        /// Checks the device model against TuDevice.ini, connects SystemConnecter to the first
        /// sender SN at the port's host on PROT16603, and then runs Update700Pro on the caller's
        /// thread.
        /// </summary>
        private TreatmentResult UpdateTcpTu()
        {
            try
            {
                var configPath = Path.Combine(Application.StartupPath, @"Config\TuDevice.ini");
                var modelId = ServerBaseProxy.EquipmentTable[_portName].ModuleID;
                var nSCardType = CustomTransform.ModelIdToNSCarType(modelId);
                // Read from the same equipment entry as modelId; a port missing from the table
                // throws, and the catch below turns that into a failure.
                var senderSN = ServerBaseProxy.EquipmentTable[_portName].FirstSenderSN;
                if (!File.Exists(configPath))
                {
                    return new TreatmentResult(false, "700pro升级失败，TuDevice配置文件不存在！");
                }
                //获取视频配置文件解析
                Dictionary<int, string> controlInfoTbl = CommonMethod.ParseVideoControlConfig(configPath);
                if (controlInfoTbl == null || controlInfoTbl.Count == 0)
                {
                    //升级结束
                    return new TreatmentResult(false, "700Pro升级，升级异常，未找到视频配置文件或配置文件无效！");
                }
                if (!controlInfoTbl.ContainsKey(modelId))
                {
                    return new TreatmentResult(false, "非mctrl700Pro系列:modelId:" + modelId.ToString() + "nSCardType:" + nSCardType.ToString());
                }
                var system = new SystemConnecter();
                // Split keeps the text before the first colon, and a name with no colon is used
                // whole.
                system.Connect(senderSN, _portName.Split(':')[0], PROT16603);
                // Receives _portName in two argument positions and a new Form instance as its last
                // argument.
                var updateProgramForm = new Update700Pro(ServerBaseProxy, _portName, LoadProgramsForm.InfoTable, _filePath, _portName, new Form());
                var result = updateProgramForm.UpdateStart(modelId, senderSN, out string strError, false);
                SystemLogCtrl.Error(string.Format("mctrl700Pro升级结果:{0} - 版本 {1}", result, updateProgramForm.IsConsistentVersion));
                // Only UpdateSucceed counts as success; the version consistency flag is logged but
                // does not change the result.
                if (result == Update700Pro.ErrorCode.UpdateSucceed)
                {
                    if (updateProgramForm.IsConsistentVersion)
                    {
                        SystemLogCtrl.Error("升级成功，版本一样");
                    }
                    else
                    {
                        SystemLogCtrl.Error("升级成功，版本不一样");
                    }
                    return new TreatmentResult(true, "");
                }
                // The error text filled in by UpdateStart becomes the failure message.
                return new TreatmentResult(false, strError);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("mctrl700Pro升级，升级异常" + ex);
                return new TreatmentResult(false, "mctrl700Pro升级异常");
            }
        }

        /// <summary>
        /// Generic hardware path: the step processor runs on the thread pool and reports through
        /// HardwareUpdateResultCallBack, which sets _otherEvent, so this wait ends on a final,
        /// non-progress result or on an exception thrown on the pool thread (a failure).
        /// </summary>
        private TreatmentResult UpdateOther()
        {
            HardwareUpdateProcessorStep updateStep = new HardwareUpdateProcessorStep();
            // Both selection handlers return true straight away, so the step processor asks for no
            // user choice.
            updateStep.SelectDeviceAddrEvent += new HardwareCommonUpdateSelectDeviceAddrEventHandler(SelectDeviceAddrEvent);
            updateStep.SelectPortEvent += new HardwareFromScratchUpdateSelectPortEventHandler(FromScratchUpdateSelectPortEvent);
            HWUpdateProcessorParam param = new HWUpdateProcessorParam();
            param.PackPath = _filePath;
            param.PortName = _portName;
            param.ServerProxy = ServerBaseProxy;
            // The update is given no list in UnSendFileList.
            param.UnSendFileList = null;
            // Clears any signal left over from an earlier run, so the wait below waits for this
            // run's result.
            _otherEvent.Reset();
            ThreadPool.QueueUserWorkItem(s =>
            {
                try
                {
                    updateStep.StartUpdateStep(param, HardwareUpdateResultCallBack);
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error("XcenterUpdate >> UpdateOther >> 升级异常 " + ex.Message);
                    _vxSuccessful = false;
                    _otherEvent.Set();
                }
            });
            // Blocks until HardwareUpdateResultCallBack or the catch above sets the event.
            _otherEvent.WaitOne();
            if (!_vxSuccessful)
            {
                //显示升级异常提醒
                return new TreatmentResult(false, "升级失败，详细见错误日志！");
            }
            return new TreatmentResult(true, "");
        }
        /// <summary>
        /// Results that IsProcesMark treats as progress return without signalling. Any other result
        /// is final: it sets _vxSuccessful, may restore factory data, deletes the temporary
        /// directory and then releases the waiting caller.
        /// </summary>
        private void HardwareUpdateResultCallBack(StepResultBase ResultBase)
        {
            StepResultType result = ResultBase.StepResultType;
            if (IsProcesMark(result))
            {
                return;
            }
            if (result == StepResultType.UPDATE_SUCCESS)
            {
                _vxSuccessful = true;
            }
            else
            {
                SystemLogCtrl.Error($"XcenterUpdate >> UpdateOther >> 升级失败:[{result.ToString()}]");
                _vxSuccessful = false;
            }
            // Only after success, and only while the port is still in the table, the listed card
            // types get a restore-factory command.
            if (_vxSuccessful && ServerBaseProxy.EquipmentTable.ContainsKey(_portName))
            {
                var modelId = ServerBaseProxy.EquipmentTable[_portName].ModuleID;
                var cardType = CustomTransform.ModelIdToNSCarType(modelId);
                if (cardType == NSCardType.MCTRL_PRO || cardType == NSCardType.MSD_300 || cardType == NSCardType.MSD_300A ||
                    cardType == NSCardType.MSD_LITE || cardType == NSCardType.MCTRL_660PRO)
                {
                    SendRestoreFactoryData(_portName);
                    SystemLogCtrl.Info("Restore Factory");
                    // The event is set only after this 20-second sleep, so the caller in
                    // UpdateOther waits that much longer.
                    Thread.Sleep(20000);//发送并打印
                }
            }
            // The temporary hardware directory is deleted after success and after failure alike,
            // before the caller is released.
            HardwareFileHandle.DeleteHardwareTampDirectory();
            _otherEvent.Set();
        }

        /// <summary>
        /// 判断是不是处理过程阶段
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private static bool IsProcesMark(StepResultType result)
        {
            // Only these in-progress states return true; UPDATE_SUCCESS and every other value
            // count as final.
            switch (result)
            {
                case StepResultType.UPDATE_CHECKING:
                case StepResultType.UPDATE_SENDING:
                case StepResultType.UPDATE_WAITING_REBOOT:
                case StepResultType.UPDATE_WAITING_RESET_PARAM:
                case StepResultType.UPDATE_CHECK_FLASH_STATUS:
                case StepResultType.UPDATE_CHECK_CPUSN_STATUS:
                case StepResultType.UPDATE_CHECK_DECODEIC_FAILED_STATUS:
                case StepResultType.UPDATE_CHECK_DECODEIC_WRITE_STATUS:
                    return true;
            }
            return false;
        }

        private void SendRestoreFactoryData(string portName)
        {
            Byte[] buffer = { 0x01 };
            // Sends to the sender broadcast address, port index 0 and scan board index 0, with a
            // one-byte payload of 0x01, using the simple-command timeout and the
            // TIMEOUT_MULTIPLE_TWO multiplier.
            global::LCT.DataManager.TGDataManager.MarsDataSend.SendCommandBySender(ServerBaseProxy, new global::LCT.Utils.Models.ScanBoardPositionNew() { SelectedPortName = portName, SenderIndex = (int)global::LCT.DataManager.TGDataManager.SendSystemAddress.SENDER_BROADCAST_ADDRESS, PortIndex = 0, ScanBdIndex = 0 }, 0x1000002, "RestoreFactory", buffer, global::LCT.DataManager.TGDataManager.SendTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, global::LCT.DataManager.TGDataManager.SendTimeOutMulyiple.TIMEOUT_MULTIPLE_TWO);
        }
        /// <summary>
        /// Accepts every device address selection prompt.
        /// </summary>
        private bool SelectDeviceAddrEvent(object sender, SelectIndexEventArgs args)
        {
            return true;
        }

        /// <summary>
        /// Accepts every from-scratch port selection prompt.
        /// </summary>
        private bool FromScratchUpdateSelectPortEvent(object sender, SelectPortEventArgs Args)
        {
            return true;
        }

        /// <summary>
        /// Fails when MatchingChipProgramPath fails. For a chip program, it appends
        /// MatchingChipPath, or uses that path alone when IsAllMatchingPath is set, and the result
        /// must be an existing directory. For example, "pkg" plus "\sub" gives "pkg\sub". For a
        /// package that is not a chip program, the path is left as it is and the method returns
        /// true.
        /// </summary>
        private bool GetScanBdPath(ref string applyFilePath, out List<HWFileInfo> fileInfoList)
        {
            if (MatchingChipModel.MatchingChipProgramPath(applyFilePath, out fileInfoList))
            {
                if (MatchingChipModel.IsMatchingChipProgram)
                {
                    applyFilePath = applyFilePath + MatchingChipModel.MatchingChipPath;
                    if (MatchingChipModel.IsAllMatchingPath)
                    {
                        applyFilePath = MatchingChipModel.MatchingChipPath;
                    }
                    if (!Directory.Exists(applyFilePath))
                    {
                        SystemLogCtrl.Error("XcenterUpdate >> GetScanBdPath >> 获取路径失败 ");
                        return false;
                    }
                }
                return true;
            }
            SystemLogCtrl.Error("XcenterUpdate >> GetScanBdPath >> 获取路径失败[MatchingChipProgramPath] ");
            return false;
        }
    }
    #endregion
}
