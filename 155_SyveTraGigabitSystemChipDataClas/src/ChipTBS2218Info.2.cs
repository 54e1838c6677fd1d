/*
 * Describes the TBS2218 driver chip with fixed answers: its type, name, channel count, driver
 * function number and scan support. The constructor creates one capability object and one
 * calculator, and the properties return these same objects on every read. The capability object
 * builds its own separate calculator, so the calculator exposed here does not share cached state
 * with it.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// TBS2218驱动芯片信息类
    /// </summary>
    public class ChipTBS2218Info : ChipCommonData.ChipInfoBase
    {
        /// <summary>
        /// 一扫算法相关的接口引用
        /// </summary>
        IScanBoardNewCapability _scanBdCap;
        ICommonCaculator _commonCaculator;
        public ChipTBS2218Info()
        {
            // Created once per instance, so every read of ScanBdCap returns the same object,
            // holding the parameters it last computed.
            _scanBdCap = new ChipTBS2218ScannerCapability();
            _commonCaculator = new ChipTBS2218Caculator();
        }
        #region ChipInfoBase成员
        /// <summary>
        /// 驱动芯片Id
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.ChipTBS2218; }
        }
        /// <summary>
        /// 芯片名称
        /// </summary>
        public override string ChipName
        {
            get { return "TBS2218"; }
        }
        /// <summary>
        /// 一扫算法的具体的接口引用。
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }
        /// <summary>
        /// 默认使用低能芯片设置
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // Builds a new object on every read, so a change a caller makes to it is not seen
                // by later reads.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.ChipLowEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }
        /// <summary>
        /// 主控功能号
        /// </summary>
        public override byte DriverFunction
        {
            // Same value that the scanner config class writes into the board property's
            // DriverFucntion.
            get { return 3; }
        }

        /// <summary>
        /// 芯片的单路数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }
        /// <summary>
        /// 不支持任何扫描类型
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false; 
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Returns true for every scan type, even though IsSupportScanType returns false for
            // all of them.
            return true;
        }
        #endregion
    }
}
