/*
 * A WinForms user control for editing a scan board's extended chip settings. Each control's change
 * handler writes into a private ChipLS9005ExtendProperty copy, and ApplyData copies that copy back
 * into the assigned ScanBoardProperty. Setting ScanBdProp loads the copy, and the Load event fills
 * every control from it; while that happens the _isChangeValue flag mutes the guarded handlers, so
 * filling the form writes nothing back. Several handlers chain: changing the system clock, mode,
 * start refresh rate or low-power flag recomputes gamma defaults or compensation and writes them
 * into controls, which then fire their own handlers. The Send button queues SendData on the thread
 * pool, which sends clock, sub-field and refresh settings, then gamma tables and DM data, through
 * ServerProxy to broadcast addresses; write completions are marshalled back to the UI thread to
 * close the progress form and report the result.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Files;
using Nova.Control;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using System.Threading;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Equipment.Protocol;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS9005扩展UI界面
    /// </summary>
    public partial class UC_LS9005Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Board settings handed in through ScanBdProp. SendData reads SubFields, SubFieldPart,
        /// RefNumPerVs and GammaValue from it, and ApplyData writes the edited chip settings back
        /// into its ChipPropey.
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        /// <summary>
        /// Re-entrancy guard, true while InitilizeUI pushes stored values into controls. Every
        /// guarded handler returns at once while it is set, so filling the form never writes back
        /// into extendProperty or starts the chained recalculations.
        /// </summary>
        private bool _isChangeValue = false;
        /// <summary>
        /// Private working copy of the chip settings, created here with the control. ScanBdProp
        /// fills it with CopyTo, the handlers edit it, and ApplyData copies it back to the board
        /// property.
        /// </summary>
        private ChipLS9005ExtendProperty extendProperty = new ChipLS9005ExtendProperty();
        /// <summary>
        /// Language table cached by Translate on Load; it is used to look up the progress and
        /// result messages, with the built-in text used whenever a lookup fails.
        /// </summary>
        private Hashtable _hsTable;
        /// <summary>
        /// Handlers are attached only after InitializeComponent, so the initial values set there
        /// (for example a system clock of 125 and an ROScale of 12) do not fire the delegates added
        /// in AddEventHandlers.
        /// </summary>
        public UC_LS9005Extend()
        {
            InitializeComponent();
            Initialization();
        }

        /// <summary>
        /// Wires every control to its handler. Groups of three R/G/B or one/two/three controls
        /// share a handler that re-reads all three controls, so changing any one of them sends the
        /// full triple to extendProperty.
        /// </summary>
        private void AddEventHandlers()
        {
            // The controls are filled on Load rather than in the constructor, by which time
            // ScanBdProp may have been assigned.
            this.Load += delegate { OnLoad(); };
            this.textBox_Frame.TextChanged += delegate { WhenFrameTextChanged(); };
            this.numericUpDown_GammaStep.ValueChanged += delegate { WhenGammaStepValueChanged(); };
            this.numericUpDown_GammaValue.ValueChanged += delegate { WhenGammaValueChanged(); };
            this.textBox_minGama.TextChanged += delegate { WhenMinGamaTextChanged(); };
            this.comboBox_highNumber.SelectedIndexChanged += delegate { WhenHighNumberModeSelectedIndexChanged(); };
            this.comboBox_StartRefresh.SelectedIndexChanged += delegate { WhenStartRefreshSelectedIndexChanged(); };
            // All nine jump controls route by colour: the tag picks SetErrorRed, SetErrorGreen or
            // SetErrorBlue, and each of these re-reads all three controls of its colour.
            this.numericUpDown_redJumpOne.ValueChanged += delegate { WhenMidCompsentionValueChanged("red"); };
            this.numericUpDown_redJumpTwo.ValueChanged += delegate { WhenMidCompsentionValueChanged("red"); };
            this.numericUpDown_redJumpThree.ValueChanged += delegate { WhenMidCompsentionValueChanged("red"); };
            this.numericUpDown_greenJumpOne.ValueChanged += delegate { WhenMidCompsentionValueChanged("green"); };
            this.numericUpDown_greenJumpTwo.ValueChanged += delegate { WhenMidCompsentionValueChanged("green"); };
            this.numericUpDown_greenJumpThree.ValueChanged += delegate { WhenMidCompsentionValueChanged("green"); };
            this.numericUpDown_blueJumpOne.ValueChanged += delegate { WhenMidCompsentionValueChanged("blue"); };
            this.numericUpDown_blueJumpTwo.ValueChanged += delegate { WhenMidCompsentionValueChanged("blue"); };
            this.numericUpDown_blueJumpThree.ValueChanged += delegate { WhenMidCompsentionValueChanged("blue"); };
            this.numericUpDown_sysClkAndPhase.ValueChanged += delegate { WhenSysClkAndPhaseValueChanged(); };
            this.crystalButton_SendData.Click += delegate { WhenSendDataClick(); };
            this.crystalButton_DefaultGamma.Click += delegate { WhenDefaultGammaClick(); };
            this.crystalButton_Conpensate.Click += delegate { WhenConpensateClick(); };
            this.numericUpDown_MultiRate.ValueChanged += delegate { WhenMultiValueChanged(); };
            this.numericUpDown_Conpensate.ValueChanged += delegate { WhenConpensateValueChanged(); };
            this.checkBox_CorrectionEnable.CheckedChanged += delegate { WhenCorrectionEnableChanged(); };
            // The low-power box has two subscribers: checkBox_LowPower_CheckedChanged, attached in
            // InitializeComponent, runs first because delegates fire in subscription order, and
            // then WhenIsNew9005Changed runs.
            this.checkBox_LowPower.CheckedChanged += delegate { WhenIsNew9005Changed(); };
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
            //HScrollBar 右键菜单自动增加粘贴事件，因此此处先次性注销后添加事件处理
            this.floatNumberTextbox_RCurrentGain.LostFocus -= new EventHandler(floatNumberTextbox_RCurrentGain_LostFocus);
            this.floatNumberTextbox_GCurrentGain.LostFocus -= new EventHandler(floatNumberTextbox_GCurrentGain_LostFocus);
            this.floatNumberTextbox_BCurrentGain.LostFocus -= new EventHandler(floatNumberTextbox_BCurrentGain_LostFocus);
            // Removing each handler before adding it keeps exactly one subscription per box, even
            // if this method runs again. LostFocus reuses the Enter-key path, so text typed or
            // pasted into a gain box is clamped and applied when focus leaves it.
            this.floatNumberTextbox_RCurrentGain.LostFocus += new EventHandler(floatNumberTextbox_RCurrentGain_LostFocus);
            this.floatNumberTextbox_GCurrentGain.LostFocus += new EventHandler(floatNumberTextbox_GCurrentGain_LostFocus);
            this.floatNumberTextbox_BCurrentGain.LostFocus += new EventHandler(floatNumberTextbox_BCurrentGain_LostFocus);
        }

        /// <summary>
        /// The board property is returned exactly as it was assigned; only its chip settings are
        /// copied.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                return _scanBdProp;
            }
            set
            {
                // Only a ChipLS9005ExtendProperty is copied into the working copy. Any other chip
                // type leaves extendProperty with its previous values, while the new board
                // property is still stored. Because the values are copied, edits stay local until
                // ApplyData.
                if (value.ChipPropey is ChipLS9005ExtendProperty)
                    (value.ChipPropey as ChipLS9005ExtendProperty).CopyTo(extendProperty);

                _scanBdProp = value;
            }
        }


        /// <summary>
        /// Because extendProperty is created with the control, this becomes true once ScanBdProp
        /// has been assigned.
        /// </summary>
        public bool IsPropValid
        {
            get { return (extendProperty != null && _scanBdProp != null); }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialization()
        {
            // ChipType is set on the base class before the handlers are attached.
            base.ChipType = ChipType.TypeLS9005;
            AddEventHandlers();
        }

        /// <summary>
        /// 语言切换（初始化和切换语言时调用）
        /// </summary>
        private void Translate()
        {
            // Only the table is cached. OnLoad calls this before filling the controls, so any
            // message shown afterwards can be translated.
            _hsTable = base.LanguageTable;
            
        }
        #region update UI
        /// <summary>
        /// Copies every stored setting into its control. Callers in this class always pass
        /// extendProperty itself, so extendProp and extendProperty name the same object. Apart from
        /// toggling the guard, nothing happens until ScanBdProp is assigned.
        /// </summary>
        private void InitilizeUI(ChipLS9005ExtendProperty extendProp)
        {
            // Set first so that each assignment below, which may raise ValueChanged, TextChanged
            // or SelectedIndexChanged, lands in a handler that returns at once.
            this._isChangeValue = true;
            if (this.ScanBdProp != null)
            {
                numericUpDown_redJumpTwo.Text = extendProp.RedJumpTwo.ToString();
                numericUpDown_greenJumpTwo.Text = extendProp.GreenJumpTwo.ToString();
                numericUpDown_blueJumpTwo.Text = extendProp.BlueJumpTwo.ToString();
                numericUpDown_redJumpOne.Text = extendProp.RedJumpOne.ToString();
                numericUpDown_greenJumpOne.Text = extendProp.GreenJumpOne.ToString();
                numericUpDown_blueJumpOne.Text = extendProp.BlueJumpOne.ToString();
                numericUpDown_redJumpThree.Text = extendProp.RedJumpThree.ToString();
                numericUpDown_greenJumpThree.Text = extendProp.GreenJumpThree.ToString();
                numericUpDown_blueJumpThree.Text = extendProp.BlueJumpThree.ToString();
                // Value is assigned directly, so MaxBrightness has to fit the control's default
                // range of 0 to 100, because a NumericUpDown rejects an out-of-range Value.
                numericUpDown_maxBrightValue.Value = extendProp.MaxBrightness;
                textBox_minGama.Text = extendProp.GammaStartValue.ToString();
                textBox_MaxGama.Text = extendProp.GammaMaxValue.ToString();
                // The gamma step and factor are copied only when they lie within the control
                // limits (1..256 and 1.0..4.0); otherwise the control keeps its previous value.
                if (extendProp.GammaShift >= numericUpDown_GammaStep.Minimum && extendProp.GammaShift <= numericUpDown_GammaStep.Maximum)
                    numericUpDown_GammaStep.Value = extendProp.GammaShift;
                if ((decimal)extendProp.GammaValue >= numericUpDown_GammaValue.Minimum && (decimal)extendProp.GammaValue <= numericUpDown_GammaValue.Maximum)
                    numericUpDown_GammaValue.Value = (decimal)extendProp.GammaValue;

                checkBox_LowPower.Checked = extendProp.IsLowPower;
                // Sets the three gain bars and their text boxes; the bars accept 0..1000.
                InitCurrentGain();

                textBox_Frame.Text = extendProp.FriedFreuquance.ToString();
                // The clock must fit 0..9999 and the compensation 0..20000, the limits of the two
                // controls.
                numericUpDown_sysClkAndPhase.Value = extendProp.SystemClock;
                numericUpDown_Conpensate.Value = (decimal)extendProp.CompensateValue;

                // Any non-zero PassThroughMode checks the box.
                checkBox_PassThrough.Checked = (extendProp.PassThroughMode == 0x00) ? false : true;

                // The mode list is rebuilt as strings, and the position of HighNumber is found by
                // comparing string forms. If the value is absent, the loop ends with index equal
                // to Count and the last entry is chosen: with a list of 8, 16 and 32, the value 16
                // selects index 1 and 64 selects index 2. An empty list gives index 0, equal to
                // Count, so SelectedIndex becomes -1 and nothing is selected.
                int index = 0;
                this.comboBox_highNumber.Items.Clear();
                foreach (int item in extendProp.HighNumberList)
                {
                    this.comboBox_highNumber.Items.Add(item.ToString());
                }
                foreach (int item in extendProp.HighNumberList)
                {
                    if (item.ToString() == extendProp.HighNumber.ToString())
                        break;
                    else
                        index += 1;
                }
                if (index == extendProp.HighNumberList.Count)
                    this.comboBox_highNumber.SelectedIndex = index - 1;
                else
                    this.comboBox_highNumber.SelectedIndex = index;


                // The threshold and mode-pin triples, each limited to 0..3 by their controls, go
                // through the base helper rather than a direct Value assignment.
                SetNumericUpDownControlValue(numericUpDown_CourrentThresholdVoltageOne, extendProp.CurrentThresholdVoltateOne);
                SetNumericUpDownControlValue(numericUpDown_CourrentThresholdVoltageTwo, extendProp.CurrentThresholdVoltateTwo);
                SetNumericUpDownControlValue(numericUpDown_CourrentThresholdVoltageThree, extendProp.CurrentThresholdVoltateThree);

                SetNumericUpDownControlValue(numericUpDown_ModePinControlOne, extendProp.ModePinControlOne);
                SetNumericUpDownControlValue(numericUpDown_ModePinControlTwo, extendProp.ModePinControlTwo);
                SetNumericUpDownControlValue(numericUpDown_ModePinControlThree, extendProp.ModePinControlThree);

                //矫正修正参数
                extendProp.GetCorrectionDispersion();
                // The six correction controls allow 0.05..0.5 for dispersion and 0.33..3.0 for
                // calibration, and they are filled only after GetCorrectionDispersion has run.
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_RCorrectionDispersion, extendProp.CorrectionDispersionOne);
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_GCorrectionDispersion, extendProp.CorrectionDispersionTwo);
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_BCorrectionDispersion, extendProp.CorrectionDispersionThree);

                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_RCalibrationcorrectionparameters, extendProp.CalibrationcorrectionparametersOne);
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_GCalibrationcorrectionparameters, extendProp.CalibrationcorrectionparametersTwo);
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_BCalibrationcorrectionparameters, extendProp.CalibrationcorrectionparametersThree);
                //预下拉参数
                SetNumericUpDownControlValue(numericUpDownVal0, extendProp.ShadowZeroVal0);
                SetNumericUpDownControlValue(numericUpDownVal1, extendProp.ShadowZeroVal1);
                SetNumericUpDownControlValue(numericUpDownVal2, extendProp.ShadowZeroVal2);




                // Uses the same string search as the mode list: a start refresh rate missing from
                // StarRefreshRateList selects the last rate, and an empty list leaves the combo
                // box with no selection.
                this.comboBox_StartRefresh.Items.Clear();
                index = 0;
                foreach (int item in extendProp.StarRefreshRateList)
                {
                    this.comboBox_StartRefresh.Items.Add(item.ToString());
                }
                foreach (int item in extendProp.StarRefreshRateList)
                {
                    if (item.ToString() == extendProp.StarRefreshRate.ToString())
                        break;
                    else
                        index += 1;
                }
                if (index == extendProperty.StarRefreshRateList.Count)
                    this.comboBox_StartRefresh.SelectedIndex = index - 1;
                else
                    this.comboBox_StartRefresh.SelectedIndex = index;

                SetNumericUpDownControlValue(numericUpDown_redPersentGain, extendProp.RedPresentGain);
                SetNumericUpDownControlValue(numericUpDown_greenPersentGain, extendProp.GreenPresentGain);
                SetNumericUpDownControlValue(numericUpDown_bluePersentGain, extendProp.BluePresentGain);
                // GearCurrent is converted for the multiplier control, which is limited to 0..7.
                SetNumericUpDownControlValue(numericUpDown_MultiRate, (decimal)extendProp.GearCurrent);

                checkBox_CorrectionEnable.Checked = extendProp.GetCorrectionState();
                // ROScale is converted from double for the 0..32 control.
                SetNumericUpDownControlValue(numericUpDown_ROScale, (decimal)extendProp.ROScale);

                extendProperty.GetShiftClockSelf();
                extendProperty.GetShiftLen6619Self();
            }
            // Cleared last, so the handlers resume only after every control shows the stored
            // values.
            this._isChangeValue = false;
        }
        #endregion
        /// <summary>
        /// 界面加载时事件处理
        /// </summary>
        private void OnLoad()
        {
            // Order matters here: the language table is cached first, the controls are filled
            // under the guard, and the scroll handlers run only after the guard is cleared.
            Translate();

            InitilizeUI(this.extendProperty);

            // Setting a scroll bar's Value does not raise Scroll, so the three handlers are called
            // directly to mirror the bar values into the text boxes and hand them to
            // UpdateCurrent. With the sync box unchecked, as it starts, each call passes the same
            // three values. This step is skipped in the designer.
            if (!this.DesignMode)
            {
                hScrollBar_RCurrentGain_Scroll(null, null);
                hScrollBar_GCurrentGain_Scroll(null, null);
                hScrollBar_BCurrentGain_Scroll(null, null);
            }
        }

        #region update set err
        /// <summary>
        /// Stores the three red jump values, then passes them to UpdateSetError in the order one,
        /// three, two, with flag given twice (0 for red, 1 for green, 2 for blue). The gamma
        /// maximum box is disabled and read-only, so refreshing it here from GammaMaxValue is the
        /// only way a change becomes visible.
        /// </summary>
        private void SetErrorRed(int flag)
        {
            if (this.extendProperty == null || _isChangeValue)
                return;

            double red2 = (double)numericUpDown_redJumpTwo.Value;
            double red3 = (double)numericUpDown_redJumpThree.Value;
            double red1 = (double)numericUpDown_redJumpOne.Value;
            extendProperty.RedJumpTwo = red2;
            extendProperty.RedJumpOne = red1;
            extendProperty.RedJumpThree = red3;

            this.extendProperty.UpdateSetError(flag, flag, red1, red3, red2, 0d);
            textBox_MaxGama.Text = extendProperty.GammaMaxValue.ToString();
        }

        /// <summary>
        /// Green counterpart of SetErrorRed: the same argument order (one, three, two), with flag 1
        /// from WhenMidCompsentionValueChanged.
        /// </summary>
        private void SetErrorGreen(int flag)
        {
            if (this.extendProperty == null || _isChangeValue)
                return;

            double green2 = (double)numericUpDown_greenJumpTwo.Value;
            double green3 = (double)numericUpDown_greenJumpThree.Value;
            double green1 = (double)numericUpDown_greenJumpOne.Value;
            extendProperty.GreenJumpTwo = green2;
            extendProperty.GreenJumpOne = green1;
            extendProperty.GreenJumpThree = green3;

            this.extendProperty.UpdateSetError(flag, flag, green1, green3, green2, 0d);
            textBox_MaxGama.Text = extendProperty.GammaMaxValue.ToString();
        }

        /// <summary>
        /// Blue counterpart of SetErrorRed, with flag 2.
        /// </summary>
        private void SetErrorBlue(int flag)
        {
            if (this.extendProperty == null || _isChangeValue)
                return;

            double blue2 = (double)numericUpDown_blueJumpTwo.Value;
            double blue3 = (double)numericUpDown_blueJumpThree.Value;
            double blue1 = (double)numericUpDown_blueJumpOne.Value;
            extendProperty.BlueJumpTwo = blue2;
            extendProperty.BlueJumpOne = blue1;
            extendProperty.BlueJumpThree = blue3;

            this.extendProperty.UpdateSetError(flag, flag, blue1, blue3, blue2, 0d);
            textBox_MaxGama.Text = extendProperty.GammaMaxValue.ToString();
        }
        /// <summary>
        /// Loads the default gamma start value and step for the current settings and writes them
        /// into the controls. It does not set the guard, so outside InitilizeUI these writes fire
        /// WhenMinGamaTextChanged and WhenGammaStepValueChanged, which store the defaults back into
        /// extendProperty. The returned length must lie in 1..256 for the step control.
        /// </summary>
        private void UpdateGamma()
        {
            int supstart;
            int len;
            this.extendProperty.GetGammaDefaultClock(out supstart, out len);
            this.textBox_minGama.Text = supstart.ToString();
            this.numericUpDown_GammaStep.Value = len;
        }
        /// <summary>
        /// Round trip used after a change that alters many settings: commit the working copy to the
        /// board property, then redraw every control from it under the guard. It is skipped while
        /// the guard is set, so it cannot recurse from inside InitilizeUI.
        /// </summary>
        private void UpdateParam() 
        {
            if (this._isChangeValue || this.extendProperty == null)
                return;
            ApplyData();
            InitilizeUI(this.extendProperty);
        }

        /// <summary>
        /// The bars are set through Value, which does not raise Scroll, so UpdateCurrent is not
        /// called from here; the values must be in 0..1000.
        /// </summary>
        private void InitCurrentGain()
        {
            if (this.extendProperty == null)
                return;

            hScrollBar_RCurrentGain.Value = extendProperty.CurrentRed;
            hScrollBar_GCurrentGain.Value = extendProperty.CurrentGreen;
            hScrollBar_BCurrentGain.Value = extendProperty.CurrentBlue;
            this.floatNumberTextbox_RCurrentGain.Text = extendProperty.CurrentRed.ToString();
            this.floatNumberTextbox_GCurrentGain.Text = extendProperty.CurrentGreen.ToString();
            this.floatNumberTextbox_BCurrentGain.Text = extendProperty.CurrentBlue.ToString();
        }
        #endregion
        #region send data
        /// <summary>
        /// Runs on a thread-pool thread. The state argument is the same working copy, but the field
        /// is read directly. Parameters are recomputed before SendData builds its requests.
        /// </summary>
        private void SendDataThreadCabllBack(object state)
        {
            if (this.extendProperty != null)
            {
                extendProperty.UpdateParamaters(false);
                SendData();
            }
        }
        /// <summary>
        /// update ExtendProoerty
        /// </summary>
        public override void SaveDataParam()
        {
            // Saving means committing the working copy to the board property, exactly as ApplyData
            // does.
            ApplyData();
        }
        /// <summary>
        /// Recomputes the parameters, reinitialises, then copies the working copy into
        /// _scanBdProp.ChipPropey. It expects ScanBdProp to be assigned and to hold a
        /// ChipLS9005ExtendProperty, the only type the setter copies from.
        /// </summary>
        public void ApplyData()
        {
            this.extendProperty.UpdateParamaters(false);
            extendProperty.Initailize(true);
            this.extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipLS9005ExtendProperty);
        }

        /// <summary>
        /// 发送数据到服务器
        /// </summary>
        private void SendData()
        {
            // Nothing is sent without a proxy, a selected port and a working copy.
            if (base.ServerProxy == null || base.SelectedPortName == null || this.extendProperty == null)
                return;
            // Four plain writes go first, each to the broadcast sender, port and scan-board
            // addresses: clock phase from PositiveScan, clock high from NegetiveScan, then the
            // sub-field settings and RefNumPerVs from the board property. None of them has a
            // completion callback, so none of them closes the progress form.
            PackageRequestWriteData requestKeyMsg = TGProtocolParser.SetGclkPhase(SelectedPortName,
                                                                                   SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                   SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                   SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, extendProperty.PositiveScan, null, null);
            base.ServerProxy.SendRequestWriteData(requestKeyMsg);

           PackageRequestWriteData requestKeyMsg1 = TGProtocolParser.SetGclkHigh(SelectedPortName,
                                                                                   SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                   SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                   SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, extendProperty.NegetiveScan, null, null);
            base.ServerProxy.SendRequestWriteData(requestKeyMsg1);

            PackageRequestWriteData requestKeyMsg2 = TGProtocolParser.SetSubField(SelectedPortName,
                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, this._scanBdProp.SubFields,this._scanBdProp.SubFieldPart, null, null);
            base.ServerProxy.SendRequestWriteData(requestKeyMsg2);

            PackageRequestWriteData requestKeyMsg3 = TGProtocolParser.SetRefNumPerVs(SelectedPortName,
                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, this._scanBdProp.RefNumPerVs, null, null);
            base.ServerProxy.SendRequestWriteData(requestKeyMsg3);

            // Gamma tables are rebuilt and sent only when a table already exists. The board stores
            // the gamma factor in tenths, so a GammaValue of 28 is passed as 2.8.
            if (extendProperty.GammaTable != null)
            {
                extendProperty.GetGamaTable(_scanBdProp.GammaValue / 10.0f, extendProperty.GammaStartValue, extendProperty.GammaShift, extendProperty.GammaMaxValue);
                // The table is cut into 512-byte pieces; pieces 0, 1 and 2 become the red, green
                // and blue data, so the table must hold more than 1024 bytes for the third piece
                // to exist.
                List<List<byte>> gammas = extendProperty.GammaTable.SplitEnumerable(512);

                // Each piece is first written to its own temporary file, because the requests
                // below take file paths rather than bytes.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, gammas[0].ToArray(), true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, gammas[1].ToArray(), true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, gammas[2].ToArray(), true);
                
                // The three file writes share OnWriteCompleteRequest; their tags tell them apart,
                // and only success of the red table is reported to the user.
                PackageRequestWriteFile packageMsg = TGProtocolParser.SetRedGammaTable(SelectedPortName,
                                                                                 SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                 SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                 SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                 "SetRedGammaTable",
                                                                                 false,
                                                                                 ConstValue.TEMP_GAMMA_FILE,
                                                                                 0,
                                                                                 null,
                                                                                 OnWriteCompleteRequest);
                base.ServerProxy.SendRequestWriteFile(packageMsg);

                packageMsg = TGProtocolParser.SetGreenGammaTable(SelectedPortName,
                                                                                  SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                  SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                  SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                  "SetGreenGammaTable",
                                                                                  false,
                                                                                  ConstValue.TEMP_GREEN_GAMMA_FILE,
                                                                                  0,
                                                                                  null,
                                                                                  OnWriteCompleteRequest);
                base.ServerProxy.SendRequestWriteFile(packageMsg);

                packageMsg = TGProtocolParser.SetBlueGammaTable(SelectedPortName,
                                                                                  SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                  SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                  SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                  "SetBlueGammaTable",
                                                                                  false,
                                                                                  ConstValue.TEMP_BLUE_GAMMA_FILE,
                                                                                  0,
                                                                                  null,
                                                                                  OnWriteCompleteRequest);
                base.ServerProxy.SendRequestWriteFile(packageMsg);
            }

            // Each optional buffer is sent only when present. PmData has no completion callback,
            // while the three DM buffers do. DmFirstData goes with SetScanner_DMWSP, DmSecondData
            // with SetScanner_DMThird and DmThridData with SetScanner_DMFirst.
            if (extendProperty.PmData != null)
            {
                PackageRequestWriteData requestKeyMsg5 = TGProtocolParser.SetScanner_DMSecond(SelectedPortName,
                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Send9929PmData", false, extendProperty.PmData, null, null);
                base.ServerProxy.SendRequestWriteData(requestKeyMsg5);
            }

            if (extendProperty.DmFirstData != null)
            {
                PackageRequestWriteData requestKeyMsg6 = TGProtocolParser.SetScanner_DMWSP(SelectedPortName,
                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMWSP", false, extendProperty.DmFirstData, null, OnWriteCompleteRequest);
                base.ServerProxy.SendRequestWriteData(requestKeyMsg6);
            }
            if (extendProperty.DmSecondData != null)
            {
                PackageRequestWriteData requestKeyMsg7 = TGProtocolParser.SetScanner_DMThird(SelectedPortName,
                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMThird", false, extendProperty.DmSecondData, null, OnWriteCompleteRequest);
                base.ServerProxy.SendRequestWriteData(requestKeyMsg7);
            }
            if (extendProperty.DmThridData != null)
            {
                PackageRequestWriteData requestKeyMsg8 = TGProtocolParser.SetScanner_DMFirst(SelectedPortName,
                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", false, extendProperty.DmThridData, null, OnWriteCompleteRequest);
                base.ServerProxy.SendRequestWriteData(requestKeyMsg8);
            }
        }

        /// <summary>
        /// Completion callback for the tagged writes. It may arrive on a worker thread, so it
        /// re-invokes itself on the UI thread through Invoke, which blocks the caller until the UI
        /// thread has run it.
        /// </summary>
        private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                string language = string.Empty;
                // Success needs all three results: ack code 0, communication success and package
                // ok. Only the red gamma write closes the progress form and shows the success box;
                // other successful writes are silent. Every failed write closes the form and shows
                // an error, so several failures show several boxes.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Success && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetRedGammaTable")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this._hsTable, out language))
                            language = "发送成功！";
                        base.CloseProcessForm();
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, language, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this._hsTable, out language))
                        language = "发送失败！";
                    base.CloseProcessForm();
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, language, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler simpleHandler = new CompletePackageRequestEventHandler(OnWriteCompleteRequest);
                this.Invoke(simpleHandler, new object[] { sender, e });
            }
        }
        #endregion
        #region UI event
        //ROscale
        private void WhenROScaleValueChanged() 
        {
            // The new scale is stored, then passed with the current FixValue (whose control stays
            // hidden) to UpdateFixvalueAndROScale; the control allows 0..32.
            if (this.extendProperty == null || _isChangeValue)
                return;
            double roscale = (double)this.numericUpDown_ROScale.Value;
            this.extendProperty.ROScale = (double)roscale;
            this.extendProperty.UpdateFixvalueAndROScale(this.extendProperty.FixValue, roscale);
        }

        /// <summary>
        /// Applies a typed field frequency. Empty text is ignored so the box can be cleared and
        /// retyped. Text that is not an integer is replaced by 60, which raises TextChanged again
        /// and applies 60. Values below 30 stay in the box but are not stored: typing 25 changes
        /// nothing, while 50 updates FriedFreuquance and calls UpdateFieldFrequency(50).
        /// </summary>
        private void WhenFrameTextChanged()
        {
            if (this.textBox_Frame.Text == "")
                return;
            if (this.extendProperty == null || _isChangeValue)
                return;
            int result = 0;
            if (!int.TryParse(this.textBox_Frame.Text, out result))
            {
                textBox_Frame.Text = "60";
                return;
            }
            if (Convert.ToInt32(this.textBox_Frame.Text) >= 30)
            {
                this.extendProperty.FriedFreuquance = Convert.ToInt32(this.textBox_Frame.Text);
                this.extendProperty.UpdateFieldFrequency(Convert.ToInt32(this.textBox_Frame.Text));
            }
        }

        /// <summary>
        /// The clock is applied first, then gamma defaults are recomputed for it and written into
        /// the gamma controls, then GetDeltaKSelf runs and the resulting CompensateValue is shown.
        /// Writing that value raises WhenConpensateValueChanged, which passes it to
        /// UpdateConpensate; it must stay within 0..20000.
        /// </summary>
        private void WhenSysClkAndPhaseValueChanged()
        {
            if (_isChangeValue || this.extendProperty == null)
                return;
            this.extendProperty.UpdateSystemClock((int)numericUpDown_sysClkAndPhase.Value);
            UpdateGamma();
            this.extendProperty.GetDeltaKSelf();
            numericUpDown_Conpensate.Value = (decimal)extendProperty.CompensateValue;
        }

        /// <summary>
        /// The selected item is the string form of a mode number, so Convert.ToInt32 turns it back
        /// into an int. After UpdateHighNumber the whole form is redrawn under the guard.
        /// UpdateGamma runs afterwards, once the guard is clear, so its writes reach the gamma
        /// handlers.
        /// </summary>
        private void WhenHighNumberModeSelectedIndexChanged()
        {
            if (_isChangeValue || this.extendProperty == null)
                return;
            int high = Convert.ToInt32(this.comboBox_highNumber.SelectedItem);
            this.extendProperty.HighNumber = high;
            this.extendProperty.UpdateHighNumber(high);
            InitilizeUI(this.extendProperty);
            UpdateGamma();
        }

        /// <summary>
        /// Unlike the mode handler, this one commits through UpdateParam (ApplyData, then a redraw)
        /// before recomputing the gamma defaults.
        /// </summary>
        private void WhenStartRefreshSelectedIndexChanged()
        {
            if (_isChangeValue || this.extendProperty == null)
                return;
            int refreshRate = Convert.ToInt32(this.comboBox_StartRefresh.SelectedItem);
            this.extendProperty.StarRefreshRate = refreshRate;
            this.extendProperty.UpdateStartRefresh(refreshRate);
            UpdateParam();
            UpdateGamma();
        }
        /// <summary>
        /// 切换红蓝绿超低灰补偿
        /// </summary>
        /// <param name="tag"></param>
        private void WhenMidCompsentionValueChanged(string tag)
        {
            // The tags are the literal strings used in AddEventHandlers; an unknown tag does
            // nothing.
            if (this.extendProperty == null || _isChangeValue)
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
                default:
                    break;
            }
        }
        /// <summary>
        /// 发送灰度参数到服务器
        /// </summary>
        private void WhenSendDataClick()
        {
            // The send runs on the thread pool so the UI stays responsive. The progress form is
            // shown after queuing and is closed by OnWriteCompleteRequest.
            if (base.ServerProxy == null || base.SelectedPortName == null)
                return;
            if (this.extendProperty != null)
            {
                ThreadPool.QueueUserWorkItem(SendDataThreadCabllBack, this.extendProperty);
                string pleaseWait;
                if (!CustomTransform.GetLanguageString("Is_sending_parameters", this._hsTable, out pleaseWait))
                    pleaseWait = "正在发送数据，请稍后...";
                base.ShowProcessForm(pleaseWait, true);
            }
        }

        /// <summary>
        /// 亮度
        /// </summary>
        private void WhenMaxBrightValueChanged()
        {
            // Brightness is passed as a whole number; the control allows 0..100, with the % label
            // beside it.
            if (_isChangeValue || this.extendProperty == null)
                return;
            this.extendProperty.UpdateMaxBright((int)numericUpDown_maxBrightValue.Value);
        }
        /// <summary>
        /// 伽马参数面板是否可见
        /// </summary>
        private void WhenGammaParameterCheckedChanged()
        {
            // Not guarded, because it only toggles the panel, which starts hidden, and changes no
            // setting.
            this.panel_GammaParan.Visible = this.checkBox_GammaParameter.Checked;
        }
        /// <summary>
        /// 伽玛开始值
        /// </summary>
        private void WhenMinGamaTextChanged()
        {
            // Empty text is ignored. Non-integer text is replaced by 2, which fires this handler
            // again and stores 2 as the start value.
            if (this.extendProperty == null || _isChangeValue || this.textBox_minGama.Text == "")
                return;
            int gammaValue = 0;
            if (!int.TryParse(this.textBox_minGama.Text, out gammaValue))
            {
                this.textBox_minGama.Text = "2";
                return;
            }
            this.extendProperty.GammaStartValue = Convert.ToInt32(this.textBox_minGama.Text);
            this.extendProperty.UpdateGammaStartValue(Convert.ToInt32(this.textBox_minGama.Text));
        }
        /// <summary>
        /// 伽马梯度
        /// </summary>
        private void WhenGammaStepValueChanged()
        {
            if (this.extendProperty == null || _isChangeValue)
                return;
            // The step control is limited to 1..256 and has no decimal places, so the conversion
            // to int is exact.
            this.extendProperty.GammaShift = Convert.ToInt32(this.numericUpDown_GammaStep.Value);
            this.extendProperty.UpdateGammaLengthValue(Convert.ToInt32(this.numericUpDown_GammaStep.Value));
        }
        /// <summary>
        /// 伽马因子
        /// </summary>
        private void WhenGammaValueChanged()
        {
            // Stores the factor in extendProperty and also, scaled by ten and cast to byte, in the
            // board property; SendData divides that byte by 10 to rebuild the table. With the
            // control's 1.0..4.0 range, the byte lies around 10..40. This relies on ScanBdProp
            // having been assigned.
            if (this.extendProperty == null || _isChangeValue)
                return;
            this.extendProperty.GammaValue =(float)this.numericUpDown_GammaValue.Value;
            this.extendProperty.UpdateGammaPara((float)this.numericUpDown_GammaValue.Value);
            this._scanBdProp.GammaValue =(byte) (this.extendProperty.GammaValue*10);
        }
        /// <summary>
        /// 伽玛默认
        /// </summary>
        private void WhenDefaultGammaClick() 
        {
            // Restores the default start value and step through UpdateGamma, whose control writes
            // then store them in extendProperty.
            if (_isChangeValue || this.extendProperty == null)
                return;
            UpdateGamma();
        }

        /// <summary>
        /// 默认补偿值
        /// </summary>
        private void WhenConpensateClick()
        {
            // The default is stored first and then shown. Showing it raises
            // WhenConpensateValueChanged, which hands the same value to UpdateConpensate, so it
            // must fit 0..20000.
            if (this.extendProperty == null || _isChangeValue)
                return;
            double defaultvalue = this.extendProperty.GetDefaultConpensate();
            this.extendProperty.CompensateValue = defaultvalue;
            numericUpDown_Conpensate.Value = (decimal)defaultvalue;
        }

        /// <summary>
        /// 直通
        /// </summary>
        private void WhenPassThroughCheckedChanged()
        {
            // Only the checked state is passed; InitilizeUI maps it back from PassThroughMode,
            // where any non-zero value means checked.
            if (this.extendProperty == null || _isChangeValue)
                return;
            bool isPassThrough = this.checkBox_PassThrough.Checked;
            this.extendProperty.UpdatePassThrough(isPassThrough);
        }
        /// <summary>
        /// 倍频
        /// </summary>
        private void WhenMultiValueChanged()
        {
            // Passes the multiplier, 0..7 from the control, as an int.
            if (this.extendProperty == null || _isChangeValue)
                return;
            this.extendProperty.SetGearCurrent((int)numericUpDown_MultiRate.Value);
        }
        /// <summary>
        /// 开启校正
        /// </summary>
        private void WhenCorrectionEnableChanged()
        {
            // InitilizeUI reads the state back with GetCorrectionState, so the box and the
            // property stay in step.
            if (this.extendProperty == null || _isChangeValue)
                return;
            this.extendProperty.SetCorrectionState(checkBox_CorrectionEnable.Checked);
        }

        /// <summary>
        /// 低功耗（不加时钟参数属性）
        /// </summary>
        private void WhenIsNew9005Changed()
        {
            // Runs after checkBox_LowPower_CheckedChanged on the same toggle. It switches the
            // mode, recomputes the default gamma parameters and compensation, then shows them.
            // These writes are not guarded, so the text and value changes may fire the gamma start
            // and compensation handlers and store the shown values again.
            if (this.extendProperty == null || _isChangeValue)
                return;
            this.extendProperty.SetJianMode(this.checkBox_LowPower.Checked);
            this.extendProperty.GetDefaultGammaParaSelf();
            this.extendProperty.GetDeltaKSelf();
            this.textBox_minGama.Text = this.extendProperty.GammaStartValue.ToString();
            this.textBox_MaxGama.Text = this.extendProperty.GammaMaxValue.ToString();
            SetNumericUpDownControlValue(numericUpDown_GammaStep, this.extendProperty.GammaShift);
            SetNumericUpDownControlValue(numericUpDown_Conpensate, (decimal)extendProperty.CompensateValue);
        }

        /// <summary>
        /// 补偿值
        /// </summary>
        private void WhenConpensateValueChanged()
        {
            if (this.extendProperty == null || _isChangeValue)
                return;
            // Passes the compensation as a double; the control holds whole numbers from 0 to
            // 20000.
            this.extendProperty.UpdateConpensate((double)numericUpDown_Conpensate.Value);
        }

        // <summary>
        /// 恒流阈值
        /// </summary>
        private void numericUpDown_CourrentThresholdVoltage_ValueChanged()
        {
            // Each of the three controls (0..3) triggers this handler, and all three current
            // values are sent together.
            if (this.extendProperty == null || _isChangeValue)
                return;
            int one = (int)numericUpDown_CourrentThresholdVoltageOne.Value;
            int two = (int)numericUpDown_CourrentThresholdVoltageTwo.Value;
            int three = (int)numericUpDown_CourrentThresholdVoltageThree.Value;
            this.extendProperty.UpdateCurrentThresholdVoltate(one, two, three);
        }

        // <summary>
        /// 模式管脚控制
        /// </summary>
        private void numericUpDown_ModePinControlOne_ValueChanged()
        {
            // Shared by the three mode-pin controls (0..3); the full triple is sent whenever any
            // one of them changes.
            if (this.extendProperty == null || _isChangeValue)
                return;
            int one = (int)numericUpDown_ModePinControlOne.Value;
            int two = (int)numericUpDown_ModePinControlTwo.Value;
            int three = (int)numericUpDown_ModePinControlThree.Value;
            this.extendProperty.UpdateModePinControl(one, two, three);
        }
        // <summary>
        /// 进入遮光区
        /// </summary>
        private void numericUpDownVal_ValueChanged()
        {
            // Shared by the three pre-pull controls, each of which accepts 0..9999; all three
            // values are sent together.
            if (this.extendProperty == null || _isChangeValue)
                return;
            int vals0 = (int)numericUpDownVal0.Value;
            int vals1 = (int)numericUpDownVal1.Value;
            int vals2 = (int)numericUpDownVal2.Value;
            this.extendProperty.UpDateShadowZoneVal(vals0, vals1, vals2);
        }
        /// <summary>
        /// 预下拉电流
        /// </summary>
        private void numericUpDown_redPersentGain_ValueChanged()
        {
            // Shared by the three pre-pull current controls, whose default limits are 0..100; all
            // three values are sent together.
            if (this.extendProperty == null || _isChangeValue)
                return;
            int red = (int)numericUpDown_redPersentGain.Value;
            int gree = (int)numericUpDown_greenPersentGain.Value;
            int blue = (int)numericUpDown_bluePersentGain.Value;
            this.extendProperty.UpdatePreCurrent(red, gree, blue);
        }

        /// <summary>
        /// Raised only when the user moves the bar, or called directly with null arguments by
        /// OnLoad and the Enter handler.
        /// </summary>
        private void hScrollBar_RCurrentGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || this.extendProperty == null)
                return;

            CaculatorShowAndSendGainInfo(hScrollBar_RCurrentGain.Value);
        }

        private void hScrollBar_GCurrentGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || this.extendProperty == null)
                return;

            CaculatorShowAndSendGainInfo(hScrollBar_GCurrentGain.Value);
        }

        private void hScrollBar_BCurrentGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || this.extendProperty == null)
                return;

            CaculatorShowAndSendGainInfo(hScrollBar_BCurrentGain.Value);
        }

        /// <summary>
        /// 更新各个电流相关的界面文本框，发送调节紧Jump
        /// </summary>
        /// <param name="operHcrollBarValue">红绿蓝电流调节中，被操作的电流类型</param>
        private void CaculatorShowAndSendGainInfo(int operHcrollBarValue)
        {

            //监听 复选框：自动按比例调节RGB电流
            if (this.checkBox_WhiteBalance.Checked)
            {
                // With sync on, the moved bar's value is copied to all three bars: dragging green
                // to 350 sets red, green and blue to 350 and sends UpdateCurrent(350, 350, 350).
                // With sync off, only the text boxes are refreshed and the three current bar
                // values are sent.
                hScrollBar_RCurrentGain.Value = operHcrollBarValue;
                hScrollBar_GCurrentGain.Value = operHcrollBarValue;
                hScrollBar_BCurrentGain.Value = operHcrollBarValue;
            }

            this.floatNumberTextbox_RCurrentGain.Text = hScrollBar_RCurrentGain.Value.ToString();
            this.floatNumberTextbox_GCurrentGain.Text = hScrollBar_GCurrentGain.Value.ToString();
            this.floatNumberTextbox_BCurrentGain.Text = hScrollBar_BCurrentGain.Value.ToString();

            int r = hScrollBar_RCurrentGain.Value;
            int g = hScrollBar_GCurrentGain.Value;
            int b = hScrollBar_BCurrentGain.Value;
            if (this.extendProperty != null)
                this.extendProperty.UpdateCurrent(r, g, b);
        }

        /// <summary>
        /// Clamps the typed value into the bar, then calls the scroll handler by hand because
        /// assigning Value raises no Scroll event. The handler's guard still applies, so nothing is
        /// sent while the form is being filled.
        /// </summary>
        private void floatNumberTextbox_RCurrentGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            hScrollBar_RCurrentGain.Value = UpdateCurrentGain(floatNumberTextbox_RCurrentGain, hScrollBar_RCurrentGain);
            hScrollBar_RCurrentGain_Scroll(null, null);
        }

        /// <summary>
        /// Green counterpart of the red Enter handler, reading and clamping the green box.
        /// </summary>
        private void floatNumberTextbox_GCurrentGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            hScrollBar_GCurrentGain.Value = UpdateCurrentGain(floatNumberTextbox_GCurrentGain, hScrollBar_GCurrentGain);
            hScrollBar_GCurrentGain_Scroll(null, null);
        }

        /// <summary>
        /// Blue counterpart of the red Enter handler, reading and clamping the blue box.
        /// </summary>
        private void floatNumberTextbox_BCurrentGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            hScrollBar_BCurrentGain.Value = UpdateCurrentGain(floatNumberTextbox_BCurrentGain, hScrollBar_BCurrentGain);
            hScrollBar_BCurrentGain_Scroll(null, null);
        }

        private int UpdateCurrentGain(FloatNumberTextbox textbox, HScrollBar bar)
        {
            // Only whole numbers are taken: text such as "12.5", or empty text, keeps the matching
            // bar's current value. The result is clamped to 0..1000 using the red bar's Maximum for
            // all three colours, so 1500 becomes 1000 and -5 becomes 0.
            int current;
            if (!int.TryParse(textbox.Text, out current))
                current = bar.Value;
            current = current < 0 ? 0 : current;
            current = current > hScrollBar_RCurrentGain.Maximum ? hScrollBar_RCurrentGain.Maximum : current;
            return current;
        }
        #region florform lostfoucs when update hscrollbar value
        /// <summary>
        /// when  floatNumberTextbox lost focus ,currentgain value will be update!
        /// because the  rightclick event return code need to update hscrollbar value
        /// </summary>
        private void floatNumberTextbox_RCurrentGain_LostFocus(object sender, EventArgs e)
        {
            // Reuses the Enter path with null arguments, which that path never reads.
            floatNumberTextbox_RCurrentGain_EnterKeyDownEvent(null, null);
        }
        /// <summary>
        /// when  floatNumberTextbox lost focus ,currentgain value will be update!
        /// because the  rightclick event return code need to update hscrollbar value
        /// </summary>
        private void floatNumberTextbox_GCurrentGain_LostFocus(object sender, EventArgs e)
        {
            floatNumberTextbox_GCurrentGain_EnterKeyDownEvent(null, null);
        }
        /// <summary>
        /// when  floatNumberTextbox lost focus ,currentgain value will be update!
        /// because the  rightclick event return code need to update hscrollbar value
        /// </summary>
        private void floatNumberTextbox_BCurrentGain_LostFocus(object sender, EventArgs e)
        {
            floatNumberTextbox_BCurrentGain_EnterKeyDownEvent(null, null);
        }
        #endregion
        /// <summary>
        /// Attached in InitializeComponent, so it runs before WhenIsNew9005Changed on the same
        /// toggle.
        /// </summary>
        private void checkBox_LowPower_CheckedChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null || _isChangeValue)
                return;
            this.extendProperty.UpdateLowPower(this.checkBox_LowPower.Checked);
        }
        /// <summary>
        /// Shared by all six correction controls through InitializeComponent. Any change sends all
        /// six values, each converted from decimal to float: dispersion per colour within 0.05..0.5
        /// and calibration per colour within 0.33..3.0.
        /// </summary>
        private void numericUpDown_RCorrectionDispersion_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null || _isChangeValue)
                return;
            float CorrectionDispersionOne = (float)numericUpDown_RCorrectionDispersion.Value;
            float CorrectionDispersionTwo = (float)numericUpDown_GCorrectionDispersion.Value;
            float CorrectionDispersionThree = (float)numericUpDown_BCorrectionDispersion.Value;
            float CalibrationcorrectionparametersOne = (float)numericUpDown_RCalibrationcorrectionparameters.Value;
            float CalibrationcorrectionparametersTwo = (float)numericUpDown_GCalibrationcorrectionparameters.Value;
            float CalibrationcorrectionparametersThree = (float)numericUpDown_BCalibrationcorrectionparameters.Value;
            this.extendProperty.SetCorrectionDispersion(
                CorrectionDispersionOne, CorrectionDispersionTwo, CorrectionDispersionThree,
                CalibrationcorrectionparametersOne, CalibrationcorrectionparametersTwo, CalibrationcorrectionparametersThree);
        }
        #endregion
    }
}
