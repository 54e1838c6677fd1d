/*
 * Describes the ICND2076 driver chip to the rest of the system. It is exported through MEF as a
 * ChipInfoBase and reports fixed answers about the chip: a PWM chip, not a common chip,
 * driver-function byte 35, no part number and no 5042 gray enhancement. It also hands out one
 * scanner-capability object and one calculator, both created in the constructor. Callers can
 * change only ChannelNumPerChip, Discription and the deghost flag.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The Export attribute lets MEF composition find this class when it gathers ChipInfoBase
    /// implementations, so a public parameterless constructor is needed.
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipICND2076Info : ChipInfoBase
    {
        #region 变量
        // 扫描板能力信息
        private IScanBoardNewCapability _scanBdCap = null;
        // ICN公用算法类
        private ICommonCaculator _commonCaculator = null;

        /// <summary>
        /// Defaults to 16 channels per chip and can be changed through the ChannelNumPerChip
        /// setter.
        /// </summary>
        private byte _channelNumPerChip = 16;
        #endregion

        #region 构造函数
        /// <summary>
        /// Each instance builds its own capability and calculator, so the state that
        /// ChipICND2076ScannerCapability keeps between UpdateParameters calls is not shared between
        /// ChipICND2076Info objects.
        /// </summary>
        public ChipICND2076Info()
        {
            _scanBdCap = new ChipICND2076ScannerCapability();
            _commonCaculator = new ChipICND2076Caculator();
        }
        #endregion

        #region 属性
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public override ChipType ChipType
        {
            get { return ChipType.ICND2076; }
        }

        public override string Discription
        {
            get;
            set;
        }

        public override bool IsCommonChip
        {
            get { return false; }
        }

        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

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

        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }

        public override byte DriverFunction
        {
            get
            {
                // This is the same value 35 that ChipICND2076ScannerConfigData writes into
                // DriverFucntion, so both places must change together.
                return 35; 
            }
        }

        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return false;
            }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }
        #endregion

        #region PWM 特有

        /// <summary>
        /// Returns false for every scan type passed in.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }
        #endregion

        #region RGB 特有
        //设置不同扫描方式的初始刷新率是否可调节
        // 各自驱动可调整刷新率，软件直接返回true
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
        #endregion

    }

}
