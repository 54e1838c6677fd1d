/*
 * Runs the single-package program upgrade panel for a sending card's port. It reads the top-level
 * XML list files in a chosen folder to decide which upgrade types can be ticked: the ProHD
 * package, the scan board FPGA, the scan board MCU and the module MCU. For the connected card
 * type, it picks a dictionary XML and parses it into _xmlAboutProgramProperty. When the update
 * button is clicked, the click handler copies the ticked types and font data into the shared Param
 * settings. It then checks the remote port, the folder, the selection and the server's equipment
 * table, and asks a SenderModuleIDAccessor to read the cascaded sender module IDs, whose result
 * arrives through MatchingSenderModuleIDComplete.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI.BLL;
using SyveTra.GigabitSystem.UI.Common;
using SyveTra.GigabitSystem.UI.Tool;
using SyveTra.GigabitSystem.UI.Tool.Log;
using SyveTra.Message.Client;
using Nova.Windows.Forms;
using Nova.Xml;
using System;
using System.IO;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Pro系列专用的节目下载器
    /// </summary>
    public partial class UC_ProProgramLoader : UserControl
    {
        #region 是否选中最新版本
        /// <summary>
        /// Sets the checked, enabled and visible state of the upgrade type boxes from the XML files
        /// in path, and returns true when a usable ProHD or scan board FPGA list is found. Only the
        /// first XML file that matches either case decides the result. A folder whose XML files
        /// match neither case, or that has no XML files, returns false and leaves the boxes as they
        /// were.
        /// </summary>
        private bool EnabledCheckBox_Checked(string path)
        {
            // A missing folder clears and disables every type and hides the MCU labels.
            // Directory.Exists is also false for an empty string.
            if (!Directory.Exists(path))
            {
                uC_SelectedSendType.checkBox_NovaProHD.Checked = false;
                uC_SelectedSendType.checkBox_NovaProHD.Enabled = false;
                checkBox_UpdateAllFiles.Enabled = uC_SelectedSendType.checkBox_NovaProHD.Enabled;
                uC_SelectedSendType.checkBox_ReciveBoardFPGA.Checked = false;
                uC_SelectedSendType.checkBox_ReciveBoardFPGA.Enabled = false;
                uC_SelectedSendType.checkBox_ModuleBoardMCU.Checked = false;
                uC_SelectedSendType.checkBox_ModuleBoardMCU.Enabled = false;
                uC_SelectedSendType.checkBox_ScanBoMCU.Checked = false;
                uC_SelectedSendType.checkBox_ScanBoMCU.Enabled = false;
                //用来区分卡型 以便只有支持第三方模组的驱动芯片才显示（目前包括FM1288 等）
                uC_SelectedSendType.checkBox_ModuleBoardMCU.Visible = false;
                label_ModuleMCUVer.Visible = false;
                label_ScanMCU.Visible = false;
                return false;
            }
            var fileNames = Directory.GetFiles(path, "*.xml", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < fileNames.Length; i++)
            {
                string fileName = Path.GetFileName(fileNames[i]);
                // The two File.Exists checks do not depend on the current file. If either
                // dictionary file is in the folder, the first XML file enumerated takes this
                // branch whatever its name, so the scan FPGA list is then never read.
                if (fileName == _xmlProHDFilesListName || File.Exists(path + "\\NovaProHDDictionary.xml") || File.Exists(path + "\\NovaDictionary.xml"))
                {
                    //NovaProHDDictionary.xml
                    uC_SelectedSendType.checkBox_NovaProHD.Checked = true;
                    // ProHD package mode is exclusive: the FPGA and both MCU types are unticked
                    // and disabled. The update-all box copies the ProHD box's enabled state, so it
                    // is only usable in this mode.
                    uC_SelectedSendType.checkBox_NovaProHD.Enabled = true;
                    checkBox_UpdateAllFiles.Enabled = uC_SelectedSendType.checkBox_NovaProHD.Enabled;
                    uC_SelectedSendType.checkBox_NovaProHD.Visible = true;
                    uC_SelectedSendType.checkBox_ReciveBoardFPGA.Checked = false;
                    uC_SelectedSendType.checkBox_ReciveBoardFPGA.Enabled = false;

                    uC_SelectedSendType.checkBox_ModuleBoardMCU.Checked = false;
                    uC_SelectedSendType.checkBox_ModuleBoardMCU.Enabled = false;

                    uC_SelectedSendType.checkBox_ScanBoMCU.Checked = false;
                    uC_SelectedSendType.checkBox_ScanBoMCU.Enabled = false;
                    //用来区分卡型 以便只有支持第三方模组的驱动芯片才显示（目前包括FM1288 等）
                    uC_SelectedSendType.checkBox_ModuleBoardMCU.Visible = false;
                    label_ModuleMCUVer.Visible = false;
                    label_ScanMCU.Visible = false;
                    return true;
                }
                else if (fileName == _xmlScanerFPGAListName)
                {
                    bool iRet;
                    // A false iRet returns at once without touching any box, so the boxes keep
                    // whatever state an earlier call gave them.
                    var dictionary = new LCTDictionary(path + "\\" + _xmlScanerFPGAListName, XmlFile.XmlFileFlag.AutoCreate, out iRet);
                    if (!iRet)
                    {
                        return false;
                    }
                    // The field is replaced with a fresh object before entry 0 of the list is read
                    // into it, and it keeps the parsed file names after this method returns.
                    _versionInfo = new VersionInfo();
                    // If entry 0 cannot be read, the ProHD, FPGA and scan MCU types are cleared
                    // and the module MCU box is hidden before returning false.
                    if (!dictionary.GetVersionInfo(0, ref _versionInfo))
                    {
                        uC_SelectedSendType.checkBox_NovaProHD.Checked = false;
                        uC_SelectedSendType.checkBox_NovaProHD.Enabled = false;
                        uC_SelectedSendType.checkBox_ScanBoMCU.Checked = false;
                        uC_SelectedSendType.checkBox_ScanBoMCU.Enabled = false;
                        uC_SelectedSendType.checkBox_ReciveBoardFPGA.Checked = false;
                        uC_SelectedSendType.checkBox_ReciveBoardFPGA.Enabled = false;

                        uC_SelectedSendType.checkBox_ModuleBoardMCU.Visible = false;
                        return false;
                    }
                    // A scan FPGA list switches the ProHD package off. Each of the three types
                    // below is ticked and enabled only when its file name in _versionInfo is
                    // non-empty.
                    uC_SelectedSendType.checkBox_NovaProHD.Checked = false;
                    uC_SelectedSendType.checkBox_NovaProHD.Enabled = false;

                    checkBox_UpdateAllFiles.Enabled = uC_SelectedSendType.checkBox_NovaProHD.Enabled;

                    if (_versionInfo.ScanBoardFPGAFileName != "")
                    {
                        uC_SelectedSendType.checkBox_ReciveBoardFPGA.Checked = true;
                        uC_SelectedSendType.checkBox_ReciveBoardFPGA.Enabled = true;
                    }
                    else
                    {
                        uC_SelectedSendType.checkBox_ReciveBoardFPGA.Checked = false;
                        uC_SelectedSendType.checkBox_ReciveBoardFPGA.Enabled = false;
                    }
                    //可更新扫描版MCU文件
                    if (_versionInfo.ScanBoardMCUFileName != "")
                    {
                        uC_SelectedSendType.checkBox_ScanBoMCU.Checked = true;
                        uC_SelectedSendType.checkBox_ScanBoMCU.Enabled = true;
                        label_ScanMCU.Visible = true;
                    }
                    else
                    {
                        uC_SelectedSendType.checkBox_ScanBoMCU.Checked = false;
                        uC_SelectedSendType.checkBox_ScanBoMCU.Enabled = false;
                        label_ScanMCU.Visible = false;
                    }
                    if (_versionInfo.ModuleMCUFileName != "")
                    {
                        uC_SelectedSendType.checkBox_ModuleBoardMCU.Checked = true;
                        uC_SelectedSendType.checkBox_ModuleBoardMCU.Enabled = true;
                        uC_SelectedSendType.checkBox_ModuleBoardMCU.Visible = true;
                        label_ModuleMCUVer.Visible = true;
                        // This hides label_ScanMCU again even if the scan MCU branch above showed
                        // it. For example, with both MCU file names set, only label_ModuleMCUVer
                        // stays visible.
                        label_ScanMCU.Visible = false;
                    }
                    else
                    {
                        uC_SelectedSendType.checkBox_ModuleBoardMCU.Checked = false;
                        uC_SelectedSendType.checkBox_ModuleBoardMCU.Enabled = false;
                        uC_SelectedSendType.checkBox_ModuleBoardMCU.Visible = false;
                        label_ModuleMCUVer.Visible = false;
                    }
                    return true;
                }
                else if (path != "")
                {
                    // Any other XML file is skipped and the search moves on to the next one.
                    continue;
                }
                else
                {
                    uC_SelectedSendType.checkBox_NovaProHD.Checked = false;
                    uC_SelectedSendType.checkBox_NovaProHD.Enabled = false;
                    checkBox_UpdateAllFiles.Enabled = uC_SelectedSendType.checkBox_NovaProHD.Enabled;
                    uC_SelectedSendType.checkBox_ReciveBoardFPGA.Checked = false;
                    uC_SelectedSendType.checkBox_ReciveBoardFPGA.Enabled = false;
                    uC_SelectedSendType.checkBox_ModuleBoardMCU.Checked = false;
                    uC_SelectedSendType.checkBox_ModuleBoardMCU.Enabled = false;
                    uC_SelectedSendType.checkBox_ScanBoMCU.Checked = false;
                    uC_SelectedSendType.checkBox_ScanBoMCU.Enabled = false;
                    //用来区分卡型 以便只有支持第三方模组的驱动芯片才显示（目前包括FM1288 等）
                    uC_SelectedSendType.checkBox_ModuleBoardMCU.Visible = false;
                    label_ModuleMCUVer.Visible = false;
                    label_ScanMCU.Visible = false;
                    return false;
                }
            }
            // Reached when no XML file matched, including an existing but empty folder; the boxes
            // are left unchanged.
            return false;
        }
        #endregion
        /// <summary>
        /// 读取目录下是否存在发送协议格式的xml文件
        /// </summary>
        /// <param name="folderName">选择的升级目录</param>
        private void GetSenderPackageStructXmlFile(string folderName)
        {
            var fileNames = Directory.GetFiles(folderName, "*.xml", SearchOption.TopDirectoryOnly);
            string xmlFileName = string.Empty;
            // Cleared first so that every early return leaves it null rather than holding the
            // previous folder's settings.
            _xmlAboutProgramProperty = null;
            foreach (var fileName in fileNames)
            {
                var fileNameWithoutString = Path.GetFileName(fileName);
                NSCardType cardType = (NSCardType)0xFFFF; //无效
                // The port checks sit inside the loop, so a folder with no XML files never reaches
                // them. An empty or unknown _portName returns with _xmlAboutProgramProperty still
                // null.
                if(string.IsNullOrEmpty(_portName))
                {
                    return;
                }
                if (!_serverProxy.EquipmentTable.ContainsKey(_portName))
                {
                    return;
                }
                // The card type comes from the port's module ID; the 0xFFFF value above is always
                // overwritten here before use.
                cardType = CustomTransform.ModelIdToNSCarType((int)_serverProxy.EquipmentTable[_portName].ModuleID);
                // The ProHD dictionary is chosen only for NovaPortHDA7 and NovaPortHDA7Spi cards,
                // and it ends the search. The common list only sets NovaDictionary.xml and keeps
                // looping, so a later ProHD match can still replace it.
                if (fileNameWithoutString == _xmlProHDFilesListName && ((cardType == NSCardType.NovaPortHDA7) || (cardType == NSCardType.NovaPortHDA7Spi)))
                {
                    xmlFileName = folderName + "\\NovaProHDDictionary.xml";
                    break;
                }
                if (fileNameWithoutString == _commonFilesListName)
                {
                    xmlFileName = folderName + "\\NovaDictionary.xml";
                }
            }
            // The candidate is picked from the list file's name, but the dictionary file itself
            // must also exist. For example, a folder with the common list but no
            // NovaDictionary.xml is never parsed.
            if (string.IsNullOrEmpty(xmlFileName) || !File.Exists(xmlFileName))
            {
                return;
            }
            XmlParser.ReadProgramFileXmlConfig(xmlFileName, out _xmlAboutProgramProperty);
        }
        /// <summary>
        /// 删除选择的更新目录
        /// </summary>
        private void DelProgramFiles()
        {
            // Removes Param.SenderFileNamePath and everything under it. Each subdirectory is
            // deleted recursively first, then the folder itself; nothing happens if the folder
            // does not exist.
            DirectoryInfo prodirInfo = new DirectoryInfo(Param.SenderFileNamePath);
            if (prodirInfo.Exists)
            {
                DirectoryInfo[] proSubdirInfo = prodirInfo.GetDirectories();
                foreach (DirectoryInfo childDirInfo in proSubdirInfo)
                {
                    childDirInfo.Delete(true);
                }
                prodirInfo.Delete(true);//删除文件夹
            }
        }

        #region 发送节目
        /// <summary>
        /// 开始发送节目
        /// </summary>
        /// <param name="sender">触发该事件的对象</param>
        /// <param name="e">节目下载事件参数 </param>
        private void button_Update_Click(object sender, EventArgs e)
        {
            #region 切换到UI线程
            // The rest of the handler reads and writes controls, so a call from another thread
            // re-enters it on the UI thread through a blocking Invoke. That call returns once the
            // UI-thread run has finished.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    button_Update_Click(sender, e);
                }));
                return;
            }
            #endregion

            #region 如果已经退出
            // _bFormColse stops any further work once it is set.
            if (_bFormColse)
            {
                return;
            }
            #endregion

            #region 如果是多包升级的情况
            // While the multi-package link is visible, the whole upgrade is handed to
            // CommonMultiPackage together with the selected path, link text and JSON content. None
            // of the single-package steps below run.
            if (linkLabel_multiPackage.Visible)
            {
                var series = new CommonMultiPackage(_serverProxy, comboBox_RemoteIPAndPort.Text, this, DriverIC, DecodingIC, CurrentSelectedPortName, _langFileName);
                series.ShowMultiPackageForm(_selectPath, linkLabel_multiPackage.Text, _jsonContent);
                return;
            }
            #endregion

            #region 如果是单包的情况
            // Param holds the send options as shared state. They are copied from the boxes before
            // any check below, so a click rejected later still leaves Param updated.
            Accessor.Init();
            Param.IsSendCardMcu = checkBox_SendCardMCU.Checked;
            Param.IsSendCard5C = checkBox_SendCard5C.Checked;
            Param.IsSendCard4C = checkBox_SendCard4C.Checked;
            Param.IsSendCard8028 = checkBox_SendCard8028.Checked;
            Param.IsSendImageFile = checkBox_Image.Checked;
            Param.IsSendWebpageFile = checkBox_Webpage.Checked;
            Param.IsSendWordStockFile = checkBox_WordStock.Checked;
            Param.IsSendScanerFPGAFile = uC_SelectedSendType.checkBox_ReciveBoardFPGA.Checked;//扫描版FPGA文件
            //MCU文件
            Param.IsSendModuleMCUFile = uC_SelectedSendType.checkBox_ModuleBoardMCU.Checked;//模组MCU文件
            //扫描版MCU文件
            Param.IsSendScanerMCUFile = uC_SelectedSendType.checkBox_ScanBoMCU.Checked;//扫描版MCU文件
            // 字模
            if (GetFontLibFromFile(out byte[] fontData))
            {
                Param.ScanBoardFontData = fontData;
            }
            else
            {
                // Set to null when no font library is read, so font data from an earlier click is
                // not carried into this one.
                Param.ScanBoardFontData = null;
            }
            // Reset before the port and folder checks, so it reads false even when this click is
            // then rejected.
            _isCompletedLoadProgram = false;

            #region 如果没有选择远程端口
            // Each check below shows a localized message and returns before any device access
            // takes place.
            if (comboBox_RemoteIPAndPort.Text == "")
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _strSelectedRemotePort, _strTitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            #endregion

            #region 如果没有选择升级目录
            if (textBox_FolderFileName.Text == "")
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _strSelectFilePath, _strTitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            #endregion

            #region 如果不是升级包的情况

            #region 如果没有选中要升级的文件类型
            // _isShow selects which group needs at least one tick. It is either the seven
            // send-card and file boxes, or the four ProHD and scan types set up by
            // EnabledCheckBox_Checked.
            if (_isShow)
            {
                if (!checkBox_SendCardMCU.Checked && !checkBox_SendCard5C.Checked && !checkBox_SendCard4C.Checked && !checkBox_SendCard8028.Checked
                    && !checkBox_Image.Checked && !checkBox_Webpage.Checked && !checkBox_WordStock.Checked)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _strSelectedProgramFile, _strTitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }
            }
            else if (!uC_SelectedSendType.checkBox_NovaProHD.Checked && !uC_SelectedSendType.checkBox_ReciveBoardFPGA.Checked
                 && !uC_SelectedSendType.checkBox_ModuleBoardMCU.Checked && !uC_SelectedSendType.checkBox_ScanBoMCU.Checked)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _strSelectedProgramFile, _strTitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            #endregion

            // Only a non-empty text was checked above; a path that does not exist as a directory
            // is rejected here with a warning.
            if (!Directory.Exists(textBox_FolderFileName.Text))
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _strErrorPath, _strTitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            #region 如果与server通信不成功
            int equipCount;
            // The server checks run in order: no proxy, then an empty equipment table, then no
            // entry for _portName. equipCount is read only after all three pass.
            if (_serverProxy == null)
            {
                string serverExitStr = GetLanguageInfo("ServerEixt");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, serverExitStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            if (_serverProxy.EquipmentTable.Count <= 0)
            {
                string equipmentstr = GetLanguageInfo("HaveNoneEquipment");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, equipmentstr, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            if (!_serverProxy.EquipmentTable.ContainsKey(_portName))
            {
                string portconfigstr = GetLanguageInfo("PortConfilError");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, portconfigstr, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            equipCount = _serverProxy.EquipmentTable[_portName].EquipTypeCount;
            #endregion

            // The handler is attached before ReadCascadeSenderModuleID is called, so a result
            // raised during the call is not missed. The read covers equipCount cascaded devices on
            // _portName, and its outcome arrives through MatchingSenderModuleIDComplete.
            var senderModuleIDAccessor = new SenderModuleIDAccessor((ILCTServerBaseProxy)_serverProxy);
            senderModuleIDAccessor.MatchingSenderModuleIDResultEvent += new MatchingSenderModuleIDEventHandler(MatchingSenderModuleIDComplete);
            senderModuleIDAccessor.ReadCascadeSenderModuleID(_portName, equipCount, (VersionDetailInfo)null);
            // Update_UI_status(false) runs only after the read has been started; every earlier
            // return leaves the UI state as it was.
            Update_UI_status(false);
            #endregion
            #endregion
        }
        #endregion 发送节目
    }
}
