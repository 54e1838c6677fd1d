/*
 * Describes the TL3102UD driver chip to the rest of the system. It gives fixed answers about its
 * type, channel count, PWM behaviour and supported features, and supplies the capability and
 * calculator objects that do its timing maths. Each instance creates one
 * ChipTL3102UDScannerCapability and one ChipTL3102UDCaculator in its constructor. Every read of
 * ScanBdCap and CommonCaculator hands out those same objects.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Chip descriptor built on ChipInfoBase; apart from the two helper objects and Discription,
    /// its members return constants.
    /// </summary>
    public class ChipTL3102UDInfo : ChipInfoBase
    {
        #region 属性

        /// <summary>
        /// 扫描板新能力描述
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return _scanBdCap;
            }
        }

        public override ICommonCaculator CommonCaculator
        {
            get 
            {
                return _commonCaculator;
            }
        }

        public override ChipType ChipType
        {
            get
            {
                // A new ChipType with the value 0x0107 is created on each read, matching the type
                // set by the extend-property and special-data classes.
                return new ChipType(0x0107);
            }
        }

        #endregion

        #region 变量

        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;
        #endregion

        #region Constructor

        /// <summary>
        /// Both helpers are created here, so the properties returning them are not null after
        /// construction.
        /// </summary>
        public ChipTL3102UDInfo()
        {
            _scanBdCap = new ChipTL3102UDScannerCapability();
            _commonCaculator = new ChipTL3102UDCaculator();
        }

        #endregion

        #region Overrided Interface

        /// <summary>
        /// 描述信息.
        /// </summary>
        public override string Discription
        {
            get;
            set;
        }

        /// <summary>
        /// 芯片是否是共阳芯片.
        /// </summary>
        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 芯片是否是PWM芯片.
        /// </summary>
        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 芯片通道数量.
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get
            {
                // Fixed at 60 channels per chip, while ChipTL3102UDCaculator.GetICNumber counts
                // chips at 20 points each.
                return 60;
            }
        }

        /// <summary>
        /// 生成驱动芯片去鬼影数据时是否支持“插灰去影使能”
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable { get; set; } = false;

        /// <summary>
        /// 芯片的功能.
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                // This is the same 0x0F that ChipTL3102UDRGBVExtendProperty.ToArray writes at
                // offset 35 of the parameter table.
                return 0x0F;
            }
        }

        /// <summary>
        /// 芯片名称.
        /// </summary>
        public override string ChipName
        {
            get
            {
                return "TL3102UD";
            }
        }

        /// <summary> 
        /// 芯片的高/低有效信息，用做界面是否显示" BIt"选项，是否显示“灰度延长级数” 选项. 
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on every read, so a caller that changes it does not alter
                // what later reads return.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = Common.ChipEffectiveType.LowEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

        /// <summary>
        /// 是否PWM芯片，并含有扫描板的part num参数.
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 芯片是否支持五级灰度增强
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        } 
       #endregion

        #region Interface Method

        /// <summary>
        /// 芯片是否支持该模组的刷新率.
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Reports every scan type as unsupported, whatever the argument.
            return false;
        }

        /// <summary>
        /// 是否可以调整刷新率，芯片尽量支持手动更改刷新率.
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Manual refresh-rate adjustment is reported as allowed for every scan type.
            return true;
        }
        #endregion
        /// <summary>
        /// 芯片电流等级是否空操作
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }
    }
}
