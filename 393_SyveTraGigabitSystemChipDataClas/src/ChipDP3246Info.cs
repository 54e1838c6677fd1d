/*
 * Describes the DP3246 to the MEF chip registry as a ChipInfoBase with fixed answers. It reports
 * the chip type and driver function, 16 channels per chip, no PWM, no supported scan types, and
 * manual refresh-rate adjustment allowed. The constructor creates one ChipDP3246ScannerCapability,
 * which ScanBdCap returns on every call.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.ChipInfoBase))]
    public class ChipDP3246Info : ChipInfoBase
    {
        /// <summary>
        /// 扫描板能力
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }
        /// <summary>
        /// 通用计算器
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            // Nothing here assigns _commonCaculator, so this returns null.
            get { return _commonCaculator; }
        }
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.DP3246; }
        }
        /// <summary>
        /// 驱动功能(强制类型转换为DriverFunctionType直接获得枚举值)
        /// </summary>
        public override byte DriverFunction
        {
            get { return (byte)DriverFunctionType.Diver_DP3246; }
        }
        /// <summary>
        /// 芯片每个接口通道个数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        /// <summary>
        /// 该参数不能用，低5位代表 PWMservoTable 个数为32个，高11位代表 PWMwaveGenTable 个数为 2048 个
        /// </summary>
        public override bool IsPWMChip => false;
        /// <summary>
        /// 扫描板能力
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;
        /// <summary>
        /// 通用计算器
        /// </summary>
        private ICommonCaculator _commonCaculator = null;

        public ChipDP3246Info()
        {
            // The same capability object is returned each time, so the timing values it keeps from
            // its last UpdateParameters call are shared by every caller of this info instance.
            _scanBdCap = new ChipDP3246ScannerCapability();
        }

        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }

    }
}
