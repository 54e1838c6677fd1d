/*
 * Computes AXS6018 scan-board timing figures and exposes them through the capability interface's
 * read-only properties. UpdateParameters is the only method that writes them. It checks that the
 * board carries an AXS6018 extended chip property with exactly 14 weight entries. It then builds a
 * ParamAxs6018 from board and chip settings and lets AxsChip6018Conf fill the refresh rate,
 * brightness efficiency, blank time and maximum data width. It also writes the sub-field count and
 * per-sub-field bit counts back into the board property it was given.
 */
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipAXS6018ScannerCapability : ChipInterface.IScanBoardNewCapability
    {
        #region 公共定义
        protected static readonly int BLACKTIME_STATIC = 5;//额外黑场5个DCLK
        private int _refreshRate;
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }
        /// <summary>
        /// Returns the same field as TotalUnitNumPerSubField, the data width produced by
        /// axs6018_GetMaxWidth.
        /// </summary>
        public int MaxLoadedPixels
        {
            get { return _totalUnitNumPerSubField; }
        }
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// This chip has no minimum OE: the flag is false and MinimumOE reports 0.
        /// </summary>
        public bool IsHasMinimumOE { get { return false; } }
        public int MinimumOE { get { return 0; } }
        /// <summary>
        /// 1个Ref内的Gclk个数
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }
        /// <summary>
        /// 数据之间的间隔时间
        /// </summary>
        public float BlankTime
        {
            get;
            // Assigned in this class only by UpdateParameters, from axs6018_GetBlankTime.
            private  set;
        }
        /// <summary>
        /// 刷新率
        /// </summary>
        public int RefreshRate
        {
            get { return _refreshRate; }
        }
        /// <summary>
        /// 每场的总Gclk数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }
        public int LightTimePerSubField
        {
            get { return 0; }
        }
        public int TotalLightCdfResault
        {
            get { return 0; }
        }
        public int LightTimeNum2
        {
            get { return 0; }
        }

        #endregion
        #region 接口方法
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // A null board, a null chip property or a chip property of another type returns false
            // before any field or board value is changed.
            if (scanBdProperty == null || scanBdProperty.ChipPropey == null ||
                (!(scanBdProperty.ChipPropey is ChipAXS6018RGBVExtendProperty)))
            {
                return false;
            }
            ChipAXS6018RGBVExtendProperty chipProperty = scanBdProperty.ChipPropey as
                                                         ChipAXS6018RGBVExtendProperty;
            // The weight table must have exactly 14 entries to fill bitsWeight; anything else
            // returns false with state untouched.
            if (chipProperty == null || chipProperty.WeightValueConfig == null ||
                chipProperty.WeightValueConfig == null || chipProperty.WeightValueConfig.Length != 14)
            {
                return false;
            }
            ushort[] WeightConfigs = chipProperty.WeightValueConfig;
            int[] bitsWeight = new int[14];

            // Widens each ushort weight into the int array that ParamAxs6018 takes; the earlier
            // length check keeps the index within both arrays.
            for (int index = 0; index < WeightConfigs.Length; index++)
            {
                bitsWeight[index] = WeightConfigs[index];
            }
            // The system clock is fixed at 166000000. The scan type enum is cast to its integer
            // scan count, and the multilevel-current flag becomes 1 or 0.
            ParamAxs6018 paramAXS = new ParamAxs6018()
                {
                    SrcFreq = vsFreq,
                    BitsCount = scanBdProperty.GrayDepth,
                    DarkerParam = chipProperty.FirstLineDark,
                    DclkDiv = scanBdProperty.DclkUnitCycle,
                    EnMultiI = chipProperty.MultilevelCurrent ? 1 : 0,
                    ExtFrames = chipProperty.AdditionalField,
                    LineBlank = chipProperty.BlackLine,
                    ScanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType,
                    SysClkFreq = 166000000,
                    Tdischarge = chipProperty.DischargeTime,
                    Tcharge = chipProperty.ChargingOften,
                    BitsWeight = bitsWeight
                };
            // The struct form is passed by ref to the following calls. axs6018_GetFreshFreq writes
            // the refresh rate and brightness efficiency straight into the backing fields.
            structParamAxs6018 param = AxsChip6018Conf.GetstructParamAxs6018(paramAXS);
            AxsChip6018Conf.axs6018_GetFreshFreq( ref param, ref _refreshRate,ref _brightEfficiency);
            BlankTime = AxsChip6018Conf.axs6018_GetBlankTime(ref param);
            _totalUnitNumPerSubField = AxsChip6018Conf.axs6018_GetMaxWidth( ref param);
            // The bit order depends only on the scan type and gray depth, not on the weights or
            // frequency.
            AXS6018BitsOrder bitsOrder = AxsChip6018Conf.GetBitsOrder((int)scanBdProperty.StandardLedModuleProp.ScanType, scanBdProperty.GrayDepth);
            scanBdProperty.SubFields = bitsOrder.FrameCount;
            // The first FrameCount slots get BitsNumOneFrame and the rest are zeroed. For example,
            // FrameCount 3, BitsNumOneFrame 5 and length 8 give [5,5,5,0,0,0,0,0]. If FrameCount
            // exceeds the array length, the extra frames get no slot.
            for (int i = 0; i < scanBdProperty.SubFieldPart.Length; i++)
            {
                if (i < bitsOrder.FrameCount)
                {
                    scanBdProperty.SubFieldPart[i] = (byte)bitsOrder.BitsNumOneFrame;
                }
                else
                {
                    scanBdProperty.SubFieldPart[i] = 0;
                }
            }
            return true;
        }
        #endregion
        protected int _totalUnitNumPerSubField = 0;//子场内最大数据宽度
        private float _brightEfficiency = 0.00f;
        protected int _gclkNumPerRef = 0;            //1个Ref内的Gclk个数
        protected int _refNumPerVs = 0;              //1个VS内的Ref个数

        protected int _totalGclkUintNumPerScan = 0;
        public ChipAXS6018ScannerCapability()
        {
        }

        public static float SUBDIFF = 0.15f;//子场亮度差异
    }
}
