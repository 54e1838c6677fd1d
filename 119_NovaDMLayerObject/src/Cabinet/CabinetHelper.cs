/*
 * Derives per-group facts from a cabinet construction: whether it is complete enough to use, an
 * output-order table for its cabinet data groups, and how many driver chips one group carries. The
 * table is built in two stages. First, a private pass walks every module and records each cabinet
 * group once, with the top-left corner of its lit points in cabinet coordinates. Then the public
 * method orders those records by Y and then X, and turns each group's rank into a byte. The two
 * chip-count methods share no state with the others; each counts how many module entries refer to
 * each cabinet group and uses the largest count.
 */
using Nova.DMLayer.Object.CabinetConstruction;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Nova.DMLayer.Object.Cabinet
{
    /// <summary>
    /// 
    /// </summary>
    public class CabinetHelper
    {
        /// <summary>
        /// Prefixed to the method name in the log entry written when building the output table
        /// throws.
        /// </summary>
        private const string TAG = "CabinetHelper";

        /// <summary>
        /// 
        /// </summary>
        /// <param name="cabinetConstruction"></param>
        /// <param name="errorCode">0 无箱体构建信息  1 箱体构建信息中有模组为空</param>
        /// <returns></returns>
        public static bool CheckIsExistCabinet(CabinetConstructionInfo cabinetConstruction, out int errorCode) 
        {
            // errorCode stays 0 when the method returns true, so callers must read the returned
            // bool first; a code of 0 alone does not mean the cabinet is usable.
            errorCode = 0;
            if (cabinetConstruction == null || cabinetConstruction.ModuleInfos == null || cabinetConstruction.ModuleInfos.Length == 0)
            {//无箱体信息
                errorCode = 0;
                return false;
            }
            // Stops at the first failing module: a module with no group list, or any group whose
            // DataGroupInCabinet or ConnectIndex is negative, fails the whole construction with
            // code 1.
            foreach (var item in cabinetConstruction.ModuleInfos)
            {
                if (item.ModuleGroupInfoArr == null || item.ModuleGroupInfoArr.Length == 0)
                {
                    errorCode = 1;
                    return false;
                }
                foreach (var child in item.ModuleGroupInfoArr)
                {
                    if (child.DataGroupInCabinet < 0 || child.ConnectIndex < 0)
                    {
                        errorCode = 1;
                        return false;
                    }
                }
            }

            return true;
        }



        /// <summary>
        /// 
        /// </summary>
        /// <param name="irCabinetProp"></param>
        /// <returns></returns>
        public static byte[] GetIrCabinetGroupDataOutputOnfo(CabinetConstructionInfo irCabinetProp)
        {
            List<byte> irCabinetDataOutputInfos = new List<byte>();
            try
            {
                // Null or empty module data gives null rather than an empty table.
                if (irCabinetProp == null || irCabinetProp.ModuleInfos == null || irCabinetProp.ModuleInfos.Length == 0)
                {
                    return null;
                }
                // If every point of a group has a negative X or Y in a module, that module does
                // not set the group's offset.
                List<OneGroupInCabinet> cabinetAllGroupNum = GetIrRegularCabinetEachGroupOffset(irCabinetProp.ModuleInfos.ToList());

                #region Y坐标相同的，按照x坐标大小进行排序         
                // This swap pass leaves the records in ascending OffSetY. It does not keep the
                // input order among equal Y values, so each Y row is ordered again by X below.
                for (int i = 0; i < cabinetAllGroupNum.Count; i++)
                {
                    for (int j = i + 1; j < cabinetAllGroupNum.Count; j++)
                    {
                        if (cabinetAllGroupNum[j].OffSetY < cabinetAllGroupNum[i].OffSetY)
                        {
                            var tmp = cabinetAllGroupNum[j];
                            cabinetAllGroupNum[j] = cabinetAllGroupNum[i];
                            cabinetAllGroupNum[i] = tmp;
                        }
                    }
                }
                // Buckets the records by Y so each row can be ordered by X; rows are appended in
                // the order the dictionary yields its keys.
                Dictionary<int, List<OneGroupInCabinet>> dicYGroupPoint = cabinetAllGroupNum.GroupBy((item) => item.OffSetY).ToDictionary((x) => x.Key, (y) => y.ToList());
                #endregion Y坐标相同的，按照x坐标大小进行排序    
                // The list is emptied and refilled row by row, so afterwards it is ordered by row
                // and then by X within each row.
                cabinetAllGroupNum.Clear();
                foreach (int intYPos in dicYGroupPoint.Keys)
                {
                    List<OneGroupInCabinet> lstSameWithY = dicYGroupPoint[intYPos].OrderBy((oneGeoup) => oneGeoup.OffSetX).ToList();
                    cabinetAllGroupNum.AddRange(lstSameWithY);
                }

                // Collects the distinct cabinet group indexes in that spatial order; a group's
                // position in this list becomes its output rank.
                List<byte> allGroupIndexInCabinet = new List<byte>();
                for (int i = 0; i < cabinetAllGroupNum.Count; i++)
                {
                    if (!allGroupIndexInCabinet.Contains((byte)cabinetAllGroupNum[i].GroupIndexInCabinet))
                    {
                        allGroupIndexInCabinet.Add((byte)cabinetAllGroupNum[i].GroupIndexInCabinet);
                    }
                }
                // The table length is the larger of the highest group index plus one and
                // LogicalDataGroupCount. If no record was produced, Max throws on the empty list
                // and the catch below returns null.
                int intCabinetNum = allGroupIndexInCabinet.Max() + 1;
                int intNewGroupNum = Math.Max(intCabinetNum, irCabinetProp.LogicalDataGroupCount);
                // Example: groups 2 at (0,0), 0 at (10,0) and 1 at (0,5), with rows taken Y=0 then
                // Y=5, give the rank list [2,0,1]. With LogicalDataGroupCount 4 the loop emits
                // [1,2,0,0xFF], where 0xFF marks a group index that has no record.
                for (int i = 0; i < intNewGroupNum; i++)
                {
                    if (allGroupIndexInCabinet.Contains((byte)i))
                    {
                        irCabinetDataOutputInfos.Add((byte)allGroupIndexInCabinet.IndexOf((byte)i));
                    }
                    else
                    {
                        irCabinetDataOutputInfos.Add(0xFF);
                    }
                }

                return irCabinetDataOutputInfos.ToArray();

            }
            catch (Exception ex)
            {
                // Any exception during the build is logged and turned into a null return, the same
                // result as missing input.
                global::Common.Log.LogHelper.WriteLog(TAG + ".GetIrCabinetGroupDataOutputOnfo", ex);
                return null;
            }
        }


        /// <summary>
        /// 获取每级驱动的级偏移
        /// </summary>
        /// <param name="moduleInfoList"></param>
        /// <returns></returns>
        private static List<OneGroupInCabinet> GetIrRegularCabinetEachGroupOffset(List<ModuleInfo> moduleInfoList)
        {
            // Returns null for an empty list; the only caller shown here rejects that case before
            // calling.
            if (moduleInfoList == null || moduleInfoList.Count <= 0)
            {
                return null;
            }
            List<OneGroupInCabinet> allGroupInfoList = new List<OneGroupInCabinet>();
            foreach (ModuleInfo moduleInfo in moduleInfoList)
            {
                // Groups this module's points by DataGroupIndex, so each module-group entry can
                // look up its own points through DataGroupInModule.
                Dictionary<int, List<ModulePointInfo>> moduleInfoDict = moduleInfo.ModulePointInfos.GroupBy((item) => item.DataGroupIndex).ToDictionary((item) => item.Key, (item) => item.ToList());

                var modulesInCabinet = moduleInfo.ModuleGroupInfoArr;//一个箱体上某个模组带载的级信息集合
                foreach (var oneGroup in modulesInCabinet)
                {
                    // Offsets default to 0, so an entry whose DataGroupInModule has no points in
                    // this module is still recorded at (0,0).
                    int intOffSetX = 0;
                    int intOffSetY = 0;
                    if (moduleInfoDict != null && moduleInfoDict.ContainsKey(oneGroup.DataGroupInModule))
                    {//某个级在模组的点信息
                        List<ModulePointInfo> grpPointList = moduleInfoDict[oneGroup.DataGroupInModule].FindAll((item) => item.X >= 0 && item.Y >= 0);//找出有发光点的级信息
                        if (grpPointList.Count == 0)
                        {
                            continue;
                        }
                        List<int> xList = grpPointList.Select((item) => item.X).ToList();
                        List<int> yList = grpPointList.Select((item) => item.Y).ToList();
                        // The corner is the smallest X and the smallest Y taken separately,
                        // shifted by the module's own offset. For example, points (3,7) and (5,2)
                        // in a module at (100,40) give (103,42).
                        intOffSetX = xList.Min() + moduleInfo.OffsetX;
                        intOffSetY = yList.Min() + moduleInfo.OffsetY;
                    }
                    // The first module to record a cabinet group wins; later entries with the same
                    // DataGroupInCabinet are ignored. Module order therefore decides the offset of
                    // a group shared by several modules.
                    int indexFind = allGroupInfoList.FindIndex(item => item.GroupIndexInCabinet == oneGroup.DataGroupInCabinet);
                    if (indexFind < 0)
                    {
                        var newGroup = new OneGroupInCabinet()
                        {
                            GroupIndexInCabinet = oneGroup.DataGroupInCabinet,
                            OffSetX = intOffSetX,
                            OffSetY = intOffSetY,
                        };
                        allGroupInfoList.Add(newGroup);
                    }
                }
            }
            return allGroupInfoList;
        }

        /// <summary>
        /// 获取XM芯片单级带载芯片数量
        /// </summary>
        /// <param name="cabinetConstruction"></param>
        /// <returns></returns>
        public static int GetXMChipOneGroupChipNum(CabinetConstructionInfo cabinetConstruction)
        {
            if (cabinetConstruction == null || cabinetConstruction.ModuleInfos == null || cabinetConstruction.ModuleInfos.Length == 0)
            {//无箱体信息
                // A missing construction yields 1, while a present construction whose first module
                // has no driver-chip pairs yields 0 further down.
                return 1;
            }
            // Counts how many module-group entries across all modules point at each cabinet group;
            // modules without a group list are skipped rather than failing.
            Dictionary<int, int> dicAllGroupNum = new Dictionary<int, int>();
            foreach (var item in cabinetConstruction.ModuleInfos)
            {
                if (item.ModuleGroupInfoArr == null || item.ModuleGroupInfoArr.Length == 0)
                {
                    continue;
                }
                foreach (var oneGroup in item.ModuleGroupInfoArr)
                {
                    if (dicAllGroupNum.ContainsKey(oneGroup.DataGroupInCabinet))
                    {
                        dicAllGroupNum[oneGroup.DataGroupInCabinet]++;
                    }
                    else
                    {
                        dicAllGroupNum.Add(oneGroup.DataGroupInCabinet, 1);
                    }
                }
            }
            // Holds the largest count over all groups. It stays 0 when no module lists any group,
            // which makes the final product 0.
            int intMax = 0;
            foreach (var key in dicAllGroupNum.Keys)
            {
                if (dicAllGroupNum[key] > intMax)
                {
                    intMax = dicAllGroupNum[key];
                }
            }


            if (cabinetConstruction.ModuleInfos[0].DataGroupDriverChipNumPairArray.Length == 0)
            {
                return 0;
            }

            // The chip count comes only from the first pair of the first module and is applied to
            // the busiest group. Example: counts {0:3, 1:2} give 3, and a DriverChipNum of 4 gives
            // 12.
            return (cabinetConstruction.ModuleInfos[0].DataGroupDriverChipNumPairArray[0].DriverChipNum * intMax);
        }


        /// <summary>
        /// 获取ICND2270芯片单级带载芯片数量
        /// </summary>
        /// <param name="cabinetConstruction"></param>
        /// <returns></returns>
        public static int GetICND2270ChipOneGroupChipNum(CabinetConstructionInfo cabinetConstruction)
        {
            if (cabinetConstruction == null || cabinetConstruction.ModuleInfos == null || cabinetConstruction.ModuleInfos.Length == 0)
            {//无箱体信息
                return 1;
            }
            // Uses the same per-group counting as the XM variant above, including the 1 for
            // missing input and the skipping of modules that have no group list.
            Dictionary<int, int> dicAllGroupNum = new Dictionary<int, int>();
            foreach (var item in cabinetConstruction.ModuleInfos)
            {
                if (item.ModuleGroupInfoArr == null || item.ModuleGroupInfoArr.Length == 0)
                {
                    continue;
                }
                foreach (var oneGroup in item.ModuleGroupInfoArr)
                {
                    if (dicAllGroupNum.ContainsKey(oneGroup.DataGroupInCabinet))
                    {
                        dicAllGroupNum[oneGroup.DataGroupInCabinet]++;
                    }
                    else
                    {
                        dicAllGroupNum.Add(oneGroup.DataGroupInCabinet, 1);
                    }
                }
            }
            int intMax = 0;
            foreach (var key in dicAllGroupNum.Keys)
            {
                if (dicAllGroupNum[key] > intMax)
                {
                    intMax = dicAllGroupNum[key];
                }
            }

            // The pair array's contents are not read here; it only decides the 0 result when it is
            // empty.
            if (cabinetConstruction.ModuleInfos[0].DataGroupDriverChipNumPairArray.Length == 0)
            {
                return 0;
            }

            // Returns the number of module entries on the busiest group with no chip
            // multiplication, e.g. 3 for counts {0:3, 1:2}.
            return intMax;
        }

        /// <summary>
        /// 
        /// </summary>
        private class OneGroupInCabinet
        {
            /// <summary>
            /// 
            /// </summary>
            public int OffSetX { get; set; }

            /// <summary>
            /// 
            /// </summary>
            public int OffSetY { get; set; }

            /// <summary>
            /// 
            /// </summary>
            public int GroupIndexInCabinet { get; set; }

        }
    }
}
