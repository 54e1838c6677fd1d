/*
 * Backs a color-restore screen. It holds a measured (original) RGB and white chromaticity set and
 * a target gamut, and it flags each primary red or black for bound text boxes as values change. It
 * then turns the pair into a correction matrix and writes it to hardware. Per-LED PropertyChanged
 * handlers validate edits and raise the original or target changed events, except while
 * _isNotifyRGBCIE is off during bulk copies. Hardware reads, writes and saves go through
 * ColorRestoreAccessor with completion callbacks; writes and saves walk _displayInfo one entry at
 * a time using the shared _displayInfoCount index, and updates after a read are handed to the
 * injected _syncInvoker.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Threading;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ColorMatch.BaseStructData.DataBiz;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.Message.Client;
using System.Collections;
using System.ComponentModel;
using Nova.Correct.ComputeCommon;
using System.Drawing;
using MatrixEx;
#endregion

namespace SyveTra.GigabitSystem.UI
{
    public class UC_OneScr_ColorRestore_VM : NotificationObject
    {
        /// <summary>
        /// Raised when a hardware read finds a previously set configuration, carrying its target
        /// type so the view can select it.
        /// </summary>
        public event RGBCIETypeChangedEventHandler RGBCIEChanged;
        private void NotifyRGBCIEChanged(object sender, RGBCIETypeChangedEventArgs args)
        {
            if (this.RGBCIEChanged != null)
            { RGBCIEChanged(sender, args); }
        }

        public event VMShowDialogMessageBoxEventHandler VMShowDialogMessageBoxEvent;
        /// <summary>
        /// Unlike the other notifiers, this one passes the view model itself as sender and ignores
        /// the sender argument.
        /// </summary>
        private void NotifyDialogMessage(object sender, VMShowDialogMessageBoxEventArgs args)
        {
            if (this.VMShowDialogMessageBoxEvent != null)
            { VMShowDialogMessageBoxEvent(this, args); }
        }
        /// <summary>
        /// Receives status text for the output box; Alarm is used for progress and success lines,
        /// Error for failures.
        /// </summary>
        public event OutPutCommunicateInfoEventHandler VMCommunicateMsgEvent;
        private void NotifyCommunicateMsg(object sender, OutPutCommunicateInfoEventArgs args)
        {
            if (this.VMCommunicateMsgEvent != null)
            { VMCommunicateMsgEvent(sender, args); }
        }

        /// <summary>
        /// Raised after the original set is bulk-loaded, and after an original R, G or B edit
        /// passes validation while notifications are enabled.
        /// </summary>
        public event EventHandler OrigannalRGBCIEChangedEvnet;

        private void NotifyOriganalRGBCIEChanged(object sender, EventArgs e)
        {
            if (this.OrigannalRGBCIEChangedEvnet != null)
            { OrigannalRGBCIEChangedEvnet(sender, e); }
        }

        /// <summary>
        /// Raised once after SetTargetRGBCIE finishes a bulk copy, and after each valid target edit
        /// while notifications are enabled.
        /// </summary>
        public event EventHandler TargetRGBCIEChangedEvnet;

        private void NotifyTargetRGBCIEChanged(object sender, EventArgs e)
        {
            if (this.TargetRGBCIEChangedEvnet != null)
            { TargetRGBCIEChangedEvnet(sender, e); }
        }
        /// <summary>
        /// Index into _displayInfo of the display currently being written or saved. SetInfoToHW and
        /// SendSaveToHW both reset it to 0 and their callbacks advance it, so the write chain and
        /// the save chain share it.
        /// </summary>
        private int _displayInfoCount = 0;
        /// <summary>
        /// Payload built by the latest SetInfoToHW and reused unchanged for every display in the
        /// write chain; a new call replaces it.
        /// </summary>
        private CompletedReadSBColorRestoreArgs _args;
        #region 成员变量
        /// <summary>
        /// When true, SetInfoToHW skips its first gate, which otherwise refuses to write while any
        /// original or target primary field is flagged red.
        /// </summary>
        private bool _isTargeInfoChangedEvent = false;

        /// <summary>
        /// 获取或设置目标CEI是否是事件触发;
        /// </summary>
        public bool IsTargeInfoChangedEvent
        {
            get { return _isTargeInfoChangedEvent; }
            set
            {
                _isTargeInfoChangedEvent = value;
            }
        }

        /// <summary>
        /// 获取或设置原始的RGBCIE;
        /// </summary>
        private RGBCIE _organalRGBCIE = null;
        /// <summary>
        /// The constructor attaches validation handlers to the R, G and B LEDs of the object held
        /// at that time.
        /// </summary>
        public RGBCIE OriganalRGBCIE
        {
            get { return _organalRGBCIE; }
            set { _organalRGBCIE = value; }
        }

        /// <summary>
        /// 获取或设置目标色域
        /// </summary>
        private RGBCIE _targetRGBCIE = null;
        /// <summary>
        /// Read-only, so the object stays the one created in the constructor. New values are copied
        /// into it field by field by SetTargetRGBCIE and ResetWhiteCIE, which keeps the attached
        /// handlers in place.
        /// </summary>
        public RGBCIE TargetRGBCIE
        {
            get { return _targetRGBCIE; }
        }
        /// <summary>
        /// 获取或设置色温数值
        /// </summary>
        private int _colorTempertureValue = 0;
        /// <summary>
        /// Read by AddColorRestoreInfo, which stores it with each added entry.
        /// </summary>
        public int ColorTempertureValue
        {
            get { return _colorTempertureValue; }
            set {
                _colorTempertureValue = value; 
            }
        }
        /// <summary>
        /// One-shot flag used by the IsUseWhenPWOn setter. Its value decides whether a failed
        /// second gamut check shows the dialog, and the setter clears it after that write attempt.
        /// </summary>
        private bool _isCheckBox = false;
        public bool IsCheckBox
        {
            get { return _isCheckBox; }
            set { _isCheckBox = value; }
        }
        /// <summary>
        /// 记录上电色彩还原开启是否选中;
        /// </summary>
        private bool _isUseWhenPWOn = true;
        /// <summary>
        /// Changing this outside _isInit immediately rewrites the full color-restore settings to
        /// hardware with the second gamut check on. The new value is kept and PropertyChanged fires
        /// even if SetInfoToHW refuses. Hardware reads set it with _isInit true so the loaded value
        /// is not echoed back.
        /// </summary>
        public bool IsUseWhenPWOn
        {
            get { return _isUseWhenPWOn; }
            set {
                _isUseWhenPWOn = value;
                if (!_isInit)
                {
                    SetInfoToHW(true, _isCheckBox);
                    _isCheckBox = false;
                }
                NotifyPropertyChanged("IsUseWhenPWOn");
            }
        }

        private bool _isEnableChromaCorrection = false;
        /// <summary>
        /// Filled from the hardware read and sent back inside _args on the next write.
        /// </summary>
        public bool IsEnableChromaCorrection
        {
            get { return _isEnableChromaCorrection; }
            set
            {
                _isEnableChromaCorrection = value;
                NotifyPropertyChanged("IsEnableChromaCorrection");
            }
        }


        /// <summary>
        /// 获取或设置原始红色Cx;
        /// </summary>
        private double _redCx = 0.0;
        public double RedCx
        {
            get { return _redCx; }
            set { _redCx = value; }
        }
        /// <summary>
        /// 获取或设置原始红色的Cy;
        /// </summary>
        private double _redCy = 0.0;
        public double RedCy
        {
            get { return _redCy; }
            set { _redCy = value; }
        }

        /// <summary>
        /// 获取或设置原始红色的Lum;
        /// </summary>
        private double _redLum = 0.0;
        public double RedLum
        {
            get { return _redLum; }
            set { _redLum = value; }
        }

        /// <summary>
        /// 获取或设置原始绿色的Cx;
        /// </summary>
        private double _greenCx = 0.0;
        public double GreenCx
        {
            get { return _greenCx; }
            set { _greenCx = value; }
        }
        /// <summary>
        /// 获取或设置原始绿色的Cy;
        /// </summary>
        private double _greenCy = 0.0;
        public double GreenCy
        {
            get { return _greenCy; }
            set { _greenCy = value; }
        }
        /// <summary>
        /// 获取或设置原始绿色的Lum;
        /// </summary>
        private double _greenLum = 0.0;
        public double GreenLum
        {
            get { return _greenLum; }
            set { _greenLum = value; }
        }
        /// <summary>
        /// 获取或设置原始蓝色的Cx值;
        /// </summary>
        private double _blueCx = 0.0;
        public double BlueCx
        {
            get { return _blueCx; }
            set { _blueCx = value; }
        }
        /// <summary>
        /// 获取或设置原始蓝色的Cy;
        /// </summary>
        private double _blueCy = 0.0;
        public double BlueCy
        {
            get { return _blueCy; }
            set { _blueCy = value; }
        }
        /// <summary>
        /// 获取或设置原始蓝色的Lum
        /// </summary>
        private double _blueLum = 0.0;
        public double BlueLum
        {
            get { return _blueLum; }
            set { _blueLum = value; }
        }
        /// <summary>
        /// 获取或设置原始白色的Cx值
        /// </summary>
        private double _whiteCx = 0.0;
        public double WhiteCx
        {
            get { return _whiteCx; }
            set { _whiteCx = value; }
        }
        /// <summary>
        /// 获取或设置白色的Cy的值;
        /// </summary>
        private double _whiteCy = 0.0;
        public double WhiteCy
        {
            get { return _whiteCy; }
            set { _whiteCy = value; }
        }

        /// <summary>
        /// 获取或设置的参考白色Lum值
        /// </summary>
        private double _whiteLum = 0;
        public double WhiteLum
        {
            get { return _whiteLum; }
            set { _whiteLum = value; }
        }

        /// <summary>
        /// 物理屏信息;
        /// </summary>
        private PhysicalDisplayInfo _phyDisInfo = null;
        /// <summary>
        /// Rebuilds _displayInfo from the physical display. Combined screens are matched to LED
        /// infos through the per-port index lists; without combine info, the first LED info of
        /// every port is taken. A non-null value is required because the setter dereferences it.
        /// </summary>
        public PhysicalDisplayInfo PhyDisInfo
        {
            get { return _phyDisInfo; }
            set
            {
                this._phyDisInfo = value;
                // The old list is dropped rather than cleared, so a caller still holding the
                // previous DisplayInfo list keeps its contents.
                if (null != _displayInfo)
                {
                    _displayInfo = null;
                }
                OneScreenInfoOfSupperDisplay temSic;
                int count = 1;
                // Capacity only: the new list starts empty whatever count is.
                if (null != _phyDisInfo.ScreenCombineInfo)
                {
                    count = _phyDisInfo.ScreenCombineInfo.LedScreenInfoList.Count;
                }
                _displayInfo = new List<ILEDDisplayInfo>(count);
                // The per-port byte list in CurConfigLedInfoIndexDic is aligned by position with
                // LedInfoDic's list for the same port. A position k whose byte equals the screen
                // index therefore selects the LED info at k; for example, list {0, 2} with
                // ScreenIndex 2 adds LedInfoDic[port][1].
                if (_phyDisInfo.ScreenCombineInfo != null && _phyDisInfo.ScreenCombineInfo.ScreenCount > 0)
                {
                    for (int i = 0; i < _phyDisInfo.ScreenCombineInfo.LedScreenInfoList.Count; i++)
                    {
                        temSic = _phyDisInfo.ScreenCombineInfo.LedScreenInfoList[i];
                        if (null == temSic) { continue; }
                        // A combined screen whose port has no index list ends the whole rebuild,
                        // leaving only the entries already added.
                        if (!_phyDisInfo.CurConfigLedInfoIndexDic.ContainsKey(temSic.CommPortName))
                        {
                            return;
                        }
                        List<byte> blst = _phyDisInfo.CurConfigLedInfoIndexDic[temSic.CommPortName];
                        // Every matching position is added, so repeated bytes add several entries
                        // for one screen.
                        for (int k = 0; k < blst.Count; k++)
                        {
                            if (blst[k] == temSic.ScreenIndex)
                            {
                                _displayInfo.Add(_phyDisInfo.LedInfoDic[temSic.CommPortName][k]);
                                // Set on every match, so after the loop the accessor points at the
                                // port of the last matched screen.
                                _colorRestoreAccessor.SelectedPortName = temSic.CommPortName;
                            }
                        }
                    }
                }
                else
                {
                    // Each port contributes its element 0, so every port's list must be non-empty;
                    // the accessor ends on the last port enumerated.
                    foreach (KeyValuePair<string, List<ILEDDisplayInfo>> keyinfo in _phyDisInfo.LedInfoDic)
                    {
                        _colorRestoreAccessor.SelectedPortName = keyinfo.Key;
                        _displayInfo.Add(keyinfo.Value[0]);
                    }
                }

            }
        }

        /// <summary>
        /// Ordered displays that the write and save chains walk; reads use only element 0.
        /// </summary>
        private List<ILEDDisplayInfo> _displayInfo = null;
        public List<ILEDDisplayInfo> DisplayInfo
        {
            get { return _displayInfo; }
            set { _displayInfo = value; }
        }

        private BindingSource _msgContentSource = new BindingSource();
        /// <summary>
        /// 在输出框显示信息
        /// </summary>
        public BindingSource MsgContentSource
        {
            get
            {
                return _msgContentSource;
            }
            set
            {
                this._msgContentSource = value;
                NotifyPropertyChanged("MsgContentSource");
            }
        }

        /// <summary>
        /// Preset type of the current target. SetTargetType updates it, and IsChangedTheTriangle,
        /// SetInfoToHW and AddColorRestoreInfo read it. It starts as SMPTEC_NTSC, matching the
        /// target the constructor builds.
        /// </summary>
        private RGBCIEType _lastRGBType = RGBCIEType.SMPTEC_NTSC;

        /// <summary>
        /// 获取上次色域枚举值；
        /// </summary>
        public RGBCIEType LastRGBType
        {
            get { return _lastRGBType; }
        }
        #region 目标CIE颜色值
        /// <summary>
        /// Each T and O color is bound to a text box foreground: Red marks an invalid primary
        /// coordinate and Black a valid one. SetInfoToHW reads the backing fields directly and
        /// refuses to write while any of the twelve R, G, B fields is Red.
        /// </summary>
        private Color _tRledColorCx = Color.Black;
        public Color TRledColorCx
        {
            get { return _tRledColorCx; }
            set
            {
                _tRledColorCx = value;
                NotifyPropertyChanged("TRledColorCx");
            }
        }

        private Color _tRledColorCy = Color.Black;
        public Color TRledColorCy
        {
            get { return _tRledColorCy; }
            set
            {
                _tRledColorCy = value;
                NotifyPropertyChanged("TRledColorCy");
            }
        }

        private Color _tGledColorCx = Color.Black;
        public Color TGledColorCx
        {
            get { return _tGledColorCx; }
            set
            {
                _tGledColorCx = value;
                NotifyPropertyChanged("TGledColorCx");
            }
        }

        private Color _tGledColorCy = Color.Black;
        public Color TGledColorCy
        {
            get { return _tGledColorCy; }
            set
            {
                _tGledColorCy = value;
                NotifyPropertyChanged("TGledColorCy");
            }
        }

        private Color _tBledColorCx = Color.Black;
        public Color TBledColorCx
        {
            get { return _tBledColorCx; }
            set
            {
                _tBledColorCx = value;
                NotifyPropertyChanged("TBledColorCx");
            }
        }

        private Color _tBledColorCy = Color.Black;
        public Color TBledColorCy
        {
            get { return _tBledColorCy; }
            set
            {
                _tBledColorCy = value;
                NotifyPropertyChanged("TBledColorCy");
            }
        }

        /// <summary>
        /// The white-point flags are set only by the target W handler and are not among the fields
        /// SetInfoToHW tests; white is checked there through JudgeWLedValue instead.
        /// </summary>
        private Color _tWledColorCx = Color.Black;
        public Color TWledColorCx
        {
            get { return _tWledColorCx; }
            set
            {
                _tWledColorCx = value;
                NotifyPropertyChanged("TWledColorCx");
            }
        }

        private Color _tWledColorCy = Color.Black;
        public Color TWledColorCy
        {
            get { return _tWledColorCy; }
            set
            {
                _tWledColorCy = value;
                NotifyPropertyChanged("TWledColorCy");
            }
        }
        #endregion 目标CIE颜色值

        #region 原始RGBCIE颜色值

        private Color _oRledColorCx = Color.Black;
        public Color ORledColorCx
        {
            get { return _oRledColorCx; }
            set
            {
                _oRledColorCx = value;
                NotifyPropertyChanged("ORledColorCx");
            }
        }

        private Color _oRledColorCy = Color.Black;
        public Color ORledColorCy
        {
            get { return _oRledColorCy; }
            set
            {
                _oRledColorCy = value;
                NotifyPropertyChanged("ORledColorCy");
            }
        }

        private Color _oGledColorCx = Color.Black;
        public Color OGledColorCx
        {
            get { return _oGledColorCx; }
            set
            {
                _oGledColorCx = value;
                NotifyPropertyChanged("OGledColorCx");
            }
        }

        private Color _oGledColorCy = Color.Black;
        public Color OGledColorCy
        {
            get { return _oGledColorCy; }
            set
            {
                _oGledColorCy = value;
                NotifyPropertyChanged("OGledColorCy");
            }
        }

        private Color _oBledColorCx = Color.Black;
        public Color OBledColorCx
        {
            get { return _oBledColorCx; }
            set
            {
                _oBledColorCx = value;
                NotifyPropertyChanged("OBledColorCx");
            }
        }

        private Color _oBledColorCy = Color.Black;
        public Color OBledColorCy
        {
            get { return _oBledColorCy; }
            set
            {
                _oBledColorCy = value;
                NotifyPropertyChanged("OBledColorCy");
            }
        }
        #endregion 原始RGBCIE颜色值

        private Color _rledCxColor = Color.Black;
        private ColorRestoreInfo _colorRestoreInfo = null;

        /// <summary>
        /// Loaded from the color-restore file in the constructor; its original set is used whenever
        /// the hardware provides nothing usable.
        /// </summary>
        public ColorRestoreInfo DefaultRestoreInfo
        {
            get { return _defaultRestoreInfo; }
            set { _defaultRestoreInfo = value; }
        }

        private ColorRestoreInfo _defaultRestoreInfo = null;

        /// <summary>
        /// Keeps the user's Custom target across switches to presets. It stays null until Custom is
        /// first chosen or a Custom target is read from hardware.
        /// </summary>
        private RGBCIE _customRGBCIE = null;

        /// <summary>
        /// Created at the end of the constructor, so property setters that forward to it only take
        /// effect after construction.
        /// </summary>
        private ColorRestoreAccessor _colorRestoreAccessor = null;

        /// <summary>
        /// Chromaticity of the standard D65 white point, used as the white for every preset gamut
        /// built here.
        /// </summary>
        private readonly double D65Cx = 0.3127000033855438;
        private readonly double D65Cy = 0.32899999618530273;
        /// <summary>
        /// Luminance passed to InherentRGBCIE.GetRGBCIE whenever a preset is built;
        /// IsChangedTheTriangle compares against presets built with the same value.
        /// </summary>
        private double D65Lum = 600;
        /// <summary>
        /// Language table set by UpdateLanguage; each message lookup falls back to built-in Chinese
        /// text when GetLanguageString reports failure.
        /// </summary>
        private Hashtable _hsTable = null;
        public Hashtable HsTable
        {
            get { return _hsTable; }
        }

        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// The setter forwards the proxy to the accessor only when the accessor already exists.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                if (_colorRestoreAccessor != null)
                {
                    _colorRestoreAccessor.ServerProxy = value;
                }
            }
        }
        private string _selectedPortName = "";
        /// <summary>
        /// The setter forwards the port to the accessor only when the accessor already exists;
        /// writes and the PhyDisInfo setter also change the accessor's port directly.
        /// </summary>
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                if (_colorRestoreAccessor != null)
                {
                    _colorRestoreAccessor.SelectedPortName = value;
                }
            }
        }
        #endregion  成员变量

        #region 色彩还原添加参数
        /// <summary>
        /// Save gate, where 1 means free and 0 means a save chain is running. SendSaveToHW takes it
        /// with Interlocked.Exchange, and either the save callback or the no-display path puts it
        /// back.
        /// </summary>
        private int _savingMetux = 1;

        /// <summary>
        /// 添加色彩还原需要存储的信息；
        /// </summary>
        public List<AddColorRestoreInfo> ColorRestoreInfoList
        {
            get { return _colorRestoreInfoList; }
            set
            {
                this._colorRestoreInfoList = value;
            }
        }

        /// <summary>
        /// Entries are clones taken by AddColorRestoreInfo, so later edits to the live gamuts do
        /// not reach them.
        /// </summary>
        private List<AddColorRestoreInfo> _colorRestoreInfoList = new List<AddColorRestoreInfo>();
        #endregion  色彩还原添加参数

        #region 冗余数据信息
        /// <summary>
        /// 冗余信息初始化;
        /// </summary>
        private Dictionary<string, Dictionary<string, SenderRedundancyInfo>> _redundancyInfoDicDic = new Dictionary<string, Dictionary<string, SenderRedundancyInfo>>();
        /// <summary>
        /// Setting this also hands the same dictionary to the accessor, which exists from the end
        /// of the constructor on.
        /// </summary>
        public Dictionary<string, Dictionary<string, SenderRedundancyInfo>> RedundancyInfoDicDic
        {
            get { return _redundancyInfoDicDic; }
            set
            {
                _redundancyInfoDicDic = value;
                this._colorRestoreAccessor.RedundancyInfoDicDic = this._redundancyInfoDicDic;
            }
        }
        #endregion 冗余数据信息

        #region 窗体加载
        /// <summary>
        /// 采用异步调用的方式将界面加载;
        /// </summary>
        private Action<Action<object>> _syncInvoker = null;
        /// <summary>
        /// While false, the per-LED handlers still recolor their text boxes but raise no changed
        /// events. Bulk copies clear it so that one event follows a complete update instead of one
        /// per field.
        /// </summary>
        private bool _isNotifyRGBCIE = true;
        #endregion 窗体加载

        /// <summary>
        /// True during construction and while a hardware read applies IsUseWhenPWOn, so that setter
        /// does not write back to hardware.
        /// </summary>
        private bool _isInit = false;

        /// <summary>
        /// Order matters here. The default file is loaded first because SetOriginalRGBCIE needs its
        /// original set, the original and target objects are taken from a fresh ColorRestoreInfo
        /// before handlers are attached, and the accessor comes last. The original load is queued
        /// through syncInvoker, so whether it runs before the handlers are attached depends on that
        /// invoker.
        /// </summary>
        public UC_OneScr_ColorRestore_VM(Action<Action<object>> syncInvoker)
        {
           _isInit = true;
            this._syncInvoker = syncInvoker;
            //初始化默认数据
            CustomTransform.LoadColorRestoreInfoFile(ConstValue.COLOR_RESTORE_FILE_NAME, out this._defaultRestoreInfo);      

            this._colorRestoreInfo = new ColorRestoreInfo();
            // The initial target is the SMPTEC_NTSC preset at D65Lum with the D65 white, which
            // agrees with the initial _lastRGBType.
            this._colorRestoreInfo.TagetCIE = InherentRGBCIE.GetRGBCIE(RGBCIEType.SMPTEC_NTSC, D65Lum, D65Cx, D65Cy);

            _organalRGBCIE = this._colorRestoreInfo.OriganalCIE;
            _targetRGBCIE = this._colorRestoreInfo.TagetCIE;
            // 加载原始RGBCIE;
            SetOriginalRGBCIE(this._defaultRestoreInfo.OriganalCIE);

            //原始RGBCIE
            _organalRGBCIE.RLed.PropertyChanged += new PropertyChangedEventHandler(OrganalRGCIEChangedRLed);
            // Only R, G and B of the original set are watched; the original white has no handler.
            _organalRGBCIE.GLed.PropertyChanged += new PropertyChangedEventHandler(OrganalRGCIEChangedGLed);
            _organalRGBCIE.BLed.PropertyChanged += new PropertyChangedEventHandler(OrganalRGCIEChangedBLed);

            //目标RGBCIE
            _targetRGBCIE.RLed.PropertyChanged += TargetRGCIEChangedRLed;
            _targetRGBCIE.GLed.PropertyChanged += TargetRGCIEChangedGLed;
            _targetRGBCIE.BLed.PropertyChanged += TargetRGCIEChangedBLed;
            // The target white has its own handler because it is checked against the target
            // triangle, not the original one.
            _targetRGBCIE.WLed.PropertyChanged += TargetRGCIEChangedWLed;

           _isInit = false;
           this._colorRestoreAccessor = new ColorRestoreAccessor(this.ServerProxy, this.SelectedPortName);
        }
        private void OrganalRGCIEChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_isNotifyRGBCIE)
            {
                NotifyOriganalRGBCIEChanged(this, EventArgs.Empty);
            }
        }
        private void TargetRGCIEChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_isNotifyRGBCIE)
            {
                NotifyTargetRGBCIEChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Shared pattern of the three original handlers. An invalid coordinate turns only the
        /// edited field red, while a valid state clears both Cx and Cy of that LED and raises the
        /// original changed event. An invalid state reported for any other property, such as Y,
        /// leaves the flags as they are.
        /// </summary>
        private void OrganalRGCIEChangedRLed(object sender, PropertyChangedEventArgs e)
        {
            // Validity here means the point, taken as floats, is classified as this LED's own
            // color by ChromaPointLocator.
            if (!JudgeALLOriganalValue(_organalRGBCIE, _targetRGBCIE, LEDColorType.ColorTypeR))
            {
                if (e.PropertyName == "Cx")
                {
                    ORledColorCx = Color.Red;
                }
                if (e.PropertyName == "Cy")
                {
                    ORledColorCy = Color.Red;
                }
            }
            else
            {
                //所绑定的文本框颜色为黑色
                ORledColorCx = Color.Black;
                ORledColorCy = Color.Black;
                if (_isNotifyRGBCIE)
                {
                    NotifyOriganalRGBCIEChanged(this, EventArgs.Empty);
                }
            }
        }
        private void OrganalRGCIEChangedGLed(object sender, PropertyChangedEventArgs e)
        {
            if (!JudgeALLOriganalValue(_organalRGBCIE, _targetRGBCIE, LEDColorType.ColorTypeG))
            {
                if (e.PropertyName == "Cx")
                {
                    OGledColorCx = Color.Red;
                }
                if (e.PropertyName == "Cy")
                {
                    OGledColorCy = Color.Red;
                }
            }
            else
            {
                OGledColorCx = Color.Black;
                OGledColorCy = Color.Black;
                if (_isNotifyRGBCIE)
                {
                    NotifyOriganalRGBCIEChanged(this, EventArgs.Empty);
                }
            }
        }
        private void OrganalRGCIEChangedBLed(object sender, PropertyChangedEventArgs e)
        {
            if (!JudgeALLOriganalValue(_organalRGBCIE, _targetRGBCIE, LEDColorType.ColorTypeB))
            {
                if (e.PropertyName == "Cx")
                {
                    OBledColorCx = Color.Red;
                }
                if (e.PropertyName == "Cy")
                {
                    OBledColorCy = Color.Red;
                }
            }
            else
            {
                OBledColorCx = Color.Black;
                OBledColorCy = Color.Black;
                if (_isNotifyRGBCIE)
                {
                    NotifyOriganalRGBCIEChanged(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Target primaries are judged against the original triangle through CheckRGBCIEValid for
        /// this LED's color; a red mark blocks SetInfoToHW until the value is valid again.
        /// </summary>
        private void TargetRGCIEChangedRLed(object sender, PropertyChangedEventArgs e)
        {
            if (!CheckRGBCIEValid(_organalRGBCIE, _targetRGBCIE, LEDColorType.ColorTypeR))
            {
                if (e.PropertyName == "Cx")
                {
                    TRledColorCx = Color.Red;
                }
                if (e.PropertyName == "Cy")
                {
                    TRledColorCy = Color.Red;
                }
            }
            else
            {
                TRledColorCx = Color.Black;
                TRledColorCy = Color.Black;
                if (_isNotifyRGBCIE)
                {
                    NotifyTargetRGBCIEChanged(this, EventArgs.Empty);
                }
            }
        }
        private void TargetRGCIEChangedGLed(object sender, PropertyChangedEventArgs e)
        {

            if (!CheckRGBCIEValid(_organalRGBCIE, _targetRGBCIE, LEDColorType.ColorTypeG))
            {
                if (e.PropertyName == "Cx")
                {
                    TGledColorCx = Color.Red;
                }
                if (e.PropertyName == "Cy")
                {
                    TGledColorCy = Color.Red;
                }
            }
            else
            {
                TGledColorCx = Color.Black;
                TGledColorCy = Color.Black;
                if (_isNotifyRGBCIE)
                {
                    NotifyTargetRGBCIEChanged(this, EventArgs.Empty);
                }
            }
        }
        private void TargetRGCIEChangedBLed(object sender, PropertyChangedEventArgs e)
        {
            if (!CheckRGBCIEValid(_organalRGBCIE, _targetRGBCIE, LEDColorType.ColorTypeB))
            {
                if (e.PropertyName == "Cx")
                {
                    TBledColorCx = Color.Red;
                }
                if (e.PropertyName == "Cy")
                {
                    TBledColorCy = Color.Red;
                }
            }
            else
            {
                TBledColorCx = Color.Black;
                TBledColorCy = Color.Black;
                if (_isNotifyRGBCIE)
                {
                    NotifyTargetRGBCIEChanged(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// The target white must lie inside the target R, G, B triangle; the original set plays no
        /// part in this check.
        /// </summary>
        private void TargetRGCIEChangedWLed(object sender, PropertyChangedEventArgs e)
        {
            if (!JudgeWLedValue(_targetRGBCIE))
            {
                if (e.PropertyName == "Cx")
                {
                    TWledColorCx = Color.Red;
                }
                if (e.PropertyName == "Cy")
                {
                    TWledColorCy = Color.Red;
                }
            }
            else
            {
                TWledColorCx = Color.Black;
                TWledColorCy = Color.Black;
                if (_isNotifyRGBCIE)
                {
                    NotifyTargetRGBCIEChanged(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Recomputes all six original flags at once and raises no events. Unlike the handlers, it
        /// marks both coordinates of a failing LED red rather than only the edited one.
        /// </summary>
        public void SetAllOriganal()
        {
            if (!JudgeALLOriganalValue(_organalRGBCIE, _targetRGBCIE, LEDColorType.ColorTypeR))
            {
                ORledColorCx = Color.Red;
                ORledColorCy = Color.Red;
            }
            else
            {
                ORledColorCx = Color.Black;
                ORledColorCy = Color.Black;
            }
            if (!JudgeALLOriganalValue(_organalRGBCIE, _targetRGBCIE, LEDColorType.ColorTypeG))
            {
                OGledColorCx = Color.Red;
                OGledColorCy = Color.Red;
            }
            else
            {
                OGledColorCx = Color.Black;
                OGledColorCy = Color.Black;
            }
            if (!JudgeALLOriganalValue(_organalRGBCIE, _targetRGBCIE, LEDColorType.ColorTypeB))
            {
                OBledColorCx = Color.Red;
                OBledColorCy = Color.Red;
            }
            else
            {
                OBledColorCx = Color.Black;
                OBledColorCy = Color.Black;
            }
        }
        /// <summary>
        /// Same as SetAllOriganal for the target R, G and B flags, with white left to its handler.
        /// SetTargetRGBCIE calls it after a bulk copy because the per-field handlers judged
        /// half-copied triangles.
        /// </summary>
        public void SetAllTarget()
        {
            if (!CheckRGBCIEValid(_organalRGBCIE, _targetRGBCIE, LEDColorType.ColorTypeR))
            {
                TRledColorCx = Color.Red;
                TRledColorCy = Color.Red;
            }
            else
            {
                TRledColorCx = Color.Black;
                TRledColorCy = Color.Black;
            }
            if (!CheckRGBCIEValid(_organalRGBCIE, _targetRGBCIE, LEDColorType.ColorTypeG))
            {
                TGledColorCx = Color.Red;
                TGledColorCy = Color.Red;
            }
            else
            {
                TGledColorCx = Color.Black;
                TGledColorCy = Color.Black;
            }
            if (!CheckRGBCIEValid(_organalRGBCIE, _targetRGBCIE, LEDColorType.ColorTypeB))
            {
                TBledColorCx = Color.Red;
                TBledColorCy = Color.Red;
            }
            else
            {
                TBledColorCx = Color.Black;
                TBledColorCy = Color.Black;
            }
        }
        /// <summary>
        /// The fence order is R, B, G, and the white point is tested as floats against that
        /// polygon.
        /// </summary>
        private bool JudgeWLedValue(RGBCIE target)
        {
            PointF[] fencePoints = new PointF[] { new PointF((float)target.RLed.Cx, (float)target.RLed.Cy), 
                                                    new PointF((float)target.BLed.Cx, (float)target.BLed.Cy),
                                                    new PointF((float)target.GLed.Cx, (float)target.GLed.Cy)};
            if (!ChromaPointLocator.PointInFences(new PointF((float)target.WLed.Cx, (float)target.WLed.Cy), fencePoints))
            {
                return false;
            }
            return true;
        }

        private bool JudgeALLOriganalValue(RGBCIE original, RGBCIE target, LEDColorType colorType)
        {
            if (!JudgeDataValue(original, colorType))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Checks only the LED named by colorType, and any other value such as OtherColor returns
        /// true. For example, if ChromaPointLocator classifies the original red point as any color
        /// other than red, the R check fails.
        /// </summary>
        private bool JudgeDataValue(RGBCIE original, LEDColorType colorType)
        {
            if (colorType == LEDColorType.ColorTypeR)
            {
                LEDColorType colorR = ChromaPointLocator.JudgePointColor(new PointF((float)original.RLed.Cx, (float)original.RLed.Cy));
                if (LEDColorType.ColorTypeR != colorR)
                {
                    return false;
                }
            }
            if (colorType == LEDColorType.ColorTypeG)
            {
                LEDColorType colorG = ChromaPointLocator.JudgePointColor(new PointF((float)original.GLed.Cx, (float)original.GLed.Cy));
                if (LEDColorType.ColorTypeG != colorG)
                {
                    return false;
                }
            }
            if (colorType == LEDColorType.ColorTypeB)
            {
                LEDColorType colorB = ChromaPointLocator.JudgePointColor(new PointF((float)original.BLed.Cx, (float)original.BLed.Cy));
                if (LEDColorType.ColorTypeB != colorB)
                {
                    return false;
                }
            }
            return true;
        }
        private void _organalRGBCIE_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Y")
            {
                double tem = _organalRGBCIE.WLed.Y;
                if (this._lastRGBType != RGBCIEType.Custom)
                {
                    RGBCIE rgbcie = null;
                    for (int i = 0; i < 15; i++)
                    {
                        rgbcie = InherentRGBCIE.GetRGBCIE(this._lastRGBType, tem, D65Cx, D65Cy);
                        if (rgbcie.RLed.Y < _organalRGBCIE.RLed.Y
                            && rgbcie.GLed.Y < _organalRGBCIE.GLed.Y
                            && rgbcie.BLed.Y < _organalRGBCIE.BLed.Y)
                        {
                            break;
                        }
                        tem = _organalRGBCIE.WLed.Y * (1.0 - (i + 1) * 0.01);
                    }
                    if (rgbcie != null)
                        rgbcie.CopyTo(this._targetRGBCIE);
                }
                D65Lum = tem;
            }
        }

        /// <summary>
        /// 界面多语言切换;
        /// </summary>
        /// <param name="hsTable">多语言哈希表;</param>
        /// <param name="proxyTable">语言代理对象列表;</param>
        /// <returns></returns>
        public bool UpdateLanguage(System.Collections.Hashtable hsTable,
            System.Collections.Hashtable proxyTable)
        {
            // Only the language table is kept, for every later message lookup, and the result is
            // always true.
            this._hsTable = hsTable;
            return true;
        }

        /// <summary>
        /// 设置目标类型;
        /// </summary>
        /// <param name="rgbCieType"></param>
        public void SetTargetType(RGBCIEType rgbCieType)
        {
            // A plain switch, which uses the saved Custom target only when the requested type is
            // itself Custom.
            SetTargetType(rgbCieType, false);
        }
        /// <summary>
        /// Trace: the first switch to Custom finds _customRGBCIE null, stores the computed Custom
        /// preset there and shows it, and user edits then change only _targetRGBCIE. Switching to a
        /// preset first copies those edits into _customRGBCIE, and switching back to Custom
        /// restores them. isUseCustom forces the saved Custom target for any requested type once
        /// one exists.
        /// </summary>
        public void SetTargetType(RGBCIEType rgbCieType, bool isUseCustom)
        {
            // _lastRGBType is assigned after the Custom check below, so that check tests the
            // previous type.
            RGBCIE cie = InherentRGBCIE.GetRGBCIE(rgbCieType, D65Lum, D65Cx, D65Cy);
            //判定是否上一个目标中是否已经修改过，修改后的转换存放到自定义RGBCIE中；否则是一个新的目标则自定义为null;
            if (_lastRGBType == RGBCIEType.Custom)
            {
                this._targetRGBCIE.CopyTo(_customRGBCIE);
            }
            this._lastRGBType = rgbCieType;
            //表示如果要更新目标色域是否要根据自定义的设置那么如果已经设置要采用自定义的目标项。
            if (isUseCustom && _customRGBCIE != null)
            {
                SetTargetRGBCIE(_customRGBCIE);
            }
            else
            {
                //如果用户设置的目标不是自定义但是自定义目标已经设置，如果是第一次那么记录自定义目标冲设置的目标
                if ((rgbCieType == RGBCIEType.Custom) && _customRGBCIE != null)
                {
                    SetTargetRGBCIE(_customRGBCIE);
                }
                else
                {
                    //如果用户第一次切换到自定义目标自定义目标还没有设置
                    if ((rgbCieType == RGBCIEType.Custom) && _customRGBCIE == null)
                    {
                        //让界面显示出来预设值；
                        _customRGBCIE = cie;
                    }
                    // When _customRGBCIE was just set to cie, SetTargetRGBCIE copies its values
                    // into the separate target object. Later target edits therefore leave the
                    // stored Custom preset alone until the next switch away.
                    SetTargetRGBCIE(cie);

                }
            }
        }
       
        /// <summary>
        /// True when any target Cx or Cy differs, by exact comparison, from GetRGBCIE for
        /// _lastRGBType at the current D65Lum. Luminances are not compared, and a null target gives
        /// false.
        /// </summary>
        public bool IsChangedTheTriangle()
        {
            if (_targetRGBCIE != null)
            {
                RGBCIE tem = (RGBCIE)_targetRGBCIE.Clone();
                RGBCIE temLast = InherentRGBCIE.GetRGBCIE(this._lastRGBType, D65Lum, D65Cx, D65Cy);
                if (tem.BLed.Cx != temLast.BLed.Cx
                    || tem.BLed.Cy != temLast.BLed.Cy
                    || tem.GLed.Cx != temLast.GLed.Cx
                    || tem.GLed.Cy != temLast.GLed.Cy
                    || tem.RLed.Cx != temLast.RLed.Cx
                    || tem.RLed.Cy != temLast.RLed.Cy
                    || tem.WLed.Cx != temLast.WLed.Cx
                    || tem.WLed.Cy != temLast.WLed.Cy)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads from the first display only, with the result arriving in
        /// CompleteReadScrColorRestore. With no usable display, the default original set is loaded
        /// instead and no message is sent.
        /// </summary>
        public void GetInfoFromHW()
        {    
            if (null != this._displayInfo && this._displayInfo.Count  > 0 && null != this._displayInfo[0])
            {
                this._colorRestoreAccessor.GetColorRestoreInfoFromHW(this._displayInfo[0], new CompletedReadScrColorRestoreDel(CompleteReadScrColorRestore));
            }
            else
            {
                SetOriginalRGBCIE(this._defaultRestoreInfo.OriganalCIE);
            }
            
        }
        /// <summary>
        /// Finds the port whose LED list holds ledinfo, matching by hash code. It returns an empty
        /// string when none does, in which case callers keep the accessor's current port.
        /// </summary>
        private string GetScreenCom(ILEDDisplayInfo ledinfo)
        {
            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> comKeyValue in _phyDisInfo.LedInfoDic)
            {
               if ( comKeyValue.Value.Exists(a => a.GetHashCode() == ledinfo.GetHashCode()))
               {
                   return comKeyValue.Key;
               }
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns only whether the first display's write was accepted; later displays are written
        /// from CompletedSetScrColorRestore. Either refusal returns false before any matrix is
        /// built.
        /// </summary>
        public bool SetInfoToHW(bool isCheckAgain, bool isRadioButton, RGBCIEType rgbCIEType)
        {
            //  校正的时候需要判断的地方
            if ((_tRledColorCx == Color.Red
                || _tRledColorCy == Color.Red
                || _tGledColorCx == Color.Red
                || _tGledColorCy == Color.Red
                || _tBledColorCx == Color.Red
                || _tBledColorCy == Color.Red
                || _oRledColorCx == Color.Red
                || _oRledColorCy == Color.Red
                || _oGledColorCx == Color.Red
                || _oGledColorCy == Color.Red
                || _oBledColorCx == Color.Red
                || _oBledColorCy == Color.Red) && !this._isTargeInfoChangedEvent)
            {
                // The red-flag gate always shows the dialog and refuses, unless the change was
                // marked as event-driven through IsTargeInfoChangedEvent.
                string msg = "";
                if (!CustomTransform.GetLanguageString("CR_ShowRed", _hsTable, out msg))
                {
                    msg = "目标色域超出原始色域的范围，请在色域控件上拖动调整目标色域的范围！";
                }
                NotifyDialogMessage(this, new VMShowDialogMessageBoxEventArgs(msg, "", MessageBoxButtons.OK, MessageBoxIconType.Exclamation));
                return false;
            }
            // The second gate runs only when isCheckAgain is set. It checks the whole target
            // triangle against the original with OtherColor and requires the white inside the
            // target triangle; isRadioButton only decides whether the dialog appears, and the
            // write is refused either way.
            bool isSucc = JudgeWLedValue(_targetRGBCIE);
            if (isCheckAgain && (!CheckRGBCIEValid(_organalRGBCIE, _targetRGBCIE, LEDColorType.OtherColor) || !isSucc))
            {
                if (isRadioButton)
                {
                    string tem = "";
                    if (!CustomTransform.GetLanguageString("CR_TargetTooLarge", _hsTable, out tem))
                    {
                        tem = "目标色域超出原始色域的范围，请在色域控件上拖动调整目标色域的范围！";
                    }
                    NotifyDialogMessage(this, new VMShowDialogMessageBoxEventArgs(tem, "", MessageBoxButtons.OK, MessageBoxIconType.Exclamation));
                }
                return false;
            }
            ColorRestoreInfo colorRestoreInfo = new ColorRestoreInfo();
            this._organalRGBCIE.CopyTo(colorRestoreInfo.OriganalCIE);
            this._targetRGBCIE.CopyTo(colorRestoreInfo.TagetCIE);
            colorRestoreInfo.TagetCIEType = _lastRGBType;
            Matrix matrix;

            // Coefficients mapping the original set to the target. The packing inserts one zero
            // after each row, so a 3×3 matrix lands at slots 0-2, 4-6 and 8-10 with zeros at 3, 7
            // and 11.
            ColorRestoreCalcultor.CountCoefficient(this._organalRGBCIE, this._targetRGBCIE, out matrix);
            int k = 0;
            for (int i = 0; i < matrix.M; i++)
            {
                for (int j = 0; j < matrix.N; j++)
                {
                    // Scaled so that 1.0 becomes 255. The cast to short truncates toward zero and
                    // a negative value wraps in the ushort; for example, -0.1 gives -25 and is
                    // stored as 65511.
                    short setColotm = (short)(matrix[i, j] * 255);
                    colorRestoreInfo.AdjustMatrix[i * matrix.N + j + k] = (ushort)setColotm;
                    if (j == (matrix.N - 1))
                    {
                        k = k + 1;
                        colorRestoreInfo.AdjustMatrix[i * matrix.N + j + k] = 0;
                    }
                }
            }
            // The last slot is overwritten with a copy of the first entry after packing; if the
            // packed data reaches the end of the array, this replaces its final padding zero.
            colorRestoreInfo.AdjustMatrix[colorRestoreInfo.AdjustMatrix.Length - 1] = colorRestoreInfo.AdjustMatrix[0];
            // The args carry Success, the power-on flag, the packed info and the chroma switch,
            // and the same object is sent to every display.
            this._args = new CompletedReadSBColorRestoreArgs(ReadConfigRes.Success, this._isUseWhenPWOn, colorRestoreInfo, IsEnableChromaCorrection);
            bool resBool = false;
            _displayInfoCount = 0;
            // Starts the chain at display 0, and each success callback moves on to the next
            // display.
            if (null != this._displayInfo && this._displayInfo.Count > 0 && null != this._displayInfo[_displayInfoCount])
            {
                string scrCom = GetScreenCom(this._displayInfo[_displayInfoCount]);
                if (!string.IsNullOrEmpty(scrCom))
                {
                    // Switches the accessor to the port that owns this display before writing.
                    this._colorRestoreAccessor.SelectedPortName = scrCom;
                }
                resBool = this._colorRestoreAccessor.SetScreenRestoreInfoToHW(this._displayInfo[_displayInfoCount], this._args, new CompletedSetScrColorRestoreDel(CompletedSetScrColorRestore));
            }
            else
            {
                string msg = "";
                if (!CustomTransform.GetLanguageString("CR_SetFailed", _hsTable, out msg))
                {
                    msg = "设置失败!";
                }
                // With no display nothing is sent, so the method returns false and an error line
                // goes to the output box.
                NotifyCommunicateMsg(this, new OutPutCommunicateInfoEventArgs(msg, MessageLevel.Error));
            }
            return resBool;
        }

        /// <summary>
        /// Called by the IsUseWhenPWOn setter.
        /// </summary>
        public bool SetInfoToHW(bool isCheckAgain, bool isRadioButton)
        {
            //  校正的时候需要判断的地方
            return SetInfoToHW(isCheckAgain, isRadioButton, RGBCIEType.SMPTEC_NTSC);
        }
        /// <summary>
        /// Builds triangles from the original and target R, G, B chromaticities as floats and lets
        /// ChromaPointLocator decide containment for the given color.
        /// </summary>
        private bool CheckRGBCIEValid(RGBCIE original, RGBCIE target, LEDColorType ledColorType)
        {
            ColorTriangleObject triangleOriganl = new ColorTriangleObject(
                    new TrianglePoint(new PointF((float)original.RLed.Cx, (float)original.RLed.Cy),
                    new PointF((float)original.GLed.Cx, (float)original.GLed.Cy),
                    new PointF((float)original.BLed.Cx, (float)original.BLed.Cy)), Color.Red, 3);

            ColorTriangleObject triangleTarget = new ColorTriangleObject(
                    new TrianglePoint(new PointF((float)target.RLed.Cx, (float)target.RLed.Cy),
                    new PointF((float)target.GLed.Cx, (float)target.GLed.Cy),
                    new PointF((float)target.BLed.Cx, (float)target.BLed.Cy)), Color.Green, 1);
            if (!ChromaPointLocator.JudeOpintIsInTriangle(triangleOriganl, triangleTarget, ledColorType))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tells each display to save what was last written, one display at a time through
        /// CompletedSendSaveRestoreInfoToHW. A second call while a save chain runs returns at once
        /// because the gate is already 0.
        /// </summary>
        public void SendSaveToHW()
        {
            // Exchange returns the old value: 1 means this call took the gate, and 0 means another
            // save holds it.
            if (Interlocked.Exchange(ref this._savingMetux, 0) != 1)
            {
                return;
            }
            this._displayInfoCount = 0;
            if (null != this._displayInfo && this._displayInfo.Count > 0 && null != this._displayInfo[_displayInfoCount])
            {
                string msg = "";
                if (!CustomTransform.GetLanguageString("ServerSavingParams", _hsTable, out msg))
                {
                    msg = "正在保存硬件信息，请稍后...";
                }
                NotifyCommunicateMsg(this, new OutPutCommunicateInfoEventArgs(msg, MessageLevel.Alarm));
                // Announces that saving is in progress, then starts the chain with display 0.
                _colorRestoreAccessor.SendSaveRestoreInfoToHW(this._displayInfo[_displayInfoCount], new CompletedSendSaveRestoreInfoToHWDele(CompletedSendSaveRestoreInfoToHW));
            }
            else
            {
                string msg = "";
                if (!CustomTransform.GetLanguageString("CR_SaveFailed", _hsTable, out msg))
                {
                    msg = "保存失败!";
                }
                NotifyCommunicateMsg(this, new OutPutCommunicateInfoEventArgs(msg, MessageLevel.Error));
                // Releases the gate because no chain was started.
                Interlocked.Exchange(ref this._savingMetux, 1);
            }
        }

        /// <summary>
        /// 设置目标色域
        /// </summary>
        /// <param name="rgbCIE"></param>
        public void SetTargetRGBCIE(RGBCIE rgbCIE)
        {
            // Does nothing while TargetRGBCIE is null, and rgbCIE must be non-null because its
            // fields are read.
            if (null != TargetRGBCIE)
            {
                // Each field assignment below fires the target LED handlers. With notifications
                // off they only recolor, and SetAllTarget then judges the finished triangle before
                // one event is raised.
                _isNotifyRGBCIE = false;
                TargetRGBCIE.RLed.Cx = rgbCIE.RLed.Cx;
                TargetRGBCIE.RLed.Cy = rgbCIE.RLed.Cy;
                TargetRGBCIE.RLed.Y = rgbCIE.RLed.Y;
                TargetRGBCIE.GLed.Cx = rgbCIE.GLed.Cx;
                TargetRGBCIE.GLed.Cy = rgbCIE.GLed.Cy;
                TargetRGBCIE.GLed.Y = rgbCIE.GLed.Y;

                TargetRGBCIE.BLed.Cx = rgbCIE.BLed.Cx;
                TargetRGBCIE.BLed.Cy = rgbCIE.BLed.Cy;
                TargetRGBCIE.BLed.Y = rgbCIE.BLed.Y;

                TargetRGBCIE.WLed.Cx = rgbCIE.WLed.Cx;
                TargetRGBCIE.WLed.Cy = rgbCIE.WLed.Cy;
                TargetRGBCIE.WLed.Y = rgbCIE.WLed.Y;
                SetAllTarget();
                _isNotifyRGBCIE = true;
                //t通知界面显示的触发;
                NotifyTargetRGBCIEChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Moves the target white without validation or a changed event by detaching its handler
        /// around the two assignments. Y is left unchanged, and TargetRGBCIE must be non-null.
        /// </summary>
        public void ResetWhiteCIE(CIEValue cie)
        {
            TargetRGBCIE.WLed.PropertyChanged -= TargetRGCIEChangedWLed;
            TargetRGBCIE.WLed.Cx = cie.Cx;
            TargetRGBCIE.WLed.Cy = cie.Cy;
            TargetRGBCIE.WLed.PropertyChanged += TargetRGCIEChangedWLed;
        }

        /// <summary>
        /// 设置原始RGBCIE;
        /// Invoke异步加载数据;
        /// </summary>
        /// <param name="rgbCie"></param>
        public void SetOriginalRGBCIE(RGBCIE rgbCie)
        {
            // Runs through _syncInvoker, and the event is raised even when rgbCie is null and
            // nothing was copied. Notifications are off during the copy so that the single event
            // afterwards covers the whole set.
            Action<object> sInvoke = delegate(object obj)
            {
                if (null != rgbCie)
                {
                    _isNotifyRGBCIE = false;
                    rgbCie.CopyTo(_organalRGBCIE);
                    _isNotifyRGBCIE = true;
                }
                NotifyOriganalRGBCIEChanged(this, EventArgs.Empty);
            };
            _syncInvoker(sInvoke);
        }

        #region HWConfigAccessor方法回调

        /// <summary>
        /// 读色彩还原的信息
        /// </summary>
        private void CompleteReadScrColorRestore(object sender, CompletedReadSBColorRestoreArgs args)
        {
            // On success the chroma switch is applied, and if the hardware holds a set
            // configuration, its original, target, type and power-on flag are loaded through
            // _syncInvoker. Otherwise, or on failure, the default original set is loaded and the
            // target stays as it is.
            if (args.Result == ReadConfigRes.Success)
            {
                Action<object> mhInvoke = delegate(object obj)
                {
                    this.IsEnableChromaCorrection = args.IsEnableChromaCorrection;
                };
                this._syncInvoker(mhInvoke);
                // 从下位机上获取有效色彩还原信息;
                if (args.ColorRestore.IsEverSetted)
                {
                    mhInvoke = delegate(object obj)
                    {
                        if (args.ColorRestore.TagetCIEType == RGBCIEType.Custom)
                        {
                            // Stores the read target as the Custom target so that the
                            // SetTargetType call below restores it instead of a preset.
                            this._customRGBCIE = args.ColorRestore.TagetCIE;
                        }

                        // Inside the invoker the order is: type event, original, target, then
                        // SetTargetType. For a preset type, SetTargetType replaces the loaded
                        // target with that preset at the current D65Lum; only Custom keeps the
                        // values read from hardware.
                        NotifyRGBCIEChanged(this, new RGBCIETypeChangedEventArgs(args.ColorRestore.TagetCIEType));
                        // 加载原始RGBCIE;
                        SetOriginalRGBCIE(args.ColorRestore.OriganalCIE);
                        // 加载目标RGBCIE;
                        SetTargetRGBCIE(args.ColorRestore.TagetCIE);
                        // 加载目标RGBCIE Type;
                        SetTargetType(args.ColorRestore.TagetCIEType);
                        // RadioButton 初始化;
                        _isInit = true;
                        // Setting _isInit around this assignment keeps the setter from writing the
                        // value back to hardware.
                        this.IsUseWhenPWOn = args.IsUseColorRestorePWOn;
                        _isInit = false;
                    };
                    this._syncInvoker(mhInvoke);
                    // 刷新成功信息输出到服务器日志界面
                    string tips = "";
                    if (!CustomTransform.GetLanguageString("CR_RefreshSuccessful", _hsTable, out tips))
                    {
                        tips = "刷新成功！";
                    }
                    // The refresh message is sent only when a set configuration was found.
                    NotifyCommunicateMsg(this, new OutPutCommunicateInfoEventArgs(tips, MessageLevel.Alarm));
                }
                else
                {
                    // 默认色彩还原;
                    SetOriginalRGBCIE(this._defaultRestoreInfo.OriganalCIE);
                }
            }
            else
            {
                string tem = "";
                if (!CustomTransform.GetLanguageString("CR_GetCRFailed", _hsTable, out tem))
                {
                    tem = "获取色彩还原信息失败！";
                }
                // 默认色彩还原;
                SetOriginalRGBCIE(this._defaultRestoreInfo.OriganalCIE);
                NotifyCommunicateMsg(this, new OutPutCommunicateInfoEventArgs(tem, MessageLevel.Error));
            }
        }

        /// <summary>
        /// True while _displayInfoCount still indexes an entry. With 3 displays, advancing to 1 or
        /// 2 gives true and advancing to 3 gives false; _displayInfo must be non-null.
        /// </summary>
        private bool IsNeedNext()
        {
            bool isNeedNext = false;
            if (_displayInfoCount < this._displayInfo.Count)
            {
                isNeedNext = true;
            }
            else
            {
                isNeedNext = false;
            }
            return isNeedNext;
        }

        /// <summary>
        /// One step of the write chain. On success it advances the index and sends the same _args
        /// to the next display, or reports success after the last one; a failure reports an error
        /// and no later display is written.
        /// </summary>
        private void CompletedSetScrColorRestore(object sender, CompletedSetScrColorRestoreArgs args)
        {
            if (args.Result == WriteConfigRes.Success)
            {
                _displayInfoCount = _displayInfoCount + 1;
                if (IsNeedNext())
                {
                    if (null != this._displayInfo && this._displayInfo.Count > 0 && null != this._displayInfo[_displayInfoCount])
                    {
                        string scrCom = GetScreenCom(this._displayInfo[_displayInfoCount]);
                        if (!string.IsNullOrEmpty(scrCom))
                        {
                            this._colorRestoreAccessor.SelectedPortName = scrCom;
                        }
                        this._colorRestoreAccessor.SetScreenRestoreInfoToHW(this._displayInfo[_displayInfoCount], this._args, new CompletedSetScrColorRestoreDel(CompletedSetScrColorRestore));
                    }
                }
                else
                {                   
                    string setSuccess = "";
                    if (!CustomTransform.GetLanguageString("CR_SetSuccessful", _hsTable, out setSuccess))
                    {
                        setSuccess = "设置成功!";
                    }
                    NotifyCommunicateMsg(this, new OutPutCommunicateInfoEventArgs(setSuccess, MessageLevel.Alarm));
                }
            }
            else
            {
                string setFailed = "";
                if (!CustomTransform.GetLanguageString("CR_SetFailed", _hsTable, out setFailed))
                {
                    setFailed = "设置失败!";
                }
                NotifyCommunicateMsg(this, new OutPutCommunicateInfoEventArgs(setFailed, MessageLevel.Error));
            }
        }
        /// <summary>
        /// 向灯板保存信息
        /// </summary>
        private void CompletedSendSaveRestoreInfoToHW(object sender, CompletedSendSaveRestoreInfoToHWArgs args)
        {
            // One step of the save chain, mirroring the write chain. The gate is released once the
            // chain ends in success or failure; while more displays remain, the method returns
            // early and keeps the gate held.
            if (args.Result == WriteConfigRes.Success)
            {
                _displayInfoCount = _displayInfoCount + 1;
                if (IsNeedNext())
                {
                    if (null != this._displayInfo && this._displayInfo.Count > 0 && null != this._displayInfo[_displayInfoCount])
                    {
                        _colorRestoreAccessor.SendSaveRestoreInfoToHW(this._displayInfo[_displayInfoCount], new CompletedSendSaveRestoreInfoToHWDele(CompletedSendSaveRestoreInfoToHW));
                    }
                    return;
                }
                // Waits through CustomTransform.Delay before announcing success after the last
                // display.
                CustomTransform.Delay(5000, 50);
                string saveSucc = "";
                if (!CustomTransform.GetLanguageString("CR_SaveSuccessful", _hsTable, out saveSucc))
                {
                    saveSucc = "保存成功!";
                }
                NotifyCommunicateMsg(this, new OutPutCommunicateInfoEventArgs(saveSucc, MessageLevel.Alarm));
            }
            else
            {
                string saveFailed = "";
                if (!CustomTransform.GetLanguageString("CR_SaveFailed", _hsTable, out saveFailed))
                {
                    saveFailed = "保存失败!";
                }
                NotifyCommunicateMsg(this, new OutPutCommunicateInfoEventArgs(saveFailed, MessageLevel.Error));
            }
            Interlocked.Exchange(ref this._savingMetux, 1);
        }
        #endregion HWConfigAccessor方法回调

        #region 色彩还原的添加
        /// <summary>
        /// 新添加色彩还原信息；
        /// </summary>
        /// <param name="colorRestoreName"></param>
        public void AddColorRestoreInfo(string colorRestoreName)
        {
            // Stores clones rather than the live original and target objects, together with the
            // current type and color temperature; names are not checked for duplicates.
            RGBCIE oRGBCIE = (RGBCIE)this._organalRGBCIE.Clone();
            RGBCIE tRGBCIE = (RGBCIE)this._targetRGBCIE.Clone();
            AddColorRestoreInfo addColorRestoreInfo = new AddColorRestoreInfo(this.LastRGBType,
               oRGBCIE, tRGBCIE, this.ColorTempertureValue, colorRestoreName);
            this._colorRestoreInfoList.Add(addColorRestoreInfo);
        }
        public void DeleteColorRestoreInfo(AddColorRestoreInfo colorRestoreInfo)
        {
            // Removes the first entry equal to the argument, and an absent entry leaves the list
            // unchanged.
            this._colorRestoreInfoList.Remove(colorRestoreInfo);
        }
        #endregion 色彩还原的添加
    }
}
