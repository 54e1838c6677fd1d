using System.Collections.Generic;
using System.IO;
using System.Linq;
using RalsaTia;
using RalsaTia.Shell;
using Xunit;

namespace Tests.RalsaTia
{
    public class ChipDomainShellServicesTests : IClassFixture<ChipDomainFixture>
    {
        private readonly ChipDomainFixture fx;

        public ChipDomainShellServicesTests(ChipDomainFixture fx)
        {
            this.fx = fx;
            Assert.True(ChipDomainShellServices.RecoverCurrentChipToDefault());
        }

        private static QuickDataAccessor Data => ChipDomainShellServices.DataAccessor;

        private static void Set(string route, object value)
        {
            Data.SetCurrentChipPropertyValue<object>(s =>
            {
                s.Route = route;
                s.Value = value;
            });
        }

        private static ushort Register(string name, int index, int begin = 0, int end = 15)
        {
            return Data.GetCurrentChipRegisterValue<ushort>(g =>
            {
                g.RegName = name;
                g.RegIndex = index;
                g.Index1 = begin;
                g.Index2 = end;
            });
        }

        private TestGrid Grid => (TestGrid)fx.RegistersPanel.Children.Single();

        [Fact]
        public void LoadsPackagesFromFoldersAndZipFilesAndSkipsIncompleteOnes()
        {
            var names = Data.GetAllChipNameMap();
            Assert.Equal("TestChip", names[107]);
            Assert.Equal("ZipChip", names[108]);
            Assert.False(names.ContainsKey(109));
        }

        [Fact]
        public void ListsChipNamesWhenOneChipHasTwoVersions()
        {
            foreach (var version in new[] { "V1.0", "V2.0" })
            {
                string bin = Path.Combine(Path.GetTempPath(), "rt_" + System.Guid.NewGuid().ToString("N") + ".bin");
                ChipDomainFixture.WritePackageBin(bin, "TwoVersions", 111, version);
                Assert.True(ChipDomainShellServices.VersionsManager.ImportChipBin(bin, out _));
            }
            Assert.Equal("TwoVersions", Data.GetAllChipNameMap()[111]);
        }

        [Fact]
        public void ReadsRamTablesOfFolderAndZipPackages()
        {
            var ram = Data.GetRamTable(107, "V1.0");
            Assert.Equal(new[] { "first", "second" }, ram.Items.Select(x => x.Name));
            Assert.Equal(new byte[] { 0x01, 0x02, 0xFF }, ram.Items[0].Buffer);
            Assert.Equal(new byte[] { 0xAA, 0xBB }, Data.GetRamTable(108, "V1.0").Items.Single().Buffer);
        }

        [Fact]
        public void SwitchingToAnUnknownChipFailsKeepsTheCurrentChipAndTellsTheHandlers()
        {
            var messages = new List<string>();
            ChipDomainShellServices.AddChipDomainMessageHandler(m => messages.Add(m.Message));
            Assert.False(ChipDomainShellServices.SwitchCurrentChip(999));
            Assert.Contains("TestChip", ChipDomainShellServices.CurrentChipInfo);
            Assert.Contains(messages, m => m.Contains("未能找到芯片模型"));
        }

        [Fact]
        public void SwitchReadsDefaultsAndRegisterLinkedValues()
        {
            Assert.Equal(60, Data.GetCurrentChipPropertyValue<int>("params/Refresh"));
            // Gain is linked to bits 0..7 of register 1 (0x00F0), ScanType to an interop getter.
            Assert.Equal(240, Data.GetCurrentChipPropertyValue<int>("params/Gain"));
            Assert.Equal(1, Data.GetCurrentChipPropertyValue<byte>("params/ScanType"));
            Assert.Equal(0x0002, Register("G", 0));
        }

        [Fact]
        public void SettingAPropertyRunsTheFormulasThatUseIt()
        {
            Set("params/Refresh", 50);
            Assert.Equal(50, Data.GetCurrentChipPropertyValue<int>("params/Refresh"));
            // DoubleRefresh: refresh * 2 plus the shared operator AddTen.
            Assert.Equal(110, Data.GetCurrentChipPropertyValue<int>("params/Doubled"));
        }

        [Fact]
        public void ValuesOutsideThePropertyRangeAreIgnored()
        {
            Set("params/Refresh", 500);
            Assert.Equal(60, Data.GetCurrentChipPropertyValue<int>("params/Refresh"));
        }

        [Fact]
        public void InteropPropertyIsStoredInRegisterBits()
        {
            Set("params/ScanType", 5);
            Assert.Equal(4, Register("R", 2, 0, 5));
            Assert.Equal(4, Register("B", 2, 0, 5));
            Assert.Equal(5, Data.GetCurrentChipPropertyValue<byte>("params/ScanType"));
        }

        [Fact]
        public void BoundElementsAreLaidOutAndWriteEditsToTheModel()
        {
            Assert.True(ChipDomainShellServices.UIInterops.GetUIElement<TestBox>("container_params", "txt_level", out var level));
            // Auto layout, two per line from (10,10) with 100x20 elements and gaps of 5.
            Assert.Equal(new[] { 10f, 35f, 100f, 20f }, new[] { level.X, level.Y, level.W, level.H });

            Assert.True(ChipDomainShellServices.UIInterops.GetUIElement<TestBox>("container_params", "txt_refresh", out var box));
            Assert.Equal("60", box.Text);
            box.Edit("75");
            Assert.Equal(75, Data.GetCurrentChipPropertyValue<int>("params/Refresh"));
            Assert.False(ChipDomainShellServices.UIInterops.GetUIElement<TestBox>("container_params", "missing", out _));
        }

        [Fact]
        public void RegisterGridShowsDefaultsAndItsEditsUpdateLinkedPropertiesAndFormulas()
        {
            Assert.Equal(new[] { "Index", "R", "G", "B" }, Grid.Columns);
            Assert.Equal(4, Grid.Rows.Count);

            Grid.Edit(2, 1, "64");
            Assert.Equal(0x64, Register("G", 1));
            Assert.Equal("0064", Grid.Rows[1][2]);
            Assert.Equal(100, Data.GetCurrentChipPropertyValue<int>("params/Gain"));
            // Shared formula HalfGain follows Gain.
            Assert.Equal(50, Data.GetCurrentChipPropertyValue<int>("params/Half"));
        }

        [Fact]
        public void RedRegisterEditRecalculatesTheGrayScaleWithinItsRange()
        {
            Grid.Edit(1, 1, "0032");
            Assert.Equal(250, Data.GetCurrentChipPropertyValue<int>("params/Level"));
            Grid.Edit(1, 1, "00FF");
            Assert.Equal(1000, Data.GetCurrentChipPropertyValue<int>("params/Level"));
        }

        [Fact]
        public void RegisterGridIgnoresEditsThatAreNotA16BitHexValue()
        {
            Grid.Edit(1, 0, "xyz");
            Grid.Edit(1, 0, "10000");
            Assert.Equal(0x0001, Register("R", 0));
            Grid.Edit(1, 0, "1");
            Assert.Equal("0001", Grid.Rows[0][1]);
        }

        [Fact]
        public void ReinjectedRegisterGridShowsTheCurrentRegisterValues()
        {
            var regs = Data.GetCurrentChipRegisters();
            regs[1].g = 0x0064;
            Assert.True(Data.SetCurrentChipRegisters(regs));
            ChipDomainShellServices.UIInterops.InjectContainer("container_registers", ref fx.RegistersPanel);
            Assert.Equal("0064", Grid.Rows[1][2]);
        }

        [Fact]
        public void ReadsRegistersAndPropertiesOfChipsThatAreNotCurrent()
        {
            Set("params/Refresh", 90);
            Assert.Equal(60, Data.GetAnotherChipPropertyAnonymous(107, "V1.0", "params/Refresh"));
            Assert.Null(Data.GetAnotherChipPropertyAnonymous(999, "V1.0", "params/Refresh"));
            Assert.Equal(90, Data.GetCurrentChipPropertyAnonymous("params/Refresh"));
            Assert.Equal(0x00F0, Data.GetDefaultChipRegisters(108, "V1.0")[1].g);
            Assert.Equal(0x0003, Data.GetAnotherChipRegisters(108, "V1.0")[0].b);
            Assert.Empty(Data.GetAnotherChipRegisters(999, "V1.0"));
        }

        [Fact]
        public void ImportedPackageIsLoadedAndItsVersionRegistered()
        {
            string bin = Path.Combine(Path.GetTempPath(), "rt_" + System.Guid.NewGuid().ToString("N") + ".bin");
            ChipDomainFixture.WritePackageBin(bin, "Imported", 110);
            Assert.True(ChipDomainShellServices.VersionsManager.ImportChipBin(bin, out var header));
            Assert.Equal("Imported", header.Name);
            Assert.Equal(0, ChipDomainShellServices.VersionsManager.FindVersionIndex(110, "V1.0"));
            Assert.Equal("Imported", Data.GetAllChipNameMap()[110]);
            Assert.False(ChipDomainShellServices.VersionsManager.ImportChipBin(bin + ".missing", out _));
        }

        [Fact]
        public void WritingAllRegistersUpdatesModelAndGrid()
        {
            var regs = Data.GetCurrentChipRegisters();
            regs[0].r = 0x1234;
            Assert.True(Data.SetCurrentChipRegisters(regs));
            Assert.Equal(0x1234, Register("R", 0));
            Assert.Equal("1234", Grid.Rows[0][1]);
        }

        [Fact]
        public void WritingAllRegistersRefreshesLinkedProperties()
        {
            var regs = Data.GetCurrentChipRegisters();
            // Gain is linked to bits 0..7 of register 1.
            regs[1].r = 0x0064;
            Assert.True(Data.SetCurrentChipRegisters(regs));
            Assert.Equal(100, Data.GetCurrentChipPropertyValue<int>("params/Gain"));
        }

        [Fact]
        public void ChipWithAnInteropWithoutGetterCanBeReadAndSwitchedTo()
        {
            Assert.Null(Data.GetAnotherChipPropertyAnonymous(108, "V1.0", "params/Level"));
            try
            {
                Assert.True(ChipDomainShellServices.SwitchCurrentChip(108));
                Assert.Contains("ZipChip", ChipDomainShellServices.CurrentChipInfo);
            }
            finally
            {
                ChipDomainShellServices.SwitchCurrentChip(107);
            }
        }
    }
}
