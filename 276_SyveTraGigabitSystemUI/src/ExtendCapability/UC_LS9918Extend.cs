/*
 * A panel that edits one scan board's LS9918 settings and keeps two copies of them in step. On
 * load, initilize fills the controls from ScanBdProp.LS9918Data and then copies that data into the
 * working copy held by _ls9918Secial. Each control handler writes its new value into the working
 * copy and calls the matching Update method on _ls9918Secial. The six jump buttons also send the
 * working PmData straight to every scan board through ServerProxy. ApplyData, or a change of the
 * elimination-mode combo, copies the working copy back into ScanBdProp.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.LS9918Caculater;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_LS9918Extend : UserControl
    {
        /// <summary>
        /// Source and destination of the LS9918 data. It must be set before the control loads, or
        /// initilize leaves the controls empty.
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        /// <summary>
        /// Channel for the jump buttons' writes. If it is null, SendScanner_PM quietly drops the
        /// request.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }

        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }
        /// <summary>
        /// Port name passed to the protocol builder. A null value also stops SendScanner_PM from
        /// sending.
        /// </summary>
        private string _selectedPortName;
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        public UC_LS9918Extend()
        {
            InitializeComponent();
        }
        /// <summary>
        /// True while initilize is filling controls. Every change handler checks it and returns
        /// early, so values loaded from the board are not written back or recomputed as if the user
        /// had changed them.
        /// </summary>
        private bool _isChangeValue = false;
        /// <summary>
        /// Working copy of the parameters together with the calculator that derives PmData from
        /// them.
        /// </summary>
        public LS9918SpecialParamterCaculate _ls9918Secial = new LS9918SpecialParamterCaculate();

        /// <summary>
        /// Reapplies the three jump values shown, lets Initailize recompute, then copies the
        /// working data into ScanBdProp. ScanBdProp must be non-null, and all three jump boxes must
        /// hold integers.
        /// </summary>
        public void ApplyData()
        {
            SetRGBJump();
            _ls9918Secial.Initailize();
            _ls9918Secial.ls9918Data.CopyTo(_scanBdProp.LS9918Data);
        }
        private void SetRGBJump()
        {
            // The jump boxes are disabled and only initilize or the buttons fill them. Until then
            // their text is empty, and Convert.ToInt32 throws FormatException.
            int redJump = Convert.ToInt32(textBox_redJump.Text);
            int greenJump = Convert.ToInt32(textBox_greenJump.Text);
            int blueJump = Convert.ToInt32(textBox_blueJump.Text);
            // The first argument selects the channel: 0 for red, 1 for green, 2 for blue. The same
            // mapping is used in the button handlers.
            _ls9918Secial.FixedJump(0, redJump);
            _ls9918Secial.FixedJump(1, greenJump);
            _ls9918Secial.FixedJump(2, blueJump);
        }
        /// <summary>
        /// Pushes ScanBdProp.LS9918Data into the controls, then copies it into the working data so
        /// both start out equal. With no ScanBdProp, nothing is loaded and the working data keeps
        /// its previous contents.
        /// </summary>
        public void initilize()
        {
            _isChangeValue = true;
            if (ScanBdProp != null)
            {
                textBox_redJump.Text = _scanBdProp.LS9918Data.RedJump.ToString();
                textBox_greenJump.Text = _scanBdProp.LS9918Data.GreenJump.ToString();
                textBox_blueJump.Text = _scanBdProp.LS9918Data.BlueJump.ToString();
                textBox_Conpensate.Text = _scanBdProp.LS9918Data.CompensateValue.ToString();
                textBox_minPulse.Text = _scanBdProp.LS9918Data.MinWidth.ToString();
                // A stored zero leaves the control's current value in place instead of writing 0.
                // The same rule applies to ShadowZone, RowShadow and ShadowThree.
                if (_scanBdProp.LS9918Data.ClockPhase > 0)
                {
                    numericUpDown_Conpensate.Value = _scanBdProp.LS9918Data.ClockPhase;
                }
                if (_scanBdProp.LS9918Data.ShadowZone > 0)
                {
                    numericUpDown_shadow.Value = _scanBdProp.LS9918Data.ShadowZone;
                }
                if(_scanBdProp.LS9918Data.RowShadow > 0)
                {
                    numericUpDown_LineShadow.Value = _scanBdProp.LS9918Data.RowShadow;
                }
                // These values are assigned without a range check. A NumericUpDown throws
                // ArgumentOutOfRangeException for a value outside its Minimum..Maximum, for
                // example a FirstLine above 15 or a phase above 7.
                numericUpDown_FirstLine.Value = _scanBdProp.LS9918Data.FirstLine;
                numericUpDown_RDataPhase.Value = _scanBdProp.LS9918Data.RDataPhase;
                numericUpDown_GDataPhase.Value = _scanBdProp.LS9918Data.GDataPhase;
                numericUpDown_BDataPhase.Value = _scanBdProp.LS9918Data.BDataPhase;
                
                numericUpDown_LineCharge.Value = _scanBdProp.LS9918Data.LineCharge;
                if (_scanBdProp.LS9918Data.ShadowThree > 0)
                {
                    numericUpDown_ShadowThree.Value = _scanBdProp.LS9918Data.ShadowThree;
                }
                // The list is rebuilt on each call, so repeated initilize calls do not duplicate
                // entries.
                comboBox_mode.Items.Clear();
                foreach (string str in _scanBdProp.LS9918Data.ModeList)
                {
                    comboBox_mode.Items.Add(str);
                }

                checkBox_HighEffective.Checked = _scanBdProp.LS9918Data.IsLineShadowOK;
                // The stored index selects one of the four combo items (0 Enhanced, 1 Close, 2
                // Default, 3 Weaken). Any index outside -1..3 throws.
                comboBoxWithTooltip_label_EliminateModle.SelectedIndex = _scanBdProp.LS9918Data.SelectRowSwitch;
                // Select32Port is treated as a flag: exactly 1 means checked, and any other number
                // means unchecked.
                if(_scanBdProp.LS9918Data.Select32Port== 1)
                {
                    checkBox_32Port.Checked = true;
                }
                else
                {
                    checkBox_32Port.Checked = false;
                }
                // Copied only after the controls are filled, so the working data matches what is
                // displayed.
                _scanBdProp.LS9918Data.CopyTo(_ls9918Secial.ls9918Data);
            }
            // Reset even when ScanBdProp was null, so later user edits are handled again.
            _isChangeValue = false;
        }
        /// <summary>
        /// Adds one to the red jump. Example: the text is "5", so 6 is stored in RedJump, passed to
        /// FixedJump(0, 6), and the recomputed PmData is sent with the tag "SetJump". The text box
        /// is updated afterwards, whether or not a send happened.
        /// </summary>
        private void crystalButton_redJumpRight_Click(object sender, EventArgs e)
        {
            int redJump = Convert.ToInt32(textBox_redJump.Text);
            redJump++;
            if (_ls9918Secial != null)
            {
                _ls9918Secial.ls9918Data.RedJump = redJump;
                _ls9918Secial.FixedJump(0, redJump);
                // The send is asynchronous; its outcome arrives later in CompleteRequestDealing.
                SendScanner_PM(_ls9918Secial.ls9918Data.PmData, "SetJump");
            }
            textBox_redJump.Text = redJump.ToString();
        }

        /// <summary>
        /// Same as the red right button, but subtracts one. Nothing here stops the value from going
        /// below zero.
        /// </summary>
        private void crystalButton_redJumpLeft_Click(object sender, EventArgs e)
        {
            int redJump = Convert.ToInt32(textBox_redJump.Text);
            redJump--;
            if (_ls9918Secial != null)
            {
                _ls9918Secial.ls9918Data.RedJump = redJump;
                _ls9918Secial.FixedJump(0, redJump);
                SendScanner_PM(_ls9918Secial.ls9918Data.PmData, "SetJump");
            }
            textBox_redJump.Text = redJump.ToString();
        }

        /// <summary>
        /// Green counterpart of the red right button, using channel 1.
        /// </summary>
        private void crystalButton_greenJumpRight_Click(object sender, EventArgs e)
        {
            int greenJump = Convert.ToInt32(textBox_greenJump.Text);
            greenJump++;
            if (_ls9918Secial != null)
            {
                _ls9918Secial.ls9918Data.GreenJump = greenJump;
                _ls9918Secial.FixedJump(1, greenJump);
                SendScanner_PM(_ls9918Secial.ls9918Data.PmData, "SetJump");
            }
            textBox_greenJump.Text = greenJump.ToString();
        }
        /// <summary>
        /// Green counterpart of the red left button, using channel 1.
        /// </summary>
        private void crystalButton_greenJumpLeft_Click(object sender, EventArgs e)
        {
            int greenJump = Convert.ToInt32(textBox_greenJump.Text);
            greenJump--;
            if (_ls9918Secial != null)
            {
                _ls9918Secial.ls9918Data.GreenJump = greenJump;
                _ls9918Secial.FixedJump(1, greenJump);
                SendScanner_PM(_ls9918Secial.ls9918Data.PmData, "SetJump");
            }
            textBox_greenJump.Text = greenJump.ToString();
        }

        /// <summary>
        /// Blue counterpart of the red right button, using channel 2.
        /// </summary>
        private void crystalButton_blueJumpRight_Click(object sender, EventArgs e)
        {
            int blueJump = Convert.ToInt32(textBox_blueJump.Text);
            blueJump++;
            if (_ls9918Secial != null)
            {
                _ls9918Secial.ls9918Data.BlueJump = blueJump;
                _ls9918Secial.FixedJump(2, blueJump);
                SendScanner_PM(_ls9918Secial.ls9918Data.PmData, "SetJump");
            }
            textBox_blueJump.Text = blueJump.ToString();
        }

        /// <summary>
        /// Blue counterpart of the red left button, using channel 2.
        /// </summary>
        private void crystalButton_blueJumpLeft_Click(object sender, EventArgs e)
        {
            int blueJump = Convert.ToInt32(textBox_blueJump.Text);
            blueJump--;
            if (_ls9918Secial != null)
            {
                _ls9918Secial.ls9918Data.BlueJump = blueJump;
                _ls9918Secial.FixedJump(2, blueJump);
                SendScanner_PM(_ls9918Secial.ls9918Data.PmData, "SetJump");
            }
            textBox_blueJump.Text = blueJump.ToString();
        }

        private void textBox_Conpensate_TextChanged(object sender, EventArgs e)
        {
            if ((_ls9918Secial == null) || (_isChangeValue == true))
            {
                return;
            }
            // An empty box is skipped so that clearing the field while typing does not throw;
            // other non-numeric text is ignored until it parses.
            if (textBox_Conpensate.Text == "")
            {
                return;
            }
            double conpensateValue;
            if (!double.TryParse(textBox_Conpensate.Text, out conpensateValue))
            {
                return;
            }
            // Runs on every keystroke that leaves a parseable number. For example, typing "60"
            // calls UpdateConpensate twice, first with 6 and then with 60.
            _ls9918Secial.ls9918Data.CompensateValue = conpensateValue;
            _ls9918Secial.UpdateConpensate(conpensateValue);
   
        }

        /// <summary>
        /// Same pattern as the compensation box, but parses an int. Empty or non-integer text
        /// leaves the working MinWidth unchanged.
        /// </summary>
        private void textBox_minPulse_TextChanged(object sender, EventArgs e)
        {
            if ((_ls9918Secial == null) || (_isChangeValue == true))
            {
                return;
            }
            if (textBox_minPulse.Text == "")
            {
                return;
            }
            int minPulse;
            if (!int.TryParse(textBox_minPulse.Text, out minPulse))
            {
                return;
            }
            _ls9918Secial.ls9918Data.MinWidth = minPulse;
            _ls9918Secial.UpdateMinPlus(minPulse);
        }

        /// <summary>
        /// Despite its name, this control is the clock-phase field, limited to 0..31 by the
        /// designer. Its value goes into ClockPhase.
        /// </summary>
        private void numericUpDown_Conpensate_ValueChanged(object sender, EventArgs e)
        {
            if ((_ls9918Secial == null) || (_isChangeValue == true))
            {
                return;
            }
            int clockPhase = (int)numericUpDown_Conpensate.Value;
            _ls9918Secial.ls9918Data.ClockPhase = clockPhase;

            _ls9918Secial.UpdateClockPhase(clockPhase);
        }

        /// <summary>
        /// Designer range 0..31. Each change is stored and then passed to UpdateShadowZone.
        /// </summary>
        private void numericUpDown_shadow_ValueChanged(object sender, EventArgs e)
        {
            if ((_ls9918Secial == null) || (_isChangeValue == true))
            {
                return;
            }
            int shadowValue = (int)numericUpDown_shadow.Value;
            _ls9918Secial.ls9918Data.ShadowZone = shadowValue;

            _ls9918Secial.UpdateShadowZone(shadowValue);
        }

        /// <summary>
        /// Row shadow, designer range 0..31.
        /// </summary>
        private void numericUpDown_LineShadow_ValueChanged(object sender, EventArgs e)
        {
            if ((_ls9918Secial == null) || (_isChangeValue == true))
            {
                return;
            }
            int lineShadow = (int)numericUpDown_LineShadow.Value;
            _ls9918Secial.ls9918Data.RowShadow = lineShadow;
            _ls9918Secial.UpdateRowShadow(lineShadow);
        }

        /// <summary>
        /// The upper limit depends on the elimination mode: 1023 for Default, 28 for any other
        /// mode.
        /// </summary>
        private void numericUpDown_LineCharge_ValueChanged(object sender, EventArgs e)
        {
            if ((_ls9918Secial == null) || (_isChangeValue == true))
            {
                return;
            }
            int lineCharge = (int)numericUpDown_LineCharge.Value;
            _ls9918Secial.ls9918Data.LineCharge = lineCharge;
            _ls9918Secial.UpdateLineCharge(lineCharge);
        }

        /// <summary>
        /// Designer range 0..29.
        /// </summary>
        private void numericUpDown_ShadowThree_ValueChanged(object sender, EventArgs e)
        {
            if ((_ls9918Secial == null) || (_isChangeValue == true))
            {
                return;
            }
            int shadowThree = (int)numericUpDown_ShadowThree.Value;
            _ls9918Secial.ls9918Data.ShadowThree = shadowThree;
            _ls9918Secial.UpdateShadowThree(shadowThree);
        }

        /// <summary>
        /// This combo and its label are hidden by the designer. initilize fills it from ModeList
        /// but never selects an item.
        /// </summary>
        private void comboBox_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((_ls9918Secial == null) || (_isChangeValue == true))
            {
                return;
            }
            int modeValue = comboBox_mode.SelectedIndex;
            _ls9918Secial.ls9918Data.ModeValue = modeValue;
            _ls9918Secial.UpdateModeValue(modeValue);
        }

        /// <summary>
        /// Loading reads ScanBdProp, so the owner must set it before the control is shown.
        /// </summary>
        private void UC_LS9918Extend_Load(object sender, EventArgs e)
        {
            initilize();
        }
        /// <summary>
        /// Builds a PM write addressed to the broadcast sender, port and scan-board addresses, so
        /// every scan board behind SelectedPortName receives the same data.
        /// </summary>
        private void SendScanner_PM(byte[] data,string tag)
        {
            if ((_serverProxy == null) || ((this.SelectedPortName == null)))
                return;
            PackageRequestWriteData requestWriteData = TGProtocolParser.SetScanner_DMPM(SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, data, null,
                new CompletePackageRequestEventHandler(CompleteRequestDealing));
            //向lct服务器发送一个扫描板配置的请求
            _serverProxy.SendRequestWriteData(requestWriteData);
        }
        /// <summary>
        /// Never assigned here, so the language lookups below receive null and fall back to the
        /// built-in text when no string is found.
        /// </summary>
        private Hashtable _hsTable = null;
        /// <summary> 数据返回事件 </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // The reply may arrive on a worker thread. The else branch re-enters this method on
            // the UI thread through Invoke before any control or message box is touched.
            if (!this.InvokeRequired)
            {
                string messageInfo = string.Empty;
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.Successful) &&
                    (e.Request.PackResult == PackageResults.ok))
                {
                    // On success, a message appears only for requests tagged "SendScanner_PM". Any
                    // failure shows the error box whatever the tag.
                    switch (e.Request.Tag)
                    {
                        case "SendScanner_PM":
                            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out messageInfo))
                            {
                                messageInfo = "发送成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, messageInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                            break;
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out messageInfo))
                    {
                        messageInfo = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, messageInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                var RD = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(RD, new object[] { sender, e });//解决跨线程访问winform控件错误
            }
        }

        /// <summary>
        /// Besides storing the mode, this reloads the whole panel. The mode changes the LineCharge
        /// range and, through Initailize, may recompute other values.
        /// </summary>
        private void comboBoxWithTooltip_label_EliminateModle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((_ls9918Secial == null) || (_isChangeValue == true))
            {
                return;
            }
            int modeValue = comboBoxWithTooltip_label_EliminateModle.SelectedIndex;
            if(modeValue==2)
            {
                label_LineCharge.Text = "(0~1023)";
                // Lowering Maximum below the current value makes NumericUpDown clamp Value and
                // raise ValueChanged. For example, going from Default with 500 to Close clamps the
                // value to 28, and because _isChangeValue is false the LineCharge handler stores
                // 28 first.
                numericUpDown_LineCharge.Maximum = 1023;
            }
            else
            {
                label_LineCharge.Text = "(0~28)";
                numericUpDown_LineCharge.Maximum = 28;
            }
            _ls9918Secial.ls9918Data.SelectRowSwitch = modeValue;
            _ls9918Secial.UpdateIsRowSwitch(modeValue);
            // Recomputes with the new mode before the result is copied into ScanBdProp. This line
            // dereferences _scanBdProp, so ScanBdProp must be set here.
            _ls9918Secial.Initailize();
            _ls9918Secial.ls9918Data.CopyTo(_scanBdProp.LS9918Data);
            // Refreshes every control from the updated ScanBdProp with the handlers muted, then
            // copies the data back into the working copy.
            this.initilize();
        }

        /// <summary>
        /// Stores the checkbox state in IsLineShadowOK, then calls UpdateIsLineShadowOK with it.
        /// </summary>
        private void checkBox_HighEffective_CheckedChanged(object sender, EventArgs e)
        {
            if ((_ls9918Secial == null) || (_isChangeValue == true))
            {
                return;
            }
            _ls9918Secial.ls9918Data.IsLineShadowOK = checkBox_HighEffective.Checked;
            _ls9918Secial.UpdateIsLineShadowOK(checkBox_HighEffective.Checked);
        }

        private void checkBox_32Port_CheckedChanged(object sender, EventArgs e)
        {
            if ((_ls9918Secial == null) || (_isChangeValue == true))
            {
                return;
            }
            // Encodes the checkbox as 1 for checked and 0 for unchecked, the same flag that
            // initilize reads back.
            int portNumber = 0;
            if (checkBox_32Port.Checked)
            {
                portNumber = 1;
            }
            _ls9918Secial.ls9918Data.Select32Port = portNumber;
            _ls9918Secial.Update32Port(portNumber);
        }

        /// <summary>
        /// Designer range 0..15.
        /// </summary>
        private void numericUpDown_FirstLine_ValueChanged(object sender, EventArgs e)
        {
            if ((_ls9918Secial == null) || (_isChangeValue == true))
            {
                return;
            }
            int firstLine = (int)numericUpDown_FirstLine.Value;
            _ls9918Secial.ls9918Data.FirstLine = firstLine;

            _ls9918Secial.UpdateFirstLine(firstLine);
        }

        /// <summary>
        /// All three phases are read and sent together, whichever one changed. For example, setting
        /// G to 3 while R is 1 and B is 0 calls UpdateDataPhase(1, 3, 0).
        /// </summary>
        private void SetDataPhaseValue()
        {
            int rDataPhase = (int)numericUpDown_RDataPhase.Value;
            int gDataPhase = (int)numericUpDown_GDataPhase.Value;
            int bDataPhase = (int)numericUpDown_BDataPhase.Value;
            _ls9918Secial.ls9918Data.RDataPhase = rDataPhase;
            _ls9918Secial.ls9918Data.GDataPhase = gDataPhase;
            _ls9918Secial.ls9918Data.BDataPhase = bDataPhase;
            _ls9918Secial.UpdateDataPhase(rDataPhase, gDataPhase, bDataPhase);
        }

        /// <summary>
        /// The R, G and B handlers differ only in which control raises them; each one delegates to
        /// SetDataPhaseValue.
        /// </summary>
        private void numericUpDown_RDataPhase_ValueChanged(object sender, EventArgs e)
        {
            if ((_ls9918Secial == null) || (_isChangeValue == true))
            {
                return;
            }
            SetDataPhaseValue();
        }

        private void numericUpDown_GDataPhase_ValueChanged(object sender, EventArgs e)
        {
            if ((_ls9918Secial == null) || (_isChangeValue == true))
            {
                return;
            }
            SetDataPhaseValue();
        }

        private void numericUpDown_BDataPhase_ValueChanged(object sender, EventArgs e)
        {
            if ((_ls9918Secial == null) || (_isChangeValue == true))
            {
                return;
            }
            SetDataPhaseValue();
        }
    }
}
