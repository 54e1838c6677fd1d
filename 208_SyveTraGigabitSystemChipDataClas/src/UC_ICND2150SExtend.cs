/*
 * Provides an editor for one chip type's extended settings, with a normal view of per-colour
 * options and an expert view of four raw register groups. The ScanBdProp setter clones the chip
 * property into _extendProperty, which both views read and write, and the getter copies it back
 * into the board property. The mode button copies the visible view into _extendProperty before
 * redrawing the other view, and SaveDataParam copies from whichever view IsAdvancedMode names.
 * Every write to hardware goes through SendSynchronizeCmd, which sends one register write to the
 * broadcast addresses and blocks until it is acknowledged or five seconds pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 实现ICND2150S芯片类的扩展界面。
    /// </summary>
    public partial class UC_ICND2150SExtend : UC_ChipExtendBase
    {
        #region Fields

        /// <summary>
        /// Working copy of the chip's extended property, cloned in the ScanBdProp setter so edits
        /// stay local until the getter copies them back; both views read from it and write to it.
        /// </summary>
        private ChipICND2150SRGBVExtendProperty _extendProperty;
        /// <summary>
        /// Set only by the mode button so that UpDataMode copies the view being left into
        /// _extendProperty; at load it stays false, so the stored values are shown unchanged.
        /// </summary>
        private bool _isClick;
        /// <summary>
        /// True while UpDataMode sets the mode button's text itself, so
        /// crystalButton_expert_TextChanged does not overwrite that text halfway through the
        /// switch.
        /// </summary>
        private bool _isInitUI;
        private byte[] _gammaTable = new byte[512];
        /// <summary>
        /// Board property passed in through ScanBdProp; its ChipPropey receives the edited values
        /// each time the getter runs.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        #endregion

        #region Constructor

        /// <summary>
        /// 初始化类<see cref="UC_ICND2150SExtend "/>的新实例。
        /// </summary>
        public UC_ICND2150SExtend()
        {
            // Builds the designer controls first, because the Load handler and every other method
            // here use them.
            InitializeComponent();
            ChipType = new ChipType(259);
        }

        #endregion

        #region properties

        /// <summary>
        /// 获取或设置<see cref="ScanBoardProperty "/>类的实例。
        /// </summary>
        /// <value>
        /// 接收卡信息<see cref="ScanBoardProperty "/>类的实例。
        /// </value>
        public override ScanBoardProperty ScanBdProp
        {
            // Pushes the current edits into the board's chip property before returning it, so
            // callers always see the values from the last save or view switch. The as cast gives
            // null when ChipPropey is a different property type.
            get
            {
                // 之前修改的值保存到属性中
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipICND2150SRGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // Only a chip property of the matching type replaces _extendProperty; for any
                // other type the previous working copy is kept while the board reference is still
                // replaced below.
                if (value.ChipPropey is ChipICND2150SRGBVExtendProperty)
                {
                    ChipICND2150SRGBVExtendProperty chipExtended = (ChipICND2150SRGBVExtendProperty)value.ChipPropey;
                    // Cloning keeps UI edits away from the caller's object until the getter copies
                    // them back.
                    _extendProperty = (ChipICND2150SRGBVExtendProperty)chipExtended.Clone();
                    _gammaTable = value.RedGammaTable;
                }

                _scanBoardProperty = value;
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// 保存参数部分。
        /// </summary>
        public override void SaveDataParam()
        {
            // Reads from the view the flag names, not from whichever panel is visible. Both are
            // normally the same because UpDataMode sets the flag at the end of every switch.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }

            else
            {
                GetDataFromAdvance();
            }
  

            // Scan type and sub-field count always come from the board, so they overwrite any
            // value typed into the register view.
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.PartNumRef = (byte)_scanBoardProperty.SubFields;
        }

        #endregion

        #region Private Method

        /// <summary>
        /// 本窗口载入时发生。
        /// </summary>
        /// <param name="sender">事件发生者。</param>
        /// <param name="e">事件参数。</param>
        private void UC_ICND2150SExtend_Load(object sender, EventArgs e)
        {
            // Language is applied first so that Translate and UpDataMode can fetch translated
            // register names and button text.
            UpdateLanguage();
            Translate();
            // The combo boxes must be filled before UpdateOrdinaryUI selects items in them by
            // index.
            InitialUC();
            // Both views are filled from the same property so the hidden view already holds
            // current data before any switch; UpDataMode then only picks the panel, since _isClick
            // is false at this point.
            UpdateAdvanceUC();
            UpdateOrdinaryUI();
            InitCurrentGain();
            UpDataMode(_extendProperty.IsAdvancedMode);

            // The designer places the expert panel beside the normal one; moving it on top and
            // narrowing the control to 666 pixels means only one panel shows at a time, chosen by
            // panel_expert.Visible.
            panel_expert.Location = panel_Normal.Location;
            Size = new Size(666, Size.Height);
        }

        /// <summary>
        /// 翻译。
        /// </summary>
        private void Translate()
        {
            uC_ChipExtendRegFirst.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegSecond.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegThird.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegFourth.UpdateLanguage(LanguageFileName, ProxyLangName);

            // Assumes StrRegList holds at least four names, one for each register group control.
            uC_ChipExtendRegFirst.RegName = StrRegList[0];
            uC_ChipExtendRegSecond.RegName = StrRegList[1];
            uC_ChipExtendRegThird.RegName = StrRegList[2];
            uC_ChipExtendRegFourth.RegName = StrRegList[3];
        }

        /// <summary>
        /// 普通模式和专家模式切换按钮。
        /// </summary>
        /// <param name="sender">事件发生者。</param>
        /// <param name="e">事件参数。</param>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Makes the next UpDataMode copy the outgoing view into _extendProperty before the
            // other view is redrawn from it.
            _isClick = true;

            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 模式切换按钮文字改变时发生。
        /// </summary>
        /// <param name="sender">事件发生者。</param>
        /// <param name="e">事件参数。</param>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // Skipped while UpDataMode is running, since that method sets the text itself. At
            // other times, any text change is replaced with the translated label for the mode the
            // button would switch to: "CommonsMode" while the expert panel shows, "SeniorSMode"
            // otherwise, each with a fallback.
            if (!_isInitUI)
            {
                string str = "高级模式";

                if (panel_expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                    {
                        str = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out str))
                    {
                        str = "高级模式";
                    }
                }

                crystalButton_Advance.Text = str;
            }
        }

        /// <summary>
        /// 默认按钮单击处理。
        /// </summary>
        /// <param name="sender">事件发生者。</param>
        /// <param name="e">事件参数。</param>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // After the reset, scan type and sub-field count are taken from the board again,
            // because the register bytes depend on them.
            _extendProperty.SetChipRegisterDefaultValue();
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.PartNumRef = (byte)_scanBoardProperty.SubFields;
            // Only the visible view is redrawn, and the mode flag is set to match it, so a later
            // SaveDataParam reads from the same view the user sees.
            if (panel_expert.Visible)
            {
                _extendProperty.IsAdvancedMode = true;
                UpdateAdvanceUC();
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                UpdateOrdinaryUI();
            }
        }

        /// <summary>
        /// 发送数据方法。
        /// </summary>
        /// <param name="sender">事件发生者。</param>
        /// <param name="e">事件参数。</param>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// 手动设置。
        /// </summary>
        /// <param name="sender">事件发生者。</param>
        /// <param name="e">事件参数。</param>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
        }

        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // The group and button stay disabled for the whole sequence; SendErrGain runs on this
            // thread and blocks on each acknowledgement, so both are enabled again only after it
            // returns or stops at a failure.
            groupBox_SerCong.Enabled = false;
            crystalButton_SetConfig.Enabled = false;

            SendErrGain();

            crystalButton_SetConfig.Enabled = true;
            groupBox_SerCong.Enabled = true;
        }

        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            // The flag is stored before EnableErrGain, which calls SaveDataParam and then sends
            // the first register group with the new setting.
            _extendProperty.IsRemoveBad = checkBox_SetConfig.Checked;
            EnableErrGain();
        }
        #endregion

        #region modify

        /// <summary>
        /// 初始化 电流增益 控件。
        /// </summary>
        private void InitCurrentGain()
        {
            // Nothing to show until ScanBdProp has supplied a matching chip property.
            if (_extendProperty == null)
                return;

            // Step information is given to the gain control before the three gain values are set.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 初始化h数据。
        /// </summary>
        private void InitialUC()
        {
            // Both lists are cleared first so a second call does not add duplicate items.
            comboBox_rFirstLineSlantsDarkOptimization.Items.Clear();
            comboBox_gFirstLineSlantsDarkOptimization.Items.Clear();
            comboBox_bFirstLineSlantsDarkOptimization.Items.Clear();

            // Shows "1" to "4", but the stored value is the zero-based SelectedIndex; for example,
            // a stored 2 selects "3", and choosing "1" stores 0.
            for (int i = 0; i < 4; i++)
            {
                int index = i + 1;
                comboBox_rFirstLineSlantsDarkOptimization.Items.Add(index.ToString());
                comboBox_gFirstLineSlantsDarkOptimization.Items.Add(index.ToString());
                comboBox_bFirstLineSlantsDarkOptimization.Items.Add(index.ToString());
            }

            // Same mapping for the compensation grade, with sixteen items: labels "1" to "16"
            // stand for stored values 0 to 15.
            comboBox_RColorAdjust.Items.Clear();
            comboBox_GColorAdjust.Items.Clear();
            comboBox_BColorAdjust.Items.Clear();
            //从0开始索引
            for (int i = 0; i < 16; i++)
            {
                int index = i + 1;
                comboBox_RColorAdjust.Items.Add(index.ToString());
                comboBox_GColorAdjust.Items.Add(index.ToString());
                comboBox_BColorAdjust.Items.Add(index.ToString());
            }
        }

        /// <summary>
        /// 更新界面。
        /// </summary>
        /// <param name="enable"> If true, 启用。 </param>
        private void UpDataMode(bool enable)
        {
            // Blocks crystalButton_expert_TextChanged until the new text, panel visibility and
            // mode flag all agree.
            _isInitUI = true;

            string str = "";
            if (enable)
            {
                panel_expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                {
                    str = "普通模式";
                }

                crystalButton_Advance.Text = str;

                // Copies the normal controls into the property only on a user switch, so that the
                // register view built next shows the edits just made.
                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }

                UpdateAdvanceUC();
            }
            else
            {
                // The panel is hidden before GetDataFromAdvance runs, so on this path byte 6 of
                // the first group keeps the value typed in the register view and is not forced to
                // 1.
                panel_expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out str))
                {
                    str = "高级模式";
                }

                crystalButton_Advance.Text = str;
                // Reads the register view back into the property before UpdateOrdinaryUI redraws
                // the normal controls from it.
                if (_isClick)
                {
                    GetDataFromAdvance();
                    _isClick = false;
                }

                UpdateOrdinaryUI();
            }

            //更新扩展属性。
            _extendProperty.IsAdvancedMode = enable;

            _isInitUI = false;
        }

        /// <summary>
        /// 从RGBV参数更新专家界面。
        /// </summary>
        private void UpdateAdvanceUC()
        {
            // Returns quietly until a matching property with all three colour properties has been
            // supplied.
            if(_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            return;
			
            // Scan type and sub-field count are set from the board before the bytes are built, so
            // the register view matches the current board.
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.PartNumRef = (byte)_scanBoardProperty.SubFields;

            byte[] firstGroup = _extendProperty.GetFirstGroupBytes();
            byte[] secondGroup = _extendProperty.GetSecondGroupBytes();
            byte[] thirdGroup = _extendProperty.GetThirdGroupBytes();
            byte[] fourthGroup = _extendProperty.GetFourthGroupBytes();

            uC_ChipExtendRegFirst.UpdataRegValue(firstGroup);
            uC_ChipExtendRegSecond.UpdataRegValue(secondGroup);
            uC_ChipExtendRegThird.UpdataRegValue(thirdGroup);
            uC_ChipExtendRegFourth.UpdataRegValue(fourthGroup);
        }

        /// <summary>
        /// 更新RGB参数。
        /// </summary>
        private void GetDataFromAdvance()
        {
            if(_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            return;
			
            // Reads the four groups as edited in the register controls, in the same order
            // UpdateAdvanceUC filled them.
            byte[] firstGroup = uC_ChipExtendRegFirst.GetRegValue();
            byte[] secondGroup = uC_ChipExtendRegSecond.GetRegValue();
            byte[] thirdGroup = uC_ChipExtendRegThird.GetRegValue();
            byte[] fourthGroup = uC_ChipExtendRegFourth.GetRegValue();

            //首次输入，为了保证数据不出问题。
            byte[] firstEditBytes = new byte[8];
            // Copying into a fixed 8-byte buffer pads a shorter group with zeros; a group longer
            // than 8 bytes makes Array.Copy throw.
            Array.Copy(firstGroup, firstEditBytes, firstGroup.Length);
            if (panel_expert.Visible)
            {
                // While the expert panel is visible, for example during SaveDataParam in advanced
                // mode, byte 6 of the first group is always written as 1, whatever was typed.
                firstEditBytes[6] = 1;
            }

            byte[] secondEditBytes = new byte[8];
            Array.Copy(secondGroup, secondEditBytes, secondGroup.Length);
            _extendProperty.FromFirstGroupBytes(firstEditBytes);
            _extendProperty.FromSecondGroupBytes(secondEditBytes);
            // The third and fourth groups go to the property exactly as read from their controls,
            // without an 8-byte copy.
            _extendProperty.FromThirdGroupBytes(thirdGroup);
            _extendProperty.FromFourthGroupBytes(fourthGroup);

        }

        /// <summary>
        /// 从属性中更新RGB控件。
        /// </summary>
        private void UpdateOrdinaryUI()
        {

            // Dereferences _extendProperty and its colour properties with no check, so it relies
            // on ScanBdProp having supplied them before Load.
            SetComBoxControlValue(comboBox_rFirstLineSlantsDarkOptimization, _extendProperty.RedProperty.FirstLineSlantsDarkOpt);
            SetComBoxControlValue(comboBox_gFirstLineSlantsDarkOptimization, _extendProperty.GreenProperty.FirstLineSlantsDarkOpt);
            SetComBoxControlValue(comboBox_bFirstLineSlantsDarkOptimization, _extendProperty.BlueProperty.FirstLineSlantsDarkOpt);

            // The designer limits these spinners to 0–3, and the ghost-level spinners below to
            // 0–31.
            SetNumericUpDownControlValue(numericUpDown_RLowAshPitsImprove, _extendProperty.RedProperty.LowAshPitsImprove);
            SetNumericUpDownControlValue(numericUpDown_gLowAshPitsImprove, _extendProperty.GreenProperty.LowAshPitsImprove);
            SetNumericUpDownControlValue(numericUpDown_BLowAshPitsImprove, _extendProperty.BlueProperty.LowAshPitsImprove);


            SetNumericUpDownControlValue(numericUpDown_RUnderEliminateGhost, _extendProperty.RedProperty.LowGrayAdjustGrade);
            SetNumericUpDownControlValue(numericUpDown_GUnderEliminateGhost, _extendProperty.GreenProperty.LowGrayAdjustGrade);
            SetNumericUpDownControlValue(numericUpDown_BUnderEliminateGhost, _extendProperty.BlueProperty.LowGrayAdjustGrade);


            checkBox_redLGC1.Checked = _extendProperty.RedProperty.IsLowGrayAdjust;
            checkBox_greenLGC1.Checked = _extendProperty.GreenProperty.IsLowGrayAdjust;
            checkBox_blueLGC1.Checked = _extendProperty.BlueProperty.IsLowGrayAdjust;

            checkBox_rIsElimateShadow.Checked = _extendProperty.RedProperty.IsElimateShadow;
            checkBox_gIsElimateShadow.Checked = _extendProperty.GreenProperty.IsElimateShadow;
            checkBox_bIsElimateShadow.Checked = _extendProperty.BlueProperty.IsElimateShadow;

            SetComBoxControlValue(comboBox_RColorAdjust, _extendProperty.RedProperty.LowGrayCompensateGrade);
            SetComBoxControlValue(comboBox_GColorAdjust, _extendProperty.GreenProperty.LowGrayCompensateGrade);
            SetComBoxControlValue(comboBox_BColorAdjust, _extendProperty.BlueProperty.LowGrayCompensateGrade);


            checkBox_redLGC2.Checked = _extendProperty.RedProperty.IsLowGrayCompensate;
            checkBox_greenLGC2.Checked = _extendProperty.GreenProperty.IsLowGrayCompensate;
            checkBox_blueLGC2.Checked = _extendProperty.BlueProperty.IsLowGrayCompensate;

            checkBox_RAberrationOptimize.Checked = _extendProperty.RedProperty.IsAberrationOptimize;
            checkBox_GAberrationOptimize.Checked = _extendProperty.GreenProperty.IsAberrationOptimize;
            checkBox_BAberrationOptimize.Checked = _extendProperty.BlueProperty.IsAberrationOptimize;

            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);

            // Only the check state is set here; the checkbox's Click handler, which sends data,
            // runs only when the user clicks it.
            checkBox_SetConfig.Checked = _extendProperty.IsRemoveBad;
        }

        /// <summary>
        /// 从UI数据获取参数信息。
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // SelectedIndex is stored as it is, zero-based, which matches how UpdateOrdinaryUI
            // selects items.
            _extendProperty.RedProperty.FirstLineSlantsDarkOpt = (byte)comboBox_rFirstLineSlantsDarkOptimization.SelectedIndex;
            _extendProperty.GreenProperty.FirstLineSlantsDarkOpt = (byte)comboBox_gFirstLineSlantsDarkOptimization.SelectedIndex;
            _extendProperty.BlueProperty.FirstLineSlantsDarkOpt = (byte)comboBox_bFirstLineSlantsDarkOptimization.SelectedIndex;

            // The spinner's decimal value is cast straight to byte; the designer ranges keep it
            // within 0–31.
            _extendProperty.RedProperty.LowAshPitsImprove = (byte)numericUpDown_RLowAshPitsImprove.Value;
            _extendProperty.GreenProperty.LowAshPitsImprove = (byte)numericUpDown_gLowAshPitsImprove.Value;
            _extendProperty.BlueProperty.LowAshPitsImprove = (byte)numericUpDown_BLowAshPitsImprove.Value;

            _extendProperty.RedProperty.LowGrayAdjustGrade = (byte)numericUpDown_RUnderEliminateGhost.Value;
            _extendProperty.GreenProperty.LowGrayAdjustGrade = (byte)numericUpDown_GUnderEliminateGhost.Value;
            _extendProperty.BlueProperty.LowGrayAdjustGrade = (byte)numericUpDown_BUnderEliminateGhost.Value;

            _extendProperty.RedProperty.IsLowGrayAdjust = checkBox_redLGC1.Checked;
            _extendProperty.GreenProperty.IsLowGrayAdjust = checkBox_greenLGC1.Checked;
            _extendProperty.BlueProperty.IsLowGrayAdjust = checkBox_blueLGC1.Checked;

            _extendProperty.RedProperty.IsElimateShadow = checkBox_rIsElimateShadow.Checked;
            _extendProperty.GreenProperty.IsElimateShadow = checkBox_gIsElimateShadow.Checked;
            _extendProperty.BlueProperty.IsElimateShadow = checkBox_bIsElimateShadow.Checked;
   

            _extendProperty.RedProperty.LowGrayCompensateGrade = (byte)comboBox_RColorAdjust.SelectedIndex;
            _extendProperty.GreenProperty.LowGrayCompensateGrade = (byte)comboBox_GColorAdjust.SelectedIndex;
            _extendProperty.BlueProperty.LowGrayCompensateGrade = (byte)comboBox_BColorAdjust.SelectedIndex;

            _extendProperty.RedProperty.IsLowGrayCompensate = checkBox_redLGC2.Checked;
            _extendProperty.GreenProperty.IsLowGrayCompensate = checkBox_greenLGC2.Checked;
            _extendProperty.BlueProperty.IsLowGrayCompensate = checkBox_blueLGC2.Checked;

            _extendProperty.RedProperty.IsAberrationOptimize = checkBox_RAberrationOptimize.Checked;
            _extendProperty.GreenProperty.IsAberrationOptimize = checkBox_GAberrationOptimize.Checked;
            _extendProperty.BlueProperty.IsAberrationOptimize = checkBox_BAberrationOptimize.Checked;

            // The gain control returns all three gains at once through out parameters, which are
            // then copied into the property.
            int redGain, greenGain, blueGain;
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;
        }
				
        private void SendGammaTable()
        {
            if (_gammaTable == null || _gammaTable.Length == 0)
            {
                return;
            }

            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);
            
            PackageRequestWriteFile request = TGProtocolParser.SetRedGammaTable(this.SelectedPortName,
                                                                                SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                "SetGammaTable",
                                                                                false,
                                                                                ConstValue.TEMP_GAMMA_FILE,
                                                                                0,
                                                                                null,
                                                                                null);


            ServerProxy.SendRequestWriteFile(request);

            request = TGProtocolParser.SetGreenGammaTable(this.SelectedPortName,
                                                          SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                          SystemAddress.PORT_BROADCAST_ADDRESS,
                                                          SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                          "SetGreenGammaTable",
                                                          false,
                                                          ConstValue.TEMP_GREEN_GAMMA_FILE,
                                                          0,
                                                          null,
                                                          null);


            ServerProxy.SendRequestWriteFile(request);

            request = TGProtocolParser.SetBlueGammaTable(this.SelectedPortName,
                                                         SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                         SystemAddress.PORT_BROADCAST_ADDRESS,
                                                         SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                         "SetBlueGammaTable",
                                                         false,
                                                         ConstValue.TEMP_BLUE_GAMMA_FILE,
                                                         0,
                                                         null,
                                                         null);


            ServerProxy.SendRequestWriteFile(request);
        }

        private void SendRegData()
        {
            // Nothing to send until ScanBdProp has supplied a matching property.
            if (_extendProperty == null)
                return;

            // Copies the active view into the property first, so the bytes sent are the ones
            // currently on screen.
            SaveDataParam();

            byte[] firstGroup = _extendProperty.GetFirstGroupBytes();
            byte[] secondGroup = _extendProperty.GetSecondGroupBytes();
            byte[] thirdGroup = _extendProperty.GetThirdGroupBytes();
            byte[] fourthGroup = _extendProperty.GetFourthGroupBytes();

            string str = "";

            // Groups go out in order: first, second, third, fourth. The first failure shows one
            // message and skips the remaining groups, so a partial write can leave earlier groups
            // already applied. On success no message appears.
            if (!SendSynchronizeCmd(0x0200008D, firstGroup))
            {	
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                {	
                    str = "发送失败！";
                }

                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                return;
            }

            if (!SendSynchronizeCmd(0x020000EA, secondGroup))
            {	
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                {	
                    str = "发送失败！";
                }

                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Exclamation);

                return;
            }
            if (!SendSynchronizeCmd(0x02000071, thirdGroup))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                {
                    str = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                return;
            }
            if (!SendSynchronizeCmd(0x020000F5, fourthGroup))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                {
                    str = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                return;
            }
        }

        private void SendErrGain()
        {
            if (_extendProperty == null)
                return;

            // Does nothing unless the enabling checkbox is ticked.
            if (!checkBox_SetConfig.Checked) return;

            SaveDataParam();

            string str = "";
            // Sets bits 14 to 12 of each colour's third register value to 0 and bit 7 of each
            // fourth register value to 1 before the group bytes are built; further down, the same
            // bits are set back to 4 and 0.
            UShortOperation.SetBitsValue(_extendProperty.RedProperty.ThirdRegValue, 14, 12, 0x0);
            UShortOperation.SetBitsValue(_extendProperty.GreenProperty.ThirdRegValue, 14, 12, 0x0);
            UShortOperation.SetBitsValue(_extendProperty.BlueProperty.ThirdRegValue, 14, 12, 0x0);
            byte[] thirdGroup = _extendProperty.GetThirdGroupBytes();

            UShortOperation.SetBitsValue(_extendProperty.RedProperty.FourthRegValue, 7, 7, (ushort)1);
            UShortOperation.SetBitsValue(_extendProperty.GreenProperty.FourthRegValue, 7, 7, (ushort)1);
            UShortOperation.SetBitsValue(_extendProperty.BlueProperty.FourthRegValue, 7, 7, (ushort)1);
            byte[] fourthGroup = _extendProperty.GetFourthGroupBytes();

            //进入坏点模式
            if (!SendSynchronizeCmd(0x02000071, thirdGroup))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                {
                    str = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                return;
            }
            if (!SendSynchronizeCmd(0x020000F5, fourthGroup))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                {
                    str = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                return;
            }

            // Short pauses separate the group writes from the two single-byte commands that
            // follow; the order of all these writes is fixed.
            CustomTransform.Delay(50,2);
            if (!SendSynchronizeCmd(0x020000FC, new byte[] { 0x00 }))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                {
                    str = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                return;
            }

            CustomTransform.Delay(50,2);

            // A failure at any step in this sequence shows an error and returns before the restore
            // below, so the changed bit values stay in _extendProperty and on the hardware.
            if (!SendSynchronizeCmd(0x020000FC, new byte[] { 0x05 }))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                {
                    str = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                return;
            }

            if (!SendSynchronizeCmd(0x0100009E, new byte[] { 0x02 }))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                {
                    str = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                return;
            }
            // Waits about 500 ms before the restore writes that follow the existing comment.
            CustomTransform.Delay(500, 2);
            //退出坏点模式
            UShortOperation.SetBitsValue(_extendProperty.RedProperty.ThirdRegValue, 14, 12, 0x04);
            UShortOperation.SetBitsValue(_extendProperty.GreenProperty.ThirdRegValue, 14, 12, 0x04);
            UShortOperation.SetBitsValue(_extendProperty.BlueProperty.ThirdRegValue, 14, 12, 0x04);
            // The results of the two restore writes are not checked; the success message appears
            // even if either one fails.
            SendSynchronizeCmd(0x02000071, _extendProperty.GetThirdGroupBytes());

            UShortOperation.SetBitsValue(_extendProperty.RedProperty.FourthRegValue, 7, 7, (ushort)0);
            UShortOperation.SetBitsValue(_extendProperty.GreenProperty.FourthRegValue, 7, 7, (ushort)0);
            UShortOperation.SetBitsValue(_extendProperty.BlueProperty.FourthRegValue, 7, 7, (ushort)0);
            SendSynchronizeCmd(0x020000F5, _extendProperty.GetFourthGroupBytes());

            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out str))
            {
                str = "发送成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }

        private void EnableErrGain()
        {
            if (_extendProperty == null)
                return;

            // Copies the active view into the property so the first group carries the IsRemoveBad
            // value just set by the checkbox.
            SaveDataParam();

            byte[] firstGroup = _extendProperty.GetFirstGroupBytes();
            string str = "";

            // Unlike SendRegData, this shows a message on success as well as on failure.
            if (!SendSynchronizeCmd(0x0200008D, firstGroup))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                {
                    str = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                return;
            }

            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out str))
            {
                str = "发送成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }

        /// <summary>
        /// 发送同步命令。
        /// </summary>
        /// <param name="address"> The address. </param>
        /// <param name="data">  The data to write. </param>
        /// <returns> If true, succeed. </returns>
        private bool SendSynchronizeCmd(uint address,byte[] data)
        {
            // Written by the callback on whatever thread completes the request; it is read only
            // after WaitOne returns.
            bool isSuccess = false;

            AutoResetEvent setReset = new AutoResetEvent(false);
            // The 32-bit address is split into two 16-bit halves: for example, 0x0200008D gives
            // 0x0200 and 0x008D. The data length passed is data.Length, so data must not be null.
            PackageRequestWriteData request = new PackageRequestWriteData(
            SelectedPortName, 0xFE, SystemAddress.SENDER_BROADCAST_ADDRESS,
            0x01, SystemAddress.PORT_BROADCAST_ADDRESS,
            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
            (ushort)((address >> 16) & 0xffff),
            (ushort)(address & 0xffff), 0x00,
            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, null, false, data, data.Length, null,
                (sender, obj) =>
                {
                    isSuccess = false;

                    // Only a zero ack code with an OK comm result and an OK pack result counts as
                    // success.
                    if (obj.Request.AckCode == 0
                        && obj.Request.CommResult == Nova.IO.Port.CommResults.OK
                        && obj.Request.PackResult == PackageResults.ok)
                    {
                        isSuccess = true;
                    }

                    // The event is signalled on both success and failure, so the waiting thread
                    // wakes as soon as any reply arrives.
                    setReset.Set();
                }
            );
            // Returns false at once if the request could not be queued, without waiting.
            if (!ServerProxy.SendRequestWriteData(request))
            {
                return false;
            }

            // Blocks the calling thread for up to 5000 ms; on timeout the result is false,
            // whatever the callback might report later.
            if (!setReset.WaitOne(5000))
            {
                return false;
            }

            return isSuccess;
        }
        #endregion
    }
}
