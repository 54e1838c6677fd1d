/*
 * Drives a WinForms window that reads each screen's video settings from the hardware through
 * OperationHardWare, shows them in preview controls and bound checkboxes, and writes the user's
 * edits back. Picking a screen in the combo loads that device's video-source buttons and calls
 * HWRefresh. HWRefresh either replays the cached ReadHardInfo or starts a read whose result
 * arrives in ReadVideoHandlerCallBack. That callback refills _screenHwInfo and every preview, then
 * SetControlDisplay and the tab handler decide what is enabled and visible. Mode changes run on a
 * background delegate that writes, waits and re-reads, while a modal progress form holds the UI
 * until CloseProcessForm closes it. Handlers that can be reached from other threads re-run
 * themselves through Invoke once the window handle exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using SyveTra.GigabitSystem.Common;

using SyveTra.Message.Client;
using Nova.Xml.Serialization;


namespace SyveTra.GigabitSystem.UI
{
    public partial class VideoControl : Form
    {
        /// <summary>
        /// Identifies one screen by the comm-port key it came from and its position in that port's
        /// list. Because it is a struct, a value read from _screenDisplay is a copy, so changing a
        /// property of a looked-up value leaves the stored entry unchanged.
        /// </summary>
        struct ScreenDispaly
        {
            public string CommPort { get; set; }

            public int ScreenIndex { get; set; }

            public ILEDDisplayInfo Led { get; set; }

            /// <summary>
            /// Key shared by _screenDisplay, _comSreeen and _screenHwInfo: the port and the
            /// zero-based index joined by a dash, so port P1 with ScreenIndex 0 gives P1-0.
            /// </summary>
            public string GetScreenDisplayKey
            {
                get
                {
                    return CommPort + "-" + ScreenIndex;
                }
            }

            /// <summary>
            /// Display text for the combo, with the index shown one-based: port P1, index 0 and the
            /// label 屏 give P1-屏1.
            /// </summary>
            public string GetScreenDisplayName(string screenDispaly)
            {
                return CommPort + "-" + screenDispaly + (ScreenIndex + 1);
            }

        }

        /// <summary>
        /// Clean copy of the background picture loaded in Form2_Load. Each successful read clones
        /// it into HelpUIControl.OutputBitmap, so anything drawn on that bitmap never reaches this
        /// template.
        /// </summary>
        private Bitmap _originalBitmap;
        /// <summary>
        /// 当前屏体-设备对应用于提供数据。设备发送前修改里面的值提供给硬件即可
        /// </summary>
        private string _currentScreenKey = string.Empty;

        /// <summary>
        /// 当前屏体的Sender列表
        /// </summary>
        private List<Byte> _currentSenderList = new List<byte>();

        /// <summary>
        /// UI控件信息。主要通过绑定 实现.net 控件自动刷新。
        /// </summary>
        UIControlInfo _uiControlInfo;
        /// <summary>
        /// 当前Panel区域的大小
        /// </summary>
        private Size _panelSize;

        /// <summary>
        /// Server proxy whose EquipmentTable is looked up by comm-port name to find the device
        /// ModuleID, both when the constructor filters ports and when a screen is picked.
        /// </summary>
        private ILCTServerBaseProxy _proxy;
        /// <summary>
        /// Screens per comm port, holding only the ports that passed the constructor's filter;
        /// Form2_Load turns it into _screenDisplay and _comSreeen.
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;

        /// <summary>
        /// 当前显示的屏体数据，每个屏体的信息是独立存储
        /// </summary>
        private Dictionary<string, ScreenDispaly> _screenDisplay;

        /// <summary>
        /// 设备对应的屏体名称
        /// </summary>
        private Dictionary<string, string> _comSreeen;

        /// <summary>
        /// Performs every hardware read and write. It is created only in the proxy constructor, so
        /// that constructor must be used before anything is read or written.
        /// </summary>
        private OperationHardWare _operationHW = null;

        /// <summary>
        /// 屏体里面视频设备的选择
        /// </summary>
        private Dictionary<string, ReadHardInfo> _screenHwInfo;

        private int MAXBANDWIDTH = 165;

        /// <summary>
        /// Sender whose rectangles the views and selectors are currently editing. It indexes
        /// JointAreaRects, OutputAreas and RealDVIRect, and HWRefresh resets it to the lowest
        /// sender of the screen.
        /// </summary>
        private int _currentSenderIndex = 0;

        /// <summary>
        /// Language table filled by UpdateLanguage; GetCustomMessage looks strings up here and
        /// falls back to the passed default when the lookup fails.
        /// </summary>
        private Hashtable _hsVideoControl;
        /// <summary>
        /// 显示语言的文件名字
        /// </summary>
        private string _langFileName = string.Empty;

        /// <summary>
        /// Video-source catalogue loaded in Form2_Load, keyed first by device type name and then by
        /// source name; LoadVideoSource builds the source buttons from it.
        /// </summary>
        private SerializableDictionary<string, SerializableDictionary<string, VedioSourceType>> _devicesSource;
        /// <summary>
        /// Collects the form and its custom controls in UpdateFont, so that one call resizes all of
        /// their fonts.
        /// </summary>
        private Nova.Drawing.FontAdjuster _adjusterFontObj = new Nova.Drawing.FontAdjuster();
        /// <summary>
        /// 是否正在读取数据
        /// </summary>
        private bool _isReadCallBack = false;

        /// <summary>
        /// 消息提示框
        /// </summary>
        private Form_ProcessingEx _processForm = null;
        public VideoControl()
        {
            InitializeComponent();

            // Double buffering, with all painting done in WM_PAINT, reduces flicker when the
            // preview panel is redrawn on resize; UpdateStyles applies the flags to the window
            // that already exists.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            _uiControlInfo = new UIControlInfo();
            // Replaces the design-time type with a live instance, so the Enabled and Checked
            // bindings created in InitializeComponent read this object's flags. SetControlDisplay
            // changes those flags and ResetBindingSource pushes them to the controls.
            bindingSource_UIControl.DataSource = _uiControlInfo;

            // The input and joint views fill the display panel on top of each other. Each case of
            // the tab handler leaves only one of the four views visible.
            _uC_InputPic.Dock = DockStyle.Fill;
            _uC_InputPic.SelectAreaChangedEvent += _uC_InputPic_SelectAreaChangedEvent;
            _uC_InputPic.FinishResultEvent += new UC_InputPic.FinishResultHandler(_uC_InputPic_FinishResultEvent);

            _uC_JointPic.Dock = DockStyle.Fill;
            _uC_JointPic.SelectAreaChangedEvent += new UC_InputPic.FinishResultHandler(_uC_JointPic_SelectAreaChangedEvent);
            _uC_JointPic.FinishResultEvent += new UC_InputPic.FinishResultHandler(_uC_JointPic_FinishResultEvent);

            // The zoom view is sized by hand instead of docked; panel_Display_SizeChanged keeps
            // its PanelSize in step with the panel.
            _uC_PicZoomMove.Location = new Point(0, 0);
            _uC_PicZoomMove.Visible = false;
            _uC_PicZoomMove.Width = panel_Display.Width;
            _uC_PicZoomMove.Height = panel_Display.Height;

            _uC_CutMove.Visible = false;
            _uC_CutMove.Dock = DockStyle.Fill;
            // CutMove edits only the screen offset that is used when scaling is disabled; its
            // changes arrive in _uC_CutMove_ChangedAreaEvent.
            _uC_CutMove.ChangedAreaEvent += _uC_CutMove_ChangedAreaEvent;

            _uC_PicZoomMove.SetRealAreaEvent += new UC_PicZoomMove.SetAreaEventHandler(_uC_PicZoomMove_SetRealAreaEvent);

            // The input-cut selector is initialised with false and the other two with true. Typing
            // numbers raises NumManualNotifyEvent, which redraws the matching preview. Picking
            // another sender raises CurrentSenderChangedEvent, whose handlers below spread the new
            // index to the other selectors.
            uC_SelectRectInputCut.Initialize(false);
            uC_SelectRectJoint.Initialize(true);
            uC_SelectRectOutput.Initialize(true);
            uC_SelectRectInputCut.NumManualNotifyEvent += new EventHandler(NumInputCutNotifyEvent);
            uC_SelectRectJoint.NumManualNotifyEvent += new EventHandler(NumJointNotifyEvent);
            uC_SelectRectOutput.NumManualNotifyEvent += new EventHandler(NumOutputNotifyEvent);
            uC_SelectRectInputCut.CurrentSenderChangedEvent += new UC_SelectRect.CurrentSenderChangedHandler(InputCut_CurrentSenderChanged);
            uC_SelectRectJoint.CurrentSenderChangedEvent += new UC_SelectRect.CurrentSenderChangedHandler(Joint_CurrentSenderChanged);
            uC_SelectRectOutput.CurrentSenderChangedEvent += new UC_SelectRect.CurrentSenderChangedHandler(Output_CurrentSenderChanged);
        }

        /// <param name="proxy"></param>
        /// <param name="allCommPortLedDisplayDic">key:LCTCommPort名称；value:屏体</param>
        public VideoControl(ILCTServerBaseProxy proxy, Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic)
            : this()
        {
            this._proxy = proxy;

            // The filtered dictionary starts empty, so a null argument leaves no screens at all,
            // and Form2_Load then disables the UI.
            _operationHW = new OperationHardWare(this._proxy);
            this._allCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
            if (allCommPortLedDisplayDic == null)
            { return; }
            NSCardType type = NSCardType.NS2;
            // A port is kept only when the proxy knows its device and the card type derived from
            // ModuleID passes IsSaveScreenCfgToHW; any other port never appears in the screen
            // list.
            foreach (var item in allCommPortLedDisplayDic.Keys)
            {
                if (!_proxy.EquipmentTable.ContainsKey(item))
                { continue; }

                 type = CustomTransform.ModelIdToNSCarType((int)_proxy.EquipmentTable[item].ModuleID);

                if(CustomTransform.IsSaveScreenCfgToHW(type))
                {
                this._allCommPortLedDisplayDic.Add(item, allCommPortLedDisplayDic[item]);
                }

            }
        }


        /// <summary>
        /// 窗体加载时的事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void Form2_Load(object sender, EventArgs e)
        {
            // The file is copied into a new Bitmap and the loaded Image is disposed at once,
            // because an Image from FromFile keeps its file locked until it is disposed.
            Image img = Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "ScreenSource.jpg", false);
            Image tempImg = new Bitmap(img);
            img.Dispose();

            // Loaded before the combo is bound, because binding the combo below selects its first
            // screen, and that selection calls LoadVideoSource with this catalogue.
            _devicesSource = Common.LoadVidoeSource();

            // Each consumer gets its own clone, so disposing one picture leaves the others intact.
            _uC_InputPic.BaseMap = (Image)tempImg.Clone();
            _uC_JointPic.BaseMap = (Image)tempImg.Clone();

            _originalBitmap = (Bitmap)tempImg.Clone();

            _uC_PicZoomMove.PanelSize = panel_Display.Size;

            _screenDisplay = new Dictionary<string, ScreenDispaly>();
            this._comSreeen = new Dictionary<string, string>();
            // Builds one entry per screen of each port. Keys such as P1-0 tie the combo's value to
            // _screenDisplay and later to _screenHwInfo.
            foreach (var comm in this._allCommPortLedDisplayDic)
            {
                if (comm.Value != null)
                {
                    for (int i = 0; i < comm.Value.Count; i++)
                    {

                        ScreenDispaly screen = new ScreenDispaly();

                        screen.CommPort = comm.Key;
                        screen.ScreenIndex = i;
                        screen.Led = comm.Value[i];

                        _screenDisplay.Add(screen.GetScreenDisplayKey, screen);
                        this._comSreeen.Add(screen.GetScreenDisplayKey, screen.GetScreenDisplayName(GetCustomMessage("ScreenName", "屏")));
                    }
                }
            }

            // DisplayMember and ValueMember are set before DataSource, so the first selection
            // already carries the Key string that cmb_SelectScreen_SelectedIndexChanged reads.
            // With no screens the panels and tabs are disabled and nothing is read.
            if (this._comSreeen.Count > 0)
            {
                BindingSource source = new BindingSource();
                source.DataSource = this._comSreeen;
                this.cmb_SelectScreen.DisplayMember = "Value";
                this.cmb_SelectScreen.ValueMember = "Key";
                this.cmb_SelectScreen.DataSource = source;
            }
            else
            {
                SetUIEnable(false);
            }
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="langFileName">LCTClient显示的语言文件名字，目的所有控件实现统一格式</param>
        /// <param name="proxyLangName">通过proxy显示的语言文件名字</param>
        public bool UpdateLanguage(String langFileName, String proxyLangName)
        {
            // Applies translated texts to the form's controls, then loads the VideoControl_String
            // table used by GetCustomMessage and hands it to each selector under its own name; the
            // method always returns true.
            _langFileName = langFileName;
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(_langFileName, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(_langFileName, "VideoControl_String", out _hsVideoControl);

            this.uC_SelectRectInputCut.UpdateLanguage("Input", _hsVideoControl);
            this.uC_SelectRectJoint.UpdateLanguage("Joint", _hsVideoControl);
            this.uC_SelectRectOutput.UpdateLanguage("Output", _hsVideoControl);
            return true;
        }

        /// <summary>
        /// 更新字体类型和尺寸
        /// </summary>
        /// <param name="windowFont"></param>
        public bool UpdateFont(Font windowFont)
        {
            // Sets the font, registers the form and every custom child with the adjuster, then
            // scales them all in one UpdateFont call; the method always returns true.
            this.Font = windowFont;

            this._adjusterFontObj.Attach(this);
            this._adjusterFontObj.Attach(this._uC_CutMove);

            this._adjusterFontObj.Attach(this._uC_InputPic);
            this._adjusterFontObj.Attach(this._uC_JointPic);
            this._adjusterFontObj.Attach(this._uC_PicZoomMove);

            this._adjusterFontObj.Attach(uC_SelectRectInputCut);
            this._adjusterFontObj.Attach(uC_SelectRectJoint);
            this._adjusterFontObj.Attach(uC_SelectRectOutput);

            this._adjusterFontObj.UpdateFont(windowFont);

            return true;
        }

        /// <summary>
        /// 当前的发送器发生改变
        /// </summary>
        /// <param name="isTabChanged"></param>
        /// <param name="currentSender"></param>
        private void InputCut_CurrentSenderChanged(bool isTabChanged, int currentSender)
        {
            // Records the new index and syncs the joint and output selectors to it; no preview is
            // redrawn here.
            this._currentSenderIndex = currentSender;
            this.uC_SelectRectJoint.SetCurrentSender(currentSender);
            this.uC_SelectRectOutput.SetCurrentSender(currentSender);
        }

        /// <summary>
        /// 当前的发送器发生改变
        /// </summary>
        /// <param name="isTabChanged"></param>
        /// <param name="currentSender"></param>
        private void Joint_CurrentSenderChanged(bool isTabChanged, int currentSender)
        {
            this._currentSenderIndex = currentSender;
            this.uC_SelectRectJoint.SetCurrentSender(currentSender);
            this.uC_SelectRectOutput.SetCurrentSender(currentSender);
            // Needs a cached read for the current screen. The joint view is moved to this sender's
            // joint rectangle. When that sender has no cut-out picture yet, the view's current
            // result is stored as that picture, so the output tab has an image to show.
            if (this._screenHwInfo != null && this._screenHwInfo.ContainsKey(this._currentScreenKey))
            {
                this._uC_JointPic.SetSelectRect(this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[this._currentSenderIndex].Rect);

                if (this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[this._currentSenderIndex].InterceptBitmap == null)
                {
                    this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[this._currentSenderIndex].InterceptBitmap = _uC_JointPic.GetResultBmp();
                }
                // Passing false refreshes the output side for the same sender without re-running
                // the tab handler.
                Output_CurrentSenderChanged(false,currentSender);
            }
        }

        /// <summary>
        /// 当前的发送器发生改变
        /// </summary>
        /// <param name="isTabChanged"></param>
        /// <param name="currentSender"></param>
        private void Output_CurrentSenderChanged(bool isTabChanged, int currentSender)
        {
            this._currentSenderIndex = currentSender;
            this.uC_SelectRectJoint.SetCurrentSender(currentSender);
            this.uC_SelectRectOutput.SetCurrentSender(currentSender);
            if (this._screenHwInfo != null && this._screenHwInfo.ContainsKey(this._currentScreenKey))
            {
                // Gives the zoom view this sender's real DVI rectangle as its frame before the
                // area inside that frame is set.
                this._uC_PicZoomMove.ScreenRect = this._screenHwInfo[this._currentScreenKey].RealDVIRect[this._currentSenderIndex];
                switch (this._screenHwInfo[this._currentScreenKey].ScreenScalingType)
                {
                    // With scaling off, the output selector shows the screen offset as its
                    // position and the screen resolution as its size, because nothing is scaled.
                    case ScalingMode.Disable:
                        this.uC_SelectRectOutput.SetAreaValue(new Rectangle((int)this._screenHwInfo[this._currentScreenKey].ScreenOffsetX, (int)this._screenHwInfo[this._currentScreenKey].ScreenOffsetY, this._screenHwInfo[this._currentScreenKey].ScreenDPI.Width, this._screenHwInfo[this._currentScreenKey].ScreenDPI.Height));
                        break;
                    default:
                        // In joint mode the sender's cut-out picture is created on demand, as in
                        // Joint_CurrentSenderChanged, and the stored output area is shown.
                        if (this._screenHwInfo[this._currentScreenKey].JointManage.IsSplitJoint)
                        {
                            if (this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[this._currentSenderIndex].InterceptBitmap == null)
                            {
                                this._uC_JointPic.SetSelectRect(this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[this._currentSenderIndex].Rect);
                                this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[this._currentSenderIndex].InterceptBitmap = _uC_JointPic.GetResultBmp();
                            }
                            this._uC_PicZoomMove.SetThisRect(this._screenHwInfo[this._currentScreenKey].OutputAreas[this._currentSenderIndex]);
                        }
                        else if (this._screenHwInfo[this._currentScreenKey].ScreenScalingType == ScalingMode.FullXZoom)
                        {
                            // Full-screen zoom always fills the whole DVI area from the origin,
                            // for example 0,0,1920x1080 for a sender that is 1920x1080.
                            this._uC_PicZoomMove.SetThisRect(new Rectangle(new Point(0, 0), this._screenHwInfo[this._currentScreenKey].RealDVIRect[this._currentSenderIndex].Size));
                        }
                        else
                        {
                            this._uC_PicZoomMove.SetThisRect(this._screenHwInfo[this._currentScreenKey].OutputAreas[this._currentSenderIndex]);
                        }
                        break;
                }
                // Only changes that come from a selector re-run the tab handler; the call from
                // Joint_CurrentSenderChanged passes false.
                if (isTabChanged)
                {
                    tabControl1_SelectedIndexChanged(null, null);
                }
            }
        }

        private void NumInputCutNotifyEvent(object sender, EventArgs e)
        {
            // Mirrors numbers typed in the input-cut selector onto the input preview's selection.
            this._uC_InputPic.SetSelectRect(uC_SelectRectInputCut.GetAreaValue());
        }

        private void NumJointNotifyEvent(object sender, EventArgs e)
        {
            // Mirrors numbers typed in the joint selector onto the joint preview's selection.
            this._uC_JointPic.SetSelectRect(uC_SelectRectJoint.GetAreaValue());
        }

        private void NumOutputNotifyEvent(object sender, EventArgs e)
        {
            Rectangle value = this.uC_SelectRectOutput.GetAreaValue();
            // Needs a cached read for the current screen. With scaling off only the typed position
            // is used and the size is ignored, which moves CutMove. In every other mode the whole
            // rectangle goes to the zoom view.
            if (this._screenHwInfo[this._currentScreenKey].ScreenScalingType == ScalingMode.Disable)
            {
                this._uC_CutMove.SetScreenRect(new Point(value.X, value.Y));
            }
            else
            {
                this._uC_PicZoomMove.SetThisRect(value);
            }
        }

        /// <summary>
        /// 从设备读取数据回调函数
        /// </summary>
        /// <param name="readResultType"></param>
        /// <param name="info"></param>
        private void ReadVideoHandlerCallBack(OperationHardWare.ReadResultType readResultType, ReadHardInfo info)
        {
            // Stays set while the result is applied, so UC_VideoSource_Click ignores source clicks
            // in the meantime. The failure branch and the end of the success branch clear it
            // again.
            _isReadCallBack = true;
            //Invoke 无法跨线程更新UI
            if (!this.InvokeRequired) //不需要调用  Invoke()
            {
                // On failure the editing UI is disabled (the refresh button stays usable when
                // screens exist). A message is shown for Failed, SenderError or ScreenDifferent,
                // and every other result type shows none.
                if (readResultType != OperationHardWare.ReadResultType.Success)
                {
                    
                    SetUIEnable(false);
                    _isReadCallBack = false;
                    switch (readResultType)
                    {
                        case OperationHardWare.ReadResultType.Failed:
                        case OperationHardWare.ReadResultType.SenderError:
                            ShowCustomMessageBox(this, GetCustomMessage("ReadDataError", "同步数据异常!"), "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                            break;
                        case OperationHardWare.ReadResultType.ScreenDifferent:
                            ShowCustomMessageBox(this, GetCustomMessage("ReadScreenDifferentError", "软件与硬件屏体信息不一致，请重新配屏后再试!"), "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                            break;
                    }
                    // Every source button is drawn unselected, because no source is confirmed, and
                    // the progress form opened for the read is closed.
                    foreach (var item in this.panel_Source.Controls)
                    {
                        if (item is UC_VideoSource)
                        {
                            UC_VideoSource uc = item as UC_VideoSource;
                            uc.ChangeSelectUC_VideoSourceStyle(false);
                        }
                    }
                    CloseProcessForm();
                }
                else
                {

                    SetUIEnable(true);
                    // Stores the read result as this screen's cache, replacing any older entry;
                    // the later handlers read and edit this same object.
                    if (this._screenHwInfo.ContainsKey(this._currentScreenKey))
                    {
                        this._screenHwInfo[this._currentScreenKey] = info;
                    }
                    else
                    {
                        this._screenHwInfo.Add(this._currentScreenKey, info);
                    }
                    // Selector limits come from the hardware helper data, replacing the designer
                    // defaults of 128x64 to 3840x1920.
                    uC_SelectRectInputCut.MinAreaHW = this._screenHwInfo[this._currentScreenKey].HelpUIControl.InputCutMinSize;
                    uC_SelectRectJoint.MinAreaHW = this._screenHwInfo[this._currentScreenKey].HelpUIControl.JointMinSize;

                    uC_SelectRectInputCut.MaxAreaHW = this._screenHwInfo[this._currentScreenKey].HelpUIControl.InputCutMaxSize;
                    uC_SelectRectJoint.MaxAreaHW = this._screenHwInfo[this._currentScreenKey].HelpUIControl.JointMaxSize;

                    int wPixel = this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMaxSize.Width;
                    int hPixel = this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMaxSize.Height;
                    
                    // With scaling off, the output minimum is lowered so it does not exceed the
                    // maximum: max 1920x1080 and min 2048x1200 give min 1920x1080. In the scaling
                    // modes the maximum is raised to at least the minimum instead: max 1920x1080
                    // and min 2048x64 give max 2048x1080. The adjusted size is written back into
                    // HelpUIControl.
                    if (this._screenHwInfo[this._currentScreenKey].ScreenScalingType == ScalingMode.Disable)
                    {
                        if (wPixel > this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMinSize.Width)
                        {wPixel = this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMinSize.Width; }
                        if (hPixel > this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMinSize.Height)
                        { hPixel = this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMinSize.Height; }

                        this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMinSize = new Size(wPixel, hPixel);

                        uC_SelectRectOutput.MinAreaHW = new Size(wPixel, hPixel);
                        uC_SelectRectOutput.MaxAreaHW = this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMaxSize;
                    }
                    else
                    {
                        if (wPixel < this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMinSize.Width)
                    { wPixel = this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMinSize.Width; }
                        if (hPixel < this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMinSize.Height)
                    { hPixel = this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMinSize.Height; }

                    uC_SelectRectOutput.MinAreaHW = this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMinSize;
                        this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMaxSize = new Size(wPixel, hPixel);
                    uC_SelectRectOutput.MaxAreaHW = new Size(wPixel, hPixel);
                    }

                    // Highlights the button whose Tag, set from the source type in
                    // LoadVideoSource, matches the input source that was read, and shows that
                    // button's label on the input preview.
                    foreach (var item in this.panel_Source.Controls)
                    {
                        if (!(item is UC_VideoSource)) { return; }
                        if (Convert.ToString(((UC_VideoSource)item).Tag) == this._screenHwInfo[this._currentScreenKey].InputSource.ToString())
                        {
                            ((UC_VideoSource)item).ChangeSelectUC_VideoSourceStyle(true);
                            this._uC_InputPic.DisplaySource = ((UC_VideoSource)item).LabelText;
                        }
                        else
                        {
                            ((UC_VideoSource)item).ChangeSelectUC_VideoSourceStyle(false);
                        }
                    }
                    this.lb_InputWidthValue.Text = this._screenHwInfo[this._currentScreenKey].InputDPI.Width.ToString();
                    this.lb_InputHeightValue.Text = this._screenHwInfo[this._currentScreenKey].InputDPI.Height.ToString();
                    // SourceRate is divided by 100 with integer division, so 6000 shows as 60 and
                    // 5994 as 59.
                    this.lb_FreqValue.Text = (this._screenHwInfo[this._currentScreenKey].SourceRate / 100).ToString();


                    // The input preview is cleared and given the input resolution before any
                    // selection is drawn on it.
                    this._uC_InputPic.ClearDraw();

                    this._uC_InputPic.InputSize = this._screenHwInfo[this._currentScreenKey].InputDPI;
                    this._uC_InputPic.MinSize = this._screenHwInfo[this._currentScreenKey].HelpUIControl.InputCutMinSize;
                    // A fresh copy of the template replaces the output picture, and the old one is
                    // disposed only after the reference has been swapped; CutMove is pointed at
                    // the new picture further down.
                    var oldOutputBitmap = this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputBitmap;
                    this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputBitmap = (Bitmap)this._originalBitmap.Clone();
                    if (oldOutputBitmap != null)
                    { oldOutputBitmap.Dispose(); }

                    // Disable allows neither a cut nor a reset. FullXZoom also allows neither and
                    // forces the selection to the whole input, for example 0,0,1920x1080. Any
                    // other mode allows both cutting and reset.
                    switch (this._screenHwInfo[this._currentScreenKey].ScreenScalingType)
                    {
                        case ScalingMode.Disable:
                            this._uC_InputPic.IsSupportCut = false;
                            this._uC_InputPic.CanReset = false;
                        break;
                        case ScalingMode.FullXZoom:
                            this._uC_InputPic.IsSupportCut = false;
                            this._uC_InputPic.SetSelectRect(new Rectangle(new Point(0, 0), this._screenHwInfo[this._currentScreenKey].InputDPI));
                            this._uC_InputPic.CanReset = false;
                            break;
                        default:
        
                            this._uC_InputPic.IsSupportCut = true;
                            this._uC_InputPic.CanReset = true;
                               
                            break;
                    }
                 
                    // In joint mode the joint preview is sized to the joint totals rather than to
                    // the input resolution, and it shows the input source name.
                    if (this._screenHwInfo[this._currentScreenKey].JointManage != null && this._screenHwInfo[this._currentScreenKey].JointManage.IsSplitJoint)
                    {
                        this._uC_JointPic.MinSize = this._screenHwInfo[this._currentScreenKey].HelpUIControl.JointMinSize;
                        this._uC_JointPic.InputSize = new Size(this._screenHwInfo[this._currentScreenKey].JointManage.TotalX, this._screenHwInfo[this._currentScreenKey].JointManage.TotalY);
                        this._uC_JointPic.DisplaySource = this._screenHwInfo[this._currentScreenKey].InputSource.ToString();
                        // Every other sender is visited first. While its joint rectangle is
                        // applied and its missing cut-out picture is captured, _currentSenderIndex
                        // points at that sender. The saved index is then restored and applied
                        // last, so each sender gets a picture and the preview ends on the current
                        // sender. Senders that already have a picture keep it.
                        int temp = this._currentSenderIndex;
                        foreach (var item in this._currentSenderList)
                        {
                            int senderIndex = item;
                            if(senderIndex==temp)
                            { continue; }
                            this._currentSenderIndex = senderIndex;

                            this._uC_JointPic.SetSelectRect(this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[senderIndex].Rect);

                            if (this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[senderIndex].InterceptBitmap == null)
                            {
                                this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[senderIndex].InterceptBitmap = _uC_JointPic.GetResultBmp();
                            }
                        }
                        this._currentSenderIndex = temp;
                        this._uC_JointPic.SetSelectRect(this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[this._currentSenderIndex].Rect);

                        if (this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[this._currentSenderIndex].InterceptBitmap == null)
                        {
                            this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[this._currentSenderIndex].InterceptBitmap = _uC_JointPic.GetResultBmp();
                        }
                    }
                    else
                    {
                        // Without joint, the input cut rectangle is applied and its picture is
                        // captured when missing; with scaling off nothing is applied.
                        switch (this._screenHwInfo[this._currentScreenKey].ScreenScalingType)
                        {
                            case ScalingMode.Disable:
                                break;
                            default:
                                this._uC_InputPic.SetSelectRect(this._screenHwInfo[this._currentScreenKey].InputInterceptInfo.Rect);
                                if (this._screenHwInfo[this._currentScreenKey].InputInterceptInfo.InterceptBitmap == null)
                                {
                                    this._screenHwInfo[this._currentScreenKey].InputInterceptInfo.InterceptBitmap = _uC_InputPic.GetResultBmp();
                                }
                                break;
                        }
                    }
                    // The shown totals are capped at 8192, the numeric boxes' designer Maximum: a
                    // TotalX of 10000 shows as 8192 while JointManage keeps 10000.
                    if (this._screenHwInfo[this._currentScreenKey].JointManage.TotalX > 8192)
                    {
                        num_JointSumWidth.Value = 8192;
                    }
                    else
                    {
                        num_JointSumWidth.Value = this._screenHwInfo[this._currentScreenKey].JointManage.TotalX;
                    }

                    if (this._screenHwInfo[this._currentScreenKey].JointManage.TotalY > 8192)
                    {
                        num_JointSumHeight.Value = 8192;
                    }
                    else
                    {
                        num_JointSumHeight.Value = this._screenHwInfo[this._currentScreenKey].JointManage.TotalY;
                    }
                

                    // CutMove receives the size flags, the output picture and the map size that
                    // govern how it draws and limits the offset.
                    this._uC_CutMove.IsScreenHeightBig = this._screenHwInfo[this._currentScreenKey].HelpUIControl.IsScreenHeightBig;
                    this._uC_CutMove.IsScreenWidthBig = this._screenHwInfo[this._currentScreenKey].HelpUIControl.IsScreenWidthBig;
                    this._uC_CutMove.BitImage = this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputBitmap;
                    this._uC_CutMove.ScreenMapSize = this._screenHwInfo[this._currentScreenKey].HelpUIControl.InputMapSize;

                    // When the screen is wider than the map, a negative hardware offset is stored
                    // as its positive value, so -200 becomes 200. _uC_CutMove_ChangedAreaEvent
                    // negates it again before writing. The height check below works the same way
                    // for Y.
                    if (this._screenHwInfo[this._currentScreenKey].HelpUIControl.IsScreenWidthBig)
                    {
                        if (this._screenHwInfo[this._currentScreenKey].ScreenOffsetX < 0)
                        {
                            this._screenHwInfo[this._currentScreenKey].ScreenOffsetX = (Int16)(-this._screenHwInfo[this._currentScreenKey].ScreenOffsetX);
                        }
                    }

                    if (this._screenHwInfo[this._currentScreenKey].HelpUIControl.IsScreenHeightBig)
                    {
                        if (this._screenHwInfo[this._currentScreenKey].ScreenOffsetY < 0)
                        {
                            this._screenHwInfo[this._currentScreenKey].ScreenOffsetY = (Int16)(-this._screenHwInfo[this._currentScreenKey].ScreenOffsetY);
                        }
                    }

                    // The offset rectangle takes the stored offset as its position and the current
                    // sender's DVI size as its size.
                    this._uC_CutMove.ScreenRect = new Rectangle((int)this._screenHwInfo[this._currentScreenKey].ScreenOffsetX, (int)this._screenHwInfo[this._currentScreenKey].ScreenOffsetY, this._screenHwInfo[this._currentScreenKey].RealDVIRect[this._currentSenderIndex].Width, this._screenHwInfo[this._currentScreenKey].RealDVIRect[this._currentSenderIndex].Height);

                    // The zoom view gets the possibly adjusted output minimum computed above and
                    // the current sender's DVI frame.
                    this._uC_PicZoomMove.MinSize = this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMinSize;

                    this._uC_PicZoomMove.ScreenRect = this._screenHwInfo[this._currentScreenKey].RealDVIRect[this._currentSenderIndex];
                    // IsChanged is false only in full-screen zoom, where the output area is fixed
                    // to the whole DVI rectangle.
                    if (this._screenHwInfo[this._currentScreenKey].ScreenScalingType == ScalingMode.FullXZoom)
                    { this._uC_PicZoomMove.IsChanged = false; }
                    else
                    { this._uC_PicZoomMove.IsChanged = true; }

                    // Recomputes the enabled and checked flags from the new mode and pushes them
                    // to the bound controls.
                    this.SetControlDisplay(this._screenHwInfo[this._currentScreenKey].ScreenScalingType, this._screenHwInfo[this._currentScreenKey].JointManage.IsSplitJoint);

                    
                    // In joint mode the joint tab is selected briefly and then the old tab again.
                    // Each change raises SelectedIndexChanged, so the joint preview is set up for
                    // the new data before the old tab is redrawn. If the joint tab is already
                    // selected, or joint is off, the handler is called directly, because setting
                    // the same index raises no event.
                    int oldTabIndex = this.tabControl_VideoSetting.SelectedIndex;
                    if (this._screenHwInfo[this._currentScreenKey].JointManage.IsSplitJoint && oldTabIndex != 2)
                    {
                        this.tabControl_VideoSetting.SelectedIndex = 2;
                        this.tabControl_VideoSetting.SelectedIndex = oldTabIndex;
                    }
                    else
                    {
                        this.tabControl1_SelectedIndexChanged(null, null);
                    }

                    // Ends the busy state and closes the progress form opened for this read.
                    _isReadCallBack = false;
                    CloseProcessForm();
                }
            }
            else
            {
                // When called from another thread, the progress form is closed first. The code
                // then waits for the window handle, giving up after ten delays, and re-runs the
                // whole call on the UI thread through Invoke. If the handle never appears, the
                // result is dropped and the busy flag is cleared.
                int num = 0;
                CloseProcessForm();
                while (!this.IsHandleCreated)
                {
                    num++;
                    if (num > 10)
                    {
                        _isReadCallBack = false;
                        return;
                    }
                    CustomTransform.Delay(200, 2);
                }
                this.Invoke(new MethodInvoker(() =>
                    {
                        ReadVideoHandlerCallBack(readResultType, info);
                    }));
            }
        }

        

        /// <summary>
        /// 完成矩形选择之后返回的结果
        /// </summary>
        /// <param name="rect">表示用户拖动获取到选择之后的矩形区域</param>
        /// <param name="bit">表示感兴趣区域的位图，可以使用bit.Dispose()；
        /// <para>提示，如果是切换了图片，最后要记得删除之前的旧图片</para></param>
        void _uC_InputPic_FinishResultEvent(Rectangle rect, Bitmap bit)
        {
            //Invoke 无法跨线程更新UI
            if (!this.InvokeRequired) //不需要调用  Invoke()
            {
                // Needs a cached read for the current screen; the input cut record is created on
                // first use.
                if (this._screenHwInfo == null || !this._screenHwInfo.ContainsKey(this._currentScreenKey))
                { return; }

                if (this._screenHwInfo[this._currentScreenKey].InputInterceptInfo == null)
                { this._screenHwInfo[this._currentScreenKey].InputInterceptInfo = new InterceptInfo(); }

                // Only the non-joint scaling modes keep an input cut. With scaling off or joint
                // on, the result is ignored and the passed bitmap is not stored.
                switch (this._screenHwInfo[this._currentScreenKey].ScreenScalingType)
                {
                    case ScalingMode.Disable:
                        break;
                    default:
                        if (!this._screenHwInfo[this._currentScreenKey].JointManage.IsSplitJoint)
                        {
                            //参数有效
                            if (!IsRectEqual(rect, this._screenHwInfo[this._currentScreenKey].InputInterceptInfo.Rect))
                            {
                                // The hardware is written only when the rectangle differs from the
                                // stored one, and always with sender 0, so repeating the same
                                // selection sends nothing.
                                this._screenHwInfo[this._currentScreenKey].InputInterceptInfo.Rect = rect;
                                this._operationHW.WriteVideoInputCut(this._screenDisplay[this._currentScreenKey].CommPort, 0, rect);
                            }
                            // The form keeps the returned bitmap: the previous picture is disposed
                            // and replaced even when the rectangle is unchanged. The new picture
                            // also becomes the zoom view's source for the output tab.
                            if (this._screenHwInfo[this._currentScreenKey].InputInterceptInfo.InterceptBitmap != null)
                            { this._screenHwInfo[this._currentScreenKey].InputInterceptInfo.InterceptBitmap.Dispose(); }
                            this._screenHwInfo[this._currentScreenKey].InputInterceptInfo.InterceptBitmap = bit;
                            uC_SelectRectInputCut.SetAreaValue(rect);
                            this._uC_PicZoomMove.OriginalMap = bit;
                        }
                        break;
                }
            }
            else
            {
                // Same hand-off as in ReadVideoHandlerCallBack: wait up to ten delays for the
                // handle, then re-run on the UI thread; otherwise the event is dropped.
                int num = 0;
                while (!this.IsHandleCreated)
                {
                    num++;
                    if (num > 10)
                    {
                        return;
                    }
                    CustomTransform.Delay(200, 2);
                }
                this.Invoke(new MethodInvoker(() =>
                    {
                        _uC_InputPic_FinishResultEvent(rect, bit);
                    }));

            }
        }

        /// <summary>
        /// 显示的区域会随着鼠标移动而变化
        /// </summary>
        /// <param name="rect">表示客户希望映射到屏体上面的位置</param>
        /// <param name="bit">表示客户希望映射到屏体上面的图片，默认是输入源全部尺寸图片</param>
        void _uC_InputPic_SelectAreaChangedEvent(Rectangle rect, Bitmap bit)
        {
            //Invoke 无法跨线程更新UI
            if (!this.InvokeRequired) //不需要调用  Invoke()
            {
                // While dragging, only the numeric selector follows the rectangle; writing happens
                // in FinishResultEvent.
                uC_SelectRectInputCut.SetAreaValue(rect);
            }
            else
            {
                // Same handle wait and Invoke hand-off as the other handlers; if the handle never
                // appears, the update is dropped.
                int num = 0;
                while (!this.IsHandleCreated)
                {
                    num++;
                    if (num > 10)
                    {
                        return;
                    }
                    CustomTransform.Delay(200, 2);
                }
                this.Invoke(new MethodInvoker(() =>
                    {
                        _uC_InputPic_SelectAreaChangedEvent(rect, bit);
                    }));

            }
        }

        /// <summary>
        /// 完成矩形选择之后返回的结果
        /// </summary>
        /// <param name="rect">表示用户拖动获取到选择之后的矩形区域</param>
        /// <param name="bit">表示感兴趣区域的位图，可以使用bit.Dispose()；
        /// <para>提示，如果是切换了图片，最后要记得删除之前的旧图片</para></param>
        void _uC_JointPic_FinishResultEvent(Rectangle rect, Bitmap bit)
        {
            //Invoke 无法跨线程更新UI
            if (!this.InvokeRequired) //不需要调用  Invoke()
            {
                // Needs a cached read for the current screen, and creates any missing joint
                // structures before indexing them.
                if (this._screenHwInfo == null || !this._screenHwInfo.ContainsKey(this._currentScreenKey))
                { return; }

                if (this._screenHwInfo[this._currentScreenKey].JointManage == null)
                { this._screenHwInfo[this._currentScreenKey].JointManage = new JointManager(); }

                if (this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects == null)
                { this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects = new Dictionary<int, InterceptInfo>(); }
                
                if (this._screenHwInfo[this._currentScreenKey].JointManage.IsSplitJoint)
                {
                    // Only a rectangle that differs from the stored one for this sender is stored
                    // and sent.
                    if (!IsRectEqual(rect, this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[this._currentSenderIndex].Rect))
                    {
                        this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[this._currentSenderIndex].Rect = rect;

                        // This sender's output size follows the joint rectangle, capped at the DVI
                        // size and then raised to the output minimum. A 2500x600 joint area with a
                        // 1920x1080 DVI and a 128x64 minimum gives a 1920x600 output at 0,0. The
                        // minimum is applied last, so it wins over the DVI cap.
                        int XSnapshot = 0;
                        int YSnapshot = 0;
                        XSnapshot = rect.Width;
                        YSnapshot = rect.Height;
                        if (XSnapshot > this._screenHwInfo[this._currentScreenKey].RealDVIRect[this._currentSenderIndex].Width)
                        {
                            XSnapshot = this._screenHwInfo[this._currentScreenKey].RealDVIRect[this._currentSenderIndex].Width;
                        }
                        if (YSnapshot > this._screenHwInfo[this._currentScreenKey].RealDVIRect[this._currentSenderIndex].Height)
                        {
                            YSnapshot = this._screenHwInfo[this._currentScreenKey].RealDVIRect[this._currentSenderIndex].Height;
                        }
                        if (XSnapshot < this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMinSize.Width)
                        {
                            XSnapshot = this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMinSize.Width;
                        }
                        if (YSnapshot < this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMinSize.Height)
                        {
                            YSnapshot = this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputMinSize.Height;
                        }

                        this._screenHwInfo[this._currentScreenKey].OutputAreas[this._currentSenderIndex] = new Rectangle(0, 0, XSnapshot, YSnapshot);
                        // Writes the joint data for this one sender only, whereas
                        // Num_JointSum_ChangedEvent and MosaicDataChanged write it for the whole
                        // sender list.
                        this._operationHW.WriteVideoMosaicData(this._screenDisplay[this._currentScreenKey].CommPort, (byte)this._currentSenderIndex, this._screenHwInfo[this._currentScreenKey].JointManage);
                    }
                    // The sender's previous cut-out picture is disposed and replaced. The new one
                    // becomes the zoom view's source, and the selector shows the final rectangle.
                    if (this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[this._currentSenderIndex].InterceptBitmap != null)
                    { this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[this._currentSenderIndex].InterceptBitmap.Dispose(); }
                    this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[this._currentSenderIndex].InterceptBitmap = bit;
                    uC_SelectRectJoint.SetAreaValue(rect);
                    this._uC_PicZoomMove.OriginalMap = bit;  
                }

            }
            else
            {
                int num = 0;
                while (!this.IsHandleCreated)
                {
                    num++;
                    if (num > 10)
                    {
                        return;
                    }
                    CustomTransform.Delay(200, 2);
                }
                this.Invoke(new MethodInvoker(() =>
                    {
                        _uC_JointPic_FinishResultEvent(rect, bit);
                    }));

            }
        }

        /// <summary>
        /// 显示的区域会随着鼠标移动而变化
        /// </summary>
        /// <param name="rect">表示客户希望映射到屏体上面的位置</param>
        /// <param name="bit">表示客户希望映射到屏体上面的图片，默认是输入源全部尺寸图片</param>
        void _uC_JointPic_SelectAreaChangedEvent(Rectangle rect, Bitmap bit)
        {
            //Invoke 无法跨线程更新UI
            if (!this.InvokeRequired) //不需要调用  Invoke()
            {
                // Mirrors the dragged rectangle into the joint selector only; writing happens in
                // FinishResultEvent.
                uC_SelectRectJoint.SetAreaValue(rect);
            }
            else
            {
                int num = 0;
                while (!this.IsHandleCreated)
                {
                    num++;
                    if (num > 10)
                    {
                        return;
                    }
                    CustomTransform.Delay(200, 2);
                }
                this.Invoke(new MethodInvoker(() =>
                    {
                        _uC_JointPic_SelectAreaChangedEvent(rect, bit);
                    }));

            }
        }

        void _uC_PicZoomMove_SetRealAreaEvent(object sender, UC_PicZoomMove.RealAreaEventArgs Args)
        {
            //Invoke 无法跨线程更新UI
            if (!this.InvokeRequired) //不需要调用  Invoke()
            {
                // Ignored when there is no cached read or scaling is off, because CutMove handles
                // the output in that mode.
                if (this._screenHwInfo == null || !this._screenHwInfo.ContainsKey(this._currentScreenKey) || this._screenHwInfo[this._currentScreenKey].ScreenScalingType == ScalingMode.Disable)
                { return; }

                if (this._screenHwInfo[this._currentScreenKey].OutputAreas == null)
                { this._screenHwInfo[this._currentScreenKey].OutputAreas = new Dictionary<int, Rectangle>(); }


                // IsSend marks a result meant for the hardware. The output area is stored and
                // written for the current sender only when it differs from the stored one, while
                // the selector is updated in every case.
                if (Args.IsSend)
                {
                    if (!IsRectEqual(Args.RealRect, this._screenHwInfo[this._currentScreenKey].OutputAreas[this._currentSenderIndex]))
                    {
                        this._screenHwInfo[this._currentScreenKey].OutputAreas[this._currentSenderIndex] = Args.RealRect;
                        this._operationHW.WriteVideoWindowRect(this._screenDisplay[this._currentScreenKey].CommPort, (byte)this._currentSenderIndex, Args.RealRect);
                    }
                }

                uC_SelectRectOutput.SetAreaValue(Args.RealRect);
            }
            else
            {
                int num = 0;
                while (!this.IsHandleCreated)
                {
                    num++;
                    if (num > 10)
                    {
                        return;
                    }
                    CustomTransform.Delay(200, 2);
                }
                this.Invoke(new MethodInvoker(() =>
                    {
                        _uC_PicZoomMove_SetRealAreaEvent(sender, Args);
                    }));

            }
        }

        void _uC_CutMove_ChangedAreaEvent(bool isSend, Rectangle rect)
        {
            //Invoke 无法跨线程更新UI
            if (!this.InvokeRequired) //不需要调用  Invoke()
            {

                if (isSend)
                {
                    // An unchanged offset returns early, which also skips updating the selector.
                    if (this._screenHwInfo[this._currentScreenKey].ScreenOffsetX == (short)rect.X && this._screenHwInfo[this._currentScreenKey].ScreenOffsetY == (short)rect.Y)
                    { return; }
                    // The offset is stored in its on-screen, positive form; the value sent to the
                    // hardware is derived below.
                    this._screenHwInfo[this._currentScreenKey].ScreenOffsetX = (short)rect.X;
                    this._screenHwInfo[this._currentScreenKey].ScreenOffsetY = (short)rect.Y;

                    Int16 tempX = 0;
                    Int16 tempY = 0;
                    // When the screen is wider than the map, a positive X is sent negated and a
                    // negative X as it is, so 300 is sent as -300. Otherwise a negative X is
                    // clamped to 0, so -50 is sent as 0. Y follows the same rule using the height
                    // flag.
                    if (this._screenHwInfo[this._currentScreenKey].HelpUIControl.IsScreenWidthBig)
                    {
                        if (rect.X > 0)
                        { tempX = (Int16)(-rect.X); }
                        else
                        { tempX = (Int16)rect.X; }
                    }
                    else
                    {
                        tempX = (Int16)rect.X;
                        if (tempX < 0)
                        { tempX = 0; }
                    }
                    if (this._screenHwInfo[this._currentScreenKey].HelpUIControl.IsScreenHeightBig)
                    {
                        if (rect.Y > 0)
                        { tempY = (Int16)(-rect.Y); }
                        else
                        { tempY = (Int16)rect.Y; }
                    }
                    else
                    {
                        tempY = (Int16)rect.Y;
                        if (tempY < 0)
                        { tempY = 0; }
                    }
                    // The offset is written with sender byte 0, not once per sender.
                    this._operationHW.WriteVideoOffset(this._screenDisplay[this._currentScreenKey].CommPort, (byte)0, tempX, tempY);
                }
                // Without isSend the selector still follows the dragged rectangle, and nothing is
                // stored.
                uC_SelectRectOutput.SetAreaValue(rect);
            }
            else
            {
                int num = 0;
                while (!this.IsHandleCreated)
                {
                    num++;
                    if (num > 10)
                    {
                        return;
                    }
                    CustomTransform.Delay(200, 2);
                }
                this.Invoke(new MethodInvoker(() =>
                    {
                        _uC_CutMove_ChangedAreaEvent(isSend, rect);
                    }));

            }
        }

        /// <summary>
        /// 点击tabPage页面之后触发事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Case values follow the order in which the tabs were added: 0 input, 1 output, 2
            // joint. Every case reads the current screen's entry, so a cached read must exist
            // before this runs.
            switch (this.tabControl_VideoSetting.SelectedIndex)
            {
                case 0:
                    this._uC_InputPic.MinSize = this._screenHwInfo[this._currentScreenKey].HelpUIControl.InputCutMinSize;
                    this._uC_InputPic.InputSize = this._screenHwInfo[this._currentScreenKey].InputDPI;
                    this._uC_InputPic.Visible = true;
                    // The input cut is offered only when scaling is on and joint is off; otherwise
                    // the preview shows the source without a selection.
                    if (this._screenHwInfo[this._currentScreenKey].ScreenScalingType == ScalingMode.Disable || this._screenHwInfo[this._currentScreenKey].JointManage.IsSplitJoint)
                    {
                        this._uC_InputPic.IsSupportCut = false;
                        this._uC_InputPic.ClearDraw();
                    }
                    else
                    {
                        this._uC_InputPic.IsSupportCut = true;
                        this._uC_InputPic.SetSelectRect(this._screenHwInfo[this._currentScreenKey].InputInterceptInfo.Rect);
                    }

                    this._uC_JointPic.Visible = false;
                    this._uC_PicZoomMove.Visible = false;
                    this._uC_CutMove.Visible = false;
                    break;
                case 2:
                    // The joint preview is sized to the joint totals, and it shows the current
                    // sender's joint rectangle only in joint mode.
                    this._uC_JointPic.MinSize = this._screenHwInfo[this._currentScreenKey].HelpUIControl.JointMinSize;
                    this._uC_JointPic.InputSize = new Size(this._screenHwInfo[this._currentScreenKey].JointManage.TotalX, this._screenHwInfo[this._currentScreenKey].JointManage.TotalY);
                    this._uC_JointPic.Visible = true;

                    if (!this._screenHwInfo[this._currentScreenKey].JointManage.IsSplitJoint)
                    {
                        this._uC_JointPic.IsSupportCut = false;
                        this._uC_JointPic.ClearDraw();
                    }
                    else
                    {
                        this._uC_JointPic.IsSupportCut = true;
                        this._uC_JointPic.SetSelectRect(this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[this._currentSenderIndex].Rect);
                    }
                  
                    this._uC_InputPic.Visible = false;
                    this._uC_PicZoomMove.Visible = false;
                    this._uC_CutMove.Visible = false;
                    break;
                case 1:
                    this._uC_InputPic.Visible = false;
                    this._uC_JointPic.Visible = false;
                    switch (this._screenHwInfo[this._currentScreenKey].ScreenScalingType)
                    {
                        // With scaling off, the output is the screen resolution placed at the
                        // offset. Only the position is editable, and CutMove replaces the zoom
                        // view.
                        case ScalingMode.Disable:
                            this.uC_SelectRectOutput.SetAreaValue(new Rectangle((int)this._screenHwInfo[this._currentScreenKey].ScreenOffsetX, (int)this._screenHwInfo[this._currentScreenKey].ScreenOffsetY, this._screenHwInfo[this._currentScreenKey].ScreenDPI.Width, this._screenHwInfo[this._currentScreenKey].ScreenDPI.Height));
                            this.uC_SelectRectOutput.SetSizeEnable(false);
                            this._uC_PicZoomMove.Visible = false;
                            this._uC_CutMove.Visible = true;
                            break;
                        default:
                            // The zoom view's source picture depends on the mode. Joint mode uses
                            // the sender's joint cut-out. Full-screen zoom uses the full output
                            // picture, with the area fixed to the screen resolution at 0,0.
                            // Otherwise the input cut-out is used.
                            if (this._screenHwInfo[this._currentScreenKey].JointManage.IsSplitJoint)
                            {
                                this._uC_PicZoomMove.SetThisRect(this._screenHwInfo[this._currentScreenKey].OutputAreas[this._currentSenderIndex]);
                                this._uC_PicZoomMove.OriginalMap = this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[this._currentSenderIndex].InterceptBitmap;

                            }
                            else if (this._screenHwInfo[this._currentScreenKey].ScreenScalingType == ScalingMode.FullXZoom)
                            {
                                this._uC_PicZoomMove.SetThisRect(new Rectangle(new Point(0, 0), this._screenHwInfo[this._currentScreenKey].ScreenDPI.Size));
                                this._uC_PicZoomMove.OriginalMap = this._screenHwInfo[this._currentScreenKey].HelpUIControl.OutputBitmap;
                            }
                            else
                            {
                                this._uC_PicZoomMove.SetThisRect(this._screenHwInfo[this._currentScreenKey].OutputAreas[this._currentSenderIndex]);
                        
                                this._uC_PicZoomMove.OriginalMap = this._screenHwInfo[this._currentScreenKey].InputInterceptInfo.InterceptBitmap;
                            }

                            this.uC_SelectRectOutput.SetSizeEnable(true);
                            this._uC_PicZoomMove.Visible = true;
                            this._uC_CutMove.Visible = false;
                            break;
                    }
                    break;
            }
        }

        /// <summary>  
        /// 当Panel大小发生变化时发生的事件  
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param>
        private void panel_Display_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the zoom view's drawing area equal to the panel, which the zoom view needs
            // because it is not docked.
            this._panelSize = this.panel_Display.Size;

            this._uC_PicZoomMove.PanelSize = this.panel_Display.Size;
        }

        /// <summary>  
        /// 选择屏体之后的动作  
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param>
        private void cmb_SelectScreen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when the selected key differs from the current one, so re-selecting the
            // same screen reads nothing.
            if (_currentScreenKey != this.cmb_SelectScreen.SelectedValue.ToString())
            {
                this._currentScreenKey = this.cmb_SelectScreen.SelectedValue.ToString();
                // If the port's device is not in EquipmentTable, the key still changes but no
                // sources are loaded and nothing is read.
                if (_proxy.EquipmentTable.ContainsKey(_screenDisplay[_currentScreenKey].CommPort))
                {
                    // The card type name derived from ModuleID picks the catalogue entry.
                    // HWRefresh(false, true) reuses a cached read of this screen when one exists
                    // and otherwise starts a new read.
                    var type = CustomTransform.ModelIdToNSCarType((int)_proxy.EquipmentTable[_screenDisplay[_currentScreenKey].CommPort].ModuleID).ToString();
                    LoadVideoSource(type);
                    HWRefresh(false,true);
                }
            }
        }

        /// <summary>
        /// 加载对应设备的视频源
        /// </summary>
        /// <param name="devicesName"></param>
        private void LoadVideoSource(string devicesName)
        {
            // A device type missing from the catalogue falls back to the NovaProHD entry.
            if (!isFindDiveceSource(devicesName, _devicesSource.Keys))
            {
                devicesName = "NovaProHD";
            }
            // Controls are disposed from the last index down, each button's image after the
            // button. Disposing a child removes it from the collection, so a forward loop would
            // skip entries. Clear then empties whatever is left.
            for (int i = this.panel_Source.Controls.Count - 1; i >= 0; i--)
            {
                UC_VideoSource oldSource = this.panel_Source.Controls[i] as UC_VideoSource;
                Image oldImage = oldSource != null ? oldSource.SourceImage : null;
                this.panel_Source.Controls[i].Dispose();
                if (oldImage != null)
                { oldImage.Dispose(); }
            }
            this.panel_Source.Controls.Clear();
            List<string> names = Common.GetVideoSourceNamesByDevicesName(devicesName, _devicesSource);


            // Buttons are laid out in a row, each 10 pixels right of the previous button's right
            // edge; with 80-pixel-wide buttons they land at x 10, 100 and 190.
            const int Xoffset = 10;
            int x = 0;
            int width = 0;
            for (int i = 0; i < names.Count; i++)
            {
                VedioSourceType type = _devicesSource[devicesName][names[i]];

                UC_VideoSource uc = new UC_VideoSource();
                uc.Location = new Point(x + width + Xoffset, 5);
                // Tag holds the source type as text; ReadVideoHandlerCallBack and
                // UC_VideoSource_Click compare it with the name of the input source.
                uc.Tag = type.Type.ToString();
                // Images are opened from Common's path pattern and disposed the next time the
                // buttons are rebuilt.
                uc.SourceImage = Image.FromFile(string.Format(Common.VIDEO_RESOURCE_IMG_NAME, type.ImageName));
                uc.LabelText = names[i];

                uc.UC_VideoSourceClickEvent += new UC_VideoSource.UC_VideoSourceEventHandler(UC_VideoSource_Click);
                x = uc.Location.X;
                width = uc.Size.Width;
                uc.UpDataFont(new Font("Arial", 7.5f));
                this.panel_Source.Controls.Add(uc);
            }
        }

        /// <summary>  
        /// 选择视频源  
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param> 
        void UC_VideoSource_Click(object sender, UC_VideoSourceEventArgs e)
        {
            if (this._screenHwInfo == null || !this._screenHwInfo.ContainsKey(this._currentScreenKey))
            { return; }

            // Clicks are ignored while a read result is being applied.
            if (_isReadCallBack)
            {
                return;
            }
            // Only a different source is acted on. The tag is parsed case-insensitively into
            // InputVedioSourceType, and the write and re-read run on a background thread. The
            // modal progress form holds the UI until the re-read closes it.
            if (e.Tag.ToString() != this._screenHwInfo[this._currentScreenKey].InputSource.ToString())
            {
                this._screenHwInfo[this._currentScreenKey].InputSource = (InputVedioSourceType)Enum.Parse(typeof(InputVedioSourceType), e.Tag.ToString(), true);
                DataChangedRefreshAsync(new DataChangedRefreshHandler(InputVideoChanged));
                ShowProcessForm(GetCustomMessage("ChangedInputSourceMode", "切换模式后同步数据..."), false);

            }
        }

        /// <summary>
        /// 启用缩放，参数发生变化重新发送参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_IsEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Maps the two checkboxes to one mode: checked together with full zoom gives
            // FullXZoom, checked alone gives CustomZoom, and unchecked gives Disable. Each branch
            // writes only when the stored mode differs, so repeated events with the same state
            // send nothing.
            if (this.chk_IsEnable.Checked)
            {
                if (this.chk_FullZoom.Checked)
                {
                    if (this._screenHwInfo[this._currentScreenKey].ScreenScalingType != ScalingMode.FullXZoom)
                    {
                        this._screenHwInfo[this._currentScreenKey].ScreenScalingType = ScalingMode.FullXZoom;
                        DataChangedRefreshAsync(new DataChangedRefreshHandler(ScalingModeChanged));
                        ShowProcessForm(GetCustomMessage("ChangedFullMode", "切换模式后同步数据..."), false);
                    }
                }
                else
                {
                    if (this._screenHwInfo[this._currentScreenKey].ScreenScalingType != ScalingMode.CustomZoom)
                    {
                        this._screenHwInfo[this._currentScreenKey].ScreenScalingType = ScalingMode.CustomZoom;
                        DataChangedRefreshAsync(new DataChangedRefreshHandler(ScalingModeChanged));
                        ShowProcessForm(GetCustomMessage("ChangedCustomMode", "切换模式后同步数据..."), false);
                    }
                }
            }
            else
            {
                if (this._screenHwInfo[this._currentScreenKey].ScreenScalingType != ScalingMode.Disable)
                {
                    this._screenHwInfo[this._currentScreenKey].ScreenScalingType = ScalingMode.Disable;
                    DataChangedRefreshAsync(new DataChangedRefreshHandler(ScalingModeChanged));
                    ShowProcessForm(GetCustomMessage("ChangedDisableMode", "切换模式后同步数据..."), false);

                }
            }
            // Keeps the bound flag equal to the box before the bindings are re-read.
            this._uiControlInfo.IsScalingChecked = this.chk_IsEnable.Checked;
            ResetBindingSource();
        }



        /// <summary>
        /// 全屏缩放，参数发生变化重新发送参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_FullZoom_CheckedChanged(object sender, EventArgs e)
        {
            this._uiControlInfo.IsFullScalingChecked = this.chk_FullZoom.Checked;

            // Full-screen zoom only switches between FullXZoom and CustomZoom; when scaling is
            // disabled the box changes the flag but writes nothing.
            if (this.chk_FullZoom.Checked)
            {
                if (this._screenHwInfo[this._currentScreenKey].ScreenScalingType == ScalingMode.CustomZoom)
                {
                    this._screenHwInfo[this._currentScreenKey].ScreenScalingType = ScalingMode.FullXZoom;
                    DataChangedRefreshAsync(new DataChangedRefreshHandler(ScalingModeChanged));
                    ShowProcessForm(GetCustomMessage("ChangedFullMode", "切换模式后同步数据..."), false);
                }
            }
            else
            {
                if (this._screenHwInfo[this._currentScreenKey].ScreenScalingType == ScalingMode.FullXZoom)
                {
                    this._screenHwInfo[this._currentScreenKey].ScreenScalingType = ScalingMode.CustomZoom;
                    DataChangedRefreshAsync(new DataChangedRefreshHandler(ScalingModeChanged));
                    ShowProcessForm(GetCustomMessage("ChangedCustomMode", "切换模式后同步数据..."), false);
                }
            }
            ResetBindingSource();
        }

        /// <summary>
        /// 拼接开启，参数发生变化重新发送参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_IsJoint_CheckedChanged(object sender, EventArgs e)
        {
            // Flips IsSplitJoint in the cached data only when it differs from the box, then writes
            // the joint data for every sender and re-reads in the background.
            if (this.chk_IsJoint.Checked)
            {
                if (!this._screenHwInfo[this._currentScreenKey].JointManage.IsSplitJoint)
                {
                    this._screenHwInfo[this._currentScreenKey].JointManage.IsSplitJoint = true;
                    DataChangedRefreshAsync(new DataChangedRefreshHandler(MosaicDataChanged));
                    ShowProcessForm(GetCustomMessage("ChangedJointMode", "切换模式后同步数据..."), false);

                }
            }
            else
            {
                if (this._screenHwInfo[this._currentScreenKey].JointManage.IsSplitJoint)
                {
                    this._screenHwInfo[this._currentScreenKey].JointManage.IsSplitJoint = false;
                    DataChangedRefreshAsync(new DataChangedRefreshHandler(MosaicDataChanged));
                    ShowProcessForm(GetCustomMessage("ChangedJointMode", "切换模式后同步数据..."), false);

                }

            }
            this._uiControlInfo.IsJointChecked = this.chk_IsJoint.Checked;
            ResetBindingSource();
        }

        /// <summary>
        /// 拼接数据用于描述输入源的真实大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void num_JointSum_Leave(object sender, EventArgs e)
        {
            Num_JointSum_ChangedEvent();
        }

        /// <summary>
        /// 拼接数据用于描述输入源的真实大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void num_JointSum_KeyDown(object sender, KeyEventArgs e)
        {
            // The totals are applied when the box loses focus or Enter is pressed, not on every
            // value change.
            if (e.KeyCode == Keys.Return)
            {
                Num_JointSum_ChangedEvent();
            }
        }

        /// <summary>
        /// 刷新硬件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_HWRefresh_Click(object sender, EventArgs e)
        {
            // Drops the cached read of the current screen and starts a new read with the read
            // delegate recreated.
            HWRefresh(true,true);
        }

        private void crystalButton_AutoJoint_Click(object sender, EventArgs e)
        {
            try
            {

                // Acts only in joint mode. The joint totals become the input resolution, and every
                // sender's joint rectangle becomes that sender's DVI rectangle.
                if (this._screenHwInfo[this._currentScreenKey].JointManage.IsSplitJoint)
                {
                    this._screenHwInfo[this._currentScreenKey].JointManage.TotalX = this._screenHwInfo[this._currentScreenKey].InputDPI.Width;
                    this._screenHwInfo[this._currentScreenKey].JointManage.TotalY = this._screenHwInfo[this._currentScreenKey].InputDPI.Height;
                    // The numeric ranges are widened first, because NumericUpDown throws when
                    // Value is set outside Minimum and Maximum: a TotalX of 10240 raises the width
                    // Maximum from 8192 to 10240.
                    if (this.num_JointSumWidth.Maximum < this._screenHwInfo[this._currentScreenKey].JointManage.TotalX)
                    {
                        this.num_JointSumWidth.Maximum = this._screenHwInfo[this._currentScreenKey].JointManage.TotalX;
                    }
                    if (this.num_JointSumHeight.Maximum < this._screenHwInfo[this._currentScreenKey].JointManage.TotalY)
                    {
                        this.num_JointSumHeight.Maximum = this._screenHwInfo[this._currentScreenKey].JointManage.TotalY;
                    }

                    if (this.num_JointSumWidth.Minimum > this._screenHwInfo[this._currentScreenKey].JointManage.TotalX)
                    {
                        this.num_JointSumWidth.Minimum = this._screenHwInfo[this._currentScreenKey].JointManage.TotalX;
                    }
                    if (this.num_JointSumHeight.Minimum > this._screenHwInfo[this._currentScreenKey].JointManage.TotalY)
                    {
                        this.num_JointSumHeight.Minimum = this._screenHwInfo[this._currentScreenKey].JointManage.TotalY;
                    }
                    this.num_JointSumWidth.Value = this._screenHwInfo[this._currentScreenKey].JointManage.TotalX;
                    this.num_JointSumHeight.Value = this._screenHwInfo[this._currentScreenKey].JointManage.TotalY;

                    this._uC_JointPic.InputSize = new Size((int)this.num_JointSumWidth.Value, (int)this.num_JointSumHeight.Value);

                    // Each sender's output area becomes its full DVI size at 0,0 and is written at
                    // once; the joint data for all senders follows in one call.
                    foreach (var item in this._currentSenderList)
                    {
                        this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[item].Rect = this._screenHwInfo[this._currentScreenKey].RealDVIRect[item];
                        this._screenHwInfo[this._currentScreenKey].OutputAreas[item] = new Rectangle(0, 0, this._screenHwInfo[this._currentScreenKey].RealDVIRect[item].Width, this._screenHwInfo[this._currentScreenKey].RealDVIRect[item].Height);
                        this._operationHW.WriteVideoWindowRect(this._screenDisplay[this._currentScreenKey].CommPort, item, this._screenHwInfo[this._currentScreenKey].OutputAreas[item]);
                    }
                    //写入数据设置时使用
                    this._uC_JointPic.SetSelectRect(this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[this._currentSenderIndex].Rect);
                    this._operationHW.WriteVideoMosaicData(this._screenDisplay[this._currentScreenKey].CommPort, this._currentSenderList, this._screenHwInfo[this._currentScreenKey].JointManage);
                }
            }
            catch (Exception ex)
            {
                // Any exception is only written to the debug output, and writes already made are
                // not undone.
                System.Diagnostics.Debug.WriteLine("crystalButton_AutoJoint_Click:" + ex.Message + ":" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 如果NumNupDown文本格式为空时把空值换成当前值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDown_IsNull_Validated(object sender, EventArgs e)
        {
            // When the text was cleared, Value still holds the last valid number, so writing it
            // back restores the display: clearing 1920 shows 1920 again.
            NumericUpDown numericUpDown = sender as NumericUpDown;
            if (String.IsNullOrEmpty(numericUpDown.Text))
            {
                numericUpDown.Text = (sender as NumericUpDown).Value.ToString();
            }
        }

      

        /// <summary>
        /// 是否找到对应的设备
        /// </summary>
        /// <param name="devicesName"></param>
        /// <param name="keyCollection"></param>
        /// <returns></returns>
        private bool isFindDiveceSource(String devicesName, Dictionary<string, SerializableDictionary<string, VedioSourceType>>.KeyCollection keyCollection)
        {
            // Linear search of the catalogue keys using ordinal string equality.
            foreach (var item in keyCollection)
            {
                if (item == devicesName)
                { return true; }
            }
            return false; 
        }


    

        /// <summary>
        /// 设置控件的显示开关。
        /// </summary>
        /// <param name="scalingMode">缩放模式</param>
        private void SetControlDisplay(ScalingMode scalingMode, bool isJoint)
        {
            // Joint mode takes precedence over the scaling mode: scaling is shown checked and
            // locked, full zoom is off and locked, and the input cut is off. The joint box is
            // locked when the screen has more than one sender, and the joint area and output stay
            // editable.
            if (isJoint)
            {
                this._uiControlInfo.IsScalingEnable = false;
                this._uiControlInfo.IsScalingChecked = true;

                this._uiControlInfo.IsFullScalingEnable = false;
                this._uiControlInfo.IsFullScalingChecked = false;

                this._uiControlInfo.IsInputCutEnable = false;

                if (this._currentSenderList != null && this._currentSenderList.Count > 1)
                {
                    this._uiControlInfo.IsJointEnable = false;
                }
                else
                {
                    this._uiControlInfo.IsJointEnable = true;
                }

                this._uiControlInfo.IsJointChecked = true;
                this._uiControlInfo.IsJointCutEnable = true;

                this._uiControlInfo.IsOutputEnable = true;
            }
            else
            {
                // Disable only lets scaling be switched on, with no full zoom or cut. FullXZoom
                // locks scaling on and turns output and cut editing off. CustomZoom makes
                // everything editable except the joint area. A mode outside these three leaves the
                // flags as they were.
                switch (scalingMode)
                {
                    case ScalingMode.Disable:
                        this._uiControlInfo.IsFullScalingEnable = false;
                        this._uiControlInfo.IsFullScalingChecked = false;

                        this._uiControlInfo.IsScalingEnable = true;
                        this._uiControlInfo.IsScalingChecked = false;
                        this._uiControlInfo.IsInputCutEnable = false;
                        this._uiControlInfo.IsJointEnable = true;
                        this._uiControlInfo.IsJointChecked = false;
                        this._uiControlInfo.IsJointCutEnable = false;
                        this._uiControlInfo.IsOutputEnable = true;
                        break;
                    case ScalingMode.FullXZoom:
                        this._uiControlInfo.IsFullScalingEnable = true;
                        this._uiControlInfo.IsFullScalingChecked = true;
                        this._uiControlInfo.IsScalingEnable = false;
                        this._uiControlInfo.IsScalingChecked = true;
                        this._uiControlInfo.IsJointEnable = true;
                        this._uiControlInfo.IsJointChecked = false;
                        this._uiControlInfo.IsJointCutEnable = false;
                        this._uiControlInfo.IsOutputEnable = false;
                        this._uiControlInfo.IsInputCutEnable = false;
                        break;
                    case ScalingMode.CustomZoom:
                        this._uiControlInfo.IsFullScalingEnable = true;
                        this._uiControlInfo.IsFullScalingChecked = false;
                        this._uiControlInfo.IsScalingEnable = true;
                        this._uiControlInfo.IsScalingChecked = true;
                        this._uiControlInfo.IsInputCutEnable = true;                       
                        this._uiControlInfo.IsJointEnable = true;
                        this._uiControlInfo.IsJointChecked = false;
                        this._uiControlInfo.IsJointCutEnable = false;
                        this._uiControlInfo.IsOutputEnable = true;
                        break;
                }
            }
            ResetBindingSource();
        }

        /// <summary>
        /// 重置绑定的数据，便于UI数据的自动刷新
        /// </summary>
        private void ResetBindingSource()
        {
            // ResetBindings(false) makes every bound control re-read all its values from
            // _uiControlInfo, which is how flag changes made in code reach the UI; false means the
            // property schema did not change.
            this.bindingSource_UIControl.ResetBindings(false);
        }

        delegate void DataChangedRefreshHandler();

        private void DataChangedRefreshAsync(DataChangedRefreshHandler handler)
        {
            // Delegate BeginInvoke runs the handler on a thread-pool thread and returns at once,
            // so the caller can then open the modal progress form. The handlers write to the
            // hardware, wait, and call HWRefresh(true, false), which moves the UI work back
            // through Invoke.
            handler.BeginInvoke(null, null);
        }
        /// <summary>
        /// 输入源发生改变,需要重新切换硬件。
        /// </summary>
        public void InputVideoChanged()
        {
            //发送InputVideo硬件数据到硬件
            this._operationHW.WriteInputVedioSource(this._screenDisplay[this._currentScreenKey].CommPort, this._currentSenderList, (int)this._screenHwInfo[this._currentScreenKey].InputSource);
            // 延时  注意：切换输入源耗时时间比较长 
            CustomTransform.Delay(3000, 30);
            //重新读取生效这样才能不影响拼接等参数显示
            HWRefresh(true, false);

        }

        /// <summary>
        /// 缩放模式发生改变,需要重新切换硬件。需要重新刷新UI和和回读。
        /// </summary>
        public void ScalingModeChanged()
        {
            //发送ScalingMode硬件数据到硬件
            this._operationHW.WriteVideoScalingMode(this._screenDisplay[this._currentScreenKey].CommPort, this._currentSenderList, (byte)this._screenHwInfo[this._currentScreenKey].ScreenScalingType);
            // 延时
            CustomTransform.Delay(3000, 30);
            //重新读取生效这样才能不影响拼接等参数显示
            HWRefresh(true, false);
        }

        /// <summary>
        /// 拼接数据发生改变。需要重新写入硬件并回读刷新UI。
        /// </summary>
        public void MosaicDataChanged()
        {
            //发送Mosaic硬件数据到硬件
            this._operationHW.WriteVideoMosaicData(this._screenDisplay[this._currentScreenKey].CommPort, this._currentSenderList, this._screenHwInfo[this._currentScreenKey].JointManage);
            // 延时
            CustomTransform.Delay(3000, 30);
            //重新读取生效这样才能不影响拼接等参数显示
            HWRefresh(true, false);
        }

        /// <summary>
        /// 从硬件读取数据
        /// </summary>
        /// <param name="isReRead">是否从子级重新读取</param>
        /// <param name="isNewRead">是否重写串口数据,true表示重新创建读取硬件数据委托</param>
        private void HWRefresh(bool isReRead, bool isNewRead)
        {
            // Marshals onto the UI thread like the event handlers do; the background handlers that
            // run after a mode change rely on this.
            if (this.InvokeRequired)
            {
                int num = 0;
                while (!this.IsHandleCreated)
                {
                    num++;
                    if (num > 10)
                    {
                        return;
                    }
                    CustomTransform.Delay(200, 2);
                }
                this.Invoke(new MethodInvoker(() =>
                    {
                        HWRefresh(isReRead, isNewRead);
                    }));

            }
            else
            {
                // isReRead drops the cached read, so the data is fetched again instead of being
                // replayed.
                if (isReRead && this._screenHwInfo.ContainsKey(this._currentScreenKey))
                {
                    this._screenHwInfo.Remove(this._currentScreenKey);
                }
                if (this._screenHwInfo == null)
                {
                    this._screenHwInfo = new Dictionary<string, ReadHardInfo>();
                }

                // The sender list comes from the screen's own LED info; with no senders an error
                // is shown and nothing is read.
                ILEDDisplayInfo info = this._screenDisplay[this._currentScreenKey].Led;
                List<ScreenSenderAddrInfo> senderAddInfo;
                info.GetScreenSenderAddrInfo(out senderAddInfo);
                if (senderAddInfo == null || senderAddInfo.Count == 0)
                {
                    ShowCustomMessageBox(this, GetCustomMessage("NoScreenData", "没有屏体数据!"), "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                    return;
                }

                // Senders are sorted and the lowest becomes current: indices 2, 0, 1 give the list
                // 0, 1, 2 with sender 0 selected. All three selectors receive the same list.
                this._currentSenderList.Clear();
                foreach (var item in senderAddInfo)
                {
                    this._currentSenderList.Add(item.SenderIndex);
                }
                this._currentSenderList.Sort();

                this.uC_SelectRectInputCut.SetSenderList(this._currentSenderList);
                this.uC_SelectRectJoint.SetSenderList(this._currentSenderList);
                this.uC_SelectRectOutput.SetSenderList(this._currentSenderList);
                this._currentSenderIndex = _currentSenderList[0];
                // A cached read is replayed synchronously through the callback. Otherwise
                // ReadVideoInfo starts a read over the screen's position and size that reports to
                // ReadVideoHandlerCallBack. The progress form, which replaces any open one, is
                // shown only if the read started.
                if (this._screenHwInfo.ContainsKey(this._currentScreenKey))
                {
                    this.ReadVideoHandlerCallBack(OperationHardWare.ReadResultType.Success, this._screenHwInfo[this._currentScreenKey]);
                }
                else
                {
                    bool isGet = this._operationHW.ReadVideoInfo(this._screenDisplay[this._currentScreenKey].CommPort, this._currentSenderList, new Rectangle(info.GetScreenPosition(), info.GetScreenSize()), isNewRead, new OperationHardWare.ReadVideoHandler(this.ReadVideoHandlerCallBack));
                    if (!isGet)
                    {
                        CloseProcessForm();
                    }
                    else
                    {
                        ShowProcessForm(GetCustomMessage("ReReadData", "数据同步中..."), false);
                    }
                }
            }
        }

        /// <summary>
        /// UI启动禁止
        /// </summary>
        /// <param name="isEnabled"></param>
        private void SetUIEnable(bool isEnabled)
        {
            // Disabling still leaves the hardware refresh button usable when the combo has
            // screens, so a failed read can be retried; the combo itself is never disabled here.
            this.panel_Display.Enabled = isEnabled;
            this.tabControl_VideoSetting.Enabled = isEnabled;
            if (!isEnabled && this.cmb_SelectScreen.Items.Count > 0)
            {
                this.crystalButton_HWRefresh.Enabled = true;
            }
            else
            {
                this.crystalButton_HWRefresh.Enabled = isEnabled;
            }
            this.panel_InputVideoSource.Enabled = isEnabled;
        }

        /// <summary>
        /// 拼接数据用于描述输入源真实组合时数据
        /// </summary>
        private void Num_JointSum_ChangedEvent()
        {
            // The new totals go to the preview and to the cached joint data first, and then every
            // sender's joint rectangle is pulled back inside them.
            this._uC_JointPic.InputSize = new Size((int)this.num_JointSumWidth.Value, (int)this.num_JointSumHeight.Value);

            this._screenHwInfo[this._currentScreenKey].JointManage.TotalX = (int)this.num_JointSumWidth.Value;
            this._screenHwInfo[this._currentScreenKey].JointManage.TotalY = (int)this.num_JointSumHeight.Value;


            int x = 0;
            int y = 0;
            int width = 0;
            int height = 0;
            bool isChanged = false;
            foreach (var item in this._currentSenderList)
            {
                int senderIndex = item;
                isChanged = false;
                x = this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[senderIndex].Rect.X;
                y = this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[senderIndex].Rect.Y;
                width = this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[senderIndex].Rect.Width;
                height = this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[senderIndex].Rect.Height;
                // A rectangle past the right edge is shifted left, and one wider than the total is
                // cut to the total at 0. With a total of 1920, X 1000 and width 1280 moves to X
                // 640, and width 2500 becomes 1920 at X 0. The vertical check does the same with
                // TotalY.
                if (x + width > this._screenHwInfo[this._currentScreenKey].JointManage.TotalX)
                {
                    isChanged = true;
                    x = this._screenHwInfo[this._currentScreenKey].JointManage.TotalX - width;
                    if (x < 0)
                    {
                        width += x;
                        x = 0;
                    }
                }
                if (y + height > this._screenHwInfo[this._currentScreenKey].JointManage.TotalY)
                {
                    isChanged = true;
                    y = this._screenHwInfo[this._currentScreenKey].JointManage.TotalY - height;
                    if (y < 0)
                    {
                        height += y;
                        y = 0;
                    }
                }
                // Only rectangles that moved get a new output area: the new size capped at the
                // sender's DVI size, placed at 0,0.
                if (isChanged)
                {
                    this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[senderIndex].Rect = new Rectangle(x, y, width, height);
                    if (width > this._screenHwInfo[this._currentScreenKey].RealDVIRect[senderIndex].Width)
                    {
                        width = this._screenHwInfo[this._currentScreenKey].RealDVIRect[senderIndex].Width;
                    }
                    if (height > this._screenHwInfo[this._currentScreenKey].RealDVIRect[senderIndex].Height)
                    {
                        height = this._screenHwInfo[this._currentScreenKey].RealDVIRect[senderIndex].Height;
                    }

                    this._screenHwInfo[this._currentScreenKey].OutputAreas[senderIndex] = new Rectangle(0, 0, width, height);
                }

                // The selector shows only the current sender's rectangle.
                if (senderIndex == this._currentSenderIndex)
                {
                    this.uC_SelectRectJoint.SetAreaValue(this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[senderIndex].Rect);
                }
            }

            // The preview shows a selection only in joint mode; otherwise it is cleared.
            if (!this._screenHwInfo[this._currentScreenKey].JointManage.IsSplitJoint)
            {
                this._uC_JointPic.ClearDraw();
            }
            else
            {
                this._uC_JointPic.SetSelectRect(this._screenHwInfo[this._currentScreenKey].JointManage.JointAreaRects[this._currentSenderIndex].Rect);
            }

            // The joint data for all senders is written even when no rectangle moved, because the
            // totals were stored above.
            this._operationHW.WriteVideoMosaicData(this._screenDisplay[this._currentScreenKey].CommPort, this._currentSenderList, this._screenHwInfo[this._currentScreenKey].JointManage);
        }

        private bool ResolutionLoad(int dviWidth, int dviHeight)
        {
            int bandWidth = this._screenHwInfo[this._currentScreenKey].SourceRate / 100 * ((dviWidth + 100) * (dviHeight + 40)) / 10000;

            if (bandWidth / 100 >= MAXBANDWIDTH)
            {
                return false;
            }
            return true;
        }
   
        /// <summary>
        /// 比较两个矩形是否相等
        /// </summary>
        /// <param name="rectA"></param>
        /// <param name="rectB"></param>
        /// <returns></returns>
        private bool IsRectEqual(Rectangle rectA, Rectangle rectB)
        {
            // Compares position and size field by field, the same test as Rectangle equality.
            if (rectA.X == rectB.X && rectA.Y == rectB.Y && rectA.Width == rectB.Width && rectA.Height == rectB.Height)
            {
                return true;
            }
            return false;
        }

        #region 跨线程调用UI函数

        private delegate DialogResult ShowCustomMessageBoxDele(Form parent, string msg, string title, MessageBoxButtons buttons, Nova.Windows.Forms.MessageBoxIconType icon);
        private DialogResult ShowCustomMessageBox(Form parent, string msg, string title, MessageBoxButtons buttons, Nova.Windows.Forms.MessageBoxIconType icon)
        {
            // On a worker thread the call is re-run on the UI thread and its result returned; if
            // the handle never appears after ten delays, Cancel is returned and nothing is shown.
            if (!this.InvokeRequired)
            {
                return Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(parent, msg, title, buttons, icon);
            }
            else
            {
                int num = 0;
                while (!this.IsHandleCreated)
                {
                    num++;
                    if (num > 10)
                    {
                        return DialogResult.Cancel;
                    }
                    CustomTransform.Delay(200, 2);
                }
                ShowCustomMessageBoxDele dele = ShowCustomMessageBox;
                return (DialogResult)this.Invoke(dele, new object[] { parent, msg, title, buttons, icon });
            }
        }

        /// <summary>
        /// 显示进度条
        /// </summary>
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);
        private void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            if (!this.InvokeRequired)
            {
                // Any earlier progress form is disposed and a new one is shown with ShowDialog,
                // which blocks the calling code on the UI thread until CloseProcessForm closes it.
                // Callers therefore start their background work before calling this.
                if (this._processForm != null && !this._processForm.IsDisposed)
                { this._processForm.Dispose(); }
                this._processForm = new Form_ProcessingEx();
                this._processForm.Font = this.Font;
                this._processForm.StartPosition = FormStartPosition.CenterParent;
                this._processForm.IsShowCancelButton = isShowCancelButton;
                this._processForm.ProcessText = msg;
                this._processForm.ShowDialog(this);
            }
            else
            {
                int num = 0;
                while (!this.IsHandleCreated)
                {
                    num++;
                    if (num > 10)
                    {
                        return;
                    }
                    CustomTransform.Delay(200, 2);
                }
                ShowProcessFormDele dele = ShowProcessForm;
                this.Invoke(dele, new object[] { msg, isShowCancelButton });
            }
        }

        /// <summary>
        /// 关闭进度
        /// </summary>
        private delegate void CloseProcessFormDele();
        private void CloseProcessForm()
        {
            // Does nothing when no form was ever created, and skips a form that is already
            // disposed.
            if (this._processForm != null)
            {
                if (!this.InvokeRequired)
                {
                    if (this._processForm != null && !_processForm.IsDisposed)
                    {
                        this._processForm.Close();
                        this._processForm.Dispose();
                    }
                }
                else
                {
                    int num = 0;
                    while (!this.IsHandleCreated)
                    {
                        num++;
                        if (num > 10)
                        {
                            return;
                        }
                        CustomTransform.Delay(200, 2);
                    }
                    CloseProcessFormDele dele = CloseProcessForm;
                    // From a worker thread the close is re-run on the UI thread once the handle
                    // exists, after at most ten delays.
                    this.Invoke(dele);
                }
            }
        }

        #endregion

        #region LanguageUtils

        /// <summary>
        /// 获取特定Message_String的字符串
        /// </summary>
        /// <param name="messageKey">键值</param>
        /// <param name="messageDefault">默认值</param>
        /// <returns></returns>
        private string GetCustomMessage(string messageKey, string messageDefault)
        {
            string str = "";
            // Returns the passed default text when the key cannot be read from the language table.
            if (!CustomTransform.GetLanguageString(messageKey, _hsVideoControl, out str))
            {
                str = messageDefault;
            }
            return str;
        }

        #endregion
    }
}
