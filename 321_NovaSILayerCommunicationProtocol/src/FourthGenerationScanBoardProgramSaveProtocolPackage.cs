/*
 * Builds the write command, tag 0x43, that asks the scan board to save a program. The command is a
 * save-type byte followed by a two-byte module ID. The ID is stored low byte first, so the
 * parameterless constructor's bytes 0x10, 0x47 equal passing 0x4710 to the int constructor.
 * ToHexStr renders the type and then the ID, three bytes in all, matching PackageLength.
 */
using System;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Converter;
using Nova.SILayer;
using Nova.SILayer.FourthGenerationNetworkLayer.Protocol;


namespace Nova.SILayer.CommunicationProtocol
{
    /// <summary>
    /// 扫描板_Write_程序保存指令
    /// </summary>
    public class FourthGenerationScanBoardProgramSaveProtocolPackage : FourthGenerationScanBoardProtocolAbstractPackage,
        IFourthGenerationScanBoardProtocolPackageWrite
    {
        /// <summary>
        /// 程序保存类型
        /// </summary>
        public byte ProgramSaveType { get; private set; }

        /// <summary>
        /// 模组ID 编程升级时：固定值0x47，0x10读取模组ID：固定值为0x0
        /// </summary>
        public byte[] ModuleID { get; private set; }

        public FourthGenerationScanBoardProgramSaveProtocolPackage()
        {
            this.ProgramSaveType = 0x00;
            this.ModuleID = new byte[2];
            this.ModuleID[0] = 0x10;
            this.ModuleID[1] = 0x47;              
            this.Action = PackageAction.Write;
        }

        /// <summary>
        /// Only the low 16 bits of moduleID are kept. For 0x12345 the bytes are 0x45 then 0x23, and
        /// the 0x1 above bit 15 is dropped.
        /// </summary>
        public FourthGenerationScanBoardProgramSaveProtocolPackage(byte programSaveType, int moduleID)
        {
            ProgramSaveType = programSaveType;
            this.ModuleID = new byte[2];
            this.ModuleID[0] = (byte)(moduleID);
            this.ModuleID[1] = (byte)(moduleID >> 8);
            this.Action = PackageAction.Write;
        }
        /// <summary>
        /// If the parsed hex yields fewer than three bytes, ProgramSaveType stays 0 and ModuleID
        /// stays null. Bytes after the third are ignored.
        /// </summary>
        public FourthGenerationScanBoardProgramSaveProtocolPackage(string hexStr)
        {
            var byteArr = ConvertsUtils.HexStringToByteArray(hexStr);
            if(byteArr.Length>=3)
            {
                ProgramSaveType = byteArr[0];
                ModuleID = new byte[2];
                this.ModuleID[0] = byteArr[1];
                this.ModuleID[1] = byteArr[2];                
            }           
            this.Action = PackageAction.Write;
        }     

        public string ToHexStr()
        {
            byte[] byteArr = new byte[0];
            byteArr = byteArr.Append(ProgramSaveType);
            byteArr = byteArr.Append(ModuleID);
            return byteArr.ByteArrayToHexStringWithoutPadRight();
        }

        public byte[] ToBytes()
        {
            byte[] dataArr = null;
            return dataArr;
        }
        public uint ProtocolWriteTag
        {
            get { return 0x43; }
        }
        public override ushort PackageLength
        {
            get { return 3; }
        }
    }   
}
