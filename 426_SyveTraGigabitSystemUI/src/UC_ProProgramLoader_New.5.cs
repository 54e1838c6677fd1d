/*
 * Loads firmware packages into the update control from a configuration dialog, from a local
 * browse, or through the external AutoUpgrade program, whose chosen package path is read back from
 * FirmwareInfo.txt. In that last case the zip is extracted under the temp Firmware folder, and the
 * first extracted folder holding XML files is handed to SetCheck with the package name. A separate
 * check reads a device block and compares one byte of it with the same offset of the package's
 * decrypted MCU file to tell whether the firmware differs. It also sends a restore-factory
 * command, shows the multi-package description dialog and disposes the designer components.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using CloudConfigManager;
using ICSharpCode.SharpZipLib.Zip;
using Nova.Control.CrystalButton;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.HardwareUpdate;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.BLL;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem;
using Nova.Resource.Language;
using Nova.Windows.Forms.CustomMessageBox;
using MultiProgramUpdating.Model;
using Nova.Drawing.FontAdjuster;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.CloudServerManager.V2;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 程序更新
    /// </summary>
    public partial class UC_ProProgramLoader_New : UserControl
    {
        private void CrystalButton_importcloud_Click(object sender, EventArgs e)
        {
            Frm_ScanboardConfig frm = new Frm_ScanboardConfig(TreeNodeType.UpdateFirmwareLeaf, true, false);
            frm.StartPosition = FormStartPosition.CenterScreen;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Takes the text after the last backslash as the display name, so "C:\pkg\a.rcfgx"
                // gives "a.rcfgx"; a path without backslashes is used whole.
                string[] arr = frm.RcfgxFilePath.Split('\\');
                string fileName = arr[arr.Length - 1];
                SetCheck(frm.RcfgxFilePath, fileName);
                FilePathConversion.OriginalFilePath = frm.RcfgxFilePath;
                label_firmware.Text = fileName;
                label_firmware.Visible = true;
                // Shows the plain file label instead of the multi-package link and marks the
                // selection as a single package.
                linkLabel_fileName.Visible = false;
                _isMultiPackage = false;
            }
        }

        private void CrystalButton_importlocal_Click_1(object sender, EventArgs e)
        {
            button_BrowseFilePath_Click(sender,e);
        }

        private void btn_ProgramLibrary_Click(object sender, EventArgs e)
        {
            // The command line passed to AutoUpgrade is "3 " followed by the product name and
            // version, separated by spaces.
            string[] file = { Path.Combine(Application.StartupPath, "AutoUpgrade\\AutoUpgrade.exe"), "3 " + ConstValue._productName + " " + ConstValue._productVersion };//帯参数启动exe文件
            Global.StartProcess(file[0], file[1], true);

            // The package path is then taken from FirmwareInfo.txt in the config folder, not from
            // the process call.
            UpdateProgram(); //执行版本升级
        }

        //异常界面关闭后还应该做一定的业务处理
        private void UpdateProgram()
        {
            string _saveName;
            string _zipPath = null;
            _zipPath = ConstValue.CONFIG_FOLDER + "FirmwareInfo.txt";

            try
            {
                if (File.Exists(_zipPath))
                {
                    Thread.Sleep(500);
                    using (StreamReader sr = new StreamReader(_zipPath))
                    {
                        string tempPath = null;
                        // Only the first line of FirmwareInfo.txt is used as the zip path; an
                        // empty file leaves everything unchanged.
                        tempPath = sr.ReadLine();
                        if (tempPath != null)
                        {
                            var temp = tempPath.Split('\\');
                            // Every ".zip" in the last path segment is removed, so
                            // "D:\pkgs\fw_v2.zip" gives the name "fw_v2" and the extraction folder
                            // TEMP_FOLDER + "Firmware\fw_v2".
                            _saveName = temp[temp.Length - 1].Replace(".zip", "");

                            var savePath = ConstValue.TEMP_FOLDER + "Firmware\\" + _saveName;

                            //解压
                            UnZip(tempPath, savePath);
                            if (savePath != null)
                            {
                                // An empty result means no extracted folder holds XML files, and
                                // then neither SetCheck nor the label is updated.
                                var saveConfigPath = GetConfigDirectory(savePath);
                                if (!String.IsNullOrEmpty(saveConfigPath))
                                {
                                    SetCheck(saveConfigPath, _saveName);
                                    //名称赋值
                                    if (!InvokeRequired)
                                        label_firmware.Text = _saveName;
                                    else
                                    {
                                        // UpdateProgram may run off the UI thread, so the label is
                                        // written through Invoke in that case.
                                        this.Invoke(new Action(() =>
                                        {
                                            //名称赋值
                                            label_firmware.Text = _saveName;
                                        }));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // Catches read, extraction (rethrown by UnZip) and directory search errors alike;
                // the current selection and label stay as they were.
                SystemLogCtrl.Error("固件包升级异常：" + ex);
            }


        }

        /// <summary>
        /// Searches only subfolders of savePath, at any depth, and returns the first one that
        /// Directory.GetDirectories lists with at least one XML file directly inside it; savePath
        /// itself is never checked.
        /// </summary>
        private string GetConfigDirectory(string savePath)
        {
            string path_config = string.Empty;
            // GetDirectories throws if savePath does not exist, which ends UpdateProgram in its
            // catch block.
            string[] folders_config = Directory.GetDirectories(@savePath, "*.*", SearchOption.AllDirectories);
            foreach (string fold in folders_config)
            {
                var files = Directory.GetFiles(@fold, "*.xml", SearchOption.TopDirectoryOnly);
                if (files.Length > 0)
                {
                    path_config = fold;
                    break;
                }
            }
            return path_config;
        }

        /// <summary>
        /// 对选中的压缩包进行解压
        /// </summary>
        /// <param name="fileToUnZip">压缩包路径</param>
        /// <param name="unZipDestination">解压到目标文件夹路径</param>
        private void UnZip(string fileToUnZip, string unZipDestination)
        {
            try
            {
                //文件流读取文件，创建文件读取流
                using (var zipInputStream = new ZipInputStream(File.OpenRead(fileToUnZip)))
                {

                    // Entries are read one after another from the stream; each Read call below
                    // returns data of the current entry only.
                    ZipEntry zipEntry;
                    // The separator is appended once, before the loop.
                    unZipDestination += "/";
                    //循环读取zip包内的文件夹和文件
                    while ((zipEntry = zipInputStream.GetNextEntry()) != null)
                    {
                        // Entries whose resolved path would leave the destination, such as
                        // "../x.bin", are skipped instead of written.
                        if (!IsPathInsideFolder(unZipDestination, unZipDestination + zipEntry.Name))
                        {
                            continue;
                        }
                        string fileName = Path.GetFileName(zipEntry.Name); //获取文件名
                        // For a directory entry such as "cfg/", fileName is empty, so only the
                        // directory is created and no file is written.
                        string directoryName = Path.GetDirectoryName(unZipDestination + zipEntry.Name) + "/"; //获取目录名
                        Directory.CreateDirectory(directoryName); ////创建目录

                        //文件名不为空，表示zip压缩包内是文件
                        if (fileName != String.Empty)
                        {
                            //创建文件并写入内容
                            using (FileStream streamWriter = File.Create(directoryName + fileName))
                            {
                                // Copies the entry in 2048-byte chunks until Read returns 0, which
                                // marks the end of the current entry.
                                int size = 2048;
                                byte[] data = new byte[2048];
                                while (true)
                                {
                                    size = zipInputStream.Read(data, 0, data.Length);
                                    if (size > 0)
                                    {
                                        streamWriter.Write(data, 0, size);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unzip errors are logged and passed on, so the caller does not look for the config
                // directory.
                SystemLogCtrl.Error(ex.ToString());
                // Rethrowing with throw keeps the original stack trace.
                throw;
            }
        }

        private static bool IsPathInsideFolder(string baseFolder, string path)
        {
            // The root gets exactly one trailing separator, so "C:\tmp\fw" does not match a path
            // under "C:\tmp\fw2"; the comparison ignores case.
            string root = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 固件包数据比对
        /// </summary>
        /// <param name="param">参数</param>
        private bool IsUpdateCheck(HWUpdateProcessorParam param)
        {
            // The device block is read first, before param is checked, so the device command is
            // sent even when the method returns false early.
            byte[] oldbuff = ReceiveCheckData("CheckData");
            byte[] newbuff = null;
            var datapackage = new DataPackage();
            // The target port must be a key in the proxy's EquipmentTable.
            if (param == null || param.ServerProxy == null || (!param.ServerProxy.EquipmentTable.ContainsKey(param.PortName)))
                return false;
            string fileName = HardwareFileHandle.GetHardwareConfigFilePath(param.PackPath);
            if (!HardwareFileHandle.ParamDeSerializedXmlFromFile<DataPackage>(fileName, ref datapackage))
            {
                SystemLogCtrl.Info("u1/DeSerializ Xml fail configpath:" + fileName);
                return false;
            }

            // Only packages with DeviceTypes equal to 0 go on to the comparison.
            if (datapackage.DeviceTypes != 0)
                return false;
            // Files listed in UnSendFileList are dropped before the MCU file is searched for.
            CommonUpdateMethod.RemoveUnSelectFile(ref datapackage, param.UnSendFileList);

            // Only the first MCU file is decrypted and read; the loop stops after it, and a
            // package without one leaves newbuff null.
            foreach (var item in datapackage.FileConfigInfoList)
            {
                if (item.IsMCUFile)
                {
                    if (!CommonUpdateMethod.DecryptConfigFileList(ref datapackage, param.PackPath, new List<string>() { item.FileName }))
                    {
                        SystemLogCtrl.Info("u3/File Decryp fail");
                        return false;
                    }
                    else
                    {
                        byte[] tempDatabuff;
                        // The decrypted file is read from the tampFileData folder under
                        // APPDATA_PATH, by its file name.
                        if (!HardwareFileHandle.GetDataFromFile(Path.Combine(ConstValue.APPDATA_PATH, "tampFileData", item.FileName), out tempDatabuff))
                        {
                            SystemLogCtrl.Info("u4/Get updatefile Data fail");
                            return false;
                        }
                        SystemLogCtrl.Info("u4/Get updatefile Data success");
                        // Only the byte at offset 141 of the decrypted file is kept for the
                        // comparison.
                        newbuff = new byte[] { tempDatabuff[141] };
                        break;
                    }
                }
            }
            SystemLogCtrl.Info(String.Format("u5/文件解密成功 旧包是否为空:{0} 新包是否为空:{1}", (oldbuff == null), (newbuff == null)));

            // The result is true only when both buffers exist and the bytes differ, e.g. new 0x05
            // against old 0x04; if either read failed the result is false.
            if (newbuff != null && oldbuff != null)
            {
                if (newbuff[0] != oldbuff[141])
                {
                    SystemLogCtrl.Info(String.Format("u6/新包数据：{0}；旧包数据：{1}", newbuff[0], oldbuff[141]));
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// 接收卡片数据
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public byte[] ReceiveCheckData(string tag)
        {
            // Four zero bytes are written to ADDR_CHECK_DATA at sender 0, port 0, scan board 0;
            // the result of this write is not checked.
            byte[] readdata = new byte[4];
            CommonMarsTransportOperate.CommonSendCommand(this._serverProxy, comboBox_RemoteIPAndPort.Text, 0, new ScanBoardPosition() { SenderIndex = 0, PortIndex = 0, ScanBdIndex = 0 }, ADDR_CHECK_DATA, "RestoreFactory",
                      readdata);
            // A 256-byte read from the same address follows, tagged with the caller's tag, and
            // that buffer is returned as is.
            byte[] readback = CommonMarsTransportOperate.CommonReceiveCommand(this._serverProxy, comboBox_RemoteIPAndPort.Text, 0, new ScanBoardPosition() { SenderIndex = 0, PortIndex = 0, ScanBdIndex = 0 }, ADDR_CHECK_DATA, tag, 256);
            return readback;
        }


        /// <summary>
        /// 发送恢复出厂设置
        /// </summary>
        /// <returns></returns>
        public bool SendRestoreFactoryData()
        {
            // A single byte of 1 is written to ADDR_RESTORE with SenderIndex 0xFF; the method
            // returns whether the send succeeded.
            byte[] addr = new byte[1] { 1 };
            return (CommonMarsTransportOperate.CommonSendCommand(this._serverProxy, comboBox_RemoteIPAndPort.Text, 0, new ScanBoardPosition() { SenderIndex = 0xFF, PortIndex = 0, ScanBdIndex = 0 }, ADDR_RESTORE, "RestoreFactory",
                     addr));
        }

        /// <summary>
        /// 用于点击linkLabel超链接文本时候弹窗显示固件包描述信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel_fileName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog gets the current connection, the selected port, the driver and decoding
            // ICs, the selected path, the link text and the stored JSON content.
            new CommonMultiPackage(_serverProxy, comboBox_RemoteIPAndPort.Text, this, DriverIC, DecodingIC, CurrentSelectedPortName,_langFileName).ShowMultiPackageForm(_selectPath, linkLabel_fileName.Text, _jsonContent);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit Dispose call, not when
            // finalizing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
