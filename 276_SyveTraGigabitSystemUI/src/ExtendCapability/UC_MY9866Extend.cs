/*
 * Shows the MY9866 driver-chip settings panel. On Load it reads the driver type and the scan-board
 * gains into the controls, and binds either the per-colour speed or the blanking and quick-open
 * values to a ChipMY9866ExtendProperty. The user can switch between a slider view and a raw
 * register view. Each switch goes through a chip register config that ChipRegistorConfigFactory
 * builds from a clone of ScanBdProp, so gains and extend values pass both ways through one byte
 * layout. Sending first gathers the UI values into ScanBdProp and its chip property, then
 * broadcasts a mask write and a full register write through the server proxy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.IO.Port;

using SyveTra.GigabitSystem.Common;

using Nova.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_MY9866Extend : UserControl
    {
        /// <summary>
        /// 服务器通信类。
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// The proxy used by SendExtendData for both register writes; it must be assigned before
        /// the send button is clicked.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            set { _serverProxy = value; }
            get { return _serverProxy; }
        }

        /// <summary>
        /// 选中的端口的名称。
        /// </summary>
        private string _selectedPortName;
        /// <summary>
        /// Port name passed to every SetConfigRegister request; it is not checked here.
        /// </summary>
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }
        
        /// <summary>
        /// MY9866芯片配置参数
        /// </summary>
        private ChipMY9866ExtendProperty _extendProperty = new ChipMY9866ExtendProperty();
        /// <summary>
        /// The bindings made in InitParamter hold whichever instance is current at Load, so an
        /// object assigned after Load is not edited by the speed, blanking or quick-open controls.
        /// </summary>
        public ChipMY9866ExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }  
        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        /// <summary>
        /// Source of the driver type, chip type and gains; it must be set before Load, because
        /// InitParamter and the scroll handlers read and write it directly.
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }
        /// <summary>
        /// 反应速度数据源
        /// </summary>
        private BindingSource _rSpeedSource = new BindingSource();
        /// <summary>
        /// Each combo box has its own BindingSource, so the three selections move independently
        /// even though they list the same items.
        /// </summary>
        private BindingSource _gSpeedSource = new BindingSource();
        private BindingSource _bSpeedSource = new BindingSource();

        /// <summary>
        /// 对应芯片最小消隐时间
        /// </summary>
        private int _minOE;
        public int MinOE
        {
            get { return _minOE; }
            set { _minOE = value; }
        }

        /// <summary>
        /// 当前语言环境映射表
        /// </summary>
        private Hashtable _hsTable;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_MY9866Extend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The language table is fetched before InitParamter, so every later lookup of localized
        /// text uses the table current at Load.
        /// </summary>
        private void UC_MY9866Extend_Load(object sender, EventArgs e)
        {
            _hsTable = Form_LEDScreenConfig.HsLangTable;
            InitParamter();
        }

        /// <summary>
        /// Reads DriverTypePro to choose the layout. Type 0 shows the speed combos with a gain
        /// scale of 0 to 63. Type 1 shows the blanking and quick-open spinners with a scale of 0 to
        /// 31. Any other value runs neither branch, so every control stays visible and the designer
        /// maximum of 63 applies.
        /// </summary>
        private void InitParamter()
        {
            Binding binding = null;
            if (ScanBdProp.StandardLedModuleProp.DriverTypePro == 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    // The same ComboBoxDataSet object is added to all three sources; entries 0 to
                    // 3 show their number as Name and carry it as Data.
                    ComboBoxDataSet ds = new ComboBoxDataSet(i.ToString(), i);
                    _rSpeedSource.Add(ds);
                    _gSpeedSource.Add(ds);
                    _bSpeedSource.Add(ds);
                }

                comboBox_RedSpeed.DisplayMember = "Name";
                comboBox_RedSpeed.ValueMember = "Data";
                comboBox_RedSpeed.DataSource = _rSpeedSource;

                // OnPropertyChanged writes each new selection into _extendProperty at once, so no
                // explicit read-back of the combos is needed before sending.
                binding = new Binding("SelectedValue", _extendProperty, "RActionSpeed", false, DataSourceUpdateMode.OnPropertyChanged);
                comboBox_RedSpeed.DataBindings.Add(binding);

                comboBox_GreenSpeed.DisplayMember = "Name";
                comboBox_GreenSpeed.ValueMember = "Data";
                comboBox_GreenSpeed.DataSource = _gSpeedSource;

                binding = new Binding("SelectedValue", _extendProperty, "GActionSpeed", false, DataSourceUpdateMode.OnPropertyChanged);
                comboBox_GreenSpeed.DataBindings.Add(binding);

                // The blue speed box is bound the same way, so its selection is written to the
                // extend property.
                comboBox_BlueSpeed.DisplayMember = "Name";
                comboBox_BlueSpeed.ValueMember = "Data";
                comboBox_BlueSpeed.DataSource = _bSpeedSource;

                binding = new Binding("SelectedValue", _extendProperty, "BActionSpeed", false, DataSourceUpdateMode.OnPropertyChanged);
                comboBox_BlueSpeed.DataBindings.Add(binding);

                hScrollBar_RGain.Maximum = 63;
                hScrollBar_GGain.Maximum = 63;
                hScrollBar_BGain.Maximum = 63;

                label_RBlankingFunction.Visible = false;
                numericUpDown_RBlankingFunction.Visible = false;
                numericUpDown_GBlankingFunction.Visible = false;
                numericUpDown_BBlankingFunction.Visible = false;
                label_RQuicklyOpenFunction.Visible = false;
                numericUpDown_RQuicklyOpenFunction.Visible = false;
                numericUpDown_GQuicklyOpenFunction.Visible = false;
                numericUpDown_BQuicklyOpenFunction.Visible = false;
            }
            else if (ScanBdProp.StandardLedModuleProp.DriverTypePro == 1)
            {
                // Each spinner's Value is bound to its own extend property, so edits reach
                // _extendProperty as soon as the value changes.
                binding = new Binding("Value", _extendProperty, "RBlankingFunction", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_RBlankingFunction.DataBindings.Add(binding);

                binding = new Binding("Value", _extendProperty, "GBlankingFunction", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_GBlankingFunction.DataBindings.Add(binding);

                binding = new Binding("Value", _extendProperty, "BBlankingFunction", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_BBlankingFunction.DataBindings.Add(binding);

                binding = new Binding("Value", _extendProperty, "RQuicklyOpenFunction", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_RQuicklyOpenFunction.DataBindings.Add(binding);

                binding = new Binding("Value", _extendProperty, "GQuicklyOpenFunction", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_GQuicklyOpenFunction.DataBindings.Add(binding);

                binding = new Binding("Value", _extendProperty, "BQuicklyOpenFunction", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_BQuicklyOpenFunction.DataBindings.Add(binding);

                // A maximum of 31 caps the shown percentage at (31 + 1) / 64 = 50.
                hScrollBar_RGain.Maximum = 31;
                hScrollBar_GGain.Maximum = 31;
                hScrollBar_BGain.Maximum = 31;

                label_Speed.Visible = false;
                comboBox_RedSpeed.Visible = false;
                comboBox_GreenSpeed.Visible = false;
                comboBox_BlueSpeed.Visible = false;
            }
            // A stored gain outside the bar's range is skipped, because assigning it to Value
            // would throw; the bar then keeps its designer value of 63, and the box keeps its text
            // of 100.
            if (ScanBdProp.RedGain >= hScrollBar_RGain.Minimum && ScanBdProp.RedGain <= hScrollBar_RGain.Maximum)
            {
                hScrollBar_RGain.Value = ScanBdProp.RedGain;
                // Setting Value does not raise Scroll, so the handler is called by hand to refresh
                // the percentage text. The handler also writes the same gain back into ScanBdProp.
                hScrollBar_RGain_Scroll(null, null);
            }
            if (ScanBdProp.GreenGain >= hScrollBar_GGain.Minimum && ScanBdProp.GreenGain <= hScrollBar_GGain.Maximum)
            {
                hScrollBar_GGain.Value = ScanBdProp.GreenGain;
                hScrollBar_GGain_Scroll(null, null);
            }
            if (ScanBdProp.BlueGain >= hScrollBar_BGain.Minimum && ScanBdProp.BlueGain <= hScrollBar_BGain.Maximum)
            {
                hScrollBar_BGain.Value = ScanBdProp.BlueGain;
                hScrollBar_BGain_Scroll(null, null);
            }
        }

        /// <summary>
        /// Shows step n as the percentage (n + 1) / 64, rounded to four places and multiplied by
        /// 100. For example, 63 shows 100, 31 shows 50 and 15 shows 25. It then stores the raw
        /// step, not the percentage, in ScanBdProp.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            int nValue = hScrollBar_RGain.Value;
            floatNumberTextbox_RedGain.Text = (Math.Round((nValue + 1) / 64f, 4) * 100.0).ToString();
            ScanBdProp.RedGain = nValue;
        }

        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            int nValue = hScrollBar_GGain.Value;
            floatNumberTextbox_GreenGain.Text = (Math.Round((nValue + 1) / 64f, 4) * 100.0).ToString();
            ScanBdProp.GreenGain = nValue;
        }

        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            int nValue = hScrollBar_BGain.Value;
            floatNumberTextbox_BlueGain.Text = (Math.Round((nValue + 1) / 64f, 4) * 100.0).ToString();
            ScanBdProp.BlueGain = nValue;
        }

        /// <summary>
        /// IsAdvancedMode is tested before it is flipped at the end. The button text is set to the
        /// name of the mode the user can switch to next, with built-in Chinese text as the fallback
        /// when the language table has no entry.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            string str = string.Empty;
            if (_extendProperty.IsAdvancedMode)
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out str))
                {
                    str = "高级模式";
                }
                groupBox_first.Visible = false;
                crystalButton_expert.Text = str;
                // Reads the hex text boxes back into gains and extend values before the register
                // group is hidden from use.
                ToNormalUI();
            }
            else
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out str))
                {
                    str = "普通模式";
                }
                groupBox_first.Visible = true;
                crystalButton_expert.Text = str;
                ToAdvancedUI();
            }
            // The flip runs after ToNormalUI or ToAdvancedUI. These calls therefore see the old
            // mode, and this line overrides the IsAdvancedMode value that ToNormalUI copies into
            // _extendProperty.
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
        }

        /// <summary>
        /// Encodes the current gains and extend values into register bytes and shows them in hex.
        /// Byte pairs 3/4, 5/6 and 7/8 hold the low and high bytes for red, green and blue.
        /// </summary>
        private void ToAdvancedUI()
        {
            // The extend values are copied into the scan board's chip property first, so the clone
            // made next, and the config built from it, carry the current speed, blanking and
            // quick-open settings.
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipMY9866ExtendProperty);
            
            // A clone is passed to the factory, so building the config cannot change ScanBdProp
            // itself.
            ScanBoardProperty prop = (ScanBoardProperty)ScanBdProp.Clone();
            byte[] bytes = null;
            if (prop.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866_Common)
            {
                ChipMY9866CommonRegistorConfig conf = (ChipMY9866CommonRegistorConfig)ChipRegistorConfigFactory.GetChipRegistorConfig(prop);
                conf.RedGain = (byte)ScanBdProp.RedGain;
                conf.GreenGain = (byte)ScanBdProp.GreenGain;
                conf.BlueGain = (byte)ScanBdProp.BlueGain;
                conf.VRedGain = (byte)ScanBdProp.VRedGain;
                conf.ToBytes();
                // GetMask produces the byte array read below; the Common chip type uses its own
                // config class, but both are indexed the same way.
                conf.GetMask(out bytes);
            }
            else
            {
                ChipMY9866RegistorConfig conf = (ChipMY9866RegistorConfig)ChipRegistorConfigFactory.GetChipRegistorConfig(prop);
                conf.RedGain = (byte)ScanBdProp.RedGain;
                conf.GreenGain = (byte)ScanBdProp.GreenGain;
                conf.BlueGain = (byte)ScanBdProp.BlueGain;
                conf.VRedGain = (byte)ScanBdProp.VRedGain;
                conf.ToBytes();
                //带Gain系数的转换方法，此处使用默认的Gain值，设置之前重新计算来得到最终的寄存器数据
                if (conf != null)
                {
                    conf.BeforeDefaultGainProId = prop.StandardLedModuleProp.DriverTypePro;
                }
                conf.GetMask(out bytes);
            }

            
            // Each byte is shown as two lowercase hex digits. For example, 10 becomes "0a" and 255
            // becomes "ff", which matches the two-character limit on the text boxes.
            textBox_redHighReg.Text = bytes[4].ToString("x2");
            textBox_redLowReg.Text = bytes[3].ToString("x2");

            textBox_greenHighReg.Text = bytes[6].ToString("x2");
            textBox_greenLowReg.Text = bytes[5].ToString("x2");

            textBox_blueHighReg.Text = bytes[8].ToString("x2");
            textBox_blueLowReg.Text = bytes[7].ToString("x2");
        }
        
        /// <summary>
        /// Rebuilds an 11-byte register image from the text boxes and decodes it with FromBytes,
        /// then takes the extend values and gains from the decoded config. Any text that is not
        /// valid hex makes Convert.ToByte throw, which is why each box is checked in
        /// textBox_Validating.
        /// </summary>
        private void ToNormalUI()
        {
            // Byte 0 holds the chip type. Bytes 1 and 2 stay zero. Bytes 9 and 10 repeat the red
            // low and high bytes.
            byte[] bytes = new byte[11];
            bytes[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            bytes[3] = Convert.ToByte(textBox_redLowReg.Text, 16);
            bytes[4] = Convert.ToByte(textBox_redHighReg.Text, 16);

            bytes[5] = Convert.ToByte(textBox_greenLowReg.Text, 16);
            bytes[6] = Convert.ToByte(textBox_greenHighReg.Text, 16);

            bytes[7] = Convert.ToByte(textBox_blueLowReg.Text, 16);
            bytes[8] = Convert.ToByte(textBox_blueHighReg.Text, 16);

            bytes[9] = Convert.ToByte(textBox_redLowReg.Text, 16);
            bytes[10] = Convert.ToByte(textBox_redHighReg.Text, 16);

            ScanBoardProperty prop = (ScanBoardProperty)ScanBdProp.Clone();
            ChipRegistorConfigBase conf = ChipRegistorConfigFactory.GetChipRegistorConfig(prop);
            //带Gain系数的转换方法，此处使用当前模组的Gain值，设置之前重新计算来得到最终的寄存器数据
            ChipMY9866RegistorConfig _conf = conf as ChipMY9866RegistorConfig;
            if (_conf != null)
            {
                // This must be set before FromBytes, so that the decode step uses the module's
                // driver type when it works out the gains.
                _conf.BeforeDefaultGainProId = prop.StandardLedModuleProp.DriverTypePro;
            }
            conf.FromBytes(bytes);
            if (prop.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866_Common)
            {
                ChipMY9866CommonRegistorConfig confCommon = conf as ChipMY9866CommonRegistorConfig;
                // The current mode flag is stamped onto the decoded extend data, so CopyTo leaves
                // it unchanged in _extendProperty until the click handler flips it.
                confCommon.Extend.IsAdvancedMode = _extendProperty.IsAdvancedMode;
                confCommon.Extend.CopyTo(_extendProperty);
                ScanBdProp.RedGain = confCommon.RedGain;
                ScanBdProp.GreenGain = confCommon.GreenGain;
                ScanBdProp.BlueGain = confCommon.BlueGain;
            }
            else
            {
                ChipMY9866RegistorConfig confMy = conf as ChipMY9866RegistorConfig;
                confMy.Extend.IsAdvancedMode = _extendProperty.IsAdvancedMode;
                confMy.Extend.CopyTo(_extendProperty);
                ScanBdProp.RedGain = confMy.RedGain;
                ScanBdProp.GreenGain = confMy.GreenGain;
                ScanBdProp.BlueGain = confMy.BlueGain;

            }
            // Assigning Value does not raise Scroll, so the handlers below are called directly to
            // refresh the percent text. A decoded gain outside the bar's range (above 31 in
            // driver mode 1) is not assigned, since setting Value would throw.
            if (ScanBdProp.RedGain >= hScrollBar_RGain.Minimum && ScanBdProp.RedGain <= hScrollBar_RGain.Maximum)
                hScrollBar_RGain.Value = ScanBdProp.RedGain;
            if (ScanBdProp.GreenGain >= hScrollBar_GGain.Minimum && ScanBdProp.GreenGain <= hScrollBar_GGain.Maximum)
                hScrollBar_GGain.Value = ScanBdProp.GreenGain;
            if (ScanBdProp.BlueGain >= hScrollBar_BGain.Minimum && ScanBdProp.BlueGain <= hScrollBar_BGain.Maximum)
                hScrollBar_BGain.Value = ScanBdProp.BlueGain;

            hScrollBar_RGain_Scroll(null, null);
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);
        }

        /// <summary>
        /// Gathers the on-screen values into the model before sending. Register view combines each
        /// high and low pair as (high &lt;&lt; 8) + low. For example, "12" and "34" give 0x1234 =
        /// 4660. Slider view takes the raw steps from the bars.
        /// </summary>
        public void GetDataFromUI()
        {
            if (_extendProperty.IsAdvancedMode)
            {
                _extendProperty.RedRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_redHighReg.Text, 16) << 8) + Convert.ToByte(textBox_redLowReg.Text, 16));
                _extendProperty.GreenRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_greenHighReg.Text, 16) << 8) + Convert.ToByte(textBox_greenLowReg.Text, 16));
                _extendProperty.BlueRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_blueHighReg.Text, 16) << 8) + Convert.ToByte(textBox_blueLowReg.Text, 16));

                // The VRed register value is built from the red text boxes.
                _extendProperty.VRedRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_redHighReg.Text, 16) << 8) + Convert.ToByte(textBox_redLowReg.Text, 16));
            }
            else
            {
                _scanBdProp.RedGain = hScrollBar_RGain.Value;
                _scanBdProp.GreenGain = hScrollBar_GGain.Value;
                _scanBdProp.BlueGain = hScrollBar_BGain.Value;
                // In slider view, VRedGain is always set equal to the red gain.
                _scanBdProp.VRedGain = _scanBdProp.RedGain;
            }
            // In both views the extend values finish in the scan board's chip property, which is
            // what SendExtendData encodes.
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipMY9866ExtendProperty);
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            GetDataFromUI();
            // The button stays disabled until a completion callback runs
            // CompleteRequestSendExtendData and enables it again.
            crystalButton_SewndData.Enabled = false;
            SendExtendData();
        }

        private void SendExtendData()
        {
            // The config is built from _scanBdProp itself, not from a clone, so it encodes exactly
            // what GetDataFromUI just stored.
            ChipRegistorConfigBase conf = ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBdProp);
            byte[] mask = null;
            byte[] bytes = conf.ToBytes();
            conf.GetMask(out mask);
            // The first request writes the mask bytes with the tag "SetConfigRegister". It is
            // broadcast to every sender, port and scan board address.
            PackageRequestWriteData request = TGProtocolParser.SetConfigRegister(SelectedPortName,
                                                                                SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                "SetConfigRegister",
                                                                                false,
                                                                                mask,
                                                                                null,
                                                                                CompleteRequestSendExtendData);
            //组包完成,发送数据
            _serverProxy.SendRequestWriteData(request);

            // The second request writes the full register bytes. The callback looks for the tag
            // "SetConfigRegisterWriteType2" to decide when to report success.
            request = TGProtocolParser.SetConfigRegister(SelectedPortName,
                                                                                SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                "SetConfigRegisterWriteType2",
                                                                                false,
                                                                                bytes,
                                                                                null,
                                                                                CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Called once for each completed request, possibly off the UI thread. In that case it
        /// calls itself again through Invoke with the same arguments, so the message boxes and the
        /// button change run on the UI thread.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            string str;            
            if (!this.InvokeRequired)
            {
                str = string.Empty;
                // Success needs all three checks to pass: AckCode 0, CommResult Ok and PackResult
                // ok. A failed mask write also shows the failure warning.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Ok && e.Request.PackResult == PackageResults.ok)
                {
                    // A successful first request shows nothing, so at most one success message
                    // appears for each send.
                    if (e.Request.Tag == "SetConfigRegisterWriteType2")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out str))
                        {
                            str = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out str))
                    {
                        str = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                // Reached after every completion on the UI thread, whether it succeeded or failed.
                crystalButton_SewndData.Enabled = true;
            }
            else
            {
                CompletePackageRequestEventHandler method = new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData);
                this.Invoke(method, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Shared by all six register boxes. Setting e.Cancel keeps the focus in the box, so a
        /// value that ToNormalUI and GetDataFromUI cannot parse is not accepted silently.
        /// </summary>
        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            string strInfo = string.Empty;
            if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out strInfo))
            {
                strInfo = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }
            // Text longer than two characters is rejected before parsing, so values such as "100"
            // fail even though Convert.ToByte would reject them anyway.
            if (txt.Text.Length > 2)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                e.Cancel = true;
                return;
            }
            try
            {
                // This is a trial parse only. For example, "ff" passes as 255, while "g1" throws
                // and is rejected by the catch below.
                Convert.ToByte(txt.Text, 16);
            }
            catch(Exception ep)
            {
                ep.ToString();
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                e.Cancel = true;
            }
            
        }
    }
}
