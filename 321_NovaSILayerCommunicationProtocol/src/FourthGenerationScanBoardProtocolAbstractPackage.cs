/*
 * Base for scan board packages, where each subclass reports its payload length and whether the
 * package is a read or a write.
 */
using System;
using Nova.SampleFrameWork.Utilities.Converter;
using Nova.SILayer.FourthGenerationNetworkLayer.Protocol;
namespace Nova.SILayer.CommunicationProtocol
{
    public abstract class FourthGenerationScanBoardProtocolAbstractPackage 
    {
        public abstract ushort PackageLength { get; }

        public PackageAction Action { get; set; }
    }
}
