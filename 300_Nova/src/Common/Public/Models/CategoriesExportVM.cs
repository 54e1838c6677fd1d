/*
 * Generic view model for choosing which categories of a tree to export, with text filtering. The
 * constructor copies the source TreeViewModel into two SelectedTreeViewModel<T> trees. Each tree
 * has a wrapper root with empty Id whose only child is an "All" node. CategoriesCopy is the source
 * for filtering, and Categories is the bound tree. Subclasses use FindAnyExportFolder,
 * CheckAllFolderSelected and GetSelectedFolders to read the selection. T reaches only
 * SelectedTreeViewModel<T>, where its name is the messaging token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using System.Collections.ObjectModel;
using Common.Public.Enums;
using GalaSoft.MvvmLight.Messaging;

namespace Common.Public.Models
{
    /// <summary>
    /// 快速简易材质管理
    /// </summary>
    [Serializable]
    public class CategoriesExportVM<T> : ViewModelBase
    {
        protected const int COMPRESSIONLEVEL = 9;
        private bool shown;
        /// <summary>
        /// 标记是否看到了界面
        /// </summary>
        public bool Shown { get => this.shown; set { shown = value; RaisePropertyChanged("Shown"); } }

        private CategoriesExportType categoriesExportType;
        /// <summary>
        /// 导出分类的类型
        /// </summary>
        public Common.Public.Enums.CategoriesExportType CategoriesExportType { get => categoriesExportType; set { categoriesExportType = value; RaisePropertyChanged("CategoriesExportType"); } }

        private SelectedTreeViewModel<T> categories;
        private SelectedTreeViewModel<T> categoriesCopy;
        /// <summary>
        /// 可以导出的分类集合
        /// </summary>
        public SelectedTreeViewModel<T> Categories { get => categories; set { categories = value; RaisePropertyChanged("Categories"); } }
        /// <summary>
        /// 复制一份方便搜索过滤
        /// </summary>
        public SelectedTreeViewModel<T> CategoriesCopy { get => categoriesCopy; set { categoriesCopy = value; RaisePropertyChanged("CategoriesCopy"); } }

        public Action CloseAction { get; set; }

        public CategoriesExportVM(CategoriesExportType exportType, TreeViewModel treeViewModel)
        {
            // Two separate calls build two independent trees, so selection or visibility changes
            // on Categories do not reach CategoriesCopy until filtering makes both the same
            // object.
            CategoriesExportType = exportType; CategoriesCopy = InitSelectedTreeViewModel(treeViewModel); Categories = InitSelectedTreeViewModel(treeViewModel);
        }

        /// <summary>
        /// 加一层 统一搜索
        /// </summary>
        /// <param name="treeViewModel"></param>
        /// <returns></returns>
        private SelectedTreeViewModel<T> InitSelectedTreeViewModel(TreeViewModel treeViewModel)
        {
            // The copy of the source root is renamed to "All" for both Id and Name.
            // SelectedTreeViewModel checks for that Id, and the root's original Id and Name are
            // dropped.
            var allNode = CreateSelectedTreeViewModel(treeViewModel); string strAll = "All"; allNode.Id = strAll; allNode.Name = strAll;
            // The empty-Id wrapper holds the All node as its only child, which gives searching and
            // GetSelectedFolders one common entry point.
            return new SelectedTreeViewModel<T>() { Id = "", Name = "", Children = new ObservableCollection<SelectedTreeViewModel<T>>() { allNode } };
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="treeViewModel"></param>
        /// <returns></returns>
        private SelectedTreeViewModel<T> CreateSelectedTreeViewModel(TreeViewModel treeViewModel)
        {
            // Copies only Id, Name and Children, recursively. Parentid and IsShow of the source
            // are not carried over, and a null Children stays null.
            var result = new SelectedTreeViewModel<T>() { Id = treeViewModel.Id, Name = treeViewModel.Name, Children = treeViewModel.Children == null ? null : CreateSelectedTreeViewModels(treeViewModel.Children.ToList()) };
            return result;
        }
        /// <summary>
        /// 复制集合
        /// </summary>
        /// <param name="treeViewModel"></param>
        /// <returns></returns>
        private ObservableCollection<SelectedTreeViewModel<T>> CreateSelectedTreeViewModels(List<TreeViewModel> treeViewModel)
        {
            ObservableCollection<SelectedTreeViewModel<T>> res = new ObservableCollection<SelectedTreeViewModel<T>>();
            foreach (var item in treeViewModel)
            {
                res.Add(CreateSelectedTreeViewModel(item));
            }

            return res;
        }

        /// <summary>
        /// 对分类进行某个关键字的过滤
        /// </summary>
        /// <param name="text"></param>
        protected void CategoriesFilter(string text)
        {
            // Returns without change when the copy is null or has no children, because a null
            // count makes the comparison false. Otherwise Categories is set to the filtered copy
            // itself, so both properties then refer to the same tree.
            if (!(CategoriesCopy?.Children?.Count > 0))
            {
                return;
            }
            //遍历名字相同的 设置为可见
            Categories = CategoriesFindMatchString(CategoriesCopy, text); RaisePropertyChanged("Categories");
        }

        /// <summary>
        /// 递归获取名字符合的集合，并设置为visible
        /// </summary>
        /// <param name="treeViewModel"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        private SelectedTreeViewModel<T> CategoriesFindMatchString(SelectedTreeViewModel<T> treeViewModel, string text)
        {
            if (treeViewModel == null)
                return null;
            // Children are processed before their parent, so a parent becomes visible when any
            // child matched. Example: filtering "LED" on All > Indoor > LED-P2 makes LED-P2,
            // Indoor and All visible.
            if (treeViewModel.Children?.Count > 0)
            {
                foreach (var item in treeViewModel.Children)
                {
                    CategoriesFindMatchString(item, text);
                }
            }
            // Contains is an ordinal, case-sensitive match, so an empty text makes every node
            // visible.
            if (treeViewModel.Name.Contains(text) || treeViewModel.Children?.Any(a => a.Visible) == true)
            {
                treeViewModel.Visible = true;
            }
            else
            {
                treeViewModel.Visible = false;
            }

            // Visible is changed in place on the tree that was passed in, and that same instance
            // is returned.
            return treeViewModel;
        }

        /// <summary>
        /// visable = true
        /// </summary>
        /// <param name="treeViewModel"></param>
        protected SelectedTreeViewModel<T> ResetCategoriesVisiblity(SelectedTreeViewModel<T> treeViewModel)
        {
            if (treeViewModel == null)
                return null;
            // Each non-empty Children collection is replaced by a new collection with the same
            // nodes, so bindings see a Children change. Null entries are dropped along the way.
            if (treeViewModel.Children?.Count > 0)
            {
                var list = new ObservableCollection<SelectedTreeViewModel<T>>();
                foreach (var item in treeViewModel.Children)
                {
                    var line = ResetCategoriesVisiblity(item);
                    if (line != null)
                    {
                        list.Add(line);
                    }
                }
                treeViewModel.Children = list;
            }
            // Visible is set directly, so Selected does not cascade here.
            treeViewModel.Visible = true;

            return treeViewModel;
        }

        /// <summary>
        /// 递归查找是否有可以导出的选项[包含可见与不可见的，不能放在checkAll一起判断，因为机型那边的操作很奇葩,那边的All是自动选择的]
        /// </summary>
        /// <param name="treeViewModel"></param>
        /// <returns></returns>
        protected bool FindAnyExportFolder(SelectedTreeViewModel<T> treeViewModel)
        {
            // Depth-first search that returns true at the first Selected node, whether visible or
            // hidden. Any stops searching once it finds a match. A null node, or an unselected
            // node without children, gives false.
            if (treeViewModel == null) return false;
            //当前已选中
            if (treeViewModel.Selected)
            {
                return true;
            }
            //子分类为空 或者数量为0 则返回false
            if ((treeViewModel.Children?.Count ?? 0) == 0)
            {

                return false;
            }
            return treeViewModel.Children.Any(a => FindAnyExportFolder(a));
        }

        /// <summary>
        /// 递归查找所有拥有可见项的所有选项是否为可选（Selected == true）
        /// </summary>
        /// <param name="treeViewModel"></param>
        /// <returns></returns>
        protected bool CheckAllFolderSelected(SelectedTreeViewModel<T> treeViewModel)
        {
            // Hidden nodes count as satisfied, so a filtered-out branch never blocks the result,
            // while a visible unselected node fails at once. Example: selected All with a visible
            // selected child A and a hidden unselected child B returns true.
            if (!treeViewModel.Visible)
            {
                return true;
            }
            if (!treeViewModel.Selected)
            {
                return false;
            }
            if (treeViewModel.Children?.Count > 0)
            {
                return treeViewModel.Selected && treeViewModel.Children.All(a => CheckAllFolderSelected(a));
            }
            return treeViewModel.Selected;
        }

        /// <summary>
        /// 递归获取所有的已经被选中的分类（Selected == true）
        /// </summary>
        /// <param name="treeViewModel"></param>
        /// <param name="allSelected">是否全部选中</param>
        protected List<string> GetSelectedFolders(SelectedTreeViewModel<T> treeViewModel, bool allSelected)
        {
            // Collects the ids of selected leaf children and recurses into children that have
            // their own children. It then adds this node's id last, so a parent's id follows its
            // descendants. Example: selected root R with leaves a (selected) and b (not) gives [a,
            // R].
            List<string> list = new List<string>();
            foreach (var item in treeViewModel.Children)
            {
                // Only leaves are added here. A node with children gets its id from the final step
                // of its own recursive call. With allSelected true every id is listed, whatever
                // Selected or Visible say, including the wrapper's empty Id.
                if ((allSelected || item.Selected) && !(item.Children?.Count > 0))
                {
                    list.Add(item.Id);
                }
                if (!(item.Children?.Count > 0))
                {
                    continue;
                }
                //必须这样直接传自己判断selected
                var line = GetSelectedFolders(item, allSelected);
                if (line?.Count > 0)
                {
                    list.AddRange(line);
                }

            }

            //添加父项
            if (allSelected || treeViewModel.Selected)
            {
                list.Add(treeViewModel.Id);
            }
            return list;
        }
    }
}
