using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Nova.Xml;
using ScanBoardConfig;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using Xunit;

namespace Tests.GigabitSystemFiles
{
    public class FilesTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "files022_" + Guid.NewGuid().ToString("N"));

        public FilesTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void DictionaryKeepsVersionItemsByTag()
        {
            string path = Path.Combine(_dir, "LCTDictionary.xml");
            LCTDictionary dic = new LCTDictionary(path, XmlFile.XmlFileFlag.AutoCreate, out bool ok);
            Assert.True(ok);
            Assert.True(dic.AddVersionInfo(new VersionInfo("Receiver MCU", 9, "mcu.bin")));
            Assert.True(dic.AddVersionInfo(new VersionInfo("Font", 11, "font.bin")));

            LCTDictionary reopened = new LCTDictionary(path, XmlFile.XmlFileFlag.ReadOnly, out ok);
            reopened.GetVersionInfoCount(out int count);
            Assert.Equal(2, count);
            VersionInfo info = null;
            Assert.True(reopened.GetVersionInfo(2, ref info));
            Assert.Equal(9u, info.Tag);
            Assert.Equal("Receiver MCU", info.Desc);
            Assert.Equal("mcu.bin", info.Value);
            VersionInfo missing = null;
            Assert.False(reopened.GetVersionInfo(0, ref missing));
            Assert.Null(missing);
        }

        [Fact]
        public void RemovingAVersionItemKeepsTheOthers()
        {
            string path = Path.Combine(_dir, "LCTDictionary.xml");
            LCTDictionary dic = new LCTDictionary(path, XmlFile.XmlFileFlag.AutoCreate, out bool ok);
            Assert.True(dic.AddVersionInfo(new VersionInfo("Sender FPGA", 7, "a.bin")));
            Assert.True(dic.AddVersionInfo(new VersionInfo("Receiver MCU", 9, "mcu.bin")));
            Assert.True(dic.AddVersionInfo(new VersionInfo("Font", 11, "font.bin")));

            Assert.True(dic.RemoveVersionInfo(0));
            dic.GetVersionInfoCount(out int count);
            Assert.Equal(2, count);
            VersionInfo info = null;
            Assert.True(dic.GetVersionInfo(2, ref info));
            Assert.True(dic.GetVersionInfo(4, ref info));
        }

        [Fact]
        public void ScheduleItemsAreWrittenAndReadBack()
        {
            string path = Path.Combine(_dir, "schedual.xml");
            TimeAdjustSchedualConfigFile file = new TimeAdjustSchedualConfigFile(path, XmlFile.XmlFileFlag.AutoCreate, out bool ok);
            Assert.True(ok);
            TimeAdjustSchedualInfo item = new TimeAdjustSchedualInfo { Index = 0x1A, ExpireDate = "2026-12-31", ModuleTimeAdjust = 0xBEEF, Reserved = 7 };
            item.EvenScanParam[0] = 0x12;
            item.OddScanParam[119] = 0xFF;
            Assert.True(file.AddTimeAdjustSchedualInfo(item));

            Assert.True(file.GetTimeAdjustSchedualCount(out int count));
            Assert.Equal(1, count);
            Assert.True(file.GetTimeAdjustSchedualInfo(0x1A, out TimeAdjustSchedualInfo read));
            Assert.Equal("2026-12-31", read.ExpireDate);
            Assert.Equal(0xBEEF, read.ModuleTimeAdjust);
            Assert.Equal(7, read.Reserved);
            Assert.Equal(item.EvenScanParam, read.EvenScanParam);
            Assert.Equal(item.OddScanParam, read.OddScanParam);
            Assert.False(file.GetTimeAdjustSchedualInfo(2, out read));
        }

        [Fact]
        public void RemovingAScheduleItemKeepsTheOthers()
        {
            string path = Path.Combine(_dir, "remove.xml");
            TimeAdjustSchedualConfigFile file = new TimeAdjustSchedualConfigFile(path, XmlFile.XmlFileFlag.AutoCreate, out bool ok);
            for (int index = 1; index <= 3; index++)
            {
                Assert.True(file.AddTimeAdjustSchedualInfo(new TimeAdjustSchedualInfo { Index = index, ExpireDate = "2026-12-31" }));
            }

            Assert.True(file.RemoveTimeAdjustSchedualInfo(2));
            Assert.True(file.GetTimeAdjustSchedualCount(out int count));
            Assert.Equal(2, count);
            Assert.True(file.GetTimeAdjustSchedualInfo(1, out TimeAdjustSchedualInfo read));
            Assert.True(file.GetTimeAdjustSchedualInfo(3, out read));
        }

        [Fact]
        public void ScheduleWithShortScanParametersIsRejected()
        {
            string path = Path.Combine(_dir, "short.xml");
            TimeAdjustSchedualConfigFile file = new TimeAdjustSchedualConfigFile(path, XmlFile.XmlFileFlag.AutoCreate, out bool ok);
            TimeAdjustSchedualInfo item = new TimeAdjustSchedualInfo { Index = 1, ExpireDate = "x", EvenScanParam = new byte[4] };
            Assert.True(file.AddTimeAdjustSchedualInfo(item));
            Assert.False(file.GetTimeAdjustSchedualInfo(1, out TimeAdjustSchedualInfo read));
        }

        [Fact]
        public void BurningPackageFilesReplaceEarlierContent()
        {
            Programs programs = new Programs { Ver = "1.0", VersionInfo = new BurrnVersionInfo { Name = "pkg", ScanBoardFPGA = "a.rbf" } };
            Assert.True(BurningPackageFile.SavePackDataToLocal(_dir, "fpga.bin", new byte[] { 1, 2, 3, 4 }, programs));
            Assert.True(BurningPackageFile.SavePackDataToLocal(_dir, "fpga.bin", new byte[] { 9 }));
            Assert.Equal(new byte[] { 9 }, File.ReadAllBytes(Path.Combine(_dir, "fpga.bin")));

            using (FileStream fs = File.OpenRead(Path.Combine(_dir, "LCTDictionary.xml")))
            {
                Programs read = (Programs)new XmlSerializer(typeof(Programs)).Deserialize(fs);
                Assert.Equal("a.rbf", read.VersionInfo.ScanBoardFPGA);
            }

            DataPackage package = new DataPackage { Version = "2.1" };
            package.FileInfoList.Add(new FileConfigInfo { FileLabel = "MCU", FileName = "m.bin" });
            Assert.True(BurningPackageFile.SaveConfigToLocal(_dir, package));
            using (FileStream fs = File.OpenRead(Path.Combine(_dir, "Config.xml")))
            {
                DataPackage read = (DataPackage)new XmlSerializer(typeof(DataPackage)).Deserialize(fs);
                Assert.Equal("m.bin", read.FileInfoList.Find(c => c.FileLabel == "MCU").FileName);
            }
        }

        [Fact]
        public void BackUpDataIsReadFromAnOffset()
        {
            string path = Path.Combine(_dir, "backup.bin");
            Assert.True(BackUpFileCreator.SaveBackUpParamToFile(path, new byte[] { 10, 11, 12, 13, 14 }));
            Assert.True(BackUpFileCreator.GetBackUpFileLength(path, out uint length));
            Assert.Equal(5u, length);
            Assert.True(BackUpFileCreator.ReadChekOutDataFromFile(path, 2, 3, out byte[] data));
            Assert.Equal(new byte[] { 12, 13, 14 }, data);
            Assert.False(BackUpFileCreator.ReadChekOutDataFromFile(path, 4, 3, out data));
            Assert.Null(data);
        }

        [Fact]
        public void ColorTempMappingListRoundTrips()
        {
            string path = Path.Combine(_dir, "mapping.xml");
            List<ColorTempRGBMapping> list = new List<ColorTempRGBMapping>
            {
                new ColorTempRGBMapping { ColorTemp = 6500, RedBright = 255, GreenBright = 240, BlueBright = 230, MapType = ColorTempRGBMappingType.Curve },
            };
            Assert.True(ColorTempRGBMapFileCreator.SaveToFile(path, list));
            Assert.True(ColorTempRGBMapFileCreator.LoadFromFile(path, out List<ColorTempRGBMapping> read));
            Assert.Equal(6500, read[0].ColorTemp);
            Assert.Equal(230, read[0].BlueBright);

            File.WriteAllText(path, "<Other />");
            Assert.False(ColorTempRGBMapFileCreator.LoadFromFile(path, out read));
            Assert.Null(read);
        }

        [Fact]
        public void ModulePropertyPackerRoundTripsTheModuleTables()
        {
            LEDModuleProperty module = new LEDModuleProperty();
            module.ModulePixelCols = 32;
            module.PointTableData[0] = 5;
            module.PointTableData[1] = 200;
            module.DataGroupSequence[1] = 3;
            XmlSerializer serializer = new XmlSerializer(typeof(LEDModulePropertyPacker));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, new LEDModulePropertyPacker(module));

            LEDModulePropertyPacker read = (LEDModulePropertyPacker)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal(32, read.ModulePixelCols);
            Assert.Equal(module.PointTableData, read.PointTableData);
            Assert.Equal(module.DataGroupSequence, read.DataGroupSequence);
        }

        [Fact]
        public void IrregularCabinetKeepsModuleSizeAndPositionInCabinet()
        {
            IrRegularCabinetProperty cabinet = new IrRegularCabinetProperty();
            IrRegularCabinetProperty.ModuleInIrRegularCabinet module = new IrRegularCabinetProperty.ModuleInIrRegularCabinet { XInCabinet = -8, YInCabinet = 16, PixelColInCabinet = 24, PixelRowInCabinet = 8 };
            module.ModuleProperty.ModulePixelCols = 32;
            module.ModuleProperty.ModulePixelRows = 16;
            cabinet.ModuleListInCabinet.Add(module);
            XmlSerializer serializer = new XmlSerializer(typeof(IrRegularCabinetPropertyPack));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, new IrRegularCabinetPropertyPack(cabinet));

            IrRegularCabinetPropertyPack read = (IrRegularCabinetPropertyPack)serializer.Deserialize(new StringReader(writer.ToString()));
            IrRegularCabinetProperty.ModuleInIrRegularCabinet back = read.ModuleListInCabinet[0];
            Assert.Equal(32, back.ModuleProperty.ModulePixelCols);
            Assert.Equal(24, back.PixelColInCabinet);
            Assert.Equal(8, back.PixelRowInCabinet);
            Assert.Equal(-8, back.XInCabinet);
            Assert.Equal(16, back.YInCabinet);
        }

        [Fact]
        public void PasswordFileStartsWithTheDefaultEntries()
        {
            string path = Path.Combine(_dir, "pw.dat");
            Assert.True(PasswordLogFile.CreateDefaultPasswordFile(path, "Admin", "secret"));
            Assert.False(PasswordLogFile.CreateDefaultPasswordFile(path, "Admin", "other"));

            Assert.True(PasswordLogFile.ReadPasswordFromXMLFile(path, "Admin", out string password));
            Assert.Equal("secret", password);
            Assert.True(PasswordLogFile.ReadPasswordFromXMLFile(path, PasswordLogType.OpenLog.ToString(), out password));
            Assert.Equal("888", password);
        }

    }
}
