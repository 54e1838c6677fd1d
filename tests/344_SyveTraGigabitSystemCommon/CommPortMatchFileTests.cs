using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.Message.Client;
using Tests.LCTDataManagerTGDataManager;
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
        public void ASenderFoundOnAnotherPortMovesThatPortsMatch()
        {
            string matchFile = TempFile(), snFile = TempFile();
            byte[] sn = new byte[AddressMapping.ControllerSnHighOccupancy];
            for (int i = 0; i < sn.Length; i++) sn[i] = (byte)(0x12 + i);
            string snText = string.Join("-", Enumerable.Range(0, (sn.Length + 1) / 2)
                .Select(i => BitConverter.ToString(sn, 2 * i, Math.Min(2, sn.Length - 2 * i)).Replace("-", "")));

            CommPortMatchInfo lastMatch = new CommPortMatchInfo();
            lastMatch.CommPortMatchDic["COM1"] = "COM1";
            CommPortMatchInfoFile.SaveMatchInfo(matchFile, lastMatch);
            SnListOfCommPort lastSn = new SnListOfCommPort();
            lastSn.SnListOfCommPortDic["COM1"] = new List<string> { snText };
            SnListOfCommPortFile.SaveMatchInfo(snFile, lastSn);

            FakeServerProxy proxy = new FakeServerProxy { Answer = sn };
            proxy.Table["COM3"] = new EquipmentInfo { ModuleID = 0x0101, EquipTypeCount = 1 };
            proxy.Table["COM5"] = new EquipmentInfo { ModuleID = 0x4101, EquipTypeCount = 1 };

            SerialPortMatch match = new SerialPortMatch(proxy, matchFile, snFile);
            ManualResetEvent changed = new ManualResetEvent(false);
            match.CommPortMatchInfoIsChangedEvent += (s, e) => changed.Set();
            Assert.True(match.Initalize());
            Assert.True(changed.WaitOne(5000));
            match.Terminate();

            Assert.NotEmpty(proxy.Reads);
            Assert.All(proxy.Reads, r => Assert.Equal("COM3", r.PortName));
            CommPortMatchInfoFile.LoadMatchInfo(matchFile, out CommPortMatchInfo newMatch);
            Assert.Equal("COM3", newMatch.CommPortMatchDic["COM1"]);
            Assert.Equal("COM3", newMatch.CommPortMatchDic["COM3"]);
            SnListOfCommPortFile.LoadMatchInfo(snFile, out SnListOfCommPort newSn);
            Assert.Equal(new[] { snText }, newSn.SnListOfCommPortDic["COM3"]);
            File.Delete(matchFile);
            File.Delete(snFile);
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
