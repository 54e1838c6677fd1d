/*
 * Edits and shows the driver-chip settings of one scan board in a WinForms control. On load it
 * sets the gamma preset file names, highlights whichever preset matches the board's red gamma
 * table, and opens or closes the advanced panel. When that panel opens, bit fields from
 * ExtendProperty are packed into 16-bit register words and shown as hex high and low bytes. When
 * it closes after a click, the edited hex text is parsed back into ExtendProperty. Gain scroll
 * bars are mapped onto the chip's gain step table, and bad-point elimination settings are sent
 * through the server proxy.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.LEDConfigAccessor;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// UC_MBI5353Extend
    /// </summary>
    public partial class UC_MBI5353Extend : UserControl
    {
        /// <summary>
        /// 滑动条初始化 和文本框复合滑动条,用于普通模式下读取的灰度
        /// </summary>
        private void InitialGain()
        {
            // These raw board gains are only a first fill; the chip lookups below can replace them
            // with default or mapped step indices. A ScrollBar Value outside Minimum..Maximum
            // throws, so the values must fit the bars' current Maximum.
            hScrollBar_RGain.Value = _scanBdProp.RedGain;
            hScrollBar_GGain.Value = _scanBdProp.GreenGain;
            hScrollBar_BGain.Value = _scanBdProp.BlueGain;

            // These LostFocus handlers let a value typed into a gain text box reach its bar when
            // focus leaves.
            floatNumberTextbox_RedGain.LostFocus += floatNumberTextbox_RedGain_LostFocus;
            floatNumberTextbox_GreenGain.LostFocus += floatNumberTextbox_GreenGain_LostFocus;
            floatNumberTextbox_BlueGain.LostFocus += floatNumberTextbox_BlueGain_LostFocus;

            // Without the chip attribute dictionary the bars keep the raw gains from above and no
            // step mapping is applied.
            if (_chipBuildInAttributeDict != null)
            {
                // The order matters: FindDriverChipType sets each bar's Maximum to the step count
                // minus one, then the default step is applied, and only if the chip supports gain
                // are the board's own gains mapped onto steps on top of that default.
                FindDriverChipType(_scanBdProp.StandardLedModuleProp.DriverChipType);
                GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    UpdataUIData();

                }
            }           
        }
        /// <summary>
        /// Casts each stored channel gain to a byte before the step lookup, so only the low 8 bits
        /// of each gain are used.
        /// </summary>
        private void UpdataUIData()
        {
            UpdateGain((byte)_scanBdProp.RedGain
                , (byte)_scanBdProp.GreenGain
                , (byte)_scanBdProp.BlueGain);
        }

        /// <summary>
        /// Maps each raw channel gain to a step index through the current chip's step table and
        /// moves that bar to it. The Scroll handler is then called directly with null arguments,
        /// because assigning Value in code does not raise Scroll; those handlers must tolerate null
        /// sender and args.
        /// </summary>
        private void UpdateGain(byte redGain, byte greenGain, byte blueGain)
        {


            int stepIndex = 0;
            float stepGain = 0;
            // stepGain is filled but not read; only stepIndex drives the bar.
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(redGain, out stepIndex, out stepGain);
            hScrollBar_RGain.Value = stepIndex;
            hScrollBar_RGain_Scroll(null, null);

            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(greenGain, out stepIndex, out stepGain);
            hScrollBar_GGain.Value = stepIndex;
            hScrollBar_GGain_Scroll(null, null);

            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(blueGain, out stepIndex, out stepGain);
            hScrollBar_BGain.Value = stepIndex;
            hScrollBar_BGain_Scroll(null, null);
        }

        /// <summary>
        /// Looks up the chip's default gain step and applies that same index to all three channels,
        /// both in _colorTempBrightInfo and on the bars. Returns false and changes nothing when the
        /// chip type has no entry in the dictionary.
        /// </summary>
        private bool GetDefaulCurrentGainStep(SyveTra.GigabitSystem.Common.ChipType getChipType)
        {
            int defaultStepIndex = 0;
            int stepValue = 0;
            float stepGain = 0;

            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                _chipBuildInAttributeDict[getChipType].GetDefaultGain(out defaultStepIndex, out stepValue, out stepGain);

                // The index is narrowed to a byte, so a default step above 255 would wrap before
                // reaching the bars.
                _colorTempBrightInfo.RedGain = (byte)defaultStepIndex;
                _colorTempBrightInfo.GreenGain = (byte)defaultStepIndex;
                _colorTempBrightInfo.BlueGain = (byte)defaultStepIndex;

                // Each bar's Maximum must already cover this index, which FindDriverChipType sets
                // up when it runs first.
                this.hScrollBar_RGain.Value = _colorTempBrightInfo.RedGain;
                this.hScrollBar_GGain.Value = _colorTempBrightInfo.GreenGain;
                this.hScrollBar_BGain.Value = _colorTempBrightInfo.BlueGain;

                // Refreshes whatever the Scroll handlers drive, since the programmatic Value
                // change above raises no Scroll event.
                hScrollBar_RGain_Scroll(null, null);
                hScrollBar_GGain_Scroll(null, null);
                hScrollBar_BGain_Scroll(null, null);

                return true;
            }

            return false;
        }
        /// <summary>
        /// 解析chipType-》ShowChipInfo实现类型
        /// </summary>
        /// <param name="getChipType"></param>
        /// <returns></returns>
        private bool FindDriverChipType(SyveTra.GigabitSystem.Common.ChipType getChipType)
        {
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                _curDisplayChipInfo.ReadChipSucAndSupportGain = _chipBuildInAttributeDict[getChipType].IsSupportCurrentGain;
                _curDisplayChipInfo.DriverChipInfo = _chipBuildInAttributeDict[getChipType];
                _curDisplayChipInfo.ChipType = getChipType;

                // A chip that claims gain support but has no step table is downgraded to
                // unsupported, so InitialGain skips the step mapping for it.
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    if (_chipBuildInAttributeDict[getChipType].CurrentGainStepInfo == null)
                    {
                        _curDisplayChipInfo.ReadChipSucAndSupportGain = false;                        
                    }
                    else
                    {
                        // With N step entries the bars range over 0..N-1; for example, 32 entries
                        // give Maximum 31, so each bar position is a direct index into
                        // GainStepMapping.
                        this.hScrollBar_BGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        this.hScrollBar_GGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        this.hScrollBar_RGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;

                        hScrollBar_RGain_Scroll(null, null);
                        hScrollBar_GGain_Scroll(null, null);
                        hScrollBar_BGain_Scroll(null, null);
                    }
                }

                return true;
            }

            return false;

        }

        #region 自定义GAMMA表
        /// <summary>
        /// 初始化GAMMA表按钮
        /// </summary>
        private void InitialPopButton()
        {
            if (_scanBdProp != null)
            {
                // The preset names must already be set, which UC_MBI5353Extend_Load does just
                // before calling this.
                byte[] gammaTableInfo = GetFileGammaTable(GammaTableInfo.AGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammaTableInfo))
                {
                    AllowSenderSingleRidge(popButton_AType);
                    return;
                }

                gammaTableInfo = GetFileGammaTable(GammaTableInfo.BGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammaTableInfo))
                {
                    AllowSenderSingleRidge(popButton_BType);
                    return;
                }

                gammaTableInfo = GetFileGammaTable(GammaTableInfo.CGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammaTableInfo))
                {
                    AllowSenderSingleRidge(popButton_CType);
                    return;
                }

                gammaTableInfo = GetFileGammaTable(GammaTableInfo.DGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammaTableInfo))
                {
                    AllowSenderSingleRidge(popButton_DType);
                    return;
                }

                // The custom table is optional, so its file is checked for existence before
                // loading; the four presets are loaded without that check.
                if (System.IO.File.Exists(ConstValue.COMMONDATA_PATH + GammaTableInfo.CUSTOMGAMMANAME))
                {
                    gammaTableInfo = GetFileGammaTable(GammaTableInfo.CUSTOMGAMMANAME);
                    if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammaTableInfo))
                    {
                        AllowSenderSingleRidge(popButton_ManuallySet);
                        return;
                    }
                }
            }

            AllowSenderSingleRidge(popButton_AType);
        }

        /// <summary>
        /// 查询文件GAMMA表的度数
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private byte[] GetFileGammaTable(string name)
        {
            return GammaTableInfo.GetGammaTableValue(GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + name));
        }

        /// <summary>
        /// 控制单选框
        /// </summary>
        /// <param name="popButton"></param>
        private void AllowSenderSingleRidge(Nova.Control.Button.PopButton popButton)
        {
            this.popButton_AType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_BType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_CType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_DType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;

            popButton.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            _popButton = popButton;

        }
        #endregion

        /// <summary>
        /// enable opens the advanced register panel and fills its hex boxes; otherwise it closes
        /// the panel. The button caption names the mode the user can switch to, so with the panel
        /// open it reads as the ordinary-mode label. A missing language key falls back to the
        /// built-in text.
        /// </summary>
        private void EnabledControl(bool enable, bool isInital)
        {
            string str = String.Empty;

            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out str))
                {
                    str = "普通模式";
                }

                crystalButton_expert.Text = str;
                panel_expert.Visible = true;

                // isInital is passed on so that on first load the boxes show the stored register
                // words without recomposing them from the property flags.
                GetConfigData(isInital);
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out str))
                {
                    str = "高级模式";
                }
                
                panel_expert.Visible = false;
                crystalButton_expert.Text = str;

                // Parsing back happens only when _isClick is set, and the flag is cleared so a
                // later close without a click does not reparse the boxes.
                if (_isClick)
                {
                    GetFormToBytes();
                    _isClick = false;
                }
            }
        }

        /// <summary>
        /// Packs the per-channel flags and levels of ExtendProperty into its 16-bit register words.
        /// Each word is masked to clear only its own fields, so bits outside those fields keep
        /// their previous values.
        /// </summary>
        private void GetExtendPropertyFormCommonUI()
        {
            UInt16 temp;

            #region 按照为公布的格式组合出数据
            temp = ExtendProperty.RedRegValueConfigFirst;
            // 0xF7FF clears only bit 11, which then takes the boolean; for example, 0x0800 with
            // false becomes 0x0000.
            ExtendProperty.RedRegValueConfigFirst = (UInt16)((temp & 0xf7ff) | Convert.ToByte(ExtendProperty.RedProperty.LowAshdimLineConpensentionY) << 11);

            temp = ExtendProperty.GreenRegValueConfigFirst;
            ExtendProperty.GreenRegValueConfigFirst = (UInt16)((temp & 0xf7ff) | Convert.ToByte(ExtendProperty.GreenProperty.LowAshdimLineConpensentionY) << 11);

            temp = ExtendProperty.BlueRegValueConfigFirst;
            ExtendProperty.BlueRegValueConfigFirst = (UInt16)((temp & 0xf7ff) | Convert.ToByte(ExtendProperty.BlueProperty.LowAshdimLineConpensentionY) << 11);

            temp = ExtendProperty.VRedRegValueConfigFirst;
            ExtendProperty.VRedRegValueConfigFirst = (UInt16)((temp & 0xf7ff) | Convert.ToByte(ExtendProperty.VRedProperty.LowAshdimLineConpensentionY) << 11);

            //寄存器第二组配置
            temp = ExtendProperty.RedRegValueConfigSecond;
            // 0xF0C1 clears bits 8-11 for DeGhostLevel and bits 1-5 for FirstSweepEliminateFirst
            // and the enhanced-mode bit 5. For example, from 0x0000 with level 3, sweep 2 and
            // enhanced true, the word becomes 0x0300 | 0x0004 | 0x0020 = 0x0324.
            ExtendProperty.RedRegValueConfigSecond = (UInt16)
                    ((temp & 0xf0c1)
                     | (ExtendProperty.RedProperty.DeGhostLevel << 8)
                     | (ExtendProperty.RedProperty.FirstSweepEliminateFirst << 1)
                     | ((Convert.ToByte(ExtendProperty.RedProperty.EnhancedMode) << 5) & 0x0020));

            temp = ExtendProperty.GreenRegValueConfigSecond;
            // The enhanced-mode bit for green is taken from the green property.
            ExtendProperty.GreenRegValueConfigSecond = (UInt16)
                    ((temp & 0xf0c1)
                     | (ExtendProperty.GreenProperty.DeGhostLevel << 8)
                     | (ExtendProperty.GreenProperty.FirstSweepEliminateFirst << 1)
                     | ((Convert.ToByte(ExtendProperty.GreenProperty.EnhancedMode) << 5) & 0x0020));
            //寄存器第二组配置

            temp = ExtendProperty.BlueRegValueConfigSecond;
            ExtendProperty.BlueRegValueConfigSecond = (UInt16)
                    ((temp & 0xf0c1)
                     | (ExtendProperty.BlueProperty.DeGhostLevel << 8)
                     | (ExtendProperty.BlueProperty.FirstSweepEliminateFirst << 1)
                     | ((Convert.ToByte(ExtendProperty.BlueProperty.EnhancedMode) << 5) & 0x0020));


            temp = ExtendProperty.VRedRegValueConfigSecond;
            ExtendProperty.VRedRegValueConfigSecond = (UInt16)
                    ((temp & 0xf0c1)
                     | (ExtendProperty.VRedProperty.DeGhostLevel << 8)
                     | (ExtendProperty.VRedProperty.FirstSweepEliminateFirst << 1)
                     | ((Convert.ToByte(ExtendProperty.VRedProperty.EnhancedMode) << 5) & 0x0020));



            // 0xE600 keeps bits 9, 10 and 13-15. FirstSweepEliminateTwo is masked into bits 4-6,
            // LowAshImprovementTwo goes in from bit 11, OpenDetectPower from bit 7, and
            // LowAshImprovementFirst is ORed in unshifted at the bottom.
            temp = ExtendProperty.RedRegValueConfigThird;
            ExtendProperty.RedRegValueConfigThird = (UInt16)
                    ((temp & 0xe600)
                     | (ExtendProperty.RedProperty.FirstSweepEliminateTwo << 4 & 0x0070)
                     | ExtendProperty.RedProperty.LowAshImprovementFirst
                     | (ExtendProperty.RedProperty.LowAshImprovementTwo << 11)
                     | (ExtendProperty.RedProperty.OpenDetectPower << 7));

            temp = ExtendProperty.GreenRegValueConfigThird;
            ExtendProperty.GreenRegValueConfigThird = (UInt16)
                    ((temp & 0xe600)
                     | (ExtendProperty.GreenProperty.FirstSweepEliminateTwo << 4 & 0x0070)
                     | ExtendProperty.GreenProperty.LowAshImprovementFirst
                     | (ExtendProperty.GreenProperty.LowAshImprovementTwo << 11)
                     | (ExtendProperty.GreenProperty.OpenDetectPower << 7));


            temp = ExtendProperty.BlueRegValueConfigThird;
            ExtendProperty.BlueRegValueConfigThird = (UInt16)
                    ((temp & 0xe600)
                     | (ExtendProperty.BlueProperty.FirstSweepEliminateTwo << 4 & 0x0070)
                     | ExtendProperty.BlueProperty.LowAshImprovementFirst
                     | (ExtendProperty.BlueProperty.LowAshImprovementTwo << 11)
                     | (ExtendProperty.BlueProperty.OpenDetectPower << 7));



            temp = ExtendProperty.VRedRegValueConfigThird;
            ExtendProperty.VRedRegValueConfigThird = (UInt16)
                    ((temp & 0xe600)
                     | (ExtendProperty.VRedProperty.FirstSweepEliminateTwo << 4) & 0x0070
                     | ExtendProperty.VRedProperty.LowAshImprovementFirst
                     | (ExtendProperty.VRedProperty.LowAshImprovementTwo << 11)
                     | (ExtendProperty.VRedProperty.OpenDetectPower << 7));


            // With low-ash uniformity on, bits 0-4 are cleared and bits 1 and 2 are forced on
            // (0x06) alongside the bit 3 and bit 4 flags. With it off, only bits 3 and 4 are
            // rewritten and bits 0-2 keep their old values.
            temp = ExtendProperty.RedRegValueConfigSpecial;
            if (ExtendProperty.EnableLowAshUniformity)
            {
                ExtendProperty.RedRegValueConfigSpecial = (UInt16)((temp & 0xFFE0)
                      | (Convert.ToByte(ExtendProperty.EnableLowImprovement) << 3)
                      | (Convert.ToByte(ExtendProperty.EnableGCLKMutiplier) << 4)
                      | 0x06);
            }
            else
            {
                ExtendProperty.RedRegValueConfigSpecial = (UInt16)((temp & 0xFFE7)
                      | (Convert.ToByte(ExtendProperty.EnableLowImprovement) << 3)
                      | (Convert.ToByte(ExtendProperty.EnableGCLKMutiplier) << 4));
            }

            // 0xFE1E clears bits 0 and 5-8. Energy conserve goes to bit 0, failure-LED elimination
            // to bit 5 (the same 0x20 bit the check box toggles) and global current gain to bit 6.
            // Bits 7 and 8 are left cleared.
            temp = ExtendProperty.GreenRegValueConfigSpecial;
            ExtendProperty.GreenRegValueConfigSpecial = (UInt16)((temp & 0xFE1E)
                      | Convert.ToByte(ExtendProperty.EnableEnergyConserve)
                      | (Convert.ToByte(ExtendProperty.FailureLEDElimination) << 5)
                      | (Convert.ToByte(ExtendProperty.GlobalCurrentGainAdjust) << 6));
            #endregion
        }

        /// <summary>
        /// Builds register byte arrays from a clone of the scan board, so the live board property
        /// is not altered. The current ExtendProperty and the gains in _sendGainInfo are applied to
        /// the clone before ToBytes and the four masks are read.
        /// </summary>
        private void GetConfigData(bool isInital)
        {
            if (!isInital)
            {
                // Skipped on first load so the stored words are not overwritten from the property
                // flags before they are shown.
                GetExtendPropertyFormCommonUI();
            }

            SyveTra.GigabitSystem.Common.ScanBoardProperty scanBoardClone = (SyveTra.GigabitSystem.Common.ScanBoardProperty)ScanBdProp.Clone();
            this.ExtendProperty.CopyTo(scanBoardClone.ChipPropey as SyveTra.GigabitSystem.Common.Chip5353RGBVExtendPropey);
            SyveTra.GigabitSystem.Common.ChipRegistorConfigBase chipRegConfig
                = SyveTra.GigabitSystem.Common.ChipRegistorConfigFactory.GetChipRegistorConfig(scanBoardClone);
            chipRegConfig.RedGain = _sendGainInfo.RedGain;
            chipRegConfig.GreenGain = _sendGainInfo.GreenGain;
            chipRegConfig.BlueGain = _sendGainInfo.BlueGain;
            chipRegConfig.VRedGain = _sendGainInfo.VRedGain;

            byte[] firstRegData = null;
            byte[] secondRegData = null;
            byte[] thirdRegData = null;
            byte[] specialRegData = null;
            byte[] allRegData = chipRegConfig.ToBytes();
            chipRegConfig.GetMask(out firstRegData);
            chipRegConfig.GetMaskSecondReg(out secondRegData);
            chipRegConfig.GetMaskThirdReg(out thirdRegData);
            chipRegConfig.GetMaskSpecialReg(out specialRegData);
            // Indices 0-2 are left as the mask gave them; from index 3 on, the full register bytes
            // are ORed into the first-group mask. The other three groups are shown as masked only.
            // This assumes firstRegData is at least as long as allRegData.
            for (int mask = 0; mask < allRegData.Length; mask++)
            {
                if (mask > 2)
                {
                    firstRegData[mask] = (byte)(firstRegData[mask] | allRegData[mask]);
                }
            }

            Initialize(isInital, firstRegData, secondRegData, thirdRegData, specialRegData);
        }

        /// <summary>
        /// Fills the 24 hex boxes. Each group stores red low and high at indices 3 and 4, green at
        /// 5 and 6, and blue at 7 and 8. On first load the stored 16-bit words are split directly
        /// instead; for example, 0x0324 shows as "03" high and "24" low.
        /// </summary>
        private void Initialize(bool isInital, byte[] firstRegData, byte[] secondRegData, byte[] thirdRegData, byte[] specialRegData)
        {
            if (!isInital)
            {
                textBox_redHighReg.Text = firstRegData[4].ToString("x2");
                textBox_redLowReg.Text = firstRegData[3].ToString("x2");
                textBox_greenHighReg.Text = firstRegData[6].ToString("x2");
                textBox_greenLowReg.Text = firstRegData[5].ToString("x2");
                textBox_blueHighReg.Text = firstRegData[8].ToString("x2");
                textBox_blueLowReg.Text = firstRegData[7].ToString("x2");

                textBox_redHighRegs.Text = secondRegData[4].ToString("x2");
                textBox_redLowRegs.Text = secondRegData[3].ToString("x2");
                textBox_greenHighRegs.Text = secondRegData[6].ToString("x2");
                textBox_greenLowRegs.Text = secondRegData[5].ToString("x2");
                textBox_blueHighRegs.Text = secondRegData[8].ToString("x2");
                textBox_blueLowRegs.Text = secondRegData[7].ToString("x2");


                textBox_RthirdhightByte.Text = thirdRegData[4].ToString("x2");
                textBox_RthirdlowByte.Text = thirdRegData[3].ToString("x2");
                textBox_GthirdhightByte.Text = thirdRegData[6].ToString("x2");
                textBox_GthirdLowByte.Text = thirdRegData[5].ToString("x2");
                textBox_BthirdhightByte.Text = thirdRegData[8].ToString("x2");
                textBox_BthirdLowByte.Text = thirdRegData[7].ToString("x2");

                // The special group rows are labelled first, second and third instead of by
                // colour, but they use the same byte positions 3-8.
                textBox_FirstGroupHigh.Text = specialRegData[4].ToString("x2");
                textBox_FirstGroupLow.Text = specialRegData[3].ToString("x2");
                textBox_SecondGroupHigh.Text = specialRegData[6].ToString("x2");
                textBox_SecondGroupLow.Text = specialRegData[5].ToString("x2");
                textBox_ThirdGroupHigh.Text = specialRegData[8].ToString("x2");
                textBox_ThirdGroupLow.Text = specialRegData[7].ToString("x2");
            }
            else
            {
                textBox_redHighReg.Text = (ExtendProperty.RedRegValueConfigFirst >> 8).ToString("X2");
                textBox_redLowReg.Text = ((byte)ExtendProperty.RedRegValueConfigFirst).ToString("X2");
                textBox_greenHighReg.Text = (ExtendProperty.GreenRegValueConfigFirst >> 8).ToString("X2");
                textBox_greenLowReg.Text = ((byte)ExtendProperty.GreenRegValueConfigFirst).ToString("X2");
                textBox_blueHighReg.Text = (ExtendProperty.BlueRegValueConfigFirst >> 8).ToString("X2");
                textBox_blueLowReg.Text = ((byte)ExtendProperty.BlueRegValueConfigFirst).ToString("X2");

                textBox_redHighRegs.Text = (ExtendProperty.RedRegValueConfigSecond >> 8).ToString("X2");
                textBox_redLowRegs.Text = ((byte)ExtendProperty.RedRegValueConfigSecond).ToString("X2");
                textBox_greenHighRegs.Text = (ExtendProperty.GreenRegValueConfigSecond >> 8).ToString("X2");
                textBox_greenLowRegs.Text = ((byte)ExtendProperty.GreenRegValueConfigSecond).ToString("X2");
                textBox_blueHighRegs.Text = (ExtendProperty.BlueRegValueConfigSecond >> 8).ToString("X2");
                textBox_blueLowRegs.Text = ((byte)ExtendProperty.BlueRegValueConfigSecond).ToString("X2");

                textBox_RthirdhightByte.Text = (ExtendProperty.RedRegValueConfigThird >> 8).ToString("X2");
                textBox_RthirdlowByte.Text = ((byte)ExtendProperty.RedRegValueConfigThird).ToString("X2");
                textBox_GthirdhightByte.Text = (ExtendProperty.GreenRegValueConfigThird>> 8).ToString("X2");
                textBox_GthirdLowByte.Text = ((byte)ExtendProperty.GreenRegValueConfigThird).ToString("X2");
                textBox_BthirdhightByte.Text = (ExtendProperty.BlueRegValueConfigThird>> 8).ToString("X2");
                textBox_BthirdLowByte.Text = ((byte)ExtendProperty.BlueRegValueConfigThird).ToString("X2");

                // On first load the special rows come from the red, green and blue special words;
                // GetExtendPropertyFormCommonUI composes only the red and green ones.
                textBox_FirstGroupHigh.Text = (ExtendProperty.RedRegValueConfigSpecial >> 8).ToString("X2");
                textBox_FirstGroupLow.Text = ((byte)ExtendProperty.RedRegValueConfigSpecial).ToString("X2");
                textBox_SecondGroupHigh.Text = (ExtendProperty.GreenRegValueConfigSpecial >> 8).ToString("X2");
                textBox_SecondGroupLow.Text = ((byte)ExtendProperty.GreenRegValueConfigSpecial).ToString("X2");
                textBox_ThirdGroupHigh.Text = (ExtendProperty.BlueRegValueConfigSpecial >> 8).ToString("X2");
                textBox_ThirdGroupLow.Text = ((byte)ExtendProperty.BlueRegValueConfigSpecial).ToString("X2");
            }
        }

        /// <summary>
        /// Reverses Initialize by parsing each hex box into an array laid out like the ones
        /// GetConfigData shows. Index 0 holds the driver chip type, and indices 1-2 stay zero.
        /// Convert.ToByte with base 16 throws on text that is not a hex byte, and nothing here
        /// catches that.
        /// </summary>
        private void GetFormToBytes()
        {
            // The first three groups use 11 bytes and the special group 9, which matches the
            // highest index each FromBytes call is given.
            Byte[] firstGroupDay = new byte[11];
            Byte[] secondGroupDay = new byte[11];
            Byte[] thirdGroupDay = new byte[11];
            Byte[] specialDay = new byte[9];

            firstGroupDay[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            firstGroupDay[3] = Convert.ToByte(textBox_redLowReg.Text, 16);
            firstGroupDay[4] = Convert.ToByte(textBox_redHighReg.Text, 16);
            firstGroupDay[5] = Convert.ToByte(textBox_greenLowReg.Text, 16);
            firstGroupDay[6] = Convert.ToByte(textBox_greenHighReg.Text, 16);
            firstGroupDay[7] = Convert.ToByte(textBox_blueLowReg.Text, 16);
            firstGroupDay[8] = Convert.ToByte(textBox_blueHighReg.Text, 16);

            secondGroupDay[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            secondGroupDay[3] = Convert.ToByte(textBox_redLowRegs.Text, 16);
            secondGroupDay[4] = Convert.ToByte(textBox_redHighRegs.Text, 16);
            secondGroupDay[5] = Convert.ToByte(textBox_greenLowRegs.Text, 16);
            secondGroupDay[6] = Convert.ToByte(textBox_greenHighRegs.Text, 16);
            secondGroupDay[7] = Convert.ToByte(textBox_blueLowRegs.Text, 16);
            secondGroupDay[8] = Convert.ToByte(textBox_blueHighRegs.Text, 16);
            // In the second and third groups, indices 9 and 10 repeat the red low and high bytes.
            // In the first group those slots stay zero.
            secondGroupDay[9] = Convert.ToByte(textBox_redLowRegs.Text, 16);
            secondGroupDay[10] = Convert.ToByte(textBox_redHighRegs.Text, 16);

            thirdGroupDay[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            thirdGroupDay[3] = Convert.ToByte(textBox_RthirdlowByte.Text, 16);
            thirdGroupDay[4] = Convert.ToByte(textBox_RthirdhightByte.Text, 16);
            thirdGroupDay[5] = Convert.ToByte(textBox_GthirdLowByte.Text, 16);
            thirdGroupDay[6] = Convert.ToByte(textBox_GthirdhightByte.Text, 16);
            thirdGroupDay[7] = Convert.ToByte(textBox_BthirdLowByte.Text, 16);
            thirdGroupDay[8] = Convert.ToByte(textBox_BthirdhightByte.Text, 16);
            thirdGroupDay[9] = Convert.ToByte(textBox_RthirdlowByte.Text, 16);
            thirdGroupDay[10] = Convert.ToByte(textBox_RthirdhightByte.Text, 16);

            specialDay[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            specialDay[3] = Convert.ToByte(textBox_FirstGroupLow.Text, 16);
            specialDay[4] = Convert.ToByte(textBox_FirstGroupHigh.Text, 16);
            specialDay[5] = Convert.ToByte(textBox_SecondGroupLow.Text, 16);
            specialDay[6] = Convert.ToByte(textBox_SecondGroupHigh.Text, 16);
            specialDay[7] = Convert.ToByte(textBox_ThirdGroupLow.Text, 16);
            specialDay[8] = Convert.ToByte(textBox_ThirdGroupHigh.Text, 16);

            // Parses into a fresh config built from a clone, so only the final CopyTo changes
            // ExtendProperty. For any config type other than ChipMBI5353RegistorConfig the parsed
            // values are dropped.
            SyveTra.GigabitSystem.Common.ChipRegistorConfigBase sensor
                 = SyveTra.GigabitSystem.Common.ChipRegistorConfigFactory.GetChipRegistorConfig((SyveTra.GigabitSystem.Common.ScanBoardProperty)ScanBdProp.Clone());
            sensor.FromBytes(firstGroupDay);
            sensor.FromBytesSecondReg(secondGroupDay);
            sensor.FromBytesThirdReg(thirdGroupDay);
            sensor.FromBytesSpecialReg(specialDay);
            if (sensor is ChipMBI5353RegistorConfig)
            {
                (sensor as ChipMBI5353RegistorConfig).ChipExtend.CopyTo(ExtendProperty);
            }
        }

        /// <summary>
        /// load窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_MBI5353Extend_Load(object sender, EventArgs e)
        {
            // These names must be set before InitialPopButton, which loads the preset files by
            // them.
            SyveTra.GigabitSystem.Common.GammaTableInfo.AGAMMANAME = "AAAAA.gamdat";
            SyveTra.GigabitSystem.Common.GammaTableInfo.BGAMMANAME = "BBBBB.gamdat";
            SyveTra.GigabitSystem.Common.GammaTableInfo.CGAMMANAME = "CCCCC.gamdat";
            SyveTra.GigabitSystem.Common.GammaTableInfo.DGAMMANAME = "DDDDD.gamdat";

            this.checkBox_SetConfig.Checked = ScanBdProp.IsStarSwipPoint;

            // Copies as many entries as _gammaTable holds, so the board's red table must be at
            // least that long.
            Array.Copy(_scanBdProp.RedGammaTable, 0, _gammaTable, 0, _gammaTable.Length);
            
            InitialUI();
            InitialPopButton();

            // isInital true makes an open advanced panel show the stored register words rather
            // than recomposing them.
            EnabledControl(_extendProperty.IsAdvancedMode, true);
        }


        /// <summary>
        /// 修复坏点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            this._extendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;

            // When there is no server proxy, only the local flag is updated and nothing is sent.
            if (_serverProxy == null)
            {
                return;
            }

            if (checkBox_SetConfig.Checked)
            {
                (this.ScanBdProp.ChipPropey as Chip5353RGBVExtendPropey).FailureLEDElimination = true;
                // For example, a word of 0x0001 becomes 0x0021 and the box shows "21".
                _extendProperty.GreenRegValueConfigSpecial = (ushort)(_extendProperty.GreenRegValueConfigSpecial | 0x20);   
                textBox_SecondGroupLow.Text = (((byte)_extendProperty.GreenRegValueConfigSpecial) | 0x20).ToString("X2");
                // Unlike GetConfigData, this works on ScanBdProp itself rather than a clone, so
                // the change stays in the board's chip property.
                _extendProperty.CopyTo(this.ScanBdProp.ChipPropey as Chip5353RGBVExtendPropey);

                SyveTra.GigabitSystem.Common.ChipRegistorConfigBase chipRegConfig = SyveTra.GigabitSystem.Common.ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
                byte[] specialReg = null;
                chipRegConfig.GetMaskSpecialReg(out specialReg);
                // The first three bytes of the mask are dropped before sending. A mask shorter
                // than three bytes would make this array size negative and throw.
                byte[] byRegData = new byte[specialReg.Length - 3];
                Array.Copy(specialReg, 3, byRegData, 0, byRegData.Length);
                SendDataSpecial(byRegData, "EnableSwipErrorPoint0");
            }
            else
            {
                (this.ScanBdProp.ChipPropey as Chip5353RGBVExtendPropey).FailureLEDElimination = false;
                _extendProperty.GreenRegValueConfigSpecial = (ushort)(_extendProperty.GreenRegValueConfigSpecial & 0xffdf);
                textBox_SecondGroupLow.Text = (((byte)_extendProperty.GreenRegValueConfigSpecial) & 0xffdf).ToString("X2");
                _extendProperty.CopyTo(this.ScanBdProp.ChipPropey as Chip5353RGBVExtendPropey);

                SyveTra.GigabitSystem.Common.ChipRegistorConfigBase chipRegConfig = SyveTra.GigabitSystem.Common.ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
                byte[] specialReg = null;
                chipRegConfig.GetMaskSpecialReg(out specialReg);
                byte[] byRegData = new byte[specialReg.Length - 3];
                Array.Copy(specialReg, 3, byRegData, 0, byRegData.Length);
                SendDataSpecial(byRegData, "EnableSwipErrorPoint0");
            }
            // Reached only when a proxy exists, since the early return skips it.
            _badPointEnToHW.SetBadPointEnToHW(checkBox_SetConfig.Checked);
        }

        /// <summary>
        /// 设置坏点信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            this._extendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;

            crystalButton_SetConfig.Enabled = false;
            SendDataToHW();
        }

        /// <summary>
        /// Clears IsStarSwipPoint and writes the current extend properties into the board's chip
        /// property, all before the third-register mask is built from it. That mask goes to
        /// SendOpenDetectPower, then a single zero byte is sent under the write key.
        /// </summary>
        private void SendDataToHW()
        {
            if (_serverProxy == null)
            {
                crystalButton_SetConfig.Enabled = true;
                return;
            }

            // This flag is what the check box reads on load, so after a send a reopened control
            // shows elimination as unchecked.
            ScanBdProp.IsStarSwipPoint = false;
            _extendProperty.CopyTo(this.ScanBdProp.ChipPropey as Chip5353RGBVExtendPropey);
            SyveTra.GigabitSystem.Common.ChipRegistorConfigBase chipRegConfig = SyveTra.GigabitSystem.Common.ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            byte[] thirdReg = null;
            chipRegConfig.GetMaskThirdReg(out thirdReg);

            SendOpenDetectPower(thirdReg);

            byte[] byRegData = new byte[1];
            byRegData[0] = 0x00;
            SendData(byRegData, "SetConfigSwipErrorPointWrite0");
        }
    }
}
