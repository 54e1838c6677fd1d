/*
 * Decodes point-detection readback for serial non-smart modules through the same base pipeline as
 * the concurrent variant, with three differences. GetShiftLen can widen the per-scan point count
 * from the first flash chip's module count. Read length, splitting and decoding all call
 * GetShiftLen, so they change together. The wait time grows with the scan type. GetOneGroupPoint
 * looks up run-line entries by byte position alone and records every failed LED at the card's X
 * and Y.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using System.Drawing;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    internal class SerialNoSmartModelDataAnalysis : NoSmartModeDataAnalysisBase, IDetectPointDataAnalysis
    {
        #region 普通模组数据解析

        /** 
        *@brief 获取读的长度
        *@param   dbparams：接收卡参数
        *@return  读取长度
        *@date    2017-11-16  
        */
        public int GetReadDataLength(DetectPointPerformer.ScanBdParams dbparams)
        {
            // Uses the GetShiftLen override below, so the read length follows any widening it
            // does.
            return GetReadDetectDataLength(dbparams);
        }

        /** 
        *@brief 获取点检数据
        *@param   data:板卡返回的数据  scanBdParams：接收卡参数
        *@return  点检错误点信息
        *@date    2017-11-16  
        */
        public RectAllErrorPointInfo GetRectErrorPointInfo(byte[] data, DetectPointPerformer.ScanBdParams scanBdParams)
        {
            // Relies on CaculateRectLineData having filled ScanBdLineDataList first.
            return GetErrorPointInfoBaseOfNoSM(data,scanBdParams);
        }

        /** 
        *@brief 解析点检读到的数据
        *@param   data:板卡返回的数据  scanBdParams：接收卡参数
        *@return  是否解析成功
        *@date    2017-11-16  
        */
        public bool CaculateRectLineData(byte[] data, ref DetectPointPerformer.ScanBdParams scanBdParams)
        {
            return CaculateLineDataBaseOfNoSM(data,ref scanBdParams);
        }

        /** 
        *@brief 获取点检等待时间
        *@param   scanType：扫描类型
        *@return  等待时间
        *@date    2017-11-16  
        */
        public int GetWaitDetectCompleteTime(ScanType scanType)
        {
            // Grows linearly with the numeric scan type: a value of 16 gives 80 * 16 * 64 = 81920.
            int detectTimeOut = 80 * (int)scanType * 64;
            return detectTimeOut;
        }

        /** 
        *@brief 获取偏移长度
        *@param   scanBdParams
        *@return  偏移长度
        *@date    2017-11-16  
        */
        protected override int GetShiftLen(DetectPointPerformer.ScanBdParams scanBdParams)
        {
            // Starts from TotalPointInTable and widens it only for a usable flash topology.
            int shiftLen = scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable;

            if (scanBdParams.ScanBdProp.FlashPTopology != null && scanBdParams.ScanBdProp.FlashPTopology.FlashPubTopology != null && scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges != null && scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count > 0)
            {
                // Only the first flash chip is consulted, even when there are several.
                FlashTopologyAndMeaasge flashTopMeaasge = scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[0];
                // Module pixel columns and rows must be non-zero, as their product divides here.
                int residue = (flashTopMeaasge.PixelColsOfThisFlash * flashTopMeaasge.PixelRowsOfThisFlash) % (scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelRows);
                int modelcount = (flashTopMeaasge.PixelColsOfThisFlash * flashTopMeaasge.PixelRowsOfThisFlash) / (scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelRows);
                //模组数处理,只有偶数段暂时不需要这样处理
                modelcount = GetModuleCount(modelcount);
                // For example, a 128 x 64 chip over 64 x 32 modules is 8192 / 2048 = 4 modules
                // with no residue, rounded up to 6. With DataGroup 1, GroupNumInModule 2 and
                // TotalPointInTable 64, shiftLen becomes 64 * (6 * 1 / 2) = 192.
                if (residue == 0 && scanBdParams.ScanBdProp.StandardLedModuleProp.DataGroup == 1)    //只有余数为0，并且是单组的情况目前回读存在offset问题，其他情况暂时都可以处理
                {
                    if (flashTopMeaasge.GroupNumInModule != 0)
                    {
                        // The factor uses integer division, so 6 / 4 gives 1 and 2 / 3 gives 0.
                        shiftLen = shiftLen * (modelcount * scanBdParams.ScanBdProp.StandardLedModuleProp.DataGroup / flashTopMeaasge.GroupNumInModule);
                    }
                }
            }
            // A zero factor falls back to TotalPointInTable.
            if (shiftLen == 0)
            {
                shiftLen = scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable;
            }
            return shiftLen;
        }
        
        /** 
        *@brief  根据数据偏移长度计算总共需要读取的数据长度
        *@param    shiftLen:数据偏移长度  logicalDataGroup:解析获得逻辑数据组数
        *@return   读取长度
        *@date     2017-11-15      
        */
        public override int CalculateReadLen(int logicalDataGroup, int shiftLen)
        {
            // Same rounding as the concurrent class: 1 group of 65 points is 33 bytes.
            int readLen = logicalDataGroup * shiftLen * 4 / 8;
            if ((logicalDataGroup * shiftLen * 4) % 8 != 0)
            {
                readLen++;
            }
            return readLen;
        }
        #endregion  普通模组数据的解析
        /** 
        *@brief 获取组的点位
        *@param   
        *@return  无
        *@date    2017-11-15  
        */
        protected override void GetOneGroupPoint(DetectPointPerformer.ScanBdParams scanBdParams, List<Point> errorRedPointList, List<Point> errorGreenPointList, List<Point> errorBluePointList, List<Point> errorVRedPointList, byte[] oneScanData,int groupIndex, int logicalDataGroupNum,FlashTopologyAndMeaasge flashTopMeaasge)
        {
            // Using the widened shift length keeps the slice size equal to what
            // CaculateLineDataBaseOfNoSM cut.
            int shiftLen = GetShiftLen(scanBdParams);
            int tmpLen = shiftLen * 4 / 8;
            if (shiftLen * 4 % 8 != 0)
            {
                tmpLen++;
            }
            tmpLen =  tmpLen * Convert.ToInt32(scanBdParams.ScanBdProp.StandardLedModuleProp.ScanType);
            byte[] rgbcode = scanBdParams.ScanBdProp.StandardLedModuleProp.RGBCode;
            if (scanBdParams.ScanBdProp.IsEnableMonitorRGB)
            {
                rgbcode = scanBdParams.ScanBdProp.MonitorRGBCode;
            }
            // Bit position per colour from the RGB code; for example, {1,0,2,3} puts green on bit
            // 0 and red on bit 1.
            int RCol = 0;
            int GCol = 1;
            int BCol = 2;
            int REdCol = 3;
            for (int i = 0; i < rgbcode.Length; i++)
            {
                if (rgbcode[i] == 0)
                    RCol = i;
                else if (rgbcode[i] == 1)
                    GCol = i;
                else if (rgbcode[i] == 2)
                    BCol = i;
                else
                    REdCol = i;
            }
            for (int i = 0; i < tmpLen; i++)
            {
                byte tmpValue = oneScanData[i];
                // 0xFF bytes and 0x0F nibbles have every colour lit and are skipped.
                if (tmpValue == 0xFF)
                {
                    continue;
                }
                for (int j = 0; j < 2; j++)
                {
                    int tmp = (tmpValue >> (j * 4)) & 0x0F;
                    if (tmp == 0x0F)
                    {
                        continue;
                    }
                    // Here the low nibble is the even index, and the index restarts at 0 in every
                    // group and chip, so byte 3's high nibble is entry 7 in any group.
                    int realIndex =  i * 2 + j;// *2:因为一个Byte中有两个点，一个点的数据为4Bit；C#读取一个byte的时候必须*2，在LinsRebaseRunLine的时候就是乘以2.
                    bool isValid = true;
                    // Indexes past the table wrap by modulo, so the run-line list must not be
                    // empty.
                    if (scanBdParams.ScanBdRunLineList.Count <= realIndex)
                    {
                        realIndex = realIndex % scanBdParams.ScanBdRunLineList.Count;
                    }
                    // The run-line entry serves only the 255 no-LED check; its coordinates are
                    // then replaced.
                    Point rebaseLine = scanBdParams.ScanBdRunLineList[realIndex];
                    //数据无效时,也是可返回无效的点
                    if (rebaseLine.X == 255 || rebaseLine.Y == 255)
                    {                         
                        isValid = false;
                    }

                    // Every recorded failure gets the card's X and Y, with no run-line, group or
                    // chip offset.
                    rebaseLine.X = scanBdParams.ScanBdProp.X ;
                    rebaseLine.Y = scanBdParams.ScanBdProp.Y;


                    if (isValid)
                    {
                        for (int col = 0; col < 4; col++)
                        {
                            // A cleared bit marks a failed colour: nibble 0x0E (1110) clears bit
                            // 0, which is red under the default order. One point can land in
                            // several lists.
                            if (((tmpValue >> (j * 4 + col)) & 0x01) != 0x01)
                            {
                                if (col == RCol)
                                {
                                    errorRedPointList.Add(rebaseLine);
                                }
                                else if (col == GCol)
                                {
                                    errorGreenPointList.Add(rebaseLine);
                                }
                                else if (col == BCol)//根据需求，蓝光列在点检界面不显示
                                {
                                    // Blue is recorded only with IsDetectBlue set, and extra red
                                    // only with IsSupportRedB set.
                                    if (scanBdParams.IsDetectBlue)
                                    {
                                        errorBluePointList.Add(rebaseLine);
                                    }
                                }
                                else if (col == REdCol)
                                {
                                    if (scanBdParams.IsSupportRedB)
                                    {
                                        errorVRedPointList.Add(rebaseLine);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }        
        /** 
        *@brief 将模组数向上取整为3的倍数(最大12)
        *@param   modelCount:模组数
        *@return  处理后的模组数
        *@date    2017-11-15 16:49  
        */
        private int GetModuleCount(int modelCount)
        {
            // Counts of 2 to 12 round up to 3, 6, 9 or 12, while 0, 1 and anything over 12 pass
            // through: 4 gives 6, and 13 stays 13.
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
            return modelCount; 
        }
        /// <summary>
        /// The body is empty, so a call records nothing.
        /// </summary>
        protected override void GetOneModulePoint(DetectPointPerformer.ScanBdParams scanBdParams, List<Point> errorRedPointList, List<Point> errorGreenPointList, List<Point> errorBluePointList, List<Point> errorVRedPointList, byte[] oneScanData, int scanIndex, int logicalDataGroupNum, FlashTopologyAndMeaasge flashTopMeaasge)
        {
        }
    }
}
