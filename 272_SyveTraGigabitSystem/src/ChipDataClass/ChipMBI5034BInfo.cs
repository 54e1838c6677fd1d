/*
 * Describes the MBI5034B chip to the system as a ChipInfoBase that MEF can find through the Export
 * attribute. Each constructor pairs a ChipMBI5034BScannerCapability, which does the timing and OE
 * math, with a ChipMBI5034BCaculator. Most members return fixed answers about the chip.
 * Discription and IsSupportDriverInterDeghostEnable are plain settable storage that callers fill
 * in.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.GrayLevelFileInfo;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBI5034B芯片信息
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipMBI5034BInfo : ChipInfoBase
    {
        /// <summary>
        /// 亮度补偿构造函数
        /// </summary>
        public ChipMBI5034BInfo()
        {
            // The parameterless form does not touch the capability class's static OE description
            // list, so whatever list was set before stays in force.
            this._scanBdCap = new ChipMBI5034BScannerCapability();
            this._commonCaculator = new ChipMBI5034BCaculator();
        }

        /// <summary>
        /// 亮度补偿构造函数
        /// </summary>
        /// <param name="oEDiscriptionItemList"></param>
        public ChipMBI5034BInfo(List<OEDiscriptionItem> oEDiscriptionItemList)
        {
            // Passing the list sets the static OEDiscriptionItemList of
            // ChipMBI5034BScannerCapability, so it replaces the list for every capability
            // instance, not only this one.
            this._scanBdCap = new ChipMBI5034BScannerCapability(oEDiscriptionItemList);
            this._commonCaculator = new ChipMBI5034BCaculator();
        }

        /// <summary>
        /// 判断是否支持扫描类型
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Reports false for every scan type, whatever value is passed.
            return false;
        }

        /// <summary>
        /// 是否可以手动调节刷新率
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Manual refresh-rate adjustment is reported as allowed for every scan type.
            return true;
        }

        /// <summary>
        /// 属性 -- 扫描板能力
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                // The property has no setter, so it returns the same object made in the
                // constructor for the whole life of this instance. Parameter updates done on it
                // are seen through this property.
                return this._scanBdCap;
            }
        }

        /// <summary>
        /// 属性 -- CommonCaculator
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return this._commonCaculator;
            }
        }

        /// <summary>
        /// 属性 -- 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // Fixed chip type, matching the ChipType set by ChipMBI5034BExtendProperty's
                // constructor.
                return ChipType.Chip_MBI5034B;
            }
        }

        /// <summary>
        /// 驱动功能
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 单芯片通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            // Sixteen output channels for each chip.
            get { return 16; }
        }

        /// <summary>
        /// 是否是PWM类型芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 芯片描述
        /// </summary>
        public override string Discription
        {
            // Unlike the fixed answers around it, this is stored. It stays null until a caller
            // sets it.
            get;
            set;
        }

        /// <summary>
        /// 是否是通用芯片
        /// </summary>
        public override bool IsCommonChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 是否支持逐点磨点
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        /// 是否是PWM芯片，需要配分段数
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                // Returns true, so callers that check it will configure a part (segment) count for
                // this chip.
                return true;
            }
        }

        /// <summary>
        /// 芯片是否能配置为MUX5042的灰度级
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 等同于是否是2829
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否需要配置一个寄存器
        /// </summary>
        public override bool IsNeedConfigureRegister
        {
            get
            {
                // True marks the chip as needing one register written, the value that
                // ChipMBI5034BExtendProperty.FirstRegValue holds.
                return true;
            }
        }

        /// <summary>
        /// 扫描板能力
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;

        /// <summary>
        /// ICommonCaculator
        /// </summary>
        private ICommonCaculator _commonCaculator = null;
    }
}
