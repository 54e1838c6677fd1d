/*
 * Decodes monitor-mode point-check data for a parallel (concurrent) drive screen.
 * CaculateRectLineData must run first: it cuts the raw buffer into one LineData per group, scan
 * and light line and appends each one to ScanBdLineDataList. GetRectErrorPointInfo then walks
 * those entries bit by bit. It turns every zero bit into a board coordinate using
 * ScanBdRunLineList and the base class's offset logic, then sorts it into red, green, blue or
 * red-B lists. The read length and the wait time are also supplied here for the detection runner.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// 并串口MONITOR方式的数据解析分析
    /// </summary>
    internal class ConcurrentMonitorDataAnalysis : MonitorDataAnalysisBase, IDetectPointDataAnalysis
    {
        /// <summary>
        /// 获取读取数据长度
        /// </summary>
        /// <param name="scanBdParams"></param>
        /// <returns></returns>
        public int GetReadDataLength(DetectPointPerformer.ScanBdParams scanBdParams)
        {
            // The base class computes the length, so the size depends on the scan board properties
            // inside scanBdParams.
            return MarkReadDataLength(scanBdParams);
        }

        /// <summary>
        /// 计算读取数据的实际长度
        /// </summary>
        /// <param name="oneReadLen">接收buf获取的一个数据组的数据长度</param>
        /// <param name="scanCount">每个组的扫数</param>
        /// <param name="dataGroupCount">总组数</param>
        /// <returns>硬件读取数据token返回的长度</returns>
        public override int CalculateReadLen(int oneReadLen, int scanCount, int dataGroupCount)
        {
            // Four bytes per unit. For example, 28 bytes per read, 8 scans and 2 groups gives
            // 28*8*2*4 = 1792 bytes.
            return oneReadLen * scanCount * dataGroupCount * 4;
        }


        /// <summary>
        /// 计算一组数据mod的个数
        /// Mode
        /// </summary>
        /// <param name="shiftNum">移位个数</param>
        /// <param name="totalPoint">总连点数</param>
        /// <returns></returns>
        public override int GetOneGroupModCount(int shiftNum, int totalPoint)
        {
            // Integer division, so any remainder is dropped: 224 shifts over 16 points gives 14. A
            // totalPoint of 0 throws DivideByZeroException.
            return shiftNum / totalPoint;
        }

        /// <summary>
        /// 获取错误点矩形信息
        /// </summary>
        /// <param name="data">一个扫描板读到的数据</param>
        /// <param name="scanBd">扫描板参数</param>
        /// <returns>错点矩形信息</returns>
        public RectAllErrorPointInfo GetRectErrorPointInfo(byte[] data, DetectPointPerformer.ScanBdParams scanBdParams)
        {
            // One entry per LineData that CaculateRectLineData appended, so this count is only
            // meaningful after that method has run.
            int lightChannelCount = scanBdParams.ScanBdLineDataList.Count;//总行数（总的灯通道数）scanBd.ScanBdProp.StandardLedModuleProp.CwScanNum 这个是总的灯珠数
            // Number of bits read from each entry's DetectData; DetectData must hold at least
            // ceil(ShiftUnitNum / 8) bytes.
            int lightShiftLen = scanBdParams.ScanBdProp.ShiftUnitNum;//一行的shif长度
            byte[] rgbCode = scanBdParams.ScanBdProp.StandardLedModuleProp.RGBCode;//RGB(0,1,2) 灯拉的RGB排布，后续可能会涉及到灯珠的
            int logicalDataGroupNum = scanBdParams.ScanBdProp.PhysicalDataGroupNum;//物理组的数量
            // Symmetrical output replaces the physical group count with the logical one before the
            // offset calculation uses it.
            bool isSymmetricalOutputMode = scanBdParams.ScanBdProp.IsSymmetricalOutputMode;//如果是对称输出取逻辑组数量
            if (isSymmetricalOutputMode)
            {
                logicalDataGroupNum = scanBdParams.ScanBdProp.LogicalDataGroupNum;
            }

            int doorCount = CustomTransform.GetDoorCountFromScanBdInfo(scanBdParams.ScanBdProp);//双联扫描卡，控制器一个门的灯通道数
            // When monitor RGB is enabled, its own code order replaces the module's RGB order for
            // the colour mapping.
            if (scanBdParams.ScanBdProp.IsEnableMonitorRGB)
            {
                rgbCode = scanBdParams.ScanBdProp.MonitorRGBCode;
            }
            int byteNoRed = 0;//在一行第几个灯珠是红色0
            int byteNoGreen = 1;//在一行第几个灯珠是绿色1
            int byteNoBlue = 2;//在一行第几个灯珠是蓝色2
            int byteNoRedB = 3;//在一行第几个灯珠是青色3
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


            List<Point> errorRedAPointList = new List<Point>();//双灯通道V红集合
            List<Point> errorGreenPointList = new List<Point>();//双灯通道绿集合
            List<Point> errorBluePointList = new List<Point>();//双灯通道蓝集合
            List<Point> errorRedBPointList = new List<Point>();//双灯通道支持V红集合


            //逻辑端口就是简单的逻辑，移位数据就是线性偏移
            for (int lightChannelNo = 0; lightChannelNo < lightChannelCount; lightChannelNo++)
            {
                DetectPointPerformer.LineData linedata = scanBdParams.ScanBdLineDataList[lightChannelNo];
                //双灯通道每个通道的数据
                for (int dataIdx = 0; dataIdx < lightShiftLen; dataIdx++)
                {
                    //第dataIdx组第linedata.LineIndex行数据
                    byte aBit = linedata.DetectData[dataIdx / 8];
                    // Bits are read least significant first. For example, dataIdx 10 reads byte 1,
                    // bit 2.
                    byte thebit = (byte)((aBit >> (dataIdx % 8)) & 0x01);
                    // A cleared bit means this LED failed the check; set bits are skipped.
                    if (thebit == 0) //这个点检错误了
                    {
                        Point scanPoint = scanBdParams.ScanBdRunLineList[dataIdx];//点检坐标
                        // A coordinate of (0xFF, 0xFF) in the run-line table marks a shift
                        // position with no LED, so it is never reported.
                        if (scanPoint.X == 0XFF && scanPoint.Y == 0XFF)
                        {
                            continue;
                        }
                        // Moves the base coordinate by the line's group, scan and door position so
                        // that it lands in board space.
                        scanPoint = CalculatePointOffset(scanPoint, doorCount, linedata, logicalDataGroupNum, scanBdParams.ScanBdProp);//根据偏移调整后坐标
                        // Points moved outside the Width x Height board rectangle are dropped. The
                        // Region is disposed straight after the test.
                        using (Region boardRegion = new Region(new Rectangle(0, 0, scanBdParams.ScanBdProp.Width, scanBdParams.ScanBdProp.Height)))
                        {
                            if (!boardRegion.IsVisible(scanPoint))
                            {
                                continue;
                            }
                        }

                        // LineIndex is the colour line k set by CaculateRectLineData, compared
                        // with the positions taken from rgbCode.
                        if (linedata.LineIndex == byteNoRed)
                        {
                            errorRedAPointList.Add(scanPoint);
                        }
                        else if (linedata.LineIndex == byteNoGreen)
                        {
                            errorGreenPointList.Add(scanPoint);
                        }
                        else if (linedata.LineIndex == byteNoBlue)
                        {
                            // Blue failures are kept only when blue detection is enabled, so
                            // turning it off gives an empty blue list.
                            if (scanBdParams.IsDetectBlue)
                            {
                                errorBluePointList.Add(scanPoint);
                            }
                        }
                        else
                        {
                            if (scanBdParams.IsSupportRedB)
                            {
                                errorRedBPointList.Add(scanPoint);
                            }
                        }
                    }
                }
            }
            // Pixel count is the board area, and the red-B flag is copied from the parameters so
            // that readers know whether that list is meaningful.
            RectAllErrorPointInfo errorPointInfo = new RectAllErrorPointInfo(errorRedAPointList, errorGreenPointList, errorBluePointList, errorRedBPointList, scanBdParams.ScanBdProp.Width * scanBdParams.ScanBdProp.Height, scanBdParams.IsSupportRedB);
            return errorPointInfo;
        }

        /// <summary>
        /// 分拆行数据 
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanBdParams"></param>
        /// <returns></returns>
        public bool CaculateRectLineData(byte[] data, ref DetectPointPerformer.ScanBdParams scanBdParams)
        {
            // These three values and the line count decide where each slice starts in data, so
            // they must match the layout the hardware returned.
            int shiftNum = scanBdParams.ScanBdProp.ShiftUnitNum;//移位个数221
            int groupNum = scanBdParams.ScanBdProp.LogicalDataGroupNum;//组的总数
            int cwScanNum = (int)scanBdParams.ScanBdProp.StandardLedModuleProp.ScanType;//定义的是扫描类型是多少线扫描CWScanNum 灯通道总数
            bool twentyDataGroupEnable = scanBdParams.ScanBdProp.TwentyDataGroupEnable;//是否使能为20组
            // Each group normally stores four colour lines. In twenty-group mode each group stores
            // three.
            int con = 4;
            if (twentyDataGroupEnable)
            {
                con = 3;
            }

            //移位个数（224）、getShiftLe
            int oneScanReadLen = GetOneScanReadLen(shiftNum);
            // Entries are appended group-major, then scan, then colour line. GetRectErrorPointInfo
            // relies on LineIndex and GroupIndex rather than on this order.
            for (int i = 0; i < groupNum; i++)
            {
                for (int j = 0; j < cwScanNum; j++)
                {
                    //每个线扫描灯通道有四个灯管（分别为红绿蓝v灯）
                    for (int k = 0; k < con; k++)
                    {
                        int storLen = i * con * cwScanNum * oneScanReadLen;
                        // In twenty-group mode, groups from index 10 onward start two line blocks
                        // later, skipping the padding stored in front of them.
                        if (twentyDataGroupEnable && i >= 10)
                        {
                            storLen += 2 * cwScanNum * oneScanReadLen; //补全最后两组的无效数据
                        }
                        int lineDataLen = k * cwScanNum * oneScanReadLen;
                        int sourceDataLen = j * oneScanReadLen;
                        int copyStart = storLen + lineDataLen + sourceDataLen;
                        byte[] detectData = new byte[oneScanReadLen];//一个血线的数据
                        // A buffer shorter than copyStart plus the slice length makes Array.Copy
                        // throw, so data must hold every group.
                        Array.Copy(data, copyStart, detectData, 0, oneScanReadLen);//把该部分数据复制过来
                        DetectPointPerformer.LineData linedata = new DetectPointPerformer.LineData();
                        int groupIndex = i;
                        // Monitor group swapping takes precedence over ordinary group swapping.
                        // With neither enabled, the physical index i is used.
                        if (scanBdParams.ScanBdProp.MonitorGroupSwapEnable)
                        {
                            groupIndex = scanBdParams.ScanBdProp.MonitorGroupSwapInfo[i];
                            // Searches for the m whose swap entry equals i, which inverts the
                            // table. If several entries match, the last one wins; if none match,
                            // SwapInfo[i] stays.
                            for (int m = 0; m < groupNum; m++)
                            {
                                if (scanBdParams.ScanBdProp.MonitorGroupSwapInfo[m] == i)
                                {
                                    groupIndex = m;
                                }
                            }
                        }
                        else if (scanBdParams.ScanBdProp.GroupSwapEnable)
                        {
                            groupIndex = scanBdParams.ScanBdProp.GroupSwapInfo[i];
                            for (int m = 0; m < groupNum; m++)
                            {
                                if (scanBdParams.ScanBdProp.GroupSwapInfo[m] == i)
                                {
                                    groupIndex = m;
                                }
                            }
                        }
                        linedata.GroupIndex = groupIndex;
                        linedata.ScanIndex = j;
                        linedata.LineIndex = k;
                        linedata.IsGetData = true;
                        linedata.DetectData = detectData;
                        // Appends without clearing, so calling this twice on the same parameters
                        // doubles the line list.
                        scanBdParams.ScanBdLineDataList.Add(linedata);
                    }
                }
            }
            // No failure path returns false here; a bad buffer surfaces as an exception from
            // Array.Copy instead.
            return true;
        }

        /// <summary>
        /// 获取等待检测的时间
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <returns>等待检测的时间</returns>
        public int GetWaitDetectCompleteTime(ScanType scanType)
        {
            // A fixed 4000 whatever the scan type.
            return 4000;
        }
    }
}
