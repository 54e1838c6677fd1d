/*
 * Describes the MBI5264 driver chip to the rest of the system and is exported through MEF as a
 * ChipInfoBase, so it can be found alongside other chip descriptions. Most answers are fixed
 * values. It reports a PWM chip with sub-field numbers and not a common chip, gives driver
 * function 3, has no 5042 gray enhancement, and accepts no scan type in either the scan-type or
 * the refresh-rate query. Its scanner capability and calculator objects are built once in the
 * constructor, and the matching properties return them unchanged.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ChipMBI5264的信息定义
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipMBI5264Info : ChipInfoBase
    {
        /// <summary>
        /// Created for each instance in the constructor, and ScanBdCap returns this same object
        /// every time, so anything its UpdateParameters computes is seen by every caller holding
        /// this info object.
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        /// <summary>
        /// Starts at 16 and can be changed through ChannelNumPerChip; a change affects only this
        /// instance.
        /// </summary>
        byte _channelNumPerChip = 16; //每个驱动IC的芯片通道数量

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5264Info()
            : base()
        {
            // Each ChipMBI5264Info gets its own capability and calculator objects, so two
            // instances never share timing state.
            _scanBdCap = new ChipMBI5264ScannerCapability();
            _commonCaculator = new ChipMBI5264Caculator();
        }

        /// <summary>
        /// 描述
        /// </summary>
        public override string Discription
        {
            get;
            set;
        }

        /// <summary>
        /// 扫描板能力
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return _scanBdCap;
            }
        }

        /// <summary>
        /// 是否是普通芯片
        /// </summary>
        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否 PWM 驱动芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        ///  每个驱动IC的芯片通道数量
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get
            {
                return _channelNumPerChip;
            }
            set
            {
                _channelNumPerChip = value;
            }
        }

        /// <summary>
        /// 是否支持内部消重影参数的写入
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }

        /// <summary>
        /// 设置驱动芯片的功能DriverFucntion参数的值
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                // Fixed at 3 regardless of any other setting on this object.
                return 3;
            }
        }

        /// <summary>
        /// 是否带子场号的PWM芯片
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 计算类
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
                return ChipType.MBI5264;
            }
        }
        /// <summary>
        /// 是否支持5042 灰阶增强  chipType为5028，5042或者5053抑或是58*系列时为真
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否已经没有了电流增益参数 chipType为MBI5028或MBI5053时为真
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 芯片是否支持扫描方式
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Returns false for every scan type, including the static case.
            return false;
        }

        /// <summary>
        /// 芯片是否支持某个具体的扫描方式的调试刷新率
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // No scan type allows a manually adjusted refresh rate for this chip.
            return false;
        }

    }
}
