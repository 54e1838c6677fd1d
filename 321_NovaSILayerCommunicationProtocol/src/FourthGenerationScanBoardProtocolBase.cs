/*
 * Declares the contracts for scan board protocol packages: write packages expose a tag and render
 * as bytes or hex text, while read packages expose a tag and parse a response.
 */
using System;
using Nova.SILayer.InternalObject;
using Nova.SILayer.FourthGenerationNetworkLayer.Protocol;

namespace Nova.SILayer.CommunicationProtocol
{
    public enum PackageAction
    {
        Read,
        Write
    }

    public interface IWriteSerializer
    {
        Byte[] ToBytes();
    }

    public interface IWriteHexStr
    {
        String ToHexStr();
    }

    public interface IFourthGenerationScanBoardProtocolPackageWrite : IWriteHexStr, IWriteSerializer
    {
        UInt32 ProtocolWriteTag { get; }
    }

    public interface IFourthGenerationScanBoardProtocolPackageRead 
    {
        UInt32 ProtocolReadTag { get; }
        /// <summary>
        /// Has a public setter, so code outside Parse can also record the outcome.
        /// </summary>
        Boolean ReadSuccess { get; set; }
        void Parse(CmdPackage rsp);        
    }
}
