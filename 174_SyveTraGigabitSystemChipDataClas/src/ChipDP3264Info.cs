/*
 * Describes the DP3264 chip to the rest of the system and is exported through MEF as a
 * ChipInfoBase, so it can be found alongside other chip descriptions. The constructor creates one
 * capability object and one calculator, and ScanBdCap and CommonCaculator hand these out for the
 * life of the instance. The fixed values report 16 channels per chip, a non-PWM chip and driver
 * function 35. IsSupportScanType rejects every scan type, and CanManualAdjustRefreshRate allows
 * manual refresh adjustment for every scan type.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3264芯片信息
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipDP3264Info: ChipInfoBase
    {
        #region  属性接口
        /// <summary>
        /// 每场下载时可配置的显示性能
        /// </summary> 
        public override IScanBoardNewCapability ScanBdCap { get { return _scanBdCap; } }

        /// <summary>
        /// 通用芯片特有计算接口类
        /// </summary>
        public override ICommonCaculator CommonCaculator { get { return _commonCaculator; } }

        /// <summary>
        /// 芯片编码
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.DP3264; }
        }

        /// <summary>
        /// 驱动功能标识位
        /// </summary>
        public override byte DriverFunction
        {
            get { return 35; }
        }

        /// <summary>
        /// 每一个芯片拥有的通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }
        /// <summary>
        /// 是否为PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get { return false; }
        }
        #endregion

        /// <summary>
        /// 当前显示性能
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;
        /// <summary>
        /// 各芯片专用计算接口类
        /// </summary>
        private ICommonCaculator _commonCaculator = null;
      
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipDP3264Info()
        {
            // DP3264实例化公用性能对象和各芯片专用性能计算对象
            _scanBdCap = new ChipDP3264ScannerCapability();
            // This instance is separate from the calculator that the capability object creates for
            // its own gray-scale step, so the two objects do not share one.
            _commonCaculator = new ChipDP3264Caculator();
        }



        /// <summary>
        /// 芯片是否支持该扫描数
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <returns>是否支持该扫描数</returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        /// <summary>
        /// 是否可手动调整刷新率
        /// </summary>
        /// <param name="scanType">扫描数</param>
        /// <returns>true：支持，false：不支持</returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
    }
}
