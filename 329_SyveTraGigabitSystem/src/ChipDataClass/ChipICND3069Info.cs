/*
 * Describes the fixed traits of the ICND3069 chip to the rest of the system by overriding
 * ChipInfoBase: its name, chip type code, 16 channels per chip, PWM flags and the scan types it
 * accepts. Nearly every member returns a constant. The exceptions are the scanner capability and
 * calculator objects, which the constructor creates once and the ScanBdCap and CommonCaculator
 * properties hand out, and the scan-type check, which compares enum values.
 */
using SyveTra.GigabitSystem.Common.ChipCommon;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND3069Info : ChipInfoBase
    {
        private readonly IScanBoardNewCapability _scanBdCap;
        private readonly ICommonCaculator _commonCaculator;
        /// <summary>
        /// 芯片名称
        /// </summary>
        public override string ChipName
        {
            get { return "ICND3069"; }
        }
        /// <summary>
        /// 功能选项
        /// </summary>
        public override byte DriverFunction
        {
            get { return 35; }
        }
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            // A new ChipType is built on each read. The code 374 is the same one
            // ChipICND3069RGBVExtendProperty assigns in its constructor.
            get { return new ChipType(374, false); }
        }
        /// <summary>
        /// 每个芯片的通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }
        /// <summary>
        /// 是否可以手动调整刷新率
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
        /// <summary>
        /// PWM驱动判断为PWM驱动芯片ICND3069
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        /// <summary>
        /// 是否支持灰度增强功能
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        /// <summary>
        /// 是否无电流但需要配置芯片寄存器
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }
        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 1代表PWM驱动芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get { return true; }
        }


        /// <summary>
        /// Both helpers are created once per instance, so every read of ScanBdCap and
        /// CommonCaculator returns the same two objects for the life of this info object.
        /// </summary>
        public ChipICND3069Info()
        {
            _scanBdCap = new ChipICND3069ScannerCapability();
            _commonCaculator = new ChipICND3069Caculator();
        }

        /// <summary>
        /// Returns a fresh object on each read, so a caller that changes it does not affect later
        /// reads. Output is low-effective, with the gray bit enabled and set to 0.
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get { return new ChipHighOrLowEffectiveInfo
            {
                EffectiveType = ChipEffectiveType.OutputLowEffective,
                IsGrayBitEnable = true,
                GrayBit = 0
            }; }
        }

        /// <summary>
        /// Compares the enum's integer values, inclusive at both ends. Any ScanType whose number
        /// lies between StaticType and Scan1OverCount64 is accepted, whatever its name.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            var value = (int)scanType;
            return value >= (int)ScanType.StaticType && value <= ((int) ScanType.Scan1OverCount64);
        }

        public override bool IsNeedConfigureRegister
        {
            get
            {
                return false;
            }
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }
    }
}
