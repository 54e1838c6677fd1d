using System.Reflection;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipFM6047
{
    public class ChipFM6047Tests
    {
        [Fact]
        public void ParameterTableCarriesTheRegistersAndTheHdMark()
        {
            var chip = new ChipFM6047RGBVExtendProperty { EnGCLKMutiRate = true, OpenTestEnable = true };
            var scan = new ScanBoardProperty { GrayRealize = GrayRealizeType.HD };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));
            Assert.Equal(0x55, data[38]);

            var read = new ChipFM6047RGBVExtendProperty();
            var readScan = new ScanBoardProperty();
            Assert.True(read.FromArray(data, ref readScan));
            Assert.True(read.EnGCLKMutiRate);
            Assert.True(read.OpenTestEnable);
            Assert.Equal(GrayRealizeType.HD, readScan.GrayRealize);
            Assert.Same(read, readScan.ChipPropey);
        }

        [Fact]
        public void FourthGroupIsReadWithItsVRedWord()
        {
            var chip = new ChipFM6047RGBVExtendProperty();
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            data[chip.FourthRegisterAddr + 6] = 0x34;
            data[chip.FourthRegisterAddr + 7] = 0x12;
            var scan = new ScanBoardProperty();

            Assert.True(chip.FromArray(data, ref scan));
            Assert.Equal(0x1234, chip.VRedProperty.FourthRegValue);
        }

        [Fact]
        public void TableWithoutTheHdMarkReadsAsNormalGrayAndWrongSizesAreRefused()
        {
            var scan = new ScanBoardProperty();
            var read = new ChipFM6047RGBVExtendProperty();
            var shortData = new byte[352];

            Assert.True(read.FromArray(new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN], ref scan));
            Assert.Equal(GrayRealizeType.NormalGray, scan.GrayRealize);
            Assert.False(read.ToArray(scan, ref shortData));
            Assert.False(read.FromArray(new byte[400], ref scan));
        }

        [Fact]
        public void WizardGoesFromDataGroupToPointDistribution()
        {
            var autoSet = new ChipFM6047AutoSetProperty();
            var steps = new System.Collections.Generic.List<AutoSetStepType>();
            AutoSetStepType step = AutoSetStepType.FillScannerProperty_Start;
            for (int i = 0; i < 7; i++)
            {
                Assert.True(autoSet.GetNextStep(step, out step));
                steps.Add(step);
            }

            Assert.Equal(new[]
            {
                AutoSetStepType.Content_DataGroup, AutoSetStepType.Content_RGB, AutoSetStepType.Content_ScanType,
                AutoSetStepType.Content_EndScanType, AutoSetStepType.Content_PointDistribute,
                AutoSetStepType.Content_EndPointDistribute, AutoSetStepType.FillScannerProperty_End,
            }, steps.ToArray());
        }
    }

    /// <summary>
    /// Completes each write at once with a good package and a zero ack code but a timed-out transfer.
    /// </summary>
    internal class TimedOutWriteProxy : RecordingProxy, ILCTServerBaseProxy
    {
        public new bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            base.SendRequestWriteData(pack);
            pack.PackResult = PackageResults.ok;
            pack.CommResult = CommResults.TimeOut;
            pack.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(pack));
            return true;
        }
    }

    [Collection("WinForms")]
    public class UC_FM6047ExtendTests
    {
        [Fact]
        public void WriteWhoseTransferTimesOutIsNotReportedAsSent()
        {
            var proxy = new TimedOutWriteProxy();
            var page = new UC_FM6047Extend { ServerProxy = proxy, SelectedPortName = "COM3" };
            var send = typeof(UC_FM6047Extend).GetMethod("SendSynchronizeCmd", BindingFlags.Instance | BindingFlags.NonPublic);

            var sent = (bool)send.Invoke(page, new object[] { 0x02000093u, new byte[] { 0x55 } });

            Assert.Single(proxy.Writes);
            Assert.False(sent);
        }
    }
}
