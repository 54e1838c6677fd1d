using System.Reflection;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipLS9932
{
    [Collection("WinForms")]
    public class ChipLS9932Tests
    {
        [Fact]
        public void SendWritesScanClocksSubFieldsAndParameterBlocks()
        {
            var chip = new ChipLS9932ExtendProperty { PositiveScan = 6, NegetiveScan = 7 };
            chip.PmData = new byte[] { 0x21 };
            var proxy = new RecordingProxy();
            var page = new UC_LS9932Extend { ServerProxy = proxy, SelectedPortName = "COM4" };
            var board = new ScanBoardProperty { ChipPropey = chip, GammaValue = 255, SubFields = 3, RefNumPerVs = 2 };
            page.ScanBdProp = board;

            typeof(UC_LS9932Extend).GetMethod("SendData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);

            Assert.Equal(6, proxy.Writes[0].Data[0]);
            Assert.Equal(7, proxy.Writes[1].Data[0]);
            Assert.Equal(3, proxy.Writes[2].Data[0]);
            Assert.Equal(2, proxy.Writes[3].Data[0]);
            Assert.Equal(0x21, proxy.Writes[4].Data[0]);
        }

        [Fact]
        public void GrayDepthIsTheBitCountOfTheDoubledClocks()
        {
            var caculator = new ChipLS9932Caculator();
            Assert.Equal(14, caculator.GetGrayScaleByGclkNumPerRef(new ScanBoardProperty(), 5000));
            Assert.Equal(10, caculator.GetGrayScaleByGclkNumPerRef(new ScanBoardProperty(), 512));
            Assert.Equal(4 * 128, caculator.CaculateShiftUnitNum(128, 64, 128, DataDirectionType.MODE_0003, 512, 128));
        }
    }
}
