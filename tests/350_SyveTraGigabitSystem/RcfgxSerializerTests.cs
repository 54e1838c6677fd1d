using System;
using System.IO;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using Xunit;

namespace Tests.GigabitSystemHub
{
    public class RcfgxSerializerTests
    {
        /// <summary>
        /// The serializer of ScanBoardProperty builds although DecodeChipParamBase names decode codes that no
        /// loaded class declares (their includes are the base class, not null): a receiving-card configuration
        /// saves to a .rcfgx file and loads back equal.
        /// </summary>
        [Fact]
        public void AReceivingCardConfigurationSavesAndLoadsBack()
        {
            string dir = Path.Combine(Path.GetTempPath(), "rcfgx_" + Guid.NewGuid().ToString("N"));
            try
            {
                string first = Path.Combine(dir, "first.rcfgx");
                string second = Path.Combine(dir, "second.rcfgx");
                Assert.True(RcfgxXml.SerialToXml(first, new ScanBoardProperty { OddEvenScan = 1 }));

                var loaded = new ScanBoardProperty();
                Assert.True(RcfgxXml.LoadScanProFileBySuffix(first, "rcfgx", ref loaded));
                Assert.Equal(1, loaded.OddEvenScan);
                Assert.True(RcfgxXml.SerialToXml(second, loaded));
                Assert.Equal(File.ReadAllText(first), File.ReadAllText(second));
            }
            finally
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }
    }
}
