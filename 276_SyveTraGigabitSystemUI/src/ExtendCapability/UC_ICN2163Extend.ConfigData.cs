/*
 * Moves the chip's four register groups (first, second, third and special) between hex text boxes
 * and the extended-property object, and keeps the gain controls in step with the second group.
 * Each group holds red, green and blue 16-bit words, and each word is shown as a pair of boxes,
 * one for the high byte and one for the low byte. Initialize fills the boxes either from raw
 * register arrays or from ExtendProperty. GetDataFromUI packs the boxes back into the properties,
 * and GetFormToBytes sends them through a chip register config and copies the decoded settings
 * back. The expert button toggles the mode. On the way out of advanced mode, the box contents are
 * written back only when the toggle came from a click, which is tracked by _isClick. Validating
 * and Validated handlers check the hex input and turn second-group edits into gain percentages,
 * while the remaining handlers copy checkbox and numeric values into _extendProperty.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    ///     ICN2165、ICN2163、ICN2163P扩展功能
    /// </summary>
    public partial class UC_ICN2163Extend : UserControl
    {
        /// <summary>
        ///     扩展设置寄存器初始化
        /// </summary>
        /// <param name="isInital"></param>
        private void Initialize(bool isInital, byte[] firstRegData, byte[] secondRegData, byte[] thirdRegData, byte[] specialRegData)
        {
            // With isInital false the boxes come from the four raw arrays, so each array needs at
            // least 9 bytes. In each array, index 3/4 is the red low/high byte, 5/6 is green and
            // 7/8 is blue. For example, firstRegData[3] = 0x2B and [4] = 0x1A show as "2b" in the
            // low box and "1a" in the high box, in lowercase hex.
            if (!isInital)
            {
                textBox_redHighReg.Text = (firstRegData[4]).ToString("x2");
                textBox_redLowReg.Text = (firstRegData[3]).ToString("x2");

                textBox_greenHighReg.Text = (firstRegData[6]).ToString("x2");
                textBox_greenLowReg.Text = (firstRegData[5]).ToString("x2");

                textBox_blueHighReg.Text = (firstRegData[8]).ToString("x2");
                textBox_blueLowReg.Text = (firstRegData[7]).ToString("x2");

                textBox_redHighRegs.Text = (secondRegData[4]).ToString("x2");
                textBox_redLowRegs.Text = (secondRegData[3]).ToString("x2");

                textBox_greenHighRegs.Text = (secondRegData[6]).ToString("x2");
                textBox_greenLowRegs.Text = (secondRegData[5]).ToString("x2");

                textBox_blueHighRegs.Text = (secondRegData[8]).ToString("x2");
                textBox_blueLowRegs.Text = (secondRegData[7]).ToString("x2");

                textBox_RthirdhightByte.Text = (thirdRegData[4]).ToString("x2");
                textBox_RthirdlowByte.Text = (thirdRegData[3]).ToString("x2");

                textBox_GthirdhightByte.Text = (thirdRegData[6]).ToString("x2");
                textBox_GthirdLowByte.Text = (thirdRegData[5]).ToString("x2");

                textBox_BthirdhightByte.Text = (thirdRegData[8]).ToString("x2");
                textBox_BthirdLowByte.Text = (thirdRegData[7]).ToString("x2");

                textBox_FirstGroupHigh.Text = (specialRegData[4]).ToString("x2");
                textBox_FirstGroupLow.Text = (specialRegData[3]).ToString("x2");

                textBox_SecondGroupHigh.Text = (specialRegData[6]).ToString("x2");
                textBox_SecondGroupLow.Text = (specialRegData[5]).ToString("x2");

                textBox_ThirdGroupHigh.Text = (specialRegData[8]).ToString("x2");
                textBox_ThirdGroupLow.Text = (specialRegData[7]).ToString("x2");
                // Returning here stops the property-based fill below from overwriting the values
                // that were just taken from the arrays.
                return;
            }

            //第一组寄存器
            textBox_redHighReg.Text = ((ExtendProperty.RedRegValueConfigFirst >> 8).ToString("X2"));
            // Each word is split in two: the high box takes value >> 8, and the low box takes the
            // value cut to its bottom byte. A value of 0x1234 shows as "12" and "34". Unlike the
            // array path, this path writes uppercase hex.
            textBox_redLowReg.Text = ((byte)ExtendProperty.RedRegValueConfigFirst).ToString("X2");

            textBox_greenHighReg.Text = ((ExtendProperty.GreenRegValueConfigFirst >> 8).ToString("X2"));
            textBox_greenLowReg.Text = ((byte)ExtendProperty.GreenRegValueConfigFirst).ToString("X2");

            textBox_blueHighReg.Text = ((ExtendProperty.BlueRegValueConfigFirst >> 8).ToString("X2"));
            textBox_blueLowReg.Text = ((byte)ExtendProperty.BlueRegValueConfigFirst).ToString("X2");

            //第二组寄存器
            textBox_redHighRegs.Text = ((ExtendProperty.RedRegValueConfigSecond >> 8).ToString("X2"));
            // The second group uses the same split. These are the boxes that the gain Validated
            // handlers read and that GetSecondRegConfigData later merges gain bits into.
            textBox_redLowRegs.Text = ((byte)ExtendProperty.RedRegValueConfigSecond).ToString("X2");

            textBox_greenHighRegs.Text = ((ExtendProperty.GreenRegValueConfigSecond >> 8).ToString("X2"));
            textBox_greenLowRegs.Text = ((byte)ExtendProperty.GreenRegValueConfigSecond).ToString("X2");

            textBox_blueHighRegs.Text = ((ExtendProperty.BlueRegValueConfigSecond >> 8).ToString("X2"));
            textBox_blueLowRegs.Text = ((byte)ExtendProperty.BlueRegValueConfigSecond).ToString("X2");

            //第三组寄存器
            textBox_RthirdhightByte.Text = ((ExtendProperty.RedRegValueConfigThird >> 8).ToString("X2"));
            textBox_RthirdlowByte.Text = ((byte)ExtendProperty.RedRegValueConfigThird).ToString("X2");

            textBox_GthirdhightByte.Text = ((ExtendProperty.GreenRegValueConfigThird >> 8).ToString("X2"));
            textBox_GthirdLowByte.Text = ((byte)ExtendProperty.GreenRegValueConfigThird).ToString("X2");

            textBox_BthirdhightByte.Text = ((ExtendProperty.BlueRegValueConfigThird >> 8).ToString("X2"));
            textBox_BthirdLowByte.Text = ((byte)ExtendProperty.BlueRegValueConfigThird).ToString("X2");

            //第四组寄存器
            textBox_FirstGroupHigh.Text = ((ExtendProperty.RedRegValueConfigSpecial >> 8).ToString("X2"));
            // The special group's red, green and blue words map to the FirstGroup, SecondGroup and
            // ThirdGroup box pairs, in that order.
            textBox_FirstGroupLow.Text = ((byte)ExtendProperty.RedRegValueConfigSpecial).ToString("X2");

            textBox_SecondGroupHigh.Text = ((ExtendProperty.GreenRegValueConfigSpecial >> 8).ToString("X2"));
            textBox_SecondGroupLow.Text = ((byte)ExtendProperty.GreenRegValueConfigSpecial).ToString("X2");

            textBox_ThirdGroupHigh.Text = ((ExtendProperty.BlueRegValueConfigSpecial >> 8).ToString("X2"));
            textBox_ThirdGroupLow.Text = ((byte)ExtendProperty.BlueRegValueConfigSpecial).ToString("X2");
        }

        /// <summary>
        /// 启用普通以及高级模式
        /// </summary>
        /// <param name="enable"></param>
        private void EnabledControl(bool enable, bool isInital)
        {
            // enable true shows the advanced panel and labels the button with the ordinary-mode
            // text, which is the mode a further click leads to, then loads the data through
            // GetConfigData. enable false hides the panel and labels the button with the
            // advanced-mode text.
            string strinfo = string.Empty;
            if (enable)
            {
                // When the language table has no entry, the built-in Chinese label is used, so the
                // button never ends up with empty text.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out strinfo))
                {
                    strinfo = "普通模式";
                }
                crystalButton_expert.Text = strinfo;
                this.panel_expert.Visible = true;
                GetConfigData(isInital);
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out strinfo))
                {
                    strinfo = "高级模式";
                }
                this.panel_expert.Visible = false;
                crystalButton_expert.Text = strinfo;
                // The boxes are written back through GetFormToBytes only when the switch came from
                // the expert button. Clearing _isClick afterwards keeps later calls that did not
                // come from a click from doing it again.
                if (_isClick)
                {
                    GetFormToBytes();
                    _isClick = false;
                }
            }

            // The mode is recorded on _extendProperty on both branches, after the panel and label
            // have been updated.
            _extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// 按钮反显数据
        /// </summary>
        private void GetFormToBytes()
        {
            // Each array is 11 bytes long. Byte 0 holds the driver chip type, bytes 1 and 2 stay
            // 0, and bytes 3 to 8 hold the low/high pairs for red, green and blue, in the same
            // layout that Initialize reads.
            byte[] firstRegData = new byte[11];
            byte[] secondRegData = new byte[11];
            byte[] thirdRegData = new byte[11];
            byte[] specialRegData = new byte[11];

            firstRegData[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            // Convert.ToByte with base 16 throws when the text is not a hex number that fits in a
            // byte, and that exception reaches the caller of this method.
            firstRegData[3] =  Convert.ToByte(textBox_redLowReg.Text, 16);
            firstRegData[4] =  Convert.ToByte(textBox_redHighReg.Text, 16);
            firstRegData[5] =  Convert.ToByte(textBox_greenLowReg.Text, 16);
            firstRegData[6] =  Convert.ToByte(textBox_greenHighReg.Text, 16);
            firstRegData[7] =  Convert.ToByte(textBox_blueLowReg.Text, 16);
            firstRegData[8] =  Convert.ToByte(textBox_blueHighReg.Text, 16);

            secondRegData[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            secondRegData[3] = Convert.ToByte(textBox_redLowRegs.Text, 16);
            secondRegData[4] = Convert.ToByte(textBox_redHighRegs.Text, 16);
            secondRegData[5] = Convert.ToByte(textBox_greenLowRegs.Text, 16);
            secondRegData[6] = Convert.ToByte(textBox_greenHighRegs.Text, 16);
            secondRegData[7] = Convert.ToByte(textBox_blueLowRegs.Text, 16);
            secondRegData[8] = Convert.ToByte(textBox_blueHighRegs.Text, 16);
            // For the second, third and special groups, bytes 9 and 10 repeat the red low/high
            // pair. The first array leaves them at 0.
            secondRegData[9] = Convert.ToByte(textBox_redLowRegs.Text, 16);
            secondRegData[10] = Convert.ToByte(textBox_redHighRegs.Text, 16);

            thirdRegData[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            thirdRegData[3] = Convert.ToByte(textBox_RthirdlowByte.Text, 16);
            thirdRegData[4] = Convert.ToByte(textBox_RthirdhightByte.Text, 16);
            thirdRegData[5] = Convert.ToByte(textBox_GthirdLowByte.Text, 16);
            thirdRegData[6] = Convert.ToByte(textBox_GthirdhightByte.Text, 16);
            thirdRegData[7] = Convert.ToByte(textBox_BthirdLowByte.Text, 16);
            thirdRegData[8] = Convert.ToByte(textBox_BthirdhightByte.Text, 16);
            thirdRegData[9] = Convert.ToByte(textBox_RthirdlowByte.Text, 16);
            thirdRegData[10] = Convert.ToByte(textBox_RthirdhightByte.Text, 16);

            specialRegData[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            specialRegData[3] = Convert.ToByte(textBox_FirstGroupLow.Text, 16);
            specialRegData[4] = Convert.ToByte(textBox_FirstGroupHigh.Text, 16);
            specialRegData[5] = Convert.ToByte(textBox_SecondGroupLow.Text, 16);
            specialRegData[6] = Convert.ToByte(textBox_SecondGroupHigh.Text, 16);
            specialRegData[7] = Convert.ToByte(textBox_ThirdGroupLow.Text, 16);
            specialRegData[8] = Convert.ToByte(textBox_ThirdGroupHigh.Text, 16);
            specialRegData[9] = Convert.ToByte(textBox_FirstGroupLow.Text, 16);
            specialRegData[10] = Convert.ToByte(textBox_FirstGroupHigh.Text, 16);

            // The config is built from a clone of ScanBdProp, and its four FromBytes calls decode
            // one array for each register group.
            ChipRegistorConfigBase chipConfig = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)ScanBdProp.Clone());
            chipConfig.FromBytes(firstRegData);
            chipConfig.FromBytesSecondReg(secondRegData);
            chipConfig.FromBytesThirdReg(thirdRegData);
            chipConfig.FromBytesSpecialReg(specialRegData);
            // Decoded extended settings are copied back only when the factory returns an ICN2163
            // config. IsAdvancedMode is set first so that CopyTo carries the current mode instead
            // of whatever the decode produced.
            if (chipConfig is ChipICN2163RegistorConfig)
            {
                var chipRegselfConfig = chipConfig as ChipICN2163RegistorConfig;
                chipRegselfConfig.ChipExtend.IsAdvancedMode = ExtendProperty.IsAdvancedMode;
                chipRegselfConfig.ChipExtend.CopyTo(ExtendProperty);
            }

            // Runs after the copy so that the shadow-enhancement and aberration checkboxes show
            // the values just copied into the properties.
            InitShadowEliminationEnhanced();
            checkBox_RAberrationOptimize.Checked = _extendProperty.RAberrationOptimize;
            checkBox_GAberrationOptimize.Checked = _extendProperty.GAberrationOptimize;
            checkBox_BAberrationOptimize.Checked = _extendProperty.BAberrationOptimize;
        }

        /// <summary>
        /// Returns false without touching any property when any first-group low box is empty. Empty
        /// high boxes, or boxes in other groups, are not caught here; they end up in the catch
        /// block instead.
        /// </summary>
        public bool GetDataFromUI()
        {
            if (string.IsNullOrEmpty(textBox_redLowReg.Text)
                || string.IsNullOrEmpty(textBox_greenLowReg.Text)
                || string.IsNullOrEmpty(textBox_blueLowReg.Text))
            {
                return false;
            }
            try
            {
                // Each word is built as (high << 8) + low. For example, high "12" and low "34"
                // give 0x1234, which is 4660. The VRed word of each group is a copy of its Red
                // word.
                ExtendProperty.RedRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_redHighReg.Text, 16) << 8) + Convert.ToByte(textBox_redLowReg.Text, 16));
                ExtendProperty.GreenRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_greenHighReg.Text, 16) << 8) + Convert.ToByte(textBox_greenLowReg.Text, 16));
                ExtendProperty.BlueRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_blueHighReg.Text, 16) << 8) + Convert.ToByte(textBox_blueLowReg.Text, 16));
                ExtendProperty.VRedRegValueConfigFirst = ExtendProperty.RedRegValueConfigFirst;

                ExtendProperty.RedRegValueConfigSecond = (ushort)((Convert.ToByte(textBox_redHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_redLowRegs.Text, 16));
                ExtendProperty.GreenRegValueConfigSecond = (ushort)((Convert.ToByte(textBox_greenHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_greenLowRegs.Text, 16));
                ExtendProperty.BlueRegValueConfigSecond = (ushort)((Convert.ToByte(textBox_blueHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_blueLowRegs.Text, 16));
                ExtendProperty.VRedRegValueConfigSecond = ExtendProperty.RedRegValueConfigSecond;

                ExtendProperty.RedRegValueConfigThird = (ushort)((Convert.ToByte(textBox_RthirdhightByte.Text, 16) << 8) + Convert.ToByte(textBox_RthirdlowByte.Text, 16));
                ExtendProperty.GreenRegValueConfigThird = (ushort)((Convert.ToByte(textBox_GthirdhightByte.Text, 16) << 8) + Convert.ToByte(textBox_GthirdLowByte.Text, 16));
                ExtendProperty.BlueRegValueConfigThird = (ushort)((Convert.ToByte(textBox_BthirdhightByte.Text, 16) << 8) + Convert.ToByte(textBox_BthirdLowByte.Text, 16));
                ExtendProperty.VRedRegValueConfigThird = ExtendProperty.RedRegValueConfigThird;

                ExtendProperty.RedRegValueConfigSpecial = (ushort)((Convert.ToByte(textBox_FirstGroupHigh.Text, 16) << 8) + Convert.ToByte(textBox_FirstGroupLow.Text, 16));
                ExtendProperty.GreenRegValueConfigSpecial = (ushort)((Convert.ToByte(textBox_SecondGroupHigh.Text, 16) << 8) + Convert.ToByte(textBox_SecondGroupLow.Text, 16));
                ExtendProperty.BlueRegValueConfigSpecial = (ushort)((Convert.ToByte(textBox_ThirdGroupHigh.Text, 16) << 8) + Convert.ToByte(textBox_ThirdGroupLow.Text, 16));
                ExtendProperty.VRedRegValueConfigSpecial = ExtendProperty.RedRegValueConfigSpecial;
            }
            catch (Exception ex)
            {
                // When parsing fails, the error is logged and false is returned. Properties
                // assigned before the failing box keep their new values.
                Log.SystemLogCtrl.Error("获取寄存器的时候出错" + ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 从界面上获取Gain
        /// </summary>
        private void GatGainFormUI()
        {
            // GetScanBordData runs first so that the clone below and _sendGainInfo reflect the
            // current form. The clone's ChipPropey must be a Chip2163ExtendPropety, because the
            // as-cast result is used directly.
            GetScanBordData();
            ScanBoardProperty scanBoardProp = (ScanBoardProperty)_scanBdProp.Clone();
            (scanBoardProp.ChipPropey as Chip2163ExtendPropety).IsAdvancedMode = false;
            // The config is created before the gains are copied, so the gains are also set on the
            // config directly. Only its second-register bytes are then merged into the boxes.
            ChipRegistorConfigBase chipConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(scanBoardProp);
            scanBoardProp.RedGain = _sendGainInfo.RedGain;
            scanBoardProp.GreenGain = _sendGainInfo.GreenGain;
            scanBoardProp.BlueGain = _sendGainInfo.BlueGain;
            scanBoardProp.VRedGain = _sendGainInfo.VRedGain;
            chipConfig.RedGain = _sendGainInfo.RedGain;
            chipConfig.GreenGain = _sendGainInfo.GreenGain;
            chipConfig.BlueGain = _sendGainInfo.BlueGain;
            chipConfig.VRedGain = _sendGainInfo.VRedGain;
            byte[] secondRegData = null;
            secondRegData = chipConfig.ToBytesSecondReg();
            GetSecondRegConfigData(secondRegData);
        }

        /// <summary>
        /// 获取配置寄存器的数据
        /// </summary>
        private void GetSecondRegConfigData(byte[] secondRegData)
        {
            // When any of the six second-group boxes is empty, the method returns and nothing is
            // merged.
            if (string.IsNullOrEmpty(textBox_redLowRegs.Text)
                 || string.IsNullOrEmpty(textBox_greenLowRegs.Text)
                 || string.IsNullOrEmpty(textBox_blueLowRegs.Text)
                 || string.IsNullOrEmpty(textBox_redHighRegs.Text)
                 || string.IsNullOrEmpty(textBox_greenHighRegs.Text)
                 || string.IsNullOrEmpty(textBox_blueHighRegs.Text))
            {
                return;
            }

            byte mask;
            // Byte 1 of the array marks the low-byte bits that the gain owns, and byte 2 marks the
            // high-byte bits. Box bits outside the mask are kept, then the array's value is ORed
            // in. For example, with box "ff", mask byte 0x3F and value 0x05: 0xFF & 0xC0 = 0xC0,
            // and 0xC0 | 0x05 = 0xC5, which is shown as "c5".
            mask = (byte)~secondRegData[1];
            textBox_redLowRegs.Text = ((Convert.ToByte(textBox_redLowRegs.Text, 16) & mask) | secondRegData[3]).ToString("x2");
            textBox_greenLowRegs.Text = ((Convert.ToByte(textBox_greenLowRegs.Text, 16) & mask) | secondRegData[5]).ToString("x2");
            textBox_blueLowRegs.Text = ((Convert.ToByte(textBox_blueLowRegs.Text, 16) & mask) | secondRegData[7]).ToString("x2");

            mask = (byte)~secondRegData[2];
            textBox_redHighRegs.Text = ((Convert.ToByte(textBox_redHighRegs.Text, 16) & mask) | secondRegData[4]).ToString("x2");
            textBox_greenHighRegs.Text = ((Convert.ToByte(textBox_greenHighRegs.Text, 16) & mask) | secondRegData[6]).ToString("x2");
            textBox_blueHighRegs.Text = ((Convert.ToByte(textBox_blueHighRegs.Text, 16) & mask) | secondRegData[8]).ToString("x2");
        }
        /// <summary>
        /// 获取Gain
        /// </summary>
        /// <param name="firstRegData"></param>
        private void GetGainFormByte(byte[] firstRegData)
        {
            // The array is decoded as a second-group register set, and only the red, green and
            // blue gains are passed on. VRed is not used here.
            ChipRegistorConfigBase chipConfig = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)_scanBdProp.Clone());
            chipConfig.FromBytesSecondReg(firstRegData);
            UpdateGain(chipConfig.RedGain, chipConfig.GreenGain, chipConfig.BlueGain);
        }

        /// <summary>
        /// 更新Gain
        /// </summary>
        /// <param name="redGain"></param>
        /// <param name="greenGain"></param>
        /// <param name="blueGain"></param>
        private void UpdateGain(int redGain, int greenGain, int blueGain)
        {
            int step = 0;
            float value = 0.0f;
            // GetStepCurrentGain turns a register gain into a scroll-bar step, and the step must
            // lie within the bar's Minimum..Maximum or setting Value throws.
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(redGain, out step, out value);
            hScrollBar_RGain.Value = step;
            // Setting Value in code does not raise Scroll, so the handler is called directly with
            // null arguments to update the linked display.
            hScrollBar_RGain_Scroll(null, null);

            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(greenGain, out step, out value);
            hScrollBar_GGain.Value = step;
            hScrollBar_GGain_Scroll(null, null);

            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(blueGain, out step, out value);
            hScrollBar_BGain.Value = step;
            hScrollBar_BGain_Scroll(null, null);
        }
        /// <summary>
        ///     默认设置
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Only _extendProperty is written here. No control on the form is refreshed by this
            // handler.
            _extendProperty.RVanishingStrength = 31; // R消影强度 
            _extendProperty.GVanishingStrength = 28; // G消影强度 
            _extendProperty.BVanishingStrength = 23; // B消影强度
            _extendProperty.RLowAshPitsImprove = 0; // R低灰优化
            _extendProperty.GLowAshPitsImprove = 0; // G低灰优化
            _extendProperty.BLowAshPitsImprove = 0; // B低灰优化
            _extendProperty.RColorAdjust = 1; // R是否还原开启 
            _extendProperty.GColorAdjust = 1; // G是否还原开启 
            _extendProperty.BColorAdjust = 1; // B是否还原开启 
            _extendProperty.RColorAdjustEn = false;
            _extendProperty.GColorAdjustEn = false;
            _extendProperty.BColorAdjustEn = false;
            _extendProperty.FailureLEDElimination = true; // 坏点消除
            _extendProperty.RFirstLineSlantsDarkOptimization = 1; // R首行斜暗优化 
            _extendProperty.GFirstLineSlantsDarkOptimization = 1; // G首行斜暗优化 
            _extendProperty.BFirstLineSlantsDarkOptimization = 1; // B首行斜暗优化 
            //至五级负反馈寄存器
            _extendProperty.RedDN = true;
            _extendProperty.GreenDN = true;
            _extendProperty.BlueDN = true;
        }

        /// <summary>
        ///   专家或者普通模式切换
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // _isClick is set before the toggle so that, when the new mode is ordinary,
            // EnabledControl writes the boxes back through GetFormToBytes.
            _isClick = true;
            // 状态切换
            ExtendProperty.IsAdvancedMode = !ExtendProperty.IsAdvancedMode;

            EnabledControl(ExtendProperty.IsAdvancedMode, false);
        }

        /// <summary>
        /// 首组pwm 高八位
        /// </summary>
        private void textBox_FirstGroupHigh_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Text longer than two characters is reset to "00" and the event is cancelled, which
            // keeps focus in the box. Text that fails hex parsing also cancels the event, but the
            // text is left unchanged.
            if (sender is TextBox)
            {
                TextBox tb = (TextBox)sender;
                string infoString = string.Empty;
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out infoString))
                {
                    infoString = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }

                if (tb.Text.Length > 2)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infoString, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    tb.Text = 0.ToString("x2");
                    e.Cancel = true;
                    return;
                }

                try
                {
                    Convert.ToByte(tb.Text, 16);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infoString, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 灰度级数如果为15则将此reg赋值1
        /// Reg4[0]：Pwmbits，0：使用16Bit PWM；1：使用15Bit PWM
        /// </summary>
        /// <returns></returns>
        private bool isOK()
        {
            // Only a grey depth of 15 counts as not OK. Every other depth passes.
            if (_scanBdProp.GrayDepth == 15)
            {
                // textBox_FourLow_Validating reads false as the signal to force bit 0 of its box
                // to 1.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 首组pwm 低八位
        /// </summary>
        private void textBox_FourLow_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox tb = (TextBox)sender;
                string infoString = string.Empty;
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out infoString))
                {
                    infoString = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }

                if (tb.Text.Length > 2)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infoString, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    tb.Text = 0.ToString("x2");
                    e.Cancel = true;
                    return;
                }

                try
                {
                    // At grey depth 15 the message is shown on every validation, bit 0 is set and
                    // the method returns without cancelling. Input "a4" becomes "a5". Because the
                    // length is already at most 2, the result stays two digits. Non-hex text
                    // throws inside ToInt32 and is cancelled in the catch block.
                    if (!isOK())
                    {
                        string infoString2 = "灰度级数为15，则需要将Reg4[0]置1";
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infoString2, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        tb.Text = ((Convert.ToInt32(tb.Text, 16) | 0x1)).ToString("x2");
                        return;
                    }
                    Convert.ToByte(tb.Text, 16);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infoString, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// R重影类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_redLGC1_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = checkBox_redLGC1.Checked;
            _extendProperty.RdeGhost = isChecked; // R重影类型选择
        }

        /// <summary>
        /// 色差优化开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_RAberrationOptimize_CheckedChanged(object sender, EventArgs e)
        {
            // The red checkbox alone drives the aberration flag for all three channels.
            _extendProperty.RAberrationOptimize = checkBox_RAberrationOptimize.Checked;
            _extendProperty.GAberrationOptimize = checkBox_RAberrationOptimize.Checked;
            _extendProperty.BAberrationOptimize = checkBox_RAberrationOptimize.Checked;
        }

        /// <summary>
        /// GammaTable最大亮度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_GammaTableMax_ValueChanged(object sender, EventArgs e)
        {
            // The percentage is scaled onto the full 16-bit range. For example, 80 gives 65535 *
            // 80 / 100 = 52428. Max2053Gamma keeps the raw percentage, and MaxGammaValue is
            // computed from the refresh and gray-clock counts using the same value as a fraction.
            GammaTableMax2163 = (int)(UInt16.MaxValue * ((float)numericUpDown_GammaTableMax.Value) / 100f);
            _scanBdProp.Max2053Gamma = (float)numericUpDown_GammaTableMax.Value;
            _scanBdProp.MaxGammaValue = SyveTra.GigabitSystem.Common.CommonCaculator.GetMaxGammaValue(_scanBdProp.RefNumPerVs, _scanBdProp.GclkNumPerScan, ((float)numericUpDown_GammaTableMax.Value) / 100.0f);
        }

        /// <summary>
        /// R低灰处理开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_RLowAshPitsImprove_ValueChanged(object sender, EventArgs e)
        {
            // Besides setting the G and B properties, this also sets the green spinner's Value.
            // That raises the green handler, which writes GLowAshPitsImprove again. The value must
            // fit the green spinner's range, or setting it throws.
            byte value = (byte)numericUpDown_RLowAshPitsImprove.Value;
            _extendProperty.GLowAshPitsImprove = value;
            _extendProperty.BLowAshPitsImprove = value;
            numericUpDown_gLowAshPitsImprove.Value = value;
        }

        /// <summary>
        /// G低灰处理开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_gLowAshPitsImprove_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.GLowAshPitsImprove = (byte)numericUpDown_gLowAshPitsImprove.Value;
        }

        /// <summary>
        /// B低灰处理开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_BLowAshPitsImprove_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.BLowAshPitsImprove = (byte)numericUpDown_BLowAshPitsImprove.Value;
        }

        /// <summary>
        /// G重影类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_greenLGC1_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = checkBox_greenLGC1.Checked;
            _extendProperty.GdeGhost = isChecked; // G重影类型选择
        }
        /// <summary>
        /// B重影类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_blueLGC1_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = checkBox_blueLGC1.Checked;
            _extendProperty.BdeGhost = isChecked; // B重影类型选择
        }

        /// <summary>
        /// R消影强化开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_rShadowEliminationEnhanced_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = checkBox_rShadowEliminationEnhanced.Checked;
            _extendProperty.RBlackingEnhance = isChecked;
        }

        /// <summary>
        /// G消影强化开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_gShadowEliminationEnhanced_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = checkBox_gShadowEliminationEnhanced.Checked;
            _extendProperty.GBlackingEnhance = isChecked;
        }

        /// <summary>
        /// B消影强化开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_bShadowEliminationEnhanced_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = checkBox_bShadowEliminationEnhanced.Checked;
            _extendProperty.BBlackingEnhance = isChecked;
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value changes, and the handlers then
        /// write the same value back into _extendProperty.
        /// </summary>
        private void InitShadowEliminationEnhanced()
        {
            checkBox_rShadowEliminationEnhanced.Checked = _extendProperty.RBlackingEnhance;
            checkBox_gShadowEliminationEnhanced.Checked = _extendProperty.GBlackingEnhance;
            checkBox_bShadowEliminationEnhanced.Checked = _extendProperty.BBlackingEnhance;
        }

        #region  修改对应的亮度系数
        private void textBox_redHighRegs_Validated(object sender, EventArgs e)
        {
            // isSetReg is set before the gain box handler runs and is left true here. The
            // second-group red pair is packed into a word, turned into a step register and looked
            // up as a gain. A gain of 0.85 is written as "85.00", and the Enter handler is then
            // called directly with null arguments.
            isSetReg = true;
            ushort registData = (ushort)((Convert.ToByte(textBox_redHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_redLowRegs.Text, 16));
            float currentGainValue = 0.0f;
            ushort registerValue = GetGainFromRegister(registData);
            GetCurrentGain(registerValue, out currentGainValue);
            floatNumberTextbox_RedGain.Text = (currentGainValue * 100).ToString("f2");
            floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
        }

        private void textBox_greenHighRegs_Validated(object sender, EventArgs e)
        {
            // Same flow as the red handler, applied to the green register pair and the green gain
            // box.
            isSetReg = true;
            ushort registData = (ushort)((Convert.ToByte(textBox_greenHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_greenLowRegs.Text, 16));
            float currentGainValue = 0.0f;
            ushort registerValue = GetGainFromRegister(registData);
            GetCurrentGain(registerValue, out currentGainValue);
            floatNumberTextbox_GreenGain.Text = (currentGainValue * 100).ToString("f2");
            floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
        }

        private void textBox_blueHighRegs_Validated(object sender, EventArgs e)
        {
            // Same flow as the red handler, applied to the blue register pair and the blue gain
            // box.
            isSetReg = true;
            ushort registData = (ushort)((Convert.ToByte(textBox_blueHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_blueLowRegs.Text, 16));
            float currentGainValue = 0.0f;
            ushort registerValue = GetGainFromRegister(registData);
            GetCurrentGain(registerValue, out currentGainValue);
            floatNumberTextbox_BlueGain.Text = (currentGainValue * 100).ToString("f2");
            floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
        }
        /// <summary>
        /// 获取亮度系数V4.2写寄存器
        /// </summary>
        /// <param name="registerData"></param>
        /// <returns></returns>
        private ushort GetGainFromRegister(ushort registerData)
        {
            int registeValue = 0;
            // Bits 0 to 8 are kept, and bit 0 is then dropped by the shift. Bit 9 adds 192. For
            // example, 0x190 gives 400 >> 1 = 200, and 200 − 64 = 136. 0x390 gives 136 + 192 =
            // 328. 0x050 gives 40 − 64, which is clamped to 0. The largest possible result is 191
            // + 192 = 383.
            ushort rightVal = (ushort)(registerData & 0x1FF);
            if ((registerData & 0x200) != 0x200)
            {
                registeValue = (rightVal >> 1) - 64;
            }
            else
            {
                registeValue = (rightVal >> 1) - 64 + 192;
            }
            if (registeValue < 0)
            {
                registeValue = 0;
            }

            return (ushort)registeValue;
        }

        /// <summary>
        /// 通过寄存器值获取当前的亮度系数
        /// </summary>
        private void GetCurrentGain(UInt16 registerValue, out float curretnGain)
        {
            // The gain-step mapping is scanned in order and the first entry whose RegistorValue
            // matches wins. When nothing matches, the gain stays 0, and the caller then shows
            // "0.00".
            curretnGain = 0f;
            var gainMapTable = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;

            for (int i = 0; i < _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping.Count; i++)
            {
                if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[i].RegistorValue == registerValue)
                {
                    curretnGain = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[i].CurrentGain;
                    break;
                }
            }
        }
        #endregion  修改对应的亮度系数

        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // While the panel is visible, a label that contains the advanced-mode text is replaced
            // with the ordinary-mode text, so a visible panel keeps the ordinary label. The
            // initial value of strinfo is replaced by the lookup's out value.
            string strinfo = crystalButton_expert.Text;
            if (panel_expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out strinfo))
                {
                    strinfo = "高级模式";
                }
                if (crystalButton_expert.Text.Contains(strinfo))
                {
                    if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out strinfo))
                    {
                        strinfo = "普通模式";
                    }
                    crystalButton_expert.Text = strinfo;
                }
            }


        }
    }
}
