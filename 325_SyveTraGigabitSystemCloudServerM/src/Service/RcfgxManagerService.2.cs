/*
 * Merges a cloud tree of files and directories, fetched for one host, with a locally stored copy,
 * and downloads selected files. Cloud data arrives in flat form: a node list plus file and size
 * maps keyed by tree id. ConverToTreeNode turns that flat form into a parent/child tree, and
 * MergeTreeNodes flattens two trees back with ConverToResponse, matches nodes by id and rebuilds.
 * Downloading collects the file leaves and fetches each through the HTTP client unless it is
 * already local. It then marks the nodes downloaded and saves the result into the local cache. The
 * host string given to the constructor is used for every client call, and each instance holds its
 * own client and local store objects.
 */
using Newtonsoft.Json;
using SyveTra.GigabitSystem.CloudServerManager.V2;
using SyveTra.GigabitSystem.SystemConfig;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SyveTra.GigabitSystem.CloudServerManager.Service
{
    public class RcfgxManagerService
    {
        /// <summary>
        /// Host value passed to every client call; it is set once, in the constructor.
        /// </summary>
        private string _host;
        /// <summary>
        /// Created per instance and shared by the synchronous methods and the thread-pool tasks
        /// started by the async methods.
        /// </summary>
        private RcfgxHttpClientV2 _rcfgxclient = new RcfgxHttpClientV2();
        private LocalRcfgxManagerService _localRcfgxMag = new LocalRcfgxManagerService();
        public RcfgxManagerService(string host)
        {
            _host = host;
        }

        public bool GetHostStates()
        {
            return _rcfgxclient.GetHostStatus(_host);
        }

        /// <summary>
        /// Runs the same check on a thread-pool task and reports through onResult on that task's
        /// thread, not the caller's. A null callback just discards the result. If the check throws,
        /// the task faults and onResult is never called.
        /// </summary>
        public void GetHostStatesAsync(Action<bool> onResult)
        {
            Task.Factory.StartNew(() =>
            {
                var isok = _rcfgxclient.GetHostStatus(_host);
                if (onResult != null)
                {
                    onResult(isok);
                }
            });
        }

        /// <summary>
        /// Builds the tree shown to the user. Cloud and local trees are merged whenever a stored
        /// local tree exists. Otherwise the cloud tree is used, falling back to the stored tree, or
        /// an empty list, when the cloud returned no nodes.
        /// </summary>
        public List<RcfgxTreeNodeV2> GetRcfgxTree()
        {
            var responseV2 = _rcfgxclient.GetRcfgxResponse(_host);
            // ConverToTreeNode never returns null, so an unreachable or empty cloud shows up here
            // as an empty list.
            var cloudtrees = ConverToTreeNode(responseV2);
            var localtrees = _localRcfgxMag.LoadLocalTreeNodes();
            List<RcfgxTreeNodeV2> tree = null;
            // Because cloudtrees is never null, an empty cloud list still takes this merge branch
            // when a local tree exists, and the merge then returns the stored nodes.
            if (localtrees != null && localtrees.TreeNodeV2s != null && cloudtrees != null)
            {
                tree = MergeTreeNodes(localtrees.TreeNodeV2s, cloudtrees);
            }
            else
            {
                if (cloudtrees == null || cloudtrees.Count == 0)
                {
                    tree = localtrees != null ? localtrees.TreeNodeV2s : new List<RcfgxTreeNodeV2>();
                }
                else
                    tree = cloudtrees;
            }
            // FixTreeNodesStatus returns its input unchanged.
            return FixTreeNodesStatus(tree);
        }

        /// <summary>
        /// Same flow as GetRcfgxTree, but the cloud is read through GetRcfgxResponseOptimizate and
        /// the local side through LoadLocalTreeNodesUpdatefile. The merge and fallback rules are
        /// identical.
        /// </summary>
        public List<RcfgxTreeNodeV2> GetRcfgxTreeOptimizate()
        {
            var responseV2 = _rcfgxclient.GetRcfgxResponseOptimizate(_host);
            var cloudtrees = ConverToTreeNode(responseV2);
            var localtrees = _localRcfgxMag.LoadLocalTreeNodesUpdatefile();
            List<RcfgxTreeNodeV2> tree = null;
            if (localtrees != null && localtrees.TreeNodeV2s != null && cloudtrees != null)
            {
                tree = MergeTreeNodes(localtrees.TreeNodeV2s, cloudtrees);
            }
            else
            {
                if (cloudtrees == null || cloudtrees.Count == 0)
                {
                    tree = localtrees != null ? localtrees.TreeNodeV2s : new List<RcfgxTreeNodeV2>();
                }
                else
                    tree = cloudtrees;
            }
            return FixTreeNodesStatus(tree);
        }

        public List<RcfgxTreeNodeV2> GetLocalRcfgxTree()
        {            
            var localtrees = _localRcfgxMag.LoadLocalTreeNodes();
            // Returns an empty list when no local tree is stored.
            if (localtrees == null || localtrees.TreeNodeV2s == null)
            {
                return new List<RcfgxTreeNodeV2>();
            }
            return localtrees.TreeNodeV2s;
        }

        /// <summary>
        /// Cloud-only view with no merge. The list is empty, never null, when the response is
        /// missing or has no nodes.
        /// </summary>
        public List<RcfgxTreeNodeV2> GetCloudRcfgxTree()
        {
            var responseV2 = _rcfgxclient.GetRcfgxResponse(_host);
            return ConverToTreeNode(responseV2);
        }

        /// <summary>
        /// Replaces the stored tree with a fresh LocalTreeNodesInfo that holds only these nodes and
        /// an empty LastDownloadNodes list. The boolean comes from the local store.
        /// </summary>
        public bool SaveTreeToLocal(List<RcfgxTreeNodeV2> downloadNodes)
        {
            return _localRcfgxMag.SaveLocalTreeNodes(new LocalTreeNodesInfo() { TreeNodeV2s = downloadNodes, LastDownloadNodes= new List<string>() });
        }

        /// <summary>
        /// Asks the cloud for download links for the given tree ids and maps each returned key, as
        /// a string, to its URL. Every id must parse as an int, or int.Parse throws
        /// FormatException. Client errors are discarded, and null, not an empty dictionary, is
        /// returned when no download entries come back.
        /// </summary>
        public Dictionary<string, string> GetRealDownLoadFilePath(string[] treeids)
        {
            string errmsg;
            PingBossErrorCode errCode;
            var down = _rcfgxclient.GetDownloadResponse(_host, treeids.Select(a => int.Parse(a)).ToArray(), out  errmsg, out errCode);
            if(down != null && down.Downloads != null && down.Downloads.Count>0)
            {
                var npath = new Dictionary<string, string>();
                foreach (var d in down.Downloads)
                {
                    npath.Add(d.Key.ToString(), d.Value.downloadUrl);
                }
                return npath;
            }
            return null;
        }

        /// <summary>
        /// Runs DownLoadRcfgx on a thread-pool task. Any exception becomes a false result, the
        /// error message and code are dropped, and both callbacks run on the task's thread.
        /// </summary>
        public void DownLoadRcfgxAsync(List<RcfgxTreeNodeV2> downloadNodes, Action<DownloadRcfgxProcessStatus> Onprocess, Action<bool> OnResult)
        {
            Task.Factory.StartNew(() =>
            {
                string errmsg;
                PingBossErrorCode errCode;
                bool isok;
                try
                {
                    isok = DownLoadRcfgx(downloadNodes, Onprocess, out errmsg, out errCode);
                }
                catch (Exception)
                {
                    isok = false;
                }
                if (OnResult != null)
                {
                    OnResult(isok);
                }
            });
        }
        /// <summary>
        /// Downloads every file under the selected nodes in order, reporting progress before each
        /// one, then marks the selection as local and saves it into the local cache. It returns
        /// false on the first failed file, leaving errMsg and errCode from that attempt. Files
        /// handled before the failure stay marked downloaded in memory, but nothing is saved. With
        /// no file leaves it returns true at once and saves nothing.
        /// </summary>
        public bool DownLoadRcfgx(List<RcfgxTreeNodeV2> downloadNodes, Action<DownloadRcfgxProcessStatus> Onprocess, out string errMsg, out PingBossErrorCode errCode)
        {
            errMsg = "";
            errCode = 0;
            // Directories are expanded recursively, and only nodes with file content are
            // collected, in depth-first order.
            var cloudleafnode = new List<RcfgxTreeNodeV2>();
            foreach (var treenode in downloadNodes)
            {
                SetDownLoadLeafNode(treenode, cloudleafnode);
            }
            // One status object is reused and mutated for every callback, so a handler that keeps
            // a reference sees later values. For three files the handler sees NowNum 1, 2 and 3,
            // each with ALLNum 3.
            var process = new DownloadRcfgxProcessStatus() { ALLNum = cloudleafnode.Count };
            if (cloudleafnode.Count > 0)
            {
                for (int i = 0; i < cloudleafnode.Count; i++)
                {
                    var node = cloudleafnode[i];
                    process.NowName = node.Name;
                    process.NowNum = i + 1;
                    if (Onprocess != null)
                    {
                        Onprocess(process);
                    }

                    if (!DownLoadLeafNode(node, out errMsg, out errCode))
                    {
                        return false;
                    }
                    node.IsDownload = true;
                    node.LocationType = LocationType.Local;
                }

                foreach (var node in downloadNodes)
                {
                    // SetTreeNodeStatus reaches only each selected node and its direct children.
                    // Deeper levels keep whatever the leaf loop above set on their files.
                    SetTreeNodeStatus(node, a =>
                    {
                        a.IsDownload = true;
                        a.LocationType = LocationType.Local;
                    });
                }

                // Merging with the cache keeps earlier saved nodes that are not part of this
                // download. When the cache is null, this save step is skipped entirely.
                var cache = _localRcfgxMag.GetLocalCacheNodes();
                if (cache != null && cache.TreeNodeV2s != null)
                {
                    // The cache is the first argument here, so for ids present in both lists its
                    // IsDownload and LocationType values are copied onto the result.
                    downloadNodes = MergeTreeNodes(cache.TreeNodeV2s, downloadNodes);
                }
                if (cache != null)
                {
                    cache.TreeNodeV2s = downloadNodes;
                    _localRcfgxMag.SaveLocalTreeNodes(cache);
                }
                // The structure save runs only when a progress callback was given. It depends on
                // the cache saved just above, because its merge restores local paths from that
                // cache.
                if (Onprocess != null)
                {
                    SaveLocalTreeStruct(downloadNodes);
                }
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the stored tree from a fresh cloud fetch, keeping only the downloaded nodes and
        /// their ancestors. It merges the result with the cache and saves it, creating a new
        /// LocalTreeNodesInfo when none exists. This makes a second cloud request and returns true
        /// whatever the save returns.
        /// </summary>
        private bool SaveLocalTreeStruct(List<RcfgxTreeNodeV2> downloadNodes)
        {
            var cache = _localRcfgxMag.GetLocalCacheNodes();
            var clouds = GetCloudRcfgxTree();
            // The cloud copy supplies fresh node data. The merge that follows fills in local paths
            // from the cache for file entries whose cloud copy has none.
            var localtreecloud = ConvertToTreeNode(clouds, downloadNodes);
            if (cache != null && cache.TreeNodeV2s != null)
            {
                localtreecloud = MergeTreeNodes(cache.TreeNodeV2s, localtreecloud);
            }
            if (cache != null)
            {
                cache.TreeNodeV2s = localtreecloud;
                _localRcfgxMag.SaveLocalTreeNodes(cache);
            }
            else
            {
                cache = new LocalTreeNodesInfo();
                cache.TreeNodeV2s = localtreecloud;
                _localRcfgxMag.SaveLocalTreeNodes(cache);
            }
            return true;
        }

        /// <summary>
        /// Works on flattened copies built by ConverToResponse, so setting LocationType below
        /// changes neither input list.
        /// </summary>
        private List<RcfgxTreeNodeV2> ConvertToTreeNode(List<RcfgxTreeNodeV2> cloud, List<RcfgxTreeNodeV2> downloadNodes)
        {
            var cloudres = ConverToResponse(cloud);
            var downres = ConverToResponse(downloadNodes);
            // Keeps the cloud nodes that were downloaded, then climbs one level at a time, adding
            // each parent, until a level adds none, so the saved tree keeps the directory path to
            // every file. A parent shared by several files is added only once.
            var downnode = cloudres.tree_node.Where(r => downres.tree_node.Exists(p => p.id == r.id)).ToList();
            var parentlist = new List<Tree_nodeV2>();
            parentlist = cloudres.tree_node.Where(r => !downnode.Contains(r) && downnode.Exists(p => p.pid == r.id)).ToList();
            while (parentlist.Count > 0)
            {
                downnode.AddRange(parentlist);
                parentlist = cloudres.tree_node.Where(r => !downnode.Contains(r) && parentlist.Exists(p => p.pid == r.id)).ToList();
            }
            // Every kept node, directories included, is flagged local before the tree is rebuilt.
            downnode.ForEach(p => p.LocationType = LocationType.Local);
            cloudres.tree_node = downnode;
            return ConverToTreeNode(cloudres);
        }

        /// <summary>
        /// True only for DownFileResult.Success; any other result gives false.
        /// </summary>
        public bool DownLoadFile(string filepath, string url)
        {
            return _rcfgxclient.DownLoadFile(filepath, url) == DownFileResult.Success;
        }

        /// <summary>
        /// Async variant of DownLoadFile. The callback runs on the task's thread, and an exception
        /// from the client leaves it uncalled.
        /// </summary>
        public void DownLoadFileAsync(string filepath, string url, Action<bool> OnResult)
        {
            Task.Factory.StartNew(() =>
            {
                var isok = _rcfgxclient.DownLoadFile(filepath, url) == DownFileResult.Success;
                if (OnResult != null)
                {
                    OnResult(isok);
                }
            });
        }

        #region 本地方法
        /// <summary>
        /// Resolves the local target of one file node and makes sure the file is there. Directories
        /// and nodes without file content fail with an empty errMsg. A node already marked Local
        /// only gets its paths set, with no network call.
        /// </summary>
        private bool DownLoadLeafNode(RcfgxTreeNodeV2 treeNodeV2, out string errMsg, out PingBossErrorCode errCode)
        {
            errMsg = "";
            errCode = 0;
            if (treeNodeV2.FileContent == null || treeNodeV2.NodeType == TreeNodeType.Directory)
            {
                return false;
            }
            string rcfgxPath = "";
            string filename = "";
            // The directory and file name from GetRcfgxFilePath form LocalFilePath, while its
            // return value becomes OriginalFilePath.
            var localpath = _localRcfgxMag.GetRcfgxFilePath(treeNodeV2, out rcfgxPath, out filename);
            if (treeNodeV2.LocationType == LocationType.Local)
            {
                treeNodeV2.FileContent.LocalFilePath = System.IO.Path.Combine(rcfgxPath, filename);
                treeNodeV2.FileContent.OriginalFilePath = localpath;
                return true;
            }

            // The download response is requested even when the host is down. An empty response
            // fails the node regardless of any file already on disk.
            var download = _rcfgxclient.GetDownloadResponse(_host, new int[] { treeNodeV2.FileContent.ID }, out errMsg, out errCode);
            if (download != null && download.Downloads != null && download.Downloads.Count > 0)
            {
                var downresul = DownFileResult.RequestError;
                // With the host unreachable, an existing file at the target path counts as
                // success, so an earlier downloaded copy is reused.
                if (_rcfgxclient.GetHostStatus(_host))
                {
                    downresul = _rcfgxclient.DownLoadFile(filename, rcfgxPath, download.Downloads.ElementAt(0).Value.downloadUrl);
                }
                else
                {
                    if (System.IO.File.Exists(System.IO.Path.Combine(rcfgxPath, filename)))
                    {
                        downresul = DownFileResult.Success;
                    }
                }
                // A failed transfer returns false without setting errMsg, unlike an empty
                // response.
                if (downresul == DownFileResult.Success)
                {
                    treeNodeV2.FileContent.LocalFilePath = System.IO.Path.Combine(rcfgxPath, filename);
                    treeNodeV2.FileContent.OriginalFilePath = localpath;
                    return true;
                }
            }
            else
            {
                // Keeps the client's message when it gave one; otherwise a fixed message is
                // supplied.
                if (string.IsNullOrEmpty(errMsg))
                {
                    errMsg = "云端返回文件为空";
                }
            }
            return false;
        }
        /// <summary>
        /// Applies the handler to the node and one level of children, not recursively. A null
        /// handler does nothing.
        /// </summary>
        private void SetTreeNodeStatus(RcfgxTreeNodeV2 treeNodeV2, Action<RcfgxTreeNodeV2> setStatusHandle)
        {
            if (setStatusHandle != null)
            {
                setStatusHandle(treeNodeV2);
                if (treeNodeV2.Childs != null && treeNodeV2.Childs.Count > 0)
                {
                    treeNodeV2.Childs.ForEach(a =>
                    {
                        setStatusHandle(a);
                    });
                }
            }
        }

        /// <summary>
        /// Depth-first collection of file leaves. A non-directory node is not descended into even
        /// if it has children, and a file node without FileContent is skipped.
        /// </summary>
        private void SetDownLoadLeafNode(RcfgxTreeNodeV2 treeNodeV2, List<RcfgxTreeNodeV2> container)
        {
            if (treeNodeV2.NodeType == TreeNodeType.Directory)
            {
                if (treeNodeV2.Childs != null && treeNodeV2.Childs.Count > 0)
                {
                    treeNodeV2.Childs.ForEach(a =>
                    {
                        SetDownLoadLeafNode(a, container);
                    });
                }
            }
            else
            {
                if (treeNodeV2.FileContent != null)
                {
                    container.Add(treeNodeV2);
                }
            }
        }

        /// <summary>
        /// Merges by flattening both trees, matching nodes by id and rebuilding. For ids in both
        /// lists, structure and times come from the second list, while IsDownload and LocationType
        /// come from the first. IsNeedModify is set when the second list's update time is later;
        /// for example, a cloud node updated after the stored copy gets IsNeedModify true. Ids
        /// found only in the first list are appended, so stored nodes missing from the second list
        /// survive the merge.
        /// </summary>
        private List<RcfgxTreeNodeV2> MergeTreeNodes(List<RcfgxTreeNodeV2> localTrees, List<RcfgxTreeNodeV2> cloudtrees)
        {
            var convcloud = ConverToResponse(cloudtrees);
            var convlocal = ConverToResponse(localTrees);
            if (convcloud != null && convlocal != null)
            {
                foreach (var one in convlocal.tree_node)
                {
                    var f = convcloud.tree_node.FirstOrDefault(a => a.id == one.id);
                    if (f != null)
                    {
                        f.IsDownload = one.IsDownload;
                        f.IsNeedModify = f.update_time > one.update_time;
                        f.LocationType = one.LocationType;
                        one.update_time = f.update_time;
                        one.create_time = f.create_time;
                        one.is_parent = f.is_parent;
                        one.level = f.level;
                        one.name = f.name;
                        one.pid = f.pid;
                        one.uid = f.uid;
                    }
                    else
                    {
                        convcloud.tree_node.Add(one);
                    }
                }
                // For file and size entries the cloud value wins, except that stored local paths are
                // kept when the cloud entry has none; local entries are added for ids the cloud lacks.
                foreach (var filemap in convlocal.tree_file)
                {
                    if (!convcloud.tree_file.ContainsKey(filemap.Key))
                    {
                        convcloud.tree_file.Add(filemap.Key, filemap.Value);
                    }
                    else if (convcloud.tree_file[filemap.Key] != null && filemap.Value != null && string.IsNullOrEmpty(convcloud.tree_file[filemap.Key].local_path))
                    {
                        convcloud.tree_file[filemap.Key].local_path = filemap.Value.local_path;
                        convcloud.tree_file[filemap.Key].original_path = filemap.Value.original_path;
                    }
                }
                // Sizes from the second list win; the first list only fills ids that are missing
                // there.
                foreach (var sizemap in convlocal.tree_node_size)
                {
                    if (!convcloud.tree_node_size.ContainsKey(sizemap.Key))
                    {
                        convcloud.tree_node_size.Add(sizemap.Key, sizemap.Value);
                    }
                }
            }
            // The rebuild sorts by id, so appended nodes land under their parents only when the
            // parent id is smaller.
            var needdownload = ConverToTreeNode(convcloud);
            return needdownload;
        }

        private List<RcfgxTreeNodeV2> FixTreeNodesStatus(List<RcfgxTreeNodeV2> rcfgxTrees)
        {
            return rcfgxTrees;
        }

        /// <summary>
        /// Turns a flat response into a forest. Nodes are sorted by id, and each is attached to an
        /// already-built node whose TreeID equals its pid, found by depth-first search. If none is
        /// found, the node becomes a root. This relies on parents having smaller ids than their
        /// children: with directory 4 and a file with id 2 and pid 4, the file is processed first,
        /// finds no parent and is returned as a separate root. A null response or empty node list
        /// gives an empty list, never null.
        /// </summary>
        private List<RcfgxTreeNodeV2> ConverToTreeNode(RcfgxResponseV2 responseV2)
        {
            List<RcfgxTreeNodeV2> retTreeNodes = new List<RcfgxTreeNodeV2>();
            if (responseV2 != null)
            {
                List<Tree_nodeV2> tmp = responseV2.tree_node;
                if (tmp != null && tmp.Count > 0)
                {
                    tmp = tmp.OrderBy(a => a.id).ToList();
                    foreach (var one in tmp)
                    {
                        var par = FindTreeNode(retTreeNodes, one.pid);
                        if (par != null)
                        {
                            // is_parent 1 maps to type value 0 and anything else to 1.
                            // ConverToTree_nodeV2 applies the inverse mapping, so a round trip
                            // keeps the node kind.
                            var node = new RcfgxTreeNodeV2()
                            {
                                TreeID = one.id,
                                Level = one.level,
                                Name = one.name,
                                CreateTime = one.create_time,
                                UpDateTime = one.update_time,
                                NodeType = (TreeNodeType)(one.is_parent == 1 ? 0 : 1),
                                Parent = par, 
                                UID=one.uid,
                                PID=one.pid,
                                IsNeedModify = one.IsNeedModify,
                                IsDownload = one.IsDownload,
                                LocationType = one.LocationType,
                                Childs = new List<RcfgxTreeNodeV2>()
                            };
                            if (node.NodeType == TreeNodeType.Directory)
                            {

                            }
                            else
                            {
                                if (responseV2.tree_file.ContainsKey(one.id))
                                {
                                    var file = responseV2.tree_file[one.id];
                                    if (file != null)
                                    {
                                        // A file entry with type 1 turns the node into an
                                        // UpdateFile; other types keep the kind derived from
                                        // is_parent. Nodes without a file entry keep a null
                                        // FileContent and are skipped by the download code.
                                        if(file.type==1)
                                        {
                                            node.NodeType = TreeNodeType.UpdateFile;
                                        }
                                        node.FileContent = new TreeFileContent()
                                        {
                                            ID = file.id,
                                            SN = file.sn,
                                            FileSize = file.file_size,
                                            CreateTime = file.create_time,
                                            Describe = file.describe,
                                            FilePath = file.file_path,
                                            LampID = file.lamp_id,
                                            LCTVersion = file.lct_version,
                                            UpDateTime = file.update_time,
                                            Model = file.model,
                                            Type = file.type,
                                            TreeID = node.TreeID,
                                            LocalFilePath = file.local_path, 
                                            OriginalFilePath=file.original_path
                                        };
                                        node.FileContent.LinkedFiles = new List<TreeFileContent>();
                                    }
                                }
                            }
                            // Sizes are looked up for every node, directories included, and stored
                            // as the string from the map.
                            if (responseV2.tree_node_size.ContainsKey(node.TreeID))
                            {
                                node.FileSize = responseV2.tree_node_size[node.TreeID];
                            }
                            par.Childs.Add(node);
                        }
                        else
                        {
                            // Root case: the same fields as the child case above, with Parent left
                            // null.
                            var node = new RcfgxTreeNodeV2()
                            {
                                TreeID = one.id,
                                Level = one.level,
                                UID = one.uid,
                                PID = one.pid,
                                Name = one.name,
                                CreateTime = one.create_time,
                                UpDateTime = one.update_time,
                                IsNeedModify = one.IsNeedModify,
                                IsDownload = one.IsDownload,
                                LocationType = one.LocationType,
                                NodeType = (TreeNodeType)(one.is_parent == 1 ? 0 : 1),
                                Parent = null,
                                Childs = new List<RcfgxTreeNodeV2>()
                            };
                            if (node.NodeType == TreeNodeType.Directory)
                            {

                            }
                            else
                            {
                                if (responseV2.tree_file.ContainsKey(one.id))
                                {
                                    var file = responseV2.tree_file[one.id];
                                    if (file != null)
                                    {
                                        if (file.type == 1)
                                        {
                                            node.NodeType = TreeNodeType.UpdateFile;
                                        }
                                        node.FileContent = new TreeFileContent()
                                        {
                                            ID = file.id,
                                            SN = file.sn,
                                            FileSize = file.file_size,
                                            CreateTime = file.create_time,
                                            Describe = file.describe,
                                            FilePath = file.file_path,
                                            LampID = file.lamp_id,
                                            LCTVersion = file.lct_version,
                                            UpDateTime = file.update_time,
                                            Model = file.model,
                                            Type = file.type,
                                            TreeID = node.TreeID,
                                            LocalFilePath = file.local_path,
                                            OriginalFilePath = file.original_path
                                        };
                                        node.FileContent.LinkedFiles = new List<TreeFileContent>();
                                    }
                                }
                            }
                            if (responseV2.tree_node_size.ContainsKey(node.TreeID))
                            {
                                node.FileSize = responseV2.tree_node_size[node.TreeID];
                            }
                            retTreeNodes.Add(node);
                        }
                    }
                    return retTreeNodes;
                }
                else
                {
                    return retTreeNodes;
                }
            }
            else
            {
                return retTreeNodes;
            }
        }

        /// <summary>
        /// Pre-order, depth-first search that returns the first node with the given TreeID, or
        /// null. It runs once per node during a rebuild, so rebuild cost can grow quadratically
        /// with node count.
        /// </summary>
        private RcfgxTreeNodeV2 FindTreeNode(List<RcfgxTreeNodeV2> treeNodeItems, int treeid)
        {
            foreach (var one in treeNodeItems)
            {
                if (one.TreeID == treeid)
                {
                    return one;
                }
                if (one.Childs != null && one.Childs.Count > 0)
                {
                    var N = FindTreeNode(one.Childs, treeid);
                    if (N != null)
                    {
                        return N;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Flattens a forest in pre-order into a new response built from fresh node, file and size
        /// objects. Later edits to the result therefore do not touch the input nodes. A null list
        /// throws at the foreach.
        /// </summary>
        private RcfgxResponseV2 ConverToResponse(List<RcfgxTreeNodeV2> rcfgxTrees)
        {
            RcfgxResponseV2 responseV2 = new RcfgxResponseV2();
            responseV2.tree_node = new List<Tree_nodeV2>();
            responseV2.tree_file = new Dictionary<int, Tree_fileV2>();
            responseV2.tree_node_size = new Dictionary<int, string>();
            foreach (var one in rcfgxTrees)
            {
                ConverToTree_nodeV2(one, responseV2.tree_node, responseV2.tree_file, responseV2.tree_node_size);
            }
            return responseV2;
        }

        /// <summary>
        /// Recursively copies one node and all its descendants. File entries are keyed by
        /// FileContent.TreeID through Dictionary.Add, so two nodes carrying the same file tree id
        /// throw ArgumentException. Size entries keep the first value seen for an id. Childs must
        /// be non-null, as it always is in trees built by ConverToTreeNode.
        /// </summary>
        private void ConverToTree_nodeV2(RcfgxTreeNodeV2 nodeV2, List<Tree_nodeV2> tree_NodeV2s, Dictionary<int, Tree_fileV2> filesmap, Dictionary<int, string> sizemaps)
        {
            var one = new Tree_nodeV2()
            {
                id = nodeV2.TreeID,
                pid = nodeV2.PID,
                uid = nodeV2.UID,
                create_time = nodeV2.CreateTime,
                update_time = nodeV2.UpDateTime,
                name = nodeV2.Name,
                is_parent = (int)nodeV2.NodeType == 0 ? 1 : 0,
                level = nodeV2.Level,
                IsDownload = nodeV2.IsDownload,
                IsNeedModify = nodeV2.IsNeedModify,
                LocationType = nodeV2.LocationType
            };
            tree_NodeV2s.Add(one);
            if (nodeV2.FileContent != null)
            {
                var file = new Tree_fileV2()
                {
                    id = nodeV2.FileContent.ID,
                    create_time = nodeV2.FileContent.CreateTime,
                    describe = nodeV2.FileContent.Describe,
                    file_path = nodeV2.FileContent.FilePath,
                    file_size = nodeV2.FileContent.FileSize.ToString(),
                    lamp_id = nodeV2.FileContent.LampID,
                    lct_version = nodeV2.FileContent.LCTVersion,
                    model = nodeV2.FileContent.Model,
                    sn = nodeV2.FileContent.SN,
                    tree_id = nodeV2.FileContent.TreeID,
                    type = nodeV2.FileContent.Type,
                    update_time = nodeV2.FileContent.UpDateTime,
                    local_path= nodeV2.FileContent.LocalFilePath,
                    original_path=nodeV2.FileContent.OriginalFilePath
                };
                filesmap.Add(file.tree_id, file);
            }
            if (!sizemaps.ContainsKey(nodeV2.TreeID))
                sizemaps.Add(nodeV2.TreeID, nodeV2.FileSize.ToString());
            foreach (var child in nodeV2.Childs)
            {
                ConverToTree_nodeV2(child, tree_NodeV2s, filesmap, sizemaps);
            }
        }
        #endregion
    }
}
