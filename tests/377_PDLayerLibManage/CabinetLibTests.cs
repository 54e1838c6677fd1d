using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Common.ImageQuality.CommonData;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Utilities;
using PDLayer.LibManage;
using PDLayer.LibManage.Models;
using PDLayer.LibManage.Provider;
using PDLayer.LibManage.ScanProvider;
using ProgramInfo.Entity;
using Xunit;

namespace Tests.LibManage
{
    public class CabinetLibTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "t377_" + Guid.NewGuid().ToString("N"));

        public CabinetLibTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private byte[] WriteNcf(string name)
        {
            var items = new List<NcfFileUtils.FileListItem>();
            foreach (var file in new[] { "A.rcfgx2", "B.rcfgx2", "A-tlvBin.tlv" })
            {
                string path = Path.Combine(_dir, file);
                File.WriteAllText(path, "{}");
                items.Add(new NcfFileUtils.FileListItem() { filename = file, fileFullName = path, source = "箱体导出", version = "" });
            }
            string ncf = Path.Combine(_dir, name);
            Assert.True(NcfFileUtils.WriteToNcf(items, ncf));
            return File.ReadAllBytes(ncf);
        }

        [Fact]
        public void NcfPackageInfoCountsItsCabinetFiles()
        {
            var info = CabinetLibProvider.GetNcfFilesNum("Pack1.ncf", WriteNcf("Pack1.ncf"), false);

            Assert.Equal(2, info.FileNum);
            Assert.Equal("Pack1", info.PackageName);
            Assert.Equal("2", info.Note);
            Assert.Equal(0, info.PublishingType);
        }

        [Fact]
        public void NcpPackageIsReadThroughItsInnerPackage()
        {
            byte[] ncp = ZipUtils.CompressionData(new Dictionary<string, byte[]>() { { "package", WriteNcf("Inner.ncf") } }, null, 0, Encoding.UTF8);

            var info = CabinetLibProvider.GetNcfFilesNum("Pack2.ncp", ncp, true);

            Assert.Equal(2, info.FileNum);
            Assert.Equal(1, info.PublishingType);
            Assert.Null(CabinetLibProvider.GetNcfFilesNum("Pack3.ncp", WriteNcf("NoInner.ncf"), true));
        }

        [Fact]
        public void CabinetStateIsMarkedImportedOnlyWhenImageQualityIsIncomplete()
        {
            var card = new ReceiverCard();
            card.Program = new Program() { FileModel = "A8s" };
            card.ChipListImageQuality[new CollectModelParent() { IsComplete = true }] = new object();
            CabinetLibProvider.SetCabFileState(card, out string res);
            Assert.Null(res);

            card.ChipListImageQuality[new CollectModelParent() { IsComplete = false }.ToString()] = new object();
            CabinetLibProvider.SetCabFileState(card, out res);
            Assert.Equal("导入成功", res);
            Assert.Equal(NcfPackageUtils.CabinetFileStatusNew.ImportSuccess, card.ConstData.CabinetConstructionInfo.FilePropertySet.NewState);
        }

        [Fact]
        public void CabinetFileIsReadBackFromTheLibraryFile()
        {
            var card = new ReceiverCard();
            card.ConstData.CabinetConstructionInfo.FilePropertySet.Name = "Cab7";
            card.ConstData.CabinetConstructionInfo.Width = 480;
            string path = Path.Combine(_dir, "Cab7.rcfgx2");
            Assert.True(JsonFileOperation.SaveConfigFile(path, card));

            ReceiverCard read = null;
            Assert.True(CabinetLibProvider.GetCabinetObject2(path, ref read));
            Assert.Equal("Cab7", read.ConstData.CabinetConstructionInfo.FilePropertySet.Name);
            Assert.Equal(480, read.ConstData.CabinetConstructionInfo.Width);
            Assert.False(CabinetLibProvider.GetCabinetObject2(Path.Combine(_dir, "none.rcfgx2"), ref read));
        }

        [Fact]
        public void DeletingAProgramPackageRenumbersTheRest()
        {
            var files = new List<ProgramFile>();
            for (int i = 1; i <= 3; i++)
            {
                string zip = Path.Combine(_dir, "P" + i + ".zip");
                File.WriteAllText(zip, "x");
                files.Add(new ProgramFile() { Number = i, FileName = "P" + i, FilePath = zip });
            }

            Assert.True(new DeleteOperation(files).DeleteFile(new List<string>() { files[0].FilePath }));

            Assert.False(File.Exists(Path.Combine(_dir, "P1.zip")));
            Assert.Equal(new[] { "P2", "P3" }, files.ConvertAll(f => f.FileName));
            Assert.Equal(new[] { 1, 2 }, files.ConvertAll(f => f.Number));
            Assert.False(new DeleteOperation(new List<ProgramFile>()).DeleteFile(new List<string>()));
        }

        [Fact]
        public void LibraryListXmlIsWrittenAndReadBackAndACorruptOneIsDropped()
        {
            string xml = Path.Combine(_dir, "sub", "CabinetlibConfig.xml");
            var infos = new CabinetLibInfos() { CompanyName = "C1", LibList = new List<CabinetLibInfo>() { new CabinetLibInfo() { CabinetName = "Cab1", Width = 320 } } };
            Assert.True(XmlOperation.SaveConfigFile(xml, infos));

            CabinetLibInfos read = null;
            Assert.True(XmlOperation.LoadConfigFile(xml, ref read));
            Assert.Equal("C1", read.CompanyName);
            Assert.Equal(320, read.LibList[0].Width);

            File.WriteAllText(xml, "<CabinetLibInfos><broken");
            Assert.False(XmlOperation.LoadConfigFile(xml, ref read));
            Assert.False(File.Exists(xml));
        }
    }
}
