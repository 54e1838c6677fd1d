using System;
using System.Collections.Generic;
using System.IO;
using Nova.FuncCard.Files;
using Nova.Xml;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.NovaFuncCard
{
    public class FuncCardFilesTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), "funccard_" + Guid.NewGuid().ToString("N") + ".xml");

        public void Dispose()
        {
            File.Delete(_file);
        }

        private static OneFuncCardOperInfo Oper(string name, ushort cardAddr, OperResult res)
        {
            OneFuncCardOperInfo info = new OneFuncCardOperInfo();
            info.StartOperTime = new DateTime(2024, 5, 6, 7, 8, 9);
            info.weekDay = DayOfWeek.Monday;
            info.FuncCardName = name;
            info.AddrInfo = new FuncCardAddrInfo { PortName = "COM3", SenderAddr = 1, PortAddr = 2, FuncCardAddr = cardAddr };
            info.OperInfoList.Add(new OnePowerOperInfo { StartTime = info.StartOperTime, WayIndex = 3, PowerNote = "A", OperType = PowerOperateType.Stop, OperRes = res });
            return info;
        }

        [Fact]
        public void PowerOperationLogIsWrittenAndReadBack()
        {
            FCCustomPowerOperLogFiles log = new FCCustomPowerOperLogFiles(_file, XmlFile.XmlFileFlag.AutoCreate, out bool ok);
            Assert.True(ok);
            Assert.True(log.AddOperLogInfoInfo(Oper("card <1>", 4, OperResult.OperOK)));
            Assert.True(log.AddOperLogInfoInfo(Oper("card 2", 5, OperResult.ComNoDevice)));

            FCCustomPowerOperLogFiles reopened = new FCCustomPowerOperLogFiles(_file, XmlFile.XmlFileFlag.ReadOnly, out ok);
            Assert.True(ok);
            Assert.True(reopened.LoadAllOperLogInfoInfo(out List<OneFuncCardOperInfo> list));
            Assert.Equal(2, list.Count);
            Assert.Equal("card <1>", list[0].FuncCardName);
            Assert.Equal("COM3", list[1].AddrInfo.PortName);
            Assert.Equal(5, list[1].AddrInfo.FuncCardAddr);
            Assert.Equal(DayOfWeek.Monday, list[1].weekDay);
            OnePowerOperInfo oper = Assert.Single(list[1].OperInfoList);
            Assert.Equal(OperResult.ComNoDevice, oper.OperRes);
            Assert.Equal(PowerOperateType.Stop, oper.OperType);
            Assert.Equal(3, oper.WayIndex);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), oper.StartTime);
        }

        [Fact]
        public void LogLoadStopsAtAnEntryThatIsNoOperationRecord()
        {
            File.WriteAllText(_file, "<CustomPowerOperInfo><CustomPowerOperList><Other /></CustomPowerOperList></CustomPowerOperInfo>");
            FCCustomPowerOperLogFiles log = new FCCustomPowerOperLogFiles(_file, XmlFile.XmlFileFlag.ReadWrite, out bool ok);
            Assert.True(ok);
            Assert.True(log.AddOperLogInfoInfo(Oper("card", 0, OperResult.OperOK)));

            Assert.False(log.LoadAllOperLogInfoInfo(out List<OneFuncCardOperInfo> list));
            Assert.Empty(list);
        }

        [Fact]
        public void ProgramListIsAddedReadAndRemoved()
        {
            FuncCardProgramInfoFile file = new FuncCardProgramInfoFile(_file, XmlFile.XmlFileFlag.AutoCreate, out bool ok);
            Assert.True(ok);
            Assert.True(file.AddProgramInfo(new FuncCardProgramInfo { Name = "A", FuncCardFPGAFileName = "a.rbf", FuncCardModel = "MFN300" }));
            Assert.True(file.AddProgramInfo(new FuncCardProgramInfo { Name = "B", FuncCardFPGAFileName = "b.rbf", FuncCardModel = "MFN300B" }));
            file.Ver = "2.0";

            FuncCardProgramInfoFile reopened = new FuncCardProgramInfoFile(_file, XmlFile.XmlFileFlag.ReadWrite, out ok);
            Assert.True(ok);
            Assert.Equal("2.0", reopened.Ver);
            reopened.GetProgramInfoCount(out int count);
            Assert.Equal(2, count);
            FuncCardProgramInfo info = new FuncCardProgramInfo();
            Assert.True(reopened.GetProgramInfo(1, ref info));
            Assert.Equal("b.rbf", info.FuncCardFPGAFileName);
            Assert.Equal("MFN300B", info.FuncCardModel);

            Assert.True(reopened.RemoveProgramInfo(0));
            Assert.True(reopened.GetProgramInfo(0, ref info));
            Assert.Equal("B", info.Name);
            Assert.False(reopened.GetProgramInfo(1, ref info));
        }
    }
}
