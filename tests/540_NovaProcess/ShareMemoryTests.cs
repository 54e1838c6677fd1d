using System;
using System.Runtime.InteropServices;
using Nova.Process;
using Xunit;

namespace Tests.NovaProcess
{
    public class ShareMemoryTests
    {
        private static string UniqueName()
        {
            return "LedInfo_" + Guid.NewGuid().ToString("N");
        }

        [Fact]
        public void ServerWritesWhatClientReadsUnderTheSameName()
        {
            string name = UniqueName();
            ShareMemory server = new ShareMemory();
            ShareMemory client = new ShareMemory();
            server.Init(name, 1024 * 1024 * 10);
            client.Init(name, 104857600);
            try
            {
                server.Write(4096, new byte[] { 1, 2, 3, 4, 5 }, 4);
                byte[] buf = new byte[2];
                int total = 0, readed = 0;
                int result = client.ReadValid(4096, 4, ref buf, ref total, ref readed);

                Assert.Equal(0, result);
                Assert.Equal(4, readed);
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, buf);
                // The block keeps the size of the side that created it.
                Assert.Equal(1024 * 1024 * 10, total);
            }
            finally
            {
                client.Close();
                server.Close();
            }
        }

        [Fact]
        public void ReadsOnlyTheBytesInsideTheBlockAndRefusesWritesPastItsEnd()
        {
            ShareMemory mem = new ShareMemory();
            mem.Init(UniqueName(), 4096);
            try
            {
                byte[] buf = new byte[16];
                int total = 0, readed = 0;
                Assert.Equal(1, mem.ReadValid(4090, 16, ref buf, ref total, ref readed));
                Assert.Equal(6, readed);
                Assert.Equal(1, mem.ReadValid(5000, 16, ref buf, ref total, ref readed));
                Assert.Equal(0, readed);
                Assert.Throws<ArgumentOutOfRangeException>(() => mem.Write(4090, new byte[16], 16));
            }
            finally
            {
                mem.Close();
            }
        }

        [Fact]
        public void ClosedBlockThrows()
        {
            ShareMemory mem = new ShareMemory();
            mem.Init(UniqueName(), 4096);
            mem.Close();
            byte[] buf = null;
            int total = 0, readed = 0;
            Assert.Throws<InvalidOperationException>(() => mem.ReadValid(0, 1, ref buf, ref total, ref readed));
            Assert.Throws<InvalidOperationException>(() => mem.Write(0, new byte[1], 1));
        }
    }

    public class COPYDATASTRUCTTests
    {
        [Fact]
        public void ReceiverReadsHandleAndTextBackFromLParam()
        {
            COPYDATASTRUCT sent = new COPYDATASTRUCT { dwData = (IntPtr)0x1234, lpData = "COM3|0,1", cbData = 9 };
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(COPYDATASTRUCT)));
            try
            {
                Marshal.StructureToPtr(sent, lParam, false);
                System.Windows.Forms.Message m = System.Windows.Forms.Message.Create(IntPtr.Zero, 0x004A, IntPtr.Zero, lParam);
                COPYDATASTRUCT recv = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));

                Assert.Equal((IntPtr)0x1234, recv.dwData);
                Assert.Equal("COM3|0,1", recv.lpData);
                Assert.Equal(9, recv.cbData);
            }
            finally
            {
                Marshal.DestroyStructure(lParam, typeof(COPYDATASTRUCT));
                Marshal.FreeHGlobal(lParam);
            }
        }
    }
}
