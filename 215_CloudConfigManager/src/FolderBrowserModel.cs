/*
 * Builds a tree model for a tree view from a list of configuration-tree nodes, sorted by pinyin
 * when read from the management service or taken as-is from a static list kept by an earlier
 * instance. The constructor stores the node list under the "ROOT" key of TreeCacheV2, converts it
 * to root, folder and file items by recursing through each node's Childs, records every converted
 * node in FileCache by TreeID, and puts the root item list in Cache. GetChildren then answers the
 * view from Cache, filling it lazily per item, while RefreshTreeNode rebuilds everything from
 * TreeCacheV2 and raises StructureChanged. A background worker drains a queue of items and raises
 * NodesChanged for each one.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Threading;
using System.Collections.Generic;
using System.Collections;
using Nova.Controls.AdvanceTreeView.Tree;
using Microsoft.International.Converters.PinYinConverter;
using SyveTra.GigabitSystem.CloudServerManager.Service;
using SyveTra.GigabitSystem.CloudServerManager.V2;
using CloudConfigManager.Properties;

namespace CloudConfigManager
{
    public class FolderBrowserModel : ITreeModel, IDisposable
    {
        #region 属性和字段
        private RcfgxManagerService ManagerService{ get; set;}
        private BackgroundWorker _worker;
        private List<BaseItem> _itemsToRead;
        public TreeNodeType Filter{ get; set;}
        public List<string> ScreenBand{ get; set; }
        /// <summary>
        /// Item lists served to the view: the key "ROOT" holds the top-level items, and each other
        /// key is "{ItemPath}#{NodeID}" of the item whose children are stored.
        /// </summary>
        public Dictionary<string, List<BaseItem>> Cache = new Dictionary<string, List<BaseItem>>();
        /// <summary>
        /// Static, so it outlives instances; a model built with local data reads the list that an
        /// earlier service-backed model stored here, and both then share the same list object.
        /// </summary>
        public static List<RcfgxTreeNodeV2> existInfoAll = new List<RcfgxTreeNodeV2>();
        /// <summary>
        /// Source nodes from the service or local list; only the "ROOT" key is ever added, and the
        /// conversion methods depend on it existing.
        /// </summary>
        public Dictionary<string, List<RcfgxTreeNodeV2>> TreeCacheV2 = new Dictionary<string, List<RcfgxTreeNodeV2>>();
        /// <summary>
        /// Maps TreeID to its source node; when two nodes share an ID, the first one converted
        /// stays.
        /// </summary>
        public Dictionary<int, RcfgxTreeNodeV2> FileCache = new Dictionary<int, RcfgxTreeNodeV2>();

        private bool mIsOptmizied = false;
        #endregion

        /// <summary>
        /// When useLocalData is false, managerService must be non-null, because the ROOT entry read
        /// right after the service call is only added when a service is present.
        /// </summary>
        public FolderBrowserModel(RcfgxManagerService managerService, TreeNodeType filter, bool isOptmizied, bool useLocalData = false)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();

            mIsOptmizied = isOptmizied;
            ManagerService = managerService;
            Filter = filter;
            if (!useLocalData)
            {
                ReadCloudTreeStruct();
                existInfoAll = TreeCacheV2["ROOT"];
            }
            else
            {
                ReadCloudTreeStruct_Local(existInfoAll);
            }
            List<BaseItem> items = RcfgxTreeNode2BaseItem(TreeCacheV2);
            
            Cache.Add("ROOT", RcfgxTreeNode2BaseItem(TreeCacheV2));

            _itemsToRead = new List<BaseItem>();
            _worker = new BackgroundWorker();
            _worker.WorkerReportsProgress = true;
            // Removing before adding keeps exactly one subscription; removing a handler that is
            // not attached does nothing.
            _worker.DoWork -= new DoWorkEventHandler(ReadFilesProperties);
            _worker.DoWork += new DoWorkEventHandler(ReadFilesProperties);
            _worker.ProgressChanged -= new ProgressChangedEventHandler(ProgressChanged);
            _worker.ProgressChanged += new ProgressChangedEventHandler(ProgressChanged);
        }

        /// <summary>
        /// Each collection is cleared and nulled only when it holds items, so empty ones stay
        /// allocated; after this, GetChildren and RefreshTreeNode can no longer be used on this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            if (TreeCacheV2 != null && TreeCacheV2.Count > 0)
            {
                TreeCacheV2.Clear();
                TreeCacheV2 = null;
            }

            if (FileCache != null && FileCache.Count > 0)
            {
                FileCache.Clear();
                FileCache = null;
            }

            if (_itemsToRead != null && _itemsToRead.Count > 0)
            {
                _itemsToRead.Clear();
                _itemsToRead = null;
            }

            if (Cache != null && Cache.Count > 0)
            {
                Cache.Clear();
                Cache = null;
            }

            if (_worker != null)
            {
                _worker.DoWork -= new DoWorkEventHandler(ReadFilesProperties);
                _worker.ProgressChanged -= new ProgressChangedEventHandler(ProgressChanged);
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// 遍历ROOT的所有节点
        /// </summary>
        /// <param name="treeCache"></param>
        /// <returns></returns>
        private List<BaseItem> RcfgxTreeNode2BaseItem(Dictionary<string, List<RcfgxTreeNodeV2>> treeCache)
        {
            List<BaseItem> items = new List<BaseItem>();
            // Reads TreeCacheV2 directly, so ReadCloudTreeStruct or ReadCloudTreeStruct_Local must
            // already have stored the ROOT list.
            List<RcfgxTreeNodeV2> cloudRoot = TreeCacheV2["ROOT"];
            foreach (var item in cloudRoot)
            {
                // Only top-level nodes (level 0 or no parent) become roots; deeper nodes in this
                // list are reached through Childs instead.
                if (item.Level == 0 || item.Parent == null)
                {
                    RootItem rootItem = new RootItem(item.Name, this);
                    // Folders are always shown; any other node type appears only when it equals
                    // Filter, so one filter value shows a single file type.
                    if (item.NodeType == TreeNodeType.Folder)
                    {
                        rootItem.IsLeaf = false;
                        // Icon rule: a local node that needs modifying gets the update icon,
                        // another local node the local icon, and a non-local node the cloud icon.
                        if (item.LocationType == LocationType.Local)
                        {
                            if (item.IsNeedModify)
                            {
                                rootItem.Icon = Resources.folderupdate;
                            }
                            else
                            {
                                rootItem.Icon = Resources.folderlocal;
                            }                            
                        }
                        else
                        {
                            rootItem.Icon = Resources.foldercloud; 
                        }
                        rootItem.Level = item.Level;
                        rootItem.NodeID = item.TreeID;
                        rootItem.ItemPath = item.Name;
                        rootItem.Size = item.FileSize;
                        // UpDateTime is passed as a tick count to the DateTime(long) constructor.
                        rootItem.Date = new DateTime(item.UpDateTime);
                        // The icon is set before the children are built, so a descendant that
                        // needs modifying can replace this root's icon through SetNodeUpdate.
                        rootItem.Children = GetTreeNodeChildren(rootItem, item.Childs);

                        if (!FileCache.ContainsKey(item.TreeID))
                        {
                            FileCache.Add(item.TreeID, item);
                        }

                        items.Add(rootItem);
                    }
                    else if (Filter == item.NodeType)
                    {
                        rootItem.IsLeaf = true;
                        if (item.LocationType == LocationType.Local)
                        {
                            if (item.IsNeedModify)
                            {
                                rootItem.Icon = Resources.fileupdate;
                            }
                            else
                            {
                                rootItem.Icon = Resources.filelocal;
                            }  
                        }
                        else
                        {
                            rootItem.Icon = Resources.filecloud;
                        }
                        rootItem.Level = item.Level;
                        rootItem.Size = item.FileSize;
                        rootItem.NodeID = item.TreeID;
                        rootItem.ItemPath = item.Name;
                        rootItem.Date = new DateTime(item.UpDateTime);
                        rootItem.Children = GetTreeNodeChildren(rootItem, item.Childs);
                        if (!FileCache.ContainsKey(item.TreeID))
                        {
                            FileCache.Add(item.TreeID, item);
                        }

                        items.Add(rootItem);
                    }
                }
            }

            return items;
        }

        /// <summary>
        /// 设置更新节点
        /// </summary>
        /// <param name="rootItem"></param>
        private void SetNodeUpdate(BaseItem rootItem)
        {
            // Walks from the item up through Parent, marking each node on the way: for a modified
            // file F inside folder A under root R, F gets fileupdate and A and R get folderupdate.
            while(rootItem != null)
            {
                if (rootItem.IsLeaf)
                {
                    rootItem.Icon = Resources.fileupdate;
                }
                else
                {
                    rootItem.Icon = Resources.folderupdate;
                }
                rootItem = rootItem.Parent;
            }
        }

        /// <summary>
        /// 遍历树节点的所有字节点
        /// </summary>
        /// <param name="rootItem"></param>
        /// <param name="childs"></param>
        private List<BaseItem> GetTreeNodeChildren(BaseItem rootItem, List<RcfgxTreeNodeV2> childs)
        {
            List<BaseItem> items = new List<BaseItem>();
            // Returns an empty list, never null, so every built item has a non-null Children list.
            if (childs == null || childs.Count == 0)
                return items;

            foreach (var item in childs)
            {
                if (item.NodeType == TreeNodeType.Folder)
                {
                    // Conversion is eager and recursive, so the whole subtree is built when the
                    // model is built or refreshed.
                    FolderItem folder = new FolderItem(item.Name, rootItem, this);
                    folder.IsLeaf = false;
                    // Parent and IsLeaf must be set before SetNodeUpdate runs, since it climbs
                    // Parent and chooses the icon by IsLeaf.
                    folder.Parent = rootItem;
                    if (item.LocationType == LocationType.Local)
                    {
                        if (item.IsNeedModify)
                        {
                            SetNodeUpdate(folder);
                        }
                        else
                        {
                            folder.Icon = Resources.folderlocal;
                        }
                    }
                    else
                    {
                        folder.Icon = Resources.foldercloud;
                    }
                    folder.Level = item.Level;
                    folder.NodeID = item.TreeID;
                    // Children are built after this folder's own icon is set, so a modified
                    // descendant's update icon replaces folderlocal or foldercloud on this folder.
                    folder.Children = GetTreeNodeChildren(folder, item.Childs);
                    folder.Size = item.FileSize;
                    folder.Date = new DateTime(item.UpDateTime);
                    folder.ItemPath = item.Name;

                    if (!FileCache.ContainsKey(item.TreeID))
                    {
                        FileCache.Add(item.TreeID, item);
                    }

                    items.Add(folder);
                } 
                else if (Filter == item.NodeType)
                {
                    FileItem file = new FileItem(item.Name, rootItem, this);
                    file.IsLeaf = true;
                    file.Parent = rootItem;
                    file.NodeID = item.TreeID;
                    file.Level = item.Level;
                    if (item.LocationType == LocationType.Local)
                    {
                        if (item.IsNeedModify)
                        {
                            SetNodeUpdate(file);
                        }
                        else
                        {
                            file.Icon = Resources.filelocal;
                        }
                    }
                    else
                    {
                        file.Icon = Resources.filecloud;
                    }
                    file.Size = item.FileSize;
                    file.Date = new DateTime(item.UpDateTime);
                    file.ItemPath = item.Name;

                    if (!FileCache.ContainsKey(item.TreeID))
                    {
                        FileCache.Add(item.TreeID, item);
                    }

                    items.Add(file);
                }
            }

            return items;
        }

        /// <summary>
        /// 读取服务器端缓存的树信息
        /// </summary>
        private void ReadCloudTreeStruct()
        {
            // Only called from the constructor; calling it again would make the Add of "ROOT"
            // throw because the key already exists.
            List<RcfgxTreeNodeV2> cloudRootTree = new List<RcfgxTreeNodeV2>();
            ScreenBand = new List<string>();

            if (ManagerService != null)
            {
                if (mIsOptmizied)
                {
                    // The optimized flag picks which service call supplies the tree; either result
                    // is ordered by the pinyin key of each name, so Chinese names sort by their
                    // romanization alongside Latin names.
                    cloudRootTree = ManagerService.GetRcfgxTreeOptimizate().OrderBy(r => GetTotalPingYin(r.Name)).ToList<RcfgxTreeNodeV2>();
                }
                else
                {
                    cloudRootTree = ManagerService.GetRcfgxTree().OrderBy(r => GetTotalPingYin(r.Name)).ToList<RcfgxTreeNodeV2>();
                }
                foreach (RcfgxTreeNodeV2 node in cloudRootTree)
                {
                    // ScreenBand receives the top-level names in the same pinyin order as the
                    // tree.
                    ScreenBand.Add(node.Name);
                }

                TreeCacheV2.Add("ROOT", cloudRootTree);
            }

        }

        /// <summary>
        /// 读取本地缓存的树信息
        /// </summary>
        /// <param name="localInfo"></param>
        private void ReadCloudTreeStruct_Local(List<RcfgxTreeNodeV2> localInfo)
        {
            // Keeps the given list unsorted and stores that same list object, so later changes to
            // either reference are seen by both.
            ScreenBand = new List<string>();
            foreach (RcfgxTreeNodeV2 node in localInfo)
            {
                ScreenBand.Add(node.Name);
            }
            TreeCacheV2.Add("ROOT", localInfo);
        }

        /// <summary>
        /// 获取中文的拼音
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string GetTotalPingYin(string str)
        {
            // Null or empty input gives null, which the default string comparer sorts before every
            // other name.
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }
            List<string> py = new List<string>();
            // normals is the start index of the pending run of non-Chinese characters not yet
            // copied to py.
            int normals = 0;
            for (int i = 0; i < str.Length; i++)
            {
                char cr = str[i];
                // 如果是简体中文的话
                if (ChineseChar.IsValidChar(cr))
                {
                    // Copies the pending non-Chinese run before adding the syllable, keeping the
                    // original order of characters.
                    if (i > normals)
                    {
                        py.Add(str.Substring(normals, i - normals));
                    }
                    ChineseChar chineseChar = new ChineseChar(cr);
                    // Takes the first listed reading only, drops its last character (the trailing
                    // tone digit) and lowercases it; for "A中B" the result is "A", then the
                    // lowercased reading of 中 without its last character, then "B".
                    py.Add(chineseChar.Pinyins.First<string>().Substring(0, chineseChar.Pinyins.First<string>().Length - 1).ToLower());
                    normals = i + 1;
                }
            }
            // Copies any non-Chinese characters left after the last Chinese character.
            if (normals < str.Length)
            {
                py.Add(str.Substring(normals, str.Length - normals));
            }
            return string.Join("", py);
        }

        /// <summary>
        /// 刷新树节点
        /// </summary>
        internal void RefreshTreeNode()
        {
            // FileCache is emptied first so it is refilled only with nodes now in TreeCacheV2;
            // Cache is emptied so lazily stored child lists built from old items are dropped.
            this.FileCache.Clear();
            this.Cache.Clear();
            this.Cache.Add("ROOT", RcfgxTreeNode2BaseItem(this.TreeCacheV2));
            // Tells listeners the whole structure changed so the view reloads from GetChildren.
            this.OnStructureChanged();
        }

        private void ReadFilesProperties(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and takes items from the front of the queue, pausing 50 ms
            // between reports; each item travels in the progress UserState to ProgressChanged.
            while (_itemsToRead.Count > 0)
            {
                BaseItem item = _itemsToRead[0];
                _itemsToRead.RemoveAt(0);
                Thread.Sleep(50);
                _worker.ReportProgress(0, item);
            }
        }

        private void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A UserState that is not a BaseItem becomes null here, and OnNodesChanged reads its
            // Parent.
            OnNodesChanged(e.UserState as BaseItem);
        }

        private TreePath GetPath(BaseItem item)
        {
            if (item == null)
                return TreePath.Empty;

            // Pushes from the item up to the root; ToArray lists a stack in pop order, so file F
            // under folder A under root R gives the path [R, A, F].
            Stack<object> stack = new Stack<object>();
            while (item != null)
            {
                stack.Push(item);
                item = item.Parent;
            }
            return new TreePath(stack.ToArray());
        }

        #region ITreeModel Members
        public IEnumerable GetChildren(TreePath treePath)
        {
            List<BaseItem> items = null;

            // An empty path asks for the top level; null is returned when no ROOT entry exists.
            if (treePath.IsEmpty())
            {
                if (Cache.ContainsKey("ROOT"))
                    items = Cache["ROOT"];
                else
                    return null;
            }
            else if (treePath.LastNode is BaseItem)
            {
                var currentItem = treePath.LastNode as BaseItem;
                // ItemPath holds only the node's name, so the NodeID part keeps same-named nodes
                // from sharing one entry.
                if (Cache.ContainsKey(string.Format("{0}#{1}", currentItem.ItemPath, currentItem.NodeID)))
                    items = Cache[string.Format("{0}#{1}", currentItem.ItemPath, currentItem.NodeID)];
                else
                {
                    try
                    {
                        // Children were already built during conversion, so the cached list is the
                        // item's own Children list; an IOException from the getter yields null and
                        // nothing is cached.
                        items = currentItem.Children;
                    }
                    catch (System.IO.IOException)
                    {
                        return null;
                    }
                    if (!Cache.ContainsKey(string.Format("{0}#{1}", currentItem.ItemPath, currentItem.NodeID)))
                        Cache.Add(string.Format("{0}#{1}", currentItem.ItemPath, currentItem.NodeID), items);
                }
            }
            // A last node that is not a BaseItem also yields null.
            return items;
            
        }

        public bool IsLeaf(TreePath treePath)
        {
            // A FileItem is always a leaf; any other BaseItem uses its IsLeaf flag.
            return treePath.LastNode is FileItem || (treePath.LastNode is BaseItem && ((BaseItem)treePath.LastNode).IsLeaf);
        }

        public event EventHandler<TreeModelEventArgs> NodesChanged;
        internal void OnNodesChanged(BaseItem item)
        {
            if (NodesChanged != null)
            {
                // The event path is the parent's path; top-level items have no Parent, so GetPath
                // gives TreePath.Empty for them.
                TreePath path = GetPath(item.Parent);
                NodesChanged(this, new TreeModelEventArgs(path, new object[] { item }));
            }
        }

        public event EventHandler<TreeModelEventArgs> NodesInserted;

        public event EventHandler<TreeModelEventArgs> NodesRemoved;

        public event EventHandler<TreePathEventArgs> StructureChanged;

        public void OnStructureChanged()
        {
            if (StructureChanged != null)
                StructureChanged(this, new TreePathEventArgs());
        }
        #endregion

    }

}
