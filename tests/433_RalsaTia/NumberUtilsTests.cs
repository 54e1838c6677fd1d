using System;
using RalsaTia.Common;
using Xunit;

namespace Tests.RalsaTia
{
    public class NumberUtilsTests
    {
        [Fact]
        public void GetBitsValueReturnsTheRangeMovedToBitZero()
        {
            Assert.Equal((ushort)0x5, ((ushort)0x0A05).GetBitsValue((byte)3, (byte)0));
            Assert.Equal((ushort)0xA, ((ushort)0x0A05).GetBitsValue((byte)11, (byte)8));
            Assert.Throws<InvalidOperationException>(() => ((ushort)1).GetBitsValue((byte)2, (byte)5));
        }

        [Fact]
        public void SetBitsValueReplacesOnlyTheRange()
        {
            ushort value = 0x00F0;
            Assert.Equal(0x00F5, NumberUtils.SetBitsValue(ref value, 3, 0, 5));
            NumberUtils.SetBitsValue(ref value, 11, 8, 0xFA);
            Assert.Equal(0x0AF5, value);
        }
    }
}
