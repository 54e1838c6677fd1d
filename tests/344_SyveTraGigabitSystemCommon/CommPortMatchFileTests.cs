using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.SyveTraGigabitSystemCommon344
{
    public class CommPortMatchFileTests
    {
        private static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), "portmatch_" + Guid.NewGuid().ToString("N") + ".dat");
        }

        [Fact]
        public void PortMatchesSurviveSaveAndLoad()
        {
            string file = TempFile();
            CommPortMatchInfo info = new CommPortMatchInfo();
            info.CommPortMatchDic["COM1"] = "COM3";

            Assert.True(CommPortMatchInfoFile.SaveMatchInfo(file, info));
            CommPortMatchInfoFile.LoadMatchInfo(file, out CommPortMatchInfo loaded);
            Assert.Equal("COM3", loaded.CommPortMatchDic["COM1"]);
            File.Delete(file);
        }

        [Fact]
        public void SenderSnListsSurviveSaveAndLoad()
        {
            string file = TempFile();
            SnListOfCommPort info = new SnListOfCommPort();
            info.SnListOfCommPortDic["COM3"] = new List<string> { "A1-B2", "C3-D4" };

            Assert.True(SnListOfCommPortFile.SaveMatchInfo(file, info));
            SnListOfCommPortFile.LoadMatchInfo(file, out SnListOfCommPort loaded);
            Assert.Equal(new[] { "A1-B2", "C3-D4" }, loaded.SnListOfCommPortDic["COM3"]);
            File.Delete(file);
        }

        [Fact]
        public void AMissingFileLoadsNothing()
        {
            CommPortMatchInfoFile.LoadMatchInfo(TempFile(), out CommPortMatchInfo info);
            Assert.Null(info);
        }

        [Fact]
        public void MatchingNeedsBothFileNames()
        {
            Assert.False(new SerialPortMatch(null, "", "sn.dat").Initalize());
            Assert.False(new SerialPortMatch(null, "match.dat", "").Initalize());
            Assert.False(new SerialPortMatch(null, "match.dat", "sn.dat").Initalize());
        }
    }
}
