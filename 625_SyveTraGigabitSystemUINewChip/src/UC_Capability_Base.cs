using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 芯片能力集画面的基类：每个芯片插件的 UC_Capability_ChipXXX 由它派生，
    /// 记录各参数的有效性（无效参数的控件标红并加边框）并缓存多语言资源。
    /// </summary>
    public partial class UC_Capability_Base : UserControl
    {
        /// <summary>
        /// 灰度模式名称，按GrayModeType的值(低亮0、正常1、高亮2、较低亮3)取，与扫描板配置访问的名称表相同
        /// </summary>
        protected static string[] GrayModeName = new string[] { "低亮", "正常", "高亮", "较低亮" };

        /// <summary>
        /// 能力集参数名称：SetParametesValid 用它区分各参数的有效性记录。
        /// </summary>
        public enum SBCapNameType
        {
            BCID_DCLKDly,
            BCID_DCLKHigh,
            BCID_DCLKPhase,
            BCID_GCLKOccupy,
            BCID_GCLKRate,
            BlankOptimizationLevel,
            BlankTime,
            BlankTimeUnit,
            BlankUnitNum,
            BlankUnitNumPerScan,
            BlankingTime,
            BrightEcyValue,
            BrightEffect,
            BrightEfficiency,
            BrightEfficiencyValid,
            BrightnessEfficiency_CapName,
            CAB_DIV,
            CAB_FCLKSEL,
            CAB_M,
            CAB_N,
            CAB_OCCUPY,
            CAB_P,
            CAB_PHASE,
            CAP_CTRLENDPOINT,
            CAP_DCLKDUTY,
            CAP_DCLKPHASE,
            CAP_LINEBLANK,
            CAP_LINEOCCATION,
            CAP_SHIFTCLOCK,
            CHANNEL_CURRENT,
            CN_SBClkHighRatio,
            CN_SBGClkFrequecy,
            CN_SBShiftClock,
            CN_SBShiftClockPhase,
            CN_TinyAfterglowMoment,
            CN_TinyLineFeedMoment,
            CapAll,
            CapDclkDutyCycle,
            CapDclkFreq,
            CapDclkPhase,
            CapGrayDepth,
            CapName_DCLKFequency,
            CapName_DCLKPhase,
            CapName_DCLKRatio,
            CapRefNumPerVs,
            ChangeScanWaitTime,
            Chip_ClockAndPhase_Clock,
            Chip_ClockAndPhase_Occupy,
            Chip_ClockAndPhase_Phase,
            Chip_GclkRate,
            Chip_LineBlankingBeginTime,
            Clock,
            ClockOccupy,
            ClockPhase,
            CodeCycleRangeT0H_NameType,
            CodeCycleRangeT1H_NameType,
            CompsentionTime,
            ConstrBrightEfficiency,
            ConstrGclkFreq,
            ConstrRefreshRate,
            ConstrSubField,
            ControlEndPoint,
            CtrlEndPoint,
            CtrlEndPointMoment,
            DATA_CLOCK,
            DATA_CLOCK_DTY,
            DATA_CLOCK_PHASE,
            DCLK,
            DCLKClock,
            DCLKDUTY,
            DCLKDuty,
            DCLKDutyRadio,
            DCLKFreq_CapName,
            DCLKFrequency,
            DCLKFrequencyCycle,
            DCLKHigh,
            DCLKHighRatio,
            DCLKHighRatio_CapName,
            DCLKOccupy,
            DCLKOccupyRatio,
            DCLKPHASE,
            DCLKPhase,
            DCLKPhase_CapName,
            DCLK_FREQ,
            DCLK_PHASE,
            DCLK_PHASE_INDEX,
            DCLK_RATIO,
            DCLK_SHIFT_DUTY,
            DCLK_SHIFT_PHASE,
            // Names the MY9758A chip page (332) checks its DCLK duty, phase and frequency under.
            DCLK占空比,
            DCLK相位,
            DCLK频率,
            DCLk,
            DClkHighRatioValid,
            DClkPhase,
            DClkPhaseValid,
            DClockCycle,
            DClockHigh,
            DClockOccupy,
            DClockOccupyRate,
            DClockPhase,
            DClockRate,
            DClockUnitCycle,
            DIV,
            DLLFrequency,
            DLL_N,
            DM,
            DT,
            DataClock,
            Data_Clock_Duty,
            Data_Clock_Period,
            Data_Clock_Phase,
            Dclk,
            DclkFreq,
            DclkFrequency,
            DclkHigh,
            DclkHighRatio,
            DclkHz,
            DclkOccupy,
            DclkOccupyRatio,
            DclkPhase,
            DclkRate,
            DclkRatio,
            DclkTime,
            DclkUnitCycle,
            Dclk_Frequency,
            Dclk_Hight_Ratio,
            Dclk_Phase,
            Div,
            DotClock,
            DotClockFrequency,
            DotClockHighRatio,
            DotClockPhase,
            Duty,
            DutyCycle,
            DutyRatio,
            EN_SBDCLKDutyCycle,
            EN_SBGrayScaleMax,
            EN_SBShareClockLockScanNumberMax,
            EN_SB_DCLK,
            EN_SB_DCLK5Phase,
            EN_SB_GCLK,
            EN_SB_GCLK_Duty,
            ExtraGclkCount,
            FIX7470GclkFreqValue,
            FreqGrayClk,
            G,
            GCLK,
            GCLKDuty,
            GCLKOccupy,
            GCLKPhase,
            GCLKRate,
            GCLK_FREQ,
            GCLK_Frequency,
            GCLK_OCCUPY,
            // Name the MY9758A chip page (332) checks its GCLK frequency under.
            GCLK频率,
            GClkDoubleEnable,
            GClkFreq,
            GClkPraram_DIV,
            GClkPraram_M,
            GClkPraram_N,
            GClockRate,
            GData,
            GRADUAL_TRANSITION_OPTIMIZATION_TIME,
            GRAY_LEVEL,
            GRAY_REAL_TYPE,
            GRefrashRate,
            GclkClock,
            GclkDuty,
            GclkFreq,
            GclkFreqN,
            GclkFreqR,
            GclkFrequency,
            GclkMultiple,
            GclkOccupy,
            GclkPMN,
            GclkRate,
            GclkTime,
            GradientTime,
            GradientTransitionOptimizationTime,
            GradualTransitionOptimization,
            GradualTransitionOptimizationTimeTNum,
            GrayAndBrigh,
            GrayDClk_P,
            GrayDClk_m,
            GrayDClk_n,
            GrayDepth,
            GrayEnhance,
            GrayLclkUtilization,
            GrayLevel,
            GrayRealize,
            GrayRealizeType,
            GrayScale,
            GsCLKFrequency,
            HZ,
            HgHrMode,
            ICLK,
            ICNumber,
            KDuty,
            KPhase,
            KShiftClock,
            KeepBright,
            Key_BrightEfficiency,
            Key_SubField,
            LEDRefreshRate,
            LINE_BLANKING,
            LINE_OCCATION,
            LOW_GRAY_COMPENSATION,
            LampPoint,
            LineBlank,
            LineBlankCount,
            LineBlankTimeUnit,
            LineBlankingBeginTime,
            LineBlankingTime,
            LineChangePoint,
            LineChangeTime,
            LineChangingMoment,
            LineMultiple,
            LineOccation,
            LowGrayCompensation,
            LowGrayQuery,
            M,
            N,
            NDIV,
            NameType_BlankUnitNumPerScan,
            NameType_ChangeEndPoint,
            NameType_CtrlEndPoint,
            NameType_DCLKDuty,
            NameType_DCLKFrequency,
            NameType_GCLK,
            NameType_GCLKClock,
            NameType_GrayScope,
            NameType_PhaseDelay,
            NameType_ShiftClock,
            Occupy,
            OccupyPercent,
            OneCodeCycle,
            OutputClock,
            OutputClockDuty,
            OutputVisualRefreshRate,
            PGControlBrightnessEfficiency,
            PGControlChipDataOccupyRatio,
            PGControlChipDataPorP,
            PGControlChipDataTimeBase,
            Parity,
            PartNumPerRef,
            PerFrameOriginWaitTime,
            Phase,
            PhaseValue,
            REF_NUM,
            RefNumPerVs,
            RefNumPerVsValid,
            RefreshRat,
            RefreshRate,
            RefreshRateOrVScanNum,
            RefreshRateRange,
            RefreshRateValue,
            RefreshRate_CapName,
            RefreshVS,
            ReservedFunction,
            RowChangePoint,
            RowChgPoint,
            SBCAPNAME_DCLK,
            SBCAPNAME_DUTY,
            SBCAPNAME_PHASE,
            SBCAP_BLANKUNITINSCAN_5850,
            SBCAP_BlankTime,
            SBCAP_CES,
            SBCAP_DCLKDuty,
            SBCAP_DCLKLevel,
            SBCAP_DCLKPHASE,
            SBCAP_DCLKPhase,
            SBCAP_DIVIDEDOUTPUTSLEWTEA_5850,
            SBCAP_GclkClock,
            SBCAP_GclkDuty,
            SBCAP_GrayLevel,
            SBCAP_HIGHLEVELPULSN,
            SBCAP_OUTCLOCKFENPINA_5850,
            SBCAP_OUTCLOCKFENPINB_5850,
            SBCAP_RCP,
            SBCAP_ROWCHANGEPOINT_5850,
            SBCAP_SHIFTCLOCK,
            SBCapDclk,
            SBCapDclkPhase,
            SBCapDclkRatio,
            SBCapGclk,
            SBCapLedRefRate,
            SBCapOccupy,
            SBCapPhase,
            SBCapShiftClock,
            SBCap_BrightEcy,
            SBCap_GraySclkFreq,
            SBCap_Occupy,
            SBCap_ShiftClock,
            SBCap_ShiftClockHighRatio,
            SBCap_ShiftClockPhase,
            SBLowGarayCompensation,
            SBNTYPE_DCLK,
            SBNTYPE_DDUTY,
            SBNTYPE_DPHASE,
            SBSubFiled,
            SB_BLANK_DRIVER,
            SB_CAP_BLANK_NUM,
            SB_CAP_CTRLEND,
            SB_CAP_CTRL_END_POINT,
            SB_CAP_DCLKRATIO,
            SB_CAP_DCLKSHIFT,
            SB_CAP_DCLK_OCCUPANCY,
            SB_CAP_DCLK_PHASE,
            SB_CAP_GCLKFEQE,
            SB_CAP_GCLK_OCCUPY,
            SB_CAP_GCLOCK_FREQUENCY,
            SB_CAP_LINEBLANK,
            SB_CAP_ROW,
            SB_CAP_RW_OCCATION,
            SB_CAP_SHIFTCLK,
            SB_CAP_SHIFT_CLOCK,
            SB_CN_CLOCKOCCUPYRATE,
            SB_CN_DCLK,
            SB_CN_DPHASE,
            SB_CN_GCLK,
            SB_CN_RefFrequency,
            SB_CONTROLL_END_MOMENT,
            SB_CTRLENDPOINT_E,
            SB_DATA_CLOCK_FRE,
            SB_DATA_CLOCK_OCCUPY,
            SB_DATA_CLOCK_PHASE,
            SB_GCLK_OCCUPY,
            SB_GRAY_MODE,
            SB_LINEBLANKING_E,
            SB_LOW_GRAY_COMPENSATE,
            SB_OCCUPY_E,
            SB_PART_NUM_PER_REF,
            SB_PHASE_EAT,
            SB_ROWCHANGEPOING_E,
            SB_ROW_CHANGE_MOMENT,
            SB_SHIFTCLOCK_E,
            SCAN_REF_NUM_VS,
            SCAN_SHIFT_C_F,
            SCT_BrightEfficiency,
            SCT_DClk,
            SCT_GclkFreq,
            SCT_Occupy,
            SCT_Phase,
            SCT_RefreshRate,
            SCT_SubField,
            SHIFT_CLOCK,
            SHIFT_CLOCK_OCCUPY,
            SHIFT_CLOCK_PHASE,
            SbDclkDutyRate,
            SbDclkPhase,
            SbRefreshMd,
            Sb_50Hz_byLineTimer,
            Sb_DataClockDuty,
            Sb_FirstClk,
            Sb_ShiftClock,
            Sb_ShiftClockPhase,
            ShadowEliminationTime,
            ShadowEliminationTimeTNum,
            ShiftClk_P,
            ShiftClock,
            ShiftClockDuty,
            ShiftClockFreq,
            ShiftClockPhase,
            ShiftClockRatio,
            ShiftClockValid,
            ShiftOccupy,
            ShiftRate,
            ShiftUnitNum,
            SlotsSplitNum,
            StartOpenPoint,
            SubFieldType,
            SubFields,
            Subfield,
            T0H,
            T0H_NameType,
            T1H,
            T1H_NameType,
            Timing,
            TinyAfterglowMoment,
            TinyLineFeedMoment,
            VisualRefreshRate,
            ZeroCodeCycle,
            brightEfficient,
            columnClkFreq,
            div,
            eClkPhase,
            eDClockCapNameType,
            eDataClockFreq,
            eDclkDuty,
            eGclkFreq,
            eGclkOccupy,
            eOccupyNameType,
            ePartNumPerRef,
            ePhaseNameType,
            eRefreshFrequency,
            frame_point,
            gclkFreq,
            iDclkFreq,
            iDclkPhase,
            iGclkFreq,
            iOccupySpace,
            iPartNumPerRef,
            lineMultiple,
            line_sub,
            lines_per_ref,
            m,
            mmDCLKDuty,
            mmDCLKPhase,
            mmDCLKRate,
            n,
            p,
            refreshFreq,
            sbDCLKFrequency,
            sbDClkOccupy,
            sbDclkPhase,
            sbGCLKFrequency,
            sbcap_CtrlEndPoint,
            sbcap_LineBlank,
            sbcap_Ocupy,
            sbcap_PLLFreqDoubling,
            sbcap_Phase,
            sbcap_RowChangePoint,
            sbcap_ShiftClock,
            sbcap_gclkFreq,
            // the decode part's own entry (UC_CapabilityDecode)
            DecodeType,
            // the NT27052 page's (127) key for its brightness-efficiency check; numbered apart
            互锁视频帧率互锁视频帧率 = 0x1B00,
        }

        protected Hashtable _hsTable = null;      //多语言资源的缓存
        protected Hashtable _hsProtocalTable = null;

        //记录检查无效的参数
        private Dictionary<SBCapNameType, KeyValuePair<bool, Control>> _checkedValidParasDict = null;

        private IContainer components = null;

        #region 属性
        /// <summary>
        /// 画面所属的芯片
        /// </summary>
        public ChipType ChipType { get; set; }

        /// <summary>
        /// 器件库版本（派生画面在构造时设置）
        /// </summary>
        public byte ChipLibVersion { get; set; }

        /// <summary>
        /// 是否使用D信号
        /// </summary>
        public bool IsUseDSignal { get; set; }

        /// <summary>
        /// 与服务通讯的代理
        /// </summary>
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy { get; set; }

        /// <summary>
        /// 当前选中的通讯口
        /// </summary>
        public string SelectedPortName { get; set; }
        #endregion 属性

        public UC_Capability_Base()
        {
            InitializeComponent();
        }

        #region 校验控件的有效性
        /// <summary>
        /// 更新某参数的有效性状态，以及改变控件显示颜色
        /// </summary>
        protected virtual void SetParametesValid(SBCapNameType paraName, Control checkCtrl, bool isValid)
        {
            if (_checkedValidParasDict == null)
            {
                _checkedValidParasDict = new Dictionary<SBCapNameType, KeyValuePair<bool, Control>>();
            }
            // The latest check of a parameter replaces its earlier state and control.
            _checkedValidParasDict[paraName] = new KeyValuePair<bool, Control>(isValid, checkCtrl);

            //更改提示的颜色
            checkCtrl.ForeColor = isValid ? Color.Black : Color.Red;

            if (checkCtrl.Parent != null)
            {
                checkCtrl.Parent.Paint -= Parent_Paint;
                checkCtrl.Parent.Paint += Parent_Paint;
                checkCtrl.Parent.Invalidate();
            }
        }

        /// <summary>
        /// 参数是否都有效
        /// </summary>
        protected virtual bool IsAllParasValid()
        {
            if (_checkedValidParasDict == null)
            {
                return true;
            }
            foreach (KeyValuePair<bool, Control> validInfo in _checkedValidParasDict.Values)
            {
                if (!validInfo.Key)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion 校验控件的有效性

        #region Language
        /// <summary>
        /// 切换画面对应的文本资源及子画面对应的语言资源
        /// </summary>
        public virtual bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            MultiLanguageUtils.UpdateLanguage(lanFileName, ParentForm);
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "Form_LEDScreenConfig_String", out _hsTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangFileName, "ProtocolEnum_Interface", out _hsProtocalTable);
            return true;
        }

        /// <summary>
        /// 存入画面及子画面相应的资源信息
        /// </summary>
        public virtual bool UpdateLanguage(Hashtable _ledScreenTable, Hashtable _protocalTable)
        {
            _hsTable = _ledScreenTable;
            _hsProtocalTable = _protocalTable;
            return true;
        }
        #endregion Language

        /// <summary>
        /// 能力集参数变化后刷新显示，由派生的芯片画面实现
        /// </summary>
        public virtual void UpdateCapability()
        {
        }

        /// <summary>
        /// 18bit模式切换后刷新画面上的灰度显示
        /// </summary>
        public virtual void Update18BitUI()
        {
        }

        /// <summary>
        /// 18bit模式开关：页面记下新的开关并刷新参数
        /// </summary>
        public virtual void Update18BitModel(bool isEnable18Bit)
        {
        }

        /// <summary>
        /// 把数值设到NumericUpDown上，超出范围的值取其边界
        /// </summary>
        public void SetNumericUpDownControlValue(Control ctrl, int realValue)
        {
            NumericUpDown numerctrl = ctrl as NumericUpDown;
            if (numerctrl == null)
            {
                return;
            }
            int minValue = (int)numerctrl.Minimum;
            int maxValue = (int)numerctrl.Maximum;
            if (realValue < minValue)
            {
                numerctrl.Value = minValue;
            }
            else if (realValue > maxValue)
            {
                numerctrl.Value = maxValue;
            }
            else
            {
                numerctrl.Value = realValue;
            }
            numerctrl.Text = numerctrl.Value.ToString();
        }

        private void Parent_Paint(object sender, PaintEventArgs e)
        {
            PaintUCBorder();
        }

        private void UC_Capability_Base_Paint(object sender, PaintEventArgs e)
        {
            PaintUCBorder();
        }

        //无效参数的控件外加红色边框
        private void PaintUCBorder()
        {
            if (_checkedValidParasDict == null)
            {
                return;
            }
            foreach (KeyValuePair<bool, Control> validInfo in _checkedValidParasDict.Values)
            {
                Control ctrl = validInfo.Value;
                if (!validInfo.Key && ctrl != null && ctrl.Parent != null)
                {
                    using (Graphics grp = ctrl.Parent.CreateGraphics())
                    using (Pen pen = new Pen(Color.Red, 2))
                    {
                        grp.DrawRectangle(pen, ctrl.Left - 2, ctrl.Top - 2, ctrl.Width + 3, ctrl.Height + 3);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.Name = "UC_Capability_Base";
            this.Paint += new PaintEventHandler(this.UC_Capability_Base_Paint);
            this.ResumeLayout(false);
        }
    }
}
