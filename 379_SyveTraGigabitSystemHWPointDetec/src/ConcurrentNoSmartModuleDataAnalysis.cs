/*
 * Decodes point-detection readback for concurrent non-smart modules through the shared base
 * pipeline. The interface calls pass straight to the base: first the read length, then the split
 * of the readback into one ScanBdLineDataList entry per flash chip, then error-point extraction.
 * This class supplies the per-group decoding. Each byte holds two 4-bit points with one bit per
 * colour, and a cleared bit marks a failed LED. A point's position is its run-line entry, shifted
 * by the group's module offset, the card origin and the flash chip start.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    internal class ConcurrentNoSmartModuleDataAnalysis : NoSmartModeDataAnalysisBase, IDetectPointDataAnalysis
    {
        #region 并发非智能模组数据解析

        /** 
        *@brief 获取读的长度
        *@param   dbparams：接收卡参数
        *@return  读取长度
        *@date    2017-11-16  
        */
        public int GetReadDataLength(DetectPointPerformer.ScanBdParams dbparams)
        {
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
            // Reads the split data from ScanBdLineDataList, so CaculateRectLineData must run first
            // on the same scanBdParams.
            return GetErrorPointInfoBaseOfNoSM(data, scanBdParams);
        }

        /** 
        *@brief 解析点检读到的数据
        *@param   data:板卡返回的数据  scanBdParams：接收卡参数
        *@return  是否解析成功
        *@date    2017-11-16  
        */
        public bool CaculateRectLineData(byte[] data, ref DetectPointPerformer.ScanBdParams scanBdParams)
        {
            return CaculateLineDataBaseOfNoSM(data, ref scanBdParams);
        }

        /** 
        *@brief 获取点检等待时间
        *@param   scanType：扫描类型
        *@return  等待时间
        *@date    2017-11-16  
        */
        public int GetWaitDetectCompleteTime(ScanType scanType)
        {
            // The same 4000 is returned for every scan type.
            return 4000;
        }

        #endregion 普通模组数据的解析

        /** 
        *@brief 获取组的点位
        *@param   
        *@return  无
        *@date    2017-11-15  
        */
        protected override void GetOneGroupPoint(DetectPointPerformer.ScanBdParams scanBdParams, List<Point> errorRedPointList, List<Point> errorGreenPointList, List<Point> errorBluePointList, List<Point> errorVRedPointList, byte[] oneScanData, int groupIndex, int logicalDataGroupNum, FlashTopologyAndMeaasge flashTopMeaasge)
        {
            // Bytes per group are half a byte per point, rounded up, times the scan count, which
            // matches CalculateOneGroupDataLen, so the loop reads exactly one slice. For example,
            // shiftLen 65 gives 260/8 = 32 remainder 4, so 33 bytes, and a numeric scan type of 16
            // makes 528.
            int shiftLen = GetShiftLen(scanBdParams);
            int tmpLen = shiftLen * 4 / 8;
            if (shiftLen * 4 % 8 != 0)
            {
                tmpLen++;
            }
            tmpLen = tmpLen * Convert.ToInt32(scanBdParams.ScanBdProp.StandardLedModuleProp.ScanType);
            byte[] rgbcode = scanBdParams.ScanBdProp.StandardLedModuleProp.RGBCode;
            if (scanBdParams.ScanBdProp.IsEnableMonitorRGB)
            {
                rgbcode = scanBdParams.ScanBdProp.MonitorRGBCode;
            }
            int RCol = 0;
            int GCol = 1;
            int BCol = 2;
            int REdCol = 3;
            // Maps each colour to a bit position: the position holding 0 is red, 1 is green, 2 is
            // blue and any other value is extra red. For example, code {2,1,0,3} gives RCol 2,
            // GCol 1, BCol 0 and REdCol 3. Colours the code lacks keep their defaults.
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
                // 0xFF has all eight colour bits set, so no LED in the byte failed.
                if (tmpValue == 0xFF)
                {
                    continue;
                }
                for (int j = 0; j < 2; j++)
                {
                    // j = 0 takes the low nibble and j = 1 the high one; 0x0F means all four
                    // colours of that point passed.
                    int tmp = (tmpValue >> (j * 4)) & 0x0F;
                    if (tmp == 0x0F)
                    {
                        continue;
                    }
                    //一个字节从高4bit开始，高bit通道序号为j=0;否则是j=1 
                    int index = j != 0 ? 0 : 1;
                    // The index counts from the start of the chip's data. For example, groupIndex
                    // 1, tmpLen 528, byte 3 and the low nibble give 1 + (528 + 3) * 2 = 1063.
                    int realIndex = index + (groupIndex * tmpLen + i) * 2;// *2:因为一个Byte中有两个点，一个点的数据为4Bit；C#读取一个byte的时候必须*2，在LinsRebaseRunLine的时候就是乘以2.
                    bool isValid = true;
                    // Indexes past the run-line table wrap by modulo, so the table must not be
                    // empty.
                    if (scanBdParams.ScanBdRunLineList.Count <= realIndex)
                    {
                        realIndex = realIndex % scanBdParams.ScanBdRunLineList.Count;
                    }
                    Point rebaseLine = scanBdParams.ScanBdRunLineList[realIndex];
                    // 255 in either coordinate marks an entry with no LED; such points are offset
                    // but never recorded.
                    if (rebaseLine.X == 255 || rebaseLine.Y == 255)
                    {
                        isValid = false;
                    }

                    //根据模组数据在组的偏移量,进行行列坐标整体偏移
                    if (GroupOffsetInModule != null && GroupOffsetInModule.Count > groupIndex)
                    {
                        rebaseLine.X = rebaseLine.X + GroupOffsetInModule[groupIndex].X;
                        rebaseLine.Y = rebaseLine.Y + GroupOffsetInModule[groupIndex].Y;
                    }

                    rebaseLine.X = scanBdParams.ScanBdProp.X + rebaseLine.X + flashTopMeaasge.StartXOfThisFlash;
                    rebaseLine.Y = scanBdParams.ScanBdProp.Y + rebaseLine.Y + flashTopMeaasge.StartYOfThisFlash;

                    if (isValid)
                    {
                        for (int col = 0; col < 4; col++)
                        {
                            // A cleared bit fails that colour. For example, a low nibble of 0x0D
                            // (1101) clears bit 1, which is green under the default order. One
                            // point can land in several lists.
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
                                    // Blue failures are recorded only when IsDetectBlue is set,
                                    // and extra-red ones only when IsSupportRedB is set.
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
        *@brief  根据数据偏移长度计算总共需要读取的数据长度
        *@param    shiftLen:数据偏移长度  logicalDataGroup:解析获得逻辑数据组数
        *@return   读取长度
        *@date     2017-11-15      
        */
        public override int CalculateReadLen(int logicalDataGroup, int shiftLen)
        {
            // Half a byte per point over all logical groups, rounded up: 1 group of 65 points
            // gives 260/8 = 32 remainder 4, so 33 bytes, while 2 groups give exactly 65.
            int readLen = logicalDataGroup * shiftLen * 4 / 8;
            if ((logicalDataGroup * shiftLen * 4) % 8 != 0)
            {
                readLen++;
            }
            return readLen;
        }

        /// <summary>
        /// The body is empty, so a call records no points.
        /// </summary>
        protected override void GetOneModulePoint(DetectPointPerformer.ScanBdParams scanBdParams, List<Point> errorRedPointList, List<Point> errorGreenPointList, List<Point> errorBluePointList, List<Point> errorVRedPointList, byte[] oneScanData, int scanIndex, int logicalDataGroupNum, FlashTopologyAndMeaasge flashTopMeaasge)
        {
        }
    }
}
