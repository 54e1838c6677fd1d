/*
 * Shows and edits the load capability of a scan board that uses the 9937 chip, and is exported
 * through MEF as a UC_Capability_Base. Setting ScanBdProperty or SenderProperty calls
 * UpdateParameters, which reloads the chip's extended parameters, refreshes the controls and then
 * recomputes the capability. UpdateCapability only does its work once both board and sender
 * properties are set. It raises CapValueChanged and ties the shift length to the points per
 * driver. The Load handler hides controls this chip does not use.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Windows.Forms;
using System.Collections.Generic;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipLS9937 : UC_Capability_ChipLS, ICapabilityUserControl
    {
        #region public
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }
        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }
            set
            {
                _scanBdProperty = value;
                // The extended property is replaced only when the chip property is a
                // ChipLS9937ExtendProperty; otherwise the earlier one stays in use.
                if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipLS9937ExtendProperty)
                {
                    _extendProperty = _scanBdProperty.ChipPropey as ChipLS9937ExtendProperty;
                }
                UpdateParameters();
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }
        public event EventHandler CapValueChanged;

        /// <summary>
        /// Computed on every read by IsAllParasValid, so it reflects the current control values.
        /// </summary>
        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }
        private Dictionary<ScannerFunctionListEnum, bool> _scannerFunctionDic = new Dictionary<ScannerFunctionListEnum, bool>();
        public Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDic
        {
            set
            {
                this._scannerFunctionDic = value;
            }
        }

        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Explicit interface member that forwards both ways to the base class flag.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }
        #endregion
        #region internal
        /// <summary>
        /// ChipType and _chipInfo are set here because ScanBdCapability reads _chipInfo.ScanBdCap
        /// and would fail without it.
        /// </summary>
        public UC_Capability_ChipLS9937()
        {
            InitializeComponent();
            ChipType = ChipType.Scan9937;
            _chipInfo = new ChipLS9937Info();
            this.DoubleBuffered = true;
        }

        public virtual void UpdateParameters()
        {
            // The flag stays true for the whole reload, so the 3D sync in UpdateCapability runs
            // only during this call and the Load handler.
            _isIntialUI = true;
            InitalizaFromData();
            UpdateCapability();
            _isIntialUI = false;
        }

        public void InitalizaFromData()
        {
            DecodeType decType = DecodeType.XM_T;//没有数据时也是XM_T
            // With either property missing, the method returns without reading parameters or
            // touching the controls.
            if (_extendProperty == null || _scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.ChipPropey is ChipLSExtendProperty)
                _extendProperty = _scanBdProperty.ChipPropey as ChipLSExtendProperty;
            decType = _scanBdProperty.StandardLedModuleProp.DecType;
            // Parameters are read according to the module's decode type, which is XM_T unless the
            // board property supplies another.
            _extendProperty.ReadParamaters(false, decType);
            UpdateParamtersUI();
        }
        /// <summary>
        /// 更新扫描板芯片带载能力
        /// </summary>
        public override void UpdateCapability()
        {
            // Without both properties no capability is computed and no event is raised.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (_extendProperty != null && _isIntialUI==true)
                {
                    // A Value3D of -1 marks 3D as on, so a mismatch is corrected: with Is3DEnable
                    // true and Value3D 0, UpDate3DParam(-1) is called.
                    if ((_extendProperty.Value3D == -1) != _senderProperty.Is3DEnable)
                    {
                        _extendProperty.UpDate3DParam(_senderProperty.Is3DEnable ? -1 : 0);
                    }
                }
                // Listeners are notified before the shift length is rewritten below.
                if (this.CapValueChanged != null)
                {
                    this.CapValueChanged(this, new EventArgs());
                }
                // The shift unit count and shift length always follow the points per driver, and
                // the hidden text box mirrors that value.
                _scanBdProperty.ShiftUnitNum = _scanBdProperty.PointNumberPerDriver;
                if (_extendProperty != null)
                {
                    _extendProperty.ShiftLenth = _scanBdProperty.PointNumberPerDriver;
                    this.textBox_moveStepLength.Text = _extendProperty.ShiftLenth.ToString();
                }
            }

        }
        /// <summary>
        /// 保存伽玛表
        /// </summary>
        public override void SaveGammaTable()
        {
            // Any earlier gamma file at this path is deleted first, so the listener writes a fresh
            // one.
            string path = SyveTra.GigabitSystem.Common.ConstValue.CONFIG_FOLDER + "Sc6618.gamdat";

            File.Delete(path);
            TextWriterTraceListener Debuglistener = new TextWriterTraceListener(path, "GammaValueFile");
            Debuglistener.Flush();
            try
            {
                // The stored gamma value is in tenths, so a stored 28 gives 2.8.
                int[] gammaArray = _extendProperty.GetNewGammaTable(_scanBdProperty.GammaValue / 10d, _extendProperty.GammaStartValue, _extendProperty.GammaShift, _extendProperty.GammaMaxValue, 0);
                // The header holds the raw gamma value, then 0, 200, the start value and the
                // maximum, followed by the table entries; the last entry has no trailing
                // separator, so [5,9,12] is written as 5, sep, 9, sep, 12.
                Debuglistener.Write(_scanBdProperty.GammaValue.ToString() + GAMMADIVIDE);
                Debuglistener.Write(0.ToString() + GAMMARANGEDIVIDE);
                Debuglistener.Write(200.ToString() + GAMMARANGEDIVIDE);
                Debuglistener.Write(_extendProperty.GammaStartValue.ToString() + GAMMARANGEDIVIDE);
                Debuglistener.Write(_extendProperty.GammaMaxValue.ToString() + GAMMARANGEDIVIDE);
                if (gammaArray != null)
                {
                    for (int i = 0; i < gammaArray.Length - 1; i++)
                        Debuglistener.Write(gammaArray[i].ToString() + GAMMATABLEDIVIDE);
                    Debuglistener.Write(gammaArray[gammaArray.Length - 1].ToString());
                }
                Debuglistener.Flush();
                Debuglistener.Close();
            }
            catch
            {
                // Any failure is swallowed, and the listener is still flushed and closed, which
                // may leave a partly written file.
                Debuglistener.Flush();
                Debuglistener.Close();
            }
        }

        private void UC_Capability_ChipLS9937_Load(object sender, EventArgs e)
        {
            _isIntialUI = true;
            if (this.CapValueChanged != null)
            {
                this.CapValueChanged(this, new EventArgs());
            }
            // The range setup and hiding run while _isIntialUI is true, like a parameter reload.
            base.SetRange();
            SetVisible();
            _isIntialUI = false;
        }

        private void SetVisible()
        {
            // These controls are hidden whatever data is loaded.
            label_Occupy.Visible = false;
            comboBoxWithTooltip_DutyCycle.Visible = false;
            label_Duty.Visible = false;
            label_moveStepLength.Visible = false;
            this.textBox_moveStepLength.Visible = false;
            this.checkBox_LineNoise.Visible = false;
            this.numericUpDown_LineNoise.Visible = false;
            this.label_LineNoise.Visible = false;
            this.checkBox_PulseModify.Visible = false;
            this.panel_PulseModify.Visible = false;
        }
        #endregion
    }
}
