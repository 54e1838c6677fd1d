/*
 * Describes the DP5125H driver chip to the rest of the system as a set of fixed answers. Each
 * constructor builds a scanner-capability object, from an OE description list when one is given,
 * plus a new ChipDP5125HCaculator, and the two getters return them unchanged. Most other members
 * are constants: 16 channels per chip, not flagged as a PWM chip yet reported as needing
 * part-number data, and no scan type accepted by IsSupportScanType. Only Discription and
 * IsSupportDriverInterDeghostEnable can be set.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 驱动IC-DP使用的芯片信息
    /// </summary>
    public class ChipDP5125HInfo : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

        #region construct和析构
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipDP5125HInfo()
        {
            // The parameterless form passes no OE descriptions to the capability object.
            this._scanBdCap = new ChipDP5125HScannerCapability();
            this._commonCaculator = new ChipDP5125HCaculator();
        }

        /// <summary>
        /// 构造函数，需要给入OE文件
        /// </summary>
        /// <param name="oEDiscriptionItemList"></param>
        public ChipDP5125HInfo(List<OEDiscriptionItem> oEDiscriptionItemList)
        {
            // 创建箱体能力的支持描述
            this._scanBdCap = new ChipDP5125HScannerCapability(oEDiscriptionItemList);

            this._commonCaculator = new ChipDP5125HCaculator();
        }
        #endregion

        #region Property
        /// <summary>
        /// 箱体控制卡的能力信息
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return this._scanBdCap;
            }
        }

        /// <summary>
        /// 通用计算接口
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return this._commonCaculator;
            }
        }

        /// <summary>
        /// 芯片的类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // A new ChipType is built on every read, so callers get distinct instances
                // carrying the same DP5125H code.
                return new ChipType(ChipType.Chip_DP5125H);
            }
        }

        /// <summary>
        /// 芯片名称
        /// </summary>
        public override string ChipName
        {
            get
            {
                return "DP5125H";
            }
        }

        /// <summary>
        /// 驱动功能
        /// </summary>
        public override byte DriverFunction
        {
            // Returns 0, which under the bit layout below means bit 7 is clear (no electrostatic
            // protection) and the level bits are all zero.
            get
            {
                //bit[7]:  0表示芯片不具备静电保护功能；1表示芯片具备静电保护功能 
                //bit[6:0]  7位的静电保护能力级别
                return 0;
            }
        }
        /// <summary>
        /// 一个芯片带几路通道
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get
            {
                return 16;
            }
        }

        /// <summary>
        /// 是否是PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get
            {
                // This returns false while IsPWMAndHavePartNum returns true; the two flags are
                // separate answers and neither is derived from the other.
                return false;
            }
        }

        /// <summary>
        /// 该芯片的描述
        /// </summary>
        public override string Discription { get; set; }

        /// <summary>
        /// 是否是普通的灯板芯片
        /// </summary>
        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 芯片内部消重影是否支持使能
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        ///  PWM驱动芯片 需要下发PN相关灰度等级、行扫描数、当前帧消隐电平宽度信息 
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 无刷新时芯片消隐是否支持5042宽度
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否没有电流增益，但是需要配置
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }
        #endregion


        /// <summary>
        /// 判断配置的扫描类型是否支持
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Returns false for every scan type passed in.
            return false;
        }

        /// <summary>
        /// 当前灯板输出时钟的方式
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on every read, so changes made to a returned instance do
                // not persist. It reports high-effective output with the gray bit enabled and set
                // to 0.
                return new ChipHighOrLowEffectiveInfo
                {
                    EffectiveType = ChipEffectiveType.HighEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

        /// <summary>
        /// 能否局部调整刷新率
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(SyveTra.GigabitSystem.Common.ScanType scanType)
        {
            // Returns true for every scan type and does not consult IsSupportScanType.
            return true;
        }
    }
}
