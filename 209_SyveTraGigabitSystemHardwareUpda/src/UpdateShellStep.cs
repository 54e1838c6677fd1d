/*
 * Entry step that picks one of two update paths for a package folder. A missing or empty path
 * gives Step_NoFile. If the folder has a pack config listing subfolders, each with a config that
 * loads as a DataPackage, ExtendF8UpdateStep runs with the caller's sub-card table. Otherwise
 * HardwareUpdateProcessorStep runs, and its port and device-address selection events are passed on
 * to this class's own events. The chosen step's results go back to the caller unchanged.
 */
using SyveTra.GigabitSystem.Device;
using SyveTra.GigabitSystem.Device.Property;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// CurSubCarTable is keyed by sender address, as ExtendF8UpdateStep reads it, and is needed
    /// only on the package-list path.
    /// </summary>
    public class UpdateShellStepParam
    {
        public string PortName { get; set; }
        public string PackPath { get; set; }
        public List<string> UnSendFileList { get; set; }
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy { get; set; }
        public Dictionary<int, List<SubCarInfo>> CurSubCarTable { get; set; }
    }
    public class UpdateShellStep : UpdateStepBase
    {
        /// <summary>
        /// Both events are invoked without a null check when the processor path asks, so subscribe
        /// to them before starting on that path.
        /// </summary>
        public event HardwareFromScratchUpdateSelectPortEventHandler SelectPortEvent;
        public event HardwareCommonUpdateSelectDeviceAddrEventHandler SelectDeviceAddrEvent;

        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            SystemLogCtrl.Info(string.Format("Date:{0} ### DV - UpdateShellStep", DateTime.Now));

            _compeletCallBackCallBack = callBack;
            if (!(parameter is UpdateShellStepParam))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            IUpdateStep step = null;
            UpdataStepInfo upInfo = new UpdataStepInfo();
            UpdateShellStepParam shellParam = parameter as UpdateShellStepParam;

            #region 发现不存在硬件升级包

            // Checked before anything else, so a missing folder never falls through to the
            // processor path.
            if (string.IsNullOrEmpty(shellParam.PackPath) || !Directory.Exists(shellParam.PackPath))
            {
                NotifyCallback(StepResultType.Step_NoFile);
                return;
            }

            #endregion

            List<DataPackage> configs = null;
            // Any failure in GetExtendDeviceConfigs, including one bad subfolder config, falls
            // back to the processor path and drops the partly filled list.
            if (GetExtendDeviceConfigs(shellParam.PackPath, out configs))
            {
                Dictionary<int, List<SubCarInfo>> curSubCarTable = shellParam.CurSubCarTable;
                // An empty table fails only the package-list path; the processor path never reads
                // it.
                if (null == curSubCarTable
                    || 0 == curSubCarTable.Count)
                {
                    NotifyCallback(StepResultType.Step_Fail);
                    return;
                }

                step = new ExtendF8UpdateStep();
                F8UpdateParam hawParam = new F8UpdateParam();
                hawParam.EquipmentInfo = curSubCarTable;
                hawParam.HardwarePackDir = configs;
                hawParam.ServerProxy = shellParam.ServerProxy;
                hawParam.PortName = shellParam.PortName;

                upInfo.UpdateParam = hawParam;
                upInfo.UpdateStep = step;
            }
            else
            {
                step = new HardwareUpdateProcessorStep();
                (step as HardwareUpdateProcessorStep).SelectDeviceAddrEvent += SelectDeviceAddrEventFunc;
                (step as HardwareUpdateProcessorStep).SelectPortEvent += SelectPortEventFunc;
                HWUpdateProcessorParam hawParam = new HWUpdateProcessorParam();
                hawParam.ServerProxy = shellParam.ServerProxy;
                hawParam.UnSendFileList = shellParam.UnSendFileList;
                hawParam.PortName = shellParam.PortName;
                hawParam.PackPath = shellParam.PackPath;

                upInfo.UpdateParam = hawParam;
                upInfo.UpdateStep = step;
            }

            // Exactly one step runs; this class keeps no queue of its own and only relays the
            // result.
            upInfo.UpdateStep.StartUpdateStep(upInfo.UpdateParam, ResultCallback);
        }

        /// <summary>
        /// Blocks the calling thread until the helper's callback sets the event. If
        /// GetCurruntPortDeviceTable returns false, the event is set here, so the wait returns with
        /// false and a null table.
        /// </summary>
        private bool GetCurruntPortDeviceTable(string portName, ILCTServerBaseProxy server, out Dictionary<int, List<SubCarInfo>> curSubCarTable)
        {
            bool res = false;
            DeviceHelper helper = new DeviceHelper(server);

            AutoResetEvent locker = new AutoResetEvent(false);
            Dictionary<int, List<SubCarInfo>> tamp = null;
            curSubCarTable = null;
            if (!helper.GetCurruntPortDeviceTable(portName,
                (s, info) =>
                {
                    res = info.Result;
                    tamp = info.CurSubCarTable;
                    locker.Set();
                }))
            {
                res = false;
                locker.Set();
            }

            locker.WaitOne();
            curSubCarTable = tamp;
            return res;
        }

        /// <summary>
        /// Reads the list of subfolder names from PACK_CONFIG_FILE and loads each subfolder's
        /// config into a DataPackage, in list order. A missing file, a failed read, an empty list
        /// or any failing subfolder returns false.
        /// </summary>
        private bool GetExtendDeviceConfigs(string packDir, out List<DataPackage> configs)
        {
            configs = null;
            string allConfig = Path.Combine(packDir, HWCommonPath.PACK_CONFIG_FILE);
            if (!File.Exists(allConfig))
            {
                return false;
            }

            List<string> dirPathList = new List<string>();
            if(!HardwareFileHandle.ParamDeSerializedXmlFromFile(allConfig, ref dirPathList)
                || 0 >= dirPathList.Count)
            {
                SystemLogCtrl.Info(string.Format("Is fail to DeSerialized path:{0}", allConfig));
                return false;
            }

            configs = new List<DataPackage>();
            foreach (string item in dirPathList)
            {
                // CONFIG_FILE is appended straight onto the combined folder path with no separator
                // added.
                string configPath = string.Format("{0}{1}", Path.Combine(packDir, item), HWCommonPath.CONFIG_FILE);
                DataPackage dp = new DataPackage();
                if (!HardwareFileHandle.ParamDeSerializedXmlFromFile(configPath, ref dp))
                {
                    SystemLogCtrl.Info(string.Format("Is fail to DeSerialized path:{0}", item));
                    return false;
                }

                configs.Add(dp);
            }
            
            return true;
        }

        private bool SelectPortEventFunc(object sender, SelectPortEventArgs args)
        {
            // Returns the subscriber's answer unchanged.
            return SelectPortEvent.Invoke(sender, args);
        }

        private bool SelectDeviceAddrEventFunc(object sender, SelectIndexEventArgs deviceAddr)
        {
            return SelectDeviceAddrEvent.Invoke(sender, deviceAddr);
        }

        /// <summary>
        /// Every result of the chosen step, progress or final, is passed through as it is.
        /// </summary>
        private void ResultCallback(StepResultBase ResultBase)
        {
            _compeletCallBackCallBack.Invoke(ResultBase);
        }
    }
}
