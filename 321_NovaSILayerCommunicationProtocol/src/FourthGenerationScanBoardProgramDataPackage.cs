/*
 * Represents scan board program data, usable as a read request, as a wrapper around a response
 * CmdPackage, or as a write payload. Reads use tag 0x80000042 and writes use 0x42, which is the
 * same low byte with the top bit set. ReadSuccess becomes true only in the response constructor;
 * the other two constructors leave it false.
 */
using System;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Converter;
using Nova.SILayer.FourthGenerationNetworkLayer.Protocol;


namespace Nova.SILayer.CommunicationProtocol
{
    /// <summary>
    /// 扫描板_Read_程序包数据
    /// </summary>
    public class FourthGenerationScanBoardProgramDataPackage : FourthGenerationScanBoardProtocolAbstractPackage,
        IFourthGenerationScanBoardProtocolPackageRead, 
        IFourthGenerationScanBoardProtocolPackageWrite
    {
        /// <summary>
        /// 读写请求短包起始地址
        /// </summary>
        public byte[] StartAddress { get; private set; }
        /// <summary>
        /// 数据
        /// </summary>
        public byte[] ProgramData { get; private set; }
        /// <summary>
        /// 读取是否成功
        /// </summary>
        public bool ReadSuccess { get; set; }

        public FourthGenerationScanBoardProgramDataPackage(PackageAction action)
        {
            this.Action = action;           
            ReadSuccess = false;
        }

        /// <summary>
        /// Parse runs before ReadSuccess is set. If Parse throws, for instance because the response
        /// has no TLV entries, construction fails and no instance exists.
        /// </summary>
        public FourthGenerationScanBoardProgramDataPackage(CmdPackage rsp)
        {
            Parse(rsp);
            this.Action = PackageAction.Read;
            this.ReadSuccess = true;
        }
        public FourthGenerationScanBoardProgramDataPackage(int offset, byte[] programData)
        {                      
            ProgramData = programData.Copy();
            this.Action = PackageAction.Write;
        }

        #region IFourthGenerationScanBoardProtocolPackage Members
        public uint ProtocolReadTag
        {
            get { return 0x80000042; }
        }       
        #endregion

        #region IFourthGenerationScanBoardProtocolAbstractPackage Members
        public override ushort PackageLength
        {
            get { return 0x00; }
        }
        #endregion

        #region IFourthGenerationScanBoardProtocolPackageWrite Members
        public string ToHexStr()
        {
            string str = "";           
            return str;
        }

        /// <summary>
        /// The write body is StartAddress followed directly by ProgramData, with no length prefix
        /// or separator between the two parts.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] dataArr = new byte[0];
            dataArr = dataArr.Append(StartAddress);
            dataArr = dataArr.Append(ProgramData);
            return dataArr;
        }

        public uint ProtocolWriteTag
        {
            get { return 0x42; }
        }
        #endregion

        #region IFourthGenerationScanBoardProtocolPackageRead Members
       
        public void Parse(CmdPackage rsp)
        {
            var dataArr = rsp.Tlvs[0].Value;  
        }
        #endregion
    }
}
