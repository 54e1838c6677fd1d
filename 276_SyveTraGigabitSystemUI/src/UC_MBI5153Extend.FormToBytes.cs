using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MBI5153Extend
    {
        /// <summary>
        /// Leaving advanced mode: the three register groups typed in hex (R/G/B low-high pairs at
        /// 3..8 of an 11-byte frame, red again at 9/10 for VRed, the chip type at 0) are parsed by
        /// the MBI5153 register config and copied back into the four colour properties, as the
        /// MBI5051B page does.
        /// </summary>
        private void GetFormToBytes()
        {
            byte[] first = RegFrame(textBox_redLowReg.Text, textBox_redHighReg.Text, textBox_greenLowReg.Text,
                textBox_greenHighReg.Text, textBox_blueLowReg.Text, textBox_blueHighReg.Text);
            byte[] second = RegFrame(textBox_redLowRegs.Text, textBox_redHighRegs.Text, textBox_greenLowRegs.Text,
                textBox_greenHighRegs.Text, textBox_blueLowRegs.Text, textBox_blueHighRegs.Text);
            byte[] third = RegFrame(textBox_RthirdlowByte.Text, textBox_RthirdhightByte.Text, textBox_GthirdLowByte.Text,
                textBox_GthirdhightByte.Text, textBox_BthirdLowByte.Text, textBox_BthirdhightByte.Text);
            ChipMBI5153RegistorConfig config = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)ScanBdProp.Clone()) as ChipMBI5153RegistorConfig;
            if (config == null)
            {
                return;
            }
            config.FromBytes(first);
            config.FromBytesSecondReg(second);
            config.FromBytesThirdReg(third);
            config.RedChip5153Extend.CopyTo(Red5153ExtendProperty);
            config.GreenChip5153Extend.CopyTo(Green5153ExtendProperty);
            config.BlueChip5153Extend.CopyTo(Blue5153ExtendProperty);
            config.RedChip5153Extend.CopyTo(VRed5153ExtendProperty);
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
