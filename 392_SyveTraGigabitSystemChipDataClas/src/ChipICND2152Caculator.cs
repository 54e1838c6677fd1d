/*
 * Derives the ICN2152 timing figures for a scan board from its clock settings, field rate and
 * register values. UpdateCalParameters must run first, because it loads the field period, clock
 * cycles, scan count, shift count and blank count that every formula reads. Several getters also
 * store their result in private fields that later getters read. So GetRefNumPerVs must run before
 * GetTotalGclkUnitNumPerScan and GetM2TranCntNum, and GetGclkNumPerScan and
 * GetTotalGclkUnitNumPerScan must run before GetBrightEfficiency. Every value taken from the chip
 * property comes from RegValue[0] of its red-channel property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2152Caculator : ICommonCaculator
    {
        #region private variable

        /// <summary>
        /// Set to 1000 / vsFreq, so 60 gives about 16.667; every later formula is built on this
        /// value.
        /// </summary>
        private float _fieldPeriod = 0.0f;
        /// <summary>
        /// Subtracted from _fieldPeriod in the unit, GCLK and M2 formulas; UpdateCalParameters
        /// resets it to 0.03 or 0.1 on every call.
        /// </summary>
        private float _fieldWaitTime = 0.1f;
        private int _dclkUnitCycle = 0;
        private int _gclkUnitCycle = 0;
        private int _scanCount = 0;
        private int _shiftUnitNum = 0;
        private int _blankUnitNum = 0;
        private readonly int _m1TranCntNum = 3;
        /// <summary>
        /// Fixed at 3, so each (_m2TranCntNum + 1) term in GetTotalGclkUnitNumPerScan is 4.
        /// </summary>
        private readonly int _m2TranCntNum = 3;
        private int _refNumPerVs = 0;
        private int _gclkNumPerScan = 0;
        /// <summary>
        /// Written by GetTotalGclkUnitNumPerScan and read by GetBrightEfficiency and
        /// GetM2TranCntNum, so those two depend on it having run.
        /// </summary>
        private int _totalGclkNumPerSubfield = 0;
        private int _totalUnitNumPerSubfield = 0;

        /// <summary>
        /// Lookup for GetGrayScale: Item1 is matched against the value GetBitsValue reads at
        /// positions 5 to 4, Item2 against the one at position 12, and Item3 is returned; for
        /// example (1, 0) yields 15.
        /// </summary>
        private readonly List<Tuple<byte,byte,byte>> GrayScaleTuples = new List<Tuple<byte, byte, byte>>()
        {
            new Tuple<byte, byte, byte>(0 ,1 , 13),
            new Tuple<byte, byte, byte>(0 ,0 , 14),
            new Tuple<byte, byte, byte>(1 ,1 , 14),
            new Tuple<byte, byte, byte>(1 ,0 , 15),
            new Tuple<byte, byte, byte>(3 ,1 , 15),
            new Tuple<byte, byte, byte>(3 ,0 , 16)
        }; 

        #endregion

        #region public method

        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="vsFreq"></param>
        /// <param name="shiftUnitNum"></param>
        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            // Float division, so a vsFreq of 0 gives infinity here instead of throwing.
            _fieldPeriod = 1000 / vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            _gclkUnitCycle = scanBdProp.GCLKRate;
            // Uses the numeric value of the ScanType enum as the scan count, which the subfield
            // and GCLK formulas divide by.
            _scanCount = (int) scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;

            if (scanBdProp.IsOpenClearBlankLine)
                _fieldWaitTime = 0.03f;
            else
                _fieldWaitTime = 0.1f;
        }

        /// <summary>
        /// 根据数量计算TotalUnitNumPerSubfield
        /// </summary>
        /// <returns></returns>
        public int GetTotalUnitNumPerSubfield()
        {
            //计算过程的换算系数1000f 为了增加精度
            float p1 = 125 * (_fieldPeriod - _fieldWaitTime - 3) * 1000;
            // Fixed DCLK overhead per field; with shift 1024 and cycle 2 it is 1120 * 2 + 2 + 6 *
            // 3 = 2260.
            float p2 = ((88 + _shiftUnitNum + 8) * _dclkUnitCycle + _dclkUnitCycle + 6 * (_dclkUnitCycle + 1));
            float p3 = _dclkUnitCycle + (_dclkUnitCycle + 1);
            float p4 = (p1 - p2) / _scanCount - p3;
            float p5 = (p4 / 16) - 2 * (_dclkUnitCycle + 1);
            float result = p5 / _dclkUnitCycle;
            // Cached as well as returned; the cast truncates toward zero, so 511.9 becomes 511.
            _totalUnitNumPerSubfield =(int) result;

            return (int) result;
        }

        /// <summary>
        /// 计算  ICN 2152每VS参考点数
        /// </summary>
        /// <returns></returns>
        public int GetRefNumPerVs(ChipICND2152RGBVExtendProperty extendProp)
        {
            // Only this value matters for the result: zero selects 128 reference points, any other
            // value 64.
            var mode2112 = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[0], 12, 12);

            // Cached because GetTotalGclkUnitNumPerScan and GetM2TranCntNum divide and multiply by
            // it.
            _refNumPerVs = (mode2112 == 0)?128:64;

            return _refNumPerVs;
        }

        /// <summary>
        /// 计算  扫描时间内GCLK数量
        /// </summary>
        /// <returns></returns>
        public int GetTotalGclkUnitNumPerScan()
        {
            //计算过程的换算系数1000f 为了增加精度
            float p1 = 125 * (_fieldPeriod - _fieldWaitTime)  * 1000;
            float p2 = 44 * _dclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1);
            float p3 = _gclkUnitCycle + (_m2TranCntNum + 1);
            // Divides by the cached _refNumPerVs; while it is still 0 the float division gives
            // infinity or NaN instead of a usable count.
            float p4 = (p1 - p2) / _refNumPerVs - p3;
            float p5 = p4 / _scanCount - 2 * (_m2TranCntNum + 1);
            // Blank units are subtracted here; GetBrightEfficiency and GetM2TranCntNum add them
            // back to get the gross count.
            float p6 = (p5 / _gclkUnitCycle) - _blankUnitNum;
            _totalGclkNumPerSubfield = (int)p6;

            return (int)p6;
        }

        /// <summary>
        /// Gclk每扫描点数
        /// </summary>
        /// <returns></returns>
        public int GetGclkNumPerScan(ChipICND2152RGBVExtendProperty extendProp)
        {
            var mode = (byte) UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[0], 5, 4);
            // Values 0, 1 and 3 map to 144, 272 and 528; 2 falls to the default and gets 144, the
            // same as 0.
            switch (mode)
            {
                case 0:
                    _gclkNumPerScan = 144;
                    break;
                case 1:
                    _gclkNumPerScan = 272;
                    break;
                case 3:
                    _gclkNumPerScan = 528;
                    break;
                default:
                    _gclkNumPerScan = 144;
                    break;
            }
            return _gclkNumPerScan;
        }

        /// <summary>
        /// 计算亮度效率
        /// </summary>
        /// <returns></returns>
        public float GetBrightEfficiency(ChipICND2152RGBVExtendProperty extendProp)
        {
            float a, b;
            // Example: 144 GCLKs per scan, a subfield total of 500 and 12 blank units give a = 128
            // and b = 512; at 60 Hz the period factor is 16.567 / 16.667, so the result is about
            // 0.2485.
            a = _gclkNumPerScan - 16;
            b = _totalGclkNumPerSubfield + _blankUnitNum;
            // The 0.1 is a double literal, so the expression is computed in double and then
            // narrowed to float.
            return Convert.ToSingle((_fieldPeriod - 0.1) / _fieldPeriod * (a / b));
        }

        /// <summary>
        /// 计算M2 透视计数值
        /// </summary>
        /// <returns></returns>
        public int GetM2TranCntNum()
        {
            //计算过程的换算系数1000f 为了增加精度
            float p1 = 125 * (_fieldPeriod - _fieldWaitTime)  * 1000;
            float p2 = 44 * _dclkUnitCycle + _gclkUnitCycle;
            float p3 = (_totalGclkNumPerSubfield + _blankUnitNum) * _scanCount * _refNumPerVs * _gclkUnitCycle;
            // Takes what is left of the field budget after the DCLK, GCLK and per-reference
            // overheads and divides it by (refs + 2 * scans * refs + 3); with 128 refs and 32
            // scans that divisor is 8323.
            float result = (p1 - p2 - p3 - _gclkUnitCycle * _refNumPerVs - 2 * _scanCount * _refNumPerVs - _refNumPerVs - 3) / (_refNumPerVs + 2 * _scanCount * _refNumPerVs + 3);

            return (int)result;
        }

        /// <summary>
        /// 获取子场数量
        /// </summary>
        /// <param name="extendProp"></param>
        /// <returns></returns>
        public int GetSubField(ChipICND2152RGBVExtendProperty extendProp)
        {
            var mode = (byte) UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[0], 5, 4);
            // Reads the same field as GetGclkNumPerScan: 0, 1 and 3 give 8, 4 and 1 subfields, and
            // 2 returns 0.
            switch (mode)
            {
                case 0:
                    return 8;
                case 1:
                    return 4;
                case 3:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 获取灰度
        /// </summary>
        /// <param name="extendProp"></param>
        /// <returns></returns>
        public byte GetGrayScale(ChipICND2152RGBVExtendProperty extendProp)
        {
            var ltrReg = (byte)UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[0], 5, 4);
            var refNumPerVsInReg = (byte)UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[0], 12, 12);
            // Both fields must match one row; a pair with no row, such as mode 2, falls through to
            // 0.
            var item = GrayScaleTuples.FirstOrDefault(x => x.Item1 == ltrReg && x.Item2 == refNumPerVsInReg);
            if (item != null)
            {
                return  item.Item3;
            }
            return 0;
        }

        /// <summary>
        /// 计算shiftnum值
        /// </summary>
        /// <param name="modWidth"></param>
        /// <param name="modHeight"></param>
        /// <param name="modTotalPointInTable"></param>
        /// <param name="directionType"></param>
        /// <param name="cabinetRealWidth"></param>
        /// <param name="cabinetRealHeight"></param>
        /// <returns></returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable,
            DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int num = 0;
            // Example: direction Y, cabinet width 256, module width 64 and 512 points give 4 * 512
            // = 2048; integer division drops partial modules, and a module size of 0 throws
            // DivideByZeroException.
            if (directionType == DataDirectionType.DataDirectionY)
                num = cabinetRealWidth/modWidth;
            else
                num = cabinetRealHeight/modHeight;

            return num*modTotalPointInTable;
        }

        /// <summary>
        /// 按照参考点数重新设置参数,目前只对MBI5045起作用
        /// </summary>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan,
            out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // No data for this chip: all outputs are zeroed and false is returned.
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            return false;
        }

        /// <summary>
        /// 通过参考点获取灰度，随机组参考点
        /// </summary>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return 0;
        }

        #endregion
    }
}
