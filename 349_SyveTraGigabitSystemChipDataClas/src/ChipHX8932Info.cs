/*
 * Describes the HX8932 chip to the shared chip framework: fixed capability flags, its name,
 * channel count and type, plus one scan-capability object and one calculator created per instance.
 * Callers reach the timing math through ScanBdCap and CommonCaculator. The scan capability keeps
 * its results in fields, so every user of the same Info object sees the results of the latest
 * UpdateParameters call.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipHX8932Info : ChipCommonData.ChipInfoBase
    {
        /// <summary>
        /// 芯片扫描卡能力
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        /// <summary>
        /// 常用计算
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return _commonCaculator;
            }
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // A new ChipType is built on each read, with the same values as the
                // ChipHX8932ExtendProperty constructor.
                return new ChipType(390, false);
            }
        }

        /// <summary>
        /// 上升下降沿，使能和灰度信息
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // Built fresh on each read, so changes to a returned object don't reach later
                // reads: low level is effective, the gray bit is enabled, and the gray bit is 0.
                ChipHighOrLowEffectiveInfo info = new ChipHighOrLowEffectiveInfo();
                info.EffectiveType = ChipEffectiveType.Type_Low;  /*!! 对于不支持通道使能、灰度位，而要求FPGA发高电平表示有效的情况下 !!*/
                info.IsGrayBitEnable = true;
                info.GrayBit = 0x00;
                return info;
            }
        }

        /// <summary>
        /// 芯片名称
        /// </summary>
        public override string ChipName
        {
            get { return "HX8932"; }
        }

        /// <summary>
        /// 芯片扫描能力
        /// </summary>
        private readonly IScanBoardNewCapability _scanBdCap = null;
        /// <summary>
        /// 芯片计算类
        /// </summary>
        private readonly ICommonCaculator _commonCaculator = null;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public ChipHX8932Info()
        {
            // Created once here and kept in readonly fields, so the capability's computed state
            // lasts as long as this Info object.
            _scanBdCap = new ChipHX8932AScannerCapability();
            _commonCaculator = new ChipHX8932Caculator();

        }

        /// <summary>
        /// 扫描卡描述
        /// </summary>
        public override string Discription
        { get; set; }

        /// <summary>
        /// 是否是普通芯片
        /// </summary>
        public override bool IsCommonChip
        {
            get { return true; }
        }

        /// <summary>
        /// 是否是PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get { return false; }
        }

        /// <summary>
        /// 每片芯片有几个输出通道
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        /// <summary>
        /// 是否支持驱动内部消影使能
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            // Auto-property, false until a caller sets it.
            get;
            set;
        }

        /// <summary>
        /// 配置异步刷新、mingamma值操作、低灰平滑
        /// </summary>
        public override byte DriverFunction
        {
            // Fixed flag byte for the driver functions named in the summary; it isn't split into
            // bits here.
            get { return 0x40; }
        }

        /// <summary>
        /// PWM芯片是否有分区号(盲区)
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return false; }
        }

        /// <summary>
        ///  常用亮度倒数第二值发送值是否需要加1
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 当前增益显示为0x7F
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get 
            {
                return false;
            }
        }

        /// <summary>
        /// 判断该芯片是否支持该扫描类型
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Returns false for every scan type.
            return false;
        }

        /// <summary>
        /// 是否可手动调节刷新率
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Manual refresh-rate adjustment is refused for every scan type.
            return false;
        }
    }
}
