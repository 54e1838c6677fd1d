/*
 * A user control for screen effect adjustment that connects its widgets to a view model (_vm),
 * which talks to the hardware through the server proxy given to the constructor. The constructor
 * builds and binds the view model and subscribes to its events, to the color manager sub-control
 * and to the optional operation form. It also prepares the message grid and the HDR type list. The
 * Load handler then applies language strings, reads device parameters, shows or hides the 3D,
 * dynamic engine, HDR and color sections, and resizes the hosting containers from FormHeight.
 * Scrollbar releases, button clicks and radio selections are forwarded to view model commands.
 * Replies come back through WriteNetInfoToList, which moves them onto the thread that built the
 * control and appends them to a message list that is emptied once it passes 2000 rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Log;
using Nova.Xml;
using HardwareFunctionManager;
using SyveTra.GigabitSystem.HardwareFiles;
using ColorMessageCommon;
using System.Collections;
using SyveTra.LCTCommandManager;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 屏体效果调节
    /// </summary>
    public partial class UC_OneScreenEffectAdjust : UserControl
    {

        /// <summary>
        /// Sender settings passed to the constructor. send_screenEffectInfo sends its HDEnable flag
        /// with the gamma and grey-depth settings, and send_HDRenableInfo sends the whole object
        /// with the HDR enable request.
        /// </summary>
        private SyveTra.GigabitSystem.Common.SenderProperty _senderProperty;
        /// <summary>
        /// These strings stay empty until SetReLoadColorTemperatureFileStr is called. Load hands
        /// the first two to uC_BColorManager1.InitReLoadLang, so they take effect only if they are
        /// set before the control loads.
        /// </summary>
        private string _frmProfessorFile = "";  //传入专业版的语言文件
        private string _protocalLangFile = "";  //传入协议版的语言文件
        private string _testToolsLangFlag = ""; //测试工具标志位
        /// <summary>
        /// 视图模型
        /// </summary>
        public UC_OneScreenEffectAdjust_VM Vm
        {
            get { return _vm; }
        }

        /// <summary>
        /// 传递语言哈希表过来
        /// </summary>
        public Hashtable HsLangTable
        {
            set
            {
                // The table is stored on the view model, where GetLanguageInfo and
                // UndataColorLanguage read it. Both are used during Load, so text built there is
                // not refreshed by a later set.
                if (_vm != null)
                {
                    _vm.HsLangTable = value;
                }
            }
        }

        /// <summary>
        /// 窗体高度
        /// </summary>
        public int FormHeight { get; set; }

        /// <summary>
        /// 设置重新加载色温文件所需的语言文件
        /// </summary>
        /// <param name="frmProfessorFile">专业版的语言文件</param>
        /// <param name="protocalLangFile">协议版的语言文件</param>
        /// <param name="testToolsLangFlag">测试工具标志位</param>
        public void SetReLoadColorTemperatureFileStr(string frmProfessorFile, string protocalLangFile, string testToolsLangFlag)
        {
            _frmProfessorFile = frmProfessorFile;
            _protocalLangFile = protocalLangFile;
            _testToolsLangFlag = testToolsLangFlag;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the view model exists before
        /// Initialize connects it to the proxy and the display, and before any handler can reach
        /// it.
        /// </summary>
        private UC_OneScreenEffectAdjust_VM _vm = new UC_OneScreenEffectAdjust_VM();
        /// <summary>
        /// Copy of the constructor's isShow3D flag. Load uses it to show panel_3D, build the 3D
        /// bindings and choose the read request. UpdataFormSize removes the 3D panel's height when
        /// it is false.
        /// </summary>
        private bool Isshow3DMode = false;
        /// <summary>
        /// May be null. The constructor subscribes to its color gamut events only when it is not.
        /// </summary>
        private OperationMessageForm _oper = null;

        private string labelText = "";//2017-06-21
        /// <summary>
        /// Built-in defaults, used until UndataColorLanguage overwrites them with language entries.
        /// A key that is not in the table replaces the default with an empty string.
        /// </summary>
        private string labelCustomStr = "自定义";
        private string _proportionStr = "当前色域占标准{0}色域的比例:";
        /// <summary>
        /// _isSupportNewHDR chooses which HDR area VisibleHDR shows and which HDR height
        /// UpdataFormSize removes. _isSupportABL decides whether the dynamic engine group is shown
        /// and counted in the height. Both start false.
        /// </summary>
        private bool _isSupportNewHDR = false;
        private bool _isSupportABL = false;

        #region Copy From HDRSender
        private HDRSenderParameter hDRSenderParameter;//发送过来的参数
        private HDRScanParameter hDRScanParameter;//Hdr的参数
        private HDRUIParameter hDRUIParameter = new HDRUIParameter();
        private int brightDefaultValue = 1000;//25*40=1000 亮度的默认值
        private int defaultValue = 0;

        private readonly string sendSuccess = "SendSuccess";
        private readonly string sendFail = "SendFail";
        private readonly string saveParamsSuccess = "SaveParamsSuccess";
        private readonly string saveParamsFail = "SaveParamsFail";
        private readonly string sending = "Sending";
        private readonly string solidify = "Solidify";

        private ToolTip toolTip1;
        #endregion

        #region 3D

        private ThreeDimensionPer _threeDimensionPer = new ThreeDimensionPer();
        /// <summary>
        /// Language keys for the three video mode names. GetLanguageInfo lower-cases them before
        /// lookup, so the table must hold entries such as "topandbottom" and "sidebyside".
        /// </summary>
        private string UpAndDownStr = "TopAndBottom";
        private string FramePacking = "FramePacking";
        private string LeftAndRight = "SideBySide";

        /// <summary>
        /// 视频制式绑定资源
        /// </summary>
        private BindingSource _VideoMode = new BindingSource();

        #endregion

        #region 色域

        ColorManageConfig colorConfig;
        TargetColorTypeCover _targetColorTypeCover;
        private bool _isUCLoad = false;
        private byte[] _coefData = null;
        private byte[] bMata = null;
        private bool selcetChange = false;
        private bool _isBNoStart = false;
        /// <summary>
        /// 是否存在标准709参数
        /// </summary>
        private bool isHaveBT709 = false;
        /// <summary>
        /// 是否存在标准2020参数
        /// </summary>
        private bool isHaveBT2020 = false;
        /// <summary>
        /// 是否存在标准P3参数
        /// </summary>
        private bool isHaveDPIP3 = false;
        /// <summary>
        /// 用户自采的数据
        /// </summary>
        private bool isHaveUser = false;
        /// <summary>
        /// 导入色域数据的路径
        /// </summary>
        private string strPath = "";
        /// <summary>
        /// 读取色域数据的长度
        /// </summary>
        private int dataLenth = 172;

        #endregion

        /// <summary>
        /// 处理进度窗体
        /// </summary>
        public Form_ProcessingEx _processForm = null;

        private System.ComponentModel.IContainer components = null;

        public UC_OneScreenEffectAdjust(ILCTServerBaseProxy serverProxy, PhysicalDisplayInfo physicalDisplayInfo, bool isShow3D, SenderProperty senderProperty, OperationMessageForm oper)
        {
            // InitializeComponent must run first so the controls exist before anything binds to
            // them. _uiThread is captured here, on the building thread, so WriteNetInfoToList can
            // later tell whether it runs on that thread.
            InitializeComponent();
            _uiThread = System.Threading.Thread.CurrentThread;
            _oper = oper;
            _vm.Initialize(serverProxy, physicalDisplayInfo, this);
            //接收信息回调函数
            _vm.NotifyCommInfoCallback = WriteNetInfoToList;
            // Bindings created in InitializeComponent and in Inital3DUI read and write the view
            // model's properties through this source. It is attached only after Initialize has
            // run.
            uCOneScreenEffectAdjustVMBindingSource.DataSource = _vm;
            //显示色域
            _vm.ColorStateEventHandler += ReadColorUIByVM;
            _vm.UpLoadCoefSuccseEventHandler += OpreationBTEnable;
            _vm.SaveSuccseEventHandler += CloseProcessWindow;
            _vm.NoSupportColorManageEventHandler += UpdatePanelA;
            _vm.SetColorDVIHandle += SetDviStr;
            _vm.SetSaveEventHandle += SetSaveByVM;
            //cb标准设置事件
            uC_BColorManager1.completeOrderEventHandler += SetBModeData;
            uC_BColorManager1.colorGamutModeEventHandler += isBNoStart;
            // The operation form is optional. Without it, this control does not receive color
            // gamut type and enable notifications.
            if (_oper != null)
            {
                _oper.SetColorGamutTypeEventHand += SetColorGamutType;
                _oper.SetColorGamutEnableEventHand += SetColorGamutEnable;
            }

            #region New HDR
            // The grid's column and data source are set up before InitData gives
            // WriteNetInfoToList to the color manager, so replies from the color manager find the
            // grid ready.
            InitDataGridView_NetInfo();
            #endregion
            Isshow3DMode = isShow3D;
            _senderProperty = senderProperty;
            // Fills the HDR type list and subscribes to the view model's HDR events in the
            // constructor, before Load reads any HDR data.
            InitalHDRCombobox();

            // The color manager receives the same proxy and display and writes its replies to this
            // control's message list. The third argument is passed as null.
            uC_BColorManager1.InitData(serverProxy, physicalDisplayInfo, null, WriteNetInfoToList);

            String tooltipSrt = "NICC文件:示例色彩管理文件";
            // The null check keeps a tooltip that InitializeComponent may already have created,
            // and creates one otherwise before the import button's hint is set.
            if (toolTip1 == null)
            {
                toolTip1 = new ToolTip();
            }
            toolTip1.SetToolTip(crystalButton_Import, tooltipSrt);
        }

        //保存色域
        public void SendSaveColorManage()
        {
            // Sends the save command with the argument 0x01. The save button's handler calls the
            // same view model method with no argument.
            _vm.CmdSaveToHW(0x01);
        }

        /// <summary>
        /// 是否显示3d功能模块
        /// </summary>
        /// <param name="isShow3D"></param>
        private void VisibleByIs3DSender(bool isShow3D)
        {
            if (isShow3D)
            {
                panel_3D.Visible = true;
            }
            else
            {
                panel_3D.Visible = false;
            }
        }

        //!色域

        #region private 方法
        /// <summary>
        /// 初始化网络信息列表
        /// </summary>
        private void InitDataGridView_NetInfo()
        {
            // The grid's columns are cleared and rebuilt by hand, and AutoGenerateColumns is off.
            // The grid therefore shows only each NetInfo item's StrNetInfo, in one read-only
            // column that fills the width.
            dataGridView_NetInfo.Columns.Clear();
            DataGridViewTextBoxColumn infoColumn = new DataGridViewTextBoxColumn();
            infoColumn.DataPropertyName = "StrNetInfo";
            infoColumn.HeaderText = "";
            infoColumn.Name = "StrNetInfo";
            infoColumn.ReadOnly = true;
            dataGridView_NetInfo.Columns.Add(infoColumn);
            dataGridView_NetInfo.AutoGenerateColumns = false;
            dataGridView_NetInfo.AllowUserToAddRows = false;
            dataGridView_NetInfo.AllowUserToResizeRows = false;
            // WriteNetInfoToList appends to this list, and CellFormatting indexes it by row
            // number, so grid rows and list items must stay in the same order.
            dataGridView_NetInfo.DataSource = _netInfoSource;
            dataGridView_NetInfo.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Set once in the constructor. WriteNetInfoToList adds rows directly only when it runs on
        /// this thread; on any other thread it hands the call over to this thread.
        /// </summary>
        private readonly System.Threading.Thread _uiThread;

        /// <summary>
        /// 写网络信息到窗体中
        /// </summary>
        /// <param name="strInfo">网络状态字符串</param>
        /// <param name="infoClr">网络状态颜色</param>
        private void WriteNetInfoToList(string strInfo, System.Drawing.Color infoClr)
        {
            // Written on the thread that built the page (the program's UI thread, which makes its window): Mono's
            // InvokeRequired stays false until the page's own handle exists, and while Mono makes a window (its
            // children's windows and their Load included) it is false on every thread, so replies that came then
            // wrote to the grid on the reply thread and made its handles there, beside the UI thread; and Mono's
            // Invoke on a page without a handle runs on the calling thread.
            System.Windows.Forms.Control owner = IsHandleCreated || TopLevelControl == null ? this : TopLevelControl;
            // On the building thread the entry is appended at once, even if the control has no
            // handle yet.
            if (System.Threading.Thread.CurrentThread == _uiThread)
            {
                if (IsDisposed)
                {
                    // A posted entry that comes after the window closed.
                    return;
                }
                try
                {
                    NetInfo info = new NetInfo();
                    // Each entry is prefixed with the local time and two dashes. For example,
                    // "Send ok" becomes "<time>--Send ok".
                    info.StrNetInfo = DateTime.Now.ToString() + "--" + strInfo;
                    info.DisplayColor = infoClr;

                    this._netInfoSource.Add(info);

                    // Selecting the last row's cell scrolls the grid to the newest entry. The
                    // count check avoids indexing an empty grid.
                    if (dataGridView_NetInfo.Rows.Count > 0)
                    {
                        dataGridView_NetInfo.CurrentCell = dataGridView_NetInfo[0, dataGridView_NetInfo.Rows.Count - 1];
                    }

                    //缓存大小超过2000就清空
                    if (dataGridView_NetInfo.Rows.Count > 2000)
                    {
                        // The whole list is dropped, not trimmed, including the entry just added.
                        // Adding the 2001st row empties the grid, and the next entry starts the
                        // list again from one row.
                        _netInfoSource.Clear();
                    }
                }
                catch (Exception ex)
                {
                    // Failures while adding or scrolling are only logged, so a bad entry does not
                    // throw back into the caller.
                    SystemLogCtrl.Error(ex.ToString());
                }
            }
            else
            {
                if (this.IsDisposed || this == null)
                {
                    return;
                }

                // The delegate points back at this method. The marshalled call therefore re-enters
                // here on the building thread and takes the direct path.
                NotifyCommInfoDele dec = WriteNetInfoToList;
                if (!owner.IsHandleCreated)
                {
                    // No window to invoke on yet: the entry is written on the page's thread once the page has its handle.
                    EventHandler created = null;
                    // The handler removes itself before posting, so it runs only once. It posts
                    // through this control, because this control's own HandleCreated is the event
                    // that fired.
                    created = (s, e) => { HandleCreated -= created; BeginInvoke(dec, strInfo, infoClr); };
                    HandleCreated += created;
                    return;
                }
                if (owner.InvokeRequired)
                {
                    // Invoke blocks the reply thread until the entry has been written on the
                    // owner's thread.
                    owner.Invoke(dec, new object[] { strInfo, infoClr });
                    return;
                }
                // The window is still being made: the entry is posted to the thread making it.
                owner.BeginInvoke(dec, strInfo, infoClr);
            }
        }

        #endregion

        #region 3D方法

        /// <summary>
        /// 读取屏体调节信息
        /// </summary>
        /// <returns></returns>
        public bool CmdReadScreenEffect(bool isRead3D)
        {
            // Load calls this with Isshow3DMode as isRead3D. The return value is whatever the view
            // model reports.
            return _vm.CmdReadScreenEffect(isRead3D);
        }

        /// <summary>
        /// 读取低延时接收卡开关状态
        /// </summary>
        /// <returns></returns>
        public bool CmdReadScreenSenderLowDelay()
        {
            return _vm.CmdReadSenderLowDelayToHW();
        }

        //保存屏体效果调节
        private void crystalButto_save_Click(object sender, EventArgs e)
        {
            _vm.CmdSaveToHW();
        }

        /// <summary>
        /// 发送屏体效果调节信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void send_screenEffectInfo(object sender, EventArgs e)
        {
            // The 18-bit check box state and the sender's HDEnable flag are passed first, and then
            // the screen effect command is issued. Both calls run on every trigger.
            _vm.SendGammaAndGrayDepth(checkBox_Enable18BitModel.Checked, _senderProperty.HDEnable);
            _vm.CmdSetScreenEffect();
        }

        //！屏体效果调节

        #region 写网络信息到窗体中

        private void hs_ClearViewValue_Scroll(object sender, ScrollEventArgs e)
        {
            // Only the EndScroll event sends, so dragging the ClearView bar issues one command
            // when it is released instead of one per step. Null arguments are passed because
            // send_screenEffectInfo does not read them.
            if (e.Type == ScrollEventType.EndScroll)
            {
                send_screenEffectInfo(null, null);
            }
        }

        /// <summary>
        /// 数据绑定完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_NetInfo_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

        }

        /// <summary>
        /// 转换显示的信息颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_NetInfo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The header row arrives with RowIndex -1 and is skipped. Other rows take their color
            // from the NetInfo at the same index in _netInfoSource.
            if (e.RowIndex > -1)
            {
                NetInfo info = (NetInfo)_netInfoSource[e.RowIndex];
                System.Drawing.Color color = info.DisplayColor;
                e.CellStyle.ForeColor = color;
                // Only red text keeps its color in a selected row. Other colors switch to the
                // grid's selection color.
                if (color == System.Drawing.Color.Red)
                {
                    e.CellStyle.SelectionForeColor = color;
                }
            }
        }

        private void Button_Clear_Click(object sender, EventArgs e)
        {
            // Clearing the bound list empties the grid through its data source.
            _netInfoSource.Clear();
        }
        #endregion

        #region 初始化3D的UI

        private void Inital3DUI()
        {
            // Called from Load only when 3D is shown. A second call would add another binding for
            // the same control property, which DataBindings.Add rejects with an exception.
            Binding bind = null;
            // OnPropertyChanged writes each check change to the view model immediately, rather
            // than when the control is validated.
            bind = new Binding("Checked", uCOneScreenEffectAdjustVMBindingSource, "IsEnable3D", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_Enable3D.DataBindings.Add(bind);
            bind = new Binding("Checked", uCOneScreenEffectAdjustVMBindingSource, "PhaseControl", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_RightFirst.DataBindings.Add(bind);

            // One entry is added per ViderTyp value, in enum order. UpAndDown and FramePacking get
            // their own names, and any other value takes the side-by-side name.
            foreach (ViderTyp typOne in Enum.GetValues(typeof(ViderTyp)))
            {
                string nameStr = "";
                if (typOne == ViderTyp.UpAndDown)
                {
                    nameStr = GetLanguageInfo(UpAndDownStr);
                }
                else if (typOne == ViderTyp.FramePacking)
                {
                    nameStr = GetLanguageInfo(FramePacking);
                }
                else
                {
                    nameStr = GetLanguageInfo(LeftAndRight);
                }
                ComboBoxDataSet getOne = new ComboBoxDataSet(nameStr, typOne);
                _VideoMode.Add(getOne);
            }

            // These members name ComboBoxDataSet's Name and Data properties. SelectedValue is
            // therefore the ViderTyp itself, which the binding writes to the view model's
            // VideoMode.
            comboBox_VideoMode.DisplayMember = "Name";
            comboBox_VideoMode.ValueMember = "Data";
            comboBox_VideoMode.DataSource = _VideoMode;
            bind = new Binding("SelectedValue", uCOneScreenEffectAdjustVMBindingSource, "VideoMode", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_VideoMode.DataBindings.Add(bind);
        }

        /// <summary>
        /// 获取语言表对应的值
        /// </summary>
        /// <returns></returns>
        private string GetLanguageInfo(string mark)
        {
            // The key is lower-cased before lookup, so "CustomStrInfo" is looked up as
            // "customstrinfo". A null table or a key not in the table returns an empty string,
            // never null.
            if (_vm.HsLangTable != null && _vm.HsLangTable.Contains(mark.ToLower()))
            {
                return (string)_vm.HsLangTable[mark.ToLower()];
            }
            return "";
        }

        #endregion

        #region 3d事件
        private void checkBox_LeftFirst_CheckedChanged(object sender, EventArgs e)
        {
            // Together with the RightFirst handler, this makes checking one box clear the other.
            // Unchecking a box leaves the other unchanged, so both boxes can end up clear.
            if (checkBox_LeftFirst.Checked)
            {
                checkBox_RightFirst.Checked = !checkBox_LeftFirst.Checked;
            }
        }

        private void checkBox_RightFirst_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_RightFirst.Checked)
            {
                checkBox_LeftFirst.Checked = !checkBox_RightFirst.Checked;
            }
        }
        private void crystalButton_SendConfig_Click(object sender, EventArgs e)
        {
            //将参数转换成需要发送的数据,发送出去;
            _vm.CmdSetScreen3DEffec();
        }
        #endregion

        #region 根据对应的开关控制能不能使用
        /// <summary>
        /// 控制3D的功能是否可见
        /// </summary>
        /// <param name="isEnable">3d功能是否可见</param>
        private void Set3DmodeEnable(bool isEnable)
        {
            // When enabled, the video group follows the 3D check box's current state. When
            // disabled, both are greyed out whatever that state is.
            if (isEnable)
            {
                checkBox_Enable3D.Enabled = true;
                groupBox_VideoCfg.Enabled = checkBox_Enable3D.Checked;
            }
            else
            {
                checkBox_Enable3D.Enabled = false;
                groupBox_VideoCfg.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// 初始化时读取发送卡的参数
        /// </summary>
        private void UC_OneScreenEffectAdjust_Load(object sender, EventArgs e)
        {
            //加载文字
            UndataColorLanguage();

            FunctionSupportJudge();

            ReadScanBdParam();

            InitHDRParameter();

            initializationDynamicEngineUI();

            CmdReadScreenEffect(Isshow3DMode);

            VisibleByIs3DSender(Isshow3DMode);//按需显示3D功能模块
            if (Isshow3DMode)
            {
                Inital3DUI();
            }
            if (_vm != null)
            {
                visbleChange();
            }

            // The low-delay box, the old HDR group and the 3D box stay enabled only when
            // IsNotSupoortAsynDevice and GetFunctionSupport both return false. Either one
            // returning true greys all three out, even after Inital3DUI has run.
            if (_vm != null)
            {
                //当不支持时，将控件置灰
                bool isEnabled = (!_vm.IsNotSupoortAsynDevice()) && (!_vm.GetFunctionSupport());
                //进行置灰操作
                SetEffectAdjustUI(isEnabled);
            }

            //初始化2020
            if (uC_BColorManager1 != null)
            {
                // Passes the two files stored by SetReLoadColorTemperatureFileStr. If that method
                // was not called before Load, both arguments are empty strings.
                uC_BColorManager1.InitReLoadLang(_frmProfessorFile, _protocalLangFile);
            }

            // UpdataFormSize runs last because it removes the heights of the sections that the
            // earlier steps left hidden.
            VisibleHDR(_isSupportNewHDR);

            UpdataFormSize();
        }

        /// <summary>
        /// 旧HDR开关
        /// </summary>
        /// <param name="isSupportNewHDR"></param>
        private void VisibleHDR(bool isSupportNewHDR)
        {
            // Exactly one HDR area is visible: the old group box when new HDR is not supported,
            // and the new panel when it is.
            groupBox_HDR.Visible = !isSupportNewHDR;
            panel_HDRNew.Visible = isSupportNewHDR;
        }

        /// <summary>
        /// 排线设置 高度计算
        /// </summary>
        public void UpdataFormSize()
        {
            // Starts from FormHeight and subtracts each hidden section. For example, FormHeight
            // 900 with no 3D (panel 120), no ABL (group 80), the color group shown and old HDR
            // (new panel 200) gives 900-120-80-200 = 500.
            int fourUC_OneScreenEffectAdjustSub = this.FormHeight;
            if (!Isshow3DMode)
                fourUC_OneScreenEffectAdjustSub -= this.panel_3D.Height;
            if (!_isSupportABL)
                fourUC_OneScreenEffectAdjustSub -= this.groupBox_DynamicEngine.Height;
            // Unlike the other checks, this one reads actual visibility. Calling GetColorSize
            // before this method therefore removes the color group's height.
            if (!groupBox_color.Visible)
                fourUC_OneScreenEffectAdjustSub -= this.groupBox_color.Height;
            // One HDR area is always hidden, so exactly one of the two HDR heights is subtracted.
            if (_isSupportNewHDR)
            {
                fourUC_OneScreenEffectAdjustSub -= this.groupBox_HDR.Height;
            }
            else
            {
                fourUC_OneScreenEffectAdjustSub -= this.panel_HDRNew.Height;
            }

            // The grandparent gets the computed height, and the great-grandparent gets 50 more
            // (500 gives 550). Both keep the grandparent's width, and both ancestors must exist
            // when this runs.
            this.Parent.Parent.Size = new Size(this.Parent.Parent.Width, fourUC_OneScreenEffectAdjustSub);
            this.Parent.Parent.Parent.Size = new Size(this.Parent.Parent.Width, fourUC_OneScreenEffectAdjustSub + 50);
        }

        public void initializationDynamicEngineUI()
        {
            // With ABL support the group is shown and the peak values are read first. The enable
            // check below then uses the values now in the two up-down boxes.
            if (_isSupportABL)
            {
                groupBox_DynamicEngine.Visible = true;

                ReadPeakBrightness();
                // Either box at 0 or 255 disables the dynamic engine check box. For example, peak
                // 128 with max 255 disables it, while 128 and 200 enable it.
                if (numericUpDown_Peak.Value == 0 || numericUpDown_Peak.Value == 255
                    || numericUpDown_Max.Value == 0 || numericUpDown_Max.Value == 255)
                {
                    checkBox_DynamicEngine.Enabled = false;
                }
                else
                {
                    checkBox_DynamicEngine.Enabled = true;
                }

            }
            else
            {
                groupBox_DynamicEngine.Visible = false;
            }
        }

        /// <summary>
        /// 如果其中之一不支持则将控件置灰
        /// </summary>
        private void SetEffectAdjustUI(bool enable)
        {
            // Only these three controls change. The new HDR panel and the other sections keep
            // their current state.
            checkBox_SenderLowDelay.Enabled = enable;
            groupBox_HDR.Enabled = enable;
            checkBox_Enable3D.Enabled = enable;
        }

        /// <summary>
        /// 根据不同的语言赋值
        /// </summary>
        private void UndataColorLanguage()
        {
            // Runs first in Load, so the labels and the color manager's language are set before
            // the rest of the UI is built.
            labelCustomStr = GetLanguageInfo("CustomStrInfo");
            _proportionStr = GetLanguageInfo("labelCoverStr");

            if (uC_BColorManager1 != null)
            {
                uC_BColorManager1.SetLanguage(_vm.HsLangTable);
            }
        }

        public void visbleChange()
        {
            // label_tip reads IsVisibleTip only when this is called, so a later change in the view
            // model needs another call.
            if (_vm.IsVisibleTip)
            {
                label_tip.Visible = true;
            }
            else
            {
                label_tip.Visible = false;
            }
        }

        #region 旧HDR
        private void checkBox_Enable3D_Click(object sender, EventArgs e)
        {
            // Click is raised by user clicks but not by setting Checked in code. Changes the
            // binding writes therefore do not call Set3DChange.
            _vm.Set3DChange();
        }

        private void send_HDRenableInfo(object sender, EventArgs e)
        {
            _vm.CmdSetScreenHDREnable(_senderProperty);
        }

        private void hScrollBar_AmbientLight_Scroll(object sender, ScrollEventArgs e)
        {
            // Like the ClearView bar, each HDR bar sends only on EndScroll, once per release.
            if (e.Type == ScrollEventType.EndScroll)
            {
                _vm.CmdSetAmbientLight();
            }
        }

        private void hScrollBar_ScreenPeakLight_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
            {
                _vm.CmdSetScreenPeakLight();
            }
        }

        private void hScrollBar_LowAshEffect_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
            {
                _vm.CmdSetLowAshEffect();
            }
        }

        private void RecoverycrystalButton_Click(object sender, EventArgs e)
        {
            // An HDR10 restore writes the fixed values 30, 1000 and 15 into the view model and
            // sends all three. Any other type restores the HLG model instead, and only while the
            // HLG panel is enabled.
            if (_vm.HDRSelectType == HDRType.HDR10)
            {
                _vm.AmbientLight = 30;
                _vm.ScreenPeakLight = 1000;
                _vm.LowAshEffect = 15;
                _vm.CmdSetAmbientLight();
                _vm.CmdSetScreenPeakLight();
                _vm.CmdSetLowAshEffect();
            }
            else
            {
                if (this.panel_HLG.Enabled)
                {
                    // SetRadioButton only raises CheckedChanged, and so only sends the HLG model,
                    // when HLG_14 was not already selected. Restoring while HLG_14 is checked sends
                    // nothing.
                    SetRadioButton(HLGModel.HLG_14);
                }
            }
        }
        #endregion
        #endregion

        #region 新HDR
        private void InitalHDRCombobox()
        {
            BindingSource bindingSource = new BindingSource();
            ComboBoxDataSet dateOne = new ComboBoxDataSet(HDRType.HDR10.ToString(), HDRType.HDR10);
            bindingSource.Add(dateOne);
            dateOne = new ComboBoxDataSet(HDRType.HLG.ToString(), HDRType.HLG);
            bindingSource.Add(dateOne);

            this.comboBox_HDRType.DisplayMember = "Name";
            this.comboBox_HDRType.ValueMember = "Data";
            this.comboBox_HDRType.DataSource = bindingSource;

            // Subscribed in the constructor, so HDR data read during Load already reaches these
            // handlers.
            _vm.ReadHDRDataComplete += EventBinding;
            _vm.RadioSelectChanged += SetRadioButton;
            _vm.SetHlgRadioButtonEnable += SetHlgRadioButtonEnable;
            _vm.SetScreenEffectAdjustEnableHandle += SetScreenEffectAdjustEnable;
        }

        /// <summary>
        /// 控制屏体效果调节是否使能
        /// </summary>
        /// <param name="Enable"></param>
        private void SetScreenEffectAdjustEnable(bool Enable)
        {
            // The view model can raise this from another thread, so the call is marshalled through
            // tableLayoutPanel1 when needed. Both paths set the same three controls.
            if (this.tableLayoutPanel1.InvokeRequired)
            {
                this.tableLayoutPanel1.Invoke(new MethodInvoker(()=> {
                    this.panel_HDR.Enabled = Enable;
                    this.panel_HDRCombobox.Enabled = Enable;
                    this.tabControl_HDR.Enabled = Enable;
                }));
            }
            else
            {
                this.panel_HDR.Enabled = Enable;
                this.panel_HDRCombobox.Enabled = Enable;
                this.tabControl_HDR.Enabled = Enable;
            }
        }

        /// <summary>
        /// 改变接口方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_HDRType_SelectedIndexChanged(object sender, EventArgs e)
        {
            HDRType selectItem = HDRType.HDR10;

            // A null selection sends nothing and leaves the tab unchanged.
            if (comboBox_HDRType.SelectedItem == null)
            {
                return;
            }

            selectItem = (HDRType)((ComboBoxDataSet)comboBox_HDRType.SelectedItem).Data;
            // The type is sent first, and then the matching page is shown: HLG shows the HLG page,
            // and any other type shows the HDR10 page.
            _vm.SendScreenHDRType(selectItem);
            if (selectItem == HDRType.HLG)
            {
                tabControl_HDR.SelectedTab = tabPage_HLG;
            }
            else
            {
                tabControl_HDR.SelectedTab = tabPage_HDR10;
            }
        }
        /// <summary>
        /// 设置哪个单选按钮被选中
        /// </summary>
        /// <param name="hLGModel"></param>
        public void SetRadioButton(HLGModel hLGModel)
        {
            // Also the handler for the view model's RadioSelectChanged event. A value outside
            // HLG_10 to HLG_16 checks no button.
            switch (hLGModel)
            {
                case HLGModel.HLG_10:
                    radioButton_HLG_10.Checked = true;
                    break;
                case HLGModel.HLG_11:
                    radioButton_HLG_11.Checked = true;
                    break;
                case HLGModel.HLG_12:
                    radioButton_HLG_12.Checked = true;
                    break;
                case HLGModel.HLG_13:
                    radioButton_HLG_13.Checked = true;
                    break;
                case HLGModel.HLG_14:
                    radioButton_HLG_14.Checked = true;
                    break;
                case HLGModel.HLG_15:
                    radioButton_HLG_15.Checked = true;
                    break;
                case HLGModel.HLG_16:
                    radioButton_HLG_16.Checked = true;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 隐藏色域区域并返回其大小
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Size GetColorSize()
        {
            // A control's Size does not change when it is hidden, so the designed size is
            // returned. UpdataFormSize, if called afterwards, subtracts this height.
            this.groupBox_color.Visible = false;
            return this.groupBox_color.Size;
        }
        /// <summary>
        /// 点击单选按钮的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_HLG_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking a button also raises CheckedChanged. Returning here makes each switch
            // send once, only for the newly checked button.
            if (!((RadioButton)sender).Checked)
            {
                return;
            }
            // If a radio button name has no match, HLG_14 is sent.
            HLGModel hLGModel = HLGModel.HLG_14;
            // The model is chosen by the control's Name, so these strings must match the designer
            // names of the radio buttons.
            switch (((RadioButton)sender).Name)
            {
                case "radioButton_HLG_10":
                    hLGModel = HLGModel.HLG_10;
                    break;
                case "radioButton_HLG_11":
                    hLGModel = HLGModel.HLG_11;
                    break;
                case "radioButton_HLG_12":
                    hLGModel = HLGModel.HLG_12;
                    break;
                case "radioButton_HLG_13":
                    hLGModel = HLGModel.HLG_13;
                    break;
                case "radioButton_HLG_14":
                    hLGModel = HLGModel.HLG_14;
                    break;
                case "radioButton_HLG_15":
                    hLGModel = HLGModel.HLG_15;
                    break;
                case "radioButton_HLG_16":
                    hLGModel = HLGModel.HLG_16;
                    break;
                default:
                    break;
            }
            _vm.CmdSetHLGModel(hLGModel);
        }
        #endregion

        #region 控件
        /// <summary>
        /// Designer controls. The two binding sources at the top carry the view model and the
        /// message list that the code above depends on.
        /// </summary>
        private BindingSource uCOneScreenEffectAdjustVMBindingSource;
        private BindingSource _netInfoSource;
        private Panel panel_3D;
        private Nova.Control.CrystalButton crystalButton_SendConfig;
        private CheckBox checkBox_Enable3D;
        private GroupBox groupBox_VideoCfg;
        private CheckBox checkBox_RightFirst;
        private CheckBox checkBox_LeftFirst;
        private Label label_PhaseConrtrol;
        private Label label_VideoMode;
        private GroupBox groupBox_HDR;
        private CheckBox checkBox_Enabled;
        private Panel panel_HDR;
        private Label label_screenPeakLight;
        private Label label_ambientLight;
        private HScrollBar hScrollBar_ScreenPeakLight;
        private HScrollBar hScrollBar_AmbientLight;
        private Label label6;
        private Label label5;
        private Label label_ScreenPeakLightVlue;
        private Label label_AmbientLightVule;
        private Nova.Control.CrystalButton RecoverycrystalButton;
        private HScrollBar hs_ClearViewValue;
        private Label label_clearViewValue;
        private CheckBox checkBox_EnableClearView;
        private Nova.Control.CrystalButton crystalButto_save;
        private CheckBox checkBox_Enable18BitModel;
        private GroupBox groupBox_paramsSetting;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label_LowAshEffectValue;
        private HScrollBar hScrollBar_LowAshEffect;
        private Label label_LowAshEffect;
        private Label label_tip;
        private ComboBox comboBox_HDRType;
        private Panel panel_HLG;
        private Label label_HLGModel;
        private Panel panel1;
        private TabControl tabControl_HDR;
        private TabPage tabPage_HDR10;
        private TabPage tabPage_HLG;
        private Nova.Control.Button.NRadioButton radioButton_HLG_16;
        private Nova.Control.Button.NRadioButton radioButton_HLG_15;
        private Nova.Control.Button.NRadioButton radioButton_HLG_14;
        private Nova.Control.Button.NRadioButton radioButton_HLG_13;
        private Nova.Control.Button.NRadioButton radioButton_HLG_12;
        private Nova.Control.Button.NRadioButton radioButton_HLG_11;
        private Nova.Control.Button.NRadioButton radioButton_HLG_10;
        private Panel panel_HDRCombobox;
        private GroupBox groupBox_color;
        private ComboBox comboBox_VideoMode;
        private RadioButton radioButton_BMode;
        private RadioButton radioButton_AMode;
        private Panel panelB;
        private Nova.Control.CrystalButton crystalButton_Save;
        private Panel panelA;
        private Label label3;
        private Label label_DVI;
        private Label label2;
        private Label label_CoverStr;
        private RadioButton radioButton_custom;
        private RadioButton radioButton_DCI;
        private RadioButton radioButton_bt2020;
        private RadioButton radioButton_bt709;
        private Nova.Control.CrystalButton crystalButton_advanced;
        private Nova.Control.CrystalButton crystalButton_Import;
        private UC_BColorManager uC_BColorManager1;
        private RadioButton radioButton_close;
        private GroupBox groupBoxA;
        private GroupBox groupBoxB;
        private BackgroundWorker backgroundWorker1;
        private GroupBox groupBox_LowDelay;
        private CheckBox checkBox_ScanLowDelay;
        private CheckBox checkBox_SenderLowDelay;
        private Panel panel_ParameterSetting;
        private GroupBox groupBox_DynamicEngine;
        private NumericUpDown numericUpDown_Max;
        private NumericUpDown numericUpDown_Peak;
        private Label label_Max;
        private Label label_peak;
        private CheckBox checkBox_DynamicEngine;
        private GroupBox groupBox_Info;
        private Nova.Control.DoubleBufferControl.DoublebufferDataGridView dataGridView_NetInfo;
        private Nova.Control.CrystalButton Button_Clear;
        private Panel panel_HDRNew;
        private Label label_HDRTip3;
        private Label label_HDRTip2;
        private Label label_HDRTip1;
        private Label label_tipHDR;
        private GroupBox groupBox_EOTF;
        private Label label9;
        private Label label8;
        private Label label4;
        private Nova.Control.CrystalButton crystalButton_solidify;
        private Nova.Control.CrystalButton crystalButton_hdrSend;
        private NumericUpDown numericUpDown_clipLevel;
        private HScrollBar hScrollBar_clipLevel;
        private Label label_clipLevel;
        private NumericUpDown numericUpDown_lightCompensation;
        private HScrollBar hScrollBar_lightCompensation;
        private Label label_lightCompensation;
        private NumericUpDown numericUpDown_lowGrayCompensation;
        private HScrollBar hScrollBar_lowGrayCompensation;
        private Label label_lowGrayCompensation;
        private Panel panel_ClipLevel;
        private Nova.Control.CrystalButton crystalButton_restore;
        private GroupBox groupBox_newHDR;
        private GroupBox groupBox_HDRParam;
        private Label label_hdrTip;
        private ComboBox comboBox_PQMode;
        private Label label_PQMode;
        private Label label_nits1;
        private NumericUpDown numericUpDown_contentMaxBrightness;
        private HScrollBar hScrollBar_contentMaxBrightness;
        private CheckBox checkBox_contentMaxBrightness;
        private Label label_contentMaxBrightness;
        private Label label_nits;
        private NumericUpDown numericUpDown_peakBrightness;
        private HScrollBar hScrollBar_peakBrightness;
        private CheckBox checkBox_peakBrightnessOverwrite;
        private Label label_screenLight;
        private ComboBox comboBox_HDRMode;
        private Label label_HDRMode;
        private BackgroundWorker backgroundWorker2;
        #endregion
    }
}
