/*
 * Hosts the settings panel for one LED driver chip: on load it binds on-screen controls to a
 * shared `Chip2053ExtendPropety` object, fills option lists, and seeds values from the scan-board
 * description supplied by the host. `ScanBdProp`, `ServerProxy` and `SelectedPortName` must be
 * assigned before the control loads; their setters also pass each value to the bad-point helper.
 * Register bytes are packed into one 40-byte block and sent through an asynchronous command runner
 * that shows a wait form. Progress-dialog and read-completion callbacks marshal themselves onto
 * the UI thread before touching controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using System.Runtime.InteropServices;
using Nova.Control;
using Nova.Control.Button;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_ICN2053Extend : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Public field that callers may read or set directly; without an assignment it holds zero.
        /// </summary>
        public int RefreshRate2053;

        /// <summary>
        /// The default of 65535 is the largest value an unsigned 16-bit number can hold.
        /// </summary>
        public int GammaTableMax2053 = 65535;

        /// <summary>
        /// Native gamma-table generator using the C calling convention. Its output is a raw int
        /// pointer, so the caller must be in an unsafe context and supply a fixed or
        /// stack-allocated buffer.
        /// </summary>
        [DllImport("IcnGamma.dll", EntryPoint = "Gamma", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe int Gamma(int* GammaOutput, int nDataMax, int nRefreshRate, int nPwmOpt, bool bReverse);

        /// <summary>
        /// Same as `Gamma`, with one extra boolean flag passed as the last argument.
        /// </summary>
        [DllImport("IcnGamma.dll", EntryPoint = "ExtendedGamma", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe int ExtendedGamma(int* GammaOutput, int nDataMax, int nRefreshRate, int nPwmOpt, bool bReverse, bool bIs18Bit);

        /// <summary>
        /// Every binding made in `InitialUI` captures the object held here at load time. Assigning
        /// a new object afterwards leaves the controls bound to the old one.
        /// </summary>
        public Chip2053ExtendPropety ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }

        /// <summary>
        /// Helper that gets the scan board, server proxy and port name forwarded from this
        /// control's property setters. It therefore stays in step only when those properties are
        /// set, not their backing fields.
        /// </summary>
        BadPointEnToHW _badPointEnToHW = new BadPointEnToHW();

        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict = null;
        /// <summary>
        /// Lookup from chip type to chip information, filled and read by the host.
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            set { _chipBuildInAttributeDict = value; }
            get { return _chipBuildInAttributeDict; }
        }

        private ScanBoardProperty _scanBdProp = null;
        /// <summary>
        /// `InitialUI` dereferences this property without a null check, so it must be set before
        /// the `Load` event. The setter mirrors the value into the bad-point helper.
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            set
            {
                _scanBdProp = value;
                _badPointEnToHW.ScanBdProp = _scanBdProp;
            }
            get { return _scanBdProp; }
        }

        private SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// Also the first argument handed to the `SendData` command in `SendRegDataToScanBoard`;
        /// the setter mirrors it into the bad-point helper.
        /// </summary>
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy
        {
            set
            {
                _serverProxy = value;
                _badPointEnToHW.ServerProxy = _serverProxy;
            }
            get
            {
                return _serverProxy;
            }
        }

        private string _selectedPortName;
        /// <summary>
        /// Port the register writes go to; it is passed with every send and mirrored into the
        /// bad-point helper.
        /// </summary>
        public string SelectedPortName
        {
            set
            {
                _selectedPortName = value;
                _badPointEnToHW.SelectedPortName = _selectedPortName;
            }
            get
            {
                return _selectedPortName;
            }
        }

        public ColorTempBrightInfo ColorTempBrightInfo
        {
            get { return _colorTempBrightInfo; }
            set { _colorTempBrightInfo = value; }
        }

        /// <summary>
        /// Starts as a fresh instance, so `ExtendProperty` is non-null unless a caller assigns
        /// null.
        /// </summary>
        private Chip2053ExtendPropety _extendProperty = new Chip2053ExtendPropety();
        private ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();
        //自定义模式下的增益数据默认值
        private GainInfo _customRamGainInfo = new GainInfo()
            {
                RedGain = 256,
                GreenGain = 256,
                BlueGain = 256
            };
        //gammaTable
        private byte[] _gammaTable = new byte[512];
        /// <summary>
        /// Gamma data file names, one per refresh-rate option, held as plain strings.
        /// </summary>
        private string GAMMANAMEC = "ICN2053-1920hz.gamdat";
        private string GAMMANAMEB = "ICN2053-2880hz.gamdat";
        private string GAMMANAMEA = "ICN2053-3840hz.gamdat";
        private string GAMMANAMED = "ICN2053-3840hz-2.gamdat";
        private string GAMMANAMEE = "ICN2053-2880hz-2.gamdat";


        /// <summary>
        /// List sources for the drop-downs and numeric options of the panel.
        /// </summary>
        private BindingSource _dummyGclk = new BindingSource();
        private BindingSource _underEliminateGhost = new BindingSource();
        private BindingSource _gclkDelay = new BindingSource();
        private BindingSource _chooseUpTime = new BindingSource();
        private BindingSource _chooseDowmTime = new BindingSource();
        private BindingSource _PwmDisplay = new BindingSource();
        private BindingSource _TrimAdd = new BindingSource();

        private BindingSource _rVanishingStrength = new BindingSource();
        private BindingSource _gVanishingStrength = new BindingSource();
        private BindingSource _bVanishingStrength = new BindingSource();

        /// <summary>
        /// `InitialUI` fills the red, green and blue colour-adjust sources with the same
        /// `ComboBoxDataSet` objects, so all three lists share their entries.
        /// </summary>
        private BindingSource _rColorAdjust = new BindingSource();
        private BindingSource _gColorAdjust = new BindingSource();
        private BindingSource _bColorAdjust = new BindingSource();

        /// <summary>
        /// Filled the same way as the colour-adjust sources, with entries shared across red, green
        /// and blue.
        /// </summary>
        private BindingSource _rFirstLineSlantsDarkOptimization = new BindingSource();
        private BindingSource _gFirstLineSlantsDarkOptimization = new BindingSource();
        private BindingSource _bFirstLineSlantsDarkOptimization = new BindingSource();

        private BindingSource _rLowAshPitsImprove = new BindingSource();
        private BindingSource _gLowAshPitsImprove = new BindingSource();
        private BindingSource _bLowAshPitsImprove = new BindingSource();

        private BindingSource _trimAddEn = new BindingSource();
        private BindingSource _PwmDev = new BindingSource();
        private BindingSource _Idi4vn = new BindingSource();

        /// <summary>
        /// Language table taken from the main configuration form in `UpdateLanguage`.
        /// </summary>
        private Hashtable _hsTable;

        /// <summary>
        /// Default captions, replaced by the language table when `UpdateLanguage` runs during
        /// `Load`.
        /// </summary>
        private string _strNegation = "取反";
        private string _strNegationNot = "不取反";

        private GainInfo _sendGainInfo;
        private CurChipInfo _curDisplayChipInfo;
        private PopButton _popButton;
        private bool _isClick = false;
        private bool _isSendData = false;
        private bool _textValueIsChanged = false;
        /// <summary>
        /// Raised at the start of `Load` and cleared at its end. Code elsewhere can read it to tell
        /// set-up assignments from user edits.
        /// </summary>
        private bool _isInitalPar = false;
        /// <summary>
        /// Both initialisation flags start true and are cleared together near the end of
        /// `UC_ICN2053Extend_Load`.
        /// </summary>
        private bool IsInit2053ExtendWindows = true;
        private bool IsInit2053ExtendWindowsForBadPoint = true;

        private byte[] mask;
        private byte[] fourmask;
        /// <summary>
        /// One progress window reused across calls, and recreated only when missing or already
        /// disposed.
        /// </summary>
        private Form_ProcessingEx _processForm;
        private CurrentRamGainInfo gainInfo;
        private byte[] fourmasksend;
        private bool isSetReg;

        /// <summary>
        /// Designer-created controls, built and laid out by `InitializeComponent`.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_expert;
        private System.Windows.Forms.GroupBox groupBox_FourReg;
        private System.Windows.Forms.TextBox textBox_SecondGroupHigh;
        private System.Windows.Forms.TextBox textBox_ThirdGroupLow;
        private System.Windows.Forms.Label label_GlowBytes;
        private System.Windows.Forms.TextBox textBox_SecondGroupLow;
        private System.Windows.Forms.Label label_GhightBytes;
        private System.Windows.Forms.TextBox textBox_FirstGroupHigh;
        private System.Windows.Forms.Label label_ThirdGroup2053;
        private System.Windows.Forms.TextBox textBox_FirstGroupLow;
        private System.Windows.Forms.Label label_SecondGroup2053;
        private System.Windows.Forms.Label label_FirstGroup2053;
        private System.Windows.Forms.TextBox textBox_ThirdGroupHigh;
        private System.Windows.Forms.GroupBox groupBox_third;
        private System.Windows.Forms.TextBox textBox_GthirdhightByte;
        private System.Windows.Forms.TextBox textBox_BthirdLowByte;
        private System.Windows.Forms.Label label_thirdlowByte;
        private System.Windows.Forms.TextBox textBox_GthirdLowByte;
        private System.Windows.Forms.Label label_thirdhightByte;
        private System.Windows.Forms.TextBox textBox_RthirdhightByte;
        private System.Windows.Forms.Label label_thirdBlue;
        private System.Windows.Forms.TextBox textBox_RthirdlowByte;
        private System.Windows.Forms.Label label_thirdGreen;
        private System.Windows.Forms.Label label_thirdRed;
        private System.Windows.Forms.TextBox textBox_BthirdhightByte;
        private System.Windows.Forms.GroupBox groupBox_Second;
        private System.Windows.Forms.TextBox textBox_greenHighRegs;
        private System.Windows.Forms.TextBox textBox_blueLowRegs;
        private System.Windows.Forms.Label label_lowBytes;
        private System.Windows.Forms.TextBox textBox_greenLowRegs;
        private System.Windows.Forms.Label label_hightBytes;
        private System.Windows.Forms.TextBox textBox_redHighRegs;
        private System.Windows.Forms.Label label_blues;
        private System.Windows.Forms.TextBox textBox_redLowRegs;
        private System.Windows.Forms.Label label_greens;
        private System.Windows.Forms.Label label_reds;
        private System.Windows.Forms.TextBox textBox_blueHighRegs;
        private System.Windows.Forms.GroupBox groupBox_first;
        private System.Windows.Forms.TextBox textBox_greenHighReg;
        private System.Windows.Forms.TextBox textBox_blueLowReg;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.TextBox textBox_greenLowReg;
        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.TextBox textBox_redHighReg;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.TextBox textBox_redLowReg;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.Label label_red;
        private System.Windows.Forms.TextBox textBox_blueHighReg;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private CrystalButton crystalButton_DefaultCurrent;
        private System.Windows.Forms.Label label_BGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_RGainUnit;
        private FloatNumberTextbox floatNumberTextbox_BlueGain;
        private FloatNumberTextbox floatNumberTextbox_GreenGain;
        private FloatNumberTextbox floatNumberTextbox_RedGain;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.CheckBox checkBox_Gain;
        private CrystalButton crystalButton_expert;
        private CrystalButton crystalButton_SewndData;
        private PopButton popButton_3840;
        private PopButton popButton_ManuallySet;
        private PopButton popButton_2880;
        private PopButton popButton_1920;
        private System.Windows.Forms.Label label_GammaAdjust;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_PwmOptions;
        private System.Windows.Forms.CheckBox checkBox_redLGC1;
        private System.Windows.Forms.Label label_blankingSetting;
        private CrystalButton crystalButton_DefalutValue;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_LowColorAjust;
        private System.Windows.Forms.CheckBox checkBox_blueLGC2;
        private System.Windows.Forms.CheckBox checkBox_blueLGC1;
        private System.Windows.Forms.CheckBox checkBox_greenLGC1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_GUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_RUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshPitsImprove;
        private System.Windows.Forms.NumericUpDown numericUpDown_gLowAshPitsImprove;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshPitsImprove;
        private System.Windows.Forms.CheckBox checkBox_redLGC2;
        private System.Windows.Forms.CheckBox checkBox_greenLGC2;
        private System.Windows.Forms.ComboBox comboBox_BColorAdjust;
        private System.Windows.Forms.ComboBox comboBox_GColorAdjust;
        private System.Windows.Forms.ComboBox comboBox_RColorAdjust;
        private PopButton popButton_38402;
        private PopButton popButton_28802;
        private System.Windows.Forms.CheckBox checkBox_RAberrationOptimize;
        private System.Windows.Forms.CheckBox checkBox_GAberrationOptimize;
        private System.Windows.Forms.CheckBox checkBox_BAberrationOptimize;
        private System.Windows.Forms.Label label_CrossCouplingOptimization;
        private System.Windows.Forms.Label label_TheBrightness;
        private System.Windows.Forms.NumericUpDown numericUpDown_GammaTableMax;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_DeltaT;
        private System.Windows.Forms.NumericUpDown numericUpDown_DeltaT;
        private System.Windows.Forms.Label label_DhT;
        private System.Windows.Forms.NumericUpDown numericUpDown_DhT;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_EnableEnhancedMode;
        private System.Windows.Forms.Label label_EliminateTheWordGhost;
        private System.Windows.Forms.ComboBox comboBox_gFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.ComboBox comboBox_rFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.Label label_firstLineCompensation;
        private System.Windows.Forms.ComboBox comboBox_bFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.CheckBox checkBox_bShadowEliminationEnhanced;
        private System.Windows.Forms.CheckBox checkBox_gShadowEliminationEnhanced;
        private System.Windows.Forms.CheckBox checkBox_rShadowEliminationEnhanced;
        private System.Windows.Forms.Panel panel_EnhancedMode;
        private PopButton crystalButton_EnhancedMode1;
        private PopButton crystalButton_EnhancedMode2;
        private PopButton crystalButton_EnhancedMode3;
        private PopButton crystalButton_EnhancedMode4;
        private System.Windows.Forms.Panel panel_RGB;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label labelR;
        private FloatNumberTextbox floatNumberTextbox_B;
        private FloatNumberTextbox floatNumberTextbox_G;
        private FloatNumberTextbox floatNumberTextbox_R;
        private System.Windows.Forms.Label label_BColor;
        private System.Windows.Forms.Label label_GColor;
        private System.Windows.Forms.Label label_RColor;
        private System.Windows.Forms.HScrollBar hScrollBar_B;
        private System.Windows.Forms.HScrollBar hScrollBar_G;
        private System.Windows.Forms.HScrollBar hScrollBar_R;
        private CrystalButton crystalButton_Switch;
        private CrystalButton crystalButton_custom;

        /// <summary>
        /// Builds only the controls. Binding and value seeding wait until `Load`, by which time the
        /// host has supplied the scan board and proxy.
        /// </summary>
        public UC_ICN2053Extend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters here. `UpdateLanguage` runs before the bindings are made. The
        /// enhanced-mode state is applied after `InitialUI` has bound the lists. The custom-mode
        /// switch is simulated last, while `_isInitalPar` is still true.
        /// </summary>
        private void UC_ICN2053Extend_Load(object sender, EventArgs e)
        {
            _isInitalPar = true;
            // Sets which controls are enabled from the stored advanced-mode flag before any data
            // is bound.
            EnabledControl(ExtendProperty.IsAdvancedMode, true);
            UpdateLanguage();
            //初始界面数据绑定
            InitialUI();
            //点预渲染
            checkBox_RAberrationOptimize.Checked = ExtendProperty.RAberrationOptimize;
            //增强模式使能
            checkBox_EnableEnhancedMode.Checked = ExtendProperty.EnhancedModeSwitch;
            // Applies the stored switch first, then selects the stored enhanced-mode option among
            // the pop buttons.
            EnhancedModeSwitch(ExtendProperty.EnhancedModeSwitch);
            EnhancedModeSingleRidge(ExtendProperty.EnhancedMode);
            // The click handler is called with null sender and arguments, so it must not rely on
            // either.
            if (ExtendProperty.IsCustomMode)
                crystalButton_Switch_Click(null, null);
            _isInitalPar = false;
            IsInit2053ExtendWindows = false;
            IsInit2053ExtendWindowsForBadPoint = false;
            // Runs after the initialisation flags are cleared, so any handler it triggers sees
            // normal, non-setup state.
            InitShadowEliminationEnhanced();
        }

        /// <summary>
        /// Callable from any thread: off the UI thread it re-invokes itself through `Invoke`, so
        /// the form is always created and shown on the UI thread.
        /// </summary>
        private void ShowProcessForm(string msg, bool isShowCancel)
        {
            if (!this.InvokeRequired)
            {
                if (_processForm == null || _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                }
                _processForm.IsShowCancelButton = isShowCancel;
                _processForm.ProcessText = msg;
                // `ShowDialog` is modal and blocks until `CloseProcessForm` closes the form. A
                // worker thread calling this method therefore also waits, because `Invoke` is
                // synchronous.
                _processForm.ShowDialog();
            }
            else
            {
                ShowProcessFormDele showHandle = new ShowProcessFormDele(ShowProcessForm);
                this.Invoke(showHandle, new object[] { msg, isShowCancel });
            }
        }

        /// <summary>
        /// Counterpart of `ShowProcessForm`, also marshalled to the UI thread. It does nothing when
        /// no live form exists.
        /// </summary>
        private void CloseProcessForm()
        {
            if (!this.InvokeRequired)
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    // Closing the modal form makes the pending `ShowDialog` call return.
                    _processForm.Close();
                }
            }
            else
            {
                CloseProcessFormDele closeHandle = new CloseProcessFormDele(CloseProcessForm);
                this.Invoke(closeHandle);
            }
        }

        #region 界面事件
        /// <summary>
        /// Sends the whole extended-register set when the send button is clicked.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }
        #endregion

        /// <summary>
        /// Packs five register arrays into one 40-byte block. Each source is read from index 3
        /// onward, so `reg1` to `reg3` and `gain` need at least 11 bytes and `reg4`/`reg5` at least
        /// 9. Blocks land at offsets 0, 8, 16, 24 and 32; bytes 30–31 and 38–39 stay zero because
        /// the last two copies take 6 bytes.
        /// </summary>
        private void SendRegDataTo1B00(byte[] reg1, byte[] reg2, byte[] reg3, byte[] reg4, byte[] reg5, byte[] gain)
        {
            // Merges the gain bits into `reg2` in place, which changes the caller's array. For
            // example, `reg2[3]` = 0x10 and `gain[3]` = 0x03 gives 0x13.
            for (int i = 3; i <= 10; i++)
            {
                reg2[i] = (byte)(reg2[i] | gain[i]);
            }
            byte[] sendByte = new byte[40];
            Array.Copy(reg1, 3, sendByte, 0, 8);//数据   63:56   55:48   47:40   39:32
            Array.Copy(reg2, 3, sendByte, 8, 8);//数据   31:24   23:16   15:8     7:0
            Array.Copy(reg3, 3, sendByte, 16, 8);//数据  95:88   87:80   79:72   71:64
            Array.Copy(reg4, 3, sendByte, 24, 6);//数据 109:106 105:102 101:98  97:96
            Array.Copy(reg5, 3, sendByte, 32, 6);//数据 125:118 117:110 109:102 101:98

            // The register address goes into the upper 16 bits: 0x1B00 << 16 = 0x1B000000. The tag
            // is left empty.
            SendRegDataToScanBoard(0x1B00 << 16, "", sendByte);


        }

        /// <summary>
        /// Hands `SendData` to the asynchronous command runner. The runner gets an empty label, a
        /// mapper that turns a successful reply into true, and `SendData`'s arguments in order
        /// (proxy, port, address, tag, data). The parent form owns the wait form shown during the
        /// call.
        /// </summary>
        private void SendRegDataToScanBoard(int Addr, string Tag, byte[] Data)
        {
            Nova.Lct.Framework.Global.Global.AsyncCommandTemplateMethod(new object[] { new List<Func<object[], Nova.Lct.Framework.Common.ResultData>>() { SendData }, new List<string>() { string.Empty }, new Func<Nova.Lct.Framework.Common.ResultData, object[]>((res) => new object[] { res.ReplyPackageResult == Nova.Lct.Framework.Common.ReplyPackageResult.Success }), new object[] { this.ServerProxy, this.SelectedPortName, Addr, Tag, Data }, this.ParentForm, false }, Nova.Lct.Framework.Common.AsyncCommandType.WithWaitForm);
        }

        #region 界面属性更新
        /// <summary>
        /// 初始增益部分的UI
        /// </summary>
        private void InitialUI()
        {
            // Each binding uses `OnPropertyChanged`, so an edit in a control is written to the
            // property object as soon as the control's value changes, not when focus leaves.
            Binding tmp = null;
            //下拉框之亮度篇差调节设置数据
            tmp = new Binding("Value", this.ExtendProperty, "RLowAshPitsImprove", false, DataSourceUpdateMode.OnPropertyChanged);

            this.numericUpDown_RLowAshPitsImprove.DataBindings.Add(tmp);

            // Builds 16 entries whose label runs opposite to the stored byte. For i = 16 the label
            // is "1" and the data 15; for i = 1 the label is "16" and the data 0.
            for (int i = 16; i > 0; i--)
            {
                byte value = (byte)(i - 1);
                ComboBoxDataSet tmp2 = new ComboBoxDataSet(((17 - i)).ToString(), value);
                _rColorAdjust.Add(tmp2);
                _bColorAdjust.Add(tmp2);
                _gColorAdjust.Add(tmp2);

            }

            //red
            comboBox_RColorAdjust.DisplayMember = "Name";
            // Display and value members are set before `DataSource`, so the list shows `Name` and
            // `SelectedValue` yields `Data`. The binding is added after the list exists, so the
            // stored byte can select a matching entry.
            comboBox_RColorAdjust.ValueMember = "Data";
            comboBox_RColorAdjust.DataSource = _rColorAdjust;
            // `_extendProperty` is the same object `ExtendProperty` returns, so these bindings
            // share one target with the others.
            tmp = new Binding("SelectedValue", this._extendProperty, "RColorAdjust", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RColorAdjust.DataBindings.Add(tmp);

            //green
            comboBox_GColorAdjust.DisplayMember = "Name";
            comboBox_GColorAdjust.ValueMember = "Data";
            comboBox_GColorAdjust.DataSource = _gColorAdjust;

            tmp = new Binding("SelectedValue", this._extendProperty, "GColorAdjust", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GColorAdjust.DataBindings.Add(tmp);

            //blue
            comboBox_BColorAdjust.DisplayMember = "Name";
            comboBox_BColorAdjust.ValueMember = "Data";
            comboBox_BColorAdjust.DataSource = _bColorAdjust;

            tmp = new Binding("SelectedValue", this._extendProperty, "BColorAdjust", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BColorAdjust.DataBindings.Add(tmp);



            // Enable check boxes for the per-colour adjustment, one per channel.
            tmp = new Binding("Checked", ExtendProperty, "RColorAdjustEn", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_redLGC2.DataBindings.Add(tmp);

            tmp = new Binding("Checked", ExtendProperty, "GColorAdjustEn", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_greenLGC2.DataBindings.Add(tmp);

            tmp = new Binding("Checked", ExtendProperty, "BColorAdjustEn", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_blueLGC2.DataBindings.Add(tmp);



            // Each colour pairs a strength number with an enable check box, both bound to the
            // property object.
            tmp = new Binding("Value", this.ExtendProperty, "RVanishingStrength", false, DataSourceUpdateMode.OnPropertyChanged);

            this.numericUpDown_RUnderEliminateGhost.DataBindings.Add(tmp);

            tmp = new Binding("Checked", ExtendProperty, "RdeGhost", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_redLGC1.DataBindings.Add(tmp);



            tmp = new Binding("Value", this.ExtendProperty, "GVanishingStrength", false, DataSourceUpdateMode.OnPropertyChanged);

            this.numericUpDown_GUnderEliminateGhost.DataBindings.Add(tmp);

            tmp = new Binding("Checked", ExtendProperty, "GdeGhost", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_greenLGC1.DataBindings.Add(tmp);


            tmp = new Binding("Value", this.ExtendProperty, "BVanishingStrength", false, DataSourceUpdateMode.OnPropertyChanged);

            this.numericUpDown_BUnderEliminateGhost.DataBindings.Add(tmp);

            tmp = new Binding("Checked", ExtendProperty, "BdeGhost", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_blueLGC1.DataBindings.Add(tmp);
            //增益部分数据绑定 
            InitialGain();
            //增益及默认电流值部分数据绑定
            InitialPopButton();
            //显示内控亮度值系数
            InitalMaxBright();

            // `NumericUpDown.Value` throws when given more than `Maximum`, so stored values are
            // capped first. For example, with a maximum of 31 a stored 40 would show as 31. Only
            // the displayed value is capped; `ScanBdProp` keeps 40.
            byte deltaT = ScanBdProp.MBI515xDeltaT;
            if (deltaT > numericUpDown_DeltaT.Maximum)
                deltaT = (byte)numericUpDown_DeltaT.Maximum;

            numericUpDown_DeltaT.Value = deltaT;
            byte dhT = ScanBdProp.MBI515xDhT;
            if (dhT > numericUpDown_DhT.Maximum)
                dhT = (byte)numericUpDown_DhT.Maximum;
            numericUpDown_DhT.Value = dhT;
            (ScanBdProp.ChipPropey as Chip2053ExtendPropety).FailureLEDElimination = ScanBdProp.IsStarSwipPoint;
            // The scan board's chip property must be a `Chip2053ExtendPropety`; the `as` cast
            // gives null for any other type. The line before copies the scan board's flag into it,
            // so the check box shows that flag.
            this.checkBox_SetConfig.Checked = (ScanBdProp.ChipPropey as Chip2053ExtendPropety).FailureLEDElimination;
            // The configure button is usable only while the check box is ticked at load.
            this.crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;

            ComboBoxDataSet tmp3 = null;
            // Builds five entries whose label equals the data. For i = 5 both are 0; for i = 1
            // both are 4.
            for (int i = 5; i > 0; i--)
            {
                byte value = (byte)(5 - i);
                tmp3 = new ComboBoxDataSet((5 - i).ToString(), value);
                _rFirstLineSlantsDarkOptimization.Add(tmp3);
                _gFirstLineSlantsDarkOptimization.Add(tmp3);
                _bFirstLineSlantsDarkOptimization.Add(tmp3);

            }

            //red
            comboBox_rFirstLineSlantsDarkOptimization.DisplayMember = "Name";
            // Wired the same way as the colour-adjust lists: members first, then `DataSource`,
            // then the `SelectedValue` binding.
            comboBox_rFirstLineSlantsDarkOptimization.ValueMember = "Data";
            comboBox_rFirstLineSlantsDarkOptimization.DataSource = _rFirstLineSlantsDarkOptimization;
            tmp = new Binding("SelectedValue", this._extendProperty, "RFirstLineSlantsDarkOptimization", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_rFirstLineSlantsDarkOptimization.DataBindings.Add(tmp);

            //green
            comboBox_gFirstLineSlantsDarkOptimization.DisplayMember = "Name";
            comboBox_gFirstLineSlantsDarkOptimization.ValueMember = "Data";
            comboBox_gFirstLineSlantsDarkOptimization.DataSource = _gFirstLineSlantsDarkOptimization;

            tmp = new Binding("SelectedValue", this._extendProperty, "GFirstLineSlantsDarkOptimization", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_gFirstLineSlantsDarkOptimization.DataBindings.Add(tmp);

            //blue
            comboBox_bFirstLineSlantsDarkOptimization.DisplayMember = "Name";
            comboBox_bFirstLineSlantsDarkOptimization.ValueMember = "Data";
            comboBox_bFirstLineSlantsDarkOptimization.DataSource = _bFirstLineSlantsDarkOptimization;

            tmp = new Binding("SelectedValue", this._extendProperty, "BFirstLineSlantsDarkOptimization", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_bFirstLineSlantsDarkOptimization.DataBindings.Add(tmp);



        }

        /// <summary>
        /// Takes a working copy of the first 512 bytes of the red gamma table. `Array.Copy` throws
        /// if that table is shorter than 512. After the copy, the stored mode is reflected on the
        /// pop buttons.
        /// </summary>
        private void InitialPopButton()
        {
            if (_scanBdProp != null)
                Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, 512);

            AllowSenderSingleRidge();
        }

        /// <summary>
        /// Shows the stored brightness byte as a percentage of 255. For example, 128 gives
        /// 128/255*100 = 50.19, truncated to 50. Values of 13 or less, or above 255, show 5
        /// instead; 14 is the smallest accepted value and maps to 5.49, so 5. Without a scan board
        /// the control keeps its designer value.
        /// </summary>
        private void InitalMaxBright()
        {
            int maxGamma = 0;
            if (_scanBdProp != null)
            {
                maxGamma = _scanBdProp.RealBrightnessOf2053;
                if (maxGamma > 13 && maxGamma <= 255)
                {
                    this.numericUpDown_GammaTableMax.Value = (int)(maxGamma / 255f * 100f);
                }
                else
                    this.numericUpDown_GammaTableMax.Value = 5;
            }
            // The handler is attached only after the initial value is set, so seeding the control
            // does not fire it.
            this.numericUpDown_GammaTableMax.ValueChanged += new EventHandler(numericUpDown_GammaTableMax_ValueChanged);
        }

        /// <summary>
        /// Completion callback for a read request, marshalled to the UI thread through `Invoke`. A
        /// failed acknowledgement, transport result or package result sets 100. A successful reply
        /// with a different tag changes nothing.
        /// </summary>
        private void CompleteReadGammaMaxValue2053Data(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Success && e.Request.PackResult == Nova.Message.Common.PackageResults.ok)
                {
                    if (e.Request.Tag == "ReadGammaMaxValue2053")
                    {
                        // The starting value of 5 is overwritten by the parser's out parameter.
                        float value = 5;
                        Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseGammaMaxValue((Nova.Message.Common.PackageRequestReadData)e.Request, out value);
                        // Converts the reading to a percentage of 65535. A reading of 32768 gives
                        // about 50.0; any reading of 3276.75 or less is shown as 5, and a zero or
                        // negative reading as 100.
                        if (value > 0)
                        {
                            if (value / 65535f * 100 > 5f)
                                this.numericUpDown_GammaTableMax.Value = (decimal)(value / 65535) * 100;
                            else
                                this.numericUpDown_GammaTableMax.Value = 5;
                        }
                        else
                        {
                            this.numericUpDown_GammaTableMax.Value = 100;
                        }

                    }
                }
                else
                {
                    this.numericUpDown_GammaTableMax.Value = 100;
                }
            }
            else
            {
                Nova.Message.Common.CompletePackageRequestEventHandler cmpHandle = new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteReadGammaMaxValue2053Data);
                this.Invoke(cmpHandle, new object[] { sender, e });
            }
        }
        #endregion

        #region 更改语言
        //语言改变
        private void UpdateLanguage()
        {
            // Reads the shared language table from the configuration form and keeps a reference to
            // it. The two negation captions are then replaced from that table.
            string str = "";
            Hashtable hs = Form_LEDScreenConfig.HsLangTable;

            _hsTable = hs;

            CustomTransform.GetLanguageString("StrNegation", this._hsTable, out str);
            _strNegation = str;

            CustomTransform.GetLanguageString("StrNegationNot", this._hsTable, out str);
            _strNegationNot = str;
        }
        #endregion
    }


}
