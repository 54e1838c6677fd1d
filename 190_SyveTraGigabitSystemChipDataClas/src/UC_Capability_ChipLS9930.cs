/*
 * Edits LS9930 chip capability parameters for one scan board and is exported through MEF as a
 * UC_Capability_Base. Setting ScanBdProperty makes sure the board's ChipPropey holds a
 * ChipLS9930ExtendProperty, keeps it in _extendProperty and refills the controls from it.
 * UpdateCapability recomputes the capability from the scan board and sender data, and it does
 * nothing until both have been set, so the usual order is ScanBdProperty first and then
 * SenderProperty. While controls are filled in code, the _isIntialUI flag allows the 3D sync step
 * and the _isChange flag makes the flash-preset handler ignore the resulting selection events.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

        namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipLS9930 : UC_Capability_ChipLS, ICapabilityUserControl
    {
        /// <summary>
        /// The capability object belongs to the chip info created in the constructor, so it is
        /// never replaced by the scan board setters.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                _scanBdProperty = value;
                // A new extend property is built when none exists or when it belongs to another
                // chip type; it is seeded with PmData from LS9930Data and then reads its
                // parameters for the board's decode type.
                if (_scanBdProperty.ChipPropey == null || !(_scanBdProperty.ChipPropey is ChipLS9930ExtendProperty))
                {
                    ChipLS9930ExtendProperty ep = new ChipLS9930ExtendProperty();

                    ep.PmData = _scanBdProperty.LS9930Data.PmData;
                    ep.ReadParamaters(false, (DecodeType)_scanBdProperty.StandardLedModuleProp.DecodeTypePro);
                    _scanBdProperty.ChipPropey = ep;
                    _extendProperty = (ChipLS9930ExtendProperty)_scanBdProperty.ChipPropey;
                }
                else
                {
                    // An existing LS9930 extend property is kept as it is, so edits already made
                    // to it survive the reassignment.
                    _extendProperty = _scanBdProperty.ChipPropey as ChipLS9930ExtendProperty;
                }
                // The controls are refilled whichever branch ran, with _isIntialUI raised for the
                // duration.
                this.UpdateParameters();
            }
        }
        /// <summary>
        /// Builds a fresh extend property from the board's LS9930Data and puts it into
        /// scan.ChipPropey, replacing whatever was there.
        /// </summary>
        private void SetLS9930DataToChipPropey(ScanBoardProperty scan)
        {

            ChipLS9930ExtendProperty ep = new ChipLS9930ExtendProperty();
            LS9930Data ld = scan.LS9930Data;

            // The jump slots do not map one to one: slots One and Three are forced to 0, and slots
            // Two, Four and Five take the data's One, Two and Four. The data's Three is not used,
            // and the same pattern repeats for green and blue.
            ep.RedJumpOne = 0;
            ep.RedJumpTwo = ld.RedJumpOne;
            ep.RedJumpThree = 0;
            ep.RedJumpFour = ld.RedJumpTwo;
            ep.RedJumpFive = ld.RedJumpFour;

            ep.GreenJumpOne = 0;
            ep.GreenJumpTwo = ld.GreenJumpOne;
            ep.GreenJumpThree = 0;
            ep.GreenJumpFour = ld.GreenJumpTwo;
            ep.GreenJumpFive = ld.GreenJumpFour;

            ep.BlueJumpOne = 0;
            ep.BlueJumpTwo = ld.BlueJumpOne;
            ep.BlueJumpThree = 0;
            ep.BlueJumpFour = ld.BlueJumpTwo;
            ep.BlueJumpFive = ld.BlueJumpFour;

            // From here on each value is assigned to the property of the same name, except that
            // the data's GameTable goes to GammaTable.
            ep.OEData = ld.LS9930OEData;
            ep.RGBSeq = ld.RGBSQ;
            ep.PmData = ld.PmData;
            ep.DmFirstData = ld.DmFirstData;
            ep.DmSecondData = ld.DmSecondData;
            ep.DmThridData = ld.DmThridData;
            ep.BitsNum = ld.BitsNum;
            ep.SubFrameNum = ld.SubFrameNum;
            ep.Factor = ld.Factor;
            ep.FrequenceDivsion = ld.FrequenceDivsion;
            ep.FriedFreuquance = ld.FriedFreuquance;
            ep.SystemClock = ld.SystemClock;
            ep.ShiftClock = ld.ShiftClock;
            ep.ShiftClockList = ld.ShiftClockList;
            ep.ContrastValue = ld.ContrastValue;
            ep.StarRefreshRate = ld.StarRefreshRate;
            ep.StarRefreshRateList = ld.StarRefreshRateList;
            ep.MaxRefreshRate = ld.MaxRefreshRate;
            ep.MaxRefreshRateList = ld.MaxRefreshRateList;
            ep.HighNumber = ld.HighNumber;
            ep.HighNumberList = ld.HighNumberList;
            ep.PositiveScan = ld.PositiveScan;
            ep.NegetiveScan = ld.NegetiveScan;
            ep.BrightnessEfficiency = ld.BrightnessEfficiency;
            ep.ShiftLenth = ld.ShiftLenth;
            ep.ScanType = ld.ScanType;
            ep.GammaStartValue = ld.GammaStartValue;
            ep.GammaMaxValue = ld.GammaMaxValue;
            ep.GammaShift = ld.GammaShift;
            ep.GammaTable = ld.GameTable;
            ep.GammaValue = ld.GammaValue;
            ep.MaxBrightness = ld.MaxBrightness;
            ep.IsSimplyfy = ld.IsSimplyfy;
            ep.CompensateValue = ld.CompensateValue;
            ep.MinWidth = ld.MinWidth;
            ep.OEHiLevel = ld.OEHiLevel;
            ep.OELoLevel = ld.OELoLevel;
            ep.ClockPhase = ld.ClockPhase;
            ep.ShadowZone = ld.ShadowZone;
            ep.ShadowZeroVal0 = ld.ShadowZeroVal0;
            ep.ShadowZeroVal1 = ld.ShadowZeroVal1;
            ep.ShadowZeroVal2 = ld.ShadowZeroVal2;
            ep.RowShadow = ld.RowShadow;
            ep.LineCharge = ld.LineCharge;
            ep.ShadowThree = ld.ShadowThree;
            ep.IsLineShadowOK = ld.IsLineShadowOK;
            ep.IsRowSwitch = ld.IsRowSwitch;
            ep.SelectRowSwitch = ld.SelectRowSwitch;

            ep.Select32Port = ld.Select32Port;
            ep.FirstLineRed = ld.FirstLineRed;
            ep.FirstLineGreen = ld.FirstLineGreen;
            ep.FirstLineBlue = ld.FirstLineBlue;
            ep.CurrentRed = ld.CurrentRed;
            ep.CurrentGreen = ld.CurrentGreen;
            ep.CurrentBlue = ld.CurrentBlue;
            ep.RDataPhase = ld.RDataPhase;
            ep.GDataPhase = ld.GDataPhase;
            ep.BDataPhase = ld.BDataPhase;
            ep.HighFrequenceStatus = ld.HighFrequenceStatus;
            ep.Mode9739 = ld.Mode9739;
            ep.PassThroughMode = ld.PassThroughMode;
            ep.FixValue = ld.FixValue;
            ep.ROScale = ld.ROScale;
            ep.ColEliminateUpPointOne = ld.ColEliminateUpPointOne;
            ep.ColEliminateUpPointTwo = ld.ColEliminateUpPointTwo;
            ep.ColEliminateUpPointThree = ld.ColEliminateUpPointThree;
            ep.ColUpVoltageOne = ld.ColUpVoltageOne;
            ep.ColUpVoltageTwo = ld.ColUpVoltageTwo;
            ep.ColUpVoltageThree = ld.ColUpVoltageThree;
            ep.CurrentThresholdVoltateOne = ld.CurrentThresholdVoltateOne;
            ep.CurrentThresholdVoltateTwo = ld.CurrentThresholdVoltateTwo;
            ep.CurrentThresholdVoltateThree = ld.CurrentThresholdVoltateThree;

            ep.ColUpDriveOne = ld.ColUpDriveOne;
            ep.ColUpDriveTwo = ld.ColUpDriveTwo;
            ep.ColUpDriveThree = ld.ColUpDriveThree;
            ep.ModePinControlOne = ld.ModePinControlOne;
            ep.ModePinControlTwo = ld.ModePinControlTwo;
            ep.ModePinControlThree = ld.ModePinControlThree;
            ep.RowEliminateModeOne = ld.RowEliminateModeOne;
            ep.RowEliminateModeTwo = ld.RowEliminateModeTwo;
            ep.RowEliminateModeThree = ld.RowEliminateModeThree;
            ep.RowDownVoltagePointOne = ld.RowDownVoltagePointOne;
            ep.RowDownVoltagePointTwo = ld.RowDownVoltagePointTwo;
            ep.RowDownVoltagePointThree = ld.RowDownVoltagePointThree;
            ep.RowDownVoltageClampPointOne = ld.RowDownVoltageClampPointOne;
            ep.RowDownVoltageClampPointTwo = ld.RowDownVoltageClampPointTwo;
            ep.RowDownVoltageClampPointThree = ld.RowDownVoltageClampPointThree;
           
            ep.StartColorOne = ld.StartColorOne;
            ep.StartColorTwo = ld.StartColorTwo;
            ep.StartColorThree = ld.StartColorThree;
            ep.StartColorFour = ld.StartColorFour;
            ep.StartScanOne = ld.StartScanOne;
            ep.StartScanTwo = ld.StartScanTwo;
            ep.StartScanThree = ld.StartScanThree;
            ep.StartScanFour = ld.StartScanFour;
            ep.DutyRation = ld.DutyRation;
            ep.DutyRationList = ld.DutyRationList;
            ep.RowMergeMode = ld.RowMergeMode;
            ep.BankPreset = ld.BankPreset;
            ep.BankPresetList = ld.BankPresetList;
            ep.BankPresetStr = ld.BankPresetStr;
            ep.RowBankVoltageRed = ld.RowBankVoltageRed;
            ep.RowBankVoltageGreen = ld.RowBankVoltageGreen;
            ep.RowBankVoltageBlue = ld.RowBankVoltageBlue;
            ep.BackMode = ld.BackMode;
            ep.LineClockPhase = ld.LineClockPhase;
            ep.LineDutyCycle = ld.LineDutyCycle;
            ep.LineDutyCycleList = ld.LineDutyCycleList;
            ep.LineOutPutDalay = ld.LineOutPutDalay;
            ep.TotalNumber = ld.TotalNumber;
            ep.RowJiangPing = ld.RowJiangPing;
            ep.IsLowPower = ld.IsLowPower;
            ep.CurFlashIndex = ld.CurFlashIndex;
            ep.CurFlashTotal = ld.CurFlashTotal;
            ep.CurLeakageIndex = ld.CurLeakageIndex;
            ep.CurLeakageTotal = ld.CurLeakageTotal;
            ep.CurGrayIndex = ld.CurGrayIndex;
            ep.CurGrayTotal = ld.CurGrayTotal;
            ep.Value3D = ld.Value3D;
            ep.Value3DMax = ld.Value3DMax;
            ep.ErrorBegin = ld.ErrorBegin;

            //Mode
            ep.ModeValue = ld.ModeValue;
            ep.ModeList = ld.ModeList;
            // Only the board is updated here; _extendProperty still refers to the previous object
            // until the ScanBdProperty setter or InitalizaFromData fetches it again.
            scan.ChipPropey = ep;
        }

        /// <summary>
        /// Stores the value only; nothing is refreshed when it is set.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        public SenderProperty SenderProperty
        {
            set
            {
                // The parameters are refreshed first, which already runs UpdateCapability once
                // with _isIntialUI raised. The second UpdateCapability call runs with the flag
                // cleared, so the 3D sync step does not run again.
                _senderProperty = value;
                this.UpdateParameters();
                this.UpdateCapability();
            }
        }

        public event EventHandler CapValueChanged;

        public bool IsParametersValidate
        {
            get
            {
                // Validity is decided entirely by IsAllParasValid, which is inherited.
                return this.IsAllParasValid();
            }
        }

        Dictionary<ScannerFunctionListEnum, bool> _scannerFunctionDic = new Dictionary<ScannerFunctionListEnum, bool>();

        public Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDic
        {
            set
            {
                // The setter replaces the whole dictionary rather than merging its entries.
                _scannerFunctionDic = value;
            }
        }

        public UC_Capability_ChipLS9930()
        {

            // The designer controls must exist before anything else here touches them.
            InitializeComponent();

            this.ChipType = ChipType.Chip_LS9930;
            // The chip info supplies ScanBdCapability, so it is created before either setter can
            // run.
            _chipInfo = new ChipLS9930Info();
            this.DoubleBuffered = true;//禁止控件闪烁
        }


        public virtual void UpdateParameters()
        {
            // The flag marks a fill done in code; UpdateCapability only syncs the 3D parameter
            // while it is set.
            _isIntialUI = true;
            this.InitalizaFromData();
            this.UpdateCapability();
            _isIntialUI = false;
        }
        public void InitalizaFromData()
        {
            DecodeType type;
            // Nothing is read before ScanBdProperty has been assigned, because that setter is what
            // creates _extendProperty.
            if (_extendProperty == null || null == _scanBdProperty)
            {
                return;
            }

            // The module properties are shared with the global chip group manager before the
            // parameters are read.
            ChipGroupManager.ChipGroupManagerCore.ScanBoardProp = _scanBdProperty.StandardLedModuleProp;
            // The extend property is fetched again in case ChipPropey was replaced after the
            // setter ran.
            if (_scanBdProperty.ChipPropey is ChipLSExtendProperty)
                _extendProperty = _scanBdProperty.ChipPropey as ChipLSExtendProperty;
            type = _scanBdProperty.StandardLedModuleProp.DecType;

            _extendProperty.ReadParamaters(false, type);
            UpdateParamtersUI();
            // The gamma value is stored on the board in tenths, so 22 becomes 2.2f. It is applied
            // after the UI refresh.
            _extendProperty.GammaValue = _scanBdProperty.GammaValue / 10.0f;
        }

        /// <summary>
        /// 更新其它配置信息 回调
        /// </summary>
        public override void UpdateCapability()
        {
            // Without both the scan board and the sender properties the method returns without
            // doing anything.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (_extendProperty != null && _isIntialUI)
                {
                    // A Value3D of -1 stands for 3D on. If it disagrees with the sender's
                    // Is3DEnable, the parameter is updated: Value3D 0 with 3D enabled compares 0
                    // against 1 and calls UpDate3DParam(-1). This only happens while _isIntialUI
                    // is set.
                    if ((_extendProperty.Value3D == -1 ? 1 : 0) !=
                    (_senderProperty.Is3DEnable ? 1 : 0))
                    {
                        _extendProperty.UpDate3DParam(_senderProperty.Is3DEnable ? -1 : 0);
                    }
                }
                // Listeners are notified before the shift length is recalculated below.
                if (CapValueChanged != null)
                    CapValueChanged(this, new EventArgs());
                // The shift length follows the board's points per driver; ShiftUnitNum is set to
                // the same count and the textbox shows the resulting ShiftLenth.
                _extendProperty.UpdateShiftLength(_scanBdProperty.PointNumberPerDriver);
                _scanBdProperty.ShiftUnitNum = _scanBdProperty.PointNumberPerDriver;
                this.textBox_moveStepLength.Text = _extendProperty.ShiftLenth.ToString();
            }
        }
        /// <summary>
        /// 保存Gamma表
        /// </summary>
        public override void SaveGammaTable()
        {
            // Writes to a fixed file in the config folder, deleting any old copy first.
            string sFilePath = ConstValue.CONFIG_FOLDER + "Sc6618.gamdat";
            File.Delete(sFilePath);
            TextWriterTraceListener t1 = new TextWriterTraceListener(sFilePath, "GammaValueFile");
            t1.Flush();
            try
            {
                // The table is generated from the gamma value in tenths (22 gives 2.2) together
                // with the extend property's start, shift and maximum values.
                int[] gamma = _extendProperty.GetNewGammaTable((double)_scanBdProperty.GammaValue / 10, _extendProperty.GammaStartValue, _extendProperty.GammaShift, _extendProperty.GammaMaxValue, 0);
                // The file header is the raw gamma value followed by GAMMADIVIDE, then 0, 255, the
                // start value and the maximum value, each followed by GAMMARANGEDIVIDE.
                t1.Write((_scanBdProperty.GammaValue).ToString() + GAMMADIVIDE);
                t1.Write((0).ToString() + GAMMARANGEDIVIDE);
                t1.Write((255).ToString() + GAMMARANGEDIVIDE);
                t1.Write((_extendProperty.GammaStartValue).ToString() + GAMMARANGEDIVIDE);
                t1.Write((_extendProperty.GammaMaxValue).ToString() + GAMMARANGEDIVIDE);

                if (gamma != null)
                {
                    // Every entry except the last is followed by GAMMATABLEDIVIDE, and the last is
                    // written on its own, so the file has no trailing separator.
                    for (int i = 0; i < gamma.Length - 1; i++)
                    {
                        t1.Write((gamma[i]).ToString() + GAMMATABLEDIVIDE);
                    }
                    t1.Write(gamma[gamma.Length - 1].ToString());
                }
                t1.Flush();
                t1.Close();
            }
            catch
            {
                // Any exception is swallowed after the listener is flushed and closed, so a partly
                // written file can be left behind.
                t1.Flush();
                t1.Close();
            }
        }

        /// <summary>
        /// This handler is wired to SelectedIndexChanged, not DropDownClosed, so it also fires on
        /// selections made in code. That is why it checks _isChange.
        /// </summary>
        private void comboBox_FlashTotal_DropDownClosed(object sender, EventArgs e)
        {
            if (_extendProperty == null)
            {
                return;
            }
            if (_isChange)
            {
                return;
            }
            int temp = comboBox_FlashTotal.SelectedIndex;
            // The controls are refreshed only when SetCurFlashIndex returns 0.
            int value = _extendProperty.SetCurFlashIndex(temp);
            if (value == 0)
            {
                // _isChange is raised while values are pushed into the controls, so handlers that
                // test it ignore these changes made in code.
                _isChange = true;
                if (_scanBdProperty != null && _extendProperty != null)
                {
                    this.SetNumericUpDownControlValue(numericUpDown_Conpensate, _extendProperty.ClockPhase);
                    this.SetNumericUpDownControlValue(numericUpDown_minPulse, _extendProperty.MinWidth);
                    this.SetNumericUpDownControlValue(numericUpDown_OEHiLevel, _extendProperty.OEHiLevel);
                    this.SetNumericUpDownControlValue(numericUpDown_OELoLevel, _extendProperty.OELoLevel);
                    this.textBox_BrightEfficiency.Text = _extendProperty.BrightnessEfficiency.ToString();
                    this.SetNumericUpDownControlValue(numericUpDown_LineShadow, _extendProperty.RowShadow);
                    this.SetNumericUpDownControlValue(numericUpDown_ShadowThree, _extendProperty.ShadowThree);
                    this.SetNumericUpDownControlValue(numericUpDown_shadow, _extendProperty.ShadowZone);

                    // The ranges are reapplied after the new preset values have been set.
                    this.SetRange();
                }
                _isChange = false;
            }
        }

        public override void UpdateParamtersUI()
        {
            // The flag keeps the item rebuild and the selection below from reaching
            // SetCurFlashIndex through the change handler.
            _isChange = true;
            this.comboBox_FlashTotal.Items.Clear();
            if (_extendProperty.CurFlashTotal > 0)
            {
                // Items are named Def0 up to Def(N-1); a CurFlashTotal of 3 gives Def0, Def1 and
                // Def2. A total of 0 leaves the list empty.
                for (int i = 0; i < _extendProperty.CurFlashTotal; i++)
                {
                    this.comboBox_FlashTotal.Items.Add("Def" + i);
                }

                // An out-of-range CurFlashIndex leaves nothing selected instead of throwing.
                if (_extendProperty.CurFlashIndex < this.comboBox_FlashTotal.Items.Count)
                {
                    this.comboBox_FlashTotal.SelectedIndex = _extendProperty.CurFlashIndex;
                }
            }

            // The base class fills the remaining controls while _isChange is still set.
            base.UpdateParamtersUI();
            _isChange = false;
        }

        private void UC_Capability_ChipLS9930_Load(object sender, EventArgs e)
        {
            // On load, listeners are notified and the control ranges are set while the initial-UI
            // flag is raised.
            _isIntialUI = true;
            if (CapValueChanged != null)
                CapValueChanged(this, new EventArgs());
            this.SetRange();
            _isIntialUI = false;
        }
    }
}
