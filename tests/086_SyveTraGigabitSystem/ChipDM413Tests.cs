using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipDM413
{
    [Collection("WinForms")]
    public class ChipDM413Tests
    {
        [Fact]
        public void ParameterTableCarriesTheModeAndTheColourRegistersAndReadsBack()
        {
            var chip = new ChipDM413RGBVExtendProperty();
            chip.RedProperty.FirstReg = 0x01F4;
            chip.BlueProperty.FirstReg = 7;
            var scan = new ScanBoardProperty();
            var data = new byte[256];

            Assert.True(chip.ToArray(scan, ref data));

            Assert.Equal(3, data[35]);
            Assert.Equal(new byte[] { 0xF4, 0x01, 0, 0, 7, 0, 0, 0 }, new ArraySegment<byte>(data, 141, 8));
            var read = new ChipDM413RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(0x01F4, read.RedProperty.FirstReg);
            Assert.Equal(7, read.BlueProperty.FirstReg);
            var shortTable = new byte[255];
            Assert.False(chip.ToArray(scan, ref shortTable));
        }

        [Fact]
        public void CapabilityCountsThe32ClockUnitsOfAField()
        {
            var scan = new ScanBoardProperty { DclkUnitCycle = 10, Width = 64, Height = 32 };
            scan.StandardLedModuleProp.ModulePixelCols = 32;
            scan.StandardLedModuleProp.ModulePixelRows = 16;
            var capability = new ChipDM413ScannerCapability();

            Assert.True(capability.UpdateParameters(scan, 60f));

            // (16.667 - 0.1) ms x 125 MHz / 10 = 207083 clocks: 6471 units, 6468 loadable.
            Assert.Equal(6471, capability.TotalUnitNumPerSubField);
            Assert.Equal(6468, capability.MaxLoadedPixels);
        }

        [Fact]
        public void ExtendPageSendsTheSliderAsTheRedRegister()
        {
            var proxy = new RecordingProxy();
            var page = new UC_DM413Extend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = new ScanBoardProperty { ChipPropey = new ChipDM413RGBVExtendProperty() } };
            ((HScrollBar)page.GetType().GetField("hScrollBar_brightness", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 40;

            page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x0200, write.HighAddr);
            Assert.Equal(0x008D, write.LowAddr);
            Assert.Equal(new byte[] { 40, 0, 0, 0, 0, 0, 0, 0 }, write.Data);
            Assert.Equal("COM3", write.PortName);
        }
    }
}
