using System.IO;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.扩展属性;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipICND2100
{
    // Shares ConstValue.TEMP_OE_FILE with the SM16259 tests, so they do not run at the same time.
    [Collection("TempOEFile")]
    public class ChipICND2100Tests
    {
        [Fact]
        public void PointDistributionStepWritesTheOETableFile()
        {
            var autoSet = new ChipICND2100AutoSetProperty();
            var param = new AutoSetParam { ChipInfo = new ChipICND2100Info(), FieldRate = 60 };
            var scanBdProp = new ScanBoardProperty { Width = 128, Height = 64, SubFields = 4 };
            File.Delete(ConstValue.TEMP_OE_FILE);

            Assert.True(autoSet.SetAutoStepPointDistributeScanBoardDefaultParam(param, ref scanBdProp));

            // General gray mode at the depth the capability settles on: bit 15 in 8 subfields,
            // 14 in 4, 13 in 2, 12 in 1, then one subfield per lower bit with its OE shortened by
            // 2^1, 2^2, ...; one 16-bit entry (bit << 4 | weight) per subfield.
            int depth = scanBdProp.GrayDepth;
            byte[] file = File.ReadAllBytes(ConstValue.TEMP_OE_FILE);
            Assert.Equal((15 + depth - 4) * 2, file.Length);
            Assert.Equal(0xF0, file[0]);
            Assert.Equal(0xC0, file[14 * 2]);
            Assert.Equal(((16 - depth) << 4) | (depth - 4), file[file.Length - 2]);
            Assert.Equal(1, scanBdProp.SubFields);
            Assert.Equal(16, scanBdProp.SubFieldPart[0]);
        }

        [Fact]
        public void FirstRegisterGroupGoesToTheParameterTableAndBack()
        {
            var chip = new ChipICND2100RGBVExtendProperty();
            chip.RedProperty.IsEliminateShadow = true;
            chip.RedProperty.TurningPointVoltage = 5;
            var scan = new ScanBoardProperty();
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));
            var read = new ChipICND2100RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));

            Assert.True(read.RedProperty.IsEliminateShadow);
            Assert.Equal(5, read.RedProperty.TurningPointVoltage);
            // The extra red channel follows red.
            Assert.Equal(data[0x8D], data[0x8D + 6]);
            Assert.Same(read, scan.ChipPropey);
            var shortTable = new byte[8];
            Assert.False(chip.ToArray(scan, ref shortTable));
        }

        [Fact]
        public void SecondRegisterWordsCarryEachColoursOwnSettings()
        {
            var red = new ChipICND2100ExtendProperty { IsEliminateShadow = true, TurningPointVoltage = 5 };
            var green = new ChipICND2100ExtendProperty { IsEliminateShadow = false, TurningPointVoltage = 2 };
            var blue = new ChipICND2100ExtendProperty { IsEliminateShadow = false, TurningPointVoltage = 1 };
            var type = typeof(ChipICND2100Info).Assembly.GetType("SyveTra.GigabitSystem.ChipDataClass.ChipICND2100RegistorConfig");
            object cfg = System.Activator.CreateInstance(type,
                new object[] { ScanType.Scan_16, false, 0, false, red, green, blue, new ChipICND2100ExtendProperty() });

            var bytes = (byte[])type.GetMethod("ToBytes").Invoke(cfg, null);
            Assert.Equal(new byte[] { 0x0D, 0, 0x02, 0, 0x01, 0, 0x0D, 0 }, new System.ArraySegment<byte>(bytes, 3, 8));

            var args = new object[] { null };
            Assert.True((bool)type.GetMethod("GetMask").Invoke(cfg, args));
            var mask = (byte[])args[0];
            Assert.Equal(0x02, mask[5]);
            Assert.Equal(0x01, mask[7]);
        }
    }
}
