extern alias UI276;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using SyveTra.GigabitSystem.Common;
using UI276::SyveTra.GigabitSystem.Control;
using UI276::SyveTra.GigabitSystem.UI;
using UI276::SyveTra.GigabitSystem.UI.ExtendCapability;
using UI276::SyveTra.GigabitSystem.UI.ScanBoardSender;
using Xunit;
using static Tests.NovaGigabitController.DemoScreenConfig;

namespace Tests.SyveTraGigabitSystemUI276
{
    [Collection("WinForms")]
    public class ETests
    {
        [Fact]
        public void CloudLevelItemsBecomeAFactoryTypeTree()
        {
            var items = new List<LevelItem>
            {
                new LevelItem { id = 3, pid = 2, name = "P10" },
                new LevelItem { id = 1, pid = 0, name = "Factory" },
                new LevelItem { id = 2, pid = 1, name = "Outdoor" },
                new LevelItem { id = 4, pid = 0, name = "Other" },
            };

            List<TreeNodeItem> tree = UC_LoadingRcfgx.GetTreeNodeItems(items);

            Assert.Equal(new[] { 1, 4 }, tree.Select(n => n.ID));
            TreeNodeItem outdoor = Assert.Single(tree[0].Child);
            Assert.Equal("Outdoor", outdoor.Name);
            Assert.Equal(3, Assert.Single(outdoor.Child).ID);
        }

        [Fact]
        public void SettingsAndBinFilesArePackedUnderTheirRelativeNames()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(root);
            try
            {
                var helper = new ScanBoardHelper();
                File.WriteAllText(root + "a.xml", "<x/>");
                Assert.True(helper.IsWriteSendCarDataToFile(root + "a.bin", new byte[] { 1, 2, 3 }));

                helper.ZipFileFromDirectory(root + "a.xml", root + "a.bin", root, root + "out.zip", 9);

                using (var zip = new ZipFile(root + "out.zip"))
                {
                    Assert.Equal(new[] { "a.xml", "a.bin" }, zip.Cast<ZipEntry>().Select(e => e.Name));
                    Assert.Equal(3, zip.GetEntry("a.bin").Size);
                }
                Assert.False(helper.IsWriteSendCarDataToFile(root + "b.bin", null));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void FlashesOfABusAreRenumberedAndTheLastIsFound()
        {
            using (var grid = new FlashTopDataGridView())
            {
                grid.ScannerCols = 2;
                grid.ScannerRows = 2;
                var first = new FlashTopologyAndMeaasge { SerialNumOfThisBus = 1, FlashSerialNumOnThisBus = 5 };
                var second = new FlashTopologyAndMeaasge { SerialNumOfThisBus = 1, FlashSerialNumOnThisBus = 0 };
                grid.SetScannerRegionInfo(grid.GetPosKey(0, 0), "SelectedColor", first);
                grid.SetScannerRegionInfo(grid.GetPosKey(1, 1), "SelectedColor", second);

                grid.UpdateSequenceNumber("1");

                Assert.Equal(1, first.FlashSerialNumOnThisBus);
                Assert.Equal(2, second.FlashSerialNumOnThisBus);
                object last;
                string key;
                Assert.True(grid.FindMaxInfo("1", out last, out key));
                Assert.Same(second, last);
                Assert.Equal("1_1", key);
                Assert.False(grid.FindMaxInfo("2", out last, out key));
            }
        }

        /// <summary>
        /// 通用异形屏's 下移 on port 1's chain 1, 2, 3: cabinet 2 swaps with 3; the cabinet then last is told it cannot
        /// move (the box answered) and keeps its number, so the chain has no gap.
        /// </summary>
        [Fact]
        public void IrregularMoveDownOfThePortsLastCabinetLeavesTheChainAsItIs()
        {
            using (var boxes = new System.Windows.Forms.Timer() { Interval = 100 })
            using (var page = new UC_LEDScreen_CommonIrregular(LEDDisplyType.CommonIrregularType))
            {
                AnswerNo(boxes);
                var layout = Field<Nova.ComplexControl.ComplexDragScreenRectangleGrid>(page, "dragRectangleGridLayout_Screen");
                for (ushort i = 1; i <= 3; i++)
                {
                    layout.AddGrid("", 1, 1, i, false, System.Drawing.Color.Empty, new System.Drawing.Rectangle(i * 128, 0, 128, 64), null);
                }
                var moveDown = typeof(UC_LEDScreen_CommonIrregular).GetMethod("button_cabinetDown_Click", Flags);
                layout.CurSelectedGridInfoList.Add(layout.CurGridInfoList[1]);
                moveDown.Invoke(page, new object[] { null, System.EventArgs.Empty });
                Assert.Equal(new[] { 1, 3, 2 }, layout.CurGridInfoList.Select(g => (int)g.ConnectIndex));

                moveDown.Invoke(page, new object[] { null, System.EventArgs.Empty });
                boxes.Stop();
                Assert.Equal(new[] { 1, 3, 2 }, layout.CurGridInfoList.Select(g => (int)g.ConnectIndex));
            }
        }

        [Fact]
        public void LS9918CompensationAndMinimumPulseWaitUntilTheTypedTextIsANumber()
        {
            using (var page = new UC_LS9918Extend())
            {
                double compensation = page._ls9918Secial.ls9918Data.CompensateValue;
                int minPulse = page._ls9918Secial.ls9918Data.MinWidth;

                Field<System.Windows.Forms.TextBox>(page, "textBox_Conpensate").Text = "-";
                Field<System.Windows.Forms.TextBox>(page, "textBox_minPulse").Text = "-";

                Assert.Equal(compensation, page._ls9918Secial.ls9918Data.CompensateValue);
                Assert.Equal(minPulse, page._ls9918Secial.ls9918Data.MinWidth);
            }
        }
    }
}
