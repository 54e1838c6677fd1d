/*
 * Describes the DP3368 to the rest of the program as a ChipInfoBase. It supplies fixed identity
 * values (type, name "DP3368", 16 channels, PWM, high-effective signal, the Send16Point3368 driver
 * code) along with one scan-board capability object and one calculator object. The two helper
 * objects are created once in the constructor, and the same instances are returned on every read,
 * while HighOrLowEffective builds a new descriptor each time. No scan type is reported as
 * supported, and manual refresh-rate adjustment is refused for every scan type.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
// (unused using of SyveTra.GigabitSystem.ChipCommonUI dropped: no part holds that namespace)
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
	/// <summary>
	/// 自动扫描加载模块的编码，此处的芯片信息类，提供PWMchip名称，硬件类型，扫描板驱动方式，颜色索引，色坐标等等，不属于模块类
	/// </summary>
	public class ChipDP3368Info : ChipInfoBase
	{
        #region 变量
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipDP3368Info()
        {
			// Created once per info object; ScanBdCap and CommonCaculator return these same
			// instances on every read.
			_scanBdCap = new ChipDP3368ScannerCapability();
            _commonCaculator = new ChipDP3368Caculator();
        }
        #endregion

        #region 重写的基类方法

        /// <summary>
        /// 获取芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return new ChipType(ChipTypeEnum.ChipDP3368); }
        }

        public override string ChipName
        {
            get { return "DP3368"; }
        }
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }
        /// <summary>
        /// 获取芯片信号有效方式和灰度值
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get 
            {
                // A new object is built on each read, so a caller changing it does not affect
                // later reads. The gray bit is enabled with value 0x00.
                return new ChipHighOrLowEffectiveInfo 
                { 
                    EffectiveType = ChipEffectiveType.HighEffective, 
                    IsGrayBitEnable = true, 
                    GrayBit = 0x00 
                };
            }
        }
        /// <summary>
        /// 获取Gamma拉伸参考位
        /// </summary>
        public override GammaAdjustEnum GammaAdjust
        {
            get
            {


                return GammaAdjustEnum.Invalid;
            }
        }

        /// <summary>
        /// 获取扫描板驱动方式
        /// </summary>
        public override byte DriverFunction
        {
            // The SendNoType value is narrowed to a byte.
            get { return (byte)SendNoType.Send16Point3368; }
        }

        /// <summary>
        /// 获取芯片通道数目
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        /// <summary>
        /// 分辨芯片类型，当前芯片属于PWM驱动芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get { return true; }
        }
        #endregion
        /// <summary>
        /// Returns false for every scan type.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
