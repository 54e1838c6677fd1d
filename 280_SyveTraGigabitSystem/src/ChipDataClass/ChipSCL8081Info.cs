/*
 * Describes the SCL8081 driver chip to the chip framework, which finds it through its MEF export
 * as a ChipInfoBase. Nearly every answer is fixed: a PWM, non-common chip with 20 channels per
 * chip and driver function 3, which reports no supported scan type and no manual refresh-rate
 * adjustment. The constructor builds one scanner-capability object and one calculator, and the
 * ScanBdCap and CommonCaculator properties hand out those same two instances for the object's
 * whole lifetime.
 */
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片相关信息
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipSCL8081Info : ChipInfoBase
    {
        /// <summary>
        /// Set once in the constructor and never replaced, so every caller of ScanBdCap works with
        /// the state stored in this single capability object.
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        public ChipSCL8081Info()
        {
            _scanBdCap = new ChipSCl8081ScannerCapability();
            _commonCaculator = new ChipSCL8081Caculator();
        }

        #region 芯片描述属性
        /// <summary>
        /// Discription and IsSupportDriverInterDeghostEnable are plain stored values that start as
        /// null and false; nothing here derives them from the chip type.
        /// </summary>
        public override string Discription
        {
            get;
            set;
        }

        public override bool IsCommonChip
        {
            get { return false; }
        }

        /// <summary>
        /// PWM芯片标志
        /// </summary>
        public override bool IsPWMChip
        {
            get { return true; }
        }

        public override ChipType ChipType
        {
            get { return ChipType.CHIP_SCL8081; }
        }
        /// <summary>
        /// 芯片驱动的扫描通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 20; }
        }

        /// <summary>
        /// 驱动芯片内部去重影使能寄存器 是否可见 用于全彩芯片 去功能寄存器分割
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }
        /// <summary>
        /// 是否支持清除空白行 
        /// </summary>
        public override byte DriverFunction
        {
            // The value 3 is the same one ChipSCL8081ScannerConfigData writes to DriverFucntion
            // and ChipSCL8081RGBVExtendProperty.ToArray writes to byte 35 of the parameter table.
            get { return 3; }
        }

        /// <summary>
        /// 芯片是否跟随新芯片参数配置方式 新的：即尾帧前数据是芯片的寄存器值
        /// 7003版本（及之前）由于屏幕配置页面的芯片部分都隐藏了 导致是否为新芯片参数配置方式除了根据芯片类型判断了还需要额外根据屏芯片是否可见判断
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return false; }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }

        }

        /// <summary>
        /// 芯片是否可见的 显示芯片上不知道如何处理该属性
        /// 是否支持该扫描类型
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Answers false whatever scanType is passed; the argument is never inspected.
            return false;
        }

        /// <summary>
        /// 是否可手动调节刷新率
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
        #endregion 芯片描述属性


        #region 芯片能力计算结果

        #region 功能
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

       
        #endregion 功能

        #endregion 芯片能力计算结果
    }
}
