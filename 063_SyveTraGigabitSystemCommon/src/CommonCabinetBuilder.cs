/*
 * Builds the scan board's point table: a byte array giving, in output order, the pixel index that
 * each data-group slot shows at each shift step. GetRunLine first stores the physical and logical
 * group counts on the shared ScanBoardProperty, because the later geometry steps read them from
 * there. For each logical group it then gets a list of module segments from one of four placement
 * routines, picked by cascade and data direction. It applies the optional group swap and expands
 * each segment's module point table into cabinet coordinates. Depending on the card it drops
 * surplus groups or reorders points for low latency, then interleaves groups per scan line and
 * point and packs each point as Y*Width+X in 2, 3 or 4 little-endian bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Every method works from the ScanBoardProperty given to the constructor. GetRunLine and the
    /// dictionary overload of GroupRunLineToPoint also write to it, so building changes its group
    /// counts, low-latency flag and scan code as a side effect.
    /// </summary>
    public class CommonCabinetBuilder
    {
        /// <summary>
        /// Marks a blank point. GroupRunLineToPoint puts it in both X and Y of a Point, and
        /// GetRunLine writes it to the table as that point's value: FF FF FF 50 in 4-byte entries,
        /// and only the low 16 bits, FF FF, in 2-byte entries.
        /// </summary>
        private const int PUMPDATAFLAG = 0x50FFFFFF;
        /// <summary>
        /// Blank-point value used in place of PUMPDATAFLAG when the 3-byte low-load layout is
        /// active; it is written as FF FF 5F.
        /// </summary>
        private const int THREELENPUMPDATAFLAG = 0x5FFFFF;
        /// <summary>
        /// A pair of consecutive entries equal to this in a module's point table stands for a blank
        /// point, not an (x, y) offset.
        /// </summary>
        private const int SIGN = 0xFF;

        /// <summary>
        /// Shared configuration for the whole build; the constructor sets it and GetRunLine mutates
        /// it.
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;
        

        public CommonCabinetBuilder(ScanBoardProperty scanBdProp)
        {
            _scanBdProp = scanBdProp;
        }

        /// <summary>
        /// Returns the packed table plus its sizes. IsSupportHighLoad chooses 4-byte (or 3-byte)
        /// entries over 2-byte ones. isThreeBytes only takes effect when the low-config-card
        /// setting equals 1 and twenty-group mode is off. ShiftUnitNum, PointNumberPerDriver and
        /// LogicalShiftUnitNum all receive the point count of the longest group.
        /// </summary>
        public CommonCabinetRunLineInfo GetRunLine(bool IsSupportHighLoad, bool isSupportLowLatencyPointTable = false, bool isThreeBytes = false)
        {
            // Twenty-group layout always takes the 2- or 4-byte path, so a 3-byte request is
            // cancelled here, before bThreeLoad is computed.
            if (_scanBdProp.TwentyDataGroupEnable)
            {
                isThreeBytes = false;
            }
            // This method only ever raises the flag and never clears it, so after one call passes
            // true the property stays true for later calls on the same ScanBoardProperty.
            if (isSupportLowLatencyPointTable)
            {
                _scanBdProp.IsSupportLowLatencyPointTable = isSupportLowLatencyPointTable;
            }
            int userGroup = _scanBdProp.StandardLedModuleProp.DataGroup;
            int moduleRowsInCab = _scanBdProp.ModuleRows;
            int moduleColsInCab = _scanBdProp.ModuleCols;

            // Check data direction in one module
            DataDirectionType dataDirection = _scanBdProp.StandardLedModuleProp.DataDirectType;
            ModuleCascadeDiretion cascadeDirection = _scanBdProp.ModCascadeType;

            #region 根据物理和逻辑数据组计算偏差值

            int moduleBias = _scanBdProp.StandardLedModuleProp.LineBias;
            // Module interval between data groups
            byte[] byStartPositionOfDataGroup = _scanBdProp.StandardLedModuleProp.StartPositionOfDataGroup;
            bool symmetricalOutputMode = _scanBdProp.IsSymmetricalOutputMode;

            int oldModuleDataGroup = _scanBdProp.StandardLedModuleProp.DataGroup;
            int userCabType;
            int userGroupNum;
            // Fills the physical group count (userCabType) and the logical group count
            // (userGroupNum) from the board settings.
            CommonCaculator.GetPhyLogicalDataGroup(_scanBdProp, out userCabType, out userGroupNum);

            // For 24- or 28-group boards in either symmetrical IR cabinet mode, the logical count
            // is forced to 32 while the physical count stays as computed.
            if ((_scanBdProp.Is24DataGroup || _scanBdProp.Is28DataGroup) && (_scanBdProp.CommonIrCabinetMode == CommonIrCabinetType.COMMON_IRCABTYPE_NEW_SYMMETRICAL || _scanBdProp.CommonIrCabinetMode == CommonIrCabinetType.COMMON_IRCABTYPE_SYMMETRICAL))
            {
                userGroupNum = 32;
            }

            // These writes must come before GetCabinetOneGroupRunLineInfos and
            // FilterOutInvalidGroups. GetCabColRow, GetGroupConnectedVertical,
            // GetGroupConnectedHorizontal and the filter all read PhysicalDataGroupNum from the
            // property, so moving the writes later would lay out groups with a stale count.
            _scanBdProp.PhysicalDataGroupNum = userCabType;
            _scanBdProp.LogicalDataGroupNum = userGroupNum;

            #endregion

            #region 逻辑数据组的联机顺序

            CabinetOneGroupRunLineInfo tempOneGroupModelConnected = new CabinetOneGroupRunLineInfo();
            tempOneGroupModelConnected.OneGroupModelConnectRunLine = new List<ModelGroupRunLineInfo>();

            // 20位数据的联机处理

            int overPointTotalDataGroup = userGroupNum;
            // In twenty-group mode 32 logical groups are laid out, yet the returned
            // LogicalTotalDataGroupNum still reports userGroupNum.
            if (_scanBdProp.TwentyDataGroupEnable)
            {
                overPointTotalDataGroup = 32;   //物理数据组是20，但是逻辑数据组还是32组
            }

            // Holds one entry per logical group index 0..n-1, in index order, so list position and
            // GroupIndex match.
            List<CabinetOneGroupRunLineInfo> cabinetGroupRunLineList = GetCabinetOneGroupRunLineInfos(overPointTotalDataGroup);

            //  添加调姿（组交换调姿）功能
            GroupSwap(_scanBdProp.GroupSwapEnable, _scanBdProp.GroupSwapInfo, cabinetGroupRunLineList, overPointTotalDataGroup);
            #endregion

            #region 物理数据组的联机顺序

            int maxPointCount = 0;
            // maxPointCount becomes the point count of the longest group; shorter groups are
            // padded with blank points later.
            Dictionary<int, List<Point>> cabinetGroupRunLineDict = GroupRunLineToPoint(cabinetGroupRunLineList, out maxPointCount);

            // 3bytes 低负载卡的调组处理
            bool bThreeLoad = (global::LCT.Config.ConfigInformation.ConfigValue.GetValueByInt(global::LCT.Config.ConfigInformation.ConfigKey.IS_LOW_CONFIG_CARD, 0) == 1) && isThreeBytes;

            // In 3-byte low-load mode, groups past the physical count are removed and the maximum
            // is recomputed from what remains, because a removed group may have been the longest.
            if (bThreeLoad)
            {
                FilterOutInvalidGroups(cabinetGroupRunLineDict);
                maxPointCount = 0;
                foreach (var lst in cabinetGroupRunLineDict.Values)
                {
                    if (lst != null && lst.Count > maxPointCount)
                        maxPointCount = lst.Count;
                }
            }
            else
            {
                // low latency 点表
                if (_scanBdProp.IsSupportLowLatencyPointTable)
                {
                    // Reorders each group's points into channel-major order (see
                    // GetLowlatencyPointTable); maxPointCount keeps the value computed above.
                    cabinetGroupRunLineDict = CastPointTable(cabinetGroupRunLineDict);
                }
            }

            // Flattens to the final slot order: scan line first, then point index, then group.
            List<Point> cabRunLinePoint = GroupRunLineToPoint(cabinetGroupRunLineDict, maxPointCount);

            #endregion

            #region 点表
            // Bytes per entry: 2 without high load, 3 for the low-load 3-byte card, otherwise 4.
            // The array length is the point count times this.
            int nEachPointDataLength = 2;
            if (IsSupportHighLoad)
            {
                nEachPointDataLength = bThreeLoad ? 3 : 4;
            }

            // In 2-byte mode only the low 16 bits of either flag reach the table, giving FF FF.
            int flag = bThreeLoad ? THREELENPUMPDATAFLAG : PUMPDATAFLAG;
            byte[] bytTable = new byte[cabRunLinePoint.Count * nEachPointDataLength];

            for (int i = 0; i < cabRunLinePoint.Count; i++)
            {
                int pointData;
                // Sentinel points carry PUMPDATAFLAG in both coordinates; real points become a
                // row-major pixel index. Example: Width 128 and point (5, 3) give 3*128+5 = 389 =
                // 0x0185, stored as 85 01 in 2-byte mode or 85 01 00 00 in 4-byte mode.
                if (cabRunLinePoint[i].Y == PUMPDATAFLAG && cabRunLinePoint[i].X == PUMPDATAFLAG)
                {
                    pointData = flag;
                }
                else
                {
                    pointData = cabRunLinePoint[i].Y * _scanBdProp.Width + cabRunLinePoint[i].X;
                }
                
                // Entries are little-endian, lowest byte first. The byte casts drop any bits above
                // the entry width, so 2-byte entries keep only indices below 65536.
                if(!IsSupportHighLoad) //float
                {
                    bytTable[i * nEachPointDataLength] = (byte)pointData;
                    bytTable[i * nEachPointDataLength + 1] = (byte)(pointData >> 8);
                }
                else if(bThreeLoad)
                {
                    bytTable[i * nEachPointDataLength] = (byte)pointData;
                    bytTable[i * nEachPointDataLength + 1] = (byte)(pointData >> 8);
                    bytTable[i * nEachPointDataLength + 2] = (byte)(pointData >> 16);
                }
                else
                {
                    bytTable[i * nEachPointDataLength] = (byte)pointData;
                    bytTable[i * nEachPointDataLength + 1] = (byte)(pointData >> 8);
                    bytTable[i * nEachPointDataLength + 2] = (byte)(pointData >> 16);
                    bytTable[i * nEachPointDataLength + 3] = (byte)(pointData >> 24);
                }
            }
            #endregion
            // LogicalTotalDataGroupNum gets userGroupNum, not the 32 groups used for the
            // twenty-group layout.
            CommonCabinetRunLineInfo cabinetRunline = new CommonCabinetRunLineInfo();
            cabinetRunline.PointTableData = bytTable;
            cabinetRunline.ShiftUnitNum = maxPointCount;
            cabinetRunline.PointNumberPerDriver = maxPointCount;
            cabinetRunline.PhysicalDataGroupNum = userCabType;
            cabinetRunline.LogicalTotalDataGroupNum = userGroupNum;
            cabinetRunline.LogicalShiftUnitNum = maxPointCount;

            return cabinetRunline;
        }

        #region 调姿相关

        /// <summary>
        /// 计算之后的GroupInfo进行交换 
        /// 比如 {1 0 2 3 4 ... n-1}
        /// 至 用户的交换结果 {1 0 2...}
        /// </summary>
        /// <param name="groupSwapEnable">组交换使能 16*3.84使能调姿;12*4.8是否允许调姿</param>
        /// <param name="groupSwapInfo">组交换数组</param>
        /// <param name="cabinetGroupRunLineList">所有组的跑线信息</param>
        /// <param name="userGroup">表示交换范围</param>
        /// 复杂对象相等的判断，可以通过覆盖Equal()方法。目测GroupIndex是唯一的，才很简单地下了如下判断条件，不知道是否能覆盖所有的判断条件。
        private void GroupSwap(bool groupSwapEnable,byte[] groupSwapInfo,List<CabinetOneGroupRunLineInfo> cabinetGroupRunLineList,int userGroup)
        {
            // Reads the enable flag and the swap array from _scanBdProp. When enabled, output
            // position i receives a copy of the group whose GroupIndex equals GroupSwapInfo[i],
            // relabelled as group i. Example: GroupSwapInfo {1, 0, 2} makes slot 0 carry group 1's
            // segments and slot 1 carry group 0's.
            if (!_scanBdProp.GroupSwapEnable ||  _scanBdProp.GroupSwapInfo == null )
            {
                return;
            }

            List<CabinetOneGroupRunLineInfo> newCabinetGroupRunLineList = new List<CabinetOneGroupRunLineInfo>();

            // Every lookup in this pass reads the untouched list, which is what lets a mutual swap
            // such as {1, 0} work; looking up and replacing in the same pass would copy an entry
            // that had already been replaced. Entries at i >= userGroup are ignored, and a source
            // index with no matching group leaves slot i unchanged.
            for (int i = 0; i < _scanBdProp.GroupSwapInfo.Length; i++)
            {
                int nIndex = _scanBdProp.GroupSwapInfo[i];
                if (i >= userGroup)
                {
                    continue;
                }
                CabinetOneGroupRunLineInfo result = cabinetGroupRunLineList.Find(a =>
                {
                    if (a.GroupIndex == nIndex)
                    {
                        return true;
                    }
                    return false;
                });

                if (result != null)
                {
                    // The clone is relabelled, not the found object, so the source entry keeps its
                    // own GroupIndex for later lookups in this loop.
                    CabinetOneGroupRunLineInfo newResult = (CabinetOneGroupRunLineInfo)result.Clone();
                    newResult.GroupIndex = i;
                    newCabinetGroupRunLineList.Add(newResult);
                }
            }


            // Second pass: each list entry is replaced by the new entry with the same GroupIndex.
            // Since indices match list positions, entry i is overwritten by slot i's copy.
            for(int i =0;i< cabinetGroupRunLineList.Count;i++)
            {
                CabinetOneGroupRunLineInfo newResult = newCabinetGroupRunLineList.Find(a =>
                {
                    if(a.GroupIndex == cabinetGroupRunLineList[i].GroupIndex)
                    {
                        return true;
                    }
                    return false;
                });

                if(newResult != null)
                {
                    cabinetGroupRunLineList[i] = (CabinetOneGroupRunLineInfo)newResult.Clone();
                }

            }

        }

        #endregion

        /// <summary>
        /// 指标：提高刷新率，使得一行line0  然后line1 然后line2.....然后line31
        /// 形象：形似点表
        /// 作用：特殊屏可能要求为了提高扫描速度，进行的另外一种点表特殊变形。一般在扫描动作之后也会调用之前写入的点表，那么此时扫描动
        ///       作的跑线就会变快，导致刷新率变高。
        ///       若设置此点表，要设置扫描芯片改变扫描速度，否则会出现画面混乱
        /// </summary>
        /// <param name="cabinetGroupRunLineDict"></param>
        /// <returns></returns>
        private Dictionary<int,List<Point>> CastPointTable(Dictionary<int,List<Point>> cabinetGroupRunLineDict)
        {
            // The permutation is sized from group 0's point count; the dictionary indexer throws
            // KeyNotFoundException if key 0 is absent.
            List<Point> pts = cabinetGroupRunLineDict[0];
            int[] imageArray = GetLowlatencyPointTable(pts.Count);
            Dictionary<int, List<Point>> newGroupRunLine = new Dictionary<int, List<Point>>();

            foreach(var item in cabinetGroupRunLineDict)
            {
                List<Point> pointsLst = new List<Point>();
                List<Point> oldLst = item.Value;

                // Groups whose length differs from group 0's are left out of the returned
                // dictionary, not copied unchanged.
                if(oldLst.Count == imageArray.Length)
                {
                    for(int i =0;i < imageArray.Length;i++)
                    {
                        // Output position i takes the point at imageArray[i], so each group's
                        // points are regrouped by channel.
                        pointsLst.Add(oldLst[imageArray[i]]);
                    }
                    newGroupRunLine.Add(item.Key, pointsLst);
                }
            }
            return newGroupRunLine;
        }

        /// <summary>
        /// Builds a permutation of 0..n-1 that lists every point of channel 0 first, then channel
        /// 1, and so on, where a point's channel is its index modulo chipChannelCount. Example with
        /// 4 channels: n = 8 gives [0, 4, 1, 5, 2, 6, 3, 7], and n = 10 gives [0, 4, 8, 1, 5, 9, 2,
        /// 6, 3, 7], where the first n % 4 channels get one extra point. n = 0 yields an empty
        /// array.
        /// </summary>
        private int[] GetLowlatencyPointTable(int logicalShiftUnitNum)
        {
            int channelNum = CustomTransform.chipChannelCount;
            // 此函数作用：得到low latency点表
            if (logicalShiftUnitNum % channelNum == 0)
            {
                int line = logicalShiftUnitNum / channelNum;
                int[] imageArray = new int[logicalShiftUnitNum];

                for (int i = 0; i < channelNum; i++)
                {
                    for (int j = 0; j < line; j++)
                    {
                        imageArray[i * line + j] = i + j * channelNum;
                    }
                }
                return imageArray;
            }
            else
            {
                // Uneven case: the first remain channels hold line + 1 points each, so channel i
                // >= remain starts at remain*(line+1) + (i-remain)*line.
                int line = logicalShiftUnitNum / channelNum;
                int remain = logicalShiftUnitNum % channelNum;
                int[] imageArray = new int[logicalShiftUnitNum];

                for (int i = 0; i < remain; i++)
                {
                    for (int j = 0; j < line + 1; j++)
                    {
                        imageArray[i * (line + 1) + j] = i + j * channelNum;
                    }
                }
                for (int i = remain; i < channelNum; i++)
                {
                    for (int j = 0; j < line; j++)
                    {
                        imageArray[remain * (line + 1) + (i - remain) * line + j] = i + j * channelNum;
                    }
                }
                return imageArray;
            }
        }

        /// <summary>
        /// 获取每个逻辑组的跑线方式
        /// </summary>
        /// <param name="userGroup"></param>
        /// <returns></returns>
        private List<CabinetOneGroupRunLineInfo> GetCabinetOneGroupRunLineInfos(int userGroup)
        {
            List<CabinetOneGroupRunLineInfo> cabinetGroupRunLineList = new List<CabinetOneGroupRunLineInfo>();

            // Cab's resolution, according to moduleRows/cloums and pixelRow/columns
            int cabCol = 0;
            int cabRow = 0;
            // Cabinet grid size in group units; the placement routines use it for indices beyond
            // the physical group count.
            GetCabColRow(_scanBdProp, out cabCol, out cabRow);

            // GroupIndex is the loop index, so entries are created in ascending index order.
            for (int i = 0; i < userGroup; i++)
            {
                cabinetGroupRunLineList.Add(GetGroupConnectedInfo(i, _scanBdProp, cabCol, cabRow));
            }

            return cabinetGroupRunLineList;
        }

        /// <summary>
        /// 收集组信息中的点
        /// </summary>
        /// <param name="cabinetGroupRunLineList"></param>
        /// <returns></returns>
        private Dictionary<int, List<Point>> GroupRunLineToPoint(List<CabinetOneGroupRunLineInfo> cabinetGroupRunLineList, out int maxShiftNum)
        {
            // Keys are GroupIndex values; Dictionary.Add throws ArgumentException on a duplicate
            // index.
            Dictionary<int, List<Point>> cabinetGroupRunLineDict = new Dictionary<int, List<Point>>();
            int temp = 0;    // 记录掉所有行列中点最多的个数

            for (int i = 0; i < cabinetGroupRunLineList.Count; i++)
            {
                // Each group corresponding linear point
                List<Point> cabRunLinePoint = new List<Point>();
                List<ModelGroupRunLineInfo> moduleTableInGroup = cabinetGroupRunLineList[i].OneGroupModelConnectRunLine;
                // A group's points are its segments' points joined in segment-list order.
                for (int n = 0; n < moduleTableInGroup.Count; n++)
                {
                    ModelGroupRunLineInfo module = moduleTableInGroup[n];
                    int k = 0;
                    // The module table is read as consecutive (x, y) pairs and k + 1 is read for
                    // each k, so the table must hold whole pairs.
                    while (k < module.ModelTotalPointInTable.Length)
                    {
                        // Group start position (model group start position + Linear current group position)
                        Point pt = new Point();
                        // A (0xFF, 0xFF) pair becomes the blank sentinel in both coordinates and
                        // gets no segment offset.
                        if (module.ModelTotalPointInTable[k] == SIGN && module.ModelTotalPointInTable[k + 1] == SIGN)
                        {
                            //16S10-R排线板，当出电为PWM传或调光后，测试发现调光不正常
                            //经过与单板确认，PWM灭点数据在点表中应该为0x50FF FFFF（32位）
                            pt.X = PUMPDATAFLAG;
                            pt.Y = PUMPDATAFLAG;
                        }
                        else
                        {
                            // Example: segment start (64, 16) and pair (3, 2) give cabinet point
                            // (67, 18).
                            pt.X = module.ModelTotalPointInTable[k] + module.GroupStartPos.X;
                            pt.Y = module.ModelTotalPointInTable[k + 1] + module.GroupStartPos.Y;
                        }
                        k += 2;
                        cabRunLinePoint.Add(pt);
                    }
                }

                if (temp < cabRunLinePoint.Count)
                {
                    temp = cabRunLinePoint.Count;
                }

                cabinetGroupRunLineDict.Add(cabinetGroupRunLineList[i].GroupIndex, cabRunLinePoint);
            }
            maxShiftNum = temp;
            return cabinetGroupRunLineDict;
        }

        //去掉超过物理数据组数的逻辑数据组。
        private void FilterOutInvalidGroups(Dictionary<int, List<Point>> groupRunLinePoints)
        {
            List<int> invalidGroups = new List<int>();
            // Keeps the first PhysicalDataGroupNum keys in enumeration order and removes the rest;
            // with 32 groups and 20 physical ones, 12 keys go. Nothing is removed when the count
            // is within range. The keys are copied to a list first because a dictionary cannot be
            // modified while its Keys are being enumerated.
            if (groupRunLinePoints.Count > _scanBdProp.PhysicalDataGroupNum) {
                invalidGroups = groupRunLinePoints.Keys.Skip(_scanBdProp.PhysicalDataGroupNum).ToList();
            }
            foreach (var key in invalidGroups)
            {
                groupRunLinePoints.Remove(key);
            }
        }
        /// <summary>
        /// 获取跑线点表
        /// </summary>
        /// <param name="cabinetGroupRunLineDict"> 每个组的跑线</param>
        /// <param name="maxPointCount">最大跑线点的个数</param>
        /// <returns></returns>
        private List<Point> GroupRunLineToPoint(Dictionary<int, List<Point>> cabinetGroupRunLineDict, int maxPointCount)
        {
            // Each scan line repeats the whole point-by-group block.
            int groups = (int)_scanBdProp.StandardLedModuleProp.ScanType;                  // 扫描类型个数
            // Keys 0..Count-1 are read by index, so this expects keys to be consecutive group
            // numbers from 0.
            int userGroup = cabinetGroupRunLineDict.Count;                         // 有效逻辑数据组数
            DataDirectionType dataDirection = _scanBdProp.StandardLedModuleProp.DataDirectType;  //数据走线方向 0：跑穿走线 1：跑行走线
            bool bTwentyDataGroup = _scanBdProp.TwentyDataGroupEnable;    //20位数据解析方式

            List<Point> cabPointTable = new List<Point>();

            // When NewScanABCDCode does not check as valid for this scan type, it is rebuilt from
            // ScanABCDCode and written back onto the module property; the byte array below is
            // derived from the new code.
            if (!CustomTransform.CheckMouduleInfoValid(_scanBdProp.StandardLedModuleProp.NewScanABCDCode, _scanBdProp.StandardLedModuleProp.ScanType))
            {
                CustomTransform.ScanABCDCodeToNewScanABCDCode(_scanBdProp.StandardLedModuleProp.ScanABCDCode, ref _scanBdProp.StandardLedModuleProp.NewScanABCDCode, _scanBdProp.StandardLedModuleProp.ScanType);
            }

            // the value for new update module by increasing the scan and ABCD code
            byte[] newABCDCodeByteArr = CommonCaculator.NewScanABCDCodeToBytes(_scanBdProp.StandardLedModuleProp);

            // Slot order is scan line j, then point m, then group i, giving ScanType *
            // maxPointCount * Count entries. Example: 2 groups, 3 points and 4 scan lines give 24
            // points.
            for (int j = 0; j < groups; j++)
            {
                for (int m = 0; m < maxPointCount; m++)
                {
                    for (int i = 0; i < userGroup; i++)
                    {
                        // For uncertain position, first use PWM pump visible light / white light / blue light /
                        //green / red, occupy 4 points
                        Point pt = new Point(PUMPDATAFLAG, PUMPDATAFLAG);
                        // In twenty-group mode slots 10 to 15 are always blank, and slots 16
                        // onward read group i - 6, so slot 16 shows group 10's data.
                        if (bTwentyDataGroup && i >= 10 && i <= 15)
                        {
                            //If 20 hold four does not use space
                            cabPointTable.Add(pt);
                        }
                        else
                        {
                            // A group with no point at index m leaves its slot as the blank
                            // sentinel, which pads short groups to maxPointCount.
                            if (m < cabinetGroupRunLineDict[i].Count)
                            {
                                int groupOffset = 0;
                                if (i >= 16 && bTwentyDataGroup)
                                    groupOffset = 6;
                                Point ptLinear = cabinetGroupRunLineDict[i - groupOffset][m];
                                pt.X = ptLinear.X;
                                pt.Y = ptLinear.Y;

                                if (ptLinear.X != PUMPDATAFLAG || ptLinear.Y != PUMPDATAFLAG)
                                {
                                    if (dataDirection == DataDirectionType.Vertical)
                                    {
                                        pt.Y += (newABCDCodeByteArr[j] - newABCDCodeByteArr[0]);
                                    }
                                    else
                                    {
                                        pt.X += (newABCDCodeByteArr[j] - newABCDCodeByteArr[0]);
                                    }
                                }
                            }

                            cabPointTable.Add(pt);
                        }
                    }
                }
            }
            return cabPointTable;
        }
        /// <summary>
        /// 获取组连接信息
        /// </summary>
        /// <param name="curLogicalGroupIndex">当前逻辑组索引</param>
        /// <param name="scanBdProp">扫描板属性数据结构</param>
        /// <returns>当前物理逻辑集合</returns>
        private CabinetOneGroupRunLineInfo GetGroupConnectedInfo(int curLogicalGroupIndex, ScanBoardProperty scanBdProp, int cabCol, int cabRow)
        {
            CabinetOneGroupRunLineInfo groupInfo = new CabinetOneGroupRunLineInfo();
            groupInfo.GroupIndex = curLogicalGroupIndex;

            DataDirectionType dataDirect = scanBdProp.StandardLedModuleProp.DataDirectType;

            // 水平和垂直级连方式走线不一样
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Horizontal || scanBdProp.ModCascadeType == ModuleCascadeDiretion.Horizontal_Reverse)
            {
                // A horizontal cascade uses GetGroupConnectedHorizontal for vertical data and
                // GetGroupConnectedHorizontalOfVertical for any other data direction.
                if (dataDirect == DataDirectionType.Vertical)
                {
                    groupInfo.OneGroupModelConnectRunLine = GetGroupConnectedHorizontal(scanBdProp, curLogicalGroupIndex, cabCol, cabRow);
                }
                else
                {
                    groupInfo.OneGroupModelConnectRunLine = GetGroupConnectedHorizontalOfVertical(scanBdProp, curLogicalGroupIndex);
                }
            }
            else
            {
                // Every cascade type other than the two horizontal ones lands here: horizontal
                // data uses GetGroupConnectedVertical, and anything else uses
                // GetGroupConnectedVerticalOfHorizontal.
                if (dataDirect == DataDirectionType.Horizontal)
                {
                    groupInfo.OneGroupModelConnectRunLine = GetGroupConnectedVertical(scanBdProp, curLogicalGroupIndex, cabCol, cabRow);
                }
                else
                {
                    groupInfo.OneGroupModelConnectRunLine = GetGroupConnectedVerticalOfHorizontal(scanBdProp, curLogicalGroupIndex);
                }
            }
            return groupInfo;
        }

        /// <summary>
        /// 得到每个逻辑组的跑线信息，处理方式为：跑线方向为行走线，以模组一行为单位
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="curLogicalGroupIndex">当前逻辑组的索el</param>
        /// <returns></returns>
        private List<ModelGroupRunLineInfo> GetGroupConnectedHorizontalOfVertical(ScanBoardProperty scanBdProp, int curLogicalGroupIndex)
        {
            List<ModelGroupRunLineInfo> groupRunLineList = new List<ModelGroupRunLineInfo>();
            LEDModuleProperty module = scanBdProp.StandardLedModuleProp;
            ModuleCascadeDiretion cascadIndex = scanBdProp.ModCascadeType;

            DataDirectionType dataDirect = module.DataDirectType;         // 0:行数据 1:列数据

            // The door count from GetDoorInfo divides ModuleCols to give the number of module-wide
            // segments each group strings together.
            int everyGroupIncludeCulomn = GetDoorInfo(scanBdProp);

            // With several data groups per module, the index splits into a physical group (index /
            // DataGroup) and a sub-group (index % DataGroup) that fills a vertical strip
            // ModulePixelCols / DataGroup wide. Example: DataGroup 2, ModuleRows 4, 64x32 modules,
            // index 5: physical group 2 and sub-group 1, so Y = 64, segment 0 starts at X = 32 and
            // segment 1 at X = 96.
            if (module.DataGroup > 1)
            {
                int phyGroupIndexInCab = curLogicalGroupIndex / module.DataGroup;  //在物理数据组位置的横纵坐标位置
                int listIndex = curLogicalGroupIndex % module.DataGroup;
                int colModuleInGroup = module.ModulePixelCols / module.DataGroup;

                for (int moduleCols = scanBdProp.ModuleCols / everyGroupIncludeCulomn, j = 0; j < moduleCols; j++)
                {
                    ModelGroupRunLineInfo groupRunLine = new ModelGroupRunLineInfo();
                    Point groupStartPos = new Point();

                    // 逻辑数据组的起始位置的纵坐标
                    groupStartPos.Y = phyGroupIndexInCab % scanBdProp.ModuleRows * module.ModulePixelRows;

                    //从右至左走线，具体由硬件设置
                    if (cascadIndex == ModuleCascadeDiretion.Horizontal_Reverse)
                    {
                        // Horizontal_Reverse walks segments from right to left by using moduleCols
                        // - j - 1 in place of j.
                        groupStartPos.X = (phyGroupIndexInCab / scanBdProp.ModuleRows * module.DataGroup + (moduleCols - j - 1)) * module.ModulePixelCols + listIndex * colModuleInGroup;
                    }
                    else
                    {
                        groupStartPos.X = (phyGroupIndexInCab / scanBdProp.ModuleRows * module.DataGroup + j) * module.ModulePixelCols + listIndex * colModuleInGroup;
                    }

                    groupRunLine.GroupStartPos = groupStartPos;
                    groupRunLine.ModelTotalPointInTable = module.PointTableData;

                    groupRunLineList.Add(groupRunLine);
                }

                return groupRunLineList;
            }
            else
            {
                // One group per module: the group column advances every ModuleRows indices, and
                // the row is index % ModuleRows.
                Point groupPos = new Point(curLogicalGroupIndex / scanBdProp.ModuleRows, curLogicalGroupIndex % scanBdProp.ModuleRows);
                int rowsPerMultem = module.ModulePixelRows;
                int columnPerMultem = module.ModulePixelCols / module.DataGroup;

                for (int moduleCols = scanBdProp.ModuleCols / everyGroupIncludeCulomn, j = 0; j < moduleCols; j++)
                {
                    ModelGroupRunLineInfo groupRunLine = new ModelGroupRunLineInfo();
                    Point groupStartPos = new Point();

                    if (cascadIndex == ModuleCascadeDiretion.Horizontal_Reverse)
                    {
                        groupStartPos.X = (groupPos.X * moduleCols + (moduleCols - j - 1)) * columnPerMultem;
                    }
                    else
                    {
                        groupStartPos.X = (groupPos.X * moduleCols + j) * columnPerMultem;
                    }

                    groupStartPos.Y = groupPos.Y * rowsPerMultem;

                    groupRunLine.GroupStartPos = groupStartPos;
                    groupRunLine.ModelTotalPointInTable = module.PointTableData;

                    groupRunLineList.Add(groupRunLine);
                }

                return groupRunLineList;
            }
        }

        /// <summary>
        /// 得到每个逻辑组的跑线信息，处理方式为：跑线方向为行走线一排一排的，以模组一列为单位
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="curLogicalGroupIndex">当前逻辑组的索el</param>
        /// <returns></returns>
        private List<ModelGroupRunLineInfo> GetGroupConnectedVerticalOfHorizontal(ScanBoardProperty scanBdProp, int curLogicalGroupIndex)
        {
            List<ModelGroupRunLineInfo> groupRunLineList = new List<ModelGroupRunLineInfo>();
            LEDModuleProperty module = scanBdProp.StandardLedModuleProp;
            ModuleCascadeDiretion cascadIndex = scanBdProp.ModCascadeType;
            DataDirectionType dataDirect = module.DataDirectType;         // 0:行数据 1:列数据

            // The door count divides ModuleRows to give the number of module-tall segments per
            // group.
            int everyGroupIncludeCulomn = GetDoorInfo(scanBdProp);

            // Transpose of the horizontal case. A sub-group is a horizontal band ModulePixelRows /
            // DataGroup tall, X comes from the physical group modulo ModuleCols, and segments run
            // down the modules. Example: DataGroup 2, ModuleCols 2, 64x32 modules, index 3:
            // physical group 1 and sub-group 1, so X = 64 and segment 0 starts at Y = 16.
            if (module.DataGroup > 1)
            {
                int rowPerMultem = module.ModulePixelRows / module.DataGroup;
                int phyGroupIndexInCab = curLogicalGroupIndex / module.DataGroup;
                int listIndex = curLogicalGroupIndex % module.DataGroup;

                for (int moduleRows = scanBdProp.ModuleRows / everyGroupIncludeCulomn, j = 0; j < moduleRows; j++)
                {
                    ModelGroupRunLineInfo groupRunLine = new ModelGroupRunLineInfo();
                    Point groupStartPos = new Point();

                    groupStartPos.X = phyGroupIndexInCab % scanBdProp.ModuleCols * module.ModulePixelCols;
                    // Vertical_Reverse runs segments from bottom to top.
                    if (cascadIndex == ModuleCascadeDiretion.Vertical_Reverse)
                    {
                        groupStartPos.Y = (phyGroupIndexInCab / scanBdProp.ModuleCols * module.DataGroup + (moduleRows - j - 1)) * module.ModulePixelRows + listIndex * rowPerMultem;
                    }
                    else
                    {
                        groupStartPos.Y = (phyGroupIndexInCab / scanBdProp.ModuleCols * module.DataGroup + j) * module.ModulePixelRows + listIndex * rowPerMultem;
                    }

                    groupRunLine.GroupStartPos = groupStartPos;
                    groupRunLine.ModelTotalPointInTable = module.PointTableData;

                    groupRunLineList.Add(groupRunLine);
                }

                return groupRunLineList;
            }
            else
            {
                // One group per module: X steps through module columns, and the row block advances
                // every ModuleCols indices.
                Point groupPos = new Point(curLogicalGroupIndex % scanBdProp.ModuleCols, curLogicalGroupIndex / scanBdProp.ModuleCols);
                int columnPerMultem = module.ModulePixelCols;
                int rowsPerMultem = module.ModulePixelRows;

                for (int moduleRows = scanBdProp.ModuleRows / everyGroupIncludeCulomn, j = 0; j < moduleRows; j++)
                {
                    ModelGroupRunLineInfo groupRunLine = new ModelGroupRunLineInfo();
                    Point groupStartPos = new Point();

                    groupStartPos.X = groupPos.X * columnPerMultem;
                    if (cascadIndex == ModuleCascadeDiretion.Vertical_Reverse)
                    {
                        groupStartPos.Y = (groupPos.Y * moduleRows + (moduleRows - j - 1)) * module.ModulePixelRows;
                    }
                    else
                    {
                        groupStartPos.Y = (groupPos.Y * moduleRows + j) * module.ModulePixelRows;
                    }

                    groupRunLine.GroupStartPos = groupStartPos;
                    groupRunLine.ModelTotalPointInTable = module.PointTableData;

                    groupRunLineList.Add(groupRunLine);
                }

                return groupRunLineList;
            }
        }

        /// <summary>
        /// 得到每个逻辑组的跑线信息，处理方式为：跑线方向为列走线，以模组一列为单位
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="curLogicalGroupIndex">当前逻辑组的索el</param>
        /// <returns></returns>
        private List<ModelGroupRunLineInfo> GetGroupConnectedVertical(ScanBoardProperty scanBdProp, int curLogicalGroupIndex, int cabCol, int cabRow)
        {
            List<ModelGroupRunLineInfo> groupRunLineList = new List<ModelGroupRunLineInfo>();
            LEDModuleProperty module = scanBdProp.StandardLedModuleProp;
            ModuleCascadeDiretion cascadIndex = scanBdProp.ModCascadeType;
            DataDirectionType dataDirect = module.DataDirectType;         // 0:行数据 1:列数据

            int everyGroupIncludeCulomn = GetDoorInfo(scanBdProp);

            Point groupPos;
            int colPerMuInGroup;
            int rowPerMuInGroup;
            int tempIndex;
            if (module.DataGroup > 1)
            {
#region 组
                // Indices at or beyond PhysicalDataGroupNum go to the grid columns past ModuleCols
                // * DataGroup, when GetCabColRow's cabCol leaves any, and fill those extra columns
                // row by row.
                if (curLogicalGroupIndex >= scanBdProp.PhysicalDataGroupNum && cabCol - scanBdProp.ModuleCols * module.DataGroup > 0)
                {
                    groupPos = new Point((curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) % (cabCol - scanBdProp.ModuleCols * module.DataGroup) + scanBdProp.ModuleCols * module.DataGroup, (curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) / (cabCol - scanBdProp.ModuleCols * module.DataGroup));
                    colPerMuInGroup = module.ModulePixelCols / module.DataGroup;
                    rowPerMuInGroup = module.ModulePixelRows;

                    // When the extra column count divides evenly by DataGroup, the X start is a
                    // module column plus the sub-group's in-module offset; otherwise it is the
                    // grid column times the strip width.
                    if ((cabCol - (scanBdProp.ModuleCols * module.DataGroup)) % module.DataGroup == 0)
                    {
                        int phyGroupIndexInCab = ((curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) / module.DataGroup) % ((cabCol - scanBdProp.ModuleCols * module.DataGroup) / module.DataGroup) + scanBdProp.ModuleCols;
                        int listIndex = curLogicalGroupIndex % module.DataGroup;
                        Point groupInModulePos = GetGroupInModulePos(module, listIndex);
                        tempIndex = phyGroupIndexInCab * module.ModulePixelCols + groupInModulePos.X;
                    }
                    else
                    {
                        tempIndex = groupPos.X * colPerMuInGroup;
                    }
                }
                else
                {
                    // Normal placement: X is the module column (index / DataGroup % ModuleCols)
                    // times ModulePixelCols, plus the offset GetGroupInModulePos gives for the
                    // sub-group. The grid row advances every ModuleCols * DataGroup indices.
                    groupPos = new Point(curLogicalGroupIndex % (scanBdProp.ModuleCols * module.DataGroup), curLogicalGroupIndex / (scanBdProp.ModuleCols * module.DataGroup));
                    colPerMuInGroup = module.ModulePixelCols / module.DataGroup;
                    rowPerMuInGroup = module.ModulePixelRows;

                    int phyGroupIndexInCab = curLogicalGroupIndex / module.DataGroup % scanBdProp.ModuleCols;
                    int listIndex = curLogicalGroupIndex % module.DataGroup;
                    Point groupInModulePos = GetGroupInModulePos(module, listIndex);

                    tempIndex = phyGroupIndexInCab * module.ModulePixelCols + groupInModulePos.X;
                }
#endregion

            }
            else
            {
#region 模组
                // The same overflow rule for one group per module: indices past the physical count
                // go to the columns beyond ModuleCols.
                if (curLogicalGroupIndex >= scanBdProp.PhysicalDataGroupNum && cabCol - scanBdProp.ModuleCols > 0)
                {
                    groupPos = new Point((curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) % (cabCol - scanBdProp.ModuleCols) + scanBdProp.ModuleCols, (curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) / (cabCol - scanBdProp.ModuleCols));
                    colPerMuInGroup = module.ModulePixelCols;
                    rowPerMuInGroup = module.ModulePixelRows;
                }
                else
                {
                    groupPos = new Point(curLogicalGroupIndex % scanBdProp.ModuleCols, curLogicalGroupIndex / scanBdProp.ModuleCols);
                    colPerMuInGroup = module.ModulePixelCols;
                    rowPerMuInGroup = module.ModulePixelRows;
                }
                tempIndex = groupPos.X * colPerMuInGroup;
#endregion
            }

            // Each group runs down ModuleRows / door segments at a fixed X, and Y steps by
            // rowPerMuInGroup. Example: 4 segments, grid row 1, 32-pixel rows: segments start at Y
            // 128, 160, 192 and 224, or in the reverse order for Vertical_Reverse.
            int lineInGroup = scanBdProp.ModuleRows / everyGroupIncludeCulomn;

            for (int j = 0; j < lineInGroup; j++)
            {
                ModelGroupRunLineInfo groupRunLine = new ModelGroupRunLineInfo();

                Point groupStartPos = new Point();
                groupStartPos.X = tempIndex;
                if (cascadIndex == ModuleCascadeDiretion.Vertical_Reverse)
                {
                    groupStartPos.Y = (groupPos.Y * lineInGroup + (lineInGroup - j - 1)) * rowPerMuInGroup;
                }
                else
                {
                    groupStartPos.Y = (groupPos.Y * lineInGroup + j) * rowPerMuInGroup;
                }

                groupRunLine.GroupStartPos = groupStartPos;
                groupRunLine.ModelTotalPointInTable = module.PointTableData;

                groupRunLineList.Add(groupRunLine);
            }

            return groupRunLineList;
        }

        /// <summary>
        /// 得到每个逻辑组的跑线信息，处理方式为：跑线方向为行走线，以模组一行为单位
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="curLogicalGroupIndex">当前逻辑组的索el</param>
        /// <param name="cabCol"></param>
        /// <param name="cabRow"></param>
        /// <returns></returns>
        private List<ModelGroupRunLineInfo> GetGroupConnectedHorizontal(ScanBoardProperty scanBdProp, int curLogicalGroupIndex, int cabCol, int cabRow)
        {
            List<ModelGroupRunLineInfo> groupRunLineList = new List<ModelGroupRunLineInfo>();
            LEDModuleProperty module = scanBdProp.StandardLedModuleProp;
            ModuleCascadeDiretion cascadIndex = scanBdProp.ModCascadeType;
            DataDirectionType dataDirect = module.DataDirectType;         // 0:行数据 1:列数据

            int everyGroupIncludeCulomn = GetDoorInfo(scanBdProp);

            Point groupPos;
            int colPerMuInGroup;
            int rowPerMuInGroup;
            int tempIndex;
            if (module.DataGroup > 1)
            {
#region 组
                // Mirror of GetGroupConnectedVertical with rows and columns swapped: indices
                // beyond the physical count fill the grid rows past ModuleRows * DataGroup, one
                // column at a time.
                if (curLogicalGroupIndex >= scanBdProp.PhysicalDataGroupNum && cabRow - scanBdProp.ModuleRows * module.DataGroup > 0)
                {
                    groupPos = new Point((curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) / (cabRow - scanBdProp.ModuleRows * module.DataGroup), (curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) % (cabRow - scanBdProp.ModuleRows * module.DataGroup) + scanBdProp.ModuleRows * module.DataGroup);
                    rowPerMuInGroup = module.ModulePixelRows / module.DataGroup;
                    colPerMuInGroup = module.ModulePixelCols;

                    // An even split gives a module-row start plus the sub-group's Y offset from
                    // GetGroupInModulePos; otherwise the start is the grid row times the band
                    // height.
                    if ((cabRow - scanBdProp.ModuleRows * module.DataGroup) % module.DataGroup == 0)
                    {
                        int phyGroupIndexInCab = (curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) / module.DataGroup % ((cabRow - scanBdProp.ModuleRows * module.DataGroup) / module.DataGroup) + scanBdProp.ModuleRows;
                        int listIndex = curLogicalGroupIndex % module.DataGroup;
                        Point groupInModulePos = GetGroupInModulePos(module, listIndex);
                        tempIndex = phyGroupIndexInCab * module.ModulePixelRows + groupInModulePos.Y;
                    }
                    else
                    {
                        tempIndex = groupPos.Y * rowPerMuInGroup;
                    }
                }
                else
                {
                    // Normal placement: Y is the module row (index / DataGroup % ModuleRows) times
                    // ModulePixelRows, plus the sub-group offset. Example: DataGroup 2, ModuleRows
                    // 4, index 9: grid position (1, 1), module row 0, sub-group 1.
                    groupPos = new Point(curLogicalGroupIndex / (scanBdProp.ModuleRows * module.DataGroup), curLogicalGroupIndex % (scanBdProp.ModuleRows * module.DataGroup));
                    rowPerMuInGroup = module.ModulePixelRows / module.DataGroup;
                    colPerMuInGroup = module.ModulePixelCols;

                    int phyGroupIndexInCab = curLogicalGroupIndex / module.DataGroup % scanBdProp.ModuleRows;
                    int listIndex = curLogicalGroupIndex % module.DataGroup;
                    Point groupInModulePos = GetGroupInModulePos(module, listIndex);
                    tempIndex = phyGroupIndexInCab * module.ModulePixelRows + groupInModulePos.Y;
                }
#endregion

            }
            else
            {
#region 模组
                // In this one-group-per-module branch a segment is ModulePixelCols / DataGroup
                // wide, and groups past the physical count use the rows beyond ModuleRows.
                if (curLogicalGroupIndex >= scanBdProp.PhysicalDataGroupNum && cabRow - scanBdProp.ModuleRows > 0)
                {
                    groupPos = new Point((curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) / (cabRow - scanBdProp.ModuleRows), (curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) % (cabRow - scanBdProp.ModuleRows) + scanBdProp.ModuleRows);
                    rowPerMuInGroup = module.ModulePixelRows;
                    colPerMuInGroup = module.ModulePixelCols / module.DataGroup;
                }
                else
                {
                    groupPos = new Point(curLogicalGroupIndex / scanBdProp.ModuleRows, curLogicalGroupIndex % scanBdProp.ModuleRows);
                    rowPerMuInGroup = module.ModulePixelRows;
                    colPerMuInGroup = module.ModulePixelCols / module.DataGroup;
                }
                tempIndex = groupPos.Y * rowPerMuInGroup;
#endregion
            }

            // Segments run across ModuleCols / door module widths at the fixed Y in tempIndex,
            // from right to left for Horizontal_Reverse.
            int moduleCols = scanBdProp.ModuleCols / everyGroupIncludeCulomn;

            for (int j = 0; j < moduleCols; j++)
            {
                ModelGroupRunLineInfo groupRunLine = new ModelGroupRunLineInfo();

                Point groupStartPos = new Point();
                if (cascadIndex == ModuleCascadeDiretion.Horizontal_Reverse)
                {
                    groupStartPos.X = (groupPos.X * moduleCols + (moduleCols - j - 1)) * colPerMuInGroup;
                }
                else
                {
                    groupStartPos.X = (groupPos.X * moduleCols + j) * colPerMuInGroup;
                }
                groupStartPos.Y = tempIndex;

                groupRunLine.GroupStartPos = groupStartPos;
                groupRunLine.ModelTotalPointInTable = module.PointTableData;

                groupRunLineList.Add(groupRunLine);
            }

            return groupRunLineList;
        }

        /// <summary>
        /// 获取当前组在模组中的跑线方式
        /// </summary>
        /// <param name="module"></param>
        /// <param name="groupIndex"></param>
        /// <returns></returns>
        private Point GetGroupInModulePos(LEDModuleProperty module, int groupIndex)
        {
            // Sub-group indices at or past DataGroup get no offset.
            if (groupIndex >= module.DataGroup)
            {
                return new Point(0, 0);
            }

            // The sub-group's entry in DataGroupSequence chooses which StartPositionOfDataGroup
            // value applies. That value is returned on Y for vertical data and on X otherwise,
            // which is the coordinate each caller reads.
            int arrayIndex = module.DataGroupSequence[groupIndex];
            int colPos = module.StartPositionOfDataGroup[arrayIndex];

            if (module.DataDirectType == DataDirectionType.Vertical)
            {
                return new Point(0, colPos);
            }
            else
            {
                return new Point(colPos, 0);
            }
        }

        /// <summary>
        /// Computes the cabinet grid, in group units, that the placement routines use for indices
        /// beyond the physical count. A drive total is chosen from the drive mode and the group
        /// settings, then split by the door count: horizontal cascades get door columns and
        /// total/door rows, and other cascades get the transpose. Example: line drive, 20 physical
        /// groups, door count 2, horizontal cascade: total 32, cabCol 2, cabRow 16.
        /// </summary>
        private void GetCabColRow(ScanBoardProperty scanBdProp, out int cabCol, out int cabRow)
        {
            #region 计算cabCol和cabRow
            // Stays 32 for drive types other than Dot and Line.
            int driveType = 32;

            // refer calculate cabCol && cabRow
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Dot)
            {
                if (scanBdProp.IsDExtendMode)
                {
                    driveType = 32;
                }
                else if (scanBdProp.TwentyDataGroupEnable)
                {
                    driveType = 20;
                }
                else if (scanBdProp.Is24DataGroup)
                {
                    driveType = 24;
                }
                else if (scanBdProp.Is28DataGroup)
                {
                    driveType = 28;
                }
                else if (scanBdProp.Is64DataGroup)
                {
                    driveType = 40;
                }
                else
                {
                    // Dot mode without a special group layout rounds the physical count up to 8 or
                    // 16.
                    driveType = scanBdProp.PhysicalDataGroupNum <= 8 ? 8 : 16;
                }
            }
            else if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Line)
            {
                // Line mode rounds the physical count up to 16, 32, 64 or 128; D-extend mode
                // always uses 128.
                if(scanBdProp.IsDExtendMode)
                {
                    driveType = 128;
                }
                else if (scanBdProp.PhysicalDataGroupNum <= 16)
                {
                    driveType = 16;
                }
                else if (scanBdProp.PhysicalDataGroupNum <= 32 && scanBdProp.PhysicalDataGroupNum > 16)
                {
                    driveType = 32;
                }
                else if (scanBdProp.PhysicalDataGroupNum <= 64 && scanBdProp.PhysicalDataGroupNum > 32)
                {
                    driveType = 64;
                }
                else
                {
                    driveType = 128;
                }
            }

            int everyGroupIncludeCulomn = 0;

            everyGroupIncludeCulomn = CustomTransform.GetDoorCountFromScanBdInfo(scanBdProp);

            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.Horizontal || scanBdProp.ModCascadeType == ModuleCascadeDiretion.Horizontal_Reverse)
            {
                cabCol = everyGroupIncludeCulomn;
                cabRow = driveType / everyGroupIncludeCulomn;
            }
            else
            {
                cabRow = everyGroupIncludeCulomn;
                cabCol = driveType / everyGroupIncludeCulomn;
            }
#endregion
        }

        /// <summary>
        /// 获取每组包含模组或者芯片的个数，不同的跑线走线取不同值
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        private int GetDoorInfo(ScanBoardProperty scanBdProp)
        {
            // Returns how many modules or chips each group chains per segment: 2 in symmetrical
            // output mode (checked first, so it wins over IR mode), the CustomTransform door count
            // when an IR cabinet mode is set, otherwise 1. Callers divide ModuleRows or ModuleCols
            // by it, so with ModuleCols 4 and symmetrical output a group spans 2 segments.
            bool cfgisSymmetry = scanBdProp.IsSymmetricalOutputMode;

            int everyGroupIncludeCulomn = 0;

            //特殊版本为16级联的情况
            if (cfgisSymmetry)
            {
                everyGroupIncludeCulomn = 2;
            }
            else if (scanBdProp.CommonIrCabinetMode != CommonIrCabinetType.COMMON_IRCABTYPE_NONE)
            {
                everyGroupIncludeCulomn = CustomTransform.GetDoorCountFromScanBdInfo(scanBdProp);
            }
            else
            {
                everyGroupIncludeCulomn = 1;
            }
            return everyGroupIncludeCulomn;
        }
    }
}
