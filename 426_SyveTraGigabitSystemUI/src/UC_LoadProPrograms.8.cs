/*
 * Part of a user control that drives firmware work against connected controllers and scan boards.
 * It upgrades a video controller from a chosen folder by pairing an image file with a JSON device
 * list, or by extracting that list from the image itself. It checks the port's equipment and the
 * cascaded sender module IDs before an update starts. It shows or hides the golden FPGA panel and
 * sends golden or work FPGA commands. It reads burning packages back from a chosen scan board into
 * a local folder. Long operations share a progress form: ShowProcessForm opens it,
 * ResetProcessFormText updates it, and CloseProcessForm ends it; asynchronous results arrive
 * through events that are marshalled back onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Drawing;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocalStruct;
using SyveTra.GigabitSystem.Protocal;
using SyveTra.GigabitSystem.Message;
using SyveTra.GigablitSystem.DataClass;
using Nova.Windows.Forms;
using System.Reflection;
using SyveTra.GigabitSystem.DataProcess;
using SyveTra.GigabitSystem.RW;
using SyveTra.GigabitSystem.BurningPackages;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.BurningPackage;
using SyveTra.GigabitSystem.Log;

using Helpers;
using SyveTra.AccessSystem.Implementation;
using SyveTra.GigabitSystem.Common.ModuleIDAccess;
using Newtonsoft.Json;
using ICSharpCode.SharpZipLib.Zip;
using SyveTra.GigabitSystem.CloudServerManager.Util;
using CloudConfigManager;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 加载节目发送类
    /// </summary>
    public partial class UC_LoadProPrograms : UserControl
    {      
        #region VX1000升级接口
        //判断固件包并升级
        private void UpgrageVideoControl(string productName, int modelId)
        {
            // The package folder is taken from the folder dialog's last selection, so the dialog
            // must already have been used before this runs.
            var folderPath = folderBrowserDialog_ProgramPath.SelectedPath;
            // Keeps only the text before the first colon of the combo box entry, so "host:port"
            // becomes "host". If there is no colon, IndexOf returns -1 and Remove throws.
            var ip = comboBox_ComPort.Text.Remove(comboBox_ComPort.Text.IndexOf(":"));

            // Only the top level of the folder is listed; subfolders are not searched.
            string[] files = Directory.GetFiles(folderPath);

            // The flag, the image path, the JSON flag and the JSON path carry state from the scan
            // steps into the upgrade step, and the lambdas below capture them.
            bool haveImgFile = false;
            string strPackage = "";

            bool haveJsonFile = false;
            string strCompare = "";

            //step 1 : 固件包中存在特征文件
            foreach (var file in files)
            {
                //已经经过刷新窗体方法判断是否存在固件包 此处不影响代码
                if (Path.GetFileName(file).IndexOf(".img") != -1)
                {
                    // The "{0}" placeholder is filled with the package file name.
                    SystemLogCtrl.Info(string.Format("VX验证路径设置，升级包【{0}】", Path.GetFileName(file)));
                    // The match is a substring test on ".img", not an extension check, and only
                    // the first matching file in directory order is used.
                    haveImgFile = true;
                    strPackage = file; // 临时方案
                    break;
                }
            }

            //step 2 : 固件包中配置文件和包匹配
            if (haveImgFile)
            {
                // A companion config must have the same base name as the image, for example
                // "pkg.img" pairs with "pkg.json". Replace removes every occurrence of the suffix,
                // not just the trailing one.
                foreach (var file in files)
                {
                    // Files whose names do not contain ".json" are skipped before any name
                    // comparison.
                    if (Path.GetFileName(file).IndexOf(".json") != -1 && Path.GetFileName(file).Replace(".json", "") == Path.GetFileName(strPackage).Replace(".img", ""))
                    {
                        // Once a companion is found it is read and checked at once, so at most one
                        // JSON file decides the outcome.
                        SystemLogCtrl.Info(string.Format("VX升级，配置文件【{0}】", Path.GetFileName(file)));
                        haveJsonFile = true;
                        strCompare = file; // 临时方案

                        //检查配置文件是否匹配
                        var fileText = File.ReadAllText(strCompare);
                        // The companion is expected to be a JSON array of entries that carry a
                        // deviceId.
                        var CompareObj = JsonConvert.DeserializeObject<List<CompareRoot>>(fileText);

                        // Any single entry whose deviceId equals the model ID is enough to accept
                        // the package.
                        bool ok = CompareObj.Exists(r => r.deviceId == modelId);

                        if (ok)
                        {
                            //OK
                            break;
                        }
                        else
                        {
                            // A mismatch ends the upgrade here, before the progress form is shown,
                            // so there is nothing to close.
                            SystemLogCtrl.Info("Image文件不匹配，升级失败!");
                            return;
                        }
                    }
                }
            }

            //step 3 : 开启升级线程
            if (haveImgFile)
            {
                // From here on the work is queued with BeginInvoke, so it runs later on the UI
                // thread. The progress form below is opened before either queued action runs.
                SystemLogCtrl.Info("VX升级，存在程序包开始升级");                
                // With no companion JSON, the device list must be recovered from a header embedded
                // in the image file.
                if (!haveJsonFile)
                {
                    //从入口固件包提取配置文件
                    this.BeginInvoke(new Action(() =>
                    {
#region 读取入口固件中的json                  
                        // Holds the decoded config text from whichever header layout applies.
                        string txt= "";
                        // The image is opened for reading only and is closed before the extracted
                        // JSON is written to disk.
                        using (FileStream fs = new FileStream(strPackage, FileMode.Open))
                        {                            
                            // The model ID selects between two header layouts: the length at byte
                            // 4 followed by plain text, or the length at byte 0 followed by Base64
                            // text.
                            if (CustomTransform.IsBigHttp(modelId))
                            {
                                // In this layout the four-byte length field starts at byte offset
                                // 4, and the config bytes follow directly at offset 8.
                                var seek = 4;
                                var readLength = 4;
                                byte[] canPassLength = new byte[readLength];
                                fs.Seek(seek, SeekOrigin.Begin);
                                fs.Read(canPassLength, 0, readLength);
                                // BitConverter reads the length in the machine's byte order.
                                int length = BitConverter.ToInt32(canPassLength, 0);
                                SystemLogCtrl.Info("数据长度:" + length.ToString());

                                // The buffer size comes straight from the file header, so a
                                // corrupt length yields a wrong-sized read or an exception.
                                byte[] configfile = new byte[length];
                                fs.Read(configfile, 0, length);
                                // The config bytes are decoded with the system default code page.
                                txt = Encoding.Default.GetString(configfile);
                                SystemLogCtrl.Info("数据:" + txt);
                            }
                            else
                            {                                
                                //读取配置文件
                                byte[] info = new byte[4];
                                // In the other layout the length sits in the first four bytes, and
                                // the payload starts at offset 4.
                                fs.Read(info, 0, 4);
                                // Gives the number of payload bytes to read, taken from the first
                                // four bytes of the image.
                                int length = BitConverter.ToInt32(info, 0);
                                SystemLogCtrl.Info("数据长度:" + length.ToString());
                                // The payload read here is Base64 text, not yet the config itself.
                                byte[] data = new byte[length];
                                fs.Read(data, 0, length);

                                // Two decodes: bytes to Base64 text, then Base64 to bytes, then
                                // bytes to JSON text. Invalid Base64 throws FormatException inside
                                // the queued action.
                                txt = Encoding.Default.GetString(Convert.FromBase64String(Encoding.Default.GetString(data)));
                                SystemLogCtrl.Info("数据:" + txt);
                            }
                        }
#endregion

                        // step 1 : 保存配置文件                        
                        strCompare = strPackage.Replace(".img", "") + ".json";
                        // The extracted config is saved beside the image, so "pkg.img" gets
                        // "pkg.json". An existing file of that name is overwritten, and a later
                        // run then finds it as a companion.
                        File.WriteAllText(strCompare, txt);
                        //step 2 : 检查配置文件是否匹对
                        if (CustomTransform.IsBigHttp(modelId))
                        {                            
                            // The first layout's config is a single JSON object, not a list.
                            var fileText = File.ReadAllText(strCompare);
                            // The object carries a modelID, and it must equal the requested model
                            // ID exactly.
                            var CompareObj = JsonConvert.DeserializeObject<CompareRootJZ>(fileText);
                            // On a mismatch the upgrade stops before any updater is created.
                            if (CompareObj.modelID != modelId)
                            {                                
                                SystemLogCtrl.Info("Image文件不匹配，升级失败!");
                                // This return only leaves the lambda. The progress form shown
                                // after BeginInvoke has already been opened, so it is closed
                                // here first.
                                CloseProcessForm();
                                return;                                
                            }                            
                        }
                        else
                        {
                            // The second layout's config has the same list shape as a companion
                            // file, so the deviceId check is the same one used in step 2.
                            var fileText = File.ReadAllText(strCompare);
                            var CompareObj = JsonConvert.DeserializeObject<List<CompareRoot>>(fileText);
                            
                            // As in step 2, one matching deviceId is enough to accept the image.
                            bool ok = CompareObj.Exists(r => r.deviceId == modelId);
                            if (!ok)
                            {
                                SystemLogCtrl.Info("Image文件不匹配，升级失败!");
                                // As in the branch above, the progress form is already open when
                                // this queued action runs, so it is closed before returning.
                                CloseProcessForm();
                                return; 
                            }
                        }                        

                        //升级线程
                        UpdateVX1000 vX1000 = new UpdateVX1000();
                        // Progress is hooked up before Update starts, so the handler receives rate
                        // notifications from the start.
                        vX1000.updateRate += Up_updateRate;
                        // Receives the host part of the port text, the image path, the config path
                        // (companion or extracted) and the model ID.
                        vX1000.Update(ip, strPackage, strCompare, modelId);
                    }));    
                }
                else
                {
                    //固件+配置一起下发，直接开启升级线程
                    this.BeginInvoke(new Action(() =>
                    {
                        // Both files were found and checked in steps 1 and 2, so no extraction is
                        // needed.
                        UpdateVX1000 vX1000 = new UpdateVX1000();
                        // Subscribed before Update, as in the extraction branch.
                        vX1000.updateRate += Up_updateRate;
                        // Here the config path is the companion JSON found in step 2.
                        vX1000.Update(ip, strPackage, strCompare, modelId);
                    }));                    
                }
                // The localized start message is looked up by key.
                string strInfo = GetLanguageInfo("VX1000UpdateStart");
                // This runs before the queued actions, which is why the failure paths inside them
                // call CloseProcessForm.
                ShowProcessForm(strInfo, true);

                // Control returns here without waiting for the queued upgrade to finish.
                return;
            }
            else
            {
                // Without an image file nothing is queued and no form is shown; the only trace is
                // the log entry.
                SystemLogCtrl.Info("VX升级，不存在程序包");
                return;
            }
        }
        #endregion
        /// <summary>
        /// 判断端口设备是否存在
        /// </summary>
        /// <returns></returns>
        private bool IsErrorEquipment()
        {
            // When the existence flag is set, the equipment table checks below are skipped
            // entirely.
            if (_isExsit)
            {
                return false;
            }

            // An empty table means no equipment is connected at all. This check comes first so the
            // more specific port message is not shown in that case.
            if ((_lctServerProxy.EquipmentTable.Count <= 0))
            {
                // The message texts come from the language resources by key.
                string strInfo = GetLanguageInfo(("HaveNoneEquipment"));
                // Returns true after telling the user, so callers only need to abort.
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                return true;
            }
            // The table is keyed by port name, and the selected port must be one of its keys.
            if (!(_lctServerProxy.EquipmentTable.ContainsKey(_portName)))
            {
                // Shown when equipment exists but not on the selected port.
                string strInfo = GetLanguageInfo("PortConfilError");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                return true;
            }
            // False means the caller may go on and index the table with _portName.
            return false;
        }
        /// <summary>
        /// 级联对象匹配
        /// </summary>
        /// <returns></returns>
        private bool CascadeDeviceMatching(VersionDetailInfo scanCarInfo)
        {
            // Returns false without starting anything when the port has no usable equipment.
            if (IsErrorEquipment())
            {
                return false;
            }
            // The sender count for the port tells the accessor how many cascaded senders to query.
            int senderCount = _lctServerProxy.EquipmentTable[_portName].EquipTypeCount;

            //使用新协议读取控制器的面卡信息
            SenderModuleIDAccessor moduleIDAccessor = new SenderModuleIDAccessor(_lctServerProxy);
            // The result arrives later through this event; the update itself starts in
            // MatchingSenderModuleIDComplete, not here.
            moduleIDAccessor.MatchingSenderModuleIDResultEvent += MatchingSenderModuleIDComplete;
            // Starts the module ID read for every cascaded sender on the port, carrying the scan
            // board selection through to the event arguments.
            moduleIDAccessor.ReadCascadeSenderModuleID(_portName, senderCount, scanCarInfo);
           

            // The checkboxes are re-enabled right after the read starts.
            EnableCheckBox(true);
            string strInfo = GetLanguageInfo("ShowMatchingModuleIDState");
            // The progress form stays up until the completion handler calls CloseProcessForm.
            ShowProcessForm(strInfo, false);

            // True only means the match request was sent; the match result comes later through the
            // event.
            return true;
        }
        /// <summary>
        /// Completion handler for the module ID read; it may be raised off the UI thread.
        /// </summary>
        private void MatchingSenderModuleIDComplete(object sender, MatchingSenderModuleIDEventArgs e)
        {
            // Re-posts itself onto the UI thread and returns, so the body below always runs on the
            // UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    MatchingSenderModuleIDComplete(sender, e);
                }));
                return;
            }
            // The match type and the scan board selection both come from the event arguments.
            SendModuleIDMatchType sendModuleIDMatchType = e.SendModuleIDMatchType;
            // The same scan board selection that CascadeDeviceMatching passed in is handed on to
            // StartUpdateProgram.
            VersionDetailInfo versionDetailInfo = e.versionDetailInfo;
            // The progress form is closed before any branch, so both failure boxes and a
            // successful start see it closed.
            CloseProcessForm();
            // Error is reported as a module ID read timeout.
            if (sendModuleIDMatchType == SendModuleIDMatchType.Error)
            {
                EnableCheckBox(true);
                string strInfo = GetLanguageInfo("SenderModuleID_TimeOut");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Slogan);
                // Each failure path re-enables the checkboxes, shows a message and then signals
                // the end of the update.
                OnEndUpdateProgram();
                return;
            }
            else if (sendModuleIDMatchType == SendModuleIDMatchType.Different)
            {
                EnableCheckBox(true);
                string strInfo = GetLanguageInfo("DifferentSenderModuleID");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Slogan);
                OnEndUpdateProgram();
                return;
            }
            // Every other match type counts as success and starts the update with the selected
            // scan board target.
            StartUpdateProgram(versionDetailInfo);
        }
        /// <summary>
        /// 显示面卡设置
        /// </summary>
        /// <returns></returns>
        private bool ShowSelectScannerFrom(out VersionDetailInfo scanCarInfo)
        {
            // The out value is always assigned first, so callers get an object even on a false
            // return.
            scanCarInfo = new VersionDetailInfo();

            // Defaults to DialogResult.None until a dialog actually returns.
            DialogResult dialogResult = new DialogResult();
            // A target is asked for only when at least one scan board program is checked.
            if (checkBox_ScanBoardFPGA.Checked || checkBox_ScanBoardMCU.Checked)
            {
                // The target dialog appears only when scan board programs are the only ones
                // selected; any sender or module board selection falls through to the broadcast
                // confirmation.
                if ((!checkBox_ModuleBoardMCU.Checked) && (!checkBox_SenderFPGA.Checked) && (!checkBox_SenderMCU.Checked))
                {
                    // The using block disposes the dialog on every exit path, including the early
                    // return on Cancel.
                    using (Frm_SpecifyScanner specifyScanner = new Frm_SpecifyScanner())
                    {
                        specifyScanner.StartPosition = FormStartPosition.CenterScreen;
                        // The dialog gets the same language file and font as the main form.
                        specifyScanner.UpdateLanguage(LoadProgramsForm.LanguageFileName, LoadProgramsForm.SoftwareFont);
                        // ShowDialog blocks until the user closes the dialog.
                        dialogResult = specifyScanner.ShowDialog();
                        // Cancel re-enables the checkboxes, so the user can change the selection
                        // and try again.
                        if (dialogResult == DialogResult.Cancel)
                        {
                            EnableCheckBox(true);
                            return false;
                        }
                        else if (specifyScanner.SendDataType == Frm_SpecifyScanner.ScannerDataPackageSendType.ToSpecify)
                        {
                            // Sender and port indices are narrowed to one byte each, while the
                            // scan board index is stored as returned.
                            scanCarInfo.SenderIndex = (byte)specifyScanner.SendIndex;
                            scanCarInfo.PortIndex = (byte)specifyScanner.PortIndex;
                            scanCarInfo.ScanIndex = specifyScanner.ScannerIndex;
                        }
                        else if (specifyScanner.SendDataType == Frm_SpecifyScanner.ScannerDataPackageSendType.ToAll)
                        {
                            // Selecting every board fills all three levels with broadcast
                            // addresses.
                            scanCarInfo.SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS;
                            scanCarInfo.PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS;
                            scanCarInfo.ScanIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;
                        }
                    }
                    // Returns true for any non-Cancel dialog result, whichever target type was
                    // chosen.
                    return true;
                }
            }

            // Reached when no scan board program is checked, or when it is mixed with sender or
            // module board programs.
            string strInfo = GetLanguageInfo("EnterChange");

            // Cancelling the confirmation aborts and re-enables the checkboxes.
            if (CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OKCancel, MessageBoxIconType.None) == DialogResult.Cancel)
            {
                EnableCheckBox(true);
                return false;
            }
            // After confirmation the target is always broadcast at all three address levels.
            scanCarInfo.SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS;
            scanCarInfo.PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS;
            scanCarInfo.ScanIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;

            return true;
        }
        /// <summary>
        /// 转换端口为字节
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        byte[] UshortToBytes(int data)
        {
            // Only the low 16 bits of the int are kept, least significant byte first: 5000
            // (0x1388) gives {0x88, 0x13}.
            byte[] bytes = new byte[2];
            for (int i = 0; i < 2; i++)
            {
                // Byte i takes bits 8*i to 8*i+7; the cast drops everything above them.
                bytes[i] = (byte)(data >> (i * 8));
            }
            return bytes;
        }
        /// <summary>
        /// 清空网络信息框
        /// </summary>
        private void Button_Clear_Click(object sender, EventArgs e)
        {
            // Re-posts itself onto the UI thread when called from another thread.
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    Button_Clear_Click(sender, e);
                }));
                return;
            }

            // Only the grid's rows are cleared; its columns stay.
            if (dataGridView_NetInfo != null)
            {
                dataGridView_NetInfo.Rows.Clear();
            }
        }
        /// <summary>
        /// Drives an indeterminate progress bar by stepping it on each tick.
        /// </summary>
        private void timer_UpdateProcess_Tick(object sender, EventArgs e)
        {
            // Timer ticks may be re-posted so the bar is only changed on the UI thread.
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    timer_UpdateProcess_Tick(sender, e);
                }));
                return;
            }
            // Does nothing once the form is closing or the bar is gone.
            if (_bFormColse || toolStripProgressBar ==null)
                return;

            // Steps 0, 25, 50, 75, 100 and then wraps to 0, so the value never goes beyond 100.
            if (toolStripProgressBar.Value < 100)
                toolStripProgressBar.Value += 25;
            else
                toolStripProgressBar.Value = 0;
        }
        /// <summary>
        /// Opens the golden program panel by moving the version info control down and growing the
        /// load group.
        /// </summary>
        private void button_LoadGolden_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    button_LoadGolden_Click(sender, e);
                }));
                return;
            }
            // The load group grows by the golden panel's height while the version info control
            // shrinks and moves down by the same amount. The exit handler reverses this, so the
            // two must alternate to keep the layout consistent.
            groupbox_load.Height += groupBox_Golden.Height;
            uC_HWVersionInfo1.Height -= groupBox_Golden.Height;
            uC_HWVersionInfo1.Location = new Point(uC_HWVersionInfo1.Location.X, uC_HWVersionInfo1.Location.Y + groupBox_Golden.Height);
            // The version info control re-lays out its children after its size and position
            // change.
            uC_HWVersionInfo1.Set_UC_HWVersionInfo_Location();
            groupBox_Golden.Visible = true;
            // Reads the golden FPGA version at once, but only while the refresh button is enabled.
            if(button_RefreshGoldenVer.Enabled)
               Button_Ver_Click(null,null);
        }
        /// <summary>
        /// Undoes every layout change made by button_LoadGolden_Click, using the same height.
        /// </summary>
        private void button_ExitLoad_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    button_ExitLoad_Click(sender, e);
                }));
                return;
            }
            groupbox_load.Height -= groupBox_Golden.Height;
            uC_HWVersionInfo1.Height += groupBox_Golden.Height;
            uC_HWVersionInfo1.Location = new Point(uC_HWVersionInfo1.Location.X, uC_HWVersionInfo1.Location.Y - groupBox_Golden.Height);
            uC_HWVersionInfo1.Set_UC_HWVersionInfo_Location();
            groupBox_Golden.Visible = false;
            // Resets _keyIndex when the golden panel is hidden.
            _keyIndex = 0;
        }
        /// <summary>
        /// Stores the golden FPGA program on the scan boards. It needs a live server, a successful
        /// scan board FPGA send in this session and a known scan card model.
        /// </summary>
        private void button_SaveFPGAGolden_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    button_SaveFPGAGolden_Click(sender, e);
                }));
                return;
            }
            // A null proxy or the server-exit flag both count as the server being gone.
            if ((_lctServerProxy == null) || _bLCTServerProviderExit)
            {
                string strInfo = GetLanguageInfo((("ServerEixt")));
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Slogan);
                return;
            }
            // The send counter is reset before the preconditions are checked, so it restarts from
            // 0 even when the save is refused.
            _sendCount = 0;
            // The golden program can only be stored after a scan board FPGA program has been sent
            // successfully.
            if (!_bSendScanBoardFPGASuccess)
            {
                string strInfo = GetLanguageInfo((("NoSendScanBoardProgram")));
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Slogan);
                return;
            }
            else if (_scanCardModle == -1)
            {
                string strInfo = GetLanguageInfo((("ScanBoardModleError")));
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Slogan);
                return;
            }
            else
            {
                // Checkboxes are disabled for the duration of the send; _sendCount is passed
                // narrowed to a byte.
                EnableCheckBox(false);
                SendFPGAGoldenProgramStore((byte)_sendCount, _scanCardModle);
            }
        }
        /// <summary>
        /// 下载FPGA黄金程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_LoadFPGAGolden_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    button_LoadFPGAGolden_Click(sender, e);
                }));
                return;
            }
            // Same server check as the other golden buttons.
            if ((_lctServerProxy == null) || _bLCTServerProviderExit)
            {
                string strInfo = GetLanguageInfo((("ServerEixt")));
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Slogan);
                return;
            }
            // The reboot starts from send index 0.
            _sendCount = 0;
            EnableCheckBox(false);
            // Reboots the scan boards into the golden FPGA program.
            RebootGoldenFPGAProgram((byte)_sendCount);
        }
        /// <summary>
        /// Applies the loaded work FPGA program to every scan board on every port of every sender.
        /// </summary>
        private void crystalButton_ApplyLoad_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    crystalButton_ApplyLoad_Click(sender, e);
                }));
                return;
            }
            // Nothing is sent when the server is gone.
            if ((_lctServerProxy == null) || _bLCTServerProviderExit)
            {
                string strInfo = GetLanguageInfo((("ServerEixt")));
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Slogan);
                return;
            }
            _sendCount = 0;
            // Flags that the apply step is in progress before the reboot is requested.
            _bApplyLoad = true;
            EnableCheckBox(false);
            VersionDetailInfo scanCarInfo = new VersionDetailInfo();//面卡指定下的转发信息
            scanCarInfo.SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS;//0xFF
            scanCarInfo.PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS;//0xFF
            scanCarInfo.ScanIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;//0xFFFF
            // The all-broadcast target means no board-selection dialog is shown.
            RebootWorkFpgaProgram(scanCarInfo);
        }
        /// <summary>
        /// 检测重连控制卡开始
        /// 检测完成以后，即重连成功,重新请求控制器信息
        /// 重新请求
        /// </summary>
        private void button_ReConnect_Click(object sender, EventArgs e)
        {
            // Re-posts itself onto the UI thread when called from another thread.
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    button_ReConnect_Click(sender, e);
                }));
                return;
            }
            // The connecting status text is skipped for one card type, identified by _nSCardType.
            if (_nSCardType != (int)NovaCardType.NovaCardClassicB)
            {
                string strInfo = GetLanguageInfo(("BeginConnectController"));
                StateShow(strInfo, Color.Green);
            }
            VisibleProgressBar(true);
            EnableCheckBox(false);
            // The progress bar is shown and the controls are disabled before this server check. If
            // the check fails, both are restored before the method returns.
            if ((_lctServerProxy == null) || _bLCTServerProviderExit)
            {
                string strInfo = GetLanguageInfo(("ServerEixt"));
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Slogan);
                VisibleProgressBar(false);
                EnableCheckBox(true);
                return;
            }
            // The reconnect flag is set before the connection call, so the flag is already set
            // when the outcome is handled.
            _bReconnect = true;
            // A false return is reported at once with a message box.
            if (!_lctServerProxy.ConnectController())
            {
                string strInfo = GetLanguageInfo(("ConnectControllerFail"));
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Slogan);
            }
        }
        /// <summary>
        /// 读取当前所有面卡的固件版本信息
        /// </summary>
        private void Button_Ver_Click(object sender, EventArgs e)
        {
            // Also called with null arguments from button_LoadGolden_Click.
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    Button_Ver_Click(sender, e);
                }));
                return;
            }
            // Nothing is read when the server is gone.
            if ((_lctServerProxy == null) || _bLCTServerProviderExit)
            {
                string strInfo = GetLanguageInfo((("ServerEixt")));
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Slogan);
                return;
            }
            // The version read starts at index 0.
            ReadScanner_GoldenFPGAProgramVerion(0);
        }
        /// <summary>
        /// 全部刷新
        /// </summary>
        private void radioButton_RefreshAll_CheckedChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    radioButton_RefreshAll_CheckedChanged(sender, e);
                }));
                return;
            }
            // Acts only when the radio button becomes checked; the unchecking event changes
            // nothing.
            if (radioButton_RefreshAll.Checked)
            {
                // Refreshing all boards needs no address, so the sender, port and scan board
                // inputs are disabled.
                numericUpDown_SenderBo.Enabled = false;
                numericUpDown_Port.Enabled = false;
                numericUpDown_ScanerBo.Enabled = false;
            }
        }
        /// <summary>
        /// 指定刷新
        /// </summary>
        private void radioButton_RefreshSingle_CheckedChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    radioButton_RefreshSingle_CheckedChanged(sender, e);
                }));
                return;
            }
            // Only the checking event enables the address inputs, the reverse of the all-boards
            // handler.
            if (radioButton_RefreshSingle.Checked)
            {
                numericUpDown_SenderBo.Enabled = true;
                numericUpDown_Port.Enabled = true;
                numericUpDown_ScanerBo.Enabled = true;
            }
        }




        /// <summary>
        /// Splits an int into four bytes, least significant first: 0x12345678 gives {0x78, 0x56,
        /// 0x34, 0x12}.
        /// </summary>
        private byte[] IntToBytes(int data)
        {
            byte[] bytes = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                bytes[i] = (byte)(data >> (i * 8));
            }
            return bytes;
        }

        /// <summary>
        /// Inverse of IntToBytes: {0x78, 0x56, 0x34, 0x12} gives 0x12345678. It needs at least four
        /// bytes; a shorter array throws IndexOutOfRangeException.
        /// </summary>
        protected int BytesToInt(byte[] bytesData)
        {
            int data = 0;
            for(int i = 0; i < 4; i++)
            {
                // Each byte is shifted into its place; a top byte of 0x80 or more gives a negative
                // result, because the sum is computed in int.
                data += (bytesData[i] << (8 * i));
            }
            return data;
        }

        /// <summary>
        /// Ends an update run by turning off the send progress and showing a summary.
        /// </summary>
        private void NoitfyUpdateProgramEnd()
        {
            SendProcessEnable(false, "");
            String strInfo = string.Empty;
            // No initial update and a chip count of zero are treated as a failed connection; every
            // other combination counts as a finished load.
            if (!_isInitUpdate && _chipCount == 0)
            {
                strInfo = GetLanguageInfo("ConnectControllerFail");
            }
            else
            {
                strInfo = GetLanguageInfo("LoadEnd");
            }
            // Reports the load as complete with the chosen message.
            TipLoadComplete(true, strInfo);
        }
        private void button_ReadBack_Click(object sender, EventArgs e)
        {
            // Uses Invoke rather than BeginInvoke, so a caller on another thread waits until the
            // read-back has been started.
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    button_ReadBack_Click(sender, e);
                }));
                return;
            }

            ReadBurnPack();
        }

        /// <summary>
        /// Turns each read-back progress state into a progress form update, a success box or a
        /// failure box.
        /// </summary>
        private void ProgressStateTracking(object sender, ReadScannerStateEventArgs args)
        {
            if (InvokeRequired)
            {
                // Invoke makes the raising thread wait until the UI has handled the state.
                this.Invoke(new MethodInvoker(() =>
                {
                    ProgressStateTracking(sender, args);
                }));
                return;
            }
            // Progress is a string that is filled into the {0} slot of the localized templates
            // below.
            string argsSender = args.Progress;
            RequestPackageProgressState progressState = args.RequestPackageProgressState;
            switch (progressState)
            {
                // Input failures and FPGA content timeouts share one failure message; only this
                // group also writes the exact state to the error log.
                case RequestPackageProgressState.ReadFPGAPack_InputScanInfoFailure:
                case RequestPackageProgressState.ReadMCUPack_InputScanInfoFailure:
                case RequestPackageProgressState.Package_FPAG_Content_Read_Timeout:
                    SyveTra.GigabitSystem.Log.SystemLogCtrl.Error("固件刷新失败类型："+string.Format("{0}",progressState));
                    ShowReadBackPackFailResultInfo("ReadScannerBurningPackageFailure");
                    break;
                // The selected card type cannot have its burning package read back.
                case RequestPackageProgressState.CannotReadBackPack:
                    ShowReadBackPackFailResultInfo("CannotReadBackPack");
                    break;
                case RequestPackageProgressState.FPGA_ReadingPackage:
                    ShowReadPackProcessInfo(argsSender, "FPGAPack_Reading");
                    break;
                // The check states are reported as check failures.
                case RequestPackageProgressState.FPGA_CheckPackage:
                    ShowReadBackPackFailResultInfo("Package_FPAG_Check_Failure");
                    break;
                // Progress states only change the progress form text and leave the form open, so
                // later states keep updating it.
                case RequestPackageProgressState.FPGA_ReadingPackageCompleted:
                    ShowReadPackProcessInfo(argsSender, "FPGAPack_ReadComplete");
                    break;
                case RequestPackageProgressState.MCU_ReadingPackage:
                    ShowReadPackProcessInfo(argsSender, "MCUPack_Reading");
                    break;
                case RequestPackageProgressState.MCU_CheckPackage:
                    ShowReadBackPackFailResultInfo("Package_MCU_Check_Failure");
                    break;
                case RequestPackageProgressState.MCU_ReadingPackageCompleted:
                    ShowReadPackProcessInfo(argsSender, "MCUPack_ReadComplete");
                    break;
                // Any completion or file-saved state closes the progress form and reports the
                // package as saved.
                case RequestPackageProgressState.ReadFPGAPack_Complete:
                case RequestPackageProgressState.ReadMCUPack_Complete:
                case RequestPackageProgressState.SavedFPGAPackageToFile:
                case RequestPackageProgressState.ReadFontLibPack_Complete:
                case RequestPackageProgressState.ReadGammaPack_Complete:
                    ShowSavePackSuccessResultInfo("SavedScannerBurningPackages");
                    break;
                // Timeouts in any package type close the form and report the save as failed.
                case RequestPackageProgressState.ReadFPGAPack_Timeout:
                case RequestPackageProgressState.ReadMCUPack_Timeout:
                case RequestPackageProgressState.ReadFontLibPack_Timeout:
                case RequestPackageProgressState.ReadGammaPack_Timeout:
                    ShowReadBackPackFailResultInfo("SavedScannerBurningPackageFailure");
                    break;
                case RequestPackageProgressState.ReadFontLib_ReadingPackage:
                    ShowReadPackProcessInfo(argsSender, "FontLibPack_Reading");
                    break;
                case RequestPackageProgressState.ReadFontLib_ReadingPackageCompleted:
                    ShowReadPackProcessInfo(argsSender, "FontLibPack_ReadComplete");
                    break;          
                // Reading the scan board information failed.
                case RequestPackageProgressState.ReadBoxInfoFail:
                    ShowReadBackPackFailResultInfo("GetScannerInfo_Fail");
                    break;
                case RequestPackageProgressState.ReadGammaPack_ReadingPackage:
                    ShowReadPackProcessInfo(argsSender, "GammaTablePack_Reading");
                    break;
                case RequestPackageProgressState.ReadGammaPack_ReadingPackageCompleted:
                    ShowReadPackProcessInfo(argsSender, "GammaTablePack_ReadComplete");
                    break;
                // States not listed are ignored, and the progress form stays as it is.
                default: break;
            }
        }        

        /// <summary>
        /// Runs the read-back flow: check the server and equipment, check that the card type
        /// supports read-back, ask for a target and folder, then send the request.
        /// </summary>
        private void ReadBurnPack()
        {
             string filePath = string.Empty;
            string strInfo = string.Empty;
            ScannerInfo scanCarInfo = null; 

            // Unlike the other handlers, only a null proxy is checked here; the server-exit flag
            // is not.
            if (_lctServerProxy == null)
            {
                ShowInfoWithMessageBox("ServerEixt");
                return;
            }
            // The empty-table and missing-port checks come in the same order as in
            // IsErrorEquipment.
            if (_lctServerProxy.EquipmentTable.Count == 0)
            {
                ShowInfoWithMessageBox("HaveNoneEquipment");
                return;
            }
            if (!_lctServerProxy.EquipmentTable.ContainsKey(_portName))
            {
                ShowInfoWithMessageBox("PortConfilError");
                return;
            }
            // The card type is derived from the module ID of the equipment on the selected port.
            int carType = (int)CustomTransform.ModelIdToNSCarType(_lctServerProxy.EquipmentTable[_portName].ModuleID);
            // Cards that map to the not-supported type cannot be read back, so the user is told
            // before any dialog opens.
            if(carType == (int)NSCarType.NSC_NotSupport)
            {
                ShowInfoWithMessageBox("CannotReadBackPack");
                return;
            }

            // The user can cancel either the scan board dialog or the folder dialog.
            if (!SelectSavePack(out filePath, out scanCarInfo, strInfo))
                return;

             // Runs only after both a scan board and a folder were chosen.
             SendReadRequest(filePath, scanCarInfo, strInfo);
        }

      /// <summary>
      /// 选择读取指定星卡烧录包到本地文件
      /// </summary>
      /// <param name="filePath">烧录包保存路径</param>
      /// <param name="scanCarInfo">指定星卡信息</param>
      /// <param name="info">提示信息</param>
      /// <returns></returns>
        private bool SelectSavePack(out string filePath,  out ScannerInfo scanCarInfo, string info)
        {
            // Both out values are cleared first, so a false return leaves them empty and null.
            filePath = string.Empty;
            scanCarInfo = null;

            // Frm_InputScanner and the FolderBrowserDialog are disposed once they have been shown.
            Frm_InputScanner inputScann = new Frm_InputScanner();
            inputScann.UpDateLangue(LoadProgramsForm.LanguageFileName, LoadProgramsForm.SoftwareFont);
            inputScann.StartPosition = FormStartPosition.CenterParent;

            // Cancel in the scan board dialog ends the flow before the folder dialog is shown.
            if (inputScann.ShowDialog() == DialogResult.Cancel)
            {
                inputScann.Dispose();
                return false;
            }

            // The target carries the current port plus the sender, port and scan board addresses,
            // narrowed to byte, byte and ushort.
            scanCarInfo = new ScannerInfo();
            scanCarInfo.PortName = _portName;
            scanCarInfo.SenderAddr = (byte)inputScann.SendIndex;
            scanCarInfo.PortAddr = (byte)inputScann.PortIndex;
            scanCarInfo.ScanBoardAddr = (ushort)inputScann.ScannerIndex;
            // The indices are copied out before the dialog is disposed.
            inputScann.Dispose();

            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();

            // Any result other than OK, not just Cancel, aborts the flow.
            if (folderBrowser.ShowDialog() != DialogResult.OK)
            {
                folderBrowser.Dispose();
                return false;
            }

            // The selected folder is read before the dialog is disposed.
            filePath = folderBrowser.SelectedPath;            
            folderBrowser.Dispose();

            if (filePath == null)
            {                
                ShowInfoWithMessageBox("SelectRightFilePath");
                return false;
            }

            return true;
        }

      /// <summary>
      /// Subscribes to progress before the read starts, so early states are not lost.
      /// </summary>
      private void SendReadRequest(string filePath, ScannerInfo scanCarInfo, string info)
      {
          ScannerBurningPackage scannerBurningPackage = new ScannerBurningPackage(_lctServerProxy);
          scannerBurningPackage.ProgressStateTrackingEvent += new ReadScannerBurningPackageEventHandle(ProgressStateTracking);
          ScannerInfo scannerInfo = new ScannerInfo();
          // The selected scan board target and folder are passed to the read; the progress form is
          // opened right after the call.
          scannerBurningPackage.ReadScannerBurningPackage(filePath, true, scanCarInfo);
          info = GetLanguageInfo("ReadingProgramPackage");
          // The form opened here is later re-titled by progress states and closed by the final
          // success or failure state.
          ShowProcessForm(info, false);
      }

      /// <summary>
      /// Used for the final success states; the progress form must be closed before the message box
      /// opens.
      /// </summary>
      private void ShowSavePackSuccessResultInfo(string infoTag)
      {
          CloseProcessForm();
          ShowInfoWithMessageBox(infoTag);
      }

      private void ShowInfoWithMessageBox(string infoTag)
      {
          // The tag is a language resource key, not the text that is shown.
          string errorInfo = GetLanguageInfo(infoTag);
          CustomMessageBox.ShowCustomMessageBox(this.ParentForm, errorInfo, "", MessageBoxButtons.OK);
      }

      /// <summary>
      /// Keeps the progress form open and replaces its text with the localized template, with proc
      /// in the {0} slot.
      /// </summary>
      private void ShowReadPackProcessInfo(string proc, string infoTag)
      {
          string errorInfo = GetLanguageInfo(infoTag);
          // A template without {0} shows unchanged, and proc is dropped.
          ResetProcessFormText(string.Format(errorInfo, proc));
      }

      /// <summary>
      /// Closes the progress form before the failure message, so the two are never shown together.
      /// </summary>
      private void ShowReadBackPackFailResultInfo(string infoTag)
      {
          CloseProcessForm();
          string errorInfo = GetLanguageInfo(infoTag);
          CustomMessageBox.ShowCustomMessageBox(this.ParentForm, errorInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Slogan);
      }
    }
}
