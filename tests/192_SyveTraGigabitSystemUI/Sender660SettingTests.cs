using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.Sender660Setting
{
    [Collection("WinForms")]
    public class Sender660SettingTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private const uint BaseAddr = 0x0F000000;

        // The card's directory as Sender660ConfigAccessor parses it.
        private static List<Configuration660DataPrams> ParseDirectory(List<ScanBdRecordNoSendParams> records)
        {
            byte[] block = records.Where(r => r.ScanBdAddr >= BaseAddr && r.ScanBdAddr < BaseAddr + 12 * 1024)
                .OrderBy(r => r.ScanBdAddr).SelectMany(r => r.ParamsData).ToArray();
            var args = new object[] { block, null };
            var accessor = new Sender660ConfigAccessor(null, "");
            accessor.GetType().GetMethod("ParseSender660Data", Any).Invoke(accessor, args);
            return ((ReadSsender660ConfigInfo)args[1]).ConfigurationDataParamsList;
        }

        private static Configuration660DataPrams OnCard(string name, uint id, uint addr)
        {
            return new Configuration660DataPrams { ConfigFileName = name, ConfigFileID = id, ParamsAddr = addr, ParamsDateLength = 0x1800, FilePseudoCode = new byte[256] };
        }

        [Fact]
        public void MovingAFileUpOnThePageSavesTheCardsDirectoryInTheNewOrder()
        {
            using (var page = new Frm_Sender660Setting())
            {
                page.GetType().GetMethod("Init", Any).Invoke(page, null);
                var read = new ReadSsender660ConfigInfo(new List<Configuration660DataPrams> { OnCard("Hall", 1, BaseAddr + 0x3000), OnCard("Stage", 2, BaseAddr + 0x5000) }, true, ReadConfigRes.Succeed);
                page.GetType().GetMethod("OnGet660ConfigCallBack", Any).Invoke(page, new object[] { read, null });
                var creator = (Sender660ConfigDataCreator)page.GetType().GetField("_sender660Creator", Any).GetValue(page);
                Assert.Equal(Sender660OperateError.NO_CHANGED, creator.Get660DataPackV20(BaseAddr, out _, out _, 1425408, out _));

                var list = (ListBox)page.GetType().GetField("listBox_fileInfo", Any).GetValue(page);
                ((BindingSource)page.GetType().GetField("_configBs", Any).GetValue(page)).Position = 1;
                page.GetType().GetMethod("crystalButton_moveUp_Click", Any).Invoke(page, new object[] { null, null });
                Assert.Equal("Stage", ((ComboBoxDataSet)list.Items[0]).Name);

                creator = (Sender660ConfigDataCreator)page.GetType().GetField("_sender660Creator", Any).GetValue(page);
                Assert.Equal(Sender660OperateError.NOTHING_WRONG, creator.Get660DataPackV20(BaseAddr, out var records, out var files, 1425408, out _));
                Assert.Empty(files);
                var back = ParseDirectory(records);
                Assert.Equal(new[] { "Stage", "Hall" }, back.Select(c => c.ConfigFileName));
                Assert.Equal(new[] { BaseAddr + 0x5000, BaseAddr + 0x3000 }, back.Select(c => c.ParamsAddr));
                Assert.Equal(new uint[] { 2, 1 }, back.Select(c => c.ConfigFileID));
            }
        }

        [Fact]
        public void RenamingAndDeletingChangeTheDirectoryAndNamesStayUnique()
        {
            var creator = new Sender660ConfigDataCreator(new List<Configuration660DataPrams> { OnCard("A", 1, BaseAddr + 0x3000), OnCard("B", 2, BaseAddr + 0x5000), OnCard("C", 3, BaseAddr + 0x7000) });
            Assert.Equal(Sender660OperateError.EXIST, creator.ChangedConfigurationName("A", "B", NSCardType.MCTRL660_Pro));
            creator.ChangedConfigurationName("A", "Lobby", NSCardType.MCTRL660_Pro);
            Assert.Equal(Sender660OperateError.NO_THIS_FILE, creator.DeleteConfiguration("A"));
            creator.DeleteConfiguration("B");
            Assert.Equal(Sender660OperateError.EXIST, creator.AddOneConfiguration("C", new ScanBoardProperty(), new SenderProperty(), NSCardType.MCTRL660_Pro, out _));

            creator.Get660DataPackV20(BaseAddr, out var records, out _, 1425408, out _);
            var back = ParseDirectory(records);
            Assert.Equal(new[] { "Lobby", "C" }, back.Select(c => c.ConfigFileName));
            Assert.Equal(BaseAddr + 0x7000, back[1].ParamsAddr);
        }

        [Fact]
        public void ADeviceNameKeepsTwelveLettersButATwoInOneBoxTakesAnyText()
        {
            using (var dlg = new Frm_Change660FileName { IsDeviceRename = true })
            {
                var box = (TextBox)dlg.GetType().GetField("textBox_newFileName", Any).GetValue(dlg);
                var keyUp = dlg.GetType().GetMethod("textBox_newFileName_KeyUp", Any);
                box.Text = "SenderCardNorth";
                keyUp.Invoke(dlg, new object[] { box, new KeyEventArgs(Keys.H) });
                Assert.Equal("SenderCardNo", box.Text);
                box.Text = "Card-1";
                keyUp.Invoke(dlg, new object[] { box, new KeyEventArgs(Keys.D1) });
                Assert.Equal("", box.Text);

                dlg.IsTwoInOneDevice = CustomTransform.IsTwoInOneDevice(NSCardType.TwoInOne);
                box.Text = "Card-1 北";
                keyUp.Invoke(dlg, new object[] { box, new KeyEventArgs(Keys.D1) });
                Assert.Equal("Card-1 北", box.Text);
            }
        }
    }
}
