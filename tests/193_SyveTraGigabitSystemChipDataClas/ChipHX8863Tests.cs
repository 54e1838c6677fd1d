using System;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipHX8863
{
    public class ChipHX8863Tests
    {
        [Fact]
        public void SpecialGroupCarriesEveryChannelsRegistersAndReadsBack()
        {
            var chip = new ChipHX8863RGBVExtendProperty { ScanType = 32, GrayDepth = 14, RedGain = 149 };

            byte[] bytes = chip.GetSpecialGroupBytes();

            Assert.Equal(776, bytes.Length);
            // Register 0: grey depth 14 in bits 7..6 (2) and scan 32 - 1 in bits 5..0, for R, G and B.
            Assert.Equal(new byte[] { 0x9F, 0, 0x9F, 0, 0x9F, 0, 0, 0 }, Sub(bytes, 0, 8));
            // Gain step 149 skips the register codes 128..169: 191.
            Assert.Equal(0xBF, bytes[16]);

            var read = new ChipHX8863RGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(bytes));
            Assert.Equal(14, read.GrayDepth);
            Assert.Equal(149, read.RedGain);
            Assert.False(read.FromSpecialGroupBytes(new byte[775]));
        }

        [Fact]
        public void ParameterTableHoldsTheFirstGroupAt141()
        {
            var chip = new ChipHX8863RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var scan = new ScanBoardProperty();
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            // The default first-group word 0x023A for R, G and B replaces the DATA0 bytes.
            Assert.Equal(new byte[] { 0x3A, 0x02, 0x3A, 0x02, 0x3A, 0x02, 0, 0 }, Sub(data, 141, 8));
            var read = new ChipHX8863RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(0x3A, read.ErrGreenGain);
            Assert.False(read.FromArray(new byte[200], ref scan));
        }

        [Fact]
        public void ScanTypeFollowsReadRegistersAndTheVRedFirstWordKeepsItsHighByte()
        {
            var read = new ChipHX8863RGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(new ChipHX8863RGBVExtendProperty { ScanType = 32 }.GetSpecialGroupBytes()));
            Assert.Equal(32, read.ScanType);

            byte[] first = { 0x3A, 0x02, 0x3A, 0x02, 0x3A, 0x02, 0x34, 0x12 };
            Assert.True(read.FromFirstGroupBytes(first));
            Assert.Equal(first, read.GetFirstGroupBytes());
        }

        private static byte[] Sub(byte[] data, int offset, int length)
        {
            var part = new byte[length];
            Array.Copy(data, offset, part, 0, length);
            return part;
        }
    }
}
