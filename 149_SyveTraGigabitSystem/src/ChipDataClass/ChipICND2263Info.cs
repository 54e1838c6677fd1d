/*
 * Describes the ICND2263 to the rest of the system through fixed answers: a 16-channel PWM driver
 * with normal drive mode and high-effective signalling. It also hands out the scanner-capability
 * and calculator objects it creates once in its constructor. Every property returns either a
 * constant or one of those stored instances, so nothing depends on call order after construction.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2263Info : ChipInfoBase
    {

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }
        /// <summary>
        /// 芯片型号
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType = new ChipType(ChipTypeDefine.ICND2263); }
        }

        /// <summary>
        /// 芯片名称
        /// </summary>
        public override string ChipName
        {
            get { return "ICND2263"; }
        }

        /// <summary>
        /// 驱动工作方式 
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                return (byte)ChipDriverFunction.Normal;
            }
        }

        /// <summary>
        /// 有效信息
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on every read, so changes a caller makes to the returned
                // value are not kept.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.HighEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

       
        //芯片的通道数
        public override byte ChannelNumPerChip
        {
            get
            {
                // Fixed channel count per chip, independent of any scan setting.
                return 16;
            }
        }

        /// <summary>
        /// 芯片PWM功能
        /// </summary>
        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// Both fields are set only in the constructor. ScanBdCap and CommonCaculator then return
        /// these same instances for the life of the object.
        /// </summary>
        IScanBoardNewCapability _scanBdCap = null;
        ICommonCaculator _commonCaculator = null;
        public ChipICND2263Info()
        {
            _scanBdCap = new ChipICND2263ScannerCapability();
            _commonCaculator = new ChipICND2263Caculator();
        }

        /// <summary>
        /// 支持的扫描方式，true 支持，false 不支持
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Returns false for every scan type passed in.
            return false;
        }

        /// <summary>
        /// 能否人工调整刷新率
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Returns true for every scan type, even those IsSupportScanType rejects.
            return true;
        }
    }
}
