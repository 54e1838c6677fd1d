using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Nova.Equipment.Protocol.TGProtocol;
using PelriVia;
using SyveTra.GigabitSystem.Common;
using Tests.ScanBdRelay;
using Xunit;

namespace Tests.PelriVia
{
    public class TBSGammaOperateProcessorTests
    {
        private static uint Address(Nova.Message.Common.PackageRequestWriteData w) => ((uint)w.HighAddr << 16) | w.LowAddr;

        private static Dictionary<bool, int[]> Table(bool is22Bit, params int[] values) => new Dictionary<bool, int[]> { { is22Bit, values } };

        [Fact]
        public void TheLedTablesArePackedForTheirAddressesAndSentAfterGammaMaxToTheChosenCards()
        {
            // The program folder's LctLog, where the sender logs the tables.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "LctLog"));
            var proxy = new WriteProxy();
            var positions = new List<ScanBoardPosition> { new ScanBoardPosition { SenderIndex = 0, PortIndex = 1, ScanBdIndex = -1 } };
            var processor = new TBSGammaOperateProcessor(null, proxy, new GammaParameter { gamma_max = 0x1F40 }, null, positions)
            {
                SelectedPortName = "COM3",
                distrubuted = DistrubutedModel.LED
            };
            // The tables GetGammaTable builds for the LED path: SDR (22-bit, then normal), HDR (22-bit, normal), correction source.
            var tables = (Dictionary<GammaSource, List<Dictionary<bool, int[]>>>)typeof(TBSGammaOperateProcessor)
                .GetField("gammaTable", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(processor);
            tables.Add(GammaSource.SDRVIDEOSOURCE, new List<Dictionary<bool, int[]>> { Table(true, 0x3FFFF, 1), Table(false, 0x1234) });
            tables.Add(GammaSource.HDRVIDEOSOURCE, new List<Dictionary<bool, int[]>> { Table(true, 5), Table(false, 6) });
            tables.Add(GammaSource.CHAOKONG, new List<Dictionary<bool, int[]>> { Table(true, 7) });

            processor.GetAddress();
            processor.FormateVonversion();
            Assert.True(processor.SendGammaToScann());

            Assert.Equal(7, proxy.Writes.Count);
            var max = proxy.Writes[0];
            Assert.Equal(AddressMapping.ScannerGammaMaxAddr, Address(max));
            Assert.Equal(new byte[] { 0x40, 0x1F }, max.Data.Take(max.DataLength));
            Assert.True(proxy.Writes.All(w => w.DesAddr == 0 && w.PortAddr == 1 && w.ScanBoardAddr == 0xFFFF));   // one sender, one port, all cards

            byte[] Sent(uint addr) { var w = proxy.Writes.Single(x => Address(x) == addr); return w.Data.Take(w.DataLength).ToArray(); }
            // SDR 22-bit: two bytes a value, the table three times; its expansion table holds the upper halves.
            Assert.Equal(new byte[] { 0xFF, 0xFF, 1, 0, 0xFF, 0xFF, 1, 0, 0xFF, 0xFF, 1, 0 }, Sent(AddressMapping.Scanner8BitVideoSource18BitGammaAddr));
            Assert.Equal(new byte[] { 3, 0, 0, 0, 3, 0, 0, 0, 3, 0, 0, 0 }, Sent(AddressMapping.Scanner8BitVideoSource18BitGammaExpAddr));
            Assert.Equal(new byte[] { 0x34, 0x12, 0x34, 0x12, 0x34, 0x12 }, Sent(AddressMapping.Scanner8BitVideoSource16BitGammaAddr));
            // HDR 22-bit: four bytes a value, the top of the 18 bits on bit 31.
            Assert.Equal(new byte[] { 0, 0x40, 1, 0, 0, 0x40, 1, 0, 0, 0x40, 1, 0 }, Sent(AddressMapping.Scanner10BitVideoSource22BitOpen18Or24BitGammaAddr));
            Assert.Equal(new byte[] { 0, 0, 6, 0, 0, 0, 6, 0, 0, 0, 6, 0 }, Sent(AddressMapping.Scanner10BitVideoSource16BitOr24BitGammaAddr));
            Assert.Equal(new byte[] { 0, 0xC0, 1, 0, 0, 0xC0, 1, 0, 0, 0xC0, 1, 0 }, Sent(AddressMapping.Scanner10BitHDRVideoSource18Or24BitGammaAddr));
        }

        [Fact]
        public void TheIntTableLogLabelsEachLedTableWithItsOwnAddress()
        {
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "LctLog"));
            var processor = new TBSGammaOperateProcessor(null, null, new GammaParameter(), null) { distrubuted = DistrubutedModel.LED };
            // The five tables GetGammaTable builds for the LED path; the SDR expansion address has no table of its own.
            var tables = (List<int[]>)typeof(TBSGammaOperateProcessor).GetField("listG", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(processor);
            for (int i = 0; i < 5; i++) tables.Add(new[] { i });
            processor.GetAddress();
            typeof(TBSGammaOperateProcessor).GetMethod("SystemGammaInt", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(processor, null);

            string log = System.IO.File.ReadAllText(System.AppDomain.CurrentDomain.BaseDirectory + "\\LctLog\\SendIntGammaTable.txt");
            var labels = log.Split('\n').Where(l => l.StartsWith("地址：")).Select(l => l.Substring(3)).ToArray();
            Assert.Equal(new[] { AddressMapping.Scanner8BitVideoSource18BitGammaAddr, AddressMapping.Scanner8BitVideoSource16BitGammaAddr,
                AddressMapping.Scanner10BitVideoSource22BitOpen18Or24BitGammaAddr, AddressMapping.Scanner10BitVideoSource16BitOr24BitGammaAddr,
                AddressMapping.Scanner10BitHDRVideoSource18Or24BitGammaAddr }.Select(a => ((int)a).ToString()), labels);
        }

        [Fact]
        public void TheGrayDepthIsTheBitsOfGammaMaxBetweenElevenAndSixteen()
        {
            var processor = new TBSGammaOperateProcessor(null, null, new GammaParameter(), null);
            Assert.Equal(11, processor.GetGrayScaleByGclkNumPerRef(0x07FF));
            Assert.Equal(13, processor.GetGrayScaleByGclkNumPerRef(5000));
            Assert.Equal(16, processor.GetGrayScaleByGclkNumPerRef(0x10000));
            Assert.Equal(12, processor.GetGrayScaleByGclkNumPerRef(0x10001));
        }
    }
}
