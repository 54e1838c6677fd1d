using System;
using System.Collections.Generic;
using BRARARIO.ControllerMode.Equipment;
using ImageQuality;
using Nova.SILayer.CommunicationProtocol;
using ProtocalLibComomon;
using ThirdGenProtocolLib;
using Xunit;

namespace Tests.ImageQualityParts
{
    public class ImageQualityCommandTests
    {
        // Records the writes; the write to FailAt fails. Reads give one byte, 0x64.
        private class CardAccessor : IDataAccessor
        {
            public uint FailAt = uint.MaxValue;
            public readonly List<uint> Writes = new List<uint>();
            public uint LastRead;

            public PackageResult SendData(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false, int clientTimeout = 30000)
            {
                uint addr = ((PackageRequestV3)package).ScanboardAddr;
                Writes.Add(addr);
                return addr == FailAt ? PackageResult.TimeOutError : PackageResult.Success;
            }

            public PackageReadResult ReadData(IPackage package, bool isPublicDevice = true, AbstractEquipment equipment = null, int clientTimeout = 30000)
            {
                LastRead = ((PackageRequestV3)package).ScanboardAddr;
                return new PackageReadResult { State = PackageResult.Success, Data = new byte[] { 0x64 } };
            }

            public PackageResult SendBinData(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false)
            {
                throw new NotSupportedException();
            }
        }

        [Fact]
        public void GrayCoefficientsGoToTheThree22BitTablesAndStopAtTheFirstFailure()
        {
            var card = new CardAccessor();
            var command = new ImageQualityCommand(card);
            var coefficients = Tuple.Create(new byte[] { 1 }, new byte[] { 2 }, new byte[] { 3 });

            Assert.Equal(PackageResult.Success, command.UpLoadGrayCoefficient(coefficients));
            Assert.Equal(new[] { ThirdGenerationAddressMappingScanBoard.RedGammaTableAddr_22bit,
                ThirdGenerationAddressMappingScanBoard.GreenGammaTableAddr_22bit,
                ThirdGenerationAddressMappingScanBoard.BlueGammaTableAddr_22bit }, card.Writes);

            card.Writes.Clear();
            card.FailAt = ThirdGenerationAddressMappingScanBoard.GreenGammaTableAddr_22bit;
            Assert.Equal(PackageResult.TimeOutError, command.UpLoadGrayCoefficient(coefficients));
            Assert.Equal(2, card.Writes.Count);

            Assert.Equal(Tuple.Create(PackageResult.Success, true), command.GetScannerXBitEN());
            Assert.Equal(ThirdGenerationAddressMappingScanBoard.Scanner22bitEnableAddr, card.LastRead);
        }
    }
}
