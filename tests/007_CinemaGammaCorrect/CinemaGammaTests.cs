using System;
using System.Collections.Generic;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using CinemaGammaCorrect;
using FourthGenProtocolLib;
using ProtocalLibComomon;
using ScanBoardAccessor;
using Xunit;

namespace Tests.CinemaGamma
{
    /// <summary>
    /// The cinema 12-bit gamma job through the accessor the program selects
    /// (SendScanBoardParameters.Accessor), here one that keeps what it is given.
    /// </summary>
    [Collection("SelectedEquipment")]
    public class CinemaGammaTests : IDisposable
    {
        private class RecordingAccessor : IDataAccessor
        {
            public readonly List<IPackage> Bins = new List<IPackage>();
            public readonly List<uint> Reads = new List<uint>();
            public Func<uint, PackageReadResult> Reply = tag => new PackageReadResult { State = PackageResult.Success, Data = new byte[] { (byte)tag } };

            public PackageResult SendData(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false, int clientTimeout = 30000)
            {
                return PackageResult.Success;
            }

            public PackageReadResult ReadData(IPackage package, bool isPublicDevice = true, AbstractEquipment equipment = null, int clientTimeout = 30000)
            {
                uint tag = ((PackageRequestV4)package).TagAddr;
                Reads.Add(tag);
                return Reply(tag);
            }

            public PackageResult SendBinData(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false)
            {
                Bins.Add(package);
                return PackageResult.Success;
            }
        }

        private readonly IDataAccessor _previous = SendScanBoardParameters.Instance.Accessor;
        private readonly RecordingAccessor _accessor = new RecordingAccessor();

        public CinemaGammaTests()
        {
            SendScanBoardParameters.Instance.Accessor = _accessor;
        }

        public void Dispose()
        {
            SendScanBoardParameters.Instance.Accessor = _previous;
        }

        [Fact]
        public void TwelveBitTablesGoOutAsOneTlvPageEndingWithTheSdrSwitch()
        {
            int[] table = new int[4096];
            table[4095] = 0x0FFF;

            Assert.Equal(PackageResult.Success, new CNMGammaV4().Set12BitGammaOpen22bit(false, table, table, table));

            byte[] page = ((PackageRequestV4)_accessor.Bins[0]).DataFour;
            // Five blocks: the red, green and blue tables, the gamma apply and the SDR/HDR switch.
            Assert.Equal(5, page[3] | (page[4] << 8));
            Assert.Equal(0x85, page[16 + 4]);
            int applyBlock = 16 + 3 * (16 + 16384);
            Assert.Equal(0x6E, page[applyBlock + 4]);
            Assert.Equal(new byte[] { 2, 3 }, new[] { page[applyBlock + 16], page[applyBlock + 17] });
            // HDR (not SDR) is switch value 1, the page's last byte.
            Assert.Equal(1, page[page.Length - 1]);
        }

        [Fact]
        public void AMissingTableSendsNothing()
        {
            Assert.Equal(PackageResult.DATA_GERERATE_EXCEPTION, new CNMGammaV4().Set12BitGammaOpen22bit(true, new int[4096], null, new int[4096]));
            Assert.Empty(_accessor.Bins);
        }

        [Fact]
        public void TablesAreReadInColourOrderAndAFailedReadStopsTheRest()
        {
            Tuple<bool, byte[], byte[], byte[]> read = new CNMGammaV4().Read12BitGammaOpen22bit();
            Assert.True(read.Item1);
            Assert.Equal(new byte[] { 0x85 }, read.Item2);
            Assert.Equal(new byte[] { 0x87 }, read.Item4);

            _accessor.Reads.Clear();
            _accessor.Reply = tag => new PackageReadResult { State = tag == 0x86 ? PackageResult.TimeOutError : PackageResult.Success };
            read = new CNMGammaV4().Read12BitGammaOpen22bit();
            Assert.False(read.Item1);
            Assert.Null(read.Item2);
            Assert.Equal(new uint[] { 0x85, 0x86 }, _accessor.Reads);
        }

        [Fact]
        public void ConnectionModePicksTheGammaImplementation()
        {
            SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode = EquipmentConnectionMode.UDP;
            CNMGammaComm.Instance.SetCommand();
            Assert.IsType<CNMGammaV4>(CNMGammaComm.Instance.CNMGamma);

            SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode = EquipmentConnectionMode.SCANBOARD;
            CNMGammaComm.Instance.SetCommand();
            Assert.IsType<CNMGammaV3>(CNMGammaComm.Instance.CNMGamma);
            Assert.Equal(PackageResult.COMMUNICATION_NOT_SUPPORT, CNMGammaComm.Instance.CNMGamma.Set12BitGammaOpen22bit(true, new int[1], new int[1], new int[1]));
        }
    }
}
