/*
 * Carries the 256-byte scan board program header, read with tag 0x8000005C and written with tag
 * 0x5C. A read request starts with a zero-filled 256-byte buffer. A response is parsed by taking
 * the first 256 bytes of its first TLV value. A write instance takes the first 256 bytes of caller
 * data. ToBytes returns ProgramHeadInfo through Copy, so whichever constructor filled the buffer
 * decides what gets written.
 */
using System;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Converter;
using Nova.SILayer.FourthGenerationNetworkLayer.Protocol;


namespace Nova.SILayer.CommunicationProtocol
{
    /// <summary>
    /// 扫描板_Read_程序数据头
    /// 不论扫描板为新的程序数据头还是旧的程序数据头
    /// 返回256Byte  --新的程序数据头 才有模组类型代码
    /// </summary>
    public class FourthGenerationScanBoardProgramHeadInfoPackage : FourthGenerationScanBoardProtocolAbstractPackage,
        IFourthGenerationScanBoardProtocolPackageRead, 
        IFourthGenerationScanBoardProtocolPackageWrite
    {
        /// <summary>
        /// 更新程序数据头
        /// 使用此参数更新程序头
        /// </summary>
        public byte[] ProgramHeadInfo { get; private set; }
        /// <summary>
        /// 读取是否成功
        /// </summary>
        public bool ReadSuccess { get; set; }


        public FourthGenerationScanBoardProgramHeadInfoPackage(PackageAction action)
        {
            this.Action = action;
            ProgramHeadInfo = new byte[PackageLength];
            ReadSuccess = false;
        }

        public FourthGenerationScanBoardProgramHeadInfoPackage(CmdPackage rsp)
        {
            Parse(rsp);
            this.Action = PackageAction.Read;
            this.ReadSuccess = true;
        }
        /// <summary>
        /// Input shorter than 256 bytes is not padded, and ProgramHeadInfo then stays null. Longer
        /// input is cut down, so 300 bytes keeps bytes 0 to 255.
        /// </summary>
        public FourthGenerationScanBoardProgramHeadInfoPackage(byte[] dataArr)
        {
            if (dataArr.Length >= PackageLength)
            {
                ProgramHeadInfo = dataArr.Slice(0, PackageLength);
            }
            this.Action = PackageAction.Write;
        }

        #region IFourthGenerationScanBoardProtocolPackage Members
        public uint ProtocolReadTag
        {
            get { return 0x8000005C; }
        }

        #endregion

        #region IFourthGenerationScanBoardProtocolAbstractPackage Members
        public override ushort PackageLength
        {
            get { return 0x0100; }
        }
        #endregion

        #region IFourthGenerationScanBoardProtocolPackageWrite Members
        public string ToHexStr()
        {
            string str = "";
            return str;
        }

        public byte[] ToBytes()
        {
            return ProgramHeadInfo.Copy();
        }

        public uint ProtocolWriteTag
        {
            get { return 0x5C; }
        }
        #endregion
        /// <summary>
        /// Only the first TLV entry is read, and it must exist for the index to succeed.
        /// </summary>
        public void Parse(CmdPackage rsp)
        {
            var dataArr = rsp.Tlvs[0].Value;
            ProgramHeadInfo = dataArr.Slice(0,PackageLength);            
        }
    }
}
