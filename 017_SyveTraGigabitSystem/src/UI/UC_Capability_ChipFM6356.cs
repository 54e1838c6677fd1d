/*
 * A WinForms panel that edits one scan board's timing settings for a single driver chip type.
 * These cover the data clock, GCLK frequency, phase and duty, line blanking, the row-change point
 * and the afterglow control end point, plus extra boxes for particular decoder types. The host
 * assigns ScanBdProperty and SenderProperty, and each setter runs UpdateParameters, which does
 * nothing until both are present. It then rebuilds the combo lists and pushes the stored values
 * into the controls. Control events write back into the shared ScanBoardProperty through the Save*
 * methods, and UpdateCapability then recomputes capability, raises CapValueChanged and refreshes
 * read-only fields. While code fills controls, _bInitControl is set so the guarded Save* handlers
 * ignore the change events this causes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control.ModuleCabinetControl;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipFM6356 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Holds the multiple last picked in the part-count combo (1, 2, 4 or 8). SavePatrNumPerRef
        /// sets it, and UpdateParameters passes it to InitRefreshRateControl. It stays 0 until a
        /// selection has been saved.
        /// </summary>
        private int REFRESH_MULTIPLY;
        /// <summary>
        /// Created once in the constructor. Its ScanBdCap does the capability arithmetic and its
        /// CommonCaculator supplies GCLK frequency, part count and duty.
        /// </summary>
        private ChipFM6356Info _chipInfo = null;
        /// <summary>
        /// Only UpdateShiftClock reads this, and only its Clock, to show a frequency when the
        /// board's DCLK divisor has no entry in the shift clock table.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// Set to true while code writes into the controls, so the change events this raises do not
        /// write values back. The guarded methods are SaveRefreshRate, SaveShiftClock,
        /// SaveGclkClock, SaveOccupy, SavePhase, SaveGCLKPhase, SaveGclkOccupy and the
        /// elimination-mode handler. The other handlers ignore the flag.
        /// </summary>
        private bool _bInitControl = false;
        /// <summary>
        /// Maps each DCLK divisor (4..64) to the MHz value shown, 125 divided by the divisor at one
        /// decimal. The list is static, so all instances of this control share it, and every
        /// InitClockControl call clears and refills it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Same kind of divisor-to-MHz map as the shift clock table, but for GCLK divisors 4..32.
        /// It is rebuilt by InitGclkClockControl and shared by all instances because it is static.
        /// </summary>
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Pairs each elimination-mode label shown in the combo with the byte stored in
        /// EliminateMode. It is filled only for the DT192x decoder and is static, so every instance
        /// shares it.
        /// </summary>
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();
        /// <summary>
        /// The board settings being edited. Nearly every handler reads and writes this one object,
        /// and most methods return early while it is null.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Supplies FieldRate for the refresh-rate arithmetic. UpdateParameters and
        /// UpdateCapability do nothing until this and the board property are both set.
        /// </summary>
        private SenderProperty _senderProperty = null;

        /// <summary>
        /// Raised by UpdateCapability after the capability object has been recalculated, so
        /// listeners see the updated figures.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        public UC_Capability_ChipFM6356()
        {
            // Must run first, because every later line and property touches controls that
            // InitializeComponent creates.
            InitializeComponent();

            ChipType = ChipType.ChipFM6356;
            _chipInfo = new ChipFM6356Info();


            // Double buffering cuts flicker when many labels and boxes repaint together after a
            // change.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Always reports 0 for this chip.
        /// </summary>
        public byte ChipLibVersion { get { return 0; } }

        /// <summary>
        /// Storing the value and then running UpdateParameters rebuilds every control from the new
        /// board. UpdateCapability then recalculates and notifies listeners. Both calls do nothing
        /// while SenderProperty is still unset.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Only stored here. UpdateShiftClock reads it on each full UpdateParameters pass, so a
        /// value assigned after both board and sender are set takes effect only on the next pass.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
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
        /// Explicit interface member that forwards straight to the base class flag, so callers
        /// through ICapabilityUserControl and through the base class see one value.
        /// </summary>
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
        /// Recomputed on every read by the base class's IsAllParasValid. Nothing is cached here.
        /// </summary>
        public bool IsParametersValidate { get { return IsAllParasValid(); } }

        /// <summary>
        /// The object that UpdateCapability refreshes via UpdateParameters. Read it after a change
        /// has gone through UpdateCapability to get current figures.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// Reads the row-change box as an int. The setter clamps into the box's current
        /// Minimum..Maximum, because NumericUpDown throws when Value is set outside its range. With
        /// the designer range 0..9, setting 12 stores 9. An actual change raises ValueChanged,
        /// which runs SaveRowChangePoint and UpdateCapability.
        /// </summary>
        public int NumericUpDown_lineOccationValue
        {
            get { return (int)numericUpDown_lineOccation.Value; }
            set
            {
                if (value == (int)numericUpDown_lineOccation.Value) return;

                if (value > numericUpDown_lineOccation.Maximum)
                {
                    numericUpDown_lineOccation.Value = numericUpDown_lineOccation.Maximum;
                }
                else if (value < numericUpDown_lineOccation.Minimum)
                {
                    numericUpDown_lineOccation.Value = numericUpDown_lineOccation.Minimum;
                }
                else
                {
                    numericUpDown_lineOccation.Value = value;
                }
            }
        }

        /// <summary>
        /// Same clamping pattern for the line blank box, whose designer range is 1..300. Assigning
        /// 0 gives 1. A change raises ValueChanged, which runs SaveLineBlank and then
        /// UpdateCapability.
        /// </summary>
        public int NumericUpDown_lineBlankValue
        {
            get { return (int)numericUpDown_lineBlank.Value; }
            set
            {
                if (value == (int)numericUpDown_lineBlank.Value) return;

                if (value > numericUpDown_lineBlank.Maximum)
                {
                    numericUpDown_lineBlank.Value = numericUpDown_lineBlank.Maximum;
                }
                else if (value < numericUpDown_lineBlank.Minimum)
                {
                    numericUpDown_lineBlank.Value = numericUpDown_lineBlank.Minimum;
                }
                else
                {
                    numericUpDown_lineBlank.Value = value;
                }
            }
        }

        /// <summary>
        /// Clamps into the end-point box's current range, which starts at 1..9 in the designer but
        /// is reset at runtime by SetValidateControl and SetCtrEndPointRange. A change fires
        /// SaveCtrlEndPoint and UpdateCapability.
        /// </summary>
        public int NumericUpDown_ctrlEndPointValue
        {
            get { return (int)numericUpDown_ctrlEndPoint.Value; }
            set
            {
                if (value == (int)numericUpDown_ctrlEndPoint.Value) return;

                if (value > numericUpDown_ctrlEndPoint.Maximum)
                {
                    numericUpDown_ctrlEndPoint.Value = numericUpDown_ctrlEndPoint.Maximum;
                }
                else if (value < numericUpDown_ctrlEndPoint.Minimum)
                {
                    numericUpDown_ctrlEndPoint.Value = numericUpDown_ctrlEndPoint.Minimum;
                }
                else
                {
                    numericUpDown_ctrlEndPoint.Value = value;
                }
            }
        }

        /// <summary>
        /// Byte view of the line blank voltage box (designer range 0..7). A byte can never be below
        /// 0, so the minimum branch only matters if Minimum is raised at runtime. A change writes
        /// LineBlankVoltage back to the board.
        /// </summary>
        public byte NumericUpDown_LineBlankVoltageValue
        {
            get { return (byte)numericUpDown_LineBlankVoltage.Value; }
            set
            {
                if (value == (byte)numericUpDown_LineBlankVoltage.Value) return;

                if (value > numericUpDown_LineBlankVoltage.Maximum)
                {
                    numericUpDown_LineBlankVoltage.Value = numericUpDown_LineBlankVoltage.Maximum;
                }
                else if (value < numericUpDown_LineBlankVoltage.Minimum)
                {
                    numericUpDown_LineBlankVoltage.Value = numericUpDown_LineBlankVoltage.Minimum;
                }
                else
                {
                    numericUpDown_LineBlankVoltage.Value = value;
                }
            }
        }

        /// <summary>
        /// Clamps into 0..31 from the designer, so 40 becomes 31. A change writes StartScan1 back
        /// to the board through the handler below.
        /// </summary>
        public byte NumericUpDown_StartScan1Value
        {
            get { return (byte)numericUpDown_StartScan1.Value; }
            set
            {
                if (value == (byte)numericUpDown_StartScan1.Value) return;

                if (value > numericUpDown_StartScan1.Maximum)
                {
                    numericUpDown_StartScan1.Value = numericUpDown_StartScan1.Maximum;
                }
                else if (value < numericUpDown_StartScan1.Minimum)
                {
                    numericUpDown_StartScan1.Value = numericUpDown_StartScan1.Minimum;
                }
                else
                {
                    numericUpDown_StartScan1.Value = value;
                }
            }
        }

        /// <summary>
        /// Same as StartScan1, range 0..31, and a change writes StartScan2.
        /// </summary>
        public byte NumericUpDown_StartScan2Value
        {
            get { return (byte)numericUpDown_StartScan2.Value; }
            set
            {
                if (value == (byte)numericUpDown_StartScan2.Value) return;

                if (value > numericUpDown_StartScan2.Maximum)
                {
                    numericUpDown_StartScan2.Value = numericUpDown_StartScan2.Maximum;
                }
                else if (value < numericUpDown_StartScan2.Minimum)
                {
                    numericUpDown_StartScan2.Value = numericUpDown_StartScan2.Minimum;
                }
                else
                {
                    numericUpDown_StartScan2.Value = value;
                }
            }
        }

        /// <summary>
        /// Fine-tune box for the end point. Its range is recalculated in GCLKDuty steps by
        /// SaveCtrlEndPoint1, SaveLineBlank and SaveCtrlEndPoint. A change runs SaveCtrlEndPoint1.
        /// </summary>
        public ushort NumericUpDown_ctrlEndPoint1Value
        {
            get { return (ushort)numericUpDown_ctrlEndPoint1.Value; }
            set
            {
                if (value == (ushort)numericUpDown_ctrlEndPoint1.Value) return;

                if (value > numericUpDown_ctrlEndPoint1.Maximum)
                {
                    numericUpDown_ctrlEndPoint1.Value = numericUpDown_ctrlEndPoint1.Maximum;
                }
                else if (value < numericUpDown_ctrlEndPoint1.Minimum)
                {
                    numericUpDown_ctrlEndPoint1.Value = numericUpDown_ctrlEndPoint1.Minimum;
                }
                else
                {
                    numericUpDown_ctrlEndPoint1.Value = value;
                }
            }
        }

        /// <summary>
        /// Fine-tune box for the row-change point. The setter clamps to whatever range the Save
        /// methods last gave it, and a change runs SaveRowChangePoint1.
        /// </summary>
        public ushort NumericUpDown_lineOccation1Value
        {
            get { return (ushort)numericUpDown_lineOccation1.Value; }
            set
            {
                if (value == (ushort)numericUpDown_lineOccation1.Value) return;

                if (value > numericUpDown_lineOccation1.Maximum)
                {
                    numericUpDown_lineOccation1.Value = numericUpDown_lineOccation1.Maximum;
                }
                else if (value < numericUpDown_lineOccation1.Minimum)
                {
                    numericUpDown_lineOccation1.Value = numericUpDown_lineOccation1.Minimum;
                }
                else
                {
                    numericUpDown_lineOccation1.Value = value;
                }
            }
        }

        /// <summary>
        /// Clamps into the designer range 0..3. A stored mode of 5 therefore shows as 3, and the
        /// ValueChanged handler then writes 3 back into EliminateMode.
        /// </summary>
        public ushort NumericUpDown_EliminateModeValue
        {
            get { return (ushort)numericUpDown_EliminateMode.Value; }
            set
            {
                if (value == (ushort)numericUpDown_EliminateMode.Value) return;

                if (value > numericUpDown_EliminateMode.Maximum)
                {
                    numericUpDown_EliminateMode.Value = numericUpDown_EliminateMode.Maximum;
                }
                else if (value < numericUpDown_EliminateMode.Minimum)
                {
                    numericUpDown_EliminateMode.Value = numericUpDown_EliminateMode.Minimum;
                }
                else
                {
                    numericUpDown_EliminateMode.Value = value;
                }
            }
        }

        /// <summary>
        /// Same 0..3 clamp as the mode box. The handler writes the clamped value back to
        /// EliminatePotential.
        /// </summary>
        public ushort NumericUpDown_EliminatePotentialValue
        {
            get { return (ushort)numericUpDown_EliminatePotential.Value; }
            set
            {
                if (value == (ushort)numericUpDown_EliminatePotential.Value) return;

                if (value > numericUpDown_EliminatePotential.Maximum)
                {
                    numericUpDown_EliminatePotential.Value = numericUpDown_EliminatePotential.Maximum;
                }
                else if (value < numericUpDown_EliminatePotential.Minimum)
                {
                    numericUpDown_EliminatePotential.Value = numericUpDown_EliminatePotential.Minimum;
                }
                else
                {
                    numericUpDown_EliminatePotential.Value = value;
                }
            }
        }

        /// <summary>
        /// Plain pass-through to the check box. Setting it raises CheckedChanged only when the
        /// state changes, which stores the value on the board.
        /// </summary>
        public bool CheckBox_ShadowEliminationEnhancedEnableValue
        {
            get { return checkBox_ShadowEliminationEnhancedEnable.Checked; }
            set { checkBox_ShadowEliminationEnhancedEnable.Checked = value; }
        }

        /// <summary>
        /// Clamps into 0..7. A change stores ShadowEliminationPotentialLevel through the handler.
        /// </summary>
        public byte NumericUpDown_ShadowEliminationPotentialLevelValue
        {
            get { return (byte)numericUpDown_ShadowEliminationPotentialLevel.Value; }
            set
            {
                if (value == (byte)numericUpDown_ShadowEliminationPotentialLevel.Value) return;

                if (value > numericUpDown_ShadowEliminationPotentialLevel.Maximum)
                {
                    numericUpDown_ShadowEliminationPotentialLevel.Value = numericUpDown_ShadowEliminationPotentialLevel.Maximum;
                }
                else if (value < numericUpDown_ShadowEliminationPotentialLevel.Minimum)
                {
                    numericUpDown_ShadowEliminationPotentialLevel.Value = numericUpDown_ShadowEliminationPotentialLevel.Minimum;
                }
                else
                {
                    numericUpDown_ShadowEliminationPotentialLevel.Value = value;
                }
            }
        }

        /// <summary>
        /// Minimum is 1 from the designer. Maximum is recalculated to a value between 1 and 64 by
        /// UpdateSM5266DecodeUIShow. A change runs SaveLineScanTime and UpdateCapability.
        /// </summary>
        public int NumericUpDown_TDelayNumValue
        {
            get { return (int)numericUpDown_TDelayNum.Value; }
            set
            {
                if (value == (int)numericUpDown_TDelayNum.Value) return;

                if (value > numericUpDown_TDelayNum.Maximum)
                {
                    numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Maximum;
                }
                else if (value < numericUpDown_TDelayNum.Minimum)
                {
                    numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Minimum;
                }
                else
                {
                    numericUpDown_TDelayNum.Value = value;
                }
            }
        }

        /// <summary>
        /// Runs only when both board and sender are known. The Init* calls rebuild combo contents
        /// and ranges, and the Update* calls then load stored values into them, so lists exist
        /// before any text is selected. Some selections raise handlers during this pass.
        /// InitPartNumPerRef fires SavePatrNumPerRef, and InitGclkClockControl fires SaveGclkClock,
        /// because the guard flag is off at those points.
        /// </summary>
        public void UpdateParameters()
        {
            if (null != _scanBdProperty && _senderProperty != null)
            {
                // 刷新频率对应的件数
                InitRefreshRateControl(REFRESH_MULTIPLY);
                // 初始化时钟频率
                InitClockControl();

                // Selecting the matching GCLK entry raises SelectedIndexChanged. That runs
                // SaveGclkClock, so a GCLKRate outside 4..32 is replaced by the default entry's
                // divisor.
                InitGclkClockControl();
                // 初始化相位
                InitPhaseControl();
                //初始化换行和消隐
                InitLinkBlankControl();

                // Forces SubFields to 8 and selects that entry. The selection change runs
                // SavePatrNumPerRef, which also rebuilds the GCLK combo again.
                InitPartNumPerRef();

                //刷新件数
                UpdatePatrNumPerRef();
                //更新消隐时间
                UpdateLineBlank();
                //更新余辉控制结束时刻
                UpdateCtrlEndPoint();
                //更新换行时刻
                UpdateRowChangePoint();
                // 更新刷新频率
                UpdateRefreshRate();
                // 更新时钟频率
                UpdateShiftClock();
                // 更新相位
                UpdatePhaseControl();
                // 更新占空比
                UpdateDutyControl();
                // Refreshes the grey-depth text, which depends on the 18-bit flag rather than on
                // any editable control here.
                Update18BitUI();
                // Loads GCLK phase and duty into their controls under the guard flag, so their
                // handlers do not write anything back.
                UpdateGclk();
                // Recalculates capability once all controls hold the board's values.
                UpdateCapability();

                //更新9739解码界面是否显示
                Update9739DecodeUIShow();
                //更新2018解码界面是否显示
                Update2018DecodeUIShow();
                // 更新2012解码界面是否显示
                Updata2012DecodeUIShow();
                // 更新5958解码界面是否显示
                Update5958DecodeUIShow();
                // Runs after the other decoder checks because, for DT5266, it hides all four
                // decoder panels that the earlier calls may have shown.
                UpdateSM5266DecodeUIShow();

                // Last step. It rebuilds the elimination-mode list, which only the DT192x decoder
                // shows.
                InitD7266EliminationMode();
            }
        }

        /// <summary>
        /// Shows the start-scan and blank-voltage panel only for DT9739.
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            if ((null != _scanBdProperty) && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT9739))
            {
                panel_9739Decode.Visible = true;

                // Each decoder panel is placed at the same spot, 20 pixels below the end-point
                // label, so whichever one is visible sits in that row.
                panel_9739Decode.Location = new Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 20);

                // Writing these through the clamping properties raises each box's ValueChanged,
                // which stores the possibly clamped value back on the board.
                NumericUpDown_LineBlankVoltageValue = _scanBdProperty.LineBlankVoltage;
                NumericUpDown_StartScan1Value = _scanBdProperty.StartScan1;
                NumericUpDown_StartScan2Value = _scanBdProperty.StartScan2;
            }
            else
            {
                panel_9739Decode.Visible = false;
            }
        }

        /// <summary>
        /// Copies the box value to the board unless no board is attached yet.
        /// </summary>
        private void numericUpDown_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            _scanBdProperty.LineBlankVoltage = NumericUpDown_LineBlankVoltageValue;
        }

        /// <summary>
        /// Same write-back for start scan 1, skipped while no board is set.
        /// </summary>
        private void numericUpDown_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            _scanBdProperty.StartScan1 = NumericUpDown_StartScan1Value;
        }

        /// <summary>
        /// Same write-back for start scan 2.
        /// </summary>
        private void numericUpDown_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            _scanBdProperty.StartScan2 = NumericUpDown_StartScan2Value;
        }

        //2018解码界面更新
        private void Update2018DecodeUIShow()
        {
            // With no board assigned, the panel keeps its previous visibility.
            if (null != _scanBdProperty)
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT2019) //该解码时显示消影增强相关控件，其余解码隐藏；隐藏的界面参数同样会被保存
                {
                    panel_Decode2019.Visible = true;
                    panel_Decode2019.Location = new Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 20);
                    label_ShadowEliminationEnhanced.Visible = true;
                    label_ShadowEliminationPotentialLevel.Visible = true;
                    checkBox_ShadowEliminationEnhancedEnable.Visible = true;
                    numericUpDown_ShadowEliminationPotentialLevel.Visible = true;

                    // Assigning these raises CheckedChanged and ValueChanged when the values
                    // differ, so clamped values end up written back to the board.
                    CheckBox_ShadowEliminationEnhancedEnableValue = _scanBdProperty.ShadowEliminationEnhancedEnable;
                    NumericUpDown_ShadowEliminationPotentialLevelValue = _scanBdProperty.ShadowEliminationPotentialLevel;
                }
                else
                {
                    panel_Decode2019.Visible = false;
                    label_ShadowEliminationEnhanced.Visible = false;
                    label_ShadowEliminationPotentialLevel.Visible = false;
                    checkBox_ShadowEliminationEnhancedEnable.Visible = false;
                    numericUpDown_ShadowEliminationPotentialLevel.Visible = false;
                }
            }
        }

        /// <summary>
        /// Stores the enhanced-shadow flag on the board whenever the box is toggled.
        /// </summary>
        private void checkBox_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (null != _scanBdProperty)
            {
                _scanBdProperty.ShadowEliminationEnhancedEnable = CheckBox_ShadowEliminationEnhancedEnableValue;
            }
        }

        /// <summary>
        /// Stores the potential level after the box's own range limits have applied.
        /// </summary>
        private void numericUpDown_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            if (null != _scanBdProperty)
            {
                _scanBdProperty.ShadowEliminationPotentialLevel = NumericUpDown_ShadowEliminationPotentialLevelValue;
            }
        }

        /// <summary>
        /// Panel for DT2012. The stored mode and potential are cast to ushort and clamped into 0..3
        /// by the properties before display.
        /// </summary>
        private void Updata2012DecodeUIShow()
        {
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT2012)
            {
                panel_Decode2012.Visible = true;
                panel_Decode2012.Location = new Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 20);

                NumericUpDown_EliminateModeValue = (ushort)_scanBdProperty.EliminateMode;
                NumericUpDown_EliminatePotentialValue = (ushort)_scanBdProperty.EliminatePotential;
            }
            else
            {
                panel_Decode2012.Visible = false;
            }
        }

        /// <summary>
        /// Writes the box value straight into EliminateMode. InitD7266EliminationMode's combo uses
        /// the same property for DT192x.
        /// </summary>
        private void numericUpDown_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminateMode = (int)numericUpDown_EliminateMode.Value;
        }

        /// <summary>
        /// Writes the box value straight into EliminatePotential.
        /// </summary>
        private void numericUpDown_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminatePotential = (int)numericUpDown_EliminatePotential.Value;
        }

        /// <summary>
        /// The fine-tune panel serves both DT5958 and DT5938. Other decoders hide it.
        /// </summary>
        private void Update5958DecodeUIShow()
        {
            if (null == _scanBdProperty)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5958
               || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5938)
            {
                panel_5958Decode.Visible = true;
                panel_5958Decode.Location = new Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 20);

                // Resyncs the main end-point box, not the fine-tune box, from the stored
                // CtrlEndPoint. The ValueChanged this raises runs SaveCtrlEndPoint.
                NumericUpDown_ctrlEndPointValue = (ushort)_scanBdProperty.CtrlEndPoint;
            }
            else
            {
                panel_5958Decode.Visible = false;
            }
        }

        /// <summary>
        /// Stores the afterglow fine-tune value, then for DT5958/DT5938 recomputes both fine-tune
        /// ranges in GCLKDuty steps. The end-point fine range is 0..(BlankUnitNumPerScan −
        /// CtrlEndPoint) × GCLKDuty. The row fine range is 0..CtrlEndPoint × GCLKDuty +
        /// TinyAfterglowMoment − RowChangePoint × GCLKDuty. With blank 10, end 7, row 5, duty 4 and
        /// afterglow 2, these give 0..12 and 0..10.
        /// </summary>
        private void SaveCtrlEndPoint1()
        {
            if (null == _scanBdProperty)
            {
                return;
            }

            _scanBdProperty.TinyAfterglowMoment = (int)numericUpDown_ctrlEndPoint1.Value;

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5958
                || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5938) //微调显示处理
            {
                // Shows the new upper limit of the row fine-tune box. It changes whenever the
                // afterglow fine-tune changes.
                label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty +
                    _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty) + ")";

                bool bValueValid = false;
                SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty -
                    _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyAfterglowMoment, out bValueValid);
                SetParametesValid(SBCapNameType.SB_CAP_CTRLEND, numericUpDown_ctrlEndPoint1, bValueValid);

                // Writing the row fine-tune box here can raise its ValueChanged, which runs
                // SaveRowChangePoint1 from inside this method.
                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty +
                    _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, out bValueValid);
                SetParametesValid(SBCapNameType.SB_CAP_ROW, numericUpDown_lineOccation1, bValueValid);
            }
        }

        /// <summary>
        /// Unlike the main boxes, neither fine-tune handler calls UpdateCapability.
        /// </summary>
        private void numericUpDown_ctrlEndPoint1_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint1();
        }

        private void numericUpDown_lineOccation1_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint1();
        }

        //保存换行时刻微调
        private void SaveRowChangePoint1()
        {
            // Stores the row fine-tune value before anything else. The DT5958/DT5938 check below
            // can then read it back after any widening.
            if (null == _scanBdProperty)
            {
                return;
            }

            _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;

            // A negative stored row-change point is reset to 0 on both the board and the main box.
            // Setting the box raises its own ValueChanged.
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }

            bool bValid = false;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5958
                || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5938)
            {
                // SetValidateControl may widen the range to hold an out-of-range stored value and
                // then assigns it. Reading the box back afterwards keeps the board equal to what
                // the box shows.
                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty +
                        _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, out bValid);
                _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
                SetParametesValid(SBCapNameType.SB_CAP_ROW, numericUpDown_lineOccation1, bValid);
            }
        }


        /// <summary>
        /// For DT5266, hides the four decoder panels and shows the line scan time row. It sizes
        /// that row's maximum as BlankUnitNumPerScan × DclkUnitCycle − 63 − 16 × (8 − scan type
        /// integer mod 8), clamped to 1..64. With blank 20, cycle 10 and scan type mod 8 equal to
        /// 0, the last term is dropped: 200 − 63 = 137, capped to 64. With blank 10, cycle 10 and
        /// mod 8 equal to 4, 100 − 63 − 64 = −27 becomes 1.
        /// </summary>
        private void UpdateSM5266DecodeUIShow()
        {
            if (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5266)
            {
                panel_5958Decode.Visible = false;
                panel_9739Decode.Visible = false;
                panel_Decode2012.Visible = false;
                panel_Decode2019.Visible = false;
                label_TDelay.Visible = true;
                this.numericUpDown_TDelayNum.Visible = true;
                label_TDelayNum.Visible = true;
                label_TDelay.Visible = true;
                int controllerType = this._scanBdProperty.BlankUnitNumPerScan * this._scanBdProperty.DclkUnitCycle - 63 - (16 * (8 - ((int)_scanBdProperty.StandardLedModuleProp.ScanType % 8)));
                // When the scan type value is a multiple of 8, the 16 × (8 − 0) term would
                // subtract 128, so this branch leaves it out.
                if (((int)_scanBdProperty.StandardLedModuleProp.ScanType % 8) == 0)
                {
                    controllerType = this._scanBdProperty.BlankUnitNumPerScan * this._scanBdProperty.DclkUnitCycle - 63;
                }

                if (controllerType < 1) controllerType = 1;
                if (controllerType > 64) controllerType = 64;
                // The label is rebuilt from the new Maximum, so the shown range always matches the
                // box.
                this.numericUpDown_TDelayNum.Maximum = controllerType;
                this.label_TDelayNum.Text = "(1~" + this.numericUpDown_TDelayNum.Maximum + ")";
                // Loads the stored scan time through the clamping property. A change fires
                // SaveLineScanTime, which recalculates the DT5266 ranges.
                this.NumericUpDown_TDelayNumValue = this._scanBdProperty.LineScanTime;
            }
            else
            {
                label_TDelay.Visible = false;
                this.numericUpDown_TDelayNum.Visible = false;
                label_TDelayNum.Visible = false;
                label_TDelay.Visible = false;
            }
        }

        /// <summary>
        /// Clamps the stored line scan time into the box's range and assigns it. Unlike the
        /// property, it assigns even when equal, but ValueChanged still fires only on a real
        /// change.
        /// </summary>
        private void InitLineScanTime()
        {
            if (this._scanBdProperty.LineScanTime > numericUpDown_TDelayNum.Maximum)
            {
                numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Maximum;
            }
            else if (this._scanBdProperty.LineScanTime < numericUpDown_TDelayNum.Minimum)
            {
                numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Minimum;
            }
            else
            {
                numericUpDown_TDelayNum.Value = this._scanBdProperty.LineScanTime;
            }
        }
        /// <summary>
        /// Stores the scan time and its dependent ranges, then recalculates capability.
        /// </summary>
        private void numericUpDown_TDelayNum_ValueChanged(object sender, EventArgs e)
        {
            SaveLineScanTime();
            UpdateCapability();
        }


        /// <summary>
        /// The three range updates run in dependency order. The blank range depends on
        /// LineScanTime, the end-point range on blank and row change, and the row-change range on
        /// the end point. Each one acts only for DT5266.
        /// </summary>
        private void SaveLineScanTime()
        {
            this._scanBdProperty.LineScanTime = this.NumericUpDown_TDelayNumValue;
            SetLineBlankValueRange();
            SetCtrEndPointRange();
            SetLineMomentRange();
        }


        /// <summary>
        /// For DT5266, the blank range runs from a minimum derived from the clock up to 300. The
        /// minimum is (1024 + (2 × GCLKRate + LineScanTime + 2) × 8) / 8 / GCLKRate in integer
        /// steps. With GCLKRate 5 and LineScanTime 10, that is (1024 + 176) = 1200, then /8 = 150,
        /// then /5 = 30, so the range is 30..300. The blank value is then read back from the box,
        /// because narrowing a NumericUpDown's bounds pulls its Value inside them.
        /// </summary>
        private void SetLineBlankValueRange()
        {

            if (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5266)   //刷新判计算方式
            {
                int controllerType = 300;
                int captureCountLimit = (1024 + (2 * this._scanBdProperty.GCLKRate + this._scanBdProperty.LineScanTime + 2) * 8) / 8 / this._scanBdProperty.GCLKRate;
                int minValue = captureCountLimit;
                bool notParameValid = false;

                SetControlValueRange(this.numericUpDown_lineBlank, minValue, controllerType, this._scanBdProperty.BlankUnitNumPerScan, out notParameValid);
                // SetControlValueRange always reports true, so this marks the blank box valid.
                SetParametesValid(SBCapNameType.SB_CAP_LINEBLANK, this.numericUpDown_lineBlank, notParameValid);
                this._scanBdProperty.BlankUnitNumPerScan = (int)this.numericUpDown_lineBlank.Value;
                // Shows GCLKRate × blank × 8 / 1000 with two decimals. With rate 5 and blank 30 it
                // reads "(=1.20us)".
                this.label_blankTimeUnit.Text = "(=" + ((this._scanBdProperty.GCLKRate * (int)this.numericUpDown_lineBlank.Value * 8) / 1000.0f).ToString("f2") + "us)";
            }
        }

        /// <summary>
        /// For DT5266, the end-point range is (capture minimum +
        /// RowChangePoint)..(BlankUnitNumPerScan − 1). With minimum 30, row 5 and blank 40, that is
        /// 35..39. With blank 30 the bounds cross (35 &gt; 29), so SetControlValueRange collapses
        /// them to 29..29. The board's CtrlEndPoint is then read back from the box.
        /// </summary>
        private void SetCtrEndPointRange()
        {

            if (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5266)   //刷新判计算方式
            {
                int captureCountLimit = (1024 + (2 * this._scanBdProperty.GCLKRate + this._scanBdProperty.LineScanTime + 2) * 8) / 8 / this._scanBdProperty.GCLKRate;
                int minValue = captureCountLimit;

                int maxValue = this._scanBdProperty.BlankUnitNumPerScan - 1;
                int minValueTest = minValue + this._scanBdProperty.RowChangePoint; ;
                bool notParameValid = false;
                SetControlValueRange(this.numericUpDown_ctrlEndPoint, minValueTest, maxValue, this._scanBdProperty.CtrlEndPoint, out notParameValid);
                SetParametesValid(SBCapNameType.SB_CAP_CTRLEND, this.numericUpDown_ctrlEndPoint, notParameValid);
                this._scanBdProperty.CtrlEndPoint = (int)this.numericUpDown_ctrlEndPoint.Value;
                this.label_ctrlEndPointMax.Text = "(" + this.numericUpDown_ctrlEndPoint.Minimum + "~" + this.numericUpDown_ctrlEndPoint.Maximum.ToString() + ")";
            }
        }
        /// <summary>
        /// For DT5266, the row-change range is 0..(CtrlEndPoint − capture minimum). With end 39 and
        /// minimum 30 it is 0..9. With end 25 the maximum would be −5, so SetControlValueRange
        /// raises it to the minimum, giving 0..0. The board value is read back from the clamped
        /// box.
        /// </summary>
        private void SetLineMomentRange()
        {
            if (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5266)   //刷新判计算方式
            {
                int minValue = 0;
                int captureCount = (1024 + (2 * this._scanBdProperty.GCLKRate + this._scanBdProperty.LineScanTime + 2) * 8) / 8 / this._scanBdProperty.GCLKRate;

                int minValueTest = captureCount;
                int maxValue = this._scanBdProperty.CtrlEndPoint - minValueTest;
                bool notParameValid = false;
                SetControlValueRange(this.numericUpDown_lineOccation, minValue, maxValue, _scanBdProperty.RowChangePoint, out notParameValid);
                this._scanBdProperty.RowChangePoint = this.NumericUpDown_lineOccationValue;
                this.label_lineCPCount50.Text = "(" + this.numericUpDown_lineOccation.Minimum + "~" + this.numericUpDown_lineOccation.Maximum + ")";
            }
        }
        /// <summary>
        /// Rebuilds both the combo and the static map on every call, so entries never pile up
        /// across boards. Only the DT192x decoder shows the row.
        /// </summary>
        private void InitD7266EliminationMode()
        {
            if (_scanBdProperty != null)
            {
                this.comboBox_EliminationMode.Items.Clear();
                stc_EliminationModeMap.Clear();
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT192x)
                {
                    this.label_EliminationMode.Visible = true;
                    this.comboBox_EliminationMode.Visible = true;
                    // Labels "1" to "4" map to stored bytes 1, 4, 5 and 6. The first entry keeps
                    // its own number, and the rest are offset by 2: i = 2 gives 4, and i = 4 gives
                    // 6.
                    for (int i = 1; i <= 4; i++)
                    {
                        byte value = (byte)(i + 2);
                        string uiValue = i.ToString();
                        if (i == 1)
                        {
                            value = (byte)i;
                        }
                        bool isExited = false;
                        // Skips a byte already in the map, so each stored value appears under one
                        // label only.
                        foreach (var item in stc_EliminationModeMap)
                        {
                            if (item.Value == value)
                            {
                                isExited = true;
                                break;
                            }
                        }
                        if (!isExited)
                        {
                            this.comboBox_EliminationMode.Items.Add(uiValue);
                            EliminationModeMapTable table = new EliminationModeMapTable();
                            table.Value = value;
                            table.UIValue = uiValue;
                            stc_EliminationModeMap.Add(table);
                        }
                    }

                    UpdateD7266EliminationMode();
                }
                else
                {
                    this.label_EliminationMode.Visible = false;
                    this.comboBox_EliminationMode.Visible = false;
                }
            }
        }

        /// <summary>
        /// Selects the label whose stored byte equals EliminateMode. If none matches, it shows the
        /// first entry ("1"). The guard flag stops the handler from writing that fallback back, so
        /// EliminateMode keeps its unmatched value until the user picks an entry.
        /// </summary>
        private void UpdateD7266EliminationMode()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isExited = false;

                for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                {
                    if (stc_EliminationModeMap[i].Value == _scanBdProperty.EliminateMode)
                    {
                        this.comboBox_EliminationMode.Text = stc_EliminationModeMap[i].UIValue;
                        isExited = true;
                        break;
                    }
                }

                if (!isExited)
                {
                    this.comboBox_EliminationMode.SelectedIndex = 0;
                }
            }
            _bInitControl = false;
        }


        /// <summary>
        /// Turns the chosen label back into its stored byte through the map and writes it to
        /// EliminateMode. It ignores changes made under the guard flag and a cleared selection.
        /// Exceptions only go to debug output.
        /// </summary>
        private void comboBox_EliminationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bInitControl)
            {
                try
                {
                    if (this.comboBox_EliminationMode.SelectedIndex == -1)
                        return;

                    if (_scanBdProperty != null)
                    {
                        string uiValue = this.comboBox_EliminationMode.Text;
                        for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                        {
                            if (stc_EliminationModeMap[i].UIValue == uiValue)
                            {
                                _scanBdProperty.EliminateMode = stc_EliminationModeMap[i].Value;
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.ToString());
                }
            }
        }

        public void UpdateCapability()
        {
            // Runs even before a board is attached, so the numeric boxes redisplay their values in
            // any case.
            UpdateNumberUpDownText();

            if (null == _scanBdProperty)
            {
                return;
            }
            if (null == _senderProperty)
            {
                return;
            }

            // 参数校验
            _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
            // 向上通知
            if (null != CapValueChanged)
            {
                CapValueChanged(this, new EventArgs());
            }

            // Refreshed here too, because listeners of CapValueChanged may change the 18-bit flag
            // or grey depth.
            Update18BitUI();

            // A negative efficiency from the calculator shows as 0. Otherwise the fraction is
            // shown as a percentage with two decimals, so 0.8532 reads "85.32%".
            float brightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
            label_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";


            int gclkFreq, partNum, gclkDuty;

            // Stores the calculator's GCLK frequency on the board as GclkNumPerScan, truncated to
            // ushort.
            _chipInfo.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkFreq, out partNum, out gclkDuty);
            _scanBdProperty.GclkNumPerScan = (ushort)gclkFreq;

            // For static scan, the refresh rate is 125 / GCLKRate × 1,000,000 / partNum, rounded
            // down to a whole multiple of the field rate. With rate 5, partNum 1000 and field rate
            // 60: 25,000,000 / 1000 = 25000, and 25000 / 60 × 60 = 24960.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ST_STATIC)
            {
                int divValue = Convert.ToInt32((float)(125.0f / _scanBdProperty.GCLKRate) * 1000000 / partNum);
                string refRate = (divValue / (int)_senderProperty.FieldRate * (int)_senderProperty.FieldRate).ToString();
                // Changing this text raises TextChanged, which calls UpdateCapability again. With
                // the board state unchanged, the nested pass produces the same text and so raises
                // no further change.
                numTextBox_RefreshRate.Text = refRate;
            }
            else
            {
                // Dynamic scan takes the refresh count per frame from the chip capability object,
                // multiplies it by the field rate and truncates to an int.
                string refRate = ((int)((((ChipFM6356ScannerCapability)_chipInfo.ScanBdCap).RefNumPerVs) * _senderProperty.FieldRate)).ToString();
                numTextBox_RefreshRate.Text = refRate;
            }

            this.label_blankTimeUnit.Text = "(=" + ((this._scanBdProperty.GCLKRate * this._scanBdProperty.BlankUnitNumPerScan * 8) / 1000.0f).ToString("f2") + "us)";
        }

        /// <summary>
        /// Walks only the control's direct children. The numeric boxes inside the decoder panels
        /// are not reset. Each box's displayed text is set back to its current Value.
        /// </summary>
        private void UpdateNumberUpDownText()
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                NumericUpDown numCtrl = this.Controls[i] as NumericUpDown;
                if (numCtrl != null)
                {
                    numCtrl.Text = numCtrl.Value.ToString();
                }
            }
        }
        /// <summary>
        /// Pushes every main control into the board in an order the calculations rely on. The shift
        /// clock comes before DCLK occupancy, because SaveOccupy scales by DclkUnitCycle. The GCLK
        /// clock comes before GCLK occupancy, because SaveGclkOccupy scales by GCLKRate. The
        /// guarded steps are skipped while _bInitControl is set.
        /// </summary>
        public void SaveParameter()
        {
            SaveRefreshRate();
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePatrNumPerRef();
            SaveLineBlank();
            SaveRowChangePoint();
            SaveGclkClock();
            SaveGclkOccupy();
            SaveGCLKPhase();

            // Also reruns the DT5266 range calculations, which depend on the blank and row values
            // saved above.
            SaveLineScanTime();
        }

        /// <summary>
        /// With the 18-bit model on, the shown depth is two more than GrayDepth, so 14 reads
        /// "16Bit".
        /// </summary>
        public override void Update18BitUI()
        {
            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.Enable18BitModel)
                {
                    numTextBox_GrayScale.Text = (_scanBdProperty.GrayDepth + 2) + "Bit";
                }
                else
                {
                    this.numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth + "Bit";
                }
            }
        }

        /// <summary>
        /// Lists phases 0 to DclkUnitCycle − 1, so a selected index equals the phase. A cycle of 5
        /// gives "0" to "4".
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();
                for (byte k = 0; k < _scanBdProperty.DclkUnitCycle; k++)
                {
                    this.comboBox_Phase.Items.Add(k.ToString());
                }
            }
        }

        /// <summary>
        /// Walks divisors from 64 down to 4, so entries appear in rising MHz order. A one-decimal
        /// string already present is skipped, and the larger divisor keeps it. 125/64, 125/63 and
        /// 125/62 all round to "2.0", which therefore maps to 64.
        /// </summary>
        private void InitClockControl()
        {
            if (_scanBdProperty != null)
            {
                byte ShiftClockMin = Convert.ToByte(4);
                byte ShiftClockMax = Convert.ToByte(64);

                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int i = ShiftClockMax; i >= ShiftClockMin; i--)
                {
                    float temp = 125.0f / i;
                    string strTemp = temp.ToString("f1");
                    if (!this.comboBox_ShiftClock.Items.Contains(strTemp))
                    {
                        this.comboBox_ShiftClock.Items.Add(strTemp);
                        ShiftClockMapTable record = new ShiftClockMapTable();
                        record.Value = (byte)i;
                        record.UIValue = float.Parse(strTemp);
                        stc_ShiftClockUnitCycle.Add(record);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the table entry for the board's DCLK divisor and shows its MHz text under the
        /// guard flag, so the selection is not saved back. A divisor outside the table is shown as
        /// Clock / divisor instead and flagged invalid. With Clock 125 and divisor 3 that is
        /// "41.7".
        /// </summary>
        private void UpdateShiftClock()
        {
            byte curUnitCycle = _scanBdProperty.DclkUnitCycle;
            int realValue = _clkAndPhase.Clock;

            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isExited = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == curUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isExited = true;
                        break;
                    }
                }
                if (!isExited)
                {
                    float shiftClock = realValue / (float)curUnitCycle;
                    this.comboBox_ShiftClock.Text = shiftClock.ToString("f1");
                    SetParametesValid(SBCapNameType.SB_CAP_SHIFTCLK, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SB_CAP_SHIFTCLK, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Reached both from selection and, through the handler below, from every text edit. Typing
        /// "75" first stores the partial "7", which SaveOccupy turns into 75 with an invalid flag.
        /// </summary>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Blocks focus from leaving the box while the text is not an integer in 25..75. It shows a
        /// localized message, with a built-in fallback when no translation is found. SaveOccupy has
        /// already handled the value by then.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int occupy = 0;

            if (!Int32.TryParse(comboBox_Occupy.Text, out occupy))
            {
                // 取消跳转控件焦点
                e.Cancel = true;
                string msgInfo = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out msgInfo))
                    msgInfo = "占空比必须为整数！";
                CustomMessageBox.ShowCustomMessageBox(ParentForm, msgInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else if (occupy < 25 || occupy > 75)
            {
                e.Cancel = true;
                string msgInfo = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out msgInfo))
                    msgInfo = "占空比必须在25-75之间！";
                CustomMessageBox.ShowCustomMessageBox(ParentForm, msgInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// Saves the new divisor, which also rebuilds the phase list, and then recalculates
        /// capability.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
        }

        /// <summary>
        /// Saves the phase index and recalculates capability.
        /// </summary>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        /// <summary>
        /// Shows the read-only number box and hides the refresh combo. Its text is 125 / GCLKRate ×
        /// 1,000,000 / part count, rounded to the nearest int: rate 5 and 1000 parts give 25000.
        /// Changing the text fires UpdateCapability through TextChanged.
        /// </summary>
        private void InitRefreshRateControl(int partNum)
        {
            this.comboBox_RefreshRate.Visible = false;
            this.numTextBox_RefreshRate.Visible = true;

            int gclkFreq, partNumOut, gclkDuty;

            _chipInfo.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkFreq, out partNumOut, out gclkDuty);

            numTextBox_RefreshRate.Text = Convert.ToInt32((float)(125.0f / _scanBdProperty.GCLKRate) * 1000000 / partNumOut).ToString();
        }

        /// <summary>
        /// Builds the GCLK list from divisor 32 down to 4 and selects the board's GCLKRate. Index
        /// 10 is the fallback, which is divisor 22 (125/22 ≈ "5.7"). A rate outside 4..32 therefore
        /// becomes 22 once the selection handler runs SaveGclkClock.
        /// </summary>
        private void InitGclkClockControl()
        {
            if (_scanBdProperty != null)
            {
                int defaultIndex = 10;
                int indexRow = 0;
                byte ClockMin, ClockMax;

                ClockMin = Convert.ToByte(4);
                ClockMax = Convert.ToByte(32);

                this.comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                for (int i = ClockMax; i >= ClockMin; i--)
                {
                    float temp = 125.0f / i;
                    string strTemp = temp.ToString("f1");
                    if (!this.comboBox_gclkFreq.Items.Contains(strTemp))
                    {
                        this.comboBox_gclkFreq.Items.Add(strTemp);
                        ShiftClockMapTable record = new ShiftClockMapTable();
                        record.Value = (byte)i;
                        record.UIValue = float.Parse(strTemp);
                        stc_GCLKlockUnitCycle.Add(record);

                        if (_scanBdProperty.GCLKRate == i)
                        {
                            defaultIndex = indexRow;
                        }
                    }
                    indexRow++;
                }

                // Guards the selection in case the list is shorter than the chosen index.
                if (comboBox_gclkFreq.Items.Count > defaultIndex)
                {
                    comboBox_gclkFreq.SelectedIndex = defaultIndex;
                }
            }
        }

        private void InitLinkBlankControl()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Static scan uses fixed timing: blank 5, end point 4 and row change 3. The three
            // boxes are disabled so these cannot be edited.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ST_STATIC)
            {
                bool flag = true;
                _scanBdProperty.BlankUnitNumPerScan = 5;
                _scanBdProperty.CtrlEndPoint = 4;
                _scanBdProperty.RowChangePoint = 3;

                SetValidateBlinkTime(_scanBdProperty, 5, out flag);
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, 4, 4, out flag);
                SetValidateControl(numericUpDown_lineOccation, 0, 3, 3, out flag);

                // Reasserted after the boxes are written, since their ValueChanged handlers copy
                // box values back into the board.
                _scanBdProperty.BlankUnitNumPerScan = 5;

                numericUpDown_lineBlank.Enabled = false;
                numericUpDown_lineOccation.Enabled = false;
                numericUpDown_ctrlEndPoint.Enabled = false;
            }
            else
            {
                numericUpDown_lineBlank.Enabled = true;
                numericUpDown_lineOccation.Enabled = true;
                numericUpDown_ctrlEndPoint.Enabled = true;

                if (_scanBdProperty != null)
                {
                    bool flag = false;
                    SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, out flag);
                    SetParametesValid(SBCapNameType.SB_CAP_LINEBLANK, numericUpDown_lineBlank, flag);
                    // For the VB variant, the end-point box is limited to one above its current
                    // value, so 7 gives a range of 1..8. SaveCtrlEndPoint and SaveRowChangePoint
                    // return early for this variant, so box edits are not stored.
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.ChipFM6356VB)
                    {
                        numericUpDown_ctrlEndPoint.Maximum = (numericUpDown_ctrlEndPoint.Value + 1);
                        this.label_ctrlEndPointMax.Text = "(1~" + this.numericUpDown_ctrlEndPoint.Maximum + ")";
                    }
                    else
                    {
                        this.label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1) + ")";
                    }
                    this.label_lineCPCount50.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1) + ")";
                    NumericUpDown_ctrlEndPointValue = _scanBdProperty.CtrlEndPoint;
                }
            }

            // DT5266 replaces the ranges set above with ones derived from the GCLK rate and line
            // scan time.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5266)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                this.InitialLineMomentRange();
            }
        }
        /// <summary>
        /// Uses the same range as SetLineMomentRange. It then moves the box to the stored
        /// row-change point, rather than copying the box into the board.
        /// </summary>
        private void InitialLineMomentRange()
        {

            int minValue = 0;
            int captureCount = (1024 + (2 * this._scanBdProperty.GCLKRate + this._scanBdProperty.LineScanTime + 2) * 8) / 8 / this._scanBdProperty.GCLKRate;

            int minValueTest = captureCount;
            int maxValue = this._scanBdProperty.CtrlEndPoint - minValueTest;
            bool notParameValid = false;
            SetControlValueRange(this.numericUpDown_lineOccation, minValue, maxValue, _scanBdProperty.RowChangePoint, out notParameValid);
            this.label_lineCPCount50.Text = "(" + this.numericUpDown_lineOccation.Minimum + "~" + this.numericUpDown_lineOccation.Maximum + ")";
            NumericUpDown_lineOccationValue = this._scanBdProperty.RowChangePoint;
        }
        /// <summary>
        /// Entries show 1, 2, 4 and 8, with data 0, 2, 4 and 6. The combo is hidden and disabled in
        /// the designer, so only code changes it.
        /// </summary>
        private void InitPartNumPerRef()
        {
            // 一场件数
            this.comboBox_partNumPerRef.Items.Clear();
            this.comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("1", 0));
            this.comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("2", 2));
            this.comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("4", 4));
            this.comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("8", 6));
            comboBox_partNumPerRef.DisplayMember = "Name";
            comboBox_partNumPerRef.ValueMember = "Data";

            if (_scanBdProperty != null)
            {
                // SubFields is forced to 8 before matching, so the search below selects the "8"
                // entry (index 3). That selection runs SavePatrNumPerRef through the change event.
                if (_scanBdProperty.SubFields != 8)
                {
                    _scanBdProperty.SubFields = 8;
                }

                int sel = -1;
                for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
                {
                    ComboBoxDataSet set = (ComboBoxDataSet)comboBox_partNumPerRef.Items[i];
                    if (set != null && set.Name == _scanBdProperty.SubFields.ToString())
                    {
                        sel = i;
                        break;
                    }
                }
                if (sel == -1)
                {
                    this.comboBox_partNumPerRef.SelectedIndex = 0;
                }
                else
                {
                    this.comboBox_partNumPerRef.SelectedIndex = sel;
                }
            }
        }

        /// <summary>
        /// Writes RefNumPerVs × FieldRate into the hidden refresh combo under the guard flag, so
        /// SaveRefreshRate does not parse it back during the update.
        /// </summary>
        private void UpdateRefreshRate()
        {
            _bInitControl = true;

            if (null != _scanBdProperty && null != _senderProperty)
            {
                bool validate = true;
                // 动态扫描才为true
                if (validate)
                {
                    validate = _scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ST_STATIC ? false : true;
                }

                comboBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString();
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Shows the stored DCLK phase under the guard flag. A phase at or above the divisor has no
        /// list entry and is flagged invalid: with cycle 5, phase 6 is invalid.
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.SB_CAP_DCLKSHIFT, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SB_CAP_DCLKSHIFT, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Under the guard flag, SaveOccupy ignores the TextChanged this raises. The shared handler
        /// still runs UpdateCapability. Ratios outside 25..75 are flagged invalid.
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int occupy = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = occupy.ToString();
                if (occupy > 75 || occupy < 25)
                {
                    SetParametesValid(SBCapNameType.SB_CAP_DCLKRATIO, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SB_CAP_DCLKRATIO, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Selects the entry whose label equals SubFields, falling back to the first ("1") when
        /// none matches. Either choice raises SavePatrNumPerRef if the index changes.
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            int sel = -1;
            for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
            {
                ComboBoxDataSet set = (ComboBoxDataSet)comboBox_partNumPerRef.Items[i];
                if (set != null && set.Name == _scanBdProperty.SubFields.ToString())
                {
                    sel = i;
                    break;
                }
            }
            if (sel == -1)
            {
                this.comboBox_partNumPerRef.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_partNumPerRef.SelectedIndex = sel;
            }
        }

        /// <summary>
        /// Static scan resets the blank to 5 before checking it against the decoder's minimum and
        /// 300.
        /// </summary>
        private void UpdateLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ST_STATIC)
            {
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }
            //Validate
            bool flag = true;
            SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, out flag);
            SetParametesValid(SBCapNameType.SB_CAP_LINEBLANK, numericUpDown_lineBlank, flag);
        }
        /// <summary>
        /// Static scan keeps the fixed range set by InitLinkBlankControl. Otherwise the row change
        /// must lie in 0..CtrlEndPoint − 1.
        /// </summary>
        private void UpdateRowChangePoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ST_STATIC)
            {
                return;
            }

            bool flag = true;
            SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, out flag);
            SetParametesValid(SBCapNameType.SB_CAP_ROW, numericUpDown_lineOccation, flag);
        }

        /// <summary>
        /// Outside static scan, the end point must lie in 1..BlankUnitNumPerScan − 1. With blank
        /// 10, that is 1..9.
        /// </summary>
        private void UpdateCtrlEndPoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ST_STATIC)
            {
                return;
            }

            bool flag = true;
            SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, out flag);
            SetParametesValid(SBCapNameType.SB_CAP_CTRLEND, numericUpDown_ctrlEndPoint, flag);
        }

        /// <summary>
        /// The minimum blank is 5, except for serial decoders other than DT5958/DT5938. Those take
        /// a default computed from the scan type and repeat count. The upper limit is always 300.
        /// </summary>
        private void SetValidateBlinkTime(ScanBoardProperty scanBdProp, int blankTime, out bool isValid)
        {
            int minBlank = 5;

            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType) &&
               scanBdProp.StandardLedModuleProp.DecType != DecodeType.DT5958 &&
                scanBdProp.StandardLedModuleProp.DecType != DecodeType.DT5938)
            {
                minBlank = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType,
                                                                           scanBdProp.SerialDecodeRepeatTimes);
            }
            SetValidateControl(numericUpDown_lineBlank, minBlank, 300, blankTime, out isValid);
        }

        /// <summary>
        /// Any refresh-rate text change, including ones made by code, triggers a capability
        /// recalculation.
        /// </summary>
        private void numTextBox_RefreshRate_TextChanged(object sender, EventArgs e)
        {
            UpdateCapability();
        }

        /// <summary>
        /// Stores the blank and its dependent ranges first, so the recalculation sees them.
        /// </summary>
        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            SaveLineBlank();
            UpdateCapability();
        }

        private void numericUpDown_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint();
            UpdateCapability();
        }

        private void numericUpDown_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint();
            UpdateCapability();
        }

        /// <summary>
        /// After saving the GCLK rate and recalculating, the control is repainted at once.
        /// </summary>
        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
            this.Refresh();
        }

        /// <summary>
        /// Stores the part count, which rebuilds the refresh text and the GCLK list, then
        /// recalculates.
        /// </summary>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }


        private void SaveRefreshRate()
        {
            // An empty refresh combo leaves RefNumPerVs unchanged.
            if (this.comboBox_RefreshRate.Text == "")
            {
                return;
            }
            if (!_bInitControl)
            {
                try
                {
                    // The refresh count per frame is rate / FieldRate, so 240 at field rate 60
                    // gives 4. It is never stored below 1. Parse failures and results over 255,
                    // which Convert.ToByte rejects, are caught and only traced.
                    int refreshRate = int.Parse(this.comboBox_RefreshRate.Text);

                    if (null != _senderProperty && null != _scanBdProperty)
                    {
                        if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ST_STATIC)
                        {
                            _scanBdProperty.RefNumPerVs = Convert.ToByte(refreshRate / _senderProperty.FieldRate);
                        }
                        else
                        {
                            _scanBdProperty.RefNumPerVs = Convert.ToByte(refreshRate / _senderProperty.FieldRate);
                        }
                        _scanBdProperty.RefNumPerVs = Math.Max(1, _scanBdProperty.RefNumPerVs);
                    }
                }
                catch (Exception errorInfo)
                {
                    Trace.WriteLine(errorInfo.StackTrace);
                }
            }
        }

        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (this.comboBox_ShiftClock.SelectedIndex == -1)
                        return;
                    if (_scanBdProperty != null)
                    {
                        // The text and the table's UIValue both come from parsing the same
                        // one-decimal strings, so the exact float comparison matches the listed
                        // entries.
                        float curUIValue = float.Parse(this.comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == curUIValue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // The phase list length depends on the divisor, so the list is rebuilt.
                        // The old index is kept if it is still below the new divisor and otherwise
                        // becomes the last phase. Going from divisor 10 at phase 7 to divisor 4
                        // gives phase 3. Setting the index fires SavePhase and UpdateCapability.
                        int curIndex = comboBox_Phase.SelectedIndex;
                        //重新初始化相位控件
                        InitPhaseControl();
                        if (curIndex < 0 || curIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = curIndex;
                        }
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                        SetParametesValid(SBCapNameType.SB_CAP_SHIFTCLK, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception errorInfo)
                {
                    SetParametesValid(SBCapNameType.SB_CAP_SHIFTCLK, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, errorInfo.Message);
                }
            }
        }

        /// <summary>
        /// Looks up the chosen MHz text in the GCLK table and stores its divisor as GCLKRate. Any
        /// exception flags the combo invalid and shows the message.
        /// </summary>
        private void SaveGclkClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_gclkFreq.SelectedIndex == -1)
                        return;
                    if (_scanBdProperty != null)
                    {
                        float gclkClock = float.Parse(comboBox_gclkFreq.Text);
                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == gclkClock)
                            {
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                break;
                            }
                        }
                    }
                    SetParametesValid(SBCapNameType.SB_CAP_GCLKFEQE, comboBox_gclkFreq, true);
                }
                catch (Exception errorInfo)
                {
                    SetParametesValid(SBCapNameType.SB_CAP_GCLKFEQE, comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, errorInfo.Message);
                }
            }
        }

        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float occupy;
                    // Text that does not parse is flagged invalid and nothing is stored. A parsed
                    // value outside 25..75 stores 75 and is flagged invalid.
                    if (!float.TryParse(comboBox_Occupy.Text, out occupy))
                    {
                        SetParametesValid(SBCapNameType.SB_CAP_DCLKRATIO, comboBox_Occupy, false);
                        return;
                    }
                    else if (occupy > 75 || occupy < 25)
                    {
                        occupy = 75;
                        SetParametesValid(SBCapNameType.SB_CAP_DCLKRATIO, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.SB_CAP_DCLKRATIO, comboBox_Occupy, true);
                    }
                    if (_scanBdProperty != null)
                    {
                        // DclkHigh is occupancy × divisor / 100, rounded by Convert.ToByte to the
                        // nearest even value on a tie, and capped at divisor − 1. For example, 50%
                        // of 10 gives 5, while 75% of 2 gives 1.5, which rounds to 2 and is capped
                        // to 1. A fractional entry such as 50.7 is stored as ratio 50.
                        _scanBdProperty.DclkHighRatio = (byte)occupy;
                        byte refHigh = Convert.ToByte(occupy * _scanBdProperty.DclkUnitCycle / 100f);
                        refHigh = (byte)Math.Min(refHigh, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = refHigh;
                    }
                }
                catch (Exception errorInfo)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, errorInfo.Message);
                }
            }
        }

        /// <summary>
        /// The list holds phases 0..N−1 in order, so the selected index is stored as the phase
        /// itself.
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Stores the chosen multiple in REFRESH_MULTIPLY and SubFields, and in the extended chip
        /// property when the board carries one. It then resets SubFieldPart so only the first slot
        /// holds 0x10. It refreshes the refresh-rate text and rebuilds the GCLK list, and
        /// re-selecting there can save GCLKRate again.
        /// </summary>
        private void SavePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            int multiple = 1;
            int partNum = 0;
            if (this.comboBox_partNumPerRef.SelectedIndex != -1)
            {
                ComboBoxDataSet set = (ComboBoxDataSet)comboBox_partNumPerRef.SelectedItem;
                if (set != null)
                {
                    multiple = Convert.ToInt32(set.Name);
                    partNum = (int)set.Data;
                }
            }
            int curIndex = comboBox_RefreshRate.SelectedIndex;

            REFRESH_MULTIPLY = multiple;
            InitRefreshRateControl(multiple);
            comboBox_RefreshRate.SelectedIndex = curIndex;

            _scanBdProperty.SubFields = (byte)multiple;
            if (_scanBdProperty.ChipPropey is ChipFM6356RGBVExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipFM6356RGBVExtendProperty).SubFields = (byte)(_scanBdProperty.SubFields);
            }
            for (int i = 0; i < _scanBdProperty.SubFieldPart.Length; i++)
            {
                if (i == 0)
                {
                    _scanBdProperty.SubFieldPart[i] = 0x10;
                }
                else
                {
                    _scanBdProperty.SubFieldPart[i] = 0x00;
                }
            }
            //Update GCLK freq cbo
            InitGclkClockControl();
        }

        /// <summary>
        /// Stores the blank, then updates whichever limits depend on it for the board's decoder.
        /// DT5266 recomputes all three ranges. DT9739 does nothing further. Other decoders
        /// revalidate the end point against 1..blank − 1, and the fine-tune ranges for
        /// DT5958/DT5938.
        /// </summary>
        private void SaveLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.BlankUnitNumPerScan = NumericUpDown_lineBlankValue;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5266)   //刷新判计算方式
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT9739)
            {
            }
            else
            {
                bool flag = false;
                this.label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1) + ")";
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, out flag);
                SetParametesValid(SBCapNameType.SB_CAP_CTRLEND, numericUpDown_ctrlEndPoint, flag);

                //余辉控制结束时刻微调显示
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5958
                    || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5938)
                {
                    // The end-point fine-tune limit in GCLKDuty steps: with blank 10, end 7 and
                    // duty 4 it reads "(0~12)".
                    this.label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint *         _scanBdProperty.GCLKDuty) + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty +
                                                    _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty) + ")";
                    bool bFlag = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyAfterglowMoment, out bFlag);
                    SetParametesValid(SBCapNameType.SB_CAP_CTRLEND, numericUpDown_ctrlEndPoint1, bFlag);

                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty,
                         _scanBdProperty.TinyLineFeedMoment, out  bFlag);

                    SetParametesValid(SBCapNameType.SB_CAP_ROW, numericUpDown_lineOccation1, bFlag);
                }
                else
                {
                    SetCtrEndPointRange();
                    SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, out flag);
                    SetParametesValid(SBCapNameType.SB_CAP_CTRLEND, numericUpDown_ctrlEndPoint, flag);
                }
            }
        }

        /// <summary>
        /// Stores the row-change point unless the VB variant is in use. DT5266 then recomputes the
        /// end-point range, whose minimum includes the row-change point. Other decoders except
        /// DT9739 recheck it against 0..CtrlEndPoint − 1 and refresh the row fine-tune range.
        /// </summary>
        private void SaveRowChangePoint()
        {
            if (null == _scanBdProperty || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.ChipFM6356VB)
            {
                return;
            }

            _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5266)   //刷新判计算方式
            {
                SetCtrEndPointRange();
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT9739)
            {
            }
            else
            {
                bool flag = false;
                SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, out flag);
                SetParametesValid(SBCapNameType.SB_CAP_ROW, numericUpDown_lineOccation, flag);

                //余辉控制结束时刻微调显示
                bool bFlag = false;
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5958
                     || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5938)
                {
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty +
                        _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty) + ")";
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty +
                        _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, out bFlag);
                    SetParametesValid(SBCapNameType.SB_CAP_ROW, numericUpDown_lineOccation1, bFlag);
                }
            }
        }

        /// <summary>
        /// Stores the end point, except for the VB variant. For decoders other than DT9739, it
        /// refreshes the row-change label and the limits that depend on the end point. These are
        /// the DT5266 ranges, or the fine-tune ranges for DT5958/DT5938. Then both main boxes are
        /// revalidated.
        /// </summary>
        private void SaveCtrlEndPoint()
        {
            if (null == _scanBdProperty || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.ChipFM6356VB)
            {
                return;
            }

            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT9739)
            {
                return;
            }

            this.label_lineCPCount50.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1) + ")";
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5266) //刷新判计算方式
            {
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            else
            {
                //余辉控制结束时刻微调显示
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5958
                    || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT5938)
                {
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty) + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty +
                                                    _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty) + ")";

                    bool bFlag = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty -
                        _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyAfterglowMoment, out bFlag);
                    SetParametesValid(SBCapNameType.SB_CAP_CTRLEND, numericUpDown_ctrlEndPoint1, bFlag);

                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty,
                        _scanBdProperty.TinyLineFeedMoment, out  bFlag);

                    SetParametesValid(SBCapNameType.SB_CAP_ROW, numericUpDown_lineOccation1, bFlag);
                }

                if (_scanBdProperty.StandardLedModuleProp.DecType != DecodeType.DT9739)
                {
                    bool flag = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, out flag);
                    SetParametesValid(SBCapNameType.SB_CAP_CTRLEND, numericUpDown_ctrlEndPoint, flag);

                    SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, out flag);
                    SetParametesValid(SBCapNameType.SB_CAP_ROW, numericUpDown_lineOccation, flag);
                }
            }
        }

        /// <summary>
        /// Checks a stored value against min..max. If it is in range, the box gets exactly that
        /// range and black text. If it is out of range, only the violated bound is moved to the
        /// value, the text turns red and the value is reported invalid. Either way the box then
        /// shows the stored value, so with range 1..9 a stored 12 sets Maximum 12 in red. A value
        /// change raises the box's ValueChanged.
        /// </summary>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, out bool isValidate)
        {
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool run = false;
                NumericUpDown numCtrl = (NumericUpDown)ctrl;
                if (realValue > maxValue)
                {
                    numCtrl.Maximum = realValue;
                    run = true;
                }
                else if (realValue < minValue)
                {
                    numCtrl.Minimum = realValue;
                    run = true;
                }
                else
                {
                    numCtrl.Maximum = maxValue;
                    numCtrl.Minimum = minValue;
                }
                if (run)
                {
                    numCtrl.ForeColor = Color.Red;
                    isValidate = false;
                }
                else
                {
                    numCtrl.ForeColor = Color.Black;
                }
                numCtrl.Value = realValue;
            }
        }
        /// <summary>
        /// Stores the phase only. Unlike the other main boxes, no capability recalculation follows.
        /// </summary>
        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            SaveGCLKPhase();
        }

        /// <summary>
        /// Ignored under the guard flag, so UpdateGclk can load the box without writing it back.
        /// </summary>
        private void SaveGCLKPhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.GCLKPhase = (byte)this.numericUpDown_GCLKPhase.Value;
                }
            }
        }
        /// <summary>
        /// Under the guard flag, shows the GCLK phase, with anything outside 0..9 shown as 5. It
        /// also shows an occupancy derived from GCLKDuty. The raw percentage is replaced by
        /// whichever of 25, 50 or 75 reproduces the duty after Convert.ToByte rounding, and
        /// GetRealValue then snaps the result. With rate 5 and duty 2, the raw 40% becomes 50,
        /// because 2.5 rounds to 2.
        /// </summary>
        private void UpdateGclk()
        {
            // 更新Gclk相关参数
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int phase = _scanBdProperty.GCLKPhase;
                if ((phase < 0) || (phase > 9)) phase = 5;

                numericUpDown_GCLKPhase.Value = phase;

                int gclkDuty = _scanBdProperty.GCLKDuty;
                int gclkOccupy = (int)(gclkDuty / (float)_scanBdProperty.GCLKRate * 100.0f);
                foreach (int v in new int[] { 25, 50, 75 })
                {
                    if (Convert.ToByte(((float)v * _scanBdProperty.GCLKRate) / (100)) == gclkDuty)
                    {
                        gclkOccupy = v;
                    }
                }
                this.comboBoxWithTooltip_GCLKOccupy.Text = GetRealValue(gclkOccupy).ToString();
            }
            _bInitControl = false;
        }
        /// <summary>
        /// Snaps a percentage to 25, 50 or 75 when it lies within 1 of that value. Anything else,
        /// such as 40, becomes 50.
        /// </summary>
        private int GetRealValue(int occupy)
        {
            int gclkOccupy = 50;

            if (occupy > 76 || occupy < 24)
            {
                gclkOccupy = 50;
            }

            if (occupy <= 76 && occupy >= 74)
            {
                gclkOccupy = 75;
            }

            if (occupy <= 51 && occupy >= 49)
            {
                gclkOccupy = 50;
            }

            if (occupy <= 26 && occupy >= 24)
            {
                gclkOccupy = 25;
            }

            return gclkOccupy;
        }
        /// <summary>
        /// Text and selection changes both save, so each typed character of a GCLK occupancy is
        /// checked at once.
        /// </summary>
        private void comboBoxWithTooltip_GCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        private void comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        private void SaveGclkOccupy()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    float gclkOccupy;
                    // Text that does not parse leaves 0, which fails the 25..75 check, so GCLKDuty
                    // keeps its old value.
                    float.TryParse(comboBoxWithTooltip_GCLKOccupy.Text, out gclkOccupy);

                    if (gclkOccupy > 75 || gclkOccupy < 25)
                    {
                        SetParametesValid(SBCapNameType.SB_GCLK_OCCUPY, comboBoxWithTooltip_GCLKOccupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.SB_GCLK_OCCUPY, comboBoxWithTooltip_GCLKOccupy, true);

                        // Duty is occupancy × GCLKRate / 100, rounded to the nearest even value on
                        // a tie. 75% of 22 is 16.5, which is stored as 16.
                        byte gclkDuty = Convert.ToByte((float)gclkOccupy * _scanBdProperty.GCLKRate / 100.0f);
                        _scanBdProperty.GCLKDuty = gclkDuty;
                    }
                }
            }
        }
        /// <summary>
        /// Sets bounds only and never assigns Value, so the box clamps its current value into the
        /// new range itself. When min exceeds max, min drops to max if max is not negative, and
        /// otherwise max rises to min. Validity is always reported true and the text colour is
        /// reset to black.
        /// </summary>
        private void SetControlValueRange(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, out bool isValidate)
        {
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                NumericUpDown numCtrl = (NumericUpDown)ctrl;
                if (minValue > maxValue)
                {
                    if (maxValue >= 0)
                    {
                        minValue = maxValue;
                    }
                    else
                    {
                        maxValue = minValue;
                    }
                }
                numCtrl.Maximum = maxValue;
                numCtrl.Minimum = minValue;
                numCtrl.ForeColor = Color.Black;
            }
        }
    }
}
