using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipICND1068
{
    [Collection("WinForms")]
    public class ChipICND1068Tests
    {
        [Fact]
        public void SendWritesTheRegisterGroupToTheSynchronousAddress()
        {
            var chip = new ChipICND1068RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var proxy = new RecordingProxy();
            var page = new UC_ICND1068Extend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.GetType().GetMethod("CrystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            Assert.Equal("SendRegistorDataToHW", write.Tag);
        }

        [Fact]
        public void WizardWalksFromStartToPointDistributionThenEnds()
        {
            var wizard = new ChipICND1068AutoSetProperty();
            var steps = new System.Collections.Generic.List<int>();
            var step = AutoSetStepType.AutoSetStep_Start;
            while (step != AutoSetStepType.AutoSetStep_Over && steps.Count < 10)
            {
                Assert.True(wizard.GetNextStep(step, out step));
                steps.Add((int)step);
            }

            Assert.Equal(new[] { AutoSetStepType.AutoSetStep_DataGroupNumChanged, AutoSetStepType.AutoSetStep_ScanRowsChanged, AutoSetStepType.AutoSetStep_RGBArrangeChanged,
                AutoSetStepType.AutoSetStep_ScanTypeChanged, AutoSetStepType.AutoSetStep_AddrExtendedRows, AutoSetStepType.AutoSetStep_PointDistribute,
                AutoSetStepType.AutoSetStep_Over }.Select(s => (int)s), steps);
        }

        [Fact]
        public void LowRefreshFallbackGivesTheBoardTheRecomputedUnitsPerSubField()
        {
            var autoSet = new ChipICND1068AutoSetProperty();
            var param = new AutoSetParam { ChipInfo = new ChipICND1068Info(), FieldRate = 120 };
            var scanBdProp = new ScanBoardProperty { IsIrRegular = true, ShiftUnitNum = 400, DclkUnitCycle = 10, GCLKRate = 10 };
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_16;

            Assert.True(autoSet.SetAutoStepPointDistributeScanBoardDefaultParam(param, ref scanBdProp));

            // At 120 Hz a sub-field is too short for 400 shift units, so the step recomputes at
            // 60 Hz; the board must take the units of that recomputation.
            Assert.Equal(param.ChipInfo.ScanBdCap.TotalUnitNumPerSubField, scanBdProp.TotalUnitNum);
            Assert.True(scanBdProp.TotalUnitNum > scanBdProp.ShiftUnitNum);
        }
    }
}
