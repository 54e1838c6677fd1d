/*
 * Drives a two-step wizard that reads correction coefficients from the hardware and writes them
 * into a database. In the first step the database chooser uc_CoefsToDB must pass CheckUIValid. The
 * second step shows the area selector uc_CoefsSource, and pressing the next button again starts
 * GetHWCoefs. From there completion events chain the work: each finished hardware read calls
 * SaveCoefsToDB, and each finished save either starts the second-layer read or ends with a success
 * message; on an error either handler closes the database and cancels the progress form. The
 * counters _curSelectedAreaCount and _selectAreaCount, shared by these handlers, decide when the
 * run is finished.
 */
using Nova.Database;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_SaveToDatabase : UC_CorrectionBase
    {
        #region 变量

        /// <summary>
        /// Kept so the setter can hand the same display info to both child controls; a null value
        /// is stored but not passed on.
        /// </summary>
        private ILEDDisplayInfo _ledDisplayInfo = null;
        /// <summary>
        /// The wizard page currently shown: GetDatabase shows uc_CoefsToDB and SaveCoefs shows
        /// uc_CoefsSource.
        /// </summary>
        enum SaveDbStep
        {
            GetDatabase,
            SaveCoefs
        };
        /// <summary>
        /// Read by SetNextStep, SetLastStep and UpdateLanguage to pick the visible page and the
        /// next button's caption.
        /// </summary>
        private SaveDbStep CurStep = SaveDbStep.GetDatabase;
        /// <summary>
        /// Set only from the cabinet-ID dialog for a single-layer AccessDb target. It is passed to
        /// every SaveCoefsToDB call and, after a non-temp save, to AddCabientExist.
        /// </summary>
        private string _writeCabinetID = string.Empty;

        /// <summary>
        /// Number of completed hardware reads in the current layer. It is incremented before each
        /// save and reset to 0 when the second layer starts.
        /// </summary>
        int _curSelectedAreaCount = 0;
        /// <summary>
        /// Number of areas the run must cover, set by CheckIsReadDataList. When it stays 0, the
        /// test "_selectAreaCount &lt;= _curSelectedAreaCount" is already true after the first
        /// save.
        /// </summary>
        int _selectAreaCount = 0;
        /// <summary>
        /// Counts second-layer passes; a multi-layer save starts the second layer only while this
        /// is below 1.
        /// </summary>
        int _electAreaMultiLayerCount = 0;
        /// <summary>
        /// Makes IsReplaceFile ask its question at most once per save run; SetNextStep resets it to
        /// 0.
        /// </summary>
        int _askUserReadAgain = 0;
        /// <summary>
        /// Becomes false when the user declines to reread the full screen, and SetNextStep then
        /// stops before any hardware read.
        /// </summary>
        bool _isReadAgain = true;
        #endregion

        #region 控制属性

        /// <summary>
        /// Setting this passes a non-null value on to both child controls so they work on the same
        /// display.
        /// </summary>
        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get
            {
                return _ledDisplayInfo;
            }
            set
            {
                _ledDisplayInfo = value;
                if (_ledDisplayInfo != null)
                {
                    uc_CoefsSource.LEDDisplayInfo = _ledDisplayInfo;
                    uc_CoefsToDB.LEDDisplayInfo = _ledDisplayInfo;
                }
            }
        }

        /// <summary>
        /// Passes the proxy to both children, then looks up the selected port in EquipmentTable to
        /// set the card type from that port's ModuleID. If the port is missing, the card type keeps
        /// its earlier value.
        /// </summary>
        [Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                uc_CoefsToDB.ServerProxy = _serverProxy;
                uc_CoefsSource.ServerProxy = _serverProxy;
                if (_serverProxy != null)
                {
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        int moduleID = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                        uc_CoefsSource.NsCardType = CustomTransform.ModelIdToNSCarType(moduleID);
                    }
                }
            }
        }

        /// <summary>
        /// Does the same card-type lookup as ServerProxy, so the type is set correctly whichever of
        /// the two properties is assigned last.
        /// </summary>
        [Browsable(false)]
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value;
                uc_CoefsToDB.SelectedPortName = _selectedPortName;
                uc_CoefsSource.SelectedPortName = _selectedPortName;
                if (_serverProxy != null)
                {
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        int moduleID = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                        uc_CoefsSource.NsCardType = CustomTransform.ModelIdToNSCarType(moduleID);
                    }
                }
            }
        }

        #endregion

        #region CompleteSettingEvente

        /// <summary>
        /// Raised when the user leaves this page with the return button, or after a successful save
        /// to a Temp database.
        /// </summary>
        public event EventHandler CompleteSettingEvent;

        /// <summary>
        /// Runs the handler on the control's UI thread. Called from another thread it re-enters
        /// itself through Invoke, so the LED selection is disposed and subscribers run on the UI
        /// thread.
        /// </summary>
        private void OnCompleteSettingEvent(object sender, EventArgs e)
        {
            if (!this.InvokeRequired)
            {
                uc_CoefsSource.DisposeLEDSelected();
                if (CompleteSettingEvent != null)
                {
                    CompleteSettingEvent(sender, e);
                }
            }
            else
            {
                EventHandler eventHandler = OnCompleteSettingEvent;
                this.Invoke(eventHandler, sender, e);
            }
        }

        #endregion

        #region 事件处理

        public UC_SaveToDatabase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Subscribes to the children's completion events, which drive the whole read-then-save
        /// chain.
        /// </summary>
        private void UC_SaveToDatabase_Load(object sender, EventArgs e)
        {
            InitUI();
            this.UpdateLanguage(Frm_CorrectionConfig.HsLangTable, Frm_CorrectionConfig.HsProtocalTable);
            crystalButton_lastStep.Visible = false;

            uc_CoefsSource.CompletedGetCoefsEvent += new CompletedCoefsEventHandler(OnCompletedGetCoefsEvent);
            uc_CoefsToDB.CompletedSaveCoefsEvent += new CompletedCoefsEventHandler(OnCompletedSaveCoefsEvent);
        }

        /// <summary>
        /// 从硬件读取校正系数完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            // A failed hardware read ends the run: the database is closed, progress controls are
            // disabled, the error is shown and logged, and the progress form is closed with
            // Cancel.
            if (e.Result != ErrorCodeEnum.OpSucceed)
            {
                uc_CoefsToDB.CloseDatabase(false);   //关闭数据库
                this.SetProcCtrlEnable(false);

                string msg = this.ReadCoefsErrorToString(e.Result);
                ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                SystemLogCtrl.Info(e.Result.ToString());
                this.CloseProcessForm(DialogResult.Cancel);
                return;
            }

            //将当前区域的校正数据写到数据库
            //正在将校正系数写入数据库，请稍后...
            if (_selectAreaCount <= _curSelectedAreaCount)
            {
                // The "saving to database" text is shown only once the read counter has reached
                // the area count. With _selectAreaCount at 0 it appears on the very first read.
                string msg5 = string.Empty;
                if (!CustomTransform.GetLanguageString("SavingCoefsToDB", Frm_CorrectionConfig.HsLangTable, out msg5))
                {
                    msg5 = "正在将校正系数写入数据库，请稍后...";
                }
                this.ResetProcCtrlText(msg5, false);
            }
            //进度加一
            _curSelectedAreaCount++;
            // The read count has been bumped before this call, so when the matching save-completed
            // event arrives it can compare the counter with _selectAreaCount.
            uc_CoefsToDB.SaveCoefsToDB(e.CoefsInfoList, _writeCabinetID);
        }

        /// <summary>
        /// 写入校正数据到数据库完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCompletedSaveCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            // A failed save is handled the same way as a failed read, so no later layer or area is
            // attempted.
            if (e.Result != ErrorCodeEnum.OpSucceed)
            {
                this.SetProcCtrlEnable(false);
                uc_CoefsToDB.CloseDatabase(false);   //关闭数据库

                string msg = this.ReadCoefsErrorToString(e.Result);
                ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                SystemLogCtrl.Info(e.Result.ToString());
                this.CloseProcessForm(DialogResult.Cancel);
                return;
            }

            // Nothing happens until the counter reaches the area count. For example, with 3 areas
            // the handler only acts once _curSelectedAreaCount is 3.
            if (_selectAreaCount <= _curSelectedAreaCount)
            {
                // After the first layer of a multi-layer database, the areas are checked again and
                // the second layer is read. The counter is reset so the same area count is tracked
                // again.
                if (uc_CoefsToDB.IsMultiLayer && _electAreaMultiLayerCount < 1)
                {
                    CheckIsReadDataList();  //还需要再次读取吗？
                    _electAreaMultiLayerCount++;
                    this.uc_CoefsToDB.CoefType = CoefType.SecondLayer; //第二层
                    this.uc_CoefsSource.GetHWCoefs(uc_CoefsToDB.CoefType, false);
                    _curSelectedAreaCount = 0;
                }
                else
                {
                    // Run finished: report success and close the progress form. A Temp database
                    // then leaves the page through CompleteSettingEvent; any other type records
                    // the cabinet ID as used.
                    this.SetProcCtrlEnable(false);
                    string msg4 = string.Empty;
                    if (!CustomTransform.GetLanguageString("SaveSuccessful", Frm_CorrectionConfig.HsLangTable, out msg4))
                    {
                        msg4 = "保存成功";
                    }
                    this.ShowCustomMessageBox(this.ParentForm, msg4, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    this.CloseProcessForm(DialogResult.Cancel);
                    if (uc_CoefsToDB.DatabaseType == AccessDatabaseType.Temp)
                    {
                        OnCompleteSettingEvent(this, EventArgs.Empty);   //控制属性主界面   
                    }
                    else
                    {
                        uc_CoefsToDB.AddCabientExist(_writeCabinetID);
                    }
                }
            }
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="hsTable"></param>
        /// <param name="hsProtocalTable"></param>
        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            // Button caption follows CurStep, so a language change on the second page keeps "Save"
            // instead of "Next".
            string strWord = string.Empty;

            base.UpdateLanguage(hsTable, hsProtocalTable);

            if (!CustomTransform.GetLanguageString("SelSaveDatabase", hsTable, out strWord))
            {
                strWord = "选择要保存系数的数据库";
            }
            uc_CoefsToDB.HeadText = strWord;
            uc_CoefsToDB.UpdateLanguage(hsTable, hsProtocalTable);

            if (!CustomTransform.GetLanguageString("SelSaveArea", hsTable, out strWord))
            {
                strWord = "选择要保存系数的区域";
            }
            uc_CoefsSource.HeadText = strWord;
            uc_CoefsSource.UpdateLanguage(hsTable, hsProtocalTable);

            if (CurStep == SaveDbStep.SaveCoefs)
            {
                strWord = string.Empty;
                if (!CustomTransform.GetLanguageString("ButtonSave", Frm_CorrectionConfig.HsLangTable, out strWord))
                {
                    strWord = "保存";
                }
            }
            else
            {
                strWord = string.Empty;
                if (!CustomTransform.GetLanguageString("NextStep", Frm_CorrectionConfig.HsLangTable, out strWord))
                {
                    strWord = "下一步";
                }
            }
            crystalButton_nextStep.Text = strWord;
        }

        /// <summary>
        /// Both children share groupBox_container and fill it, so only their Visible flags switch
        /// pages. The source selector is fixed to hardware mode with its mode choice hidden.
        /// </summary>
        public void InitUI()
        {
            uc_CoefsToDB.Parent = groupBox_container;
            uc_CoefsToDB.Dock = DockStyle.Fill;
            uc_CoefsToDB.Visible = true;

            uc_CoefsSource.Parent = groupBox_container;
            uc_CoefsSource.Dock = DockStyle.Fill;
            uc_CoefsSource.Visible = false; //首先选择数据库

            uc_CoefsSource.SetModeSelectVisible(false);   //程序模式不可见
            uc_CoefsSource.SetCheckedMode(UC_CoefsSource.CoefsSourceType.Hardware);  //电脑系数硬件执行。----一直
            uc_CoefsSource.IsVisibleSendFF();
        }

        /// <summary>
        /// 设置手动操作的方式。------立刻生效。
        /// </summary>
        public void SetScreenOperationMode()
        {
            // Forwards to the source selector only.
            uc_CoefsSource.SetScreenOperationMode();
        }

        #endregion

        /// <summary>
        /// 隐藏所有控件
        /// </summary>
        private void HideAllCtrl()
        {
            // Called before a page switch so the two filling children never show at the same time.
            uc_CoefsSource.Visible = false;
            uc_CoefsToDB.Visible = false;
        }


        /// <summary>
        /// 设置下一个窗口
        /// </summary>
        private void SetNextStep()
        {
            // First press: validate the database choice, then move to the area page. A validation
            // failure shows the hint and keeps the current step.
            if (CurStep == SaveDbStep.GetDatabase)
            {
                string hintMsg = string.Empty;
                bool checkRet = uc_CoefsToDB.CheckUIValid(out hintMsg);
                if (!checkRet)
                {
                    ShowCustomMessageBox(this.ParentForm, hintMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }

                //切换到选择屏幕界面
                HideAllCtrl();

                // An AccessDb target disables full-screen pixel mode, multiple topology and
                // scan-board pixel mode in the source selector; other database types leave them
                // enabled.
                bool isEnabled = true;
                if (uc_CoefsToDB.DatabaseType == AccessDatabaseType.AccessDb)
                {
                    isEnabled = false;
                }
                uc_CoefsSource.EnableFullScreenPixelMode(isEnabled);

                uc_CoefsSource.EnableTopolopyMultiple(isEnabled);

                uc_CoefsSource.EnableScanBdPixelMode(isEnabled);

                uc_CoefsSource.Visible = true;
                crystalButton_lastStep.Visible = true;
                CurStep = SaveDbStep.SaveCoefs;
            }
            else if (CurStep == SaveDbStep.SaveCoefs)
            {
                // Every save run starts with a fresh question state, so IsReplaceFile can ask
                // again.
                _askUserReadAgain = 0;
                _isReadAgain = true;
                // Both counters are reset before CheckIsReadDataList sets the area count and before
                // GetHWCoefs is called, because the completion handler increments
                // _curSelectedAreaCount.
                _curSelectedAreaCount = 0;
                _selectAreaCount = 0;
                // A single-layer AccessDb needs a cabinet ID. The run stops if the dialog is not
                // confirmed or the ID already exists, before any read starts.
                if (!uc_CoefsToDB.IsMultiLayer && uc_CoefsToDB.DatabaseType == AccessDatabaseType.AccessDb)
                {
                    using (Frm_CabinetID frmCab = new Frm_CabinetID())
                    {
                        frmCab.StartPosition = FormStartPosition.CenterParent;
                        frmCab.UpdateLanguage(Frm_CorrectionConfig.LanguageFileName, Frm_CorrectionConfig.ProxyLangName);
                        Frm_CorrectionConfig.FontAdjuster.Attach(frmCab);

                        // Cancelling the dialog leaves the wizard on the area page without reading
                        // anything.
                        if (frmCab.ShowDialog(this.ParentForm) != DialogResult.OK)
                        {
                            return;
                        }

                        if (uc_CoefsToDB.IsCabinetExist(frmCab.CabinetID)) //箱体ID已经存在了。
                        {
                            string strWord = string.Empty;
                            if (!CustomTransform.GetLanguageString("CabinetIDExist", Frm_CorrectionConfig.HsLangTable, out strWord))
                            {
                                strWord = "该箱体ID已经存在！";
                            }
                            ShowCustomMessageBox(this.ParentForm, strWord, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                            return;
                        }
                        _writeCabinetID = frmCab.CabinetID;     //设置赋值。
                    }

                }

                //开始读取校正系数
                if (uc_CoefsToDB.IsAccessDatabaseScreen())   // 访问数据库，需要判断是否一致。
                {
                    CheckIsReadDataList();   //记录控制器的选定的区域，文件是否被替换。
                    if (!_isReadAgain)
                    {
                        return;
                    }
                }

                // Multi-layer runs always start with the first layer; OnCompletedSaveCoefsEvent
                // later switches to the second.
                if (uc_CoefsToDB.IsMultiLayer)
                {
                    uc_CoefsToDB.CoefType = CoefType.FirstLayer;  //第一层
                }
                // Only starts the read; the outcome arrives through OnCompletedGetCoefsEvent. The
                // return keeps the caption code below from running for this step.
                uc_CoefsSource.GetHWCoefs(uc_CoefsToDB.CoefType, true);
                return;
            }

            //显示UI切换。
            if (CurStep == SaveDbStep.SaveCoefs)
            {
                // Reached only after the first branch has switched CurStep to SaveCoefs, so the
                // next button becomes the save button.
                string strWord = string.Empty;
                if (!CustomTransform.GetLanguageString("ButtonSave", Frm_CorrectionConfig.HsLangTable, out strWord))
                {
                    strWord = "保存";
                }
                crystalButton_nextStep.Text = strWord;
            }
        }

        /// <summary>
        /// 上一步操作
        /// </summary>
        private void SetLastStep()
        {
            // From the area page it returns to the database chooser and restores the "Next"
            // caption. The back button is then hidden because there is no earlier page.
            HideAllCtrl();

            if (CurStep == SaveDbStep.SaveCoefs)
            {
                string hintMsg = string.Empty;
                if (!CustomTransform.GetLanguageString("NextStep", Frm_CorrectionConfig.HsLangTable, out hintMsg))
                {
                    hintMsg = "下一步";
                }
                crystalButton_nextStep.Text = hintMsg;
                uc_CoefsToDB.Visible = true;
                CurStep = SaveDbStep.GetDatabase;
            }

            if (CurStep == SaveDbStep.GetDatabase)
            {
                crystalButton_lastStep.Visible = false;
            }
        }

        /// <summary>
        /// 检测是否需要重新读取。
        /// </summary>
        private void CheckIsReadDataList()
        {
            // Collects the selected areas and sets _selectAreaCount. For a single-layer target it
            // may narrow the list or ask to reread everything.
            List<ScanBoardSelectedAreaInfo> listSelectAreaInfo = uc_CoefsSource.GetSelectAreaInfoList();
            int areaCount = listSelectAreaInfo.Count;
            // An empty selection, or any area with no scan-board rectangles, returns without
            // changing _selectAreaCount, which after a reset stays 0.
            if (listSelectAreaInfo.Count < 1)
            {
                return;
            }
            foreach (ScanBoardSelectedAreaInfo selectInfo in listSelectAreaInfo)
            {
                if (selectInfo.SelectedRectInSB.Count < 1)
                {
                    return;
                }
            }
            // Multi-layer targets keep the full selection unchanged.
            if (uc_CoefsToDB.IsMultiLayer)
            {
                //刷新UI
                _selectAreaCount = listSelectAreaInfo.Count;
                uc_CoefsSource.SetSelectAreaInfoList(listSelectAreaInfo);
            }
            else
            {
                //listSelectAreaInfo会被改变。
                uc_CoefsToDB.CheckAccessDataBase(ref listSelectAreaInfo);
                #region 考虑其他情况下，对区域的处理, 系数和扫描板是否匹配
                // CheckAccessDataBase may shrink the list by reference. For example, 4 selected
                // areas reduced to 3 make IsReplaceFile ask the user; if the counts are equal, the
                // 3 or 4 areas are used as they are.
                if (!IsReplaceFile(areaCount, listSelectAreaInfo.Count))
                {
                    // The user declined to reread, so the area count and the selector are left as
                    // they were and SetNextStep will stop.
                    if (!_isReadAgain)
                    {
                        return;
                    }

                    //刷新UI
                    _selectAreaCount = listSelectAreaInfo.Count;
                    uc_CoefsSource.SetSelectAreaInfoList(listSelectAreaInfo);
                }
                else
                {
                    //再次读取区域完整的校正系数
                    listSelectAreaInfo = uc_CoefsSource.GetSelectAreaInfoList();
                    // The user chose to reread, so the full, unreduced selection is fetched again
                    // and becomes the area count.
                    _selectAreaCount = listSelectAreaInfo.Count;
                    uc_CoefsSource.SetSelectAreaInfoList(listSelectAreaInfo);
                }
                #endregion

            }
        }

        /// <summary>
        /// Returns true only when the counts differ, the question has not been asked in this run,
        /// and the user answers OK. A decline sets _isReadAgain to false; every other case returns
        /// false and leaves _isReadAgain as it was.
        /// </summary>
        private bool IsReplaceFile(int allAreaCount, int readArea)
        {
            if (allAreaCount != readArea && _askUserReadAgain == 0) //只询问一次
            {
                _askUserReadAgain++;
                string strWord = string.Empty;
                if (!CustomTransform.GetLanguageString("IsReplaceCoefsFile", Frm_CorrectionConfig.HsLangTable, out strWord))
                {
                    strWord = "是否重读全屏的校正数据？";
                }
                if (DialogResult.OK == ShowCustomMessageBox(this.ParentForm, strWord, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question))
                {
                    _isReadAgain = true;
                    return true;
                }
                else
                {
                    _isReadAgain = false;
                }
            }
            return false;
        }


        /// <summary>
        /// Each press moves one step forward: to the area page, or from there starts the save.
        /// </summary>
        private void crystalButton_nextStep_Click(object sender, EventArgs e)
        {
            SetNextStep();
        }

        private void crystalButton_lastStep_Click(object sender, EventArgs e)
        {
            SetLastStep();
        }

        /// <summary>
        /// Leaves the page without saving by raising CompleteSettingEvent, which also disposes the
        /// LED selection.
        /// </summary>
        private void crystalButton_restart_Click(object sender, EventArgs e)
        {
            OnCompleteSettingEvent(this, EventArgs.Empty);
        }
    }
}
