extern alias UI276;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.GigabitController;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control;
using UI276::SyveTra.GigabitSystem.UI;
using Xunit;
using static Tests.NovaGigabitController.DemoScreenConfig;

namespace Tests.SyveTraGigabitSystemUI276
{
    /// <summary>
    /// The screen page's 导出 saves the screens to a screen file; its 导入 loads the file behind the modal tip
    /// 正在加载箱体参数，请稍后……, which the load closes when it ends (also when it ends before the tip is made),
    /// then says 加载屏体信息文件成功！. A file that is no screen file is refused, and the page goes on with no screens
    /// loaded: a screen made by hand is kept across a screen switch and sent.
    /// </summary>
    [Collection("WinForms")]
    public class ScreenFileTests
    {
        private const string Loading = "正在加载箱体参数，请稍后……";

        [Fact]
        public void ImportOfAnExportedStandardScreenEndsItsTipByItself_ThreeLoadsInARow_AfterANonScreenFileAScreenMadeByHandIsKeptAndSent()
        {
            CreateFlashFiles();
            string file = Path.Combine(Path.GetTempPath(), "screen" + Guid.NewGuid().ToString("N") + ".scr");
            using (FormMain main = new FormMain())
            using (System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer() { Interval = 100 })
            {
                Assert.NotEqual(IntPtr.Zero, main.Handle);
                var demo = EnterDemo(main);
                List<string> shown = new List<string>();
                int tipsLeft = 0;
                Form tip = null;
                DateTime tipShown = DateTime.MaxValue;
                boxes.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList().ForEach(f =>
                {
                    if (f is CustomMessageBox)
                    {
                        shown.Add(((CustomMessageBox)f).Message);
                        f.DialogResult = DialogResult.Cancel;
                    }
                    else if (f.GetType().DeclaringType == typeof(CommonDialog))
                    {
                        // Mono's file dialog (导出's and 导入's own): the file's name typed, then 保存 / 打开.
                        FileDialog dialog = (FileDialog)f.GetType().GetField("owner", Flags).GetValue(f);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Flags).GetValue(dialog)).Text = file;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Flags).GetValue(dialog)).PerformClick();
                    }
                    else if (f.Text == Loading && f != tip)
                    {
                        tip = f;
                        tipShown = DateTime.Now;
                    }
                    else if (f.Text == Loading && DateTime.Now - tipShown > TimeSpan.FromSeconds(5))
                    {
                        // Left up for good: closed by its close box, as the user has to.
                        tipsLeft++;
                        f.Close();
                    }
                });
                boxes.Start();
                try
                {
                    Form_LEDScreenConfig config = OpenScreenConfig(main);
                    UC_LEDScreen_Multiply multiply = Field<UC_LEDScreen_Multiply>(config, "UC_LEDScreenConfig_Multiply");
                    config.LEDDisplayInfo = new List<ILEDDisplayInfo>() { TwoByOneScreen() };
                    Field<TabControl>(config, "tabControl_LEDSCreenConfig").SelectedTab = Field<TabPage>(config, "tabPage_LEDScreen");
                    Field<Button>(multiply, "crystalButton_SaveToFile").PerformClick();
                    Assert.True(File.Exists(file));

                    shown.Clear();
                    for (int i = 0; i < 3; i++)
                    {
                        Field<Button>(multiply, "crystalButton_LoadFromFile").PerformClick();
                        Assert.Equal((ushort)2, Assert.IsType<StandardLEDDisplayInfo>(Assert.Single(Field<List<ILEDDisplayInfo>>(multiply, "_oldDisplayList"))).ScanBoardCols);
                    }
                    Assert.Equal(0, tipsLeft);
                    Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Text == Loading && f.Visible);

                    // A text file 导入ed holds no screens: the page goes on as when it opens with none. 屏1 made by hand
                    // (全部重置, its first cell clicked: 1-1-1), 2 screens (重新配屏), `>` to 屏2: 生成连屏图 finds 屏2 unconfigured.
                    File.WriteAllText(file, "no screen file");
                    Field<Button>(multiply, "crystalButton_LoadFromFile").PerformClick();
                    Field<Button>(StandardScreenNumberingTests.StandardPage(multiply, 0), "crystalButton_Clear").PerformClick();
                    StandardScreenNumberingTests.ClickCell(Grid(multiply), 0);
                    Field<ComboBox>(multiply, "comboBox_LEDDisplayCount").Text = "2";
                    Field<Button>(multiply, "crystalButton_Update").PerformClick();
                    Field<Button>(multiply, "crystalButton_TabScrollNext").PerformClick();
                    Assert.Equal(1, Field<int>(multiply, "_currentScreenIndex"));
                    Field<Button>(multiply, "crystalButton_ExportTopology").PerformClick();
                    Assert.Equal(Enumerable.Repeat("加载屏体信息文件成功！", 3).Concat(new[] { "加载屏体信息文件失败！", "存在没配置的显示屏！" }), shown);
                    // `<`: 屏1 still holds its card; back to 1 screen, 发送 sends it (FormMain takes it once the send is answered).
                    Field<Button>(multiply, "crystalButton_TabScrollPrev").PerformClick();
                    ScanBoardRegionInfo cell = new ScanBoardRegionInfo();
                    Grid(multiply).GetScannerRegionInfo(0, 0, ref cell);
                    Assert.Equal(1, cell.ConnectIndex);
                    Field<ComboBox>(multiply, "comboBox_LEDDisplayCount").Text = "1";
                    Field<Button>(multiply, "crystalButton_Update").PerformClick();
                    main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
                    Field<Button>(multiply, "crystalButton_SendToScanBd").PerformClick();
                    WaitFor(() => main.AllCommPortLedDisplayDic.ContainsKey("COM99"));
                    Assert.Equal(0, Assert.Single(main.AllCommPortLedDisplayDic["COM99"])[0].ConnectIndex);
                    config.Close();
                }
                finally
                {
                    boxes.Stop();
                    demo.Terminate();
                    File.Delete(file);
                }
            }
        }

        private static ScannerDataGridView Grid(UC_LEDScreen_Multiply multiply)
        {
            return Field<ScannerDataGridView>(StandardScreenNumberingTests.StandardPage(multiply, 0), "scannerDataGridView_scannerCollection");
        }
    }
}
