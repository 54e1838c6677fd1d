/*
 * Describes the CFD135A driver chip to the rest of the system. It is exported to MEF as a
 * ChipInfoBase so a composition container can discover it. It reports fixed facts such as 16
 * channels per chip, driver function byte 0x40, non-PWM operation and low-effective output, plus a
 * scanner capability object created once per instance.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipCFD135AInfo : ChipInfoBase
    {
        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return _scanBdCap;
            }
        }

        public override ICommonCaculator CommonCaculator
        {
            get
            {

                return _commonCaculator;
            }
        }
        public override ChipType ChipType { get { return ChipType.Chip_CFD135A; } }

        public override byte DriverFunction
        {
            get { return 0x40; }
        }

        /// <summary>
        /// 芯片通道数量
        /// </summary>
        public override byte ChannelNumPerChip { get { return 16; } }


        /// <summary>
        /// 是否为PWM驱动芯片
        /// </summary>
        public override bool IsPWMChip { get { return false; } }

        /// <summary>
        /// 接收卡的信息
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;

        /// <summary>
        /// 计算器接口
        /// </summary>
        private ICommonCaculator _commonCaculator = null;

        public ChipCFD135AInfo()
        {
            // The capability object is created once here, and ScanBdCap returns that same instance
            // on every read.
            _scanBdCap = new ChipCFD135AScannerCapability();
        }

        #region ParamConvert

        /// <summary>
        /// 验证扫描类型
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // The list has no entries, so Contains finds nothing and every scan type returns
            // false.
            IList<ScanType> typeList = new List<ScanType>() {
            };

            if (typeList.Contains(scanType))
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// 刷新率是否能手动设置
        /// </summary>
        /// <param name="scanType">扫面类型 </param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Refresh rate can be set by hand for every scan type; the argument is not inspected.
            return true;
        }
        #endregion


        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on each read, so changes a caller makes to it do not carry
                // over to later reads.
                return new ChipHighOrLowEffectiveInfo() { EffectiveType = ChipEffectiveType.Low, IsGrayBitEnable = true, GrayBit = 0 };
            }
        }
    }
}
