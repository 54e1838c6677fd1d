/*
 * Deep-copies vendor/directory/file trees of RcfgxTreeNodeV2 and filters those copies by search
 * key, so a caller's original tree is never pruned. Copies are made by a JSON round trip, after
 * which SetTreeParent rewires Parent links through the copy. The FilterTreeNodes overloads first
 * clone, then drop top-level nodes whose Name is not in the given list, then run one of three
 * recursive search predicates. Those predicates prune non-matching children in place as they walk,
 * so the filtering depends on that clone step.
 */
using Newtonsoft.Json;
using SyveTra.GigabitSystem.CloudServerManager.V2;
using SyveTra.GigabitSystem.Log;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.CloudServerManager.Extensions
{
    public static class RxfgxTreeNodeExtension
    {
        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static List<RcfgxTreeNodeV2> JsonClone(this List<RcfgxTreeNodeV2> source)
        {
            try
            {
                // Serializing and deserializing yields new node objects for the whole tree. The
                // null check guards the case where deserialization returns null, which is then
                // returned as is.
                List<RcfgxTreeNodeV2> list = JsonConvert.DeserializeObject<List<RcfgxTreeNodeV2>>(JsonConvert.SerializeObject(source));
                if (list != null && list.Count > 0)
                {
                    foreach (RcfgxTreeNodeV2 item in list)
                    {
                        // Sets Parent on every descendant so each link points to a node in the
                        // copy.
                        SetTreeParent(item);
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("RxfgxTreeNodeExtension.JsonClone(List) Error:{0}", ex));
                // Failure is logged and yields an empty list, whereas the single-node overload
                // below yields null.
                return new List<RcfgxTreeNodeV2>();
            }
        }
        /// <summary>
        /// 设置树的父节点
        /// </summary>
        /// <param name="parent"></param>
        private static void SetTreeParent(RcfgxTreeNodeV2 parent)
        {
            // Leaves are skipped; the recursion goes depth-first, assigning a node's direct
            // children before descending into each of them.
            if (parent.Childs != null && parent.Childs.Count > 0)
            {
                parent.Childs.ForEach((a) => { a.Parent = parent; });
                for (int i = 0; i < parent.Childs.Count; i++)
                {
                    SetTreeParent(parent.Childs[i]);
                }
            }
        }

        /// <summary>
        /// Single-node counterpart of the list clone: same round trip and parent rewiring for one
        /// subtree.
        /// </summary>
        public static RcfgxTreeNodeV2 JsonClone(this RcfgxTreeNodeV2 source)
        {
            try
            {
                RcfgxTreeNodeV2 result = JsonConvert.DeserializeObject<RcfgxTreeNodeV2>(JsonConvert.SerializeObject(source));
                if (result != null)
                {
                    SetTreeParent(result);
                }
                return result;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("RxfgxTreeNodeExtension.JsonClone(RcfgxTreeNodeV2) Error:{0}", ex));
                return null;
            }
        }

        /// <summary>
        /// 过滤树，满足条件的节点保留原节点，不满足条件的节点清空
        /// </summary>
        /// <param name="source"></param>
        /// <param name="factorys"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static List<RcfgxTreeNodeV2> FilterTreeNodes(this List<RcfgxTreeNodeV2> source, List<string> factorys, string key)
        {
            // Cloning first matters because the search predicates remove children from the nodes
            // they visit.
            List<RcfgxTreeNodeV2> source_clone = source.JsonClone();
            //过滤厂家的
            source_clone.RemoveAll((a) => { return !factorys.Contains(a.Name); });
            //过滤名称
            IEnumerable<RcfgxTreeNodeV2> tmp = source_clone.Where((a) => { return SearchTreeNode(a, key); });
            if (tmp != null)
            {
                // ToList runs the lazy Where once, which is when the in-place pruning of each
                // remaining node actually happens.
                return tmp.ToList();
            }
            else
            {
                return new List<RcfgxTreeNodeV2>();
            }
        }

        /// <summary>
        /// 传false 按配置文件名称过滤，传true 按模组编号过滤
        /// </summary>
        /// <param name="source"></param>
        /// <param name="factorys"></param>
        /// <param name="key"></param>
        /// <param name="isModuleSign"></param>
        /// <returns></returns>
        public static List<RcfgxTreeNodeV2> FilterTreeNodes(this List<RcfgxTreeNodeV2> source, List<string> factorys, string key, bool isModuleSign)
        {
            // Same pipeline as the overload above, but the flag picks the predicate: true matches
            // module numbers in file content, false matches RcfgxFile names.
            List<RcfgxTreeNodeV2> source_clone = source.JsonClone();
            //过滤厂家的
            source_clone.RemoveAll((a) => { return !factorys.Contains(a.Name); });
            //过滤名称
            IEnumerable<RcfgxTreeNodeV2> tmp = source_clone.Where((a) => { return isModuleSign ? SearchTreeNodeWithModuleID(a, key) : SearchTreeNodeNew(a, key); });
            if (tmp != null)
            {
                return tmp.ToList();
            }
            else
            {
                return new List<RcfgxTreeNodeV2>();
            }
        }

        /// <summary>
        /// 查找树节点
        /// <para> 返回TRUE，找到满足的节点，保留此节点</para>
        /// <para>返回FALSE，无满足节点，可移除此节点</para>
        /// </summary>
        /// <param name="source"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private static bool SearchTreeNode(RcfgxTreeNodeV2 source, string key)
        {
            // An empty or null key keeps every node and prunes nothing.
            if (string.IsNullOrEmpty(key))
            {
                return true;
            }
            // Any non-directory node, RcfgxFile or UpdateFile, matches on a substring of its Name.
            // Example: key "ab" keeps "xab.rcfgx" and drops "y.rcfgx".
            if (source.NodeType != TreeNodeType.Directory && source.Name.Contains(key))
            {
                return true;
            }
            else if (source.NodeType == TreeNodeType.Directory)
            {
                // A directory survives only if at least one child survives its own recursive
                // check. An empty directory, or one whose children are all removed, returns false
                // and is itself removed by its parent.
                List<RcfgxTreeNodeV2> childs = source.Childs;
                List<RcfgxTreeNodeV2> removeNode = new List<RcfgxTreeNodeV2>();
                for (int i = 0; i < childs.Count; i++)
                {
                    RcfgxTreeNodeV2 sub = childs[i];
                    if (!SearchTreeNode(sub, key))
                    {
                        removeNode.Add(sub);
                    }
                }
                // Removals are collected first and applied after the loop, because removing during
                // the index loop would shift later children and skip them.
                childs.RemoveAll((a) => { return removeNode.Contains(a); });
                if (childs.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }
        private static bool SearchTreeNodeNew(RcfgxTreeNodeV2 source, string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return true;
            }
            // Unlike SearchTreeNode, only RcfgxFile names can match here, so UpdateFile nodes are
            // dropped whenever a key is given.
            if (source.NodeType == TreeNodeType.RcfgxFile && source.Name.Contains(key))
            {
                return true;
            }
            else if (source.NodeType == TreeNodeType.Directory)
            {
                List<RcfgxTreeNodeV2> childs = source.Childs;
                List<RcfgxTreeNodeV2> removeNode = new List<RcfgxTreeNodeV2>();
                for (int i = 0; i < childs.Count; i++)
                {
                    RcfgxTreeNodeV2 sub = childs[i];
                    if (!SearchTreeNodeNew(sub, key))
                    {
                        removeNode.Add(sub);
                    }
                }
                childs.RemoveAll((a) => { return removeNode.Contains(a); });
                if (childs.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool SearchTreeNodeWithModuleID(RcfgxTreeNodeV2 sources, string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return true;
            }

            // A file node is considered only when it has FileContent and a non-empty
            // Lamp_Number_List; otherwise it falls through to false.
            if (sources.NodeType == TreeNodeType.RcfgxFile && sources.FileContent != null && sources.FileContent.Lamp_Number_List != null && sources.FileContent.Lamp_Number_List.Count > 0)
            {
                // Matches if any entry contains the key as a substring. Example: key "12" matches
                // the entry "A120".
                if (sources.FileContent.Lamp_Number_List.FindIndex(a => a.Contains(key)) != -1)
                {
                    return true;
                }
            }
            else if (sources.NodeType == TreeNodeType.Directory)
            {
                List<RcfgxTreeNodeV2> childs = sources.Childs;
                List<RcfgxTreeNodeV2> removeNode = new List<RcfgxTreeNodeV2>();
                for (int i = 0; i < childs.Count; i++)
                {
                    RcfgxTreeNodeV2 sub = childs[i];
                    if (!SearchTreeNodeWithModuleID(sub, key))
                    {
                        removeNode.Add(sub);
                    }
                }
                // Same collect-then-remove pruning as the name searches, so a directory is kept
                // only if some descendant file matched.
                childs.RemoveAll((a) => { return removeNode.Contains(a); });
                if (childs.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
