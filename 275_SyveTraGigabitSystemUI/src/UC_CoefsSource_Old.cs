/*
 * Hosts five interchangeable pages that supply correction coefficients: a database page built in
 * code, a hardware page, neighbouring-receiving-card and neighbouring-module average pages, and a
 * static text page. All five are stacked in panel_store, and the radio buttons in
 * panel_modeSelected decide which single page is visible. Display info, the server proxy and the
 * port name set on this control are pushed down to the child pages, and the proxy and port
 * together pick the card type given to the hardware page. Child completion events are re-raised
 * with this control as sender, so callers subscribe only here. For a replacement area,
 * SetNearScanBdMap or SetNearModuleMap must run first to record _changeScanBdInfo, which the
 * database branches of the later Get* calls read.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

using Nova.Database;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;

using MatrixLibrary;
using SyveTra.LctCommon;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 系数来源，可以是硬件、数据库、周围同模块灯板、周围模块，自身的校正系数
    /// </summary>
    public partial class UC_CoefsSource : UC_CorrectionBase
    {
        #region 成员变量

        /// <summary>
        /// Read by SetNearScanBdMap to turn a scan board's absolute position into one relative to
        /// the screen, so that method needs this set to a non-null value first.
        /// </summary>
        private ILEDDisplayInfo                         _ledDisplayInfo = null;
        /// <summary>
        /// Only stored and returned by PhyDisplayInfo; nothing else in this class reads it.
        /// </summary>
        private PhysicalDisplayInfo                     _phyDisplayInfo = null;
        /// <summary>
        /// Backing value for IsShowSelectCaseidFromFile; the database page is told of it on every
        /// set and also on every get.
        /// </summary>
        private bool                                    _IsShowSelectCaseidFromFile = false;
        /// <summary>
        /// Backing value for NsCardType; the ServerProxy and SelectedPortName setters write the
        /// hardware page's card type directly and do not update this field.
        /// </summary>
        private NSCardType                              _nsCardTpye = NSCardType.Unknown;
        /// <summary>
        /// The single area chosen for replacement. SetNearScanBdMap or SetNearModuleMap records it,
        /// and the database branches of GetChangedScanBdCoefs, GetChangeScanBdAdjustMatrix and
        /// GetChangeModAdjustMatrix wrap it in a one-item list. It is null until one of those
        /// setters runs.
        /// </summary>
        private ScanBoardSelectedAreaInfo               _changeScanBdInfo = null;

        #endregion

        #region 属性

        /// <summary>
        /// 显示屏信息
        /// </summary>
        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set
            {
                _ledDisplayInfo = value;
                // A null value is stored here but not passed on, so the hardware and two neighbour
                // pages keep whatever display info they had before; the database page is not given
                // display info here.
                if (_ledDisplayInfo != null)
                {
                    uC_CoefFromHW_coef.LEDDisplayInfo = _ledDisplayInfo;
                    uC_NearSBCoefAv_sbAv.LEDDisplayInfo = _ledDisplayInfo;
                    uC_NearModCoefAv_modAv.LEDDisplayInfo = _ledDisplayInfo;
                }
            }
        }

        /// <summary>
        /// 选中的灯板所在的接收卡信息
        /// </summary>
        [Browsable(false)]
        public PhysicalDisplayInfo PhyDisplayInfo
        {
            get { return _phyDisplayInfo; }
            set
            {
                _phyDisplayInfo = value;
            }
        }

        /// <summary>
        /// 是否显示选取MDB中的CaseID
        /// </summary>
        [DisplayName("IsShowSelectCaseidFromFile"), Browsable(true), DefaultValue(false)]
        public bool IsShowSelectCaseidFromFile
        {
            get
            {
                // Reading the property also re-applies the stored flag to the database page, so a
                // get has a side effect on that page.
                uC_CoefFromDB_coef.IsShowSelectCaseidFromFile(_IsShowSelectCaseidFromFile);
                return _IsShowSelectCaseidFromFile;
            }
            set
            {
                _IsShowSelectCaseidFromFile = value;
                uC_CoefFromDB_coef.IsShowSelectCaseidFromFile(_IsShowSelectCaseidFromFile);
            }
        }

        /// <summary>
        /// 控制器接口
        /// </summary>
        [Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                // Only the hardware and two neighbour pages receive the proxy here; the database
                // page is not touched.
                uC_CoefFromHW_coef.ServerProxy = _serverProxy;
                uC_NearSBCoefAv_sbAv.ServerProxy = _serverProxy;
                uC_NearModCoefAv_modAv.ServerProxy = _serverProxy;

                if (_serverProxy != null)
                {
                    // The card type lookup runs in both this setter and SelectedPortName's.
                    // Whichever of the two is set last, with both present, updates the hardware
                    // page by converting the port entry's ModuleID through
                    // CustomTransform.ModelIdToNSCarType. A port missing from EquipmentTable
                    // leaves the hardware page's card type unchanged.
                    if(_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        int nType = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                        uC_CoefFromHW_coef.NsCardType = CustomTransform.ModelIdToNSCarType(nType);
                    }
                }
            }
        }

        /// <summary>
        /// 端口名
        /// </summary>
        [Browsable(false)]
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value;
                // The port goes to the hardware and two neighbour pages; the database page instead
                // receives the port as an argument of GetAdjustLines.
                uC_CoefFromHW_coef.SelectedPortName = _selectedPortName;
                uC_NearSBCoefAv_sbAv.SelectedPortName = _selectedPortName;
                uC_NearModCoefAv_modAv.SelectedPortName = _selectedPortName;

                // Same lookup as in ServerProxy, skipped while no proxy is set, so setting the
                // port first and the proxy later still reaches the hardware page.
                if (_serverProxy != null)
                {
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        int nType = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                        uC_CoefFromHW_coef.NsCardType = CustomTransform.ModelIdToNSCarType(nType);
                    }
                }
            }
        }

        /// <summary>
        /// 表头文字
        /// </summary>
        public string HeadText
        {
            set
            {
                this.seperatePanel_coefsSource.Text = value;
            }
            get
            {
                return this.seperatePanel_coefsSource.Text;
            }
        }
        /// <summary>
        /// 接收卡类型
        /// </summary>
        [Browsable(false)]
        public NSCardType NsCardType
        {
            get
            {
                return _nsCardTpye;
            }
            set
            {
                _nsCardTpye = value;
                if (uC_CoefFromHW_coef != null)
                {
                    uC_CoefFromHW_coef.NsCardType = _nsCardTpye;
                }
            }
        }

        /// <summary>
        /// 数据库中数据的存放方式
        /// </summary>
        public UploadMode UploadMode
        {
            // UploadMode and CurCoefType read through to the database page. That page exists from
            // the constructor onward because InitCoefFromDB runs there.
            get { return uC_CoefFromDB_coef.UploadMode; }
            set { uC_CoefFromDB_coef.UploadMode = value; }
        }

        /// <summary>
        /// 当前校正类型
        /// </summary>
        public SyveTra.GigabitSystem.Common.CoefType CurCoefType
        {
            get { return uC_CoefFromDB_coef.CurCoefType; }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 完成获取校正系数事件
        /// </summary>
        public event CompletedCoefsEventHandler CompletedGetCoefsEvent;
        /// <summary>
        /// Each raiser checks for subscribers, so firing with none attached does nothing.
        /// </summary>
        private void OnCompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            if (CompletedGetCoefsEvent != null)
            {
                CompletedGetCoefsEvent(sender, e);
            }
        }

        /// <summary>
        /// 完成从数据库中读取校正线事件
        /// </summary>
        public event CompletedAdjustLineEventHandler CompletedAdjustLineEvent;
        /// <summary>
        /// Raised from the database page's adjust-line handler before that handler decides whether
        /// to go on and read coefficients.
        /// </summary>
        private void OnCompletedAdjustLineEvent(object sender, CompletedAdjustLineEventArgs e)
        {
            if (CompletedAdjustLineEvent != null)
            {
                CompletedAdjustLineEvent(sender, e);
            }
        }

        /// <summary>
        /// 生成近似表格事件，在同模块时有用
        /// </summary>
        public event CompletedAdjustMatrixEventHandler CompletedGetAdjustMatrixEvent;
        /// <summary>
        /// Raised for matrices coming from either neighbour page; the database page does not feed
        /// this event.
        /// </summary>
        private void OnCompletedAdjustMatrixEvent(object sender, CompletedAdjustMatrixEventArgs e)
        {
            if (CompletedGetAdjustMatrixEvent != null)
            {
                CompletedGetAdjustMatrixEvent(sender, e);
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public UC_CoefsSource()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because InitCoefFromDB adds the database page to
            // panel_store, which the designer code creates.
            InitCoefFromDB();
        }

        #endregion

        #region 私有函数

        /// <summary>
        /// 初始化从数据库中找系数的UI
        /// </summary>
        private void InitCoefFromDB()
        {
            // The database page is built by hand rather than in the designer. Its location and
            // size here are temporary, since UC_CoefsSource_Load docks it to fill panel_store.
            uC_CoefFromDB_coef = new UC_CoefFromDB_New();
            uC_CoefFromDB_coef.AutoScroll = true;
            uC_CoefFromDB_coef.BackColor = System.Drawing.Color.AliceBlue;
            uC_CoefFromDB_coef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            uC_CoefFromDB_coef.CaculateDelayExpectTime = 4000;
            uC_CoefFromDB_coef.Location = new System.Drawing.Point(19, 46);
            uC_CoefFromDB_coef.Name = "uC_CoefFromDB_coef";
            uC_CoefFromDB_coef.SelectedPortName = "";
            uC_CoefFromDB_coef.ServerProxy = null;
            uC_CoefFromDB_coef.Size = new System.Drawing.Size(233, 107);
            uC_CoefFromDB_coef.TabIndex = 0;
            // Both events go to handlers below that re-raise them from this control; the
            // adjust-line handler can also start a second read of coefficients.
            uC_CoefFromDB_coef.CompletedGetCoefsEvent += new CompletedCoefsEventHandler(uC_CoefFromDB_coef_CompletedGetCoefsEvent);
            uC_CoefFromDB_coef.CompletedAdjustLineEvent += new CompletedAdjustLineEventHandler(uC_CoefFromDB_coef_CompletedAdjustLineEvent);
            panel_store.Controls.Add(uC_CoefFromDB_coef);
        }

        /// <summary>
        /// 隐藏所有系数来源的UI界面
        /// </summary>
        private void HideAllCoefsSourceUI()
        {
            // All five pages share panel_store and are docked to fill it on load, so they overlap;
            // hiding every one first ensures at most one is shown.
            uC_CoefFromHW_coef.Visible = false;
            uC_CoefFromDB_coef.Visible = false;
            uC_NearSBCoefAv_sbAv.Visible = false;
            uC_NearModCoefAv_modAv.Visible = false;
            uC_SelfCoef_self.Visible = false;
        }

        /// <summary>
        /// 设置系数来源类型
        /// </summary>
        /// <param name="sourceType">系数来源类型</param>
        private void SetCoefsSourceType(CoefsSourceType sourceType)
        {
            HideAllCoefsSourceUI();

            // A value outside the five members leaves every page hidden.
            if (sourceType == CoefsSourceType.Database)
            {
                uC_CoefFromDB_coef.Visible = true;
            }
            else if (sourceType == CoefsSourceType.Hardware)
            {
                uC_CoefFromHW_coef.Visible = true;
            }
            else if (sourceType == CoefsSourceType.NearScanBd)
            {
                uC_NearSBCoefAv_sbAv.Visible = true;
            }
            else if (sourceType == CoefsSourceType.NearModule)
            {
                uC_NearModCoefAv_modAv.Visible = true;
            }
            else if (sourceType == CoefsSourceType.SelfCoef)
            {
                uC_SelfCoef_self.Visible = true;
            }
        }

        #endregion

        #region 公有函数

        /// <summary>
        /// 初始化用于校正的扫描板
        /// </summary>
        /// <param name="selectScanbdAreaInfo">选中的扫描板区域信息</param>
        public void GetDatabaseCoefs(List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo)
        {
            // Starts the database chain. The page reads adjust lines and raises
            // CompletedAdjustLineEvent; uC_CoefFromDB_coef_CompletedAdjustLineEvent then either
            // reads coefficients or reports the outcome directly. Results therefore arrive through
            // events, not a return value.
            uC_CoefFromDB_coef.GetAdjustLines(SelectedPortName, selectScanbdAreaInfo);
        }

        /// <summary>
        /// 设置从硬件中获取系数时的参数
        /// </summary>
        /// <param name="coefType">系数类型</param>
        public void GetHWCoefs(Common.CoefType coefType, bool IsMultiLayerOne, UC_CoefToDB uC_CoefToDB = null)
        {
            // Hands the request to the hardware page unchanged, including the optional
            // UC_CoefToDB, which defaults to null; the outcome comes back through
            // CompletedGetCoefsEvent.
            uC_CoefFromHW_coef.GetCoefs(coefType, IsMultiLayerOne, uC_CoefToDB);
        }

        /// <summary>
        /// 获取从硬件中获取系数时的选择区域信息列表
        /// </summary>
        public List<ScanBoardSelectedAreaInfo> GetSelectAreaInfoList()
        {
            // The selection list lives in the hardware page; this getter and the setter below only
            // pass it through.
            return uC_CoefFromHW_coef.GetSelectAreaInfoList();
        }

        /// <summary>
        /// 设置从硬件中获取系数时的选择区域信息列表
        /// </summary>
        public void SetSelectAreaInfoList(List<ScanBoardSelectedAreaInfo> selectAreaInfoList)
        {
            uC_CoefFromHW_coef.SetSelectAreaInfoList(selectAreaInfoList);
        }

        /// <summary>
        /// 校验各UI是否合法
        /// </summary>
        public bool CheckUIValid(out string error)
        {
            // The error is cleared first, so the out value is set even when no page is checked.
            error = "";

            // Only the page whose radio button is checked is validated. When the self-coefficient
            // choice or no button is checked, the call falls through and counts as valid.
            if (radioButton_database.Checked)
            {
                return uC_CoefFromDB_coef.CheckUIValid(out error);
            }
            else if (radioButton_HW.Checked)
            {
                return uC_CoefFromHW_coef.CheckUIValid(out error);
            }
            else if (radioButton_nearSbAv.Checked)
            {            
                return uC_NearSBCoefAv_sbAv.CheckUIValid(out error);              
            }
            else if (radioButton_nearModules.Checked)
            {            
                return uC_NearModCoefAv_modAv.CheckUIValid(out error);            
            }

            return true;
        }
        /// <summary>
        /// 判断是否仅仅只选择了校正线
        /// </summary>
        public bool CheakIsOnlyAdjustLine()
        {
            // Only the database source can report that just adjust lines were selected; every
            // other source gives false.
            if (radioButton_database.Checked)
            {
                return uC_CoefFromDB_coef.VerifyIsAdjustLine();
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取灯板坏点及复制补偿系数
        /// </summary>
        public void GetChangedScanBdCoefs()
        {
            // Uses the area recorded by SetNearScanBdMap or SetNearModuleMap and always asks the
            // database page for common coefficients. When the hardware, neighbour-module or self
            // source is checked, the method does nothing.
            if (radioButton_database.Checked)
            {
                List<ScanBoardSelectedAreaInfo> scanbdInfoList = new List<ScanBoardSelectedAreaInfo>();
                scanbdInfoList.Add(_changeScanBdInfo);
                uC_CoefFromDB_coef.GetCoefs(scanbdInfoList, SyveTra.GigabitSystem.Common.CoefType.common);
            }
            else if (radioButton_nearSbAv.Checked)
            {                               
                uC_NearSBCoefAv_sbAv.GetChangeSbCoefs();
            }
        }

        /// <summary>
        /// 设置同模块坏点灯板所在的区域
        /// </summary>
        /// <param name="scanBdInfo">区域</param>
        public void SetNearScanBdMap(ScanBoardRegionInfo scanBdInfo)
        {
            // The whole scan board becomes the selection: one rectangle from its own origin
            // covering its full width and height.
            List<Rectangle> selectedRectInSB = new List<Rectangle>();
            selectedRectInSB.Add(new Rectangle(0, 0, scanBdInfo.Width, scanBdInfo.Height));                        
            // The board position is made relative to the display. For example, a board at (300,
            // 200) on a screen whose position is (100, 50) is recorded at (200, 150).
            Point scanbdScreenPos = _ledDisplayInfo.GetScreenPosition();
            _changeScanBdInfo = new ScanBoardSelectedAreaInfo(scanBdInfo, selectedRectInSB, 
                new Point(scanBdInfo.X - scanbdScreenPos.X,scanBdInfo.Y - scanbdScreenPos.Y));

           // The neighbour-board page gets the board's own region rather than the relative area
           // built above.
           uC_NearSBCoefAv_sbAv.SetNearScanBdMap(scanBdInfo);
        }

        /// <summary>
        /// 获取灯板坏点及复制后的近似表格
        /// </summary>
        public void GetChangeScanBdAdjustMatrix()
        {
            if (radioButton_database.Checked)
            {
                // The database branch goes through GetAdjustLines, so the matrix request continues
                // in uC_CoefFromDB_coef_CompletedAdjustLineEvent and may end in a coefficient read
                // of the current type.
                List<ScanBoardSelectedAreaInfo> scanbdInfoList = new List<ScanBoardSelectedAreaInfo>();
                scanbdInfoList.Add(_changeScanBdInfo);
                uC_CoefFromDB_coef.GetAdjustLines(SelectedPortName, scanbdInfoList);
            }
            else
            {
                // The neighbours' average is of the common coefficients (the panel's CoefType is
                // common), so 固化系数 saves those; the database page sets the type as it is chosen.
                CorrectionGlobal.CorrectionCoefType = CoefType2.CommonCorrection;
                uC_NearSBCoefAv_sbAv.GetChangedSbAdjustMatrix();
            }
        }

        /// <summary>
        /// 显示选定的LED
        /// </summary>
        /// <param name="isShow">是否显示</param>
        public void ShowLEDSelected(bool isShow)
        {
            // Both LED-selection calls act on the hardware page only, whichever source is checked.
            uC_CoefFromHW_coef.ShowLEDSelected(isShow);
        }

        /// <summary>
        /// 释放控件
        /// </summary>
        public void DisposeLEDSelected()
        {
            uC_CoefFromHW_coef.DisposeLEDSelected();
        }

        /// <summary>
        /// 设置同模块坏点模组所在的区域
        /// </summary>
        /// <param name="moduleInfo">模组区域</param>
        public void SetNearModuleMap(ScanBoardSelectedAreaInfo moduleInfo)
        {
            List<Rectangle> selectedRectInSB = new List<Rectangle>();
            // Only the first rectangle of the module selection is used, so its list must hold at
            // least one entry.
            Rectangle selectedRect = moduleInfo.SelectedRectInSB[0];
            // The stored selection starts at the module's own origin, and its screen position adds
            // the rectangle's offset to the board's. For example, a board at (200, 150) and a
            // rectangle (64, 32, 32, 16) give position (264, 182) and selection (0, 0, 32, 16).
            selectedRectInSB.Add(new Rectangle(0, 0, selectedRect.Width, selectedRect.Height));
            Point sbScreenPos = moduleInfo.SelectedSbPosInScreen;
            Point selectPosInScreen = new Point(sbScreenPos.X + selectedRect.X, sbScreenPos.Y + selectedRect.Y);
            // Keeps the scan board info of the module's own area, whereas SetNearScanBdMap builds
            // the area from a board region.
            _changeScanBdInfo = new ScanBoardSelectedAreaInfo(moduleInfo.ScanBoardInfo, selectedRectInSB, selectPosInScreen);

            // The neighbour-module page receives the caller's original area, not the rebased one.
            uC_NearModCoefAv_modAv.SetNearModuleMap(moduleInfo);
        }

        /// <summary>
        /// 获取灯板坏点及复制补偿系数
        /// </summary>
        public void GetChangedModCoefs()
        {
            // Unlike GetChangedScanBdCoefs, this ignores the radio buttons and always asks the
            // neighbour-module page.
            uC_NearModCoefAv_modAv.GetChangedModCoefs();
        }
        

        /// <summary>
        /// 获取模组坏点及复制后的近似表格
        /// </summary>
        public void GetChangeModAdjustMatrix()
        {
            if (radioButton_database.Checked)
            {
                // As for scan boards, the database branch reuses the recorded area and the
                // adjust-line chain.
                List<ScanBoardSelectedAreaInfo> scanbdInfoList = new List<ScanBoardSelectedAreaInfo>();
                scanbdInfoList.Add(_changeScanBdInfo);
                uC_CoefFromDB_coef.GetAdjustLines(SelectedPortName, scanbdInfoList);
            }
            else
            {
                // As for the neighbouring receiving cards: the common coefficients.
                CorrectionGlobal.CorrectionCoefType = CoefType2.CommonCorrection;
                uC_NearModCoefAv_modAv.GetChangedModAdjustMatrix();
            }
        }

        /// <summary>
        /// 是否显示模式选择按钮
        /// </summary>
        /// <param name="visible">是否可见</param>
        public void SetModeSelectVisible(bool visible)
        {
            // Hides or shows the whole radio row; the visible page stays as it is.
            panel_modeSelected.Visible = visible;
        }

        /// <summary>
        /// 是否显示数据源按钮
        /// </summary>
        public bool SetSourceRadioVisible(bool bDatabse, bool bHardware, bool bSanBdSel, bool bModulesSel, bool bSelfCoefs)
        {
            // Visible buttons are packed left to right from (20, 6), each moving the next slot on
            // by its width plus a 70-pixel gap. With the designer's 110-pixel width, showing only
            // hardware and neighbour modules puts them at x 20 and 200.
            int locx = 20;
            int locy = 6;
            int width = 70;
            // Hidden buttons keep their last location and their Checked state, so hiding the
            // checked source does not switch the page.
            if (bDatabse)
            {
                radioButton_database.Visible = true;
                radioButton_database.Location = new Point(locx, locy);
                locx += radioButton_database.Width + width;
            }
            else
            {
                radioButton_database.Visible = false;
            }
            if (bHardware)
            {
                radioButton_HW.Visible = true;
                radioButton_HW.Location = new Point(locx, locy);
                locx += radioButton_HW.Width + width;
            }
            else
            {
                radioButton_HW.Visible = false;
            }
            if (bSanBdSel)
            {
                radioButton_nearSbAv.Visible = true;
                radioButton_nearSbAv.Location = new Point(locx, locy);
                locx += radioButton_nearSbAv.Width + width;
            }
            else
            {
                radioButton_nearSbAv.Visible = false;
            }
            if (bModulesSel)
            {
                radioButton_nearModules.Visible = true;
                radioButton_nearModules.Location = new Point(locx, locy);
                locx += radioButton_nearModules.Width + width;
            }
            else
            {
                radioButton_nearModules.Visible = false;
            }
            if (bSelfCoefs)
            {
                radioButton_itself.Visible = true;
                radioButton_itself.Location = new Point(locx, locy);
                locx += radioButton_itself.Width + width;
            }
            else
            {
                radioButton_itself.Visible = false;
            }
            // The result is always true.
            return true;
        }

        /// <summary>
        /// 设置当前查找模式
        /// </summary>
        /// <param name="coefsType">系数来源类型</param>
        public void SetCheckedMode(CoefsSourceType coefsType)
        {
            // Checking a button only changes its Checked state; the page switch itself comes from
            // radioButton_CoefSourceType_CheckedChanged. Setting the button that is already
            // checked raises no change event.
            if (coefsType == CoefsSourceType.Database)
            {
                radioButton_database.Checked = true;
            }
            else if (coefsType == CoefsSourceType.Hardware)
            {
                radioButton_HW.Checked = true;
            }
            else if (coefsType == CoefsSourceType.NearScanBd)
            {
                radioButton_nearSbAv.Checked = true;
            }
            else if (coefsType == CoefsSourceType.NearModule)
            {
                radioButton_nearModules.Checked = true;
            }
            else if (coefsType == CoefsSourceType.SelfCoef)
            {
                radioButton_itself.Checked = true;
            }
        }

        /// <summary>
        /// 设置数据模式是否可见
        /// </summary>
        /// <param name="isVisible">是否可见</param>
        public void SetUploadModeVisible(bool isVisible)
        {
            // Upload-mode visibility, the database type and the low-luminance switch all concern
            // the database page only.
            uC_CoefFromDB_coef.SetUploadModeVisible(isVisible);
        }

        /// <summary>
        /// 获得数据库数据类型
        /// </summary>
        public AccessDatabaseType GetDatabaseType()
        {
            return uC_CoefFromDB_coef.DatabaseType;
        }

        /// <summary>
        /// 设置全屏像素的屏操作模式
        /// </summary>
        public void EnableFullScreenPixelMode(bool enable)
        {
            // These screen, pixel and topology mode calls go to the hardware page only; this
            // control keeps no copy of the mode.
            uC_CoefFromHW_coef.EnableFullScreenPixelMode(enable);
        }
        public void SetScreenOperationMode()
        {
            uC_CoefFromHW_coef.SetScreenOperationMode();
        }
        /// <summary>
        /// 设置拓扑图的选择模式
        /// </summary>
        public void EnableTopolopyMultiple(bool enable)
        {
            uC_CoefFromHW_coef.EnableTopolopyMultiple(enable);
        }

        /// <summary>
        /// 设置扫描板像素的屏操作模式
        /// </summary>
        public void EnableScanBdPixelMode(bool enable)
        {
            uC_CoefFromHW_coef.EnableScanBdPixelMode(enable);
        }

        /// <summary>
        /// 进入替换扫描板的界面
        /// </summary>
        /// <param name="changedScanBd">待替换的扫描板</param>
        public void EnterChangeScanBd(ScanBoardRegionInfo changedScanBd)
        {
        }

        #endregion

        #region 实现IMultiLanguageSupport接口

        /// <summary>
        /// 更新界面语言
        /// </summary>
        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            // The base class is updated first, then the database, hardware and two neighbour
            // pages.
            base.UpdateLanguage(hsTable, hsProtocalTable);

            uC_CoefFromDB_coef.UpdateLanguage(hsTable, hsProtocalTable);
            uC_CoefFromHW_coef.UpdateLanguage(hsTable, hsProtocalTable);
            uC_NearSBCoefAv_sbAv.UpdateLanguage(hsTable, hsProtocalTable);
            uC_NearModCoefAv_modAv.UpdateLanguage(hsTable, hsProtocalTable);
        }

        #endregion

        #region 事件

        private void UC_CoefsSource_Load(object sender, EventArgs e)
        {

            // Docking every page to Fill makes them overlap in panel_store, so visibility alone
            // decides which one the user sees. All pages are hidden before the database page is
            // shown, which matches the designer's default check on radioButton_database.
            uC_CoefFromDB_coef.Dock = DockStyle.Fill;
            uC_CoefFromDB_coef.Visible = false;

            uC_CoefFromHW_coef.Dock = DockStyle.Fill;
            uC_CoefFromHW_coef.Visible = false;

            uC_NearSBCoefAv_sbAv.Dock = DockStyle.Fill;
            uC_NearSBCoefAv_sbAv.Visible = false;

            uC_NearModCoefAv_modAv.Dock = DockStyle.Fill;
            uC_NearModCoefAv_modAv.Visible = false;

            uC_SelfCoef_self.Dock = DockStyle.Fill;
            uC_SelfCoef_self.Visible = false;

            SetCoefsSourceType(CoefsSourceType.Database);
        }

        /// <summary>
        /// Wired to four of the radio buttons, it runs for the button losing its check and for the
        /// one gaining it. Both calls read the current states, so they end on the same page. The
        /// first checked button in this order wins.
        /// </summary>
        private void radioButton_CoefSourceType_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_database.Checked)
            {
                SetCoefsSourceType(CoefsSourceType.Database);
            }
            else if (radioButton_HW.Checked)
            {
                SetCoefsSourceType(CoefsSourceType.Hardware);
            }
            else if (radioButton_nearSbAv.Checked)
            {
                SetCoefsSourceType(CoefsSourceType.NearScanBd);
            }
            else if (radioButton_nearModules.Checked)
            {
                SetCoefsSourceType(CoefsSourceType.NearModule);
            }
            else if (radioButton_itself.Checked)
            {
                SetCoefsSourceType(CoefsSourceType.SelfCoef);
            }
        }

        private void uC_CoefFromDB_coef_CompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            // Re-raised with this control as sender, so subscribers see the composite control
            // rather than the inner page.
            OnCompletedGetCoefsEvent(this, e);
        }

        private void uC_CoefFromDB_coef_CompletedAdjustLineEvent(object sender, CompletedAdjustLineEventArgs e)
        {
            // Subscribers hear about the adjust lines before any coefficient read begins.
            OnCompletedAdjustLineEvent(this, e);

            // When the database holds the selected areas, coefficients are read with the page's
            // current type, and their result arrives later through
            // uC_CoefFromDB_coef_CompletedGetCoefsEvent. Otherwise a result is reported at once
            // with no coefficients: DB_FILENOTSELECT when the adjust-line list is null or empty,
            // SUCCEED when it has entries.
            if (e.IsExistDB)
            {
                uC_CoefFromDB_coef.GetCoefs(e.SelectScanbdAreaInfo, uC_CoefFromDB_coef.CurCoefType);
            }
            else
            {
                if(e.AdjustLineInfoList == null || e.AdjustLineInfoList.Count == 0)
                {
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.DB_FILENOTSELECT, null, null));
                }
                else
                {
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.SUCCEED, null, null));
                }
                
            }
        }

        private void uC_CoefFromHW_coef_CompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            // Hardware results pass through unchanged apart from the sender.
            OnCompletedGetCoefsEvent(this, e);
        }

        /// <summary>
        /// 设置是否显示低亮
        /// </summary>
        /// <param name="isEnable">是否显示</param>
        internal void SetShowLowLum(bool isEnable)
        {
            // Internal, so only code in the same assembly toggles low-luminance display on the
            // database page.
            uC_CoefFromDB_coef.IsShowLowLum = isEnable;
        }

        private void uC_NearSBCoefAv_sbAv_CompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            // Both branches forward the same arguments, so every result, success or failure,
            // reaches subscribers with this control as sender.
            if (e.Result != 0)
            {
                OnCompletedGetCoefsEvent(this, e);
            }
            else
            {      
                OnCompletedGetCoefsEvent(this, e);
            }
        }

        private void uC_NearModCoefAv_modAv_CompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            // Like the neighbour-board handler, every result is forwarded unchanged whatever its
            // Result value.
            if (e.Result != 0)
            {
                OnCompletedGetCoefsEvent(this, e);
            }
            else
            {
                OnCompletedGetCoefsEvent(this, e);
            }
        }

        private void uC_NearModCoefAv_modAv_CompletedGetAdjustMatrixEvent(object sender, CompletedAdjustMatrixEventArgs e)
        {
            // Both neighbour pages feed CompletedGetAdjustMatrixEvent through
            // OnCompletedAdjustMatrixEvent.
            OnCompletedAdjustMatrixEvent(this, e);
        }

        private void uC_NearSBCoefAv_sbAv_CompletedGetAdjustMatrixEvent(object sender, CompletedAdjustMatrixEventArgs e)
        {
            OnCompletedAdjustMatrixEvent(this, e);
        }

        #endregion

        #region 类型定义

        /// <summary>
        /// 系数来源类型
        /// </summary>
        public enum CoefsSourceType
        {
            /// <summary>
            /// The values 0 to 4 follow the radio buttons' tab order in the designer layout:
            /// database, hardware, neighbour boards, neighbour modules, self.
            /// </summary>
            Database = 0,
            Hardware = 1,
            NearScanBd = 2,
            NearModule = 3,
            SelfCoef = 4,
        }

        #endregion

        #region 系数文件（数据库页 UC_CoefFromDB_New）

        /// <summary>
        /// 数据库页是否显示“发送 FF”
        /// </summary>
        public void IsVisibleSendFF()
        {
            // This and the file-reading helpers below delegate to the database page and return its
            // results unchanged.
            uC_CoefFromDB_coef.IsVisibleSendFF();
        }

        public BaseCoef GetBrightDarkLineCoefsFromFile(byte layerIndex, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // The layer index and selected areas pass straight through; the returned coefficient
            // object is whatever the database page builds.
            return uC_CoefFromDB_coef.GetBrightDarkLineCoefsFromFile(layerIndex, selectScanbdAreaInfos, ledScreenInfo);
        }

        public BaseCoef GetCommonCorrectionCoefsFromFile(byte layerIndex, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            return uC_CoefFromDB_coef.GetCommonCorrectionCoefsFromFile(layerIndex, selectScanbdAreaInfos, ledScreenInfo);
        }

        public BaseCoef GetLowLumCorrectionCoefsFromFile(byte layerIndex, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            return uC_CoefFromDB_coef.GetLowLumCorrectionCoefsFromFile(layerIndex, selectScanbdAreaInfos, ledScreenInfo);
        }

        public int GetMultiLayerCorrectionCoefsFromFile(ref MultiLayerAreaCoefFileHeader multiLayerAreaCoefFileHeader, ref MultiLayerBrightCorrectionCoef multiLayerBrightCoef, ref CommonCorrectionCoef commonCorrectionCoef, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
        {
            // This overload also passes the area file header for the database page to fill through
            // ref; the overload below omits it. ledScreenInfo defaults to null in both.
            return uC_CoefFromDB_coef.GetMultiLayerCorrectionCoefsFromFile(ref multiLayerAreaCoefFileHeader, ref multiLayerBrightCoef, ref commonCorrectionCoef, selectScanbdAreaInfos, ledScreenInfo);
        }

        public int GetMultiLayerCorrectionCoefsFromFile(ref MultiLayerBrightCorrectionCoef multiLayerBrightCoef, ref CommonCorrectionCoef commonCorrectionCoef, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
        {
            return uC_CoefFromDB_coef.GetMultiLayerCorrectionCoefsFromFile(ref multiLayerBrightCoef, ref commonCorrectionCoef, selectScanbdAreaInfos, ledScreenInfo);
        }

        public int GetDynamicCoefsFromFile(ref DynamicAreaCoefFileHeader dynamicAreaCoefFileHeader, ref DynamicCorrectionCoef dynamicCoef, ref CommonCorrectionCoef commonCorrectionCoef, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
        {
            // The dynamic coefficients, their header and the common coefficients are filled by the
            // database page through the ref arguments, and its int result is returned as is.
            return uC_CoefFromDB_coef.GetDynamicCoefsFromFile(ref dynamicAreaCoefFileHeader, ref dynamicCoef, ref commonCorrectionCoef, selectScanbdAreaInfos, ledScreenInfo);
        }

        #endregion
    }
}
