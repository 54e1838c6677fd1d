/*
 * Edits the extension parameters of the LS9001 chip on a private ChipLS9001ExtendProperty working
 * copy, and can commit them to the scan board property or send them to the hardware. Assigning
 * ScanBdProp copies the board's chip property into that working copy. On Load, Translate and
 * InitilizeUI fill every control while _isChangeValue holds the handlers off. After that, each
 * control's handler pushes its value into the working copy. ApplyData writes the copy back into
 * _scanBdProp. The send button queues SendData on the thread pool, and OnWriteCompleteRequest
 * brings the write results back to the UI thread to close the progress form and show a message.
 * ScanBdProp must be assigned before Load, or the controls are never filled and ApplyData has no
 * board property to write to.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.UI;

using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 修改工具箱当前系列芯片的扩展参数设置
    /// </summary>
    public partial class UC_LS9001Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Filled by GetCurrentMa in GetCurrent. Index 0 is red, 1 is green and 2 is blue, and each
        /// value is shown with two decimals and an "ma" suffix in the labels next to the gain bars.
        /// </summary>
        private double[] currentVal = new double[3]; //参数中ro对电流的影响
        /// <summary>
        /// The working copy that every handler edits. It is created here and no method in this
        /// class reassigns it, so in practice _isChangeValue, not the null checks, decides whether
        /// a handler acts.
        /// </summary>
        private ChipLS9001ExtendProperty extendProperty = new ChipLS9001ExtendProperty();
        /// <summary>
        /// Display texts for the input-direction combo. Their positions match its SelectedIndex: 0
        /// means closed, 1 right, 2 left. Translate overwrites them in place.
        /// </summary>
        string[] _eliminateModle = null;

        //设置界面的多数参数不需要实时更改，界面变化到需要发送一次时才更改，减少发送数据次数
        SyveTra.GigabitSystem.Common.ScanBoardProperty _scanBdProp;
        /// <summary>
        /// True while InitilizeUI is writing control values. Every guarded handler returns early
        /// then, so filling the UI does not feed values straight back into extendProperty.
        /// </summary>
        bool _isChangeValue;
        /// <summary>
        /// Language table taken in Translate when the control loads. It is used to look up the
        /// progress, success and failure texts, and each lookup falls back to a built-in string
        /// when no entry is found.
        /// </summary>
        Hashtable _hsTable;
        /// <summary>
        /// The direction texts are set before the designer code runs, and Initialization runs after
        /// InitializeComponent because AddEventHandlers dereferences the designer-created controls.
        /// </summary>
        public UC_LS9001Extend()
        {
            _eliminateModle = new string[] { "关闭", "启用右", "启用左" };
            InitializeComponent();
            Initialization();
        }

        /// <summary>
        /// 添加控件事件响应
        /// </summary>
        private void AddEventHandlers()
        {
            // Filling the UI is deferred to Load so that ScanBdProp and the language table can be
            // assigned after construction.
            this.Load += delegate { OnLoad(); };
            this.textBox_Frame.TextChanged += WhenFrameTextChanged;
            this.numericUpDown_GammaStep.ValueChanged += WhenGammaStepValueChanged;
            this.numericUpDown_GammaValue.ValueChanged += WhenGammaValueChanged;
            this.textBox_minGama.TextChanged += WhenMinGamaTextChanged;
            this.comboBox_highNumber.SelectedIndexChanged += WhenHighNumberModeSelectedIndexChanged;
            this.comboBox_StartRefresh.SelectedIndexChanged += WhenStartRefreshSelectedIndexChanged;
            // The Two and Three controls of one colour share a handler with a colour tag, so
            // editing either one re-sends both values of that colour as a pair.
            this.numericUpDown_redJumpTwo.ValueChanged += delegate { WhenMidCompsentionValueChanged("red"); };
            this.numericUpDown_redJumpThree.ValueChanged += delegate { WhenMidCompsentionValueChanged("red"); };
            this.numericUpDown_greenJumpTwo.ValueChanged += delegate { WhenMidCompsentionValueChanged("green"); };
            this.numericUpDown_greenJumpThree.ValueChanged += delegate { WhenMidCompsentionValueChanged("green"); };
            this.numericUpDown_blueJumpTwo.ValueChanged += delegate { WhenMidCompsentionValueChanged("blue"); };
            this.numericUpDown_blueJumpThree.ValueChanged += delegate { WhenMidCompsentionValueChanged("blue"); };
            this.numericUpDown_sysClkAndPhase.ValueChanged += delegate { WhenSysClkAndPhaseValueChanged(); };
            // Sending runs off the UI thread; see WhenSendDataClick and SendDataThreadCabllBack.
            this.crystalButton_SendData.Click += delegate { WhenSendDataClick(); };

            this.crystalButton_DefaultGamma.Click += WhenDefaultGammaClick;
            this.crystalButton_Conpensate.Click += delegate { WhenConpensateClick(); };
            this.numericUpDown_MultiRate.ValueChanged += delegate { WhenMultiValueChanged(); };
            this.numericUpDown_Conpensate.ValueChanged += delegate { WhenConpensateValueChanged(); };
            this.checkBox_PassThrough.CheckedChanged += delegate { WhenPassThroughCheckedChanged(); };
            this.checkBox_GammaParameter.CheckedChanged += delegate { WhenGammaParameterCheckedChanged(); };
            this.numericUpDown_maxBrightValue.ValueChanged += delegate { WhenMaxBrightValueChanged(); };
            this.numericUpDown_ROScale.ValueChanged += delegate { WhenROScaleValueChanged(); };
            this.numericUpDown_CourrentThresholdVoltageOne.ValueChanged += delegate { numericUpDown_CourrentThresholdVoltage_ValueChanged(); };
            this.numericUpDown_CourrentThresholdVoltageTwo.ValueChanged += delegate { numericUpDown_CourrentThresholdVoltage_ValueChanged(); };
            this.numericUpDown_CourrentThresholdVoltageThree.ValueChanged += delegate { numericUpDown_CourrentThresholdVoltage_ValueChanged(); };
            this.numericUpDown_ModePinControlOne.ValueChanged += delegate { numericUpDown_ModePinControlOne_ValueChanged(); };
            this.numericUpDown_ModePinControlTwo.ValueChanged += delegate { numericUpDown_ModePinControlOne_ValueChanged(); };
            this.numericUpDown_ModePinControlThree.ValueChanged += delegate { numericUpDown_ModePinControlOne_ValueChanged(); };
            this.numericUpDownVal0.ValueChanged += delegate { numericUpDownVal_ValueChanged(); };
            this.numericUpDownVal1.ValueChanged += delegate { numericUpDownVal_ValueChanged(); };
            this.numericUpDownVal2.ValueChanged += delegate { numericUpDownVal_ValueChanged(); };
            this.numericUpDown_redPersentGain.ValueChanged += delegate { numericUpDown_redPersentGain_ValueChanged(); };
            this.numericUpDown_greenPersentGain.ValueChanged += delegate { numericUpDown_redPersentGain_ValueChanged(); };
            this.numericUpDown_bluePersentGain.ValueChanged += delegate { numericUpDown_redPersentGain_ValueChanged(); };
            this.numericUpDown_MultiRate.ValueChanged += delegate { WhenMultiValueChanged(); };
            // Removing before adding leaves exactly one LostFocus subscription per textbox, even
            // if this method runs more than once. Removing a handler that was never added does
            // nothing.
            this.floatNumberTextbox_RCurrentGain.LostFocus -= floatNumberTextbox_RCurrentGain_LostFocus;
            this.floatNumberTextbox_GCurrentGain.LostFocus -= floatNumberTextbox_GCurrentGain_LostFocus;
            this.floatNumberTextbox_BCurrentGain.LostFocus -= floatNumberTextbox_BCurrentGain_LostFocus;

            this.floatNumberTextbox_RCurrentGain.LostFocus +=floatNumberTextbox_RCurrentGain_LostFocus;
            this.floatNumberTextbox_GCurrentGain.LostFocus += floatNumberTextbox_GCurrentGain_LostFocus;
            this.floatNumberTextbox_BCurrentGain.LostFocus += floatNumberTextbox_BCurrentGain_LostFocus;
        }
        /// <summary>
        /// The setter copies the incoming chip property into the working copy only when it is a
        /// ChipLS9001ExtendProperty. For any other type, the working copy keeps its earlier values
        /// while _scanBdProp is still replaced. A null value throws on the ChipPropey access.
        /// </summary>
        public override ScanBoardProperty ScanBdProp 
        { 
            get
            {
                return _scanBdProp;
            }
            set
            {
                if (value.ChipPropey is ChipLS9001ExtendProperty)
                {
                    value.ChipPropey.CopyTo( extendProperty);
                }
                _scanBdProp = value;
            }
        }
        /// <summary>
        /// extendProperty is never null here, so this in effect reports whether ScanBdProp has been
        /// assigned.
        /// </summary>
        public bool IsPropValid
        {
            get
            {
                return (extendProperty != null && _scanBdProp!=null);
            }
        }

        /// <summary>
        /// Sets the base class's ChipType, then wires the extra event handlers that the designer
        /// file does not connect.
        /// </summary>
        private void Initialization()
        {
            this.ChipType = ChipType.LS9001;
            AddEventHandlers();
        }
        /// <summary>
        /// Replaces the three direction texts using the keys Close, Right and Left, and keeps the
        /// current text when a key is missing. The switch on the index is a fixed one-to-one
        /// mapping.
        /// </summary>
        void Translate()
        {
            _hsTable = LanguageTable;
            for (int i = 0; i < _eliminateModle.Length; i++)
            {
                switch(i)
                {
                    case 0:
                        _eliminateModle[0] = GetLangControlText(_hsTable, "Close", _eliminateModle[0]);
                        break;
                    case 1:
                        _eliminateModle[1] = GetLangControlText(_hsTable, "Right", _eliminateModle[1]);
                        break;
                    case 2:
                        _eliminateModle[2] = GetLangControlText(_hsTable, "Left", _eliminateModle[2]);
                        break;
                }
            }
        }
        /// <summary>
        /// Copies the property's values into the controls inside the _isChangeValue guard. When
        /// ScanBdProp is null it only sets and clears the flag. Some lines read extendProperty
        /// instead of extendProp, but every caller in this class passes extendProperty, so both
        /// names refer to the same object.
        /// </summary>
        void InitilizeUI(ChipLS9001ExtendProperty extendProp)
        {
            _isChangeValue = true;
            if (ScanBdProp != null)
            {
                GetCurrent(extendProp);
                this.numericUpDown_redJumpTwo.Text = extendProp.RedJumpTwo.ToString();
                this.numericUpDown_greenJumpTwo.Text = extendProp.GreenJumpTwo.ToString();
                this.numericUpDown_blueJumpTwo.Text = extendProp.BlueJumpTwo.ToString();
                this.numericUpDown_redJumpThree.Text = extendProp.RedJumpThree.ToString();
                this.numericUpDown_greenJumpThree.Text = extendProp.GreenJumpThree.ToString();
                this.numericUpDown_blueJumpThree.Text = extendProp.BlueJumpThree.ToString();
                this.numericUpDown_maxBrightValue.Value = extendProp.MaxBrightness;

                // GetOutCon runs before NCoutCon and NLR are read below, and the combo items are
                // rebuilt from the translated texts each time.
                extendProp.GetOutCon();
                comboBoxWith_rection.Items.Clear();
                comboBoxWith_rection.Items.Add(_eliminateModle[0]);
                comboBoxWith_rection.Items.Add(_eliminateModle[1]);
                comboBoxWith_rection.Items.Add(_eliminateModle[2]);
                // The inverse of comboBoxWith_rection_SelectedIndexChanged. With NCoutCon 1, NLR 0
                // selects index 1 and NLR 1 selects index 2. Any other NCoutCon selects index 0.
                if (extendProp.NCoutCon == 1)
                {
                    comboBoxWith_rection.SelectedIndex = extendProp.NLR + 1;
                }
                else
                {
                    comboBoxWith_rection.SelectedIndex = 0;
                }

                this.textBox_minGama.Text = extendProp.GammaStartValue.ToString();
                this.textBox_MaxGama.Text = extendProp.GammaMaxValue.ToString();

                // The step is written only when it falls within the control's 1..256 range. An
                // out-of-range stored value leaves the previous control value instead of throwing
                // ArgumentOutOfRangeException.
                if (extendProp.GammaShift >= numericUpDown_GammaStep.Minimum && extendProp.GammaShift <= numericUpDown_GammaStep.Maximum)
                {
                    numericUpDown_GammaStep.Value = extendProp.GammaShift;
                }
                // The gamma control accepts 1.0..4.0 in steps of 0.1, with a default of 2.8. A
                // stored value outside that range is skipped the same way as the step.
                if ((decimal)extendProp.GammaValue >= numericUpDown_GammaValue.Minimum && (decimal)extendProp.GammaValue <= numericUpDown_GammaValue.Maximum)
                {
                    numericUpDown_GammaValue.Value = (decimal)extendProp.GammaValue;
                }
                checkBox_LowPower.Checked = extendProp.IsLowPower;
                InitCurrentGain();

                textBox_Frame.Text = extendProp.FriedFreuquance.ToString();

                // These two assignments are not range-checked. The clock control accepts 0..9999
                // and the compensation control 0..20000, and a stored value outside those ranges
                // throws.
                numericUpDown_sysClkAndPhase.Value = extendProp.SystemClock;
                numericUpDown_Conpensate.Value = (decimal)extendProp.CompensateValue;

                // Any non-zero PassThroughMode checks the box.
                checkBox_PassThrough.Checked = (extendProp.PassThroughMode != 0);

                // Finds the index of HighNumber by comparing the texts of the list entries. For
                // the list [2,4,8], HighNumber 4 gives index 1. HighNumber 5 matches nothing, so
                // the counter reaches 3, the list count, and the last entry (index 2) is selected.
                // An empty list gives SelectedIndex -1, which clears the selection.
                int highCounsts = 0;
                this.comboBox_highNumber.Items.Clear();
                foreach (int str in extendProp.HighNumberList)
                {
                    this.comboBox_highNumber.Items.Add(str.ToString());
                }
                foreach (int str in extendProp.HighNumberList)
                {
                    if (str.ToString() == extendProp.HighNumber.ToString())
                    {
                        break;
                    }
                    highCounsts++;
                }
                if (highCounsts == extendProp.HighNumberList.Count)
                {
                    comboBox_highNumber.SelectedIndex = highCounsts - 1;
                }
                else
                {
                    comboBox_highNumber.SelectedIndex = highCounsts;
                }

                // Only the red extend controls and the green control of the third row are loaded.
                // The blue controls and the green controls of rows one and two are disabled with a
                // maximum of 0.
                SetNumericUpDownControlValue(this.numericUpDown_extendParm1, extendProp.CaterpillarOptimizationOne);
                SetNumericUpDownControlValue(this.numericUpDown_extendParm2, extendProp.CouplingOptimizationOneOne);
                SetNumericUpDownControlValue(this.numericUpDown_extendParm3, extendProp.BlankingLevelOne);
                SetNumericUpDownControlValue(this.numericUpDown_gExtendParm3, extendProp.BlankingLevelTwo);

                SetNumericUpDownControlValue(this.numericUpDown_CourrentThresholdVoltageOne, extendProp.CurrentThresholdVoltateOne);
                SetNumericUpDownControlValue(this.numericUpDown_CourrentThresholdVoltageTwo, extendProp.CurrentThresholdVoltateTwo);
                SetNumericUpDownControlValue(this.numericUpDown_CourrentThresholdVoltageThree, extendProp.CurrentThresholdVoltateThree);

                SetNumericUpDownControlValue(this.numericUpDown_ModePinControlOne, extendProp.ModePinControlOne);
                SetNumericUpDownControlValue(this.numericUpDown_ModePinControlTwo, extendProp.ModePinControlTwo);
                SetNumericUpDownControlValue(this.numericUpDown_ModePinControlThree, extendProp.ModePinControlThree);
                // These two getters run before PowerLazy1/2 and ShadowZeroVal0..2 are read below.
                extendProp.GetCorrectionDispersion();
                extendProp.GetPowerOnDelays();
                SetNumericUpDownControlValue(numericUpDown_powerLazy1, extendProp.PowerLazy1);
                SetNumericUpDownControlValue(numericUpDown_powerLazy2, extendProp.PowerLazy2);
                SetNumericUpDownControlValue(numericUpDownVal0, extendProp.ShadowZeroVal0);
                SetNumericUpDownControlValue(numericUpDownVal1, extendProp.ShadowZeroVal1);
                SetNumericUpDownControlValue(numericUpDownVal2, extendProp.ShadowZeroVal2);
                // Same lookup as for the high-number combo: if no entry matches StarRefreshRate,
                // the last entry is selected, and an empty list clears the selection.
                int refCounts = 0;
                this.comboBox_StartRefresh.Items.Clear();
                foreach (int str in extendProp.StarRefreshRateList)
                {
                    this.comboBox_StartRefresh.Items.Add(str.ToString());
                }
                foreach (int str in extendProp.StarRefreshRateList)
                {
                    if (str.ToString() == extendProp.StarRefreshRate.ToString())
                    {
                        break;
                    }
                    refCounts++;
                }
                if (refCounts == extendProperty.StarRefreshRateList.Count)
                {
                    comboBox_StartRefresh.SelectedIndex = refCounts - 1;
                }
                else
                {
                    comboBox_StartRefresh.SelectedIndex = refCounts;
                }


                SetNumericUpDownControlValue(this.numericUpDown_redPersentGain, extendProp.RedPresentGain);
                SetNumericUpDownControlValue(this.numericUpDown_greenPersentGain, extendProp.GreenPresentGain);
                SetNumericUpDownControlValue(this.numericUpDown_bluePersentGain, extendProp.BluePresentGain);

                SetNumericUpDownControlValue(this.numericUpDown_MultiRate, (decimal)extendProp.GearCurrent);
                // A scale below 1 is multiplied by 100 and written back into the property itself,
                // so 0.12 becomes 12 before it is shown in the 1..32 control. The property keeps
                // the scaled value.
                if (extendProp.ROScale < 1)
                {
                    extendProp.ROScale *= 100;
                }
                SetNumericUpDownControlValue(this.numericUpDown_ROScale, (decimal)extendProp.ROScale);
                // These three run on the working copy before the switch and pulse values are read;
                // none of their results is read directly here.
                extendProperty.GetShiftClockSelf();
                extendProperty.GetShiftLen6619Self();
                extendProperty.GetSendMode();
                // Any ModuleSwitch above zero checks the open-detection box.
                checkBox_OpenTestSwitch.Checked = extendProp.ModuleSwitch > 0;
                extendProp.GetMinPulseSelf();
                SetNumericUpDownControlValue(numericUpDown_LowGrayMaDianOpt, extendProp.MinWidth);

                SetNumericUpDownControlValue(this.numericUpDown_ResistanceR, extendProp.RedResistance);
                SetNumericUpDownControlValue(this.numericUpDown_ResistanceG, extendProp.GreenResistance);
                SetNumericUpDownControlValue(this.numericUpDown_ResistanceB, extendProp.BlueResistance);

                SetNumericUpDownControlValue(numericUpDown_PowerOnTime1, extendProp.PowerOnTimeA);
                SetNumericUpDownControlValue(numericUpDown_PowerOnTime2, extendProp.PowerOnTimeB);
                SetNumericUpDownControlValue(numericUpDown_PowerOnTime3, extendProp.PowerOnTimeC);
                SetNumericUpDownControlValue(numericUpDown_PowerOnCycle, extendProp.PowerOnCycle);
                // The designer fills the RGB combo with six orders, so with those items the method
                // continues past this check.
                if (comboBox_RGBSort.Items.Count == 0)
                {
                    return;
                }
                // RGBSeq is used as an index only when it is below the item count. Values 0..5
                // select RGB, BGR, RBG, GRB, GBR and BRG in that order.
                if (extendProperty.RGBSeq < comboBox_RGBSort.Items.Count)
                {
                    comboBox_RGBSort.SelectedIndex = extendProp.RGBSeq;
                }
                // GetEFUSE runs before GainEditVal and GainEditEn are read.
                extendProp.GetEFUSE();
                SetNumericUpDownControlValue(numericUpDown_CurrentEdit, extendProp.GainEditVal);
                checkBox_CurrentEdit.Checked = extendProp.GainEditEn;

            }
            // Clearing the flag lets later user edits reach the handlers.
            _isChangeValue = false;
        }

        /// <summary>
        /// Translate runs first so the direction combo gets the translated texts. Outside the
        /// designer, the three scroll handlers then run with null arguments, which they ignore.
        /// This pushes the loaded bar values through UpdateCurrent and refreshes the mA labels, now
        /// that _isChangeValue is false.
        /// </summary>
        void OnLoad()
        {
            Translate();
            InitilizeUI(extendProperty);
            if (!DesignMode)
            {
                hScrollBar_RCurrentGain_Scroll(null, null);
                hScrollBar_GCurrentGain_Scroll(null, null);
                hScrollBar_BCurrentGain_Scroll(null, null);
            }
        }

        #region 相应事件
        void SetErrorRed(int flag)
        {
            if (extendProperty == null || _isChangeValue)
            {
                return;
            }
            // The Two control supplies start and the Three control supplies end, and
            // UpdateSetError receives end before start. The flag is passed twice, and the gamma
            // maximum text is read back after the update.
            double start = (double)this.numericUpDown_redJumpTwo.Value;
            double end = (double)this.numericUpDown_redJumpThree.Value;
            this.extendProperty.RedJumpTwo = start;
            this.extendProperty.RedJumpThree = end;
            extendProperty.UpdateSetError(flag, flag, 0, end, start, 0);
            textBox_MaxGama.Text = this.extendProperty.GammaMaxValue.ToString();
        }
        void SetErrorGreen(int flag)
        {
            if (extendProperty == null || _isChangeValue)
            {
                return;
            }
            double start = (double)this.numericUpDown_greenJumpTwo.Value;
            double end = (double)this.numericUpDown_greenJumpThree.Value;
            this.extendProperty.GreenJumpTwo = start;
            this.extendProperty.GreenJumpThree = end;
            extendProperty.UpdateSetError(flag, flag, 0, end, start, 0);
            textBox_MaxGama.Text = this.extendProperty.GammaMaxValue.ToString();
        }
        void SetErrorBlue(int flag)
        {
            if (extendProperty == null || _isChangeValue)
            {
                return;
            }
            double start = (double)this.numericUpDown_blueJumpTwo.Value;
            double end = (double)this.numericUpDown_blueJumpThree.Value;
            this.extendProperty.BlueJumpTwo = start;
            this.extendProperty.BlueJumpThree = end;
            extendProperty.UpdateSetError(flag, flag, 0, end, start, 0);
            textBox_MaxGama.Text = this.extendProperty.GammaMaxValue.ToString();
        }
        /// <summary>
        /// Loads the default gamma start and step from the property. Assigning them raises
        /// TextChanged and ValueChanged, which (outside InitilizeUI) push the defaults back into
        /// the property through WhenMinGamaTextChanged and WhenGammaStepValueChanged. A default
        /// step outside 1..256 throws.
        /// </summary>
        void UpdateGamma()
        {
            int gstart;
            int gstep;
            extendProperty.GetGammaDefaultClock(out gstart, out gstep);
            this.textBox_minGama.Text = gstart.ToString();
            this.numericUpDown_GammaStep.Value = gstep;
        }
        //需要更新参数
        void UpdateParam()
        {
            // Commits the working copy to the board property and reloads every control, because
            // one change can alter other derived values.
            if (_isChangeValue || extendProperty == null)
            {
                return;
            }
            ApplyData();
            InitilizeUI(extendProperty);
        }
        void InitCurrentGain()
        {
            if (extendProperty == null)
            {
                return;
            }
            // Setting ScrollBar.Value from code does not raise Scroll, so this only displays the
            // values and sends nothing.
            hScrollBar_RCurrentGain.Value = extendProperty.CurrentRed;
            hScrollBar_GCurrentGain.Value = extendProperty.CurrentGreen;
            hScrollBar_BCurrentGain.Value = extendProperty.CurrentBlue;
            floatNumberTextbox_RCurrentGain.Text = extendProperty.CurrentRed.ToString();
            floatNumberTextbox_GCurrentGain.Text = extendProperty.CurrentGreen.ToString();
            floatNumberTextbox_BCurrentGain.Text = extendProperty.CurrentBlue.ToString();
        }

        //实时更新参数
        void SendDataThreadCabllBack(object state)
        {
            // Runs on a thread-pool thread and ignores its state argument, using the field
            // instead. Unlike ApplyData, it does not call Initailize and does not copy the result
            // back into ChipPropey before sending.
            if (extendProperty != null)
            {
                extendProperty.UpdateParamaters(false);
                extendProperty.RefreshScanBoardProperty(ref this._scanBdProp);
                SendData();
            }
        }

        public override void SaveDataParam()
        {
            // The base class's save hook performs the same commit as the public ApplyData.
            ApplyData();
        }

        /// <summary>
        /// 保存设置界面修改的值
        /// </summary>
        public void ApplyData()
        {
            // The order matters: the parameters are updated, the copy is initialised, it refreshes
            // _scanBdProp, and only then is it copied into the board's chip property. This needs
            // ScanBdProp to have been assigned, because _scanBdProp is dereferenced.
            extendProperty.UpdateParamaters(false);
            extendProperty.Initailize(true);
            extendProperty.RefreshScanBoardProperty(ref this._scanBdProp);
            extendProperty.CopyTo(this._scanBdProp.ChipPropey as ChipLS9001ExtendProperty);
        }
        /// <summary>
        /// 实时发送扩展参数
        /// </summary>
        private void SendData()
        {
            //发送控制灰度时钟
            if (ServerProxy == null || SelectedPortName == null || extendProperty == null)
            {
                // Nothing is sent without a server proxy, a selected port and the working copy.
                return;
            }
            // All requests go to broadcast addresses with the simple-command timeout. The order is
            // forward-shift clock count, reverse-shift clock count, sub-fields, refreshes per
            // field, then gamma files and the DM data blocks.
            PackageRequestWriteData request = TGProtocolParser.SetGclkPhase(
               SelectedPortName,                         // portName
               SystemAddress.SENDER_BROADCAST_ADDRESS,   // 发送方地址(上位机地址)
               SystemAddress.PORT_BROADCAST_ADDRESS,     // 接收方地址(网口地址或者串口地址)
               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,// 扫描板地址或者接收卡地址
               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,// 通讯超时
               "",                                       // 标记
               false,                                    // 干扰数据接收情况下是否简单重发
               extendProperty.PositiveScan, null, null);             // 正移灰度时钟的个数
            ServerProxy.SendRequestWriteData(request);

            request = TGProtocolParser.SetGclkHigh(
                SelectedPortName,                         // portName
                  SystemAddress.SENDER_BROADCAST_ADDRESS,   // 发送方地址(上位机地址)
                  SystemAddress.PORT_BROADCAST_ADDRESS,     // 接收方地址(网口地址或者串口地址)
                  SystemAddress.SCANBOARD_BROADCAST_ADDRESS,// 扫描板地址或者接收卡地址
                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,// 通讯超时
                  "",                                       // 标记
                  false,                                    // 干扰数据接收情况下是否简单重发
                  extendProperty.NegetiveScan, null, null);             // 反移灰度时钟的个数
            ServerProxy.SendRequestWriteData(request);

            request = TGProtocolParser.SetSubField(
                  SelectedPortName,								// 端口
                  SystemAddress.SENDER_BROADCAST_ADDRESS,	// 发送方地址
                  SystemAddress.PORT_BROADCAST_ADDRESS,		// 接收方(端口)地址
                  SystemAddress.SCANBOARD_BROADCAST_ADDRESS,	// 扫描板地址
                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, // 通讯超时
                  "",                           // 标记
                  false,                                    // 干扰数据接收情况下是否简单重发
                  _scanBdProp.SubFields,                        // 场数
                  _scanBdProp.SubFieldPart, null, null);                    // 子场个数
            ServerProxy.SendRequestWriteData(request);

            request = TGProtocolParser.SetRefNumPerVs(
                   SelectedPortName,							// 端口
                  SystemAddress.SENDER_BROADCAST_ADDRESS,	// 发送方地址
                  SystemAddress.PORT_BROADCAST_ADDRESS,		// 接收方(端口)地址
                  SystemAddress.SCANBOARD_BROADCAST_ADDRESS,	// 扫描板地址
                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, // 通讯超时
                  "",                           // 标记
                  false,                                    // 干扰数据接收情况下是否简单重发
                  _scanBdProp.RefNumPerVs, null, null);                     // 刷新次数
            ServerProxy.SendRequestWriteData(request);
            // Runs before any gamma-file request is built, and the red table is always sent from
            // ConstValue.TEMP_GAMMA_FILE.
            GetGammaTable(_scanBdProp);
            PackageRequestWriteFile cmd = TGProtocolParser.SetRedGammaTable(
                  SelectedPortName,								    // 端口
                SystemAddress.SENDER_BROADCAST_ADDRESS,	// 发送方地址
                SystemAddress.PORT_BROADCAST_ADDRESS,		// 接收方(端口)地址
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,	// 扫描板地址
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, // 通讯超时
                "SetRedGammaTable",                           // 标记
                false,                                        // 干扰数据接收情况下是否简单重发
                ConstValue.TEMP_GAMMA_FILE,                          // 文件路径，扫描板部分用TEMP_GAMMA_FILE
                0, null, null                                             // 扫描板地址(gamma对扫描板无区别)开关总是0（只保留多色Gamma时才用到）
                );
            ServerProxy.SendRequestWriteFile(cmd);

            // The green and blue tables are sent only when multicolour gamma is supported and
            // GammaValue is 254 or 255. Values written by WhenGammaValueChanged range from 10 to
            // 40 (2.8 gives 28), so that handler never selects this branch.
            if (_scanBdProp.isSupportMulticolorGamma)
            {
                if (_scanBdProp.GammaValue == 255 || _scanBdProp.GammaValue == 254)
                {
                    cmd = TGProtocolParser.SetGreenGammaTable(
                            SelectedPortName,								    // 端口
                        SystemAddress.SENDER_BROADCAST_ADDRESS,	// 发送方地址
                        SystemAddress.PORT_BROADCAST_ADDRESS,		// 接收方(端口)地址
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,	// 扫描板地址
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, // 通讯超时
                        "SetGreenGammaTable",                           // 标记
                        false,                                        // 干扰数据接收情况下是否简单重发
                        ConstValue.TEMP_GREEN_GAMMA_FILE,                          // 文件路径
                        0, null, null                                             // 扫描板地址(gamma对扫描板无区别)开关总是0（只保留多色Gamma时才用到）
                        );
                    ServerProxy.SendRequestWriteFile(cmd);

                    cmd = TGProtocolParser.SetBlueGammaTable(
                            SelectedPortName,								    // 端口
                        SystemAddress.SENDER_BROADCAST_ADDRESS,	// 发送方地址
                        SystemAddress.PORT_BROADCAST_ADDRESS,		// 接收方(端口)地址
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,	// 扫描板地址
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, // 通讯超时
                        "SetBlueGammaTable",                           // 标记
                        false,                                        // 干扰数据接收情况下是否简单重发
                        ConstValue.TEMP_BLUE_GAMMA_FILE,                          // 文件路径
                        0, null, null                                             // 扫描板地址(gamma对扫描板无区别)开关总是0（只保留多色Gamma时才用到）
                        );
                    ServerProxy.SendRequestWriteFile(cmd);
                }
            }
           
            // Each data block is sent only when it is non-null. Only the last three requests pass
            // OnWriteCompleteRequest, and the success message is tied to the SetScanner_DMFirst
            // tag, which carries DmThridData and is sent last.
            if (extendProperty.PmData != null) //预下拉 
            {
                request = TGProtocolParser.SetScanner_DMSecond(
                       SelectedPortName,								// 端口
                       SystemAddress.SENDER_BROADCAST_ADDRESS,	// 发送方地址
                       SystemAddress.PORT_BROADCAST_ADDRESS,		// 接收方(端口)地址
                       SystemAddress.SCANBOARD_BROADCAST_ADDRESS,	// 扫描板地址
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, // 通讯超时
                       "Send9929PmData",                           // 标记
                       false,                                    // 干扰数据接收情况下是否简单重发
                       extendProperty.PmData, null, null);

                ServerProxy.SendRequestWriteData(request);
            }
            if (extendProperty.DmFirstData != null) //预消影 通过这里指令发送
            {
                request = TGProtocolParser.SetScanner_DMWSP(
                      SelectedPortName,								// 端口
                      SystemAddress.SENDER_BROADCAST_ADDRESS,	// 发送方地址
                      SystemAddress.PORT_BROADCAST_ADDRESS,		// 接收方(端口)地址
                      SystemAddress.SCANBOARD_BROADCAST_ADDRESS,	// 扫描板地址
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, // 通讯超时
                      "SetScanner_DMWSP",                           // 标记
                      false,                                    // 干扰数据接收情况下是否简单重发
                      extendProperty.DmFirstData, null, OnWriteCompleteRequest);

                ServerProxy.SendRequestWriteData(request);

            }
            if (extendProperty.DmSecondData != null)
            {
                request = TGProtocolParser.SetScanner_DMThird(
                      SelectedPortName,								// 端口
                      SystemAddress.SENDER_BROADCAST_ADDRESS,	// 发送方地址
                      SystemAddress.PORT_BROADCAST_ADDRESS,		// 接收方(端口)地址
                      SystemAddress.SCANBOARD_BROADCAST_ADDRESS,	// 扫描板地址
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, // 通讯超时
                      "SetScanner_DMThird",                           // 标记
                      false,                                    // 干扰数据接收情况下是否简单重发
                      extendProperty.DmSecondData, null, OnWriteCompleteRequest);

                ServerProxy.SendRequestWriteData(request);

            }
            if (extendProperty.DmThridData != null)
            {
                request = TGProtocolParser.SetScanner_DMFirst(
                      SelectedPortName,								// 端口
                      SystemAddress.SENDER_BROADCAST_ADDRESS,	// 发送方地址
                      SystemAddress.PORT_BROADCAST_ADDRESS,		// 接收方(端口)地址
                      SystemAddress.SCANBOARD_BROADCAST_ADDRESS,	// 扫描板地址
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, // 通讯超时
                      "SetScanner_DMFirst",                           // 标记
                      false,                                    // 干扰数据接收情况下是否简单重发
                      extendProperty.DmThridData, null, OnWriteCompleteRequest);

                ServerProxy.SendRequestWriteData(request);

            }
        }
        /// <summary>
        /// Raised from the communication side. When called off the UI thread, it re-invokes itself
        /// synchronously through Invoke, so the progress form and message boxes are always handled
        /// on the UI thread.
        /// </summary>
        void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // 跨线程访问, 采用Invoke处理
            if (!InvokeRequired)
            {
                string mes=string.Empty;
                
                // Success needs all three results: AckCode 0, CommResult SUCCESS and PackResult
                // ok. A successful DMWSP or DMThird write shows nothing, while a failure of any of
                // the three closes the progress form and shows the failure message.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.SUCCESS && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetScanner_DMFirst")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out mes))
                        {
                            mes = "发送成功！";
                        }
                        CloseProcessForm();
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, mes, "",
                                   MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out mes))
                    {
                        mes = "发送失败！";
                    }
                    CloseProcessForm();
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, mes, "",
                               MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                }
                
            }
            else
            {
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(OnWriteCompleteRequest);
                this.Invoke(d, new object[] { sender, e });
            }
        }
        /// <summary>
        /// 设置LS系列的行扫的比例范围
        /// </summary>
        private void WhenROScaleValueChanged()
        {
            if (extendProperty == null || _isChangeValue)
            {
                return;
            }
            // The new scale is stored, then passed with the unchanged FixValue, and
            // GetFixValueSelf runs afterwards.
            double dCode = (double)this.numericUpDown_ROScale.Value;
            this.extendProperty.ROScale = dCode;
            this.extendProperty.UpdateFixvalueAndROScale(this.extendProperty.FixValue, dCode);
            this.extendProperty.GetFixValueSelf();
        }

        /// <summary>
        /// 设置场频的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WhenFrameTextChanged(object sender, EventArgs e)
        {
            // The empty check comes before the guard. A non-integer is replaced by "60", which
            // raises TextChanged again and parses. Values below 30 are ignored: "25" changes
            // nothing, while "75" is stored and applied. The box is disabled in the designer, so
            // changes here come from code.
            if (textBox_Frame.Text == "")
            {
                return;
            }
            if (extendProperty == null || _isChangeValue)
            {
                return;
            }
            int t;
            if (!int.TryParse(textBox_Frame.Text, out t))
            {
                textBox_Frame.Text = "60";
                return;
            }
            if (Convert.ToInt32(textBox_Frame.Text) >= 30)
            {
                this.extendProperty.FriedFreuquance = Convert.ToInt32(textBox_Frame.Text);
                this.extendProperty.UpdateFieldFrequency(Convert.ToInt32(textBox_Frame.Text));
            }

        }

        private void WhenSysClkAndPhaseValueChanged()
        {
            if (_isChangeValue || extendProperty == null)
                return;

            // Chain: the clock is updated, the gamma defaults are reloaded, the compensation is
            // recomputed, and assigning the compensation control raises
            // WhenConpensateValueChanged, which passes the same value to UpdateConpensate. A
            // computed compensation outside 0..20000 throws.
            extendProperty.UpdateSystemClock((int)numericUpDown_sysClkAndPhase.Value);
            UpdateGamma();
            this.extendProperty.GetDeltaKSelf();
            this.numericUpDown_Conpensate.Value = (decimal)this.extendProperty.CompensateValue;
        }

        private void WhenHighNumberModeSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || extendProperty == null)
                return;

            // The item is the text of an integer, so Convert.ToInt32 parses it. The full UI reload
            // rebuilds this combo's items inside its own handler, and the re-selection that
            // follows is held off by _isChangeValue.
            int high = Convert.ToInt32(comboBox_highNumber.SelectedItem); ;
            this.extendProperty.HighNumber = high;
            this.extendProperty.UpdateHighNumber(high);
            InitilizeUI(extendProperty);
            UpdateGamma();

        }

        private void WhenStartRefreshSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || extendProperty == null)
                return;

            // UpdateParam commits and reloads all controls before the gamma defaults are refreshed
            // for the new refresh rate.
            int startRefresh = Convert.ToInt32(comboBox_StartRefresh.SelectedItem);
            this.extendProperty.StarRefreshRate = startRefresh;
            this.extendProperty.UpdateStartRefresh(startRefresh);
            UpdateParam();
            UpdateGamma();
        }


        private void WhenMidCompsentionValueChanged(string tag)
        {
            if (extendProperty == null || _isChangeValue)
            {
                return;
            }
            // The colour tag becomes the flag: red 0, green 1, blue 2.
            if (tag == "red")
            {
                SetErrorRed(0);
            }
            else if (tag == "green")
            {
                SetErrorGreen(1);
            }
            else if (tag == "blue")
            {
                SetErrorBlue(2);
            }
        }


        /// <summary>
        /// 实时发送数据
        /// </summary>
        private void WhenSendDataClick()
        {
            if (extendProperty != null)
            {
                // The work item is queued before the progress form is shown.
                // OnWriteCompleteRequest closes that form when the final DM write completes or any
                // of the DM writes fails.
                System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(SendDataThreadCabllBack), extendProperty);
                string mes;
                if (!CustomTransform.GetLanguageString("Is_sending_parameters", _hsTable, out mes))
                {
                    mes = "正在发送数据，请稍后...";
                }
                ShowProcessForm(mes, true);
            }
        }


        /// <summary>
        /// 所有通道的亮度值
        /// </summary>
        private void WhenMaxBrightValueChanged()
        {
            if (this._isChangeValue || extendProperty == null)
            {
                return;
            }
            // One brightness is applied to all three channels: 80 gives (80, 80, 80). The control
            // has the default 0..100 range, shown with "%".
            int maxBrightness = (int)this.numericUpDown_maxBrightValue.Value;
            extendProperty.UpdateMaxBrightNew(maxBrightness, maxBrightness, maxBrightness);
        }

        /// <summary>
        /// 伽玛调节参数，9960
        /// </summary>
        private void WhenGammaParameterCheckedChanged()
        {
            // Only shows or hides the gamma panel. It is not guarded and changes no property.
            panel_GammaParan.Visible = checkBox_GammaParameter.Checked;
        }

        private void WhenMinGamaTextChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue || textBox_minGama.Text == "")
            {
                return;
            }
            int t;
            // A non-integer is replaced by "2", which raises TextChanged again and stores 2.
            if (!int.TryParse(textBox_minGama.Text, out t))
            {
                textBox_minGama.Text = "2";
                return;
            }
            this.extendProperty.GammaStartValue = Convert.ToInt32(textBox_minGama.Text);
            this.extendProperty.UpdateGammaStartValue(Convert.ToInt32(textBox_minGama.Text));
        }

        private void WhenGammaStepValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue)
            {
                return;
            }
            this.extendProperty.GammaShift = Convert.ToInt32(this.numericUpDown_GammaStep.Value);
            this.extendProperty.UpdateGammaLengthValue(Convert.ToInt32(this.numericUpDown_GammaStep.Value));
        }

        private void WhenGammaValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue)
            {
                return;
            }
            this.extendProperty.GammaValue = (float)this.numericUpDown_GammaValue.Value;
            this.extendProperty.UpdateGammaPara((float)this.numericUpDown_GammaValue.Value);
            // The board stores gamma in tenths as a byte: 2.8 is stored as 28, and the control's
            // maximum of 4.0 gives 40.
            _scanBdProp.GammaValue = (byte)(this.extendProperty.GammaValue * 10);
        }
        /// <summary>
        /// 设置为默认gamma值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WhenDefaultGammaClick(object sender, EventArgs e)
        {
            if (_isChangeValue || extendProperty == null)
            {
                return;
            }
            // The gamma defaults are reloaded through UpdateGamma, whose control assignments push
            // them into the property.
            UpdateGamma();
        }
        private void WhenConpensateClick()
        {
            if (extendProperty == null || _isChangeValue)
            {
                return;
            }
            // The default is stored directly, and assigning the control raises
            // WhenConpensateValueChanged, which applies the same value again. A default outside
            // 0..20000 throws.
            double start = this.extendProperty.GetDefaultConpensate();
            this.extendProperty.CompensateValue = start;
            this.numericUpDown_Conpensate.Value = (decimal)start;
        }

        /// <summary>
        /// 封三直通模式
        /// </summary>
        private void WhenPassThroughCheckedChanged()
        {
            if (extendProperty == null || _isChangeValue)
            {
                return;
            }
            bool status = this.checkBox_PassThrough.Checked;
            this.extendProperty.UpdatePassThrough(status);
        }

        private void WhenMultiValueChanged()
        {
            if (extendProperty == null || _isChangeValue)
            {
                return;
            }
            // The gear control accepts 0..7.
            this.extendProperty.SetGearCurrent((int)this.numericUpDown_MultiRate.Value);
        }

        private void WhenConpensateValueChanged()
        {
            if (extendProperty == null || _isChangeValue)
            {
                return;
            }
            this.extendProperty.UpdateConpensate((double)this.numericUpDown_Conpensate.Value);
        }
        /// <summary>
        /// 参数改变事件
        /// </summary>
        private void numericUpDown_CourrentThresholdVoltage_ValueChanged()
        {
            if ((extendProperty == null) || _isChangeValue)
                return;
            // The three threshold controls share this handler, and each accepts 0..3. All three
            // values are sent together, so editing one re-applies the other two.
            int value1 = (int)this.numericUpDown_CourrentThresholdVoltageOne.Value;
            int value2 = (int)this.numericUpDown_CourrentThresholdVoltageTwo.Value;
            int value3 = (int)this.numericUpDown_CourrentThresholdVoltageThree.Value;
            extendProperty.UpdateCurrentThresholdVoltate(value1, value2, value3);
        }
        private void numericUpDown_ModePinControlOne_ValueChanged()
        {
            if ((extendProperty == null) || _isChangeValue)
                return;
            // The three mode-pin controls share this handler, and each accepts 0..3. All three are
            // always sent together.
            int value1 = (int)this.numericUpDown_ModePinControlOne.Value;
            int value2 = (int)this.numericUpDown_ModePinControlTwo.Value;
            int value3 = (int)this.numericUpDown_ModePinControlThree.Value;
            extendProperty.UpdateModePinControl(value1, value2, value3);
        }
        private void numericUpDownVal_ValueChanged()
        {
            if ((extendProperty == null) || _isChangeValue)
                return;
            // Val0, Val1 and Val2 are sent in that order. Each control accepts 0..9999.
            int value1 = (int)this.numericUpDownVal0.Value;
            int value2 = (int)this.numericUpDownVal1.Value;
            int value3 = (int)this.numericUpDownVal2.Value;
            extendProperty.UpDateShadowZoneVal(value1, value2, value3);
        }

        private void numericUpDown_redPersentGain_ValueChanged()
        {
            if ((extendProperty == null) || _isChangeValue)
                return;
            // The three pre-pull current controls share this handler, each with the default 0..100
            // range.
            int value1 = (int)this.numericUpDown_redPersentGain.Value;
            int value2 = (int)this.numericUpDown_greenPersentGain.Value;
            int value3 = (int)this.numericUpDown_bluePersentGain.Value;
            extendProperty.UpdatePreCurrent(value1, value2, value3);
        }

        private void GetCurrent(ChipLS9001ExtendProperty extendProp)
        {
            // The currents are formatted with two decimals and an "ma" suffix: 12.3 is shown as
            // "12.30ma".
            extendProp.GetCurrentMa(this.currentVal);
            this.label_RMA.Text = this.currentVal[0].ToString("f2") + "ma";
            this.label_GMA.Text = this.currentVal[1].ToString("f2") + "ma";
            this.label_BMA.Text = this.currentVal[2].ToString("f2") + "ma";
        }
        private void hScrollBar_RCurrentGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || extendProperty == null)
            {
                return;
            }
            // The sender and event arguments are never read, so OnLoad and the Enter handlers call
            // these with nulls.
            CaculatorShowAndSendGainInfo(hScrollBar_RCurrentGain.Value);
            GetCurrent(extendProperty);
        }

        private void hScrollBar_GCurrentGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || extendProperty == null)
            {
                return;
            }
            CaculatorShowAndSendGainInfo(hScrollBar_GCurrentGain.Value);
            GetCurrent(extendProperty);
        }

        private void hScrollBar_BCurrentGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || extendProperty == null)
            {
                return;
            }
            CaculatorShowAndSendGainInfo(hScrollBar_BCurrentGain.Value);
            GetCurrent(extendProperty);
        }

        private void CaculatorShowAndSendGainInfo(int operHcrollBarValue)
        {
            // With sync checked, all bars take the value of the bar just moved: moving R to 80
            // sends (80, 80, 80). Setting Value from code does not raise Scroll, so this does not
            // recurse.
            if (checkBox_WhiteBalance.Checked)
            {
                hScrollBar_RCurrentGain.Value = operHcrollBarValue;
                hScrollBar_GCurrentGain.Value = operHcrollBarValue;
                hScrollBar_BCurrentGain.Value = operHcrollBarValue;
            }
            floatNumberTextbox_RCurrentGain.Text = hScrollBar_RCurrentGain.Value.ToString();
            floatNumberTextbox_GCurrentGain.Text = hScrollBar_GCurrentGain.Value.ToString();
            floatNumberTextbox_BCurrentGain.Text = hScrollBar_BCurrentGain.Value.ToString();
            int red = hScrollBar_RCurrentGain.Value;
            int green = hScrollBar_GCurrentGain.Value;
            int blue = hScrollBar_BCurrentGain.Value;
            if (extendProperty != null)
            {
                extendProperty.UpdateCurrent(red, green, blue);
            }
        }

        private void floatNumberTextbox_RCurrentGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            // The typed value is clamped, assigned to the bar, and then sent through the scroll
            // handler so that the text, UpdateCurrent and the mA labels all follow. A value above
            // the bar's Maximum throws when assigned.
            hScrollBar_RCurrentGain.Value = UpdateCurrentGain(floatNumberTextbox_RCurrentGain, hScrollBar_RCurrentGain);
            hScrollBar_RCurrentGain_Scroll(null, null);
        }

        private void floatNumberTextbox_GCurrentGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            hScrollBar_GCurrentGain.Value = UpdateCurrentGain(floatNumberTextbox_GCurrentGain, hScrollBar_GCurrentGain);
            hScrollBar_GCurrentGain_Scroll(null, null);
        }

        private void floatNumberTextbox_BCurrentGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            hScrollBar_BCurrentGain.Value = UpdateCurrentGain(floatNumberTextbox_BCurrentGain, hScrollBar_BCurrentGain);
            hScrollBar_BCurrentGain_Scroll(null,null);
        }
        private int UpdateCurrentGain(Nova.Control.FloatNumberTextbox textbox, HScrollBar bar)
        {
            // Fractional text is rounded. Text that is not a number keeps the bar's value. The
            // result is clamped to 0..1001: -5 gives 0 and 1500 gives 1001.
            decimal parsed;
            int currentGain;
            if (decimal.TryParse(textbox.Text, out parsed))
            {
                // Clamping to -1..1002 before the cast keeps huge inputs from overflowing int:
                // 1e30 becomes 1002 and then 1001. Math.Round rounds halves to even, so 2.5 gives
                // 2 and 3.5 gives 4.
                currentGain = (int)Math.Round(Math.Max(-1m, Math.Min(1002m, parsed)));
            }
            else
            {
                currentGain = bar.Value;
            }
            currentGain = currentGain < 0 ? 0 : currentGain;
            currentGain = currentGain > 1001 ? 1001 : currentGain;
            return currentGain;
        }

        private void floatNumberTextbox_RCurrentGain_LostFocus(object sender, EventArgs e)
        {
            // Leaving the box commits the typed value through the same path as pressing Enter.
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

        private void checkBox_LowPower_CheckedChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue)
                return;
            // Bound in the designer. The checkbox is loaded from IsLowPower in InitilizeUI.
            extendProperty.UpdateLowPower(checkBox_LowPower.Checked);

        }

        /// <summary>
        /// Has no _isChangeValue guard, so it also runs while InitilizeUI selects an index. Index 0
        /// maps to (0, 0), 1 to (1, 0) and 2 to (1, 1).
        /// </summary>
        private void comboBoxWith_rection_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nCoutcon;
            int nLR = 0;
            if (comboBoxWith_rection.SelectedIndex == 0)
            {
                nCoutcon = 0;
            }
            else
            {
                nCoutcon = 1;
                nLR = this.comboBoxWith_rection.SelectedIndex - 1;
            }
            extendProperty.SetOutCon(nCoutcon, nLR);
        }

        /// <summary>
        /// Wired in the designer but empty. The threshold values are applied by the shared delegate
        /// added in AddEventHandlers.
        /// </summary>
        private void numericUpDown_CourrentThresholdVoltageOne_ValueChanged(object sender, EventArgs e)
        {

        }

        private void numericUpDown_PowerOnTime_ValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue)
            {
                return;
            }
            // Despite their names, these are the three power-on time values, with ranges 1..4095,
            // 1..256 and 1..256.
            int RValue = (int)this.numericUpDown_PowerOnTime1.Value;
            int GValue = (int)this.numericUpDown_PowerOnTime2.Value;
            int BValue = (int)this.numericUpDown_PowerOnTime3.Value;
            extendProperty.SetPowerOnTime(RValue, GValue, BValue);
        }

        private void numericUpDown_PowerOnCycle_ValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue)
            {
                return;
            }
            // The cycle control accepts 1..15.
            int cycle = (int)this.numericUpDown_PowerOnCycle.Value;
            extendProperty.SetPowerOnCycle(cycle);
        }

        private void checkBox_OpenTestSwitch_CheckedChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue)
            {
                return;
            }
            // The open-detection box is applied through SetSendMode and loaded from ModuleSwitch.
            extendProperty.SetSendMode(checkBox_OpenTestSwitch.Checked);
        }

        private void numericUpDown_LowGrayMaDianOpt_ValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue)
            {
                return;
            }
            // Accepts 1..8. At load it is read back through GetMinPulseSelf and MinWidth.
            int value = (int)this.numericUpDown_LowGrayMaDianOpt.Value;
            extendProperty.UpdateMinPlus(value);
        }

        private void numericUpDown_ResistanceR_ValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue)
                return;
            // All three resistance controls share this handler and send all three values.
            int value1 = (int)this.numericUpDown_ResistanceR.Value;
            int value2 = (int)this.numericUpDown_ResistanceG.Value;
            int value3 = (int)this.numericUpDown_ResistanceB.Value;
            extendProperty.UpdateResistance(value1, value2, value3);
        }

        private void comboBox_RGBSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue)
                return;
            // The index follows the designer's six orders from RGB (0) to BRG (5).
            int nVule = comboBox_RGBSort.SelectedIndex;
            extendProperty.UpdataSetRGBSeq(nVule);
        }

        private void numericUpDown_CurrentEdit_ValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue)
                return;
            // Both the checkbox and the numeric control are wired here, so either change sends the
            // enable flag (1 or 0) together with the 0..63 value.
            extendProperty.SetEFUSE(this.checkBox_CurrentEdit.Checked ? 1 : 0,(int)this.numericUpDown_CurrentEdit.Value);
        }

        private void numericUpDown_powerLazy1_ValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue)
                return;
            // Stores only the changed delay, but sends both. The controls accept 0..4 and 0..8.
            extendProperty.PowerLazy1 = (int)this.numericUpDown_powerLazy1.Value;
            extendProperty.SetPowerOnDelays((int)this.numericUpDown_powerLazy1.Value, (int)this.numericUpDown_powerLazy2.Value);
        }

        private void numericUpDown_powerLazy2_ValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue)
                return;
            extendProperty.PowerLazy2 = (int)this.numericUpDown_powerLazy2.Value;
            extendProperty.SetPowerOnDelays((int)this.numericUpDown_powerLazy1.Value, (int)this.numericUpDown_powerLazy2.Value);
        }

        private void SetParam(int index, int rVal, int gVal, int bVal)
        {
            // This is the only guard for the extend-parameter handlers, which read their controls
            // before calling it.
            if (extendProperty == null || _isChangeValue)
                return;
            extendProperty.SetParamByIndex(index, rVal, gVal, bVal);
        }

        private void numericUpDown_extendParm1_ValueChanged(object sender, EventArgs e)
        {
            // The green and blue controls of this row are disabled with a maximum of 0, so they
            // always pass 0 with index 0.
            int rVal = (int)this.numericUpDown_extendParm1.Value;
            int gVal = (int)this.numericUpDown_gExtendParm1.Value;
            int bVal = (int)this.numericUpDown_bExtendParm1.Value;
            SetParam(0, rVal, gVal, bVal);
        }

        private void numericUpDown_extendParm2_ValueChanged(object sender, EventArgs e)
        {
            int rVal = (int)this.numericUpDown_extendParm2.Value;
            int gVal = (int)this.numericUpDown_gExtendParm2.Value;
            int bVal = (int)this.numericUpDown_bExtendParm2.Value;
            SetParam(1, rVal, gVal, bVal);
        }

        private void numericUpDown_extendParm3_ValueChanged(object sender, EventArgs e)
        {
            int rVal = (int)this.numericUpDown_extendParm3.Value;
            int gVal = (int)this.numericUpDown_gExtendParm3.Value;
            int bVal = (int)this.numericUpDown_bExtendParm3.Value;
            SetParam(2, rVal, gVal, bVal);
            // Runs even during InitilizeUI because it sits outside SetParam's guard. A loaded or
            // chosen value of 0 disables the 0..15 green control, and 1 enables it.
            numericUpDown_gExtendParm3.Enabled = (rVal > 0);
        }

        private void numericUpDown_gExtendParm3_ValueChanged(object sender, EventArgs e)
        {
            // Sends the same index-2 triple as the red control, so either edit re-applies the
            // whole row.
            int rVal = (int)this.numericUpDown_extendParm3.Value;
            int gVal = (int)this.numericUpDown_gExtendParm3.Value;
            int bVal = (int)this.numericUpDown_bExtendParm3.Value;
            SetParam(2, rVal, gVal, bVal);
        }

        #endregion


    }
}
