using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Nova.GrayLevelFileInfo;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.GrayLevelFileInfo
{
    public class GrayLevelFileTests
    {
        private static GrayLevelList Sample()
        {
            var list = new GrayLevelList
            {
                XmlFileDataValue = new XmlFileData { SelectChipType = ChipType.Chip_DP3264, RefreshRate = 3840, GrayLevel = "16bit" }
            };
            list.GrayLevelDataList.Add(new GrayLevelData { SerialNumber = 1, DataA = 10, DataB = 20, DataC = 30, DataD = 40, DataE = 50, DataF = 60 });
            return list;
        }

        [Fact]
        public void AGrayLevelFileIsWrittenAndReadBack()
        {
            var formatter = new BinaryFormatter();
            var cdf = new List<CDFTotalList> { new CDFTotalList { SelectChipType = ChipType.Chip_DP3264, RefreshRate = 1920, GrayLevel = "14bit", CDFData = 7, MaxSubFieldRatio = 3 } };
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, new object[] { Sample(), cdf });
                stream.Position = 0;
                var back = (object[])formatter.Deserialize(stream);

                var list = (GrayLevelList)back[0];
                Assert.True(list.XmlFileDataValue.SelectChipType == ChipType.Chip_DP3264);
                Assert.Equal(3840, list.XmlFileDataValue.RefreshRate);
                Assert.Equal(60, list.GrayLevelDataList[0].DataF);

                var total = ((List<CDFTotalList>)back[1])[0];
                Assert.Equal("Chip_DP3264", total.SelectChipType.ToString());
                Assert.Equal(7, total.CDFData);
                Assert.Equal(3, total.MaxSubFieldRatio);
            }
        }

        [Fact]
        public void EditingACopyLeavesTheSourceAlone()
        {
            GrayLevelList source = Sample();
            var copy = (GrayLevelList)source.Clone();
            copy.XmlFileDataValue.RefreshRate = 60;
            copy.GrayLevelDataList[0].DataC = 99;
            copy.GrayLevelDataList.Add(new GrayLevelData());

            Assert.Equal(3840, source.XmlFileDataValue.RefreshRate);
            Assert.Equal(30, source.GrayLevelDataList[0].DataC);
            Assert.Single(source.GrayLevelDataList);
            Assert.Equal(40, copy.GrayLevelDataList[0].DataD);

            var total = new CDFTotalList { GrayLevel = "12bit", CDFData = 5, MaxSubFieldRatio = 2 };
            var totalCopy = (CDFTotalList)total.Clone();
            totalCopy.CDFData = 6;
            Assert.Equal(5, total.CDFData);
            Assert.Equal("12bit", totalCopy.GrayLevel);
            Assert.Equal(2, totalCopy.MaxSubFieldRatio);
        }

        [Fact]
        public void ANewHeaderNamesTheDefaultChipAndAHeaderlessListCannotBeCopied()
        {
            Assert.True(new XmlFileData().SelectChipType == ChipType.MCTRL4K);
            Assert.Equal(string.Empty, new CDFTotalList().GrayLevel);
            Assert.Throws<System.NullReferenceException>(() => new GrayLevelList().Clone());
        }
    }
}
