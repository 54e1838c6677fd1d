using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipICN2260mini
{
    [Collection("WinForms")]
    public class ChipICN2260miniTests
    {
        [Fact]
        public void SendWritesTheRegisterImageToTheSynchronousAddress()
        {
            var chip = new ChipICN2260miniRGBVExtendProperty();
            var proxy = new RecordingProxy();
            var page = new UC_ICN2260miniExtend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                proxy.Writes.Clear();
                page.GetType().GetMethod("CrystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            Assert.Equal("SendRegistorDataToHW", write.Tag);
        }

        [Fact]
        public void WizardWalksFromStartThroughRgbToTheEnd()
        {
            var wizard = new ChipICN2260miniAutoSetProperty();
            var steps = new System.Collections.Generic.List<int>();
            var step = AutoSetStepType.AUTO_START;
            while (step != AutoSetStepType.AUTO_END && steps.Count < 10)
            {
                Assert.True(wizard.GetNextStep(step, out step));
                steps.Add((int)step);
            }

            Assert.Equal(new[] { AutoSetStepType.AUTO_SET_SCANTYPE, AutoSetStepType.AUTO_SET_DATEGROUP, AutoSetStepType.AUTO_SET_POINTDISTRIBUTE,
                AutoSetStepType.AUTO_SET_RGB, AutoSetStepType.AUTO_END }.Select(s => (int)s), steps);
        }

        [Fact]
        public void LevelTenRoundTripsAndStoresThirtyTwoMinusTheValue()
        {
            var reg = new ChipICN2260miniExtendProperty();
            reg.LevelTenR = 30;
            reg.LevelTenG = 1;
            reg.LevelTenB = 32;

            // The page offers 1..32; the chip field holds 32 - value.
            Assert.Equal(2, reg.RegisterArray[43] & 0x1F);
            Assert.Equal(31, reg.RegisterArray[59] & 0x1F);
            Assert.Equal(0, reg.RegisterArray[75] & 0x1F);
            Assert.Equal(30, reg.LevelTenR);
            Assert.Equal(1, reg.LevelTenG);
            Assert.Equal(32, reg.LevelTenB);
        }

        [Fact]
        public void RemoveBadEnWritesBitEightOfRegisterTwo()
        {
            var reg = new ChipICN2260miniExtendProperty();
            reg.RemoveBadEn = true;

            Assert.Equal(0x0100, reg.RegisterArray[2]);
            Assert.True(reg.RemoveBadEn);
        }

        [Fact]
        public void LowGrayLevROnAnOddLevelUsesTheSameRegisterAsGreenAndBlue()
        {
            var reg = new ChipICN2260miniExtendProperty();
            reg.LowGrayLev = 5;
            reg.LowGrayLevR = 7;
            reg.LowGrayLevG = 9;

            // Level 5 is the high half of register 96 + 2 for red, as 112 + 2 for green.
            Assert.Equal(7 << 8, reg.RegisterArray[98]);
            Assert.Equal(0, reg.RegisterArray[99]);
            Assert.Equal(9 << 8, reg.RegisterArray[114]);
        }
    }
}
