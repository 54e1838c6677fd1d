using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.CFD955AAutoSetStepHome
{
    [Collection("WinForms")]
    public class UC_CFD955AAutoSetStepHomeTests
    {
        private static void AnswerChannelDialog(DialogResult answer, Action show)
        {
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<Form_IcChannelInfo>().FirstOrDefault();
                    if (dialog == null || !dialog.Visible)
                        return;
                    timer.Stop();
                    dialog.DialogResult = answer;
                };
                timer.Start();
                show();
            }
        }

        private static ScanBoardProperty TwoFullChipsStored()
        {
            var scan = new ScanBoardProperty();
            // two 16-channel chips with every channel in use, stored once (count 32 with the open mark)
            scan.StandardLedModuleProp.ChannelEnableData = new byte[] { 0x20, 0x50 };
            scan.StandardLedModuleProp.ChannelData = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF };
            scan.StandardLedModuleProp.ChipMinLawRepeatNumber = 1;
            return scan;
        }

        [Fact]
        public void RemoveChannelStoresTheShortestChipRunOnOk()
        {
            using (var page = new UC_CFD955AAutoSetStepHome { ScanBoardProp = TwoFullChipsStored() })
            {
                AnswerChannelDialog(DialogResult.OK, page.RemoveChannel);

                LEDModuleProperty module = page.ScanBoardProp.StandardLedModuleProp;
                Assert.Equal(new byte[] { 0x10, 0x50 }, module.ChannelEnableData);
                Assert.Equal(new byte[] { 0xFF, 0xFF }, module.ChannelData);
                Assert.Equal(2, module.ChipMinLawRepeatNumber);
            }
        }

        [Fact]
        public void CancelledChannelDialogLeavesTheBoardAsItWas()
        {
            using (var page = new UC_CFD955AAutoSetStepHome { ScanBoardProp = TwoFullChipsStored() })
            {
                AnswerChannelDialog(DialogResult.Cancel, page.RemoveChannel);

                Assert.Equal(new byte[] { 0x20, 0x50 }, page.ScanBoardProp.StandardLedModuleProp.ChannelEnableData);
                Assert.Equal(1, page.ScanBoardProp.StandardLedModuleProp.ChipMinLawRepeatNumber);
            }
        }

        [Fact]
        public void ExtendPanelShowsAndSavesTheOrdinarySettings()
        {
            var chip = new ChipCFD955ARGBVExtendProperty();
            chip.RedProperty.LowAshEnhanceUniformity = 2;
            var panel = new UC_CFD955AExtend { ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(panel);
                form.Show();
                var red = (NumericUpDown)typeof(UC_CFD955AExtend)
                    .GetField("numericUpDown_RLowAshEnhanceUniformity", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
                Assert.Equal(2, red.Value);

                red.Value = 3;
                panel.SaveDataParam();

                var saved = (ChipCFD955ARGBVExtendProperty)panel.ScanBdProp.ChipPropey;
                Assert.Equal(3, saved.RedProperty.LowAshEnhanceUniformity);
                form.Close();
            }
        }
    }
}
