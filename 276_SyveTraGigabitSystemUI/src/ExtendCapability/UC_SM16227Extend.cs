/*
 * Runs the SM16227 chip extension panel, which edits per-colour chip settings in one of two modes
 * and sends them to scan boards. Ordinary mode uses three current-gain scroll bars; advanced mode
 * uses hand-entered high/low hex register bytes and twelve 0–3 spinners. On Load it fills the
 * 32-step gain-to-percent table, binds the spinners to ExtendProperty, and shows the mode stored
 * in ExtendProperty.IsAdvancedMode. On a mode switch, entering advanced mode derives register
 * bytes from the scroll bars through GetConfigData, and leaving it derives gains from the hex
 * boxes through GetFormToBytes. Sending copies ExtendProperty into the scan board's chip property,
 * builds register bytes through the chip config factory and issues two broadcast write requests,
 * whose completion is handled on the UI thread. ScanBdProp, ServerProxy and SelectedPortName are
 * shared state that the host sets before Load or before sending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Nova.Windows.Forms;
using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;

using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_SM16227Extend : UserControl
    {
        #region 属性
        /// <summary>
        /// Holds the chip extension settings. The spinner bindings and the hex boxes read from this
        /// object, and a send copies it into ScanBdProp's chip property.
        /// </summary>
        private ChipSM16227ExtendProperty _extendProperty = new ChipSM16227ExtendProperty();
        /// <summary>
        /// 设置和获取芯片扩展属性
        /// </summary>
        public ChipSM16227ExtendProperty ExtendProperty
        {
            // InitPar binds the spinners to the object held at Load, so a different object
            // assigned afterwards is not seen by those bindings.
            set { _extendProperty = value; }
            get { return _extendProperty; }
        }

        /// <summary>
        /// 设置扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            // Must be set before Load, because SetCurrrentValue clones it and the scroll handlers
            // write the chosen gains straight into it.
            set { _scanBdProp = value; }
            get { return _scanBdProp; }
        }

        /// <summary>
        /// 设置通信代理
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            // Carries both register write requests in SendExtendData, so it has to be set before
            // the send button is pressed.
            set { _serverProxy = value; }
            get { return _serverProxy; }
        }

        /// <summary>
        /// 获取和设置端口名
        /// </summary>
        public string SelectedPortName
        {
            // Port the register writes go out on; it is passed unchanged into each request.
            set { _selectedPortName = value; }
            get { return _selectedPortName; }
        }
        #endregion

        #region 变量
        /// <summary>
        /// Language table taken from Form_LEDScreenConfig on Load. Each text lookup falls back to a
        /// built-in Chinese string when its key is not found.
        /// </summary>
        private Hashtable _hsTable;
        /// <summary>
        /// Set by the mode button so that EnabledControl converts data between the two views only
        /// on a user switch, not on Load. It is cleared only on the way back to ordinary mode.
        /// </summary>
        private bool _isClick;
        private ScanBoardProperty _scanBdProp;
        private ILCTServerBaseProxy _serverProxy;
        private string _selectedPortName;
        /// <summary>
        /// Maps a scroll-bar position 0..31 to its gain percentage text; GetCurrentStep fills it.
        /// </summary>
        private Dictionary<int, string> currrentDic = new Dictionary<int, string>();
        #endregion

        public UC_SM16227Extend()
        {
            InitializeComponent();
        }

        #region 方法
        /// <summary>
        /// 得到电流的改变步进
        /// </summary>
        private void GetCurrentStep()
        {
            string current = string.Empty;
            // Each step adds 3 points to a 7% base: position 0 gives "7.0", position 10 gives
            // "37.0" and position 31 gives "100.0". This matches the bars' 0..31 range.
            for (int mapping = 0; mapping < 32; mapping++)
            {
                current = ((System.Convert.ToDouble(0.070 + 0.03 * mapping) * 100.0f)).ToString("0.0");
                // Dictionary.Add throws on an existing key, so this must run only once per
                // instance; Load is its only caller here.
                currrentDic.Add(mapping, current);  
            }
            
         
        }
        /// <summary>
        /// 发送数据
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }
        /// <summary>
        /// 初始化高级参数
        /// </summary>
        private void InitPar()
        {
            // Each binding pushes a spinner change into the matching ExtendProperty field as soon
            // as the value changes. The designer limits every spinner to 0..3.
            Binding bindItem = null;
            bindItem = new Binding("Value", _extendProperty, "RUnderEliminateGhostOne", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_RUnderEliminateGhostOne.DataBindings.Add(bindItem);
            bindItem = new Binding("Value", _extendProperty, "GUnderEliminateGhostOne", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GUnderEliminateGhostOne.DataBindings.Add(bindItem);
            bindItem = new Binding("Value", _extendProperty, "BUnderEliminateGhostOne", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_BUnderEliminateGhostOne.DataBindings.Add(bindItem);

            bindItem = new Binding("Value", _extendProperty, "RUnderEliminateGhostTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_RUnderEliminateGhostTwo.DataBindings.Add(bindItem);
            bindItem = new Binding("Value", _extendProperty, "GUnderEliminateGhostTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GUnderEliminateGhostTwo.DataBindings.Add(bindItem);
            bindItem = new Binding("Value", _extendProperty, "BUnderEliminateGhostTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_BUnderEliminateGhostTwo.DataBindings.Add(bindItem);

            bindItem = new Binding("Value", _extendProperty, "ROffsetCompsation", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_ROffsetCompsation.DataBindings.Add(bindItem);
            bindItem = new Binding("Value", _extendProperty, "GOffsetCompsation", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GOffsetCompsation.DataBindings.Add(bindItem);
            bindItem = new Binding("Value", _extendProperty, "BOffsetCompsation", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_BOffsetCompsation.DataBindings.Add(bindItem);

            bindItem = new Binding("Value", _extendProperty, "RFirstCompsation", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_RFirstCompsation.DataBindings.Add(bindItem);
            bindItem = new Binding("Value", _extendProperty, "GFirstCompsation", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GFirstCompsation.DataBindings.Add(bindItem);
            bindItem = new Binding("Value", _extendProperty, "BFirstCompsation", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_BFirstCompsation.DataBindings.Add(bindItem);


            // Splits each 16-bit register value into two lowercase hex bytes: 0x1A2B shows "1a" in
            // the high box and "2b" in the low box.
            this.textBox_redHighReg.Text = (ExtendProperty.RedRegValueConfigFirst >> 8 & 0xFF).ToString("x2");
            this.textBox_redLowReg.Text = (ExtendProperty.RedRegValueConfigFirst & 0xFF).ToString("x2");
            this.textBox_greenHighReg.Text = (ExtendProperty.GreenRegValueConfigFirst >> 8 & 0xFF).ToString("x2");
            this.textBox_greenLowReg.Text = (ExtendProperty.GreenRegValueConfigFirst & 0xFF).ToString("x2");
            this.textBox_blueHighReg.Text = (ExtendProperty.BlueRegValueConfigFirst >> 8 & 0xFF).ToString("x2");
            this.textBox_blueLowReg.Text = (ExtendProperty.BlueRegValueConfigFirst & 0xFF).ToString("x2");
        }

        /// <summary>
        /// 发送扩展功能数据
        /// </summary>
        private void SendExtendData()
        {
            // Copies the current view's data into ScanBdProp's chip property first, so that the
            // chip config built next reflects it.
            GetScanBordData();    
            
                ChipRegistorConfigBase chipConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
                // These gains come from ScanBdProp, as last written by the scroll handlers or by
                // GetFormToBytes.
                chipConfig.RedGain = (byte)(ScanBdProp.RedGain);
                chipConfig.GreenGain = (byte)(ScanBdProp.GreenGain);
                chipConfig.BlueGain = (byte)(ScanBdProp.BlueGain);
                chipConfig.VRedGain = (byte)(ScanBdProp.VRedGain);

                byte[] configMask = null;
                // FirstCfg is taken before the mask is loaded back into chipConfig through
                // FromBytes.
                byte[] FirstCfg = chipConfig.ToBytes();
                chipConfig.GetMask(out configMask);
                chipConfig.FromBytes(configMask);

                // The mask bytes go out first under the tag "SetConfigRegister", then the full
                // configuration under "SetConfigRegisterWriteType2". Both requests use the
                // broadcast sender, port and scan board addresses and share one completion
                // handler.
                PackageRequestWriteData request = TGProtocolParser.SetConfigRegister(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, 
                    SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
                    "SetConfigRegister", false, configMask, null, CompleteRequestSendExtendData);
                _serverProxy.SendRequestWriteData(request);

                request = TGProtocolParser.SetConfigRegister(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWriteType2", false, FirstCfg, null, CompleteRequestSendExtendData);
                _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 得到扫描板数据
        /// </summary>
        private void GetScanBordData()
        {
            // Advanced mode reads register bytes from the hex boxes; ordinary mode rebuilds them
            // from the scroll bars. In both cases ExtendProperty is then copied into the scan
            // board's chip property. If a low-byte box is empty, GetDataFromUI leaves the stored
            // register values unchanged.
            if (ExtendProperty.IsAdvancedMode)
            {
                GetDataFromUI();
                ExtendProperty.CopyTo(_scanBdProp.ChipPropey as ChipSM16227ExtendProperty);
            }
            else
            {
                GetConfigData();
                ExtendProperty.CopyTo(_scanBdProp.ChipPropey as ChipSM16227ExtendProperty);
            }
        }

        /// <summary>
        /// 从界面获取所有数据到扩展功能
        /// </summary>
        /// <returns></returns>
        public bool GetDataFromUI()
        {
            // Only the low-byte boxes are checked for empty text. In that case the method returns
            // false without changing anything.
            if (string.IsNullOrEmpty(textBox_redLowReg.Text) || string.IsNullOrEmpty(textBox_greenLowReg.Text) ||
                string.IsNullOrEmpty(textBox_blueLowReg.Text))
            {
                return false;
            }

            // The high byte is shifted left 8 and the low byte added: "1A" and "2B" give 0x1A2B.
            ExtendProperty.RedRegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_redHighReg.Text, 16) << 8) +
                                                             Convert.ToByte(this.textBox_redLowReg.Text, 16));
            ExtendProperty.GreenRegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_greenHighReg.Text, 16) << 8) +
                                                               Convert.ToByte(this.textBox_greenLowReg.Text, 16));
            ExtendProperty.BlueRegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_blueHighReg.Text, 16) << 8) +
                                                               Convert.ToByte(this.textBox_blueLowReg.Text, 16));
            // The VRed register mirrors red.
            ExtendProperty.VRedRegValueConfigFirst = ExtendProperty.RedRegValueConfigFirst;
            return true;
        }

        /// <summary>
        /// 根据界面现有寄存器生产高级模式下需要的扫描板属性
        /// </summary>
        public void GetFormToBytes()
        {
            // Byte 0 holds the driver chip type and bytes 1 and 2 stay zero. Then come low/high
            // pairs for red (3,4), green (5,6) and blue (7,8), with red repeated at 9,10 for VRed.
            byte[] validData = new byte[11];
            validData[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            validData[3] = Convert.ToByte(textBox_redLowReg.Text, 16); ;
            validData[4] = Convert.ToByte(textBox_redHighReg.Text, 16);
            validData[5] = Convert.ToByte(textBox_greenLowReg.Text, 16);
            validData[6] = Convert.ToByte(textBox_greenHighReg.Text, 16);
            validData[7] = Convert.ToByte(textBox_blueLowReg.Text, 16);
            validData[8] = Convert.ToByte(textBox_blueHighReg.Text, 16);
            validData[9] = Convert.ToByte(textBox_redLowReg.Text, 16); ;
            validData[10] = Convert.ToByte(textBox_redHighReg.Text, 16);
            // Works on a clone, so decoding these bytes does not touch ScanBdProp's own chip
            // property; only the gains are copied back below.
            ChipRegistorConfigBase chipConfig = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)ScanBdProp.Clone());
            chipConfig.FromBytes(validData);
            // Only for an SM16227 config are the decoded extension fields copied into
            // ExtendProperty. The current IsAdvancedMode is kept instead of the decoded one.
            if (chipConfig is ChipSM16227RegistorConfig)
            {
                ChipSM16227RegistorConfig sm16227Config = chipConfig as ChipSM16227RegistorConfig;
                sm16227Config.ExtendProperty.IsAdvancedMode = ExtendProperty.IsAdvancedMode;
                sm16227Config.ExtendProperty.CopyTo(ExtendProperty);
            }
            // SetCurrrentValue reads these gains to position the scroll bars after a switch back
            // to ordinary mode.
            ScanBdProp.RedGain = chipConfig.RedGain;
            ScanBdProp.GreenGain = chipConfig.GreenGain;
            ScanBdProp.BlueGain = chipConfig.BlueGain;
            ScanBdProp.VRedGain = chipConfig.VRedGain;
        }

        /// <summary>
        /// 发送扩展功能数据后返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion can arrive off the UI thread. Invoke re-enters this handler synchronously
            // on the control's thread before any message box is shown.
            if (InvokeRequired)
            {
                CompletePackageRequestEventHandler asyncCaller = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                Invoke(asyncCaller, new object[] { sender, e });
            }
            else
            {
                string temp = string.Empty;
                // A request counts as successful only with ack code 0, a successful communication
                // result and an ok package result.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Success && e.Request.PackResult == PackageResults.ok)
                {
                    // Success is reported once, for the second write only, while a failure of
                    // either write shows its own error box.
                    if (e.Request.Tag == "SetConfigRegisterWriteType2")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out temp))
                        {
                            temp = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, temp, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out temp))
                    {
                        temp = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, temp, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
        }

        /// <summary>
        /// 专家模式与普通模式之间的转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Marks this as a user switch so that EnabledControl converts data between the two
            // views.
            _isClick = true;
            
            // The mode is toggled first, so EnabledControl receives the new mode.
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;

            EnabledControl(_extendProperty.IsAdvancedMode);
            
            
        }

        /// <summary>
        /// 根据IsAdvancedMode状态刷新界面
        /// </summary>
        private void EnabledControl(bool enable)
        {
            string temp = string.Empty;
            // enable means advanced mode, and the button then offers the switch back to ordinary
            // mode.
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out temp))
                {
                    temp = "普通模式";
                }
                crystalButton_expert.Text = temp;

                groupBox_first.Visible = true;
                panel_expert.Visible = true;
                groupBox_Gain.Visible = false;
                // GetConfigData builds ordinary-mode register bytes from the scroll bars, so
                // IsAdvancedMode is set to false for that call and restored afterwards. The
                // resulting bytes appear in the hex boxes.
                if (_isClick)
                {
                    ExtendProperty.IsAdvancedMode = !ExtendProperty.IsAdvancedMode;
                    GetConfigData();
                    ExtendProperty.IsAdvancedMode = !ExtendProperty.IsAdvancedMode;
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out temp))
                {
                    temp = "高级模式";
                }
                crystalButton_expert.Text = temp;

                groupBox_first.Visible = false;
                panel_expert.Visible = false;
                groupBox_Gain.Visible = true;
                if (_isClick)
                {
                    // Turns the hex boxes back into gains on ScanBdProp before the scroll bars are
                    // refreshed below.
                    GetFormToBytes();
                    _isClick = false;
                }
            }
            // Repositions the scroll bars and percentage texts from ScanBdProp's gains.
            SetCurrrentValue();
        }

        /// <summary>
        /// 获取不同模式下的配置数据
        /// </summary>
        public void GetConfigData()
        {
            // Copied first so that the factory builds the chip config with the current extension
            // settings.
            ExtendProperty.CopyTo(_scanBdProp.ChipPropey as ChipSM16227ExtendProperty);

            ChipRegistorConfigBase chipConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            chipConfig.RedGain = (byte)hScrollBar_RGain.Value;
            chipConfig.GreenGain = (byte)hScrollBar_GGain.Value;
            chipConfig.BlueGain = (byte)hScrollBar_BGain.Value;
            // VRed follows red here as well.
            chipConfig.VRedGain = chipConfig.RedGain;
            byte[] firstRegData = chipConfig.ToBytes();

            byte[] mask;
            chipConfig.GetMask(out mask);

            // mask must be at least as long as firstRegData, and at least 9 bytes long for
            // Initialize.
            for (int i = 0; i < firstRegData.Length; i++)
            {
                // Bytes from index 3 on are ORed into the mask, and the first three keep the
                // mask's own values. For example, mask 0x80 with data 0x05 gives 0x85.
                if(i > 2)
                {
                    mask[i] = (byte)(mask[i] | firstRegData[i]);
                }
            }
            chipConfig.FromBytes(mask);
            // Shows the combined bytes 3..8 in the hex boxes.
            Initialize(mask);
         }

        /// <summary>
        /// 给ExtendProperty高级属性赋值
        /// </summary>
        private void GetValue()
        {
            // Copies the twelve spinner values into ExtendProperty, truncating each decimal to
            // int. These are the same fields that InitPar binds.
            ExtendProperty.RUnderEliminateGhostOne = (int)numericUpDown_RUnderEliminateGhostOne.Value;
            ExtendProperty.GUnderEliminateGhostOne = (int)numericUpDown_GUnderEliminateGhostOne.Value;
            ExtendProperty.BUnderEliminateGhostOne = (int)numericUpDown_BUnderEliminateGhostOne.Value;

            ExtendProperty.RUnderEliminateGhostTwo = (int)numericUpDown_RUnderEliminateGhostTwo.Value;
            ExtendProperty.GUnderEliminateGhostTwo = (int)numericUpDown_GUnderEliminateGhostTwo.Value;
            ExtendProperty.BUnderEliminateGhostTwo = (int)numericUpDown_BUnderEliminateGhostTwo.Value;

            ExtendProperty.ROffsetCompsation = (int)numericUpDown_ROffsetCompsation.Value;
            ExtendProperty.GOffsetCompsation = (int)numericUpDown_GOffsetCompsation.Value;
            ExtendProperty.BOffsetCompsation = (int)numericUpDown_BOffsetCompsation.Value;

            ExtendProperty.RFirstCompsation = (int)numericUpDown_RFirstCompsation.Value;
            ExtendProperty.GFirstCompsation = (int)numericUpDown_GFirstCompsation.Value;
            ExtendProperty.BFirstCompsation = (int)numericUpDown_BFirstCompsation.Value;
        }

        /// <summary>
        /// 数据初始化
        /// </summary>
        /// <param name="firstRegData"></param>
        private void Initialize(byte[] firstRegData)
        {
            //第一组
            this.textBox_redHighReg.Text = firstRegData[4].ToString("x2");
            // Bytes 3..8 hold low/high pairs for red, green and blue, shown as lowercase two-digit
            // hex, so firstRegData needs at least 9 bytes.
            this.textBox_redLowReg.Text = firstRegData[3].ToString("x2");
            this.textBox_greenHighReg.Text = firstRegData[6].ToString("x2");
            this.textBox_greenLowReg.Text = firstRegData[5].ToString("x2");
            this.textBox_blueHighReg.Text = firstRegData[8].ToString("x2");
            this.textBox_blueLowReg.Text = firstRegData[7].ToString("x2");
        }
        #endregion

        #region 事件函数
        /// <summary>
        /// 窗体加载时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_SM16227Extend_Load(object sender, EventArgs e)
        {
            // The percentage table must be filled before anything below refreshes the scroll bars,
            // because the handlers look positions up in it.
            GetCurrentStep();
            InitPar();
            // Set before EnabledControl so that the button text is looked up in the loaded
            // language.
            _hsTable = Form_LEDScreenConfig.HsLangTable;
            // _isClick is still false here, so this call only sets visibility and button text
            // without converting data.
            EnabledControl(_extendProperty.IsAdvancedMode);
            SetCurrrentValue();
        }
        /// <summary>
        /// RGB时，设置初始值
        /// </summary>
        private void SetCurrrentValue()
        {
            // Uses a clone of ScanBdProp; as yields null when the factory returns another config
            // type.
            ChipSM16227RegistorConfig chipConfig = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)ScanBdProp.Clone()) as ChipSM16227RegistorConfig;

            // The bars start from 0, so a colour whose stored gain is out of range stays at
            // position 0.
            this.hScrollBar_RGain.Value = 0;
            this.hScrollBar_BGain.Value = 0;
            this.hScrollBar_GGain.Value = 0;
           
            byte[] mask;
            chipConfig.GetMask(out mask);
            chipConfig.FromBytes(mask);
            if (chipConfig != null)
            {
                    // The range test reads the gain held on ScanBdProp, while the value assigned
                    // comes from the decoded config.
                    if (ScanBdProp.RedGain >= hScrollBar_RGain.Minimum && ScanBdProp.RedGain <= hScrollBar_RGain.Maximum)
                    {
                        this.hScrollBar_RGain.Value = chipConfig.RedGain;
                    }

                    if (ScanBdProp.GreenGain >= hScrollBar_GGain.Minimum && ScanBdProp.GreenGain <= hScrollBar_GGain.Maximum)
                    {
                        this.hScrollBar_GGain.Value = chipConfig.GreenGain;
                    }

                    if (ScanBdProp.BlueGain >= hScrollBar_BGain.Minimum && ScanBdProp.BlueGain <= hScrollBar_BGain.Maximum)
                    {
                        this.hScrollBar_BGain.Value = chipConfig.BlueGain;
                    }
            }
            // Calling the handlers directly refreshes the percentage texts and writes the bar
            // positions back into ScanBdProp. With synchronous on, the red handler moves all three
            // bars first, so red wins: R=5, G=9, B=2 all end at 5.
            hScrollBar_RGain_Scroll(null, null);
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);
           
        }
        /// <summary>
        /// 改变RedCurrent时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            // In unsynchronised mode, position 10 shows "37.0" and stores 10 as
            // ScanBdProp.RedGain. With synchronous on, this one value is applied to all three
            // colours.
            int curent = hScrollBar_RGain.Value;
             if (checkBox_GainSynchronous.Checked)
             {
                 SyncGainValue(curent);
             }
             else
             {
                 // A position missing from the table falls back to position 0 and a gain of 0.
                 if (currrentDic.ContainsKey(curent))
                 {
                     this.floatNumberTextbox_RedGain.Text = currrentDic[curent];
                     ScanBdProp.RedGain = curent;
                 }
                 else
                 {
                     this.floatNumberTextbox_RedGain.Text = currrentDic[0];
                     ScanBdProp.RedGain = 0;
                 }
             }
        }

        /// <summary>
        /// 改变GreenCurrent时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Same mapping as red: position to percentage text, with the position stored as
            // ScanBdProp.GreenGain.
            int curent = hScrollBar_GGain.Value;
            if (checkBox_GainSynchronous.Checked)
            {
                SyncGainValue(curent);
            }
            else
            {
                
                    if (currrentDic.ContainsKey(curent))
                    {
                        this.floatNumberTextbox_GreenGain.Text = currrentDic[curent];
                        ScanBdProp.GreenGain = curent;
                    }
                    else
                    {
                        this.floatNumberTextbox_GreenGain.Text = currrentDic[0];
                        ScanBdProp.GreenGain = 0;
                    }
                
            }
        }
        /// <summary>
        /// 改变BlueCurrent时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Same mapping as red, with the position stored as ScanBdProp.BlueGain.
            int curent = hScrollBar_BGain.Value;
            if (checkBox_GainSynchronous.Checked)
            {
                SyncGainValue(curent);
            }
            else
            {
               
                    if (currrentDic.ContainsKey(curent))
                    {
                        this.floatNumberTextbox_BlueGain.Text = currrentDic[curent];
                        ScanBdProp.BlueGain = curent;
                    }
                    else
                    {
                        this.floatNumberTextbox_BlueGain.Text = currrentDic[0];
                        ScanBdProp.BlueGain = 0;
                    }
                
            }
        }
        /// <summary>
        /// 默认当前值按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            // Position 0 is the default, shown as "7.0"; the handlers then store 0 in all three
            // gains.
            hScrollBar_RGain.Value = 0;
            hScrollBar_GGain.Value = 0;
            hScrollBar_BGain.Value = 0;
            hScrollBar_RGain_Scroll(null, null);
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);            
        }
        /// <summary>
        /// 是否同步增益改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box pulls green and blue to red's current position, while unchecking
            // changes nothing.
            if (checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RGain.Value));
            }
        }
        /// <summary>
        /// 同步增益控制
        /// </summary>
        /// <param name="Value"></param>
        private void SyncGainValue(int Value)
        {
            // Out-of-range values fall back to 0. Red's bounds are used for all three bars, which
            // share the 0..31 range.
            if (Value < hScrollBar_RGain.Minimum || Value > hScrollBar_RGain.Maximum )
            {
                Value = 0;
            }
            // Setting Value from code does not raise Scroll, so these assignments do not re-enter
            // the scroll handlers.
            hScrollBar_RGain.Value = Value;
            hScrollBar_GGain.Value = Value;
            hScrollBar_BGain.Value = Value;
            floatNumberTextbox_BlueGain.Text = currrentDic[Value].ToString();
            floatNumberTextbox_GreenGain.Text = currrentDic[Value].ToString();
            floatNumberTextbox_RedGain.Text = currrentDic[Value].ToString();

            ScanBdProp.GreenGain = Value;
            ScanBdProp.RedGain = Value;
            ScanBdProp.BlueGain = Value;
        }
     
        /// <summary>
        /// 验证文本框内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            // sender is cast directly, so only TextBox controls can use this handler; the designer
            // wires it to the six hex boxes.
            TextBox textbox = (TextBox)sender;
            string temp = string.Empty;
            if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out temp))
            {
                temp = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }
            // Length is checked before trimming, so any text longer than two characters, spaces
            // included, is rejected.
            if (textbox.Text.Length > 2)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, temp, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                e.Cancel = true;
                return;
            }
            try
            {
                // Text that does not parse as base 16 throws and lands in the catch. Valid text is
                // rewritten as two uppercase digits, so "a" becomes "0A".
                Byte temp1 = Convert.ToByte(textbox.Text.Trim(), 16);
                textbox.Text = temp1.ToString("X2");
            }
            catch (Exception ex)
            {
                ex.ToString();
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, temp, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                // e.Cancel keeps focus in the box until the text is valid.
                e.Cancel = true;
            }
        }
        /// <summary>
        /// 更改专家按钮文字颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            string temp = string.Empty;
            // Recomputes the caption from IsAdvancedMode, so the button offers the other mode
            // whatever text was just set.
            if (_extendProperty.IsAdvancedMode)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out temp))
                {
                    temp = "普通模式";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out temp))
                {
                    temp = "高级模式";
                }
            }
            crystalButton_expert.Text = temp;
        }               
        #endregion
    }
}
