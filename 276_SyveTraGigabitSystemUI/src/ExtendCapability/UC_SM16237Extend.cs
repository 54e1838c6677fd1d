/*
 * A WinForms user control that edits the extended register settings and per-colour current gain of
 * a scan-board driver chip, and broadcasts them to every sender, port and scan board. Values flow
 * from the numeric controls, gain scroll bars and hexadecimal text boxes into ExtendProperty. From
 * there they are copied into the chip property of ScanBdProp, turned into register bytes by a
 * config object from ChipRegistorConfigFactory, and sent through ServerProxy. ScanBdProp,
 * ServerProxy and SelectedPortName must be set before the Load event, which builds the percentage
 * table that every gain label reads. The SetConfig button starts a chain of requests in which each
 * success callback, picked by the request tag, sends the next step; the Send button reports
 * through a separate callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Nova.Control;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    // The command template (Global.AsyncCommandTemplateMethod) takes Nova.Lct.Framework.Common results, not the correction ResultData of SyveTra.GigabitSystem.UI.
    using ResultData = Nova.Lct.Framework.Common.ResultData;
    /// <summary>
    /// Holds all editing and sending logic; the designer part (InitializeComponent and the control
    /// fields) is at the bottom of the class. Most sends are queued requests whose outcome arrives
    /// later in CompleteRequestDealing or CompleteRequestSendExtendData, which check InvokeRequired
    /// because they may be called off the UI thread.
    /// </summary>
    public class UC_SM16237Extend : UserControl
    {
        /// <summary>
        /// Helper that receives the same scan-board property, proxy and port name through the three
        /// setters below. It is told the new checkbox_SetConfig state each time that box changes,
        /// once the second-group text boxes hold values.
        /// </summary>
        private readonly BadPointEnToHW _badPointEnToHW = new BadPointEnToHW();

        /// <summary>
        /// Working copy of the extended settings. InitPar binds the twelve numeric controls to this
        /// instance. GetScanBordData, GetConfigData and SendFirstErrPoint copy it into the chip
        /// property of ScanBdProp before any register bytes are built.
        /// </summary>
        private ChipSM16237ExtendProperty _extendProperty = new ChipSM16237ExtendProperty();

        /// <summary>
        /// Language table taken from Form_LEDScreenConfig in the Load handler. Every message and
        /// caption looks its key up here and uses a built-in Chinese text when the lookup returns
        /// false.
        /// </summary>
        private Hashtable _hsTable;

        /// <summary>
        /// Set by the mode button so EnabledControl and GetConfigData can tell a user toggle from
        /// the first call made in Load. It is cleared only when leaving advanced mode, after
        /// GetFormToBytes has decoded the hex boxes back.
        /// </summary>
        private bool _isClick;

        /// <summary>
        /// Backing field for ScanBdProp. It must be assigned before Load, because Load,
        /// GetScanBordData and SendErrorPoint read its members directly.
        /// </summary>
        private ScanBoardProperty _scanBdProp;

        /// <summary>
        /// Proxy that carries every write request; also handed to _badPointEnToHW.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;

        /// <summary>
        /// Port name placed in each request; also forwarded to _badPointEnToHW.
        /// </summary>
        private string _selectedPortName;
        /// <summary>
        /// Maps a gain step from 0 to 31 (the range of every gain scroll bar) to the percentage
        /// text shown beside the bar. GetCurrentStep rebuilds it, and every scroll handler indexes
        /// it directly, so it must be filled before any handler runs.
        /// </summary>
        private Dictionary<int, string> currrentDic = new Dictionary<int, string>();

        /// <summary>
        /// Only builds the child controls. No data is loaded until the Load event, after the caller
        /// has set the properties below.
        /// </summary>
        public UC_SM16237Extend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replacing the instance after Load leaves the InitPar bindings on the old object, while
        /// GetValue and the send paths use the new one.
        /// </summary>
        public ChipSM16237ExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }

        /// <summary>
        /// On read, if any of the three gains exceeds 31, all three are shifted right by 3 (divided
        /// by 8) and the stored values are overwritten, so later reads see the scaled numbers.
        /// Example: red 248, green 200 and blue 16 become 31, 25 and 2.
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get
            {
                if (null != this._scanBdProp)
                {
                    if (_scanBdProp.RedGain > 31 || _scanBdProp.GreenGain > 31 || _scanBdProp.BlueGain > 31)
                    {
                        _scanBdProp.RedGain = (_scanBdProp.RedGain >> 3);
                        _scanBdProp.GreenGain = (_scanBdProp.GreenGain >> 3);
                        _scanBdProp.BlueGain = (_scanBdProp.BlueGain >> 3);
                    }
                }
                return this._scanBdProp;
            }
            set
            {
                // The setter gives _badPointEnToHW this same object, so both work on one instance.
                this._scanBdProp = value;
                this._badPointEnToHW.ScanBdProp = this._scanBdProp;
            }
        }

        public ILCTServerBaseProxy ServerProxy
        {
            get { return this._serverProxy; }
            set
            {
                this._serverProxy = value;
                this._badPointEnToHW.ServerProxy = this._serverProxy;
            }
        }

        public string SelectedPortName
        {
            get { return this._selectedPortName; }
            set
            {
                this._selectedPortName = value;
                this._badPointEnToHW.SelectedPortName = this._selectedPortName;
            }
        }

        /// <summary>
        /// Fills currrentDic for the 32 gain steps with one of two formulas, chosen by the driver
        /// type. For type 1 it also shows and loads the level combo box. Type 1 is linear, 7 plus 3
        /// per step: step 0 gives about 7, step 23 gives 76 and step 31 gives 100. Other types use
        /// four segments (steps 0–8, 9–16, 17–24 and 25–31) starting near 6.67, 15, 30 and 60, with
        /// growing increments, and end near 100 at step 31.
        /// </summary>
        private void GetCurrentStep(int driverTypePro)
        {
            // Hidden by default; only the type 1 branch shows them again.
            this.label_SwapErrorPoint.Visible = false;
            this.comboBox_SwapErrorPoint.Visible = false;
            string tempStep = string.Empty;
            // Cleared first because Dictionary.Add throws on a key that already exists.
            currrentDic.Clear();
            if (driverTypePro == 1)
            {
                for (int i = 0; i < 32; i++)
                {
                    // The step is computed in double, narrowed to float and then scaled by 100, so
                    // the text can carry float rounding digits.
                    tempStep = ((float)(i * 0.03 + 0.07) * 100f).ToString();
                    this.currrentDic.Add(i, tempStep);
                }
                this.label_SwapErrorPoint.Visible = true;
                this.comboBox_SwapErrorPoint.Visible = true;
                this.comboBox_SwapErrorPoint.Items.Clear();
                // The four levels are steps of the linear table above: 0x1F is step 31 (100), 0x17
                // is 23 (0.69 + 0.07 = 76), 0x10 is 16 (55) and 0x4 is 4 (19). Each label
                // therefore matches the percentage of its step.
                Dictionary<string, ushort> dic = new Dictionary<string, ushort>();
                dic.Add("100%", 0x1F);
                dic.Add("76%", 0x17);
                dic.Add("55%", 0x10);
                dic.Add("19%", 0x4);
                // Bound through a BindingSource so the key text is displayed, while SelectedValue
                // returns the ushort that SendErrorPoint writes as the gain.
                BindingSource bds = new BindingSource();
                bds.DataSource = dic;
                this.comboBox_SwapErrorPoint.DataSource = bds;
                this.comboBox_SwapErrorPoint.DisplayMember = "Key";
                this.comboBox_SwapErrorPoint.ValueMember = "Value";
                bool isFind = false;
                // Reselects the level that SendErrorPoint stored in SwapErrorPoint. A value that
                // matches none of the four levels falls back to index 2.
                foreach (KeyValuePair<string, ushort> var in dic)
                {
                    if (var.Value == this.ExtendProperty.SwapErrorPoint)
                    {
                        this.comboBox_SwapErrorPoint.SelectedItem = var;
                        isFind = true;
                        break;
                    }
                }
                if (!isFind)
                {
                    this.comboBox_SwapErrorPoint.SelectedIndex = 2; ;
                }
                // Type 1 returns here, so the segmented formula below runs only for other driver
                // types.
                return;
            }
            // Worked values: step 8 gives (8×0.0083 + 0.0667)×100 ≈ 13.3, step 9 gives 15, step 17
            // gives 30 and step 25 gives 60.
            for (int i = 0; i < 32; i++)
            {
                if (i <= 8)
                {
                    tempStep = ((i * 0.0083 + 0.0667) * 100).ToString();
                }
                else if (i <= 16)
                {
                    tempStep = (((i - 9) * 0.0167 + 0.15) * 100).ToString();
                }
                else if (i <= 24)
                {
                    tempStep = (((i - 17) * 0.0333 + 0.30) * 100).ToString();
                }
                else
                {
                    tempStep = (((i - 25) * 0.0667 + 0.60) * 100).ToString();
                }
                this.currrentDic.Add(i, tempStep);
            }
        }

        /// <summary>
        /// The Send button path: reads the current UI state and writes both register groups.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }

        /// <summary>
        /// Builds the 16-byte payload for the fixed write address from two 11-byte register images.
        /// Bytes 3 to 10 of reg1 are ORed in place with the same bytes of gain, so the caller's
        /// reg1 array keeps the merged bytes. The payload is reg1[3..10] followed by reg2[3..10],
        /// so both arrays need at least 11 bytes.
        /// </summary>
        private void SendRegDataTo1B00(byte[] reg1, byte[] reg2, byte[] gain)
        {
            for (int i = 3; i <= 10; i++)
            {
                reg1[i] |= gain[i];
            }
            byte[] data = new byte[16];
            Array.Copy(reg1, 3, data, 0, 8);
            Array.Copy(reg2, 3, data, 8, 8);
            // Sent through the async command template, not as a direct request, so its result does
            // not pass through the tag-driven callbacks.
            this.SendRegDataToScanBoard(0x1B000000, "", data);
        }

        /// <summary>
        /// Wraps one broadcast write in Global.AsyncCommandTemplateMethod. The template calls
        /// SendData with the parameter array built here and counts the command as successful when
        /// the returned ReplyPackageResult is Success.
        /// </summary>
        private void SendRegDataToScanBoard(int Addr, string Tag, byte[] Data)
        {
            #region new AsyncCommand
            Global.AsyncCommandTemplateMethod(
                                new object[]
                                {
                                    //下发数据
                                    new List<Func<object[], ResultData>>() { SendData },
                                    //相应命令的描述
                                    new List<string>() { string.Empty },
                                    //成功返回的条件
                                    new Func<ResultData, object[]>(res => new object[] { (res.ReplyPackageResult == ReplyPackageResult.Success) }),
                                    //参数列表
                                    new object[] { _serverProxy, _selectedPortName, Addr, Tag, Data },
                                    //父窗体
                                    this.ParentForm,
                                    //是否同步调用
                                    false
                                },
                                AsyncCommandType.Async);
            #endregion
        }

        /// <summary>
        /// Runs from the command template with the parameter array built in SendRegDataToScanBoard.
        /// Only slots 2 to 4 (address, tag, payload) are read; the proxy and port come from the
        /// fields. The write is broadcast to all senders, ports and scan boards, and a false return
        /// from CommonSendCommand becomes a Fail result prefixed by the tag.
        /// </summary>
        private ResultData SendData(object[] args)
        {
            int Addr = (int)args[2];
            string Tag = (string)args[3];
            byte[] Data = (byte[])args[4];
            return (!CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                           _selectedPortName,
                                           Common.DeviceTypes.ScanBoard,
                                           new ScanBoardPosition()
                                           {
                                               SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                                               PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                                               ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                                           },
                                           Addr, Tag, Data) ?
                new ResultData() { ReplyPackageResult = ReplyPackageResult.Fail, ResultMsg = Tag + ReplyPackageResult.Fail.ToString() } :
                new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = "SendData  " + Tag + " success: " + ReplyPackageResult.Success.ToString() });
        }

        /// <summary>
        /// Binds the twelve numeric controls two ways to the same-named properties of
        /// _extendProperty. It runs once from Load; adding a second binding on the same Value
        /// property would throw.
        /// </summary>
        private void InitPar()
        {
            Binding binding = null;
            // OnPropertyChanged pushes each control change into _extendProperty at once, instead
            // of waiting for validation.
            binding = new Binding("Value", _extendProperty, "RUnderEliminateGhostOne", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_RUnderEliminateGhostOne.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty, "GUnderEliminateGhostOne", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_GUnderEliminateGhostOne.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty, "BUnderEliminateGhostOne", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_BUnderEliminateGhostOne.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty, "RUnderEliminateGhostTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_RUnderEliminateGhostTwo.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty, "GUnderEliminateGhostTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_GUnderEliminateGhostTwo.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty, "BUnderEliminateGhostTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_BUnderEliminateGhostTwo.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty, "ROffsetCompsation", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_ROffsetCompsation.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty, "GOffsetCompsation", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_GOffsetCompsation.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty, "BOffsetCompsation", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_BOffsetCompsation.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty, "RFirstCompsation", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_RFirstCompsation.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty, "GFirstCompsation", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_GFirstCompsation.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty, "BFirstCompsation", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_BFirstCompsation.DataBindings.Add(binding);
        }

        /// <summary>
        /// Sends the extend settings in three writes. First the 16-byte merged payload goes via the
        /// async template. Then the first register mask goes with SetConfigRegister, and the
        /// second-register bytes go with SetConfigRegisterWrite3. Only the Write3 reply leads to
        /// the success message in CompleteRequestSendExtendData.
        /// </summary>
        private void SendExtendData()
        {
            // Refreshes ExtendProperty and the chip property of ScanBdProp from the controls of
            // the current mode before the factory reads them.
            this.GetScanBordData();

            ChipRegistorConfigBase registerConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            // The gains are read through the ScanBdProp getter, so values above 31 are already
            // scaled down by 8 here.
            registerConfig.RedGain = (byte)ScanBdProp.RedGain;
            registerConfig.GreenGain = (byte)ScanBdProp.GreenGain;
            registerConfig.BlueGain = (byte)ScanBdProp.BlueGain;
            registerConfig.VRedGain = (byte)ScanBdProp.VRedGain;
            byte[] mask1 = null;
            byte[] mask2 = null;
            byte[] temp = registerConfig.ToBytesSecondReg();
            registerConfig.GetMask(out mask1);
            // mask2 is another ToBytesSecondReg image, built from the same source as temp.
            mask2 = registerConfig.ToBytesSecondReg();
            // mask1 is changed in place here (its bytes 3 to 10 ORed with temp), and that changed
            // array is what the SetConfigRegister request below carries.
            this.SendRegDataTo1B00(mask1, mask2, temp);

            PackageRequestWriteData request
                 = TGProtocolParser.SetConfigRegister(
                         SelectedPortName,
                         SystemAddress.SENDER_BROADCAST_ADDRESS,
                         SystemAddress.PORT_BROADCAST_ADDRESS,
                         SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                         "SetConfigRegister",
                         false,
                         mask1,
                         null,
                         CompleteRequestSendExtendData);
            this._serverProxy.SendRequestWriteData(request);
            request
                = TGProtocolParser.SetConfigRegisterWrite3(
                        SelectedPortName,
                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                        SystemAddress.PORT_BROADCAST_ADDRESS,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SetConfigRegisterWrite3",
                        false,
                        mask2,
                        null,
                        CompleteRequestSendExtendData);
            this._serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Pulls the settings of the active mode into ExtendProperty and copies them into the chip
        /// property of ScanBdProp. Advanced mode takes the hex text boxes. Otherwise GetConfigData
        /// rebuilds from the numeric controls and gain bars, which also rewrites the hex boxes. If
        /// GetDataFromUI returns false because a box is empty, ExtendProperty keeps its earlier
        /// values and is still copied.
        /// </summary>
        private void GetScanBordData()
        {
            if (ExtendProperty.IsAdvancedMode)
            {
                this.GetDataFromUI();
                this.ExtendProperty.CopyTo(this._scanBdProp.ChipPropey as ChipSM16237ExtendProperty);
            }
            else
            {
                this.GetConfigData();
                this.ExtendProperty.CopyTo(this._scanBdProp.ChipPropey as ChipSM16237ExtendProperty);
            }
        }

        /// <summary>
        /// Combines each colour's high and low hex boxes into a 16-bit register value, high byte
        /// first: high "8a" and low "10" give 0x8A10. Returns false and changes nothing when any of
        /// the three first-group low boxes is empty; only those three boxes are checked.
        /// </summary>
        public bool GetDataFromUI()
        {
            if (string.IsNullOrEmpty(this.textBox_redLowReg.Text) || string.IsNullOrEmpty(this.textBox_greenLowReg.Text) ||
                string.IsNullOrEmpty(this.textBox_blueLowReg.Text))
            {
                return false;
            }
            this.ExtendProperty.RedRegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_redHighReg.Text, 16) << 8) +
                                                                  Convert.ToByte(this.textBox_redLowReg.Text, 16));
            this.ExtendProperty.GreenRegValueConfigFirst =
                (ushort)((Convert.ToByte(this.textBox_greenHighReg.Text, 16) << 8) +
                         Convert.ToByte(this.textBox_greenLowReg.Text, 16));
            this.ExtendProperty.BlueRegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_blueHighReg.Text, 16) << 8) +
                                                                   Convert.ToByte(this.textBox_blueLowReg.Text, 16));
            // VRed registers always copy red; no control edits them separately.
            this.ExtendProperty.VRedRegValueConfigFirst = this.ExtendProperty.RedRegValueConfigFirst;
            this.ExtendProperty.RedRegValueConfigSecond = (ushort)((Convert.ToByte(this.textBox_redHighRegs.Text, 16) << 8) +
                                                                   Convert.ToByte(this.textBox_redLowRegs.Text, 16));
            this.ExtendProperty.GreenRegValueConfigSecond =
                (ushort)((Convert.ToByte(this.textBox_greenHighRegs.Text, 16) << 8) +
                         Convert.ToByte(this.textBox_greenLowRegs.Text, 16));
            this.ExtendProperty.BlueRegValueConfigSecond =
                (ushort)((Convert.ToByte(this.textBox_blueHighRegs.Text, 16) << 8) +
                         Convert.ToByte(this.textBox_blueLowRegs.Text, 16));
            this.ExtendProperty.VRedRegValueConfigSecond = this.ExtendProperty.RedRegValueConfigSecond;
            return true;
        }

        /// <summary>
        /// Decodes the hex text boxes back into settings when leaving advanced mode. Each group
        /// becomes an 11-byte image: chip type at index 0, each colour's low byte before its high
        /// byte at 3–8, and red repeated at 9–10. This is the same layout Initialize reads from.
        /// The register config parses both images, and its decoded settings and gains are copied
        /// back into ExtendProperty and ScanBdProp.
        /// </summary>
        public void GetFormToBytes()
        {
            byte[] firstByte = new byte[11];
            byte[] secondByte = new byte[11];
            // Index 0 carries the driver chip type; indices 1 and 2 stay zero.
            firstByte[0] = (byte)this.ScanBdProp.StandardLedModuleProp.DriverChipType;
            firstByte[3] = Convert.ToByte(this.textBox_redLowReg.Text, 16);
            firstByte[4] = Convert.ToByte(this.textBox_redHighReg.Text, 16);
            firstByte[5] = Convert.ToByte(this.textBox_greenLowReg.Text, 16);
            firstByte[6] = Convert.ToByte(this.textBox_greenHighReg.Text, 16);
            firstByte[7] = Convert.ToByte(this.textBox_blueLowReg.Text, 16);
            firstByte[8] = Convert.ToByte(this.textBox_blueHighReg.Text, 16);
            firstByte[9] = Convert.ToByte(this.textBox_redLowReg.Text, 16);
            firstByte[10] = Convert.ToByte(this.textBox_redHighReg.Text, 16);
            secondByte[0] = (byte)this.ScanBdProp.StandardLedModuleProp.DriverChipType;
            secondByte[3] = Convert.ToByte(this.textBox_redLowRegs.Text, 16);
            secondByte[4] = Convert.ToByte(this.textBox_redHighRegs.Text, 16);
            secondByte[5] = Convert.ToByte(this.textBox_greenLowRegs.Text, 16);
            secondByte[6] = Convert.ToByte(this.textBox_greenHighRegs.Text, 16);
            secondByte[7] = Convert.ToByte(this.textBox_blueLowRegs.Text, 16);
            secondByte[8] = Convert.ToByte(this.textBox_blueHighRegs.Text, 16);
            secondByte[9] = Convert.ToByte(this.textBox_redLowRegs.Text, 16);
            secondByte[10] = Convert.ToByte(this.textBox_redHighRegs.Text, 16);
            // Built from Clone() rather than ScanBdProp itself; the live object receives only the
            // four gains assigned below.
            ChipRegistorConfigBase registerConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(this.ScanBdProp.Clone() as ScanBoardProperty);
            registerConfig.FromBytes(firstByte);
            registerConfig.FromBytesSecondReg(secondByte);
            if (registerConfig is ChipSM16237RegistorConfig)
            {
                var prop = (registerConfig as ChipSM16237RegistorConfig);
                // Gives the decoded copy the current mode flag before CopyTo writes the decoded
                // settings into ExtendProperty.
                prop.ExtendProperty.IsAdvancedMode = this.ExtendProperty.IsAdvancedMode;
                prop.ExtendProperty.CopyTo(this.ExtendProperty);
            }
            // Only the gains are taken from the decoded config; other members of ScanBdProp are
            // not touched here.
            ScanBdProp.RedGain = registerConfig.RedGain;
            ScanBdProp.GreenGain = registerConfig.GreenGain;
            ScanBdProp.BlueGain = registerConfig.BlueGain;
            ScanBdProp.VRedGain = registerConfig.VRedGain;
        }

        /// <summary>
        /// Completion callback for every request in the SetConfig chain. Off the UI thread it
        /// re-enters itself through Invoke. A reply is good when AckCode is 0, CommResult is Ok and
        /// PackResult is ok. On a good reply the tag picks the next step: SetGainConfig leads to
        /// SetConfigSwipErrorPointWrite0, then SetConfigRegisterData0, then SendRemoveDeadPixels,
        /// then BackGainConfig. Any failed reply ends the chain, re-enables the SetConfig button
        /// and shows an error.
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                string msgText = string.Empty;
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Ok
                    && e.Request.PackResult == PackageResults.ok)
                {
                    #region setconfigration
                    // The 50 ms sleeps here and the 1000 ms sleep below run on the UI thread,
                    // after the Invoke above, and block it for that long.
                    if (e.Request.Tag == "SetGainConfig")
                    {
                        System.Threading.Thread.Sleep(50);
                        byte[] enBytes = new byte[1];
                        enBytes[0] = 0;
                        // First step after the gain write: writes enable byte 0 before the next
                        // step writes the chosen value.
                        SendSweepErrorPointData(enBytes, "SetConfigSwipErrorPointWrite0");
                    }
                    else if (e.Request.Tag == "SetConfigSwipErrorPointWrite0")
                    {
                        System.Threading.Thread.Sleep(50);
                        // IsStarSwipPoint is reset and then set from the checkbox; the
                        // BackGainConfig branch later reads it to choose the success message.
                        this.ScanBdProp.IsStarSwipPoint = false;
                        ChipRegistorConfigFactory.GetChipRegistorConfig(this.ScanBdProp);
                        byte[] enBytes = new byte[1];
                        if (this.checkBox_SetConfig.Checked)
                        {
                            // 0x05 when the checkbox is ticked, 0x00 otherwise. The reply to this
                            // write, tagged SetConfigRegisterData0, triggers SendRemoveDeadPixels.
                            enBytes[0] = 0x05;
                            this.ScanBdProp.IsStarSwipPoint = true;
                        }
                        else
                        {
                            enBytes[0] = 0x00;
                            this.ScanBdProp.IsStarSwipPoint = false;
                        }
                        SendSweepErrorPointData(enBytes, "SetConfigRegisterData0");
                    }
                    else if (e.Request.Tag == "SetConfigRegisterData0")
                    {
                        SendRemoveDeadPixels();
                    }
                    #endregion

                    #region sweeperrorpoint
                    // A separate if chain, but the tags are distinct, so a reply still matches at
                    // most one branch across both regions. A good SetIntialRegConfig reply matches
                    // none and starts nothing.
                    if (e.Request.Tag == "SendRemoveDeadPixels")
                    {
                        System.Threading.Thread.Sleep(1000);
                        ChipRegistorConfigBase info = ChipRegistorConfigFactory.GetChipRegistorConfig(this.ScanBdProp);
                        // Gains are taken from the gain-tab scroll bars, so the second register
                        // group is written back with the current gains instead of the values
                        // SendErrorPoint wrote.
                        this.GetCurrentGain(info);
                        byte[] sendMask2;
                        // Only the second register group is written back.
                        info.GetMaskSecondReg(out sendMask2);
                        PackageRequestWriteData packageRequestWriteData = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName,
                                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                    "BackGainConfig",
                                                                                    false,
                                                                                    sendMask2,
                                                                                    null,
                                                                                    CompleteRequestDealing);
                        this._serverProxy.SendRequestWriteData(packageRequestWriteData);
                    }
                    else if (e.Request.Tag == "BackGainConfig")
                    {
                        // End of the chain: the button disabled by crystalButton_SetConfig_Click
                        // is enabled again.
                        this.crystalButton_SetConfig.Enabled = true;
                        if (this.ScanBdProp.IsStarSwipPoint)
                        {
                            // The message depends on whether the SetConfigRegisterData0 step wrote
                            // 0x05 or 0x00.
                            if (!CustomTransform.GetLanguageString("SetDataSuccessd", _hsTable, out msgText))
                            {
                                msgText = "去除成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msgText, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", _hsTable, out msgText))
                            {
                                msgText = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msgText, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }
                    }
                    #endregion
                }
                else
                {
                    // Any failed step lands here, including the SetIntialRegConfig write.
                    this.crystalButton_SetConfig.Enabled = true;
                    if (!CustomTransform.GetLanguageString("SetDataFault", _hsTable, out msgText))
                    {
                        msgText = "去除失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msgText, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                // Marshals to the UI thread and runs this handler again there with the same
                // arguments; Invoke waits until it returns.
                CompletePackageRequestEventHandler method = this.CompleteRequestDealing;
                this.Invoke(method, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Writes the single byte 0x02 to address 0x100009E. The address is split into high word
        /// 0x0100 (addr &gt;&gt; 16) and low word 0x009E (addr &amp; 0xFFFF) for the request. Its
        /// reply, tagged SendRemoveDeadPixels, goes to CompleteRequestDealing.
        /// </summary>
        private void SendRemoveDeadPixels()
        {
            int addr = 0x100009E;
            byte[] fun = new byte[] { 0x02 };
            ushort hignAddr = (ushort)(addr >> 16);
            ushort lowAddr = (ushort)(addr & 0xFFFF);
            PackageRequestWriteData request
                  = new PackageRequestWriteData(
                          SelectedPortName,
                          0xFE,
                          0xFF,
                          0x01,
                          0xFF,
                          0xFFFF,
                          hignAddr,
                          lowAddr,
                          0x00,
                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                          "SendRemoveDeadPixels",
                          false,
                          fun,
                          fun.Length,
                          null,
                          CompleteRequestDealing);
            this._serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Writes a second-register image with SetConfigRegisterWrite3 under the caller's tag. The
        /// reply goes to CompleteRequestDealing, so only a tag handled there leads to a further
        /// step.
        /// </summary>
        private void SendData(byte[] mask,String tag)
        {
            PackageRequestWriteData packageRequestWriteData = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName,
                                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                    tag,
                                                                                    false,
                                                                                    mask,
                                                                                    null,
                                                                                    CompleteRequestDealing);
            this._serverProxy.SendRequestWriteData(packageRequestWriteData);
        }

        /// <summary>
        /// Completion callback for the two requests of SendExtendData and for SendFirstErrPoint. It
        /// marshals to the UI thread like CompleteRequestDealing. A good reply shows the success
        /// message only for the SetConfigRegisterWrite3 tag; a bad reply to either request shows an
        /// error. Every call on the UI thread re-enables the SetConfig button.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                string msgText = string.Empty;
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Ok
                    && e.Request.PackResult == PackageResults.ok)
                {
                    // The SetConfigRegister reply of SendExtendData succeeds without a message;
                    // only the Write3 reply confirms to the user.
                    if (e.Request.Tag == "SetConfigRegisterWrite3")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out msgText))
                        {
                            msgText = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msgText, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out msgText))
                    {
                        msgText = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msgText, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                this.crystalButton_SetConfig.Enabled = true;
            }
            else
            {
                CompletePackageRequestEventHandler method = this.CompleteRequestSendExtendData;
                this.Invoke(method, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Flips the mode flag before EnabledControl, so the flag already holds the new mode.
        /// _isClick marks the switch as user-driven.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            this._isClick = true;
            ExtendProperty.IsAdvancedMode = !ExtendProperty.IsAdvancedMode;
            this.EnabledControl(ExtendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// Switches between the hex register panel (advanced) and the gain tab; the button caption
        /// names the mode it switches to. Entering advanced mode regenerates the hex boxes from the
        /// numeric controls and gains. Leaving it after a user click decodes the boxes back through
        /// GetFormToBytes. Both paths end by pushing the ScanBdProp gains into the gain bars.
        /// </summary>
        private void EnabledControl(bool enable)
        {
            string tempText = string.Empty;
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out tempText))
                {
                    tempText = "普通模式";
                }
                this.crystalButton_expert.Text = tempText;
                this.panel_expert.Visible = true;
                this.groupBox_SerCong.Visible = true;
                this.groupBox_Gain.Visible = false;
                // GetConfigData both stores the numeric settings and regenerates the hex boxes, so
                // any earlier text in the boxes is replaced.
                GetConfigData();
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out tempText))
                {
                    tempText = "高级模式";
                }
                this.crystalButton_expert.Text = tempText;
                this.panel_expert.Visible = false;
                this.groupBox_SerCong.Visible = false;
                this.groupBox_Gain.Visible = true;
                if (_isClick)
                {
                    // Decodes the user's hex edits into ExtendProperty and ScanBdProp before the
                    // hex view is left; skipped on the first call from Load.
                    this.GetFormToBytes();
                    _isClick = false;
                }
            }
            // Runs after GetFormToBytes, so the bars show the gains decoded from the hex boxes.
            this.SetCurrrentValue();
        }

        /// <summary>
        /// Rebuilds both register images from the numeric controls and the gain bars, and writes
        /// them into the hex boxes via Initialize. Bytes after index 2 of the second mask are ORed
        /// with the second-register image, so bits from both sources are set there. The red bar
        /// also feeds VRedGain.
        /// </summary>
        public void GetConfigData()
        {
            GetValue();
            this.ExtendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipSM16237ExtendProperty);
            // While _isClick is set, the chip property's copy gets the opposite of
            // ExtendProperty's current mode flag.
            if (_isClick)
            {
                (this.ScanBdProp.ChipPropey as ChipSM16237ExtendProperty).IsAdvancedMode = !ExtendProperty.IsAdvancedMode;
            }
            ChipRegistorConfigBase registerConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            registerConfig.RedGain = (byte)this.hScrollBar_RGain.Value;
            registerConfig.GreenGain = (byte)this.hScrollBar_GGain.Value;
            registerConfig.BlueGain = (byte)this.hScrollBar_BGain.Value;
            registerConfig.VRedGain = (byte)this.hScrollBar_RGain.Value;
            byte[] mask1 = null;
            byte[] mask2 = null;
            byte[] temp = registerConfig.ToBytesSecondReg();
            registerConfig.GetMask(out mask1);
            registerConfig.GetMaskSecondReg(out mask2);
            // mask2 must be at least as long as temp; indices 0 to 2 keep their mask bytes
            // unchanged.
            for (int i = 0; i < temp.Length; i++)
            {
                if (i > 2)
                {
                    mask2[i] = (byte)(mask2[i] | temp[i]);
                }
            }
            Initialize(mask1, mask2);
        }

        /// <summary>
        /// Reads the twelve numeric controls (each 0 to 7 in the designer) into ExtendProperty
        /// directly, alongside the bindings from InitPar.
        /// </summary>
        private void GetValue()
        {
            this.ExtendProperty.RUnderEliminateGhostOne = (int)this.numericUpDown_RUnderEliminateGhostOne.Value;
            this.ExtendProperty.GUnderEliminateGhostOne = (int)this.numericUpDown_GUnderEliminateGhostOne.Value;
            this.ExtendProperty.BUnderEliminateGhostOne = (int)this.numericUpDown_BUnderEliminateGhostOne.Value;
            this.ExtendProperty.RUnderEliminateGhostTwo = (int)this.numericUpDown_RUnderEliminateGhostTwo.Value;
            this.ExtendProperty.GUnderEliminateGhostTwo = (int)this.numericUpDown_GUnderEliminateGhostTwo.Value;
            this.ExtendProperty.BUnderEliminateGhostTwo = (int)this.numericUpDown_BUnderEliminateGhostTwo.Value;
            this.ExtendProperty.ROffsetCompsation = (int)this.numericUpDown_ROffsetCompsation.Value;
            this.ExtendProperty.GOffsetCompsation = (int)this.numericUpDown_GOffsetCompsation.Value;
            this.ExtendProperty.BOffsetCompsation = (int)this.numericUpDown_BOffsetCompsation.Value;
            this.ExtendProperty.RFirstCompsation = (int)this.numericUpDown_RFirstCompsation.Value;
            this.ExtendProperty.GFirstCompsation = (int)this.numericUpDown_GFirstCompsation.Value;
            this.ExtendProperty.BFirstCompsation = (int)this.numericUpDown_BFirstCompsation.Value;
        }

        /// <summary>
        /// Reverse of the GetFormToBytes layout: indices 3/4 are red low/high, 5/6 green and 7/8
        /// blue, printed as two lower-case hex digits. Both arrays need at least 9 bytes.
        /// </summary>
        private void Initialize(byte[] firstRegData, byte[] secondRegData)
        {
            this.textBox_redHighReg.Text = firstRegData[4].ToString("x2");
            this.textBox_redLowReg.Text = firstRegData[3].ToString("x2");
            this.textBox_greenHighReg.Text = firstRegData[6].ToString("x2");
            this.textBox_greenLowReg.Text = firstRegData[5].ToString("x2");
            this.textBox_blueHighReg.Text = firstRegData[8].ToString("x2");
            this.textBox_blueLowReg.Text = firstRegData[7].ToString("x2");
            this.textBox_redHighRegs.Text = secondRegData[4].ToString("x2");
            this.textBox_redLowRegs.Text = secondRegData[3].ToString("x2");
            this.textBox_greenHighRegs.Text = secondRegData[6].ToString("x2");
            this.textBox_greenLowRegs.Text = secondRegData[5].ToString("x2");
            this.textBox_blueHighRegs.Text = secondRegData[8].ToString("x2");
            this.textBox_blueLowRegs.Text = secondRegData[7].ToString("x2");
        }

        /// <summary>
        /// Order matters here. GetCurrentStep must fill currrentDic before any scroll handler
        /// indexes it, and _hsTable must be set before EnabledControl looks up captions.
        /// </summary>
        private void UC_SM16237Extend_Load(object sender, EventArgs e)
        {
            // DriverTypePro selects both the percentage table and which level control is shown.
            GetCurrentStep(this._scanBdProp.StandardLedModuleProp.DriverTypePro);
            InitPar();
            this._hsTable = Form_LEDScreenConfig.HsLangTable;
            this.EnabledControl(ExtendProperty.IsAdvancedMode);
            this.SetCurrrentValue();
            // Bit 15 of the second red register gives the checkbox state: 0x8A10 >> 15 is 1
            // (ticked) and 0x0A10 >> 15 is 0. The designer starts the box ticked, so only setting
            // it to false raises CheckedChanged here.
            if ((ExtendProperty.RedRegValueConfigSecond >> 15) == 1)
            {
                checkBox_SetConfig.Checked = true;
            }
            else
            {
                checkBox_SetConfig.Checked = false;
            }
            // Enhanced mode is always enabled on load.
            this.checkBox_EnableEnhancedMode.Checked = true;
            this.EnhancedModeSwitch(true);
            // Highlights the preset that matches the stored swap points, or switches to the custom
            // RGB panel, and sets the R, G and B bars. The next three calls refresh their labels,
            // because setting Value raises no Scroll event.
            this.EnhancedModeSingleRidge(ExtendProperty.RSwapErrorPoint, ExtendProperty.GSwapErrorPoint, ExtendProperty.BSwapErrorPoint);
            this.hScrollBar_R_Scroll(null, null);
            this.hScrollBar_G_Scroll(null, null);
            this.hScrollBar_B_Scroll(null, null);
            // Driver type 1 uses the level combo box shown by GetCurrentStep instead of the
            // enhanced-mode group.
            if (_scanBdProp.StandardLedModuleProp.DriverTypePro == 1)
            {
                this.checkBox_EnableEnhancedMode.Visible = false;
                this.panel_EnhancedMode.Visible = false;
                this.panel_RGB.Visible = false;
                this.groupBox1.Visible = false;
            }
            else
            {
                this.checkBox_EnableEnhancedMode.Visible = true;
                this.panel_EnhancedMode.Visible = true;
                this.panel_RGB.Visible = true;
                this.groupBox1.Visible = true;
            }
        }

        /// <summary>
        /// Copies the ScanBdProp gains into the bars and calls the scroll handlers by hand, because
        /// assigning Value does not raise Scroll. Each gain must be within the bars' 0 to 31 range,
        /// or the Value setter throws ArgumentOutOfRangeException.
        /// </summary>
        private void SetCurrrentValue()
        {
            this.hScrollBar_RGain.Value = ScanBdProp.RedGain;
            this.hScrollBar_GGain.Value = ScanBdProp.GreenGain;
            this.hScrollBar_BGain.Value = ScanBdProp.BlueGain;
            hScrollBar_RGain_Scroll(null, null);
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);
        }

        /// <summary>
        /// With sync on, this bar's value is applied to all three colours; otherwise only red's
        /// label and gain change. Example with sync off and the linear table: value 23 shows 76 and
        /// sets RedGain to 23.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            int Value = this.hScrollBar_RGain.Value;
            if (this.checkBox_GainSynchronous.Checked)
            {
                SyncGainValue(Value);
            }
            else
            {
                this.floatNumberTextbox_RedGain.Text = currrentDic[Value];
                ScanBdProp.RedGain = Value;
            }
        }

        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            int Value = this.hScrollBar_GGain.Value;
            if (this.checkBox_GainSynchronous.Checked)
            {
                SyncGainValue(Value);
            }
            else
            {
                this.floatNumberTextbox_GreenGain.Text = currrentDic[Value];
                ScanBdProp.GreenGain = Value;
            }
        }

        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            int Value = this.hScrollBar_BGain.Value;
            if (this.checkBox_GainSynchronous.Checked)
            {
                SyncGainValue(Value);
            }
            else
            {
                this.floatNumberTextbox_BlueGain.Text = currrentDic[Value];
                ScanBdProp.BlueGain = Value;
            }
        }

        /// <summary>
        /// Sets all three bars, labels and ScanBdProp gains to one step. Value must be 0 to 31,
        /// because it is used as a currrentDic key.
        /// </summary>
        private void SyncGainValue(int Value)
        {
            this.hScrollBar_RGain.Value = Value;
            this.hScrollBar_GGain.Value = Value;
            this.hScrollBar_BGain.Value = Value;
            this.floatNumberTextbox_BlueGain.Text = currrentDic[Value].ToString();
            this.floatNumberTextbox_GreenGain.Text = currrentDic[Value].ToString();
            this.floatNumberTextbox_RedGain.Text = currrentDic[Value].ToString();
            ScanBdProp.RedGain = Value;
            ScanBdProp.GreenGain = Value;
            ScanBdProp.BlueGain = Value;
        }

        /// <summary>
        /// Copies the checkbox into IsStarSwipPoint, then sets or clears bit 7 of each second-group
        /// high byte, which is bit 15 of the 16-bit register that Load reads. Ticking turns "0a"
        /// into "8a", and clearing turns "8a" into "0a". It returns before touching the boxes or
        /// _badPointEnToHW when any second-group low box is empty.
        /// </summary>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            ScanBdProp.IsStarSwipPoint = this.checkBox_SetConfig.Checked;
            if (string.IsNullOrEmpty(this.textBox_redLowRegs.Text) || string.IsNullOrEmpty(this.textBox_greenLowRegs.Text) ||
               string.IsNullOrEmpty(this.textBox_blueLowRegs.Text))
            {
                return;
            }
            if (this.checkBox_SetConfig.Checked)
            {
                this.label_Prompt.Visible = true;
                ushort redReg = Convert.ToByte(this.textBox_redHighRegs.Text, 16);
                this.textBox_redHighRegs.Text = ((redReg | (1 << 7))).ToString("x2");
                ushort greenReg = Convert.ToByte(this.textBox_greenHighRegs.Text, 16);
                this.textBox_greenHighRegs.Text = ((greenReg | (1 << 7))).ToString("x2");
                ushort blueReg = Convert.ToByte(this.textBox_blueHighRegs.Text, 16);
                this.textBox_blueHighRegs.Text = ((blueReg | (1 << 7))).ToString("x2");
            }
            else
            {
                this.label_Prompt.Visible = false;
                ushort redReg = Convert.ToByte(this.textBox_redHighRegs.Text, 16);
                this.textBox_redHighRegs.Text = ((redReg & ~(1 << 7))).ToString("x2");
                ushort greenReg = Convert.ToByte(this.textBox_greenHighRegs.Text, 16);
                this.textBox_greenHighRegs.Text = ((greenReg & ~(1 << 7))).ToString("x2");
                ushort blueReg = Convert.ToByte(this.textBox_blueHighRegs.Text, 16);
                this.textBox_blueHighRegs.Text = ((blueReg & ~(1 << 7))).ToString("x2");
            }
            // _badPointEnToHW is told the new state only after the boxes are updated.
            this._badPointEnToHW.SetBadPointEnToHW(this.checkBox_SetConfig.Checked);
        }

        /// <summary>
        /// Starts the SetConfig chain. The gains come from the enhanced preset or the custom bars,
        /// or for driver type 1 from the selected combo level. They are stored back as swap points
        /// in ExtendProperty for the next Load. For SM16237 chips an initial-register write goes
        /// out first; then the SetGainConfig write goes out, and its reply drives
        /// CompleteRequestDealing.
        /// </summary>
        private void SendErrorPoint()
        {
            if (null == _serverProxy && SelectedPortName != null) return;
            this.GetScanBordData();
            ChipRegistorConfigBase registerConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            this.GetEnhancedMode(registerConfig);
            ExtendProperty.RSwapErrorPoint = (byte)registerConfig.RedGain;
            ExtendProperty.GSwapErrorPoint = (byte)registerConfig.GreenGain;
            ExtendProperty.BSwapErrorPoint = (byte)registerConfig.BlueGain;
            // Combo example: "76%" selects 0x17, so all four gains become 23 and SwapErrorPoint
            // stores 23.
            if (this._scanBdProp.StandardLedModuleProp.DriverTypePro == 1 && this.comboBox_SwapErrorPoint.SelectedItem != null)
            {
                registerConfig.RedGain = (ushort)this.comboBox_SwapErrorPoint.SelectedValue;
                registerConfig.GreenGain = (ushort)this.comboBox_SwapErrorPoint.SelectedValue;
                registerConfig.BlueGain = (ushort)this.comboBox_SwapErrorPoint.SelectedValue;
                registerConfig.VRedGain = (ushort)this.comboBox_SwapErrorPoint.SelectedValue;
                ExtendProperty.SwapErrorPoint = (byte)registerConfig.RedGain;
            }
            byte[] sendMask2;
            registerConfig.GetMaskSecondReg(out sendMask2);
            PackageRequestWriteData packageRequestWriteData;
            if (this._scanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237)
            {
                // Seven-byte reordering of the second mask: bytes 5 to 8 first, then a zero, then
                // bytes 3 and 4.
                byte[] byteRuguoBefore = new byte[7];
                Array.Copy(sendMask2, 5, byteRuguoBefore, 0, 4);
                byteRuguoBefore[4] = 0x00;
                byteRuguoBefore[5] = sendMask2[3];
                byteRuguoBefore[6] = sendMask2[4];
                packageRequestWriteData = TGProtocolParser.SetIntialRegConfigData
                                 (SelectedPortName,
                                 SystemAddress.SENDER_BROADCAST_ADDRESS,
                                 SystemAddress.PORT_BROADCAST_ADDRESS,
                                 SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                 "SetIntialRegConfig",
                                 false,
                                 byteRuguoBefore,
                                 null,
                                 CompleteRequestDealing);
                _serverProxy.SendRequestWriteData(packageRequestWriteData);
                // Pauses through CustomTransform.Delay before the SetGainConfig write is queued.
                CustomTransform.Delay(10 + 7 * 1, 5);
            }
            packageRequestWriteData = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName,
                                                                                          SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                          SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                          SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                          "SetGainConfig",
                                                                                          false,
                                                                                          sendMask2,
                                                                                          null,
                                                                                          CompleteRequestDealing);
            // Queued after the optional initial-register write; its reply starts the tag chain.
            this._serverProxy.SendRequestWriteData(packageRequestWriteData);
        }

        /// <summary>
        /// Sends one enable byte with SetEnSwipErrorPoint under the given tag; the tag selects the
        /// next step in CompleteRequestDealing.
        /// </summary>
        private void SendSweepErrorPointData(byte[] data, String tag)
        {
            PackageRequestWriteData packageRequestWriteData = TGProtocolParser.SetEnSwipErrorPoint(SelectedPortName,
                                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                    tag,
                                                                                    false,
                                                                                    data,
                                                                                    null,
                                                                                    CompleteRequestDealing);
            this._serverProxy.SendRequestWriteData(packageRequestWriteData);
        }

        /// <summary>
        /// The button stays disabled until CompleteRequestDealing re-enables it on BackGainConfig
        /// or on a failed reply.
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            this.label_Prompt.Visible = this.checkBox_SetConfig.Checked;
            this.crystalButton_SetConfig.Enabled = false;
            this.SendErrorPoint();
        }

        /// <summary>
        /// Like the second half of GetDataFromUI, but each high byte is masked with 0x7F, dropping
        /// the bit that checkBox_SetConfig toggles: high "8a" and low "10" give 0x0A10. The result
        /// goes into the chip property of ScanBdProp and is written with SetConfigRegisterWrite3;
        /// CompleteRequestSendExtendData reports the outcome.
        /// </summary>
        private void SendFirstErrPoint()
        {
            ExtendProperty.RedRegValueConfigSecond = (ushort)(((Convert.ToByte(this.textBox_redHighRegs.Text, 16) & 0x7F) << 8) +
                                                                  Convert.ToByte(this.textBox_redLowRegs.Text, 16));
            ExtendProperty.GreenRegValueConfigSecond = (ushort)(((Convert.ToByte(this.textBox_greenHighRegs.Text, 16) & 0x7F) << 8) +
                                                                    Convert.ToByte(this.textBox_greenLowRegs.Text, 16));
            ExtendProperty.BlueRegValueConfigSecond = (ushort)(((Convert.ToByte(this.textBox_blueHighRegs.Text, 16) & 0x7F) << 8) +
                                                                   Convert.ToByte(this.textBox_blueLowRegs.Text, 16));
            ExtendProperty.VRedRegValueConfigSecond = ExtendProperty.RedRegValueConfigSecond;
            this.ExtendProperty.CopyTo(this._scanBdProp.ChipPropey as ChipSM16237ExtendProperty);
            ChipRegistorConfigBase registerConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            registerConfig.RedGain = (byte)ScanBdProp.RedGain;
            registerConfig.GreenGain = (byte)ScanBdProp.GreenGain;
            registerConfig.BlueGain = (byte)ScanBdProp.BlueGain;
            registerConfig.VRedGain = (byte)ScanBdProp.VRedGain;
            byte[] mask2 = null;
            registerConfig.GetMaskSecondReg(out mask2);
            PackageRequestWriteData request
                = TGProtocolParser.SetConfigRegisterWrite3(
                        SelectedPortName,
                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                        SystemAddress.PORT_BROADCAST_ADDRESS,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SetConfigRegisterWrite3",
                        false,
                        mask2,
                        null,
                        CompleteRequestSendExtendData);
            this._serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Step 7 is 28 in the linear table (7×0.03 + 0.07) and about 12.5 in the segmented one
        /// (7×0.0083 + 0.0667). With sync on, the red handler already sets all three.
        /// </summary>
        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            this.hScrollBar_RGain.Value = 0x07;
            this.hScrollBar_GGain.Value = 0x07;
            this.hScrollBar_BGain.Value = 0x07;
            this.hScrollBar_RGain_Scroll(null, null);
            this.hScrollBar_GGain_Scroll(null, null);
            this.hScrollBar_BGain_Scroll(null, null);

        }

        /// <summary>
        /// Ticking sync immediately sets green and blue to the red bar's value.
        /// </summary>
        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGain_Scroll(null, null);
            }
        }

        /// <summary>
        /// Accepts at most two characters that parse as a hex byte, and rewrites them as two
        /// upper-case digits, so "a" becomes "0A". Longer text, or text that does not parse,
        /// cancels validation so focus stays in the box, and shows the localized format message.
        /// </summary>
        private void textBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox tbx = (TextBox)sender;
            string tempText = string.Empty;
            if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out tempText))
            {
                tempText = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }
            if (tbx.Text.Length > 0x02)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tempText, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                e.Cancel = true;
                return;
            }
            try
            {
                byte _temp = Convert.ToByte(tbx.Text.Trim(), 16);
                tbx.Text = _temp.ToString("X2");
            }
            catch (Exception ex)
            {
                ex.ToString();
                e.Cancel = true;
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tempText, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// The visible panel decides, in GetEnhancedMode, whether SendErrorPoint uses a preset or
        /// the custom bars; this shows the custom bars.
        /// </summary>
        private void crystalButton_Switch_Click(object sender, EventArgs e)
        {
            this.panel_EnhancedMode.Visible = false;
            this.panel_RGB.Visible = true;
        }

        /// <summary>
        /// Shows the presets again, so GetEnhancedMode uses the grooved preset.
        /// </summary>
        private void crystalButton_custom_Click(object sender, EventArgs e)
        {
            this.panel_EnhancedMode.Visible = true;
            this.panel_RGB.Visible = false;
        }

        /// <summary>
        /// Enables or disables both panels together; the switch buttons handle visibility
        /// separately.
        /// </summary>
        private void EnhancedModeSwitch(bool enable)
        {
            this.panel_RGB.Enabled = enable;
            this.panel_EnhancedMode.Enabled = enable;
        }

        private void checkBox_EnableEnhancedMode_CheckedChanged(object sender, EventArgs e)
        {
            EnhancedModeSwitch(this.checkBox_EnableEnhancedMode.Checked);
        }

        private void crystalButton_EnhancedMode1_Click(object sender, EventArgs e)
        {
            EnhancedModeSingleRidge(crystalButton_EnhancedMode1);
        }

        private void crystalButton_EnhancedMode2_Click(object sender, EventArgs e)
        {
            EnhancedModeSingleRidge(crystalButton_EnhancedMode2);
        }

        private void crystalButton_EnhancedMode3_Click(object sender, EventArgs e)
        {
            EnhancedModeSingleRidge(crystalButton_EnhancedMode3);
        }

        private void crystalButton_EnhancedMode4_Click(object sender, EventArgs e)
        {
            EnhancedModeSingleRidge(crystalButton_EnhancedMode4);
        }

        /// <summary>
        /// Radio-style marking: all four presets are raised and only the chosen one is grooved, and
        /// GetEnhancedMode reads the grooved one. Passing null leaves none grooved.
        /// </summary>
        private void EnhancedModeSingleRidge(Nova.Control.Button.PopButton popButton)
        {
            this.crystalButton_EnhancedMode1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.crystalButton_EnhancedMode2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.crystalButton_EnhancedMode3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.crystalButton_EnhancedMode4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            if (null != popButton)
            {
                popButton.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Groove;
            }
        }

        /// <summary>
        /// Finds the preset whose value all three swap points share (7, 30, 4 and 31 for presets 1
        /// to 4). Any other mix, such as 10/12/10, clears the marks and shows the custom RGB panel.
        /// Each bar is then set only if its value is within the bar's range.
        /// </summary>
        private void EnhancedModeSingleRidge(byte rSwapErrorPoint, byte gSwapErrorPoint, byte bSwapErrorPoint)
        {
            if (rSwapErrorPoint == 7 && gSwapErrorPoint == 7 && bSwapErrorPoint == 7)
            {
                EnhancedModeSingleRidge(crystalButton_EnhancedMode1);
            }
            else if (rSwapErrorPoint == 30 && gSwapErrorPoint == 30 && bSwapErrorPoint == 30)
            {
                EnhancedModeSingleRidge(crystalButton_EnhancedMode2);
            }
            else if (rSwapErrorPoint == 4 && gSwapErrorPoint == 4 && bSwapErrorPoint == 4)
            {
                EnhancedModeSingleRidge(crystalButton_EnhancedMode3);
            }
            else if (rSwapErrorPoint == 31 && gSwapErrorPoint == 31 && bSwapErrorPoint == 31)
            {
                EnhancedModeSingleRidge(crystalButton_EnhancedMode4);
            }
            else
            {
                EnhancedModeSingleRidge(null);
                crystalButton_Switch_Click(null, null);
            }
            if (rSwapErrorPoint >= hScrollBar_R.Minimum && rSwapErrorPoint <= hScrollBar_R.Maximum)
            {
                hScrollBar_R.Value = rSwapErrorPoint;
            }
            if (gSwapErrorPoint >= hScrollBar_G.Minimum && gSwapErrorPoint <= hScrollBar_G.Maximum)
            {
                hScrollBar_G.Value = gSwapErrorPoint;
            }
            if (bSwapErrorPoint >= hScrollBar_B.Minimum && bSwapErrorPoint <= hScrollBar_B.Maximum)
            {
                hScrollBar_B.Value = bSwapErrorPoint;
            }
        }

        /// <summary>
        /// Shows the table text for the custom bar's step; the same pattern serves green and red
        /// below.
        /// </summary>
        private void hScrollBar_B_Scroll(object sender, ScrollEventArgs e)
        {
            int Value = this.hScrollBar_B.Value;
            floatNumberTextbox_B.Text = currrentDic[Value];
        }

        private void hScrollBar_G_Scroll(object sender, ScrollEventArgs e)
        {
            int Value = hScrollBar_G.Value;
            floatNumberTextbox_G.Text = currrentDic[Value];
        }

        private void hScrollBar_R_Scroll(object sender, ScrollEventArgs e)
        {
            int Value = this.hScrollBar_R.Value;
            floatNumberTextbox_R.Text = currrentDic[Value];
        }

        /// <summary>
        /// Sets the three gains from the enhanced preset if its panel is visible, otherwise from
        /// the custom bars. When no preset is grooved, the last branch applies, so preset 4's value
        /// 31 is used.
        /// </summary>
        private void GetEnhancedMode(ChipRegistorConfigBase info)
        {
            if (panel_EnhancedMode.Visible)
            {
                if (crystalButton_EnhancedMode1.ButtonBorderStyle == Nova.Control.Button.ButtonBorderStyleType.Groove)
                {
                    info.RedGain = 7;
                    info.GreenGain = 7;
                    info.BlueGain = 7;
                }
                else if (crystalButton_EnhancedMode2.ButtonBorderStyle == Nova.Control.Button.ButtonBorderStyleType.Groove)
                {
                    info.RedGain = 30;
                    info.GreenGain = 30;
                    info.BlueGain = 30;
                }
                else if (crystalButton_EnhancedMode3.ButtonBorderStyle == Nova.Control.Button.ButtonBorderStyleType.Groove)
                {
                    info.RedGain = 4;
                    info.GreenGain = 4;
                    info.BlueGain = 4;
                }
                else
                {
                    info.RedGain = 31;
                    info.GreenGain = 31;
                    info.BlueGain = 31;
                }
            }
            else
            {
                info.RedGain = (ushort)hScrollBar_R.Value;
                info.GreenGain = (ushort)hScrollBar_G.Value;
                info.BlueGain = (ushort)hScrollBar_B.Value;
            }
        }

        /// <summary>
        /// Gains from the gain-tab bars, used to write the gains back after the
        /// SendRemoveDeadPixels step.
        /// </summary>
        private void GetCurrentGain(ChipRegistorConfigBase info)
        {
            info.RedGain = (ushort)hScrollBar_RGain.Value;
            info.GreenGain = (ushort)hScrollBar_GGain.Value;
            info.BlueGain = (ushort)hScrollBar_BGain.Value;
        }

        /// <summary>
        /// Returns the first step whose table text parses to setCurrent as a whole number. With no
        /// match it returns step 7 and false.
        /// </summary>
        private bool GetGainStepBySetting(int setCurrent, out int currentStepIndex)
        {
            foreach (int var in currrentDic.Keys)
            {
                if (setCurrent == Int32.Parse(currrentDic[var]))
                {
                    currentStepIndex = var;
                    return true;
                }
            }
            // The same step that the default-current button sets.
            currentStepIndex = 7;
            return false;
        }

        /// <summary>
        /// Maps the typed percentage to a step, moves the bar and refreshes its label from the
        /// table, so the box ends up showing the table text. A number with no match moves the bar
        /// to step 7.
        /// </summary>
        private void floatNumberTextbox_R_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int tempValue = 0;
            GetGainStepBySetting(Int32.Parse(floatNumberTextbox_R.Text), out tempValue);
            this.hScrollBar_R.Value = tempValue;
            hScrollBar_R_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, tempValue));
        }

        private void floatNumberTextbox_G_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int tempValue = 0;
            GetGainStepBySetting(Int32.Parse(floatNumberTextbox_G.Text), out tempValue);
            this.hScrollBar_G.Value = tempValue;
            hScrollBar_G_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, tempValue));
        }

        private void floatNumberTextbox_B_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int tempValue = 0;
            GetGainStepBySetting(Int32.Parse(floatNumberTextbox_B.Text), out tempValue);
            this.hScrollBar_B.Value = tempValue;
            hScrollBar_B_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, tempValue));
        }

        /// <summary>
        /// Disposes the designer container when disposing; the base UserControl releases the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. All six gain bars run from 0 to 31 with LargeChange 1, which
        /// keeps the highest reachable value at 31, so every value is a valid currrentDic key. The
        /// numeric controls allow 0 to 7, checkBox_SetConfig starts ticked, the R, G and B bars
        /// start at 7, and every hex text box is validated by textBox_Validating.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_SM16237Extend));
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_UnderEaliminateGhosting1 = new System.Windows.Forms.Label();
            this.label_UnderEliminateGhosting2 = new System.Windows.Forms.Label();
            this.label_Partialcolor = new System.Windows.Forms.Label();
            this.label_Compensate = new System.Windows.Forms.Label();
            this.numericUpDown_RUnderEliminateGhostOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GUnderEliminateGhostOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BUnderEliminateGhostOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RUnderEliminateGhostTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GUnderEliminateGhostTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BUnderEliminateGhostTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ROffsetCompsation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GOffsetCompsation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BOffsetCompsation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RFirstCompsation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GFirstCompsation = new System.Windows.Forms.NumericUpDown();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.label_RGain = new System.Windows.Forms.Label();
            this.label_GGain = new System.Windows.Forms.Label();
            this.label_BGain = new System.Windows.Forms.Label();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.label_RGainUnit = new System.Windows.Forms.Label();
            this.label_GGainUnit = new System.Windows.Forms.Label();
            this.label_BGainUnit = new System.Windows.Forms.Label();
            this.crystalButton_DefaultCurrent = new Nova.Control.CrystalButton();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.numericUpDown_BFirstCompsation = new System.Windows.Forms.NumericUpDown();
            this.groupBox_Second = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighRegs = new System.Windows.Forms.TextBox();
            this.textBox_blueLowRegs = new System.Windows.Forms.TextBox();
            this.label_lowBytes = new System.Windows.Forms.Label();
            this.textBox_greenLowRegs = new System.Windows.Forms.TextBox();
            this.label_hightBytes = new System.Windows.Forms.Label();
            this.textBox_redHighRegs = new System.Windows.Forms.TextBox();
            this.label_blues = new System.Windows.Forms.Label();
            this.textBox_redLowRegs = new System.Windows.Forms.TextBox();
            this.label_greens = new System.Windows.Forms.Label();
            this.label_reds = new System.Windows.Forms.Label();
            this.textBox_blueHighRegs = new System.Windows.Forms.TextBox();
            this.groupBox_first = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighReg = new System.Windows.Forms.TextBox();
            this.textBox_blueLowReg = new System.Windows.Forms.TextBox();
            this.label_lowByte = new System.Windows.Forms.Label();
            this.textBox_greenLowReg = new System.Windows.Forms.TextBox();
            this.label_hightByte = new System.Windows.Forms.Label();
            this.textBox_redHighReg = new System.Windows.Forms.TextBox();
            this.label_blue = new System.Windows.Forms.Label();
            this.textBox_redLowReg = new System.Windows.Forms.TextBox();
            this.label_green = new System.Windows.Forms.Label();
            this.label_red = new System.Windows.Forms.Label();
            this.textBox_blueHighReg = new System.Windows.Forms.TextBox();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_EnableEnhancedMode = new System.Windows.Forms.CheckBox();
            this.panel_EnhancedMode = new System.Windows.Forms.Panel();
            this.crystalButton_Switch = new Nova.Control.CrystalButton();
            this.crystalButton_EnhancedMode1 = new Nova.Control.Button.PopButton();
            this.crystalButton_EnhancedMode2 = new Nova.Control.Button.PopButton();
            this.crystalButton_EnhancedMode3 = new Nova.Control.Button.PopButton();
            this.crystalButton_EnhancedMode4 = new Nova.Control.Button.PopButton();
            this.panel_RGB = new System.Windows.Forms.Panel();
            this.label__B = new System.Windows.Forms.Label();
            this.label__G = new System.Windows.Forms.Label();
            this.label__R = new System.Windows.Forms.Label();
            this.crystalButton_custom = new Nova.Control.CrystalButton();
            this.floatNumberTextbox_B = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_G = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_R = new Nova.Control.FloatNumberTextbox();
            this.label_BColor = new System.Windows.Forms.Label();
            this.label_GColor = new System.Windows.Forms.Label();
            this.label_RColor = new System.Windows.Forms.Label();
            this.hScrollBar_B = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_G = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_R = new System.Windows.Forms.HScrollBar();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.comboBox_SwapErrorPoint = new System.Windows.Forms.ComboBox();
            this.label_SwapErrorPoint = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhostOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhostOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhostOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhostTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhostTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhostTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROffsetCompsation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GOffsetCompsation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BOffsetCompsation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstCompsation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstCompsation)).BeginInit();
            this.groupBox_Gain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstCompsation)).BeginInit();
            this.groupBox_Second.SuspendLayout();
            this.groupBox_first.SuspendLayout();
            this.panel_expert.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel_EnhancedMode.SuspendLayout();
            this.panel_RGB.SuspendLayout();
            this.groupBox_SerCong.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(506, 568);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(84, 28);
            this.crystalButton_SewndData.TabIndex = 159;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(145, 24);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 162;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(263, 24);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 163;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(389, 24);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 164;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_UnderEaliminateGhosting1
            // 
            this.label_UnderEaliminateGhosting1.AutoEllipsis = true;
            this.label_UnderEaliminateGhosting1.Location = new System.Drawing.Point(16, 62);
            this.label_UnderEaliminateGhosting1.Name = "label_UnderEaliminateGhosting1";
            this.label_UnderEaliminateGhosting1.Size = new System.Drawing.Size(93, 20);
            this.label_UnderEaliminateGhosting1.TabIndex = 165;
            this.label_UnderEaliminateGhosting1.Text = "下鬼影消除1";
            this.label_UnderEaliminateGhosting1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_UnderEliminateGhosting2
            // 
            this.label_UnderEliminateGhosting2.AutoEllipsis = true;
            this.label_UnderEliminateGhosting2.Location = new System.Drawing.Point(16, 103);
            this.label_UnderEliminateGhosting2.Name = "label_UnderEliminateGhosting2";
            this.label_UnderEliminateGhosting2.Size = new System.Drawing.Size(93, 20);
            this.label_UnderEliminateGhosting2.TabIndex = 166;
            this.label_UnderEliminateGhosting2.Text = "下鬼影消除2";
            this.label_UnderEliminateGhosting2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Partialcolor
            // 
            this.label_Partialcolor.AutoEllipsis = true;
            this.label_Partialcolor.Location = new System.Drawing.Point(16, 144);
            this.label_Partialcolor.Name = "label_Partialcolor";
            this.label_Partialcolor.Size = new System.Drawing.Size(93, 20);
            this.label_Partialcolor.TabIndex = 167;
            this.label_Partialcolor.Text = "偏色补偿";
            this.label_Partialcolor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Compensate
            // 
            this.label_Compensate.AutoEllipsis = true;
            this.label_Compensate.Location = new System.Drawing.Point(16, 189);
            this.label_Compensate.Name = "label_Compensate";
            this.label_Compensate.Size = new System.Drawing.Size(93, 20);
            this.label_Compensate.TabIndex = 168;
            this.label_Compensate.Text = "第一扫偏暗补偿";
            this.label_Compensate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_RUnderEliminateGhostOne
            // 
            this.numericUpDown_RUnderEliminateGhostOne.Location = new System.Drawing.Point(147, 61);
            this.numericUpDown_RUnderEliminateGhostOne.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RUnderEliminateGhostOne.Name = "numericUpDown_RUnderEliminateGhostOne";
            this.numericUpDown_RUnderEliminateGhostOne.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RUnderEliminateGhostOne.TabIndex = 169;
            // 
            // numericUpDown_GUnderEliminateGhostOne
            // 
            this.numericUpDown_GUnderEliminateGhostOne.Location = new System.Drawing.Point(265, 64);
            this.numericUpDown_GUnderEliminateGhostOne.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GUnderEliminateGhostOne.Name = "numericUpDown_GUnderEliminateGhostOne";
            this.numericUpDown_GUnderEliminateGhostOne.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GUnderEliminateGhostOne.TabIndex = 170;
            // 
            // numericUpDown_BUnderEliminateGhostOne
            // 
            this.numericUpDown_BUnderEliminateGhostOne.Location = new System.Drawing.Point(391, 64);
            this.numericUpDown_BUnderEliminateGhostOne.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BUnderEliminateGhostOne.Name = "numericUpDown_BUnderEliminateGhostOne";
            this.numericUpDown_BUnderEliminateGhostOne.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BUnderEliminateGhostOne.TabIndex = 171;
            // 
            // numericUpDown_RUnderEliminateGhostTwo
            // 
            this.numericUpDown_RUnderEliminateGhostTwo.Location = new System.Drawing.Point(147, 102);
            this.numericUpDown_RUnderEliminateGhostTwo.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RUnderEliminateGhostTwo.Name = "numericUpDown_RUnderEliminateGhostTwo";
            this.numericUpDown_RUnderEliminateGhostTwo.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RUnderEliminateGhostTwo.TabIndex = 172;
            // 
            // numericUpDown_GUnderEliminateGhostTwo
            // 
            this.numericUpDown_GUnderEliminateGhostTwo.Location = new System.Drawing.Point(265, 102);
            this.numericUpDown_GUnderEliminateGhostTwo.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GUnderEliminateGhostTwo.Name = "numericUpDown_GUnderEliminateGhostTwo";
            this.numericUpDown_GUnderEliminateGhostTwo.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GUnderEliminateGhostTwo.TabIndex = 173;
            // 
            // numericUpDown_BUnderEliminateGhostTwo
            // 
            this.numericUpDown_BUnderEliminateGhostTwo.Location = new System.Drawing.Point(391, 105);
            this.numericUpDown_BUnderEliminateGhostTwo.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BUnderEliminateGhostTwo.Name = "numericUpDown_BUnderEliminateGhostTwo";
            this.numericUpDown_BUnderEliminateGhostTwo.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BUnderEliminateGhostTwo.TabIndex = 174;
            // 
            // numericUpDown_ROffsetCompsation
            // 
            this.numericUpDown_ROffsetCompsation.Location = new System.Drawing.Point(147, 146);
            this.numericUpDown_ROffsetCompsation.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ROffsetCompsation.Name = "numericUpDown_ROffsetCompsation";
            this.numericUpDown_ROffsetCompsation.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_ROffsetCompsation.TabIndex = 175;
            // 
            // numericUpDown_GOffsetCompsation
            // 
            this.numericUpDown_GOffsetCompsation.Location = new System.Drawing.Point(265, 146);
            this.numericUpDown_GOffsetCompsation.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GOffsetCompsation.Name = "numericUpDown_GOffsetCompsation";
            this.numericUpDown_GOffsetCompsation.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GOffsetCompsation.TabIndex = 176;
            // 
            // numericUpDown_BOffsetCompsation
            // 
            this.numericUpDown_BOffsetCompsation.Location = new System.Drawing.Point(391, 146);
            this.numericUpDown_BOffsetCompsation.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BOffsetCompsation.Name = "numericUpDown_BOffsetCompsation";
            this.numericUpDown_BOffsetCompsation.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BOffsetCompsation.TabIndex = 177;
            // 
            // numericUpDown_RFirstCompsation
            // 
            this.numericUpDown_RFirstCompsation.Location = new System.Drawing.Point(147, 191);
            this.numericUpDown_RFirstCompsation.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RFirstCompsation.Name = "numericUpDown_RFirstCompsation";
            this.numericUpDown_RFirstCompsation.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RFirstCompsation.TabIndex = 178;
            // 
            // numericUpDown_GFirstCompsation
            // 
            this.numericUpDown_GFirstCompsation.Location = new System.Drawing.Point(265, 191);
            this.numericUpDown_GFirstCompsation.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GFirstCompsation.Name = "numericUpDown_GFirstCompsation";
            this.numericUpDown_GFirstCompsation.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GFirstCompsation.TabIndex = 179;
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(40, 31);
            this.hScrollBar_RGain.Maximum = 31;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(516, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 78);
            this.hScrollBar_GGain.Maximum = 31;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(515, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 123);
            this.hScrollBar_BGain.Maximum = 31;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(515, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // label_RGain
            // 
            this.label_RGain.BackColor = System.Drawing.Color.Red;
            this.label_RGain.Location = new System.Drawing.Point(8, 28);
            this.label_RGain.Name = "label_RGain";
            this.label_RGain.Size = new System.Drawing.Size(29, 25);
            this.label_RGain.TabIndex = 9;
            this.label_RGain.Tag = "";
            this.label_RGain.Text = "R";
            this.label_RGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GGain
            // 
            this.label_GGain.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GGain.Location = new System.Drawing.Point(8, 75);
            this.label_GGain.Name = "label_GGain";
            this.label_GGain.Size = new System.Drawing.Size(29, 25);
            this.label_GGain.TabIndex = 10;
            this.label_GGain.Tag = "";
            this.label_GGain.Text = "G";
            this.label_GGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_BGain
            // 
            this.label_BGain.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BGain.Location = new System.Drawing.Point(8, 120);
            this.label_BGain.Name = "label_BGain";
            this.label_BGain.Size = new System.Drawing.Size(29, 25);
            this.label_BGain.TabIndex = 11;
            this.label_BGain.Tag = "";
            this.label_BGain.Text = "B";
            this.label_BGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_RedGain.Enabled = false;
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(559, 32);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_GreenGain.Enabled = false;
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(558, 77);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_BlueGain.Enabled = false;
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(558, 120);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(609, 34);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(609, 83);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_BGainUnit
            // 
            this.label_BGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new System.Drawing.Point(609, 128);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // crystalButton_DefaultCurrent
            // 
            this.crystalButton_DefaultCurrent.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_DefaultCurrent.AutoEllipsis = true;
            this.crystalButton_DefaultCurrent.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultCurrent.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultCurrent.ButtonCornorRadius = 3;
            this.crystalButton_DefaultCurrent.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultCurrent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultCurrent.IsButtonFoucs = false;
            this.crystalButton_DefaultCurrent.Location = new System.Drawing.Point(535, 164);
            this.crystalButton_DefaultCurrent.Name = "crystalButton_DefaultCurrent";
            this.crystalButton_DefaultCurrent.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_DefaultCurrent.TabIndex = 37;
            this.crystalButton_DefaultCurrent.Text = "默认值";
            this.crystalButton_DefaultCurrent.Transparency = 50;
            this.crystalButton_DefaultCurrent.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultCurrent.Click += new System.EventHandler(this.crystalButton_DefaultCurrent_Click);
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(19, 167);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(139, 20);
            this.checkBox_GainSynchronous.TabIndex = 36;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            this.checkBox_GainSynchronous.CheckedChanged += new System.EventHandler(this.checkBox_GainSynchronous_CheckedChanged);
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
            this.groupBox_Gain.Controls.Add(this.crystalButton_DefaultCurrent);
            this.groupBox_Gain.Controls.Add(this.label_BGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_GGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_RGainUnit);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
            this.groupBox_Gain.Controls.Add(this.label_BGain);
            this.groupBox_Gain.Controls.Add(this.label_GGain);
            this.groupBox_Gain.Controls.Add(this.label_RGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_Gain.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Gain.Location = new System.Drawing.Point(22, 324);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(629, 203);
            this.groupBox_Gain.TabIndex = 158;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // numericUpDown_BFirstCompsation
            // 
            this.numericUpDown_BFirstCompsation.Location = new System.Drawing.Point(391, 191);
            this.numericUpDown_BFirstCompsation.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BFirstCompsation.Name = "numericUpDown_BFirstCompsation";
            this.numericUpDown_BFirstCompsation.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BFirstCompsation.TabIndex = 180;
            // 
            // groupBox_Second
            // 
            this.groupBox_Second.Controls.Add(this.textBox_greenHighRegs);
            this.groupBox_Second.Controls.Add(this.textBox_blueLowRegs);
            this.groupBox_Second.Controls.Add(this.label_lowBytes);
            this.groupBox_Second.Controls.Add(this.textBox_greenLowRegs);
            this.groupBox_Second.Controls.Add(this.label_hightBytes);
            this.groupBox_Second.Controls.Add(this.textBox_redHighRegs);
            this.groupBox_Second.Controls.Add(this.label_blues);
            this.groupBox_Second.Controls.Add(this.textBox_redLowRegs);
            this.groupBox_Second.Controls.Add(this.label_greens);
            this.groupBox_Second.Controls.Add(this.label_reds);
            this.groupBox_Second.Controls.Add(this.textBox_blueHighRegs);
            this.groupBox_Second.Location = new System.Drawing.Point(321, 3);
            this.groupBox_Second.Name = "groupBox_Second";
            this.groupBox_Second.Size = new System.Drawing.Size(301, 264);
            this.groupBox_Second.TabIndex = 9;
            this.groupBox_Second.TabStop = false;
            this.groupBox_Second.Text = "第二组寄存器";
            // 
            // textBox_greenHighRegs
            // 
            this.textBox_greenHighRegs.Location = new System.Drawing.Point(67, 145);
            this.textBox_greenHighRegs.Name = "textBox_greenHighRegs";
            this.textBox_greenHighRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighRegs.TabIndex = 3;
            this.textBox_greenHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_blueLowRegs
            // 
            this.textBox_blueLowRegs.Location = new System.Drawing.Point(192, 214);
            this.textBox_blueLowRegs.Name = "textBox_blueLowRegs";
            this.textBox_blueLowRegs.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowRegs.TabIndex = 6;
            this.textBox_blueLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_lowBytes
            // 
            this.label_lowBytes.AutoEllipsis = true;
            this.label_lowBytes.Location = new System.Drawing.Point(190, 29);
            this.label_lowBytes.Name = "label_lowBytes";
            this.label_lowBytes.Size = new System.Drawing.Size(77, 20);
            this.label_lowBytes.TabIndex = 5;
            this.label_lowBytes.Text = "低字节(Hex)";
            // 
            // textBox_greenLowRegs
            // 
            this.textBox_greenLowRegs.Location = new System.Drawing.Point(190, 145);
            this.textBox_greenLowRegs.Name = "textBox_greenLowRegs";
            this.textBox_greenLowRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowRegs.TabIndex = 4;
            this.textBox_greenLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_hightBytes
            // 
            this.label_hightBytes.AutoEllipsis = true;
            this.label_hightBytes.Location = new System.Drawing.Point(58, 29);
            this.label_hightBytes.Name = "label_hightBytes";
            this.label_hightBytes.Size = new System.Drawing.Size(77, 20);
            this.label_hightBytes.TabIndex = 4;
            this.label_hightBytes.Text = "高字节(Hex)";
            // 
            // textBox_redHighRegs
            // 
            this.textBox_redHighRegs.Location = new System.Drawing.Point(67, 75);
            this.textBox_redHighRegs.Name = "textBox_redHighRegs";
            this.textBox_redHighRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighRegs.TabIndex = 1;
            this.textBox_redHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_blues
            // 
            this.label_blues.AutoEllipsis = true;
            this.label_blues.Location = new System.Drawing.Point(9, 215);
            this.label_blues.Name = "label_blues";
            this.label_blues.Size = new System.Drawing.Size(53, 20);
            this.label_blues.TabIndex = 3;
            this.label_blues.Text = "蓝芯片：";
            // 
            // textBox_redLowRegs
            // 
            this.textBox_redLowRegs.Location = new System.Drawing.Point(190, 75);
            this.textBox_redLowRegs.Name = "textBox_redLowRegs";
            this.textBox_redLowRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowRegs.TabIndex = 2;
            this.textBox_redLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_greens
            // 
            this.label_greens.AutoEllipsis = true;
            this.label_greens.Location = new System.Drawing.Point(9, 147);
            this.label_greens.Name = "label_greens";
            this.label_greens.Size = new System.Drawing.Size(53, 20);
            this.label_greens.TabIndex = 2;
            this.label_greens.Text = "绿芯片：";
            // 
            // label_reds
            // 
            this.label_reds.AutoEllipsis = true;
            this.label_reds.Location = new System.Drawing.Point(9, 79);
            this.label_reds.Name = "label_reds";
            this.label_reds.Size = new System.Drawing.Size(53, 20);
            this.label_reds.TabIndex = 1;
            this.label_reds.Text = "红芯片：";
            // 
            // textBox_blueHighRegs
            // 
            this.textBox_blueHighRegs.Location = new System.Drawing.Point(67, 212);
            this.textBox_blueHighRegs.Name = "textBox_blueHighRegs";
            this.textBox_blueHighRegs.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighRegs.TabIndex = 5;
            this.textBox_blueHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // groupBox_first
            // 
            this.groupBox_first.Controls.Add(this.textBox_greenHighReg);
            this.groupBox_first.Controls.Add(this.textBox_blueLowReg);
            this.groupBox_first.Controls.Add(this.label_lowByte);
            this.groupBox_first.Controls.Add(this.textBox_greenLowReg);
            this.groupBox_first.Controls.Add(this.label_hightByte);
            this.groupBox_first.Controls.Add(this.textBox_redHighReg);
            this.groupBox_first.Controls.Add(this.label_blue);
            this.groupBox_first.Controls.Add(this.textBox_redLowReg);
            this.groupBox_first.Controls.Add(this.label_green);
            this.groupBox_first.Controls.Add(this.label_red);
            this.groupBox_first.Controls.Add(this.textBox_blueHighReg);
            this.groupBox_first.Location = new System.Drawing.Point(19, 3);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(281, 263);
            this.groupBox_first.TabIndex = 8;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            // 
            // textBox_greenHighReg
            // 
            this.textBox_greenHighReg.Location = new System.Drawing.Point(64, 143);
            this.textBox_greenHighReg.Name = "textBox_greenHighReg";
            this.textBox_greenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighReg.TabIndex = 3;
            this.textBox_greenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_blueLowReg
            // 
            this.textBox_blueLowReg.Location = new System.Drawing.Point(173, 212);
            this.textBox_blueLowReg.Name = "textBox_blueLowReg";
            this.textBox_blueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowReg.TabIndex = 6;
            this.textBox_blueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(172, 35);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(77, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // textBox_greenLowReg
            // 
            this.textBox_greenLowReg.Location = new System.Drawing.Point(173, 143);
            this.textBox_greenLowReg.Name = "textBox_greenLowReg";
            this.textBox_greenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowReg.TabIndex = 4;
            this.textBox_greenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(60, 35);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(77, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            // 
            // textBox_redHighReg
            // 
            this.textBox_redHighReg.Location = new System.Drawing.Point(64, 76);
            this.textBox_redHighReg.Name = "textBox_redHighReg";
            this.textBox_redHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighReg.TabIndex = 1;
            this.textBox_redHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_blue
            // 
            this.label_blue.AutoEllipsis = true;
            this.label_blue.Location = new System.Drawing.Point(4, 215);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(53, 20);
            this.label_blue.TabIndex = 3;
            this.label_blue.Text = "蓝芯片：";
            // 
            // textBox_redLowReg
            // 
            this.textBox_redLowReg.Location = new System.Drawing.Point(173, 76);
            this.textBox_redLowReg.Name = "textBox_redLowReg";
            this.textBox_redLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowReg.TabIndex = 2;
            this.textBox_redLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_green
            // 
            this.label_green.AutoEllipsis = true;
            this.label_green.Location = new System.Drawing.Point(4, 148);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(53, 20);
            this.label_green.TabIndex = 2;
            this.label_green.Text = "绿芯片：";
            // 
            // label_red
            // 
            this.label_red.AutoEllipsis = true;
            this.label_red.Location = new System.Drawing.Point(4, 81);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(53, 20);
            this.label_red.TabIndex = 1;
            this.label_red.Text = "红芯片：";
            // 
            // textBox_blueHighReg
            // 
            this.textBox_blueHighReg.Location = new System.Drawing.Point(64, 212);
            this.textBox_blueHighReg.Name = "textBox_blueHighReg";
            this.textBox_blueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighReg.TabIndex = 5;
            this.textBox_blueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.groupBox_first);
            this.panel_expert.Controls.Add(this.groupBox_Second);
            this.panel_expert.Location = new System.Drawing.Point(18, 9);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(659, 294);
            this.panel_expert.TabIndex = 161;
            // 
            // crystalButton_expert
            // 
            this.crystalButton_expert.AutoEllipsis = true;
            this.crystalButton_expert.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_expert.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_expert.ButtonCornorRadius = 5;
            this.crystalButton_expert.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_expert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_expert.IsButtonFoucs = false;
            this.crystalButton_expert.Location = new System.Drawing.Point(82, 568);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(84, 28);
            this.crystalButton_expert.TabIndex = 222;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // crystalButton_SetConfig
            // 
            this.crystalButton_SetConfig.AutoEllipsis = true;
            this.crystalButton_SetConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetConfig.ButtonCornorRadius = 5;
            this.crystalButton_SetConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(325, 30);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(71, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "开启";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Checked = true;
            this.checkBox_SetConfig.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(14, 32);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(121, 25);
            this.checkBox_SetConfig.TabIndex = 0;
            this.checkBox_SetConfig.Text = "消除开路十字架";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.checkBox_SetConfig_CheckedChanged);
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(427, 32);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(226, 25);
            this.label_Prompt.TabIndex = 62;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Prompt.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_EnableEnhancedMode);
            this.groupBox1.Controls.Add(this.panel_EnhancedMode);
            this.groupBox1.Controls.Add(this.panel_RGB);
            this.groupBox1.Location = new System.Drawing.Point(6, 69);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(647, 178);
            this.groupBox1.TabIndex = 225;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // checkBox_EnableEnhancedMode
            // 
            this.checkBox_EnableEnhancedMode.AutoSize = true;
            this.checkBox_EnableEnhancedMode.Location = new System.Drawing.Point(9, 1);
            this.checkBox_EnableEnhancedMode.Name = "checkBox_EnableEnhancedMode";
            this.checkBox_EnableEnhancedMode.Size = new System.Drawing.Size(144, 16);
            this.checkBox_EnableEnhancedMode.TabIndex = 63;
            this.checkBox_EnableEnhancedMode.Text = "去除坏点增强模式使能";
            this.checkBox_EnableEnhancedMode.UseVisualStyleBackColor = true;
            this.checkBox_EnableEnhancedMode.CheckedChanged += new System.EventHandler(this.checkBox_EnableEnhancedMode_CheckedChanged);
            // 
            // panel_EnhancedMode
            // 
            this.panel_EnhancedMode.Controls.Add(this.crystalButton_Switch);
            this.panel_EnhancedMode.Controls.Add(this.crystalButton_EnhancedMode1);
            this.panel_EnhancedMode.Controls.Add(this.crystalButton_EnhancedMode2);
            this.panel_EnhancedMode.Controls.Add(this.crystalButton_EnhancedMode3);
            this.panel_EnhancedMode.Controls.Add(this.crystalButton_EnhancedMode4);
            this.panel_EnhancedMode.Location = new System.Drawing.Point(9, 20);
            this.panel_EnhancedMode.Name = "panel_EnhancedMode";
            this.panel_EnhancedMode.Size = new System.Drawing.Size(618, 152);
            this.panel_EnhancedMode.TabIndex = 198;
            // 
            // crystalButton_Switch
            // 
            this.crystalButton_Switch.AutoEllipsis = true;
            this.crystalButton_Switch.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Switch.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Switch.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Switch.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Switch.ButtonCornorRadius = 5;
            this.crystalButton_Switch.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Switch.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Switch.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Switch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Switch.IsButtonFoucs = false;
            this.crystalButton_Switch.Location = new System.Drawing.Point(533, 106);
            this.crystalButton_Switch.Name = "crystalButton_Switch";
            this.crystalButton_Switch.Size = new System.Drawing.Size(64, 25);
            this.crystalButton_Switch.TabIndex = 203;
            this.crystalButton_Switch.Text = "切换";
            this.crystalButton_Switch.Transparency = 50;
            this.crystalButton_Switch.UseVisualStyleBackColor = false;
            this.crystalButton_Switch.Click += new System.EventHandler(this.crystalButton_Switch_Click);
            // 
            // crystalButton_EnhancedMode1
            // 
            this.crystalButton_EnhancedMode1.AutoEllipsis = true;
            this.crystalButton_EnhancedMode1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode1.BackgroundImage")));
            this.crystalButton_EnhancedMode1.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.crystalButton_EnhancedMode1.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode1.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.crystalButton_EnhancedMode1.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_EnhancedMode1.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode1.Location = new System.Drawing.Point(54, 36);
            this.crystalButton_EnhancedMode1.Name = "crystalButton_EnhancedMode1";
            this.crystalButton_EnhancedMode1.Size = new System.Drawing.Size(103, 28);
            this.crystalButton_EnhancedMode1.TabIndex = 201;
            this.crystalButton_EnhancedMode1.TabStop = false;
            this.crystalButton_EnhancedMode1.Text = "增强模式1";
            this.crystalButton_EnhancedMode1.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EnhancedMode1.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode1.Click += new System.EventHandler(this.crystalButton_EnhancedMode1_Click);
            // 
            // crystalButton_EnhancedMode2
            // 
            this.crystalButton_EnhancedMode2.AutoEllipsis = true;
            this.crystalButton_EnhancedMode2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode2.BackgroundImage")));
            this.crystalButton_EnhancedMode2.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.crystalButton_EnhancedMode2.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode2.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.crystalButton_EnhancedMode2.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_EnhancedMode2.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode2.Location = new System.Drawing.Point(188, 36);
            this.crystalButton_EnhancedMode2.Name = "crystalButton_EnhancedMode2";
            this.crystalButton_EnhancedMode2.Size = new System.Drawing.Size(103, 28);
            this.crystalButton_EnhancedMode2.TabIndex = 200;
            this.crystalButton_EnhancedMode2.TabStop = false;
            this.crystalButton_EnhancedMode2.Text = "增强模式2";
            this.crystalButton_EnhancedMode2.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EnhancedMode2.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode2.Click += new System.EventHandler(this.crystalButton_EnhancedMode2_Click);
            // 
            // crystalButton_EnhancedMode3
            // 
            this.crystalButton_EnhancedMode3.AutoEllipsis = true;
            this.crystalButton_EnhancedMode3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode3.BackgroundImage")));
            this.crystalButton_EnhancedMode3.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.crystalButton_EnhancedMode3.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode3.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.crystalButton_EnhancedMode3.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_EnhancedMode3.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode3.Location = new System.Drawing.Point(322, 36);
            this.crystalButton_EnhancedMode3.Name = "crystalButton_EnhancedMode3";
            this.crystalButton_EnhancedMode3.Size = new System.Drawing.Size(103, 28);
            this.crystalButton_EnhancedMode3.TabIndex = 199;
            this.crystalButton_EnhancedMode3.TabStop = false;
            this.crystalButton_EnhancedMode3.Text = "增强模式3";
            this.crystalButton_EnhancedMode3.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EnhancedMode3.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode3.Click += new System.EventHandler(this.crystalButton_EnhancedMode3_Click);
            // 
            // crystalButton_EnhancedMode4
            // 
            this.crystalButton_EnhancedMode4.AutoEllipsis = true;
            this.crystalButton_EnhancedMode4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode4.BackgroundImage")));
            this.crystalButton_EnhancedMode4.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.crystalButton_EnhancedMode4.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode4.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.crystalButton_EnhancedMode4.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_EnhancedMode4.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode4.Location = new System.Drawing.Point(456, 36);
            this.crystalButton_EnhancedMode4.Name = "crystalButton_EnhancedMode4";
            this.crystalButton_EnhancedMode4.Size = new System.Drawing.Size(103, 28);
            this.crystalButton_EnhancedMode4.TabIndex = 198;
            this.crystalButton_EnhancedMode4.TabStop = false;
            this.crystalButton_EnhancedMode4.Text = "增强模式4";
            this.crystalButton_EnhancedMode4.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EnhancedMode4.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode4.Click += new System.EventHandler(this.crystalButton_EnhancedMode4_Click);
            // 
            // panel_RGB
            // 
            this.panel_RGB.Controls.Add(this.label__B);
            this.panel_RGB.Controls.Add(this.label__G);
            this.panel_RGB.Controls.Add(this.label__R);
            this.panel_RGB.Controls.Add(this.crystalButton_custom);
            this.panel_RGB.Controls.Add(this.floatNumberTextbox_B);
            this.panel_RGB.Controls.Add(this.floatNumberTextbox_G);
            this.panel_RGB.Controls.Add(this.floatNumberTextbox_R);
            this.panel_RGB.Controls.Add(this.label_BColor);
            this.panel_RGB.Controls.Add(this.label_GColor);
            this.panel_RGB.Controls.Add(this.label_RColor);
            this.panel_RGB.Controls.Add(this.hScrollBar_B);
            this.panel_RGB.Controls.Add(this.hScrollBar_G);
            this.panel_RGB.Controls.Add(this.hScrollBar_R);
            this.panel_RGB.Location = new System.Drawing.Point(19, 24);
            this.panel_RGB.Name = "panel_RGB";
            this.panel_RGB.Size = new System.Drawing.Size(587, 133);
            this.panel_RGB.TabIndex = 202;
            // 
            // label__B
            // 
            this.label__B.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label__B.AutoSize = true;
            this.label__B.Location = new System.Drawing.Point(566, 72);
            this.label__B.Name = "label__B";
            this.label__B.Size = new System.Drawing.Size(11, 12);
            this.label__B.TabIndex = 45;
            this.label__B.Text = "%";
            // 
            // label__G
            // 
            this.label__G.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label__G.AutoSize = true;
            this.label__G.Location = new System.Drawing.Point(566, 44);
            this.label__G.Name = "label__G";
            this.label__G.Size = new System.Drawing.Size(11, 12);
            this.label__G.TabIndex = 46;
            this.label__G.Text = "%";
            // 
            // label__R
            // 
            this.label__R.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label__R.AutoSize = true;
            this.label__R.Location = new System.Drawing.Point(566, 15);
            this.label__R.Name = "label__R";
            this.label__R.Size = new System.Drawing.Size(11, 12);
            this.label__R.TabIndex = 47;
            this.label__R.Text = "%";
            // 
            // crystalButton_custom
            // 
            this.crystalButton_custom.AutoEllipsis = true;
            this.crystalButton_custom.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_custom.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_custom.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_custom.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_custom.ButtonCornorRadius = 5;
            this.crystalButton_custom.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_custom.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_custom.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_custom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_custom.IsButtonFoucs = false;
            this.crystalButton_custom.Location = new System.Drawing.Point(499, 102);
            this.crystalButton_custom.Name = "crystalButton_custom";
            this.crystalButton_custom.Size = new System.Drawing.Size(64, 25);
            this.crystalButton_custom.TabIndex = 202;
            this.crystalButton_custom.Text = "自定义";
            this.crystalButton_custom.Transparency = 50;
            this.crystalButton_custom.UseVisualStyleBackColor = false;
            this.crystalButton_custom.Click += new System.EventHandler(this.crystalButton_custom_Click);
            // 
            // floatNumberTextbox_B
            // 
            this.floatNumberTextbox_B.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_B.Enabled = false;
            this.floatNumberTextbox_B.Location = new System.Drawing.Point(507, 68);
            this.floatNumberTextbox_B.Name = "floatNumberTextbox_B";
            this.floatNumberTextbox_B.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_B.TabIndex = 41;
            this.floatNumberTextbox_B.Text = "100";
            this.floatNumberTextbox_B.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_B_EnterKeyDownEvent);
            // 
            // floatNumberTextbox_G
            // 
            this.floatNumberTextbox_G.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_G.Enabled = false;
            this.floatNumberTextbox_G.Location = new System.Drawing.Point(507, 39);
            this.floatNumberTextbox_G.Name = "floatNumberTextbox_G";
            this.floatNumberTextbox_G.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_G.TabIndex = 39;
            this.floatNumberTextbox_G.Text = "100";
            this.floatNumberTextbox_G.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_G_EnterKeyDownEvent);
            // 
            // floatNumberTextbox_R
            // 
            this.floatNumberTextbox_R.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_R.Enabled = false;
            this.floatNumberTextbox_R.Location = new System.Drawing.Point(507, 10);
            this.floatNumberTextbox_R.Name = "floatNumberTextbox_R";
            this.floatNumberTextbox_R.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_R.TabIndex = 37;
            this.floatNumberTextbox_R.Text = "100";
            this.floatNumberTextbox_R.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_R_EnterKeyDownEvent);
            // 
            // label_BColor
            // 
            this.label_BColor.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BColor.Location = new System.Drawing.Point(13, 67);
            this.label_BColor.Name = "label_BColor";
            this.label_BColor.Size = new System.Drawing.Size(29, 25);
            this.label_BColor.TabIndex = 44;
            this.label_BColor.Tag = "";
            this.label_BColor.Text = "B";
            this.label_BColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GColor
            // 
            this.label_GColor.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GColor.Location = new System.Drawing.Point(13, 39);
            this.label_GColor.Name = "label_GColor";
            this.label_GColor.Size = new System.Drawing.Size(29, 25);
            this.label_GColor.TabIndex = 43;
            this.label_GColor.Tag = "";
            this.label_GColor.Text = "G";
            this.label_GColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RColor
            // 
            this.label_RColor.BackColor = System.Drawing.Color.Red;
            this.label_RColor.Location = new System.Drawing.Point(13, 5);
            this.label_RColor.Name = "label_RColor";
            this.label_RColor.Size = new System.Drawing.Size(29, 25);
            this.label_RColor.TabIndex = 42;
            this.label_RColor.Tag = "";
            this.label_RColor.Text = "R";
            this.label_RColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_B
            // 
            this.hScrollBar_B.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_B.LargeChange = 1;
            this.hScrollBar_B.Location = new System.Drawing.Point(56, 68);
            this.hScrollBar_B.Maximum = 31;
            this.hScrollBar_B.Name = "hScrollBar_B";
            this.hScrollBar_B.Size = new System.Drawing.Size(420, 20);
            this.hScrollBar_B.TabIndex = 40;
            this.hScrollBar_B.TabStop = true;
            this.hScrollBar_B.Value = 7;
            this.hScrollBar_B.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_B_Scroll);
            // 
            // hScrollBar_G
            // 
            this.hScrollBar_G.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_G.LargeChange = 1;
            this.hScrollBar_G.Location = new System.Drawing.Point(56, 40);
            this.hScrollBar_G.Maximum = 31;
            this.hScrollBar_G.Name = "hScrollBar_G";
            this.hScrollBar_G.Size = new System.Drawing.Size(420, 20);
            this.hScrollBar_G.TabIndex = 38;
            this.hScrollBar_G.TabStop = true;
            this.hScrollBar_G.Value = 7;
            this.hScrollBar_G.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_G_Scroll);
            // 
            // hScrollBar_R
            // 
            this.hScrollBar_R.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_R.LargeChange = 1;
            this.hScrollBar_R.Location = new System.Drawing.Point(56, 10);
            this.hScrollBar_R.Maximum = 31;
            this.hScrollBar_R.Name = "hScrollBar_R";
            this.hScrollBar_R.Size = new System.Drawing.Size(420, 20);
            this.hScrollBar_R.TabIndex = 36;
            this.hScrollBar_R.TabStop = true;
            this.hScrollBar_R.Value = 7;
            this.hScrollBar_R.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_R_Scroll);
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.comboBox_SwapErrorPoint);
            this.groupBox_SerCong.Controls.Add(this.label_SwapErrorPoint);
            this.groupBox_SerCong.Controls.Add(this.groupBox1);
            this.groupBox_SerCong.Controls.Add(this.label_Prompt);
            this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Location = new System.Drawing.Point(18, 309);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(659, 253);
            this.groupBox_SerCong.TabIndex = 223;
            this.groupBox_SerCong.TabStop = false;
            // 
            // comboBox_SwapErrorPoint
            // 
            this.comboBox_SwapErrorPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SwapErrorPoint.FormattingEnabled = true;
            this.comboBox_SwapErrorPoint.Location = new System.Drawing.Point(260, 34);
            this.comboBox_SwapErrorPoint.Name = "comboBox_SwapErrorPoint";
            this.comboBox_SwapErrorPoint.Size = new System.Drawing.Size(55, 20);
            this.comboBox_SwapErrorPoint.TabIndex = 228;
            this.comboBox_SwapErrorPoint.Visible = false;
            // 
            // label_SwapErrorPoint
            // 
            this.label_SwapErrorPoint.AutoEllipsis = true;
            this.label_SwapErrorPoint.Location = new System.Drawing.Point(143, 32);
            this.label_SwapErrorPoint.Name = "label_SwapErrorPoint";
            this.label_SwapErrorPoint.Size = new System.Drawing.Size(104, 25);
            this.label_SwapErrorPoint.TabIndex = 227;
            this.label_SwapErrorPoint.Text = "十字架消除等级：";
            this.label_SwapErrorPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_SwapErrorPoint.Visible = false;
            // 
            // UC_SM16237Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox_SerCong);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.numericUpDown_BFirstCompsation);
            this.Controls.Add(this.groupBox_Gain);
            this.Controls.Add(this.numericUpDown_GFirstCompsation);
            this.Controls.Add(this.numericUpDown_RFirstCompsation);
            this.Controls.Add(this.numericUpDown_BOffsetCompsation);
            this.Controls.Add(this.numericUpDown_GOffsetCompsation);
            this.Controls.Add(this.numericUpDown_ROffsetCompsation);
            this.Controls.Add(this.numericUpDown_BUnderEliminateGhostTwo);
            this.Controls.Add(this.numericUpDown_GUnderEliminateGhostTwo);
            this.Controls.Add(this.numericUpDown_RUnderEliminateGhostTwo);
            this.Controls.Add(this.numericUpDown_BUnderEliminateGhostOne);
            this.Controls.Add(this.numericUpDown_GUnderEliminateGhostOne);
            this.Controls.Add(this.numericUpDown_RUnderEliminateGhostOne);
            this.Controls.Add(this.label_Compensate);
            this.Controls.Add(this.label_Partialcolor);
            this.Controls.Add(this.label_UnderEliminateGhosting2);
            this.Controls.Add(this.label_UnderEaliminateGhosting1);
            this.Controls.Add(this.label_blueChip);
            this.Controls.Add(this.label_greenChip);
            this.Controls.Add(this.label_redChip);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Name = "UC_SM16237Extend";
            this.Size = new System.Drawing.Size(698, 623);
            this.Load += new System.EventHandler(this.UC_SM16237Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhostOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhostOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhostOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhostTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhostTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhostTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROffsetCompsation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GOffsetCompsation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BOffsetCompsation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstCompsation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstCompsation)).EndInit();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstCompsation)).EndInit();
            this.groupBox_Second.ResumeLayout(false);
            this.groupBox_Second.PerformLayout();
            this.groupBox_first.ResumeLayout(false);
            this.groupBox_first.PerformLayout();
            this.panel_expert.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel_EnhancedMode.ResumeLayout(false);
            this.panel_RGB.ResumeLayout(false);
            this.panel_RGB.PerformLayout();
            this.groupBox_SerCong.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// InitializeComponent adds nothing to this container, so it stays null and the Dispose
        /// check skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Send button; its click runs SendExtendData.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_UnderEaliminateGhosting1;
        private System.Windows.Forms.Label label_UnderEliminateGhosting2;
        private System.Windows.Forms.Label label_Partialcolor;
        private System.Windows.Forms.Label label_Compensate;
        /// <summary>
        /// First of the twelve numeric controls, one per colour in each of four setting rows;
        /// InitPar binds them to ExtendProperty and GetValue reads them.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RUnderEliminateGhostOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GUnderEliminateGhostOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BUnderEliminateGhostOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RUnderEliminateGhostTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GUnderEliminateGhostTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BUnderEliminateGhostTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_ROffsetCompsation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GOffsetCompsation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BOffsetCompsation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RFirstCompsation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GFirstCompsation;
        /// <summary>
        /// Gain-tab bars; each value is both the gain step stored in ScanBdProp and the currrentDic
        /// key.
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_BGain;
        /// <summary>
        /// Labels disabled in the designer that show the table text for each gain bar.
        /// </summary>
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private System.Windows.Forms.Label label_RGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_BGainUnit;
        private Nova.Control.CrystalButton crystalButton_DefaultCurrent;
        /// <summary>
        /// When ticked, moving any gain bar sets all three.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.NumericUpDown numericUpDown_BFirstCompsation;
        private System.Windows.Forms.GroupBox groupBox_Second;
        /// <summary>
        /// Text boxes whose names end in Regs hold the second register group; those without the
        /// trailing s hold the first.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_greenHighRegs;
        private System.Windows.Forms.TextBox textBox_blueLowRegs;
        private System.Windows.Forms.Label label_lowBytes;
        private System.Windows.Forms.TextBox textBox_greenLowRegs;
        private System.Windows.Forms.Label label_hightBytes;
        /// <summary>
        /// High byte of the second red register; checkBox_SetConfig toggles bit 7 here.
        /// </summary>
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
        /// <summary>
        /// Holds both hex register groups; visible only in advanced mode.
        /// </summary>
        private System.Windows.Forms.Panel panel_expert;
        private Nova.Control.CrystalButton crystalButton_expert;
        /// <summary>
        /// Starts SendErrorPoint; disabled while its request chain runs.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        /// <summary>
        /// Its state becomes bit 7 of the second-group high bytes and selects the value written in
        /// the SetConfigRegisterData0 step.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_EnableEnhancedMode;
        /// <summary>
        /// Whether this panel is visible decides, in GetEnhancedMode, between the presets and the
        /// custom bars.
        /// </summary>
        private System.Windows.Forms.Panel panel_EnhancedMode;
        private Nova.Control.CrystalButton crystalButton_Switch;
        /// <summary>
        /// Preset buttons; a grooved border marks the selected preset.
        /// </summary>
        private Nova.Control.Button.PopButton crystalButton_EnhancedMode1;
        private Nova.Control.Button.PopButton crystalButton_EnhancedMode2;
        private Nova.Control.Button.PopButton crystalButton_EnhancedMode3;
        private Nova.Control.Button.PopButton crystalButton_EnhancedMode4;
        private System.Windows.Forms.Panel panel_RGB;
        private System.Windows.Forms.Label label__B;
        private System.Windows.Forms.Label label__G;
        private System.Windows.Forms.Label label__R;
        private Nova.Control.CrystalButton crystalButton_custom;
        /// <summary>
        /// Percentage boxes for the custom bars; pressing Enter maps the typed number back to a
        /// step.
        /// </summary>
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_B;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_G;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_R;
        private System.Windows.Forms.Label label_BColor;
        private System.Windows.Forms.Label label_GColor;
        private System.Windows.Forms.Label label_RColor;
        /// <summary>
        /// Custom gain bars used when the RGB panel is shown.
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBar_B;
        private System.Windows.Forms.HScrollBar hScrollBar_G;
        private System.Windows.Forms.HScrollBar hScrollBar_R;
        /// <summary>
        /// Holds the SetConfig controls and the enhanced-mode group; visible only in advanced mode.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private System.Windows.Forms.Label label_SwapErrorPoint;
        /// <summary>
        /// Level selector for driver type 1, filled by GetCurrentStep.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_SwapErrorPoint;
    }
}
