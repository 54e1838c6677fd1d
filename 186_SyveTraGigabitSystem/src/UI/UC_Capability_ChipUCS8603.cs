/*
 * Edits the chip-specific scan board settings for ChipType 276: gray depth, shift clock and
 * channel check. Setting ScanBdProperty or SenderProperty runs UpdateParameters, which fills the
 * combo boxes from the shared _scanBdProperty and its ChipUCS8603RGBVExtendProperty. Later user
 * edits are written back by the event handlers. _bInitControl is raised while the code itself sets
 * the clock and channel-check controls, so their handlers don't write those values back. Each
 * change ends in UpdateCapability, which refreshes the chip capability, marks the two combo boxes
 * valid or invalid together and raises CapValueChanged.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.UI.NewChip;
namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipUCS8603 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Raised by UpdateCapability only when both properties are set and both combo boxes have a
        /// selection, after the validity marking.
        /// </summary>
        public event EventHandler CapValueChanged = null;
        
        /// <summary>
        /// 芯片能力的数据源
        /// </summary>
        private ChipUCS8603Info _chipInfo = null;
        /// <summary>
        /// 实际的芯片能力属性，是它对应，不是_chipInfo.ScanBdCap
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// 智能配置时的发送卡属性，不是_chipInfo.ScanBdCap.LocalSender;
        /// </summary>
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// 用于指示是否正在初始化界面控件
        /// </summary>
        private bool _bInitControl = false;

        /// <summary>
        /// 存放控制
        /// </summary>
        protected Hashtable _hsTable = null;

        /// <summary>
        /// 管理此芯片的能力
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            // Backed by the ChipUCS8603Info made in the constructor; UpdateCapability refreshes
            // this capability from the current properties.
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 智能配置信号需要的参数
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                // value is dereferenced here and must not be null. Later steps cast ChipPropey to
                // ChipUCS8603RGBVExtendProperty and dereference the result, so a missing one is
                // replaced with a fresh default before the refresh.
                if(value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipUCS8603RGBVExtendProperty();
                }
                UpdateParameters();
            }
        }

        /// <summary>
        /// 智能配置时需要的发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // UpdateParameters dereferences _scanBdProperty in InitGrayDepthControl without a
                // null check, so ScanBdProperty has to be assigned before SenderProperty.
                UpdateParameters();
            }
        }

        /// <summary>
        /// 时钟和相位的比列
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase { set { this._clkAndPhase = value; } }
        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// 创建芯片类型
        /// </summary>
        public UC_Capability_ChipUCS8603()
        {
            InitializeComponent();
            // UpdateParameters is not called here, so both combo boxes stay empty until
            // ScanBdProperty is assigned.
            ChipType = new ChipType(276);
            _chipInfo = new ChipUCS8603Info();
        }

        /// <summary>
        /// 根据使用者传过来的参数，刷新界面
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Order matters: each list is filled before its selection is set, the selected clock
            // index drives UpdateSignalPeriod, and UpdateCapability runs last so validity is
            // judged on the final selections.
            InitGrayDepthControl();
            InitClockControl();
            UpdateShiftClock();
            UpdateSignalPeriod();
            UpdateChannelCheck();
            UpdateCapability();
        }

        public void SaveParameter()
        {
            // Only the clock needs saving here; gray depth and channel check are written into the
            // property by their handlers as soon as the user changes them.
            SaveShiftClock();
        }

        private void UC_Capability_DriverChip3001_Load(object sender, EventArgs e)
        {
              
        }

        /// <summary>
        /// 刷新芯片能力
        /// </summary>
        public virtual void UpdateCapability()
        {
            if ((_scanBdProperty != null)&&(_senderProperty != null))
            {
                // The capability is refreshed even when a combo box has no selection; only the
                // validity marking and the event are skipped in that case.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (comboBox_GrayDepth.SelectedIndex == -1 || comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }

                SetParametesValid(CheckParamIsValid());

                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
            }
        }

        //返回判断的结果
        private bool CheckParamIsValid()
        {
            // Maps the pair (gray index, clock index) to a WorkingMode on the extended property.
            // The only rejected pair is gray index 0 (8 levels) with clock index 1 (1600), which
            // leaves WorkingMode unchanged and returns false. Example: gray index 2 (16) with
            // clock index 0 (800) sets 243.
            bool bParamValid = true;
            if (comboBox_GrayDepth.SelectedIndex == 0)
            {
                if (comboBox_ShiftClock.SelectedIndex == 0)
                {
                  (_scanBdProperty.ChipPropey as ChipUCS8603RGBVExtendProperty).WorkingMode = 231;
                }
                else
                {
                    bParamValid = false; 
                }
            }
            else if (comboBox_GrayDepth.SelectedIndex == 1)
            {
                if (comboBox_ShiftClock.SelectedIndex == 0)
                {
                    (_scanBdProperty.ChipPropey as ChipUCS8603RGBVExtendProperty).WorkingMode = 255;
                }
                else
                {
                    (_scanBdProperty.ChipPropey as ChipUCS8603RGBVExtendProperty).WorkingMode = 252;
                }
            }
            else
            {
                if (comboBox_ShiftClock.SelectedIndex == 0)
                {
                    (_scanBdProperty.ChipPropey as ChipUCS8603RGBVExtendProperty).WorkingMode = 243;
                }
                else
                {
                    (_scanBdProperty.ChipPropey as ChipUCS8603RGBVExtendProperty).WorkingMode = 240;
                }
            }
            return bParamValid;
        }
        //设置参数区对应的控件是否合法，合法的话将红色标志位清除，不合法则设置
        private void SetParametesValid(bool isValid)
        {
            // Both combo boxes get the same flag because the only invalid case comes from their
            // combination, not from either one alone.
            SetParametesValid(SBCapNameType.GrayAndBrigh, comboBox_GrayDepth, isValid);
            SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, isValid);
        }

        /// <summary>
        /// 更新信号周期
        /// </summary>
        private void UpdateSignalPeriod()
        {
            if (_scanBdProperty != null)
            {
                // Index 0 is the 800 entry; any other index, including -1, takes the 1600 branch.
                // In each branch the high and low parts add up to the period: 850 + 400 = 400 +
                // 850 = 1250 ns, and 500 + 150 = 200 + 450 = 650 ns.
                if (comboBox_ShiftClock.SelectedIndex == 0)
                {
                    label_T0T.Text = label_T1T.Text = "1250ns";
                    textBox_T1H.Text = "850ns";
                    textBox_T1L.Text = "400ns";
                    textBox_T0H.Text = "400ns";
                    textBox_T0L.Text = "850ns";

                    (_scanBdProperty.ChipPropey as ChipUCS8603RGBVExtendProperty).UCS8603_T1L = 106;
                    (_scanBdProperty.ChipPropey as ChipUCS8603RGBVExtendProperty).UCS8603_T0L = 50;
                    (_scanBdProperty.ChipPropey as ChipUCS8603RGBVExtendProperty).UCS8603_T = 156;
                }
                else
                {
                    label_T0T.Text = label_T1T.Text = "650ns";
                    textBox_T1H.Text = "500ns";
                    textBox_T1L.Text = "150ns";
                    textBox_T0H.Text = "200ns";
                    textBox_T0L.Text = "450ns";

                    (_scanBdProperty.ChipPropey as ChipUCS8603RGBVExtendProperty).UCS8603_T1L = 62;
                    (_scanBdProperty.ChipPropey as ChipUCS8603RGBVExtendProperty).UCS8603_T0L = 25;
                    (_scanBdProperty.ChipPropey as ChipUCS8603RGBVExtendProperty).UCS8603_T = 82;
                }
            }
        }

        /// <summary>
        /// 初始化时钟
        /// </summary>
        private void InitClockControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_ShiftClock.Items.Clear();
                // Items are ints and their positions matter: the other methods key on index 0 for
                // 800 and index 1 for 1600, shown with the Kbps label.
                comboBox_ShiftClock.Items.Add(800);
                comboBox_ShiftClock.Items.Add(1600);
            }
        }

        /// <summary>
        /// 更新时钟
        /// </summary>
        private void UpdateShiftClock()
        {
            // Setting SelectedIndex below raises comboBox_ShiftClock_SelectedIndexChanged; the
            // flag stops SaveShiftClock from writing DclkUnitCycle back, while that handler still
            // refreshes the signal period and capability.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                // Only 156 selects 800; every other DclkUnitCycle, such as 78, selects 1600. This
                // is the inverse of SaveShiftClock.
                if (_scanBdProperty.DclkUnitCycle == 156)
                {
                    comboBox_ShiftClock.SelectedIndex = 0;
                }
                else
                {
                    comboBox_ShiftClock.SelectedIndex = 1;
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 设置时钟
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                if (comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }
                if (_scanBdProperty != null)
                {
                    // Index 0 writes 156 and index 1 writes 78, so a value read back by
                    // UpdateShiftClock selects the same entry.
                    if (comboBox_ShiftClock.SelectedIndex == 0)
                    {
                        _scanBdProperty.DclkUnitCycle = 156;
                    }
                    else
                    {
                        _scanBdProperty.DclkUnitCycle = 78;
                    }
                }
            }
        }

        #region 灰度级数
        private void InitGrayDepthControl()
        {
            comboBox_GrayDepth.Items.Clear();
            comboBox_GrayDepth.Items.Add("8");
            comboBox_GrayDepth.Items.Add("12");
            comboBox_GrayDepth.Items.Add("16");
            // The stored GrayDepth is an index into these three items, not a level count, and must
            // be 0 to 2 or the assignment throws. _bInitControl is not raised here, so a change of
            // selection runs comboBox_GrayDepth_SelectedIndexChanged, which writes the same index
            // back and calls UpdateCapability.
            comboBox_GrayDepth.SelectedIndex = (_scanBdProperty.ChipPropey as ChipUCS8603RGBVExtendProperty).GrayDepth;
            // Converts the index to a level count: 8 + index * 4 gives 8, 12 or 16 for indices 0,
            // 1 and 2, matching the item texts.
            _scanBdProperty.GrayDepth = (byte)((8) + (_scanBdProperty.ChipPropey as ChipUCS8603RGBVExtendProperty).GrayDepth * 4);
        }
        /// <summary>
        /// 更新基色信息
        /// </summary>
        private void UpdateChannelCheck()
        {
            // The flag keeps checkBox_ChannelCheck_CheckedChanged from writing the loaded value
            // back into the property.
            _bInitControl = true;

            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            {
                return;
            }
            checkBox_ChannelCheck.Checked = (_scanBdProperty.ChipPropey as ChipUCS8603RGBVExtendProperty).IsOpenChannelCheck;
            _bInitControl = false;
        }

        #endregion

        #region 控件事件
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves first so DclkUnitCycle matches the new selection before the timing values and
            // the capability are recomputed.
            SaveShiftClock();
            UpdateSignalPeriod();
            UpdateCapability();
        }

        private void comboBox_GrayDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty == null)
                {
                    return;
                }
                (_scanBdProperty.ChipPropey as ChipUCS8603RGBVExtendProperty).GrayDepth = (byte)((comboBox_GrayDepth.SelectedIndex < 0) ? 0 : comboBox_GrayDepth.SelectedIndex);
                // Same index-to-levels formula as InitGrayDepthControl; for example index 2 gives
                // 16 levels.
                _scanBdProperty.GrayDepth = (byte)((8) + (_scanBdProperty.ChipPropey as ChipUCS8603RGBVExtendProperty).GrayDepth * 4);
                UpdateCapability();
            }
        }

        #endregion

        /// <summary>
        /// 只读 参数是否有效 
        /// </summary>
        public bool IsParametersValidate
        {
            // Evaluated through the base class helper on every read rather than cached here.
            get { return IsAllParasValid(); }
        }

        /// <summary>
        /// Explicit interface member that only forwards to the base class property, so both views
        /// share one value.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                return base.IsUseDSignal;
            }
            set
            {
                base.IsUseDSignal=value;
            }
        }

        private void checkBox_ChannelCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }

            // Writes only when ChipPropey is the UCS8603 extended type; any other type is ignored.
            if (_scanBdProperty.ChipPropey != null && (_scanBdProperty.ChipPropey is ChipUCS8603RGBVExtendProperty))
            {
                (_scanBdProperty.ChipPropey as ChipUCS8603RGBVExtendProperty).IsOpenChannelCheck = checkBox_ChannelCheck.Checked;
            }
            return;
        }

    }
}
