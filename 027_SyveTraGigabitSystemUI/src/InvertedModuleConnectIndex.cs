/*
 * Rewrites group-related indices of the modules in an irregular cabinet. GetNewCabinetInfo clones
 * the cabinet and finds the largest connect index for each data group across all modules' group
 * slots. In the clone, it replaces each connect index with that maximum minus itself, which
 * reverses the order within the group. ModuleGroupToRealGroup and RealGroupToModuleGroup change
 * each module's irregular points in place. Each builds a table per module from the module's group
 * slots, one from slot position to group index and the other the reverse, and translates each
 * point's DG through it.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.UI
{
    public class InvertedModuleConnectIndex
    {
        /// <summary>
        /// 对于非规箱体，按数据组反转模组的连接索引
        /// </summary>
        /// <param name="oldCabinetInfo"></param>
        public static IrRegularCabinetProperty GetNewCabinetInfo(IrRegularCabinetProperty oldCabinetInfo)
        {
            // A null cabinet gives null, and a cabinet without a module list gives the plain
            // clone.
            if (oldCabinetInfo == null)
            { return null; }

            IrRegularCabinetProperty retValue = (IrRegularCabinetProperty)oldCabinetInfo.Clone();

            if (oldCabinetInfo.ModuleListInCabinet == null)
            { return retValue; }
            // Maps each data group index to the largest connect index found for it across every
            // module of the cabinet.
            Dictionary<int, byte> dicDG_ConnectIndex = new Dictionary<int, byte>();
            int groupIndex = 0;
            byte connectIndex = 0;
            ///存储连接索引 
            for (int i = 0; i < oldCabinetInfo.ModuleListInCabinet.Count; i++)
            {
                if (oldCabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet == null)
                {
                    continue;
                }
                for (int j = 0; j < oldCabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                {
                    ///信息不存在
                    groupIndex = oldCabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex;
                    // A negative group index marks an unused slot. It stays out of the table, and
                    // the second loop leaves its connect index unchanged.
                    if (groupIndex < 0)
                    { continue; }

                    connectIndex = oldCabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex;
                    ////保留最大值
                    if (dicDG_ConnectIndex.ContainsKey(groupIndex))
                    {
                        // Example: if group 1 appears with connect indices 0, 2 and 1 in three
                        // modules, its entry ends as 2.
                        dicDG_ConnectIndex[groupIndex] = Math.Max(connectIndex, dicDG_ConnectIndex[groupIndex]);
                    }
                    else
                    {
                        dicDG_ConnectIndex.Add(groupIndex, connectIndex);
                    }
                }
            }

            ///未找到
            if (!(dicDG_ConnectIndex.Count > 0))
            {
                // When no slot anywhere holds a group, the clone is returned as it is.
                return retValue;
            }

            ////更改数据 
            for (int i = 0; i < retValue.ModuleListInCabinet.Count; i++)
            {
                if (retValue.ModuleListInCabinet[i].GroupInfoInCabinet == null)
                {
                    continue;
                }
                for (int j = 0; j < retValue.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                {
                    ///信息不存在
                    groupIndex = retValue.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex;
                    if (groupIndex < 0)
                    { continue; }

                    connectIndex = retValue.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex;
                    if (dicDG_ConnectIndex.ContainsKey(groupIndex))
                    {
                        // The table was read from the input cabinet, and this write goes to the
                        // clone. Each index is subtracted from its group's maximum, so with a
                        // maximum of 2 the indices 0, 1 and 2 become 2, 1 and 0.
                        retValue.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex = (byte)(dicDG_ConnectIndex[groupIndex] - connectIndex);
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// 模组塞组转实际组
        /// </summary>
        /// <param name="oldCabinetInfo"></param>
        public static void ModuleGroupToRealGroup(ref IrRegularCabinetProperty oldCabinetInfo)
        {
            if (oldCabinetInfo == null)
            { return; }
            // The method changes the caller's object through this alias and never reassigns the
            // ref argument.
            IrRegularCabinetProperty cabinetInfo = oldCabinetInfo;
            for (int i = 0; i < cabinetInfo.ModuleListInCabinet.Count; i++)
            {
                if (cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet == null)
                {
                    continue;
                }

                // This table is rebuilt for each module and maps slot position to the group index
                // held in that slot. For example, slots holding 3, -1 and 5 give {0:3, 2:5}.
                Dictionary<int, int> dicDG_View = new Dictionary<int, int>();
                for (int j = 0; j < cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                {
                    ///信息不存在
                    int groupIndex = cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex;
                    if (groupIndex < 0)
                    { continue; }
                    dicDG_View.Add(j, groupIndex);
                }

                // A module without irregular points has nothing to translate, so it is skipped
                // once its table is built.
                if (cabinetInfo.ModuleListInCabinet[i].ModuleProperty.IrregularPointInfoArray == null || cabinetInfo.ModuleListInCabinet[i].ModuleProperty.IrregularPointInfoArray.Length <= 0)
                {
                    continue;
                }

                for (int j = 0; j < cabinetInfo.ModuleListInCabinet[i].ModuleProperty.IrregularPointInfoArray.Length; j++)
                {
                    if (dicDG_View.ContainsKey(cabinetInfo.ModuleListInCabinet[i].ModuleProperty.IrregularPointInfoArray[j].DG))////该点属于生效组
                    {
                        // With {0:3, 2:5}, a point whose DG is 0 becomes 3 and one whose DG is 2
                        // becomes 5. A DG of 1 stays 1 because slot 1 is unused. Each point is
                        // read and written once, so a translated value is not looked up again.
                        cabinetInfo.ModuleListInCabinet[i].ModuleProperty.IrregularPointInfoArray[j].DG = dicDG_View[cabinetInfo.ModuleListInCabinet[i].ModuleProperty.IrregularPointInfoArray[j].DG];
                    }
                }

            }
        }

        /// <summary>
        /// 实际组转存储组
        /// </summary>
        /// <param name="oldCabinetInfo"></param>
        public static void RealGroupToModuleGroup(ref IrRegularCabinetProperty oldCabinetInfo)
        {
            if (oldCabinetInfo == null)
            { return; }
            IrRegularCabinetProperty cabinetInfo = oldCabinetInfo;

            for (int i = 0; i < cabinetInfo.ModuleListInCabinet.Count; i++)
            {
                if (cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet == null)
                {
                    continue;
                }

                // This is the reverse table, mapping group index to slot position, so slots
                // holding 3, -1 and 5 give {3:0, 5:2}. If two slots hold the same group index, Add
                // throws an ArgumentException.
                Dictionary<int, int> dicDG_View = new Dictionary<int, int>();
                for (int j = 0; j < cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                {
                    ///信息不存在
                    int groupIndex = cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex;
                    if (groupIndex < 0)
                    { continue; }
                    dicDG_View.Add(groupIndex, j);
                }

                if (cabinetInfo.ModuleListInCabinet[i].ModuleProperty.IrregularPointInfoArray == null || cabinetInfo.ModuleListInCabinet[i].ModuleProperty.IrregularPointInfoArray.Length <= 0)
                {
                    continue;
                }

                // Only when no slot holds a group is the table built from the points themselves:
                // each distinct DG gets a number in order of first appearance, so DGs 5,2,5,7
                // become 0,1,0,2.
                if (dicDG_View.Count == 0)
                {
                    var groupIndexs = cabinetInfo.ModuleListInCabinet[i].ModuleProperty.IrregularPointInfoArray.GroupBy(s => s.DG);

                    int ii = 0;
                    foreach (var item in groupIndexs)
                    {
                        dicDG_View.Add(item.Key, ii);
                        ii++;
                    }
                }

                for (int j = 0; j < cabinetInfo.ModuleListInCabinet[i].ModuleProperty.IrregularPointInfoArray.Length; j++)
                {
                    // Points whose DG is not a key keep their value, as in ModuleGroupToRealGroup.
                    if (dicDG_View.ContainsKey(cabinetInfo.ModuleListInCabinet[i].ModuleProperty.IrregularPointInfoArray[j].DG))////该点属于生效组
                    {
                        // With {3:0, 5:2}, a point whose DG is 5 becomes 2 and one whose DG is 3
                        // becomes 0. This maps back the values that ModuleGroupToRealGroup
                        // produced from the same slots.
                        cabinetInfo.ModuleListInCabinet[i].ModuleProperty.IrregularPointInfoArray[j].DG = dicDG_View[cabinetInfo.ModuleListInCabinet[i].ModuleProperty.IrregularPointInfoArray[j].DG];
                    }
                }

            }
        }


    }
}
