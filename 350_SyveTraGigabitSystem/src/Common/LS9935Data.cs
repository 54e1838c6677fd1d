/*
 * Holds, in one serializable object, the byte buffers and the many scalar and list parameters for
 * one LS9935 data set: PM data, three DM blocks, an OE block, a gamma table, and settings that the
 * UI fills in. Almost every member is a plain get/set pair over a private field, and GammaValue is
 * the only setter that checks its input, falling back to 2.8 outside roughly 1.0 to 4.0. CopyTo
 * moves one instance's state into another LS9935Data: byte arrays are copied element by element
 * and two of them are resized, while list properties are handed over by reference, so both objects
 * then share those lists. Clone builds a fresh default instance and fills it through CopyTo. The
 * buffer sizes come from the static DataLength and GamaDataLength values when each instance is
 * constructed.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 功能:接收卡LS9935存储芯片数据
    /// </summary>
    [Serializable]
    public class LS9935Data : ICloneable, ICopy
    {
        /// <summary>
        /// 数据长度
        /// </summary>
        private static int DataLength = 2048;
        /// <summary>
        /// gama长度
        /// </summary>
        private static int GamaDataLength = 512;

        /// <summary>
        /// 425rgb输出顺序 0:RGB 1:GRB 2:BRG 3:BGR 4:RBG 5:GBR
        /// </summary>
        private int _rgbsq = 0;

        /// <summary>
        /// 425rgb输出顺序 0:RGB 1:GRB 2:BRG 3:BGR 4:RBG 5:GBR
        /// </summary>
        public int RGBSQ
        {
            // Returns the stored order code exactly as set; nothing in this class maps it to a
            // channel order, it only carries the number along.
            get
            {
                return _rgbsq;
            }
            // Any int is accepted, so a code outside the six listed in the summary above is kept
            // as given and is passed on by CopyTo like any other value.
            set
            {
                _rgbsq = value;
            }
        }


        /// <summary>
        /// Sized DataLength * 2, which is 4096 bytes, twice the DmFirstData and DmSecondData
        /// blocks. Every new instance, including the fresh object that Clone builds, starts with
        /// this length. CopyTo enlarges a recipient's PmData when the source's array is longer than
        /// it.
        /// </summary>
        private byte[] _pmData = new byte[DataLength * 2];
        /// <summary>
        /// pm数据
        /// </summary>
        public byte[] PmData
        {
            // Hands out the live array, not a copy, so a caller that writes into the returned
            // bytes changes this object's PM data directly.
            get
            {
                return _pmData;
            }
            // Replaces the reference with no length check and no copy, so the caller and this
            // object then share one array. CopyTo reads .Length on this array, so it must not be
            // null when CopyTo or Clone runs.
            set
            {
                _pmData = value;
            }
        }

        /// <summary>
        /// Sized DataLength, which is 2048 bytes. CopyTo copies into the recipient's existing array
        /// without resizing it, so the recipient's DmFirstData must be at least as long as the
        /// source's; otherwise Array.Copy throws ArgumentException.
        /// </summary>
        private byte[] _dmFirstData = new byte[DataLength];
        /// <summary>
        /// dm数据
        /// </summary>
        public byte[] DmFirstData
        {
            // Returns the live array, so writes through it change this object's DM data in place.
            get
            {
                return _dmFirstData;
            }
            // Replacing this with an array longer than 2048 bytes also affects Clone, because
            // Clone copies into a fresh object whose DmFirstData is still 2048 bytes long.
            set
            {
                _dmFirstData = value;
            }
        }


        /// <summary>
        /// Also DataLength (2048) bytes, and CopyTo treats it the same way as DmFirstData: it
        /// copies into the recipient's array without resizing, so the recipient must be at least as
        /// long as the source.
        /// </summary>
        private byte[] _dmSecondData = new byte[DataLength];
        /// <summary>
        /// dm数据
        /// </summary>
        public byte[] DmSecondData
        {
            get
            {
                return _dmSecondData;
            }
            // Stores the given reference as is; a null or longer array changes what CopyTo and
            // Clone can do, as described for the field.
            set
            {
                _dmSecondData = value;
            }
        }


        /// <summary>
        /// Sized DataLength * 2, which is 4096 bytes. Unlike the other DM blocks, CopyTo always
        /// gives the recipient a newly allocated array of the source's length, so this block copies
        /// correctly whatever its length is on either side.
        /// </summary>
        private byte[] _dmThridData = new byte[DataLength * 2];
        /// <summary>
        /// dm数据
        /// </summary>
        public byte[] DmThridData
        {
            get
            {
                return _dmThridData;
            }
            // Because CopyTo reallocates this block on the recipient, an array assigned here to
            // the recipient before a CopyTo call is dropped and replaced by a copy of the
            // source's.
            set
            {
                _dmThridData = value;
            }
        }

        /// <summary>
        /// Fixed at 512 bytes by a literal, not derived from DataLength or GamaDataLength. CopyTo
        /// copies only the overlapping part, which is the shorter of the two objects' lengths, so
        /// differing lengths never make that copy throw.
        /// </summary>
        private byte[] _ls9935OEData = new byte[512];
        /// <summary>
        /// OE数据
        /// </summary>
        public byte[] LS9935OEData
        {
            get
            {
                return _ls9935OEData;
            }
            set
            {
                // Stores the given reference; the next CopyTo uses its length to decide how many
                // OE bytes move between the two objects.
                _ls9935OEData = value;
            }
        }

        /// <summary>
        /// 级数
        /// </summary>
        private int _nBitsNum = 2;
        /// <summary>
        /// 级数
        /// </summary>
        public int BitsNum
        {
            // Defaults to 2 for a new instance, and therefore also for the fresh object that Clone
            // builds before its values are overwritten.
            get
            {
                return _nBitsNum;
            }
            set
            {
                // No range check; any int, including zero or a negative value, is stored and later
                // copied as given.
                _nBitsNum = value;
            }
        }

        /// <summary>
        /// 子场数
        /// </summary>
        private int _nSubFrameNum = 3;
        /// <summary>
        /// 子场数
        /// </summary>
        public int SubFrameNum
        {
            // Defaults to 3. Nothing here ties it to BitsNum or to the size of any buffer.
            get
            {
                return _nSubFrameNum;
            }
            set
            {
                // Stored without validation, like BitsNum.
                _nSubFrameNum = value;
            }
        }

        /// <summary>
        /// [一个系数]
        /// </summary>
        private int _nFactor = 0;
        /// <summary>
        /// [一个系数] (系统时钟频率*10000*帧频)/R
        /// </summary>
        public int Factor
        {
            // The formula in the summary is not evaluated anywhere in this class: Factor stays 0
            // until a caller assigns it and is never derived from SystemClock or FriedFreuquance
            // here.
            get
            {
                return _nFactor;
            }
            set
            {
                // Plain assignment, so after a change to SystemClock or FriedFreuquance the caller
                // must recompute and set Factor itself to keep the three values consistent.
                _nFactor = value;
            }
        }

        /// <summary>
        /// [一个系数分频系数]
        /// </summary>
        private int _frequenceDivsion = 0;
        /// <summary>
        /// [一个系数分频系数]
        /// </summary>
        public int FrequenceDivsion
        {
            // Holds a divider value next to Factor; it starts at 0 and is copied by CopyTo without
            // being checked against Factor.
            get
            {
                return _frequenceDivsion;
            }
            set
            {
                _frequenceDivsion = value;
            }
        }

        /// <summary>
        /// 帧频
        /// </summary>
        private int _friedFreuquance = 60;
        /// <summary>
        /// 帧频[通过界面传入]
        /// </summary>
        public int FriedFreuquance
        {
            // Defaults to 60. The setter accepts any int, zero included, so any division by this
            // value happens outside this class.
            get
            {
                return _friedFreuquance;
            }
            set
            {
                _friedFreuquance = value;
            }
        }

        /// <summary>
        /// 系统时钟
        /// </summary>
        private int _systemClock = 0;
        /// <summary>
        /// 系统时钟[通过界面传入]
        /// </summary>
        public int SystemClock
        {
            // Starts at 0 until the UI sets it; like the other clock values, it is only stored and
            // copied here.
            get
            {
                return _systemClock;
            }
            set
            {
                _systemClock = value;
            }
        }

        /// <summary>
        /// 列移位列表[根据接收卡版本不同，传递不同的列表]
        /// </summary>
        private List<double> _shiftClockList = new List<double>();
        /// <summary>
        /// 列移位[通过界面传入]
        /// </summary>
        public List<double> ShiftClockList
        {
            // Each instance starts with its own empty list. CopyTo assigns this same list object
            // to the recipient, so after a copy or Clone, adding to or clearing one object's list
            // changes the other's too.
            get
            {
                return _shiftClockList;
            }
            set
            {
                // Accepts null as well as a list; CopyTo would pass a null on to the recipient
                // unchanged.
                _shiftClockList = value;
            }
        }

        /// <summary>
        /// 列移位[根据接收卡版本不同，传递不同的内容]
        /// </summary>
        private double _shiftClock = 0;
        /// <summary>
        /// 列移位[通过界面传入]
        /// </summary>
        public double ShiftClock
        {
            // A single double kept beside ShiftClockList; no code in this class checks that it is
            // one of the list's entries.
            get
            {
                return _shiftClock;
            }
            set
            {
                _shiftClock = value;
            }
        }

        /// <summary>
        /// 起始刷新率[根据接收卡版本不同，传递不同的内容]
        /// </summary>
        private int _starRefreshRate = 0;

        /// <summary>
        /// 起始刷新率[通过界面传入]
        /// </summary>
        public int StarRefreshRate
        {
            // Scalar start rate; kept separate from StarRefreshRateList, and the two are never
            // cross-checked here.
            get
            {
                return _starRefreshRate;
            }
            set
            {
                _starRefreshRate = value;
            }
        }

        /// <summary>
        /// 起始刷新率列表[根据接收卡版本不同，传递不同的内容]
        /// </summary>
        private List<int> _starRefreshRateList = new List<int>();
        /// <summary>
        /// 起始刷新率[通过界面传入]
        /// </summary>
        public List<int> StarRefreshRateList
        {
            // This list object is shared by reference with any object that CopyTo fills from this
            // one, in the same way as ShiftClockList.
            get
            {
                return _starRefreshRateList;
            }
            set
            {
                _starRefreshRateList = value;
            }
        }

        /// <summary>
        /// 最大刷新率[根据接收卡版本不同，传递不同的内容]
        /// </summary>
        private int _maxRefreshRate = 0;
        /// <summary>
        /// 最大刷新率[通过界面传入]
        /// </summary>
        public int MaxRefreshRate
        {
            // Starts at 0. No code here compares it with StarRefreshRate, so a maximum below the
            // start value is stored as given.
            get
            {
                return _maxRefreshRate;
            }
            set
            {
                _maxRefreshRate = value;
            }
        }

        /// <summary>
        /// 最大刷新率列表[根据接收卡版本不同，传递不同的内容]
        /// </summary>
        private List<int> _maxRefreshRateList = new List<int>();
        /// <summary>
        /// 最大刷新率[通过界面传入]
        /// </summary>
        public List<int> MaxRefreshRateList
        {
            // Shared by reference after CopyTo, like the other candidate lists.
            get
            {
                return _maxRefreshRateList;
            }
            set
            {
                _maxRefreshRateList = value;
            }
        }

        /// <summary>
        /// 最高位数[根据接收卡版本不同，传递不同的内容]
        /// </summary>
        private int _highNumber = 0;
        /// <summary>
        /// 最高位数[通过界面传入]
        /// </summary>
        public int HighNumber
        {
            // Stored and copied unchecked; nothing in this class confirms it is an entry of
            // HighNumberList.
            get
            {
                return _highNumber;
            }
            set
            {
                _highNumber = value;
            }
        }

        /// <summary>
        /// 最高位数列表[根据接收卡版本不同，传递不同的内容]
        /// </summary>
        private List<int> _highNumberList = new List<int>();
        /// <summary>
        /// 最高位数列表[通过界面传入]
        /// </summary>
        public List<int> HighNumberList
        {
            // A fresh empty list per instance, but shared with the target object once CopyTo or
            // Clone has run.
            get
            {
                return _highNumberList;
            }
            set
            {
                _highNumberList = value;
            }
        }

        /// <summary>
        /// 正向扫描数量[通过界面传入]
        /// </summary>
        private int _positiveScan = 0;
        /// <summary>
        /// 正向扫描数量[通过界面传入]
        /// </summary>
        public int PositiveScan
        {
            // Positive and negative scan counts are separate ints. CopyTo copies both, but it does
            // so further down than the fields' order here, next to the data-phase values.
            get
            {
                return _positiveScan;
            }
            set
            {
                _positiveScan = value;
            }
        }

        /// <summary>
        /// 反向扫描数量[通过界面传入]
        /// </summary>
        private int _negetiveScan = 0;
        /// <summary>
        /// 反向扫描数量[通过界面传入]
        /// </summary>
        public int NegetiveScan
        {
            // No sign or range check, so a negative count is stored as given.
            get
            {
                return _negetiveScan;
            }
            set
            {
                _negetiveScan = value;
            }
        }

        /// <summary>
        /// 灯管亮度[通过界面传入]
        /// </summary>
        private int _brightnessEfficiency = 0;
        /// <summary>
        /// 灯管亮度[通过界面传入]
        /// </summary>
        public int BrightnessEfficiency
        {
            // Plain int brightness value, 0 by default, with no clamp in the setter.
            get
            {
                return _brightnessEfficiency;
            }
            set
            {
                _brightnessEfficiency = value;
            }
        }

        /// <summary>
        /// 移位个数[根据接收卡版本不同，传递不同的内容]
        /// </summary>
        private int _shiftLength = 0;
        /// <summary>
        /// 移位个数[通过界面传入]
        /// </summary>
        public int ShiftLenth
        {
            // Starts at 0; CopyTo reads and writes it through this property.
            get
            {
                return _shiftLength;
            }
            set
            {
                _shiftLength = value;
            }
        }

        /// <summary>
        /// 扫描类型[通过界面传入]
        /// </summary>
        private int _scanType = 0;
        /// <summary>
        /// 扫描类型[通过界面传入]
        /// </summary>
        public int ScanType
        {
            // Stored as a raw int code; this class attaches no meaning to particular values.
            get
            {
                return _scanType;
            }
            set
            {
                _scanType = value;
            }
        }

        /// <summary>
        /// gamma起始点[通过界面传入]
        /// </summary>
        private int _gammaStartValue = 0;
        /// <summary>
        /// gamma起始点[通过界面传入]
        /// </summary>
        public int GammaStartValue
        {
            // Gamma start point, maximum and shift are independent ints; no rule here keeps the
            // start at or below the maximum.
            get
            {
                return _gammaStartValue;
            }
            set
            {
                _gammaStartValue = value;
            }
        }

        /// <summary>
        /// gamma最大值[通过界面传入]
        /// </summary>
        private int _gammaMaxValue = 0;
        /// <summary>
        /// gamma最大值[通过界面传入]
        /// </summary>
        public int GammaMaxValue
        {
            // Starts at 0 like the other gamma settings, so a new object's maximum is 0 until it
            // is assigned.
            get
            {
                return _gammaMaxValue;
            }
            set
            {
                _gammaMaxValue = value;
            }
        }

        /// <summary>
        /// gamma位移[通过界面传入]
        /// </summary>
        private int _gammaShift = 0;
        /// <summary>
        /// gamma位移[通过界面传入]
        /// </summary>
        public int GammaShift
        {
            // Stored without validation and copied with the other gamma values.
            get
            {
                return _gammaShift;
            }
            set
            {
                _gammaShift = value;
            }
        }

        /// <summary>
        /// Sized GamaDataLength, which is 512 bytes. CopyTo copies as many bytes as the recipient's
        /// table holds, reading them from the source, so the source table must be at least as long
        /// as the recipient's or Array.Copy throws.
        /// </summary>
        private byte[] _gameTable = new byte[GamaDataLength];
        /// <summary>
        /// gameTable数据
        /// </summary>
        public byte[] GameTable
        {
            // Returns the live array; writing into it changes this object's gamma table in place.
            get
            {
                return _gameTable;
            }
            // Replacing this with a shorter array on an object used as a CopyTo source, including
            // the source of a Clone whose fresh table is 512 bytes, breaks the length rule
            // described at the field.
            set
            {
                _gameTable = value;
            }
        }

        /// <summary>
        /// gamma值[通过界面传入]
        /// </summary>
        private float _gammaValue = 2.8f;
        /// <summary>
        /// gamma值[通过界面传入]
        /// </summary>
        public float GammaValue
        {
            // Always returns a value that passed the setter's check, or the 2.8 fallback; the
            // field's initial value is also 2.8.
            get
            {
                return _gammaValue;
            }
            set
            {
                // The value is scaled by 10 and truncated toward zero before the bounds test. For
                // example, 0.99 gives 9.9, truncated to 9, which is below 10 and rejected. 1.0
                // gives 10, which is accepted. 4.05 gives 40.5, truncated to 40, which is
                // accepted. 4.2f gives about 41.99, truncated to 41, which is rejected. So values
                // slightly above 4.0 still pass.
                if ((int)(value * 10d) < 10 || (int)(value * 10d) > 40)
                {
                    // An out-of-range value does not keep the previous setting; it resets it to
                    // 2.8.
                    _gammaValue = 2.8f;
                    // Returning here stops the out-of-range value from reaching the assignment
                    // below.
                    return;
                }
                // Only values whose truncated tenths fall in 10 to 40 are stored. Since CopyTo
                // assigns through this setter, an already accepted value passes the check again
                // unchanged.
                _gammaValue = value;
            }
        }

        /// <summary>
        /// 对比度[通过界面传入]
        /// </summary>
        private int _contrastValue = 0;
        /// <summary>
        /// 对比度[通过界面传入]
        /// </summary>
        public int ContrastValue
        {
            // Contrast is stored as a raw int with no range enforced here.
            get
            {
                return _contrastValue;
            }
            set
            {
                _contrastValue = value;
            }
        }

        /// <summary>
        /// 最大亮度[通过界面传入]
        /// </summary>
        private int _maxBrightness = 0;
        /// <summary>
        /// 最大亮度[通过界面传入]
        /// </summary>
        public int MaxBrightness
        {
            // Maximum brightness is kept apart from BrightnessEfficiency, and the two are never
            // compared in this class.
            get
            {
                return _maxBrightness;
            }
            set
            {
                _maxBrightness = value;
            }
        }

        /// <summary>
        /// 是否简约模式[通过界面传入]
        /// </summary>
        private bool _isSimplyfy = false;
        /// <summary>
        /// 是否简约模式[通过界面传入]
        /// </summary>
        public bool IsSimplyfy
        {
            // Simple-mode flag, false by default; CopyTo carries it over like the other booleans.
            get
            {
                return _isSimplyfy;
            }
            set
            {
                _isSimplyfy = value;
            }
        }

        /// <summary>
        /// R跳变点1[通过界面传入]
        /// </summary>
        private double _redJumpOne = 0;
        /// <summary>
        /// R跳变点1[通过界面传入]
        /// </summary>
        public double RedJumpOne
        {
            // The four R jump points are independent doubles, with no ordering enforced between
            // them. The G and B groups below follow the same pattern, and CopyTo copies all
            // twelve.
            get
            {
                return _redJumpOne;
            }
            set
            {
                _redJumpOne = value;
            }
        }

        /// <summary>
        /// R跳变点2[通过界面传入]
        /// </summary>
        private double _redJumpTwo = 0;
        /// <summary>
        /// R跳变点2[通过界面传入]
        /// </summary>
        public double RedJumpTwo
        {
            // Stored as given, so the second point can be below the first.
            get
            {
                return _redJumpTwo;
            }
            set
            {
                _redJumpTwo = value;
            }
        }

        /// <summary>
        /// R跳变点3[通过界面传入]
        /// </summary>
        private double _redJumpThree = 0;
        /// <summary>
        /// R跳变点3[通过界面传入]
        /// </summary>
        public double RedJumpThree
        {
            get
            {
                return _redJumpThree;
            }
            set
            {
                _redJumpThree = value;
            }
        }
        /// <summary>
        /// R跳变点4[通过界面传入]
        /// </summary>
        private double _redJumpFour = 0;
        /// <summary>
        /// R跳变点4[通过界面传入]
        /// </summary>
        public double RedJumpFour
        {
            get
            {
                return _redJumpFour;
            }
            set
            {
                _redJumpFour = value;
            }
        }

        /// <summary>
        /// G跳变点1[通过界面传入]
        /// </summary>
        private double _greenJumpOne = 0;
        /// <summary>
        /// G跳变点1[通过界面传入]
        /// </summary>
        public double GreenJumpOne
        {
            // Green jump points mirror the red ones: four unchecked doubles, all 0 by default.
            get
            {
                return _greenJumpOne;
            }
            set
            {
                _greenJumpOne = value;
            }
        }


        /// <summary>
        /// G跳变点2[通过界面传入]
        /// </summary>
        private double _greenJumpTwo = 0;
        /// <summary>
        /// G跳变点2[通过界面传入]
        /// </summary>
        public double GreenJumpTwo
        {
            get
            {
                return _greenJumpTwo;
            }
            set
            {
                _greenJumpTwo = value;
            }
        }

        /// <summary>
        /// G跳变点3[通过界面传入]
        /// </summary>
        private double _greenJumpThree = 0;
        /// <summary>
        /// G跳变点3[通过界面传入]
        /// </summary>
        public double GreenJumpThree
        {
            get
            {
                return _greenJumpThree;
            }
            set
            {
                _greenJumpThree = value;
            }
        }

        /// <summary>
        /// G跳变点4[通过界面传入]
        /// </summary>
        private double _greenJumpFour = 0;
        /// <summary>
        /// G跳变点4[通过界面传入]
        /// </summary>
        public double GreenJumpFour
        {
            get
            {
                return _greenJumpFour;
            }
            set
            {
                _greenJumpFour = value;
            }
        }

        /// <summary>
        /// B跳变点1[通过界面传入]
        /// </summary>
        private double _blueJumpOne = 0;
        /// <summary>
        /// B跳变点1[通过界面传入]
        /// </summary>
        public double BlueJumpOne
        {
            // Blue jump points, again four unchecked doubles copied one by one in CopyTo.
            get
            {
                return _blueJumpOne;
            }
            set
            {
                _blueJumpOne = value;
            }
        }

        /// <summary>
        /// B跳变点2[通过界面传入]
        /// </summary>
        private double _blueJumpTwo = 0;
        /// <summary>
        /// B跳变点2[通过界面传入]
        /// </summary>
        public double BlueJumpTwo
        {
            get
            {
                return _blueJumpTwo;
            }
            set
            {
                _blueJumpTwo = value;
            }
        }

        /// <summary>
        /// B跳变点3[通过界面传入]
        /// </summary>
        private double _blueJumpThree = 0;
        /// <summary>
        /// B跳变点3[通过界面传入]
        /// </summary>
        public double BlueJumpThree
        {
            get
            {
                return _blueJumpThree;
            }
            set
            {
                _blueJumpThree = value;
            }
        }

        /// <summary>
        /// B跳变点4[通过界面传入]
        /// </summary>
        private double _blueJumpFour = 0;
        /// <summary>
        /// B跳变点4[通过界面传入]
        /// </summary>
        public double BlueJumpFour
        {
            get
            {
                return _blueJumpFour;
            }
            set
            {
                _blueJumpFour = value;
            }
        }


        /// <summary>
        /// R补偿[不参与计算，此处不处理]
        /// </summary>
        private double _redCompsentionOne = 0;
        /// <summary>
        /// R补偿[不参与计算，此处不处理]
        /// </summary>
        public double RedCompsentionOne
        {
            // Although the summary says it takes no part in calculation, CopyTo still copies it
            // along with the G and B compensation values.
            get
            {
                return _redCompsentionOne;
            }
            set
            {
                _redCompsentionOne = value;
            }
        }


        /// <summary>
        /// G补偿[不参与计算，此处不处理]
        /// </summary>
        private double _greenCompsentionOne = 0;
        /// <summary>
        /// G补偿[不参与计算，此处不处理]
        /// </summary>
        public double GreenCompsentionOne
        {
            get
            {
                return _greenCompsentionOne;
            }
            set
            {
                _greenCompsentionOne = value;
            }
        }

        /// <summary>
        /// B补偿[不参与计算，此处不处理]
        /// </summary>
        private double _blueCompsentionOne = 0;
        /// <summary>
        /// B补偿[不参与计算，此处不处理]
        /// </summary>
        public double BlueCompsentionOne
        {
            get
            {
                return _blueCompsentionOne;
            }
            set
            {
                _blueCompsentionOne = value;
            }
        }

        /// <summary>
        /// 补偿
        /// </summary>
        private double _compensateValue = 0;
        /// <summary>
        /// 补偿
        /// </summary>
        public double CompensateValue
        {
            // A single compensation double, separate from the per-colour compensation values above
            // and copied earlier than them in CopyTo.
            get
            {
                return _compensateValue;
            }
            set
            {
                _compensateValue = value;
            }
        }

        /// <summary>
        /// 消隐脉宽
        /// </summary>
        private int _minWidth = 0;
        /// <summary>
        /// 消隐脉宽
        /// </summary>
        public int MinWidth
        {
            // Blanking width; starts at 0 and is stored without a range check.
            get
            {
                return _minWidth;
            }
            set
            {
                _minWidth = value;
            }
        }

        /// <summary>
        /// OE脉宽
        /// </summary>
        private int _OEHiLevel = 0;
        /// <summary>
        /// OE脉宽
        /// </summary>
        public int OEHiLevel
        {
            // OE high-level width and OE low-level interval are separate ints; nothing here
            // relates them to the contents of the LS9935OEData buffer.
            get
            {
                return _OEHiLevel;
            }
            set
            {
                _OEHiLevel = value;
            }
        }

        /// <summary>
        /// OE间隔
        /// </summary>
        private int _OELoLevel = 0;
        /// <summary>
        /// OE间隔
        /// </summary>
        public int OELoLevel
        {
            // Stored unchecked; CopyTo copies it right after OEHiLevel.
            get
            {
                return _OELoLevel;
            }
            set
            {
                _OELoLevel = value;
            }
        }

        /// <summary>
        /// 时钟相位
        /// </summary>
        private int _clockPhase = 0;
        /// <summary>
        /// 时钟相位
        /// </summary>
        public int ClockPhase
        {
            // Clock phase as a raw int, separate from LineClockPhase further down.
            get
            {
                return _clockPhase;
            }
            set
            {
                _clockPhase = value;
            }
        }

        /// <summary>
        /// 阴影区
        /// </summary>
        private int _shadowZone = 0;
        /// <summary>
        /// 阴影区
        /// </summary>
        public int ShadowZone
        {
            // The shadow zone and its three zero values are stored independently; no code here
            // requires the values to match the zone setting.
            get
            {
                return _shadowZone;
            }
            set
            {
                _shadowZone = value;
            }
        }

        /// <summary>
        /// 阴影区0值
        /// </summary>
        private int _shadowZeroVal0 = 0;
        /// <summary>
        /// 阴影区0值
        /// </summary>
        public int ShadowZeroVal0
        {
            // The first of the three shadow-zone values, copied in order with the other two.
            get
            {
                return _shadowZeroVal0;
            }
            set
            {
                _shadowZeroVal0 = value;
            }
        }

        /// <summary>
        /// 阴影区1值
        /// </summary>
        private int _shadowZeroVal1 = 0;
        /// <summary>
        /// 阴影区1值
        /// </summary>
        public int ShadowZeroVal1
        {
            get
            {
                return _shadowZeroVal1;
            }
            set
            {
                _shadowZeroVal1 = value;
            }
        }

        /// <summary>
        /// 阴影区2值
        /// </summary>
        private int _shadowZeroVal2 = 0;
        /// <summary>
        /// 阴影区2值
        /// </summary>
        public int ShadowZeroVal2
        {
            get
            {
                return _shadowZeroVal2;
            }
            set
            {
                _shadowZeroVal2 = value;
            }
        }

        /// <summary>
        /// 行阴影
        /// </summary>
        private int _rowShadow = 0;
        /// <summary>
        /// 行阴影
        /// </summary>
        public int RowShadow
        {
            // Row shadow, line charge and ShadowThree are three more raw ints, each 0 by default.
            get
            {
                return _rowShadow;
            }
            set
            {
                _rowShadow = value;
            }
        }

        /// <summary>
        /// 行充电
        /// </summary>
        private int _lineCharge = 0;
        /// <summary>
        /// 行充电
        /// </summary>
        public int LineCharge
        {
            get
            {
                return _lineCharge;
            }
            set
            {
                _lineCharge = value;
            }
        }

        /// <summary>
        /// 消隐
        /// </summary>
        private int _shadowThree = 0;
        /// <summary>
        /// 消隐
        /// </summary>
        public int ShadowThree
        {
            get
            {
                return _shadowThree;
            }
            set
            {
                _shadowThree = value;
            }
        }

        /// <summary>
        /// 错误数
        /// </summary>
        private int _errorBegin = 0;
        /// <summary>
        /// 错误数
        /// </summary>
        public int ErrorBegin
        {
            // Holds a count as an int that callers assign; this class never increments it.
            get
            {
                return _errorBegin;
            }
            set
            {
                _errorBegin = value;
            }
        }

        /// <summary>
        /// 是否为新版本PCB板子
        /// </summary>
        private bool _isNewPcbVersion = false;
        /// <summary>
        /// 是否为新版本PCB板子
        /// </summary>
        public bool IsNewPcbVersion
        {
            // False by default. No property in this class changes its behaviour based on this
            // flag; it is only stored and copied.
            get
            {
                return _isNewPcbVersion;
            }
            set
            {
                _isNewPcbVersion = value;
            }
        }

        /// <summary>
        /// 工作模式值
        /// </summary>
        private int _modeValue = 0;
        /// <summary>
        /// 工作模式值
        /// </summary>
        public int ModeValue
        {
            // Holds a mode value as an int; nothing checks that it is a valid position in
            // ModeList.
            get
            {
                return _modeValue;
            }
            set
            {
                _modeValue = value;
            }
        }

        /// <summary>
        /// 工作模式列表
        /// </summary>
        private List<string> _modeList = new List<string>();
        /// <summary>
        /// 工作模式列表
        /// </summary>
        public List<string> ModeList
        {
            // The mode names list is shared by reference after CopyTo, like the other lists, so
            // the copy sees later edits to the source's list.
            get
            {
                return _modeList;
            }
            set
            {
                _modeList = value;
            }
        }

        /// <summary>
        /// 行消影是否正常
        /// </summary>
        private bool _isLineShadowOK = false;
        /// <summary>
        /// 行消影是否正常
        /// </summary>
        public bool IsLineShadowOK
        {
            // A status flag that callers set; this class does not compute it.
            get
            {
                return _isLineShadowOK;
            }
            set
            {
                _isLineShadowOK = value;
            }
        }

        /// <summary>
        /// 是否为行切换
        /// </summary>
        private bool _isRowSwitch = false;
        /// <summary>
        /// 是否为行切换
        /// </summary>
        public bool IsRowSwitch
        {
            // Kept separate from SelectRowSwitch; setting one never changes the other.
            get
            {
                return _isRowSwitch;
            }
            set
            {
                _isRowSwitch = value;
            }
        }

        /// <summary>
        /// 行切换选择
        /// </summary>
        private int _selectRowSwitch = 0;
        /// <summary>
        /// 行切换选择
        /// </summary>
        public int SelectRowSwitch
        {
            // Raw selection value, copied together with Select32Port near the start of the scalar
            // block in CopyTo.
            get
            {
                return _selectRowSwitch;
            }
            set
            {
                _selectRowSwitch = value;
            }
        }

        /// <summary>
        /// 数码
        /// </summary>
        private int _select32Port = 0;
        /// <summary>
        /// 数码
        /// </summary>
        public int Select32Port
        {
            // Stored unchecked, like the other selectors.
            get
            {
                return _select32Port;
            }
            set
            {
                _select32Port = value;
            }
        }

        /// <summary>
        /// 首行消影R
        /// </summary>
        private int _firstLineRed = 0;
        /// <summary>
        /// 首行消影R
        /// </summary>
        public int FirstLineRed
        {
            // First-line R, G and B values are three separate ints, each 0 by default.
            get
            {
                return _firstLineRed;
            }
            set
            {
                _firstLineRed = value;
            }
        }

        /// <summary>
        /// 首行消影G
        /// </summary>
        private int _firstLineGreen = 0;
        /// <summary>
        /// 首行消影G
        /// </summary>
        public int FirstLineGreen
        {
            get
            {
                return _firstLineGreen;
            }
            set
            {
                _firstLineGreen = value;
            }
        }

        /// <summary>
        /// 首行消影B
        /// </summary>
        private int _firstLineBlue = 0;
        /// <summary>
        /// 首行消影B
        /// </summary>
        public int FirstLineBlue
        {
            get
            {
                return _firstLineBlue;
            }
            set
            {
                _firstLineBlue = value;
            }
        }

        /// <summary>
        /// 电流正常R
        /// </summary>
        private int _currentRed = 0;
        /// <summary>
        /// 电流正常R
        /// </summary>
        public int CurrentRed
        {
            // Current R, G and B values are plain ints with no range check.
            get
            {
                return _currentRed;
            }
            set
            {
                _currentRed = value;
            }
        }

        /// <summary>
        /// 电流正常G
        /// </summary>
        private int _currentGreen = 0;
        /// <summary>
        /// 电流正常G
        /// </summary>
        public int CurrentGreen
        {
            get
            {
                return _currentGreen;
            }
            set
            {
                _currentGreen = value;
            }
        }

        /// <summary>
        /// 电流正常B
        /// </summary>
        private int _currentBlue = 0;
        /// <summary>
        /// 电流正常B
        /// </summary>
        public int CurrentBlue
        {
            get
            {
                return _currentBlue;
            }
            set
            {
                _currentBlue = value;
            }
        }

        /// <summary>
        /// 数据延时R
        /// </summary>
        private int _rDataPhase = 0;
        /// <summary>
        /// 数据延时R
        /// </summary>
        public int RDataPhase
        {
            // Per-colour data delays for R, G and B; each is stored as given.
            get
            {
                return _rDataPhase;
            }
            set
            {
                _rDataPhase = value;
            }
        }

        /// <summary>
        /// 数据延时G
        /// </summary>
        private int _gDataPhase = 0;
        /// <summary>
        /// 数据延时G
        /// </summary>
        public int GDataPhase
        {
            get
            {
                return _gDataPhase;
            }
            set
            {
                _gDataPhase = value;
            }
        }

        /// <summary>
        /// 数据延时B
        /// </summary>
        private int _bDataPhase = 0;
        /// <summary>
        /// 数据延时B
        /// </summary>
        public int BDataPhase
        {
            get
            {
                return _bDataPhase;
            }
            set
            {
                _bDataPhase = value;
            }
        }

        /// <summary>
        /// 高频状态
        /// </summary>
        private int _highFrequenceStatus = 0;
        /// <summary>
        /// 高频状态
        /// </summary>
        public int HighFrequenceStatus
        {
            // High-frequency status as a raw int, kept apart from TotalNumber.
            get
            {
                return _highFrequenceStatus;
            }
            set
            {
                _highFrequenceStatus = value;
            }
        }

        /// <summary>
        /// 9739模式
        /// </summary>
        private int _mode9739 = 0;
        /// <summary>
        /// 9739模式
        /// </summary>
        public int Mode9739
        {
            // Mode value stored and copied without interpretation.
            get
            {
                return _mode9739;
            }
            set
            {
                _mode9739 = value;
            }
        }

        /// <summary>
        /// 透传模式 0:关闭 1:开启
        /// </summary>
        private int _passThroughMode = 0;
        /// <summary>
        /// 透传模式 0:关闭 1:开启
        /// </summary>
        public int PassThroughMode
        {
            // The summary lists 0 and 1, but the setter accepts any int.
            get
            {
                return _passThroughMode;
            }
            set
            {
                _passThroughMode = value;
            }
        }

        /// <summary>
        /// 控制盒刷新率修正值
        /// </summary>
        private int _fixValue = 0;
        /// <summary>
        /// 控制盒刷新率修正值
        /// </summary>
        public int FixValue
        {
            // Correction value, 0 by default and stored without bounds.
            get
            {
                return _fixValue;
            }
            set
            {
                _fixValue = value;
            }
        }

        /// <summary>
        /// RO系数 0.的形式
        /// </summary>
        private double _roscale = 0;
        /// <summary>
        /// RO系数  0.的形式
        /// </summary>
        public double ROScale
        {
            // A double; no code here enforces the fractional form that the summary describes.
            get
            {
                return _roscale;
            }
            set
            {
                _roscale = value;
            }
        }

        /// <summary>
        /// 列消影上拉点一
        /// </summary>
        private int _colEliminateUpPointOne = 0;
        /// <summary>
        /// 列消影上拉点一
        /// </summary>
        public int ColEliminateUpPointOne
        {
            // The three column pull-up points are separate ints. The voltage, threshold and drive
            // triples below follow the same unchecked pattern.
            get
            {
                return _colEliminateUpPointOne;
            }
            set
            {
                _colEliminateUpPointOne = value;
            }
        }

        /// <summary>
        /// 列消影上拉点二
        /// </summary>
        private int _colEliminateUpPointTwo = 0;
        /// <summary>
        /// 列消影上拉点二
        /// </summary>
        public int ColEliminateUpPointTwo
        {
            get
            {
                return _colEliminateUpPointTwo;
            }
            set
            {
                _colEliminateUpPointTwo = value;
            }
        }

        /// <summary>
        /// 列消影上下拉电压三
        /// </summary>
        private int _colEliminateUpPointThree = 0;
        /// <summary>
        /// 列消影上下拉电压三
        /// </summary>
        public int ColEliminateUpPointThree
        {
            get
            {
                return _colEliminateUpPointThree;
            }
            set
            {
                _colEliminateUpPointThree = value;
            }
        }

        /// <summary>
        /// 列消影上下拉驱动一
        /// </summary>
        private int _colUpVoltageOne = 0;
        /// <summary>
        /// 列消影上下拉驱动一
        /// </summary>
        public int ColUpVoltageOne
        {
            // Column voltage triple, each element copied individually in CopyTo.
            get
            {
                return _colUpVoltageOne;
            }
            set
            {
                _colUpVoltageOne = value;
            }
        }

        /// <summary>
        /// 列消影上下拉驱动二
        /// </summary>
        private int _colUpVoltageTwo = 0;
        /// <summary>
        /// 列消影上下拉驱动二
        /// </summary>
        public int ColUpVoltageTwo
        {
            get
            {
                return _colUpVoltageTwo;
            }
            set
            {
                _colUpVoltageTwo = value;
            }
        }

        /// <summary>
        /// 列消影上下拉驱动三
        /// </summary>
        private int _colUpVoltageThree = 0;
        /// <summary>
        /// 列消影上下拉驱动三
        /// </summary>
        public int ColUpVoltageThree
        {
            get
            {
                return _colUpVoltageThree;
            }
            set
            {
                _colUpVoltageThree = value;
            }
        }

        /// <summary>
        /// 电流信号阈值电压一
        /// </summary>
        private int _currentThresholdVoltateOne = 0;
        /// <summary>
        /// 电流信号阈值电压一
        /// </summary>
        public int CurrentThresholdVoltateOne
        {
            // Threshold voltage triple; the setters do not clamp the values.
            get
            {
                return _currentThresholdVoltateOne;
            }
            set
            {
                _currentThresholdVoltateOne = value;
            }
        }

        /// <summary>
        /// 电流信号阈值电压二
        /// </summary>
        private int _currentThresholdVoltateTwo = 0;
        /// <summary>
        /// 电流信号阈值电压二
        /// </summary>
        public int CurrentThresholdVoltateTwo
        {
            get
            {
                return _currentThresholdVoltateTwo;
            }
            set
            {
                _currentThresholdVoltateTwo = value;
            }
        }

        /// <summary>
        /// 电流信号阈值电压三
        /// </summary>
        private int _currentThresholdVoltateThree = 0;
        /// <summary>
        /// 电流信号阈值电压三
        /// </summary>
        public int CurrentThresholdVoltateThree
        {
            get
            {
                return _currentThresholdVoltateThree;
            }
            set
            {
                _currentThresholdVoltateThree = value;
            }
        }

        /// <summary>
        /// 列消影上下驱动电压一
        /// </summary>
        private int _colUpDriveOne = 0;
        /// <summary>
        /// 列消影上下驱动电压一
        /// </summary>
        public int ColUpDriveOne
        {
            // Column drive triple, again three independent ints.
            get
            {
                return _colUpDriveOne;
            }
            set
            {
                _colUpDriveOne = value;
            }
        }

        /// <summary>
        /// 列消影上下驱动电压二
        /// </summary>
        private int _colUpDriveTwo = 0;
        /// <summary>
        /// 列消影上下驱动电压二
        /// </summary>
        public int ColUpDriveTwo
        {
            get
            {
                return _colUpDriveTwo;
            }
            set
            {
                _colUpDriveTwo = value;
            }
        }

        /// <summary>
        /// 列消影上下驱动电压三
        /// </summary>
        private int _colUpDriveThree = 0;
        /// <summary>
        /// 列消影上下驱动电压三
        /// </summary>
        public int ColUpDriveThree
        {
            get
            {
                return _colUpDriveThree;
            }
            set
            {
                _colUpDriveThree = value;
            }
        }

        /// <summary>
        /// 模式引脚电平控制 1bit：单，高16行信号控制针脚  2bit：单，低16行信号控制针脚  3bit：扫描，高16行信号控制针脚 4bit：扫描，低16行信号控制针脚
        /// </summary>
        private int _modePinControlOne = 0;
        /// <summary>
        /// 模式引脚电平控制 1bit：单，高16行信号控制针脚  2bit：单，低16行信号控制针脚  3bit：扫描，高16行信号控制针脚 4bit：扫描，低16行信号控制针脚
        /// </summary>
        public int ModePinControlOne
        {
            // The bit meanings in the summary are not enforced: the whole int is stored, with no
            // masking, so bits above the four described are kept and copied too.
            get
            {
                return _modePinControlOne;
            }
            set
            {
                _modePinControlOne = value;
            }
        }

        /// <summary>
        /// 模式引脚电平控制 1bit：单，高16行信号控制针脚  2bit：单，低16行信号控制针脚  3bit：扫描，高16行信号控制针脚 4bit：扫描，低16行信号控制针脚
        /// </summary>
        private int _modePinControlTwo = 0;
        /// <summary>
        /// 模式引脚电平控制 1bit：单，高16行信号控制针脚  2bit：单，低16行信号控制针脚  3bit：扫描，高16行信号控制针脚 4bit：扫描，低16行信号控制针脚
        /// </summary>
        public int ModePinControlTwo
        {
            // Same bit layout and same absence of masking as ModePinControlOne.
            get
            {
                return _modePinControlTwo;
            }
            set
            {
                _modePinControlTwo = value;
            }
        }

        /// <summary>
        /// 模式引脚电平控制 1bit：单，高16行信号控制针脚  2bit：单，低16行信号控制针脚  3bit：扫描，高16行信号控制针脚 4bit：扫描，低16行信号控制针脚
        /// </summary>
        private int _modePinControlThree = 0;
        /// <summary>
        /// 模式引脚电平控制 1bit：单，高16行信号控制针脚  2bit：单，低16行信号控制针脚  3bit：扫描，高16行信号控制针脚 4bit：扫描，低16行信号控制针脚
        /// </summary>
        public int ModePinControlThree
        {
            get
            {
                return _modePinControlThree;
            }
            set
            {
                _modePinControlThree = value;
            }
        }

        /// <summary>
        /// 行消隐模式一[速度优先0：缓升缓降 1：快升慢降 2：快升快降 ][扫描模式下：1bit：高16行信号反向  2bit：低16行信号反向  3bit：高16行信号错位一行 4bit：偶消低16行第一行]
        /// </summary>
        private int _rowEliminateModeOne = 0;
        /// <summary>
        /// 行消隐模式一[速度优先0：缓升缓降 1：快升慢降 2：快升快降 ][扫描模式下：1bit：高16行信号反向  2bit：低16行信号反向  3bit：高16行信号错位一行 4bit：偶消低16行第一行]
        /// </summary>
        public int RowEliminateModeOne
        {
            // Which of the two readings in the summary applies depends on the mode; this class
            // stores the int unchanged under either reading.
            get
            {
                return _rowEliminateModeOne;
            }
            set
            {
                _rowEliminateModeOne = value;
            }
        }

        /// <summary>
        /// 行消隐模式二[速度优先0：缓升缓降 1：快升慢降 2：快升快降 ][扫描模式下：1bit：高16行信号反向  2bit：低16行信号反向  3bit：高16行信号错位一行 4bit：偶消低16行第一行]
        /// </summary>
        private int _rowEliminateModeTwo = 0;
        /// <summary>
        /// 行消隐模式二[速度优先0：缓升缓降 1：快升慢降 2：快升快降 ][扫描模式下：1bit：高16行信号反向  2bit：低16行信号反向  3bit：高16行信号错位一行 4bit：偶消低16行第一行]
        /// </summary>
        public int RowEliminateModeTwo
        {
            // Second of the three row-blanking mode ints, stored as given.
            get
            {
                return _rowEliminateModeTwo;
            }
            set
            {
                _rowEliminateModeTwo = value;
            }
        }

        /// <summary>
        /// 行消隐模式三[速度优先0：缓升缓降 1：快升慢降 2：快升快降 ][扫描模式下：1bit：高16行信号反向  2bit：低16行信号反向  3bit：高16行信号错位一行 4bit：偶消低16行第一行]
        /// </summary>
        private int _rowEliminateModeThree = 0;
        /// <summary>
        /// 行消隐模式三[速度优先0：缓升缓降 1：快升慢降 2：快升快降 ][扫描模式下：1bit：高16行信号反向  2bit：低16行信号反向  3bit：高16行信号错位一行 4bit：偶消低16行第一行]
        /// </summary>
        public int RowEliminateModeThree
        {
            get
            {
                return _rowEliminateModeThree;
            }
            set
            {
                _rowEliminateModeThree = value;
            }
        }

        /// <summary>
        /// 慢速行消隐下拉点1
        /// </summary>
        private int _rowDownVoltagePointOne = 0;
        /// <summary>
        /// 慢速行消隐下拉点1
        /// </summary>
        public int RowDownVoltagePointOne
        {
            // Slow row pull-down points; the three values are not ordered or checked against each
            // other.
            get
            {
                return _rowDownVoltagePointOne;
            }
            set
            {
                _rowDownVoltagePointOne = value;
            }
        }

        /// <summary>
        /// 慢速行消隐下拉点2
        /// </summary>
        private int _rowDownVoltagePointTwo = 0;
        /// <summary>
        /// 慢速行消隐下拉点2
        /// </summary>
        public int RowDownVoltagePointTwo
        {
            get
            {
                return _rowDownVoltagePointTwo;
            }
            set
            {
                _rowDownVoltagePointTwo = value;
            }
        }

        /// <summary>
        /// 慢速行消隐下拉点3
        /// </summary>
        private int _rowDownVoltagePointThree = 0;
        /// <summary>
        /// 慢速行消隐下拉点3
        /// </summary>
        public int RowDownVoltagePointThree
        {
            get
            {
                return _rowDownVoltagePointThree;
            }
            set
            {
                _rowDownVoltagePointThree = value;
            }
        }

        /// <summary>
        /// 慢速行消隐下拉时间点1
        /// </summary>
        private int _rowDownVoltageClampPointOne = 0;
        /// <summary>
        /// 慢速行消隐下拉时间点1
        /// </summary>
        public int RowDownVoltageClampPointOne
        {
            // Time points that pair with the pull-down points above; nothing here ties them to
            // those points.
            get
            {
                return _rowDownVoltageClampPointOne;
            }
            set
            {
                _rowDownVoltageClampPointOne = value;
            }
        }

        /// <summary>
        /// 慢速行消隐下拉时间点2
        /// </summary>
        private int _rowDownVoltageClampPointTwo = 0;
        /// <summary>
        /// 慢速行消隐下拉时间点2
        /// </summary>
        public int RowDownVoltageClampPointTwo
        {
            get
            {
                return _rowDownVoltageClampPointTwo;
            }
            set
            {
                _rowDownVoltageClampPointTwo = value;
            }
        }

        /// <summary>
        /// 慢速行消隐下拉时间点3
        /// </summary>
        private int _rowDownVoltageClampPointThree = 0;
        /// <summary>
        /// 慢速行消隐下拉时间点3
        /// </summary>
        public int RowDownVoltageClampPointThree
        {
            get
            {
                return _rowDownVoltageClampPointThree;
            }
            set
            {
                _rowDownVoltageClampPointThree = value;
            }
        }


        /// <summary>
        /// 起始颜色一
        /// </summary>
        private int _startColorOne = 0;
        /// <summary>
        /// 起始颜色一
        /// </summary>
        public int StartColorOne
        {
            // Four start-colour values, each an unchecked int.
            get
            {
                return _startColorOne;
            }
            set
            {
                _startColorOne = value;
            }
        }

        /// <summary>
        /// 起始颜色二
        /// </summary>
        private int _startColorTwo = 0;
        /// <summary>
        /// 起始颜色二
        /// </summary>
        public int StartColorTwo
        {
            get
            {
                return _startColorTwo;
            }
            set
            {
                _startColorTwo = value;
            }
        }

        /// <summary>
        /// 起始颜色三
        /// </summary>
        private int _startColorThree = 0;
        /// <summary>
        /// 起始颜色三
        /// </summary>
        public int StartColorThree
        {
            get
            {
                return _startColorThree;
            }
            set
            {
                _startColorThree = value;
            }
        }

        /// <summary>
        /// 起始颜色四
        /// </summary>
        private int _startColorFour = 0;
        /// <summary>
        /// 起始颜色四
        /// </summary>
        public int StartColorFour
        {
            get
            {
                return _startColorFour;
            }
            set
            {
                _startColorFour = value;
            }
        }


        /// <summary>
        /// 扫描起始行一
        /// </summary>
        private int _startScanOne = 0;
        /// <summary>
        /// 扫描起始行一
        /// </summary>
        public int StartScanOne
        {
            // Four scan start rows, stored without comparing them with any scan count.
            get
            {
                return _startScanOne;
            }
            set
            {
                _startScanOne = value;
            }
        }

        /// <summary>
        /// 扫描起始行二
        /// </summary>
        private int _startScanTwo = 0;
        /// <summary>
        /// 扫描起始行二
        /// </summary>
        public int StartScanTwo
        {
            get
            {
                return _startScanTwo;
            }
            set
            {
                _startScanTwo = value;
            }
        }

        /// <summary>
        /// 扫描起始行三
        /// </summary>
        private int _startScanThree = 0;
        /// <summary>
        /// 扫描起始行三
        /// </summary>
        public int StartScanThree
        {
            get
            {
                return _startScanThree;
            }
            set
            {
                _startScanThree = value;
            }
        }

        /// <summary>
        /// 扫描起始行四
        /// </summary>
        private int _startScanFour = 0;
        /// <summary>
        /// 扫描起始行四
        /// </summary>
        public int StartScanFour
        {
            get
            {
                return _startScanFour;
            }
            set
            {
                _startScanFour = value;
            }
        }


        /// <summary>
        /// 行关闭时间调整
        /// </summary>
        private int _dutyRation = 0;
        /// <summary>
        /// 行关闭时间调整[通过界面传入0-127]
        /// </summary>
        public int DutyRation
        {
            // The summary gives a range of 0 to 127, but the setter does not clamp, so a value
            // such as 200 is stored and copied as is.
            get
            {
                return _dutyRation;
            }
            set
            {
                _dutyRation = value;
            }
        }

        /// <summary>
        /// 行关闭时间调整列表[根据接收卡版本不同，传递不同的列表]
        /// </summary>
        private List<double> _dutyRationList = new List<double>();
        /// <summary>
        /// 行关闭时间调整[通过界面传入]
        /// </summary>
        public List<double> DutyRationList
        {
            // Another list shared by reference between the source and target of CopyTo.
            get
            {
                return _dutyRationList;
            }
            set
            {
                _dutyRationList = value;
            }
        }

        /// <summary>
        /// 行并模式0：非并行模式 1：（16扫描）并行模式 2：（32扫描）并行模式
        /// </summary>
        private int _rowMergeMode = 0;
        /// <summary>
        /// 行并模式0：非并行模式 1：（16扫描）并行模式 2：（32扫描）并行模式
        /// </summary>
        public int RowMergeMode
        {
            // Stored as a raw int; values outside the three modes listed in the summary are not
            // rejected.
            get
            {
                return _rowMergeMode;
            }
            set
            {
                _rowMergeMode = value;
            }
        }

        /// <summary>
        /// 组数预设
        /// </summary>
        private int _bankPreset = 0;
        /// <summary>
        /// 组数预设
        /// </summary>
        public int BankPreset
        {
            // Preset index as an int; nothing here checks it against BankPresetList.
            get
            {
                return _bankPreset;
            }
            set
            {
                _bankPreset = value;
            }
        }

        /// <summary>
        /// 组数列表[根据接收卡版本不同，传递不同的列表]
        /// 输入格式（M/N）
        /// </summary>
        private List<string> _bankPresetList = new List<string>();
        /// <summary>
        /// 组数列表[通过界面传入]
        /// 输入格式（M/N）
        /// </summary>
        public List<string> BankPresetList
        {
            // Shared by reference after CopyTo. Its entries are plain strings, and this class does
            // not parse the M/N format.
            get
            {
                return _bankPresetList;
            }
            set
            {
                _bankPresetList = value;
            }
        }

        /// <summary>
        /// 组数列表[通过界面传入]
        /// 输入格式（M/N）
        /// </summary>
        private string _bankPresetStr = "";
        /// <summary>
        /// 组数列表[通过界面传入]
        /// 输入格式（M/N）
        /// </summary>
        public string BankPresetStr
        {
            // Starts as an empty string rather than null. Strings cannot be changed in place, so
            // copying the reference in CopyTo gives the target no shared mutable state.
            get
            {
                return _bankPresetStr;
            }
            set
            {
                _bankPresetStr = value;
            }
        }

        /// <summary>
        /// 行组电压R
        /// </summary>
        private int _rowBankVoltageRed = 0;
        /// <summary>
        /// 行组电压R
        /// </summary>
        public int RowBankVoltageRed
        {
            // R, G and B row-group voltages are independent ints.
            get
            {
                return _rowBankVoltageRed;
            }
            set
            {
                _rowBankVoltageRed = value;
            }
        }

        /// <summary>
        /// 行组电压G
        /// </summary>
        private int _rowBankVoltageGreen = 0;
        /// <summary>
        /// 行组电压G
        /// </summary>
        public int RowBankVoltageGreen
        {
            get
            {
                return _rowBankVoltageGreen;
            }
            set
            {
                _rowBankVoltageGreen = value;
            }
        }

        /// <summary>
        /// 行组电压B
        /// </summary>
        private int _rowBankVoltageBlue = 0;
        /// <summary>
        /// 行组电压B
        /// </summary>
        public int RowBankVoltageBlue
        {
            get
            {
                return _rowBankVoltageBlue;
            }
            set
            {
                _rowBankVoltageBlue = value;
            }
        }

        /// <summary>
        /// STB0 LINE CLK0	1	1
        /// STB1 LINE CLK1	1	0
        /// STB2 LINE CLK0	0	1
        /// STB3 LINE CLK0	0	0
        /// </summary>
        private int _backMode = 0;
        /// <summary>
        /// STB0 LINE CLK0	1	1
        /// STB1 LINE CLK1	1	0
        /// STB2 LINE CLK0	0	1
        /// STB3 LINE CLK0	0	0
        /// </summary>
        public int BackMode
        {
            // The table in the summary is not decoded here; the int is stored and copied as given.
            get
            {
                return _backMode;
            }
            set
            {
                _backMode = value;
            }
        }

        /// <summary>
        /// 行时钟相位
        /// </summary>
        private int _lineClockPhase = 0;
        /// <summary>
        /// 行时钟相位
        /// </summary>
        public int LineClockPhase
        {
            // Line clock phase, separate from ClockPhase above.
            get
            {
                return _lineClockPhase;
            }
            set
            {
                _lineClockPhase = value;
            }
        }

        /// <summary>
        /// 行时钟占空比
        /// </summary>
        private int _lineDutyCycle = 0;
        /// <summary>
        /// 行时钟占空比列表[根据接收卡版本不同，传递不同的列表]
        /// </summary>
        private List<double> _lineDutyCycleList = new List<double>();
        /// <summary>
        /// 行时钟占空比列表[通过界面传入]
        /// </summary>
        public List<double> LineDutyCycleList
        {
            // Duty cycle candidates, shared by reference with the target of CopyTo.
            get
            {
                return _lineDutyCycleList;
            }
            set
            {
                _lineDutyCycleList = value;
            }
        }

        /// <summary>
        /// 行时钟占空比
        /// </summary>
        public int LineDutyCycle
        {
            // No check that the value is one of the entries in LineDutyCycleList.
            get
            {
                return _lineDutyCycle;
            }
            set
            {
                _lineDutyCycle = value;
            }
        }

        /// <summary>
        /// 行输出时长
        /// </summary>
        private int _lineOutPutDalay = 0;
        /// <summary>
        /// 行输出时长
        /// </summary>
        public int LineOutPutDalay
        {
            // Line output duration as a raw int.
            get
            {
                return _lineOutPutDalay;
            }
            set
            {
                _lineOutPutDalay = value;
            }
        }

        /// <summary>
        /// 高频总数
        /// </summary>
        private int _totalNumber = 0;
        /// <summary>
        /// 高频总数
        /// </summary>
        public int TotalNumber
        {
            // Total count stored unchecked, next to HighFrequenceStatus.
            get
            {
                return _totalNumber;
            }
            set
            {
                _totalNumber = value;
            }
        }

        /// <summary>
        /// 行匀分编号
        /// </summary>
        private int _rowJiangPing = 0;
        /// <summary>
        /// 行匀分编号
        /// </summary>
        public int RowJiangPing
        {
            // Row index stored as given; CopyTo copies it just before the flash counters.
            get
            {
                return _rowJiangPing;
            }
            set
            {
                _rowJiangPing = value;
            }
        }

        /// <summary>
        /// These two counters have no initializer, so they start at 0, and CopyTo copies them like
        /// the other scalars.
        /// </summary>
        private int curFlashIndex;
        private int curFlashTotal;

        /// <summary>
        /// An index paired with CurFlashTotal; no code here keeps the index below the total.
        /// </summary>
        public int CurFlashIndex
        {
            get
            {
                return curFlashIndex;
            }
            set
            {
                curFlashIndex = value;
            }
        }

        /// <summary>
        /// Stored as given, with no relation enforced to CurFlashIndex.
        /// </summary>
        public int CurFlashTotal
        {
            get
            {
                return curFlashTotal;
            }
            set
            {
                curFlashTotal = value;
            }
        }

        /// <summary>
        /// 3D差值
        /// </summary>
        private int _value3D = 0;

        /// <summary>
        /// 3D差值
        /// </summary>
        public int Value3D
        {
            // Starts at 0, which equals NORMALVALUE3D, so a new object begins in the plain
            // (non-3D) state.
            get
            {
                return _value3D;
            }
            set
            {
                _value3D = value;
            }
        }

        /// <summary>
        /// The default 4559 is the last value in the table given in the summary below; the setter
        /// accepts any other int.
        /// </summary>
        private int _value3DMax = 4559;
        /// <summary>
        /// 抖点最大 值LUT[4*2 + 2] = { 0,249, 1438,1657, 2531,2726, 3366,3411, 3506,3576, 3861,3961, 4319,4559}
        /// </summary>
        public int Value3DMax
        {
            get { return _value3DMax; }
            set { _value3DMax = value; }
        }

        #region 红绿蓝开口检测阈值

        /// <summary>
        /// Red, green and blue open-detection thresholds are plain ints, 0 by default, each copied
        /// by CopyTo.
        /// </summary>
        private int _redOpenDetection = 0;
        public int RedOpenDetection
        {
            get { return _redOpenDetection; }
            set { _redOpenDetection = value; }
        }
        private int _greenOpenDetection = 0;
        public int GreenOpenDetection
        {
            get { return _greenOpenDetection; }
            set { _greenOpenDetection = value; }
        }
        private int _blueOpenDetection = 0;
        public int BlueOpenDetection
        {
            get { return _blueOpenDetection; }
            set { _blueOpenDetection = value; }
        }

        #endregion

        #region 红绿蓝补偿  暂时无效

        /// <summary>
        /// Although the region is marked as not in effect, CopyTo still copies these low-gray
        /// values along with the gain values.
        /// </summary>
        private int _redLowGrayFirstLine = 0;
        public int RedLowGrayFirstLine
        {
            get { return _redLowGrayFirstLine; }
            set { _redLowGrayFirstLine = value; }
        }
        private int _greenLowGrayFirstLine = 0;
        public int GreenLowGrayFirstLine
        {
            get { return _greenLowGrayFirstLine; }
            set { _greenLowGrayFirstLine = value; }
        }
        private int _blueLowGrayFirstLine = 0;
        public int BlueLowGrayFirstLine
        {
            get { return _blueLowGrayFirstLine; }
            set { _blueLowGrayFirstLine = value; }
        }

        /// <summary>
        /// Gain values for R, G and B, stored and copied without range checks.
        /// </summary>
        private int _redPresentGain = 0;
        public int RedPresentGain
        {
            get { return _redPresentGain; }
            set { _redPresentGain = value; }
        }
        private int _greenPresentGain = 0;
        public int GreenPresentGain
        {
            get { return _greenPresentGain; }
            set { _greenPresentGain = value; }
        }
        private int _bluePresentGain = 0;
        public int BluePresentGain
        {
            get { return _bluePresentGain; }
            set { _bluePresentGain = value; }
        }

        #endregion

        #region 亮色度修正属性  暂时无用

        /// <summary>
        /// The region is marked as not in use, yet CopyTo carries both this flag and PreParamValue.
        /// </summary>
        private bool _preParamEnable = false;
        /// <summary>
        /// 是否开启亮色度修正
        /// </summary>
        public bool PreParamEnable
        {
            get { return _preParamEnable; }
            set { _preParamEnable = value; }
        }

        /// <summary>
        /// A double kept next to PreParamEnable; nothing here makes the value depend on the flag.
        /// </summary>
        private double _preParamValue = 0;
        public double PreParamValue
        {
            get { return _preParamValue; }
            set { _preParamValue = value; }
        }

        #endregion

        /// <summary>
        /// 是否开启低功耗模式
        /// </summary>
        private bool _isLowPower = false;
        /// <summary>
        /// 是否开启低功耗模式
        /// </summary>
        public bool IsLowPower
        {
            // False by default; this is the last value that CopyTo assigns.
            get { return _isLowPower; }
            set { _isLowPower = value; }
        }
        /// <summary>
        /// 拷贝函数
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(Object obj)
        {
            // A null target is reported by returning false rather than by throwing.
            if (obj == null)
            {
                return false;
            }
            // Any object that is not an LS9935Data, or a type derived from it, is also rejected
            // with false, and in that case the target is not touched.
            if (!(obj is LS9935Data))
            {
                return false;
            }
            // After the two checks above this cast cannot fail.
            LS9935Data recObj = (LS9935Data)obj;
            // Only a target whose array is too short is enlarged. A longer target array is kept,
            // so its bytes past the source's length stay as they were.
            if (recObj.PmData.Length < this.PmData.Length)
            {
                // The new array starts zeroed and then receives the whole source array. For
                // example, a 2048-byte target is replaced by a 4096-byte array when the source has
                // 4096 bytes.
                recObj.PmData = new byte[this.PmData.Length];
            }
            // Copies the source's full length. If the source has 2048 bytes and the target 4096,
            // only the first 2048 bytes are overwritten.
            Array.Copy(this.PmData, recObj.PmData, this.PmData.Length);
            // No resizing here, so this throws when the target's DmFirstData is shorter than the
            // source's; DmSecondData on the next step follows the same rule.
            Array.Copy(this.DmFirstData, recObj.DmFirstData, this.DmFirstData.Length);
            Array.Copy(this.DmSecondData, recObj.DmSecondData, this.DmSecondData.Length);
            // Always allocates a fresh array of the source's length, so the target's old array is
            // dropped and the copy below always fits.
            recObj.DmThridData = new byte[this.DmThridData.Length];
            Array.Copy(this.DmThridData, recObj.DmThridData, this.DmThridData.Length);
            // The count comes from the target's GameTable, so a 512-byte target reads 512 bytes
            // from the source even if the source's table is longer.
            Array.Copy(this.GameTable, 0, recObj.GameTable, 0, recObj.GameTable.Length);
            // The 512 here is always overwritten by one of the branches below.
            int nLength = 512;
            // Picks the shorter of the two lengths. A 512-byte target and a 256-byte source give
            // 256. A 256-byte target and a 512-byte source give 256. Equal lengths take the else
            // branch, which gives the same number.
            if (recObj.LS9935OEData.Length > this.LS9935OEData.Length)
            {
                nLength = this.LS9935OEData.Length;
            }
            else
            {
                nLength = recObj.LS9935OEData.Length;
            }
            // Only the first nLength bytes of the target change; when the target is longer, its
            // remaining OE bytes keep their old values.
            Array.Copy(this.LS9935OEData, 0, recObj.LS9935OEData, 0, nLength);
            // From here on each value is assigned through the target's property setters, so any
            // logic in a setter runs again during the copy.
            recObj.BitsNum = this.BitsNum;
            recObj.SubFrameNum = this.SubFrameNum;
            recObj.Factor = this.Factor;
            recObj.FrequenceDivsion = this.FrequenceDivsion;
            recObj.SelectRowSwitch = this.SelectRowSwitch;
            recObj.Select32Port = this.Select32Port;
            recObj.FriedFreuquance = this.FriedFreuquance;
            recObj.SystemClock = this.SystemClock;
            recObj.ShiftClock = this.ShiftClock;
            // The target now refers to the same list object as this instance; the other list
            // properties below behave the same way.
            recObj.ShiftClockList = this.ShiftClockList;
            recObj.StarRefreshRate = this.StarRefreshRate;
            recObj.StarRefreshRateList = this.StarRefreshRateList;
            recObj.MaxRefreshRate = this.MaxRefreshRate;
            recObj.MaxRefreshRateList = this.MaxRefreshRateList;
            recObj.HighNumber = this.HighNumber;
            recObj.HighNumberList = this.HighNumberList;
            recObj.BrightnessEfficiency = this.BrightnessEfficiency;
            recObj.ShiftLenth = this.ShiftLenth;
            recObj.ScanType = this.ScanType;
            recObj.GammaStartValue = this.GammaStartValue;
            recObj.GammaMaxValue = this.GammaMaxValue;
            recObj.GammaShift = this.GammaShift;
            // Goes through the range-checked setter; a value already accepted by this object
            // passes the check and is stored unchanged.
            recObj.GammaValue = this.GammaValue;
            recObj.ContrastValue = this.ContrastValue;
            recObj.MaxBrightness = this.MaxBrightness;
            recObj.RGBSQ = this.RGBSQ;
            recObj.IsSimplyfy = this.IsSimplyfy;
            recObj.RedJumpOne = this.RedJumpOne;
            recObj.RedJumpTwo = this.RedJumpTwo;
            recObj.RedJumpThree = this.RedJumpThree;
            recObj.RedJumpFour = this.RedJumpFour;
            recObj.GreenJumpOne = this.GreenJumpOne;
            recObj.GreenJumpTwo = this.GreenJumpTwo;
            recObj.GreenJumpThree = this.GreenJumpThree;
            recObj.GreenJumpFour = this.GreenJumpFour;
            recObj.BlueJumpOne = this.BlueJumpOne;
            recObj.BlueJumpTwo = this.BlueJumpTwo;
            recObj.BlueJumpThree = this.BlueJumpThree;
            recObj.BlueJumpFour = this.BlueJumpFour;
            recObj.CompensateValue = this.CompensateValue;
            recObj.MinWidth = this.MinWidth;
            recObj.OEHiLevel = this.OEHiLevel;
            recObj.OELoLevel = this.OELoLevel;
            recObj.ClockPhase = this.ClockPhase;
            recObj.ShadowZone = this.ShadowZone;
            recObj.ShadowZeroVal0 = this.ShadowZeroVal0;
            recObj.ShadowZeroVal1 = this.ShadowZeroVal1;
            recObj.ShadowZeroVal2 = this.ShadowZeroVal2;
            recObj.RowShadow = this.RowShadow;
            recObj.LineCharge = this.LineCharge;
            recObj.ShadowThree = this.ShadowThree;
            recObj.ErrorBegin = this.ErrorBegin;
            recObj.IsNewPcbVersion = this.IsNewPcbVersion;
            recObj.ModeValue = this.ModeValue;
            // List assigned by reference, so both objects share one ModeList after the copy.
            recObj.ModeList = this.ModeList;
            recObj.IsLineShadowOK = this.IsLineShadowOK;
            recObj.IsRowSwitch = this.IsRowSwitch;
            recObj.FirstLineRed = this.FirstLineRed;
            recObj.FirstLineGreen = this.FirstLineGreen;
            recObj.FirstLineBlue = this.FirstLineBlue;
            recObj.CurrentRed = this.CurrentRed;
            recObj.CurrentGreen = this.CurrentGreen;
            recObj.CurrentBlue = this.CurrentBlue;
            recObj.RDataPhase = this.RDataPhase;
            recObj.GDataPhase = this.GDataPhase;
            recObj.BDataPhase = this.BDataPhase;
            recObj.PositiveScan = this.PositiveScan;
            recObj.NegetiveScan = this.NegetiveScan;
            recObj.HighFrequenceStatus = this.HighFrequenceStatus;
            recObj.Mode9739 = this.Mode9739;
            recObj.PassThroughMode = this.PassThroughMode;
            recObj.FixValue = this.FixValue;
            recObj.ROScale = this.ROScale;
            recObj.ColEliminateUpPointOne = this.ColEliminateUpPointOne;
            recObj.ColEliminateUpPointTwo = this.ColEliminateUpPointTwo;
            recObj.ColEliminateUpPointThree = this.ColEliminateUpPointThree;
            recObj.ColUpVoltageOne = this.ColUpVoltageOne;
            recObj.ColUpVoltageTwo = this.ColUpVoltageTwo;
            recObj.ColUpVoltageThree = this.ColUpVoltageThree;
            recObj.CurrentThresholdVoltateOne = this.CurrentThresholdVoltateOne;
            recObj.CurrentThresholdVoltateTwo = this.CurrentThresholdVoltateTwo;
            recObj.CurrentThresholdVoltateThree = this.CurrentThresholdVoltateThree;
            recObj.ColUpDriveOne = this.ColUpDriveOne;
            recObj.ColUpDriveTwo = this.ColUpDriveTwo;
            recObj.ColUpDriveThree = this.ColUpDriveThree;
            recObj.ModePinControlOne = this.ModePinControlOne;
            recObj.ModePinControlTwo = this.ModePinControlTwo;
            recObj.ModePinControlThree = this.ModePinControlThree;
            recObj.RowEliminateModeOne = this.RowEliminateModeOne;
            recObj.RowEliminateModeTwo = this.RowEliminateModeTwo;
            recObj.RowEliminateModeThree = this.RowEliminateModeThree;
            recObj.RowDownVoltagePointOne = this.RowDownVoltagePointOne;
            recObj.RowDownVoltagePointTwo = this.RowDownVoltagePointTwo;
            recObj.RowDownVoltagePointThree = this.RowDownVoltagePointThree;
            recObj.RowDownVoltageClampPointOne = this.RowDownVoltageClampPointOne;
            recObj.RowDownVoltageClampPointTwo = this.RowDownVoltageClampPointTwo;
            recObj.RowDownVoltageClampPointThree = this.RowDownVoltageClampPointThree;
            recObj.StartColorOne = this.StartColorOne;
            recObj.StartColorTwo = this.StartColorTwo;
            recObj.StartColorThree = this.StartColorThree;
            recObj.StartColorFour = this.StartColorFour;
            recObj.StartScanOne = this.StartScanOne;
            recObj.StartScanTwo = this.StartScanTwo;
            recObj.StartScanThree = this.StartScanThree;
            recObj.StartScanFour = this.StartScanFour;
            recObj.DutyRation = this.DutyRation;
            // Shared by reference like the other lists.
            recObj.DutyRationList = this.DutyRationList;
            recObj.RowMergeMode = this.RowMergeMode;
            recObj.BankPreset = this.BankPreset;
            // The bank list is shared as well; BankPresetStr on the next step is an immutable
            // string.
            recObj.BankPresetList = this.BankPresetList;
            recObj.BankPresetStr = this.BankPresetStr;
            recObj.RowBankVoltageRed = this.RowBankVoltageRed;
            recObj.RowBankVoltageGreen = this.RowBankVoltageGreen;
            recObj.RowBankVoltageBlue = this.RowBankVoltageBlue;
            recObj.BackMode = this.BackMode;
            recObj.LineClockPhase = this.LineClockPhase;
            recObj.LineDutyCycle = this.LineDutyCycle;
            recObj.LineOutPutDalay = this.LineOutPutDalay;
            recObj.TotalNumber = this.TotalNumber;
            // Assigned after the scalar line settings but still by reference, so the target shares
            // this list with the source.
            recObj.LineDutyCycleList = this.LineDutyCycleList;
            recObj.RowJiangPing = this.RowJiangPing;
            // The flash, leakage and gray counters are copied together, including the
            // auto-properties declared near the end of the class.
            recObj.CurFlashIndex = this.CurFlashIndex;
            recObj.CurFlashTotal = this.CurFlashTotal;
            recObj.CurLeakageIndex = this.CurLeakageIndex;
            recObj.CurLeakageTotal = this.CurLeakageTotal;
            recObj.CurGrayIndex = this.CurGrayIndex;
            recObj.CurGrayTotal = this.CurGrayTotal;
            recObj.Value3D = this.Value3D;
            // Copies the 3D maximum along with Value3D, so a changed maximum on the source is
            // carried over.
            recObj.Value3DMax = this.Value3DMax;
            recObj.RedCompsentionOne = this.RedCompsentionOne;
            recObj.GreenCompsentionOne = this.GreenCompsentionOne;
            recObj.BlueCompsentionOne = this.BlueCompsentionOne;

            // The detection, low-gray, gain and pre-parameter groups are copied in the same order
            // as they are declared.
            recObj.RedOpenDetection = this.RedOpenDetection;
            recObj.GreenOpenDetection = this.GreenOpenDetection;
            recObj.BlueOpenDetection = this.BlueOpenDetection;

            recObj.RedLowGrayFirstLine = this.RedLowGrayFirstLine;
            recObj.GreenLowGrayFirstLine = this.GreenLowGrayFirstLine;
            recObj.BlueLowGrayFirstLine = this.BlueLowGrayFirstLine;

            recObj.RedPresentGain = this.RedPresentGain;
            recObj.GreenPresentGain = this.GreenPresentGain;
            recObj.BluePresentGain = this.BluePresentGain;


            recObj.PreParamEnable = this.PreParamEnable;
            recObj.PreParamValue = this.PreParamValue;
            recObj.IsLowPower = this.IsLowPower;
            // The method reports success only after every assignment above has completed; an
            // exception thrown by Array.Copy leaves the target partly updated.
            return true;
        }

        /// <summary>
        /// 拷贝对象
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The fresh object starts with default-sized arrays (4096, 2048, 2048, 4096, 512 and
            // 512 bytes) and the field defaults, such as gamma 2.8 and frame rate 60.
            SyveTra.GigabitSystem.Common.LS9935Data recObj = new LS9935Data();
            // A new non-null LS9935Data passes both of CopyTo's checks, so the outcome depends
            // only on whether the array copies succeed.
            if (CopyTo(recObj) == true)
            {
                // The clone has its own byte arrays but shares every list property with this
                // instance, because CopyTo hands those lists over by reference.
                return recObj;
            }
            else
            {
                // Callers that cast the result to LS9935Data must allow for this null return.
                return null;
            }
        }

        #region ASA相关

        /// <summary>
        /// Auto-properties with no initializer, so they start at 0; CopyTo copies them next to the
        /// flash counters.
        /// </summary>
        public int CurLeakageIndex { get; set; }
        public int CurLeakageTotal { get; set; }

        /// <summary>
        /// Gray index and total follow the same pattern: they start at 0, and no relation between
        /// them is enforced.
        /// </summary>
        public int CurGrayIndex { get; set; }

        public int CurGrayTotal { get; set; }
        #endregion

        /// <summary>
        /// The Value3D the calculator takes for plain (0) and 3D (-1) display, as the LS99xx pages
        /// pass to UpDate3DParam.
        /// </summary>
        public const int NORMALVALUE3D = 0;
        /// <summary>
        /// Value3D itself is not limited to these two constants; its setter accepts any int.
        /// </summary>
        public const int B3DVALUE3D = -1;
    }
}
