using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Test;
using Xunit;

namespace Tests.SyveTraGigabitSystemTest
{
    /// <summary>
    /// The demo proxy keeps its simulated flash under the fixed per-user folder APPDATA_PATH; each
    /// test puts the files it needs there and removes them afterwards.
    /// </summary>
    public class LCTServerProxyTestTests : IDisposable
    {
        private readonly LCTServerProxyTest _proxy = Demo();

        public LCTServerProxyTestTests()
        {
            _proxy.Initalize();
        }

        private static LCTServerProxyTest Demo()
        {
            return new LCTServerProxyTest(false, Path.GetTempPath());
        }

        public void Dispose()
        {
            _proxy.Terminate();
        }

        private static string Flash(string card, string name, byte[] content)
        {
            Directory.CreateDirectory(LCTServerProxyTest.APPDATA_PATH + card);
            string file = LCTServerProxyTest.APPDATA_PATH + card + "\\" + name;
            File.WriteAllBytes(file, content);
            return file;
        }

        private static T Complete<T>(T pack, Func<T, bool> send) where T : PackageBase
        {
            ManualResetEvent done = new ManualResetEvent(false);
            pack.CompleteRequestEvent += (s, e) => done.Set();
            Assert.True(send(pack));
            Assert.True(done.WaitOne(5000));
            return pack;
        }

        private PackageRequestReadData Read(byte deviceType, ushort high, ushort low, int length, byte desAddr = 0)
        {
            PackageRequestReadData pack = new PackageRequestReadData("COM99", 0, desAddr, deviceType, 0, 0, high, low, 0, 1000, "r", length, null, null);
            pack.AckCode = 0xff;
            return Complete(pack, _proxy.SendRequestReadData);
        }

        private static byte[] Range(int start, int count)
        {
            byte[] data = new byte[count];
            for (int i = 0; i < count; i++)
            {
                data[i] = (byte)(start + i);
            }
            return data;
        }

        [Fact]
        public void RegistersOneDemoDeviceAndAlwaysAcceptsRegistration()
        {
            Assert.True(_proxy.EquipmentTable.ContainsKey("COM99"));
            Assert.Equal("9912310000999999", _proxy.EquipmentTable["COM99"].FirstSenderSN);
            string ver;
            Assert.True(_proxy.Register("server", out ver));
            Assert.Equal("test", ver);
            Assert.True(_proxy.IsRegisted);
        }

        [Fact]
        public void ReadsSenderCardDataFromTheFlashFileOfTheSenderAddress()
        {
            string file = Flash("Sender", "500_2", Range(0, 64));
            try
            {
                PackageRequestReadData pack = Read(0, 0x500, 10, 4, desAddr: 1);

                Assert.Equal(AckCodes.OK, pack.AckCode);
                Assert.Equal(4, pack.DataLength);
                Assert.Equal(new byte[] { 10, 11, 12, 13 }, pack.Data);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ShortOrMissingFlashFilesReadAsErasedBytes()
        {
            string scanner = Flash("Scanner", "300", Range(1, 12));
            string sender = Flash("Sender", "310", Range(1, 12));
            try
            {
                // The scanning card returns what the file holds and 0xff past its end.
                Assert.Equal(new byte[] { 11, 12, 0xff, 0xff }, Read(1, 0x300, 10, 4).Data);
                // The sender card returns all 0xff once the range runs past the end.
                Assert.Equal(new byte[] { 0xff, 0xff, 0xff, 0xff }, Read(0, 0x310, 10, 4).Data);
                // A range with no file behind it.
                Assert.Equal(new byte[] { 0xff, 0xff }, Read(2, 0x900, 0, 2).Data);
            }
            finally
            {
                File.Delete(scanner);
                File.Delete(sender);
            }
        }

        [Fact]
        public void FunctionCardIdentityRegisterIsAnsweredWithoutFile()
        {
            Assert.Equal(new byte[] { 0x01, 0x81, 0x81 }, Read(2, 0, 2, 3).Data);
        }

        [Fact]
        public void WritesUpdateOnlyExistingFlashFiles()
        {
            string file = Flash("FunCard", "400", new byte[8]);
            string missing = LCTServerProxyTest.APPDATA_PATH + "FunCard\\410";
            try
            {
                Complete(new PackageRequestWriteData("COM99", 0, 0, 2, 0, 0, 0x400, 2, 0, 1000, "w", false, new byte[] { 7, 8 }, 2, null, null), _proxy.SendRequestWriteData);
                Complete(new PackageRequestWriteData("COM99", 0, 0, 2, 0, 0, 0x410, 2, 0, 1000, "w", false, new byte[] { 7, 8 }, 2, null, null), _proxy.SendRequestWriteData);

                Assert.Equal(new byte[] { 0, 0, 7, 8, 0, 0, 0, 0 }, File.ReadAllBytes(file));
                Assert.False(File.Exists(missing));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void WritesQueuedFromManyThreadsAtOnceAreEachAnswered()
        {
            // The program queues from its UI thread, its workers and, in completion handlers, the reply
            // thread; here eight threads queue three writes each at the same moment.
            CountdownEvent answered = new CountdownEvent(24);
            Barrier start = new Barrier(8);
            Thread[] senders = new Thread[8];
            for (int t = 0; t < senders.Length; t++)
            {
                senders[t] = new Thread(() =>
                {
                    start.SignalAndWait();
                    for (int i = 0; i < 3; i++)
                    {
                        _proxy.SendRequestWriteData(new PackageRequestWriteData("COM99", 0, 0, 2, 0, 0, 0x410, 2, 0, 1000, "w", false, new byte[] { 7, 8 }, 2, null, (s, e) => answered.Signal()));
                    }
                });
                senders[t].Start();
            }
            foreach (Thread sender in senders)
            {
                sender.Join();
            }

            Assert.True(answered.Wait(10000), answered.CurrentCount + " of 24 writes never answered");
        }

        [Fact]
        public void ScannerConfigWriteMergesMaskedBitsIntoTheRedirectedRegister()
        {
            byte[] flash = new byte[141 + 8];
            for (int i = 141; i < flash.Length; i++)
            {
                flash[i] = 0xF0;
            }
            string file = Flash("Scanner", "200", flash);
            try
            {
                // data[1] masks the even stored bytes, data[2] the odd ones.
                byte[] cfg = { 0, 0x0F, 0xFF, 5, 6, 5, 6, 5, 6, 5, 6 };
                Complete(new PackageRequestWriteData("COM99", 0, 0, 1, 0, 0, 0x100, 25, 0, 1000, "w", false, cfg, cfg.Length, null, null), _proxy.SendRequestWriteData);

                byte[] got = new byte[8];
                Array.Copy(File.ReadAllBytes(file), 141, got, 0, 8);
                Assert.Equal(new byte[] { 0xF5, 0x06, 0xF5, 0x06, 0xF5, 0x06, 0xF5, 0x06 }, got);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ReadFileRequestWritesTheSimulatedFlashToTheGivenFile()
        {
            string flash = Flash("Sender", "0000", Range(0, 16));
            string target = Path.Combine(Path.GetTempPath(), "lct175_" + Guid.NewGuid().ToString("N") + ".bin");
            try
            {
                PackageRequestReadFile pack = new PackageRequestReadFile("COM99", 0, 0, 0, 0, 0, 0, 4, 0, 1000, "f", 4, target, null, null);
                Complete(pack, _proxy.SendRequestReadFile);

                Assert.Equal(new byte[] { 4, 5, 6, 7 }, File.ReadAllBytes(target));
            }
            finally
            {
                File.Delete(flash);
                File.Delete(target);
            }
        }
    }
}
