/*
 * Binds a user control to a ScanBoardProperty and to its chip property, which is cast to
 * ChipRT5924ExtendProperty at every use. The ScanBdProp setter must run before the Load event,
 * because Load reads it to fill the controls with the stored compensation times, low-gray ranges
 * and precharge values. While loading, _isFirstSet stays true, so the change events raised by
 * setting Checked, Value and Maximum write nothing back. Once InitializeData clears the flag, each
 * control's change handler writes its value straight into the property objects. The low-gray
 * checkbox enables or disables the compensation controls, and then either copies their values into
 * the properties or zeroes the colour ranges.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 5924模式界面
    /// </summary>
    public partial class UC_RT5924Extend : UserControl
    {
        /// <summary>
        /// 刷前级时间比例的10: 125 * 10 / DCLK单元时钟个数
        /// </summary>
        public static int REFERENCE_CLOCK = 125;

        /// <summary>
        /// True from the start of Load until the end of InitializeData; every change handler checks
        /// it, so values pushed into controls during loading are not written back to the
        /// properties.
        /// </summary>
        private bool _isFirstSet;
        private ScanBoardProperty _scanBdProp;
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }
        private ChipRT5924ExtendProperty _extendProperty = new ChipRT5924ExtendProperty();

        /// <summary>
        /// 构造
        /// </summary>
        public UC_RT5924Extend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 控件使能控制
        /// </summary>
        /// <param name="enable"></param>
        void SetEnabledControl(bool enable)
        {
            label_FirstScan.Enabled = enable;
            numericUpDown_firstScanCompensation.Enabled = enable;
            numericUpDown_otherScanCompensation.Enabled = enable;
            label_otherScanData.Enabled = enable;
            groupBox_groupTwo.Enabled = enable;
            // Besides enabling the controls, this sets the flag on the board property, so calling
            // this method on its own already changes the stored setting.
            ScanBdProp.EnableEnhanceFirstScan = enable;
        }

        /// <summary>
        /// 保存属性
        /// </summary>
        private void SetExtendPropertyData(bool isChecked)
        {
            ScanBdProp.EnableEnhanceFirstScan = isChecked;
            // When enabled, the on-screen values become the stored ones; the red value is also
            // written to VRLowAshRange, which has no control of its own.
            if (isChecked)
            {
                ScanBdProp.FirstScanCompensation = (int) numericUpDown_firstScanCompensation.Value;
                ScanBdProp.OtherScanCompenscation = (int) numericUpDown_otherScanCompensation.Value;

                (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).RLowAshRange = (byte)numericUpDown_Red.Value;
                (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).GLowAshRange = (byte)numericUpDown_Green.Value;
                (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).BLowAshRange = (byte)numericUpDown_Blue.Value;
                (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).VRLowAshRange = (byte)numericUpDown_Red.Value;
            }
            else
            {
                // Disabling zeroes only the four colour ranges; the two compensation times keep
                // their last values.
                var zero = (byte) 0;
                (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).RLowAshRange = zero;
                (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).GLowAshRange = zero;
                (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).BLowAshRange = zero;
                (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).VRLowAshRange = zero;
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitializeData(bool isChecked)
        {
            // Called from Load while _isFirstSet is still true, so every assignment below only
            // updates controls.
            checkBox_LowGrayStar.Checked = isChecked;
            checkBox_RedStar.Checked = (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).RPrechargeFun;
            checkBox_GreenStar.Checked = (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).GPrechargeFun;
            checkBox_BlueStar.Checked = (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).BPrechargeFun;

            // The three range controls have a designer maximum of 9 and a minimum of 0, and
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside that range, so
            // the stored ranges must lie in 0 to 9.
            numericUpDown_Red.Value=((ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).RLowAshRange);
            numericUpDown_Green.Value =(ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).GLowAshRange;
            numericUpDown_Blue.Value = (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).BLowAshRange;

            var timeRang = GetScanTimeRang();
            // Maximum is set before the stored value is loaded, and larger stored times are
            // clamped by hand; for example, a stored 20 is shown as 15. Negative stored values are
            // not clamped.
            numericUpDown_firstScanCompensation.Maximum = timeRang;
            numericUpDown_firstScanCompensation.Minimum = 0;
            numericUpDown_otherScanCompensation.Maximum = timeRang;
            numericUpDown_otherScanCompensation.Minimum = 0;
            if (ScanBdProp.FirstScanCompensation > timeRang)
            {
                numericUpDown_firstScanCompensation.Value = timeRang;
            }
            else
            {
                numericUpDown_firstScanCompensation.Value = ScanBdProp.FirstScanCompensation;
            }
            // The label shows the step count times 8 ns; for example, 5 steps gives 40ns.
            label_firstScanValue.Text = ((int) numericUpDown_firstScanCompensation.Value * 8) + "ns";

            if (ScanBdProp.OtherScanCompenscation > timeRang)
            {
                numericUpDown_otherScanCompensation.Value = timeRang;
            }
            else
            {
                numericUpDown_otherScanCompensation.Value = ScanBdProp.OtherScanCompenscation;
            }
            label_OtherScanValue.Text = ((int) numericUpDown_otherScanCompensation.Value) * 8 + "ns";

            // The precharge limit is 1250 divided by DclkUnitCycle, capped at 63: a cycle of 25
            // gives 50, and a cycle of 10 gives 125, which is capped to 63.
            var timeMax = GetPrechargeTimeRang();
            if (timeMax > 63)
            {
                numericUpDown_time.Maximum = 63;
                timeMax = 63;
            }
            else
            {
                numericUpDown_time.Maximum = timeMax;
            }
            // Together with the clamp below, this keeps the shown value within 1 to timeMax, so a
            // stored 0 is shown as 1.
            numericUpDown_time.Minimum = 1;

            if (ScanBdProp.PreChargeTime > timeMax)
            {
                numericUpDown_time.Value = timeMax;
            }
            else if (ScanBdProp.PreChargeTime < 1)
            {
                numericUpDown_time.Value = 1;
            }
            else
            {
                numericUpDown_time.Value = (ScanBdProp.PreChargeTime);//预充时间相对于的单元刷新率时钟个数
            }
            // label_chargingTime is hidden by the designer, so this text is computed but not
            // displayed.
            GetChargeTime( (int) numericUpDown_time.Value);
            // Cleared last, so that only user edits made from now on reach the properties.
            _isFirstSet = false;
        }

        /// <summary>
        /// 计算充电时间显示
        /// </summary>
        void GetChargeTime(int data)
        {
            // Charge time is steps times DclkUnitCycle times 8 ns; 50 steps at a cycle of 25 gives
            // 10000ns.
            label_chargingTime.Text =(data * ScanBdProp.DclkUnitCycle * 8).ToString()+"ns";
        }

        /// <summary>
        /// 补偿幅度的时间范围
        /// </summary>
        int GetScanTimeRang()
        {
            // Fixed at 15 steps, which the labels show as at most 120ns.
            return 15;
        }

        /// <summary>
        /// 预充时间范围
        /// </summary>
        int GetPrechargeTimeRang()
        {
            // Integer division rounds the result down, and DclkUnitCycle must be non-zero.
            return (REFERENCE_CLOCK * 10) / ScanBdProp.DclkUnitCycle;
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void UC_RT5924Extend_Load(object sender, EventArgs e)
        {
            // Set before any control is touched, so the CheckedChanged event raised by the next
            // line is ignored.
            _isFirstSet = true;
            _extendProperty = ScanBdProp.ChipPropey as ChipRT5924ExtendProperty;
            checkBox_LowGrayStar.Checked = ScanBdProp.EnableEnhanceFirstScan;
            // Enabling or disabling the compensation controls happens before InitializeData loads
            // their values.
            SetEnabledControl(ScanBdProp.EnableEnhanceFirstScan);
            InitializeData(ScanBdProp.EnableEnhanceFirstScan);
        }
        
        /// <summary>
        /// 第一扫数据变化
        /// </summary>
        private void numericUpDown_firstScanCompensation_ValueChanged(object sender, EventArgs e)
        {
            if (!_isFirstSet)
            {
                ScanBdProp.FirstScanCompensation = (int) numericUpDown_firstScanCompensation.Value;
                label_firstScanValue.Text = ((int)numericUpDown_firstScanCompensation.Value * 8)+"ns";
            }
        }
        /// <summary>
        /// 其他扫变化
        /// </summary>
        private void numericUpDown_otherScanCompensation_ValueChanged(object sender, EventArgs e)
        {
            if (!_isFirstSet)
            {
                ScanBdProp.OtherScanCompenscation = (int) numericUpDown_otherScanCompensation.Value;
                label_OtherScanValue.Text = ((int) numericUpDown_otherScanCompensation.Value) * 8 + "ns";
            }
        }
        /// <summary>
        /// The red value drives both RLowAshRange and VRLowAshRange, the same pairing that
        /// SetExtendPropertyData uses.
        /// </summary>
        private void numericUpDown_Red_ValueChanged(object sender, EventArgs e)
        {
            if (!_isFirstSet)
            {
                (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).RLowAshRange = (byte)numericUpDown_Red.Value;
                (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).VRLowAshRange = (byte)numericUpDown_Red.Value;
            }
        }

        /// <summary>
        /// 低灰补偿绿芯片数据修改
        /// </summary>
        private void numericUpDown_Green_ValueChanged(object sender, EventArgs e)
        {
            if (!_isFirstSet)
            {
                (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).GLowAshRange = (byte)numericUpDown_Green.Value;
            }
        }

        private void numericUpDown_Blue_ValueChanged(object sender, EventArgs e)
        {
            if (!_isFirstSet)
            {
                (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).BLowAshRange = (byte)numericUpDown_Blue.Value;
            }
        }
        /// <summary>
        /// 预充时间
        /// </summary>
        private void numericUpDown_time_ValueChanged(object sender, EventArgs e)
        {
            if (!_isFirstSet)
            {
                // A zero value switches precharge off for every colour and stores 1 as the time.
                // Any other value stores the time and takes the four flags from the colour checkboxes.
                if (numericUpDown_time.Value == 0)
                {
                    ScanBdProp.PreChargeTime = 1;
                    (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).RPrechargeFun = false;
                    (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).GPrechargeFun = false;
                    (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).BPrechargeFun = false;
                    (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).VRPrechargeFun = false;
                }
                else
                {
                    ScanBdProp.PreChargeTime = (int)numericUpDown_time.Value;
                    (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).RPrechargeFun = checkBox_RedStar.Checked;
                    (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).GPrechargeFun = checkBox_GreenStar.Checked;
                    (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).BPrechargeFun = checkBox_BlueStar.Checked;
                    (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).VRPrechargeFun = checkBox_RedStar.Checked;
                }
                // The label is refreshed from the control's value, even in the zero branch where 1
                // is stored as the time.
                GetChargeTime((int)numericUpDown_time.Value);
            }
        }

        /// <summary>
        /// The red precharge flag is mirrored into VRPrechargeFun, as the time handler also does.
        /// </summary>
        private void checkBox_RedStar_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isFirstSet)
            {
                (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).RPrechargeFun = checkBox_RedStar.Checked;
                (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).VRPrechargeFun = checkBox_RedStar.Checked;
            }
        }

        /// <summary>
        /// Each colour flag is written as soon as its box changes; the time handler also re-reads
        /// all three checkboxes whenever the time changes.
        /// </summary>
        private void checkBox_GreenStar_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isFirstSet)
            {
                (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).GPrechargeFun = checkBox_GreenStar.Checked;
            }
        }

        private void checkBox_BlueStar_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isFirstSet)
            {
               (ScanBdProp.ChipPropey as ChipRT5924ExtendProperty).BPrechargeFun = checkBox_BlueStar.Checked;
            }
        }

        /// <summary>
        /// Both calls set EnableEnhanceFirstScan to the same value; the second one also copies the
        /// on-screen values into the properties or zeroes the colour ranges.
        /// </summary>
        private void checkBox_LowGrayStar_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isFirstSet)
            {
                SetEnabledControl(checkBox_LowGrayStar.Checked);
                SetExtendPropertyData(checkBox_LowGrayStar.Checked);
            }
        }
    }
}
