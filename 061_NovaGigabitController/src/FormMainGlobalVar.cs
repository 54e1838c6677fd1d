/*
 * Covers several main-window tasks: it builds language and help menus from folders on disk,
 * switches the UI language, pauses and resumes monitoring around program updates, and copies
 * correction settings into the shared scan board property. It also reads product information from
 * XML, closes or hides other modules before one is shown, and shows either the synchronous/test or
 * the asynchronous status panel. Per-port dictionaries are rebuilt as new objects and assigned
 * whole, never edited in place. The server proxy is set up in two steps: createProxy terminates
 * any existing proxy and builds a new one, then initalizeProxy initializes it and attaches
 * handlers on the UI thread.
 */
using Nova.Lct.Framework.Common;
using SystemType = Nova.Lct.Framework.Common.SystemType;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.PD;
using SyveTra.GigabitSystem.HWConfigAccessor.SI.MarsServiceCommunication;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using HardwareInfo = SyveTra.GigabitSystem.Common.HardwareInfo;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

using Nova.Windows.Forms;

namespace Nova.GigabitController
{
    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region Local Language

        //添加语言资源菜单到系统菜单
        private void AddLaguaageItem()
        {
            // Clearing first lets this method run again after a language change without adding the
            // same entries twice.
            ToolStripMenuItem_language.DropDownItems.Clear();

            // A missing language folder is created so GetDirectories does not throw; a newly
            // created folder has no subfolders, which leads to the placeholder entry below.
            if (!Directory.Exists(APPLICATION_LANG_PATH))
            {
                Directory.CreateDirectory(APPLICATION_LANG_PATH);
            }
            string[] langFolders = Directory.GetDirectories(APPLICATION_LANG_PATH);
            foreach (string strItem in langFolders)
            {
                // Only the last folder name is kept, for example a folder ending in "zh-CN" gives
                // "zh-CN", and that name is used as the culture name.
                string strLang = Path.GetFileName(strItem);
                System.Globalization.CultureInfo info = null;
                // If the CultureInfo constructor rejects the folder name, the error is logged and
                // the folder is skipped, so it gets no menu entry.
                try
                {
                    info = new System.Globalization.CultureInfo(strLang);
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                    continue;
                }
                // The label is the culture's native name followed by the folder name in brackets,
                // which keeps two entries apart even when their native names look alike.
                ToolStripMenuItem _subMenuItem = new ToolStripMenuItem(info.NativeName + "(" + strLang + ")");
                // OnLanguageItemClick reads this Tag back as the language to switch to.
                _subMenuItem.Tag = strLang;
                _subMenuItem.Click += new System.EventHandler(OnLanguageItemClick);
                // Both sides are lowercased, so the match ignores case. Chinese and Korean entries
                // get their own fonts, and every other culture gets _enFont.
                if (strLang.ToLower() == STR_LANG_ZHCN.ToLower())
                {
                    _subMenuItem.Font = _zhchFont;
                }
                else if (strLang.ToLower() == STR_LANG_KOKR.ToLower())
                {
                    _subMenuItem.Font = _kokrFont;
                }
                else
                {
                    _subMenuItem.Font = _enFont;
                }
                ToolStripMenuItem_language.DropDownItems.Add(_subMenuItem);
            }

            // The placeholder has no Tag and no Click handler, so selecting it does nothing.
            if (ToolStripMenuItem_language.DropDownItems.Count == 0)
            {
                ToolStripMenuItem _subMenuItem = new ToolStripMenuItem("No Language File");
                ToolStripMenuItem_language.DropDownItems.Add(_subMenuItem);
            }
        }

        //切换语系
        private void OnLanguageItemClick(object sender, System.EventArgs e)
        {
            // If any module refuses to close, the switch is abandoned before any setting changes.
            if (!CloseAllModule())
            {
                return;
            }
            ToolStripMenuItem _menuItem = (ToolStripMenuItem)sender;
            string strLang = (string)_menuItem.Tag;
            // The new language is written to both ConstValue.LangType and the framework global, so
            // code that reads either one sees the same value.
            ConstValue.LangType = strLang;
            Lct.Framework.Global.Global.CurrentLanguage = strLang;
            // Every entry is unchecked and then only the clicked one is checked, so at most one
            // language shows as selected.
            for (int i = 0; i < ToolStripMenuItem_language.DropDownItems.Count; i++)
            {
                ((ToolStripMenuItem)ToolStripMenuItem_language.DropDownItems[i]).Checked = false;
            }
            _menuItem.Checked = true;

            // AddHelpDoctumentItem reads LastLangExtern to choose the help folder, so it must be
            // set here.
            _programConfig.LastLangExtern = strLang;
            // The UI text is updated first and Lang.txt is written next. After some 1600Pro items
            // are hidden, the monitor is reopened asynchronously with the tag "UpdateLanguage".
            UpdateLanguage(strLang);
            SaveLanguageTag(strLang);
            Hide1600ProConfigFunction();
            AsyscOpenMonitor(false, "UpdateLanguage");
            this.SetTestLang();
        }
        #endregion

        #region help doctument

        //先更新使用手册
        private void AddHelpDoctumentItem()
        {
            ToolStripMenuItem_userDocument.DropDownItems.Clear();
            string filePath = string.Empty;
            // Only an exact "zh-CN" match selects the Chinese folder; every other language,
            // including Korean, falls back to "en". The folder name is appended directly to
            // HELP_FILE_PATH with no separator added.
            if (_programConfig.LastLangExtern == "zh-CN")
            {
                filePath = HELP_FILE_PATH + "zh-CN";
            }
            else
            {
                filePath = HELP_FILE_PATH + "en";
            }
            if (Directory.Exists(filePath))
            {
                DirectoryInfo dyInfo = new DirectoryInfo(filePath);
                // Only top-level files are listed, and each one becomes an entry whatever its
                // extension.
                FileInfo[] filesInfo = dyInfo.GetFiles();
                foreach (FileInfo item in filesInfo)
                {
                    // The entry shows just the file name; the tooltip and the Tag carry the full
                    // path used when it is clicked.
                    ToolStripMenuItem _subMenuItem = new ToolStripMenuItem(Path.GetFileName(item.FullName));
                    _subMenuItem.AutoToolTip = true;
                    _subMenuItem.ToolTipText = item.FullName;
                    _subMenuItem.Tag = item.FullName;
                    _subMenuItem.Click += new System.EventHandler(OnHelpDoctumentItemClick);
                    ToolStripMenuItem_userDocument.DropDownItems.Add(_subMenuItem);
                }
            }
            // The whole help menu is hidden when the folder is missing or holds no files.
            if (ToolStripMenuItem_userDocument.DropDownItems.Count == 0)
            {
                ToolStripMenuItem_userDocument.Visible = false;
            }
            else
            {
                ToolStripMenuItem_userDocument.Visible = true;
            }
        }

        //打开使用手册
        private void OnHelpDoctumentItemClick(object sender, System.EventArgs e)
        {
            string strPath = (string)((ToolStripMenuItem)sender).Tag;
            // The file can be removed after the menu was built, so its existence is checked again
            // at click time and the user is told which path is missing.
            if (!File.Exists(strPath))
            {
                String strError = String.Empty;
                // When the language table has no "NoSuchFile" text, a built-in Chinese message is
                // used; the other GetLanguageString calls in this file use the same fallback
                // pattern.
                if (false == CustomTransform.GetLanguageString("NoSuchFile", _hsLangTable, out strError))
                {
                    strError = "不存在该文档!";
                }
                strError += strPath;

                CustomMessageBox.ShowCustomMessageBox(this, strError, "", MessageBoxButtons.OK, MessageBoxIconType.Info);
                return;
            }

            // Starting a document path opens it with the shell's associated program, and the
            // returned process is kept in _myStartProcessList.
            System.Diagnostics.Process _process = System.Diagnostics.Process.Start(strPath);
            _myStartProcessList.Add(_process);
        }
        #endregion

        /// <summary>
        /// Writes the language tag to Lang.txt in the config folder. FileMode.Create empties an
        /// existing file, so the file only ever holds the latest tag. Errors are logged and not
        /// rethrown, and the finally block closes the stream on every path.
        /// </summary>
        private static void SaveLanguageTag(string langTag)
        {
            FileStream _serverProcess = null;
            try
            {
                _serverProcess = new FileStream(ConstValue.CONFIG_FOLDER + "Lang.txt", FileMode.Create, FileAccess.Write, FileShare.Read);
                // Encoding.Default is the system's default code page, so a reader of Lang.txt must
                // decode it the same way.
                byte[] buffer = System.Text.Encoding.Default.GetBytes(langTag);
                if (buffer != null)
                {
                    _serverProcess.Seek(0, SeekOrigin.Begin);
                    _serverProcess.Write(buffer, 0, buffer.Length);
                }
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error("Error:" + e.ToString());
            }
            finally
            {
                if (_serverProcess != null)
                {
                    _serverProcess.Close();
                }
            }
        }

        /// <summary>
        /// Turns off the proxy's automatic reconnect; it is an event-handler signature so it can be
        /// attached to UI events, and it does nothing when no proxy exists.
        /// </summary>
        private void StopAutoConnectSwitch(object sender, EventArgs e)
        {
            if (_proxy == null)
            {
                return;
            }
            _proxy.SetAutoConnectSwitch(false);
        }

        /// <summary>
        /// Counterpart of StopAutoConnectSwitch that turns automatic reconnect back on; it also
        /// does nothing without a proxy.
        /// </summary>
        private void ResumeAutoConnectSwitch(object sender, EventArgs e)
        {
            if (_proxy == null)
            {
                return;
            }
            _proxy.SetAutoConnectSwitch(true);
        }

        /// <summary>
        /// Pauses monitor data sending while a UI is open; OnClosedUIResumeMonitor resumes it.
        /// </summary>
        private void OnOpenUIStopMonitor(object sender, EventArgs e)
        {
            StopMonitorDataSend("FormMain->OnOpenUIStopMonitor"); 
        }

        private void OnClosedUIResumeMonitor(object sender, EventArgs e)
        {
            // The resume call passes the same tag text as the stop call in OnOpenUIStopMonitor.
            ResumeMonitorDataSend("FormMain->OnOpenUIStopMonitor"); 
        }

        /// <summary>
        /// This and ResumeMonitorDataSend are thin wrappers over the MonitorClient singleton,
        /// passing a tag that names the caller.
        /// </summary>
        private void StopMonitorDataSend(string tag)
        {
            MonitorClient.Instance().StopMonitorDataSend(tag); 
        }
        
        private void ResumeMonitorDataSend(string tag)
        {
            MonitorClient.Instance().ResumeMonitorDataSend(tag);
        }

        //开始更新硬件程序
        private void OnBegainUpdateProgram(object sender, UpdateProgramArgs e)
        {
            // Monitoring stops before any check, so it stops even when e is null or the port is
            // unknown; OnEndUpdateProgram resumes it with the same "LoadProgramsControl" tag.
            StopMonitorDataSend("LoadProgramsControl");   
            if(_proxy != null && e != null)
            {
                // The update port is looked up in EquipmentTable. The scan board update is only
                // announced when the module ID is reported as asynchronous and the first sender
                // has a non-empty serial number.
                if (_proxy.EquipmentTable != null && _proxy.EquipmentTable.ContainsKey(e.Comport))
                {
                    ushort moduleId = _proxy.EquipmentTable[e.Comport].ModuleID;
                    string sn = _proxy.EquipmentTable[e.Comport].FirstSenderSN;

                    if (HardwareInfo.HardwareInfoList.IsAsynchronous(moduleId) && !string.IsNullOrEmpty(sn))
                    {
                        AsyncProgramUpdateHelper.StartScanBoardProgramUpdate(sn, null);
                    }
                }
            }           
        }

        //结束更新硬件程序
        private void OnEndUpdateProgram(object sender, UpdateProgramArgs e)
        {
            // Resumption is unconditional, just as stopping in OnBegainUpdateProgram is, so each
            // begin/end pair stays matched.
            ResumeMonitorDataSend("LoadProgramsControl");   //程序升级后恢复监控

            // Applies the same checks as OnBegainUpdateProgram, so the end notice only goes out
            // for a device that would have received the start notice.
            if (_proxy != null && e != null)
            {
                if (_proxy.EquipmentTable != null && _proxy.EquipmentTable.ContainsKey(e.Comport))
                {
                    ushort moduleId = _proxy.EquipmentTable[e.Comport].ModuleID;
                    string sn = _proxy.EquipmentTable[e.Comport].FirstSenderSN;
                    if (HardwareInfo.HardwareInfoList.IsAsynchronous(moduleId) && !string.IsNullOrEmpty(sn))
                    {
                        AsyncProgramUpdateHelper.EndScanBoardProgramUpdate(sn, null);
                    }
                }
            }
        }

        #region 校正
        //校正开关变化事件
        private void OncorrectionFrm_CorrectionSwitchChangeEvent(object sender, CorrectionSwitchChangeEventArgs e)
        {
            // Copies each switch from the correction form into the shared scan board property; if
            // no property object exists yet, the change is dropped.
            if (_scanBoardProp != null)
            {
                _scanBoardProp.IsEnableCalibration = e.IsEnable;
                _scanBoardProp.IsChromaCorrentionLowGray = e.IsChromaCorrentionLowGray;
                _scanBoardProp.CorrectionMode = e.CorrectionMode;
                _scanBoardProp.IsEnableBrightDarkLine = e.IsEnableBrightDarkLine;
                _scanBoardProp.IsEnableTotalGrayScale = e.IsEnableTotalGrayScale;
                _scanBoardProp.IsEnableBlueAndWhite = e.IsEnableBlueAndWhite;
            }
        }
        private void OncorrectionFrm_CorrectionAutoCoefUploadEvent(object sender, AutoCorrectLightUploadEventArgs e)
        {
            // Stores the auto correct-light upload setting from the correction form; it is ignored
            // when _scanBoardProp is null.
            if (_scanBoardProp != null)
            {
                _scanBoardProp.AutoCorrectLightUpload = e.AutoCorrectLightUpload;
            }
        }

        /// <summary>
        /// Detaches all three handlers, including this one, so a closed correction form can no
        /// longer write into _scanBoardProp. Removing a new delegate works because delegates
        /// compare equal when their target and method match.
        /// </summary>
        private void OnCorrectionFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _correctionFrm.CorrectionSwitchChangeEvent -= new CorrectionSwitchChangeEventHandler(OncorrectionFrm_CorrectionSwitchChangeEvent);
            _correctionFrm.CorrectionAutoCorrectLightUploadEvent -= new CorrectionAutoLightUploadEventHandler(OncorrectionFrm_CorrectionAutoCoefUploadEvent);
            _correctionFrm.FormClosing -= new FormClosingEventHandler(OnCorrectionFrm_FormClosing);
        }
        #endregion
        #region Product Info

        private void LoadProductInfo()
        {
            try
            {
                if (File.Exists(PRODUCT_INFOFILE))
                {
                    DataSet dsProductInfo = new DataSet();
                    dsProductInfo.ReadXml(PRODUCT_INFOFILE);
                    ConstValue._productName = (string)dsProductInfo.Tables["CopyRightInfo"].Rows[0].ItemArray[0];
                    ConstValue._productVersion = (string)dsProductInfo.Tables["CopyRightInfo"].Rows[0].ItemArray[1];
                    string strBuildVersion = Nova.GigabitController.Properties.Resources.BUILD_VERSION;
                    // The window title is the name and version joined by one space, for example
                    // name "A" and version "V1" give "A V1".
                    _windowsName = string.Format("{0} {1}", ConstValue._productName, ConstValue._productVersion);
                    this.FormTitle = _windowsName;
                    this._productCompany = (string)dsProductInfo.Tables["CopyRightInfo"].Rows[0].ItemArray[2];
                    this._productCopyRight = (string)dsProductInfo.Tables["CopyRightInfo"].Rows[0].ItemArray[3];
                    this._companyURLAddress = (string)dsProductInfo.Tables["CopyRightInfo"].Rows[0].ItemArray[4];
                }
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error("Error:" + e.ToString());
            }
        }
        #endregion
        #region 初始化/释放各个功能模块
        /// <summary>
        /// 隐藏除curDisplayModule以外的几个模块
        /// </summary>
        /// <param name="curDisplayModule">不需要关闭的模块信息</param>
        private bool HideOtherModules(CurDisplayModule curDisplayModule)
        {
            // A full garbage collection is forced each time a module switch begins.
            GC.Collect();
            // bResult starts true and is lowered only by the function card, point detect, picture
            // prestore and multi-batch forms, or by closing the image quality editor.
            bool bResult = true;
            // The first four modules are only made invisible and keep their state; the modules
            // after them are closed with Close.
            if (curDisplayModule != CurDisplayModule.ScreenConfig)
            {
                if (this._ledScreenConfig != null && !this._ledScreenConfig.IsDisposed)
                {
                    this._ledScreenConfig.Visible = false;
                }
            }
            if (curDisplayModule != CurDisplayModule.PingBossReload)
            {
                if (this._ledScreenReload != null && !this._ledScreenReload.IsDisposed)
                {
                    this._ledScreenReload.Visible = false;
                }
            }
            if (curDisplayModule != CurDisplayModule.PingBossConfig)
            {
                if (this._PingBossConfig != null && !this._PingBossConfig.IsDisposed)
                {
                    this._PingBossConfig.Visible = false;
                }
            }
            if (curDisplayModule != CurDisplayModule.QuickScreenConfig)
            {
                if (this._quickScreenConfig != null && !this._quickScreenConfig.IsDisposed)
                {
                    this._quickScreenConfig.Visible = false;
                }
            }
            if (curDisplayModule != CurDisplayModule.Brightness)
            {
                if (this._displayAdjustment != null && !this._displayAdjustment.IsDisposed)
                {
                    this._displayAdjustment.Close();
                }
            }
            if (curDisplayModule != CurDisplayModule.DisplayCtrl)
            {
                if (this._screenCtrl != null && !this._screenCtrl.IsDisposed)
                {
                    this._screenCtrl.Close();
                }
            }
            if (curDisplayModule != CurDisplayModule.ModelId)
            {
                if (this._frm_DisplayModuleId != null && !this._frm_DisplayModuleId.IsDisposed)
                {
                    this._frm_DisplayModuleId.Close();
                }
            }
            if (curDisplayModule != CurDisplayModule.FuncCard)
            {
                if (this._frmFuncCard != null && !this._frmFuncCard.IsDisposed)
                {
                    // The function card's flag is read before Close. bResult is still true here,
                    // so this assignment has the same effect as the &= used below.
                    bResult = _frmFuncCard.IsAllowCloseFrm;
                    this._frmFuncCard.Close();
                }
            }
            if (curDisplayModule != CurDisplayModule.GlobalSetting)
            {
                if (_frmGlobalSetting != null && !_frmGlobalSetting.IsDisposed)
                {
                    _frmGlobalSetting.Close();
                }
            }
            if (curDisplayModule != CurDisplayModule.Correction)
            {
                if (this._correctionFrm != null && !this._correctionFrm.IsDisposed)
                {
                    this._correctionFrm.Close();
                }
            }
            // The communication message form is hidden whichever module is shown, with no null
            // check, so it must exist before this method is called.
            this._commuMessageForm.Visible = false;
            if (curDisplayModule != CurDisplayModule.LibraryManager)
            {
                if (this._dataBaseManager != null && !this._dataBaseManager.IsDisposed)
                {
                    this._dataBaseManager.Close();
                }
            }
            if (curDisplayModule != CurDisplayModule.CombineManager)
            {
                if (this._frmCombineManager != null && !this._frmCombineManager.IsDisposed)
                {
                    this._frmCombineManager.Close();
                }
            }
            if (curDisplayModule != CurDisplayModule.PointDetect)
            {
                if (this._frmPointDetect != null&& !this._frmPointDetect.IsDisposed)
                {
                    this._frmPointDetect.Close();
                    // Unlike the function card, this flag is read after Close has run.
                    bResult &= this._frmPointDetect.IsAllowCloseWin;
                }
            }
            if (curDisplayModule != CurDisplayModule.PicturePrestore)
            {
                if (this._frmStroeSetting != null && !this._frmStroeSetting.IsDisposed)
                {
                    this._frmStroeSetting.Close();
                    bResult &= this._frmStroeSetting.IsAllowCloseWin;
                }
            }
            if (curDisplayModule != CurDisplayModule.ProfessorSetting)
            {
                if (this._frmProfessor != null && !this._frmProfessor.IsDisposed)
                {
                    this._frmProfessor.Close();
                }
            }
            if (curDisplayModule != CurDisplayModule.MultiBatchControl)
            {
                if (this._multiBatchControl != null && !this._multiBatchControl.IsDisposed)
                {
                    this._multiBatchControl.Close();

                    // A multi-batch form whose IsMainFormOkClose is false makes the whole result
                    // false.
                    if (!this._multiBatchControl.IsMainFormOkClose)
                    {
                        bResult = false;
                    }

                }
            }
            if (curDisplayModule != CurDisplayModule.ErrorBitTest)
            {
                if (this._bitErrorFrm != null && !this._bitErrorFrm.IsDisposed)
                {
                    this._bitErrorFrm.Close();
                }
            }
            // For these modules an open image-quality editor is closed too, and its result
            // joins bResult. ScreenConfig and PingBossConfig are absent from this list, so
            // opening them leaves the editor running.
            if (curDisplayModule == CurDisplayModule.CombineManager
                || curDisplayModule == CurDisplayModule.FuncCard
                || curDisplayModule == CurDisplayModule.GlobalSetting
                || curDisplayModule == CurDisplayModule.PointDetect
                || curDisplayModule == CurDisplayModule.ProfessorSetting
                || curDisplayModule == CurDisplayModule.ErrorBitTest
                || curDisplayModule == CurDisplayModule.MultiBatchControl
                || curDisplayModule == CurDisplayModule.ScreenEffectAdjust
                || curDisplayModule == CurDisplayModule.PingBossReload
                || curDisplayModule == CurDisplayModule.LibraryManager
                || curDisplayModule == CurDisplayModule.DisplayCtrl
                || curDisplayModule == CurDisplayModule.Brightness
                || curDisplayModule == CurDisplayModule.Correction
                || curDisplayModule == CurDisplayModule.ModelId
                || curDisplayModule == CurDisplayModule.PicturePrestore
                || curDisplayModule == CurDisplayModule.QuickScreenConfig)
            {
                // A nonzero ImagequalityEditPID is taken to mean an editor is recorded; only then
                // is CloseImageQuilty called and its result combined.
                if (Lct.Framework.Global.Global.ImagequalityEditPID != 0)
                {
                    bResult &= CloseImageQuilty();
                }
            }
            // True means no checked module or editor refused to close; callers can use false to
            // stop opening the requested module.
            return bResult;
        }

        /// <summary>
        /// Scans every running process and kills the first one named "ImageQualityWindow",
        /// returning false. It returns true when none is found, so false means a process was just
        /// killed.
        /// </summary>
        private bool IsCloseImagequality()
        {
            System.Diagnostics.Process[] _processArr = System.Diagnostics.Process.GetProcesses();
            foreach (System.Diagnostics.Process process in _processArr)
            {
                if (process.ProcessName == "ImageQualityWindow")
                {
                    process.Kill();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Shows the child centred on the screen, without a taskbar button, and restored if it was
        /// minimized, then records it as _curForm. If either form is null or disposed, nothing
        /// happens and _curForm keeps its old value.
        /// </summary>
        private void SetChildFrmShowCenter(Form parent, Form child)
        {
            if(parent == null ||
                 parent.IsDisposed == true ||
                 child == null ||
                 child.IsDisposed == true)
            {
                return ;
            }
            child.ShowInTaskbar = false;
            child.StartPosition = FormStartPosition.CenterScreen;
            child.Show();
            if (child.WindowState == FormWindowState.Minimized)
            {
                child.WindowState = FormWindowState.Normal;
            }
            child.BringToFront();
            _curForm = child;
        }
        #endregion

        #region Whole StatusControl
        /// <summary>
        /// Calls from other threads are passed to the UI thread with a blocking Invoke. Only in
        /// asynchronous mode does it reset the count label to "0" and show the "not connected to
        /// server" status.
        /// </summary>
        private void UpdateAsynControl(bool enable)
        {
            if (this.InvokeRequired)
            {
                UpdateAsynControlDele _updateAsynControl = new UpdateAsynControlDele(UpdateAsynControl);
                this.Invoke(_updateAsynControl, new object[] { enable });
                return;
            }

            if (_curSystemType == SystemType.Asynchronous)
            {
                this.label_AsynTypeCountInfo.Text = "0";
                string strInfo = "";
                if (CustomTransform.GetLanguageString("UnconnectedToServer", _hsLangTable, out strInfo) == false)
                {
                    strInfo = "未连接到底层服务，请打开服务！";
                }
                ChangeProcessStatus(strInfo);
            }
        }
       
        /// <summary>
        /// Marshals to the UI thread, then picks labels by system type. Synchronous and Test share
        /// the synchronous panel, and the demo menu text offers to exit in Test and to enter
        /// otherwise. Asynchronous shows the asynchronous panel with the connection state and the
        /// remote address.
        /// </summary>
        private void ChangeSystemDisplay()      //将界面端显示改成当前系统信息
        {
            if (this.InvokeRequired)
            {
                ChangeSystemDisplayDele _updateSystemDisplay = new ChangeSystemDisplayDele(ChangeSystemDisplay);
                this.Invoke(_updateSystemDisplay, new object[] { });
                return;
            }
            string strConnectInfo = string.Empty;
            string sysTypeInfo = string.Empty;
            string strIsConnectInfo = string.Empty;
            string connectStatus = string.Empty;                   

            // Test mode is shown as the local system, and only the demo menu text tells it apart.
            if (this._curSystemType == SystemType.Synchronous || this._curSystemType == SystemType.Test)
            {
                if (CustomTransform.GetLanguageString("SynSystemConnectInfo", _hsLangTable, out strConnectInfo) == false)
                {
                    strConnectInfo = "本地系统连接信息";
                }
                if (CustomTransform.GetLanguageString("LocalSystem", _hsLangTable, out sysTypeInfo) == false)
                {
                    sysTypeInfo = "本地系统";
                }

                this.panel_Syn.Visible = true;
                this.panel_Asyn.Visible = false;
                string strInfo = "";
                if (_curSystemType == SystemType.Test)
                {
                    if (CustomTransform.GetLanguageString("ExitDemoMode", _hsLangTable, out strInfo) == false)
                    {
                        strInfo = "退出演示模式";
                    }
                    this.ToolStripMenuItem_enterDemo.Text = strInfo;
                }
                else
                {
                    if (CustomTransform.GetLanguageString("EnterDemoMode", _hsLangTable, out strInfo) == false)
                    {
                        strInfo = "进入演示模式";
                    }
                    this.ToolStripMenuItem_enterDemo.Text = strInfo;
                }
            }
            else if (this._curSystemType == SystemType.Asynchronous)      //异步
            {
                if (CustomTransform.GetLanguageString("AsynSystemConnectInfo", _hsLangTable, out strConnectInfo) == false)
                {
                    strConnectInfo = "异步系统连接信息";
                }
                if (CustomTransform.GetLanguageString("AsynchronousSystem", _hsLangTable, out sysTypeInfo) == false)
                {
                    sysTypeInfo = "异步系统";
                }

                if (_isConnectServer)
                {
                    if (CustomTransform.GetLanguageString("HasConnected", _hsLangTable, out strIsConnectInfo) == false)
                    {
                        strIsConnectInfo = "已连接";
                    }
                }
                else
                {
                    if (CustomTransform.GetLanguageString("Unconnected", _hsLangTable, out strIsConnectInfo) == false)
                    {
                        strIsConnectInfo = "未连接";
                    }
                }
                // With no server IP stored, the "Unknown" text comes from _hsProtocalTable, not
                // the language table; otherwise the label reads IP, a colon, then the port.
                if (_asySystemIP == string.Empty)
                {
                    if (CustomTransform.GetLanguageString("Unknown", _hsProtocalTable, out connectStatus) == false)
                    {
                        connectStatus = "未知";
                    }
                    this.label_remoteAddr.Text = connectStatus;
                }
                else
                {
                    this.label_remoteAddr.Text = _asySystemIP + ":" + _asySystemPort.ToString();
                }
                this.label_connectedStatus.Text = strIsConnectInfo;
                this.panel_Syn.Visible = false;
                this.panel_Asyn.Visible = true;
            }
            // For any other system type neither branch runs, so the group box and system label are
            // set to empty strings.
            this.groupBox_connectInfo.Text = strConnectInfo;
            this.label_sysTpey.Text = sysTypeInfo;
        }
        #endregion

        #region Sender
        /// <summary>
        /// Copies the current port-to-list entries into a new dictionary, sharing the same list
        /// objects, then replaces or adds the entry for commPortName. The finished dictionary is
        /// assigned through the property, so the old dictionary object is never modified.
        /// </summary>
        private void ResetCommSenderModulationInfoList(string commPortName, List<SenderModulationInfo> senderModulationInfoList)
        {

            Dictionary<string, List<SenderModulationInfo>> newSenderModulationInfoDic = new Dictionary<string, List<SenderModulationInfo>>();
            foreach (string key in _senderModulationDict.Keys)
            {
                List<SenderModulationInfo> tempList = _senderModulationDict[key];
                newSenderModulationInfoDic.Add(key, tempList);
            }
            if (newSenderModulationInfoDic.ContainsKey(commPortName))
            {
                newSenderModulationInfoDic[commPortName] = senderModulationInfoList;
            }
            else
            {
                newSenderModulationInfoDic.Add(commPortName, senderModulationInfoList);
            }
            SenderModulationInfoDic = newSenderModulationInfoDic;
        }
        #endregion

        #region 显示屏信息

        /// <summary>
        /// Uses the same copy-and-replace pattern for LED display lists: other ports keep their
        /// existing list references, and only commPortName gets the passed list.
        /// </summary>
        private void ResetCommDisplayInfoList(string commPortName, List<ILEDDisplayInfo> ledDisplayInfoList)
        {
            Dictionary<string, List<ILEDDisplayInfo>> newLedDisplayInfoDic = new Dictionary<string, List<ILEDDisplayInfo>>();
            foreach (string key in _allCommPortLedDisplayDic.Keys)
            {
                List<ILEDDisplayInfo> tempList = _allCommPortLedDisplayDic[key];
                newLedDisplayInfoDic.Add(key, tempList);
            }
            if (newLedDisplayInfoDic.ContainsKey(commPortName))
            {
                newLedDisplayInfoDic[commPortName] = ledDisplayInfoList;
            }
            else
            {
                newLedDisplayInfoDic.Add(commPortName, ledDisplayInfoList);
            }
            AllCommPortLedDisplayDic = newLedDisplayInfoDic;
        }

        #endregion

        #region 冗余比例缓存
        /// <summary>
        /// Unlike the two methods above, each element in the other ports' lists is replaced by its
        /// Clone result, so the new dictionary does not share those elements. The list for
        /// commPortName is stored as passed, without cloning.
        /// </summary>
        private void ResetCommReduInfo(string commPortName, List<SenderRedundancyInfo> senderReduInfoList)
        {

            Dictionary<string, List<SenderRedundancyInfo>> newSenderReduInfoDic = new Dictionary<string, List<SenderRedundancyInfo>>();
            foreach (string key in _senderRedundancyDic.Keys)
            {
                List<SenderRedundancyInfo> tempList = new List<SenderRedundancyInfo>();
                for (int i = 0; i < _senderRedundancyDic[key].Count; i++)
                {
                    SenderRedundancyInfo tempSenderReduInfo = ((SenderRedundancyInfo)_senderRedundancyDic[key][i].Clone());
                    tempList.Add(tempSenderReduInfo);
                }
                newSenderReduInfoDic.Add(key, tempList);
            }
            if (newSenderReduInfoDic.ContainsKey(commPortName))
            {
                newSenderReduInfoDic[commPortName] = senderReduInfoList;
            }
            else
            {
                newSenderReduInfoDic.Add(commPortName, senderReduInfoList);
            }
            SenderReduInfoDic = newSenderReduInfoDic;
        }
        #endregion

        #region 文件保存
        /// <summary>
        /// 保存配置文件
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="_scanBdProp">保存内容</param>
        private bool SaveScanProFile(string fileName, ScanBoardProperty _scanBdProp)
        {
            // The version and chip changes below are made on _scanBphistory, a new object filled
            // by CopyTo, not on the caller's _scanBdProp.
            ScanBoardProperty _scanBphistory = new ScanBoardProperty();
            _scanBdProp.CopyTo(_scanBphistory);
            _scanBphistory.ProgramVersion = "V2.0";
            // A missing chip property is derived from the standard module's driver chip type; if
            // both are null, it stays null in the saved XML.
            if (_scanBphistory.ChipPropey == null && _scanBphistory.StandardLedModuleProp != null)
            {
                _scanBphistory.ChipPropey = ScanBoardProperty.GetChipPropeyByChipType(_scanBphistory.StandardLedModuleProp.DriverChipType);
            }
            StreamWriter _streamWriter = null;
            string strInfo = string.Empty;
            try
            {
                // fileName的文件名部分不允许为NULL或者空字符串,所以下句认定filename文件有路径部分
                string path = Path.GetDirectoryName(fileName);

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // The extended property types from ChipDataMaker are passed as extra types so
                // XmlSerializer can write derived objects held in the property's members.
                List<Type> extendPropertyTypeList = new List<Type>(ChipDataMaker.GetExtendPropertyTypeArr());
                XmlSerializer _serializer = new XmlSerializer(typeof(ScanBoardProperty), extendPropertyTypeList.ToArray());
                // StreamWriter overwrites any existing file at fileName.
                _streamWriter = new StreamWriter(fileName);

                System.Xml.XmlWriter _writer = System.Xml.XmlWriter.Create(_streamWriter);

                _serializer.Serialize(_streamWriter, _scanBphistory);
                _streamWriter.Close();
                return true;
            }
            catch (Exception e)
            {
                // Any failure while creating the folder, the serializer or the file is logged and
                // reported as false; the finally block closes the writer on this path too.
                SystemLogCtrl.Error(e.ToString());
                return false;
            }
            finally
            {
                if (_streamWriter != null)
                {
                    _streamWriter.Close();
                    _streamWriter.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// Creation must come before initialization, because initalizeProxy works on the proxy that
        /// createProxy has just set.
        /// </summary>
        private void InitalizeServerProxy(SystemType sysType)
        {
            createProxy(sysType);
            initalizeProxy(sysType);
        }

        private void createProxy(SystemType sysType)
        {
            // Any existing proxy is terminated before it is replaced.
            if (_proxy != null)
            {
                TerminateServerProxy();
            }
            // Only the Synchronous branch subscribes to login-state and server-process events; the
            // test proxy gets none. Any other system type creates no proxy and leaves
            // _curSystemType unchanged, yet that value is still copied into the global below.
            if (sysType == SystemType.Synchronous)
            {
                Proxy = new LCTServerMessageProxyAsyncDevice();
                _curSystemType = Nova.Lct.Framework.Common.SystemType.Synchronous;

                ((LCTServerMessageProxyAsyncDevice)Proxy).OnAsyncDeviceLoginStateChange += new EventHandler<AsyncDeviceLoginStateChangeEventArgs>(FormMain_OnAsyncDeviceLoginStateChange);
                ((LCTServerMessageProxy)Proxy).ServerProcessChanged += new EventHandler(FormMain_ServerProcessChanged);
            }
            else if (sysType == SystemType.Test)
            {
                Proxy = new SyveTra.GigabitSystem.Test.LCTServerProxyTest();
                _curSystemType = SystemType.Test;
            }
            Nova.Lct.Framework.Global.Global.G_SystemType = _curSystemType;
        }

        private void initalizeProxy(SystemType sysType)
        {
            // From a worker thread, the call reruns itself on the UI thread through a blocking
            // Invoke, so handlers are attached on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    initalizeProxy(sysType);
                }));
                return;
            }
            // The proxy is initialized before the handshake interval is set and its events are
            // hooked.
            _proxy.Initalize();
            _proxy.HandshakeServerProviderInterval = REGISTER_TO_SERVER_INTERVAL;
            _proxy.NotifyRegisterErrEvent += new NotifyRegisterErrEventHandler(OnNotifyRegisterErrEvent);
            _proxy.CompleteConnectAllController += new EventHandler(OnCompleteConnectAllController);
            _proxy.CompleteConnectEquipment += new ConnectEquipmentEventHandler(OnCompleteConnectEquipment);
            _proxy.EquipmentChangeEvent += new EventHandler(OnEquipmentChangeEvent);   //检测到硬件连接代码，发送硬件连接消息
            // CompleteConnectAllController gets a second handler here, so the upgrade check
            // singleton is also notified when all controllers connect.
            _proxy.CompleteConnectAllController += new EventHandler(SyveTra.GigabitSystem.UI.UpgradeDeviceCheck.GetInstance().OnDeviceChangeEvent);
            // The proxy is registered with the Mars communication adapter under the LCT software
            // type, and that adapter is then handed to the application service.
            MarsServiceCommunicationWindowsMessageAdapter.Instance().SetServerProxyDic(SoftwareSystemType.LCT, _proxy);
            ApplicationService.Instance().SetMarsServiceCommunicationAdapter(MarsServiceCommunicationWindowsMessageAdapter.Instance());
        }
    }
}
