using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.Decode5958;
using Xunit;

namespace Tests.ChipICND2112
{
    [Collection("WinForms")]
    public class ChipICND2112Tests
    {
        private static ScanBoardProperty Board(ChipICND2112RGBVExtendPropey chip)
        {
            var board = new ScanBoardProperty { ChipPropey = chip, Width = 128, Height = 64, DclkUnitCycle = 250 };
            board.StandardLedModuleProp.ModulePixelCols = 64;
            board.StandardLedModuleProp.ModulePixelRows = 32;
            board.StandardLedModuleProp.TotalPointInTable = 64;
            board.StandardLedModuleProp.DataDirectType = DataDirectionType.Horizontal;
            board.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.Concurrent;
            return board;
        }

        [Fact]
        public void ParameterTableCarriesTheThreeGroupsAndTheLoadLimit()
        {
            var chip = new ChipICND2112RGBVExtendPropey { MaxUnitChipPerScan = 0x1234 };
            chip.GreenGain = 20;
            var data = new byte[512];
            Assert.True(chip.ToArray(new ScanBoardProperty { MaxGammaValue = 0x0ABC }, ref data));

            Assert.Equal(15, data[35]);
            Assert.Equal(new byte[] { 0xBC, 0x0A }, data.Skip(93).Take(2));
            Assert.Equal(chip.GetFirstGroupBytes(), data.Skip(141).Take(8));
            Assert.Equal(new byte[] { 0x34, 0x12 }, data.Skip(240).Take(2));
            var read = new ChipICND2112RGBVExtendPropey();
            var board = new ScanBoardProperty();
            Assert.True(read.FromArray(data, ref board));
            Assert.Equal(0x1234, read.MaxUnitChipPerScan);
            Assert.Equal(20, read.GreenGain);
        }

        [Fact]
        public void GainCommandCarriesTheThirdRegisterWithTheNewGain()
        {
            var chip = new ChipICND2112RGBVExtendPropey();
            chip.GreenGain = 20;
            chip.BlueGain = 7;

            var cmd = Assert.Single(chip.GetCurrentGainSendCmds());

            Assert.Equal(0x71, cmd.Address.LowAddress);
            Assert.Equal(SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterGroupType.Write_Register_Type3, cmd.RegisterType);   // the write call for the third register
            var sent = new ChipICND2112RGBVExtendPropey();
            Assert.True(sent.FromThirdGroupBytes(cmd.RegisterData));
            Assert.Equal(20, sent.GreenGain);
            Assert.Equal(7, sent.BlueGain);
        }

        [Fact]
        public void CapabilityCountsChipsRefsAndTheGammaCeiling()
        {
            var chip = new ChipICND2112RGBVExtendPropey();   // 8 bit lines of 256 GCLKs, line free 15, 7 scans
            var board = Board(chip);
            Assert.True(new ChipICND2112Info().ScanBdCap.UpdateParameters(board, 60));

            Assert.Equal(128, board.ShiftUnitNum);            // two modules of 64 points
            Assert.Equal(3, board.ICNumber);                  // 48 shift registers a chip, rounded up
            int refs = (int)(125.0 / 250 * 1e6 / (256 + 15 + 1) / 7 / 60);
            Assert.Equal(refs, board.RefNumPerVs);
            Assert.Equal(refs * 256, board.MaxGammaValue);
            Assert.True(chip.MaxUnitChipPerScan > 0);
        }

        [Fact]
        public void HorizontalCascadeLoadIsBoundByAreaAndChips()
        {
            var chip = new ChipICND2112RGBVExtendPropey { MaxUnitChipPerScan = 40 };
            var board = Board(chip);
            board.StandardLedModuleProp.DriverChipType = ChipType.Chip_ICND2112;   // rebuilds the chip property
            board.ChipPropey = chip;
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            board.StandardLedModuleProp.DataGroup = 2;
            board.ModCascadeType = ModuleCascadeDiretion.LeftRight;

            new ChipICND2112ScannerConfigData().CaculateMaxloadSize(board, null, 65536, out int w, out int h, out int shift);

            Assert.Equal(32 * 8, h);                          // 16 data groups over 2 a module, 32 rows each
            Assert.Equal(Math.Min(65536 / 16 / 4 / 32, 40 * 16 / 32), w);
        }

        [Fact]
        public void PageSendsTheThreeGroupsWithTheShownSettings()
        {
            var proxy = new AnsweringProxy();
            var page = new UC_ICND2112Extend { ServerProxy = proxy, SelectedPortName = "COM3" };
            using (var form = new Form())
            using (var closer = new Timer { Interval = 50 })
            {
                closer.Tick += (s, e) => Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault(b => b.Visible)?.Close();
                closer.Start();
                form.Controls.Add(page);
                form.Show();
                ((NumericUpDown)page.GetType().GetField("numericUpDown_LineFreeTime", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 5;
                page.GetType().GetMethod("crystalButton_SendData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x0200008D, 0x020000EA, 0x02000071 },
                         proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr));
            var sent = new ChipICND2112RGBVExtendPropey();
            sent.FromFirstGroupBytes(proxy.Writes[0].Data);
            Assert.Equal(5, sent.RedProperty.LineFreeTime);
        }
    }
}
