/*
 * Two serializable parameter holders for refresh-rate adjustment. Each stores plain value-type
 * settings behind get/set properties with no validation and sets defaults through field
 * initializers. Each copies every property onto another instance of its own class through CopyTo,
 * and Clone builds a fresh instance and fills it through that same CopyTo. The two classes share
 * no state and cannot copy into each other, because each CopyTo accepts only its own type.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessorBase
{

    /// <summary>
    /// Holds ten settable values, including two transfer counts and two light-time values that
    /// default to non-zero. Being [Serializable], its private fields are what the binary formatter
    /// writes and reads, so renaming or retyping a field changes the stored shape.
    /// </summary>
    [Serializable]
    public class AutoAdjustRefreshRateParameters:ICopy, ICloneable
    {
        #region Fields
        /// <summary>
        /// The setter stores any enum value unchecked, including values outside the declared
        /// members; a new instance starts at R_60.
        /// </summary>
        public AutoAdjustRefreshRateType AdjustRateType
        {
            get
            {
                return _adjustRateType;
            }
            set
            {
                _adjustRateType = value;
            }
        }

        public int TotalUnitNum
        {
            get
            {
                return _totalUnitNum;
            }
            set
            {
                _totalUnitNum = value;
            }
        }
        /// <summary>
        /// Declared UInt16 here, so the range is 0 to 65535, while the same-named property in
        /// AutoRateParameters is an int; moving values between the classes needs an explicit
        /// narrowing by the caller.
        /// </summary>
        public UInt16 TotalGclkUnitNumPerScan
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

        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
            }
            set
            {
                _refNumPerVs = value;
            }
        }
        /// <summary>
        /// A Byte, so only 0 to 255 fits; assigning a larger int requires a cast that silently
        /// wraps, e.g. (byte)300 gives 44.
        /// </summary>
        public Byte GCLKRate
        {
            get
            {
                return _gclkRate;
            }
            set
            {
                _gclkRate = value;
            }
        }

        
        /// <summary>
        /// Defaults to false; nothing in this class links the flag to M1TranCntNum or M2TranCntNum,
        /// and CopyTo copies all three independently.
        /// </summary>
        public bool IsEnableTranCntNum
        {
            get
            {
                return _isEnableTranCntNum;
            }
            set
            {
                _isEnableTranCntNum = value;
            }
        }
        /// <summary>
        /// 38M1数据传输周期
        /// </summary>
        public int M1TranCntNum
        {
            get
            {
                return _m1TranCntNum;
            }
            set
            {
                _m1TranCntNum = value;
            }
        }

        /// <summary>
        /// 38M2数据传输周期
        /// </summary>
        public int M2TranCntNum
        {
            get
            {
                return _m2TranCntNum;
            }
            set
            {
                _m2TranCntNum = value;
            }
        }
        /// <summary>
        /// 点亮时间
        /// </summary>
        public int LightTime
        {
            get
            {
                return _lightTime;
            }
            set
            {
                _lightTime = value;
            }
        }
        /// <summary>
        /// 点亮时间Num2
        /// </summary>
        public int LightTimeNum2
        {
            get
            {
                return _lightTimeMun2;
            }
            set
            {
                _lightTimeMun2 = value;
            }
        }



        /// <summary>
        /// Public static and not readonly, so any code can change these for every instance at once;
        /// AutoRateParameters keeps its own separate pair with the same starting values.
        /// </summary>
        public static int OneParameterLen = 16;
        public static int AllParameterNumberLen = 128;
        #endregion
        #region Constructors

        /// <summary>
        /// Does nothing itself; every starting value comes from the field initializers below, which
        /// run before this body.
        /// </summary>
        public AutoAdjustRefreshRateParameters()
        {
        }

        #endregion
        #region Private Fields
        private AutoAdjustRefreshRateType _adjustRateType = AutoAdjustRefreshRateType.R_60;

        private int _totalUnitNum = 0;
        private UInt16 _totalGclkUnitNumPerScan = 0;
        private int _refNumPerVs = 0;
        private Byte _gclkRate = 0;

        private bool _isEnableTranCntNum = false;

        /// <summary>
        /// Both transfer counts start at 3 rather than 0, so a fresh or cloned object carries these
        /// values unless they are overwritten.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        /// <summary>
        /// Both light-time values start at 2650.
        /// </summary>
        private int _lightTime = 2650;
        private int _lightTimeMun2 = 2650;

        #endregion
        #region ICopy 成员

        /// <summary>
        /// Returns false without touching anything when obj is null or not this class; otherwise it
        /// writes all ten properties onto the target and returns true. All values are value types,
        /// so the target ends up fully independent of the source.
        /// </summary>
        public bool CopyTo(object obj)
        {
            // The is test also accepts a subclass instance, whose extra members, if any, are left
            // unchanged.
            if (!(obj is AutoAdjustRefreshRateParameters))
                return false;
            AutoAdjustRefreshRateParameters arp = (AutoAdjustRefreshRateParameters)obj;
            arp.AdjustRateType = AdjustRateType;
            arp.GCLKRate = GCLKRate;
            arp.RefNumPerVs = RefNumPerVs;
            arp.TotalGclkUnitNumPerScan = TotalGclkUnitNumPerScan;
            arp.TotalUnitNum = TotalUnitNum;
            arp.IsEnableTranCntNum = IsEnableTranCntNum;
            arp.M1TranCntNum = M1TranCntNum;
            arp.M2TranCntNum = M2TranCntNum;
            arp.LightTime = LightTime;
            arp.LightTimeNum2 = LightTimeNum2;
            return true;
        }

        /// <summary>
        /// Clone on this type always produces this base class, because it is hardwired to construct
        /// AutoAdjustRefreshRateParameters; the copy holds the same ten values as the source.
        /// </summary>
        public object Clone()
        {
            AutoAdjustRefreshRateParameters arp = new AutoAdjustRefreshRateParameters();
            if (CopyTo(arp))
                return arp;
            else
                return null;
        }

        #endregion
    }

    /// <summary>
    /// A second, wider parameter set of fifteen int-typed values plus the rate type. It shares four
    /// property names with the class above but has different storage types and no copy path to it.
    /// </summary>
    [Serializable]
    public class AutoRateParameters : ICopy, ICloneable
    {
        #region Fields
        public AutoAdjustRefreshRateType AdjustRateType
        {
            get
            {
                return _adjustRateType;
            }
            set
            {
                _adjustRateType = value;
            }
        }

        /// <summary>
        /// An int here, unlike the UInt16 of the same name above, so negative or large values are
        /// accepted without complaint.
        /// </summary>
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

        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
            }
            set
            {
                _refNumPerVs = value;
            }
        }
        public int GCLKRate
        {
            get
            {
                return _gclkRate;
            }
            set
            {
                _gclkRate = value;
            }
        }


        public int DclkUnitCycle
        {
            get
            {
                return _dclkUnitCycle;
            }
            set
            {
                _dclkUnitCycle = value;
            }
        }

        /// <summary>
        /// DclkPhase and DclkHigh both start at 3; every other numeric field starts at 0.
        /// </summary>
        public int DclkPhase
        {
            get
            {
                return _dclkPhase;
            }
            set
            {
                _dclkPhase = value;
            }
        }

        public int DclkHigh
        {
            get
            {
                return _dclkHigh;
            }
            set
            {
                _dclkHigh = value;
            }
        }

        public int BlankUnitTime
        {
            get
            {
                return _blankUnitTime;
            }
            set
            {
                _blankUnitTime = value;
            }
        }
        public int RowChangePoint
        {
            get
            {
                return _rowChangePoint;
            }
            set
            {
                _rowChangePoint = value;
            }
        }

        public int CtrlEndPoint
        {
            get
            {
                return _ctrlEndPoint;
            }
            set
            {
                _ctrlEndPoint = value;
            }
        }

        public int SyscycPerScan
        {
            get
            {
                return _syscycPerScan;
            }
            set
            {
                _syscycPerScan = value;
            }
        }

        /// <summary>
        /// M, N, DIV and G are plain int slots defaulting to 0 and are copied by CopyTo like the
        /// rest.
        /// </summary>
        public int M
        {
            get
            {
                return _m;
            }
            set
            {
                _m = value;
            }
        }

        public int N
        {
            get
            {
                return _n;
            }
            set
            {
                _n = value;
            }
        }

        public int DIV
        {
            get
            {
                return _div;
            }
            set
            {
                _div = value;
            }
        }

        public int G
        {
            get
            {
                return _g;
            }
            set
            {
                _g = value;
            }
        }

     

        /// <summary>
        /// Separate static copies from those in AutoAdjustRefreshRateParameters; changing one pair
        /// leaves the other untouched.
        /// </summary>
        public static int OneParameterLen = 16;
        public static int AllParameterNumberLen = 128;
        #endregion
        #region Constructors

        public AutoRateParameters()
        {
        }

        #endregion
        #region Private Fields
        /// <summary>
        /// Under binary deserialization these initializers do not run, so restored objects take
        /// their field values from the stream instead of these defaults.
        /// </summary>
        private AutoAdjustRefreshRateType _adjustRateType = AutoAdjustRefreshRateType.R_60;
        private int _totalGclkUnitNumPerScan = 0;
        private int _refNumPerVs = 0;
        private int _gclkRate = 0;
        private int _dclkUnitCycle = 0;
        private int _dclkPhase = 3;
        private int _dclkHigh = 3;
        private int _blankUnitTime = 0;
        private int _rowChangePoint = 0;
        private int _ctrlEndPoint = 0;
        private int _syscycPerScan = 0;
        private int _m = 0;
        private int _n = 0;
        private int _div = 0;
        private int _g = 0;
        #endregion
        #region ICopy 成员

        /// <summary>
        /// Same contract as the other class: false for null or a foreign type, otherwise all
        /// fifteen properties are assigned onto the target and true is returned. A property added
        /// later must be added here too, or Clone will silently reset it to its default.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (!(obj is AutoRateParameters))
                return false;
            AutoRateParameters arp = (AutoRateParameters)obj;
            arp.AdjustRateType = AdjustRateType;
            arp.GCLKRate = GCLKRate;
            arp.RefNumPerVs = RefNumPerVs;
            arp.TotalGclkUnitNumPerScan = TotalGclkUnitNumPerScan;
            arp.M = M;
            arp.N = N;
            arp.DIV = DIV;
            arp.G = G;
            arp.RowChangePoint = RowChangePoint;
            arp.BlankUnitTime = BlankUnitTime;
            arp.CtrlEndPoint = CtrlEndPoint;
            arp.SyscycPerScan = SyscycPerScan;
            arp.DclkUnitCycle = DclkUnitCycle;
            arp.DclkPhase = DclkPhase;
            arp.DclkHigh = DclkHigh;
            return true;
        }

        /// <summary>
        /// Constructs a fresh AutoRateParameters, so the type check in CopyTo passes and the filled
        /// copy is returned as object; callers must cast it back.
        /// </summary>
        public object Clone()
        {
            AutoRateParameters arp = new AutoRateParameters();
            if (CopyTo(arp))
                return arp;
            else
                return null;
        }

        #endregion
    }
}
