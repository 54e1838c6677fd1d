using HardwareInfo = SyveTra.GigabitSystem.Common.HardwareInfo;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Nova.IO.Port;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.HWPointDetect;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.UI;
using Nova.Message.Common;
using Nova.Monitoring.Common;
using Nova.Windows.Forms;


namespace Nova.GigabitController
{
    using System.Linq;

    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region Lite运行


        private void FormMain_Load_For_Lite(object sender)
        {
            SystemLogCtrl.Info("0701 lite主界面加载");
            FrmInitial frm = null;
            System.Drawing.Image img = null;
            try
            {
                this.LoadStr();
                Nova.Diagnostics.ExceptionHandle.InitializeNonUIUnhandledExceptionHandler();
                Nova.Diagnostics.ExceptionHandle.UIExceptionEvent += new Nova.Diagnostics.ExceptionHandle.ExceptionEventHandler(OnExceptionProcess);
                Nova.Diagnostics.ExceptionHandle.NonUIExceptionEvent += new Nova.Diagnostics.ExceptionHandle.ExceptionEventHandler(OnExceptionProcessNonUI);
              
                frm = new FrmInitial();
                string backgroundImagePath = Application.StartupPath + "\\Resource\\main.jpg";
                if (File.Exists(backgroundImagePath))
                {
                    img = System.Drawing.Image.FromFile(backgroundImagePath);
                    frm.BackgroundImage = img;
                }

                frm.TopMost = true;
                frm.ShowInTaskbar = false;
                // Picks the main form's language resource file for the splash screen. G_LangType
                // takes priority; otherwise the last saved language is used. If neither is set,
                // the value already in _frmMainLangFile is kept.
                if (!string.IsNullOrEmpty(Global.G_LangType))
                {
                    string langPath = FormMain.APPLICATION_LANG_PATH + Global.G_LangType + "\\";
                    this._frmMainLangFile = langPath + STR_FORMMAIN + "." + Global.G_LangType + ".resources";
                }
                else if (!string.IsNullOrEmpty(this._programConfig.LastLangExtern))
                {
                    string langPath = FormMain.APPLICATION_LANG_PATH + this._programConfig.LastLangExtern + "\\";
                    this._frmMainLangFile = langPath + STR_FORMMAIN + "." + this._programConfig.LastLangExtern + ".resources";
                }
                frm.UpdateLanguage(this._frmMainLangFile, this._protocalLangFile);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.Show();
                Application.DoEvents();


                // The setting is read twice. A value that is not empty and not numeric makes
                // Convert.ToInt16 throw, which sends the whole load to the outer catch.
                if (Nova.Lct.Framework.Common.Config.Config.GetSetting("DormancyMode") != ""
                    && Convert.ToInt16(Nova.Lct.Framework.Common.Config.Config.GetSetting("DormancyMode")) == 1)
                {
                    this.ToolStripMenuItem_BlackScreen.Visible = true;
                }
                else
                {
                    this.ToolStripMenuItem_BlackScreen.Visible = false;
                }
               
                // Ends leftover copies of the helper programs and the server before new ones are
                // started, so only one instance of each runs.
                KillProgramProc(MONITORMANAGER_IN_NAME);
                KillProgramProc(BRIGHTTOOL_IN_NAME);

                KillProgramProc(SERVER_NAME);

                Version programVersion = new Version(Application.ProductVersion);

                this.PRODUCT_INFOFILE = Application.StartupPath + "\\Resource\\CopyRight.xml";
                this.ABOUT_BOX_PIC = Application.StartupPath + "\\Resource\\AboutImage_Lite.png";
                this._windowsName = this.Text + " Ver" + programVersion.Major.ToString() + "." + programVersion.Minor.ToString();
                //开启Server软件
                SERVER_PATH = Application.StartupPath + "\\MarsServerProvider\\" + SERVER_NAME + ".exe";
              
                PLUG_IN_PATH = Application.StartupPath + "\\NovaTestTool\\" + PLUG_IN_NAME;
                CACULATOR_PATH = System.Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\calc.exe";

                //产品完整文件路径(XML文件)。
                Frm_CorrectionConfig.PRODUCT_INFOFILE = PRODUCT_INFOFILE;
                HELP_FILE_PATH = Application.StartupPath + "\\help\\";
                MANUAL_FILE_NAME_EN = HELP_FILE_PATH + "Nova M3 LED Display Control System User Manual.pdf";
                MANUAL_FILE_NAME_ZHCN = HELP_FILE_PATH + "Nova M3系列控制系统使用手册.pdf";
                NOTE_FILE_NAME_EN = HELP_FILE_PATH + "SyveTra-Mars Points Of Attention.pdf";
                NOTE_FILE_NAME_ZHCH = HELP_FILE_PATH + "SyveTra-Mars注意事项.pdf";

                FormTitle = this.Text;

                FormMain_Load_AsyncBusiness_MarsStart();
                FormMain_Load_AsyncBusiness_Chip();
                FormMain_Load_AsyncBusiness_Common();
              

                //对于自适应显示字体大小的作出特殊处理
                System.Drawing.Text.InstalledFontCollection insFont = new System.Drawing.Text.InstalledFontCollection();
              
                // When more than one matching family is installed, the last match in enumeration
                // order decides which font _zhchFont gets.
                foreach (var item in insFont.Families)
                {
                    if (item.Name == "Batang")
                    {
                        this._kokrFont = new Font("Batang", 8.5f);
                    }
                    else if (item.Name == "Microsoft YaHei")
                    {
                        this._zhchFont = new Font("Microsoft YaHei", 9f);
                    }
                    else if (item.Name == "宋体")
                    {
                        this._zhchFont = new Font("宋体", 9f);
                    }
                }
                
                this._fontAdjust.Attach(this);
                if (null == this._commuMessageForm)
                {
                    this._commuMessageForm = new Form_CommunicationMessage(this._proxy);
                }

                AddLaguaageItemLite();
                string userLang = STR_LANG_ZHCN;
                int zhcnLangItemIndex = -1;
                bool hasSelected = false;
                // Waits up to 15 seconds for the configuration task in
                // FormMain_Load_AsyncBusiness_Common to signal. On timeout the loop below runs
                // anyway, and _programConfig may still be unset, so the LastLangExtern lookup can
                // throw into the outer catch.
                this._programConfigAutoResetEvent.WaitOne(15000);
                for (int iLang = 0; iLang < ToolStripMenuItem_language.DropDownItems.Count; iLang++)
                {
                    ToolStripMenuItem curItem = (ToolStripMenuItem)ToolStripMenuItem_language.DropDownItems[iLang];
                    if (!string.IsNullOrEmpty(Global.G_LangType))
                    {
                        // Tags are compared without regard to case, so a tag such as "EN-us" still
                        // matches "en-US". Every item must have a string Tag, or the cast or
                        // ToLower will throw.
                        if (((string)curItem.Tag).ToLower() == Global.G_LangType.ToLower())
                        {
                            curItem.Checked = true;
                            userLang = (string)curItem.Tag;
                            hasSelected = true;
                        }
                        else
                        {
                            curItem.Checked = false;
                        }
                    }
                    else
                    {
                        if (((string)curItem.Tag).ToLower() == _programConfig.LastLangExtern.ToLower())
                        {
                            curItem.Checked = true;
                            userLang = (string)curItem.Tag;
                            hasSelected = true;
                        }
                        else
                        {
                            curItem.Checked = false;
                        }
                    }
                    if (((string)curItem.Tag).ToLower() == STR_LANG_ZHCN.ToLower())
                    {
                        zhcnLangItemIndex = iLang;
                    }
                }
                // Falls back to zh-CN when no menu item matched the requested language, as long as
                // a zh-CN item exists. If none matches and there is no zh-CN item, nothing is
                // checked and userLang stays STR_LANG_ZHCN.
                if (false == hasSelected && -1 != zhcnLangItemIndex)
                {
                    ToolStripMenuItem curItem = (ToolStripMenuItem)ToolStripMenuItem_language.DropDownItems[zhcnLangItemIndex];
                    curItem.Checked = true;
                    userLang = (string)curItem.Tag;
                }
                // A language given in Global.G_LangType takes priority even when no menu item
                // matched it.
                UpdateLanguage(string.IsNullOrEmpty(Global.G_LangType) ? userLang : Global.G_LangType);
             
                LogHelper.WriteLog("Nova.Lct.Framework.Global.Global.G_LangType:" + Global.G_LangType + " lang:" + userLang, "");
                //菜单栏"OEM配置" 如果是非中文选择项 则菜单名字改为"PingBoss Config"
                if (!ConstValue.LangType.Equals("zh-CN"))
                {
                    this.toolStripButton_selfConfig.Text = "PingBoss Config";
                }
                ChangeSystemDisplay();   
               
                //主界面大小从SetTitleInfo拿出来，只处理一次就行了，没必要每次load屏幕都进行重复处理
                this.MainStartPosition();
                CreateDefaultPasswordFile();
                GetPassWord();
               
                // The splash screen is closed only after language, layout and password setup are
                // done. Its background image is disposed after the form closes, because the form
                // still draws it until then.
                frm.Close();

                if (img != null)
                {
                    img.Dispose();
                }
                this.menuStrip_Main.CanOverflow = true;

                string iconPath = Application.StartupPath + "\\Resource\\logo.ico";
                if (File.Exists(iconPath))
                {
                    this.Icon = new System.Drawing.Icon(iconPath);
                }

                // Blocks until every task stored in tasksFormLoad has finished, so errors they
                // record are seen below; tasks started without being stored are not awaited. Empty
                // slots in the array are skipped because Task.WaitAll throws on null elements.
                Task.WaitAll(this.tasksFormLoad.Where(m => m != null).ToArray());

                this.StartCustomPowerControl(false);
              
                // Load tasks only record a failure (loadExistError, exceptionWhenLoad) instead of
                // throwing, so it is reported here on the UI thread after they are done. Tasks
                // that set only loadExistError leave exceptionWhenLoad as it was, so the report
                // uses whatever exception was last stored, or a general one when none was stored.
                if (this.loadExistError)
                {
                    Exception loadException = this.exceptionWhenLoad ?? new Exception("FormMain load error, see log for details");
                    string strExInfo = "Exception:" + loadException.Message + "\r\n" + loadException.GetType().ToString() +
                                        "\r\nStack Trace:\r\n" + loadException.StackTrace;
                    this.OnExceptionProcess(sender, loadException, strExInfo);
                }
            }
            catch (Exception exp)
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Close();
                }
                if (img != null)
                {
                    img.Dispose();
                }
                string strExceptionInfo = "Exception:" + exp.Message + "\r\n" + exp.GetType().ToString() +
                                          "\r\nStack Trace:\r\n" + exp.StackTrace.ToString();
                this.OnExceptionProcess(sender, exp, strExceptionInfo);
            }


            // Runs even when loading threw, so the window is always cut down to the light layout.
            this.UIChange();

            this.stopwatch.Stop();
            SystemLogCtrl.Info(string.Format("FormMain_Load finished ......{0}", stopwatch.ElapsedMilliseconds));

        }

        private void UIChange()
        {
            //liteVersion change
            this.groupBox_MonitorInfo.Visible = false;
            this.Icon = new Icon(Application.StartupPath + "\\Resource\\logo_Lite.ico");
            // Removes the monitor group's height from the window before the lite sizes below are
            // applied. The order matters because the later += and fixed Width assume this
            // reduction has already happened.
            this.Height -= this.groupBox_MonitorInfo.Height;
            this.panel_Syn.Size = new Size(164, 80);
            this.label_ControlSystem.Size = new Size(69, 20);
            this.label_ControlSystemCount.Location = new Point(86, 17);
            this.label_ControlSystemCount.Size = new Size(40, 20);
            this.linkLabel_DetailInfo.Location = new Point(16, 47);
            this.linkLabel_DetailInfo.Size = new Size(110, 20);
            this.groupBox_connectInfo.Height += 35;
            this.Height += 25;
            this.Width = 340;
            this.label_OtherDevice.Visible = false;
            this.label_OtherDeviceCount.Visible = false;
            // Only items whose Name is listed in _liteEnableControlNames stay visible. Every other
            // item is hidden, including items that were visible before.
            for (int i = 0; i < this.menuStrip_Main.Items.Count; i++)
            {
                this.menuStrip_Main.Items[i].Visible =
                    this._liteEnableControlNames.Contains(this.menuStrip_Main.Items[i].Name);
            }
            for (int i = 0; i < this.toolStrip_Main.Items.Count; i++)
            {
                this.toolStrip_Main.Items[i].Visible =
                    this._liteEnableControlNames.Contains(this.toolStrip_Main.Items[i].Name);
            }
            this.MinimizeBox = true;
            this.MaximizeBox = false;
            //副调模式需放开扫描卡校正功能
            if (Global.G_ProductType == ProductType.ADJUSTMENTLITE)
            {
                toolStripButton_correction.Visible = true;
                toolStripButton_functionCard.Visible = false;
                ToolStripMenuItem_userDocument.Visible = false;
                toolStripButton_ImagequalityEngine.Visible = false;
            }
        }
#if FORMMAIN_COPY // repeats FormMain.Load.cs's SetAutoUpgradeEnable; built from there
        private void SetAutoUpgradeEnable()
        {
            ToolStripMenuItem_AutoUpdate.Visible = IsSupportOnlineUpgrade();
        }
#endif

#if FORMMAIN_COPY // repeats FormMain.Load.cs's IsSupportOnlineUpgrade; built from there
        /// <summary>
        /// Returns true only when the SupportOnlineUpgrader key exists and parses as a boolean
        /// "true" in any letter case. A missing key or an unparsable value both give false.
        /// </summary>
        private bool IsSupportOnlineUpgrade()
        {
            if (ConfigurationManager.AppSettings.AllKeys.Contains("SupportOnlineUpgrader"))
            {
                bool result;
                if (bool.TryParse(ConfigurationManager.AppSettings["SupportOnlineUpgrader"], out result))
                {
                    return result;
                }
                return false;

            }
            return false;
        }
#endif
        #endregion

        #region 任务函数

#if FORMMAIN_COPY // repeats FormMain.Load.cs's FormMain_Load_AsyncBusiness_MarsStart; built from there
        /// <summary>
        /// 异步处理Mars服务
        /// </summary>
        private void FormMain_Load_AsyncBusiness_MarsStart()
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    /*==========================================* 
                     *   开打Server软件 发送显示数据
                     *==========================================* Ⅰ*/
                    if (File.Exists(FormMain.SERVER_PATH))
                    {
                        // For the adjustment product type, a running server is not killed here, so
                        // an already running instance is kept and a second one is started.
                        if (Global.G_ProductType != ProductType.ADJUSTMENTLITE)
                        {
                            this.KillProgramProc(SERVER_NAME);
                        }
                        System.Diagnostics.Process.Start(FormMain.SERVER_PATH);
                        // Gives the server time to start before the proxy is created and
                        // registration is attempted.
                        CustomTransform.Delay(1500, 10);

                        if (Global.G_ProductType != ProductType.ADJUSTMENTLITE)
                        {
                            Task.Factory.StartNew(() =>
                            {
                                MonitorClient.Instance().ApplicationPath = Application.StartupPath;
                                MonitorClient.Instance().ReRegisterMonitorEvent += new EventHandler(FormMain_ReRegisterMonitorEvent);
                                MonitorClient.Instance().GetErrorMonitorDataEvent += new Action<string>(FormMain_GetErrorMonitorDataEvent);
                                MonitorClient.Instance().OpenMonitor(false);
                            });
                        }

                        //实例化_proxy
                        SystemType systemType = SystemType.FULLVERSION;
                        if (Global.G_ProductType == ProductType.ADJUSTMENTLITE)
                        {
                            systemType = SystemType.ADJUSTMENT219;
                        }
                        // The proxy has to exist before the timer and initalizeProxy use it, and
                        // before registration.
                        createProxy(systemType);
                        // Created with due time and period of -1, so the timer stays stopped until
                        // it is changed elsewhere.
                        this._reRegisterTimer = new System.Threading.Timer(new
                            TimerCallback(TimerRegisterToServerCallBack), null, -1, -1);
                        // Registered before initalizeProxy so the querier can already tell whether
                        // a model ID is asynchronous once the proxy starts.
                        DeviceStateQuerier.VerifyModelIDIsAsync = (int modelid) =>
                        {
                            HardwareInfo curInfo = HardwareInfo.HardwareInfoList;
                            return curInfo.IsAsynchronous(modelid);
                        };
                        initalizeProxy();
                        Application.DoEvents();
                        //连接终端设备
                        if (RegisterToServer(systemType))
                        {
                            OnEquipmentChangeEvent(null, null);
                        }
                    }
                }
                catch (Exception exp)
                {
                    this.loadExistError = true;
                    SystemLogCtrl.Error("Error:" + exp.ToString());
                }
            });
        }
#endif

#if FORMMAIN_COPY // repeats FormMain.Load.cs's FormMain_Load_AsyncBusiness_Chip; built from there
        private void FormMain_Load_AsyncBusiness_Chip()
        {
            //扫描卡配置信息文件读取
            Task.Factory.StartNew(() =>
            {
                try
                {
                    this._scanBoardProp = new ScanBoardProperty();
                    // The scan board defaults are rebuilt when the file cannot be loaded, or when
                    // the loaded driver chip type is not supported.
                    bool needInitScanFile = !CustomTransform.LoadScanProFileBySuffix(ConstValue.SCANNER_PAGE_CONFIG_FILE, null, ref this._scanBoardProp, false);
                    bool needInitDevelopScanpage = !ChipInherentProperty.IsSupport(this._scanBoardProp.StandardLedModuleProp.DriverChipType);
                    if (needInitScanFile || needInitDevelopScanpage)
                    {
                        this.InitScanBDProp(this._scanBoardProp);
                    }
                }
                catch (Exception exp)
                {
                    this.loadExistError = true;
                    SystemLogCtrl.Error(">Error:" + exp.ToString());
                }
            });
            // Each stored task takes the next slot of tasksFormLoad, so the array must have room
            // for every stored start in this method and in FormMain_Load_AsyncBusiness_Common, and
            // the index is not reset here.
            this.tasksFormLoad[this.taskFormLoadIndex++] = Task.Factory.StartNew(() =>
            {
                try
                {
                    ChipInherentProperty chipInherentProperty = new ChipInherentProperty();
                    this._chipInherentPropertyDict = chipInherentProperty.ChipInherentPropertyDict;

                    DirectoryInfo tempDir = Directory.CreateDirectory(ConstValue.COMMONDATA_PATH);

                    if (!ChipVersionManagement.ReadChipLibVersionInfo(Application.StartupPath + "\\config\\ChipVersionConfig.xml"))
                    {
                        SystemLogCtrl.Info("芯片库版本配置文件加载失败！");
                    }
                }
                catch (Exception exp)
                {
                    this.exceptionWhenLoad = exp;
                    this.loadExistError = true;
                    SystemLogCtrl.Error("Error:" + exp.ToString());
                }
            });
        }
#endif

        private void FormMain_Load_AsyncBusiness_Common()
        {
            this.tasksFormLoad[this.taskFormLoadIndex++] = Task.Factory.StartNew(() =>
            {
                try
                {
                    if (!HardwareInfo.HardwareInfoList.ReadFromFile(Application.StartupPath + "\\config\\HardwareInfo.xml"))
                    {
                        // Marshals the message box to the UI thread. BeginInvoke queues it without
                        // blocking this task, so the box is shown once the UI thread is free.
                        this.BeginInvoke(new Action(() =>
                        {
                            CustomMessageBox.ShowCustomMessageBox(this, "硬件配置文件加载失败", "", MessageBoxButtons.OK, MessageBoxIconType.WARNING);
                        }));
                    }
                }
                catch (Exception exp)
                {
                    this.exceptionWhenLoad = exp;
                    this.loadExistError = true;
                    SystemLogCtrl.Error("Error:" + exp.ToString());
                }
            });
            Task.Factory.StartNew(() =>
            {
                try
                {
                    if (Global.G_ProductType != ProductType.ADJUSTMENTLITE)
                    {
                        ShenceDataTransfer.TransferDataEvent += new ShenceDataTransfer.TransferDataHandler(HandleShenceData);
                        MonitorClient.Instance().OnSendAcquisitionConfig += new EventHandler<SendAcquisitionConfigEventArgs>(FormMain_OnSendAcquisitionConfig);
                        MonitorClient.Instance().OnSendHWConfig += new EventHandler<SendHWConfigEventArgs>(FormMain_OnSendHWConfig);
                        this._newAdjustLines.OnResumeMonitorDataSend += ResumeMonitorDataSend;
                        this._newAdjustLines.OnStopMonitorDataSend += StopMonitorDataSend;

                        ShenceDataConfig.Instance().getOSVersion();
                        ShenceDataConfig.Instance().setLCTVersion("SyveTra " + getProduceVersion());
                        reportShenCeData("安装");
                    }
                    //删除配置文件夹的演示标记
                    if (Directory.Exists(ConstValue.CONFIG_FOLDER + "CommonData\\Demonstrate"))
                    {
                        Directory.Delete(ConstValue.CONFIG_FOLDER + "CommonData\\Demonstrate", true);
                    }
                }
                catch (Exception exp)
                {
                    this.loadExistError = true;
                    SystemLogCtrl.Error("Error:" + exp.ToString());
                }
            });
            this.tasksFormLoad[this.taskFormLoadIndex++] = Task.Factory.StartNew(() =>
            {
                try
                {
                    this._graphicsDVIPortInfo.DviPortCols = 1;
                    this._graphicsDVIPortInfo.DviPortRows = 1;
                    Size primaryScreenSize = Screen.PrimaryScreen.Bounds.Size;
                    // Casting to UInt16 keeps only the low 16 bits, so sizes above 65535 wrap
                    // around.
                    this._graphicsDVIPortInfo.GraphicsWidth = (UInt16)primaryScreenSize.Width;
                    this._graphicsDVIPortInfo.GraphicsHeight = (UInt16)primaryScreenSize.Height;
                    ProgramConfig defaultConfig = new ProgramConfig();
                    defaultConfig.SetDefaultResolution();
                    if (!System.IO.File.Exists(ConstValue.APPLICATION_CONFIG_FILE))
                    {
                        this._programConfig = new ProgramConfig();
                        this._programConfig.SetDefaultResolution();
                    }
                    else if (!ProgramConfig.LoadConfigFile(ConstValue.APPLICATION_CONFIG_FILE, out this._programConfig))
                    {
                        this._programConfig = new ProgramConfig();
                        this._programConfig.SetDefaultResolution();
                    }
                    else
                    {
                        // A saved configuration whose resolution list length differs from the
                        // defaults has its resolution list reset. The rest of the saved settings
                        // are kept.
                        if (this._programConfig.DviResolutionInfoList.Count != defaultConfig.DviResolutionInfoList.Count)
                        {
                            this._programConfig.SetDefaultResolution();
                        }
                    }
                    string curLang = STR_LANG_ZHCN;
                    // An empty saved language falls back to zh-CN. A null value is not empty, so
                    // it would pass into the path below.
                    if (this._programConfig.LastLangExtern != "")
                    {
                        curLang = this._programConfig.LastLangExtern;
                    }

                    this._curLangFlag = curLang;
                    ConstValue.LangType = _curLangFlag;

                    string langPath = FormMain.APPLICATION_LANG_PATH + curLang + "\\";
                    this._frmMainLangFile = langPath + STR_FORMMAIN + "." + curLang + ".resources";
                    Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(_frmMainLangFile, STR_FORMMAIN + "_String",
                        out this._hsLangTable);
                    FormMain.SaveLanguageTag(curLang);

                    //获取文件生成的所有产品信息
                    this.LoadProductInfo();

                    if (Global.G_ProductType != ProductType.ADJUSTMENTLITE)
                    {
                        SystemConfigHelper.Init();
                    }
                }
                catch (Exception exp)
                {
                    this.exceptionWhenLoad = exp;
                    this.loadExistError = true;
                    SystemLogCtrl.Error("Error:" + exp.ToString());
                }
                // Set outside the try/catch so the UI thread waiting on this event is released
                // even when loading the configuration fails.
                this._programConfigAutoResetEvent.Set();
            });
            //新添加读取延时参数
            if (Global.G_ProductType != ProductType.ADJUSTMENTLITE)
            {
                this.tasksFormLoad[this.taskFormLoadIndex++] = Task.Factory.StartNew(() =>
                {
                    try
                    {
                        DelayTimeOperation.ConfigOperation.ReadScanBordInfoFromFile(DelayTimeOperation.ConfigOperation.ProgramDataPath,
                            out DelayTimeOperation.ConfigOperation._delayTimeList);
                    }
                    catch (Exception exp)
                    {
                        this.exceptionWhenLoad = exp;
                        this.loadExistError = true;

                        LogHelper.WriteLog("FormMain_Load_AsyncBusiness_Common->Error:" + exp.ToString(), "FormMain_Error");
                    }
                });
            }
            this.tasksFormLoad[this.taskFormLoadIndex++] = Task.Factory.StartNew(() =>
            {
                try
                {
                    List<OEDiscriptionItem> tmpItemList;
                    if (!OEDiscriptionFileCreator.LoadFromOEDiscriptionFile(
                        ConstValue.NEW_OE_DISCRIPTION_FILENAME, out tmpItemList))
                    {
                        tmpItemList = new List<OEDiscriptionItem>();
                    }
                    FormMain.OEDiscriptionItemList = tmpItemList;
                }
                catch (Exception exp)
                {
                    this.exceptionWhenLoad = exp;
                    this.loadExistError = true;
                    SystemLogCtrl.Error("Error:" + exp.ToString());
                }
            });

            // The adjustment product type stops here, so the tasks below (user-defined init,
            // engines, PingBoss and log cleanup) are never started for it.
            if (Global.G_ProductType == ProductType.ADJUSTMENTLITE)
            {
                return;
            }

            Task.Factory.StartNew(() =>
            {
                try
                {
                    this.UserDefinedInit();
                }
                catch (Exception exp)
                {
                    this.loadExistError = true;
                    SystemLogCtrl.Error("Error:" + exp.ToString());
                }
            });

            //控制其他引擎初始化
            this.tasksFormLoad[this.taskFormLoadIndex++] = Task.Factory.StartNew(() =>
            {
                try
                {
                    this.StartCombineDisplayFileMonitor();
                    //开启自定义串口配对服务
                    this.StartSerilaPortMatch();
                    Nova.LCTTest.Engine.DataEngine.StartService();
                }
                catch (Exception exp)
                {
                    this.exceptionWhenLoad = exp;
                    this.loadExistError = true;
                    SystemLogCtrl.Error("Error:" + exp.ToString());
                }
            });


            Task.Factory.StartNew(() =>
            {
                try
                {
                    #region 从ping boss中读取配置信息赋值
                    // A PingBoss read failure is logged and skipped, so the backup upload and log
                    // timer below still run.
                    try
                    {
                        //从PingBoss 中读取信息
                        var cfgInfo = PingBossPrivatization.GetCfgInfo();
                        SystemLogCtrl.Info("FormMain 配置信息:" + JSONHelper.ToJson(cfgInfo));
                        //把读取到的信息保存到当前的配置中
                        SystemConfigHelper.PingBossPrivatizationSwitch = cfgInfo.IsPingBossPrivate;
                    }
                    catch (Exception ex) { SystemLogCtrl.Error("Error:" + ex.ToString()); }
                    #endregion
                    Form_LEDScreenConfig.UploadBakFile("LCT启动", 20);
                    this.ClearLogTimer(5);
                }
                catch (Exception exp)
                {
                    this.loadExistError = true;
                    SystemLogCtrl.Error("Error:" + exp.ToString());
                }
            });
        }

        private void FormMain_Load_AutoUpdate()
        {
            // The result file is deleted first so that a stale result from an earlier run is not
            // mistaken for this run's answer.
            var checkUpdateInfo = SyveTra.GigabitSystem.Common.ConstValue.CONFIG_FOLDER + "UpgradeInfo.txt";
            if (System.IO.File.Exists(checkUpdateInfo))
            {
                System.IO.File.Delete(checkUpdateInfo);
            }
            Task.Factory.StartNew(() =>
            {
                // The last argument passed to AutoUpgrade is 1 for an inner test build and 2
                // otherwise.
                var x = Nova.Lct.Framework.Global.Global.IsInnerTest() ? 1 : 2;
                var path = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "AutoUpgrade\\AutoUpgrade.exe");
                var arg = string.Format("4 {0} {1} {2}", ConstValue._productName, ConstValue._productVersion, x);
                Nova.Lct.Framework.Global.Global.StartProcess(path, arg, false);

                //等待处理结果文件
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                // Polls every 200 ms for up to 5 minutes for the upgrader to write its result. A
                // timeout is treated the same as no update.
                while (!System.IO.File.Exists(checkUpdateInfo) && stopwatch.Elapsed < TimeSpan.FromMinutes(5))
                {
                    System.Threading.Thread.Sleep(200);
                }
                stopwatch.Stop();
                //处理结果文件
                if (System.IO.File.Exists(checkUpdateInfo))
                {
                    using (var reader = new System.IO.StreamReader(checkUpdateInfo))
                    {
                        var upt = reader.ReadLine();
                        // Only a first line equal to TRUE in any letter case counts as an update.
                        // An empty file or any other text means no update.
                        if (upt != null && upt.ToUpper() == "TRUE")
                        {
                            //检测到更新
                            this.DisplayIsUpdateInfo(this.toolStripMenuItem_help, true);
                            this.DisplayIsUpdateInfo(this.ToolStripMenuItem_AutoUpdate, true);
                        }
                        else
                        {
                            //没有新版本
                            this.DisplayIsUpdateInfo(this.toolStripMenuItem_help, false);
                            this.DisplayIsUpdateInfo(this.ToolStripMenuItem_AutoUpdate, false);
                        }
                    }
                }
                else
                {
                    this.DisplayIsUpdateInfo(this.toolStripMenuItem_help, false);
                    this.DisplayIsUpdateInfo(this.ToolStripMenuItem_AutoUpdate, false);
                }
            });
        }
        #endregion

        /// <summary>
        /// 获取程序发行版本
        /// </summary>

        private string getProduceVersion()
        {
            string StartupPath = Application.StartupPath;
            string Copyfile = StartupPath + "\\Resource\\CopyRight.xml";
            if (File.Exists(Copyfile))
            {
                DataSet allDataSet = new DataSet();
                allDataSet.ReadXml(Copyfile);
                string userVer = (string)allDataSet.Tables["CopyRightInfo"].Rows[0].ItemArray[1];
                // info is built with spaces replaced by '?' but is not used afterwards.
                var info = StartupPath.Replace(" ", "?")
                    + " " + userVer.Replace(" ", "?")
                    + " " + "True";

                LogHelper.RecordInfo_JSON(userVer, "LCTVersion", System.IO.Path.Combine(SyveTra.GigabitSystem.Common.ConstValue.CONFIG_FOLDER
                    , "LCTMain"), true);
                return userVer;
            }
            return "";
        }

        /// <summary>
        /// Ends every process with the given name. Failures are logged and do not stop startup.
        /// </summary>
        private void KillProgramProc(string programName)
        {
            System.Diagnostics.Process[] myProcess = null;
            try
            {
                myProcess = System.Diagnostics.Process.GetProcessesByName(programName);
                foreach (System.Diagnostics.Process pp in myProcess)
                {
                    TerminateProcess(int.Parse(pp.Handle.ToString()), 0);
                }
            }
            catch (Exception exp)
            {
                SystemLogCtrl.Error("Error:" + exp.ToString());
            }
        }

        private void FormMain_Click(object sender, EventArgs e)
        {
            this.BringToFront();
        }
    }
}
