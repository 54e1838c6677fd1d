/*
 * Edits the register settings of the DP3263 chip for a scan board and sends them to hardware, as a
 * panel exported through MEF as a UC_ChipExtendBase. The ScanBdProp setter clones the chip
 * property into _extendProperty, the working copy that both panels read from and write back to:
 * the ordinary panel (per-color combo boxes, spinners, check boxes and gain controls) and the
 * expert panel (seven raw register-group editors). EnabledControl switches between the panels by
 * first pulling the visible panel's values into _extendProperty and then refreshing the other one.
 * A few fields that no control edits are cached when ScanBdProp is assigned, and
 * ResetParamToExtendProp restores them after every rebuild. One gamma byte table in _gammaTable,
 * chosen from three preset files or a manual dialog, is copied to all three color tables. Sending
 * saves the UI, writes the register bytes and then the three gamma files; the bad-point check box
 * and button push single register blocks with blocking writes.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.UI.NewChip;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Drawing;
    using System.Windows.Forms;
    using Nova.Control;
    using Nova.Control.Button;
    using Nova.Equipment.Protocol.TGProtocol;
    using Nova.IO.Port;
    using SyveTra.GigabitSystem.Files;
    using SyveTra.GigabitSystem.UI;
    using Nova.Message.Common;
    using Nova.Windows.Forms;

    /// <summary>
    /// 芯片DP3263的参数界面类。
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public class UC_DP3263Extend : UC_ChipExtendBase
    {
        #region 属性

        /// <summary>
        /// 获取或设置控制器属性类。
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Reading this property is not passive: every get first copies the working
            // _extendProperty into the board's chip property, so callers such as
            // checkBox_SetConfig_CheckedChanged and the coupling-coefficient conversions also
            // publish any unsaved edits held in _extendProperty.
            get
            {
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipDP3263RGBVExtendProperty);
                return _scanBdProp;
            }
            set
            {
                // Only a DP3263 chip property is cloned; for any other type, _extendProperty and
                // the cached fields keep their previous values while _scanBdProp is still replaced
                // below.
                if (value.ChipPropey is ChipDP3263RGBVExtendProperty)
                {
                    ChipDP3263RGBVExtendProperty extendProp = value.ChipPropey as ChipDP3263RGBVExtendProperty;
                    // Cloning keeps edits made on this panel away from the caller's object until
                    // SaveDataParam or a ScanBdProp read copies them back.
                    _extendProperty = (ChipDP3263RGBVExtendProperty)extendProp.Clone();
                    // These five values are not edited by any control here; they are captured now
                    // so ResetParamToExtendProp can put them back after defaults are loaded or
                    // registers are rebuilt from the controls.
                    _gclkMutiRateEn = _extendProperty.GCLKMutiRateEn;
                    _doubleAlongCoefficient = _extendProperty.DoubleAlongCoefficient;
                    _couplingCoefficient7_4R = _extendProperty.RedProperty.CouplingCoefficient7_4;
                    _couplingCoefficient7_4G = _extendProperty.GreenProperty.CouplingCoefficient7_4;
                    _couplingCoefficient7_4B = _extendProperty.BlueProperty.CouplingCoefficient7_4;
                }

                _scanBdProp = value;
            }
        }

        /// <summary>
        /// 获取或设置伽玛表的类型。
        /// </summary>
        public DefaultGammaType GammaType
        {
            // Tracks which preset or manual table is in use; it starts as Manually and is updated
            // by the preset buttons and InitialGammaPopButton.
            get
            {
                return _gammaType;
            }
            set
            {
                _gammaType = value;
            }
        }
        #endregion

        /// <summary>
        /// Cached from the chip property in the ScanBdProp setter; when true it doubles the scale
        /// used by SetCouplingCoefficient and GetCouplingCoefficient.
        /// </summary>
        private bool _gclkMutiRateEn;        //GCLK倍率模式使能
        /// <summary>
        /// Cached like _gclkMutiRateEn; when true it halves the base point used in the
        /// coupling-coefficient conversion.
        /// </summary>
        private bool _doubleAlongCoefficient;  //双沿耦合系数
        //耦合系数高位，界面不修改，保存时恢复
        private byte _couplingCoefficient7_4R;
        private byte _couplingCoefficient7_4G;
        private byte _couplingCoefficient7_4B;
        //当前选中的伽玛按键
        private PopButton _popButton;
        //伽玛表数组
        private byte[] _gammaTable = new byte[512];

        //文件名
        private string GAMMANAMEA = "DP3263_OPT1.gamdat";
        private string GAMMANAMEB = "DP3263_OPT2.gamdat";
        private string GAMMANAMEC = "DP3263_OPT3.gamdat";

        //芯片寄存器属性类
        private ChipDP3263RGBVExtendProperty _extendProperty = new ChipDP3263RGBVExtendProperty();

        //设置界面语言支持
        private string[] _strBlackScreenEnergySaving = new string[] { "性能优先", "低功耗优先" };   //黑屏节能模式

        //伽玛类型
        private DefaultGammaType _gammaType = DefaultGammaType.Manually;

        //临时存储伽玛类型改变时的类
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();

        /// <summary>
        /// 主页人机接口类初始化。
        /// </summary>
        public UC_DP3263Extend()
        {
            InitializeComponent();
            this.ChipType = SyveTra.GigabitSystem.Common.ChipType.Chip_DP3263;
        }

        #region 方法

        /// <summary>
        /// 保存硬件参数到系统控制器属性类。
        /// </summary>
        public override void SaveDataParam()
        {

            // IsAdvancedMode tells which panel holds the current edits; reading from the hidden
            // one would overwrite fresh edits with stale control values.
            if (_extendProperty.IsAdvancedMode)
            {
                GetParamFromAdvaced(_extendProperty);
            }
            else
            {
                GetParamFromOrdinary();
            }

            //把原来没有用到的参数恢复到_extendProperty中，防止没有设置的值丢失
            ResetParamToExtendProp();
            // Publishes the result to the board property the host reads; SendExtendData calls this
            // method first so the bytes it sends match the controls.
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipDP3263RGBVExtendProperty);
        }
        /// <summary>
        /// 设置界面语言。
        /// </summary>
        private void Translate()
        {
            // Every register editor gets the same language file, then the editor titles come from
            // StrRegList, which must hold at least seven entries (indices 0 to 6).
            this.uC_ChipExtendRegFirst.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            this.uC_ChipExtendRegSecond.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            this.uC_ChipExtendRegThird.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            this.uC_ChipExtendRegFourth.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            this.uC_ChipExtendRegFifth.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            this.uC_ChipExtendRegSixth.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            this.uC_ChipExtendRegSeventh.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            this.uC_ChipExtendRegFirst.RegName = this.StrRegList[0];
            this.uC_ChipExtendRegSecond.RegName = this.StrRegList[1];
            this.uC_ChipExtendRegThird.RegName = this.StrRegList[2];
            this.uC_ChipExtendRegFourth.RegName = this.StrRegList[3];
            this.uC_ChipExtendRegFifth.RegName = this.StrRegList[4];
            this.uC_ChipExtendRegSixth.RegName = this.StrRegList[5];
            this.uC_ChipExtendRegSeventh.RegName = this.StrRegList[6];

            // The array entries are overwritten in place, so a later call uses the already
            // translated text as its fallback; IntialComBoxControl reads this array, so Translate
            // must run before it to get translated items.
            this._strBlackScreenEnergySaving[0] = GetLangControlText(LanguageTable, "PerformancePriority", _strBlackScreenEnergySaving[0]);
            this._strBlackScreenEnergySaving[1] = GetLangControlText(LanguageTable, "LowPowerPriority", _strBlackScreenEnergySaving[1]);

            string txt = string.Empty;
            // Falls back to the built-in Chinese title when the language table has no entry for
            // this key.
            if (!CustomTransform.GetLanguageString("CurrentGainOfDecayingPoint", LanguageTable, out txt))
            {
                txt = "去坏点电流增益";
            }

            this.uC_ChipCurrentGain2.SetTitleText(txt);
        }

        /// <summary>
        /// 初始化电流增益设置Box。
        /// </summary>
        private void InitialCurrentGain()
        {
            // Nothing to show without a chip property; both gain controls keep their designer
            // state.
            if (_extendProperty == null)
            {
                return;
            }

            // GainStepInfo is assigned before the gains are pushed so each control already has the
            // step table; both controls share the same step table from _extendProperty.
            this.uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            SetCurrentGain1();

            this.uC_ChipCurrentGain2.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            SetCurrentGain2();
        }

        /// <summary>
        /// 初始化下拉框内容。
        /// </summary>
        private void IntialComBoxControl()
        {
            // 恒流输出拐点等级
            this.cb_RKneeVoltage.Items.Clear();
            this.cb_GKneeVoltage.Items.Clear();
            this.cb_BKneeVoltage.Items.Clear();

            // Each knee-voltage list holds five levels whose item index is stored directly as the
            // chip's inflection-point grade (0 to 4), and GetCurOutputRange maps the same index to
            // a current range, so the order here must match both.
            this.cb_RKneeVoltage.Items.Add("0.18V-0.28V");
            this.cb_RKneeVoltage.Items.Add("0.2V-0.3V");
            this.cb_RKneeVoltage.Items.Add("0.23V-0.4V");
            this.cb_RKneeVoltage.Items.Add("0.26V-0.5V");
            this.cb_RKneeVoltage.Items.Add("0.34V-0.6V");

            this.cb_GKneeVoltage.Items.Add("0.18V-0.28V");
            this.cb_GKneeVoltage.Items.Add("0.2V-0.3V");
            this.cb_GKneeVoltage.Items.Add("0.23V-0.4V");
            this.cb_GKneeVoltage.Items.Add("0.26V-0.5V");
            this.cb_GKneeVoltage.Items.Add("0.34V-0.6V");

            this.cb_BKneeVoltage.Items.Add("0.18V-0.28V");
            this.cb_BKneeVoltage.Items.Add("0.2V-0.3V");
            this.cb_BKneeVoltage.Items.Add("0.23V-0.4V");
            this.cb_BKneeVoltage.Items.Add("0.26V-0.5V");
            this.cb_BKneeVoltage.Items.Add("0.34V-0.6V");

            // 去坏点恒流输出拐点等级
            this.cb_RKneeVoltageBadPoint.Items.Clear();
            this.cb_GKneeVoltageBadPoint.Items.Clear();
            this.cb_BKneeVoltageBadPoint.Items.Clear();

            // The bad-point lists use the same five levels; their index is stored as
            // ErrConstantCurrentOutputInflectionPointGrade for each color.
            this.cb_RKneeVoltageBadPoint.Items.Add("0.18V-0.28V");
            this.cb_RKneeVoltageBadPoint.Items.Add("0.2V-0.3V");
            this.cb_RKneeVoltageBadPoint.Items.Add("0.23V-0.4V");
            this.cb_RKneeVoltageBadPoint.Items.Add("0.26V-0.5V");
            this.cb_RKneeVoltageBadPoint.Items.Add("0.34V-0.6V");

            this.cb_GKneeVoltageBadPoint.Items.Add("0.18V-0.28V");
            this.cb_GKneeVoltageBadPoint.Items.Add("0.2V-0.3V");
            this.cb_GKneeVoltageBadPoint.Items.Add("0.23V-0.4V");
            this.cb_GKneeVoltageBadPoint.Items.Add("0.26V-0.5V");
            this.cb_GKneeVoltageBadPoint.Items.Add("0.34V-0.6V");

            this.cb_BKneeVoltageBadPoint.Items.Add("0.18V-0.28V");
            this.cb_BKneeVoltageBadPoint.Items.Add("0.2V-0.3V");
            this.cb_BKneeVoltageBadPoint.Items.Add("0.23V-0.4V");
            this.cb_BKneeVoltageBadPoint.Items.Add("0.26V-0.5V");
            this.cb_BKneeVoltageBadPoint.Items.Add("0.34V-0.6V");

            // 黑屏节能模式
            this.comBox_BlackScreenEnergySaving.Items.Clear();
            // Index 0 is the performance item and index 1 the low-power item; the selected index
            // is stored as BlackScreenEnergySaving, so this order must stay fixed.
            this.comBox_BlackScreenEnergySaving.Items.Add(_strBlackScreenEnergySaving[0]);
            this.comBox_BlackScreenEnergySaving.Items.Add(_strBlackScreenEnergySaving[1]);
        }

        /// <summary>
        /// 界面加载处理函数。
        /// </summary>
        private void UC_DP3263Extend_Load(object sender, EventArgs e)
        {
            // 设置语言
            this.UpdateLanguage();
            // Translate runs after the base language update and fills the translated black-screen
            // strings before IntialComBoxControl copies them into the combo box.
            this.Translate();
            //初始化电流增益
            this.InitialCurrentGain();

            // Items must exist before UpdateOrdinaryUI sets SelectedIndex, since a ComboBox
            // rejects an index beyond its item count.
            this.IntialComBoxControl();

            // 设置界面随参数改变
            this.InitialGammaPopButton();
            // Both panels are filled from _extendProperty first, so the save-and-refresh round
            // trip inside EnabledControl below reads back the same values.
            this.UpdateOrdinaryUI();
            this.UpdateRegUIControl();

            //设置展开界面
            this.EnabledControl(_extendProperty.IsAdvancedMode, true);
            // The expert panel is designed off to the right at x=740; moving it onto the ordinary
            // panel's position makes the two overlap so Visible alone chooses which one shows, and
            // the width of 722 crops the 1466-pixel designer layout.
            this.panel_Expert.Location = this.panel_Normal.Location;
            this.Size = new Size(722, this.Size.Height);
        }

        /// <summary>
        /// 切换按钮点击事件。
        /// </summary>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Toggles the mode; EnabledControl saves the panel being left before showing the
            // other, so edits survive the switch.
            this.EnabledControl(!_extendProperty.IsAdvancedMode, false);
        }

        /// <summary>
        /// 恢复默认参数值按钮点击事件。
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; nothing is reset unless the user presses OK.
            string txt = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, txt, string.Empty,
                MessageBoxButtons.OKCancel, MessageBoxIconType.Question) == DialogResult.OK)
            {
                // Defaults replace every register, including fields no control shows, so
                // ResetParamToExtendProp restores the cached GCLK, double-edge and
                // CouplingCoefficient7_4 values right after.
                _extendProperty.SetChipRegisterDefaultValue();
                ResetParamToExtendProp();
                //恢复去坏点电流增益与恒流输出拐点等级
                _extendProperty.ReturnErrGain();
                // The bad-point gain and the per-color bad-point knee grades get their own reset
                // calls beside the register defaults.
                _extendProperty.RedProperty.ReturnErrConstantCurrentOutputInflectionPointGrade();
                _extendProperty.GreenProperty.ReturnErrConstantCurrentOutputInflectionPointGrade();
                _extendProperty.BlueProperty.ReturnErrConstantCurrentOutputInflectionPointGrade();
                // The mode follows whichever panel is visible, and only that panel is refreshed;
                // the hidden one is refreshed later when EnabledControl switches to it.
                if (this.panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateRegUIControl();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }

                //生成伽玛
                int[] gammaArray;
                byte[] gamTable = null;
                // The gamma curve is regenerated from the board's gamma value and gray settings at
                // the HD16_16 length; when generation fails gamTable stays null and the board
                // tables and _gammaTable keep their old contents.
                if (this.GenerateGammaTable(_scanBdProp, HDEnableMode.HD16_16, out gammaArray) == true)
                {
                    gamTable = GammaTableInfo.GetGammaTableValue(gammaArray);
                    // Array.Copy into the existing board tables needs each to be at least as long
                    // as the generated table, unlike ChangeGammaValue, which grows them first.
                    System.Array.Copy(gamTable, _scanBdProp.RedGammaTable, gamTable.Length);
                    System.Array.Copy(gamTable, _scanBdProp.GreenGammaTable, gamTable.Length);
                    System.Array.Copy(gamTable, _scanBdProp.BlueGammaTable, gamTable.Length);
                    // Writes the same three temp gamma files that SendExtendData also writes
                    // before its file requests.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, _scanBdProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, _scanBdProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, _scanBdProp.BlueGammaTable, true);
                }

                if (gamTable != null)
                {
                    _gammaTable = gamTable;
                }
                // Clears every preset highlight so no preset looks selected after the
                // regeneration.
                AllowSenderSingleRidge(null);

            }
        }
        /// <summary>
        /// 生成伽玛表。
        /// </summary>
        public bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, out int[] gammaArray)
        {
            bool linear;
            bool rev;
            bool ciex;
            byte logicalGamma = 28;

            // The conversion also reports the reverse and CIE flags, which are passed on to the
            // curve below.
            logicalGamma = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out linear, out rev, out ciex);
            // Out-of-range logical values fall back to 28; a value of 45, for example, becomes 28,
            // and 28 turns into a curve exponent of 2.8 below.
            if (logicalGamma < 10 || logicalGamma > 40)
            {
                logicalGamma = 28;
            }

            //重新生成伽玛表
            int gammaTableLen = CustomTransform.GetGammaTableLenghtByHDEnableMode(hDEnable);  //首先需要根据硬件能力去获取不同的伽玛Buffer长度。
            // gammaArray is allocated at the length for the HD mode before the curve is computed;
            // callers must still check the return value before using it.
            gammaArray = new int[gammaTableLen];

            try
            {
                // CountGammaCurve fills gammaArray from the gray depth, low-gray query and gray
                // realization settings; any exception it throws becomes a false result here.
                GammaTableInfo.CountGammaCurve(out gammaArray, logicalGamma / 10f,
                    scanBoardProp.GrayDepth, 1.0, rev, ciex, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize, 0xFFFF, gammaTableLen);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 发送按钮点击事件。
        /// </summary>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            // Sending runs on the UI thread; the gamma results arrive later through
            // CompleteRequestSendExtendData.
            this.SendExtendData();
        }

        /// <summary>
        /// 红色恒流输出拐线选择改变事件。
        /// </summary>
        private void cb_RKneeVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the current range for the chosen knee level; no selection (-1) falls through
            // to the default text in GetCurOutputRange.
            this.TB_RCurOutputRange.Text = GetCurOutputRange(this.cb_RKneeVoltage.SelectedIndex);
        }

        /// <summary>
        /// 绿色恒流输出拐线选择改变事件。
        /// </summary>
        private void cb_GKneeVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.TB_GCurOutputRange.Text = GetCurOutputRange(this.cb_GKneeVoltage.SelectedIndex);
        }

        /// <summary>
        /// 蓝色恒流输出拐线选择改变事件。
        /// </summary>
        private void cb_BKneeVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.TB_BCurOutputRange.Text = GetCurOutputRange(this.cb_BKneeVoltage.SelectedIndex);
        }
        /// <summary>
        /// 是否去除坏点选择事件。
        /// </summary>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            // With a chip property present, the flag is set on all three colors, the board's
            // IsStarSwipPoint flag is set through the ScanBdProp getter (which also copies
            // _extendProperty into the board), and group 4 plus the bad-point blocks go straight
            // to hardware.
            if (_extendProperty != null)
            {
                _extendProperty.RedProperty.FailureLEDElimination = this.checkBox_SetConfig.Checked;
                _extendProperty.GreenProperty.FailureLEDElimination = this.checkBox_SetConfig.Checked;
                _extendProperty.BlueProperty.FailureLEDElimination = this.checkBox_SetConfig.Checked;
                this.ScanBdProp.IsStarSwipPoint = this.checkBox_SetConfig.Checked;
                // The manual bad-point button is usable only while the feature is enabled.
                this.crystalButton_SetConfig.Enabled = this.checkBox_SetConfig.Checked;
                SendEnableDataToHW();
            }
            // Runs even when _extendProperty is null, passing the checked state on to
            // SetBadPointEnToHW.
            this.SetBadPointEnToHW(this.checkBox_SetConfig.Checked);
        }

        /// <summary>
        ///去坏点按键事件。
        /// </summary>
        private void crystalButton_SetConfig_Click_1(object sender, EventArgs e)
        {
            // Disabled at once to block repeated clicks; CompleteRequestSendExtendData,
            // UpdateOrdinaryUI and the check box handler each set it back to the check box state.
            this.crystalButton_SetConfig.Enabled = false;
            if (this.checkBox_SetConfig.Checked)
            {
                // Blocking write of the single byte 0x02 to address 0x100009E; the call waits up
                // to five seconds and its result is not checked.
                SendSynchronizeCmd(0x100009E, new byte[] { 0x02 });
            }
        }

        #region 电流相关处理

        /// <summary>
        /// Converts each stored color gain to a step via GetStepCurrentGain and pushes the three
        /// steps to the first gain control; only the step values are passed on.
        /// </summary>
        private void SetCurrentGain1()
        {
            int gain;
            float curOutPut;
            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain, out gain, out curOutPut);

            int gain1;
            float curOutPut1;
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain, out gain1, out curOutPut1);

            int gain2;
            float curOutPut2;
            _extendProperty.GetStepCurrentGain(_extendProperty.BlueGain, out gain2, out curOutPut2);

            this.uC_ChipCurrentGain1.SetCurrentGain(gain, gain1, gain2);
        }


        /// <summary>
        /// Same conversion as SetCurrentGain1, but for the bad-point gains ErrRedGain, ErrGreenGain
        /// and ErrBlueGain, shown in the second gain control.
        /// </summary>
        private void SetCurrentGain2()
        {
            int gain;
            float curOutPut;
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrRedGain, out gain, out curOutPut);

            int gain1;
            float curOutPut1;
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrGreenGain, out gain1, out curOutPut1);

            int gain2;
            float curOutPut2;
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrBlueGain, out gain2, out curOutPut2);

            this.uC_ChipCurrentGain2.SetCurrentGain(gain, gain1, gain2);
        }

        /// <summary>
        /// 获取输出电流范围。index从0-4分别对应着0.18v-18ma，0.2v-21ma，
        /// 0.23v-25ma，0.26v-30ma，0.34v-36ma。
        /// </summary>
        private string GetCurOutputRange(int index)
        {
            // Indices 0 to 4 give upper limits of 18, 21, 25, 30 and 36 mA, all starting at 0.5
            // mA; any other index, including -1 for no selection, keeps the 21 mA text of index 1.
            // Index 3, for example, returns "0.5mA~30mA".
            string str = "0.5mA~21mA";
            switch (index)
            {
                case 0:
                    str = "0.5mA~18mA";
                    break;
                case 1:
                    str = "0.5mA~21mA";
                    break;
                case 2:
                    str = "0.5mA~25mA";
                    break;
                case 3:
                    str = "0.5mA~30mA";
                    break;
                case 4:
                    str = "0.5mA~36mA";
                    break;
                default:
                    break;
            }
            return str;
        }

        /// <summary>
        /// 耦合系数
        /// </summary>
        private byte SetCouplingCoefficient(decimal level)
        {
            // Converts a coefficient level to register units: level × (125 / DclkUnitCycle / d) ×
            // 0.3 × g, where d and g are 1 or 2. With DclkUnitCycle 5 and both flags off, level
            // 1.0 gives base point 25 and 1.0 × 25 × 0.3 = 7.5, which the byte cast truncates to
            // 7; with GCLK multi-rate on it becomes 15.
            float gclkMutiRateEnSquare = 1;     //时钟模式为多倍率时*2
            float doubleAlongCoefficientSquare = 1;     //双沿耦合系数

            if (_gclkMutiRateEn)
            {
                gclkMutiRateEnSquare = 2;
            }

            if (_doubleAlongCoefficient)
            {
                doubleAlongCoefficientSquare = 2;
            }

            // With double-edge on, a DclkUnitCycle of 5 gives 25 / 2 = 12.5; reading ScanBdProp
            // here also copies _extendProperty into the board property.
            float basePoint = 125 / this.ScanBdProp.DclkUnitCycle / doubleAlongCoefficientSquare;

            // The unrounded value is kept in the static field before the byte cast drops the
            // fraction.
            _TempcouplingCoefficient = (float)((float)level * basePoint * 0.3 * gclkMutiRateEnSquare);
            return (byte)_TempcouplingCoefficient;
        }

        /// <summary>
        /// Static, so the latest value is shared by every instance of this panel.
        /// </summary>
        private static float _TempcouplingCoefficient;
        /// <summary>
        /// 耦合系数
        /// </summary>
        private decimal GetCouplingCoefficient(byte regValue)
        {
            // Inverse of SetCouplingCoefficient: level = register / (0.3 × base point × g),
            // clamped to 0.5..2.0, the same bounds as the coefficient spinners. With base point
            // 25, register 7 gives 7 / 7.5 ≈ 0.93 and register 30 gives 4, clamped to 2; the
            // truncation on save means level 1.0 reads back as about 0.93.
            float gclkMutiRateEnSquare = 1;     //时钟模式为多倍率时*2
            float doubleAlongCoefficientSquare = 1;     //双沿耦合系数

            if (_gclkMutiRateEn)
            {
                gclkMutiRateEnSquare = 2;
            }

            if (_doubleAlongCoefficient)
            {
                doubleAlongCoefficientSquare = 2;
            }

            float basePoint = 125 / this.ScanBdProp.DclkUnitCycle / doubleAlongCoefficientSquare;

            return (decimal)Math.Min(Math.Max((float)(regValue / (0.3 * basePoint * gclkMutiRateEnSquare)), 0.5f), 2f);
        }

        #endregion

        #region 高级参数对话框处理

        /// <summary>
        /// 使能某参数，主要用于切换界面。
        /// </summary>
        private void EnabledControl(bool enable, bool isInital)
        {
            // Going to advanced (enable true) reads the ordinary controls into _extendProperty,
            // restores the cached fields and refreshes the register editors; going back parses the
            // register editors and refreshes the ordinary controls. The button caption names the
            // mode the next click switches to.
            string txt = string.Empty;
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out txt))
                {
                    txt = "普通模式";
                }

                crystalButton_Advance.Text = txt;
                panel_Expert.Visible = true;

                // Ordinary values must be captured before the expert editors are refreshed, or the
                // editors would show values from before the user's edits.
                GetParamFromOrdinary();

                ResetParamToExtendProp();
                UpdateRegUIControl();
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out txt))
                {
                    txt = "高级模式";
                }

                panel_Expert.Visible = false;
                crystalButton_Advance.Text = txt;
                // The register editors are parsed before the ordinary controls are refreshed, so
                // raw byte edits appear in the combo boxes and spinners.
                GetParamFromAdvaced(_extendProperty);

                UpdateOrdinaryUI();
            }

            // IsAdvancedMode is set last; SaveDataParam and the toggle handler read it to pick the
            // source panel.
            _extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// Writes the values cached in the ScanBdProp setter back into _extendProperty. It follows
        /// every step that rebuilds the whole register set (defaults, register parsing, ordinary
        /// save), so edits to these bits in the raw register editors are replaced by the cached
        /// values.
        /// </summary>
        private void ResetParamToExtendProp()
        {
            if (_scanBdProp == null || _extendProperty == null)
            {
                return;
            }

            _extendProperty.GCLKMutiRateEn = _gclkMutiRateEn;
            _extendProperty.DoubleAlongCoefficient = _doubleAlongCoefficient;
            _extendProperty.RedProperty.CouplingCoefficient7_4 = _couplingCoefficient7_4R;
            _extendProperty.GreenProperty.CouplingCoefficient7_4 = _couplingCoefficient7_4G;
            _extendProperty.BlueProperty.CouplingCoefficient7_4 = _couplingCoefficient7_4B;
        }
        /// <summary>
        /// 高级模式下获取参数。
        /// </summary>
        private void GetParamFromAdvaced(ChipDP3263RGBVExtendProperty extendProperty)
        {
            // Returns without change when the chip property or its red part is null.
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.RedProperty == null || extendProperty.RedProperty == null)
            {
                return;
            }

            // The seven editors map in order to groups 0 to 6 of FromOneGroupBytes; the order must
            // match GetGroupBytes in UpdateRegUIControl.
            byte[] regValueOne = this.uC_ChipExtendRegFirst.GetRegValue();
            byte[] regValueTwo = this.uC_ChipExtendRegSecond.GetRegValue();
            byte[] regValueThree = this.uC_ChipExtendRegThird.GetRegValue();
            byte[] regValueFour = this.uC_ChipExtendRegFourth.GetRegValue();
            byte[] regValueFive = this.uC_ChipExtendRegFifth.GetRegValue();
            byte[] regValueSix = this.uC_ChipExtendRegSixth.GetRegValue();
            byte[] regValueSeven = this.uC_ChipExtendRegSeventh.GetRegValue();

            _extendProperty.FromOneGroupBytes(regValueOne, 0);
            _extendProperty.FromOneGroupBytes(regValueTwo, 1);
            _extendProperty.FromOneGroupBytes(regValueThree, 2);
            _extendProperty.FromOneGroupBytes(regValueFour, 3);
            _extendProperty.FromOneGroupBytes(regValueFive, 4);
            _extendProperty.FromOneGroupBytes(regValueSix, 5);
            _extendProperty.FromOneGroupBytes(regValueSeven, 6);
        }

        /// <summary>
        /// 高级模式下更新UI控件。
        /// </summary>
        private void UpdateRegUIControl()
        {
            // Leaves the editors unchanged when the chip property or any color part is null.
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }

            // Groups 0 to 6 feed the First to Seventh editors, mirroring GetParamFromAdvaced.
            byte[] regValueOne = _extendProperty.GetGroupBytes(0);
            byte[] regValueTwo = _extendProperty.GetGroupBytes(1);
            byte[] regValueThree = _extendProperty.GetGroupBytes(2);
            byte[] regValueFour = _extendProperty.GetGroupBytes(3);
            byte[] regValueFive = _extendProperty.GetGroupBytes(4);
            byte[] regValueSix = _extendProperty.GetGroupBytes(5);
            byte[] regValueSeven = _extendProperty.GetGroupBytes(6);

            this.uC_ChipExtendRegFirst.UpdataRegValue(regValueOne);
            this.uC_ChipExtendRegSecond.UpdataRegValue(regValueTwo);
            this.uC_ChipExtendRegThird.UpdataRegValue(regValueThree);
            this.uC_ChipExtendRegFourth.UpdataRegValue(regValueFour);
            this.uC_ChipExtendRegFifth.UpdataRegValue(regValueFive);
            this.uC_ChipExtendRegSixth.UpdataRegValue(regValueSix);
            this.uC_ChipExtendRegSeventh.UpdataRegValue(regValueSeven);
        }

        /// <summary>
        /// 普通模式下获取参数。
        /// </summary>
        private void GetParamFromOrdinary()
        {
            // Creates a fresh chip property when none exists so the control values can still be
            // stored.
            if (_extendProperty == null)
            {
                _extendProperty = new ChipDP3263RGBVExtendProperty();
            }

            // SelectedIndex is stored as the grade, so item n of a knee list is grade n; a list
            // with no selection gives -1, which the byte cast turns into 255.
            _extendProperty.RedProperty.ConstantCurrentOutputInflectionPointGrade = (byte)this.cb_RKneeVoltage.SelectedIndex;
            _extendProperty.GreenProperty.ConstantCurrentOutputInflectionPointGrade = (byte)this.cb_GKneeVoltage.SelectedIndex;
            _extendProperty.BlueProperty.ConstantCurrentOutputInflectionPointGrade = (byte)this.cb_BKneeVoltage.SelectedIndex;

            _extendProperty.RedProperty.ErrConstantCurrentOutputInflectionPointGrade = (byte)this.cb_RKneeVoltageBadPoint.SelectedIndex;
            _extendProperty.GreenProperty.ErrConstantCurrentOutputInflectionPointGrade = (byte)this.cb_GKneeVoltageBadPoint.SelectedIndex;
            _extendProperty.BlueProperty.ErrConstantCurrentOutputInflectionPointGrade = (byte)this.cb_BKneeVoltageBadPoint.SelectedIndex;

            // The spinner values are cast to byte; the designer limits them to 1..3 for pitting,
            // 0..3 for coarse smoothing, 0..15 for fine smoothing and 0..31 for shadow and
            // coupling levels.
            _extendProperty.RedProperty.LowGreyPittingOptimization = (byte)this.numUD_RLowGreyPittingOptimization.Value;
            _extendProperty.GreenProperty.LowGreyPittingOptimization = (byte)this.numUD_GLowGreyPittingOptimization.Value;
            _extendProperty.BlueProperty.LowGreyPittingOptimization = (byte)this.numUD_BLowGreyPittingOptimization.Value;

            _extendProperty.RedProperty.GammaSmoothingLevelCoarse = (byte)this.numUD_GammaSmoothingLevelCoarseR.Value;
            _extendProperty.GreenProperty.GammaSmoothingLevelCoarse = (byte)this.numUD_GammaSmoothingLevelCoarseG.Value;
            _extendProperty.BlueProperty.GammaSmoothingLevelCoarse = (byte)this.numUD_GammaSmoothingLevelCoarseB.Value;

            _extendProperty.RedProperty.GammaSmoothingLevelExquisite = (byte)this.numUD_GammaSmoothingLevelExquisiteR.Value;
            _extendProperty.GreenProperty.GammaSmoothingLevelExquisite = (byte)this.numUD_GammaSmoothingLevelExquisiteG.Value;
            _extendProperty.BlueProperty.GammaSmoothingLevelExquisite = (byte)this.numUD_GammaSmoothingLevelExquisiteB.Value;

            _extendProperty.RedProperty.GammaSmoothingLevelCoarseEn = this.checkBox_GammaSmoothingLevelCoarseEnR.Checked;
            _extendProperty.GreenProperty.GammaSmoothingLevelCoarseEn = this.checkBox_GammaSmoothingLevelCoarseEnG.Checked;
            _extendProperty.BlueProperty.GammaSmoothingLevelCoarseEn = this.checkBox_GammaSmoothingLevelCoarseEnB.Checked;

            _extendProperty.RedProperty.GammaSmoothingLevelExquisiteEn = this.checkBox_GammaSmoothingLevelExquisiteEnR.Checked;
            _extendProperty.GreenProperty.GammaSmoothingLevelExquisiteEn = this.checkBox_GammaSmoothingLevelExquisiteEnG.Checked;
            _extendProperty.BlueProperty.GammaSmoothingLevelExquisiteEn = this.checkBox_GammaSmoothingLevelExquisiteEnB.Checked;

            _extendProperty.RedProperty.ShadowEliminationLevel = (byte)this.numUD_ShadowEliminationLevelR.Value;
            _extendProperty.GreenProperty.ShadowEliminationLevel = (byte)this.numUD_ShadowEliminationLevelG.Value;
            _extendProperty.BlueProperty.ShadowEliminationLevel = (byte)this.numUD_ShadowEliminationLevelB.Value;

            _extendProperty.RedProperty.ShadowEliminationLevelEnable = this.checkBox_ShadowEliminationLevelR.Checked;
            _extendProperty.GreenProperty.ShadowEliminationLevelEnable = this.checkBox_ShadowEliminationLevelG.Checked;
            _extendProperty.BlueProperty.ShadowEliminationLevelEnable = this.checkBox_ShadowEliminationLevelB.Checked;

            _extendProperty.RedProperty.CouplingOptimization = this.checkBox_CouplingOptimizationR.Checked;
            _extendProperty.GreenProperty.CouplingOptimization = this.checkBox_CouplingOptimizationG.Checked;
            _extendProperty.BlueProperty.CouplingOptimization = this.checkBox_CouplingOptimizationB.Checked;

            _extendProperty.RedProperty.CouplingOptimizationLevel = (byte)this.numUD_CouplingOptimizationLevelR.Value;
            _extendProperty.GreenProperty.CouplingOptimizationLevel = (byte)this.numUD_CouplingOptimizationLevelG.Value;
            _extendProperty.BlueProperty.CouplingOptimizationLevel = (byte)this.numUD_CouplingOptimizationLevelB.Value;

            _extendProperty.RedProperty.CouplingOptimizationLevelEn = this.checkBox_CouplingOptimizationLevelR.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationLevelEn = this.checkBox_CouplingOptimizationLevelG.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationLevelEn = this.checkBox_CouplingOptimizationLevelB.Checked;

            // The 0.5..2.0 level shown in the spinner is converted to register units by
            // SetCouplingCoefficient and stored in CouplingCoefficient3_0; CouplingCoefficient7_4
            // is left to ResetParamToExtendProp.
            _extendProperty.RedProperty.CouplingCoefficient3_0 = this.SetCouplingCoefficient(this.numUD_CouplingCoefficientR.Value);
            _extendProperty.GreenProperty.CouplingCoefficient3_0 = this.SetCouplingCoefficient(this.numUD_CouplingCoefficientG.Value);
            _extendProperty.BlueProperty.CouplingCoefficient3_0 = this.SetCouplingCoefficient(this.numUD_CouplingCoefficientB.Value);

            _extendProperty.BlackScreenEnergySaving = (byte)this.comBox_BlackScreenEnergySaving.SelectedIndex;
            // Only the red part takes the check box here; the check box handler sets all three
            // colors, and UpdateOrdinaryUI reads the flag back from red.
            _extendProperty.RedProperty.FailureLEDElimination = this.checkBox_SetConfig.Checked;

            int errR;
            int errG;
            int errB;
            // Bad-point gains come from the second gain control and normal gains from the first;
            // the values GetCurrentGain returns are stored as they are.
            this.uC_ChipCurrentGain2.GetCurrentGain(out errR, out errG, out errB);
            _extendProperty.ErrRedGain = errR;
            _extendProperty.ErrGreenGain = errG;
            _extendProperty.ErrBlueGain = errB;


            int curR;
            int curG;
            int curB;
            this.uC_ChipCurrentGain1.GetCurrentGain(out curR, out curG, out curB);
            _extendProperty.RedGain = curR;
            _extendProperty.GreenGain = curG;
            _extendProperty.BlueGain = curB;

        }

        /// <summary>
        /// 普通模式下更新UI控件。
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // Leaves the controls unchanged when there is no chip property.
            if (_extendProperty == null)
            {
                return;
            }

            // Grades must be 0 to 4, since each list holds five items; a larger grade makes the
            // ComboBox throw ArgumentOutOfRangeException.
            this.cb_RKneeVoltage.SelectedIndex = _extendProperty.RedProperty.ConstantCurrentOutputInflectionPointGrade;
            this.cb_GKneeVoltage.SelectedIndex = _extendProperty.GreenProperty.ConstantCurrentOutputInflectionPointGrade;
            this.cb_BKneeVoltage.SelectedIndex = _extendProperty.BlueProperty.ConstantCurrentOutputInflectionPointGrade;
            // The SelectedIndexChanged handlers update these boxes only when the index actually
            // changes, so the texts are also set here.
            this.TB_RCurOutputRange.Text = GetCurOutputRange(this.cb_RKneeVoltage.SelectedIndex);
            this.TB_GCurOutputRange.Text = GetCurOutputRange(this.cb_GKneeVoltage.SelectedIndex);
            this.TB_BCurOutputRange.Text = GetCurOutputRange(this.cb_BKneeVoltage.SelectedIndex);
            //去坏点形式下的恒流输出拐点等级
            this.cb_RKneeVoltageBadPoint.SelectedIndex = _extendProperty.RedProperty.ErrConstantCurrentOutputInflectionPointGrade;
            this.cb_GKneeVoltageBadPoint.SelectedIndex = _extendProperty.GreenProperty.ErrConstantCurrentOutputInflectionPointGrade;
            this.cb_BKneeVoltageBadPoint.SelectedIndex = _extendProperty.BlueProperty.ErrConstantCurrentOutputInflectionPointGrade;
            // 低灰麻点优化
            SetNumericUpDownControlValue(numUD_RLowGreyPittingOptimization, _extendProperty.RedProperty.LowGreyPittingOptimization);
            SetNumericUpDownControlValue(numUD_GLowGreyPittingOptimization, _extendProperty.GreenProperty.LowGreyPittingOptimization);
            SetNumericUpDownControlValue(numUD_BLowGreyPittingOptimization, _extendProperty.BlueProperty.LowGreyPittingOptimization);

            // Gamma平滑（粗调）
            SetNumericUpDownControlValue(numUD_GammaSmoothingLevelCoarseR, _extendProperty.RedProperty.GammaSmoothingLevelCoarse);
            SetNumericUpDownControlValue(numUD_GammaSmoothingLevelCoarseG, _extendProperty.GreenProperty.GammaSmoothingLevelCoarse);
            SetNumericUpDownControlValue(numUD_GammaSmoothingLevelCoarseB, _extendProperty.BlueProperty.GammaSmoothingLevelCoarse);

            // Gamma平滑（细调）
            SetNumericUpDownControlValue(numUD_GammaSmoothingLevelExquisiteR, _extendProperty.RedProperty.GammaSmoothingLevelExquisite);
            SetNumericUpDownControlValue(numUD_GammaSmoothingLevelExquisiteG, _extendProperty.GreenProperty.GammaSmoothingLevelExquisite);
            SetNumericUpDownControlValue(numUD_GammaSmoothingLevelExquisiteB, _extendProperty.BlueProperty.GammaSmoothingLevelExquisite);

            this.checkBox_GammaSmoothingLevelCoarseEnR.Checked = _extendProperty.RedProperty.GammaSmoothingLevelCoarseEn;
            this.checkBox_GammaSmoothingLevelCoarseEnG.Checked = _extendProperty.GreenProperty.GammaSmoothingLevelCoarseEn;
            this.checkBox_GammaSmoothingLevelCoarseEnB.Checked = _extendProperty.BlueProperty.GammaSmoothingLevelCoarseEn;

            this.checkBox_GammaSmoothingLevelExquisiteEnR.Checked = _extendProperty.RedProperty.GammaSmoothingLevelExquisiteEn;
            this.checkBox_GammaSmoothingLevelExquisiteEnG.Checked = _extendProperty.GreenProperty.GammaSmoothingLevelExquisiteEn;
            this.checkBox_GammaSmoothingLevelExquisiteEnB.Checked = _extendProperty.BlueProperty.GammaSmoothingLevelExquisiteEn;

            // 消影等级（低灰白平衡）
            SetNumericUpDownControlValue(numUD_ShadowEliminationLevelR, _extendProperty.RedProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numUD_ShadowEliminationLevelG, _extendProperty.GreenProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numUD_ShadowEliminationLevelB, _extendProperty.BlueProperty.ShadowEliminationLevel);

            this.checkBox_ShadowEliminationLevelR.Checked = _extendProperty.RedProperty.ShadowEliminationLevelEnable;
            this.checkBox_ShadowEliminationLevelG.Checked = _extendProperty.GreenProperty.ShadowEliminationLevelEnable;
            this.checkBox_ShadowEliminationLevelB.Checked = _extendProperty.BlueProperty.ShadowEliminationLevelEnable;

            // 耦合优化使能
            this.checkBox_CouplingOptimizationR.Checked = _extendProperty.RedProperty.CouplingOptimization;
            this.checkBox_CouplingOptimizationG.Checked = _extendProperty.GreenProperty.CouplingOptimization;
            this.checkBox_CouplingOptimizationB.Checked = _extendProperty.BlueProperty.CouplingOptimization;

            // 耦合优化等级
            SetNumericUpDownControlValue(numUD_CouplingOptimizationLevelR, _extendProperty.RedProperty.CouplingOptimizationLevel);
            SetNumericUpDownControlValue(numUD_CouplingOptimizationLevelG, _extendProperty.GreenProperty.CouplingOptimizationLevel);
            SetNumericUpDownControlValue(numUD_CouplingOptimizationLevelB, _extendProperty.BlueProperty.CouplingOptimizationLevel);

            this.checkBox_CouplingOptimizationLevelR.Checked = _extendProperty.RedProperty.CouplingOptimizationLevelEn;
            this.checkBox_CouplingOptimizationLevelG.Checked = _extendProperty.GreenProperty.CouplingOptimizationLevelEn;
            this.checkBox_CouplingOptimizationLevelB.Checked = _extendProperty.BlueProperty.CouplingOptimizationLevelEn;

            //耦合系数
            SetNumericUpDownControlValue(numUD_CouplingCoefficientR, this.GetCouplingCoefficient(_extendProperty.RedProperty.CouplingCoefficient3_0));
            SetNumericUpDownControlValue(numUD_CouplingCoefficientG, this.GetCouplingCoefficient(_extendProperty.GreenProperty.CouplingCoefficient3_0));
            SetNumericUpDownControlValue(numUD_CouplingCoefficientB, this.GetCouplingCoefficient(_extendProperty.BlueProperty.CouplingCoefficient3_0));

            // The stored value must be 0 or 1, since the combo box holds two items.
            this.comBox_BlackScreenEnergySaving.SelectedIndex = _extendProperty.BlackScreenEnergySaving;
            // Changing Checked raises checkBox_SetConfig_CheckedChanged, which writes the
            // bad-point registers to hardware, so refreshing the panel with a different red flag
            // also sends data.
            this.checkBox_SetConfig.Checked = _extendProperty.RedProperty.FailureLEDElimination;
            this.crystalButton_SetConfig.Enabled = this.checkBox_SetConfig.Checked;

            // Gains are pushed last, with the bad-point control before the normal one.
            SetCurrentGain2();
            SetCurrentGain1();
        }
        #endregion

        #region 伽玛表及相关处理
        /// <summary>
        /// 检查并初始化伽玛表按键。
        /// </summary>
        private void InitialGammaPopButton()
        {
            // Compares the board's red gamma table with the three preset files in the order OPT1,
            // OPT2, OPT3; the first match sets the gamma type, highlights its button and loads the
            // preset into _gammaTable. Without a match, the red table is copied as a custom table,
            // no button is highlighted and _gammaType keeps its value.
            if (_scanBdProp != null)
            {
                byte[] gammaByte = this.GetFileGammaTable(GAMMANAMEA);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammaByte))
                {
                    _gammaType = DefaultGammaType.TypeA;
                    AllowSenderSingleRidge(this.popButton_50Hz_OPT1);
                    Array.Copy(gammaByte, _gammaTable, gammaByte.Length);
                    return;
                }

                gammaByte = this.GetFileGammaTable(GAMMANAMEB);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammaByte))
                {
                    _gammaType = DefaultGammaType.TypeB;
                    this.AllowSenderSingleRidge(popButton_50Hz_OPT2);
                    Array.Copy(gammaByte, _gammaTable, gammaByte.Length);
                    return;
                }

                gammaByte = this.GetFileGammaTable(GAMMANAMEC);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammaByte))
                {
                    _gammaType = DefaultGammaType.TypeC;
                    AllowSenderSingleRidge(this.popButton_50Hz_OPT3);
                    Array.Copy(gammaByte, _gammaTable, gammaByte.Length);
                    return;
                }

                //自定义
                Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, gammaByte.Length);
                AllowSenderSingleRidge(null);
            }
        }

        /// <summary>
        /// Loads the integer curve from the common data folder and converts it to the byte table
        /// used for comparison and sending.
        /// </summary>
        private byte[] GetFileGammaTable(string name)
        {
            return GammaTableInfo.GetGammaTableValue(GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + name));
        }

        /// <summary>
        /// 切换伽玛常用类型为A类型。
        /// </summary>
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            // Each preset button replaces _gammaTable with its file, highlights itself, sets
            // GammaValue to 255 (the same value the manual path writes), copies the table into all
            // three color tables through ChangeGammaValue, and sets the gamma type last.
            int[] gammaArrayCurve = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEA);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaArrayCurve);
            AllowSenderSingleRidge(this.popButton_50Hz_OPT1);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.TypeA;
        }

        /// <summary>
        /// 切换伽玛常用类型为B类型。
        /// </summary>
        private void popButton_BType_Click(object sender, EventArgs e)
        {
            int[] gammaArrayCurve = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEB);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaArrayCurve);
            AllowSenderSingleRidge(this.popButton_50Hz_OPT2);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.TypeB;
        }

        /// <summary>
        /// 切换伽玛常用类型为C类型。
        /// </summary>
        private void popButton_CType_Click(object sender, EventArgs e)
        {
            int[] gammaArrayCurve = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEC);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaArrayCurve);
            this.AllowSenderSingleRidge(this.popButton_50Hz_OPT3);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.TypeC;
        }

        /// <summary>
        /// 手动伽玛表设置。
        /// </summary>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            // The dialog gets the current table, board property and gamma type, and is disposed
            // when the using block ends.
            using (Frm_SetCustomGammaTable frmSetCustomGammaTable = new Frm_SetCustomGammaTable())
            {
                frmSetCustomGammaTable.StartPosition = FormStartPosition.CenterScreen;
                frmSetCustomGammaTable.GammaTable = _gammaTable;
                frmSetCustomGammaTable.ScanBoardProp = _scanBdProp;
                frmSetCustomGammaTable.GammaType = _gammaType;
                // 设置语言
                frmSetCustomGammaTable.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);

                //手动设置伽玛表窗体确认后同时修改三色的伽玛表
                if (frmSetCustomGammaTable.ShowDialog() != DialogResult.OK)
                {
                    // On anything but OK no table changes; only the highlight of _popButton is
                    // restored when that field holds a button.
                    if (_popButton != null)
                    {
                        this.AllowSenderSingleRidge(_popButton);
                    }

                    return;
                }

                // On OK the dialog's table becomes _gammaTable and is copied to all three color
                // tables at its own length; unlike ChangeGammaValue, the board tables are not
                // grown first.
                _gammaTable = frmSetCustomGammaTable.GammaTable;
                Array.Copy(_gammaTable, _scanBdProp.RedGammaTable, _gammaTable.Length);
                Array.Copy(_gammaTable, _scanBdProp.GreenGammaTable, _gammaTable.Length);
                Array.Copy(_gammaTable, _scanBdProp.BlueGammaTable, _gammaTable.Length);
                _scanBdProp.GammaValue = 255;
                // The manual button starts hidden in the designer layout, so this path runs only
                // once the button is shown.
                AllowSenderSingleRidge(popButton_ManuallySet);
            }
        }

        /// <summary>
        /// 伽玛表按键切换，只允许一个按键被选中。
        /// </summary>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            // All four buttons get Ridge, and the chosen one gets None, which marks it as
            // selected; null leaves none marked, as used for custom or regenerated tables.
            this.popButton_50Hz_OPT1.ButtonBorderStyle = ButtonBorderStyleType.Ridge;
            this.popButton_50Hz_OPT2.ButtonBorderStyle = ButtonBorderStyleType.Ridge;
            this.popButton_50Hz_OPT3.ButtonBorderStyle = ButtonBorderStyleType.Ridge;
            this.popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.Ridge;
            if (popButton != null)
            {
                popButton.ButtonBorderStyle = ButtonBorderStyleType.None;
            }
        }

        /// <summary>
        /// 伽玛改变，把当前伽玛表复制到三色伽玛表。
        /// </summary>
        private void ChangeGammaValue()
        {
            if (_scanBdProp != null)
            {
                // Each color table is replaced only when it is missing or shorter; a longer table
                // keeps its tail. A 512-byte _gammaTable copied into a 1024-byte table, for
                // example, overwrites bytes 0 to 511 only.
                if (_scanBdProp.RedGammaTable == null || _scanBdProp.RedGammaTable.Length < this._gammaTable.Length)
                {
                    _scanBdProp.RedGammaTable = new byte[this._gammaTable.Length];
                }
                if (_scanBdProp.GreenGammaTable == null || _scanBdProp.GreenGammaTable.Length < this._gammaTable.Length)
                {
                    _scanBdProp.GreenGammaTable = new byte[this._gammaTable.Length];
                }
                if (_scanBdProp.BlueGammaTable == null || _scanBdProp.BlueGammaTable.Length < this._gammaTable.Length)
                {
                    _scanBdProp.BlueGammaTable = new byte[this._gammaTable.Length];
                }

                Array.Copy(_gammaTable, 0, _scanBdProp.RedGammaTable, 0, _gammaTable.Length);
                Array.Copy(_gammaTable, 0, _scanBdProp.GreenGammaTable, 0, _gammaTable.Length);
                Array.Copy(_gammaTable, 0, _scanBdProp.BlueGammaTable, 0, _gammaTable.Length);
            }
        }

        #endregion

        #region 发送处理

        /// <summary>
        /// 发扩展硬件参数。
        /// </summary>
        private void SendEnableDataToHW()
        {
            // Without a server proxy nothing is sent, neither group 4 nor the bad-point blocks.
            if (this.ServerProxy == null)
            {
                return;
            }

            // Group 4 bytes go to 0x1B000020 as a blocking write before the six bad-point blocks.
            byte[] data = _extendProperty.GetGroupBytes(4);
            SendSynchronizeCmd(0x1B000020, data);

            SendBadPointData();
        }
        private void SendBadPointData()
        {
            // Six buffers, each holding two bytes per color in R, G, B order with the low byte
            // first; they go to addresses 0x1B000300 through 0x1B000328, eight apart.
            byte[] dataFour = new byte[6];
            byte[] dataSeven = new byte[6];
            byte[] dataFive = new byte[6];
            byte[] dataTwo = new byte[6];
            byte[] dataFourFive = new byte[6];
            byte[] dataFourSix = new byte[6];

            if (this.checkBox_SetConfig.Checked)
            {
                // With bad-point removal on, the low byte of register 3 has bits 4 and 5 cleared
                // by the 0xCF mask, and the high byte is the value shifted right by 8; 0x1234, for
                // example, sends 0x04 then 0x12.
                dataFour[0] = (byte)((_extendProperty.RedProperty.RegisterArray[3]) & 0xCF);
                dataFour[1] = (byte)(_extendProperty.RedProperty.RegisterArray[3] >> 8);
                dataFour[2] = (byte)((_extendProperty.GreenProperty.RegisterArray[3]) & 0xCF);
                dataFour[3] = (byte)(_extendProperty.GreenProperty.RegisterArray[3] >> 8);
                dataFour[4] = (byte)((_extendProperty.BlueProperty.RegisterArray[3]) & 0xCF);
                dataFour[5] = (byte)(_extendProperty.BlueProperty.RegisterArray[3] >> 8);

                // The low byte of register 6 gets bits 0 and 1 set by the 0x3 mask.
                dataSeven[0] = (byte)(_extendProperty.RedProperty.RegisterArray[6] | 0x3);
                dataSeven[1] = (byte)(_extendProperty.RedProperty.RegisterArray[6] >> 8);
                dataSeven[2] = (byte)(_extendProperty.GreenProperty.RegisterArray[6] | 0x3);
                dataSeven[3] = (byte)(_extendProperty.GreenProperty.RegisterArray[6] >> 8);
                dataSeven[4] = (byte)(_extendProperty.BlueProperty.RegisterArray[6] | 0x3);
                dataSeven[5] = (byte)(_extendProperty.BlueProperty.RegisterArray[6] >> 8);

                // The low five bits of register 5 are joined with the top three bits (mask 0xE0)
                // of FirstRegValue.
                dataFive[0] = (byte)((_extendProperty.RedProperty.RegisterArray[5] & 0x1F) | (_extendProperty.RedProperty.FirstRegValue & 0xE0));
                dataFive[1] = (byte)(_extendProperty.RedProperty.RegisterArray[5] >> 8);
                dataFive[2] = (byte)((_extendProperty.GreenProperty.RegisterArray[5] & 0x1F) | (_extendProperty.GreenProperty.FirstRegValue & 0xE0));
                dataFive[3] = (byte)(_extendProperty.GreenProperty.RegisterArray[5] >> 8);
                dataFive[4] = (byte)((_extendProperty.BlueProperty.RegisterArray[5] & 0x1F) | (_extendProperty.BlueProperty.FirstRegValue & 0xE0));
                dataFive[5] = (byte)(_extendProperty.BlueProperty.RegisterArray[5] >> 8);

                // The low byte comes from SecondRegValue and the high byte from register 2.
                dataTwo[0] = (byte)(_extendProperty.RedProperty.SecondRegValue);
                dataTwo[1] = (byte)(_extendProperty.RedProperty.RegisterArray[2] >> 8);
                dataTwo[2] = (byte)(_extendProperty.GreenProperty.SecondRegValue);
                dataTwo[3] = (byte)(_extendProperty.GreenProperty.RegisterArray[2] >> 8);
                dataTwo[4] = (byte)(_extendProperty.BlueProperty.SecondRegValue);
                dataTwo[5] = (byte)(_extendProperty.BlueProperty.RegisterArray[2] >> 8);

                // Register 4 goes out twice: first with bit 5 set (0x20), then with bit 5 cleared
                // (0xDF).
                dataFourFive[0] = (byte)(_extendProperty.RedProperty.RegisterArray[4] | 0x20);
                dataFourFive[1] = (byte)(_extendProperty.RedProperty.RegisterArray[4] >> 8);
                dataFourFive[2] = (byte)(_extendProperty.GreenProperty.RegisterArray[4] | 0x20);
                dataFourFive[3] = (byte)(_extendProperty.GreenProperty.RegisterArray[4] >> 8);
                dataFourFive[4] = (byte)(_extendProperty.BlueProperty.RegisterArray[4] | 0x20);
                dataFourFive[5] = (byte)(_extendProperty.BlueProperty.RegisterArray[4] >> 8);

                dataFourSix[0] = (byte)(_extendProperty.RedProperty.RegisterArray[4] & 0xDF);
                dataFourSix[1] = (byte)(_extendProperty.RedProperty.RegisterArray[4] >> 8);
                dataFourSix[2] = (byte)(_extendProperty.GreenProperty.RegisterArray[4] & 0xDF);
                dataFourSix[3] = (byte)(_extendProperty.GreenProperty.RegisterArray[4] >> 8);
                dataFourSix[4] = (byte)(_extendProperty.BlueProperty.RegisterArray[4] & 0xDF);
                dataFourSix[5] = (byte)(_extendProperty.BlueProperty.RegisterArray[4] >> 8);
            }
            else
            {
                // Without bad-point removal the stored group bytes are sent as they are; group 4
                // fills both of the last two blocks, so they carry the same bytes.
                dataFour = _extendProperty.GetGroupBytes(3);
                dataSeven = _extendProperty.GetGroupBytes(6);
                dataFive = _extendProperty.GetGroupBytes(5);
                dataTwo = _extendProperty.GetGroupBytes(2);
                dataFourFive = _extendProperty.GetGroupBytes(4);
                dataFourSix = _extendProperty.GetGroupBytes(4);
            }

            // Each write blocks until done or timed out and its result is not checked; the order
            // follows the buffers built above.
            SendSynchronizeCmd(0x1B000300, dataFour);
            SendSynchronizeCmd(0x1B000308, dataSeven);
            SendSynchronizeCmd(0x1B000310, dataFive);
            SendSynchronizeCmd(0x1B000318, dataTwo);
            SendSynchronizeCmd(0x1B000320, dataFourFive);
            SendSynchronizeCmd(0x1B000328, dataFourSix);
        }
        /// <summary>
        /// 发送扩展参数到硬件。
        /// </summary>
        private void SendExtendData()
        {
            // Nothing is saved or sent without a chip property.
            if (_extendProperty == null)
            {
                return;
            }

            // SaveDataParam first pulls the visible panel's values into _extendProperty and
            // publishes them, so the payload built next matches the controls.
            this.SaveDataParam();

            //发送寄存器参数
            byte[] data = _extendProperty.GetSpecialGroupBytes();
            // The register bytes go as one write at 0x1B000000 through SendRegDataToHW, separate
            // from the gamma file requests.
            SendRegDataToHW(0x1B000000, data, "SendExtendData");
            //发送伽玛表
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
            // All three files get the same _gammaTable; the board's per-color tables are not used
            // here.
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);

            // Three broadcast file writes for red, green and blue, each completing into
            // CompleteRequestSendExtendData, which shows a success box only for the
            // "SetGammaTable" tag but an error box for every failed request, so one send can show
            // up to three error boxes.
            PackageRequestWriteFile request4 = TGProtocolParser.SetRedGammaTable(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetGammaTable", false, ConstValue.TEMP_GAMMA_FILE, 0, null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteFile(request4);

            PackageRequestWriteFile request5 = TGProtocolParser.SetGreenGammaTable(
                this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 "SetGreenGammaTable", false, ConstValue.TEMP_GREEN_GAMMA_FILE, 0, null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteFile(request5);

            PackageRequestWriteFile request6 = TGProtocolParser.SetBlueGammaTable(
                this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 "SetBlueGammaTable", false, ConstValue.TEMP_BLUE_GAMMA_FILE, 0, null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteFile(request6);

        }

        /// <summary>
        /// Sends one broadcast write and blocks the calling thread for up to 5000 ms; returns true
        /// only when the callback saw all three success indicators, and false on a refused send or
        /// a timeout. The 32-bit address is split into 16-bit halves, so 0x1B000300 becomes 0x1B00
        /// and 0x0300.
        /// </summary>
        private bool SendSynchronizeCmd(uint address, byte[] data)
        {
            bool isSuccess = false;
            // Signalled from the completion callback, which may run on another thread while this
            // one waits.
            System.Threading.AutoResetEvent autoReset = new System.Threading.AutoResetEvent(false);

            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName,
                0xFE,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                0x01,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                (ushort)(address >> 16),
                (ushort)address,
                0x00,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                null,
                false,
                data,
                data.Length,
                null,
                (sender, obj) =>
                {
                    // All three indicators must be good for success, as in CompleteRequestSendExtendData.
                    isSuccess = false;
                    //判断通讯是否成功
                    if (obj.Request.AckCode == 0 && obj.Request.CommResult == CommResults.Success && obj.Request.PackResult == PackageResults.ok)
                    {
                        isSuccess = true;
                    }
                    try
                    {
                        autoReset.Set();
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                });

            try
            {
                // A false return means the request was not accepted, so there is nothing to wait
                // for.
                if (ServerProxy.SendRequestWriteData(request) == false)
                {
                    return false;
                }

                // After a timeout, the callback can still run later. By then the event has been
                // released and its set is skipped.
                if (autoReset.WaitOne(5000) == false)
                {
                    return false;
                }

                return isSuccess;
            }
            finally
            {
                // Releases the wait handle on every path, including the early returns.
                autoReset.Close();
            }
        }
        /// <summary>
        /// 发送扩展参数完成。
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            // Completion can arrive on a worker thread; the handler re-invokes itself on the UI
            // thread before touching controls or showing message boxes.
            if (this.InvokeRequired)
            {
                Nova.Message.Common.CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(handler, new object[] { sender, e });
                return;
            }
            string txt = string.Empty;
            // Success needs an ack code of 0, a successful communication result and an ok package
            // result, the same test SendSynchronizeCmd uses.
            if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Success && e.Request.PackResult == PackageResults.ok)
            {
                if (e.Request.Tag == "SetGammaTable")
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out txt))
                    {
                        txt = "发送成功！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, txt, string.Empty,
                        MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out txt))
                {
                    txt = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, txt, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            // Re-enables the bad-point button from the check box state after every completed gamma
            // request, successful or not.
            this.crystalButton_SetConfig.Enabled = this.checkBox_SetConfig.Checked;
        }
        #endregion
        #endregion


        #region 窗体设计器控件

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">
        /// 如果应释放托管资源，为 <c>true</c>；否则为 <c>false</c>。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on a managed dispose; the base class is
            // disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器所需的对象声明。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 窗体设计器生成的代码。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_DP3263Extend));
            Nova.Drawing.FontAdjuster fontAdjuster6 = new Nova.Drawing.FontAdjuster();
            Nova.Drawing.FontAdjuster fontAdjuster7 = new Nova.Drawing.FontAdjuster();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.uC_ChipExtendRegSeventh = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegSixth = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegFifth = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegFourth = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegThird = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegSecond = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegFirst = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.popButton_50Hz_OPT1 = new Nova.Control.Button.PopButton();
            this.popButton_50Hz_OPT2 = new Nova.Control.Button.PopButton();
            this.popButton_50Hz_OPT3 = new Nova.Control.Button.PopButton();
            this.popButton_ManuallySet = new Nova.Control.Button.PopButton();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.numUD_CouplingCoefficientB = new System.Windows.Forms.NumericUpDown();
            this.numUD_CouplingCoefficientG = new System.Windows.Forms.NumericUpDown();
            this.numUD_CouplingCoefficientR = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingCoefficient = new System.Windows.Forms.Label();
            this.comBox_BlackScreenEnergySaving = new Nova.Control.ComboBoxWithTooltip();
            this.cb_GKneeVoltageBadPoint = new Nova.Control.ComboBoxWithTooltip();
            this.cb_BKneeVoltageBadPoint = new Nova.Control.ComboBoxWithTooltip();
            this.cb_RKneeVoltageBadPoint = new Nova.Control.ComboBoxWithTooltip();
            this.label_KneeVoltageBadPoint = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.checkBox_ShadowEliminationLevelB = new System.Windows.Forms.CheckBox();
            this.checkBox_ShadowEliminationLevelG = new System.Windows.Forms.CheckBox();
            this.checkBox_ShadowEliminationLevelR = new System.Windows.Forms.CheckBox();
            this.checkBox_GammaSmoothingLevelExquisiteEnB = new System.Windows.Forms.CheckBox();
            this.checkBox_GammaSmoothingLevelExquisiteEnG = new System.Windows.Forms.CheckBox();
            this.checkBox_GammaSmoothingLevelExquisiteEnR = new System.Windows.Forms.CheckBox();
            this.label111111111 = new System.Windows.Forms.Label();
            this.numUD_GammaSmoothingLevelExquisiteB = new System.Windows.Forms.NumericUpDown();
            this.numUD_GammaSmoothingLevelExquisiteG = new System.Windows.Forms.NumericUpDown();
            this.numUD_GammaSmoothingLevelExquisiteR = new System.Windows.Forms.NumericUpDown();
            this.label_GammaSmoothingLevelExquisite = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.labelG = new System.Windows.Forms.Label();
            this.labelR = new System.Windows.Forms.Label();
            this.label_BlackScreenEnergySaving = new System.Windows.Forms.Label();
            this.checkBox_CouplingOptimizationLevelB = new System.Windows.Forms.CheckBox();
            this.checkBox_CouplingOptimizationLevelG = new System.Windows.Forms.CheckBox();
            this.checkBox_CouplingOptimizationLevelR = new System.Windows.Forms.CheckBox();
            this.checkBox_CouplingOptimizationB = new System.Windows.Forms.CheckBox();
            this.checkBox_CouplingOptimizationG = new System.Windows.Forms.CheckBox();
            this.checkBox_CouplingOptimizationR = new System.Windows.Forms.CheckBox();
            this.checkBox_GammaSmoothingLevelCoarseEnB = new System.Windows.Forms.CheckBox();
            this.checkBox_GammaSmoothingLevelCoarseEnG = new System.Windows.Forms.CheckBox();
            this.checkBox_GammaSmoothingLevelCoarseEnR = new System.Windows.Forms.CheckBox();
            this.TB_BCurOutputRange = new System.Windows.Forms.TextBox();
            this.TB_GCurOutputRange = new System.Windows.Forms.TextBox();
            this.TB_RCurOutputRange = new System.Windows.Forms.TextBox();
            this.cb_GKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.cb_BKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.cb_RKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.lb_ShadowEliminationLevel = new System.Windows.Forms.Label();
            this.lb_GammaSmoothingLevel = new System.Windows.Forms.Label();
            this.lb_LowGreyPittingOptimization = new System.Windows.Forms.Label();
            this.numUD_ShadowEliminationLevelB = new System.Windows.Forms.NumericUpDown();
            this.numUD_ShadowEliminationLevelG = new System.Windows.Forms.NumericUpDown();
            this.numUD_ShadowEliminationLevelR = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationLevelAngBalance = new System.Windows.Forms.Label();
            this.numUD_BLowGreyPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numUD_GLowGreyPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numUD_RLowGreyPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.lable_LowGreyPittingOptimization = new System.Windows.Forms.Label();
            this.numUD_GammaSmoothingLevelCoarseB = new System.Windows.Forms.NumericUpDown();
            this.numUD_GammaSmoothingLevelCoarseG = new System.Windows.Forms.NumericUpDown();
            this.numUD_GammaSmoothingLevelCoarseR = new System.Windows.Forms.NumericUpDown();
            this.lable_GammaSmoothingLevelCoarse = new System.Windows.Forms.Label();
            this.lable_CurOutputRange = new System.Windows.Forms.Label();
            this.label_KneeVoltageLevel = new System.Windows.Forms.Label();
            this.lb_CouplingOptimizationGrade = new System.Windows.Forms.Label();
            this.numUD_CouplingOptimizationLevelB = new System.Windows.Forms.NumericUpDown();
            this.numUD_CouplingOptimizationLevelG = new System.Windows.Forms.NumericUpDown();
            this.numUD_CouplingOptimizationLevelR = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingOptimizationGrade = new System.Windows.Forms.Label();
            this.label_CouplingOptimizationAndShadowEhancedModeEn = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain2 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CouplingCoefficientB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CouplingCoefficientG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CouplingCoefficientR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GammaSmoothingLevelExquisiteB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GammaSmoothingLevelExquisiteG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GammaSmoothingLevelExquisiteR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ShadowEliminationLevelB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ShadowEliminationLevelG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ShadowEliminationLevelR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BLowGreyPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GLowGreyPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RLowGreyPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GammaSmoothingLevelCoarseB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GammaSmoothingLevelCoarseG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GammaSmoothingLevelCoarseR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CouplingOptimizationLevelB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CouplingOptimizationLevelG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CouplingOptimizationLevelR)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(462, 632);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(121, 28);
            this.crystalButton_DefalutValue.TabIndex = 209;
            this.crystalButton_DefalutValue.Text = "恢复寄存器默认值";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.AutoEllipsis = true;
            this.crystalButton_Advance.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Advance.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Advance.ButtonCornorRadius = 5;
            this.crystalButton_Advance.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Advance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Advance.IsButtonFoucs = false;
            this.crystalButton_Advance.Location = new System.Drawing.Point(22, 632);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_Advance.TabIndex = 207;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 5;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(609, 632);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(95, 28);
            this.crystalButton_Send.TabIndex = 208;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.AutoScroll = true;
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegSeventh);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegSixth);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegFifth);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegFourth);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegThird);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegSecond);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegFirst);
            this.panel_Expert.Location = new System.Drawing.Point(740, 6);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(712, 620);
            this.panel_Expert.TabIndex = 210;
            // 
            // uC_ChipExtendRegSeventh
            // 
            this.uC_ChipExtendRegSeventh.Location = new System.Drawing.Point(39, 466);
            this.uC_ChipExtendRegSeventh.Name = "uC_ChipExtendRegSeventh";
            this.uC_ChipExtendRegSeventh.RegName = "第七组寄存器";
            this.uC_ChipExtendRegSeventh.Size = new System.Drawing.Size(288, 145);
            this.uC_ChipExtendRegSeventh.TabIndex = 15;
            // 
            // uC_ChipExtendRegSixth
            // 
            this.uC_ChipExtendRegSixth.Location = new System.Drawing.Point(345, 312);
            this.uC_ChipExtendRegSixth.Name = "uC_ChipExtendRegSixth";
            this.uC_ChipExtendRegSixth.RegName = "第六组寄存器";
            this.uC_ChipExtendRegSixth.Size = new System.Drawing.Size(288, 153);
            this.uC_ChipExtendRegSixth.TabIndex = 14;
            // 
            // uC_ChipExtendRegFifth
            // 
            this.uC_ChipExtendRegFifth.Location = new System.Drawing.Point(39, 311);
            this.uC_ChipExtendRegFifth.Name = "uC_ChipExtendRegFifth";
            this.uC_ChipExtendRegFifth.RegName = "第五组寄存器";
            this.uC_ChipExtendRegFifth.Size = new System.Drawing.Size(288, 153);
            this.uC_ChipExtendRegFifth.TabIndex = 13;
            // 
            // uC_ChipExtendRegFourth
            // 
            this.uC_ChipExtendRegFourth.Location = new System.Drawing.Point(348, 159);
            this.uC_ChipExtendRegFourth.Name = "uC_ChipExtendRegFourth";
            this.uC_ChipExtendRegFourth.RegName = "第四组寄存器";
            this.uC_ChipExtendRegFourth.Size = new System.Drawing.Size(288, 149);
            this.uC_ChipExtendRegFourth.TabIndex = 12;
            // 
            // uC_ChipExtendRegThird
            // 
            this.uC_ChipExtendRegThird.Location = new System.Drawing.Point(39, 156);
            this.uC_ChipExtendRegThird.Name = "uC_ChipExtendRegThird";
            this.uC_ChipExtendRegThird.RegName = "第三组寄存器";
            this.uC_ChipExtendRegThird.Size = new System.Drawing.Size(288, 152);
            this.uC_ChipExtendRegThird.TabIndex = 11;
            // 
            // uC_ChipExtendRegSecond
            // 
            this.uC_ChipExtendRegSecond.Location = new System.Drawing.Point(351, 9);
            this.uC_ChipExtendRegSecond.Name = "uC_ChipExtendRegSecond";
            this.uC_ChipExtendRegSecond.RegName = "第二组寄存器";
            this.uC_ChipExtendRegSecond.Size = new System.Drawing.Size(287, 146);
            this.uC_ChipExtendRegSecond.TabIndex = 10;
            // 
            // uC_ChipExtendRegFirst
            // 
            this.uC_ChipExtendRegFirst.Location = new System.Drawing.Point(41, 9);
            this.uC_ChipExtendRegFirst.Name = "uC_ChipExtendRegFirst";
            this.uC_ChipExtendRegFirst.RegName = "第一组寄存器";
            this.uC_ChipExtendRegFirst.Size = new System.Drawing.Size(288, 143);
            this.uC_ChipExtendRegFirst.TabIndex = 9;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.popButton_50Hz_OPT1);
            this.panel_Normal.Controls.Add(this.popButton_50Hz_OPT2);
            this.panel_Normal.Controls.Add(this.popButton_50Hz_OPT3);
            this.panel_Normal.Controls.Add(this.popButton_ManuallySet);
            this.panel_Normal.Controls.Add(this.label_GammaAdjust);
            this.panel_Normal.Controls.Add(this.numUD_CouplingCoefficientB);
            this.panel_Normal.Controls.Add(this.numUD_CouplingCoefficientG);
            this.panel_Normal.Controls.Add(this.numUD_CouplingCoefficientR);
            this.panel_Normal.Controls.Add(this.label_CouplingCoefficient);
            this.panel_Normal.Controls.Add(this.comBox_BlackScreenEnergySaving);
            this.panel_Normal.Controls.Add(this.cb_GKneeVoltageBadPoint);
            this.panel_Normal.Controls.Add(this.cb_BKneeVoltageBadPoint);
            this.panel_Normal.Controls.Add(this.cb_RKneeVoltageBadPoint);
            this.panel_Normal.Controls.Add(this.label_KneeVoltageBadPoint);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.checkBox_SetConfig);
            this.panel_Normal.Controls.Add(this.checkBox_ShadowEliminationLevelB);
            this.panel_Normal.Controls.Add(this.checkBox_ShadowEliminationLevelG);
            this.panel_Normal.Controls.Add(this.checkBox_ShadowEliminationLevelR);
            this.panel_Normal.Controls.Add(this.checkBox_GammaSmoothingLevelExquisiteEnB);
            this.panel_Normal.Controls.Add(this.checkBox_GammaSmoothingLevelExquisiteEnG);
            this.panel_Normal.Controls.Add(this.checkBox_GammaSmoothingLevelExquisiteEnR);
            this.panel_Normal.Controls.Add(this.label111111111);
            this.panel_Normal.Controls.Add(this.numUD_GammaSmoothingLevelExquisiteB);
            this.panel_Normal.Controls.Add(this.numUD_GammaSmoothingLevelExquisiteG);
            this.panel_Normal.Controls.Add(this.numUD_GammaSmoothingLevelExquisiteR);
            this.panel_Normal.Controls.Add(this.label_GammaSmoothingLevelExquisite);
            this.panel_Normal.Controls.Add(this.labelB);
            this.panel_Normal.Controls.Add(this.labelG);
            this.panel_Normal.Controls.Add(this.labelR);
            this.panel_Normal.Controls.Add(this.label_BlackScreenEnergySaving);
            this.panel_Normal.Controls.Add(this.checkBox_CouplingOptimizationLevelB);
            this.panel_Normal.Controls.Add(this.checkBox_CouplingOptimizationLevelG);
            this.panel_Normal.Controls.Add(this.checkBox_CouplingOptimizationLevelR);
            this.panel_Normal.Controls.Add(this.checkBox_CouplingOptimizationB);
            this.panel_Normal.Controls.Add(this.checkBox_CouplingOptimizationG);
            this.panel_Normal.Controls.Add(this.checkBox_CouplingOptimizationR);
            this.panel_Normal.Controls.Add(this.checkBox_GammaSmoothingLevelCoarseEnB);
            this.panel_Normal.Controls.Add(this.checkBox_GammaSmoothingLevelCoarseEnG);
            this.panel_Normal.Controls.Add(this.checkBox_GammaSmoothingLevelCoarseEnR);
            this.panel_Normal.Controls.Add(this.TB_BCurOutputRange);
            this.panel_Normal.Controls.Add(this.TB_GCurOutputRange);
            this.panel_Normal.Controls.Add(this.TB_RCurOutputRange);
            this.panel_Normal.Controls.Add(this.cb_GKneeVoltage);
            this.panel_Normal.Controls.Add(this.cb_BKneeVoltage);
            this.panel_Normal.Controls.Add(this.cb_RKneeVoltage);
            this.panel_Normal.Controls.Add(this.lb_ShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.lb_GammaSmoothingLevel);
            this.panel_Normal.Controls.Add(this.lb_LowGreyPittingOptimization);
            this.panel_Normal.Controls.Add(this.numUD_ShadowEliminationLevelB);
            this.panel_Normal.Controls.Add(this.numUD_ShadowEliminationLevelG);
            this.panel_Normal.Controls.Add(this.numUD_ShadowEliminationLevelR);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevelAngBalance);
            this.panel_Normal.Controls.Add(this.numUD_BLowGreyPittingOptimization);
            this.panel_Normal.Controls.Add(this.numUD_GLowGreyPittingOptimization);
            this.panel_Normal.Controls.Add(this.numUD_RLowGreyPittingOptimization);
            this.panel_Normal.Controls.Add(this.lable_LowGreyPittingOptimization);
            this.panel_Normal.Controls.Add(this.numUD_GammaSmoothingLevelCoarseB);
            this.panel_Normal.Controls.Add(this.numUD_GammaSmoothingLevelCoarseG);
            this.panel_Normal.Controls.Add(this.numUD_GammaSmoothingLevelCoarseR);
            this.panel_Normal.Controls.Add(this.lable_GammaSmoothingLevelCoarse);
            this.panel_Normal.Controls.Add(this.lable_CurOutputRange);
            this.panel_Normal.Controls.Add(this.label_KneeVoltageLevel);
            this.panel_Normal.Controls.Add(this.lb_CouplingOptimizationGrade);
            this.panel_Normal.Controls.Add(this.numUD_CouplingOptimizationLevelB);
            this.panel_Normal.Controls.Add(this.numUD_CouplingOptimizationLevelG);
            this.panel_Normal.Controls.Add(this.numUD_CouplingOptimizationLevelR);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationGrade);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationAndShadowEhancedModeEn);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain2);
            this.panel_Normal.Location = new System.Drawing.Point(7, 6);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(712, 620);
            this.panel_Normal.TabIndex = 206;
            // 
            // popButton_50Hz_OPT1
            // 
            this.popButton_50Hz_OPT1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_50Hz_OPT1.BackgroundImage")));
            this.popButton_50Hz_OPT1.BorderLineWidth = 4;
            this.popButton_50Hz_OPT1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Ridge;
            this.popButton_50Hz_OPT1.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_50Hz_OPT1.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_50Hz_OPT1.FlatAppearance.BorderSize = 0;
            this.popButton_50Hz_OPT1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_50Hz_OPT1.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_50Hz_OPT1.Location = new System.Drawing.Point(136, 682);
            this.popButton_50Hz_OPT1.Name = "popButton_50Hz_OPT1";
            this.popButton_50Hz_OPT1.Size = new System.Drawing.Size(103, 28);
            this.popButton_50Hz_OPT1.TabIndex = 708;
            this.popButton_50Hz_OPT1.TabStop = false;
            this.popButton_50Hz_OPT1.Text = "50Hz_OPT1";
            this.popButton_50Hz_OPT1.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_50Hz_OPT1.UseVisualStyleBackColor = true;
            this.popButton_50Hz_OPT1.Click += new System.EventHandler(this.popButton_AType_Click);
            // 
            // popButton_50Hz_OPT2
            // 
            this.popButton_50Hz_OPT2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_50Hz_OPT2.BackgroundImage")));
            this.popButton_50Hz_OPT2.BorderLineWidth = 4;
            this.popButton_50Hz_OPT2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Ridge;
            this.popButton_50Hz_OPT2.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_50Hz_OPT2.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_50Hz_OPT2.FlatAppearance.BorderSize = 0;
            this.popButton_50Hz_OPT2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_50Hz_OPT2.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_50Hz_OPT2.Location = new System.Drawing.Point(247, 682);
            this.popButton_50Hz_OPT2.Name = "popButton_50Hz_OPT2";
            this.popButton_50Hz_OPT2.Size = new System.Drawing.Size(103, 28);
            this.popButton_50Hz_OPT2.TabIndex = 709;
            this.popButton_50Hz_OPT2.TabStop = false;
            this.popButton_50Hz_OPT2.Text = "50Hz_OPT2";
            this.popButton_50Hz_OPT2.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_50Hz_OPT2.UseVisualStyleBackColor = true;
            this.popButton_50Hz_OPT2.Click += new System.EventHandler(this.popButton_BType_Click);
            // 
            // popButton_50Hz_OPT3
            // 
            this.popButton_50Hz_OPT3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_50Hz_OPT3.BackgroundImage")));
            this.popButton_50Hz_OPT3.BorderLineWidth = 4;
            this.popButton_50Hz_OPT3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Ridge;
            this.popButton_50Hz_OPT3.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_50Hz_OPT3.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_50Hz_OPT3.FlatAppearance.BorderSize = 0;
            this.popButton_50Hz_OPT3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_50Hz_OPT3.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_50Hz_OPT3.Location = new System.Drawing.Point(358, 682);
            this.popButton_50Hz_OPT3.Name = "popButton_50Hz_OPT3";
            this.popButton_50Hz_OPT3.Size = new System.Drawing.Size(103, 28);
            this.popButton_50Hz_OPT3.TabIndex = 710;
            this.popButton_50Hz_OPT3.TabStop = false;
            this.popButton_50Hz_OPT3.Text = "50Hz_OPT3";
            this.popButton_50Hz_OPT3.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_50Hz_OPT3.UseVisualStyleBackColor = true;
            this.popButton_50Hz_OPT3.Click += new System.EventHandler(this.popButton_CType_Click);
            // 
            // popButton_ManuallySet
            // 
            this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
            this.popButton_ManuallySet.BorderLineWidth = 4;
            this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Ridge;
            this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.Location = new System.Drawing.Point(469, 682);
            this.popButton_ManuallySet.Name = "popButton_ManuallySet";
            this.popButton_ManuallySet.Size = new System.Drawing.Size(103, 28);
            this.popButton_ManuallySet.TabIndex = 711;
            this.popButton_ManuallySet.TabStop = false;
            this.popButton_ManuallySet.Text = "手动设置";
            this.popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_ManuallySet.UseVisualStyleBackColor = true;
            this.popButton_ManuallySet.Visible = false;
            this.popButton_ManuallySet.Click += new System.EventHandler(this.popButton_ManuallySet_Click);
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(20, 685);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(108, 23);
            this.label_GammaAdjust.TabIndex = 707;
            this.label_GammaAdjust.Text = "伽马曲线修正";
            this.label_GammaAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_CouplingCoefficientB
            // 
            this.numUD_CouplingCoefficientB.DecimalPlaces = 1;
            this.numUD_CouplingCoefficientB.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numUD_CouplingCoefficientB.Location = new System.Drawing.Point(480, 274);
            this.numUD_CouplingCoefficientB.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numUD_CouplingCoefficientB.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numUD_CouplingCoefficientB.Name = "numUD_CouplingCoefficientB";
            this.numUD_CouplingCoefficientB.Size = new System.Drawing.Size(82, 21);
            this.numUD_CouplingCoefficientB.TabIndex = 706;
            this.numUD_CouplingCoefficientB.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // numUD_CouplingCoefficientG
            // 
            this.numUD_CouplingCoefficientG.DecimalPlaces = 1;
            this.numUD_CouplingCoefficientG.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numUD_CouplingCoefficientG.Location = new System.Drawing.Point(329, 274);
            this.numUD_CouplingCoefficientG.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numUD_CouplingCoefficientG.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numUD_CouplingCoefficientG.Name = "numUD_CouplingCoefficientG";
            this.numUD_CouplingCoefficientG.Size = new System.Drawing.Size(82, 21);
            this.numUD_CouplingCoefficientG.TabIndex = 705;
            this.numUD_CouplingCoefficientG.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // numUD_CouplingCoefficientR
            // 
            this.numUD_CouplingCoefficientR.DecimalPlaces = 1;
            this.numUD_CouplingCoefficientR.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numUD_CouplingCoefficientR.Location = new System.Drawing.Point(176, 274);
            this.numUD_CouplingCoefficientR.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numUD_CouplingCoefficientR.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numUD_CouplingCoefficientR.Name = "numUD_CouplingCoefficientR";
            this.numUD_CouplingCoefficientR.Size = new System.Drawing.Size(82, 21);
            this.numUD_CouplingCoefficientR.TabIndex = 704;
            this.numUD_CouplingCoefficientR.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // label_CouplingCoefficient
            // 
            this.label_CouplingCoefficient.AutoEllipsis = true;
            this.label_CouplingCoefficient.Location = new System.Drawing.Point(13, 274);
            this.label_CouplingCoefficient.Name = "label_CouplingCoefficient";
            this.label_CouplingCoefficient.Size = new System.Drawing.Size(138, 17);
            this.label_CouplingCoefficient.TabIndex = 703;
            this.label_CouplingCoefficient.Text = "耦合优化系数";
            this.label_CouplingCoefficient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comBox_BlackScreenEnergySaving
            // 
            this.comBox_BlackScreenEnergySaving.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBox_BlackScreenEnergySaving.FormattingEnabled = true;
            this.comBox_BlackScreenEnergySaving.Location = new System.Drawing.Point(177, 303);
            this.comBox_BlackScreenEnergySaving.Name = "comBox_BlackScreenEnergySaving";
            this.comBox_BlackScreenEnergySaving.Size = new System.Drawing.Size(82, 20);
            this.comBox_BlackScreenEnergySaving.TabIndex = 688;
            // 
            // cb_GKneeVoltageBadPoint
            // 
            this.cb_GKneeVoltageBadPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_GKneeVoltageBadPoint.FormattingEnabled = true;
            this.cb_GKneeVoltageBadPoint.Location = new System.Drawing.Point(329, 361);
            this.cb_GKneeVoltageBadPoint.Name = "cb_GKneeVoltageBadPoint";
            this.cb_GKneeVoltageBadPoint.Size = new System.Drawing.Size(82, 20);
            this.cb_GKneeVoltageBadPoint.TabIndex = 686;
            // 
            // cb_BKneeVoltageBadPoint
            // 
            this.cb_BKneeVoltageBadPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_BKneeVoltageBadPoint.FormattingEnabled = true;
            this.cb_BKneeVoltageBadPoint.Location = new System.Drawing.Point(480, 361);
            this.cb_BKneeVoltageBadPoint.Name = "cb_BKneeVoltageBadPoint";
            this.cb_BKneeVoltageBadPoint.Size = new System.Drawing.Size(82, 20);
            this.cb_BKneeVoltageBadPoint.TabIndex = 687;
            // 
            // cb_RKneeVoltageBadPoint
            // 
            this.cb_RKneeVoltageBadPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_RKneeVoltageBadPoint.FormattingEnabled = true;
            this.cb_RKneeVoltageBadPoint.Location = new System.Drawing.Point(176, 361);
            this.cb_RKneeVoltageBadPoint.Name = "cb_RKneeVoltageBadPoint";
            this.cb_RKneeVoltageBadPoint.Size = new System.Drawing.Size(82, 20);
            this.cb_RKneeVoltageBadPoint.TabIndex = 685;
            // 
            // label_KneeVoltageBadPoint
            // 
            this.label_KneeVoltageBadPoint.Location = new System.Drawing.Point(13, 361);
            this.label_KneeVoltageBadPoint.Name = "label_KneeVoltageBadPoint";
            this.label_KneeVoltageBadPoint.Size = new System.Drawing.Size(138, 17);
            this.label_KneeVoltageBadPoint.TabIndex = 684;
            this.label_KneeVoltageBadPoint.Text = "去坏点恒流输出拐点等级";
            this.label_KneeVoltageBadPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster6;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(13, 387);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(651, 153);
            this.uC_ChipCurrentGain1.TabIndex = 683;
            // 
            // crystalButton_SetConfig
            // 
            this.crystalButton_SetConfig.AutoEllipsis = true;
            this.crystalButton_SetConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetConfig.ButtonCornorRadius = 5;
            this.crystalButton_SetConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(176, 329);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(83, 28);
            this.crystalButton_SetConfig.TabIndex = 682;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click_1);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(13, 332);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(138, 17);
            this.checkBox_SetConfig.TabIndex = 681;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.checkBox_SetConfig_CheckedChanged);
            // 
            // checkBox_ShadowEliminationLevelB
            // 
            this.checkBox_ShadowEliminationLevelB.AutoEllipsis = true;
            this.checkBox_ShadowEliminationLevelB.Location = new System.Drawing.Point(566, 187);
            this.checkBox_ShadowEliminationLevelB.Name = "checkBox_ShadowEliminationLevelB";
            this.checkBox_ShadowEliminationLevelB.Size = new System.Drawing.Size(34, 18);
            this.checkBox_ShadowEliminationLevelB.TabIndex = 680;
            this.checkBox_ShadowEliminationLevelB.UseVisualStyleBackColor = true;
            // 
            // checkBox_ShadowEliminationLevelG
            // 
            this.checkBox_ShadowEliminationLevelG.AutoEllipsis = true;
            this.checkBox_ShadowEliminationLevelG.Location = new System.Drawing.Point(415, 187);
            this.checkBox_ShadowEliminationLevelG.Name = "checkBox_ShadowEliminationLevelG";
            this.checkBox_ShadowEliminationLevelG.Size = new System.Drawing.Size(40, 18);
            this.checkBox_ShadowEliminationLevelG.TabIndex = 679;
            this.checkBox_ShadowEliminationLevelG.UseVisualStyleBackColor = true;
            // 
            // checkBox_ShadowEliminationLevelR
            // 
            this.checkBox_ShadowEliminationLevelR.AutoEllipsis = true;
            this.checkBox_ShadowEliminationLevelR.Location = new System.Drawing.Point(264, 187);
            this.checkBox_ShadowEliminationLevelR.Name = "checkBox_ShadowEliminationLevelR";
            this.checkBox_ShadowEliminationLevelR.Size = new System.Drawing.Size(41, 18);
            this.checkBox_ShadowEliminationLevelR.TabIndex = 678;
            this.checkBox_ShadowEliminationLevelR.UseVisualStyleBackColor = true;
            // 
            // checkBox_GammaSmoothingLevelExquisiteEnB
            // 
            this.checkBox_GammaSmoothingLevelExquisiteEnB.AutoEllipsis = true;
            this.checkBox_GammaSmoothingLevelExquisiteEnB.Location = new System.Drawing.Point(566, 158);
            this.checkBox_GammaSmoothingLevelExquisiteEnB.Name = "checkBox_GammaSmoothingLevelExquisiteEnB";
            this.checkBox_GammaSmoothingLevelExquisiteEnB.Size = new System.Drawing.Size(34, 18);
            this.checkBox_GammaSmoothingLevelExquisiteEnB.TabIndex = 677;
            this.checkBox_GammaSmoothingLevelExquisiteEnB.UseVisualStyleBackColor = true;
            // 
            // checkBox_GammaSmoothingLevelExquisiteEnG
            // 
            this.checkBox_GammaSmoothingLevelExquisiteEnG.AutoEllipsis = true;
            this.checkBox_GammaSmoothingLevelExquisiteEnG.Location = new System.Drawing.Point(415, 158);
            this.checkBox_GammaSmoothingLevelExquisiteEnG.Name = "checkBox_GammaSmoothingLevelExquisiteEnG";
            this.checkBox_GammaSmoothingLevelExquisiteEnG.Size = new System.Drawing.Size(40, 18);
            this.checkBox_GammaSmoothingLevelExquisiteEnG.TabIndex = 676;
            this.checkBox_GammaSmoothingLevelExquisiteEnG.UseVisualStyleBackColor = true;
            // 
            // checkBox_GammaSmoothingLevelExquisiteEnR
            // 
            this.checkBox_GammaSmoothingLevelExquisiteEnR.AutoEllipsis = true;
            this.checkBox_GammaSmoothingLevelExquisiteEnR.Location = new System.Drawing.Point(264, 158);
            this.checkBox_GammaSmoothingLevelExquisiteEnR.Name = "checkBox_GammaSmoothingLevelExquisiteEnR";
            this.checkBox_GammaSmoothingLevelExquisiteEnR.Size = new System.Drawing.Size(41, 18);
            this.checkBox_GammaSmoothingLevelExquisiteEnR.TabIndex = 675;
            this.checkBox_GammaSmoothingLevelExquisiteEnR.UseVisualStyleBackColor = true;
            // 
            // label111111111
            // 
            this.label111111111.AutoSize = true;
            this.label111111111.Location = new System.Drawing.Point(611, 161);
            this.label111111111.Name = "label111111111";
            this.label111111111.Size = new System.Drawing.Size(53, 12);
            this.label111111111.TabIndex = 674;
            this.label111111111.Text = "（0~15）";
            // 
            // numUD_GammaSmoothingLevelExquisiteB
            // 
            this.numUD_GammaSmoothingLevelExquisiteB.Location = new System.Drawing.Point(480, 158);
            this.numUD_GammaSmoothingLevelExquisiteB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_GammaSmoothingLevelExquisiteB.Name = "numUD_GammaSmoothingLevelExquisiteB";
            this.numUD_GammaSmoothingLevelExquisiteB.Size = new System.Drawing.Size(82, 21);
            this.numUD_GammaSmoothingLevelExquisiteB.TabIndex = 671;
            // 
            // numUD_GammaSmoothingLevelExquisiteG
            // 
            this.numUD_GammaSmoothingLevelExquisiteG.Location = new System.Drawing.Point(329, 158);
            this.numUD_GammaSmoothingLevelExquisiteG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_GammaSmoothingLevelExquisiteG.Name = "numUD_GammaSmoothingLevelExquisiteG";
            this.numUD_GammaSmoothingLevelExquisiteG.Size = new System.Drawing.Size(82, 21);
            this.numUD_GammaSmoothingLevelExquisiteG.TabIndex = 672;
            // 
            // numUD_GammaSmoothingLevelExquisiteR
            // 
            this.numUD_GammaSmoothingLevelExquisiteR.Location = new System.Drawing.Point(176, 158);
            this.numUD_GammaSmoothingLevelExquisiteR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_GammaSmoothingLevelExquisiteR.Name = "numUD_GammaSmoothingLevelExquisiteR";
            this.numUD_GammaSmoothingLevelExquisiteR.Size = new System.Drawing.Size(82, 21);
            this.numUD_GammaSmoothingLevelExquisiteR.TabIndex = 673;
            // 
            // label_GammaSmoothingLevelExquisite
            // 
            this.label_GammaSmoothingLevelExquisite.Location = new System.Drawing.Point(13, 158);
            this.label_GammaSmoothingLevelExquisite.Name = "label_GammaSmoothingLevelExquisite";
            this.label_GammaSmoothingLevelExquisite.Size = new System.Drawing.Size(138, 17);
            this.label_GammaSmoothingLevelExquisite.TabIndex = 670;
            this.label_GammaSmoothingLevelExquisite.Text = "Gamma平滑（细调）";
            this.label_GammaSmoothingLevelExquisite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelB
            // 
            this.labelB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelB.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelB.Location = new System.Drawing.Point(480, 9);
            this.labelB.Name = "labelB";
            this.labelB.Size = new System.Drawing.Size(82, 25);
            this.labelB.TabIndex = 669;
            this.labelB.Tag = "";
            this.labelB.Text = "B";
            this.labelB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelG
            // 
            this.labelG.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelG.BackColor = System.Drawing.Color.LimeGreen;
            this.labelG.Location = new System.Drawing.Point(320, 9);
            this.labelG.Name = "labelG";
            this.labelG.Size = new System.Drawing.Size(82, 25);
            this.labelG.TabIndex = 668;
            this.labelG.Tag = "";
            this.labelG.Text = "G";
            this.labelG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR
            // 
            this.labelR.BackColor = System.Drawing.Color.Red;
            this.labelR.Location = new System.Drawing.Point(176, 9);
            this.labelR.Name = "labelR";
            this.labelR.Size = new System.Drawing.Size(82, 25);
            this.labelR.TabIndex = 667;
            this.labelR.Tag = "";
            this.labelR.Text = "R";
            this.labelR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_BlackScreenEnergySaving
            // 
            this.label_BlackScreenEnergySaving.Location = new System.Drawing.Point(13, 303);
            this.label_BlackScreenEnergySaving.Name = "label_BlackScreenEnergySaving";
            this.label_BlackScreenEnergySaving.Size = new System.Drawing.Size(138, 17);
            this.label_BlackScreenEnergySaving.TabIndex = 665;
            this.label_BlackScreenEnergySaving.Text = "黑屏节能模式：";
            this.label_BlackScreenEnergySaving.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_CouplingOptimizationLevelB
            // 
            this.checkBox_CouplingOptimizationLevelB.AutoEllipsis = true;
            this.checkBox_CouplingOptimizationLevelB.Location = new System.Drawing.Point(566, 245);
            this.checkBox_CouplingOptimizationLevelB.Name = "checkBox_CouplingOptimizationLevelB";
            this.checkBox_CouplingOptimizationLevelB.Size = new System.Drawing.Size(41, 18);
            this.checkBox_CouplingOptimizationLevelB.TabIndex = 664;
            this.checkBox_CouplingOptimizationLevelB.UseVisualStyleBackColor = true;
            // 
            // checkBox_CouplingOptimizationLevelG
            // 
            this.checkBox_CouplingOptimizationLevelG.AutoEllipsis = true;
            this.checkBox_CouplingOptimizationLevelG.Location = new System.Drawing.Point(415, 245);
            this.checkBox_CouplingOptimizationLevelG.Name = "checkBox_CouplingOptimizationLevelG";
            this.checkBox_CouplingOptimizationLevelG.Size = new System.Drawing.Size(41, 18);
            this.checkBox_CouplingOptimizationLevelG.TabIndex = 663;
            this.checkBox_CouplingOptimizationLevelG.UseVisualStyleBackColor = true;
            // 
            // checkBox_CouplingOptimizationLevelR
            // 
            this.checkBox_CouplingOptimizationLevelR.AutoEllipsis = true;
            this.checkBox_CouplingOptimizationLevelR.Location = new System.Drawing.Point(264, 245);
            this.checkBox_CouplingOptimizationLevelR.Name = "checkBox_CouplingOptimizationLevelR";
            this.checkBox_CouplingOptimizationLevelR.Size = new System.Drawing.Size(41, 18);
            this.checkBox_CouplingOptimizationLevelR.TabIndex = 662;
            this.checkBox_CouplingOptimizationLevelR.UseVisualStyleBackColor = true;
            // 
            // checkBox_CouplingOptimizationB
            // 
            this.checkBox_CouplingOptimizationB.AutoEllipsis = true;
            this.checkBox_CouplingOptimizationB.Location = new System.Drawing.Point(566, 216);
            this.checkBox_CouplingOptimizationB.Name = "checkBox_CouplingOptimizationB";
            this.checkBox_CouplingOptimizationB.Size = new System.Drawing.Size(34, 18);
            this.checkBox_CouplingOptimizationB.TabIndex = 661;
            this.checkBox_CouplingOptimizationB.UseVisualStyleBackColor = true;
            // 
            // checkBox_CouplingOptimizationG
            // 
            this.checkBox_CouplingOptimizationG.AutoEllipsis = true;
            this.checkBox_CouplingOptimizationG.Location = new System.Drawing.Point(415, 216);
            this.checkBox_CouplingOptimizationG.Name = "checkBox_CouplingOptimizationG";
            this.checkBox_CouplingOptimizationG.Size = new System.Drawing.Size(40, 18);
            this.checkBox_CouplingOptimizationG.TabIndex = 660;
            this.checkBox_CouplingOptimizationG.UseVisualStyleBackColor = true;
            // 
            // checkBox_CouplingOptimizationR
            // 
            this.checkBox_CouplingOptimizationR.AutoEllipsis = true;
            this.checkBox_CouplingOptimizationR.Location = new System.Drawing.Point(264, 216);
            this.checkBox_CouplingOptimizationR.Name = "checkBox_CouplingOptimizationR";
            this.checkBox_CouplingOptimizationR.Size = new System.Drawing.Size(41, 18);
            this.checkBox_CouplingOptimizationR.TabIndex = 659;
            this.checkBox_CouplingOptimizationR.UseVisualStyleBackColor = true;
            // 
            // checkBox_GammaSmoothingLevelCoarseEnB
            // 
            this.checkBox_GammaSmoothingLevelCoarseEnB.AutoEllipsis = true;
            this.checkBox_GammaSmoothingLevelCoarseEnB.Location = new System.Drawing.Point(566, 129);
            this.checkBox_GammaSmoothingLevelCoarseEnB.Name = "checkBox_GammaSmoothingLevelCoarseEnB";
            this.checkBox_GammaSmoothingLevelCoarseEnB.Size = new System.Drawing.Size(34, 18);
            this.checkBox_GammaSmoothingLevelCoarseEnB.TabIndex = 658;
            this.checkBox_GammaSmoothingLevelCoarseEnB.UseVisualStyleBackColor = true;
            // 
            // checkBox_GammaSmoothingLevelCoarseEnG
            // 
            this.checkBox_GammaSmoothingLevelCoarseEnG.AutoEllipsis = true;
            this.checkBox_GammaSmoothingLevelCoarseEnG.Location = new System.Drawing.Point(415, 129);
            this.checkBox_GammaSmoothingLevelCoarseEnG.Name = "checkBox_GammaSmoothingLevelCoarseEnG";
            this.checkBox_GammaSmoothingLevelCoarseEnG.Size = new System.Drawing.Size(40, 18);
            this.checkBox_GammaSmoothingLevelCoarseEnG.TabIndex = 657;
            this.checkBox_GammaSmoothingLevelCoarseEnG.UseVisualStyleBackColor = true;
            // 
            // checkBox_GammaSmoothingLevelCoarseEnR
            // 
            this.checkBox_GammaSmoothingLevelCoarseEnR.AutoEllipsis = true;
            this.checkBox_GammaSmoothingLevelCoarseEnR.Location = new System.Drawing.Point(264, 129);
            this.checkBox_GammaSmoothingLevelCoarseEnR.Name = "checkBox_GammaSmoothingLevelCoarseEnR";
            this.checkBox_GammaSmoothingLevelCoarseEnR.Size = new System.Drawing.Size(41, 18);
            this.checkBox_GammaSmoothingLevelCoarseEnR.TabIndex = 656;
            this.checkBox_GammaSmoothingLevelCoarseEnR.UseVisualStyleBackColor = true;
            // 
            // TB_BCurOutputRange
            // 
            this.TB_BCurOutputRange.Enabled = false;
            this.TB_BCurOutputRange.Location = new System.Drawing.Point(480, 71);
            this.TB_BCurOutputRange.Name = "TB_BCurOutputRange";
            this.TB_BCurOutputRange.Size = new System.Drawing.Size(82, 21);
            this.TB_BCurOutputRange.TabIndex = 655;
            // 
            // TB_GCurOutputRange
            // 
            this.TB_GCurOutputRange.Enabled = false;
            this.TB_GCurOutputRange.Location = new System.Drawing.Point(329, 71);
            this.TB_GCurOutputRange.Name = "TB_GCurOutputRange";
            this.TB_GCurOutputRange.Size = new System.Drawing.Size(82, 21);
            this.TB_GCurOutputRange.TabIndex = 654;
            // 
            // TB_RCurOutputRange
            // 
            this.TB_RCurOutputRange.Enabled = false;
            this.TB_RCurOutputRange.Location = new System.Drawing.Point(176, 71);
            this.TB_RCurOutputRange.Name = "TB_RCurOutputRange";
            this.TB_RCurOutputRange.Size = new System.Drawing.Size(82, 21);
            this.TB_RCurOutputRange.TabIndex = 653;
            // 
            // cb_GKneeVoltage
            // 
            this.cb_GKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_GKneeVoltage.FormattingEnabled = true;
            this.cb_GKneeVoltage.Location = new System.Drawing.Point(329, 42);
            this.cb_GKneeVoltage.Name = "cb_GKneeVoltage";
            this.cb_GKneeVoltage.Size = new System.Drawing.Size(82, 20);
            this.cb_GKneeVoltage.TabIndex = 651;
            this.cb_GKneeVoltage.SelectedIndexChanged += new System.EventHandler(this.cb_GKneeVoltage_SelectedIndexChanged);
            // 
            // cb_BKneeVoltage
            // 
            this.cb_BKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_BKneeVoltage.FormattingEnabled = true;
            this.cb_BKneeVoltage.Location = new System.Drawing.Point(480, 42);
            this.cb_BKneeVoltage.Name = "cb_BKneeVoltage";
            this.cb_BKneeVoltage.Size = new System.Drawing.Size(82, 20);
            this.cb_BKneeVoltage.TabIndex = 652;
            this.cb_BKneeVoltage.SelectedIndexChanged += new System.EventHandler(this.cb_BKneeVoltage_SelectedIndexChanged);
            // 
            // cb_RKneeVoltage
            // 
            this.cb_RKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_RKneeVoltage.FormattingEnabled = true;
            this.cb_RKneeVoltage.Location = new System.Drawing.Point(176, 42);
            this.cb_RKneeVoltage.Name = "cb_RKneeVoltage";
            this.cb_RKneeVoltage.Size = new System.Drawing.Size(82, 20);
            this.cb_RKneeVoltage.TabIndex = 650;
            this.cb_RKneeVoltage.SelectedIndexChanged += new System.EventHandler(this.cb_RKneeVoltage_SelectedIndexChanged);
            // 
            // lb_ShadowEliminationLevel
            // 
            this.lb_ShadowEliminationLevel.AutoSize = true;
            this.lb_ShadowEliminationLevel.Location = new System.Drawing.Point(611, 190);
            this.lb_ShadowEliminationLevel.Name = "lb_ShadowEliminationLevel";
            this.lb_ShadowEliminationLevel.Size = new System.Drawing.Size(53, 12);
            this.lb_ShadowEliminationLevel.TabIndex = 649;
            this.lb_ShadowEliminationLevel.Text = "（0~31）";
            // 
            // lb_GammaSmoothingLevel
            // 
            this.lb_GammaSmoothingLevel.AutoSize = true;
            this.lb_GammaSmoothingLevel.Location = new System.Drawing.Point(611, 132);
            this.lb_GammaSmoothingLevel.Name = "lb_GammaSmoothingLevel";
            this.lb_GammaSmoothingLevel.Size = new System.Drawing.Size(47, 12);
            this.lb_GammaSmoothingLevel.TabIndex = 648;
            this.lb_GammaSmoothingLevel.Text = "（0~3）";
            // 
            // lb_LowGreyPittingOptimization
            // 
            this.lb_LowGreyPittingOptimization.AutoSize = true;
            this.lb_LowGreyPittingOptimization.Location = new System.Drawing.Point(611, 103);
            this.lb_LowGreyPittingOptimization.Name = "lb_LowGreyPittingOptimization";
            this.lb_LowGreyPittingOptimization.Size = new System.Drawing.Size(47, 12);
            this.lb_LowGreyPittingOptimization.TabIndex = 647;
            this.lb_LowGreyPittingOptimization.Text = "（1~3）";
            // 
            // numUD_ShadowEliminationLevelB
            // 
            this.numUD_ShadowEliminationLevelB.Location = new System.Drawing.Point(480, 187);
            this.numUD_ShadowEliminationLevelB.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numUD_ShadowEliminationLevelB.Name = "numUD_ShadowEliminationLevelB";
            this.numUD_ShadowEliminationLevelB.Size = new System.Drawing.Size(82, 21);
            this.numUD_ShadowEliminationLevelB.TabIndex = 646;
            // 
            // numUD_ShadowEliminationLevelG
            // 
            this.numUD_ShadowEliminationLevelG.Location = new System.Drawing.Point(329, 187);
            this.numUD_ShadowEliminationLevelG.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numUD_ShadowEliminationLevelG.Name = "numUD_ShadowEliminationLevelG";
            this.numUD_ShadowEliminationLevelG.Size = new System.Drawing.Size(82, 21);
            this.numUD_ShadowEliminationLevelG.TabIndex = 645;
            // 
            // numUD_ShadowEliminationLevelR
            // 
            this.numUD_ShadowEliminationLevelR.Location = new System.Drawing.Point(176, 187);
            this.numUD_ShadowEliminationLevelR.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numUD_ShadowEliminationLevelR.Name = "numUD_ShadowEliminationLevelR";
            this.numUD_ShadowEliminationLevelR.Size = new System.Drawing.Size(82, 21);
            this.numUD_ShadowEliminationLevelR.TabIndex = 644;
            // 
            // label_ShadowEliminationLevelAngBalance
            // 
            this.label_ShadowEliminationLevelAngBalance.Location = new System.Drawing.Point(13, 187);
            this.label_ShadowEliminationLevelAngBalance.Name = "label_ShadowEliminationLevelAngBalance";
            this.label_ShadowEliminationLevelAngBalance.Size = new System.Drawing.Size(138, 17);
            this.label_ShadowEliminationLevelAngBalance.TabIndex = 643;
            this.label_ShadowEliminationLevelAngBalance.Text = "消影等级（低灰白平衡）";
            this.label_ShadowEliminationLevelAngBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_BLowGreyPittingOptimization
            // 
            this.numUD_BLowGreyPittingOptimization.Location = new System.Drawing.Point(480, 100);
            this.numUD_BLowGreyPittingOptimization.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_BLowGreyPittingOptimization.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_BLowGreyPittingOptimization.Name = "numUD_BLowGreyPittingOptimization";
            this.numUD_BLowGreyPittingOptimization.Size = new System.Drawing.Size(82, 21);
            this.numUD_BLowGreyPittingOptimization.TabIndex = 642;
            this.numUD_BLowGreyPittingOptimization.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numUD_GLowGreyPittingOptimization
            // 
            this.numUD_GLowGreyPittingOptimization.Location = new System.Drawing.Point(329, 100);
            this.numUD_GLowGreyPittingOptimization.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_GLowGreyPittingOptimization.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_GLowGreyPittingOptimization.Name = "numUD_GLowGreyPittingOptimization";
            this.numUD_GLowGreyPittingOptimization.Size = new System.Drawing.Size(82, 21);
            this.numUD_GLowGreyPittingOptimization.TabIndex = 641;
            this.numUD_GLowGreyPittingOptimization.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numUD_RLowGreyPittingOptimization
            // 
            this.numUD_RLowGreyPittingOptimization.Location = new System.Drawing.Point(176, 100);
            this.numUD_RLowGreyPittingOptimization.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_RLowGreyPittingOptimization.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_RLowGreyPittingOptimization.Name = "numUD_RLowGreyPittingOptimization";
            this.numUD_RLowGreyPittingOptimization.Size = new System.Drawing.Size(82, 21);
            this.numUD_RLowGreyPittingOptimization.TabIndex = 640;
            this.numUD_RLowGreyPittingOptimization.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lable_LowGreyPittingOptimization
            // 
            this.lable_LowGreyPittingOptimization.Location = new System.Drawing.Point(13, 100);
            this.lable_LowGreyPittingOptimization.Name = "lable_LowGreyPittingOptimization";
            this.lable_LowGreyPittingOptimization.Size = new System.Drawing.Size(138, 17);
            this.lable_LowGreyPittingOptimization.TabIndex = 639;
            this.lable_LowGreyPittingOptimization.Text = "低灰麻点优化";
            this.lable_LowGreyPittingOptimization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_GammaSmoothingLevelCoarseB
            // 
            this.numUD_GammaSmoothingLevelCoarseB.Location = new System.Drawing.Point(480, 129);
            this.numUD_GammaSmoothingLevelCoarseB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_GammaSmoothingLevelCoarseB.Name = "numUD_GammaSmoothingLevelCoarseB";
            this.numUD_GammaSmoothingLevelCoarseB.Size = new System.Drawing.Size(82, 21);
            this.numUD_GammaSmoothingLevelCoarseB.TabIndex = 636;
            // 
            // numUD_GammaSmoothingLevelCoarseG
            // 
            this.numUD_GammaSmoothingLevelCoarseG.Location = new System.Drawing.Point(329, 129);
            this.numUD_GammaSmoothingLevelCoarseG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_GammaSmoothingLevelCoarseG.Name = "numUD_GammaSmoothingLevelCoarseG";
            this.numUD_GammaSmoothingLevelCoarseG.Size = new System.Drawing.Size(82, 21);
            this.numUD_GammaSmoothingLevelCoarseG.TabIndex = 637;
            // 
            // numUD_GammaSmoothingLevelCoarseR
            // 
            this.numUD_GammaSmoothingLevelCoarseR.Location = new System.Drawing.Point(176, 129);
            this.numUD_GammaSmoothingLevelCoarseR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_GammaSmoothingLevelCoarseR.Name = "numUD_GammaSmoothingLevelCoarseR";
            this.numUD_GammaSmoothingLevelCoarseR.Size = new System.Drawing.Size(82, 21);
            this.numUD_GammaSmoothingLevelCoarseR.TabIndex = 638;
            // 
            // lable_GammaSmoothingLevelCoarse
            // 
            this.lable_GammaSmoothingLevelCoarse.Location = new System.Drawing.Point(13, 129);
            this.lable_GammaSmoothingLevelCoarse.Name = "lable_GammaSmoothingLevelCoarse";
            this.lable_GammaSmoothingLevelCoarse.Size = new System.Drawing.Size(138, 17);
            this.lable_GammaSmoothingLevelCoarse.TabIndex = 635;
            this.lable_GammaSmoothingLevelCoarse.Text = "Gamma平滑（粗调）";
            this.lable_GammaSmoothingLevelCoarse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lable_CurOutputRange
            // 
            this.lable_CurOutputRange.Location = new System.Drawing.Point(13, 71);
            this.lable_CurOutputRange.Name = "lable_CurOutputRange";
            this.lable_CurOutputRange.Size = new System.Drawing.Size(138, 17);
            this.lable_CurOutputRange.TabIndex = 634;
            this.lable_CurOutputRange.Text = "输出电流范围";
            this.lable_CurOutputRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_KneeVoltageLevel
            // 
            this.label_KneeVoltageLevel.Location = new System.Drawing.Point(13, 42);
            this.label_KneeVoltageLevel.Name = "label_KneeVoltageLevel";
            this.label_KneeVoltageLevel.Size = new System.Drawing.Size(138, 17);
            this.label_KneeVoltageLevel.TabIndex = 633;
            this.label_KneeVoltageLevel.Text = "恒流输出拐点等级";
            this.label_KneeVoltageLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_CouplingOptimizationGrade
            // 
            this.lb_CouplingOptimizationGrade.AutoSize = true;
            this.lb_CouplingOptimizationGrade.Location = new System.Drawing.Point(611, 248);
            this.lb_CouplingOptimizationGrade.Name = "lb_CouplingOptimizationGrade";
            this.lb_CouplingOptimizationGrade.Size = new System.Drawing.Size(53, 12);
            this.lb_CouplingOptimizationGrade.TabIndex = 631;
            this.lb_CouplingOptimizationGrade.Text = "（0~31）";
            // 
            // numUD_CouplingOptimizationLevelB
            // 
            this.numUD_CouplingOptimizationLevelB.Location = new System.Drawing.Point(480, 245);
            this.numUD_CouplingOptimizationLevelB.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numUD_CouplingOptimizationLevelB.Name = "numUD_CouplingOptimizationLevelB";
            this.numUD_CouplingOptimizationLevelB.Size = new System.Drawing.Size(82, 21);
            this.numUD_CouplingOptimizationLevelB.TabIndex = 629;
            // 
            // numUD_CouplingOptimizationLevelG
            // 
            this.numUD_CouplingOptimizationLevelG.Location = new System.Drawing.Point(329, 245);
            this.numUD_CouplingOptimizationLevelG.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numUD_CouplingOptimizationLevelG.Name = "numUD_CouplingOptimizationLevelG";
            this.numUD_CouplingOptimizationLevelG.Size = new System.Drawing.Size(82, 21);
            this.numUD_CouplingOptimizationLevelG.TabIndex = 627;
            // 
            // numUD_CouplingOptimizationLevelR
            // 
            this.numUD_CouplingOptimizationLevelR.Location = new System.Drawing.Point(176, 245);
            this.numUD_CouplingOptimizationLevelR.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numUD_CouplingOptimizationLevelR.Name = "numUD_CouplingOptimizationLevelR";
            this.numUD_CouplingOptimizationLevelR.Size = new System.Drawing.Size(82, 21);
            this.numUD_CouplingOptimizationLevelR.TabIndex = 625;
            // 
            // label_CouplingOptimizationGrade
            // 
            this.label_CouplingOptimizationGrade.AutoEllipsis = true;
            this.label_CouplingOptimizationGrade.Location = new System.Drawing.Point(13, 245);
            this.label_CouplingOptimizationGrade.Name = "label_CouplingOptimizationGrade";
            this.label_CouplingOptimizationGrade.Size = new System.Drawing.Size(138, 17);
            this.label_CouplingOptimizationGrade.TabIndex = 623;
            this.label_CouplingOptimizationGrade.Text = "耦合优化等级";
            this.label_CouplingOptimizationGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CouplingOptimizationAndShadowEhancedModeEn
            // 
            this.label_CouplingOptimizationAndShadowEhancedModeEn.AutoEllipsis = true;
            this.label_CouplingOptimizationAndShadowEhancedModeEn.Location = new System.Drawing.Point(13, 216);
            this.label_CouplingOptimizationAndShadowEhancedModeEn.Name = "label_CouplingOptimizationAndShadowEhancedModeEn";
            this.label_CouplingOptimizationAndShadowEhancedModeEn.Size = new System.Drawing.Size(138, 17);
            this.label_CouplingOptimizationAndShadowEhancedModeEn.TabIndex = 622;
            this.label_CouplingOptimizationAndShadowEhancedModeEn.Text = "耦合优化与消影增强";
            this.label_CouplingOptimizationAndShadowEhancedModeEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_ChipCurrentGain2
            // 
            this.uC_ChipCurrentGain2.FontAdjuster = fontAdjuster7;
            this.uC_ChipCurrentGain2.LanguageFileName = "";
            this.uC_ChipCurrentGain2.LanguageTable = null;
            this.uC_ChipCurrentGain2.Location = new System.Drawing.Point(15, 532);
            this.uC_ChipCurrentGain2.Name = "uC_ChipCurrentGain2";
            this.uC_ChipCurrentGain2.ProxyLangName = "";
            this.uC_ChipCurrentGain2.Size = new System.Drawing.Size(649, 155);
            this.uC_ChipCurrentGain2.TabIndex = 208;
            // 
            // UC_DP3263Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_DP3263Extend";
            this.Size = new System.Drawing.Size(1466, 666);
            this.Load += new System.EventHandler(this.UC_DP3263Extend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CouplingCoefficientB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CouplingCoefficientG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CouplingCoefficientR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GammaSmoothingLevelExquisiteB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GammaSmoothingLevelExquisiteG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GammaSmoothingLevelExquisiteR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ShadowEliminationLevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ShadowEliminationLevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ShadowEliminationLevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BLowGreyPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GLowGreyPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RLowGreyPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GammaSmoothingLevelCoarseB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GammaSmoothingLevelCoarseG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GammaSmoothingLevelCoarseR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CouplingOptimizationLevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CouplingOptimizationLevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CouplingOptimizationLevelR)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion


        #endregion


        /// <summary>
        /// Controls created and laid out by InitializeComponent; the ordinary panel holds the
        /// per-color settings and the expert panel the register editors.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Panel panel_Expert;
        private UC_ChipCurrentGain uC_ChipCurrentGain2;
        private Panel panel_Normal;
        private CheckBox checkBox_CouplingOptimizationLevelB;
        private CheckBox checkBox_CouplingOptimizationLevelG;
        private CheckBox checkBox_CouplingOptimizationLevelR;
        private CheckBox checkBox_CouplingOptimizationB;
        private CheckBox checkBox_CouplingOptimizationG;
        private CheckBox checkBox_CouplingOptimizationR;
        private CheckBox checkBox_GammaSmoothingLevelCoarseEnB;
        private CheckBox checkBox_GammaSmoothingLevelCoarseEnG;
        private CheckBox checkBox_GammaSmoothingLevelCoarseEnR;
        private TextBox TB_BCurOutputRange;
        private TextBox TB_GCurOutputRange;
        private TextBox TB_RCurOutputRange;
        private ComboBoxWithTooltip cb_GKneeVoltage;
        private ComboBoxWithTooltip cb_BKneeVoltage;
        private ComboBoxWithTooltip cb_RKneeVoltage;
        private Label lb_ShadowEliminationLevel;
        private Label lb_GammaSmoothingLevel;
        private Label lb_LowGreyPittingOptimization;
        private NumericUpDown numUD_ShadowEliminationLevelB;
        private NumericUpDown numUD_ShadowEliminationLevelG;
        private NumericUpDown numUD_ShadowEliminationLevelR;
        private Label label_ShadowEliminationLevelAngBalance;
        private NumericUpDown numUD_BLowGreyPittingOptimization;
        private NumericUpDown numUD_GLowGreyPittingOptimization;
        private NumericUpDown numUD_RLowGreyPittingOptimization;
        private Label lable_LowGreyPittingOptimization;
        private NumericUpDown numUD_GammaSmoothingLevelCoarseB;
        private NumericUpDown numUD_GammaSmoothingLevelCoarseG;
        private NumericUpDown numUD_GammaSmoothingLevelCoarseR;
        private Label lable_GammaSmoothingLevelCoarse;
        private Label lable_CurOutputRange;
        private Label label_KneeVoltageLevel;
        private Label lb_CouplingOptimizationGrade;
        private NumericUpDown numUD_CouplingOptimizationLevelB;
        private NumericUpDown numUD_CouplingOptimizationLevelG;
        private NumericUpDown numUD_CouplingOptimizationLevelR;
        private Label label_CouplingOptimizationGrade;
        private Label label_CouplingOptimizationAndShadowEhancedModeEn;
        private CheckBox checkBox_ShadowEliminationLevelB;
        private CheckBox checkBox_ShadowEliminationLevelG;
        private CheckBox checkBox_ShadowEliminationLevelR;
        private CheckBox checkBox_GammaSmoothingLevelExquisiteEnB;
        private CheckBox checkBox_GammaSmoothingLevelExquisiteEnG;
        private CheckBox checkBox_GammaSmoothingLevelExquisiteEnR;
        private Label label111111111;
        private NumericUpDown numUD_GammaSmoothingLevelExquisiteB;
        private NumericUpDown numUD_GammaSmoothingLevelExquisiteG;
        private NumericUpDown numUD_GammaSmoothingLevelExquisiteR;
        private Label label_GammaSmoothingLevelExquisite;
        private Label labelB;
        private Label labelG;
        private Label labelR;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private CheckBox checkBox_SetConfig;
        private ComboBoxWithTooltip cb_GKneeVoltageBadPoint;
        private ComboBoxWithTooltip cb_BKneeVoltageBadPoint;
        private ComboBoxWithTooltip cb_RKneeVoltageBadPoint;
        private Label label_KneeVoltageBadPoint;
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        private ComboBoxWithTooltip comBox_BlackScreenEnergySaving;
        /// <summary>
        /// The register editors First to Seventh map to groups 0 to 6 in GetParamFromAdvaced and
        /// UpdateRegUIControl.
        /// </summary>
        private UC_ChipExtendReg uC_ChipExtendRegSeventh;
        private UC_ChipExtendReg uC_ChipExtendRegSixth;
        private UC_ChipExtendReg uC_ChipExtendRegFifth;
        private UC_ChipExtendReg uC_ChipExtendRegFourth;
        private UC_ChipExtendReg uC_ChipExtendRegThird;
        private UC_ChipExtendReg uC_ChipExtendRegSecond;
        private UC_ChipExtendReg uC_ChipExtendRegFirst;
        private Label label_BlackScreenEnergySaving;
        private Label label_CouplingCoefficient;
        private NumericUpDown numUD_CouplingCoefficientB;
        private NumericUpDown numUD_CouplingCoefficientG;
        private NumericUpDown numUD_CouplingCoefficientR;
        /// <summary>
        /// OPT1 to OPT3 load the preset files GAMMANAMEA to GAMMANAMEC through
        /// popButton_AType_Click to popButton_CType_Click.
        /// </summary>
        private PopButton popButton_50Hz_OPT1;
        private PopButton popButton_50Hz_OPT2;
        private PopButton popButton_50Hz_OPT3;
        private Label label_GammaAdjust;
        private PopButton popButton_ManuallySet;

    }
}
