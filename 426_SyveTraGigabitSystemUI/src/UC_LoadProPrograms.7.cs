/*
 * Starts loading program files onto the connected hardware when the change-program button is
 * clicked. The handler first moves itself onto the UI thread. It then either hands the whole job
 * to CommonMultiPackage, when the multi-package link is visible, or runs the single-package path.
 * On that path it may switch to a video-control upgrade driven by Config\VideoCtrl.ini. Otherwise
 * it checks the proxy, path and checkbox selection, reads the package's XML list into
 * _versionInfo, and decrypts each checked sender, scan-board or module file into a temp copy whose
 * version it shows. It ends with either cascade matching on a known port, or a port dialog
 * followed by a scan-board send or a sender reset and encrypted handshake, leaving _totalFileLen,
 * the temp paths and _portName set for those calls.
 */
using Nova.Codec.KeyCodec;
using Nova.Control;
using Nova.IO;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.HardwareUpdate;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.LCTServerMessageProxy;
using Nova.Message.Common;
using Nova.Message.LCTMessageProtocol;
using SyveTra.GigabitSystem.UI.BLL;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Newtonsoft.Json.Linq;
 namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LoadProPrograms: UserControl
    {
        private void button_ChgProgram_Click(object sender, EventArgs e)
        {
            // Clicks raised off the UI thread are replayed through Invoke, which blocks until the
            // UI-thread run finishes; the return that follows stops the same work from running a
            // second time on the calling thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.button_ChgProgram_Click(sender, e);
                }));
                return;
            }
            //////////////////////////////////////////多节目//////////////////////////////////////
            if (this.linkLabel_multiPackage.Visible)
            {
                // When the multi-package link is showing, all of the work is handed to
                // CommonMultiPackage with the proxy, the COM combo text, this control, both IC
                // settings, the selected port and the language file. Nothing else in this handler
                // runs on that branch.
                CommonMultiPackage mutiPackage = new CommonMultiPackage(this._lctServerProxy, this.comboBox_ComPort.Text, this, this.DriverIC, this.DecodingIC, this.CurrentSelectedPortName, _langFileName);
                mutiPackage.ShowMultiPackageForm(this._selectPath, this.linkLabel_multiPackage.Text, this._jsonContent);
            }
            else
            {
                // Per-click state is reset before any check can return: the running byte total of
                // decrypted sender files and the two flags that only the port-dialog route below
                // sets back to true.
                _totalFileLen = 0;
                _isExsit = false;
                _isInitUpdate = false;
                // One buffer holds the version bytes for every component read below. Only indexes
                // 0 to 3 are ever filled or shown, and bytes a short read leaves untouched keep
                // whatever the previous component wrote there.
                byte[] bHeadVer = new byte[5];

                // A missing proxy or a set exit flag stops the load before anything else, because
                // the proxy's EquipmentTable and send calls are needed on every later route.
                if (_lctServerProxy == null || this._bLCTServerProviderExit)
                {
                    string info = GetLanguageInfo("ServerEixt");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }

                // An empty path is rejected here, so the XML and component paths built from this
                // text further down always have a non-empty folder part.
                if (this.textBox_ProgramPath.Text == "")
                {
                    string infostr = GetLanguageInfo("PleaseSelectPath");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }


                // Keeps the folder browser's start folder in step with the path being loaded.
                folderBrowserDialog_ProgramPath.SelectedPath = this.textBox_ProgramPath.Text;

                bool bVideo = IsVideoDevice();

                // The video-control check runs only when the proxy knows the current port;
                // otherwise the handler goes straight to the normal checkbox flow.
                if (_lctServerProxy.EquipmentTable.ContainsKey(_portName))
                {
                    string fileName = Path.Combine(Application.StartupPath, "Config\\VideoCtrl.ini");

                    int modelId = _lctServerProxy.EquipmentTable[_portName].ModuleID;

                    // The converted card type is used only in the non-video log line below.
                    var cardHardId = CustomTransform.ModelIdToNSCarType(modelId);//获取对应的硬件类型
                    // A missing VideoCtrl.ini is logged and the normal load continues, but a file
                    // that exists and parses to null or to an empty map aborts the whole click
                    // after closing the process form.
                    if (File.Exists(fileName))
                    {
                        // The parsed map goes from model id to the video file path handed to
                        // UpgrageVideoControl, as the lookup below shows.
                        Dictionary<int, string> applicableModels = CommonMethod.ParseVideoControlConfig(fileName);//获取适用型号
                        if (applicableModels == null || applicableModels.Count == 0)
                        {
                            this.CloseProcessForm();
                            SystemLogCtrl.Info("VX升级，升级异常，未找到视频配置文件或配置文件无效！");
                            return;
                        }

                        // Both conditions must hold: the model id must be listed in the ini map
                        // and IsVideoDevice must have returned true. For example, a listed model
                        // on a non-video device falls through to the normal flow with only a log
                        // line.
                        if (applicableModels.ContainsKey(modelId) && bVideo)
                        {
                            SystemLogCtrl.Info("VX系列开始升级>>>modelId:" + modelId);
                            // The video route always returns, success or failure; any exception
                            // from the upgrade is logged and the process form is still closed, so
                            // none of the checkbox-based loading below runs for these models.
                            try
                            {
                                string videoFilePath = applicableModels[modelId];
                                this.UpgrageVideoControl(videoFilePath, modelId);
                                this.CloseProcessForm();
                            }
                            catch (Exception ex)
                            {
                                this.CloseProcessForm();
                                SystemLogCtrl.Error("VX升级，升级异常" + ex);
                            }
                            return;
                        }
                        else
                        {
                            SystemLogCtrl.Info("非VX系列:modelId:" + modelId + "nSCardType:" + cardHardId);
                        }
                    }
                    else
                    {
                        SystemLogCtrl.Info("配置文件不存在");
                    }
                }

                // Aborts with a hint when none of the four sender and scan-board checkboxes are
                // enabled and the module MCU box is not checked; this tests Enabled, whereas the
                // later selection checks test Checked.
                if (!this.checkBox_SenderMCU.Enabled && !this.checkBox_SenderFPGA.Enabled && !this.checkBox_ScanBoardFPGA.Enabled && !this.checkBox_ScanBoardMCU.Enabled && !this.checkBox_ModuleBoardMCU.Checked)
                {
                    string infostr = GetLanguageInfo("ReadRightLoadFile");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                    return;
                }



                VersionDetailInfo versionDetailInfo = null;
                // ShowSelectScannerFrom fills versionDetailInfo, which is passed later to
                // CascadeDeviceMatching, SendScanBoard_FPGA, SendSender_Reset and
                // Send_EncryptHandShake. A false result counts as a cancel and ends the click with
                // the checkboxes untouched.
                bool bSelectCancle = !this.ShowSelectScannerFrom(out versionDetailInfo);
                if (bSelectCancle)
                {
                    return;
                }

                // The checkboxes stay disabled for the rest of the flow, and most failure returns
                // below call EnableCheckBox(true) again before leaving.
                EnableCheckBox(false);

                // For the gigabit card type the version flag is cleared, ReadV900Mood is called,
                // and the loop then waits for the flag to come back true.
                if (_nSCardType == NSCardType.NSCT_GIGABIT)
                {
                    this._isGetProgramVersion = false;

                    this.ReadV900Mood();

                    // The loop runs at most 61 times (i = 0, 50, ..., 3000), calling Delay(50, 5)
                    // and DoEvents each time so the UI keeps pumping messages. It exits early as
                    // soon as _isGetProgramVersion is true; if the flag never turns true, the flow
                    // simply continues after the last pass.
                    for (int i = 0; i <= 3000; i += 50)
                    {
                        CustomTransform.Delay(50, 5);
                        Application.DoEvents();

                        if (this._isGetProgramVersion)
                        {
                            break;
                        }
                    }
                }

                //读取Xml文件
                bool bXmlSuc = false;
                // The package's list file is opened from the chosen folder joined with
                // _dataListName; bXmlSuc reports whether it parsed, and a failure re-enables the
                // checkboxes and stops.
                LCTDictionary xmlFile = new LCTDictionary(this.textBox_ProgramPath.Text + "\\" + _dataListName, default(Nova.Xml.XmlFile.XmlFileFlag), out bXmlSuc);
                if (!bXmlSuc)
                {
                    SystemLogCtrl.Info("COM_button_ChgProgram_Click1");
                    string infostr = GetLanguageInfo("XmlParseFial");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    EnableCheckBox(true);
                    return;
                }
                //读取应用程序版本信息
                this._versionInfo = new VersionInfo();
                // Entry 0 of the list supplies the file names and model numbers used by every
                // component section below.
                if (!xmlFile.GetVersionInfo(0, ref this._versionInfo))
                {
                    SystemLogCtrl.Info("COM_button_ChgProgram_Click2");
                    string infostr = GetLanguageInfo("XmlParseFial");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    EnableCheckBox(true);
                    return;
                }
                else
                {
                    try
                    {
                        // Model numbers are stored as hex text, so "1A" parses to 26. Any parse
                        // exception leaves -1 instead of stopping the load.
                        _scanCardModle = Convert.ToInt32(_versionInfo.ScanBoardModel, 16);
                    }
                    catch
                    {
                        _scanCardModle = -1;
                    }

                    try
                    {
                        _scanCardMCUModel = Convert.ToInt32(_versionInfo.ScanBoardMCUModel, 16);
                    }
                    catch
                    {
                        _scanCardMCUModel = -1;
                    }
                    try
                    {
                        // The sender model is compared with the connected controller's ModuleID
                        // only when the port is known and neither scan-board box is checked. If
                        // the hex parse throws, the comparison is skipped and _senderModle becomes
                        // -1, so the load goes on without the match check.
                        _senderModle = Convert.ToInt32(_versionInfo.SenderModel, 16);

                        if (this._lctServerProxy.EquipmentTable.ContainsKey(this._portName) && !this.checkBox_ScanBoardFPGA.Checked && !this.checkBox_ScanBoardMCU.Checked && this._lctServerProxy.EquipmentTable[this._portName].ModuleID != (ushort)_senderModle)
                        {
                            // A mismatch such as package model 0x1A (26) against a ModuleID of 27
                            // shows FileNotMacthCurController and ends the load.
                            string fileNo = this.GetLanguageInfo("FileNotMacthCurController");
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, fileNo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }
                    }
                    catch
                    {
                        _senderModle = -1;
                    }

                    if (this._versionInfo == null)
                    {

                        string infostr = GetLanguageInfo("ReadXmlFileFail") + this.textBox_ProgramPath.Text + "\\" + this._dataListName;
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                        return;
                    }

                    // At least one of the five component boxes must be checked; otherwise a hint
                    // is shown and the checkboxes are re-enabled.
                    if (!this.checkBox_SenderMCU.Checked && !this.checkBox_SenderFPGA.Checked && !this.checkBox_ScanBoardFPGA.Checked && !this.checkBox_ModuleBoardMCU.Checked && !this.checkBox_ScanBoardMCU.Checked)
                    {
                        string infostr = GetLanguageInfo("ReadRightLoadFile");
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                        EnableCheckBox(true);
                        return;
                    }

                    if (!this.checkBox_SenderMCU.Checked && !this.checkBox_SenderFPGA.Checked && !this.checkBox_ScanBoardFPGA.Checked && !this.checkBox_ModuleBoardMCU.Checked
                        && !this.checkBox_SenderMCU.Checked && !this.checkBox_SenderFPGA.Checked && !this.checkBox_ScanBoardFPGA.Checked && !this.checkBox_ScanBoardMCU.Checked)
                    {

                        string infostr = GetLanguageInfo("SelectLoadItem");
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                        EnableCheckBox(true);
                        return;
                    }


                    // Sender MCU together with scan-board FPGA, without sender FPGA, is accepted
                    // only while the scan-board MCU checkbox is enabled; otherwise
                    // NotAllowCombination is shown.
                    if (this.checkBox_SenderMCU.Checked && !this.checkBox_SenderFPGA.Checked && this.checkBox_ScanBoardFPGA.Checked)
                    {
                        if (!this.checkBox_ScanBoardMCU.Enabled)
                        {
                            string infostr = GetLanguageInfo("NotAllowCombination");
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                    }

                    // Every component section follows the same order: build the packaged path from
                    // the folder and the XML file name, check that the file exists, create the
                    // temp directory, decrypt into a fixed temp name, confirm the decrypted copy
                    // exists, then read its version. Any failure before the version read shows a
                    // message and returns.
                    if (checkBox_SenderMCU.Checked)
                    {
                        string fileName = this.textBox_ProgramPath.Text + "\\" + _versionInfo.SenderMCUFileName;
                        if (fileName == "" || !File.Exists(fileName))
                        {

                            string infostr = GetLanguageInfo("NotFindLoadFile") + fileName;
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        if (!CreateTempDirectory())
                        {
                            string infostr = GetLanguageInfo("CreatDirrctoryFail") + _tempFile;
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        // The temp copy's name is _tempFile plus a fixed per-component suffix, and
                        // the field keeps that path for use after this handler returns.
                        this._senderMCUTempFilePath = _tempFile + "~tempSenderMCU";

                        // Both the decrypt result and the existence of the output file are
                        // checked, so a false return and a true return that left no file each end
                        // the load with ParseFilError.
                        if (!DataFileKeyCodec.DecryptFile(fileName, _senderMCUTempFilePath))
                        {

                            string infostr = GetLanguageInfo("ParseFilError") + fileName;
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        if (!File.Exists(_senderMCUTempFilePath))
                        {

                            string infostr = GetLanguageInfo("ParseFilError");
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }


                        // The proxy is checked again here, though only the sender MCU section does
                        // so.
                        if (this._lctServerProxy == null)
                        {

                            string infostr = GetLanguageInfo("ServerObjectIsNull");
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        FileStream fp = null;

                        try
                        {
                            // Errors in this read are only logged: the load goes on with the label
                            // unchanged and the file's length not added to _totalFileLen.
                            fp = new FileStream(_senderMCUTempFilePath, FileMode.Open, FileAccess.Read);

                            FileInfo fInfo = new FileInfo(_senderMCUTempFilePath);
                            // _totalFileLen sums the decrypted sizes of the sender MCU, sender
                            // FPGA and second sender FPGA files only. The scan-board and module
                            // copies are never added, and the (Int32) cast assumes each file fits
                            // in an int.
                            _totalFileLen = _totalFileLen + (Int32)fInfo.Length;

                            // The version sits in bytes 4 to 7 of the decrypted copy.
                            fp.Seek(4, SeekOrigin.Begin);
                            fp.Read(bHeadVer, 0, 4);

                            // Conversion.Hex gives uppercase hex with no leading zero, so bytes 01
                            // 0A 00 10 are shown as "V1.A.0.10".
                            this.label_SendMCUVer.Text = "V" + Conversion.Hex(bHeadVer[0]) + "." + Conversion.Hex(bHeadVer[1]) + "." + Conversion.Hex(bHeadVer[2]) + "." + Conversion.Hex(bHeadVer[3]);
                        }
                        catch (Exception ex)
                        {
                            SystemLogCtrl.Error(ex.Message);
                        }
                        finally
                        {
                            if (fp != null)
                            {
                                fp.Close();
                            }
                        }



                    }


                    if (this.checkBox_SenderFPGA.Checked)
                    {
                        // The sender FPGA section repeats the sender MCU steps with its own temp
                        // name and label.
                        string fileName = this.textBox_ProgramPath.Text + "\\" + _versionInfo.SenderFPGAFileName;
                        if (fileName == "" || !File.Exists(fileName))
                        {

                            string infostr = GetLanguageInfo("NotFindLoadFile") + fileName;
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        if (!CreateTempDirectory())
                        {
                            string infostr = GetLanguageInfo("CreatDirrctoryFail") + _tempFile;
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        this._senderFPGATempFilePath = _tempFile + "~tempSenderFPGA";

                        if (!DataFileKeyCodec.DecryptFile(fileName, _senderFPGATempFilePath))
                        {

                            string infostr = GetLanguageInfo("ParseFilError") + fileName;
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        if (!File.Exists(_senderFPGATempFilePath))
                        {

                            string infostr = GetLanguageInfo("ParseFilError");
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        FileStream fp = null;
                        try
                        {
                            fp = new FileStream(_senderFPGATempFilePath, FileMode.Open, FileAccess.Read);
                            FileInfo fInfo = new FileInfo(_senderFPGATempFilePath);
                            _totalFileLen = _totalFileLen + (Int32)fInfo.Length;

                            fp.Seek(4, SeekOrigin.Begin);
                            fp.Read(bHeadVer, 0, 4);
                            this.label_SendFPGAVer.Text = "V" + Conversion.Hex(bHeadVer[0]) + "." + Conversion.Hex(bHeadVer[1]) + "." + Conversion.Hex(bHeadVer[2]) + "." + Conversion.Hex(bHeadVer[3]);
                        }
                        catch (Exception ex)
                        {
                            SystemLogCtrl.Error(ex.Message);
                        }
                        finally
                        {
                            if (fp != null)
                            {
                                fp.Close();
                            }
                        }

                        // A second sender FPGA file is processed only when its name in the XML is
                        // not empty. Its length is added to the same total, and its version
                        // overwrites label_SendFPGAVer, so the label ends up showing the second
                        // file's version.
                        if (_versionInfo.SenderAnotherFPGAFileName != "")
                        {
                            string fileNameAnother = this.textBox_ProgramPath.Text + "\\" + _versionInfo.SenderAnotherFPGAFileName;
                            if (fileNameAnother == "" || !File.Exists(fileNameAnother))
                            {

                                string infostr = GetLanguageInfo("NotFindLoadFile") + fileNameAnother;
                                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                EnableCheckBox(true);
                                return;
                            }

                            if (!CreateTempDirectory())
                            {
                                string infostr = GetLanguageInfo("CreatDirrctoryFail") + _tempFile;
                                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                EnableCheckBox(true);
                                return;
                            }

                            this._senderAnotherFPGATempFilePath = _tempFile + "~tempsAnotherSenderFPGA";

                            if (!DataFileKeyCodec.DecryptFile(fileNameAnother, _senderAnotherFPGATempFilePath))
                            {

                                string infostr = GetLanguageInfo("ParseFilError") + fileNameAnother;
                                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                EnableCheckBox(true);
                                return;
                            }

                            if (!File.Exists(_senderAnotherFPGATempFilePath))
                            {

                                string infostr = GetLanguageInfo("ParseFilError");
                                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                EnableCheckBox(true);
                                return;
                            }


                            FileStream fpAnother = null;
                            try
                            {
                                fpAnother = new FileStream(_senderAnotherFPGATempFilePath, FileMode.Open, FileAccess.Read);
                                FileInfo fAnotherInfo = new FileInfo(_senderAnotherFPGATempFilePath);
                                _totalFileLen = _totalFileLen + (Int32)fAnotherInfo.Length;

                                fpAnother.Seek(4, SeekOrigin.Begin);
                                fpAnother.Read(bHeadVer, 0, 4);
                                this.label_SendFPGAVer.Text = "V" + Conversion.Hex(bHeadVer[0]) + "." + Conversion.Hex(bHeadVer[1]) + "." + Conversion.Hex(bHeadVer[2]) + "." + Conversion.Hex(bHeadVer[3]);
                            }
                            catch (Exception ex)
                            {
                                SystemLogCtrl.Error(ex.Message);
                            }
                            finally
                            {
                                if (fpAnother != null)
                                {
                                    fpAnother.Close();
                                }
                            }
                        }
                        
                    }


                    // The scan-board FPGA copy is read only for its version; its size is not
                    // counted in _totalFileLen.
                    if (checkBox_ScanBoardFPGA.Checked)
                    {
                        string fileName = this.textBox_ProgramPath.Text + "\\" + _versionInfo.ScanBoardFPGAFileName;
                        if (fileName == "" || !File.Exists(fileName))
                        {

                            string infostr = GetLanguageInfo("NotFindLoadFile") + fileName;
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        if (!CreateTempDirectory())
                        {
                            string infostr = GetLanguageInfo("CreatDirrctoryFail") + _tempFile;
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        this._scanBoardFPGATempFilePath = _tempFile + "~tempScanBoardFPGA";

                        if (!DataFileKeyCodec.DecryptFile(fileName, _scanBoardFPGATempFilePath))
                        {

                            string infostr = GetLanguageInfo("ParseFilError") + fileName;
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        if (!File.Exists(_scanBoardFPGATempFilePath))
                        {

                            string infostr = GetLanguageInfo("ParseFilError");
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        FileStream fp = null;
                        try
                        {
                            fp = new FileStream(_scanBoardFPGATempFilePath, FileMode.Open, FileAccess.Read);
                            fp.Seek(4, SeekOrigin.Begin);
                            fp.Read(bHeadVer, 0, 4);
                            this.label_ScanFPGAVer.Text = "V" + Conversion.Hex(bHeadVer[0]) + "." + Conversion.Hex(bHeadVer[1]) + "." + Conversion.Hex(bHeadVer[2]) + "." + Conversion.Hex(bHeadVer[3]);
                        }
                        catch (Exception ex)
                        {
                            SystemLogCtrl.Error(ex.Message);
                        }
                        finally
                        {
                            if (fp != null)
                            {
                                fp.Close();
                            }
                        }
                    }


                    // The module MCU section uses the same steps, and its read additionally keeps
                    // the copy's first two bytes.
                    if (this.checkBox_ModuleBoardMCU.Checked)
                    {
                        string fileName = this.textBox_ProgramPath.Text + "\\" + _versionInfo.ModuleMCUFileName;
                        if (fileName == "" || !File.Exists(fileName))
                        {

                            string infostr = GetLanguageInfo("NotFindLoadFile") + fileName;
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        if (!CreateTempDirectory())
                        {
                            string infostr = GetLanguageInfo("CreatDirrctoryFail") + _tempFile;
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        this._moduleMcuTempFilePath = _tempFile + "~tempMoudelMCU";

                        if (!DataFileKeyCodec.DecryptFile(fileName, _moduleMcuTempFilePath))
                        {

                            string infostr = GetLanguageInfo("ParseFilError") + fileName;
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        if (!File.Exists(_moduleMcuTempFilePath))
                        {

                            string infostr = GetLanguageInfo("ParseFilError");
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        FileStream fp = null;
                        try
                        {
                            fp = new FileStream(_moduleMcuTempFilePath, FileMode.Open, FileAccess.Read);
                            // The first two bytes of the decrypted module file are saved in
                            // _moudleFileLenBytes before the version is read at offset 4.
                            _moudleFileLenBytes = new byte[2];
                            fp.Read(_moudleFileLenBytes, 0, 2);


                            fp.Seek(4, SeekOrigin.Begin);
                            fp.Read(bHeadVer, 0, 4);

                            this.label_ModuleMCUVer.Text = "V" + Conversion.Hex(bHeadVer[0]) + "." + Conversion.Hex(bHeadVer[1]) + "." + Conversion.Hex(bHeadVer[2]) + "." + Conversion.Hex(bHeadVer[3]);
                        }
                        catch (Exception ex)
                        {
                            SystemLogCtrl.Error(ex.Message);
                        }
                        finally
                        {
                            if (fp != null)
                            {
                                fp.Close();
                            }
                        }
                    }


                    // The scan-board MCU copy is changed in place: a checksum is appended to it
                    // before its version is read back.
                    if (this.checkBox_ScanBoardMCU.Checked)
                    {
                        string fileName = this.textBox_ProgramPath.Text + "\\" + _versionInfo.ScanBoardMCUFileName;
                        if (fileName == "" || !File.Exists(fileName))
                        {

                            string infostr = GetLanguageInfo("NotFindLoadFile") + fileName;
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        if (!CreateTempDirectory())
                        {
                            string infostr = GetLanguageInfo("CreatDirrctoryFail") + _tempFile;
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        this._scanBoardMcuTempFilePath = _tempFile + "~tempScanBoardMcu";

                        if (!DataFileKeyCodec.DecryptFile(fileName, _scanBoardMcuTempFilePath))
                        {

                            string infostr = GetLanguageInfo("ParseFilError") + fileName;
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        if (!File.Exists(_scanBoardMcuTempFilePath))
                        {

                            string infostr = GetLanguageInfo("ParseFilError");
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }

                        // OpenOrCreate with ReadWrite is used because the stream both reads the
                        // whole copy and then appends to it; the file's existence was confirmed
                        // just above.
                        FileStream fs = null;
                        try
                        {
                            // The checksum starts at 0x5555 and adds every byte, wrapping modulo
                            // 65536. For content bytes 01 02 the result is 0x5558. The two
                            // checksum bytes are then written after the last byte of the decrypted
                            // copy, in the byte order UshortToBytes uses. A failure here ends the
                            // load with an error.
                            fs = new FileStream(_scanBoardMcuTempFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                            // The whole copy is read into memory, so its length must fit in an
                            // Int32.
                            byte[] bContent = new byte[(Int32)fs.Length];
                            fs.Read(bContent, 0, bContent.Length);
                            ushort checksum = 0x5555;
                            byte[] bCheckSum;
                            for (int i = 0; i < bContent.Length; i++)
                            {
                                checksum += bContent[i];
                            }
                            bCheckSum = new byte[2];
                            bCheckSum = UshortToBytes(checksum);
                            fs.Seek(fs.Length, SeekOrigin.Begin);
                            fs.Write(bCheckSum, 0, bCheckSum.Length);
                            this.label_ScanMCUVer.Text = "V" + Conversion.Hex(bHeadVer[0]) + "." + Conversion.Hex(bHeadVer[1]) + "." + Conversion.Hex(bHeadVer[2]) + "." + Conversion.Hex(bHeadVer[3]);
                        }
                        catch (Exception ex)
                        {
                            SystemLogCtrl.Error(ex.ToString());
                            string infostr = GetLanguageInfo("ParseFilError");
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            EnableCheckBox(true);
                            return;
                        }
                        finally
                        {
                            if (fs != null) fs.Close();
                        }

                        // The stream is reopened read-only after the append to take the version
                        // from offset 4 and overwrite the label set in the checksum block.
                        FileStream fp = null;
                        try
                        {
                            fp = new FileStream(_scanBoardMcuTempFilePath, FileMode.Open, FileAccess.Read);

                            fp.Seek(4, SeekOrigin.Begin);
                            fp.Read(bHeadVer, 0, 4);
                            this.label_ScanMCUVer.Text = "V" + Conversion.Hex(bHeadVer[0]) + "." + Conversion.Hex(bHeadVer[1]) + "." + Conversion.Hex(bHeadVer[2]) + "." + Conversion.Hex(bHeadVer[3]);
                        }
                        catch (Exception ex)
                        {
                            SystemLogCtrl.Error(ex.Message);
                        }
                        finally
                        {
                            if (fp != null)
                            {
                                fp.Close();
                            }
                        }
                    }

                    // Delay(2000, 20) runs after all component files are prepared, and the send
                    // counters and flags are then reset before the port step.
                    CustomTransform.Delay(2000, 20);
                    this._bSendScanBoardFPGASuccess = false;
                    _sendCount = 0;
                    _EncryptHandShakeCount = 0;
                    _bRefreshing = false;




                }

                SelectSerialComPortForm SelectPortForm = null;

                // The localized "OutOfNothing" text is what PortName holds when no real port is
                // chosen, so it is compared directly with the property.
                string selectPort = GetLanguageInfo("OutOfNothing");

                // Either no chips counted or no port chosen leads to the port dialog. Otherwise
                // the handler takes the cascade route at once and returns without showing the
                // dialog.
                if (_chipCount == 0 || PortName == selectPort)
                {
                    SelectPortForm = new SelectSerialComPortForm();
                    // These flags are set to true only on the dialog route; they were cleared at
                    // the start of the click.
                    _isExsit = true;
                    _isInitUpdate = true;
                    if (SelectPortForm.ShowDialog() != DialogResult.OK)
                    {
                        EnableCheckBox(true);
                        return;
                    }
                }
                else
                {
                    // The cascade route sets _sendCount to 255, clears _bScratchone, and starts
                    // the update before CascadeDeviceMatching gets the scanner selection.
                    _sendCount = 255;
                    _bScratchone = false;
                    EnableCheckBox(false);
                    this.OnBeginUpdateProgram();
                    CascadeDeviceMatching(versionDetailInfo);
                    return;
                }

                // A null selection from the dialog is a configuration error, and the load stops
                // after re-enabling the checkboxes.
                PortSelected portInfo = SelectPortForm.PortName;

                if (portInfo == null)
                {

                    string infostr = GetLanguageInfo("PortConfilError");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    EnableCheckBox(true);
                    return;
                }
                else
                {
                    // The chosen port replaces _portName, which the baud-rate change and the sends
                    // below use.
                    this._portName = portInfo.PortName;
                }


                // The update begins here on the dialog route, just as the cascade route begins it
                // before matching.
                this.OnBeginUpdateProgram();

                // A port with no sender goes straight to the scan-board FPGA send; every other
                // equipment type follows the sender route with a baud-rate change, a reset and a
                // handshake.
                if (portInfo.EquipType == EquipmentType.NoSender)
                {
                    SendScanBoard_FPGA(versionDetailInfo);
                }
                else
                {
                    _bScratchone = true;
                    EnableCheckBox(false);
                    // The baud rate is set to ServerComBaudRate_0 on the chosen port before the
                    // equipment check and the handshake.
                    _currentBaudRate = ServerComBaudRateType.ServerComBaudRate_0;
                    this._lctServerProxy.SendChangebaudRate(this._portName, _currentBaudRate);

                    // When IsErrorEquipment returns true, nothing is sent: the checkboxes are
                    // re-enabled, the update is ended and the progress bar is hidden.
                    if (!this.IsErrorEquipment())
                    {
                        int iIndex = 0;

                        // The sender index is always 0 on this route.
                        versionDetailInfo.SenderIndex = (byte)iIndex;

                        this.SendSender_Reset(versionDetailInfo);

                        // The time is recorded just before the encrypted handshake is sent, after
                        // the sender reset.
                        this._beginHandShakeTime = DateTime.Now;

                        this.Send_EncryptHandShake(versionDetailInfo);
                    }
                    else
                    {
                        EnableCheckBox(true);
                        this.OnEndUpdateProgram();
                        this.VisibleProgressBar(false);
                    }
                }
            }
        }
    }
}
