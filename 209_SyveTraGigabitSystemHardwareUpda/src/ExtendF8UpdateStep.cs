/*
 * Builds and runs a queue of plug-card update steps, one for each pairing of a sender address with
 * a hardware package whose module ID matches a card on that sender. StartUpdateStep checks the
 * F8UpdateParam and calls InitHardwareUpdate. That method decrypts each used package's files into
 * temp paths once, then has CommonUpdateMethod.InitPlugCarUpdateStep build every queued step.
 * GoNextUpdateStep starts one queued step at a time, with CompeletCallBack as its completion
 * handler. Step_Complete moves on to the next step, and any other result goes to the caller and
 * ends the chain. An emptied queue reports Step_CompleteEx.
 */
using Nova.Codec.KeyCodec;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Device.Property;
using SyveTra.GigabitSystem.Log;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// Holds one queue per run, and each StartUpdateStep builds a new one, so a second start
    /// replaces the queue of a run still in progress.
    /// </summary>
    public class ExtendF8UpdateStep : UpdateStepBase
    {
        /// <summary>
        /// Stays null until InitHardwareUpdate gets past its input checks; GoNextUpdateStep treats
        /// null as a failure.
        /// </summary>
        private Queue<UpdataStepInfo> _updateStepQueue = null;

        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            SystemLogCtrl.Info(string.Format("devlog >>>> ExtendF8UpdateStep"));

            // Stored before any check, because CompeletCallBack forwards every non-complete
            // sub-step result straight to this delegate.
            _compeletCallBackCallBack = callBack;
            if (!(parameter is F8UpdateParam))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            F8UpdateParam param = parameter as F8UpdateParam;
            _proxy = param.ServerProxy;
            string portName = param.PortName;
            List<DataPackage> hardwarePackDir = param.HardwarePackDir;
            Dictionary<int, List<SubCarInfo>> equipmentInfo = param.EquipmentInfo;

            if (!InitHardwareUpdate(portName, hardwarePackDir, equipmentInfo))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            // Step_StartUpdate is reported only after the whole queue has been built, just before
            // the first sub-step starts.
            NotifyCallback(StepResultType.Step_StartUpdate);
            GoNextUpdateStep();

        }

        /// <summary>
        /// Walks senders in the outer loop and packages in the inner one, so the queue is ordered
        /// by sender. Example: senders {0:[A], 1:[A,B]} and packages [pA, pB] give (0,pA), (1,pA),
        /// (1,pB); (0,pB) is only logged and skipped. An empty package list passes the checks and
        /// leaves the queue empty, so the run reports Step_CompleteEx at once.
        /// </summary>
        private bool InitHardwareUpdate(string portName, List<DataPackage> hardwarePackDir, Dictionary<int, List<SubCarInfo>> equipmentInfo)
        {
            if (string.IsNullOrEmpty(portName)
                || null == hardwarePackDir
                || null == equipmentInfo
                || 0 == equipmentInfo.Count)
            {
                return false;
            }

            _updateStepQueue = new Queue<UpdataStepInfo>();
            // Records packages whose file lists were already rewritten, so the decryption in
            // ResetConfig runs at most once for each package.
            HashSet<DataPackage> resetPacks = new HashSet<DataPackage>();

            foreach (KeyValuePair<int, List<SubCarInfo>> info in equipmentInfo)
            {
                foreach (DataPackage item in hardwarePackDir)
                {
                    // 重新获取一个dataSendPack
                    DataPackage dataSendPack = item;
                    SubCarInfo subCar = null;
                    // A package with no matching card on this sender is not an error; it just gets
                    // no step for that sender.
                    if (!FindSubCarFromTable(dataSendPack.ModuleID, info.Value, out subCar))
                    {
                        SystemLogCtrl.Info(string.Format("devlog >>>> ExtendF8UpdateStep >> InitHardwareUpdate >>Cannot find device from EquipmentInfo"));
                        continue;
                    }

                    // dataSendPack is the same object as item, so this call rewrites the package's
                    // file list in place. Each package is therefore decrypted only once, and later
                    // senders reuse the temp files it already points at.
                    if (resetPacks.Add(item) && !ResetConfig(item.Path, ref dataSendPack))
                    {
                        SystemLogCtrl.Info(string.Format("devlog >>>> ExtendF8UpdateStep >> InitHardwareUpdate >> Fail"));
                        // One failed decryption aborts the whole build, and no queued step is ever
                        // started because the caller reports Step_Fail.
                        return false;
                    }

                    UpdataStepInfo upInfo = null;
                    ScannerInfo portInfo = new ScannerInfo();
                    portInfo.PortName = portName;
                    portInfo.IsBroadcast = false;
                    // The dictionary key is the sender address; the byte cast keeps only its low
                    // eight bits.
                    portInfo.SenderAddr = (byte)info.Key;

                    // The new sub-step is unicast to this sender and targets the matched card,
                    // with the decrypted package as its data.
                    if (!CommonUpdateMethod.InitPlugCarUpdateStep(_proxy, Common.DeviceTypes.SENDCARD, portInfo, subCar, 0xFF, dataSendPack, out upInfo))
                    {
                        SystemLogCtrl.Info(string.Format("devlog >>>> ExtendF8UpdateStep >> InitCommonUpdateStep PlugCar >> Fail"));
                        return false;
                    }

                    _updateStepQueue.Enqueue(upInfo);
                }
            }

            return true;
        }

        /// <summary>
        /// Tries the ID as decimal first and then as hex. Example: "16" first matches a card with
        /// ModelId 16, and only if none exists does it retry as 0x16 = 22. "1A" fails the decimal
        /// parse, so both passes read it as 0x1A = 26. A null or empty table returns false before
        /// any parse.
        /// </summary>
        private bool FindSubCarFromTable(string moduleID, List<SubCarInfo> table, out SubCarInfo subCar)
        {
            subCar = null;
            bool res = false;
            if (null == table || table.Count <= 0)
            {
                return res;
            }

            try
            {
                // Parse runs inside the predicate for every card, so an ID that is not decimal
                // throws on the first card and lands in the catch below.
                subCar = table.Find(s => s.ModelId == UInt16.Parse(moduleID));
            }
            catch (Exception ex)
            {
                // An ID that is neither decimal nor hex matches no card.
                ushort hexID;
                if (UInt16.TryParse(moduleID, NumberStyles.AllowHexSpecifier, null, out hexID))
                    subCar = table.Find(s => s.ModelId == hexID);
                ex.ToString();
            }
            if (null != subCar)
            {
                res = true;
                return res;
            }

            // Reached when the first pass found nothing, so a purely decimal ID such as "10" is
            // retried as hex 16.
            try
            {
                subCar = table.Find(s => s.ModelId == UInt16.Parse(moduleID, NumberStyles.AllowHexSpecifier));
            }
            catch (Exception ex)
            {
                ushort decID;
                // Runs when hex parsing throws; an ID such as "70000" overflows both ways and
                // leaves subCar null.
                if (UInt16.TryParse(moduleID, out decID))
                    subCar = table.Find(s => s.ModelId == decID);
                ex.ToString();
            }
            res = (null != subCar) ? true : false;

            return res;
        }

        /// <summary>
        /// Starting a step hands it CompeletCallBack, so the chain advances by callbacks rather
        /// than by a loop. The finished state is Step_CompleteEx, not the Step_Complete that
        /// sub-steps use.
        /// </summary>
        private bool GoNextUpdateStep()
        {
            if (null == _updateStepQueue)
            {
                NotifyCallback(StepResultType.Step_Fail);
                return false;
            }

            if (0 == _updateStepQueue.Count)
            {
                NotifyCallback(StepResultType.Step_CompleteEx);
                return false;
            }

            UpdataStepInfo updata = _updateStepQueue.Dequeue();
            IUpdateStep updateStepBase = updata.UpdateStep;
            updateStepBase.StartUpdateStep(updata.UpdateParam, CompeletCallBack);

            return true;
        }

        private void CompeletCallBack(StepResultBase ResultBase)
        {
            // Only Step_Complete moves the chain on; any other result, including progress-type
            // results, is passed up unchanged and starts no further step.
            if (ResultBase.StepResultType == StepResultType.Step_Complete)
            {
                GoNextUpdateStep();
            }
            else
            {
                _compeletCallBackCallBack.Invoke(ResultBase);
            }
        }
        /// <summary>
        /// Decrypts every file in the package into a new temp file with a GUID name and points that
        /// FileConfigInfo at it. On the first failed decryption or any exception it returns false.
        /// </summary>
        private bool ResetConfig(string subPackDirPath, ref DataPackage dataSendPack)
        {
            List<FileConfigInfo> fileConfigInfoList = dataSendPack.FileConfigInfoList;
            List<FileConfigInfo> tampcfgList = new List<FileConfigInfo>();
            try
            {
                foreach (FileConfigInfo item in fileConfigInfoList)
                {
                    // 解密<临时文件夹>
                    string tampFilePath = HardwareFileHandle.GetTampHardwareFilePath(Guid.NewGuid().ToString());
                    // FileName is still the name relative to the package folder here, and it is
                    // joined with a backslash.
                    string destFilePath = string.Format("{0}\\{1}", subPackDirPath, item.FileName);

                    if (!DataFileKeyCodec.DecryptFile(destFilePath, tampFilePath))
                    {
                        SystemLogCtrl.Info(string.Format("devlog >>>> ExtendF8UpdateStep >> ResetConfig >> fail to Decrypt!"));
                        return false;
                    }

                    // The FileConfigInfo object is changed in place, so items handled before a
                    // later failure already hold temp paths even though the list is not replaced.
                    item.FileName = tampFilePath;
                    tampcfgList.Add(item);
                }

                // The list is replaced only after every file has been decrypted.
                dataSendPack.FileConfigInfoList = tampcfgList;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Info(string.Format("devlog >>>> ExtendF8UpdateStep >> ResetConfig >> Into catch :{0}", ex.Message));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Decrypts only the files named in sendFileNameList, in that list's order. Names not found
        /// in the package are skipped and left out of the new list.
        /// </summary>
        private bool ResetConfig(string subPackDirPath, ref DataPackage dataSendPack, List<string> sendFileNameList)
        {
            List<FileConfigInfo> fileConfigInfoList = dataSendPack.FileConfigInfoList;
            List<FileConfigInfo> tampcfgList = new List<FileConfigInfo>();
            try
            {
                bool res = false;
                sendFileNameList.ForEach(s => {
                    // Matches by exact FileName and takes the first entry that matches.
                    FileConfigInfo fcInfo = fileConfigInfoList.Find(item => item.FileName == s);
                    if (null != fcInfo)
                    {
                        // 解密<临时文件夹>
                        string tampFilePath = HardwareFileHandle.GetTampHardwareFilePath(Guid.NewGuid().ToString());
                        string destFilePath = string.Format("{0}\\{1}", subPackDirPath, s);

                        res = DataFileKeyCodec.DecryptFile(destFilePath, tampFilePath);

                        fcInfo.FileName = tampFilePath;
                        tampcfgList.Add(fcInfo);
                    }
                });
                // When no listed name is found, res keeps its starting false and the method fails.
                if(!res)
                {
                    SystemLogCtrl.Info(string.Format("devlog >>>> ExtendF8UpdateStep >> ResetConfig >> fail to Decrypt!"));
                    return false;
                }

                // On success the package keeps only the named files, now pointing at their temp
                // copies.
                dataSendPack.FileConfigInfoList = tampcfgList;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Info(string.Format("devlog >>>> ExtendF8UpdateStep >> ResetConfig >> Into catch :{0}", ex.Message));
                return false;
            }

            return true;
        }
    }
}
