/*
 * Holds the state behind a single-screen color restoration panel: an original gamut and a target
 * gamut, each stored as red, green, blue and white CIE points, plus a text color for each Cx/Cy
 * field that turns red when a point fails a chromaticity check. Edits to either gamut arrive
 * through PropertyChanged handlers that validate the point, recolor its fields and, unless
 * _isNotifyRGBCIE is off, raise the matching changed event. SetInfoToHW turns the two gamuts into
 * a correction matrix and writes it to the selected displays one at a time, with each completion
 * callback starting the next write. SendSaveToHW walks the same list to persist the data, guarded
 * by an interlocked flag. GetInfoFromHW reads the first display, and its callback pushes the
 * results onto the UI through the injected invoker.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Nova.Control;
using Nova.Correct.ComputeCommon;
using SyveTra.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.LEDScreenConfig;
using SyveTra.Message.Client;
using Nova.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Derives from NotificationObject, whose NotifyPropertyChanged raises binding updates by
    /// property name; only some setters below call it, so properties such as RedCx or
    /// ColorTempertureValue do not refresh bound views when set.
    /// </summary>
    public class UC_OneScr_ColorRestore_VM : NotificationObject
    {
        #region 任务二 新增代码
        /// <summary>
        /// 记录当前所选 显示模块的 个数
        /// </summary>
        private int _displayInfoCount;
        /// <summary>
        /// 记录当前的参数
        /// </summary>
        private CompletedReadSBColorRestoreArgs _args;
        /// <summary>
        /// XY 坐标是否由选择器变动 进行的修改
        /// </summary>
        private bool _isTargeInfoChangedEvent;
        /// <summary>
        /// XY 坐标是否由选择器变动 进行的修改
        /// </summary>
        public bool IsTargeInfoChangedEvent
        {
            // When true, SetInfoToHW skips the warning dialog for red-marked fields and goes on to
            // the remaining checks and the write.
            get
            {
                return _isTargeInfoChangedEvent;
            }
            set
            {
                _isTargeInfoChangedEvent = value;
            }
        }

        /// <summary>
        /// Starts as true; it is the power-on flag placed in the args that SetInfoToHW sends, and
        /// CompleteReadScrColorRestore overwrites it with the value read from the hardware.
        /// </summary>
        bool _isUseWhenPWOn = true;

        /// <summary>
        /// 原始坐标值
        /// </summary>
        private RGBCIE _organalRGBCIE;
        /// <summary>
        /// 原始坐标值
        /// </summary>
        public RGBCIE OriganalRGBCIE
        {
            // The setter swaps the reference only; the handlers attached in the constructor stay
            // on the RLed, GLed and BLed objects they were attached to.
            get { return _organalRGBCIE; }
            set { _organalRGBCIE = value; }
        }
        /// <summary>
        /// 目标坐标值
        /// </summary>
        private RGBCIE _targetRGBCIE;
        /// <summary>
        /// 目标坐标值
        /// </summary>
        public RGBCIE TargetRGBCIE { get { return _targetRGBCIE;} }
        /// <summary>
        /// 色温值
        /// </summary>
        int _colorTempertureValue;
        /// <summary>
        /// 色温值
        /// </summary>
        public int ColorTempertureValue
        {
            // Only stored here; AddColorRestoreInfo copies the current value into each entry it
            // saves.
            get { return _colorTempertureValue; }
            set { _colorTempertureValue = value; }
        }

        /// <summary>
        /// 是否使用色彩还原
        /// </summary>
        bool _isCheckBox = false;
        /// <summary>
        /// 是否使用色彩还原
        /// </summary>
        public bool IsCheckBox
        {
            // Passed as the isRadioButton argument when IsUseWhenPWOn triggers a write, which
            // decides whether a failed range check shows a dialog.
            get
            {
                return _isCheckBox;
            }
            set
            {
                _isCheckBox = value;
            }
        }
        /// <summary>
        /// 开机时是否开启色彩还原
        /// </summary>
        public bool IsUseWhenPWOn
        {
            get
            {
                return _isUseWhenPWOn;
            }
            set
            {
                _isUseWhenPWOn = value;
                // Outside initialization, changing this flag at once rewrites the hardware with
                // isCheckAgain set to true, so the full gamut and white-point checks run before
                // anything is sent.
                if (!_isInit)
                {
                    SetInfoToHW(true, _isCheckBox);
                    // The checkbox flag is cleared after the write, so a later toggle passes false
                    // as isRadioButton, and a failed range check then returns without a dialog
                    // unless IsCheckBox is set again.
                    _isCheckBox = false; 
                }
                // The change notification is raised after SetInfoToHW has returned, whatever its
                // result, so the bound value follows the request even when the write was refused.
                NotifyPropertyChanged("IsUseWhenPWOn");
            }
        }

        /// <summary>
        /// 是否启动 色度还原 当 当前的原始色域发生变化 而且是需要启动状态的 更改
        /// </summary>
        bool _isEnableChromaCorrection = false;
        /// <summary>
        /// 是否启动 色度还原 当 当前的原始色域发生变化 而且是需要启动状态的 更改
        /// 如果此属性为 True 则 表示 开启色度矫正 如果为 Flase 则表示不开启 如果 此时的
        /// 原始色域发生变化（自动矫正 时）这个属性初始为Flase 则当UC_ColorChromaticity_ByGamut。
        /// UC_ColorChromaticity_ByGamutDownChanged事件产生时 与 当前的矫正设置不同 需要更新
        /// UC_ColorChromaticity_ByGamutDownChanged 当前表示的色域
        /// </summary>
        public bool IsEnableChromaCorrection
        {
            get
            {
                return _isEnableChromaCorrection;
            }
            set
            {
                // Copied into the args of every write, and set from the hardware value in
                // CompleteReadScrColorRestore through the UI invoker.
                _isEnableChromaCorrection = value;
                NotifyPropertyChanged("IsEnableChromaCorrection");
            }
        }

        /// <summary>
        /// 红色 CX 值
        /// </summary>
        double _redCx;
        /// <summary>
        /// 红色 CX 值
        /// </summary>
        public double RedCx
        {
            // These channel fields are plain storage: nothing in this class reads them, and
            // setting them raises no change notification.
            get { return _redCx; }
            set { _redCx = value; }
        }
        /// <summary>
        /// 红色 CY 值
        /// </summary>
        double _redCy;
        /// <summary>
        /// 红色 CY 值
        /// </summary>
        public double RedCy
        {
            get { return _redCy; }
            set { _redCy = value; }
        }
        /// <summary>
        /// 红色 LUM 值
        /// </summary>
        double _redLum;
        /// <summary>
        /// 红色 LUM 值
        /// </summary>
        public double RedLum
        {
            get { return _redLum; }
            set { _redLum = value; }
        }
        /// <summary>
        /// 绿色 CX 值
        /// </summary>
        double _greenCx;
        /// <summary>
        /// 绿色 CX 值
        /// </summary>
        public double GreenCx
        {
            get { return _greenCx; }
            set { _greenCx = value; }
        }
        /// <summary>
        /// 绿色 CY 值
        /// </summary>
        double _greenCy;
        /// <summary>
        /// 绿色 CY 值
        /// </summary>
        public double GreenCy
        {
            get { return _greenCy; }
            set { _greenCy = value; }
        }
        /// <summary>
        /// 绿色 LUM 值
        /// </summary>
        double _greenLum;
        /// <summary>
        /// 绿色 LUM 值
        /// </summary>
        public double GreenLum
        {
            get { return _greenLum; }
            set { _greenLum = value; }
        }
        /// <summary>
        /// 蓝色 CX 值
        /// </summary>
        double _blueCx;
        /// <summary>
        /// 蓝色 CX 值
        /// </summary>
        public double BlueCx
        {
            get { return _blueCx; }
            set { _blueCx = value; }
        }
        /// <summary>
        /// 蓝色 CY 值
        /// </summary>
        double _blueCy;
        /// <summary>
        /// 蓝色 CY 值
        /// </summary>
        public double BlueCy
        {
            get { return _blueCy; }
            set { _blueCy = value; }
        }
        /// <summary>
        /// 蓝色 LUM 值
        /// </summary>
        double _blueLum;
        /// <summary>
        /// 蓝色 LUM 值
        /// </summary>
        public double BlueLum
        {
            get { return _blueLum; }
            set { _blueLum = value; }
        }
        /// <summary>
        /// 白色 CX 值
        /// </summary>
        double _whiteCx;
        /// <summary>
        /// 白色 CX 值
        /// </summary>
        public double WhiteCx
        {
            get { return _whiteCx; }
            set { _whiteCx = value; }
        }
        /// <summary>
        /// 白色 CY 值
        /// </summary>
        double _whiteCy;
        /// <summary>
        /// 白色 CY 值
        /// </summary>
        public double WhiteCy
        {
            get { return _whiteCy; }
            set { _whiteCy = value; }
        }
        /// <summary>
        /// 白色 LUM 值
        /// </summary>
        double _whiteLum;
        /// <summary>
        /// 白色 LUM 值
        /// </summary>
        public double WhiteLum
        {
            get { return _whiteLum; }
            set { _whiteLum = value; }
        }
        /// <summary>
        /// 记录当前选择的 物理屏信息
        /// </summary>
        PhysicalDisplayInfo _phyDisInfo;
        /// <summary>
        /// 记录当前选择的 物理屏信息
        /// </summary>
        public PhysicalDisplayInfo PhyDisInfo
        {
            get { return _phyDisInfo; }
            set
            {
                // Assigning a screen rebuilds _displayInfo from scratch, so the list that the
                // write and save chains iterate follows the latest selection.
                _phyDisInfo = value;
                if(_displayInfo !=null)
                {
                    _displayInfo = null;
                }
                // The capacity is only a hint: one when there is no combined screen, otherwise the
                // number of screens in the combination, e.g. 4 when the combination lists four
                // screens.
                int listcount = 1;
                if (_phyDisInfo.ScreenCombineInfo != null)
                {
                    listcount = _phyDisInfo.ScreenCombineInfo.LedScreenInfoList.Count;
                }
                _displayInfo = new List<ILEDDisplayInfo>(listcount);
                // Combined-screen path: for each listed screen, find where its ScreenIndex sits in
                // that port's index list and take the display info at the same position in
                // LedInfoDic for that port.
                if (_phyDisInfo.ScreenCombineInfo != null && _phyDisInfo.ScreenCombineInfo.ScreenCount > 0)
                {
                    for (int i = 0; i < _phyDisInfo.ScreenCombineInfo.LedScreenInfoList.Count; i++)
                    {
                        OneScreenInfoOfSupperDisplay displayscreen = _phyDisInfo.ScreenCombineInfo.LedScreenInfoList[i];
                        if (displayscreen != null)
                        {
                            // If a listed screen's port is not in the index map, the setter stops
                            // here, and _displayInfo keeps only the entries added before that
                            // screen.
                            if (!_phyDisInfo.CurConfigLedInfoIndexDic.ContainsKey(displayscreen.CommPortName))
                            {
                                return;
                            }
                            List<byte> IndexList = _phyDisInfo.CurConfigLedInfoIndexDic[displayscreen.CommPortName];

                            for (int j = 0; j < IndexList.Count; j++)
                            {
                                // For example, with an index list of [2, 5, 7] and ScreenIndex 5,
                                // j is 1, so LedInfoDic[port][1] is added; every match in the list
                                // adds its own entry.
                                if (IndexList[j] == displayscreen.ScreenIndex)
                                {
                                    _displayInfo.Add(_phyDisInfo.LedInfoDic[displayscreen.CommPortName][j]);
                                    // The accessor's port follows the last matched screen, so
                                    // after the loop it points at the port of the final match.
                                    _colorRestoreAccessor.SelectedPortName = displayscreen.CommPortName;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without a combination, the first display info of each port is taken, and the
                    // accessor ends up on the last port enumerated.
                    foreach (KeyValuePair<string, List<ILEDDisplayInfo>> item in _phyDisInfo.LedInfoDic)
                    {
                        _colorRestoreAccessor.SelectedPortName = item.Key;
                        _displayInfo.Add(item.Value[0]);
                    }
                }
            }
        }
        /// <summary>
        /// 记录当前选择的 物理屏信息
        /// <列表 >
        /// </summary>
        List<ILEDDisplayInfo> _displayInfo;
        /// <summary>
        /// 记录当前选择的 物理屏信息
        /// <列表 >
        /// </summary>
        public List<ILEDDisplayInfo> DisplayInfo
        {
            // The list can also be replaced directly, bypassing the rebuild in PhyDisInfo;
            // GetInfoFromHW, SetInfoToHW and SendSaveToHW use whatever list is stored here.
            get { return _displayInfo; }
            set { _displayInfo = value; }
        }
        /// <summary>
        /// Created empty and exposed for binding; the setter raises a notification so a bound view
        /// picks up a replaced source.
        /// </summary>
        BindingSource _msgContentSource = new BindingSource();
        public BindingSource MsgContentSource
        {
            get { return _msgContentSource; }
            set
            {
                _msgContentSource = value;
                NotifyPropertyChanged("MsgContentSource");
            }
        }

        #endregion
        /// <summary>
        /// 记录当前的色彩还原信息
        /// </summary>
        ColorRestoreInfo _colorRestoreInfo;
        /// <summary>
        /// 默认的色彩还原信息
        /// </summary>
        ColorRestoreInfo _defaultRestoreInfo;
        /// <summary>
        /// 默认的色彩还原信息
        /// </summary>
        public ColorRestoreInfo DefaultRestoreInfo
        {
            // Loaded from the color restore file in the constructor; its OriganalCIE is the
            // original gamut used whenever nothing can be read from the hardware.
            get { return _defaultRestoreInfo; }
            set { _defaultRestoreInfo = value; }
        }
        /// <summary>
        /// 自定义 色彩还原的 系数 如果当前选择为空 则 ，以dio下载 的参数为 自定义的初始值
        /// </summary>
        RGBCIE _customRGBCIE;
        /// <summary>
        /// 色彩还原的 存取器
        /// </summary>
        ColorRestoreAccessor _colorRestoreAccessor;
        /// <summary>
        /// 记录最近选择的 RGBCIE 类型
        /// </summary>
        RGBCIEType _lastRGBType = RGBCIEType.Static;
        /// <summary>
        /// 返回当前 选择 类型 的 RGBCIE 类型
        /// </summary>
        public RGBCIEType LastRGBType { get { return _lastRGBType; } }

        /// <summary>
        /// 是否通知色域变化
        /// </summary>
        bool _isNotifyRGBCIE = true;

        #region  UC_CR_BasicInfoItem.xaml.cs 信息

        /// <summary>
        /// TargetRG Red色域颜色 Cx 
        /// </summary>
        Color _tRledColorCx = Color.Black;
        /// <summary>
        /// TargetRG Red色域颜色 Cx 
        /// </summary>
        public Color TRledColorCx
        {
            // Each of these text colors is both display state and a gate: SetInfoToHW refuses to
            // write while any original or target red, green or blue Cx/Cy color is Color.Red.
            get { return _tRledColorCx; }
            set
            {
                _tRledColorCx = value;
                NotifyPropertyChanged("TRledColorCx");
            }
        }
        /// <summary>
        /// TargetRG Red色域颜色 Cy 
        /// </summary>
        Color _tRledColorCy = Color.Black;
        /// <summary>
        /// TargetRG Red色域颜色 Cy 
        /// </summary>
        public Color TRledColorCy
        {
            get { return _tRledColorCy; }
            set
            {
                _tRledColorCy = value;
                NotifyPropertyChanged("TRledColorCy");
            }
        }
        /// <summary>
        /// TargetRG Green色域颜色 Cx 
        /// </summary>
        Color _tGledColorCx = Color.Black;
        /// <summary>
        /// TargetRG Green色域颜色 Cx 
        /// </summary>
        public Color TGledColorCx
        {
            get { return _tGledColorCx; }
            set
            {
                _tGledColorCx = value;
                NotifyPropertyChanged("TGledColorCx");
            }
        }
        /// <summary>
        /// TargetRG Green色域颜色 Cy 
        /// </summary>
        Color _tGledColorCy = Color.Black;
        /// <summary>
        /// TargetRG Green色域颜色 Cy 
        /// </summary>
        public Color TGledColorCy
        {
            get { return _tGledColorCy; }
            set
            {
                _tGledColorCy = value;
                NotifyPropertyChanged("TGledColorCy");
            }
        }
        /// <summary>
        /// TargetRG Blue色域颜色 Cx 
        /// </summary>
        Color _tBledColorCx = Color.Black;
        /// <summary>
        /// TargetRG Blue色域颜色 Cx 
        /// </summary>
        public Color TBledColorCx
        {
            get { return _tBledColorCx; }
            set
            {
                _tBledColorCx = value;
                NotifyPropertyChanged("TBledColorCx");
            }
        }
        /// <summary>
        /// TargetRG Blue色域颜色 Cy 
        /// </summary>
        Color _tBledColorCy = Color.Black;
        /// <summary>
        /// TargetRG Blue色域颜色 Cy 
        /// </summary>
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
        /// TargetRG White色域颜色 Cx 
        /// </summary>
        Color _tWledColorCx = Color.Black;
        /// <summary>
        /// TargetRG White色域颜色 Cx 
        /// </summary>
        public Color TWledColorCx
        {
            // The white fields are not among the colors SetInfoToHW checks; the white point is
            // validated there separately through JudgeWLedValue.
            get { return _tWledColorCx; }
            set
            {
                _tWledColorCx = value;
                NotifyPropertyChanged("TWledColorCx");
            }
        }
        /// <summary>
        /// TargetRG White色域颜色 Cy 
        /// </summary>
        Color _tWledColorCy = Color.Black;
        /// <summary>
        /// TargetRG White色域颜色 Cy 
        /// </summary>
        public Color TWledColorCy
        {
            get { return _tWledColorCy; }
            set
            {
                _tWledColorCy = value;
                NotifyPropertyChanged("TWledColorCy");
            }
        }


        /// <summary>
        /// OriganalRG Red色域颜色 Cx 
        /// </summary>
        Color _oRledColorCx = Color.Black;
        /// <summary>
        /// OriganalRG Red色域颜色 Cx 
        /// </summary>
        public Color ORledColorCx
        {
            // Set by the original-gamut handlers and by SetAllOriganal; a red value here blocks
            // SetInfoToHW just as the target colors do.
            get { return _oRledColorCx; }
            set
            {
                _oRledColorCx = value;
                NotifyPropertyChanged("ORledColorCx");
            }
        }
        /// <summary>
        /// OriganalRG Red色域颜色 Cy 
        /// </summary>
        Color _oRledColorCy = Color.Black;
        /// <summary>
        /// OriganalRG Red色域颜色 Cy 
        /// </summary>
        public Color ORledColorCy
        {
            get { return _oRledColorCy; }
            set
            {
                _oRledColorCy = value;
                NotifyPropertyChanged("ORledColorCy");
            }
        }
        /// <summary>
        /// OriganalRG Green色域颜色 Cx 
        /// </summary>
        Color _oGledColorCx = Color.Black;
        /// <summary>
        /// OriganalRG Green色域颜色 Cx 
        /// </summary>
        public Color OGledColorCx
        {
            get { return _oGledColorCx; }
            set
            {
                _oGledColorCx = value;
                NotifyPropertyChanged("OGledColorCx");
            }
        }
        /// <summary>
        /// OriganalRG Green色域颜色 Cy 
        /// </summary>
        Color _oGledColorCy = Color.Black;
        /// <summary>
        /// OriganalRG Green色域颜色 Cy 
        /// </summary>
        public Color OGledColorCy
        {
            get { return _oGledColorCy; }
            set
            {
                _oGledColorCy = value;
                NotifyPropertyChanged("OGledColorCy");
            }
        }
        /// <summary>
        /// OriganalRG Blue色域颜色 Cx 
        /// </summary>
        Color _oBledColorCx = Color.Black;
        /// <summary>
        /// OriganalRG Blue色域颜色 Cx 
        /// </summary>
        public Color OBledColorCx
        {
            get { return _oBledColorCx; }
            set
            {
                _oBledColorCx = value;
                NotifyPropertyChanged("OBledColorCx");
            }
        }
        /// <summary>
        /// OriganalRG Blue色域颜色 Cy 
        /// </summary>
        Color _oBledColorCy = Color.Black;
        /// <summary>
        /// OriganalRG Blue色域颜色 Cy 
        /// </summary>
        public Color OBledColorCy
        {
            get { return _oBledColorCy; }
            set
            {
                _oBledColorCy = value;
                NotifyPropertyChanged("OBledColorCy");
            }
        }
        /// <summary>
        /// 无用变量，只是命名规则统一。
        /// </summary>
        private Color _rledCxColor = Color.Black;
        #endregion

        #region 定义颜色常量
        /// <summary>
        /// 常量 白色 Cx
        /// </summary>
        readonly double D65Cx = 0.3127000033855438;
        /// <summary>
        /// 常量 白色 Cy
        /// </summary>
        readonly double D65Cy = 0.32899999618530273;
        /// <summary>
        /// 常量 白色 D65 UMD 
        /// </summary>
        double D65Lum = 600;
        #endregion



        #region 自定义事件
        /// <summary>
        /// 色彩还原类型发生变化
        /// </summary>
        public event RGBCIETypeChangedEventHandler RGBCIEChanged;

        /// <summary>
        /// Raised from CompleteReadScrColorRestore with the target type read from the hardware.
        /// </summary>
        private void NotifyRGBCIEChanged(object sender, RGBCIETypeChangedEventArgs args)
        {
            if (RGBCIEChanged != null)
            {
                RGBCIEChanged(sender, args);
            }
        }
        /// <summary>
        /// 弹出对话框消息事件
        /// </summary>
        public event VMShowDialogMessageBoxEventHandler VMShowDialogMessageBoxEvent;

        private void NotifyDialogMessage(object sender, VMShowDialogMessageBoxEventArgs args)
        {
            if (VMShowDialogMessageBoxEvent != null)
            {
                // The sender argument is ignored here; listeners always receive this view model as
                // the sender.
                VMShowDialogMessageBoxEvent(this, args);
            }
        }


        /// <summary>
        /// 输出信息事件
        /// </summary>
        public event OutPutCommunicateInfoEventHandler VMCommunicateMsgEvent;

        /// <summary>
        /// Status text for the message output; every hardware read, write and save result in this
        /// class is reported through it.
        /// </summary>
        private void NotifyCommunicateMsg(object sender, OutPutCommunicateInfoEventArgs args)
        {
            if (VMCommunicateMsgEvent != null)
            {
                VMCommunicateMsgEvent(sender, args);
            }
        }
        /// <summary>
        /// 原始色坐标 发生变化
        /// </summary>
        public event EventHandler OrigannalRGBCIEChangedEvnet;

        /// <summary>
        /// Raised for each valid original-point edit while notification is on, and once per
        /// SetOriginalRGBCIE call.
        /// </summary>
        private void NotifyOriganalRGBCIEChanged(object sender, EventArgs e)
        {
            if (OrigannalRGBCIEChangedEvnet != null)
            {
                OrigannalRGBCIEChangedEvnet(sender, e);
            }
        }


        /// <summary>
        /// 目标色坐标 发生变化
        /// </summary>
        public event EventHandler TargetRGBCIEChangedEvnet;

        /// <summary>
        /// Raised for each valid target-point edit while notification is on, and once per
        /// SetTargetRGBCIE call.
        /// </summary>
        private void NotifyTargetRGBCIEChanged(object sender, EventArgs e)
        {
            if (TargetRGBCIEChangedEvnet != null)
            {
                TargetRGBCIEChangedEvnet(sender, e);
            }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// 是否正在初始化
        /// </summary>
        bool _isInit;
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_OneScr_ColorRestore_VM(Action<Action<object>> syncInvoker)
        {
            // Setup order matters: the default file is loaded before the original gamut is seeded
            // from it, and the handlers are attached afterwards, so when the invoker runs the
            // action at once the initial copy does not trigger validation.
            _isInit = true;
            _syncInvoker = syncInvoker;
            CustomTransform.LoadColorRestoreInfoFile(ConstValue.COLOR_RESTORE_FILE_NAME, out _defaultRestoreInfo);
            _colorRestoreInfo = new ColorRestoreInfo();

            // The initial target is the Static type at the D65 white point, with D65Lum as
            // luminance, which is 600 at this point.
            _colorRestoreInfo.TagetCIE = InherentRGBCIE.GetRGBCIE(RGBCIEType.Static, D65Lum, D65Cx, D65Cy);
            // The class keeps references to the ColorRestoreInfo's own original and target
            // objects, so later in-place CopyTo calls change these same objects.
            _organalRGBCIE = _colorRestoreInfo.OriganalCIE;
            _targetRGBCIE = _colorRestoreInfo.TagetCIE;
            SetOriginalRGBCIE(_defaultRestoreInfo.OriganalCIE);
            // Only the red, green and blue points of the original gamut are watched; its white
            // point has no handler.
            _organalRGBCIE.RLed.PropertyChanged += OrganalRGCIEChangedRLed;
            _organalRGBCIE.GLed.PropertyChanged += OrganalRGCIEChangedGLed;
            _organalRGBCIE.BLed.PropertyChanged += OrganalRGCIEChangedBLed;


            // All four target points are watched; the white handler checks that the white point
            // lies inside the target's RGB triangle.
            _targetRGBCIE.RLed.PropertyChanged += TargetRGCIEChangedRLed;
            _targetRGBCIE.GLed.PropertyChanged += TargetRGCIEChangedGLed;
            _targetRGBCIE.BLed.PropertyChanged += TargetRGCIEChangedBLed;
            _targetRGBCIE.WLed.PropertyChanged += TargetRGCIEChangedWLed;
            _isInit = false;
            // The accessor is created last, with ServerProxy and SelectedPortName as they stand
            // now; later assignments to either property are forwarded to it.
            _colorRestoreAccessor = new ColorRestoreAccessor(ServerProxy, SelectedPortName);

        }
        /// <summary>
        /// 目标色域发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TargetRGCIEChanged(object sender, PropertyChangedEventArgs e)
        {
            // Forwards a target change only while notification is on; the constructor attaches the
            // per-color handlers below to the target points, not this one.
            if (_isNotifyRGBCIE)
            {
                NotifyTargetRGBCIEChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 原始色域发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrganalRGCIEChangedRLed(object sender, PropertyChangedEventArgs e)
        {


            // Only the field that changed turns red, but both turn black on success; an invalid
            // edit is marked without notifying listeners, and only a valid point raises the
            // original-changed event.
            if (!JudgeALLOriganalValue(_organalRGBCIE, _targetRGBCIE, LEDColorType.Red))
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
                ORledColorCx = Color.Black;
                ORledColorCy = Color.Black;
                if (_isNotifyRGBCIE)
                {
                    NotifyOriganalRGBCIEChanged(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// 原始色域发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrganalRGCIEChangedGLed(object sender, PropertyChangedEventArgs e)
        {

            // Same rule as the red handler, applied to the green point of the original gamut.
            if (!JudgeALLOriganalValue(_organalRGBCIE, _targetRGBCIE, LEDColorType.Green))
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
        /// <summary>
        /// 原始色域发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrganalRGCIEChangedBLed(object sender, PropertyChangedEventArgs e)
        {

            // Same rule as the red handler, applied to the blue point of the original gamut.
            if (!JudgeALLOriganalValue(_organalRGBCIE, _targetRGBCIE, LEDColorType.Blue))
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
        /// 目标色域发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TargetRGCIEChangedRLed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {


            // Target red check: CheckRGBCIEValid compares the whole target triangle with the
            // original triangle for the red type, so the result depends on both gamuts, not only
            // on the edited point.
            if (!CheckRGBCIEValid(_organalRGBCIE, _targetRGBCIE, LEDColorType.Red))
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
        /// <summary>
        /// 目标色域发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TargetRGCIEChangedGLed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Same rule as the target red handler, using the green type.
            if (!CheckRGBCIEValid(_organalRGBCIE, _targetRGBCIE, LEDColorType.Green))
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
        /// <summary>
        /// 目标色域发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TargetRGCIEChangedBLed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Same rule as the target red handler, using the blue type.
            if (!CheckRGBCIEValid(_organalRGBCIE, _targetRGBCIE, LEDColorType.Blue))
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
        /// 目标色域发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TargetRGCIEChangedWLed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The white target point counts as valid only while it lies inside the triangle of the
            // target's own points; the original gamut is not consulted.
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
        /// 设置文本框的颜色
        /// </summary>
        public void SetAllOriganal()
        {

            // Unlike the handlers, this recolors both fields of each color at once and raises no
            // events, so it refreshes every original marking regardless of which field changed.
            if (!JudgeALLOriganalValue(_organalRGBCIE, _targetRGBCIE, LEDColorType.Red))
            {
                ORledColorCx = Color.Red;
                ORledColorCy = Color.Red;
            }
            else
            {
                ORledColorCx = Color.Black;
                ORledColorCy = Color.Black;
            }

            if (!JudgeALLOriganalValue(_organalRGBCIE, _targetRGBCIE, LEDColorType.Green))
            {
                OGledColorCx = Color.Red;
                OGledColorCy = Color.Red;
            }
            else
            {
                OGledColorCx = Color.Black;
                OGledColorCy = Color.Black;
            }

            if (!JudgeALLOriganalValue(_organalRGBCIE, _targetRGBCIE, LEDColorType.Blue))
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
        /// Same for the target red, green and blue points; white is not recolored here, so
        /// TWledColorCx and TWledColorCy keep whatever the white handler last set.
        /// </summary>
        public void SetAllTarget()
        {
            if (!CheckRGBCIEValid(_organalRGBCIE, _targetRGBCIE, LEDColorType.Red))
            {
                TRledColorCx = Color.Red;
                TRledColorCy = Color.Red;
            }
            else
            {
                TRledColorCx = Color.Black;
                TRledColorCy = Color.Black;
            }

            if (!CheckRGBCIEValid(_organalRGBCIE, _targetRGBCIE, LEDColorType.Green))
            {
                TGledColorCx = Color.Red;
                TGledColorCy = Color.Red;
            }
            else
            {
                TGledColorCx = Color.Black;
                TGledColorCy = Color.Black;
            }
            if (!CheckRGBCIEValid(_organalRGBCIE, _targetRGBCIE, LEDColorType.Blue))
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

        private bool JudgeWLedValue(RGBCIE target)
        {
            // The vertices are ordered red, blue, green and narrowed from double to float before
            // the white chromaticity is tested against this fence with PointInFences.
            PointF[] araayofLater = new PointF[]{new PointF((float)target.RLed.Cx,(float)target.RLed.Cy), 
                new PointF((float)target.BLed.Cx,(float)target.BLed.Cy),new PointF((float)target.GLed.Cx,(float)target.GLed.Cy)};

            if (ChromaPointLocator.PointInFences(new PointF((float)target.WLed.Cx, (float)target.WLed.Cy), araayofLater))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Delegates to JudgeDataValue for the given channel; the target argument takes no part in
        /// the result.
        /// </summary>
        private bool JudgeALLOriganalValue(RGBCIE original, RGBCIE target, LEDColorType colorType)
        {
            if (!JudgeDataValue(original, colorType))
            {
                return false;
            }

            return true;
        }

        private bool JudgeDataValue(RGBCIE original, LEDColorType colorType)
        {

            // Asks ChromaPointLocator which color region the point falls in and requires it to
            // match the channel; a red point whose coordinates classify as green fails. Any other
            // colorType, such as None, passes.
            if (colorType == LEDColorType.Red)
            {
                if (ChromaPointLocator.JudgePointColor(new PointF((float)original.RLed.Cx, (float)original.RLed.Cy)) != LEDColorType.Red)
                {
                    return false;
                }
            }
            else if (colorType == LEDColorType.Green)
            {
                if (ChromaPointLocator.JudgePointColor(new PointF((float)original.GLed.Cx, (float)original.GLed.Cy)) != LEDColorType.Green)
                {
                    return false;
                }
            }
            else if (colorType == LEDColorType.Blue)
            {
                if (ChromaPointLocator.JudgePointColor(new PointF((float)original.BLed.Cx, (float)original.BLed.Cy)) != LEDColorType.Blue)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 当原始的Y值更新时，若当前红的亮度最大，且更新的亮度比原亮度低，则修改目标红的亮度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _organalRGBCIE_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // On a Y change with a non-Custom type, searches for a white luminance at which the
            // inherent target's red, green and blue luminances all fall strictly below the
            // original's, stepping down by 1% of the original white Y on each try.
            if (e.PropertyName == "Y")
            {
                double tempWhite = _organalRGBCIE.WLed.Y;
                if (_lastRGBType != RGBCIEType.Custom)
                {
                    RGBCIE tempRGBCIE = null;
                    for (int i = 0; i < 15; i++)
                    {
                        tempRGBCIE = InherentRGBCIE.GetRGBCIE(_lastRGBType, tempWhite, D65Cx, D65Cy);
                        if (tempRGBCIE.RLed.Y < _organalRGBCIE.RLed.Y && tempRGBCIE.GLed.Y < _organalRGBCIE.GLed.Y && tempRGBCIE.BLed.Y < _organalRGBCIE.BLed.Y)
                        {
                            break;
                        }
                        // With WLed.Y at 500, the tries use 500, 495, 490 and so on down to 430 on
                        // the fifteenth; if none fits, the gamut built at 430 is still copied, and
                        // tempWhite has already moved on to 425.
                        tempWhite = _organalRGBCIE.WLed.Y * (1 - (i + 1) * 0.01);
                    }
                    if (tempRGBCIE!=null)
                    {
                        tempRGBCIE.CopyTo(_targetRGBCIE);
                    }
                }
                // D65Lum is updated even for the Custom type, so later SetTargetType and
                // IsChangedTheTriangle calls build their inherent gamuts at this luminance.
                D65Lum = tempWhite;
            }
        }
        #endregion


        #region 设置多语言
        /// <summary>
        /// 记录对应语言列表的相应的名称
        ///"UC_OneScr_ColorRestore_grpGamutSelection.Text"
        ///"UC_Basic_chkParseNetworkCfgData.Text"
        ///"UC_CR_BasicInfoItem_lblRed.Text"
        ///"UC_CR_BasicInfoItem_lblGreen.Text"
        ///"UC_CR_BasicInfoItem_lblBlue.Text"
        ///"UC_CR_BasicInfoItem_lblTarget.Text"
        ///"UC_CR_BasicInfoItem_label7.Text"
        ///"UC_CR_BasicInfoItem_label9.Text"
        ///"UC_CR_BasicInfoItem_label4.Text"
        ///"UC_CR_BasicInfoItem_label2.Text"
        ///"UC_CR_BasicInfoItem_label14.Text"
        ///"UC_CR_BasicInfoItem_label12.Text"
        ///"UC_CR_BasicInfoItem_label17.Text"
        ///"UC_CR_BasicInfoItem_label15.Text"
        /// </summary>
        Hashtable _hsTable;
        /// <summary>
        /// 设置多语言
        /// </summary>
        /// <param name="hsTable"></param>
        /// <param name="proxyTable"></param>
        /// <returns></returns>
        public bool UpdateLanguage(Hashtable hsTable, System.Collections.Hashtable proxyTable)
        {
            // Stores the table that every later message lookup reads; each lookup falls back to a
            // built-in Chinese string when its key is not found. Always returns true.
            _hsTable = hsTable;
            return true;
        }
        #endregion
        /// <summary>
        /// 配置目标值类型
        /// </summary>
        /// <param name="rgbCieType"></param>
        public void SetTargetType(RGBCIEType rgbCieType)
        {
            // Uses the requested type without forcing the saved custom gamut.
            SetTargetType(rgbCieType, false);
        }
        /// <summary>
        /// 配置目标值类型
        /// </summary>
        /// <param name="rgbCieType"></param>
        /// <param name="isUseCustom"></param>
        public void SetTargetType(RGBCIEType rgbCieType, bool isUseCustom)
        {
            // The inherent gamut is built first, at the current D65Lum, even when a stored custom
            // gamut ends up being applied instead.
            RGBCIE rgbcie = InherentRGBCIE.GetRGBCIE(rgbCieType, D65Lum, D65Cx, D65Cy);


            // When the previous type was Custom, the current (edited) target is copied into
            // _customRGBCIE before the target is replaced.
            if (_lastRGBType == RGBCIEType.Custom)
            {
                _targetRGBCIE.CopyTo(_customRGBCIE);
            }
            // The type is recorded before the target is replaced, so LastRGBType and
            // IsChangedTheTriangle already refer to the new type.
            _lastRGBType = rgbCieType;

            // isUseCustom overrides the requested type: the saved custom gamut is applied while
            // _lastRGBType still records rgbCieType.
            if (isUseCustom && _customRGBCIE != null)
            {
                SetTargetRGBCIE(_customRGBCIE);
            }
            else if (rgbCieType == RGBCIEType.Custom&&_customRGBCIE!=null)
            {
                SetTargetRGBCIE(_customRGBCIE);
            }
            else if (rgbCieType == RGBCIEType.Custom && _customRGBCIE == null)
            {
                // On the first switch to Custom with nothing saved, the inherent gamut object
                // becomes the custom store, and SetTargetRGBCIE copies its values into the target,
                // so the two remain separate objects.
                _customRGBCIE = rgbcie;
                SetTargetRGBCIE(rgbcie);
            }
            else
            {
                SetTargetRGBCIE(rgbcie); 
            }
        }

        public bool IsChangedTheTriangle()
        {
            // Compares chromaticities only, using exact double equality; luminance Y is ignored,
            // so any edit to a Cx or Cy value returns true. Returns false when there is no target.
            if (_targetRGBCIE != null)
            {
                RGBCIE nowCIE = (RGBCIE)_targetRGBCIE.Clone();
                // The reference gamut uses the current D65Lum, which
                // _organalRGBCIE_PropertyChanged may have changed.
                RGBCIE inherentCIE = InherentRGBCIE.GetRGBCIE(_lastRGBType, D65Lum, D65Cx, D65Cy);

                if ((nowCIE.BLed.Cx != inherentCIE.BLed.Cx) || (nowCIE.BLed.Cy != inherentCIE.BLed.Cy) || (nowCIE.GLed.Cx != inherentCIE.GLed.Cx) ||
                    (nowCIE.GLed.Cy != inherentCIE.GLed.Cy) || (nowCIE.RLed.Cx != inherentCIE.RLed.Cx) || (nowCIE.RLed.Cy != inherentCIE.RLed.Cy) ||
                    (nowCIE.WLed.Cx != inherentCIE.WLed.Cx) || (nowCIE.WLed.Cy != inherentCIE.WLed.Cy))
                {
                    return true;
                }
            }
            return false;
        }
        #region 普通控制函数

        /// <summary>
        /// 与硬件设备交换数据的函数
        /// </summary>
        public void GetInfoFromHW()
        {
            // Reads only from the first selected display, and the answer arrives in
            // CompleteReadScrColorRestore; with no display selected, the default original gamut is
            // applied instead.
            if (_displayInfo != null && _displayInfo.Count > 0 && _displayInfo[0] != null)
            {
                _colorRestoreAccessor.GetColorRestoreInfoFromHW(_displayInfo[0], CompleteReadScrColorRestore);
            }
            else
            {
                SetOriginalRGBCIE(_defaultRestoreInfo.OriganalCIE);
            }
        }

        private string GetScreenCom(ILEDDisplayInfo ledinfo)
        {
            // Finds the port whose list holds the given display by comparing hash codes; returns
            // an empty string when none matches, in which case callers keep the accessor's current
            // port.
            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> displayinfoitem in _phyDisInfo.LedInfoDic)
            {
                if (displayinfoitem.Value.Exists(new Predicate<ILEDDisplayInfo>((a) => { return a.GetHashCode() == ledinfo.GetHashCode(); })))
                {
                    return displayinfoitem.Key;
                }
            }
            return string.Empty;
        }


        /// <summary>
        /// 与硬件设备交换数据的函数
        /// </summary>
        public bool SetInfoToHW(bool isCheckAgain, bool isRadioButton)
        {
            // Delegates with RGBCIEType.Static as the type argument.
            return SetInfoToHW(isCheckAgain, isRadioButton, RGBCIEType.Static);
        }


        /// <summary>
        /// 与硬件设备交换数据的函数
        /// </summary>
        public bool SetInfoToHW(bool isCheckAgain, bool isRadioButton, RGBCIEType rgbCIEType)
        {
            // First gate: any original or target red, green or blue field marked red blocks the
            // write with a warning, unless IsTargeInfoChangedEvent is set, in which case the
            // checks below still run.
            if (_tRledColorCx == Color.Red || _tRledColorCy == Color.Red ||
                _tGledColorCx == Color.Red || _tGledColorCy == Color.Red ||
                _tBledColorCx == Color.Red || _tBledColorCy == Color.Red ||
                _oRledColorCx == Color.Red || _oRledColorCy == Color.Red ||
                _oGledColorCx == Color.Red || _oGledColorCy == Color.Red ||
                _oBledColorCx == Color.Red || _oBledColorCy == Color.Red)
            {

                if (_isTargeInfoChangedEvent == false)
                {
                    string ErrorMsgInfo = "";
                    if (!CustomTransform.GetLanguageString("CR_ShowRed", _hsTable, out ErrorMsgInfo))
                    {
                        ErrorMsgInfo = "目标色域超出原始色域的范围，请在色域控件上拖动调整目标色域的范围！";
                    }
                    NotifyDialogMessage(this, new VMShowDialogMessageBoxEventArgs(ErrorMsgInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning));
                    return false;
                }
            }
            // Second gate, only with isCheckAgain: the whole target triangle must pass
            // CheckRGBCIEValid with LEDColorType.None and the white point must lie in the target
            // triangle. The dialog appears only when isRadioButton is true, but false is returned
            // either way.
            bool isWLedAllowed = JudgeWLedValue(_targetRGBCIE);
            if (isCheckAgain)
            {
                if (!CheckRGBCIEValid(_organalRGBCIE, _targetRGBCIE, LEDColorType.None) || !isWLedAllowed)
                {
                    if (isRadioButton)
                    {
                        string ErrorMsgInfo = "";
                        if (!CustomTransform.GetLanguageString("CR_TargetTooLarge", _hsTable, out ErrorMsgInfo))
                        {
                            ErrorMsgInfo = "目标色域超出原始色域的范围，请在色域控件上拖动调整目标色域的范围！";
                        }
                        NotifyDialogMessage(this, new VMShowDialogMessageBoxEventArgs(ErrorMsgInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning));
                    }
                    return false;
                }
            }
            // The info sent carries copies of both gamuts and the last selected target type.
            ColorRestoreInfo info = new ColorRestoreInfo();


            _organalRGBCIE.CopyTo(info.OriganalCIE);
            _targetRGBCIE.CopyTo(info.TagetCIE);
            info.TagetCIEType = _lastRGBType;

            MatrixEx.Matrix resultMatrix = new MatrixEx.Matrix();
            ColorRestoreCalcultor.CountCoefficient(_organalRGBCIE, _targetRGBCIE, out resultMatrix);
            // Each coefficient is scaled by 255 into AdjustMatrix, with a zero inserted after each
            // row. For a 3x3 matrix, row 0 fills indices 0 to 2 and index 3 is 0, row 1 fills 4 to
            // 6 and index 7 is 0, and row 2 fills 8 to 10 and index 11 is 0. A coefficient of 0.5
            // becomes (Int16)127.5 = 127; -0.1 gives -25, stored as 65511 after the UInt16 cast.
            int addcount = 0;
            for (int i = 0; i < resultMatrix.M; i++)
            {
                for (int j = 0; j < resultMatrix.N; j++)
                {
                    //取值范围0-255
                    Int16 result = (Int16)(resultMatrix[i, j] * (byte.MaxValue));

                    info.AdjustMatrix[i * resultMatrix.N + j + addcount] = (UInt16)result;
                    if (j == resultMatrix.N - 1)
                    {
                        addcount++;
                        info.AdjustMatrix[i * resultMatrix.N + j + addcount] = 0;
                    }
                }
            }

            // Whatever the row loop wrote there, the final slot ends up as a copy of index 0.
            info.AdjustMatrix[info.AdjustMatrix.Length - 1] = info.AdjustMatrix[0];
            _args = new CompletedReadSBColorRestoreArgs(ReadConfigRes.Succeed, _isUseWhenPWOn, info, IsEnableChromaCorrection);

           //原本的执行写入操作
            bool haveDisplayInfo = false;
            // Only the first display is written here, and CompletedSetScrColorRestore writes the
            // rest in order; the return value reports only whether the accessor accepted this
            // first write.
            _displayInfoCount = 0;
            if (_displayInfo != null && _displayInfo.Count > 0 && _displayInfo[_displayInfoCount] != null)
            {
                string screenCom = GetScreenCom(_displayInfo[_displayInfoCount]);
                if (!string.IsNullOrEmpty(screenCom))
                {
                    _colorRestoreAccessor.SelectedPortName = screenCom;
                }
                haveDisplayInfo = _colorRestoreAccessor.SetScreenRestoreInfoToHW(_displayInfo[_displayInfoCount], _args, CompletedSetScrColorRestore);
            }
            else
            {
                string permission = "";
                if (!CustomTransform.GetLanguageString("CR_SetFailed", _hsTable, out permission))
                {
                    permission = "设置失败!";
                }
                // With no display selected, the failure is reported as an error and false is
                // returned.
                NotifyCommunicateMsg(this, new OutPutCommunicateInfoEventArgs(permission, MessageLevel.Error));
            }
            return haveDisplayInfo;
        }

        /// <summary>
        /// 检查色域发生变化的值是否正常
        /// </summary>
        /// <param name="original"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        private bool CheckRGBCIEValid(RGBCIE original, RGBCIE target, LEDColorType ledColorType)
        {
            // Builds the original and target triangles from the red, green and blue
            // chromaticities, narrowed to float, and lets ChromaPointLocator decide whether the
            // target fits the original for the given color type; SetInfoToHW passes None for its
            // full check.
            ColorTriangleObject originalColor = new ColorTriangleObject(new TrianglePoint(new PointF((float)original.RLed.Cx,
                (float)original.RLed.Cy),
                new PointF((float)original.GLed.Cx, (float)original.GLed.Cy),
                new PointF((float)original.BLed.Cx, (float)original.BLed.Cy)),
                Color.Red, 3);
            ColorTriangleObject targetColor = new ColorTriangleObject(new TrianglePoint(new PointF((float)target.RLed.Cx,
                (float)target.RLed.Cy),
                new PointF((float)target.GLed.Cx, (float)target.GLed.Cy),
                new PointF((float)target.BLed.Cx, (float)target.BLed.Cy)),
                Color.Green, 1);
            if (!ChromaPointLocator.JudeOpintIsInTriangle(originalColor, targetColor, ledColorType))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 保存硬件信息
        /// </summary>
        /// <returns></returns>
        public void SendSaveToHW()
        {
            //原本的执行写入操作
            if (Interlocked.Exchange(ref _savingMetux, 0) != 1)
                return;
            // The flag exchange above claims the save: it leaves 0 behind, so a second call during
            // a save sees 0 and returns. The flag goes back to 1 when the chain ends in success or
            // reported failure.
            _displayInfoCount = 0;
            if (_displayInfo != null && _displayInfo.Count > 0 && _displayInfo[_displayInfoCount] != null)
            {
                string Msginfo = "";
                if (!CustomTransform.GetLanguageString("ServerSavingParams", _hsTable, out Msginfo))
                {
                    Msginfo = "正在保存硬件信息，请稍后...";
                }
                // Progress is announced as an alarm-level message before the first display is
                // saved; later displays are saved from the completion callback.
                NotifyCommunicateMsg(this, new OutPutCommunicateInfoEventArgs(Msginfo, MessageLevel.Alarm));
                _colorRestoreAccessor.SendSaveRestoreInfoToHW(_displayInfo[_displayInfoCount], CompletedSendSaveRestoreInfoToHW);
            }
            else
            {
                //失败
                string errorMsgInfo = "";
                if (!CustomTransform.GetLanguageString("CR_SaveFailed", _hsTable, out errorMsgInfo))
                {
                    errorMsgInfo = "保存失败!";
                }
                NotifyCommunicateMsg(this, new OutPutCommunicateInfoEventArgs(errorMsgInfo, MessageLevel.Error));
                // With no display selected, the flag is released at once and
                // SaveToHWOperationCompleted still fires, so listeners see completion for a save
                // that could not start.
                Interlocked.Exchange(ref _savingMetux, 1);
                if (SaveToHWOperationCompleted != null)
                {
                    SaveToHWOperationCompleted(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 给当前原始色域赋值
        /// </summary>
        /// <param name="rgbCie"></param>
        public void SetOriginalRGBCIE(RGBCIE rgbCie)
        {
            // Runs through the injected invoker. Notification is off during the copy, so the
            // per-point handlers still mark fields but raise no events; a single original-changed
            // event follows, even when rgbCie is null.
            Action<object> action = (obj) =>
            {
                if (rgbCie != null)
                {
                    _isNotifyRGBCIE = false;
                    rgbCie.CopyTo(_organalRGBCIE);
                    _isNotifyRGBCIE = true;
                }
                NotifyOriganalRGBCIEChanged(this, EventArgs.Empty);
            };

            _syncInvoker(action);
        }
        /// <summary>
        /// 给当前目标色域赋值
        /// </summary>
        /// <param name="rgbCIE"></param>
        public void SetTargetRGBCIE(RGBCIE rgbCIE)
        {
            // Copies field by field into the existing target object rather than replacing it,
            // which keeps the constructor's handlers working. Each assignment still runs
            // validation and recoloring without events; SetAllTarget then sets both fields of each
            // color together before one target-changed event.
            if (TargetRGBCIE != null)
            {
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
                NotifyTargetRGBCIEChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 设置白色目标域
        /// </summary>
        /// <param name="cie"></param>
        public void ResetWhiteCIE(CIEValue cie)
        {
            // Detaching the white handler around the write stores a new white point without
            // validation, recoloring or a target-changed event; Y is left unchanged.
            TargetRGBCIE.WLed.PropertyChanged -= TargetRGCIEChangedWLed;
            TargetRGBCIE.WLed.Cx = cie.Cx;
            TargetRGBCIE.WLed.Cy = cie.Cy;
            TargetRGBCIE.WLed.PropertyChanged += TargetRGCIEChangedWLed;
        }
        #endregion
        #region 事件响应函数
        /// <summary>
        /// 读取色彩还原信息后的回调函数
        /// </summary>
        /// <param name="args"></param>
        private void CompleteReadScrColorRestore(object sender, CompletedReadSBColorRestoreArgs args)
        {
            
            // Runs as the accessor's callback, so each change to bound state is wrapped in an
            // action and handed to _syncInvoker.
            if (args.Result == ReadConfigRes.Succeed)
            {
                Action<object> action = (obj) =>
                {
                    IsEnableChromaCorrection = args.IsEnableChromaCorrection;
                };
                _syncInvoker(action);
                // When IsEverSetted is false, only the default original gamut is applied and no
                // status message is sent.
                if (args.ColorRestore.IsEverSetted)
                {
                    action = (obj) =>
                    {
                        // Order inside the action: a Custom target read from the hardware becomes
                        // the custom store first, so SetTargetType(Custom) below applies it again;
                        // the type event goes out before the gamuts are set.
                        if (args.ColorRestore.TagetCIEType == RGBCIEType.Custom)
                        {
                            _customRGBCIE = args.ColorRestore.TagetCIE;
                        }
                        NotifyRGBCIEChanged(this, new RGBCIETypeChangedEventArgs(args.ColorRestore.TagetCIEType));
                        SetOriginalRGBCIE(args.ColorRestore.OriganalCIE);
                        SetTargetRGBCIE(args.ColorRestore.TagetCIE);
                        SetTargetType(args.ColorRestore.TagetCIEType);
                        // _isInit is raised around the assignment so that the power-on flag read
                        // from the hardware is not sent straight back by the IsUseWhenPWOn setter.
                        _isInit = true;
                        IsUseWhenPWOn = args.IsUseColorRestorePWOn;
                        _isInit = false;
                    };
                    _syncInvoker(action);
                    string permission = "";
                    if (!CustomTransform.GetLanguageString("CR_RefreshSuccessful", _hsTable, out permission))
                    {
                        permission = "刷新成功！";
                    }
                    NotifyCommunicateMsg(this, new OutPutCommunicateInfoEventArgs(permission, MessageLevel.Alarm));
                }
                else
                {
                    SetOriginalRGBCIE(_defaultRestoreInfo.OriganalCIE);
                }
            }
            else
            {

                string permission = "";
                if (!CustomTransform.GetLanguageString("CR_GetCRFailed", _hsTable, out permission))
                {
                    permission = "获取色彩还原信息失败！";
                }
                // On a failed read, the default original gamut is applied and an error message is
                // reported; the target gamut and its type are left as they were.
                SetOriginalRGBCIE(_defaultRestoreInfo.OriganalCIE);
                NotifyCommunicateMsg(this, new OutPutCommunicateInfoEventArgs(permission, MessageLevel.Error));
            }
        }

        bool IsNeedNext()
        {
            bool tempnext = false;
            // True while the advanced index still points inside _displayInfo; with 3 displays,
            // indexes 1 and 2 continue the chain and 3 ends it.
            if (_displayInfoCount < _displayInfo.Count)
            {
                tempnext = true;  
            }
            else
            {
                tempnext = false;
            }
            return tempnext;
        }

        /// <summary>
        /// 配置硬件信息后的回调函数
        /// </summary>
        /// <param name="args"></param>
        private void CompletedSetScrColorRestore(object sender, CompletedSetScrColorRestoreArgs args)
        {
            // The chain advances only on success; the first failure is reported and the chain
            // stops, leaving later displays unwritten.
            if (args.Result == WriteConfigRes.Success)
            {
                _displayInfoCount++;
                if (IsNeedNext())
                {
                    // A null entry stops the chain here with neither a success nor a failure
                    // message.
                    if (_displayInfo != null && _displayInfo.Count > 0 && _displayInfo[_displayInfoCount] != null)
                    {
                        string screenCom = GetScreenCom(_displayInfo[_displayInfoCount]);
                        if (!string.IsNullOrEmpty(screenCom))
                        {
                            _colorRestoreAccessor.SelectedPortName = screenCom;
                        }
                        _colorRestoreAccessor.SetScreenRestoreInfoToHW(_displayInfo[_displayInfoCount], _args, CompletedSetScrColorRestore);
                    }
                }
                else
                {
                    // The success message is sent only once, after the last display has been
                    // written.
                    string permission = "";
                    if (!CustomTransform.GetLanguageString("CR_SetSuccessful", _hsTable, out permission))
                    {
                        permission = "设置成功!";
                    }
                    NotifyCommunicateMsg(this, new OutPutCommunicateInfoEventArgs(permission, MessageLevel.Alarm));
                }
            }
            else
            {
                //配置失败
                string permission = "";
                if (!CustomTransform.GetLanguageString("CR_SetFailed", _hsTable, out permission))
                {
                    permission = "设置失败!";
                }
                NotifyCommunicateMsg(this, new OutPutCommunicateInfoEventArgs(permission, MessageLevel.Error));
            }

        }
        /// <summary>
        /// 保存信息到硬件
        /// </summary>
        /// <param name="args"></param>
        private void CompletedSendSaveRestoreInfoToHW(object sender, CompletedSendSaveRestoreInfoToHWArgs args)
        {
            //原有执行写入
            if (args.Result == WriteConfigRes.Success)
            {
                // Same chaining as the write callback; the return keeps _savingMetux at 0 until
                // the last display is saved or a save fails.
                _displayInfoCount++;
                if (IsNeedNext())
                {
                    //保存信息
                    if (_displayInfo != null && _displayInfo.Count > 0 && _displayInfo[_displayInfoCount] != null)
                    {
                        _colorRestoreAccessor.SendSaveRestoreInfoToHW(_displayInfo[_displayInfoCount], CompletedSendSaveRestoreInfoToHW);
                    }
                    return;
                }
                else
                {
                    // Calls CustomTransform.Delay(5000, 50) before reporting success, so both the
                    // success message and the completion event follow that delay.
                    CustomTransform.Delay(5000, 50);
                    string errorMsgInfo = "";
                    if (!CustomTransform.GetLanguageString("CR_SaveSuccessful", _hsTable, out errorMsgInfo))
                    {
                        errorMsgInfo = "保存成功!";
                    }
                    NotifyCommunicateMsg(this, new OutPutCommunicateInfoEventArgs(errorMsgInfo, MessageLevel.Alarm));
                }
            }
            else
            {
                //失败
                string errorMsgInfo = "";
                if (!CustomTransform.GetLanguageString("CR_SaveFailed", _hsTable, out errorMsgInfo))
                {
                    errorMsgInfo = "保存失败!";
                }
                NotifyCommunicateMsg(this, new OutPutCommunicateInfoEventArgs(errorMsgInfo, MessageLevel.Error));
            }
            // Reached after the last success or after any failure: the save flag is released
            // before the completion event is raised, so handlers of that event can start a new
            // save.
            Interlocked.Exchange(ref _savingMetux, 1);
            if (SaveToHWOperationCompleted != null)
            {
                SaveToHWOperationCompleted(this, EventArgs.Empty);
            }
        }
        #endregion

        #region  任务三新增代码
        #region 任务三相关接口

        ILCTServerBaseProxy _serverProxy;

        public Hashtable HsTable
        {
            get { return _hsTable; }
        }

        /// <summary>
        /// Dispatcher
        /// </summary>
        Action<Action<object>> _syncInvoker;
        /// <summary>
        /// 连接服务器的代理
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            // Forwarded to the accessor once it exists; the constructor hands the accessor
            // whatever this holds at that point.
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;

                if (_colorRestoreAccessor != null)
                {
                    _colorRestoreAccessor.ServerProxy = value;
                }
            }
        }

        /// <summary>
        /// 当前的端口
        /// </summary>
        string _selectedPortName = "";

        /// <summary>
        /// 当前的端口
        /// </summary>
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                // PhyDisInfo and the write chain set the accessor's port directly, so this field
                // can differ from the port the accessor is actually using.
                _selectedPortName = value;
                if (_colorRestoreAccessor != null)
                {
                    _colorRestoreAccessor.SelectedPortName = value;
                }
            }
        }

        /// <summary>
        /// 保存操作是否完成
        /// </summary>
        int _savingMetux = 1;

        public bool IsSaveToHWInProgress
        {
            // CompareExchange with 0 and 0 reads the flag atomically without changing it: 0 means
            // a save claimed by SendSaveToHW has not yet finished.
            get { return Interlocked.CompareExchange(ref _savingMetux, 0, 0) == 0; }
        }

        /// <summary>
        /// Raised when a claimed save ends in success or reported failure, after the flag has been
        /// released.
        /// </summary>
        public event EventHandler SaveToHWOperationCompleted;




        #endregion

        #region 一些用来保存和加载自定义色域文件的公共方法
        /// <summary>
        /// 记录了所有的 保存未自定义的 色域文件名称
        /// </summary>
        List<AddColorRestoreInfo> _colorRestoreInfoList = new List<AddColorRestoreInfo>();

        /// <summary>
        /// 记录了所有的 保存未自定义的 色域文件名称
        /// </summary>
        public List<AddColorRestoreInfo> ColorRestoreInfoList
        {
            // An in-memory list only; nothing in this class writes it to a file or reads it from
            // one.
            get { return _colorRestoreInfoList; }
            set { _colorRestoreInfoList = value; }
        }
        /// <summary>
        /// 传递的 冗余信息
        /// </summary>
        Dictionary<string, Dictionary<string, SenderRedundancyInfo>> _redundancyInfoDicDic = new Dictionary<string, Dictionary<string, SenderRedundancyInfo>>();

        /// <summary>
        /// 传递的 冗余信息
        /// </summary>
        public Dictionary<string, Dictionary<string, SenderRedundancyInfo>> RedundancyInfoDicDic
        {
            get { return _redundancyInfoDicDic; }
            set 
            {
                // Also handed to the accessor; this relies on the accessor existing, which holds
                // once the constructor has run.
                _redundancyInfoDicDic = value;
                _colorRestoreAccessor.RedundancyInfoDicDic = _redundancyInfoDicDic;
            }
        }





        /// <summary>
        /// 添加 自定义的色域信息
        /// </summary>
        /// <param name="colorRestoreName"></param>
        public void AddColorRestoreInfo(string colorRestoreName)
        {
            // Stores clones of both gamuts rather than the live objects, together with the current
            // type and color temperature; names are not checked, so the same name can appear more
            // than once.
            RGBCIE CurrentOriganalRGBCIE = (RGBCIE)_organalRGBCIE.Clone();
            RGBCIE CurrentTargetRGBCIE = (RGBCIE)_targetRGBCIE.Clone();

            _colorRestoreInfoList.Add(new AddColorRestoreInfo(
                LastRGBType,
                CurrentOriganalRGBCIE,
                CurrentTargetRGBCIE, ColorTempertureValue, colorRestoreName));
        }

        /// <summary>
        /// 删除指定的信息 
        /// </summary>
        /// <param name="colorRestoreInfo"></param>
        public void DeleteColorRestoreInfo(AddColorRestoreInfo colorRestoreInfo)
        {
            // Removes the first entry that List.Remove finds equal to the argument; nothing
            // happens when no entry matches.
            _colorRestoreInfoList.Remove(colorRestoreInfo);
        }
        #endregion
        #endregion

        /// <summary>
        /// True while the gamuts are set up (IsUseWhenPWOn then writes nothing to the hardware); the
        /// display adjustment page (030) writes itself then.
        /// </summary>
        public bool IsInit { get { return _isInit; } }
    }
}
