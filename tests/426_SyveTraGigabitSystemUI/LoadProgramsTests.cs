using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.Mode;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Tests.HWConfigAccessor;
using Tests.NovaGigabitController;
using Xunit;

namespace Tests.LoadPrograms
{
    [Collection("WinForms")]
    public class LoadProgramsTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "loadprog_" + Guid.NewGuid().ToString("N"));

        public LoadProgramsTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        // The main form's program upgrade: the loader opens on the server's port with its card count
        // and offers the programs that the chosen folder's LCTDictionary.xml names; a card's versions
        // refreshed (单卡刷新) show in the Info log as lines of text.
        [Fact]
        public void LoaderShowsThePortAndTheProgramsOfTheFolder()
        {
            File.WriteAllText(Path.Combine(_dir, "LCTDictionary.xml"),
                "<LCTDictionary><Item00000000><Name>P10 outdoor</Name><SenderMCU></SenderMCU>" +
                "<ScanBoardFPGA>scan.rbf</ScanBoardFPGA><ScanBoardModel>1A</ScanBoardModel></Item00000000></LCTDictionary>");
            using (var form = new LoadProgramsForm(new CardMemory("COM3", 2), "", "", "COM3"))
            {
                UC_LoadPrograms loader = (UC_LoadPrograms)form.Controls[0];
                Field<TextBox>(loader, "textBox_ProgramPath").Text = _dir;
                form.Show();
                Assert.Equal("COM3", LoadProgramsForm.CurPortName);
                Assert.Equal("2", Field<Label>(loader, "label_Count").Text);
                Assert.Equal("P10 outdoor", Field<Label>(loader, "label_Name").Text);
                Assert.True(Field<CheckBox>(loader, "checkBox_ScanBoardFPGA").Checked);
                Assert.False(Field<CheckBox>(loader, "checkBox_SenderMCU").Enabled);
                Assert.Equal(0x1A, Field<int>(loader, "_scanCardModle"));

                // Sender, port and scanner as the window opens them.
                Field<RadioButton>(loader, "radioButton_RefreshSingle").Checked = true;
                Field<Button>(loader, "button_RefreshVer").PerformClick();
                DataGridView info = Field<DataGridView>(loader, "dataGridView_NetInfo");
                // The receiving card's version, then its remarks: the last reply.
                DemoScreenConfig.WaitFor(() => info.Rows.Count == 2);
                Assert.NotEqual("", info.Rows[0].Cells[0].FormattedValue);
            }
        }

        // Closing the loader while a work FPGA reboot is under way: the reboot's begin reply that
        // reaches it on the reply thread afterwards is dropped, as its completion is.
        [Fact]
        public void RebootBeginReplyAfterTheWindowClosedIsDropped()
        {
            File.WriteAllText(Path.Combine(_dir, "LCTDictionary.xml"),
                "<LCTDictionary><Item00000000><Name>P10 outdoor</Name><SenderMCU></SenderMCU>" +
                "<ScanBoardFPGA>scan.rbf</ScanBoardFPGA><ScanBoardModel>1A</ScanBoardModel></Item00000000></LCTDictionary>");
            UC_LoadPrograms loader;
            using (var form = new LoadProgramsForm(new CardMemory("COM3", 1), "", "", "COM3"))
            {
                loader = (UC_LoadPrograms)form.Controls[0];
                Field<TextBox>(loader, "textBox_ProgramPath").Text = _dir;
                form.Show();
                form.Close();
            }
            var begin = (BeginPackageRequestEventHandler)typeof(UC_LoadPrograms)
                .GetMethod("RebootWorkFpgaProgramBeginRequest", BindingFlags.Instance | BindingFlags.NonPublic)
                .CreateDelegate(typeof(BeginPackageRequestEventHandler), loader);
            PackageRequestWriteData pack = TGProtocolParser.SetRebootWorkFPGAProgram("COM3", 0, SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 1000, "MarsLoadProgram#SetRebootWorkFPGAProgram", false, 0, begin, null);
            Exception error = null;
            var reply = new Thread(() =>
            {
                try { begin(this, new BeginPackageRequestEventArgs(pack)); }
                catch (Exception ex) { error = ex; }
            });
            reply.Start();
            // The window's thread goes on handling messages while the reply thread runs.
            while (!reply.Join(10))
            {
                Application.DoEvents();
            }
            Assert.Null(error);
        }

        // The package match reads the chip the card carries from ChipID.cfg.
        [Fact]
        public void MatchingChipIsReadFromTheChipIdFile()
        {
            string cfg = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ChipID.cfg");
            File.WriteAllText(cfg, "; chip\r\n[ChipID]\r\nMatchingChip = {\"ChipType\":37,\"ChipName\":\"ICND2153\"}\r\n");
            try
            {
                Assert.Equal(37, MatchingChipModel.LoadMatchingChip(cfg));
                Assert.Equal("ICND2153", MatchingChipModel.MatchingChipName);
            }
            finally
            {
                File.Delete(cfg);
            }
        }

        // A ChipID.cfg whose one item is not MatchingChip reads as no chip, and a group config
        // without ScannerConfig matches no package; neither throws.
        [Fact]
        public void MatchingRefusesAChipFileOrGroupConfigWithoutItsKey()
        {
            string cfg = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ChipID.cfg");
            File.WriteAllText(cfg, "[ChipID]\r\nChip = 37\r\n");
            File.WriteAllText(Path.Combine(_dir, "GroupPackConfig.ini"), "{}");
            try
            {
                Assert.Equal(0, MatchingChipModel.LoadMatchingChip(cfg));
                Assert.Equal("获取异常", MatchingChipModel.MatchingChipName);
                Assert.False(MatchingChipModel.MatchingChipProgramPath(_dir, out _));
            }
            finally
            {
                File.Delete(cfg);
            }
        }

        // A group config cut short, or with a chip code that is not hex, matches no package
        // (false) instead of throwing out of Browse.
        [Theory]
        [InlineData("{\"ScannerConfig\": [")]
        [InlineData("{\"ScannerConfig\": [{\"PackagePath\": \"p\", \"ChipSupports\": [{\"ChipCode\": \"ZZ\", \"ChipType\": \"0\"}]}]}")]
        public void MatchingRefusesAGroupConfigItCannotRead(string config)
        {
            File.WriteAllText(Path.Combine(_dir, "GroupPackConfig.ini"), config);
            Assert.False(MatchingChipModel.MatchingChipProgramPath(_dir, out _));
        }

        // The port dialog skips a ticked port that has left the table; the others, all of module
        // 5, count as one type.
        [Fact]
        public void SelectPortAcceptsOneTypeAfterAVanishedPort()
        {
            CardMemory proxy = new CardMemory("COM3", 1);
            proxy.Table["COM3"].ModuleID = 5;
            proxy.Table["COM4"] = new EquipmentInfo { ModuleID = 5, EquipTypeCount = 1 };
            using (var form = new Frm_SelectPort(proxy, true, null))
            {
                var ports = new List<SelectDevicePort>();
                foreach (string port in new[] { "COM9", "COM3", "COM4" })
                    ports.Add(new SelectDevicePort { Comport = port });
                MethodInfo check = typeof(Frm_SelectPort).GetMethod("CheckDeviceType", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.True((bool)check.Invoke(form, new object[] { ports }));
            }
        }

        // Switching the loader to another port leaves the first port's stored modulator list whole.
        [Fact]
        public void PortSwitchKeepsTheStoredModulatorList()
        {
            using (var form = new LoadProgramsForm(new CardMemory("COM3", 2), "", "", "COM3"))
            {
                UC_LoadPrograms loader = (UC_LoadPrograms)form.Controls[0];
                var list = new List<SenderModulationInfo> { new SenderModulationInfo() };
                loader.SenderModulationInfoDic = new Dictionary<string, List<SenderModulationInfo>> { { "COM3", list } };
                MethodInfo get = typeof(UC_LoadPrograms).GetMethod("GetIsUseSenderModulation", BindingFlags.Instance | BindingFlags.NonPublic);
                get.Invoke(loader, new object[] { "COM3" });
                get.Invoke(loader, new object[] { "COM4" });
                Assert.Single(list);
            }
        }

        // The VX updater (device HTTP service on port 8080) ends with a failure, -1, instead of
        // falling silent and leaving its caller waiting: when the device's progress reply is not
        // JSON, and when the package cannot be read.
        [Fact]
        public void VxUpdateReportsAFailureInsteadOfFallingSilent()
        {
            string package = Path.Combine(_dir, "vx.img");
            string compare = Path.Combine(_dir, "vx.json");
            File.WriteAllText(package, "img");
            File.WriteAllText(compare, "[]");
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:8080/");
                listener.Start();
                Task.Run(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext context = listener.GetContext();
                            byte[] reply = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath == "/uploadUpgrade" ? "OK" : "busy");
                            context.Response.OutputStream.Write(reply, 0, reply.Length);
                            context.Response.Close();
                        }
                    }
                    catch (Exception)
                    {
                        // The listener was stopped.
                    }
                });
                Assert.Equal(-1f, VxUpdate(package, compare));
                Assert.Equal(-1f, VxUpdate(Path.Combine(_dir, "missing.img"), compare));
            }
        }

        private static float? VxUpdate(string package, string compare)
        {
            Type type = typeof(UC_LoadPrograms).Assembly.GetType("SyveTra.GigabitSystem.UI.UpdateVX1000");
            object update = Activator.CreateInstance(type, true);
            var rates = new BlockingCollection<float>();
            type.GetEvent("updateRate").AddEventHandler(update, new Action<float>(rates.Add));
            type.GetMethod("Update").Invoke(update, new object[] { "127.0.0.1", package, compare, 0 });
            return rates.TryTake(out float rate, TimeSpan.FromSeconds(10)) ? rate : (float?)null;
        }
    }
}
