/*
 * Lets the user edit the data clock, gray clock, gray depth and related settings of one scan board
 * whose chip type is set to Chip_TBS5367, as a Windows Forms user control exported through MEF.
 * Setting ScanBdProperty or SenderProperty runs UpdateParameters, which rebuilds the drop-down
 * lists from fixed clock tables and copies stored values into the controls while _bInitControl is
 * raised, so the Save methods stay idle. After that, each control handler writes its value back
 * into the ScanBoardProperty or its ChipTBS5367RGBVExtendProperty, and most of them then call
 * UpdateCapability. UpdateCapability picks M and N divider values from one of three tables chosen
 * by the DCLK frequency, computes the actual and suggested gray clock, refreshes the capability
 * object in _chipInfo and raises CapValueChanged. The validity of each field is reported through
 * SetParametesValid and read back through IsParametersValidate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Exported under the UC_Capability_Base contract, so a MEF container can create it through the
    /// parameterless constructor.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof (UC_Capability_Base))]
    public class UC_Capability_ChipTBS5367 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Holds the capability calculator (ScanBdCap) that UpdateCapability refreshes and
        /// ScanBdCapability exposes; it is created once, in the constructor.
        /// </summary>
        private ChipTBS5367Info _chipInfo = null;
        /// <summary>
        /// Raised by the Update* methods and InitGclkClockControl while they set control values;
        /// the Save* methods return early while it is true, so control events fired by that code
        /// don't write values back into the property.
        /// </summary>
        private bool _bInitControl = false;
        /// <summary>
        /// Last computed actual gray clock; UpdateRByNMP returns it unchanged when the DCLK or GCLK
        /// text fails to parse or ChipPropey has another type, so the previous value then reaches
        /// TempOEValue.
        /// </summary>
        private float GrayClockActualTemp = 0;
        /// <summary>
        /// The setter fills a null ChipPropey with a fresh extended property, because later code
        /// casts ChipPropey to ChipTBS5367RGBVExtendProperty, and then reloads every control. The
        /// value must not be null, since value.ChipPropey is read at once.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }
            set
            {
                _scanBdProperty = value;
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipTBS5367RGBVExtendProperty();
                }
                UpdateParameters();
            }
        }

        /// <summary>
        /// Read only by UpdateDClock, when the stored DclkUnitCycle has no entry in the shift-clock
        /// table; it must be set before that case arises.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase { get; set; }

        /// <summary>
        /// Supplies FieldRate for the refresh rate, the suggested gray clock and the capability
        /// calculation; UpdateCapability does nothing until both this and ScanBdProperty are set.
        /// </summary>
        public SenderProperty SenderProperty
        {
            get { return _senderProperty; }
            set
            {
                _senderProperty = value;
                UpdateParameters();
            }
        }


        /// <summary>
        /// Raised by UpdateCapability after the capability object is recalculated and before the
        /// suggested clock, refresh rate and efficiency fields are refreshed.
        /// </summary>
        public event EventHandler CapValueChanged =null;

        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// Each entry is (shown factor, P, M, N), and the shown factor equals M/(N*P): 25/(2*1) =
        /// 12.5. UpdateRByNMP and InitDivp use this table for DCLK values from 5 up to but not
        /// including 8. Item2 runs from 1 to 16 in list order, so the DIVp index plus one equals P.
        /// </summary>
        private readonly List<Tuple<float, byte, byte, byte>> GclkFreqOne = new List<Tuple<float, byte, byte, byte>>()
        {
            new Tuple<float, byte, byte, byte>(24,1,24,1),
            new Tuple<float, byte, byte, byte>(12.5f,2,25,1),
            new Tuple<float, byte, byte, byte>(8.33f,3,25,1),
            new Tuple<float, byte, byte, byte>(6.25f,4,25,1),
            new Tuple<float, byte, byte, byte>(5,5,25,1),
            new Tuple<float, byte, byte, byte>(4.17f,6,25,1),
            new Tuple<float, byte, byte, byte>(3.57f,7,25,1),
            new Tuple<float, byte, byte, byte>(3.13f,8,25,1),
            new Tuple<float, byte, byte, byte>(2.78f,9,25,1),
            new Tuple<float, byte, byte, byte>(2.5f,10,25,1),
            new Tuple<float, byte, byte, byte>(2.27f,11,25,1),
            new Tuple<float, byte, byte, byte>(2.08f,12,25,1),
            new Tuple<float, byte, byte, byte>(1.92f,13,25,1),
            new Tuple<float, byte, byte, byte>(1.79f,14,25,1),
            new Tuple<float, byte, byte, byte>(1.67f,15,25,1),
            new Tuple<float, byte, byte, byte>(1.56f,16,25,1),
        };
        /// <summary>
        /// Same layout, used for DCLK from 8 up to but not including 10; for example, 19/(3*1) ≈
        /// 6.33.
        /// </summary>
        private readonly List<Tuple<float, byte, byte, byte>> GclkFreqTwo =
            new List<Tuple<float, byte, byte, byte>>()
            {
                new Tuple<float, byte, byte, byte>(13,1,13,1),
                new Tuple<float, byte, byte, byte>(9.5f,2,19,1),
                new Tuple<float, byte, byte, byte>(6.33f,3,19,1),
                new Tuple<float, byte, byte, byte>(4.75f,4,19,1),
                new Tuple<float, byte, byte, byte>(3.8f,5,19,1),
                new Tuple<float, byte, byte, byte>(3.17f,6,19,1),
                new Tuple<float, byte, byte, byte>(2.71f,7,19,1),
                new Tuple<float, byte, byte, byte>(2.38f,8,19,1),
                new Tuple<float, byte, byte, byte>(2.11f,9,19,1),
                new Tuple<float, byte, byte, byte>(1.9f,10,19,1),
                new Tuple<float, byte, byte, byte>(1.73f,11,19,1),
                new Tuple<float, byte, byte, byte>(1.58f,12,19,1),
                new Tuple<float, byte, byte, byte>(1.46f,13,19,1),
                new Tuple<float, byte, byte, byte>(1.36f,14,19,1),
                new Tuple<float, byte, byte, byte>(1.27f,15,19,1),
                new Tuple<float, byte, byte, byte>(1.19f,16,19,1), 
            };

        /// <summary>
        /// Same layout, used for DCLK from 10 up to but not including 13, with N = 2: 30/(4*2) =
        /// 3.75. DCLK values outside 5 to 13 use no table, so the DIVp list stays empty and M and N
        /// keep their stored values.
        /// </summary>
        private readonly List<Tuple<float, byte, byte, byte>> GclkFreqThree =
            new List<Tuple<float, byte, byte, byte>>()
            {
                new Tuple<float, byte, byte, byte>(10,1,20,2), 
                new Tuple<float, byte, byte, byte>(7.5f,2,30,2), 
                new Tuple<float, byte, byte, byte>(5,3,30,2), 
                new Tuple<float, byte, byte, byte>(3.75f,4,30,2),
                new Tuple<float, byte, byte, byte>(3,5,30,2), 
                new Tuple<float, byte, byte, byte>(2.5f,6,30,2),
                new Tuple<float, byte, byte, byte>(2.14f,7,30,2), 
                new Tuple<float, byte, byte, byte>(1.88f,8,30,2), 
                new Tuple<float, byte, byte, byte>(1.67f,9,30,2), 
                new Tuple<float, byte, byte, byte>(1.5f,10,30,2), 
                new Tuple<float, byte, byte, byte>(1.36f,11,30,2), 
                new Tuple<float, byte, byte, byte>(1.25f,12,30,2), 
                new Tuple<float, byte, byte, byte>(1.15f,13,30,2), 
                new Tuple<float, byte, byte, byte>(1.07f,14,30,2), 
                new Tuple<float, byte, byte, byte>(1,15,30,2), 
                new Tuple<float, byte, byte, byte>(.94f,16,30,2), 
        };

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Map each displayed clock text, parsed back to float, to the unit cycle that produces it.
        /// They are static, so all instances share them, and each InitDClockControl or
        /// InitGclkClockControl call clears and rebuilds the list for every instance.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// Explicit interface member that forwards to the base class value.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        /// <summary>
        /// InitializeComponent runs first so the controls exist before any property setter fills
        /// them.
        /// </summary>
        public UC_Capability_ChipTBS5367()
        {
            InitializeComponent();
            ChipType = ChipType.Chip_TBS5367;
            _chipInfo = new ChipTBS5367Info();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Order matters here. SaveShiftClock rebuilds the phase list and clamps the phase before
        /// SavePhase reads cb_Phase, and SaveOccupy derives DclkHigh from the DclkUnitCycle that
        /// the first step stored.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SavePhase();
            SaveOccupy();
            SaveMode();
            SaveGclkClock();
        }

        /// <summary>
        /// Item lists are filled before the Update* and InitParameters steps select values in them.
        /// InitDivp runs before UpdateDClock, so on a just-cleared shift-clock list it finds no
        /// selection. The DIVp list is then filled when UpdateDClock selects a shift clock and
        /// cb_ShiftClock_SelectedIndexChanged calls InitDivp again.
        /// </summary>
        public void UpdateParameters()
        {
            InitDClockControl();
            InitPhaseControl();
            InitGclkClockControl();

            InitPartNumPerRef();
            InitParameters();
            InitDivp();
            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            updateMode();
            UpdateCapability();
        }

        /// <summary>
        /// Runs only when both properties are set. GrayDepth is copied from the chip property, and
        /// TempOEValue is set to the actual gray clock, before the scan board is passed to
        /// ScanBdCap.UpdateParameters, so that order must stay.
        /// </summary>
        public void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _scanBdProperty.GrayDepth =
                    (_scanBdProperty.ChipPropey as ChipTBS5367RGBVExtendProperty).GrayDepth;
                _scanBdProperty.TempOEValue = UpdateRByNMP();
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (CapValueChanged!=null)
                {
                    CapValueChanged(this,new EventArgs());
                }
                float suggestGrayClock =
                    GetSuggestiveGrayClock(_scanBdProperty.ChipPropey as ChipTBS5367RGBVExtendProperty);
                textBox_suggestGclk.Text = suggestGrayClock.ToString("0.00");
                // The refresh rate shown is RefNumPerVs times FieldRate, for example 8 * 60 = 480.
                numTextBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs*_senderProperty.FieldRate).ToString();
                // A negative efficiency is shown as 0, and a value above 1 (over 100%) is flagged
                // invalid by JudgeBrightnessEffective.
                float lightningEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0
                    ? _chipInfo.ScanBdCap.BrightEfficiency
                    : 0;
                lb_BrightEcyValue.Text = (lightningEfficiency*100).ToString("f2") + "%";
                JudgeBrightnessEffective(lightningEfficiency);

                Update18BitUI();
            }
        }

        /// <summary>
        /// In 18-bit mode a read-only box shows GrayDepth + 2, capped at 16 (13 gives 15, 15 gives
        /// 16). Otherwise the spin box shows GrayDepth, and a value outside its 9 to 16 range makes
        /// NumericUpDown throw ArgumentOutOfRangeException.
        /// </summary>
        public override void Update18BitUI()
        {
            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.Enable18BitModel)
                {
                    textBox_GrayDepth.Visible = true;
                    numericUpDown_GraySteps.Visible = false;
                    textBox_GrayDepth.Text = (_scanBdProperty.GrayDepth + 2) > 16 ? "16" : (_scanBdProperty.GrayDepth + 2).ToString();
                }
                else
                {
                    textBox_GrayDepth.Visible = false;
                    numericUpDown_GraySteps.Visible = true;
                    numericUpDown_GraySteps.Value = _scanBdProperty.GrayDepth;
                }

            }
        }



        /// <summary>
        /// Only the upper bound is checked, because UpdateCapability has already turned negative
        /// values into 0.
        /// </summary>
        private void JudgeBrightnessEffective(float brightEffect)
        {
            bool isValid = brightEffect <= 1;
            SetParametesValid(SBCapNameType.BrightEfficiency, lb_BrightEcyValue, isValid);
        }

        public bool IsParametersValidate
        {
            get
            {
               return  IsAllParasValid();
            }
        }

        /// <summary>
        /// Returns the calculator whose values reflect the last UpdateCapability run.
        /// </summary>
        public SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }


        /// <summary>
        /// Picks the table by DCLK frequency, finds the entry whose P equals GclkFreqP and stores
        /// its M and N in the chip property, then computes the actual gray clock. Example: DCLK 7.8
        /// with P 2 selects (12.5, 2, 25, 1), so M = 25 and N = 1; with DCLK as the source and
        /// multiple 0, the result is 7.8 * 25 / 2 = 97.5. When no entry matches, M and N stay as
        /// stored and DIVp keeps its previous text.
        /// </summary>
        private float UpdateRByNMP()
        {
            float dclkRate, gclkRate;
            if (float.TryParse(cb_ShiftClock.Text, out dclkRate) && float.TryParse(comboBox_gclkFreq.Text, out gclkRate))
            {

                Tuple<float, byte, byte, byte> tuple = null;
                ChipTBS5367RGBVExtendProperty extendProp = _scanBdProperty.ChipPropey as ChipTBS5367RGBVExtendProperty;
                if (extendProp != null)
                {
                    ChipTBS5367RGBVExtendProperty prop = extendProp;
                    int gclkP = prop.GclkFreqP;
                    if (dclkRate >= 5 && dclkRate < 8)
                    {
                        tuple = GclkFreqOne.Find((x) => x.Item2 == gclkP);
                    }
                    else if (dclkRate >= 8 && dclkRate < 10)
                    {
                        tuple = GclkFreqTwo.Find((x) => x.Item2 == gclkP);
                    }
                    else if (dclkRate >= 10 && dclkRate < 13)
                    {
                        tuple = GclkFreqThree.Find((x) => x.Item2 == gclkP);
                    }

                    if (tuple != null)
                    {
                        prop.GclkFreqM = tuple.Item3;
                        prop.GclkFreqN = tuple.Item4;
                    }

                    // A zero IsGrayClockCalcByDclk takes the GCLK combo's frequency as the source;
                    // any other value takes the DCLK frequency.
                    if (prop.IsGrayClockCalcByDclk == 0)
                    {
                        //根据GCLK值和muliple计算灰度时钟实际值
                        GrayClockActualTemp = GetGrayClockActualValBaseOnBitZeroEqualZero(prop, gclkRate);
                    }
                    else
                    {
                        //根据shiftclk值和muliple计算灰度时钟实际值
                        GrayClockActualTemp = GetGrayClockActualValBaseOnBitZeroEqualOne(prop, dclkRate);
                    }

                    if (tuple != null) comboBoxWithTooltip_DIVp.Text = tuple.Item1.ToString();

                    textBox_ActualGclk.Text = GrayClockActualTemp.ToString("0.00");
                }

            }
            return GrayClockActualTemp;

        }

        //位0为0时，使用GCLK: 灰度时钟实际值 = GCLK*(M1/(N*P))/(2^multiple)
        public float GetGrayClockActualValBaseOnBitZeroEqualZero(ChipTBS5367RGBVExtendProperty extendProp, float gclkFreq)
        {
            // M/(N*P) is computed in double, so a zero N or P gives infinity (NaN if M is also
            // zero) rather than an exception.
            float tempFractio =
                (float)
                    (Convert.ToDouble(extendProp.GclkFreqM) / (extendProp.GclkFreqN * extendProp.GclkFreqP));

            // GrayClockActualWithDivFreq is the exponent, so multiplier index 2 divides by 4. For
            // example, 10.4 * (25/2) / 4 = 32.5.
            float grayClockActualVal =
                (float) (gclkFreq*tempFractio/Math.Pow(2, extendProp.GrayClockActualWithDivFreq));

            return grayClockActualVal;
        }

        //位0为1时，使用DCLK:     灰度时钟实际值 = SHIFTCLK*(M0/(N*P))/(2^multiple)
        public float GetGrayClockActualValBaseOnBitZeroEqualOne(ChipTBS5367RGBVExtendProperty extendProp, float shiftFreq)
        {
            // Same arithmetic as the GCLK variant; only the input clock differs.
            float tempFractio =
                (float)
                    (Convert.ToDouble(extendProp.GclkFreqM) / (extendProp.GclkFreqN * extendProp.GclkFreqP));

            float grayClockActualVal =
                (float) (shiftFreq*tempFractio/Math.Pow(2, extendProp.GrayClockActualWithDivFreq));
            return grayClockActualVal;
        }


        /// <summary>
        /// Suggested gray clock = register value / ((1 / (RefNumPerVs * FieldRate * ScanType)) *
        /// 1e9 - 1200) * 1000, computed in decimal. Example: 8 * 60 * 16 = 7680 gives 130208.33 -
        /// 1200 = 129008.33, and a register value of 4096 yields about 31.75. A zero product, or a
        /// display time of exactly zero, makes the decimal division throw DivideByZeroException.
        /// </summary>
        public  float GetSuggestiveGrayClock(ChipTBS5367RGBVExtendProperty extendProp)
        {
            ushort regTwoTwentySixToSixteen = extendProp.RegTwoTwentySixToSixteen;
            decimal a = _scanBdProperty.RefNumPerVs;
            decimal frameRate = (decimal)_senderProperty.FieldRate;
            decimal scanTypeVal = (Decimal)_scanBdProperty.StandardLedModuleProp.ScanType;
            // This Decimal constructor builds 10 with scale 1, that is 1.0.
            Decimal scanTime = new Decimal(10, 0, 0, false, 1) / (a * frameRate * scanTypeVal);
            Decimal editDisplayTime = scanTime * 1000000000 - 6 * 200;
            return (float) (regTwoTwentySixToSixteen/editDisplayTime*1000);
        }

        #region 频率倍频系数调整
        /// <summary>
        /// The selected index plus one becomes P, matching Item2 in the tables. The new P reaches
        /// the scan board only when ChipPropey is a ChipTBS5367RGBVExtendProperty; otherwise it is
        /// written to the locally created object.
        /// </summary>
        private void comboBoxWithTooltip_DIVp_SelectedIndexChanged(object sender, EventArgs e)
        {

            ChipTBS5367RGBVExtendProperty property = new ChipTBS5367RGBVExtendProperty();
            ChipTBS5367RGBVExtendProperty extendProp = _scanBdProperty.ChipPropey as ChipTBS5367RGBVExtendProperty;
            if (extendProp != null)
            {
                property = extendProp;
            }
            property.GclkFreqP = (Byte)(comboBoxWithTooltip_DIVp.SelectedIndex + 1);
            UpdateCapability();

        }

        /// <summary>
        /// Fills DIVp with the shown factors of the table that matches the selected DCLK frequency,
        /// in P order from 1 to 16. It leaves the list empty when nothing is selected, when the
        /// text doesn't parse, or when the frequency is outside 5 to 13.
        /// </summary>
        public void InitDivp()
        {
            comboBoxWithTooltip_DIVp.Items.Clear();
            float dclkRate;
            if (cb_ShiftClock.Items != null && cb_ShiftClock.SelectedIndex > -1 && float.TryParse(cb_ShiftClock.Text, out dclkRate))
            {
                if (dclkRate >= 5 && dclkRate < 8)
                {
                    foreach (Tuple<float, byte, byte, byte> temp in GclkFreqOne)
                    {
                        comboBoxWithTooltip_DIVp.Items.Add(temp.Item1);
                    }
                }
                else if (dclkRate >= 8 && dclkRate < 10)
                {
                    foreach (Tuple<float, byte, byte, byte> temp in GclkFreqTwo)
                    {
                        comboBoxWithTooltip_DIVp.Items.Add(temp.Item1);
                    }
                }
                else if (dclkRate >= 10 && dclkRate < 13)
                {
                    foreach (Tuple<float, byte, byte, byte> temp in GclkFreqThree)
                    {
                        comboBoxWithTooltip_DIVp.Items.Add(temp.Item1);
                    }
                }

            }
        }
        #endregion
        /// <summary>
        ///     数据时钟类型改变
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The shift clock is saved first so DclkUnitCycle is current; DIVp is then refilled
            // for the new frequency band before the capability is recalculated.
            SaveShiftClock();
            InitDivp();
            UpdateCapability();
        }

        /// <summary>
        ///     频率相位改变
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
        }

        /// <summary>
        ///     占空比改变
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
        }

        /// <summary>
        ///     文本改变
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Runs the save on every edit of the editable occupy box, not only when an item is
            // picked from the list.
            cb_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        ///     验证
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void cb_Occupy_Validating(object sender, CancelEventArgs e)
        {
            // Rejects text that isn't an integer or lies outside 25 to 75, and keeps the focus by
            // cancelling. The message comes from the language table and falls back to built-in
            // text.
            int highRatio;
            if (!int.TryParse(cb_Occupy.Text, out highRatio))
            {
                e.Cancel = true;
                string msg = "";
                if (!
                    CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out msg))
                {
                    msg = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warming);
            }
            else if (highRatio < 25 || highRatio > 75)
            {
                e.Cancel = true;
                string msg = "";
                if (!
                    CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out msg))
                {
                    msg = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warming);
            }
        }

        /// <summary>
        ///     模式改变
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void rdoMode_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so a switch runs it twice. The direct write
            // ignores _bInitControl and dereferences _scanBdProperty without a null check;
            // SaveMode then writes the same value under the flag.
            if (rdoMode24.Checked)
            {
                _scanBdProperty.Driver24BitEn = 0x05;
            }
            else
            {
                _scanBdProperty.Driver24BitEn = 0x00;
            }
            SaveMode();
            UpdateCapability();
        }

        /// <summary>
        ///     初始化数据时钟类型
        /// </summary>
        private void InitDClockControl()
        {
            // Offers 125 / (2 * i) for i from 64 down to 4; for example, i = 4 gives 15.625, shown
            // as 15.6. Only the first i that yields a given one-decimal text is kept (i = 64 and i
            // = 63 both show 1.0, so 63 is dropped), which keeps each UI value mapped to a single
            // unit cycle.
            if (_scanBdProperty != null)
            {
                const Byte MIN_DCLK_UNIT = 4;
                const Byte MAX_DCLK_UNIT = 64;
                cb_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int i = MAX_DCLK_UNIT; i >= MIN_DCLK_UNIT; i--)
                {
                    float tempVal = 125f/(i*2);
                    string strVal = tempVal.ToString("f1");
                    if (!cb_ShiftClock.Items.Contains(strVal))
                    {
                        cb_ShiftClock.Items.Add(strVal);
                        ShiftClockMapTable table = new ShiftClockMapTable()
                        {
                            Value = (Byte) i,
                            UIValue = float.Parse(strVal)
                        };
                        stc_ShiftClockUnitCycle.Add(table);
                    }
                }
            }
        }

        /// <summary>
        ///     更新数据时钟类型
        /// </summary>
        private void UpdateDClock()
        {
            // A stored DclkUnitCycle with no table entry, such as a dropped duplicate, has its
            // frequency computed as ClkAndPhase.Clock / DclkUnitCycle and written to the box text,
            // and the field is flagged invalid.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                Boolean isContain = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        cb_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isContain = true;
                        break;
                    }
                }

                if (!isContain)
                {
                    float dclk = (float) ClkAndPhase.Clock/_scanBdProperty.DclkUnitCycle;
                    cb_ShiftClock.Text = dclk.ToString("f1");
                    SetParametesValid(SBCapNameType.DclkUnitCycle, cb_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkUnitCycle, cb_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        ///     初始化频率相位
        /// </summary>
        private void InitPhaseControl()
        {
            // Phase choices run from 0 to DclkUnitCycle - 1, so a selected index equals the phase
            // value.
            if (_scanBdProperty != null)
            {
                cb_Phase.Items.Clear();
                for (Byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    cb_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        ///     更新相位
        /// </summary>
        private void UpdatePhase()
        {
            // A stored phase at or beyond the unit cycle is still shown, but is flagged invalid.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                cb_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DclkPhase, cb_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkPhase, cb_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        ///     更新频率占空比
        /// </summary>
        private void UpdateOccupy()
        {
            // Values outside 25 to 75 are shown but flagged invalid, matching the limits that
            // cb_Occupy_Validating enforces.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int occupy = _scanBdProperty.DclkHighRatio;
                cb_Occupy.Text = occupy.ToString();
                if (occupy > 75 || occupy < 25)
                {
                    SetParametesValid(SBCapNameType.DclkHighRatio, cb_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkHighRatio, cb_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        ///     更新模式
        /// </summary>
        private void updateMode()
        {
            // 0x05 selects the 24-bit button and any other value selects the 16-bit one; setting
            // Checked fires rdoMode_CheckedChanged.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.Driver24BitEn == 0x05)
                {
                    rdoMode24.Checked = true;
                }
                else
                {
                    rdoMode16.Checked = true;
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        ///     保存频率
        /// </summary>
        private void SaveShiftClock()
        {
            // Skips the save when no shift clock is selected. Any exception from parsing or saving
            // flags the field invalid and shows its message instead of propagating.
            if (!_bInitControl)
            {
                try
                {
                    if (cb_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        SaveShiftClockUtil();
                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.DclkUnitCycle, cb_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        ///     保存频率具体流程
        /// </summary>
        public void SaveShiftClockUtil()
        {
            // Matches the parsed text against the same parsed strings stored in the table, so
            // exact float equality holds; with no match, DclkUnitCycle keeps its old value.
            float value = float.Parse(cb_ShiftClock.Text);
            for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
            {
                if (stc_ShiftClockUnitCycle[i].UIValue == value)
                {
                    _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                    break;
                }
            }

            // Keeps the current phase across the rebuilt list, falls back to the stored phase when
            // nothing is selected, and clamps to the last item: phase 7 with a new unit cycle of 4
            // becomes 3.
            int selectIndex = cb_Phase.SelectedIndex < 0 ? _scanBdProperty.DclkPhase : cb_Phase.SelectedIndex;
            InitPhaseControl();
            if (selectIndex >= _scanBdProperty.DclkUnitCycle)
            {
                cb_Phase.SelectedIndex = cb_Phase.Items.Count - 1;
            }
            else
            {
                cb_Phase.SelectedIndex = selectIndex;
            }

            // Setting SelectedIndex above already fires cb_Phase_SelectedIndexChanged, which saves
            // the phase as well; this line writes it regardless of _bInitControl.
            _scanBdProperty.DclkPhase = (Byte) cb_Phase.SelectedIndex;
            SetParametesValid(SBCapNameType.DclkUnitCycle, cb_ShiftClock, true);
        }

        /// <summary>
        ///     保存相位
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkPhase = (Byte) cb_Phase.SelectedIndex;
                }
            }
        }

        /// <summary>
        ///     保存频率占空比
        /// </summary>
        private void SaveOccupy()
        {
            // Text that doesn't parse is ignored, and a value outside 25 to 75 is stored as 75.
            // DclkHigh is ratio * DclkUnitCycle / 100, rounded by Convert.ToByte and capped at
            // DclkUnitCycle - 1: 50% of 10 gives 5, and 75% of 4 gives 3, the cap itself.
            if (!_bInitControl)
            {
                try
                {
                    float highRatioValue;
                    if (float.TryParse(cb_Occupy.Text, out highRatioValue))
                    {
                        highRatioValue = highRatioValue > 75 || highRatioValue < 25 ? 75 : highRatioValue;
                    }
                    else
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (Byte) highRatioValue;
                        Byte dclkHigh =
                            Convert.ToByte((highRatioValue*_scanBdProperty.DclkUnitCycle)/100);
                        dclkHigh = (Byte) Math.Min(dclkHigh, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = dclkHigh;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        ///     保存模式
        /// </summary>
        private void SaveMode()
        {
            // Writes 0x05 for 24-bit and 0x00 for 16-bit, the same encoding that updateMode reads.
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.Driver24BitEn = (Byte) (rdoMode24.Checked ? 0x05 : 0x00);
                }
            }
        }


        /// <summary>
        /// GCLKRate is saved before the recalculation, which reads the GCLK frequency from the
        /// combo text.
        /// </summary>
        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
        }

        /// <summary>
        /// Writes the chip property's GrayDepth; UpdateCapability then copies it onto the scan
        /// board.
        /// </summary>
        private void numericUpDown_GraySteps_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            ((ChipTBS5367RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth = (Byte)numericUpDown_GraySteps.Value;
            UpdateCapability();
        }

        /// <summary>
        /// The selected index is stored as the power-of-two exponent used by the gray clock
        /// formulas, so the items 1, 2, 4 and 8 equal 2 raised to the index.
        /// </summary>
        private void comboBox_GCLKMultiDivFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (comboBox_GCLKMultiDivFreq.SelectedIndex == -1)
            {
                return;
            }
            int intText = comboBox_GCLKMultiDivFreq.SelectedIndex;

            ((ChipTBS5367RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayClockActualWithDivFreq = (Byte)intText;
            UpdateCapability();
        }

        /// <summary>
        /// The index is stored as PartNumPerRef. RegTwoTwentySixToTwentyThree gets 8, 4, 2 or 1
        /// according to which PartNumPerRefType value the index equals; an index equal to none of
        /// them leaves that register unchanged.
        /// </summary>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (comboBox_partNumPerRef.SelectedIndex == -1)
            {
                return;
            }
            int intText = comboBox_partNumPerRef.SelectedIndex;

            ((ChipTBS5367RGBVExtendProperty)_scanBdProperty.ChipPropey).PartNumPerRef = (Byte)intText;
            switch (intText)
            {
                case (Byte)PartNumPerRefType.oneParts:
                    ((ChipTBS5367RGBVExtendProperty)_scanBdProperty.ChipPropey).RegTwoTwentySixToTwentyThree = 8;
                    break;
                case (Byte)PartNumPerRefType.twoParts:
                    ((ChipTBS5367RGBVExtendProperty)_scanBdProperty.ChipPropey).RegTwoTwentySixToTwentyThree = 4;
                    break;
                case (Byte)PartNumPerRefType.threeParts:
                    ((ChipTBS5367RGBVExtendProperty)_scanBdProperty.ChipPropey).RegTwoTwentySixToTwentyThree = 2;
                    break;
                case (Byte)PartNumPerRefType.fourParts:
                    ((ChipTBS5367RGBVExtendProperty)_scanBdProperty.ChipPropey).RegTwoTwentySixToTwentyThree = 1;
                    break;
            }

            UpdateCapability();
        }

        /// <summary>
        /// Both lists hold four items, so stored PartNumPerRef and GrayClockActualWithDivFreq
        /// values must be 0 to 3 for InitParameters to select them.
        /// </summary>
        private void InitPartNumPerRef()
        {
            comboBox_partNumPerRef.Items.Clear();
            comboBox_partNumPerRef.Items.Add(1);
            comboBox_partNumPerRef.Items.Add(2);
            comboBox_partNumPerRef.Items.Add(4);
            comboBox_partNumPerRef.Items.Add(8);
            //INIT GLCK MULTIDIV FREQ
            comboBox_GCLKMultiDivFreq.Items.Clear();
            comboBox_GCLKMultiDivFreq.Items.Add(1);
            comboBox_GCLKMultiDivFreq.Items.Add(2);
            comboBox_GCLKMultiDivFreq.Items.Add(4);
            comboBox_GCLKMultiDivFreq.Items.Add(8);
        }

        /// <summary>
        /// Setting SelectedIndex outside 0 to 3 throws ArgumentOutOfRangeException. These
        /// assignments fire the combo handlers, which write the values back, reset
        /// RegTwoTwentySixToTwentyThree from the index and recalculate.
        /// </summary>
        private void InitParameters()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            comboBox_partNumPerRef.SelectedIndex = (_scanBdProperty.ChipPropey as ChipTBS5367RGBVExtendProperty).PartNumPerRef;
            SetNumericUpDownControlValue(numericUpDown_GraySteps, (_scanBdProperty.ChipPropey as ChipTBS5367RGBVExtendProperty).GrayDepth);
            comboBox_GCLKMultiDivFreq.SelectedIndex = (_scanBdProperty.ChipPropey as ChipTBS5367RGBVExtendProperty).GrayClockActualWithDivFreq;
        }

        /// <summary>
        ///     保存gclk频率
        /// </summary>
        private void SaveGclkClock()
        {
            // Skips when nothing is selected. The field is marked valid even when no scan board is
            // set, and a parse failure marks it invalid and shows the message.
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_gclkFreq.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        SaveGclkClockUtil();
                    }
                        SetParametesValid(SBCapNameType.GCLKRate, comboBox_gclkFreq, true);
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.GCLKRate, comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        ///     保存gclk频率具体流程
        /// </summary>
        public void SaveGclkClockUtil()
        {
            // Same exact-match lookup as SaveShiftClockUtil; GCLKRate receives the divisor i, not
            // the frequency.
            float value = float.Parse(comboBox_gclkFreq.Text);
            for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
            {
                if (stc_GCLKlockUnitCycle[i].UIValue == value)
                {
                    _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                    break;
                }
            }
        }

        /// <summary>
        ///     初始化gclk频率
        /// </summary>
        private void InitGclkClockControl()
        {
            // Offers 125 / i for i from 32 down to 4 (about 3.9 up to 31.25), skipping repeated
            // texts. The counter advances on every pass, and the position of the item whose i
            // equals the stored GCLKRate becomes the default. Without a match, position 10 is
            // used, which is the entry for i = 22, shown as 5.7. The selection is made with
            // _bInitControl raised so GCLKRate isn't rewritten, though the handler still
            // recalculates.
            const Byte MIN_GCLK_UNIT = 4;
            const Byte MAX_GCLK_UNIT = 32;
            int bestDefaultIdx = 10;
            int gclkUnitCycleIndex = 0;
            comboBox_gclkFreq.Items.Clear();
            stc_GCLKlockUnitCycle.Clear();
            for (int i = MAX_GCLK_UNIT; i >= MIN_GCLK_UNIT; i--)
            {
                float tempVal =125f / i;
                string strVal = tempVal.ToString("f1");
                if (!comboBox_gclkFreq.Items.Contains(strVal))
                {
                    comboBox_gclkFreq.Items.Add(strVal);
                    ShiftClockMapTable table = new ShiftClockMapTable()
                    {
                        Value = (Byte)i,
                        UIValue = float.Parse(strVal)
                    };
                    stc_GCLKlockUnitCycle.Add(table);
                    //精确获得本次显示器需要的最优GCLK的频率
                    if (_scanBdProperty != null && _scanBdProperty.GCLKRate == i)
                    {
                        bestDefaultIdx = gclkUnitCycleIndex;
                    }
                } 
                ++gclkUnitCycleIndex;
            }
            //设置默认的频率选项,优先取最优显示值
            if (comboBox_gclkFreq.Items.Count > bestDefaultIdx)
            {
                _bInitControl = true;
                comboBox_gclkFreq.SelectedIndex = bestDefaultIdx;
                _bInitControl = false;
            }
        }

        #region 组件设计器生成代码

        /// <summary>
        /// Disposes the designer component container, then lets the base class dispose the control
        /// and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two group boxes. The data-clock box has an editable occupy box, whose TextChanged
        /// and Validating handlers apply, and drop-down-only lists for the rest. In the performance
        /// box, textBox_GrayDepth and the 9-to-16 spin box share one position, and Update18BitUI
        /// shows only one of them. Handlers are attached after the initial values are set, so the
        /// designer defaults (16-bit checked, gray steps 13) fire no handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.cb_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.cb_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            this.cb_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.rdoMode16 = new System.Windows.Forms.RadioButton();
            this.rdoMode24 = new System.Windows.Forms.RadioButton();
            this.lbl_modeSwitch = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.label_GCLKMutiRateEn = new System.Windows.Forms.Label();
            this.comboBox_GCLKMultiDivFreq = new Nova.Control.ComboBoxWithTooltip();
            this.label_GrayClockSuggectiveValue = new System.Windows.Forms.Label();
            this.label_FreqDoublingFactor = new System.Windows.Forms.Label();
            this.comboBoxWithTooltip_DIVp = new Nova.Control.ComboBoxWithTooltip();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.label_GCLKMHZ50 = new System.Windows.Forms.Label();
            this.numericUpDown_GraySteps = new System.Windows.Forms.NumericUpDown();
            this.label_GCLKMHZ42 = new System.Windows.Forms.Label();
            this.textBox_suggestGclk = new System.Windows.Forms.TextBox();
            this.textBox_ActualGclk = new System.Windows.Forms.TextBox();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.label_GrayClockActualValue = new System.Windows.Forms.Label();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GraySteps)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.lb_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.cb_Occupy);
            this.groupBox_DataClock.Controls.Add(this.cb_Phase);
            this.groupBox_DataClock.Controls.Add(this.lb_MHZ);
            this.groupBox_DataClock.Controls.Add(this.lb_GCLKMHZ);
            this.groupBox_DataClock.Controls.Add(this.comboBox_gclkFreq);
            this.groupBox_DataClock.Controls.Add(this.cb_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(13, 13);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(563, 71);
            this.groupBox_DataClock.TabIndex = 346;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // lb_OccupyPercent
            // 
            this.lb_OccupyPercent.AutoEllipsis = true;
            this.lb_OccupyPercent.Location = new System.Drawing.Point(491, 17);
            this.lb_OccupyPercent.Name = "lb_OccupyPercent";
            this.lb_OccupyPercent.Size = new System.Drawing.Size(64, 20);
            this.lb_OccupyPercent.TabIndex = 98;
            this.lb_OccupyPercent.Text = "(25~75) %";
            this.lb_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_Occupy
            // 
            this.cb_Occupy.FormattingEnabled = true;
            this.cb_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.cb_Occupy.Location = new System.Drawing.Point(401, 17);
            this.cb_Occupy.Name = "cb_Occupy";
            this.cb_Occupy.Size = new System.Drawing.Size(83, 20);
            this.cb_Occupy.TabIndex = 97;
            this.cb_Occupy.SelectedIndexChanged += new System.EventHandler(this.cb_Occupy_SelectedIndexChanged);
            this.cb_Occupy.TextChanged += new System.EventHandler(this.cb_Occupy_TextChanged);
            this.cb_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Occupy_Validating);
            // 
            // cb_Phase
            // 
            this.cb_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Phase.FormattingEnabled = true;
            this.cb_Phase.Location = new System.Drawing.Point(141, 44);
            this.cb_Phase.Name = "cb_Phase";
            this.cb_Phase.Size = new System.Drawing.Size(82, 20);
            this.cb_Phase.TabIndex = 96;
            this.cb_Phase.SelectedIndexChanged += new System.EventHandler(this.cb_Phase_SelectedIndexChanged);
            // 
            // lb_MHZ
            // 
            this.lb_MHZ.AutoEllipsis = true;
            this.lb_MHZ.Location = new System.Drawing.Point(242, 20);
            this.lb_MHZ.Name = "lb_MHZ";
            this.lb_MHZ.Size = new System.Drawing.Size(36, 20);
            this.lb_MHZ.TabIndex = 95;
            this.lb_MHZ.Text = "MHz";
            // 
            // lb_GCLKMHZ
            // 
            this.lb_GCLKMHZ.AutoEllipsis = true;
            this.lb_GCLKMHZ.Location = new System.Drawing.Point(526, 46);
            this.lb_GCLKMHZ.Name = "lb_GCLKMHZ";
            this.lb_GCLKMHZ.Size = new System.Drawing.Size(29, 18);
            this.lb_GCLKMHZ.TabIndex = 380;
            this.lb_GCLKMHZ.Text = "MHz";
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gclkFreq.FormattingEnabled = true;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(401, 44);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(83, 20);
            this.comboBox_gclkFreq.TabIndex = 381;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_gclkFreq_SelectedIndexChanged);
            // 
            // cb_ShiftClock
            // 
            this.cb_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ShiftClock.FormattingEnabled = true;
            this.cb_ShiftClock.Location = new System.Drawing.Point(141, 18);
            this.cb_ShiftClock.Name = "cb_ShiftClock";
            this.cb_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.cb_ShiftClock.TabIndex = 94;
            this.cb_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.cb_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(10, 20);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 90;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(295, 46);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(84, 20);
            this.label_gclkFreq50.TabIndex = 379;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(295, 18);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(84, 20);
            this.label_Occupy50.TabIndex = 91;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(10, 46);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 92;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdoMode16
            // 
            this.rdoMode16.AutoSize = true;
            this.rdoMode16.Checked = true;
            this.rdoMode16.Location = new System.Drawing.Point(141, 80);
            this.rdoMode16.Name = "rdoMode16";
            this.rdoMode16.Size = new System.Drawing.Size(53, 16);
            this.rdoMode16.TabIndex = 347;
            this.rdoMode16.TabStop = true;
            this.rdoMode16.Text = "16bit";
            this.rdoMode16.UseVisualStyleBackColor = true;
            this.rdoMode16.CheckedChanged += new System.EventHandler(this.rdoMode_CheckedChanged);
            // 
            // rdoMode24
            // 
            this.rdoMode24.AutoSize = true;
            this.rdoMode24.Location = new System.Drawing.Point(209, 80);
            this.rdoMode24.Name = "rdoMode24";
            this.rdoMode24.Size = new System.Drawing.Size(53, 16);
            this.rdoMode24.TabIndex = 348;
            this.rdoMode24.Text = "24bit";
            this.rdoMode24.UseVisualStyleBackColor = true;
            this.rdoMode24.CheckedChanged += new System.EventHandler(this.rdoMode_CheckedChanged);
            // 
            // lbl_modeSwitch
            // 
            this.lbl_modeSwitch.AutoEllipsis = true;
            this.lbl_modeSwitch.Location = new System.Drawing.Point(10, 83);
            this.lbl_modeSwitch.Name = "lbl_modeSwitch";
            this.lbl_modeSwitch.Size = new System.Drawing.Size(65, 12);
            this.lbl_modeSwitch.TabIndex = 349;
            this.lbl_modeSwitch.Text = "模式切换：";
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GCLKMutiRateEn);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_GCLKMultiDivFreq);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayClockSuggectiveValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_FreqDoublingFactor);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBoxWithTooltip_DIVp);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GCLKMHZ50);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_GraySteps);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GCLKMHZ42);
            this.groupBox_PerformanceParameter.Controls.Add(this.rdoMode24);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_suggestGclk);
            this.groupBox_PerformanceParameter.Controls.Add(this.rdoMode16);
            this.groupBox_PerformanceParameter.Controls.Add(this.lbl_modeSwitch);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_ActualGclk);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayClockActualValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(13, 90);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(563, 168);
            this.groupBox_PerformanceParameter.TabIndex = 376;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(401, 18);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new System.Drawing.Size(83, 21);
            this.textBox_GrayDepth.TabIndex = 704;
            // 
            // label_GCLKMutiRateEn
            // 
            this.label_GCLKMutiRateEn.AutoEllipsis = true;
            this.label_GCLKMutiRateEn.Location = new System.Drawing.Point(294, 135);
            this.label_GCLKMutiRateEn.Name = "label_GCLKMutiRateEn";
            this.label_GCLKMutiRateEn.Size = new System.Drawing.Size(84, 20);
            this.label_GCLKMutiRateEn.TabIndex = 703;
            this.label_GCLKMutiRateEn.Text = "GCLK倍频:";
            this.label_GCLKMutiRateEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GCLKMultiDivFreq
            // 
            this.comboBox_GCLKMultiDivFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCLKMultiDivFreq.FormattingEnabled = true;
            this.comboBox_GCLKMultiDivFreq.Location = new System.Drawing.Point(401, 134);
            this.comboBox_GCLKMultiDivFreq.Name = "comboBox_GCLKMultiDivFreq";
            this.comboBox_GCLKMultiDivFreq.Size = new System.Drawing.Size(82, 20);
            this.comboBox_GCLKMultiDivFreq.TabIndex = 702;
            this.comboBox_GCLKMultiDivFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_GCLKMultiDivFreq_SelectedIndexChanged);
            // 
            // label_GrayClockSuggectiveValue
            // 
            this.label_GrayClockSuggectiveValue.AutoEllipsis = true;
            this.label_GrayClockSuggectiveValue.Location = new System.Drawing.Point(294, 105);
            this.label_GrayClockSuggectiveValue.Name = "label_GrayClockSuggectiveValue";
            this.label_GrayClockSuggectiveValue.Size = new System.Drawing.Size(95, 20);
            this.label_GrayClockSuggectiveValue.TabIndex = 701;
            this.label_GrayClockSuggectiveValue.Text = "灰度时钟实际值:";
            this.label_GrayClockSuggectiveValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FreqDoublingFactor
            // 
            this.label_FreqDoublingFactor.AutoEllipsis = true;
            this.label_FreqDoublingFactor.Location = new System.Drawing.Point(294, 48);
            this.label_FreqDoublingFactor.Name = "label_FreqDoublingFactor";
            this.label_FreqDoublingFactor.Size = new System.Drawing.Size(80, 20);
            this.label_FreqDoublingFactor.TabIndex = 700;
            this.label_FreqDoublingFactor.Text = "倍频因子：";
            this.label_FreqDoublingFactor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxWithTooltip_DIVp
            // 
            this.comboBoxWithTooltip_DIVp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_DIVp.FormattingEnabled = true;
            this.comboBoxWithTooltip_DIVp.Location = new System.Drawing.Point(401, 49);
            this.comboBoxWithTooltip_DIVp.Name = "comboBoxWithTooltip_DIVp";
            this.comboBoxWithTooltip_DIVp.Size = new System.Drawing.Size(83, 20);
            this.comboBoxWithTooltip_DIVp.TabIndex = 699;
            this.comboBoxWithTooltip_DIVp.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_DIVp_SelectedIndexChanged);
            // 
            // lb_BrightEcyValue
            // 
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(141, 107);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 698;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(10, 108);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(120, 16);
            this.label_BrightEfficiency50.TabIndex = 697;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKMHZ50
            // 
            this.label_GCLKMHZ50.AutoSize = true;
            this.label_GCLKMHZ50.Location = new System.Drawing.Point(532, 110);
            this.label_GCLKMHZ50.Name = "label_GCLKMHZ50";
            this.label_GCLKMHZ50.Size = new System.Drawing.Size(23, 12);
            this.label_GCLKMHZ50.TabIndex = 696;
            this.label_GCLKMHZ50.Text = "MHz";
            // 
            // numericUpDown_GraySteps
            // 
            this.numericUpDown_GraySteps.Location = new System.Drawing.Point(401, 17);
            this.numericUpDown_GraySteps.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_GraySteps.Minimum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_GraySteps.Name = "numericUpDown_GraySteps";
            this.numericUpDown_GraySteps.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_GraySteps.TabIndex = 396;
            this.numericUpDown_GraySteps.Value = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.numericUpDown_GraySteps.ValueChanged += new System.EventHandler(this.numericUpDown_GraySteps_ValueChanged);
            // 
            // label_GCLKMHZ42
            // 
            this.label_GCLKMHZ42.AutoSize = true;
            this.label_GCLKMHZ42.Location = new System.Drawing.Point(532, 83);
            this.label_GCLKMHZ42.Name = "label_GCLKMHZ42";
            this.label_GCLKMHZ42.Size = new System.Drawing.Size(23, 12);
            this.label_GCLKMHZ42.TabIndex = 695;
            this.label_GCLKMHZ42.Text = "MHz";
            // 
            // textBox_suggestGclk
            // 
            this.textBox_suggestGclk.Enabled = false;
            this.textBox_suggestGclk.Location = new System.Drawing.Point(401, 104);
            this.textBox_suggestGclk.Name = "textBox_suggestGclk";
            this.textBox_suggestGclk.Size = new System.Drawing.Size(82, 21);
            this.textBox_suggestGclk.TabIndex = 693;
            // 
            // textBox_ActualGclk
            // 
            this.textBox_ActualGclk.Enabled = false;
            this.textBox_ActualGclk.Location = new System.Drawing.Point(401, 77);
            this.textBox_ActualGclk.Name = "textBox_ActualGclk";
            this.textBox_ActualGclk.Size = new System.Drawing.Size(83, 21);
            this.textBox_ActualGclk.TabIndex = 692;
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(10, 50);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(84, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayClockActualValue
            // 
            this.label_GrayClockActualValue.AutoEllipsis = true;
            this.label_GrayClockActualValue.Location = new System.Drawing.Point(295, 79);
            this.label_GrayClockActualValue.Name = "label_GrayClockActualValue";
            this.label_GrayClockActualValue.Size = new System.Drawing.Size(95, 20);
            this.label_GrayClockActualValue.TabIndex = 691;
            this.label_GrayClockActualValue.Text = "灰度时钟实际值:";
            this.label_GrayClockActualValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(141, 49);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(82, 20);
            this.comboBox_partNumPerRef.TabIndex = 153;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(141, 17);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_RefreshRate.TabIndex = 146;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(240, 17);
            this.lb_HZ.Name = "lb_HZ";
            this.lb_HZ.Size = new System.Drawing.Size(31, 20);
            this.lb_HZ.TabIndex = 149;
            this.lb_HZ.Text = "Hz";
            this.lb_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(10, 17);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(84, 20);
            this.label_LEDRefreshRate50.TabIndex = 148;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(295, 17);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(84, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_ChipTBS5367
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipTBS5367";
            this.Size = new System.Drawing.Size(583, 265);
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GraySteps)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Controls created in InitializeComponent; rdoMode16, rdoMode24 and lbl_modeSwitch sit in
        /// the performance group box, not the data-clock one.
        /// </summary>
        private GroupBox groupBox_DataClock;
        private Label lb_OccupyPercent;
        private ComboBoxWithTooltip cb_Occupy;
        private ComboBoxWithTooltip cb_Phase;
        private Label lb_MHZ;
        private ComboBoxWithTooltip cb_ShiftClock;
        private Label label_ShiftClock50;
        private Label label_Occupy50;
        private Label label_Phase50;

        private RadioButton rdoMode16;
        private RadioButton rdoMode24;
        private Label lbl_modeSwitch;
        private GroupBox groupBox_PerformanceParameter;
        private Label label_lineMultiple50;
        private ComboBoxWithTooltip comboBox_partNumPerRef;
        private TextBox numTextBox_RefreshRate;
        private Label lb_HZ;
        private Label label_LEDRefreshRate50;
        private Label label_GrayScale50;
        private ComboBoxWithTooltip comboBox_gclkFreq;
        private Label lb_GCLKMHZ;
        private Label label_gclkFreq50;
        private NumericUpDown numericUpDown_GraySteps;
        private Label label_GCLKMHZ50;
        private Label label_GCLKMHZ42;
        private TextBox textBox_suggestGclk;
        private TextBox textBox_ActualGclk;
        private Label label_GrayClockActualValue;
        private Label lb_BrightEcyValue;
        private Label label_BrightEfficiency50;
        private Label label_FreqDoublingFactor;
        private ComboBoxWithTooltip comboBoxWithTooltip_DIVp;
        private Label label_GrayClockSuggectiveValue;
        private Label label_GCLKMutiRateEn;
        private ComboBoxWithTooltip comboBox_GCLKMultiDivFreq;
        private TextBox textBox_GrayDepth;
    }
}
