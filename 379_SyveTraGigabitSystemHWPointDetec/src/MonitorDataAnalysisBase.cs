/*
 * Works out how many bytes of monitor data to read back from a scan board, and where a detected
 * faulty point sits on the screen. MarkReadDataLength takes the shift unit count, scan type and
 * logical data group count from the board properties. It turns the shift length into a per-scan
 * byte count and hands the total to CalculateReadLen, which each subclass supplies.
 * CalculatePointOffset asks the subclass's GetOneGroupModCount how many modules one group chain
 * holds, then shifts the given point by port, group and scan row according to the module cascade
 * direction.
 */
using SyveTra.GigabitSystem.Common;
using System.Drawing;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// 分析监控数据，可以提供读取全部型号的数据长度
    /// 19通道、16+3分组（可逆）、8通道使用一个四分组
    /// </summary>
    internal abstract class MonitorDataAnalysisBase
    {
        /// <summary>
        /// MarkReadDataLength
        /// </summary>
        /// <param name="scanBdParams"></param>
        /// <returns></returns>
        public int MarkReadDataLength(DetectPointPerformer.ScanBdParams scanBdParams)
        {
            int oneModriverPoint = scanBdParams.ScanBdProp.ShiftUnitNum;
            // The scan type enum is cast to its integer value and passed on as the scan count
            // argument of CalculateReadLen.
            int scanType = (int)scanBdParams.ScanBdProp.StandardLedModuleProp.ScanType;
            int dataGroupNum = scanBdParams.ScanBdProp.LogicalDataGroupNum;
            int oneReadLen = GetOneScanReadLen(oneModriverPoint);
            int readLen = CalculateReadLen(oneReadLen, scanType, dataGroupNum);
            return readLen;
        }
        /// <summary>
        /// GetOneScanReadLen
        /// </summary>
        /// <param name="shiftLen"></param>
        /// <returns></returns>
        public int GetOneScanReadLen(int shiftLen)
        {
            // Rounds the bit length up to whole bytes, then up to a multiple of 4 bytes. Example:
            // 100 bits gives 12 with remainder 4, so 13 bytes, then (13 / 4 + 1) * 4 = 16; 64 bits
            // gives 8 and stays 8; 0 gives 0.
            int readLen = shiftLen / 8;
            int mod = shiftLen % 8;
            if (mod != 0)
            {
                readLen++;
            }
            if (0 != (readLen % 4))
            {
                readLen = (readLen / 4 + 1) * 4;
            }
            return readLen;
        }

        /// <summary>
        /// CalculateReadLen
        /// </summary>
        /// <param name="oneReadLen"></param>
        /// <param name="scanCount"></param>
        /// <param name="dataGroupCount"></param>
        /// <returns></returns>
        public abstract int CalculateReadLen(int oneReadLen, int scanCount,int dataGroupCount);

        /// <summary>
        /// GetOneGroupModCount
        /// </summary>
        /// <param name="shiftNum"></param>
        /// <param name="totalPoint"></param>
        /// <returns></returns>
        public abstract int GetOneGroupModCount(int shiftNum, int totalPoint);

        /// <summary>
        /// 计算错误点的偏移值，作用就是计算出错误的点在全屏中的位置
        /// 分为普通连接和反接的进行计算
        /// 非反接的话，对A口上的所有模组进行计算
        /// 反接的话，先计算监测的点是屏体的第几个over口的，计算出来之后再加上over口前面有的点，再计算over内的位置
        /// 水平偏移量作为X的偏移值，垂直偏移量作为Y的偏移值。
        /// </summary>
        /// <param name="errorPoint">错误点。传入入错误点要初始化full点的坐标，如(0,0)，方便偏移</param>
        /// <param name="doorCount">过口总量</param>
        /// <param name="lineData"></param>
        /// <returns></returns>
        public Point CalculatePointOffset(Point errorPoint, int doorCount, DetectPointPerformer.LineData lineData,int logicalDataGroupNum, ScanBoardProperty ScanBdProp)
        {
            int lineBias = ScanBdProp.StandardLedModuleProp.LineBias;
            int moduleCols = ScanBdProp.StandardLedModuleProp.ModulePixelCols;
            int moduleRows = ScanBdProp.StandardLedModuleProp.ModulePixelRows;
            int phyDataGroup = ScanBdProp.StandardLedModuleProp.DataGroup;
            int moduleCount = this.GetOneGroupModCount(ScanBdProp.ShiftUnitNum, ScanBdProp.StandardLedModuleProp.TotalPointInTable);
            // Pixel rows served by one physical data group inside a module, by integer division;
            // e.g. 32 module rows over 2 data groups gives 16.
            int UnitPixelRows = moduleRows / phyDataGroup;
            //普通接线,模组拓扑为左右走向
            if (ScanBdProp.ModCascadeType == ModuleCascadeDiretion.LeftToRigth)
            {
                //获得当前偏移的行，总共有16*3行，将行号求余
                int newGroup = lineData.GroupIndex;
                int tempGroup = 0;
                // With several ports the logical groups are split evenly between them: 48 groups
                // over 3 ports gives 16 per port, so GroupIndex 35 lies on port 2 as group 3, and
                // X moves by 2 * moduleCols * moduleCount. With one port the group index is used
                // as is.
                if (doorCount != 1)
                {
                    int onePortGroupCount = logicalDataGroupNum / doorCount;
                    int tempMutiple = lineData.GroupIndex / onePortGroupCount;//对应口上
                    newGroup = lineData.GroupIndex % onePortGroupCount;
                    int offsetX = tempMutiple * moduleCols * moduleCount;
                    errorPoint.X += offsetX;
                }
                //应该偏移的行数为group*每一组的个数+sacnIndex
                tempGroup = newGroup * UnitPixelRows + lineData.ScanIndex - lineBias;
                errorPoint.Y += tempGroup;
            }

            //反接,模组拓扑为右左走向
            else if (ScanBdProp.ModCascadeType == ModuleCascadeDiretion.RigthToLeft)
            {
                //获得当前偏移的行，总共有16*3行，将行号求余
                int newGroup = lineData.GroupIndex;
                int tempGroup = 0;
                if (doorCount != 1)
                {
                    int onePortGroupCount = logicalDataGroupNum / doorCount;
                    int tempMutiple = lineData.GroupIndex / onePortGroupCount;//对应口上
                    newGroup = lineData.GroupIndex % onePortGroupCount;
                    // Ports are laid out from right to left, so port 0 gets the largest shift:
                    // with 3 ports, port 0 moves by 2 * moduleCols * moduleCount and port 2 not at
                    // all.
                    int offsetX = (doorCount - 1 - tempMutiple) * moduleCols * moduleCount;
                    errorPoint.X += offsetX;
                }
                //应该偏移的行数为group*每一组的个数+sacnIndex
                tempGroup = newGroup * UnitPixelRows + lineData.ScanIndex - lineBias;
                errorPoint.Y += tempGroup;
            }
            //摸组拓扑为竖向走向，左右折返点在上部
            else if (ScanBdProp.ModCascadeType == ModuleCascadeDiretion.UpToDownAndRightToLeft)
            {
                //计算出点的偏移值基础坐标点，引导卡接口数，还有一个行的偏移值，行的偏移值
                int curGroup = lineData.GroupIndex / phyDataGroup;
                int offsetX = curGroup * moduleCols;
                errorPoint.X += offsetX;
                int offsetY = UnitPixelRows * (lineData.GroupIndex % phyDataGroup) + lineData.ScanIndex;
                errorPoint.Y += offsetY;
            }
            //y形，左到右
            else
            {
                //计算出点的偏移值基础坐标点，引导卡接口数，还有一个行的偏移值，行的偏移值
                int curGroup = lineData.GroupIndex / phyDataGroup;
                int offsetX = curGroup * moduleCols;
                errorPoint.X += offsetX;
                int offsetY = UnitPixelRows * (lineData.GroupIndex % phyDataGroup) + lineData.ScanIndex;
                errorPoint.Y += offsetY;
            }
            // Point is a value type, so the caller's variable is untouched and the shifted copy is
            // returned.
            return errorPoint;
        }
    }
}
