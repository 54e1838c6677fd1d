/*
 * Displays and edits the scan board capability settings for the YY6018 driver chip in a user
 * control that is exported to the composition container as a UC_Capability_Base. Assigning
 * ScanBdProperty or SenderProperty refills the phase and gray mode lists and loads the stored
 * values into the controls. It then feeds the scan board property and the sender field rate into
 * the chip info's capability calculation, raises CapValueChanged and refreshes the read-only
 * boxes. Edits in the phase, gray mode, DCM_M and division factor controls are written back into
 * the scan board property or its YY6018 extended chip property. The _bInitControl flag keeps
 * updates made by the code from being saved back, and chip-specific values are only read or
 * written when the chip property is that extended type.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 扫描板能力显示面板
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_DriverChipYY6018 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Created in the constructor. Its ScanBdCap is recomputed from the current scan board and
        /// sender properties each time UpdateCapability runs, and it supplies the refresh count,
        /// frame and brightness efficiency values shown here.
        /// </summary>
        private ChipYY6018Info _chipInfo = null;
        ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// 能力集，只用于计算。
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 扫描板参数
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }
            set
            {
                // UpdateParameters already ends with UpdateCapability, so assigning this property
                // computes the capability and raises CapValueChanged twice in a row.
                _scanBdProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 设置发送参数
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                // This setter does the same double update as the ScanBdProperty setter. Until both
                // properties are assigned, UpdateCapability returns without doing anything.
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 时钟和相位
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// 参数是否有效
        /// </summary>
        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        private ScanBoardProperty _scanBdProperty = null;

        private SenderProperty _senderProperty = null;

        /// <summary>
        /// 帧能力改变事件
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// True while UpdatePhaseControl or UpdateGrayRealizeType set controls from the property.
        /// The Save methods check it so that events raised by those assignments do not write the
        /// same value back. UpdatOtherParam does not set it.
        /// </summary>
        private bool _bInitControl = false;

        /// <summary>
        /// 灰度实现方式显示类型
        /// </summary>
        private class GrayRealizeDisplay
        {
            private byte _grayRealizeType = 0;
            /// <summary>
            /// 灰度实现方式类型
            /// </summary>
            public byte GrayRealizeType
            {
                get
                {
                    return _grayRealizeType;
                }
                set
                {
                    _grayRealizeType = value;
                }
            }
            private string _displayName = "";

            /// <summary>
            /// 显示名称
            /// </summary>
            public string DisplayName
            {
                get
                {
                    return _displayName;
                }
                set
                {
                    _displayName = value;
                }
            }

            public GrayRealizeDisplay(byte realizeType, string displayName)
            {
                _grayRealizeType = realizeType;
                _displayName = displayName;
            }

            /// <summary>
            /// Two items are equal when their GrayRealizeType matches, whatever their DisplayName.
            /// UpdateGrayRealizeType relies on this to select an existing list item by passing it a
            /// fresh instance.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is GrayRealizeDisplay))
                {
                    return false;
                }
                GrayRealizeDisplay grayType = (GrayRealizeDisplay)obj;
                if (grayType.GrayRealizeType == this.GrayRealizeType)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 灰度实现方式名称
        /// </summary>
        public static string[] GrayRealizeName = new string[] { "灰度优先", "刷新率优先", "自定义" };  

        /// <summary>
        /// 初始化
        /// </summary>
        public UC_Capability_DriverChipYY6018()
        {
            InitializeComponent();

            // Tells the base class that this panel handles the YY6018 chip. The chip info must
            // exist before ScanBdCapability is read, because that getter dereferences it.
            this.ChipType = ChipType.Chip_YY6018;
            this.ChipLibVersion = 0;

            _chipInfo = new ChipYY6018Info();
        }

        /// <summary>
        /// 更新参数
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Order matters here. The lists are refilled before values are selected in them, and
            // UpdatOtherParam forces the gray depth to 13 bits and the duty ratio to 50 before
            // UpdateCapability feeds the property into the capability calculation.
            InitPhaseControl();
            InitialGrayMode();
            UpdatePhaseControl();
            UpdateGrayRealizeType();
            UpdatOtherParam();
            UpdateCapability();

        }

        /// <summary>
        /// 更新能力
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (_scanBdProperty == null || _senderProperty == null)
            {
                return;
            }

            // The capability is computed from the scan board property together with the sender's
            // field rate, which is why both properties are required above.
            _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            // Raised after the capability is recomputed but before the boxes below are refreshed,
            // so handlers can already read the new ScanBdCap values.
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }

            if (_scanBdProperty.ChipPropey is ChipYY6018RGBVExtendProperty)
            {
                // Shift clock in MHz from the chip's DCM_D value, computed as DCM_D / 128 * 125 /
                // 8 and shown with one decimal. For example, DCM_D = 192 gives 1.5 * 125 / 8 =
                // 23.4375, which is displayed as 23.4.
                textBox_ShiftClock.Text = ((_scanBdProperty.ChipPropey as ChipYY6018RGBVExtendProperty).DCM_D / 128.0f * 125.0f / 8.0f).ToString("f1"); 
            }

            numTextBox_RefreshRate.Text = _scanBdProperty.RefNumPerVs.ToString();         
            textBox_ImageFrame.Text =  _chipInfo.ScanBdCap.GclkNumPerRef.ToString();    
            // Gray depth is clamped to 16 bits in the property itself, not only in the display.
            // For example, 18 becomes 16 and is shown as 16bit.
            if (_scanBdProperty.GrayDepth > 16)
            {
                _scanBdProperty.GrayDepth = 16;
            }
            textBox_GrayDepth.Text = _scanBdProperty.GrayDepth.ToString() + "bit";
            // The duty ratio is reset to 50 every time, overriding any value stored in the
            // property. The Occupy combo is disabled, so it only displays this value.
            _scanBdProperty.DclkHighRatio = 50;
            this.comboBox_Occupy.Text = _scanBdProperty.DclkHighRatio.ToString(); 
            // BrightEfficiency is a fraction: 0.873 is shown as 87.3%.
            this.label_BrightEcyValue.Text = (_chipInfo.ScanBdCap.BrightEfficiency * 100).ToString("f1") + "%";    

        }

        /// <summary>
        /// 保存参数
        /// </summary>
        public void SaveParameter()
        {
            // Copies the phase, DCM_M and gray mode from the controls into the property. Each save
            // does nothing while _bInitControl is set or no scan board property is assigned. The
            // division factor is not saved here because its change handler stores it immediately.
            SavePhase();
            SaveDCMValue();
            SaveGrayRealizeType();
        }

       /// <summary>
        ///初始化相位
       /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                // Phases 0 to 7 are listed in order, so SelectedIndex equals the phase value,
                // which SavePhase stores directly.
                for (byte i = 0; i < 8; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 初始化灰度模式
        /// </summary>
        private void InitialGrayMode()
        {
            comboBox_grayRealType.Items.Clear();
            this.comboBox_grayRealType.DisplayMember = "DisplayName";
            // The loop index becomes the gray mode byte, so the order of GrayRealizeName decides
            // which mode each shown name stands for.
            for (int i = 0; i < 3; i++)
            {
                this.comboBox_grayRealType.Items.Add(new GrayRealizeDisplay((byte)i, GrayRealizeName[i]));
            }
        }

       /// <summary>
       /// 更新相位控件 
       /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                // In a drop-down list, setting Text selects the item with that text, so a stored
                // phase from 0 to 7 picks the matching entry.
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A phase must be below DclkUnitCycle. With a unit cycle of 4, phase 5 marks the
                // phase box invalid and phase 3 marks it valid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DCLK_PHASE_INDEX, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLK_PHASE_INDEX, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新灰度实现类型
        /// </summary>
        private void UpdateGrayRealizeType()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _bInitControl = true;
            byte grayModeType = 0;
            // Boards whose chip property is not the YY6018 extended type fall back to mode 0, the
            // first list entry.
            if (_scanBdProperty.ChipPropey is ChipYY6018RGBVExtendProperty)
            {
                grayModeType = (_scanBdProperty.ChipPropey as ChipYY6018RGBVExtendProperty).GrayMode;
            }
            // Selects the existing item whose type matches, through the overridden Equals, while
            // _bInitControl keeps the resulting event from saving the mode back.
            comboBox_grayRealType.SelectedItem = new GrayRealizeDisplay(grayModeType, GrayRealizeName[grayModeType]);
            _bInitControl = false;
        }

        /// <summary>
        /// 更新其他参数
        /// </summary>
        private void UpdatOtherParam()
        {
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey is ChipYY6018RGBVExtendProperty)
            {
                byte bDcm_M = (_scanBdProperty.ChipPropey as ChipYY6018RGBVExtendProperty).DCM_M;
                byte iClkValue = (_scanBdProperty.ChipPropey as ChipYY6018RGBVExtendProperty).ICLKDIVNum;

                // A stored DCM_M outside the control's 128 to 255 range is not loaded, and the
                // control keeps its previous value.
                if (bDcm_M >= numericUpDown_DCM_M.Minimum && bDcm_M <= numericUpDown_DCM_M.Maximum)
                {
                    // _bInitControl is not set here, so this assignment can raise ValueChanged.
                    // That handler writes the same value back to the chip property and recomputes
                    // the capability.
                    numericUpDown_DCM_M.Value = bDcm_M;
                }
                SetNumericUpDownControlValue(numericUpDown_ICLKDIVNum, iClkValue);
                // Gray depth and duty ratio are fixed for this chip whenever the extended property
                // is present, overwriting whatever was stored.
                _scanBdProperty.GrayDepth = 13;
                textBox_GrayDepth.Text = _scanBdProperty.GrayDepth.ToString() + "bit";
                _scanBdProperty.DclkHighRatio = 50;
                this.comboBox_Occupy.Text = _scanBdProperty.DclkHighRatio.ToString(); 
            }
        }

        /// <summary>
        /// 灰度实现方式改变事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void comboBox_grayRealType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SaveGrayRealizeType ignores changes made while _bInitControl is set, but
            // UpdateCapability still runs for them.
            SaveGrayRealizeType();
            UpdateCapability();
        }

        /// <summary>
        /// 保存灰度实现方式改变
        /// </summary>
        private void SaveGrayRealizeType()
        {
            if (_bInitControl == false && _scanBdProperty != null)
            {
                // SelectedItem is null when nothing is selected, so the method returns early and
                // the stored mode stays unchanged.
                GrayRealizeDisplay selectedGray = comboBox_grayRealType.SelectedItem as GrayRealizeDisplay;
                if (selectedGray == null)
                {
                    return;
                }
                byte grayModeType = selectedGray.GrayRealizeType;
                if (_scanBdProperty.ChipPropey is ChipYY6018RGBVExtendProperty)
                {
                    (_scanBdProperty.ChipPropey as ChipYY6018RGBVExtendProperty).GrayMode = grayModeType;
                }
            }
        }

        /// <summary>
        /// 相位改变事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The phase is saved first, so the validity check and the capability calculation below
            // use the newly chosen value.
            SavePhase();
            if (_bInitControl == false && _scanBdProperty != null)
            {
                SetParametesValid(SBCapNameType.DCLK_PHASE_INDEX, comboBox_Phase, _scanBdProperty.DclkPhase < _scanBdProperty.DclkUnitCycle);
            }
            UpdateCapability();
        }

        /// <summary>
        /// 保存相位改变
        /// </summary>
        private void SavePhase()
        {
            if (_bInitControl == false)
            {
                if (_scanBdProperty != null && comboBox_Phase.SelectedIndex >= 0)
                {
                    // The index is used as the phase because item i holds the text of phase i;
                    // index -1, meaning no selection, is skipped above.
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// DCM值改变事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void numericUpDown_DCM_M_ValueChanged(object sender, EventArgs e)
        {
            SaveDCMValue();
            UpdateCapability();
        }

        /// <summary>
        /// 保存DCM值
        /// </summary>
        private void SaveDCMValue()
        {
            if (_bInitControl == false)
            {
                // The cast cannot overflow a byte, because the control limits DCM_M to the range
                // 128 to 255.
                if (_scanBdProperty != null && _scanBdProperty.ChipPropey is ChipYY6018RGBVExtendProperty)
                {
                    (_scanBdProperty.ChipPropey as ChipYY6018RGBVExtendProperty).DCM_M = (byte)numericUpDown_DCM_M.Value;
                }
            }
        }

        /// <summary>
        /// 分频系数
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void numericUpDown_ICLKDIVNum_ValueChanged(object sender, EventArgs e)
        {
            // This handler only stores the value. Unlike the other handlers it does not call
            // UpdateCapability, so the displayed capability values stay as they were.
            SaveICLKDIVNumValue();
        }
        /// <summary>
        /// 保存iClk分频系数
        /// </summary>
        private void SaveICLKDIVNumValue()
        {
            if (_bInitControl == false)
            {
                // The control's range of 0 to 7 keeps the cast within a byte.
                if (_scanBdProperty != null && _scanBdProperty.ChipPropey is ChipYY6018RGBVExtendProperty)
                {
                    (_scanBdProperty.ChipPropey as ChipYY6018RGBVExtendProperty).ICLKDIVNum = (byte)numericUpDown_ICLKDIVNum.Value;
                }
            }
        }
       
       
    }
}
