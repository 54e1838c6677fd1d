/*
 * Edits three 16-bit chip registers, one each for red, green and blue, and broadcasts them to scan
 * boards. On load, DataInit splits each stored register into low and high bytes. AdvancedToComm
 * then spreads each register's bit fields over scroll bars, radio buttons and check boxes, and
 * also over the raw hex boxes. Once the isOk flag is set, any change to those controls runs
 * CommToAdvanced, which packs the fields back into the hex boxes. The send button and
 * GetDataFromUI read only the hex boxes, so those six boxes are what leaves this control.
 */
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_SUM2017TDExtend : UserControl
    {
        private ScanBoardProperty _scanBdProp;
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }

        private string _selectedPortName = null;
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        private SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy;
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        /// <summary>
        /// Written by GetDataFromUI. It starts as a fresh instance and is a different object from
        /// ScanBdProp.ChipPropey, which DataInit reads.
        /// </summary>
        private ChipSUM2017TDExtendProperty _extendProperty = new ChipSUM2017TDExtendProperty();
        public ChipSUM2017TDExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }

        /// <summary>
        /// Buffers for DataInit: index 0 holds the low byte and index 1 the high byte, the order
        /// both AdvancedToComm and the send packet use.
        /// </summary>
        private byte[] _redData = new byte[2];
        private byte[] _greenData = new byte[2];
        private byte[] _blueData = new byte[2];

        private System.Windows.Forms.BindingSource _setDataInput = new BindingSource();

        /// <summary>
        /// Serialises CommToAdvanced so that one rebuild of all six hex boxes finishes before
        /// another starts.
        /// </summary>
        private object locker = new object();

        private Hashtable _hsTable;


        public UC_SUM2017TDExtend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Joins each high and low hex box into one 16-bit value, with the high byte shifted up by
        /// 8. For example, high 0xB5 and low 0xCA give 0xB5CA. It always returns true.
        /// </summary>
        public bool GetDataFromUI()
        {
            ExtendProperty.RedRegValueConfigFirst = (UInt16)(((int)this.numericUpDown_RedHigh.Value << 8) + this.numericUpDown_RedLow.Value);
            ExtendProperty.GreenRegValueConfigFirst = (UInt16)(((int)this.numericUpDown_GreenHigh.Value << 8) + this.numericUpDown_GreenLow.Value);
            ExtendProperty.BlueRegValueConfigFirst = (UInt16)(((int)this.numericUpDown_BlueHigh.Value << 8) + this.numericUpDown_BlueLow.Value);
            return true;

        }

        /// <summary>
        /// Gate for the change handlers. While it is false, control changes do not rebuild the hex
        /// boxes, and that includes changes DataInit makes before it is set.
        /// </summary>
        private bool isOk = false;

        private void UC_SUM2017TDExtend_Load(object sender, EventArgs e)
        {
            _hsTable = Form_LEDScreenConfig.HsLangTable;
            DataInit();
        }

        private void DataInit()
        {
            // ScanBdProp must be assigned before the control loads, because it is dereferenced
            // here. If its chip property is of another type, nothing is loaded and the controls
            // keep their designer defaults.
            ChipSUM2017TDExtendProperty sum2017 = ScanBdProp.ChipPropey as ChipSUM2017TDExtendProperty;
            if (sum2017 != null)
            {
                _redData[0] = (byte)(sum2017.RedRegValueConfigFirst & 0xFF);//低字节
                _redData[1] = (byte)(sum2017.RedRegValueConfigFirst >> 8);//高字节
                _greenData[0] = (byte)(sum2017.GreenRegValueConfigFirst & 0xFF);
                _greenData[1] = (byte)(sum2017.GreenRegValueConfigFirst >> 8);
                _blueData[0] = (byte)(sum2017.BlueRegValueConfigFirst & 0xFF);
                _blueData[1] = (byte)(sum2017.BlueRegValueConfigFirst >> 8);

                AdvancedToComm(ERegisterType.redRegister, _redData);
                AdvancedToComm(ERegisterType.greenRegister, _greenData);
                AdvancedToComm(ERegisterType.blueRegister, _blueData);
            }
        }
        private enum ERegisterType
        {
            redRegister,
            greenRegister,
            blueRegister,
        }
        private void AdvancedToComm(ERegisterType registerType, byte[] registerArray)
        {
            // Any buffer that is not exactly two bytes is ignored, and the controls stay
            // unchanged.
            if (registerArray.Length != 2)
            {
                return;
            }
            //字节转位
            System.Collections.BitArray bitArray = new BitArray(registerArray);
                
            // BitArray numbers bits least-significant first starting from element 0. Index 7 is
            // therefore low-byte bit 7, and indexes 8 and 15 are high-byte bits 0 and 7.
            if (registerType == ERegisterType.redRegister)
            {
                this.numericUpDown_RedHigh.Value = registerArray[1];
                this.numericUpDown_RedLow.Value = registerArray[0];

                // The low six bits are the gain, 0 to 63, which matches the scroll bar maximum.
                // For example, low byte 0xCA gives 0x0A = 10.
                this.hScrollBar_RGain.Value = (registerArray[0] & 0x3F);
                this.floatNumberTextbox_RedGain.Text = ((registerArray[0] & 0x3F)).ToString();

                if (bitArray[7] == true)
                {
                    this.radioButton_RegInflexion45.Checked = true;
                }
                else
                    this.radioButton_RegInflexion25.Checked = true;

                // Bit 8 set selects low current; bit 8 clear selects heavy current.
                if (bitArray[8] == true)
                {
                    this.radioButton_RedLowCurrent.Checked = true;
                }
                else
                    this.radioButton_RedHeavyCurrent.Checked = true;

                // High-byte bits 4 to 6 hold a level from 0 to 7, the scroll bar's range. For
                // example, high byte 0xB5 gives (0xB5 >> 4) & 7 = 3.
                this.hScrollBar_RWhiteBalance.Value = ((registerArray[1] >> 4) & 0x07) ;
                this.textBox_RedWhiteBalance.Text = ((registerArray[1] >> 4) & 0x07).ToString();

                // The enable box shows the inverse of bit 15, so a cleared top bit appears as
                // checked.
                this.checkBox_red.Checked = !bitArray[15];               
            }
            // Same field layout as red, applied to the green controls.
            if (registerType == ERegisterType.greenRegister)
            {
                this.numericUpDown_GreenHigh.Value = registerArray[1];
                this.numericUpDown_GreenLow.Value = registerArray[0];

                this.hScrollBar_GGain.Value = (registerArray[0] & 0x3F) ;
                this.floatNumberTextbox_GreenGain.Text = ((registerArray[0] & 0x3F)).ToString();

                if (bitArray[7] == true)
                {
                    this.radioButton_greenInflexion45.Checked = true;
                }
                else
                    this.radioButton_greenInflexion25.Checked = true;

                if (bitArray[8] == true)
                {
                    this.radioButton_greenLowCurrent.Checked = true;
                }
                else
                    this.radioButton_greenHeavyCurrent.Checked = true;

                this.hScrollBar_GWhiteBalance.Value = ((registerArray[1] >> 4) & 0x07) ;
                this.textBox_GreenWhiteBalance.Text = ((registerArray[1] >> 4) & 0x07).ToString();

                this.checkBox_green.Checked = !bitArray[15];
            }
            // Same field layout again, applied to the blue controls.
            if (registerType == ERegisterType.blueRegister)
            {
                this.numericUpDown_BlueHigh.Value = registerArray[1];
                this.numericUpDown_BlueLow.Value = registerArray[0];

                this.hScrollBar_BGain.Value = (registerArray[0] & 0x3F) ;
                this.floatNumberTextbox_BlueGain.Text = ((registerArray[0] & 0x3F)).ToString();

                if (bitArray[7] == true)
                {
                    this.radioButton_blueInflexion45.Checked = true;
                }
                else
                    this.radioButton_blueInflexion25.Checked = true;

                if (bitArray[8] == true)
                {
                    this.radioButton_blueLowCurrent.Checked = true;
                }
                else
                    this.radioButton_blueHeavyCurrent.Checked = true;

                this.hScrollBar_BWhiteBalance.Value = ((registerArray[1] >> 4) & 0x07);
                this.textBox_BlueWhiteBalance.Text = ((registerArray[1] >> 4) & 0x07).ToString();

                this.checkBox_blue.Checked = !bitArray[15];
            }
        }

        /// <summary>
        /// Inverse of AdvancedToComm for all three colours at once. Each low byte is gain + 0x40 +
        /// (inflexion &lt;&lt; 7). Each high byte is current + 0x04 + (level &lt;&lt; 4) +
        /// (inverted enable &lt;&lt; 7). So bits 6 and 2 are set here whatever value was loaded.
        /// </summary>
        private void CommToAdvanced()
        {
            lock (locker)
            {
                //红芯片
                int inflect1 = (this.radioButton_RegInflexion25.Checked) ? 0 : 1;
                // Example: gain 10 with 0.45V gives 10 + 64 + 128 = 202 (0xCA). The largest
                // result, 63 + 64 + 128 = 255, still fits the hex box maximum.
                int value1 = this.hScrollBar_RGain.Value + 0x40 + (inflect1 << 7);
                int current1 = (this.radioButton_RedHeavyCurrent.Checked) ? 0 : 1;
                int sync1 = (this.checkBox_red.Checked) ? 0 : 1;
                // Example: low current, level 3 and enable unchecked give 1 + 4 + 48 + 128 = 181
                // (0xB5). The largest result is 245.
                int value2 = current1 + 0x04 + (this.hScrollBar_RWhiteBalance.Value << 4) + (sync1 << 7);

                // The disabled gain and level text boxes are refreshed here from the scroll bars.
                this.floatNumberTextbox_RedGain.Text = this.hScrollBar_RGain.Value.ToString();
                this.textBox_RedWhiteBalance.Text = this.hScrollBar_RWhiteBalance.Value.ToString();

                this.numericUpDown_RedHigh.Value = value2;
                this.numericUpDown_RedLow.Value = value1;

                //绿芯片
                int inflect2 = (this.radioButton_greenInflexion25.Checked) ? 0 : 1;
                // Green repeats the red packing with its own controls.
                int value3 = this.hScrollBar_GGain.Value + 0x40 + (inflect2 << 7);
                int current2 = (this.radioButton_greenHeavyCurrent.Checked) ? 0 : 1;
                int sync2 = (this.checkBox_green.Checked) ? 0 : 1;
                int value4 = current2 + 0x04 + (this.hScrollBar_GWhiteBalance.Value << 4) + (sync2 << 7);

                this.floatNumberTextbox_GreenGain.Text = this.hScrollBar_GGain.Value.ToString();
                this.textBox_GreenWhiteBalance.Text = this.hScrollBar_GWhiteBalance.Value.ToString();

                this.numericUpDown_GreenHigh.Value =  value4;
                this.numericUpDown_GreenLow.Value = value3;

                //蓝芯片
                int inflect3 = (this.radioButton_blueInflexion25.Checked) ? 0 : 1;
                // Blue repeats the same packing with its own controls.
                int value5 = this.hScrollBar_BGain.Value + 0x40 + (inflect3 << 7);
                int current3 = (this.radioButton_blueHeavyCurrent.Checked) ? 0 : 1;
                int sync3 = (this.checkBox_blue.Checked) ? 0 : 1;
                int value6 = current3 + 0x04 + (this.hScrollBar_BWhiteBalance.Value << 4) + (sync3 << 7);

                this.floatNumberTextbox_BlueGain.Text = this.hScrollBar_BGain.Value.ToString();
                this.textBox_BlueWhiteBalance.Text = this.hScrollBar_BWhiteBalance.Value.ToString();

                this.numericUpDown_BlueHigh.Value = value6;
                this.numericUpDown_BlueLow.Value = value5;
            }
        }


        /// <summary>
        /// Shared handler for every colour's radio buttons and enable box, and for the data-input
        /// combo box. Any single change rebuilds all six hex boxes.
        /// </summary>
        private void CommChanged(object sender, EventArgs e)
        {
            if (isOk)
            {
                CommToAdvanced();
            }
        }

        /// <summary>
        /// All six scroll bars share this handler, and it is gated by isOk in the same way.
        /// </summary>
        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if(isOk)
            {
                CommToAdvanced();
            }
        }

        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Nothing is sent until both a proxy and a port name have been set.
            if (_serverProxy == null || _selectedPortName == null)
                return;

            //发送高级模式数据
            byte[] bArray = new byte[6];
            // Bytes go low then high for red, green and blue, taken from the hex boxes. Hand-typed
            // hex values are therefore sent as they stand, even if they differ from the other
            // controls.
            bArray[0] = (byte)this.numericUpDown_RedLow.Value;
            bArray[1] = (byte)this.numericUpDown_RedHigh.Value;
            bArray[2] = (byte)this.numericUpDown_GreenLow.Value;
            bArray[3] = (byte)this.numericUpDown_GreenHigh.Value;
            bArray[4] = (byte)this.numericUpDown_BlueLow.Value;
            bArray[5] = (byte)this.numericUpDown_BlueHigh.Value;

            // The request is addressed to the broadcast sender, port and scan board addresses. It
            // is tagged so the completion handler can recognise it.
            PackageRequestWriteData request = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegister2017(_selectedPortName,
                                            SystemAddress.SENDER_BROADCAST_ADDRESS,
                                            SystemAddress.PORT_BROADCAST_ADDRESS,
                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                            "SetConfigFirstRegister", false, bArray, null, CompleteRequestSendExtendData);

            _serverProxy.SendRequestWriteData(request);
        }


        /// <summary>
        /// Completion can arrive off the UI thread. In that case the handler re-invokes itself
        /// through Invoke, so the message boxes are shown on the UI thread.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired == false)
            {
                // Success needs all three checks to pass, and the success box appears only for the
                // matching tag. Any failure shows the error box, whatever the tag.
                if (e.Request.AckCode == 0 &&
                    e.Request.CommResult == Nova.IO.Port.CommResults.SUCCESS &&
                    e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetConfigFirstRegister")
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, "发送成功", "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }

                else
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, "发送失败", "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler cb = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(cb, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Sets the gate on any visibility change, including hiding. Nothing here clears it again,
        /// so the controls stay live after the first change.
        /// </summary>
        private void UC_SUM2017TDExtend_VisibleChanged(object sender, EventArgs e)
        {
            isOk = true;
        }

    }
}
