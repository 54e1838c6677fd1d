using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.CloudServerManager.Extensions;
using SyveTra.GigabitSystem.CloudServerManager.Service;
using SyveTra.GigabitSystem.CloudServerManager.V2;
using Xunit;

namespace Tests.CloudServerManager
{
    public class CloudServerConfigManagerTests
    {
        private static string B64(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s));

        private static string WriteTemp(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), "cloudcfg_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void ReadCloudServerConfigInfo_DecodesUserAndPassword()
        {
            string path = WriteTemp("<?xml version=\"1.0\"?><CloudServerConfig><UserName>" + B64("admin") +
                "</UserName><PassWord>" + B64("p@ss") + "</PassWord><RcfgxHost>http://127.0.0.1:1</RcfgxHost></CloudServerConfig>");
            try
            {
                var cfg = CloudServerConfigManager.ReadCloudServerConfigInfo(path);
                Assert.Equal("admin", cfg.UserName);
                Assert.Equal("p@ss", cfg.PassWord);
                Assert.Equal("http://127.0.0.1:1", cfg.RcfgxHost);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void ReadCloudServerConfigInfo_WhileOpenForReadingElsewhere()
        {
            string path = WriteTemp("<?xml version=\"1.0\"?><CloudServerConfig><UserName>" + B64("admin") +
                "</UserName><PassWord>" + B64("p@ss") + "</PassWord></CloudServerConfig>");
            try
            {
                // another reader that allows only reading, as a read-only file would
                using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    Assert.Equal("admin", CloudServerConfigManager.ReadCloudServerConfigInfo(path)?.UserName);
                }
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void ReadConfig_RefusesDoctypeAndBadBase64()
        {
            string dtd = WriteTemp("<?xml version=\"1.0\"?><!DOCTYPE x [<!ENTITY e \"v\">]><CloudServerConfigNew><UserName>&e;</UserName></CloudServerConfigNew>");
            string bad = WriteTemp("<?xml version=\"1.0\"?><CloudServerConfigNew><UserName>not base64!</UserName><PassWord>" + B64("x") + "</PassWord></CloudServerConfigNew>");
            try
            {
                Assert.Null(CloudServerConfigManager.ReadCloudServerConfigInfoNew(dtd));
                Assert.Null(CloudServerConfigManager.ReadCloudServerConfigInfoNew(bad));
                Assert.Null(CloudServerConfigManager.ReadCloudServerConfigInfo(dtd + ".missing"));
            }
            finally { File.Delete(dtd); File.Delete(bad); }
        }
    }

    public class RcfgxTreeTests
    {
        private static RcfgxTreeNodeV2 Folder(int id, string name, params RcfgxTreeNodeV2[] childs)
        {
            var n = new RcfgxTreeNodeV2 { TreeID = id, Name = name, NodeType = TreeNodeType.Directory, Childs = childs.ToList() };
            foreach (var c in childs) { c.PID = id; c.Parent = n; }
            return n;
        }

        private static RcfgxTreeNodeV2 File(int id, string name, params string[] lamps) =>
            new RcfgxTreeNodeV2
            {
                TreeID = id, Name = name, NodeType = TreeNodeType.RcfgxFile, FileSize = "10",
                FileContent = new TreeFileContent { ID = id, TreeID = id, Lamp_Number_List = lamps.ToList() }
            };

        private static List<RcfgxTreeNodeV2> Tree() => new List<RcfgxTreeNodeV2>
        {
            Folder(1, "VendorA", Folder(2, "P2.5", File(3, "a_P25.rcfgx", "M100"), File(4, "b_P25.rcfgx", "M200"))),
            Folder(5, "VendorB", File(6, "a_P25.rcfgx", "M100"))
        };

        [Fact]
        public void FilterTreeNodes_KeepsVendorAndMatchingFilesOnly()
        {
            var source = Tree();
            var result = source.FilterTreeNodes(new List<string> { "VendorA" }, "a_", false);

            var vendor = Assert.Single(result);
            Assert.Equal("VendorA", vendor.Name);
            var leaf = Assert.Single(vendor.Childs.Single().Childs);
            Assert.Equal(3, leaf.TreeID);
            Assert.Same(vendor.Childs.Single(), leaf.Parent);
            // the caller's tree is left whole
            Assert.Equal(2, source[0].Childs[0].Childs.Count);
        }

        [Fact]
        public void FilterTreeNodes_ByModuleNumber()
        {
            var result = Tree().FilterTreeNodes(new List<string> { "VendorA", "VendorB" }, "M200", true);
            var vendor = Assert.Single(result);
            Assert.Equal(4, vendor.Childs.Single().Childs.Single().TreeID);
        }

        [Fact]
        public void SaveTreeToLocal_ThenReadBack()
        {
            var service = new RcfgxManagerService("");
            var tree = Tree();
            tree[0].Childs[0].Childs[0].IsDownload = true;
            tree[0].Childs[0].Childs[0].LocationType = LocationType.Local;

            Assert.True(service.SaveTreeToLocal(tree));
            var back = new RcfgxManagerService("").GetLocalRcfgxTree();

            Assert.Equal(new[] { "VendorA", "VendorB" }, back.Select(n => n.Name));
            var leaf = back[0].Childs[0].Childs[0];
            Assert.Equal("a_P25.rcfgx", leaf.Name);
            Assert.True(leaf.IsDownload);
            Assert.Equal(LocationType.Local, leaf.LocationType);
            Assert.Equal(TreeNodeType.Directory, back[0].NodeType);
            Assert.Same(back[0].Childs[0], leaf.Parent);
            Assert.Equal(new[] { "M100" }, leaf.FileContent.Lamp_Number_List);
        }

        [Fact]
        public void DownLoadRcfgx_LocalFileKeepsFolderStateAndContentInCache()
        {
            // file 3 sits in folder 10, created after it; the file is already local
            var leaf = File(3, "a_P25.rcfgx", "M100");
            leaf.LocationType = LocationType.Local;
            leaf.FileContent.Parsed_Driver_Ic = "IC1";
            leaf.FileContent.FileSize = "10";
            var tree = new List<RcfgxTreeNodeV2> { Folder(10, "VendorA", leaf) };
            tree[0].FileSize = "10";
            var service = new RcfgxManagerService("");
            Assert.True(service.SaveTreeToLocal(tree));

            Assert.True(service.DownLoadRcfgx(tree, null, out string msg, out var code));

            var folder = Assert.Single(service.GetLocalRcfgxTree());
            var file = Assert.Single(folder.Childs);
            Assert.True(file.IsDownload);
            Assert.Equal("IC1", file.FileContent.Parsed_Driver_Ic);
            Assert.Equal(new[] { "M100" }, file.FileContent.Lamp_Number_List);
        }

        [Fact]
        public void FilterTreeNodes_LeafWithNullChilds()
        {
            var leaf = File(3, "a_P25.rcfgx", "M100");
            leaf.Childs = null;
            var result = new List<RcfgxTreeNodeV2> { Folder(1, "VendorA", leaf) }.FilterTreeNodes(new List<string> { "VendorA" }, "a_", false);
            Assert.Equal(3, Assert.Single(Assert.Single(result).Childs).TreeID);
        }

        [Fact]
        public void DownLoadRcfgx_FailsWhenHostUnreachableAndEmptySelectionSucceeds()
        {
            var service = new RcfgxManagerService("http://127.0.0.1:9");
            var statuses = new List<int>();
            bool ok = service.DownLoadRcfgx(new List<RcfgxTreeNodeV2> { Tree()[1] }, s => statuses.Add(s.NowNum), out string msg, out var code);
            Assert.False(ok);
            Assert.Equal(new[] { 1 }, statuses);

            Assert.True(service.DownLoadRcfgx(new List<RcfgxTreeNodeV2> { Folder(9, "Empty") }, null, out msg, out code));
        }
    }
}
