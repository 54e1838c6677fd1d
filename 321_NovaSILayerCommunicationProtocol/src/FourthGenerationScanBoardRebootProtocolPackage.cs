/*
 * Builds the one-byte write command, tag 0x44, that switches the scan board between upgrade mode,
 * working mode and bootloader. Both constructors mark the package as a write. ToHexStr renders the
 * single RebootProgram byte, matching a PackageLength of 1.
 */
using System;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Converter;
using Nova.SILayer.FourthGenerationNetworkLayer.Protocol;


namespace Nova.SILayer.CommunicationProtocol
{   /// <summary>
    /// 扫描板_Write_进入或退出升级模式指令
    /// </summary>
    public class FourthGenerationScanBoardRebootProtocolPackage : FourthGenerationScanBoardProtocolAbstractPackage,
        IFourthGenerationScanBoardProtocolPackageWrite
    {
        /// <summary>
        /// 升级模式与工作模式
        /// 0进入升级模式
        /// 1进入工作模式
        /// 其它值：进入bootloader
        /// </summary>
        public byte RebootProgram { get; private set; }
       

        public FourthGenerationScanBoardRebootProtocolPackage()
        {
            this.RebootProgram = 0x00;
            this.Action = PackageAction.Write;
        }
        /// <summary>
        /// An empty parse result leaves RebootProgram at 0, which per the field notes means
        /// entering upgrade mode, the same as the parameterless constructor. Only the first byte is
        /// used, so a parse yielding 0x01, 0xFF keeps just 0x01, working mode.
        /// </summary>
        public FourthGenerationScanBoardRebootProtocolPackage(string hexStr)
        {
            var byteArr = ConvertsUtils.HexStringToByteArray(hexStr);
            if (byteArr.Length >= 1)
            {
                this.RebootProgram = byteArr[0];
            }
            this.Action = PackageAction.Write;
        }     

        public string ToHexStr()
        {
            byte[] byteArr = new byte[0];
            byteArr = byteArr.Append(RebootProgram);            
            return byteArr.ByteArrayToHexStringWithoutPadRight();
        }

        public byte[] ToBytes()
        {
            byte[] dataArr = null;
            return dataArr;
        }
        public uint ProtocolWriteTag
        {
            get { return 0x44; }
        }
        public override ushort PackageLength
        {
            get { return 1; }
        }
    }  
}
