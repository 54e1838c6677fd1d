/*
 * Turns raw little-endian coefficient bytes into 16-bit values and passes them to native routines
 * that decompress them and reduce them to three floats. Multilayer data goes through
 * TryBytesToUshortMultilayer and then ProcessMultilayerCoefs. Scanner chroma data goes through
 * ParseChromaCoefsFromScannerBytes and then ProcessChromaCoefs. The two three-float results can
 * then be combined by CalTotalDecay. The methods share only fixed constants, report bad input by
 * returning null or false, and pin each managed array for one native call only.
 */
using System;
using System.Runtime.InteropServices;

namespace SyveTra.Common.Gamma
{
    /// <summary>
    /// 系数阈值计算的互操作处理类
    /// </summary>
    public static class CoefficientThresholdInterop
    {
        #region 常量定义
        /// <summary>
        /// Fixed arguments forwarded unchanged: the first three go to every single-layer decompress
        /// call, ParaOriCoefBit also serves as the chroma coefficient bit width, and
        /// CalLowGrayBases is the bases argument of CalLowGrayThDecayCoef.
        /// </summary>
        private const int ParaDemuraDcBase = 512;
        private const int ParaDemuraDcBitShift = 1;
        private const int ParaOriCoefBit = 11;
        private const int CalLowGrayBases = 2048;
        #endregion

        #region 数据转换方法

        /// <summary>
        /// Reads byte pairs low byte first, so 0x34, 0x12 becomes 0x1234, and the output is half
        /// the input length. The length must be a multiple of 16 bytes. An empty array passes and
        /// yields an empty result, which ProcessMultilayerCoefs then rejects.
        /// </summary>
        public static bool TryBytesToUshortMultilayer(byte[] coefsByte, out ushort[] coefsUInt16)
        {
            coefsUInt16 = null;
            if (coefsByte == null || coefsByte.Length % 16 != 0)
                return false;

            coefsUInt16 = new ushort[coefsByte.Length / 2];
            int idx = 0;
            for (int i = 0; i < coefsUInt16.Length; i++)
            {
                coefsUInt16[i] = (ushort)(coefsByte[idx] | (coefsByte[idx + 1] << 8));
                idx += 2;
            }
            return true;
        }

        /// <summary>
        /// Each 32-byte line holds 16 little-endian values, and only positions 0-2, 4-6 and 8-10
        /// are kept, so every line yields nine values. Example: 64 bytes give two lines and 18
        /// values, taken from input positions 0,1,2,4,5,6,8,9,10,16,17,18 and so on. Returns null
        /// unless the length is a non-zero multiple of 32.
        /// </summary>
        public static ushort[] ParseChromaCoefsFromScannerBytes(byte[] coefsByte)
        {
            const int LEDPerLine = 16;
            const int LEDLen = 2;

            if (coefsByte == null || coefsByte.Length < LEDPerLine * LEDLen || coefsByte.Length % (LEDPerLine * LEDLen) != 0)
                return null;

            int lineNum = coefsByte.Length / (LEDPerLine * LEDLen);
            int len = lineNum * 18;
            ushort[] chromaCoefsArrU16 = new ushort[len / 2];

            int LEDCount = 0;
            int idx = 0;
            for (int i = 0; i < chromaCoefsArrU16.Length; i++)
            {
                // LEDCount is the position within the current 16-value line, cycling 0-15, while
                // idx walks every input value.
                bool isValid = LEDCount switch
                {
                    3 or 7 => false,
                    _ => LEDCount < 11
                };

                if (isValid)
                {
                    chromaCoefsArrU16[i] = (ushort)(coefsByte[idx * 2] + (coefsByte[idx * 2 + 1] << 8));
                }
                else
                {
                    // Holds the output index so a skipped value leaves no gap. The loop stops
                    // after the ninth value of the last line, so that line's positions 11-15 are
                    // never read.
                    i--;
                }
                idx++;
                LEDCount += 1;
                LEDCount %= 16;
            }
            return chromaCoefsArrU16;
        }
        #endregion

        #region 系数处理方法

        /// <summary>
        /// Input is a run of groups of multiLightLayers*4 values, and only the first three values
        /// of each group are used, as R, G and B. Example: with 2 layers and 64 values, each group
        /// has 8 values, coefLen is 8, and R comes from indices 0, 8, 16 … 56.
        /// </summary>
        public static float[] ProcessMultilayerCoefs(int multiLightLayers, ushort[] coefsUInt16)
        {
            if (coefsUInt16 == null || multiLightLayers < 1)
                return null;

            int coufsPerLayer = multiLightLayers * 4;

            // Rejecting empty input also guarantees coefLen is at least 1, which the fixed
            // statements need in order to take &array[0].
            if (coefsUInt16.Length == 0 || coefsUInt16.Length % coufsPerLayer != 0)
                return null;

            int coefLen = coefsUInt16.Length / coufsPerLayer;

            int[] r_DeltaCoefArrayU12 = new int[coefLen];
            int[] g_DeltaCoefArrayU12 = new int[coefLen];
            int[] b_DeltaCoefArrayU12 = new int[coefLen];

            for (int i = 0; i < coefLen; i++)
            {
                r_DeltaCoefArrayU12[i] = coefsUInt16[i * coufsPerLayer];
                g_DeltaCoefArrayU12[i] = coefsUInt16[i * coufsPerLayer + 1];
                b_DeltaCoefArrayU12[i] = coefsUInt16[i * coufsPerLayer + 2];
            }

            int[] rDeMuraCoef = new int[coefLen];
            int[] gDeMuraCoef = new int[coefLen];
            int[] bDeMuraCoef = new int[coefLen];
            int para_Coef_len = coefLen;

            unsafe
            {
                fixed (int* ptr_DeMuraCoef_in = &r_DeltaCoefArrayU12[0])
                fixed (int* ptr_DeMuraCoef_out = &rDeMuraCoef[0])
                {
                    CoefficientThresholdDLL.SingleLayerDeMuraDataDeCompress(
                        ptr_DeMuraCoef_out, ptr_DeMuraCoef_in,
                        ParaDemuraDcBase, ParaDemuraDcBitShift, ParaOriCoefBit, para_Coef_len);
                }

                fixed (int* ptr_DeMuraCoef_in = &g_DeltaCoefArrayU12[0])
                fixed (int* ptr_DeMuraCoef_out = &gDeMuraCoef[0])
                {
                    CoefficientThresholdDLL.SingleLayerDeMuraDataDeCompress(
                        ptr_DeMuraCoef_out, ptr_DeMuraCoef_in,
                        ParaDemuraDcBase, ParaDemuraDcBitShift, ParaOriCoefBit, para_Coef_len);
                }

                fixed (int* ptr_DeMuraCoef_in = &b_DeltaCoefArrayU12[0])
                fixed (int* ptr_DeMuraCoef_out = &bDeMuraCoef[0])
                {
                    CoefficientThresholdDLL.SingleLayerDeMuraDataDeCompress(
                        ptr_DeMuraCoef_out, ptr_DeMuraCoef_in,
                        ParaDemuraDcBase, ParaDemuraDcBitShift, ParaOriCoefBit, para_Coef_len);
                }
            }

            // The decompressed channels are laid out back to back as R, G, B. BlockCopy counts
            // bytes, so every offset and length is scaled by the int size held in dataTypeSize.
            int[] combinedCoef = new int[rDeMuraCoef.Length + gDeMuraCoef.Length + bDeMuraCoef.Length];
            int dataTypeSize = 4;
            Buffer.BlockCopy(rDeMuraCoef, 0, combinedCoef, 0, rDeMuraCoef.Length * dataTypeSize);
            Buffer.BlockCopy(gDeMuraCoef, 0, combinedCoef, rDeMuraCoef.Length * dataTypeSize, gDeMuraCoef.Length * dataTypeSize);
            Buffer.BlockCopy(bDeMuraCoef, 0, combinedCoef, (rDeMuraCoef.Length + gDeMuraCoef.Length) * dataTypeSize, bDeMuraCoef.Length * dataTypeSize);

            float[] calTHAndDecayCoef = new float[3];

            unsafe
            {
                fixed (int* ptrDemuraCoef = &combinedCoef[0])
                fixed (float* ptrCalTHAndDecayCoef = &calTHAndDecayCoef[0])
                {
                    // len is the per-channel count coefLen, not the combined length of 3*coefLen.
                    CoefficientThresholdDLL.CalLowGrayThDecayCoef(
                        para_Coef_len, ptrDemuraCoef, CalLowGrayBases, ptrCalTHAndDecayCoef);
                }
            }

            return calTHAndDecayCoef;
        }

        /// <summary>
        /// Needs at least ledWidth*ledHeight values per third of the input, and the product is
        /// taken as long so the check cannot overflow. Example: a 4-by-3 area needs at least 36
        /// values. The check also ensures lumDeMuraCoef holds the width*height values passed on
        /// later, and that every pinned array is non-empty.
        /// </summary>
        public static float[] ProcessChromaCoefs(ushort[] coefsUInt16, int ledWidth, int ledHeight)
        {
            if (coefsUInt16 == null || ledWidth <= 0 || ledHeight <= 0 ||
                coefsUInt16.Length / 3 < (long)ledWidth * ledHeight)
                return null;

            // Both 9-entry tables stay zero-filled and go in as the fourth and fifth pointer
            // arguments.
            int[] coefCompenseTable = new int[9];
            int[] chromaCoefCompenseTable = new int[9];
            int[] deMuraCoef = new int[coefsUInt16.Length];
            int[] MuraCoefLUMU12 = new int[coefsUInt16.Length];

            for (int i = 0; i < coefsUInt16.Length; i++)
            {
                MuraCoefLUMU12[i] = coefsUInt16[i];
            }

            int[] lumDeMuraCoef = new int[coefsUInt16.Length / 3];

            int para_LED_Height_u14 = ledHeight;
            int para_LED_Width_u14 = ledWidth;
            int para_coef_bit = ParaOriCoefBit;

            unsafe
            {
                fixed (int* ptrDemuraCoef = &deMuraCoef[0])
                fixed (int* ptrLumDemuraCoef = &lumDeMuraCoef[0])
                fixed (int* ptrMuraCoefLU = &MuraCoefLUMU12[0])
                fixed (int* ptrCoefCompenseTable = &coefCompenseTable[0])
                fixed (int* ptrChromaCoefCompenseTable = &chromaCoefCompenseTable[0])
                {
                    CoefficientThresholdDLL.ChromaDeMuraDataDeCompress(
                        ptrDemuraCoef, ptrLumDemuraCoef, ptrMuraCoefLU,
                        ptrCoefCompenseTable, ptrChromaCoefCompenseTable,
                        para_LED_Height_u14, para_LED_Width_u14, para_coef_bit);
                }
            }

            float[] calTHAndDecayCoef = new float[3];
            int para_Coef_len = para_LED_Height_u14 * para_LED_Width_u14;

            unsafe
            {
                // Only lumDeMuraCoef, one third of the input length, feeds the threshold call,
                // with len set to height*width.
                fixed (int* ptrDemuraCoef = &lumDeMuraCoef[0])
                fixed (float* ptrCalTHAndDecayCoef = &calTHAndDecayCoef[0])
                {
                    CoefficientThresholdDLL.CalLowGrayThDecayCoef(
                        para_Coef_len, ptrDemuraCoef, CalLowGrayBases, ptrCalTHAndDecayCoef);
                }
            }

            return calTHAndDecayCoef;
        }

        /// <summary>
        /// Returns null unless both inputs hold at least three floats. The result is read from the
        /// three-float res buffer, and the native double return value is discarded.
        /// </summary>
        public static float[] CalTotalDecay(float[] multLayerDecayCoef, float[] chromaDecayCoef)
        {
            if (multLayerDecayCoef == null || chromaDecayCoef == null ||
                multLayerDecayCoef.Length < 3 || chromaDecayCoef.Length < 3)
                return null;

            float[] calTotalDecay = new float[3];

            unsafe
            {
                fixed (float* ptrMultLayerDecayCoef = &multLayerDecayCoef[0])
                fixed (float* ptrChromaDecayCoef = &chromaDecayCoef[0])
                fixed (float* ptrCalTotalDecay = &calTotalDecay[0])
                {
                    CoefficientThresholdDLL.CalTotalDecayCoef(
                        ptrMultLayerDecayCoef, ptrChromaDecayCoef, ptrCalTotalDecay);
                }
            }

            return calTotalDecay;
        }
        #endregion
    }

    /// <summary>
    /// DLL 导入声明类
    /// </summary>
    public static class CoefficientThresholdDLL
    {
        /// <summary>
        /// Every entry point uses Cdecl and raw pointers. Callers pin their arrays with fixed for
        /// exactly one call and read results back afterwards, so every buffer must be sized before
        /// the call.
        /// </summary>
        [DllImport("ad.lgth.xx.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public unsafe static extern void SingleLayerDeMuraDataDeCompress(int* DeMuraCoef_out, int* DeMuraCoef_in, int para_DEMURA_DC_Base, int para_DEMURA_DC_BitShift, int para_ori_coef_bit, int para_Coef_len);

        [DllImport("ad.lgth.xx.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public unsafe static extern void CalLowGrayThDecayCoef(int len, int* demura_coef, int bases, float* decay_coef);

        [DllImport("ad.lgth.xx.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public unsafe static extern void ChromaDeMuraDataDeCompress(int* DeMuraCoef_in_Arr_u12, int* DeMuraCoef_lum_Arr_u12, int* DeMuraCoef_out_Arr_u12, int* para_DEMURA_Chroma_DC_Base_Arr_u12, int* para_DEMURA_Chroma_DC_BitShift_Arr_u2, int para_LED_Height_u14, int para_LED_Width_u14, int para_ori_coef_bit);

        [DllImport("ad.lgth.xx.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public unsafe static extern double CalTotalDecayCoef(float* mult_layer_decay_coef, float* chroma_decay_coef, float* res);
    }
}
