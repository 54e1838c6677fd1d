extern alias UI276;
using System;
using System.Windows.Forms;
using Nova.GigabitController;
using UI276::SyveTra.GigabitSystem.UI;
using Xunit;
using static Tests.NovaGigabitController.DemoScreenConfig;

namespace Tests.NovaGigabitController.QuickConfig
{
    [Collection("WinForms")]
    public class ReturnToQuickConfigTests
    {
        /// <summary>
        /// 高级设置 of quick configuration opens the screen configuration with a way back on its receiving-card tab:
        /// 快速配屏 hands the tab's card to FormMain, which shows quick configuration again with it. Opened by the LED
        /// button, the tab has no such button.
        /// </summary>
        [Fact]
        public void TheReceivingCardTabOpenedFromQuickConfig_LeadsBackToItWithTheCard()
        {
            CreateFlashFiles();
            using (FormMain main = new FormMain())
            using (System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer() { Interval = 100 })
            {
                Assert.NotEqual(IntPtr.Zero, main.Handle);
                var demo = EnterDemo(main);
                AnswerNo(boxes);
                Func<Form_LEDScreenConfig, UC_ScanBoard> receivingCardTab = config =>
                {
                    Field<TabControl>(config, "tabControl_LEDSCreenConfig").SelectedTab = Field<TabPage>(config, "tabPage_ReceiveCard");
                    return Field<UC_ScanBoard>(config, "UC_ScanBoardConfig");
                };
                try
                {
                    main.SelectedPortName = "COM99";
                    typeof(FormMain).GetMethod("toolStripButton_QuickScreenConfig_Click", Flags).Invoke(main, new object[] { null, EventArgs.Empty });
                    Field<Button>(Field<Frm_SmartConfigScreen>(main, "_quickScreenConfig"), "crystalButton_Advanced").PerformClick();
                    Form_LEDScreenConfig advanced = Field<Form_LEDScreenConfig>(main, "_ledScreenConfig");
                    UC_ScanBoard page = receivingCardTab(advanced);
                    Button back = Field<Button>(page, "crystalButton_ReturnToQuickConfig");
                    Assert.True(back.Visible);

                    Field<NumericUpDown>(page, "numericUpDown_CabinetWidth").Value = 96;
                    back.PerformClick();
                    Frm_SmartConfigScreen quick = Field<Frm_SmartConfigScreen>(main, "_quickScreenConfig");
                    Assert.True(quick.Visible);
                    Assert.False(advanced.Visible);
                    Assert.Equal(96, quick.ScanBoardProp.Width);

                    Form_LEDScreenConfig fromLed = OpenScreenConfig(main);
                    Assert.True(fromLed.Visible);
                    Assert.False(Field<Button>(receivingCardTab(fromLed), "crystalButton_ReturnToQuickConfig").Visible);
                    fromLed.Close();
                }
                finally
                {
                    boxes.Stop();
                    demo.Terminate();
                }
            }
        }
    }
}
