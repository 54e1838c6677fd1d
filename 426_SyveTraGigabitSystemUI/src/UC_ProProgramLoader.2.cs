/*
 * Finishes the check that the connected sender's module ID matches, then prepares and starts a
 * program load on the UI thread. It first asks the user to choose target addresses: a specific
 * scanner, or broadcast. It then checks the chosen package against the connected sender, decrypts
 * or unpacks the selected files into temporary locations, and shows their versions in labels.
 * Finally it passes the shared Param object to a thread-pool worker that runs
 * Accessor.LoadProgramNormal. The completion callback marshals the result back to the UI and
 * restarts monitoring. Each error or cancel path shows a message and calls Update_UI_status(true),
 * and the helpers check _bFormColse so they do nothing after the form closes.
 */
namespace SyveTra.GigabitSystem.UI
{
    using Microsoft.VisualBasic;
    using Newtonsoft.Json;
    using Nova.Codec.KeyCodec;
    using Nova.Control;
    using Nova.Drawing.FontAdjuster;
    using SyveTra.GigabitSystem.CloudServiceCommunicate;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.HardwareFile;
    using SyveTra.GigabitSystem.HardwareRom;
    using SyveTra.GigabitSystem.HWConfigAccessor;
    using SyveTra.GigabitSystem.LCTUpgradeFileWatch;
    using SyveTra.GigabitSystem.Log;
    using SyveTra.GigabitSystem.NovaCloud;
    using SyveTra.GigabitSystem.NovaPackageParser;
    using SyveTra.GigabitSystem.NovaProHD;
    using SyveTra.GigabitSystem.RestSharpClient;
    using SyveTra.GigabitSystem.SelectProgramFromCloud;
    using SyveTra.GigabitSystem.SystemLog;
    using SyveTra.GigabitSystem.UpdatePackageFile;
    using SyveTra.GigabitSystem.UpdatePackageFile.XmlSide;
    using SyveTra.GigabitSystem.UpgradePackage;
    using Nova.Message;
    using Nova.Resource;
    using Nova.Resource.Language;
    using Nova.Runtime.Serialization;
    using Nova.Windows.Forms;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Design;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class UC_ProProgramLoader : UserControl
    {

        /// <summary>
        /// Called when [matching sender complete].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MatchingSenderModuleIDEventArgs" /> instance containing the event data.</param>
        private void MatchingSenderModuleIDComplete(object sender, MatchingSenderModuleIDEventArgs e)
        {
            // The match result can arrive on a non-UI thread. BeginInvoke queues a fresh call on
            // the UI thread and the current call returns at once, so all code below runs on the UI
            // thread and may touch controls.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() => 
                {
                    MatchingSenderModuleIDComplete(sender, e);
                    return;
                }));
                return;
            }

            // Only TimeOut and Mismatching stop the flow here. Any other match type goes on to
            // target selection.
            SendModuleIDMatchType matchState = e.SendModuleIDMatchType;

            // The progress form is closed before any branch, so it goes away whether the match
            // succeeded, failed or timed out.
            CloseProcessForm();
            VersionDetailInfo detialInfo;

            if (matchState == SendModuleIDMatchType.TimeOut)
            {
                Update_UI_status(true);
                string info = GetLanguageInfo("SenderModuleID_TimeOut");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            else if (matchState == SendModuleIDMatchType.Mismatching)
            {
                Update_UI_status(true);
                string info = GetLanguageInfo("DifferentSenderModuleID");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            detialInfo = new VersionDetailInfo();
          
            // The scanner dialog opens only when no sender-side item is checked and at least one
            // of receiver FPGA or scan-board MCU is. For example, receiver FPGA alone opens it,
            // but receiver FPGA plus Image goes to the Yes/No box and broadcasts.
            if (!uC_SelectedSendType.checkBox_NovaProHD.Checked && !checkBox_SendCardMCU.Checked 
                && !checkBox_SendCard5C.Checked && !checkBox_SendCard4C.Checked && !checkBox_SendCard8028.Checked 
                && !checkBox_Image.Checked && !checkBox_Webpage.Checked
                && !checkBox_WordStock.Checked && !uC_SelectedSendType.checkBox_ModuleBoardMCU.Checked
                && (uC_SelectedSendType.checkBox_ReciveBoardFPGA.Checked || uC_SelectedSendType.checkBox_ScanBoMCU.Checked))
            {
                using (Frm_SpecifyScanner form = new Frm_SpecifyScanner())
                {
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.UpdateLanguage(LoadProgramsForm.LanguageFileName, LoadProgramsForm.SoftwareFont);
                    // Cancel abandons the load. If the dialog returns a send type that is neither
                    // ToSpecify nor ToAll, detialInfo keeps the values of a freshly constructed
                    // VersionDetailInfo.
                    if (form.ShowDialog() == DialogResult.Cancel)
                    {
                        Update_UI_status(true);
                        return;
                    }
                    else if (form.SendDataType == Frm_SpecifyScanner.ScannerDataPackageSendType.ToSpecify)
                    {
                        // Sender and port indices are narrowed to bytes. The scanner index is
                        // stored as the form gives it.
                        detialInfo.SenderIndex = (byte)form.SendIndex;
                        detialInfo.PortIndex = (byte)form.PortIndex;
                        detialInfo.ScanIndex = form.ScannerIndex;

                    }
                    else if (form.SendDataType == Frm_SpecifyScanner.ScannerDataPackageSendType.ToAll)
                    {
                        detialInfo.SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS;
                        detialInfo.PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS;
                        detialInfo.ScanIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;
                    }
                }
            }
            else
            {
                // Any answer other than Yes, including closing the box, abandons the load and
                // re-enables the UI.
                if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _strYesNoSendProgram, _strTitleInfo, MessageBoxButtons.YesNo, MessageBoxIconType.Question) != DialogResult.Yes)
                {
                    Update_UI_status(true);
                    return;
                }

                // Without the scanner dialog, all three levels are set to broadcast addresses, so
                // the load goes to every sender, port and scan board.
                detialInfo.SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS;
                detialInfo.PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS;
                detialInfo.ScanIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;
            }

     
            // The address selection is stored on Accessor before the port is validated, so it
            // stays there even when the checks below stop the load.
            Accessor.VersionDetailInfo = detialInfo;

            // An empty port name or one missing from the equipment table means there is no device
            // to send to, and the load ends with the generic send-failed message.
            if (string.IsNullOrEmpty(_portName) || !_serverProxy.EquipmentTable.ContainsKey(_portName))
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _strSendFailed, _strTitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                Update_UI_status(true);
                return;
            }

            // This sender-side group matches the one LoadProgramThread tests before it splits the
            // package, so both places agree on when the encrypted package is used.
            if (uC_SelectedSendType.checkBox_NovaProHD.Checked || checkBox_SendCardMCU.Checked 
                || checkBox_SendCard5C.Checked || checkBox_SendCard4C.Checked || checkBox_SendCard8028.Checked 
                || checkBox_Image.Checked || checkBox_Webpage.Checked || checkBox_WordStock.Checked 
                )
            {
                // The sender package description is read from the selected folder before
                // _xmlAboutProgramProperty is checked below.
                GetSenderPackageStructXmlFile(this._strSelectedFolderName);

                if (!_serverProxy.EquipmentTable.ContainsKey(_portName))
                {
                    // The port can drop out of the equipment table while the dialogs above were
                    // open, so it is checked again. This path re-enables the UI before it
                    // returns.
                    string info = GetLanguageInfo("PortConfilError"); 
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    Update_UI_status(true);
                    return;
                }

                // Convert.ToString with base 16 gives lowercase hex without leading zeros.
                // ModuleID 0x1A becomes "1a", so a SenderModel of "1A" or "001a" would count as a
                // mismatch.
                string moduleID = Convert.ToString((int)_serverProxy.EquipmentTable[_portName].ModuleID, 16);
                // A null description is treated as a mismatch. An empty SenderModel skips the
                // model comparison, so such a package is accepted for any sender.
                if (_xmlAboutProgramProperty == null 
                    || 
                    (!string.IsNullOrEmpty(_xmlAboutProgramProperty.SenderModel) && _xmlAboutProgramProperty.SenderModel != moduleID)
                    )
                {
                    // 选择的文件和连接的硬件不匹配
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _strFileNotMacthControl, _strTitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                    Update_UI_status(true);
                    return;
                }

                // Program files sit at fixed positions: 0 image, 1 webpage, 2 word stock, 3 the
                // program package itself. The list must hold at least four entries. Each name is
                // joined to the folder with a backslash.
                Param.StrImageFileFullName = _strSelectedFolderName + "\\" + _xmlAboutProgramProperty.ProgramFilesList[0].StrFileName;
                Param.StrWebpageFileFullName = _strSelectedFolderName + "\\" + _xmlAboutProgramProperty.ProgramFilesList[1].StrFileName;
                Param.StrWordStockFileFullName = _strSelectedFolderName + "\\" + _xmlAboutProgramProperty.ProgramFilesList[2].StrFileName;

                Param.StrLoadProgramFileFullName = _strSelectedFolderName + "\\" + _xmlAboutProgramProperty.ProgramFilesList[3].StrFileName;
                
                // When Accessor is null, all version reads and the MCU-version check are skipped,
                // and the flow goes straight to the temporary folder.
                if ((this._xmlAboutProgramProperty != null) && (this.Accessor != null))
                {
                    // A file counts as absent when its list entry has an empty name or the joined
                    // path does not exist. An empty name gives a path that ends in a backslash,
                    // which File.Exists rejects anyway.
                    if ((this._xmlAboutProgramProperty.ProgramFilesList[0].StrFileName == "") || !File.Exists(Param.StrImageFileFullName))
                    {
                        this.Accessor.IsExistImageFile = false;
                    }
                    else
                    {
                        this.Accessor.IsExistImageFile = true;
                    }

                    if ((this._xmlAboutProgramProperty.ProgramFilesList[1].StrFileName == "") || !File.Exists(Param.StrWebpageFileFullName))
                    {
                        this.Accessor.IsExistWebpageFile = false;
                    }
                    else
                    {
                        this.Accessor.IsExistWebpageFile = true;
                    }

                    if ((this._xmlAboutProgramProperty.ProgramFilesList[2].StrFileName == "") || !File.Exists(Param.StrWordStockFileFullName))
                    {
                        this.Accessor.IsExistWordStockFile = false;
                    }
                    else
                    {
                        this.Accessor.IsExistWordStockFile = true;
                    }

                    // ReadFileVersion is called only for files flagged as present just above, so
                    // missing files leave their CompVersion fields untouched.
                    if ((this.Accessor != null) && (this.Accessor.IsExistImageFile))
                    {
                        this.Accessor.CompVersion.ReadImageFileVersion = Accessor.ReadFileVersion(Param.StrImageFileFullName);
                    }

                    if ((this.Accessor != null) && (this.Accessor.IsExistWebpageFile))
                    {
                        this.Accessor.CompVersion.ReadWebFileVersion = Accessor.ReadFileVersion(Param.StrWebpageFileFullName);
                    }

                    if ((this.Accessor != null) && (this.Accessor.IsExistWordStockFile))
                    {
                        this.Accessor.CompVersion.ReadWordStockFileVersion = Accessor.ReadFileVersion(Param.StrWordStockFileFullName);
                    }

                    // The port is checked a third time right before the indexer on the next line
                    // reads ModuleID from the equipment table.
                    if (!_serverProxy.EquipmentTable.ContainsKey(_portName))
                    {
                        string info = GetLanguageInfo("PortConfilError");
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        Update_UI_status(true);
                        return;
                    }
                    NSCardType cardType = CustomTransform.ModelIdToNSCarType((int)_serverProxy.EquipmentTable[_portName].ModuleID);

                    // Only the listed A1, A2, A4 and B10 card types also request the sender
                    // application version. Every other type goes straight to the hardware version
                    // read.
                    switch (cardType)
                    {
                        case NSCardType.RecvSender_A1:      //A1
                        case NSCardType.SDDBImitate_A1_1:
                        case NSCardType.SDDBImitate_A1_2:
                        case NSCardType.SDDBImitate_A1_3:
                        case NSCardType.RecvSender_A2:      //A2
                        case NSCardType.SDDBImitate_A2_1:
                        case NSCardType.SDDBImitate_A2_2:
                        case NSCardType.SDDBImitate_A2_3:
                        case NSCardType.SDDBImitate_A4:      //A4
                        case NSCardType.RecvSender_A4:
                        case NSCardType.RecvSender_A4_A5s:
                        case NSCardType.SendSender_B10:     //B10
                            {
                                Accessor.GetHardwareAppVersion(_portName);
                            }
                            break;
                        default:
                            {
                                //不需要检查发送器应用程序版本
                            }
                            break;
                    }

                    // The refresh counter is reset, then the sender MCU hardware version is
                    // requested for this port. The reply is awaited through
                    // AutoResetReadVersionEvent below.
                    Accessor.NeedRefreshEquipmentCount = 0;
                    Accessor.GetHardwareVer(_portName, (int)LoadProgramTargetType.SenderMCU);

                    // Reset clears any earlier signal, then WaitOne blocks the UI thread for up to
                    // 5000 ms per device and returns early when the event is set. For example, 3
                    // devices means a wait of up to 15000 ms.
                    Accessor.AutoResetReadVersionEvent.Reset();
                    Accessor.AutoResetReadVersionEvent.WaitOne(5000 * equipmentCount, false);

                    // Word-stock support is queried for MCU1, followed by a second wait on the
                    // same event.
                    Accessor.GetWordIsSupport(_portName, (byte)SenderMCUType.HARDWARE_VER_MCU1);

                    // equipmentCount is reloaded from the label here, so the second wait scales
                    // with the shown device count. The first wait used whatever equipmentCount
                    // held before this call. The label text must parse as an integer.
                    equipmentCount = Convert.ToInt32(label_EquipmentNumberText.Text);
                    Accessor.AutoResetReadVersionEvent.Reset();
                    Accessor.AutoResetReadVersionEvent.WaitOne(5000 * equipmentCount, false);

                    // 表示当前连接的发送器型号的MCU版本是否读取成功，如果超时未成功，则列出消息，提示用户
                    if (!Accessor.IsReadMcuVerSucceed)
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _strReadMcuFailed, _strTitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                        Update_UI_status(true);
                        return;
                    }
                }


                // Each load gets a new GUID-named folder under the user's temp path. The trailing
                // backslash lets file names be appended directly.
                string strTempDir = Path.GetTempPath();
                string strSenderFileName = Guid.NewGuid().ToString();
                Param.SenderFileNamePath = strTempDir + strSenderFileName + "\\";

                if (!Directory.Exists(Param.SenderFileNamePath))
                {
                    Directory.CreateDirectory(Param.SenderFileNamePath);
                }

                // The program package is transformed with key byte 123 into this folder.
                // ReadSenderFileHeader and LoadProgramThread both read
                // _strEncryptionPackageFileFullName, so it must be set before either of them runs.
                _strEncryptionPackageFileFullName = Param.SenderFileNamePath + STR_ENCRYPTION_PACKAGEFILENAME;
                //加解密原始文件
                SyveTra.GigabitSystem.NovaProHD.EncryptionOrDecryptionToFile.EncryptionAndDecryption(Param.StrLoadProgramFileFullName, (byte)123, _strEncryptionPackageFileFullName);

                // A missing file, a short file or a flag mismatch in the transformed package all
                // end the load with the wrong-file message.
                if (!ReadSenderFileHeader())
                {
                    // 选择的文件不正确
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _strSelectedRightProgramFile, _strTitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
                    Update_UI_status(true);
                    return;
                }

                // _strFileVer was filled by ReadSenderFileHeader just before, in the dotted hex
                // form from GetVerInfo.
                label_ProHDVer.Text = "V" + _strFileVer;
           
            }
            else if (uC_SelectedSendType.checkBox_ReciveBoardFPGA.Checked)
            {
                //接收卡FPGA

                if (_versionInfo == null)
                {
                    // A null _versionInfo means no version description was loaded for the selected
                    // folder, and that is reported as a file that does not match the controller.
                    CustomMessageBox.ShowCustomMessageBox(ParentForm,
                        _strFileNotMacthControl,
                        _strTitleInfo,
                        MessageBoxButtons.OK,
                        MessageBoxIconType.Error);
                    Update_UI_status(true);
                    return;
                }
                // The FPGA file path is built from the folder text box and the file name taken
                // from _versionInfo.
                string selectedScanFPGAFile = textBox_FolderFileName.Text + "\\" + _versionInfo.ScanBoardFPGAFileName;
                try
                {
                    // Models are parsed as hex: "1A" gives 26. Any text that fails to parse gives
                    // -1. The scan-board MCU branch repeats the same parsing, so both set Param
                    // the same way.
                    this.Param.ScanModel = Convert.ToInt32(_versionInfo.ScanBoardModel, 16);
                }
                catch
                {
                    this.Param.ScanModel = -1;
                }
                try
                {
                    this.Param.ScanMCUModel = Convert.ToInt32(_versionInfo.ScanBoardMCUModel, 16);
                }
                catch
                {
                    this.Param.ScanMCUModel = -1;
                }
                // A missing source file is reported with its full path appended to the localized
                // text.
                if (selectedScanFPGAFile == "" || !File.Exists(selectedScanFPGAFile))
                {
                    string Info = GetLanguageInfo("NotFindLoadFile") + selectedScanFPGAFile;
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    Update_UI_status(true);
                    return;
                }
                // The hidden temp folder at _tempFile must exist before decryption writes into it.
                // Fixed names are appended directly to _tempFile.
                if (!CreateTempDirectory())
                {
                    string Info = GetLanguageInfo("CreatDirrctoryFail") + _tempFile;
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    Update_UI_status(true);
                    return;
                }

                // The receiver FPGA, module MCU and scan-board MCU each use their own fixed temp
                // name, so enabling several of them together keeps their decrypted files apart.
                Param.StrScanerFPGAFileFullName = _tempFile + "~tempScanBoardFPGA";

                //decrypt file
                if (!DataFileKeyCodec.DecryptFile(selectedScanFPGAFile, Param.StrScanerFPGAFileFullName))
                {
                    // DecryptFile reports failure through its return value, and the source path is
                    // shown to the user.
                    string Info = GetLanguageInfo("ParseFilError") + selectedScanFPGAFile;
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    Update_UI_status(true);
                    return;
                }
           
                // The output file is checked even after a successful decrypt, so a missing result
                // is caught before it is read.
                if (!File.Exists(Param.StrScanerFPGAFileFullName))
                {
                    string Info = GetLanguageInfo("ParseFilError");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    Update_UI_status(true);
                    return;
                }

                FileStream fss = null;
                try
                {
                    // Bytes 4 to 7 of the decrypted file hold the version. Conversion.Hex gives
                    // uppercase hex without padding, so 01 02 0A 10 shows as "V1.2.A.10".
                    byte[] FPGAver = new byte[4];
                    fss = new FileStream(Param.StrScanerFPGAFileFullName, FileMode.Open, System.IO.FileAccess.Read);
                    fss.Seek(4, SeekOrigin.Begin); //定位到版本信息
                    fss.Read(FPGAver, 0, 4);
                    label_ScanFPGA.Text = "V" + Conversion.Hex(FPGAver[0]) + "." + Conversion.Hex(FPGAver[1]) + "." + Conversion.Hex(FPGAver[2]) + "." + Conversion.Hex(FPGAver[3]);
                }
                catch (Exception ex)
                {
                    // A read error is only logged. The label keeps its old text and the load still
                    // goes ahead.
                    SystemLogCtrl.Error(ex.Message);
                }
                finally
                {
                    if (fss != null) fss.Close();
                }
          
            }
            // This is a separate if, not an else-if, so module MCU and scan-board MCU preparation
            // run after either earlier branch whenever they are checked.
            if (uC_SelectedSendType.checkBox_ModuleBoardMCU.Checked)
            {
                //网卡 MCU

                using (Frm_ModuleCount form = new Frm_ModuleCount())
                {
                    form.UpdateLanguage(LoadProgramsForm.LanguageFileName, LoadProgramsForm.SoftwareFont);
                    // The dialog's result is ignored, so form.Value becomes the module count
                    // however the dialog was closed.
                    form.ShowDialog(ParentForm);
                    Accessor.ModuleCount = form.Value;
                }
                // The _versionInfo check comes after the count dialog, so the user may enter a
                // count before the load is rejected.
                if (_versionInfo == null)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm,
                        _strFileNotMacthControl,
                        _strTitleInfo,
                        MessageBoxButtons.OK,
                        MessageBoxIconType.Error);
                    Update_UI_status(true);
                    return;
                }
                string selectedScanModuleFile = textBox_FolderFileName.Text + "\\" + _versionInfo.ModuleMCUFileName;
                if (selectedScanModuleFile == "" || !File.Exists(selectedScanModuleFile))
                {
                    string Info = GetLanguageInfo("NotFindLoadFile") + selectedScanModuleFile;
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    Update_UI_status(true);
                    return;
                }
                if (!CreateTempDirectory())
                {
                    string Info = GetLanguageInfo("CreatDirrctoryFail") + _tempFile;
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    Update_UI_status(true);
                    return;
                }

                // This uses its own temp name, so the scan-board MCU branch cannot overwrite this
                // file when both are checked.
                Param.StrMoudelMCUFileFullName = _tempFile + "~tempModuleBoardMCU";

                //decrypt file
                if (!DataFileKeyCodec.DecryptFile(selectedScanModuleFile, Param.StrMoudelMCUFileFullName))
                {
                    string Info = GetLanguageInfo("ParseFilError") + selectedScanModuleFile;
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    Update_UI_status(true);
                    return;
                }
                if (!File.Exists(Param.StrMoudelMCUFileFullName))
                {
                    string Info = GetLanguageInfo("ParseFilError");

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    Update_UI_status(true);
                    return;
                }
                FileStream fsp = null;
                try
                {
                    byte[] MCUver = new byte[4];
                    fsp = new FileStream(Param.StrMoudelMCUFileFullName, FileMode.Open, System.IO.FileAccess.Read);

                    // The first two bytes of the decrypted module file are kept on Accessor as
                    // MoudleFileLenBytes. The stream then seeks past bytes 2 and 3 to the version
                    // at offset 4.
                    Accessor.MoudleFileLenBytes = new byte[2];
                    fsp.Read(Accessor.MoudleFileLenBytes, 0, 2);

                    fsp.Seek(4, SeekOrigin.Begin); //定位到版本信息
                    fsp.Read(MCUver, 0, 4);
                    label_ModuleMCUVer.Text = "V" + Conversion.Hex(MCUver[0]) + "." + Conversion.Hex(MCUver[1]) + "." + Conversion.Hex(MCUver[2]) + "." + Conversion.Hex(MCUver[3]);
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.Message);
                }
                finally
                {
                    if (fsp != null) fsp.Close();
                }
            }
            if (uC_SelectedSendType.checkBox_ScanBoMCU.Checked)
            {
                // The scan-board MCU path repeats the FPGA steps (model parsing, existence check,
                // temp folder, decrypt) and then adds the checksum step below.
                if (_versionInfo == null)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm,
                        _strFileNotMacthControl,
                        _strTitleInfo,
                        MessageBoxButtons.OK,
                        MessageBoxIconType.Error);
                    Update_UI_status(true);
                    return;
                }
                string selectedScanMCUFile = textBox_FolderFileName.Text + "\\" + _versionInfo.ScanBoardMCUFileName;
                try
                {
                    this.Param.ScanModel = Convert.ToInt32(_versionInfo.ScanBoardModel, 16);
                }
                catch
                {
                    this.Param.ScanModel = -1;
                }
                try
                {
                    this.Param.ScanMCUModel = Convert.ToInt32(_versionInfo.ScanBoardMCUModel, 16);
                }
                catch
                {
                    this.Param.ScanMCUModel = -1;
                }
                if (selectedScanMCUFile == "" || !File.Exists(selectedScanMCUFile))
                {
                    string Info = GetLanguageInfo("NotFindLoadFile") + selectedScanMCUFile;
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    Update_UI_status(true);
                    return;
                }
                if (!CreateTempDirectory())
                {
                    string Info = GetLanguageInfo("CreatDirrctoryFail") + _tempFile;

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    Update_UI_status(true);
                    return;
                }

                Param.StrScanerMCUFileFullName = _tempFile + "~tempScanBoardMCU";

                //decrypt file
                if (!DataFileKeyCodec.DecryptFile(selectedScanMCUFile, Param.StrScanerMCUFileFullName))
                {
                    string Info = GetLanguageInfo("ParseFilError") + selectedScanMCUFile;

                    // The "1" and "2" suffixes tell a failed decrypt apart from a decrypt that
                    // left no output file, since both use the same localized text.
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Info + "1", "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    Update_UI_status(true);
                    return;
                }

                if (!File.Exists(Param.StrScanerMCUFileFullName))
                {
                    string Info = GetLanguageInfo("ParseFilError");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Info + "2", "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    Update_UI_status(true);
                    return;
                }

                System.IO.FileStream fs_castCheckSum = null;
                try
                {
                    // A 16-bit additive checksum, seeded with 0x5555, is appended to the decrypted
                    // scan-board MCU file, low byte first. For the bytes 01 02 the sum is 0x5558,
                    // so 58 55 is written. The file grows by 2 bytes and its version offset stays
                    // the same. A failure here ends the load with an error.
                    fs_castCheckSum = new FileStream(Param.StrScanerMCUFileFullName, FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
                    // The whole decrypted file is read into memory to compute the sum. The stream
                    // position is left at the end.
                    byte[] data = new byte[fs_castCheckSum.Length];
                    fs_castCheckSum.Read(data, 0, data.Length);

                    ushort YZ = 0x5555;
                    for (int i = 0; i < data.Length; i++)
                    {
                        YZ = (ushort)(YZ + data[i]);
                    }

                    byte[] YZ_Add = new byte[2];

                    YZ_Add = UshortToBytes(YZ);

                    fs_castCheckSum.Seek(fs_castCheckSum.Length, SeekOrigin.Begin); //加在扫描板程序后
                    fs_castCheckSum.Write(YZ_Add, 0, YZ_Add.Length);

                    // The stream is also closed in finally. Closing a FileStream that is already
                    // closed does nothing.
                    if (fs_castCheckSum != null)
                        fs_castCheckSum.Close();
                }
                catch (Exception Ex)
                {
                    // Unlike the version reads, a failure in the checksum step stops the load,
                    // because the appended checksum is part of the file that is sent.
                    SystemLogCtrl.Error(Ex.ToString());
                    string Info = GetLanguageInfo("ParseFilError");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    Update_UI_status(true);
                    return;
                }
                finally
                {
                    if (fs_castCheckSum != null) fs_castCheckSum.Close();
                }


                FileStream fss = null;
                try
                {
                    byte[] MCUver = new byte[4];
                    fss = new FileStream(Param.StrScanerMCUFileFullName, FileMode.Open, System.IO.FileAccess.Read);
                    fss.Seek(4, SeekOrigin.Begin); //定位到版本信息
                    fss.Read(MCUver, 0, 4);
                    label_ScanMCU.Text = "V" + Conversion.Hex(MCUver[0]) + "." + Conversion.Hex(MCUver[1]) + "." + Conversion.Hex(MCUver[2]) + "." + Conversion.Hex(MCUver[3]);
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.Message);
                }
                finally
                {
                    if (fss != null) fss.Close();
                }
            }

            // The progress bar and percent label are reset to zero and shown, and the update
            // button is disabled. The UI stays in this state until CompletedLoadProgram reports
            // back.
            progressBar.Show();
            progressBar.Value = 0;
            this._programProgressBarValue = 0;
            label_LoadProgramRate.Show();
            label_LoadProgramRate.Text = "0%";
            timerProgressBar.Start();
            Update_btnUpdate_status(false);

            // Each load start is logged to the list box with the local date and time.
            string str = DateTime.Now.ToString() + "--" + _strTipSending;
            AddMessageToListBox(str);

            // RemoteIPAndPort is the last field set on Param before it is handed to the worker,
            // which carries every path prepared above.
            Param.RemoteIPAndPort = _portName;
            if (StopMonitorHandler != null)
            {
                // Monitoring is stopped under the UPDATPRO key. CompletedLoadProgram restarts it
                // with the same key when the load ends.
                StopMonitorHandler(UPDATPRO, e);
            }
            OnBeginUpdateProgram();
            // The load runs on a thread-pool thread and this handler returns at once, so the UI
            // thread is free while the transfer runs.
            ThreadPool.QueueUserWorkItem(new WaitCallback(LoadProgramThread), this.Param);
        }

        /// <summary>
        /// Ushorts to bytes.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        private byte[] UshortToBytes(int data)
        {
            // The value is written little-endian and only its low 16 bits are kept. 0x5558 becomes
            // 58 55, and bits above 16 are dropped.
            byte[] arry = new byte[2];
            for (int i = 0; i < 2; i++)
            {
                arry[i] = (byte)(data >> (i * 8));
            }
            return arry;
        }

        /// <summary>
        /// 创建临时文件夹
        /// </summary>
        /// <returns></returns>
        private bool CreateTempDirectory()
        {
            try
            {
                // The folder is created when it is missing. Afterwards its attributes are forced
                // to exactly Hidden.
                var t = new DirectoryInfo(_tempFile);
                if (!t.Exists)
                {
                    t.Create();
                    t.Attributes = FileAttributes.Hidden;
                }
                else if (t.Attributes != FileAttributes.Hidden)
                {
                    // The comparison is against Hidden alone, so a folder whose attributes are
                    // Directory plus Hidden also differs and is set again on every call.
                    t.Attributes = FileAttributes.Hidden;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into false, so callers show their own message
                // and stop the load.
                SystemLogCtrl.Error("程序下载--创建临时目录异常：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 获取动态语言内容
        /// </summary>
        /// <param name="mark"></param>
        /// <returns></returns>
        private string GetLanguageInfo(string mark)
        {

            // Keys are lowercased before lookup, so "NotFindLoadFile" looks up "notfindloadfile".
            // A missing table or key gives an empty string, and messages built as text plus path
            // then show only the path.
            if (LoadProgramsForm.InfoTable != null
                && LoadProgramsForm.InfoTable.Contains(mark.ToLower()))
            {
                return (string)LoadProgramsForm.InfoTable[mark.ToLower()];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 读取发送数据包头
        /// </summary>
        /// <returns>True,读取成功 / False,读取失败</returns>
        private bool ReadSenderFileHeader()
        {
            // After the form has closed, the header is reported as unreadable and the file is not
            // opened.
            if (_bFormColse) return false;
            try
            {
                // FileShare.None opens the package exclusively, so no other open of the same file
                // succeeds while the header is read.
                using (FileStream fs = new FileStream(_strEncryptionPackageFileFullName, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    byte[] fileFlags = new byte[4];
                    // A file shorter than four bytes cannot carry the flag and is rejected.
                    if (fs.Read(fileFlags, 0, fileFlags.Length) < fileFlags.Length)
                    {
                        return false;
                    }

                    // The first four bytes are read as ASCII and must equal FILE_FLAG exactly.
                    if (System.Text.Encoding.ASCII.GetString(fileFlags) != FILE_FLAG)
                    {
                        return false;
                    }

                    byte[] verTmp = new byte[4];
                    // The next four bytes form the version, passed to GetVerInfo.
                    fs.Read(verTmp, 0, verTmp.Length);
                    _strFileVer = GetVerInfo(verTmp);
                }
            }
            catch (Exception ex)
            {
                // Any I/O error is logged at debug level and counts as an invalid header.
                SystemLogCtrl.Debug(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取版本号
        /// </summary>
        /// <param name="verByte"></param>
        /// <returns></returns>
        private string GetVerInfo(byte[] verByte)
        {
            // Each of the first four bytes becomes hex without padding, followed by a dot. Both
            // branches give the same result, since X1 and X2 only set a minimum width. For
            // example, 01 0A 1F 02 gives "1.A.1F.2".
            string verInfo = "";
            for (int i = 0; i < 4; i++)
            {
                if (verByte[i] <= 0xf)
                {
                    verInfo += verByte[i].ToString("X1") + ".";
                }
                else
                {
                    verInfo += verByte[i].ToString("X2") + ".";
                }
            }
            if (verInfo.Length > 0)
            {
                // The trailing dot from the loop is removed. The array must hold at least four
                // bytes.
                verInfo = verInfo.Remove(verInfo.Length - 1);
            }
            return verInfo;
        }

        /// <summary>
        /// 线程函数
        /// </summary>
        /// <param name="state"></param>
        private void LoadProgramThread(object state)
        {
            // When the form has already closed, the worker does nothing, and CompletedLoadProgram
            // is never called for this load.
            if (_bFormColse) return;
            LoadProgramParam param = (LoadProgramParam)state;

            CombineAndSplitFile combineAndSplitFile = new CombineAndSplitFile();
            // Only sender-side loads use the package transformed earlier. It is split into parts
            // inside param.SenderFileNamePath, and Accessor then builds its structure from param.
            if (uC_SelectedSendType.checkBox_NovaProHD.Checked || checkBox_SendCardMCU.Checked 
                || checkBox_SendCard5C.Checked || checkBox_SendCard4C.Checked || checkBox_SendCard8028.Checked 
                || checkBox_Image.Checked || checkBox_Webpage.Checked || checkBox_WordStock.Checked)
            {
                combineAndSplitFile.DivideDataPackageFile(_strEncryptionPackageFileFullName, param.SenderFileNamePath);
                Accessor.GetSenderPackageStructXmlFile(param);
            }

            if (Accessor != null)
            {
                //delaytime meaningless in protocol,set to zero always;
                Accessor.DelayTime = 0;

                // CompletedLoadProgram is the completion callback, and the user token is null.
                Accessor.LoadProgramNormal(param, CompletedLoadProgram, null);
            }
        }

        /// <summary>
        /// 完成下载程序的回调函数
        /// </summary>
        private void CompletedLoadProgram(CompletedLoadProgramResult res, object userToken)
        {
            // Monitoring restarts before the _bFormColse check, so it resumes even if the form
            // closed during the load.
            if (StartMonitorHandler != null)
            {
                StartMonitorHandler(UPDATPRO, null);
            }
            if (_bFormColse) return;
            if (res.IsSuccssful)
            {
                // After a sender MCU load, the device restarts. A waiting message is shown, _timer
                // is enabled and the wait time is reset before checking whether the device
                // reconnected.
                if (checkBox_SendCardMCU.Checked)
                {
                    var sCheckHardWareConnMessage = GetLanguageInfo("WaitProHDReboot");
                    SendProcessEnable(true, sCheckHardWareConnMessage);
                    _timer.Enabled = true;
                    _totalWaitTime = 0;
                    // Only a successful reconnect stops _timer and reports success here. If the
                    // check fails, no result is reported in this method and _timer stays enabled.
                    if (Accessor != null && Accessor.IsReConnectEquipment(_portName))
                    {
                        _timer.Enabled = false;
                        _isHardwareConnect = true;
                        SendProcessEnable(false, sCheckHardWareConnMessage);
                        if (_bFormColse) return;
                        UpdateProgramSucceedStatus endUpdateProgramSucceedStatus = new UpdateProgramSucceedStatus(IsUpdateProgramSucceed);
                        // Invoke is synchronous, so this callback thread waits until
                        // IsUpdateProgramSucceed, including its modal message box, finishes on the
                        // UI thread.
                        this.Invoke(endUpdateProgramSucceedStatus, new object[] { true, res.SendIndex });
                    }
                }
                else
                {
                    UpdateProgramSucceedStatus endUpdateProgramSucceedStatus = new UpdateProgramSucceedStatus(IsUpdateProgramSucceed);
                    this.Invoke(endUpdateProgramSucceedStatus, new object[] { true, res.SendIndex });
                }
            }
            else
            {
                UpdateProgramSucceedStatus endUpdateProgramSucceedStatus = new UpdateProgramSucceedStatus(IsUpdateProgramSucceed);
                this.Invoke(endUpdateProgramSucceedStatus, new object[] { false, res.SendIndex });
            }

            // The button is re-enabled and the end event raised after both success and failure.
            Update_btnUpdate_status(true);
            OnEndUpdateProgram();
            //升级完毕，清空此标识，用于监视程序的行为锁定判断，只有为fasle时，才能做升级操作
            Accessor.IsUpdateProgramNow = false;
        }

        /// <summary>
        /// 程序下载成功失败的条件判断及处理
        /// </summary>
        private void IsUpdateProgramSucceed(bool isUpdateSucceed, int sendIndex)
        {
            if (_bFormColse) return;
            if (isUpdateSucceed)
            {
                // sendIndex selects the outcome on success: 0 reports a missing load file and 1
                // shows full progress and the success UI. Any other value only re-enables the UI.
                if (sendIndex == 0)
                {
                    NotFindLoadFile();
                }
                if (sendIndex == 1)
                {
                    progressBar.Value = 100;
                    label_LoadProgramRate.Text = progressBar.Value.ToString() + "%";
                    // _isCompletedLoadProgram is set only for sendIndex 1 or a failure, not for
                    // sendIndex 0.
                    _isCompletedLoadProgram = true;
                    UpdateUISucceeded();
                }
            }
            else
            {
                UpdateUIFailed();
                _isCompletedLoadProgram = true;
            }
            Update_UI_status(true);
        }

        /// <summary>
        /// 升级成功后处理UI界面函数
        /// </summary>
        private void UpdateUISucceeded()
        {
            if (_bFormColse) return;
            string str = DateTime.Now.ToString() + "--" + _strSendSucceeded;
            AddMessageToListBox(str);
            label_TipStatus.ForeColor = Color.Green;
            label_TipStatus.Text = _strSendSucceeded;
            // The success box is modal, so the progress bar and percent label are hidden only
            // after the user closes it.
            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _strSendSucceeded, _strTitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
            progressBar.Hide();
            label_LoadProgramRate.Hide();
        }

        /// <summary>
        /// 升级失败后处理UI界面函数
        /// </summary>
        private void UpdateUIFailed()
        {
            if (_bFormColse) return;
            string str = DateTime.Now.ToString() + "--" + _strSendFailed;
            AddMessageToListBox(str);
            label_TipStatus.ForeColor = Color.Red;
            label_TipStatus.Text = _strSendFailed;

            // Of these two UI handlers, only the failure path stops timerProgressBar, and it does
            // so before the modal error box opens.
            timerProgressBar.Stop();
            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _strSendFailed, _strTitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
            progressBar.Hide();
            label_LoadProgramRate.Hide();
        }
    }
}
