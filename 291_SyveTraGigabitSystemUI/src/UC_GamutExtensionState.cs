/*
 * Lets the user choose between two correction coefficient sets, the fine-tuning result
 * (BoxData.ReduceCoefResult) and the white-priority result (BoxData.WhiteCoefResult). Each set can
 * optionally be stretched per RGB channel with three scroll bars, and the effect is previewed on
 * the screen. InitializeVisible rebuilds a working dictionary and a slider record for each mode,
 * computes each mode's per-channel extension thresholds, and then runs the radio handler so the
 * slider ranges match the active mode. The radio, checkbox and scroll handlers each end by pushing
 * one of four dictionaries to UpdateCoefficientData: the working copy or the base result of the
 * active mode. NextStep stores the chosen dictionary, a mode flag and the derived gamuts in
 * BoxData; PreviousStep hands the fine-tuning coefficients back to the fine-tuning state.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Nova.Correct.ColorGamutInfo;
using CoefficientAdjustment.CommonData;
using CoefficientAdjustment;
using ColorGamut = CoefficientAdjustment.CommonData.ColorGamut;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 色域扩展显示控件
    /// </summary>
    public partial class UC_GamutExtensionState : UC_BoxState
    {
        // 屏起始坐标
        private Point _StartPoint;
        // 屏尺寸
        private Size _size;
        // 选中区域信息
        private List<ScanBoardSelectedAreaInfo> _listAreaInfo;
        // 微调扩展范围阈值
        private RGBThreshold _miccoefThreshold;
        // 白色扩展范围阈值
        private RGBThreshold _whiteThreshold;
        // 微调扩展修正系数（为了实现不存修改数据的扩展操作）
        private Dictionary<int, Coefficient> _micoefextendCoef;
        // 白色扩展修正系数（为了实现不存修改数据的扩展操作）
        private Dictionary<int, Coefficient> _whiteextendCoef;
        // 微调扩展条数值记录
        private Dictionary<string, int> _micoHsValue;
        // 白色扩展条数值记录
        private Dictionary<string, int> _whiteHsValue;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_GamutExtensionState()
        {
            // The designer controls must exist before the lines below touch the batch control and
            // the color display.
            InitializeComponent();

            //隐藏批次选择框
            this.uC_BatchUserControl_Example.IsVisibleUC_BatchUserControl(false);

            // This subscription is made once per instance, while DisplayColorEvent is attached in
            // InitializeVisible and removed in NextStep and PreviousStep.
            uC_AllScreenAutoColorDisplay_Example.BrightChangeEvent += new UC_AllScreenAutoColorDisplay.BrightChangeEventHandler(uC_AllScreenAutoColorDisplay_Example_BrightChangeEvent);
        }

        #region AllScreenAutoColorDisplay

        /// <summary>
        /// 显示颜色（亮度）
        /// </summary>
        /// <param name="color"></param>
        private void uC_AllScreenAutoColorDisplay_Example_DisplayColorEvent(Color color)
        {
            // Paints the color over every selected area gathered by InitializeArea, using the
            // start point and size taken from the last batch key it enumerated.
            DisplayScreen(true, color, _listAreaInfo, _StartPoint, _size);
        }

        private void uC_AllScreenAutoColorDisplay_Example_BrightChangeEvent(int brightValue)
        {
            // InitializeVisible reads BoxData.BrightPercent back as the display's initial
            // brightness, so the value survives re-entering this step.
            BoxData.BrightPercent = brightValue;
        }

        #endregion

        #region EventProcess

        /// <summary>
        /// 处理更改修正系数的方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button losing its check and for the one gaining
            // it; only the newly checked one continues, so the work runs once per switch.
            if (!(sender as RadioButton).Checked)
            {
                return;
            }

            // Auto-cycling is paused while the screen is blanked and the sliders are reloaded,
            // then resumed at the end of the handler.
            uC_AllScreenAutoColorDisplay_Example.AutoChange = false;

            // 变成黑色
            DisplayScreen(true, Color.Black, _listAreaInfo, _StartPoint, _size);

            #region 变换扩展的色域

            // The mode is chosen by the control's Name string, so renaming either radio button in
            // the designer would make this switch do nothing.
            if ((sender as RadioButton).Name == "radioButton_microCoef")//当前微调效果
            {
                // Each mode keeps its own thresholds and slider positions, so switching modes
                // restores that mode's last settings instead of carrying over the other mode's
                // values.
                SetHscrollBarValue(_miccoefThreshold, _micoHsValue);
            }
            else if ((sender as RadioButton).Name == "radioButton_whitePriority")//白色优先效果
            {
                SetHscrollBarValue(_whiteThreshold, _whiteHsValue);
            }

            #endregion

            // 最后是否扩展
            this.IsExtandUpdateCoef(checkBox_IsExtand.Checked);

            uC_AllScreenAutoColorDisplay_Example.AutoChange = true;
        }

        /// <summary>
        /// 滚动条的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_Exten_Scroll(object sender, ScrollEventArgs e)
        {
            // Auto-cycling is switched off here and not switched back on in this handler, so the
            // display keeps showing the channel color chosen below.
            uC_AllScreenAutoColorDisplay_Example.AutoChange = false;
            // Starts at the type's default value; a sender whose Name matches no case leaves it
            // there.
            RGBComponent channel = new RGBComponent();


            // The value label updates on every scroll event so the number follows the drag, but
            // the coefficients are recomputed only at EndScroll.
            switch ((sender as HScrollBar).Name)
            {
                case "hScrollBar_RedExten":
                    label_RedExtenValue.Text = e.NewValue.ToString();
                    channel = RGBComponent.red;
                    break;
                case "hScrollBar_GreenExten":
                    label_GreenExtenValue.Text = e.NewValue.ToString();
                    channel = RGBComponent.green;
                    break;
                case "hScrollBar_BlueExten":
                    label_BlueExtenValue.Text = e.NewValue.ToString();
                    channel = RGBComponent.blue;
                    break;
                default:
                    break;
            }

            // Dragging a bar from 0 to 500 raises many Scroll events but only one EndScroll, so
            // recording, recalculation, upload and redraw happen once per gesture.
            if (e.Type == ScrollEventType.EndScroll)
            {
                #region 记录已设置的值

                // The value is keyed by the scroll bar's Name, which must match the keys seeded in
                // InitializeVisible and read back in SetHscrollBarValue.
                if (this.radioButton_microCoef.Checked)
                {
                    _micoHsValue[(sender as HScrollBar).Name] = e.NewValue;
                }
                else
                {
                    _whiteHsValue[(sender as HScrollBar).Name] = e.NewValue;
                }

                #endregion

                #region 扩展并更新

                // 微调效果
                if (this.radioButton_microCoef.Checked)
                {
                    // The unextended fine-tuning result is passed as the source and the working
                    // dictionary by ref, so the call may replace or change _micoefextendCoef
                    // before it is uploaded.
                    AdjustCoefficient.ManualAdjustExtendCoefficient(channel, e.NewValue, _miccoefThreshold, BoxData.ReduceCoefResult, ref _micoefextendCoef);

                    // No checkbox test is needed here because the scroll bars sit inside
                    // groupBox_Extand, which is disabled whenever extension is unchecked.
                    UpdateCoefficientData(BoxData.ListSelectAreaInfo, _micoefextendCoef);
                }
                else	// 白色优先效果
                {
                    AdjustCoefficient.ManualAdjustExtendCoefficient(channel, e.NewValue, _whiteThreshold, BoxData.WhiteCoefResult, ref _whiteextendCoef);

                    UpdateCoefficientData(BoxData.ListSelectAreaInfo, _whiteextendCoef);
                }


                #endregion

                // The pure color of the channel just edited is shown so its change can be judged
                // on the screen.
                switch (channel)
                {
                    case RGBComponent.red:
                        uC_AllScreenAutoColorDisplay_Example_DisplayColorEvent(Color.Red);
                        break;
                    case RGBComponent.green:
                        uC_AllScreenAutoColorDisplay_Example_DisplayColorEvent(Color.Green);
                        break;
                    case RGBComponent.blue:
                        uC_AllScreenAutoColorDisplay_Example_DisplayColorEvent(Color.Blue);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 处理是否扩展的方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_IsExtand_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling groupBox_Extand blocks slider edits, while the working dictionaries and
            // slider records keep their values for when extension is switched back on.
            if (checkBox_IsExtand.Checked)
            {
                groupBox_Extand.Enabled = true;

                this.IsExtandUpdateCoef(true);
            }
            else
            {
                groupBox_Extand.Enabled = false;

                this.IsExtandUpdateCoef(false);
            }
        }

        /// <summary>
        /// 是否扩展并更新坐标
        /// </summary>
        /// <param name="isExtandSelected"></param>
        private void IsExtandUpdateCoef(bool isExtandSelected)
        {
            // Uploads the working dictionary of the active mode when extension is on, and the
            // mode's base result when it is off; both the checkbox and the radio switch route
            // through here.
            if (radioButton_microCoef.Checked)
            {
                // 微调效果
                if (isExtandSelected)
                {
                    UpdateCoefficientData(BoxData.ListSelectAreaInfo, _micoefextendCoef);
                }
                else
                {
                    UpdateCoefficientData(BoxData.ListSelectAreaInfo, BoxData.ReduceCoefResult);
                }
            }
            else
            {
                // 白色优先
                if (isExtandSelected)
                {
                    UpdateCoefficientData(BoxData.ListSelectAreaInfo, _whiteextendCoef);
                }
                else
                {
                    UpdateCoefficientData(BoxData.ListSelectAreaInfo, BoxData.WhiteCoefResult);
                }
            }
        }

        #endregion

        #region  IControlState接口实现

        /// <summary>
        /// 当面板是此状态显示时的初始化操作
        /// </summary>
        public override void InitializeVisible()
        {
            Name = "UC_GamutExtensionState";
            Dock = DockStyle.Fill;

            // The initial brightness is set from BoxData before the display timer starts at the
            // end of this method.
            this.uC_AllScreenAutoColorDisplay_Example.BrightInitializeValue = BoxData.BrightPercent;
            // Attached on every entry to this state and detached in NextStep and PreviousStep, so
            // re-entering does not stack handlers as long as one of those runs first.
            uC_AllScreenAutoColorDisplay_Example.DisplayColorEvent += new UC_AllScreenAutoColorDisplay.DisplayColorEventHandler(uC_AllScreenAutoColorDisplay_Example_DisplayColorEvent);

            // Every registered control is shown except the listed keys. The comparison is exact
            // and case-sensitive, and the keys mix the uc_ and UC_ prefixes.
            foreach (KeyValuePair<string, Control> pair in BoxData.ListControls)
            {
                if (pair.Key == "uc_BatchState"
                    || pair.Key == "crystalButton_AllBatchComplete"
                    || pair.Key == "uc_UpdateScreenEffectState"
                    || pair.Key == "uc_SelectedGunState"
                    || pair.Key == "uc_SelectTargetBatchState"
                    || pair.Key == "crystalButton_Back"
                    || pair.Key == "uc_ColorFinetuningState"
                    || pair.Key == "UC_ColorFinetuningWhiteState"
                    || pair.Key == "UC_ColorDeviationDisplayState"
                    || pair.Key == "UC_BatchFineTuningCompleteState" )
                {
                    ///批次参数列表，上下步按钮均不显示
                    pair.Value.Visible = false;
                }
                else
                {
                    pair.Value.Visible = true;
                }
            }


            // Must run before any DisplayScreen call, because it fills _listAreaInfo, _StartPoint
            // and _size.
            this.InitializeArea();

            #region 初始化各个色域并设置滚动条

            // A new dictionary is built on each entry, so any extension edits from an earlier
            // visit are discarded and replacing entries here leaves BoxData.ReduceCoefResult's
            // dictionary unchanged.
            _micoefextendCoef = new Dictionary<int, Coefficient>();
            foreach (KeyValuePair<int, Coefficient> pair in BoxData.ReduceCoefResult)
            {
                _micoefextendCoef.Add(pair.Key, pair.Value);
            }

            // 白色优先效果修正系数
            _whiteextendCoef = new Dictionary<int, Coefficient>();
            foreach (KeyValuePair<int, Coefficient> pair in BoxData.WhiteCoefResult)
            {
                _whiteextendCoef.Add(pair.Key, pair.Value);
            }

            // Both modes start with every channel at 0. The keys must equal the scroll bar Names
            // because the scroll handler writes by sender Name.
            _micoHsValue = new Dictionary<string, int>();
            _micoHsValue.Add("hScrollBar_RedExten", 0);
            _micoHsValue.Add("hScrollBar_GreenExten", 0);
            _micoHsValue.Add("hScrollBar_BlueExten", 0);

            _whiteHsValue = new Dictionary<string, int>();
            _whiteHsValue.Add("hScrollBar_RedExten", 0);
            _whiteHsValue.Add("hScrollBar_GreenExten", 0);
            _whiteHsValue.Add("hScrollBar_BlueExten", 0);

            #endregion

            // 默认不可操作扩展效果
            groupBox_Extand.Enabled = false;

            //扩展设定范围检测
            if (BoxData.CurrentNoChangeTarget <= 0)
            {
                // Extension can be switched on only when CurrentNoChangeTarget is zero or
                // negative; NextStep tests the same condition before clearing IsCorrectExtend.
                checkBox_IsExtand.Enabled = true;
            }
            else 
            {
                checkBox_IsExtand.Enabled = false;
            }

            // Starts the color display's timer; HideScreen stops it again when leaving the step.
            uC_AllScreenAutoColorDisplay_Example.TimerEnabled = true;



            this.StateControlAdd("UC_GamutExtensionState");

            // 先用微调系数转化一次来实现扩展色域的转化
            this.CoefficientToExtendColorGamut();
            // CheckedChanged is raised only when the value actually changes, so if this button is
            // already checked the handler is called directly to reset the sliders.
            if (radioButton_microCoef.Checked)
            {
                // The thresholds computed just above must already be set, because the handler
                // copies them into the scroll bar ranges.
                radioButton_CheckedChanged(radioButton_microCoef, EventArgs.Empty);
            }
            else
            {
                // Setting Checked raises CheckedChanged, which runs the same handler through the
                // normal event path.
                radioButton_microCoef.Checked = true;
            }
        }

        /// <summary>
        /// 当前界面下一步
        /// </summary>
        public override void NextStep()
        {
            // The display is stopped and the color handler detached before the coefficients are
            // chosen, so no redraw runs against the panel being left.
            this.HideScreen();
            uC_AllScreenAutoColorDisplay_Example.DisplayColorEvent -= new UC_AllScreenAutoColorDisplay.DisplayColorEventHandler(uC_AllScreenAutoColorDisplay_Example_DisplayColorEvent);

            #region 挑选修正系数

            // 获得的最终修正色域
            if (this.radioButton_microCoef.Checked)
            {
                // 微调效果
                if (checkBox_IsExtand.Checked)
                {
                    // The working dictionary reference itself becomes ExtendCoefResult. The next
                    // InitializeVisible builds new dictionaries, so that later visit does not
                    // touch this one.
                    BoxData.ExtendCoefResult = this._micoefextendCoef;
                }
                else
                {
                    BoxData.ExtendCoefResult = BoxData.ReduceCoefResult;
                }
                // IsExtendCG records the mode: 0 for fine-tuning and 1 for white priority; it is
                // turned back into a bool below for the gamut calculation.
                BoxData.IsExtendCG = 0;
            }
            else if (this.radioButton_whitePriority.Checked)
            {
                // 白色优先
                if (checkBox_IsExtand.Checked)
                {
                    BoxData.ExtendCoefResult = this._whiteextendCoef;
                }
                else
                {
                    BoxData.ExtendCoefResult = BoxData.WhiteCoefResult;
                }
                // 设置为白色优先
                BoxData.IsExtendCG = 1;
            }

            #endregion

            #region 色域转换

            // If neither radio button was checked, this uses the IsExtendCG and ExtendCoefResult
            // left from an earlier run.
            bool isMicroMethod = BoxData.IsExtendCG == 0 ? true : false;
            ColorGamut extendCG;
            Dictionary<int, ColorGamut> correctCG;
            // Derives a per-key correction gamut and a single extended target gamut from the
            // chosen coefficients, and both are stored in BoxData for the later steps.
            AdjustCoefficient.CalculateCorrectAndTargetColorGamut(isMicroMethod,BoxData.ExtendCoefResult,out correctCG,out extendCG);
            BoxData.ExtendCG = extendCG;
            BoxData.CorrectCG = correctCG;

            #endregion


            #region 不进行色域扩展 清除上次色域扩展 是为了让 微调接下来的修正可以再进行一次模型的修正
            // Clearing IsCorrectExtend is tied to the same CurrentNoChangeTarget test that enabled
            // the extension checkbox.
            if (BoxData.CurrentNoChangeTarget <= 0)
            {
                BoxData.IsCorrectExtend = false;

            }



            #endregion

            // 进入完成显示界面
            UC_FinashState ucFState = new UC_FinashState();
            // Shows the finish state through the base class's state transition.
            this.InitializeVisibleProcess(ucFState);

        }

        /// <summary>
        /// 当前界面上一步
        /// </summary>
        public override void PreviousStep()
        {
            // The screen is hidden and the handler detached even when no fine-tuning state is
            // registered, in which case no state change follows.
            this.HideScreen();
            uC_AllScreenAutoColorDisplay_Example.DisplayColorEvent -= new UC_AllScreenAutoColorDisplay.DisplayColorEventHandler(uC_AllScreenAutoColorDisplay_Example_DisplayColorEvent);

            // 直接返回上一个界面 实现复制批次系数
            if (BoxData.ListControls.ContainsKey("uc_ColorFinetuningState"))
            {
                // SetState comes first so that StateManager.Current is the fine-tuning state when
                // its BoxData receives this step's ReduceCoefResult and ReduceCoefWhite on the
                // next lines.
                StateManager.SetState((BoxData.ListControls["uc_ColorFinetuningState"] as UC_ColorFinetuningState));
                StateManager.Current.BoxData.ReduceCoefResult = this.BoxData.ReduceCoefResult;
                StateManager.Current.BoxData.ReduceCoefWhite = this.BoxData.ReduceCoefWhite;
                (BoxData.ListControls["uc_ColorFinetuningState"] as UC_ColorFinetuningState).InitializeVisibleFinish();
                ///复制的数据都在StateManager.Current.BoxData下
            }
        }

        /// <summary>
        /// 控制状态的切换
        /// </summary>
        public override void ControlState()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        protected override void HideScreen()
        {
            base.HideScreen();

            // After the base class hides the screen, the display's timer and auto-cycling are both
            // stopped.
            uC_AllScreenAutoColorDisplay_Example.TimerEnabled = false;
            uC_AllScreenAutoColorDisplay_Example.AutoChange = false;
        }

        protected override void UpdateLanguageOverride()
        {
            // Title and remark are looked up by message key, with the Chinese text used as the
            // fallback.
            this.Label_TitleText = this.GetCustomMessage("GamutExtensionTitle", "最佳方案选择");
            this.Label_Remark = this.GetCustomMessage("GamutExtensionRemark", "用户根据选择不同方案查看各自效果，并选择到最优效果继续");
        }

        #endregion

        #region Common

        /// <summary>
        /// 从修正系数到扩展色域
        /// </summary>
        private void CoefficientToExtendColorGamut()
        {

            // 微调要使用微调方法来计算
            CAType isThreshold;
            // A GunType of "NoGun" passes false as the first argument and any other type passes
            // true. The second argument is true for the fine-tuning thresholds and false for white
            // priority, and the result is written to the field through ref.
            if (BoxData.GunData.GunType == "NoGun")
            {
                isThreshold = AdjustCoefficient.CalculateExtendThreshold(false, true, BoxData.MeasureCG, BoxData.OriginalCoef, BoxData.ReduceCoefResult, ref _miccoefThreshold);
            }
            else
            {

                isThreshold = AdjustCoefficient.CalculateExtendThreshold(true, true, BoxData.MeasureCG, BoxData.OriginalCoef, BoxData.ReduceCoefResult, ref _miccoefThreshold);
            }
            // On failure a warning is shown and the method returns, so a fine-tuning error also
            // skips the white-priority threshold and _whiteThreshold keeps its earlier value.
            if (!this.CATypeErrorProcess(isThreshold))
            {
                this.ShowCustomMessageBox(this.Parent.Parent as Form, this.GetCustomMessage("GamutExtensionMicError", "获取微调扩展范围出错!"), "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                return;
            }

            // 白色优先要使用白色优先方法来计算扩展范围
            if (BoxData.GunData.GunType == "NoGun")
            {
                isThreshold = AdjustCoefficient.CalculateExtendThreshold(false, false, BoxData.MeasureCG, BoxData.OriginalCoef, BoxData.WhiteCoefResult, ref _whiteThreshold);
            }
            else
            {

                isThreshold = AdjustCoefficient.CalculateExtendThreshold(true, false, BoxData.MeasureCG, BoxData.OriginalCoef, BoxData.WhiteCoefResult, ref _whiteThreshold);
            }
            // The white-priority thresholds are checked separately, and a failure here leaves the
            // fine-tuning thresholds already computed.
            if (!this.CATypeErrorProcess(isThreshold))
            {
                this.ShowCustomMessageBox(this.Parent.Parent as Form, this.GetCustomMessage("GamutExtensionWhiteError", "获取白色优先扩展范围出错!"), "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                return;
            }
        }


        #endregion

        #region Other
        private void InitializeArea()
        {
            // Areas from all batch keys are concatenated, while _StartPoint and _size are
            // overwritten per key, so with keys 1 and 2 the values of key 2 remain. An empty
            // ListSelectAreaInfo leaves both at their earlier values.
            _listAreaInfo = new List<ScanBoardSelectedAreaInfo>();

            foreach (KeyValuePair<int, List<ScanBoardSelectedAreaInfo>> pair in BoxData.ListSelectAreaInfo)
            {
                //区域偏移量
                _StartPoint = BoxData.BatchSData[pair.Key].AllScreenStartPoint;

                //区域尺寸
                _size = BoxData.BatchSData[pair.Key].AllScreenSize;


                _listAreaInfo.AddRange(pair.Value);
            }
        }

        #endregion

        #region 扩展设定

        /// <summary>
        /// 设置滚动条的值
        /// </summary>
        /// <param name="rgbThreshold"></param>
        /// <param name="hsValues"></param>
        private void SetHscrollBarValue(RGBThreshold rgbThreshold, Dictionary<string, int> hsValues)
        {
            // Ranges are set before Values because a scroll bar Value must lie within Minimum and
            // Maximum. LargeChange is 1 in the designer, so the user can drag all the way to
            // Maximum, replacing the designer default of 2047.
            hScrollBar_RedExten.Minimum = rgbThreshold.minR;
            hScrollBar_RedExten.Maximum = rgbThreshold.maxR;

            hScrollBar_GreenExten.Minimum = rgbThreshold.minG;
            hScrollBar_GreenExten.Maximum = rgbThreshold.maxG;

            hScrollBar_BlueExten.Minimum = rgbThreshold.minB;
            hScrollBar_BlueExten.Maximum = rgbThreshold.maxB;

            // Positions come from the mode's slider record, keyed by scroll bar Name, and each
            // label is refreshed to match its bar.
            hScrollBar_RedExten.Value = hsValues["hScrollBar_RedExten"];
            label_RedExtenValue.Text = hScrollBar_RedExten.Value.ToString();

            hScrollBar_GreenExten.Value = hsValues["hScrollBar_GreenExten"];
            label_GreenExtenValue.Text = hScrollBar_GreenExten.Value.ToString();

            hScrollBar_BlueExten.Value = hsValues["hScrollBar_BlueExten"];
            label_BlueExtenValue.Text = hScrollBar_BlueExten.Value.ToString();
        }
        #endregion

#region 设计器配置代码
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
            // Disposes the designer's component container, then lets the base class release its
            // own resources.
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.uC_AllScreenAutoColorDisplay_Example = new SyveTra.GigabitSystem.UI.UC_AllScreenAutoColorDisplay();
            this.groupBox_CGDisplayEffect = new System.Windows.Forms.GroupBox();
            this.checkBox_IsExtand = new System.Windows.Forms.CheckBox();
            this.groupBox_Extand = new System.Windows.Forms.GroupBox();
            this.label_BlueExtenValue = new System.Windows.Forms.Label();
            this.label_GreenExtenValue = new System.Windows.Forms.Label();
            this.label_RedExtenValue = new System.Windows.Forms.Label();
            this.hScrollBar_BlueExten = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GreenExten = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RedExten = new System.Windows.Forms.HScrollBar();
            this.label_BlueExten = new System.Windows.Forms.Label();
            this.label_GreenExten = new System.Windows.Forms.Label();
            this.label_RedExten = new System.Windows.Forms.Label();
            this.label_ExtendCGRemark = new System.Windows.Forms.Label();
            this.label_GamutTitle = new System.Windows.Forms.Label();
            this.radioButton_whitePriority = new System.Windows.Forms.RadioButton();
            this.radioButton_microCoef = new System.Windows.Forms.RadioButton();
            this.panel_UcBatchUserControl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_CGDisplayEffect.SuspendLayout();
            this.groupBox_Extand.SuspendLayout();
            this.SuspendLayout();
            // 
            // uC_BatchUserControl_Example
            // 
            this.uC_BatchUserControl_Example.Size = new System.Drawing.Size(0, 375);
            // 
            // panel_UcBatchUserControl
            // 
            this.panel_UcBatchUserControl.Size = new System.Drawing.Size(0, 375);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uC_AllScreenAutoColorDisplay_Example);
            this.panel1.Controls.Add(this.groupBox_CGDisplayEffect);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(597, 375);
            this.panel1.TabIndex = 2;
            // 
            // uC_AllScreenAutoColorDisplay_Example
            // 
            this.uC_AllScreenAutoColorDisplay_Example.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.uC_AllScreenAutoColorDisplay_Example.AutoChange = true;
            this.uC_AllScreenAutoColorDisplay_Example.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_AllScreenAutoColorDisplay_Example.DisplayText = "观看色度计调节效果";
            this.uC_AllScreenAutoColorDisplay_Example.Location = new System.Drawing.Point(9, 199);
            this.uC_AllScreenAutoColorDisplay_Example.Name = "uC_AllScreenAutoColorDisplay_Example";
            this.uC_AllScreenAutoColorDisplay_Example.Size = new System.Drawing.Size(578, 166);
            this.uC_AllScreenAutoColorDisplay_Example.TabIndex = 1;
            this.uC_AllScreenAutoColorDisplay_Example.TimerEnabled = false;
            // 
            // groupBox_CGDisplayEffect
            // 
            this.groupBox_CGDisplayEffect.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_CGDisplayEffect.Controls.Add(this.checkBox_IsExtand);
            this.groupBox_CGDisplayEffect.Controls.Add(this.groupBox_Extand);
            this.groupBox_CGDisplayEffect.Controls.Add(this.label_ExtendCGRemark);
            this.groupBox_CGDisplayEffect.Controls.Add(this.label_GamutTitle);
            this.groupBox_CGDisplayEffect.Controls.Add(this.radioButton_whitePriority);
            this.groupBox_CGDisplayEffect.Controls.Add(this.radioButton_microCoef);
            this.groupBox_CGDisplayEffect.Location = new System.Drawing.Point(9, -2);
            this.groupBox_CGDisplayEffect.Name = "groupBox_CGDisplayEffect";
            this.groupBox_CGDisplayEffect.Size = new System.Drawing.Size(578, 200);
            this.groupBox_CGDisplayEffect.TabIndex = 0;
            this.groupBox_CGDisplayEffect.TabStop = false;
            // 
            // checkBox_IsExtand
            // 
            this.checkBox_IsExtand.AutoSize = true;
            this.checkBox_IsExtand.Location = new System.Drawing.Point(18, 67);
            this.checkBox_IsExtand.Name = "checkBox_IsExtand";
            this.checkBox_IsExtand.Size = new System.Drawing.Size(96, 16);
            this.checkBox_IsExtand.TabIndex = 4;
            this.checkBox_IsExtand.Text = "操作扩展效果";
            this.checkBox_IsExtand.UseVisualStyleBackColor = true;
            this.checkBox_IsExtand.CheckedChanged += new System.EventHandler(this.checkBox_IsExtand_CheckedChanged);
            // 
            // groupBox_Extand
            // 
            this.groupBox_Extand.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_Extand.Controls.Add(this.label_BlueExtenValue);
            this.groupBox_Extand.Controls.Add(this.label_GreenExtenValue);
            this.groupBox_Extand.Controls.Add(this.label_RedExtenValue);
            this.groupBox_Extand.Controls.Add(this.hScrollBar_BlueExten);
            this.groupBox_Extand.Controls.Add(this.hScrollBar_GreenExten);
            this.groupBox_Extand.Controls.Add(this.hScrollBar_RedExten);
            this.groupBox_Extand.Controls.Add(this.label_BlueExten);
            this.groupBox_Extand.Controls.Add(this.label_GreenExten);
            this.groupBox_Extand.Controls.Add(this.label_RedExten);
            this.groupBox_Extand.Location = new System.Drawing.Point(6, 87);
            this.groupBox_Extand.Name = "groupBox_Extand";
            this.groupBox_Extand.Size = new System.Drawing.Size(562, 108);
            this.groupBox_Extand.TabIndex = 3;
            this.groupBox_Extand.TabStop = false;
            this.groupBox_Extand.Text = "扩展操作";
            // 
            // label_BlueExtenValue
            // 
            this.label_BlueExtenValue.AutoSize = true;
            this.label_BlueExtenValue.ForeColor = System.Drawing.Color.Black;
            this.label_BlueExtenValue.Location = new System.Drawing.Point(533, 82);
            this.label_BlueExtenValue.Name = "label_BlueExtenValue";
            this.label_BlueExtenValue.Size = new System.Drawing.Size(11, 12);
            this.label_BlueExtenValue.TabIndex = 40;
            this.label_BlueExtenValue.Text = "0";
            // 
            // label_GreenExtenValue
            // 
            this.label_GreenExtenValue.AutoSize = true;
            this.label_GreenExtenValue.ForeColor = System.Drawing.Color.Black;
            this.label_GreenExtenValue.Location = new System.Drawing.Point(532, 51);
            this.label_GreenExtenValue.Name = "label_GreenExtenValue";
            this.label_GreenExtenValue.Size = new System.Drawing.Size(11, 12);
            this.label_GreenExtenValue.TabIndex = 41;
            this.label_GreenExtenValue.Text = "0";
            // 
            // label_RedExtenValue
            // 
            this.label_RedExtenValue.AutoSize = true;
            this.label_RedExtenValue.ForeColor = System.Drawing.Color.Black;
            this.label_RedExtenValue.Location = new System.Drawing.Point(532, 22);
            this.label_RedExtenValue.Name = "label_RedExtenValue";
            this.label_RedExtenValue.Size = new System.Drawing.Size(11, 12);
            this.label_RedExtenValue.TabIndex = 42;
            this.label_RedExtenValue.Text = "0";
            // 
            // hScrollBar_BlueExten
            // 
            this.hScrollBar_BlueExten.LargeChange = 1;
            this.hScrollBar_BlueExten.Location = new System.Drawing.Point(77, 78);
            this.hScrollBar_BlueExten.Maximum = 2047;
            this.hScrollBar_BlueExten.Name = "hScrollBar_BlueExten";
            this.hScrollBar_BlueExten.Size = new System.Drawing.Size(451, 22);
            this.hScrollBar_BlueExten.TabIndex = 35;
            this.hScrollBar_BlueExten.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Exten_Scroll);
            // 
            // hScrollBar_GreenExten
            // 
            this.hScrollBar_GreenExten.LargeChange = 1;
            this.hScrollBar_GreenExten.Location = new System.Drawing.Point(76, 47);
            this.hScrollBar_GreenExten.Maximum = 2047;
            this.hScrollBar_GreenExten.Name = "hScrollBar_GreenExten";
            this.hScrollBar_GreenExten.Size = new System.Drawing.Size(451, 22);
            this.hScrollBar_GreenExten.TabIndex = 36;
            this.hScrollBar_GreenExten.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Exten_Scroll);
            // 
            // hScrollBar_RedExten
            // 
            this.hScrollBar_RedExten.LargeChange = 1;
            this.hScrollBar_RedExten.Location = new System.Drawing.Point(76, 17);
            this.hScrollBar_RedExten.Maximum = 2047;
            this.hScrollBar_RedExten.Name = "hScrollBar_RedExten";
            this.hScrollBar_RedExten.Size = new System.Drawing.Size(452, 22);
            this.hScrollBar_RedExten.TabIndex = 34;
            this.hScrollBar_RedExten.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Exten_Scroll);
            // 
            // label_BlueExten
            // 
            this.label_BlueExten.AutoEllipsis = true;
            this.label_BlueExten.BackColor = System.Drawing.Color.Blue;
            this.label_BlueExten.ForeColor = System.Drawing.Color.White;
            this.label_BlueExten.Location = new System.Drawing.Point(24, 79);
            this.label_BlueExten.Name = "label_BlueExten";
            this.label_BlueExten.Size = new System.Drawing.Size(50, 20);
            this.label_BlueExten.TabIndex = 38;
            this.label_BlueExten.Text = "蓝：";
            this.label_BlueExten.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GreenExten
            // 
            this.label_GreenExten.AutoEllipsis = true;
            this.label_GreenExten.BackColor = System.Drawing.Color.Green;
            this.label_GreenExten.ForeColor = System.Drawing.Color.White;
            this.label_GreenExten.Location = new System.Drawing.Point(23, 48);
            this.label_GreenExten.Name = "label_GreenExten";
            this.label_GreenExten.Size = new System.Drawing.Size(50, 20);
            this.label_GreenExten.TabIndex = 37;
            this.label_GreenExten.Text = "绿：";
            this.label_GreenExten.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RedExten
            // 
            this.label_RedExten.AutoEllipsis = true;
            this.label_RedExten.BackColor = System.Drawing.Color.Red;
            this.label_RedExten.ForeColor = System.Drawing.Color.White;
            this.label_RedExten.Location = new System.Drawing.Point(23, 19);
            this.label_RedExten.Name = "label_RedExten";
            this.label_RedExten.Size = new System.Drawing.Size(50, 20);
            this.label_RedExten.TabIndex = 39;
            this.label_RedExten.Text = "红：";
            this.label_RedExten.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_ExtendCGRemark
            // 
            this.label_ExtendCGRemark.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.label_ExtendCGRemark.AutoEllipsis = true;
            this.label_ExtendCGRemark.Enabled = false;
            this.label_ExtendCGRemark.Location = new System.Drawing.Point(228, 56);
            this.label_ExtendCGRemark.Name = "label_ExtendCGRemark";
            this.label_ExtendCGRemark.Size = new System.Drawing.Size(340, 35);
            this.label_ExtendCGRemark.TabIndex = 2;
            this.label_ExtendCGRemark.Text = "扩展操作可增强颜色鲜艳度，随着变大，可能会加大批次间的差异";
            this.label_ExtendCGRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GamutTitle
            // 
            this.label_GamutTitle.AutoEllipsis = true;
            this.label_GamutTitle.Location = new System.Drawing.Point(16, 11);
            this.label_GamutTitle.Name = "label_GamutTitle";
            this.label_GamutTitle.Size = new System.Drawing.Size(530, 23);
            this.label_GamutTitle.TabIndex = 1;
            this.label_GamutTitle.Text = "调节已完成，请根据图像，选择较好的效果";
            this.label_GamutTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioButton_whitePriority
            // 
            this.radioButton_whitePriority.AutoSize = true;
            this.radioButton_whitePriority.Location = new System.Drawing.Point(318, 34);
            this.radioButton_whitePriority.Name = "radioButton_whitePriority";
            this.radioButton_whitePriority.Size = new System.Drawing.Size(95, 16);
            this.radioButton_whitePriority.TabIndex = 0;
            this.radioButton_whitePriority.TabStop = true;
            this.radioButton_whitePriority.Text = "白色优先效果";
            this.radioButton_whitePriority.UseVisualStyleBackColor = true;
            this.radioButton_whitePriority.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_microCoef
            // 
            this.radioButton_microCoef.AutoSize = true;
            this.radioButton_microCoef.Location = new System.Drawing.Point(18, 37);
            this.radioButton_microCoef.Name = "radioButton_microCoef";
            this.radioButton_microCoef.Size = new System.Drawing.Size(95, 16);
            this.radioButton_microCoef.TabIndex = 0;
            this.radioButton_microCoef.TabStop = true;
            this.radioButton_microCoef.Text = "当前微调效果";
            this.radioButton_microCoef.UseVisualStyleBackColor = true;
            this.radioButton_microCoef.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // UC_GamutExtensionState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UC_GamutExtensionState";
            this.Size = new System.Drawing.Size(597, 375);
            this.Controls.SetChildIndex(this.panel_UcBatchUserControl, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel_UcBatchUserControl.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox_CGDisplayEffect.ResumeLayout(false);
            this.groupBox_CGDisplayEffect.PerformLayout();
            this.groupBox_Extand.ResumeLayout(false);
            this.groupBox_Extand.PerformLayout();
            this.ResumeLayout(false);

        }
#endregion

#region UI定义

        /// <summary>
        /// The scroll bar and radio button field names equal their Name properties, which the
        /// handlers compare as strings and use as dictionary keys.
        /// </summary>
        private Panel panel1;
        private GroupBox groupBox_CGDisplayEffect;
        private RadioButton radioButton_microCoef;
        private UC_AllScreenAutoColorDisplay uC_AllScreenAutoColorDisplay_Example;
        private Label label_GamutTitle;
        private RadioButton radioButton_whitePriority;
        private Label label_ExtendCGRemark;
        private GroupBox groupBox_Extand;
        private Label label_BlueExtenValue;
        private Label label_GreenExtenValue;
        private Label label_RedExtenValue;
        private HScrollBar hScrollBar_BlueExten;
        private HScrollBar hScrollBar_GreenExten;
        private HScrollBar hScrollBar_RedExten;
        private Label label_BlueExten;
        private Label label_GreenExten;
        private Label label_RedExten;
        private CheckBox checkBox_IsExtand;
#endregion

    }

}
