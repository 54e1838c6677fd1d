/*
 * Describes the chip with type code 0x130 to the rest of the system. It gives fixed answers for
 * the name, driver function, channel count, PWM use, register setup (latch-clock mode, 49
 * registers) and clock edges. It also exposes capability and calculator objects that the
 * constructor builds once. ChipTBS2218ScannerConfigData and ChipTBS2218SpecialICData use the same
 * type code, so a change here must be made in all three.
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass.DataPack;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTBS2218Info : ChipInfoBase
    {
        public ChipTBS2218Info()
        {
            // The getters below return these same two objects on every call. The capability
            // creates its own calculator internally, so the calculator created here is not the one
            // it uses.
            _scanBdCap = new ChipTBS2218ScannerCapability();
            _commonCaculator = new ChipTBS2218Caculator();
        }

        #region override 属性，名称，驱动品类，是否为PWM芯片, ScanBoardNewCapability, caculator, hilow, chipType

        public override ChipType ChipType { get { return new ChipType(0x130, false); } }

        public override string ChipName { get { return "TBS5267A"; } }

        /// <summary>
        /// 驱动品类
        /// </summary>
        public override byte DriverFunction
        {
            get { return (byte)ChipDriverFunction.DriverFunction25; }//暂时和2216保持一致
        }

        /// <summary>
        /// 每颗芯片通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return (byte)(ChipCurrentMaxChannelNumber.CH16); }
        }

        /// <summary>
        /// 是否为PWM芯片
        /// </summary>
        public override bool IsPWMChip { get { return true; } }

        /// <summary>
        /// 扫描板新能力
        /// </summary>
        private IScanBoardNewCapability _scanBdCap { get; set; }
        public override IScanBoardNewCapability ScanBdCap { get { return _scanBdCap; } }

        /// <summary>
        /// 计算器
        /// </summary>
        private ICommonCaculator _commonCaculator { get; set; }
        public override ICommonCaculator CommonCaculator { get { return _commonCaculator; } }

        /// <summary>
        /// 电平信息
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new settings object is built on every read, so changing the returned object
                // does not affect later reads.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.HighEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0x00,
                };
            }
        }

        /// <summary>
        /// 配置芯片的方式
        /// </summary>
        public override bool IsNeedConfigureRegister { get { return true; } }

        public override RegConfigMode RegConfigMode
        {
            get
            {
                return RegConfigMode.LATCH_CLK;
            }
        }

        /// <summary>
        /// Register data is not held at the 02 address, as RegDataIsIn02Addr below reports.
        /// </summary>
        public override int RegNum { get { return 49; } }
        public override bool RegDataIsIn02Addr { get { return false; } }

        #endregion

        /// <summary>
        /// 输出是否为串行 DCLK是串行的
        /// </summary>
        public override bool DclkIsSeriesOutput { get { return true; } }

        public override bool IsDDRMode { get { return true; } }

        public override bool IsDoubleEdgeCount { get { return true; } }

        public override bool IsEndRiseEdge { get { return false; } }

        public override bool IsForTBS { get { return true; } }

        /// <summary>
        /// 是否支持该扫描类型
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Returns false for every scan type, while CanManualAdjustRefreshRate below returns
            // true for every one.
            return false;
        }

        /// <summary>
        /// 芯片是否都可以手动调整刷新率
        /// </summary>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
    }
}
