/*
 * Prepares hardware update work from a DataPackage in three ways: it decrypts listed files into
 * temporary paths and points the package entries at them, it filters or reorders the package's
 * file entries, and it turns those entries into an UpdataStepInfo. That UpdataStepInfo pairs a
 * step object with its UpdateParam, and the step classes run it later. The Init methods share one
 * pattern: they copy the before and end command lists, number the files from 1, strip one command
 * type from each file's command list and resolve each file path through HardwareFileHandle. The
 * Init methods read the package's file list as it stands, so removing unselected files or sorting
 * MCU files first must happen before an Init call to take effect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Nova.Codec.KeyCodec;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Device.Property;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// Static helpers with no instance state; each method works only on the package and lists
    /// passed in.
    /// </summary>
    public class CommonUpdateMethod
    {
        /// <summary>
        /// Returns false without touching the package when the directory is missing. Each named
        /// file is decrypted into a new GUID-named temporary path. The matching entry's FileName is
        /// replaced with that path before decryption runs, so a failed decryption returns false at
        /// once and leaves the entries handled so far already renamed. A name with no matching
        /// entry makes Find return null; the resulting exception is logged and the method returns
        /// false.
        /// </summary>
        public static bool DecryptConfigFileList(ref DataPackage pack, string sourceDirPath, List<string> fileInfoList)
        {
            if (!Directory.Exists(sourceDirPath))
            {
                return false;
            }

            bool bRet = true;
            List<FileConfigInfo> fileConfigInfos = pack.FileConfigInfoList;
            try
            {
                foreach (string fileName in fileInfoList)
                {
                    SystemLogCtrl.Info(string.Format("hwdev >>>> HardwareUpdateProcessorStep >> Begain GetDecryptFilePath"));
                    // Each call takes a fresh GUID, so every file gets a distinct name to pass to
                    // GetTampHardwareFilePath.
                    string decryptFilePath = HardwareFileHandle.GetTampHardwareFilePath(Guid.NewGuid().ToString());
                    // The parts are joined with a backslash, so "D:\pkg" and "a.bin" give
                    // "D:\pkg\a.bin".
                    string sourceFilePath = string.Format("{0}\\{1}", sourceDirPath, fileName);
                    // Find returns the first entry with this name, so a later entry with the same
                    // name keeps its original name.
                    fileConfigInfos.Find(i => i.FileName == fileName).FileName = decryptFilePath;
                    SystemLogCtrl.Info(string.Format("hwdev >>>> HardwareUpdateProcessorStep >> Begain DecryptFile"));

                    if (false == DataFileKeyCodec.DecryptFile(sourceFilePath, decryptFilePath))
                    {
                        return false;
                    }
                }

                // Writes the list back through the ref parameter, and only when every file
                // decrypted.
                pack.FileConfigInfoList = fileConfigInfos;
            }
            catch(Exception ex)
            {
                SystemLogCtrl.Info(string.Format("hwdev >>>> DecryptConfigFileList Error：{0}", ex.ToString()));
                bRet = false;
            }
            return bRet;
        }

        //初始化升级
        public static bool InitCommonUpdateStep(ILCTServerBaseProxy proxy,
            DeviceTypes deviceTypes,
            SyveTra.GigabitSystem.Common.ScannerInfo deviceAddr,
            DataPackage dataPack, out UpdataStepInfo updataStepInfo)
        {
            // Builds a CommonUpdateStep whose UpdateParam lists every package file in package
            // order, with FileIndex counting from 1; for three files the indexes are 1, 2 and 3.
            // On an exception it logs the message and returns false, with UpdateStep already set
            // but UpdateParam left unset.
            int iFileIndex = 1;
            updataStepInfo = new UpdataStepInfo();
            updataStepInfo.UpdateStep = new CommonUpdateStep();
            UpdateParam updateParam = new UpdateParam();
            updateParam.DeviceAddr = deviceAddr;
            updateParam.ServerProxy = proxy;
            updateParam.DeviceTypes = deviceTypes;
            updateParam.FileConfigList = new List<StepFileConfig>();

            try
            {
                // A missing before or end block becomes null, and CommonUpdateStep then queues no
                // group step for it.
                updateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                updateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;

                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    StepFileConfig stepFileConfig = new StepFileConfig();
                    stepFileConfig.CommandConfig = s.CommandConfig;
                    stepFileConfig.IsSupportBroadcast = s.IsSupportBroadcast;
                    stepFileConfig.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    // Drops commands of the FROMNONE general type from the file's list; the
                    // from-scratch variant below drops the COMMON general type instead.
                    stepFileConfig.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HWCmdValue.CMD_FROMNONETYPE_FROMNONE_GENERAL);
                    stepFileConfig.FileIndex = iFileIndex;
                    // CommonUpdateStep reads each file's length from this FilePath when it builds
                    // its queue, and it fails the build if that length cannot be read.
                    stepFileConfig.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);

                    updateParam.FileConfigList.Add(stepFileConfig);

                    iFileIndex++;
                });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Info(string.Format("hwdev >>>> Get CommonUpdateStep Error：{0}", ex.Message));
                return false;
            }

            updataStepInfo.UpdateParam = updateParam;
            return true;
        }

        //初始化升级
        public static bool InitN9UpdateStep(ILCTServerBaseProxy proxy,
            DeviceTypes deviceTypes,
            int exType,
            SyveTra.GigabitSystem.Common.ScannerInfo deviceAddr,
            DataPackage dataPack, out UpdataStepInfo updataStepInfo)
        {
            // Same conversion as InitCommonUpdateStep, but it first narrows or reorders dataPack's
            // own file list according to exType.
            int iFileIndex = 1;
            updataStepInfo = new UpdataStepInfo();
            updataStepInfo.UpdateStep = new CommonUpdateStep();
            UpdateParam updateParam = new UpdateParam();
            updateParam.DeviceAddr = deviceAddr;
            updateParam.ServerProxy = proxy;
            updateParam.DeviceTypes = deviceTypes;
            updateParam.FileConfigList = new List<StepFileConfig>();

            try
            {
                updateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                updateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;

                // exType values below 255 filter the list. A value of 0 or 3 keeps files whose
                // ExtendNum is 0 or 3. Any other value keeps ExtendNum 0 plus that value, so
                // exType 5 keeps 0 and 5 and drops 3. Entries with ExtendNum 0 survive every
                // filter.
                if (255 > exType)
                {
                    if (0 == exType || 3 == exType || 255 == exType)
                    {
                        dataPack.FileConfigInfoList.RemoveAll(s => 0 != s.ExtendNum && 3 != s.ExtendNum);
                    }
                    else
                    {
                        dataPack.FileConfigInfoList.RemoveAll(s => 0 != s.ExtendNum && exType != s.ExtendNum);
                    }
                }
                else if (255 == exType)
                {
                    // exType 255 keeps every file and moves MCU files with ExtendNum 3 to the
                    // front, using sort key 0 against 1 for the rest; List.Sort is not stable, so
                    // order inside each group may change.
                    dataPack.FileConfigInfoList.Sort((a, b) =>
                     {
                         return (a.ExtendNum == 3 && a.IsMCUFile ? 0 : 1).CompareTo(b.ExtendNum == 3 && b.IsMCUFile ? 0 : 1);
                     });
                }
                else
                {
                    // exType above 255 is rejected, and UpdateParam stays unset.
                    return false;
                }

                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    StepFileConfig stepFileConfig = new StepFileConfig();
                    stepFileConfig.CommandConfig = s.CommandConfig;
                    stepFileConfig.IsSupportBroadcast = s.IsSupportBroadcast;
                    stepFileConfig.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    stepFileConfig.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HWCmdValue.CMD_FROMNONETYPE_FROMNONE_GENERAL);
                    stepFileConfig.FileIndex = iFileIndex;
                    stepFileConfig.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);

                    updateParam.FileConfigList.Add(stepFileConfig);

                    iFileIndex++;
                });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Info(string.Format("hwdev >>>> Get CommonUpdateStep Error：{0}", ex.Message));
                return false;
            }

            updataStepInfo.UpdateParam = updateParam;
            return true;
        }

        //初始化升级
        public static bool Init4KUpdateStep(ILCTServerBaseProxy proxy,
          DeviceTypes deviceTypes,
          int exType,
          SyveTra.GigabitSystem.Common.ScannerInfo deviceAddr,
          DataPackage dataPack, out UpdataStepInfo updataStepInfo)
        {
            updataStepInfo = new UpdataStepInfo();
            // The port must be in EquipmentTable because the packet size comes from that entry;
            // returning here leaves UpdateStep null.
            if (null == proxy || proxy.EquipmentTable.ContainsKey(deviceAddr.PortName) == false)
            {
                return false;
            }
            int iFileIndex = 1;
            // The device's MaxCommuPackageSize becomes every file's SinglePacketLength, and
            // CommonUpdateStep hands that value on to each file step.
            int maxSize = proxy.EquipmentTable[deviceAddr.PortName].MaxCommuPackageSize;
            updataStepInfo.UpdateStep = new CommonUpdateStep();
            UpdateParam updateParam = new UpdateParam();
            updateParam.DeviceAddr = deviceAddr;
            updateParam.ServerProxy = proxy;
            updateParam.DeviceTypes = deviceTypes;
            updateParam.FileConfigList = new List<StepFileConfig>();

            try
            {

                updateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                updateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;
                // Only 3, 5 and 255 are accepted: 3 keeps ExtendNum 0 and 3, 5 keeps 0 and 5, and
                // 255 keeps all files with MCU files of ExtendNum 3 first. Unlike the N9 variant,
                // 0 and every other value return false.
                switch (exType)
                {
                    case 3:
                        dataPack.FileConfigInfoList.RemoveAll(s => s.ExtendNum != 3 && s.ExtendNum != 0);
                        break;
                    case 5:
                        dataPack.FileConfigInfoList.RemoveAll(s => s.ExtendNum != 5 && s.ExtendNum != 0);
                        break;
                    case 255:
                        dataPack.FileConfigInfoList.Sort((a, b) =>
                        {
                            return (a.ExtendNum == 3 && a.IsMCUFile ? 0 : 1).CompareTo(b.ExtendNum == 3 && b.IsMCUFile ? 0 : 1);
                        });
                        break;
                    default:
                        return false;
                }

                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    StepFileConfig stepFileConfig = new StepFileConfig();
                    stepFileConfig.SinglePacketLength = maxSize;
                    stepFileConfig.CommandConfig = s.CommandConfig;
                    stepFileConfig.IsSupportBroadcast = s.IsSupportBroadcast;
                    stepFileConfig.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    // Of the Init methods, only this one copies IsMCUFile into the step config.
                    stepFileConfig.IsMCUFile = s.IsMCUFile;
                    stepFileConfig.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HWCmdValue.CMD_FROMNONETYPE_FROMNONE_GENERAL);
                    stepFileConfig.FileIndex = iFileIndex;
                    stepFileConfig.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);

                    updateParam.FileConfigList.Add(stepFileConfig);

                    iFileIndex++;
                });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Info(string.Format("hwdev >>>> Get CommonUpdateStep Error：{0}", ex.Message));
                return false;
            }

            updataStepInfo.UpdateParam = updateParam;
            return true;
        }

        public static bool InitSenderFromScratchUpateStep(ILCTServerBaseProxy proxy,
            DeviceTypes deviceTypes,
            SyveTra.GigabitSystem.Common.ScannerInfo deviceAddr,
            DataPackage dataPack, out UpdataStepInfo updataStepInfo)
        {
            int iFileIndex = 1;
            updataStepInfo = new UpdataStepInfo();
            // Runs under FromScratchUpdateStep instead of CommonUpdateStep, with the same
            // UpdateParam shape.
            updataStepInfo.UpdateStep = new FromScratchUpdateStep();
            UpdateParam updateParam = new UpdateParam();
            updateParam.DeviceAddr = deviceAddr;
            updateParam.ServerProxy = proxy;
            updateParam.DeviceTypes = deviceTypes;
            updateParam.FileConfigList = new List<StepFileConfig>();

            try
            {
                updateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                updateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;

                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    StepFileConfig stepFileConfig = new StepFileConfig();
                    stepFileConfig.CommandConfig = s.CommandConfig;
                    stepFileConfig.IsSupportBroadcast = s.IsSupportBroadcast;
                    stepFileConfig.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    // Drops the COMMON general command type, the opposite of what the other Init
                    // methods drop.
                    stepFileConfig.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HWCmdValue.CMD_FROMNONETYPE_COMMON_GENERAL);
                    stepFileConfig.FileIndex = iFileIndex;
                    stepFileConfig.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);

                    updateParam.FileConfigList.Add(stepFileConfig);

                    iFileIndex++;
                });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Info(string.Format("hwdev >>>> Get SenderFromScratchUpateStep Error：{0}", ex.ToString()));
                return false;
            }
            updataStepInfo.UpdateParam = updateParam;
            return true;
        }

        public static bool InitPlugCarUpdateStep(ILCTServerBaseProxy proxy,
            DeviceTypes deviceTypes,
            SyveTra.GigabitSystem.Common.ScannerInfo deviceAddr,
            SubCarInfo subCarInfo,
            byte deviceIndex,
            DataPackage dataPack, out UpdataStepInfo updataStepInfo)
        {
            int iFileIndex = 1;
            updataStepInfo = new UpdataStepInfo();
            updataStepInfo.UpdateStep = new PlugCarUpdateStep();
            PlugCarUpdateStepParam updateParam = new PlugCarUpdateStepParam();
            updateParam.DeviceAddr = deviceAddr;
            updateParam.ServerProxy = proxy;
            updateParam.DeviceTypes = deviceTypes;
            updateParam.SubCarIndex = deviceIndex;
            // subCarInfo is read before the try block, so a null subCarInfo throws to the caller
            // instead of returning false.
            updateParam.SubCarIndexs = subCarInfo.Postions;
            updateParam.ModuleID = subCarInfo.ModelId;
            updateParam.FileConfigList = new List<StepFileConfig>();

            try
            {
                updateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                updateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;

                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    StepFileConfig stepFileConfig = new StepFileConfig();
                    stepFileConfig.CommandConfig = s.CommandConfig;
                    stepFileConfig.IsSupportBroadcast = s.IsSupportBroadcast;
                    stepFileConfig.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    stepFileConfig.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HWCmdValue.CMD_FROMNONETYPE_FROMNONE_GENERAL);
                    stepFileConfig.FileIndex = iFileIndex;
                    stepFileConfig.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);

                    updateParam.FileConfigList.Add(stepFileConfig);

                    iFileIndex++;
                });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Info(string.Format("hwdev >>>> Get PlugCarUpdateStep Error：{0}", ex.ToString()));
                return false;
            }
            updataStepInfo.UpdateParam = updateParam;
            return true;
        }

        //移除不需要发送的文件
        public static void RemoveUnSelectFile(ref DataPackage dataPack, List<string> unSendFileName)
        {
            // A null or empty list leaves the package untouched.
            if (null == unSendFileName || 0 == unSendFileName.Count)
            {
                return;
            }

            List<FileConfigInfo> fileConfigInfoList = dataPack.FileConfigInfoList;
            // Every entry whose FileName equals a listed name is removed, duplicates included, and
            // names absent from the package are ignored; entries [a, b, a, c] with [a, x] leave
            // [b, c].
            unSendFileName.ForEach(s =>
            {
                fileConfigInfoList.RemoveAll(a => a.FileName == s);
            });
            dataPack.FileConfigInfoList = fileConfigInfoList;
        }

        //将MCU放在第一个
        public static void DataPackageFileConfigSort(ref DataPackage dataPackage)
        {
            // Does nothing unless at least one MCU entry exists. Otherwise it builds a new list
            // with MCU entries first and then the rest, each group in its original order, so [A,
            // M1, B, M2] becomes [M1, M2, A, B].
            if (dataPackage.FileConfigInfoList.Exists(s => s.IsMCUFile))
            {
                List<FileConfigInfo> fileConfigInfoList = new List<FileConfigInfo>();
                dataPackage.FileConfigInfoList.FindAll(s => s.IsMCUFile).ForEach(item => fileConfigInfoList.Add(item));
                dataPackage.FileConfigInfoList.FindAll(s => !s.IsMCUFile).ForEach(a => fileConfigInfoList.Add(a));
                dataPackage.FileConfigInfoList = fileConfigInfoList;
            }
        }

        //获取需要发送的文件列表
        public static bool GetSendFileList(List<string> unSendFileList, DataPackage dataPack, out List<string> sendFileList)
        {
            sendFileList = null;
            List<string> tampSendFileList = new List<string>();
            // A null package, a null list or an empty list returns false with sendFileList null.
            if (null == dataPack || null == dataPack.FileConfigInfoList || 0 == dataPack.FileConfigInfoList.Count)
            {
                return false;
            }

            if (null == unSendFileList || unSendFileList.Count == 0)
            {
                // With nothing to exclude, every FileName is returned in package order, duplicates
                // included.
                dataPack.FileConfigInfoList.ForEach(s => tampSendFileList.Add(s.FileName));
                sendFileList = tampSendFileList;
                return true;
            }

            // Names are compared with exact, case-sensitive equality; files [a, b, c] with [b]
            // give [a, c].
            dataPack.FileConfigInfoList.ForEach(s =>
            {
                string fileName = s.FileName;
                if (!unSendFileList.Exists(a => a == fileName))
                {
                    tampSendFileList.Add(fileName);
                }
            });
            sendFileList = tampSendFileList;

            return true;
        }



    }
}
