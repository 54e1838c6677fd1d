/*
 * Moves LED driver-chip register values between the hex text boxes of this control and the
 * extended chip property. When the expert panel is shown, EnabledControl calls GetConfigData. That
 * method builds register bytes from a clone of the scan board property, merges the current gains
 * into the first register and hands the arrays to Initialize, which fills the boxes. When the
 * panel is hidden after a click, GetFormToBytes parses the boxes back into register arrays and
 * copies the chip's extend data into ExtendProperty. GetDataFromUI writes the boxes straight into
 * the 16-bit register fields of ExtendProperty. Translate and GetLangControlText load localized
 * messages from the shared language table kept in _hsTable.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections;
using System.Windows.Forms;
namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_MBI5253BExtend : UserControl
    {
        /// <summary>
        /// Fills the register boxes: with isInital true they are read from the stored 16-bit values
        /// in ExtendProperty; otherwise they come from the mask bytes of a freshly built chip
        /// register config with the current gains merged into the first register.
        /// </summary>
        private void GetConfigData(bool isInital)
        {
            // The register config works on a clone, so setting gains and building masks never
            // touches ScanBdProp itself.
            SyveTra.GigabitSystem.Common.ScanBoardProperty scanBdProp = (SyveTra.GigabitSystem.Common.ScanBoardProperty)this.ScanBdProp.Clone();
            if (!isInital)
            {
                this.ExtendProperty.IsAdvancedMode = false;
            }
            // The clone's chip property receives the current extend settings before the factory
            // picks and builds the register config from that clone.
            this.ExtendProperty.CopyTo(scanBdProp.ChipPropey as SyveTra.GigabitSystem.Common.Chip5253BRGBExtendPropety);
            // The config object chosen here supplies every mask array read below, from the first
            // register through the special one.
            SyveTra.GigabitSystem.Common.ChipRegistorConfigBase chipRegistorConfig = SyveTra.GigabitSystem.Common.ChipRegistorConfigFactory.GetChipRegistorConfig(scanBdProp);
            // The four gains come from _sendGainInfo, the same source that GatGainFormUI uses.
            chipRegistorConfig.RedGain = this._sendGainInfo.RedGain;
            chipRegistorConfig.GreenGain = this._sendGainInfo.GreenGain;
            chipRegistorConfig.BlueGain = this._sendGainInfo.BlueGain;
            chipRegistorConfig.VRedGain = this._sendGainInfo.VRedGain;
            chipRegistorConfig.ToBytes();
            byte[] firstRegData;
            // In firstRegData, bytes 3 and 4 hold the red low and high bytes, 5 and 6 green, and 7
            // and 8 blue; Initialize reads the same indices.
            chipRegistorConfig.GetMask(out firstRegData);
            // Turns each gain into a register field by subtracting 2 and dividing by 4; for
            // example, a gain of 130 gives (130 - 2) / 4 = 32.
            byte redGainField = (byte)((this._sendGainInfo.RedGain - 2) / 4);
            byte greenGainField = (byte)((this._sendGainInfo.GreenGain - 2) / 4);
            byte blueGainField = (byte)((this._sendGainInfo.BlueGain - 2) / 4);
            // A gain of exactly 255 takes this branch and gives (255 - 1 - 2) / 4 = 63, the
            // largest value the 6-bit field below can hold.
            if (this._sendGainInfo.RedGain == 255)
            {
                redGainField = (byte)((this._sendGainInfo.RedGain - 1 - 2) / 4);
            }
            if (this._sendGainInfo.GreenGain == 255)
            {
                greenGainField = (byte)((this._sendGainInfo.GreenGain - 1 - 2) / 4);
            }
            if (this._sendGainInfo.BlueGain == 255)
            {
                blueGainField = (byte)((this._sendGainInfo.BlueGain - 1 - 2) / 4);
            }
            // Only the low 6 bits (mask 63) of byte 3 take the red gain field. The top two bits
            // (mask 192) keep whatever the register mask already had. For example, mask byte 0xC5
            // with redGainField = 32 becomes 0xE0.
            firstRegData[3] = (byte)(redGainField & 63 | (firstRegData[3] & 192));
            // Green and blue follow the red rule: the field fills bits 0 to 5 of the low byte, and
            // bits 6 and 7 keep the mask's value.
            firstRegData[5] = (byte)(greenGainField & 63 | (firstRegData[5] & 192));
            firstRegData[7] = (byte)(blueGainField & 63 | (firstRegData[7] & 192));
            byte[] secondRegData;
            // Unlike the first register, registers two to six and the special register are passed
            // on exactly as the config produced them, with no gain merged in.
            chipRegistorConfig.GetMaskSecondReg(out secondRegData);
            byte[] thirdRegData;
            chipRegistorConfig.GetMaskThirdReg(out thirdRegData);
            byte[] fourRegData;
            chipRegistorConfig.GetMaskFourReg(out fourRegData);
            byte[] fiveRegData;
            chipRegistorConfig.GetMaskFiveReg(out fiveRegData);
            byte[] sixRegData;
            chipRegistorConfig.GetMaskSixReg(out sixRegData);
            byte[] specialRegData;
            chipRegistorConfig.GetMaskSpecialReg(out specialRegData);
            // Passes the same isInital flag on, so on the initial path Initialize ignores these
            // arrays and shows the stored values in ExtendProperty instead.
            this.Initialize(isInital, firstRegData, secondRegData, thirdRegData, fourRegData, fiveRegData, sixRegData, specialRegData);
            if (!isInital)
            {
                this.ExtendProperty.IsAdvancedMode = true;
            }
        }

        /// <summary>
        /// Writes six boxes per register, the low and high byte for red, green and blue, for six
        /// registers; the special register array is accepted but no box is filled from it.
        /// </summary>
        private void Initialize(bool isInital, byte[] firstRegData, byte[] secondRegData, byte[] thirdRegData, byte[] fourRegData, byte[] fiveRegData, byte[] sixRegData, byte[] specialRegData)
        {
            // The non-initial branch copies bytes 3 to 8 of each mask array; every array must
            // therefore hold at least nine bytes.
            if (!isInital)
            {
                // Mask bytes are shown as lowercase two-digit hex, for example 10 as "0a"; the
                // stored-value branch below uses uppercase.
                this.textBox_redHighReg.Text = firstRegData[4].ToString("x2");
                this.textBox_redLowReg.Text = firstRegData[3].ToString("x2");
                this.textBox_greenHighReg.Text = firstRegData[6].ToString("x2");
                this.textBox_greenLowReg.Text = firstRegData[5].ToString("x2");
                this.textBox_blueHighReg.Text = firstRegData[8].ToString("x2");
                this.textBox_blueLowReg.Text = firstRegData[7].ToString("x2");
                this.textBox_redHighRegs.Text = secondRegData[4].ToString("x2");
                this.textBox_redLowRegs.Text = secondRegData[3].ToString("x2");
                this.textBox_greenHighRegs.Text = secondRegData[6].ToString("x2");
                this.textBox_greenLowRegs.Text = secondRegData[5].ToString("x2");
                this.textBox_blueHighRegs.Text = secondRegData[8].ToString("x2");
                this.textBox_blueLowRegs.Text = secondRegData[7].ToString("x2");
                this.textBox_RthirdhightByte.Text = thirdRegData[4].ToString("x2");
                this.textBox_RthirdlowByte.Text = thirdRegData[3].ToString("x2");
                this.textBox_GthirdhightByte.Text = thirdRegData[6].ToString("x2");
                this.textBox_GthirdLowByte.Text = thirdRegData[5].ToString("x2");
                this.textBox_BthirdhightByte.Text = thirdRegData[8].ToString("x2");
                this.textBox_BthirdLowByte.Text = thirdRegData[7].ToString("x2");
                this.textBox_FirstGroupHigh.Text = fourRegData[4].ToString("x2");
                this.textBox_FirstGroupLow.Text = fourRegData[3].ToString("x2");
                this.textBox_SecondGroupHigh.Text = fourRegData[6].ToString("x2");
                this.textBox_SecondGroupLow.Text = fourRegData[5].ToString("x2");
                this.textBox_ThirdGroupHigh.Text = fourRegData[8].ToString("x2");
                this.textBox_ThirdGroupLow.Text = fourRegData[7].ToString("x2");
                this.textBox_RfivehightByte.Text = fiveRegData[4].ToString("x2");
                this.textBox_RfivelowByte.Text = fiveRegData[3].ToString("x2");
                this.textBox_GfivehightByte.Text = fiveRegData[6].ToString("x2");
                this.textBox_GfivelowByte.Text = fiveRegData[5].ToString("x2");
                this.textBox_BfivehightByte.Text = fiveRegData[8].ToString("x2");
                this.textBox_BfivelowByte.Text = fiveRegData[7].ToString("x2");
                this.textBox_RsixhightByte.Text = sixRegData[4].ToString("x2");
                this.textBox_RsixlowByte.Text = sixRegData[3].ToString("x2");
                this.textBox_GsixhightByte.Text = sixRegData[6].ToString("x2");
                this.textBox_GsixlowByte.Text = sixRegData[5].ToString("x2");
                this.textBox_BsixhightByte.Text = sixRegData[8].ToString("x2");
                this.textBox_BsixlowByte.Text = sixRegData[7].ToString("x2");
                // Returning here keeps the stored values below from overwriting the mask bytes
                // just shown.
                return;
            }
            // Each 16-bit stored value is split into a high byte (shifted right by 8) and a low
            // byte (the cast keeps the bottom 8 bits); for example, 0x1A2B shows "1A" in the high
            // box and "2B" in the low box.
            this.textBox_redHighReg.Text = ((byte)(this.ExtendProperty.RedRegValueConfigFirst >> 8)).ToString("X2");
            this.textBox_redLowReg.Text = ((byte)this.ExtendProperty.RedRegValueConfigFirst).ToString("X2");
            this.textBox_greenHighReg.Text = ((byte)(this.ExtendProperty.GreenRegValueConfigFirst >> 8)).ToString("X2");
            this.textBox_greenLowReg.Text = ((byte)this.ExtendProperty.GreenRegValueConfigFirst).ToString("X2");
            this.textBox_blueHighReg.Text = ((byte)(this.ExtendProperty.BlueRegValueConfigFirst >> 8)).ToString("X2");
            this.textBox_blueLowReg.Text = ((byte)this.ExtendProperty.BlueRegValueConfigFirst).ToString("X2");
            this.textBox_redHighRegs.Text = ((byte)(this.ExtendProperty.RedRegValueConfigSecond >> 8)).ToString("X2");
            this.textBox_redLowRegs.Text = ((byte)this.ExtendProperty.RedRegValueConfigSecond).ToString("X2");
            this.textBox_greenHighRegs.Text = ((byte)(this.ExtendProperty.GreenRegValueConfigSecond >> 8)).ToString("X2");
            this.textBox_greenLowRegs.Text = ((byte)this.ExtendProperty.GreenRegValueConfigSecond).ToString("X2");
            this.textBox_blueHighRegs.Text = ((byte)(this.ExtendProperty.BlueRegValueConfigSecond >> 8)).ToString("X2");
            this.textBox_blueLowRegs.Text = ((byte)this.ExtendProperty.BlueRegValueConfigSecond).ToString("X2");
            this.textBox_RthirdhightByte.Text = ((byte)(this.ExtendProperty.RedRegValueConfigThird >> 8)).ToString("X2");
            this.textBox_RthirdlowByte.Text = ((byte)this.ExtendProperty.RedRegValueConfigThird).ToString("X2");
            this.textBox_GthirdhightByte.Text = ((byte)(this.ExtendProperty.GreenRegValueConfigThird >> 8)).ToString("X2");
            this.textBox_GthirdLowByte.Text = ((byte)this.ExtendProperty.GreenRegValueConfigThird).ToString("X2");
            this.textBox_BthirdhightByte.Text = ((byte)(this.ExtendProperty.BlueRegValueConfigThird >> 8)).ToString("X2");
            this.textBox_BthirdLowByte.Text = ((byte)this.ExtendProperty.BlueRegValueConfigThird).ToString("X2");
            // The First, Second and Third group boxes hold the red, green and blue values of the
            // fourth register.
            this.textBox_FirstGroupHigh.Text = ((byte)(this.ExtendProperty.RedRegValueConfigFour >> 8)).ToString("X2");
            this.textBox_FirstGroupLow.Text = ((byte)this.ExtendProperty.RedRegValueConfigFour).ToString("X2");
            this.textBox_SecondGroupHigh.Text = ((byte)(this.ExtendProperty.GreenRegValueConfigFour >> 8)).ToString("X2");
            this.textBox_SecondGroupLow.Text = ((byte)this.ExtendProperty.GreenRegValueConfigFour).ToString("X2");
            this.textBox_ThirdGroupHigh.Text = ((byte)(this.ExtendProperty.BlueRegValueConfigFour >> 8)).ToString("X2");
            this.textBox_ThirdGroupLow.Text = ((byte)this.ExtendProperty.BlueRegValueConfigFour).ToString("X2");
            this.textBox_RfivehightByte.Text = ((byte)(this.ExtendProperty.RedRegValueConfigFive >> 8)).ToString("X2");
            this.textBox_RfivelowByte.Text = ((byte)this.ExtendProperty.RedRegValueConfigFive).ToString("X2");
            this.textBox_GfivehightByte.Text = ((byte)(this.ExtendProperty.GreenRegValueConfigFive >> 8)).ToString("X2");
            this.textBox_GfivelowByte.Text = ((byte)this.ExtendProperty.GreenRegValueConfigFive).ToString("X2");
            this.textBox_BfivehightByte.Text = ((byte)(this.ExtendProperty.BlueRegValueConfigFive >> 8)).ToString("X2");
            this.textBox_BfivelowByte.Text = ((byte)this.ExtendProperty.BlueRegValueConfigFive).ToString("X2");
            this.textBox_RsixhightByte.Text = ((byte)(this.ExtendProperty.RedRegValueConfigSix >> 8)).ToString("X2");
            this.textBox_RsixlowByte.Text = ((byte)this.ExtendProperty.RedRegValueConfigSix).ToString("X2");
            this.textBox_GsixhightByte.Text = ((byte)(this.ExtendProperty.GreenRegValueConfigSix >> 8)).ToString("X2");
            this.textBox_GsixlowByte.Text = ((byte)this.ExtendProperty.GreenRegValueConfigSix).ToString("X2");
            this.textBox_BsixhightByte.Text = ((byte)(this.ExtendProperty.BlueRegValueConfigSix >> 8)).ToString("X2");
            this.textBox_BsixlowByte.Text = ((byte)this.ExtendProperty.BlueRegValueConfigSix).ToString("X2");
        }

        /// <summary>
        /// Replaces the six Restoration messages with localized text and keeps each current text
        /// when the table has no entry for its key.
        /// </summary>
        private void Translate()
        {
            // _hsTable is also the table that EnabledControl passes to GetLanguageString for the
            // mode button labels.
            this._hsTable = SyveTra.GigabitSystem.UI.Form_LEDScreenConfig.HsLangTable;
            // Restoration must already hold at least six entries, because each slot's current text
            // is the fallback for its own lookup.
            this.Restoration[0] = this.GetLangControlText(this._hsTable, "ResetSuccessfully", this.Restoration[0]);
            this.Restoration[1] = this.GetLangControlText(this._hsTable, "AutomaticResetSuccessfully", this.Restoration[1]);
            this.Restoration[2] = this.GetLangControlText(this._hsTable, "AutomaticResetTimeSetSuccessfully", this.Restoration[2]);
            this.Restoration[3] = this.GetLangControlText(this._hsTable, "ResetFailed", this.Restoration[3]);
            this.Restoration[4] = this.GetLangControlText(this._hsTable, "SettingTheAutomaticResetFailed", this.Restoration[4]);
            this.Restoration[5] = this.GetLangControlText(this._hsTable, "SettingTheAutomaticResetTimeFailed", this.Restoration[5]);
        }

        /// <summary>
        /// Looks the key up in lower case, so table keys must be stored in lower case; a null table
        /// or a missing key returns defaultText.
        /// </summary>
        private string GetLangControlText(Hashtable hasTable, string controlName, string defaultText)
        {
            if (hasTable != null && hasTable.Contains(controlName.ToLower()))
            {
                return (string)hasTable[controlName.ToLower()];
            }
            return defaultText;
        }

        /// <summary>
        /// Switches the expert panel on or off. The button is given the label of the other mode,
        /// the one a further click would switch to.
        /// </summary>
        private void EnabledControl(bool enable, bool isInital)
        {
            string text = string.Empty;
            // Showing the panel reloads the boxes through GetConfigData every time, so any edits
            // not yet applied are replaced.
            if (enable)
            {
                // The literal below is the fallback label used when the language table has no
                // OrdinaryMode entry.
                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("OrdinaryMode", this._hsTable, out text))
                {
                    text = "普通模式";
                }
                this.crystalButton_expert.Text = text;
                this.panel_expert.Visible = true;
                // checkBox_MutiRate is hidden in both branches.
                this.checkBox_MutiRate.Visible = false;
                this.GetConfigData(isInital);
                return;
            }
            // The literal below is the fallback label used when the language table has no
            // AdvancedMode entry.
            if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("AdvancedMode", this._hsTable, out text))
            {
                text = "高级模式";
            }
            this.panel_expert.Visible = false;
            this.checkBox_MutiRate.Visible = false;
            this.crystalButton_expert.Text = text;
            // Box values are parsed back only when _isClick is set; clearing it afterwards means a
            // later hide without a new click does not parse the boxes again.
            if (this._isClick)
            {
                this.GetFormToBytes();
                this._isClick = false;
            }
        }


        /// <summary>
        /// Parses the hex boxes into register byte arrays, loads them into a new chip register
        /// config and, for the MBI5253B config, copies its extend data into ExtendProperty. Every
        /// box read here must hold a hex byte, because Convert.ToByte with base 16 throws on
        /// anything else and nothing here catches it.
        /// </summary>
        private void GetFormToBytes()
        {
            // Register arrays are 11 bytes and the special one 9; only index 0 and indices 3 to 8
            // are set, and the other bytes stay zero.
            byte[] firstRegData = new byte[11];
            byte[] secondRegData = new byte[11];
            byte[] thirdRegData = new byte[11];
            byte[] fourRegData = new byte[11];
            byte[] fiveRegData = new byte[11];
            byte[] sixRegData = new byte[11];
            byte[] specialRegData = new byte[9];
            // Byte 0 of every array carries the driver chip type taken from ScanBdProp.
            firstRegData[0] = (byte)this.ScanBdProp.StandardLedModuleProp.DriverChipType;
            // Low bytes go to the odd indices 3, 5 and 7 and high bytes to 4, 6 and 8, matching
            // the layout that Initialize reads.
            firstRegData[3] = Convert.ToByte(this.textBox_redLowReg.Text, 16);
            firstRegData[4] = Convert.ToByte(this.textBox_redHighReg.Text, 16);
            firstRegData[5] = Convert.ToByte(this.textBox_greenLowReg.Text, 16);
            firstRegData[6] = Convert.ToByte(this.textBox_greenHighReg.Text, 16);
            firstRegData[7] = Convert.ToByte(this.textBox_blueLowReg.Text, 16);
            firstRegData[8] = Convert.ToByte(this.textBox_blueHighReg.Text, 16);
            secondRegData[0] = (byte)this.ScanBdProp.StandardLedModuleProp.DriverChipType;
            secondRegData[3] = Convert.ToByte(this.textBox_redLowRegs.Text, 16);
            secondRegData[4] = Convert.ToByte(this.textBox_redHighRegs.Text, 16);
            secondRegData[5] = Convert.ToByte(this.textBox_greenLowRegs.Text, 16);
            secondRegData[6] = Convert.ToByte(this.textBox_greenHighRegs.Text, 16);
            secondRegData[7] = Convert.ToByte(this.textBox_blueLowRegs.Text, 16);
            secondRegData[8] = Convert.ToByte(this.textBox_blueHighRegs.Text, 16);
            thirdRegData[0] = (byte)this.ScanBdProp.StandardLedModuleProp.DriverChipType;
            thirdRegData[3] = Convert.ToByte(this.textBox_RthirdlowByte.Text, 16);
            thirdRegData[4] = Convert.ToByte(this.textBox_RthirdhightByte.Text, 16);
            thirdRegData[5] = Convert.ToByte(this.textBox_GthirdLowByte.Text, 16);
            thirdRegData[6] = Convert.ToByte(this.textBox_GthirdhightByte.Text, 16);
            thirdRegData[7] = Convert.ToByte(this.textBox_BthirdLowByte.Text, 16);
            thirdRegData[8] = Convert.ToByte(this.textBox_BthirdhightByte.Text, 16);
            fourRegData[0] = (byte)this.ScanBdProp.StandardLedModuleProp.DriverChipType;
            fourRegData[3] = Convert.ToByte(this.textBox_FirstGroupLow.Text, 16);
            fourRegData[4] = Convert.ToByte(this.textBox_FirstGroupHigh.Text, 16);
            fourRegData[5] = Convert.ToByte(this.textBox_SecondGroupLow.Text, 16);
            fourRegData[6] = Convert.ToByte(this.textBox_SecondGroupHigh.Text, 16);
            fourRegData[7] = Convert.ToByte(this.textBox_ThirdGroupLow.Text, 16);
            fourRegData[8] = Convert.ToByte(this.textBox_ThirdGroupHigh.Text, 16);
            fiveRegData[0] = (byte)this.ScanBdProp.StandardLedModuleProp.DriverChipType;
            fiveRegData[3] = Convert.ToByte(this.textBox_RfivelowByte.Text, 16);
            fiveRegData[4] = Convert.ToByte(this.textBox_RfivehightByte.Text, 16);
            fiveRegData[5] = Convert.ToByte(this.textBox_GfivelowByte.Text, 16);
            fiveRegData[6] = Convert.ToByte(this.textBox_GfivehightByte.Text, 16);
            fiveRegData[7] = Convert.ToByte(this.textBox_BfivelowByte.Text, 16);
            fiveRegData[8] = Convert.ToByte(this.textBox_BfivehightByte.Text, 16);
            sixRegData[0] = (byte)this.ScanBdProp.StandardLedModuleProp.DriverChipType;
            sixRegData[3] = Convert.ToByte(this.textBox_RsixlowByte.Text, 16);
            sixRegData[4] = Convert.ToByte(this.textBox_RsixhightByte.Text, 16);
            sixRegData[5] = Convert.ToByte(this.textBox_GsixlowByte.Text, 16);
            sixRegData[6] = Convert.ToByte(this.textBox_GsixhightByte.Text, 16);
            sixRegData[7] = Convert.ToByte(this.textBox_BsixlowByte.Text, 16);
            sixRegData[8] = Convert.ToByte(this.textBox_BsixhightByte.Text, 16);
            // The special array is filled from the same three group boxes as the fourth register,
            // so the two end with identical bytes 3 to 8.
            specialRegData[0] = (byte)this.ScanBdProp.StandardLedModuleProp.DriverChipType;
            specialRegData[3] = Convert.ToByte(this.textBox_FirstGroupLow.Text, 16);
            specialRegData[4] = Convert.ToByte(this.textBox_FirstGroupHigh.Text, 16);
            specialRegData[5] = Convert.ToByte(this.textBox_SecondGroupLow.Text, 16);
            specialRegData[6] = Convert.ToByte(this.textBox_SecondGroupHigh.Text, 16);
            specialRegData[7] = Convert.ToByte(this.textBox_ThirdGroupLow.Text, 16);
            specialRegData[8] = Convert.ToByte(this.textBox_ThirdGroupHigh.Text, 16);
            // Builds the config on a clone so that FromBytes cannot change ScanBdProp.
            SyveTra.GigabitSystem.Common.ChipRegistorConfigBase chipRegistorConfig = SyveTra.GigabitSystem.Common.ChipRegistorConfigFactory.GetChipRegistorConfig((SyveTra.GigabitSystem.Common.ScanBoardProperty)this.ScanBdProp.Clone());
            // The six registers are loaded one per call, from the first through the sixth; the
            // special array is not passed to the config.
            chipRegistorConfig.FromBytes(firstRegData);
            chipRegistorConfig.FromBytesSecondReg(secondRegData);
            chipRegistorConfig.FromBytesThirdReg(thirdRegData);
            chipRegistorConfig.FromBytesFourReg(fourRegData);
            chipRegistorConfig.FromBytesFiveReg(fiveRegData);
            chipRegistorConfig.FromBytesSixReg(sixRegData);
            // ExtendProperty changes only when the factory returned the MBI5253B config; for any
            // other config type the parsed bytes are not copied anywhere.
            if (chipRegistorConfig is SyveTra.GigabitSystem.Common.ChipMBI5253BRegistorConfig)
            {
                (chipRegistorConfig as SyveTra.GigabitSystem.Common.ChipMBI5253BRegistorConfig).ChipExtend.CopyTo(ExtendProperty);
            }
        }


        
        /// <summary>
        /// Copies the hex text boxes into ExtendProperty and returns true. It returns false before
        /// changing anything when any low or high byte box of the first register is blank or does
        /// not hold a hex byte.
        /// </summary>
        public bool GetDataFromUI()
        {
            // Only the six first-register boxes are validated. For later registers a pair is
            // skipped only when a box is empty, and non-empty text that is not hex still makes
            // Convert.ToByte throw.
            if (!IsHexByte(this.textBox_redLowReg.Text) || !IsHexByte(this.textBox_greenLowReg.Text) || !IsHexByte(this.textBox_blueLowReg.Text)
                || !IsHexByte(this.textBox_redHighReg.Text) || !IsHexByte(this.textBox_greenHighReg.Text) || !IsHexByte(this.textBox_blueHighReg.Text))
            {
                return false;
            }
            // Combines the high box shifted left by 8 with the low box; for example, high "12" and
            // low "34" give 0x1234, which is 4660.
            this.ExtendProperty.RedRegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_redHighReg.Text, 16) << 8) + Convert.ToByte(this.textBox_redLowReg.Text, 16));
            this.ExtendProperty.GreenRegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_greenHighReg.Text, 16) << 8) + Convert.ToByte(this.textBox_greenLowReg.Text, 16));
            this.ExtendProperty.BlueRegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_blueHighReg.Text, 16) << 8) + Convert.ToByte(this.textBox_blueLowReg.Text, 16));
            // The VRed value of each register is copied from its red value right after red is
            // updated.
            this.ExtendProperty.VRedRegValueConfigFirst = this.ExtendProperty.RedRegValueConfigFirst;
            // Bit 6 (value 64) of the first red value sets EnGCLKMutiRate on both the scan board's
            // chip property and _extendProperty; for example, low byte 0x45 has that bit set and
            // gives true.
            if ((this.ExtendProperty.RedRegValueConfigFirst & 64) == 64)
            {
                (this._scanBdProp.ChipPropey as SyveTra.GigabitSystem.Common.Chip5253BRGBExtendPropety).EnGCLKMutiRate = true;
                this._extendProperty.EnGCLKMutiRate = true;
            }
            else
            {
                (this._scanBdProp.ChipPropey as SyveTra.GigabitSystem.Common.Chip5253BRGBExtendPropety).EnGCLKMutiRate = false;
                this._extendProperty.EnGCLKMutiRate = false;
            }
            // If either box of a pair is empty, the stored value for that colour keeps what it
            // held before.
            if (this.textBox_redHighRegs.Text != "" && this.textBox_redLowRegs.Text != "")
            {
                this.ExtendProperty.RedRegValueConfigSecond = (ushort)((Convert.ToByte(this.textBox_redHighRegs.Text, 16) << 8) + Convert.ToByte(this.textBox_redLowRegs.Text, 16));
            }
            if (this.textBox_greenHighRegs.Text != "" && this.textBox_greenLowRegs.Text != "")
            {
                this.ExtendProperty.GreenRegValueConfigSecond = (ushort)((Convert.ToByte(this.textBox_greenHighRegs.Text, 16) << 8) + Convert.ToByte(this.textBox_greenLowRegs.Text, 16));
            }
            if (this.textBox_blueHighRegs.Text != "" && this.textBox_blueLowRegs.Text != "")
            {
                this.ExtendProperty.BlueRegValueConfigSecond = (ushort)((Convert.ToByte(this.textBox_blueHighRegs.Text, 16) << 8) + Convert.ToByte(this.textBox_blueLowRegs.Text, 16));
            }
            // Because VRed copies red after the optional update, blank red boxes leave VRed equal
            // to the previous red value.
            this.ExtendProperty.VRedRegValueConfigSecond = this.ExtendProperty.RedRegValueConfigSecond;
            // Bit 10 of the second red value is bit 2 of its high byte; for example, high byte
            // 0x04 gives 0x0400, so SubFields becomes 2, and when the bit is clear it becomes 1.
            if ((this.ExtendProperty.RedRegValueConfigSecond >> 10 & 1) == 1)
            {
                this._scanBdProp.SubFields = 2;
            }
            else
            {
                this._scanBdProp.SubFields = 1;
            }
            if (this.textBox_RthirdhightByte.Text != "" && this.textBox_RthirdlowByte.Text != "")
            {
                this.ExtendProperty.RedRegValueConfigThird = (ushort)((Convert.ToByte(this.textBox_RthirdhightByte.Text, 16) << 8) + Convert.ToByte(this.textBox_RthirdlowByte.Text, 16));
            }
            if (this.textBox_GthirdhightByte.Text != "" && this.textBox_GthirdLowByte.Text != "")
            {
                this.ExtendProperty.GreenRegValueConfigThird = (ushort)((Convert.ToByte(this.textBox_GthirdhightByte.Text, 16) << 8) + Convert.ToByte(this.textBox_GthirdLowByte.Text, 16));
            }
            if (this.textBox_BthirdhightByte.Text != "" && this.textBox_BthirdLowByte.Text != "")
            {
                this.ExtendProperty.BlueRegValueConfigThird = (ushort)((Convert.ToByte(this.textBox_BthirdhightByte.Text, 16) << 8) + Convert.ToByte(this.textBox_BthirdLowByte.Text, 16));
            }
            this.ExtendProperty.VRedRegValueConfigThird = this.ExtendProperty.RedRegValueConfigThird;
            // The fourth register's values come from the group boxes, which are read again below
            // for the special register.
            if (this.textBox_FirstGroupHigh.Text != "" && this.textBox_FirstGroupLow.Text != "")
            {
                this.ExtendProperty.RedRegValueConfigFour = (ushort)((Convert.ToByte(this.textBox_FirstGroupHigh.Text, 16) << 8) + Convert.ToByte(this.textBox_FirstGroupLow.Text, 16));
            }
            if (this.textBox_SecondGroupHigh.Text != "" && this.textBox_SecondGroupLow.Text != "")
            {
                this.ExtendProperty.GreenRegValueConfigFour = (ushort)((Convert.ToByte(this.textBox_SecondGroupHigh.Text, 16) << 8) + Convert.ToByte(this.textBox_SecondGroupLow.Text, 16));
            }
            if (this.textBox_ThirdGroupHigh.Text != "" && this.textBox_ThirdGroupLow.Text != "")
            {
                this.ExtendProperty.BlueRegValueConfigFour = (ushort)((Convert.ToByte(this.textBox_ThirdGroupHigh.Text, 16) << 8) + Convert.ToByte(this.textBox_ThirdGroupLow.Text, 16));
            }
            this.ExtendProperty.VRedRegValueConfigFour = this.ExtendProperty.RedRegValueConfigFour;
            if (this.textBox_RfivehightByte.Text != "" && this.textBox_RfivelowByte.Text != "")
            {
                this.ExtendProperty.RedRegValueConfigFive = (ushort)((Convert.ToByte(this.textBox_RfivehightByte.Text, 16) << 8) + Convert.ToByte(this.textBox_RfivelowByte.Text, 16));
            }
            if (this.textBox_GfivehightByte.Text != "" && this.textBox_GfivelowByte.Text != "")
            {
                this.ExtendProperty.GreenRegValueConfigFive = (ushort)((Convert.ToByte(this.textBox_GfivehightByte.Text, 16) << 8) + Convert.ToByte(this.textBox_GfivelowByte.Text, 16));
            }
            if (this.textBox_BfivehightByte.Text != "" && this.textBox_BfivelowByte.Text != "")
            {
                this.ExtendProperty.BlueRegValueConfigFive = (ushort)((Convert.ToByte(this.textBox_BfivehightByte.Text, 16) << 8) + Convert.ToByte(this.textBox_BfivelowByte.Text, 16));
            }
            this.ExtendProperty.VRedRegValueConfigFive = this.ExtendProperty.RedRegValueConfigFive;
            if (this.textBox_RsixhightByte.Text != "" && this.textBox_RsixlowByte.Text != "")
            {
                this.ExtendProperty.RedRegValueConfigSix = (ushort)((Convert.ToByte(this.textBox_RsixhightByte.Text, 16) << 8) + Convert.ToByte(this.textBox_RsixlowByte.Text, 16));
            }
            if (this.textBox_GsixhightByte.Text != "" && this.textBox_GsixlowByte.Text != "")
            {
                this.ExtendProperty.GreenRegValueConfigSix = (ushort)((Convert.ToByte(this.textBox_GsixhightByte.Text, 16) << 8) + Convert.ToByte(this.textBox_GsixlowByte.Text, 16));
            }
            if (this.textBox_BsixhightByte.Text != "" && this.textBox_BsixlowByte.Text != "")
            {
                this.ExtendProperty.BlueRegValueConfigSix = (ushort)((Convert.ToByte(this.textBox_BsixhightByte.Text, 16) << 8) + Convert.ToByte(this.textBox_BsixlowByte.Text, 16));
            }
            this.ExtendProperty.VRedRegValueConfigSix = this.ExtendProperty.RedRegValueConfigSix;
            // The special values are read from the same group boxes as the fourth register, so the
            // two end equal whenever both boxes of a pair hold text.
            if (this.textBox_FirstGroupHigh.Text != "" && this.textBox_FirstGroupLow.Text != "")
            {
                this.ExtendProperty.RedRegValueConfigSpecial = (ushort)((Convert.ToByte(this.textBox_FirstGroupHigh.Text, 16) << 8) + Convert.ToByte(this.textBox_FirstGroupLow.Text, 16));
            }
            if (this.textBox_SecondGroupHigh.Text != "" && this.textBox_SecondGroupLow.Text != "")
            {
                this.ExtendProperty.GreenRegValueConfigSpecial = (ushort)((Convert.ToByte(this.textBox_SecondGroupHigh.Text, 16) << 8) + Convert.ToByte(this.textBox_SecondGroupLow.Text, 16));
            }
            if (this.textBox_ThirdGroupHigh.Text != "" && this.textBox_ThirdGroupLow.Text != "")
            {
                this.ExtendProperty.BlueRegValueConfigSpecial = (ushort)((Convert.ToByte(this.textBox_ThirdGroupHigh.Text, 16) << 8) + Convert.ToByte(this.textBox_ThirdGroupLow.Text, 16));
            }
            this.ExtendProperty.VRedRegValueConfigSpecial = this.ExtendProperty.RedRegValueConfigSpecial;
            return true;
        }

        /// <summary>
        /// Returns true only for text that Convert.ToByte can read as a base-16 byte. For example,
        /// "7f" passes, while "1ff" overflows and "zz" fails the format check.
        /// </summary>
        private static bool IsHexByte(string text)
        {
            // Null and empty text are rejected here before Convert.ToByte is called.
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            try
            {
                // The result is discarded; the call only checks whether parsing succeeds.
                Convert.ToByte(text, 16);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (OverflowException)
            {
                // OverflowException covers parsed values above 0xff.
                return false;
            }
            catch (ArgumentException)
            {
                // This catch also takes ArgumentOutOfRangeException, which derives from
                // ArgumentException.
                return false;
            }
        }

        /// <summary>
        /// Builds the first register's bytes from the current gains and passes them to
        /// GetFirstRegConfigData.
        /// </summary>
        private void GatGainFormUI()
        {
            // GetScanBordData runs before the clone is taken, so the clone reflects whatever it
            // leaves in _scanBdProp.
            this.GetScanBordData();
            // Works on a clone so that setting gains here leaves _scanBdProp unchanged.
            SyveTra.GigabitSystem.Common.ScanBoardProperty scanBdProp = (SyveTra.GigabitSystem.Common.ScanBoardProperty)this._scanBdProp.Clone();
            SyveTra.GigabitSystem.Common.ChipRegistorConfigBase chipRegistorConfig = SyveTra.GigabitSystem.Common.ChipRegistorConfigFactory.GetChipRegistorConfig(scanBdProp);
            // The gains are set on both the cloned property and the config; the config was created
            // from the clone before these assignments.
            scanBdProp.RedGain = this._sendGainInfo.RedGain;
            scanBdProp.GreenGain = this._sendGainInfo.GreenGain;
            scanBdProp.BlueGain = this._sendGainInfo.BlueGain;
            scanBdProp.VRedGain = this._sendGainInfo.VRedGain;
            chipRegistorConfig.RedGain = this._sendGainInfo.RedGain;
            chipRegistorConfig.GreenGain = this._sendGainInfo.GreenGain;
            chipRegistorConfig.BlueGain = this._sendGainInfo.BlueGain;
            chipRegistorConfig.VRedGain = this._sendGainInfo.VRedGain;
            byte[] bytes;
            // Unlike GetConfigData, this path uses the array returned by ToBytes directly rather
            // than the GetMask output, and it merges no gain field into it.
            bytes = chipRegistorConfig.ToBytes();
            this.GetFirstRegConfigData(bytes);
        }

    }
}
