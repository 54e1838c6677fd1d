using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.HardwareInfo;
using Xunit;

namespace Tests.GigabitSystemHub
{
    public class ChipRegisterTests
    {
        [Fact]
        public void TheMBI5037RegisterPacketCarriesTheThresholdGradeInEveryWord()
        {
            ChipRegistorConfigBase config = ChipRegistorConfigFactory.GetChipRegistorConfig(ChipType.Chip_MBI5037);
            config.Threshold = ThresholdType.Grade3;

            byte[] data = config.ToBytes();

            Assert.Equal(new byte[] { 16, 0x00, 0xC0, 0x00, 0x8C, 0x00, 0x8C, 0x00, 0x8C, 0x00, 0x8C }, data);
        }

        [Fact]
        public void ARegisterPacketIsReadBackOnlyForItsOwnChipAndLength()
        {
            ChipRegistorConfigBase config = ChipRegistorConfigFactory.GetChipRegistorConfig(ChipType.Chip_MBI5037);
            config.Threshold = ThresholdType.Grade4;
            byte[] data = config.ToBytes();

            ChipRegistorConfigBase back = ChipRegistorConfigFactory.GetChipRegistorConfig(ChipType.Chip_MBI5037);
            Assert.True(back.FromBytes(data));
            Assert.Equal(ThresholdType.Grade4, back.Threshold);

            byte[] other = (byte[])data.Clone();
            other[0] = (byte)(int)ChipType.Chip_MBI5042;
            Assert.False(back.FromBytes(other));
            Assert.False(back.FromBytes(new byte[5]));
        }

        [Fact]
        public void TheIT1505RegisterPacketCarriesTheThresholdGradeInEachWord()
        {
            ChipRegistorConfigBase config = ChipRegistorConfigFactory.GetChipRegistorConfig(ChipType.Chip_IT1505);
            config.Threshold = ThresholdType.Grade3;

            byte[] data = config.ToBytes();

            Assert.Equal(0xEF, data[4]);
            Assert.Equal(0xEF, data[10]);
            ChipRegistorConfigBase back = ChipRegistorConfigFactory.GetChipRegistorConfig(ChipType.Chip_IT1505);
            Assert.True(back.FromBytes(data));
            Assert.Equal(ThresholdType.Grade3, back.Threshold);
        }

        [Fact]
        public void TheICN2053AdvancedMaskCarriesThePartCount()
        {
            var config = new ChipICN2053RegistorConfig();
            config.PartNumPerRef = 4;
            config.ChipExtend.IsAdvancedMode = true;
            config.ChipExtend.RedRegValueConfigFirst = 0x1234;

            byte[] data;
            Assert.True(config.GetMask(out data));

            Assert.Equal(0x24, data[3]);
            Assert.Equal(0x12, data[4]);
        }

        [Fact]
        public void TheSUM2135AdvancedThirdRegisterSendsTheRedWordFirst()
        {
            var extend = new ChipSUM2033ExtendProperty();
            extend.RedRegValueConfigThird = 0x1234;
            extend.VRedRegValueConfigThird = 0x5678;
            extend.IsAdvancedMode = true;
            var config = new ChipSUM2135RegistorConfig(ScanType.Scan_16, 1, extend);

            byte[] data = config.ToBytesThirdReg();

            Assert.Equal(0x34, data[3]);
            Assert.Equal(0x12, data[4]);
        }

        [Fact]
        public void ASUM2030DefaultSecondRegisterWithOpenCircuitProtectionIsReadBackAsDefault()
        {
            var extend = new ChipSUM2030ExtendProperty();
            extend.IsOpenCircuitProtection = true;
            byte[] data = new ChipSUM2030RegistorConfig(ScanType.Scan_16, 1, false, extend).ToBytesSecondReg();

            var back = new ChipSUM2030RegistorConfig(ScanType.Scan_16, 1, false, new ChipSUM2030ExtendProperty());
            Assert.True(back.FromBytesSecondReg(data));
            Assert.False(back.ExtendProperty.IsCustomSecondChipReg);
            Assert.True(back.ExtendProperty.IsOpenCircuitProtection);
        }

        [Fact]
        public void BitFieldsAreReadAndWrittenInPlace()
        {
            ushort data = 0xDF2F;
            Assert.Equal(0x1F, data.GetBitsValue(13, 8));
            Assert.Equal(0xC5FF, ((ushort)0xC0FF).SetBitsValue(13, 8, 0x45));
            Assert.Throws<Exception>(() => data.GetBitsValue(8, 13));
            Assert.Throws<Exception>(() => data.SetBitsValue(16, 0, 1));
        }

        [Fact]
        public void TheMY9748MaskFrameKeepsAScanAbove16AndEightChipsPerGroup()
        {
            var config = new ChipMY9748RegistorConfig(ScanType.Scan_20, 0, 8, false, new Chip9748RGBVExtendPropey());
            byte[] data;
            Assert.True(config.GetMask(out data));

            var back = new ChipMY9748RegistorConfig();
            Assert.True(back.FromBytes(data));
            Assert.Equal(ScanType.Scan_20, back.ScanType);
            Assert.Equal(8, back.PartNumPerRef);
        }

        [Fact]
        public void TheMY9373CrossSettingIsReadBackAsItWasSent()
        {
            var extend = new Chip9373ExtendPropety();
            extend.CrossEn = false;
            var config = new ChipMY9373RegistorConfig((ScanType)8, false, 1, false, extend);
            byte[] data;
            Assert.True(config.GetMask(out data));
            Assert.Equal(1, data[3] & 0x01);

            var back = new ChipMY9373RegistorConfig((ScanType)8, false, 1, false, new Chip9373ExtendPropety());
            Assert.True(back.FromBytes(data));
            Assert.False(back.Chip9373Extend.CrossEn);
        }

        [Fact]
        public void TheSM16237AdvancedFirstRegisterPacketCarriesTheFirstRegisterWords()
        {
            var extend = new ChipSM16237ExtendProperty();
            extend.IsAdvancedMode = true;
            extend.RedRegValueConfigFirst = 0x1234;
            extend.RedRegValueConfigSecond = 0x5678;
            var config = new ChipSM16237RegistorConfig(ChipType.Chip_SM16237, (ScanType)8, false, false, extend);

            byte[] data = config.ToBytes();

            Assert.Equal(0x34, data[3]);
            Assert.Equal(0x12, data[4]);
        }

        [Fact]
        public void TheSM16359AdvancedFirstRegisterPacketReadsBackASmallerScanAfterALargerOne()
        {
            var extend = new ChipSM16359RGBVExtendProperty();
            extend.RedProperty.IsAdvancedMode = true;
            extend.RedProperty.RegValueConfigFirst = (ushort)(0x8000 | (19 << 7) | 0x39);
            var config = new ChipSM16359RegistorConfig(ScanType.Scan_8, false, 4, false, extend);

            byte[] data = config.ToBytes();

            var back = new ChipSM16359RegistorConfig();
            Assert.True(back.FromBytes(data));
            Assert.Equal(ScanType.Scan_8, back.ScanType);
        }

        [Fact]
        public void TheSM16359MaskFrameReadsBackASmallerScanAfterALargerOne()
        {
            var extend = new ChipSM16359RGBVExtendProperty();
            extend.RedProperty.RegValueConfigFirst = (ushort)(0x8000 | (19 << 7) | 0x39);
            var config = new ChipSM16359RegistorConfig(ScanType.Scan_8, false, 4, false, extend);
            byte[] data;
            Assert.True(config.GetMask(out data));

            var back = new ChipSM16359RegistorConfig();
            Assert.True(back.FromBytes(data));
            Assert.Equal(ScanType.Scan_8, back.ScanType);
        }
    }

    public class ScanBoardParameterTableTests
    {
        [Fact]
        public void TheScanBoardParameterTableIsBuiltAndReadBack()
        {
            var prop = new ScanBoardProperty();
            prop.GammaValue = 22;
            prop.Brightness = 200;
            prop.StandardLedModuleProp.DriverChipType = ChipType.Chip_MBI5037;
            prop.StandardLedModuleProp.ModulePixelCols = 64;
            prop.StandardLedModuleProp.ModulePixelRows = 32;
            prop.StandardLedModuleProp.ScanType = ScanType.Scan_16;

            byte[] table = prop.ToArray();
            Assert.Equal(22, table[0]);
            Assert.Equal(200, table[1]);
            Assert.Equal(16, table[12]);

            var back = new ScanBoardProperty();
            Assert.True(back.FromArray(table));
            Assert.Equal(22, back.GammaValue);
            Assert.Equal(200, back.Brightness);
            Assert.Equal(ChipType.Chip_MBI5037, back.StandardLedModuleProp.DriverChipType);
            Assert.Equal(64, back.StandardLedModuleProp.ModulePixelCols);
            Assert.Equal(32, back.StandardLedModuleProp.ModulePixelRows);
            Assert.Equal(ScanType.Scan_16, back.StandardLedModuleProp.ScanType);
        }

        [Fact]
        public void FM6126IsSentAsICN2038SAndReadBackAsFM6126()
        {
            var prop = new ScanBoardProperty();
            prop.StandardLedModuleProp.DriverChipType = ChipType.Chip_FM6126;

            byte[] table = prop.ToArray();
            Assert.Equal((byte)(int)ChipType.Chip_ICN2038S, table[12]);
            Assert.Equal(1, table[103] & 0x0F);

            var back = new ScanBoardProperty();
            Assert.True(back.FromArray(table));
            Assert.Equal(ChipType.Chip_FM6126, back.StandardLedModuleProp.DriverChipType);
        }

        [Fact]
        public void AChipCodeAbove254TravelsInBytes503And504()
        {
            var prop = new ScanBoardProperty();
            prop.StandardLedModuleProp.DriverChipType = new ChipType(300);

            byte[] table = prop.ToArray();
            Assert.Equal(0xFF, table[12]);
            Assert.Equal(45, table[503]);
            Assert.Equal(0, table[504]);

            var back = new ScanBoardProperty();
            Assert.True(back.FromArray(table));
            Assert.Equal(300, (int)back.StandardLedModuleProp.DriverChipType);
        }

        [Fact]
        public void TheSetGainSwitchIsReadBackFromTheTable()
        {
            var prop = new ScanBoardProperty();
            prop.StandardLedModuleProp.DriverChipType = ChipType.Chip_MBI5037;
            prop.IsOpenSetGainValue = true;

            byte[] table = prop.ToArray();
            Assert.Equal(0xF5, table[110]);

            var back = new ScanBoardProperty();
            Assert.True(back.FromArray(table));
            Assert.True(back.IsOpenSetGainValue);
        }

        [Fact]
        public void ATableOfTheWrongSizeIsRefused()
        {
            var prop = new ScanBoardProperty();
            Assert.False(prop.FromArray(new byte[100]));
            Assert.False(prop.FromArray(null));
        }
    }

    public class GammaTableFileTests
    {
        [Fact]
        public void AGammaTableIsSavedToAFileAndLoadedBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "Gamma_" + Guid.NewGuid().ToString("N") + ".gamdat");
            try
            {
                Assert.True(GammaTableInfo.SaveGammaTable(file, new[] { 0, 10, 65535 }));
                Assert.StartsWith("255*0#255#255#0#", File.ReadAllText(file));
                Assert.Equal(new[] { 0, 10, 65535 }, GammaTableInfo.LoadGammaTableForFile(file));

                File.WriteAllText(file, "x*0#255#255#0#1,2");
                Assert.Null(GammaTableInfo.LoadGammaTableForFile(file));
                File.WriteAllText(file, "255*0#255#255#0#1,a");
                Assert.Null(GammaTableInfo.LoadGammaTableForFile(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void GammaValuesTravelAsLittleEndianWords()
        {
            byte[] bytes = GammaTableInfo.GetGammaTableValue(new[] { 0x1234, 0xFF });
            Assert.Equal(new byte[] { 0x34, 0x12, 0xFF, 0x00 }, bytes);
            Assert.Equal(new[] { 0x1234, 0xFF }, GammaTableInfo.GetGammaIntArray(bytes));
        }

        [Fact]
        public void GammaTablesOfDifferentLengthDoNotMatch()
        {
            Assert.True(GammaTableInfo.CompareGetSelectedType(new byte[] { 1, 2, 3 }, new byte[] { 1, 2, 3 }));
            Assert.False(GammaTableInfo.CompareGetSelectedType(new byte[] { 1, 2, 3 }, new byte[] { 1, 2 }));
            Assert.False(GammaTableInfo.CompareGetSelectedType(new byte[] { 1, 2 }, new byte[] { 1, 2, 3 }));
        }
    }

    public class ConfigFileTests
    {
        [Fact]
        public void TheHardwareListIsWrittenToAFileAndReadBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "Hardware_" + Guid.NewGuid().ToString("N") + ".xml");
            var info = new HardwareInfo { ModuleID = 60001, IsAsynchronous = true };
            try
            {
                HardwareInfoList.AddHardwareInfo(info);
                Assert.False(HardwareInfoList.AddHardwareInfo(new HardwareInfo { ModuleID = 60001 }));
                Assert.True(HardwareInfoList.WriteInFile(file));
                Assert.Contains("60001", File.ReadAllText(file));

                Assert.True(HardwareInfoList.ReadFromFile(file));
                Assert.True(HardwareInfoList.IsAsynchronous(60001));
                Assert.False(HardwareInfoList.IsAsynchronous(60002));
                Assert.False(HardwareInfoList.ReadFromFile(file + ".none"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ProfessorSettingsAreSavedAndLoadedAndAForeignFileIsRefused()
        {
            string dir = Path.Combine(Path.GetTempPath(), "Prof_" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(dir, "Professor.xml");
            var config = new ProfessorSettingParameter
            {
                FactorySettingValue = new FactroySettingObject { IsGainSynchronous = true },
                ColorTempTable = new ColorTempTable { ColorTempSegmentList = new List<ColorTempSegment> { new ColorTempSegment { ColorTempValue = "6500" } } }
            };
            try
            {
                Assert.True(ProfessorSettingXml.SaveConfigFile(file, config));
                ProfessorSettingParameter back;
                Assert.True(ProfessorSettingXml.LoadConfigFile(file, out back));
                Assert.True(back.FactorySettingValue.IsGainSynchronous);
                Assert.Equal("6500", back.ColorTempTable.ColorTempSegmentList[0].ColorTempValue);

                File.WriteAllText(file, "<?xml version=\"1.0\"?><Other />");
                Assert.False(ProfessorSettingXml.LoadConfigFile(file, out back));
                Assert.Null(back);
            }
            finally
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }
    }
}
