/*
 * Works out the ICN2260 scan timing for a scan board and writes the results back onto its
 * ScanBoardProperty. The public UpdateParameters first stores the property. The private overload
 * then copies clock cycles, scan count, frame period and wait time into fields and runs
 * CaculateAllParameters. That method derives refreshes per VS, the loaded-pixel limit, the Agent
 * register, GCLKs per scan and per refresh, brightness efficiency and the M2 transfer count. The
 * public method then adds the shift-unit count and copies the results to the property. Results
 * live in instance fields, so the read-only properties show the last update and keep older values
 * when the calculation stops early.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICN2260ScannerCapability : IScanBoardNewCapability
    {
        protected int _totalUnitNumPerSubField;
        protected int _maxLoadedPixels;
        private float _brightEfficiency;

        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        protected int _totalGclkUintNumPerScan;
        /// <summary>
        /// Blanking units used for static scan (scan count 1) in place of the board's blank unit
        /// count.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        public static float SUBDIFF = 0.1f;

        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }

        public int MaxLoadedPixels
        {
            get
            {
                return _maxLoadedPixels;
            }
        }


        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }

        /// <summary>
        /// 是否有最小offset
        /// </summary>
        public bool IsHasMinimumOE
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 最小Offset
        /// </summary>
        public int MinimumOE
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 每个ref 的时钟数
        /// </summary>
        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }

        /// <summary>
        /// 每个vs ref 的个数
        /// </summary>
        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
            }
        }

        /// <summary>
        /// 所有子场gclk数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }

        /// <summary>
        /// 一个子场的发光时长
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        /// FPGA合并数据所需时间
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// PWMClk数//暂时没用到
        /// </summary>
        public int LightTimeNum2
        {
            get { return 0; }
        }


        /// <summary>
        /// 扫描板升级时,调用更新方法
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // Must be stored first, because the private overload and CaculateAllParameters read
            // the board and its chip property through this field.
            _scanBdProperty = scanBdProperty;
            // The board's GCLKRate becomes the GCLK unit cycle, the integer value of the module
            // scan type becomes the scan count, and SubFields becomes the part count. RefNumPerVs
            // and GrayDepth are written back by reference.
            UpdateParameters(scanBdProperty.DclkUnitCycle,scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,
                scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(scanBdProperty);
            scanBdProperty.ShiftUnitNum = _shiftNumPerSubField;

            // TotalUnitNum gets the same shift count as ShiftUnitNum.
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.TotalUnitNum = _shiftNumPerSubField;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            // M1 stays at 3, the value reset on every update. M2 is the value recomputed at the
            // end of CaculateAllParameters, or 3 when that method stopped early.
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            return true;
        }

        /// <summary>
        /// Wait time in milliseconds, subtracted from each field period: 0.03 with clear-blank-line
        /// on, 0.1 otherwise.
        /// </summary>
        private float _vsFreq = 60.0f;
        private float _fieldWaitTime = 0.1f;

        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;
        private int _shiftNumPerSubField;
        private int _blackingTime;
        private ChipICN2260Caculator _chipCaculator = new ChipICN2260Caculator();

        /// <summary>
        /// 扫描板属性信息
        /// </summary>
        private ScanBoardProperty _scanBdProperty;
        //DCLK为30M时，除GCLK点亮时间，DCLK的周期数
        private byte _dclkUnitCycle;
        //GCLK为15M时，除TRAN点亮时间，DCLK的周期数
        private byte _gclkUnitCycle;
        private int _scanCount;
        //场周期
        private float _fieldPeriod;

        /// <summary>
        /// 计算方法
        /// </summary>
        private void UpdateParameters(byte dclkUnitCycle,byte gclkUnitCycle, int scanCnt, float vsFreq,
            int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            _dclkUnitCycle= dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // Field period in milliseconds, so 60 Hz gives about 16.67.
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;

            // Static scan uses the fixed blanking of 5 and starts from one refresh per VS.
            // CaculateAllParameters still recomputes the refresh count afterwards.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
            CaculateAllParameters(ref refNumPerVs, partNumPerRef);
            // Uses _gclkNumPerRef after the calculation. If the calculation stopped early, the
            // value from the previous update decides the depth, or 0 on the first update, which
            // gives 12.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

        protected void CaculateAllParameters( ref int refNumPerVs, int partNumPerRef)
        {
            //调用GclkNumCal方法获取GclkNum
            int totalGclkNum;
            int effectiveGclkNum;
            int showGclkNum;
            // GclkNumPerScan takes the fixed total for the sub-field count, for example 515 for 2
            // sub-fields.
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out totalGclkNum, out effectiveGclkNum, out showGclkNum);
            _scanBdProperty.GclkNumPerScan = (ushort)totalGclkNum;

            byte ICN2260_subField0 = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).SubFieldss;
            double M_N =Math.Pow(2, ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).N);
            // P and M of 0 are treated as 1 so that they can divide, and 2^N scales the clock.
            int P_0 =(((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).P == 0) ? 1 : ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).P;
            int M_0 =(((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).M == 0) ? 1 : ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).M;
            double DCLK =  P_0 * M_N / M_0;
            //ICN2260的line_len是固定的，添加使用公式需要除以P0，乘以M0（用户界面可能会修改它们的值）
            int Tdclk_line_cycle = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.Line_len /(byte)P_0 * (byte)M_0 / _dclkUnitCycle;
            // Usable field time counted at 125 units per microsecond, less fixed overhead. At 60
            // Hz with a 0.1 ms wait, a DCLK cycle of 2 and M2 of 3, this is about 2,070,833 minus
            // 72, which gives 2,070,761.
            float Tframe2_3 = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - (6 + 23) * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));
            // Tdclk_line_cycle above divides in integers from left to right, so Line_len / P * M
            // drops the fraction at each step, and a DCLK unit cycle of 0 throws.
            float Tframe_2 = (Tdclk_line_cycle +_blackingTime) * _scanCount * _dclkUnitCycle;
            float Tframe_1 = (_m2TranCntNum + 1) * (_scanCount * 2) + _dclkUnitCycle + (_m2TranCntNum + 1);
            // Refreshes per VS is the whole number of scan frames (Tframe_2 + Tframe_1) that fit.
            // With a line cycle of 100, blanking 5 and 32 scans: 105 x 32 x 2 = 6720, plus 4 x 64
            // + 2 + 4 = 262, for 6982 in total, and 2,070,761 / 6982 gives 296.
            float refNumPerVsTemp = Tframe2_3 / (Tframe_2 + Tframe_1);
            _refNumPerVs = (int)refNumPerVsTemp;
            _refNumPerVs = Math.Max(0, _refNumPerVs);
            refNumPerVs = _refNumPerVs;
            // When no refresh fits, the method stops here. Agent, the loaded-pixel limit, the GCLK
            // counts, brightness efficiency and the M2 count then keep their values from earlier
            // calls.
            if (_refNumPerVs == 0)
            {
                return;
            }

            //MaxLoadedPixels
            _maxLoadedPixels =(int) (((_fieldPeriod - _fieldWaitTime) * 1000 - 950 * _dclkUnitCycle * 8 / 1000) / ((64f * _dclkUnitCycle) / 1000.0f));
            // The loaded-pixel limit above divides 950 x DCLK x 8 by 1000 in integers, which is 15
            // for a cycle of 2. diff is 125 over the board's DCLK unit cycle, scaled by P/M, and
            // it feeds both the Agent value and the PWM cycle time.
            double diff = 0;
            diff = 125.0f / (_scanBdProperty.DclkUnitCycle);//data.err_data  分母计算
            diff = P_0 * 1.0f / M_0* diff;

            int Npixels = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.ScanNumIC1 + ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.ScanNumIC2;
            int Nrows = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.Line_len ;
            int Tagent = (int)(_fieldPeriod / (Npixels * Nrows / diff) * 1000 - 1);
            // Tagent values of 127 and above set Agent to 0, and smaller values are written as
            // they are.
            if (Tagent >= 127)
            {
                ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.Agent = 0;
            }
            else
            {
                ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.Agent = (byte)Tagent;
            }


            //计算亮度系数 begin
            //计算出扫描完一屏所需的GclkNum
            if (_scanCount == 1)  //静扫
            {
                _totalGclkUintNumPerScan = totalGclkNum;
            }
            else
            {
                // Dynamic scan shares the usable time among the refreshes and then among the scan
                // lines, then converts the result to GCLK units and subtracts blanking.
                float val1 = 125.0f * (_fieldPeriod - _fieldWaitTime) * 1000;
                float val2 = (2 + _blackingTime) * _gclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1);
                float val3 = _gclkUnitCycle + (_m2TranCntNum + 1);
                float val4 = (val1 - val2) / _refNumPerVs - val3;
                float val5 = val4 / _scanCount - 2 * (_m2TranCntNum + 1);
                _totalGclkUintNumPerScan = (int)(val5 / _gclkUnitCycle - _blackingTime);
            }

            byte AGENT = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.Agent;
            // Example: Agent 0, 64 sub-fields and N of 1 give 1 x 64 x 2 = 128 GCLKs per refresh,
            // which maps to a 12-bit depth.
            _gclkNumPerRef =(int)( (AGENT+1) * ICN2260_subField0 *M_N);
            byte Exp_timer = Math.Max(Math.Max(((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).Exp_timeR, ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).Exp_timeG), ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).Exp_timeB);

            byte ICN2260_ScanNumIC1 = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.ScanNumIC1;
            byte ICN2260_ScanNumIC2 = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.ScanNumIC2;
            double pwmCycleTime = 1.0 / (diff * DCLK); //us
            int Agent = ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.Agent+1; //ICN2260 Agent
            double DataPixels = ICN2260_subField0 * M_N; //data pixels
            // t equals Exp_timer, the largest of the three exposure times.
            byte t = Math.Max(Math.Max(Exp_timer, ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).Exp_timeG), ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).Exp_timeB);

            double k2 = (DataPixels + t) * (ICN2260_ScanNumIC1 + ICN2260_ScanNumIC2) * Agent;

            // The lit PWM time per field is (data pixels + exposure) x scan IC count x Agent
            // cycles of 1/(diff x DCLK) microseconds each. Efficiency is that time divided by the
            // field period in microseconds.
            _brightEfficiency = (float)(k2 * pwmCycleTime / (_fieldPeriod * 1000));
            //计算亮度系数 end


            //update m2_tran_cnt_num
            float t1 = 125.0f * (_fieldPeriod - _fieldWaitTime) * 1000;
            float t2 = _gclkUnitCycle + (2 + _blackingTime) * _gclkUnitCycle;
            float t3 = (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _refNumPerVs * _scanCount + _gclkUnitCycle * _refNumPerVs;
            // M2 takes the whole transfer count that fits in the time left after the GCLK periods,
            // less one. It is stored on the board here, and the public method writes it again.
            _m2TranCntNum = (int)((t1 - t2 - t3) / (3 + _scanCount * _refNumPerVs * 2 + _refNumPerVs) - 1);
            _scanBdProperty.M2TranCntNum = _m2TranCntNum;

            // Rows above 45 turn ExtendMode on. It is never turned off here, so a later update
            // with fewer rows keeps it set.
            if ((byte)_scanBdProperty.StandardLedModuleProp.ModulePixelRows > 45)
            {
                ((ChipICN2260RGBVExtendProperty)_scanBdProperty.ChipPropey).ScanPropertyRegister.ExtendMode = true;
            }
        }
    }
}
