using System;
using System.Collections.Generic;
using System.Linq;
using BRARARIO.ControllerMode.Equipment;
using FormatBrush;
using ProtocalLibComomon;
using ThirdGenProtocolLib;
using Xunit;

namespace Tests.FormatBrushParts
{
    public class FormatBrushTests
    {
        // Answers each read with its length in bytes of the address's low byte and records the
        // writes; fails the write of the address given.
        private class CardAccessor : IDataAccessor
        {
            public uint FailWriteAt = uint.MaxValue;
            public readonly List<Tuple<uint, int, int>> Writes = new List<Tuple<uint, int, int>>();

            public PackageResult SendData(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false, int clientTimeout = 30000)
            {
                var p = (PackageRequestV3)package;
                Writes.Add(Tuple.Create(p.ScanboardAddr, p.DataThree.Length, listEquipment.Count));
                return p.ScanboardAddr == FailWriteAt ? PackageResult.TimeOutError : PackageResult.Success;
            }

            public PackageReadResult ReadData(IPackage package, bool isPublicDevice = true, AbstractEquipment equipment = null, int clientTimeout = 30000)
            {
                var p = (PackageRequestV3)package;
                return new PackageReadResult { State = PackageResult.Success, Data = Enumerable.Repeat((byte)p.ScanboardAddr, p.Length).ToArray() };
            }

            public PackageResult SendBinData(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false)
            {
                throw new NotSupportedException();
            }
        }

        [Fact]
        public void ReadThenBrushCopiesEachRegionToTheTargets()
        {
            var card = new CardAccessor();
            var brush = new FormatBrushOperate(card, false);
            var progress = new List<Tuple<double, bool>>();

            List<IPackage> packages = brush.ReadData(new ReceiverCardBaseProperties(), (v, ok) => progress.Add(Tuple.Create(v, ok)));

            var regions = FormatBrushOperate.GetThirdGenerationRegions().Where(r => r.Item2 > 0).ToList();
            Assert.Equal(regions.Select(r => r.Item1), packages.Cast<PackageRequestV3>().Select(p => p.ScanboardAddr));
            var program = packages.Cast<PackageRequestV3>().Single(p => p.ScanboardAddr == 0x8000000);
            Assert.Equal(256, program.DataThree.Length);
            Assert.Equal(Tuple.Create(100.0, true), progress.Last());

            progress.Clear();
            var targets = new List<AbstractEquipment> { new ReceiverCardBaseProperties(), new ReceiverCardBaseProperties() };
            brush.BrushData(packages, targets, false, (v, ok) => progress.Add(Tuple.Create(v, ok)));
            Assert.Equal(regions.Select(r => Tuple.Create(r.Item1, r.Item2, 2)), card.Writes);
            Assert.Equal(Tuple.Create(100.0, true), progress.Last());
        }

        [Fact]
        public void AFailedWriteEndsTheBrushAsFailed()
        {
            var card = new CardAccessor();
            var brush = new FormatBrushOperate(card, false);
            List<IPackage> packages = brush.ReadData(new ReceiverCardBaseProperties(), null);
            card.FailWriteAt = ((PackageRequestV3)packages[1]).ScanboardAddr;
            var progress = new List<Tuple<double, bool>>();

            brush.BrushData(packages, new List<AbstractEquipment> { new ReceiverCardBaseProperties() }, false, (v, ok) => progress.Add(Tuple.Create(v, ok)));

            Assert.Equal(2, card.Writes.Count);
            Assert.Equal(Tuple.Create(100.0, false), progress.Last());
            Assert.DoesNotContain(progress, p => p.Item1 >= 100 && p.Item2);
        }
    }
}
