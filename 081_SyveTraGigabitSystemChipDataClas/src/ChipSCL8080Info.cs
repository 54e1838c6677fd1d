/*
 * Describes the fixed traits of the SCL8080 driver chip and is exported through MEF as a
 * ChipInfoBase so a composition container can find it. The constructor builds the
 * scanner-capability and calculator objects, and the ScanBdCap and CommonCaculator overrides hand
 * those same instances to callers. Most other properties return constants marking the chip as a
 * PWM chip with current adjustment and automatic refresh-rate support. Only ChannelNumPerChip,
 * Discription and IsSupportDriverInterDeghostEnable can be changed after construction. Both
 * scan-type queries answer false for every input.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 8080芯片基础属性类
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipSCL8080Info : ChipInfoBase
    {
        #region 属性配置(部分属性是FROM公共类继承)

        /// <summary>
        /// Set only in the constructor; the read-only overrides below hand out these same instances
        /// on every call, so all users of one info object share them.
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        /// <summary>
        /// The base constructor runs first. The capability object makes its own
        /// ChipSCL8080Caculator, so the calculator created here is a different instance from the
        /// one used for gray-depth calculation.
        /// </summary>
        public ChipSCL8080Info()
            : base()
        {
            _scanBdCap = new ChipSCL8080ScannerCapability();
            _commonCaculator = new ChipSCL8080Caculator();
        }
        /// <summary>
        /// 芯片描述
        /// </summary>
        public override string Discription { get; set; }                                                                                                                                                                                          //从公共类继承

        /// <summary>
        /// Constant chip ID, equal to the one ChipSCL8080ScannerConfigData reports.
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.SCL8080; }
        }

        /// <summary>
        /// Always 0, the same library version ChipSCL8080ScannerConfigData returns.
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0x00;
            }
        }
        /// <summary>
        /// 是否为公共驱动
        /// </summary>
        public override bool IsCommonChip
        {
            get { return false; }
        }

        /// <summary>
        /// 是否PWM类型芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get { return true; }
        }                                                                                                                                                                                         //从公共类继承

        /// <summary>
        /// 每个驱动芯片包含的驱动通道数
        /// </summary>
        ///
        private byte _channelNumPerChip = 40;
       
            
       
        /// <summary>
        /// Defaults to 40 channels per chip. The setter stores any byte, including 0, without
        /// checking it.
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return _channelNumPerChip; }
            set { _channelNumPerChip = value; }
        }

        /// <summary>
        /// 支持任意递进模式
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            // Auto-property, so it reads false until a caller sets it.
            get;
            set;
        }                                                                                                                                                                                         //从公共类继承
         
       
        /// <summary>
        /// 芯片驱动功能
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                // The two DriverFunctionIndex values are combined with bitwise OR, so the result
                // is a bit mask and callers should test individual flags rather than compare for
                // equality.
                return (byte)DriverFunctionIndex.RedLowFreqFlash | (byte)DriverFunctionIndex.HighGary;                                                                                                                                                               //从公共类继承
            }
        }
        /// <summary>
        /// PWM芯片且需要电流调节
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return true;
            }
        }                                                                                                                                                                                         //从公共类继承




        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }                                                                                                                                                                                         //从公共类继承

        /// <summary>
        /// 电流增益否
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }


        /// <summary>
        /// Reports automatic refresh-rate support, even though CanManualAdjustRefreshRate below
        /// refuses every scan type.
        /// </summary>
        public override bool IsSupportChipAutoRefreshRate
        {
            get { return true; }
        }
        #endregion

        #region 支持扫描方式
        /// <summary>
        /// Ignores its argument and returns false for every scan type.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }
        #endregion

        /// <summary>
        /// Returns false for every scan type, so the refresh rate cannot be set by hand.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
