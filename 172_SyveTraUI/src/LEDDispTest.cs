/*
 * Provides the control panel for an LED screen test tool, driving a separate display window that
 * shows solid-colour, grey-scale line, gradual scale, grid and pixel-pitch test patterns. The
 * constructor creates that window, subscribes to three of its events, sums every monitor's size
 * into _screenSize, sets up an XML data accessor and turns on double buffering for several
 * containers. LoadConfigInfo reads the saved DebugConfigInfo and pushes it into the radio buttons,
 * scroll bars, numeric boxes and the display window, raising _bLoadConfigInfo while it does so.
 * SaveConfigInfo reads those controls and window objects back into the same config object and
 * writes it through the accessor, so it needs LoadConfigInfo to have run first. ICtrler gates the
 * test and config groups on whether a controller is present.
 */
#define TRACE
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Nova.Control;
using Nova.Drawing;
using Nova.Runtime.Serialization;
using Nova.Windows.Forms;
using Newtonsoft.Json;
using Nova.Drawing;
using SyveTra.Framework.COMMON;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.UI
{
    /// <summary>
    /// 屏幕点检工具
    /// </summary>
    public partial class LEDDispTest : UserControl
    {
        /// <summary>
        /// Win32 mouse_event flag value for a relative mouse move.
        /// </summary>
        const int MOUSEEVENTF_MOVE = 0x0001;
        public event EventHandler OnMiniSize;
        public event EventHandler OnMaxSize;
        /// <summary>
        /// 鼠标关联热键
        /// </summary>
        private const int WM_HOTKEY = 0x0312;
        /// <summary>
        /// 注册快捷键方法
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool RegisterHotKey(
            IntPtr hWnd,	// 和此热键联系在一起的窗口的句柄
            int id,		    // 热键的标识符
            uint fsModifiers,// 组合键修饰符
            Keys vk			// 虚拟键代码	
            );

        /// <summary>
        /// 注销制定快捷键
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool UnregisterHotKey(
            IntPtr hWnd,	// 和热键联系在一起的窗口句柄，它是从 RegisterHotKey 或 WM_HOTKEY 消息里得到 
            int id			// 被注销的热键的标识符    	
            );

        /// <summary>
        /// 修改鼠标坐标方法
        /// </summary>
        [DllImport("User32")]
        private static extern bool SetCursorPos(int x, int y);
        /// <summary>
        /// Display window for the test patterns, created in the constructor; it receives position,
        /// size, LocateInf and GridInf from this control and shares those objects with it.
        /// </summary>
        private DebugDispForm _debugDispFrm;
        /// <summary>
        /// Stays null until LoadConfigInfo assigns it, either from the saved file or as a new
        /// default; SaveConfigInfo dereferences it without a check.
        /// </summary>
        private DebugConfigInfo _configInf;
        /// <summary>
        /// Built once in the constructor with an XML formatter and DebugConfigInfo.ConfigFileName,
        /// and used for both loading and saving.
        /// </summary>
        private DataAccessor _configDataAccessor;
        /// <summary>
        /// Backing field for ICtrler; whether it is null decides if the test and config controls
        /// are enabled.
        /// </summary>
        private global::LCT.Common.IController _serverCtrl;

        /// <summary>
        /// Starts as Gradual, is replaced by the saved CurrentSelect during LoadConfigInfo, and is
        /// written back as CurrentSelect on save.
        /// </summary>
        private CurStateType _curState = CurStateType.Gradual;                       //鼠标动作（响应快捷键与tooltip的Enable字段）
        private DispColorType _selectColor;                                //当前选中的纯色勾选框
        /// <summary>
        /// Keeps its Scale64 default until LoadConfigInfo copies the saved ColorGradual, and is
        /// saved back unchanged as ColorGradual.
        /// </summary>
        private ColorGradualType _curGradualType = ColorGradualType.Scale64;         //当前选中哪一个灰阶部？
        /// <summary>
        /// Restored from GridDispType on load and written back to GridDispType on save.
        /// </summary>
        private GridTestType _gridTestType;                               //网格部选择
        /// <summary>
        /// Set on load to the first entry of the mix test list, whether that list was saved or
        /// rebuilt.
        /// </summary>
        private MixAgingType _mixAgingType;                               //拉条部选择与将列表数据存下来
        private Rectangle _orgRectangle = new Rectangle(0, 0, 200, 200);

        private int _functionTest = -1;                       //激活功能测试栏，0=纯色，1=灰阶，2=网格

        /// <summary>
        /// Set to true at the start of LoadConfigInfo and cleared at its end, so it is true exactly
        /// while saved values are being pushed into controls.
        /// </summary>
        private bool _bLoadConfigInfo = true;                            //激活配置信息实时存储功能
        private int _solidColorSendSeq;
        private readonly object _solidColorSendLock = new object();
        /// <summary>
        /// Saved as ClineAutolGreyScale; on load the saved value goes into
        /// numericUpDown_autoCurGrey rather than into this field.
        /// </summary>
        private int _autoGreyScale;                                       //线部自动模式下的Grey值（进入界面时自动清0，手动模式下此值为只读）
        private int _timerTick;                                           //计时作用，计时值到大于4后才启动变灰效果（高亮测试）
        private bool _bShining;                                           //闪灯效果标志位
        private int _firstLineStartPos;                                   //首行起始位置

        private bool _bAutoChangeGridGrey;                                //是否自动变灰标志位
        private bool _bIncreaseGridGrey;                                  //GridGrey值：增or减
        private bool _bIncreaseClineGrey;                                  //ClineGrey值：增or减
        private int _adjustGridGreySpeed;                                //网格灰度自动控制速度
        /// <summary>
        /// Only a primary-screen default; the constructor replaces it with the summed size of all
        /// screens, and LoadConfigInfo clamps the saved window size to it.
        /// </summary>
        private Size _screenSize = Screen.PrimaryScreen.Bounds.Size;
        private string _langFileName = "";                                 //多语言
        private bool _isRunGrid;                                          //控制简化后的网格是否拖动
        private bool _isRunGray;                                          //控制简化后的灰度是否拖动
        private bool _bHorizontalGridEnable = false;                      //水平网络开启
        private bool _bVerticalGridEnable = false;                        //垂直网络开启
        private bool _bLeftSlopeGridEnable = false;                       //左斜网格开启
        private bool _bRightSlopeGridEnable = false;                      //右斜网格开启
        /// <summary>
        /// Either replaced by the saved list reference or filled with every MixAgingType value, and
        /// in both cases also assigned to the config object.
        /// </summary>
        private List<MixAgingType> _mixTestList = new List<MixAgingType>();   //用于操作窗体listbox   

        private FrmSetup_pitch _frmSetup_pitch;                           //间距参数设置页的实例化

        //图片背景增加 过度渐变 Add Start 2025.08.18
        /// <summary>
        /// 图片外部路径
        /// </summary>
        private string ExternalImageFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) 
            + @"\SyveTra 2012\Config\TestToolConfig\Image\";
        /// <summary>
        /// 图片内存路径
        /// </summary>
        private string DefualImageFilePath = Application.StartupPath + @"\Resources\ToolBackPicture.jpg";
        /// <summary>
        /// 是都是第一次加载图片，第一次加载需要backImg和backgroundImg一样 2025.05.29
        /// </summary>
        private bool _isFistLoad = false;
       /// <summary>
       /// 是否是第一次加载新的配置文件 2025.05.30
       /// </summary>
        private bool _isBeforLoad = false;
        /// <summary>
        /// 渐变类型
        /// </summary>
        private int _gradientType= 0;
        /// <summary>
        /// 渐变初始速度
        /// </summary>
        private int _gradientSpeed= 100;
        /// <summary>
        /// 移动方向
        /// </summary>
        private MoveDirection _moveDirection;
        /// <summary>
        /// 渐变级别
        /// </summary>
        private GradientLevel _gradientLevel;
        /// <summary>
        /// 运动方向
        /// </summary>
        private GradientDirection _gradientDirection;

        /// <summary>
        /// 网格复用类型
        /// </summary>
        private int GridMultipleInfo = 1;

        /// <summary>
        /// 当前设备配置的复用倍数
        /// </summary>
        List<int> mixTestList= new List<int>();

        /// <summary>
        /// 应用网格复用值
        /// </summary>
        bool isMultiple =false; 

        private int movecount;

        private TabPage tabPage_form;
        private TabPage tabPage_cline;
        private TabPage tabPage_grid;
        private TabPage tabPage_pitch;
        private TabPage tabPage_testSelf;
        private TabPage tabPage_help;
        private CrystalButton crystalButton_show;
        private NumericUpDown numericUpDown_fWidth;
        private NumericUpDown numericUpDown_fHeight;
        private Label lbl_height;
        private Label lbl_width;
        private HScrollBar hScrollBar_fHeight;
        private HScrollBar hScrollBar_fWidth;
        private HScrollBar hScrollBar_fY;
        private HScrollBar hScrollBar_fX;
        private NumericUpDown numericUpDown_fY;
        private NumericUpDown numericUpDown_fX;
        private Label lbl_Y;
        private Label lbl_X;
        private CrystalButton crystalButton_hide;
        private CrystalButton crystalButton_256;
        private CrystalButton crystalButton_128;
        private CrystalButton crystalButton_64;
        private CrystalButton crystalButton_32;
        private CrystalButton crystalButton_vertical;
        private CrystalButton crystalButton_mixTest;
        private CrystalButton crystalButton_aging;
        private CrystalButton crystalButton_rightSlating;
        private CrystalButton crystalButton_horizonal;
        private CrystalButton crystalButton_leftSlating;
        private CrystalButton crystalButton_gPause;
        private HScrollBar hScrollBar_gSpeed;
        private HScrollBar hScrollBar_gGrey;
        private Label lbl_gSpeed;
        private Label lbl_gray;
        private Label label_g100;
        private Label label_GridGrey;
        private CrystalButton crystalButton_pitch;
        private CrystalButton crystalButton_pset;
        private RadioButton radioButton_LR;
        private RadioButton radioButton_RL;
        private GroupBox grp_color;
        private Button btn_ScannerLineClr;
        private Button btn_ModLineClr;
        private Label lbl_pScanLine;
        private Label lbl_pModule;
        private Label lbl_pFont;
        private GroupBox grp_scan;
        private NumericUpDown numericUpDown_pCols;
        private Label lbl_pCols;
        private NumericUpDown numericUpDown_pRows;
        private Label lbl_pRows;
        private GroupBox grp_module;
        private Label lbl_pHeight;
        private Label lbl_pWidth;
        private NumericUpDown numericUpDown_pHeight;
        private NumericUpDown numericUpDown_pWidth;
        private GroupBox grp_test;
        private CrystalButton crystalButton_bkScreen;
        private CrystalButton crystalButton_lock;
        private CrystalButton crystalButton_conmonShow;
        private CrystalButton crystalButton_send;
        private GroupBox grp_cfig;
        private ComboBox cmb_test;
        /// <summary>
        /// Its Enabled state is what SaveConfigInfo stores as IsAutoRunning, which both the line
        /// and grid restore paths read back.
        /// </summary>
        private System.Windows.Forms.Timer timer_test;
        private ColorDialog colorDialog_pitch;
        private PictureBox pictureBox_grid;
        private GroupBox groubox_gridGreySpeed;
        private CrystalButton crystalButton_gSetup;
        private Button buttton_fontColor;
        private CheckBox checkBox_multiSelect;
        private GroupBox groupBox_multi;
        private RadioButton radioButton_GrayPink;
        private RadioButton radioButton_GrayCyan;
        private RadioButton radioButton_GrayRed;
        private RadioButton radioButton_GrayYellow;
        private RadioButton radioButton_GrayGreen;
        private RadioButton radioButton_GrayWhite;
        private RadioButton radioButton_GrayBlue;
        private RadioButton radioButton_GridPink;
        private RadioButton radioButton_GridCyan;
        private RadioButton radioButton_GridRed;
        private RadioButton radioButton_GridYellow;
        private RadioButton radioButton_GridGreen;
        private RadioButton radioButton_GridWhite;
        private RadioButton radioButton_GridBlue;
        private Panel panel1;
        private TabPage tabPage_About;
        private Label label_phone;
        private Label label_HelpDetailInfo;
        private Label label_HelpInfo1;
        private Label label_info;
        private TabPage tabPage_pureColor;
        private Panel panel2;
        private RadioButton radioButton_pureRed;
        private RadioButton radioButton_purePurple;
        private RadioButton radioButton_pureCyan;
        private RadioButton radioButton_pureBlue;
        private RadioButton radioButton_pureWhite;
        private RadioButton radioButton_pureYellow;
        private RadioButton radioButton_pureGreen;
        private GroupBox groupBox_cline;
        private Panel panel_pureAuto;
        private NumericUpDown numericUpDown_autoCurGrey;
        private NumericUpDown numericUpDown_cManal;
        private Label label_manalGrey;
        private Label lbl_curGrey;
        private HScrollBar hScrollBar_cManal;
        private PictureBox pictureBox_cline;
        private HScrollBar hScrollBar_cSpeed;
        private Label lbl_speed;
        private CrystalButton cbtn_cPause;
        private Label label_cspeed;
        private GroupBox groupBox_scale;
        private Panel panel_pureManual;
        private RadioButton radioButton_auto;
        private RadioButton radioButton_manal;
        private Panel panel4;
        private Panel panel3;
        private Panel panel5;
        private Panel panel6;
        private GroupBox groupBox_Back;
        private RadioButton radioButton_backcolor;
        private RadioButton radioButton_BackPic;
        private PictureBox pictureBox_backpic;
        private OpenFileDialog openFileDialog_FilePic;
        private Label label_PicHelpName;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label_MoveSpeed;
        private HScrollBar hScrollBar_movingspeed;
        private GroupBox groupBox_move;
        private TableLayoutPanel tableLayoutPanel4;
        private GroupBox groupBox_Gradient;
        private GroupBox groupBox_GradientDirection;
        private TableLayoutPanel tableLayoutPanel5;
        private RadioButton radioButton_MoveDirectionPositive;
        private RadioButton radioButton_MoveDirectionReverse;
        private TableLayoutPanel tableLayoutPanel6;
        private RadioButton radioButton_GradientLevel;
        private RadioButton radioButton_GradientVertical;
        private TableLayoutPanel tableLayoutPanel7;
        private RadioButton radioButton_GradientDirectionPositive;
        private RadioButton radioButton_GradientDirectionReverse;
        private CrystalButton crystalButton_MoveStart;
        private CrystalButton crystalButton_MoveStop;
        private System.Windows.Forms.Timer timer_moveStart;
        private Label label_count;
        /// <summary>
        /// LoadConfigInfo selects page 1 for Cline, 2 for Gradual, 3 for Grid and 4 for Pitch,
        /// depending on the saved CurrentSelect.
        /// </summary>
        private NewTabControl tab_debug;
        private NumericUpDown numericUpDown_Multiple;
        private Label label_Multiple1;
        private Label label_Multiple;

        public LEDDispTest()
        {
            // Must run first, because every later line touches designer-created controls.
            InitializeComponent();
            // The display window gets a reference to this control; its mouse-move, visibility and
            // real-max-size events are routed to handlers here.
            _debugDispFrm = new DebugDispForm(this);
            _debugDispFrm.FrmMouseMove += DebugFrmMoveEvent;
            _debugDispFrm.FrmVisibleChanged += DebugFrmVisibleChangeEvent;
            _debugDispFrm.SetMaxSizeEvent += _debugDispFrm_SetMaxSizeEvent;
            // Widths and heights are summed separately across all screens, so two 1920×1080
            // monitors give 3840×2160 whatever their arrangement.
            int totleWidth = 0;
            int totleHeight = 0;
            // With no screens reported, both totals stay 0 and the size passed on below is 0×0.
            if (Screen.AllScreens.Length > 0)
            {
                for (int i = 0; i < Screen.AllScreens.Length; i++)
                {
                    totleWidth = totleWidth + Screen.AllScreens[i].Bounds.Size.Width;
                    totleHeight = totleHeight + Screen.AllScreens[i].Bounds.Size.Height;
                }
            }
            // Replaces the primary-screen default, so the clamping in LoadConfigInfo uses the
            // combined size.
            this._screenSize = new Size(totleWidth, totleHeight);
            // Both helpers receive the combined size so that the position and size limits cover
            // all monitors.
            SetScreenThroeyMax(totleWidth, totleHeight);
            SetNumericRealMaxmum(new Size(totleWidth, totleHeight));

            // The same accessor and file name are used by LoadConfigInfo and SaveConfigInfo.
            this._configDataAccessor = new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Xml), DebugConfigInfo.ConfigFileName);
            // DoubleBuffered is a protected Control property, so it is set by reflection with
            // NonPublic | Instance flags to cut repaint flicker on these containers.
            typeof(TabPage).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic
                        | System.Reflection.BindingFlags.Instance).SetValue(this.tabPage_cline, true, null);
            typeof(TableLayoutPanel).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic
                        | System.Reflection.BindingFlags.Instance).SetValue(this.tableLayoutPanel1, true, null);
            typeof(TableLayoutPanel).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic
                        | System.Reflection.BindingFlags.Instance).SetValue(this.tableLayoutPanel2, true, null);
            typeof(TableLayoutPanel).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic
                        | System.Reflection.BindingFlags.Instance).SetValue(this.tableLayoutPanel3, true, null);
            typeof(TableLayoutPanel).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic
                        | System.Reflection.BindingFlags.Instance).SetValue(this.tableLayoutPanel5, true, null);
            typeof(TableLayoutPanel).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic
                        | System.Reflection.BindingFlags.Instance).SetValue(this.tableLayoutPanel6, true, null);
            typeof(GroupBox).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic
                        | System.Reflection.BindingFlags.Instance).SetValue(this.groupBox_move, true, null);
            typeof(GroupBox).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic
                        | System.Reflection.BindingFlags.Instance).SetValue(this.groupBox_Gradient, true, null);
            typeof(GroupBox).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic
                        | System.Reflection.BindingFlags.Instance).SetValue(this.groupBox_GradientDirection, true, null);

        }

        /// <summary>
        /// When the display window reports its real maximum size, the numeric limits are updated to
        /// match it instead of the summed screen size.
        /// </summary>
        private void _debugDispFrm_SetMaxSizeEvent(object sender, RealMaxSizeEventArgs Args)
        {
            SetNumericRealMaxmum(Args.RealSize);
        }

        /// <summary>
        /// 服务控制器，为空时禁用测试相关控件
        /// </summary>
        public global::LCT.Common.IController ICtrler
        {
            get
            {
                return this._serverCtrl;
            }
            set
            {
                // Controls are enabled only when a controller is set; assigning null disables both
                // groups and the three screen buttons.
                bool bEnable = false;
                this._serverCtrl = value;
                if (this._serverCtrl != null)
                {
                    bEnable = true;
                }
                this.grp_test.Enabled = bEnable;
                this.grp_cfig.Enabled = bEnable;
                this.crystalButton_bkScreen.Enabled = bEnable;
                this.crystalButton_lock.Enabled = bEnable;
                this.crystalButton_conmonShow.Enabled = bEnable;
            }
        }

        /// <summary>
        /// 渐变初始速度
        /// </summary>
        public int GradientSpeed
        {
            get { return this._gradientSpeed; }
            set { this._gradientSpeed = value; }
        }

        /// <summary>
        /// 移动方向
        /// </summary>
        public MoveDirection MoveDirection
        {
            get { return this._moveDirection; }
            set { this._moveDirection = value; }
        }

        /// <summary>
        /// 渐变级别
        /// </summary>
        public GradientLevel GradientLevel
        {
            get { return this._gradientLevel; }
            set { this._gradientLevel = value; }
        }

        /// <summary>
        /// 运动方向
        /// </summary>
        public GradientDirection GradientDirection
        {
            get { return this._gradientDirection; }
            set { this._gradientDirection = value; }
        }

        /// <summary>
        /// 设置测试点下拉列表，尽量保持原选中项
        /// </summary>
        public void SetCommboTestPoints(string[] array)
        {
            // A null array leaves the current items and selection untouched.
            if (array == null)
            {
                return;
            }
            // The index is read before Clear, because clearing the items resets SelectedIndex to
            // -1.
            int oldIndex = this.cmb_test.SelectedIndex;
            this.cmb_test.Items.Clear();
            for (int i = 0; i < array.Length; i++)
            {
                this.cmb_test.Items.Add(array[i]);
            }
            // An empty array leaves the box with no selection.
            if (this.cmb_test.Items.Count > 0)
            {
                // A previous index of 2 with five new items stays at 2; with two new items, or
                // with a previous -1, the selection falls back to 0.
                if (oldIndex >= 0 && oldIndex < this.cmb_test.Items.Count)
                {
                    this.cmb_test.SelectedIndex = oldIndex;
                }
                else
                {
                    this.cmb_test.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 加载窗体信息
        /// </summary>
        public void LoadConfigInfo()
        {
            //加载窗体上的数据信息
            this._configInf = (DebugConfigInfo)this._configDataAccessor.LoadInfo();
            // With no saved file a default config is built, and the mix list is filled by parsing
            // 0..n-1 as MixAgingType, which relies on the enum values running consecutively from
            // 0.
            if (this._configInf == null)
            {
                this._configInf = new DebugConfigInfo();
                for (int i = 0; i < Enum.GetValues(typeof(MixAgingType)).Length; i++)
                {
                    this._mixTestList.Add((MixAgingType)Enum.Parse(typeof(MixAgingType), i.ToString()));
                    this._configInf.MixTestList = this._mixTestList;
                }
            }
            // Raised before any control is touched, so that every value set below counts as part
            // of the restore.
            this._bLoadConfigInfo = true;
            // The saved state is applied before any other value is restored.
            this.SetCurState(this._configInf.CurrentSelect);

            this._isBeforLoad = true;
            // Position is copied as saved, while width and height are each capped at the combined
            // screen size; a saved width of 5000 with 3840 available becomes 3840.
            this._debugDispFrm.Left = this._configInf.WndX;
            this._debugDispFrm.Top = this._configInf.WndY;
            if (this._configInf.WndWidth > this._screenSize.Width)
            {
                this._debugDispFrm.Width = this._screenSize.Width;
            }
            else
            {
                this._debugDispFrm.Width = this._configInf.WndWidth;
            }
            if (this._configInf.WndHeight > this._screenSize.Height)
            {
                this._debugDispFrm.Height = this._screenSize.Height;
            }
            else
            {
               this._debugDispFrm.Height = this._configInf.WndHeight;
            }
            // Refreshes the position and size numeric boxes from the window after it has been
            // placed and clamped.
            this.RefreshFrmLocationNumericDown();

            if (this._configInf.IsRdoAutoChecked == true)
            {
                this.radioButton_auto.Checked = true;
            }
            else
            {
                this.radioButton_manal.Checked = true;
            }

            #region 纯色预设参数
            // One saved colour checks the matching button in the pure, grey and grid groups;
            // Turquoise maps to the cyan buttons and Purple to the pink buttons in the grey and
            // grid groups, and any other value leaves all three groups as they are.
            switch (this._configInf.ColorType)
            {
                case DispColorType.Red:
                    this.radioButton_pureRed.Checked = true; this.radioButton_GrayRed.Checked = true; this.radioButton_GridRed.Checked = true;
                    break;
                case DispColorType.Green:
                    this.radioButton_pureGreen.Checked = true; this.radioButton_GrayGreen.Checked = true; this.radioButton_GridGreen.Checked = true;
                    break;
                case DispColorType.Blue:
                    this.radioButton_pureBlue.Checked = true; this.radioButton_GrayBlue.Checked = true; this.radioButton_GridBlue.Checked = true;
                    break;
                case DispColorType.White:
                    this.radioButton_pureWhite.Checked = true; this.radioButton_GrayWhite.Checked = true; this.radioButton_GridWhite.Checked = true;
                    break;
                case DispColorType.Yellow:
                    this.radioButton_pureYellow.Checked = true; this.radioButton_GrayYellow.Checked = true; this.radioButton_GridYellow.Checked = true;
                    break;
                case DispColorType.Turquoise:
                    this.radioButton_pureCyan.Checked = true; this.radioButton_GrayCyan.Checked = true; this.radioButton_GridCyan.Checked = true;
                    break;
                case DispColorType.Purple:
                    this.radioButton_purePurple.Checked = true; this.radioButton_GrayPink.Checked = true; this.radioButton_GridPink.Checked = true;
                    break;
            }
            this._selectColor = this._configInf.ColorType;

            
            // Saved values must lie within each control's Minimum..Maximum, because setting Value
            // outside that range throws ArgumentOutOfRangeException.
            this.numericUpDown_cManal.Value = this._configInf.ClineManalGreyScale;
            this.hScrollBar_cSpeed.Value = this._configInf.PureSpeed;
            this.numericUpDown_autoCurGrey.Value = this._configInf.ClineAutolGreyScale;
            #endregion
            #region 灰阶预设参数
            //触发控件取值
            this._curState = this._configInf.CurrentSelect;
            // The CheckedChanged handlers are called directly with null arguments because
            // assigning Checked to a value it already has does not raise the event, so the mode
            // setup would otherwise be skipped.
            if (this._configInf.CurrentSelect == CurStateType.Cline)
            {
                this.tab_debug.SelectedIndex = 1;
                if (this._configInf.IsRdoAutoChecked == true)
                {
                    this.radioButton_auto.Checked = true;
                    this.radioButton_auto_CheckedChanged(null, null);
                    // A line test that was stopped when it was saved is put back into its paused
                    // state after auto mode starts.
                    if (this._configInf.IsAutoRunning == false)
                    {
                        this.HandleClinePause();
                    }
                }
                else
                {
                    this.radioButton_manal.Checked = true;
                    this.radioButton_manal_CheckedChanged(null, null);
                }
            }

            
            // The gradual type is restored whichever tab was saved, but the scale image is drawn
            // only when Gradual is the current state.
            this._curGradualType = this._configInf.ColorGradual;
            if (this._configInf.CurrentSelect == CurStateType.Gradual)
            {
                this.tab_debug.SelectedIndex = 2;
                this.StaticScaleImg(this._configInf.ColorGradual);
            }
            this.hScrollBar_gGrey.Value = this._configInf.GridGreyScale;
            this.hScrollBar_gSpeed.Value = this._configInf.GridSpeed;
            //混合测试模式
            this._gridTestType = this._configInf.GridDispType;
            // A saved list is used by reference and its first entry becomes the current mix aging
            // type; otherwise the list is rebuilt from the enum in the same way as for a missing
            // config.
            if (this._configInf.MixTestList != null)
            {
                this._mixTestList = this._configInf.MixTestList;
                this._mixAgingType = this._configInf.MixTestList[0];
            }
            else
            {
                this._configInf.MixTestList = new List<MixAgingType>();
                for (int i = 0; i < Enum.GetValues(typeof(MixAgingType)).Length; i++)
                {
                    this._mixTestList.Add((MixAgingType)Enum.Parse(typeof(MixAgingType), i.ToString()));
                    this._configInf.MixTestList = this._mixTestList;
                }
                this._mixAgingType = this._configInf.MixTestList[0];
            }

            // Ensures a grid info object exists before it is handed to the display window further
            // down.
            if (this._configInf.GridInfomation == null)
            {
                this._configInf.GridInfomation = new GridInfo();
            }

            this.checkBox_multiSelect.Checked = this._configInf.IsMultiSelect;
            // The line-direction flags are read back whichever tab was active, so
            // SaveConfigInfo writes them back as they were stored.
            this._bHorizontalGridEnable = this._configInf.IsHorizontalGridEnable;
            this._bVerticalGridEnable = this._configInf.IsVerticalGridEnable;
            this._bLeftSlopeGridEnable = this._configInf.IsLeftSlopeGridEnable;
            this._bRightSlopeGridEnable = this._configInf.IsRightSlopeGridEnable;
            // The grid pattern is redrawn for the saved grid type, then paused if automatic
            // running was off when the config was saved.
            if (this._configInf.CurrentSelect == CurStateType.Grid)
            {
                this.tab_debug.SelectedIndex = 3;
                #region 网格，老化测试checbox选择恢复
                this.DrawGridPic(this._configInf.GridDispType);
                if (this._configInf.IsAutoRunning == false)
                {
                    this.HandleGridPause();
                }
                #endregion
            }
            #endregion
            #region 点间距页面预设参数
            // A missing location info is replaced with a default before the display window and the
            // pitch numeric boxes read from it.
            if (this._configInf.locationInfomation == null)
            {
                this._configInf.locationInfomation = new LocationInfo();
            }
            this._debugDispFrm.LocateInf = this._configInf.locationInfomation;
            this.numericUpDown_pWidth.Value = this._debugDispFrm.LocateInf.ModPixelCols;
            this.numericUpDown_pHeight.Value = this._debugDispFrm.LocateInf.ModPixelRows;
            this.numericUpDown_pCols.Value = this._debugDispFrm.LocateInf.ModColsInScanner;
            this.numericUpDown_pRows.Value = this._debugDispFrm.LocateInf.ModRowInScanner;
            // The background colour is shown as the radio button's own BackColor.
            this.radioButton_backcolor.BackColor = this._debugDispFrm.LocateInf.BkColor;
            //控制使用之前数据信息显示图片背景选择路径 2025.08.29
            var path = this._debugDispFrm.LocateInf.LocateBKGImageFileName;
            // The saved background image takes priority and the default image is the fallback; if
            // neither file exists, the preview and the display window image are left unchanged.
            if (File.Exists(path))
            {
                //查看新的路径是否存在该文件
                using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    // Image.FromStream needs its stream to stay open for the image's lifetime, so
                    // a new Bitmap copy is taken, allowing the file to be closed when the using
                    // blocks end.
                    using (var img = Image.FromStream(fs))
                        this.pictureBox_backpic.BackgroundImage = new Bitmap(img);
                }
                // The display window receives the path and handles the image itself.
                this._debugDispFrm.UpdateLocateImg(path);
            }
            else if(File.Exists(DefualImageFilePath))
            {
                //查看新的路径是否存在该文件
                using (var fs = new FileStream(DefualImageFilePath, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    using (var img = Image.FromStream(fs))
                        this.pictureBox_backpic.BackgroundImage = new Bitmap(img);
                }
                this._debugDispFrm.UpdateLocateImg(DefualImageFilePath);
            }
            // IsBitmap chooses between the picture background and the solid-colour background.
            if(this._debugDispFrm.LocateInf.IsBitmap)
            {
                radioButton_BackPic.Checked = true;
            }
            else
            {
                radioButton_backcolor.Checked = true;
            }
            this.buttton_fontColor.BackColor = this._debugDispFrm.LocateInf.LocateNumberColor;
            this.btn_ModLineClr.BackColor = this._debugDispFrm.LocateInf.ModLineClr;
            this.btn_ScannerLineClr.BackColor = this._debugDispFrm.LocateInf.ScannerLineClr;
            // Any order other than LeftToRight is shown as right-to-left.
            if (this._debugDispFrm.LocateInf.LocateNumOrder == LocateOrder.LeftToRight)
            {
                this.radioButton_LR.Checked = true;
            }
            else
            {
                this.radioButton_RL.Checked = true;
            }
            // Pitch preparation runs only when pitch was the saved tab.
            if (this._configInf.CurrentSelect == CurStateType.Pitch)
            {
                this.tab_debug.SelectedIndex = 4;
                this.PreparePitch();
            }
            #endregion
            #region 辅助调试
            // The saved grid info object is shared with the display window, which SaveConfigInfo
            // reads back by reference.
            this._debugDispFrm.GridInf = this._configInf.GridInfomation;
            // Visibility is set first, so that HandleDebugFrmVisible sees the restored state.
            this._debugDispFrm.Visible = this._configInf.IsWndVisible;
            this.HandleDebugFrmVisible();
            this._debugDispFrm.IsShowInfoLabel(this._configInf.IsShowMouseInfoInDispForm, this._configInf.IsShowShortKeyInfoInDispForm);
            #endregion
            // Cleared only after every control and window value has been restored.
            this._bLoadConfigInfo = false;

            // Both the first-load flag and the device sync run after the restore flag is cleared,
            // so the sync happens outside the restore window.
            this._isFistLoad = true;
            this.SyncCurrentPureColorToDevice();
        }
        /// <summary>
        /// 保存窗体信息
        /// </summary>
        public void SaveConfigInfo()
        {
            #region 窗体显示部分
            // Needs _configInf to have been set by LoadConfigInfo; the fields below overwrite the
            // loaded object in place.
            this._configInf.CurrentSelect = this._curState;
            // Window bounds are taken from the numeric boxes, not from the window itself.
            this._configInf.WndX = (int)this.numericUpDown_fX.Value;
            this._configInf.WndY = (int)this.numericUpDown_fY.Value;
            this._configInf.WndWidth = (int)this.numericUpDown_fWidth.Value;
            this._configInf.WndHeight = (int)this.numericUpDown_fHeight.Value;
            this._configInf.IsWndVisible = this._debugDispFrm.Visible;
            #endregion
            #region 纯色模式部分
            this._configInf.ColorType = this._selectColor;
            // The manual grey level is read from the scroll bar, while LoadConfigInfo writes it
            // into numericUpDown_cManal.
            this._configInf.ClineManalGreyScale = this.hScrollBar_cManal.Value;
            this._configInf.PureSpeed = this.hScrollBar_cSpeed.Value;
            this._configInf.ClineAutolGreyScale = this._autoGreyScale;
            // Whether the test timer is running is stored as one flag, which both the line and
            // grid restore paths use to decide whether to pause.
            this._configInf.IsAutoRunning = this.timer_test.Enabled;
            // If neither radio button is checked, the previously loaded IsRdoAutoChecked value is
            // kept.
            if (this.radioButton_auto.Checked == true)
            {
                this._configInf.IsRdoAutoChecked = true;
            }
            else if (this.radioButton_manal.Checked == true)
            {
                this._configInf.IsRdoAutoChecked = false;
            }
            #endregion
            #region 灰阶模式部分
            this._configInf.ColorGradual = this._curGradualType;
            #endregion
            #region 网格部分
            // Grid and location info are stored as the same objects the display window holds, so
            // any edits made in the window are included.
            this._configInf.GridInfomation = this._debugDispFrm.GridInf;
            this._configInf.GridDispType = this._gridTestType;
            this._configInf.GridGreyScale = this.hScrollBar_gGrey.Value;
            this._configInf.GridSpeed = this.hScrollBar_gSpeed.Value;
            //获取到选择框状态信息
            this._configInf.IsMultiSelect = this.checkBox_multiSelect.Checked;
            this._configInf.IsHorizontalGridEnable = _bHorizontalGridEnable;
            this._configInf.IsVerticalGridEnable = _bVerticalGridEnable;
            this._configInf.IsLeftSlopeGridEnable = _bLeftSlopeGridEnable;
            this._configInf.IsRightSlopeGridEnable = _bRightSlopeGridEnable;
            #endregion
            #region 间距部分
            this._configInf.locationInfomation = this._debugDispFrm.LocateInf;
            #endregion
            // Writes the whole config object through the XML accessor to the file chosen in the
            // constructor.
            bool _bSaveSucceed = this._configDataAccessor.SaveInfo(this._configInf);
       
        }
    }
}
