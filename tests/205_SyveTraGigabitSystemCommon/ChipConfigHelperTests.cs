using System;
using System.IO;
using SyveTra.GigabitSystem.Common.Chip;
using Xunit;

namespace Tests.GigabitSystemCommon
{
    public class ChipConfigHelperTests
    {
        private const string ChipUsedXml =
            "<?xml version=\"1.0\"?>\n" +
            "<ChipMarkers>\n" +
            "  <ChipMarker><ID>1</ID><Text>Maker</Text>\n" +
            "    <ChipSeries>\n" +
            "      <ChipSerie><ID>2</ID><Text>Series</Text>\n" +
            "        <ChipModels>\n" +
            "          <ChipModel><Text>MBI5153</Text><Hide>0</Hide><MainID>33</MainID><IsCabinetToolChip>0</IsCabinetToolChip></ChipModel>\n" +
            "          <ChipModel><Text>Hidden</Text><Hide>1</Hide><MainID>34</MainID><IsCabinetToolChip>0</IsCabinetToolChip></ChipModel>\n" +
            "          <ChipModel><Text>ToolChip</Text><Hide>0</Hide><MainID>274</MainID><IsCabinetToolChip>1</IsCabinetToolChip></ChipModel>\n" +
            "        </ChipModels>\n" +
            "      </ChipSerie>\n" +
            "    </ChipSeries>\n" +
            "  </ChipMarker>\n" +
            "</ChipMarkers>\n";

        [Fact]
        public void TheChipUsedFileListsTheShownChipsAndTheCabinetToolChips()
        {
            string file = Path.Combine(Path.GetTempPath(), "ChipUsed_" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(file, ChipUsedXml);
            try
            {
                var chips = ChipConfigHelper.GetChipsUsed(file);

                Assert.Equal(2, chips.Count);
                Assert.Equal("MBI5153", chips[33]);
                Assert.Equal("ToolChip", chips[274]);
                Assert.False(chips.ContainsKey(34));
                Assert.Equal(274, Assert.Single(ChipConfigHelper.CabinetToolDriveChip).MainID);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AMissingOrBrokenFileGivesNoList()
        {
            string file = Path.Combine(Path.GetTempPath(), "ChipUsed_" + Guid.NewGuid().ToString("N") + ".config");
            Assert.Null(ChipConfigHelper.GetChipsUsed(file));

            File.WriteAllText(file, "<ChipMarkers><ChipMarker>");
            try
            {
                Assert.Null(ChipConfigHelper.GetChipsUsed(file));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
