/*
 * Loads a tree of rcfgx configuration nodes from a cloud host, merges it with a tree cached on
 * disk, downloads the leaf files it names and saves the updated tree back to the cache. The HTTP
 * client returns a flat RcfgxResponseV2 made of a node list plus file and size maps keyed by tree
 * id. ConverToTreeNode turns that flat form into parent-linked nodes, and ConverToResponse
 * flattens nodes back into it. Merging always works on the flat form and rebuilds the tree
 * afterwards. Each constructor sets at most one of the host and the server config, so old-protocol
 * calls need the host constructor and new-protocol calls need the config constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SyveTra.GigabitSystem.CloudServerManager.V2;
using SyveTra.GigabitSystem.Log;
using SystemConfig = SyveTra.GigabitSystem.SystemConfig;

namespace SyveTra.GigabitSystem.CloudServerManager.Service
{
    public class RcfgxManagerService
    {
        /// <summary>
        /// Read only by new-protocol calls, GetFirmwareResponse and GetRcfgxResponseNew; it stays
        /// null unless the config constructor is used.
        /// </summary>
        private readonly CloudServerConfigNew _cloudServerConfigNew;
        /// <summary>
        /// Read by old-protocol tree and download requests and by host status checks; it stays null
        /// unless the string constructor is used.
        /// </summary>
        private string _host;
        /// <summary>
        /// One client shared by every request of this instance, so CancleRequest acts on whatever
        /// request this client is running.
        /// </summary>
        private RcfgxHttpClientV2 _rcfgxclient = new RcfgxHttpClientV2();
        /// <summary>
        /// Local cache store that every load and save of the cached tree in this class goes
        /// through.
        /// </summary>
        private LocalRcfgxManagerService _localRcfgxMag = new LocalRcfgxManagerService();
        /// <summary>
        /// Leaves both host and config null, so only calls that read neither field, such as
        /// DownLoadFirmware, DownLoadFile, GetLocalRcfgxTree and SaveTreeToLocal, are usable with
        /// it.
        /// </summary>
        public RcfgxManagerService()
        {

        }

        public RcfgxManagerService(CloudServerConfigNew serverConfigNew)
        {
            _cloudServerConfigNew = serverConfigNew;
        }

        public RcfgxManagerService(string host)
        {
            _host = host;
        }
        /// <summary>
        /// 检查主机网络是否可用
        /// </summary>
        /// <returns></returns>
        public bool GetHostStates()
        {
            return _rcfgxclient.GetHostStatus(_host);
        }

        /// <summary>
        /// The check runs inside a started task and onResult is invoked from that task. The Task is
        /// discarded, so an exception from GetHostStatus or the callback never reaches the caller.
        /// </summary>
        public void GetHostStatesAsync(Action<bool> onResult)
        {
            Task.Factory.StartNew(() => {
                var result = _rcfgxclient.GetHostStatus(_host);
                onResult?.Invoke(result);
            });
        }
        public string GetFirmwareResponse(string json)
        {
            return _rcfgxclient.GetFirmwareResponse(json, _cloudServerConfigNew);
        }

        public bool DownLoadFirmware(string zipUrl, string localFolderPath)
        {
            return _rcfgxclient.DownLoadFirmware(zipUrl, localFolderPath);
        }

        public void CancleRequest()
        {
            _rcfgxclient?.CancleHttpRequest();
        }
        /// <summary>
        /// 获取云端树目录
        /// 如果useNew为true则表示是新协议,否则使用旧协议,并且会与本地的树状结构进行比对,并且返回的结果是比对后的结果
        /// </summary>
        /// <param name="useNew"></param>
        /// <returns></returns>
        public List<RcfgxTreeNodeV2> GetRcfgxTree(bool useNew = false)
        {
            SystemLogCtrl.Info("GetRcfgxTree-获取整合rcfgx树形节点内容");
            // useNew picks the endpoint: the new one is addressed through the server config, the
            // old one through the host.
            var rcfgxresponse = useNew ? _rcfgxclient.GetRcfgxResponseNew(_cloudServerConfigNew) : _rcfgxclient.GetRcfgxResponse(_host);
            // ConverToTreeNode returns an empty list, not null, for a missing or empty response.
            var cloudTreeNodes = ConverToTreeNode(rcfgxresponse);
            SystemLogCtrl.Info("GetRcfgxTree-第二步转换为本地树形目录");
            List<RcfgxTreeNodeV2> rcfgxTreeNodes = null;
            // The new protocol returns the cloud tree as it is, with no comparison against the
            // local cache.
            if (useNew)
            {
                SystemLogCtrl.Info("GetRcfgxTree-新云端界面走的逻辑");
                if (cloudTreeNodes == null || cloudTreeNodes.Count == 0)
                {
                    rcfgxTreeNodes = new List<RcfgxTreeNodeV2>();
                }
                else
                {
                    rcfgxTreeNodes = cloudTreeNodes;
                }
            }
            else
            {
                SystemLogCtrl.Info("GetRcfgxTree-旧云端界面走的逻辑");
                var localnoderesult = _localRcfgxMag.LoadLocalTreeNodes();
                // With a cached tree present, MergeTreeNodes keeps cloud nodes, carries the cached
                // download and location flags onto matching ids, and appends cached nodes the
                // cloud no longer lists.
                if (localnoderesult != null && localnoderesult.TreeNodeV2s != null && cloudTreeNodes != null)
                {
                    rcfgxTreeNodes = MergeTreeNodes(localnoderesult.TreeNodeV2s, cloudTreeNodes);
                }
                else if (cloudTreeNodes == null || cloudTreeNodes.Count == 0)
                {
                    // No usable cache and an empty cloud tree: the cached list is returned if the
                    // cache object exists, otherwise an empty list.
                    rcfgxTreeNodes = localnoderesult != null ? localnoderesult.TreeNodeV2s : new List<RcfgxTreeNodeV2>();
                }
                else
                {
                    rcfgxTreeNodes = cloudTreeNodes;
                }
            }
            return rcfgxTreeNodes;
        }

        /// <summary>
        /// 获取云端树目录只保留与本地树目录差异的部分
        /// </summary>
        /// <returns></returns>
        public List<RcfgxTreeNodeV2> GetRcfgxTreeOptimizate()
        {
            // Uses the optimized endpoint and compares it with the update-file cache instead of
            // the main cache, using the same three-way choice as the old path of GetRcfgxTree.
            var rcfgxresponse = _rcfgxclient.GetRcfgxResponseOptimizate(_host);
            var cloudTreeNodes = ConverToTreeNode(rcfgxresponse);
            var localnoderesult = _localRcfgxMag.LoadLocalTreeNodesUpdatefile();
            List<RcfgxTreeNodeV2> rcfgxTreeNodes = null;
            if (localnoderesult != null && localnoderesult.TreeNodeV2s != null && cloudTreeNodes != null)
            {
                rcfgxTreeNodes = MergeTreeNodes(localnoderesult.TreeNodeV2s, cloudTreeNodes);
            }
            else if (cloudTreeNodes == null || cloudTreeNodes.Count == 0)
            {
                rcfgxTreeNodes = localnoderesult != null ? localnoderesult.TreeNodeV2s : new List<RcfgxTreeNodeV2>();
            }
            else
            {
                rcfgxTreeNodes = cloudTreeNodes;
            }
            return rcfgxTreeNodes;
        }

        /// <summary>
        /// 获取本地的tree目录
        /// </summary>
        /// <returns></returns>
        public List<RcfgxTreeNodeV2> GetLocalRcfgxTree()
        {
            // Null when no cache could be loaded.
            return _localRcfgxMag.LoadLocalTreeNodes()?.TreeNodeV2s;
        }

        /// <summary>
        /// 获取云端的树形节点内容,并不会进行比对处理
        /// true 表示是新接口,false表示是旧的云端接口
        /// </summary>
        /// <returns></returns>
        public List<RcfgxTreeNodeV2> GetCloudRcfgxTree(bool useNew=false)
        {
            var rcfgxresponse =useNew? _rcfgxclient.GetRcfgxResponseNew(_cloudServerConfigNew): _rcfgxclient.GetRcfgxResponse(_host);
            return ConverToTreeNode(rcfgxresponse);
        }

        public bool SaveTreeToLocal(List<RcfgxTreeNodeV2> downloadNodes)
        {
            // Replaces the whole cache with the given nodes and resets LastDownloadNodes to an
            // empty list, with no merging against what was cached before.
            return _localRcfgxMag.SaveLocalTreeNodes(new LocalTreeNodesInfo()
            {
                TreeNodeV2s = downloadNodes,
                LastDownloadNodes = new List<string>()
            });
        }

        /// <summary>
        /// 获取者批文件在云端的真实下载路径
        /// </summary>
        /// <param name="treeids"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetRealDownLoadFilePath(string[] treeids)
        {
            // Each id goes through int.Parse, so a non-numeric id throws FormatException before
            // any request. The error message and code from the client are discarded.
            var result = _rcfgxclient.GetDownloadResponse(_host, treeids.Select(a => int.Parse(a)).ToArray(), out var errMsg, out var ErrorCode);
            // Returns null, not an empty dictionary, when the response is missing or lists no
            // downloads; otherwise the keys are the response keys as strings and the values are
            // their download URLs.
            if (result != null && result.Downloads != null && result.Downloads.Count > 0)
            {
                Dictionary<string, string> pairs = new Dictionary<string, string>();
                foreach (var item in result.Downloads)
                {
                    pairs.Add(item.Key.ToString(), item.Value.downloadUrl);
                }
                return pairs;
            }
            return null;
        }

        /// <summary>
        /// Always uses the old protocol (useNew keeps its default). Any exception is turned into a
        /// false result, and the error message and code are dropped.
        /// </summary>
        public void DownLoadRcfgxAsync(List<RcfgxTreeNodeV2> downloadNodes, Action<DownloadRcfgxProcessStatus> Onprocess, Action<bool> OnResult)
        {
            Task.Factory.StartNew(() => {
                bool result;
                try
                {
                    result = DownLoadRcfgx(downloadNodes, Onprocess, out var errMsg, out var errCode);
                }
                catch (Exception)
                {
                    result = false;
                }
                OnResult?.Invoke(result);
            });
        }

        /// <summary>
        /// Collects every file leaf under the given nodes, downloads them one at a time with
        /// progress reports, and stops at the first failure. After all succeed it marks the nodes,
        /// merges them into the cache and saves it.
        /// </summary>
        public bool DownLoadRcfgx(List<RcfgxTreeNodeV2> downloadNodes, Action<DownloadRcfgxProcessStatus> Onprocess, out string errMsg,
            out SystemConfig.PingBossErrorCode errCode,bool useNew=false)
        {
            errMsg = "";
            errCode = default(SystemConfig.PingBossErrorCode);
            // Flat list of the file leaves in depth-first order; this order is the order in which
            // downloads run.
            List<RcfgxTreeNodeV2> rcfgxTrees = new List<RcfgxTreeNodeV2>();
            foreach (var item in downloadNodes)
            {
                SetDownLoadLeafNode(item, rcfgxTrees);
            }
            var status = new DownloadRcfgxProcessStatus();
            // With three leaves, ALLNum is 3 and NowNum runs 1, 2, 3, each value reported before
            // that file starts.
            status.ALLNum = rcfgxTrees.Count;
            if (rcfgxTrees.Count > 0)
            {
                //逐个下载
                for (int i = 0; i < rcfgxTrees.Count; i++)
                {
                    var leafItem = rcfgxTrees[i];
                    //设置当前状态值
                    status.NowName = leafItem.Name;
                    status.NowNum = i + 1;
                    // One status object is mutated and passed on each call, so a handler that
                    // keeps a reference sees later values.
                    Onprocess?.Invoke(status);
                    if (!DownLoadLeafNode(leafItem,out errMsg,out errCode,useNew))
                    {
                        // Leaves downloaded before the failure keep their flags in memory, but
                        // nothing is written to the cache on this path.
                        return false;
                    }
                    leafItem.IsDownload = true;
                    leafItem.LocationType = LocationType.Local;
                }
                //修改状态
                foreach (var treenode in downloadNodes)
                {
                    // SetTreeNodeStatus reaches only each top-level node and its direct children.
                    SetTreeNodeStatus(treenode, (a) => { a.IsDownload = true; a.LocationType = LocationType.Local; });
                }
                //保留新下载的文件依赖关系
                var localnode = _localRcfgxMag.GetLocalCacheNodes();
                if (localnode != null && localnode.TreeNodeV2s != null)
                {
                    // downloadNodes takes the cloud role in MergeTreeNodes, so it is the base list
                    // and cached nodes with other ids are appended to it.
                    downloadNodes = MergeTreeNodes(localnode.TreeNodeV2s, downloadNodes);
                }
                //保存本地数据
                if (localnode != null)
                {
                    //埋点到本地状态记录
                    localnode.TreeNodeV2s = downloadNodes;
                    _localRcfgxMag.SaveLocalTreeNodes(localnode);
                }
                //保存树目录状态
                if (Onprocess != null)
                {
                    SaveLocalTreeStruct(downloadNodes,useNew);
                }
            }
            return true;
        }

        /// <summary>
        /// 保存本地树目录状
        /// </summary>
        /// <returns></returns>
        private bool SaveLocalTreeStruct(List<RcfgxTreeNodeV2> downloadNodes,bool useNew=false)
        {
            var localdata = _localRcfgxMag.GetLocalCacheNodes();
            var copydownload = GetCloudRcfgxTree(useNew);//反正都是目录只拿目录节点没关系的
            var newNode = ConvertToTreeNode(copydownload, downloadNodes);
            if (localdata != null && localdata.TreeNodeV2s != null)
            {
                newNode = MergeTreeNodes(localdata.TreeNodeV2s, newNode);
            }
            if (localdata != null)
            {
                localdata.TreeNodeV2s = newNode;
                _localRcfgxMag.SaveLocalTreeNodes(localdata);
            }
            else 
            {
                localdata = new LocalTreeNodesInfo();
                localdata.TreeNodeV2s = newNode;
                _localRcfgxMag.SaveLocalTreeNodes(localdata);
            }
            return true;
        }

        /// <summary>
        /// Keeps the cloud nodes whose id appears in the downloaded set, then adds ancestors one
        /// level per loop by pid. For example, leaf 7 with pid 3, node 3 with pid 1 and node 1 with
        /// pid 0 give [7], then 3 is added, then 1, and the loop stops when no further parent is
        /// found. File entries of downloaded nodes pass their local and original paths to the cloud
        /// file entries with the same key.
        /// </summary>
        private List<RcfgxTreeNodeV2> ConvertToTreeNode(List<RcfgxTreeNodeV2> cloud, List<RcfgxTreeNodeV2> downloadNodes)
        {
            var cloudres = ConverToResponse(cloud);
            var treedown = ConverToResponse(downloadNodes);
            var downNode = cloudres.tree_node.Where(r => treedown.tree_node.Exists(p => p.id == r.id)).ToList();
            var parent = new List<Tree_nodeV2>();
            // Contains compares by reference; this works because every candidate is taken from the
            // same cloudres.tree_node list.
            parent = cloudres.tree_node.Where(r => downNode.Exists(p=>p.pid==r.id) && !downNode.Contains(r)).ToList();
            while (parent.Count>0)
            {
                downNode.AddRange(parent);
                // ToList finishes before the assignment, so the lambda still sees the previous
                // level's parents while it computes the next level.
                parent = cloudres.tree_node.Where(r => parent.Exists(p => p.pid == r.id) && !downNode.Contains(r)).ToList();
            }
            // Ancestor directories are marked Local too, not just the downloaded leaves.
            downNode.ForEach(p => p.LocationType = LocationType.Local);
            foreach (var f in treedown.tree_file)
            {
                if (cloudres.tree_file.TryGetValue(f.Key, out var cf) && cf != null)
                {
                    cf.local_path = f.Value.local_path;
                    cf.original_path = f.Value.original_path;
                }
            }
            // File and size entries of nodes that were dropped stay in the maps, but
            // ConverToTreeNode builds nodes only from tree_node, so those entries are ignored.
            cloudres.tree_node = downNode;
            return ConverToTreeNode(cloudres);
        }


        /// <summary>
        /// 下载指定文件
        /// </summary>
        /// <param name="filepath">本地存储路径全称</param>
        /// <param name="url">请求地址</param>
        /// <returns>true下载成功false下载失败</returns>
        public bool DownLoadFile(string filepath, string url)
        {
            return _rcfgxclient.DownLoadFile(filepath, url) == DownFileResult.Success;
        }

        /// <summary>
        /// Same download as DownLoadFile; the result is passed to OnResult from the started task,
        /// and the Task itself is discarded.
        /// </summary>
        public void DownLoadFileAsync(string filepath, string url, Action<bool> OnResult)
        {
            Task.Factory.StartNew(() => {
                var result = _rcfgxclient.DownLoadFile(filepath, url) == DownFileResult.Success;
                OnResult?.Invoke(result);
            });
        }


        /// <summary>
        /// 下载具体的文件内容
        /// 如果useNew为true则表示使用新下载接口,不然使用旧接口,云端重新定义个接口返回文件内容
        /// </summary>
        /// <param name="treeNodeV2"></param>
        /// <param name="errMsg"></param>
        /// <param name="errCode"></param>
        /// <returns></returns>
        private bool DownLoadLeafNode(RcfgxTreeNodeV2 treeNodeV2, out string errMsg, out SystemConfig.PingBossErrorCode errCode,bool useNew=false)
        {
            errMsg = "";
            errCode = default(SystemConfig.PingBossErrorCode);
            if (treeNodeV2.FileContent == null || treeNodeV2.NodeType == TreeNodeType.Node)
            {
                return false;
            }
            string path = "";
            string filename = "";
            // Both out values are filled here and give the folder and file name used by every
            // branch below.
            string localpath = _localRcfgxMag.GetRcfgxFilePath(treeNodeV2, out path, out filename);
            if (useNew)
            {
                //新下载方式
                SystemLogCtrl.Info("下载叶子节点-新下载方式");
                // The new way downloads straight from FileContent.FilePath, with no request for a
                // download URL and no host check. On failure errMsg stays empty.
                if (_rcfgxclient.DownLoadFile(filename, path,treeNodeV2.FileContent.FilePath) == DownFileResult.Success)
                {
                    treeNodeV2.FileContent.LocalFilePath = Path.Combine(path, filename);
                    treeNodeV2.FileContent.OriginalFilePath = localpath;
                    return true;
                }
                return false;
            }
            else
            {
                //原始下载方式
                SystemLogCtrl.Info("下载叶子节点-旧下载方式");
                //检查是否已经存在文件
                if (treeNodeV2.LocationType == LocationType.Local)
                {
                    treeNodeV2.FileContent.LocalFilePath = Path.Combine(path, filename);
                    treeNodeV2.FileContent.OriginalFilePath = localpath;
                    return true;
                }
                // Asks the host for the download URL of this file's ID and uses only the first
                // entry returned.
                var result = _rcfgxclient.GetDownloadResponse(_host, new int[1] { treeNodeV2.FileContent.ID }, out errMsg, out errCode);
                if (result != null && result.Downloads != null && result.Downloads.Count > 0)
                {
                    var downresult = DownFileResult.RequestError;
                    // Reachable host: download. Unreachable host: the call succeeds only if the
                    // target file already exists on disk.
                    if (_rcfgxclient.GetHostStatus(_host))
                    {
                        downresult = _rcfgxclient.DownLoadFile(filename, path, result.Downloads.ElementAt(0).Value.downloadUrl);
                    }
                    //修改为检查文件是否存在
                    else
                    {
                        // For example, host offline and the file already on disk gives Success;
                        // offline with no file keeps RequestError, and the method returns false.
                        downresult = File.Exists(Path.Combine(path, filename)) ? DownFileResult.Success : downresult;
                    }
                    //处理文件保存
                    if (downresult == DownFileResult.Success)
                    {
                        treeNodeV2.FileContent.LocalFilePath = Path.Combine(path, filename);
                        treeNodeV2.FileContent.OriginalFilePath = localpath;
                        return true;
                    }
                }
                else if (string.IsNullOrEmpty(errMsg))
                {
                    errMsg = "云端返回文件为空";
                }
            }

            return false;
        }
        /// <summary>
        /// 修改目录状态
        /// </summary>
        /// <param name="treeNodeV2"></param>
        /// <param name="setStatusHandle"></param>
        private void SetTreeNodeStatus(RcfgxTreeNodeV2 treeNodeV2, Action<RcfgxTreeNodeV2> setStatusHandle)
        {
            // Does nothing when the handle is null, and applies it to the node and one level of
            // children only, not to grandchildren.
            if (setStatusHandle != null)
            {
                setStatusHandle(treeNodeV2);
                if (treeNodeV2.Childs != null && treeNodeV2.Childs.Count > 0)
                {
                    treeNodeV2.Childs.ForEach(a => { setStatusHandle(a); });
                }
            }
        }

        /// <summary>
        /// 设置下载的文件模型
        /// </summary>
        /// <param name="treeNodeV2"></param>
        /// <param name="container"></param>
        private void SetDownLoadLeafNode(RcfgxTreeNodeV2 treeNodeV2, List<RcfgxTreeNodeV2> container)
        {
            // Any node that is not a directory counts as a file leaf, including UpdateFile nodes.
            // Directories are descended at any depth, and a leaf is added only if it has
            // FileContent.
            if (treeNodeV2.NodeType == TreeNodeType.Node)
            {
                if (treeNodeV2.Childs != null && treeNodeV2.Childs.Count > 0)
                {
                    treeNodeV2.Childs.ForEach(a => { SetDownLoadLeafNode(a, container); });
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
        /// 合并文件基础数据
        /// </summary>
        /// <param name="localTrees"></param>
        /// <param name="cloudtrees"></param>
        /// <returns></returns>
        private List<RcfgxTreeNodeV2> MergeTreeNodes(List<RcfgxTreeNodeV2> localTrees, List<RcfgxTreeNodeV2> cloudtrees)
        {

            var cloudres = ConverToResponse(cloudtrees);
            var localres = ConverToResponse(localTrees);
            if (cloudres != null && localres != null)
            {
                foreach (var one in localres.tree_node)
                {
                    var dverOne = cloudres.tree_node.FirstOrDefault(a => a.id == one.id);
                    if (dverOne != null)
                    {
                        dverOne.IsDownload = one.IsDownload;
                        // True when the cloud copy has a later update_time than the cached one,
                        // for example a cloud time after the cached time.
                        dverOne.IsNeedModify = dverOne.update_time > one.update_time;
                        dverOne.LocationType = one.LocationType;
                        one.update_time = dverOne.update_time;
                        one.create_time = dverOne.create_time;
                        one.is_parent = dverOne.is_parent;
                        one.level = dverOne.level;
                        one.name = dverOne.name;
                        one.pid = dverOne.pid;
                        one.uid = dverOne.uid;
                    }
                    else
                    {
                        // A node deleted in the cloud but still cached survives the merge under
                        // its old pid.
                        cloudres.tree_node.Add(one);
                    }
                }
                foreach (var one in localres.tree_file)
                {
                    if (!cloudres.tree_file.ContainsKey(one.Key))
                    {
                        cloudres.tree_file.Add(one.Key, one.Value);
                    }
                }
                foreach (var one in localres.tree_node_size)
                {
                    if (!cloudres.tree_node_size.ContainsKey(one.Key))
                    {
                        cloudres.tree_node_size.Add(one.Key, one.Value);
                    }
                }
            }
            return ConverToTreeNode(cloudres);
        }

        /// <summary>
        /// 将云端返回的json结构树的节点目录转为本地模型树
        /// </summary>
        /// <param name="responseV2"></param>
        /// <returns></returns>
        private List<RcfgxTreeNodeV2> ConverToTreeNode(RcfgxResponseV2 responseV2)
        {
            if (responseV2?.tree_node == null || responseV2.tree_node.Count == 0)
            {
                return new List<RcfgxTreeNodeV2>();
            }
            //优化为按照规范排序
            var treeNodes = responseV2.tree_node.OrderBy(x => x.id).ToList();
            // Parent lookup by id; filling it fully before linking means a child can be attached
            // even when its parent appears later in the list.
            var heads = new Dictionary<int, RcfgxTreeNodeV2>();
            var rootnodes = new List<RcfgxTreeNodeV2>();
            var created = new List<RcfgxTreeNodeV2>();
            foreach (var item in treeNodes)
            {
                var rootnode = CreateTreeNode(item, responseV2);
                // With a duplicate id, the later node replaces the earlier one as the parent for
                // the children. Both nodes still stay in the result.
                heads[item.id] = rootnode;
                created.Add(rootnode);
            }
            for (int i = 0; i < treeNodes.Count; i++)
            {
                var rootnode = created[i];
                if (heads.TryGetValue(treeNodes[i].pid, out RcfgxTreeNodeV2 head))
                {
                    head.Childs.Add(rootnode);
                    rootnode.Parent = head;
                }
                else
                {
                    rootnodes.Add(rootnode);
                }
            }
            return rootnodes;
        }
        /// <summary>
        /// 根据带节点信息生成节点
        /// </summary>
        /// <param name="nodeItem"></param>
        /// <returns></returns>
        private RcfgxTreeNodeV2 CreateTreeNode(dynamic nodeItem, RcfgxResponseV2 responseV2)
        {
            // is_parent equal to 1 means a directory; any other value becomes a leaf, which may be
            // promoted to UpdateFile below.
            TreeNodeType nodetype = nodeItem.is_parent == 1 ? TreeNodeType.Node : TreeNodeType.Leaf;
            RcfgxTreeNodeV2 treeNodeV2 = new RcfgxTreeNodeV2()
            {
                TreeID = nodeItem.id,
                Level = nodeItem.level,
                Name = nodeItem.name,
                CreateTime = nodeItem.create_time,
                UpDateTime = nodeItem.update_time,
                NodeType = nodetype,
                Parent = null,
                UID = nodeItem.uid,
                PID = nodeItem.pid,
                IsNeedModify = nodeItem.IsNeedModify,
                IsDownload = nodeItem.IsDownload,
                LocationType = nodeItem.LocationType,
                Childs = new List<RcfgxTreeNodeV2>()
            };
            // Only non-directory nodes look up a file entry, keyed by the node's id.
            if ( nodetype != TreeNodeType.Node && responseV2.tree_file != null && responseV2.tree_file.ContainsKey(nodeItem.id))
            {
                var fileinfo = responseV2.tree_file[nodeItem.id];
                if (fileinfo != null)
                {
                    // File type 1 marks an update file; ConverToTree_nodeV2 writes the type back,
                    // so the distinction survives a flatten-and-rebuild.
                    if (fileinfo.type == 1)
                    {
                        treeNodeV2.NodeType = TreeNodeType.UpdateFile;
                    }
                    treeNodeV2.FileContent = CreateFileContent(fileinfo, treeNodeV2.TreeID);
                }
            }
            // The size comes from the size map keyed by tree id and applies to directories as well
            // as files.
            if (responseV2.tree_node_size?.ContainsKey(treeNodeV2.TreeID) ?? false)
            {
                treeNodeV2.FileSize = responseV2.tree_node_size[treeNodeV2.TreeID];
            }
            return treeNodeV2;
        }

        /// <summary>
        /// 根据文件消息生成文件内容
        /// </summary>
        /// <param name="fileinfo"></param>
        /// <returns></returns>
        private TreeFileContent CreateFileContent(dynamic fileinfo, int treeId)
        {
            TreeFileContent treeFileContent = new TreeFileContent()
            {
                ID = fileinfo.id,
                SN = fileinfo.sn,
                FileSize = fileinfo.file_size,
                CreateTime = fileinfo.create_time,
                Describe = fileinfo.describe,
                FilePath = fileinfo.file_path,
                LampID = fileinfo.lamp_id,
                LCTVersion = fileinfo.lct_version,
                UpDateTime = fileinfo.update_time,
                Model = fileinfo.model,
                Type = fileinfo.type,
                TreeID = treeId,
                LocalFilePath = fileinfo.local_path,
                OriginalFilePath = fileinfo.original_path,
                Parsed_Decode_Ic = fileinfo.parsed_decode_ic,
                Parsed_Driver_Ic = fileinfo.parsed_driver_ic,
                Lamp_Number_List = fileinfo.lamp_number_list,
                LinkedFiles = new List<TreeFileContent>()
            };

            return treeFileContent;
        }
        /// <summary>
        /// 寻找指定节点
        /// </summary>
        /// <param name="treeNodeItems"></param>
        /// <param name="treeid"></param>
        /// <returns></returns>
        private RcfgxTreeNodeV2 FindTreeNode(List<RcfgxTreeNodeV2> treeNodeItems, int treeid)
        {
            foreach (var item in treeNodeItems)
            {
                if (item.TreeID == treeid)
                {
                    return item;
                }
                else
                {
                    if (item.Childs != null && item.Childs.Count > 0)
                    {
                        var result = FindTreeNode(item.Childs, treeid);
                        if (result != null)
                        {
                            return result;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 本地方法到原始请求方式
        /// </summary>
        /// <param name="rcfgxTrees"></param>
        /// <returns></returns>
        private RcfgxResponseV2 ConverToResponse(List<RcfgxTreeNodeV2> rcfgxTrees)
        {
            RcfgxResponseV2 responseV2 = new RcfgxResponseV2();
            //将云端的tree目录转为本地> 保留云端和本地数据在内的树目录
            responseV2.tree_node = new List<Tree_nodeV2>();
            responseV2.tree_file = new Dictionary<int, Tree_fileV2>();
            responseV2.tree_node_size = new Dictionary<int, string>();
            foreach (var item in rcfgxTrees)
            {
                ConverToTree_nodeV2(item, responseV2.tree_node, responseV2.tree_file,responseV2.tree_node_size);
            }
            return responseV2;
        }
        /// <summary>
        /// 本地数据树目录移植云端树目录
        /// </summary>
        /// <param name="nodeV2"></param>
        /// <param name="tree_NodeV2s"></param>
        private void ConverToTree_nodeV2(RcfgxTreeNodeV2 nodeV2, List<Tree_nodeV2> tree_NodeV2s, Dictionary<int, Tree_fileV2> filesmap,Dictionary<int,string> sizemaps)
        {
            Tree_nodeV2 item = new Tree_nodeV2()
            {
                id = nodeV2.TreeID,
                pid = nodeV2.PID,
                uid = nodeV2.UID,
                create_time = nodeV2.CreateTime,
                update_time = nodeV2.UpDateTime,
                name = nodeV2.Name,
                level = nodeV2.Level,
                is_parent = nodeV2.NodeType == TreeNodeType.Node ? 1 : 0,
                IsDownload = nodeV2.IsDownload,
                IsNeedModify = nodeV2.IsNeedModify,
                LocationType=nodeV2.LocationType
            };
            tree_NodeV2s.Add(item);
            if (nodeV2.FileContent != null)
            {
                Tree_fileV2 file = new Tree_fileV2()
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
                    local_path = nodeV2.FileContent.LocalFilePath,
                    original_path = nodeV2.FileContent.OriginalFilePath,
                    parsed_decode_ic = nodeV2.FileContent.Parsed_Decode_Ic,
                    parsed_driver_ic = nodeV2.FileContent.Parsed_Driver_Ic,
                    lamp_number_list = nodeV2.FileContent.Lamp_Number_List
                };
                // Dictionary.Add throws ArgumentException if two nodes carry FileContent with the
                // same TreeID.
                filesmap.Add(file.tree_id, file); 
            }
            // Only the first size seen for an id is kept, so a repeated id does not throw here.
            if (!sizemaps.ContainsKey(nodeV2.TreeID))
            {
                sizemaps.Add(nodeV2.TreeID, nodeV2.FileSize.ToString());
            }
            foreach (var item1 in nodeV2.Childs)
            {
                ConverToTree_nodeV2(item1, tree_NodeV2s, filesmap,sizemaps);
            }
        }


    }
}
