extern alias UI275;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Nova.Data.Resolver;
using Nova.Net.Tcp;
using Nova.SiteManager;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Test;
using UI275::SyveTra.GigabitSystem.UI;
using Tests.NovaGigabitController;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    /// <summary>
    /// tool bar → correction → 在线校正 in demo mode on a 2 x 1 screen of COM99 (256 x 64), 127.0.0.1 and a free port,
    /// 开始; the correction client is the tree's TcpCli on loopback, as 075's transactor tests connect.
    /// </summary>
    [Collection("WinForms")]
    public class OnlineCorrectionTests
    {
        /// <summary>
        /// The screen as 4 x 4 modules of 64 x 16 → Successful; module (1,0) red at 128 → Successful; WriteCoefs with an
        /// MC file for that module (word 0 of pixel x: 0x100 + x, doubled in the file as the client sends it) →
        /// Successful, and the demo card's coefficients (Scanner 700, 32 bytes a pixel, row by row) hold it there.
        /// </summary>
        [Fact]
        public void Client_ChecksTheScreen_ShowsAModule_AndWritesItsCoefficients()
        {
            string coefFile = Path.Combine(Path.GetTempPath(), "online_" + Guid.NewGuid().ToString("N") + ".mc");
            using (BinaryWriter mc = new BinaryWriter(File.Create(coefFile)))
            {
                mc.Write(1);
                mc.Write(0);
                mc.Write((byte)64);
                mc.Write((byte)16);
                for (int pixel = 0; pixel < 64 * 16; pixel++)
                {
                    for (int word = 0; word < 9; word++)
                    {
                        mc.Write((ushort)(word == 0 ? (0x100 + 64 + pixel % 64) << 1 : 0));
                    }
                }
            }
            try
            {
                // The upload writes its parts through files there, a folder the program's screen send makes.
                Directory.CreateDirectory(ConstValue.TEMP_FOLDER);
                Listen(ask =>
                {
                    Assert.Equal((byte)ReplyPackageResult.Successful, ask(LCTCommands.CheckScreenInfo, "64,16,4,4", null).Res);
                    Assert.Equal((byte)ReplyPackageResult.Successful, ask(LCTCommands.SetDisplaySection, "1,0,1,0,0,128,1,0", null).Res);
                    Assert.Equal((byte)ReplyPackageResult.Successful, ask(LCTCommands.WriteCoefs, "", coefFile).Res);
                    byte[] card = File.ReadAllBytes(Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\700"));
                    var module = Enumerable.Range(0, 64 * 16).Select(i => new { X = 64 + i % 64, Y = i / 64 });
                    Assert.Equal(module.Select(p => 0x100 + p.X), module.Select(p => (int)BitConverter.ToUInt16(card, (p.Y * 128 + p.X) * 32)));
                });
            }
            finally
            {
                File.Delete(coefFile);
            }
        }

        /// <summary>A screen size other than the screen's (3 x 4 modules of 64 x 16) is refused with ParameterError.</summary>
        [Fact]
        public void Client_WithAnotherScreenSize_IsRefused()
        {
            Listen(ask => Assert.Equal((byte)ReplyPackageResult.ParameterError, ask(LCTCommands.CheckScreenInfo, "64,16,3,4", null).Res));
        }

        /// <summary>An average-coefficient request for an area off the screen is still answered by its notification.</summary>
        [Fact]
        public void Client_AskingAverageCoefsOffTheScreen_IsNotified()
        {
            List<RequestPackage> notified = new List<RequestPackage>();
            Listen(ask => Assert.Equal((byte)ReplyPackageResult.Successful, ask(LCTCommands.GetRectAverCoefs, "1000,1000,16,16", null).Res), notified);
            Assert.Equal((byte)LCTCommands.CM_GetRectAverCoefs, Assert.Single(notified).Cmd);
        }

        /// <summary>
        /// A coefficient group sent over the serial port fails: the upload thread waiting for it goes on only once the
        /// failure is handled, so it sees the error and sends no further group.
        /// </summary>
        [Fact]
        public void SerialGroupThatFails_IsHandledBeforeTheUploadGoesOn()
        {
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            using (UC_OnLineCorrection page = new UC_OnLineCorrection())
            {
                Assert.NotEqual(IntPtr.Zero, page.Handle);
                var uploading = (System.Threading.AutoResetEvent)typeof(UC_OnLineCorrection).GetField("_autoUploading", flags).GetValue(page);
                var error = typeof(UC_OnLineCorrection).GetField("_isUpdateDataError", flags);
                bool? seen = null;
                var upload = new System.Threading.Thread(() => { uploading.WaitOne(); seen = (bool)error.GetValue(page); });
                upload.Start();
                var failed = new CoefUploadCompletedEventArgs(0, CoefOperationResult.CommunicationError, false, false, SyveTra.GigabitSystem.Common.CoefType.common, UploadMode.SerialPort);
                new System.Threading.Thread(() => typeof(UC_OnLineCorrection).GetMethod("SerialPortUploader_CoefUploadCompleted", flags).Invoke(page, new object[] { null, failed })).Start();

                // The page's thread handles the result; it is pumped only after the upload thread has had a second to go on.
                upload.Join(1000);
                DemoScreenConfig.WaitFor(() => !upload.IsAlive);

                Assert.True(seen);
            }
        }

        /// <summary>
        /// 在线校正's 开始 on 127.0.0.1 and a free port, a client connected; act asks (command, data, file sent through
        /// the file port or null) and gets the reply, the window's messages pumped meanwhile; requests the server sends
        /// meanwhile go to notified.
        /// </summary>
        private static void Listen(Action<Func<LCTCommands, string, string, ReplyPackage>> act, List<RequestPackage> notified = null)
        {
            string recv = Path.Combine(Path.GetTempPath(), "online_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(recv);
            CorrectionWindow.Open((main, window, coefPage) =>
            {
                UC_OnLineCorrection page = CorrectionWindow.Descendants(window).OfType<UC_OnLineCorrection>().Single();
                ((TabControl)page.Parent.Parent).SelectedTab = (TabPage)page.Parent;
                Application.DoEvents();
                int port = Tests.SyveTraCorrection.CorrectionTransactorTests.FreeListenPort();
                page.Controls.Find("comboBox_localIP", true).Single().Text = "127.0.0.1";
                ((NumericUpDown)page.Controls.Find("numericUpDown_port", true).Single()).Value = port;
                ((Button)page.Controls.Find("button_startListen", true).Single()).PerformClick();

                BlockingCollection<string> lines = new BlockingCollection<string>();
                using (TcpCli client = new TcpCli(new ResolverKMP(new Packer(new Coder(Coder.EncodingMothord.UTF8), "\r\n"), "\r\n")))
                {
                    client.ReceivedDatagramEvent += (s, e) => lines.Add(Encoding.UTF8.GetString(e.Datagram, 0, e.DatagramLength).TrimEnd('\r', '\n'));
                    Assert.Equal(0, client.Connect("127.0.0.1", port, port + 1, 5000, recv));
                    int serial = 0;
                    act((cmd, data, file) =>
                    {
                        RequestPackage request = new RequestPackage(0, 0, (byte)cmd, 0, false, data, 0, null);
                        request.SerialNumber = ++serial;
                        if (file == null)
                        {
                            client.SendBytes(Encoding.UTF8.GetBytes(SiteManagerServer.PackRequest(request) + "\r\n"));
                        }
                        else
                        {
                            client.SendFile(file, SiteManagerServer.PackRequest(request), serial);
                        }
                        string line = null;
                        DemoScreenConfig.WaitFor(() =>
                        {
                            while (line == null && lines.TryTake(out line) && SiteManagerServer.UnpackRequest(0, line) is RequestPackage notice)
                            {
                                notified?.Add(notice);
                                line = null;
                            }
                            return line != null;
                        }, 1200);
                        ReplyPackage reply = SiteManagerServer.UnpackReply(0, line);
                        Assert.Equal(request.SerialNumber, reply.SerialNumber);
                        return reply;
                    });
                }
            }, @"Scanner\200", @"Scanner\700");
            Directory.Delete(recv, true);
        }
    }
}
