/*
 * Runs a two-step wizard that saves correction coefficients read from hardware into a database.
 * Step one shows uc_CoefsToDB to pick the target database. The first Next validates it and swaps
 * in uc_CoefsSource to pick areas. The second Next gathers a cabinet ID or database file info,
 * counts the areas to read and starts GetHWCoefs. Events carry it from there: each finished read
 * goes to SaveCoefsToDB, and each finished save checks _curSelectedAreaCount against
 * _selectAreaCount to wait, run one extra multi-layer pass, or report success.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using Nova.Database;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_SaveToDatabase : SyveTra.GigabitSystem.UI.UC_CorrectionBase
    {
        /// <summary>
        /// Stored even when null, but only a non-null value is passed on to the two child controls;
        /// SetDBInfoNew reads the screen size from it.
        /// </summary>
        private Common.ILEDDisplayInfo _ledDisplayInfo = null;
        /// <summary>
        /// Which panel is on show: GetDatabase shows uc_CoefsToDB, SaveCoefs shows uc_CoefsSource.
        /// It also sets the Next button's caption.
        /// </summary>
        private enum SaveDbStep
        { 
            GetDatabase = 0,
            SaveCoefs = 1,
        }
        private SaveDbStep CurStep = SaveDbStep.GetDatabase;
        /// <summary>
        /// Set only by SetCabinetID after the user confirms an ID that is not already in the
        /// database. It is never cleared, so a later save keeps the last accepted ID.
        /// </summary>
        private string _writeCabinetID = string.Empty;
        /// <summary>
        /// Counts finished hardware reads in the current pass. It is set to zero when Save is
        /// pressed and again when the multi-layer pass starts.
        /// </summary>
        private int _curSelectedAreaCount = 0;
        /// <summary>
        /// Number of areas to be read, set by CheckIsReadDataList. It stays 0 when that method is
        /// not called or returns early; then the first save completion ends the run.
        /// </summary>
        private int _selectAreaCount = 0;
      
        /// <summary>
        /// Counts extra multi-layer passes. SetNextStep resets it to 0, so at most one extra pass
        /// runs per save.
        /// </summary>
        private int _electAreaMultiLayerCount = 0;
        /// <summary>
        /// Non-zero once the re-read question has been asked during this save, so IsReplaceFile
        /// asks only once.
        /// </summary>
        private int _askUserReadAgain = 0;
        /// <summary>
        /// False after the user declines to re-read the full-screen data. SetNextStep and
        /// CheckIsReadDataList then stop.
        /// </summary>
        private bool _isReadAgain = true;
        public UC_SaveToDatabase()
        {
            InitializeComponent();
        }

        private void UC_SaveToDatabase_Load(object sender, EventArgs e)
        {
            InitUI();
            UpdateLanguage(Frm_CorrectionConfig.HsLangTable, Frm_CorrectionConfig.HsProtocalTable);
            this.crystalButton_lastStep.Visible = false;

            // These two handlers drive the read-then-save loop that GetHWCoefs starts.
            uc_CoefsSource.CompletedGetCoefsEvent += new CompletedCoefsEventHandler(OnCompletedGetCoefsEvent);
            uc_CoefsToDB.CompletedSaveCoefsEvent += new CompletedCoefsEventHandler(OnCompletedSaveCoefsEvent);
        }

        /// <summary>
        /// 当完成获取校正系数事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            // A failed read ends the run: the database is closed, the progress controls are
            // disabled, the error is shown and logged, and the progress form is closed with
            // Cancel.
            if (e.Result != ReadCoefsError.SUCCEED)
            {
                uc_CoefsToDB.CloseDatabase(false);
                SetProcCtrlEnable(false);                
                string info = ReadCoefsErrorToString(e.Result);
                ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                SystemLogCtrl.Info(e.Result.ToString());

                CloseProcessForm(DialogResult.Cancel);
                return;
            }

            // Checked before the increment. With _selectAreaCount 0 the first read already matches
            // and shows the saving text. With 2 it is still false on the second read (2 <= 1).
            if (_selectAreaCount <= _curSelectedAreaCount)
            {
                string descTest = "";
                if (!CustomTransform.GetLanguageString("SavingCoefsToDB", Frm_CorrectionConfig.HsLangTable, out descTest))
                {
                    descTest = "正在将校正系数写入数据库，请稍后...";
                }
                ResetProcCtrlText(descTest, false);
            }
            // Counts this read so the save-completed handler can tell whether it was the last one.
            _curSelectedAreaCount++;            
            // The cabinet ID goes with each save; for screen databases it is whatever SetCabinetID
            // last stored.
            uc_CoefsToDB.SaveCoefsToDB(e.CoefsInfoList, this._writeCabinetID);
        }

        /// <summary>
        /// 当完成保存校正系数事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCompletedSaveCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            // Same failure handling as the read handler, so a failed save also closes the database
            // and cancels the progress form.
            if (e.Result != ReadCoefsError.SUCCEED)
            {
                SetProcCtrlEnable(false);

                uc_CoefsToDB.CloseDatabase(false);
                string info = ReadCoefsErrorToString(e.Result);
                ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                SystemLogCtrl.Info(e.Result.ToString());

                CloseProcessForm(DialogResult.Cancel);
                return;
            }

            // True once every expected read has been saved. Example with two areas: the first save
            // sees 2 <= 1 and does nothing; the second sees 2 <= 2 and continues.
            if (_selectAreaCount <= _curSelectedAreaCount)
            {
                // Multi-layer and dynamic-layer databases get one more hardware read with CoefType
                // MultiLayer after the first pass. _electAreaMultiLayerCount makes sure that pass
                // runs only once.
                if ((uc_CoefsToDB.IsMultiLayer || uc_CoefsToDB.IsDynamicLayer) && (_electAreaMultiLayerCount < 1))
                {
                    // Recounts the selected areas so _selectAreaCount matches the areas read in
                    // the second pass.
                    CheckIsReadDataList();
                    _electAreaMultiLayerCount++;
                    uc_CoefsToDB.CoefType = SyveTra.GigabitSystem.Common.CoefType.MultiLayer;
                    uc_CoefsSource.GetHWCoefs(this.uc_CoefsToDB.CoefType, false, uc_CoefsToDB);
                    // Restarts the completion count for the second pass. The test above then
                    // compares against the new total.
                    _curSelectedAreaCount = 0;
                }
                else
                {
                    ReadCompletedFunc();                   
                }
            }
        }

        /// <summary>
        /// Finishes a successful run. It shows the success message and closes the progress form.
        /// For screen databases it also raises CompleteSettingEvent; for cabinet databases it
        /// records the cabinet ID as existing.
        /// </summary>
        private void ReadCompletedFunc()
        {
            if (uc_CoefsToDB.IsDynamicLayer)
            {
                uc_CoefsToDB.SetDynamicAndMultiReadyAfter();
            }
            SetProcCtrlEnable(false);

            string desc = "";
            if (!CustomTransform.GetLanguageString("SaveSuccessful", Frm_CorrectionConfig.HsLangTable, out desc))
            {
                desc = "保存成功";
            }
            ShowCustomMessageBox(this.ParentForm, desc, "", MessageBoxButtons.OK, MessageBoxIconType.Information);

            CloseProcessForm(DialogResult.Cancel);
            if (uc_CoefsToDB.DatabaseType == AccessDatabaseType.Screen)
            {
                OnCompleteSettingEvent(this, EventArgs.Empty);
            }
            else
            {
                // For a cabinet database the wizard stays open, so the saved ID is recorded as
                // existing.
                uc_CoefsToDB.AddCabientExist(_writeCabinetID);
            }
        }
        #region 界面布局相关
        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            string strLanguage = "";
            base.UpdateLanguage(hsTable, hsProtocalTable);
            if (!CustomTransform.GetLanguageString("SelSaveDatabase", hsTable, out strLanguage))//选择要保存系数的数据库
            {
                strLanguage = "选择要保存系数的数据库";
            }
            uc_CoefsToDB.HeadText = strLanguage;
            uc_CoefsToDB.UpdateLanguage(hsTable, hsProtocalTable);

            if (!CustomTransform.GetLanguageString("SelSaveArea", hsTable, out strLanguage))//选择要保存系数的区域
            {
                strLanguage = "选择要保存系数的区域";
            }
            uc_CoefsSource.HeadText = strLanguage;
            uc_CoefsSource.UpdateLanguage(hsTable, hsProtocalTable);

            // The Next button reads Save on the area step and Next on the database step, so a
            // language change keeps the caption that fits the step.
            if (CurStep == SaveDbStep.SaveCoefs)
            {
                strLanguage = "";
                if (!CustomTransform.GetLanguageString("ButtonSave", Frm_CorrectionConfig.HsLangTable, out strLanguage))//保存
                {
                    strLanguage = "保存";
                }

            }
            else
            {
                strLanguage = "";
                if (!CustomTransform.GetLanguageString("NextStep", Frm_CorrectionConfig.HsLangTable, out strLanguage))//下一步
                {
                    strLanguage = "下一步";
                }
            }
            this.crystalButton_nextStep.Text = strLanguage;
        }
        #endregion
        /// <summary>
        /// 完成设置系数事件
        /// </summary>
        public event EventHandler CompleteSettingEvent;
        private void OnCompleteSettingEvent(object sender, EventArgs e)
        {
            // The event may be raised from a coefficient completion callback, so off the UI thread
            // it re-enters itself through Invoke. The LED selection is then disposed and
            // subscribers are notified on the UI thread.
            if (!this.InvokeRequired)
            {
                this.uc_CoefsSource.DisposeLEDSelected();
                if (CompleteSettingEvent != null)
                {
                    CompleteSettingEvent(sender, e);
                }
            }
            else
            {
                EventHandler eh = new EventHandler(OnCompleteSettingEvent);
                this.Invoke(eh, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Both child controls fill the same group box, and only one is visible at a time. The
        /// source control is fixed to hardware mode and its mode selector is hidden, so
        /// coefficients always come from the hardware.
        /// </summary>
        public void InitUI()
        {
            this.uc_CoefsToDB.Parent = this.groupBox_container;
            this.uc_CoefsToDB.Dock = DockStyle.Fill;
            this.uc_CoefsToDB.Visible = true;

            this.uc_CoefsSource.Parent = this.groupBox_container;
            this.uc_CoefsSource.Dock = DockStyle.Fill;
            this.uc_CoefsSource.Visible = false;
            this.uc_CoefsSource.SetModeSelectVisible(false);
            this.uc_CoefsSource.SetCheckedMode(UC_CoefsSource.CoefsSourceType.Hardware);
            this.uc_CoefsSource.IsVisibleSendFF();
        }

        public void SetScreenOperationMode()
        {
            this.uc_CoefsSource.SetScreenOperationMode();
        }

        [Browsable(false)]
        public SyveTra.GigabitSystem.Common.ILEDDisplayInfo LEDDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set
            {
                _ledDisplayInfo = value;
                if (_ledDisplayInfo != null)
                {
                    this.uc_CoefsSource.LEDDisplayInfo = _ledDisplayInfo;
                    this.uc_CoefsToDB.LEDDisplayInfo = _ledDisplayInfo;
                }
            }
        }

        private SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy;
        [Browsable(false)]
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set 
            {
                _serverProxy = value;
                
                this.uc_CoefsToDB.ServerProxy = _serverProxy;
                this.uc_CoefsSource.ServerProxy = _serverProxy;

                // Both this setter and SelectedPortName work out NsCardType from the port's module
                // ID. Whichever of the two is set last fills in the card type once both are known.
                if (_serverProxy != null)
                {
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        int moduleId = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                        this.uc_CoefsSource.NsCardType = CustomTransform.ModelIdToNSCarType(moduleId);                        
                    }

                }
            }
        }

        private string _selectedPortName;

        [Browsable(false)]
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set 
            { 
                _selectedPortName = value;
                this.uc_CoefsToDB.SelectedPortName = _selectedPortName;
                this.uc_CoefsSource.SelectedPortName = _selectedPortName;

                // Runs only after ServerProxy is set and the port is in EquipmentTable; otherwise
                // NsCardType keeps its last value.
                if (_serverProxy != null)
                {
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        int moduleId = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                        this.uc_CoefsSource.NsCardType = CustomTransform.ModelIdToNSCarType(moduleId);                        
                    }

                }
            }
        }
        private void HideAllCtrl()
        {
            this.uc_CoefsSource.Visible = false;
            this.uc_CoefsToDB.Visible = false;
        }

        /// <summary>
        /// 下一步
        /// </summary>
        private void SetNextStep()
        {
          
            // Database step: the area panel is shown only after uc_CoefsToDB passes CheckUIValid.
            if (CurStep == SaveDbStep.GetDatabase)
            {
                string info = "";
                if (!this.uc_CoefsToDB.CheckUIValid(out info))
                {
                    ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }

                HideAllCtrl();

                // Full-screen, topology-multiple and scan-board pixel modes are enabled for every
                // database type except Cabinet.
                bool Is4U = true;
                if (uc_CoefsToDB.DatabaseType == AccessDatabaseType.Cabinet)
                {
                    Is4U = false;
                }
                this.uc_CoefsSource.EnableFullScreenPixelMode(Is4U);
                this.uc_CoefsSource.EnableTopolopyMultiple(Is4U);
                this.uc_CoefsSource.EnableScanBdPixelMode(Is4U);

                this.uc_CoefsSource.Visible = true;
                this.crystalButton_lastStep.Visible = true;
                CurStep = SaveDbStep.SaveCoefs;
            }
            else if (CurStep == SaveDbStep.SaveCoefs)
            {
                // Resets the per-save state: the re-read question can be asked again, and the
                // counters start at zero.
                _askUserReadAgain = 0;
                _isReadAgain = true;
                // Zeroed before CheckIsReadDataList sets the area count and the reads start.
                _curSelectedAreaCount = 0;
                _selectAreaCount = 0;
                bool isCabinetDb = (uc_CoefsToDB.DatabaseType == AccessDatabaseType.Cabinet);             
                // V4 databases also need the file's width, height and, for a cabinet, its ID, set
                // through SetDBInfoNew. Older databases only need the cabinet ID prompt.
                if (CorrectionGlobal.IsV4DB)
                {
                    // For a cabinet, SetCabinetID calls SetDBInfoNew with the ID itself under V4.
                    // A screen database calls SetDBInfoNew with no ID, so the full screen size is
                    // used.
                    bool ret = isCabinetDb ? SetCabinetID() : SetDBInfoNew();
                    if (!ret)
                    {
                        SystemLogCtrl.Error("保存V4数据库时设置信息失败！");
                        return;
                    }
                }
                else
                {
                    if (!SetCabinetIDSince(isCabinetDb))
                    {   
                        return;
                    }
                }


                // Only screen databases count areas and may ask to re-read here. If the user
                // declines, the save stops before any hardware read.
                if (uc_CoefsToDB.IsAccessDatabaseScreen())
                {
                    CheckIsReadDataList();
                    if (!_isReadAgain) return;
                }                
                               
                // Multi-layer wins over dynamic-layer. If neither applies, the CoefType already
                // set on uc_CoefsToDB is used.
                if (uc_CoefsToDB.IsMultiLayer)
                {
                    this.uc_CoefsToDB.CoefType = SyveTra.GigabitSystem.Common.CoefType.MultiLayer;
                }
                else if (uc_CoefsToDB.IsDynamicLayer)
                {
                    this.uc_CoefsToDB.CoefType = SyveTra.GigabitSystem.Common.CoefType.DynamicData;
                }
                this._electAreaMultiLayerCount = 0;
                // Starts the first read; completion comes back through OnCompletedGetCoefsEvent.
                // This branch returns so the caption code below runs only on the step change.
                this.uc_CoefsSource.GetHWCoefs(this.uc_CoefsToDB.CoefType, true, uc_CoefsToDB);
                return;
            }

            // Reached only right after switching from the database step, because the SaveCoefs
            // branch returns.
            if (CurStep == SaveDbStep.SaveCoefs)
            {
                string strLanguage = "";
                if (!CustomTransform.GetLanguageString("ButtonSave", Frm_CorrectionConfig.HsLangTable, out strLanguage))//保存
                {
                    strLanguage = "保存";
                }
                this.crystalButton_nextStep.Text = strLanguage;
            }
        }

        /// <summary>
        /// Non-cabinet databases pass without a prompt; cabinets need a confirmed, unused ID from
        /// SetCabinetID.
        /// </summary>
        private bool SetCabinetIDSince(bool isCabinet)
        {      
            if (isCabinet)
            {
                //设置箱体ID
                bool ret = SetCabinetID();
                if (!ret)
                {                   
                    return false;
                }
            }

            return true;
        }

        private bool SetCabinetID()
        {
            // The dialog is disposed when the block ends on every path, including the early
            // returns.
            using (Frm_CabinetID frm = new Frm_CabinetID())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.UpdateLanguage(Frm_CorrectionConfig.LanguageFileName, Frm_CorrectionConfig.ProxyLangName);

                Frm_CorrectionConfig.FontAdjuster.Attach(frm);
                // Cancelling the cabinet ID dialog ends the save with nothing changed.
                bool IsGetCabinetID = frm.ShowDialog(this.ParentForm) == DialogResult.OK;
                if (!IsGetCabinetID)
                {                   
                    return false;
                }

                //是否已经存在箱体ID
                if (!CheckIsCabinetExist(frm.CabinetID))
                {                    
                    return false;
                }
                // Stored before the V4 check, so it stays set even if SetDBInfoNew fails
                // afterwards.
                _writeCabinetID = frm.CabinetID;
                if (CorrectionGlobal.IsV4DB)
                {
                    //校验数据库文件和设置数据库文件的箱体ID大小等信息
                    return SetDBInfoNew(frm.CabinetID);
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false and shows an error when uc_CoefsToDB already has this cabinet ID.
        /// </summary>
        private bool CheckIsCabinetExist(string id)
        {
            string str = "";
            if (uc_CoefsToDB.IsCabinetExist(id))
            {
                if (!CustomTransform.GetLanguageString("CabinetIDExist", Frm_CorrectionConfig.HsLangTable, out str))//该箱体ID已经存在
                {
                    str = "该箱体ID已经存在！";
                }
                ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置数据库文件信息 V4
        /// </summary>
        /// <returns></returns>
        private bool SetDBInfoNew(string screenID = "")
        {
            string info;
            List<ScanBoardSelectedAreaInfo> selectAreaInfoList = uc_CoefsSource.GetSelectAreaInfoList();
            // Having no selected area counts as a failure, and the user is told to pick an area.
            if (selectAreaInfoList == null || selectAreaInfoList.Count == 0)
            {
                if (!CustomTransform.GetLanguageString("SelOperateArea", Frm_CorrectionConfig.HsLangTable, out info))//请选择操作区域
                {
                    info = "请选择操作区域！";
                }
                ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }

            int AreaHight, AreaWidth;//用户选择操作区域的宽度和高度
            // An empty screenID means the whole screen, so the size comes from the display info. A
            // cabinet ID means the file is sized to the selected areas instead.
            if (string.IsNullOrEmpty(screenID))
            {
                Size size = _ledDisplayInfo.GetScreenSize();
                AreaWidth = size.Width;
                AreaHight = size.Height;
            }
            else
            {
                Tuple<int, int> retTuple = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectAreaInfoList);
                AreaWidth = retTuple.Item1;
                AreaHight = retTuple.Item2;
            }

            // Width and height are passed in that order, matching SetDBFile.
            if (!uc_CoefsToDB.SetDBFile(AreaWidth, AreaHight, screenID))
            {
                if (!CustomTransform.GetLanguageString("SetDBInfoError", Frm_CorrectionConfig.HsLangTable, out info))//设置数据库信息失败
                {
                    info = "设置数据库信息失败！";
                }
                ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 上一步
        /// </summary>
        private void SetLastStep()
        {
            // Both panels are hidden first; only the database panel is shown again when leaving
            // the area step.
            HideAllCtrl();
            if (CurStep == SaveDbStep.SaveCoefs)
            {
                string strLanguage = "";
                if (!CustomTransform.GetLanguageString("NextStep", Frm_CorrectionConfig.HsLangTable, out strLanguage))//下一步
                {
                    strLanguage = "下一步";
                }
                this.crystalButton_nextStep.Text = strLanguage;

                this.uc_CoefsToDB.Visible = true;
                CurStep = SaveDbStep.GetDatabase;
            }

            // On the first step there is no earlier step, so the Back button is hidden.
            if (CurStep == SaveDbStep.GetDatabase)
            {
                this.crystalButton_lastStep.Visible = false;
            }
        }

        private void CheckIsReadDataList()
        {
            List<ScanBoardSelectedAreaInfo> selAreaInfoList = uc_CoefsSource.GetSelectAreaInfoList();
            int allAreaCount = selAreaInfoList.Count;
            // No areas, or any area with no rectangles in SelectedRectInSB, leaves
            // _selectAreaCount unchanged and no list is handed back to uc_CoefsSource.
            if (selAreaInfoList.Count < 1)
            {
                return;
            }
            foreach (var item in selAreaInfoList)
            {
                if (item.SelectedRectInSB.Count < 1)
                {
                    return;
                }
            }

            // Layered data is read for every selected area, with no overwrite check.
            if (uc_CoefsToDB.IsMultiLayer || uc_CoefsToDB.IsDynamicLayer)
            {
                _selectAreaCount = selAreaInfoList.Count;
                this.uc_CoefsSource.SetSelectAreaInfoList(selAreaInfoList);
            }
            else
            {
                // For non-V4 databases CheckAccessDataBase may shorten the list through ref. V4
                // keeps the full list, so the counts match and no question is asked.
                if (!CorrectionGlobal.IsV4DB)
                {
                    //检测当前的数据是否对数据库的覆盖
                    this.uc_CoefsToDB.CheckAccessDataBase(ref selAreaInfoList);
                }

                //用户点击覆盖，则重新读取
                if (IsReplaceFile(allAreaCount, selAreaInfoList.Count))
                {
                    // The user chose a full re-read, so the untrimmed selection is fetched again
                    // and every area is read.
                    selAreaInfoList = uc_CoefsSource.GetSelectAreaInfoList();
                    _selectAreaCount = selAreaInfoList.Count;
                    this.uc_CoefsSource.SetSelectAreaInfoList(selAreaInfoList);
                }
                else
                {
                    // The user declined the re-read, so the count and list are left as they were;
                    // SetNextStep stops on the same flag.
                    if (!_isReadAgain) return;
                    _selectAreaCount = selAreaInfoList.Count;
                    this.uc_CoefsSource.SetSelectAreaInfoList(selAreaInfoList);
                }
            }
        }

        /// <summary>
        /// Example: 4 areas selected, 3 left after the overwrite check. 4 != 3 and nothing asked
        /// yet, so the question appears. OK returns true; Cancel clears _isReadAgain and returns
        /// false.
        /// </summary>
        private bool IsReplaceFile(int allAreaCount, int readArea)
        {
            // Equal counts, or a question already asked during this save, return false without a
            // prompt and leave _isReadAgain as it was.
            if (allAreaCount != readArea && 0 == _askUserReadAgain)
            {
                _askUserReadAgain++;
                string info = "";
                if (!CustomTransform.GetLanguageString("IsReplaceCoefsFile", Frm_CorrectionConfig.HsLangTable, out info))//是否重读全屏的校正数据
                {
                    info = "是否重读全屏的校正数据？";
                }
                if (ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question) == DialogResult.OK)
                {
                    _isReadAgain = true;
                    return true;
                }
                _isReadAgain = false;
            }
            return false;
        }


        #region ui event
        private void crystalButton_nextStep_Click(object sender, EventArgs e)
        {
            SetNextStep();
        }

        private void crystalButton_lastStep_Click(object sender, EventArgs e)
        {
            SetLastStep();
        }

        private void crystalButton_restart_Click(object sender, EventArgs e)
        {
            // Back raises CompleteSettingEvent directly, leaving without saving anything.
            OnCompleteSettingEvent(this, EventArgs.Empty);            
        }
        #endregion

        #region 组件生成器生成代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is the designer container; the child controls are released by
            // base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_lastStep = new Nova.Control.CrystalButton();
            this.crystalButton_nextStep = new Nova.Control.CrystalButton();
            this.crystalButton_restart = new Nova.Control.CrystalButton();
            this.groupBox_container = new System.Windows.Forms.GroupBox();
            this.uc_CoefsToDB = new SyveTra.GigabitSystem.UI.UC_CoefToDB();
            this.uc_CoefsSource = new SyveTra.GigabitSystem.UI.UC_CoefsSource();
            this.groupBox_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_lastStep
            // 
            this.crystalButton_lastStep.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_lastStep.AutoEllipsis = true;
            this.crystalButton_lastStep.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_lastStep.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_lastStep.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_lastStep.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_lastStep.ButtonCornorRadius = 5;
            this.crystalButton_lastStep.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_lastStep.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_lastStep.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_lastStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_lastStep.IsButtonFoucs = false;
            this.crystalButton_lastStep.Location = new System.Drawing.Point(512, 555);
            this.crystalButton_lastStep.Name = "crystalButton_lastStep";
            this.crystalButton_lastStep.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_lastStep.TabIndex = 1;
            this.crystalButton_lastStep.Text = "上一步";
            this.crystalButton_lastStep.Transparency = 50;
            this.crystalButton_lastStep.UseVisualStyleBackColor = false;
            this.crystalButton_lastStep.Click += new System.EventHandler(this.crystalButton_lastStep_Click);
            // 
            // crystalButton_nextStep
            // 
            this.crystalButton_nextStep.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_nextStep.AutoEllipsis = true;
            this.crystalButton_nextStep.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_nextStep.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_nextStep.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_nextStep.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_nextStep.ButtonCornorRadius = 5;
            this.crystalButton_nextStep.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_nextStep.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_nextStep.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_nextStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_nextStep.IsButtonFoucs = false;
            this.crystalButton_nextStep.Location = new System.Drawing.Point(605, 555);
            this.crystalButton_nextStep.Name = "crystalButton_nextStep";
            this.crystalButton_nextStep.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_nextStep.TabIndex = 2;
            this.crystalButton_nextStep.Text = "下一步";
            this.crystalButton_nextStep.Transparency = 50;
            this.crystalButton_nextStep.UseVisualStyleBackColor = false;
            this.crystalButton_nextStep.Click += new System.EventHandler(this.crystalButton_nextStep_Click);
            // 
            // crystalButton_restart
            // 
            this.crystalButton_restart.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_restart.AutoEllipsis = true;
            this.crystalButton_restart.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_restart.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_restart.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_restart.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_restart.ButtonCornorRadius = 5;
            this.crystalButton_restart.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_restart.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_restart.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_restart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_restart.IsButtonFoucs = false;
            this.crystalButton_restart.Location = new System.Drawing.Point(698, 555);
            this.crystalButton_restart.Name = "crystalButton_restart";
            this.crystalButton_restart.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_restart.TabIndex = 3;
            this.crystalButton_restart.Text = "返回";
            this.crystalButton_restart.Transparency = 50;
            this.crystalButton_restart.UseVisualStyleBackColor = false;
            this.crystalButton_restart.Click += new System.EventHandler(this.crystalButton_restart_Click);
            // 
            // groupBox_container
            // 
            this.groupBox_container.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_container.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox_container.Controls.Add(this.uc_CoefsToDB);
            this.groupBox_container.Controls.Add(this.uc_CoefsSource);
            this.groupBox_container.Location = new System.Drawing.Point(0, 4);
            this.groupBox_container.Name = "groupBox_container";
            this.groupBox_container.Size = new System.Drawing.Size(783, 545);
            this.groupBox_container.TabIndex = 0;
            this.groupBox_container.TabStop = false;
            // 
            // uc_CoefsToDB
            // 
            this.uc_CoefsToDB.AutoScroll = true;
            this.uc_CoefsToDB.BackColor = System.Drawing.Color.AliceBlue;
            this.uc_CoefsToDB.CaculateDelayExpectTime = 4000;
            this.uc_CoefsToDB.HeadText = "选择系数保存的文件";
            this.uc_CoefsToDB.IsUseExtendScreen = false;
            this.uc_CoefsToDB.LEDDisplayInfo = null;
            this.uc_CoefsToDB.Location = new System.Drawing.Point(258, 20);
            this.uc_CoefsToDB.Name = "uc_CoefsToDB";
            this.uc_CoefsToDB.SelectedPortName = "";
            this.uc_CoefsToDB.ServerProxy = null;
            this.uc_CoefsToDB.Size = new System.Drawing.Size(171, 119);
            this.uc_CoefsToDB.TabIndex = 1;
            this.uc_CoefsToDB.UploadMode = SyveTra.GigabitSystem.UI.UploadMode.SerialPort;
            // 
            // uc_CoefsSource
            // 
            this.uc_CoefsSource.AutoScroll = true;
            this.uc_CoefsSource.BackColor = System.Drawing.Color.AliceBlue;
            this.uc_CoefsSource.CaculateDelayExpectTime = 4000;
            this.uc_CoefsSource.HeadText = "选择系数来源";
            this.uc_CoefsSource.IsShowSelectCaseidFromFile = false;
            this.uc_CoefsSource.IsUseExtendScreen = false;
            this.uc_CoefsSource.LEDDisplayInfo = null;
            this.uc_CoefsSource.Location = new System.Drawing.Point(22, 20);
            this.uc_CoefsSource.Name = "uc_CoefsSource";
            this.uc_CoefsSource.NsCardType = SyveTra.GigabitSystem.Common.NSCardType.Unknown;
            this.uc_CoefsSource.PhyDisplayInfo = null;
            this.uc_CoefsSource.SelectedPortName = "";
            this.uc_CoefsSource.ServerProxy = null;
            this.uc_CoefsSource.Size = new System.Drawing.Size(156, 109);
            this.uc_CoefsSource.TabIndex = 0;
            // 
            // UC_SaveToDatabase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.crystalButton_lastStep);
            this.Controls.Add(this.crystalButton_nextStep);
            this.Controls.Add(this.crystalButton_restart);
            this.Controls.Add(this.groupBox_container);
            this.Name = "UC_SaveToDatabase";
            this.Size = new System.Drawing.Size(783, 586);
            this.Load += new System.EventHandler(this.UC_SaveToDatabase_Load);
            this.groupBox_container.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_lastStep;
        private Nova.Control.CrystalButton crystalButton_nextStep;
        private Nova.Control.CrystalButton crystalButton_restart;
        private System.Windows.Forms.GroupBox groupBox_container;
        /// <summary>
        /// Area and coefficient source panel. It shares groupBox_container with uc_CoefsToDB below,
        /// and SetNextStep and SetLastStep switch between them.
        /// </summary>
        private UC_CoefsSource uc_CoefsSource;
        private UC_CoefToDB uc_CoefsToDB;
    }
}
