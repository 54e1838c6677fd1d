using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LightspotCorrectionTool;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Test;
using Tests.NovaGigabitController;
using Tests.NovaGigabitController.MainWindowsB;
using Xunit;

namespace Tests.LightspotCorrectionTool
{
    [Collection("WinForms")]
    public class LightspotCorrectionTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void ResetGivesTheSelectedPixelItsStoredCoefficientsBack()
        {
            using (var form = new Form_LightspotCorrection(null, "COM1", null, null))
            {
                // Two pixels in one row, nine coefficients each.
                ushort[] db = Enumerable.Range(100, 18).Select(i => (ushort)i).ToArray();
                form.LoadCoefs(db, 2);
                ushort[] edited = Field<ushort[]>(form, "_coefsNew");
                for (int i = 0; i < edited.Length; i++) edited[i] = 1;
                var grid = Field<DataGridView>(form, "dataGridView_SelectedPoint");
                grid.Rows.Add(true, 1, 0, 0, 0, 0);
                grid.Rows.Add(false, 0, 0, 0, 0, 0);

                form.GetType().GetMethod("button_Reset_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });

                Assert.Equal(db.Skip(9), edited.Skip(9));
                Assert.Equal(1, edited[0]);
                Assert.Equal((ushort)109, grid.Rows[0].Cells["rCoef"].Value);
                Assert.Equal((ushort)113, grid.Rows[0].Cells["gCoef"].Value);
                Assert.Equal((ushort)117, grid.Rows[0].Cells["bCoef"].Value);
            }
        }

        [Fact]
        public void ResetSkipsAPixelOutsideTheCoefficientsAndGoesOnWithTheNextRows()
        {
            using (var form = new Form_LightspotCorrection(null, "COM1", null, null))
            {
                ushort[] db = Enumerable.Range(100, 18).Select(i => (ushort)i).ToArray();
                form.LoadCoefs(db, 2);
                ushort[] edited = Field<ushort[]>(form, "_coefsNew");
                for (int i = 0; i < edited.Length; i++) edited[i] = 1;
                var grid = Field<DataGridView>(form, "dataGridView_SelectedPoint");
                // Row 5 lies beyond the one stored row of pixels.
                grid.Rows.Add(true, 0, 5, 0, 0, 0);
                grid.Rows.Add(true, 1, 0, 0, 0, 0);

                form.GetType().GetMethod("button_Reset_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });

                Assert.Equal(db.Skip(9), edited.Skip(9));
                Assert.Equal((ushort)109, grid.Rows[1].Cells["rCoef"].Value);
            }
        }

        [Fact]
        public void Ic2053GammaTableIsPackedLowByteFirst()
        {
            using (var form = new Form_LightspotCorrection(null, "COM1", null, null))
            {
                Assert.Equal(new byte[] { 0x34, 0x12, 0x05, 0x00 }, form.GetGammaTableValue2053(new[] { 0x1234, 0x10005 }));
            }
        }

        /// <summary>
        /// 光点校正 through FormMain in demo mode on a 2 x 1 screen of COM99: opening the window enters correction on
        /// the cards (Scanner 200: the correction switch, bit 0 of 0x51, on and brightness 255; Scanner 500: the red
        /// gamma table at gamma 1.0), closing it gives the brightness and the red table they had back.
        /// </summary>
        [Fact]
        public void OpeningEntersCorrectionOnTheCardsAndClosingRestoresThem()
        {
            string card = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\200");
            string gamma = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\500");
            byte[] table = Enumerable.Range(0, 512).Select(i => (byte)(i / 3)).ToArray();
            byte[] before = null, opened = null, closed = null, gammaOpened = null, gammaClosed = null;
            MainWindowsBTests.WithShippedFlash(() =>
            {
                File.WriteAllBytes(gamma, table);
                try
                {
                    using (FormMain main = new FormMain())
                    {
                        Assert.NotEqual(IntPtr.Zero, main.Handle);
                        DemoScreenConfig.EnterDemo(main);
                        // The port's screens and the selected port's list, as a screen send leaves them.
                        main.LEDDisplayInfoList = new List<ILEDDisplayInfo> { DemoScreenConfig.TwoByOneScreen() };
                        main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM99", main.LEDDisplayInfoList } };
                        typeof(FormMain).GetField("_selectedPortName", DemoScreenConfig.Flags).SetValue(main, "COM99");
                        before = File.ReadAllBytes(card);
                        typeof(FormMain).GetMethod("ToolStripMenuItem_LightspotCorrection_Click", DemoScreenConfig.Flags).Invoke(main, new object[] { null, EventArgs.Empty });
                        MainWindowsBTests.WaitForQuiet(main.Proxy, 40);
                        opened = File.ReadAllBytes(card);
                        gammaOpened = File.ReadAllBytes(gamma).Take(512).ToArray();
                        DemoScreenConfig.Field<Form>(main, "_lightspotCorrectionFrm").Close();
                        MainWindowsBTests.WaitForQuiet(main.Proxy, 40);
                        closed = File.ReadAllBytes(card);
                        gammaClosed = File.ReadAllBytes(gamma).Take(512).ToArray();
                    }
                }
                finally
                {
                    File.Delete(gamma);
                }
            }, @"Scanner\200");

            Assert.Equal(1, opened[0x51] & 1);
            Assert.Equal(0xFF, opened[1]);
            Assert.NotEqual(table, gammaOpened);
            Assert.Equal(table, gammaClosed);
            Assert.Equal(before[1], closed[1]);
        }
    }
}
