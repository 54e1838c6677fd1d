using System.ComponentModel.Composition;
using System.IO;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS9936 chip parameters: the LS chip library (SDK) is started with LSChipEnum.LS9936 by the base
    /// ReadParamaters, its PM template is read from CommonData and its PM/DM blocks are stored under
    /// the chip's own file names. Written after its LS99xx siblings (e.g. LS9937, LS9917): no file gives this
    /// chip's template choice, so every decode type reads pm_9936.dat, and the file names follow the
    /// siblings' pattern (placeholders).
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipLS9936ExtendProperty : ChipLSExtendProperty
    {
        private static string PmPath = Constants.PMDataFolder + "pm9936.dat";
        private static string DmFirstPath = Constants.PMDataFolder + "dm09936.txt";
        private static string DmSecondPath = Constants.PMDataFolder + "dm19936.txt";
        private static string DmThirdPath = Constants.PMDataFolder + "dm29936.txt";
        private static string FirstPmOutPath = Constants.PMDataFolder + "pm_9936.dat";

        public ChipLS9936ExtendProperty()
        {
            ChipType = ChipType.Chip_LS9936;
        }

        public override StreamReader GetStreamReader(DecodeType decodeType)
        {
            return File.OpenText(FirstPmOutPath);
        }

        /// <summary>
        /// 把芯片库的通用参数缓冲分成PM和三个DM块存入各自文件，再按亮度比例生成Gamma表
        /// </summary>
        public override unsafe void SetPMDMData()
        {
            int[] pmLen = new int[4];
            int parameterCount;
            fixed (int* lengths = &pmLen[0])
            {
                SDK.GetGenParamBufLen6619(4, lengths, &parameterCount);
            }
            int totalLen = 0;
            for (int i = 0; i < parameterCount; i++)
            {
                totalLen += pmLen[i];
            }
            if (totalLen == 0)
            {
                return;
            }
            PmData = GetDataFrom9935IC(pmLen, totalLen, 0, 0, PmPath);
            DmFirstData = GetDataFrom9935IC(pmLen, totalLen, 1, pmLen[0], DmFirstPath);
            DmSecondData = GetDataFrom9935IC(pmLen, totalLen, 2, pmLen[1] + pmLen[0], DmSecondPath);
            DmThridData = GetDataFrom9935IC(pmLen, totalLen, 3, pmLen[2] + pmLen[1] + pmLen[0], DmThirdPath);
            GetGamaTable(GammaValue, GammaStartValue, GammaShift, (int)(GammaMaxValue * MaxBrightness / 100f));
        }

        public override object Clone()
        {
            ChipLS9936ExtendProperty clone = new ChipLS9936ExtendProperty();
            return CopyTo(clone) ? clone : null;
        }
    }
}
