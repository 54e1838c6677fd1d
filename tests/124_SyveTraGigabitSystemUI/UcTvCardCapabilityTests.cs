using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI124
{
    // Reading a parameter file needs the decode-chip plug-ins in ChipLib (the XmlInclude types of
    // DecodeChipParamBase); without them only the paths that reject a file can run.
    [Collection("WinForms")]
    public class UcTvCardCapabilityTests
    {
        private static UC_TVCardCapability Capability(bool chipKnown)
        {
            Dictionary<ChipType, ChipInfo> chips = new Dictionary<ChipType, ChipInfo>();
            if (chipKnown)
            {
                chips.Add(ChipType.Chip_MBI5028, new ChipInfo(ChipType.Chip_MBI5028, "MBI5028", true, false, false, 16, null));
            }
            UC_TVCardCapability capability = new UC_TVCardCapability(chips, 60);
            capability.Size = new System.Drawing.Size(558, 454);
            return capability;
        }

        [Fact]
        public void AMissingOrForeignFileChangesNothing()
        {
            string foreign = Path.Combine(Path.GetTempPath(), "tvcard_" + Guid.NewGuid().ToString("N") + ".rcfg");
            File.WriteAllText(foreign, "<Other />");
            using (UC_TVCardCapability capability = Capability(true))
            {
                capability.ParameterFilePath = foreign + ".missing";
                Assert.Equal("", capability.ParameterFilePath);
                capability.ParameterFilePath = foreign;
                Assert.Equal(16, capability.ScanBordPropertyFromFile.StandardLedModuleProp.ModulePixelCols);
                Assert.False(capability.Controls.Find("groupBox_ScanBordProperty", true)[0].Enabled);
            }
            File.Delete(foreign);
        }
    }
}
