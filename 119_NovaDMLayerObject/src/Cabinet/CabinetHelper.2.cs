/*
 * Inspects a cabinet's module layout to check whether every module has usable data-group
 * placements, to find where each cabinet data group starts, and to count how many module groups
 * share one cabinet group. GetIrCabinetGroupDataOutputOnfo uses the private
 * GetIrRegularCabinetEachGroupOffset to turn module point lists and module offsets into one
 * OneGroupInCabinet per cabinet group. It then orders those groups by Y and then X, and emits a
 * lookup table indexed by cabinet group number. No state is shared between calls, and each method
 * reads only the CabinetConstructionInfo it is given.
 */
using Nova.DMLayer.Object.CabinetConstruction;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Nova.DMLayer.Object.Cabinet
{
    /// <summary>
    /// 箱体的相关信息
    /// </summary>
    public class CabinetHelper
    {
        /// <summary>
        /// Prefix for the log entry written from the catch block of
        /// GetIrCabinetGroupDataOutputOnfo.
        /// </summary>
        private const string TAG = "CabinetHelper";

        /// <summary>
        /// 这个用来检查,箱体结构里面的数据是否符合真实存在箱体,不能使用箱体的构造项数组来判断
        /// </summary>
        /// <param name="cabinetConstruction"></param>
        /// <returns></returns>
        public static bool CheckIsExistCabinet(CabinetConstructionInfo cabinetConstruction, out int errorCode)
        {
            // errorCode is 0 on success and also when there are no modules at all; it becomes 1
            // only when modules exist but a module or one of its group placements is unusable.
            errorCode = 0;
            if (cabinetConstruction == null || cabinetConstruction.ModuleInfos == null || cabinetConstruction.ModuleInfos.Length == 0)
            {
                //没有模组,用户完全没有设置任何模组的X  Y, 也确实没有模组
                errorCode = 0;
                return false;
            }
            foreach (var item in cabinetConstruction.ModuleInfos)
            {
                // A module with no group placements fails the whole check with code 1, and the
                // first failing module ends the scan.
                if (item.ModuleGroupInfoArr == null || item.ModuleGroupInfoArr.Length == 0)
                {
                    //没有数据组, 用户没有设置  以及默认的  模组的位置信息. 也就是模组所在的位置信息为0,编号为0的数据组
                    errorCode = 1;
                    return false;
                }

                foreach (var item2 in item.ModuleGroupInfoArr)
                {
                    // An index below zero in either field marks the group as not placed, so the
                    // cabinet is reported as not real.
                    if (item2.DataGroupInCabinet < 0 || item2.ConnectIndex < 0)
                    {
                        //库体上没有模组,默认的值为-1
                        errorCode = 1;
                        return false;
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// 生成箱体的数据组偏移的信息
        /// </summary>
        /// <param name="irCabinetProp"></param>
        /// <returns></returns>
        public static byte[] GetIrCabinetGroupDataOutputOnfo(CabinetConstructionInfo irCabinetProp)
        {
            // Entry i of this list describes cabinet data group i.
            List<byte> frontConnectList = new List<byte>();
            if (irCabinetProp == null || irCabinetProp.ModuleInfos == null || irCabinetProp.ModuleInfos.Length == 0)
            {
                return null;
            }

            try
            {
                // Any exception from here on is logged and yields null. That includes a null list
                // from the helper, and Max on an empty list when every group was skipped.
                List<OneGroupInCabinet> oneGroupList = GetIrRegularCabinetEachGroupOffset(irCabinetProp.ModuleInfos.ToList());

                //先排Y值
                for (int i = 0; i < oneGroupList.Count; i++)
                {
                    // This pairwise swap pass leaves the list in ascending OffSetY order. Entries
                    // with equal Y do not keep their original relative order.
                    for (int j = i + 1; j < oneGroupList.Count; j++)
                    {
                        if (oneGroupList[j].OffSetY < oneGroupList[i].OffSetY)
                        {
                            var temp = oneGroupList[j];
                            oneGroupList[j] = oneGroupList[i];
                            oneGroupList[i] = temp;
                        }
                    }
                }

                //然后把相同的Y值放在一起
                Dictionary<int, List<OneGroupInCabinet>> yGroupDict = oneGroupList.GroupBy(item => item.OffSetY).ToDictionary(x => x.Key, y => y.ToList());
                // The list is rebuilt row by row from the Y buckets, with each row sorted by X, so
                // list positions follow Y first and then X.
                oneGroupList.Clear();
                //然后对于每一个Y值相同的组都根据X值进行排序
                foreach (var item in yGroupDict.Keys)
                {
                    // OrderBy is stable, so groups that share both X and Y keep the order left by
                    // the swap pass.
                    var everyTemp = yGroupDict[item].OrderBy(oneGeoup => oneGeoup.OffSetX).ToList();
                    oneGroupList.AddRange(everyTemp);  //每个Y组的数据重新添加到oneGroupList
                }

                //获取组的个数
                List<byte> dataGroupIndexList = new List<byte>();
                for (int i = 0; i < oneGroupList.Count; i++)
                {
                    // Collects distinct cabinet group indexes in scan order; a group's position in
                    // this list is the value later written for it.
                    if (!dataGroupIndexList.Contains((byte)oneGroupList[i].GroupIndexInCabinet))
                    {
                        dataGroupIndexList.Add((byte)oneGroupList[i].GroupIndexInCabinet);
                    }
                }

                //这样没有硬件信息带过来的时候有问题,按照箱体的配置来计算箱体上数据组的个数, 解决用户添加了两个模组,但是没有设置数据组的编号的问题
                int maxIndex = (int)dataGroupIndexList.Max() + 1;
                // The table covers every index up to the highest one seen and has at least
                // LogicalDataGroupCount entries, so groups without a placement still get a slot.
                int dataGroupNum = Math.Max(maxIndex, irCabinetProp.LogicalDataGroupCount);

                for (int i = 0; i < dataGroupNum; i++)
                {
                    // Example: group 1 at (0,0), group 0 at (64,0) and group 2 at (0,32), with
                    // LogicalDataGroupCount 4, scan as [1,0,2]. maxIndex is 3, dataGroupNum is 4,
                    // and the output is [1,0,2,255].
                    if (dataGroupIndexList.Contains((byte)i))
                    {
                        frontConnectList.Add((byte)dataGroupIndexList.IndexOf((byte)i));
                    }else
                    {
                        frontConnectList.Add(255);//占位
                    }
                }

                return frontConnectList.ToArray();
            }
            catch (Exception ex)
            {
                global::Common.Log.LogHelper.WriteLog(TAG + ".GetIrCabinetGroupDataOutputOnfo", ex);
                return null;
            }
        }


        /// <summary>
        /// 获取规则异型的每个组的位置
        /// </summary>
        /// <param name="moduleInfoList"></param>
        /// <returns></returns>
        private static List<OneGroupInCabinet> GetIrRegularCabinetEachGroupOffset(List<ModuleInfo> moduleInfoList)
        {
            // Returns null for a null or empty list; the caller's try block turns that into a
            // logged null result.
            if (moduleInfoList == null || !(moduleInfoList.Count > 0))
            {
                return null;
            }

            List<OneGroupInCabinet> oneGroupList = new List<OneGroupInCabinet>();
            foreach (var module in moduleInfoList)
            {
                // Buckets this module's points by their data group index within the module.
                var oneModuleDataDict = module.ModulePointInfos.GroupBy(item => item.DataGroupIndex).ToDictionary(item => item.Key, item => item.ToList());
                // Each placement maps a module-local group (DataGroupInModule) to a cabinet group
                // (DataGroupInCabinet).
                foreach (var oneGroup in module.ModuleGroupInfoArr)
                {
                    // A group with no points in this module keeps the offset (0,0).
                    var realModuleOffsetX = 0;
                    var realModuleOffsetY = 0;

                    //获取模组的偏移
                    if (oneModuleDataDict != null && oneModuleDataDict.ContainsKey(oneGroup.DataGroupInModule))
                    {

                        // Points with negative X or Y are excluded. If every point of the group is
                        // negative, this module does not set the group's offset.
                        List<ModulePointInfo> oneGroupPoints = oneModuleDataDict[oneGroup.DataGroupInModule].FindAll(item => item.X >= 0 && item.Y >= 0);
                        if (oneGroupPoints.Count == 0)
                        {
                            continue;
                        }
                        // The minimum X and minimum Y are taken separately, so they may come from
                        // different points. Example: points (4,2) and (1,5) in a module offset by
                        // (64,0) give (65,2).
                        List<int> xList = oneGroupPoints.Select(item => item.X).ToList();
                        List<int> yList = oneGroupPoints.Select(item => item.Y).ToList();
                        realModuleOffsetX = xList.Min() + module.OffsetX;
                        realModuleOffsetY = yList.Min() + module.OffsetY;
                    }

                    // Only the first placement seen for a cabinet group index is kept; later
                    // modules that use the same index do not change its offset.
                    int haveGroupInDict = oneGroupList.FindIndex(item => item.GroupIndexInCabinet == oneGroup.DataGroupInCabinet);
                    if (haveGroupInDict < 0)
                    {
                        oneGroupList.Add(new OneGroupInCabinet { GroupIndexInCabinet = oneGroup.DataGroupInCabinet, OffSetX = realModuleOffsetX, OffSetY = realModuleOffsetY });
                    }

                }

            }

            return oneGroupList;
        }

        /// <summary>
        /// 获取信号线数量
        /// </summary>
        /// <param name="cabinetConstruction"></param>
        /// <returns></returns>
        public static int GetXMChipOneGroupChipNum(CabinetConstructionInfo cabinetConstruction)
        {
            // With no modules the count defaults to 1.
            if (cabinetConstruction == null || cabinetConstruction.ModuleInfos == null || cabinetConstruction.ModuleInfos.Length == 0)
            {
                return 1;
            }

            Dictionary<int, int> groupIndexCount = new Dictionary<int, int>();//组编号累加
            foreach (var item in cabinetConstruction.ModuleInfos)
            {
                // Modules without group placements add nothing to the counts.
                if (item.ModuleGroupInfoArr == null || item.ModuleGroupInfoArr.Length == 0)
                {
                    continue;
                }

                foreach (var item2 in item.ModuleGroupInfoArr)
                {
                    if (groupIndexCount.ContainsKey(item2.DataGroupInCabinet))
                    {
                        groupIndexCount[item2.DataGroupInCabinet] += 1;
                    }
                    else
                    {
                        groupIndexCount.Add(item2.DataGroupInCabinet, 1);
                    }
                }
            }

            // oneGroupCount ends as the largest number of module groups mapped to any single
            // cabinet group.
            int oneGroupCount = 0;
            foreach (var item in groupIndexCount.Keys)
            {
                if (groupIndexCount[item] > oneGroupCount)
                {
                    oneGroupCount = groupIndexCount[item];
                }
            }

            // Returns 0 if the first module's DataGroupDriverChipNumPairArray is null or empty. A
            // result of 0 is possible when no module has any groups.
            if (cabinetConstruction.ModuleInfos[0].DataGroupDriverChipNumPairArray == null || cabinetConstruction.ModuleInfos[0].DataGroupDriverChipNumPairArray.Length == 0)
            {
                return 0;
            }
            // Only the first module's first pair is used. Example: two modules that each map to
            // cabinet groups 0 and 1 give counts {0:2, 1:2}, so oneGroupCount is 2; a
            // DriverChipNum of 8 yields 16.
            return cabinetConstruction.ModuleInfos[0].DataGroupDriverChipNumPairArray[0].DriverChipNum * oneGroupCount;
        }


        /// <summary>
        /// 一个箱体上面一组数据组在箱体上的偏移信息
        /// </summary>
        private class OneGroupInCabinet
        {
            //这个是实际的偏移点
            public int OffSetX { get; set; }
            /// <summary>
            /// Cabinet pixel coordinate: the module offset plus the smallest non-negative point
            /// coordinate of the group; Y is the primary sort key.
            /// </summary>
            public int OffSetY { get; set; }

            //这个是在箱体上的编号
            public int GroupIndexInCabinet { get; set; }
        }
    }
}
