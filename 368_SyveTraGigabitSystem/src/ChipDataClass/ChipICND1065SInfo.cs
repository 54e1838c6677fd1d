/*
 * Describes the fixed traits of the ICND1065S chip: its type id and name, linear gamma, 16
 * channels per chip, PWM operation and OE-and-gray-bit signalling. The constructor creates one
 * scanner-capability object and one ChipICND1065SCaculator. The ScanBdCap and CommonCaculator
 * getters return those same two instances on every call.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片数据基本属性。该芯片的属性类中定义了不随屏体的改变而改变的信息
    /// </summary>
    public class ChipICND1065SInfo : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

        public ChipICND1065SInfo()
        {
            this._scanBdCap = new ChipICND1065SScannerCapability();
            this._commonCaculator = new ChipICND1065SCaculator();
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            // A new ChipType is built from the config constant on each read; the RGBV property
            // constructor uses the same constant.
            get { return new ChipType(ICND1065SConfigData.ChipType); }
        }

        /// <summary>
        /// 芯片名称
        /// </summary>
        public override string ChipName
        {
            get { return "ICND1065S"; }
        }

        /// <summary>
        /// 芯片能力类的提供
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return this._scanBdCap; }
        }

        /// <summary>
        /// 一些公共计算的提供
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get { return this._commonCaculator; }
        }

        /// <summary>
        /// 该函数用于标识该芯片OE信号的有效电平与数据中的灰度比特值，两者均可选择
        /// 0, EffectiveType.OE_EffectiveAndGrayBit
        /// 1, EffectiveType.OE_EffectiveOrGrayBit
        /// 2, EffectiveType.OE_NoGrayBit
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new info object is built on each read, so a caller changing it does not affect
                // later reads.
                ChipHighOrLowEffectiveInfo effectInfo = new ChipHighOrLowEffectiveInfo();
                effectInfo.EffectiveType = ChipEffectiveType.OE_EffectiveAndGrayBit;
                effectInfo.IsGrayBitEnable = true;
                //因为驱动的数据存储为一位一位排列，这里设置GrayBit=0; 数据会跑5line1页
                effectInfo.GrayBit = 0;
                return effectInfo;
            }
        }

        /// <summary>
        /// Gamma校正的类型
        /// </summary>
        public override GammaAdjustEnum GammaAdjust
        {
            get { return GammaAdjustEnum.LinearGammaAdjust; }
        }

        /// <summary>
        /// 13KHz=35, 3.84KHz = 12
        /// </summary>
        public override byte DriverFunction
        {
            // ChipICND1065SRGBVExtendProperty.ToArray writes this same number into byte 35 of the
            // board parameter block.
            get { return 35; }
        }
        /// <summary>
        /// ICND1065S的通道芯片负载通道数为16通道芯片，但是通道芯片分别为R,G,B。
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// No scan type is reported as supported, and CanManualAdjustRefreshRate below returns
        /// false for every scan type too.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
