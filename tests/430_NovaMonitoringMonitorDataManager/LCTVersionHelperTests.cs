using System;
using System.IO;
using Nova.Monitoring.MonitorDataManager;
using Xunit;

namespace Tests.NovaMonitoringMonitorDataManager
{
    public class LCTVersionHelperTests
    {
        // The path the helper builds from the application folder. On Windows it is ..\Resource\CopyRight.xml;
        // under Mono File.Exists takes the backslashes literally while the XML reader turns them
        // into folders, so the file is written in both places.
        private static readonly string CopyRight = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..\\Resource\\CopyRight.xml");
        private static readonly string ResourceCopy = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Resource", "CopyRight.xml"));

        private static void Write(string xml)
        {
            File.WriteAllText(CopyRight, xml);
            if (Path.DirectorySeparatorChar != '\\') File.WriteAllText(ResourceCopy, xml);
        }

        [Fact]
        public void VersionComesFromTheCopyRightFileOrAMarker()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(CopyRight)));
            Directory.CreateDirectory(Path.GetDirectoryName(ResourceCopy));
            try
            {
                File.Delete(CopyRight);
                Assert.Equal(string.Empty, LCTVersionHelper.GetLCTVersion());

                Write("<Root><CopyRightInfo><Version>V5.4.0</Version><Config>Pro</Config></CopyRightInfo></Root>");
                Assert.Equal("V5.4.0 Pro", LCTVersionHelper.CurrentLCTVersion);

                Write("<Root><Other>1</Other></Root>");
                Assert.Equal("Debug version", LCTVersionHelper.GetLCTVersion());
            }
            finally
            {
                File.Delete(CopyRight);
                File.Delete(ResourceCopy);
            }
        }
    }
}
