/*
 * Lets the user set a resistance and a 0–31 current gain step for each of red, green and blue, and
 * edit 32 hexadecimal register bytes in an advanced panel, then writes these to every scan board
 * through a server proxy. At Load the boxes are filled from ScanBdProp's chip property and gains.
 * Each gain selection writes the shifted gain back into ScanBdProp and refreshes the computed
 * actual and maximum current readouts. Sending parses the boxes into ExtendProperty and its
 * ConfigArray, then issues two broadcast write requests whose completions are shown on the UI
 * thread. The same ExtendProperty can be saved to or loaded from an XML file.
 */
using System;
using Nova.Message.Common;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Nova.Control;
using Nova.Windows.Forms;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Equipment.Protocol.TGProtocol;
namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_GW6808Extend : UserControl
    {
        #region ----变量

        private ScanBoardProperty _scanBdProp = null; //扫描板属性
        private string _selectedPortName = null; //选中的端口号

        private ILCTServerBaseProxy _serverProxy = null; //发送数据代理

        /// <summary>
        /// Set when the user presses the mode button; only EnabledControl reads it, and only to
        /// clear it when switching back to the normal view.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// Language lookup table taken from the configuration form in UpdateLanguage at Load; every
        /// message built with it falls back to its built-in text when a key is not found.
        /// </summary>
        private Hashtable _hsTable = null;

        #endregion

        #region ----属性
        /// <summary>
        /// Must be assigned before the control loads. Initialize reads its ChipPropey, RedGain,
        /// GreenGain and BlueGain, and the gain combo handlers write the gains back into it.
        /// </summary>
        public ScanBoardProperty ScanBdProp //扫描板属性
        {
            set { _scanBdProp = value; }
            get { return _scanBdProp; }
        }
        /// <summary>
        /// Passed as the port of both write requests built by the send button.
        /// </summary>
        public string SelectedPortName //选中的端口号
        {
            set { _selectedPortName = value; }
            get { return _selectedPortName; }
        }
        /// <summary>
        /// Carries both write requests from the send handler, so it has to be assigned before that
        /// button is clicked.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy //发送数据代理
        {
            set { _serverProxy = value; }
            get { return _serverProxy; }
        }
        //扩展属性
        public ChipGW6808ExtendProperty ExtendProperty = new ChipGW6808ExtendProperty();
        #endregion

        #region ----构造函数
        /// <summary>
        /// InitializeComponent must run first so the combo boxes exist for InintUI to fill. The
        /// combos need their items before Initialize sets SelectedIndex at Load.
        /// </summary>
        public UC_GW6808Extend()
        {
            InitializeComponent();
            InintUI();
        }

        private void InintUI()
        {
            // Adds the integers 0 to 31, so a combo's SelectedIndex equals its gain step. The
            // largest gain written back is 31 << 3 = 248, which still fits the byte cast used when
            // sending.
            for (int i = 0; i < 32; i++)
            {
                comboBox_CurrentValueRed.Items.Add(i);
                comboBox_CurrentValueGreen.Items.Add(i);
                comboBox_CurrentValueBlue.Items.Add(i);
            }
            return;
        }
        #endregion


        #region ----事件处理

        //高级模式按键，点击控制专家模式界面的显示
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Records that the toggle came from a click before flipping the mode. EnabledControl
            // clears this flag on the way back to normal mode.
            _isClick = true;
            ExtendProperty.IsAdvancedMode = !ExtendProperty.IsAdvancedMode;
            //使能串口或以太网模式下一些控件的可用性
            EnabledControl(ExtendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 专家模式下控件的可用性
        /// </summary>
        /// <param name="enable"></param>
        private void EnabledControl(bool enable)
        {
            string returnString = string.Empty;
            // On enable the button takes the normal-mode text, because pressing it next leads
            // back; on disable it takes the advanced-mode text.
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out returnString))
                {
                    returnString = "普通模式";
                }
                this.crystalButton_expert.Text = returnString;
                // The panel spans most of the control and covers the resistance and gain fields
                // while visible. The mode and send buttons sit below it, so they stay reachable.
                this.panel_expert.Visible = true;
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out returnString))
                {
                    returnString = "高级模式";
                }
                this.panel_expert.Visible = false;
                this.crystalButton_expert.Text = returnString;
                if (this._isClick == true)  //响应控件的click事件
                {
                    _isClick = false;
                }
            }
            // Stores the final state, so a direct call with any value leaves IsAdvancedMode
            // matching what is on screen.
            ExtendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// Copies the chip property held by ScanBdProp into the boxes. Each register value is shown
        /// as at least two lowercase hex digits, for example 10 becomes "0a", which matches the
        /// base-16 parsing in GetValueFromUI. ChipPropey has to be a ChipGW6808ExtendProperty; with
        /// any other type the as-cast yields null and the first access throws.
        /// </summary>
        private void Initialize()
        {
            //专家模式
            this.textBox_Config1.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue1.ToString("x2");
            this.textBox_Config2.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue2.ToString("x2");
            this.textBox_Config3.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue3.ToString("x2");
            this.textBox_Config4.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue4.ToString("x2");
            this.textBox_Config5.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue5.ToString("x2");
            this.textBox_Config6.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue6.ToString("x2");
            this.textBox_Config7.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue7.ToString("x2");
            this.textBox_Config8.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue8.ToString("x2");
            this.textBox_Config9.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue9.ToString("x2");
            this.textBox_Config10.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue10.ToString("x2");
            this.textBox_Config11.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue11.ToString("x2");
            this.textBox_Config12.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue12.ToString("x2");
            this.textBox_Config13.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue13.ToString("x2");
            this.textBox_Config14.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue14.ToString("x2");
            this.textBox_Config15.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue15.ToString("x2");
            this.textBox_Config16.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue16.ToString("x2");
            this.textBox_Config17.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue17.ToString("x2");
            this.textBox_Config18.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue18.ToString("x2");
            this.textBox_Config19.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue19.ToString("x2");
            this.textBox_Config20.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue20.ToString("x2");
            this.textBox_Config21.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue21.ToString("x2");
            this.textBox_Config22.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue22.ToString("x2");
            this.textBox_Config23.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue23.ToString("x2");
            this.textBox_Config24.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue24.ToString("x2");
            this.textBox_Config25.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue25.ToString("x2");
            this.textBox_Config26.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue26.ToString("x2");
            this.textBox_Config27.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue27.ToString("x2");
            this.textBox_Config28.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue28.ToString("x2");
            this.textBox_Config29.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue29.ToString("x2");
            this.textBox_Config30.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue30.ToString("x2");
            this.textBox_Config31.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue31.ToString("x2");
            this.textBox_Config32.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).ConfigValue32.ToString("x2");

            // Resistances are filled before the combo indexes. Changing an index fires the
            // SelectedIndexChanged handler, which reads these boxes to compute the current
            // readouts.
            this.textBox_ResistanceRed.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).RedResistanceValue.ToString();
            this.textBox_ResistanceGreen.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).GreenResistanceValue.ToString();
            this.textBox_ResistanceBlue.Text = (_scanBdProp.ChipPropey as ChipGW6808ExtendProperty).BlueResistanceValue.ToString();

            // The stored gain keeps the step in bit 3 and up. A RedGain of 75 gives index 75 >> 3
            // = 9, and the handler that then fires writes 9 << 3 = 72 back, dropping the low three
            // bits. A stored gain of 256 or more gives an index past 31, which SelectedIndex
            // rejects with an exception. The combos start with no selection, so the first call
            // here raises each handler.
            this.comboBox_CurrentValueRed.SelectedIndex = (_scanBdProp.RedGain >> 3);
            this.comboBox_CurrentValueGreen.SelectedIndex = (_scanBdProp.GreenGain >> 3);
            this.comboBox_CurrentValueBlue.SelectedIndex = (_scanBdProp.BlueGain >> 3);

        }

        /// <summary>
        /// Maps the module's scan type, taken as an integer, to a value by range: below 3 gives 9,
        /// 3 or 4 gives 5, 5 to 16 gives 1, and 17 or more gives 0. For example, a scan type of 8
        /// returns 1. StandardLedModuleProp must be set on ScanBdProp.
        /// </summary>
        private int GetConfig9()
        {
            if ((int)_scanBdProp.StandardLedModuleProp.ScanType < 3)
                return 9;
            if ((int)_scanBdProp.StandardLedModuleProp.ScanType < 5)
                return 5;
            if ((int)_scanBdProp.StandardLedModuleProp.ScanType < 17)
                return 1;
            return 0;
        }
        #endregion

        private void UC_GW6802_Load(object sender, EventArgs e)
        {
            // Initialize runs before UpdateLanguage, so the language table is still unset while
            // the boxes are filled and the first gain handlers run. Neither step looks up text.
            Initialize();
            UpdateLanguage();
        }
        private void UpdateLanguage()
        {
            // Keeps a reference to the configuration form's shared table rather than a copy, taken
            // as that static property stands at Load.
            Hashtable hsLanguage = Form_LEDScreenConfig.HsLangTable;
            _hsTable = hsLanguage;
        }
        /// <summary>
        /// 从界面获取专家模式数据并存储到结构体
        /// </summary>
        public void GetValueFromUI()
        {
            // Each box is parsed as base 16 into one byte, so "ff" (255) is the largest accepted
            // value. Text that is not hex, or that exceeds a byte, makes Convert.ToByte throw and
            // leaves the fields already assigned overwritten. The send handler catches that
            // exception; the save handler does not.
            ExtendProperty.ConfigValue1 = Convert.ToByte(this.textBox_Config1.Text, 16);
            ExtendProperty.ConfigValue2 = Convert.ToByte(this.textBox_Config2.Text, 16);
            ExtendProperty.ConfigValue3 = Convert.ToByte(this.textBox_Config3.Text, 16);
            ExtendProperty.ConfigValue4 = Convert.ToByte(this.textBox_Config4.Text, 16);
            ExtendProperty.ConfigValue5 = Convert.ToByte(this.textBox_Config5.Text, 16);
            ExtendProperty.ConfigValue6 = Convert.ToByte(this.textBox_Config6.Text, 16);
            ExtendProperty.ConfigValue7 = Convert.ToByte(this.textBox_Config7.Text, 16);
            ExtendProperty.ConfigValue8 = Convert.ToByte(this.textBox_Config8.Text, 16);
            ExtendProperty.ConfigValue9 = Convert.ToByte(this.textBox_Config9.Text, 16);
            ExtendProperty.ConfigValue10 = Convert.ToByte(this.textBox_Config10.Text, 16);
            ExtendProperty.ConfigValue11 = Convert.ToByte(this.textBox_Config11.Text, 16);
            ExtendProperty.ConfigValue12 = Convert.ToByte(this.textBox_Config12.Text, 16);
            ExtendProperty.ConfigValue13 = Convert.ToByte(this.textBox_Config13.Text, 16);
            ExtendProperty.ConfigValue14 = Convert.ToByte(this.textBox_Config14.Text, 16);
            ExtendProperty.ConfigValue15 = Convert.ToByte(this.textBox_Config15.Text, 16);
            ExtendProperty.ConfigValue16 = Convert.ToByte(this.textBox_Config16.Text, 16);
            ExtendProperty.ConfigValue17 = Convert.ToByte(this.textBox_Config17.Text, 16);
            ExtendProperty.ConfigValue18 = Convert.ToByte(this.textBox_Config18.Text, 16);
            ExtendProperty.ConfigValue19 = Convert.ToByte(this.textBox_Config19.Text, 16);
            ExtendProperty.ConfigValue20 = Convert.ToByte(this.textBox_Config20.Text, 16);
            ExtendProperty.ConfigValue21 = Convert.ToByte(this.textBox_Config21.Text, 16);
            ExtendProperty.ConfigValue22 = Convert.ToByte(this.textBox_Config22.Text, 16);
            ExtendProperty.ConfigValue23 = Convert.ToByte(this.textBox_Config23.Text, 16);
            ExtendProperty.ConfigValue24 = Convert.ToByte(this.textBox_Config24.Text, 16);
            ExtendProperty.ConfigValue25 = Convert.ToByte(this.textBox_Config25.Text, 16);
            ExtendProperty.ConfigValue26 = Convert.ToByte(this.textBox_Config26.Text, 16);
            ExtendProperty.ConfigValue27 = Convert.ToByte(this.textBox_Config27.Text, 16);
            ExtendProperty.ConfigValue28 = Convert.ToByte(this.textBox_Config28.Text, 16);
            ExtendProperty.ConfigValue29 = Convert.ToByte(this.textBox_Config29.Text, 16);
            ExtendProperty.ConfigValue30 = Convert.ToByte(this.textBox_Config30.Text, 16);
            ExtendProperty.ConfigValue31 = Convert.ToByte(this.textBox_Config31.Text, 16);
            ExtendProperty.ConfigValue32 = Convert.ToByte(this.textBox_Config32.Text, 16);

            // Resistances are parsed as decimal integers, unlike the hex register boxes above.
            ExtendProperty.RedResistanceValue = Convert.ToInt32(this.textBox_ResistanceRed.Text);
            ExtendProperty.GreenResistanceValue = Convert.ToInt32(this.textBox_ResistanceGreen.Text);
            ExtendProperty.BlueResistanceValue = Convert.ToInt32(this.textBox_ResistanceBlue.Text);

            // ConfigArray is refreshed last, so the bytes sent by the second request match the
            // values just parsed.
            GetArray();
        }

        private void GetArray()
        {
            // Copies ConfigValue1 through ConfigValue32 into ConfigArray slots 0 through 31 in
            // order. The send handler passes the array unchanged as the register payload, so slot
            // order is the order the bytes go out.
            ExtendProperty.ConfigArray[0] = (byte)ExtendProperty.ConfigValue1;
            ExtendProperty.ConfigArray[1] = (byte)ExtendProperty.ConfigValue2;
            ExtendProperty.ConfigArray[2] = (byte)ExtendProperty.ConfigValue3;
            ExtendProperty.ConfigArray[3] = (byte)ExtendProperty.ConfigValue4;
            ExtendProperty.ConfigArray[4] = (byte)ExtendProperty.ConfigValue5;
            ExtendProperty.ConfigArray[5] = (byte)ExtendProperty.ConfigValue6;
            ExtendProperty.ConfigArray[6] = (byte)ExtendProperty.ConfigValue7;
            ExtendProperty.ConfigArray[7] = (byte)ExtendProperty.ConfigValue8;
            ExtendProperty.ConfigArray[8] = (byte)ExtendProperty.ConfigValue9;
            ExtendProperty.ConfigArray[9] = (byte)ExtendProperty.ConfigValue10;
            ExtendProperty.ConfigArray[10] = (byte)ExtendProperty.ConfigValue11;
            ExtendProperty.ConfigArray[11] = (byte)ExtendProperty.ConfigValue12;
            ExtendProperty.ConfigArray[12] = (byte)ExtendProperty.ConfigValue13;
            ExtendProperty.ConfigArray[13] = (byte)ExtendProperty.ConfigValue14;
            ExtendProperty.ConfigArray[14] = (byte)ExtendProperty.ConfigValue15;
            ExtendProperty.ConfigArray[15] = (byte)ExtendProperty.ConfigValue16;
            ExtendProperty.ConfigArray[16] = (byte)ExtendProperty.ConfigValue17;
            ExtendProperty.ConfigArray[17] = (byte)ExtendProperty.ConfigValue18;
            ExtendProperty.ConfigArray[18] = (byte)ExtendProperty.ConfigValue19;
            ExtendProperty.ConfigArray[19] = (byte)ExtendProperty.ConfigValue20;
            ExtendProperty.ConfigArray[20] = (byte)ExtendProperty.ConfigValue21;
            ExtendProperty.ConfigArray[21] = (byte)ExtendProperty.ConfigValue22;
            ExtendProperty.ConfigArray[22] = (byte)ExtendProperty.ConfigValue23;
            ExtendProperty.ConfigArray[23] = (byte)ExtendProperty.ConfigValue24;
            ExtendProperty.ConfigArray[24] = (byte)ExtendProperty.ConfigValue25;
            ExtendProperty.ConfigArray[25] = (byte)ExtendProperty.ConfigValue26;
            ExtendProperty.ConfigArray[26] = (byte)ExtendProperty.ConfigValue27;
            ExtendProperty.ConfigArray[27] = (byte)ExtendProperty.ConfigValue28;
            ExtendProperty.ConfigArray[28] = (byte)ExtendProperty.ConfigValue29;
            ExtendProperty.ConfigArray[29] = (byte)ExtendProperty.ConfigValue30;
            ExtendProperty.ConfigArray[30] = (byte)ExtendProperty.ConfigValue31;
            ExtendProperty.ConfigArray[31] = (byte)ExtendProperty.ConfigValue32;
        }

        #region 根据电阻，电流gain值计算实际电流最大电流
        //实际参考电流I = 1.18*n(N是电流增益)/RS(电阻)
        private double GetActualCurrentValue(int resistance, int current)
        {
            // Computed in double because 1.18 is a double. Resistance 2200 with gain step 8 gives
            // 1.18 * 8 * 1000 / 2200 = 4.2909…, shown as "4.29". A resistance of 0 gives Infinity,
            // or NaN when the step is also 0, rather than an exception.
            return 1.18 * current * 1000 / resistance;
        }
        //最大电流max =36580/RS
        private double GetMaxCurrentValue(int resistance, int current)
        {
            // Depends only on resistance; the gain argument does not enter. For 2200 the result is
            // 36580 / 2200 = 16.627…, shown as "16.63".
            return 36580.0 / resistance;
        }
        #endregion

        /// <summary>
        /// 电流值索引改变时，重新计算实际电流值和最大电流值
        /// </summary>     
        private void comboBox_CurrentValueRed_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the resistance box at the moment the gain changes. Editing only the resistance
            // does not refresh these readouts until a gain index changes again. Non-numeric text
            // makes Convert.ToInt32 throw inside this event handler.
            int resistance = Convert.ToInt32(this.textBox_ResistanceRed.Text);
            int redCurrentGain = this.comboBox_CurrentValueRed.SelectedIndex;

            // Writes the step back into ScanBdProp shifted into bit 3 and up, the layout
            // Initialize reads with >> 3. The send handler takes its gains from here.
            this.ScanBdProp.RedGain = redCurrentGain << 3;

            this.textBox_ActualCurrentValueRed.Text = GetActualCurrentValue(resistance, redCurrentGain).ToString("0.00");
            this.textBox_MaxCurrentValueRed.Text = GetMaxCurrentValue(resistance, redCurrentGain).ToString("0.00");
        }

        private void comboBox_CurrentValueGreen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same steps as the red handler, using the green boxes and GreenGain.
            int resistance = Convert.ToInt32(this.textBox_ResistanceGreen.Text);
            int greenCurrentGain = this.comboBox_CurrentValueGreen.SelectedIndex;

            this.ScanBdProp.GreenGain = greenCurrentGain << 3;

            this.textBox_ActualCurrentValueGreen.Text = GetActualCurrentValue(resistance, greenCurrentGain).ToString("0.00");
            this.textBox_MaxCurrentValueGreen.Text = GetMaxCurrentValue(resistance, greenCurrentGain).ToString("0.00");
        }

        private void comboBox_CurrentValueBlue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same steps as the red handler, using the blue boxes and BlueGain.
            int resistance = Convert.ToInt32(this.textBox_ResistanceBlue.Text);
            int blueCurrentGain = this.comboBox_CurrentValueBlue.SelectedIndex;

            this.ScanBdProp.BlueGain = blueCurrentGain << 3;

            this.textBox_ActualCurrentValueBlue.Text = GetActualCurrentValue(resistance, blueCurrentGain).ToString("0.00");
            this.textBox_MaxCurrentValueBlue.Text = GetMaxCurrentValue(resistance, blueCurrentGain).ToString("0.00");
        }

        /// <summary>
        /// 发送数据 
        /// </summary>       
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // Reads the register and resistance boxes before anything is sent, so bad input
            // leaves the device untouched.
            try
            {
                GetValueFromUI();
            }
            catch (Exception ex)
            {
                // Logs the exception and shows the same failure text that a failed write reports,
                // then returns before any request is built.
                SystemLogCtrl.Error(ex.ToString());
                String returnString = string.Empty;
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out returnString))
                {
                    returnString = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, returnString, "",
                MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            //发送电流
            ChipRegistorConfigBase crc = ChipRegistorConfigFactory.GetChipRegistorConfig(this.ScanBdProp);
            // The gains come from ScanBdProp, already updated by the combo handlers, and are cast
            // to byte; the largest step, 31, gives 248.
            crc.RedGain = (byte)this.ScanBdProp.RedGain;
            crc.GreenGain = (byte)this.ScanBdProp.GreenGain;
            crc.BlueGain = (byte)this.ScanBdProp.BlueGain;
            byte[] data = null;
            // GetMask fills data from the config object made for this scan board property, and
            // that buffer is the payload of the first request.
            crc.GetMask(out data);
            // First request, broadcast to every sender, port and scan board and tagged
            // "SetConfigRegister1". Its completion only produces a message on failure, because the
            // handler's success branch checks for the other tag.
            PackageRequestWriteData packageRequest = TGProtocolParser.SetConfigRegister(this.SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetConfigRegister1", false, data, null, new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));
            // Queued before the register-block request, and both completions go to the same
            // handler.
            this._serverProxy.SendRequestWriteData(packageRequest);

            //发送电阻和专家模式
            packageRequest = TGProtocolParser.SetScanner_MutiChipRamB(this.SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetConfigRegister", false, this.ExtendProperty.ConfigArray, null, new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));
            // Second request, carrying the 32 bytes of ConfigArray. Its tag, "SetConfigRegister",
            // is the only one that yields the success message.
            _serverProxy.SendRequestWriteData(packageRequest);
        }

        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion callback for both requests. When called off the UI thread, it re-invokes
            // itself on the UI thread through Invoke, which blocks the calling thread until the
            // message box is closed.
            if (!this.InvokeRequired)
            {
                String returnString = string.Empty;
                // Success needs ack code 0, a successful communication result and an ok package
                // result together. Any other combination, for either request, shows the failure
                // message.
                if ((e.Request.AckCode == 0) && e.Request.CommResult == Nova.IO.Port.CommResults.Succeed && e.Request.PackResult == PackageResults.ok)
                {
                    // Only the register-block request reports success. A complete send shows one
                    // success box, while each failed request shows its own failure box.
                    if (e.Request.Tag == "SetConfigRegister")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out returnString))
                        {
                            returnString = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, returnString, "",
                        MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }

                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out returnString))
                    {
                        returnString = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, returnString, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler callback = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(callback, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>       
        private void crystalButton_SaveScanProToFile_Click(object sender, EventArgs e)
        {
            // Parses the boxes first so the file holds what is on screen. A parse exception is not
            // caught here and leaves the handler before the dialog opens.
            GetValueFromUI();

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            string FileDescribe1 = string.Empty;
            FileDescribe1 = "接收卡配置文件";
            string FileDescribe2 = string.Empty;
            FileDescribe2 = "所有文件";
            // Each filter entry pairs a label with a pattern. The ".cfg" entry comes first and is
            // selected initially, with all files as the second choice.
            saveFileDialog1.Filter = FileDescribe1 + "(*.cfg)|*.cfg|" + FileDescribe2 + "(*.*)|*.*";

            saveFileDialog1.DefaultExt = ".cfg";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string savefilename = saveFileDialog1.FileName;

                // saveFilePro returns false after logging any exception, which selects the error
                // message below.
                bool bRtn = saveFilePro(savefilename);
                string strError = string.Empty;
                if (!bRtn)
                {
                    strError = "保存配置文件失败！";
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strError, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                else
                {
                    strError = "保存配置文件成功！";
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strError, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }
            }
        }

        /// <summary>
        /// Serializes ExtendProperty as XML directly to the stream writer. The writer is closed in
        /// the try and again in finally; a repeated Close on a StreamWriter does nothing further,
        /// so the file is released the same way on success and on failure.
        /// </summary>
        private bool saveFilePro(string saveFileName)
        {
            StreamWriter streamWriter = null;
            string rtnString = string.Empty;
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ChipGW6808ExtendProperty));
                streamWriter = new StreamWriter(saveFileName);

                XmlWriter xmlWriter = XmlWriter.Create(streamWriter);
                xmlSerializer.Serialize(streamWriter, ExtendProperty);
                streamWriter.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, from creating the file to serializing, is logged and reported to
                // the caller only as false.
                SystemLogCtrl.Error(ex.ToString());
                return false;
            }
            finally
            {
                if (streamWriter != null)//释放内存资源
                {
                    streamWriter.Close();
                    streamWriter.Dispose();
                }
            }
        }

        /// <summary>
        /// 从文件加载信息
        /// </summary>       
        private void crystalButton_LoadScanProFromFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            string FileDescribe1 = string.Empty;
            FileDescribe1 = "接收卡配置文件";
            string FileDescribe2 = string.Empty;
            FileDescribe2 = "所有文件";
            // Uses the same filter as saving, but sets no default extension.
            openFileDialog1.Filter = FileDescribe1 + "(*.cfg)|*.cfg|" + FileDescribe2 + "(*.*)|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string openfilename = openFileDialog1.FileName;
                string strError = string.Empty;
                // On failure the boxes and gains keep their current content.
                if (!LoadScanProFile(openfilename))
                {
                    strError = "从文件加载信息失败！";
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strError, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                else
                {
                    strError = "从文件加载信息成功！";
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strError, "",
                        MessageBoxButtons.OK, MessageBoxIconType.Information);
                    // UpdataUI runs after the success message is closed and only redraws the
                    // boxes. Nothing reaches the device until the send button is pressed.
                    UpdataUI();
                    return;
                }
            }
        }


        /// <summary>
        /// Reads a file back into the type saveFilePro writes. CanDeserialize checks that the
        /// reader is positioned at an element this serializer accepts, so a file with a different
        /// root is rejected without an exception. The loaded object is then copied into
        /// ExtendProperty through CopyTo, and a false result from it also counts as failure. Every
        /// exception is logged and turned into false.
        /// </summary>
        private bool LoadScanProFile(string openFileName)
        {
            XmlSerializer xmlSerializer = null;
            StreamReader streamReader = null;
            XmlReader xmlReader = null;
            string rtnString = string.Empty;
            try
            {
                xmlSerializer = new XmlSerializer(typeof(ChipGW6808ExtendProperty));
                streamReader = new StreamReader(openFileName);
                xmlReader = XmlReader.Create(streamReader);

                if (!xmlSerializer.CanDeserialize(xmlReader))
                {
                    return false;
                }

                ChipGW6808ExtendProperty extendProperty = (ChipGW6808ExtendProperty)xmlSerializer.Deserialize(xmlReader);

                if (!extendProperty.CopyTo(this.ExtendProperty))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return false;
            }
            finally
            {
                // Both readers are closed in finally on every path, including the early returns
                // above.
                if (streamReader != null)//释放内存资源
                {
                    streamReader.Close();
                    streamReader.Dispose();
                }
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }
        }

        /// <summary>
        /// Mirrors Initialize but reads ExtendProperty instead of ScanBdProp's chip property. It
        /// leaves the gain combos and current readouts untouched, so they keep their earlier values
        /// until a gain index changes.
        /// </summary>
        private void UpdataUI()
        {
            //专家模式
            this.textBox_Config1.Text = ExtendProperty.ConfigValue1.ToString("x2");
            this.textBox_Config2.Text = ExtendProperty.ConfigValue2.ToString("x2");
            this.textBox_Config3.Text = ExtendProperty.ConfigValue3.ToString("x2");
            this.textBox_Config4.Text = ExtendProperty.ConfigValue4.ToString("x2");
            this.textBox_Config5.Text = ExtendProperty.ConfigValue5.ToString("x2");
            this.textBox_Config6.Text = ExtendProperty.ConfigValue6.ToString("x2");
            this.textBox_Config7.Text = ExtendProperty.ConfigValue7.ToString("x2");
            this.textBox_Config8.Text = ExtendProperty.ConfigValue8.ToString("x2");
            this.textBox_Config9.Text = ExtendProperty.ConfigValue9.ToString("x2");
            this.textBox_Config10.Text = ExtendProperty.ConfigValue10.ToString("x2");
            this.textBox_Config11.Text = ExtendProperty.ConfigValue11.ToString("x2");
            this.textBox_Config12.Text = ExtendProperty.ConfigValue12.ToString("x2");
            this.textBox_Config13.Text = ExtendProperty.ConfigValue13.ToString("x2");
            this.textBox_Config14.Text = ExtendProperty.ConfigValue14.ToString("x2");
            this.textBox_Config15.Text = ExtendProperty.ConfigValue15.ToString("x2");
            this.textBox_Config16.Text = ExtendProperty.ConfigValue16.ToString("x2");
            this.textBox_Config17.Text = ExtendProperty.ConfigValue17.ToString("x2");
            this.textBox_Config18.Text = ExtendProperty.ConfigValue18.ToString("x2");
            this.textBox_Config19.Text = ExtendProperty.ConfigValue19.ToString("x2");
            this.textBox_Config20.Text = ExtendProperty.ConfigValue20.ToString("x2");
            this.textBox_Config21.Text = ExtendProperty.ConfigValue21.ToString("x2");
            this.textBox_Config22.Text = ExtendProperty.ConfigValue22.ToString("x2");
            this.textBox_Config23.Text = ExtendProperty.ConfigValue23.ToString("x2");
            this.textBox_Config24.Text = ExtendProperty.ConfigValue24.ToString("x2");
            this.textBox_Config25.Text = ExtendProperty.ConfigValue25.ToString("x2");
            this.textBox_Config26.Text = ExtendProperty.ConfigValue26.ToString("x2");
            this.textBox_Config27.Text = ExtendProperty.ConfigValue27.ToString("x2");
            this.textBox_Config28.Text = ExtendProperty.ConfigValue28.ToString("x2");
            this.textBox_Config29.Text = ExtendProperty.ConfigValue29.ToString("x2");
            this.textBox_Config30.Text = ExtendProperty.ConfigValue30.ToString("x2");
            this.textBox_Config31.Text = ExtendProperty.ConfigValue31.ToString("x2");
            this.textBox_Config32.Text = ExtendProperty.ConfigValue32.ToString("x2");

            this.textBox_ResistanceRed.Text = ExtendProperty.RedResistanceValue.ToString();
            this.textBox_ResistanceGreen.Text = ExtendProperty.GreenResistanceValue.ToString();
            this.textBox_ResistanceBlue.Text = ExtendProperty.BlueResistanceValue.ToString();
        }

    }
}
