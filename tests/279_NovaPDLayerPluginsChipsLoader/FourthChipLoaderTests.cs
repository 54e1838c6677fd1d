using System;
using System.IO;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipsLoader;
using Xunit;

namespace Tests.ChipsLoader
{
    public class FourthChipLoaderTests
    {
        // The loader lists Path.Combine(BaseDirectory, "Resource\\ChipLib"); ChipManager runs scripts from
        // BaseDirectory + "Resource\\ChipLib\\". They are one folder when BaseDirectory ends in a separator,
        // which the test host's does not, so the script is written to both.
        private static readonly string ChipDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resource", "ChipLib");
        private static readonly string ScriptDir = AppDomain.CurrentDomain.BaseDirectory + @"Resource\ChipLib";

        static FourthChipLoaderTests()
        {
            // The loader reads the chip folder once, in its static constructor.
            Directory.CreateDirectory(ChipDir);
            Directory.CreateDirectory(ScriptDir);
            // Every chip engine runs the folder's common script first (the same one the JsParser tests write).
            string common = ScriptDir + @"\Common.js";
            try
            {
                if (!File.Exists(common)) File.WriteAllText(common, "var CommonOffset = 5;");
            }
            catch (IOException)
            {
            }
            string script = "function getID() { return 4660; }\nfunction getName() { return 'Pair chip'; }\n";
            File.WriteAllText(Path.Combine(ChipDir, "H40PAIRCHIP.js"), script);
            File.WriteAllText(ScriptDir + @"\H40PAIRCHIP.js", script);
            File.WriteAllText(Path.Combine(ChipDir, "H40PAIRCHIP.nrf"), "{}");
            File.WriteAllText(Path.Combine(ChipDir, "H40LONECHIP.nrf"), "{}");
        }

        [Fact]
        public void LoadsOnlyChipsWithScriptAndSettingsFile_AndIndexesThemById()
        {
            Assert.Contains("H40PAIRCHIP", FourthChipLoader.GetChips());
            Assert.DoesNotContain("H40LONECHIP", FourthChipLoader.GetChips());
            Assert.Equal(4660, FourthChipLoader.GetChipId("H40PAIRCHIP"));
            Assert.Equal("H40PAIRCHIP", ModuleChipTypeHelpher.Parse(4660));
            Assert.Equal(4660, ModuleChipTypeHelpher.ParseWithNameStr("H40PAIRCHIP"));
            Assert.True(ModuleChipTypeHelpher.IsDefined(4660));
        }

        [Fact]
        public void UnknownChip_GivesFailureIdAndEmptyName()
        {
            Assert.Equal(0xffff, FourthChipLoader.GetChipId("H40NOSUCHCHIP"));
            Assert.Equal("", ModuleChipTypeHelpher.Parse(-7));
            Assert.Equal(0, ModuleChipTypeHelpher.ParseWithNameStr("H40NOSUCHCHIP"));
        }

        [Fact]
        public void ReceiverCardSettings_SaveThenLoadByChipName()
        {
            string name = "H40SAVED" + Guid.NewGuid().ToString("N");
            string file = Path.Combine(ChipDir, name + ".nrf");
            try
            {
                Assert.True(ScanboardConfig.SaveEntityToFile(new ReceiverCard(), file));
                Assert.NotNull(FourthChipLoader.GetFourthGenerationReceiverCard(name));
                Assert.Null(FourthChipLoader.GetFourthGenerationReceiverCard(name + "missing"));
                Assert.False(ScanboardConfig.SaveEntityToFile(new ReceiverCard(), Path.Combine(ChipDir, "nodir", "x", name + ".nrf")));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
