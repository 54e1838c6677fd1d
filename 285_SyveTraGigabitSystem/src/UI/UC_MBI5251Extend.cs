/*
 * Edits the extended register settings and gamma curve of the MBI5251 RGBV chip for a scan board,
 * then broadcasts them to the hardware. A cloned chip property, _extendProperty, is the working
 * copy. The normal panel shows its per-colour fields, and the expert panel shows the same data as
 * six register byte groups. On a mode switch, a save or a send, the visible panel is read into
 * that copy, then ResetExtendProperty refreshes the fields taken from the board. Sending writes
 * the six groups to fixed register addresses and writes one shared gamma table to the red, green
 * and blue tables through a temp file. Reset controls send auto or manual reset commands, and the
 * completion callbacks move to the UI thread before showing results.
 */
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.IO.Port;
using Nova.Control.Button;

namespace SyveTra.GigabitSystem.UI
{
    using SyveTra.GigabitSystem.Common;

    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_MBI5251Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Result messages for the reset commands: indexes 0 to 2 are successes and 3 to 5 the
        /// matching failures. Translate overwrites each slot in place with language-table text, and
        /// CompletereQuestDealing reads them by index, so the order must stay as it is.
        /// </summary>
        private string[] Restoration = new string[] 
        {
            "复位成功",
            "自动复位设置成功",
            "自动复位时间设置成功",
            "复位失败",
            "自动复位设置失败",
            "自动复位时间设置失败"
        };



        /// <summary>
        /// Working copy of the chip property that both panels, the send path and SaveDataParam read
        /// and write. It is assigned only in the ScanBdProp setter, so it keeps its previous value,
        /// null at first, when the incoming chip property is of another type.
        /// </summary>
        private ChipMBI5251RGBVExtendProperty _extendProperty;
        public override ScanBoardProperty ScanBdProp 
        {
            // Copies the working property into the board's chip property before returning. Any
            // caller that only reads this property, including checkBox_AutoRester_CheckedChanged,
            // therefore also pushes the current edits into the board object.
            get
            {
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipMBI5251RGBVExtendProperty);

                return _scanBdProp;
            }
            set
            {
                // Only a chip property of this type is taken over; any other type leaves
                // _extendProperty as it was, while the board object below is still stored.
                if (value.ChipPropey is ChipMBI5251RGBVExtendProperty)
                {
                    ChipMBI5251RGBVExtendProperty chipProperty = value.ChipPropey as ChipMBI5251RGBVExtendProperty;
                    // Works on the result of Clone rather than on the incoming object, so edits
                    // stay here until the getter or SaveDataParam copies them back.
                    _extendProperty = (ChipMBI5251RGBVExtendProperty)chipProperty.Clone();
                  
                     // The GCLK multiply flag is kept in its own field so that ResetExtendProperty
                     // and the default-value restore can write it back after the registers are
                     // rebuilt.
                     _isEnMultiplyGclk = _extendProperty.EnGCLKMutiRate;
                }

                _scanBdProp = value;
            }
        } 

        /// <summary>
        /// Working gamma table shared by the preset buttons, the manual dialog and SendExtendData.
        /// It starts as 512 bytes, but the preset and dialog paths replace it with the array they
        /// return.
        /// </summary>
        private byte[] _gammaTable = new byte[512];
        /// <summary>
        /// Preset gamma file names, each joined to ConstValue.COMMONDATA_PATH when loaded;
        /// InitialPopButton tries them in the order A, B, C, D.
        /// </summary>
        private string GAMMANAMEA = "AAAAA.gamdat";
        private string GAMMANAMEB = "BBBBB.gamdat";
        private string GAMMANAMEC = "CCCCC.gamdat";
        private string GAMMANAMED = "DDDDD.gamdat";
        /// <summary>
        /// Button last highlighted by AllowSenderSingleRidge; the manual gamma dialog restores this
        /// highlight when it is cancelled.
        /// </summary>
        private PopButton _popButton = null;
        /// <summary>
        /// Set only by the mode toggle, so EnabledControl copies values out of the panel being
        /// left. At load it is false, so the stored property is shown without being overwritten by
        /// the controls' designer defaults.
        /// </summary>
        private bool _isClick = false;

        //时钟外设
        private bool _isEnMultiplyGclk = false;
        private ScanBoardProperty _scanBdProp = null;
        /// <summary>
        /// Handed to the custom gamma dialog; stays Gamma255 unless a caller sets GammaType.
        /// </summary>
        private DefaultGammaType _gammaType = DefaultGammaType.Gamma255;
        /// <summary>
        /// Builds the designer controls and marks the control with ChipType.MBI5251_RGBV.
        /// </summary>
        public UC_MBI5251Extend()
        {
            InitializeComponent();

            this.ChipType = ChipType.MBI5251_RGBV;
        }

        public DefaultGammaType GammaType
        {
            get
            {
                return _gammaType;
            }
            set
            {
                _gammaType = value;
            }
        }
        //保存数据，之前写在预览卡那边,由于添加了多语言的功能，发现多种语言下的预览卡保存数据有问题。
        //现在将这个借口拿出来
        public override void SaveDataParam()
        {
            //获取UI的值,放到_extendProperty 中
            if (panel_Expert.Visible)
            {
                // Only the visible panel is read, because it is the one the user has been editing.
                // The hidden panel was last filled at the previous mode switch.
                GetDataFromAdvancedUI(_extendProperty);
            }
            else
            {
                GetDataFromNormalUI(_extendProperty);
            }

            // Board-derived fields are written after the panel values, so they replace anything
            // the panel read put into sub-field, scan count, gray depth or GCLK multiply.
            ResetExtendProperty(_extendProperty);


            // Pushes the working copy into the board's chip property; nothing is sent to the
            // hardware here.
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipMBI5251RGBVExtendProperty);
        }

        private void UC_MBI5251Extend_Load(object sender, EventArgs e)
        {
            // Language text is loaded first so that Translate and the mode button captions use the
            // current language table.
            base.UpdateLanguage();
            Translate();
            // The combo items must exist before EnabledControl fills the normal panel, because
            // first-sweep values are shown by their position in these lists.
            IntialComBoxControl();
            InitCurrentGain(_extendProperty);

            // Shows the panel that matches the mode stored in the property, with _isClick still
            // false so no panel is read back.
            EnabledControl(_extendProperty.IsAdvancedMode, true);

            // Highlights the preset matching the board's current red gamma table and loads it as
            // the working table.
            InitialPopButton();

            // Puts the expert panel over the normal one, since only one is visible at a time. It
            // then narrows the control from the designer's 1381 pixels to the 674-pixel panel
            // width.
            panel_Expert.Location = panel_Normal.Location;
            base.Size = new Size(674, base.Size.Height);
        }

        private void Translate()
        {
            // Each message is looked up by its key, with the built-in text passed as the default.
            Restoration[0] = GetLangControlText(LanguageTable, "ResetSuccessfully", Restoration[0]);
            Restoration[1] = GetLangControlText(LanguageTable, "AutomaticResetSuccessfully", Restoration[1]);
            Restoration[2] = GetLangControlText(LanguageTable, "AutomaticResetTimeSetSuccessfully", Restoration[2]);
            Restoration[3] = GetLangControlText(LanguageTable, "ResetFailed", Restoration[3]);
            Restoration[4] = GetLangControlText(LanguageTable, "SettingTheAutomaticResetFailed", Restoration[4]);
            Restoration[5] = GetLangControlText(LanguageTable, "SettingTheAutomaticResetTimeFailed", Restoration[5]);
            // Each register group control loads its own language text before its caption is set
            // below.
            groupBox_first.UpdateLanguage(LanguageFileName, ProxyLangName);
            groupBox_second.UpdateLanguage(LanguageFileName, ProxyLangName);
            groupBox_third.UpdateLanguage(LanguageFileName, ProxyLangName);
            groupBox_fourth.UpdateLanguage(LanguageFileName, ProxyLangName);
            groupBox_fifth.UpdateLanguage(LanguageFileName, ProxyLangName);
            groupBox_sixth.UpdateLanguage(LanguageFileName, ProxyLangName);

            // Captions come from StrRegList indexes 0 to 5 and replace the designer's names, so
            // that list needs at least six entries.
            groupBox_first.RegName = StrRegList[0];
            groupBox_second.RegName = StrRegList[1];
            groupBox_third.RegName = StrRegList[2];
            groupBox_fourth.RegName = StrRegList[3];
            groupBox_fifth.RegName = StrRegList[4];
            groupBox_sixth.RegName = StrRegList[5];

        }

        private void IntialComBoxControl()
        {
            // Clearing first keeps a repeated load from doubling the lists.
            comboBox_redFirstSweepDimFirst.Items.Clear();
            comboBox_greenFirstSweepDimFirst.Items.Clear();
            comboBox_blueFirstSweepDimFirst.Items.Clear();
            // Items 0 to 31 are added in order, so an item's index equals its value;
            // GetDataFromNormalUI relies on this when it stores SelectedIndex.
            for (int i = 0; i < 32; i++)
            {
                comboBox_redFirstSweepDimFirst.Items.Add(i);
                comboBox_greenFirstSweepDimFirst.Items.Add(i);
                comboBox_blueFirstSweepDimFirst.Items.Add(i);
            }
        }

        private void InitCurrentGain(ChipMBI5251RGBVExtendProperty extendProperty)
        {
            // Does nothing unless the property and all three colour sub-properties exist; the same
            // guard opens each method here that reads or writes them.
            if (null == extendProperty || null == extendProperty.RedProperty ||
                null == extendProperty.GreenProperty || null == extendProperty.BlueProperty)
            {
                return;
            }
            // The step info from the property is handed over first, then the red, green and blue
            // gains.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }
        
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            //一级模式二级模式切换
            _isClick = true;
            // Flips the stored mode; EnabledControl then shows the other panel and, because
            // _isClick is set, carries the edited values across.
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            EnabledControl(_extendProperty.IsAdvancedMode, false);
        }

        /// <summary>
        /// Switches to the advanced panel when enable is true, otherwise to the normal one, moving
        /// values through _extendProperty. On a user toggle the panel being left is read into the
        /// property first, and then the panel being shown is filled from it. The button caption
        /// names the mode the next click switches to.
        /// </summary>
        private void EnabledControl(bool enable, bool isInital)
        {
            string lString = string.Empty;
            //界面参数存到属性中
            ResetExtendProperty(_extendProperty);
            if (enable)
            {
                 // Falls back to the built-in caption when the language table has no entry for the
                 // key.
                 if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out lString))
                {
                    lString = "普通模式";
                }
                  crystalButton_expert.Text = lString;

                panel_Expert.Visible = true;
                if (_isClick)
                {
                    // 这一行之前没加，切模式后发送，扩展界面没数据，只会平滑曲线为0，其他都是默认值
                    GetDataFromNormalUI(_extendProperty);
                    // Cleared at once so a later call that is not a user toggle does not read the
                    // panel again.
                    _isClick = false;
                }
                //初始化高级隔行扫相关的UI界面
                UpdateAdvancedUI(_extendProperty);
            }
            else
            {

                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out lString))
                {
                    lString = "高级模式";
               }
                panel_Expert.Visible = false;
                crystalButton_expert.Text = lString;

                if (_isClick)
                {
                    // Register bytes edited in the expert panel are parsed back into the
                    // per-colour fields before the normal panel is refreshed from them.
                    GetDataFromAdvancedUI(_extendProperty);
                    _isClick = false;
                }
                UpdateNormalUI(_extendProperty);
            }

            // Keeps the flag matching the shown panel for both the load call and the toggle.
            _extendProperty.IsAdvancedMode = enable;
        }

        //从属性中获取数据显示到曲线扩展设置界面
        private void UpdateNormalUI(ChipMBI5251RGBVExtendProperty extendProperty)
        {
            // Fills the normal panel from the property, colour by colour. Setting
            // checkBox_SetConfig.Checked here sends nothing, because that box's handler listens to
            // Click and not to CheckedChanged.
            if (null == extendProperty || null == extendProperty.RedProperty ||
                null == extendProperty.GreenProperty || null == extendProperty.BlueProperty)
            {
                return;
            }
            //这些参数除了保存在propety数组中，也保存在了单项的成员变量中，这样取值的时候比较方便，不用再从数组中解包得到
            
            //第一扫偏暗设置
            SetComBoxControlValue(comboBox_redFirstSweepDimFirst, extendProperty.RedProperty.FirstSweepElimination);
            SetComBoxControlValue(comboBox_greenFirstSweepDimFirst, extendProperty.GreenProperty.FirstSweepElimination);
            SetComBoxControlValue(comboBox_blueFirstSweepDimFirst, extendProperty.BlueProperty.FirstSweepElimination);

            //下鬼影
            SetNumericUpDownControlValue(numericUpDown_RUnderEliminateGhost, extendProperty.RedProperty.UnderEliminateGhost);
            SetNumericUpDownControlValue(numericUpDown_GUnderEliminateGhost, extendProperty.GreenProperty.UnderEliminateGhost);
            SetNumericUpDownControlValue(numericUpDown_BUnderEliminateGhost, extendProperty.BlueProperty.UnderEliminateGhost);

            //低灰横条纹消除
            checkBox_RGrayHorizontalStripesEliminateLow.Checked = extendProperty.RedProperty.GrayHorizontalStripesEliminateLow;
            checkBox_GGrayHorizontalStripesEliminateLow.Checked = extendProperty.GreenProperty.GrayHorizontalStripesEliminateLow;
            checkBox_BGrayHorizontalStripesEliminateLow.Checked = extendProperty.BlueProperty.GrayHorizontalStripesEliminateLow;

            //低灰偏色补偿
            SetNumericUpDownControlValue(numericUpDown_RLowAshColorCastCompensation, extendProperty.RedProperty.LowAshColorCastCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowAshColorCastCompensation, extendProperty.GreenProperty.LowAshColorCastCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowAshColorCastCompensation, extendProperty.BlueProperty.LowAshColorCastCompensation);

            //扩展低灰偏色补偿
            SetNumericUpDownControlValue(numericUpDown_RAdvancedRLowAshColorCastCompensation1, extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation1);
            SetNumericUpDownControlValue(numericUpDown_GAdvancedRLowAshColorCastCompensation1, extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation1);
            SetNumericUpDownControlValue(numericUpDown_BAdvancedRLowAshColorCastCompensation1, extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation1);

            SetNumericUpDownControlValue(numericUpDown_RAdvancedRLowAshColorCastCompensation2, extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation2);
            SetNumericUpDownControlValue(numericUpDown_GAdvancedRLowAshColorCastCompensation2, extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation2);
            SetNumericUpDownControlValue(numericUpDown_BAdvancedRLowAshColorCastCompensation2, extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation2);

            SetNumericUpDownControlValue(numericUpDown_RAdvancedRLowAshColorCastCompensation3, extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation3);
            SetNumericUpDownControlValue(numericUpDown_GAdvancedRLowAshColorCastCompensation3, extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation3);
            SetNumericUpDownControlValue(numericUpDown_BAdvancedRLowAshColorCastCompensation3, extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation3);

            //十字架消除
            SetNumericUpDownControlValue(numericUpDown_RDislodgeBadPointsGrade, extendProperty.RedProperty.DislodgeBadPointsGrade);
            SetNumericUpDownControlValue(numericUpDown_GDislodgeBadPointsGrade, extendProperty.GreenProperty.DislodgeBadPointsGrade);
            SetNumericUpDownControlValue(numericUpDown_BDislodgeBadPointsGrade, extendProperty.BlueProperty.DislodgeBadPointsGrade);

            //使能去除坏点
            checkBox_SetConfig.Checked = extendProperty.FailureLEDElimination;

            //芯片电流增益
            uC_ChipCurrentGain1.SetCurrentGain(extendProperty.RedGain,extendProperty.GreenGain,extendProperty.BlueGain);
        }

        //从界面中获取值到属性类。
        private void GetDataFromNormalUI(ChipMBI5251RGBVExtendProperty extendProperty)
        {
            // Reverse of UpdateNormalUI. The designer maxima keep every numeric value within a
            // byte (31, 15 or 7), so the byte casts keep the full value.
            if (null == extendProperty || null == extendProperty.RedProperty ||
                null == extendProperty.GreenProperty || null == extendProperty.BlueProperty)
            {
                return;
            }

            //第一扫偏暗设置
            extendProperty.RedProperty.FirstSweepElimination = (byte)comboBox_redFirstSweepDimFirst.SelectedIndex;
            extendProperty.GreenProperty.FirstSweepElimination = (byte)comboBox_greenFirstSweepDimFirst.SelectedIndex;
            extendProperty.BlueProperty.FirstSweepElimination = (byte)comboBox_blueFirstSweepDimFirst.SelectedIndex;

            //下鬼影
            extendProperty.RedProperty.UnderEliminateGhost = (byte)numericUpDown_RUnderEliminateGhost.Value;
            extendProperty.GreenProperty.UnderEliminateGhost = (byte)numericUpDown_GUnderEliminateGhost.Value;
            extendProperty.BlueProperty.UnderEliminateGhost = (byte)numericUpDown_BUnderEliminateGhost.Value;

            //低灰横条纹消除
            extendProperty.RedProperty.GrayHorizontalStripesEliminateLow = checkBox_RGrayHorizontalStripesEliminateLow.Checked;
            extendProperty.GreenProperty.GrayHorizontalStripesEliminateLow = checkBox_GGrayHorizontalStripesEliminateLow.Checked;
            extendProperty.BlueProperty.GrayHorizontalStripesEliminateLow = checkBox_BGrayHorizontalStripesEliminateLow.Checked;

            //低灰偏色补偿
            extendProperty.RedProperty.LowAshColorCastCompensation = (byte)numericUpDown_RLowAshColorCastCompensation.Value;
            extendProperty.GreenProperty.LowAshColorCastCompensation = (byte)numericUpDown_GLowAshColorCastCompensation.Value;
            extendProperty.BlueProperty.LowAshColorCastCompensation = (byte)numericUpDown_BLowAshColorCastCompensation.Value;

            //扩展低灰偏色补偿
            extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation1 = (byte)numericUpDown_RAdvancedRLowAshColorCastCompensation1.Value;
            extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation1 = (byte)numericUpDown_GAdvancedRLowAshColorCastCompensation1.Value;
            extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation1 = (byte)numericUpDown_BAdvancedRLowAshColorCastCompensation1.Value;

            extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation2 = (byte)numericUpDown_RAdvancedRLowAshColorCastCompensation2.Value;
            extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation2 = (byte)numericUpDown_GAdvancedRLowAshColorCastCompensation2.Value;
            extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation2 = (byte)numericUpDown_BAdvancedRLowAshColorCastCompensation2.Value;

            extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation3 = (byte)numericUpDown_RAdvancedRLowAshColorCastCompensation3.Value;
            extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation3 = (byte)numericUpDown_GAdvancedRLowAshColorCastCompensation3.Value;
            extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation3 = (byte)numericUpDown_BAdvancedRLowAshColorCastCompensation3.Value;

            //十字架消除
            extendProperty.RedProperty.DislodgeBadPointsGrade = (byte)numericUpDown_RDislodgeBadPointsGrade.Value;
            extendProperty.GreenProperty.DislodgeBadPointsGrade = (byte)numericUpDown_GDislodgeBadPointsGrade.Value;
            extendProperty.BlueProperty.DislodgeBadPointsGrade = (byte)numericUpDown_BDislodgeBadPointsGrade.Value;

            //使能去除坏点
            extendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;

            //芯片电流增益
            int redGain = 0;
            int greenGain = 0;
            int blueGain = 0;
            // The gain control returns all three gains at once through out parameters, which are
            // then stored on the property.
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            extendProperty.RedGain = redGain;
            extendProperty.GreenGain = greenGain;
            extendProperty.BlueGain = blueGain;
        }

        //从属性中获取数据显示到高级扩展设置界面
        private void UpdateAdvancedUI(ChipMBI5251RGBVExtendProperty extendProperty)
        {
            if (null == extendProperty || null == extendProperty.RedProperty ||
                null == extendProperty.GreenProperty || null == extendProperty.BlueProperty)
            {
                return;
            }

            // The property serialises itself into six register groups. Each group is shown in its
            // own register control, in the same first-to-sixth order that SendExtendData uses for
            // the hardware addresses.
            byte[] byte_1 = extendProperty.GetFirstGroupBytes();
            byte[] byte_2 = extendProperty.GetSecondGroupBytes();
            byte[] byte_3 = extendProperty.GetThirdGroupBytes();
            byte[] byte_4 = extendProperty.GetFourthGroupBytes();
            byte[] byte_5 = extendProperty.GetFifthGroupBytes();
            byte[] byte_6 = extendProperty.GetSixthGroupBytes();
            groupBox_first.UpdataRegValue(byte_1);
            groupBox_second.UpdataRegValue(byte_2);
            groupBox_third.UpdataRegValue(byte_3);
            groupBox_fourth.UpdataRegValue(byte_4);
            groupBox_fifth.UpdataRegValue(byte_5);
            groupBox_sixth.UpdataRegValue(byte_6);
        }

        //从高级扩展设置界面获取数值到属性界面
        private void GetDataFromAdvancedUI(ChipMBI5251RGBVExtendProperty extendProperty)
        {
            if (null == extendProperty || null == extendProperty.RedProperty ||
                null == extendProperty.GreenProperty || null == extendProperty.BlueProperty)
            {
                return;
            }
            // Reads the bytes from each register control and parses them back into the property,
            // so the fields shown on the normal panel follow whatever was entered here.
            byte[] byte_1 = groupBox_first.GetRegValue();
            byte[] byte_2 = groupBox_second.GetRegValue();
            byte[] byte_3 = groupBox_third.GetRegValue();
            byte[] byte_4 = groupBox_fourth.GetRegValue();
            byte[] byte_5 = groupBox_fifth.GetRegValue();
            byte[] byte_6 = groupBox_sixth.GetRegValue();
            extendProperty.FromFirstGroupBytes(byte_1);
            extendProperty.FromSecondGroupBytes(byte_2);
            extendProperty.FromThirdGroupBytes(byte_3);
            extendProperty.FromFourthGroupBytes(byte_4);
            extendProperty.FromFifthGroupBytes(byte_5);
            extendProperty.FromSixthGroupBytes(byte_6);
        }

        

        private void checkBox_Gain_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the current-gain editor, which the designer places over the
            // cross-elimination group.
            uC_ChipCurrentGain1.Visible = checkBox_Gain.Checked;
        }

        private void panel_Expert_VisibleChanged(object sender, EventArgs e)
        {
            // Sets the caption whenever the expert panel becomes visible, the same text
            // EnabledControl sets for advanced mode.
            if (panel_Expert.Visible)
            {
                string lString;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out lString))
                {
                    lString = "普通模式";
                }
                crystalButton_expert.Text = lString;
            }
        }
        private void InitialPopButton()
        {
            // Does nothing without a board property. Otherwise the working table starts as a copy
            // of the red table. Presets A to D and then the custom file are compared with the red
            // table in that order, and the first match is highlighted and its file bytes become
            // the working table.
            if (_scanBdProp != null)
            {
                Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, _scanBdProp.RedGammaTable.Length);
                byte[] bytes = GetFileGammaTable(GAMMANAMEA);
                // Only the red table decides which preset is shown; green and blue are not
                // compared.
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, bytes))
                {
                    AllowSenderSingleRidge(popButton_AType);
                    Array.Copy(bytes, _gammaTable, bytes.Length);
                }
                else
                {
                    bytes = GetFileGammaTable(GAMMANAMEB);
                    if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, bytes))
                    {
                        AllowSenderSingleRidge(popButton_BType);
                        Array.Copy(bytes, _gammaTable, bytes.Length);
                    }
                    else
                    {
                        bytes = GetFileGammaTable(GAMMANAMEC);
                        if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, bytes))
                        {
                            AllowSenderSingleRidge(popButton_CType);
                            Array.Copy(bytes, _gammaTable, bytes.Length);
                        }
                        else
                        {
                            bytes = GetFileGammaTable(GAMMANAMED);
                            if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, bytes))
                            {
                                AllowSenderSingleRidge(popButton_DType);
                                Array.Copy(bytes, _gammaTable, bytes.Length);
                            }
                            else
                            {
                                // The custom file is tried only when it exists. If it exists, the
                                // manual button is highlighted whether or not its contents match.
                                if (File.Exists(ConstValue.COMMONDATA_PATH + GammaTableInfo.CUSTOMGAMMANAME))
                                {
                                    bytes = GetFileGammaTable(GammaTableInfo.CUSTOMGAMMANAME);
                                    if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, bytes))
                                    {
                                        AllowSenderSingleRidge(popButton_ManuallySet);
                                        Array.Copy(bytes, _gammaTable, bytes.Length);
                                    }
                                    else
                                    {
                                        // No match: the board's red table stays in the working
                                        // table.
                                        Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, bytes.Length);
                                        AllowSenderSingleRidge(popButton_ManuallySet);
                                    }
                                }
                                else
                                {
                                    // With no custom file and no match, no button is highlighted
                                    // and _popButton stays as it was.
                                    Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, bytes.Length);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void popButton_AType_Click(object sender, EventArgs e)
        {
            // Loads preset A from disk into the working table and highlights its button. It then
            // sets GammaValue to 255 and copies the table into the red table only; green and blue
            // receive it when SendExtendData runs.
            string filePath = ConstValue.COMMONDATA_PATH + GAMMANAMEA;
            int[] data = GammaTableInfo.LoadGammaTableForFile(filePath);
            _gammaTable = GammaTableInfo.GetGammaTableValue(data);

            AllowSenderSingleRidge(popButton_AType);

            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
        }

        private void popButton_BType_Click(object sender, EventArgs e)
        {
            // Same steps as preset A, using file B.
            string filePath = ConstValue.COMMONDATA_PATH + GAMMANAMEB;
            int[] data = GammaTableInfo.LoadGammaTableForFile(filePath);
            _gammaTable = GammaTableInfo.GetGammaTableValue(data);

            AllowSenderSingleRidge(popButton_BType);

            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
        }

        private void popButton_CType_Click(object sender, EventArgs e)
        {
            // Same steps as preset A, using file C.
            string filePath = ConstValue.COMMONDATA_PATH + GAMMANAMEC;
            int[] data = GammaTableInfo.LoadGammaTableForFile(filePath);
            _gammaTable = GammaTableInfo.GetGammaTableValue(data);

            AllowSenderSingleRidge(popButton_CType);

            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
        }

        private void popButton_DType_Click(object sender, EventArgs e)
        {
            // Same steps as preset A, using file D.
            string filePath = ConstValue.COMMONDATA_PATH + GAMMANAMED;
            int[] data = GammaTableInfo.LoadGammaTableForFile(filePath);

            _gammaTable = GammaTableInfo.GetGammaTableValue(data);

            AllowSenderSingleRidge(popButton_DType);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
        }
        
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            // The dialog receives the working table together with the board property and gamma
            // type, and translates itself before it is shown.
            using (Frm_SetCustomGammaTable frm_gamma = new Frm_SetCustomGammaTable())
            {
                frm_gamma.StartPosition = FormStartPosition.CenterScreen;
                frm_gamma.GammaTable = _gammaTable;
                frm_gamma.ScanBoardProp = _scanBdProp;
                frm_gamma.GammaType = _gammaType;
                frm_gamma.UpdateLanguage(LanguageFileName, ProxyLangName);
                // On OK the returned table replaces the working table and all three colour tables
                // at once, unlike the presets, which only change red until sending.
                if (frm_gamma.ShowDialog()==DialogResult.OK)
                {
                    _gammaTable = frm_gamma.GammaTable;
                    Array.Copy(_gammaTable, _scanBdProp.RedGammaTable, _gammaTable.Length);
                    Array.Copy(_gammaTable, _scanBdProp.GreenGammaTable, _gammaTable.Length);
                    Array.Copy(_gammaTable, _scanBdProp.BlueGammaTable, _gammaTable.Length);
                    _scanBdProp.GammaValue = 255;
                    
                    AllowSenderSingleRidge(popButton_ManuallySet);
                }
                else
                {
                    // On cancel the highlight goes back to the previously chosen button; if none
                    // was chosen yet, nothing changes.
                    if (_popButton != null)
                    {
                        AllowSenderSingleRidge(_popButton);
                    }
                }
            }
        }

        /// <summary>
        /// Loads a gamma file from the common data folder and converts the loaded values to the
        /// byte form used for comparing and sending.
        /// </summary>
        private byte[] GetFileGammaTable(string name)
        {
            string filePath = ConstValue.COMMONDATA_PATH + name;
            int[] data = GammaTableInfo.LoadGammaTableForFile(filePath);
            byte[] bytes = GammaTableInfo.GetGammaTableValue(data);
            return bytes;
        }
       
        /// <summary>
        /// Makes the five gamma buttons act like a radio group: all borders are cleared, then only
        /// the given button is sunk and remembered in _popButton.
        /// </summary>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            popButton_AType.ButtonBorderStyle = ButtonBorderStyleType.None;
            popButton_BType.ButtonBorderStyle = ButtonBorderStyleType.None;
            popButton_CType.ButtonBorderStyle = ButtonBorderStyleType.None;
            popButton_DType.ButtonBorderStyle = ButtonBorderStyleType.None;
            popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.None;
            popButton.ButtonBorderStyle = ButtonBorderStyleType.Sunken;
            _popButton = popButton;
        }

        private void ChangeGammaValue()
        {
            // Copies the working table into the board's red table only, from index 0 for the
            // working table's length.
            if (_scanBdProp != null)
            {
                Array.Copy(_gammaTable, 0, _scanBdProp.RedGammaTable, 0, _gammaTable.Length);
            }
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }

        /// <summary>
        /// Sends everything in a fixed order. The visible panel is read into the property, the
        /// board fields are refreshed and the six register groups are written to their addresses.
        /// Last, the gamma table is saved to a temp file and written as the red, green and blue
        /// tables.
        /// </summary>
        private void SendExtendData()
        {
            // Without a working property there is nothing to serialise or send.
            if (null == _extendProperty)
            {
                return;
            }
            #region   界面参数存到属性中

            if (panel_Expert.Visible)
            {
                GetDataFromAdvancedUI(_extendProperty);
            }
            else
            {
                GetDataFromNormalUI(_extendProperty);
            }

            ResetExtendProperty(_extendProperty);

            #endregion
           
            #region  属性参数存到数组中
            byte[] broadcastSenderData = null;      // 群发数据
            byte[] broadcastSenderData1 = null;
            byte[] broadcastSenderData2 = null;     
            byte[] broadcastSenderData3 = null;
            byte[] broadcastSenderData4 = null;
            byte[] broadcastSenderData5 = null;
            // Serialised after ResetExtendProperty, so any board-derived fields the groups carry
            // are current.
            broadcastSenderData = _extendProperty.GetFirstGroupBytes();
            broadcastSenderData1 = _extendProperty.GetSecondGroupBytes();
            broadcastSenderData2 = _extendProperty.GetThirdGroupBytes();
            broadcastSenderData3 = _extendProperty.GetFourthGroupBytes();
            broadcastSenderData4 = _extendProperty.GetFifthGroupBytes();
            broadcastSenderData5 = _extendProperty.GetSixthGroupBytes();
            #endregion
            
            #region  发送数据组合包,先发送第一扫的寄存器数据
            // Each group goes to its own register address. The tag names the group, and
            // RequestComplete has no branch for these tags, so only a failure produces a message.
            SendRegDataToHW(0x0200008D, broadcastSenderData, "FirstGroupData");
            SendRegDataToHW(0x020000EA, broadcastSenderData1, "SecondGroupData");
            SendRegDataToHW(0x02000071, broadcastSenderData2, "ThirdGroupData");
            SendRegDataToHW(0x020000F5, broadcastSenderData3, "FourthGroupData");
            SendRegDataToHW(0x02000158, broadcastSenderData4, "FifthGroupData");
            SendRegDataToHW(0x0200015E, broadcastSenderData5, "SixGroupData");

            //发送伽马
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);

            // All three board tables take the working table, which also carries a preset choice
            // that so far had only reached red.
            Array.Copy(_gammaTable, _scanBdProp.RedGammaTable, _gammaTable.Length);
            Array.Copy(_gammaTable, _scanBdProp.GreenGammaTable, _gammaTable.Length);
            Array.Copy(_gammaTable, _scanBdProp.BlueGammaTable, _gammaTable.Length);

            #region  发送伽马曲线，每个颜色发送一次
            //红
            PackageRequestWriteFile requestSendGammaTable = TGProtocolParser.SetRedGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        "SetGammaTable", false, ConstValue.TEMP_GAMMA_FILE, 0, null, CompleteRequestSendExtendData);
            // The three requests read the same temp file and share CompleteRequestSendExtendData.
            // Only the SetGammaTable tag on this red request produces the success message, so a
            // good send shows one success box.
            base.ServerProxy.SendRequestWriteFile(requestSendGammaTable);

            //绿
            requestSendGammaTable = TGProtocolParser.SetGreenGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        "SetGreenGammaTable", false, ConstValue.TEMP_GAMMA_FILE, 0, null, CompleteRequestSendExtendData);
            base.ServerProxy.SendRequestWriteFile(requestSendGammaTable);

            //蓝
            requestSendGammaTable = TGProtocolParser.SetBlueGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        "SetBlueGammaTable", false, ConstValue.TEMP_GAMMA_FILE, 0, null, CompleteRequestSendExtendData);
            base.ServerProxy.SendRequestWriteFile(requestSendGammaTable);
            #endregion


            #endregion
        }

        private void ResetExtendProperty(ChipMBI5251RGBVExtendProperty extendProperty)
        {
            // Needs both the property and the board property; if either is missing it changes
            // nothing.
            if (null == extendProperty || null == _scanBdProp)
            {
                return;
            }

            // Sub-field count and scan type are narrowed to a byte.
            extendProperty.SubFeild = (byte)_scanBdProp.SubFields;
            extendProperty.ScanCount = (byte)_scanBdProp.StandardLedModuleProp.ScanType;


            #region  fpga信息
            extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            // The GCLK multiply flag comes from the copy taken in the ScanBdProp setter, not from
            // the board property.
            extendProperty.EnGCLKMutiRate = _isEnMultiplyGclk;
            #endregion
        }

        void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Off the UI thread it re-runs itself through Invoke, which blocks until the UI thread
            // has handled it.
            if (!InvokeRequired)
            {
                string lString = string.Empty;

                // Success needs a zero ack code, a normal comm result and an ok package result
                // together.
                if ((0 == e.Request.AckCode) && (CommResults.Normal == e.Request.CommResult) && (PackageResults.ok == e.Request.PackResult))
                {
                    // Only the red gamma request reports success; the green and blue replies are
                    // silent when they succeed.
                    if (e.Request.Tag == "SetGammaTable")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out lString))
                        {
                            lString = "发送成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(ParentForm, lString, "", MessageBoxButtons.OK, MessageBoxIconType.Hint);
                    }

                }
                else
                {
                    // Any failing request, red, green or blue, shows its own error box.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out lString))
                    {
                        lString = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, lString, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                // Re-enabled after every reply, success or failure.
                crystalButton_SetConfig.Enabled = true;
            }
            else
            {
                CompletePackageRequestEventHandler completePackageRequestHandler = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(completePackageRequestHandler, new object[] { sender, e });
            }
        }

        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            // Bound to Click, so it runs only on a user click and not when UpdateNormalUI sets
            // Checked.
            if (null == _extendProperty)
            {
                return;
            }
            #region   界面参数存到属性中

            // Only the failure-LED flag is taken from the UI; the other panel values are not read
            // here.
            _extendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;

            #endregion

            #region  属性参数存到数组中
            byte[] broadcastSenderData = null;      // 群发数据

            // The flag is carried in the first register group, so the whole group is sent again to
            // the same address SendExtendData uses for it.
            broadcastSenderData = _extendProperty.GetFirstGroupBytes();
            #endregion

            #region  发送数据组合包

            // The RemoveBadPointEn tag makes RequestComplete follow up with the reset command when
            // the box is checked.
            SendRegDataToHW(0x0200008D, broadcastSenderData, "RemoveBadPointEn");
            #endregion
        }

        /// <summary>
        /// Reports register writes by tag and chains the bad-point reset. After RemoveBadPointEn
        /// succeeds with the box checked, it writes one byte to a second address tagged
        /// RemovePointResetCmd, and that write's success shows its own message. Tags with no branch
        /// here show nothing on success.
        /// </summary>
        protected override void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag)
        {
            if (this.InvokeRequired == false)
            {
                string lString;

                // Any failed ack, comm or package result shows one error box and stops, whatever
                // the tag.
                if (ackType != AckResults.OK || comRes != CommResults.Normal || packageRes != PackageResults.ok)
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out lString))
                    {
                        lString = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, lString, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;                    
                }
                else if (strTag == "SetRegConfigData")
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out lString))
                    {
                        lString = "发送成功！";
                    }
                   
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, lString, "", MessageBoxButtons.OK, MessageBoxIconType.Hint);
                }
                else if (strTag == "RemoveBadPointEn")
                {
                    // Unchecking needs no reset; a message only confirms the function was turned
                    // off.
                    if (!checkBox_SetConfig.Checked)
                    {
                        if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out lString))
                        {
                            lString = "取消去除坏点功能成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, lString, "", MessageBoxButtons.OK, MessageBoxIconType.Hint);
                    }
                    else
                    {
                        // 去除坏点使能发送之后，需要延时200ms再发送复位命令
                        CustomTransform.Delay(200, 5);

                        // The reset request is issued only after the enable write has succeeded.
                        SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
                    }
                }
                else if(strTag == "RemovePointResetCmd")
                {
                    if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out lString))
                    {
                        lString = "去除成功！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, lString, "", MessageBoxButtons.OK, MessageBoxIconType.Hint);

                }
            }
            else
            {
                // Off the UI thread the call is repeated through Invoke with the same arguments.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.RequestComplete(packageRes, comRes, ackType, strTag);
                }));
            }
        }

        #region   自动或手动复位控制

       
        //自动或手动复位控制
        private void checkBox_AutoRester_CheckedChanged(object sender, EventArgs e)
        {
            // Reading ScanBdProp runs its getter, which first copies the working property into the
            // board's chip property; the switch state is then stored on the board. CheckedChanged
            // also fires when Checked is set by code.
            ScanBdProp.AutoOrManual5252ResetSwitch = checkBox_AutoRester.Checked;
            byte[] resetData = new byte[1];
            if (ScanBdProp.AutoOrManual5252ResetSwitch)
            {
                // Automatic mode enables the time setting and disables the manual reset button;
                // manual mode does the reverse.
                crystalButton_AutoResterSet.Enabled = true;
                crystalButton_Rester.Enabled = false;

                // Each decimal value becomes a digit pair by parsing its decimal text as hex. For
                // example, 14:30 every 7 days gives 0x80 | 0x14 = 0x94, then 0x30 and 0x07. The
                // top bit of the first byte is set only in this automatic branch.
                resetData = new byte[3];
                resetData[0] = (byte)(0x80 | Int32.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), System.Globalization.NumberStyles.HexNumber));
                resetData[1] = (byte)Int32.Parse(_scanBdProp.Auto5252ResetTime.Minute.ToString(), System.Globalization.NumberStyles.HexNumber);
                resetData[2] = (byte)Int32.Parse(_scanBdProp.IntervalDate5252.ToString(), System.Globalization.NumberStyles.HexNumber);

                // Sent with the SetMBI5252AutoOrManualReset tag, which CompletereQuestDealing
                // answers without a message box.
                SetMBI5252AutoResetTime(resetData, "SetMBI5252AutoOrManualReset");  //自动复位时间
            }
            else
            {
                crystalButton_AutoResterSet.Enabled = false;
                crystalButton_Rester.Enabled = true;

                // Manual mode sends one byte, the hour in the same digit form but without the top
                // bit; hour 14 gives 0x14.
                resetData[0] = (byte)Int32.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), System.Globalization.NumberStyles.HexNumber);
                SetMBI5252AutoResetReset(resetData, "SetMBI5252AutoOrManualReset");  //自动复位
            }
        }


        //自动复位时间设置
        private void crystalButton_AutoResterSet_Click(object sender, EventArgs e)
        {
            using (Form_AutoResetTimeSet frmAutoResrtTimeSet = new Form_AutoResetTimeSet())
            {
                // The interval is capped at 99 so its decimal text has at most two digits and the
                // hex parse fits a byte. 99 gives 0x99, whereas 100 would give 0x100, which a byte
                // cast cuts to 0.
                if (_scanBdProp.IntervalDate5252 > 99)
                {
                    _scanBdProp.IntervalDate5252 = 99;
                }
                frmAutoResrtTimeSet.AutoResetInfo = new AutoResetSetInfo()
                {
                    IntervalDays = _scanBdProp.IntervalDate5252,
                    ResetTime = _scanBdProp.Auto5252ResetTime
                };
                frmAutoResrtTimeSet.StartPosition = FormStartPosition.CenterParent;
                frmAutoResrtTimeSet.UpdateLanguage(this.LanguageFileName);
                // Only on OK are the new time and interval stored on the board and sent, encoded
                // as in checkBox_AutoRester_CheckedChanged.
                if (frmAutoResrtTimeSet.ShowDialog() == DialogResult.OK)
                {
                    _scanBdProp.Auto5252ResetTime = frmAutoResrtTimeSet.AutoResetInfo.ResetTime;
                    _scanBdProp.IntervalDate5252 = frmAutoResrtTimeSet.AutoResetInfo.IntervalDays;
                    byte[] resetData = new byte[3];
                    resetData[0] = (byte)(0x80 | Int32.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), System.Globalization.NumberStyles.HexNumber));
                    resetData[1] = (byte)Int32.Parse(_scanBdProp.Auto5252ResetTime.Minute.ToString(),System.Globalization.NumberStyles.HexNumber);
                    resetData[2] = (byte)Int32.Parse(_scanBdProp.IntervalDate5252.ToString(), System.Globalization.NumberStyles.HexNumber);
                    // This tag selects Restoration[2] or Restoration[5] in CompletereQuestDealing.
                    SetMBI5252AutoResetTime(resetData, "SetMBI5252AutoResetTime");  //自动复位时间
                }
            }
        }


        //手动复位
        private void crystalButton_Rester_Click(object sender, EventArgs e)
        {
            // Broadcasts a manual reset to the broadcast sender, port and scan board addresses;
            // the reply is shown as Restoration[0] or Restoration[3].
            PackageRequestWriteData reqTest5252Channel = TGProtocolParser.SetMBI5252ManualReset(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetMBI5252ManualReset", false, null, CompletereQuestDealing);
            base.ServerProxy.SendRequestWriteData(reqTest5252Channel);
        }

        /// <summary>
        /// Broadcasts the given bytes with the caller's tag, so the shared completion handler can
        /// tell the replies apart.
        /// </summary>
        private void SetMBI5252AutoResetTime(byte[] writeData,string tag)
        {
            PackageRequestWriteData reqTest5252Channel = TGProtocolParser.SetMBI5252AutoResetTime(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, writeData, null, CompletereQuestDealing);
            base.ServerProxy.SendRequestWriteData(reqTest5252Channel);
        }

        /// <summary>
        /// Same as SetMBI5252AutoResetTime but builds the auto reset request.
        /// </summary>
        private void SetMBI5252AutoResetReset(byte[] writeData,string tag)
        {
            PackageRequestWriteData reqTest5252Channel = TGProtocolParser.SetMBI5252AutoReset(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, writeData, null, CompletereQuestDealing);
            base.ServerProxy.SendRequestWriteData(reqTest5252Channel);
        }

        /// <summary>
        /// Turns reset replies into messages by tag. Manual reset maps to Restoration[0] or [3],
        /// auto reset to [1] or [4], reset time to [2] or [5], and the channel tags to fixed text.
        /// The SetMBI5252AutoOrManualReset tag used by the auto-reset checkbox is checked
        /// separately, so it never shows a box, on success or failure.
        /// </summary>
        private void CompletereQuestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Off the UI thread it re-runs itself synchronously through Invoke.
            if (!this.InvokeRequired)
            {
                string lString = string.Empty;

                //应答成功
                if ((e.Request.AckCode == 0)
                    && (e.Request.CommResult == CommResults.Normal)
                    && (e.Request.PackResult == PackageResults.ok))
                {
                    //打开通道结果返回
                    if (e.Request.Tag == "ReseterMBI5252state")
                    {
                        //结果返回之后，延时一段时间 ，否则可能导致下一步的PingLed   flase
                        Thread.Sleep(500);
                        lString = Restoration[0];
                    }
                    else if (e.Request.Tag == "MBI5252ChannelOpen")
                    {
                        //结果返回之后，延时一段时间 ，否则可能导致下一步的PingLed   flase
                        Thread.Sleep(500);
                        lString = "打开通道成功";
                    }
                    //关闭通道结果返回
                    else if (e.Request.Tag == "MBI5252ChannelClose")
                    {
                        Thread.Sleep(500);
                        lString = "关闭通道成功";
                    }
                    //手动复位通道
                    else if (e.Request.Tag == "SetMBI5252ManualReset")
                    {
                        lString = Restoration[0];

                    }
                    else  if (e.Request.Tag == "SetMBI5252AutoReset")
                    {
                        lString = Restoration[1];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoResetTime")
                    {
                        lString = Restoration[2];
                    }
                    // This check is separate from the chain above, so it decides whether to show
                    // whatever text the chain picked.
                    if (e.Request.Tag == "SetMBI5252AutoOrManualReset")
                    {

                    }
                    else
                    {
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, lString, "", MessageBoxButtons.OK, MessageBoxIconType.Hint);
                    }
                    

                }
                else//应答失败
                {

                    //打开通道结果返回
                    if (e.Request.Tag == "ReseterMBI5252state")
                    {
                        //结果返回之后，延时一段时间 ，否则可能导致下一步的PingLed   flase
                        Thread.Sleep(500);
                        lString = Restoration[3];
                    }
                    else if (e.Request.Tag == "MBI5252ChannelOpen")
                    {
                        //结果返回之后，延时一段时间 ，否则可能导致下一步的PingLed   flase
                        Thread.Sleep(500);
                        lString = "打开通道失败";
                    }
                    //关闭通道结果返回
                    else if (e.Request.Tag == "MBI5252ChannelClose")
                    {
                        Thread.Sleep(500);
                        lString = "关闭通道失败";
                    }
                    //手动复位通道
                    else if (e.Request.Tag == "SetMBI5252ManualReset")
                    {
                        lString = Restoration[3];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoReset")
                    {
                        lString = Restoration[4];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoResetTime")
                    {
                        lString = Restoration[5];
                    }
                    // The same silent tag is suppressed on failure too.
                    if (e.Request.Tag == "SetMBI5252AutoOrManualReset")
                    {

                    }
                    else
                    {
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, lString, "", MessageBoxButtons.OK, MessageBoxIconType.Hint);

                    }
                }
            }
            else
            {
                CompletePackageRequestEventHandler completePackageRequestHandler = new CompletePackageRequestEventHandler(CompletereQuestDealing);
                this.Invoke(completePackageRequestHandler, new object[] { sender, e });
            }
        }

        // 默认设置
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; Cancel leaves the property and both panels unchanged.
            string lString;
            lString = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");

            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, lString, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (result == DialogResult.OK)
            {
                //先恢复默认扩展值
                _extendProperty.SetChipRegisterDefaultValue();

                // The same fields ResetExtendProperty writes, reapplied after the registers are
                // reset to their defaults.
                _extendProperty.SubFeild = (byte)_scanBdProp.SubFields;
                _extendProperty.ScanCount = (byte)_scanBdProp.StandardLedModuleProp.ScanType;

                _extendProperty.EnGCLKMutiRate = _isEnMultiplyGclk;

                _extendProperty.GrayDepth = _scanBdProp.GrayDepth;

                //再根据面板的状态刷新界面
                if (panel_Expert.Visible)
                {
                    // Only the visible panel is refreshed, and the mode flag follows it. Nothing
                    // reaches the hardware here; the next send writes the defaults.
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
        #endregion
     
    }
}
