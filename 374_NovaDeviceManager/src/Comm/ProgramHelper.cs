/*
 * Unpacks a firmware package archive into the fixed temporary folder and reads its Config.xml
 * manifest. Each listed file becomes an HWFileInfo row, all preselected, with any FPGA and MCU
 * entries moved to the front. Failures are logged rather than thrown, so callers must cope with a
 * null or partly built result.
 */
using Commom.Helper;
using Common.Log;
using Nova.DeviceManager.Model;
using Nova.DeviceManager.Upgrade;
using Nova.DMLayer.Common;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Helper;
using SyveTra.GigabitSystem.HardwareUpdate;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerNetworkLayer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Nova.DeviceManager.Comm
{
    public static class ProgramHelper
    {
        public static List<HWFileInfo> GetUpgrageFiles(String file)
        {
            List<HWFileInfo> list = null;
            try
            {
                //清空临时目录
                if (Directory.Exists(ApplicationConstants.TEMP_CONFIG_FILE))
                {
                    // The folder is wiped recursively before extraction so that files from an
                    // earlier package cannot affect the Config.xml lookup for this one.
                    Directory.Delete(ApplicationConstants.TEMP_CONFIG_FILE, true);
                }

                ZipUtils.UnZip(file, ApplicationConstants.TEMP_CONFIG_FILE);
                var xmlFile = $"{ApplicationConstants.TEMP_CONFIG_FILE}\\Config.xml";

                //兼容外层是一个文件名的目录的情况
                var d = Directory.GetDirectories(ApplicationConstants.TEMP_CONFIG_FILE);
                // If the archive wraps everything in one top-level folder and Config.xml is not at
                // the root, Config.xml is read from the first subfolder instead of the root.
                if (!File.Exists(xmlFile) && d != null && d.Any())
                {
                    xmlFile = $"{d[0]}\\Config.xml";
                }

                DataPackage dataPackage = new DataPackage();
                XmlHelper.DeSerializeData(xmlFile, ref dataPackage);

                // A manifest with no file list yields null rather than an empty list.
                if (dataPackage.FileConfigInfoList != null)
                {
                    list = new List<HWFileInfo>();
                    foreach (var item in dataPackage.FileConfigInfoList)
                    {
                        // Every row starts selected, and a blank or whitespace-only remark is
                        // shown as "---".
                        list.Add(new HWFileInfo()
                        {
                            FileLabel = item.FileLabel,
                            FileName = item.FileName,
                            IsSelected = true,
                            Version = item.Version,
                            Remark = string.IsNullOrWhiteSpace(item.Remark) ? "---" : item.Remark,
                        });
                    }

                    //FPGA置顶
                    var FPGA = list.FirstOrDefault(r => r.FileLabel.Equals("FPGA"));

                    //MCU置顶
                    var MCU = list.FirstOrDefault(r => r.FileLabel.Equals("MCU"));

                    // MCU is moved first and FPGA afterwards, so FPGA ends at index 0 and MCU at
                    // index 1: manifest order A, MCU, B, FPGA becomes FPGA, MCU, A, B. A null
                    // FileLabel makes the lookups above throw.
                    if (MCU != null)
                    {
                        list.Remove(MCU);
                        list.Insert(0, MCU);
                    }

                    if (FPGA != null)
                    {
                        list.Remove(FPGA);
                        list.Insert(0, FPGA);
                    }
                }
            }
            catch
            {
                // Any exception, including a missing Config.xml, lands here, and list keeps
                // whatever it held at that point: null or already filled.
                LogHelper.WriteLog(new MsgInfo() { Content = "固件包解压失败" });
            }

            return list;
        }
    }
}
