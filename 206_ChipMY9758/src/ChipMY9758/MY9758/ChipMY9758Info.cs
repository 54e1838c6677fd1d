/*
 * Describes the MY9758 as a chip type to the host. It is exported through MEF under ChipInfoBase
 * so it can be discovered, and its constructor creates the scanner-capability and calculator
 * objects that ScanBdCap and CommonCaculator hand out. ChannelNumPerChip, Discription and
 * IsSupportDriverInterDeghostEnable can be changed per instance, while the remaining overrides
 * return constants.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;

namespace ChipMY9758.MY9758
{
    /// <summary>
    /// Exporting as ChipInfoBase lets an importer that collects ChipInfoBase parts receive this
    /// class without referencing it. MEF builds it through the public parameterless constructor
    /// below.
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipMY9758Info: ChipInfoBase
    {
        /// <summary>
        /// Both fields are created once in the constructor and never replaced, so every read of
        /// ScanBdCap or CommonCaculator returns the same object, and any state it keeps persists
        /// between calls.
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;
        /// <summary>
        /// 扫描板载能力
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }
        /// <summary>
        /// 公共计算函数
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public override ChipType ChipType
        {
            get { return ChipType.MY9758; }
        }
        /// <summary>
        /// Defaults to 48 and has a setter, so a caller can change the channel count for one
        /// instance without affecting others.
        /// </summary>
        private byte _channelNumPerChip = 48;

        public ChipMY9758Info():base()
        {
            // Each info object gets its own capability and calculator. The capability also creates
            // a separate calculator of its own.
            _scanBdCap = new ChipMY9758ScannerCapability();
            _commonCaculator = new ChipMY9758Caculator();
        }
        /// <summary>
        /// 获取驱动芯片描述信息
        /// </summary>
        public override string Discription { get; set; }
        /// <summary>
        /// 是否是是共阳芯片
        /// </summary>
        public override bool IsCommonChip
        {
            get { return false; }
        }
        /// <summary>
        /// 是否是是PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get { return true; }
        }
        /// <summary>
        /// 每个芯片带的通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return _channelNumPerChip; }
            set { _channelNumPerChip = value; }
        }
        /// <summary>
        /// 是否支持关闭中继功能
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable { get; set; }
        /// <summary>
        /// 芯片驱动功能 
        /// </summary>
        public override byte DriverFunction
        {
            // The same constant is returned for every instance. It does not depend on the register
            // values in ChipMY9758ExtendProperty.
            get { return 15; }
        }
        /// <summary>
        /// 使用PWM且开启子场和分区的芯片类型
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }
        /// <summary>
        /// 是否支持5042灰度增强
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 是否视频为没有 同样后面的参数依然保存，但是可以根据具体的设置情况进行下位机设置
        /// 是否支持芯片驱动能力中亮度增强控制
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }
        /// <summary>
        /// 是否支持双色80×40系列类型的扫描板类型
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // The scanType argument is ignored, so every scan type gets false.
            return false;
        }
        /// <summary>
        /// 是否开放扫描板刷新率输入权限
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // The scanType argument is ignored, so manual refresh-rate entry is offered for every
            // scan type.
            return true;
        }
    }
}
