/*
 * Describes the chip to the rest of the program. It is exported through MEF as a ChipInfoBase and
 * reports fixed capability flags, a channel count per chip that starts at 16, and which scan types
 * it accepts. Each instance builds one scanner-capability object and one calculator in its
 * constructor. Every read of ScanBdCap or CommonCaculator returns that same object rather than a
 * new one.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// AXS6018芯片信息
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipAXS6018Info : ChipInfoBase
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
            get { return _commonCaculator; }
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            // Reports RT_Chip5058, the same value the matching extend-property class assigns in
            // its constructor.
            get { return ChipType.RT_Chip5058; }
        }

        private IScanBoardNewCapability _scanBdCap = null;

        private ICommonCaculator _commonCaculator = null;

        /// <summary>
        /// Backs ChannelNumPerChip. It starts at 16, and any caller can overwrite it through the
        /// setter.
        /// </summary>
        private byte _channelNumPerChip = 16;
	
	/// <summary>
        /// 构造函数
        /// </summary>
        public ChipAXS6018Info()
        {
            // Both helpers are created here, so the properties that return them are null only if
            // something replaces the fields.
            _scanBdCap = new ChipAXS6018ScannerCapability();

            _commonCaculator = new ChipAXS6018Caculator();
        }
        #region 属性

        /// <summary>
        /// 芯片的描述信息 
        /// </summary>
        public override string Discription { get; set; }

        /// <summary>
        /// 是否是一般性芯片
        /// </summary>
        public override bool IsCommonChip
        {
            get{return true;}
        }

        /// <summary>
        /// 是否是PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get{return false;}
        }

        /// <summary>
        /// 单颗IC的通道数 
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get{return _channelNumPerChip;}
            set{_channelNumPerChip=value;}
        }

        /// <summary>
        /// IC支持驱动级间消隐使能寄存器(1为支持)
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable { get; set; }
	/// <summary>
	/// No driver function bits are reported; the value is fixed at 0.
	/// </summary>
	public override byte DriverFunction
        {
            get { return 0; }
        }

        /// <summary>
        /// 是否PWM芯片并且是带有Part数
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        /// <summary>
        /// IC是否支持5042样机一样的加增强寄存器, True支持,false不支持
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        /// <summary>
        /// 是否不具备硬件电流增益大小，而具有软件补偿参数的BL点表，如AX5143 （不具备硬件电流增益大小寄存器）和5143PS、5134 等带有BL点表芯片（但具有软件补偿到单产亮度BL参数，AX5134）
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }
        #endregion    
	
	#region 接口实现

        /// <summary>
        /// 是否支持扫描类型
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <returns>true支持，false不支持</returns>
        public override bool IsSupportScanType(SyveTra.GigabitSystem.Common.ScanType scanType)
        {
            // Compares the enum's underlying number, so any scan type whose value is 128 or less
            // is accepted, including zero or negative values.
            if ((int)scanType <= 128)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否可以手动调节刷新率
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <returns>true可以，false不可以</returns>
        public override bool CanManualAdjustRefreshRate(SyveTra.GigabitSystem.Common.ScanType scanType)
        {
            // Manual refresh-rate adjustment is refused for every scan type.
            return false;
        }
    #endregion
    }
}
