using System;
using System.IO;
using DistributeLoadProgram;
using Nova.Xml;
using SyveTra.GigabitSystem.ProtocalLanguageParser.SendData;
using Xunit;

namespace Tests.DistributeLoadProgram
{
    public class DistributeProgramInfoFileTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), "programs_" + Guid.NewGuid().ToString("N") + ".xml");

        public void Dispose()
        {
            File.Delete(_file);
        }

        private static DistributeProgramInfo Program(string name)
        {
            return new DistributeProgramInfo { Name = name, DistributeFPGAFileName = name + ".rbf", DistributeModel = "MFN300" };
        }

        [Fact]
        public void ProgramsAreAddedListedAndKeptInTheFile()
        {
            DistributeProgramInfoFile file = new DistributeProgramInfoFile(_file, XmlFile.XmlFileFlag.AutoCreate, out bool ok);
            Assert.True(ok);
            Assert.True(file.AddProgramInfo(Program("A")));
            Assert.True(file.AddProgramInfo(Program("B & C")));
            file.Ver = "1.2";

            DistributeProgramInfoFile reopened = new DistributeProgramInfoFile(_file, XmlFile.XmlFileFlag.ReadWrite, out ok);
            Assert.True(ok);
            reopened.GetProgramInfoCount(out int count);
            Assert.Equal(2, count);
            DistributeProgramInfo info = new DistributeProgramInfo();
            Assert.True(reopened.GetProgramInfo(1, ref info));
            Assert.Equal("B & C", info.Name);
            Assert.Equal("B & C.rbf", info.DistributeFPGAFileName);
            Assert.Equal("MFN300", info.DistributeModel);
            Assert.Equal("1.2", reopened.Ver);
        }

        [Fact]
        public void RemovingAnEntryShiftsTheLaterOnesDown()
        {
            DistributeProgramInfoFile file = new DistributeProgramInfoFile(_file, XmlFile.XmlFileFlag.Overwrite, out bool ok);
            file.AddProgramInfo(Program("A"));
            file.AddProgramInfo(Program("B"));
            file.AddProgramInfo(Program("C"));
            Assert.True(file.RemoveProgramInfo(0));
            Assert.False(file.RemoveProgramInfo(5));

            file.GetProgramInfoCount(out int count);
            Assert.Equal(2, count);
            DistributeProgramInfo info = new DistributeProgramInfo();
            Assert.True(file.GetProgramInfo(0, ref info));
            Assert.Equal("B", info.Name);
            Assert.True(file.AddProgramInfo(Program("D")));
            Assert.True(file.GetProgramInfo(2, ref info));
            Assert.Equal("D", info.Name);
        }

        [Fact]
        public void MissingOrIncompleteEntriesAreNotRead()
        {
            new DistributeProgramInfoFile(_file + ".none", XmlFile.XmlFileFlag.ReadWrite, out bool ok);
            Assert.False(ok);

            File.WriteAllText(_file, "<Programs><Program><Name>A</Name><FuncCardFPGA>a.rbf</FuncCardFPGA></Program></Programs>");
            DistributeProgramInfoFile file = new DistributeProgramInfoFile(_file, XmlFile.XmlFileFlag.ReadOnly, out ok);
            Assert.True(ok);
            DistributeProgramInfo info = new DistributeProgramInfo { Name = "keep" };
            Assert.False(file.GetProgramInfo(0, ref info));
            Assert.False(file.GetProgramInfo(3, ref info));
            Assert.Equal("keep", info.Name);
            Assert.Equal("", file.Ver);
        }
    }
}
