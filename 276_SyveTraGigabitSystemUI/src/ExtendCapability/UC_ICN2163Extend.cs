/*
 * A WinForms user control for the extended register settings of a 2163 chip. Its controls are
 * bound two-way to a Chip2163ExtendPropety object, and it can broadcast raw register bytes to
 * every scan board. On Load it fills combo lists, creates the bindings, seeds the gamma-max box
 * from the scan board property and restores the enhanced-mode buttons. Setting ScanBdProp,
 * ServerProxy or SelectedPortName also copies the value into a shared BadPointEnToHW helper, so
 * these should be assigned before the control loads. Register writes go from SendRegDataTo1B00 to
 * SendRegDataToScanBoard, which hands SendData to the framework's async template with a wait form.
 */
using Nova.Control;
using Nova.Control.Button;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// 2163扩展功能控位
    /// </summary>
    public partial class UC_ICN2163Extend : UserControl
    {
        #region 2163扩展功能
        //2163扩展功能
        private Chip2163ExtendPropety _extendProperty = new Chip2163ExtendPropety();
        /// <summary>
        /// 2163扩展功能
        /// </summary>
        public Chip2163ExtendPropety ExtendProperty
        {
            get { return _extendProperty; }
            // Bindings are made against whichever instance this holds when InitialUI runs, because
            // each Binding keeps a reference to that object; assigning a new object after Load
            // leaves the controls bound to the old one.
            set { _extendProperty = value; }
        }

        //色温亮度信息
        private ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();

        /// <summary>
        /// 色温亮度信息
        /// </summary>
        public ColorTempBrightInfo ColorTempBrightInfo
        {
            get { return _colorTempBrightInfo; }
            set { _colorTempBrightInfo = value; }
        }

        #endregion

        #region 全局变量属性
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict;
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }

        private ScanBoardProperty _scanBdProp;
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            // The helper is created when the field is declared, so this setter can run before
            // Load. InitialGammaTableMax reads the stored value, so setting it after Load does not
            // update the gamma-max box.
            set 
            {
                _scanBdProp = value;
                _badPointEnToHW.ScanBdProp = ScanBdProp;
            }
        }

        private ILCTServerBaseProxy _serverProxy;
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            // SendData reads this property when it runs, not the copy passed in its argument
            // array, so a change made while a send is queued affects that send.
            set
            {
                _serverProxy = value;
                _badPointEnToHW.ServerProxy = _serverProxy;
            }
        }

        private string _selectedPortName;
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            // Forwarded to the bad-point helper, and read by SendData at send time as the port for
            // every broadcast.
            set
            {
                _selectedPortName=value;
                _badPointEnToHW.SelectedPortName = _selectedPortName;
            }
        }

        #endregion

        #region 变量定制
        /// <summary>
        /// Filled in UpdateLanguage from the shared language table held statically on
        /// Form_LEDScreenConfig.
        /// </summary>
        private Hashtable _hsTable;
        /// <summary>
        /// Starts with the same value, 256, for all three colour gains.
        /// </summary>
        private GainInfo _customRamGainInfo = new GainInfo() { RedGain = 256, GreenGain = 256, BlueGain = 256 };

        private GainInfo _sendGainInfo;//点击发送按钮里面的Gain值。

        /// <summary>
        /// Receives the first 512 bytes of the scan board's red gamma table in
        /// InitialGammaTableMax; Array.Copy throws if that table is shorter than 512.
        /// </summary>
        private byte[] _gammaTable = new byte[512];

        private CurChipInfo _curDisplayChipInfo;

        private byte[] fourmask;
        private CurrentRamGainInfo gainInfo;
        private byte[] fourmasksend;
        private bool isSetReg;
        #endregion

        #region 声明GclkDelay、Idi4vn、trimAddEn、修改Reg4、PwmDid中的部分位
        /// <summary>
        /// Item lists for the combo boxes. InitialUI fills the colour-adjust and first-line lists
        /// and uses them as combo DataSources.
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
        private BindingSource _rColorAdjust = new BindingSource();
        private BindingSource _gColorAdjust = new BindingSource();
        private BindingSource _bColorAdjust = new BindingSource();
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
        /// Default texts that UpdateLanguage replaces with the strings found in the language table.
        /// </summary>
        private string _strNegation = "取反";                                       //Convert my language into string;
        private string _strNegationNot = "不取反";                                   //Convert my language into string;
        #endregion

        private bool _isClick = false;                                              //判断Sent是不是按过。
        private bool _isSendData = false;                                         //判断the config of sending data;
        private bool _textValueIsChanged = false;                                   //判断Textbox的文本值改变型

        /// <summary>
        /// True only while Load runs EnabledControl, UpdateLanguage, InitialUI and the red
        /// aberration checkbox set-up; cleared before InitShadowEliminationEnhanced runs.
        /// </summary>
        private bool _isInitalPar =false;                                           //判断是否初始化自己的参数，

        /// <summary>
        /// Starts true and is set false at the end of Load, just before the enhanced-mode buttons
        /// are drawn.
        /// </summary>
        private bool IsInit2053ExtendWindowsForBadPoint = true;                     //是否初始化2053扩展窗口的坏点界面

        private BadPointEnToHW _badPointEnToHW = new BadPointEnToHW();

        /// <summary>
        /// Public field holding 65535, the same full-scale divisor the gamma-max read handler uses.
        /// </summary>
        public int GammaTableMax2163 = 65535;

        /// <summary>
        /// 初始化Ui
        /// </summary>
        private void InitialUI()
        {
            // Every binding below passes formattingEnabled false and OnPropertyChanged, so the
            // property is written as soon as the control's value changes rather than when the
            // control is validated.
            Binding binding = null;

            binding = new Binding("Value", ExtendProperty, "RLowAshPitsImprove", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_RLowAshPitsImprove.DataBindings.Add(binding);

            #region combox

            // 色彩调校 Color Adjust  
            ComboBoxDataSet rcomboBoxdateSource = null;
            // Builds 16 items in reverse: data runs 16 down to 1, the stored value is data-1 and
            // the shown name is 17-data. For example data 16 gives name "1" with value 15, and
            // data 1 gives name "16" with value 0. So the list top shows "1" but writes the
            // largest value.
            for (int data = 16; data > 0; data--)
            {
                byte realData = (byte)(data - 1);
                rcomboBoxdateSource = new ComboBoxDataSet((17 - data).ToString(), realData);
                // The same item object goes into all three colour lists; each list is separate,
                // but the items are shared.
                _rColorAdjust.Add(rcomboBoxdateSource);
                _bColorAdjust.Add(rcomboBoxdateSource);
                _gColorAdjust.Add(rcomboBoxdateSource);

            }

            // "Name" and "Data" must match properties of ComboBoxDataSet. The list is attached
            // before the SelectedValue binding, which then writes the chosen item's byte to
            // RColorAdjust.
            this.comboBox_RColorAdjust.DisplayMember = "Name";
            this.comboBox_RColorAdjust.ValueMember = "Data";
            this.comboBox_RColorAdjust.DataSource = _rColorAdjust;
            binding = new Binding("SelectedValue", this._extendProperty, "RColorAdjust", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RColorAdjust.DataBindings.Add(binding);

            this.comboBox_GColorAdjust.DisplayMember = "Name";
            this.comboBox_GColorAdjust.ValueMember = "Data";
            this.comboBox_GColorAdjust.DataSource = _gColorAdjust;
            binding = new Binding("SelectedValue", this._extendProperty, "GColorAdjust", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GColorAdjust.DataBindings.Add(binding);

            this.comboBox_BColorAdjust.DisplayMember = "Name";
            this.comboBox_BColorAdjust.ValueMember = "Data";
            this.comboBox_BColorAdjust.DataSource = _bColorAdjust;
            binding = new Binding("SelectedValue", this._extendProperty, "BColorAdjust", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BColorAdjust.DataBindings.Add(binding);

            // Enable checkboxes for colour adjustment, bound separately from the level combos
            // above.
            binding = new Binding("Checked", this.ExtendProperty, "RColorAdjustEn", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_redLGC2.DataBindings.Add(binding);

            binding = new Binding("Checked", this.ExtendProperty, "GColorAdjustEn", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_greenLGC2.DataBindings.Add(binding);

            binding = new Binding("Checked", this.ExtendProperty, "BColorAdjustEn", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_blueLGC2.DataBindings.Add(binding);

            // The three optimization checkboxes map to the RedDN, GreenDN and BlueDN flags.
            binding = new Binding("Checked", this.ExtendProperty, "RedDN", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_RedOptimization.DataBindings.Add(binding);

            binding = new Binding("Checked", this.ExtendProperty, "GreenDN", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_GreenOptimization.DataBindings.Add(binding);

            binding = new Binding("Checked", this.ExtendProperty, "BlueDN", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_BlueOptimization.DataBindings.Add(binding);

            // 消鬼影 De-ghost
            binding = new Binding("Value", this.ExtendProperty, "RVanishingStrength", false, DataSourceUpdateMode.OnPropertyChanged);
            // Ghost-elimination strength is a NumericUpDown per colour, each paired with its own
            // enable checkbox bound to RdeGhost, GdeGhost or BdeGhost.
            this.numericUpDown_RUnderEliminateGhost.DataBindings.Add(binding);

            binding = new Binding("Checked", this.ExtendProperty, "RdeGhost", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_redLGC1.DataBindings.Add(binding);

            binding = new Binding("Value", this.ExtendProperty, "GVanishingStrength", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_GUnderEliminateGhost.DataBindings.Add(binding);

            binding = new Binding("Checked", this.ExtendProperty, "GdeGhost", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_greenLGC1.DataBindings.Add(binding);

            binding = new Binding("Value", this.ExtendProperty, "BVanishingStrength", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_BUnderEliminateGhost.DataBindings.Add(binding);

            binding = new Binding("Checked", this.ExtendProperty, "BdeGhost", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_blueLGC1.DataBindings.Add(binding);

            // 首行倾印优化 First line tilt optimization

            ComboBoxDataSet rcomboBoxdateSource3 = null;
            // Four items where the name and value match: data 4 gives 5-4 = 1, so name "1" with
            // value 1, up to data 1 giving "4" with value 4.
            for (int data = 4; data > 0; data--)
            {
                byte realData = (byte)(5 - data);
                rcomboBoxdateSource3 = new ComboBoxDataSet((5 - data).ToString(), realData);
                _rFirstLineSlantsDarkOptimization.Add(rcomboBoxdateSource3);
                _gFirstLineSlantsDarkOptimization.Add(rcomboBoxdateSource3);
                _bFirstLineSlantsDarkOptimization.Add(rcomboBoxdateSource3);
            }

            // Same pattern as the colour-adjust combos: the list is attached first, then
            // SelectedValue is bound to the per-colour first-line property.
            this.comboBox_rFirstLineSlantsDarkOptimization.DisplayMember = "Name";
            this.comboBox_rFirstLineSlantsDarkOptimization.ValueMember = "Data";
            this.comboBox_rFirstLineSlantsDarkOptimization.DataSource = _rFirstLineSlantsDarkOptimization;
            binding = new Binding("SelectedValue", this._extendProperty, "RFirstLineSlantsDarkOptimization", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_rFirstLineSlantsDarkOptimization.DataBindings.Add(binding);

            this.comboBox_gFirstLineSlantsDarkOptimization.DisplayMember = "Name";
            this.comboBox_gFirstLineSlantsDarkOptimization.ValueMember = "Data";
            this.comboBox_gFirstLineSlantsDarkOptimization.DataSource = _gFirstLineSlantsDarkOptimization;
            binding = new Binding("SelectedValue", this._extendProperty, "GFirstLineSlantsDarkOptimization", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_gFirstLineSlantsDarkOptimization.DataBindings.Add(binding);

            this.comboBox_bFirstLineSlantsDarkOptimization.DisplayMember = "Name";
            this.comboBox_bFirstLineSlantsDarkOptimization.ValueMember = "Data";
            this.comboBox_bFirstLineSlantsDarkOptimization.DataSource = _bFirstLineSlantsDarkOptimization;
            binding = new Binding("SelectedValue", this._extendProperty, "BFirstLineSlantsDarkOptimization", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_bFirstLineSlantsDarkOptimization.DataBindings.Add(binding);

            #endregion

            // Runs after the bindings and only touches the gamma-max box, which is not bound to
            // ExtendProperty.
            InitialGammaTableMax();

            //高级模式中Sink驱动芯片可能发生亮度坏点的情况开关
            IntialEnhanceMode();
            // Set before the handler is attached, so loading the stored flag does not run
            // checkBox_SetConfig_CheckedChanged.
            this.checkBox_SetConfig.Checked = _extendProperty.FailureLEDElimination;
            this.checkBox_SetConfig.CheckedChanged += new EventHandler(checkBox_SetConfig_CheckedChanged);

            // The gain controls are set up last, after all extend-property bindings exist.
            this.InitialGain();
        }
        /// <summary>
        /// 初始化高级模式
        /// </summary>
        private void IntialEnhanceMode()
        {
            // The enhanced-mode panel is enabled only when the switch is on, and the mode buttons
            // sit inside that panel.
            this.checkBox_EnableEnhancedMode.Checked = _extendProperty.EnhancedModeSwitch;
            this.panel_EnhancedMode.Enabled = this.checkBox_EnableEnhancedMode.Checked;
            // Maps the stored mode to a button by calling its click handler with null sender and
            // args: 3 selects button 4, 2 selects 3, 1 selects 2, and anything else, including
            // negatives or values above 3, selects button 1.
            if (_extendProperty.EnhancedMode == 3)
            {
                this.crystalButton_EnhancedMode4_Click(null, null);
            }
            else if (_extendProperty.EnhancedMode == 2)
            {
                this.crystalButton_EnhancedMode3_Click(null, null);
            }
            else if (_extendProperty.EnhancedMode == 1)
            {
                this.crystalButton_EnhancedMode2_Click(null, null);
            }
            else
            {
                this.crystalButton_EnhancedMode1_Click(null, null);
            }
            // Attached only after the checkbox and buttons reflect the stored values, so the
            // set-up above does not run this handler.
            this.checkBox_EnableEnhancedMode.CheckedChanged += new EventHandler(checkBox_EnableEnhancedMode_CheckedChanged);
        }
        /// <summary>
        /// 初始化GammaTableMax的值
        /// </summary>
        private void InitialGammaTableMax()
        {
            // With no scan board property set, the box keeps its designer value and the gamma
            // table stays zeroed.
            if (_scanBdProp != null)
            {
                Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, 512);
                // The brightness ratio from refresh count, GCLK count and max gamma is scaled by
                // 100 and truncated. For example a ratio of 0.5 gives 50, which is used if inside
                // the box range; a ratio of 0.03 gives 3, which is 5 or less, so 5 is used.
                int curLightValue = (int)(100 * CommonCaculator.GetBrightPrecent(_scanBdProp.RefNumPerVs, _scanBdProp.GclkNumPerScan, _scanBdProp.MaxGammaValue));
                if (curLightValue > 5)
                {
                    // A value above 5 but outside the box's Minimum and Maximum also falls back to
                    // 5.
                    if (curLightValue >= numericUpDown_GammaTableMax.Minimum && curLightValue <= numericUpDown_GammaTableMax.Maximum)
                    {
                        numericUpDown_GammaTableMax.Value = curLightValue;
                    }
                    else
                    {
                        numericUpDown_GammaTableMax.Value = 5;
                    }
                }
                else
                {
                    numericUpDown_GammaTableMax.Value = 5;
                }
            }
        }

        #region 读取GammaMax值。不调用
        /// <summary>
        /// Completion handler for a gamma-max read. Off the UI thread it re-invokes itself through
        /// Invoke so the NumericUpDown is only changed on the UI thread.
        /// </summary>
        private void CompleteReadGammaMaxValue2163Data(object sender, CompletePackageRequestEventArgs e)
        {
            if (!InvokeRequired)
            {
                // Success needs ack code 0, a successful port result and an ok package result; any
                // other reply sets the box to 100.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Successful && e.Request.PackResult == PackageResults.ok)
                {
                    // A successful reply with a different tag leaves the box unchanged.
                    if (e.Request.Tag == "ReadGammaMaxValue2053")
                    {
                        float readValue = 5;
                        Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseGammaMaxValue((PackageRequestReadData)e.Request, out readValue);
                        // The raw value is taken as a fraction of 65535. For example 32767.5 gives
                        // 50, so 50 is shown; a result of 5 or less shows 5, and a raw value of 0
                        // or less shows 100.
                        if (readValue > 0)
                        {
                            if (((readValue / 65535f) * 100) > 5)
                            {
                                // The cast binds before the multiplication, so the division is
                                // done in float and the times-100 in decimal.
                                numericUpDown_GammaTableMax.Value = (decimal)(readValue / 65535f) * 100;
                            }
                            else
                            {
                                numericUpDown_GammaTableMax.Value = 5;
                            }
                        }
                        else
                        {
                            numericUpDown_GammaTableMax.Value = 100;
                        }
                    }
                }
                else
                {
                    numericUpDown_GammaTableMax.Value = 100;
                }
            }
            else
            {
                CompletePackageRequestEventHandler cd = new CompletePackageRequestEventHandler(CompleteReadGammaMaxValue2163Data);
                this.Invoke(cd, new object[] { sender, e, });
            }
        }
        #endregion

        /// <summary>
        /// 初始化语言数据
        /// </summary>
        private void UpdateLanguage()
        {
            // Each key is looked up through an out parameter, and the result replaces the default
            // text for that negation label.
            string snoLan = "";
            _hsTable = Form_LEDScreenConfig.HsLangTable;
            CustomTransform.GetLanguageString("StrNegation", _hsTable, out snoLan);
            _strNegation = snoLan;
            CustomTransform.GetLanguageString("StrNegationNot", _hsTable, out snoLan);
            _strNegationNot = snoLan;
        }
        public UC_ICN2163Extend()
        {
            // Only the designer controls are created here; the settings UI is built in the Load
            // handler, so the public properties can still be assigned in between.
            InitializeComponent();
        }

        private void UC_ICN2163Extend_Load(object sender, EventArgs e)
        {
            _isInitalPar = true;

            // Runs with the initialising flag set, so handlers that check _isInitalPar can ignore
            // the changes made while controls are filled.
            this.EnabledControl(ExtendProperty.IsAdvancedMode, true);
            this.UpdateLanguage();
            this.InitialUI();
            // The red aberration checkbox is set directly from the property rather than through a
            // binding.
            this.checkBox_RAberrationOptimize.Checked = _extendProperty.RAberrationOptimize;

            _isInitalPar = false;

            InitShadowEliminationEnhanced();

            IsInit2053ExtendWindowsForBadPoint = false;
            // Draws the selected enhanced-mode button again, after IntialEnhanceMode has already
            // run the matching click handler.
            InitEnhacedMode(_extendProperty.EnhancedMode);
        }

        private void InitEnhacedMode(int enhancedMode)
        {
            // Modes 0 to 3 pick buttons 1 to 4; any other value picks button 1, the same fallback
            // IntialEnhanceMode uses.
            switch (enhancedMode)
            {
                case 0:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode1);
                    break;
                case 1:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode2);
                    break;
                case 2:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode3);
                    break;
                case 3:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode4);
                    break;
                default:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode1);
                    break;
            }
        }

        #region crystalButton_Sent
        /// <summary>
        /// crystalButton_Sent_Click of 2163 Extend Properties.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // The whole send is done by SendExtendData.
            SendExtendData();
        }

        /// <summary>
        /// Send regs data to the 1B00 register
        /// </summary>
        /// <param name="reg1"></param>
        /// <param name="reg2"></param>
        /// <param name="reg3"></param>
        /// <param name="reg4"></param>
        /// <param name="gain"></param>
        private void SendRegDataTo1B00(byte[] reg1, byte[] reg2, byte[] reg3, byte[] reg4, byte[] gain)
        {
            // ORs gain bytes 3 to 10 into reg2 in place, so the caller's reg2 array is changed.
            // Both arrays need at least 11 bytes. For example reg2[3] 0x10 with gain[3] 0x05
            // becomes 0x15.
            for (int gainindex = 3; gainindex <= 10; gainindex++)
            {
                reg2[gainindex] |= gain[gainindex];
            }
            // Packs a 32-byte block, skipping each register's first three bytes: reg1[3..10] go to
            // 0..7, reg2 to 8..15, reg3 to 16..23, and only six bytes of reg4, reg4[3..8], go to
            // 24..29. Bytes 30 and 31 stay zero, and reg4 needs at least 9 bytes.
            byte[] data2 = new byte[4 * 8];
            Array.Copy(reg1, 3, data2, 0, 8);
            Array.Copy(reg2, 3, data2, 8, 8);
            Array.Copy(reg3, 3, data2, 16, 8);
            Array.Copy(reg4, 3, data2, 24, 6);

            // Written at address 0x1B000000 with an empty tag, so a failure message from SendData
            // carries no tag text.
            uint Addr = 0x1B000000;
            string Tag = "";
            SendRegDataToScanBoard((int)Addr, Tag, data2);
        }
        /// <summary>
        /// Send RegData to ScanBoard
        /// </summary>
        /// <param name="Addr">addr</param>
        /// <param name="Tag">tag</param>
        /// <param name="Data">data</param>
        private void SendRegDataToScanBoard(int Addr, string Tag, byte[] Data)
        {
            // Wraps SendData in the framework's async command with a wait form owned by
            // ParentForm. The argument array is ordered the way SendData reads it: index 2
            // address, 3 tag, 4 data.
            Nova.Lct.Framework.Global.Global.AsyncCommandTemplateMethod(
                 new object[]
                {
                    new List<Func<object[], Nova.Lct.Framework.Common.ResultData>>
                    {
                        SendData,
                   },
           new List<string>
           {
                string.Empty,
           },
                new Func<Nova.Lct.Framework.Common.ResultData, object[]>((res)=>
                {
                    // Reduces the result to a single bool that is true only for a Success reply.
                    return new object[]{res.ReplyPackageResult==Nova.Lct.Framework.Common.ReplyPackageResult.Success};
                }),
                new object[]
                {
                    ServerProxy,SelectedPortName,Addr,Tag,Data
                }, ParentForm, false
           }, Nova.Lct.Framework.Common.AsyncCommandType.WithWaitForm);
        }

        /// <summary>
        /// Send data to all scanboards
        /// </summary>
        /// <param name="obj">proxy, port, addr, tag, data</param>
        private Nova.Lct.Framework.Common.ResultData SendData(object[] obj)
        {
            // Direct casts, so a wrong type at index 2, 3 or 4 throws InvalidCastException instead
            // of returning a failed result.
            int msgAddr=(int)obj[2];
            string msgTag=(string)obj[3];
            byte[] msgData=(byte[])obj[4];
            // Uses the broadcast sender, port and scan-board addresses, so one command reaches
            // every scan board behind the selected port. It takes the proxy and port from this
            // control's properties, not from obj[0] and obj[1].
            if (!CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName, DeviceTypes.ScanBoard, new ScanBoardPosition() { SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS, PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS }, msgAddr, msgTag, msgData))
            {
                // The failure message is the tag followed by "Failed"; with the empty tag from
                // SendRegDataTo1B00 it is just "Failed".
                return new Nova.Lct.Framework.Common.ResultData() { ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.Failed, ResultMsg = msgTag + Nova.Lct.Framework.Common.ReplyPackageResult.Failed.ToString() };
            }
            return new Nova.Lct.Framework.Common.ResultData() { ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.Success, ResultMsg = "SendData  " + msgTag + " success: " + Nova.Lct.Framework.Common.ReplyPackageResult.Success.ToString() };
        }
        #endregion

        #region 控件
        /// <summary>
        /// Designer-created controls. Their layout and initial values are set in
        /// InitializeComponent, and the bindings and handlers above refer to them by these names.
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
        private CrystalButton crystalButton_expert;
        private CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_PwmOptions;
        private System.Windows.Forms.CheckBox checkBox_redLGC1;
        private System.Windows.Forms.Label label_blankingSetting;
        private CrystalButton crystalButton_DefalutValue;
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
        private System.Windows.Forms.CheckBox checkBox_RAberrationOptimize;
        private System.Windows.Forms.CheckBox checkBox_GAberrationOptimize;
        private System.Windows.Forms.CheckBox checkBox_BAberrationOptimize;
        private System.Windows.Forms.Label label_CrossCouplingOptimization;
        private System.Windows.Forms.Label label_TheBrightness;
        private System.Windows.Forms.NumericUpDown numericUpDown_GammaTableMax;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_EliminateTheWordGhost;
        private System.Windows.Forms.ComboBox comboBox_gFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.ComboBox comboBox_rFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.Label label_firstLineCompensation;
        private System.Windows.Forms.ComboBox comboBox_bFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.CheckBox checkBox_bShadowEliminationEnhanced;
        private System.Windows.Forms.CheckBox checkBox_gShadowEliminationEnhanced;
        private System.Windows.Forms.CheckBox checkBox_rShadowEliminationEnhanced;
        private System.Windows.Forms.CheckBox checkBox_BlueOptimization;
        private System.Windows.Forms.CheckBox checkBox_GreenOptimization;
        private System.Windows.Forms.CheckBox checkBox_RedOptimization;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_EnableEnhancedMode;
        private System.Windows.Forms.Panel panel_EnhancedMode;
        /// <summary>
        /// The four enhanced-mode buttons chosen by InitEnhacedMode and IntialEnhanceMode for
        /// stored modes 0 to 3.
        /// </summary>
        private PopButton crystalButton_EnhancedMode1;
        private PopButton crystalButton_EnhancedMode2;
        private PopButton crystalButton_EnhancedMode3;
        private PopButton crystalButton_EnhancedMode4;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.CheckBox checkBox_Gain;
        private System.Windows.Forms.ToolTip toolTip1;
        #endregion
    }
}
