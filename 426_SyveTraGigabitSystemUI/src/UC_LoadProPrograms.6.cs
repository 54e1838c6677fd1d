/*
 * Lets the user pick a communication port, choose a firmware folder, read back device program
 * versions and follow firmware update progress. Changing the port sets PortName and the card type,
 * which feed the version panel, the program display and whether sender controls are enabled.
 * Browsing hands a multi-program package to CommonMultiPackage. Any other folder goes through
 * chip-path matching, then either to the update notification center (when it holds a hardware
 * config file) or to SetCheck, which shows and saves the path. Version refresh clears the cached
 * version lists and trees, then sends read requests for all devices (index 0) or for one sender,
 * port and scanner chosen in the numeric boxes. Most handlers first re-run themselves on the UI
 * thread through Invoke or BeginInvoke before touching controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Nova.Control.CrystalButton;
using Nova.Control.DoubleBufferControl;
using SyveTra.GigabitSystem.ChangeVideoDevice;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass.DataTable;
using SyveTra.GigabitSystem.Edit.Interface;
using SyveTra.GigabitSystem.Edit.Version;
using SyveTra.GigabitSystem.Edit.Version.Singleton;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.HardwareUpdate;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.LSPEdit;
using SyveTra.GigabitSystem.LSPEdit.XML;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.ProtocalLanguageParser;
using SyveTra.GigabitSystem.UI.BLL;
using SyveTra.GigabitSystem.UI.Common;
using SyveTra.GigabitSystem.UI.VM;
using SyveTra.GigabitSystem.UI.XML;
using SyveTra.GigabitSystem.VersionInformation;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;
using MultiProgramUpdating.Model;
using SyveTra.GigabitSystem.NovaProHD;
using SyveTra.GigabitSystem.CloudServerManager;
using System.Diagnostics;
using Helpers;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Resource.Language.MultiLanguageUtils;
using SyveTra.GigabitSystem.ProtocolEnum;
using MultiProgramUpdating.Control;
using MultiProgramUpdating.BLL;
using OpenFileDialogExNS;
using Luxor;
using Nova.Codec.KeyCodec.DataFileKeyCodec;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 下载控制卡固件程序
    /// </summary>
    public partial class UC_LoadProPrograms : UserControl
    {
        #region control下拉框触发按钮逻辑事件
        public void comboBox_ComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception from the steps below is logged by message only and swallowed, so later
            // steps are skipped after a failure.
            try
            {
                // Once the control is disposed the handler does nothing, not even marshal to the
                // UI thread.
                if (this.IsDisposed == true)
                {
                    return;
                }
                // A call from another thread is posted with BeginInvoke and returns at once, so
                // the real work runs later on the UI thread.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        comboBox_ComPort_SelectedIndexChanged(sender, e);
                    }));
                    return;
                }

                // The count shows 0 when the newly selected port is the localized "OutOfNothing"
                // entry, and _chipCount otherwise.
                label_Count.Text = _chipCount.ToString();
                string value = GetLanguageInfo("OutOfNothing");
                if (comboBox_ComPort.Text == value)
                {
                    label_Count.Text = "0";
                }

                // The selected text becomes PortName, which the following steps use as their port
                // key.
                PortName = comboBox_ComPort.Text;

                GetIsUseSenderModulation(PortName);
                //切换同步／异步控制 
                if(_lctServerProxy.EquipmentTable.ContainsKey(_portName))
                {
                    // The equipment entry's ModuleID is mapped to nSCardType; if the port is not
                    // in EquipmentTable, nSCardType keeps its previous value.
                    int ModelField = (int)_lctServerProxy.EquipmentTable[_portName].ModuleID;
                    nSCardType = CustomTransform.ModelIdToNSCarType(ModelField);
                }

                // The version info panel gets the same port and card type before it redraws its
                // version and remark text.
                if (uC_HWVersionInfo1 != null)
                {
                    uC_HWVersionInfo1.PortName = PortName;
                    uC_HWVersionInfo1.nSCardType = nSCardType;
                    uC_HWVersionInfo1.UpdateVerAndRemarkDisplay();
                }
                SystemLogCtrl.Debug("COM_comboBox_ComPort_SelectedIndexChanged");
               
                ComPortChange(PortName);

                UpdateProgramDisplay();

                // For a known port, asynchronous hardware calls DisableSenderMess(false) and
                // synchronous hardware calls DisableSenderMess(true); an unknown port leaves the
                // sender controls as they were.
                if (_lctServerProxy.EquipmentTable.ContainsKey(PortName))
                {
                    if (SyveTra.GigabitSystem.Common.HardwareInfo.HardwareInfoList.IsAsynchronous((int)this._lctServerProxy.EquipmentTable[PortName].ModuleID))
                    {
                        DisableSenderMess(false);
                    }
                    else
                    {
                        DisableSenderMess(true);
                    }
                }
            }
            catch (System.Exception ex)
            {
                SystemLogCtrl.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Sends the boot-state query only when the proxy exists, the selected port is in
        /// EquipmentTable and its module ID maps to card type 0x6104; otherwise nothing is sent.
        /// </summary>
        public void ReadV900Mood()
        {
            if (_lctServerProxy != null && _lctServerProxy.EquipmentTable.ContainsKey(comboBox_ComPort.Text) && (int)CustomTransform.ModelIdToNSCarType((int)_lctServerProxy.EquipmentTable[comboBox_ComPort.Text].ModuleID) == 0x6104)
            {
                // The request targets _portName with index 0 and the simple-command timeout; its
                // result arrives later in CompletedReadResultEventArgs.
                PackageRequestReadData request = TGProtocolParser.ReadSender_V900IsInBoot(_portName, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, CompletedReadResultEventArgs);
                _lctServerProxy.SendRequestReadData(request);
            }
        }
        
        /// <summary>
        /// Completion callback for the boot-state read; it returns at once once _bFormColse is set.
        /// </summary>
        void CompletedReadResultEventArgs(object sender, CompletePackageRequestEventArgs e)
        {
            if (this._bFormColse)
            {
                return;
            }

            if (this.InvokeRequired == false)
            {
                // Any non-OK pack, communication or acknowledge result only logs an error; the
                // checkbox is left alone.
                if (e.Request.PackResult != PackageResults.OK ||
                    e.Request.CommResult != CommResults.OK ||
                    e.Request.AckCode != AckCodes.OK)
                {
                    SystemLogCtrl.Error(GetLanguageInfo("ReadV900IsInBoot"));
                }
                else
                {
                    int _inBootValue = 0;
                    if (TGProtocolParser.ParseV900IsInBoot((PackageRequestReadData)e.Request, out _inBootValue))
                    {
                        // Convert.ToInt32("0x55", 16) is 85; if the parsed value is 85,
                        // checkBox_SenderMCU is ticked, and any other value leaves it unchanged
                        // rather than clearing it.
                        if (_inBootValue == Convert.ToInt32("0x55", 16))
                        {
                            checkBox_SenderMCU.Checked = true;
                        }
                    }

                }
                // Set after both success and failure, so it marks that the read finished, not that
                // it succeeded.
                _isGetProgramVersion = true;
            }
            else
            {
                CompletedReadResultEventHandler d = new CompletedReadResultEventHandler(CompletedReadResultEventArgs);
                try
                {
                    // Invoke blocks the calling thread until the UI thread has run the same
                    // callback; exceptions from marshalling are logged.
                    this.Invoke(d, new object[] { sender, e });
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.Message);
                }
            }
        }


        private void button_Browse_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    button_Browse_Click(sender, e);
                }));
                return;
            }
            //取得完整文件路径
            string root, folderName;
            bool exception;
            // GetFilePath supplies the chosen root and folder name; when it fails, a warning
            // appears only if the exception flag is set, otherwise the method just returns.
            if (!FilePathConversion.GetFilePath(out root, out folderName, out exception))
            {
                if (exception)
                {
                    //选择文件夹路径错误或文件夹不存在，请重新选择！
                    string title;
                    // Falls back to the built-in Chinese message when the language table has no
                    // "StrErrorPath" entry.
                    if (!CustomTransform.GetLanguageString("StrErrorPath", _hashTable, out title))
                    {
                        title = "选择文件夹路径错误或文件夹不存在，请重新选择！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, title, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                return;
            }
            folderBrowserDialog_ProgramPath.SelectedPath = root;
            SystemLogCtrl.Debug("COM_button_Browse_Click");
            // Reports the chosen folder path to the analytics transfer under the local-load event
            // name.
            Hashtable _hashtable = new Hashtable();
            _hashtable.Add("file_name_var", folderBrowserDialog_ProgramPath.SelectedPath);
            ShenceDataTransfer.TransferData("后门本地加载", _hashtable);
            // Cleared before any matching so that GetScanBdPath sees only what this browse's match
            // sets.
            MatchingChipModel.IsMatchingChipProgram = false;


            _selectPath = folderBrowserDialog_ProgramPath.SelectedPath;

            CommonMultiPackage multiPackage = new CommonMultiPackage(_lctServerProxy, comboBox_ComPort.Text, this,DriverIC,DecodingIC,CurrentSelectedPortName,_langFileName);
            string packageRoot;
            // A multi-program package needs a selected port and a device for which IsSupNcp is
            // false; it then swaps the firmware label for the link label and opens the package
            // form, skipping the single-package handling below.
            if (multiPackage.IsMultiProgramPackage(folderBrowserDialog_ProgramPath.SelectedPath, out _jsonContent, out packageRoot))
            {
                if (string.IsNullOrEmpty(comboBox_ComPort.Text))
                {
                    string strNoSelectedAddress = CustomTransform.GetLanguageStringDefault("StrSelectedRemotePort", this._hashTable, "请选择通信口地址");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strNoSelectedAddress, "", MessageBoxButtons.OK, MessageBoxIconType.Prompt);
                    return;
                }
                //V900型号不支持ncp固件包更新
                if (new Matching().IsSupNcp(_lctServerProxy,comboBox_ComPort.Text))
                {
                    string strSupNcp = CustomTransform.GetLanguageStringDefault("SupportNCP", this._hashTable, "存在接收卡程序版本不支持rcfgx配置，无法在此更新程序");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strSupNcp, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }

                label_firmware.Visible = false;
                linkLabel_multiPackage.Visible = true;
                linkLabel_multiPackage.Text = folderName;
                multiPackage.ShowMultiPackageForm(packageRoot, linkLabel_multiPackage.Text, _jsonContent);
                return;
            }

            label_firmware.Visible = true;
            linkLabel_multiPackage.Visible = false;

            List<HWFileInfo> _fileInfoList;
            //以后的程序包加载都走这个分支
            if (!MatchingChipModel.MatchingImgProgramPath(root) && !GetScanBdPath(ref root, out _fileInfoList))
            {
                return;
            }
            // The selected path may have been extended by GetScanBdPath; a folder with a hardware
            // config file is sent to the notification center instead of being recorded here.
            if (HardwareFileHandle.IsExistHardwareConfigFile(folderBrowserDialog_ProgramPath.SelectedPath))
            {
                UpdateNotificationCenter.MessageCenter.PushMessageInCenter(this, new ChangeControllerMessage()
                {
                    FileName = folderName,
                    FilePath = folderBrowserDialog_ProgramPath.SelectedPath,
                    CurrentPortName = comboBox_ComPort.Text
                });
            }
            else
            {
                SetCheck(folderBrowserDialog_ProgramPath.SelectedPath, folderName);
                label_firmware.Text = folderName;
            }
        }

        /// <summary>
        /// 获取变色龙板卡（不同尺寸）固件程序
        /// </summary>
        /// <param name="applyFilePath"></param>
        private bool GetScanBdPath(ref string applyFilePath, out List<HWFileInfo> _fileInfoList)
        {
            // On failure the error prompt is shown here, so the caller does not show it again.
            if (!MatchingChipModel.MatchingChipProgramPath(applyFilePath, out _fileInfoList))
            {
                ErrorPrompt();
                return false;
            }
            // When the match chose a chip program, MatchingChipPath is appended to the selected
            // path as a plain string join with no separator added; with IsAllMatchingPath it
            // replaces the path entirely, and the resulting folder must exist.
            if (MatchingChipModel.IsMatchingChipProgram)
            {
                folderBrowserDialog_ProgramPath.SelectedPath += MatchingChipModel.MatchingChipPath;

                if (MatchingChipModel.IsAllMatchingPath)
                {
                    folderBrowserDialog_ProgramPath.SelectedPath = MatchingChipModel.MatchingChipPath;
                }
                if (!Directory.Exists(folderBrowserDialog_ProgramPath.SelectedPath))
                {
                    ErrorPrompt();
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Shows the localized "ParseFilError" prompt that both GetScanBdPath failures use.
        /// </summary>
        private void ErrorPrompt()
        {
            string title = GetLanguageInfo("ParseFilError");
            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, title, "", MessageBoxButtons.OK, MessageBoxIconType.Prompt);
        }

        /// <summary>
        /// 进度改变
        /// </summary>
        /// <param name="obj"></param>
        private void Up_updateRate(float obj)
        {
            // Values from 0 up to but not including 100 are progress, exactly 100 is success, and
            // everything else (negative, above 100, or the codes 253 to 255) is a failure.
            SystemLogCtrl.Info(string.Format("VX升级进度:{0}", obj.ToString()));
            // 未完成
            if (obj < 100f && obj >= 0)
            {
                //正在升级...
                string title = GetLanguageInfo("VX1000UpdateRate");
                // For example, 42.5 gives the localized text followed by ":42.5%", and the status
                // line shows "42.5%" in black.
                ResetProcessFormText(title + ":" + obj.ToString() + "%");
                StateShow(obj.ToString() + "%", Color.Black);
            }
            //完成表示升级成功
            else if (obj == 100f)
            {
                CloseProcessForm();
                // Invoke blocks this caller until the success box code has run on the UI thread;
                // the status line is updated afterwards.
                this.Invoke(new Action(() =>
                {
                    string strUpdateSucceed = string.Empty;
                    {
                        //升级成功                       
                        strUpdateSucceed = GetLanguageInfo("UpdateSucceeded");
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strUpdateSucceed, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }));
                StateShow(obj.ToString() + "%", Color.Black);
            }
            //表示升级出现错误
            else
            {
                // A value such as 100.5 or -1 also lands here and gets the generic failure text,
                // because only 253, 254 and 255 have their own messages.
                CloseProcessForm();
                string title = string.Empty;
                //顺序控制器-新老程序包不适配
                if (obj == 255)
                {
                    title = GetLanguageInfo("VX1000Update255");
                    StateShow(title, Color.Red);
                }
                // 程序包校验和错误
                else if (obj == 254)
                {
                    title = GetLanguageInfo("VX1000Update254");
                    StateShow(title, Color.Red);
                }
                //程序包写入重试超过最大次数
                else if (obj == 253)
                {
                    title = GetLanguageInfo("VX1000Update253");
                    StateShow(title, Color.Red);
                }
                else
                {
                    //升级失败                    
                    title = GetLanguageInfo("UpdateFailed");
                    StateShow(title, Color.Red);
                }
                //提示信息
                if (!string.IsNullOrEmpty(title))
                {
                    this.Invoke(new Action(() =>
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, title, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    }));
                }
            }
        }

        /// <summary>
        /// 更新程序中选择文件路径和文件名存储
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="fileName"></param>
        public void SetFolderFile(string filePath, string fileName)
        {
            // Public entry that lets other code record a chosen folder through the same path as
            // browsing.
            SetCheck(filePath, fileName);
        }

        private void SetCheck(string filePath, string fileName)
        {
            // A folder holding a hardware config file is only announced to the notification
            // center, so the labels, the saved path and the program display stay unchanged.
            if (HardwareFileHandle.IsExistHardwareConfigFile(filePath))
            {
                UpdateNotificationCenter.MessageCenter.PushMessageInCenter(this, new ChangeControllerMessage()
                {
                    FileName = fileName,
                    FilePath = filePath,
                    CurrentPortName = comboBox_ComPort.Text
                });
            }
            else
            {
                // Both labels are updated on the UI thread, directly or through a blocking Invoke.
                if (!InvokeRequired)
                {
                    label_firmware.Text = fileName;
                    textBox_ProgramPath.Text = filePath;
                }
                else
                {
                    this.Invoke(new Action(() =>
                    {
                        label_firmware.Text = fileName;
                        textBox_ProgramPath.Text = filePath;
                    }));
                }
                // The path is saved to the SAVE_FOLDER_PATH XML; a write failure is logged as a
                // warning and the display refresh still runs.
                try
                {
                    XmlSaveFolderPath xmlContent = new XmlSaveFolderPath();
                    xmlContent.StrFolderPath = filePath;
                    XmlParser.WriteLoadProgramXmlConfig(this.SAVE_FOLDER_PATH, xmlContent);
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Warn("更新配置路径写入【异常】" + ex?.ToString());
                }

                UpdateProgramDisplay();
            }
        }

        /// <summary>
        /// 刷新回读数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_RefreshVer_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one marshals with blocking Invoke, so a background
            // caller waits for the whole refresh.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    Button_RefreshVer_Click(sender, e);
                }));
                return;
            }
            // Refresh needs a live server proxy; if the proxy is null or the provider has exited,
            // only a prompt is shown.
            if (_lctServerProxy == null || _bLCTServerProviderExit)
            {
                string title = GetLanguageInfo("ServerEixt");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, title, "", MessageBoxButtons.OK, MessageBoxIconType.Prompt);
                return;
            }
            // The five cached version lists and their tree views are emptied so the replies to the
            // reads below fill them afresh.
            _bRefreshing = true;
            _senderMCUVersionInfo.Clear();
            _senderFPGAVersionInfo.Clear();
            _scanerFPGAVersionInfo.Clear();
            _moudelMcuVersionInfo.Clear();
            _scanerMCUVersionInfo.Clear();

            //刷新时将父级节点下所有节点清空
            TreeView_SendBoMCUVer.Nodes.Clear();
            TreeView_SendBoFPGAVer.Nodes.Clear();
            TreeView_ScanBoVer.Nodes.Clear();
            TreeView_MoudelMcuVer.Nodes.Clear();
            TreeView_ScanBoMCUVer.Nodes.Clear();
            if (checkBox_SmartModule.Checked)
            {
                // With smart modules enabled, a broadcast module command carrying BUS_MAX_COUNT as
                // bytes is sent first, and the code pauses for WAITETIMEFORMOUDELVERSION before
                // any version read.
                PackageRequestWriteData writeData = TGProtocolParser.ModuleOperCmd(_portName, 0xFF, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ModuleOperCmd", false, MakeModuleMcuData(0, 4, IntToBytes(BUS_MAX_COUNT)), ReadBeginRequest, null);
                _lctServerProxy.SendRequestWriteData(writeData);

                CustomTransform.Delay(WAITETIMEFORMOUDELVERSION, 60);
            }
            if (radioButton_RefreshAll.Checked)
            {
                //WIFI和USB的固件程序发送盒ID默认为0xff, sender的版本读取无须区分２串口与sender对应关系
                if (CustomTransform.IsSystemController(_nSCardType) && (int)_nSCardType != 0x3101)
                {
                    ReadSender_McuProgramEdition(0x00);
                    ReadSender_FPGAProgramEdition(0x00);
                }
                ReadScanner_FPGAProgramEdition(0x00, 0x00, 0x00);
                ReadScanner_McuProgramEdition(0x00, 0x00, 0x00);

                //是否读取智能模组版信息
                if (checkBox_SmartModule.Checked)
                {
                    ReadModuleConfigInfo(0x00, 0x00, 0x00);
                }
            }
            else if (radioButton_RefreshSingle.Checked)
            {
                //WIFI和USB的固件程序发送盒ID默认为0xff, sender的版本读取无须区分２串口与sender对应关系
                if (CustomTransform.IsSystemController(_nSCardType) && (int)_nSCardType != 0x3101)
                {
                    // The numeric boxes are 1-based while the read indices are 0-based, so sender
                    // box 3 becomes index 2.
                    ReadSender_McuProgramEdition((byte)((byte)numericUpDown_SenderBo.Value - 1));
                    ReadSender_FPGAProgramEdition((byte)((byte)numericUpDown_SenderBo.Value - 1));
                }
                // The scanner index is cast to ushort rather than byte, so a scanner box value of
                // 300 becomes index 299.
                ReadScanner_FPGAProgramEdition((byte)((byte)numericUpDown_SenderBo.Value - 1), (byte)((byte)numericUpDown_Port.Value - 1),
                    (ushort)(this.numericUpDown_ScanerBo.Value - 1));

                //是否读取智能模组版信息
                if (checkBox_SmartModule.Checked)
                {
                    // In single mode the module read is sent between the scanner FPGA and MCU
                    // reads, whereas refresh-all sends it last.
                    ReadModuleConfigInfo((byte)((byte)numericUpDown_SenderBo.Value - 1), (byte)((byte)numericUpDown_Port.Value - 1),
                    (ushort)(this.numericUpDown_ScanerBo.Value - 1));
                }

                ReadScanner_McuProgramEdition((byte)((byte)numericUpDown_SenderBo.Value - 1), (byte)((byte)numericUpDown_Port.Value - 1),
                    (ushort)(this.numericUpDown_ScanerBo.Value - 1));
                
            }
        }
        #endregion

        /// <summary>
        /// 判断是否选中文件夹中含有视频设备文件
        /// </summary>
        /// <returns></returns>
        bool IsVideoDevice()
        {
            // Only files directly in the folder named by textBox_ProgramPath are listed; a missing
            // or empty path makes DirectoryInfo or GetFiles throw, and nothing here catches it.
            DirectoryInfo di = new DirectoryInfo(this.textBox_ProgramPath.Text);
            FileInfo[] fileInfor = di.GetFiles();
            if (fileInfor == null || fileInfor.Length == 0)
            {
                return false;
            }
            foreach (var file in fileInfor)
            {
                // The check is case-sensitive on the text after the last dot: "a.tar.img" matches,
                // "a.IMG" does not, and a file named just "img" with no dot also matches.
                var temp = file.Name.Split('.');
                if (temp[temp.Length - 1] == "img")
                {
                    return true;
                }
            }
            return false;
        }
    }
}
