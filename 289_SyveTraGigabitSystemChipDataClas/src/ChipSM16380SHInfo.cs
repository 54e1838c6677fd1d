/*
 * Describes the SM16380SH chip to the rest of the system: a fixed type code, name, drive and
 * channel values, and the objects that compute its scan-board parameters. Each instance builds its
 * own capability object and calculator. The capability object creates a separate calculator
 * internally, so state set through CommonCaculator is not seen by ScanBdCap.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16380SHInfo : ChipInfoBase
    {
        #region 成员变量

        /// <summary>
        /// 存储计算出来的与扫描板能力相关的参数
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;
        //扩展RGB视频芯片的公共计算对象
        private ICommonCaculator _commonCaculator = null;
        #endregion

        #region 构造函数

        /// <summary>
        ///构造函数
        /// </summary>
        public ChipSM16380SHInfo()
        {
            // Both objects are created once per instance and returned by the properties below, so
            // every caller of one instance shares their state.
            _scanBdCap = new ChipSM16380SHScannerCapability();
            _commonCaculator = new ChipSM16380SHCaculator();
        }

        #endregion

        #region 属性

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            // Uses the same code 326 as the config and special-IC data classes for this chip.
            get { return new ChipType(326, false); }
        }

        /// <summary>
        /// 芯片名称
        /// </summary>
        public override string ChipName
        {
            get { return "SM16380SH/SA"; }
        }

        /// <summary>
        /// 存储计算出来的与扫描板能力相关的参数
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        /// <summary>
        /// 扩展RGB视频芯片的公共计算对象
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        /// <summary>
        /// 芯片的电平边沿信息
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on each read, so any change a caller makes to it is not
                // kept.
                return new ChipHighOrLowEffectiveInfo
                {
                    EffectiveType = ChipEffectiveType.LOW_EFFECTIVE,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

        /// <summary>
        /// 获取芯片的驱动能力
        /// </summary>
        public override byte DriverFunction
        {
            // Equals the DriverFucntion value that the config data class writes onto the scan
            // board.
            get { return 3; }
        }

        /// <summary>
        /// 获取芯片支持的驱动通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        /// <summary>
        /// 获取芯片类型是否为PWM 
        /// </summary>
        public override bool IsPWMChip
        {
            get { return true; }
        }

        #endregion

        #region 操作方法

        /// <summary>
        /// 获取芯片是否支持的扫描类型
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Returns false for every scan type.
            return false;
        }

        /// <summary>
        /// 该芯片手动调节刷新率参数
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Returns true for every scan type.
            return true;
        }

        #endregion
    }
}
