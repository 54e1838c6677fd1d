/*
 * Describes the chip to the rest of the program with fixed values: its type code and name, 16
 * channels per chip, PWM drive, a low-level effective signal with gray bit 0 enabled, and driver
 * function 0x03. It owns one scanner capability and one calculator, both created in the
 * constructor and returned unchanged by ScanBdCap and CommonCaculator. IsSupportScanType returns
 * false for every scan type, while CanManualAdjustRefreshRate returns true for every one.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipNT27052Info : ChipCommonData.ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;

        private ICommonCaculator _commonCaculator;

        /// <summary>
        /// Each info object gets its own capability and calculator. Because the properties return
        /// these same instances, anything the calculator caches through UpdateCalParameters
        /// persists across calls made via CommonCaculator.
        /// </summary>
        public ChipNT27052Info()
        {
            this._scanBdCap = new ChipNT27052ScannerCapability();
            this._commonCaculator = new ChipNT27052Caculator();
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            // A new ChipType is built on every read. ChipNT27052RGBVExtendProperty's constructor
            // uses the same code and flag, so the two must change together.
            get { return new ChipType(310, false); }
        }

        /// <summary>
        /// 芯片名称
        /// </summary>
        public override string ChipName
        {
            get { return "NT27052"; }
        }

        /// <summary>
        /// 芯片对应的扫描板能力
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return this._scanBdCap; }
        }
        /// <summary>
        /// 芯片对应的芯片计算层
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get { return this._commonCaculator; }
        }

        /// <summary>
        /// 获取芯片的有效类型
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A fresh object is returned on every read, so a caller that edits it does not
                // affect other callers.
                return new ChipHighOrLowEffectiveInfo() { EffectiveType = ChipEffectiveType.LowLevel, IsGrayBitEnable = true, GrayBit = 0 };
            }
        }

        /// <summary>
        /// 驱动功能
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                return 0x03;
            }
        }

        public override byte ChannelNumPerChip
        {
            get
            {
                return 16;
            }
        }

        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 是否支持的扫描方式
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        /// <returns>芯片是否支持</returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        /// <summary>
        /// 是否可以手动调整扫描刷新率
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
    }
}
