/*
 * Edits the extended register settings of one chip, in two views: a normal panel of per-color
 * numeric and list fields, and an advanced panel of four raw register groups that the load handler
 * moves on top of it. The ScanBdProp setter gives the control a working object, _extendProperty,
 * that every method reads and writes, and only SaveDataParam copies it back into the board's chip
 * property. Switching views first reads the panel being left into the working object and then
 * fills the other panel from it, so both views describe the same values. Sending saves, encodes
 * four register groups, writes them as one 256-byte block and again one by one to separate
 * addresses, and a callback shows the result on the UI thread.
 */
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_C8325Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working object for all edits; it holds what Clone returned in the setter, and changes
        /// reach the board's own chip property only through CopyTo in SaveDataParam.
        /// </summary>
        private ChipC8325RGBVExtendProperty _extendProperty;
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                return _scanBdProp;
            }

            set
            {
                _scanBdProp = value;
                // The double cast requires ChipPropey to be a ChipC8325RGBVExtendProperty,
                // otherwise this throws InvalidCastException; this setter must run before Load,
                // which reads _extendProperty.IsAdvancedMode without a null check.
                _extendProperty = (ChipC8325RGBVExtendProperty)((ChipC8325RGBVExtendProperty)value.ChipPropey).Clone();
                _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
                _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            }
        }

        /// <summary>
        /// Set only by the mode button, so EnabledControl reads the panel being left into
        /// _extendProperty before filling the other one; on the first call from Load it is false,
        /// so nothing is read back.
        /// </summary>
        private bool _isClick;
        /// <summary>
        /// True while EnabledControl sets the button text, so crystalBt_expert_TextChanged does not
        /// replace that text with its own.
        /// </summary>
        private bool _isInitUI;
        private ScanBoardProperty _scanBdProp;


        /// <summary>
        /// Index i is register group i: UpdateAdvancedUI fills row i from bytes i*8 onward, and
        /// GetAdvancedFromUI reads the rows in the same order.
        /// </summary>
        readonly private List<UC_ChipExtendReg> RegUIRow;

        public UC_C8325Extend()
        {
            InitializeComponent();
            this.ChipType = ChipType.CHIP_C8325;

            // The list must be built after InitializeComponent, because before that the four row
            // fields are still null.
            RegUIRow = new List<UC_ChipExtendReg>() { ChipExtReg1, ChipExtReg2, ChipExtReg3, ChipExtReg4 };


        }

        /// <summary>
        /// The order matters: the list boxes need their items before UpdateOrdinaryUI sets
        /// SelectedIndex, or an ArgumentOutOfRangeException follows. Both panels are filled, and
        /// EnabledControl then shows the stored mode. Moving panel_Expert onto panel_Normal and
        /// cutting the width to 712 leaves one panel's area on screen, where the designer lays them
        /// side by side.
        /// </summary>
        private void UC_CFD555AExtend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            Translate();
            InitialComboxItems();
            UpdateAdvancedUI(_extendProperty);
            UpdateOrdinaryUI(_extendProperty);
            InitCurrentGain();
            EnabledControl(_extendProperty.IsAdvancedMode);
            panel_Expert.Location = panel_Normal.Location;
            Size = new Size(712, Size.Height);
        }
        /// <summary>
        /// 保存寄存器参数
        /// </summary>
        public override void SaveDataParam()
        {
            // Only the visible mode's controls are read, so edits in the hidden panel that were
            // not carried over by a mode switch are not saved.
            if (_extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetOrdinaryFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = false;
            }
            // GrayDepth and ScanType always come from the board again, whatever the panels held,
            // before CopyTo writes the working object into the board's chip property.
            _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipC8325RGBVExtendProperty);
        }

        private void Translate()
        {
            // StrRegList must hold at least four names, one per register row; fewer would throw on
            // the index.
            ChipExtReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg2.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg3.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg4.UpdateLanguage(LanguageFileName, ProxyLangName);

            ChipExtReg1.RegName = StrRegList[0];
            ChipExtReg2.RegName = StrRegList[1];
            ChipExtReg3.RegName = StrRegList[2];
            ChipExtReg4.RegName = StrRegList[3];
        }

        /// <summary>
        /// 初始化恒流拐点位置
        /// </summary>
        /// <returns></returns>
        private List<ComboBoxDataSet> InitConstantCurrentInflectionPoint()
        {
            // List positions hold the codes 0, 2, 1, 3, which is exactly what MapInflectionPoint
            // gives for positions 0 to 3. The code stored in each ComboBoxDataSet is not read
            // back; the methods below convert between SelectedIndex and code through
            // MapInflectionPoint.
            return new List<ComboBoxDataSet>()
            {
                  new ComboBoxDataSet( "0.5V",0),

                  new ComboBoxDataSet("0.4V",2),

                  new ComboBoxDataSet( "0.3V",1),

                  new ComboBoxDataSet( "0.2V",3),
            };
        }

        /// <summary>
        /// 列表位置与恒流拐点编码互换（两方向相同）
        /// </summary>
        private static int MapInflectionPoint(int value)
        {
            // The mapping is its own inverse: 1 and 2 swap and every other value passes through.
            // For example, a stored 2 selects position 1 ("0.4V"), and position 1 gives back 2.
            return value == 1 ? 2 : value == 2 ? 1 : value;
        }
        /// <summary>
        /// 初始化下拉框内容
        /// </summary>
        private void InitialComboxItems()
        {
            comboBox_RCurrentGear.Items.Clear();
            comboBox_GCurrentGear.Items.Clear();
            comboBox_BCurrentGear.Items.Clear();
            // The gear boxes show "1" to "4", and the stored CurrentGear is the SelectedIndex, so
            // the stored value is always the shown number minus one.
            for (int i = 0; i < 4; i++)
            {
                int gear = i + 1;


                comboBox_RCurrentGear.Items.Add(gear.ToString());

                comboBox_GCurrentGear.Items.Add(gear.ToString());

                comboBox_BCurrentGear.Items.Add(gear.ToString());
            }

            // Each box gets its own list instance; in WinForms, boxes bound to the same list
            // object under one BindingContext would share one current position, so choosing in one
            // would change the others.
            this.comboBox_RConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            this.comboBox_GConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            this.comboBox_BConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_RConstantCurrentInflectionPoint.DisplayMember = comboBox_GConstantCurrentInflectionPoint.DisplayMember = comboBox_BConstantCurrentInflectionPoint.DisplayMember = "Name";
        }
        /// <summary>
        /// 高级模式界面数据存入扩展属性
        /// </summary>
        /// <param name="extendProperty"></param>
        private void GetAdvancedFromUI(ChipC8325RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }
            // Starting from the property's current group bytes keeps every byte that no row
            // covers. Row i's bytes are copied starting at offset i*8, so with the four rows, row
            // 3 begins at byte 24; CopyTo throws if a row would run past the end of groupBytes.
            byte[] groupBytes = extendProperty.GetSpecialGroupBytes();
            byte[][] datas = new byte[][] { ChipExtReg1.GetRegValue(), ChipExtReg2.GetRegValue(), ChipExtReg3.GetRegValue(), ChipExtReg4.GetRegValue() };
            for (int i = 0; i < datas.Length; i++)
            {
                datas[i].CopyTo(groupBytes, i * 8);
            }
            extendProperty.FromSpecialGroupBytes(groupBytes);
        }

        /// <summary>
        /// 扩展属性更新到高级模式界面
        /// </summary>
        /// <param name="extendProperty"></param>
        private void UpdateAdvancedUI(ChipC8325RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }
            // GrayDepth and ScanType are refreshed before encoding, so the group bytes match the
            // board's current settings.
            extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            byte[] groupBytes = extendProperty.GetSpecialGroupBytes();
            for (int i = 0; i < 4; i++)
            {
                // Each row gets six bytes from its 8-byte slot: bytes 0–5, 8–13, 16–21 and 24–29.
                // Bytes 6 and 7 of each slot are not shown, and GetAdvancedFromUI keeps them from
                // the property.
                RegUIRow[i].UpdataRegValue(groupBytes.Skip(i * 8).Take(6).ToArray());
            }
        }

        /// <summary>
        /// 普通模式界面数据存入扩展属性
        /// </summary>
        /// <param name="extendProperty"></param>
        private void GetOrdinaryFromUI(ChipC8325RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }
            // The decimal-to-byte casts fit because the designer limits these fields to the ranges
            // 0–3, 0–7 or 0–1, each with a minimum of 0.
            extendProperty.RedProperty.LowAshEnhanceUniformity = (byte)numericUpDown_RLowAshEnhanceUniformity.Value;
            extendProperty.GreenProperty.LowAshEnhanceUniformity = (byte)numericUpDown_GLowAshEnhanceUniformity.Value;
            extendProperty.BlueProperty.LowAshEnhanceUniformity = (byte)numericUpDown_BLowAshEnhanceUniformity.Value;
            extendProperty.RedProperty.ChangeLineBlankingLevel = (byte)comboBox_ChangeLineBlankingLevelR.Value;
            extendProperty.GreenProperty.ChangeLineBlankingLevel = (byte)comboBox_ChangeLineBlankingLevelG.Value;
            extendProperty.BlueProperty.ChangeLineBlankingLevel = (byte)comboBox_ChangeLineBlankingLevelB.Value;
            extendProperty.RedProperty.CouplingBlankingLevel = (byte)comboBox_CouplingBlankingLevelR.Value;
            extendProperty.GreenProperty.CouplingBlankingLevel = (byte)comboBox_CouplingBlankingLevelG.Value;
            extendProperty.BlueProperty.CouplingBlankingLevel = (byte)comboBox_CouplingBlankingLevelB.Value;
            extendProperty.RedProperty.ColumnBlankingInterval = (byte)this.numericUpDown_LIER.Value;
            extendProperty.GreenProperty.ColumnBlankingInterval = (byte)this.numericUpDown_LIEG.Value;
            extendProperty.BlueProperty.ColumnBlankingInterval = (byte)this.numericUpDown_LIEB.Value;
            // The stored value is the list position; a box with no selection has index -1, which
            // the unchecked byte cast turns into 255.
            extendProperty.RedProperty.CurrentGear = (byte)comboBox_RCurrentGear.SelectedIndex;
            extendProperty.GreenProperty.CurrentGear = (byte)comboBox_GCurrentGear.SelectedIndex;
            extendProperty.BlueProperty.CurrentGear = (byte)comboBox_BCurrentGear.SelectedIndex;
            extendProperty.RedProperty.ConstantCurrentInflectionPoint = (byte)MapInflectionPoint(comboBox_RConstantCurrentInflectionPoint.SelectedIndex);
            extendProperty.GreenProperty.ConstantCurrentInflectionPoint = (byte)MapInflectionPoint(comboBox_GConstantCurrentInflectionPoint.SelectedIndex);
            extendProperty.BlueProperty.ConstantCurrentInflectionPoint = (byte)MapInflectionPoint(comboBox_BConstantCurrentInflectionPoint.SelectedIndex);
            // The stored value is a position in "0.2", "0.4", "0.6", "1.6", so 3 stands for "1.6".
            extendProperty.RedProperty.OpenDetectionVoltage = (byte)this.comboBox_OpenDetectionVoltageR.SelectedIndex;
            extendProperty.GreenProperty.OpenDetectionVoltage = (byte)this.comboBox_OpenDetectionVoltageG.SelectedIndex;
            extendProperty.BlueProperty.OpenDetectionVoltage = (byte)this.comboBox_OpenDetectionVoltageB.SelectedIndex;
            extendProperty.RedProperty.LowGrayCompsentionStrength = (byte)numericUpDown_RLowGrayCompsentionStrength.Value;
            extendProperty.GreenProperty.LowGrayCompsentionStrength = (byte)numericUpDown_GLowGrayCompsentionStrength.Value;
            extendProperty.BlueProperty.LowGrayCompsentionStrength = (byte)numericUpDown_BLowGrayCompsentionStrength.Value;
            extendProperty.RedProperty.LowGrayCompsentionMode = (byte)numericUpDown_LowGrayCompsentionModeR.Value;
            extendProperty.GreenProperty.LowGrayCompsentionMode = (byte)numericUpDown_LowGrayCompsentionModeG.Value;
            extendProperty.BlueProperty.LowGrayCompsentionMode = (byte)numericUpDown_LowGrayCompsentionModeB.Value;
            // Only the blue property is set here, and through the field rather than the parameter;
            // checkBox_SetConfig_CheckedChanged sets the flag on all three colors, and
            // UpdateOrdinaryUI reads it back from blue.
            _extendProperty.BlueProperty.OpenProtectEnable = checkBox_SetConfig.Checked;
            // One check box drives all three colors, and UpdateOrdinaryUI shows it from the red
            // value alone.
            extendProperty.RedProperty.ParityScanningEnable = extendProperty.GreenProperty.ParityScanningEnable = extendProperty.BlueProperty.ParityScanningEnable = checkBox_ParityScanningEnableR.Checked;
            extendProperty.RedProperty.CouplingOptimizationSetting = (byte)this.numericUpDown_CouplingOptimizationSettingR.Value;
            extendProperty.GreenProperty.CouplingOptimizationSetting = (byte)this.numericUpDown_CouplingOptimizationSettingG.Value;
            extendProperty.BlueProperty.CouplingOptimizationSetting = (byte)this.numericUpDown_CouplingOptimizationSettingB.Value;
            int r, g, b;
            uC_ChipCurrentGain1.GetCurrentGain(out r, out g, out b);
            extendProperty.RedGain = r;
            extendProperty.GreenGain = g;
            extendProperty.BlueGain = b;
        }

        /// <summary>
        /// 扩展属性更新到普通模式界面
        /// </summary>
        /// <param name="extendProperty"></param>
        private void UpdateOrdinaryUI(ChipC8325RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }

            SetNumericUpDownControlValue(numericUpDown_RLowAshEnhanceUniformity, extendProperty.RedProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(numericUpDown_GLowAshEnhanceUniformity, extendProperty.GreenProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(numericUpDown_BLowAshEnhanceUniformity, extendProperty.BlueProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(comboBox_ChangeLineBlankingLevelR, extendProperty.RedProperty.ChangeLineBlankingLevel);
            SetNumericUpDownControlValue(comboBox_ChangeLineBlankingLevelG, extendProperty.GreenProperty.ChangeLineBlankingLevel);
            SetNumericUpDownControlValue(comboBox_ChangeLineBlankingLevelB, extendProperty.BlueProperty.ChangeLineBlankingLevel);
            SetNumericUpDownControlValue(comboBox_CouplingBlankingLevelR, extendProperty.RedProperty.CouplingBlankingLevel);
            SetNumericUpDownControlValue(comboBox_CouplingBlankingLevelG, extendProperty.GreenProperty.CouplingBlankingLevel);
            SetNumericUpDownControlValue(comboBox_CouplingBlankingLevelB, extendProperty.BlueProperty.CouplingBlankingLevel);
            SetNumericUpDownControlValue(this.numericUpDown_LIER, extendProperty.RedProperty.ColumnBlankingInterval);
            SetNumericUpDownControlValue(this.numericUpDown_LIEG, extendProperty.GreenProperty.ColumnBlankingInterval);
            SetNumericUpDownControlValue(this.numericUpDown_LIEB, extendProperty.BlueProperty.ColumnBlankingInterval);
            // The stored values must be valid positions (0–3 for the gear and voltage boxes),
            // otherwise setting SelectedIndex throws ArgumentOutOfRangeException.
            comboBox_RCurrentGear.SelectedIndex = extendProperty.RedProperty.CurrentGear;
            comboBox_GCurrentGear.SelectedIndex = extendProperty.GreenProperty.CurrentGear;
            comboBox_BCurrentGear.SelectedIndex = extendProperty.BlueProperty.CurrentGear;
            comboBox_RConstantCurrentInflectionPoint.SelectedIndex = MapInflectionPoint(extendProperty.RedProperty.ConstantCurrentInflectionPoint);
            comboBox_GConstantCurrentInflectionPoint.SelectedIndex = MapInflectionPoint(extendProperty.GreenProperty.ConstantCurrentInflectionPoint);
            comboBox_BConstantCurrentInflectionPoint.SelectedIndex = MapInflectionPoint(extendProperty.BlueProperty.ConstantCurrentInflectionPoint);
            this.comboBox_OpenDetectionVoltageR.SelectedIndex = extendProperty.RedProperty.OpenDetectionVoltage;
            this.comboBox_OpenDetectionVoltageG.SelectedIndex = extendProperty.GreenProperty.OpenDetectionVoltage;
            this.comboBox_OpenDetectionVoltageB.SelectedIndex = extendProperty.BlueProperty.OpenDetectionVoltage;
            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompsentionStrength, extendProperty.RedProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompsentionStrength, extendProperty.GreenProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompsentionStrength, extendProperty.BlueProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionModeR, extendProperty.RedProperty.LowGrayCompsentionMode);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionModeG, extendProperty.GreenProperty.LowGrayCompsentionMode);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionModeB, extendProperty.BlueProperty.LowGrayCompsentionMode);
            checkBox_ParityScanningEnableR.Checked = extendProperty.RedProperty.ParityScanningEnable;
            SetNumericUpDownControlValue(this.numericUpDown_CouplingOptimizationSettingR, extendProperty.RedProperty.CouplingOptimizationSetting);
            SetNumericUpDownControlValue(this.numericUpDown_CouplingOptimizationSettingG, extendProperty.GreenProperty.CouplingOptimizationSetting);
            SetNumericUpDownControlValue(this.numericUpDown_CouplingOptimizationSettingB, extendProperty.BlueProperty.CouplingOptimizationSetting);

            // The gain control receives the three gains last, after every per-color field has been
            // filled.
            uC_ChipCurrentGain1.SetCurrentGain(extendProperty.RedGain, extendProperty.GreenGain, extendProperty.BlueGain);
            // Changing Checked raises CheckedChanged, whose handler writes registers to the
            // hardware, so filling the panel at load or after a reset sends data whenever this
            // value differs from the box's current state.
            checkBox_SetConfig.Checked = _extendProperty.BlueProperty.OpenProtectEnable;
        }
        /// <summary>
        /// 初始化色彩增益
        /// </summary>
        private void InitCurrentGain()
        {
            // The step information is set first, so the gain values that follow are shown with it.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }
        /// <summary>
        /// 更新按钮文本
        /// </summary>
        /// <param name="enable"></param>
        private void EnabledControl(bool enable)
        {
            // enable is the mode to switch to. With _isClick set, the panel being left is read
            // into _extendProperty first; otherwise the target panel is just refilled from it.
            if (_scanBdProp == null || _extendProperty == null)
            {
                return;
            }
            _isInitUI = true;
            string strTemp;
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out strTemp))
                {
                    strTemp = "普通模式";
                }
                crystalButton_Advance.Text = strTemp;
                if (_isClick)
                {
                    GetOrdinaryFromUI(_extendProperty);
                    _isClick = false;
                }
                UpdateAdvancedUI(_extendProperty);
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out strTemp))
                {
                    strTemp = "高级模式";
                }
                crystalButton_Advance.Text = strTemp;
                if (_isClick)
                {
                    GetAdvancedFromUI(_extendProperty);
                    _isClick = false;
                }
                UpdateOrdinaryUI(_extendProperty);
            }
            // Storing the new mode is what lets the next click toggle, since
            // crystalBt_expert_Click negates this flag.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }
        private void crystalBt_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            // The flag tells EnabledControl to read the panel being left before switching.
            EnabledControl(!_extendProperty.IsAdvancedMode);
        }

        private void crystalBt_expert_TextChanged(object sender, EventArgs e)
        {
            // This runs for any change of the button text outside EnabledControl. It chooses the
            // label from the visible panel and uses the keys CommonsMode and SeniorSMode, where
            // EnabledControl uses OrdinaryMode and AdvancedMode.
            if (_isInitUI) { return; }
            string strTemp = null;
            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strTemp))
                {
                    strTemp = "普通模式";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strTemp))
                {
                    strTemp = "高级模式";
                }
            }
            crystalButton_Advance.Text = strTemp;
        }

        private void crystalBt_SetDefaultVaule_Click(object sender, EventArgs e)
        {
            // After the reset, GrayDepth and ScanType are restored from the board. Only the
            // visible panel is refilled; the hidden one is filled from the reset values when the
            // mode is next switched.
            _extendProperty.SetChipRegisterDefaultValue();
            _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            if (panel_Expert.Visible)
            {
                _extendProperty.IsAdvancedMode = true;
                UpdateAdvancedUI(_extendProperty);
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                UpdateOrdinaryUI(_extendProperty);
            }
        }

        private void CrystalBt_SendData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }
            // Saving first puts the panel edits into _extendProperty and the board property before
            // any group bytes are built.
            SaveDataParam();
            byte[] groupByte1 = _extendProperty.GetGroupBytes(0);
            byte[] groupByte2 = _extendProperty.GetGroupBytes(1);
            byte[] groupByte3 = _extendProperty.GetGroupBytes(2);
            byte[] groupByte4 = _extendProperty.GetGroupBytes(3);

            // Nothing is sent when the first group is null; the other three groups are not
            // checked.
            if (groupByte1 != null)
            {
                // The groups land at offsets 0, 8, 16 and 24, and the rest of the 256 bytes stays
                // zero. A group longer than 8 bytes would be partly overwritten by the next copy.
                byte[] groupByteAll = new byte[256];
                Array.Copy(groupByte1, 0, groupByteAll, 0, groupByte1.Length);
                Array.Copy(groupByte2, 0, groupByteAll, 8, groupByte2.Length);
                Array.Copy(groupByte3, 0, groupByteAll, 16, groupByte3.Length);
                Array.Copy(groupByte4, 0, groupByteAll, 24, groupByte4.Length);

                // Five writes go out in this order. Only the last has a tag that shows a success
                // box; the empty tags make the callback return quietly on success, but any failure
                // shows its own error box.
                SendRegDataToHW(0x1B000000, groupByteAll, "");
                SendRegDataToHW(0x200008D, groupByte1, "");
                SendRegDataToHW(0x20000EA, groupByte2, "");
                SendRegDataToHW(0x2000071, groupByte3, "");
                SendRegDataToHW(0x20000F5, groupByte4, "SendRegistorDataToHW");
            }

        }


        private void SendRegDataToHW(UInt32 dataAddr, byte[] data, string strTag)
        {
            // The 32-bit address is split into two 16-bit halves; for example, 0x200008D gives
            // wHigh 0x0200 and wLow 0x008D.
            UInt16 wHigh = (UInt16)(dataAddr >> 16);
            UInt16 wLow = (UInt16)dataAddr;
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName,
                    254, 255,
                    1, 255,
                        0xFFFF, wHigh, wLow, 0,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false,
                   data, data.Length, null, CompleteRequestSendExtendData);
            // The outcome is reported through CompleteRequestSendExtendData, which receives the
            // request with its tag.
            ServerProxy.SendRequestWriteData(request);
        }

        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Off the UI thread, the handler calls itself again through Invoke with the same
            // arguments, so the message boxes are always shown on the UI thread; Invoke blocks the
            // calling thread until that is done.
            if (!this.InvokeRequired)
            {
                string strResult = "";
                // A write counts as successful only if the ack code is 0 and both the
                // communication and package results are Ok.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Ok && e.Request.PackResult == PackageResults.ok)
                {
                    // If the tag matches and the lookup succeeds, strResult already holds the
                    // translated text. The condition is then false, and the later branches fall
                    // through to show that text; a failed lookup sets the fallback instead.
                    if (e.Request.Tag == "SendRegistorDataToHW" && !CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strResult))
                    {
                        strResult = "发送成功！";
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn" && !CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strResult))
                    {
                        strResult = "去除成功！";
                    }
                    else if (e.Request.Tag == "")
                    {
                        return;
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strResult, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else
                {
                    // Failures are reported for every tag, empty ones included.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strResult))
                    {
                        strResult = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strResult, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler myDelegate = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(myDelegate, new object[] { sender, e });
            }
        }
        /// <summary>
        /// 去除坏点:如果不去打开：04，去除打开5
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            // The removal button is usable only while the box is checked, and all three colors get
            // the same flag.
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            _extendProperty.RedProperty.OpenProtectEnable = _extendProperty.GreenProperty.OpenProtectEnable = _extendProperty.BlueProperty.OpenProtectEnable = checkBox_SetConfig.Checked;
            // Checked writes the single byte 0x5 to 0x20001A9, unchecked writes 0x04; group 1,
            // which may carry the new flag, is then sent to two addresses. All tags are empty, so
            // only failures show a box.
            if (checkBox_SetConfig.Checked)
            {
                SendRegDataToHW(0x20001A9, new byte[] { 0x5 }, "");
            }
            else
            {
                SendRegDataToHW(0x20001A9, new byte[] { 0x04 }, "");
            }
            SendRegDataToHW(0x20000EA, _extendProperty.GetGroupBytes(1), "");
            SendRegDataToHW(0x1B000008, _extendProperty.GetGroupBytes(1), "");
        }

        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // Three 8-byte blocks go to addresses 8 apart, 0x300, 0x308 and 0x310 above
            // 0x1B000000. The 50 ms sleep blocks the UI thread before the single byte 0x2 is
            // written with the tag that shows a success box.
            SendRegDataToHW(0x1B000300, GetSecondGroupBytes1(), "");
            SendRegDataToHW(0x1B000308, GetSecondGroupBytes2(), "");
            SendRegDataToHW(0x1B000310, GetSecondGroupBytes3(), "");
            Thread.Sleep(50);
            SendRegDataToHW(0x100009E, new byte[] { 0x2 }, "SendRegistorDataToHW");
        }
        /// <summary>
        /// 设置走线参数服务
        /// </summary>
        /// <returns></returns>
        public byte[] GetSecondGroupBytes1()
        {
            // SetRegValue changes register 1 of the red, green and blue properties in
            // _extendProperty itself, so later saves and sends carry these values too. The red,
            // green, blue and VRed registers are then packed low byte first; for example, 0x1234
            // becomes 0x34, 0x12. VRed is not changed here.
            _extendProperty.RedProperty.SetRegValue(1, 4, 3, 1);
            _extendProperty.GreenProperty.SetRegValue(1, 4, 3, 1);
            _extendProperty.BlueProperty.SetRegValue(1, 4, 3, 1);

            byte[] groupBytes = new byte[] {
                (byte)_extendProperty.RedProperty.RegisterArray[1],
                (byte)(_extendProperty.RedProperty.RegisterArray[1] >> 8),
                  (byte)_extendProperty.GreenProperty.RegisterArray[1],
                (byte)( _extendProperty.GreenProperty.RegisterArray[1] >> 8),
                  (byte)_extendProperty.BlueProperty.RegisterArray[1],
                (byte)(_extendProperty.BlueProperty.RegisterArray[1] >> 8),
                  (byte)_extendProperty.VRedProperty.RegisterArray[1],
                (byte)(_extendProperty.VRedProperty.RegisterArray[1] >> 8)  };
            return groupBytes;
        }
        /// <summary>
        /// 设置走线区域1
        /// </summary>
        /// <returns></returns>
        public byte[] GetSecondGroupBytes2()
        {
            // Same packing as GetSecondGroupBytes1, after SetRegValue is called on the same
            // register with a last argument of 2 instead of 1.
            _extendProperty.RedProperty.SetRegValue(1, 4, 3, 2);
            _extendProperty.GreenProperty.SetRegValue(1, 4, 3, 2);
            _extendProperty.BlueProperty.SetRegValue(1, 4, 3, 2);

            byte[] groupBytes = new byte[] {
                (byte)_extendProperty.RedProperty.RegisterArray[1],
                (byte)(_extendProperty.RedProperty.RegisterArray[1] >> 8),
                  (byte)_extendProperty.GreenProperty.RegisterArray[1],
                (byte)( _extendProperty.GreenProperty.RegisterArray[1] >> 8),
                  (byte)_extendProperty.BlueProperty.RegisterArray[1],
                (byte)(_extendProperty.BlueProperty.RegisterArray[1] >> 8),
                  (byte)_extendProperty.VRedProperty.RegisterArray[1],
                (byte)(_extendProperty.VRedProperty.RegisterArray[1] >> 8)  };
            return groupBytes;
        }

        /// <summary>
        /// 设置走线区域2
        /// </summary>
        /// <returns></returns>
        public byte[] GetSecondGroupBytes3()
        {
            // No register is changed here, so the bytes reflect register 1 as the earlier calls
            // left it. The low blue byte is ORed with 24 (0x18, bits 3 and 4) only in the returned
            // array, not in the property.
            byte[] groupBytes = new byte[] {
                (byte)_extendProperty.RedProperty.RegisterArray[1],
                (byte)(_extendProperty.RedProperty.RegisterArray[1] >> 8),
                  (byte)_extendProperty.GreenProperty.RegisterArray[1],
                (byte)( _extendProperty.GreenProperty.RegisterArray[1] >> 8),
                  (byte)(_extendProperty.BlueProperty.RegisterArray[1]|24),
                (byte)(_extendProperty.BlueProperty.RegisterArray[1] >> 8),
                  (byte)_extendProperty.VRedProperty.RegisterArray[1],
                (byte)(_extendProperty.VRedProperty.RegisterArray[1] >> 8)  };
            return groupBytes;
        }

        private void numericUpDown_NullValueJudgment_leave(object sender, EventArgs e)
        {
            // Every control wired to this handler in the designer is a NumericUpDown, so the cast
            // holds. On leaving, the control's current Value is converted to int and written back
            // through SetNumericUpDownControlValue.
            SetNumericUpDownControlValue((NumericUpDown)sender, (int)(sender as NumericUpDown).Value);
        }
    }
}
