/*
 * Describes the CS2066 chip to the rest of the system and is exported through MEF as a
 * ChipInfoBase. Each instance builds its own scanner-capability and calculator objects once, in
 * the constructor, and hands out those same objects from ScanBdCap and CommonCaculator. The
 * remaining members report fixed traits, such as 16 channels per chip and PWM support, while
 * Discription and the deghost flag are plain settable values.
 */
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipCommonData.ChipInfoBase))]
    public class ChipCS2066Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        /// <summary>
        /// Because the helpers are built here, repeated reads of ScanBdCap return the same
        /// capability object, and the figures from its last update stay available through it.
        /// </summary>
        public ChipCS2066Info()
            : base()
        {
            _scanBdCap = new ChipCS2066ScannerCapability();
            _commonCaculator = new ChipCS2066Caculator();
        }

        public override SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return _scanBdCap;
            }
        }


        public override SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ICommonCaculator CommonCaculator
        {
            get
            {
                return _commonCaculator;
            }
        }

        public override ChipType ChipType
        {
            get { return ChipType.CS2066; }
        }
        #region 芯片说明

        /// <summary>
        /// 芯片说明
        /// </summary>
        public override string Discription
        {
            // Auto-property with no initializer, so it is null until something assigns it.
            get;
            set;
        }

        /// <summary>
        /// 是否是公用芯片（驱动、扫描板公用同种芯片，如MBI5042、MBI5168等）
        /// </summary>
        public override bool IsCommonChip
        {
            get { return false; }
        }

        /// <summary>
        /// 芯片是否支持PWM灰度的亮度调节
        /// </summary>
        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// 一个芯片内含有的通道数16，32等
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        /// <summary>
        /// 是否支持驱动板的消重影使能
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            // Settable flag that starts as false.
            get;
            set;
        }

        /// <summary>
        ///  配合消重影的一种参数
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                // Fixed value, returned unchanged for every instance.
                return 0x23;
            }
        }

        /// <summary>
        /// 是否是pwm芯片且有Part模式（Part和PWM同时起作用）
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return false; }
        }

        /// <summary>
        ///  如果接5042发送包就需要加低灰强化发送包（需保持场频不变，但是实时效果下场频滚动， 之后再观察）
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 老芯片不由三个值关联，只由电流增益计算
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }



        /// <summary>
        /// 芯片是否支持当前扫描类型
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <returns> 不支持返回false</returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Returns false for every scan type passed in.
            return false;
        }

        /// <summary>
        ///  是否能手动调整刷新率 -- FPGA提供的一个功能，对小点距和大点距作为不同的对待的属性
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Always false, whatever scan type is passed.
            return false;
        }
        #endregion
    }
}
