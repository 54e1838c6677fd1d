/*
 * Defines the argument objects for correction-related events. Every class derives from
 * CorrectionEventArgs. Each constructor passes an optional ReplyPackageResult straight to the
 * base, using default(ReplyPackageResult) when the caller gives none. Beyond that, each class only
 * holds settable properties. Some carry parameters for an operation: module or pixel ranges,
 * colors, patterns, brightness, coefficient arrays, file paths or bitmask states. Others carry
 * values read back from a reply, such as strings, flags and counts. The classes share no state and
 * call nothing. A property returns whatever was last stored, starting from its initializer value
 * or the type's default.
 */
using System;




using SyveTra.CorrectionProtocol;

using System.Drawing;

namespace SyveTra.Correction

{
    /// <summary>

    /// 熄屏事件参数

    /// </summary>

    public class KillDisplayEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// Declares no members of its own, so all of its content is the reply result held by the
        /// base class.
        /// </summary>
        public KillDisplayEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 获取屏幕信息参数事件参数

    /// </summary>

    public class CheckScreenInfoEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// The per-module pixel counts are bytes, so each holds 0 to 255, while the screen-level
        /// module counts below are int. All four start at 0, and that cannot be told apart from a
        /// value that was never set.
        /// </summary>
        private byte _pixColsInMod = 0;

        public byte PixColsInMod

        {

            set { _pixColsInMod = value; }

            get { return _pixColsInMod; }

        }



        private byte _pixRowsInMod = 0;

        public byte PixRowsInMod

        {

            set { _pixRowsInMod = value; }

            get { return _pixRowsInMod; }

        }



        /// <summary>
        /// This is an int, not a byte, so a module count above 255 fits here even though a single
        /// module's pixel count cannot.
        /// </summary>
        private int _modColsInScr = 0;

        public int ModColsInScr

        {

            set { _modColsInScr = value; }

            get { return _modColsInScr; }

        }



        private int _modRowsInScr = 0;

        public int ModRowsInScr

        {

            set { _modRowsInScr = value; }

            get { return _modRowsInScr; }

        }



        public CheckScreenInfoEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 黑屏事件参数

    /// </summary>

    public class SetDisplaySectionEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// The region is given in module coordinates by four independent values. Nothing in this
        /// class checks that a begin value does not exceed its end value, so a caller has to set
        /// all four consistently.
        /// </summary>
        private int _begModColNo = 0;

        public int BegModColNo

        {

            set { _begModColNo = value; }

            get { return _begModColNo; }

        }



        private int _begModRowNo = 0;

        public int BegModRowNo

        {

            set { _begModRowNo = value; }

            get { return _begModRowNo; }

        }



        private int _endModColNo = 0;

        public int EndModColNo

        {

            set { _endModColNo = value; }

            get { return _endModColNo; }

        }



        private int _endModRowNo = 0;

        public int EndModRowNo

        {

            set { _endModRowNo = value; }

            get { return _endModRowNo; }

        }



        /// <summary>
        /// Starts false, so an instance built without setting it carries false.
        /// </summary>
        private bool _bCorrection = false;

        public bool bCorrection

        {

            set { _bCorrection = value; }

            get { return _bCorrection; }

        }



        /// <summary>
        /// Starts at 100, the top of the documented range, so an unset instance carries full
        /// intensity. The setter stores any byte from 0 to 255 unchanged, so the 1-100 limit is
        /// kept only by the caller.
        /// </summary>
        private byte _intensity = 100;

        /// <summary>

        /// 显示亮度，范围1-100，仅限06卡

        /// </summary>

        public byte Intensity

        {

            set { _intensity = value; }

            get { return _intensity; }

        }



        /// <summary>
        /// The color starts at DisplayColorType.red and the pattern at PatternType.all. A new
        /// instance therefore already describes a full request once only the coordinates are set.
        /// </summary>
        private DisplayColorType _color = DisplayColorType.red;

        /// <summary>

        /// 获取设置显示色

        /// </summary>

        public DisplayColorType DisplayColor

        {

            set { _color = value; }

            get { return _color; }

        }



        private PatternType _pattern = PatternType.all;

        /// <summary>

        /// 显示图样（全亮、棋盘或交替黑线）

        /// </summary>

        public PatternType Pattern

        {

            set { _pattern = value; }

            get { return _pattern; }

        }



        public SetDisplaySectionEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 设置黑屏的RGB值（灰阶校正使用）

    /// </summary>

    public class SetDisplaySectionRGBEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// Uses the same module-range fields as SetDisplaySectionEventArgs, but gives the color as
        /// three separate channel bytes instead of a DisplayColorType value.
        /// </summary>
        private int _begModColNo = 0;

        public int BegModColNo

        {

            set { _begModColNo = value; }

            get { return _begModColNo; }

        }



        private int _begModRowNo = 0;

        public int BegModRowNo

        {

            set { _begModRowNo = value; }

            get { return _begModRowNo; }

        }



        private int _endModColNo = 0;

        public int EndModColNo

        {

            set { _endModColNo = value; }

            get { return _endModColNo; }

        }



        private int _endModRowNo = 0;

        public int EndModRowNo

        {

            set { _endModRowNo = value; }

            get { return _endModRowNo; }

        }



        private bool _bCorrection = false;

        public bool bCorrection

        {

            set { _bCorrection = value; }

            get { return _bCorrection; }

        }



        /// <summary>
        /// Each channel is a byte from 0 to 255, and all three start at 0. An instance whose
        /// channels are never set carries 0,0,0; setting only Red = 128 gives 128,0,0.
        /// </summary>
        private byte _red = 0;

        public byte Red

        {

            set { _red = value; }

            get { return _red; }

        }



        private byte _green = 0;

        public byte Green

        {

            set { _green = value; }

            get { return _green; }

        }



        private byte _blue = 0;

        public byte Blue

        {

            set { _blue = value; }

            get { return _blue; }

        }



        public SetDisplaySectionRGBEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 降Flash系数至FPGA事件参数

    /// </summary>

    public class WriteCoefsEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// This range is in pixel rows and columns, not the module numbers used by the classes
        /// above. The four ends are independent and are not checked against each other.
        /// </summary>
        private int _begPixelCol = 0;

        /// <summary>

        /// 设置或获取起始点的点列号

        /// </summary>

        public int BegPixelCol

        {

            set { _begPixelCol = value; }

            get { return _begPixelCol; }

        }



        private int _begPixelRow = 0;

        /// <summary>

        /// 设置或获取起始点的点行号

        /// </summary>

        public int BegPixelRow

        {

            set { _begPixelRow = value; }

            get { return _begPixelRow; }

        }



        private int _endPixelCol = 0;

        /// <summary>

        /// 设置或获取终止点的点列号

        /// </summary>

        public int EndPixelCol

        {

            set { _endPixelCol = value; }

            get { return _endPixelCol; }

        }



        private int _endPixelRow = 0;

        /// <summary>

        /// 设置或获取终止点的点行号

        /// </summary>

        public int EndPixelRow

        {

            set { _endPixelRow = value; }

            get { return _endPixelRow; }

        }

        /// <summary>
        /// Starts null, so reading CoefArray before any assignment returns null. The setter keeps
        /// the caller's array reference, not a copy, so later writes to that array are seen through
        /// this property.
        /// </summary>
        private ushort[] coefArray;

        /// <summary>

        /// 系数阵列

        /// </summary>

        public ushort[] CoefArray

        {

            get { return coefArray; }

            set { coefArray = value; }

        }



        public WriteCoefsEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 固化降到FLASH中的系数事件参数

    /// </summary>

    public class SaveCoefsToFlashEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// Names one module by a single column number and row number rather than by a range.
        /// </summary>
        private int _modColNo = 0;

        public int ModColNo

        {

            set { _modColNo = value; }

            get { return _modColNo; }

        }



        private int _modRowNo = 0;

        public int ModRowNo

        {

            set { _modRowNo = value; }

            get { return _modRowNo; }

        }



        public SaveCoefsToFlashEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 设置校正模式事件参数

    /// </summary>

    public class SetCorrectionModeEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// Starts at CorrectionModeType.lightEnable. IsOpen and Devicetype below are
        /// auto-properties with no initializer, so they start at false and at the enum's zero value
        /// respectively.
        /// </summary>
        private CorrectionModeType _correctionMode = CorrectionModeType.lightEnable;

        public CorrectionModeType CorrectionMode

        {

            set { _correctionMode = value; }

            get { return _correctionMode; }

        }

        public bool IsOpen { set; get; }

        public DeviceType Devicetype { get; set; }

        public SetCorrectionModeEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 获取校正配置信息事件参数

    /// </summary>

    public class GetCorrectionConfigEventArgs : CorrectionEventArgs

    {

        /// <summary>

        /// 返回指令的其它信息

        /// </summary>

        public string FunctionString { set; get; }



        /// <summary>
        /// FunctionString is an auto-property with no initializer, so it is null until set, unlike
        /// the FilePath fields in this file, which start as string.Empty.
        /// </summary>
        public GetCorrectionConfigEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 参数信息类

    /// </summary>

    public class WriteCoefsByPixelEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// Pixel-range form of a coefficient write that also records which coefficient type the
        /// array holds.
        /// </summary>
        private int _begPixelCol = 0;

        public int BegPixelCol

        {

            set { _begPixelCol = value; }

            get { return _begPixelCol; }

        }



        private int _begPixelRow = 0;

        public int BegPixelRow

        {

            set { _begPixelRow = value; }

            get { return _begPixelRow; }

        }



        private int _endPixelCol = 0;

        public int EndPixelCol

        {

            set { _endPixelCol = value; }

            get { return _endPixelCol; }

        }



        private int _endPixelRow = 0;

        public int EndPixelRow

        {

            set { _endPixelRow = value; }

            get { return _endPixelRow; }

        }

        /// <summary>
        /// Follows the same reference rules as the other coefficient array: it is null until set,
        /// and the stored array is the caller's own instance.
        /// </summary>
        private ushort[] coefArray;

        public ushort[] CoefArray

        {

            get { return coefArray; }

            set { coefArray = value; }

        }

        /// <summary>
        /// Starts explicitly at CoefType.Bright2 from GigabitSystem.Common. That is a different
        /// enum from the CoefType2 used by CoefUploadEventArgs further down.
        /// </summary>
        private GigabitSystem.Common.CoefType _currcoeftype = GigabitSystem.Common.CoefType.Bright2;

        public GigabitSystem.Common.CoefType CurrCoeftype

        {

            get { return _currcoeftype; }

            set { _currcoeftype = value; }

        }



        public WriteCoefsByPixelEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>
    /// Pixel-range counterpart of SaveCoefsToFlashEventArgs. The module version names one module by
    /// column and row, while this one takes a begin/end rectangle plus a coefficient type.
    /// </summary>
    public class SaveCoefsToFlashByPixelEventArgs : CorrectionEventArgs

    {

        private int _begPixelCol = 0;

        public int BegPixelCol

        {

            set { _begPixelCol = value; }

            get { return _begPixelCol; }

        }



        private int _begPixelRow = 0;

        public int BegPixelRow

        {

            set { _begPixelRow = value; }

            get { return _begPixelRow; }

        }



        private int _endPixelCol = 0;

        public int EndPixelCol

        {

            set { _endPixelCol = value; }

            get { return _endPixelCol; }

        }



        private int _endPixelRow = 0;

        public int EndPixelRow

        {

            set { _endPixelRow = value; }

            get { return _endPixelRow; }

        }



        /// <summary>
        /// CType has no initializer, so it starts at the zero value of
        /// GigabitSystem.Common.CoefType, not at Bright2 as CurrCoeftype does in the class above.
        /// </summary>
        public GigabitSystem.Common.CoefType CType { set; get; }



        public SaveCoefsToFlashByPixelEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>
    /// Pixel-range counterpart of SetDisplaySectionEventArgs. It has the same intensity, color and
    /// pattern defaults, but no bCorrection flag, and it adds a ShowAlong flag.
    /// </summary>
    public class SetDisplaySectionByPixelEventArgs : CorrectionEventArgs

    {

        private int _begPixelCol = 0;

        public int BegPixelCol

        {

            set { _begPixelCol = value; }

            get { return _begPixelCol; }

        }



        private int _begPixelRow = 0;

        public int BegPixelRow

        {

            set { _begPixelRow = value; }

            get { return _begPixelRow; }

        }



        private int _endPixelCol = 0;

        public int EndPixelCol

        {

            set { _endPixelCol = value; }

            get { return _endPixelCol; }

        }



        private int _endPixelRow = 0;

        public int EndPixelRow

        {

            set { _endPixelRow = value; }

            get { return _endPixelRow; }

        }



        /// <summary>
        /// Starts at 100 like the module version. Values outside 1-100 are stored unchanged here as
        /// well.
        /// </summary>
        private byte _intensity = 100;

        /// <summary>

        /// 显示亮度，范围1-100，仅限06卡

        /// </summary>

        public byte Intensity

        {

            set { _intensity = value; }

            get { return _intensity; }

        }



        private DisplayColorType _color = DisplayColorType.red;

        /// <summary>

        /// 获取设置显示色

        /// </summary>

        public DisplayColorType DisplayColor

        {

            set { _color = value; }

            get { return _color; }

        }



        private PatternType _pattern = PatternType.all;

        /// <summary>

        /// 显示图样（全亮、棋盘或交替黑线）

        /// </summary>

        public PatternType Pattern

        {

            set { _pattern = value; }

            get { return _pattern; }

        }

        /// <summary>
        /// Auto-property with no initializer, so it starts false.
        /// </summary>
        public bool ShowAlong { set; get; }

        public SetDisplaySectionByPixelEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 设置黑屏的RGB值（灰阶校正使用）

    /// </summary>

    public class SetDisplaySectionRGBByPixelEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// Pixel-range counterpart of SetDisplaySectionRGBEventArgs. It drops the bCorrection flag
        /// and adds a Pattern.
        /// </summary>
        private int _begPixelCol = 0;

        public int BegPixelCol

        {

            set { _begPixelCol = value; }

            get { return _begPixelCol; }

        }



        private int _begPixelRow = 0;

        public int BegPixelRow

        {

            set { _begPixelRow = value; }

            get { return _begPixelRow; }

        }



        private int _endPixelCol = 0;

        public int EndPixelCol

        {

            set { _endPixelCol = value; }

            get { return _endPixelCol; }

        }



        private int _endPixelRow = 0;

        public int EndPixelRow

        {

            set { _endPixelRow = value; }

            get { return _endPixelRow; }

        }



        /// <summary>
        /// The channels start at 0 and accept the full byte range, as in the module-range version.
        /// </summary>
        private byte _red = 0;

        public byte Red

        {

            set { _red = value; }

            get { return _red; }

        }



        private byte _green = 0;

        public byte Green

        {

            set { _green = value; }

            get { return _green; }

        }



        private byte _blue = 0;

        public byte Blue

        {

            set { _blue = value; }

            get { return _blue; }

        }



        /// <summary>
        /// Unlike the other Pattern fields in this file, this one has no initializer. It therefore
        /// starts at default(PatternType), the enum's zero value, instead of being set to
        /// PatternType.all explicitly.
        /// </summary>
        private PatternType _pattern;

        public PatternType Pattern

        {

            get { return _pattern; }

            set { _pattern = value; }

        }

        public SetDisplaySectionRGBByPixelEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult)) : base(eventRes) { }

    }

    /// <summary>
    /// Carries a single on/off flag, which is false until set.
    /// </summary>
    public class EnableCorrectionEventArgs : CorrectionEventArgs

    {

        private bool _enableCorrection = false;

        public bool EnableCorrection

        {

            set { _enableCorrection = value; }

            get { return _enableCorrection; }

        }



        public EnableCorrectionEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>
    /// Declares no members beyond the constructor, so all of its data lives in the base class.
    /// </summary>
    public class GetGlobalBrightEventArgs : CorrectionEventArgs

    {

        public GetGlobalBrightEventArgs(ReplyPackageResult res = default(ReplyPackageResult)) : base(res) { }

    }



    public class SetGlobalBrightEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// The brightness is an int that starts at 0. No range is applied here, so a value such as
        /// 300 or -1 would be stored unchanged.
        /// </summary>
        private int _setGlobalBright = 0;

        public int SetGlobalBrightValue

        {

            set { _setGlobalBright = value; }

            get { return _setGlobalBright; }

        }



        public SetGlobalBrightEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 取消一般校正回显事件参数

    /// </summary>

    public class CancelCommonCorrectionCoefUploadEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// Has no extra members; the reply result passed to the base is its only content.
        /// </summary>
        public CancelCommonCorrectionCoefUploadEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 取消多层亮度系数回显事件参数

    /// </summary>

    public class CancelMultiLayerBrightCoefUploadEventArgs : CorrectionEventArgs

    {

        public CancelMultiLayerBrightCoefUploadEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 亮暗线系数回显事件参数

    /// </summary>

    public class BrightDarkLineFixCoefUploadEventArgs : CorrectionEventArgs

    {

        public BrightDarkLineFixCoefUploadEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }



        /// <summary>
        /// Starts as string.Empty rather than null, so reading FilePath before it is set gives an
        /// empty string that string members can be called on without a null check.
        /// </summary>
        private string _filePath = string.Empty;

        /// <summary>

        /// coef文件路径

        /// </summary>

        public string FilePath { get => _filePath; set => _filePath = value; }

    }

    /// <summary>

    /// 取消亮暗线系数上传事件参数

    /// </summary>

    public class CancelBrightDarkLineFixCoefUploadEventArgs : CorrectionEventArgs

    {

        public CancelBrightDarkLineFixCoefUploadEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 设置亮暗线修正状态事件参数

    /// </summary>

    public class SetBrightDarkLineFixStateEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// The property is declared before its backing field, which makes no difference in C#. The
        /// value starts false.
        /// </summary>
        public bool SetBrightDarkLineFixState

        {

            set { _setBrightDarkLineStatus = value; }

            get { return _setBrightDarkLineStatus; }

        }

        private bool _setBrightDarkLineStatus = false;

        public SetBrightDarkLineFixStateEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 亮暗线纯色页面开关状态事件参数

    /// </summary>

    public class SolidBrightDarkLineFixStateEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// The backing field below starts as string.Empty, so this property returns null only if
        /// null is assigned explicitly.
        /// </summary>
        public string SolidAddrInfo

        {

            set { _solidAddrInfo = value; }

            get { return _solidAddrInfo; }

        }

        private string _solidAddrInfo = string.Empty;

        public SolidBrightDarkLineFixStateEventArgs(ReplyPackageResult res = default(ReplyPackageResult)) : base(res) { }

    }

    /// <summary>

    /// 相机拼缝修正事件参数

    /// </summary>

    public class CameraSeamRepairEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// Auto-property with no initializer, so it is null until a value is assigned.
        /// </summary>
        public string CoefCamera { get; set; }



        public CameraSeamRepairEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 获取开关状态事件参数

    /// </summary>

    public class GetSwitchStateEventArgs : CorrectionEventArgs

    {

        public GetSwitchStateEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }



        /// <summary>
        /// An int that starts at 0. This class does not say which values or bits map to which
        /// switches.
        /// </summary>
        public int SwitchState { get; set; }

    }

    /// <summary>

    /// 亮暗线修正纯色系数事件参数

    /// </summary>

    public class SolidBrightDarkLineFixCoefEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// Like SolidAddrInfo above, the backing field starts as string.Empty, not null.
        /// </summary>
        public string SolidAreaInfo

        {

            set { _solidAreaInfo = value; }

            get { return _solidAreaInfo; }

        }

        private string _solidAreaInfo = string.Empty;

        public SolidBrightDarkLineFixCoefEventArgs(ReplyPackageResult res = default(ReplyPackageResult)) : base(res) { }

    }

    /// <summary>
    /// infoDicJsonStr holds JSON text and starts null. This class stores it only as a string and
    /// does not parse it.
    /// </summary>
    public class GetScannerFunctionInfosEventArgs: CorrectionEventArgs
    {
        public string infoDicJsonStr { get; set; }

        public GetScannerFunctionInfosEventArgs(ReplyPackageResult res = default(ReplyPackageResult)) : base(res) { }
    }

    /// <summary>
    /// ScanBoardInfo is a plain auto-property string, so it stays null until a value is assigned.
    /// </summary>
    public class GetScanBoardInfoEventArgs : CorrectionEventArgs
    {
        public GetScanBoardInfoEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult)) : base(eventRes) { }

        /// <summary>
        /// 扫描板信息
        /// </summary>
        public string ScanBoardInfo { get; set; }
    }

    /// <summary>
    /// AllScreenInfo is a plain auto-property string, so it is null until set.
    /// </summary>
    public class GetAllScreenInfoEventArgs : CorrectionEventArgs
    {

        public GetAllScreenInfoEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult)) : base(eventRes) { }

        /// <summary>
        /// 所有屏信息
        /// </summary>
        public string AllScreenInfo { get; set; }
    }

    /// <summary>
    /// 获取伽玛表事件参数
    /// </summary>
    public class GetGammaTableEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// The gamma table result is kept as one JSON string that is null until set. This class
        /// does not parse it.
        /// </summary>
        public string resultJsonStr { get; set; }
        public GetGammaTableEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult)) : base(eventRes) { }
    }

    /// <summary>

    /// 彩屏固件：点到点显示参数

    /// </summary>

    public class PointToPointDisplayScreenEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// The area object is stored as given. The color starts at DisplayColorType.black and
        /// Bright at 0, so an instance with only the area set carries black at zero brightness.
        /// </summary>
        private PixelArea2 _pixelArea;

        /// <summary>

        /// 显示图样区域

        /// </summary>

        public PixelArea2 PixelArea

        {

            get { return _pixelArea; }

            set { _pixelArea = value; }

        }

        private DisplayColorType _displayColorType = DisplayColorType.black;

        /// <summary>

        /// 显示颜色参数为枚举类型：DisplayColorType

        /// </summary>

        public DisplayColorType DisplayColorType { get => _displayColorType; set => _displayColorType = value; }

        private byte _bright = 0;

        /// <summary>

        /// 显示亮度

        /// </summary>

        public byte Bright { get => _bright; set => _bright = value; }

        /// <summary>

        /// 点到点显示参数

        /// </summary>

        /// <param name="eventRes"></param>

        public PointToPointDisplayScreenEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult)) : base(eventRes) { }

    }

    /// <summary>

    /// 基础校正

    /// </summary>

    public class MultiLayerCorrectionCoefUploadEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// Starts as string.Empty, matching the other coefficient-upload classes in this file.
        /// </summary>
        private string _filePath = string.Empty;

        /// <summary>

        /// coef文件路径

        /// </summary>

        public string FilePath { get => _filePath; set => _filePath = value; }

        public MultiLayerCorrectionCoefUploadEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>
    /// 设置多层修正状态事件参数
    /// </summary>
    public class SetMultiLayerCorrectionStateEventArgs : CorrectionEventArgs
    {

        /// <summary>
        /// Bit i in the list above corresponds to the value 1L &lt;&lt; i. For example, turning on
        /// bright/dark line (bit 0) and seam (bit 2) gives 1 | 4 = 5, and clearing window
        /// correction (bit 1) is State &amp;= ~2L. Starting at 0 means no bits are set, and any
        /// bits beyond the listed eight are stored unchanged.
        /// </summary>
        private long _state = 0;
        /// <summary>
        /// 状态值，按位操作
        /// 第0位: 亮暗线
        /// 第1位: 开窗修正
        /// 第2位: 拼缝
        /// 第3位: 坏点
        /// 第4位: 3D
        /// 第5位: 自动开窗修正
        /// 第6位: 自动亮暗线修正
        /// 第7位: 自动拼缝修正
        /// </summary>
        public long State { get => _state; set => _state = value; }
        public SetMultiLayerCorrectionStateEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult)) : base(eventRes) { }
    }

    /// <summary>

    /// 多层修正纯色状态事件参数

    /// </summary>

    public class SolidMultiLayerCorrectionStateEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// A byte selector that starts at 0. This class does not list which numbers stand for which
        /// configuration type.
        /// </summary>
        private byte _type = 0;

        /// <summary>

        /// 选择回显多层修正配置的类型

        /// </summary>

        public byte Type { get => _type; set => _type = value; }

        public SolidMultiLayerCorrectionStateEventArgs(ReplyPackageResult res = default(ReplyPackageResult)) : base(res) { }

    }

    /// <summary>
    /// 多层亮暗线修正纯色系数事件参数
    /// </summary>
    public class SolidMultiLayerCorrectionCoefEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Declares no members of its own besides the constructor.
        /// </summary>
        public SolidMultiLayerCorrectionCoefEventArgs(ReplyPackageResult res = default(ReplyPackageResult)) : base(res) { }
    }

    public class SetEffectSwitchStateEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Uses the same documented bit layout as SetMultiLayerCorrectionStateEventArgs and also
        /// starts at 0. Enabling only automatic seam correction (bit 7) gives 1L &lt;&lt; 7 = 128.
        /// </summary>
        private long _state = 0;
        /// <summary>
        /// 状态值，按位操作
        /// 第0位: 亮暗线
        /// 第1位: 开窗修正
        /// 第2位: 拼缝
        /// 第3位: 坏点
        /// 第4位: 3D
        /// 第5位: 自动开窗修正
        /// 第6位: 自动亮暗线修正
        /// 第7位: 自动拼缝修正
        /// </summary>
        public long State { get => _state; set => _state = value; }
        public SetEffectSwitchStateEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult)) : base(eventRes) { }
    }

    /// <summary>
    /// Pairs a coefficient file path with a CoefType2 value. The path starts as string.Empty and
    /// the type as CoefType2.MultiLayerCorrection, so an instance built without settings names that
    /// type with an empty path.
    /// </summary>
    public class CoefUploadEventArgs : CorrectionEventArgs
    {
        private string _filePath = string.Empty;
        /// <summary>
        /// coef文件路径
        /// </summary>
        public string FilePath { get => _filePath;set => _filePath = value; }
        private CoefType2 _coefType = CoefType2.MultiLayerCorrection;
        /// <summary>
        /// 系数类型
        /// </summary>
        public CoefType2 CoefType { get => _coefType; set => _coefType = value; }
        public CoefUploadEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult)) : base(eventRes) { }
    }

    /// <summary>

    /// 设置硬件（7/7F/5B）显示屏上需要显示地址信息（ScanID）

    /// </summary>

    public class HWSetMouduleIDToScannerEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// The property shares its name with its type, which C# allows. Each use resolves to either
        /// the property or the type depending on context.
        /// </summary>
        public MoudleIDSetInfo MoudleIDSetInfo { get; set; }

        public HWSetMouduleIDToScannerEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 返回的硬件纯色显示屏幕参数(当前为第一行点列有多少个子像素开始点列数)

    /// </summary>

    public class ReturnScreenDisplayEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// Holds the returned screen parameters as one HWDisplayParameterTemp object; the property
        /// has no initializer.
        /// </summary>
        public HWDisplayParameterTemp ParameterTemp { get; set; }

        public ReturnScreenDisplayEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 设置硬件（7/7F/5B）支持棋盘图样显示的屏幕参数：当前为第一行点列有多少个子像素开始点列数

    /// </summary>

    public class ChessboardScreenDisplayEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// Starts explicitly as null, so a reader has to check for null before using the object's
        /// members.
        /// </summary>
        private HWDisplayParameterTemp _parameterTemp = null;

        public HWDisplayParameterTemp ParameterTemp

        {

            get { return _parameterTemp; }

            set { _parameterTemp = value; }

        }



        public ChessboardScreenDisplayEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 获取硬件（7/7F/5B）支持棋盘图样显示的屏幕参数：当前为第一行点列有多少个子像素开始点列数

    /// </summary>

    public class GetSupportChessboardScreenDisplayEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// Starts false until a value is assigned.
        /// </summary>
        private bool _isChessboardDisplayScreen = false;

        public bool IsChessboardDisplayScreen

        {

            get { return _isChessboardDisplayScreen; }

            set { _isChessboardDisplayScreen = value; }

        }



        public GetSupportChessboardScreenDisplayEventArgs(ReplyPackageResult res = default(ReplyPackageResult)) : base(res) { }

    }



    /// <summary>

    /// 获取校正中使用的像素类型（RGB点或单色/备留）事件参数

    /// </summary>

    public class ST_SubPixInfoEventArgs : CorrectionEventArgs

    {

        public ST_SubPixInfoEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

        /// <summary>
        /// The property name begins with a lowercase s while its type is ST_SubPixInfo, so callers
        /// write args.sT_SubPixInfo.
        /// </summary>
        public ST_SubPixInfo sT_SubPixInfo { get; set; }

    }

    /// <summary>

    /// 设置硬件（7/7F/5B）显示样图显示的屏参数：当前为第一行点列有多少个子像素开始点列数

    /// </summary>

    public class HWDisplaySubPixelParameterPatternEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// Starts as null, as in ChessboardScreenDisplayEventArgs, so it needs a null check before
        /// use.
        /// </summary>
        private HWDisplayParameterTemp _parameterTemp = null;

        public HWDisplayParameterTemp ParameterTemp

        {

            get { return _parameterTemp; }

            set { _parameterTemp = value; }

        }



        public HWDisplaySubPixelParameterPatternEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 设置硬件（7/7F/5B）棋盘显示的屏参数：当前为第一行点列有多少个子像素开始点列数

    /// </summary>

    public class HWDisplaySubPixelParameterChessboardEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// Also starts as null and needs the same null check before its members are read.
        /// </summary>
        private HWDisplayParameterTemp _parameterTemp = null;

        public HWDisplayParameterTemp ParameterTemp

        {

            get { return _parameterTemp; }

            set { _parameterTemp = value; }

        }



        public HWDisplaySubPixelParameterChessboardEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 设置硬件（7/7F/5B）显示步列为三的倍数时显示标志的屏参数：当前为第一行点列有多少个子像素开始点列数

    /// </summary>

    public class HWDisplayCalcubThreeSignEventArgs : CorrectionEventArgs

    {

        private bool _isCalcubThreeSign = false;

        /// <summary>
        /// The public property name begins with a lowercase i, so callers write
        /// args.isCalcubThreeSign. It starts false.
        /// </summary>
        public bool isCalcubThreeSign

        {

            get { return _isCalcubThreeSign; }

            set { _isCalcubThreeSign = value; }

        }



        public HWDisplayCalcubThreeSignEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))

            : base(eventRes)

        { }

    }

    /// <summary>

    /// 间隔点显示屏幕参数

    /// </summary>

    public class IntervalPointDisplayScreenEventArgs : CorrectionEventArgs

    {

        /// <summary>
        /// Uses the same area, color and brightness defaults as PointToPointDisplayScreenEventArgs,
        /// and adds an interval and a start point.
        /// </summary>
        private PixelArea2 _pixelArea;

        /// <summary>

        /// 显示图样区域

        /// </summary>

        public PixelArea2 PixelArea

        {

            get { return _pixelArea; }

            set { _pixelArea = value; }

        }

        private DisplayColorType _displayColorType = DisplayColorType.black;

        /// <summary>

        /// 显示颜色参数为枚举类型：DisplayColorType

        /// </summary>

        public DisplayColorType DisplayColorType { get => _displayColorType; set => _displayColorType = value; }

        private byte _bright = 0;

        /// <summary>

        /// 显示亮度

        /// </summary>

        public byte Bright { get => _bright; set => _bright = value; }

        /// <summary>
        /// System.Drawing.Point is a struct, so the getter returns a copy. As a result,
        /// args.IntervalPixels.X = 2 does not compile; a change must assign a whole new Point, such
        /// as new Point(2, 3). The field starts at (0, 0).
        /// </summary>
        private Point _intervalPixels;

        /// <summary>

        /// 间隔像素

        /// </summary>

        public Point IntervalPixels
        {

            get { return _intervalPixels; }

            set { _intervalPixels = value; }

        }

        /// <summary>
        /// Starts at (0, 0). As with IntervalPixels, the whole Point has to be replaced to change
        /// it.
        /// </summary>
        private Point _startPoint;

        /// <summary>

        /// 起始像素

        /// </summary>

        public Point StartPoint
        {

            get { return _startPoint; }

            set { _startPoint = value; }

        }

        /// <summary>

        /// 间隔点显示参数

        /// </summary>

        /// <param name="eventRes"></param>

        public IntervalPointDisplayScreenEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult)) : base(eventRes) { }

    }

    /// <summary>
    /// 获取修正系数数据层数
    /// </summary>
    public class GetCorrectionUploadLayersEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// 修正系数数据层数
        /// </summary>
        public int UploadLayers { get; set; }

        /// <summary>
        /// UploadLayers is an int auto-property, so it reads 0 until set.
        /// </summary>
        public GetCorrectionUploadLayersEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult)) : base(eventRes) { }
    }




}
