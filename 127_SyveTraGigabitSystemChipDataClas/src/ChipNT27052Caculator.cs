/*
 * Computes the chip's timing figures for a scan board from the field rate, the clock unit cycles,
 * the scan count and register-backed settings. UpdateCalParameters copies values from a
 * ScanBoardProperty into private fields. GetTotalUnitNumPerSubfield, GetTotalGclkUnitNumPerScan
 * and GetBrightEfficiency then read those fields, so UpdateCalParameters has to run first. Until
 * it does, the fields are zero and the float divisions give infinity or NaN instead of throwing.
 * GetRefNumPerVs, GetGclkNumPerScan and GetGrayDepth read a ChipNT27052RGBVExtendProperty register
 * image instead, and GetGrayDepth also writes MaxGammaValue back into the scan board property.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipNT27052Caculator : ICommonCaculator
    {
        /// <summary>
        /// UpdateCalParameters sets these fields and the formula methods read them; all of them
        /// stay zero until that call.
        /// </summary>
        private int _blankUnitNum;
        private int _dclkUnitCycle;
        private float _fieldPeriod;
        private int _gclkNumPerScan;
        private int _gclkUnitCycle;
        private int _refNumPerVs;
        private int _scanCount;
        private int _shiftUnitNum;
        private int _totalGclkNumPerScan;
        private int _totalUnitNumPerSubField;

        /// <summary>
        /// Both transfer counts start at 3. The M1 count feeds the 8 × (n + 1) term of
        /// GetTotalUnitNumPerSubfield, and the M2 count feeds the 3 × (n + 1) and 2 × (n + 1) terms
        /// of GetTotalGclkUnitNumPerScan.
        /// </summary>
        private int _m1TranCntNum = 3;

        private readonly int _m2TranCntNum = 3;

        /// <summary>
        /// Holds the last result of GetTotalGclkUnitNumPerScan.
        /// </summary>
        private int _totalGclkNumScanPer;

        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            // The period is 1000 / vsFreq, so 60 gives about 16.667. The division is in float, so
            // a zero vsFreq yields infinity instead of throwing.
            this._fieldPeriod = 1000.0f / (float)vsFreq;
            this._dclkUnitCycle = scanBdProp.DclkUnitCycle;
            // This writes back into the caller's ScanBoardProperty: its GCLKRate is set to the
            // DCLK unit cycle, so the GCLK and DCLK unit cycles cached here are equal after this
            // call.
            scanBdProp.GCLKRate = scanBdProp.DclkUnitCycle;
            this._gclkUnitCycle = scanBdProp.GCLKRate;
            // The scan count is the numeric value of the ScanType enum member, and every per-scan
            // formula below divides by it.
            this._scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            this._shiftUnitNum = shiftUnitNum;
            this._blankUnitNum = scanBdProp.BlankUnitNumPerScan;
            this._gclkNumPerScan = scanBdProp.GclkNumPerScan;
            this._refNumPerVs = scanBdProp.RefNumPerVs;
        }

        /// <summary>
        /// 计算每场的总单元个数 20211224
        /// </summary>
        /// <returns>返回每场的总单元个数</returns>
        public int GetTotalUnitNumPerSubfield()
        {

            // NumA is the field budget 125 × (period − 0.1) × 1000 less the shift and M1
            // overheads. With vsFreq 60, shift 0, Td 4 and the M1 count 3, the budget is about
            // 2,070,833; subtracting (5 × 8 + 29) × 4 = 276, then 4, then 32 leaves about
            // 2,070,521.
            float NumA = (125 * (this._fieldPeriod - 0.1f) * 1000) - ((5 * (this._shiftUnitNum + 8)) + 9 + 20)
                            * this._dclkUnitCycle - this._dclkUnitCycle - 8 * (this._m1TranCntNum + 1);

            // With Td 4 and shift 0, NumB = 38 × 4 + 4 + 4 × 5 = 176 and NumC = 4 + 5 = 9.
            float NumB = (((30 + (this._shiftUnitNum + 8)) * this._dclkUnitCycle + this._dclkUnitCycle + 4 * (this._dclkUnitCycle + 1)));

            float NumC = (this._dclkUnitCycle + (this._dclkUnitCycle + 1));

            // Continuing with 32 scans: (2,070,521 − 176) / 32 − 9 ≈ 64,689.3, then / 16 ≈
            // 4,043.1, then − 5 ≈ 4,038.1, then / 4 ≈ 1,009.5. The int cast truncates toward zero
            // to 1009, which is also cached in _totalUnitNumPerSubField.
            float tolnum = ((((NumA - NumB) / this._scanCount - NumC) / 16.0f - (this._dclkUnitCycle + 1)) / this._dclkUnitCycle);
            this._totalUnitNumPerSubField = (int)tolnum;
            return (int)tolnum;
        }
        /// <summary>
        /// 624
        /// </summary>
        /// <param name="extendProp"></param>
        /// <returns></returns>
        public int GetRefNumPerVs(ChipNT27052RGBVExtendProperty extendProp)
        {
            // Subfiled is 0–3, so the base is 16, 32, 64 or 128, plus the 10-bit SUB_ADD; Subfiled
            // 2 with SUB_ADD 0 gives 64. The value comes from the register image, not from the
            // _refNumPerVs cached from the scan board.
            return (int)(Math.Pow(2, extendProp.Subfiled) * 16) + extendProp.SUB_ADD;
        }
        /// <summary>
        ///  Num_G20220207修改计算理论gclk数
        /// </summary>
        /// <param name="extendProp"></param>
        /// <param name="extendPropRGB"></param>
        /// <returns></returns>
        public int GetTotalGclkUnitNumPerScan(ChipNT27052ExtendProperty extendProp, ChipNT27052RGBVExtendProperty extendPropRGB)
        {
            //4. Num_G(TRCL)= (11 + Disp Time(0x06【5：4】）)Ti + 3 * ( M2TranCnt+ 1) （取值范围：12×Ti≤Num_Gclk（TRCL）≤25×Ti
            byte DispTime = extendPropRGB.DisplayTime;

            //Num_G = [125*(Tfreme-0.1) - [(34+shift)*Td+4*(Td+1)]-3*(Nm2+1)]/256/16-2(Nm2+1)/Td - T
            float a = (125.0f * (this._fieldPeriod - 0.1f) * 1000);
            // With DispTime 0, Td 4 and the M2 count 3, b = 11 × 4 + 12 = 56 and c = 8 + 4 = 12.
            float b = (((11 + DispTime) * this._dclkUnitCycle) + 3 * (this._m2TranCntNum + 1));
            float c = (2 * (this._m2TranCntNum + 1) + this._dclkUnitCycle);

            // The budget less b is divided by the refresh count, then c, the scan count, the M2
            // term, the GCLK unit and the blank units are applied in that order. With a ≈
            // 2,070,833, 64 refreshes, 32 scans, Tg 4 and 10 blank units: 2,070,777 / 64 − 12 ≈
            // 32,343.9, then / 32 − 8 ≈ 1,002.7, then / 4 − 10 ≈ 240.7, truncated to 240.
            this._totalGclkNumScanPer = (int)(((((((a - b) / this._refNumPerVs) * 1f) - (c * 1f)) / this._scanCount) - (2 * (this._m2TranCntNum + 1))) / (this._gclkUnitCycle * 1f) - (this._blankUnitNum));
            return _totalGclkNumScanPer;
        }
        /// <summary>
        /// 计算每扫一次GCLK点数
        /// </summary>
        /// <param name="extendProp"></param>
        /// <param name="extendPropRGB"></param>
        /// <returns></returns>
        public float GetGclkNumPerScan(ChipNT27052ExtendProperty extendProp, ChipNT27052RGBVExtendProperty extendPropRGB)
        {
            //灰度
            float GrayScale = extendPropRGB.GrayScale;
            //子场位数
            float Subfiled = extendPropRGB.Subfiled;
            //PRE_Ghost
            //PRE_CHARGE
            float PRE_Ghost = extendPropRGB.RedProperty.PRE_Ghost;
            // Pre-ghost and pre-charge come from the red channel only, while the close time below
            // is the largest of red, green and blue; VRed is not considered.
            float PRE_CHARGE = extendPropRGB.RedProperty.PRE_CHARGE;
            //频率
            float pll_M = extendPropRGB.Pll_M == 0 ? 1 : extendPropRGB.Pll_M;
            float pll_N = extendPropRGB.Pll_N == 0 ? 1 : extendPropRGB.Pll_N;
            float pll_P = extendPropRGB.Pll_P == 0 ? 1 : extendPropRGB.Pll_P;
            //任意一个通道中最大关断长度
            float maxCloseTime = Math.Max(Math.Max(extendPropRGB.RedProperty.CloseTime, extendPropRGB.GreenProperty.CloseTime), extendPropRGB.BlueProperty.CloseTime);

            float tDisPlay;
            float tAddr;

            // For example, M 8, N 2 and P 2 give a ratio of 2.
            float tClkDCLK_GCLK = pll_M / pll_N / pll_P;

            // GrayScale is a 2-bit register field, so 3 is the only value from it that reaches the
            // default case.
            switch ((byte)GrayScale)
            {
                case 0:
                    // Gray levels are split over 16 × 2^Subfiled parts and truncated. For example,
                    // GrayScale 3 with Subfiled 0 gives 8192 / 16 = 512. Case 0 starts from 65536,
                    // so it gives 4096.
                    tAddr = (int)((1 << 16) / (16 * Math.Pow(2, Subfiled)));
                    break;
                case 1:
                    tAddr = (int)((1 << 15) / (16 * Math.Pow(2, Subfiled)));
                    break;
                case 2:
                    tAddr = (int)((1 << 14) / (16 * Math.Pow(2, Subfiled)));
                    break;
                default:
                    tAddr = (int)((1 << 13) / (16 * Math.Pow(2, Subfiled)));
                    break;
            }


            // With tAddr 512, the other four terms summing to 100 and a ratio of 2, the result is
            // 612 / 2 = 306, returned without rounding.
            return ((PRE_Ghost + PRE_CHARGE + tAddr + maxCloseTime + extendPropRGB.GCLK_ADD) / tClkDCLK_GCLK);
        }
        public float GetBrightEfficiency(ChipNT27052RGBVExtendProperty extendPropRGB)
        {
            //灰度
            float GrayScale = extendPropRGB.GrayScale;

            //频率
            float pll_M = extendPropRGB.Pll_M == 0 ? 1 : extendPropRGB.Pll_M;
            float pll_N = extendPropRGB.Pll_N == 0 ? 1 : extendPropRGB.Pll_N;
            float pll_P = extendPropRGB.Pll_P == 0 ? 1 : extendPropRGB.Pll_P;

            float tClkDCLK_GCLK = pll_M / pll_N / pll_P;
            float tAddr;

            // Unlike GetGclkNumPerScan, tAddr here is the full gray-level count and is not divided
            // by subfields.
            switch ((byte)GrayScale)
            {
                case 0:
                    tAddr = (float)Math.Pow(2, 16);
                    break;
                case 1:
                    tAddr = (float)Math.Pow(2, 15);
                    break;
                case 2:
                    tAddr = (float)Math.Pow(2, 14);
                    break;
                default:
                    tAddr = (float)Math.Pow(2, 13);
                    break;
            }
            // (_gclkUnitCycle × 1000) / 125 is integer arithmetic and equals 8 × Tg exactly. For
            // example, Tg 4, ratio 2, GrayScale 3 (8192) and 32 scans give 32 / 2 × 2 × 8192 × 32
            // × 1e-9 ≈ 0.0084.
            return ((_gclkUnitCycle * 1000) / 125 / tClkDCLK_GCLK) * 2 * tAddr * this._scanCount * 0.000000001f;
        }
        /// <summary>
        /// 计算mod2传传输数量
        /// </summary>
        /// <returns></returns>
        public int GetM2TranCntNum()
        {
            //理论开销
            float Num_Total = 125f * (this._fieldPeriod - 0.1f) * 1000f;

            //Num_G = [125*(Tfreme-0.1) - [10*Td-(Tg+Nm2/3)-Nb*Tg]]/64/256
            // Ne=(Ni+Nd)*256*64/16/256

            float Num_a = this._gclkUnitCycle * this._blankUnitNum + 10 * this._dclkUnitCycle + this._gclkUnitCycle + 3 * (this._m2TranCntNum + 1);
            float Num_b = this._totalGclkNumPerScan + this._blankUnitNum + this._gclkUnitCycle * this._scanCount * this._refNumPerVs + this._gclkUnitCycle * this._refNumPerVs;

            float Num_rf = (Num_Total - Num_a - Num_b) / (this._scanCount * this._refNumPerVs * 2 + (this._refNumPerVs));

            return _m1TranCntNum;
        }

        /// <summary>
        /// 获取灰度深度 20210724
        /// </summary>
        /// <param name="extendProp"></param>
        /// <param name="scnaBdProp"></param>
        /// <returns></returns>
        public byte GetGrayDepth(ChipNT27052RGBVExtendProperty extendProp, ScanBoardProperty scnaBdProp)
        {
            // Both fields come from blue's register image: register 0x08 bits 7..0 times 4, and
            // register 0x03 bits 6..0 plus 1. Register 0x08 holding 64 gives 256, and a field of
            // 31 gives 32, so the product is 8192 and the depth is 14.
            int grayMax = UShortOperation.GetBitsValue(extendProp.BlueProperty.RegValue[0x08], 7, 0) * 4;
            //GrayScale 0x03[6:0]
            int GrayScale = UShortOperation.GetBitsValue(extendProp.BlueProperty.RegValue[0x3], 6, 0) + 1;

            int grayVaule = grayMax * GrayScale;

            // Side effect: the product is stored on the scan board property, and
            // ChipNT27052RGBVExtendProperty.ToArray later writes it out.
            scnaBdProp.MaxGammaValue = grayVaule;

            // Values below 4096, or 65536 and above, match no branch and keep 13.
            byte grayDepth = 13;

            if (grayVaule >= 4096 && grayVaule < 8192)
            {
                grayDepth = 13;
            }
            else if (grayVaule >= 8192 && grayVaule < 16384)
            {
                grayDepth = 14;
            }
            else if (grayVaule >= 16384 && grayVaule < 32768)
            {
                grayDepth = 15;
            }
            else if (grayVaule >= 32768 && grayVaule < 65536)
            {
                grayDepth = 16;
            }

            return grayDepth;
        }

        /// <summary>
        /// 计算移位所占的单位个数，
        /// </summary>
        /// <param name="modWidth">模组点阵宽度</param>
        /// <param name="modHeight">模组点阵高度</param>
        /// <param name="modTotalPointInTable">模组内部总点数（不包含消隐点）</param>
        /// <param name="directionType">级联方向</param>
        /// <param name="cabinetRealWidth">最大级数的物理宽度</param>
        /// <param name="cabinetRealHeight">最大级数的物理高度</param>
        /// <returns></returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // The result is the cascade count times the points per module. RowFirst with a cabinet
            // 256 wide and modules 64 wide gives 4, and 4 × 512 points is 2048. The division is
            // integer, so partial modules are dropped, and a zero module size throws
            // DivideByZeroException.
            return ((directionType == DataDirectionType.RowFirst) ? (cabinetRealWidth / modWidth) : (cabinetRealHeight / modHeight)) * modTotalPointInTable;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // All three outputs are cleared and false is returned, so this chip supplies no GCLK
            // breakdown.
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            return false;
        }

        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Returns 0 for every scan board and GCLK count.
            return 0x00;
        }
    }
}
