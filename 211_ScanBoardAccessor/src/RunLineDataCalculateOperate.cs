/*
 * Turns a cabinet's module layout into a flat run-line point table, sent as bytes.
 * CalculateRunLines drives the work in a fixed order. It copies each group's ConnectIndex into
 * ConnectIndexOfRunLine and sorts modules by offset. It then counts data groups and the largest
 * scan mode and sums points per group. Next it reverses connector indices inside each logical
 * group and places every module point into a [group][scan][slot] table. Last, it flattens that
 * table to pixel indices and packs them little-endian. The helpers share no fields; they pass data
 * through parameters and by changing the ModuleGroupInfo objects in place. UpdateCabinetDataGroup
 * runs only the counting step and writes the counts back.
 */
namespace ScanBoardAccessor
{
    using Nova.DMLayer.Common;
    using Nova.DMLayer.Object.CabinetConstruction;
    using Nova.SampleFrameWork.Common;
    using Nova.SampleFrameWork.Utilities;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Has no instance state; every method works only on its arguments and the cabinet objects
    /// passed in.
    /// </summary>
    public class RunLineDataCalculateOperate : AbstractService<RunLineDataCalculateOperate>
    {
        /// <summary>
        /// 泵数据的标志字
        /// </summary>
        private const int PumpDataFlag = 0x50FFFFFF;

        #region 接口方法

        #region 已经  划分子部分之后的方法

        /// <summary>
        /// 根据几个成员算出每行数据的字节量
        /// </summary>
        /// <param name="maxScanMode">最大扫描方式(一般为16,4,2)</param>
        /// <param name="maxSumOfScanPointInGroup">单行最大的扫描点和</param>
        /// <param name="logicalTotalDataGroupCount">逻辑组总数</param>
        /// <param name="isLargePayLoad">是否为大容量</param>
        /// <returns>每行的字节大小</returns>
        private int GetRunLineSize(int maxScanMode, int maxSumOfScanPointInGroup, int logicalTotalDataGroupCount, bool isLargePayLoad)
        {
            // Each entry takes 2 bytes by default or 4 when isLargePayLoad is set, the same widths
            // GetPointTableFromSZ uses.
            int sizePoint = 2;

            if (isLargePayLoad)
            {
                sizePoint = 4;
            }

            // For example, 16 scan lines × 300 slots × 4 groups × 4 bytes = 76800. That is the
            // length of the array GetPointTableFromSZ returns for the same inputs.
            return maxScanMode * maxSumOfScanPointInGroup * logicalTotalDataGroupCount * sizePoint;
        }

        public int GetRealDataGroupCount(List<ModuleInfo> moduleListInCabinet)
        {
            // Counts distinct non-negative DataGroupInCabinet values over all modules. Groups 0, 0
            // and 3 give 2.
            List<int> realGroupIndexList = new List<int>();

            foreach (ModuleInfo item in moduleListInCabinet)
            {
                // Modules with a null or empty group array add nothing here.
                if (item.ModuleGroupInfoArr == null || item.ModuleGroupInfoArr.Length == 0)
                {
                    continue;
                }

                foreach (ModuleGroupInfo group in item.ModuleGroupInfoArr)
                {
                    if (group.DataGroupInCabinet < 0)
                    {
                        continue;
                    }

                    if (!realGroupIndexList.Contains(group.DataGroupInCabinet))
                    {
                        realGroupIndexList.Add(group.DataGroupInCabinet);
                    }
                }
            }

            return realGroupIndexList.Count;
        }

        /// <summary>
        /// 获取最大扫描方式
        /// </summary>
        /// <param name="moduleListInCabinet">柜体拼装信息</param>
        /// <returns>最大的扫描方式</returns>
        private int GetMaxScanMode(List<ModuleInfo> moduleListInCabinet)
        {
            int maxScanMode = 0;

            foreach (ModuleInfo module in moduleListInCabinet)
            {
                if (maxScanMode < (int)module.ScanType)
                {
                    maxScanMode = (int)module.ScanType;
                }
            }

            return maxScanMode;
        }

        /// <summary>
        /// 拿到物理上的数据组个数
        /// </summary>
        /// <param name="moduleListInCabinet">柜体拼装信息</param>
        /// <returns>物理上的总个数</returns>
        public int GetPhysicalDataGroupCount(List<ModuleInfo> moduleListInCabinet)
        {
            // Starts at 0, so an empty module list gives 0 unless the real count below is larger.
            int physicalDataGroupCount = 0;

            foreach (ModuleInfo module in moduleListInCabinet)
            {
                foreach (ModuleGroupInfo group in module.ModuleGroupInfoArr)
                {
                    // Takes the highest group index plus one. Groups 0 and 3 give 4, even though
                    // only 2 groups hold data. Negative indices add at most 0.
                    physicalDataGroupCount = Math.Max(physicalDataGroupCount, group.DataGroupInCabinet + 1);
                }
            }

            // 通过组索引拿到的总数与实际有数据的组个数取较大者
            int realDataGroupCount = this.GetRealDataGroupCount(moduleListInCabinet);
            // Keeps the count at least as large as the number of distinct groups that hold data.
            physicalDataGroupCount = Math.Max(physicalDataGroupCount, realDataGroupCount);

            return physicalDataGroupCount;
        }

        //计算每组最大扫描点和,并返回每个逻辑组的扫描点数
        
        /// <summary>
        /// 获取最大的扫描和
        /// </summary>
        ///<param name="sortedModuleList">已经排好序的模组列表</param>
        /// <param name="physicalDataGroupCount">物理上数据组的个数</param>
        /// <param name="eachGroupTotalPointInTable">每组逻辑总点数是几个</param>
        /// <param name="eachSubGroupContainPointArrayList">每组内各连接器的点数</param>
        /// <returns>最大的扫描点数和</returns>
        private int GetMaxSumOfScanPointInGroup(List<ModuleInfo> sortedModuleList, int physicalDataGroupCount, out Dictionary<int, int> eachGroupTotalPointInTable, out List<int[]> eachSubGroupContainPointArrayList)
        {
            // For each cabinet data group, sums the TotalPointInTable of the modules assigned to
            // it and returns the largest sum. That sum sets how many slots each scan line of the
            // table gets.
            int maxSumOfScanPointInGroup = 0;

            eachGroupTotalPointInTable = new Dictionary<int, int>();
            eachSubGroupContainPointArrayList = new List<int[]>();

            // 先创建好arrayList
            for (int i = 0; i < physicalDataGroupCount; i++)
            {
                // Each group gets 255 entries indexed by connector, holding the point count of the
                // module on that connector.
                eachSubGroupContainPointArrayList.Add(new int[255]);
                eachGroupTotalPointInTable.Add(i, 0);
            }

            // 对物理组遍历
            for (int i = 0; i < sortedModuleList.Count; i++)
            {
                int moduleGroupCount = sortedModuleList[i].ModuleGroupInfoArr.Length;

                // 对模组内子组遍历
                for (int j = 0; j < moduleGroupCount; j++)
                {
                    int dataGroupIndex = sortedModuleList[i].ModuleGroupInfoArr[j].DataGroupInCabinet;
                    int connectIndexOfRunLine = sortedModuleList[i].ModuleGroupInfoArr[j].ConnectIndexOfRunLine;

                    // Group indices outside 0..physicalDataGroupCount-1 are ignored, so they add
                    // to no total.
                    if (dataGroupIndex < 0 || dataGroupIndex >= physicalDataGroupCount)
                    {
                        continue;
                    }

                    // A module adds its whole TotalPointInTable once for each of its group entries
                    // that names this group.
                    eachGroupTotalPointInTable[dataGroupIndex] += sortedModuleList[i].TotalPointInTable;
                    // This array is filled using the connector indices as they stand before
                    // ModuleCascadePretreat reverses them.
                    eachSubGroupContainPointArrayList[dataGroupIndex][connectIndexOfRunLine] = sortedModuleList[i].TotalPointInTable;
                }
            }

            maxSumOfScanPointInGroup = 0;

            // Groups with totals 200 and 300 give 300. With no groups the result stays 0.
            foreach (int item in eachGroupTotalPointInTable.Values)
            {
                maxSumOfScanPointInGroup = Math.Max(maxSumOfScanPointInGroup, item);
            }

            return maxSumOfScanPointInGroup;
        }

        private Dictionary<int, Dictionary<int, int>> GetSubGroupPointDictionary(List<ModuleInfo> sortedModuleList)
        {
            // Builds group index → connector index → point count. Unlike
            // GetMaxSumOfScanPointInGroup, it keeps every index it meets, negative ones included,
            // and adds together modules that share a connector.
            Dictionary<int, Dictionary<int, int>> subGroupPointDic = new Dictionary<int, Dictionary<int, int>>();
            
            for (int i = 0; i < sortedModuleList.Count; i++) 
            {
                int moduleGroupCount = sortedModuleList[i].ModuleGroupInfoArr.Length;

                for (int j = 0; j < moduleGroupCount; j++) 
                {
                    int dataGroupIndex = sortedModuleList[i].ModuleGroupInfoArr[j].DataGroupInCabinet;
                    int connectIndexOfRunLine = sortedModuleList[i].ModuleGroupInfoArr[j].ConnectIndexOfRunLine;

                    // The first module seen for a group creates that group's inner dictionary, and
                    // later ones add to or extend it.
                    if (subGroupPointDic.ContainsKey(dataGroupIndex))
                    {
                        if (subGroupPointDic[dataGroupIndex].ContainsKey(connectIndexOfRunLine))
                        {
                            subGroupPointDic[dataGroupIndex][connectIndexOfRunLine] += sortedModuleList[i].TotalPointInTable;
                        }
                        else
                        {
                            subGroupPointDic[dataGroupIndex].Add(connectIndexOfRunLine,sortedModuleList[i].TotalPointInTable);
                        }
                    }
                    else
                    {
                        Dictionary<int,int> tempDic = new Dictionary<int,int>();
                        tempDic.Add(connectIndexOfRunLine, sortedModuleList[i].TotalPointInTable);
                        subGroupPointDic.Add(dataGroupIndex,tempDic);
                    }
                }
            }

            return subGroupPointDic;
        }

        private int GetOffSetPoint(int maxSumOfScanPointInGroup,Dictionary<int,int> eachGroupTotalPointInTable,List<int[]> eachSubGroupContainPointArrayList,int groupIndex, int connectIndex)
        {
            // Pushes a group's points to the end of the row so that shorter groups end at the same
            // slot as the longest one. With maxSum 300 and a group total of 200, the offset is
            // 100.
            int offsetPoint = 0;

            // The key check uses Count because the totals dictionary holds keys 0..Count-1. A
            // group outside that range gets the full row length as its offset, so any slot it
            // computes falls outside the table and is skipped.
            if (groupIndex < 0 || groupIndex >= eachGroupTotalPointInTable.Count)
            {
                offsetPoint = maxSumOfScanPointInGroup;
            }
            else
            {
                offsetPoint = maxSumOfScanPointInGroup - eachGroupTotalPointInTable[groupIndex];
            }

            return offsetPoint;
        }

        private int GetConnectPointNum(Dictionary<int, Dictionary<int, int>> groupPointNumDic, int groupIndex, int connectIndex)
        {
            // Returns how many points come before this connector within its group, so modules on
            // later connectors follow earlier ones in the row.
            int connectPointNum = 0;

            if (groupPointNumDic.ContainsKey(groupIndex))
            {
                // Sums connector indices 0..connectIndex-1 that are present. With connectors 1
                // (100 points) and 2 (200 points), connector 2 gets 100 and connector 1 gets 0.
                for (int i = 0; i < connectIndex; i++)
                {
                    if (groupPointNumDic[groupIndex].ContainsKey(i))
                    {
                        connectPointNum += groupPointNumDic[groupIndex][i];
                    }
                }
            }

            return connectPointNum;
        }

        private void ResetGroupPointTable(ref List<List<List<int[]>>> pointTableArrayListListList, int groupIndex, int connectIndex, int totalPointInTable,
                                                int offsetPoint, List<ModulePointInfo[]> subGroupPointTableList, int biasX, int biasY, int lineBias, ModuleDataDirectionType dataDirection,int connectPoint) 
        { 
            try 
            {
                // 对扫描方式进行遍历
                // 加上偏移
                // 收报点的时候需要两倍的偏移量
                int offSetPoint = offsetPoint * 2;
                // Walks the module's grid for this group: one row per scan line, one entry per
                // position in the module.
                for (int i = 0; i < subGroupPointTableList.Count; i++)
                {
                    for (int j = 0; j < subGroupPointTableList[i].Length; j++)
                    {
                        int subGroupPointTableValue1 = subGroupPointTableList[i][j].X;
                        int subGroupPointTableValue2 = subGroupPointTableList[i][j].Y;

                        // 点表数据<0，则表明这一扫描线没有数据
                        if (subGroupPointTableValue1 < 0 && subGroupPointTableValue2 < 0)
                        {
                            // 不需要赋值为负数了，创建的时候已经是-1了
                            continue;
                        }
                        else
                        {
                            // Moves module-local coordinates to cabinet coordinates by adding the
                            // module's offsets. CalculatePointInTable passes 0 for lineBias, so
                            // both direction adjustments subtract nothing there.
                            int flagXValue = subGroupPointTableValue1 + biasX;
                            if (dataDirection == ModuleDataDirectionType.PositiveReverse)
                            {
                                flagXValue = flagXValue - lineBias;
                            }

                            int flagYValue = subGroupPointTableValue2 + biasY;

                            if (dataDirection == ModuleDataDirectionType.Normal)
                            {
                                flagYValue = flagYValue - lineBias;
                            }

                            int groupIndexTemp = groupIndex;
                            int scanPointIndexTemp = subGroupPointTableList[i][j].ScanIndex;
                            // Slot = position within the module + points of earlier connectors +
                            // right-align offset. Position 5, connectPoint 100 and offset 100 give
                            // slot 205.
                            int pointIndexTemp = subGroupPointTableList[i][j].PositionIndex + connectPoint + offsetPoint;

                            // A point whose slot lies outside the run-line table is left out, and
                            // the remaining points are still placed.
                            if (groupIndexTemp < 0 || groupIndexTemp >= pointTableArrayListListList.Count ||
                                scanPointIndexTemp < 0 || scanPointIndexTemp >= pointTableArrayListListList[groupIndexTemp].Count ||
                                pointIndexTemp < 0 || pointIndexTemp >= pointTableArrayListListList[groupIndexTemp][scanPointIndexTemp].Count)
                            {
                                continue;
                            }

                            // Stores the point as X then Y, which CalculateRunLines reads back to
                            // compute the pixel index.
                            pointTableArrayListListList[groupIndexTemp][scanPointIndexTemp][pointIndexTemp][0] = flagXValue;
                            pointTableArrayListListList[groupIndexTemp][scanPointIndexTemp][pointIndexTemp][1] = flagYValue;
                        }
                    }
                }
            } 
            catch (Exception) 
            { 
            }
        }

        /// <summary>
        /// 解码点表信息,并排序
        /// </summary>
        /// <param name="pointInfoArray">模组点表数组信息</param>
        /// <param name="groupInfoArr">组信息</param>
        /// <param name="maxGroupHeight">最大组的高度</param>
        /// <param name="maxGroupWidth">最大组的宽度</param>
        /// <returns>数据解码信息</returns>
        private Dictionary<int, List<ModulePointInfo[]>> GetSubGroupPointTableDatas(
            ModulePointInfo[] pointInfoArray, ModuleGroupInfo[] groupInfoArr, int maxGroupHeight, int maxGroupWidth)
        {
            // Builds, for each cabinet data group that this module's points name, a grid of
            // maxGroupHeight rows by maxGroupWidth entries. Each point is placed in it at
            // [ScanIndex][PositionIndex].
            Dictionary<int, List<ModulePointInfo[]>> pointTableArrayListListList = new Dictionary<int, List<ModulePointInfo[]>>();

            // 一共有几组数据
            List<int> realGroupIndexList = new List<int>();

            if (pointInfoArray != null && pointInfoArray.Length != 0)
            {
                for (int i = 0; i < pointInfoArray.Length; i++)
                {
                    // Each point's module-local DataGroupIndex is mapped through
                    // ModuleGroupInfo.GetDataGroupInCabinet to a cabinet group index, which is the
                    // dictionary key.
                    int realGroupIndex = ModuleGroupInfo.GetDataGroupInCabinet(groupInfoArr, pointInfoArray[i].DataGroupIndex);

                    if (!realGroupIndexList.Contains(realGroupIndex))
                    {
                        realGroupIndexList.Add(realGroupIndex);
                    }
                }
            }

            // 先创建空数组
            for (int i = 0; i < realGroupIndexList.Count; i++)
            {
                List<ModulePointInfo[]> subGroupArrayLists = new List<ModulePointInfo[]>();

                for (int j = 0; j < maxGroupHeight; j++)
                {
                    ModulePointInfo[] modulePointInfos = new ModulePointInfo[maxGroupWidth];

                    for (int k = 0; k < maxGroupWidth; k++)
                    {
                        // Entries start as -1,-1 so ResetGroupPointTable can tell unset positions
                        // from real points.
                        modulePointInfos[k] = new ModulePointInfo { X = -1, Y = -1 };
                    }

                    subGroupArrayLists.Add(modulePointInfos);
                }

                pointTableArrayListListList.Add(realGroupIndexList[i], subGroupArrayLists);
            }

            // 把点表信息填入对应的位置
            if (pointInfoArray != null && pointInfoArray.Length != 0)
            {
                for (int i = 0; i < pointInfoArray.Length; i++)
                {
                    ModulePointInfo pointInfo = pointInfoArray[i];

                    int dataGroupIndex = ModuleGroupInfo.GetDataGroupInCabinet(groupInfoArr, pointInfo.DataGroupIndex);

                    // If two points share a group, scan index and position, the later one in the
                    // array wins.
                    pointTableArrayListListList[dataGroupIndex][pointInfo.ScanIndex][pointInfo.PositionIndex] = pointInfo;
                }
            }

            return pointTableArrayListListList;
        }

        /// <summary>
        /// 按模组偏移排序，先按X从小到大，X相同时按Y从小到大
        /// </summary>
        /// <param name="cabinetConstructionInfo">柜体拼装信息</param>
        /// <returns>排好序的模组列表</returns>
        private List<ModuleInfo> SortModuleInfosByN(CabinetConstructionInfo cabinetConstructionInfo)
        {
            // Insertion sort into a growing array: ascending OffsetX, then ascending OffsetY.
            // Modules at (128,0), (0,64) and (0,0) come out as (0,0), (0,64), (128,0).
            ModuleInfo[] moduleInfos = cabinetConstructionInfo.ModuleInfos;
            ModuleInfo[] sortedModules = new ModuleInfo[0];

            foreach (ModuleInfo module in moduleInfos)
            {
                if (sortedModules.Length == 0)
                {
                    sortedModules = ArrayUtils.AppendRefrence<ModuleInfo>(sortedModules, module);
                    continue;
                }

                int insertIndex = sortedModules.Length;

                for (int i = 0; i < sortedModules.Length; i++)
                {
                    ModuleInfo sortedModule = sortedModules[i];

                    // Because Y uses <=, a module with the same X and Y as one already placed goes
                    // in front of it.
                    if (module.OffsetX < sortedModule.OffsetX ||
                        (module.OffsetX == sortedModule.OffsetX && module.OffsetY <= sortedModule.OffsetY))
                    {
                        insertIndex = i;
                        break;
                    }
                }

                // Rebuilds the array as the part before insertIndex, then the new module, then the
                // rest.
                ModuleInfo[] newModules = ArrayUtils.CopyRefrence<ModuleInfo>(ArrayUtils.SliceRefrence<ModuleInfo>(sortedModules, 0, insertIndex));
                newModules = ArrayUtils.AppendRefrence<ModuleInfo>(newModules, module);
                newModules = ArrayUtils.AppendRefrence<ModuleInfo>(newModules, ArrayUtils.SliceRefrence<ModuleInfo>(sortedModules, insertIndex));
                sortedModules = newModules;
            }

            return ListUtils.ToList<ModuleInfo>(sortedModules);
        }

        /// <summary>
        /// 拿到分成了子部分的数据
        /// </summary>
        /// <param name="sortModules">排好序的模组列表</param>
        /// <param name="maxScanMode">最大的扫描方式</param>
        /// <param name="maxSumOfScanPointInGroup">最大组内的扫描点数和</param>
        /// <param name="logicalTotalDataGroupNum">逻辑组总数</param>
        /// <param name="eachGroupTotalPointInTable">每组的总点数</param>
        /// <param name="eachSubGroupContainPointArrayList">每组内分成子部分的点数分布数组</param>
        /// <returns>拿到分成了子部分的数据</returns>
        public List<List<List<int[]>>> CalculatePointInTable(List<ModuleInfo> sortModules, int maxScanMode, int maxSumOfScanPointInGroup,int logicalTotalDataGroupNum, Dictionary<int, int> eachGroupTotalPointInTable, List<int[]> eachSubGroupContainPointArrayList)
        {
            // Returns a table indexed [logical group][scan line][slot], where each slot is an {X,
            // Y} pair in cabinet coordinates or the empty-slot flag. The catch swallows any
            // exception, and the table is returned as filled up to that point.
            List<List<List<int[]>>> pointTableArrayListListList = new List<List<List<int[]>>>();

            try
            {
                // 先根据最大的扫描方式和单行扫描点信息 创建空数据，所有的点全都初始化为泵数据标志，表示没有数据

                for (int i = 0; i < logicalTotalDataGroupNum; i++)
                {
                    List<List<int[]>> pointArrayLists = new List<List<int[]>>();
                    for (int j = 0; j < maxScanMode; j++)
                    {
                        List<int[]> points = new List<int[]>();
                        for (int k = 0; k < maxSumOfScanPointInGroup; k++)
                        {
                            int[] point = new int[2];
                            point[0] = PumpDataFlag;
                            point[1] = PumpDataFlag;

                            points.Add(point);

                        }
                        pointArrayLists.Add(points);
                    }
                    pointTableArrayListListList.Add(pointArrayLists);
                }

                // 对每组数据赋值,数组一定是布局前的，这样定的，原来的亮点屏必须组与组不能交错
                Dictionary<int, Dictionary<int, int>> groupPointNumDic = this.GetSubGroupPointDictionary(sortModules);
                for (int i = 0; i < sortModules.Count; i++)
                {
                    int moduleGroupCount = sortModules[i].ModuleGroupInfoArr.Length;

                    // 拿到模组中所有组的点表信息
                    Dictionary<int, List<ModulePointInfo[]>> pointTableArrayListListList1 = this.GetSubGroupPointTableDatas(sortModules[i].ModulePointInfos, sortModules[i].ModuleGroupInfoArr, maxScanMode, sortModules[i].TotalPointInTable);

                    // 对模组内子组遍历
                    for (int j = 0; j < moduleGroupCount; j++)
                    {
                        int dataGroupIndex = sortModules[i].ModuleGroupInfoArr[j].DataGroupInCabinet;
                        int connectIndexOfRunLine = sortModules[i].ModuleGroupInfoArr[j].ConnectIndexOfRunLine;       
                        var lineBias = sortModules[i].DataDirectionType;

                        int offsetPointX = 0;
                        int offsetPointY = 0;

                        offsetPointX = sortModules[i].OffsetX;
                        offsetPointY = sortModules[i].OffsetY;

                        // A group entry whose cabinet index no point of this module maps to has
                        // nothing to place.
                        if (!pointTableArrayListListList1.ContainsKey(dataGroupIndex))
                        {
                            continue;
                        }

                        int offsetPoint = this.GetOffSetPoint(maxSumOfScanPointInGroup, eachGroupTotalPointInTable, eachSubGroupContainPointArrayList, dataGroupIndex, connectIndexOfRunLine);
                        int connectPoint = this.GetConnectPointNum(groupPointNumDic, dataGroupIndex, connectIndexOfRunLine);

                        // The module's OffsetX and OffsetY are passed as the coordinate biases and
                        // 0 as lineBias.
                        this.ResetGroupPointTable(ref pointTableArrayListListList, dataGroupIndex, connectIndexOfRunLine, sortModules[i].TotalPointInTable, offsetPoint, pointTableArrayListListList1[dataGroupIndex], offsetPointX, offsetPointY,0, sortModules[i].DataDirectionType,connectPoint);
                    }
                }
            }
            catch (Exception)
            {
            }

            return pointTableArrayListListList;
        }

        /// <summary>
        /// 把点表数据转换为字节
        /// </summary>
        /// <param name="isLargePayLoad">是否是大容量</param>
        /// <param name="zs">点表数据</param>
        /// <returns>有效数据</returns>
        private byte[] GetPointTableFromSZ(bool isLargePayLoad, int[] zs)
        {
            // Packs each value little-endian, in 2 bytes (low 16 bits only) or in 4 bytes.
            int sizePoint = 2;

            if (isLargePayLoad)
            {
                sizePoint = 4;
            }

            byte[] zsList = new byte[zs.Length * sizePoint];
            for (int i = 0; i < zs.Length; i++)
            {
                if (!isLargePayLoad)
                {
                    // In 2-byte mode, the high 16 bits of each value are dropped.
                    zsList[i * sizePoint] = (byte)zs[i];
                    zsList[i * sizePoint + 1] = (byte)(zs[i] >> 8);
                }
                else
                {
                    // 261 becomes 05 01 00 00.
                    zsList[i * sizePoint] = (byte)zs[i];
                    zsList[i * sizePoint + 1] = (byte)(zs[i] >> 8);
                    zsList[i * sizePoint + 2] = (byte)(zs[i] >> 16);
                    zsList[i * sizePoint + 3] = (byte)(zs[i] >> 24);
                }
            }

            return zsList;
        }

        /// <summary>
        /// 组级联需要一起修改的地方
        /// </summary>
        /// <param name="sortModules">排过序的模组信息</param>
        /// <param name="logicalTotalDataGroupCount">逻辑上的组个数</param>
        private void ModuleCascadePretreat(List<ModuleInfo> sortModules, int logicalTotalDataGroupCount)
        {
            // For each logical group index from 0 to logicalTotalDataGroupCount-1, reverses the
            // connector order of the modules in that group. Groups with higher indices are left
            // unchanged.
            for (int i = 0; i < logicalTotalDataGroupCount; i++)
            {
                int maxConnectIndex = this.GetMaxConnectIndex(sortModules, i);

                this.ModifyConnectIndex(sortModules, i, maxConnectIndex);
            }
        }

        /// <summary>
        /// 获取一个逻辑组的最大连接器索引
        /// </summary>
        /// <param name="sortModules">排过序的模组</param>
        /// <param name="logicalTotalDataGroup">逻辑组</param>
        /// <returns>最大的连接器索引</returns>
        private int GetMaxConnectIndex(List<ModuleInfo> sortModules, int logicalTotalDataGroup)
        {
            // Returns 0 when no module belongs to the group.
            int maxConnectIndex = 0;

            foreach (ModuleInfo sortModule in sortModules)
            {
                foreach (var group in sortModule.ModuleGroupInfoArr)
                {
                    if (group.DataGroupInCabinet == logicalTotalDataGroup)
                    {
                        maxConnectIndex = Math.Max(maxConnectIndex, group.ConnectIndexOfRunLine);
                    }
                }
            }

            return maxConnectIndex;
        }

        /// <summary>
        /// 修改连接器索引
        /// </summary>
        /// <param name="sortModules">已经排过序的模组</param>
        /// <param name="logicalTotalDataGroup">逻辑组</param>
        /// <param name="maxConnectIndex">最大的连接器索引</param>
        private void ModifyConnectIndex(List<ModuleInfo> sortModules, int logicalTotalDataGroup, int maxConnectIndex)
        {
            foreach (ModuleInfo sortModule in sortModules)
            {
                foreach (var group in sortModule.ModuleGroupInfoArr)
                {
                    if (group.DataGroupInCabinet == logicalTotalDataGroup)
                    {
                        // 点表算法和扫描板算法不同
                        group.ConnectIndexOfRunLine = maxConnectIndex - group.ConnectIndexOfRunLine + 1;
                    }
                }
            }
        }

        /// <summary>
        /// 要准备好新的连接器按照点表的连接索引
        /// </summary>
        /// <param name="cabinetConstructionInfo">模组拼装信息</param>
        private void PrepareConnectIndex(CabinetConstructionInfo cabinetConstructionInfo)
        {
            foreach (ModuleInfo moduleInfo in cabinetConstructionInfo.ModuleInfos)
            {
                foreach (var group in moduleInfo.ModuleGroupInfoArr)
                {
                    // Gives every run-line index a fresh copy of ConnectIndex before the reversal.
                    // Otherwise, each call to CalculateRunLines would reverse the values left by
                    // the previous call.
                    group.ConnectIndexOfRunLine = group.ConnectIndex;
                }
            }
        }

        #endregion

        /// <summary>
        /// 根据排序的模组拿到柜体上的实际总数据组个数和物理上数据的个数
        /// </summary>
        /// <param name="cabinetConstructionInfo">柜体拼装信息</param>
        public void UpdateCabinetDataGroup(CabinetConstructionInfo cabinetConstructionInfo)
        {
            // Fills in the real, physical and logical group counts the same way CalculateRunLines
            // does, but leaves connector indices and point data untouched.
            List<ModuleInfo> sortModules = this.SortModuleInfosByN(cabinetConstructionInfo);

            int realDataGroupCount = this.GetRealDataGroupCount(sortModules);
            int physicalDataGroupCount = this.GetPhysicalDataGroupCount(sortModules);
            cabinetConstructionInfo.PhysicalDataGroupCount = physicalDataGroupCount;
            cabinetConstructionInfo.RealDataGroupCount = realDataGroupCount;

            // The logical count comes from the physical count and the screen driver type through
            // DMCustomTransform.
            int logicalDataGroupCount = DMCustomTransform.RealDataGroupToLogicalFourthGeneration(physicalDataGroupCount,
                                                        (ModuleScreenDriverType)cabinetConstructionInfo.ModuleScreenDriverType);
            cabinetConstructionInfo.LogicalDataGroupCount = logicalDataGroupCount;
        }

        /// <summary>
        /// 计算出运行线的数据值
        /// </summary>
        /// <param name="cabinetConstructionInfo">柜体拼装信息</param>
        /// <returns>可以用来发送的点表信息</returns>
        public byte[] CalculateRunLines(CabinetConstructionInfo cabinetConstructionInfo)
        {
            // 这里要准备好连接信息
            this.PrepareConnectIndex(cabinetConstructionInfo);

            // Forced to true, so every output value takes 4 bytes.
            cabinetConstructionInfo.IsLargePayLoad = true;

            // 首先拿到排序过后的模组列表
            List<ModuleInfo> sortModules = this.SortModuleInfosByN(cabinetConstructionInfo);

            int realDataGroupCount = this.GetRealDataGroupCount(sortModules);
            int physicalDataGroupCount = this.GetPhysicalDataGroupCount(sortModules);
            cabinetConstructionInfo.PhysicalDataGroupCount = physicalDataGroupCount;
            cabinetConstructionInfo.RealDataGroupCount = realDataGroupCount;

            int logicalDataGroupCount = DMCustomTransform.RealDataGroupToLogicalFourthGeneration(physicalDataGroupCount,
                                                        (ModuleScreenDriverType)cabinetConstructionInfo.ModuleScreenDriverType);

            // 拿到最大的扫描方式
            int maxScanMode = this.GetMaxScanMode(sortModules);

            cabinetConstructionInfo.LogicalDataGroupCount = logicalDataGroupCount;

            // 拿到一行最大的扫描和

            Dictionary<int, int> eachGroupTotalPointInTable;
            List<int[]> eachSubGroupContainPointArrayList;
            // Runs before ModuleCascadePretreat, so the per-connector array holds pre-reversal
            // indices. The per-group totals and the max sum do not depend on connector order.
            int maxSumOfScanPointInGroup = this.GetMaxSumOfScanPointInGroup(sortModules, physicalDataGroupCount, out eachGroupTotalPointInTable,
                                           out eachSubGroupContainPointArrayList);
        
            // 拿到模组级联顺序的前期处理
            this.ModuleCascadePretreat(sortModules, logicalDataGroupCount);

            // 拿到整个柜体排序后的点表数据
            List<List<List<int[]>>> pointTableArrayListListList
                 = this.CalculatePointInTable(sortModules, maxScanMode, maxSumOfScanPointInGroup, logicalDataGroupCount, eachGroupTotalPointInTable, eachSubGroupContainPointArrayList);
            
            // 对所有数据转换的地方
            int[] sz = new int[maxScanMode * maxSumOfScanPointInGroup * logicalDataGroupCount];

            // Flattens in scan line → slot → group order, with the group index changing fastest.
            // Entries for all groups at one slot sit next to each other.
            int szIndex = 0;
            for (int i = 0; i < maxScanMode; i++)
            {
                for (int j = 0; j < maxSumOfScanPointInGroup; j++)
                {
                    for (int m = 0; m < logicalDataGroupCount; m++)
                    {
                        if (pointTableArrayListListList[m][i][j][0] == PumpDataFlag ||
                            pointTableArrayListListList[m][i][j][1] == PumpDataFlag)
                        {
                            sz[szIndex] = PumpDataFlag;
                            szIndex++;
                        }
                        else
                        {
                            // Pixel index = Y × cabinet width + X. With width 128, X = 5 and Y =
                            // 2, this gives 261.
                            sz[szIndex] = pointTableArrayListListList[m][i][j][1] * cabinetConstructionInfo.Width +
                                      pointTableArrayListListList[m][i][j][0];
                            szIndex++;
                        }
                    }
                }
            }

            int szBytesCount = this.GetRunLineSize(maxScanMode, maxSumOfScanPointInGroup, logicalDataGroupCount, cabinetConstructionInfo.IsLargePayLoad);
            // The byte array is 4 bytes per entry here, since IsLargePayLoad was set to true
            // above.
            byte[] szData = this.GetPointTableFromSZ(cabinetConstructionInfo.IsLargePayLoad, sz);
            
            return szData;
        }

        #endregion
    }
}
