    /*
     * Computes ICN3100 scan-board timing figures from a ScanBoardProperty and a field rate and
     * reports them through IScanBoardNewCapability. UpdateParameters does the work: it derives the
     * maximum number of loadable pixels per field and writes that count minus 3 back into the
     * property as TotalGclkUnitNumPerScan. MaxLoadedPixels reads 0 until UpdateParameters has
     * succeeded. Several interface members return fixed values here.
     */
    using System;
    using System.Windows.Forms;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    ///作用：
    ///  根据扫描参数会改变的参数
    /// </summary>
    public class ChipICN3100ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// 一扫内的时间份总数
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;

        /// <summary>
        /// 一个刷新（工作）周期内的Gclk个数
        /// </summary>
        protected int _gclkNumPerRef = 0;

        /// <summary>
        /// 一个场内，刷新（工作）周期个数（2的N次幂）
        /// </summary>
        protected int _refNumPerVs = 0;
        protected int _totalGclkUintNumPerScan = 0;

        //  ----------------------------- 非PPS匹配型 -----------------
        /// <summary>
        /// 数据移出时间份唯一
        /// </summary>
        private byte _dclkUnitCycle = 0;
        private int key =0;
        /// <summary>
        /// 扫描数
        /// </summary>
        private int _scanCount = 0;
        /// <summary>
        /// 场间隔时间
        /// </summary>
        private float _fieldPeriod = 0;

        /// <summary>
        /// 能量效率
        /// </summary>
        private float _brightEfficiency = 0;
 
        /// <summary>
        /// 装载的单元格总个数
        /// </summary>
        private int _maxLoadedPixels = 0;

        /// <summary>
        /// 一扫内的时间份总数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }

        /// <summary>
        /// 接口获取最大加载像素格数
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                return _maxLoadedPixels;
            }
        }

        /// <summary>
        ///亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }

        /// <summary>
        ///是否包含最小OE值
        /// </summary>
        public bool IsHasMinimumOE
        {
            get
            {
                // This chip has no minimum OE, and MinimumOE below is fixed at 0 to match.
                return false;
            }
        }

        /// <summary>
        ///最小OE值
        /// </summary>
        public int MinimumOE
        {
            get
            {
                return 0;
            }
        }


        #region ------------- IScanBoardNewCapability属性接口 -----------
        /// <summary>
        /// 一场里最高支持的灰度等级
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        ///  一扫内的刷新数为几
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        ///  一扫内的Gclk个数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }

        /// <summary>
        /// 一份内的亮灯像素点时间
        /// </summary>
        public int LightTimePerSubField
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 累计时间值
        /// </summary>
        public int TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 亮灯时间2
        /// </summary>
        public int LightTimeNum2
        {
            get
            {
                return 0;
            }
        }
        #endregion

        /// <summary>
        /// 更新计算中需要的参数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {

            if (scanBdProperty == null)
            {
                // A null property returns false before any field changes.
                return false;
            }

            try
            {
                LEDModuleProperty scanInfo = scanBdProperty.StandardLedModuleProp;
                // The ScanType enum value is cast straight to an int and stored as the scan count.
                _scanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType;

                //从扫描单元获得公共参数
                _dclkUnitCycle = scanBdProperty.DclkUnitCycle;

                //目前微调和这里会有一个除记录的操作，还是记录倍数
                int multiple = scanBdProperty.GCLKRate;

                // The field period in milliseconds, so 60 Hz gives about 16.667.
                _fieldPeriod = 1000f / vsFreq;     //实际场频对应的场周期
                // A GCLK rate of 128 adds 255 to the data-clock unit cycle used as key. Any other
                // rate uses the unit cycle unchanged.
                if (multiple == 128)
                {
                    //PWM需要计算每扫刷新数，所以此处选选择最大刷新数量
                    key = _dclkUnitCycle + 255;
                }
                else
                {
                    key = _dclkUnitCycle;
                }
                // The period is scaled by 1e6, 0.02 + 98 × key × 8 is subtracted, and the rest is
                // divided by key × 8 × SerialDotsNumPerColor, truncating toward zero. For example,
                // 60 Hz, key 10 and 16 serial dots give (16666667 − 7840.02) / 1280 ≈ 13014.
                _maxLoadedPixels = (int)((_fieldPeriod * 1E6f - (0.02 + 98 * key * 8)) / (key * 8 * scanBdProperty.StandardLedModuleProp.SerialDotsNumPerColor));
                // Subtracting 3 turns 13014 into 13011. In an unchecked context the ushort cast
                // keeps only the low 16 bits, so larger results wrap.
                scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(_maxLoadedPixels - 3);
                // This chip always switches clear-blank-line off on the property.
                scanBdProperty.IsOpenClearBlankLine = false;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception gives false. The two property writes are the last steps, so a
                // failed calculation leaves them untouched.
                return false;
            }
 
        }

        public static float SUBDIFF = 0.15f;
        /// <summary>
        /// 消隐消掉的时间
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        ChipICN3100Caculator _chipCaculator = new ChipICN3100Caculator();
    }
}
