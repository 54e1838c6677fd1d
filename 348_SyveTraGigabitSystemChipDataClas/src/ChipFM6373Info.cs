/*
 * Describes the FM6373 driver chip to the rest of the system as fixed answers: identity, channel
 * count, PWM and timing flags, register configuration mode and the scan types it accepts. The
 * constructor creates one ChipFM6373ScannerCapability and one ChipFM6373Caculator, and ScanBdCap
 * and CommonCaculator return those same instances on every read. Discription and
 * IsSupportDriverInterDeghostEnable are plain settable properties; every other value is fixed in
 * code.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM6373芯片对外提供驱动特性
    /// </summary>
    public class ChipFM6373Info : ChipInfoBase
    {
        /// <summary>
        /// 驱动信息计算
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return this._scanBdCap; }
        }

        /// <summary>
        /// Private setters; both stay null until the constructor assigns them.
        /// </summary>
        private IScanBoardNewCapability _scanBdCap { get; set; } = null;
        private ICommonCaculator _commonCaculator { get; set; } = null;

        /// <summary>
        /// 驱动信息计算
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get { return this._commonCaculator; }
        }

        public ChipFM6373Info()
        {
            // The scanner capability keeps the results of its last calculation in its own fields,
            // so callers that share one ChipFM6373Info also share that state.
            this._scanBdCap = new ChipFM6373ScannerCapability();
            this._commonCaculator = new ChipFM6373Caculator();
        }

        /// <summary>
        /// 驱动芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            // A new ChipType is built on each read, with the same code 350 that
            // ChipFM6373ExtendProperty's constructor assigns.
            get { return new ChipType(350, false); }
        }

        /// <summary>
        /// 驱动芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 芯片名称
        /// </summary>
        public override string ChipName
        {
            get { return "FM6373"; }
        }

        /// <summary>
        /// 驱动芯片的特征描述
        /// </summary>
        public override string Discription { get; set; }

        /// <summary>
        /// 否为公共数据芯片
        /// </summary>
        public override bool IsCommonChip
        {
            get { return false; }
        }

        /// <summary>
        /// 驱动芯片通道有效电平
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is returned on each read, so changing the returned settings does
                // not affect later reads.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.HIGH,
                    IsGrayBitEnable = true,
                    GrayBit = 0,
                };
            }
        }

        /// <summary>
        /// 芯片是否为PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 通道个数，指每个芯片含有的通道个数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        /// <summary>
        /// 驱动芯片是否支持驱动内消隐开关
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }

        /// <summary>
        /// 驱动芯片支持的功能类型(如显示模式选择;亮度校正...)
        /// </summary>
        public override byte DriverFunction
        {
            // The four feature flags are OR-ed into one byte; any flag not listed here is reported
            // as unsupported.
            get { return DriverChipFuncDeclareCtrl.MULTIPLE_SCAN_TYPE
                | DriverChipFuncDeclareCtrl.BLANKTIME
                | DriverChipFuncDeclareCtrl.GAMME_CORRECT_FUNC_KEY
                | DriverChipFuncDeclareCtrl.FRAME_CHANGE_BLANK;
            }
        }

        /// <summary>
        /// PWM芯片且驱动芯片通道配置界面呈现出part配置
        /// </summary>
        public override bool IsPWMAndHavePartNum { get { return true; } }

        /// <summary>
        /// 支持5042灰度增强
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 芯片不含电流增益但有配置
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        #region 寄存器配置属性

        /// <summary>
        /// 是否支持换帧消隐时间
        /// </summary>
        public override bool IsSupportChipAutoRefreshRate
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 需要配置寄存器
        /// </summary>
        public override bool IsNeedConfigureRegister
        {
            get { return false; }
        }

        /// <summary>
        /// 寄存器配置的方式。
        /// </summary>
        public override RegConfigMode RegConfigMode
        {
            get { return RegConfigMode.CONFIG_INPUT_PARAM; }
        }

        /// <summary>
        /// 配置的寄存器数目
        /// </summary>
        public override int RegNum
        {
            get { return 47; }
        }

        /// <summary>
        /// 发送数据的时候，数据是否发到了02地址。
        /// </summary>
        public override bool RegDataIsIn02Addr
        {
            get { return false; }
        }

        /// <summary>
        /// 计算deghostCtrlRow和deghostCtrlStartT参数时，DCLK是否除以2。
        /// </summary>
        public override bool DclkIsSeriesOutput
        {
            get { return true; }
        }



        #endregion

        /// <summary>
        /// 是否为DDR模式。（GCLK 高低电平都有效）
        /// </summary>
        public override bool IsDDRMode
        {
            get { return false; }
        }

        /// <summary>
        /// 是否双边沿计数。
        /// </summary>
        public override bool IsDoubleEdgeCount
        {
            get { return false; }
        }
        /// <summary>
        /// 是否上升沿有效。
        /// </summary>
        public override bool IsEndRiseEdge
        {
            get { return false; }
        }


        /// <summary>
        /// 是否为TBS芯片
        /// </summary>
        public override bool IsForTBS
        {
            get { return true; }
        }

        public override bool IsSupportScanType(ScanType scanType)
        {
            int type = (int)scanType;
            // Compares the numeric value only, so any value from 1 to 32 inclusive passes whether
            // or not it is a named member. Example: 16 passes, while 0 and 33 do not.
            return type >= 1 && type <= 32;
        }

        /// <summary>
        /// 是否能手动调节刷新率
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Refresh rate is never manually adjustable for this chip, whatever the scan type.
            return false;
        }
    }
}
