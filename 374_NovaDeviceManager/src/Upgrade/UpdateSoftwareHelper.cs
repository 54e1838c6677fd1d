/*
 * Drives a firmware update of the stored equipment and checks the firmware versions on it, all
 * through one shared instance. SetEquips has to be called first, because the burn path, the
 * version checks and the command sender all read the stored equipment list, mostly its first
 * entry. BurnningHwdPrograms builds the step parameters and a target address, registers the result
 * handlers and starts the update step on a thread-pool thread. Progress and outcome then come back
 * through HardwareUpdateResultCallBack, which routes each result type to a handler that reports
 * text, reports the outcome or clears IsUpdating. The version checks parse the package's
 * configuration file, filter or reorder its file entries by the extension type read from the
 * device, read back a 256-byte block per file, compare four version bytes and append one line per
 * file to the caller's text.
 */
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Device;
using SyveTra.GigabitSystem.Device.Property;
using DeviceTypes = SyveTra.GigabitSystem.Common.DeviceTypes;
using SyveTra.GigabitSystem.HardwareUpdate;
using SyveTra.Message.Client;
using BRARARIO.MarsProxy.Mars;
using ProtocalLibComomon;
using ScanBoardAccessor;
using BRARARIO.ControllerMode.Equipment;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Nova.DeviceManager.Upgrade
{
    public class UpdateSoftwareHelper
    {
        /// <summary>
        /// Port name saved by BurnningHwdPrograms and handed back by SelectDeviceAddrEvent when the
        /// update step asks for a device address.
        /// </summary>
        private string portName;
        /// <summary>
        /// Set by SetEquips. Equips[0] supplies the address, port name and read target for burning
        /// and version checks, while SendFileType sends to the whole list.
        /// </summary>
        private List<AbstractEquipment> Equips = new List<AbstractEquipment>();
        /// <summary>
        /// When true, BurnningHwdPrograms targets the address values that Step_Going displays as
        /// all devices, and SendFileType passes the flag on to SendData.
        /// </summary>
        private bool isBoardCast = false;
        private bool isPublic = false;
        /// <summary>
        /// The constructor is private, so the equipment list, port names, handler table and
        /// IsUpdating are shared by every caller of this instance.
        /// </summary>
        public static readonly UpdateSoftwareHelper Instance = new UpdateSoftwareHelper();

        /// <summary>
        /// Command names looked up in each file entry's CommandConfig. The file-type command is
        /// sent before reading files whose address does not increase, and the file-data entry
        /// supplies the address and timeout for the version read.
        /// </summary>
        private readonly string COMMAND_FILE_TYPE = "SendSenderFileType";
        private readonly string COMMAND_FILE_DATA = "SendFileData";
        /// <summary>
        /// Maps each step result type to its handler. InitFucRes rebuilds it before every burn and
        /// HardwareUpdateResultCallBack dispatches through it.
        /// </summary>
        private Dictionary<StepResultType, HardwareUpdateCompeletCallBack> _updateSateFuncMapping = new Dictionary<StepResultType, HardwareUpdateCompeletCallBack>();

        #region 升级流程原状态打印
        /// <summary>
        /// Labels used only by Step_Going to build the progress line.
        /// </summary>
        private readonly string CURRUNTPROGRESS_STR = "当前更新进度:";
        private readonly string DEVICEINDEX_STR = "当前设备序号:";
        private readonly string ALLDEVICE_STR = "所有设备";
        private readonly string SENDERINDEX_STR = "发送卡:";
        private readonly string PORTINDEX_STR = "网口:";
        private readonly string SCANNERINDEX_STR = "接收卡:";
        #endregion

        /// <summary>
        /// Port handed to the update step by UpdateStep_SelectPortEvent. It keeps this default
        /// until BurnningHwdPrograms overwrites it.
        /// </summary>
        private string SelectPortName = "COM3";

        /// <summary>
        /// 禁止外部创建
        /// </summary>
        private UpdateSoftwareHelper() { }

        #region 属性
        /// <summary>
        /// Mars代理
        /// </summary>
        public ILCTProxy LCTProxy { get; set; }
        #endregion

        /// <summary>
        /// Receives progress and status text during burning. Every use is null-conditional, so
        /// leaving it unset just drops the messages.
        /// </summary>
        public Action<string> UpdateProcessMsg_Action { get; set; }

        /// <summary>
        /// Receives error text from the version checks and from command parsing.
        /// </summary>
        public Action<string> VerifyVersionMsg_Action { get; set; }

        /// <summary>
        /// Receives the final outcome of a burn: true only from Step_Complete, and false from the
        /// failure handlers or from an exception raised while starting.
        /// </summary>
        public Action<bool> UpdateResult_Action { get; set; }

        /// <summary>
        /// Stores the caller's list reference rather than a copy, so later changes to that list are
        /// seen here. It must hold at least one entry before burning or checking, since Equips[0]
        /// is read.
        /// </summary>
        public void SetEquips(List<AbstractEquipment> equipments, bool isPublic = false, bool isBoardcast = false)
        {
            Equips = equipments;
            this.isPublic = isPublic;
            this.isBoardCast = isBoardcast;
        }

        /// <summary>
        /// 在指定目录中查找符合指定控制箱类型的添加最长路径。
        /// </summary>
        /// <param name="targetPath">指定目录</param>
        /// <param name="equipmentName">控制箱类型</param>
        /// <returns>指定路径+控制箱</returns>
        public string UpdatePackPathCombin(string targetPath, string equipmentName)
        {
            try
            {
                string returnPath = string.Empty;
                // dlist starts with the immediate subdirectories, and acts is a second listing of
                // the same level. Each level-one folder's own subdirectories are appended, so the
                // search covers two levels, with level-one folders checked first.
                var dlist = Directory.GetDirectories(targetPath).ToList();
                var acts = Directory.GetDirectories(targetPath).ToList();
                foreach (var act in acts)
                {
                    var ds = Directory.GetDirectories(act).ToList();
                    if(ds!=null && ds.Count > 0)
                    {
                        dlist.AddRange(ds);
                    }
                }
                foreach (var subDirectory in dlist)
                {
                    // The match is an ordinal, case-sensitive substring test on the full path. A
                    // targetPath that itself contains equipmentName therefore matches its first
                    // subfolder holding the configuration file, and the first hit wins.
                    if (subDirectory.Contains(equipmentName)
                        && File.Exists(string.Format(@"{0}\{1}", subDirectory, ApplicationConstants.CONFIG_FILENAME)))
                    {
                        returnPath = subDirectory;
                        break;
                    }
                }
                return returnPath;
            }
            catch (Exception)
            {
                // A missing or unreadable targetPath, or any other exception while listing, yields
                // the same empty string as finding no match.
                return string.Empty;
            }
        }


        /// <summary>
        /// 烧录硬件程序
        /// </summary>
        /// <param name="updatePackPath">更新包所在目录</param>
        /// <param name="curPortName">串口名称</param>
        /// <param name="curSubCarTable">子框伽玛数据</param>
        /// <param name="proxy">代理</param>
        /// <param name="isFromNoDevice">是否来自无设备界面</param>
        /// <param name="UnSendFileList">过滤掉的文件列表</param>
        public void BurnningHwdPrograms(string updatePackPath, string curPortName,
            Dictionary<int, List<SubCarInfo>> curSubCarTable, LCTServerMessageProxy proxy, bool isFromNoDevice = false,List<string> UnSendFileList =null)
        {
            try
            {
                // Rebuilds the result-handler table first, so results from this run are routed
                // even when the helper was used before.
                InitFucRes();
                // A new step object is created per call, so the event subscriptions below do not
                // pile up across runs.
                HardwareUpdateProcessorStep updateStep = new HardwareUpdateProcessorStep();

                HWUpdateProcessorParam HWParam = new HWUpdateProcessorParam()
                {
                    UnSendFileList = UnSendFileList,
                    PackPath = updatePackPath,
                    PortName = curPortName,
                    ServerProxy = proxy
                };

                ScannerInfo addr = new ScannerInfo();
                // In broadcast mode the port, scan-board and sender addresses get 255, 65535 and
                // 255, the values Step_Going prints as all devices. The port name still comes from
                // the first equipment.
                if(isBoardCast)
                {
                    addr.IsBroadcast = false;
                    addr.PortAddr = 255;
                    addr.PortName = Equips[0].IpAddress;
                    addr.ScanBoardAddr = 65535;
                    addr.SenderAddr = 255;
                }
                else
                {
                    // For a single target, the port and scan-board addresses come from the first
                    // equipment's OutputId and Index, cast to byte and ushort, with sender address
                    // 0.
                    addr.IsBroadcast = false;
                    addr.PortAddr = (byte)Equips[0].OutputId;
                    addr.PortName = Equips[0].IpAddress;
                    addr.ScanBoardAddr = (ushort)Equips[0].Index;
                    addr.SenderAddr = 0;
                }
                // SelectPortName receives curPortName, so the port-selection handler returns the
                // port requested by this call.
                SelectPortName = curPortName;
                // Set before the work is queued, so callers polling IsUpdating see the run as
                // active at once. Only the step result handlers clear it again.
                IsUpdating = true;
                portName = curPortName;
                updateStep.SelectPortEvent += UpdateStep_SelectPortEvent;
                updateStep.SelectDeviceAddrEvent += SelectDeviceAddrEvent;
                // Runs the step on a thread-pool thread and returns immediately. Results arrive
                // later through HardwareUpdateResultCallBack on whatever thread the step uses, and
                // exceptions thrown there are not caught by this try.
                ThreadPool.QueueUserWorkItem(s =>
                {
                    updateStep.StartUpdateStep(HWParam, HardwareUpdateResultCallBack, addr);
                });
            }
            catch (Exception ex)
            {
                // Reached when preparation throws, for example at Equips[0] on an empty list. The
                // failure is reported through both callbacks.
                UpdateProcessMsg_Action?.Invoke("更新失败：" + ex.Message);
                UpdateResult_Action?.Invoke(false);
            }
        }

        /// <summary>
        /// Answers the step's port request: it blocks the calling thread for five seconds, then
        /// supplies SelectPortName and returns true to accept.
        /// </summary>
        private bool UpdateStep_SelectPortEvent(object sender, SelectPortEventArgs args)
        {
            Thread.Sleep(5000);
            args.PortName = SelectPortName;
            return true;
        }

        /// <summary>
        /// 注册结果回调
        /// </summary>
        private void InitFucRes()
        {
            // Clear is needed because Dictionary.Add throws on a key that is already present, and
            // the singleton runs this on every burn.
            _updateSateFuncMapping.Clear();
            _updateSateFuncMapping.Add(StepResultType.ParseFileError, Step_ParseFileError);
            _updateSateFuncMapping.Add(StepResultType.NoFile, Step_NoFile);
            _updateSateFuncMapping.Add(StepResultType.DecryptError, Step_DecryptError);
            _updateSateFuncMapping.Add(StepResultType.HaveNoneEquipment, Step_HaveNoneEquipment);
            _updateSateFuncMapping.Add(StepResultType.CreateStepError, Step_CreateStepError);
            _updateSateFuncMapping.Add(StepResultType.ServerEixt, Step_ServerEixt);
            _updateSateFuncMapping.Add(StepResultType.PortConfilError, Step_PortConfilError);
            _updateSateFuncMapping.Add(StepResultType.MatchingSenderModuleIDError, Step_MatchingSenderModuleIDError);
            _updateSateFuncMapping.Add(StepResultType.BeginMatch, Step_BeginMatch);
            _updateSateFuncMapping.Add(StepResultType.Mismatching, Step_Mismatching);
            _updateSateFuncMapping.Add(StepResultType.TurnToStartUpdate, Step_TurnToStartUpdate);
            _updateSateFuncMapping.Add(StepResultType.StartUpdate, Step_StartUpdate);
            _updateSateFuncMapping.Add(StepResultType.Fail, Step_Fail);
            _updateSateFuncMapping.Add(StepResultType.Complete, Step_Complete);
            _updateSateFuncMapping.Add(StepResultType.CompleteEx, Step_CompleteEx);
            _updateSateFuncMapping.Add(StepResultType.Going, Step_Going);
            _updateSateFuncMapping.Add(StepResultType.BeginDeviceReload, Step_BeginDeviceReload);
            _updateSateFuncMapping.Add(StepResultType.BeginDeviceSave, Step_BeginDeviceSave);
            _updateSateFuncMapping.Add(StepResultType.BeginDeviceRestart, Step_BeginDeviceRestart);
            _updateSateFuncMapping.Add(StepResultType.BeginSoftwareHandshake,Step_BeginSoftwareHandshake);
        }
        /// <summary>
        /// Result types with no entry in the table are ignored without any message.
        /// </summary>
        private void HardwareUpdateResultCallBack(StepResultBase ResultBase)
        {
            StepResultType curStateType = ResultBase.StepResultType;
            if (_updateSateFuncMapping.ContainsKey(curStateType))
            {
                _updateSateFuncMapping[curStateType]?.Invoke(ResultBase);
            }
        }

        /// <summary>
        /// Each handler below either only sends a status line or ends the run by clearing
        /// IsUpdating. Most of the ending handlers also report the outcome and remove the temporary
        /// hardware directory.
        /// </summary>
        private void Step_BeginSoftwareHandshake(StepResultBase ResultBase)
        {
            UpdateProcessMsg_Action?.Invoke("正在重新连接设备，请稍候...");
        }

        private void Step_BeginDeviceRestart(StepResultBase ResultBase)
        { 
            UpdateProcessMsg_Action?.Invoke("设备正在重启，请稍候...");
        }

        private void Step_BeginDeviceSave(StepResultBase ResultBase)
        {
            UpdateProcessMsg_Action?.Invoke("设备正在固化数据，请稍候...");
        }

        private void Step_BeginDeviceReload(StepResultBase ResultBase)
        {
            UpdateProcessMsg_Action?.Invoke("设备器件正在重新加载，请稍候...");
        }

        private void Step_Going(StepResultBase ResultBase)
        {
            // Going results are read as FileSendStepResult for the percentage and the file
            // counters.
            FileSendStepResult fileTransState = ResultBase as FileSendStepResult;
            StringBuilder sbtmp = new StringBuilder();

            // Convert.ToInt32 rounds the percentage and ToString turns it into text, so the {0:F}
            // format has no number to act on. A value of 45.6 gives "46 %".
            string progorssNumstr = new StringBuilder().AppendFormat("{0:F} %", Convert.ToInt32(fileTransState.SentPercent).ToString()).ToString();
            string deviceIndex = string.Empty;
            // Addresses are shown one-based, and 255 or 65535 as the all-devices label. For
            // example, sender 0, port 1 and scan board 65535 print sender 1, port 2 and all
            // devices. Other device types leave the index empty.
            switch (ResultBase.DeviceTypes)
            {
                case DeviceTypes.Sender:
                    deviceIndex = ResultBase.DeviceAddr.SenderAddr == 255 ? ALLDEVICE_STR : (ResultBase.DeviceAddr.SenderAddr + 1).ToString();
                    break;
                case DeviceTypes.ScannerOrHub:
                    string senderIndex = ResultBase.DeviceAddr.SenderAddr == 255 ? ALLDEVICE_STR : (ResultBase.DeviceAddr.SenderAddr + 1).ToString();
                    string portIndex = ResultBase.DeviceAddr.PortAddr == 255 ? ALLDEVICE_STR : (ResultBase.DeviceAddr.PortAddr + 1).ToString();
                    string scannIndex = ResultBase.DeviceAddr.ScanBoardAddr == 65535 ? ALLDEVICE_STR : (ResultBase.DeviceAddr.ScanBoardAddr + 1).ToString();
                    deviceIndex = new StringBuilder().AppendFormat(SENDERINDEX_STR + "{0}  " + PORTINDEX_STR + "{1}  " + SCANNERINDEX_STR + "{2}", senderIndex, portIndex, scannIndex).ToString();
                    break;
            }
            // With 46 %, file 2 of 5 and sender 0, the line reads: progress label, "46 % (2/5)",
            // device label, then "1".
            sbtmp.AppendFormat(CURRUNTPROGRESS_STR + "{0} ({1}/{2}) {3}{4}", progorssNumstr, fileTransState.CurrntFileIndex, fileTransState.FileCount, DEVICEINDEX_STR, deviceIndex);
            UpdateProcessMsg_Action?.Invoke(sbtmp.ToString());
        }

        private void Step_CompleteEx(StepResultBase ResultBase)
        {
            // Only ends the run. It sends no message and no result callback, and it keeps the
            // temporary directory.
            IsUpdating = false;
        }

        /// <summary>
        /// The true result is reported before IsUpdating is cleared, so a listener on
        /// UpdateResult_Action still sees IsUpdating as true.
        /// </summary>
        private void Step_Complete(StepResultBase ResultBase)
        {
            UpdateProcessMsg_Action?.Invoke("更新已经完成...");
            UpdateResult_Action?.Invoke(true);
            IsUpdating = false;
            HardwareFileHandle.DeleteHardwareTampDirectory();
        }

        /// <summary>
        /// Here IsUpdating is cleared before the false result is sent, the reverse of the order in
        /// Step_Complete.
        /// </summary>
        private void Step_Fail(StepResultBase ResultBase)
        {
            UpdateProcessMsg_Action?.Invoke("更新失败");
            IsUpdating = false;
            UpdateResult_Action?.Invoke(false);
            HardwareFileHandle.DeleteHardwareTampDirectory();
        }

        private void Step_StartUpdate(StepResultBase ResultBase)
        {
            UpdateProcessMsg_Action?.Invoke("开始更新");
        }

        private void Step_TurnToStartUpdate(StepResultBase ResultBase)
        {
            UpdateProcessMsg_Action?.Invoke("开始转向更新程序流程");
        }

        private void Step_Mismatching(StepResultBase ResultBase)
        {
            UpdateProcessMsg_Action?.Invoke("设备ID不匹配");
            IsUpdating = false;
            UpdateResult_Action?.Invoke(false);
            HardwareFileHandle.DeleteHardwareTampDirectory();
        }

        private void Step_BeginMatch(StepResultBase ResultBase)
        {
            UpdateProcessMsg_Action?.Invoke("开始进行设备ID的匹配");
        }

        private void Step_MatchingSenderModuleIDError(StepResultBase ResultBase)
        {
            UpdateProcessMsg_Action?.Invoke("程序包配置文件ID与设备ID不匹配");
            UpdateResult_Action?.Invoke(false);
            IsUpdating = false;
            HardwareFileHandle.DeleteHardwareTampDirectory();
        }

        private void Step_PortConfilError(StepResultBase ResultBase)
        {
            UpdateProcessMsg_Action?.Invoke("串口配置出错");
            UpdateResult_Action?.Invoke(false);
            IsUpdating = false;
            HardwareFileHandle.DeleteHardwareTampDirectory();
        }
        private void Step_ServerEixt(StepResultBase ResultBase)
        {
            UpdateProcessMsg_Action?.Invoke(" LCT服务未正确启动或已经退出，无法执行此操作");
            UpdateResult_Action?.Invoke(false);
            IsUpdating = false;
            HardwareFileHandle.DeleteHardwareTampDirectory();
        }

        private void Step_CreateStepError(StepResultBase ResultBase)
        {
            UpdateProcessMsg_Action?.Invoke("创建更新流程失败");
            UpdateResult_Action?.Invoke(false);
            IsUpdating = false;
            HardwareFileHandle.DeleteHardwareTampDirectory();
        }

        private void Step_HaveNoneEquipment(StepResultBase ResultBase)
        {
            UpdateProcessMsg_Action?.Invoke("无连接设备");
            UpdateResult_Action?.Invoke(false);
            IsUpdating = false;
            HardwareFileHandle.DeleteHardwareTampDirectory();
        }

        private void Step_DecryptError(StepResultBase ResultBase)
        {
            UpdateProcessMsg_Action?.Invoke("解析文件失败");
            UpdateResult_Action?.Invoke(false);
            IsUpdating = false;
            HardwareFileHandle.DeleteHardwareTampDirectory();
        }

        /// <summary>
        /// Ends the run with false but does not delete the temporary hardware directory, unlike the
        /// other failure handlers.
        /// </summary>
        private void Step_NoFile(StepResultBase ResultBase)
        {
            UpdateProcessMsg_Action?.Invoke("找不到程序包,请确认程序包文件是否已经添加到指定目录！");
            UpdateResult_Action?.Invoke(false);
            IsUpdating = false;
        }

        private void Step_ParseFileError(StepResultBase ResultBase)
        {
            UpdateProcessMsg_Action?.Invoke("解析文件失败");
            UpdateResult_Action?.Invoke(false);
            IsUpdating = false;
            HardwareFileHandle.DeleteHardwareTampDirectory();
        }

        /// <summary>
        /// 是否正在更新
        /// </summary>
        public bool IsUpdating { get; private set; }

        /// <summary>
        /// Answers the step's device-address request with the saved port name and the all-devices
        /// address values, whatever the broadcast flag or Equips hold.
        /// </summary>
        private bool SelectDeviceAddrEvent(object sender, SelectIndexEventArgs deviceAddr)
        {
            deviceAddr.ScannerInfo.PortName = portName;
            deviceAddr.ScannerInfo.PortAddr = 255;
            deviceAddr.ScannerInfo.SenderAddr = 255;
            deviceAddr.ScannerInfo.ScanBoardAddr = 65535;
            return true;
        }

        /// <summary>
        /// Works on the first equipment, so SetEquips must have run with a non-empty list. It
        /// returns false only when the configuration file is missing or cannot be parsed. Otherwise
        /// it returns true even if every file check failed, and the per-file outcomes go into mm.
        /// </summary>
        public bool CheckFileVersion(string path, LCTServerMessageProxy proxy, ref string mm)
        {
            // Joins the folder and file name with a backslash, the same layout
            // UpdatePackPathCombin checks for.
            string packXmlPath = string.Format(@"{0}\{1}", path, ApplicationConstants.CONFIG_FILENAME);
            
            if (String.IsNullOrEmpty(packXmlPath) || !File.Exists(packXmlPath))
            {
                VerifyVersionMsg_Action?.Invoke("文件不存在");
                return false;
            }

            // Fills package from the XML file. FileConfigInfoList then drives both the filtering
            // and the per-file loop below.
            DataPackage package = new DataPackage();
            if (!HardwareFileHandle.ParamDeSerializedXmlFromFile(packXmlPath, ref package))
            {
                VerifyVersionMsg_Action?.Invoke("解析配置失败.");
                return false;
            }
            int result = -1;
            // If the extension type cannot be read, the file list is used unfiltered and in file
            // order. A type above 255 also leaves the list untouched.
            if (GetExtendVersion(Equips[0].IpAddress, proxy, out result))
            {
                // Below 255 the list is filtered. Types 0 and 3 keep only entries with ExtendNum 0
                // or 3, and any other type t keeps ExtendNum 0 or t, so for t = 2 the entries with
                // ExtendNum 3 are dropped.
                if (result < 255)
                {
                    // 只向匹配扩展槽发送匹配文件
                    if (result == 0 || result == 3)
                    {
                        package.FileConfigInfoList.RemoveAll(s =>
                            s.ExtendNum != 0 && s.ExtendNum != 3);
                    }
                    else
                    {
                        package.FileConfigInfoList.RemoveAll(s => s.ExtendNum != 0 && s.ExtendNum != result);
                    }
                }
                else if (result == 255)
                {
                    // 将扩展版本文件优先级提高
                    package.FileConfigInfoList.Sort((a, b) =>
                    {
                        // This comparer moves entries with ExtendNum 3 that are MCU files toward
                        // the front, and List.Sort gives no guarantee about the final order of the
                        // other entries.
                        bool pa = a.ExtendNum == 3 && a.IsMCUFile;
                        bool pb = b.ExtendNum == 3 && b.IsMCUFile;
                        return pb.CompareTo(pa);
                    });
                }
            }

            List<FileConfigInfo> fileCfgList = package.FileConfigInfoList;
            //**根据最大文件名获取文件名长度***
            int max = (from x in fileCfgList select x.FileName.Trim().Length).DefaultIfEmpty(0).Max();
            // num is the longest file name measured in 8-character tab stops, rounded up. A
            // 20-character longest name gives num = 3.
            double num = Math.Ceiling(max / 8.0);
            for (int i = 0; i < fileCfgList.Count; i++)
            {
                FileConfigInfo item = fileCfgList[i];
                PackConfig commandData = null;

                // Files flagged IsFileAddrNoIncrease first need the file-type command sent. If the
                // command is missing or fails, an error is reported and the file gets no line in
                // mm.
                if (item.IsFileAddrNoIncrease)
                {
                    var f = item.CommandConfig.Find(s => s.CmdName == COMMAND_FILE_TYPE);
                    if (f == null || !SendFileType(f))
                    {
                        VerifyVersionMsg_Action?.Invoke("发送命令失败。");
                        continue;
                    }
                }

                commandData = item.CommandConfig.Find(s => s.CmdName == COMMAND_FILE_DATA);
                string space = String.Empty;
                // Integer division gives the tab stops a name already fills, so the padding lines
                // up the versions. With num = 3, a 10-character name gets 3 - 1 = 2 tabs, and a
                // 24-character name gets none and then one from the check below.
                for (int j = 0; j < num - (item.FileName.Trim().Length / 8); j++)
                {
                    space += "\t";
                }
                if (String.IsNullOrEmpty(space))
                {
                    space = "\t";
                }

                // A missing file-data command counts as a failed check. The failure line still
                // prints the version taken from the package.
                if (commandData == null || !CheckFileVersion(item.Version, commandData))
                {
                    VerifyVersionMsg_Action?.Invoke("校验版本失败," + commandData?.CmdName);
                    mm = mm + item.FileName.Trim() + space + " " + item?.Version + " "+ "\t失败";
                }
                else
                {
                    mm = mm + item.FileName.Trim() + space + " " + item.Version + " " + "\t成功";
                }
                // Lines are joined with CRLF, with none after the last entry. mm is appended to,
                // so any text already in it stays in front.
                if (i != fileCfgList.Count - 1)
                {
                    mm = mm + "\r\n";
                }
            }
            return true;
        }

        /// <summary>
        /// Same flow as CheckFileVersion, except that for IsFileAddrNoIncrease entries the read
        /// address of the file-data command is overridden before the version read.
        /// </summary>
        public bool CheckFileVersionForMTX4000(string path, LCTServerMessageProxy proxy, ref string mm)
        {
            string packXmlPath = string.Format(@"{0}\{1}", path, ApplicationConstants.CONFIG_FILENAME);

            if (String.IsNullOrEmpty(packXmlPath) || !File.Exists(packXmlPath))
            {
                VerifyVersionMsg_Action?.Invoke("文件不存在");
                return false;
            }

            DataPackage package = new DataPackage();
            if (!HardwareFileHandle.ParamDeSerializedXmlFromFile(packXmlPath, ref package))
            {
                VerifyVersionMsg_Action?.Invoke("解析配置失败.");
                return false;
            }
            int result = -1;
            if (GetExtendVersion(Equips[0].IpAddress, proxy, out result))
            {
                if (result < 255)
                {
                    // 只向匹配扩展槽发送匹配文件
                    if(result == 0 || result == 3)
                    {
                        package.FileConfigInfoList.RemoveAll(s =>
                            s.ExtendNum != 0 && s.ExtendNum != 3);
                    }
                    else
                    {
                        package.FileConfigInfoList.RemoveAll(s => s.ExtendNum != 0 && s.ExtendNum != result);
                    }
                }
                else if (result == 255)
                {
                    // 将扩展版本文件优先级提高
                    package.FileConfigInfoList.Sort((a, b) =>
                    {
                        // Same ordering as in CheckFileVersion: MCU entries with ExtendNum 3
                        // compare as smaller, so they sort ahead of the rest.
                        bool pa = a.ExtendNum == 3 && a.IsMCUFile;
                        bool pb = b.ExtendNum == 3 && b.IsMCUFile;
                        return pb.CompareTo(pa);
                    });
                }
            }
            
            List<FileConfigInfo> fileCfgList = package.FileConfigInfoList;
            //**根据最大文件名获取文件名长度***
            int max = (from x in fileCfgList select x.FileName.Trim().Length).DefaultIfEmpty(0).Max();
            double num = Math.Ceiling(max / 8.0);
            for (int i = 0; i < fileCfgList.Count; i++)
            {
                FileConfigInfo item = fileCfgList[i];
                PackConfig commandData = null;

                if (item.IsFileAddrNoIncrease)
                {
                    var f = item.CommandConfig.Find(s => s.CmdName == COMMAND_FILE_TYPE);
                    if (f == null || !SendFileType(f))
                    {
                        VerifyVersionMsg_Action?.Invoke("发送命令失败。");
                        continue;
                    }
                }
                
                commandData = item.CommandConfig.Find(s => s.CmdName == COMMAND_FILE_DATA);
                string space = String.Empty;
                for (int j = 0; j < num - (item.FileName.Trim().Length / 8); j++)
                {
                    space += "\t";
                }
                if (String.IsNullOrEmpty(space))
                {
                    space = "\t";
                }
                // Sets the address on the deserialized command object. MCU files and other files
                // each get their own fixed address, replacing the one read from the configuration
                // file.
                if (item.IsFileAddrNoIncrease && commandData != null)
                {
                    if (item.IsMCUFile)
                    {
                        commandData.Address = 0x04000000;
                    }
                    else
                    {
                        commandData.Address = 0x04100000;
                    }
                }
                if (commandData == null || !CheckFileVersion(item.Version, commandData))
                {
                    VerifyVersionMsg_Action?.Invoke("校验版本失败," + commandData?.CmdName);
                    mm = mm + item.FileName.Trim() + space + " " + item?.Version + " " + "\t失败";
                }
                else
                {
                    mm = mm + item.FileName.Trim() + space + " " + item.Version + " " + "\t成功";
                }
                if (i != fileCfgList.Count - 1)
                {
                    mm = mm + "\r\n";
                }
            }
            return true;
        }
        /// <summary>
        /// Parses the expected version, then reads 256 bytes from the command's address on the
        /// first equipment, using the command's own timeout and a 30-second overall limit, and
        /// compares the result. A bad version string or a failed read gives false.
        /// </summary>
        private bool CheckFileVersion(string fileVer, PackConfig fileCfg)
        {
            byte[] verByte;
            if (!ParseVer(out verByte, fileVer))
            {
                return false;
            }
            Nova.SampleFrameWork.Utilities.ThreadNewUtils.Delay(500,20);

            PackageReadResult result = ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.ReadData(
                new ThirdGenProtocolLib.PackageRequestV3() { ScanboardAddr = fileCfg.Address, Length = 256, Timeout = fileCfg.TimeOut }, false,
                Equips[0], 30 * 1000);
            if (result.State == PackageResult.SUCCESS)
            {
                return DetectVersion(verByte, result.Data);
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the first four parsed version numbers equal the four bytes read.
        /// Any version parts beyond the fourth are ignored in the comparison.
        /// </summary>
        private bool DetectVersion(byte[] ver, byte[] data)
        {
            // 未读到数据或读到数据太少
            if (data == null || ver == null || ver.Length < 4 || data.Length < ver.Length)
            {
                return false;
            }
            byte[] readVer = new byte[4];
            // The four version bytes are read from offsets 4 to 7 of the reply; a version string
            // with fewer than four parts returns false above, and a reply shorter than eight bytes
            // makes Array.Copy throw.
            Array.Copy(data, 4, readVer, 0, 4);
            for (int i = 0; i < 4; i++)
            {
                if (ver[i] != readVer[i])
                {
                    return false;
                }
            }
            return true;
        }

        private bool ParseVer(out byte[] bytes, string ver)
        {
            bytes = null;
            try
            {
                string[] strs = ver.Split('.');
                bytes = Array.ConvertAll(strs, s => byte.Parse(s));
            }
            catch (Exception)
            {
                return false; ;
            }
            return true;
        }
        /// <summary>
        /// Parses the command bytes from config.Data and sends them to config.Address on every
        /// stored equipment, passing the broadcast flag. It returns true only when SendData reports
        /// SUCCESS.
        /// </summary>
        private bool SendFileType(PackConfig config)
        {
            byte[] command;
            if (!ParseCommand(out command, config.Data))
            {
                return false;
            }
            PackageResult result = ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.SendData(new ThirdGenProtocolLib.PackageRequestV3()  {
                DataThree = command,
                ScanboardAddr = config.Address,
                Timeout = config.TimeOut ,
                AfterTimeout = 500,
            }, false, Equips, isBoardCast, 30 * 1000, false);
            if (result == PackageResult.SUCCESS)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Works like ParseVer but splits on dashes, so "16-0-255" gives {16, 0, 255}. On a parse
        /// failure it also sends the exception text through VerifyVersionMsg_Action.
        /// </summary>
        private bool ParseCommand(out byte[] bytes, string command)
        {
            bytes = null;
            try
            {
                string[] strs = command.Split('-');
                bytes = Array.ConvertAll(strs, s => byte.Parse(s));
            }
            catch (Exception ex)
            {
                VerifyVersionMsg_Action?.Invoke("Parse Command Error：" + ex.ToString());
                return false; ;
            }
            return true;
        }


        #region 4k扩展

        /// <summary>
        /// Asks DeviceHelper for the extension type of the port and blocks for up to 10 seconds
        /// waiting for the callback. type is -1 unless the callback ran in time.
        /// </summary>
        private bool GetExtendVersion(string portName, ILCTServerBaseProxy proxy, out int type)
        {
            int tType = -1;
            AutoResetEvent locker = new AutoResetEvent(false);
            bool res = false;
            DeviceHelper helper = new DeviceHelper(proxy);
            // If the request cannot be started, the event is set at once, so the wait below
            // returns without delay and false is returned.
            if (!helper.GetCurruntPort4KTypes(portName, delegate (object s, TypeResult i)
            {
                tType = i.ExistType;
                res = i.result;
                locker.Set();
            }))
            {
                res = false;
                locker.Set();
            }
            // On a timeout, res and tType keep whatever the callback stored, which is false and -1
            // if it never ran.
            locker.WaitOne(10000);
            type = tType;
            return res;
        }

        #endregion
    }
}
