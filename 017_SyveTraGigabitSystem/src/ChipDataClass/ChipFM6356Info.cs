/*
 * Describes the FM6356 driver chip to the chip catalog. The Export attribute lets a MEF container
 * that imports ChipInfoBase find this class. The constructor builds the scanner-capability and
 * calculator objects that ScanBdCap and CommonCaculator return. The other members give fixed
 * answers: a PWM chip with 16 channels, not a common chip, driver function 0x03, scan types 1
 * through 32, and no manual refresh-rate adjustment.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipFM6356Info : ChipInfoBase
    {
        // 扫描板能力接口
        private IScanBoardNewCapability _scanBdCap = null;
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return this._scanBdCap; }
        }

        // 通用计算接口
        private ICommonCaculator _commonCaculator = null;
        public override ICommonCaculator CommonCaculator
        {
            get { return this._commonCaculator; }
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.CHIP_6356; }
        }

        /// <summary>
        /// 芯片库的版本号
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

    #region 对象属性

        /// <summary>
        /// 实例化对象
        /// </summary>
        public ChipFM6356Info()
        { 
            // Each object gets its own instance. ChipFM6356ScannerCapability also creates its own
            // ChipFM6356Caculator, so CommonCaculator and the one used inside the capability are
            // separate objects.
            this._scanBdCap = new ChipFM6356ScannerCapability();
            this._commonCaculator = new ChipFM6356Caculator();
        }


        /// <summary>
        /// GammaDescription
        /// </summary>
        public override string Discription { get; set; }

        /// <summary>
        /// 是否为公共芯片
        /// </summary>
        public override bool IsCommonChip
        {
            get { return false; }
        }

        /// <summary>
        /// 是否为PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// 通道个数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        /// <summary>
        /// 支持内部去重影
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        /// 驱动功能：不支持低功耗
        /// </summary>
        public override byte DriverFunction
        {
            // This is the same 0x03 that ChipFM6356ScannerConfigData.ScanBoardPropertyConfigEx
            // writes into the board's DriverFucntion, so the two values should be changed
            // together.
            get { return 0x03; }
        }

        /// <summary>
        /// PWM高低亮部分编程
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        /// <summary>
        /// 是否支持5042灰度强化芯片
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        /// <summary>
        /// 没有电流增益但是需要配置输出调节值
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        #endregion
        #region 对象方法

        /// <summary>
        /// 该芯片支持的扫描方式
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        /// <returns>是否支持</returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // The check uses the enum's numeric value, so values 1 to 32 inclusive pass. For
            // example, 16 returns true, while 0 or 33 returns false.
            int scanTypeKey = (int)scanType;
            // 支持1到32扫
            if ((0x01 <= scanTypeKey) && (0x20 >= scanTypeKey))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否能手动调节刷新率
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        /// <returns>是否能手动调节刷新率</returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Returns false for every scan type, so the refresh rate is always derived and never
            // set by hand for this chip.
            return false;
        }
        #endregion 

    }
}
