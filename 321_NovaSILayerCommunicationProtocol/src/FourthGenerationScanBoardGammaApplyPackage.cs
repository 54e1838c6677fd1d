/*
 * Builds the two-byte write command, tag 0x6E, that tells the scan board how to apply or save a
 * gamma table. The constructor fixes both bytes and marks the package as a write. ToHexStr and
 * ToBytes then emit them in the same order, low byte first, so either output matches the declared
 * PackageLength of 2.
 */
using System;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Converter;
using Nova.SILayer.FourthGenerationNetworkLayer.Protocol;


namespace Nova.SILayer.CommunicationProtocol
{
    /// <summary>
    /// 扫描板_Write_伽码应用的指令
    /// </summary>
    public class FourthGenerationScanBoardGammaApplyPackage : FourthGenerationScanBoardProtocolAbstractPackage,
        IFourthGenerationScanBoardProtocolPackageWrite
    {
        /// <summary>
        /// 保存伽玛表值到flash。 0x00-应用当前表到寄存器。
        /// 0x0HB（HIGH BYTE）: 0– 保存上位机送来的伽玛表到FLASH对应的区块中。
        /// 0x0LB（LOW BYTE）： 0-R通道， 1-G通道， 2-B通道
        /// </summary>
        public byte GammaApplyLow { get; private set; }
        /// <summary>
        /// 0x0HB（HIGH BYTE）: 0– 保存上位机送来的伽玛表到FLASH对应的区块中。
        /// </summary>
        public byte GammaApplyHigh { get; private set; }
        public FourthGenerationScanBoardGammaApplyPackage(byte gammaApplyLow, byte gammaApplyHigh)
        {
            this.GammaApplyLow = gammaApplyLow;
            this.GammaApplyHigh = gammaApplyHigh;
            this.Action = PackageAction.Write;
        }

        /// <summary>
        /// Emits hex text for the same bytes ToBytes returns, low byte before high byte. For
        /// example, low 0x02 (the B channel, per the field notes) with high 0x00 gives the bytes
        /// 0x02, 0x00.
        /// </summary>
        public string ToHexStr()
        {
            byte[] byteArr = new byte[0];
            byteArr = byteArr.Append(GammaApplyLow);
            byteArr = byteArr.Append(GammaApplyHigh);
            return byteArr.ByteArrayToHexStringWithoutPadRight();
        }

        public byte[] ToBytes()
        {
            byte[] byteArr = new byte[0];
            byteArr = byteArr.Append(GammaApplyLow);
            byteArr = byteArr.Append(GammaApplyHigh);
            return byteArr;
        }

        public uint ProtocolWriteTag
        {
            get { return 0x6E; }
        }
        public override ushort PackageLength
        {
            get { return 2; }
        }
    }
}
