using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LCT.Common;
using Nova.Runtime.Serialization;
using SyveTra.UI;
using Xunit;

namespace Tests.SyveTraUI
{
    // WinForms under Mono is not safe to use from parallel test threads; ConfigFileName is static.
    [Collection("WinForms")]
    public class LEDDispTestTests
    {
        private static T Find<T>(Control owner, string name) where T : Control
        {
            // The self-test page is not among the tool's tabs, so its controls are reached by field.
            Control[] found = owner.Controls.Find(name, true);
            if (found.Length == 1)
                return (T)found[0];
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Clicks a button as the user does; the tool is not on screen, so PerformClick would not fire.
        /// </summary>
        private static void Click(LEDDispTest tool, string name)
        {
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Find<Button>(tool, name), new object[] { EventArgs.Empty });
        }

        private static void WithTool(Action<LEDDispTest> test)
        {
            string oldFile = DebugConfigInfo.ConfigFileName;
            string folder = Path.Combine(Path.GetTempPath(), "LEDDispTest_" + Guid.NewGuid().ToString("N"));
            DebugConfigInfo.ConfigFileName = Path.Combine(folder, "FrmDebugConfig.bin");
            try
            {
                test(null);
            }
            finally
            {
                DebugConfigInfo.ConfigFileName = oldFile;
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        private static LEDDispTest NewTool()
        {
            LEDDispTest tool = new LEDDispTest();
            tool.CreateControl();
            tool.LoadConfigInfo();
            return tool;
        }

        private static void Close(LEDDispTest tool)
        {
            tool.Destroy();
            tool.Dispose();
        }

        [Fact]
        public void SettingsAreSavedAndRestoredThroughTheConfigFile()
        {
            WithTool(_ =>
            {
                LEDDispTest first = NewTool();
                Click(first, "crystalButton_128");
                first.SaveConfigInfo();
                Close(first);

                DebugConfigInfo stored = (DebugConfigInfo)new DataAccessor(
                    FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Xml), DebugConfigInfo.ConfigFileName).LoadInfo();
                Assert.Equal(ColorGradualType.Scale128, stored.ColorGradual);
                Assert.Equal(CurStateType.Gradual, stored.CurrentSelect);

                // A second tool restores the gradient from the file and saves it back unchanged.
                LEDDispTest second = NewTool();
                File.Delete(DebugConfigInfo.ConfigFileName);
                second.SaveConfigInfo();
                Close(second);
                stored = (DebugConfigInfo)new DataAccessor(
                    FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Xml), DebugConfigInfo.ConfigFileName).LoadInfo();
                Assert.Equal(ColorGradualType.Scale128, stored.ColorGradual);
            });
        }

        [Fact]
        public void ManualModeAndGridLinesSavedOnAnotherTabSurviveALoadAndSave()
        {
            WithTool(_ =>
            {
                Directory.CreateDirectory(Path.GetDirectoryName(DebugConfigInfo.ConfigFileName));
                DataAccessor file = new DataAccessor(
                    FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Xml), DebugConfigInfo.ConfigFileName);
                file.SaveInfo(new DebugConfigInfo
                {
                    CurrentSelect = CurStateType.Gradual,
                    IsRdoAutoChecked = false,
                    IsMultiSelect = true,
                    IsHorizontalGridEnable = true,
                    MixTestList = new List<MixAgingType> { MixAgingType.Red }
                });

                LEDDispTest tool = NewTool();
                Assert.True(Find<RadioButton>(tool, "radioButton_manal").Checked);
                tool.SaveConfigInfo();
                Close(tool);

                DebugConfigInfo stored = (DebugConfigInfo)file.LoadInfo();
                Assert.True(stored.IsMultiSelect);
                Assert.True(stored.IsHorizontalGridEnable);
            });
        }

        private class RecordingController : IController
        {
            public readonly List<string> Sent = new List<string>();

            public RealtimeLedInfo RealtimeLedInfo { get; } = new RealtimeLedInfo
            {
                ChipCount = 2,
                ChipInfoList = new List<ChipInfo> { new ChipInfo { addr = 7 }, new ChipInfo { addr = 9 }, new ChipInfo { addr = 11 } }
            };

            public void SetSelfTest(int addr, SelfTest selfTest) { Sent.Add(addr + ":" + selfTest); }

            public void SetCtl(int addr, CtrlMode ctrlMode) { Sent.Add(addr + ":" + ctrlMode); }

            public void SetReconfig(int addr, Reconfig reconfig) { Sent.Add(addr + ":" + reconfig); }
        }

        [Fact]
        public void ControlButtonsCommandEachChipOfTheController()
        {
            WithTool(_ =>
            {
                LEDDispTest tool = NewTool();
                try
                {
                    tool.ICtrler = null;
                    Assert.False(Find<Button>(tool, "crystalButton_bkScreen").Enabled);

                    RecordingController ctrl = new RecordingController();
                    tool.ICtrler = ctrl;
                    Assert.True(Find<Button>(tool, "crystalButton_bkScreen").Enabled);

                    Click(tool, "crystalButton_bkScreen");
                    // Only the first ChipCount chips are sent to.
                    Assert.Equal(new[] { "7:" + CtrlMode.黑屏, "9:" + CtrlMode.黑屏 }, ctrl.Sent);
                }
                finally
                {
                    Close(tool);
                }
            });
        }

        [Fact]
        public void MovingGradientShiftsThePictureUntilStopped()
        {
            WithTool(_ =>
            {
                LEDDispTest tool = NewTool();
                try
                {
                    DebugDispForm display = (DebugDispForm)typeof(LEDDispTest)
                        .GetField("_debugDispFrm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tool);
                    Button start = Find<Button>(tool, "crystalButton_MoveStart");
                    Button stop = Find<Button>(tool, "crystalButton_MoveStop");

                    Click(tool, "crystalButton_256");
                    Click(tool, "crystalButton_MoveStart");
                    Assert.False(start.Enabled);
                    Assert.True(stop.Enabled);

                    // Each tick redraws the ramp one column further on; the ticks are run here
                    // in turn, not waited for.
                    MethodInfo tick = typeof(LEDDispTest).GetMethod("timer_moveStart_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                    HashSet<int> firstPixels = new HashSet<int>();
                    for (int i = 0; i < 64 && firstPixels.Count < 3; i++)
                    {
                        tick.Invoke(tool, new object[] { null, EventArgs.Empty });
                        firstPixels.Add(((Bitmap)display.BackgroundImage).GetPixel(0, 0).ToArgb());
                    }
                    Assert.True(firstPixels.Count >= 3);

                    Click(tool, "crystalButton_MoveStop");
                    Assert.True(start.Enabled);
                    Assert.False(stop.Enabled);
                }
                finally
                {
                    Close(tool);
                }
            });
        }

        [Fact]
        public void RunAndPauseTextsComeFromTheLanguageFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "LEDDispTestLang_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file,
                "<Root><Form><Name>LEDDispTestInfo</Name><Controls>" +
                "<Control name=\"Run\" text=\"Go\" /><Control name=\"Pause\" text=\"Hold\" />" +
                "</Controls></Form></Root>");
            WithTool(_ =>
            {
                LEDDispTest tool = NewTool();
                try
                {
                    tool.ReloadLanguage(file);
                    Assert.Equal("Go", Find<Button>(tool, "crystalButton_gPause").Text);
                    Assert.Equal("Go", Find<Button>(tool, "cbtn_cPause").Text);
                }
                finally
                {
                    Close(tool);
                    File.Delete(file);
                }
            });
        }
    }
}
