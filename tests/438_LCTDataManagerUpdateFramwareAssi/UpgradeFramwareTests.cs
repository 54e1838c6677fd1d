using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LCT.DataManager.UpdateFramwareAssist;
using Nova.Codec.KeyCodec;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HardwareUpdate;
using Tests.HWConfigAccessor;
using Xunit;
using Frm_SpecifyScanner = SyveTra.GigabitSystem.UI.Frm_SpecifyScanner;
using Timer = System.Windows.Forms.Timer;

namespace Tests.UpdateFramwareAssist
{
    [Collection("WinForms")]
    public class UpgradeFramwareTests : IDisposable
    {
        private const string Port = "COM1";
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "fwassist_" + Guid.NewGuid().ToString("N"));

        public UpgradeFramwareTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        // Runs the update from the folder as a host form does: the user picks sender 1, port 2,
        // card 3 in the scanner dialog and confirms each message box. Returns the run's end result.
        // Under Mono the progress dialog's modal loop does not end when a step result disposes the
        // dialog from inside it (it waits for WM_QUIT), so the run has a UI thread of its own and
        // the test waits for the run's end event.
        private static bool? Update(CardMemory card, string dir)
        {
            bool? result = null;
            var ended = new ManualResetEventSlim();
            var ui = new Thread(() =>
            {
                var host = new Form();
                host.Show();
                var imp = new UpgradeFramwareImp(host, card, Port, "", host.Font);
                imp.EndUpdateProgramEvent += (s, a) => { result = a.IsSuccess; ended.Set(); };
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f is Frm_SpecifyScanner sel && sel.Visible)
                        {
                            Find<RadioButton>(sel, "rdb_specifyScanner").Checked = true;
                            Find<NumericUpDown>(sel, "numericUpDown_sendIndex").Value = 1;
                            Find<NumericUpDown>(sel, "numericUpDown_portIndex").Value = 2;
                            Find<NumericUpDown>(sel, "numericUpDown_scannerIndex").Value = 3;
                            Find<Button>(sel, "button_ok").PerformClick();
                        }
                        else if (f is CustomMessageBox box && box.Visible)
                        {
                            box.Close();
                        }
                    }
                };
                timer.Start();
                imp.HardwareUpdateProcessor(dir);
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ended.Wait(60000), "the update did not end");
            return result;
        }

        // The firmware update: the program package of the chosen folder goes to the receiving card
        // picked in the dialog, and the run ends as a success.
        [Fact]
        public void PackageIsSentToTheChosenCard()
        {
            byte[] fpga = Enumerable.Range(0, 300).Select(i => (byte)(i * 5 + 1)).ToArray();
            Assert.True(DataFileKeyCodec.EncryptDatatoFile(fpga, Path.Combine(_dir, "fpga.bin")));
            var pack = new DataPackage
            {
                DeviceTypes = DeviceTypes.Scanner, ModuleID = "4660",
                FileConfigInfoList = new List<FileConfigInfo> { new FileConfigInfo {
                    FileName = "fpga.bin", FileLabel = "fpga.bin", Version = "1.0.0.0", IsSupportBroadcast = true,
                    CommandConfig = new List<PackConfig> { new PackConfig { CmdName = HWCommandTag.SENDFILE_TAG, Address = 0x08000000, TimeOut = 1000 } } } },
            };
            Assert.True(HardwareFileHandle.ParamSerializedXmlToFile(HardwareFileHandle.GetHardwareConfigFilePath(_dir), pack));
            var card = new CardMemory(Port, 1);

            Assert.True(Update(card, _dir));
            Assert.Equal(fpga, card.Read(0, 1, 2, 0x08000000, fpga.Length));
        }

        // A folder without a program package is refused before anything is sent.
        [Fact]
        public void FolderWithoutPackage_IsRefused()
        {
            var card = new CardMemory(Port, 1);
            Assert.False(Update(card, _dir));
            Assert.Empty(card.Writes);
        }
    }
}
