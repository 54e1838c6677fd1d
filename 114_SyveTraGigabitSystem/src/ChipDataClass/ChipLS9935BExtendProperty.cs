using System.ComponentModel.Composition;
using System.IO;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS9935B chip parameters: the LS chip library (SDK) is started with LSChipEnum.LS9935B by the base
    /// ReadParamaters, its PM template is read from CommonData and its PM/DM blocks are stored under
    /// the chip's own file names. Written after its LS99xx siblings (the LS9935 of 336): no file gives this
    /// chip's template choice, so every decode type reads pm_9935b.dat, and the file names follow the
    /// siblings' pattern (placeholders).
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipLS9935BExtendProperty : ChipLSExtendProperty
    {
        private static string PmPath = Constants.PMDataFolder + "pm9935b.dat";
        private static string DmFirstPath = Constants.PMDataFolder + "dm09935b.txt";
        private static string DmSecondPath = Constants.PMDataFolder + "dm19935b.txt";
        private static string DmThirdPath = Constants.PMDataFolder + "dm29935b.txt";
        private static string FirstPmOutPath = Constants.PMDataFolder + "pm_9935b.dat";

        public ChipLS9935BExtendProperty()
        {
            ChipType = ChipType.Chip_LS9935B;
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
            ChipLS9935BExtendProperty clone = new ChipLS9935BExtendProperty();
            return CopyTo(clone) ? clone : null;
        }
            // The members below are the ones the LS9935B tool page (UI.ExtendCapability) calls, in the
        // form 011's LS9935SpecialParamterCaculate gives them, over this property's own fields.

        /// <summary>The compensation of each colour's error setting (its third jump value).</summary>
        public double RedCompsentionOne { get { return RedJumpThree; } set { RedJumpThree = value; } }
        public double GreenCompsentionOne { get { return GreenJumpThree; } set { GreenJumpThree = value; } }
        public double BlueCompsentionOne { get { return BlueJumpThree; } set { BlueJumpThree = value; } }

        /// <summary>The RGB order the page's sort box shows.</summary>
        public int RGBSQ { get { return RGBSeq; } set { RGBSeq = value; } }

        /// <summary>The gamma table that SetPMDMData builds.</summary>
        public byte[] GameTable { get { return GammaTable; } }

        /// <summary>
        /// Error setting of one colour (0 red, 1 green, else blue) from its jump values one, two,
        /// four and compensation, passed to the library in its order (two, compensation, four, one).
        /// </summary>
        public void UpdateSetError(int flag, double val1, double val2, double val3, double val4)
        {
            UpdateSetError(flag, flag, val2, val3, val4, val1);
        }

        /// <summary>
        /// Fixed jump values of one colour (mode 3), then the PM block is read back from the library.
        /// </summary>
        public unsafe void FixedJump(int flag, double val1, double val2, double val3, double val4)
        {
            UpdateSetError(3, flag, val1, val2, val3, val4);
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
            if (totalLen != 0)
            {
                PmData = GetDataFrom9935IC(pmLen, totalLen, 0, 0, PmPath);
            }
        }

        public unsafe int UpdatePassThrough(bool val)
        {
            PassThroughMode = val ? 1 : 0;
            int ret = SDK.Set16to16Mode(PassThroughMode);
            GetGammaMax6619Self();
            return ret;
        }

        public int UpdateBankPreset(string bankStr, int val)
        {
            if (!string.IsNullOrEmpty(bankStr))
            {
                BankPresetStr = bankStr;
                BankPreset = val;
            }
            SetBankPreset(bankStr, val);
            GetGammaMax6619Self();
            return 0;
        }

        public int UpdateBackMode(int val)
        {
            BackMode = val;
            int ret = SDK.SetBackMode(val);
            GetGammaMax6619Self();
            return ret;
        }

        public int UpdateOpenDetection(int valR, int valG, int valB)
        {
            RedOpenDetection = valR;
            GreenOpenDetection = valG;
            BlueOpenDetection = valB;
            return SDK.SetOpenDetection(valR, valG, valB);
        }

        /// <summary>Sunlight-screen parameter; the bright efficiency and compensation are read back.</summary>
        public int UpdatePreParam(bool enable, double paramValue)
        {
            PreParamEnable = enable;
            PreParamValue = paramValue;
            int ret = LS9935Caculater.LS9935SpecialParamterCaculate.SetSunPara(enable ? 1 : 0, paramValue);
            GetBrightUtilization6619Self();
            GetDeltaKSelf();
            return ret;
        }

        /// <summary>The library's default row clock phase.</summary>
        public unsafe int GetRowDefaultClock()
        {
            int val;
            SDK.GetDefaultRowPhase9929(&val);
            return val;
        }
    }
}
