using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.OneCombineScreen
{
    public class OneCombineScreenTests
    {
        private static OneScreenInfoOfSupperDisplay Screen(byte index, ushort x, ushort y, string sn)
        {
            return new OneScreenInfoOfSupperDisplay
            {
                CommPortName = "COM3",
                ScreenIndex = index,
                ScreenX = x,
                ScreenY = y,
                ScreenWidth = 640,
                ScreenHeight = 480,
                FirstSenderSN = sn,
            };
        }

        private static SupperDisplayInfo TwoScreens()
        {
            SupperDisplayInfo display = new SupperDisplayInfo("Wall", 2);
            display.SetOneScreenInfo(0, Screen(0, 0, 0, "A"));
            display.SetOneScreenInfo(1, Screen(1, 640, 0, "B"));
            return display;
        }

        private static string Md5(string text)
        {
            byte[] hash = MD5.Create().ComputeHash(Encoding.GetEncoding("GB2312").GetBytes(text));
            StringBuilder sb = new StringBuilder();
            foreach (byte b in hash) sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        [Fact]
        public void ProcessCurSupperDisplayInfo_RebuildsTheDisplayFromItsGrids()
        {
            using (Frm_ScreenList list = new Frm_ScreenList())
            using (UC_OneCombineScreen panel = new UC_OneCombineScreen(0, TwoScreens(), null, list) { Size = new System.Drawing.Size(800, 600) })
            {
                Assert.True(panel.ProcessCurSupperDisplayInfo());

                SupperDisplayInfo result = panel.CurSupperDisplayInfo;
                Assert.Equal("Wall", result.SupperDisplayName);
                Assert.Equal(2, result.ScreenCount);
                Assert.Equal(640, result[1].ScreenX);
                Assert.Equal("B", result[1].FirstSenderSN);
                Assert.Equal(1, result[1].ScreenIndex);
                // SN: MD5 of the sorted "SN-index" keys
                Assert.Equal(Md5("A-0B-1"), result.SupperDisplaySN);
            }
        }

        [Fact]
        public void AScreenThatGrew_PushesTheScreensRightOfIt()
        {
            SimpleLEDDisplayInfo bigger = new SimpleLEDDisplayInfo { ScanBdCols = 25, ScanBdRows = 15 };
            Dictionary<string, List<ILEDDisplayInfo>> screens = new Dictionary<string, List<ILEDDisplayInfo>>
            {
                { "COM3", new List<ILEDDisplayInfo> { bigger } },
            };

            using (Frm_ScreenList list = new Frm_ScreenList())
            using (UC_OneCombineScreen panel = new UC_OneCombineScreen(0, TwoScreens(), screens, list) { Size = new System.Drawing.Size(800, 600) })
            {
                panel.ProcessCurSupperDisplayInfo();

                SupperDisplayInfo result = panel.CurSupperDisplayInfo;
                Assert.Equal(800, result[0].ScreenWidth);
                Assert.Equal(480, result[0].ScreenHeight);
                Assert.Equal(800, result[1].ScreenX);
                Assert.Equal(640, result[1].ScreenWidth);
            }
        }

        [Fact]
        public void ADisplayWithoutScreens_GetsOneEmptyGridAndNoScreens()
        {
            using (Frm_ScreenList list = new Frm_ScreenList())
            using (UC_OneCombineScreen panel = new UC_OneCombineScreen(0, new SupperDisplayInfo("Empty", 0), null, list) { Size = new System.Drawing.Size(800, 600) })
            {
                Assert.True(panel.ProcessCurSupperDisplayInfo());

                Assert.Equal(0, panel.CurSupperDisplayInfo.ScreenCount);
                Assert.Equal("Empty", panel.CurSupperDisplayInfo.SupperDisplayName);
            }
        }
    }
}
