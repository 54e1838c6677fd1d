/*
 * Builds a cabinet's run-line table: a byte stream that lists, for each scan row, position and
 * logical data group, which cabinet pixel goes there. CalculateRunLines drives the whole path. It
 * seeds each group link's run-line connect index, sorts modules by offset, and counts real,
 * physical and logical data groups and the scan height. It then sizes each group's point run,
 * reverses connect indices per group, fills a three-level point table, flattens it to pixel
 * indices and packs those into little-endian bytes. The counts are also written back into the
 * CabinetConstructionInfo; UpdateCabinetDataGroup does only that step, without building the table.
 * Slots that no module point reaches keep the PumpDataFlag filler all the way into the final
 * bytes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Utilities;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.CabinetConstruction;
using Nova.DMLayer.Common;

namespace Nova.SILayer.HardwareWrapper.HardwareBasicServices
{
    /// <summary>
    /// 四代服务.
    /// </summary>
    public class FourthGenerationRunLineDataCalculateService : AbstractService<FourthGenerationRunLineDataCalculateService>
    {
        /// <summary>
        /// 填充数据标志.
        /// </summary>
        private const int PumpDataFlag = 1358954495;

        /// <summary>
        /// 获取最大的行数.
        /// </summary>
        /// <param name="moduleListInCabinet">箱体中的所有模组.</param>
        /// <returns>此箱体最大扫描方式.</returns>
        private int GetMaxScanMode(List<ModuleInfo> moduleListInCabinet)
        {
            // Starts at zero, so an empty module list yields a scan height of zero and, later, a
            // table with no rows.
            int maxScanMode = 0;
            foreach (ModuleInfo moduleInfo in moduleListInCabinet)
            {
                // ScanType is compared by its integer value; the largest one sets how many scan
                // rows every data group gets in the table.
                if (maxScanMode < (int)moduleInfo.ScanType)
                {
                    maxScanMode = (int)moduleInfo.ScanType;
                }
            }

            return maxScanMode;
        }

        /// <summary>
        /// 计算实际数据组个数.
        /// </summary>
        /// <param name="moduleListInCabinet">排序关系.</param>
        /// <returns>实际数据组个数.</returns>
        private int GetRealDataGroupCount(List<ModuleInfo> moduleListInCabinet)
        {
            // Collects each distinct non-negative DataGroupInCabinet across all modules; a group
            // shared by several modules counts once, so the result is the number of groups in use,
            // not the highest index.
            List<int> dataGroupInCabinetList = new List<int>();
            foreach (ModuleInfo moduleInfo in moduleListInCabinet)
            {
                // Modules with a null or empty group array add nothing here.
                if (moduleInfo.ModuleGroupInfoArr != null &&
                    moduleInfo.ModuleGroupInfoArr.Length != 0)
                {
                    foreach (var moduleGroupInfo in moduleInfo.ModuleGroupInfoArr)
                    {
                        if (moduleGroupInfo.DataGroupInCabinet >= 0 &&
                            !dataGroupInCabinetList.Contains(moduleGroupInfo.DataGroupInCabinet))
                        {
                            dataGroupInCabinetList.Add(moduleGroupInfo.DataGroupInCabinet);
                        }
                    }
                }
            }

            return dataGroupInCabinetList.Count;
        }

        /// <summary>
        /// 计算物理数据组.
        /// </summary>
        /// <param name="moduleListInCabinet">模组列表.</param>
        /// <returns>物理数据组个数.</returns>
        private int GetPhysicalDataGroupCount(List<ModuleInfo> moduleListInCabinet)
        {
            // Takes the highest group index plus one, so gaps count: groups 0 and 2 in use give 3
            // here, while the real count is 2.
            int physicalDataGroupCount = 0;
            foreach (ModuleInfo moduleInfo in moduleListInCabinet)
            {
                foreach (var moduleGroupInfo in moduleInfo.ModuleGroupInfoArr)
                {
                    physicalDataGroupCount = Math.Max(
                        physicalDataGroupCount,
                        moduleGroupInfo.DataGroupInCabinet + 1);
                }
            }

            // Taking the larger of the two makes the result at least the number of distinct
            // groups; when every index is negative, both are zero.
            int realDataGroupCount = this.GetRealDataGroupCount(moduleListInCabinet);
            return Math.Max(physicalDataGroupCount, realDataGroupCount);
        }

        /// <summary>
        /// 计算Runline长度.
        /// </summary>
        /// <param name="maxScanMode">行数.</param>
        /// <param name="maxSumOfScanPointInGroup">最大列数.</param>
        /// <param name="logicalTotalDataGroupCount">最大数据组数.</param>
        /// <param name="isLargePayLoad">是否大负载.</param>
        /// <returns>Runline长度.</returns>
        private int GetRunLineSize(
            int maxScanMode,
            int maxSumOfScanPointInGroup,
            int logicalTotalDataGroupCount,
            bool isLargePayLoad)
        {
            // Each entry takes two bytes normally and four with large payload; CalculateRunLines
            // always sets large payload, so there the size is entries times four. Example: 16 scan
            // rows, 128 points and 4 groups give 8192 entries and 32768 bytes.
            int sizeOfPoint = 2;
            if (isLargePayLoad)
            {
                sizeOfPoint = 4;
            }

            // 一个RunLine一个数字表示
            return (maxScanMode * maxSumOfScanPointInGroup * logicalTotalDataGroupCount) * sizeOfPoint;
        }

        /// <summary>
        /// 获取数据组一个点列的最大点数，及每个数据组的实际PointTableMaxLength.
        /// </summary>
        /// <param name="sortedModuleList">模组列表.</param>
        /// <param name="physicalDataGroupCount">物理数据组数.</param>
        /// <param name="eachGroupTotalPointInTable">每个数据组的总点数.</param>
        /// <param name="eachSubGroupContainPointArrayList">逻辑数据组下每个连接位置的总点数.</param>
        /// <returns>最大的一行点数.</returns>
        private int GetMaxSumOfScanPointInGroup(
            List<ModuleInfo> sortedModuleList,
            int physicalDataGroupCount,
            out Dictionary<int, int> eachGroupTotalPointInTable,
            out List<int[]> eachSubGroupContainPointArrayList)
        {
            int maxSumOfScanPointInGroup = 0;
            eachGroupTotalPointInTable = new Dictionary<int, int>();
            eachSubGroupContainPointArrayList = new List<int[]>();

            // Each physical group gets a zero total and a 255-slot array indexed by connect index,
            // so connect indices seen here must lie from 0 to 254.
            for (int i = 0; i < physicalDataGroupCount; i++)
            {
                // 构建每个数组位置的点数数组
                eachSubGroupContainPointArrayList.Add(new int[255]);
                eachGroupTotalPointInTable.Add(i, 0);
            }

            // 按物理数据组计算每个数据组的总点数
            for (int i = 0; i < sortedModuleList.Count; i++)
            {
                // Runs before ModuleCascadePretreat, so connect indices here are still the values
                // PrepareConnectIndex copied from ConnectIndex.
                int moduleGroupInfoArrLength = sortedModuleList[i].ModuleGroupInfoArr.Length;
                for (int j = 0; j < moduleGroupInfoArrLength; j++)
                {
                    int subGroupIndex = sortedModuleList[i].ModuleGroupInfoArr[j].DataGroupInCabinet;
                    int connectIndexOfRunLine = sortedModuleList[i].ModuleGroupInfoArr[j].ConnectIndexOfRunLine;
                    // Links to groups outside the physical range are skipped. A module adds its
                    // whole TotalPointInTable to each group it links to, once per link, but the
                    // per-connect slot is overwritten: two modules on one connect index leave only
                    // the later count in the slot, while both are in the total.
                    if (subGroupIndex >= 0 && subGroupIndex < physicalDataGroupCount)
                    {
                        eachGroupTotalPointInTable[subGroupIndex] += sortedModuleList[i].TotalPointInTable;
                        eachSubGroupContainPointArrayList[subGroupIndex][connectIndexOfRunLine] =
                            sortedModuleList[i].TotalPointInTable;
                    }
                }
            }

            // 计算最大长度
            maxSumOfScanPointInGroup = 0;
            // Example: two 64-point modules in group 0 and one 32-point module in group 1 give
            // totals 128 and 32, so every group's run is 128 points long.
            foreach (int totalPointInTable in eachGroupTotalPointInTable.Values)
            {
                maxSumOfScanPointInGroup = Math.Max(maxSumOfScanPointInGroup, totalPointInTable);
            }

            return maxSumOfScanPointInGroup;
        }

        /// <summary>
        /// 获取每个物理数据组，每个连接位置的总点数，方便计算Seg1的值.
        /// </summary>
        /// <param name="sortedModuleList">模组排序列表.</param>
        /// <returns>返回物理数据组下，连接位置对应的点数.</returns>
        private Dictionary<int, Dictionary<int, int>> GetSubGroupPointDictionary(
            List<ModuleInfo> sortedModuleList)
        {
            // Unlike the arrays from GetMaxSumOfScanPointInGroup, this sums points per connect
            // index and keeps any group index, negative ones included. CalculatePointInTable calls
            // it after the connect indices are reversed, so its inner keys are the reversed
            // values.
            Dictionary<int, Dictionary<int, int>> groupPointNumDic = new Dictionary<int, Dictionary<int, int>>();
            for (int i = 0; i < sortedModuleList.Count; i++)
            {
                int moduleGroupInfoLength = sortedModuleList[i].ModuleGroupInfoArr.Length;
                for (int j = 0; j < moduleGroupInfoLength; j++)
                {
                    int physicalIndex = sortedModuleList[i].ModuleGroupInfoArr[j].DataGroupInCabinet;
                    int connectIndex = sortedModuleList[i].ModuleGroupInfoArr[j].ConnectIndexOfRunLine;

                    if (groupPointNumDic.ContainsKey(physicalIndex))
                    {
                        if (groupPointNumDic[physicalIndex].ContainsKey(connectIndex))
                        {
                            groupPointNumDic[physicalIndex][connectIndex] += sortedModuleList[i].TotalPointInTable;
                        }
                        else
                        {
                            groupPointNumDic[physicalIndex].Add(connectIndex, sortedModuleList[i].TotalPointInTable);
                        }
                    }
                    else
                    {
                        Dictionary<int, int> tmp = new Dictionary<int, int>();
                        tmp.Add(connectIndex, sortedModuleList[i].TotalPointInTable);
                        groupPointNumDic.Add(physicalIndex, tmp);
                    }
                }
            }

            return groupPointNumDic;
        }

        /// <summary>
        /// 获取数据组偏移点数.
        /// </summary>
        /// <param name="maxSumOfScanPointInGroup">标准数据长度.</param>
        /// <param name="eachGroupTotalPointInTable">每个物理数据组下总点数.</param>
        /// <param name="eachSubGroupContainPointArrayList">每个物理数据组每个连接位置的点数情况.</param>
        /// <param name="groupIndex">物理数据组.</param>
        /// <param name="connectIndex">连接位置.</param>
        /// <returns>偏移点数.</returns>
        private int GetOffSetPoint(
            int maxSumOfScanPointInGroup,
            Dictionary<int, int> eachGroupTotalPointInTable,
            List<int[]> eachSubGroupContainPointArrayList,
            int groupIndex,
            int connectIndex)
        {
            int offSetPoint = 0;
            // A group index with no entry in the totals dictionary is treated as empty and shifted
            // by the full run length.
            if (groupIndex < 0 || groupIndex >= eachGroupTotalPointInTable.Count)
            {
                offSetPoint = maxSumOfScanPointInGroup;
            }
            else
            {
                // Groups shorter than the longest are right-aligned. With a 128-point run and a
                // group total of 32, the offset is 96, so that group's points fill positions 96 to
                // 127 and the first 96 stay filler.
                offSetPoint = maxSumOfScanPointInGroup - eachGroupTotalPointInTable[groupIndex];
            }

            return offSetPoint;
        }

        /// <summary>
        /// 返回连接位置所有点数总和.
        /// </summary>
        /// <param name="groupPointNumDic">物理数据组下连接位置的点数字典.</param>
        /// <param name="groupIndex">物理数据组Index.</param>
        /// <param name="connectIndex">连接组Index.</param>
        /// <returns>物理数据组的Offset点数.</returns>
        private int GetConnectPointNum(
            Dictionary<int, Dictionary<int, int>> groupPointNumDic,
            int groupIndex,
            int connectIndex)
        {
            // Sums the points of every lower connect index in the same group, which gives where
            // this link's points start within the group's run. Example: after reversal, links at 1
            // and 2 with 64 points each give 0 for index 1 and 64 for index 2. A missing group or
            // index adds nothing.
            int connectPoint = 0;
            if (groupPointNumDic.ContainsKey(groupIndex))
            {
                for (int i = 0; i < connectIndex; i++)
                {
                    if (groupPointNumDic[groupIndex].ContainsKey(i))
                    {
                        connectPoint += groupPointNumDic[groupIndex][i];
                    }
                }
            }

            return connectPoint;
        }

        /// <summary>
        /// 设置一个逻辑数据组下一个子数据组的点表信息到大表储存结构中.
        /// </summary>
        /// <param name="pointTableArrayListListList">存所有点的地点.</param>
        /// <param name="groupIndex">物理数据组.</param>
        /// <param name="connectIndex">连接位置.</param>
        /// <param name="totalPointInTable">物理数据组的长度.</param>
        /// <param name="offsetPoint">偏移点数.</param>
        /// <param name="subGroupPointTableList">每个子数据组的点表信息.</param>
        /// <param name="biasX">子数据组整体水平偏移量.</param>
        /// <param name="biasY">子数据组整体垂直偏移量.</param>
        /// <param name="lineBias">同列的水平或垂直偏移量.</param>
        /// <param name="dataDirection">数据顺序.</param>
        /// <param name="connectPoint">连接位置的总点数.</param>
        private void ResetGroupPointTable(
            ref List<List<List<int[]>>> pointTableArrayListListList,
            int groupIndex,
            int connectIndex,
            int totalPointInTable,
            int offsetPoint,
            List<ModulePointInfo[]> subGroupPointTableList,
            int biasX,
            int biasY,
            int lineBias,
            ModuleDataDirectionType dataDirection,
            int connectPoint)
        {
            try
            {
                int offset = offsetPoint * 2;
                // Rows of the sub-group grid are scan rows and columns are positions inside the
                // module, as built by GetSubGroupPointTableDatas.
                for (int i = 0; i < subGroupPointTableList.Count; i++)
                {
                    // 历遍所有行
                    for (int j = 0; j < subGroupPointTableList[i].Length; j++)
                    {
                        var pointX = subGroupPointTableList[i][j].X;
                        var pointY = subGroupPointTableList[i][j].Y;

                        // Grid slots left at their -1 defaults are skipped here. A point is
                        // skipped only when both coordinates are negative, so a point with only
                        // one negative coordinate is still written.
                        if (pointY < 0 && pointX < 0)
                        {
                            // 无效点
                            continue;
                        }

                        // 计算X
                        int innerX = pointX + biasX;
                        // lineBias shifts only the axis across the data direction: X for vertical
                        // data, Y for horizontal. CalculatePointInTable passes zero, so the
                        // module's OffsetX and OffsetY are the only shift.
                        if (dataDirection == ModuleDataDirectionType.Vertical)
                        {
                            innerX = innerX - lineBias;
                        }

                        // 计算Y
                        int innerY = pointY + biasY;
                        if (dataDirection == ModuleDataDirectionType.Horizontal)
                        {
                            innerY = innerY - lineBias;
                        }

                        // 获取当前位置，计算当前数据组对应于大表（数据组分开后可以是物理也可以是逻辑）
                        int logicalDataGroup = groupIndex;
                        int scanIndex = subGroupPointTableList[i][j].ScanIndex;
                        // A point's slot is its own position, moved past the points of modules
                        // ahead of it on the chain (connectPoint) and past the group's leading
                        // padding (offsetPoint). Example: PositionIndex 5, connectPoint 64 and
                        // offset 0 give slot 69.
                        int innerPositionIndex = subGroupPointTableList[i][j].PositionIndex
                            + connectPoint
                            + offsetPoint;

                        // The physical group index is used directly as the first index into a
                        // table sized by the logical group count.
                        pointTableArrayListListList[logicalDataGroup][scanIndex][innerPositionIndex][0] = innerX;
                        pointTableArrayListListList[logicalDataGroup][scanIndex][innerPositionIndex][1] = innerY;
                    }
                }
            }
            catch (Exception ex)
            {
                // An out-of-range index throws inside the loop. The exception is logged and the
                // rest of this sub-group's points are not written, while the caller goes on with
                // its next link.
                DefaultLogger.Instance.Log(
                    "FourthGenerationRunLineDataCalculateService",
                    "ResetGroupPointTable Exception=" + ex.ToString());
            }
        }

        /// <summary>
        /// 返回模组X轴和Y轴的点数分布情况.
        /// </summary>
        /// <param name="pointInfoArray">该模组的点数列表.</param>
        /// <param name="groupInfoArr">模组的连接情况.</param>
        /// <param name="maxGroupHeight">数据组的最大高度.</param>
        /// <param name="maxGroupWidth">数据组的最大宽度.</param>
        /// <returns>每个数据组的点数排布情况.</returns>
        private Dictionary<int, List<ModulePointInfo[]>> GetSubGroupPointTableDatas(
            ModulePointInfo[] pointInfoArray,
            ModuleGroupInfo[] groupInfoArr,
            int maxGroupHeight,
            int maxGroupWidth)
        {
            Dictionary<int, List<ModulePointInfo[]>> subGroupPointTableList =
                new Dictionary<int, List<ModulePointInfo[]>>();

            // 获取所有数据点的物理数据组
            List<int> groupIndexArray = new List<int>();
            // The first pass finds each cabinet data group that this module's points map to,
            // looked up through the module's group links by each point's DataGroupIndex.
            if (pointInfoArray != null &&
                pointInfoArray.Length != 0)
            {
                for (int i = 0; i < pointInfoArray.Length; i++)
                {
                    int dataGroupInCabinet = ModuleGroupInfo.GetDataGroupInCabinet(
                        groupInfoArr,
                        pointInfoArray[i].DataGroupIndex);
                    if (!groupIndexArray.Contains(dataGroupInCabinet))
                    {
                        groupIndexArray.Add(dataGroupInCabinet);
                    }
                }
            }

            // 初始化
            for (int i = 0; i < groupIndexArray.Count; i++)
            {
                // Each such group gets a maxGroupHeight by maxGroupWidth grid of placeholder
                // points with X and Y at -1, which ResetGroupPointTable skips;
                // CalculatePointInTable passes the scan height and the module's TotalPointInTable.
                List<ModulePointInfo[]> arrayListListPointInfo = new List<ModulePointInfo[]>();
                for (int j = 0; j < maxGroupHeight; j++)
                {
                    ModulePointInfo[] arrayPointinfo = new ModulePointInfo[maxGroupWidth];
                    for (int k = 0; k < maxGroupWidth; k++)
                    {
                        arrayPointinfo[k] = new ModulePointInfo
                        {
                            X = -1,
                            Y = -1
                        };
                    }

                    arrayListListPointInfo.Add(arrayPointinfo);
                }

                subGroupPointTableList.Add(groupIndexArray[i], arrayListListPointInfo);
            }

            // 重新分配数组，每个坐标重新赋值一个点
            if (pointInfoArray != null &&
                pointInfoArray.Length != 0)
            {
                for (int i = 0; i < pointInfoArray.Length; i++)
                {
                    ModulePointInfo onePoint = pointInfoArray[i];
                    int dataGroupInCabinet = ModuleGroupInfo.GetDataGroupInCabinet(
                        groupInfoArr,
                        onePoint.DataGroupIndex);
                    // The second pass puts each point at its ScanIndex row and PositionIndex
                    // column. A later point with the same row and column replaces the earlier one,
                    // and indices beyond the grid throw.
                    subGroupPointTableList[dataGroupInCabinet][onePoint.ScanIndex][onePoint.PositionIndex] = onePoint;
                }
            }

            return subGroupPointTableList;
        }

        /// <summary>
        /// 模组排序算法.
        /// </summary>
        /// <param name="cabinetConstructionInfo">箱体基本信息.</param>
        /// <returns>内存排序的集合列表.</returns>
        private List<ModuleInfo> SortModuleInfosByN(CabinetConstructionInfo cabinetConstructionInfo)
        {
            // Insertion sort into a growing array, so that modules end up ordered by OffsetX, then
            // by OffsetY, both ascending.
            ModuleInfo[] rawArray = cabinetConstructionInfo.ModuleInfos;
            ModuleInfo[] sortArray = new ModuleInfo[0];

            for (var i = 0; i < rawArray.Length; i++)
            {
                var moduleNeedSort = rawArray[i];

                // 第一个不需排序
                if (sortArray.Length == 0)
                {
                    sortArray = sortArray.AppendRefrence(moduleNeedSort);
                    continue;
                }

                // Defaults to the end, so a module that sorts after everything already placed is
                // appended.
                int insertIndex = sortArray.Length;

                for (int j = 0; j < sortArray.Length; j++)
                {
                    var currentModuleInfo = sortArray[j];

                    if (moduleNeedSort.OffsetX < currentModuleInfo.OffsetX)
                    {
                        insertIndex = j;
                        break;
                    }

                    // With equal X, a module goes before the first one whose Y is equal or larger,
                    // so among modules with identical offsets the one met later ends up first.
                    // Example: offsets (0,0), (0,64), (0,0) in that order sort to third, first,
                    // second.
                    if (moduleNeedSort.OffsetX == currentModuleInfo.OffsetX)
                    {
                        if (moduleNeedSort.OffsetY <= currentModuleInfo.OffsetY)
                        {
                            insertIndex = j;
                            break;
                        }
                    }
                }

                // Rebuilds the array as the slice before insertIndex, then the new module, then
                // the slice from insertIndex on.
                ModuleInfo[] subBefore = new ModuleInfo[0];
                subBefore = ArrayUtils.CopyRefrence(ArrayUtils.SliceRefrence(sortArray, 0, insertIndex));
                subBefore = subBefore.AppendRefrence(moduleNeedSort);
                subBefore = subBefore.AppendRefrence(ArrayUtils.SliceRefrence(sortArray, insertIndex));
                sortArray = subBefore;
            }

            return sortArray.ToList();
        }

        /// <summary>
        /// 计算点表.
        /// </summary>
        /// <param name="sortModules">模组列表.</param>
        /// <param name="maxScanMode">最大行数.</param>
        /// <param name="maxSumOfScanPointInGroup">最大数据长度.</param>
        /// <param name="logicalTotalDataGroupNum">逻辑数据组个数.</param>
        /// <param name="eachGroupTotalPointInTable">每个物理数据组总点数.</param>
        /// <param name="eachSubGroupContainPointArrayList">每个子分组含点数列表.</param>
        /// <returns>考虑物理数据组的点数算法.</returns>
        public List<List<List<int[]>>> CalculatePointInTable(
            List<ModuleInfo> sortModules,
            int maxScanMode,
            int maxSumOfScanPointInGroup,
            int logicalTotalDataGroupNum,
            Dictionary<int, int> eachGroupTotalPointInTable,
            List<int[]> eachSubGroupContainPointArrayList)
        {
            List<List<List<int[]>>> pointTableArrayListListList = new List<List<List<int[]>>>();

            try
            {
                // QX[逻辑数据组][列][行]
                for (int i = 0; i < logicalTotalDataGroupNum; i++)
                {
                    // The table's shape is [logical group][scan row][position], and each entry is
                    // an X,Y pair.
                    List<List<int[]>> pointTableArrayListList = new List<List<int[]>>();
                    for (int j = 0; j < maxScanMode; j++)
                    {
                        List<int[]> pointTableArrayList = new List<int[]>();
                        for (int k = 0; k < maxSumOfScanPointInGroup; k++)
                        {
                            int[] array = new int[2];
                            // Each slot starts as PumpDataFlag in both coordinates; slots that no
                            // point overwrites stay that way and become filler entries in the run
                            // line.
                            array[0] = PumpDataFlag;
                            array[1] = PumpDataFlag;

                            pointTableArrayList.Add(array);
                        }

                        pointTableArrayListList.Add(pointTableArrayList);
                    }

                    pointTableArrayListListList.Add(pointTableArrayListList);
                }

                // Built from the connect indices after ModuleCascadePretreat, so positions follow
                // the reversed chain order.
                Dictionary<int, Dictionary<int, int>> groupPointNumDic = this.GetSubGroupPointDictionary(sortModules);

                // Modules are visited in sorted order, but their slots come from connect indices,
                // so the order matters only when two points land on the same slot: the later
                // module's point stays.
                for (int i = 0; i < sortModules.Count; i++)
                {
                    int moduleGroupInfoLength = sortModules[i].ModuleGroupInfoArr.Length;

                    // Splits this module's points into one grid per data group, so that each link
                    // below can take its own grid.
                    Dictionary<int, List<ModulePointInfo[]>> subGroupPointTableList =
                        this.GetSubGroupPointTableDatas(
                        sortModules[i].ModulePointInfos,
                        sortModules[i].ModuleGroupInfoArr,
                        maxScanMode,
                        sortModules[i].TotalPointInTable);

                    for (int j = 0; j < moduleGroupInfoLength; j++)
                    {
                        // A module with several links is placed once per link, each time with that
                        // link's own grid, offset and chain start.
                        int subGroupIndex = sortModules[i].ModuleGroupInfoArr[j].DataGroupInCabinet;
                        int connectIndexOfRunLine = sortModules[i].ModuleGroupInfoArr[j].ConnectIndexOfRunLine;
                        ModuleDataDirectionType dataDirection = sortModules[i].DataDirectionType;
                        int biasX = 0;
                        int biasY = 0;

                        // The module's offsets move its local point coordinates into cabinet
                        // coordinates.
                        biasX = sortModules[i].OffsetX;
                        biasY = sortModules[i].OffsetY;

                        // 如果不存在则不增加
                        if (!subGroupPointTableList.ContainsKey(subGroupIndex))
                        {
                            // A link whose group holds none of this module's points writes
                            // nothing.
                            continue;
                        }

                        int offSetPoint = this.GetOffSetPoint(
                            maxSumOfScanPointInGroup,
                            eachGroupTotalPointInTable,
                            eachSubGroupContainPointArrayList,
                            subGroupIndex,
                            connectIndexOfRunLine);

                        int connectPointNum = this.GetConnectPointNum(
                            groupPointNumDic,
                            subGroupIndex,
                            connectIndexOfRunLine);

                        this.ResetGroupPointTable(
                            ref pointTableArrayListListList,
                            subGroupIndex,
                            connectIndexOfRunLine,
                            sortModules[i].TotalPointInTable,
                            offSetPoint,
                            subGroupPointTableList[subGroupIndex],
                            biasX,
                            biasY,
                            0,
                            sortModules[i].DataDirectionType,
                            connectPointNum);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while building are logged, and the table as filled so far is returned.
                DefaultLogger.Instance.Log(string.Empty, "CalculatePointInTable Exception=" + ex.ToString());
            }

            return pointTableArrayListListList;
        }

        /// <summary>
        /// 通过逻辑数据组转实际的数据组.
        /// </summary>
        /// <param name="isLargePayLoad">是否大负载.</param>
        /// <param name="zs">坐标列表.</param>
        /// <returns>返回字节流.</returns>
        private byte[] GetPointTableFromSZ(bool isLargePayLoad, int[] zs)
        {
            // Packs each entry little-endian, low byte first; in two-byte mode only the low 16
            // bits are kept. Example: 515 becomes 03 02 in two-byte mode and 03 02 00 00 in
            // four-byte mode.
            int sizeOfPoint = 2;
            if (isLargePayLoad)
            {
                sizeOfPoint = 4;
            }

            byte[] buf = new byte[zs.Length * sizeOfPoint];
            for (int i = 0; i < zs.Length; i++)
            {
                if (isLargePayLoad != true)
                {
                    buf[i * sizeOfPoint] = (byte)(zs[i]);
                    buf[(i * sizeOfPoint) + 1] = (byte)(zs[i] >> 8);
                }
                else
                {
                    buf[i * sizeOfPoint] = (byte)(zs[i]);
                    buf[(i * sizeOfPoint) + 1] = (byte)(zs[i] >> 8);
                    buf[(i * sizeOfPoint) + 2] = (byte)(zs[i] >> 0x10);
                    buf[(i * sizeOfPoint) + 3] = (byte)(zs[i] >> 0x18);
                }
            }

            return buf;
        }

        /// <summary>
        /// 模组级联预处理.
        /// </summary>
        /// <param name="sortModules">模组列表.</param>
        /// <param name="logicalTotalDataGroupCount">最大数据组数.</param>
        private void ModuleCascadePretreat(List<ModuleInfo> sortModules, int logicalTotalDataGroupCount)
        {
            // Runs over logical group indices, while links name physical groups, so links to
            // groups at or above the logical count keep their connect index.
            for (int i = 0; i < logicalTotalDataGroupCount; i++)
            {
                int maxConnectIndex = this.GetMaxConnectIndex(sortModules, i);
                this.ModifyConnectIndex(sortModules, i, maxConnectIndex);
            }
        }

        /// <summary>
        /// 获取物理数据组最大连接位置.
        /// </summary>
        /// <param name="sortModules">模组列表.</param>
        /// <param name="logicalTotalDataGroup">物理数据组.</param>
        /// <returns>最大连接位置.</returns>
        private int GetMaxConnectIndex(List<ModuleInfo> sortModules, int logicalTotalDataGroup)
        {
            // Starts at zero, so a group with no links yields zero.
            int maxConnectIndex = 0;
            foreach (var moduleInfo in sortModules)
            {
                foreach (ModuleGroupInfo moduleGroupInfo in moduleInfo.ModuleGroupInfoArr)
                {
                    if (moduleGroupInfo.DataGroupInCabinet == logicalTotalDataGroup)
                    {
                        maxConnectIndex = Math.Max(maxConnectIndex, moduleGroupInfo.ConnectIndexOfRunLine);
                    }
                }
            }

            return maxConnectIndex;
        }

        /// <summary>
        /// 修改连接顺序，把连接顺序逆序处理.
        /// </summary>
        /// <param name="sortModules">模组列表.</param>
        /// <param name="logicalTotalDataGroup">物理数据组.</param>
        /// <param name="maxConnectIndex">最大连接位置.</param>
        private void ModifyConnectIndex(List<ModuleInfo> sortModules, int logicalTotalDataGroup, int maxConnectIndex)
        {
            foreach (var moduleInfo in sortModules)
            {
                foreach (ModuleGroupInfo moduleGroupInfo in moduleInfo.ModuleGroupInfoArr)
                {
                    if (moduleGroupInfo.DataGroupInCabinet == logicalTotalDataGroup)
                    {
                        // Reverses the chain and shifts it up by one: indices 0, 1, 2 with maximum
                        // 2 become 3, 2, 1. Non-negative inputs therefore map to 1 or more, so
                        // GetConnectPointNum finds nothing at index 0.
                        moduleGroupInfo.ConnectIndexOfRunLine = maxConnectIndex - moduleGroupInfo.ConnectIndexOfRunLine + 1;
                    }
                }
            }
        }

        /// <summary>
        /// 将连接关系赋给四代大表.
        /// </summary>
        /// <param name="cabinetConstructionInfo">箱体信息.</param>
        private void PrepareConnectIndex(CabinetConstructionInfo cabinetConstructionInfo)
        {
            // Resets every link's run-line connect index from ConnectIndex before
            // ModuleCascadePretreat reverses the run-line value in place.
            foreach (var moduleInfo in cabinetConstructionInfo.ModuleInfos)
            {
                foreach (ModuleGroupInfo moduleGroupInfo in moduleInfo.ModuleGroupInfoArr)
                {
                    moduleGroupInfo.ConnectIndexOfRunLine = moduleGroupInfo.ConnectIndex;
                }
            }
        }

        /// <summary>
        /// 更新箱体数据组.
        /// </summary>
        /// <param name="cabinetConstructionInfo">箱体基本信息.</param>
        public void UpdateCabinetDataGroup(CabinetConstructionInfo cabinetConstructionInfo)
        {
            // Computes and stores only the three group counts, the same way CalculateRunLines
            // does, without touching connect indices or building a table.
            List<ModuleInfo> sortModules = this.SortModuleInfosByN(cabinetConstructionInfo);

            // 基础数据.表示箱体真实数据组个数
            int realDataGroupCount = this.GetRealDataGroupCount(sortModules);

            // 基础数据.表示物理数据组个数
            int physicalDataGroupCount = this.GetPhysicalDataGroupCount(sortModules);

            cabinetConstructionInfo.PhysicalDataGroupCount = physicalDataGroupCount;
            cabinetConstructionInfo.RealDataGroupCount = realDataGroupCount;

            // 逻辑数据组，是实际数据组经过DMLayer.Object.DMCustomTransform.RealDataGroupToLogicalFourthGeneration转换过来的
            int logicalTotalDataGroupCount = DMCustomTransform.RealDataGroupToLogicalFourthGeneration(
                physicalDataGroupCount,
                (ModuleScreenDriverType)cabinetConstructionInfo.ModuleScreenDriverType);

            cabinetConstructionInfo.LogicalDataGroupCount = logicalTotalDataGroupCount;
        }

        /// <summary>
        /// 计算Runline，并保存到箱体信息中.
        /// </summary>
        /// <param name="cabinetConstructionInfo">箱体基本信息.</param>
        /// <returns>Runline字节数组.</returns>
        public byte[] CalculateRunLines(CabinetConstructionInfo cabinetConstructionInfo)
        {
            // 参数赋值
            this.PrepareConnectIndex(cabinetConstructionInfo);

            // 大小设置（请在调用之前先判断本箱体是否需要大负载数据）
            cabinetConstructionInfo.IsLargePayLoad = true;

            // 基础数据模组排序
            List<ModuleInfo> sortModules = this.SortModuleInfosByN(cabinetConstructionInfo);

            // 基础数据.表示箱体真实数据组个数
            int realDataGroupCount = this.GetRealDataGroupCount(sortModules);

            // 基础数据.表示物理数据组个数
            int physicalDataGroupCount = this.GetPhysicalDataGroupCount(sortModules);

            // The counts are written back before the table is built, so they are already set if a
            // later step throws.
            cabinetConstructionInfo.PhysicalDataGroupCount = physicalDataGroupCount;
            cabinetConstructionInfo.RealDataGroupCount = realDataGroupCount;

            // 逻辑数据组，是实际数据组经过DMLayer.Object.DMCustomTransform.RealDataGroupToLogicalFourthGeneration转换过来的
            int logicalTotalDataGroupCount = DMCustomTransform.RealDataGroupToLogicalFourthGeneration(
                physicalDataGroupCount,
                (ModuleScreenDriverType)cabinetConstructionInfo.ModuleScreenDriverType);

            // 基础数据.表示箱体的最大扫描行数
            int maxScanMode = this.GetMaxScanMode(sortModules);

            // The logical count sizes the table's first dimension and sets how many entries are
            // interleaved at each position of the run line.
            cabinetConstructionInfo.LogicalDataGroupCount = logicalTotalDataGroupCount;

            // 基础数据.表示每个物理数据组总点数的字典Dic{physicalDataGroup,totalPointNum}
            // eachGroupTotalPointInTable
            // 基础数据.表示物理数据组点总数的最大值
            Dictionary<int, int> eachGroupTotalPointInTable;

            // 基础数据.表示物理数据组下，记录每个连接位置的点数的列表List<ConnectIndex, PointNum>
            // eachSubGroupContainPointArrayList
            List<int[]> eachSubGroupContainPointArrayList;

            // 基础数据.表示物理数据组最大点数之和
            // maxSumOfScanPointInGroup
            int maxSumOfScanPointInGroup = this.GetMaxSumOfScanPointInGroup(
                sortModules,
                physicalDataGroupCount,
                out eachGroupTotalPointInTable,
                out eachSubGroupContainPointArrayList);

            // 物理数据组同模组级联预处理
            this.ModuleCascadePretreat(sortModules, logicalTotalDataGroupCount);

            // 生成[逻辑数据组][行][列]大表
            List<List<List<int[]>>> pointTableArrayListListList = this.CalculatePointInTable(
                sortModules,
                maxScanMode,
                maxSumOfScanPointInGroup,
                logicalTotalDataGroupCount,
                eachGroupTotalPointInTable,
                eachSubGroupContainPointArrayList);

            // 生成序列化的SZIndex列表
            int[] pointTableSZ = new int[maxScanMode * maxSumOfScanPointInGroup * logicalTotalDataGroupCount];

            // Flattens scan row by scan row and position by position, with logical groups
            // innermost, so the entries for all groups at one position sit next to each other:
            // index = (scan row × run length + position) × group count + group.
            int arrrayZIndex = 0;
            for (int scanModelIndex = 0; scanModelIndex < maxScanMode; scanModelIndex++)
            {
                for (int positionIndex = 0; positionIndex < maxSumOfScanPointInGroup; positionIndex++)
                {
                    for (int groupIndex = 0; groupIndex < logicalTotalDataGroupCount; groupIndex++)
                    {
                        // A slot counts as filler if either coordinate still holds the flag.
                        if (pointTableArrayListListList[groupIndex][scanModelIndex][positionIndex][0] == PumpDataFlag ||
                            pointTableArrayListListList[groupIndex][scanModelIndex][positionIndex][1] == PumpDataFlag)
                        {
                            // The filler value is stored unchanged and is then packed like any
                            // other entry.
                            pointTableSZ[arrrayZIndex] = PumpDataFlag;
                            arrrayZIndex++;
                            continue;
                        }

                        // Every other slot becomes the cabinet pixel index Y × Width + X. Example:
                        // Width 256, X 3 and Y 2 give 515.
                        pointTableSZ[arrrayZIndex] =
                            (pointTableArrayListListList[groupIndex][scanModelIndex][positionIndex][1]
                            * cabinetConstructionInfo.Width)
                            + pointTableArrayListListList[groupIndex][scanModelIndex][positionIndex][0];

                        arrrayZIndex++;
                    }
                }
            }

            // Computed for the debug line below; it equals the length of the byte array that
            // GetPointTableFromSZ returns.
            int runLineSize = this.GetRunLineSize(
                maxScanMode,
                maxSumOfScanPointInGroup,
                logicalTotalDataGroupCount,
                cabinetConstructionInfo.IsLargePayLoad);

            Debug.WriteLine(
                $"四代大表信息: realDataGroupCount={realDataGroupCount}, " +
                $"physicalDataGroupCount={physicalDataGroupCount}, " +
                $"logicalTotalDataGroupCount={logicalTotalDataGroupCount}," +
                $"maxScanMode={maxScanMode}, " +
                $"maxSumOfScanPointInGroup={maxSumOfScanPointInGroup}, " +
                $"isLargePayLoad={cabinetConstructionInfo.IsLargePayLoad}, " +
                $"runLineSize={runLineSize}");

            // IsLargePayLoad was set to true above, so each entry becomes four bytes.
            return this.GetPointTableFromSZ(
                cabinetConstructionInfo.IsLargePayLoad,
                pointTableSZ);
        }
    }
}
