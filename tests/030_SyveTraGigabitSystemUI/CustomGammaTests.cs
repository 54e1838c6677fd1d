extern alias UI030;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GammaCoreProcess;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;
using Tests.LCTCommandManager;
using UI030::SyveTra.GigabitSystem.UI;
using Xunit;
using GammaAdjustInfo = UI030::SyveTra.GigabitSystem.UI.GammaAdjustInfo;

namespace Tests.DisplayAdjust030
{
    public class CustomGammaTests
    {
        [Fact]
        public void TheGammaCurveRunsFromZeroToTheMaximum()
        {
            int[] curve = Frm_CustomGamma.GetCurve(256, 65535, 2.2);

            Assert.Equal(0, curve[0]);
            Assert.Equal(65535, curve[255]);
            Assert.Equal((int)Math.Round(65535 * Math.Pow(128 / 255.0, 2.2)), curve[128]);
        }

        [Fact]
        public void ThePagesTablesComeBackAsTheCardsTakeThem()
        {
            int[] values = Frm_CustomGamma.GetCurve(256, 0x3FFFF, 2.2);
            GammaAdjustInfo info = new GammaAdjustInfo
            {
                HDMode = HDEnableMode.Bit8,
                Gamma8BitTable = CorrectionGlobal.GetGammaTable(values),
                ExtendGamma8BitTable = CorrectionGlobal.GetExtendGammaTable(values),
            };
            using (Frm_CustomGamma form = new Frm_CustomGamma(info, new ScanBoardProperty(), true, true))
            {
                Assert.Equal(info.Gamma8BitTable, form.GammaTable);
                Assert.Equal(info.ExtendGamma8BitTable, form.ExtendGammaTable);
                Assert.Equal(new byte[512], form.GreenGammaTable);
            }
        }

        [Fact]
        public void TheReadTablesGoBackToTheCardsInTheirWords()
        {
            Dictionary<string, int[]> read = new Dictionary<string, int[]> { { "R", new[] { 1, 0x3FFFF } }, { "G", new[] { 2, 3 } }, { "B", new[] { 4, 5 } } };
            List<Tuple<int, int, int, int>> blocks = new List<Tuple<int, int, int, int>> { Tuple.Create(4, 0x100, 2, 18), Tuple.Create(4, 0x200, 2, 18) };
            using (Frm_CustomGamma form = new Frm_CustomGamma(new GammaAdjustInfo(), read, true, DistrubutedModel.Normal, blocks, new ScanBoardProperty(), true))
            {
                List<KeyValuePair<uint, byte[]>> frames = form.GetScannerBlocks();

                Assert.Equal(new uint[] { 0x100, 0x200 }, frames.Select(f => f.Key).ToArray());
                // 18-bit values sit in the top of a 32-bit word: 1 << 14 = 0x00004000, 0x3FFFF << 14 = 0xFFFFC000.
                Assert.Equal(new byte[] { 0x00, 0x40, 0x00, 0xC0 }, frames[0].Value.Take(4).ToArray());
                Assert.Equal(new byte[] { 0x00, 0x00, 0xFF, 0xFF }, frames[1].Value.Take(4).ToArray());
                Assert.Equal(12, frames[0].Value.Length);
            }
        }

        [Fact]
        public void ASixteenBitTwoByteTableGoesToTheCardsAsPlainWords()
        {
            // An 8-bit source's 16-bit table (GetCustomGammaAdd: 2 bytes a value, no expansion block).
            Dictionary<string, int[]> read = new Dictionary<string, int[]> { { "R", new[] { 0x1234, 0xFFFF } }, { "G", new[] { 2, 3 } }, { "B", new[] { 4, 5 } } };
            List<Tuple<int, int, int, int>> blocks = new List<Tuple<int, int, int, int>> { Tuple.Create(4, 0x100, 2, 16) };
            using (Frm_CustomGamma form = new Frm_CustomGamma(new GammaAdjustInfo(), read, true, DistrubutedModel.Normal, blocks, new ScanBoardProperty(), true))
            {
                Assert.Equal(new byte[] { 0x34, 0x12, 0xFF, 0xFF }, form.GetScannerBlocks().Single().Value.Take(4).ToArray());
            }
        }

        [Fact]
        public void ASixteenBitTwoByteTableReadFromTheCardsKeepsItsValues()
        {
            OnPage(page => Assert.Equal(new[] { 0x1234, 0xFFFF }, page.RestoreGammaTable(new byte[] { 0x34, 0x12, 0xFF, 0xFF }, 2, 16)));
        }

        [Fact]
        public void ABrightnessBetweenTableEntriesIsScaledFromTheNextHigherEntry()
        {
            OnPage(page =>
            {
                // Entries for 20, 50 and 80 %; the bar at 102 of 255 asks for 40 %: global 40 * 255 / 50.
                ColorTempSegment segment = new ColorTempSegment { ColorTempValue = "6500", ColorTempBrighInfoList = new List<ColorTempBrightInfo>() };
                foreach (int level in new[] { 20, 50, 80 })
                {
                    segment.ColorTempBrighInfoList.Add(new ColorTempBrightInfo { BrightValue = level, RedBright = 200, GreenBright = 200, BlueBright = 200 });
                }
                Set(page, "_colorTempTable", new ColorTempTable { ColorTempSegmentList = new List<ColorTempSegment> { segment } });
                Set(page, "_selectedColorTempIndex", 0);
                page.Controls.Find("hScrollBar_BrightValue", true).Cast<System.Windows.Forms.ScrollBar>().Single().Value = 102;

                typeof(UC_MannualAdjust).GetMethod("GetColorTempInfoAndSendData", Flags).Invoke(page, null);

                Assert.Equal((byte)204, typeof(UC_MannualAdjust).GetField("_globalBright", Flags).GetValue(page));
            });
        }

        [Fact]
        public void AnExportedTableImportsAgain()
        {
            string path = Path.Combine(Path.GetTempPath(), "h030_gamma.xlsx");
            Dictionary<string, int[]> table = new Dictionary<string, int[]> { { "R", new[] { 0, 10 } }, { "G", new[] { 1, 11 } }, { "B", new[] { 2, 12 } } };
            GammaMethodTool tool = new GammaMethodTool();

            Assert.True(tool.ExportGammaTable(path, table));
            Dictionary<string, int[]> back;
            Assert.True(tool.ImportGammaTable(path, out back));

            Assert.Equal(table["G"], back["G"]);
            Assert.Equal(table["B"], back["B"]);
        }

        [Fact]
        public void TheGammaValueGoesToEachPortOfTheScreen()
        {
            AckProxy proxy = new AckProxy("COM1");
            GammaSend send = new GammaSend(proxy, Display(), null);

            Assert.True(send.SendGammaValue(22));

            Assert.Equal(new byte[] { 0, 1 }, proxy.Writes.Select(w => w.PortAddr).OrderBy(p => p).ToArray());
            Assert.All(proxy.Writes, w => Assert.Equal(AddressMapping.GammaAddr, AckProxy.Address(w)));
        }

        [Fact]
        public void ARefusedTableFileFailsTheSendButTheValueIsStillWritten()
        {
            AckProxy proxy = new AckProxy("COM1");

            Assert.False(new GammaSend(proxy, Display(), null).SendGamma(HDEnableMode.Bit8, false, 254));
            Assert.Equal(2, proxy.Writes.Count);
        }

        private static PhysicalDisplayInfo Display()
        {
            StandardLEDDisplayInfo screen = new StandardLEDDisplayInfo();
            screen.SetScreenSbColsAndRows(2, 1);
            screen.ScannerRegionList = new List<ScanBoardRegionInfo>
            {
                new ScanBoardRegionInfo { SenderIndex = 0, PortIndex = 0, ConnectIndex = 0, Width = 64, Height = 32 },
                new ScanBoardRegionInfo { SenderIndex = 0, PortIndex = 1, ConnectIndex = 0, Width = 64, Height = 32 },
            };
            return new PhysicalDisplayInfo { LedInfoDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM1", new List<ILEDDisplayInfo> { screen } } } };
        }

        private const System.Reflection.BindingFlags Flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;

        private static void Set(object target, string field, object value) => target.GetType().GetField(field, Flags).SetValue(target, value);

        /// <summary>A page over a screen without ports or server, made where its colour-restore view model finds the shipped default block.</summary>
        private static void OnPage(Action<UC_MannualAdjust> act) => Tests.SyveTraGigabitSystemUI176.ColorRestoreDefaultTests.WithShippedDefaultBlock(() =>
        {
            using (UC_MannualAdjust page = new UC_MannualAdjust(null, new PhysicalDisplayInfo { LedInfoDic = new Dictionary<string, List<ILEDDisplayInfo>>() }, 0, null, null, null, null))
            {
                act(page);
            }
        });
    }
}
