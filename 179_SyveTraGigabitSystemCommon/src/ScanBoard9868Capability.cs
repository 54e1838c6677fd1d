/*
 * Solves subfield timing for the MY9868, MY9862 and ICN2038 drive chips and exposes the results
 * through IScanBoardCapability properties. UpdateParameters turns the field time into a subfield
 * length in DCLK units and looks up the chip's CDF sum by gray bits and parts per refresh. From
 * that sum it derives the minimum OE and the GCLK count per scan, and then the brightness
 * efficiency. The protected fields are the state that derived classes reuse and overwrite, and the
 * public static SUBDIFF is shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using SyveTra.GigabitSystem.Files;
using Nova.GrayLevelFileInfo;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 当前类为扫描板能力类，实现IScanboardCapability接口，目前用于大9868芯片方案
    /// </summary>
    public class ScanBoard9868Capability : IScanBoardCapability
    {
        private static readonly string COLORTEMP_CDFDATAINFO_FILENAME =
        ConstValue.COMMONDATA_PATH + "\\CDFDataInfo.cdf";
        /// <summary>
        /// Table read by GetMinOE and GetOERatio.
        /// </summary>
        private static readonly string COLORTEMP_CDFDATAINFO_9868FILENAME =
        ConstValue.COMMONDATA_PATH + "\\CDFDataInfo-9868.cdf";
        /// <summary>
        /// Milliseconds held back from each field before it is divided up; read by
        /// GetTotalGclkUnitNumPerScan and GetPatrNumPerRef.
        /// </summary>
        public static float SUBDIFF = 0.05f;
        public static int REFERENCE_CLOCK = 125; //时钟125M

        /// <summary>
        /// Public field that is also exposed through LightTimePerSubField; derived classes write it
        /// directly.
        /// </summary>
        public int _lightTimePerSubField;

        protected int _unitCycle;
        protected int _refreshNum;
        protected int _grayBits;
        protected float _fieldPeriod;
        protected int _scanCount;
        protected int _blankUnitNumPerScan;
        protected int _partNumPerRef;
        protected LowGrayQueryMode _queryMode;

        protected List<OETableItem> _itemList = new List<OETableItem>();

        protected int _subFieldNumPerRef;
        protected int _totalUnitNumOfPerSubField;
        protected int _minOE;
        protected float _brightEfficiency;
        protected int _ctrlEndPoint;
        protected int _totalGclkUnitNumPerScan;
        protected int _totalLightCdfResault;
        protected int _lightTimeNum1;
        protected int _lightTimeNum2;

        /// <summary>
        /// Blanking transfer counts start at 3. ScanBoard9868ACapability reads the current value in
        /// its first pass before replacing it.
        /// </summary>
        protected int _m1TranCntNum = 3;
        protected int _m2TranCntNum = 3;

        /// <summary>
        /// 扫描板属性
        /// </summary>
        protected ScanBoardProperty _scanBdProperty = null;

        public int SubFieldNumPerRef
        {
            get
            {
                return _subFieldNumPerRef;
            }
        }

        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumOfPerSubField;
            }
            set
            {
                _totalUnitNumOfPerSubField = value;
            }
        }

        /// <summary>
        /// Subfield units minus 3, or minus 13 for MY9866 modules once a board property is set:
        /// 1013 units give 1010 or 1000.
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                int result = 0;
                //小27恒流特性更柔和，所以最大消隐比的像素时钟可以多使用10个
                if (_scanBdProperty != null
                    && _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866)
                {
                    result = TotalUnitNumPerSubField - 3 - 10;
                }
                else
                {
                    result = TotalUnitNumPerSubField - 3;
                }

                return result;
            }
        }

        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }

        public bool IsHasMinimumOE
        {
            get
            {
                return true;
            }
        }

        public int MinimumOE
        {
            get
            {
                return _minOE;
            }
        }

        public int LightTimePerSubField
        {
            get
            {
                return _lightTimePerSubField;
            }
            set
            {
                _lightTimePerSubField = value;
            }
        }

        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUnitNumPerScan;
            }
            set
            {
                _totalGclkUnitNumPerScan = value;
            }
        }

        public int TotalLightCdfResault
        {
            get
            {
                return _totalLightCdfResault;
            }
            set
            {
                _totalLightCdfResault = value;
            }
        }

        public int LightTimeNum1
        {
            get
            {
                return _lightTimeNum1;
            }
            set
            {
                _lightTimeNum1 = value;
            }
        }

        public int LightTimeNum2
        {
            get
            {
                return _lightTimeNum2;
            }
            set
            {
                _lightTimeNum2 = value;
            }
        }

        public class SubFieldDistribute
        {
            public List<OETableItem> OEItemList = new List<OETableItem>();

            public float TotalWeight = 0;
        }

        /// <summary>
        /// One entry of an OE time table: index, data bit count (default 1) and weight (default
        /// 15).
        /// </summary>
        public class OETableItem //OE时间表
        {
            public Byte Number; //序号
            public Byte BitCount = 1; //数据位数
            public Byte Weight = 15; //权重
        }

        //此表中有和最小OE或最大OE相等的power用于计算消隐比的总和

        protected static List<OEDiscriptionItem> OEDiscriptionItemList = null;

        public ScanBoard9868Capability()
            : base()
        {
        }

        /// <summary>
        /// Reads the 9868 CDF table and takes the first entry for the gray bits and parts. Returns
        /// (2 * units - ctrlEndPoint / (8 * unitCycle) - 8 / cdfData) / 8, or -1 when the file
        /// fails or no positive entry exists. All divisions are integer, so 8 / cdfData is 0 once
        /// cdfData exceeds 8, and a zero unitCycle throws DivideByZeroException.
        /// </summary>
        private static int GetOERatio(ChipType chipType, int grayBits, int partNumPerRef,
            int totalUnitNumOfPerSubField, int ctrlEndPoint, int unitCycle)
        {
            int cdfData = 0;
            IList<CDFTotalList> listCDFTotal = new List<CDFTotalList>();
            BinarySerialize<IList<CDFTotalList>> loadCDFTotalList =
                new BinarySerialize<IList<CDFTotalList>>();

            if (!loadCDFTotalList.DeSerialize(COLORTEMP_CDFDATAINFO_9868FILENAME
               , ref listCDFTotal))
            {
                return -1;
            }

            for (int i = 0; i < listCDFTotal.Count; i++)
            {
                CDFTotalList cdfTotalItem = listCDFTotal[i];
                if (int.Parse(cdfTotalItem.GrayLevel) == grayBits &&
                    cdfTotalItem.RefreshRate == partNumPerRef)
                {
                    cdfData = cdfTotalItem.CDFData;
                    break;
                }
            }

            if (cdfData <= 0)
            {
                return -1;
            }

            int ratio = totalUnitNumOfPerSubField * 2 - ctrlEndPoint / (8 * unitCycle) - 8 / cdfData;
            ratio = ratio / 8;
            return ratio;
        }

        /// <summary>
        /// Stores the inputs, sizes the subfield, then gets the minimum OE and the efficiency.
        /// False means an unsupported chip, a missing or unmatched table, or an OE below 2.
        /// </summary>
        private bool UpdateParameters(int dclkUnitCycle, int refreshNum, int scanCount
            , int grayBits, float vsFreq, int blankUnitNumPerScan, int partNumPerRef
            , int ctrlEndPoint, ChipType chipType)
        {
            _unitCycle = dclkUnitCycle;
            _refreshNum = refreshNum;
            _ctrlEndPoint = ctrlEndPoint;
            _fieldPeriod = (1000 / vsFreq);
            _scanCount = scanCount;
            _blankUnitNumPerScan = blankUnitNumPerScan;
            if (partNumPerRef < 16)
            {
                partNumPerRef = 16;
            }

            _partNumPerRef = partNumPerRef;
            _grayBits = grayBits;
            // Field time as a multiple of 8, then divided into DCLK units of 8 clocks. At 60 Hz,
            // 32 scan, 16 parts and DCLK unit 2 this is 16208 / 16 = 1013.
            _totalUnitNumOfPerSubField = GetTotalGclkUnitNumPerScan();

            // A zero DCLK unit is treated as 1 only for this division; _unitCycle keeps 0, and
            // GetMinOE uses that.
            if (dclkUnitCycle == 0)
            {
                dclkUnitCycle = 1;
            }
            _totalUnitNumOfPerSubField = _totalUnitNumOfPerSubField / (dclkUnitCycle * 8);
            //如果分给的总点数小于这个点数，则亮度不足以驱动
            if (!GetMinOE(chipType))
            {
                return false;
            }

            // Uses the _minOE that GetMinOE just stored, so it has to come after that call.
            _brightEfficiency = GetBrightEfficiency();

            Debug.WriteLine("dclkUnitCycle:" + dclkUnitCycle.ToString()
                + "  refreshNum:" + refreshNum.ToString()
                + "  scanCount:" + scanCount.ToString()
                + "  grayBits:" + grayBits.ToString()
                + "  vsFreq:" + vsFreq.ToString()
                + "  blankUnitNumPerScan:" + blankUnitNumPerScan.ToString()
                + "  ctrlEndPoint:" + ctrlEndPoint.ToString()
                + "   _totalUnitNumOfPerSubField:" + _totalUnitNumOfPerSubField.ToString()
                + "  _minOE:" + _minOE.ToString()
                + "  _totalGclkUnitNumPerScan:" + _totalGclkUnitNumPerScan.ToString());

            return true;
        }

        /// <summary>
        /// Clears the blank-line flag and passes the board settings to the solver; no results are
        /// written back to scanBdProperty here.
        /// </summary>
        public virtual bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            //是否使能消隐行
            scanBdProperty.IsEnableTranCntNum = false;
            return UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.RefNumPerVs,
                (int)scanBdProperty.StandardLedModuleProp.ScanType, scanBdProperty.GrayDepth,
                vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, scanBdProperty.CtrlEndPoint,
                scanBdProperty.StandardLedModuleProp.DriverChipType);
        }

        /// <summary>
        /// 根据消隐时间计算GclkNumPerScan
        /// </summary>
        /// <returns></returns>
        private int GetTotalGclkUnitNumPerScan()
        {
            float subConstValue = SUBDIFF;//ulitWaitTimeMilli
            float dTime1 = (System.Convert.ToSingle(((_fieldPeriod - subConstValue) * 1000000.0f)));

            float dTime2 = (System.Convert.ToSingle(_partNumPerRef * _scanCount * 2 + 1));
            float nGray = ((int)(dTime1 / dTime2)) / 8 * 8;

            return (int)nGray; //此处取8的倍数
        }

        /// <summary>
        /// minOE * 8 * (2^grayBits - 1) * scan lines, over the field time scaled by 10^6; the 8
        /// multiplies back the factor GetMinOE divided out.
        /// </summary>
        private float GetBrightEfficiency()
        {
            double cdfData = System.Math.Pow(2, _grayBits);

            //计算亮度效率
            float result = Convert.ToSingle((_minOE * 8 * (cdfData - 1) * _scanCount) / (_fieldPeriod * 1000000));
            return result;
        }

        /// <summary>
        /// Only MY9868, MY9862 and ICN2038 are accepted; the first table entry matching gray bits
        /// and parts supplies the CDF sum.
        /// </summary>
        private bool GetMinOE(ChipType chipType)
        {
            int cdfData = 0;
            //根据查表方式获取最小时间
            if (!(chipType == ChipType.Chip_MY9868 || chipType == ChipType.Chip_MY9862 || chipType == ChipType.Chip_ICN2038))
            {
                return false;
            }

            IList<CDFTotalList> listCDFTotal = new List<CDFTotalList>();
            BinarySerialize<IList<CDFTotalList>> loadMbiCDFTotalList =
                new BinarySerialize<IList<CDFTotalList>>();

            if (!loadMbiCDFTotalList.DeSerialize(COLORTEMP_CDFDATAINFO_9868FILENAME
               , ref listCDFTotal))
            {
                return false;
            }

            for (int i = 0; i < listCDFTotal.Count; i++)
            {
                CDFTotalList cdfTotalItem = listCDFTotal[i];
                if (int.Parse(cdfTotalItem.GrayLevel) == _grayBits &&
                    cdfTotalItem.RefreshRate == _partNumPerRef)
                {
                    cdfData = cdfTotalItem.CDFData;
                    break;
                }
            }

            if (cdfData <= 0)
            {
                return false;
            }

            // Twice the subfield clocks, less the control end point and 8, split over the CDF sum
            // and then over 8. With 1013 units, unit cycle 2, end point 0 and a CDF sum of 1000:
            // (32416 - 8) / 1000 = 32, and 32 / 8 = 4.
            int result1 = (_totalUnitNumOfPerSubField * (8 * _unitCycle) * 2 -
                _ctrlEndPoint * (8 * _unitCycle) - 8) / cdfData;
            result1 = result1 / 8;


            // An OE under 2 fails, leaving _minOE and _totalGclkUnitNumPerScan from the last
            // successful call.
            if (result1 < 2)
            {
                return false;
            }

            // GCLK units per scan are the CDF sum times the OE, 4000 in the example.
            _totalGclkUnitNumPerScan = cdfData * result1;
            _minOE = result1;
            return true;
        }

        /// <summary>
        /// Gives how many parts per refresh fit when each part takes shiftUniNum + 4 DCLK units of
        /// 8 clocks. At 60 Hz, DCLK unit 2, 32 scan and 100 shift units: (16,616,667 / 1664 - 1) /
        /// 64 = 156.0, so 156.
        /// </summary>
        public static int GetPatrNumPerRef(int dclkUnitCycle, int scanCount, float vsFreq, int shiftUniNum)
        {
            float f = 1000.0f / vsFreq;
            int shiftPointNum = (int)(((f - SUBDIFF) * 1000000 / (dclkUnitCycle * 8 * (shiftUniNum + 4)) - 1) / (scanCount * 2));
            return shiftPointNum;
        }
    }
}
