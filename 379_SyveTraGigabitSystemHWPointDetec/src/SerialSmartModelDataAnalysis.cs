/*
 * Decodes smart-mode detection readback for serial LED modules, where each point occupies a 4-bit
 * field per logical group holding three colour flags. GetRectErrorPointInfo and
 * CaculateRectLineData forward to the base class. The overrides here supply the points per scan
 * (GetShiftLen), the bytes to read (CalculateReadLen) and the per-scan decoding
 * (GetOneModulePoint). GetOneModulePoint unpacks the flags with GetValidPointData. It then sends
 * each cleared flag, mapped to a coordinate by the base class's GetOnePoint, to the red, green or
 * blue list chosen by the RGB code.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Drawing;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    class SerialSmartModelDataAnalysis : SmartModeDataAnalysisBase, IDetectPointDataAnalysis
    {
        /// <summary>
        /// Starts from the module's points per table. When a first flash topology entry exists, it
        /// scales that value by the number of modules the flash covers, rounded up by
        /// GetModuleCount.
        /// </summary>
        protected override int GetShiftLen(DetectPointPerformer.ScanBdParams scanBdParams)
        {
            int shiftLen = scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable;
            if (scanBdParams.ScanBdProp.FlashPTopology != null
                && scanBdParams.ScanBdProp.FlashPTopology.FlashPubTopology != null
                && scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges != null
                && scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count > 0)
            {
                FlashTopologyAndMeaasge flashTopologyAndMeaasge = scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[0];
                // These lines give the remainder and the quotient of flash pixel area over module
                // pixel area. The module pixel product must be non-zero, or the division throws
                // DivideByZeroException.
                int tmpModelPiex = flashTopologyAndMeaasge.PixelColsOfThisFlash * flashTopologyAndMeaasge.PixelRowsOfThisFlash 
                    % (scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelRows);
                int tmpModelCount = flashTopologyAndMeaasge.PixelColsOfThisFlash * flashTopologyAndMeaasge.PixelRowsOfThisFlash
                  / (scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelRows);

                tmpModelCount = GetModuleCount(tmpModelCount);
                // Scaling applies only when the flash holds a whole number of modules and the
                // module has one data group. A GroupNumInModule of zero also leaves the value
                // unscaled.
                if (tmpModelPiex == 0 && scanBdParams.ScanBdProp.StandardLedModuleProp.DataGroup == 1)
                {
                    if (flashTopologyAndMeaasge.GroupNumInModule != 0)
                    {
                        // The right side is evaluated first in integer arithmetic. For example,
                        // flash 128×64 over module 64×32 gives 4 modules, which rounds to 6. With
                        // GroupNumInModule 2, 6 × 1 / 2 = 3, so 256 points become 768.
                        shiftLen *= tmpModelCount * scanBdParams.ScanBdProp.StandardLedModuleProp.DataGroup / flashTopologyAndMeaasge.GroupNumInModule;
                    }
                }
            }
            // A zero result falls back to the unscaled value. For example, 1 module with
            // GroupNumInModule 2 gives 1 × 1 / 2 = 0.
            if (shiftLen == 0)
            {
                shiftLen = scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable;
            }
            return shiftLen;
        }
        
        /// <param name="modelCount">模组列数*模组行数</param>
        private int GetModuleCount(int modelCount)
        {
            // Counts from 2 to 12 round up to the next multiple of 3. Counts of 1 or less, or
            // above 12, pass through unchanged; for example, 4 becomes 6 and 13 stays 13.
            if (1 < modelCount && modelCount <= 3)
            {
                return 3;
            }
            else if (3 < modelCount && modelCount <= 6)
            {
                return 6;
            }
            else if (6 < modelCount && modelCount <= 9)
            {
                return 9;
            }
            else if (9 < modelCount && modelCount <= 12)
            {
                return 12;
            }
            else
            {
                return modelCount;
            }           
        }

        public int GetReadDataLength(DetectPointPerformer.ScanBdParams scanBdParams)
        {
           return MarkReadDataLength(scanBdParams);
        }

        public override int CalculateReadLen(int logicalDataGroup, int shiftLen)
        {
            // Each point takes 4 bits per logical group, and the total is rounded up to whole
            // bytes. For example, 1 group × 3 points = 12 bits, which is 1 byte plus 1 for the
            // 4-bit remainder, giving 2.
            int readLength = logicalDataGroup * shiftLen * 4 / 8;
            int shiftMode = logicalDataGroup * shiftLen * 4 % 8;
            if (shiftMode != 0)
            {
                readLength += 1;
            }
            return readLength;
        }

        public RectAllErrorPointInfo GetRectErrorPointInfo(byte[] data, DetectPointPerformer.ScanBdParams scanBd)
        {
            return GetRectErrorPointInfoBase(data, scanBd);
        }

        /// <summary>
        /// Adds the failing points of one scan's data to the colour lists passed in. The lists are
        /// shared with the caller and only appended to.
        /// </summary>
        protected override void GetOneModulePoint(DetectPointPerformer.ScanBdParams scanBdParams,List<Point> errorRedPointList,
            List<Point> errorGreenPointList,List<Point> errorBluePointList,List<Point> errorVRedPointList,
            byte[] oneScanData,int scanIndex,int logicalDataGroupNum,SyveTra.GigabitSystem.Common.FlashTopologyAndMeaasge flashTopMeaasge)
        {
            int shiftLen = GetShiftLen(scanBdParams);
            byte[] serialRGBCode = scanBdParams.ScanBdProp.StandardLedModuleProp.SerialRGBCode;
            int scanTypeNum = logicalDataGroupNum * shiftLen * 4 / 8;
            int shiftMode = logicalDataGroupNum * shiftLen * 4 % 8;
            if (shiftMode != 0)
            {
                scanTypeNum++;
            }
            if (scanBdParams.ScanBdProp.IsEnableMonitorRGB)
            {
                serialRGBCode = scanBdParams.ScanBdProp.MonitorRGBCode;
            }
            // Each colour's slot is the position of its code value in the RGB code, with the same
            // defaults and last-match rule as above. Flags only reach slots 0 to 2, so
            // errorVRedPointList receives nothing here.
            int redIndex = 0;
            int greenIndex = 1;
            int blueIndex = 2;
            int vredIndex = 3;
            for (int i = 0; i < serialRGBCode.Length; i++)
            {
                if (serialRGBCode[i] == 0)
                {
                    redIndex = i;
                }
                else if (serialRGBCode[i] == 1)
                {
                    greenIndex = i;
                }
                else if (serialRGBCode[i] == 2)
                {
                    blueIndex = i;
                }
                else
                {
                    vredIndex = i;
                }
            }
            int modelCount = GetModelCount(scanBdParams, flashTopMeaasge);
            //計算一個模組的點數
            int modelPointCount = scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable;
            int modelLineCount = scanTypeNum / modelPointCount;
            // There is one flag per colour slot, per group, per point; a false flag marks a
            // failing point.
            bool[] validPointDataArray = GetValidPointData(scanBdParams, oneScanData, logicalDataGroupNum);
            for (int i = 0; i < validPointDataArray.Length; i++)
            {
                if (validPointDataArray[i] == false)
                {
                    int tmpCount = (i % (logicalDataGroupNum * 3));
                    Point point = new Point(0, 0);
                    int serialRGBIndex = tmpCount / logicalDataGroupNum;
                    int linenum = (i) / (logicalDataGroupNum * 3);
                    // GetOnePoint turns the line number into a coordinate for this flash topology
                    // entry; a false return drops the point.
                    bool boo = GetOnePoint(scanBdParams, linenum, flashTopMeaasge, ref point);
                    if (boo == false)//超纍
                    {
                        continue;
                    }
                    if (serialRGBIndex == redIndex)
                    {
                        errorRedPointList.Add(point);
                    }
                    else if (serialRGBIndex == greenIndex)
                    {
                        errorGreenPointList.Add(point);
                    }
                    else if (serialRGBIndex == blueIndex)
                    {
                        // Blue failures are kept only when blue detection is requested.
                        if (scanBdParams.IsDetectBlue == true)
                        {
                            errorBluePointList.Add(point);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 返回数据是否有效
        /// </summary>
        /// <param name="scanBdParams"></param>
        /// <param name="oneScanData"></param>
        /// <param name="logicalDataGroup"></param>
        /// <returns></returns>
        private bool[] GetValidPointData(DetectPointPerformer.ScanBdParams scanBdParams, byte[] oneScanData, int logicalDataGroup)
        {
            bool[] tmpArry;
            Dictionary<string, bool> tmpVailedPointDictionary = new Dictionary<string, bool>();
            int modelPointCount = scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable;        
            // The array holds TotalPointInTable × logicalDataGroup × 3 flags. If the data supplies
            // fewer, the remaining entries keep their default false.
            int arrayLen = modelPointCount * logicalDataGroup * 3;
            tmpArry = new bool[arrayLen];
            // Only bits 0–2 and 4–6 of each byte are read, which gives six flags per byte, or
            // three per 4-bit field. k advances only when a flag is stored.
            for (int i = 0, k = 0; i < oneScanData.Length; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    // The fourth bit of each 4-bit field is not read. Once k reaches the array
                    // length, every further bit is skipped.
                    if (j == 3|| j == 7|| k >= arrayLen)
                    {
                        continue;
                    }
                    if ((((oneScanData[i] >> j) & 0x1) == 1))
                    {
                        tmpArry[k] = true;
                    }
                    else
                    {
                        tmpArry[k] = false;
                    }
                    k++;
                }                 
            }
            return tmpArry;
        }

        public bool CaculateRectLineData(byte[] data, ref DetectPointPerformer.ScanBdParams scanBdParams)
        {
            return CaculateRectLineDataBase(data, ref scanBdParams);
          
        }

        public int GetWaitDetectCompleteTime(ScanType scanType)
        {
            // Uses the same wait as the monitor-mode analysis: 80 × 64 × the scan type's numeric
            // value.
            return 80 * (int)scanType * 64; 
        }

        /// <summary>
        /// 获取模组的个数
        /// </summary>
        /// <param name="scanBdParams"></param>
        /// <param name="flashTopMeaasge"></param>
        /// <returns></returns>
        private int GetModelCount(DetectPointPerformer.ScanBdParams scanBdParams,FlashTopologyAndMeaasge flashTopMeaasge)
        {
            // This counts whole modules in the flash area by integer division, without
            // GetModuleCount's rounding; for example, 8192 / 2048 = 4. The module pixel product
            // must be non-zero.
            return flashTopMeaasge.PixelColsOfThisFlash * flashTopMeaasge.PixelRowsOfThisFlash
                 / (scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelRows);
        }
    }
}
