using System;
using System.Collections.Generic;
using System.IO;
using Nova.FuncCard.Files;
using Nova.FuncCard.UI;
using Nova.Xml;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.NovaFuncCard
{
    public class FuncCardManagementTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), "fcconfig_" + Guid.NewGuid().ToString("N") + ".xml");

        public void Dispose()
        {
            File.Delete(_file);
        }

        private static FuncCardConfigInfo Card(string port, bool direct, byte sender, byte netPort, ushort addr, string name, params OutDeviceType[] devices)
        {
            FuncCardConfigInfo card = new FuncCardConfigInfo { FuncCardName = name };
            card.AddrInfo = new FuncCardAddrInfo { PortName = port, IsDirectConnectPort = direct, SenderAddr = sender, PortAddr = netPort, FuncCardAddr = addr };
            card.DeviceTypeList.AddRange(devices);
            return card;
        }

        [Fact]
        public void ConfigFileKeepsDirectAndSenderCards()
        {
            FuncCardConfigFile file = new FuncCardConfigFile(_file, XmlFile.XmlFileFlag.AutoCreate, out bool ok);
            Assert.True(ok);
            Assert.True(file.AddFuncCard(Card("COM1", true, 0, 0, 0, "A", OutDeviceType.LightSensor)));
            Assert.True(file.AddFuncCard(Card("COM2", false, 1, 2, 0, "B", OutDeviceType.None, OutDeviceType.Emitter_3D)));
            Assert.True(file.AddFuncCard(Card("COM2", false, 1, 2, 0, "B2")));

            FuncCardConfigFile reopened = new FuncCardConfigFile(_file, XmlFile.XmlFileFlag.ReadOnly, out ok);
            Assert.True(ok);
            reopened.GetCommPortCnt(out int portCnt, out List<string> ports);
            Assert.Equal(new[] { "COM1", "COM2" }, ports);
            reopened.GetFuncCardConnectType("COM1", out FuncCardConnectType type);
            Assert.Equal(FuncCardConnectType.DirectConnectToCommPort, type);
            reopened.GetCommPortFuncCardInfo("COM1", out List<FuncCardConfigInfo> direct);
            Assert.Equal(OutDeviceType.LightSensor, Assert.Single(Assert.Single(direct).DeviceTypeList));
            Assert.True(reopened.GetSenderCntOneCommPort("COM2", out int senderCnt, out List<int> senders));
            Assert.Equal(1, Assert.Single(senders));
            Assert.True(reopened.GetPortCntOfSender("COM2", 1, out int netPortCnt, out List<int> netPorts));
            Assert.Equal(2, Assert.Single(netPorts));
            // The same address written again replaces the card.
            FuncCardConfigInfo card = Assert.Single(reopened.GetFuncCardList("COM2", 1, 2));
            Assert.Equal("B2", card.FuncCardName);
            Assert.False(card.AddrInfo.IsDirectConnectPort);
            Assert.Empty(card.DeviceTypeList);
        }

        private static FuncCardOperateInfo Schedule(PowerPageType mode, bool enable)
        {
            FuncCardAddrInfo addr = new FuncCardAddrInfo { PortName = "COM3", FuncCardAddr = 1 };
            FuncCardOperateInfo info = new FuncCardOperateInfo(addr) { CurPowerPageMode = mode };
            info.CurPLCNotes.WayNote[2] = "Fan";
            info.CurPLCCustomOperInfo = new PowerCustomOperInfo(addr) { IsEnable = enable };
            PowerWayOperInfo way = new PowerWayOperInfo { WayIndex = 2 };
            way.DayOperList.Add(new DayOperInfo { weekDay = DayOfWeek.Monday, dtOpenTime = new DateTime(2000, 1, 1, 8, 30, 0), dtCloseTime = new DateTime(2000, 1, 1, 22, 0, 0) });
            info.CurPLCCustomOperInfo.WayOperInfList.Add(way);
            return info;
        }

        [Fact]
        public void CustomScheduleSwitchesWayOnAtItsMinute()
        {
            // 2024-05-06 is a Monday.
            OnePowerOperInfo oper = Assert.Single(Frm_FuncCardManagement.GetDuePowerOperations(Schedule(PowerPageType.Custom, true), new DateTime(2024, 5, 6, 8, 30, 40)));
            Assert.Equal(2, oper.WayIndex);
            Assert.Equal(PowerOperateType.PowerUp, oper.OperType);
            Assert.Equal("Fan", oper.PowerNote);
            Assert.Equal(PowerOperateType.PowerDown, Assert.Single(Frm_FuncCardManagement.GetDuePowerOperations(Schedule(PowerPageType.Custom, true), new DateTime(2024, 5, 6, 22, 0, 0))).OperType);
        }

        [Fact]
        public void CustomScheduleIdlesOtherwise()
        {
            Assert.Empty(Frm_FuncCardManagement.GetDuePowerOperations(Schedule(PowerPageType.Custom, true), new DateTime(2024, 5, 7, 8, 30, 0)));
            Assert.Empty(Frm_FuncCardManagement.GetDuePowerOperations(Schedule(PowerPageType.Custom, false), new DateTime(2024, 5, 6, 8, 30, 0)));
            Assert.Empty(Frm_FuncCardManagement.GetDuePowerOperations(Schedule(PowerPageType.Mannual, true), new DateTime(2024, 5, 6, 8, 30, 0)));
        }
    }
}
