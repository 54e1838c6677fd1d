/*
 * User control for one LED driver chip's settings page. It shows per-colour blanking and low-grey
 * spinners, current-gain sliders, gamma-curve buttons and an advanced panel of raw hex register
 * bytes, and keeps them in step with a ChipSM16359RGBVExtendProperty and a ScanBoardProperty. The
 * host must set ScanBdProp, ServerProxy, SelectedPortName and ChipBuildInAttributeDict before Load
 * runs. Load copies the gamma table, fills the gain sliders, picks the matching curve button and
 * binds the controls. The mode toggle converts between bound fields and hex bytes through
 * ChipRegistorConfigFactory. Sending writes four register groups and three gamma files as
 * broadcast requests, while bad-point removal runs a chain of writes, each started from the
 * previous request's completion callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Nova.Control;
using Nova.Control.Button;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;
using ScanBoardProperty = SyveTra.GigabitSystem.Common.ScanBoardProperty;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_SM16359Extend : UserControl
    {
        /// <summary>
        /// Maps the current-rating spinner's text to the byte that SendConfigReg1 merges into
        /// configuration register 1. Load fills keys "0" to "3", which matches the 0..3 range the
        /// designer gives that spinner. A key outside this set makes the lookup in SendConfigReg1
        /// throw KeyNotFoundException.
        /// </summary>
        private Dictionary<string, byte> _starSwipPointDic = new Dictionary<string, byte>();

        /// <summary>
        /// Set only by the mode button's click handler and cleared by EnabledControl. It tells
        /// EnabledControl to parse the hex boxes back into the property when leaving advanced mode,
        /// which the call made from Load must not do.
        /// </summary>
        private bool _isClick;
        /// <summary>
        /// Register values for the red, green, blue and VRed gains. CaculateShowAndSendGainInfo
        /// refreshes them from the sliders and GetFormToBytes refreshes them from parsed registers.
        /// GetConfigData and SendDataToHW copy them into a register config. VRed always takes the
        /// red value.
        /// </summary>
        public GainInfo _sendGainInfo;
        /// <summary>
        /// True for the duration of Load. While it is set, the scroll handlers stop before
        /// GatGainFormUI, and GetConfigData neither clears nor restores the advanced flag.
        /// </summary>
        private bool _isInitalPar;
        /// <summary>
        /// Working 512-byte gamma table. Load copies the board's red table into it, each curve
        /// button replaces it, and SendDataToHW saves it to the three temp files sent for red,
        /// green and blue.
        /// </summary>
        byte[] _gammaTable = new byte[512];
        /// <summary>
        /// True while SendDataToHW runs. The scroll handlers skip GatGainFormUI whenever it is set.
        /// </summary>
        private bool _isSendData;
        /// <summary>
        /// A single flag shared by all three gain text boxes. Any TextChanged sets it, and the next
        /// LostFocus on any of the boxes clears it and applies that box's text. Text assigned in
        /// code by CaculateShowAndSendGainInfo also raises TextChanged, so it sets the flag too.
        /// </summary>
        private bool _textValueIsChanged;

        /// <summary>
        /// Language table passed to every CustomTransform.GetLanguageString call. Each lookup falls
        /// back to a built-in Chinese string when the key is missing.
        /// </summary>
        private Hashtable _hsTable;
        /// <summary>
        /// Curve button most recently marked pressed by AllowSenderSingleRidge. A cancelled
        /// manual-gamma dialog uses it to restore the pressed look.
        /// </summary>
        private PopButton _popButton;
        /// <summary>
        /// Helper for bad-point enabling. The ScanBdProp, ServerProxy and SelectedPortName setters
        /// hand it the same objects this control uses, and it is notified whenever the bad-point
        /// check box changes.
        /// </summary>
        private BadPointEnToHW _badPointEnToHW = new BadPointEnToHW();

        /// <summary>
        /// Chip attributes filled by FindDriverChipType. The gain routines read its chip type,
        /// driver info and gain step table, and they refuse to compute a gain while any of these is
        /// unknown or null.
        /// </summary>
        private CurChipInfo _curDisplayChipInfo;
        /// <summary>
        /// Per-colour settings (red, green, blue, VRed). The spinners and check boxes are bound to
        /// these, and the advanced hex boxes read from and write to them. GetScanBordData copies
        /// them into the board's chip property before each send.
        /// </summary>
        private ChipSM16359RGBVExtendProperty _chipSM16359RGBVExtendPropey = new ChipSM16359RGBVExtendProperty();

        /// <summary>
        /// Browsable(false) keeps this out of the designer property grid. BindUI binds to the
        /// colour property objects themselves, so replacing this object after Load leaves the
        /// controls bound to the old ones.
        /// </summary>
        [Browsable(false)]
        public ChipSM16359RGBVExtendProperty ChipSM16359RGBVExtendPropey
        {
            get { return _chipSM16359RGBVExtendPropey; }
            set { _chipSM16359RGBVExtendPropey = value; }
        }

        /// <summary>
        /// Board being edited. The default instance is replaced by the host through ScanBdProp, and
        /// Load does nothing unless it and its ChipPropey are non-null.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        [Browsable(false)]
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBoardProperty; }
            set
            {
                _scanBoardProperty = value;
                // Keeps the bad-point helper working on the same board object that this control
                // edits and sends.
                _badPointEnToHW.ScanBdProp = _scanBoardProperty;
            }
        }

        private ILCTServerBaseProxy _serverProxy;

        [Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                // Requests built by both this control and the bad-point helper go through this
                // proxy.
                _badPointEnToHW.ServerProxy = _serverProxy;
            }
        }

        private string _selectedPortName;

        [Browsable(false)]
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value;
                // Port name passed as the first argument of every request built here and by the
                // bad-point helper.
                _badPointEnToHW.SelectedPortName = _selectedPortName;
            }
        }

        /// <summary>
        /// Chip catalogue keyed by chip type. InitialGain looks up the board's driver chip only
        /// when this has been set before Load; otherwise the gain step table is never set up.
        /// </summary>
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict;

        [Browsable(false)]
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }

        /// <summary>
        /// True only while crystalButton_setDefineValue_Click runs. It makes GetConfigData keep the
        /// advanced flag and makes Initialize fill the hex boxes from masks built from the defaults
        /// rather than from the stored words.
        /// </summary>
        bool _isSetDefultValue;

        public UC_SM16359Extend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clamps the value into [Minimum, Maximum] before assigning, because ScrollBar.Value
        /// throws ArgumentOutOfRangeException outside that range. With Maximum 63, for example, 70
        /// becomes 63 and -5 becomes Minimum. Setting Value raises ValueChanged but not Scroll, so
        /// callers that need the gain text and _sendGainInfo refreshed must call the scroll handler
        /// themselves.
        /// </summary>
        private void SethScrollBarValue(HScrollBar hScrollBar, int value)
        {
            if (hScrollBar == null)
            {
                return;
            }
            if (value < hScrollBar.Minimum)
            {
                hScrollBar.Value = hScrollBar.Minimum;
            }
            else if (value > hScrollBar.Maximum)
            {
                hScrollBar.Value = hScrollBar.Maximum;
            }
            else
            {
                hScrollBar.Value = value;
            }
        }

        /// <summary>
        /// Read returns the bar's value as is; every write goes through the clamp above. The green
        /// and blue wrappers below work the same way.
        /// </summary>
        private int hScrollBar_RGainValue 
        {
            get { return hScrollBar_RGain.Value; }
            set { SethScrollBarValue(hScrollBar_RGain, value); }
        }

        private int hScrollBar_GGainValue
        {
            get { return hScrollBar_GGain.Value; }
            set { SethScrollBarValue(hScrollBar_GGain, value); }
        }

        private int hScrollBar_BGainValue
        {
            get { return hScrollBar_BGain.Value; }
            set { SethScrollBarValue(hScrollBar_BGain, value); }
        }

        /// <summary>
        /// Runs the one-time setup. The order matters: InitialGain must run before EnabledControl,
        /// because entering advanced mode calls GetConfigData, which reads the _sendGainInfo that
        /// InitialGain fills.
        /// </summary>
        private void UC_SM16359Extend_Load(object sender, EventArgs e)
        {
            if (null != _scanBoardProperty && null != _scanBoardProperty.ChipPropey)
            {
                _hsTable = Form_LEDScreenConfig.HsLangTable;
                // While this is set, the scroll handler calls made from FindDriverChipType only
                // refresh the gain text and _sendGainInfo, and GetConfigData leaves the advanced
                // flag alone.
                _isInitalPar = true;
                // Array.Copy needs RedGammaTable to hold at least 512 bytes, or it throws. The
                // bytes are copied into the existing array, so the board's table is not replaced
                // until a curve button assigns a new one.
                Array.Copy(_scanBoardProperty.RedGammaTable, 0, _gammaTable, 0, _gammaTable.Length);                
                InitialGain();
                InitialPopButton();
                BindUI();
                _isClick = false;

                // Keys are the decimal spinner value turned into text. A spinner value of 2 gives
                // "2", which maps to 0x0F here.
                _starSwipPointDic.Clear();
                _starSwipPointDic.Add("0"  , 0x30);
                _starSwipPointDic.Add("1"  , 0x1F);
                _starSwipPointDic.Add("2"  , 0x0F);
                _starSwipPointDic.Add("3"  , 0x00);

                // Applies the stored mode. Because _isClick is false, turning advanced mode off
                // here does not parse the hex boxes. Turning it on fills them from the stored
                // register words, since GetConfigData leaves the flag set during Load.
                EnabledControl(ChipSM16359RGBVExtendPropey.RedProperty.IsAdvancedMode);
                // Through the binding made in BindUI, this also writes RedProperty.IsOpenTest. It
                // runs before the CheckedChanged handler is hooked, so the green and blue copies
                // and the prompt label are not updated here.
                checkBox_SetConfig.Checked = ScanBdProp.IsStarSwipPoint;

                // These handlers are hooked only after the controls hold their loaded values, so
                // setting up the page raises none of them.
                checkBox_EnergySaving.CheckedChanged += new EventHandler(checkBox_EnergySaving_CheckedChanged);
                checkBox_IsShadowsEnable.CheckedChanged += new EventHandler(checkBox_IsShadowsEnable_CheckedChanged);
                checkBox_SetConfig.CheckedChanged += new EventHandler(checkBox_SetConfig_CheckedChanged);
                // From here on, slider moves run GatGainFormUI and mode switches clear and restore
                // the advanced flag normally.
                _isInitalPar = false;
            }
        }

        /// <summary>
        /// Every spinner is bound to its colour's property with OnPropertyChanged, so each change
        /// is written to the property at once without waiting for validation. The spinner limits
        /// set in the designer (0..7 for voltages and low-grey values, 0..3 for mode) bound what
        /// the user can enter.
        /// </summary>
        private void BindUI()
        {
            Binding bind = null;

            //消影电压一
            numericUpDown_redShadowVoltageOne.DataBindings.Clear();
            numericUpDown_greenShadowVoltageOne.DataBindings.Clear();
            numericUpDown_blueShadowVoltageOne.DataBindings.Clear();

            bind = new Binding("Value", _chipSM16359RGBVExtendPropey.RedProperty, "ShadowVoltageOne", false,
                DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_redShadowVoltageOne.DataBindings.Add(bind);

            bind = new Binding("Value", _chipSM16359RGBVExtendPropey.GreenProperty, "ShadowVoltageOne", false,
                DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_greenShadowVoltageOne.DataBindings.Add(bind);

            bind = new Binding("Value", _chipSM16359RGBVExtendPropey.BlueProperty, "ShadowVoltageOne", false,
                DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_blueShadowVoltageOne.DataBindings.Add(bind);

            //消影电压二
            numericUpDown_redShadowVoltageTwo.DataBindings.Clear();
            numericUpDown_greenShadowVoltageTwo.DataBindings.Clear();
            numericUpDown_blueShadowVoltageTwo.DataBindings.Clear();

            bind = new Binding("Value", _chipSM16359RGBVExtendPropey.RedProperty, "ShadowVoltageTwo", false,
                DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_redShadowVoltageTwo.DataBindings.Add(bind);

            bind = new Binding("Value", _chipSM16359RGBVExtendPropey.GreenProperty, "ShadowVoltageTwo", false,
                DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_greenShadowVoltageTwo.DataBindings.Add(bind);

            bind = new Binding("Value", _chipSM16359RGBVExtendPropey.BlueProperty, "ShadowVoltageTwo", false,
                DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_blueShadowVoltageTwo.DataBindings.Add(bind);

            //消影模式
            numericUpDown_redShadowMode.DataBindings.Clear();
            numericUpDown_greenShadowMode.DataBindings.Clear();
            numericUpDown_blueShadowMode.DataBindings.Clear();

            bind = new Binding("Value", _chipSM16359RGBVExtendPropey.RedProperty, "BlankingMode"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_redShadowMode.DataBindings.Add(bind);

            bind = new Binding("Value", _chipSM16359RGBVExtendPropey.GreenProperty, "BlankingMode"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_greenShadowMode.DataBindings.Add(bind);

            bind = new Binding("Value", _chipSM16359RGBVExtendPropey.BlueProperty, "BlankingMode"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_blueShadowMode.DataBindings.Add(bind);

            //低灰逆转补偿一
            numericUpDown_redLowAshImprovement1.DataBindings.Clear();
            numericUpDown_greenLowAshImprovement1.DataBindings.Clear();
            numericUpDown_blueLowAshImprovement1.DataBindings.Clear();

            bind = new Binding("Value", _chipSM16359RGBVExtendPropey.RedProperty, "LowAshCompensationOne"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_redLowAshImprovement1.DataBindings.Add(bind);

            bind = new Binding("Value", _chipSM16359RGBVExtendPropey.GreenProperty, "LowAshCompensationOne"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_greenLowAshImprovement1.DataBindings.Add(bind);

            bind = new Binding("Value", _chipSM16359RGBVExtendPropey.BlueProperty, "LowAshCompensationOne"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_blueLowAshImprovement1.DataBindings.Add(bind);

            //低灰逆转补偿二
            numericUpDown_redLowAshImprovement2.DataBindings.Clear();
            numericUpDown_greenLowAshImprovement2.DataBindings.Clear();
            numericUpDown_blueLowAshImprovement2.DataBindings.Clear();

            bind = new Binding("Value", _chipSM16359RGBVExtendPropey.RedProperty, "LowAshCompensationTwo"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_redLowAshImprovement2.DataBindings.Add(bind);

            bind = new Binding("Value", _chipSM16359RGBVExtendPropey.GreenProperty, "LowAshCompensationTwo"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_greenLowAshImprovement2.DataBindings.Add(bind);

            bind = new Binding("Value", _chipSM16359RGBVExtendPropey.BlueProperty, "LowAshCompensationTwo"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_blueLowAshImprovement2.DataBindings.Add(bind);

            // Only the red property is bound for the current rating and the three check boxes. The
            // check-box handlers copy the green and blue values by hand. These four Adds are not
            // preceded by Clear, so BindUI must run only once: adding a second binding for the
            // same control property throws ArgumentException.
            bind = new Binding("Value", _chipSM16359RGBVExtendPropey.RedProperty , "OpenTestVoltageGrade", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_CurrentRating.DataBindings.Add(bind);

            //消影使能
            bind = new Binding("Checked", _chipSM16359RGBVExtendPropey.RedProperty, "IsShadowsEnable", false,
                DataSourceUpdateMode.OnPropertyChanged);
            // Green and blue get this flag from checkBox_IsShadowsEnable_CheckedChanged.
            checkBox_IsShadowsEnable.DataBindings.Add(bind);
            //节能
            bind = new Binding("Checked", _chipSM16359RGBVExtendPropey.RedProperty, "IsEnergySaving", false,
                DataSourceUpdateMode.OnPropertyChanged);
            // Green and blue get this flag from checkBox_EnergySaving_CheckedChanged.
            checkBox_EnergySaving.DataBindings.Add(bind);
            //开短路
            bind = new Binding("Checked", _chipSM16359RGBVExtendPropey.RedProperty, "IsOpenTest", false,
                DataSourceUpdateMode.OnPropertyChanged);
            // Green and blue get this flag from checkBox_SetConfig_CheckedChanged.
            checkBox_SetConfig.DataBindings.Add(bind);
        }

        /// <summary>
        /// Puts each slider at the board's stored gain (clamped to the bar's range) and hooks
        /// LostFocus for the gain boxes, since the designer hooks only TextChanged and Enter. When
        /// the chip catalogue is set, it also resizes the sliders to the chip's gain steps through
        /// FindDriverChipType.
        /// </summary>
        private void InitialGain()
        {
            hScrollBar_RGainValue = _scanBoardProperty.RedGain;
            hScrollBar_GGainValue = _scanBoardProperty.GreenGain;
            hScrollBar_BGainValue = _scanBoardProperty.BlueGain;

            floatNumberTextbox_RedGain.LostFocus += new EventHandler(floatNumberTextbox_RedGain_LostFocus);
            floatNumberTextbox_GreenGain.LostFocus += new EventHandler(floatNumberTextbox_GreenGain_LostFocus);
            floatNumberTextbox_BlueGain.LostFocus += new EventHandler(floatNumberTextbox_BlueGain_LostFocus);

            if (null != _chipBuildInAttributeDict)
            {
                FindDriverChipType(_scanBoardProperty.StandardLedModuleProp.DriverChipType);
            }
        }

        /// <summary>
        /// 查找集成电路字典判断是是否支持增益调整
        /// </summary>
        private bool FindDriverChipType(ChipType getChipType)
        {
            // Returns true when the chip type is in the catalogue, even if that chip does not
            // support gain, and false otherwise without changing _curDisplayChipInfo.
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                _curDisplayChipInfo.ReadChipSucAndSupportGain = _chipBuildInAttributeDict[getChipType].IsSupportCurrentGain;
                _curDisplayChipInfo.DriverChipInfo = _chipBuildInAttributeDict[getChipType];
                _curDisplayChipInfo.ChipType = getChipType;
                
                if ( _curDisplayChipInfo.ReadChipSucAndSupportGain )
                {
                    if ( _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo == null )
                    {
                        // A chip that claims gain support but has no step table is treated as
                        // unsupported.
                        _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                    }
                    else
                    {
                        // The slider range becomes one position per mapping entry: 64 entries give
                        // positions 0..63. Positions already beyond the new Maximum are clamped by
                        // the ScrollBar itself.
                        hScrollBar_BGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_GGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_RGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;

                        // Called with null arguments only to refresh the gain text and
                        // _sendGainInfo for the current positions. During Load they stop before
                        // GatGainFormUI.
                        hScrollBar_RGain_Scroll(null, null);
                        hScrollBar_GGain_Scroll(null, null);
                        hScrollBar_BGain_Scroll(null, null);
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        #region 高级模式相关控件事件，包括高级模式按钮事件、发送按钮事件、恢复默认按钮事件等

        /// <summary>
        /// Flips the red property's advanced flag and rebuilds the page. Setting _isClick first
        /// lets EnabledControl parse the hex boxes back when leaving advanced mode.
        /// </summary>
        private void crystalButton_AdvanceMode_Click(object sender, EventArgs e)
        {
            _isClick = true;
            ChipSM16359RGBVExtendPropey.RedProperty.IsAdvancedMode = !ChipSM16359RGBVExtendPropey.RedProperty.IsAdvancedMode;
            EnabledControl(ChipSM16359RGBVExtendPropey.RedProperty.IsAdvancedMode);
        }

        /// <summary>
        /// Entering advanced mode fills the hex boxes through GetConfigData. Leaving it parses them
        /// back through GetFormToBytes, but only when _isClick shows that the user pressed the
        /// button. In both cases all four colour properties end up with the same flag.
        /// </summary>
        private void EnabledControl(bool enable)
        {
            string ReadLanguageString = String.Empty;
            if (enable)
            {
                // The button shows the mode it will switch to, so in advanced mode it reads as the
                // ordinary-mode label.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out ReadLanguageString))
                    ReadLanguageString = "普通模式";

                crystalButton_AdvanceMode.Text = ReadLanguageString;
                // panel_AdvanceMode sits at nearly the same place and size as panel_Normal and was
                // added to Controls before it, which puts it on top in z-order. Showing it
                // therefore covers the normal controls.
                panel_AdvanceMode.Visible = enable;

                crystalButton_setDefineValue.Visible = enable;
                GetConfigData();
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out ReadLanguageString))
                    ReadLanguageString = "高级模式";

                panel_AdvanceMode.Visible = enable;
                crystalButton_AdvanceMode.Text = ReadLanguageString;
                crystalButton_setDefineValue.Visible = enable;

                if (_isClick)
                {
                    // Reads the hex boxes into the property and the gain sliders before the normal
                    // view is shown. This throws if any box holds text that is not hex, so it
                    // relies on the Validating handler having kept each box to at most two hex
                    // digits.
                    GetFormToBytes();
                    _isClick = false;
                }
            }

            // All four colour properties get the flag, so later CopyTo and config builds see one
            // consistent mode.
            _chipSM16359RGBVExtendPropey.RedProperty.IsAdvancedMode = enable;
            _chipSM16359RGBVExtendPropey.GreenProperty.IsAdvancedMode = enable;
            _chipSM16359RGBVExtendPropey.BlueProperty.IsAdvancedMode = enable;
            _chipSM16359RGBVExtendPropey.VRedProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// Builds the register bytes that the current property and slider gains would produce, and
        /// shows them in the hex boxes. It works on a clone of the board, so the real board is not
        /// changed.
        /// </summary>
        private void GetConfigData()
        {
            ScanBoardProperty sbData = (ScanBoardProperty)ScanBdProp.Clone();

            // Outside Load and default restore, the flag is cleared before copying. This makes
            // Initialize below take the mask bytes instead of the stored register words. The flag
            // is set back to true at the end.
            if (!_isInitalPar && !_isSetDefultValue)
            {
                ChipSM16359RGBVExtendPropey.RedProperty.IsAdvancedMode = false;
            }

            // Copies the edited property into the clone's chip property before the factory builds
            // a config from that clone.
            ChipSM16359RGBVExtendPropey.CopyTo(sbData.ChipPropey as ChipSM16359RGBVExtendProperty);
            ChipRegistorConfigBase ch = ChipRegistorConfigFactory.GetChipRegistorConfig(sbData);
            // The gains come from the sliders rather than from the board.
            ch.RedGain = _sendGainInfo.RedGain;
            ch.GreenGain = _sendGainInfo.GreenGain;
            ch.BlueGain = _sendGainInfo.BlueGain;
            ch.VRedGain = _sendGainInfo.VRedGain;

            byte[] maskFirst = null;
            byte[] maskSecond = null;
            byte[] maskThird = null;
            byte[] maskFour = null;

            byte[] foutrhData = ch.ToBytes();
            ch.GetMask(out maskFirst);
            ch.GetMaskSecondReg(out maskSecond);
            ch.GetMaskThirdReg(out maskThird);
            ch.GetMaskFourReg(out maskFour);

            // Each odd index from 3 upward (3, 5, 7, 9, ...) keeps the top two bits of the
            // register-1 mask and ORs in the ToBytes byte. For example, mask 0xC5 with data 0x1F
            // gives 0xC0 | 0x1F = 0xDF. maskFirst must be at least as long as foutrhData.
            for (int index = 0; index < foutrhData.Length; index++)
            {
                if (index > 2 && index % 2 != 0)
                {
                    maskFirst[index] = (byte)((maskFirst[index] & 0xc0) | foutrhData[index]);
                }
            }

            // Initialize reads indices 3 to 8 of each array, so each must hold at least 9 bytes.
            Initialize(maskFirst, maskSecond, maskThird, maskFour);

            // Restores the flag cleared above. During Load it was never touched, so it is left as
            // stored.
            if (!_isInitalPar)
            {
                ChipSM16359RGBVExtendPropey.RedProperty.IsAdvancedMode = true;
            }
        }

        /// <summary>
        /// Two sources. In normal mode or during a default restore, bytes 3/4, 5/6 and 7/8 of each
        /// register array become the red, green and blue low/high boxes. Otherwise each stored
        /// 16-bit word is split, so 0xFF39 gives high "FF" (shift by 8) and low "39" (cast to
        /// byte). The first branch writes lower-case hex and the second upper-case; base-16 parsing
        /// accepts both.
        /// </summary>
        private void Initialize(byte[] firstRegData, byte[] secondRegData, byte[] thirdRegData, byte[] foutrhRedData)
        {
            if (!ChipSM16359RGBVExtendPropey.RedProperty.IsAdvancedMode || _isSetDefultValue)
            {
                textBox_redHighReg.Text = firstRegData[4].ToString("x2");
                textBox_redLowReg.Text = firstRegData[3].ToString("x2");

                textBox_greenHighReg.Text = firstRegData[6].ToString("x2");
                textBox_greenLowReg.Text = firstRegData[5].ToString("x2");

                textBox_blueHighReg.Text = firstRegData[8].ToString("x2");
                textBox_blueLowReg.Text = firstRegData[7].ToString("x2");

                textBox_redHighRegSecond.Text = secondRegData[4].ToString("x2");
                textBox_redLowRegSecond.Text = secondRegData[3].ToString("x2");

                textBox_greenHighRegSecond.Text = secondRegData[6].ToString("x2");
                textBox_greenLowRegSecond.Text = secondRegData[5].ToString("x2");

                textBox_blueHighRegSecond.Text = secondRegData[8].ToString("x2");
                textBox_blueLowRegSecond.Text = secondRegData[7].ToString("x2");

                textBox_redHighRegThird.Text = thirdRegData[4].ToString("x2");
                textBox_redLowRegThird.Text = thirdRegData[3].ToString("x2");

                textBox_greenHighRegThird.Text = thirdRegData[6].ToString("x2");
                textBox_greenLowRegThird.Text = thirdRegData[5].ToString("x2");

                textBox_blueHighRegThird.Text = thirdRegData[8].ToString("x2");
                textBox_blueLowRegThird.Text = thirdRegData[7].ToString("x2");

                textBox_redHighRegFourth.Text = foutrhRedData[4].ToString("x2");
                textBox_redLowRegFourth.Text = foutrhRedData[3].ToString("x2");

                textBox_greenHighRegFourth.Text = foutrhRedData[6].ToString("x2");
                textBox_greenLowRegFourth.Text = foutrhRedData[5].ToString("x2");

                textBox_blueHighRegFourth.Text = foutrhRedData[8].ToString("x2");
                textBox_blueLowRegFourth.Text = foutrhRedData[7].ToString("x2");
            }
            else
            {
                textBox_redHighReg.Text = (_chipSM16359RGBVExtendPropey.RedProperty.RegValueConfigFirst >> 8).ToString("X2");
                textBox_redLowReg.Text = ((byte)_chipSM16359RGBVExtendPropey.RedProperty.RegValueConfigFirst).ToString("X2");

                textBox_greenHighReg.Text = (_chipSM16359RGBVExtendPropey.GreenProperty.RegValueConfigFirst >> 8).ToString("X2");
                textBox_greenLowReg.Text = ((byte)_chipSM16359RGBVExtendPropey.GreenProperty.RegValueConfigFirst).ToString("X2");

                textBox_blueHighReg.Text = (_chipSM16359RGBVExtendPropey.BlueProperty.RegValueConfigFirst >> 8).ToString("X2");
                textBox_blueLowReg.Text = ((byte)_chipSM16359RGBVExtendPropey.BlueProperty.RegValueConfigFirst).ToString("X2");

                textBox_redHighRegSecond.Text = (_chipSM16359RGBVExtendPropey.RedProperty.RegValueConfigSecond >> 8).ToString("X2");
                textBox_redLowRegSecond.Text = ((byte)_chipSM16359RGBVExtendPropey.RedProperty.RegValueConfigSecond).ToString("X2");

                textBox_greenHighRegSecond.Text = (_chipSM16359RGBVExtendPropey.GreenProperty.RegValueConfigSecond >> 8).ToString("X2");
                textBox_greenLowRegSecond.Text = ((byte)_chipSM16359RGBVExtendPropey.GreenProperty.RegValueConfigSecond).ToString("X2");

                textBox_blueHighRegSecond.Text = (_chipSM16359RGBVExtendPropey.BlueProperty.RegValueConfigSecond >> 8).ToString("X2");
                textBox_blueLowRegSecond.Text = ((byte)_chipSM16359RGBVExtendPropey.BlueProperty.RegValueConfigSecond).ToString("X2");

                textBox_redHighRegThird.Text = (_chipSM16359RGBVExtendPropey.RedProperty.RegValueConfigThird >> 8).ToString("X2");
                textBox_redLowRegThird.Text = ((byte)_chipSM16359RGBVExtendPropey.RedProperty.RegValueConfigThird).ToString("X2");

                textBox_greenHighRegThird.Text = (_chipSM16359RGBVExtendPropey.GreenProperty.RegValueConfigThird >> 8).ToString("X2");
                textBox_greenLowRegThird.Text = ((byte)_chipSM16359RGBVExtendPropey.GreenProperty.RegValueConfigThird).ToString("X2");

                textBox_blueHighRegThird.Text = (_chipSM16359RGBVExtendPropey.BlueProperty.RegValueConfigThird >> 8).ToString("X2");
                textBox_blueLowRegThird.Text = ((byte)_chipSM16359RGBVExtendPropey.BlueProperty.RegValueConfigThird).ToString("X2");

                textBox_redHighRegFourth.Text = (_chipSM16359RGBVExtendPropey.RedProperty.RegValueConfigForth >> 8).ToString("X2");
                textBox_redLowRegFourth.Text = ((byte)_chipSM16359RGBVExtendPropey.RedProperty.RegValueConfigForth).ToString("X2");

                textBox_greenHighRegFourth.Text = (_chipSM16359RGBVExtendPropey.GreenProperty.RegValueConfigForth >> 8).ToString("X2");
                textBox_greenLowRegFourth.Text = ((byte)_chipSM16359RGBVExtendPropey.GreenProperty.RegValueConfigForth).ToString("X2");

                textBox_blueHighRegFourth.Text = (_chipSM16359RGBVExtendPropey.BlueProperty.RegValueConfigForth >> 8).ToString("X2");
                textBox_blueLowRegFourth.Text = ((byte)_chipSM16359RGBVExtendPropey.BlueProperty.RegValueConfigForth).ToString("X2");
            }
        }

        /// <summary>
        /// Inverse of Initialize for the hex boxes. Each register group becomes an 11-byte array:
        /// byte 0 holds the driver chip type, bytes 1 and 2 stay zero, bytes 3 to 8 hold the red,
        /// green and blue low/high pairs, and bytes 9 and 10 repeat the red pair. Every box must
        /// hold one or two hex digits, or Convert.ToByte throws.
        /// </summary>
        private void GetFormToBytes()
        {
            byte[] byte_redFirst = new byte[11];
            byte[] byte_redSecond = new byte[11];
            byte[] byte_redThitd = new byte[11];
            byte[] byte_redFourth = new byte[11];
            byte_redFirst[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            byte_redFirst[3] = Convert.ToByte(textBox_redLowReg.Text, 16);
            byte_redFirst[4] = Convert.ToByte(textBox_redHighReg.Text, 16);
            byte_redFirst[5] = Convert.ToByte(textBox_greenLowReg.Text, 16);
            byte_redFirst[6] = Convert.ToByte(textBox_greenHighReg.Text, 16);
            byte_redFirst[7] = Convert.ToByte(textBox_blueLowReg.Text, 16);
            byte_redFirst[8] = Convert.ToByte(textBox_blueHighReg.Text, 16);
            byte_redFirst[9] = Convert.ToByte(textBox_redLowReg.Text, 16);
            byte_redFirst[10] = Convert.ToByte(textBox_redHighReg.Text, 16);

            byte_redSecond[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            byte_redSecond[3] = Convert.ToByte(textBox_redLowRegSecond.Text, 16);
            byte_redSecond[4] = Convert.ToByte(textBox_redHighRegSecond.Text, 16);
            byte_redSecond[5] = Convert.ToByte(textBox_greenLowRegSecond.Text, 16);
            byte_redSecond[6] = Convert.ToByte(textBox_greenHighRegSecond.Text, 16);
            byte_redSecond[7] = Convert.ToByte(textBox_blueLowRegSecond.Text, 16);
            byte_redSecond[8] = Convert.ToByte(textBox_blueHighRegSecond.Text, 16);
            byte_redSecond[9] = Convert.ToByte(textBox_redLowRegSecond.Text, 16);
            byte_redSecond[10] = Convert.ToByte(textBox_redHighRegSecond.Text, 16);

            byte_redThitd[0] = (byte) ScanBdProp.StandardLedModuleProp.DriverChipType;
            byte_redThitd[3] = Convert.ToByte(textBox_redLowRegThird.Text, 16);
            byte_redThitd[4] = Convert.ToByte(textBox_redHighRegThird.Text, 16);
            byte_redThitd[5] = Convert.ToByte(textBox_greenLowRegThird.Text, 16);
            byte_redThitd[6] = Convert.ToByte(textBox_greenHighRegThird.Text, 16);
            byte_redThitd[7] = Convert.ToByte(textBox_blueLowRegThird.Text, 16);
            byte_redThitd[8] = Convert.ToByte(textBox_blueHighRegThird.Text, 16);
            byte_redThitd[9] = Convert.ToByte(textBox_redLowRegThird.Text, 16);
            byte_redThitd[10] = Convert.ToByte(textBox_redHighRegThird.Text, 16);

            byte_redFourth[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            byte_redFourth[3] = Convert.ToByte(textBox_redLowRegFourth.Text, 16);
            byte_redFourth[4] = Convert.ToByte(textBox_redHighRegFourth.Text, 16);
            byte_redFourth[5] = Convert.ToByte(textBox_greenLowRegFourth.Text, 16);
            byte_redFourth[6] = Convert.ToByte(textBox_greenHighRegFourth.Text, 16);
            byte_redFourth[7] = Convert.ToByte(textBox_blueLowRegFourth.Text, 16);
            byte_redFourth[8] = Convert.ToByte(textBox_blueHighRegFourth.Text, 16);
            byte_redFourth[9] = Convert.ToByte(textBox_redLowRegFourth.Text, 16);
            byte_redFourth[10] = Convert.ToByte(textBox_redHighRegFourth.Text, 16);
            
            // The config is built from a clone of the board, and the four arrays are parsed into
            // it so that its properties and gains reflect the boxes.
            ChipRegistorConfigBase ch = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)ScanBdProp.Clone());
            ch.FromBytes(byte_redFirst);
            ch.FromBytesSecondReg(byte_redSecond);
            ch.FromBytesThirdReg(byte_redThitd);
            ch.FromBytesFourReg(byte_redFourth);

            // Only this config type has the extended property and gains read back. For any other
            // type the parsed values are discarded.
            if (ch is ChipSM16359RegistorConfig)
            {
                ChipSM16359RegistorConfig chipConfig = ch as ChipSM16359RegistorConfig;
                // The flags are set on the parsed property before CopyTo, so the object copied
                // back carries the current mode rather than whatever the parse produced.
                chipConfig.ExtendProperty.RedProperty.IsAdvancedMode = ChipSM16359RGBVExtendPropey.RedProperty.IsAdvancedMode;
                chipConfig.ExtendProperty.GreenProperty.IsAdvancedMode = ChipSM16359RGBVExtendPropey.GreenProperty.IsAdvancedMode;
                chipConfig.ExtendProperty.BlueProperty.IsAdvancedMode = ChipSM16359RGBVExtendPropey.BlueProperty.IsAdvancedMode;

                chipConfig.ExtendProperty.CopyTo(ChipSM16359RGBVExtendPropey);

                _sendGainInfo.RedGain = chipConfig.RedGain;
                _sendGainInfo.GreenGain = chipConfig.GreenGain;
                _sendGainInfo.BlueGain = chipConfig.BlueGain;

                // Setting Value does not raise Scroll, so the handlers are called next. They
                // recompute _sendGainInfo from the bar positions. A parsed gain above a bar's
                // Maximum is clamped first, and the recomputed gain then follows the clamped step.
                hScrollBar_RGainValue = _sendGainInfo.RedGain;
                hScrollBar_GGainValue = _sendGainInfo.GreenGain;
                hScrollBar_BGainValue = _sendGainInfo.BlueGain;

                hScrollBar_RGain_Scroll(null, null);
                hScrollBar_GGain_Scroll(null, null);
                hScrollBar_BGain_Scroll(null, null);
            }
        }

        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            // The flag is raised for the whole send, and SendDataToHW clears it at the end.
            _isSendData = true;
            SendDataToHW();
        }

        //高级模式/普通模式 发送
        private void SendDataToHW()
        {
            // Brings the board's chip property up to date first. In advanced mode this includes
            // the hex boxes.
            GetScanBordData();

            // The red table is written back into the green and blue slots of the board before the
            // config is built from it.
            ScanBdProp.GreenGammaTable = ScanBdProp.RedGammaTable;
            ScanBdProp.BlueGammaTable = ScanBdProp.RedGammaTable;
            
            ChipRegistorConfigBase chipRegistorConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);

            // In normal mode the slider gains replace the gains in the freshly built config. In
            // advanced mode the config keeps the gains it built from the board.
            if (!ChipSM16359RGBVExtendPropey.RedProperty.IsAdvancedMode )
            {
                chipRegistorConfig.RedGain = _sendGainInfo.RedGain;
                chipRegistorConfig.GreenGain = _sendGainInfo.GreenGain;
                chipRegistorConfig.BlueGain = _sendGainInfo.BlueGain;
                chipRegistorConfig.VRedGain = _sendGainInfo.VRedGain;
            }

            byte[] maskFirst = null;
            byte[] maskSecond = null;
            byte[] maskThird = null;
            byte[] maskFour = null;

            // ToBytes gives register 1's plain data, and each GetMask call gives the masked form
            // of one register group.
            byte[] foutrhData = chipRegistorConfig.ToBytes();
            chipRegistorConfig.GetMask(out maskFirst);
            chipRegistorConfig.GetMaskSecondReg(out maskSecond);
            chipRegistorConfig.GetMaskThirdReg(out maskThird);
            chipRegistorConfig.GetMaskFourReg(out maskFour);

            // Five register writes follow, each broadcast to every sender, port and scan board,
            // and each reporting to CompleteRequestSendExtendData. They are register 1's mask,
            // register 1's plain data under the "SetConfigRegisterWriteType2" tag, the second
            // mask, and then 8 bytes each from the third and fourth masks.
            PackageRequestWriteData request = TGProtocolParser.SetConfigRegister(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                               SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", false, maskFirst,
                                               null, CompleteRequestSendExtendData);

            _serverProxy.SendRequestWriteData(request);

            request = TGProtocolParser.SetConfigRegister(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                               SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWriteType2", false, foutrhData,
                                               null, CompleteRequestSendExtendData);

            _serverProxy.SendRequestWriteData(request);

            request = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                               SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite3", false, maskSecond,
                                               null, CompleteRequestSendExtendData);

            _serverProxy.SendRequestWriteData(request);
            // Takes bytes 3 to 10 of the third mask, so maskThird must hold at least 11 bytes.
            byte[] thirdMask = new byte[8];
            Array.Copy(maskThird, 3, thirdMask, 0, thirdMask.Length);

            request = TGProtocolParser.SetConfigRegisterWrite4(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                               SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite4", false,
                                               thirdMask, null, CompleteRequestSendExtendData);

            _serverProxy.SendRequestWriteData(request);
            // The same 8-byte buffer is refilled from the fourth mask's bytes 3 to 10 for the last
            // register write.
            Array.Copy(maskFour, 3, thirdMask, 0, thirdMask.Length);
            request = TGProtocolParser.SetConfigSpecialRegisterWrite(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                               SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite4", false,
                                               thirdMask, null, CompleteRequestSendExtendData);

            _serverProxy.SendRequestWriteData(request);
            // Each colour's table is saved from _gammaTable to its own temp file, and that file is
            // sent with a write-file request. The return value of SaveGammaTableToFile is not
            // checked before the request is built.
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);

            PackageRequestWriteFile writeFileRequest = TGProtocolParser.SetRedGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                               SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaTable", false,
                                               ConstValue.TEMP_GAMMA_FILE, 0, null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteFile(writeFileRequest);

            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
            writeFileRequest = TGProtocolParser.SetGreenGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                               SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaTable", false,
                                               ConstValue.TEMP_GREEN_GAMMA_FILE, 0, null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteFile(writeFileRequest);

            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);
            writeFileRequest = TGProtocolParser.SetBlueGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                               SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRedGammaTable", false,
                                               ConstValue.TEMP_BLUE_GAMMA_FILE, 0, null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteFile(writeFileRequest);
            _isSendData = false;
        }

        /// <summary>
        /// Returns true only after the whole table has been written. It returns false for a null
        /// table or on any exception, closing the stream if it was opened. FileMode.Create replaces
        /// any existing file, and the directory is created when missing.
        /// </summary>
        private bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            if (gammaTable == null)
            {
                return false;
            }

            FileStream gammaTableFile = null;

            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                gammaTableFile = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);

                gammaTableFile.Write(gammaTable, 0, gammaTable.Length);

                gammaTableFile.Close();

                return true;
            }
            catch (Exception exception)
            {
                exception.ToString();

                if (gammaTableFile != null)
                {
                    gammaTableFile.Close();
                }
            }

            return false;
        }

        /// <summary>
        /// In advanced mode the hex boxes are first parsed into the property. In both modes the
        /// property is then copied into the board's chip property, which must be a
        /// ChipSM16359RGBVExtendProperty for the cast to be non-null. The bad-point check box state
        /// is copied last.
        /// </summary>
        private void GetScanBordData()
        {
            if (ChipSM16359RGBVExtendPropey.RedProperty.IsAdvancedMode)
            {
                GetDataFromUI();
                ChipSM16359RGBVExtendPropey.CopyTo(_scanBoardProperty.ChipPropey as ChipSM16359RGBVExtendProperty);
            }
            else
            {
                ChipSM16359RGBVExtendPropey.CopyTo(_scanBoardProperty.ChipPropey as ChipSM16359RGBVExtendProperty);
            }

            _scanBoardProperty.IsStarSwipPoint = checkBox_SetConfig.Checked;
        }

        /// <summary>
        /// Returns false without changing anything when any low box of the first group is empty;
        /// the other boxes are not checked, and invalid hex throws. Each high/low pair becomes one
        /// word: "FF" and "39" give (0xFF &lt;&lt; 8) + 0x39 = 0xFF39.
        /// </summary>
        public bool GetDataFromUI()
        {
            if (string.IsNullOrEmpty(textBox_redLowReg.Text)
                || string.IsNullOrEmpty(textBox_greenLowReg.Text)
                || string.IsNullOrEmpty(textBox_blueLowReg.Text))
            {
                return false;
            }
            ChipSM16359RGBVExtendPropey.RedProperty.RegValueConfigFirst = (ushort)((Convert.ToByte(textBox_redHighReg.Text, 16) << 8) + Convert.ToByte(textBox_redLowReg.Text, 16));
            ChipSM16359RGBVExtendPropey.GreenProperty.RegValueConfigFirst = (ushort)((Convert.ToByte(textBox_greenHighReg.Text, 16) << 8) + Convert.ToByte(textBox_greenLowReg.Text, 16));
            ChipSM16359RGBVExtendPropey.BlueProperty.RegValueConfigFirst = (ushort)((Convert.ToByte(textBox_blueHighReg.Text, 16) << 8) + Convert.ToByte(textBox_blueLowReg.Text, 16));
            // VRed always takes red's word for each of the four groups.
            ChipSM16359RGBVExtendPropey.VRedProperty.RegValueConfigFirst
                = ChipSM16359RGBVExtendPropey.RedProperty.RegValueConfigFirst;

            ChipSM16359RGBVExtendPropey.RedProperty.RegValueConfigSecond = (ushort)((Convert.ToByte(textBox_redHighRegSecond.Text, 16) << 8) + Convert.ToByte(textBox_redLowRegSecond.Text, 16));
            ChipSM16359RGBVExtendPropey.GreenProperty.RegValueConfigSecond = (ushort)((Convert.ToByte(textBox_greenHighRegSecond.Text, 16) << 8) + Convert.ToByte(textBox_greenLowRegSecond.Text, 16));
            ChipSM16359RGBVExtendPropey.BlueProperty.RegValueConfigSecond = (ushort)((Convert.ToByte(textBox_blueHighRegSecond.Text, 16) << 8) + Convert.ToByte(textBox_blueLowRegSecond.Text, 16));
            ChipSM16359RGBVExtendPropey.VRedProperty.RegValueConfigSecond
                = ChipSM16359RGBVExtendPropey.RedProperty.RegValueConfigSecond;

            ChipSM16359RGBVExtendPropey.RedProperty.RegValueConfigThird = (ushort)((Convert.ToByte(textBox_redHighRegThird.Text, 16) << 8) + Convert.ToByte(textBox_redLowRegThird.Text, 16));
            ChipSM16359RGBVExtendPropey.GreenProperty.RegValueConfigThird = (ushort)((Convert.ToByte(textBox_greenHighRegThird.Text, 16) << 8) + Convert.ToByte(textBox_greenLowRegThird.Text, 16));
            ChipSM16359RGBVExtendPropey.BlueProperty.RegValueConfigThird = (ushort)((Convert.ToByte(textBox_blueHighRegThird.Text, 16) << 8) + Convert.ToByte(textBox_blueLowRegThird.Text, 16));
            ChipSM16359RGBVExtendPropey.VRedProperty.RegValueConfigThird 
                = ChipSM16359RGBVExtendPropey.RedProperty.RegValueConfigThird;

            ChipSM16359RGBVExtendPropey.RedProperty.RegValueConfigForth = (ushort)((Convert.ToByte(textBox_redHighRegFourth.Text, 16) << 8) + Convert.ToByte(textBox_redLowRegFourth.Text, 16));
            ChipSM16359RGBVExtendPropey.GreenProperty.RegValueConfigForth = (ushort)((Convert.ToByte(textBox_greenHighRegFourth.Text, 16) << 8) + Convert.ToByte(textBox_greenLowRegFourth.Text, 16));
            ChipSM16359RGBVExtendPropey.BlueProperty.RegValueConfigForth = (ushort)((Convert.ToByte(textBox_blueHighRegFourth.Text, 16) << 8) + Convert.ToByte(textBox_blueLowRegFourth.Text, 16));
            ChipSM16359RGBVExtendPropey.VRedProperty.RegValueConfigForth
                = ChipSM16359RGBVExtendPropey.RedProperty.RegValueConfigForth;

            return true;
        }

        /// <summary>
        /// Completion callback for the send and gamma requests. It may be raised off the UI thread,
        /// so it re-posts itself with Invoke before touching controls. Success needs AckCode 0,
        /// CommResult Ok and PackResult ok together. Every completion, good or bad, re-enables the
        /// bad-point button.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (!InvokeRequired)
            {
                string ReadLanguageString = String.Empty;

                if ((e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.Ok) &&
                    (e.Request.PackResult == PackageResults.ok))
                {
                    if (e.Request.Tag == "SetRedGammaTable")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out ReadLanguageString))
                            ReadLanguageString = "发送成功！";

                        CustomMessageBox.ShowCustomMessageBox(ParentForm, ReadLanguageString, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out ReadLanguageString))
                        ReadLanguageString = "发送失败！";

                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ReadLanguageString, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                crystalButton_SetConfig.Enabled = true;
            }
            else
            {
                CompletePackageRequestEventHandler func = CompleteRequestSendExtendData;
                Invoke(func, new object[] { sender, e });
            }
        }
        #endregion

        #region 普通模式调用外部方法，包括GAMMA曲线方法以及修正电流增益方法。
        /// <summary>
        /// Each curve button follows the same steps. It loads its gamma file from the common data
        /// folder, converts it to bytes, hands that one array to the red, green and blue table
        /// properties, sets GammaValue to 255 and marks itself pressed. Nothing is sent until the
        /// Send button is clicked.
        /// </summary>
        private void popButton_DefaultType_Click(object sender, EventArgs e)
        {
            int[] gammaTable = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.DefaultGAMMANAME);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTable);
            _scanBoardProperty.RedGammaTable = _gammaTable;
            _scanBoardProperty.GreenGammaTable = _gammaTable;
            _scanBoardProperty.BlueGammaTable = _gammaTable;
            _scanBoardProperty.GammaValue = 255;
            AllowSenderSingleRidge(popButton_DefaultType);
        }

        /// <summary>
        /// Same steps as the default button, using the A curve file.
        /// </summary>
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            int[] gammaTable = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.AGAMMANAME);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTable);
            _scanBoardProperty.RedGammaTable = _gammaTable;
            _scanBoardProperty.GreenGammaTable = _gammaTable;
            _scanBoardProperty.BlueGammaTable = _gammaTable;
            _scanBoardProperty.GammaValue = 255;
            AllowSenderSingleRidge(popButton_AType);
        }

        /// <summary>
        /// Same steps, using the B curve file.
        /// </summary>
        private void popButton_BType_Click(object sender, EventArgs e)
        {
            int[] gammaTable = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.BGAMMANAME);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTable);
            _scanBoardProperty.RedGammaTable = _gammaTable;
            _scanBoardProperty.GreenGammaTable = _gammaTable;
            _scanBoardProperty.BlueGammaTable = _gammaTable;
            _scanBoardProperty.GammaValue = 255;
            AllowSenderSingleRidge(popButton_BType);
        }

        /// <summary>
        /// Same steps, using the C curve file. ScanBdProp returns _scanBoardProperty, so the extra
        /// red assignment targets the same board.
        /// </summary>
        private void popButton_CType_Click(object sender, EventArgs e)
        {
            int[] gammaTable = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.CGAMMANAME);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTable);
            _scanBoardProperty.RedGammaTable = _gammaTable;
            _scanBoardProperty.GreenGammaTable = _gammaTable;
            _scanBoardProperty.BlueGammaTable = _gammaTable;
            ScanBdProp.RedGammaTable = _gammaTable;
            _scanBoardProperty.GammaValue = 255;
            AllowSenderSingleRidge(popButton_CType);
        }

        /// <summary>
        /// Same steps, using the D curve file.
        /// </summary>
        private void popButton_DType_Click(object sender, EventArgs e)
        {
            int[] gammaTable = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.DGAMMANAME);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTable);
            _scanBoardProperty.RedGammaTable = _gammaTable;
            _scanBoardProperty.GreenGammaTable = _gammaTable;
            _scanBoardProperty.BlueGammaTable = _gammaTable;
            _scanBoardProperty.GammaValue = 255;
            AllowSenderSingleRidge(popButton_DType);
        }

        /// <summary>
        /// Opens the custom gamma dialog seeded with the current table. The using block disposes
        /// the form on every path.
        /// </summary>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            using (NewChip.Frm_SetCustomGammaTable frmGammaTableSetting = new NewChip.Frm_SetCustomGammaTable { GammaTable = _gammaTable })
            {
                frmGammaTableSetting.StartPosition = FormStartPosition.CenterScreen;
                // On any result other than OK, the table is left alone and the previously pressed
                // button is pressed again.
                if (DialogResult.OK != frmGammaTableSetting.ShowDialog())
                {
                    if (_popButton != null)
                        AllowSenderSingleRidge(_popButton);
                    return;
                }
                // The dialog's table replaces the working table and all three board tables.
                _gammaTable = frmGammaTableSetting.GammaTable;
                _scanBoardProperty.RedGammaTable = _gammaTable;
                _scanBoardProperty.GreenGammaTable = _gammaTable;
                _scanBoardProperty.BlueGammaTable = _gammaTable;
                _scanBoardProperty.GammaValue = 255;
                AllowSenderSingleRidge(popButton_ManuallySet);
            }
        }

        /// <summary>
        /// 设置某按钮被点击且其余的按钮弹起（同一类型的按钮只能有一个按下）
        /// </summary>
        /// <param name="popButton">操作控件</param>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            popButton_DefaultType.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_AType.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_BType.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_CType.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_DType.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.Up;
            // All six buttons are raised first, so exactly one shows as pressed afterward, and it
            // is recorded for the manual-dialog cancel path.
            popButton.ButtonBorderStyle = ButtonBorderStyleType.Down;
            _popButton = popButton;
        }

        /// <summary>
        /// 设置所选伽玛函数，并且切换GammaTable列表中GammaTable列表
        /// </summary>
        private void InitialPopButton()
        {
            if (null != _scanBoardProperty)
            {
                // The board's red table is compared against each stored curve in a fixed order:
                // default, A, B, C, D and then custom. The first match wins.
                byte[] fileGammaTable = GetFileGammaTable(GammaTableInfo.DefaultGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, fileGammaTable))
                {
                    AllowSenderSingleRidge(popButton_DefaultType);
                    return;
                }

                fileGammaTable = GetFileGammaTable(GammaTableInfo.AGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, fileGammaTable))
                {
                    AllowSenderSingleRidge(popButton_AType);
                    return;
                }

                fileGammaTable = GetFileGammaTable(GammaTableInfo.BGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, fileGammaTable))
                {
                    AllowSenderSingleRidge(popButton_BType);
                    return;
                }

                fileGammaTable = GetFileGammaTable(GammaTableInfo.CGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, fileGammaTable))
                {
                    AllowSenderSingleRidge(popButton_CType);
                    return;
                }

                fileGammaTable = GetFileGammaTable(GammaTableInfo.DGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, fileGammaTable))
                {
                    AllowSenderSingleRidge(popButton_DType);
                    return;
                }

                // The custom curve file is compared only when it exists.
                if (File.Exists(ConstValue.COMMONDATA_PATH + GammaTableInfo.CUSTOMGAMMANAME))
                {
                    fileGammaTable = GetFileGammaTable(GammaTableInfo.CUSTOMGAMMANAME);
                    if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, fileGammaTable))
                    {
                        AllowSenderSingleRidge(popButton_ManuallySet);
                        return;
                    }
                }
            }
            // Reached when nothing matches or the board is null. The default button is hidden in
            // the designer, so in that case none of the visible curve buttons shows as pressed.
            AllowSenderSingleRidge(popButton_DefaultType);
        }

        /// <summary>
        /// Loads a curve file from the common data folder and converts it to the byte form used for
        /// comparison and sending.
        /// </summary>
        private byte[] GetFileGammaTable(string name)
        {
            int[] data = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + name);
            return GammaTableInfo.GetGammaTableValue(data);
        }
        #endregion

        #region 滑动条以及电流增益调整相关事件及方法
        /// <summary>
        /// Recomputes the displayed gains and _sendGainInfo for all three bars, not only red. While
        /// sending or loading it stops there. Otherwise GatGainFormUI copies the current settings
        /// into the board.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_RGainValue))
            {
                return;
            }
            if (_isSendData || _isInitalPar)
            {
                return;
            }
            GatGainFormUI();
        }

        /// <summary>
        /// Same as the red handler, seeded with the green bar's value.
        /// </summary>
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_GGainValue))
            {
                return;
            }
            if (_isSendData || _isInitalPar)
            {
                return;
            }
            GatGainFormUI();
        }

        /// <summary>
        /// Same as the red handler, seeded with the blue bar's value.
        /// </summary>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_BGainValue))
            {
                return;
            }
            if (_isSendData || _isInitalPar)
            {
                return;
            }
            GatGainFormUI();
        }

        /// <summary>
        /// Copies the page's settings into the board through GetScanBordData. It then builds a
        /// register config from a clone with the advanced flag cleared and stamps the slider gains
        /// onto both the clone and the config.
        /// </summary>
        private void GatGainFormUI()
        {
            GetScanBordData();
            ScanBoardProperty sb = (ScanBoardProperty)_scanBoardProperty.Clone();
            (sb.ChipPropey as ChipSM16359RGBVExtendProperty).RedProperty.IsAdvancedMode = false;
            ChipRegistorConfigBase ch = ChipRegistorConfigFactory.GetChipRegistorConfig(sb);
            sb.RedGain = _sendGainInfo.RedGain;
            sb.GreenGain = _sendGainInfo.GreenGain;
            sb.BlueGain = _sendGainInfo.BlueGain;
            sb.VRedGain = _sendGainInfo.VRedGain;

            ch.RedGain = _sendGainInfo.RedGain;
            ch.GreenGain = _sendGainInfo.GreenGain;
            ch.BlueGain = _sendGainInfo.BlueGain;
            ch.VRedGain = _sendGainInfo.VRedGain;
        }

        /// <summary>
        /// The value is cast to byte, so bar values above 255 would wrap, although the ranges set
        /// here stay within 0..63. For each colour in red, green, blue order it looks up the step's
        /// gain, writes the display text and stores the register value. It returns false at the
        /// first colour that cannot be computed, leaving the later colours unchanged.
        /// </summary>
        private bool CaculateShowAndSendGainInfo(byte operHcrollBarValue)
        {
            float realCurrent = 0;
            string strCaculateGainValue = "";
            float tempCurrent = 0;
            //电流修正lock值
            if (checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGainValue = operHcrollBarValue;
                hScrollBar_GGainValue = operHcrollBarValue;
                hScrollBar_BGainValue = operHcrollBarValue;
            }

            if (!GetShowAndSendCurrentGain(hScrollBar_RGainValue, tempCurrent, out realCurrent, out _sendGainInfo.RedGain))
            {
                return false;
            }
            strCaculateGainValue = GetCurrentDisplayStr(realCurrent);
            floatNumberTextbox_RedGain.Text = strCaculateGainValue;

            if (!GetShowAndSendCurrentGain(hScrollBar_GGainValue, tempCurrent, out realCurrent, out _sendGainInfo.GreenGain))
            {
                return false;
            }
            strCaculateGainValue = GetCurrentDisplayStr(realCurrent);
            floatNumberTextbox_GreenGain.Text = strCaculateGainValue;

            if (!GetShowAndSendCurrentGain(hScrollBar_BGainValue, tempCurrent, out realCurrent, out _sendGainInfo.BlueGain))
            {
                return false;
            }
            strCaculateGainValue = GetCurrentDisplayStr(realCurrent);
            floatNumberTextbox_BlueGain.Text = strCaculateGainValue;

            // VRed always takes the red register value.
            _sendGainInfo.VRedGain = _sendGainInfo.RedGain;
            return true;
        }

        /// <summary>
        /// 格式化当前显示电流数据
        /// </summary>
        private string GetCurrentDisplayStr(float fCurrentGain)
        {
            // Turns a gain fraction into a percentage with two decimals in the current culture, so
            // 0.5 becomes "50.00".
            return (fCurrentGain * 100).ToString("f2");
        }

        /// <summary>
        /// Looks up the gain fraction to display and the register value to send for a bar position.
        /// It returns false, with both outputs zero, when the chip type is Unknown or the driver
        /// info or its step table is null.
        /// </summary>
        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue, out float showValue, out ushort sendValue)
        {
            
            showValue = 0;
            sendValue = 0;
            if (_curDisplayChipInfo.ChipType == ChipType.Unknown)
            {
                return false;
            }
            if ( _curDisplayChipInfo.DriverChipInfo == null)
            {
                return false;
            }
            if ( _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                return false;
            }
            int tempScrollBarValue = GetGainStepFromList(scrollValue);
            showValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[tempScrollBarValue].CurrentGain;
            sendValue = (ushort)_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[tempScrollBarValue].RegistorValue;
            
            return true;
        }

        /// <summary>
        /// Clamps a bar position to the step table: with TotalStep 64, 70 becomes 63. It returns 0
        /// when no driver info is known. When called from GetShowAndSendCurrentGain the step table
        /// is already known to be non-null, so the rebuild branch is not reached from there.
        /// </summary>
        private int GetGainStepFromList(int scrollBarValue)
        {
            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return 0;
            }
            if ( _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null )
            {
                InitCurrentGainList();
            }

            if ( scrollBarValue >= _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep )
            {
                scrollBarValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
            }

            return scrollBarValue;
        }

        /// <summary>
        /// Builds a 64-step table in which step i has gain i and register value i.
        /// </summary>
        private void InitCurrentGainList()
        {
            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return;
            }
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping = new Dictionary<int, RegistorGainMapping>();
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep = 64;

            RegistorGainMapping mapping_1 = null;
            for ( int i = 0; i < 64; i++ )
            {
                mapping_1 = new RegistorGainMapping();
                mapping_1.CurrentGain = i;
                mapping_1.RegistorValue = (byte)i;

                
                _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping.Add(i , mapping_1);
            }
        }

        /// <summary>
        /// Turns typed percentage text into a step index. Empty text shows a format warning and
        /// returns false. A null driver info or step table returns false. In every other case it
        /// returns true, with step 0 if the table is empty.
        /// </summary>
        private bool GetGainStepBySetting(string setCurrent,float resistanceValue, out byte  currentStepIndex)
        {
            currentStepIndex = 0;
            if (setCurrent == "")
            {
                string ReadLanguageString = "";
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out ReadLanguageString))
                    ReadLanguageString = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, ReadLanguageString, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }
            // Convert.ToSingle uses the current culture and throws FormatException for text that
            // is not a number. The percentage is then divided by 100 to match the table's
            // fractions.
            float tempCurrent = Convert.ToSingle(setCurrent);
            float showCurrent = 0 ;
	    showCurrent = tempCurrent / 100;
            

            if (_curDisplayChipInfo.DriverChipInfo == null || _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                return false;
            }
            Dictionary<int, RegistorGainMapping> gainMapping = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;
            foreach ( int index in gainMapping.Keys )
            {
                RegistorGainMapping tempGainMappnig = gainMapping[index];
                RegistorGainMapping nexGainMapping = new RegistorGainMapping();

                if ( index < (gainMapping.Count - 1))
                {
                    nexGainMapping = gainMapping[index + 1];
                }

                // The checks run in this order for each key: an exact match, then the last key (so
                // values above the top step end there), then a value at or below the first step,
                // and finally a value between this step and the next.
                if ( showCurrent == tempGainMappnig.CurrentGain )
                {
                    currentStepIndex = (byte)index;
                    return true;
                }
                else if ( index == gainMapping.Count - 1)
                {
                    currentStepIndex = (byte)index;
                    return true;
                }
                else if ( index == 0 && showCurrent <= tempGainMappnig.CurrentGain )
                {
                    currentStepIndex = (byte)index;
                    return true;
                }
                else if ( showCurrent > tempGainMappnig.CurrentGain && showCurrent < nexGainMapping.CurrentGain )
                {
                    // Chooses the nearer neighbour, with ties going up. With steps 0.50 at key 4
                    // and 0.60 at key 5, a typed "57" gives 0.57, and 0.07 against 0.03 picks key
                    // 5.
                    int resultIndex = Math.Abs(tempGainMappnig.CurrentGain - showCurrent) < Math.Abs(nexGainMapping.CurrentGain - showCurrent) ? index : index + 1;
                    currentStepIndex = (byte)resultIndex;
                    return true;
                }
            }

            return true;
        }
        #endregion

        #region 界面中textBox控件绑定事件
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // Only marks the text as edited. LostFocus then applies it once.
            _textValueIsChanged = true;
        }

        /// <summary>
        /// Applies typed text: the closest step is put on the red bar, and the scroll handler is
        /// then called because setting Value does not raise Scroll. LostFocus calls this with null
        /// arguments, which are not read.
        /// </summary>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte currentStep = 0;
            float resistanceValue = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_RedGain.Text, resistanceValue, out currentStep))
            {
                return;
            }
            hScrollBar_RGainValue = currentStep;
            hScrollBar_RGain_Scroll(
                    this,
                    new ScrollEventArgs(
                    ScrollEventType.EndScroll,
                    currentStep));
        }

        /// <summary>
        /// Runs the Enter logic only when the text changed since the flag was last cleared, and
        /// clears the shared flag first.
        /// </summary>
        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        /// <summary>
        /// Same as the red Enter handler, for the green box and bar.
        /// </summary>
        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte currentStep = 0;
            float resistanceValue = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_GreenGain.Text, resistanceValue, out currentStep))
            {
                return;
            }
            hScrollBar_GGainValue = currentStep;
            hScrollBar_GGain_Scroll(
                    this,
                    new ScrollEventArgs(
                    ScrollEventType.EndScroll,
                    currentStep));
        }

        /// <summary>
        /// Same as the red LostFocus handler, for the green box.
        /// </summary>
        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        /// <summary>
        /// Same as the red Enter handler, for the blue box and bar.
        /// </summary>
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte currentStep = 0;
            float resistanceValue = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_BlueGain.Text, resistanceValue, out currentStep))
            {
                return;
            }
            hScrollBar_BGainValue = currentStep;
            hScrollBar_BGain_Scroll(
                    this,
                    new ScrollEventArgs(
                    ScrollEventType.EndScroll,
                    currentStep));
        }

        /// <summary>
        /// Same as the red LostFocus handler, for the blue box.
        /// </summary>
        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }

        #endregion

        #region 识别坏点

        /// <summary>
        /// Starts the bad-point chain. The button stays disabled until CompleteRequestDealing
        /// finishes the chain or sees any failure. GetDataFromUI copies the hex boxes into the
        /// property first, whatever the current mode.
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            crystalButton_SetConfig.Enabled = false;
            GetDataFromUI();
            SendConfigReg1();
        }

        /// <summary>
        /// First step of the chain: sends register 1 with the current-rating byte merged into its
        /// low bits, tagged "SendConfigReg1".
        /// </summary>
        private void SendConfigReg1()
        {
            ChipRegistorConfigBase chipRegistorConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            byte[] configReg1 = chipRegistorConfig.ToBytes();
            // Uses the spinner value as text, for example 2 gives "2" and the byte 0x0F.
            byte startSwipValue = _starSwipPointDic[numericUpDown_CurrentRating.Value.ToString()];

            // Bytes 3, 5, 7 and 9 keep their top two bits and take the rating byte in the rest.
            // For example, 0xFF with 0x1F gives 0xC0 | 0x1F = 0xDF. ToBytes must return at least
            // 10 bytes.
            configReg1[3] = (byte)((configReg1[3] & 0xc0) | startSwipValue);
            configReg1[5] = (byte)((configReg1[5] & 0xc0) | startSwipValue);
            configReg1[7] = (byte)((configReg1[7] & 0xc0) | startSwipValue);
            configReg1[9] = (byte)((configReg1[9] & 0xc0) | startSwipValue);

            PackageRequestWriteData request = TGProtocolParser.SetConfigRegister(SelectedPortName,
            SystemAddress.SENDER_BROADCAST_ADDRESS,
            SystemAddress.PORT_BROADCAST_ADDRESS,
            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
            "SendConfigReg1", false, configReg1, null,
            CompleteRequestDealing);

            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Second step of the chain: sends register 2's mask with bit 0x08 of bytes 4, 6, 8 and 10
        /// set when bad-point removal is on and cleared when it is off. For example, 0x10 becomes
        /// 0x18 when set, and 0x18 becomes 0x10 when cleared. The mask must hold at least 11 bytes.
        /// </summary>
        private void SendConfigReg2()
        {
            byte[] configReg2;
            ChipRegistorConfigBase chipRegistorConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            chipRegistorConfig.GetMaskSecondReg(out configReg2);

            if (ScanBdProp.IsStarSwipPoint)
            {
                configReg2[4] = (byte)(configReg2[4] | 0x08);
                configReg2[6] = (byte)(configReg2[6] | 0x08);
                configReg2[8] = (byte)(configReg2[8] | 0x08);
                configReg2[10] = (byte)(configReg2[10] | 0x08);
            }
            else
            {
                configReg2[4] = (byte)(configReg2[4] & 0xf7);
                configReg2[6] = (byte)(configReg2[6] & 0xf7);
                configReg2[8] = (byte)(configReg2[8] & 0xf7);
                configReg2[10] = (byte)(configReg2[10] & 0xf7);
            }

            PackageRequestWriteData request = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName,
            SystemAddress.SENDER_BROADCAST_ADDRESS,
            SystemAddress.PORT_BROADCAST_ADDRESS,
            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
            "SendConfigReg2", false,
            configReg2, null,
            CompleteRequestDealing);

            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Sends the given bytes with the caller's tag, so that CompleteRequestDealing can tell
        /// which step finished.
        /// </summary>
        private void Send16259SweepErrorPointData(byte[] data, string tag)
        {
            PackageRequestWriteData request = TGProtocolParser.Set16259EnSwipErrorPoint(SelectedPortName,
            SystemAddress.SENDER_BROADCAST_ADDRESS,
            SystemAddress.PORT_BROADCAST_ADDRESS,
            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
            tag, false, data, null, CompleteRequestDealing);

            ServerProxy.SendRequestWriteData(request);
        }


        /// <summary>
        /// Mirrors the check box onto the board, the green and blue IsOpenTest flags (red comes
        /// through the binding) and the bad-point helper, and shows the warning label while it is
        /// checked.
        /// </summary>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            bool isEnbale = checkBox_SetConfig.Checked;
            label_Prompt.Visible = isEnbale;
            ScanBdProp.IsStarSwipPoint = isEnbale;
            _chipSM16359RGBVExtendPropey.GreenProperty.IsOpenTest = isEnbale;
            _chipSM16359RGBVExtendPropey.BlueProperty.IsOpenTest = isEnbale;
            _badPointEnToHW.SetBadPointEnToHW(checkBox_SetConfig.Checked);
        }

        /// <summary>
        /// Drives the bad-point chain by tag: register 1, register 2, the command byte 0x02, and
        /// then register 1 again. Each step is sent only after the previous one reports success.
        /// Any failed step shows the failure box, re-enables the button and ends the chain. Calls
        /// from other threads are re-posted with Invoke.
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            if (!InvokeRequired)
            {
                string ReadLanguageString = string.Empty;
                if ((0 == e.Request.AckCode) && (CommResults.Ok == e.Request.CommResult) &&
                    (PackageResults.ok == e.Request.PackResult))
                {
                    if (e.Request.Tag == "SendConfigReg1")
                    {
                        CustomTransform.Delay(50, 10);
                        SendConfigReg2();
                    }
                    else if (e.Request.Tag == "SendConfigReg2")
                    {
                        CustomTransform.Delay(50, 10);
                        Send16259SweepErrorPointData(new byte[] { 0x02 }, "Send16259SweepErrorPointData");
                    }
                    else if (e.Request.Tag == "Send16259SweepErrorPointData")
                    {
                        // The last write rebuilds register 1 from the board without the
                        // current-rating bits merged by SendConfigReg1.
                        byte[] configReg1 = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp).ToBytes();
                        PackageRequestWriteData request = TGProtocolParser.SetConfigRegister(SelectedPortName,
                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                        SystemAddress.PORT_BROADCAST_ADDRESS,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SendConfigReg12", false, configReg1, null,
                        CompleteRequestDealing);

                        ServerProxy.SendRequestWriteData(request);
                    }
                    else if (e.Request.Tag == "SendConfigReg12")
                    {
                        // Only the final step shows the success box and re-enables the button.
                        CustomTransform.Delay(50, 10);
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", _hsTable, out ReadLanguageString))
                            ReadLanguageString = "去除成功！";

                        CustomMessageBox.ShowCustomMessageBox(ParentForm, ReadLanguageString, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        crystalButton_SetConfig.Enabled = true;
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SetDataFault", _hsTable, out ReadLanguageString))
                        ReadLanguageString = "去除失败！";

                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ReadLanguageString, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    crystalButton_SetConfig.Enabled = true;
                }
            }
            else
            {
                CompletePackageRequestEventHandler func = CompleteRequestDealing;
                Invoke(func, new object[] { sender, e });
            }
        }

        #endregion

        #region 节能模式_selectChang,2016
        /// <summary>
        /// The red flag follows the check box through its binding; this copies the value to green
        /// and blue.
        /// </summary>
        private void checkBox_EnergySaving_CheckedChanged(object sender, EventArgs e)
        {
            if (null != ChipSM16359RGBVExtendPropey)
            {
                ChipSM16359RGBVExtendPropey.GreenProperty.IsEnergySaving = checkBox_EnergySaving.Checked;
                ChipSM16359RGBVExtendPropey.BlueProperty.IsEnergySaving = checkBox_EnergySaving.Checked;
            }
           
        }
        #endregion

        #region 消影使能_selectChang,2016
        /// <summary>
        /// Same as the energy-saving handler: red comes through the binding and green and blue are
        /// set here.
        /// </summary>
        private void checkBox_IsShadowsEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (null != ChipSM16359RGBVExtendPropey)
            {
                ChipSM16359RGBVExtendPropey.GreenProperty.IsShadowsEnable = checkBox_IsShadowsEnable.Checked;
                ChipSM16359RGBVExtendPropey.BlueProperty.IsShadowsEnable = checkBox_IsShadowsEnable.Checked;
            }
        }
        #endregion

        #region 恢复默认值
        /// <summary>
        /// Writes the built-in default register words and field values into all colour properties.
        /// It then forces advanced mode and calls EnabledControl while _isSetDefultValue is set, so
        /// GetConfigData keeps the flag and the hex boxes are refilled from masks built from these
        /// defaults. _isClick is left unchanged.
        /// </summary>
        private void crystalButton_setDefineValue_Click(object sender, EventArgs e)
        {
            _isSetDefultValue = true;

            _chipSM16359RGBVExtendPropey.RedProperty.RegValueConfigFirst = 0xff39;
            _chipSM16359RGBVExtendPropey.GreenProperty.RegValueConfigFirst = 0xff39;
            _chipSM16359RGBVExtendPropey.BlueProperty.RegValueConfigFirst = 0xff39;
            _chipSM16359RGBVExtendPropey.VRedProperty.RegValueConfigFirst = 0xff39;

            _chipSM16359RGBVExtendPropey.RedProperty.RegValueConfigSecond = 0x0B;
            _chipSM16359RGBVExtendPropey.GreenProperty.RegValueConfigSecond = 0x100B;
            _chipSM16359RGBVExtendPropey.BlueProperty.RegValueConfigSecond = 0x100B;
            _chipSM16359RGBVExtendPropey.VRedProperty.RegValueConfigSecond = 0x0B;

            _chipSM16359RGBVExtendPropey.RedProperty.RegValueConfigThird = 0x6C00;
            _chipSM16359RGBVExtendPropey.GreenProperty.RegValueConfigThird = 0x7C00;
            _chipSM16359RGBVExtendPropey.BlueProperty.RegValueConfigThird = 0x5C00;
            _chipSM16359RGBVExtendPropey.VRedProperty.RegValueConfigThird = 0x6C00;

            _chipSM16359RGBVExtendPropey.RedProperty.RegValueConfigForth = 0x0000;
            _chipSM16359RGBVExtendPropey.GreenProperty.RegValueConfigForth = 0x0000;
            _chipSM16359RGBVExtendPropey.BlueProperty.RegValueConfigForth = 0x0000;
            _chipSM16359RGBVExtendPropey.VRedProperty.RegValueConfigForth = 0x0000;

            _chipSM16359RGBVExtendPropey.RedProperty.LowAshCompensationTwo = 0x00;
            _chipSM16359RGBVExtendPropey.RedProperty.LowAshCompensationOne = 0x00;
            _chipSM16359RGBVExtendPropey.RedProperty.ShadowVoltageOne = 0x06;
            _chipSM16359RGBVExtendPropey.RedProperty.ShadowVoltageTwo = 0x00;
            _chipSM16359RGBVExtendPropey.RedProperty.BlankingMode = 0x02;
            _chipSM16359RGBVExtendPropey.RedProperty.IsOpenTest = false;
            _chipSM16359RGBVExtendPropey.RedProperty.IsShadowsEnable = true;
            _chipSM16359RGBVExtendPropey.RedProperty.OpenTestVoltageGrade = 0x00;


            _chipSM16359RGBVExtendPropey.GreenProperty.LowAshCompensationTwo = 0x00;
            _chipSM16359RGBVExtendPropey.GreenProperty.LowAshCompensationOne = 0x01;
            _chipSM16359RGBVExtendPropey.GreenProperty.ShadowVoltageOne = 0x07;
            _chipSM16359RGBVExtendPropey.GreenProperty.ShadowVoltageTwo = 0x00;
            _chipSM16359RGBVExtendPropey.GreenProperty.BlankingMode = 0x02;
            _chipSM16359RGBVExtendPropey.GreenProperty.IsOpenTest = false;
            _chipSM16359RGBVExtendPropey.GreenProperty.IsShadowsEnable = true;
            _chipSM16359RGBVExtendPropey.GreenProperty.OpenTestVoltageGrade = 0x00;

            _chipSM16359RGBVExtendPropey.BlueProperty.LowAshCompensationTwo = 0x00;
            _chipSM16359RGBVExtendPropey.BlueProperty.LowAshCompensationOne = 0x01;
            _chipSM16359RGBVExtendPropey.BlueProperty.ShadowVoltageOne = 0x05;
            _chipSM16359RGBVExtendPropey.BlueProperty.ShadowVoltageTwo = 0x00;
            _chipSM16359RGBVExtendPropey.BlueProperty.BlankingMode = 0x02;
            _chipSM16359RGBVExtendPropey.BlueProperty.IsOpenTest = false;
            _chipSM16359RGBVExtendPropey.BlueProperty.IsShadowsEnable = true;
            _chipSM16359RGBVExtendPropey.BlueProperty.OpenTestVoltageGrade = 0x00;

            _chipSM16359RGBVExtendPropey.VRedProperty.LowAshCompensationTwo = 0x00;
            _chipSM16359RGBVExtendPropey.VRedProperty.LowAshCompensationOne = 0x00;

            _chipSM16359RGBVExtendPropey.VRedProperty.ShadowVoltageOne = 0x06;
            _chipSM16359RGBVExtendPropey.VRedProperty.ShadowVoltageTwo = 0x00;

            // Forcing the flag means EnabledControl takes its advanced branch and rebuilds the hex
            // boxes from the defaults.
            _chipSM16359RGBVExtendPropey.RedProperty.IsAdvancedMode = true;
            EnabledControl(ChipSM16359RGBVExtendPropey.RedProperty.IsAdvancedMode);
            _isSetDefultValue = false;
        }

        /// <summary>
        /// Shared Validating handler for all 24 hex boxes. Setting e.Cancel keeps focus in the
        /// offending box until its text is fixed.
        /// </summary>
        private void textBox_redHighReg_Validating(object sender, CancelEventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            string ReadLanguageString = string.Empty;

            if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out ReadLanguageString))
                ReadLanguageString = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";

            // 格式不正确！（请输入0x00~0xFF之间两位十六进制数）
            if (txtBox.Text.Length > 2)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, ReadLanguageString, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                e.Cancel = true;
                return;
            }

            try
            {
                // Parses only to check the text. Any text that is not hex, or that does not fit a
                // byte, throws and is reported with the same message.
                Convert.ToByte(txtBox.Text, 16);
            }
            catch (Exception exception)
            {
                exception.ToString();
                CustomMessageBox.ShowCustomMessageBox(ParentForm, ReadLanguageString, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                e.Cancel = true;
            }
        }

        #endregion


        /// <summary>
        /// Each curve button shows its own caption as a tooltip while the mouse rests on it.
        /// </summary>
        private void PopButton_DefaultType_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.popButton_DefaultType, this.popButton_DefaultType.Text);
        }

        private void PopButton_AType_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.popButton_AType, this.popButton_AType.Text);
        }

        private void PopButton_BType_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.popButton_BType, this.popButton_BType.Text);
        }

        private void PopButton_CType_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.popButton_CType, this.popButton_CType.Text);
        }

        private void PopButton_DType_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.popButton_DType, this.popButton_DType.Text);
        }

        private void PopButton_ManuallySet_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.popButton_ManuallySet, this.popButton_ManuallySet.Text);
        }
    }
}
