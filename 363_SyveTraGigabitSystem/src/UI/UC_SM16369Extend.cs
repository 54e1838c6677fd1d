/*
 * Edits and sends the extended register settings of one chip type, per red, green and blue
 * channel. Two views hold the same data: a normal view of named per-channel fields and an advanced
 * view of seven raw register groups. The working property object, set through ScanBdProp, is shown
 * by UpdateNormalUI or UpdateAdvancedUI and read back by GetNormalFromUI or GetAdvancedFromUI.
 * Switching views first reads the view being left, so edits carry over. SaveDataParam copies the
 * active view into the scan-board property, and sending writes the gamma tables and then the
 * register block to the hardware. Completion callbacks chain the steps started by the SetConfig
 * button by request tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_ChipExtendBase))] 
    public partial class UC_SM16369Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working copy that both views read from and write to. ScanBdProp replaces it with a Clone
        /// of an incoming property, and SaveDataParam copies it back into the scan-board property.
        /// </summary>
        ChipDataClass.ChipSM16369RGBVExtendProperty _extendProperty = new ChipDataClass.ChipSM16369RGBVExtendProperty();
        /// <summary>
        /// Scan-board settings supplied by the caller. Its ScanType and SubFields feed ScanCount
        /// and MutiRate, and its three gamma tables are what SendGammaTable and the manual gamma
        /// dialog work on.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
       
        /// <summary>
        /// Set only by the mode button. It tells UpDateModel to move data between views on a user
        /// toggle, but not on the first call from Load, when both views are filled straight from
        /// the property.
        /// </summary>
        bool _isClick = false;                          //按钮事件标志

        /// <summary>
        /// Each combo gets its own BindingSource even though the items are the same. Combos bound
        /// to one shared source would share a current position, so picking a level for red would
        /// also change green and blue.
        /// </summary>
        private BindingSource _rEnergySavingMode = new BindingSource();
        private BindingSource _gEnergySavingMode = new BindingSource();
        private BindingSource _bEnergySavingMode = new BindingSource();

        /// <summary>
        /// InitializeComponent must run first because InitialEnergySaving fills combos that it
        /// creates.
        /// </summary>
        public UC_SM16369Extend()
        {
            InitializeComponent();
            base.ChipType = ChipType.SM16369;
            //初始化节能模式下拉列表
            InitialEnergySaving();
        }
        /// <summary>
        /// Always reports 0 for this chip.
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }
        //信息交互
        public override ScanBoardProperty ScanBdProp
        {
            // Attaches the working copy to the board property before handing it out. A caller
            // reading ChipPropey therefore gets the object this control is editing, not the one it
            // was given.
            get
            {
                _scanBoardProperty.ChipPropey = _extendProperty;
                return _scanBoardProperty;
            }

            // A chip property of another type leaves the working copy unchanged; the board
            // reference is replaced either way.
            set
            {
                //更新扫描板属性
                if (value.ChipPropey is ChipDataClass.ChipSM16369RGBVExtendProperty)
                {
                    // Keeps a Clone of the incoming chip property. ScanCount and MutiRate are
                    // refreshed from the board's scan type and sub-field count, because those come
                    // from the board, not from the chip settings.
                    _extendProperty = ((ChipDataClass.ChipSM16369RGBVExtendProperty)(value.ChipPropey as ChipDataClass.ChipSM16369RGBVExtendProperty).Clone());
                    _extendProperty.ScanCount = (byte)value.StandardLedModuleProp.ScanType;
                    _extendProperty.MutiRate = (byte)value.SubFields;
                }

                _scanBoardProperty = value;
            }
        }
        /// <summary>
        /// Language is applied before the views are filled so UpDateModel can find translated mode
        /// labels. Both views are filled so either can be shown later without reloading.
        /// </summary>
        private void UC_SM16369Extend_Load(object sender, EventArgs e)
        {
            //设置语言
            UpdateLanguage();
            //Form加载的时候设置各个控件语言具体内容
            Translate();
            // 初始化电流增益数据：分级表、当前值
            InitCurrentGain(_extendProperty);
            //初始化
            UpdateNormalUI(_extendProperty);
            // UpDateModel runs with _isClick still false here, so it only picks the visible view
            // and moves no data between them.
            UpdateAdvancedUI(_extendProperty);
            UpDateModel(_extendProperty.IsAdvancedMode);

            // In the designer the expert panel sits beside the normal one. Moving it onto the
            // normal panel's spot and cutting the width to 654, the normal panel's width, makes
            // the two views overlap so only the visible one shows.
            panel_expert.Location = panel_Normal.Location;
            this.Size = new Size(654, this.Size.Height);

        }
        /// <summary>
        /// 设置各个控件语言具体内容
        /// </summary>
        private void Translate()
        {
            // Each register group editor loads its own language text from the same file and proxy
            // name as this control.
            uC_ChipExtendRegFirst.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            uC_ChipExtendRegSecond.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            uC_ChipExtendRegThird.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            uC_ChipExtendRegFourth.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            uC_ChipExtendRegFifth.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            uC_ChipExtendRegSixth.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            uC_ChipExtendRegSeventh.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            // Titles come from StrRegList by index 0 to 6, so it must hold at least seven names or
            // this throws.
            uC_ChipExtendRegFirst.RegName = StrRegList[0];
            uC_ChipExtendRegSecond.RegName = StrRegList[1];
            uC_ChipExtendRegThird.RegName = StrRegList[2];
            uC_ChipExtendRegFourth.RegName = StrRegList[3];
            uC_ChipExtendRegFifth.RegName = StrRegList[4];
            uC_ChipExtendRegSixth.RegName = StrRegList[5];
            uC_ChipExtendRegSeventh.RegName = StrRegList[6];
        }
        /// <summary>
        /// Does nothing when any colour's sub-property is missing. Load passes _extendProperty
        /// itself, so the guard and the field reads below refer to the same object.
        /// </summary>
        private void InitCurrentGain(ChipDataClass.ChipSM16369RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedExtendProperty == null ||
                extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
            {
                return;
            }

            //电流调节
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;

            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain,
                _extendProperty.GreenGain,
                _extendProperty.BlueGain);
        }

        /// <summary>
        /// Clears the sources and combo items first, so calling it again does not duplicate levels.
        /// </summary>
        private void InitialEnergySaving()
        {
            //初始化节能模式下拉列表
            //清空数据项
            _rEnergySavingMode.Clear();
            _gEnergySavingMode.Clear();
            _bEnergySavingMode.Clear();
            comboBox_rEnergySavingMode.Items.Clear();
            comboBox_gEnergySavingMode.Items.Clear();
            comboBox_bEnergySavingMode.Items.Clear();

            //0<->Level 1,1< - >level 2; 2<->Level 3, 3<->Level 4;
            for (int i = 0; i < 4; i++)
            {
                // Display text is one more than the stored value: item "1" carries 0 and item "4"
                // carries 3, so choosing "3" stores 2 in EnergySavingMode.
                ComboBoxDataSet cbData = new ComboBoxDataSet((i + 1).ToString(), (byte)i);
                _rEnergySavingMode.Add(cbData);
                _gEnergySavingMode.Add(cbData);
                _bEnergySavingMode.Add(cbData);

            }

            //下拉列表
            comboBox_rEnergySavingMode.DisplayMember = "Name";
            // With ValueMember set to Data, UpdateNormalUI can select an item by assigning the raw
            // register value to SelectedValue.
            comboBox_rEnergySavingMode.ValueMember = "Data";
            comboBox_rEnergySavingMode.DataSource = _rEnergySavingMode;
            //绿色
            comboBox_gEnergySavingMode.DisplayMember = "Name";
            comboBox_gEnergySavingMode.ValueMember = "Data";
            comboBox_gEnergySavingMode.DataSource = _gEnergySavingMode;
            //蓝色
            comboBox_bEnergySavingMode.DisplayMember = "Name";
            comboBox_bEnergySavingMode.ValueMember = "Data";
            comboBox_bEnergySavingMode.DataSource = _bEnergySavingMode;
        }

        //更新UI界面上的显示数据
        private void UpdateAdvancedUI(ChipDataClass.ChipSM16369RGBVExtendProperty extendProperty)
        {
            // Missing colour data leaves the register editors as they are.
            if (extendProperty == null || extendProperty.RedExtendProperty == null ||
                extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
            {
                return;
            }
            // Group indexes 0 to 6 map one-to-one onto the first to seventh register editors.
            // GetAdvancedFromUI uses the same mapping in reverse, so both must change together.
            byte[] regOneGroupData = extendProperty.GetOneGroupBytes(0);
            byte[] regTwoGroupData = extendProperty.GetOneGroupBytes(1);
            byte[] regThirdGroupData = extendProperty.GetOneGroupBytes(2);
            byte[] regFourthGroupData = extendProperty.GetOneGroupBytes(3);
            byte[] regFifthGroupData = extendProperty.GetOneGroupBytes(4);
            byte[] regSixthGroupData = extendProperty.GetOneGroupBytes(5);
            byte[] regSeventhGroupData = extendProperty.GetOneGroupBytes(6);
            uC_ChipExtendRegFirst.UpdataRegValue(regOneGroupData);
            uC_ChipExtendRegSecond.UpdataRegValue(regTwoGroupData);
            uC_ChipExtendRegThird.UpdataRegValue(regThirdGroupData);
            uC_ChipExtendRegFourth.UpdataRegValue(regFourthGroupData);
            uC_ChipExtendRegFifth.UpdataRegValue(regFifthGroupData);
            uC_ChipExtendRegSixth.UpdataRegValue(regSixthGroupData);
            uC_ChipExtendRegSeventh.UpdataRegValue(regSeventhGroupData);
        }
        //	用户界面数据结构保存
        private void GetAdvancedFromUI(ref ChipDataClass.ChipSM16369RGBVExtendProperty extendProperty)
        {
            // Reads every editor and writes each group back by the same index it was shown with.
            // Both callers pass ref _extendProperty, so the bytes land in the working copy.
            if (extendProperty == null || extendProperty.RedExtendProperty == null ||
                extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
            {
                return;
            }

            byte[] regOneGroupData = uC_ChipExtendRegFirst.GetRegValue();
            byte[] regTwoGroupData = uC_ChipExtendRegSecond.GetRegValue();
            byte[] regThreadGroupData = uC_ChipExtendRegThird.GetRegValue();
            byte[] regFourthGroupData = uC_ChipExtendRegFourth.GetRegValue();
            byte[] regFifthGroupData = uC_ChipExtendRegFifth.GetRegValue();
            byte[] regSixthGroupData = uC_ChipExtendRegSixth.GetRegValue();
            byte[] regSeventhGroupData = uC_ChipExtendRegSeventh.GetRegValue();
            extendProperty.FromOneGroupBytes(regOneGroupData, 0);
            extendProperty.FromOneGroupBytes(regTwoGroupData, 1);
            extendProperty.FromOneGroupBytes(regThreadGroupData, 2);
            extendProperty.FromOneGroupBytes(regFourthGroupData, 3);
            extendProperty.FromOneGroupBytes(regFifthGroupData, 4);
            extendProperty.FromOneGroupBytes(regSixthGroupData, 5);
            extendProperty.FromOneGroupBytes(regSeventhGroupData, 6);
        }

        //普通模式控件赋值
        private void UpdateNormalUI(ChipDataClass.ChipSM16369RGBVExtendProperty extendProperty)
        {
            // Fills each per-colour field of the normal view. Every field read here must also be
            // written in GetNormalFromUI, or a switch or save would lose it.
            if (extendProperty == null || extendProperty.RedExtendProperty == null ||
                extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
            {
                return;
            }
            #region 消影
            // SetNumericUpDownControlValue is used instead of assigning Value, which throws on a
            // NumericUpDown outside its Minimum and Maximum. The designer limits are 0 to 31 for
            // levels and 0 to 15 for times.
            SetNumericUpDownControlValue(numericUpDown_rShadowEliminationLevel1, extendProperty.RedExtendProperty.ShadowEliminationLevel_1);
            SetNumericUpDownControlValue(numericUpDown_gShadowEliminationLevel1, extendProperty.GreenExtendProperty.ShadowEliminationLevel_1);
            SetNumericUpDownControlValue(numericUpDown_bShadowEliminationLevel1, extendProperty.BlueExtendProperty.ShadowEliminationLevel_1);
            SetNumericUpDownControlValue(numericUpDown_rShadowEliminationTime_1, extendProperty.RedExtendProperty.ShadowEliminationTime_1);
            SetNumericUpDownControlValue(numericUpDown_gShadowEliminationTime_1, extendProperty.GreenExtendProperty.ShadowEliminationTime_1);
            SetNumericUpDownControlValue(numericUpDown_bShadowEliminationTime_1, extendProperty.BlueExtendProperty.ShadowEliminationTime_1);
            checkBox_rShadowEliminationEnable_2.Checked = extendProperty.RedExtendProperty.ShadowEliminationEnable_2;
            checkBox_gShadowEliminationEnable_2.Checked = extendProperty.GreenExtendProperty.ShadowEliminationEnable_2;
            checkBox_bShadowEliminationEnable_2.Checked = extendProperty.BlueExtendProperty.ShadowEliminationEnable_2;
            SetNumericUpDownControlValue(numericUpDown_rShadowEliminationLevel_2, extendProperty.RedExtendProperty.ShadowEliminationLevel_2);
            SetNumericUpDownControlValue(numericUpDown_gShadowEliminationLevel_2, extendProperty.GreenExtendProperty.ShadowEliminationLevel_2);
            SetNumericUpDownControlValue(numericUpDown_bShadowEliminationLevel_2, extendProperty.BlueExtendProperty.ShadowEliminationLevel_2);
            checkBox_rShadowEliminationEnable_3.Checked = extendProperty.RedExtendProperty.ShadowEliminationEnable_3;
            checkBox_gShadowEliminationEnable_3.Checked = extendProperty.GreenExtendProperty.ShadowEliminationEnable_3;
            checkBox_bShadowEliminationEnable_3.Checked = extendProperty.BlueExtendProperty.ShadowEliminationEnable_3;
            SetNumericUpDownControlValue(numericUpDown_rShadowEliminationLevel_3, extendProperty.RedExtendProperty.ShadowEliminationLevel_3);
            SetNumericUpDownControlValue(numericUpDown_gShadowEliminationLevel_3, extendProperty.GreenExtendProperty.ShadowEliminationLevel_3);
            SetNumericUpDownControlValue(numericUpDown_bShadowEliminationLevel_3, extendProperty.BlueExtendProperty.ShadowEliminationLevel_3);
            #endregion
            #region 第一扫补偿
            SetNumericUpDownControlValue(numericUpDown_rFirstLineDarkCompensationLevel, extendProperty.RedExtendProperty.FirstLineDarkCompensationLevel);
            SetNumericUpDownControlValue(numericUpDown_gFirstLineDarkCompensationLevel, extendProperty.GreenExtendProperty.FirstLineDarkCompensationLevel);
            SetNumericUpDownControlValue(numericUpDown_bFirstLineDarkCompensationLevel, extendProperty.BlueExtendProperty.FirstLineDarkCompensationLevel);
            SetNumericUpDownControlValue(numericUpDown_rFirstLineDarkCompensationTime, extendProperty.RedExtendProperty.FirstLineDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_gFirstLineDarkCompensationTime, extendProperty.GreenExtendProperty.FirstLineDarkCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_bFirstLineDarkCompensationTime, extendProperty.BlueExtendProperty.FirstLineDarkCompensationTime);
            #endregion

            #region 低灰补偿
            SetNumericUpDownControlValue(numericUpDown_rLowGrayCompsention1, extendProperty.RedExtendProperty.LowGrayCompsention1);
            SetNumericUpDownControlValue(numericUpDown_gLowGrayCompsention1, extendProperty.GreenExtendProperty.LowGrayCompsention1);
            SetNumericUpDownControlValue(numericUpDown_bLowGrayCompsention1, extendProperty.BlueExtendProperty.LowGrayCompsention1);
            SetNumericUpDownControlValue(numericUpDown_rLowGrayCompsention2, extendProperty.RedExtendProperty.LowGrayCompsention2);
            SetNumericUpDownControlValue(numericUpDown_gLowGrayCompsention2, extendProperty.GreenExtendProperty.LowGrayCompsention2);
            SetNumericUpDownControlValue(numericUpDown_bLowGrayCompsention2, extendProperty.BlueExtendProperty.LowGrayCompsention2);
            #endregion
            #region 低灰横条纹改善
            SetNumericUpDownControlValue(numericUpDown_rLowGrayHorizontalStripesImproved, extendProperty.RedExtendProperty.LowGrayHorizontalStripesImproved);
            SetNumericUpDownControlValue(numericUpDown_gLowGrayHorizontalStripesImproved, extendProperty.GreenExtendProperty.LowGrayHorizontalStripesImproved);
            SetNumericUpDownControlValue(numericUpDown_bLowGrayHorizontalStripesImproved, extendProperty.BlueExtendProperty.LowGrayHorizontalStripesImproved);
            #endregion
            #region 耦合增强模式--e5h#7[4]
            checkBox_rCoupledEnhancementModeEn.Checked = extendProperty.RedExtendProperty.CoupledEnhancementModeEn;
            checkBox_gCoupledEnhancementModeEn.Checked = extendProperty.GreenExtendProperty.CoupledEnhancementModeEn;
            checkBox_bCoupledEnhancementModeEn.Checked = extendProperty.BlueExtendProperty.CoupledEnhancementModeEn;
            #endregion
            #region 耦合优化
            SetNumericUpDownControlValue(numericUpDown_rCouplingOptimization_1, extendProperty.RedExtendProperty.CouplingOptimization_1);
            SetNumericUpDownControlValue(numericUpDown_gCouplingOptimization_1, extendProperty.GreenExtendProperty.CouplingOptimization_1);
            SetNumericUpDownControlValue(numericUpDown_bCouplingOptimization_1, extendProperty.BlueExtendProperty.CouplingOptimization_1);
            #endregion
            #region 耦合优化2 ：5F[8:0]
            SetNumericUpDownControlValue(numericUpDown_rCouplingOptimization_2, extendProperty.RedExtendProperty.CouplingOptimization_2);
            SetNumericUpDownControlValue(numericUpDown_gCouplingOptimization_2, extendProperty.GreenExtendProperty.CouplingOptimization_2);
            SetNumericUpDownControlValue(numericUpDown_bCouplingOptimization_2, extendProperty.BlueExtendProperty.CouplingOptimization_2);
            #endregion
            #region 灰度均匀性:E5H[5:4]
            SetNumericUpDownControlValue(numericUpDown_rGrayScaleUniformity, extendProperty.RedExtendProperty.GrayScaleUniformity);
            SetNumericUpDownControlValue(numericUpDown_gGrayScaleUniformity, extendProperty.GreenExtendProperty.GrayScaleUniformity);
            SetNumericUpDownControlValue(numericUpDown_bGrayScaleUniformity, extendProperty.BlueExtendProperty.GrayScaleUniformity);
            #endregion
            #region 节能模式：5Fh[3:2] b'00 level 1，b'01 level 2,b'10 level 3, b'11 level 4
            // SelectedValue matches against the Data of each item, so a stored mode of 0 to 3
            // selects labels 1 to 4.
            comboBox_rEnergySavingMode.SelectedValue = extendProperty.RedExtendProperty.EnergySavingMode;

            comboBox_gEnergySavingMode.SelectedValue = extendProperty.GreenExtendProperty.EnergySavingMode;

            comboBox_bEnergySavingMode.SelectedValue = extendProperty.BlueExtendProperty.EnergySavingMode;

            #endregion
            #region 十字架消除：EEH[6:4]
            SetNumericUpDownControlValue(numericUpDown_RCrossEliminationLevel, extendProperty.RedExtendProperty.CrossEliminationLevel);

            SetNumericUpDownControlValue(numericUpDown_GCrossEliminationLevel, extendProperty.GreenExtendProperty.CrossEliminationLevel);

            SetNumericUpDownControlValue(numericUpDown_BCrossEliminationLevel, extendProperty.BlueExtendProperty.CrossEliminationLevel);

            //电流检测等级
            checkBox_SetConfig.Checked = extendProperty.FailureEliminationEn;

            // The grade spinner allows 1 to 4, unlike the other fields, which start at 0.
            SetNumericUpDownControlValue(numericUpDown_CurrentGainGrade, extendProperty.CurrentGainGrade);

            // Gains are pushed into the gain control again here, so a reset to defaults also
            // refreshes it.
            uC_ChipCurrentGain1.SetCurrentGain(extendProperty.RedGain, extendProperty.GreenGain, extendProperty.BlueGain);

            #endregion
        }
        //普通参数模式参数传递
        private void GetNormalFromUI(ChipDataClass.ChipSM16369RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedExtendProperty == null ||
                extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
            {
                return;
            }
            int tempRedGain = 0;
            int tempGreenGain = 0;
            int tempBlueGain = 0;

            if (extendProperty == null || extendProperty.RedExtendProperty == null ||
                extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
            {
                return;
            }

            #region 消影
            // Each decimal Value is cast to the field's type. The designer maxima keep every byte
            // field at or below 31, so these casts fit; a decimal above 255 would throw on a byte
            // cast.
            extendProperty.RedExtendProperty.ShadowEliminationLevel_1 = (byte)numericUpDown_rShadowEliminationLevel1.Value;
            extendProperty.GreenExtendProperty.ShadowEliminationLevel_1 = (byte)numericUpDown_gShadowEliminationLevel1.Value;
            extendProperty.BlueExtendProperty.ShadowEliminationLevel_1 = (byte)numericUpDown_bShadowEliminationLevel1.Value;
            extendProperty.RedExtendProperty.ShadowEliminationTime_1 = (byte)numericUpDown_rShadowEliminationTime_1.Value;
            extendProperty.GreenExtendProperty.ShadowEliminationTime_1 = (byte)numericUpDown_gShadowEliminationTime_1.Value;
            extendProperty.BlueExtendProperty.ShadowEliminationTime_1 = (byte)numericUpDown_bShadowEliminationTime_1.Value;
            extendProperty.RedExtendProperty.ShadowEliminationEnable_2 = checkBox_rShadowEliminationEnable_2.Checked;
            extendProperty.GreenExtendProperty.ShadowEliminationEnable_2 = checkBox_gShadowEliminationEnable_2.Checked;
            extendProperty.BlueExtendProperty.ShadowEliminationEnable_2 = checkBox_bShadowEliminationEnable_2.Checked;
            extendProperty.RedExtendProperty.ShadowEliminationLevel_2 = (byte)numericUpDown_rShadowEliminationLevel_2.Value;
            extendProperty.GreenExtendProperty.ShadowEliminationLevel_2 = (byte)numericUpDown_gShadowEliminationLevel_2.Value;
            extendProperty.BlueExtendProperty.ShadowEliminationLevel_2 = (byte)numericUpDown_bShadowEliminationLevel_2.Value;
            extendProperty.RedExtendProperty.ShadowEliminationEnable_3 = checkBox_rShadowEliminationEnable_3.Checked;
            extendProperty.GreenExtendProperty.ShadowEliminationEnable_3 = checkBox_gShadowEliminationEnable_3.Checked;
            extendProperty.BlueExtendProperty.ShadowEliminationEnable_3 = checkBox_bShadowEliminationEnable_3.Checked;
            extendProperty.RedExtendProperty.ShadowEliminationLevel_3 = (byte)numericUpDown_rShadowEliminationLevel_3.Value;
            extendProperty.GreenExtendProperty.ShadowEliminationLevel_3 = (byte)numericUpDown_gShadowEliminationLevel_3.Value;
            extendProperty.BlueExtendProperty.ShadowEliminationLevel_3 = (byte)numericUpDown_bShadowEliminationLevel_3.Value;
            #endregion

            #region 第一扫补偿
            extendProperty.RedExtendProperty.FirstLineDarkCompensationLevel = (byte)(numericUpDown_rFirstLineDarkCompensationLevel.Value);
            extendProperty.GreenExtendProperty.FirstLineDarkCompensationLevel = (byte)(numericUpDown_gFirstLineDarkCompensationLevel.Value);
            extendProperty.BlueExtendProperty.FirstLineDarkCompensationLevel = (byte)(numericUpDown_bFirstLineDarkCompensationLevel.Value);
            extendProperty.RedExtendProperty.FirstLineDarkCompensationTime = (byte)(numericUpDown_rFirstLineDarkCompensationTime.Value);
            extendProperty.GreenExtendProperty.FirstLineDarkCompensationTime = (byte)(numericUpDown_gFirstLineDarkCompensationTime.Value);
            extendProperty.BlueExtendProperty.FirstLineDarkCompensationTime = (byte)(numericUpDown_bFirstLineDarkCompensationTime.Value);
            #endregion

            #region 低灰补偿
            extendProperty.RedExtendProperty.LowGrayCompsention1 = (byte)(numericUpDown_rLowGrayCompsention1.Value);
            extendProperty.GreenExtendProperty.LowGrayCompsention1 = (byte)(numericUpDown_gLowGrayCompsention1.Value);
            extendProperty.BlueExtendProperty.LowGrayCompsention1 = (byte)(numericUpDown_bLowGrayCompsention1.Value);
            extendProperty.RedExtendProperty.LowGrayCompsention2 = (byte)(numericUpDown_rLowGrayCompsention2.Value);
            extendProperty.GreenExtendProperty.LowGrayCompsention2 = (byte)(numericUpDown_gLowGrayCompsention2.Value);
            extendProperty.BlueExtendProperty.LowGrayCompsention2 = (byte)(numericUpDown_bLowGrayCompsention2.Value);
            #endregion
            #region 低灰横条纹改善
            extendProperty.RedExtendProperty.LowGrayHorizontalStripesImproved = (byte)(numericUpDown_rLowGrayHorizontalStripesImproved.Value);
            extendProperty.GreenExtendProperty.LowGrayHorizontalStripesImproved = (byte)(numericUpDown_gLowGrayHorizontalStripesImproved.Value);
            extendProperty.BlueExtendProperty.LowGrayHorizontalStripesImproved = (byte)(numericUpDown_bLowGrayHorizontalStripesImproved.Value);
            #endregion
            #region 耦合增强模式：E5H[7]
            extendProperty.RedExtendProperty.CoupledEnhancementModeEn = checkBox_rCoupledEnhancementModeEn.Checked;
            extendProperty.GreenExtendProperty.CoupledEnhancementModeEn = checkBox_gCoupledEnhancementModeEn.Checked;
            extendProperty.BlueExtendProperty.CoupledEnhancementModeEn = checkBox_bCoupledEnhancementModeEn.Checked;

            #endregion
            #region 耦合优化1 ：5F[4:0]
            extendProperty.RedExtendProperty.CouplingOptimization_1 = (byte)numericUpDown_rCouplingOptimization_1.Value;
            extendProperty.GreenExtendProperty.CouplingOptimization_1 = (byte)numericUpDown_gCouplingOptimization_1.Value;
            extendProperty.BlueExtendProperty.CouplingOptimization_1 = (byte)numericUpDown_bCouplingOptimization_1.Value;
            #endregion
            #region 耦合优化2 ：5F[8:0]
            // Coupling optimisation 2 allows up to 511, more than a byte holds, so it is cast to
            // ushort; (byte)511m would throw OverflowException.
            extendProperty.RedExtendProperty.CouplingOptimization_2 = (ushort)numericUpDown_rCouplingOptimization_2.Value;
            extendProperty.GreenExtendProperty.CouplingOptimization_2 = (ushort)numericUpDown_gCouplingOptimization_2.Value;
            extendProperty.BlueExtendProperty.CouplingOptimization_2 = (ushort)numericUpDown_bCouplingOptimization_2.Value;
            #endregion
            #region 灰度均匀性
            extendProperty.RedExtendProperty.GrayScaleUniformity = (byte)numericUpDown_rGrayScaleUniformity.Value;
            extendProperty.GreenExtendProperty.GrayScaleUniformity = (byte)numericUpDown_gGrayScaleUniformity.Value;
            extendProperty.BlueExtendProperty.GrayScaleUniformity = (byte)numericUpDown_bGrayScaleUniformity.Value;
            #endregion
            #region 节能模式：5Fh[3:2] b'00 level 1，b'01 level 2,b'10 level 3, b'11 level 4

            // Reads Data from the selected item; with the lists built in InitialEnergySaving the
            // result is 0 to 3.
            extendProperty.RedExtendProperty.EnergySavingMode = (byte)(((ComboBoxDataSet)comboBox_rEnergySavingMode.SelectedItem).Data);
            extendProperty.GreenExtendProperty.EnergySavingMode = (byte)(((ComboBoxDataSet)comboBox_gEnergySavingMode.SelectedItem).Data);
            extendProperty.BlueExtendProperty.EnergySavingMode = (byte)(((ComboBoxDataSet)comboBox_bEnergySavingMode.SelectedItem).Data);
            #endregion
            #region 串扰消除：EEH[6:4]
            extendProperty.RedExtendProperty.CrossEliminationLevel = (byte)numericUpDown_RCrossEliminationLevel.Value;
            extendProperty.GreenExtendProperty.CrossEliminationLevel = (byte)numericUpDown_GCrossEliminationLevel.Value;
            extendProperty.BlueExtendProperty.CrossEliminationLevel = (byte)numericUpDown_BCrossEliminationLevel.Value;
            //电流检测等级
            extendProperty.FailureEliminationEn = checkBox_SetConfig.Checked;
            // FailureEliminationEn and CurrentGainGrade sit on the shared property, not per
            // colour.
            extendProperty.CurrentGainGrade = (byte)(numericUpDown_CurrentGainGrade.Value);

            //电流增益
            uC_ChipCurrentGain1.GetCurrentGain(out tempRedGain, out tempGreenGain, out tempBlueGain);

            // Gains come from the gain control even while checkBox_Gain keeps it hidden, so they
            // are saved whether or not the user opened it.
            extendProperty.RedGain = tempRedGain;
            extendProperty.GreenGain = tempGreenGain;
            extendProperty.BlueGain = tempBlueGain;

            #endregion

        }


        /// <summary>
        /// Shows one view. On a user toggle it first carries the edits from the view being left
        /// into _extendProperty, then refreshes the other view, so the two agree on what will be
        /// sent.
        /// </summary>
        private void UpDateModel(bool enable)
        {
            if (_scanBoardProperty == null || _extendProperty == null)
            {
                return;
            }
            // ScanCount is refreshed from the board on every switch.
            _extendProperty.ScanCount = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            string resultStr = string.Empty;
            if (enable)//高级模式
            {
                // The button names the mode it switches to, so advanced mode shows the
                // ordinary-mode label. The built-in text is used when the language table lacks the
                // key.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", this.LanguageTable, out resultStr))
                {
                    resultStr = "普通模式";
                }
                crystalButton_expert.Text = resultStr;
                panel_expert.Visible = true;
                if (_isClick)
                {
                    //把普通UI的赋值给扫描板属性
                    GetNormalFromUI(_extendProperty);
                    // Normal values are read first and the register editors are refreshed from the
                    // result, so edits made in the normal view appear in the raw registers.
                    UpdateAdvancedUI(_extendProperty);
                    _isClick = false;
                }

            }
            else//普通模式
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", this.LanguageTable, out resultStr))
                {
                    resultStr = "高级模式";
                }
                panel_expert.Visible = false;
                crystalButton_expert.Text = resultStr;
                if (_isClick)
                {
                    //把高级UI的赋值给扫描板属性
                    GetAdvancedFromUI(ref _extendProperty);
                    _isClick = false;
                }
                // Runs on every switch to normal, including the first call from Load. Because it
                // comes after the register read, the fields reflect any raw edits.
                UpdateNormalUI(_extendProperty);
            }
            // Recording the mode last keeps it in step with the visible panel, even when called
            // from Load.
            _extendProperty.IsAdvancedMode = enable;
        }

        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // The flag is set before IsAdvancedMode is flipped so UpDateModel knows to move data
            // between views; UpDateModel clears it again.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);

        }

        public override void SaveDataParam()
        {
            // Reads only the active view; the hidden one's edits were already moved across when
            // the view was switched.
            if (_extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI(ref _extendProperty);
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetNormalFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = false;
            }
            // MutiRate and ScanCount come from the board again before the working copy is copied
            // into the board's chip property.
            _extendProperty.MutiRate = (byte)(_scanBoardProperty.SubFields);
            _extendProperty.ScanCount = (byte)(_scanBoardProperty.StandardLedModuleProp.ScanType);
            _extendProperty.CopyTo(_scanBoardProperty.ChipPropey);
        }
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }
        private void SendExtendData()
        {
            // The current view is saved first so the register bytes match the screen. Gamma tables
            // are queued next, a CustomTransform.Delay pause follows, and then two register writes
            // go out.
            SaveDataParam();
            SendGammaTable();
            CustomTransform.Delay(100, 5);
            #region 发送芯片特殊寄存器扩展区数据
            byte[] sendData = _extendProperty.GetSpecialGroupBytes();
            if (sendData != null)
            {
                // The first write carries two bytes: 1 or 0 for advanced mode, then the current
                // gain grade. SendRegDataToHW turns 0x02000093 into group 0x0200 and address
                // 0x0093. Its empty tag matches no success branch, so only a failure reports
                // anything.
                SendRegDataToHW(0x02000093, new byte[] { (byte)(_extendProperty.IsAdvancedMode == true ? 1 : 0), _extendProperty.CurrentGainGrade }, "");
                // Only this write, tagged WriteRegistorData, produces the success message in
                // CompleteRequestSendExtendData.
                SendRegDataToHW(0x1B000000, sendData, "WriteRegistorData");
            }
            #endregion
        }

        /// <summary>
        /// 写Gamma表
        /// </summary>
        private void SendGammaTable()
        {
            //写Gamma表
            if (_scanBoardProperty != null && _scanBoardProperty.RedGammaTable != null)
            {
                //把该线路的gamma表写入到临时调试文件中
                SaveGammaTableToFile(_scanBoardProperty.RedGammaTable, ConstValue.TEMP_GAMMA_FILE);
                // Each colour is staged in its own temp file, because the write requests below
                // name a file rather than pass the array.
                SaveGammaTableToFile(_scanBoardProperty.GreenGammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
                SaveGammaTableToFile(_scanBoardProperty.BlueGammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);

                // All three requests use the broadcast sender, port and scan-board addresses, so
                // every connected board gets the same tables. Their tags match no success branch,
                // so only failures show a message.
                PackageRequestWriteFile packageRequestRedWriteFile = TGProtocolParser.SetRedGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaTable", false, ConstValue.TEMP_GAMMA_FILE, 0, null, CompleteRequestSendExtendData);
                ServerProxy.SendRequestWriteFile(packageRequestRedWriteFile);

                PackageRequestWriteFile packageRequestGreenWriteFile = TGProtocolParser.SetGreenGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGreenGammaTable", false, ConstValue.TEMP_GREEN_GAMMA_FILE, 0, null, CompleteRequestSendExtendData);
                ServerProxy.SendRequestWriteFile(packageRequestGreenWriteFile);

                PackageRequestWriteFile packageRequestBlueWriteFile = TGProtocolParser.SetBlueGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetBlueGammaTable", false, ConstValue.TEMP_BLUE_GAMMA_FILE, 0, null, CompleteRequestSendExtendData);
                ServerProxy.SendRequestWriteFile(packageRequestBlueWriteFile);
            }
        }
        /// <summary>
        /// 保存Gamma表数据到文件中
        /// </summary>
        /// <param name="gammaTable">Gamma表</param>
        /// <param name="fileName">文件名</param>
        /// <returns>成功或失败</returns>
        public bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            // A null table returns false without touching any file.
            if (gammaTable == null)
                return false;

            FileStream gammaTableFileStream = null;
            try
            {
                // Creates the target folder on demand. FileMode.Create replaces any earlier file,
                // so each send stages fresh data.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                gammaTableFileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                gammaTableFileStream.Write(gammaTable, 0, gammaTable.Length);
                gammaTableFileStream.Close();
                return true;
            }
            catch (Exception)
            {
                // Any I/O error closes a stream that was opened and reports false instead of
                // throwing to the caller.
                if (gammaTableFileStream != null)
                    gammaTableFileStream.Close();
                return false;
            }
        }
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address: the high 16 bits become the data group and the low 16 the
            // address within it. For example, 0x1B000000 gives 0x1B00 and 0x0000, and 0x0100009E
            // gives 0x0100 and 0x009E.
            ushort dataGram = (ushort)(dataAddr >> 16);
            ushort dataAddress = (ushort)dataAddr;
            // data must be non-null because its Length is read here; every caller passes either a
            // literal array or a block already checked for null. Completion always goes to
            // CompleteRequestSendExtendData, where the tag picks the next step.
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName, 0xFE, 0xFF,
                0x01, 0xFF, 0xFFFF,
                dataGram, dataAddress, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length, null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteData(request);

        }
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // The branches touch controls and show message boxes, so a call from another thread is
            // re-posted to the UI thread through Invoke with the same arguments.
            if (!this.InvokeRequired)
            {
                string strResult = string.Empty;
                // A request counts as sent only when the ack code is 0 and both the communication
                // and package results are OK.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.OK && e.Request.PackResult == PackageResults.ok)//发送成功
                {
                    if (e.Request.Tag == "WriteRegistorData")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out strResult))
                        {
                            strResult = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        // Both the SetConfig button and unticking checkBox_SetConfig send this
                        // tag, and the checkbox state tells them apart. When ticked, the chain
                        // goes on after a pause with the one-byte command 0x02, tagged
                        // RemovePointResetCmd.
                        if (checkBox_SetConfig.Checked)
                        {
                            CustomTransform.Delay(300, 10);
                            SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", this.LanguageTable, out strResult))
                            {
                                strResult = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                        }
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        CustomTransform.Delay(100, 5);
                        // The SetConfig button overwrote all three gains with the grade's gain.
                        // Here the gain control's values are put back into the property, and the
                        // register block is sent again as RecoverCurrentGain.
                        int tempRedGain = 0; int tempGreenGain = 0; int tempBlueGain = 0;
                        //电流增益
                        uC_ChipCurrentGain1.GetCurrentGain(out tempRedGain, out tempGreenGain, out tempBlueGain);

                        _extendProperty.RedGain = tempRedGain;
                        _extendProperty.GreenGain = tempGreenGain;
                        _extendProperty.BlueGain = tempBlueGain;

                        byte[] sendData = _extendProperty.GetSpecialGroupBytes();
                        if (sendData != null)
                        {
                            SendRegDataToHW(0x1B000000, sendData, "RecoverCurrentGain");
                        }
                    }
                    else if (e.Request.Tag == "RecoverCurrentGain")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", this.LanguageTable, out strResult))
                        {
                            strResult = "去除成功！";
                        }
                        // Last step of the chain: the button disabled at its start is enabled
                        // again.
                        this.crystalButton_SetConfig.Enabled = true;
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                    }

                }
                else//发送失败
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out strResult))
                    {
                        strResult = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                    // A failure at any step ends the chain, so the button is re-enabled here too.
                    // Failed gamma or mode writes also land in this branch.
                    this.crystalButton_SetConfig.Enabled = true;
                }
            }
            else
            {
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                Invoke(handler, new object[] { sender, e });
            }
        }
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; Cancel leaves everything unchanged.
            string strResult = GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult dr = CustomMessageBox.ShowCustomMessageBox(ParentForm, strResult, "", MessageBoxButtons.OKCancel, MessageBoxIconType.QUESTION);
            if (dr == DialogResult.OK)
            {
                //修改当前UI的显示，然后在显示的时候，赋值给扫描板属性
                _extendProperty.SetChipRegisterDefaultValue();
                // After the reset, ScanCount and MutiRate are restored from the board.
                _extendProperty.ScanCount = (byte)(_scanBoardProperty.StandardLedModuleProp.ScanType);
                _extendProperty.MutiRate = (byte)(_scanBoardProperty.SubFields);
                //把芯片默认参数赋值给当前对应的UI
                if (panel_expert.Visible)
                {
                    // Only the visible view is refreshed, and the mode follows the visible panel.
                    // Nothing reaches the hardware until the send button is pressed.
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI(_extendProperty);
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateNormalUI(_extendProperty);
                }
            }

        }


        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            // The SetConfig button is enabled only while the box is ticked. Unticking writes the
            // register block at once with the flag cleared, tagged RemoveBadPointEn, and the
            // completion handler then shows the cancel message. Ticking only records the flag
            // until the button is pressed.
            this.crystalButton_SetConfig.Enabled = this.checkBox_SetConfig.Checked;

            _extendProperty.FailureEliminationEn = this.checkBox_SetConfig.Checked;
            byte[] sendData = _extendProperty.GetSpecialGroupBytes();//原码发送
            if (!this.checkBox_SetConfig.Checked && sendData != null)
            {
                SendRegDataToHW(0x1B000000, sendData, "RemoveBadPointEn");

            }
        }
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // Stays disabled until the chained requests finish. CompleteRequestSendExtendData
            // re-enables it after the final success or after any failure.
            this.crystalButton_SetConfig.Enabled = false;

            //测试电流增益，按当前电流增益分级表进行重置电流
            _extendProperty.RedGain = _extendProperty.GetGainFromCurrentGainGrade((byte)numericUpDown_CurrentGainGrade.Value);
            _extendProperty.GreenGain = _extendProperty.GetGainFromCurrentGainGrade((byte)numericUpDown_CurrentGainGrade.Value);
            _extendProperty.BlueGain = _extendProperty.GetGainFromCurrentGainGrade((byte)numericUpDown_CurrentGainGrade.Value);

            // All three colours get the single gain derived from the chosen grade before the block
            // is built, so the first write carries those gains. The gain control's own values are
            // put back later, in the RemovePointResetCmd step.
            byte[] sendData = _extendProperty.GetSpecialGroupBytes();//原码发送
            if (sendData != null)
            {
                SendRegDataToHW(0x1B000000, sendData, "RemoveBadPointEn");
            }
        }

        //手动设置Gamma表
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            // The dialog starts from the red table, and its result is applied to all three
            // colours. The using block disposes the form after the dialog closes.
            using (Frm_SetCustomGammaTable frm_SetCustomGamma = new Frm_SetCustomGammaTable())
            {
                frm_SetCustomGamma.GammaTable = _scanBoardProperty.RedGammaTable;
                frm_SetCustomGamma.IsEnable = true;

                frm_SetCustomGamma.StartPosition = FormStartPosition.CenterScreen;
                frm_SetCustomGamma.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);

                if (frm_SetCustomGamma.ShowDialog() != DialogResult.OK)
                    return;

                // Tables change only when CompareGetSelectedType returns false for the old and new
                // red tables, and GammaValue is then set to 254 with them. The new tables reach
                // the hardware on the next send.
                if (!GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, frm_SetCustomGamma.GammaTable))
                {
                    _scanBoardProperty.RedGammaTable = frm_SetCustomGamma.GammaTable;
                    _scanBoardProperty.GreenGammaTable = frm_SetCustomGamma.GammaTable;
                    _scanBoardProperty.BlueGammaTable = frm_SetCustomGamma.GammaTable;
                    _scanBoardProperty.GammaValue = 254;
                }
            }
        }

        private void checkBox_Gain_CheckedChanged(object sender, EventArgs e)
        {
            // The gain control starts hidden in the designer. This box only shows or hides it and
            // leaves the gain values as they are.
            this.uC_ChipCurrentGain1.Visible = this.checkBox_Gain.Checked;
        }
    }
}
