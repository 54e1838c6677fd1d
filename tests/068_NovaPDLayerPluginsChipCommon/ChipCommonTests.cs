using System;
using System.IO;
using Nova.DMLayer.Object.RegValue;
using Nova.PDLayer.Plugins.ChipCommon;
using Xunit;

namespace Tests.ChipCommon
{
    public class ChipHelperTests
    {
        [Fact]
        public void RegValuesToBytes_WritesRgbThenRedAgain_LittleEndian()
        {
            var bytes = ChipHelper.ChipRegValuesToBytes(new[] { new RegValueGroup { Red = 0x1234, Green = 0x5678, Blue = 0x9ABC } });
            Assert.Equal(new byte[] { 0x34, 0x12, 0x78, 0x56, 0xBC, 0x9A, 0x34, 0x12 }, bytes);
        }

        [Fact]
        public void RegValuesFromBytes_ReadsWholeRecordsOnly()
        {
            var data = new byte[20];
            data[8] = 0x01; data[9] = 0x02; data[12] = 0xFF;
            var groups = ChipHelper.GetChipRegValuesFromBytes(data);
            Assert.Equal(2, groups.Length);
            Assert.Equal(0x0201u, groups[1].Red);
            Assert.Equal(0x00FFu, groups[1].Blue);
            Assert.Null(ChipHelper.GetChipRegValuesFromBytes(null));
            Assert.Null(ChipHelper.ChipRegValuesToBytes(new RegValueGroup[0]));
        }
    }

    public class BitOperationTests
    {
        [Fact]
        public void UShort_GetAndSetBitField()
        {
            ushort v = 0xABCD;
            Assert.Equal((ushort)0xC, v.GetBitsValue(7, 4));
            Assert.Equal((ushort)0xAB3D, v.SetBitsValue(7, 4, 3));
        }

        [Fact]
        public void Byte_Uint_Ulong_SetBitField()
        {
            byte b = 0xFF;
            Assert.Equal((byte)0xF1, b.SetBitsValue(3, 1, 0));
            Assert.Equal(0x12F45678u, 0x12345678u.SetBitsValue(23, 20, 0xF));
            Assert.Equal(0xFUL, 0xF000000000000000UL.GetBitsValue(63, 60));
        }

        [Fact]
        public void BitRangeOutOfOrderOrTooHigh_Throws()
        {
            ushort v = 1;
            Assert.Throws<Exception>(() => v.GetBitsValue(3, 4));
            Assert.Throws<Exception>(() => v.SetBitsValue(16, 0, 1));
            Assert.Throws<Exception>(() => ((byte)1).GetBitsValue(8, 0));
        }
    }

    public class XM11202FileTests
    {
        [Fact]
        public void WriteThenRead_RoundTripsRegisterTable()
        {
            string file = Path.Combine(Path.GetTempPath(), "xm11202_" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                var groups = new RegValueGroup[XM11202FileReadAndWrite.REG_GROUPNUM];
                for (int i = 0; i < groups.Length; i++)
                {
                    groups[i] = new RegValueGroup { Red = (uint)i, Green = 0xA55A, Blue = (uint)(0xFFFF - i) };
                }
                XM11202FileReadAndWrite.ConfigRegisterNum = XM11202FileReadAndWrite.REG_GROUPNUM - 16;
                Assert.True(XM11202FileReadAndWrite.WriteRegisterToFile(file, groups));
                Assert.StartsWith("1B00000C 02 00 5A A5 FD FF", File.ReadAllLines(file)[3]);

                Assert.True(XM11202FileReadAndWrite.ReadRegisterDataFromFile(file, out var read));
                Assert.Equal(340u, read[340].Red);
                Assert.Equal(0xA55Au, read[5].Green);
                Assert.Equal(0xFFFFu - 7, read[7].Blue);
                Assert.Equal(325, XM11202FileReadAndWrite.ConfigRegisterNum);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Read_MissingFileOrTooFewRows_ReturnsFalse()
        {
            string file = Path.Combine(Path.GetTempPath(), "xm11202_" + Guid.NewGuid().ToString("N") + ".txt");
            Assert.False(XM11202FileReadAndWrite.ReadRegisterDataFromFile(file, out var none));
            Assert.Equal(XM11202FileReadAndWrite.REG_GROUPNUM, none.Length);
            try
            {
                File.WriteAllLines(file, new[] { "RegAddr Reg1 Reg2 Reg3 Reg4 Reg5 Reg6", "1B000000 01 00 02 00 03 00", "short line" });
                Assert.False(XM11202FileReadAndWrite.ReadRegisterDataFromFile(file, out var few));
                Assert.Equal(1u, few[0].Red);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
