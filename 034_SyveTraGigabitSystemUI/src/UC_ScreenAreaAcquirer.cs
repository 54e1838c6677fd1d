/*
 * Lets the user pick a working region on an LED display: the whole screen, a pixel rectangle, or
 * boxes and modules on a layout view. Four child views share one panel, and only the one that
 * matches the current select type is brought to the front. Callers fill the display list, or the
 * combined-display list in super-display mode, and then set CurrentScreenIndex. That setter pushes
 * the chosen display into the child views, calls SetSelectType and rewrites the header label.
 * Selection changes from the child views are raised again as SelSBAreaInfoChangedEvent. When
 * on-screen selection is checked, a topmost form over the real screen mirrors the layout view, and
 * a DisplayInfo built by GetTopologyInfo is sent through the MVVM Light messenger.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Control;
using SyveTra.LctCommon;
using SyveTra.CorrectionProtocol;
using GalaSoft.MvvmLight.Messaging;
using Evtavo.Platform.DAL.Player.Access.SyveTra.Correction;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 选择屏幕区域或拼接排布图信息的用户控件
    /// </summary>
    public partial class UC_ScreenAreaAcquirer : UserControl
    {
        /// <summary>
        /// 选择区域模式
        /// </summary>
        public enum AreaSelectType
        {
            /// <summary>
            /// 全屏
            /// </summary>
            FullScreen,
            /// <summary>
            /// 像素区域
            /// </summary>
            PixelArea,
            /// <summary>
            /// 排布图
            /// </summary>
            Topology,
            /// <summary>
            /// 模组选像素
            /// </summary>
            ScannerPixel,
            /// <summary>
            /// 接收卡（the multi-batch page's (291) name for the layout selection）
            /// </summary>
            ScanBoard = Topology,
            /// <summary>
            /// 按箱体（接收卡）选择：the thermal-compensation topology page's (335) name for the layout selection
            /// </summary>
            BaseOnAdjustBox = Topology
        }


        #region Members

        /// <summary>
        /// Displays used in the normal modes. CurrentScreenIndex, SetSelectType, SetHeaderInfo,
        /// Load and the on-screen handlers read the entry at _currentScreenIndex. Null, an empty
        /// list or a null entry makes SetSelectType show the no-screen view instead of a selector.
        /// </summary>
        private List<ILEDDisplayInfo> _ledDisplayList = null;
        /// <summary>
        /// Combined displays. When this list is non-null and non-empty, the CurrentScreenIndex
        /// setter takes its branch instead of the _ledDisplayList branch and loads
        /// PhysicalDisplayInfo into the child views. SetSelectType and SetHeaderInfo read it only
        /// while the mode is SuperDisplayBaseSet.
        /// </summary>
        private List<PhysicalDisplayInfo> _physicalDisplayList = null;

        /// 当前显示的显示屏索引
        int _currectIndex = 0;
        
        /// 硬件板卡类型
        private NSCardType _hwCardType = NSCardType.eNSCT_BASE;

        /// <summary>
        /// Only ever compared with "PixelArea", in EnableFullScreenMode, to choose what replaces
        /// full-screen mode. Any other value, null included, falls back to Topology.
        /// </summary>
        private string _selectedType;
        /// <summary>
        /// Shared index into whichever list is active. Only the CurrentScreenIndex setter changes
        /// it, and that setter rejects values above Count - 1 of the list it checks.
        /// </summary>
        private int _currentScreenIndex = 0;

        /// <summary>
        /// 存储接收卡信息的表的数据源
        /// </summary>
        private System.Windows.Forms.BindingSource _dgvSource
            = new System.Windows.Forms.BindingSource();

        /// <summary>
        /// Seven names at fixed positions: white, red, green, blue, yellow, cyan, magenta.
        /// UpdateLanguage overwrites each slot by position when its key is found, so the order must
        /// not change.
        /// </summary>
        private string[] _colorNameList = new string[] { "白色", "红色", "绿色", "蓝色", "黄色", "青色", "紫色" };

        /// <summary>
        /// Created with the control. UpdateLanguage passes it both language tables, and
        /// UCModulePixelSelect_ExitEvent hides it and restores the mode panel.
        /// </summary>
        private UC_ModulePixelSelect _ucModulePixelSelect = new UC_ModulePixelSelect();

        /// <summary>
        /// 上一次界面的操作模式
        /// </summary>
        private AreaSelectType _lastSelectType = AreaSelectType.FullScreen;

        /// <summary>
        /// 当前界面选择的操作模式
        /// </summary>
        private AreaSelectType _curSelectType = AreaSelectType.FullScreen;

        /// <summary>
        /// Set only by UpdateLanguage. Every GetLanguageString call that reads it has a built-in
        /// Chinese fallback, used when the call returns false.
        /// </summary>
        private Hashtable _hsLangTable = null;

        /// <summary>
        /// Stored by UpdateLanguage and only passed on to the module-pixel view.
        /// </summary>
        private Hashtable _hsProtocalTable = null;

        private List<ColorMapping> _colorDisplayList = new List<ColorMapping>();

        /// <summary>
        /// 屏上选择区域的窗体
        /// </summary>
        private Frm_SelectOnScreen _frmSelectOnScreen = new Frm_SelectOnScreen();

        /// <summary>
        /// Null until EnableTopolopyMultiple runs. ShowScreenSelectForm applies the stored value to
        /// a newly created on-screen form. While it is null, a new form keeps its own default.
        /// </summary>
        private bool? _multScanBdEnabled = null;

        /// <summary>
        /// Same role as _multScanBdEnabled, for module-pixel mode. It is set by EnableModPixelMode
        /// and replayed onto a recreated on-screen form.
        /// </summary>
        private bool? _modPixelModeEnabled = null;
        #endregion


        #region Events
        /// <summary>
        /// 选择区域已改变产生的事件
        /// </summary>
        public event SelectedRegionsChangedEventHandler SelectedRegionsChangedEvent;
        
        /// <summary>
        /// 选择区域已改变产生的事件（新事件，使用说明：选中一个或多个箱体，计算出该选择的范围，事件传参表示该范围内包含的专门）
        /// </summary>
        public event SelSBAreaInfoChangedEventHandler SelSBAreaInfoChangedEvent;

        /// <summary>
        /// 鼠标双击拼接布局设置控件的网格的鼠标双击事件
        /// </summary>
        public event RectangularGridMouseEventHandler GridMouseDoubleClick;

        /// <summary>
        /// 单元格鼠标双击
        /// </summary>
        public event DataGridViewCellWithInfoEventHandler DataGridViewCellMouseDoubleClick;
        
        #endregion

        #region Private Structs
        /// <summary>
        /// Pairs a display name with a DisplayColor. Both values are fixed by the constructor,
        /// because the properties have only getters.
        /// </summary>
        private class ColorMapping
        {
            private string _colorName;
            private DisplayColor _displayColor;
            public string ColorName
            {
                get
                {
                    return _colorName;
                }
            }

            public DisplayColor DisplayColor
            {
                get { return _displayColor; }
            }

            /// <summary>
            /// color
            /// </summary>
            /// <param name="colorName">color名称</param>
            /// <param name="displayColor">color</param>
            public ColorMapping(string colorName, DisplayColor displayColor)
            {
                _colorName = colorName;
                _displayColor = displayColor;
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// 是否显示选择方式控件
        /// </summary>
        public bool IsViewSelectType
        {
            // Write-only. Shows or hides the panel that holds the three mode radio buttons and the
            // on-screen checkbox, and leaves the selected mode unchanged.
            set
            {
                this.panel_displayModeSelect.Visible = value;
            }
        }

        /// <summary>
        /// Pure pass-through. The value lives in the layout view, not in this control.
        /// </summary>
        public bool IsCtrlUse
        {
            get
            {
                return this.uC_TopologySelect_topo.IsCtrlUse;
            }
            set 
            {
                this.uC_TopologySelect_topo.IsCtrlUse = value;
            }
        }

        /// <summary>
        /// 存储接收卡信息的表的数据源
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public List<ILEDDisplayInfo> LEDDisplayInfoList
        {
            get
            {
                return _ledDisplayList;
            }
            // Only stores the list. The child views are refreshed when CurrentScreenIndex is
            // assigned afterwards.
            set { _ledDisplayList = value; }
        }

        /// <summary>
        /// 复合屏信息集合
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public List<PhysicalDisplayInfo> PhysicalDisplayInfoList
        {
            get
            {
                return _physicalDisplayList;
            }
            // Only stores the list. A non-empty list makes the next CurrentScreenIndex assignment
            // use the combined-display branch, even in non-super modes.
            set { _physicalDisplayList = value; }
        }

        /// <summary>
        /// 当前已经选择的显示屏的索引
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int CurrentScreenIndex
        {
            get
            {
                return _currentScreenIndex;
            }
            // The setter has two paths. A non-empty _physicalDisplayList wins; otherwise
            // _ledDisplayList is used. An out-of-range value returns early with the index and
            // views unchanged. Example: with three displays, setting 3 fails 2 < 3 and returns,
            // while setting 2 stores the index and loads display 2.
            set
            {
                if(this._physicalDisplayList != null && this._physicalDisplayList.Count != 0)
                {
                    // The range check runs before the index is stored, so an out-of-range value
                    // is not kept.
                    // 传入value的值大于组合屏的个数，则直接返回
                    if (this._physicalDisplayList.Count - 1 < value)
                    {
                        return;
                    }

                    _currentScreenIndex = value;

                    // A null entry leaves the index stored, but no view or header is refreshed.
                    if (_physicalDisplayList[_currentScreenIndex] != null)
                    {
                        PhysicalDisplayInfo physicalDisplayInfo = _physicalDisplayList[_currentScreenIndex];

                        // 在可视化图上加载新选择的组合屏
                        uC_FullScreenSelect_fullScreen.PhysicalDisplayInfo = physicalDisplayInfo;
                        uC_PixelSelect_pixel.PhysicalDisplayInfo = physicalDisplayInfo;
                        uC_TopologySelect_topo.PhysicalDisplayInfo = physicalDisplayInfo;

                        // The CurSelectType setter changes only the field, so the radio buttons
                        // can disagree with it. For FullScreen the matching button is checked here
                        // before the views are switched.
                        if (_curSelectType == AreaSelectType.FullScreen)
                        {
                            radioButton_screen.Checked = true;
                        }
                        // SetSelectType raises ActionModuleSelectModelChange on every index
                        // change, even when the type stays the same. It runs before SetHeaderInfo,
                        // which reads _curSelectType.
                        SetSelectType(_curSelectType);

                        // 在控件头部重新更新显示屏信息的文本
                        SetHeaderInfo();
                    }
                }
                else 
                {
                    //非超级屏，才会进入该段代码
                    // 如果传入的显示屏集合是null，或者其个数等于0，则直接返回
                    if (this._ledDisplayList == null || this._ledDisplayList.Count == 0)
                    {
                        return;
                    }

                    // 传入value的值大于显示屏的个数，则直接返回
                    if (this._ledDisplayList.Count - 1 < value)
                    {
                        return;
                    }

                    _currentScreenIndex = value;

                    if (_ledDisplayList[_currentScreenIndex] != null)
                    {
                        ILEDDisplayInfo ledDisplayInfo = _ledDisplayList[_currentScreenIndex];

                        // 在可视化图上加载新选择的显示屏
                        uC_FullScreenSelect_fullScreen.LedDisplayInfo = ledDisplayInfo;
                        uC_PixelSelect_pixel.LedDisplayInfo = ledDisplayInfo;
                        // Runs only for the first complex display loaded through this setter.
                        // _currectIndex starts at 0 and is then raised to 1, so later loads skip
                        // it, even for another display. For each region in
                        // ScanBoardRegionInfoList, the loop sets MrvID to null and IsHasMrvID to
                        // false before the layout view receives the display.
                        if (ledDisplayInfo.Type == LEDDisplyType.TYPE_COMPLEX && _currectIndex == 0)
                        {
                            _currectIndex++;
                            ComplexLEDDisplayInfo ledComplex = (ComplexLEDDisplayInfo)ledDisplayInfo;
                            for (int i = 0; i < ledComplex.ScanBoardRegionInfoList.Count; i++)
                            {
                                ScanBoardRegionInfo scanBoardRegionInfo = ledComplex.ScanBoardRegionInfoList[i];
                                scanBoardRegionInfo.MrvID = null;
                                scanBoardRegionInfo.IsHasMrvID = false;
                            }
                        }
                        // The factory read-ID flag is taken from _isUploadFactoryReadID at this
                        // point. SetFactoryReadID must therefore run before the index is set for
                        // this display to use it.
                        uC_TopologySelect_topo.LedDisplayInfo = ledDisplayInfo;
                        this.uC_TopologySelect_topo.SetFactoryReadID(_isUploadFactoryReadID);
                        // The on-screen form gets the same display, so a later
                        // ShowScreenSelectForm overlays the matching physical screen.
                        _frmSelectOnScreen.LedDisplayInfo = ledDisplayInfo;

                        // Same radio sync as the combined-display branch: only the FullScreen
                        // button is forced checked before SetSelectType.
                        if (_curSelectType == AreaSelectType.FullScreen)
                        {
                            radioButton_screen.Checked = true;
                        }
                        SetSelectType(_curSelectType);

                        // 在控件头部重新更新显示屏信息的文本
                        SetHeaderInfo();
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置当前硬件类型
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public NSCardType HWCardType
        {
            get { return _hwCardType; }
            set 
            {
                // Each assignment is pushed straight into the layout view. The value is also kept
                // here so the getter does not have to ask the child.
                this._hwCardType = value;
                this.uC_TopologySelect_topo.HWCardType = this._hwCardType;
            }
        }

        /// <summary>
        /// 全屏选择已选中
        /// </summary>
        public bool IsFullScreenSelected
        {
            get
            {
                // Reads the radio button, not _curSelectType. After a direct CurSelectType
                // assignment the two can differ.
                if (radioButton_screen.Checked)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 获取接收卡库中名称
        /// </summary>
        public string SelectedType
        {
            get { return _selectedType; }
            set { _selectedType = value; }
        }

        /// <summary>
        /// 选中的像素区域的起始坐标的X值
        /// </summary>
        public int SelectedPixelStartX
        {
            get 
            { 
                // These four pixel properties read and write the pixel view directly. No check
                // against the screen size happens here.
                return this.uC_PixelSelect_pixel.SelectedStartX; 
            }
            set
            {
                this.uC_PixelSelect_pixel.SelectedStartX = value;
            }
        }

        /// <summary>
        /// 选中的像素区域的起始坐标的Y值
        /// </summary>
        public int SelectedPixelStartY
        {
            get 
            { 
                return this.uC_PixelSelect_pixel.SelectedStartY; 
            }
            set
            {
                this.uC_PixelSelect_pixel.SelectedStartY = value;
            }
        }

        /// <summary>
        /// 选中的像素区域宽度
        /// </summary>
        public int SelectedPixelWidth
        {
            get 
            { 
                return this.uC_PixelSelect_pixel.SelectedWidth; 
            }
            set
            {
                this.uC_PixelSelect_pixel.SelectedWidth = value;
            }
        }

        /// <summary>
        /// 选中的像素区域的高度
        /// </summary>
        public int SelectedPixelHeight
        {
            get 
            { 
                return this.uC_PixelSelect_pixel.SelectedHeight; 
            }
            set
            {
                this.uC_PixelSelect_pixel.SelectedHeight = value;
            }
        }

        /// <summary>
        /// 是否可以选择像素
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool SelectByPixelsEnable
        {
            get { return this.radioButton_pixelArea.Enabled; }
            // Only enables or disables the radio button. Unlike EnableScreenPixelMode, it does not
            // switch away from a pixel selection that is already active.
            set { this.radioButton_pixelArea.Enabled = value; }
        }

        /// <summary>
        /// 当前选择区域的模式
        /// </summary>
        public AreaSelectType CurSelectType
        {
            get { return _curSelectType; }
            set 
            { 
                // Stores the field only; the radio buttons and the visible view stay as they are.
                // The new type is applied at the next SetSelectType call, such as the one made by
                // the CurrentScreenIndex setter. GetAllSelectedRectangle reads this field, while
                // GetAllSBSelectedAreaInfo reads the radio buttons.
                _curSelectType = value;
            }
        }
     
        #endregion

        #region Public Methods

        /// <summary>
        /// UC_ScreenAreaAcquirer构造函数
        /// </summary>
        public UC_ScreenAreaAcquirer()
        {
            InitializeComponent();
            // radioButton_selectType_Clicked and GetCurrentSelectType cast these Tags back to
            // AreaSelectType, so every radio needs its Tag before the first click.
            this.radioButton_screen.Tag = AreaSelectType.FullScreen;
            this.radioButton_pixelArea.Tag = AreaSelectType.PixelArea;
            this.radioButton_topology.Tag = AreaSelectType.Topology;
            // Matches the initial FullScreen value of _curSelectType.
            this.radioButton_screen.Checked = true;

            // The on-screen form relays on-screen selections to the topology view.
            _frmSelectOnScreen.SelSBAreaChangedEvent += new SelSBAreaInfoChangedEventHandler(_frmSelectOnScreen_SelSBAreaChangedEvent);
        }

        
        /// <summary>
        /// UC_ScreenAreaAcquirer构造函数
        /// </summary>
        /// <param name="ledDisplayList">显示屏信息集合</param>
        public UC_ScreenAreaAcquirer(List<ILEDDisplayInfo> ledDisplayList)
        {
            InitializeComponent();
            // The list is only stored here. The child views are not loaded until
            // CurrentScreenIndex is assigned, although Load already checks this list to decide
            // whether to show the no-screen view.
            _ledDisplayList = ledDisplayList;
            this.radioButton_screen.Tag = AreaSelectType.FullScreen;
            this.radioButton_pixelArea.Tag = AreaSelectType.PixelArea;
            this.radioButton_topology.Tag = AreaSelectType.Topology;
            this.radioButton_screen.Checked = true;
            // Subscribed once for this form instance. ShowScreenSelectForm subscribes again only
            // when it has to create a replacement form.
            _frmSelectOnScreen.SelSBAreaChangedEvent += new SelSBAreaInfoChangedEventHandler(_frmSelectOnScreen_SelSBAreaChangedEvent);
        }

        //增加校正的当前校正模式
        protected ScreenOperationMode _screenOperationMode = ScreenOperationMode.None;
        /// <summary>
        /// 当前显示屏的校正模式
        /// </summary>
        public ScreenOperationMode ScreenOperationMode
        {
            get { return _screenOperationMode; }
            // Stores the mode only. SetScreenOperationMode also passes it to the layout view and
            // the full-screen view.
            set { _screenOperationMode = value; }
        }

        /// <summary>
        /// 设置当前的校正模式
        /// </summary>
        /// <param name="screenOperationMode"></param>
        public void SetScreenOperationMode(ScreenOperationMode screenOperationMode)
        {
            // SetSelectType and SetHeaderInfo read the stored mode to choose between
            // _ledDisplayList and _physicalDisplayList. The mode in force when the index is set
            // decides which views and header appear.
            this._screenOperationMode = screenOperationMode;
            this.uC_TopologySelect_topo.SetScreenOperationMode(screenOperationMode);
            this.uC_FullScreenSelect_fullScreen.ScreenOperationMode = screenOperationMode;
        }

        /// <summary>
        /// 设置checkBox_screenSelect可用性
        /// </summary>
        /// <param name="isEnabled">是否可用</param>
        public void SetSelectOnScreenEnabled(bool isEnabled)
        {
            // SetSelectType later overrides this through EnableLEDSelect whenever the select type
            // changes.
            checkBox_screenSelect.Enabled = isEnabled;
        }

        /// <summary>
        /// 隐藏全屏选择、屏排布图、像素区域选择控件
        /// </summary>
        private void HideAllSelectUI()
        {
            // The no-screen view is not hidden here. After Load docks all four views to fill the
            // panel, the view brought to the front covers it.
            this.uC_TopologySelect_topo.Visible = false;
            this.uC_PixelSelect_pixel.Visible = false;
            this.uC_FullScreenSelect_fullScreen.Visible = false;
        }

        /// <summary>
        /// 更新控件头部信息
        /// </summary>
        private void SetHeaderInfo()
        {
            // BaseSet and None describe an entry of _ledDisplayList. SuperDisplayBaseSet describes
            // the combined display. Any other mode shows only the "no display" text.
            if (this._screenOperationMode == ScreenOperationMode.BaseSet || this._screenOperationMode == ScreenOperationMode.None )
            {
                if (this._ledDisplayList != null && this._ledDisplayList.Count != 0)
                {
                    // A layout view that is not in cabinet display mode gets a board summary built
                    // from the first selected entry. Example with the fallback labels: sender 1,
                    // port 2, connect 0, position (128,0) and size 128×128 give
                    // "接收卡:(1,2,0)，坐标:(128,0)，大小:128×128". Otherwise the whole screen is
                    // described.
                    if(this._curSelectType == AreaSelectType.Topology && this.uC_TopologySelect_topo.CurDisplayMode != DisplayMode.Cabinet )
                    {
                        //存储选中区域所在箱体信息
                        List<ScanBoardSelectedAreaInfo> sbSelAreaInfoList;
                        bool isOk = this.uC_TopologySelect_topo.GetAllSBSelectedAreaInfo(out sbSelAreaInfoList);
                        if (!isOk)
                        {
                            // When the layout view reports failure, the label keeps its previous
                            // text.
                            return;
                        }
                        ScanBoardRegionInfo tampInfo = sbSelAreaInfoList[0].ScanBoardInfo;
                        //header_g345_SenderIndex_x_PortIndex_x_ConnectIndex_0_Location_x_y_function_y_z_Size_width_height_p
                        string strScanBd = ""; 
                        if (!CustomTransform.GetLanguageString("ScanBoard", _hsLangTable, out strScanBd))
                        {
                            strScanBd = "接收卡";
                        }
                        string strLocation = ""; 
                        if (!CustomTransform.GetLanguageString("Location", _hsLangTable, out strLocation))
                        {
                            strLocation = "坐标:";
                        }
                        string strSize = ""; 
                        if (!CustomTransform.GetLanguageString("Size", _hsLangTable, out strSize))
                        {
                            strSize = "大小:";
                        }
                        string strTmp = strScanBd+ ":(" + tampInfo.SenderIndex.ToString() + "," + tampInfo.PortIndex.ToString() + "," + tampInfo.ConnectIndex.ToString()
                            + ")，" + strLocation + "(" + tampInfo.X.ToString()
                            + "," + tampInfo.Y.ToString() + ")，" + strSize + tampInfo.Width.ToString() + "×"
                            + tampInfo.Height.ToString();
                        this.label_screenSize.Text = strTmp;
                    }
                    else
                    {
                        // Example with the fallback labels: a screen at (0,0) of size 1920×1080
                        // gives "当前显示屏  起始坐标:X=0, Y=0  大小:1920W×1080H".
                        Size screenSize = this._ledDisplayList[_currentScreenIndex].GetScreenSize();
                        Point screenLocation = this._ledDisplayList[_currentScreenIndex].GetScreenPosition();
                        //header_y32_CurrentLedScreenHeader_x_StartLocation_x_y_function_y_z_Size_width_height_p

                        string strCurScreen = ""; 
                        if (!CustomTransform.GetLanguageString("ScreenTextNew", _hsLangTable, out strCurScreen))
                        {
                            strCurScreen = "当前显示屏";
                        }
                        string strStartLoca = ""; 
                        if (!CustomTransform.GetLanguageString("StartLocation", _hsLangTable, out strStartLoca))
                        {
                            strStartLoca = "起始坐标:";
                        }
                        string strSize = ""; 
                        if (!CustomTransform.GetLanguageString("Size", _hsLangTable, out strSize))
                        {
                            strSize = "大小:";
                        }
                        string strTmp = strCurScreen + "  " + strStartLoca+ "X=" + screenLocation.X.ToString() 
                            + ", Y=" + screenLocation.Y.ToString() +"  "+strSize + screenSize.Width.ToString() 
                            + "W×" + screenSize.Height.ToString() + "H";
                        this.label_screenSize.Text = strTmp;
                        // The layout view's language is refreshed only on this screen-summary
                        // path.
                        this.uC_TopologySelect_topo.UpdateLanguage(_hsLangTable);
                    }
                }
            }
            else if (this._screenOperationMode == ScreenOperationMode.SuperDisplayBaseSet)
            {
                // Same board summary as the normal modes, taken from the first selected entry of
                // the layout view.
                if (this._curSelectType == AreaSelectType.Topology && this.uC_TopologySelect_topo.CurDisplayMode != DisplayMode.Cabinet)
                {
                    //存储选中区域所在箱体信息
                    List<ScanBoardSelectedAreaInfo> sbSelAreaInfoList;
                    bool isOk = this.uC_TopologySelect_topo.GetAllSBSelectedAreaInfo(out sbSelAreaInfoList);
                    if (!isOk)
                    {
                        return;
                    }
                    ScanBoardRegionInfo tampInfo = sbSelAreaInfoList[0].ScanBoardInfo;
                    //header_g345_SenderIndex_x_PortIndex_x_ConnectIndex_0_Location_x_y_function_y_z_Size_width_height_p
                    string strScanBd = ""; 
                    if (!CustomTransform.GetLanguageString("ScanBoard", _hsLangTable, out strScanBd))
                    {
                        strScanBd = "接收卡";
                    }
                    string strLocation = ""; 
                    if (!CustomTransform.GetLanguageString("Location", _hsLangTable, out strLocation))
                    {
                        strLocation = "坐标:";
                    }
                    string strSize = ""; 
                    if (!CustomTransform.GetLanguageString("Size", _hsLangTable, out strSize))
                    {
                        strSize = "大小:";
                    }
                    string strTmp = strScanBd + ":(" + tampInfo.SenderIndex.ToString() + "," + tampInfo.PortIndex.ToString() + "," + tampInfo.ConnectIndex.ToString()
                        + ")，" + strLocation + "(" + tampInfo.X.ToString()
                        + "," + tampInfo.Y.ToString() + ")，" + strSize + tampInfo.Width.ToString() + "×"
                        + tampInfo.Height.ToString();
                    this.label_screenSize.Text = strTmp;
                }
                else
                {
                    // Size starts at zero and the location X of -1 marks "not yet set". The min
                    // and max start at Int32.MaxValue and -1, so the first screen sets all four
                    // bounds.
                    Size ledComBineScreenSize = new Size()
                    {
                        Width = 0,
                        Height = 0
                    };
                    Point ledCombineScreenLocation = new Point()
                    {
                        X = -1,
                        Y = -1
                    };
                    int widthMaxOnCombine = -1;
                    int widthMinOnCombine = Int32.MaxValue;
                    int heightMaxOnCombine = -1;
                    int heightMinOnCombine = Int32.MaxValue;

                    //获取组合屏的宽度、高度
                    PhysicalDisplayInfo physicalDisplayInfo = this._physicalDisplayList[this._currentScreenIndex];
                    // Each member screen widens the bounding box. Example: two 1920×1080 screens
                    // at X=0 and X=1920, both at Y=0, give min X 0, max X 3840, so the size is
                    // 3840×1080.
                    foreach(OneScreenInfoOfSupperDisplay oneScreenOnCombine in physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
                    {
                        //配置文件中的显示屏的索引
                        int index = oneScreenOnCombine.ScreenIndex;
                        // ScreenIndex is the screen's index in the configuration. Its position
                        // within CurConfigLedInfoIndexDic for the same comm port is also its
                        // position in that port's LedInfoDic list.
                        int indexInList = physicalDisplayInfo.CurConfigLedInfoIndexDic[oneScreenOnCombine.CommPortName].FindIndex(a=>a == index);
                        widthMinOnCombine = Math.Min(widthMinOnCombine, oneScreenOnCombine.ScreenX);
                        widthMaxOnCombine = Math.Max(widthMaxOnCombine, oneScreenOnCombine.ScreenX + oneScreenOnCombine.ScreenWidth);
                        heightMinOnCombine = Math.Min(heightMinOnCombine, oneScreenOnCombine.ScreenY);
                        heightMaxOnCombine = Math.Max(heightMaxOnCombine, oneScreenOnCombine.ScreenY + oneScreenOnCombine.ScreenHeight);
                        // The start location comes from the first screen in LedScreenInfoList
                        // only, through its LedInfoDic entry. Later screens do not change it.
                        if(ledCombineScreenLocation.X == -1) ledCombineScreenLocation = physicalDisplayInfo.LedInfoDic[oneScreenOnCombine.CommPortName][indexInList].GetScreenPosition();
                    }
                    ledComBineScreenSize.Height = heightMaxOnCombine - heightMinOnCombine;
                    ledComBineScreenSize.Width = widthMaxOnCombine - widthMinOnCombine;

                    //当前组合屏
                    string strCurInfo = "当前组合屏"; 
                    if (!CustomTransform.GetLanguageString("CombScreenPreInfoNew", _hsLangTable, out strCurInfo))
                    {
                        strCurInfo = "当前组合屏";
                    }
                    string strStartLoca = ""; 
                    if (!CustomTransform.GetLanguageString("StartLocation", _hsLangTable, out strStartLoca))
                    {
                        strStartLoca = "起始坐标:";
                    }
                    string strSize = ""; 
                    if (!CustomTransform.GetLanguageString("Size", _hsLangTable, out strSize))
                    {
                        strSize = "大小:";
                    }
                    string strTmp = strCurInfo+"  "+ strStartLoca + "X=" + ledCombineScreenLocation.X.ToString()
                        + ", Y=" + ledCombineScreenLocation.Y.ToString() + "  " + strSize + ledComBineScreenSize.Width.ToString() 
                        + "W×" + ledComBineScreenSize.Height.ToString() + "H";
                    this.label_screenSize.Text = strTmp;
                    this.uC_TopologySelect_topo.UpdateLanguage(_hsLangTable);
                }
            }
            else
            {
                string strNoScreen = "";
                if (!CustomTransform.GetLanguageString("label_screenSize", _hsLangTable, out strNoScreen))
                {
                    // This fallback text is used for any mode other than BaseSet, None and
                    // SuperDisplayBaseSet.
                    strNoScreen = "显示屏信息：无:";
                }
                this.label_screenSize.Text = strNoScreen;
            }
        }

        /// <summary>
        /// 设置选择区域的类型
        /// </summary>
        private void SetSelectType(AreaSelectType selectType)
        {
            // 首先隐藏活动的Panel
            HideAllSelectUI();

            // Each mode checks that its list has an entry at _currentScreenIndex. If not, the
            // no-screen view is shown and the method returns early, so _curSelectType and
            // ActionModuleSelectModelChange stay untouched.
            if(this._screenOperationMode == ScreenOperationMode.BaseSet || this._screenOperationMode == ScreenOperationMode.None)
            {
                if (this._ledDisplayList == null || this._ledDisplayList.Count < this._currentScreenIndex + 1
                    || this._ledDisplayList[_currentScreenIndex] == null)
                {
                    this.uC_NoScreenInfo_noScreen.Visible = true;
                    this.uC_NoScreenInfo_noScreen.BringToFront();
                    return;
                }

                if (selectType == AreaSelectType.FullScreen)
                {
                    this.uC_FullScreenSelect_fullScreen.Visible = true;
                    this.uC_FullScreenSelect_fullScreen.BringToFront();
                    // In the normal modes, on-screen selection is offered only for the layout
                    // view. Full-screen and pixel modes disable it, which also closes the form.
                    EnableLEDSelect(false);
                }
                else if (selectType == AreaSelectType.Topology)
                {
                    this.uC_TopologySelect_topo.Visible = true;
                    this.uC_TopologySelect_topo.BringToFront();
                    EnableLEDSelect(true);
                }
                else if (selectType == AreaSelectType.PixelArea)
                {
                    this.uC_PixelSelect_pixel.Visible = true;
                    this.uC_PixelSelect_pixel.BringToFront();
                    EnableLEDSelect(false);
                }
            }
            else if(this._screenOperationMode == ScreenOperationMode.SuperDisplayBaseSet)
            {
                if (this._physicalDisplayList == null || this._physicalDisplayList.Count < this._currentScreenIndex + 1
                    || this._physicalDisplayList[_currentScreenIndex] == null)
                {
                    this.uC_NoScreenInfo_noScreen.Visible = true;
                    this.uC_NoScreenInfo_noScreen.BringToFront();
                    return;
                }

                if (selectType == AreaSelectType.FullScreen)
                {
                    this.uC_FullScreenSelect_fullScreen.Visible = true;
                    this.uC_FullScreenSelect_fullScreen.BringToFront();
                    EnableLEDSelect(false);
                }
                if (selectType == AreaSelectType.Topology)
                {
                    this.uC_TopologySelect_topo.Visible = true;
                    this.uC_TopologySelect_topo.BringToFront();
                    // In super-display mode, on-screen selection stays disabled for every type,
                    // the layout view included.
                    EnableLEDSelect(false);
                }
                else if (selectType == AreaSelectType.PixelArea)
                {
                    this.uC_PixelSelect_pixel.Visible = true;
                    this.uC_PixelSelect_pixel.BringToFront();
                    EnableLEDSelect(false);
                }
            }

            // The field is updated only after a view has actually been switched, and subscribers
            // are told the new type.
            this._curSelectType = selectType;
            if (ActionModuleSelectModelChange != null)
            {
                ActionModuleSelectModelChange(selectType);
            }
        }

        private void EnableLEDSelect(bool enable)
        {
            // Disabling also unchecks the box and hides the on-screen form. That path also sends
            // APPLY_SCREEN false through the messenger.
            checkBox_screenSelect.Enabled = enable;
            if (!enable)
            {
                //隐藏屏上选择窗体
                checkBox_screenSelect.Checked = false;
                this.ShowScreenSelectForm(false, null);
            }
        }

        
        /// <summary>
        /// 获取选中的显示屏信息
        /// </summary>
        /// <param name="scanBdSelAreaList">选中的显示屏信息</param>
        /// <returns>是否成功</returns>
        private bool GetSelectedScannerInfo(out List<ScanBoardSelectedAreaInfo> scanBdSelAreaList)
        {
            scanBdSelAreaList = new List<ScanBoardSelectedAreaInfo>();
            
            if (_ledDisplayList == null || _ledDisplayList.Count ==0)
            {
                return false;
            }
            Point screenPosition = _ledDisplayList[_currentScreenIndex].GetScreenPosition();
            if (radioButton_screen.Checked)
            {
            }
            else if (radioButton_pixelArea.Checked)
            {
            }
            else if (radioButton_topology.Checked)
            {
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取当前选中的选择类型
        /// </summary>
        /// <summary>
        /// 设置排布图的模组尺寸（像素）
        /// </summary>
        public void SetModuleValue(int width, int height)
        {
            // Module size in pixels for the layout view's module grid. The on-screen form picks it
            // up later through the layout view's ModuleSize.
            this.uC_TopologySelect_topo.SetModuleValue(width, height);
        }

        /// <summary>
        /// 是否扩展批次：held for the multi-batch window (291), which sets it before the picker
        /// opens; the selection itself does not depend on it.
        /// </summary>
        public bool IsExtend { get; private set; }

        public void SetIsExtend(bool isExtend)
        {
            this.IsExtend = isExtend;
        }

        public AreaSelectType GetCurrentSelectType()
        {
            // Checks the screen button first, then topology, and falls back to PixelArea. With no
            // radio checked, PixelArea is reported.
            if (radioButton_screen.Checked)
            {
                return (AreaSelectType)radioButton_screen.Tag;
            }
            if (radioButton_topology.Checked)
            {
                return (AreaSelectType)radioButton_topology.Tag;
            }
            return (AreaSelectType)radioButton_pixelArea.Tag;
        }

        /// <summary>
        /// 获取选中区域的接收卡信息
        /// </summary>
        /// <param name="sbSelectedAreaInfoList">接收卡信息集合</param>
        public void GetAllSBSelectedAreaInfo(out List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList)
        {
            // Dispatches on the radio buttons. Because GetCurrentSelectType always returns one of
            // the three types, one child view always fills the list.
            sbSelectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
            AreaSelectType selectType = GetCurrentSelectType();
            if (selectType == AreaSelectType.FullScreen)
            {
                this.uC_FullScreenSelect_fullScreen.GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);
            }
            else if (selectType == AreaSelectType.Topology)
            {
                this.uC_TopologySelect_topo.GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);
            }
            else if (selectType == AreaSelectType.PixelArea)
            {
                this.uC_PixelSelect_pixel.GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);
            }
        }

        /// <summary>
        /// 获取选中区域的接收卡信息
        /// </summary>
        /// <param name="sbSelectedAreaInfoList">接收卡信息集合</param>
        public void GetAllSBSelectedAreaInfo(out Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> sbSelectedAreaInfoList)
        {
            // Same dispatch as the list overload, but the results are grouped per LedScreenInfo in
            // a dictionary.
            sbSelectedAreaInfoList = new Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>>();
            AreaSelectType selectType = GetCurrentSelectType();
            if (selectType == AreaSelectType.FullScreen)
            {
                this.uC_FullScreenSelect_fullScreen.GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);
            }
            else if (selectType == AreaSelectType.Topology)
            {
                this.uC_TopologySelect_topo.GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);
            }
            else if (selectType == AreaSelectType.PixelArea)
            {
                this.uC_PixelSelect_pixel.GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);
            }
        }

        /// <summary>
        /// 获取选中区域的矩形信息
        /// </summary>
        /// <param name="selectPoint">选中区域的起始坐标</param>
        /// <param name="selectSize">选中区域的大小</param>
        public void GetAllSelectedRectangle(out Point selectPoint,out Size selectSize)
        {
            // Unlike GetAllSBSelectedAreaInfo, this reads _curSelectType. ScannerPixel also goes
            // to the layout view. ScanBoard and BaseOnAdjustBox share Topology's value, so they
            // take that branch too. A type with no branch returns an empty point and size.
            selectPoint = default(Point);
            selectSize = default(Size);
            if (_curSelectType == AreaSelectType.FullScreen)
            {
                this.uC_FullScreenSelect_fullScreen.GetAllSBSelectedAreaCoordinate(out selectPoint, out selectSize);
            }
            else if (_curSelectType == AreaSelectType.PixelArea)
            {
                this.uC_PixelSelect_pixel.GetAllSBSelectedAreaCoordinate(out selectPoint, out selectSize);
            }
            else if (_curSelectType == AreaSelectType.Topology || _curSelectType == AreaSelectType.ScannerPixel)
            {
                this.uC_TopologySelect_topo.GetAllSBSelectedAreaCoordinate(out selectPoint, out selectSize);
            }
        }

        /// <summary>
        /// 设置控件用到的字符串语言表
        /// </summary>
        /// <param name="hsTable">规定对应关系的哈希表</param>
        public void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            _hsLangTable = hsTable;
            _hsProtocalTable = hsProtocalTable;
            // The header is rebuilt before the color names are replaced. It uses only the label
            // keys, so the order makes no difference to it.
            SetHeaderInfo();
            string tempStr = "";
            // Each slot is replaced only when its key is found, so a missing key keeps the
            // previous name, whether the built-in one or an earlier translation.
            if (CustomTransform.GetLanguageString("WhiteColor", _hsLangTable, out tempStr))
            {
                _colorNameList[0] = tempStr;
            }
            if (CustomTransform.GetLanguageString("RedColor", _hsLangTable, out tempStr))
            {
                _colorNameList[1] = tempStr;
            }
            if (CustomTransform.GetLanguageString("GreenColor", _hsLangTable, out tempStr))
            {
                _colorNameList[2] = tempStr;
            }
            if (CustomTransform.GetLanguageString("BlueColor", _hsLangTable, out tempStr))
            {
                _colorNameList[3] = tempStr;
            }
            if (CustomTransform.GetLanguageString("YellowColor", _hsLangTable, out tempStr))
            {
                _colorNameList[4] = tempStr;
            }
            if (CustomTransform.GetLanguageString("CyanColor", _hsLangTable, out tempStr))
            {
                _colorNameList[5] = tempStr;
            }
            if (CustomTransform.GetLanguageString("MagentaColor", _hsLangTable, out tempStr))
            {
                _colorNameList[6] = tempStr;
            }
            if (CustomTransform.GetLanguageString("RowIndexName", _hsLangTable, out tempStr))
            {
                scanBDInfoArea.RowIndex = tempStr;
            }
            if (CustomTransform.GetLanguageString("ColIndexName", _hsLangTable, out tempStr))
            {
                scanBDInfoArea.ColIndex = tempStr;
            }
            this._ucModulePixelSelect.UpdateLanguage(_hsLangTable, _hsProtocalTable);
        }

        /// <summary>
        /// 开启或关闭全屏与像素模式
        /// </summary>
        /// <param name="enable">启用</param>
        public void EnableFullScreenPixelMode(bool enable)
        {
            radioButton_screen.Enabled = enable;
            radioButton_pixelArea.Enabled = enable;
            // Disabling forces layout mode even when that mode is already active. Enabling only
            // re-enables the buttons and leaves the current mode alone.
            if (!enable)
            {
                radioButton_topology.Checked = true;
                this.SetSelectType(AreaSelectType.Topology);
            }
        }

        /// <summary>
        /// 开启或关闭全屏模式
        /// </summary>
        /// <param name="enable">启用</param>
        public void EnableFullScreenMode(bool enable)
        {
            radioButton_screen.Enabled = enable;
            if (!enable)
            {
                // Disabling always moves the selection: to the pixel view when _selectedType is
                // "PixelArea", otherwise to layout. This happens even if the mode already selected
                // was still allowed.
                if (_selectedType=="PixelArea")
                {
                    radioButton_pixelArea.Checked = true;
                    this.SetSelectType(AreaSelectType.PixelArea);
                }
                else
                {
                    radioButton_topology.Checked = true;
                    this.SetSelectType(AreaSelectType.Topology);
                }
                
            }
        }

        /// <summary>
        /// 开启或关闭像素模式
        /// </summary>
        /// <param name="enable">启用</param>
        public void EnableScreenPixelMode(bool enable)
        {
            radioButton_pixelArea.Enabled = enable;
            if (!enable)
            {
                //选择了像素区域模式
                if (this.radioButton_pixelArea.Checked)
                {
                    radioButton_topology.Checked = true;
                    this.SetSelectType(AreaSelectType.Topology);
                }
            }

        }

        /// <summary>
        /// 开启关闭多选
        /// </summary>
        public void EnableTopolopyMultiple(bool enable)
        {
            // Applied to both the layout view and the on-screen form, then remembered so a
            // recreated form gets the same setting.
            this.uC_TopologySelect_topo.EnableMultScanBd(enable);
            this._frmSelectOnScreen.EnableMultScanBd(enable);
            _multScanBdEnabled = enable;
        }

        /// <summary>
        /// 开启关闭选模组选像素模式
        /// </summary>
        /// <param name="enable"></param>
        public void EnableModPixelMode(bool enable)
        {
            // Same pattern as EnableTopolopyMultiple, for module-pixel mode.
            this.uC_TopologySelect_topo.EnableModPixelMode(enable);
            this._frmSelectOnScreen.EnableModPixelMode(enable);
            _modPixelModeEnabled = enable;
        }

        /// <summary>
        /// 屏蔽接收卡选择像素功能
        /// </summary>
        /// <param name="enable"></param>
        public void EnableScanBdPixel(bool enable)
        {
            // Affects only the layout view. Nothing is stored for a recreated on-screen form.
            this.uC_TopologySelect_topo.EnablePixelMode(enable);
        }

        /// <summary>
        /// 是否允许多模选择
        /// </summary>
        /// <param name="enable"></param>
        public void EnableMultMod(bool enable)
        {
            this.uC_TopologySelect_topo.EnableMultMod(enable);
        }

        /// <summary>
        /// 显示或关闭屏上选择区域的窗口
        /// </summary>
        /// <param name="isShow">是否显示</param>
        /// <param name="ledDisplayInfo">显示屏信息</param>
        public void ShowScreenSelectForm(bool isShow,ILEDDisplayInfo ledDisplayInfo)
        {
            // A show request without a display is ignored, and the checkbox is left as it is. A
            // hide request may pass null.
            if (ledDisplayInfo == null && isShow)
            {
                return;
            }
            if (isShow)
            {
                // After CloseFrmSelectOnScreen has disposed the form, a new one is built. It is
                // wired to the same handler, given the layout view's module size and the
                // remembered multi-select and module-pixel settings.
                if (_frmSelectOnScreen == null || _frmSelectOnScreen.IsDisposed)
                {
                    _frmSelectOnScreen = new Frm_SelectOnScreen();
                    _frmSelectOnScreen.SelSBAreaChangedEvent += new SelSBAreaInfoChangedEventHandler(_frmSelectOnScreen_SelSBAreaChangedEvent);
                    _frmSelectOnScreen.ModuleSize = this.uC_TopologySelect_topo.ModuleSize;
                    if (_multScanBdEnabled.HasValue)
                    {
                        _frmSelectOnScreen.EnableMultScanBd(_multScanBdEnabled.Value);
                    }
                    if (_modPixelModeEnabled.HasValue)
                    {
                        _frmSelectOnScreen.EnableModPixelMode(_modPixelModeEnabled.Value);
                    }
                }
                _frmSelectOnScreen.LedDisplayInfo = ledDisplayInfo;
                // Show runs before the bounds are set. The form is then placed at the display's
                // screen position and size, so it covers that physical screen, and TopMost keeps
                // it above other windows.
                _frmSelectOnScreen.Show();
                _frmSelectOnScreen.Location = ledDisplayInfo.GetScreenPosition();
                _frmSelectOnScreen.Size = ledDisplayInfo.GetScreenSize();
                _frmSelectOnScreen.TopMost = true;
            }
            else
            {
                // Hiding keeps the form for reuse. APPLY_SCREEN false is broadcast every time,
                // even if the form was already hidden.
                _frmSelectOnScreen.Visible = false;
                Messenger.Default.Send<MessageElement<object>>(new MessageElement<object>(MessageType.APPLY_SCREEN,false));  
            }
            // Setting Checked in code does not raise Click, so this line does not re-enter
            // checkBox_screenSelect_Click.
            checkBox_screenSelect.Checked = isShow;
        }

        

        /// <summary>
        /// 关闭屏上选择区域的窗口
        /// </summary>
        public void CloseFrmSelectOnScreen()
        {
            // Disposing makes IsDisposed true, so the next show request builds a new form.
            if (_frmSelectOnScreen != null)
            {
                _frmSelectOnScreen.Dispose();
                Messenger.Default.Send<MessageElement<object>>(new MessageElement<object>(MessageType.APPLY_SCREEN, false));  
            }
        }
        #endregion
        
        #region Event & Event Handle

        private void OnSelectedRegionsChangedEvent(object sender, SelectedRegionsChangedEventArgs args)
        {
            if (SelectedRegionsChangedEvent != null)
            {
                SelectedRegionsChangedEvent(this, args);
            }
        }

        /// <summary>
        /// 选择区域已改变产生的事件（新事件，使用说明：选中一个或多个箱体，计算出该选择的范围，事件传参表示该范围内包含的专门）
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="args">参数</param>
        private void OnSelSBAreaInfoChangedEvent(object sender, SelSBAreaInfoChangedEventArgs args)
        {
            // Subscribers always see this control as the sender, not the child view that raised
            // the change.
            if (SelSBAreaInfoChangedEvent != null)
            {
                SelSBAreaInfoChangedEvent(this, args);
            }
        }

         /// <summary>
        /// 选择区域已改变产生的事件（新事件，使用说明：选中一个或多个箱体，计算出该选择的范围，事件传参表示该范围内包含的专门）
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="args">参数</param>
        private void uC_PixelSelect_pixel_SelSBAreaInfoChangedEvent(object sender, SelSBAreaInfoChangedEventArgs args)
        {
            // Pixel-view selection changes reach subscribers without further processing.
            OnSelSBAreaInfoChangedEvent(this,args);
        }

        /// <summary>
        /// 模式选像素退出事件
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">参数</param>
        private void UCModulePixelSelect_ExitEvent(object sender, EventArgs e)
        {
            // Restores the mode panel, hides the module-pixel view, puts back _lastSelectType and
            // refreshes the header. The change event is raised only when GetSelectedScannerInfo
            // succeeds with a non-empty list.
            this.panel_displayModeSelect.Visible = true;
            this._ucModulePixelSelect.Visible = false;
            this._curSelectType = this._lastSelectType;
            this.SetHeaderInfo();
            List<ScanBoardSelectedAreaInfo> sbAreaSelList;
            bool isOk = GetSelectedScannerInfo(out sbAreaSelList);
            if (!isOk || sbAreaSelList.Count == 0)
            {
                return;
            }
            OnSelSBAreaInfoChangedEvent(this, new SelSBAreaInfoChangedEventArgs(sbAreaSelList));
        }

        /// <summary>
        /// 屏上选择模式下当选择箱体或像素发生变化时触发事件，处理将屏上选择区域给界面展示
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="args">传递参数</param>
        private void _frmSelectOnScreen_SelSBAreaChangedEvent(object sender, SelSBAreaInfoChangedEventArgs args)
        {
            // Passes selections made on the physical screen to the layout view, together with the
            // form's select mode.
            this.uC_TopologySelect_topo.SetDisplayMode(args.ScreenSelectMode, args.SelSBAreaInfoList);
        }
        #endregion

        private void UC_ScreenAreaAcquirer_Load(object sender, EventArgs e)
        {
            // Ties disposal of the on-screen form to the parent form closing. If the control has
            // no parent form at load, nothing is hooked.
            if (this.ParentForm != null)
            {
                this.ParentForm.FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
            }

            // Docking all four views to fill the panel at run time overrides the designer
            // positions, so the view brought to the front covers the whole panel.
            this.uC_TopologySelect_topo.Dock = DockStyle.Fill;
            this.uC_PixelSelect_pixel.Dock = DockStyle.Fill;
            this.uC_FullScreenSelect_fullScreen.Dock = DockStyle.Fill;
            this.uC_NoScreenInfo_noScreen.Dock = DockStyle.Fill;
            this.uC_TopologySelect_topo.GridMouseDoubleClick += new RectangularGridMouseEventHandler(uC_TopologySelect_topo_GriMouseDoubleClick);
            // The no-screen view is shown when no display is loaded at this point. Cell
            // double-clicks are hooked only if the display present at load is complex. A display
            // loaded later through CurrentScreenIndex does not change that.
            if (this._ledDisplayList == null || this._ledDisplayList.Count < this._currentScreenIndex + 1
                || this._ledDisplayList[_currentScreenIndex] == null)
            {
                this.HideAllSelectUI();
                this.uC_NoScreenInfo_noScreen.Visible = true;
            }
            else
            {
                //复杂屏下挂载单元格的鼠标双击事件
                if (this._ledDisplayList[_currentScreenIndex].Type == LEDDisplyType.TYPE_COMPLEX)
                {
                    uC_TopologySelect_topo.DataGridViewCellMouseDoubleClick += 
                        new DataGridViewCellWithInfoEventHandler(UC_TopologySelect_topo_DataGridViewCellMouseDoubleClick);
                }
            }
        }

        //是否读取了回读ID
        private bool _isUploadFactoryReadID = false;//默认没有读取
        /// <summary>
        /// 设置是否已经进行了回读
        /// </summary>
        /// <param name="isUploadFactoryReadID"></param>
        public void SetFactoryReadID(bool isUploadFactoryReadID)
        {
            // Stored only. It reaches the layout view at the next normal-mode CurrentScreenIndex
            // assignment.
            _isUploadFactoryReadID = isUploadFactoryReadID;
        }

        private void UC_TopologySelect_topo_DataGridViewCellMouseDoubleClick(object sender, DataGridViewCellWithInfoEventArgs e)
        {
            // Forwarded with the layout view's own sender, unlike the selection events, which use
            // this control as the sender.
            if (DataGridViewCellMouseDoubleClick != null)
            {
                DataGridViewCellMouseDoubleClick(sender,e);
            }
        }

        private void uC_TopologySelect_topo_GriMouseDoubleClick(object sender, RectangularGridMouseEventArgs e)
        {
            if (GridMouseDoubleClick != null)
            {
                // Forwarded with the layout view as the sender.
                GridMouseDoubleClick(sender, e);
            }
        }

       

        #region 界面事件
        /// <summary>
        /// parent form closing, dispose the results
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposes the on-screen form and broadcasts APPLY_SCREEN false when the parent
            // closes.
            CloseFrmSelectOnScreen();
        }

        /// <summary>
        /// 接收卡信息列表表的行选择事件
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">参数</param>
        private void dataGridView_scanBdInfo_SelectionChanged(object sender, EventArgs e)
        {
            // Raises the selection event only when GetSelectedScannerInfo succeeds with a
            // non-empty list.
            List<ScanBoardSelectedAreaInfo> scanBdSelAreaList;
            bool isOk = GetSelectedScannerInfo(out scanBdSelAreaList);
            if (!isOk || scanBdSelAreaList.Count == 0)
            {
                return;
            }
            OnSelSBAreaInfoChangedEvent(this, new SelSBAreaInfoChangedEventArgs(scanBdSelAreaList));
        }

        /// <summary>
        /// 点击单选按钮时触发事件，切换区域选择类型
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">参数</param>
        private void radioButton_selectType_Clicked(object sender, EventArgs e)
        {
            if (sender is RadioButton)
            {
                RadioButton rdbTmp = (RadioButton)sender;
                // Click can fire on a button that is not checked afterwards, so the mode is
                // switched only for the checked one, using its Tag.
                if(rdbTmp.Checked)
                {
                    AreaSelectType ast = (AreaSelectType)rdbTmp.Tag;
                    this.SetSelectType(ast);
                }
            }
        }

        /// <summary>
        /// 可视化图上的显示模式(箱体、模组、灰色箱体、灰色模块)发生改变
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">参数</param>
        private void uC_TopologySelect_topo_DisplayModeChangedEvent(object sender, DisplayModeChangedEventArgs e)
        {
            //像素模式下不能开启屏上选择功能
            if (e.CurDisplayMode == DisplayMode.Pixel)
            {
                // Pixel display mode cannot use on-screen selection, so the box is unchecked and
                // disabled. Any other mode enables it again but keeps its checked state.
                checkBox_screenSelect.Checked = false;
                checkBox_screenSelect.Enabled = false;
            }
            else
            {
                checkBox_screenSelect.Enabled = true;
            }

            // Re-runs the checkbox logic so the form matches the new mode: hidden when the box is
            // unchecked, shown again with the current selection when it is checked. The handler
            // does not read e, so null is accepted.
            this.checkBox_screenSelect_Click(sender, null);
            //设置头部信息
            SetHeaderInfo();
        }

        /// <summary>
        /// 点击屏上选择块时触发
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">参数</param>
        private void checkBox_screenSelect_Click(object sender, EventArgs e)
        {
            //屏幕上选择块没有选中时
            if (!checkBox_screenSelect.Checked)
            {
                ShowScreenSelectForm(false, null);
            }
            else
            {
                // A checked box without a valid display returns here, leaving the box checked and
                // no form shown.
                if (_ledDisplayList == null || _ledDisplayList.Count < _currentScreenIndex + 1
                    || this._ledDisplayList[_currentScreenIndex] == null)
                {
                    return;
                }
                ILEDDisplayInfo ledDisplayInfo = _ledDisplayList[_currentScreenIndex];
                ShowScreenSelectForm(true, ledDisplayInfo);
                //当前模式为箱体或者模组时
                if (this.uC_TopologySelect_topo.CurDisplayMode == DisplayMode.Cabinet || this.uC_TopologySelect_topo.CurDisplayMode == DisplayMode.Module)
                {
                    List<ScanBoardSelectedAreaInfo> sbSelAreaInfoList;
                    this.uC_TopologySelect_topo.GetAllSBSelectedAreaInfo(out sbSelAreaInfoList);
                    // The form's ScreenSelectType and the DisplayMode passed to GetTopologyInfo
                    // are chosen together from the layout view's current mode.
                    ScreenSelectType screenSelectMode = ScreenSelectType.Cabinet;
                    DisplayMode displayMode = DisplayMode.Cabinet;
                    if (this.uC_TopologySelect_topo.CurDisplayMode == DisplayMode.Cabinet)
                    {
                        screenSelectMode = ScreenSelectType.Cabinet;
                        displayMode = DisplayMode.Cabinet;
                    }
                    else
                    {
                        screenSelectMode = ScreenSelectType.Module;
                        displayMode = DisplayMode.Module;
                    }
                    Size moduleSize = this.uC_TopologySelect_topo.ModuleSize;
                    _frmSelectOnScreen.ModuleSize = moduleSize;
                    _frmSelectOnScreen.SetDisplayMode(screenSelectMode, sbSelAreaInfoList);
                    if (displayMode == DisplayMode.Pixel)
                    {
                        return;
                    }
                    DisplayInfo dispInfo = null;
                    // The DisplayInfo is broadcast only when every board could be described.
                    bool isOk = GetTopologyInfo(displayMode, ledDisplayInfo, sbSelAreaInfoList, moduleSize, out dispInfo);
                    if (isOk)
                    {
                        Messenger.Default.Send<MessageElement<object>>(new MessageElement<object>(MessageType.GAIN_DISPLAYINFO, dispInfo));  
                    }  
                }
            }
        }

        /// <summary>
        /// 控件可见性改变事件
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">参数</param>
        private void UC_ScreenAreaAcquirer_VisibleChanged(object sender, EventArgs e)
        {
            // The form follows this control's visibility. On becoming visible it is shown again
            // only if the box is checked and a display exists at the current index. Otherwise it
            // is hidden.
            if (this.Visible)
            {
                if (this.checkBox_screenSelect.Checked)
                {
                    if (_ledDisplayList != null && this._ledDisplayList.Count >= this._currentScreenIndex + 1
                        && this._ledDisplayList[_currentScreenIndex] != null)
                    {
                        ShowScreenSelectForm(true, _ledDisplayList[_currentScreenIndex]);
                    }
                }
                else
                {
                    this.ShowScreenSelectForm(false, null);
                }
            }
            else
            {
                this.ShowScreenSelectForm(false, null);
            }
        }

        /// <summary>
        /// 可视化图上选中的箱体或模组发生变化
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="args">参数</param>
        private void uC_TopologySelect_topo_SelSBAreaInfoChangedEvent(object sender, SelSBAreaInfoChangedEventArgs args)
        {
            // Subscribers are told first, in every mode. Super-display mode then returns before
            // the on-screen form is touched.
            OnSelSBAreaInfoChangedEvent(this, args);

            if(this._screenOperationMode == ScreenOperationMode.SuperDisplayBaseSet)
            {
                return;
            }

            // The form is updated even while hidden, so it already shows the current selection
            // when the box is next checked.
            _frmSelectOnScreen.SetDisplayMode(args.ScreenSelectMode, args.SelSBAreaInfoList);
            if (this.checkBox_screenSelect.Checked)
            {
                if (this._ledDisplayList == null || this._ledDisplayList.Count < this._currentScreenIndex + 1
                    || this._ledDisplayList[_currentScreenIndex] == null)
                {
                    return;
                }
                DisplayInfo dispInfo = null;
                DisplayMode displayMode = this.uC_TopologySelect_topo.CurDisplayMode;
                Size moduleSize = this.uC_TopologySelect_topo.ModuleSize;
                ILEDDisplayInfo ledDisplayInfo = this._ledDisplayList[_currentScreenIndex];
                // Pixel mode sends no DisplayInfo, because GetBoardAreaInfo builds content only
                // for module and cabinet modes.
                if (this.uC_TopologySelect_topo.CurDisplayMode == DisplayMode.Pixel)
                {
                    return;
                }
                bool isOk = GetTopologyInfo(displayMode, ledDisplayInfo, args.SelSBAreaInfoList, moduleSize, out dispInfo);
                if (isOk)
                {
                    Messenger.Default.Send<MessageElement<object>>(new MessageElement<object>(MessageType.GAIN_DISPLAYINFO, dispInfo));  
                }
            }
        }

        
        /// <summary>
        /// 可视化图上模组大小发生变化，同步给屏上选择窗体
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">参数</param>
        private void uC_TopologySelect_topo_ModGroupSizeChanged(object sender, ModGroupSizeChangedEventArgs e)
        {
            // Keeps the form's module grid the same as the layout view's.
            this._frmSelectOnScreen.ModuleSize = e.ModuleGroupSize;
        }
        #endregion

        #region 处理辅助方法

        /// <summary>
        /// 获取当前选择区域对应的排布图信息(DisplayInfo)
        /// </summary>
        /// <param name="displayMode">显示方式</param>
        /// <param name="ledDisplayInfo">当前显示屏</param>
        /// <param name="sbSelectedInfoList">选择区域的箱体信息</param>
        /// <param name="moduleSize">模组大小信息，对模组模式而言</param>
        /// <param name="displayInfo">计算生成的排布图信息</param>
        /// <returns>是否成功</returns>
        private bool GetTopologyInfo(DisplayMode displayMode, ILEDDisplayInfo ledDisplayInfo, List<ScanBoardSelectedAreaInfo> sbSelectedInfoList, Size moduleSize, out DisplayInfo displayInfo)
        {
            // Builds a black-backed cabinet-type DisplayInfo covering the screen rectangle, with
            // one BoardAreaInfo per scanner in index order. If any board fails, false is returned
            // and displayInfo is left partly filled.
            displayInfo = new DisplayInfo();
            if (ledDisplayInfo == null || sbSelectedInfoList == null)
            {
                return false;
            }

            bool isOk = false;
            displayInfo.DisplayMode = DisplayType.Cabinet;
            displayInfo.BackColor = Color.Black.ToArgb();
            Point point = ledDisplayInfo.GetScreenPosition();
            Size size = ledDisplayInfo.GetScreenSize();
            displayInfo.Rect = new Evtavo.Platform.DAL.Player.Access.SyveTra.CommonData.CRectangle(){X=point.X,Y=point.Y,Width=size.Width,Height=size.Height};
            List<BoardAreaInfo> scanBDTopology = new List<BoardAreaInfo>();
            
            for (int j = 0; j < ledDisplayInfo.ScannerCount; j++)
            {
                BoardAreaInfo tempBoard = null;
                ScanBoardRegionInfo tampInfo = ledDisplayInfo[j];
                isOk = GetBoardAreaInfo(displayMode, sbSelectedInfoList, tampInfo, moduleSize, out  tempBoard);
                if (!isOk)
                {
                    return isOk;
                }
                scanBDTopology.Add(tempBoard);
            }
            displayInfo.ScanBDTopology = scanBDTopology;
            return true;
        }

        /// <summary>
        /// 根据当前接收卡信息确定选择区域所在的区域
        /// </summary>
        /// <param name="displayMode">当前显示模式，箱体或者模组</param>
        /// <param name="sbSelectedInfoList">选择区域的箱体信息</param>
        /// <param name="tampInfo">当前接收卡信息</param>
        /// <param name="moduleSize">模组大小信息，对模组模式而言</param>
        /// <param name="bdInfo">可视化图上描述的箱体或者模组或者像素信息</param>
        /// <returns>是否成功</returns>
        private bool GetBoardAreaInfo(DisplayMode displayMode, List<ScanBoardSelectedAreaInfo> sbSelectedInfoList, ScanBoardRegionInfo tampInfo, Size moduleSize, out BoardAreaInfo bdInfo)
        {
            bdInfo = null;
            if (tampInfo == null || sbSelectedInfoList == null)
            {
                return false;
            }

            // Each board gets its screen rectangle, a 2-pixel green border and a black row/column
            // label. The label is 1-based, so row index 0 shows as 1.
            bdInfo = new BoardAreaInfo();
            bdInfo.ModuleAreaInfo = new List<ModuleAreaInfo>();
            Evtavo.Platform.DAL.Player.Access.SyveTra.CommonData.CRectangle myRect= new Evtavo.Platform.DAL.Player.Access.SyveTra.CommonData.CRectangle();
            myRect.X = tampInfo.X;
            myRect.Y = tampInfo.Y;
            myRect.Width = tampInfo.Width;
            myRect.Height = tampInfo.Height;
            bdInfo.Rect = myRect;
            Evtavo.Platform.DAL.Player.Access.SyveTra.Correction.BorderLineInfo line=new Evtavo.Platform.DAL.Player.Access.SyveTra.Correction.BorderLineInfo();
            line.Color = Color.Green.ToArgb();
            line.Size = 2;
            bdInfo.BorderLine =line;
            Evtavo.Platform.DAL.Player.Access.SyveTra.Correction.CoordsInfo coords=new Evtavo.Platform.DAL.Player.Access.SyveTra.Correction.CoordsInfo();
            coords.Col = tampInfo.ColIndexInScreen + 1;
            coords.Row = tampInfo.RowIndexInScreen + 1;
            coords.Color = Color.Black.ToArgb();
            coords.Size = 10;
            bdInfo.CoordsInfo =coords;
            

            switch (displayMode)
            {
                case DisplayMode.Module:
                    //如果设置的模组大小超过了当前箱体的大小，则取箱体大小
                    int w = moduleSize.Width < tampInfo.Width ? moduleSize.Width : tampInfo.Width;
                    int h = moduleSize.Height < tampInfo.Height ? moduleSize.Height : tampInfo.Height;
                    int col = 0;
                    int row = 0;
                    if (w != 0 && h != 0)
                    {
                        col = tampInfo.Width % w == 0 ? tampInfo.Width / w : tampInfo.Width / w + 1; // 计算当前单元列数
                        row = tampInfo.Height % h == 0 ? tampInfo.Height / h : tampInfo.Height / h + 1; // 计算当前单元行数
                    }

                    // Each selected entry adds modules only if it matches this board's rectangle.
                    // Usually one entry at most adds the board's modules.
                    foreach (ScanBoardSelectedAreaInfo areaInfo in sbSelectedInfoList)
                    {
                        List<ModuleAreaInfo> modules=null;
                        bool isOk = this.GetCurBoardAllModuleAreaInfos(col, row, w, h, areaInfo, tampInfo, out modules);
                        if (isOk)
                        {
                            bdInfo.ModuleAreaInfo.AddRange(modules);
                        }
                    }
                    // A board with no module entries is drawn in translucent white (alpha 20),
                    // with its coordinates shown.
                    if (bdInfo.ModuleAreaInfo.Count ==0)
                    {
                        //选择区域为空
                        bdInfo.BackColor = Color.FromArgb(20, 255, 255, 255).ToArgb();
                        bdInfo.CoordsInfo.Visible = true;
                    }
                    break;

                case DisplayMode.Cabinet:
                    // A board counts as selected when an entry has exactly the same X, Y, width
                    // and height. Selected boards are yellow and show their coordinates. Others
                    // are translucent white with the coordinates hidden.
                    bool isExist = sbSelectedInfoList.Exists(s =>
                    {
                        if (s.ScanBoardInfo.X == tampInfo.X && s.ScanBoardInfo.Y == tampInfo.Y
                        && s.ScanBoardInfo.Width == tampInfo.Width && s.ScanBoardInfo.Height == tampInfo.Height)
                        {
                            return true;
                        }
                        return false;
                    });
                    bdInfo.BackColor = isExist ? Color.Yellow.ToArgb() : Color.FromArgb(20, 255, 255, 255).ToArgb();
                    bdInfo.CoordsInfo.Visible=isExist;
                    break;
            }
            return true;
        }


        /// <summary>
        /// 获取模组区域信息
        /// </summary>
        /// <param name="col">模组总列数</param>
        /// <param name="row">模组总行数</param>
        /// <param name="w">模组长度</param>
        /// <param name="h">模组高度</param>
        /// <param name="areaInfo">选择区域箱体信息</param>
        /// <param name="tampInfo">接收卡信息</param>
        /// <param name="modules">生成的模组块信息</param>
        /// <returns>是否成功</returns>
        private bool GetCurBoardAllModuleAreaInfos(int col, int row, int w, int h, 
            ScanBoardSelectedAreaInfo areaInfo, ScanBoardRegionInfo tampInfo,out List<ModuleAreaInfo> modules)
        {
            //判断当前扫描板是否在选择区域内
            modules = new List<ModuleAreaInfo>();
            // Boards are matched by their rectangle, not by sender, port or connect index.
            if (!(areaInfo.ScanBoardInfo.X == tampInfo.X && areaInfo.ScanBoardInfo.Y == tampInfo.Y
                   && areaInfo.ScanBoardInfo.Width == tampInfo.Width && areaInfo.ScanBoardInfo.Height == tampInfo.Height))
            {
                return false;
            }
            int baseNum = row * col;
            int t_x = 0;
            int t_y = 0;
            int t_w = 0;
            int t_h = 0;
            // Columns form the outer loop and rows the inner one. Module rectangles are relative
            // to the board's origin, and the last row and column are trimmed to the board edge.
            // Example, 128×96 board with 64×64 modules: (0,0,64,64), (0,64,64,32), (64,0,64,64),
            // (64,64,64,32).
            for (int j = 0; j < col; j++)
            {
                // 当前第j列的模组起始X坐标
                t_x = j * w;

                for (int i = 0; i < row; i++)
                {
                    // 当前第i行的模组起始Y坐标
                    t_y = i * h;

                    // 当前区域模块向下一模块以及向右一模块不能超出接收卡大小
                    t_w = t_x + w <= tampInfo.Width ? w : tampInfo.Width - t_x;
                    t_h = t_y + h <= tampInfo.Height ? h : tampInfo.Height - t_y;
                    ModuleAreaInfo module = new ModuleAreaInfo();
                    module.Rect=new Evtavo.Platform.DAL.Player.Access.SyveTra.CommonData.CRectangle(){X=t_x,Y=t_y,Width=t_w,Height=t_h};
                    module.Col = j+1;
                    module.Row = i+1;
                    module.BorderLine=new Evtavo.Platform.DAL.Player.Access.SyveTra.Correction.BorderLineInfo();
                    module.BorderLine.Size=2;
                    module.BorderLine.Color=Color.Green.ToArgb();
                    // A module turns yellow only when SelectedRectInSB holds a rectangle exactly
                    // equal to it. A partial overlap stays black.
                    module.BackColor = Color.Black.ToArgb();
                    //接收卡有选中区域，模组选中情况需判断
                    if (areaInfo.SelectedRectInSB != null && areaInfo.SelectedRectInSB.Exists(s =>
                        s.X == t_x && s.Y == t_y && s.Width == t_w && s.Height == t_h))
                    {
                        module.BackColor = Color.Yellow.ToArgb();
                    }
                    modules.Add(module);
                }
            }
            return true;
        }

        public void UC_ScreenAreaAcquirer_KeyUp(object sender, KeyEventArgs e)
        {
            // Key handling belongs to the layout view. These are public so a parent can forward
            // keys when this control does not have focus.
            this.uC_TopologySelect_topo.UC_OneCombineScreen_KeyUp(sender, e);
        }

        public void UC_ScreenAreaAcquirer_KeyDown(object sender, KeyEventArgs e)
        {
            this.uC_TopologySelect_topo.UC_OneCombineScreen_KeyDown(sender, e);
        }
        #endregion

        /// <summary>
        /// 选择区域模式改变后的通知
        /// </summary>
        public event Action<AreaSelectType> ActionModuleSelectModelChange;

        /// <summary>
        /// 开启或关闭排布图的模组设置
        /// </summary>
        public void ModuleUISetting(bool isEnable)
        {
            // Pass-through to the layout view's module settings UI.
            this.uC_TopologySelect_topo.ModuleUISetting(isEnable);
        }

        /// <summary>
        /// 开启或关闭像素区域宽高的设置
        /// </summary>
        public void PixelModelUISetting(bool isEnable)
        {
            // Pass-through to the pixel view's width and height settings UI.
            this.uC_PixelSelect_pixel.PixelModelUISetting(isEnable);
        }

        /// <summary>
        /// 设置像素区域的宽和高
        /// </summary>
        public void SetPixelSize(int width, int height)
        {
            // Changes only the width and height. The selected start X and Y stay as they are.
            this.uC_PixelSelect_pixel.SelectedWidth = width;
            this.uC_PixelSelect_pixel.SelectedHeight = height;
        }
    }
}
