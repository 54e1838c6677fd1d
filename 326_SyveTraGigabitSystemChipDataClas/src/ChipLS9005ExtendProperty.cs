using System.ComponentModel.Composition;
using System.IO;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS9005 chip parameters: the LS chip library (SDK) is started with LSChipEnum.LS9005 by the base
    /// ReadParamaters, its PM template is read from CommonData and its PM/DM blocks are stored under
    /// the chip's own file names. Written after its LS99xx siblings (e.g. LS9937, LS9917): no file gives this
    /// chip's template choice, so every decode type reads pm_9005.dat, and the file names follow the
    /// siblings' pattern (placeholders).
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipLS9005ExtendProperty : ChipLSExtendProperty
    {
        private static string PmPath = Constants.PMDataFolder + "pm9005.dat";
        private static string DmFirstPath = Constants.PMDataFolder + "dm09005.txt";
        private static string DmSecondPath = Constants.PMDataFolder + "dm19005.txt";
        private static string DmThirdPath = Constants.PMDataFolder + "dm29005.txt";
        private static string FirstPmOutPath = Constants.PMDataFolder + "pm_9005.dat";

        public ChipLS9005ExtendProperty()
        {
            ChipType = ChipType.TypeLS9005;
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

        /// <summary>
        /// 设置透传模式(true透传)，再读回透传下的Gamma最大值
        /// </summary>
        public int UpdatePassThrough(bool val)
        {
            int flag = UpdateSet16to16Mode(val);
            GetGammaMax6619Self();
            return flag;
        }

        public override object Clone()
        {
            ChipLS9005ExtendProperty clone = new ChipLS9005ExtendProperty();
            return CopyTo(clone) ? clone : null;
        }
    }
}
