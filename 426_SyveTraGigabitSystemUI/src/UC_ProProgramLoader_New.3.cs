/*
 * Reads firmware packages back from a scanning board and selects and starts firmware updates,
 * while keeping a modal-looking progress window in step with worker-thread events. For a
 * read-back, ReadBurnPack checks the server proxy and port, SelectSavePack collects the board
 * address and a target folder, and SendReadRequest opens the progress form and starts the read.
 * ProgressStateTracking then turns each reported state into new progress text, or closes the form
 * and shows a result. For updates, the browse button decides between a multi-program package and a
 * single folder; SetCheck records the folder and parses HardwareConfig.xml into _fileInfoList.
 * button_Update_Click then builds the unsent file list, runs HardwareUpdateProcessorStep on the
 * thread pool, and dispatches its result through _updateSateFuncMapping on the UI thread.
 */
namespace SyveTra.GigabitSystem.UI
{
    using Nova.Codec.KeyCodec.DataFileKeyCodec;
    using Nova.Control;
    using Nova.Device.Scanner;
    using SyveTra.Common;
    using SyveTra.Efuse.DataOperate;
    using SyveTra.Efuse.UI;
    using SyveTra.GigabitSystem.BurningPackage;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.Communication.Processor;
    using SyveTra.GigabitSystem.Files;
    using SyveTra.GigabitSystem.HardwareUpdate;
    using SyveTra.GigabitSystem.LEDConfigAccessor;
    using SyveTra.GigabitSystem.Log;
    using SyveTra.GigabitSystem.MonitorClientManager;
    using SyveTra.GigabitSystem.ProtocolEnum;
    using SyveTra.GigabitSystem.SystemConfig;
    using SyveTra.GigabitSystem.UI.BLL;
    using SyveTra.GigabitSystem.VersionInformationAnalysis;
    using SyveTra.Message.Client;
    using Nova.Resource.Language.MultiLanguageUtils;
    using Nova.Xml;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using MultiProgramUpdating.BLL;
    using MultiProgramUpdating.Model;
    using Newtonsoft.Json.Linq;
    using UpdateNotificationCenter;
   

    public partial class UC_ProProgramLoader_New : UserControl
    {
        #region 控件事件
        #region  全屏扫描方式

        /// <summary>
        /// 从全屏扫描器进度追踪
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ProgressStateTracking(object sender, ReadScannerStateEventArgs args)
        {
            // Scanner progress events can come from a non-UI thread; Invoke re-enters this method
            // synchronously on the UI thread, and the return keeps the state from being handled
            // twice.
            if (InvokeRequired)
            {

                Invoke(new MethodInvoker(() => ProgressStateTracking(sender, args)));
                return;
            }

            var progress = args.Progress;
            // Reading and completed states only replace the progress text, with the progress value
            // formatted into the localized template; failure and save states close the form and
            // show a message. Any state not listed here is ignored.
            switch (args.RequestPackageProgressState)
            {
                // These three states share the general read-failure message and end the operation.
                case RequestPackageProgressState.None:
                case RequestPackageProgressState.ReadScannerPackageError:
                case RequestPackageProgressState.NotSupport:
                    {

                        ShowReadBackPackFailResultInfo("ReadScannerBurningPackageFailure");
                    }
                    break;
                case RequestPackageProgressState.NotSupportReadBackPackage:
                    {
                        ShowReadBackPackFailResultInfo("CannotReadBackPack");
                    }
                    break;
                case RequestPackageProgressState.ReadFPGAPackageA:
                    {
                        ShowReadPackProcessInfo(progress, "FPGAPack_Reading");
                    }
                    break;
                case RequestPackageProgressState.ReadFPGAPackageFailure:
                    {
                        ShowReadBackPackFailResultInfo("Package_FPAG_Check_Failure");
                    }
                    break;
                case RequestPackageProgressState.ReadFPGAPackageCompleteA:
                    {
                        ShowReadPackProcessInfo(progress, "FPGAPack_ReadComplete");
                    }
                    break;
                case RequestPackageProgressState.ReadMCUPackageB:
                    {
                        ShowReadPackProcessInfo(progress, "MCUPack_Reading");
                    }
                    break;
                case RequestPackageProgressState.ChecksumError://这种状态便是MCU校验像失败的结果
                    {
                        ShowReadBackPackFailResultInfo("Package_MCU_Check_Failure");
                    }
                    break;
                case RequestPackageProgressState.ReadMCUPackageCompleteB:
                    {
                        ShowReadPackProcessInfo(progress, "MCUPack_ReadComplete");
                    }
                    break;
                // These end states close the progress form and show the saved-packages message.
                case RequestPackageProgressState.HadSavePack:
                case RequestPackageProgressState.PackMatch:
                case RequestPackageProgressState.PackNotMatch:
                case RequestPackageProgressState.SaveMCUPackageB:
                case RequestPackageProgressState.SaveFunctionTablePackageE:
                    {
                        ShowSavePackSuccessResultInfo("SavedScannerBurningPackages");
                    }
                    break;
                // Each save failure closes the progress form and shows one shared warning,
                // whichever package failed.
                case RequestPackageProgressState.SaveScannerPackageError:
                case RequestPackageProgressState.SaveFPGAPackageAFailure:
                case RequestPackageProgressState.SaveMCUPackageBFailure:
                case RequestPackageProgressState.SaveGammaTablePackageDFailure:
                    {
                        ShowReadBackPackFailResultInfo("SavedScannerBurningPackageFailure");
                    }
                    break;
                case RequestPackageProgressState.ReadFontLibPackageC:
                    {

                        ShowReadPackProcessInfo(progress, "FontLibPack_Reading");
                    }
                    break;
                case RequestPackageProgressState.FontLibPackageCompleteC: //电脑显示字库包数据传输完成
                    {
                        ShowReadPackProcessInfo(progress, "FontLibPack_ReadComplete");
                    }
                    break;
                // A hardware config package failure is reported as a failure to get the scanner
                // information, and this also ends the operation.
                case RequestPackageProgressState.HardwareConfigPackageFailure:
                    {

                        ShowReadBackPackFailResultInfo("GetScannerInfo_Fail");
                    }
                    break;
                case RequestPackageProgressState.ReadGammaTablePackageD:
                    {

                        ShowReadPackProcessInfo(progress, "GammaTablePack_Reading");
                    }
                    break;
                case RequestPackageProgressState.GammaTablePackageComplete:    //电脑显示GammaTable包数据传输完成
                    {
                        ShowReadPackProcessInfo(progress, "GammaTablePack_ReadComplete");
                    }
                    break;
                case RequestPackageProgressState.ReadFunctionTablePackageE:
                    {

                        ShowReadPackProcessInfo(progress, "FunctionTablePack_Reading");
                    }
                    break;
                case RequestPackageProgressState.FunctionTablePackageComplete: //电脑显示FunctionTable包数据传输完成
                    {
                        ShowReadPackProcessInfo(progress, "FunctionTablePack_ReadComplete");
                    }
                    break;
            }
        }

        #region 读取固件包

        /// <summary>
        /// The checks run in order because each depends on the one before: the proxy must exist
        /// before EquipmentTable is read, and the table must contain _portName before it is
        /// indexed.
        /// </summary>
        private void ReadBurnPack()
        {
            string filePath = string.Empty;
            string info = string.Empty;
            ScannerInfo scanInfo = null;
            if (_serverProxy == null)
            {
                ShowInfoWithMessageBox("ServerEixt");
                return;
            }

            if (_serverProxy.EquipmentTable.Count == 0)
            {
                ShowInfoWithMessageBox("HaveNoneEquipment");
                return;
            }

            if (!_serverProxy.EquipmentTable.ContainsKey(_portName))
            {
                ShowInfoWithMessageBox("PortConfilError");
                return;
            }

            // NS19T cards are turned away with the same message used when the device reports
            // NotSupportReadBackPackage.
            if (NSCardType.NS19T == CustomTransform.ModelIdToNSCarType((int)_serverProxy.EquipmentTable[_portName].ModuleID))
            {
                ShowInfoWithMessageBox("CannotReadBackPack");
                return;
            }

            // A cancel in either dialog returns false, and the read is dropped without a message.
            if (!SelectSavePack(out filePath, out scanInfo, info))
            {
                return;
            }

            SendReadRequest(filePath, scanInfo, info);
        }

        /// <summary>
        /// 选择获取固件包参数信息
        /// </summary>
        /// <returns></returns>
        private bool SelectSavePack(out string filePath, out ScannerInfo scanCarInfo, string info)
        {
            // The out values are set first, so the cancel paths return an empty path and a null
            // ScannerInfo.
            filePath = string.Empty;
            scanCarInfo = null;
            Frm_InputScanner ipFrm = new Frm_InputScanner();
            ipFrm.UpDateLangue(LoadProgramsForm.LanguageFileName, LoadProgramsForm.SoftwareFont);
            ipFrm.StartPosition = FormStartPosition.CenterParent;
            // The dialog is disposed on both paths; on the OK path its indices are copied into
            // ScannerInfo before Dispose.
            if (ipFrm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                ipFrm.Dispose();
                return false;
            }

            scanCarInfo = new ScannerInfo();
            scanCarInfo.PortName = _portName;
            // Sender and port indices are stored as bytes and the scanner index as a UInt16, the
            // widths ScannerInfo uses for the board address.
            scanCarInfo.SenderAddr = (Byte)ipFrm.SendIndex;
            scanCarInfo.PortAddr = (Byte)ipFrm.PortIndex;
            scanCarInfo.ScanBoardAddr = (UInt16)ipFrm.ScannerIndex;
            ipFrm.Dispose();

            FolderBrowserDialog folderPath = new FolderBrowserDialog();

            // A second dialog picks the folder where the packages read back from the board are
            // saved.
            if (folderPath.ShowDialog() != DialogResult.OK)
            {
                folderPath.Dispose();
                return false;
            }

            filePath = folderPath.SelectedPath;
            folderPath.Dispose();
            if (filePath == null)
            {
                ShowInfoWithMessageBox("SelectRightFilePath");
                return false;
            }

            return true;

        }

        private void SendReadRequest(string filePath, ScannerInfo scanCarInfo, string info)
        {

            // A new reader is made for each request, and ProgressStateTracking is subscribed
            // before the read starts, so no state event is missed.
            ScannerBurningPackage scanObj = new ScannerBurningPackage(_serverProxy);
            scanObj.ProgressStateTrackingEvent += ProgressStateTracking;

            info = GetLanguageInfo("ReadingProgramPackage");
            // Passing false hides the cancel button, so the read cannot be stopped from the
            // progress form.
            ShowProcessForm(info, false);

            // The progress form is shown before the read request starts, so early progress text
            // and an early close reach it.
            scanObj.ReadScannerBurningPackage(filePath, true, scanCarInfo);
        }

        /// <summary>
        /// Ends a successful read: the progress form is closed first, then a plain information box
        /// appears, with no warning icon as the failure path uses.
        /// </summary>
        private void ShowSavePackSuccessResultInfo(string infoTag)
        {
            CloseProcessForm();
            ShowInfoWithMessageBox(infoTag);
        }

        #endregion

        private void ShowInfoWithMessageBox(string infoTag)
        {
            string info = GetLanguageInfo(infoTag);
            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK);
        }

        /// <summary>
        /// proc fills the {0} placeholder of the localized template; for a template "Reading {0}"
        /// and proc "50", the form shows "Reading 50".
        /// </summary>
        private void ShowReadPackProcessInfo(string proc, string infoTag)
        {
            string info = GetLanguageInfo(infoTag);
            ResetProcessFormText(string.Format(info, proc));
        }

        /// <summary>
        /// Every failure state ends here: the progress form is closed, then a warning box is shown
        /// over the parent form.
        /// </summary>
        private void ShowReadBackPackFailResultInfo(string infoTag)
        {
            CloseProcessForm();
            string info = GetLanguageInfo(infoTag);
            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);

        }

        #endregion

        #region 窗体显示
        /// <summary>
        /// 显示进度条
        /// </summary>
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            // BeginInvoke only queues the call, so a caller off the UI thread returns before the
            // form exists; the later text updates and the close are queued behind it in order.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => ShowProcessForm(msg, isShowCancelButton)));
            }
            else
            {
                if ((_processForm == null) || (_processForm.IsDisposed))
                {
                    _processForm = new Form_ProcessingEx();
                }
                else
                {
                    _processForm.Dispose();
                }

                // Each call creates a fresh form, replacing any form a previous operation left
                // open.
                _processForm = new Form_ProcessingEx();
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                // Show is non-modal with the parent as owner, so the UI thread keeps pumping the
                // invoked progress updates.
                _processForm.Show(this.ParentForm);
                #region 进度条窗体位置设定
                int pfx = this.ParentForm.Location.X;
                int pfy = this.ParentForm.Location.Y;
                int pfw = this.ParentForm.Size.Width;
                int pfh = this.ParentForm.Size.Height;

                int pw = _processForm.Size.Width;
                int ph = _processForm.Size.Height;

                // Centers the form over the parent: for a parent at (100,50) sized 800x600 and a
                // form of 300x100, x = 100+400-150 = 350 and y = 50+300-50 = 300.
                int x = pfx + pfw / 2 - pw / 2;
                int y = pfy + pfh / 2 - ph / 2;
                _processForm.Location = new Point(x, y);
                #endregion
            }
        }

        /// <summary>
        /// 关闭进度条
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => CloseProcessForm()));
                return;
            }
            else
            {
                // After Close and Dispose, IsDisposed is true, so a repeated close or a later
                // ResetProcessFormText does nothing.
                if (_processForm != null && (!_processForm.IsDisposed))
                {
                    _processForm.Close();
                    _processForm.Dispose();

                }
            }
        }

        protected virtual void ResetProcessFormText(string msg)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => ResetProcessFormText(msg)));
                return;
            }

            // Text sent before the form exists or after it is closed is dropped.
            if (_processForm != null && (!_processForm.IsDisposed))
            {
                _processForm.ProcessText = msg;
            }

        }
        #endregion

        #region 烧入字库到扫描屏
        /// <summary>
        /// 向扫描屏传输固件包完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void CompleteedWriteFontLibToScan(object sender, FontLibEventArgs args)
        {
            // Any result type other than Write_OK leaves the flag false and is treated as a
            // failure.
            bool flag = false;

            CompletedLoadProgramResult result = args.Result;

            if (args.ResultType == FontLibResultType.Write_OK)
            {
                flag = true;
            }
            else if (args.ResultType == FontLibResultType.Write_Fail)
            {
                flag = false;
            }

            UpdateProgramSucceedStatus callback = new UpdateProgramSucceedStatus(IsUpdateProgramSucceed);
            // When the form is closing, the result is dropped before Invoke tries to reach a
            // control that is going away.
            if (_bFormColse)
                return;

            // Invoke blocks the calling thread until IsUpdateProgramSucceed has run on the UI
            // thread with the success flag and the sender index.
            this.Invoke(callback, new object[] { flag, result.SendIndex });
        }

        /// <summary>
        /// 获取字库数据
        /// </summary>
        /// <param name="fontData"></param>
        /// <returns></returns>
        private bool GetFontLibFromFile(out byte[] fontData)
        {
            fontData = null;
            bool bflag = false;
            //获取当前选择的文件夹
            string curPath = textBox_FolderFileName.Text;

            // The dictionary is looked for in the folder shown in the text box; "C:\pkg" gives
            // "C:\pkg\LCTDictionary.xml".
            string xmlPath = string.Format("{0}{1}", curPath, "\\LCTDictionary.xml");

            // A missing folder or dictionary returns false quietly; only an XML parse failure is
            // logged and shown to the user.
            if (!Directory.Exists(curPath) || !File.Exists(xmlPath))
            {
                return false;
            }

            LCTDictionary dictionary = new LCTDictionary(xmlPath, XmlFile.XmlFileFlag.LoadWhenCreate, out bflag);
            VersionInfo version;

            if (bflag)
            {
                version = new VersionInfo();
                // Version entry 0 is read; its ScanBoardFontLib names the font file that
                // CheckFontExists loads.
                if (!dictionary.GetVersionInfo(0, ref version))
                {
                    return false;
                }
                if (!CheckFontExists(curPath, version, out fontData))
                {
                    return false;
                }
                return true;
            }
            else
            {
                SystemLogCtrl.Debug("XmlParseFial");
                string info = GetLanguageInfo("XmlParseFial");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                return false;
            }
        }

        /// <summary>
        /// 检测字库是否存在
        /// </summary>
        /// <param name="dirPath"></param>
        /// <param name="versionInfo"></param>
        /// <param name="fontData"></param>
        /// <returns></returns>
        private bool CheckFontExists(string dirPath, VersionInfo versionInfo, out byte[] fontData)
        {
            fontData = null;
            string fontName = versionInfo.ScanBoardFontLib;

            // A null or empty font name means no font library, so false is returned with fontData
            // left null.
            if (fontName == null)
            {
                return false;
            }
            if (fontName.Length <= 0)
            {
                return false;
            }

            // The file name is the font name plus ".bin"; directory "D:\pkg" and name "font16"
            // give "D:\pkg\font16.bin".
            string path = string.Format("{0}{1}{2}{3}", dirPath, "\\", fontName, ".bin");

            if (!File.Exists(path))
            {
                return false;
            }

            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                // The buffer is sized to the whole file, with the stream length cast to int, and
                // filled with a single Read call.
                int length = (int)stream.Length;
                fontData = new byte[length];
                stream.Read(fontData, 0, length);
            }

            return true;
        }
        #endregion


        #endregion

        #region 实现

        /// <summary>
        /// 初始化源
        /// </summary>
        private void InitUpdateSource()
        {
            // Caches localized labels in fields so later text built from them does not look them
            // up again.
            _CURRUNTPROGRESS_STR = GetLanguageInfo("CurruntUpdateProgressStr");
            _DEVICEINDEX_STR = GetLanguageInfo("DeviceIndxStr");
            _ALLDEVICE_STR = GetLanguageInfo("AllDeviceStr");
            _SENDERINDEX_STR = GetLanguageInfo("ToolTipInfoTag_0");
            _PORTINDEX_STR = GetLanguageInfo("ToolTipInfoTag_1");
            _SCANNERINDEX_STR = GetLanguageInfo("ToolTipInfoTag_2");
        }

        /// <summary>
        /// 打开选择文件发
        /// </summary>
        private void ShowSelectFileFrm()
        {
            // The file list window gets the shared InfoTable and the current _fileInfoList, filled
            // earlier by SetCheck or GetScanBdPath; it is shown modally and disposed after it
            // closes.
            Frm_SelectFile frm = new Frm_SelectFile();
            frm.HashTable = LoadProgramsForm.InfoTable;
            frm.UpdateLanguage(LoadProgramsForm.LanguageFileName, LoadProgramsForm.SoftwareFont);

            int fx = this.ParentForm.Location.X;
            int fy = this.ParentForm.Location.Y;

            int fw = frm.Size.Width;
            int fh = frm.Size.Height;

            int x = (int)(fx / 2) - (int)(fw / 2);
            int y = (int)(fy / 2) - (int)(fh / 2);
            frm.Location = new Point(x, y);

            frm.DataSource = _fileInfoList;
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// 选择文件按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttom_selectFile_Click(object sender, EventArgs e)
        {
            ShowSelectFileFrm();
        }

        /// <summary>
        /// 浏览按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_BrowseFilePath_Click(object sender, EventArgs e)
        {
            //获取文件路径
            string path;
            string fileName;
            bool flag;
            // When no path is returned, an error box appears only if flag is set; otherwise the
            // click ends quietly.
            if (!FilePathConversion.GetFilePath(out path, out fileName, out flag))
            {
                if (flag)
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _strErrorPath, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                }
                return;
            }
            // The chip-match flag is cleared before each new selection, because GetScanBdPath
            // reads it after MatchingChipProgramPath has run for this path.
            MatchingChipModel.IsMatchingChipProgram = false;
            _selectPath = path;
            var multiPackage = new CommonMultiPackage(_serverProxy, comboBox_RemoteIPAndPort.Text, this, DriverIC, DecodingIC, CurrentSelectedPortName, _langFileName);
            string multiPackagePath;
            // IsMultiProgramPackage fills _jsonContent, and _selectPath keeps the path;
            // button_Update_Click reuses both to reopen the multi-package form.
            if (multiPackage.IsMultiProgramPackage(path, out _jsonContent, out multiPackagePath))
            {
                // A multi-program package needs a selected remote port; without one a warning is
                // shown and _isMultiPackage keeps its previous value.
                if (!string.IsNullOrEmpty(comboBox_RemoteIPAndPort.Text))
                {
                    textBox_FolderFileName.Text = path;
                    // When IsSupNcp returns true, the NoSupportNCP message is shown and the
                    // selection stops before _isMultiPackage is set, although the text box already
                    // holds the path.
                    if (new Matching().IsSupNcp(_serverProxy, comboBox_RemoteIPAndPort.Text))
                    {
                        var noSupportNCP = CustomTransform.GetLanguageStringDefault("NoSupportNCP", _hsLangTable, "存在接收卡程序版本不支持rcfgx配置，无法在此更新程序");
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, noSupportNCP, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                        return;
                    }
                    _isMultiPackage = true;
                    label_firmware.Visible = false;
                    linkLabel_fileName.Visible = true;
                    linkLabel_fileName.Text = fileName;
                    multiPackage.ShowMultiPackageForm(multiPackagePath, linkLabel_fileName.Text, _jsonContent);
                }
                else
                {
                    var selectedRemotePort = CustomTransform.GetLanguageStringDefault("StrSelectedRemotePort", _hsLangTable, "请选择通信口地址");
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, selectedRemotePort, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                    return;
                }

            }
            else
            {
                // Single-package path: the plain firmware label is shown again and the
                // multi-package link is hidden.
                _isMultiPackage = false;
                label_firmware.Visible = true;
                linkLabel_fileName.Visible = false;

                // 选择的是能力集配置的多芯片锁定关键字的锁定路径
                if (!MatchingChipModel.MatchingImgProgramPath(path))
                {
                    // When the path is not the image lock path, GetScanBdPath resolves the
                    // chip-specific folder and fills _fileInfoList; a failure shows the parse
                    // error and keeps the previous folder.
                    if (!GetScanBdPath(ref path, out _fileInfoList))
                    {
                        ErrorPrompt();
                        return;
                    }
                }
                else
                {
                    path = MatchingChipModel.MatchingImgPath;
                }
                // SetCheck records the folder and loads its hardware config; label_firmware is
                // then set to fileName again after SetCheck has run.
                SetCheck(path, fileName);
                label_firmware.Text = fileName;
            }
        }

        /// <summary>
        /// 获取扫描板的路径
        /// </summary>
        /// <param name="applyFilePath"></param>
        /// <param name="_fileInfoList"></param>
        /// <returns></returns>
        private bool GetScanBdPath(ref string applyFilePath, out List<HWFileInfo> _fileInfoList)
        {
            // The out parameter shares the field's name, and the caller passes the field, so a
            // failed match still replaces _fileInfoList with whatever MatchingChipProgramPath
            // returned.
            if (!MatchingChipModel.MatchingChipProgramPath(applyFilePath, out _fileInfoList))
            {
                SystemLogCtrl.Error("GetScanBdPath>>MatchingChipProgramPath未匹配到固件包");
                return false;
            }
            if (MatchingChipModel.IsMatchingChipProgram)
            {
                // A matched chip path is appended to the chosen folder; when IsAllMatchingPath is
                // set, MatchingChipPath alone replaces the result. The folder is checked for
                // existence only in this matched case.
                applyFilePath = applyFilePath + MatchingChipModel.MatchingChipPath;
                if (MatchingChipModel.IsAllMatchingPath)
                {
                    applyFilePath = MatchingChipModel.MatchingChipPath;
                }
                if (!Directory.Exists(applyFilePath))
                {
                    SystemLogCtrl.Error("GetScanBdPath>>文件不存在");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 解析文件错误提醒
        /// </summary>
        private void ErrorPrompt()
        {
            string info = GetLanguageInfo("ParseFilError");
            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
            return;
        }
        /// <summary>
        /// 在上层模块中，设置文件夹
        /// 主要应用于一键锁定
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="fileName"></param>
        public void SetFolderFile(string filePath, string fileName)
        {
            SetCheck(filePath, fileName);
        }

        /// <summary>
        /// 更新UI显示内容
        /// </summary>
        public void UpdateUIShowByLanguage()
        {
            // The download-type panel is shown only when the PingBoss privatization switch is off
            // and the language is zh-CN.
            if (SystemConfigHelper.PingBossPrivatizationSwitch == false && SyveTra.GigabitSystem.Common.ConstValue.LangType == "zh-CN")
            {
                pnlDownloadType.Visible = true;
            }
            else
            {
                pnlDownloadType.Visible = false;
            }
        }
        private void SetCheck(string filePath, string fileName)
        {

            // The folder is stored before the UI update; button_Update_Click later sends it as
            // PackPath.
            _strSelectedFolderName = filePath;
            string info = string.Empty;
            if (InvokeRequired)
            {
                // Invoke is synchronous, so the labels are updated before the hardware config
                // below is parsed on the calling thread.
                this.Invoke(new Action(() =>
                {
                    if (string.IsNullOrEmpty(fileName))
                    {
                        // Without a file name, the last backslash segment is shown: "D:\pkg\v1"
                        // gives "v1", and a path ending in a backslash gives an empty label.
                        string[] strArry = filePath.Split('\\');
                        label_firmware.Text = strArry[strArry.Length - 1];
                    }
                    else
                    {
                        label_firmware.Text = fileName;
                    }
                    textBox_FolderFileName.Text = filePath;
                }));

            }
            else
            {
                if (string.IsNullOrEmpty(fileName))
                {
                    string[] strArry = filePath.Split('\\');
                    label_firmware.Text = strArry[strArry.Length - 1];
                }
                else
                {
                    label_firmware.Text = fileName;
                }
                textBox_FolderFileName.Text = filePath;
            }

            // 判断路径是否存在HardwareConfig.xml文件
            // 如果存在，直接解析HardwareConfig.xml文件
            if (!HardwareFileHandle.IsExistHardwareConfigFile(filePath))
            {
                // Without HardwareConfig.xml, a ChangeControllerMessage carrying the file, folder
                // and current port is pushed to the message center, and _fileInfoList keeps its
                // value.
                UpdateNotificationCenter.MessageCenter.PushMessageInCenter(this, new ChangeControllerMessage()
                {
                    FileName = fileName,
                    FilePath = filePath,
                    CurrentPortName =comboBox_RemoteIPAndPort.Text
                });
                return;
            }

            // The list is cleared first, so a failed parse below leaves it null instead of holding
            // the previous folder's files.
            _fileInfoList = null;
            DataPackage dataPackage = new DataPackage();
            if (!HardwareFileHandle.ParamDeSerializedXmlFromFile(HardwareFileHandle.GetHardwareConfigFilePath(filePath), ref dataPackage))
            {
                info = GetLanguageInfo("ParseFilError");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                return;
            }

            if (!CommonMethod.GetFileInfoListFromDataPack(dataPackage, out _fileInfoList))
            {
                info = GetLanguageInfo("ParseFilError");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                return;
            }

            // The chosen folder is written to the load-program config only after the hardware
            // config has been parsed.
            XmlSaveFolderPath infoFilePath = new XmlSaveFolderPath();
            infoFilePath.StrFolderPath = filePath;
            XmlParser.WriteLoadProgramXmlConfig(_strSavaFolderPath, infoFilePath);
        }

        /// <summary>
        /// 按钮更新
        /// </summary>
        private void button_Update_Click(object sender, EventArgs e)
        {
            // For a multi-program package, the button reopens the multi-package form with the
            // stored path and JSON instead of running the single-package update.
            if (_isMultiPackage)
            {
                var multiPackage = new CommonMultiPackage(_serverProxy, comboBox_RemoteIPAndPort.Text, this, DriverIC, DecodingIC, CurrentSelectedPortName, _langFileName);
                multiPackage.ShowMultiPackageForm(_selectPath, linkLabel_fileName.Text, _jsonContent);
                return;
            }
            _isUpdateCheck = false;
            List<string> unSendFileList = null;
            string info = string.Empty;
            // Controls are disabled here, and every early return below enables them again.
            Update_UI_status(false);
           SystemLogCtrl.Info($"UC_ProProgramLoader_New >> Begain GetUnSendFileList >> Date:{DateTime.Now}");
            if (!CommonMethod.GetUnSendFileList(_fileInfoList, out unSendFileList))
            {
                info = GetLanguageInfo("ReadRightLoadFile");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                Update_UI_status(true);
                return;

            }

            // The port in use when the update starts is recorded apart from _portName.
            _upDateComPort = _portName;

            // The accessor delay is set to zero before the update steps begin.
            Accessor.DelayTime = 0;

            SystemLogCtrl.Info($"UC_ProProgramLoader_New >> Begain HardwareUpdateProcessorStep >> Date:{DateTime.Now}");
            HardwareUpdateProcessorStep updateStep = new HardwareUpdateProcessorStep();

            // These handlers let the update step ask the UI for a device address and a port while
            // it runs.
            updateStep.SelectDeviceAddrEvent += new HardwareCommonUpdateSelectDeviceAddrEventHandler(SelectDeviceAddrEvent);
            updateStep.SelectPortEvent += new HardwareFromScratchUpdateSelectPortEventHandler(FromScratchUpdateSelectPortEvent);

            param = new HWUpdateProcessorParam();

            param.PackPath = _strSelectedFolderName;
            param.PortName = _portName;
            param.ServerProxy = _serverProxy;

            param.UnSendFileList = unSendFileList;

            // Only these card types, on a known port, can trigger the restore-factory prompt;
            // IsUpdateCheck decides whether it appears, Cancel aborts the update, and OK sets
            // _isUpdateCheck.
            if (!string.IsNullOrEmpty(param.PortName) && param.ServerProxy != null && param.ServerProxy.EquipmentTable.ContainsKey(param.PortName))
            {
                switch (CustomTransform.ModelIdToNSCarType((int)param.ServerProxy.EquipmentTable[param.PortName].ModuleID))
                {
                    case Common.NSCardType.NS16_7:
                    case Common.NSCardType.NS19_7:
                    case Common.NSCardType.NS20_7:
                    case Common.NSCardType.NS19_2_7:
                    case Common.NSCardType.NS20_2_7:
                        if (IsUpdateCheck(param))
                        {
                            if (Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, RestoreFactory, "", MessageBoxButtons.OKCancel, Nova.Windows.Forms.MessageBoxIconType.Information) == DialogResult.OK)
                            {
                                SystemLogCtrl.Info("u7/更新成功会恢复出厂设置");
                                _isUpdateCheck = true;
                            }
                            else
                            {
                                SystemLogCtrl.Info("No restore factory");
                                Update_UI_status(true);
                                return;
                            }
                        }
                        break;
                }
            }

            // Listeners are told the update is beginning before the worker is queued.
            OnBeginUpdateProgram();

            // The update runs on a thread-pool thread, so its result callback arrives off the UI
            // thread and is marshalled in HardwareUpdateResultCallBack.
            ThreadPool.QueueUserWorkItem(s =>
            {
                updateStep.StartUpdateStep(param, HardwareUpdateResultCallBack);
            });

            // The progress form is opened after the work item has been queued.
            ProcessFrmShow(ShowType.IsShow, "StartUpdate"); //打开进度条
        }

        /// <summary>
        /// 固件升级结果回调
        /// </summary>
        /// <param name="ResultBase"></param>
        private void HardwareUpdateResultCallBack(StepResultBase ResultBase)
        {
            // Invoke throws InvalidOperationException once the control's handle is gone; the
            // exception is swallowed only when the control is disposed, disposing or has no
            // handle, and any other cause propagates.
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new MethodInvoker(() => HardwareUpdateResultCallBack(ResultBase)));
                }
                catch (InvalidOperationException) when (this.IsDisposed || this.Disposing || !this.IsHandleCreated)
                {
                }
                return;
            }

            if (this.IsDisposed)
            {
                return;
            }

            StepResultType type = ResultBase.StepResultType;
            // Results are dispatched by StepResultType; a type with no handler, or a null one, is
            // ignored.
            if (_updateSateFuncMapping.ContainsKey(type) && _updateSateFuncMapping[type] != null)
            {
                _updateSateFuncMapping[type](ResultBase);
            }
        }


        #endregion
    }
}
