/*
 * Works out the FM6356 scan-board timing from the frame rate and the board and module properties.
 * The public UpdateParameters finds the shift units per subfield, stores the board property and
 * picks the field wait time. It then calls the private overload, which stores the clock cycles,
 * scan count and field period and runs CaculateAllParameters. That step fits refs into the frame,
 * sizes each scan line and tunes the M2 latch count. Results go back into the ScanBoardProperty
 * (ref count, gray depth, GCLK units per scan, M1/M2 counts) and are also served by the getters.
 * Until the first update, those getters return zero.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipFile;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipFM6356ScannerCapability : IScanBoardNewCapability
    {	
        #region 产品计划能力

        /// <summary>
        /// 子场时间开始等待的时间，单位ms
        /// </summary>
        public static float SUBDIFF = 0.15f;

        /// <summary>
        /// 消隐时间，单位us
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        #endregion

        /// <summary>
        /// 每子场的视觉刷新单元数
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;

        /// <summary>
        /// 每Ref的GCLK个数
        /// </summary>
        protected int _gclkNumPerRef = 0;

        /// <summary>
        /// VS刷新时间内ref的个数，50Hz时为82，不能低于50Hz
        /// </summary>
        protected int _refNumPerVs = 0;

        /// <summary>
        /// LED刷新单元，8个DCLK为一个刷新单元
        /// </summary>
        private byte _dclkUnitCycle = 0;

        /// <summary>
        /// 一个LED刷新单元输入的GCLK个数
        /// </summary>
        private byte _gclkUnitCycle = 0;

        /// <summary>
        /// 扫描条数
        /// </summary>
        private int _scanCount = 0;

        /// <summary>
        /// 场周期
        /// </summary>
        private float _fieldPeriod = 0;
        private float _vsFreq = 60;//场频

        /// <summary>
        /// 占空比最小时（0x20~0x23）外设用于OLED黑色刷新时间，根据行数计算得到的黑色刷新消隐时间，无该功能是为0
        /// </summary>
        private float _usBlackTime = 0;

        /// <summary>
        /// 移位时间，单位GCLK
        /// </summary>
        private int _shiftNumPerSubField = 0;

        /// <summary>
        /// 刷新单元数
        /// </summary>
        private int _maxUnitNumPerScan = 0;

        /// <summary>
        /// 一扫上屏数据间隔为0的ref个数
        /// </summary>
        private int _maxGclkNumPerRef = 0;

        /// <summary>
        /// 最大利用率
        /// </summary>
        private float _brightEfficiency = 0;

        private int _blackingTime = 0;

        /// <summary>
        /// 波形延时时间，单位ms
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        /// <summary>
        /// m1的值，M1TranCnt决定了数据锁存后[8(M1TranCnt+1)+2]个TFT_Clock后LED_Verify才从0变为1，该值最大可以配置为31
        /// </summary>
        private int _m1TranCntNum = 3;

        /// <summary>
        /// m2的值，M2TranCnt决定了数据锁存后[2(M2TranCnt+1)+2]个TFT_Clock后LED_Verify才从0变为1，该值最大可以配置为31
        /// </summary>
        private int _m2TranCntNum = 3;

        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// 计算类
        /// </summary>
        private ChipFM6356Caculator _chipCaculator = new ChipFM6356Caculator();

        public ChipFM6356ScannerCapability()
        {
        }

        #region 获取相关属性
        /// <summary>
        /// 每场扫描上限(T55最大为464000)
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return this._totalUnitNumPerSubField; }
        }
        /// <summary>
        /// 最大装载数据Pixel列的个数
        /// </summary>
        public int MaxLoadedPixels
        {
            // Keeps three units in reserve from the per-subfield unit count. For example, 500
            // units gives 497 loadable pixel columns.
            get { return this._totalUnitNumPerSubField - 3; }
        }
        /// <summary>
        /// 亮度利用率
        /// </summary>
        public float BrightEfficiency
        {
            get { return this._brightEfficiency; }
        }
        /// <summary>
        /// This chip reports no minimum OE, so MinimumOE is always 0.
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }
        public int MinimumOE
        {
            get { return 0; }
        }
        /// <summary>
        /// 每Ref的GCLK个数
        /// </summary>
        public int GclkNumPerRef
        {
            get { return this._gclkNumPerRef; }
        }

        /// <summary>
        /// 每场的ref个数，一般为118，或着117(48不行),其中FPGA刷新117时屏幕最亮
        /// </summary>
        public int RefNumPerVs
        {
            get { return this._refNumPerVs; }
        }
        /// <summary>
        /// 每个ref 需要数据装载的时间交替array驱动器容量等原因限制了只能为一个固定值(一般为8/16),CFG值为GclkNum + 8
        /// </summary>
        protected int _totalGclkUintNumPerScan;
        public int TotalGclkUnitNumPerScan
        {
            get { return this._totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// 每子场时间
        /// </summary>
        public int LightTimePerSubField
        {
            // LightTimePerSubField, TotalLightCdfResault and LightTimeNum2 are constant zeros for
            // this chip and are never filled in by the calculation.
            get { return 0; }
        }
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// 累积上限
        /// </summary>
        public int LightTimeNum2
        {
            get { return 0; }
        }

        #endregion

        #region 更新对象相关的接口

        /// <summary>
        /// 更新型号的相关参数
        /// </summary>
        /// <param name="scanBdProperty">箱体属性</param>
        /// <param name="vsFreq">场频</param>
        /// <returns>是否成功更新对象参数</returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledModuleProperty = scanBdProperty.StandardLedModuleProp;
            if (false == scanBdProperty.IsIrRegular)
            {
                // For a regular board, the shift units come from the module geometry and the board
                // size. The two adjustments below then scale that count.
                this._shiftNumPerSubField = this._chipCaculator.CaculateShiftUnitNum(ledModuleProperty.ModulePixelCols, ledModuleProperty.ModulePixelRows,
                                                   ledModuleProperty.TotalPointInTable, ledModuleProperty.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);

                // In 2R3G3B drive, the colors are shifted serially, so the count is multiplied.
                // For example, 100 units with 3 serial colors becomes 300.
                if (ledModuleProperty.ScreenDriveType == ScreenDriveType.SCREEN_2R3G3B)
                {
                    int colorNum = ledModuleProperty.SerialColorNum;
                    this._shiftNumPerSubField = colorNum * this._shiftNumPerSubField;
                }
                if (scanBdProperty.IsSymmetricalOutputMode == true)
                {
                    // In symmetrical output mode, each half carries half the shift. Integer
                    // division rounds odd counts down, so 301 becomes 150.
                    this._shiftNumPerSubField /= 2;
                }
            }
            else
            {
                // Irregular boards skip the geometry calculation and use the ShiftUnitNum already
                // stored on the board.
                this._shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // This must be stored before the private overload runs. Both
            // GetGclkInfoByPartNumPerRef and GetGrayScaleByGclkNumPerRef read _scanBdProperty.
            this._scanBdProperty = scanBdProperty;

            // Clearing blank lines cuts the wait at the start of the field from 0.1 ms to 0.03 ms.
            // This leaves more of the frame for GCLK time and so allows more refs.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            // GCLKRate becomes the GCLK unit cycle and BlankUnitNumPerScan becomes the blanking
            // time. RefNumPerVs and GrayDepth are passed by ref, so the computed values land
            // directly on the board property.
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,
                scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)this._totalGclkUintNumPerScan;

            // M1 is always 3 after an update. M2 is the tuned value clamped to 3..31, or 3 when no
            // ref fits in the frame.
            scanBdProperty.M1TranCntNum = this._m1TranCntNum;
            scanBdProperty.M2TranCntNum = this._m2TranCntNum;
            scanBdProperty.IsEnableTranCntNum = true;

            return true;

        }

        /// <summary>
        /// 更新型号的相关参数
        /// </summary>
        /// <param name="dclkUnitCycle">DCLK刷新单元</param>
        /// <param name="gclkUnitCycle">GCLK刷新单元</param>
        /// <param name="scanCnt">扫描条数</param>
        /// <param name="vsFreq">场频</param>
        /// <param name="blackTime">消隐时间</param>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            // Both counts are reset before calculating, so the ref timing starts from the base M2
            // of 3 rather than the value tuned by the previous update.
            this._m1TranCntNum = 3;
            this._m2TranCntNum = 3;
            this._dclkUnitCycle = dclkUnitCycle;
            this._gclkUnitCycle = gclkUnitCycle;
            this._scanCount = scanCnt;
            // Gives the field period in milliseconds. For example, 60 Hz gives 16.667 ms.
            this._fieldPeriod = 1000.0f / vsFreq; ;
            this._vsFreq = vsFreq;
            this._blackingTime = blackTime;
            CaculateAllParameters(ref refNumPerVs);
            // This must run after CaculateAllParameters, because it reads the freshly computed
            // _gclkNumPerRef.
            grayScale = this._chipCaculator.GetGrayScaleByGclkNumPerRef(this._scanBdProperty, this._gclkNumPerRef);
        }


        /// <summary>
        /// 获取配置对象相关参数的计算
        /// </summary>
        private void CaculateAllParameters(ref int refNumPerVs)
        {
            //扫描内容
            float totalGclk = Convert.ToSingle(125 * (this._fieldPeriod - this._fieldWaitTime) * 1000);//当前刷新率下一帧总的GCLK时间，单位GCLK
            // The frame budget above works at 125 GCLK per microsecond. For example, 60 Hz with a
            // 0.1 ms wait gives about 16.567 × 125000 ≈ 2,070,833 GCLK. The shift time adds the
            // shifted data plus fixed overhead, times the DCLK cycle, plus the M1 latch delay.
            // With 100 units, DCLK 8 and M1 3: (5×128+48)×8 + 8 + 14×4 + 14 = 5582.
            float shiftT = (5 * (this._shiftNumPerSubField + 8 + 20) + 20 + 20 + 8) * this._dclkUnitCycle
                             + this._dclkUnitCycle + (14) * (this._m1TranCntNum + 1) + 14;//移位时间，单位GCLK
            // With DCLK 8 and M1 3, one shift costs 8 + 4 + 1 = 13 GCLK.
            float onceShiftT = this._dclkUnitCycle + (this._m1TranCntNum + 1) + 1;     //一次移位时间，单位GCLK

            int allPartAddupGclkNum;                     // 奇偶合在一起数据锁存所用的GCLK数 (电流增益的GclkADDNum)
            int gclkNumPerRef;                           //ref中的GCLK数
            int partNumPerRef;                           //一个VerRAM拆分的份数
            // The calculator fills three values from the board property. allPartAddupGclkNum sizes
            // each ref's lines, gclkNumPerRef scales _gclkNumPerRef, and partNumPerRef feeds the
            // brightness efficiency.
            this._chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out allPartAddupGclkNum, out gclkNumPerRef, out partNumPerRef);

            // 换行时间 and 扫行
            this._totalUnitNumPerSubField = Convert.ToInt32((((((totalGclk - shiftT) / this._scanCount) - onceShiftT) / 16) - (this._m1TranCntNum + 1) - 1) / this._dclkUnitCycle);

            //Ref中的内容
            float totalGclk2 = 125 * (this._fieldPeriod - this._fieldWaitTime) * 1000; //当前刷新率下一帧总的GCLK时间，单位GCLK
            // Fixed cost at the start of the field, in GCLK: 48 DCLK cycles, five GCLK cycles and
            // the M2 latch delay.
            float startFieldTime = 48 * (this._dclkUnitCycle) + this._gclkUnitCycle + 4 * (this._m2TranCntNum + 1) + 4 + 4 * this._gclkUnitCycle;
            // Cost of one ref. Each scan line takes (latch GCLK + blanking) GCLK cycles plus two
            // M2 handshakes. On top of that comes one M2 handshake and one GCLK cycle per ref.
            float onceRefT = (allPartAddupGclkNum + this._blackingTime) * this._gclkUnitCycle * this._scanCount + ((this._m2TranCntNum + 1 + 1) * 2 * this._scanCount + (this._m2TranCntNum + 1) + 1 + this._gclkUnitCycle);
            float tRefNumPerVs = (totalGclk2 - startFieldTime) / onceRefT;//一帧中的数据描述包个数

            // The cast truncates, so 82.9 refs becomes 82. Only whole refs are scheduled.
            this._refNumPerVs = (int)(tRefNumPerVs);

            // If the start-of-field cost is larger than the frame budget, the quotient is
            // negative. The clamp turns that into 0, which leads to the early return below.
            this._refNumPerVs = Math.Max(0, this._refNumPerVs);
            refNumPerVs = this._refNumPerVs;

            // With no ref fitting in the frame, the per-scan unit count, GCLK per ref and
            // efficiency are cleared, and M2 stays at 3.
            if (this._refNumPerVs == 0)
            {
                this._totalGclkUintNumPerScan = 0;
                this._gclkNumPerRef = 0;
                this._brightEfficiency = 0;
                return;
            }


            //Ref中的内容
            totalGclk2 = 125 * (this._fieldPeriod - this._fieldWaitTime) * 1000;                                //当前刷新率下一帧总的GCLK时间，单位GCLK
            startFieldTime = 48 * (this._dclkUnitCycle) + this._gclkUnitCycle + 4 * (this._m2TranCntNum + 1) + 4 + 4 * this._gclkUnitCycle;

            // Splits the remaining frame evenly over the refs, then removes the per-ref GCLK cycle
            // and M2 handshake.
            float tRefT = (totalGclk2 - startFieldTime) / this._refNumPerVs
                              - (this._gclkUnitCycle) - (this._m2TranCntNum + 1) - 1;                //每一个数据描述包总的GCLK时间，单位GCLK
            // Divides a ref's time over the scan lines, removes each line's two M2 handshakes,
            // converts to GCLK units and subtracts blanking. The result is truncated to an
            // integer.
            this._totalGclkUintNumPerScan = (int)(((tRefT / this._scanCount) - 2 * (this._m2TranCntNum + 1) - 2) / (this._gclkUnitCycle) - this._blackingTime);  //每行扫描中拆分的份数

            // This is the total over the whole frame: refs per field times GCLK per ref.
            this._gclkNumPerRef = this._refNumPerVs * gclkNumPerRef;

            //M2 优化
            totalGclk2 = 125 * (this._fieldPeriod - this._fieldWaitTime) * 1000 - 48 * (this._dclkUnitCycle) - this._gclkUnitCycle - 4 * this._gclkUnitCycle;    //扣除抗工作偏移和消隱自动刷新

            // GCLK already used by the refs' data and blanking. What remains is shared out among
            // the M2 handshakes, of which there are onceRefT1 per frame.
            float startFieldTime1 = (this._refNumPerVs) * (this._gclkUnitCycle) + (this._totalGclkUintNumPerScan + this._blackingTime) * this._gclkUnitCycle * this._scanCount * this._refNumPerVs;
            float onceRefT1 = (4 + this._refNumPerVs + 2 * this._refNumPerVs * this._scanCount);
            // M2 takes as much of the leftover time as fits, less 2. It is kept between 3 and 31,
            // the register's stated maximum.
            this._m2TranCntNum = (int)((totalGclk2 - startFieldTime1) / onceRefT1 - 2);
            if (this._m2TranCntNum < 3) { this._m2TranCntNum = 3; }
            if (this._m2TranCntNum > 31) { this._m2TranCntNum = 31; }
            // The active share of the field times the parts per ref over the per-line units. For
            // example, 60 Hz with a 0.1 ms wait gives ≈0.994; with 16 parts, 30 units and 2 blank,
            // ×0.5 gives ≈0.497.
            this._brightEfficiency = (this._fieldPeriod - this._fieldWaitTime) / this._fieldPeriod * partNumPerRef / (this._totalGclkUintNumPerScan + this._blackingTime);

        }

        #endregion

    }
}
