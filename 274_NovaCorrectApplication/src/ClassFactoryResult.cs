/*
 * Declares the shared data types of the correction code: one mutable result holder,
 * `ZoneCorrectInfo`, plus the enums, structs and delegate signatures used by the `Application` and
 * `Base` namespaces. `ZoneCorrectInfo` does no computation. Each field is reached through a
 * property, and other code fills the arrays and dictionaries and reads them back later. `Dispose`
 * drops the large per-LED arrays and forces a collection. Most enums rely on declaration order for
 * their numeric values. So reordering members changes any value that is stored or cast as an
 * integer.
 */
using System;
using System.Collections.Generic;
using SubPixelLocation = Nova.Correct.Algorithm.SubPixelLocation;

namespace Nova.Correct.Application
{
    /// <summary>
    /// Per-zone store for colour targets, per-LED luminance and CIE arrays, presence flags,
    /// dead-LED lists and cabinet-level results. Most array fields start null and most collections
    /// start empty, so readers must check arrays for null but can index collections directly.
    /// `CIEValue` is a struct, so each CIE property returns a copy: to change one component, read
    /// it, modify the copy and assign the whole value back. Writing `info.RLedCIEStan.x = v` does
    /// not compile. `Dispose` clears only the per-LED arrays; the dictionaries, lists and scalar
    /// settings stay usable afterwards.
    /// </summary>
    public class ZoneCorrectInfo : IDisposable
    {
        //当前红色LED在标准色度下的色度值。它可能是CT2000的测量值，也可能是从bin文件中读取出来的色度修正参数。这个色度值表示LED的实际色度。
        private Base.CIEValue _RLedCIEStan = new Base.CIEValue();
        /// <summary>
        /// Green counterpart of the red standard value; it starts as an all-zero struct until
        /// assigned.
        /// </summary>
        private Base.CIEValue _GLedCIEStan = new Base.CIEValue();
        private Base.CIEValue _BLedCIEStan = new Base.CIEValue();
        /// <summary>
        /// Target values per primary; white has an aim value but no matching standard value.
        /// </summary>
        private Base.CIEValue _RLedCIEAim = new Base.CIEValue();
        private Base.CIEValue _GLedCIEAim = new Base.CIEValue();
        private Base.CIEValue _BLedCIEAim = new Base.CIEValue();
        private Base.CIEValue _WLedCIEAim = new Base.CIEValue();
        /// <summary>
        /// The flag and the two ratios are only stored here; their defaults are 0.90 and 0.50, and
        /// no code in this class reads them.
        /// </summary>
        private bool _blueIsXyChange = false;
        private float _blueXyCxRatio = 0.90f;
        private float _blueXyCyRatio = 0.50f;
        //校正方式【色度/亮度】
        private CorrectModeType _correctModeType = CorrectModeType.Chrom;
        /// <summary>
        /// No initializer, so this holds the type's default value until the setter is called.
        /// </summary>
        private LedRGBRatio _ledRGBRatio;
        /// <summary>
        /// Per-LED CIE arrays start null and are set back to null by `Dispose`.
        /// </summary>
        private Base.CIEValue[] pBLedCIEValue = null;
        private Base.CIEValue[] pGLedCIEValue = null;
        private Base.CIEValue[] pRLedCIEValue = null;

        //定义亮度数组
        private double[] _rLum = null;
        /// <summary>
        /// The nine luminance arrays form three groups of three, one group per primary prefix;
        /// `Dispose` nulls all nine.
        /// </summary>
        private double[] _rgLum = null;
        private double[] _rbLum = null;

        private double[] _gLum = null;
        private double[] _grLum = null;
        private double[] _gbLum = null;

        private double[] _bLum = null;
        private double[] _brLum = null;
        private double[] _bgLum = null;

        /// <summary>
        /// These three arrays are not touched by `Dispose`, so they keep their data after disposal.
        /// </summary>
        private double[] _oldRedOrgLum = null;
        private double[] _oldGreenOrgLum = null;
        private double[] _oldBlueOrgLum = null;

        //是否存在红绿蓝基色
        private bool _isHasRed = false;
        /// <summary>
        /// All presence flags default to false, so a colour counts as absent until a caller sets
        /// it.
        /// </summary>
        private bool _isHasGreen = false;
        private bool _isHasBlue = false;

        /// <summary>
        /// The X and Z flag sets are separate from the base presence flags and default to false
        /// independently.
        /// </summary>
        private bool _isHasXRed = false;
        private bool _isHasXGreen = false;
        private bool _isHasXBlue = false;

        private bool _isHasZRed = false;
        private bool _isHasZGreen = false;
        private bool _isHasZBlue = false;

        /// <summary>
        /// The dead-LED lists start empty, so their getters return a usable list unless a caller
        /// assigns null through the setter.
        /// </summary>
        private List<System.Drawing.Point> _rdeadLedList = new List<System.Drawing.Point>();
        private List<System.Drawing.Point> _gdeadLedList = new List<System.Drawing.Point>();
        private List<System.Drawing.Point> _bdeadLedList = new List<System.Drawing.Point>();

        //亮度成盒判断门限
        private int _Bdetect_ave = 50;
        /// <summary>
        /// Each per-colour threshold defaults to 50.
        /// </summary>
        private int _Gdetect_ave = 50;
        private int _Rdetect_ave = 50;
        /// <summary>
        /// Curve coefficient arrays start null; each sits beside the matching `*CurveIsPublic` flag
        /// below.
        /// </summary>
        private double[] _redCurveCoef = null;
        private double[] _greenCurveCoef = null;
        private double[] _blueCurveCoef = null;



        /// <summary>
        /// Sub-pixel position arrays start null and are cleared by `Dispose`.
        /// </summary>
        private SubPixelLocation.SubPixelPosition.Position[] _redSubPixelPositon = null;
        private SubPixelLocation.SubPixelPosition.Position[] _greenSubPixelPositon = null;
        private SubPixelLocation.SubPixelPosition.Position[] _blueSubPixelPositon = null;

        /// <summary>
        /// All three flags default to false.
        /// </summary>
        private bool _redCurveIsPublic = false;
        private bool _greenCurveIsPublic = false;
        private bool _blueCurveIsPublic = false;

        #region 定义结果数据

        /// <summary>
        /// This field is public and is also exposed through the `CabinetCurveInfo` property, so
        /// code can replace the object either way and both paths see the same reference.
        /// </summary>
        public CabinetCurveInfo _cabinetCurveInfo = new CabinetCurveInfo();
        //拼接系数计算值
        private Dictionary<string, EdgeCoeValueEx> _resultEdgeCoefDic = new Dictionary<string, EdgeCoeValueEx>();
        //求取每个箱体的平均亮度
        private Dictionary<string, double> _cabinetAvgLum = new Dictionary<string, double>();
        //获取箱体平均亮度
        private Dictionary<string, uint[]> _cabinetModAvgLum = new Dictionary<string, uint[]>();
        //算亮度均匀性：算出
        private Dictionary<string, double[]> _dicSameCabinet = new Dictionary<string, double[]>();

        //箱体间比值
        private Dictionary<string, double> _dicDiffCabinet = new Dictionary<string, double>();

        //色比
        private Dictionary<Base.LEDColorType, float[]> _dicAreaInfo = new Dictionary<Base.LEDColorType, float[]>();
        /// <summary>        /// 整屏成盒门限值计算结果        /// </summary>

        private Dictionary<string, ThresholdValueInfo> _dicCurrentTresholdInfo = new Dictionary<string, ThresholdValueInfo>();
        /// <summary>        /// 计算箱体误差        /// </summary>
        private Dictionary<string, double> _dicCabinetNMSE = new Dictionary<string, double>();

        /// <summary>
        /// Created at construction, so `CabinetAskewInfo` is non-null unless a caller assigns null.
        /// </summary>
        private CabinetAskewManage _cabinetAskewInfo = new CabinetAskewManage();
        /// <summary>        /// 区域箱体面积值        /// </summary>
        private Dictionary<Base.LEDColorType, double> _dicCabinetMesasureRatio = new Dictionary<Base.LEDColorType, double>();

        /// <summary>
        /// Area arrays per colour are held separately from `_dicAreaInfo`; `Dispose` nulls these
        /// arrays but leaves that dictionary intact.
        /// </summary>
        private float[] _areaRedInfo = null;
        private float[] _areaGreenInfo = null;
        private float[] _areaBlueInfo = null;



        #endregion

        #region 属性
        /// <summary>
        /// Plain pass-through properties follow; none of them validates, copies or raises events,
        /// so array and collection getters hand out the live instance.
        /// </summary>
        public bool BlueIsXyChange
        {
            get { return _blueIsXyChange; }
            set { _blueIsXyChange = value; }
        }

        public float BlueXyCxRatio
        {
            get { return _blueXyCxRatio; }
            set { _blueXyCxRatio = value; }
        }
        public float BlueXyCyRatio
        {
            get { return _blueXyCyRatio; }
            set { _blueXyCyRatio = value; }
        }

        public CorrectModeType CorrectModeType
        {
            get { return _correctModeType; }
            set { _correctModeType = value; }
        }
        public LedRGBRatio LedRGBRatio
        {
            get { return _ledRGBRatio; }
            set { _ledRGBRatio = value; }
        }



        /// <summary>
        /// Because `CIEValue` is a struct, the getter returns a copy and the setter replaces all
        /// four components at once.
        /// </summary>
        public Base.CIEValue RLedCIEStan
        {
            get { return _RLedCIEStan; }
            set { _RLedCIEStan = value; }
        }
        public Base.CIEValue GLedCIEStan
        {
            get { return _GLedCIEStan; }
            set { _GLedCIEStan = value; }
        }
        public Base.CIEValue BLedCIEStan
        {
            get { return _BLedCIEStan; }
            set { _BLedCIEStan = value; }
        }
        public Base.CIEValue RLedCIEAim
        {
            get { return _RLedCIEAim; }
            set { _RLedCIEAim = value; }
        }
        public Base.CIEValue GLedCIEAim
        {
            get { return _GLedCIEAim; }
            set { _GLedCIEAim = value; }
        }
        public Base.CIEValue BLedCIEAim
        {
            get { return _BLedCIEAim; }
            set { _BLedCIEAim = value; }
        }
        public Base.CIEValue WLedCIEAim
        {
            get { return _WLedCIEAim; }
            set { _WLedCIEAim = value; }
        }

        /// <summary>
        /// The setter stores the caller's array reference, so later changes to that array are
        /// visible here.
        /// </summary>
        public Base.CIEValue[] PBLedCIEValue
        {
            get { return pBLedCIEValue; }
            set { pBLedCIEValue = value; }
        }
        public Base.CIEValue[] PGLedCIEValue
        {
            get { return pGLedCIEValue; }
            set { pGLedCIEValue = value; }
        }
        public Base.CIEValue[] PRLedCIEValue
        {
            get { return pRLedCIEValue; }
            set { pRLedCIEValue = value; }
        }

        public double[] RLum
        {
            get { return _rLum; }
            set { _rLum = value; }
        }
        public double[] RgLum
        {
            get { return _rgLum; }
            set { _rgLum = value; }
        }
        public double[] RbLum
        {
            get { return _rbLum; }
            set { _rbLum = value; }
        }
        public double[] GLum
        {
            get { return _gLum; }
            set { _gLum = value; }
        }
        public double[] GrLum
        {
            get { return _grLum; }
            set { _grLum = value; }
        }
        public double[] GbLum
        {
            get { return _gbLum; }
            set { _gbLum = value; }
        }
        public double[] BLum
        {
            get { return _bLum; }
            set { _bLum = value; }
        }
        public double[] BrLum
        {
            get { return _brLum; }
            set { _brLum = value; }
        }
        public double[] BgLum
        {
            get { return _bgLum; }
            set { _bgLum = value; }
        }
        public double[] OldRedOrgLum
        {
            get { return _oldRedOrgLum; }
            set { _oldRedOrgLum = value; }
        }
        public double[] OldGreenOrgLum
        {
            get { return _oldGreenOrgLum; }
            set { _oldGreenOrgLum = value; }
        }
        public double[] OldBlueOrgLum
        {
            get { return _oldBlueOrgLum; }
            set { _oldBlueOrgLum = value; }
        }


        /// <summary>
        /// 存在红色LED
        /// </summary>
        public bool IsHasRed
        {
            get { return _isHasRed; }
            set { _isHasRed = value; }
        }
        /// <summary>
        /// 存在绿色LED
        /// </summary>
        public bool IsHasGreen
        {
            get { return _isHasGreen; }
            set { _isHasGreen = value; }
        }
        /// <summary>
        /// 存在蓝色LED
        /// </summary>
        public bool IsHasBlue
        {
            get { return _isHasBlue; }
            set { _isHasBlue = value; }
        }

        public bool IsHasXRed
        {
            get { return _isHasXRed; }
            set { _isHasXRed = value; }
        }
        public bool IsHasXGreen
        {
            get { return _isHasXGreen; }
            set { _isHasXGreen = value; }
        }
        public bool IsHasXBlue
        {
            get { return _isHasXBlue; }
            set { _isHasXBlue = value; }
        }


        public bool IsHasZRed
        {
            get { return _isHasZRed; }
            set { _isHasZRed = value; }
        }
        public bool IsHasZGreen
        {
            get { return _isHasZGreen; }
            set { _isHasZGreen = value; }
        }
        public bool IsHasZBlue
        {
            get { return _isHasZBlue; }
            set { _isHasZBlue = value; }
        }

        /// <summary>
        /// Assigning a list replaces the held reference; it does not copy the elements.
        /// </summary>
        public System.Collections.Generic.List<System.Drawing.Point> RdeadLedList
        {
            get { return _rdeadLedList; }
            set { _rdeadLedList = value; }
        }
        public System.Collections.Generic.List<System.Drawing.Point> GdeadLedList
        {
            get { return _gdeadLedList; }
            set { _gdeadLedList = value; }
        }
        public System.Collections.Generic.List<System.Drawing.Point> BdeadLedList
        {
            get { return _bdeadLedList; }
            set { _bdeadLedList = value; }
        }

        public int Bdetect_ave
        {
            get { return _Bdetect_ave; }
            set { _Bdetect_ave = value; }
        }
        public int Gdetect_ave
        {
            get { return _Gdetect_ave; }
            set { _Gdetect_ave = value; }
        }
        public int Rdetect_ave
        {
            get { return _Rdetect_ave; }
            set { _Rdetect_ave = value; }
        }
        public SubPixelLocation.SubPixelPosition.Position[] RedSubPixelPositon
        {
            get { return _redSubPixelPositon; }
            set { _redSubPixelPositon = value; }
        }

        public SubPixelLocation.SubPixelPosition.Position[] GreenSubPixelPositon
        {
            get { return _greenSubPixelPositon; }
            set { _greenSubPixelPositon = value; }
        }

        public SubPixelLocation.SubPixelPosition.Position[] BlueSubPixelPositon
        {
            get { return _blueSubPixelPositon; }
            set { _blueSubPixelPositon = value; }
        }

        public bool RedCurveIsPublic
        {
            get { return _redCurveIsPublic; }
            set { _redCurveIsPublic = value; }
        }
        public bool GreenCurveIsPublic
        {
            get { return _greenCurveIsPublic; }
            set { _greenCurveIsPublic = value; }
        }
        public bool BlueCurveIsPublic
        {
            get { return _blueCurveIsPublic; }
            set { _blueCurveIsPublic = value; }
        }

        public double[] RedCurveCoef
        {
            get { return _redCurveCoef; }
            set { _redCurveCoef = value; }
        }
        public double[] GreenCurveCoef
        {
            get { return _greenCurveCoef; }
            set { _greenCurveCoef = value; }
        }
        public double[] BlueCurveCoef
        {
            get { return _blueCurveCoef; }
            set { _blueCurveCoef = value; }
        }
        
        /// <summary>
        /// Reads and writes the same field as the public `_cabinetCurveInfo`.
        /// </summary>
        public CabinetCurveInfo CabinetCurveInfo
        {
            get { return _cabinetCurveInfo; }
            set { _cabinetCurveInfo = value; }
        }
        public Dictionary<string, EdgeCoeValueEx> ResultEdgeCoefDic
        {
            get { return _resultEdgeCoefDic; }
            set { _resultEdgeCoefDic = value; }
        }
        public Dictionary<string, double> CabinetAvgLum
        {
            get { return _cabinetAvgLum; }
            set { _cabinetAvgLum = value; }
        }

        public Dictionary<string, uint[]> CabinetModAvgLum
        {
            get { return _cabinetModAvgLum; }
            set { _cabinetModAvgLum = value; }
        }

        public Dictionary<string, double[]> DicSameCabinet
        {
            get { return _dicSameCabinet; }
            set { _dicSameCabinet = value; }
        }

        public Dictionary<string, double> DicDiffCabinet
        {
            get { return _dicDiffCabinet; }
            set { _dicDiffCabinet = value; }
        }

        /// <summary>
        /// Get-only: callers can add or remove entries but cannot replace the dictionary.
        /// </summary>
        public Dictionary<Base.LEDColorType, float[]> DicAreaInfo
        {
            get { return _dicAreaInfo; }

        }
        public Dictionary<string, ThresholdValueInfo> DicCurrentTresholdInfo
        {
            get { return _dicCurrentTresholdInfo; }
            set { _dicCurrentTresholdInfo = value; }
        }
        /// <summary>
        /// Get-only like `DicAreaInfo`; the instance created at construction is the one every
        /// caller shares.
        /// </summary>
        public Dictionary<string, double> DicCabinetNMSE
        {
            get { return _dicCabinetNMSE; }
        }
        public CabinetAskewManage CabinetAskewInfo
        {
            get { return _cabinetAskewInfo; }
            set { _cabinetAskewInfo = value; }
        }
        /// <summary>
        /// Get-only; keyed by `LEDColorType`, so one value per colour key.
        /// </summary>
        public Dictionary<Base.LEDColorType, double> DicCabinetMesasureRatio
        {
            get { return _dicCabinetMesasureRatio; }

        }
        public float[] AreaRedInfo
        {
            get { return _areaRedInfo; }
            set { _areaRedInfo = value; }
        }

        public float[] AreaGreenInfo
        {
            get { return _areaGreenInfo; }
            set { _areaGreenInfo = value; }
        }
        public float[] AreaBlueInfo
        {
            get { return _areaBlueInfo; }
            set { _areaBlueInfo = value; }
        }


        #endregion

        /// <summary>
        /// Sets the CIE, sub-pixel, luminance and area arrays to null. The `Old*OrgLum` arrays,
        /// dead-LED lists, dictionaries and settings are left as they are, so the object stays
        /// readable after the call.
        /// </summary>
        public void Dispose()
        {
            pBLedCIEValue = null;
            pGLedCIEValue = null;
            pRLedCIEValue = null;
            _redSubPixelPositon = null;
            _greenSubPixelPositon = null;
            _blueSubPixelPositon = null;
            _bgLum = null;
            _brLum = null;
            _bLum = null;

            _grLum = null;
            _gLum = null;
            _gbLum = null;

            _rLum = null;
            _rgLum = null;
            _rbLum = null;

            _areaRedInfo = null;
            _areaGreenInfo = null;
            _areaBlueInfo = null;
            // Forces a full garbage collection after the references above are dropped.
            GC.Collect();   
        }

    }

    /// <summary>
    /// Same signature shape as the standard event handler with plain `EventArgs`.
    /// </summary>
    public delegate void AreaLocationHandler(object sender, System.EventArgs e);

    /// <summary>
    /// 显示的颜色
    /// </summary>
    public enum DisplayColorType
    {
        black,
        red,
        green,
        blue,
        white,
        yellow,
        cyan,
        magenta
    }

    /// <summary>
    /// `all` is value 0 and so is the default of this enum.
    /// </summary>
    public enum PatternType
    {
        all,
        odd,
        even,
        dot
    }

    /// <summary>
    /// Two integer counters; a default instance holds zeros.
    /// </summary>
    public struct TimeData
    {
        public int RegulerTime;
        public int IrregulerTime;
    }

    public struct CIE_rgb
    {
        /// <summary>
        /// Three doubles with no range checks; a default instance is all zero.
        /// </summary>
        public double r;
        public double g;
        public double b;
    }

    public struct LedZoneCoefficient
    {
        /// <summary>
        /// The array fields are references, so copying this struct shares the same `Coefficient`
        /// and `GapArea` arrays between copies.
        /// </summary>
        public LedZoneInfo LedZone;
        public ushort[] Coefficient;
        public float[] GapArea;
        public double ratioRed;
        public double rationGreen;
        public double ratioBlue;
    }

    /// <summary>
    /// `CalibrationMode` is 0 and the default.
    /// </summary>
    public enum CorrectType 
    {
        CalibrationMode,
        RoutineMode
    }


    /// <summary>
    /// 校正的方式分为按箱体校正和按模组校正
    /// SingleBatchOrder：按箱体的方式进行校正
    /// AddOrder：叠加方式校正
    /// MultiBatchOrder：多批次按模组校正
    /// </summary>
    public enum CorrectCabinetMode
    {
        /// <summary>
        /// Numeric values follow declaration order (`SingleBatchOrder`=0, `MultiBatchOrder`=1,
        /// `AddOrder`=2), which differs from the order in the summary above.
        /// </summary>
        SingleBatchOrder,
        MultiBatchOrder,
        AddOrder
    }
    public enum CorrectCoefMode
    {
        /// <summary>
        /// `Chroma` is 0 and the default.
        /// </summary>
        Chroma,
        Lum
    }

    public enum LCTVersion
    {
        Neptune,
        Mars
    }
    public enum FilterWheelType
    {
        /// <summary>
        /// `Empty` is value 3, after the three named positions.
        /// </summary>
        X,
        Y,
        Z,
        Empty
    }

    public enum LedViewType
    {
        /// <summary>
        /// `PointView` is 0 and the default.
        /// </summary>
        PointView,
        AllPointView,

    }
    public enum LedVirtualType
    {
        /// <summary>
        /// `No_Virtual` is 0, so an uninitialized value means no virtual mode.
        /// </summary>
        No_Virtual,
        Virtual_Mode1,
        Virtual_Mode2,
        Virtual_Mode3,
        Virtual_Mode4
    }

    public enum SaveModuleFlashMode
    {
        /// <summary>
        /// `Normal` is 0 and the default.
        /// </summary>
        Normal,
        Fast
    }

    //开始校正的事件处理类型
    public enum CorrectState
    {
        /// <summary>
        /// `Started` is 0, so a default-initialized state reads as started, not stopped.
        /// </summary>
        Started,
        Paused,
        Stopped
    }

    #region 事件参数

    public enum ProcessStep
    {
        /// <summary>
        /// Members are numbered 0 to 4 in declaration order.
        /// </summary>
        Capture,
        Extract,
        PointLocation,
        Analyse,
        Merge
    }

    public enum ProcessState
    {
        /// <summary>
        /// Only two states; `Start` is the default.
        /// </summary>
        Start,
        End,
    }

    public enum GunMeasureMode
    {
        /// <summary>
        /// `Default` is 0.
        /// </summary>
        Default,
        Cab_By_Cab,
    }

    //大华相机的属性值等取值范围
    public struct CameraProperty
    {
        /// <summary>
        /// Three byte fields limited to 0–255; the other five settings are kept as strings, not
        /// numbers.
        /// </summary>
        public byte lum;
        public byte XLum;
        public byte ZLum;
        public string Tv;
        public string Av;
        public string Iso;
        public string XTv;
        public string ZTv;
    }
    public struct RGBCameraPro
    {
        /// <summary>
        /// Holds one `CameraProperty` per primary; since both are structs, assigning this copies
        /// all three sets of settings.
        /// </summary>
        public CameraProperty RLed;
        public CameraProperty GLed;
        public CameraProperty BLed;
    }

    /// <summary>
    /// 自检所得出的结论
    /// </summary>
    public enum CorrectSelfType
    {
        /// <summary>
        /// `SelfContinue` is 0 and the default; `Title` is value 4.
        /// </summary>
        SelfContinue,
        SelfReCorrect,
        SelfCancel,
        ReCapture,
        Title
    }

    public struct ScreenViewInfo
    {
        /// <summary>
        /// Four integers with no range checks; all zero by default.
        /// </summary>
        public int UintCol;
        public int UintRow;
        public int CurrentCol;
        public int CurrentRow;
    }

    public enum LedStateType
    {
        /// <summary>
        /// Same two members as the first two of `LedState`, which adds `AdjustLines`.
        /// </summary>
        ZoneScreen,
        FullScreen
    }
    public enum EdgeRatioMode
    {
        /// <summary>
        /// `Auto` is 0 and the default.
        /// </summary>
        Auto,
        Manual
    }

    /// <summary>
    /// 箱体类型，平面/曲面/斜切异形
    /// </summary>
    public enum CabinetType
    {
        /// <summary>
        /// `Plane` is 0 and the default.
        /// </summary>
        Plane,
        Arch,
        UnRect
    }

    public enum CorrectClassType
    {
        /// <summary>
        /// `Zone` is 0 and the default.
        /// </summary>
        Zone,
        VisualAngle,
        Full
    }
    #endregion

    public enum CorrectModeType
    {
        /// <summary>
        /// `Lum` is 0 and so is the enum default, while `ZoneCorrectInfo` starts its field at
        /// `Chrom`=1.
        /// </summary>
        Lum,
        Chrom,
        Empty,
        BinChrom
    }

    
    //用于曲线校正
    public enum CurveType
    {
        /// <summary>
        /// Members run 0 to 4 in declaration order.
        /// </summary>
        Single,
        Public,
        TitleSingle,
        TitlePublic,
        Title
    }
    public enum CurrentPointType
    {
        /// <summary>
        /// `Null` is an ordinary enum member with value 4, not a null reference.
        /// </summary>
        LeftTop,
        RightTop,
        LeftBottom,
        RightBottom,
        Null
    }
    public enum LocateDirectionType
    {
        /// <summary>
        /// Values are explicit and listed out of order; each name carries the same number as in
        /// `LocateDirection`, so casting between the two keeps the meaning.
        /// </summary>
        FromLefTop =0,
        FromRigBot =3,
        FromRigTop =2,
        FromLefBot =1,
    }

    public enum LocateDirection
    {
        /// <summary>
        /// Adds `Auto`=4, which has no named counterpart in `LocateDirectionType`; casting it there
        /// gives an unnamed value.
        /// </summary>
        FromLefTop = 0,
        FromLefBot = 1,
        FromRigTop = 2,
        FromRigBot = 3,
        Auto = 4
    }

    public enum LumType
    {
        /// <summary>
        /// `Ok` is 0 and the default.
        /// </summary>
        Ok,
        Origin,
        Normalizing
    }

    public enum PointLocationType
    {
        /// <summary>
        /// `V1` is 0 and the default.
        /// </summary>
        V1,
        V2
    }

    public enum BorderType
    {
        /// <summary>
        /// Four members on one line, valued 0 to 3 in order.
        /// </summary>
        Left,Right,Top,Bottom
    }

    public enum ErrComputeJudge
    {
        /// <summary>
        /// `Success` is 0, so a default-initialized result reads as success.
        /// </summary>
        Success,
        Err_CabinetAvgLum,
        Err_ModuleAvgLum,
        Err_ModuleAvgLumOverMaxErr,
        Err_DiffModuleAvgLum,
        Err_ModuleAvgLumException
    }
}

namespace Nova.Correct.Base
{
    public struct XYZ
    {
        /// <summary>
        /// Three doubles, all zero by default.
        /// </summary>
        public double X;
        public double Y;
        public double Z;
    }
    public struct XYZRGB
    {
        /// <summary>
        /// Holds one `XYZ` per primary, copied by value on assignment.
        /// </summary>
        public XYZ Red;
        public XYZ Green;
        public XYZ Blue;
    }
    public struct CIEValue
    {
        /// <summary>
        /// Named fields are kept as declared; a default instance is all zero, which is what the
        /// `new CIEValue()` initializers produce.
        /// </summary>
        public double XYZ;
        public double x;
        public double y;
        public double z;
    }
    public struct LumChomInfo
    {
        /// <summary>
        /// Three doubles with no range checks.
        /// </summary>
        public double Lum;
        public double Cx;
        public double Cy;
    }

    public struct LumRGB
    {
        /// <summary>
        /// The `ushort` arrays are references, so copies of this struct share them; the three
        /// doubles are copied by value.
        /// </summary>
        public ushort[] originalRed;
        public ushort[] originalGreen;
        public ushort[] originalBlue;
        public double reduceRatioRed;
        public double reduceRatioGreen;
        public double reduceRatioBlue;
    }

    //箱体和模组的位置信息
    public struct Edge
    {
        /// <summary>
        /// Four float sides, zero by default; no ordering between them is enforced.
        /// </summary>
        public float bottom;
        public float left;
        public float right;
        public float top;
    }

    public enum CompanyType{
        /// <summary>
        /// Value 0 is the first member and so is the default.
        /// </summary>
        Cmopany_GALVITRA,
        Cmopany_Common
    }

    #region struct
    public struct EdgeCoefHandler
    {
        /// <summary>
        /// Nine independent doubles, zero by default.
        /// </summary>
        public double cabincoe1;
        public double cabincoe2;
        public double cabincoe3;
        public double modelLRcoe1;
        public double modelLRcoe2;
        public double modelLRcoe3;
        public double modelUDcoe1;
        public double modelUDcoe2;
        public double modelUDcoe3;
    }

    #endregion

    /// <summary>
    /// 3基色标志
    /// </summary>
    public enum LEDColorType
    {
        /// <summary>
        /// `UnKnown` sits between `BlueLed` and `WhiteLed`, so `WhiteLed` is 4; this type is the
        /// key of several dictionaries in `ZoneCorrectInfo`.
        /// </summary>
        RedLed,
        GreenLed,
        BlueLed,
        UnKnown,
        WhiteLed
    }
}

namespace Nova.Correct.Application
{
    #region 所有的代理

    //从当前图像处理过程中获取到的数据
    public delegate void CurrentImageEventHandler(object sender, CurrentStepStartEventArgs e);

    //获得当前图像处理分析后的数据
    public delegate void CurrentImageAnalyseHandler(object sender, CurrentImageAnalyseArgs e);

    /// <summary>
    /// 当前步骤完成事件Handler
    /// </summary>
    public delegate void CurrentStepEndEventHandler(object sender, CurrentStepEndEventArgs e);

    /// <summary>
    /// 当前步骤开始事件Handler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void CurrentStepStartEventHandler(object sender, CurrentStepStartEventArgs e);

    /// <summary>
    /// 当前采集的图片数量
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ImageFileNameHandler(object sender, ImageFileNameEventArgs e);

    /// <summary>
    /// 校正过程中步骤信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ProcessStepInfoHandler(object sender, ProcessStepInfoEventArgs e);

    /// <summary>
    /// 设置亮度修正参数信息传递
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SaturationHandler(object sender, SaturationEventArgs e);

    /// <summary>
    /// Each delegate below fixes the argument type that subscribers receive for one event.
    /// </summary>
    public delegate void SetDisplayNotOnLineHandler(object sender, SetDisplayNotOnLineEventArgs e);
    /// <summary>
    /// 单色分析完成
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SingleColorAnalysisResultHandler(object sender, SingleColorAnalysisResultEventArgs e);
    /// <summary>
    /// 单色测量完成
    /// </summary>
    public delegate void SingleColorResultHandler(object sender, SingleColorResultEventArgs e);
    /// <summary>
    /// 发送第二帧的接收信号事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SingleColorTempratureEndHandler(object sender, System.EventArgs e);

    /// <summary>
    /// Paired with the end handler above, which takes plain `EventArgs`.
    /// </summary>
    public delegate void SingleColorTempratureResultHandler(object sender, SingleColorTempratureResultHandlerArgs e);

    //每一步的图像名称等信息
    public delegate void StepDetailInfoHandler(object sender, StepDetailInfoEventEventArgs e);

    public delegate void TargetPointEventHandler(object sender, TargetPointEventArgs e);

    public delegate void ReCaptureImageHandler(object sender, ReCaptureImageEventArgs e);

    public delegate void LocationPointRectHandler(object sender, LocationPointRectEventArgs e);

    public delegate void AutoAreaHandler(object sender, AutoAreaAnalysisEnentArgs e);

    /// <summary>
    /// Same parameter types as `CurrentStepEndEventHandler`, yet a separate delegate type, so
    /// instances of one cannot be assigned to the other.
    /// </summary>
    public delegate void DrawRectImage(object sender, CurrentStepEndEventArgs e);

    public delegate void EnforcementCorrectHander(object sender, EnforcementCorrectEventArgs e);

    #endregion

    public enum StepsType
    {
        /// <summary>
        /// Members are numbered 0 to 28 by declaration order, so inserting a member shifts every
        /// later value.
        /// </summary>
        UploadBaseCoef,
        AnalyseRLed,
        AnalyseGLed,
        AnalyseBLed,
        AnalyseWLed,
        AnalyseRBlack,
        AnalyseGBlack,
        AnalyseBBlack,
        AnalyseRLedImage,
        AnalyseGLedImage,
        AnalyseBLedImage,
        CreatCoefs,
        UpLoadCoefs,
        SaveToFlash,
        SaveToDataBase,
        CancelCoef,
        AreaLocation,
        ReadDataFromDataBase,
        ReadAvgCoef,
        PreheatWLed,
        SendParaFile,
        SaveToModuleFlash,
        AnalyseRGB,
        SaveCainetNameToFlash,
        WriteCoefToModuleFlashUnCheck,
        SaveSolidify,
        SaveModuleID,
        SaveToFactory,
        ClearDifference
    }

    public enum CorrectEventType
    {
        /// <summary>
        /// `TransLiveImageComplete` is 0 and the default.
        /// </summary>
        TransLiveImageComplete,
        TakePictureComplete,
        AnalyseLedLumComplete,
        CorrectionStopped,
    }

    public enum LedState
    {
        /// <summary>
        /// Extends the two `LedStateType` members with `AdjustLines`=2; the shared members have
        /// equal numeric values.
        /// </summary>
        ZoneScreen,
        FullScreen,
        AdjustLines,
    }
}
