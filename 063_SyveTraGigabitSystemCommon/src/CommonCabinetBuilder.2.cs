/*
 * Builds the byte point table that maps each scan-board output slot to a pixel of the cabinet
 * image, from the module and cabinet settings in a ScanBoardProperty. GetRunLine drives the flow:
 * it works out physical and logical data group counts, builds one run line per logical group
 * (module start positions plus the module's own point table) through
 * GetCabinetOneGroupRunLineInfos, GetGroupConnectedInfo and one of four layout methods, reorders
 * groups in GroupSwap, then flattens everything into scan order in RunLineToPoint. Finally it
 * encodes each point as a little-endian linear pixel index. The shared ScanBoardProperty is
 * written as well as read: GetRunLine stores PhysicalDataGroupNum before the layout methods and
 * GetCabColRow read it, so that order of steps matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using System.Drawing;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Turns one scan board's module layout into a point table; every method works on the
    /// ScanBoardProperty passed to the constructor and some of them write back into it.
    /// </summary>
    public class CommonCabinetBuilder
    {
        //点对点时是模组点对点，逻辑组点对点
        ScanBoardProperty _scanBdProp = null;

        public CommonCabinetBuilder(ScanBoardProperty scanBdProp)
        {
            _scanBdProp = scanBdProp;
        }

        /// <summary>
        /// Returns the encoded point table with its shift and group counts. IsSupportHighLoad
        /// selects 4-byte entries instead of 2-byte ones; isSupportLowLatencyPointTable only ever
        /// switches the low-latency flag on, never off.
        /// </summary>
        public CommonCabinetRunLineInfo GetRunLine(bool IsSupportHighLoad, bool isSupportLowLatencyPointTable = false)
        {
            // Only a true argument is written, so a flag already set to true on the property stays
            // in effect even when false is passed here.
            if (isSupportLowLatencyPointTable)
            {
                _scanBdProp.IsSupportLowLatencyPointTable = isSupportLowLatencyPointTable;
            }
            int dataGroup = _scanBdProp.StandardLedModuleProp.DataGroup;
            int moduleRows = _scanBdProp.ModuleRows;
            int moduleCols = _scanBdProp.ModuleCols;
            DataDirectionType direction = _scanBdProp.StandardLedModuleProp.DataDirectType;
            var cascadeDirection = _scanBdProp.ModCascadeType;
            int moduleLineSpace = _scanBdProp.StandardLedModuleProp.LineBias;
            byte[] dataGroupStartPositions = _scanBdProp.StandardLedModuleProp.StartPositionOfDataGroup;
            bool isSymmetric = _scanBdProp.IsSymmetricalOutputMode;

            int groupStartPosIndex = _scanBdProp.StandardLedModuleProp.DataGroup;
            int physicalDataGroupNum = 0;
            int logicalDataGroupNum = 0;

            // Fills both counts from the board settings; the results are then adjusted and copied
            // back onto the property.
            CommonCaculator.GetPhyLogicalDataGroup(_scanBdProp, out physicalDataGroupNum, out logicalDataGroupNum);

            // Boards in 24- or 28-group mode running as a PowerIRCabinet are laid out with 32
            // logical groups regardless of what the calculator returned.
            if((_scanBdProp.Is24DataGroup || _scanBdProp.Is28DataGroup) && _scanBdProp.CommonIrCabinetMode == CommonIrCabinetType.PowerIRCabinet)
            {
                logicalDataGroupNum = 32;
            }
            // Must be stored before the run lines are built: GetGroupConnectedVertical,
            // GetGroupConnectedHorizontal and GetCabColRow all read PhysicalDataGroupNum from the
            // property.
            _scanBdProp.PhysicalDataGroupNum = physicalDataGroupNum;
            _scanBdProp.LogicalDataGroupNum = logicalDataGroupNum; //视机型物理连接的组数还是配置画面组的情况而定
            
            CabinetOneGroupRunLineInfo oneGroupRunLineInfo = new CabinetOneGroupRunLineInfo();
            oneGroupRunLineInfo.OneGroupModelConnectRunLine = new List<ModelGroupRunLineInfo>();

            // Number of group slots to build. In 20-group mode 32 slots are built because
            // RunLineToPoint blanks slots 10 to 15 and maps slots 16 to 19 back onto groups 10 to
            // 13.
            int userGroup = logicalDataGroupNum;
            if (_scanBdProp.TwentyDataGroupEnable)
            {
                userGroup = 32;
            }
            //一个组数据行连接关系
            List<CabinetOneGroupRunLineInfo> cabinetGroupRunLineList = GetCabinetOneGroupRunLineInfos(userGroup);

            //调序信息页点表
            GroupSwap(_scanBdProp.GroupSwapEnable,_scanBdProp.GroupSwapInfo, cabinetGroupRunLineList,userGroup);

            //转换为点表list
            int maxShiftNum = 0;
            // maxShiftNum comes back as the point count of the longest group, which is also the
            // length each group is padded to.
            List<Point> pointTableList = RunLineToPoint(cabinetGroupRunLineList,_scanBdProp,out maxShiftNum);

            // Bytes per table entry: 2 in the default format, 4 when the extended format is
            // supported.
            var len = 2;
            if (IsSupportHighLoad)
            {
                len = 4;
            }
            byte[] posArray = new byte[pointTableList.Count * len];
            //小端模式
            for (int i = 0; i < pointTableList.Count; i++)
            {
                // Each point becomes a row-major pixel index, Y times image width plus X. For
                // example, with Width 128, point (5,2) gives 261, written as bytes 0x05, 0x01,
                // followed by 0x00, 0x00 in 4-byte mode.
                int y = pointTableList[i].Y * _scanBdProp.Width + pointTableList[i].X;
                if (!IsSupportHighLoad)  //S1适配器不支持扩展指令
                {
                    // In 2-byte mode only the low 16 bits of the index are kept.
                    posArray[i * len] = (byte)y;
                    posArray[i * len + 1] = (byte)(y >> 8);
                }
                else
                {
                    posArray[i * len] = (byte)y;
                    posArray[i * len + 1] = (byte)(y >> 8);
                    posArray[i * len + 2] = (byte)(y >> 16);
                    posArray[i * len + 3] = (byte)(y >> 24);
                }
            }

            // ShiftUnitNum, PointNumberPerDriver and LogicalShiftUnitNum all receive the same
            // longest-group length.
            CommonCabinetRunLineInfo cabinetRunLineInfo = new CommonCabinetRunLineInfo();
            cabinetRunLineInfo.PointTableData = posArray;
            cabinetRunLineInfo.ShiftUnitNum = maxShiftNum;
            cabinetRunLineInfo.PointNumberPerDriver = maxShiftNum;
            cabinetRunLineInfo.PhysicalDataGroupNum = physicalDataGroupNum;
            cabinetRunLineInfo.LogicalTotalDataGroupNum = logicalDataGroupNum;
            cabinetRunLineInfo.LogicalShiftUnitNum = maxShiftNum; //适配器会对单组像素数重新赋值，导致默认值为0
            return cabinetRunLineInfo;
        }
        /// <summary>
        /// 调序
        /// </summary>
        /// <param name="groupSwapEnable">是否使能分组调序</param>
        /// <param name="groupSwapInfo">调序信息</param>
        /// <param name="cabinetGroupRunLineList">逻辑组连线数据</param>
        /// <param name="userGroup">视机型数据组数</param>
        private void GroupSwap(bool groupSwapEnable,byte [] groupSwapInfo, List<CabinetOneGroupRunLineInfo> cabinetGroupRunLineList,int userGroup)
        {
            //刷灵动光的话图刷顶灯 虽然图是显示16组，但是调序信息是32的
            if (!_scanBdProp.GroupSwapEnable)//不使能调序
                return;
            // With swapping disabled or no swap table, the run lines stay in their natural group
            // order.
            if(_scanBdProp.GroupSwapInfo==null)//无调序信息
                return;

            //copy cabinetGroupRunLineList ，以备cabinetGroupRunLineList被调序打乱时候查找
            List<CabinetOneGroupRunLineInfo> tempCabinetGroupRunLineList = new List<CabinetOneGroupRunLineInfo>();

            // GroupSwapInfo[i] names the source group whose run line goes to output slot i. For
            // example, a table starting 1, 0, 2 swaps groups 0 and 1 and leaves group 2 in place.
            for (int i =0;i<_scanBdProp.GroupSwapInfo.Length;i++)
            {
                int swapGroupIndex = _scanBdProp.GroupSwapInfo[i];
                // Slots at or beyond userGroup are ignored even when the swap table is longer,
                // such as a 32-entry table on a 16-group cabinet.
                if (i >= userGroup) //只配置组数以内的点表，有些箱体视机型最大组数小于32，
                    break;
                // Finds the run line whose current GroupIndex equals the requested source; when no
                // group has that index, slot i gets no replacement.
                CabinetOneGroupRunLineInfo temp = cabinetGroupRunLineList.Find(a =>
                {
                    if (a.GroupIndex == swapGroupIndex)
                        return true;
                    else
                        return false;
                });

                if (temp!=null)
                {                    
                    // A clone is renumbered, so the source entry still in cabinetGroupRunLineList
                    // keeps its own index while later slots are still being looked up.
                    CabinetOneGroupRunLineInfo newTemp = (CabinetOneGroupRunLineInfo)temp.Clone();
                    newTemp.GroupIndex = i;
                    tempCabinetGroupRunLineList.Add(newTemp);
                }
            }

            // Second pass: every original entry whose GroupIndex has a renumbered copy is replaced
            // by that copy. Entries with no copy keep their old contents.
            for (int j = 0; j < cabinetGroupRunLineList.Count; j++)
            {
                CabinetOneGroupRunLineInfo temp = tempCabinetGroupRunLineList.Find(a =>
                {                    
                    if (a.GroupIndex == cabinetGroupRunLineList[j].GroupIndex)
                        return true;
                    else
                        return false;
                });
                if(temp!=null)
                cabinetGroupRunLineList[j] = (CabinetOneGroupRunLineInfo)temp.Clone();
            }
        }

        /// <summary>
        /// Reorders each group's points with the low-latency permutation, whose size is taken from
        /// group 0's point count. Key 0 must exist. Groups whose point count differs from group 0's
        /// are left out of the returned dictionary.
        /// </summary>
        private Dictionary<int, List<Point>> CastPointTable(Dictionary<int, List<Point>> cabinetGroupRunLineDict)
        {
            //the other groupIndex, use the first group
            var firstGroupPointTable = cabinetGroupRunLineDict[0];

            int[] ll = GetLowlatencyPointTable(firstGroupPointTable.Count);
            var result = new Dictionary<int, List<Point>>();
            foreach (var item in cabinetGroupRunLineDict)
            {
                var curGroupIndexList = new List<Point>();
                var curGroupIndexPointTable = item.Value;
                if (curGroupIndexPointTable.Count == ll.Length)
                {
                    for (int j = 0; j < ll.Length; j++)
                    {
                        // Output position j takes the source point at ll[j], so the permutation
                        // decides the order in which the chip channels are read.
                        curGroupIndexList.Add(curGroupIndexPointTable[ll[j]]);
                    }
                    result.Add(item.Key, curGroupIndexList);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a permutation of 0..n-1 that reads the input with a stride of chipChannelCount,
        /// grouping indices channel by channel. With n = 8 and 4 channels: b = 2, c = 0, result
        /// 0,4,1,5,2,6,3,7.
        /// </summary>
        private int[] GetLowlatencyPointTable(int logicalShiftUnitNum)
        {
            int a = CustomTransform.chipChannelCount;
            int b = logicalShiftUnitNum / a;
            int c = logicalShiftUnitNum % a;

            int[] temp = new int[logicalShiftUnitNum];

            // When n divides evenly, every channel contributes b indices, and output position
            // i*b+j holds i + j*a.
            if (c == 0)
            {
                for (int i = 0; i < a; i++)
                {
                    for (int j = 0; j < b; j++)
                    {
                        temp[i * b + j] = i + j * a;
                    }
                }
            }
            else
            {
                // With a remainder, the first c channels get one extra index. With n = 10 and 4
                // channels: b = 2, c = 2, result 0,4,8,1,5,9,2,6,3,7.
                for (int i = 0; i < c; i++)
                {
                    for (int j = 0; j < b + 1; j++)
                    {
                        temp[i * (b + 1) + j] = i + j * a;
                    }
                }

                // The remaining channels start after the c*(b+1) slots already filled and get b
                // indices each. When n is smaller than the channel count, b is 0 and the result is
                // the identity order.
                for (int i = c; i < a; i++)
                {
                    for (int j = 0; j < b; j++)
                    {
                        temp[c * (b + 1) + (i - c) * b + j] = i + j * a;
                    }
                }
            }
            return temp;
        }
        /// <summary>
        /// 返回每一个逻辑组的连线情况
        /// </summary>
        /// <param name="userGroup"></param>
        /// <returns></returns>
        private List<CabinetOneGroupRunLineInfo> GetCabinetOneGroupRunLineInfos(int userGroup)
        {
            //original row and cols
            List<CabinetOneGroupRunLineInfo> cabinetGroupRunLineList = new List<CabinetOneGroupRunLineInfo>();
            // Cabinet group grid, in columns and rows, used by the horizontal and vertical layouts
            // to place groups beyond the physical ones.
            int col;
            int row;
            GetCabColRow(_scanBdProp, out col, out row);

            // Groups are built in order 0..userGroup-1 with GroupIndex equal to their position,
            // which GroupSwap and RunLineToPoint depend on.
            for (int i = 0; i < userGroup; i++)
            {
                cabinetGroupRunLineList.Add(GetGroupConnectedInfo(i, _scanBdProp, col, row));
            }
            return cabinetGroupRunLineList;
        }
        /// <summary>
        /// 转换为点表
        /// </summary>
        /// <param name="cabinetGroupRunLineList"></param>
        /// <param name="scanBdProp"></param>
        /// <param name="maxShiftNum"></param>
        /// <returns></returns>
        private List<Point> RunLineToPoint(List<CabinetOneGroupRunLineInfo> cabinetGroupRunLineList, ScanBoardProperty scanBdProp, out int maxShiftNum)
        {
            int ScanType = (int)_scanBdProp.StandardLedModuleProp.ScanType;
            int dataGroupNum = cabinetGroupRunLineList.Count;
            int moduleLineSpace = _scanBdProp.StandardLedModuleProp.LineBias;
            DataDirectionType direction = _scanBdProp.StandardLedModuleProp.DataDirectType;
            bool Is20DataGroup = _scanBdProp.TwentyDataGroupEnable;

            //依次将每个组数的连线信息保存起来
            Dictionary<int, List<Point>> cabinetGroupRunLineDict = new Dictionary<int, List<Point>>();
            int maxShiftCount = 0;
            for (int i = 0; i < cabinetGroupRunLineList.Count; i++)
            {
                List<Point> curGroupIndexLineList = new List<Point>();
                // Modules are listed in chain order, so a group's points follow the cascade order
                // set by the layout method.
                List<ModelGroupRunLineInfo> oneGroupModelConnectRunLine = cabinetGroupRunLineList[i].OneGroupModelConnectRunLine;
                for (int j = 0; j < oneGroupModelConnectRunLine.Count; j++)
                {
                    ModelGroupRunLineInfo curGroup = oneGroupModelConnectRunLine[j];
                    // ModelTotalPointInTable holds x,y pairs relative to the module; each pair is
                    // offset by the module's start position in the cabinet, hence the step of 2.
                    for (int k = 0; k < curGroup.ModelTotalPointInTable.Length; )
                    {
                        Point temp = new Point();
                        temp.X = curGroup.ModelTotalPointInTable[k] + curGroup.GroupStartPos.X;
                        temp.Y = curGroup.ModelTotalPointInTable[k + 1] + curGroup.GroupStartPos.Y;
                        k = k + 2;
                        curGroupIndexLineList.Add(temp);
                    }
                }

                // Tracks the longest group; shorter groups are padded later so that every group
                // has the same number of shift slots.
                if (maxShiftCount < curGroupIndexLineList.Count)
                    maxShiftCount = curGroupIndexLineList.Count;

                // Keyed by GroupIndex. Dictionary.Add throws if two run lines share an index, so
                // GroupSwap must leave the indices distinct.
                cabinetGroupRunLineDict.Add(cabinetGroupRunLineList[i].GroupIndex, curGroupIndexLineList);
            }

            //use low latency pointTable
            if (scanBdProp.IsSupportLowLatencyPointTable)
            {
                // Replaces the whole dictionary; only groups with group 0's point count remain in
                // it.
                cabinetGroupRunLineDict = CastPointTable(cabinetGroupRunLineDict);
            }

            //扫描连线顺序
            List<Point> scanPoints = new List<Point>();
            //防止20组解法改变了原逻辑组的解法，导致npc卡起始位置不对，对于像素组数增加一倍，20组位置恢复.
            if (!CustomTransform.CheckMouduleInfoValid(scanBdProp.StandardLedModuleProp.NewScanABCDCode, scanBdProp.StandardLedModuleProp.ScanType))
            {
                CustomTransform.ScanABCDCodeToNewScanABCDCode(scanBdProp.StandardLedModuleProp.ScanABCDCode, ref scanBdProp.StandardLedModuleProp.NewScanABCDCode, (ModuleScanType_E)scanBdProp.StandardLedModuleProp.ScanType);
            }
            // One entry per scan line; list[i] minus list[0] is the row or column offset of scan
            // line i relative to the first line.
            byte[] list = CommonCaculator.NewScanABCDCodeToBytes(scanBdProp.StandardLedModuleProp);
            // Loop order is scan line, then shift position, then group, so consecutive entries are
            // the same shift position across all groups.
            for (int i = 0; i < ScanType; i++)
            {
                for (int j = 0; j < maxShiftCount; j++)
                {
                    for (int k = 0; k < dataGroupNum; k++)
                    {
                        // Default entry, kept as is for blank group slots and for shift positions
                        // past the end of a shorter group.
                        Point temp = new Point(65535, 65535);
                        //20 dataGroup four not working group, [10 11 12 13]-->[16 17 18 19]
                        if (Is20DataGroup && (k >= 10 && k <= 15))
                        {
                            scanPoints.Add(temp);  
                            continue;
                        }
                        // Positions past this group's length stay as the default point, which pads
                        // every group to maxShiftCount.
                        if (j < cabinetGroupRunLineDict[k].Count)
                        {
                            int div = 0;
                            if (k >= 16 && Is20DataGroup)
                            {
                                // In 20-group mode, slots 16 to 19 read groups 10 to 13 because 16
                                // minus 6 is 10.
                                div = 6;
                            }
                            Point tp = cabinetGroupRunLineDict[k - div][j];
                            temp.X = tp.X;
                            temp.Y = tp.Y;
                            // The scan-line offset moves along Y when data runs horizontally and
                            // along X when it runs vertically.
                            if (direction == DataDirectionType.Horizontal)
                            {
                                temp.Y += (list[i] - list[0]);
                            }
                            else
                            {
                                temp.X += (list[i] - list[0]);
                            }
                        }
                        scanPoints.Add(temp);
                    }
                }
            }
            maxShiftNum = maxShiftCount;
            return scanPoints;
        }
        /// <summary>
        /// 返回每组的连线信息
        /// </summary>
        /// <param name="curLogicalGroupIndex"></param>
        /// <param name="ModuleInfo"></param>
        /// <param name="cabCol">箱体模组列数</param>
        /// <param name="cabRow">箱体模组行数</param>
        /// <returns></returns>
        private CabinetOneGroupRunLineInfo GetGroupConnectedInfo(int curLogicalGroupIndex, ScanBoardProperty scanBdProp, int cabCol, int cabRow)
        {
            CabinetOneGroupRunLineInfo result = new CabinetOneGroupRunLineInfo();
            result.GroupIndex = curLogicalGroupIndex;
            DataDirectionType dataDirection = scanBdProp.StandardLedModuleProp.DataDirectType;
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightDown || scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftDown)
            {
                if (dataDirection == DataDirectionType.Horizontal)
                {
                    result.OneGroupModelConnectRunLine = GetGroupConnectedHorizontal(scanBdProp, curLogicalGroupIndex, cabCol, cabRow);
                }
                else
                {
                    result.OneGroupModelConnectRunLine = GetGroupConnectedHorizontalOfVertical(scanBdProp, curLogicalGroupIndex);
                }
            }
            else
            {
                if (dataDirection == DataDirectionType.Vertical)
                {
                    result.OneGroupModelConnectRunLine = GetGroupConnectedVertical(scanBdProp, curLogicalGroupIndex, cabCol, cabRow);
                }
                else
                {
                    result.OneGroupModelConnectRunLine = GetGroupConnectedVerticalOfHorizontal(scanBdProp, curLogicalGroupIndex);
                }
            }
            return result;
        }
        /// <summary>
        /// 单组模箱体竖接横，且数据方向为竖向
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="curLogicalGroupIndex"></param>
        /// <returns></returns>
        private List<ModelGroupRunLineInfo> GetGroupConnectedHorizontalOfVertical(ScanBoardProperty scanBdProp, int curLogicalGroupIndex)
        {
            List<ModelGroupRunLineInfo> result = new List<ModelGroupRunLineInfo>();
            LEDModuleProperty scanMod = scanBdProp.StandardLedModuleProp;
            ModuleCascadeDiretion cascadeType = scanBdProp.ModCascadeType;
            DataDirectionType dataDirection = scanMod.DataDirectType;

            int doorCount = GetDoorInfo(scanBdProp);

            if (scanMod.DataGroup > 1)
            {
                // A logical group splits into the physical module group (quotient) and the strip
                // inside that module (remainder).
                int physicalDataGroupIndex = curLogicalGroupIndex / scanMod.DataGroup;
                int dataGroupIndexInModule = curLogicalGroupIndex % scanMod.DataGroup;

                int curModuleDataGroupPixelRows = scanMod.ModulePixelCols / scanMod.DataGroup;
                // Chain length: module columns divided by door count, so each door drives its own
                // share of the columns.
                int rowNumOfModuleInOneGroup = scanBdProp.ModuleCols / doorCount;
                for (int i = 0; i < rowNumOfModuleInOneGroup; i++)
                {
                    ModelGroupRunLineInfo temp = new ModelGroupRunLineInfo();
                    Point tempPoint = new Point();
                    tempPoint.Y = ((physicalDataGroupIndex % scanBdProp.ModuleRows) * scanMod.ModulePixelRows);
                    if (cascadeType == ModuleCascadeDiretion.LeftDown)
                    {
                        // LeftDown walks the chain from its last module back to the first. For
                        // example, with DataGroup 2, ModuleRows 4 and ModulePixelCols 64, logical
                        // group 9 gives physical group 4 and strip 1. For RightDown the X values
                        // are then 160 and 224 for the first two modules.
                        tempPoint.X = ((physicalDataGroupIndex / scanBdProp.ModuleRows * scanMod.DataGroup + (rowNumOfModuleInOneGroup - i - 1))) * scanMod.ModulePixelCols + dataGroupIndexInModule * (curModuleDataGroupPixelRows);
                    }
                    else
                    {
                        tempPoint.X = ((physicalDataGroupIndex / scanBdProp.ModuleRows * scanMod.DataGroup + i)) * scanMod.ModulePixelCols + dataGroupIndexInModule * (curModuleDataGroupPixelRows);
                    }
                    temp.GroupStartPos = tempPoint;
                    temp.ModelTotalPointInTable = scanMod.PointTableData;
                    result.Add(temp);
                }
                return result;
            }
            // Single data group: the group's column block is index / ModuleRows and its module row
            // is index % ModuleRows.
            Point curGroupIndexInCabinet = new Point(curLogicalGroupIndex / scanBdProp.ModuleRows, curLogicalGroupIndex % scanBdProp.ModuleRows);
            int moduleLines = scanMod.ModulePixelRows;
            int curModuleDataGroupPixelRows = scanMod.ModulePixelCols / scanMod.DataGroup;

            int rowNumOfModuleInOneGroup = scanBdProp.ModuleCols / doorCount;

            for (int i = 0; i < rowNumOfModuleInOneGroup; i++)
            {
                ModelGroupRunLineInfo temp = new ModelGroupRunLineInfo();
                Point tempPoint = new Point();
                if (cascadeType == ModuleCascadeDiretion.LeftDown)
                {
                    // X advances in units of ModulePixelCols / DataGroup, and LeftDown reverses
                    // the module order.
                    tempPoint.X = (curGroupIndexInCabinet.X * rowNumOfModuleInOneGroup + (rowNumOfModuleInOneGroup - i - 1)) * curModuleDataGroupPixelRows;
                }
                else
                {
                    tempPoint.X = (curGroupIndexInCabinet.X * rowNumOfModuleInOneGroup + i) * curModuleDataGroupPixelRows;
                }
                tempPoint.Y = curGroupIndexInCabinet.Y * moduleLines;
                temp.GroupStartPos = tempPoint;
                temp.ModelTotalPointInTable = scanMod.PointTableData;
                result.Add(temp);
            }
            return result;
        }
        /// <summary>
        /// 单组模箱体横接竖，且数据方向为横向
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="curLogicalGroupIndex"></param>
        /// <returns></returns>
        private List<ModelGroupRunLineInfo> GetGroupConnectedVerticalOfHorizontal(ScanBoardProperty scanBdProp, int curLogicalGroupIndex)
        {
            List<ModelGroupRunLineInfo> result = new List<ModelGroupRunLineInfo>();
            LEDModuleProperty scanMod = scanBdProp.StandardLedModuleProp;
            ModuleCascadeDiretion cascadeType = scanBdProp.ModCascadeType;
            DataDirectionType dataDirection = scanMod.DataDirectType;

            int doorCount = GetDoorInfo(scanBdProp);

            if (scanMod.DataGroup > 1)
            {
                int curModuleDataGroupPixelRows = scanMod.ModulePixelRows / scanMod.DataGroup;
                int physicalDataGroupIndex = curLogicalGroupIndex / scanMod.DataGroup;
                int dataGroupIndexInModule = curLogicalGroupIndex % scanMod.DataGroup;
                // Chain length here is module rows divided by door count.
                int colNumOfModuleInOneGroup = scanBdProp.ModuleRows / doorCount;
                for (int i = 0; i < colNumOfModuleInOneGroup; i++)
                {
                    ModelGroupRunLineInfo temp = new ModelGroupRunLineInfo();
                    Point tempPoint = new Point();
                    tempPoint.X = ((physicalDataGroupIndex % scanBdProp.ModuleCols) * scanMod.ModulePixelCols);
                    // LeftUp walks the chain from bottom to top; other cascades walk from top to
                    // bottom.
                    if (cascadeType == ModuleCascadeDiretion.LeftUp)
                    {
                        tempPoint.Y = ((physicalDataGroupIndex / scanBdProp.ModuleCols * scanMod.DataGroup + (colNumOfModuleInOneGroup - i - 1))) * scanMod.ModulePixelRows + dataGroupIndexInModule * (curModuleDataGroupPixelRows);
                    }
                    else
                    {
                        tempPoint.Y = ((physicalDataGroupIndex / scanBdProp.ModuleCols * scanMod.DataGroup + i)) * scanMod.ModulePixelRows + dataGroupIndexInModule * (curModuleDataGroupPixelRows);
                    }

                    temp.GroupStartPos = tempPoint;
                    temp.ModelTotalPointInTable = scanMod.PointTableData;
                    result.Add(temp);
                }
                return result;
            }
            else
            {
                // Single data group: the module column is index % ModuleCols and the chain block
                // is index / ModuleCols.
                Point curGroupIndexInCabinet = new Point((curLogicalGroupIndex % scanBdProp.ModuleCols), (curLogicalGroupIndex / scanBdProp.ModuleCols));
                int moduleCols = scanMod.ModulePixelCols;
                int moduleRows = scanMod.ModulePixelRows;

                int colNumOfModuleInOneGroup = scanBdProp.ModuleRows / doorCount;

                for (int i = 0; i < colNumOfModuleInOneGroup; i++)
                {
                    ModelGroupRunLineInfo temp = new ModelGroupRunLineInfo();
                    Point tempPoint = new Point();
                    tempPoint.X = curGroupIndexInCabinet.X * moduleCols;
                    if (cascadeType == ModuleCascadeDiretion.LeftUp)
                    {
                        tempPoint.Y = (curGroupIndexInCabinet.Y * colNumOfModuleInOneGroup + (colNumOfModuleInOneGroup - i - 1)) * scanMod.ModulePixelRows;
                    }
                    else
                    {
                        tempPoint.Y = (curGroupIndexInCabinet.Y * colNumOfModuleInOneGroup + i) * scanMod.ModulePixelRows;
                    }
                    temp.GroupStartPos = tempPoint;
                    temp.ModelTotalPointInTable = scanMod.PointTableData;
                    result.Add(temp);
                }
                return result;
            }
        }

        /// <summary>
        /// 竖接
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="curLogicalGroupIndex"></param>
        /// <param name="cabCol"></param>
        /// <param name="cabRow"></param>
        /// <returns></returns>
        private List<ModelGroupRunLineInfo> GetGroupConnectedVertical(ScanBoardProperty scanBdProp, int curLogicalGroupIndex, int cabCol, int cabRow)
        {
            List<ModelGroupRunLineInfo> result = new List<ModelGroupRunLineInfo>();
            LEDModuleProperty scanMod = scanBdProp.StandardLedModuleProp;
            ModuleCascadeDiretion cascadeType = scanBdProp.ModCascadeType;
            DataDirectionType dataDirection = scanMod.DataDirectType;
            
            int doorCount = GetDoorInfo(scanBdProp);

            Point curGroupIndexInCabinet;
            int modulePixelLines;
            int curModuleDataGroupPixelCols;
            int groupStartPositionX ;
            if (scanMod.DataGroup > 1)
            {
                // Logical groups past the physical count, when the cabinet grid has more group
                // columns than the modules provide, go into the extra columns to the right of the
                // real modules.
                if (curLogicalGroupIndex >= scanBdProp.PhysicalDataGroupNum && (cabCol - scanBdProp.ModuleCols * scanMod.DataGroup) > 0)//SvrNumber+Type
                {
                    curGroupIndexInCabinet = new Point((curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) % (cabCol - scanBdProp.ModuleCols * scanMod.DataGroup) + scanBdProp.ModuleCols * scanMod.DataGroup,
                        (curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) / (cabCol - scanBdProp.ModuleCols * scanMod.DataGroup));
                    curModuleDataGroupPixelCols = scanMod.ModulePixelCols / scanMod.DataGroup;
                    modulePixelLines = scanMod.ModulePixelRows;
                    // When the extra columns divide evenly into whole modules, X uses the module
                    // column plus the group's strip offset inside the module; otherwise the extra
                    // columns are packed one strip width apart.
                    if ((cabCol - scanBdProp.ModuleCols * scanMod.DataGroup) % scanMod.DataGroup == 0)
                    {
                        int _col = (curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) / scanMod.DataGroup % ((cabCol - scanBdProp.ModuleCols * scanMod.DataGroup) / scanMod.DataGroup) + scanBdProp.ModuleCols;
                        int _groupIndex_InModule = curLogicalGroupIndex % scanMod.DataGroup;

                        Point curGroupIndex_InModulePoint = GetGroupInModulePos(scanMod, _groupIndex_InModule);
                        groupStartPositionX = _col * scanMod.ModulePixelCols + curGroupIndex_InModulePoint.X;
                    }
                    else
                    {
                        groupStartPositionX = curGroupIndexInCabinet.X * curModuleDataGroupPixelCols;
                    }
                }
                else
                {
                    // Regular case: the module column is (index / DataGroup) % ModuleCols. For
                    // example, with DataGroup 2 and ModuleCols 2, logical group 3 falls in module
                    // column 1, strip 1.
                    curGroupIndexInCabinet = new Point((curLogicalGroupIndex % (scanBdProp.ModuleCols * scanMod.DataGroup)),
                        (curLogicalGroupIndex / (scanBdProp.ModuleCols * scanMod.DataGroup)));
                    curModuleDataGroupPixelCols = scanMod.ModulePixelCols / scanMod.DataGroup;
                    modulePixelLines = scanMod.ModulePixelRows;

                    int _col = ((curLogicalGroupIndex / scanMod.DataGroup) % scanBdProp.ModuleCols);
                    int _groupIndex_InModule = curLogicalGroupIndex % scanMod.DataGroup;

                    Point curGroupIndex_InModulePoint = GetGroupInModulePos(scanMod, _groupIndex_InModule);
                    groupStartPositionX = _col * scanMod.ModulePixelCols + curGroupIndex_InModulePoint.X;
                }
            }
            else
            {
                // For one data group per module, extra logical groups go to grid columns past
                // ModuleCols. For example, with ModuleCols 4, cabCol 8 and PhysicalDataGroupNum 4,
                // group 5 lands in column 5, row 0.
                if (curLogicalGroupIndex >= scanBdProp.PhysicalDataGroupNum && (cabCol - scanBdProp.ModuleCols) > 0)
                {
                    curGroupIndexInCabinet = new Point((curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) % (cabCol - scanBdProp.ModuleCols) + scanBdProp.ModuleCols,
                        (curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) / (cabCol - scanBdProp.ModuleCols));
                    curModuleDataGroupPixelCols = scanMod.ModulePixelCols;
                    modulePixelLines = scanMod.ModulePixelRows;
                }
                else
                {
                    curGroupIndexInCabinet = new Point(curLogicalGroupIndex % scanBdProp.ModuleCols,
                        curLogicalGroupIndex / scanBdProp.ModuleCols);
                    curModuleDataGroupPixelCols = scanMod.ModulePixelCols;
                    modulePixelLines = scanMod.ModulePixelRows;
                }

                groupStartPositionX = curGroupIndexInCabinet.X * curModuleDataGroupPixelCols;
            }

            // Chain length is module rows divided by door count, and each step moves one full
            // module height.
            int rowNumOfModuleInOneGroup = scanBdProp.ModuleRows / doorCount;
            for (int i = 0; i < rowNumOfModuleInOneGroup; i++)
            {
                ModelGroupRunLineInfo temp = new ModelGroupRunLineInfo();
                Point tempPoint = new Point();
                tempPoint.X = groupStartPositionX;
                if (cascadeType == ModuleCascadeDiretion.LeftUp)
                {
                    tempPoint.Y = (curGroupIndexInCabinet.Y * rowNumOfModuleInOneGroup + (rowNumOfModuleInOneGroup - i - 1)) * modulePixelLines;
                }
                else
                {
                    tempPoint.Y = (curGroupIndexInCabinet.Y * rowNumOfModuleInOneGroup + i) * modulePixelLines;
                }
                temp.GroupStartPos = tempPoint;
                temp.ModelTotalPointInTable = scanMod.PointTableData;
                result.Add(temp);
            }
            return result;
        }
        /// <summary>
        /// 横接
        /// </summary>
        /// <param name="ModuleInfo"></param>
        /// <param name="curLogicalGroupIndex"></param>
        /// <param name="cabCol"></param>
        /// <param name="cabRow"></param>
        /// <returns></returns>
        private List<ModelGroupRunLineInfo> GetGroupConnectedHorizontal(ScanBoardProperty scanBdProp, int curLogicalGroupIndex, int cabCol, int cabRow)
        {
            List<ModelGroupRunLineInfo> result = new List<ModelGroupRunLineInfo>();
            LEDModuleProperty scanMod = scanBdProp.StandardLedModuleProp;
            ModuleCascadeDiretion cascadeType = scanBdProp.ModCascadeType;
            DataDirectionType direction = scanMod.DataDirectType;
            
            int doorCount = GetDoorInfo(scanBdProp);

            Point curGroupIndexInCabinet;
            int moduleCols;
            int curModuleDataGroupPixelRows;
            int groupStartPositionY;
            if (scanMod.DataGroup > 1)
            {
                // Extra logical groups beyond the physical count fill grid rows below the real
                // modules when cabRow exceeds ModuleRows × DataGroup.
                if (curLogicalGroupIndex >= scanBdProp.PhysicalDataGroupNum && (cabRow - scanBdProp.ModuleRows * scanMod.DataGroup) > 0)//数量 +类型 时部分模组满组16组，其余不满16组
                {
                    curGroupIndexInCabinet = new Point((curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) / (cabRow - scanBdProp.ModuleRows * scanMod.DataGroup),
                       (curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) % (cabRow - scanBdProp.ModuleRows * scanMod.DataGroup) + scanBdProp.ModuleRows * scanMod.DataGroup);
                    curModuleDataGroupPixelRows = scanMod.ModulePixelRows / scanMod.DataGroup;
                    moduleCols = scanMod.ModulePixelCols;

                    // When the extra rows divide evenly into whole modules, Y uses the module row
                    // plus the in-module band offset; otherwise the extra rows are packed one band
                    // height apart.
                    if ((cabRow - scanBdProp.ModuleRows * scanMod.DataGroup) % scanMod.DataGroup == 0)
                    {
                        int _row = (curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) / scanMod.DataGroup % ((cabRow - scanBdProp.ModuleRows * scanMod.DataGroup) / scanMod.DataGroup) + scanBdProp.ModuleRows;
                        int _groupIndex_InModule = curLogicalGroupIndex % scanMod.DataGroup;

                        Point curGroupIndex_InModulePoint = GetGroupInModulePos(scanMod, _groupIndex_InModule);
                        groupStartPositionY = _row * scanMod.ModulePixelRows + curGroupIndex_InModulePoint.Y;
                    }
                    else
                    {
                        groupStartPositionY = curGroupIndexInCabinet.Y * (curModuleDataGroupPixelRows);
                    }
                }
                else
                {
                    curGroupIndexInCabinet = new Point((curLogicalGroupIndex / (scanBdProp.ModuleRows * scanMod.DataGroup)),
                       (curLogicalGroupIndex % (scanBdProp.ModuleRows * scanMod.DataGroup)));
                    curModuleDataGroupPixelRows = scanMod.ModulePixelRows / scanMod.DataGroup;
                    moduleCols = scanMod.ModulePixelCols;

                    // Module row is (index / DataGroup) % ModuleRows, and the band offset comes
                    // from the module's start-position table.
                    int _row = (curLogicalGroupIndex / scanMod.DataGroup) % scanBdProp.ModuleRows;
                    int _groupIndex_InModule = curLogicalGroupIndex % scanMod.DataGroup;

                    Point curGroupIndex_InModulePoint = GetGroupInModulePos(scanMod, _groupIndex_InModule);
                    groupStartPositionY = _row * scanMod.ModulePixelRows + curGroupIndex_InModulePoint.Y;
                }
            }
            else
            {
                if (curLogicalGroupIndex >= scanBdProp.PhysicalDataGroupNum && (cabRow - scanBdProp.ModuleRows) > 0)
                {
                    curGroupIndexInCabinet = new Point((curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) / (cabRow - scanBdProp.ModuleRows),
                        (curLogicalGroupIndex - scanBdProp.PhysicalDataGroupNum) % (cabRow - scanBdProp.ModuleRows) + scanBdProp.ModuleRows);
                    curModuleDataGroupPixelRows = scanMod.ModulePixelRows;
                    // In this branch the X step is ModulePixelCols divided by DataGroup.
                    moduleCols = scanMod.ModulePixelCols / scanMod.DataGroup;
                }
                else
                {
                    curGroupIndexInCabinet = new Point(curLogicalGroupIndex / scanBdProp.ModuleRows,
                        curLogicalGroupIndex % scanBdProp.ModuleRows);
                    curModuleDataGroupPixelRows = scanMod.ModulePixelRows;
                    moduleCols = scanMod.ModulePixelCols / scanMod.DataGroup;
                }
                groupStartPositionY = curGroupIndexInCabinet.Y * (curModuleDataGroupPixelRows);
            }

            int colNumOfModuleInOneGroup = scanBdProp.ModuleCols / doorCount;//驱动列数 即这个组内几个模组

            for (int i = 0; i < colNumOfModuleInOneGroup; i++)
            {
                ModelGroupRunLineInfo temp = new ModelGroupRunLineInfo();
                Point tempPoint = new Point();
                // LeftDown reverses the chain so that the first module in the data chain is the
                // rightmost one.
                if (cascadeType == ModuleCascadeDiretion.LeftDown)
                {
                    tempPoint.X = (curGroupIndexInCabinet.X * colNumOfModuleInOneGroup + (colNumOfModuleInOneGroup - i - 1)) * moduleCols;
                }
                else
                {
                    tempPoint.X = (curGroupIndexInCabinet.X * colNumOfModuleInOneGroup + i) * moduleCols;
                }
                tempPoint.Y = groupStartPositionY;
                temp.GroupStartPos = tempPoint;
                temp.ModelTotalPointInTable = scanMod.PointTableData;
                result.Add(temp);
            }
            return result;
        }

        /// <summary>
        /// 返回一个逻辑组像素点在模组中的位置
        /// </summary>
        /// <param name="module"></param>
        /// <param name="groupIndex"></param>
        /// <returns></returns>
        private Point GetGroupInModulePos(LEDModuleProperty module, int groupIndex)
        {
            int groupCount = module.DataGroup;
            if (groupIndex < groupCount)
            {
                int index_ = module.DataGroupSequence[groupIndex];
                int pos_ = module.StartPositionOfDataGroup[index_];
                // The start position is a row offset for horizontal data and a column offset for
                // vertical data.
                if (module.DataDirectType == DataDirectionType.Horizontal)
                {                    
                    return new Point(0, pos_);
                }
                else
                {                    
                    return new Point(pos_, 0);
                }
            }
            else
            {
                // Indices at or beyond DataGroup give offset (0,0).
                return new Point( 0,0);
            }
        }
        /// <summary>
        /// 获取箱体模组行列数
        /// </summary>
        /// <param name="cabCol"></param>
        /// <param name="cabRow"></param>
        private void GetCabColRow(ScanBoardProperty scanBdProp, out int cabCol, out int cabRow)
        {
            int totalGroup = 32, groupCols;
            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SynTwo)
            {
                // For SynTwo the mode flags are checked in a fixed priority order; the first flag
                // that is set decides the count.
                if (scanBdProp.IsDExtendMode)
                {
                    totalGroup = 32;
                }
                else if (scanBdProp.TwentyDataGroupEnable)
                {
                    totalGroup = 20;
                }
                else if (scanBdProp.Is24DataGroup)
                {
                    totalGroup = 24;
                }
                else if (scanBdProp.Is28DataGroup)
                {
                    totalGroup = 28;
                }
                else if (scanBdProp.Is64DataGroup)
                {
                    totalGroup = 64;
                }
                else
                {
                    int maxGroup = 0;
                    // Finds the highest index below 32 whose swap entry is not itself; when the
                    // table is not null it must have at least 32 entries.
                    for (byte i = 0; scanBdProp.GroupSwapInfo != null && i < 32; i++)
                    {
                        maxGroup = scanBdProp.GroupSwapInfo[i] != i ? i : maxGroup;
                    }

                    // The group count is at least the physical count, then rounded up to a
                    // multiple of 4 or 8. For example, 12 physical groups give maxGroup 11 and a
                    // total of 16, while maxGroup 17 gives 4 × 5 = 20.
                    maxGroup = maxGroup < (scanBdProp.PhysicalDataGroupNum - 1) ? (scanBdProp.PhysicalDataGroupNum - 1) : maxGroup;
                    groupCols = maxGroup / 4 == 4 ? 4 : 8;

                    totalGroup = groupCols * (maxGroup / groupCols + 1);
                }                
            }
            else if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SyncThree)
            {
                // SyncThree rounds the physical group count up to 16, 32, 64 or 128, and uses 128
                // in D-extend mode.
                if (scanBdProp.IsDExtendMode)
                {
                    totalGroup = 128;
                }
                else if (scanBdProp.PhysicalDataGroupNum <= 16)
                {
                    totalGroup = 16;
                }
                else if ((scanBdProp.PhysicalDataGroupNum <= 32) && (scanBdProp.PhysicalDataGroupNum > 16))
                {
                    totalGroup = 32;
                }
                else if ((scanBdProp.PhysicalDataGroupNum <= 64) && (scanBdProp.PhysicalDataGroupNum > 32))
                {
                    totalGroup = 64;
                }
                else
                {
                    totalGroup = 128;
                }
            }

            // Uses the door count from CustomTransform directly, not GetDoorInfo, so the
            // symmetrical-output and IR-mode rules do not apply here.
            int doorCount = CustomTransform.GetDoorCountFromScanBdInfo(scanBdProp);
            // For horizontal-chain cascades the doors are grid columns; for the others they are
            // grid rows.
            if (scanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftDown || scanBdProp.ModCascadeType == ModuleCascadeDiretion.RightDown)
            {
                cabCol = doorCount;
                cabRow = totalGroup / doorCount;
            }
            else
            {
                cabRow = doorCount;
                cabCol = totalGroup / doorCount;
            }

        }
        /// <summary>
        /// Divisor used to split module rows or columns between doors. Symmetrical output gives 2,
        /// CommonIrCabinetType.None gives 1, and any other IR mode asks CustomTransform.
        /// </summary>
        private int GetDoorInfo(ScanBoardProperty scanBdProp)
        {
            if (scanBdProp.IsSymmetricalOutputMode)
            {
                return 2;
            }
            else
            {
                switch (scanBdProp.CommonIrCabinetMode)
                {
                    case CommonIrCabinetType.None:
                        return 1;
                    default:
                        return CustomTransform.GetDoorCountFromScanBdInfo(scanBdProp);
                }
            }
        }
    }
}
