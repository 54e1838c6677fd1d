using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CloudConfigManager;
using Nova.Controls.AdvanceTreeView.Tree;
using SyveTra.GigabitSystem.CloudServerManager.Service;
using SyveTra.GigabitSystem.CloudServerManager.V2;
using Xunit;

namespace Tests.CloudConfigBrowser
{
    [Collection("WinForms")]
    public class CloudConfigManagerTests
    {
        // A brand folder holding a configuration file (cloud), a firmware package (local) and a
        // sub-folder with a second configuration file.
        private static List<RcfgxTreeNodeV2> Catalogue()
        {
            var brand = new RcfgxTreeNodeV2 { TreeID = 1, Name = "BrandA", NodeType = TreeNodeType.Directory, Level = 0 };
            var cfg = new RcfgxTreeNodeV2
            {
                TreeID = 2, Name = "P2.5.rcfgx", NodeType = TreeNodeType.RcfgxFile, Level = 1, Parent = brand, FileSize = "12KB",
                FileContent = new TreeFileContent
                {
                    Model = "P2.5-Indoor", SN = "SN-7", LCTVersion = "5.4.0",
                    LinkedFiles = new List<TreeFileContent> { new TreeFileContent { FilePath = "fw/A8s_V4.6.zip", Model = "A8s", LCTVersion = "5.4.0", Describe = "receiver" } }
                }
            };
            var fw = new RcfgxTreeNodeV2 { TreeID = 3, Name = "fw.zip", NodeType = TreeNodeType.UpdateFile, Level = 1, Parent = brand, LocationType = LocationType.Local };
            var sub = new RcfgxTreeNodeV2 { TreeID = 4, Name = "Outdoor", NodeType = TreeNodeType.Directory, Level = 1, Parent = brand };
            var cfg2 = new RcfgxTreeNodeV2 { TreeID = 5, Name = "P10.rcfgx", NodeType = TreeNodeType.RcfgxFile, Level = 2, Parent = sub };
            sub.Childs.Add(cfg2);
            brand.Childs.AddRange(new[] { cfg, fw, sub });
            return new List<RcfgxTreeNodeV2> { brand };
        }

        private static FolderBrowserModel Model(TreeNodeType filter)
        {
            FolderBrowserModel.existInfoAll = Catalogue();
            return new FolderBrowserModel(null, filter, false, true);
        }

        [Fact]
        public void TheTreeShowsFoldersAndTheFilesOfTheBrowsedTypeOnly()
        {
            using (var form = new Form())
            {
                var tree = new TreeViewAdv { Size = new Size(400, 300), RowHeight = 20 };
                tree.NodeControls.Add(new Nova.Controls.AdvanceTreeView.Tree.NodeControls.NodeTextBox { DataPropertyName = "Name" });
                form.Controls.Add(tree);
                tree.Model = new SortedTreeModel(Model(TreeNodeType.RcfgxFile));
                Assert.Equal(1, tree.ItemCount);            // only the brand, collapsed

                tree.ExpandAll();
                var names = Enumerable.Range(0, tree.ItemCount).Select(i => ((BaseItem)tree.GetNodeAt(new Point(5, i * 20 + 5)).Tag).Name).ToList();
                Assert.Equal(new[] { "BrandA", "P2.5.rcfgx", "Outdoor", "P10.rcfgx" }, names);   // the firmware package is left out
                Assert.Equal(2, ((BaseItem)tree.GetNodeAt(new Point(5, 25)).Tag).NodeID);
                Assert.Null(tree.GetNodeAt(new Point(5, 4 * 20 + 5)));
            }
        }

        [Fact]
        public void ALocalFirmwarePackageGetsTheLocalIconAndAFolderIsNoLeaf()
        {
            var model = Model(TreeNodeType.UpdateFile);
            var brand = model.Cache["ROOT"].Single();
            var fw = brand.Children.Single(c => c.NodeID == 3);
            Assert.IsType<FileItem>(fw);
            Assert.True(fw.IsLeaf);
            Assert.False(brand.IsLeaf);
            Assert.NotNull(fw.Icon);
            Assert.Equal(new[] { 3, 4 }, brand.Children.Select(c => c.NodeID));   // no configuration files
        }

        [Fact]
        public void TheDetailReaderTakesTheMakerModelAndLinkedFirmwareFromTheCatalogue()
        {
            var cfg = Catalogue()[0].Childs[0];
            var info = new RcfgxConfigInfoReader().ReadConfigInfoFromTreeNode(cfg, null);
            Assert.Equal("BrandA", info.ScreenFactroy);
            Assert.Equal("P2.5-Indoor", info.Type);
            Assert.Equal("SN-7", info.SerialNum);
            var firmware = Assert.Single(info.ScanBDInfos);
            Assert.Equal("A8s_V4.6.zip", firmware.FileName);
            Assert.Equal("fw/A8s_V4.6.zip", firmware.FilePath);
            Assert.Equal("A8s", firmware.ScanBDName);
            Assert.Null(new RcfgxConfigInfoReader().ReadConfigInfoFromTreeNode(Catalogue()[0], null));   // a folder has no file
        }

        [Fact]
        public void SavingOfflineTakesTheFilesOfACheckedFolderOfTheBrowsedType()
        {
            var model = Model(TreeNodeType.RcfgxFile);
            model.Cache["ROOT"][0].IsChecked = true;
            using (var dlg = new Frm_DownloadFile(null, model, TreeNodeType.RcfgxFile, false))
            {
                Assert.Equal(new[] { 2, 5 }, dlg.GetCheckedNodes().Select(n => n.TreeID));
            }
        }
    }
}
