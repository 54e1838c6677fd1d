/*
 * Lets a user view and edit three 16-bit configuration registers, one each for red, green and
 * blue, and broadcast them to scan boards. On Load, DataInit splits each register from the scan
 * board's chip property into low and high bytes, and AdvancedToComm maps their bits onto the gain
 * scroll bars, the threshold radio buttons and the shared mode buttons. Once the control has first
 * become visible, moving a scroll bar or changing a radio button makes CommToAdvanced rebuild the
 * hex byte fields from those controls. The send button packs the six hex fields and writes them
 * through the server proxy, and GetDataFromUI copies them into ExtendProperty.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Nova.Control;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_IT1505Extend : UserControl
    {
        /// <summary>
        /// Selects which register AdvancedToComm decodes; only the red register also drives the
        /// shared open/close and tradition/breakup buttons.
        /// </summary>
        private enum ERegisterType
        {
            redRegister = 0,
            greenRegister = 1,
            blueRegister = 2
        }
        private Hashtable _hsTable;
        private ScanBoardProperty _scanBdProp;

        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }
        /// <summary>
        /// Two-byte buffers filled by DataInit, with index 0 as the low byte and index 1 as the
        /// high byte.
        /// </summary>
        private byte[] _redData = new byte[2];
        private byte[] _greenData = new byte[2];
        private byte[] _blueData = new byte[2];
        /// <summary>
        /// DataInit reads ScanBdProp, not this object; this one supplies the preserved high-byte
        /// bits in CommToAdvanced and receives the packed values in GetDataFromUI.
        /// </summary>
        private ChipIT1505ExtendProperty _extendProperty = new ChipIT1505ExtendProperty();

        public ChipIT1505ExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }
        /// <summary>
        /// Port name for the write request; sending is skipped while it is null.
        /// </summary>
        private string _selectedPortName;

        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }


        /// <summary>
        /// Carries the write request; sending is skipped while it is null.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;

        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        /// <summary>
        /// Stays false until the first VisibleChanged, so the scroll and radio handlers ignore
        /// changes made before then; nothing sets it back to false.
        /// </summary>
        private bool isOk;

        public UC_IT1505Extend()
        {
            InitializeComponent();
        }

        private void UC_IT1505Extend_Load(object sender, EventArgs e)
        {
            // This is the table the completion handler uses to look up its messages.
            _hsTable = Form_LEDScreenConfig.HsLangTable;
            DataInit();
        }

        /// <summary>
        /// 界面获取设置参数
        /// </summary>
        public bool GetDataFromUI()
        {
            // Packs high and low bytes into one value; for example, high 0x41 and low 0x85 give
            // 0x41*256+0x85 = 0x4185. The method always returns true.
            ExtendProperty.RedRegValueConfigFirst = (ushort)(this.numericUpDown_RedHigh.Value * 256 + this.numericUpDown_RedLow.Value);
            ExtendProperty.GreenRegValueConfigFirst = (ushort)(this.numericUpDown_GreenHigh.Value * 256 + this.numericUpDown_GreenLow.Value);
            ExtendProperty.BlueRegValueConfigFirst = (ushort)(this.numericUpDown_BlueHigh.Value * 256 + this.numericUpDown_BlueLow.Value);
            return true;
        }

        /// <summary>
        /// Held by CommToAdvanced while it recomputes all six byte fields.
        /// </summary>
        object locker = new object();
        /// <summary>
        /// 数据初始化
        /// </summary>
        private void DataInit()
        {
            // ScanBdProp must be assigned before Load because it is dereferenced here; a chip
            // property of any other type leaves the controls at their designer defaults.
            ChipIT1505ExtendProperty chip = ScanBdProp.ChipPropey as ChipIT1505ExtendProperty;
            if (chip == null)
            {
                return;
            }
            // Splits each 16-bit value with the low byte first: 0x4381 gives [0] = 0x81 and [1] =
            // 0x43.
            _redData[0] = (byte)(chip.RedRegValueConfigFirst & 0xFF);
            _redData[1] = (byte)(chip.RedRegValueConfigFirst >> 8);

            _greenData[0] = (byte)(chip.GreenRegValueConfigFirst & 0xFF);
            _greenData[1] = (byte)(chip.GreenRegValueConfigFirst >> 8);

            _blueData[0] = (byte)(chip.BlueRegValueConfigFirst & 0xFF);
            _blueData[1] = (byte)(chip.BlueRegValueConfigFirst >> 8);
            // Only red decoding sets the shared mode buttons, so the green and blue values have no
            // effect on them.
            AdvancedToComm(ERegisterType.redRegister, _redData);
            AdvancedToComm(ERegisterType.greenRegister, _greenData);
            AdvancedToComm(ERegisterType.blueRegister, _blueData);
        }

        /// <summary>
        /// 高级模式转设置参数
        /// </summary>
        private void AdvancedToComm(ERegisterType registerType, byte[] registerArray)
        {
            if (registerArray.Length != 2)
            {
                return;
            }
            // BitArray numbers bits from the least significant bit of element 0, so arr[0..7] are
            // the low byte and arr[8..15] the high byte; arr[14] is bit 6 of the high byte.
            BitArray arr = new BitArray(registerArray);
            if (registerType == ERegisterType.redRegister)
            {
                numericUpDown_RedHigh.Value = registerArray[1];
                numericUpDown_RedLow.Value = registerArray[0];
                // The gain is the low byte's lower seven bits, which matches the scroll bar
                // Maximum of 127; bit 7 is decoded separately as open/close.
                hScrollBar_RGain.Value = (registerArray[0] & 0x7F);
                floatNumberTextbox_RedGain.Text = (registerArray[0] & 0x7F).ToString();

                // Low-byte bit 7 clear selects Open and set selects Close; this is the same bit
                // CommToAdvanced writes from onoff.
                if (arr[7] == false)
                {
                    radioButton_Open.Checked = true;
                }
                else
                {
                    radioButton_Close.Checked = true;
                }

                // High-byte bit 6 set selects Breakup; CommToAdvanced writes this bit from regEN.
                if (arr[14] == true)
                {
                    radioButton_Breakup.Checked = true;
                }
                else
                {
                    radioButton_tradition.Checked = true;
                }

                // Bits 8 and 9 hold the threshold code that CommToAdvanced writes: 1 for 0.43x, 2
                // for 0.53x, 3 for 0.73x and 0 for Disable. For 0x4381 both bits are set, which
                // gives 0.73xVDD, and with bits 7 and 14 also set the buttons show Close and
                // Breakup with gain 1.
                if (arr[8] == true && arr[9] == true)
                {
                    radioButton_R73x.Checked = true;
                }
                else if (arr[8] == true && arr[9] == false)
                {
                    radioButton_R43x.Checked = true;
                }
                else if (arr[8] == false && arr[9] == true)
                {
                    radioButton_R53x.Checked = true;
                }
                else
                {
                    radioButton_R0x.Checked = true;
                }
            }
            // Green and blue decode only the gain and the threshold.
            if (registerType == ERegisterType.greenRegister)
            {
                numericUpDown_GreenHigh.Value = registerArray[1];
                numericUpDown_GreenLow.Value = registerArray[0];
                hScrollBar_GGain.Value = (registerArray[0] & 0x7F);
                floatNumberTextbox_GreenGain.Text = (registerArray[0] & 0x7F).ToString();

                if (arr[8] == true && arr[9] == true)
                {
                    radioButton_G73x.Checked = true;
                }
                else if (arr[8] == true && arr[9] == false)
                {
                    radioButton_G43x.Checked = true;
                }
                else if (arr[8] == false && arr[9] == true)
                {
                    radioButton_G53x.Checked = true;
                }
                else
                {
                    radioButton_G0x.Checked = true;
                }
            }
            if (registerType == ERegisterType.blueRegister)
            {
                numericUpDown_BlueHigh.Value = registerArray[1];
                numericUpDown_BlueLow.Value = registerArray[0];
                hScrollBar_BGain.Value = (registerArray[0] & 0x7F);
                floatNumberTextbox_BlueGain.Text = (registerArray[0] & 0x7F).ToString();

                if (arr[8] == true && arr[9] == true)
                {
                    radioButton_B73x.Checked = true;
                }
                else if (arr[8] == true && arr[9] == false)
                {
                    radioButton_B43x.Checked = true;
                }
                else if (arr[8] == false && arr[9] == true)
                {
                    radioButton_B53x.Checked = true;
                }
                else
                {
                    radioButton_B0x.Checked = true;
                }
            }
        }

        /// <summary>
        /// 发送扩展数据
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // Without a proxy or a port name the click does nothing and shows no message.
            if (_serverProxy == null || _selectedPortName == null)
            {
                return;
            }

            // The bytes go low then high for red, green and blue in turn.
            byte[] data = new byte[6];
            data[0] = (byte)this.numericUpDown_RedLow.Value;
            data[1] = (byte)this.numericUpDown_RedHigh.Value;
            data[2] = (byte)this.numericUpDown_GreenLow.Value;
            data[3] = (byte)this.numericUpDown_GreenHigh.Value;
            data[4] = (byte)this.numericUpDown_BlueLow.Value;
            data[5] = (byte)this.numericUpDown_BlueHigh.Value;

            // Addressed to the broadcast sender, port and scan board addresses; the tag
            // "SetConfigRegister" is what the completion handler checks before it reports success.
            PackageRequestWriteData request =
                TGProtocolParser.WriteFirstGroupRegistorRGBGain(_selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", false,
                                                data, null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(request);

        }

        /// <summary>
        /// 发送扩展数据完成事件
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion may arrive on another thread, so the handler re-enters itself through
            // Invoke on the UI thread before it shows a message box.
            if (!InvokeRequired)
            {
                string message = string.Empty;
                // Success requires all three: ack code 0, CommResults.Ok and PackageResults.ok;
                // anything else reports failure.
                if (e.Request.AckCode == 0
                    && e.Request.CommResult == CommResults.Ok
                    && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetConfigRegister")
                    {
                        // Falls back to built-in text when the language table has no entry for the
                        // key.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out message))
                        {
                            message = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK,
                                                              MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out message))
                    {
                        message = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK,
                                                          MessageBoxIconType.Warning);
                }
            }
            else
            {
                CompletePackageRequestEventHandler method =
                    new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(method, new object[] { sender, e });
            }

        }

        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (isOk)
            {
                this.CommToAdvanced();
            }
        }

        private void CommChanged(object sender, EventArgs e)
        {
            // A radio switch raises CheckedChanged for both the old and the new button, so this
            // recomputes twice and the second pass sees the final selection.
            if (isOk)
            {
                this.CommToAdvanced();
            }
        }

        private void CommToAdvanced()
        {
            lock (locker)
            {
                // regEN is 1 unless tradition is checked, and onoff is 1 unless Open is checked,
                // so when neither button of a pair is checked the bit is set.
                int regEN = this.radioButton_tradition.Checked ? 0x0 : 0x1;
                int onoff = this.radioButton_Open.Checked ? 0x0 : 0x1;
                this.floatNumberTextbox_RedGain.Text = this.hScrollBar_RGain.Value.ToString();
                // Adds the on/off flag as bit 7 above the 0-127 gain; gain 5 with Close gives 5 +
                // 128 = 0x85.
                int r = this.hScrollBar_RGain.Value + (onoff << 7);
                int sd1 = 0x0;
                if (this.radioButton_R43x.Checked)
                    sd1 = 0x01;
                else if (this.radioButton_R53x.Checked)
                    sd1 = 0x02;
                else if (this.radioButton_R73x.Checked)
                    sd1 = 0x03;
                else
                    sd1 = 0x0;
                // Keeps bits 2-5 and 7 of the stored high byte, puts the threshold code in bits
                // 0-1 and puts regEN in bit 6. With stored 0x4381: 0x43 & 0xFC = 0x40, adding sd1
                // = 1 gives 0x41, & 0xBF gives 0x01, and regEN = 1 makes 0x41.
                int rh = ((sd1 + ((ExtendProperty.RedRegValueConfigFirst >> 8) & 0xFC)) & 0xBF) + (regEN << 6);
                this.numericUpDown_RedHigh.Value = rh;
                // Both results stay within the numeric fields' 0-255 range.
                this.numericUpDown_RedLow.Value = r;

                this.floatNumberTextbox_GreenGain.Text = this.hScrollBar_GGain.Value.ToString();
                int g = this.hScrollBar_GGain.Value + (onoff << 7);
                int sd2 = 0x0;
                if (this.radioButton_G43x.Checked)
                    sd2 = 0x01;
                else if (this.radioButton_G53x.Checked)
                    sd2 = 0x02;
                else if (this.radioButton_G73x.Checked)
                    sd2 = 0x03;
                else
                    sd2 = 0x00;
                // Same layout as red, keeping the other bits of the stored green high byte.
                int gh = ((sd2 + ((ExtendProperty.GreenRegValueConfigFirst >> 8) & 0xFC)) & 0xBF) + (regEN << 6);
                this.numericUpDown_GreenHigh.Value = gh;
                this.numericUpDown_GreenLow.Value = g;

                this.floatNumberTextbox_BlueGain.Text = this.hScrollBar_BGain.Value.ToString();
                int b = this.hScrollBar_BGain.Value + (onoff << 7);
                int sd3 = 0x0;
                if (this.radioButton_B43x.Checked)
                    sd3 = 0x01;
                else if (this.radioButton_B53x.Checked)
                    sd3 = 0x02;
                else if (this.radioButton_B73x.Checked)
                    sd3 = 0x03;
                else
                    sd3 = 0x0;
                // Same layout as red, keeping the other bits of the stored blue high byte.
                int bh = ((sd3 + ((ExtendProperty.BlueRegValueConfigFirst >> 8) & 0xFC)) & 0xBF) + (regEN << 6);
                this.numericUpDown_BlueHigh.Value = bh;
                this.numericUpDown_BlueLow.Value = b;
            }
        }

        private void UC_IT1505Extend_VisibleChanged(object sender, EventArgs e)
        {
            // The flag is set on every visibility change, hiding included, but only the first
            // change has any effect.
            isOk = true;
        }
    }
}
