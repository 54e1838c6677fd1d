using System;
using System.IO;
using Nova.GigabitController;
using Nova.GigabitController.Bll;
using Nova.GigabitController.Mode;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Tests.HWConfigAccessor;
using Xunit;

namespace Tests.NovaGigabitController.A
{
    /// <summary>
    /// The main program's voltage-detection and black-field jobs (VoltageDetectionContext) against
    /// the card memory double: the sender on COM1 has a receiving card on its port 1.
    /// </summary>
    public class VoltageDetectionContextTests
    {
        private const uint ParamAddr = 0x02000000;
        private const uint UnitTableAddr = 50333696;
        private readonly CardMemory _cards = new CardMemory("COM1", 1);
        private readonly VoltageDetectionContext _context;

        public VoltageDetectionContextTests()
        {
            _cards.Preset(0, 0, 0, 0x02000000 + 0x1F, new byte[] { 0x02 }); // sender 0: port 1 linked
            _context = new VoltageDetectionContext { ServerProxy = _cards, SelectedPortName = "COM1" };
        }

        private static byte[] Broadcast(CardMemory cards, uint addr, int length)
        {
            return cards.Read(0xFF, 0xFF, 0xFFFF, addr, length);
        }

        [Fact]
        public void BlackFieldParametersAreReadFromTheLinkedCardAndAStepIsWrittenBackAtTheMatchedUnit()
        {
            byte[] param = new byte[512];
            param[42] = 0x10;
            param[314] = 0x34; param[315] = 0x12;
            param[321] = 0x55;
            param[322] = 0x05; param[324] = 0x07;
            _cards.Preset(0, 1, 0, ParamAddr, param);
            byte[] block = new byte[16];
            Array.Copy(param, 314, block, 0, 16);
            _cards.Preset(0, 1, 0, UnitTableAddr + 48, block);

            BlackFieldInfo info;
            Assert.True(_context.GetBlackFieldParameter(out info));
            Assert.Equal(0x1234, info.OneValue);
            Assert.Equal(16, info.TwoValue);
            Assert.True(info.ThreeValue);
            Assert.Equal(5, info.FourValue);
            Assert.Equal(0x0700, info.FiveValue);

            info.OneValue = 0x0102;
            Assert.True(_context.SetBlackFieldParameter(info, BlackFieldStep.StepOne));
            Assert.Equal(new byte[] { 0x02, 0x01, 0, 0, 0, 0, 0, 0x55 }, Broadcast(_cards, UnitTableAddr + 48, 8));
            Assert.Equal(Broadcast(_cards, UnitTableAddr + 48, 16), Broadcast(_cards, 33554746, 16));
        }

        [Fact]
        public void BlackFieldParametersWithNoMatchingUnitAreNotTaken()
        {
            byte[] param = new byte[512];
            param[314] = 0x34;
            _cards.Preset(0, 1, 0, ParamAddr, param);

            BlackFieldInfo info;
            Assert.False(_context.GetBlackFieldParameter(out info));
        }

        [Fact]
        public void VoltageThresholdIsSentInTenthsWithBit7AndReadBackOnlyWithIt()
        {
            Assert.True(_context.SetVoltageThreshold(3.5m));
            Assert.Equal(new byte[] { 0xA3 }, Broadcast(_cards, 33554898, 1));

            _context.IsSupport(); // finds the linked card
            _cards.Preset(0, 1, 0, 33554898, new byte[] { 0xA3 });
            Assert.Equal(35, _context.GetVoltageThreshold());
            _cards.Preset(0, 1, 0, 33554898, new byte[] { 0x23 });
            Assert.Equal(0, _context.GetVoltageThreshold());
        }

        [Fact]
        public void SupportIsAskedOfTheLinkedCardsFunctionTableAndNotOfAPortWithoutDevice()
        {
            Assert.False(_context.IsSupport()); // the black-field function has no bit in the tree
            Assert.True(BaseDataManager.ComPortData.Instance.ScanBoardInfo.ScanFuncSuccess);

            _context.SelectedPortName = "COM9";
            Assert.False(_context.IsSupport());
        }

        [Fact]
        public void VoltageSwitchChangesOnlyBit4OfTheValueReadBack()
        {
            _context.IsSupport();
            _cards.Preset(0, 1, 0, 33554943, new byte[] { 0x81 });
            Assert.Equal(0x81, _context.GetVoltageSwitch());

            Assert.True(_context.SetVoltageSwitch(true));
            Assert.Equal(new byte[] { 0x91 }, Broadcast(_cards, 33554943, 1));
        }

        [Fact]
        public void BlackFieldConfigIsSavedWithItsCommandsAndLoadedBack()
        {
            string file = Path.GetTempFileName();
            try
            {
                var config = new BlackFieldInfo { OneValue = 1, TwoValue = 0x0203, ThreeValue = true, FourValue = 4, FiveValue = 5 };
                Assert.True(_context.SaveCustomConfig(file, config));

                BlackFieldInfo loaded;
                Assert.True(_context.LoadCustomConfig(file, out loaded));
                Assert.Equal(0x0203, loaded.TwoValue);
                Assert.True(loaded.ThreeValue);
                Assert.Equal(new uint[] { 33554474, 33554746, UnitTableAddr }, loaded.SendCmdList.ConvertAll(c => c.Addrs).ToArray());
                Assert.Equal(new byte[] { 0x03, 0x02 }, loaded.SendCmdList[0].Data);

                File.WriteAllText(file, "<Other />");
                Assert.False(_context.LoadCustomConfig(file, out loaded));
                Assert.Null(loaded);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }

    /// <summary>The black-field window (Frm_BlackFieldDebug) on two controller ports of the card memory double.</summary>
    [Collection("WinForms")]
    public class BlackFieldWindowTests
    {
        [Fact]
        public void TheRememberedPortIsTheOneSelectedWhenTheWindowOpens()
        {
            var cards = new CardMemory("COM1", 1);
            cards.Table["COM1"].ModuleID = (ushort)NSCardType.Controller;
            cards.Table["COM2"] = new EquipmentInfo { EquipTypeCount = 1, ModuleID = (ushort)NSCardType.Controller };
            var context = new VoltageDetectionContext { ServerProxy = cards, SelectedPortName = "COM2" };
            using (var window = new Frm_BlackFieldDebug(context))
            {
                window.Show();
                Assert.Equal("COM2", context.SelectedPortName);
            }
        }
    }
}
