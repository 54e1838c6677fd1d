/*
 * Computes refresh and GCLK timing for a scan board driven by this chip and writes the results
 * back into the board's ScanBoardProperty. The public UpdateParameters stores the board and runs
 * the private overload to record cycle lengths, field period and blanking. CaculateAllParameters
 * then reads register fields from the board's ChipPropey, which must be a
 * ChipICND2270RGBVExtendProperty. Results are held in fields exposed by the interface properties,
 * and some are also copied to the board or written into the chip register as Agent values. Reading
 * the properties before any update returns zeros or values left from an earlier run.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2270ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// Blanking used in place of the board's value when the scan count is 1.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        public static float SUBDIFF = 0.1f;


        protected int _totalUnitNumPerSubField;
        protected int _maxLoadedPixels;
        private float _brightEfficiency;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;

        protected int _totalGclkUintNumPerScan = 0;
        /// <summary>
        /// DCLK一个Cycle有多少时钟
        /// </summary>
        private byte _dclkUnitCycle;
        /// <summary>
        /// GCLK一个Cycle有多少时钟
        /// </summary>
        private byte _gclkUnitCycle;
        /// <summary>
        /// 扫描份数
        /// </summary>
        private int _scanCount;
        /// <summary>
        /// 场周期
        /// </summary>
        private float _fieldPeriod;
        /// <summary>
        /// Milliseconds subtracted from the field period before timing is budgeted. It is set to
        /// 0.03 when clear-blank-line is on, otherwise 0.1.
        /// </summary>
        private float _fieldWaitTime = 0.1f;
        private int _blackingTime;
        /// <summary>
        /// 发送M1传输计数的特定值（参数提取时遇到特殊情况使用）
        /// </summary>
        private int _m1TranCntNum = 3;
        /// <summary>
        /// 发送M2传输计数的特定值（参数提取时遇到特殊情况使用）
        /// </summary>
        private int _m2TranCntNum = 3;

        /// <summary>
        /// Set by the public UpdateParameters and dereferenced by the private methods, so the
        /// public method must run first.
        /// </summary>
        ScanBoardProperty _scanBdProperty;
        readonly ChipICND2270Caculator _chipCaculator = new ChipICND2270Caculator();

        #region IScanBoardNewCapability 成员

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            get { return _maxLoadedPixels; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE
        {
            get { return false; }
        }


        public int MinimumOE
        {
            get { return 0; }
        }

        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }

        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        public int LightTimePerSubField
        {
            get { return 0; }
        }

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return 0; }
        }

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            // Must be stored before the private overload runs, because that overload reads
            // IsOpenClearBlankLine and the chip property from it.
            _scanBdProperty = scanBdProp;
            // The ScanType's integer value is used as the scan count, and GCLKRate serves as the
            // GCLK cycle length. The board's RefNumPerVs and GrayDepth are updated through ref.
            this.UpdateParameters(scanBdProp.DclkUnitCycle,
                                  scanBdProp.GCLKRate,
                                  (int)scanBdProp.StandardLedModuleProp.ScanType,
                                  vsFreq,
                                  scanBdProp.BlankUnitNumPerScan,
                                  scanBdProp.SubFields,
                                  ref scanBdProp.RefNumPerVs,
                                  ref scanBdProp.GrayDepth);

            int shiftUnitNum = _chipCaculator.CaculateShiftUnitNum(scanBdProp);
            scanBdProp.IsEnableTranCntNum = true;
            scanBdProp.TotalUnitNum = shiftUnitNum;

            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            // M1 is always 3 here, because the private overload resets it. M2 takes the value
            // CaculateAllParameters computed at its end.
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            //数据锁存版M2传输计数(必须打开)
            scanBdProp.M2TranCntNum = _m2TranCntNum;

            scanBdProp.RefNumPerVs = this._refNumPerVs;
            return true;
        }

        #endregion
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef,
                                      ref int refNumPerVs, ref byte grayScale)
        {
            // Reset on every run because CaculateAllParameters overwrites _m2TranCntNum at its
            // end; without the reset, each run would start from the previous result.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // Field period in milliseconds, for example 60 gives 16.667. A vsFreq of 0 yields
            // infinity under float division.
            _fieldPeriod = 1000.0f / vsFreq;

            if (_scanCount == 1)
                _blackingTime = BLACKTIME_STATIC;
            else
                _blackingTime = blackTime;


            if (_scanBdProperty.IsOpenClearBlankLine)
                _fieldWaitTime = 0.03f;
            else
                _fieldWaitTime = 0.1f;


            this.CaculateAllParameters(ref refNumPerVs, partNumPerRef);
            // Uses the GCLK count just computed; if the refresh count was 0 that count is 0.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

        protected void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            // Every register read below casts ChipPropey again; a chip property of another type
            // makes the cast null and throws on access.
            double multipleFreq = Math.Pow(2, (_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).N);
            int p;
            if ((_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).P != 0)
            {
                p = (_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).P;
            }
            else
            {
                p = 1;
            }
            int m;
            if ((_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).M != 0)
            {
                m = (_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).M;
            }
            else
            {
                m = 1;
            }
            byte scanNum1 = (_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).ScanPropertyRegister.ScanNumIC1;
            byte scanNum2 = (_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).ScanPropertyRegister.ScanNumIC2;
            byte scanNum3 = (_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).ScanPropertyRegister.ScanNumIC3;
            // For example, a DCLK cycle of 5 with p 2 and m 1 gives 125 / 5 × 2 / 1 = 50.
            float dclkFreq = 125.0f / (_dclkUnitCycle) * p  * 1.0f / m * 1.0f;
            //一行数量
            int oeWidth = (_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).ScanPropertyRegister.Line_len / p * m / _dclkUnitCycle;
            int gclkNumPerScan;
            int validGclkNumPerScan;
            int brightGclkNumPerScan;
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);
            _scanBdProperty.GclkNumPerScan = (ushort)gclkNumPerScan;
            // The raw sub-field value is used here, not the one-hot-decoded SubFields.
            byte SubFields = (_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).SubFieldss;
            // Clock budget for one field after the wait time and fixed overheads. At 60 Hz with a
            // 0.1 wait this is about 2,070,833 before the subtractions.
            float fieldPrivateTime = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000f - 29 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));
            float cycCount = (oeWidth + _blackingTime) * _scanCount * _dclkUnitCycle;
            float dummyTimeus = (_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (_m2TranCntNum + 1);
            // Refreshes that fit the budget. With an oeWidth of 30, blanking 5, scan count 16 and
            // a DCLK cycle of 5: cycCount = 35 × 16 × 5 = 2800 and dummy = 4 × 16 × 2 + 5 + 4 =
            // 137, so 2,070,671 / 2937 gives 705.
            _refNumPerVs = (int)(fieldPrivateTime / (cycCount + dummyTimeus));
            _refNumPerVs = Math.Max(0, _refNumPerVs);
            refNumPerVs = _refNumPerVs;
            // A field too short for even one refresh stops here with zero GCLK counts and leaves
            // load, agent and efficiency values from earlier runs.
            if (_refNumPerVs == 0)
            {
                _gclkNumPerRef = 0;
                _totalGclkUintNumPerScan = 0;
                return;
            }

            // Maximum loaded pixels from the same field budget, divided by the per-pixel cost
            // across the three scan counts.
            _maxLoadedPixels = (int)((125.0F * (_fieldPeriod - _fieldWaitTime) * 1000 - 912 * _dclkUnitCycle * 8 / 1000) / (128.0F * _dclkUnitCycle / 1000.0F * (scanNum1 + scanNum2 + scanNum3)));

            int Line_len = (_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).ScanPropertyRegister.Line_len;
            if ((_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).OpenHighRef == 1)
            {
                // Refreshes that fit in one field, capped at the largest value the byte holds.
                float Agent_High = ((_fieldPeriod) * 1000) / ((scanNum1 + scanNum2 + scanNum3) * Line_len * (1 / dclkFreq));
                (_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).ScanPropertyRegister.AgentHigh = (byte)((Agent_High > byte.MaxValue) ? byte.MaxValue : Agent_High);
            }
            else
            {
                float Agent = ((_fieldPeriod) * 1000) / ((scanNum1 + scanNum2 + scanNum3) * Line_len * (1 / dclkFreq));
                (_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).ScanPropertyRegister.Agent = (byte)((Agent > 128) ? 128 : Agent);
            }
            // The GCLK count always uses Agent; when the high-refresh branch ran, Agent keeps
            // whatever value the register already held.
            byte Agent1 = (_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).ScanPropertyRegister.Agent;
            float Sck_Time = 125.0F * (_fieldPeriod - _fieldWaitTime) * 1000;
            float offTimeUs = (2 + _blackingTime) * _gclkUnitCycle + _gclkUnitCycle + (3 * (_m2TranCntNum + 1));
            float dummyTimeus1 = (_gclkUnitCycle) + (_m2TranCntNum + 1);
            float _cycCount = ((Sck_Time - offTimeUs) / (_refNumPerVs) - dummyTimeus1) / _scanCount - 2 * (_m2TranCntNum + 1);
            // Ticks per refresh, then per scan, converted to GCLK cycles with the blanking
            // removed.
            _totalGclkUintNumPerScan = (int)((_cycCount / _gclkUnitCycle) - _blackingTime);
            byte A1 = (byte)((_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).A == 0 ? 1 : 4);
            // For example, Agent 64, raw sub-fields 8, N 1 and A 0 give 64 × 8 × 2 × 1 = 1024.
            // This value also becomes MaxGammaValue and later yields a gray depth of 12.
            _gclkNumPerRef = (int)(Agent1 * SubFields * multipleFreq * A1);
            _scanBdProperty.MaxGammaValue = _gclkNumPerRef;
            byte Exp_timeR = (_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).Exp_timeR;
            byte Exp_timeG = (_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).Exp_timeG;
            byte Exp_timeB = (_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).Exp_timeB;
            // The exposure time used for brightness efficiency is the Agent register, not one of
            // the colour exposure fields.
            byte Exp_time = (_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).ScanPropertyRegister.Agent;
            double dzm = SubFields * multipleFreq;

            double fm = ((float)125.0 / _dclkUnitCycle * p * (float)1.0 * multipleFreq / m * 1.0);

            byte maxPx = Math.Max((Math.Max(Exp_timeR, Exp_timeG)), Exp_timeB);
            // Share of the field that is lit, using the largest colour exposure and the DCLK rate
            // scaled by 2^N.
            _brightEfficiency =(float) ((dzm + maxPx / 8f) * (1 / fm) * (scanNum1 + scanNum2 + scanNum3) * Exp_time / (_fieldPeriod * 1000));
            float j = (125.0F * (_fieldPeriod - _fieldWaitTime) * 1000);
            float k = _gclkUnitCycle + (2 + _blackingTime) * _gclkUnitCycle; ;
            float x = (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _refNumPerVs * _scanCount + _gclkUnitCycle * _refNumPerVs;
            // Whatever budget remains after blanking and GCLK time is spread over the transfer
            // slots, minus one. The result is kept in the field and also written to the board.
            _m2TranCntNum = (int)((j - k - x) / (3 + _scanCount * _refNumPerVs * 2 + _refNumPerVs) - 1);//m1的场消隐传输计数.
            _scanBdProperty.M2TranCntNum = _m2TranCntNum;
            //检测是否是大像素的屏
            if ((byte)(_scanBdProperty.StandardLedModuleProp.ModulePixelRows) > 45)
            {
                (_scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty).ScanPropertyRegister.ExtendMode = true;
            }

        }
    }

}
