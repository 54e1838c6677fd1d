/*
 * Computes FM6555 scan timing for a scan board. From the frame rate, clock cycles, blanking and
 * register settings, it works out how many refreshes fit in a frame, the GCLK units each scan
 * gets, the data units per subfield and a brightness efficiency. Public UpdateParameters derives
 * the shift count from module geometry, stores the board, then runs the private overload, which
 * sets clock and blanking values, calls CaculateAllParameters and asks ChipFM6555Caculator for the
 * gray depth. Results are cached in fields that the properties read and are also written back into
 * the ScanBoardProperty.
 */
using System;
using System.Linq;
//for debug
using System.Diagnostics;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
//为了使用比较公用的类或者函数，所以增加了PROTOCOl引用
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipFM6555ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// 2009/11/26:由于后面一个消隐的存储器压缩调整为可以不线性调整的，
        /// 因此支持最后一个SubField的特殊情况去掉，不需要调整了. 按照ICLED的方式做 Absolute(fieldMinTime - this._fieldOE)是什么意思
        /// </summary>
        public static float SUBDIFF = 0.15F; //最小SubField刷新时间与消隐时间的差大于0.15ms ，由于最后一个SubField采用的是存储器压缩的方式，必须采用较大的消隐时间

        ///消隐时间，一般的, 专用时锁存方式(刷新率1, 例如1920X1080、1600X900)设为15, 64-Pixel(4-In-One)标准以及专用型(例如刷新率2)设为5
        protected static readonly int BLACKTIME_STATIC = 5;

        /// <summary>
        /// Usable GCLK units per scan after blanking. It is set near the end of
        /// CaculateAllParameters and copied to the board as a ushort.
        /// </summary>
        protected int _totalGclkUintNumPerScan;

        /// <summary>
        /// 单SubField数据个数，目前定义部分芯片支持在时钟不够的情况下牺牲最低灰度保证其他灰度等级。这个时候技术是扣除了最低灰度。
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;

        /// <summary>
        /// 单元的
        /// </summary>
        protected int _blackingTime = 0;

        /// <summary>
        /// 每帧Gclk个数
        /// </summary>
        protected int _gclkNumPerRef = 0;

        /// <summary>
        /// 每帧Ref个数
        /// </summary>
        protected int _refNumPerVs = 0;

        /// <summary>
        /// Calculator with no fields of its own, used for the GCLK counts and the gray depth.
        /// </summary>
        private ChipFM6555Caculator _chipCaculator = new ChipFM6555Caculator();

        // For internal capability summary
        private byte _dclkUnitCycle = 0;/* DlkCycle */

        private byte _gclkUnitCycle = 0;/* GClkCycle */

        private int _scanCount = 0; /* ScanCount*/

        /// <summary>
        /// Frame period in ms, computed as 1000 / vsFreq; 60 Hz gives about 16.667.
        /// </summary>
        private float _fieldPeriod = 0;         // = SubFields.Time / 1000.0, SubFields.Time unit: ms

        private float _vsFreq = 60f;        // by enum ScanBrushSet1.VsFreq, new property.

        // =TotalUintNumPerSubField*ScanCount, for caculation only. Unit: 1 GClk
        private int _shiftNumPerSubField = 0;

        private float _brightEfficiency = 0;
        
        /// <summary>
        /// Time in ms subtracted from each frame before it is divided up. The constructor's 0.05 is
        /// replaced by 0.02 or 0.1 on every UpdateParameters call.
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        //4050使用的是时钟移位相位，不同芯片需要注意修改
        private int _m1TranCntNum = 3;

        private int _m2TranCntNum = 3;

        /// <summary>
        /// Board last passed to UpdateParameters. The private overload and CaculateAllParameters
        /// read it, so it must be stored before they run.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        public ChipFM6555ScannerCapability()
        {
            this._fieldWaitTime = 0.05f;
        }

        public int TotalUnitNumPerSubField
        {
            get
            {
                return this._totalUnitNumPerSubField;
            }
        }

        /// <summary>
        /// 最大加载点数
        /// 这个值取决于驱动方式。2RowMode和1RowMode二个值不会更新，IC手册显示2RowMode和Rom Number的数值一样 
        /// abandon... 为了在2Row和单行都可以正常满屏运行。统一运行-3的处理 
        /// 问题 这个最大点填补问题对ASC模式会有所不一样 
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                //Minus the space:
                //1. Decode Row Point
                //2. Latch Point
                //3. Shift One Point Data to ShiftBuffer
                //设计时需要增加的点   此外SPEC V 2.05的设计不从新加载Data, 这种情况下芯片的运行依靠以下的发生OE条件:
                //1、线移位寄存器 (MaxLoadedPixels + 2)个
                //2、需扣3.
                return this._totalUnitNumPerSubField - 3;
            }
        }

        // Result of scan brightness for liquid-crystal display AC CTL Class 2/A driving
        public float BrightEfficiency
        {
            get
            {
                return this._brightEfficiency;
            }
        }

        public bool IsHasMinimumOE
        {
            get
            {
                return false;
            }
        }

        public int MinimumOE
        {
            get
            {
                return 0;
            }
        }

        public int GclkNumPerRef
        {
            get
            {
                return this._gclkNumPerRef;
            }
        }

        public int RefNumPerVs
        {
            get
            {
                return this._refNumPerVs;
            }
        }

        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return this._totalGclkUintNumPerScan;
            }
        }

        public int LightTimePerSubField
        {
            get
            {
                return 0;
            }
        }

        public int TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }

        public int LightTimeNum2
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 根据ScanBrushSet和模组信息来计算相应寄存器图元的值，用于下发判断
        /// 带刷新率2的计算方式
        /// 这里因为时间的关系，修改了很多原来的逻辑，主要是GCLK的个数。
        /// </summary>

        //在客户软件界面上设置IC内部刷新率（为客户配置了３种默认值，包括查表/行时序1,2）  要能能够保存
        //查表：真实查表查询出的时钟不变值

        //根据行长度计算的时钟数
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty standardModuleProperty = scanBdProperty.StandardLedModuleProp;

            // Irregular boards use their stored ShiftUnitNum. Regular boards compute the number of
            // modules along the data direction times the points per table.
            if (!scanBdProperty.IsIrRegular)
            {
                //根据模组每行的像素算出，一行大概占用的数据个数
                this._shiftNumPerSubField = this.CaculateShiftUnitNum(standardModuleProperty.ModulePixelCols, standardModuleProperty.ModulePixelRows,
                    standardModuleProperty.TotalPointInTable, standardModuleProperty.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);

                if (standardModuleProperty.ScreenDriveType == ScreenDriveType.SerialColor)
                {
                    int serialColorNum = standardModuleProperty.SerialColorNum;
                    this._shiftNumPerSubField = serialColorNum * this._shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Symmetrical output halves the count with integer division, so an odd count
                    // loses one: 6145 becomes 3072.
                    this._shiftNumPerSubField /= 2;
                }
            }
            else
            {
                this._shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // Must be assigned before the private overload, which reads IsOpenClearBlankLine and
            // ChipPropey through this field. The following call passes RefNumPerVs and GrayDepth
            // by ref, so its results land directly on the board. MaxGammaValue is computed
            // afterwards because it depends on the new RefNumPerVs.
            this._scanBdProperty = scanBdProperty;

            //计算时钟等参数
            this.UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType,
                vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);
            //计算刷新率(PWM只支持ASC模式，必定不存在ASC)

            scanBdProperty.MaxGammaValue = this.GetMaxGammaValue(scanBdProperty);

            //必须加上2个0
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)this.TotalGclkUnitNumPerScan;

            // Both transfer counts are fixed at 3 and enabled unconditionally.
            scanBdProperty.M1TranCntNum = _m1TranCntNum;

            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            scanBdProperty.IsEnableTranCntNum = true;

            // Always returns true. A refresh count of 0 is not reported through the return value
            // but is left in RefNumPerVs.
            return true;
        }

        /// <summary>
        /// 依据IC的协议文档得到ShiftNumPerSubField最终的计算公式。
        /// 不分显示模式([不分]异步、同步、标准模式, ASC, 多逻辑连续, 不规则模组)、不分驱动模式(2行驱动, 3行驱动)、不分完整多行译码、不分逻辑扫数、不分扫描方式，有一个统一的计算公式，差异信息都被屏蔽在公式代入的参数值上。
        /// 区别点在以上公式的应用上:
        /// 　　1、通讯帧中的ShiftNum的SPI数值等于公式。该公式相同点: (1)、ShiftData数值 = (1) 中公式的一半； (2)、不符合最大接收数据量要求： A、16扫走4个UW计算数值，B、32扫走两个UW计算数值，C、48扫走1个UW计算数值。
        /// 　多逻辑连续的时候特殊处理。
        /// 　　2、验证打包LED显示数据，通过公式计算得到的位数即为IC实际工作时，所接收到的SPI时钟数。
        /// 　　4、检查写入IC寄存器里的数据量。
        /// </summary>
        /// <param name="modWidth">模组宽度</param>
        /// <param name="modHeight">模组高度</param>
        /// <param name="modTotalPointInTable"></param>
        /// <param name="directionType"></param>
        /// <param name="cabinetRealWidth"></param>
        /// <param name="cabinetRealHeight"></param>
        /// <returns>ShiftNumPerSubField </returns>
        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType,
            int cabinetRealWidth, int cabinetRealHeight)
        {
            int shiftUnitNum = 0;

            //根据公式来计算每行包含的数据单元。 计算ClockNum，一个Clock数据信息，如何根据每行的点数来推算其实点数

            //因为不同模组数据打入的方向是不一样的。同向处理：模组宽度*列，反向处理：模组高度*行数
            int partCount = 0;

            // Data along columns counts modules across the width, otherwise down the height. Both
            // divisions truncate; for example, a 320-wide cabinet of 64-column modules gives 5
            // parts.
            if (directionType == DataDirectionType.DATAINCOL)
            {
                partCount = cabinetRealWidth / modWidth;
            }
            else
            {
                partCount = cabinetRealHeight / modHeight;
            }

            //总计需要打入的数据个数
            shiftUnitNum = partCount * modTotalPointInTable;

            return shiftUnitNum;
        }

        /// <summary>
        /// 获取扫描板的最大伽玛值
        /// </summary>
        /// <param name="scanBoardProp">扫面板属性</param>
        /// <returns></returns>
        private int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            // If ChipPropey is some other type, a default-constructed property is used, as in
            // CaculateAllParameters.
            if (scanBoardProp != null && scanBoardProp.ChipPropey != null)
            {
                // The gamma ceiling is (refreshes − 1) × GclkNum − 1. For example, 8 refreshes
                // with GclkNum 512 give 7 × 512 − 1 = 3583.
                int rcount = scanBoardProp.RefNumPerVs - 1;
                int gclkCount = (scanBoardProp.ChipPropey as ChipFM6555RGBVExtendProperty ?? new ChipFM6555RGBVExtendProperty()).GclkNum;
                return rcount * gclkCount - 1;
            }
            else
            {
                // With no board or chip property, the full 16-bit range 0xffff is returned.
                return 0xffff;
            }
        }

        /// <summary>
        /// 总的对这个芯片的运行机制进行概括，待后面迭代后再慢慢进行整理。
        /// 此外在linechart查表这个不在协议文档描述中，这个需要注意。
        /// </summary>
        /// <param name="dclkUnitCycle">4b</param>
        /// <param name="gclkUnitCycle">2b</param>
        /// <param name="scanCnt">ScanType(1|2|3|4|5|6|7|8)</param>
        /// <param name="vsfreq"></param>
        /// <param name="blackTime"></param>
        /// <param name="subfields"></param>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, 
            int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            //时钟、扫描数和场率，IC启动后就不会变化的
            this._dclkUnitCycle = dclkUnitCycle;
            this._gclkUnitCycle = gclkUnitCycle; //实测不影响亮度
            this._scanCount = scanCnt;
            this._fieldPeriod = 1000.0f / vsFreq; //ms
            this._vsFreq = vsFreq;

            //1/32, 1/64, 1/128扫描方式的黑消时间较小，理论上Class 2A只需要5(ClkUnit)
            if (1 == this._scanCount)//1/32扫描要求刷新频率最高冲刺1920×1080×60刷新率屏体中消隐周期需要小于1.5us
            {
                // A scan count of 1 forces the fixed blanking of 5 and a refresh count of 1.
                // CaculateAllParameters overwrites that count unless it throws before computing
                // one.
                this._blackingTime = ChipFM6555ScannerCapability.BLACKTIME_STATIC; //10、15
                refNumPerVs = this._refNumPerVs = 1;
            }
            else
            {
                this._blackingTime = blackTime;
            }

            // Wait time is 0.02 ms with blank-line clearing and 0.1 ms without.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                
                this._fieldWaitTime = 20 / 1000.0f;//扣除20行 拖影调试软软件默认配置程序存在
            }
            else
            {
                this._fieldWaitTime = 100 / 1000.0f;//扣除100行 拖影调试软软件默认配置程序存在
            }

            // Must follow the clock, blanking and wait-time assignments above, which it reads.
            this.CaculateAllParameters(ref refNumPerVs,partNumPerRef);
            _scanBdProperty.RefNumPerVs = refNumPerVs;
            // Gray depth comes from the refresh count just stored times four times register 7's
            // field, as computed in ChipFM6555Caculator.
            grayScale = this._chipCaculator.GetGrayScaleByGclkNumPerRef(this._scanBdProperty,this._scanBdProperty.GclkNumPerScan);
        }

        /// <summary>
        /// Works in three passes over the usable frame time: data units per subfield, then
        /// refreshes per frame, then GCLK units per scan and brightness efficiency. Any exception
        /// is written to Debug output, and the fields keep whatever was assigned before it.
        /// </summary>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            try
            {
                // Default register values are used unless the board carries an FM6555 RGBV
                // property.
                ChipFM6555RGBVExtendProperty chipExtendProp = new ChipFM6555RGBVExtendProperty();
                if (this._scanBdProperty.ChipPropey != null && this._scanBdProperty.ChipPropey is ChipFM6555RGBVExtendProperty)
                {
                    chipExtendProp = (ChipFM6555RGBVExtendProperty)this._scanBdProperty.ChipPropey;
                }

                //FM6555中增加了频率调节的计算 20150507
                int dclkNumPerScanRegPart = GetDcllkNumPerScanRegPart(chipExtendProp);

                //PWM芯片需要统一两个引用
                float totalTimeNum = Convert.ToSingle(125 * (this._fieldPeriod - this._fieldWaitTime) * 1000);

                //1.不需要考虑超过最大输入数据的问题
                float availableNum = totalTimeNum / this._dclkUnitCycle - 50 - 5 * this._shiftNumPerSubField;

                float totalDecodedRows = 0;//这是总数

                int preGclkPerRef;
                int gclkNumPerRef;
                int brightGclkNumPerRef;

                // Only the valid GCLK count is kept, and it is chosen by the board's SubFields.
                this._chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out preGclkPerRef, out gclkNumPerRef, out brightGclkNumPerRef);
                this._gclkNumPerRef = gclkNumPerRef;

                // Usable time is counted at 125 units per microsecond: at 60 Hz with a 0.1 ms
                // wait, 125 × 16566.7 ≈ 2,070,833. That total is divided by the DCLK cycle,
                // reduced by 50 and by five units per shifted data unit, then spread over 16 ×
                // scan count and rounded.
                this._totalUnitNumPerSubField = Convert.ToInt32(availableNum / (16 * this._scanCount));

                totalTimeNum = Convert.ToSingle(125 * (this._fieldPeriod - this._fieldWaitTime) * 1000);

                // availableNum is reused here as a fixed overhead of 30 DCLK cycles for the
                // refresh-count formula.
                availableNum = 30 * this._dclkUnitCycle;

                //刷新率按照Class2a公式来计算
                totalDecodedRows = ((dclkNumPerScanRegPart + this._blackingTime) * this._scanCount * this._dclkUnitCycle + 4 * this._scanCount * 2);

                //当需要考虑到refferNum是需要根据FrameClock进行变化的，那么根据该理论运算公式出来的refferNum肯定不准
                float X = (totalTimeNum - availableNum) / totalDecodedRows;

                // Each refresh costs (register clock part + blanking) × scans × DCLK cycle, plus 8
                // per scan. With 2,070,833 units, DCLK 2, 16 scans, register part 100 and blanking
                // 5: rows = 3488, X ≈ 593.68, and the count is (2,070,833 − 623.68 × 2) / 3488 ≈
                // 593.3, truncated to 593.
                refNumPerVs = (int)((totalTimeNum - (X + 30) * this._dclkUnitCycle) / totalDecodedRows);

                // Negative results are clamped to 0.
                refNumPerVs = Math.Max(0, refNumPerVs);   //如果出现小于0的情况，那么需要调整outputControl.vsFreq; 下面有函数会一直调整器

                this._refNumPerVs = refNumPerVs;

                // A count of 0 stops here, so GCLK units per scan and brightness efficiency keep
                // their previous values.
                if (this._refNumPerVs == 0)
                {
                    return;
                }

                totalTimeNum = 125 * (this._fieldPeriod - this._fieldWaitTime) * 1000 - 4 * this._scanCount * 2 * this._refNumPerVs;
                availableNum = this._refNumPerVs + 30;

                float totaldatalinenum = (totalTimeNum / this._dclkUnitCycle - availableNum) / (this._refNumPerVs * this._scanCount);
                // Continuing the example: 2,070,833 − 8 × 16 × 593 = 1,994,929. Then (1,994,929 /
                // 2 − 623) / (593 × 16) ≈ 105.06, and subtracting blanking 5 truncates to 100 GCLK
                // units per scan.
                this._totalGclkUintNumPerScan = (int)(totaldatalinenum - this._blackingTime);

                //理想满点个数
                float fregCoefficient = 1;

                // Frequency ratio P / (N × M), the same divisor that GetDcllkNumPerScanRegPart
                // uses.
                fregCoefficient = chipExtendProp.GclkFreqP / (float)(chipExtendProp.GclkFreqN * chipExtendProp.GclkFreqM);

                // Efficiency is the usable share of the frame times GclkNum over the scan length
                // including blanking, divided by the frequency ratio. For example, 16.567 / 16.667
                // × 512 / 105 ≈ 4.85 with a ratio of 1.
                this._brightEfficiency = Convert.ToSingle((this._fieldPeriod - this._fieldWaitTime) / this._fieldPeriod * (chipExtendProp.GclkNum / (float)(this._totalGclkUintNumPerScan + this._blackingTime) / fregCoefficient));
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// 根据寄存器计算到一帧需要的时钟数
        /// </summary>
        /// <param name="extendProp"></param>
        /// <returns></returns>
        private int GetDcllkNumPerScanRegPart(ChipFM6555RGBVExtendProperty extendProp)
        {
            // Sums red-channel register fields: registers 14, 15 and 13 weighted by 2 and register
            // 7 by 4. The sum is divided by P / (M × N), truncated, and 1 is added. For example,
            // fields 4, 20, 2 and 3 with ratio 1 give 8 + 80 + 4 + 6 = 98, returning 99. A null
            // property or any exception returns 0.
            if (extendProp != null)
            {
                try
                {
                    //每行对应的时钟周期
                    float gclkVelocityForScan = extendProp.GclkFreqP / (float)(extendProp.GclkFreqM * extendProp.GclkFreqN);

                    //1611的算法,即用新的，所有芯片用新算法
                    int regDclkNumPerScan = ((int)((UShortOperation.GetBitsValue(extendProp.RedProperty.RegisterArray[14], 4, 0) * 2
                                + UShortOperation.GetBitsValue(extendProp.RedProperty.RegisterArray[7], 7, 0) * 4
                                 + UShortOperation.GetBitsValue(extendProp.RedProperty.RegisterArray[15], 3, 0) * 2 +
                        UShortOperation.GetBitsValue(extendProp.RedProperty.RegisterArray[13], 4, 0) * 2 + 0) / gclkVelocityForScan)) + 1;

                    return regDclkNumPerScan;
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
    }
}
