/*
 * Lets the user choose an LED screen on a device that can save screen configuration to hardware,
 * read its video settings from the sender cards, and edit the input cut, joint (mosaic) and output
 * areas, writing each edit back through OperationHardWare. Choosing a screen loads its source
 * tiles and calls HWRefresh. HWRefresh fills _currentSenderList and either replays the cached
 * ReadHardInfo or starts an asynchronous read whose callback configures the controls. Most
 * handlers read and update _screenHwInfo at _currentScreenKey and _currentSenderIndex. Mode
 * changes write, pause and reread on a pool thread behind a modal progress dialog, and off-thread
 * calls are marshalled with Invoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using KRDDATACLASS = SyveTra.GigabitSystem.DataClass;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.Message.Client;
using Nova.Resource.Language;
using Nova.Drawing;
using Nova.Xml.Serialization;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class VideoControl : Form
    {
        #region //变量声明
        /// <summary>
        /// Clone of the source picture made in ApplyScreenSourceBitmap. Each successful read clones
        /// it again into HelpUIControl.OutputBitmap, and it is disposed in ReleaseOwnedBitmaps when
        /// the form is disposed.
        /// </summary>
        private Bitmap _originalBitmap = null;//初始显示图
        /// <summary>
        /// Data source of bindingSource_UIControl. The designer binds Checked and Enabled of the
        /// mode checkboxes and panels to its flags, so flag changes reach the controls only after
        /// ResetBindingSource.
        /// </summary>
        private UIControlInfo _uiControlInfo = null;//UI显示控制信息
        /// <summary>
        /// Kept in step with panel_Display's size by panel_Display_SizeChanged.
        /// </summary>
        private Size _panelSize = new Size();//显示框的尺寸
        /// <summary>
        /// Supplies EquipmentTable, which is looked up by comm port key to get a device's ModuleID.
        /// It is set only by the constructor that takes it, which also hands it to
        /// OperationHardWare.
        /// </summary>
        private ILCTServerBaseProxy _proxy = null;//硬件操作服务端
        /// <summary>
        /// 发送卡mac决定的硬件接口与屏体dic
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;
        /// <summary>
        /// 视图控制屏体控制
        /// </summary>
        private Dictionary<string, ScreenDispaly> _screenDisplay;
        /// <summary>
        /// 视图视图控制屏体控制数据显示内容
        /// </summary>
        private Dictionary<string, string> _comSreeen;
        /// <summary>
        /// 视图控制屏体参数
        /// </summary>
        private Dictionary<string, ReadHardInfo> _screenHwInfo = null;

        /// <summary>
        /// 当前UI选择的屏体对应硬件的Key
        /// </summary>
        private string _currentScreenKey = string.Empty;
        /// <summary>
        /// 硬件操作帮助类
        /// </summary>
        private OperationHardWare _operationHW = null;
        /// <summary>
        /// 当前选择的发送卡
        /// </summary>
        private int _currentSenderIndex = 0;
        /// <summary>
        /// 当前选择的屏体所有的发送卡
        /// </summary>
        private List<byte> _currentSenderList = new List<byte>();
        //多语言相关
        private string _langFileName = string.Empty;
        /// <summary>
        /// String table read from the language file's "VideoControl_String" section in
        /// UpdateLanguage. GetCustomMessage returns its caller's default text whenever a key cannot
        /// be read from it.
        /// </summary>
        private Hashtable _hsVideoControl = null;
        /// <summary>
        /// Set at the start of ReadVideoHandlerCallBack and cleared on its failure, success and
        /// handle-timeout paths. While it is set, UC_VideoSource_Click ignores clicks, so a source
        /// change cannot start during the callback.
        /// </summary>
        private bool _isReadCallBack = false;
        //视频控制所有源
        private SerializableDictionary<string, SerializableDictionary<string, VedioSourceType>> _devicesSource = null;
        //处理进程框 add by 20171017 
        private Form_ProcessingEx _processForm = null;
        //多线程刷新
        private delegate void DataChangedRefreshHandler();
        //封装带线程的提示框 add by 20171027
        private delegate DialogResult ShowCustomMessageBoxDele(Form parent, string msg, string title, MessageBoxButtons buttons, MessageBoxIconType icon);
        //字体调整对象
        FontAdjuster _adjusterFontObj = new FontAdjuster();
        //最大带宽
        private int MAXBANDWIDTH = 165;
        /// <summary>
        /// 屏体种类的数据结构
        /// </summary>
        struct ScreenDispaly
        {
            /// <summary>
            /// 接入MAC
            /// </summary>
            public string CommPort
            {
                get;
                set;
            }
            /// <summary>
            /// 屏体序列
            /// </summary>
            public int ScreenIndex
            {
                get;
                set;
            }
            /// <summary>
            /// 当前显示的屏体对象
            /// </summary>
            public ILEDDisplayInfo Led
            {
                get;
                set;
            }
            /// <summary>
            /// 获取屏体对应硬件的KEY
            /// </summary>
            public string GetScreenDisplayKey
            {
                get
                {
                    // The key joins the comm port and the zero-based screen index with a dash, so
                    // port "P" with ScreenIndex 0 gives "P-0". The same key indexes
                    // _screenDisplay, _comSreeen and _screenHwInfo.
                    return CommPort + "-" + ScreenIndex.ToString();
                }
            }
            public string GetScreenDisplayName(string screenDispaly)
            {
                // The display name uses a one-based index with no separator before it: port "P",
                // label "Screen" and ScreenIndex 0 give "P-Screen1".
                return CommPort + "-" + screenDispaly + (ScreenIndex + 1);
            }
        }
        #endregion
        #region //构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public VideoControl()
        {
            // Must run first, because the designer creates the child controls and the binding
            // source that the following lines configure and subscribe to.
            InitializeComponent();

            // These styles make the form paint itself through a double buffer only during
            // WM_PAINT, which reduces flicker. UpdateStyles applies them to the existing window.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            // The designer set the binding source's DataSource to the UIControlInfo type only.
            // Assigning a live instance here lets SetControlDisplay and the checkbox handlers
            // change flags that the bound controls then read.
            _uiControlInfo = new UIControlInfo();
            bindingSource_UIControl.DataSource = _uiControlInfo;

            _uC_InputPic.Dock = DockStyle.Fill;
            // The input and joint pictures share the UC_InputPic type and handler signature. Each
            // reports a finished selection to its own handler, which writes to hardware and caches
            // the cropped image.
            _uC_InputPic.FinishResultEvent += new UC_InputPic.FinishResultHandler(_uC_InputPic_FinishResultEvent);
            _uC_JointPic.Dock = DockStyle.Fill;
            _uC_JointPic.FinishResultEvent += new UC_InputPic.FinishResultHandler(_uC_JointPic_FinishResultEvent);
            // The zoom control is not docked. It starts hidden at the panel origin with the
            // panel's size, and its PanelSize is set again in Load and whenever panel_Display
            // resizes.
            _uC_PicZoomMove.Location = new Point(0, 0);
            _uC_PicZoomMove.Visible = false;
            _uC_PicZoomMove.Width = panel_Display.Width;
            _uC_PicZoomMove.Height = panel_Display.Height;
            _uC_CutMove.Visible=false;
            _uC_CutMove.Dock = DockStyle.Fill;
            // Drags in the output cut view and in the zoom view come back here as offset and
            // window changes.
            _uC_CutMove.ChangedAreaEvent += new UC_CutMove.ChangedAreaHandler(_uC_CutMove_ChangedAreaEvent);
            _uC_PicZoomMove.SetRealAreaEvent += new UC_PicZoomMove.SetAreaEventHandler(_uC_PicZoomMove_SetRealAreaEvent);

            // Only the input cut selector is initialized with false; the joint and output
            // selectors get true.
            uC_SelectRectInputCut.Initialize(false);
            uC_SelectRectJoint.Initialize(true);
            uC_SelectRectOutput.Initialize(true);
            // Manual edits in each selector's number boxes are pushed into the matching picture
            // control.
            uC_SelectRectInputCut.NumManualNotifyEvent += new EventHandler(NumInputCutNotifyEvent);
            uC_SelectRectJoint.NumManualNotifyEvent += new EventHandler(NumJointNotifyEvent);
            uC_SelectRectOutput.NumManualNotifyEvent += new EventHandler(NumOutputNotifyEvent);
            // Each selector can change the current sender card. All three handlers store the index
            // and keep the joint and output selectors on the same sender.
            uC_SelectRectInputCut.CurrentSenderChangedEvent += new UC_SelectRect.CurrentSenderChangedHandler(this.InputCut_CurrentSenderChanged);
            uC_SelectRectJoint.CurrentSenderChangedEvent += new UC_SelectRect.CurrentSenderChangedHandler(this.Joint_CurrentSenderChanged);
            uC_SelectRectOutput.CurrentSenderChangedEvent += new UC_SelectRect.CurrentSenderChangedHandler(Output_CurrentSenderChanged);
            // Disposal stops the hardware helper and releases the cached bitmaps.
            this.Disposed += new EventHandler(VideoControl_Disposed);
        }
        /// <summary>
        /// 构造函数（proxy用于客户端读取数据用）
        /// </summary>
        /// <param name="proxy">代理</param>
        /// <param name="allCommPortLedDisplayDic">屏体数据</param>
        public VideoControl(ILCTServerBaseProxy proxy,
            Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic):this()
        {
            _proxy = proxy;
            _operationHW = new OperationHardWare(_proxy);
            // The dictionary is created before the null check, so a null argument leaves it empty.
            // Load then binds no screens and disables the settings UI.
            _allCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();

            if (allCommPortLedDisplayDic == null)
            {
                return;
            }

            //只保留支持将屏配置保存到硬件的设备
            foreach (var key in allCommPortLedDisplayDic.Keys)
            {
                // A port is kept only if the proxy's EquipmentTable lists it and its model type,
                // converted from ModuleID, supports saving screen configuration to hardware. Other
                // ports never appear in the screen list.
                if (_proxy.EquipmentTable.ContainsKey(key) && CustomTransform.IsSaveScreenCfgToHW(CustomTransform.ModelIdToNSCarType(_proxy.EquipmentTable[key].ModuleID)))
                {
                    _allCommPortLedDisplayDic.Add(key, allCommPortLedDisplayDic[key]);
                }
            }
        }
        #endregion
        #region 窗体事件
        /// <summary>
        /// Order matters here. The source picture must exist before any read clones it, and the
        /// video source configuration must be loaded before choosing a screen calls
        /// LoadVideoSource.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            //更改图片源 add by 20171028 异常时保底措施，用黑色图像作为背景
            ApplyScreenSourceBitmap();

            //加载源信息
            _devicesSource = Common.LoadVidoeSource();

            _uC_PicZoomMove.PanelSize = panel_Display.Size;
            //获取屏体内容
            _screenDisplay = new Dictionary<string, ScreenDispaly>();
            _comSreeen = new Dictionary<string, string>();
            // Each LED of each port gets one entry. Keys stay unique because port keys are unique
            // and indexes differ within a port; for example, a port with two LEDs yields "P-0" and
            // "P-1".
            foreach (string commPort in _allCommPortLedDisplayDic.Keys)
            {
                var leds = _allCommPortLedDisplayDic[commPort];
                if (leds != null)
                {
                    for (var index = 0; index < leds.Count; index++)
                    {
                        ScreenDispaly sd = new ScreenDispaly();
                        sd.CommPort = commPort;
                        sd.ScreenIndex = index;
                        sd.Led = leds[index];
                        _screenDisplay.Add(sd.GetScreenDisplayKey, sd);
                        // The display name is built from the localized "ScreenName" text, or from
                        // the built-in default when no translation is found.
                        _comSreeen.Add(sd.GetScreenDisplayKey, sd.GetScreenDisplayName(GetCustomMessage("ScreenName", "屏")));
                    }
                }
            }
            // Binding a Dictionary through a BindingSource lists KeyValuePair items, so "Value"
            // shows the name and "Key" becomes SelectedValue. Assigning DataSource selects the
            // first item and raises SelectedIndexChanged, which starts the first hardware read.
            if (_comSreeen.Count > 0)
            {
                BindingSource bindins = new BindingSource();
                bindins.DataSource = _comSreeen;
                cmb_SelectScreen.DisplayMember = "Value";
                cmb_SelectScreen.ValueMember = "Key";
                cmb_SelectScreen.DataSource = bindins;
            }
            else
            {
                //没有屏幕不让设置
                SetUIEnable(false);
            }
        }
        /// <summary>
        /// Loads ScreenSource.jpg from the application directory. It substitutes a black 1920x1080
        /// picture when the file is absent, empty, undecodable or throws, then gives each consumer
        /// its own clone.
        /// </summary>
        private void ApplyScreenSourceBitmap()
        {
            Bitmap sourceBitmap = null;
            try
            {
                string srcImageFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ScreenSource.jpg");
                sourceBitmap = LoadScreenSourceBitmap(srcImageFile);
                // Null means the file is absent, empty or has no pixels. Decoding errors arrive as
                // exceptions in the catch below.
                if (sourceBitmap == null)
                {
                    SystemLogCtrl.Error("VideoControl Form2_Load: ScreenSource.jpg missing or invalid. path=" + srcImageFile);
                    sourceBitmap = CreateFallbackScreenSourceBitmap();
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("VideoControl Form2_Load ScreenSource failed:" + ex + ":" + ex.StackTrace);
                // Anything already loaded is disposed before it is replaced, so the fallback does
                // not leave an extra bitmap alive.
                if (sourceBitmap != null)
                {
                    sourceBitmap.Dispose();
                    sourceBitmap = null;
                }
                sourceBitmap = CreateFallbackScreenSourceBitmap();
            }

            // Guarantees a bitmap before cloning, since the cloning below dereferences it
            // unconditionally.
            if (sourceBitmap == null)
            {
                sourceBitmap = CreateFallbackScreenSourceBitmap();
            }

            try
            {
                // The input picture, the joint picture and _originalBitmap each receive an
                // independent clone. This lets the finally dispose the local bitmap without
                // affecting them.
                _uC_InputPic.BaseMap = (Image)sourceBitmap.Clone();
                _uC_JointPic.BaseMap = (Image)sourceBitmap.Clone();
                _originalBitmap = (Bitmap)sourceBitmap.Clone();
            }
            finally
            {
                sourceBitmap.Dispose();
            }
        }
        /// <summary>
        /// Reads the whole file into memory and decodes it from a MemoryStream with image data
        /// validation on. Invalid data therefore throws, and the file is not held open afterwards.
        /// </summary>
        private static Bitmap LoadScreenSourceBitmap(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return null;
            }

            byte[] imageBytes = File.ReadAllBytes(filePath);
            if (imageBytes.Length == 0)
            {
                return null;
            }

            // GDI+ needs the source stream to stay alive for an image created with
            // Image.FromStream. The result is therefore copied into a new Bitmap before the stream
            // and the decoded image are disposed.
            using (MemoryStream ms = new MemoryStream(imageBytes))
            using (Image image = Image.FromStream(ms, false, true))
            {
                if (image.Width <= 0 || image.Height <= 0)
                {
                    return null;
                }

                return new Bitmap(image);
            }
        }
        /// <summary>
        /// Used as the background whenever the source picture cannot be loaded.
        /// </summary>
        private static Bitmap CreateFallbackScreenSourceBitmap()
        {
            Bitmap bitmap = new Bitmap(1920, 1080);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.Black);
            }
            return bitmap;
        }
        #endregion
        #region //public函数
        /// <summary>
        /// 更新多语言
        /// </summary>
        /// <param name="langFileName">语言包名</param>
        /// <param name="proxyLangName">本地多语言文件名</param>
        /// <returns>更新结果</returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Stores the language file name, retranslates the form's controls, then loads the
            // string table that GetCustomMessage and the three selectors read. The selectors
            // receive "Input", "Joint" and "Output" as their prefixes. Returns true
            // unconditionally.
            _langFileName = langFileName;
            MultiLanguageUtils.UpdateLanguage(_langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(_langFileName, "VideoControl_String", out _hsVideoControl);
            //设置输入区域控件信息
            uC_SelectRectInputCut.UpdateLanguage("Input", _hsVideoControl);
            //设置拼接区域控件信息
            uC_SelectRectJoint.UpdateLanguage("Joint", _hsVideoControl);
            //设置输出区域控件信息
            uC_SelectRectOutput.UpdateLanguage("Output",_hsVideoControl);
            return true;
        }
        /// <summary>
        /// 更改字体
        /// </summary>
        /// <param name="windowFont">需要应用的字体</param>
        /// <returns>更改结果</returns>
        public bool UpdateFont(Font windowFont)
        {
            // Sets the form font and registers the form, its picture controls and its selector
            // controls with the font adjuster. It then applies the font to all registered controls
            // and returns true unconditionally.
            this.Font = windowFont;
            _adjusterFontObj.Attach(this);
            _adjusterFontObj.Attach(_uC_CutMove);
            _adjusterFontObj.Attach(_uC_InputPic);
            _adjusterFontObj.Attach (_uC_JointPic);
            _adjusterFontObj.Attach(_uC_PicZoomMove);
            _adjusterFontObj.Attach(uC_SelectRectInputCut);
            _adjusterFontObj.Attach(uC_SelectRectJoint);
            _adjusterFontObj.Attach(uC_SelectRectOutput);
            _adjusterFontObj.UpdateFont(windowFont);
            return true;
        }
        /// <summary>
        /// 切换发送卡
        /// </summary>
        /// <param name="isTabChanged">切换TabPage控件</param>
        /// <param name="currentSender">当前发送卡索引</param>
        private void InputCut_CurrentSenderChanged(bool isTabChanged, int currentSender)
        {
            // Handles a sender change on the input tab. It records the index and mirrors it into
            // the joint and output selectors. It does not move any picture selection, and
            // isTabChanged is not used.
            _currentSenderIndex = currentSender;
            //修改拼接管理的控件
            uC_SelectRectJoint.SetCurrentSender(currentSender);
            //修改输出的控件
            uC_SelectRectOutput.SetCurrentSender(currentSender);

        }
        /// <summary>
        /// 切换发送卡
        /// </summary>
        /// <param name="isTabChanged">切换TabPage控件</param>
        /// <param name="currentSender">当前发送卡索引</param>
        private void Joint_CurrentSenderChanged(bool isTabChanged, int currentSender)
        {
            // Handles a sender change on the joint tab. Besides syncing the selectors, it restores
            // that sender's joint selection, then reuses the output handler so the zoom view
            // follows.
            _currentSenderIndex = currentSender;
            //修改拼接管理的控件
            uC_SelectRectJoint.SetCurrentSender(currentSender);
            //修改输出的控件
            uC_SelectRectOutput.SetCurrentSender(currentSender);
            if (_screenHwInfo != null && _screenHwInfo.ContainsKey(_currentScreenKey))
            {
                // JointAreaRects is keyed by sender index, so the index must be one of the senders
                // read for this screen.
                _uC_JointPic.SetSelectRect(_screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[_currentSenderIndex].Rect);
                if (_screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[_currentSenderIndex].InterceptBitmap == null)
                {
                    // A sender whose joint crop has not been produced yet gets the image
                    // _uC_JointPic returns for the rectangle just set, so the output tab has a
                    // picture to show.
                    _screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[_currentSenderIndex].InterceptBitmap = _uC_JointPic.GetResultBmp();
                }

                // Passing false makes the output state follow the sender without re-running the
                // tab refresh.
                Output_CurrentSenderChanged(false, currentSender);
            }
        }

        /// <summary>
        /// 切换发送卡
        /// </summary>
        /// <param name="isTabChanged">切换TabPage控件</param>
        /// <param name="currentSender">当前发送卡索引</param>
        private void Output_CurrentSenderChanged(bool isTabChanged, int currentSender)
        {
            // Sets the zoom view's screen rectangle to the sender's real DVI area and its window
            // according to the mode. With scaling disabled, it instead shows the fixed-size offset
            // area in the output selector.
            _currentSenderIndex = currentSender;
            uC_SelectRectJoint.SetCurrentSender(currentSender);
            uC_SelectRectOutput.SetCurrentSender(currentSender);

            if (_screenHwInfo != null && _screenHwInfo.ContainsKey(_currentScreenKey))
            {
                _uC_PicZoomMove.ScreenRect = _screenHwInfo[_currentScreenKey].RealDVIRect[_currentSenderIndex];

                if (_screenHwInfo[_currentScreenKey].ScreenScalingType != ScalingMode.Disable)
                {
                    // With split joint on, the window is the sender's stored output area, and the
                    // sender's joint crop is produced first if it does not exist yet.
                    if (_screenHwInfo[_currentScreenKey].JointManage.IsSplitJoint)
                    {
                        if (_screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[_currentSenderIndex].InterceptBitmap == null)
                        {
                            _uC_JointPic.SetSelectRect(_screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[_currentSenderIndex].Rect);
                            _screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[_currentSenderIndex].InterceptBitmap = _uC_JointPic.GetResultBmp();
                        }
                        _uC_PicZoomMove.SetThisRect(_screenHwInfo[_currentScreenKey].OutputAreas[_currentSenderIndex]);
                    }
                    else
                    {
                        if (_screenHwInfo[_currentScreenKey].ScreenScalingType == ScalingMode.FullXZoom)
                        {
                            // Full zoom fills the whole DVI area from the origin: a RealDVIRect of
                            // (1920, 0, 1920, 1080) gives (0, 0, 1920, 1080).
                            _uC_PicZoomMove.SetThisRect(new Rectangle(new Point(0, 0), _screenHwInfo[_currentScreenKey].RealDVIRect[_currentSenderIndex].Size));
                        }
                        else
                        {
                            // Custom zoom shows this sender's stored output window.
                            _uC_PicZoomMove.SetThisRect(_screenHwInfo[_currentScreenKey].OutputAreas[_currentSenderIndex]);
                        }
                    }
                }
                else
                {
                    // With scaling disabled, the output area shows the screen offset as its
                    // position and the screen resolution as its size.
                    uC_SelectRectOutput.SetAreaValue(new Rectangle(_screenHwInfo[_currentScreenKey].ScreenOffsetX, _screenHwInfo[_currentScreenKey].ScreenOffsetY,
                        _screenHwInfo[_currentScreenKey].ScreenDPI.Width, _screenHwInfo[_currentScreenKey].ScreenDPI.Height));
                }
                //切换窗口刷新图像
                if (isTabChanged)
                {
                    // Null arguments are fine here because the tab handler reads only the selected
                    // index.
                    tabControl1_SelectedIndexChanged(null, null);
                }
            }
        }
        //手动改变后
        private void NumInputCutNotifyEvent(object sender, EventArgs e)
        {
            // A number box edit on the input tab moves the input cut selection to the typed
            // rectangle.
            _uC_InputPic.SetSelectRect(uC_SelectRectInputCut.GetAreaValue());
        }
        //手动改变后
        private void NumJointNotifyEvent(object sender, EventArgs e)
        {
            // A number box edit on the joint tab moves the joint selection to the typed rectangle.
            _uC_JointPic.SetSelectRect(uC_SelectRectJoint.GetAreaValue());
        }
        //手动改变后
        private void NumOutputNotifyEvent(object sender, EventArgs e)
        {
            // With scaling disabled only the position is used, because the output cut view moves a
            // fixed-size screen area. Otherwise the whole rectangle becomes the zoom window. A
            // cached read for the current screen is required.
            Rectangle interceptRect = uC_SelectRectOutput.GetAreaValue();

            if (_screenHwInfo[_currentScreenKey].ScreenScalingType == ScalingMode.Disable)
            {
                _uC_CutMove.SetScreenRect(new Point(interceptRect.X, interceptRect.Y));
            }
            else
            {
                _uC_PicZoomMove.SetThisRect(interceptRect);
            }
        }
        #endregion
        #region //回调事件
        /// <summary>
        /// 读取发送卡的硬件数据回调函数
        /// </summary>
        /// <param name="readResultType">读取结果(如果是开启了多线程是异步读取,如果需要显示消息告知,需要切换主线程处理)</param>
        /// <param name="info">信息</param>
        private void ReadVideoHandlerCallBack(OperationHardWare.ReadResultType readResultType, ReadHardInfo info)
        {
            // Set before the thread check, so source clicks are ignored while this call waits to
            // be marshalled.
            _isReadCallBack = true;
            // Applies a read result on the UI thread; the else branch re-enters this method there
            // through Invoke.
            if (!this.InvokeRequired)
            {
                //读取失败处理
                if (readResultType != OperationHardWare.ReadResultType.Success)
                {
                    SetUIEnable(false);
                    _isReadCallBack = false;
                    switch (readResultType)
                    {
                        case OperationHardWare.ReadResultType.Failed:
                        case OperationHardWare.ReadResultType.SenderError:
                            ShowCustomMessageBox(this, GetCustomMessage("ReadDataError", "同步数据异常!"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            break;
                        case OperationHardWare.ReadResultType.ScreenDifferent:
                            ShowCustomMessageBox(this, GetCustomMessage("ReadScreenDifferentError", "软件与硬件屏体信息不一致，请重新配屏后再试!"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            break;
                        default:
                            break;
                    }
                    //modify by 20170930 读取失败取消选择
                    foreach (Control con in panel_Source.Controls)
                    {
                        if (con is UC_VideoSource)
                        {
                            (con as UC_VideoSource).ChangeSelectUC_VideoSourceStyle(false);
                        }
                    }
                    CloseProcessForm();
                    return;
                }
                //启用控件
                SetUIEnable(true);
                // The result replaces any cached entry. When HWRefresh replays a cached entry,
                // info is that same object.
                if (_screenHwInfo.ContainsKey(_currentScreenKey))
                {
                    _screenHwInfo[_currentScreenKey] = info;
                }
                else
                {
                    _screenHwInfo.Add(_currentScreenKey, info);
                }
                //设置最大范围
                uC_SelectRectInputCut.MinAreaHW = _screenHwInfo[_currentScreenKey].HelpUIControl.InputCutMinSize;
                uC_SelectRectJoint.MinAreaHW = _screenHwInfo[_currentScreenKey].HelpUIControl.JointMinSize;
                uC_SelectRectInputCut.MaxAreaHW = _screenHwInfo[_currentScreenKey].HelpUIControl.InputCutMaxSize;
                uC_SelectRectJoint.MaxAreaHW = _screenHwInfo[_currentScreenKey].HelpUIControl.JointMaxSize;
                int outPutMaxWidth = _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMaxSize.Width;
                int outPutMaxHeight = _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMaxSize.Height;
                // With scaling disabled, the output minimum is lowered so it never exceeds the
                // maximum: max 3840x2160 and min 4000x64 give min 3840x64. The result is also
                // stored back as OutputMinSize.
                if (_screenHwInfo[_currentScreenKey].ScreenScalingType == ScalingMode.Disable)
                {
                    if (outPutMaxWidth > _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMinSize.Width)
                    {
                        outPutMaxWidth = _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMinSize.Width;
                    }
                    if (outPutMaxHeight > _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMinSize.Height)
                    {
                        outPutMaxHeight = _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMinSize.Height;
                    }
                    _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMinSize = new Size(outPutMaxWidth, outPutMaxHeight);
                    uC_SelectRectOutput.MinAreaHW = new Size(outPutMaxWidth, outPutMaxHeight);
                    uC_SelectRectOutput.MaxAreaHW = _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMaxSize;
                }
                else
                {
                    // With scaling on, the output maximum is raised so it is never below the
                    // minimum: max 100x2160 and min 128x64 give max 128x2160. The result is stored
                    // back as OutputMaxSize.
                    if (outPutMaxWidth < _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMinSize.Width)
                    {
                        outPutMaxWidth = _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMinSize.Width;
                    }
                    if (outPutMaxHeight < _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMinSize.Height)
                    {
                        outPutMaxHeight = _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMinSize.Height;
                    }
                    uC_SelectRectOutput.MinAreaHW = _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMinSize;
                    _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMaxSize = new Size(outPutMaxWidth, outPutMaxHeight);
                    uC_SelectRectOutput.MaxAreaHW = new Size(outPutMaxWidth, outPutMaxHeight);
                }
                //设置输入选中
                foreach (Control con in panel_Source.Controls)
                {
                    if (!(con is UC_VideoSource))
                    {
                        return;
                    }
                    // Each tile's Tag holds its source type name from LoadVideoSource. The tile
                    // matching the read InputSource is highlighted, and its label becomes the
                    // input picture's caption.
                    string objTag = (con as UC_VideoSource).Tag;
                    if (objTag == _screenHwInfo[_currentScreenKey].InputSource.ToString())
                    {
                        (con as UC_VideoSource).ChangeSelectUC_VideoSourceStyle(true);
                        _uC_InputPic.DisplaySource = (con as UC_VideoSource).LabelText;
                    }
                    else
                    {
                        (con as UC_VideoSource).ChangeSelectUC_VideoSourceStyle(false);
                    }
                }

                //设置输入分辨率
                lb_InputWidthValue.Text = _screenHwInfo[_currentScreenKey].InputDPI.Width.ToString();
                lb_InputHeightValue.Text = _screenHwInfo[_currentScreenKey].InputDPI.Height.ToString();
                // SourceRate is divided by 100 with integer division, so 6000 shows 60 and 5994
                // shows 59.
                lb_FreqValue.Text = (_screenHwInfo[_currentScreenKey].SourceRate / 100).ToString();
                // The old selection is cleared before the input picture takes the new input size
                // and minimum.
                _uC_InputPic.ClearDraw();
                _uC_InputPic.InputSize = _screenHwInfo[_currentScreenKey].InputDPI;
                _uC_InputPic.MinSize = _screenHwInfo[_currentScreenKey].HelpUIControl.InputCutMinSize;
                //设置输出的控件信息
                Bitmap oldOutputBitmap = _screenHwInfo[_currentScreenKey].HelpUIControl.OutputBitmap;
                _screenHwInfo[_currentScreenKey].HelpUIControl.OutputBitmap = (Bitmap)_originalBitmap.Clone();
                if (oldOutputBitmap != null)
                {
                    oldOutputBitmap.Dispose();
                }
                //输入窗口有效性
                if (_screenHwInfo[_currentScreenKey].ScreenScalingType == ScalingMode.Disable)
                {
                    _uC_InputPic.IsSupportCut = false;
                    _uC_InputPic.CanReset = false;
                }
                else
                {
                    if (_screenHwInfo[_currentScreenKey].ScreenScalingType == ScalingMode.FullXZoom)
                    {
                        _uC_InputPic.IsSupportCut = false;
                        _uC_InputPic.SetSelectRect(new Rectangle(new Point(0, 0), _screenHwInfo[_currentScreenKey].InputDPI));
                        _uC_InputPic.CanReset = false;
                    }
                    else
                    {
                        _uC_InputPic.IsSupportCut = true;
                        _uC_InputPic.CanReset = true;
                    }
                }
                //拼接管理
                if (_screenHwInfo[_currentScreenKey].JointManage != null && _screenHwInfo[_currentScreenKey].JointManage.IsSplitJoint)
                {
                    _uC_JointPic.MinSize = _screenHwInfo[_currentScreenKey].HelpUIControl.JointMinSize;
                    _uC_JointPic.InputSize = new Size(_screenHwInfo[_currentScreenKey].JointManage.TotalX, _screenHwInfo[_currentScreenKey].JointManage.TotalY);
                    _uC_JointPic.DisplaySource = _screenHwInfo[_currentScreenKey].InputSource.ToString();
                    // The loop temporarily points _currentSenderIndex at each other sender while
                    // setting its selection. It then restores the saved index and reselects the
                    // current sender's rectangle last, so that one stays on screen.
                    int index = _currentSenderIndex;
                    foreach (byte i in _currentSenderList)
                    {
                        int wcsi = i;
                        if (wcsi != index)
                        {
                            _currentSenderIndex = wcsi;
                            _uC_JointPic.SetSelectRect(_screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[wcsi].Rect);
                            if (_screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[wcsi].InterceptBitmap == null)
                            {
                                _screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[wcsi].InterceptBitmap = _uC_JointPic.GetResultBmp();
                            }
                        }
                    }
                    _currentSenderIndex = index;
                    _uC_JointPic.SetSelectRect(_screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[_currentSenderIndex].Rect);
                    if (_screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[_currentSenderIndex].InterceptBitmap == null)
                    {
                        _screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[_currentSenderIndex].InterceptBitmap = _uC_JointPic.GetResultBmp();
                    }
                }
                else//输入剪切管理
                {
                    // Without joint and with scaling on, the saved input cut is restored and its
                    // crop is produced if absent.
                    if (_screenHwInfo[_currentScreenKey].ScreenScalingType != ScalingMode.Disable)
                    {
                        _uC_InputPic.SetSelectRect(_screenHwInfo[_currentScreenKey].InputInterceptInfo.Rect);
                        if (_screenHwInfo[_currentScreenKey].InputInterceptInfo.InterceptBitmap == null)
                        {
                            _screenHwInfo[_currentScreenKey].InputInterceptInfo.InterceptBitmap = _uC_InputPic.GetResultBmp();
                        }
                    }
                }
                //拼接管理最大范围
                if (_screenHwInfo[_currentScreenKey].JointManage.TotalX > 8192)
                {
                    num_JointSumWidth.Value = 8192;
                }
                else
                {
                    num_JointSumWidth.Value = _screenHwInfo[_currentScreenKey].JointManage.TotalX;
                }
                if (_screenHwInfo[_currentScreenKey].JointManage.TotalY > 8192)
                {
                    num_JointSumHeight.Value = 8192;
                }
                else
                {
                    num_JointSumHeight.Value = _screenHwInfo[_currentScreenKey].JointManage.TotalY;
                }
                //输出管理
                _uC_CutMove.IsScreenHeightBig = _screenHwInfo[_currentScreenKey].HelpUIControl.IsScreenHeightBig;
                _uC_CutMove.IsScreenWidthBig = _screenHwInfo[_currentScreenKey].HelpUIControl.IsScreenWidthBig;
                _uC_CutMove.BitImage = _screenHwInfo[_currentScreenKey].HelpUIControl.OutputBitmap;
                _uC_CutMove.ScreenMapSize = _screenHwInfo[_currentScreenKey].HelpUIControl.InputMapSize;
                // For a dimension where the screen is bigger, a negative offset is kept positive
                // in the cache, so -200 becomes 200. _uC_CutMove_ChangedAreaEvent negates it again
                // when writing to hardware.
                if (_screenHwInfo[_currentScreenKey].HelpUIControl.IsScreenWidthBig)
                {
                    if (_screenHwInfo[_currentScreenKey].ScreenOffsetX < 0)
                    {
                        _screenHwInfo[_currentScreenKey].ScreenOffsetX = (short)(-_screenHwInfo[_currentScreenKey].ScreenOffsetX);
                    }
                }
                if (_screenHwInfo[_currentScreenKey].HelpUIControl.IsScreenHeightBig)
                {
                    if (_screenHwInfo[_currentScreenKey].ScreenOffsetY < 0)
                    {
                        _screenHwInfo[_currentScreenKey].ScreenOffsetY = (short)(-_screenHwInfo[_currentScreenKey].ScreenOffsetY);
                    }
                }
                // The output cut view's rectangle starts at the cached offsets and has the current
                // sender's DVI size.
                _uC_CutMove.ScreenRect = new Rectangle(_screenHwInfo[_currentScreenKey].ScreenOffsetX, _screenHwInfo[_currentScreenKey].ScreenOffsetY,
                    _screenHwInfo[_currentScreenKey].RealDVIRect[_currentSenderIndex].Width, _screenHwInfo[_currentScreenKey].RealDVIRect[_currentSenderIndex].Height);

                _uC_PicZoomMove.MinSize = _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMinSize;
                _uC_PicZoomMove.ScreenRect = _screenHwInfo[_currentScreenKey].RealDVIRect[_currentSenderIndex];
                // The zoom view's IsChanged is false only in full zoom mode.
                if (_screenHwInfo[_currentScreenKey].ScreenScalingType == ScalingMode.FullXZoom)
                {
                    _uC_PicZoomMove.IsChanged = false;
                }
                else
                {
                    _uC_PicZoomMove.IsChanged = true;
                }
                // Updates the checkbox and panel flags for the mode that was read, then rebinds.
                SetControlDisplay(_screenHwInfo[_currentScreenKey].ScreenScalingType, _screenHwInfo[_currentScreenKey].JointManage.IsSplitJoint);
                //读取完成后刷新一下当前界面
                ///切换会导致第一次进来读取为拼接区域后，拼接管理界面的显示控件没有重新计算，此时切换窗口显示的值就是输出的值。
                int selectTabIndex = tabControl_VideoSetting.SelectedIndex;
                // Selecting the joint tab and then the original tab raises SelectedIndexChanged
                // twice, so the joint branch runs before the current tab's branch. For example,
                // tab 1 becomes 2 and then 1.
                if (_screenHwInfo[_currentScreenKey].JointManage.IsSplitJoint && selectTabIndex != 2)
                {
                    tabControl_VideoSetting.SelectedIndex = 2;
                    tabControl_VideoSetting.SelectedIndex = selectTabIndex;
                }
                else
                {
                    tabControl1_SelectedIndexChanged(null, null);
                }
                // The read is fully applied, so source clicks are accepted again and the progress
                // dialog can close.
                _isReadCallBack = false;
                //关闭同步进程框
                CloseProcessForm();
            }
            else
            {
                //防死循环，项目启动多线程 以我的经验最长15秒，最终还是没有创建句柄，切换为阻塞
                int waitCount = 0;
                //关闭同步进程框
                CloseProcessForm();
                // The progress dialog is closed first. The handle is then polled with
                // CustomTransform.Delay(200, 2) up to ten times; if it still does not exist, the
                // result is dropped and the flag is cleared.
                while (!this.IsHandleCreated)
                {
                    waitCount++;
                    if (waitCount > 10)
                    {
                        _isReadCallBack = false;
                        return;
                    }
                    CustomTransform.Delay(200, 2);
                }
                // Invoke runs the same method synchronously on the UI thread, where it takes the
                // first branch; the calling thread waits until it returns.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.ReadVideoHandlerCallBack(readResultType, info);
                }));
            }
        }
        /// <summary>
        /// 输入剪切窗口上生成剪切区域过程结束事件（包含点击鼠标右键）
        /// </summary>
        /// <param name="rect">回传结果区域</param>
        /// <param name="bit">回传结果图像</param>
        private void _uC_InputPic_FinishResultEvent(Rectangle rect, Bitmap bit)
        {
            // Handles the final input cut selection. It changes anything only with scaling on and
            // joint off, and it writes the cut to hardware when the rectangle differs from the
            // cached one.
            if (!this.InvokeRequired)
            {
                if (_screenHwInfo == null || !_screenHwInfo.ContainsKey(_currentScreenKey))
                {
                    return;
                }
                // An absent InputInterceptInfo is created so the rectangle comparison below has
                // something to compare against.
                if (_screenHwInfo[_currentScreenKey].InputInterceptInfo == null)
                {
                    _screenHwInfo[_currentScreenKey].InputInterceptInfo = new InterceptInfo();
                }
                //产生剪切区域
                if (_screenHwInfo[_currentScreenKey].ScreenScalingType != ScalingMode.Disable && !_screenHwInfo[_currentScreenKey].JointManage.IsSplitJoint)
                {
                    //发送数据到硬件
                    if (!IsRectEqual(rect, _screenHwInfo[_currentScreenKey].InputInterceptInfo.Rect))
                    {
                        _screenHwInfo[_currentScreenKey].InputInterceptInfo.Rect = rect;
                        // The cut is written with sender index 0.
                        _operationHW.WriteVideoInputCut(_screenDisplay[_currentScreenKey].CommPort, 0, rect);
                    }

                    //显示数据到界面
                    if (_screenHwInfo[_currentScreenKey].InputInterceptInfo.InterceptBitmap != null)
                    {
                        _screenHwInfo[_currentScreenKey].InputInterceptInfo.InterceptBitmap.Dispose();
                    }
                    _screenHwInfo[_currentScreenKey].InputInterceptInfo.InterceptBitmap = bit;
                    uC_SelectRectInputCut.SetAreaValue(rect);
                    _uC_PicZoomMove.OriginalMap = bit;

                }
            }
            else
            {
                // Uses the same bounded handle wait and Invoke marshalling as the read callback.
                int waitCount = 0;
                while (!this.IsHandleCreated)
                {
                    waitCount++;
                    if (waitCount > 10)
                    {
                        return;
                    }
                    CustomTransform.Delay(200, 2);
                }
                this.Invoke(new MethodInvoker(() =>
                {
                    this._uC_InputPic_FinishResultEvent(rect, bit);
                }));
            }
        }
        /// <summary>
        /// 输入剪切窗口上生成剪切区域过程每帧结束事件
        /// </summary>
        /// <param name="rect">回传结果区域</param>
        /// <param name="bit">回传结果图像</param>
        private void _uC_InputPic_SelectAreaChangedEvent(Rectangle rect, Bitmap bit)
        {
            // Mirrors the live selection into the input selector's number boxes.
            if (!this.InvokeRequired)
            {
                uC_SelectRectInputCut.SetAreaValue(rect);
            }
            else
            {
                int waitCount = 0;
                while (!this.IsHandleCreated)
                {
                    waitCount++;
                    if (waitCount > 10)
                    {
                        return;
                    }
                    CustomTransform.Delay(200, 2);
                }
                this.Invoke(new MethodInvoker(() =>
                {
                    this._uC_InputPic_SelectAreaChangedEvent(rect, bit);
                }));
            }
        }
        /// <summary>
        /// 拼接窗口上生成剪切区域过程结束事件（包含点击鼠标右键）
        /// </summary>
        /// <param name="rect">回传结果区域</param>
        /// <param name="bit">回传结果图像</param>
        private void _uC_JointPic_FinishResultEvent(Rectangle rect, Bitmap bit)
        {
            // Handles the final joint selection for the current sender when split joint is on. A
            // changed rectangle is stored, the sender's output window is derived from it, and the
            // mosaic data is written for that sender.
            if (!this.InvokeRequired)
            {
                if (_screenHwInfo == null || !_screenHwInfo.ContainsKey(_currentScreenKey))
                {
                    return;
                }
                // Absent joint structures are created before use.
                if (_screenHwInfo[_currentScreenKey].JointManage == null)
                {
                    _screenHwInfo[_currentScreenKey].JointManage = new JointManager();
                }
                if (_screenHwInfo[_currentScreenKey].JointManage.JointAreaRects == null)
                {
                    _screenHwInfo[_currentScreenKey].JointManage.JointAreaRects = new Dictionary<int, InterceptInfo>();
                }
                //产生剪切区域
                if (_screenHwInfo[_currentScreenKey].JointManage.IsSplitJoint)
                {
                    //发送数据到硬件
                    if (!IsRectEqual(rect, _screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[_currentSenderIndex].Rect))
                    {
                        _screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[_currentSenderIndex].Rect = rect;
                        //分辨率超出部分处理
                        int objWidth = 0;
                        int objHeight = 0;
                        objWidth = rect.Width;
                        objHeight = rect.Height;
                        // The output size is the joint rectangle capped at the sender's DVI size,
                        // then raised to the output minimum, so the minimum wins. A rect of
                        // 2500x900 with DVI 1920x1080 and min 128x64 gives output (0, 0, 1920,
                        // 900).
                        if (objWidth > _screenHwInfo[_currentScreenKey].RealDVIRect[_currentSenderIndex].Width)
                        {
                            objWidth = _screenHwInfo[_currentScreenKey].RealDVIRect[_currentSenderIndex].Width;
                        }
                        if (objHeight > _screenHwInfo[_currentScreenKey].RealDVIRect[_currentSenderIndex].Height)
                        {
                            objHeight = _screenHwInfo[_currentScreenKey].RealDVIRect[_currentSenderIndex].Height;
                        }
                        if (objWidth < _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMinSize.Width)
                        {
                            objWidth = _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMinSize.Width;
                        }
                        if (objHeight < _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMinSize.Height)
                        {
                            objHeight = _screenHwInfo[_currentScreenKey].HelpUIControl.OutputMinSize.Height;
                        }
                        _screenHwInfo[_currentScreenKey].OutputAreas[_currentSenderIndex] = new Rectangle(0, 0, objWidth, objHeight);
                        // The sender index is cast to byte for the hardware write.
                        _operationHW.WriteVideoMosaicData(_screenDisplay[_currentScreenKey].CommPort, (byte)_currentSenderIndex,
                            _screenHwInfo[_currentScreenKey].JointManage);
                    }

                    //显示数据到界面
                    if (_screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[_currentSenderIndex].InterceptBitmap != null)
                    {
                        _screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[_currentSenderIndex].InterceptBitmap.Dispose();
                    }
                    _screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[_currentSenderIndex].InterceptBitmap = bit;
                    uC_SelectRectJoint.SetAreaValue(rect);
                    _uC_PicZoomMove.OriginalMap = bit;
                }
            }
            else
            {
                // Marshals to the UI thread after the same bounded handle wait.
                int waitCount = 0;
                while (!this.IsHandleCreated)
                {
                    waitCount++;
                    if (waitCount > 10)
                    {
                        return;
                    }
                    CustomTransform.Delay(200, 2);
                }
                this.Invoke(new MethodInvoker(() =>
                {
                    this._uC_JointPic_FinishResultEvent(rect, bit);
                }));
            }
        }
        /// <summary>
        /// 拼接窗口上生成剪切区域过程每帧结束事件
        /// </summary>
        /// <param name="rect">回传结果区域</param>
        /// <param name="bit">回传结果图像</param>
        private void _uC_JointPic_SelectAreaChangedEvent(Rectangle rect, Bitmap bit)
        {
            // Mirrors the live joint selection into the joint selector.
            if (!this.InvokeRequired)
            {
                uC_SelectRectJoint.SetAreaValue(rect);
            }
            else
            {
                int waitCount = 0;
                while (!this.IsHandleCreated)
                {
                    waitCount++;
                    if (waitCount > 10)
                    {
                        return;
                    }
                    CustomTransform.Delay(200, 2);
                }
                this.Invoke(new MethodInvoker(() =>
                {
                    this._uC_JointPic_SelectAreaChangedEvent(rect, bit);
                }));
            }
        }
        /// <summary>
        /// 图片输出区的矩形区域大小改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Args">触发的附加参数</param>
        private void _uC_PicZoomMove_SetRealAreaEvent(object sender, UC_PicZoomMove.RealAreaEventArgs Args)
        {
            // Handles window changes from the zoom view; with scaling disabled, nothing happens.
            if (!this.InvokeRequired)
            {
                if (_screenHwInfo == null || !_screenHwInfo.ContainsKey(_currentScreenKey) || _screenHwInfo[_currentScreenKey].ScreenScalingType == ScalingMode.Disable)
                {
                    return;
                }
                // Creates the output window table if it does not exist.
                if (_screenHwInfo[_currentScreenKey].OutputAreas == null)
                {
                    _screenHwInfo[_currentScreenKey].OutputAreas = new Dictionary<int, Rectangle>();
                }
                // Hardware is written only when the event asks to send and the rectangle differs
                // from the stored output window. The number boxes follow in both cases.
                if (Args.IsSend && !IsRectEqual(Args.RealRect, _screenHwInfo[_currentScreenKey].OutputAreas[_currentSenderIndex]))
                {
                    _screenHwInfo[_currentScreenKey].OutputAreas[_currentSenderIndex] = Args.RealRect;
                    _operationHW.WriteVideoWindowRect(_screenDisplay[_currentScreenKey].CommPort, (byte)_currentSenderIndex,
                        Args.RealRect);
                }
                uC_SelectRectOutput.SetAreaValue(Args.RealRect);
            }
            else
            {
                int waitCount = 0;
                while (!this.IsHandleCreated)
                {
                    waitCount++;
                    if (waitCount > 10)
                    {
                        return;
                    }
                    CustomTransform.Delay(200, 2);
                }
                this.Invoke(new MethodInvoker(() =>
                {
                    this._uC_PicZoomMove_SetRealAreaEvent(sender, Args);
                }));
            }
        }
        /// <summary>
        /// 剥离图像产生的输出区域改变事件
        /// </summary>
        /// <param name="isSend">拖动状态（0是过程1是终点）</param>
        /// <param name="rect">区域</param>
        private void _uC_CutMove_ChangedAreaEvent(bool isSend, Rectangle rect)
        {
            // Handles drags in the output cut view. On the final position, a changed offset is
            // cached and a hardware offset is written; the number boxes follow on every call.
            if (!this.InvokeRequired)
            {
                if (isSend)
                {
                    // Unchanged offsets return early, so a drag that ends where it started writes
                    // nothing.
                    if (_screenHwInfo[_currentScreenKey].ScreenOffsetX == (short)rect.X && _screenHwInfo[_currentScreenKey].ScreenOffsetY == (short)rect.Y)
                    {
                        return;
                    }
                    // The UI offsets are cast to short, so they must stay between -32768 and
                    // 32767.
                    _screenHwInfo[_currentScreenKey].ScreenOffsetX = (short)rect.X;
                    _screenHwInfo[_currentScreenKey].ScreenOffsetY = (short)rect.Y;
                    short objX = 0;
                    short objY = 0;
                    // Where the screen is wider, a positive UI offset is written negated, so X 300
                    // becomes -300. Otherwise a negative X is clamped to 0, so -50 becomes 0.
                    if (_screenHwInfo[_currentScreenKey].HelpUIControl.IsScreenWidthBig)
                    {
                        if (rect.X > 0)
                        {
                            objX = (short)(-rect.X);
                        }
                        else
                        {
                            objX = (short)(rect.X);
                        }
                    }
                    else
                    {
                        objX = (short)(rect.X);
                        if (objX < 0)
                        {
                            objX = 0;
                        }
                    }
                    // The same rule applies vertically, driven by IsScreenHeightBig.
                    if (_screenHwInfo[_currentScreenKey].HelpUIControl.IsScreenHeightBig)
                    {
                        if (rect.Y > 0)
                        {
                            objY = (short)(-rect.Y);
                        }
                        else
                        {
                            objY = (short)(rect.Y);
                        }
                    }
                    else
                    {
                        objY = (short)(rect.Y);
                        if (objY < 0)
                        {
                            objY = 0;
                        }
                    }
                    // The offset is written with sender index 0.
                    _operationHW.WriteVideoOffset(_screenDisplay[_currentScreenKey].CommPort, 0, objX, objY);
                }
                uC_SelectRectOutput.SetAreaValue(rect);

            }
            else
            {
                int waitCount = 0;
                while (!this.IsHandleCreated)
                {
                    waitCount++;
                    if (waitCount > 10)
                    {
                        return;
                    }
                    CustomTransform.Delay(200, 2);
                }
                this.Invoke(new MethodInvoker(() =>
                {
                    this._uC_CutMove_ChangedAreaEvent(isSend, rect);
                }));
            }
        }
        #endregion
        #region //控件回调事件
        /// <summary>
        /// Shows the picture control for the selected tab (0 input, 1 output, 2 joint, matching the
        /// designer's page order) and hides the others. Each of the three branches reads the
        /// current screen's cached entry, so a read must have completed first.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl_VideoSetting.SelectedIndex)
            {
                case 0://输入面板已切换
                    //隐藏其他控件
                    _uC_InputPic.MinSize = _screenHwInfo[_currentScreenKey].HelpUIControl.InputCutMinSize;
                    _uC_InputPic.InputSize = _screenHwInfo[_currentScreenKey].InputDPI;
                    _uC_InputPic.Visible = true;
                    // Input cut editing is off when scaling is disabled or joint is on, and the
                    // old selection is cleared.
                    if (_screenHwInfo[_currentScreenKey].ScreenScalingType == ScalingMode.Disable || _screenHwInfo[_currentScreenKey].JointManage.IsSplitJoint)
                    {
                        _uC_InputPic.IsSupportCut = false;
                        _uC_InputPic.ClearDraw();
                    }
                    else
                    {
                        _uC_InputPic.IsSupportCut = true;
                        _uC_InputPic.SetSelectRect(_screenHwInfo[_currentScreenKey].InputInterceptInfo.Rect);
                    }
                    _uC_JointPic.Visible = false;
                    _uC_PicZoomMove.Visible = false;
                    _uC_CutMove.Visible = false;
                    break;
                case 2://拼接面板已切换,单拼接窗口
                    //隐藏其他控件
                    _uC_JointPic.MinSize = _screenHwInfo[_currentScreenKey].HelpUIControl.JointMinSize;
                    _uC_JointPic.InputSize = new Size(_screenHwInfo[_currentScreenKey].JointManage.TotalX, _screenHwInfo[_currentScreenKey].JointManage.TotalY);
                    _uC_JointPic.Visible = true;
                    // Joint editing is available only when split joint is on; the selection shown
                    // is the current sender's joint rectangle.
                    if (!_screenHwInfo[_currentScreenKey].JointManage.IsSplitJoint)
                    {
                        _uC_JointPic.IsSupportCut = false;
                        _uC_JointPic.ClearDraw();
                    }
                    else
                    {
                        _uC_JointPic.IsSupportCut = true;
                        _uC_JointPic.SetSelectRect(_screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[_currentSenderIndex].Rect);
                    }
                    _uC_InputPic.Visible = false;
                    _uC_PicZoomMove.Visible = false;
                    _uC_CutMove.Visible = false;
                    break;
                case 1://输出面板已切换
                    //隐藏其他控件
                    _uC_InputPic.Visible = false;
                    _uC_JointPic.Visible = false;
                    // With scaling on, the output tab uses the zoom view, and its picture depends
                    // on the mode. It shows the sender's joint crop, the whole output image in
                    // full zoom, or the input cut crop in custom zoom. Size editing is allowed.
                    if (_screenHwInfo[_currentScreenKey].ScreenScalingType != ScalingMode.Disable)
                    {
                        if (_screenHwInfo[_currentScreenKey].JointManage.IsSplitJoint)
                        {
                            _uC_PicZoomMove.SetThisRect(_screenHwInfo[_currentScreenKey].OutputAreas[_currentSenderIndex]);
                            _uC_PicZoomMove.OriginalMap = _screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[_currentSenderIndex].InterceptBitmap;
                        }
                        else
                        {
                            if (_screenHwInfo[_currentScreenKey].ScreenScalingType == ScalingMode.FullXZoom)
                            {
                                _uC_PicZoomMove.SetThisRect(new Rectangle(new Point(0, 0), _screenHwInfo[_currentScreenKey].ScreenDPI.Size));
                                _uC_PicZoomMove.OriginalMap = _screenHwInfo[_currentScreenKey].HelpUIControl.OutputBitmap;
                            }
                            else
                            {
                                _uC_PicZoomMove.SetThisRect(_screenHwInfo[_currentScreenKey].OutputAreas[_currentSenderIndex]);
                                _uC_PicZoomMove.OriginalMap = _screenHwInfo[_currentScreenKey].InputInterceptInfo.InterceptBitmap;

                            }


                        }
                        uC_SelectRectOutput.SetSizeEnable(true);
                        _uC_PicZoomMove.Visible = true;
                        _uC_CutMove.Visible = false;
                    }
                    else
                    {
                        // With scaling disabled, the output cut view is used. The selector shows
                        // the offset and the screen resolution, and size editing is turned off.
                        uC_SelectRectOutput.SetAreaValue(new Rectangle(_screenHwInfo[_currentScreenKey].ScreenOffsetX, _screenHwInfo[_currentScreenKey].ScreenOffsetY,
                        _screenHwInfo[_currentScreenKey].ScreenDPI.Width, _screenHwInfo[_currentScreenKey].ScreenDPI.Height));

                        uC_SelectRectOutput.SetSizeEnable(false);
                        _uC_PicZoomMove.Visible = false;
                        _uC_CutMove.Visible = true;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Keeps the zoom view's idea of the panel size current.
        /// </summary>
        private void panel_Display_SizeChanged(object sender, EventArgs e)
        {
            _panelSize = panel_Display.Size;
            _uC_PicZoomMove.PanelSize = panel_Display.Size;
        }
        private void cmb_SelectScreen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reselecting the same screen does nothing. A new key loads that device's sources and
            // reads its settings, keeping any cached data because isReRead is false.
            if (_currentScreenKey != cmb_SelectScreen.SelectedValue.ToString())
            {
                _currentScreenKey = cmb_SelectScreen.SelectedValue.ToString();
                // If the proxy does not list the port, the key still changes, but no sources are
                // loaded and no read starts.
                if (_proxy.EquipmentTable.ContainsKey(_screenDisplay[_currentScreenKey].CommPort))
                {
                    string devicesName = CustomTransform.ModelIdToNSCarType(_proxy.EquipmentTable[_screenDisplay[_currentScreenKey].CommPort].ModuleID).ToString();
                    LoadVideoSource(devicesName);
                    HWRefresh(false, true);
                }
            }
        }
        /// <summary>
        /// 加载视频源
        /// </summary>
        /// <param name="devicesName">当前启用的屏体类型</param>
        private void LoadVideoSource(string devicesName)
        {
            // Device types without a source configuration fall back to a fixed default device key.
            if (!isFindDiveceSource(devicesName, _devicesSource.Keys))
            {
                devicesName = "NovaProHD";
            }
            // Walks backwards because disposing a control removes it from panel_Source.Controls.
            // Each tile's image is disposed after its control.
            for (int c = panel_Source.Controls.Count - 1; c >= 0; c--)
            {
                Control oldControl = panel_Source.Controls[c];
                UC_VideoSource oldSource = oldControl as UC_VideoSource;
                Image oldImage = oldSource != null ? oldSource.SourceImage : null;
                oldControl.Dispose();
                if (oldImage != null)
                {
                    oldImage.Dispose();
                }
            }
            panel_Source.Controls.Clear();
            List<string> objSourceKeys = Common.GetVideoSourceNamesByDevicesName(devicesName, _devicesSource);
            int objEndX = 0;
            int objWidth = 0;
            // Tiles are laid out in one row, 10 pixels apart at y 5. With 60-wide tiles, the X
            // positions are 10, 80 and 150.
            for (int i = 0; i < objSourceKeys.Count; i++)
            {
                VedioSourceType objSource = _devicesSource[devicesName][objSourceKeys[i]];
                UC_VideoSource objUCSource = new UC_VideoSource();
                objUCSource.Location = new Point(objEndX + objWidth + 10, 5);
                objUCSource.Tag = objSource.Type.ToString();
                // The image path is built from Common.VIDEO_RESOURCE_IMG_NAME and the source's
                // image name. The image is disposed on the next reload.
                objUCSource.SourceImage = Image.FromFile(string.Format(Common.VIDEO_RESOURCE_IMG_NAME, objSource.ImageName));
                objUCSource.LabelText = objSourceKeys[i];
                objUCSource.UC_VideoSourceClickEvent += new UC_VideoSource.UC_VideoSourceEventHandler(UC_VideoSource_Click);
                objEndX = objUCSource.Location.X;
                objWidth = objUCSource.Size.Width;
                objUCSource.UpDataFont(new Font("Arial", 7.5f));
                panel_Source.Controls.Add(objUCSource);
            }
        }
        /// <summary>
        /// 源点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_VideoSource_Click(object sender, UC_VideoSourceEventArgs e)
        {
            // Clicks are ignored until a read has been cached and while the read callback is
            // running.
            if (_screenHwInfo == null || !_screenHwInfo.ContainsKey(_currentScreenKey))
            {
                return;
            }
            if (_isReadCallBack)
            {
                return;
            }
            // Only a different source triggers a write. The tag is parsed case-insensitively into
            // InputVedioSourceType, and a tag that is not a member name throws. The worker starts
            // before the progress dialog because ShowDialog blocks this thread until a later
            // CloseProcessForm.
            if (e.Tag.ToString() != _screenHwInfo[_currentScreenKey].InputSource.ToString())
            {
                //更改视频源
                _screenHwInfo[_currentScreenKey].InputSource = (InputVedioSourceType)Enum.Parse(typeof(InputVedioSourceType), e.Tag.ToString(), true);
                //异步刷新处理
                this.DataChangedRefreshAsync(new DataChangedRefreshHandler(this.InputVideoChanged));
                //启用进程框
                ShowProcessForm(GetCustomMessage("ChangedInputSourceMode", "切换模式后同步数据..."), false);
            }
        }
        /// <summary>
        /// Maps the two checkboxes to a mode: enable with full gives FullXZoom, enable alone gives
        /// CustomZoom, and neither gives Disable. A write runs only if the mode differs from the
        /// cache, so Checked changes that the binding pushes for the current mode write nothing.
        /// </summary>
        private void chk_IsEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_IsEnable.Checked)
            {
                if (chk_FullZoom.Checked)//选中启用和全屏
                {
                    if (_screenHwInfo[_currentScreenKey].ScreenScalingType != ScalingMode.FullXZoom)
                    {
                        _screenHwInfo[_currentScreenKey].ScreenScalingType = ScalingMode.FullXZoom;
                        //异步刷新处理
                        DataChangedRefreshAsync(new DataChangedRefreshHandler(ScalingModeChanged));
                        //启用进程框
                        ShowProcessForm(GetCustomMessage("ChangedFullMode", "切换模式后同步数据..."), false);
                    }
                }
                else//选中启用和不全屏
                {
                    if (_screenHwInfo[_currentScreenKey].ScreenScalingType != ScalingMode.CustomZoom)
                    {
                        _screenHwInfo[_currentScreenKey].ScreenScalingType = ScalingMode.CustomZoom;
                        //异步刷新处理
                        DataChangedRefreshAsync(new DataChangedRefreshHandler(ScalingModeChanged));
                        //启用进程框
                        ShowProcessForm(GetCustomMessage("ChangedCustomMode", "切换模式后同步数据..."), false);
                    }
                }
            }
            //未选中启用
            else if (_screenHwInfo[_currentScreenKey].ScreenScalingType != ScalingMode.Disable)
            {
                _screenHwInfo[_currentScreenKey].ScreenScalingType = ScalingMode.Disable;
                //异步刷新处理
                DataChangedRefreshAsync(new DataChangedRefreshHandler(ScalingModeChanged));
                //启用进程框
                ShowProcessForm(GetCustomMessage("ChangedDisableMode", "切换模式后同步数据..."), false);
            }
            // Stores the checkbox state in the bound flags and rebinds.
            _uiControlInfo.IsScalingChecked = chk_IsEnable.Checked;
            ResetBindingSource();
        }
        /// <summary>
        /// Full zoom toggles only between CustomZoom and FullXZoom. With scaling disabled, the flag
        /// is stored but nothing is written.
        /// </summary>
        private void chk_FullZoom_CheckedChanged(object sender, EventArgs e)
        {
            _uiControlInfo.IsFullScalingChecked = chk_FullZoom.Checked;
            if (chk_FullZoom.Checked)
            {
                if (_screenHwInfo[_currentScreenKey].ScreenScalingType == ScalingMode.CustomZoom)
                {
                    _screenHwInfo[_currentScreenKey].ScreenScalingType = ScalingMode.FullXZoom;
                    //异步刷新处理
                    DataChangedRefreshAsync(new DataChangedRefreshHandler(ScalingModeChanged));
                    //启用进程框
                    ShowProcessForm(GetCustomMessage("ChangedFullMode", "切换模式后同步数据..."), false);
                }
            }
            else
            {
                if (_screenHwInfo[_currentScreenKey].ScreenScalingType == ScalingMode.FullXZoom)
                {
                    _screenHwInfo[_currentScreenKey].ScreenScalingType = ScalingMode.CustomZoom;
                    //异步刷新处理
                    DataChangedRefreshAsync(new DataChangedRefreshHandler(ScalingModeChanged));
                    //启用进程框
                    ShowProcessForm(GetCustomMessage("ChangedCustomMode", "切换模式后同步数据..."), false);
                }
            }
            ResetBindingSource();
        }
        /// <summary>
        /// Turns split joint on or off in the cache. When it changed, the mosaic data is sent for
        /// all senders and the settings are reread.
        /// </summary>
        private void chk_IsJoint_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_IsJoint.Checked)
            {
                //修改前的值为false
                if (!_screenHwInfo[_currentScreenKey].JointManage.IsSplitJoint)
                {
                    _screenHwInfo[_currentScreenKey].JointManage.IsSplitJoint = true;
                    //异步刷新处理
                    DataChangedRefreshAsync(new DataChangedRefreshHandler(MosaicDataChanged));
                    //启用进程框
                    ShowProcessForm(GetCustomMessage("ChangedJointMode", "切换模式后同步数据..."), false);
                }
            }
            else
            {
                if (_screenHwInfo[_currentScreenKey].JointManage.IsSplitJoint)
                {
                    _screenHwInfo[_currentScreenKey].JointManage.IsSplitJoint = false;
                    //异步刷新处理
                    DataChangedRefreshAsync(new DataChangedRefreshHandler(MosaicDataChanged));
                    //启用进程框
                    ShowProcessForm(GetCustomMessage("ChangedJointMode", "切换模式后同步数据..."), false);
                }
            }
            _uiControlInfo.IsJointChecked = chk_IsJoint.Checked;
            ResetBindingSource();
        }
        /// <summary>
        /// 拼接设置确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void num_JointSum_Leave(object sender, EventArgs e)
        {
            // Leaving a total box commits both totals.
            Num_JointSum_ChangedEvent();
        }
        /// <summary>
        /// 拼接设置确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void num_JointSum_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter commits both totals as well.
            if (e.KeyCode == Keys.Enter)
            {
                Num_JointSum_ChangedEvent();
            }
        }
        /// <summary>
        /// 硬件信息读取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_HWRefresh_Click(object sender, EventArgs e)
        {
            // Passing isReRead as true drops the cache, so fresh data is read.
            HWRefresh(true, true);
        }
        /// <summary>
        /// 点对点自动配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_AutoJoint_Click(object sender, EventArgs e)
        {
            // Sets up point-to-point joint and does nothing unless split joint is on. The joint
            // totals become the input resolution, and each sender's joint rectangle becomes its
            // real DVI area. Its output window becomes the full DVI size, then the window and
            // mosaic data are written.
            try
            {
                if (_screenHwInfo[_currentScreenKey].JointManage.IsSplitJoint)
                {
                    //点对点自动配置

                    _screenHwInfo[_currentScreenKey].JointManage.TotalX = _screenHwInfo[_currentScreenKey].InputDPI.Width;
                    _screenHwInfo[_currentScreenKey].JointManage.TotalY = _screenHwInfo[_currentScreenKey].InputDPI.Height;
                    // The number box ranges are widened when the input resolution lies outside
                    // them, since assigning a Value outside Minimum..Maximum throws. An input
                    // width of 9000 raises the width maximum to 9000.
                    if (num_JointSumWidth.Maximum < _screenHwInfo[_currentScreenKey].JointManage.TotalX)
                    {
                        num_JointSumWidth.Maximum = _screenHwInfo[_currentScreenKey].JointManage.TotalX;
                    }
                    if (num_JointSumHeight.Maximum < _screenHwInfo[_currentScreenKey].JointManage.TotalY)
                    {
                        num_JointSumHeight.Maximum = _screenHwInfo[_currentScreenKey].JointManage.TotalY;
                    }
                    if (num_JointSumWidth.Minimum > _screenHwInfo[_currentScreenKey].JointManage.TotalX)
                    {
                        num_JointSumWidth.Minimum = _screenHwInfo[_currentScreenKey].JointManage.TotalX;
                    }
                    if (num_JointSumHeight.Minimum > _screenHwInfo[_currentScreenKey].JointManage.TotalY)
                    {
                        num_JointSumHeight.Minimum = _screenHwInfo[_currentScreenKey].JointManage.TotalY;
                    }
                    num_JointSumWidth.Value = _screenHwInfo[_currentScreenKey].JointManage.TotalX;
                    num_JointSumHeight.Value = _screenHwInfo[_currentScreenKey].JointManage.TotalY;
                    _uC_JointPic.InputSize = new Size((int)num_JointSumWidth.Value, (int)num_JointSumHeight.Value);
                    // Each sender's window is written separately; the mosaic data for all senders
                    // is written once after the loop.
                    foreach (byte btIndex in _currentSenderList)
                    {
                        _screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[btIndex].Rect =
                            _screenHwInfo[_currentScreenKey].RealDVIRect[btIndex];
                        _screenHwInfo[_currentScreenKey].OutputAreas[btIndex] = new Rectangle(0, 0,
                            _screenHwInfo[_currentScreenKey].RealDVIRect[btIndex].Width,
                            _screenHwInfo[_currentScreenKey].RealDVIRect[btIndex].Height);                       
                        _operationHW.WriteVideoWindowRect(_screenDisplay[_currentScreenKey].CommPort, btIndex,
                            _screenHwInfo[_currentScreenKey].OutputAreas[btIndex]);
                    }
                    _uC_JointPic.SetSelectRect(_screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[_currentSenderIndex].Rect);
                    _operationHW.WriteVideoMosaicData(_screenDisplay[_currentScreenKey].CommPort, _currentSenderList,
                        _screenHwInfo[_currentScreenKey].JointManage);
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged.
                SystemLogCtrl.Error(ex.Message + ":" + ex.StackTrace);
            }
        }
        /// <summary>
        /// 多数字框修改文本置为空时返回上一个数值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDown_IsNull_Validated(object sender, EventArgs e)
        {
            // An emptied number box shows its last valid Value again.
            NumericUpDown objNum = sender as NumericUpDown;
            if (string.IsNullOrEmpty(objNum.Text))
            {
                objNum.Text = ((sender as NumericUpDown).Value).ToString();
            }
        }
        #endregion
        #region //private函数
        /// <summary>
        /// 查找设备名是否存在对应的视频源配置
        /// </summary>
        /// <param name="devicesName"></param>
        /// <param name="keyCollection"></param>
        /// <returns></returns>
        private bool isFindDiveceSource(string devicesName, Dictionary<string, SerializableDictionary<string, VedioSourceType>>.KeyCollection keyCollection)
        {
            // Performs an exact, case-sensitive match against the configured device names.
            foreach (string str in keyCollection)
            {
                if (str == devicesName)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 计算要显示的控件
        /// </summary>
        /// <param name="scalingMode">缩放模式</param>
        /// <param name="isJoint">是否是拼接</param>
        private void SetControlDisplay(ScalingMode scalingMode, bool isJoint)
        {
            //拼接需要的其他功能判断
            if (isJoint)
            {
                // Joint mode locks scaling on and full zoom off, and it disables input cut. Joint
                // can be turned off only when the screen has at most one sender.
                _uiControlInfo.IsScalingEnable = false;
                _uiControlInfo.IsScalingChecked = true;
                _uiControlInfo.IsFullScalingEnable = false;
                _uiControlInfo.IsFullScalingChecked = false;
                _uiControlInfo.IsInputCutEnable = false;
                if (_currentSenderList != null && _currentSenderList.Count > 1)
                {
                    _uiControlInfo.IsJointEnable = false;
                }
                else
                {
                    _uiControlInfo.IsJointEnable = true;
                }
                _uiControlInfo.IsJointChecked = true;
                _uiControlInfo.IsJointCutEnable = true;
                _uiControlInfo.IsOutputEnable = true;
            }
            else
            {
                // Without joint, the flags follow the scaling mode. Disabled turns off input cut
                // but keeps output editing, full zoom disables both input cut and output editing,
                // and custom zoom enables both.
                switch (scalingMode)
                {
                    case ScalingMode.Disable:
                        //关闭缩放
                        _uiControlInfo.IsFullScalingEnable = false;
                        _uiControlInfo.IsFullScalingChecked = false;
                        _uiControlInfo.IsScalingEnable = true;
                        _uiControlInfo.IsScalingChecked = false;
                        _uiControlInfo.IsInputCutEnable = false;
                        _uiControlInfo.IsJointEnable = true;
                        _uiControlInfo.IsJointChecked = false;
                        _uiControlInfo.IsJointCutEnable = false;
                        _uiControlInfo.IsOutputEnable = true;
                        break;
                    case ScalingMode.FullXZoom:
                        //全屏缩放
                        _uiControlInfo.IsFullScalingEnable = true;
                        _uiControlInfo.IsFullScalingChecked = true;
                        _uiControlInfo.IsScalingEnable = false;
                        _uiControlInfo.IsScalingChecked = true;
                        _uiControlInfo.IsJointEnable = true;
                        _uiControlInfo.IsJointChecked = false;
                        _uiControlInfo.IsJointCutEnable = false;
                        _uiControlInfo.IsOutputEnable = false;
                        _uiControlInfo.IsInputCutEnable = false;
                        break;
                    case ScalingMode.CustomZoom:
                        //自定义缩放
                        _uiControlInfo.IsFullScalingEnable = true;
                        _uiControlInfo.IsFullScalingChecked = false;
                        _uiControlInfo.IsScalingEnable = true;
                        _uiControlInfo.IsScalingChecked = true;
                        _uiControlInfo.IsInputCutEnable = true;
                        _uiControlInfo.IsJointEnable = true;
                        _uiControlInfo.IsJointChecked = false;
                        _uiControlInfo.IsJointCutEnable = false;
                        _uiControlInfo.IsOutputEnable = true;
                        break;
                    default:
                        break;
                }
            }
            this.ResetBindingSource();
        }
        /// <summary>
        /// 刷新绑定控件的信息
        /// </summary>
        private void ResetBindingSource()
        {
            // Passing false rereads the values but not the schema.
            bindingSource_UIControl.ResetBindings(false);
        }
        /// <summary>
        /// 异步方式调用更改参数并刷新信息
        /// </summary>
        /// <param name="handler">调用方法句柄</param>
        private void DataChangedRefreshAsync(DataChangedRefreshHandler handler)
        {
            // BeginInvoke on the delegate runs the handler on a thread-pool thread and returns at
            // once; the result is never awaited.
            handler.BeginInvoke(null, null);
        }
        /// <summary>
        /// 向硬件写入输入信号源
        /// </summary>
        public void InputVideoChanged()
        {
            // Runs on the pool thread. It writes the input source for all senders and pauses with
            // CustomTransform.Delay(3000, 30). It then calls HWRefresh, which marshals to the UI
            // thread, drops the cache and rereads.
            _operationHW.WriteInputVedioSource(_screenDisplay[_currentScreenKey].CommPort, _currentSenderList,
                        (int)_screenHwInfo[_currentScreenKey].InputSource);

            //关闭发送后暂停一下再打开读，读取是异步所以不冲突
            CustomTransform.Delay(3000, 30);
            //刷新视窗信息
            this.HWRefresh(true, false);
        }
        /// <summary>
        /// 向硬件写入缩放模式
        /// </summary>
        public void ScalingModeChanged()
        {
            // Sends the mode as its byte value to all senders, then pauses and rereads the same
            // way.
            _operationHW.WriteVideoScalingMode(_screenDisplay[_currentScreenKey].CommPort, _currentSenderList, (byte)_screenHwInfo[_currentScreenKey].ScreenScalingType);
            //关闭发送后暂停一下再打开读，读取是异步所以不冲突
            CustomTransform.Delay(3000, 30);
            //刷新视窗信息
            this.HWRefresh(true, false);
        }
        /// <summary>
        /// 发送拼接管理的信息
        /// </summary>
        public void MosaicDataChanged()
        {
            // Sends the joint settings for all senders, then pauses and rereads the same way.
            _operationHW.WriteVideoMosaicData(_screenDisplay[_currentScreenKey].CommPort, _currentSenderList, _screenHwInfo[_currentScreenKey].JointManage);
            //关闭发送后暂停一下再打开读，读取是异步所以不冲突
            CustomTransform.Delay(3000, 30);
            //刷新视窗信息
            this.HWRefresh(true, false);
        }
        /// <summary>
        /// /从硬件刷新界面
        /// </summary>
        private void HWRefresh(bool isReRead, bool isNewRead)
        {
            //以防提示界面需要切换线程处理
            if (this.InvokeRequired)
            {
                // Off the UI thread, the call is marshalled after the same bounded handle wait,
                // and the original call returns without doing any work itself.
                int waitCount = 0;
                //防死循环，项目启动多线程 以我的经验最长15秒，最终还是没有创建句柄，切换为阻塞
                while (!this.IsHandleCreated)
                {
                    waitCount++;
                    if (waitCount > 10)
                    {
                        return;
                    }
                    CustomTransform.Delay(200, 2);
                }
                this.Invoke(new MethodInvoker(() =>
                {
                    this.HWRefresh(isReRead, isNewRead);
                }));
                return;
            }
            //因为窗口显示设置需要其他发送卡的信息，所以是整屏刷新，刷新时会造成找不到发送卡的信息，引起错误提示
            if (isReRead)
            {
                // Passing isReRead drops the cached entry, so a new read runs instead of a replay.
                if (_screenHwInfo.ContainsKey(_currentScreenKey))
                {
                    _screenHwInfo.Remove(_currentScreenKey);
                }
            }
            //获取屏体对象
            if (_screenHwInfo == null)
            {
                _screenHwInfo = new Dictionary<string, ReadHardInfo>();
            }
            // The sender list comes from the LED object; an empty list shows a warning and stops.
            ILEDDisplayInfo objLed = _screenDisplay[_currentScreenKey].Led;
            List<ScreenSenderAddrInfo> objSenderList;
            objLed.GetScreenSenderAddrInfo(out objSenderList);
            if (objSenderList == null || objSenderList.Count == 0)
            {
                ShowCustomMessageBox(this, GetCustomMessage("NoScreenData", "没有屏体数据!"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            // Senders are sorted and the lowest becomes current, so [2, 0, 1] gives [0, 1, 2] with
            // sender 0.
            _currentSenderList.Clear();
            foreach (ScreenSenderAddrInfo ssai in objSenderList)
            {
                _currentSenderList.Add(ssai.SenderIndex);
            }
            _currentSenderList.Sort();
            uC_SelectRectInputCut.SetSenderList(_currentSenderList);
            uC_SelectRectJoint.SetSenderList(_currentSenderList);
            uC_SelectRectOutput.SetSenderList(_currentSenderList);
            _currentSenderIndex = _currentSenderList[0];

            //不是首次读取使用之前的读取参数，方便用户切换窗口不丢失原窗口的数据
            if (_screenHwInfo.ContainsKey(_currentScreenKey))
            {
                ReadVideoHandlerCallBack(OperationHardWare.ReadResultType.Success, _screenHwInfo[_currentScreenKey]);
            }
            else
            {
                //发送读取命令
                if (!_operationHW.ReadVideoInfo(
                _screenDisplay[_currentScreenKey].CommPort, _currentSenderList, new Rectangle(objLed.GetScreenPosition(), objLed.GetScreenSize()), isNewRead, ReadVideoHandlerCallBack))
                {
                    //读取失败关闭同步进程
                    CloseProcessForm();
                }
                else
                {
                    //启用进程框
                    ShowProcessForm(GetCustomMessage("ReReadData", "数据同步中..."), false);
                }
            }
        }
        /// <summary>
        /// 禁用视频设置界面
        /// </summary>
        /// <param name="isEnabled"></param>
        private void SetUIEnable(bool isEnabled)
        {
            // When the UI is disabled, the refresh button stays usable if there are screens to
            // select, so the user can retry a read.
            panel_Display.Enabled = isEnabled;
            tabControl_VideoSetting.Enabled = isEnabled;
            if (!isEnabled && cmb_SelectScreen.Items.Count > 0)
            {
                crystalButton_HWRefresh.Enabled = true;
            }
            else
            {
                crystalButton_HWRefresh.Enabled = isEnabled;
            }
            panel_InputVideoSource.Enabled = isEnabled;
        }


        /// <summary>
        /// Applies the joint totals. Each sender's joint rectangle is moved back inside them and,
        /// if still too large, shrunk. Moved senders get a new output window, and then the mosaic
        /// data for all senders is written.
        /// </summary>
        private void Num_JointSum_ChangedEvent()
        {
            _uC_JointPic.InputSize = new Size((int)num_JointSumWidth.Value, (int)num_JointSumHeight.Value);
            _screenHwInfo[_currentScreenKey].JointManage.TotalX = (int)num_JointSumWidth.Value;
            _screenHwInfo[_currentScreenKey].JointManage.TotalY = (int)num_JointSumHeight.Value;
            int x = 0;
            int y = 0;
            int width = 0;
            int height = 0;
            //如果窗口越界则修改窗口大小
            bool IsIntercept = false;
            foreach (byte btIndex in _currentSenderList)
            {
                int sendIndex = btIndex;
                IsIntercept = false;
                x = _screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[sendIndex].Rect.X;
                y = _screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[sendIndex].Rect.Y;
                width = _screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[sendIndex].Rect.Width;
                height = _screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[sendIndex].Rect.Height;
                // With TotalX 1920, a rectangle at X 1000 with width 1200 moves to X 720. With
                // TotalX 1000, it would reach X -200, so the width becomes 1000 and X becomes 0.
                if (x + width > _screenHwInfo[_currentScreenKey].JointManage.TotalX)
                {
                    IsIntercept = true;
                    x = _screenHwInfo[_currentScreenKey].JointManage.TotalX - width;
                    if (x < 0)
                    {
                        width += x;
                        x = 0;
                    }
                }
                if (y + height > _screenHwInfo[_currentScreenKey].JointManage.TotalY)
                {
                    IsIntercept = true;
                    y = _screenHwInfo[_currentScreenKey].JointManage.TotalY - height;
                    if (y < 0)
                    {
                        height += y;
                        y = 0;
                    }
                }
                if (IsIntercept)
                {
                    // The position and size computed above replace the stored rect.
                    _screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[sendIndex].Rect =
                        new Rectangle(x,
                        y,
                        width,
                        height);

                    //分辨率超出部分处理
                    if (width > _screenHwInfo[_currentScreenKey].RealDVIRect[sendIndex].Width)
                    {
                        width = _screenHwInfo[_currentScreenKey].RealDVIRect[sendIndex].Width;
                    }
                    if (height > _screenHwInfo[_currentScreenKey].RealDVIRect[sendIndex].Height)
                    {
                        height = _screenHwInfo[_currentScreenKey].RealDVIRect[sendIndex].Height;
                    }
                    _screenHwInfo[_currentScreenKey].OutputAreas[sendIndex] = new Rectangle(0, 0, width, height);
                }
                // Only the current sender's values go to the selector.
                if (sendIndex == _currentSenderIndex)
                {
                    uC_SelectRectJoint.SetAreaValue(_screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[sendIndex].Rect);
                }
            }
            // The joint picture shows the current sender's selection only when split joint is on.
            if (!_screenHwInfo[_currentScreenKey].JointManage.IsSplitJoint)
            {
                _uC_JointPic.ClearDraw();
            }
            else
            {
                _uC_JointPic.SetSelectRect(_screenHwInfo[_currentScreenKey].JointManage.JointAreaRects[_currentSenderIndex].Rect);
            }
            _operationHW.WriteVideoMosaicData(_screenDisplay[_currentScreenKey].CommPort, _currentSenderList,
                            _screenHwInfo[_currentScreenKey].JointManage);
        }


        private bool ResolutionLoad(int dviWidth, int dviHeight)
        {
            /* 接收卡处理能力含义说明：
            * - 分辨率对应的宽高 = 发送卡像素点宽高*接收卡的个数 + 行消孔 + 列消孔
            * 带宽计算：
            *  例如5000Hz刷新率下，发送卡发送分辨率为1920*1080的图像到接收卡上，所需要的带宽为：
            *  1080 * (1920 + 100)*(5000/100)/10000/100 = 110Mbps
            */
            int FrameRate = _screenHwInfo[_currentScreenKey].SourceRate / 100;

            int losswidth = 100;//线损宽
            int lossheight = 40;//线损高
            // Integer division runs left to right after the multiplication. SourceRate 6000 with
            // 1920x1080 gives 60 * 2020 * 1120 / 10000 / 100 = 135, below 165, so the result is
            // true. With 2560x1440, the value is 236, so the result is false.
            if (FrameRate * ((dviWidth + losswidth) * (dviHeight + lossheight)) / 10000 / 100 >= MAXBANDWIDTH)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Compares all four fields; it is used to skip hardware writes for unchanged rectangles.
        /// </summary>
        private bool IsRectEqual(Rectangle rectA, Rectangle rectB)
        {
            if (rectA.X == rectB.X && rectA.Y == rectB.Y && rectA.Width == rectB.Width && rectA.Height == rectB.Height)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 自定义消息对话框(线程)
        /// </summary>
        /// <param name="parent">父窗口</param>
        /// <param name="msg">要显示的消息</param>
        /// <param name="title">标题</param>
        /// <returns></returns>
        private DialogResult ShowCustomMessageBox(Form parent, string msg, string title, MessageBoxButtons buttons, MessageBoxIconType icon)
        {
            // On the UI thread, the box is shown directly. Otherwise the call is marshalled with a
            // typed delegate so the DialogResult comes back, and Cancel is returned if the handle
            // never appears.
            if (!this.InvokeRequired)
            {
                return CustomMessageBox.ShowCustomMessageBox(parent, msg, title, buttons, icon);
            }
            else
            {
                int waitCount = 0;
                while (!this.IsHandleCreated)
                {
                    waitCount++;
                    if (waitCount > 10)
                    {
                        return DialogResult.Cancel;
                    }
                    CustomTransform.Delay(200, 2);
                }
                ShowCustomMessageBoxDele handler = ShowCustomMessageBox;
                return (DialogResult)this.Invoke(handler, new object[] { parent, msg, title, buttons, icon });
            }
        }
        #region //同步进度框
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);
        /// <summary>
        /// 显示进度条对话框
        /// </summary>
        private void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            // Any live previous dialog is disposed before a new one is created. ShowDialog blocks
            // this thread until CloseProcessForm closes it, so callers start their background work
            // before calling this.
            if (!this.InvokeRequired)
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.Dispose();
                }
                _processForm = new Form_ProcessingEx();
                _processForm.Font = this.Font;

                _processForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                _processForm.ShowDialog(this);
            }
            else
            {
                int waitCount = 0;
                while (!this.IsHandleCreated)
                {
                    waitCount++;
                    if (waitCount > 10)
                    {
                        return;
                    }
                    CustomTransform.Delay(200, 2);
                }
                ShowProcessFormDele handler = ShowProcessForm;
                // A worker thread calling this waits inside Invoke until the dialog is closed.
                this.Invoke(handler, new object[] { msg, isShowCancelButton });

            }
        }
        private delegate void CloseProcessFormDele();
        /// <summary>
        /// 关闭进度窗口
        /// </summary>
        private void CloseProcessForm()
        {
            // Nothing happens when no dialog has been created. Close ends the modal loop started
            // by ShowDialog, and Dispose frees the dialog.
            if (_processForm != null)
            {
                if (!this.InvokeRequired)
                {
                    if (_processForm != null && !_processForm.IsDisposed)
                    {
                        _processForm.Close();
                        _processForm.Dispose();
                    }
                }
                else
                {
                    int waitCount = 0;
                    while (!this.IsHandleCreated)
                    {
                        waitCount++;
                        if (waitCount > 10)
                        {
                            return;
                        }
                        CustomTransform.Delay(200, 2);
                    }
                    // Re-enters this method on the UI thread, where it takes the first branch.
                    CloseProcessFormDele handler =
                        delegate()
                        {
                            CloseProcessForm();
                        };
                    this.Invoke(handler);
                }
            }
        }
        #endregion
        /// <summary>
        /// 获取多语言信息
        /// </summary>
        /// <param name="messageKey"></param>
        /// <param name="messageDefault"></param>
        private string GetCustomMessage(string messageKey, string messageDefault)
        {
            // Returns the localized text for the key, or messageDefault when the lookup fails.
            string objValueTemp = "";
            if (!CustomTransform.GetLanguageString(messageKey, _hsVideoControl, out objValueTemp))
            {
                objValueTemp = messageDefault;
            }
            return objValueTemp;
        }
        #endregion
        #region //资源释放代码
        /// <summary>
        /// 资源释放事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VideoControl_Disposed(object sender, EventArgs e)
        {
            // Stops the hardware helper and drops it, then releases the bitmaps held by this form.
            if(_operationHW != null)
            {
                _operationHW.Stop();
                _operationHW = null;
            }
            ReleaseOwnedBitmaps();
        }
        private void ReleaseOwnedBitmaps()
        {
            // Disposes the original picture and clears the crops cached in each read entry.
            if (_originalBitmap != null)
            {
                _originalBitmap.Dispose();
                _originalBitmap = null;
            }

            if (_screenHwInfo == null)
            {
                return;
            }

            foreach (ReadHardInfo info in _screenHwInfo.Values)
            {
                ReleaseReadHardBitmaps(info);
            }
        }
        /// <summary>
        /// Clears the output image, the input crop and each joint crop reference of one read entry,
        /// skipping null parts.
        /// </summary>
        private static void ReleaseReadHardBitmaps(ReadHardInfo info)
        {
            if (info == null)
            {
                return;
            }

            if (info.HelpUIControl != null)
            {
                info.HelpUIControl.OutputBitmap = null;
            }

            if (info.InputInterceptInfo != null)
            {
                info.InputInterceptInfo.InterceptBitmap = null;
            }

            if (info.JointManage == null || info.JointManage.JointAreaRects == null)
            {
                return;
            }

            foreach (InterceptInfo joint in info.JointManage.JointAreaRects.Values)
            {
                if (joint != null)
                {
                    joint.InterceptBitmap = null;
                }
            }
        }
        #endregion
    }
}
