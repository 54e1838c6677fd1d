/*
 * Keeps the main window's child module windows and menus in step with user choices. It pushes a
 * new font to every open child window and builds the language and help-document menus from folders
 * on disk. A language change is applied only after CloseAllModule succeeds; it is then saved to
 * Lang.txt and stored in _programConfig.LastLangExtern, which the help menu reads to pick its
 * document folder. It pauses and resumes monitor data sending around UI sessions and program
 * updates, and hides or closes every module window except the one being shown. It also replaces
 * one port's entry in the per-port sender, display and redundancy dictionaries by building a new
 * dictionary.
 */
using SyveTra.GigabitSystem.CircletScreenConfig;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control; 
using SyveTra.GigabitSystem.DBManager; 
using SyveTra.GigabitSystem.DHCPServer;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.UI;
using Nova.Windows.Forms;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CommonBusinessController;
using Nova.GigabitController.Properties;
using SyveTra.GigabitSystem.DisplayPointDetectSetting;
using SyveTra.GigabitSystem.DisplayPointDetect;
using System.Collections.Generic;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.UI.AppProfessor;
using SyveTra.GigabitSystem.UpdateProgram;
using Nova.Lct.Framework;
using SyveTra.GigabitSystem.ProductMode;
using SyveTra.GigabitSystem.GammaCurveCorrection;
using SyveTra.GigabitSystem.UI.PixelRepairSwitch;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.UI.HsErrorCodeSimulation;
using Nova.Control.ExternalProgram;
using SyveTra.GigabitSystem.UI.LightSpotCorrectionTool;

namespace Nova.GigabitController
{
    public partial class FormMain : Form, ILCTFunctionForm
    {
        /// <summary>
        /// Pushes the font to the font adjuster, then to the message box, then to each child module
        /// window that exists and is not disposed. It returns true in every case, so callers cannot
        /// detect a failed update. A new child window field must be added here for it to follow
        /// font changes.
        /// </summary>
        public bool UpdateFont(Font font)
        {
            _fontAdjust.UpdateFont(font);
            // This sets the font for message boxes shown later, not only for windows already open.
            Windows.Forms.CustomMessageBox.WindowFont = font;
            if (null != _ledScreenConfig && !_ledScreenConfig.IsDisposed)
            {
                _ledScreenConfig.UpdateFont(font);
            }
            if (null != _ledScreenReload && !_ledScreenReload.IsDisposed)
            {
                _ledScreenReload.UpdateFont(font);
            }
            if (null != _quickScreenConfig && !_quickScreenConfig.IsDisposed)
            {
                _quickScreenConfig.UpdateFont(font);
            }
            if (null != _displayAdjustment && !_displayAdjustment.IsDisposed)
            {
                _displayAdjustment.UpdateFont(font);
            }
            if (null != _screenCtrl && !_screenCtrl.IsDisposed)
            {
                _screenCtrl.UpdateFont(font);
            }
            if (null != _frmFuncCard && !_frmFuncCard.IsDisposed)
            {
                _frmFuncCard.UpdateFont(font);
            }
            if (null != _correctionFrm && !_correctionFrm.IsDisposed)
            {
                _correctionFrm.UpdateFont(font);
            }
            // Unlike the windows around it, this form is used without a null or disposed check, so
            // it must already exist when this method runs.
            _commuMessageForm.UpdateFont(font);
            if (null != _dataBaseManager && !_dataBaseManager.IsDisposed)
            {
                _dataBaseManager.UpdateFont(font);
            }
            if (null != _frmWriteEDID && !_frmWriteEDID.IsDisposed)
            {
                _frmWriteEDID.UpdateFont(font);
            }
            if (null != _frmHwInfo && !_frmHwInfo.IsDisposed)
            {
                _frmHwInfo.UpdateFont(font);
            }
            if (null != _frmCombineManager && !_frmCombineManager.IsDisposed)
            {
                _frmCombineManager.UpdateFont(font);
            }
            if (null != _frmPointDetect && !_frmPointDetect.IsDisposed)
            {
                _frmPointDetect.UpdateFont(font);
            }
            if (null != _frmStroeSetting && !_frmStroeSetting.IsDisposed)
            {
                _frmStroeSetting.UpdateFont(font);
            }
            if (null != _frmProfessor && !_frmProfessor.IsDisposed)
            {
                _frmProfessor.UpdateFont(font);
            }
            if (null != _frmSender660Setting && !_frmSender660Setting.IsDisposed)
            {
                _frmSender660Setting.UpdateFont(font);
            }
            if (null != _loadProgram && !_loadProgram.IsDisposed)
            {
                _loadProgram.UpdateFont(font);
            }
            if (null != _multiBatchControl && !_multiBatchControl.IsDisposed)
            {
                _multiBatchControl.UpdateFont(font);
            }
            if (null != uC_HWInfo && !uC_HWInfo.IsDisposed)
            {
                uC_HWInfo.UpdateFont(font);
            }
            return true;
        }

        /// <summary>
        /// 在菜单相应语言项增加相关语言栏
        /// </summary>
        private void AddLaguaageItem()
        {
            // Clearing first lets this method be called again without duplicating language
            // entries.
            this.ToolStripMenuItem_language.DropDownItems.Clear();
            // Creating the folder keeps GetDirectories from throwing when it is missing; an empty
            // folder then leads to the placeholder item below.
            if (!Directory.Exists(APPLICATION_LANG_PATH))
            {
                Directory.CreateDirectory(APPLICATION_LANG_PATH);
            }
            // Only subfolder names matter here; each one is treated as a culture tag, so a folder
            // named "zh-CN" becomes one menu entry.
            string[] langDocument = Directory.GetDirectories(APPLICATION_LANG_PATH);
            foreach (string langPath in langDocument)
            {
                string tag = Path.GetFileName(langPath);
                CultureInfo culture = null;
                try
                {
                    // If the constructor throws for a folder name, the error is logged and that
                    // folder is skipped, so stray folders do not stop the menu from being built.
                    culture = new CultureInfo(tag);
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                    continue;
                }
                //增加菜单项
                ToolStripMenuItem item = new ToolStripMenuItem(culture.NativeName + "(" + tag + ")");
                // OnLanguageItemClick reads this tag back to decide which language to apply and
                // save.
                item.Tag = tag;
                item.Click += new EventHandler(OnLanguageItemClick);
                // The tags are compared in lower case, so a folder named "ZH-cn" still gets the
                // Chinese font. Korean gets its own font, and every other language uses the
                // English font.
                if (tag.ToLower() == STR_LANG_ZHCN.ToLower())
                {
                    item.Font = _zhchFont;
                }
                else if (tag.ToLower() == STR_LANG_KOKR.ToLower())
                {
                    item.Font = _kokrFont;
                }
                else
                {
                    item.Font = _enFont;
                }
                this.ToolStripMenuItem_language.DropDownItems.Add(item);
            }
            //如果没有找到任何语言文件，那么就会显示无语言文件
            if (this.ToolStripMenuItem_language.DropDownItems.Count == 0)
            {
                // The placeholder has no Tag and no Click handler, so choosing it does nothing.
                ToolStripMenuItem item = new ToolStripMenuItem("No Language File");
                this.ToolStripMenuItem_language.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// 精简版
        /// </summary>
        private void AddLaguaageItemLite()
        {
            // Builds the same menu as AddLaguaageItem, but it lists only the Chinese and English
            // folders.
            this.ToolStripMenuItem_language.DropDownItems.Clear();
            if (!Directory.Exists(APPLICATION_LANG_PATH))
            {
                Directory.CreateDirectory(APPLICATION_LANG_PATH);
            }
            string[] langDocument = Directory.GetDirectories(APPLICATION_LANG_PATH);
            foreach (string langPath in langDocument)
            {
                string tag = Path.GetFileName(langPath);
                // Equals is case-sensitive here, unlike the font comparison below, so only folders
                // named exactly "zh-CN" or "en" are listed. A folder named "EN" is ignored.
                if (tag.Equals("zh-CN") || tag.Equals("en"))
                {
                    CultureInfo culture = null;
                    try
                    {
                        culture = new CultureInfo(tag);
                    }
                    catch (Exception)
                    {
                        // A tag the culture constructor rejects is skipped here without being
                        // logged, unlike in the full version.
                        continue;
                    }
                    //增加菜单项
                    ToolStripMenuItem item = new ToolStripMenuItem(culture.NativeName + "(" + tag + ")");
                    item.Tag = tag;
                    item.Click += new EventHandler(OnLanguageItemClick);
                    if (tag.ToLower() == STR_LANG_ZHCN.ToLower())
                    {
                        item.Font = _zhchFont;
                    }
                    else if (tag.ToLower() == STR_LANG_KOKR.ToLower())
                    {
                        item.Font = _kokrFont;
                    }
                    else
                    {
                        item.Font = _enFont;
                    }
                    this.ToolStripMenuItem_language.DropDownItems.Add(item);
                }
            }

            //如果没有找到任何语言文件，那么就会显示无语言文件
            if (this.ToolStripMenuItem_language.DropDownItems.Count == 0)
            {
                ToolStripMenuItem item = new ToolStripMenuItem("No Language File");
                this.ToolStripMenuItem_language.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// 语言栏项点击事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void OnLanguageItemClick(object sender, EventArgs e)
        {
            // Every open module must agree to close before the language changes; if one refuses,
            // nothing below runs and the checked item stays as it was.
            if (!CloseAllModule())
            {
                return;
            }
            // The cast assumes the sender is a menu item; this handler is attached only to the
            // items built by the two menu builders.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            string tag = (string)item.Tag;
            // The chosen tag is copied into a global field here, before the menu and config are
            // updated.
            Nova.Lct.Framework.Global.Global.ImagequalityEditTag = tag;

            // All items are unchecked before the clicked one is checked, so exactly one language
            // shows a check mark.
            for (int i = 0; i < ToolStripMenuItem_language.DropDownItems.Count; ++i)
            {
                ((ToolStripMenuItem)ToolStripMenuItem_language.DropDownItems[i]).Checked = false;
            }
            item.Checked = true;
            // AddHelpDoctumentItem reads this value to choose between the Chinese and English help
            // folders.
            _programConfig.LastLangExtern = tag;
            //增加对ProductType2的配置操作
            if (Global.G_ProductType == ProductType.ProductType2)
            {
                Global.G_LangType = tag;
            }
            // The screen text is switched first, and the choice is saved to disk afterwards. A
            // failed save is only logged, so the new language stays active for this session.
            UpdateLanguage(tag);
            //记录语言选中结果
            SaveLanguageTag(tag);
            //更换语言或启动程序后判断控件是否被隐藏
            Hide1600ProConfigFunction();
            if (Global.G_ProductType != ProductType.ProductType2)
            {
                // Product type 2 skips both steps: it does not reopen the monitor connection or
                // reset the log view language.
                AsyscOpenMonitor(false, "UpdateLanguage");
                //切换了界面语言重新设置V3主控的查看日志界面
                SetTestLang();
            }
        }

        /// <summary>
        /// 在"帮助"菜单"用户指南"子菜单相应语言项增加相关语言栏
        /// </summary>
        private void AddHelpDoctumentItem()
        {
            // Rebuilds the user-guide submenu from scratch on each call.
            this.ToolStripMenuItem_userDocument.DropDownItems.Clear();
            string filePath = String.Empty;
            // Only an exact "zh-CN" picks the Chinese folder; every other language, Korean
            // included, falls back to "en". The folder name is joined by plain string
            // concatenation, so HELP_FILE_PATH needs a trailing separator.
            if (_programConfig.LastLangExtern == "zh-CN")
            {
                //读取指定路径下的文档
                filePath = HELP_FILE_PATH + "zh-CN";
            }
            else
            {
                //读取指定路径下的文档
                filePath = HELP_FILE_PATH + "en";
            }
            if (Directory.Exists(filePath))
            {
                System.IO.DirectoryInfo root = new System.IO.DirectoryInfo(filePath);
                // Each file directly in the folder becomes an item, whatever its type; subfolders
                // are not searched. The full path goes into both the tooltip and the Tag.
                foreach (System.IO.FileInfo file in root.GetFiles())
                {
                    //增加菜单项
                    ToolStripMenuItem item = new ToolStripMenuItem(Path.GetFileName(file.FullName));
                    item.AutoToolTip = true;
                    item.ToolTipText = file.FullName;
                    item.Tag = file.FullName;
                    item.Click += new EventHandler(OnHelpDoctumentItemClick);
                    this.ToolStripMenuItem_userDocument.DropDownItems.Add(item);
                }
            }
            //如果没有找到任何文档，那么就隐藏该菜单
            if (this.ToolStripMenuItem_userDocument.DropDownItems.Count == 0)
            {
                // A missing folder and an empty folder both leave no items, so the submenu is
                // hidden rather than shown empty.
                this.ToolStripMenuItem_userDocument.Visible = false;
            }
            else
            {
                this.ToolStripMenuItem_userDocument.Visible = true;
            }
        }

        /// <summary>
        /// 帮助文档项点击事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void OnHelpDoctumentItemClick(object sender, EventArgs e)
        {
            // The document path comes from the Tag set by AddHelpDoctumentItem.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;

            String filePath = (String)item.Tag;
            // The file is checked again because it may have been removed after the menu was built.
            // In that case the user sees a message and nothing is opened.
            if (!File.Exists(filePath))
            {
                string strdisplayer = string.Empty;
                // The message is looked up in the language table, with a Chinese fallback text,
                // and the missing path is appended so the user can see which file failed.
                if (!CustomTransform.GetLanguageString("NoSuchFile", _hsLangTable, out strdisplayer))
                {
                    strdisplayer = "不存在该文档!";
                }
                strdisplayer += filePath;
                CustomMessageBox.ShowCustomMessageBox(this, strdisplayer, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            //打开指定文档
            Process startprocess = System.Diagnostics.Process.Start(filePath);
            // Each opened document's process is appended to the list, so the list grows with every
            // successful click.
            _myStartProcessList.Add(startprocess);
        }

        /// <summary>
        /// 记录语言选择结果
        /// </summary>
        /// <param name="langTag">语言标识</param>
        private static void SaveLanguageTag(string  langTag)
        {
            // Saves the language tag so the choice is kept for the next run. Failures are logged
            // and not reported to the caller.
            FileStream fs = null;

            try
            {
                // FileMode.Create empties any existing Lang.txt, so the file holds only the newest
                // tag. FileShare.Read lets other readers open the file while it is being written.
                fs = new FileStream(ConstValue.CONFIG_FOLDER + "Lang.txt",
                            FileMode.Create, FileAccess.Write, FileShare.Read);
                // The tag is written in the system's default encoding with no marker, so any
                // reader must decode it the same way.
                byte[] wByte = Encoding.Default.GetBytes(langTag);
                if (wByte != null)
                {
                    fs.Seek(0, SeekOrigin.Begin);
                    fs.Write(wByte, 0, wByte.Length);
                }
            }
            catch (Exception ex)
            {
                // The error is only logged; the language already applied in memory stays active.
                SystemLogCtrl.Error("Error:" + ex.ToString());
            }
            finally
            {
                // The stream is closed in finally so the file handle is released even when the
                // write throws.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
        #region 添加监控

        /// <summary>
        /// 暂停自动连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StopAutoConnectSwitch(object sender, EventArgs e)
        {
            // Turns automatic reconnection off. It does nothing until the proxy exists, so calling
            // it early is harmless.
            if (_proxy == null) return;
            _proxy.SetAutoConnectSwitch(false);
        }

        /// <summary>
        ///启动自动连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResumeAutoConnectSwitch(object sender, EventArgs e)
        {
            // Turns automatic reconnection back on; like its counterpart, it does nothing while
            // the proxy is null.
            if (_proxy == null) return;
            _proxy.SetAutoConnectSwitch(true);
        }


        /// <summary>
        /// 打开UI界面时发送阻断
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void OnOpenUIStopMonitor(object sender, EventArgs e)
        {
            // The tag identifies who paused monitoring; the resume handler below passes the
            // identical string.
            StopMonitorDataSend("FormMain->OnOpenUIStopMonitor");
        }

        /// <summary>
        /// 关闭UI界面时发送继续
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void OnClosedUIResumeMonitor(object sender, EventArgs e)
        {
            // This uses the same tag text as the pause call, so the pause and resume for a UI
            // window share one identifier.
            ResumeMonitorDataSend("FormMain->OnOpenUIStopMonitor");
        }

        /// <summary>
        /// 停止监控数据发送功能
        /// </summary>
        private void StopMonitorDataSend(string tag)
        {
            // Both the pause and the resume go to the shared MonitorClient instance, so every
            // window's pause goes through this one client.
            MonitorClient.Instance().StopMonitorDataSend(tag);
        }

        /// <summary>
        /// 开始监控数据发送功能
        /// </summary>
        private void ResumeMonitorDataSend(string tag)
        {
            MonitorClient.Instance().ResumeMonitorDataSend(tag);
        }

        /// <summary>
        /// 正在升级发送阻断
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">升级参数</param>
        private void OnBegainUpdateProgram(object sender, UpdateProgramArgs e)
        {
            // Monitoring is paused with the tag "LoadProgramsControl" before anything else.
            // OnEndUpdateProgram resumes it with the same tag.
            StopMonitorDataSend("LoadProgramsControl");

            if (null != _proxy && null != e)
            {
                // Scan boards are notified only when the update's port is in the equipment table.
                // For example, if e.Comport is "COM3" and no "COM3" entry exists, only monitoring
                // is paused.
                if (_proxy.EquipmentTable != null && _proxy.EquipmentTable.ContainsKey(e.Comport))
                {
                    ushort moduleID = _proxy.EquipmentTable[e.Comport].ModuleID;
                    string sn = _proxy.EquipmentTable[e.Comport].FirstSenderSN;
                    // The update-start notice is sent only when the module ID is one
                    // HardwareInfoList treats as asynchronous and the first sender SN is not
                    // empty.
                    if (
                        HardwareInfo.HardwareInfoList.IsAsynchronous(moduleID)
                        && !string.IsNullOrEmpty(sn)
                        )
                    {
                        AsyncProgramUpdateHelper.StartScanBoardProgramUpdate(sn);
                    }
                }
            }
        }

        /// <summary>
        /// 正在升级发送继续
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">升级参数</param>
        private void OnEndUpdateProgram(object sender, UpdateProgramArgs e)
        {
            // Mirrors OnBegainUpdateProgram: it resumes with the same tag and sends the matching
            // end notice under the same port, module and SN conditions.
            ResumeMonitorDataSend("LoadProgramsControl");

            if (null != _proxy && null != e)
            {
                if (_proxy.EquipmentTable != null && _proxy.EquipmentTable.ContainsKey(e.Comport))
                {
                    ushort moduleID = _proxy.EquipmentTable[e.Comport].ModuleID;
                    string sn = _proxy.EquipmentTable[e.Comport].FirstSenderSN;
                    if (
                        HardwareInfo.HardwareInfoList.IsAsynchronous(moduleID)
                        && !string.IsNullOrEmpty(sn)
                        )
                    {
                        AsyncProgramUpdateHelper.EndScanBoardProgramUpdate(sn);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 品控亮度制清除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OncorrectionFrm_CorrectionSwitchChangeEvent(object sender, CorrectionSwitchChangeEventArgs e)
        {
            // Copies the correction window's five switch states into the scan board properties so
            // other code sees the current settings. The event is ignored while _scanBoardProp is
            // null.
            if (null != _scanBoardProp)
            {
                _scanBoardProp.IsEnableCalibration = e.IsEnable;
                _scanBoardProp.IsChromaCorrentionLowGray = e.IsChromaCorrentionLowGray;
                _scanBoardProp.CorrectionMode = e.CorrectionMode;
                _scanBoardProp.IsEnableBrightDarkLine = e.IsEnableBrightDarkLine;
                _scanBoardProp.IsEnableTotalGrayScale = e.IsEnableTotalGrayScale;
            }
        }

        /// <summary>
        /// Copies only the automatic upload flag from the correction window; the event is ignored
        /// while _scanBoardProp is null.
        /// </summary>
        private void OncorrectionFrm_CorrectionAutoCoefUploadEvent(object sender, AutoCorrectLightUploadEventArgs e)
        {
            if (null != _scanBoardProp)
            {
                //自动LUMI UPLOAD
                _scanBoardProp.AutoCorrectLightUpload = e.AutoCorrectLightUpload;
            }
        }
        /// <summary>
        /// Detaches all three handlers, including this one, so a closed correction window no longer
        /// calls into the main form. Removing works with new delegate instances because delegates
        /// compare equal when they have the same target and method.
        /// </summary>
        private void OnCorrectionFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _correctionFrm.CorrectionSwitchChangeEvent -= new CorrectionSwitchChangeEventHandler(OncorrectionFrm_CorrectionSwitchChangeEvent);
            _correctionFrm.CorrectionAutoCorrectLightUploadEvent -= new CorrectionAutoLightUploadEventHandler(OncorrectionFrm_CorrectionAutoCoefUploadEvent);
            _correctionFrm.FormClosing -= new FormClosingEventHandler(OnCorrectionFrm_FormClosing);
        }

        /// <summary>
        /// 加载品牌信息
        /// </summary>
        private void LoadProductInfo()
        {
            try
            {
                if (File.Exists(PRODUCT_INFOFILE))
                {
                    DataSet ds = new DataSet();
                    //读取XML文件内容
                    ds.ReadXml(PRODUCT_INFOFILE);
                    // If the table or a column is missing, or a value is not a string, an
                    // exception is thrown and logged. Fields assigned before that point keep their
                    // new values.
                    ConstValue._productName = (string)ds.Tables["CopyRightInfo"].Rows[0].ItemArray[0];
                    ConstValue._productVersion = (string)ds.Tables["CopyRightInfo"].Rows[0].ItemArray[1];
                    string buildVersion = Resources.BUILD_VERSION;
                    // The title joins name and version with a space; name "A" and version "2.0"
                    // give "A 2.0".
                    _windowsName = String.Format("{0} {1}", ConstValue._productName, ConstValue._productVersion);
                    FormTitle = _windowsName;
                    _productCompany = (string)ds.Tables["CopyRightInfo"].Rows[0].ItemArray[2];
                    _productCopyRight = (string)ds.Tables["CopyRightInfo"].Rows[0].ItemArray[3];
                    _companyURLAddress = (string)ds.Tables["CopyRightInfo"].Rows[0].ItemArray[4];
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("Error:" + ex.ToString());
            }
        }

     

       


        /// <summary>
        /// 隐藏除当前显示界面外的所有模块
        /// </summary>
        /// <param name="curDisplayModule">当前显示的模块</param>
        /// <returns></returns>
        private bool HideOtherModules(CurDisplayModule curDisplayModule)
        {
            // A full garbage collection is forced every time a module switch is requested.
            GC.Collect();

            // Each later check can only turn this result false, so one module that refuses to
            // close (e.g. the function card while loading a program) makes the method return false.
            bool result = true;

            // The first four modules are only hidden, so their instances and entered state
            // survive. The modules after them are closed.
            if (curDisplayModule != CurDisplayModule.ScreenConfig)
            {
                if (null != _ledScreenConfig && !_ledScreenConfig.IsDisposed)
                {
                    _ledScreenConfig.Visible = false;
                }
            }

            if (curDisplayModule != CurDisplayModule.PingBossReload)
            {
                if (null != _ledScreenReload && !_ledScreenReload.IsDisposed)
                {
                    _ledScreenReload.Visible = false;
                }
            }

            if (curDisplayModule != CurDisplayModule.PingBossConfig)
            {
                if (null != _PingBossConfig && !_PingBossConfig.IsDisposed)
                {
                    _PingBossConfig.Visible = false;
                }
            }

            if (curDisplayModule != CurDisplayModule.QuickScreenConfig)
            {
                if (null != _quickScreenConfig && !_quickScreenConfig.IsDisposed)
                {
                    _quickScreenConfig.Visible = false;
                }
            }

            if (curDisplayModule != CurDisplayModule.Brightness)
            {
                if (null != _displayAdjustment && !_displayAdjustment.IsDisposed)
                {
                    // A window opened with Show is disposed when closed, so these modules fail the
                    // IsDisposed check next time and must be created again.
                    _displayAdjustment.Close();
                }
            }

            if (curDisplayModule != CurDisplayModule.DisplayCtrl)
            {
                if (null != _screenCtrl && !_screenCtrl.IsDisposed)
                {
                    _screenCtrl.Close();
                }
            }

            if (curDisplayModule != CurDisplayModule.ModelId)
            {
                if (null != _frm_DisplayModuleId && !_frm_DisplayModuleId.IsDisposed)
                {
                    _frm_DisplayModuleId.Close();
                }
            }

            if (curDisplayModule != CurDisplayModule.FuncCard)
            {
                if (null != _frmFuncCard && !_frmFuncCard.IsDisposed)
                {
                    // Nothing before this line can make result false, so assigning here has the
                    // same effect as combining. The flag is read before Close.
                    result = _frmFuncCard.IsAllowCloseFrm;
                    _frmFuncCard.Close();
                }
            }

            if (curDisplayModule != CurDisplayModule.GlobalSetting)
            {
                if (null != _frmGlobalSetting && !_frmGlobalSetting.IsDisposed)
                {
                    _frmGlobalSetting.Close();
                }
            }

            if (curDisplayModule != CurDisplayModule.Correction)
            {
                if (null != _correctionFrm && !_correctionFrm.IsDisposed)
                {
                    _correctionFrm.Close();
                }
            }

            // The communication message window is hidden for every module, including when no other
            // module changes, and it has no null check.
            _commuMessageForm.Visible = false;

            if (curDisplayModule != CurDisplayModule.LibraryManager)
            {
                if (null != _dataBaseManager && !_dataBaseManager.IsDisposed)
                {
                    _dataBaseManager.Close();
                }
            }

            if (curDisplayModule != CurDisplayModule.CombineManager)
            {
                if (null != _frmCombineManager && !_frmCombineManager.IsDisposed)
                {
                    _frmCombineManager.Close();
                }
            }

            if (curDisplayModule != CurDisplayModule.PointDetect)
            {
                if (null != _frmPointDetect && !_frmPointDetect.IsDisposed)
                {
                    _frmPointDetect.Close();
                    // This flag is read after Close, so it reflects what the window decided while
                    // closing. Store settings and multi-batch control below work the same way.
                    result &= _frmPointDetect.IsAllowCloseWin;
                }
            }

            if (curDisplayModule != CurDisplayModule.PicturePrestore)
            {
                if (null != _frmStroeSetting && !_frmStroeSetting.IsDisposed)
                {
                    _frmStroeSetting.Close();
                    result &= _frmStroeSetting.IsAllowCloseWin;
                }
            }
            if (curDisplayModule != CurDisplayModule.ProfessorSetting)
            {
                if (null != _frmProfessor && !_frmProfessor.IsDisposed)
                {

                    _frmProfessor.Close();
                }
            }

            if (curDisplayModule != CurDisplayModule.MultiBatchControl)
            {
                if (null != _multiBatchControl && !_multiBatchControl.IsDisposed)
                {
                    _multiBatchControl.Close();
                    // A multi-batch window that did not report an OK close makes the whole switch
                    // fail, even if it is now closed.
                    if (!_multiBatchControl.IsMainFormOkClose)
                    {
                        result = false;
                    }
                }
            }

            if (curDisplayModule != CurDisplayModule.ErrorBitTest)
            {
                if (null != _bitErrorFrm && !_bitErrorFrm.IsDisposed)
                {

                    _bitErrorFrm.Close();
                }
            }
            //以下模块显示时同时关闭图像质量调整
            if (curDisplayModule == CurDisplayModule.PingBossReload
                || curDisplayModule == CurDisplayModule.LibraryManager
                || curDisplayModule == CurDisplayModule.DisplayCtrl
                || curDisplayModule == CurDisplayModule.Brightness
                || curDisplayModule == CurDisplayModule.Correction
                || curDisplayModule == CurDisplayModule.ModelId
                || curDisplayModule == CurDisplayModule.PicturePrestore
                || curDisplayModule == CurDisplayModule.QuickScreenConfig
                || curDisplayModule == CurDisplayModule.FuncCard
                || curDisplayModule == CurDisplayModule.GlobalSetting
                || curDisplayModule == CurDisplayModule.PointDetect
                || curDisplayModule == CurDisplayModule.ProfessorSetting
                || curDisplayModule == CurDisplayModule.ErrorBitTest
                || curDisplayModule == CurDisplayModule.MultiBatchControl
                || curDisplayModule == CurDisplayModule.ScreenEffectAdjust
                || curDisplayModule == CurDisplayModule.CombineManager
                )
            {
                // A nonzero ImagequalityEditPID means an editor process is recorded. Its close
                // result joins everything decided above.
                if (Global.ImagequalityEditPID != 0)
                {
                    result &= CloseImageQuilty();
                }
            }
            // For example, switching to Brightness while the point-detect window refuses to close
            // returns false even if the image editor closes. Switching to ScreenConfig or
            // PingBossConfig never touches the editor.
            return result;
        }

        /// <summary>
        /// 关闭图像质量调整
        /// </summary>
        /// <returns>结果标识</returns>
        private bool IsCloseImagequality()
        {
            // Scans every running process by name. It kills the first one named
            // "ImageQualityWindow" and returns false; true means no such process was found. Only
            // one match is killed per call.
            Process[] processes = System.Diagnostics.Process.GetProcesses();
            foreach (Process process in processes)//轮询进程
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
        /// 把窗体的位置设置为屏幕中间，并显示此窗体。
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="child"></param>
        private void SetChildFrmShowCenter(Form parent, Form child)
        {
            // If either form is missing or disposed, nothing is shown. The parent is only checked
            // here; it is not made the child's owner.
            if (null == parent || parent.IsDisposed || null == child || child.IsDisposed)
            {
                return;
            }
            child.ShowInTaskbar = false;
            // CenterScreen applies when the window first appears, so a child that is already shown
            // keeps its current place.
            child.StartPosition = FormStartPosition.CenterScreen;
            child.Show();
            // Show does not restore a minimized window, so the state is reset to Normal before the
            // window is raised.
            if (child.WindowState == FormWindowState.Minimized)
            {
                child.WindowState = FormWindowState.Normal;
            }
            child.BringToFront();
            //把子窗体赋给_curForm
            _curForm = child;
        }

        #region 异步系统相关操作

        /// <summary>
        /// 根据系统类型更新界面
        /// </summary>
        /// <param name="enable"></param>
        private void UpdateAsynControl(bool enable)
        {
            // Calls from worker threads are marshalled with Invoke, which blocks the caller until
            // the UI thread runs this method again.
            if (this.InvokeRequired)
            {
                UpdateAsynControlDele bdele = new UpdateAsynControlDele(UpdateAsynControl);
                this.Invoke(bdele, new object[] { enable });
            }
            else
            {
                // Only the asynchronous system changes here: the count label resets to "0" and the
                // status bar shows the not-connected message. Other system types leave the screen
                // unchanged.
                if (_curSystemType == Common.SystemType.Asynchronous)
                {
                    this.label_AsynTypeCountInfo.Text = "0";

                    string msgRes = "";

                    if (!CustomTransform.GetLanguageString("UnconnectedToServer", _hsLangTable, out msgRes))
                    {
                        msgRes = "未连接到底层服务，请打开服务！";
                    }
                    ChangeProcessStatus(msgRes);
                }
            }
        }

        /// <summary>
        /// 根据系统类型更改界面显示
        /// </summary>
        private void ChangeSystemDisplay()
        {
            // Uses the same Invoke pattern as UpdateAsynControl, with an empty argument list
            // because the method takes no parameters.
            if (this.InvokeRequired)
            {
                ChangeSystemDisplayDele bdele = new ChangeSystemDisplayDele(ChangeSystemDisplay);
                this.Invoke(bdele, new object[] { });
            }
            else
            {
                string gbInfor = String.Empty;
                string labelSysType = String.Empty;
                string msgDescription = string.Empty;
                // Demo mode shares the local-system panel with synchronization mode. Only the demo
                // menu item's text differs, switching between the enter and exit wording.
                if (_curSystemType == Common.SystemType.Synchronization || _curSystemType == Common.SystemType.DemoMode)
                {
                    if (!CustomTransform.GetLanguageString("SynSystemConnectInfo", _hsLangTable, out gbInfor))
                    {
                        gbInfor = "本地系统连接信息";
                    }
                    if (!CustomTransform.GetLanguageString("LocalSystem", _hsLangTable, out labelSysType))
                    {
                        labelSysType = "本地系统";
                    }

                    this.panel_Syn.Visible = true;
                    this.panel_Asyn.Visible = false;
                    //更改本地菜单进入演示模式项目
                    string demoTxt = "";
                    if (_curSystemType == SystemType.DemoMode)
                    {
                        if (!CustomTransform.GetLanguageString("ExitDemoMode", _hsLangTable, out demoTxt))
                        {
                            demoTxt = "退出演示模式";
                        }
                        this.ToolStripMenuItem_enterDemo.Text = demoTxt;
                    }
                    else
                    {
                        if (!CustomTransform.GetLanguageString("EnterDemoMode", _hsLangTable, out demoTxt))
                        {
                            demoTxt = "进入演示模式";
                        }
                        this.ToolStripMenuItem_enterDemo.Text = demoTxt;
                    }
                }
                else if (_curSystemType == SystemType.Asynchronous)
                {
                    if (!CustomTransform.GetLanguageString("AsynSystemConnectInfo", _hsLangTable, out gbInfor))
                    {
                        gbInfor = "异步系统连接信息";
                    }
                    if (!CustomTransform.GetLanguageString("AsynchronousSystem", _hsLangTable, out labelSysType))
                    {
                        labelSysType = "异步系统";
                    }
                    //显示连接状态
                    string strdis = String.Empty;
                    if (_isConnectServer)
                    {
                        if (!CustomTransform.GetLanguageString("HasConnected", _hsLangTable, out strdis))
                        {
                            strdis = "已连接";
                        }
                    }
                    else
                    {
                        if (!CustomTransform.GetLanguageString("Unconnected", _hsLangTable, out strdis))
                        {
                            strdis = "未连接";
                        }
                    }
                    // An empty IP shows "Unknown" from the protocol table instead of the language
                    // table. Otherwise the label shows the IP, a colon and the port.
                    if (_asySystemIP == "")
                    {
                        if (!CustomTransform.GetLanguageString("Unknown", _hsProtocalTable, out msgDescription))
                        {
                            msgDescription = "未知";
                        }
                        this.label_remoteAddr.Text = msgDescription;
                    }
                    else
                    {
                        this.label_remoteAddr.Text = _asySystemIP + ":" + _asySystemPort.ToString();
                    }
                    this.label_connectedStatus.Text = strdis;

                    this.panel_Syn.Visible = false;
                    this.panel_Asyn.Visible = true;
                }
                // For any system type not handled above, both strings stay empty, so the group box
                // and type label are cleared and the panels keep their visibility.
                this.groupBox_connectInfo.Text = gbInfor;
                this.label_sysTpey.Text = labelSysType;
            }
        }

        /// <summary>
        /// 修改指定引擎的modulation数据字典
        /// </summary>
        /// <param name="commPortName">引擎名称,如:COM1</param>
        /// <param name="senderModulationInfoList"></param>
        private void ResetCommSenderModulationInfoList(string commPortName, List<SenderModulationInfo> senderModulationInfoList)
        {
            // Builds a new dictionary instead of changing the current one, so code still holding
            // the old dictionary sees no change. The lists themselves are shared, not copied.
            // Given COM1 and COM2, calling with COM3 adds a third entry, while calling with COM1
            // replaces its list.
            Dictionary<string, List<SenderModulationInfo>> newDic = new Dictionary<string, List<SenderModulationInfo>>();
            //添加原有的数据
            foreach (string key in _senderModulationDict.Keys)
            {
                List<SenderModulationInfo> valueList = _senderModulationDict[key];
                newDic.Add(key, valueList);
            }
            //判断是否包含指定comm口，如果包含则修改value
            if (newDic.ContainsKey(commPortName))
            {
                newDic[commPortName] = senderModulationInfoList;
            }
            else
            {
                newDic.Add(commPortName, senderModulationInfoList);
            }
            //重新赋新值
            SenderModulationInfoDic = newDic;
        }

        /// <summary>
        /// 修改指定引擎的显示数据字典
        /// </summary>
        /// <param name="commPortName">引擎名称,如:COM1</param>
        /// <param name="ledDisplayInfoList"></param>
        private void ResetCommDisplayInfoList(string commPortName, List<ILEDDisplayInfo> ledDisplayInfoList)
        {
            // Same replace-one-entry pattern as the modulation method, for display info. Lists for
            // the other ports are shared with the old dictionary.
            Dictionary<string, List<ILEDDisplayInfo>> newDic = new Dictionary<string, List<ILEDDisplayInfo>>();
            //添加原有的数据
            foreach (string key in _allCommPortLedDisplayDic.Keys)
            {
                List<ILEDDisplayInfo> valueList = _allCommPortLedDisplayDic[key];
                newDic.Add(key, valueList);
            }
            //判断是否包含指定comm口，如果包含则修改value
            if (newDic.ContainsKey(commPortName))
            {
                newDic[commPortName] = ledDisplayInfoList;
            }
            else
            {
                newDic.Add(commPortName, ledDisplayInfoList);
            }
            //重新赋新值
            AllCommPortLedDisplayDic = newDic;
        }

        /// <summary>
        /// 修改指定引擎的冗余数据字典
        /// </summary>
        /// <param name="commPortName">引擎名称,如:COM1</param>
        /// <param name="senderReduInfoList"></param>
        private void ResetCommReduInfo(string commPortName, List<SenderRedundancyInfo> senderReduInfoList)
        {
            // Unlike the two methods above, this one copies each redundancy entry with Clone into
            // new lists. Changes made through the new dictionary therefore do not reach the old
            // dictionary's items. The list passed in is stored as it is.
            Dictionary<string, List<SenderRedundancyInfo>> newDic = new Dictionary<string, List<SenderRedundancyInfo>>();
            //添加原有的数据
            foreach (string key in _senderRedundancyDic.Keys)
            {
                List<SenderRedundancyInfo> valueList = new List<SenderRedundancyInfo>();

                for (int i = 0; i < _senderRedundancyDic[key].Count; i++)
                {
                    SenderRedundancyInfo info = (SenderRedundancyInfo)_senderRedundancyDic[key][i].Clone();
                    valueList.Add(info);
                }
                newDic.Add(key, valueList);
            }
            //判断是否包含指定comm口，如果包含则修改value
            if (newDic.ContainsKey(commPortName))
            {
                newDic[commPortName] = senderReduInfoList;
            }
            else
            {
                newDic.Add(commPortName, senderReduInfoList);
            }
            //重新赋新值
            SenderReduInfoDic = newDic;
        }
        #endregion
    }
}
