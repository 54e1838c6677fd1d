extern alias UI275;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using UI275::SyveTra.GigabitSystem.UI;
using Tests.NovaGigabitController;
using Tests.NovaGigabitController.MainWindowsB;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    [Collection("WinForms")]
    public class CorrectionSaveToDatabaseTests
    {
        /// <summary>
        /// tool bar → correction in demo mode on a 2 x 1 screen of COM99, then 保存校正系数到数据库: the page
        /// takes the selected port before the proxy (its proxy setter looks the port up at once) and is shown
        /// in place of the operation list.
        /// </summary>
        [Fact]
        public void SaveToDatabase_ShowsItsPage()
        {
            const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;
            FieldInfo scanner = typeof(UC_CoefManagement).Assembly.GetType("SyveTra.GigabitSystem.UI.CorrectionGlobal").GetField("FunctionListScanner", BindingFlags.Static | BindingFlags.NonPublic);
            scanner.SetValue(null, System.Activator.CreateInstance(scanner.FieldType));
            MainWindowsBTests.WithShippedFlash(() =>
            {
                using (FormMain main = new FormMain())
                {
                    Assert.NotEqual(System.IntPtr.Zero, main.Handle);
                    DemoScreenConfig.EnterDemo(main);
                    typeof(FormMain).GetField("_softwareFont", Flags).SetValue(main, main.Font);
                    main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM99", new List<ILEDDisplayInfo> { DemoScreenConfig.TwoByOneScreen() } } };
                    typeof(FormMain).GetField("_selectedPortName", Flags).SetValue(main, "COM99");
                    typeof(FormMain).GetMethod("toolStripButton_correction_Click", Flags).Invoke(main, new object[] { null, System.EventArgs.Empty });
                    Form window = DemoScreenConfig.Field<Form>(main, "_correctionFrm");
                    try
                    {
                        // The window reads the cards' function lists off its thread as it opens; the click comes once they are in.
                        DemoScreenConfig.Pump(() => scanner.GetValue(null) is System.Collections.IDictionary list && list.Count > 0, 400);
                        UC_CoefManagement page = window.Controls.OfType<UC_CoefManagement>().Single();
                        typeof(UC_CoefManagement).GetMethod("linkLabel_saveToDatabase_LinkClicked", Flags).Invoke(page, new object[] { null, null });
                        Application.DoEvents();
                        Assert.True(DemoScreenConfig.Field<Control>(page, "_saveToDb").Visible);
                        Assert.False(window.Controls.Find("groupBox_operationSelect", true).Single().Visible);
                    }
                    finally
                    {
                        window.Close();
                    }
                }
            }, @"Scanner\200");
        }
    }
}
