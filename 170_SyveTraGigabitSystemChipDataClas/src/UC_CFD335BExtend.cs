/*
 * Edits the CFD335B chip settings of one scan board in a WinForms user control. The control shows
 * either an ordinary panel of per-colour R/G/B controls or an advanced panel of six raw
 * register-group editors. Setting ScanBdProp clones the board's chip property into
 * _extendProperty, and every edit, mode switch and default reset works on that clone; only
 * SaveDataParam copies it back into the board's property. Switching modes first reads the panel
 * being left into the clone and then redraws the other panel from it, so values carry across.
 * Sending turns the clone into bytes and writes them to the hardware, and CompleteRequestDealing
 * handles each reply by its tag, which lets the bad-point removal reset lead into a gain resend.
 * ScanBdProp must be set before the control loads, because the load handler reads the clone
 * straight away.
 */
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD335B芯片扩展属性.
    /// </summary>
    public partial class UC_CFD335BExtend : UC_ChipExtendBase, IChipGroupMember
    {
        #region 私有类变量

        /// <summary>
        /// The extend property
        /// </summary>
        private ChipCFD335BRGBVExtendProperty _extendProperty;

        /// <summary>
        /// The is click
        /// </summary>
        private bool _isClick;

        /// <summary>
        /// The is initialize UI
        /// </summary>
        private bool _isInitUI;

        /// <summary>
        /// True while code sets the open-detection checkbox
        /// </summary>
        private bool _isSettingConfigCheck;

        /// <summary>
        /// The gclk to DCLK number
        /// </summary>
        private byte _gclkToDclkNum;

        /// <summary>
        /// The scan bd property
        /// </summary>
        private ScanBoardProperty _scanBdProp;

        /// <summary>
        /// 寄存器组界面行
        /// </summary>
        private readonly List<UC_ChipExtendReg> RegUIRow;

        #endregion

        #region 构造函数

        /// <summary>
        /// Initializes a new instance of the <see cref="UC_CFD335BExtend"/> class.
        /// </summary>
        public UC_CFD335BExtend()
        {
            // InitializeComponent must run first: it creates the six register editors that the
            // list below captures, and a list built before it would hold only nulls.
            InitializeComponent();

            ChipType = ChipType.HC335B;
            // This list fixes the order of groups 1 to 6, which UpdateAdvancedUI uses to map index
            // i to bytes i*8 onward. The designer adds the editors to the panel in a different
            // order, so index this list, not the panel's Controls collection.
            RegUIRow = new List<UC_ChipExtendReg>
                           {
                               ChipExtReg1,
                               ChipExtReg2,
                               ChipExtReg3,
                               ChipExtReg4,
                               ChipExtReg5,
                               ChipExtReg6
                           };
        }

        #endregion

        #region 公共属性

        /// <summary>
        /// Gets or sets扫描角相關信息.
        /// </summary>
        /// <value>The scan bd property.</value>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                return _scanBdProp;
            }

            set
            {
                // The setter keeps the board object but edits a clone of its chip property, so UI
                // changes stay local until SaveDataParam calls CopyTo. ChipPropey must be a
                // ChipCFD335BRGBVExtendProperty: any other type makes the as-cast yield null and
                // the Clone call throw NullReferenceException.
                _scanBdProp = value;
                _extendProperty =
                    (ChipCFD335BRGBVExtendProperty)
                    (_scanBdProp.ChipPropey as ChipCFD335BRGBVExtendProperty).Clone();
                // Scan type and sub-field count are taken from the board, not from the stored chip
                // property, so the clone matches the module's current layout.
                _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
                _extendProperty.SubField = (byte)_scanBdProp.SubFields;
                // GclkToDclkNum is cached here and written back by SaveDataParam, so the saved
                // value is always the one the board had when it was assigned.
                _gclkToDclkNum = _extendProperty.GclkToDclkNum;
            }
        }

        #endregion

        #region 实现Ichipgroupmember接口

        /// <summary>
        /// Gets the 芯片类型.
        /// Note: 需要实现的接口类.
        /// </summary>
        /// <value>The type of the chip.</value>
        ChipType IChipGroupMember.ChipType
        {
            get
            {
                return ChipType;
            }
        }

        /// <summary>
        /// Gets the chip member index.
        /// </summary>
        /// <value>The chip member index.</value>
        [System.Xml.Serialization.XmlIgnore]
        public int ChipMemberIndex
        {
            get
            {
                // The group member index is the module's DriverTypePro value; reading it before
                // ScanBdProp is set throws NullReferenceException.
                return ScanBdProp.StandardLedModuleProp.DriverTypePro;
            }
        }

        /// <summary>
        /// Gets the current decode.
        /// </summary>
        /// <value>The current decode.</value>
        /// <exception cref="System.NotSupportedException">此芯片不支持.</exception>
        [System.Xml.Serialization.XmlIgnore]
        Common.DecodeType IChipGroupMember.CurrentDecode
        {
            // This chip reports no decode type, so any caller reading CurrentDecode through the
            // interface gets NotSupportedException.
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Injects the type of the chip.
        /// </summary>
        /// <param name="chipType">Type of the chip.</param>
        /// <exception cref="System.NotSupportedException">此芯片不支持.</exception>
        public void InjectChipType(Common.ChipType chipType)
        {
            // The chip type is fixed to HC335B in the constructor, so injecting another type is
            // refused.
            throw new NotSupportedException();
        }
        #endregion
        #region 公共方法

        /// <summary>
        /// Saves the data parameter.
        /// </summary>
        public override void SaveDataParam()
        {
            // The mode flag picks which panel is read: only the controls of the current mode reach
            // the clone, and the other panel's contents are ignored.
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
            // After the UI is read, board-derived fields are reapplied and replace whatever the UI
            // step left in them: sub-field and scan type from the module, the two PLL values from
            // the board's stored chip property, and the cached GclkToDclkNum.
            _extendProperty.SubField = (byte)ScanBdProp.SubFields;
            _extendProperty.ScanType = (byte)ScanBdProp.StandardLedModuleProp.ScanType;
            
            _extendProperty.PLLFreqDivision = (ScanBdProp.ChipPropey as ChipCFD335BRGBVExtendProperty).PLLFreqDivision;
            _extendProperty.PLLFreqDoubling = (ScanBdProp.ChipPropey as ChipCFD335BRGBVExtendProperty).PLLFreqDoubling;
            _extendProperty.GclkToDclkNum = _gclkToDclkNum;
            // CopyTo writes the finished clone into the board's own chip property; this is the
            // only place the control changes the board's data.
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipCFD335BRGBVExtendProperty);
        }

        #endregion

        #region 私有方法
        /// <summary>
        /// CFD335B窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_CFD555AExtend_Load(object sender, EventArgs e)
        {
            // Order matters on load: texts come first, then the combo item lists, because
            // UpdateOrdinaryUI sets SelectedIndex values that need those items to exist. Both
            // panels are filled from the clone before EnabledControl shows one of them.
            UpdateLanguage();
            Translate();
            uC_ChipCurrentGain1.SetGainSynchronousStatus(false);
            InitialComboxItems();
            UpdateAdvancedUI(_extendProperty);
            UpdateOrdinaryUI(_extendProperty);
            InitCurrentGain();
            // EnabledControl runs with _isClick false here, so it only picks the panel and the
            // button text and reads nothing back from the UI.
            EnabledControl(_extendProperty.IsAdvancedMode);

            ChipCFD335BCore.GetChipGroupStrategy((ushort)ChipType.HC335B);
            // Both panels share one position so that toggling visibility swaps them in place. The
            // width drops from the designer's 1400 to 712, which leaves room for one
            // 674-pixel-wide panel.
            panel_Expert.Location = panel_Normal.Location;
            Size = new System.Drawing.Size(712, Size.Height);
        }

        /// <summary>
        /// Translates this instance.
        /// </summary>
        private void Translate()
        {
            // Each register editor first gets the current language files.
            ChipExtReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg2.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg3.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg4.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg5.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg6.UpdateLanguage(LanguageFileName, ProxyLangName);

            // Captions from StrRegList replace the designer's fixed group names, with indexes 0 to
            // 5 going to groups 1 to 6, so the list needs at least six entries or the indexing
            // throws.
            ChipExtReg1.RegName = StrRegList[0];
            ChipExtReg2.RegName = StrRegList[1];
            ChipExtReg3.RegName = StrRegList[2];
            ChipExtReg4.RegName = StrRegList[3];
            ChipExtReg5.RegName = StrRegList[4];
            ChipExtReg6.RegName = StrRegList[5];
        }

        /// <summary>
        /// Init constantcurren inflection point
        /// </summary>
        /// <returns>list</returns>
        private List<ComboBoxDataSet> InitConstantCurrentInflectionPoint()
        {
            // List position and coded value differ for the middle two entries: position 1 carries
            // value 2 and position 2 carries value 1. This is the swap MapInflectionPoint applies,
            // because the code stores SelectedIndex through that map rather than the item values.
            // A new list is built on each call, so the three combo boxes bind to separate lists
            // and keep separate selections.
            return new List<ComboBoxDataSet>
                       {
                           new ComboBoxDataSet("0.5V", 0),
                           new ComboBoxDataSet("0.4V", 2),
                           new ComboBoxDataSet("0.3V", 1),
                           new ComboBoxDataSet("0.2V", 3)
                       };
        }

        /// <summary>
        /// 列表位置与恒流拐点编码互换（两方向相同）
        /// </summary>
        private static int MapInflectionPoint(int value)
        {
            // Swaps 1 and 2 and leaves every other value unchanged, so it is its own inverse and
            // works in both directions. Example: stored code 2 maps to index 1 (the 0.4V entry),
            // and selecting index 1 maps back to 2; codes 0 and 3 stay at indexes 0 and 3.
            return value == 1 ? 2 : value == 2 ? 1 : value;
        }

        /// <summary>
        /// Initials the combox items.
        /// </summary>
        private void InitialComboxItems()
        {
            // Each list is cleared before filling, so repeated calls do not duplicate items. The
            // current-gear boxes get "1" to "4" and store SelectedIndex 0 to 3, so a stored gear
            // of 0 shows as "1".
            comboBox_RCurrentGear.Items.Clear();
            comboBox_GCurrentGear.Items.Clear();
            comboBox_BCurrentGear.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                byte tempValue = (byte)(i + 1);
                comboBox_RCurrentGear.Items.Add(tempValue.ToString());
                comboBox_GCurrentGear.Items.Add(tempValue.ToString());
                comboBox_BCurrentGear.Items.Add(tempValue.ToString());
            }
            // Each combo gets its own fresh list, and DisplayMember then shows each item's Name.
            comboBox_RConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_GConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_BConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();

            comboBox_BConstantCurrentInflectionPoint.DisplayMember =
                comboBox_GConstantCurrentInflectionPoint.DisplayMember =
                comboBox_RConstantCurrentInflectionPoint.DisplayMember = "Name";

            // The designer's "0"/"1" items in these boxes are replaced with "1" to "4", and the
            // code stores SelectedIndex, so a stored 0 displays as "1" and a stored 3 as "4".
            comboBox_CouplingOptimizationTimeR.Items.Clear();
            comboBox_CouplingOptimizationTimeG.Items.Clear();
            comboBox_CouplingOptimizationTimeB.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                comboBox_CouplingOptimizationTimeR.Items.Add((i + 1).ToString()); //add  1,2,3,4
                comboBox_CouplingOptimizationTimeG.Items.Add((i + 1).ToString());
                comboBox_CouplingOptimizationTimeB.Items.Add((i + 1).ToString());
            }
            comboBox_LowGrayCompsentionTimeR.Items.Clear();
            comboBox_LowGrayCompsentionTimeG.Items.Clear();
            comboBox_LowGrayCompsentionTimeB.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                comboBox_LowGrayCompsentionTimeR.Items.Add((i + 1).ToString());  //add  1,2,3,4
                comboBox_LowGrayCompsentionTimeG.Items.Add((i + 1).ToString());
                comboBox_LowGrayCompsentionTimeB.Items.Add((i + 1).ToString());
            }
            // Open setting gets the same 1 to 4 list. The open-detection-voltage boxes are not
            // touched and keep their four designer items, so their stored value is also an index
            // from 0 to 3.
            comboBox_OpenSettingR.Items.Clear();
            comboBox_OpenSettingG.Items.Clear();
            comboBox_OpenSettingB.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                comboBox_OpenSettingR.Items.Add((i + 1).ToString());  //add  1,2,3,4
                comboBox_OpenSettingG.Items.Add((i + 1).ToString());
                comboBox_OpenSettingB.Items.Add((i + 1).ToString());
            }
        }

        /// <summary>
        /// Gets from UI.
        /// </summary>
        /// <param name="extendProperty">The extend property.</param>
        private void GetAdvancedFromUI(ChipCFD335BRGBVExtendProperty extendProperty)
        {
            // A null clone or any null colour property makes the method do nothing and leaves the
            // clone as it was.
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null ||
                extendProperty.BlueProperty == null)
            {
                return;
            }

            // The current serialized bytes are the base, so any byte the six editors do not supply
            // keeps its present value when the array is parsed back.
            byte[] specGroupBytes = extendProperty.GetSpecialGroupBytes();
            byte[][] tempGroupBytes ={
                                             ChipExtReg1.GetRegValue(),
                                             ChipExtReg2.GetRegValue(),
                                             ChipExtReg3.GetRegValue(),
                                             ChipExtReg4.GetRegValue(),
                                             ChipExtReg5.GetRegValue(),
                                             ChipExtReg6.GetRegValue()
                                         };
            for (int i = 0; i < tempGroupBytes.Length; i++)
            {
                // Group i is copied to offset i*8, an eight-byte stride; for example, group 3 (i =
                // 2) lands at byte 16 onward. Array.CopyTo throws ArgumentException if an editor
                // returns more bytes than fit before the end of specGroupBytes.
                tempGroupBytes[i].CopyTo(specGroupBytes, i * 8);
            }

            // Parsing the merged array updates the clone's typed fields, which is how advanced
            // edits reach the ordinary panel and SaveDataParam.
            extendProperty.FromSpecialGroupBytes(specGroupBytes);
        }

        /// <summary>
        ///   Updates the UI.
        /// </summary>
        /// <param name="extendProperty">The extend property.</param>
        private void UpdateAdvancedUI(ChipCFD335BRGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null ||
                extendProperty.BlueProperty == null)
            {
                return;
            }

            // Board-derived fields are refreshed before the bytes are built, so the editors show
            // values that match the current module and PLL settings.
            extendProperty.SubField = (byte)ScanBdProp.SubFields;
            extendProperty.ScanType = (byte)ScanBdProp.StandardLedModuleProp.ScanType;
            
            extendProperty.PLLFreqDivision = (ScanBdProp.ChipPropey as ChipCFD335BRGBVExtendProperty).PLLFreqDivision;
            extendProperty.PLLFreqDoubling = (ScanBdProp.ChipPropey as ChipCFD335BRGBVExtendProperty).PLLFreqDoubling;
            byte[] specGroupBytes = extendProperty.GetSpecialGroupBytes();

            // Each editor shows the first six bytes of its eight-byte group: editor i gets bytes
            // i*8 to i*8+5, for example bytes 8 to 13 for the second group. If the byte array is
            // shorter, Take hands the later editors fewer bytes or none.
            for (int i = 0; i < 6; i++)
            {
                RegUIRow[i].UpdataRegValue(
                    specGroupBytes.Skip(i * 8).Take(6).ToArray());
            }
        }


        /// <summary>
        /// Gets from UI.
        /// </summary>
        /// <param name="extendProperty">The extend property.</param>
        private void GetOrdinaryFromUI(ChipCFD335BRGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null ||
                extendProperty.BlueProperty == null)
            {
                return;
            }

            // Numeric boxes are cast from decimal to byte. The designer ranges keep the values
            // small: 0-3 for uniformity, 0-15 for blanking levels, 1-4 for interval and colour
            // cast, and 0-31 for strengths.
            extendProperty.RedProperty.LowAshEnhanceUniformity = (byte)numericUpDown_RLowAshEnhanceUniformity.Value;
            extendProperty.GreenProperty.LowAshEnhanceUniformity = (byte)numericUpDown_GLowAshEnhanceUniformity.Value;
            extendProperty.BlueProperty.LowAshEnhanceUniformity = (byte)numericUpDown_BLowAshEnhanceUniformity.Value;
            extendProperty.RedProperty.ChangeLineBlankingLevel = (byte)comboBox_ChangeLineBlankingLevelR.Value;
            extendProperty.GreenProperty.ChangeLineBlankingLevel = (byte)comboBox_ChangeLineBlankingLevelG.Value;
            extendProperty.BlueProperty.ChangeLineBlankingLevel = (byte)comboBox_ChangeLineBlankingLevelB.Value;
            extendProperty.RedProperty.CouplingBlankingLevel = (byte)comboBox_CouplingBlankingLevelR.Value;
            extendProperty.GreenProperty.CouplingBlankingLevel = (byte)comboBox_CouplingBlankingLevelG.Value;
            extendProperty.BlueProperty.CouplingBlankingLevel = (byte)comboBox_CouplingBlankingLevelB.Value;
            extendProperty.RedProperty.ColumnBlankingInterval = (byte)numericUpDown_LIER.Value;
            extendProperty.GreenProperty.ColumnBlankingInterval = (byte)numericUpDown_LIEG.Value;
            extendProperty.BlueProperty.ColumnBlankingInterval = (byte)numericUpDown_LIEB.Value;

            // The open-protect boxes are hidden but still read and written, so their values pass
            // unchanged through the ordinary panel.
            extendProperty.RedProperty.OpenProtectEnable = checkBox_ROpenProtectEnable.Checked;
            extendProperty.GreenProperty.OpenProtectEnable = checkBox_GOpenProtectEnable.Checked;
            extendProperty.BlueProperty.OpenProtectEnable = checkBox_BOpenProtectEnable.Checked;

            // Combo values are stored as SelectedIndex; with no selection the index is -1, which
            // the byte cast turns into 255 in the default unchecked context.
            extendProperty.RedProperty.CurrentGear = ((byte)comboBox_RCurrentGear.SelectedIndex);
            extendProperty.GreenProperty.CurrentGear = ((byte)comboBox_GCurrentGear.SelectedIndex);
            extendProperty.BlueProperty.CurrentGear = ((byte)comboBox_BCurrentGear.SelectedIndex);

            // The inflection point goes through MapInflectionPoint because list positions 1 and 2
            // hold codes 2 and 1; for example, selecting the second entry stores 2.
            extendProperty.RedProperty.ConstantCurrentInflectionPoint =
                ((byte)MapInflectionPoint(comboBox_RConstantCurrentInflectionPoint.SelectedIndex));
            extendProperty.GreenProperty.ConstantCurrentInflectionPoint =
                ((byte)MapInflectionPoint(comboBox_GConstantCurrentInflectionPoint.SelectedIndex));
            extendProperty.BlueProperty.ConstantCurrentInflectionPoint =
                ((byte)MapInflectionPoint(comboBox_BConstantCurrentInflectionPoint.SelectedIndex));

            extendProperty.RedProperty.OpenDetectionVoltage = ((byte)comboBox_OpenDetectionVoltageR.SelectedIndex);
            extendProperty.GreenProperty.OpenDetectionVoltage = ((byte)comboBox_OpenDetectionVoltageG.SelectedIndex);
            extendProperty.BlueProperty.OpenDetectionVoltage = ((byte)comboBox_OpenDetectionVoltageB.SelectedIndex);

            extendProperty.RedProperty.CoupOptimizationStrength = (byte)numericUpDown_CoupOptimizationStrengthR.Value;
            extendProperty.GreenProperty.CoupOptimizationStrength = (byte)numericUpDown_CoupOptimizationStrengthG.Value;
            extendProperty.BlueProperty.CoupOptimizationStrength = (byte)numericUpDown_CoupOptimizationStrengthB.Value;

            extendProperty.RedProperty.LowGrayCompsentionTime = ((byte)comboBox_LowGrayCompsentionTimeR.SelectedIndex);
            extendProperty.GreenProperty.LowGrayCompsentionTime = ((byte)comboBox_LowGrayCompsentionTimeG.SelectedIndex);
            extendProperty.BlueProperty.LowGrayCompsentionTime = ((byte)comboBox_LowGrayCompsentionTimeB.SelectedIndex);

            extendProperty.RedProperty.LowGrayCompsentionStrength = (byte)numericUpDown_LowGrayCompsentionStrengthR.Value;
            extendProperty.GreenProperty.LowGrayCompsentionStrength = (byte)numericUpDown_LowGrayCompsentionStrengthG.Value;
            extendProperty.BlueProperty.LowGrayCompsentionStrength = (byte)numericUpDown_LowGrayCompsentionStrengthB.Value;

            extendProperty.RedProperty.DynamicEnergySavingEn1 = checkBox_RDynamicEnergySavingEn.Checked;
            extendProperty.GreenProperty.DynamicEnergySavingEn1 = checkBox_GDynamicEnergySavingEn.Checked;
            extendProperty.BlueProperty.DynamicEnergySavingEn1 = checkBox_BDynamicEnergySavingEn.Checked;

            extendProperty.RedProperty.ParityScanningEnable = checkBox_ParityScanningEnableR.Checked;
            extendProperty.GreenProperty.ParityScanningEnable = checkBox_ParityScanningEnableG.Checked;
            extendProperty.BlueProperty.ParityScanningEnable = checkBox_ParityScanningEnableB.Checked;

            extendProperty.RedProperty.CouplingOptimizationTime = ((byte)comboBox_CouplingOptimizationTimeR.SelectedIndex);
            extendProperty.GreenProperty.CouplingOptimizationTime =
                ((byte)comboBox_CouplingOptimizationTimeG.SelectedIndex);
            extendProperty.BlueProperty.CouplingOptimizationTime = ((byte)comboBox_CouplingOptimizationTimeB.SelectedIndex);

            extendProperty.RedProperty.OpenSetting = ((byte)comboBox_OpenSettingR.SelectedIndex);
            extendProperty.GreenProperty.OpenSetting = ((byte)comboBox_OpenSettingG.SelectedIndex);
            extendProperty.BlueProperty.OpenSetting = ((byte)comboBox_OpenSettingB.SelectedIndex);

            extendProperty.RedProperty.LowAshColorCastCompensation = (byte)numericUpDown_LowAshColorCastCompensationR.Value;
            extendProperty.GreenProperty.LowAshColorCastCompensation = (byte)numericUpDown_LowAshColorCastCompensationG.Value;
            extendProperty.BlueProperty.LowAshColorCastCompensation = (byte)numericUpDown_LowAshColorCastCompensationB.Value;

            extendProperty.RedProperty.CouplingBlankingLevelEn = checkBox_CouplingBlankingLevelEnR.Checked;
            extendProperty.GreenProperty.CouplingBlankingLevelEn = checkBox_CouplingBlankingLevelEnG.Checked;
            extendProperty.BlueProperty.CouplingBlankingLevelEn = checkBox_CouplingBlankingLevelEnB.Checked;
            extendProperty.RedProperty.ChangeLineBlankingLevelEn = checkBox_ChangeLineBlankingLevelEnR.Checked;
            extendProperty.GreenProperty.ChangeLineBlankingLevelEn = checkBox_ChangeLineBlankingLevelEnG.Checked;
            extendProperty.BlueProperty.ChangeLineBlankingLevelEn = checkBox_ChangeLineBlankingLevelEnB.Checked;

            _extendProperty.OpenCircuitDetectionSuspends = checkBox_SetConfig.Checked;

            int r, g, b;
            // Gains come from the gain control and are stored on the extend property itself, not
            // on the three colour properties.
            uC_ChipCurrentGain1.GetCurrentGain(out r, out g, out b);
            extendProperty.RedGain = r;
            extendProperty.GreenGain = g;
            extendProperty.BlueGain = b;
        }

        /// <summary>
        /// Updates the UI.
        /// </summary>
        /// <param name="extendProperty">The extend property.</param>
        private void UpdateOrdinaryUI(ChipCFD335BRGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null ||
                extendProperty.BlueProperty == null)
            {
                return;
            }

            // Every field written by GetOrdinaryFromUI is read back here into the same control, so
            // a save followed by a reload shows the same values; a new field has to be added to
            // both methods.
            SetNumericUpDownControlValue(numericUpDown_RLowAshEnhanceUniformity,
                                         extendProperty.RedProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(numericUpDown_GLowAshEnhanceUniformity,
                                         extendProperty.GreenProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(numericUpDown_BLowAshEnhanceUniformity,
                                         extendProperty.BlueProperty.LowAshEnhanceUniformity);

            SetNumericUpDownControlValue(comboBox_ChangeLineBlankingLevelR,
                                         extendProperty.RedProperty.ChangeLineBlankingLevel);
            SetNumericUpDownControlValue(comboBox_ChangeLineBlankingLevelG,
                                         extendProperty.GreenProperty.ChangeLineBlankingLevel);
            SetNumericUpDownControlValue(comboBox_ChangeLineBlankingLevelB,
                                         extendProperty.BlueProperty.ChangeLineBlankingLevel);

            SetNumericUpDownControlValue(comboBox_CouplingBlankingLevelR,
                                         extendProperty.RedProperty.CouplingBlankingLevel);
            SetNumericUpDownControlValue(comboBox_CouplingBlankingLevelG,
                                         extendProperty.GreenProperty.CouplingBlankingLevel);
            SetNumericUpDownControlValue(comboBox_CouplingBlankingLevelB,
                                         extendProperty.BlueProperty.CouplingBlankingLevel);

            SetNumericUpDownControlValue(numericUpDown_LIER, extendProperty.RedProperty.ColumnBlankingInterval);
            SetNumericUpDownControlValue(numericUpDown_LIEG, extendProperty.GreenProperty.ColumnBlankingInterval);
            SetNumericUpDownControlValue(numericUpDown_LIEB, extendProperty.BlueProperty.ColumnBlankingInterval);

            checkBox_ROpenProtectEnable.Checked = extendProperty.RedProperty.OpenProtectEnable;
            checkBox_GOpenProtectEnable.Checked = extendProperty.GreenProperty.OpenProtectEnable;
            checkBox_BOpenProtectEnable.Checked = extendProperty.BlueProperty.OpenProtectEnable;

            // These SelectedIndex assignments need the items from InitialComboxItems. A stored
            // value beyond the list, such as 4 in a four-item box, makes the setter throw
            // ArgumentOutOfRangeException.
            comboBox_RCurrentGear.SelectedIndex = extendProperty.RedProperty.CurrentGear;
            comboBox_GCurrentGear.SelectedIndex = extendProperty.GreenProperty.CurrentGear;
            comboBox_BCurrentGear.SelectedIndex = extendProperty.BlueProperty.CurrentGear;

            // MapInflectionPoint turns the stored code back into a list position; for example,
            // code 1 selects index 2, the 0.3V entry.
            comboBox_RConstantCurrentInflectionPoint.SelectedIndex =
                MapInflectionPoint(extendProperty.RedProperty.ConstantCurrentInflectionPoint);
            comboBox_GConstantCurrentInflectionPoint.SelectedIndex =
                MapInflectionPoint(extendProperty.GreenProperty.ConstantCurrentInflectionPoint);
            comboBox_BConstantCurrentInflectionPoint.SelectedIndex =
                MapInflectionPoint(extendProperty.BlueProperty.ConstantCurrentInflectionPoint);

            comboBox_OpenDetectionVoltageR.SelectedIndex = extendProperty.RedProperty.OpenDetectionVoltage;
            comboBox_OpenDetectionVoltageG.SelectedIndex = extendProperty.GreenProperty.OpenDetectionVoltage;
            comboBox_OpenDetectionVoltageB.SelectedIndex = extendProperty.BlueProperty.OpenDetectionVoltage;

            SetNumericUpDownControlValue(numericUpDown_CoupOptimizationStrengthR,
                                         extendProperty.RedProperty.CoupOptimizationStrength);
            SetNumericUpDownControlValue(numericUpDown_CoupOptimizationStrengthG,
                                         extendProperty.GreenProperty.CoupOptimizationStrength);
            SetNumericUpDownControlValue(numericUpDown_CoupOptimizationStrengthB,
                                         extendProperty.BlueProperty.CoupOptimizationStrength);

            comboBox_LowGrayCompsentionTimeR.SelectedIndex = extendProperty.RedProperty.LowGrayCompsentionTime;
            comboBox_LowGrayCompsentionTimeG.SelectedIndex = extendProperty.GreenProperty.LowGrayCompsentionTime;
            comboBox_LowGrayCompsentionTimeB.SelectedIndex = extendProperty.BlueProperty.LowGrayCompsentionTime;

            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionStrengthR,
                                         extendProperty.RedProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionStrengthG,
                                         extendProperty.GreenProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionStrengthB,
                                         extendProperty.BlueProperty.LowGrayCompsentionStrength);

            checkBox_RDynamicEnergySavingEn.Checked = extendProperty.RedProperty.DynamicEnergySavingEn1;
            checkBox_GDynamicEnergySavingEn.Checked = extendProperty.GreenProperty.DynamicEnergySavingEn1;
            checkBox_BDynamicEnergySavingEn.Checked = extendProperty.BlueProperty.DynamicEnergySavingEn1;

            checkBox_ParityScanningEnableR.Checked = extendProperty.RedProperty.ParityScanningEnable;
            checkBox_ParityScanningEnableG.Checked = extendProperty.GreenProperty.ParityScanningEnable;
            checkBox_ParityScanningEnableB.Checked = extendProperty.BlueProperty.ParityScanningEnable;

            comboBox_CouplingOptimizationTimeR.SelectedIndex = extendProperty.RedProperty.CouplingOptimizationTime;
            comboBox_CouplingOptimizationTimeG.SelectedIndex = extendProperty.GreenProperty.CouplingOptimizationTime;
            comboBox_CouplingOptimizationTimeB.SelectedIndex = extendProperty.BlueProperty.CouplingOptimizationTime;

            comboBox_OpenSettingR.SelectedIndex = extendProperty.RedProperty.OpenSetting;
            comboBox_OpenSettingG.SelectedIndex = extendProperty.GreenProperty.OpenSetting;
            comboBox_OpenSettingB.SelectedIndex = extendProperty.BlueProperty.OpenSetting;

            SetNumericUpDownControlValue(numericUpDown_LowAshColorCastCompensationR,
                                         extendProperty.RedProperty.LowAshColorCastCompensation);
            SetNumericUpDownControlValue(numericUpDown_LowAshColorCastCompensationG,
                                         extendProperty.GreenProperty.LowAshColorCastCompensation);
            SetNumericUpDownControlValue(numericUpDown_LowAshColorCastCompensationB,
                                         extendProperty.BlueProperty.LowAshColorCastCompensation);
            checkBox_CouplingBlankingLevelEnR.Checked = extendProperty.RedProperty.CouplingBlankingLevelEn;
            checkBox_CouplingBlankingLevelEnG.Checked = extendProperty.GreenProperty.CouplingBlankingLevelEn;
            checkBox_CouplingBlankingLevelEnB.Checked = extendProperty.BlueProperty.CouplingBlankingLevelEn;

            checkBox_ChangeLineBlankingLevelEnR.Checked = extendProperty.RedProperty.ChangeLineBlankingLevelEn;
            checkBox_ChangeLineBlankingLevelEnG.Checked = extendProperty.GreenProperty.ChangeLineBlankingLevelEn;
            checkBox_ChangeLineBlankingLevelEnB.Checked = extendProperty.BlueProperty.ChangeLineBlankingLevelEn;

            // The flag is raised around this assignment so that checkBox_SetConfig_CheckedChanged
            // ignores it. Without it, redrawing the panel would send the bad-point setting to the
            // hardware.
            _isSettingConfigCheck = true;
            checkBox_SetConfig.Checked = _extendProperty.OpenCircuitDetectionSuspends;
            _isSettingConfigCheck = false;
            // The bad-point button can be used only while its checkbox is ticked.
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            uC_ChipCurrentGain1.SetCurrentGain(extendProperty.RedGain, extendProperty.GreenGain, extendProperty.BlueGain);
        }

        /// <summary>
        /// Initials the current gain.
        /// </summary>
        private void InitCurrentGain()
        {
            // Step info is assigned before the gains. This repeats the SetCurrentGain call that
            // UpdateOrdinaryUI already made during load, now with the step info in place.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// Updates the on off.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        private void EnabledControl(bool enable)
        {
            // Without a board or a clone there is nothing to show, so the panels and button text
            // stay as they are.
            if (_scanBdProp == null || _extendProperty == null)
            {
                return;
            }

            // _isInitUI stays true while the button text is set here, so
            // crystalBt_expert_TextChanged does not overwrite it with its own keys.
            _isInitUI = true;
            string strText = string.Empty;
            if (enable)
            {
                // In advanced mode the button is labelled with the mode it switches back to.
                panel_Expert.Visible = true;

                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out strText))
                {
                    strText = "普通模式";
                }

                crystalButton_Advance.Text = strText;

                // For 模式切換時，常規模式設定參數reflect到高級模式
                if (_isClick)
                {
                    // Only a user toggle reads the ordinary panel into the clone before the
                    // register editors are redrawn, so ordinary edits appear in the registers.
                    // Resetting _isClick stops the next call from reading again.
                    GetOrdinaryFromUI(_extendProperty);
                    _isClick = false;
                }

                UpdateAdvancedUI(_extendProperty);
            }
            else
            {
                panel_Expert.Visible = false;

                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out strText))
                {
                    strText = "高级模式";
                }

                crystalButton_Advance.Text = strText;

                // For 模式切換時，高級模式設定參數reflect到常規模式
                if (_isClick)
                {
                    // In the same way, leaving advanced mode parses the register editors into the
                    // clone before the ordinary controls are redrawn.
                    GetAdvancedFromUI(_extendProperty);
                    _isClick = false;
                }

                UpdateOrdinaryUI(_extendProperty);
            }
            // The flag is set after the redraw; SaveDataParam and crystalBt_expert_Click both read
            // it to find the current mode.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// Handles the Click event of the crystalBt_expert control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void crystalBt_expert_Click(object sender, EventArgs e)
        {
            // _isClick must be set before the call so that EnabledControl reads the panel being
            // left; the new mode is the opposite of the current flag.
            _isClick = true;
            EnabledControl(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 按下普通/高级模式切换按钮,刷新按钮名称。
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void crystalBt_expert_TextChanged(object sender, EventArgs e)
        {
            // Text changes made outside EnabledControl are replaced by the label for the visible
            // panel. The lookup uses different language keys from EnabledControl but the same
            // fallback texts.
            if (!_isInitUI)
            {
                string strText;
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strText))
                    {
                        strText = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strText))
                    {
                        strText = "高级模式";
                    }
                }
                crystalButton_Advance.Text = strText;
            }
        }

        /// <summary>
        /// 恢复为CFD335B芯片寄存器相关的默认值
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void crystalBt_SetDefaultVaule_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the user confirms with OK.
            string strText = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            if (CustomMessageBox.ShowCustomMessageBox(ParentForm, strText, "",
                                                      MessageBoxButtons.OKCancel, MessageBoxIconType.Asterisk) != DialogResult.OK)
            {
                return;
            }
            // Defaults replace the clone's register values, then the board-derived fields are
            // reapplied so they follow the board rather than whatever the defaults set.
            _extendProperty.SetChipRegisterDefaultValue();
            _extendProperty.SubField = (byte)ScanBdProp.SubFields;
            _extendProperty.ScanType = (byte)ScanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.PLLFreqDivision = (ScanBdProp.ChipPropey as ChipCFD335BRGBVExtendProperty).PLLFreqDivision;
            _extendProperty.PLLFreqDoubling = (ScanBdProp.ChipPropey as ChipCFD335BRGBVExtendProperty).PLLFreqDoubling;
            // Only the visible panel is redrawn and the mode flag follows it. Nothing reaches the
            // board property or the hardware until SaveDataParam or a send runs.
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

        /// <summary>
        /// CrystalBt_s the end data_ click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CrystalBt_SendData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }
            // SaveDataParam runs first, so the bytes sent match the UI and the board's stored chip
            // property is updated at the same time.
            SaveDataParam();

            const uint cmdWriteCFD335BInternalData = 0x1B000000U;
            byte[] bytes = _extendProperty.GetSpecialGroupBytes();
            if (bytes != null)
            {
                // The tag routes the reply in CompleteRequestDealing to the send-success message;
                // a null byte array sends nothing and shows nothing.
                SendRegDataToHW(cmdWriteCFD335BInternalData, bytes, "SendRegistorDataToHW");
            }
        }

        /// <summary>
        /// 接收帧处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Replies can arrive off the UI thread, so the handler calls itself again through
            // Invoke and returns; Invoke waits until that run on the UI thread finishes.
            if (InvokeRequired)
            {
                CompletePackageRequestEventHandler d = CompleteRequestDealing;
                Invoke(d, new object[] { sender, e });
                return;
            }
            // A reply counts as a success only when the ack code is 0 and both the communication
            // and package results are OK. Any other reply shows the failure message whatever its
            // tag, including the untagged writes from the bad-point controls.
            if ((e.Request.AckCode == 0) &&
                (e.Request.CommResult == Nova.IO.Port.CommResults.OK) &&
                (e.Request.PackResult == PackageResults.ok))
            {
                if (e.Request.Tag == "SendRegistorDataToHW")
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm,
                        CustomTransform.GetLanguageStringDefault("SendExtendDataSuccessd",
                            LanguageTable,
                            "发送成功！"),
                        "",
                        MessageBoxButtons.OK,
                        MessageBoxIconType.Information);
                }
                // Second step of bad-point removal: once the reset command is acknowledged, the
                // gains are read from the gain control and the full special-group bytes are
                // resent, tagged so their reply shows the completion message.
                if (e.Request.Tag == "RemovePointResetCmd")
                {
                    int r, g, b;
                    uC_ChipCurrentGain1.GetCurrentGain(out r, out g, out b);
                    _extendProperty.RedGain = r;
                    _extendProperty.GreenGain = g;
                    _extendProperty.BlueGain = b;
                    const uint cmdWriteCFD335BInternalData = 0x1B000000U;
                    byte[] bytes = _extendProperty.GetSpecialGroupBytes();
                    if (bytes != null)
                    {
                        SendRegDataToHW(cmdWriteCFD335BInternalData, bytes, "RecoverCurrentGain");
                    }
                }
                // Last step of the chain. A successful untagged reply matches none of the three
                // tags and shows nothing.
                if (e.Request.Tag == "RecoverCurrentGain")
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm,
                                    CustomTransform.GetLanguageStringDefault("SetDataSuccessd",
                                        LanguageTable,
                                        "去除坏点成功！"),
                                    "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIconType.Information);
                }
            }
            else
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm,
                       CustomTransform.GetLanguageStringDefault("SendExtendDataFault",
                           LanguageTable,
                           "发送失败！"),
                       "",
                       MessageBoxButtons.OK,
                       MessageBoxIconType.Information);
            }
        }
        /// <summary>
        /// 启用去除坏点checkbox事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when code sets Checked. Changes made by UpdateOrdinaryUI
            // are ignored here, so only user changes go to the hardware.
            if (_isSettingConfigCheck)
            {
                return;
            }
            // The button, the clone's flag and the hardware are updated together.
            // SetBadPointEnToHW from the base class runs first, then a write goes to the address
            // eight past the full-register write, with GetGroupBytesAndSetBit2 given 1 or 0 to
            // match the checkbox.
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            _extendProperty.OpenCircuitDetectionSuspends = checkBox_SetConfig.Checked;
            SetBadPointEnToHW(checkBox_SetConfig.Checked);
            const uint addr = 0x1B000008U;
            if (checkBox_SetConfig.Checked)
            {
                SendRegDataToHW(addr, _extendProperty.GetGroupBytesAndSetBit2(1, 4, 4, 1), "");
            }
            else
            {
                SendRegDataToHW(addr, _extendProperty.GetGroupBytesAndSetBit2(1, 4, 4, 0), "");
            }
        }
        /// <summary>
        /// 去除坏点按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // Both byte sets are built before anything is sent. They differ only in the last
            // argument, 1 for the first write and 0 for the second, and go to two addresses eight
            // apart. If either is null, neither is written, but the update command below is still
            // sent.
            byte[] bytes1 = _extendProperty.GetGroupBytesAndSetBit2(1, 3, 3, 1);
            byte[] bytes2 = _extendProperty.GetGroupBytesAndSetBit2(1, 3, 3, 0);
            if (bytes1 != null && bytes2 != null)
            {
                SendRegDataToHW(0x1B000300, bytes1, "");
                SendRegDataToHW(0x1B000308, bytes2, "");
            }
            // The 50 ms sleep runs on the UI thread and blocks the control before the update
            // command goes out.
            Thread.Sleep(50);
            const uint cmdUpdateCmd = 0x0100009EU;
            // The single byte goes with the update command, and its tag starts the chain in
            // CompleteRequestDealing that resends the gains and then reports success.
            SendRegDataToHW(cmdUpdateCmd, new byte[] { 0x02 }, "RemovePointResetCmd");
        }
        #endregion
    }
}
