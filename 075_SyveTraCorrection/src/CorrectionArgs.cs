/*
 * Holds the result data for each correction command in its own type. Every class except
 * DVIConnectResEventArgs derives from CorrectionEventArgs, directly or through
 * SetCorrectModePixelEventArgs. Each of those constructors passes its ReplyPackageResult straight
 * to the base constructor, and the caller fills the properties afterwards. No setter validates or
 * converts anything, so a reader sees the field's initializer (false, zero, an empty string, an
 * empty Rectangle or null) for any property that was never assigned.
 * SetLowCorrectModePixelEventArgs reuses its parent's constructor chain and properties and adds
 * only a read area.
 */
using System;

using System.Drawing;

using SyveTra.CorrectionProtocol;



namespace SyveTra.Correction
{


    /// <summary>
    /// 扫描仪一条指令的参数
    /// </summary>
    public class Enable2053IPCoreEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Starts false, so a reply that never assigns IsEnable reads as disabled.
        /// </summary>
        private bool _isEnable = false;

        public bool IsEnable
        {
            get { return _isEnable; }
            set { _isEnable = value; }
        }

        /// <summary>
        /// Only forwards the reply result, so IsEnable must be set after construction.
        /// </summary>
        public Enable2053IPCoreEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {
        }
    }

    /// <summary>
    /// 设置当前修正屏的参数
    /// </summary>
    public class SetCorrectionScreenIndexEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Defaults to 0, so an unset index looks the same as an explicit index 0.
        /// </summary>
        private int _correctionScreenIndex = 0;

        public int CorrectionScreenIndex
        {
            get { return _correctionScreenIndex; }
            set { _correctionScreenIndex = value; }
        }

        public SetCorrectionScreenIndexEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {
        }
    }

    /// <summary>
    /// 设置修正屏名称参数
    /// </summary>
    public class SetCorrectionScreenNameEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Starts as string.Empty rather than null, so readers can use it without a null check
        /// unless someone assigns null through the setter.
        /// </summary>
        private string _correctionScreenName = string.Empty;

        public string CorrectionScreenName
        {
            get { return _correctionScreenName; }
            set { _correctionScreenName = value; }
        }

        public SetCorrectionScreenNameEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {
        }
    }

    /// <summary>
    /// 取显示屏的个数参数
    /// </summary>
    public class GetDisplayCountEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// The count stays 0 until the caller sets it after construction.
        /// </summary>
        private int _displayCount = 0;

        public int DisplayCount
        {
            get { return _displayCount; }
            set { _displayCount = value; }
        }

        public GetDisplayCountEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {
        }
    }

    public class GetDisplayCountNewEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Starts null rather than as an empty list, so readers must check for null before
        /// enumerating DisplayList.
        /// </summary>
        private System.Collections.Generic.List<string> _displayList = null;

        /// <summary>
        /// List is a reference type, so the setter stores the caller's own list and later changes
        /// to that list show through this property.
        /// </summary>
        public System.Collections.Generic.List<string> DisplayList
        {
            get { return _displayList; }
            set { _displayList = value; }
        }

        public GetDisplayCountNewEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {
        }
    }

    /// <summary>
    /// DVI口连接状态
    /// </summary>
    public class DVIConnectResEventArgs
    {
        /// <summary>
        /// The constructor always overwrites this, so the Connected initializer never survives
        /// construction.
        /// </summary>
        private DVIConnectRes _dviConnRes = DVIConnectRes.Connected;

        /// <summary>
        /// Does not derive from CorrectionEventArgs and carries no reply result, only the
        /// connection state it is given; the setter can still replace that state later.
        /// </summary>
        public DVIConnectResEventArgs(DVIConnectRes dviConnRes)
        {
            _dviConnRes = dviConnRes;
        }

        public DVIConnectRes DVIConnRes
        {
            get { return _dviConnRes; }
            set { _dviConnRes = value; }
        }
    }

    /// <summary>
    /// 设置当前屏数据使用模式参数
    /// </summary>
    public class SetCurrentScreenUseModeEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Defaults to ScreenOperationMode.None until the caller sets the mode.
        /// </summary>
        private ScreenOperationMode _screenOperationMode = ScreenOperationMode.None;

        public ScreenOperationMode ScreenOperationModeValue
        {
            get { return _screenOperationMode; }
            set { _screenOperationMode = value; }
        }

        public SetCurrentScreenUseModeEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {
        }
    }

    /// <summary>
    /// 查询DVI口连接参数
    /// </summary>
    public class GetDVIConnectResEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Defaults to Connected, so a reply that never sets DVIConnRes reads as connected.
        /// </summary>
        private DVIConnectRes _dviConnRes = DVIConnectRes.Connected;

        public DVIConnectRes DVIConnRes
        {
            get { return _dviConnRes; }
            set { _dviConnRes = value; }
        }

        /// <summary>
        /// Rectangle is a struct, so an unassigned field is the zero rectangle and Rect returns a
        /// copy; changing that copy does not change this field.
        /// </summary>
        private System.Drawing.Rectangle _rect;

        public System.Drawing.Rectangle Rect
        {
            get { return _rect; }
            set { _rect = value; }
        }

        public GetDVIConnectResEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {
        }
    }

    /// <summary>
    /// 设置dsp模组上传系数模式
    /// </summary>
    public class SetUploadCoefsModeEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// A plain int that defaults to 0; the setter does not check its range.
        /// </summary>
        private int _modeType = 0;

        public int ModeType
        {
            get { return _modeType; }
            set { _modeType = value; }
        }

        public SetUploadCoefsModeEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {
        }
    }

    /// <summary>
    /// 取控制器版本号参数
    /// </summary>
    public class GetControllerVersionEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Starts as an empty string, so an unset version reads as "" and not as null.
        /// </summary>
        private string _controllerVersion = "";

        public string ControllerVersion
        {
            get { return _controllerVersion; }
            set { _controllerVersion = value; }
        }

        public GetControllerVersionEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {
        }
    }



/// <summary>
    /// 设置背景参数
    /// </summary>
    public class SetCustomBitmapEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// new Rectangle() is the zero rectangle at origin 0,0 with width and height 0, the same as
        /// Rectangle.Empty.
        /// </summary>
        private System.Drawing.Rectangle _drawArea = new System.Drawing.Rectangle();
        public System.Drawing.Rectangle DrawArea
        {
            get { return _drawArea; }
            set { _drawArea = value; }
        }

        /// <summary>
        /// Unless the caller changes it, the bitmap show mode is CustomBMShowMode.Always.
        /// </summary>
        private CustomBMShowMode _showMode = CustomBMShowMode.Always;
        public CustomBMShowMode ShowMode
        {
            get { return _showMode; }
            set { _showMode = value; }
        }

        /// <summary>
        /// Starts null, unlike the string fields here that start empty, so readers must check it
        /// before use.
        /// </summary>
        private string _bitmapFileName = null;
        public string BitmapFileName
        {
            get { return _bitmapFileName; }
            set { _bitmapFileName = value; }
        }

        public SetCustomBitmapEventArgs(ReplyPackageResult res)
            : base(res)
        {
        }
    }

    /// <summary>
    /// 设置修正模组重载模式参数
    /// </summary>
    public class SetReloadCoefficientsEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// The reload area stays the zero rectangle until the caller assigns one.
        /// </summary>
        private System.Drawing.Rectangle _areaReload = new System.Drawing.Rectangle();
        public System.Drawing.Rectangle AreaReload
        {
            get { return _areaReload; }
            set { _areaReload = value; }
        }

        public SetReloadCoefficientsEventArgs(ReplyPackageResult res)
            : base(res)
        {
        }
    }

    /// <summary>
    /// 设置修正、亮度模式
    /// </summary>
    public class SetCorrectModePixelEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Correction starts disabled (false) and CorrectMode starts at 0 until the reply handler
        /// sets them.
        /// </summary>
        private bool _isEnableCorrect = false;
        public bool IsEnableCorrect
        {
            get { return _isEnableCorrect; }
            set { _isEnableCorrect = value; }
        }

        /// <summary>
        /// Stored as a long, so the setter accepts any 64-bit value unchecked.
        /// </summary>
        private long _correctMode = 0;
        public long CorrectMode
        {
            get { return _correctMode; }
            set { _correctMode = value; }
        }

        /// <summary>
        /// 标识低串修正 是用3.1逻辑 还是低色彩串扰类型，逻辑修改保持兼容
        /// true:色彩串扰，False：3.1缸
        /// </summary>
        private bool _isChromaCorrentionLowGray = true;
        /// <summary>
        /// Defaults to true, so SetLowCorrectModePixelEventArgs, which inherits this property, also
        /// starts with true.
        /// </summary>
        public bool IsChromaCorrentionLowGray
        {
            get { return _isChromaCorrentionLowGray; }
            set { _isChromaCorrentionLowGray = value; }
        }

        /// <summary>
        /// Also serves as the base constructor for SetLowCorrectModePixelEventArgs.
        /// </summary>
        public SetCorrectModePixelEventArgs(ReplyPackageResult res)
            : base(res)
        {
        }
    }

    /// <summary>
    /// 设置低色彩修正、亮度模式
    /// </summary>
    //202004 add low Series Correction
    public class SetLowCorrectModePixelEventArgs : SetCorrectModePixelEventArgs
    {
        /// <summary>
        /// The only member this subclass adds; it sits alongside the inherited IsEnableCorrect,
        /// CorrectMode and IsChromaCorrentionLowGray.
        /// </summary>
        private System.Drawing.Rectangle _areaRead = new System.Drawing.Rectangle();
        public System.Drawing.Rectangle AreaRead
        {
            get { return _areaRead; }
            set { _areaRead = value; }
        }

        /// <summary>
        /// Chains through SetCorrectModePixelEventArgs to CorrectionEventArgs, so the inherited
        /// defaults apply here too.
        /// </summary>
        public SetLowCorrectModePixelEventArgs(ReplyPackageResult res)
            : base(res)
        {
        }
    }


    public class ModuleFlashOperationEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Defaults to ModuleFlashOperation.QueryFlashStatus when no operation is assigned.
        /// </summary>
        private ModuleFlashOperation _moduleOperation = ModuleFlashOperation.QueryFlashStatus;
        public ModuleFlashOperation ModuleOperation
        {
            get { return _moduleOperation; }
            set { _moduleOperation = value; }
        }

        private System.Drawing.Rectangle _area = new System.Drawing.Rectangle();

        public System.Drawing.Rectangle Area
        {
            get { return _area; }
            set { _area = value; }
        }

        /// <summary>
        /// A UInt16, so it holds 0 to 65535 and starts at 0.
        /// </summary>
        private UInt16 _checkSum;
        public UInt16 CheckSum
        {
            get { return _checkSum; }
            set { _checkSum = value; }
        }

        /// <summary>
        /// An auto-property with no initializer, so it keeps its type's default until set.
        /// </summary>
        public GigabitSystem.Common.CoefType CoefType { get; set; }

        public ModuleFlashOperationEventArgs(ReplyPackageResult res)
            : base(res)
        {
        }
    }

    /// <summary>
    /// 查询当前显示屏的数据使用模式 kf8577
    /// </summary>
    public class CurrentScreenUseModeEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Has no initializer, so it holds default(ScreenOperationMode).
        /// SetCurrentScreenUseModeEventArgs sets its field explicitly to None instead.
        /// </summary>
        ScreenOperationMode _mode;

        public ScreenOperationMode UseMode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        public CurrentScreenUseModeEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {

        }
    }

    /// <summary>
    /// 通知扫描仪硬件屏参 kf8577
    /// </summary>
    public class NotifyHWDisplayScreenEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Starts false, so IsHwDisplayScreen reads false until the caller assigns it.
        /// </summary>
        private bool _isHwDisplayScreen = false;

        public NotifyHWDisplayScreenEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {

        }

        public bool IsHwDisplayScreen
        {
            get { return _isHwDisplayScreen; }
            set { _isHwDisplayScreen = value; }
        }
    }

    /// <summary>
    /// 设置硬件屏参数 kf8577
    /// </summary>
    public class SetHWDisplayScreenEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Null until HWParameter is assigned, so readers must check for null.
        /// </summary>
        HWDisplayParameterTemp _hwParameter = null;

        public SetHWDisplayScreenEventArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {

        }

        public HWDisplayParameterTemp HWParameter
        {
            get { return _hwParameter; }
            set { _hwParameter = value; }
        }
    }

    /// <summary>
    /// Gamma硬件屏幕参数表信息参数 kf8577
    /// </summary>
    public class GammaInfoArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Has no initializer, so it keeps its type's default until GamaInfo is assigned.
        /// </summary>
        SyveTra.CorrectionProtocol.GammaInfo _gamaInfo;

        public GammaInfoArgs(ReplyPackageResult eventRes)
            : base(eventRes)
        {

        }

        public SyveTra.CorrectionProtocol.GammaInfo GamaInfo
        {
            get { return _gamaInfo; }
            set { _gamaInfo = value; }
        }
    }

    /// <summary>
    /// 获取屏体参数ed，通知poket。
    /// </summary>
    public class GetMrvIDEvenArgs : CorrectionEventArgs
    {
        public GetMrvIDEvenArgs(ReplyPackageResult eventRes) : base(eventRes)
        {

        }
        /// <summary>
        /// An auto-property with no initializer, so it stays the zero rectangle until set.
        /// </summary>
        public Rectangle SelectRectangle { get; set; }
    }

    /// <summary>
    /// 发送gamma参数后，是否需要发送其他命令
    /// </summary>
    public class SendGammaParamEventArgs : CorrectionEventArgs
    {
        public SendGammaParamEventArgs(ReplyPackageResult eventRes) : base(eventRes)
        {


        }
        /// <summary>
        /// Starts false, so IsNeedGamma reads false until the caller sets it.
        /// </summary>
        public bool IsNeedGamma { get; set; }


    }

    public class GetIsCorrectThreeEventArgs : CorrectionEventArgs
    {
        public GetIsCorrectThreeEventArgs(ReplyPackageResult eventRes) : base(eventRes)
        {


        }
        /// <summary>
        /// Auto-property with a lower-case name; it starts false.
        /// </summary>
        public bool isCorrectThree { get; set; }


    }

    //20220801 Scanner--pos, design pos/solid Command's Json for LCTSOFT
    public class ScannerSolidEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// SolidCommand is an int auto-property that starts at 0.
        /// </summary>
        public int SolidCommand
        {
            get; set;
        }

        public ScannerSolidEventArgs(ReplyPackageResult eventRes) : base(eventRes)
        {

        }
    }




    //20220828 kf060065, add to LCTSoft Service
    public class CorrectSwitchEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// 开关状态 数值对应指定修正类型，可通过bit位判断开关状态
        /// </summary>
        public long SwitchState { get; set; }

        /// <summary>
        /// CoefType starts at 0 and is independent of SwitchState; both are plain settable values.
        /// </summary>
        public int CoefType { get; set; }
        public CorrectSwitchEventArgs(ReplyPackageResult eventRes) : base(eventRes)
        {
        }
    }

    /// <summary>
    /// 读取点修正指令
    /// </summary>
    public class CorrectSolidEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// CoefType is the only added property; it starts at 0.
        /// </summary>
        public int CoefType { get; set; }
        public CorrectSolidEventArgs(ReplyPackageResult eventRes) : base(eventRes)
        {

        }
    }

    /// <summary>
    /// 上传选中的修正系数
    /// </summary>
    public class CorrectUploadEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Starts at 0, like the CoefType properties on the other correction args.
        /// </summary>
        public int CoefType { get; set; }

        /// <summary>
        /// Initialized to string.Empty, so FilePath is never null unless null is assigned through
        /// the setter.
        /// </summary>
        public string FilePath { get; set; } = string.Empty;

        public CorrectUploadEventArgs(ReplyPackageResult eventRes) : base(eventRes)
        {

        }

    }

    #region kf061333 添加软件高低灰倍率,设置低亮度倍率值	设置高亮度倍率值	获取Ic灰度参数(设置查询灰度标定模组区域灰度值 设置获取芯片高低灰gamma曲线是否是倍率形式
    /// <summary>
    /// 设置low&high
    /// </summary>
    public class ChipCorrectModelEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// low
        /// </summary>
        public int LowModel { get; set; }
        /// <summary>
        /// High
        /// </summary>
        public int BrightModel { get; set; }
        /// <summary>
        /// LowModel and BrightModel are plain ints that start at 0.
        /// </summary>
        public ChipCorrectModelEventArgs(ReplyPackageResult eventRes) : base(eventRes)
        {

        }
    }

    /// <summary>
    /// 芯片内部gamma回读命令
    /// </summary>
    public class ChipCorrectGetGammaEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// 是否是倍率存储，true为倍率，false为灰度(全亮、全灭)
        /// </summary>
        public int SetGammaModel { get; set; }
        /// <summary>
        /// High
        /// </summary>
        public int BrightModel { get; set; }

        /// <summary>
        /// low
        /// </summary>
        public int LowModel { get; set; }

        /// <summary>
        /// Stays the zero rectangle until the caller assigns a region.
        /// </summary>
        public System.Drawing.Rectangle SelectRegion { get; set; }

        public ChipCorrectGetGammaEventArgs(ReplyPackageResult eventRes) : base(eventRes)
        {

        }
    }
	#endregion

    #region KF060155:低灰度扫描仪识别数据库的值
    /// <summary>
    /// OriginalData has no initializer, so it is null until assigned.
    /// </summary>
    public class WhiteThresholdEventArgs : CorrectionEventArgs
    {

        #region 白平衡使用阈值数据库文件原式字符串

        /// <summary>
        /// 白平衡使用阈值数据库文件原式字符串
        /// </summary>
        public string OriginalData { get; set; }
        #endregion
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="eventRes"></param>
        public WhiteThresholdEventArgs(ReplyPackageResult eventRes) : base(eventRes) { }

    }
    #endregion

    #region KF061394 控制器返回约瑟夫环条件

    /// <summary>
    /// 获取ncp文件是否可用参数
    /// </summary>
    public class GetNcpIsAvailEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// isAvail is a long auto-property that starts at 0.
        /// </summary>
        public GetNcpIsAvailEventArgs(ReplyPackageResult eventRes) : base(eventRes) { }

        /// <summary>
        /// 返回的ncp文件是否可用
        /// </summary>
        public long isAvail { get; set; }
    }


    /// <summary>
    /// 检查ncp文件是否一致参数
    /// </summary>
    public class CheckNcpFileEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// isConsist is a long auto-property that starts at 0.
        /// </summary>
        public CheckNcpFileEventArgs(ReplyPackageResult eventRes) : base(eventRes) { }

        /// <summary>
        /// 返回ncp文件是否已匹配
        /// </summary>
        public long isConsist { get; set; }
    }

    #region 控制器查询ncp文件信息参数
    /// <summary>
    /// Adds no properties, so it carries only what CorrectionEventArgs holds.
    /// </summary>
    public class GetNcpFileInfoEventArgs : CorrectionEventArgs
    {
        public GetNcpFileInfoEventArgs(ReplyPackageResult eventRes) : base(eventRes) { }
    }
    #endregion


    /// <summary>
    /// 发送ncp文件参数
    /// </summary>
    public class SendNcpFileEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Mode is a string even though its comment lists numbers, and like CabinetName it stays
        /// null until assigned.
        /// </summary>
        public SendNcpFileEventArgs(ReplyPackageResult eventRes) : base(eventRes) { }
        /// <summary>
        /// 机柜名
        /// </summary>
        public string CabinetName { get; set; }
        /// <summary>
        /// 模式 0:FirstCabinet 1:AddCabinet
        /// </summary>
        public string Mode { get; set; }
    }
    #endregion

    #region IMAGEngine AP组参数查询

    /// <summary>
    /// 获取AP组 参数完成命令
    /// </summary>
    public class ImagEngiIsDoneEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// ImagEngiParam is stored as a string and starts null; nothing here converts it to the
        /// listed numeric codes.
        /// </summary>
        public ImagEngiIsDoneEventArgs(ReplyPackageResult eventRes) : base(eventRes) { }

        /// <summary>
        /// 完成参数  IC处理器(0x0000),  IF处理器(0x0001),  ID处理器(0x0002)
        /// </summary>
        public string ImagEngiParam { get; set; }




    }

    #region 目前该响应不使用
    /// <summary>
    /// 获取imagEngine开关状态响应
    /// </summary>
    public class GetImagEngiSwitchEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// The switch state is kept as a string; this class does not parse it into the bit flags
        /// its comment lists.
        /// </summary>
        public GetImagEngiSwitchEventArgs(ReplyPackageResult eventRes) : base(eventRes) { }
        /// <summary>
        ///  bit0为1:IC开关打开	(0x01),     bit1为1:IF开关打开  (0x02),    bit2为1:ID开关打开(0x04)，
        ///  bitn表示开关状态，对应IC、IF、ID的开关状态（0表示开关关闭，1表示开关打开）
        /// </summary>
        public string ImagEngiSwitchState { get; set; }


    }
    #endregion


    #endregion
}
