/*
 * Describes the LS9952 as fixed chip traits: 16 channels per chip, high-effective output with gray
 * bit 0, index gamma model, LS unified decoding, a common non-PWM chip, and scan types 1 to 64.
 * Only Discription and IsSupportDriverInterDeghostEnable are settable; the rest return fixed
 * values or fixed instances. The constructor creates one ChipLS9952ScannerCapability that
 * ScanBdCap returns on every read, so all callers share the values its UpdateParameters stores.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    ///LS9952Chip信息
    /// </summary>
    public class ChipLS9952Info : ChipInfoBase
    {
        private readonly ICommonCaculator _commonCaculator;     //通用计算
        private readonly IScanBoardNewCapability _scanBdCap;       //扫描版能力
        
        public ChipLS9952Info()
        {
            // Created once per info object; every ScanBdCap read returns this same stateful
            // instance.
            _scanBdCap = new ChipLS9952ScannerCapability();
        }
        #region 属性

        #region 成员与方法

        /// <summary>
        /// 获得芯片名称
        /// </summary>
        public override string ChipName
        {
            get
            {
                return "LS9952";
            }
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
        /// 通用计算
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
                return ChipType.StandardLS9952;
            }
        }

        /// <summary>
        /// 获得高有效或低有效信息配置
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on each read, so a caller that changes it does not affect
                // later reads.
                return new ChipHighOrLowEffectiveInfo() { EffectiveType = ChipEffectiveType.High, IsGrayBitEnable = true, GrayBit = 0 };
            }
        }

        /// <summary>
        /// 芯片描述
        /// </summary>
        public override string Discription { get; set; }

        /// <summary>
        /// 是通用芯片
        /// </summary>
        public override bool IsCommonChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 是PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 单颗芯片通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get
            {
                return 16;
            }
        }

        /// <summary>
        /// 是否支持驱动级间消隐
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        /// 驱动功能
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                // A separate member from the DriverFucntion byte that ChipLS9952ScannerConfigData
                // sets to 0x00 on the scan board.
                return 0x07;
            }
        }

        /// <summary>
        /// 灰度12bit、增益1.5倍、低功耗模式和断电功能的芯片(LS9834/LS9838)
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return false; }
        }

        /// <summary>
        /// 支持5042灰度增强(LS9826)
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 没有电流增益，但支持配置电流增益（LS9834,LS9838）
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        /// <summary>
        /// Gamma指数+灰度
        /// </summary>
        public override GammaModel GammaAlgorithmModel
        {
            get { return GammaModel.Index; }
        }

        /// <summary>
        /// 是LS芯片，使用LS芯片的统一解码
        /// </summary>
        public override bool IsLSChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 是否支持当前扫描类型
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Checks the enum's numeric value, inclusive at both ends: 1 and 64 pass, 0 and 65
            // fail.
            int tmp = (int)scanType;
            return tmp >= 1 && tmp <= 64;
        }

        /// <summary>
        /// 能否手动调整刷新率
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // False for every scan type, including supported ones.
            return false;
        }
        #endregion

        #endregion
    }
}
