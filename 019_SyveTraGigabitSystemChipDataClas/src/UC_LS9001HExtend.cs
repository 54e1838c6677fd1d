/*
 * Edits a chip property object through a two-tab WinForms control and broadcasts the result to
 * scan boards. The ScanBdProp setter copies the incoming chip property into the long-lived
 * extendProperty instance. On Load, InitilizeUI copies that instance into the controls while
 * _isChangeValue is true, so handlers skip their writes during the fill. After that, each handler
 * pushes the edited value straight into extendProperty through an Update/Set method. ApplyData
 * writes the working copy back into the scan board property. The Send button runs SendData on a
 * thread-pool thread, and OnWriteCompleteRequest reports the outcome on the UI thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using Nova.Control;
using Nova.Message.Common;
using Nova.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{  
    public partial class UC_LS9001HExtend : UC_ChipExtendBase
    {
        #region 成员变量

        /// <summary>
        /// Three display strings for comboBox_DryJoint; InitilizeUI rebuilds the combo from them,
        /// and the selected position is what gets stored as DryJointLevel.
        /// </summary>
        private string[] _detectMode;//检测模式
        /// <summary>
        /// Four entries for comboBoxWith_rection; the position of an entry is a two-bit code with
        /// NLR in bit 0 and NCoutCon in bit 1, so the array order must match that encoding.
        /// </summary>
        private string[] _eliminateModle;//消隐模式
        /// <summary>
        /// Backing field for ScanBdProp; ApplyData and SendDataThreadCabllBack pass it by ref to
        /// RefreshScanBoardProperty, and SendData reads SubFields, SubFieldPart and RefNumPerVs
        /// from it.
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;
        /// <summary>
        /// True only while InitilizeUI is pushing model values into controls; most handlers return
        /// at once when it is set, so programmatic assignments neither write back into
        /// extendProperty nor start recalculations that would overwrite values still being loaded.
        /// </summary>
        private bool _isChangeValue = false;
        /// <summary>
        /// Passed to CustomTransform.GetLanguageString for the progress and result messages;
        /// whenever that lookup fails, the built-in Chinese text is used instead.
        /// </summary>
        private Hashtable _hsTable = null;
        /// <summary>
        /// Three-slot buffer that GetCurrent hands to GetCurrentMa: index 0 is red, 1 green, 2
        /// blue. It is reused on every call rather than reallocated.
        /// </summary>
        private double[] currentVal = new double[3];
        /// <summary>
        /// Working copy that every control edits. It is only assigned here, so the same instance
        /// lives as long as the control; the ScanBdProp setter copies into it instead of replacing
        /// it.
        /// </summary>
        private ChipLS9001HExtendProperty extendProperty = new ChipLS9001HExtendProperty();

        #endregion

        #region 成员函数

        /// <summary>
        /// Fills the two string tables first because InitilizeUI later reads them to populate
        /// combos.
        /// </summary>
        public UC_LS9001HExtend()
        {
            _eliminateModle = new string[] { "右进&PCB右进", "右进&PCB左进", "左进&PCB右进", "左进&PCB左进" };
            _detectMode = new string[] { "检测1", "检测2", "检测3" };

            InitializeComponent();

            // Must follow InitializeComponent: AddEventHandlers subscribes to controls that only
            // exist once the designer code has created them.
            Initialization();
        }

        /// <summary>
        /// Wires the controls that the designer file does not connect. Several controls share one
        /// handler because that handler reads all sibling values together and sends them as one
        /// set.
        /// </summary>
        private void AddEventHandlers()
        {
            // The UI is filled from extendProperty only here; if ScanBdProp is still null at Load,
            // InitilizeUI skips everything and the controls keep their designer defaults.
            this.Load += delegate(object s, EventArgs e)
            {
                OnLoad();
            };

            this.textBox_Frame.TextChanged += delegate(object s, EventArgs e)
            {
                WhenFrameTextChanged();
            };

            this.numericUpDown_GammaStep.ValueChanged += delegate(object s, EventArgs e)
            {
                WhenGammaStepValueChanged();
            };

            this.numericUpDown_GammaValue.ValueChanged += delegate(object s, EventArgs e)
            {
                WhenGammaValueChanged();
            };

            this.textBox_minGama.TextChanged += delegate(object s, EventArgs e)
            {
                WhenMinGamaTextChanged();
            };

            this.comboBox_highNumber.SelectedIndexChanged += delegate(object s, EventArgs e)
            {
                WhenHighNumberModeSelectedIndexChanged();
            };

            this.comboBox_StartRefresh.SelectedIndexChanged += delegate(object s, EventArgs e)
            {
                WhenStartRefreshSelectedIndexChanged();
            };


            // Both red compensation boxes route to one handler, which reads both red values
            // together; the string tag only selects which colour's pair is re-sent.
            this.numericUpDown_redJumpTwo.ValueChanged += delegate(object s, EventArgs e)
            {
                WhenMidCompsentionValueChanged("red");
            };

            this.numericUpDown_redJumpThree.ValueChanged += delegate(object s, EventArgs e)
            {
                WhenMidCompsentionValueChanged("red");
            };

            this.numericUpDown_greenJumpTwo.ValueChanged += delegate(object s, EventArgs e)
            {
                WhenMidCompsentionValueChanged("green");
            };

            this.numericUpDown_greenJumpThree.ValueChanged += delegate(object s, EventArgs e)
            {
                WhenMidCompsentionValueChanged("green");
            };

            this.numericUpDown_blueJumpTwo.ValueChanged += delegate(object s, EventArgs e)
            {
                WhenMidCompsentionValueChanged("blue");
            };

            this.numericUpDown_blueJumpThree.ValueChanged += delegate(object s, EventArgs e)
            {
                WhenMidCompsentionValueChanged("blue");
            };

            this.numericUpDown_sysClkAndPhase.ValueChanged += delegate(object s, EventArgs e)
            {
                WhenSysClkAndPhaseValueChanged();
            };

            this.crystalButton_SendData.Click += delegate(object s, EventArgs e)
            {
                WhenSendDataClick();
            };

            this.crystalButton_DefaultGamma.Click += delegate(object s, EventArgs e)
            {
                WhenDefaultGammaClick();
            };

            this.crystalButton_Conpensate.Click += delegate(object s, EventArgs e)
            {
                WhenConpensateClick();
            };

            this.numericUpDown_Conpensate.ValueChanged += delegate(object s, EventArgs e)
            {
                WhenConpensateValueChanged();
            };

            //20141231,修改“低功耗Ref数/小脉宽运算是根据刷新率自动变化”所说功能
            this.checkBox_LowPower.CheckedChanged += delegate(object s, EventArgs e)
            {
                // checkBox_LowPower also has the designer-attached
                // checkBox_LowPower_CheckedChanged; that one was subscribed first in
                // InitializeComponent, so UpdateLowPower runs before this recalculation of the
                // gamma defaults.
                WhenIsNew9001HChanged();
            };

            this.checkBox_PassThrough.CheckedChanged += delegate(object s, EventArgs e)
            {
                WhenPassThroughCheckedChanged();
            };

            this.checkBox_GammaParameter.CheckedChanged += delegate(object s, EventArgs e)
            {
                WhenGammaParameterCheckedChanged();
            };

            this.numericUpDown_maxBrightValue.ValueChanged += delegate(object s, EventArgs e)
            {
                WhenMaxBrightValueChanged();
            };

            this.numericUpDown_ROScale.ValueChanged += delegate(object s, EventArgs e)
            {
                WhenROScaleValueChanged();
            };


            // All three threshold-voltage boxes share one handler so a change to any of them
            // re-sends the whole triple.
            this.numericUpDown_CourrentThresholdVoltageOne.ValueChanged += delegate(object s, EventArgs e)
            {
                numericUpDown_CourrentThresholdVoltage_ValueChanged();
            };
            this.numericUpDown_CourrentThresholdVoltageTwo.ValueChanged += delegate(object s, EventArgs e)
            {
                numericUpDown_CourrentThresholdVoltage_ValueChanged();
            };
            this.numericUpDown_CourrentThresholdVoltageThree.ValueChanged += delegate(object s, EventArgs e)
            {
                numericUpDown_CourrentThresholdVoltage_ValueChanged();
            };

            // The three mode-pin boxes likewise share a handler that sends all three values at
            // once.
            this.numericUpDown_ModePinControlOne.ValueChanged += delegate(object s, EventArgs e)
            {
                numericUpDown_ModePinControlOne_ValueChanged();
            };

            this.numericUpDown_ModePinControlTwo.ValueChanged += delegate(object s, EventArgs e)
            {
                numericUpDown_ModePinControlOne_ValueChanged();
            };

            this.numericUpDown_ModePinControlThree.ValueChanged += delegate(object s, EventArgs e)
            {
                numericUpDown_ModePinControlOne_ValueChanged();
            };

            // The three values in the pre-pull row are sent together as one call to
            // UpDateShadowZoneVal.
            this.numericUpDownVal0.ValueChanged += delegate(object s, EventArgs e)
            {
                numericUpDownVal_ValueChanged();
            };

            this.numericUpDownVal1.ValueChanged += delegate(object s, EventArgs e)
            {
                numericUpDownVal_ValueChanged();
            };

            this.numericUpDownVal2.ValueChanged += delegate(object s, EventArgs e)
            {
                numericUpDownVal_ValueChanged();
            };

            // The red, green and blue pre-pull current boxes all call the same handler, which
            // reads all three.
            this.numericUpDown_redPersentGain.ValueChanged += delegate(object s, EventArgs e)
            {
                numericUpDown_redPersentGain_ValueChanged();
            };

            this.numericUpDown_greenPersentGain.ValueChanged += delegate(object s, EventArgs e)
            {
                numericUpDown_redPersentGain_ValueChanged();
            };
            this.numericUpDown_bluePersentGain.ValueChanged += delegate(object s, EventArgs e)
            {
                numericUpDown_redPersentGain_ValueChanged();
            };


            // Removing each handler before adding it keeps at most one subscription per text box
            // even if this method ran again; removing a handler that is not attached does nothing.
            this.floatNumberTextbox_RCurrentGain.LostFocus -= floatNumberTextbox_RCurrentGain_LostFocus;
            this.floatNumberTextbox_GCurrentGain.LostFocus -= floatNumberTextbox_GCurrentGain_LostFocus;
            this.floatNumberTextbox_BCurrentGain.LostFocus -= floatNumberTextbox_BCurrentGain_LostFocus;

            this.floatNumberTextbox_RCurrentGain.LostFocus += floatNumberTextbox_RCurrentGain_LostFocus;
            this.floatNumberTextbox_GCurrentGain.LostFocus += floatNumberTextbox_GCurrentGain_LostFocus;
            this.floatNumberTextbox_BCurrentGain.LostFocus += floatNumberTextbox_BCurrentGain_LostFocus;

        }


        /// <summary>
        /// Attached in the designer to all three power-on-time boxes; it always sends the full
        /// triple. Boxes 1 and 3 allow 0 to 65535, box 2 allows 1 to 65535.
        /// </summary>
        private void numericUpDown_PowerOnTime_ValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;
            int val1 = (int)this.numericUpDown_PowerOnTime1.Value;
            int val2 = (int)this.numericUpDown_PowerOnTime2.Value;
            int val3 = (int)this.numericUpDown_PowerOnTime3.Value;
            extendProperty.SetPowerOnTime(val1, val2, val3);
        }


        /// <summary>
        /// The setter copies the chip data into extendProperty only when it is a
        /// ChipLS9001HExtendProperty; otherwise the scan board reference is still replaced, but
        /// extendProperty keeps whatever it held before.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                return _scanBdProp;
            }
            set
            {
                if (value.ChipPropey is ChipLS9001HExtendProperty)
                {
                    (value.ChipPropey as ChipLS9001HExtendProperty).CopyTo(extendProperty);
                }
                _scanBdProp = value;
            }
        }
        /// <summary>
        /// extendProperty is initialised at declaration and never reassigned, so in practice this
        /// becomes true as soon as ScanBdProp has been given a non-null value.
        /// </summary>
        public bool IsPropValid
        {
            get { return ((extendProperty != null) && (ScanBdProp != null)); }
        }

        /// <summary>
        /// Tags the base control with the chip type, then subscribes the handlers.
        /// </summary>
        private void Initialization()
        {
            base.ChipType = ChipType.LS9001H;
            AddEventHandlers();
        }

        /// <summary>
        /// Every caller passes extendProperty, so extendProp and extendProperty are the same object
        /// here. Each Get* call refreshes derived fields on the model and must come before the line
        /// that reads them: GetOutCon before NLR/NCoutCon, GetDryJointNum before DryJointNum,
        /// GetCommonCurrents before GainStepVal, GetEFUSE before GainEditVal, GetCutVol before
        /// VoltageClamp.
        /// </summary>
        private void InitilizeUI(ChipLS9001HExtendProperty extendProp)
        {
            _isChangeValue = true;

            if (ScanBdProp != null)
            {
                // Refreshes the three mA labels beside the gain bars from the model's current
                // values.
                GetCurrent(extendProp);

                // The six jump values are written through Text rather than Value, using the
                // doubles' string form.
                this.numericUpDown_redJumpTwo.Text = extendProp.RedJumpTwo.ToString();
                this.numericUpDown_greenJumpTwo.Text = extendProp.GreenJumpTwo.ToString();
                this.numericUpDown_blueJumpTwo.Text = extendProp.BlueJumpTwo.ToString();

                this.numericUpDown_redJumpThree.Text = extendProp.RedJumpThree.ToString();
                this.numericUpDown_greenJumpThree.Text = extendProp.GreenJumpThree.ToString();
                this.numericUpDown_blueJumpThree.Text = extendProp.BlueJumpThree.ToString();

                // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum;
                // this box keeps the default 0 to 100 range, so MaxBrightness has to fall inside
                // it.
                this.numericUpDown_maxBrightValue.Value = extendProp.MaxBrightness;

                // 输入方向
                extendProp.GetOutCon();             //20140115,输入方向的设定和设置标号和初始化参数标号修改
                comboBoxWith_rection.Items.Clear();
                comboBoxWith_rection.Items.Add(_eliminateModle[0]);
                comboBoxWith_rection.Items.Add(_eliminateModle[1]);
                comboBoxWith_rection.Items.Add(_eliminateModle[2]);
                comboBoxWith_rection.Items.Add(_eliminateModle[3]);
                // Encodes the two flags as one index: NLR 1 and NCoutCon 1 gives 1 + (1 << 1) = 3,
                // the fourth entry. comboBoxWith_rection_SelectedIndexChanged reverses this split.
                comboBoxWith_rection.SelectedIndex = extendProp.NLR + (extendProp.NCoutCon << 1);
                // 虚焊数
                this.numericUpDown_DryJointNum.Minimum = extendProp.ICNumber;     //20140115,虚焊显示和发送修改
                // The box's Minimum was just set to ICNumber, so a smaller stored count is raised
                // to ICNumber first; for example ICNumber 16 and DryJointNum 8 makes both 16.
                extendProp.GetDryJointNum();
                if (extendProp.DryJointNum < extendProp.ICNumber) extendProp.DryJointNum = extendProp.ICNumber;
                SetNumericUpDownControlValue(this.numericUpDown_DryJointNum, extendProp.DryJointNum);

                extendProp.GetDoubleClkSelf();
                SetNumericUpDownControlValue(this.numericUpDown_CouplingOptimizationEn, extendProp.DoubleClk);
                // Gamma参数
                this.textBox_minGama.Text = extendProp.GammaStartValue.ToString();
                this.textBox_MaxGama.Text = extendProp.GammaMaxValue.ToString();
                // The step is applied only inside the box's 1 to 256 range; a stored value outside
                // it leaves the control showing its previous value.
                if ((extendProp.GammaShift >= this.numericUpDown_GammaStep.Minimum)
                    && (extendProp.GammaShift <= this.numericUpDown_GammaStep.Maximum))
                {
                    this.numericUpDown_GammaStep.Value = extendProp.GammaShift;
                }
                // Same guard for the gamma coefficient, whose box allows 1.0 to 4.0 in steps of
                // 0.1.
                if (((decimal)extendProp.GammaValue >= this.numericUpDown_GammaValue.Minimum)
                    && ((decimal)extendProp.GammaValue <= this.numericUpDown_GammaValue.Maximum))
                {
                    this.numericUpDown_GammaValue.Value = (decimal)extendProp.GammaValue;
                }

                // 低功耗
                this.checkBox_LowPower.Checked = extendProp.IsLowPower;

                // 电流增益
                InitCurrentGain();

                // 场频
                this.textBox_Frame.Text = extendProp.FriedFreuquance.ToString();

                // 系统时钟和相位
                this.numericUpDown_sysClkAndPhase.Value = extendProp.SystemClock;

                // 补偿
                this.numericUpDown_Conpensate.Value = (decimal)(extendProp.CompensateValue);

                // 直通模式
                this.checkBox_PassThrough.Checked = (extendProp.PassThroughMode != 0);

                // 高位数
                int IndexHigh = 0;
                // Builds the mode list from HighNumberList, then searches for the stored
                // HighNumber by comparing the numbers' string forms.
                this.comboBox_highNumber.Items.Clear();
                foreach (int i in extendProp.HighNumberList)
                {
                    this.comboBox_highNumber.Items.Add(i.ToString());
                }
                // If nothing matches, IndexHigh ends equal to Count and the last entry is
                // selected. For the list {2, 4, 8} and HighNumber 5: IndexHigh reaches 3, so index
                // 2 ("8") is shown. An empty list gives SelectedIndex -1, which means no
                // selection.
                foreach (int i in extendProp.HighNumberList)
                {
                    if (i.ToString() == extendProp.HighNumber.ToString())
                    {
                        break;
                    }
                    IndexHigh++;
                }
                if (IndexHigh == extendProp.HighNumberList.Count)
                {
                    this.comboBox_highNumber.SelectedIndex = IndexHigh - 1;
                }
                else
                {
                    this.comboBox_highNumber.SelectedIndex = IndexHigh;
                }

                #region 扩展参数
                // Extended parameters 1 to 6 are loaded from these six model fields; the handlers
                // write them back through SetParam with indexes 0 to 5.
                SetNumericUpDownControlValue(this.numericUpDown_extendParm1, extendProp.CaterpillarOptimizationOne);
                SetNumericUpDownControlValue(this.numericUpDown_extendParm2, extendProp.CouplingOptimizationOneOne);
                SetNumericUpDownControlValue(this.numericUpDown_extendParm3, extendProp.BlankingLevelOne);
                SetNumericUpDownControlValue(this.numericUpDown_extendParm4, extendProp.VC1One);
                SetNumericUpDownControlValue(this.numericUpDown_extendParm5, extendProp.SlowOpen1One);
                SetNumericUpDownControlValue(this.numericUpDown_extendParm6, extendProp.SlowOpen2One);

                SetNumericUpDownControlValue(this.numericUpDown_CourrentThresholdVoltageOne, extendProp.CurrentThresholdVoltateOne);
                SetNumericUpDownControlValue(this.numericUpDown_CourrentThresholdVoltageTwo, extendProp.CurrentThresholdVoltateTwo);
                SetNumericUpDownControlValue(this.numericUpDown_CourrentThresholdVoltageThree, extendProp.CurrentThresholdVoltateThree);

                SetNumericUpDownControlValue(this.numericUpDown_ModePinControlOne, extendProp.ModePinControlOne);
                SetNumericUpDownControlValue(this.numericUpDown_ModePinControlTwo, extendProp.ModePinControlTwo);
                SetNumericUpDownControlValue(this.numericUpDown_ModePinControlThree, extendProp.ModePinControlThree);

                extendProp.GetCorrectionDispersion();

                extendProp.GetCommonCurrents();
                SetNumericUpDownControlValue(this.numericUpDown_Gears, extendProp.GainStepVal);
                this.checkBox_Gears.Checked = extendProp.GainStepEn;

                extendProp.GetGearCurrent();
                SetNumericUpDownControlValue(this.numericUpDown_GareOption, extendProp.GearCurrent);
                SetNumericUpDownControlValue(this.numericUpDownVal0, extendProp.ShadowZeroVal0);
                SetNumericUpDownControlValue(this.numericUpDownVal1, extendProp.ShadowZeroVal1);
                SetNumericUpDownControlValue(this.numericUpDownVal2, extendProp.ShadowZeroVal2);
                #endregion
                // 起辉刷新率 
                this.comboBox_StartRefresh.Items.Clear();
                int IndexStarRefresh = 0;
                // Same search-with-fallback as the mode list: an unmatched StarRefreshRate selects
                // the last rate in the list.
                foreach (int i in extendProp.StarRefreshRateList)
                {
                    this.comboBox_StartRefresh.Items.Add(i.ToString());
                }
                foreach (int i in extendProp.StarRefreshRateList)
                {
                    if (i.ToString() == extendProp.StarRefreshRate.ToString())
                    {
                        break;
                    }
                    IndexStarRefresh++;
                }
                if (IndexStarRefresh == extendProperty.StarRefreshRateList.Count)
                {
                    this.comboBox_StartRefresh.SelectedIndex = IndexStarRefresh - 1;
                }
                else
                {
                    this.comboBox_StartRefresh.SelectedIndex = IndexStarRefresh;
                }

                #region 预下拉电流
                SetNumericUpDownControlValue(this.numericUpDown_redPersentGain, extendProp.RedPresentGain);
                SetNumericUpDownControlValue(this.numericUpDown_greenPersentGain, extendProp.GreenPresentGain);
                SetNumericUpDownControlValue(this.numericUpDown_bluePersentGain, extendProp.BluePresentGain);
                #endregion

                #region 1.2.3.5扩展参数添加
                SetNumericUpDownControlValue(this.numericUpDown_FixValue, extendProp.CouplingOptimization);
                #endregion

                this.comboBox_DryJoint.Items.Clear();
                this.comboBox_DryJoint.Items.Add(_detectMode[0]);
                this.comboBox_DryJoint.Items.Add(_detectMode[1]);
                this.comboBox_DryJoint.Items.Add(_detectMode[2]);

                // A stored level that has no matching entry among the three detect modes falls
                // back to the first one.
                if (extendProp.DryJointLevel < this.comboBox_DryJoint.Items.Count)
                    this.comboBox_DryJoint.SelectedIndex = extendProp.DryJointLevel;
                else
                    this.comboBox_DryJoint.SelectedIndex = 0;

                // 读取EFUSE
                extendProp.GetEFUSE();

                // 电流修正
                SetNumericUpDownControlValue(this.numericUpDown_CurrentEdit, extendProp.GainEditVal);
                this.checkBox_CurrentEdit.Checked = extendProp.GainEditEn;

                extendProperty.GetCutVol();
                SetNumericUpDownControlValue(this.numericUpDown_MultiRate, (decimal)extendProp.VoltageClamp);
                this.checkBox_volra.Checked = extendProp.VoltageClampEn;

                // A value below 1 is taken as a fraction and scaled to the box's whole-number
                // range, for example 0.12 becomes 12. The scaled value is also written back into
                // the model.
                if (extendProp.ROScale < 1)
                {
                    extendProp.ROScale = extendProp.ROScale * 100.0;
                }
                SetNumericUpDownControlValue(this.numericUpDown_ROScale, (decimal)(extendProp.ROScale));

                //RGB顺序
                if (comboBox_RGBSort.Items.Count == 0) return;
                // An RGBSeq beyond the six designer orderings leaves the current selection
                // unchanged.
                if (extendProperty.RGBSeq < comboBox_RGBSort.Items.Count)
                    this.comboBox_RGBSort.SelectedIndex = extendProp.RGBSeq;

                //读属性
                extendProperty.GetShiftClockSelf();
                extendProperty.GetShiftLen6619Self();
            }

            // Re-enables the handlers once every control holds the model's values.
            _isChangeValue = false;
        }

        /// <summary>
        /// Fills the controls, then (outside the designer) replays the three gain-bar handlers with
        /// the guard now clear, so UpdateCurrent and the mA labels match the bars shown.
        /// </summary>
        private void OnLoad()
        {
            #region 初始化
            InitilizeUI(extendProperty);
            #endregion

            // In the designer only the fill runs; the replay that pushes values into the model is
            // skipped.
            if (DesignMode) return;

            hScrollBar_RCurrentGain_Scroll(null, null);
            hScrollBar_GCurrentGain_Scroll(null, null);
            hScrollBar_BCurrentGain_Scroll(null, null);
        }

        //设置红色补偿
        private void SetErrorRed(int flag)
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;

            double Red1 = Convert.ToDouble(numericUpDown_redJumpTwo.Value);
            double Red2 = Convert.ToDouble(numericUpDown_redJumpThree.Value);

            extendProperty.RedJumpTwo = Red1;
            extendProperty.RedJumpThree = Red2;

            // 更新
            extendProperty.UpdateSetError(flag, flag, 0.0, Red2, Red1, 0.0);
            // The read-only max-gamma box is re-read from the model after every compensation
            // update.
            this.textBox_MaxGama.Text = extendProperty.GammaMaxValue.ToString();
        }

        //设置绿色补偿
        private void SetErrorGreen(int flag)
        {
            // Green counterpart of SetErrorRed, with flag 1 and the same argument layout.
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;

            double Green1 = Convert.ToDouble(numericUpDown_greenJumpTwo.Value);
            double Green2 = Convert.ToDouble(numericUpDown_greenJumpThree.Value);

            extendProperty.GreenJumpTwo = Green1;
            extendProperty.GreenJumpThree = Green2;

            extendProperty.UpdateSetError(flag, flag, 0.0, Green2, Green1, 0.0);
            this.textBox_MaxGama.Text = extendProperty.GammaMaxValue.ToString();
        }

        //设置蓝色补偿
        private void SetErrorBlue(int flag)
        {
            // Blue counterpart, with flag 2.
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;

            double Blue1 = Convert.ToDouble(numericUpDown_blueJumpTwo.Value);
            double Blue2 = Convert.ToDouble(numericUpDown_blueJumpThree.Value);

            extendProperty.BlueJumpTwo = Blue1;
            extendProperty.BlueJumpThree = Blue2;

            extendProperty.UpdateSetError(flag, flag, 0.0, Blue2, Blue1, 0.0);
            this.textBox_MaxGama.Text = extendProperty.GammaMaxValue.ToString();
        }

        /// <summary>
        /// Loads the model's default gamma clock into the start box and the step box. Because
        /// callers run with the guard clear, those assignments fire WhenMinGamaTextChanged and
        /// WhenGammaStepValueChanged, which store the defaults back into the model. A step outside
        /// 1 to 256 would throw.
        /// </summary>
        private void UpdateGamma()
        {
            int maxClock, eEven;
            extendProperty.GetGammaDefaultClock(out maxClock, out eEven);
            this.textBox_minGama.Text = maxClock.ToString();
            this.numericUpDown_GammaStep.Value = eEven;
        }

        /// <summary>
        /// Commits the model into the scan board property, then re-reads everything into the
        /// controls so derived values recalculated by ApplyData become visible.
        /// </summary>
        private void UpdateParam()
        {
            if (_isChangeValue || (extendProperty == null))
                return;

            this.ApplyData();
            this.InitilizeUI(extendProperty);
        }

        /// <summary>
        /// Assigning ScrollBar.Value does not raise Scroll, so this only moves the bars and text
        /// boxes; OnLoad replays the Scroll handlers to push the values into the model. Value
        /// throws outside the bar's Minimum..Maximum.
        /// </summary>
        private void InitCurrentGain()
        {
            if (extendProperty == null)
                return;
            this.hScrollBar_RCurrentGain.Value = (extendProperty.CurrentRed);
            this.hScrollBar_GCurrentGain.Value = (extendProperty.CurrentGreen);
            this.hScrollBar_BCurrentGain.Value = (extendProperty.CurrentBlue);

            this.floatNumberTextbox_RCurrentGain.Text = extendProperty.CurrentRed.ToString();
            this.floatNumberTextbox_GCurrentGain.Text = extendProperty.CurrentGreen.ToString();
            this.floatNumberTextbox_BCurrentGain.Text = extendProperty.CurrentBlue.ToString();
        }

        /// <summary>
        /// Runs on a thread-pool thread: it recalculates the parameters, refreshes the scan board
        /// property by ref, then sends. Results come back through OnWriteCompleteRequest, which
        /// marshals to the UI thread.
        /// </summary>
        private void SendDataThreadCabllBack(object state)
        {
            if (null != extendProperty)
            {
                extendProperty.UpdateParamaters(false);
                extendProperty.RefreshScanBoardProperty(ref this._scanBdProp);
                SendData();
            }
        }
        /// <summary>
        /// The save path uses the same commit as the Send path, without transmitting anything.
        /// </summary>
        public override void SaveDataParam()
        {
            ApplyData();
        }
        /// <summary>
        /// The order matters: parameters are recalculated and initialised before
        /// RefreshScanBoardProperty rebuilds _scanBdProp. That call takes the field by ref and may
        /// replace it, so the final copy goes into the chip property of the refreshed object.
        /// ScanBdProp must already be set.
        /// </summary>
        public void ApplyData()
        {
            extendProperty.UpdateParamaters(false);
            extendProperty.Initailize(true);
            extendProperty.RefreshScanBoardProperty(ref this._scanBdProp);
            extendProperty.CopyTo((this._scanBdProp.ChipPropey as ChipLS9001HExtendProperty));

        }

        /// <summary>
        /// Returns silently without a proxy, a port or a model. Otherwise it broadcasts, in this
        /// order: GCLK phase, GCLK high, sub-fields, three-colour value, RefNumPerVs, the three
        /// gamma tables as files, then up to four DM blocks.
        /// </summary>
        private void SendData()
        {
            if ((ServerProxy == null) || (SelectedPortName == null) || (extendProperty == null))
                return;
            PackageRequestWriteData request_SetGclkPhase = TGProtocolParser.SetGclkPhase(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, extendProperty.PositiveScan, null, null);
            this.ServerProxy.SendRequestWriteData(request_SetGclkPhase);

            PackageRequestWriteData request_SetGclkHigh = TGProtocolParser.SetGclkHigh(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, extendProperty.NegetiveScan, null, null);
            this.ServerProxy.SendRequestWriteData(request_SetGclkHigh);

            PackageRequestWriteData request_SetSubField = TGProtocolParser.SetSubField(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, this._scanBdProp.SubFields, this._scanBdProp.SubFieldPart, null, null);
            this.ServerProxy.SendRequestWriteData(request_SetSubField);

            // The three-colour value depends only on CouplingOptimization: 11 when it is 0, 9 for
            // any other value.
            PackageRequestWriteData request_SetThreeColor = TGProtocolParser.SetThreeColor(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, extendProperty.CouplingOptimization == 0 ? 11 : 9, null, null);
            this.ServerProxy.SendRequestWriteData(request_SetThreeColor);


            PackageRequestWriteData request_SetRefNumPerVs = TGProtocolParser.SetRefNumPerVs(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, this._scanBdProp.RefNumPerVs, null, null);
            this.ServerProxy.SendRequestWriteData(request_SetRefNumPerVs);
            // The gamma tables are prepared from the scan board property just before the three
            // file writes, which send the fixed ConstValue file paths.
            GetGammaTable(_scanBdProp);
            PackageRequestWriteFile request = TGProtocolParser.SetRedGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRedGammaTable", false, ConstValue.TEMP_GAMMA_FILE, 0, null, new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            this.ServerProxy.SendRequestWriteFile(request);

            request = TGProtocolParser.SetGreenGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGreenGammaTable", false, ConstValue.TEMP_GREEN_GAMMA_FILE, 0, null, new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            this.ServerProxy.SendRequestWriteFile(request);

            request = TGProtocolParser.SetBlueGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetBlueGammaTable", false, ConstValue.TEMP_BLUE_GAMMA_FILE, 0, null, new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
            this.ServerProxy.SendRequestWriteFile(request);


            // Each DM block is sent only if its array is non-null. The field-to-command pairing is
            // DmFirstData to DMWSP, DmSecondData to DMThird, DmThridData to DMFirst.
            if (extendProperty.PmData != null)
            {
                PackageRequestWriteData request_SetScanner_DMSecond = TGProtocolParser.SetScanner_DMSecond(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Send9929PmData", false, extendProperty.PmData, null, null);
                this.ServerProxy.SendRequestWriteData(request_SetScanner_DMSecond);
            }
            if (extendProperty.DmFirstData != null)
            {
                PackageRequestWriteData request_SetScanner_DMWSP = TGProtocolParser.SetScanner_DMWSP(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMWSP", false, extendProperty.DmFirstData, null, new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                this.ServerProxy.SendRequestWriteData(request_SetScanner_DMWSP);
            }
            if (extendProperty.DmSecondData != null)
            {
                PackageRequestWriteData request_SetScanner_DMThird = TGProtocolParser.SetScanner_DMThird(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMThird", false, extendProperty.DmSecondData, null, new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                this.ServerProxy.SendRequestWriteData(request_SetScanner_DMThird);
            }
            if (extendProperty.DmThridData != null)
            {
                PackageRequestWriteData request_SetScanner_DMFirst = TGProtocolParser.SetScanner_DMFirst(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", false, extendProperty.DmThridData, null, new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                this.ServerProxy.SendRequestWriteData(request_SetScanner_DMFirst);
            }
        }

        /// <summary>
        /// Completion callback for the gamma files and the three later DM blocks. Success requires
        /// ack code 0, CommResult Ok and PackResult ok, and only the success of the
        /// "SetScanner_DMFirst" request closes the progress form and shows a message. Any failed
        /// request closes the form and shows a warning, so several failures can each show one.
        /// </summary>
        private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                string pInfo = string.Empty;
                if ((e.Request.AckCode == 0x00) && (e.Request.CommResult == CommResults.Ok) && (e.Request.PackResult == PackageResults.ok))
                {
                    if (e.Request.Tag == "SetScanner_DMFirst")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out pInfo))
                        {
                            pInfo = "发送成功！";
                        }

                        this.CloseProcessForm();
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, pInfo,
                            "", MessageBoxButtons.OK, MessageBoxIconType.Information);

                        return;
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out pInfo))
                    {
                        pInfo = "发送失败！";
                    }

                    this.CloseProcessForm();
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, pInfo,
                        "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                    return;
                }
            }
            else
            {
                // Called off the UI thread: Invoke re-runs this method on the UI thread with the
                // same arguments and blocks the caller until it finishes.
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(OnWriteCompleteRequest);
                this.Invoke(d, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Stores the new scale, passes it to UpdateFixvalueAndROScale together with the unchanged
        /// FixValue, then calls GetFixValueSelf to refresh FixValue on the model.
        /// </summary>
        private void WhenROScaleValueChanged()
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;

            double ROScale = (double)numericUpDown_ROScale.Value;
            extendProperty.ROScale = ROScale;

            extendProperty.UpdateFixvalueAndROScale(extendProperty.FixValue, ROScale);

            extendProperty.GetFixValueSelf();
        }

        /// <summary>
        /// An empty box is ignored so the user can clear it while typing. A non-integer is reset to
        /// "60", which raises TextChanged again and is then accepted. Values below 30 are not
        /// stored: typing "45" skips "4" and applies 45.
        /// </summary>
        private void WhenFrameTextChanged()
        {
            if (textBox_Frame.Text == "")
            {
                return;
            }
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;

            int reslut = 0;
            if (!int.TryParse(textBox_Frame.Text, out reslut))
            {
                textBox_Frame.Text = "60";
                return;
            }

            if (Convert.ToInt32(textBox_Frame.Text) >= 30)
            {
                extendProperty.FriedFreuquance = Convert.ToInt32(textBox_Frame.Text);
                extendProperty.UpdateFieldFrequency(Convert.ToInt32(textBox_Frame.Text));
            }
        }

        /// <summary>
        /// Setting a new clock also reloads the gamma defaults and recalculates the compensation.
        /// Assigning that value to the compensation box fires WhenConpensateValueChanged, which
        /// sends it back through UpdateConpensate. The box allows 0 to 20000.
        /// </summary>
        private void WhenSysClkAndPhaseValueChanged()
        {
            if (_isChangeValue || (extendProperty == null))
                return;

            extendProperty.UpdateSystemClock((int)numericUpDown_sysClkAndPhase.Value);
            UpdateGamma();

            extendProperty.GetDeltaKSelf();

            numericUpDown_Conpensate.Value = (decimal)(extendProperty.CompensateValue);
        }

        /// <summary>
        /// SelectedItem holds the number as a string. InitilizeUI rebuilds this same combo while
        /// its event is running; the guard it sets makes the nested SelectedIndexChanged return at
        /// once.
        /// </summary>
        private void WhenHighNumberModeSelectedIndexChanged()
        {
            if (_isChangeValue || (extendProperty == null))
                return;
            int ihigh = Convert.ToInt32(this.comboBox_highNumber.SelectedItem);
            extendProperty.HighNumber = ihigh;
            extendProperty.UpdateHighNumber(ihigh);
            InitilizeUI(extendProperty);
            UpdateGamma();
        }

        /// <summary>
        /// Unlike the mode change, this goes through UpdateParam, so the model is committed to the
        /// scan board before the controls are refreshed and the gamma defaults reloaded.
        /// </summary>
        private void WhenStartRefreshSelectedIndexChanged()
        {
            if (_isChangeValue || (extendProperty == null))
                return;
            int istar = Convert.ToInt32(this.comboBox_StartRefresh.SelectedItem);
            extendProperty.StarRefreshRate = istar;
            extendProperty.UpdateStartRefresh(istar);
            UpdateParam();
            UpdateGamma();
        }

        /// <summary>
        /// Maps the tag to the colour setter and its flag: red 0, green 1, blue 2. An unknown tag
        /// does nothing.
        /// </summary>
        private void WhenMidCompsentionValueChanged(string tag)
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;

            switch (tag)
            {
                case "red":
                    SetErrorRed(0);
                    break;

                case "green":
                    SetErrorGreen(1);
                    break;

                case "blue":
                    SetErrorBlue(2);
                    break;
            }
        }

        /// <summary>
        /// Queues the send before showing the progress form; that form is closed later by
        /// OnWriteCompleteRequest on the UI thread.
        /// </summary>
        private void WhenSendDataClick()
        {
            if (null != extendProperty)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(SendDataThreadCabllBack), extendProperty);

                string pWhatToDo;
                if (!CustomTransform.GetLanguageString("Is_sending_parameters", _hsTable, out pWhatToDo))
                {
                    pWhatToDo = "正在发送数据，请稍后...";
                }

                ShowProcessForm(pWhatToDo, true);
            }
        }

        /// <summary>
        /// Sends the whole-percent brightness (default box range 0 to 100).
        /// </summary>
        private void WhenMaxBrightValueChanged()
        {
            if (_isChangeValue || (extendProperty == null))
                return;
            extendProperty.UpdateMaxBright((int)(numericUpDown_maxBrightValue.Value));
        }

        /// <summary>
        /// Only shows or hides the gamma panel; it has no guard and never touches the model.
        /// </summary>
        private void WhenGammaParameterCheckedChanged()
        {
            panel_GammaParan.Visible = checkBox_GammaParameter.Checked;
        }

        /// <summary>
        /// Follows the same pattern as the frame box: empty text is ignored, and non-integer text
        /// is reset to "2", which re-enters this handler and stores 2.
        /// </summary>
        private void WhenMinGamaTextChanged()
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;
            if (textBox_minGama.Text == "")
            {
                return;
            }

            int reslut = 0;
            if (!int.TryParse(textBox_minGama.Text, out reslut))
            {
                textBox_minGama.Text = "2";
                return;
            }
            extendProperty.GammaStartValue = Convert.ToInt32(textBox_minGama.Text);
            extendProperty.UpdateGammaStartValue(Convert.ToInt32(textBox_minGama.Text));
        }

        /// <summary>
        /// Stores the step and passes the same value to UpdateGammaLengthValue.
        /// </summary>
        private void WhenGammaStepValueChanged()
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;

            extendProperty.GammaShift = Convert.ToInt32(numericUpDown_GammaStep.Value);
            extendProperty.UpdateGammaLengthValue(Convert.ToInt32(numericUpDown_GammaStep.Value));

        }

        /// <summary>
        /// Also mirrors the coefficient into the scan board property in tenths as a byte, for
        /// example 2.8 becomes 28; _scanBdProp must be set.
        /// </summary>
        private void WhenGammaValueChanged()
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;
            extendProperty.GammaValue = (float)(numericUpDown_GammaValue.Value);

            extendProperty.UpdateGammaPara((float)(numericUpDown_GammaValue.Value));
            _scanBdProp.GammaValue = (byte)(extendProperty.GammaValue * 10);
        }

        /// <summary>
        /// Reloads the default gamma start value and step, which then flow back into the model
        /// through their own handlers.
        /// </summary>
        private void WhenDefaultGammaClick()
        {
            if (_isChangeValue || (extendProperty == null))
                return;
            UpdateGamma();
        }
        /// <summary>
        /// Stores the default in the model, then shows it. The Value assignment fires
        /// WhenConpensateValueChanged, which sends the same number through UpdateConpensate.
        /// </summary>
        private void WhenConpensateClick()
        {
            if (extendProperty == null)
                return;

            if (_isChangeValue)
                return;
            double val = extendProperty.GetDefaultConpensate();
            extendProperty.CompensateValue = val;
            numericUpDown_Conpensate.Value = (decimal)val;
        }


        /// <summary>
        /// Forwards the pass-through flag to the model as a bool.
        /// </summary>
        private void WhenPassThroughCheckedChanged()
        {
            if (extendProperty == null)
                return;

            if (_isChangeValue)
                return;

            bool bchecked = checkBox_PassThrough.Checked;
            extendProperty.UpdatePassThrough(bchecked);
        }
        //20141231,修改“低功耗Ref数/小脉宽运算是根据刷新率自动变化”所说功能
        private void WhenIsNew9001HChanged()
        {
            if (extendProperty == null)
                return;

            if (_isChangeValue)
                return;
            extendProperty.SetJianMode(this.checkBox_LowPower.Checked);
            this.extendProperty.GetDefaultGammaParaSelf();

            this.extendProperty.GetDeltaKSelf();

            this.textBox_minGama.Text = this.extendProperty.GammaStartValue.ToString();
            this.textBox_MaxGama.Text = this.extendProperty.GammaMaxValue.ToString();
            SetNumericUpDownControlValue(this.numericUpDown_GammaStep, this.extendProperty.GammaShift);
            SetNumericUpDownControlValue(this.numericUpDown_Conpensate, (decimal)this.extendProperty.CompensateValue);
        }
        /// <summary>
        /// Sends the compensation value as a double.
        /// </summary>
        private void WhenConpensateValueChanged()
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;
            extendProperty.UpdateConpensate((double)(numericUpDown_Conpensate.Value));
        }

        /// <summary>
        /// Reads all three boxes (each 0 to 3) so a change to any one re-sends the complete triple.
        /// </summary>
        private void numericUpDown_CourrentThresholdVoltage_ValueChanged()
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;


            int Extend1 = (int)numericUpDown_CourrentThresholdVoltageOne.Value;
            int Extend2 = (int)numericUpDown_CourrentThresholdVoltageTwo.Value;
            int Extend3 = (int)numericUpDown_CourrentThresholdVoltageThree.Value;
            extendProperty.UpdateCurrentThresholdVoltate(Extend1, Extend2, Extend3);
        }
        /// <summary>
        /// Same full-triple pattern for the three mode-pin values, each 0 to 3.
        /// </summary>
        private void numericUpDown_ModePinControlOne_ValueChanged()
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;


            int Extend1 = (int)numericUpDown_ModePinControlOne.Value;
            int Extend2 = (int)numericUpDown_ModePinControlTwo.Value;
            int Extend3 = (int)numericUpDown_ModePinControlThree.Value;
            extendProperty.UpdateModePinControl(Extend1, Extend2, Extend3);
        }

        /// <summary>
        /// Sends the three pre-pull values (each 0 to 9999) together.
        /// </summary>
        void numericUpDownVal_ValueChanged()
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;

            int iV0 = (int)numericUpDownVal0.Value;
            int iV1 = (int)numericUpDownVal1.Value;
            int iV2 = (int)numericUpDownVal2.Value;
            extendProperty.UpDateShadowZoneVal(iV0, iV1, iV2);
        }

        /// <summary>
        /// Sends all three pre-pull current percentages (default box range 0 to 100) together.
        /// </summary>
        void numericUpDown_redPersentGain_ValueChanged()
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;
            int red = (int)numericUpDown_redPersentGain.Value;
            int green = (int)numericUpDown_greenPersentGain.Value;
            int blue = (int)numericUpDown_bluePersentGain.Value;
            extendProperty.UpdatePreCurrent(red, green, blue);
        }

        /// <summary>
        /// Fills currentVal through the model, then formats each value with two decimals, so 12.3
        /// shows as "12.30ma".
        /// </summary>
        private void GetCurrent(ChipLS9001HExtendProperty extendProp)
        {
            extendProp.GetCurrentMa(currentVal);

            label_RMA.Text = currentVal[0].ToString("f2") + "ma";
            label_GMA.Text = currentVal[1].ToString("f2") + "ma";
            label_BMA.Text = currentVal[2].ToString("f2") + "ma";
        }

        /// <summary>
        /// Also called with null arguments from OnLoad and the text-box handlers, because setting
        /// Value in code does not raise Scroll. After updating the model it refreshes the mA
        /// labels.
        /// </summary>
        private void hScrollBar_RCurrentGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || (extendProperty == null))
                return;

            CaculatorShowAndSendGainInfo(this.hScrollBar_RCurrentGain.Value);

            GetCurrent(extendProperty);
        }
        /// <summary>
        /// Green counterpart of the red bar handler.
        /// </summary>
        private void hScrollBar_GCurrentGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || (extendProperty == null))
                return;

            CaculatorShowAndSendGainInfo(this.hScrollBar_GCurrentGain.Value);

            GetCurrent(extendProperty);
        }
        /// <summary>
        /// Blue counterpart of the red bar handler.
        /// </summary>
        private void hScrollBar_BCurrentGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || (extendProperty == null))
                return;

            CaculatorShowAndSendGainInfo(this.hScrollBar_BCurrentGain.Value);

            GetCurrent(extendProperty);
        }

        /// <summary>
        /// With sync checked, the bar that moved drives all three: dragging red to 80 sets every
        /// bar to 80 and sends UpdateCurrent(80, 80, 80). Without sync only the moved bar changes,
        /// but all three values are still sent together.
        /// </summary>
        private void CaculatorShowAndSendGainInfo(int operHcrollBarValue)
        {
            if (this.checkBox_WhiteBalance.Checked)
            {
                this.hScrollBar_RCurrentGain.Value = operHcrollBarValue;
                this.hScrollBar_GCurrentGain.Value = operHcrollBarValue;
                this.hScrollBar_BCurrentGain.Value = operHcrollBarValue;
            }
            this.floatNumberTextbox_RCurrentGain.Text = this.hScrollBar_RCurrentGain.Value.ToString();
            this.floatNumberTextbox_GCurrentGain.Text = this.hScrollBar_GCurrentGain.Value.ToString();
            this.floatNumberTextbox_BCurrentGain.Text = this.hScrollBar_BCurrentGain.Value.ToString();

            int rgainVal1 = this.hScrollBar_RCurrentGain.Value;
            int ggainVal1 = this.hScrollBar_GCurrentGain.Value;
            int bgainVal1 = this.hScrollBar_BCurrentGain.Value;

            if (extendProperty != null)
            {
                extendProperty.UpdateCurrent(rgainVal1, ggainVal1, bgainVal1);
            }
        }

        /// <summary>
        /// Converts the typed text into a bar value, then replays the Scroll handler so the model
        /// and labels follow.
        /// </summary>
        private void floatNumberTextbox_RCurrentGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            this.hScrollBar_RCurrentGain.Value = UpdateCurrentGain(floatNumberTextbox_RCurrentGain);
            hScrollBar_RCurrentGain_Scroll(null, null);
        }
        private void floatNumberTextbox_GCurrentGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            this.hScrollBar_GCurrentGain.Value = UpdateCurrentGain(floatNumberTextbox_GCurrentGain);
            hScrollBar_GCurrentGain_Scroll(null, null);
        }
        private void floatNumberTextbox_BCurrentGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            this.hScrollBar_BCurrentGain.Value = UpdateCurrentGain(floatNumberTextbox_BCurrentGain);
            hScrollBar_BCurrentGain_Scroll(null, null);
        }

        /// <summary>
        /// A non-numeric entry keeps the matching bar's value. Numbers are limited to 0 to 1001 and
        /// truncated toward zero, so "1500" gives 1001, "-3" gives 0 and "12.7" gives 12.
        /// </summary>
        private int UpdateCurrentGain(FloatNumberTextbox textbox)
        {
            double dValue;
            if (!double.TryParse(textbox.Text, out dValue))
            {
                // Text that is not a number keeps the bar's current value.
                dValue = (textbox == floatNumberTextbox_RCurrentGain) ? hScrollBar_RCurrentGain.Value
                    : (textbox == floatNumberTextbox_GCurrentGain) ? hScrollBar_GCurrentGain.Value
                    : hScrollBar_BCurrentGain.Value;
            }
            int iValue = (int)Math.Max(0.0, Math.Min(1001.0, dValue));

            iValue = ((iValue < 0) ? 0 : iValue);
            iValue = ((iValue <= 1001) ? iValue : 1001);

            return iValue;
        }

        /// <summary>
        /// Leaving a gain box commits it the same way as pressing Enter.
        /// </summary>
        private void floatNumberTextbox_RCurrentGain_LostFocus(object sender, EventArgs e)
        {
            floatNumberTextbox_RCurrentGain_EnterKeyDownEvent(null, null);
        }
        private void floatNumberTextbox_GCurrentGain_LostFocus(object sender, EventArgs e)
        {
            floatNumberTextbox_GCurrentGain_EnterKeyDownEvent(null, null);
        }
        private void floatNumberTextbox_BCurrentGain_LostFocus(object sender, EventArgs e)
        {
            floatNumberTextbox_BCurrentGain_EnterKeyDownEvent(null, null);
        }



        /// <summary>
        /// Designer-attached low-power handler; it runs before WhenIsNew9001HChanged.
        /// </summary>
        private void checkBox_LowPower_CheckedChanged(object sender, EventArgs e)
        {
            if (extendProperty == null)
                return;

            if (_isChangeValue)
                return;
            extendProperty.UpdateLowPower(checkBox_LowPower.Checked);
        }

        /// <summary>
        /// Splits the two-bit index back into its parts: index 2 gives 1 &gt;&gt; and 0, passed as
        /// SetOutCon(1, 0). It has no _isChangeValue guard, so it also runs when InitilizeUI
        /// selects the stored direction.
        /// </summary>
        private void comboBoxWith_rection_SelectedIndexChanged(object sender, EventArgs e)
        {
            int val0 = comboBoxWith_rection.SelectedIndex >> 1;
            int val1 = comboBoxWith_rection.SelectedIndex & 1;
            extendProperty.SetOutCon(val0, val1);
        }
        /// <summary>
        /// The enable flag becomes 1 or 0 and is sent together with the current level (0 to 15);
        /// the checkbox and the number box call the same method so both values always go together.
        /// </summary>
        private void checkBox_Gears_CheckedChanged(object sender, EventArgs e)
        {
            extendProperty.SetCommonCurrents(checkBox_Gears.Checked ? 1 : 0, (int)numericUpDown_Gears.Value);
        }

        /// <summary>
        /// Same call as the checkbox handler, triggered by the level changing instead.
        /// </summary>
        private void numericUpDown_Gears_ValueChanged(object sender, EventArgs e)
        {
            extendProperty.SetCommonCurrents(checkBox_Gears.Checked ? 1 : 0, (int)numericUpDown_Gears.Value);
        }

        /// <summary>
        /// Sends the display-mode value, which the box limits to 0 or 1.
        /// </summary>
        private void numericUpDown_FixValue_ValueChanged(object sender, EventArgs e)
        {
            extendProperty.Set9001Hbit((int)numericUpDown_FixValue.Value);
        }

        /// <summary>
        /// The current-correction enable (1 or 0) and level (0 to 63) are always sent as a pair;
        /// the checkbox handler below makes the same call.
        /// </summary>
        private void numericUpDown_CurrentEdit_ValueChanged(object sender, EventArgs e)
        {
            extendProperty.SetEFUSE(checkBox_CurrentEdit.Checked ? 1 : 0, (int)numericUpDown_CurrentEdit.Value);
        }

        private void checkBox_CurrentEdit_CheckedChanged(object sender, EventArgs e)
        {
            extendProperty.SetEFUSE(checkBox_CurrentEdit.Checked ? 1 : 0, (int)numericUpDown_CurrentEdit.Value);
        }

        /// <summary>
        /// The index selects one of the six designer orderings, from "RGB" at 0 to "BRG" at 5.
        /// </summary>
        private void comboBox_RGBSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;

            int RGBconfig = this.comboBox_RGBSort.SelectedIndex;
            this.extendProperty.UpdataSetRGBSeq(RGBconfig);

        }

        /// <summary>
        /// Stores the new level and re-sends it together with the current enable flag.
        /// </summary>
        private void comboBox_DryJoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;
            extendProperty.DryJointLevel = comboBox_DryJoint.SelectedIndex;
            extendProperty.SetDryJoint(extendProperty.DryJointEn, extendProperty.DryJointLevel);
        }

        /// <summary>
        /// Sends the 0 to 15 value through UpdateDoubleClk.
        /// </summary>
        private void numericUpDown_CouplingOptimizationEn_ValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;

            int val = (int)this.numericUpDown_CouplingOptimizationEn.Value;
            this.extendProperty.UpdateDoubleClk(val);
        }

        /// <summary>
        /// Sends the 0 to 15 gear value through SetGearCurrent.
        /// </summary>
        private void numericUpDown_GareOption_ValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;

            int val = (int)numericUpDown_GareOption.Value;
            extendProperty.SetGearCurrent(val);
        }

        /// <summary>
        /// The clamp level and its enable are always sent together; the level box's handler below
        /// makes the same call.
        /// </summary>
        private void checkBox_volra_CheckedChanged(object sender, EventArgs e)
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;
            extendProperty.SetCutVol((int)numericUpDown_MultiRate.Value, this.checkBox_volra.Checked);
        }

        private void numericUpDown_MultiRate_ValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;
            extendProperty.SetCutVol((int)numericUpDown_MultiRate.Value, checkBox_volra.Checked);
        }

        /// <summary>
        /// Stores the enable as byte 1 or 0 and re-sends it together with the stored level.
        /// </summary>
        private void checkBox_DryJointEn_CheckedChanged(object sender, EventArgs e)
        {

            if (extendProperty == null)
                return;

            if (_isChangeValue)
                return;
            extendProperty.DryJointEn = (checkBox_DryJointEn.Checked ? (byte)1 : (byte)0);

            extendProperty.SetDryJoint(extendProperty.DryJointEn, extendProperty.DryJointLevel);

        }

        /// <summary>
        /// The box's Minimum is ICNumber (set in InitilizeUI), so the count sent is never below it.
        /// </summary>
        private void numericUpDown_DryJointNum_ValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;


            int val = (int)numericUpDown_DryJointNum.Value;
            extendProperty.DryJointNum = val;
            extendProperty.SetDryJointNum(val);
        }


        /// <summary>
        /// Writes the same value into all three colour slots at the given index. It then re-reads
        /// index 0 whatever index was written, which is the step the existing note ties to the BGR
        /// assignment.
        /// </summary>
        private void SetParam(int index, int rVal)
        {
            if (extendProperty == null)
                return;
            if (_isChangeValue)
                return;

            extendProperty.SetParamByIndex(index, rVal, rVal, rVal);
            extendProperty.GetParamByIndex(0);  //20140205,6619的发送，为BGR的赋值
        }

        /// <summary>
        /// Extended parameter n maps to index n-1; parameters 1, 3, 4 and 5 are 0/1 switches, while
        /// 2 and 6 range from 0 to 7.
        /// </summary>
        private void numericUpDown_extendParm1_ValueChanged(object sender, EventArgs e)
        {
            SetParam(0, (int)numericUpDown_extendParm1.Value);
        }

        private void numericUpDown_extendParm2_ValueChanged(object sender, EventArgs e)
        {
            SetParam(1, (int)numericUpDown_extendParm2.Value);
        }

        private void numericUpDown_extendParm3_ValueChanged(object sender, EventArgs e)
        {
            SetParam(2, (int)numericUpDown_extendParm3.Value);
        }

        private void numericUpDown_extendParm4_ValueChanged(object sender, EventArgs e)
        {
            SetParam(3, (int)numericUpDown_extendParm4.Value);
        }

        private void numericUpDown_extendParm5_ValueChanged(object sender, EventArgs e)
        {
            SetParam(4, (int)numericUpDown_extendParm5.Value);
        }

        private void numericUpDown_extendParm6_ValueChanged(object sender, EventArgs e)
        {
            SetParam(5, (int)numericUpDown_extendParm6.Value);
        }
        #endregion
    }
}
