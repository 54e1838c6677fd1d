/*
 * Describes the LS9937 chip's extended properties to a MEF-composed host. It loads a parameter
 * file and three data files from the CommonData folder under the start-up path into PmData and the
 * three Dm data fields, and builds the gamma table. It also writes a few fixed bytes into a
 * scan-board configuration buffer. Loaded data exists only after SetPMDMData has run, and a native
 * length query decides how each file is sliced.
 */
using System.ComponentModel.Composition;
using System.IO;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipLS9937ExtendProperty : ChipLSExtendProperty
    {
        public ChipLS9937ExtendProperty()
        {
            ChipType = ChipType.ChipLS9937;
        }

        /// <summary>
        /// Opens the pm_9937.dat output file as text and hands back the reader, which the caller
        /// then owns and must dispose; a missing file surfaces as the exception File.OpenText
        /// throws.
        /// </summary>
        public override StreamReader GetStreamReader(DecodeType decodeType)
        {
            StreamReader st = null;
            if (decodeType == DecodeType.EDecodeTypeCommon9698
                || decodeType == DecodeType.EDecodeTypeCommonMbi6873
                || decodeType == DecodeType.EDecodeTypeCommon6859
                || decodeType == DecodeType.EDecodeTypeCommonPwm16bitColorful2
                || decodeType == DecodeType.EDecodeTypeCommonPwm16bit
                || decodeType == DecodeType.EDechipTypePWM16bitCathode)
            {
                st = File.OpenText(FirstPmOutPath);
            }
            else
            {
                st = File.OpenText(FirstPmOutPath);
            }
            return st;
        }

        private static string PmPath = System.Windows.Forms.Application.StartupPath + "\\CommonData\\pm9937.dat";
        private static string DmFirstPath = System.Windows.Forms.Application.StartupPath + "\\CommonData\\dm09937.txt";
        private static string DmSecondPath = System.Windows.Forms.Application.StartupPath + "\\CommonData\\dm19937.txt";
        private static string DmThirdPath = System.Windows.Forms.Application.StartupPath + "\\CommonData\\dm29937.txt";

        private static string FirstPmOutPath = System.Windows.Forms.Application.StartupPath + "\\CommonData\\pm_9937.dat"; //输出路径
        private static string Cathode9736PmOutPath = System.Windows.Forms.Application.StartupPath + "\\CommonData\\pm_9936_973x.dat";
        public override unsafe void SetPMDMData()
        {
            int[] pmLen = new int[4];
            int parameterCount;
            fixed (int* gmLengthArray = &pmLen[0])
            {
                // The native call fills pmLen with per-segment lengths and reports how many it
                // filled; the array is pinned so its address stays fixed during the call.
                SDK.GetGenParamBufLen6619(4, gmLengthArray, &parameterCount);
            }
            int totalLen = 0;
            for (int i = 0; i < parameterCount; i++)
            {
                totalLen += pmLen[i];
            }
            // A zero total means nothing to load, so the data fields and the gamma table keep
            // their previous contents.
            if (totalLen == 0)
            {
                return;
            }
            // Each segment is read with its index and an offset equal to the sum of the lengths
            // before it; lengths 100, 50, 50, 50 give offsets 0, 100, 150 and 200.
            PmData = GetDataFrom9935IC(pmLen, totalLen, 0, 0, PmPath);
            DmFirstData = GetDataFrom9935IC(pmLen, totalLen, 1, pmLen[0], DmFirstPath);
            DmSecondData = GetDataFrom9935IC(pmLen, totalLen, 2, pmLen[1] + pmLen[0], DmSecondPath);
            DmThridData = GetDataFrom9935IC(pmLen, totalLen, 3, pmLen[2] + pmLen[1] + pmLen[0], DmThirdPath);
            // The gamma ceiling is scaled by MaxBrightness as a percentage and truncated, so 65535
            // at 50 gives 32767.
            GetGamaTable(GammaValue, GammaStartValue, GammaShift, (int)(GammaMaxValue * MaxBrightness / 100f));
        }
        public override object Clone()
        {
            ChipLS9937ExtendProperty extendPro = new ChipLS9937ExtendProperty();

            if (!CopyTo(extendPro))
                return null;
            else
                return extendPro;
        }
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Buffers shorter than 256 bytes are rejected untouched; otherwise only bytes 35, 62
            // and 63 are written.
            if (data == null || data.Length < 256)
            {
                return false;
            }
            data[35] = 0x0f; //out put mode
            data[62] = 0x01; //the checkout of the data whether is loaded completely
            data[63] = 0x10;
            return true;
        }
    }
}
