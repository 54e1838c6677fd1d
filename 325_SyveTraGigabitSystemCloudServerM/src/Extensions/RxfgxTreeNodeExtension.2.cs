/*
 * Deep-copies RcfgxTreeNodeV2 trees by a JSON round trip and filters them by top-level name and a
 * search key. After deserializing, SetTreeParent walks each copied tree and points every child's
 * Parent at its copied parent. FilterTreeNodes clones first, so SearchTreeNode's pruning changes
 * only the copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.IO.Compression;
using SyveTra.GigabitSystem.CloudServerManager.V2;
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.CloudServerManager.Extensions
{
  public static class RxfgxTreeNodeExtension
  {
    /// <summary>
    /// Json序列化方式实现对集合的深度克隆
    /// </summary>
    /// <param name="source"></param>
    /// <returns></returns>
    public static List<RcfgxTreeNodeV2> JsonClone(this List<RcfgxTreeNodeV2> source)
    {
      try
      {
        string json = JsonConvert.SerializeObject(source);

        List<RcfgxTreeNodeV2> result = JsonConvert.DeserializeObject<List<RcfgxTreeNodeV2>>(json);

        if (result != null && result.Count > 0)
        {
          foreach (var item in result)
          {
            SetTreeParent(item);
          }
        }

        return result;
      }
      catch (Exception ex)
      {
        ex.ToString();
        throw;
      }
    }

    /// <summary>
    /// Depth-first: sets Parent on each direct child, then recurses into each child. A null or
    /// empty Childs ends the recursion.
    /// </summary>
    private static void SetTreeParent(RcfgxTreeNodeV2 parent) 
    {
      if (parent.Childs != null && parent.Childs.Count > 0) 
      {
        parent.Childs.ForEach(a=> {

          a.Parent = parent;

        });
      }

      for (int i = 0; parent.Childs != null && i < parent.Childs.Count; i++)
      {
        SetTreeParent(parent.Childs[i]);
      }
    }



    public static RcfgxTreeNodeV2 JsonClone(this RcfgxTreeNodeV2 source)
    {
      try
      {
        string json = JsonConvert.SerializeObject(source);

        RcfgxTreeNodeV2 result = JsonConvert.DeserializeObject<RcfgxTreeNodeV2>(json);

        if (result !=null )
        {
          
            SetTreeParent(result);
          
        }

        return result;
      }
      catch (Exception ex)
      {
        ex.ToString();
        throw;
      }
    }


    public static List<RcfgxTreeNodeV2> FilterTreeNodes(this List<RcfgxTreeNodeV2> source ,List<String> factorys,string key) 
    {
      // SearchTreeNode removes children from the lists it visits, so working on the caller's list
      // would prune the caller's tree.
      List<RcfgxTreeNodeV2> sourceClone = source.JsonClone();

      // Top-level nodes whose Name is not in factorys are dropped, so an empty factorys yields an
      // empty result.
      sourceClone.RemoveAll(a => !factorys.Contains(a.Name));

      var filter = sourceClone.Where(a=>SearchTreeNode(a,key));

      if (filter !=null )
      {
        return filter.ToList();
      }
      else
      {
        return new List<RcfgxTreeNodeV2>();
      }
    }

    /// <summary>
    /// 搜索机型内符合条件的节点
    /// </summary>
    /// <param name="source"></param>
    /// <param name="key"></param>
    /// <returns></returns>
    private static bool SearchTreeNode(RcfgxTreeNodeV2 source,string key)
    {
      // A null or empty key keeps every node and prunes nothing.
      if (string.IsNullOrEmpty(key)) return true;

      // A matching name keeps the node with its whole subtree unpruned. For key "A1", a directory
      // "A" with children "A1" and file "B" keeps only "A1".
      if (source.Name.Contains(key))
      {
        return true;
      }
      else if (source.NodeType == TreeNodeType.Directory)
      {
        var childs = source.Childs;

        List<RcfgxTreeNodeV2> removeNode = new List<RcfgxTreeNodeV2>();

        for (int i = 0; i < childs.Count; i++)
        {
          var item = childs[i];

          if (!SearchTreeNode(item,key)) 
          {
            removeNode.Add(item);
          }
        }

        // Removal waits until the loop ends so the index-based loop is not disturbed.
        childs.RemoveAll(a => removeNode.Contains(a));

        if (childs.Count > 0) 
        {
          return true;
        }
        else 
        {
          return false;
        }

      }
      else 
      {
        // Non-directory nodes whose names don't match are dropped.
        return false;
      }
    }
  }
}
