/*
 * Decodes smart-module point-check data for a parallel (concurrent) drive screen. Splitting and
 * scanning are delegated to the SmartModeDataAnalysisBase methods, and this class supplies the
 * per-module decoding and the read length. GetOneModulePoint reads one scan's data, where each
 * 4-bit nibble holds the four colour results for one position. A zero bit marks a failed LED,
 * which is added to the red, green, blue or red-B list. Even and odd logical group counts are read
 * through two different paths.
 */
using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// 智能模式并串口方式的数据解析和分析
    /// </summary>
    internal class ConcurrentSmartModeDataAnalysis : SmartModeDataAnalysisBase, IDetectPointDataAnalysis
    {
        /// <summary>
        /// 获取读取数据长度
        /// </summary>
        /// <param name="scanBdParams"></param>
        /// <returns></returns>
        public int GetReadDataLength(DetectPointPerformer.ScanBdParams scanBdParams)
        {
            // The base class computes the size, which in turn depends on the CalculateReadLen
            // override below.
            return MarkReadDataLength(scanBdParams);
        }

        /// <summary>
        /// 获取矩形的错误数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanBd"></param>
        /// <returns></returns>
        public RectAllErrorPointInfo GetRectErrorPointInfo(byte[] data, DetectPointPerformer.ScanBdParams scanBd)
        {
            // The base method performs the walk and calls GetOneModulePoint below for each module.
            return GetRectErrorPointInfoBase(data, scanBd);
        }

        /// <summary>
        /// 分拆行数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanBdParams"></param>
        /// <returns></returns>
        public bool CaculateRectLineData(byte[] data, ref DetectPointPerformer.ScanBdParams scanBdParams)
        {
            // Must run before GetRectErrorPointInfo so that the line data exists.
            return CaculateRectLineDataBase(data, ref scanBdParams);
        }

        /// <summary>
        /// 获取一组插件的数据
        /// </summary>
        /// <param name="scanBdParams">扫描板参数</param>
        /// <param name="errorRedPointList">错误的红点集合</param>
        /// <param name="errorGreenPointList">错误的绿点集合</param>
        /// <param name="errorBluePointList">错误的蓝点集合</param>
        /// <param name="errorVRedPointList">错误的V红点集合</param>
        /// <param name="oneScanData">一行数据</param>
        /// <param name="scanIndex">扫描位置</param>
        /// <param name="flashTopMeaasge">Flash中关于Topology和Message部分值</param>
        protected override void GetOneModulePoint(DetectPointPerformer.ScanBdParams scanBdParams, List<Point> errorRedPointList,
            List<Point> errorGreenPointList, List<Point> errorBluePointList, List<Point> errorVRedPointList, byte[] oneScanData, int scanIndex,
            int logicalDataGroupNum, FlashTopologyAndMeaasge flashTopMeaasge)
        {
            // Each logical group contributes shiftLen nibbles to one scan's data.
            int shiftLen = GetShiftLen(scanBdParams);

            byte[] rgbCode = scanBdParams.ScanBdProp.StandardLedModuleProp.RGBCode;
            //逻辑组总长度
            int calcLength = logicalDataGroupNum * shiftLen * 4 / 8;
            int left = (logicalDataGroupNum * shiftLen * 4) % 8;
            if (left != 0)
            {
                calcLength++;
            }

            // Monitor RGB order overrides the module's order, matching the monitor decoder.
            if (scanBdParams.ScanBdProp.IsEnableMonitorRGB)
            {
                rgbCode = scanBdParams.ScanBdProp.MonitorRGBCode;
            }

            int byteNoRed = 0;//在一行第几个灯珠是红色0
            int byteNoGreen = 1;//在一行第几个灯珠是绿色1
            int byteNoBlue = 2;//在一行第几个灯珠是蓝色2
            int byteNoRedB = 3;//在一行第几个灯珠是青色3
            // Each colour value is mapped to its bit position inside a nibble. With {1,0,2,3}, bit
            // 0 is green and bit 1 is red. Unknown values set the red-B position.
            for (int i = 0; i < rgbCode.Length; i++)
            {
                if (rgbCode[i] == 0)
                {
                    byteNoRed = i;
                }
                else if (rgbCode[i] == 1)
                {
                    byteNoGreen = i;
                }
                else if (rgbCode[i] == 2)
                {
                    byteNoBlue = i;
                }
                else
                {
                    byteNoRedB = i;
                }
            }

            int a = 0;
            // Splits each byte into two entries, high nibble first, with the upper four bits
            // forced to 1. Byte 0x3F becomes 0xF3 then 0xFF, so an entry is 0xFF only when all
            // four lights passed.
            byte[] oneScanData4Bit = new byte[oneScanData.Length * 2];
            for (int index = 0; index < oneScanData.Length * 2; index += 2)
            {
                oneScanData4Bit[index] = (byte)((oneScanData[a] >> 4) | 0Xf0);
                oneScanData4Bit[index + 1] = (byte)(oneScanData[a] | 0Xf0);
                a++;
            }

            //偶数对应全部错漏点，正常行4个bit存储一个数据，一个字节存储2个数据和。
            if (logicalDataGroupNum % 2 == 0)
            {
                // The even branch reads the raw bytes directly, with two nibbles per byte.
                for (int inde = 0; inde < calcLength; inde++)
                {
                    //每两行bit组成一个BYTE，0为异常点，1为正常点
                    int index = inde;
                    // A byte of 0xFF means both of its positions passed on all colours, so it is
                    // skipped at once.
                    byte theByte = oneScanData[index];
                    if (theByte == 0XFF)
                    {
                        continue;
                    }

                    Point scanPoint = new Point(0, 0);
                    for (int i = 0; i < 2; i++)
                    {
                        // i = 0 is the low nibble and i = 1 the high nibble. A nibble of 0xF has
                        // no failure.
                        if (((theByte >> (i * 4)) & 0x0f) == 0x0f)
                        {
                            continue;
                        }

                        //九个组将19组分拆成2组，（组和扫数同时对应，组对扫数取余是相等的，组对应扫数）即组对应扫的扫数相等
                        int dataGroupIndex = (inde * 2) % logicalDataGroupNum;//屏逻辑组的概念，也就是屏实际的组数
                        // Nibble number divided by the group count gives the scan offset. With 4
                        // groups, byte 5 high nibble is nibble 11, so the offset is 2.
                        int scanIndexAdd = (inde * 2 + i) / logicalDataGroupNum;
                        // Positions that GetOnePoint cannot resolve to a coordinate are skipped,
                        // so they are never reported.
                        bool bRet = GetOnePoint(scanBdParams, scanIndexAdd, flashTopMeaasge, ref scanPoint);
                        if (!bRet)
                        {
                            continue;
                        }

                        for (int j = 0; j < 4; j++)
                        {
                            // Bit j of the current nibble. Set bits passed; a cleared bit adds the
                            // same point to that colour's list.
                            if (logicalDataGroupNum % 2 == 0 && (((theByte >> (i * 4 + j)) & 0x01) == 0x01))
                            {
                                continue;
                            }

                            // One point can land in several lists when more than one colour bit is
                            // clear.
                            if (j == byteNoRed)
                            {
                                errorRedPointList.Add(scanPoint);
                            }
                            else if (j == byteNoGreen)
                            {
                                errorGreenPointList.Add(scanPoint);
                            }
                            else if (j == byteNoBlue)
                            {
                                if (scanBdParams.IsDetectBlue)
                                {
                                    errorBluePointList.Add(scanPoint);
                                }
                            }
                            else
                            {
                                if (scanBdParams.IsSupportRedB)
                                {
                                    errorVRedPointList.Add(scanPoint);
                                }
                            }
                        }
                    }
                }
            }
            else //存储的点和有多少组数无关，直接一字节存4点。
            {
                // The odd branch walks nibble entries, so oneScanData must be at least calcLength
                // bytes long for this index range.
                for (int i = 0; i < calcLength * 2; i++)
                {
                    int index = i;
                    // 0xFF here means the nibble was 0xF, so all four colours passed.
                    byte theByte = oneScanData4Bit[index];
                    if (theByte == 0XFF)
                    {
                        continue;
                    }

                    Point scanPoint = new Point(0, 0);

                    //九个组将19组分拆成2组，（组和扫数同时对应，组对扫数取余是相等的，组对应扫数）即组对应扫的扫数相等
                    int scanIndexAdd = (i) / logicalDataGroupNum;
                    bool bRet = GetOnePoint(scanBdParams, scanIndexAdd, flashTopMeaasge, ref scanPoint);
                    if (!bRet)
                    {
                        continue;
                    }

                    for (int j = 0; j < 4; j++)
                    {
                        // Only the low four bits matter; the forced high bits are never tested.
                        if (((theByte >> j) & 0x01) == 0x01)
                        {
                            continue;
                        }

                        if (j == byteNoRed)
                        {
                            errorRedPointList.Add(scanPoint);
                        }
                        else if (j == byteNoGreen)
                        {
                            errorGreenPointList.Add(scanPoint);
                        }
                        else if (j == byteNoBlue)
                        {
                            if (scanBdParams.IsDetectBlue)
                            {
                                errorBluePointList.Add(scanPoint);
                            }
                        }
                        else
                        {
                            if (scanBdParams.IsSupportRedB)
                            {
                                errorVRedPointList.Add(scanPoint);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取等待检测的时间
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <returns>等待检测的时间</returns>
        public int GetWaitDetectCompleteTime(ScanType scanType)
        {
            // Fixed at 4000 whatever the scan type.
            return 4000;
        }

        #region CalculateReadLen
        /// <summary>
        /// 计算要读取的数据长度
        /// </summary>
        /// <param name="logicalDataGroup">一个接收指令读取回来的数据组数</param>
        /// <param name="shiftLen">一个数据组的长度</param>
        /// <returns>数据长度</returns>
        public override int CalculateReadLen(int logicalDataGroup, int shiftLen)
        {
            // Four bits per position, rounded up to whole bytes. For example, 9 groups and 7
            // shifts give 252 bits, which is 31 bytes plus 4 bits, so 32.
            int nBytePerScan = logicalDataGroup * shiftLen * 4 / 8;//移位长度4个bit
            int nBitPerScanMod = logicalDataGroup * shiftLen * 4 % 8;
            if (nBitPerScanMod != 0)
            {
                nBytePerScan++;
            }
            return nBytePerScan;
        }
        #endregion
    }
}
