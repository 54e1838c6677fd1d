/*
 * Base for smart-mode analysis of scan-board spot-detection data; subclasses supply
 * CalculateReadLen, the byte count of one module for one scan, and GetOneModulePoint, which turns
 * those bytes into error points. MarkReadDataLength sizes the read from the board's flash
 * topology. CaculateRectLineDataBase then slices the raw buffer into one LineData per present
 * flash module and appends it to ScanBdLineDataList. GetRectErrorPointInfoBase reads that list, so
 * it must run afterwards. It splits each entry by scan, collects red, green, blue and VRed error
 * points, and for irregular cabinets with a pump model trims points from the ends of the lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    abstract class SmartModeDataAnalysisBase
    {
        /// <summary>
        /// 提供一个模组的信息用来判断一个扫描板上的点
        /// </summary>
        protected abstract void GetOneModulePoint(DetectPointPerformer.ScanBdParams scanBdParams
            , List<Point> errorRedPointList
            , List<Point> errorGreenPointList
            , List<Point> errorBluePointList
            , List<Point> errorVRedPointList
            , byte[] oneScanData, int scanIndex
            , int logicalDataGroupNum
            , FlashTopologyAndMeaasge flashTopMeaasge);


        /// <summary>
        /// 计算需要读取数据的长度
        /// </summary>
        public abstract int CalculateReadLen(int logicalDataGroup, int shiftLen);

        /// <summary>
        /// Starts from TotalPointInTable and widens it only when the first flash entry covers a
        /// whole number of standard modules and DataGroup is 1. Example: a 64x32 flash over 32x16
        /// modules gives 4 modules with remainder 0; with GroupNumInModule 2 and 256 table points,
        /// shiftLen = 256 * (4*1/2) = 512. Only entry 0 of the topology list decides this.
        /// </summary>
        protected virtual int GetShiftLen(DetectPointPerformer.ScanBdParams scanBdParams)
        {
            int shiftLen = scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable;


            if (scanBdParams.ScanBdProp.FlashPTopology != null && scanBdParams.ScanBdProp.FlashPTopology.FlashPubTopology != null &&
                scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges != null && scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count > 0)
            {
                FlashTopologyAndMeaasge firstFlashModule = scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[0];
                int flashModuleRemainCount = (firstFlashModule.PixelColsOfThisFlash * firstFlashModule.PixelRowsOfThisFlash) % (scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelCols
             * scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelRows);
                int flashModuleCount = (firstFlashModule.PixelColsOfThisFlash * firstFlashModule.PixelRowsOfThisFlash) / (scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelCols
              * scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelRows);

                if (flashModuleRemainCount == 0 && scanBdParams.ScanBdProp.StandardLedModuleProp.DataGroup == 1)
                {
                    if (firstFlashModule.GroupNumInModule != 0)
                    {
                        // The right side is evaluated first in integer math, so a group count
                        // larger than the module count makes the factor 0.
                        shiftLen *= flashModuleCount * scanBdParams.ScanBdProp.StandardLedModuleProp.DataGroup / firstFlashModule.GroupNumInModule;
                    }
                }
            }

            // Catches the zero produced by that integer division (for example 1*1/2) and by a zero
            // table size, falling back to TotalPointInTable.
            if (shiftLen == 0)
                shiftLen = scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable;
            return shiftLen;
        }

        /// <summary>
        /// 计算需要读取数据的长度
        /// </summary>
        public int MarkReadDataLength(DetectPointPerformer.ScanBdParams scanBdParams)
        {
            int shiftLen = GetShiftLen(scanBdParams);
            int scanType = (int)scanBdParams.ScanBdProp.StandardLedModuleProp.ScanType;
            int dataGroup = scanBdParams.ScanBdProp.StandardLedModuleProp.DataGroup;  
            int flashModuleCount = GetFlashModuleCount(scanBdParams);
            int readLenOfOneModule = CalculateReadLen(dataGroup, shiftLen);
            // Default total for a board without topology entries: per-module length times scan
            // count times module count.
            int readLenOfOneScan = readLenOfOneModule * scanType * flashModuleCount;


            // With a topology list, the total is rebuilt entry by entry, because each flash entry
            // carries its own GroupNumInModule. Example: group counts 1 and 2 with scanType 8 give
            // (CalculateReadLen(1) + CalculateReadLen(2)) * 8.
            if (scanBdParams.ScanBdProp != null && scanBdParams.ScanBdProp.FlashPTopology != null && 
                scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges !=null 
                && scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count > 0)
            {
                readLenOfOneScan = 0;
                for(int i = 0;i < scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count;i ++)
                {
                    dataGroup = scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[i].GroupNumInModule;
                    readLenOfOneModule = CalculateReadLen(dataGroup, shiftLen);
                    readLenOfOneScan += (readLenOfOneModule * scanType);
                }
            }
            return readLenOfOneScan;
        }

        public RectAllErrorPointInfo GetRectErrorPointInfoBase(byte[] data, DetectPointPerformer.ScanBdParams scanBd)
        {
            int doorConut = CustomTransform.GetDoorCountFromScanBdInfo(scanBd.ScanBdProp);
            List<Point> errorRedPointList = new List<Point>();
            List<Point> errorGreenPointList = new List<Point>();
            List<Point> errorBluePointList = new List<Point>();
            List<Point> errorVRedPointList = new List<Point>();
            int scanType = (int)scanBd.ScanBdProp.StandardLedModuleProp.ScanType;
            int flashModuleCount = GetFlashModuleCount(scanBd);


            int count = 0;
            int pointCount = 0;

            // Only boards with IrCabinetProp get the sorting and pump-line trimming below.
            bool isCabinet = scanBd.ScanBdProp.IrCabinetProp == null ? false : true;
            byte[] pumpGroupLines = new byte[0];
            if (isCabinet)
            {
                pumpGroupLines = scanBd.ScanBdProp.IrCabinetProp.pumpGroupsLines;
                // List.Sort reorders the caller's ScanBdLineDataList in place, by flash StartX and
                // then StartY.
                scanBd.ScanBdLineDataList.Sort(delegate(DetectPointPerformer.LineData a, DetectPointPerformer.LineData b)
                {
                    int compareResult = a.FlashTopMsg.StartXOfThisFlash.CompareTo(b.FlashTopMsg.StartXOfThisFlash);
                    if (compareResult == 0)
                    {
                        if (a.FlashTopMsg.StartYOfThisFlash > b.FlashTopMsg.StartYOfThisFlash)
                            compareResult = 1;
                        else if (a.FlashTopMsg.StartYOfThisFlash == b.FlashTopMsg.StartYOfThisFlash)
                            compareResult = 0;
                        else
                            compareResult = -1;
                    }
                    return compareResult;
                });

                // Modules are sorted by X and then Y, so modules sharing one column sit next to
                // each other. The column-change test in pump model 2 relies on this.
                scanBd.ScanBdProp.IrCabinetProp.ModuleListInCabinet.Sort(delegate(IrRegularCabinetProperty.ModuleInIrRegularCabinet a, IrRegularCabinetProperty.ModuleInIrRegularCabinet b)
                {
                    int compareResult = a.XInCabinet.CompareTo(b.XInCabinet);
                    if (compareResult == 0)
                    {
                        if (a.YInCabinet > b.YInCabinet)
                            compareResult = 1;
                        else if (a.YInCabinet == b.YInCabinet)
                            compareResult = 0;
                        else
                            compareResult = -1;
                    }
                    return compareResult;
                }
               );
            }

            for (int i = 0; i < scanBd.ScanBdLineDataList.Count; i++)
            {

                DetectPointPerformer.LineData ld = scanBd.ScanBdLineDataList[i];
                // DetectData holds scanType equal chunks, one per scan, as built by
                // CaculateRectLineDataBase (readLen * scanType bytes).
                byte[] oneLineData = new byte[ld.DetectData.Length / scanType];

                for (int k = 0; k < scanType; k++)
                {
                    Array.Copy(ld.DetectData, k * ld.DetectData.Length / scanType, oneLineData, 0, oneLineData.Length);
                    // ld.GroupIndex was filled with the flash entry's GroupNumInModule, so it
                    // reaches GetOneModulePoint as the logical data group count.
                    GetOneModulePoint(scanBd, errorRedPointList, errorGreenPointList, errorBluePointList, errorVRedPointList, oneLineData, k, ld.GroupIndex, ld.FlashTopMsg);
                }


                // Pump model 1 reads pumpGroupLines as pairs. Horizontal data uses the odd
                // positions as row lines and vertical data uses the even positions as column
                // lines. A line is counted when it falls inside a module's span.
                if (isCabinet && scanBd.ScanBdProp.IrCabinetProp.PumpModel == 1)
                {
                    // count is reset only here, outside the module loop, so it totals crossings
                    // over every module. pointCount then multiplies that total by the width or
                    // height of the module just visited.
                    count = 0;
                    pointCount = 0;
                    foreach (var moudleItem in scanBd.ScanBdProp.IrCabinetProp.ModuleListInCabinet)
                    {
                        if (moudleItem == null)
                            continue;

                        if (scanBd.ScanBdProp.StandardLedModuleProp.DataDirectType == DataDirectionType.Horzontal)
                        {
                            for (int s = 1; s < pumpGroupLines.Length; s += 2)
                            {
                                if (moudleItem.YInCabinet <= pumpGroupLines[s] && (moudleItem.YInCabinet + moudleItem.PixelRowInCabinet) > pumpGroupLines[s])
                                {
                                    count += 1;
                                }
                            }

                            // Example: two modules each crossed by one row line, the last being 32
                            // pixels wide, give count 2 and pointCount 64.
                            pointCount = count * moudleItem.PixelColInCabinet;
                        }
                        else
                        {
                            for (int s = 0; s < pumpGroupLines.Length; s += 2)
                            {
                                if (moudleItem.XInCabinet <= pumpGroupLines[s] && (moudleItem.XInCabinet + moudleItem.PixelColInCabinet) > pumpGroupLines[s])
                                {
                                    count += 1;
                                }
                            }

                            pointCount = count * moudleItem.PixelRowInCabinet;
                        }


                    }
                    // The trim happens only when each of the red, green and blue lists is long
                    // enough. It removes points from the list tails, which hold the newest points.
                    // The VRed list is never trimmed.
                    if (errorRedPointList.Count >= pointCount && errorGreenPointList.Count >= pointCount && errorBluePointList.Count >= pointCount)
                    {
                        errorRedPointList.RemoveRange(errorRedPointList.Count - pointCount, pointCount);
                        errorGreenPointList.RemoveRange(errorGreenPointList.Count - pointCount, pointCount);
                        errorBluePointList.RemoveRange(errorBluePointList.Count - pointCount, pointCount);
                    }
                }
                else if (isCabinet && scanBd.ScanBdProp.IrCabinetProp.PumpModel == 2)
                {
                    List<PumpGroupsLine> listGroupsLine = new List<PumpGroupsLine>();
                    // pumpGroupsLines is read as triples of Group, Connect and Line; a trailing
                    // partial triple is ignored by the integer division.
                    for (int k = 0; k < scanBd.ScanBdProp.IrCabinetProp.pumpGroupsLines.Length / 3; k++)
                    {
                        listGroupsLine.Add(new PumpGroupsLine()
                        {
                            Group = scanBd.ScanBdProp.IrCabinetProp.pumpGroupsLines[3 * k],
                            Connect = scanBd.ScanBdProp.IrCabinetProp.pumpGroupsLines[3 * k + 1],
                            Line = scanBd.ScanBdProp.IrCabinetProp.pumpGroupsLines[3 * k + 2]
                        });
                    }

                    if (ld != null && ld.FlashTopMsg != null)
                    {
                        // Pixel rectangle of this line's flash; only shrunken module areas that
                        // lie wholly inside it are counted.
                        Rectangle rFlashArea = new Rectangle(ld.FlashTopMsg.StartXOfThisFlash
                                , ld.FlashTopMsg.StartYOfThisFlash
                                , ld.FlashTopMsg.PixelColsOfThisFlash
                                , ld.FlashTopMsg.PixelRowsOfThisFlash);

                        count = 0;
                        pointCount = 0;
                        // These trackers start at the flash origin, so the first module in a new
                        // column (or row) resets the accumulated reduction.
                        int lastColIdx = ld.FlashTopMsg.StartXOfThisFlash;
                        int lastRowIdx = ld.FlashTopMsg.StartYOfThisFlash ;
                        int idxReduction = 0;

                        foreach (var moudleItem in scanBd.ScanBdProp.IrCabinetProp.ModuleListInCabinet)
                        {
                            if (moudleItem == null || moudleItem.GroupInfoInCabinet == null
                                        || moudleItem.GroupInfoInCabinet.Count < 1)
                                continue;

                            foreach (var mirItem in moudleItem.GroupInfoInCabinet)
                            {
                                // Every pump line of the module's group is matched, so a group
                                // with several lines removes several rows or columns.
                                var pumpGroupLocation = listGroupsLine.FindAll(c => c.Group == mirItem.groupIndex);

                                if (pumpGroupLocation != null)
                                {
                                    Rectangle rMirArea;
                                     if (scanBd.ScanBdProp.StandardLedModuleProp.DataDirectType == DataDirectionType.Horzontal)
                                    {
                                        //如果不是一列，则索引降小值清0
                                        if (moudleItem.XInCabinet != lastColIdx)
                                        {
                                            idxReduction = 0;
                                            lastColIdx = moudleItem.XInCabinet;
                                        }

                                        // Shifts the module up by the rows already removed above
                                        // it in this column and shortens it by its own pump lines.
                                        // Example: a module at (0,0) 32x16 with one line becomes
                                        // (0,0,32,15); the next at (0,16) becomes (0,15,32,15).
                                        rMirArea = new Rectangle(moudleItem.XInCabinet
                                            , moudleItem.YInCabinet - idxReduction
                                            , moudleItem.PixelColInCabinet
                                            , moudleItem.PixelRowInCabinet - pumpGroupLocation.Count);
                                        idxReduction += pumpGroupLocation.Count;
                                    }
                                     else
                                     {
                                         //如果不是一行，则索引降小值清0
                                         if (moudleItem.YInCabinet != lastRowIdx)
                                         {
                                             idxReduction = 0;
                                             lastRowIdx = moudleItem.YInCabinet;
                                         }

                                         // Vertical counterpart: shifts left by the columns
                                         // removed earlier in this row and narrows by this group's
                                         // line count.
                                         rMirArea = new Rectangle(moudleItem.XInCabinet - idxReduction
                                             , moudleItem.YInCabinet
                                             , moudleItem.PixelColInCabinet - pumpGroupLocation.Count
                                             , moudleItem.PixelRowInCabinet);
                                         idxReduction += pumpGroupLocation.Count;
                                     }


                                    if (rFlashArea.Contains(rMirArea))
                                    {
                                        count += pumpGroupLocation.Count;
                                    }
                                }
                            }

                            // As in model 1, count keeps growing across modules, and pointCount
                            // takes the latest module's width or height.
                            if (scanBd.ScanBdProp.StandardLedModuleProp.DataDirectType == DataDirectionType.Horzontal)
                            {
                                pointCount = count * moudleItem.PixelColInCabinet;
                            }
                            else
                            {
                                pointCount = count * moudleItem.PixelRowInCabinet;
                            }
                        }

                        if (errorRedPointList.Count >= pointCount && errorGreenPointList.Count >= pointCount && errorBluePointList.Count >= pointCount)
                        {
                            errorRedPointList.RemoveRange(errorRedPointList.Count - pointCount, pointCount);
                            errorGreenPointList.RemoveRange(errorGreenPointList.Count - pointCount, pointCount);
                            errorBluePointList.RemoveRange(errorBluePointList.Count - pointCount, pointCount);
                        }
                    }
                }
               
            }
            // The total point count passed is the board's Width * Height.
            RectAllErrorPointInfo errorPointInfo = new RectAllErrorPointInfo(errorRedPointList, errorGreenPointList, errorBluePointList, errorVRedPointList
                , scanBd.ScanBdProp.Width * scanBd.ScanBdProp.Height, scanBd.IsSupportRedB);
            return errorPointInfo;
        }


        /// <summary>
        /// Maps a shift index to its run-line entry and returns false when X or Y is 255. The
        /// returned point is the run-line coordinates offset by the board origin and the flash start.
        /// </summary>
        protected bool GetOnePoint(DetectPointPerformer.ScanBdParams scanBdParams, int shiftNumIndex, FlashTopologyAndMeaasge flashTopMsg, ref Point errorPoint)
        {

            int lineBias = scanBdParams.ScanBdProp.StandardLedModuleProp.LineBias;


            // An index past the run-line list wraps around with modulo. For example, index 70 on a
            // 64-entry list reads entry 6.
            if (!(scanBdParams.ScanBdRunLineList.Count > shiftNumIndex))
            {
                shiftNumIndex = shiftNumIndex % scanBdParams.ScanBdRunLineList.Count;
            }


            // Point is a struct, so the copy is offset below without changing the stored run-line
            // entry.
            errorPoint = scanBdParams.ScanBdRunLineList[shiftNumIndex];
            if (errorPoint.X == 255 || errorPoint.Y == 255)
                return false;

            // Example: run-line (3,5) on a board at (128,0) in a flash starting at (32,16) gives
            // (163,21).
            errorPoint.X += scanBdParams.ScanBdProp.X + flashTopMsg.StartXOfThisFlash;
            errorPoint.Y += scanBdParams.ScanBdProp.Y + flashTopMsg.StartYOfThisFlash;

            return true;
        }

        protected bool CaculateRectLineDataBase(byte[] data, ref DetectPointPerformer.ScanBdParams scanBdParams)
        {

            int shiftLen = GetShiftLen(scanBdParams);
            
            int scanType = (int)scanBdParams.ScanBdProp.StandardLedModuleProp.ScanType;


            // Without topology entries nothing is sliced and false is returned, so
            // ScanBdLineDataList stays unchanged.
            if (scanBdParams.ScanBdProp == null || scanBdParams.ScanBdProp.FlashPTopology == null || scanBdParams.ScanBdProp.FlashPTopology.FlashPubTopology == null ||
                scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges == null || scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count < 0)
                return false;


            int flashModuleCount = GetFlashModuleCount(scanBdParams);
            int moduleDisableCount = 0;

            for (int i = 0; i < scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count; i++)
            {
                int totalDataLenByOneBdLine = 0;

                // Absent flash entries get no LineData and take up no bytes in the raw buffer,
                // which matches GetDataLenOfOneScan and GetDataLenOfModules.
                if (!scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[i].ThisFlashExist)
                {
                    moduleDisableCount++;
                    continue;
                }

                int groupCount = scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[i].GroupNumInModule;
                int readLen = CalculateReadLen(groupCount, shiftLen);

                byte[] oneModuleDetectData = new byte[readLen * scanType];

                DetectPointPerformer.LineData ldOneModuleData = new DetectPointPerformer.LineData();
                ldOneModuleData.IsGetData = true;
                // GroupIndex stores the group count, not a position; GetRectErrorPointInfoBase
                // passes it on as logicalDataGroupNum.
                ldOneModuleData.GroupIndex = groupCount;

                int oneScanDataLen = GetDataLenOfOneScan(scanBdParams);
                int oneModuleStartIdx = GetDataLenOfModules(scanBdParams, i);
                for (int j = 0; j < scanType; j++)
                {
                    // The raw buffer is laid out scan by scan, with present modules in sequence
                    // inside each scan. Example: present modules of 100 and 200 bytes give 300
                    // bytes per scan, and module 1's chunk for scan 1 starts at 300+100 = 400.
                    // data must therefore hold oneScanDataLen*scanType bytes or Array.Copy throws.
                    totalDataLenByOneBdLine = oneScanDataLen * j + oneModuleStartIdx;
                    Array.Copy(data, totalDataLenByOneBdLine, oneModuleDetectData, j * readLen, readLen);
                }

                ldOneModuleData.DetectData = oneModuleDetectData;
                ldOneModuleData.FlashTopMsg = scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[i];
                // Entries are appended to whatever the list already holds, in topology order.
                scanBdParams.ScanBdLineDataList.Add(ldOneModuleData);
            }

            return true;
        }
        /// <param name="scanBdParams"></param>
        /// <param name="moduleIndex">从0开始</param>
        private int GetDataLenOfModules(DetectPointPerformer.ScanBdParams scanBdParams,  int moduleIndex)
        {
            // Returns the byte offset of module moduleIndex within one scan: the summed read
            // lengths of the present modules before it. Example: module 0 present with 100 bytes
            // and module 1 absent give module 2 an offset of 100.
            int startIndexOfModule = 0;

            int shiftLen = GetShiftLen(scanBdParams);


            if (scanBdParams.ScanBdProp == null || scanBdParams.ScanBdProp.FlashPTopology == null || scanBdParams.ScanBdProp.FlashPTopology.FlashPubTopology == null ||
                scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges == null || scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count < 0 ||
                moduleIndex > scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count - 1)
            {
                // Without topology, or when the index is past the list, the fallback is
                // TotalPointInTable.
                startIndexOfModule = scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable;
                return startIndexOfModule;
            }


            int moduleDisableCount = 0;

            for (int i = 0; i < moduleIndex; i++)
            {
                if (!scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[i].ThisFlashExist)
                {
                    moduleDisableCount++;
                    continue;
                }
                int groupCount = scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[i].GroupNumInModule;

                int readLen = CalculateReadLen(groupCount, shiftLen);

                startIndexOfModule += readLen;
            }

            return startIndexOfModule;


        }
        /// <summary>
        /// Sums the read length of every present flash module, which gives the stride between
        /// consecutive scans in the raw buffer.
        /// </summary>
        private int GetDataLenOfOneScan(DetectPointPerformer.ScanBdParams scanBdParams)
        {
            int AllDataLenOfOneScan = 0;

            int shiftLen = GetShiftLen(scanBdParams);


            if (scanBdParams.ScanBdProp == null || scanBdParams.ScanBdProp.FlashPTopology == null || scanBdParams.ScanBdProp.FlashPTopology.FlashPubTopology == null ||
                scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges == null || scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count < 0)
            {

                // Fallback for a board without topology: one table's worth of points.
                AllDataLenOfOneScan = scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable;
                return AllDataLenOfOneScan;
            }

            int moduleDisableCount = 0;

            for (int i = 0; i < scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count; i++)
            {
                if (!scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[i].ThisFlashExist)
                {
                    moduleDisableCount++;
                    continue;
                }
                int groupCount = scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[i].GroupNumInModule;
                int readLen = CalculateReadLen(groupCount, shiftLen);

                AllDataLenOfOneScan += readLen;
            }

            return AllDataLenOfOneScan;

        }
        /// <summary>
        /// Counts flash entries marked ThisFlashExist. Without topology it tiles the board by the
        /// standard module size.
        /// </summary>
        protected int GetFlashModuleCount(DetectPointPerformer.ScanBdParams scanBdParams)
        {
            int flashModuleCount = 0;

            if (scanBdParams.ScanBdProp.FlashPTopology != null && scanBdParams.ScanBdProp.FlashPTopology.FlashPubTopology != null &&
                scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges != null && scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count > 0)
            {
                for (int i = 0; i < scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count; i++)
                {
                    FlashTopologyAndMeaasge flashTopology = scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[i];
                    if (flashTopology.ThisFlashExist)
                    {
                        flashModuleCount++;
                    }
                }

            }
            else
            {
                // Integer division drops partial modules. Example: a 256x128 board with 64x32
                // modules gives 4*4 = 16.
                int width = scanBdParams.ScanBdProp.Width / scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelCols;
                int height = scanBdParams.ScanBdProp.Height / scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelRows;
                flashModuleCount = width * height;
            }
            return flashModuleCount;
        }
    }
}
