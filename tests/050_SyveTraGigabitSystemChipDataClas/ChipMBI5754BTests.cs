using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipMBI5754B
{
    public class ChipMBI5754BTests
    {
        [Fact]
        public void SpecialGroupPacksEachRegisterForTheFourChannelsAndReadsBack()
        {
            var chip = new ChipMBI5754BRGBVExtendProperty();
            chip.RedProperty.FirstSweepElimination = 21;
            chip.BlueProperty.RegisterArray[15] = 0xA55A;

            byte[] bytes = chip.GetSpecialGroupBytes();

            Assert.Equal(chip.SpecialDataLen, bytes.Length);
            // Register 3 of red holds the 5-bit field at bits 14..10, low byte first.
            Assert.Equal((ushort)(21 << 10), (ushort)(bytes[3 * 8] | bytes[3 * 8 + 1] << 8) & 0x7C00);
            Assert.Equal(new byte[] { 0x5A, 0xA5 }, new[] { bytes[15 * 8 + 4], bytes[15 * 8 + 5] });
            Assert.Equal(new[] { bytes[15 * 8 + 4], bytes[15 * 8 + 5] }, Sub(chip.GetGroupBytes(15), 4, 2));
            var read = new ChipMBI5754BRGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(bytes));
            Assert.Equal(21, read.RedProperty.FirstSweepElimination);
            Assert.Equal(0xA55A, read.BlueProperty.RegisterArray[15]);
            Assert.False(read.FromSpecialGroupBytes(new byte[bytes.Length - 1]));
        }

        [Fact]
        public void ParameterTableCarriesTheLowGrayCompensation()
        {
            var chip = new ChipMBI5754BRGBVExtendProperty();
            var scan = new ScanBoardProperty { LowAshCompensationOne = 3, LowAshCompensationTwo = 4 };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            Assert.Equal(35, data[35]);
            Assert.Equal(4, data[219]);
            Assert.Equal(3, data[220]);
            var read = new ScanBoardProperty();
            Assert.True(chip.FromArray(data, ref read));
            Assert.Equal(3, read.LowAshCompensationOne);
            Assert.False(chip.FromArray(new byte[100], ref read));
        }

        [Fact]
        public void CaculatorGivesTheGclkCountsForTheGrayDepth()
        {
            var chip = new ChipMBI5754BRGBVExtendProperty();
            chip.RedProperty.RefrashDouble = 2;
            chip.RedProperty.GclkDouble = false;
            chip.RedProperty.GclkNumberAdd = 0;
            var scan = new ScanBoardProperty { GrayDepth = 13, ChipPropey = chip };
            var caculator = new ChipMBI5754BCaculator();
            int gclk, valid, refNum;

            Assert.True(caculator.GetGclkInfoByPartNumPerRef(scan, out gclk, out valid, out refNum));
            Assert.Equal(new[] { 257, 256, 32 }, new[] { gclk, valid, refNum });
            // Clock doubling halves the valid count; the total stays one more.
            chip.RedProperty.GclkDouble = true;
            Assert.True(caculator.GetGclkInfoByPartNumPerRef(scan, out gclk, out valid, out refNum));
            Assert.Equal(new[] { 129, 128 }, new[] { gclk, valid });
            Assert.False(caculator.GetGclkInfoByPartNumPerRef(new ScanBoardProperty(), out gclk, out valid, out refNum));
            Assert.Equal(257, gclk);
            // The same 256 valid clocks and 16 refreshes as the unsupported-depth fallback.
            Assert.Equal(new[] { 256, 16 }, new[] { valid, refNum });
        }

        [Fact]
        public void PageShowsAndWritesTheCompensationFields()
        {
            var chip = new ChipMBI5754BRGBVExtendProperty();
            chip.RedProperty.FirstSweepElimination = 7;
            var page = new UC_MBI5754BExtend { ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Assert.Equal(7, Field<NumericUpDown>(page, "numericUpDown_FirstSweepEliminationR").Value);

                Field<NumericUpDown>(page, "numericUpDown_UnderEliminateGhostG").Value = 19;
                page.SaveDataParam();
                form.Close();
            }

            Assert.Equal(19, chip.GreenProperty.UnderEliminateGhost);
            Assert.Equal(7, chip.RedProperty.FirstSweepElimination);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static byte[] Sub(byte[] data, int start, int length)
        {
            var part = new byte[length];
            Array.Copy(data, start, part, 0, length);
            return part;
        }
    }
}
