/*
 * Describes the TL3103UD driver chip to the rest of the system through MEF as a ChipInfoBase. It
 * answers the chip-trait queries with fixed values. It also hands out one scanner-capability
 * object and one calculator, both created once in the constructor and returned on every later
 * request.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipTL3103UDInfo : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        /// <summary>
        /// Builds exactly one capability object and one calculator per instance. ScanBdCap and
        /// CommonCaculator return these same objects, so timing results that UpdateParameters
        /// stores in the capability object stay with this chip info between callers.
        /// </summary>
        public ChipTL3103UDInfo()
        {
            //芯片信息
            _scanBdCap = new ChipTL3103UDScannerCapability();
            _commonCaculator = new ChipTL3103UDCaculator();
        }

        public override string Discription { get; set; }

        public override bool IsCommonChip
        {
            get { return false; }
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }//扫描板计算值接口
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }//扫描板计算值接口
        }

        public override ChipType ChipType
        {
            get { return ChipType.Chip_TL3103UD; }//芯片类型
        }

        public override bool IsPWMChip
        {
            get { return true; }// 是否PWM芯片
        }

        /// <summary>
        /// 获取芯片一个IC中包含的通道数，目前用来处理IC数为2或者3时的扫描板宽度值。
        /// </summary>
        public override byte ChannelNumPerChip
        {
            // Fixed at 60 channels per IC whatever the board configuration.
            get { return 60; }
        }

        /// <summary>
        /// 支持驱动功能的去赝功能使能位
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        /// 芯片只维护RGVV,所以为了最大化兼容性       default：   15
        /// </summary>
        public override byte DriverFunction
        {
            // Returns 15 on every call, the same value ChipTL3103UDRGBVExtendProperty.ToArray
            // writes into the parameter table at index 35.
            get { return 15; }
        }

        public override bool IsPWMAndHavePartNum
        {
            get { return false; }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }
        #region 函数
        /// <summary>
        /// No scan type is reported as supported, while CanManualAdjustRefreshRate allows a manual
        /// refresh-rate change for every scan type.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
        #endregion
    }
}
