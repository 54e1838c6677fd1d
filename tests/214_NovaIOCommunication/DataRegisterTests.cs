using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Nova.IO.Communication;
using Xunit;

namespace Tests.IOCommunicationRegisters
{
    public class DataRegisterTests
    {
        private static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), "register_" + Guid.NewGuid() + ".dat");
        }

        private static void SaveRegister(string file, uint baseAddr, byte[] data)
        {
            var r = new BaseDataRegister(data) { BaseAddr = baseAddr };
            Assert.True(r.UpdateToFile(file));
        }

        [Fact]
        public void RegisterSavedToFileIsLoadedBackWithItsBaseAddress()
        {
            string file = TempFile();
            try
            {
                SaveRegister(file, 0x12345678, new byte[] { 1, 2, 3, 4 });
                var loaded = new BaseDataRegister(file);
                Assert.Equal(0x12345678u, loaded.BaseAddr);
                byte[] data;
                Assert.True(loaded.ReadData(0, 4, out data));
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, data);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void UpdatePartToFileKeepsTheSavedBytesOutsideTheChangedRange()
        {
            string file = TempFile();
            try
            {
                SaveRegister(file, 0, new byte[] { 1, 2, 3, 4 });
                var r = new BaseDataRegister(file);
                r.WriteData(0, new byte[] { 9, 9, 9, 9 });
                Assert.True(r.UpdatePartToFile(file, 2, 2, 1));
                byte[] data;
                new BaseDataRegister(file).ReadData(0, 4, out data);
                Assert.Equal(new byte[] { 1, 2, 9, 4 }, data);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void MissingOrForeignFileLeavesAnEmptyRegister()
        {
            string file = TempFile();
            try
            {
                byte[] data;
                Assert.False(new BaseDataRegister(file).ReadData(0, 1, out data));
                File.WriteAllBytes(file, new byte[] { 0x52, 0x45, 0, 0, 0, 0, 1 });
                var r = new BaseDataRegister(file);
                Assert.False(r.ReadData(0, 1, out data));
                Assert.Equal(0u, r.BaseAddr);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ReadPastTheEndGivesFFAndWriteGrowsTheRegister()
        {
            var r = new BaseDataRegister(new byte[] { 1, 2 });
            byte[] data;
            Assert.True(r.ReadData(1, 3, out data));
            Assert.Equal(new byte[] { 2, 0xFF, 0xFF }, data);
            Assert.True(r.WriteData(4, new byte[] { 7 }));
            r.ReadData(0, 5, out data);
            Assert.Equal(new byte[] { 1, 2, 0, 0, 7 }, data);
            Assert.False(r.WriteData(0, new byte[0]));
        }

        [Fact]
        public void CapabilityRegisterDecodesItsSettingsFromFileAndFromWrites()
        {
            string file = TempFile();
            try
            {
                byte[] raw = new byte[0x80];
                raw[0x3A] = (byte)'Y';
                raw[0x21] = 9;
                raw[0x38] = 3;
                raw[0x75] = (byte)'X';
                raw[0x76] = 0x02; raw[0x77] = 0x01;
                raw[0x24] = 0x80; raw[0x25] = 0x02;
                raw[0x26] = 0xE0; raw[0x27] = 0x01;
                SaveRegister(file, 0, raw);
                var cap = new CapabilityDataRegister(file);
                Assert.Equal(MirrorType.Angle180, cap.MirrorDispType);
                Assert.Equal(9, cap.SplashScreenSec);
                Assert.Equal(3, cap.VirtualMap);
                Assert.True(cap.IsScaleEnable);
                Assert.Equal(0x102, cap.ScaleDspInf.ColumnScaleMolecule);
                Assert.Equal(new Size(640, 480), cap.DVIRegionInf.Size);

                var raised = new List<string>();
                cap.DviRegionInfSetted += (s, e) => raised.Add("region");
                cap.MirrorDispTypeSetted += (s, e) => raised.Add("mirror");
                cap.ScaleDspInfSetted += (s, e) => raised.Add("scale");
                Assert.True(cap.WriteData(0x28, new byte[] { 0x10, 0x00, 0x20, 0x00 }));
                Assert.Equal(new Point(16, 32), cap.DVIRegionInf.Location);
                Assert.True(cap.WriteData(0x3A, new byte[] { (byte)'N' }));
                Assert.Equal(MirrorType.Original, cap.MirrorDispType);
                Assert.True(cap.WriteData(0x7D, new byte[] { 0x01 }));
                Assert.Equal(0x100, cap.ScaleDspInf.RowScaleDenominator);
                Assert.Equal(new[] { "region", "mirror", "scale" }, raised);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ReceiverRegisterDecodesModesAndFrameRate()
        {
            string file = TempFile();
            try
            {
                byte[] raw = new byte[0x110];
                raw[0x100] = 0x87;
                raw[0x101] = 0x02;
                raw[0x102] = 0x03;
                raw[0x10A] = 0xC2;
                SaveRegister(file, 0, raw);
                var r = new ReceiverRelatedRegister(file);
                Assert.True(r.IsVirtualEnalble);
                Assert.Equal(VirtualModeType.FourLightVirtualMode1, r.VirMode);
                Assert.Equal(DisplayModeType.NoDVI, r.DspMode);
                Assert.Equal(StartModeType.SelfSavedPos, r.StartMode);
                Assert.Equal(75u, r.FrameRate);

                bool rateRaised = false;
                r.FrameRateSetted += (s, e) => rateRaised = true;
                r.WriteData(0x100, new byte[] { 0x01, 0x03, 0x07 });
                Assert.False(r.IsVirtualEnalble);
                Assert.Equal(VirtualModeType.ThreeLightVirtualMode, r.VirMode);
                Assert.Equal(DisplayModeType.Normal, r.DspMode);
                Assert.Equal(StartModeType.LayoutPos, r.StartMode);
                Assert.False(rateRaised);
                r.WriteData(0x10A, new byte[] { 0xC3 });
                Assert.True(rateRaised);
                Assert.Equal(120u, r.FrameRate);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void VirtualSenderRegisterReadsDefaultsAndSavesOnlyTheFlagByte()
        {
            string file = TempFile();
            try
            {
                SaveRegister(file, 0, new byte[] { 0, 0, 0, 5, 2 });
                var v = new VirtualSenderRegister(file);
                Assert.Equal(30u, v.ScreenShotFrameRate);
                Assert.Equal(5u, v.IsSendData);
                Assert.Equal(2u, v.ImageTimeoutStrategy);

                bool imageRaised = false;
                v.IsSendImageSetted += (s, e) => imageRaised = true;
                v.WriteData(1, new byte[] { 5, 1, 0, 3 });
                Assert.True(imageRaised);
                Assert.Equal(5u, v.IsSendImage);
                Assert.Equal(1u, v.ImageDataSource);
                Assert.Equal(0u, v.IsSendData);
                Assert.Equal(3u, v.ImageTimeoutStrategy);
                Assert.Equal(30u, v.ScreenShotFrameRate);

                Assert.True(v.SaveSendImageFlagToFile(file));
                var reloaded = new VirtualSenderRegister(file);
                Assert.Equal(0u, reloaded.IsSendData);
                Assert.Equal(2u, reloaded.ImageTimeoutStrategy);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void OrderRegisterRaisesSaveAndFactoryResetForTheirBytes()
        {
            var order = new OrderDataRegister(TempFile());
            var raised = new List<string>();
            order.SaveParameter += (s, e) => raised.Add("save");
            order.ReturnToFactory += (s, e) => raised.Add("factory");
            order.WriteData(0, new byte[] { 0, 1 });
            order.WriteData(2, new byte[] { 1 });
            order.WriteData(3, new byte[] { 1 });
            Assert.Equal(new[] { "save", "factory" }, raised);
            Assert.Equal(0x01000000u, ((IDataRegister)order).BaseAddr);
        }

        [Fact]
        public void HardwareInfoHoldsTheModelIdAndRefusesWrites()
        {
            var hw = new HardwareInfoRegister(0x1234);
            Assert.Equal(0x1234u, hw.modelID);
            byte[] data;
            hw.ReadData(0, 7, out data);
            Assert.Equal(new byte[] { 0x09, 0x36, 0x34, 0x12, 0x00, 0x01, 0xFF }, data);
            Assert.False(hw.WriteData(0, new byte[] { 1 }));
        }

        [Fact]
        public void BufferManagerHandsOutEmptyBuffersAndQueuesFullOnes()
        {
            using (var pool = new BufferManager(2, 8))
            {
                byte[] a = pool.GetoutFullBuffer(BufferType.Empty);
                byte[] b = pool.GetoutFullBuffer(BufferType.Empty);
                Assert.Equal(8, a.Length);
                Assert.Null(pool.GetoutFullBuffer(BufferType.Empty));
                Assert.Null(pool.GetoutFullBuffer(BufferType.Full));
                pool.PutInBuffer(BufferType.Full, b);
                pool.PutInBuffer(BufferType.Full, b);
                pool.PutInBuffer(BufferType.Full, a);
                Assert.Same(b, pool.GetoutFullBuffer(BufferType.Full));
                Assert.Same(a, pool.GetoutFullBuffer(BufferType.Full));
                Assert.Null(pool.GetoutFullBuffer(BufferType.Full));
            }
        }

        [Fact]
        public void WriteLogManagerAppendsLines()
        {
            string file = TempFile();
            string old = WriteLogManager.StrLogFile;
            try
            {
                WriteLogManager.StrLogFile = file;
                WriteLogManager.SaveFile("one");
                WriteLogManager.SaveFile("two");
                Assert.Equal(new[] { "one", "two" }, File.ReadAllLines(file));
            }
            finally
            {
                WriteLogManager.StrLogFile = old;
                File.Delete(file);
            }
        }

        [Fact]
        public void EmptyRegisterSavesItsBaseAddressAndLoadsItBack()
        {
            string file = TempFile();
            try
            {
                SaveRegister(file, 0x1234, null);
                Assert.Equal(0x1234u, new BaseDataRegister(file).BaseAddr);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
