/*
 * Describes the SM16369 to the rest of the system as a non-common PWM chip with part numbers. Each
 * instance builds its own scanner capability and calculator, and callers reach them through
 * ScanBdCap and CommonCaculator. The fixed overrides report 16 channels by default and return
 * false for every scan-type support check and manual refresh-rate check.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using DefChipInterface = SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
     /// <summary>
     /// MEF finds this class through the export attribute, so code importing ChipInfoBase receives
     /// it without naming the concrete type.
     /// </summary>
     [Export(typeof(ChipCommonData.ChipInfoBase))]
    public class ChipSM16369Info : ChipCommonData.ChipInfoBase
    {
         private DefChipInterface.IScanBoardNewCapability _scanBdCap = null;
         public override DefChipInterface.IScanBoardNewCapability ScanBdCap
         {
             get
             {
                 return this._scanBdCap;
             }
         }

         private DefChipInterface.ICommonCaculator _commonCaculator = null;
         public override DefChipInterface.ICommonCaculator CommonCaculator
         {
             get
             {
                 return this._commonCaculator;
             }
         }

        public override string Discription { get; set; }
        public override bool IsCommonChip { get { return false; } }
        public override bool IsPWMChip { get { return true; } }
        public override Common.ChipType ChipType { get { return Common.ChipType.CT_SM16369; } }
        public override bool IsSupportDriverInterDeghostEnable { get; set; }
        public override byte DriverFunction { get { return 3; } }
        public override bool IsPWMAndHavePartNum { get { return true; } }

        public override bool IsSupport5042GrayEnhanced { get { return false; } }
        public override bool IsNoCurrentGainButConfig { get { return false; } }

        /// <summary>
        /// Channel count starts at 16 and, unlike the fixed flags, can be changed by callers.
        /// </summary>
        private byte _channelNumPerChip = 16;
        public override byte ChannelNumPerChip  { get { return _channelNumPerChip; } set { this._channelNumPerChip = value; } }

        /// <summary>
        /// Both helpers are created once here and exposed only through get-only properties, so each
        /// instance keeps the same pair for its lifetime.
        /// </summary>
        public ChipSM16369Info()
        {
            this._scanBdCap = new ChipSM16369ScannerCapability();
            this._commonCaculator = new ChipSM16369Caculator();
        }

        #region 计算全黑时间
        /// <summary>
        /// 根据用户选择的扫描模式（1/N），得到对应的扫描模式位数
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }
        #endregion

        #region 高刷相关
        /// <summary>
        /// 对于自动调整刷新率，只有特定的类型支持自动调刷新（自动计算，自动调整为60HZ）
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
        #endregion
    }
}
