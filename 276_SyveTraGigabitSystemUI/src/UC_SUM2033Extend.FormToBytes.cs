using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_SUM2033Extend
    {
        /// <summary>
        /// Leaving advanced mode: the four register groups typed in hex (R/G/B low-high pairs at
        /// 3..8 of an 11-byte frame, red again at 9/10 for VRed, the chip type at 0) are parsed by
        /// the SUM2033 register config and its extend settings copied back into ExtendProperty, as
        /// the MBI5051B page does.
        /// </summary>
        private void GetFormToBytes()
        {
            ScanBoardProperty temp = (ScanBoardProperty)ScanBdProp.Clone();
            ChipSUM2033RegistorConfig config = ChipRegistorConfigFactory.GetChipRegistorConfig(temp) as ChipSUM2033RegistorConfig;
            if (config == null)
            {
                return;
            }
            config.FromBytes(RegFrame(textBox_redLowReg.Text, textBox_redHighReg.Text, textBox_greenLowReg.Text,
                textBox_greenHighReg.Text, textBox_blueLowReg.Text, textBox_blueHighReg.Text));
            config.FromBytesSecondReg(RegFrame(textBox_redLowRegs.Text, textBox_redHighRegs.Text, textBox_greenLowRegs.Text,
                textBox_greenHighRegs.Text, textBox_blueLowRegs.Text, textBox_blueHighRegs.Text));
            config.FromBytesThirdReg(RegFrame(textBox_RthirdlowByte.Text, textBox_RthirdhightByte.Text, textBox_GthirdLowByte.Text,
                textBox_GthirdhightByte.Text, textBox_BthirdLowByte.Text, textBox_BthirdhightByte.Text));
            config.FromBytesFourReg(RegFrame(textBox_redLowFour.Text, textBox_redHighFour.Text, textBox_greenLowFour.Text,
                textBox_greenHighFour.Text, textBox_blueLowFour.Text, textBox_blueHighFour.Text));
            bool isAdvancedMode = ExtendProperty.IsAdvancedMode;
            config.ExtendProperty.CopyTo(ExtendProperty);
            ExtendProperty.IsAdvancedMode = isAdvancedMode;
        }

        private byte[] RegFrame(string rLow, string rHigh, string gLow, string gHigh, string bLow, string bHigh)
        {
            byte[] frame = new byte[11];
            frame[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            frame[3] = frame[9] = Convert.ToByte(rLow, 16);
            frame[4] = frame[10] = Convert.ToByte(rHigh, 16);
            frame[5] = Convert.ToByte(gLow, 16);
            frame[6] = Convert.ToByte(gHigh, 16);
            frame[7] = Convert.ToByte(bLow, 16);
            frame[8] = Convert.ToByte(bHigh, 16);
            return frame;
        }
    }
}
