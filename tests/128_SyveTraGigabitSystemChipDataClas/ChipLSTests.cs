using System;
using System.IO;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipLS
{
    public class ChipLSTests
    {
        private class GroupMember : ILSChipGroupTemplateInitializer
        {
            public Func<string> TemplatePath;
            public ChipType ChipType { get; set; }
            public int ChipMemberIndex { get; set; }
            public DecodeType CurrentDecode { get; set; }
            public void InjectChipType(ChipType chipType) { ChipType = chipType; }
            public void InjectPmPath(string pmpath, string dmfirstPath, string dmsecondPath, string thirdPath) { }
            public void InjectTemplatePathFunction(Func<string> func) { TemplatePath = func; }
        }

        [Fact]
        public void GroupMemberGetsTheCalibrationTemplateOfItsDecoder()
        {
            LSChipGroupInitializer.Init();
            // LS9929C is the first attached chip of the LS9930 group
            var member = new GroupMember { ChipType = ChipType.Chip_LS9930, ChipMemberIndex = 1, CurrentDecode = DecodeType.cFile9739 };

            ChipGroupManagerCore.Strategies.GetChipGroupStrategy((int)ChipType.Chip_LS9930)
                .Order<ILSChipGroupTemplateInitializer, object>(member, EnumBehaviourType.ReadPm);

            Assert.EndsWith("pm_9929c_yin.dat", member.TemplatePath());
            member.CurrentDecode = DecodeType.cFile9736;
            Assert.EndsWith("pm_9929c_973x.dat", member.TemplatePath());
            member.CurrentDecode = DecodeType.Decode138;
            Assert.EndsWith("pm_9929c.dat", member.TemplatePath());
        }

        [Fact]
        public void GrayScaleIsTheBitDepthOfTheMaxGammaValue()
        {
            var caculator = new ChipLSCaculator();
            Assert.Equal(14, caculator.GetGrayScaleByMaxGammaValue(0x3000));
            Assert.Equal(13, caculator.GetGrayScaleByMaxGammaValue(0x2000));
            Assert.Equal(10, caculator.GetGrayScaleByMaxGammaValue(0));
            Assert.Equal(16, caculator.GetGrayScaleByMaxGammaValue(0x20000));
        }

        [Fact]
        public void SmartSettingWalksTheLSStepsToFinish()
        {
            var autoSet = new ChipLSAutoSetProperty();
            var steps = new System.Collections.Generic.List<AutoSetStepType>();
            AutoSetStepType step = AutoSetStepType.STEP_NONE;
            while (step != AutoSetStepType.STEP_FINISH && steps.Count < 10)
            {
                Assert.True(autoSet.GetNextStep(step, out step));
                steps.Add(step);
            }
            Assert.Equal(new[] { AutoSetStepType.STEP_USER_FILE, AutoSetStepType.STEP_CHOICE_SCAN_MODE, AutoSetStepType.STEP_POINT_DISTRIBUTE,
                AutoSetStepType.STEP_BRIGHTNESS_ADJUST, AutoSetStepType.STEP_COLOR_ADJUST, AutoSetStepType.STEP_EDID_WRITE, AutoSetStepType.STEP_FINISH }, steps.ToArray());

            Assert.True(autoSet.IsSupportScanType(new AutoSetParam { ScanType = ScanType.Scan_32 }));
            Assert.False(autoSet.IsSupportScanType(new AutoSetParam { ScanType = ScanType.Scan_128 }));
        }

        [Fact]
        public void OETableFileHoldsTheChipOEDataPadded()
        {
            string file = Path.Combine(Path.GetTempPath(), "ls_oe_" + Guid.NewGuid().ToString("N"), "oe.bin");
            var config = new ChipLSScannerConfigData();
            var board = new ScanBoardProperty();
            board.ChipPropey = new ChipLSExtendProperty { OEData = new byte[] { 1, 2, 3 } };
            try
            {
                Assert.True(config.GetOETableCreateFile(file, board));
                byte[] written = File.ReadAllBytes(file);
                Assert.Equal(MaxValue.MAX_OETABLE_LENGHT, written.Length);
                Assert.Equal(new byte[] { 1, 2, 3, 0 }, written.Take(4).ToArray());

                board.ChipPropey = new ChipLSExtendProperty { OEData = new byte[0] };
                Assert.False(config.GetOETableCreateFile(file, board));
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }

        [Fact]
        public void OETableIsSavedUnderABareFileName()
        {
            string file = "ls_oe_" + Guid.NewGuid().ToString("N") + ".bin";
            var board = new ScanBoardProperty();
            board.ChipPropey = new ChipLSExtendProperty { OEData = new byte[] { 1, 2, 3 } };
            try
            {
                Assert.True(new ChipLSScannerConfigData().GetOETableCreateFile(file, board));
                Assert.True(File.Exists(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SplitKeepsTheLastPartialGroup()
        {
            var groups = SyveTra.GigabitSystem.ChipDataClass.Extensions.SplitEnumerable(new[] { 1, 2, 3 }, 2);
            Assert.Equal(new[] { 2, 1 }, groups.Select(g => g.Count).ToArray());
            Assert.Equal(3, groups[1][0]);
        }

        [Fact]
        public void CustomGammaTurnedOnMarksTheBoardGammaAsCustom()
        {
            var chip = new ChipLSExtendProperty();
            chip.UpdateCustomGamma(true);
            var board = new ScanBoardProperty();
            chip.RefreshScanBoardProperty(ref board);
            Assert.Equal(255, board.GammaValue);
        }

        [Fact]
        public void EightBitCountRangeLeavesTheUpperBoundOpen()
        {
            var control = new System.Windows.Forms.NumericUpDown();
            control.SetRange(new ValueRange { MinValue = 2, MaxValue = 8191 });
            Assert.Equal(int.MaxValue, (int)control.Maximum);
            control.SetRange(new ValueRange { MinValue = 2, MaxValue = 100 });
            control.SetNumericUpDownControlValueEx(300);
            Assert.Equal(100, control.Value);
        }
    }
}

namespace Tests.ChipLS
{
    [Collection("WinForms")]
    public class UC_LSExtendTests
    {
        [Fact]
        public void SendWritesTheParameterBlocksAndScanClocksToEveryScanBoard()
        {
            var chip = new ChipLSExtendProperty { PositiveScan = 5, NegetiveScan = 6 };
            chip.PmData = new byte[] { 1, 2 };
            chip.DmFirstData = new byte[] { 3 };
            chip.OEData = new byte[] { 7, 7 };
            var proxy = new Tests.UINewChip094.RecordingProxy();
            var page = new UC_LSExtend { ServerProxy = proxy, SelectedPortName = "COM3", _extendProperty = chip };
            page.ScanBdProp = new ScanBoardProperty { ChipPropey = chip, GammaValue = 255 };

            typeof(UC_LSExtend).GetMethod("SendData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(page, null);

            Assert.Equal(new byte[] { 1, 2 }, proxy.Writes[0].Data);
            Assert.Equal(new byte[] { 3 }, proxy.Writes[1].Data);
            Assert.Equal(5, proxy.Writes[4].Data[0]);
            Assert.Equal(6, proxy.Writes[5].Data[0]);
            Assert.Equal(new byte[] { 7, 7 }, proxy.Writes.Last().Data.Take(2).ToArray());
        }

        [Fact]
        public void GainTextOfAScrollStepParsesBackToThatStep()
        {
            var page = new UC_LSExtend();
            var getGain = typeof(UC_LSExtend).GetMethod("GetCurrentGain", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            var args = new object[] { "58.0", 0 };
            Assert.True((bool)getGain.Invoke(page, args));
            Assert.Equal(29, (int)args[1]);
        }

        [Fact]
        public void ChipOrderListIsBuiltWhenNoOrderWasGiven()
        {
            using (var form = new SyveTra.GigabitSystem.UI.Form_UnitICMagn())
            {
                typeof(SyveTra.GigabitSystem.UI.Form_UnitICMagn).GetMethod("AddList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(form, new object[] { 2, null });
                typeof(SyveTra.GigabitSystem.UI.Form_UnitICMagn).GetMethod("AddList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(form, new object[] { 2, "011" });
            }
        }
    }
}
