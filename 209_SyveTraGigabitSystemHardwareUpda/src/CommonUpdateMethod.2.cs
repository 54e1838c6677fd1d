/*
 * Prepares parsed firmware packages for updating and turns them into an UpdataStepInfo that pairs
 * a step object with its parameters. DecryptConfigFileList decrypts the chosen files into
 * temporary paths and points the package's entries at those paths. The Init builders then copy
 * each FileConfigInfo into a StepFileConfig with a 1-based FileIndex, a file path and optional
 * before and after command lists. The builders change the caller's DataPackage in place: they drop
 * commands from each entry's command list, and the N9 and 4K builders also filter or reorder its
 * file list. RemoveUnSelectFile, DataPackageFileConfigSort and GetSendFileList exclude, reorder or
 * list the package's files by name or MCU flag.
 */
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.GigabitSystem.Device.Property;
using Nova.Codec.KeyCodec;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class CommonUpdateMethod
    {

        /// <summary>
        /// 解密配置文件列表，解密后的文件存放在临时目录中
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="sourceDirPath"></param>
        /// <param name="fileInfoList"></param>
        /// <returns></returns>

        public static bool DecryptConfigFileList(ref DataPackage pack,string sourceDirPath,List<string> fileInfoList)
        {
            // A missing source directory returns false before any entry of the package is touched.
            if (!Directory.Exists(sourceDirPath))
            {
                return false;
            }

            bool retResult = true;
            // This is the same list object as pack.FileConfigInfoList, so each rename below
            // changes the package at once; the assignment after the loop stores the same reference
            // back.
            var fileconfigList = pack.FileConfigInfoList;
            try
            {
                foreach (var item in fileInfoList)
                {
                    SystemLogCtrl.Info(string.Format("devtrace >>>> HardwareUpdateProcessorStep >> Begain GetDecryptFilePath"));
                    // A new GUID per file gives every decrypted output its own temporary name,
                    // whatever the source file was called.
                    string outFileName = HardwareFileHandle.GetTampHardwareFilePath(Guid.NewGuid().ToString());
                    // The source path is joined with a backslash, so each name in fileInfoList is
                    // taken relative to sourceDirPath.
                    string fileName = string.Format("{0}\\{1}", sourceDirPath, item);

                    // Find takes the first entry with this name. With two entries named "a", the
                    // first pass renames the first one and the second pass then finds the second
                    // one. If no entry matches, Find yields null, the assignment throws, and the
                    // catch below returns false. The entry is renamed before decryption is
                    // attempted.
                    fileconfigList.Find(i => i.FileName == item).FileName = outFileName;

                    SystemLogCtrl.Info(string.Format("devtrace >>>> HardwareUpdateProcessorStep >> Begain DecryptFile"));

                    // A failed decryption returns false at once; entries handled on earlier passes
                    // stay renamed and their outputs stay written.
                    if (!DataFileKeyCodec.DecryptFile(fileName, outFileName))
                    {
                        return false;
                    }
                }

                pack.FileConfigInfoList = fileconfigList;
            }
            catch (Exception ex)
            {
                // The whole exception text is logged, and the method returns false instead of
                // throwing.
                SystemLogCtrl.Info(string.Format("devtrace >>>> DecryptConfigFileList Error：{0}", ex.ToString()));
                retResult = false;
            }

            return retResult;
        }




        /// <summary>
        /// 根据固件解析出信息列表，构建出UpdateStep基类
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="deviceTypes"></param>
        /// <param name="deviceAddr"></param>
        /// <param name="dataPack"></param>
        /// <param name="updataStepInfo"></param>
        /// <returns></returns>
        public static bool InitCommonUpdateStep(ILCTServerBaseProxy proxy, 
                                                Common.DeviceTypes deviceTypes, 
                                                Common.ScannerInfo deviceAddr, 
                                                DataPackage dataPack, 
                                                out UpdataStepInfo updataStepInfo)
        {
            // File indexes count from 1 in the order of the package's list; for three files they
            // are 1, 2 and 3.
            int fileIndex = 1;
            updataStepInfo = new UpdataStepInfo();

            // CommonUpdateStep later expands this UpdateParam into a queue of per-file steps, with
            // the command groups before and after them.
            updataStepInfo.UpdateStep = new CommonUpdateStep();
            var tampUpdateParam = new UpdateParam
            {
                DeviceAddr = deviceAddr,
                ServerProxy = proxy,
                DeviceTypes = deviceTypes,
                FileConfigList = new List<StepFileConfig>(),
            };
            try
            {
                // A missing before or end command object leaves the list null, and
                // CommonUpdateStep then queues no group send for it.
                tampUpdateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                tampUpdateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;

                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    var tampConfig = new StepFileConfig();
                    tampConfig.CommandConfig = s.CommandConfig;
                    tampConfig.IsSupportBroadcast = s.IsSupportBroadcast;
                    tampConfig.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    // CommandConfig is the same list object as the source entry's list, so this
                    // removal also drops those commands from dataPack itself.
                    tampConfig.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HardwareHelper.HardwareDefination.HWCmdValue.CMD_FROMNONETYPE_FROMNONE_GENERAL);
                    tampConfig.FileIndex = fileIndex;
                    tampConfig.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);
                    tampUpdateParam.FileConfigList.Add(tampConfig);
                    fileIndex++;
                });
            }
            catch (Exception ex)
            {
                // Any exception, such as a null CommandConfig, returns false; updataStepInfo then
                // holds the step but no UpdateParam.
                SystemLogCtrl.Info(string.Format("devtrace >>>> Get CommonUpdateStep Error：{0}", ex.Message));
                return false;
            }


            updataStepInfo.UpdateParam = tampUpdateParam;
            return true;
        }

        /// <summary>
        /// 根据固件解析出信息列表，构建出UpdateStep基类
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="deviceTypes"></param>
        /// <param name="exType"></param>
        /// <param name="deviceAddr"></param>
        /// <param name="dataPack"></param>
        /// <param name="updataStepInfo"></param>
        /// <returns></returns>
        public static bool InitN9UpdateStep(ILCTServerBaseProxy proxy,
                                                Common.DeviceTypes deviceTypes, int exType,
                                                Common.ScannerInfo deviceAddr,
                                                DataPackage dataPack,
                                                out UpdataStepInfo updataStepInfo)
        {
            int fileIndex = 1;
            updataStepInfo = new UpdataStepInfo();

            updataStepInfo.UpdateStep = new CommonUpdateStep();
            var tampUpdateParam = new UpdateParam
            {
                DeviceAddr = deviceAddr,
                ServerProxy = proxy,
                DeviceTypes = deviceTypes,
                FileConfigList = new List<StepFileConfig>(),
            };
            try
            {
                tampUpdateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                tampUpdateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;

                // The value of exType picks the branch. Below 0xff it filters the files by
                // extension number, exactly 0xff reorders them, and above 0xff the request is
                // rejected. RemoveAll and Sort both work on dataPack's own list, so the caller's
                // package loses or reorders entries.
                if (exType < 0xff)
                {
                    switch (exType)
                    {
                        // Types 0 and 3 both keep the files with ExtendNum 0 or 3; for ExtendNums
                        // [0, 3, 5] the list becomes [0, 3].
                        case 0:
                        case 3:
                            {
                                dataPack.FileConfigInfoList.RemoveAll(s => s.ExtendNum != 0 && s.ExtendNum != 3);
                                break;
                            }
                        default:
                            {
                                // Every other type keeps ExtendNum 0 and its own number. exType 5
                                // on [0, 3, 5] keeps [0, 5], and a negative exType keeps only
                                // ExtendNum 0 unless some entry carries that same negative number.
                                dataPack.FileConfigInfoList.RemoveAll(s => s.ExtendNum != 0 && s.ExtendNum != exType);
                                break;
                            }
                    }
                }
                else if (exType == 0xff)
                {
                    //将扩展号为3的MCU文件排到最前
                    dataPack.FileConfigInfoList.Sort((a, b) =>
                    {
                        // Extend-3 MCU files sort before all others; the order within each group
                        // is not defined.
                        return ((a.ExtendNum == 3 && a.IsMCUFile == true) ? 0 : 1).CompareTo((b.ExtendNum == 3 && b.IsMCUFile == true) ? 0 : 1);
                    });
                }
                else
                {
                    // Rejected before any file is copied, so updataStepInfo has a step but no
                    // UpdateParam.
                    return false;
                }

                // Indexes are given after filtering or sorting, so after the 0xff sort an extend-3
                // MCU file gets FileIndex 1.
                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    var tampConfig = new StepFileConfig();
                    tampConfig.CommandConfig = s.CommandConfig;
                    tampConfig.IsSupportBroadcast = s.IsSupportBroadcast;
                    tampConfig.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    tampConfig.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HardwareHelper.HardwareDefination.HWCmdValue.CMD_FROMNONETYPE_FROMNONE_GENERAL);
                    tampConfig.FileIndex = fileIndex;
                    tampConfig.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);
                    tampUpdateParam.FileConfigList.Add(tampConfig);
                    fileIndex++;
                });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Info(string.Format("devtrace >>>> Get CommonUpdateStep Error：{0}", ex.Message));
                return false;
            }


            updataStepInfo.UpdateParam = tampUpdateParam; 
            return true;
        }

        public static bool Init4KUpdateStep(ILCTServerBaseProxy proxy,
                                                    Common.DeviceTypes deviceTypes,
                                                    int exType,
                                                    Common.ScannerInfo deviceAddr,
                                                    DataPackage dataPack,
                                                    out UpdataStepInfo updataStepInfo)
        {
            updataStepInfo = new UpdataStepInfo();

            // These checks run outside the try; a null proxy or an unknown port returns false with
            // a bare UpdataStepInfo that has no step set.
            if (proxy == null || !proxy.EquipmentTable.ContainsKey(deviceAddr.PortName))
            {
                return false;
            }

            int fileIndex = 1;
            // The device's maximum communication package size is copied into each file's
            // SinglePacketLength, which CommonUpdateStep passes on to the per-file step.
            var Size = proxy.EquipmentTable[deviceAddr.PortName].MaxCommuPackageSize;
            updataStepInfo.UpdateStep = new CommonUpdateStep();
            var tampUpdateParam = new UpdateParam
            {
                DeviceAddr = deviceAddr,
                ServerProxy = proxy,
                DeviceTypes = deviceTypes,
                FileConfigList = new List<StepFileConfig>(),
            };
            try
            {
                tampUpdateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                tampUpdateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;

                // Only 3, 5 and 0xff are accepted. Unlike the N9 builder, exType 0 and every other
                // value return false before any file is copied.
                switch (exType)
                {
                    case 0x03:
                        {
                            dataPack.FileConfigInfoList.RemoveAll(s => s.ExtendNum != 3 && s.ExtendNum != 0);
                            break;
                        }
                    case 0x05:
                        {
                            dataPack.FileConfigInfoList.RemoveAll(s => s.ExtendNum != 5 && s.ExtendNum != 0);
                            break;
                        }
                    case 0xff:
                        {
                            //将扩展号为3的MCU文件排到最前
                            dataPack.FileConfigInfoList.Sort((a, b) =>
                            {
                                // Each file gets key 0 if it is an extend-3 MCU file and key 1
                                // otherwise; sorting by key puts the key-0 files first.
                                return ((a.ExtendNum == 3 && a.IsMCUFile == true) ? 0 : 1).CompareTo((b.ExtendNum == 3 && b.IsMCUFile == true) ? 0 : 1);
                            });
                            break;
                        }
                    default:
                        {
                            return false;
                        }
                }

                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    var tampConfig = new StepFileConfig();
                    tampConfig.SinglePacketLength = Size;
                    tampConfig.CommandConfig = s.CommandConfig;
                    tampConfig.IsSupportBroadcast = s.IsSupportBroadcast;
                    tampConfig.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    // This builder also carries the MCU flag into the step configuration, while
                    // the other builders leave it unset.
                    tampConfig.IsMCUFile = s.IsMCUFile;
                    
                    tampConfig.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HardwareHelper.HardwareDefination.HWCmdValue.CMD_FROMNONETYPE_FROMNONE_GENERAL);
                    tampConfig.FileIndex = fileIndex;
                    tampConfig.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);
                    tampUpdateParam.FileConfigList.Add(tampConfig);
                    fileIndex++;
                });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Info(string.Format("devtrace >>>> Get CommonUpdateStep Error：{0}", ex.Message));
                return false;
            }


            updataStepInfo.UpdateParam = tampUpdateParam;
            return true;
        }

        /// <summary>
        /// 获取发送卡的UpdateStepInfo
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="deviceTypes"></param>
        /// <param name="deviceAddr"></param>
        /// <param name="dataPack"></param>
        /// <param name="updataStepInfo"></param>
        /// <returns></returns>
        public static bool InitSenderFromScratchUpateStep(ILCTServerBaseProxy proxy, 
                                                    Common.DeviceTypes deviceTypes, 
                                                    Common.ScannerInfo deviceAddr,  
                                                    DataPackage dataPack,
                                                    out UpdataStepInfo updataStepInfo)
        {
            int fileIndex = 1;
            updataStepInfo = new UpdataStepInfo();

            // The sender card uses FromScratchUpdateStep instead of CommonUpdateStep.
            updataStepInfo.UpdateStep = new FromScratchUpdateStep();
            var tampUpdateParam = new UpdateParam
            {
                DeviceAddr = deviceAddr,
                ServerProxy = proxy,
                DeviceTypes = deviceTypes,
                FileConfigList = new List<StepFileConfig>(),
            };
            try
            {
                tampUpdateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                tampUpdateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;

                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    var tampConfig = new StepFileConfig();
                    tampConfig.CommandConfig = s.CommandConfig;
                    tampConfig.IsSupportBroadcast = s.IsSupportBroadcast;
                    tampConfig.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    // Unlike the other builders, this one strips COMMON_GENERAL commands and keeps
                    // FROMNONE_GENERAL ones.
                    tampConfig.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HardwareHelper.HardwareDefination.HWCmdValue.CMD_FROMNONETYPE_COMMON_GENERAL);
                    tampConfig.FileIndex = fileIndex;
                    tampConfig.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);
                    tampUpdateParam.FileConfigList.Add(tampConfig);
                    fileIndex++;
                });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Info(string.Format("devtrace >>>> Get SenderFromScratchUpateStep Error：{0}", ex.ToString()));
                return false;
            }


            updataStepInfo.UpdateParam = tampUpdateParam;
            return true;
        }



        /// <summary>
        /// 获取子卡的UpdateStepInfo
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="deviceTypes"></param>
        /// <param name="deviceAddr"></param>
        /// <param name="subCarInfo"></param>
        /// <param name="deviceIndex"></param>
        /// <param name="dataPack"></param>
        /// <param name="updataStepInfo"></param>
        /// <returns></returns>
        public static bool InitPlugCarUpdateStep(ILCTServerBaseProxy proxy, 
                                                    Common.DeviceTypes deviceTypes, 
                                                    Common.ScannerInfo deviceAddr,
                                                    SubCarInfo subCarInfo,
                                                    byte deviceIndex,
                                                    DataPackage dataPack,
                                                    out UpdataStepInfo updataStepInfo)
        {
            int fileIndex = 1;
            updataStepInfo = new UpdataStepInfo();

            updataStepInfo.UpdateStep = new PlugCarUpdateStep();
            // The sub-card index, the position list and the model ID are read from subCarInfo
            // here, outside the try; a null subCarInfo throws to the caller instead of returning
            // false.
            var tampUpdateParam = new PlugCarUpdateStepParam
            {
                DeviceAddr = deviceAddr,
                ServerProxy = proxy,
                DeviceTypes = deviceTypes,
                SubCarIndex = deviceIndex,
                SubCarIndexs = subCarInfo.Postions,
                ModuleID = subCarInfo.ModelId,
                FileConfigList = new List<StepFileConfig>(),
            };
            try
            {
                tampUpdateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                tampUpdateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;

                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    var tampConfig = new StepFileConfig();
                    tampConfig.CommandConfig = s.CommandConfig;
                    tampConfig.IsSupportBroadcast = s.IsSupportBroadcast;
                    tampConfig.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    tampConfig.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HardwareHelper.HardwareDefination.HWCmdValue.CMD_FROMNONETYPE_FROMNONE_GENERAL);                    
                    tampConfig.FileIndex = fileIndex;
                    tampConfig.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);
                    tampUpdateParam.FileConfigList.Add(tampConfig);
                    fileIndex++;
                });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Info(string.Format("devtrace >>>> Get PlugCarUpdateStep Error：{0}", ex.ToString()));
                return false;
            }

            updataStepInfo.UpdateParam = tampUpdateParam;
            return true;
        }

        /// <summary>
        /// 刷新文件是，选中排除文件
        /// </summary>
        /// <param name="dataPack"></param>
        /// <param name="unSendFileName"></param>
        public static void RemoveUnSelectFile(ref DataPackage dataPack, List<string> unSendFileName)
        {
            // A null or empty exclusion list leaves the package unchanged.
            if (unSendFileName == null || unSendFileName.Count == 0)
                return;

            var fileInfoList = dataPack.FileConfigInfoList;
            unSendFileName.ForEach(s =>
            {
                // Every entry with a matching name is removed, and names that are not in the
                // package are ignored; files [a, b, a] with exclusions [a] leave [b].
                fileInfoList.RemoveAll(a => a.FileName == s);
            });
            dataPack.FileConfigInfoList = fileInfoList;
        }


        /// <summary>
        /// 将MCU文件放到第一位
        /// </summary>
        /// <param name="dataPackage"></param>
        public static void DataPackageFileConfigSort(ref DataPackage dataPackage)
        {
            // With no MCU file the list stays the same instance. Otherwise a new list takes all
            // MCU files first and then the rest, each group in its original order: [x, m1, y, m2]
            // becomes [m1, m2, x, y].
            if (dataPackage.FileConfigInfoList.Exists(s => s.IsMCUFile == true))
            {
                var tamFileConfig = new List<FileConfigInfo>();
                dataPackage.FileConfigInfoList.FindAll(s => s.IsMCUFile == true).ForEach(item => tamFileConfig.Add(item));
                dataPackage.FileConfigInfoList.FindAll(s => s.IsMCUFile != true).ForEach(a => tamFileConfig.Add(a));
                // The package now refers to a new list, so any reference to the old list taken
                // earlier no longer follows the package.
                dataPackage.FileConfigInfoList = tamFileConfig;
            }
        }


        /// <summary>
        /// 获取刷新文件列表
        /// </summary>
        /// <param name="unSendFileList"></param>
        /// <param name="dataPack"></param>
        /// <param name="sendFileList"></param>
        /// <returns></returns>
        public static bool GetSendFileList(List<string> unSendFileList,DataPackage dataPack,out List<string> sendFileList)
        {
            sendFileList = null;
            var tampSendFileList = new List<string>();

            // A null package, or a null or empty file list, returns false and leaves sendFileList
            // null.
            if (dataPack == null || dataPack.FileConfigInfoList == null || dataPack.FileConfigInfoList.Count == 0)
                return false;

            // With nothing to exclude, every file name is returned in the package's order,
            // duplicates included.
            if (unSendFileList == null || unSendFileList.Count == 0)
            {
                dataPack.FileConfigInfoList.ForEach(s => tampSendFileList.Add(s.FileName));
                sendFileList = tampSendFileList;
                return true;
            }

            dataPack.FileConfigInfoList.ForEach(s =>
            {
                var filename = s.FileName;
                // Names are compared with ordinal string equality; files [a, b, c] with exclusions
                // [b] give [a, c].
                if (!unSendFileList.Exists(a => a == filename))
                {
                    tampSendFileList.Add(filename);
                }
            });

            sendFileList = tampSendFileList;
            return true;
        }

    }
}
