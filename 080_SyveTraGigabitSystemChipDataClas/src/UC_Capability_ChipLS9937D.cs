/*
 * Hosts the capability editor for the LS9937D chip. Assigning ScanBdProperty or SenderProperty
 * stores the new data and calls UpdateParameters, which sets _isIntialUI, reloads the chip's
 * extended parameters into the UI, recomputes capability and clears the flag. UpdateCapability
 * needs both properties set; it refreshes the scan-board capability from the field rate, raises
 * CapValueChanged and copies the per-driver point count into the shift length. SaveGammaTable
 * writes the current gamma curve to a text file. A companion auto-set step-home control is
 * exported for the same chip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipLS9937D : UC_Capability_ChipLS, ICapabilityUserControl
    {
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
                // With no chip property the setter stops before UpdateParameters; if the property
                // is not of the LS9937D type, _extendProperty keeps its earlier value.
                if (_scanBdProperty.ChipPropey == null)
                    return;
                if (_scanBdProperty.ChipPropey is ChipLS9937DExtendProperty )
                {
                    _extendProperty = _scanBdProperty.ChipPropey as ChipLS9937DExtendProperty ;
                }
                UpdateParameters();
            }
        }
        public ClockAndPhaseValue ClkAndPhase { get; set; }
        public SenderProperty SenderProperty
        {
            get
            {
                return _senderProperty;
            }
            set
            {
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }
        public event EventHandler CapValueChanged;
        public bool IsParametersValidate
        {
            // Validation runs again on every read; no result is cached.
            get { return IsAllParasValid(); }
        }
        public Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDic { get; set; }
        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                return base.IsUseDSignal;
            }
            set
            {
                base.IsUseDSignal = value;
            }
        }
        /// <summary>
        /// ChipType and _chipInfo are set here, before any property setter can reach
        /// ScanBdCapability or UpdateCapability.
        /// </summary>
        public UC_Capability_ChipLS9937D()
        {
            this.InitializeComponent();
            ChipType = ChipType.LS9937D;
            _chipInfo = new ChipLS9937DInfo();
            DoubleBuffered = true;
        }
        /// <summary>
        /// 采用芯片数据更行能力集
        /// </summary>
        public virtual void UpdateParameters()
        {
            // The flag brackets the reload so that UpdateCapability applies its 3D sync only here
            // and during Load.
            _isIntialUI = true;
            InitalizaFromData();
            UpdateCapability();
            _isIntialUI = false;
        }
        public void InitalizaFromData()
        {
            // Both the scan-board property and an extended property must exist, so a first call
            // before ScanBdProperty is assigned does nothing.
            if (_extendProperty == null || _scanBdProperty == null)
            { return; }
            if (_scanBdProperty.ChipPropey is ChipLSExtendProperty)
                _extendProperty = _scanBdProperty.ChipPropey as ChipLSExtendProperty;

            DecodeType decType = _scanBdProperty.StandardLedModuleProp.DecType;
            // Parameters are read for the module's decode type and then pushed into the controls.
            _extendProperty.ReadParamaters(false, decType);
            UpdateParamtersUI();
        }
        public override void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (_extendProperty == null) { return; }
                // Value3D of -1 marks 3D; for example, with Is3DEnable true and Value3D 0, (false
                // != true) holds and UpDate3DParam(-1) is called; the reverse case passes 0.
                if (_isIntialUI == true && ((_extendProperty.Value3D == -1) != _senderProperty.Is3DEnable))
                {
                    _extendProperty.UpDate3DParam(_senderProperty.Is3DEnable ? -1 : 0);
                }

                if (CapValueChanged != null)
                    CapValueChanged(this, new EventArgs());
                // Shift length and ShiftUnitNum both follow PointNumberPerDriver, e.g. 16 points
                // per driver shows "16" in the step-length box.
                _extendProperty.ShiftLenth = _scanBdProperty.PointNumberPerDriver;
                _scanBdProperty.ShiftUnitNum = _scanBdProperty.PointNumberPerDriver;
                textBox_moveStepLength.Text = _extendProperty.ShiftLenth.ToString();
            }
        }

        #region Gammatable
        public override void SaveGammaTable()
        {
            string tempFile = ConstValue.CONFIG_FOLDER + "Sc6618.gamdat";

            // Any earlier gamma file is removed before the listener creates a new one.
            File.Delete(tempFile);
            System.Diagnostics.TextWriterTraceListener writer = new System.Diagnostics.TextWriterTraceListener(tempFile, "GammaValueFile");
            writer.Flush();
            try
            {
                // GammaValue is kept at ten times its real value, so 22 gives an exponent of 2.2.
                double gammaValue = _scanBdProperty.GammaValue / 10d;
                int[] table = _extendProperty.GetNewGammaTable(gammaValue, _extendProperty.GammaStartValue, _extendProperty.GammaShift
                                                                             , _extendProperty.GammaMaxValue, 0);
                // Writes the stored gamma, a fixed 0 and 200, then the start and maximum values,
                // each followed by its separator; table entries follow with GAMMATABLEDIVIDE
                // between them and none after the last, e.g. [0,5,9] gives 0, 5, 9 joined by that
                // separator.
                writer.Write((_scanBdProperty.GammaValue.ToString()) + GAMMADIVIDE);
                writer.Write((0.ToString()) + GAMMARANGEDIVIDE);
                writer.Write((200.ToString()) + GAMMARANGEDIVIDE);
                writer.Write(_extendProperty.GammaStartValue.ToString() + GAMMARANGEDIVIDE);
                writer.Write(_extendProperty.GammaMaxValue.ToString() + GAMMARANGEDIVIDE);
                if (table != null)
                {
                    for (int i = 0; i < table.Length - 1; i++)
                    {
                        writer.Write(table[i].ToString() + GAMMATABLEDIVIDE);
                    }

                    writer.Write(table[table.Length - 1].ToString());
                }
                writer.Flush();
                writer.Close();
            }
            catch
            {
                // Any exception while building or writing the table is swallowed after closing the
                // writer, leaving a partly written file.
                writer.Flush();
                writer.Close();
            }
        }
        #endregion
        private void UC_Capability_ChipLS9937D_Load(object sender, EventArgs e)
        {
            //初始化之前要先设置下conrol，不然此时触发场消隐会修改TextChanged，修改为Value23完全做了白做的
            _isIntialUI = true;
            if (CapValueChanged != null)
                CapValueChanged(this, new EventArgs());
            // SetRange runs while the flag is still set, so control changes it causes are treated
            // as initialization.
            SetRange();
            _isIntialUI = false;
        }

    }
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public partial class UC_LS9937DAutoSetStepHome : UC_LSAutoSetStepHome
    {
        /// <summary>
        /// Sets the chip type and chip info so the inherited step-home logic works with LS9937D
        /// data.
        /// </summary>
        public UC_LS9937DAutoSetStepHome()
        {
            InitializeComponent();
            SelectChipType = ChipType.LS9937D;
            _chipInfo = new ChipLS9937DInfo();
        }
    }
}
