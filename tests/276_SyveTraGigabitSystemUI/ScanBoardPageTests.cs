extern alias UI276;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using UI276::SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI276
{
    /// <summary>
    /// The receiving-card page shows the extend page of the driver chip chosen in its chip list, from the
    /// plug-ins of out/ChipLib (copied into the program folder's ChipLib under names of this test's own,
    /// removed afterwards).
    /// </summary>
    [Collection("WinForms")]
    public class ScanBoardPageTests
    {
        [Fact]
        public void ChoosingADriverChipShowsThatChipsExtendPage()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "out", "ChipLib")))
            {
                dir = dir.Parent;
            }
            Assert.NotNull(dir);
            string chipLib = Path.Combine(Application.StartupPath, "ChipLib");
            var copies = new List<string>();
            try
            {
                Directory.CreateDirectory(chipLib);
                foreach (string name in new[] { "SyveTra.GigabitSystem.ChipDataClass.058.dll", "SyveTra.GigabitSystem.ChipDataClass.336.dll" })
                {
                    string copy = Path.Combine(chipLib, "UiTest276." + name);
                    File.Copy(Path.Combine(dir.FullName, "out", "ChipLib", name), copy, true);
                    copies.Add(copy);
                }
                // ChipUIMaker scans ChipLib once, when first used: it scans again with the copies in place.
                FieldInfo scan = typeof(ChipUIMaker).GetField("_chipReverberator", BindingFlags.NonPublic | BindingFlags.Static);
                scan.SetValue(null, Activator.CreateInstance(scan.FieldType, true));

                using (Form form = new Form())
                {
                    UC_ScanBoard page = new UC_ScanBoard();
                    form.Controls.Add(page);
                    page.ChipBuildInAttributeDict = new Dictionary<ChipType, ChipInfo>()
                    {
                        { ChipType.Chip_SM16380, null }, { ChipType.Chip_LS9935, null }, { ChipType.Chip_MBI5036, null }
                    };
                    page.ScanBoardProp = new ScanBoardProperty();
                    ComboBox chips = (ComboBox)page.Controls.Find("comboBox_DriverChip", true).Single();
                    Panel chipPage = (Panel)page.Controls.Find("panel_ChipPage", true).Single();

                    chips.SelectedItem = ChipType.Chip_SM16380;
                    Assert.Equal("UC_SM16380Extend", Assert.Single(chipPage.Controls.Cast<Control>()).GetType().Name);
                    Assert.Equal(ChipType.Chip_SM16380, page.ScanBoardProp.StandardLedModuleProp.DriverChipType);

                    chips.SelectedItem = ChipType.Chip_LS9935;
                    Assert.Equal("UC_LS9935Extend", Assert.Single(chipPage.Controls.Cast<Control>()).GetType().Name);
                }
            }
            finally
            {
                copies.ForEach(File.Delete);
            }
        }
    }
}
