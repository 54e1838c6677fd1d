extern alias UI275;
using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.CorrectionProtocol;
using UI275::SyveTra.GigabitSystem.UI.BLL;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    public class OnLineCorrectionContextMendTests
    {
        /// <summary>
        /// The header promises one 24-byte record (length 29), but the file ends 10 bytes into it:
        /// the file is refused instead of read as a zero-filled record.
        /// </summary>
        [Fact]
        public void TruncatedDotScreenFileIsRefused()
        {
            string path = Path.Combine(Path.GetTempPath(), "yxp_" + Guid.NewGuid().ToString("N") + ".dat");
            File.WriteAllBytes(path, new byte[] { 29, 0, 0, 0, 1, 0x10, 0x01, 200, 1, 0, 0, 0, 2, 0, 0, 0 });
            try
            {
                List<DotScreenYiXingPingInfo> infos;
                Assert.False(new OnLineCorrectionContext().GetYXPDotScreenInfo(path, out infos));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
