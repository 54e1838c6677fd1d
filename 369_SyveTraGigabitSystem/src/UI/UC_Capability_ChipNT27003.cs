/*
 * Edits the NT27003 chip capability settings of a scan board. Setting ScanBdProperty or
 * SenderProperty calls UpdateParameters, which does nothing until both are set; then it fills the
 * drop-down lists, copies the chip's extended property into the controls and recomputes the
 * capability. When the user changes a control, its handler calls a Save method that writes the
 * value into _scanBdProperty or its ChipNT27003RGBVExtendProperty, then calls UpdateCapability.
 * The grayscale depth, refresh multiplier and GCKF all feed into the derived values that are
 * displayed, and GCKF also sets the captions of the three timing lists.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System.ComponentModel.Composition;
namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipNT27003 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// UC界面对应的数据类
        /// </summary>
        private ChipNT27003Info _chipInfo;

        /// <summary>
        /// True only while UpdateUI is copying stored values into the controls.
        /// </summary>
        private bool _bInitControl;
        private float blankTime;
        private float brightEff;
        private ScanBoardProperty _scanBdProperty;
        private ClockAndPhaseValue _clkAndPhase;
        private SenderProperty _senderProperty;

        /// <summary>
        /// Gets or sets 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            // Replaces any chip property of another type with a new NT27003 extended property. The
            // later code that casts ChipPropey with "as" relies on this replacement.
            set
            {
                _scanBdProperty = value;
                if (!(_scanBdProperty.ChipPropey is ChipNT27003RGBVExtendProperty))
                {
                    _scanBdProperty.ChipPropey = new ChipNT27003RGBVExtendProperty();
                }

                UpdateParameters();
            }
        }

        /// <summary>
        /// 时钟与相位设置值
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            // Only stores the value. Unlike the other two setters, it does not call
            // UpdateParameters.
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// 发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
            }
        }

        /// <summary>
        /// 能力参数变换事件
        /// </summary>
        public event EventHandler CapValueChanged;

        /// <summary>
        /// Gets 能力参数是否有效
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid();
            }
        }

        /// <summary>
        /// Gets 扫描板能力
        /// </summary>
        public SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// Gets 当前扫描板芯片能力
        /// </summary>
        private ChipNT27003ScannerCapability _scanBdCapability
        {
            // Throws InvalidCastException if _chipInfo holds a capability of another chip type.
            get { return (ChipNT27003ScannerCapability)_chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// Gets 当前芯片的组合计算类
        /// </summary>
        private ChipNT27003Caculator commonCaculator
        {
            get { return (ChipNT27003Caculator)_chipInfo.CommonCaculator; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UC_Capability_ChipNT27003"/> class.
        /// </summary>
        public UC_Capability_ChipNT27003()
        {
            InitializeComponent();
            this.ChipType = Common.ChipType.NT27003;
            // Created once per control, so ScanBdCap exists before either property is set.
            _chipInfo = new ChipNT27003Info();
            DoubleBuffered = true;//双缓冲
        }

        /// <summary>
        /// 更新参数界面显示
        /// </summary>
        public void UpdateParameters()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // The lists must be filled first, because UpdateUI selects items by index in them.
                InitComboBox();
                UpdateUI();
                UpdateCapability();
            }
        }

        /// <summary>
        ///  带上并且更新能力参数
        /// </summary>
        public void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // 2^grayDepth divided by the refresh multiplier. Depth 13 with 32 gives 8192 / 32
                // = 256, and depth 16 with 32 gives 2048. This runs before
                // ScanBdCap.UpdateParameters, which therefore sees the current value.
                _scanBdProperty.GclkNumPerScan = (ushort)(Math.Pow(2, (int)numericUpDown_GrayDepth.Value) / _scanBdProperty.RefNumPerVs);

                // The capability is recomputed and CapValueChanged is raised before the text boxes
                // below are refreshed.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                ChipNT27003RGBVExtendProperty ext = new ChipNT27003RGBVExtendProperty();
                if (_scanBdProperty.ChipPropey is ChipNT27003RGBVExtendProperty)
                {
                    ext = (ChipNT27003RGBVExtendProperty)_scanBdProperty.ChipPropey;
                }

                // The shift clock is fixed at 160 MHz, and the GCLK frequency is 160 divided by
                // GCKF. For example, GCKF 3 shows "53.3" and GCKF 8 shows "20.0".
                textBox_ShiftClock.Text = "160";
                textBox_GclkFreq.Text = (160f / ext.GCKF).ToString("f1");
                // Field rate times the refresh multiplier: 60 with 32 shows 1920.
                textBox_VisionRefreshRate.Text = (_senderProperty.FieldRate * ext.RefreshRate).ToString();
                // The cast to byte truncates row counts above 255.
                ext.ScanType = (byte)_scanBdProperty.StandardLedModuleProp.ModulePixelRows;
                textBox_ScanType.Text = ext.ScanType.ToString();

                // A negative efficiency is shown as 0. An efficiency of 0.8532 displays as
                // "85.32%".
                brightEff = _scanBdCapability.BrightEfficiency >= 0
                    ? _scanBdCapability.BrightEfficiency
                    : 0;
                label_BrightEcyValue.Text = (brightEff * 100).ToString("f2") + "%";
            }
        }

        public void SaveParameter()
        {
        }

        /// <summary>
        /// 初始化下拉列表
        /// </summary>
        public void InitComboBox()
        {
            
            comboBox_GCKF.Items.Clear();
            // GCKF choices are 1 to 6, then 8. Index i holds i + 1, except that index 6 holds 8.
            for (int i = 1; i <= 6; i++)
            {
                comboBox_GCKF.Items.Add(i);
            }
            comboBox_GCKF.Items.Add(8);
            
            comboBox_RefreshRate.Items.Clear();
            // Only 32 and 64 are offered. SaveRefreshRate stores them in RefNumPerVs, which the
            // GclkNumPerScan formula uses as its divisor.
            comboBox_RefreshRate.Items.Add(32);
            comboBox_RefreshRate.Items.Add(64);

            InitThreeComboBox();
        }

        /// <summary>
        /// Builds the timing list captions from the current GCKF. It throws if ChipPropey is not an
        /// NT27003 extended property.
        /// </summary>
        private void InitThreeComboBox()
        {
            ChipNT27003RGBVExtendProperty e =
                _scanBdProperty.ChipPropey as ChipNT27003RGBVExtendProperty;
            // GCKF 5 gives clkx 5, GCKF 3 or 6 give 6, and every other value gives 4. So the step
            // a is 31.25, 37.5 or 25.
            int clkx = e.GCKF == 5 ? 5 : (e.GCKF == 3 || e.GCKF == 6) ? 6 : 4;
            float a = (float)(6.25 * clkx);
            comboBox_ShadowEliminationTime.Items.Clear();
            comboBox_PrechargeTime.Items.Clear();
            // Each of the 32 entries equals (4i + 1) * a, shown in ns. With a = 25 the list is
            // 25.00, 125.00, and so on up to 3125.00.
            for (int i = 0; i < 32; i++)
            {
                string str = (((i * 4) + 1) * a).ToString("f2");
                comboBox_ShadowEliminationTime.Items.Add(str);
                comboBox_PrechargeTime.Items.Add(str);
            }
            comboBox_FrameStartTime.Items.Clear();
            // Only two entries, 130 * a and 140 * a, are shown in µs. With a = 25 they are 3.25
            // and 3.50.
            for (int i = 130; i <= 140; i += 10)
            {
                string str = ((float)(i * a) / 1000).ToString("f2");
                comboBox_FrameStartTime.Items.Add(str);
            }
        }

        /// <summary>
        /// The stored timing values are list indices. Shadow elimination and precharge time allow 0
        /// to 31, and frame start time allows 0 or 1. SelectedIndex throws
        /// ArgumentOutOfRangeException for a value outside the list.
        /// </summary>
        private void UpdateThreeComboBox(ChipNT27003RGBVExtendProperty ext)
        {
            int value = ext.ShadowEliminationTime;
            comboBox_ShadowEliminationTime.SelectedIndex = value;
            value = ext.PrechargeTime;
            comboBox_PrechargeTime.SelectedIndex = value;
            value = ext.FrameStartTime;
            comboBox_FrameStartTime.SelectedIndex = value;
        }
        /// <summary>
        /// 更新芯片组控件界面值
        /// </summary>
        public void UpdateUI()
        {
            // Setting the selections below raises the change handlers, so the Save methods and
            // UpdateCapability also run during this pass.
            _bInitControl = true;
            if (_scanBdProperty == null)
            {
                return;
            }
            // A fresh default property is used only when ChipPropey is of another type.
            ChipNT27003RGBVExtendProperty ext = new ChipNT27003RGBVExtendProperty();
            if (_scanBdProperty.ChipPropey is ChipNT27003RGBVExtendProperty)
            {
                ext = (ChipNT27003RGBVExtendProperty)_scanBdProperty.ChipPropey;
            }

            SetNumericUpDownControlValue(numericUpDown_GrayDepth, ext.GrayDepth);

            int index = ext.GCKF;
            // Reverses the GCKF list mapping: 8 selects index 6, and 4 selects index 3.
            comboBox_GCKF.SelectedIndex = index==8?6:index-1;

            // A stored rate missing from the list gives -1, which clears the selection.
            index = comboBox_RefreshRate.Items.IndexOf((int)ext.RefreshRate);
            comboBox_RefreshRate.SelectedIndex = index;

            UpdateThreeComboBox(ext);

            _bInitControl = false;
        }

        /// <summary>
        /// 保存灰度
        /// </summary>
        public void SaveGrayDepth()
        {
            if (!_bInitControl && (_scanBdProperty == null))
            {
                return;
            }
            // Writes the depth to both the scan board property and the chip extended property.
            int value = (int)(numericUpDown_GrayDepth.Value);
            _scanBdProperty.GrayDepth = (byte)value;
            (_scanBdProperty.ChipPropey as ChipNT27003RGBVExtendProperty).GrayDepth = value;
        }

        /// <summary>
        /// 保存GCKF
        /// </summary>
        public void SaveGCKF()
        {
            if (!_bInitControl && (_scanBdProperty == null))
            {
                return;
            }
            if (comboBox_GCKF.SelectedIndex != -1)
            {
                ChipNT27003RGBVExtendProperty ext = new ChipNT27003RGBVExtendProperty();
                if (_scanBdProperty.ChipPropey is ChipNT27003RGBVExtendProperty)
                {
                    ext = (ChipNT27003RGBVExtendProperty)_scanBdProperty.ChipPropey;
                }

                int index = comboBox_GCKF.SelectedIndex;
                // Index 6 stores 8, and any other index stores index + 1.
                int value = index == 6 ? 8 : index + 1;
                ext.GCKF = (byte)value;
                // GCKF must be assigned first, because InitThreeComboBox reads it to rebuild the
                // captions. Clearing the lists drops their selection, and UpdateThreeComboBox then
                // restores the stored indices.
                InitThreeComboBox();
                UpdateThreeComboBox(ext);
            }
        }

        /// <summary>
        /// 保存刷新率
        /// </summary>
        public void SaveRefreshRate()
        {
            if (!_bInitControl && (_scanBdProperty == null))
            {
                return;
            }
            if (comboBox_RefreshRate.SelectedIndex != -1)
            {
                // Reads the selected item's text. Only "32" or "64" can appear, so both values fit
                // the byte cast.
                int value = Convert.ToInt32(comboBox_RefreshRate.Text);
                _scanBdProperty.RefNumPerVs = value;
                (_scanBdProperty.ChipPropey as ChipNT27003RGBVExtendProperty).RefreshRate = (byte)value;
            }
        }

        /// <summary>
        /// 保存消影时间
        /// </summary>
        public void SaveShadowEliminationTime()
        {
            if (!_bInitControl && (_scanBdProperty == null))
            {
                return;
            }
            if (comboBox_ShadowEliminationTime.SelectedIndex != -1)
            {
                // Stores the list position, not the ns caption.
                int value = comboBox_ShadowEliminationTime.SelectedIndex;
                (_scanBdProperty.ChipPropey as ChipNT27003RGBVExtendProperty).ShadowEliminationTime = value;
            }
        }

        /// <summary>
        /// 保存预充电时间
        /// </summary>
        public void SavePrechargeTime()
        {
            if (!_bInitControl && (_scanBdProperty == null))
            {
                return;
            }
            if (comboBox_PrechargeTime.SelectedIndex != -1)
            {
                int value = comboBox_PrechargeTime.SelectedIndex;
                (_scanBdProperty.ChipPropey as ChipNT27003RGBVExtendProperty).PrechargeTime = value;
            }
        }
        /// <summary>
        /// 保存帧起始时间
        /// </summary>
        public void SaveFrameStartTime()
        {
            if (!_bInitControl && (_scanBdProperty == null))
            {
                return;
            }
            if (comboBox_FrameStartTime.SelectedIndex != -1)
            {
                int value = comboBox_FrameStartTime.SelectedIndex;
                (_scanBdProperty.ChipPropey as ChipNT27003RGBVExtendProperty).FrameStartTime = value;
            }
        }

        /// <summary>
        /// Each handler stores the new value first, so UpdateCapability computes with it.
        /// </summary>
        private void numericUpDown_GrayDepth_ValueChanged(object sender, EventArgs e)
        {
            SaveGrayDepth();
            UpdateCapability();
        }

        private void comboBox_GCKF_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGCKF();
            UpdateCapability();
        }

        private void comboBox_RefreshRate_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            SaveRefreshRate();
            UpdateCapability();
        }

        private void comboBox_ShadowEliminationTime_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            SaveShadowEliminationTime();
            UpdateCapability();
        }

        private void comboBox_PrechargeTime_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            SavePrechargeTime();
            UpdateCapability();
        }

        private void comboBox_FrameStartTime_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            SaveFrameStartTime();
            UpdateCapability();
        }
    }
}
