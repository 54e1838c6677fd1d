using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Common.Params;
using Common.Public.Enums;
using Common.Public.Models;
using Nova.DMLayer.Common;
using Xunit;

namespace Tests.NovaDMLayerCommon
{
    public class ModelsTests
    {
        private class Export : CategoriesExportVM<string>
        {
            public Export(TreeViewModel tree) : base(default(CategoriesExportType), tree) { }
            public void Filter(string text) => CategoriesFilter(text);
            public List<string> Selected(bool all) => GetSelectedFolders(Categories, all);
            public bool AnySelected() => FindAnyExportFolder(Categories);
        }

        private static TreeViewModel Tree()
        {
            return new TreeViewModel
            {
                Id = "root", Name = "root",
                Children = new ObservableCollection<TreeViewModel>
                {
                    new TreeViewModel { Id = "1", Name = "Indoor", Children = new ObservableCollection<TreeViewModel>
                    {
                        new TreeViewModel { Id = "11", Name = "P2.5", Children = new ObservableCollection<TreeViewModel>() },
                    } },
                    new TreeViewModel { Id = "2", Name = "Outdoor", Children = new ObservableCollection<TreeViewModel>() },
                }
            };
        }

        [Fact]
        public void CategoryFilterShowsMatchesWithTheirParents()
        {
            var export = new Export(Tree());
            var all = export.CategoriesCopy.Children[0];
            Assert.Equal("All", all.Id);

            export.Filter("P2");

            Assert.True(all.Children[0].Visible);
            Assert.True(all.Children[0].Children[0].Visible);
            Assert.False(all.Children[1].Visible);
            Assert.Same(export.CategoriesCopy, export.Categories);
        }

        [Fact]
        public void SelectedCategoriesListChildrenBeforeTheirParent()
        {
            var export = new Export(Tree());
            Assert.False(export.AnySelected());

            var all = export.Categories.Children[0];
            all.Children[0].Selected = true;

            Assert.True(export.AnySelected());
            Assert.Equal(new[] { "1", "11" }, export.Selected(false).Distinct().OrderBy(s => s));
            Assert.Equal(new[] { "", "1", "11", "2", "All" }, export.Selected(true).Distinct().OrderBy(s => s, System.StringComparer.Ordinal));
        }

        [Fact]
        public void FilterPassesLeavesWithoutChildrenAndSelectedFoldersAreListedOnce()
        {
            TreeViewModel tree = Tree();
            tree.Children[1].Children = null;
            var export = new Export(tree);

            export.Filter("P2");
            Assert.True(export.CategoriesCopy.Children[0].Children[0].Visible);
            Assert.False(export.CategoriesCopy.Children[0].Children[1].Visible);

            var fresh = new Export(Tree());
            fresh.Categories.Children[0].Children[0].Selected = true;
            Assert.Equal(new[] { "11", "1" }, fresh.Selected(false));
        }

        [Fact]
        public void DataFoldersFollowTheRunningProgram()
        {
            Assert.EndsWith("SyveTra 2022" + System.IO.Path.DirectorySeparatorChar, ApplicationConstants.APPDATA_PATH);
            ConstValue.Instance.AppType = AppTypeEnum.Lty_CreativePixels;
            try
            {
                Assert.EndsWith("Nova CreativePixels" + System.IO.Path.DirectorySeparatorChar, ApplicationConstants.APPDATA_PATH);
                Assert.StartsWith(ApplicationConstants.APPDATA_PATH.TrimEnd(System.IO.Path.DirectorySeparatorChar), ApplicationConstants.TEMP_FOLDER);
            }
            finally
            {
                ConstValue.Instance.AppType = default(AppTypeEnum);
            }
        }
    }
}
