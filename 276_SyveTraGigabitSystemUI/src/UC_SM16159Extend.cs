/*
 * A user control for editing the extended settings of the SM16159 driver chip. Per colour it
 * covers ghost elimination, dim compensation, two low-grey levels, current gain and a gamma
 * preset, plus the raw bytes of three register groups shown in advanced mode. The caller must set
 * ScanBdProp, ServerProxy and SelectedPortName before the control loads, because Load reads
 * _scanBdProp at once. Load then copies the gamma table, binds and fills the controls, marks the
 * matching gamma button, applies language strings and shows the saved mode. Sending builds
 * register masks through ChipRegistorConfigFactory and queues them with the gamma file on the
 * server proxy. The bad-point removal is a chain of writes, each started from the completion
 * callback of the one before and told apart by its request tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Nova.Control.Button;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.ChipCommon;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{ 
    public partial class UC_SM16159Extend : UserControl
    {
        /// <summary>
        /// 售卖模式低灰色彩改善状态值
        /// </summary>
        private enum LowColorImprovementValue
        {
            /// <summary>
            /// 低灰色彩改善 关闭
            /// </summary>
            Close = 0,

            /// <summary>
            /// 低灰色彩改善 轻微改善
            /// </summary>
            Slight = 1,

            /// <summary>
            /// 低灰色彩改善 正常改善
            /// </summary>
            Normal = 2,

            /// <summary>
            /// 低灰色彩改善 较好改善
            /// </summary>
            Better = 3,
        }

        /// <summary>
        /// Settings the controls edit. InitialUI binds controls to this object and its colour
        /// sub-properties, so any replacement through the ExtendProperty setter must happen before
        /// Load.
        /// </summary>
        private Chip16159RGBExtendProperty _extendProperty = new Chip16159RGBExtendProperty();
        /// <summary>
        /// Language table taken from Form_LEDScreenConfig.HsLangTable in UpdateLanguage. Every
        /// message and caption lookup after Load uses it.
        /// </summary>
        private Hashtable _hsTable;
        /// <summary>
        /// Gamma bytes sent as a file by SendExtendData. Load fills it with the first 512 bytes of
        /// ScanBdProp.RedGammaTable. Each gamma button replaces the array reference with the one it
        /// also stores in ScanBdProp.RedGammaTable.
        /// </summary>
        private byte[] _gammaTable = new byte[512];
        /// <summary>
        /// Second-register mask that the bad-point completion chain rebuilds and edits at each step
        /// before sending it with SendData.
        /// </summary>
        private byte[] mask;
        /// <summary>
        /// Last gamma button made sunken by AllowSenderSingleRidge. A cancelled manual gamma dialog
        /// restores this one.
        /// </summary>
        private PopButton _popButton;
        /// <summary>
        /// Scan-board settings that gains, gamma and register configs are read from and written to.
        /// Its setter also hands it to _badPointEnToHW.
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        private ILCTServerBaseProxy _serverProxy;
        private string _selectedPortName;
        /// <summary>
        /// True from the constructor until Load finishes. The TextChanged and OpenTestGrade
        /// handlers check it, so values set while the controls are filled do not trigger register
        /// edits or reparsing.
        /// </summary>
        private bool _isInitial;
        /// <summary>
        /// Set only by the advanced-mode button and cleared after the normal view is reparsed.
        /// UpdateUI and UpdateAdvancedUI use it to tell a user toggle apart from the first display
        /// at load.
        /// </summary>
        private bool _isClick;
        /// <summary>
        /// Receives the same scan-board property, proxy and port as this control through the
        /// property setters, and is switched by checkBox_SetConfig_CheckedChanged_1.
        /// </summary>
        private BadPointEnToHW _badPointEnToHW = new BadPointEnToHW();//去除坏点控制

        /// <summary>
        /// Low-grey display texts with built-in defaults. UpdateLanguage replaces each one only
        /// when the language table has its key.
        /// </summary>
        private string LowColor_Close = "关闭";//默认为"关闭"
        private string LowColor_Slight = "轻微改善";
        private string LowColor_Normal = "正常改善";
        private string LowColor_Better = "较好改善";

        /// <summary>
        /// 下鬼消除等级 ： 值与寄存器对应值的 Key-Value 对
        /// </summary>
        private Dictionary<int, byte> dimCompensationDir = new Dictionary<int, byte>();
        /// <summary>
        /// Low-grey improvement 1: display level to register value, filled in InitialUI as register
        /// = 7 - level, so level 2 stores 5 and register 0 shows as 7.
        /// </summary>
        private Dictionary<int, byte> lowAshImprovement1Dir = new Dictionary<int, byte>();

        /// <summary>
        /// Bindings made in InitialUI keep pointing at the instance present at that time.
        /// </summary>
        public Chip16159RGBExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }

        /// <summary>
        /// Keeps this control and the bad-point helper working on one ScanBoardProperty object.
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set {
                _scanBdProp = value;
                _badPointEnToHW.ScanBdProp = _scanBdProp;
            }
        }

        /// <summary>
        /// Proxy for every request this control sends. SendErrorPoint returns early while it is
        /// null, but SendExtendData uses it without a check.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                _badPointEnToHW.ServerProxy = _serverProxy;
            }
        }

        /// <summary>
        /// Port name that every request is addressed to. It is forwarded to the bad-point helper as
        /// well.
        /// </summary>
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value;
                _badPointEnToHW.SelectedPortName = _selectedPortName;
            }
        }

        /// <summary>
        /// Builds the designer controls, then marks the control as still initialising until Load
        /// completes.
        /// </summary>
        public UC_SM16159Extend()
        {
            InitializeComponent();
            // The field defaults to false, so it is raised here. Handlers that fire before Load
            // ends then skip their side effects.
            _isInitial = true;
        }

        /// <summary>
        /// Connects the controls to _extendProperty and _scanBdProp. Ghost elimination, low-grey 2,
        /// the open-circuit flag and the open-circuit level are bound two-way directly. Dim
        /// compensation and low-grey 1 store register values that differ from the shown level, so
        /// they go through the two dictionaries and the ValueChanged handlers. Gains go into the
        /// scroll bars. It needs a non-null _scanBdProp. Run it only once per control: binding the
        /// same control property a second time makes DataBindings.Add throw.
        /// </summary>
        public void InitialUI()
        {
            //索引作为数据源
            Binding binding = null;
            // OnPropertyChanged writes each new Value into the property as soon as it changes, not
            // when the control loses focus.
            binding = new Binding("Value", _extendProperty.RedProperty, "EliminateAfterLowGrade", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_redEliminateAfterLowGrade.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty.GreenProperty, "EliminateAfterLowGrade", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_greenEliminateAfterLowGrade.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty.BlueProperty, "EliminateAfterLowGrade", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_blueEliminateAfterLowGrade.DataBindings.Add(binding);

            //下鬼消除等级   寄存器值 和 显示值 对应关系 初始化
            dimCompensationDir.Clear();
            // Dim compensation: level 0 keeps register 0 and levels 1 to 7 map to 8 - level, so
            // level 3 stores 5 and register 1 shows as 7. Clear comes first so the Add calls
            // cannot hit duplicate keys.
            dimCompensationDir.Add(0, 0); 
            dimCompensationDir.Add(1, 7);
            dimCompensationDir.Add(2, 6);
            dimCompensationDir.Add(3, 5);
            dimCompensationDir.Add(4, 4);
            dimCompensationDir.Add(5, 3);
            dimCompensationDir.Add(6, 2);
            dimCompensationDir.Add(7, 1);
        
            //下鬼消除等级 寄存器值
            foreach (int key in dimCompensationDir.Keys)
            {
                // Reverse lookup from the stored register value to its level. If no key matches,
                // the control keeps its value. Setting Value raises
                // numericUpDownDimCompensation_ValueChanged, which writes back the same register
                // value.
                if (dimCompensationDir[key] == _extendProperty.RedProperty.DimCompensation)
                {
                    numericUpDown_redDimCompensation.Value = key;
                }
                if (dimCompensationDir[key] == _extendProperty.GreenProperty.DimCompensation)
                {
                    numericUpDown_greenDimCompensation.Value = key;
                }
                if (dimCompensationDir[key] == _extendProperty.BlueProperty.DimCompensation)
                {
                    numericUpDown_blueDimCompensation.Value = key;
                }
            }

            //低灰改善1   寄存器值 和 显示值 对应关系 初始化
            lowAshImprovement1Dir.Clear();
            // Filled before the loop below sets any control, because the ValueChanged handler
            // indexes this dictionary and would throw on a missing key.
            lowAshImprovement1Dir.Add(0, 7);
            lowAshImprovement1Dir.Add(1, 6);
            lowAshImprovement1Dir.Add(2, 5);
            lowAshImprovement1Dir.Add(3, 4);
            lowAshImprovement1Dir.Add(4, 3);
            lowAshImprovement1Dir.Add(5, 2);
            lowAshImprovement1Dir.Add(6, 1);
            lowAshImprovement1Dir.Add(7, 0);
  
            //低灰改善1   寄存器值
            foreach (int key in lowAshImprovement1Dir.Keys)
            {
                // Same reverse lookup as for dim compensation. For example, a red register value
                // of 4 selects level 3.
                if (lowAshImprovement1Dir[key] == _extendProperty.RedProperty.LowAshImprovement1)
                {
                    numericUpDown_redLowAshImprovement1.Value = key;
                }
                if (lowAshImprovement1Dir[key] == _extendProperty.GreenProperty.LowAshImprovement1)
                {
                    numericUpDown_greenLowAshImprovement1.Value = key;
                }
                if (lowAshImprovement1Dir[key] == _extendProperty.BlueProperty.LowAshImprovement1)
                {
                    numericUpDown_blueLowAshImprovement1.Value = key;
                }
            }
            // Low-grey 2 is bound without mapping. The designer caps these controls at 3, while
            // the other per-colour levels allow up to 7.
            binding = new Binding("Value", _extendProperty.RedProperty, "LowAshImprovement2", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_redLowAshImprovement2.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty.GreenProperty, "LowAshImprovement2", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_greenLowAshImprovement2.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty.BlueProperty, "LowAshImprovement2", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_blueLowAshImprovement2.DataBindings.Add(binding);

            //配置开路十字架去除
            binding = new Binding("Checked", _extendProperty, "IsOpenTest", false, DataSourceUpdateMode.OnPropertyChanged);
            // If IsOpenTest is true, pushing it into Checked raises CheckedChanged_1, which
            // forwards the state to the bad-point helper during Load.
            checkBox_SetConfig.DataBindings.Add(binding);
            //开路检测等级
            binding = new Binding("Value", _extendProperty, "OpenTestGrade", false, DataSourceUpdateMode.OnPropertyChanged);
            // The binding changes OpenTestGrade here, while the ValueChanged handler skips its
            // register edit because _isInitial is still true.
            numericUpDown_OpenTestGrade.DataBindings.Add(binding);

            //电流增益
            if ((_scanBdProp.RedGain >= this.hScrollBar_RGain.Minimum) && (_scanBdProp.RedGain <= this.hScrollBar_RGain.Maximum))
            {
                // A gain is applied only inside the bar range 0 to 63. Otherwise the bar stays at
                // 0 and the text keeps its designer default. Setting Value in code does not raise
                // Scroll, so the handler is called by hand to refresh the percentage text and
                // store the gain back.
                this.hScrollBar_RGain.Value = _scanBdProp.RedGain;
                this.hScrollBar_RGain_Scroll(null, null);
            }
            if ((_scanBdProp.GreenGain >= this.hScrollBar_GGain.Minimum) && (_scanBdProp.GreenGain <= this.hScrollBar_GGain.Maximum))
            {
                this.hScrollBar_GGain.Value = _scanBdProp.GreenGain;
                this.hScrollBar_GGain_Scroll(null, null);
            }
            if ((_scanBdProp.BlueGain >= this.hScrollBar_BGain.Minimum) && (_scanBdProp.BlueGain <= this.hScrollBar_BGain.Maximum))
            {
                this.hScrollBar_BGain.Value = _scanBdProp.BlueGain;
                this.hScrollBar_BGain_Scroll(null, null);
            }
        }

        /// <summary>
        /// 加载方法
        /// </summary>
        private void UC_SM16159Extend_Load(object sender, EventArgs e)
        {
            // Set again because Load can run after code has cleared the flag, for example when the
            // control is re-created under a new parent.
            _isInitial = true;//设置为初始加载

            // Takes exactly 512 bytes. Array.Copy throws if RedGammaTable is shorter.
            Array.Copy(_scanBdProp.RedGammaTable, 0, _gammaTable, 0, _gammaTable.Length);
            // Order matters. InitialUI needs _scanBdProp, InitialPopButton compares its gamma
            // table, and UpdateLanguage must fill _hsTable before UpdateUI looks up the button
            // caption.
            InitialUI();
            InitialPopButton();
            this.UpdateLanguage();
            this.UpdateUI(_extendProperty.IsAdvancedMode);

            _isInitial = false;//加载完成
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        private void UpdateLanguage()
        {
            string lang = string.Empty;
            // Static table owned by the configuration form, shared by reference and not copied.
            Hashtable loadLangTable = Form_LEDScreenConfig.HsLangTable;
            _hsTable = loadLangTable;
            //低灰色彩改善--关闭
            if (CustomTransform.GetLanguageString("BlankingVoltageClose", loadLangTable, out lang))
            {
                LowColor_Close = lang;
            }
            //低灰色彩改善--轻微
            if (CustomTransform.GetLanguageString("BlankingVoltageSlight", loadLangTable, out lang))
            {
                LowColor_Slight = lang;
            }
            //低灰色彩改善--正常
            if (CustomTransform.GetLanguageString("ExternalProp_Normal", loadLangTable, out lang))
            {
                LowColor_Normal = lang;
            }
            //低灰色彩改善--较好
            if (CustomTransform.GetLanguageString("ExternalProp_Better", loadLangTable, out lang))
            {
                LowColor_Better = lang;
            }
        }

        /// <summary>
        /// Starts bad-point removal. The button is disabled here and enabled again only by a
        /// completion callback.
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            // The flag gets its value here, but SendErrorPoint clears it. The Write0 completion
            // sets the final state from the checkbox.
            this.ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            crystalButton_SetConfig.Enabled = false;
            // Moves the current UI values into the properties before any register config is built.
            GetScanBordData();
            //配置去除坏点，并写入到硬件
            SendErrorPoint();
        }

        /// <summary>
        /// 发送去除坏点指令
        /// </summary>
        private void SendErrorPoint()
        {
            // Nothing is sent without a proxy and port. In that case no callback runs and the
            // SetConfig button stays disabled.
            if ((_serverProxy == null) || (this.SelectedPortName == null))
            {
                return;
            }

            // A config is built with the flag cleared before the first write of 0 (tag Write0).
            // The completion of that write then sends 5 or 0 according to the checkbox.
            this.ScanBdProp.IsStarSwipPoint = false;
            ChipRegistorConfigFactory.GetChipRegistorConfig(this.ScanBdProp);
            byte[] data = new byte[1] { 0 };
            SendSweepErrorPointData(data, "SetConfigSwipErrorPointWrite0");
        }

        /// <summary>
        /// 发送去除坏点指令
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tag"></param>
        private void SendSweepErrorPointData(byte[] data, string tag)
        {
            //开启去除坏点功能
            PackageRequestWriteData requestWriteData =
                TGProtocolParser.SetEnSwipErrorPoint(
                _selectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                tag,
                false,
                data,
                null,
                new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            // Broadcast to every sender, port and scan board on the selected port. The result
            // comes back on CompleteRequestDealing with the tag passed in.
            _serverProxy.SendRequestWriteData(requestWriteData);
        }

        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            this.ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            if (this.ExtendProperty.IsAdvancedMode)
            {
                ChangeSecondReg(checkBox_SetConfig.Checked);
            }
        }

        /// <summary>
        /// Edits the second register group text boxes in place. Bit 3 of each high byte is set when
        /// isSwapPoint is true and cleared otherwise. The two low bits of OpenTestGrade go into
        /// bits 4 and 5 of each low byte. Invalid hex in any of the six boxes makes Convert.ToByte
        /// throw here, and nothing in this method catches it.
        /// </summary>
        private void ChangeSecondReg(bool isSwapPoint)
        {
            byte change = 0;
            if (isSwapPoint)
            {
                change = 0x08;
            }
            else
            {
                change = 0xF7;
            }

            // The six boxes hold the second group as shown by UpdateAdvancedUI: high and low byte
            // per colour.
            byte redHigh = Convert.ToByte(this.textBox_redHighRegs.Text, 16);
            byte greenHigh = Convert.ToByte(this.textBox_greenHighRegs.Text, 16);
            byte blueHigh = Convert.ToByte(this.textBox_blueHighRegs.Text, 16);
            byte redLow = Convert.ToByte(this.textBox_redLowRegs.Text, 16);
            byte greenLow = Convert.ToByte(this.textBox_greenLowRegs.Text, 16);
            byte blueLow = Convert.ToByte(this.textBox_blueLowRegs.Text, 16);

            if (change == 0x08)
            {
                // OR with 0x08 sets bit 3. For example, F4 becomes FC. AND with 0xF7 in the other
                // branch clears it, so FC returns to F4.
                redHigh = (byte)(redHigh | change);
                greenHigh = (byte)(greenHigh | change);
                blueHigh = (byte)(blueHigh | change);
            }
            else if (change == 0xF7)
            {
                redHigh = (byte)(redHigh & change);
                greenHigh = (byte)(greenHigh & change);
                blueHigh = (byte)(blueHigh & change);
            }

            // 0xCF clears bits 4 and 5 before the level is shifted in. For example, low byte 01
            // with level 2 gives (01 & CF) | 20 = 21, and level 3 gives 31.
            redLow = (byte)((redLow & 0xCF) | ((ExtendProperty.OpenTestGrade & 0x03) << 4));
            greenLow = (byte)((greenLow & 0xCF) | ((ExtendProperty.OpenTestGrade & 0x03) << 4));
            blueLow = (byte)((blueLow & 0xCF) | ((ExtendProperty.OpenTestGrade & 0x03) << 4));

            // Each assignment raises that box's TextChanged, so outside Load UpDateNormalUI
            // reparses all boxes up to six times here.
            this.textBox_redHighRegs.Text = redHigh.ToString("X2");
            this.textBox_greenHighRegs.Text = greenHigh.ToString("X2");
            this.textBox_blueHighRegs.Text = blueHigh.ToString("X2");
            this.textBox_redLowRegs.Text = redLow.ToString("X2");
            this.textBox_greenLowRegs.Text = greenLow.ToString("X2");
            this.textBox_blueLowRegs.Text = blueLow.ToString("X2");
        }

        /// <summary>
        /// Writes a second-register mask with the given tag. The bad-point chain uses it, and its
        /// completion returns to CompleteRequestDealing so the chain can continue.
        /// </summary>
        private void SendData(byte[] mask, string tag)
        {
            //发送
            PackageRequestWriteData requestWriteData =
                TGProtocolParser.SetConfigRegisterWrite3(
                this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                tag,
                false,
                mask,
                null,
                new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this._serverProxy.SendRequestWriteData(requestWriteData);
        }

        private void SendData1(byte[] thirdRegData, string tag)
        {
            byte[] thirdMask = new byte[8];
            // Takes bytes 3 to 10, the low and high byte pairs of the four channels, so
            // thirdRegData needs at least 11 bytes.
            Array.Copy(thirdRegData, 3, thirdMask, 0, thirdMask.Length);                     

            PackageRequestWriteData packageRequestWriteData =
                TGProtocolParser.SetConfigRegisterWrite4(
                this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegisterWrite4",
                false,
                thirdMask,
                null,
                new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            this._serverProxy.SendRequestWriteData(packageRequestWriteData);
        }

        /// <summary>
        /// 发送扫描板坏点数据回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Step machine for bad-point removal, driven by the tag of the request that finished.
            // The order is Write0, Write1, RegisterData0, and then either the end or RegisterData1
            // and RegisterData2. The proxy can call back off the UI thread, so the call is moved
            // onto it first, because the checkbox and message boxes are touched.
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler completePackageRequestEvent = new CompletePackageRequestEventHandler(this.CompleteRequestDealing);
                this.Invoke(completePackageRequestEvent, new object[] { sender, e });
            }
            else
            {
                string lang = string.Empty;
                if ((e.Request.AckCode == 0) &&
                    (e.Request.CommResult == Nova.IO.Port.CommResults.Succeed) &&
                    (e.Request.PackResult == PackageResults.ok))
                {
                    // After the 0 write, the value 5 is sent when the checkbox is checked and 0
                    // when it is not. The flag set here decides the branch taken at RegisterData0.
                    if (e.Request.Tag == "SetConfigSwipErrorPointWrite0")
                    {
                        // Sleep runs on the UI thread, so the control stops responding for the
                        // pause.
                        System.Threading.Thread.Sleep(50);
                        this.ScanBdProp.IsStarSwipPoint = false;
                        ChipRegistorConfigFactory.GetChipRegistorConfig(this.ScanBdProp);
                        byte[] data = new byte[1];
                        if (checkBox_SetConfig.Checked)
                        {
                            data[0] = 5;
                            this.ScanBdProp.IsStarSwipPoint = true;
                        }
                        else//取消坏点屏要区分刷新方式
                        {
                            data[0] = 0;
                            this.ScanBdProp.IsStarSwipPoint = false;
                        }
                        SendSweepErrorPointData(data, "SetConfigSwipErrorPointWrite1");
                    }
                    else if (e.Request.Tag == "SetConfigSwipErrorPointWrite1")
                    {
                        // Rebuilds the second-register mask, sets byte 1 to 0 and byte 2 to 0x89,
                        // and clears bits 3 and 7 of bytes 4, 6, 8 and 10. These are the high
                        // bytes of red, green, blue and the fourth channel. For example, FC & 77 =
                        // 74.
                        System.Threading.Thread.Sleep(50);
                        //重新发送第二个寄存器去除坏点
                        ChipRegistorConfigFactory.GetChipRegistorConfig(this.ScanBdProp).GetMaskSecondReg(out mask);
                        mask[1] = 0; //索引
                        mask[2] = 0x89;

                        mask[4] = (byte)((mask[4] & 0x77) | 0x00);
                        mask[6] = (byte)((mask[6] & 0x77) | 0x00);
                        mask[8] = (byte)((mask[8] & 0x77) | 0x00);
                        mask[10] = (byte)((mask[10] & 0x77) | 0x00);//vred

                        SendData(mask, "SetConfigRegisterData0");
                    }
                    else if (e.Request.Tag == "SetConfigRegisterData2")
                    {
                        //去除坏点 重新发送坏点数据到回显文件
                        DeadPixels.SendRemoveDeadPixels(this.SelectedPortName, _serverProxy);
                        // Last step of the removal branch: the dead-pixel data is sent again
                        // before success is reported.
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", _hsTable, out lang))
                        {
                            lang = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, lang, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Prompt);
                    }
                    else if (e.Request.Tag == "SetConfigRegisterData1")
                    {
                        // Builds the mask with the flag cleared, then sets or clears only bit 3 of
                        // the four high bytes according to the checkbox. For example, 74 becomes
                        // 7C when checked.
                        System.Threading.Thread.Sleep(100);
                        this.ScanBdProp.IsStarSwipPoint = false;
                        ChipRegistorConfigFactory.GetChipRegistorConfig(this.ScanBdProp).GetMaskSecondReg(out mask);
                        mask[1] = 0; //索引
                        mask[2] = 0x89;
                        if (checkBox_SetConfig.Checked)
                        {
                            mask[4] = (byte)((mask[4] & 0xF7) | 0x08);
                            mask[6] = (byte)((mask[6] & 0xF7) | 0x08);
                            mask[8] = (byte)((mask[8] & 0xF7) | 0x08);
                            mask[10] = (byte)((mask[10] & 0xF7) | 0x08);//vred
                        }
                        else
                        {
                            mask[4] = (byte)((mask[4] & 0xF7) | 0x00);
                            mask[6] = (byte)((mask[6] & 0xF7) | 0x00);
                            mask[8] = (byte)((mask[8] & 0xF7) | 0x00);
                            mask[10] = (byte)((mask[10] & 0xF7) | 0x00);//vred
                        }

                        // Restores the flag to the checkbox state after the mask was taken with it
                        // cleared.
                        this.ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
                        SendData(mask, "SetConfigRegisterData2");
                    }
                    else if (e.Request.Tag == "SetConfigRegisterData0")
                    {
                        // The flag was set by the Write1 step, so it is true only when the
                        // checkbox was checked then.
                        if (this.ScanBdProp.IsStarSwipPoint) // 去除坏点
                        {
                            System.Threading.Thread.Sleep(100);
                            this.ScanBdProp.IsStarSwipPoint = false;
                            ChipRegistorConfigFactory.GetChipRegistorConfig(this.ScanBdProp).GetMaskSecondReg(out mask);
                            mask[1] = 0; //索引
                            mask[2] = 0x89;

                            // Clears bits 3 and 7 and then sets bits 0 and 3. For example, FC & 77
                            // = 74 and 74 | 09 = 7D.
                            mask[4] = (byte)((mask[4] & 0x77) | 0x09);
                            mask[6] = (byte)((mask[6] & 0x77) | 0x09);
                            mask[8] = (byte)((mask[8] & 0x77) | 0x09);
                            mask[10] = (byte)((mask[10] & 0x77) | 0x09);//vred
                            SendData(mask, "SetConfigRegisterData1");
                        }
                        else//不去除坏点
                        {
                            // Cancel branch: the chain ends here after the dead-pixel data is sent
                            // again and a cancel-success message is shown.
                            DeadPixels.SendRemoveDeadPixels(this.SelectedPortName, _serverProxy);
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", _hsTable, out lang))
                            {
                                lang = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, lang, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Prompt);
                        }
                    }
                }
                else
                {
                    // Any failed step shows the failure message, and no later step is sent.
                    if (!CustomTransform.GetLanguageString("SetDataFault", _hsTable, out lang))
                    {
                        lang = "去除失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, lang, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                // Runs after every completion, including steps in the middle of the chain, so the
                // button comes back before the chain has ended.
                crystalButton_SetConfig.Enabled = true;
            }
        }

        /// <summary>
        /// 发送扫描板坏点数据回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestDealing1(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler completePackageRequestEvent = new CompletePackageRequestEventHandler(this.CompleteRequestDealing1);
                this.Invoke(completePackageRequestEvent, new object[] { sender, e });
            }
            else
            {
                string lang = string.Empty;
                if ((e.Request.AckCode != 0) || 
                    (e.Request.CommResult != Nova.IO.Port.CommResults.Succeed) ||
                    (e.Request.PackResult != PackageResults.ok))
                {
                    if (!CustomTransform.GetLanguageString("SetDataFault", _hsTable, out lang))
                    {
                        lang = "去除失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, lang, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                crystalButton_SetConfig.Enabled = true;
            }
        }

        /// <summary>
        /// Loads a preset gamma file from the common data folder, converts it, and stores the same
        /// array in _gammaTable and ScanBdProp.RedGammaTable. Nothing is sent until the Send button
        /// is pressed.
        /// </summary>
        private void popButton_DefaultType_Click(object sender, EventArgs e)
        {
            int[] GAMMA8Bit = GammaTableInfo.
                LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.DefaultGAMMANAME);
            _gammaTable = GammaTableInfo.GetGammaTableValue(GAMMA8Bit);
            _scanBdProp.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(popButton_DefaultType);
        }

        /// <summary>
        /// Same steps as the default preset, using the A file.
        /// </summary>
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            int[] GAMMA8Bit = GammaTableInfo.
                LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.AGAMMANAME);
            _gammaTable = GammaTableInfo.GetGammaTableValue(GAMMA8Bit);
            _scanBdProp.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(popButton_AType);
        }

        private void popButton_BType_Click(object sender, EventArgs e)
        {
            int[] GAMMA8Bit = GammaTableInfo.
                LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.BGAMMANAME);
            _gammaTable = GammaTableInfo.GetGammaTableValue(GAMMA8Bit);
            _scanBdProp.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(popButton_BType);
        }

        private void popButton_CType_Click(object sender, EventArgs e)
        {
            int[] GAMMA8Bit = GammaTableInfo.
                LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.CGAMMANAME);
            _gammaTable = GammaTableInfo.GetGammaTableValue(GAMMA8Bit);
            _scanBdProp.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(popButton_CType);
        }

        private void popButton_DType_Click(object sender, EventArgs e)
        {
            int[] GAMMA8Bit = GammaTableInfo.
                LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.DGAMMANAME);
            _gammaTable = GammaTableInfo.GetGammaTableValue(GAMMA8Bit);
            _scanBdProp.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(popButton_DType);
        }

        /// <summary>
        /// Takes a gamma table from the manual dialog.
        /// </summary>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            using (Frm_SetGammaTable form = new Frm_SetGammaTable())
            {
                form.StartPosition = FormStartPosition.CenterScreen;
                DialogResult result = form.ShowDialog();
                // On anything but OK the gamma tables stay as they are and the last preset button
                // is marked again. If no button was marked yet, nothing is changed.
                if (result != DialogResult.OK)
                {
                    if (_popButton != null)
                    {
                        AllowSenderSingleRidge(_popButton);
                    }
                    return;
                }
                _gammaTable = form.GammaTable;
                _scanBdProp.RedGammaTable = _gammaTable;
                AllowSenderSingleRidge(popButton_ManuallySet);
            }
        }

        /// <summary>
        /// 设置popButton样式
        /// </summary>
        /// <param name="popButton"></param>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            // All six buttons are reset before the chosen one is sunken, so exactly one shows as
            // selected, and it is remembered for a cancelled manual dialog.
            popButton_DefaultType.ButtonBorderStyle = ButtonBorderStyleType.Static;
            popButton_AType.ButtonBorderStyle = ButtonBorderStyleType.Static;
            popButton_BType.ButtonBorderStyle = ButtonBorderStyleType.Static;
            popButton_CType.ButtonBorderStyle = ButtonBorderStyleType.Static;
            popButton_DType.ButtonBorderStyle = ButtonBorderStyleType.Static;
            popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.Static;
            popButton.ButtonBorderStyle = ButtonBorderStyleType.Sunken;
            _popButton = popButton;
        }

        /// <summary>
        /// 初始化PopButton
        /// </summary>
        private void InitialPopButton()
        {
            // Finds which preset matches the current red gamma table. The files are tried in the
            // order default, A, B, C, D, then the custom file, and the first match wins. Each try
            // loads and converts a file from disk. Without ScanBdProp or without a match, the
            // default button is marked.
            if (_scanBdProp != null)
            {
                byte[] gammaTable = GetFileGammaTable(GammaTableInfo.DefaultGAMMANAME);
   
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammaTable))
                {
                    AllowSenderSingleRidge(popButton_DefaultType);
                    return;
                }

                gammaTable = GetFileGammaTable(GammaTableInfo.AGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammaTable))
                {
                    AllowSenderSingleRidge(popButton_AType);
                    return;
                }

                gammaTable = GetFileGammaTable(GammaTableInfo.BGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammaTable))
                {
                    AllowSenderSingleRidge(popButton_BType);
                    return;
                }

                gammaTable = GetFileGammaTable(GammaTableInfo.CGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammaTable))
                {
                    AllowSenderSingleRidge(popButton_CType);
                    return;
                }

                gammaTable = GetFileGammaTable(GammaTableInfo.DGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammaTable))
                {
                    AllowSenderSingleRidge(popButton_DType);
                    return;
                }

                // Only the custom file is checked for existence before loading. The preset files
                // are loaded directly.
                if (new FileInfo(ConstValue.COMMONDATA_PATH + GammaTableInfo.CUSTOMGAMMANAME).Exists)
                {
                    gammaTable = GetFileGammaTable(GammaTableInfo.CUSTOMGAMMANAME);
                    if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammaTable))
                    {
                        AllowSenderSingleRidge(popButton_ManuallySet);
                        return;
                    }
                }
            }
            AllowSenderSingleRidge(popButton_DefaultType);
        }

        /// <summary>
        /// 获取某文件伽玛数据
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private byte[] GetFileGammaTable(string name)
        {
            // Path is the common data folder plus the given file name, converted by GammaTableInfo
            // into the byte layout that is compared and sent.
            string fileName = ConstValue.COMMONDATA_PATH + name;
            int[] gammaTableArray = GammaTableInfo.LoadGammaTableForFile(fileName);
            byte[] gammaTable = GammaTableInfo.GetGammaTableValue(gammaTableArray);
            return gammaTable;
        }


        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }

        /// <summary>
        /// 获取新设置的扫描板数据
        /// </summary>
        private void GetScanBordData()
        {
            //选中则取新的数据
            if (_extendProperty.IsAdvancedMode)
            {
                GetDataFromUI();
            }
            else //获取普通模式下的数据
            {
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as Chip16159RGBExtendProperty);
            }
        }
        /// <summary>
        /// 从UI上获取寄存器数据
        /// </summary>
        /// <returns></returns>
        public bool GetDataFromUI()
        {
            // Each register is the high box shifted left 8 plus the low box. For example, 7F and
            // 39 give 0x7F39. The fourth channel copies red in all three groups. Invalid hex
            // throws. The return value is always true.
            if (_extendProperty.IsAdvancedMode)
            {
                this.ExtendProperty.RedRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_redHighReg.Text, 16) << 8) + Convert.ToByte(textBox_redLowReg.Text, 16));
                this.ExtendProperty.GreenRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_greenHighReg.Text, 16) << 8) + Convert.ToByte(textBox_greenLowReg.Text, 16));
                this.ExtendProperty.BlueRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_blueHighReg.Text, 16) << 8) + Convert.ToByte(textBox_blueLowReg.Text, 16));
                this.ExtendProperty.VRedRegValueConfigFirst = this.ExtendProperty.RedRegValueConfigFirst;

                this.ExtendProperty.RedRegValueConfigSecond = (ushort)((Convert.ToByte(textBox_redHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_redLowRegs.Text, 16));
                this.ExtendProperty.GreenRegValueConfigSecond = (ushort)((Convert.ToByte(textBox_greenHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_greenLowRegs.Text, 16));
                this.ExtendProperty.BlueRegValueConfigSecond = (ushort)((Convert.ToByte(textBox_blueHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_blueLowRegs.Text, 16));
                this.ExtendProperty.VRedRegValueConfigSecond = this.ExtendProperty.RedRegValueConfigSecond;

                this.ExtendProperty.RedRegValueConfigThird = (ushort)((Convert.ToByte(textBox_RthirdhightByte.Text, 16) << 8) + Convert.ToByte(textBox_RthirdlowByte.Text, 16));
                this.ExtendProperty.GreenRegValueConfigThird = (ushort)((Convert.ToByte(textBox_GthirdhightByte.Text, 16) << 8) + Convert.ToByte(textBox_GthirdLowByte.Text, 16));
                this.ExtendProperty.BlueRegValueConfigThird = (ushort)((Convert.ToByte(textBox_BthirdhightByte.Text, 16) << 8) + Convert.ToByte(textBox_BthirdLowByte.Text, 16));
                this.ExtendProperty.VRedRegValueConfigThird = this.ExtendProperty.RedRegValueConfigThird;
            }
            // Set in both modes, so the flag follows the checkbox even when no registers are read.
            this.ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            return true;
        }

        /// <summary>
        /// 发送设置的扩展数据
        /// </summary>
        private void SendExtendData()
        {
            // ExtendProperty is copied into ScanBdProp even after the advanced branch, so the
            // parsed register values reach the chip property that the config is built from.
            GetScanBordData();
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as Chip16159RGBExtendProperty);
            ChipRegistorConfigBase PixelConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);

            // Gains come from ScanBdProp, which the scroll handlers keep updated. VRedGain is not
            // changed by any scroll bar in this control.
            PixelConfig.RedGain = (byte)ScanBdProp.RedGain;
            PixelConfig.GreenGain = (byte)ScanBdProp.GreenGain;
            PixelConfig.BlueGain = (byte)ScanBdProp.BlueGain;
            PixelConfig.VRedGain = (byte)ScanBdProp.VRedGain;

            byte[] data1, data2, data3;
            // Five requests follow: first mask, full config bytes, second mask, third mask and the
            // gamma file. Each is queued without waiting for the one before. Every completion goes
            // to CompleteRequestSendExtendData, so a failure in any of them shows its own error
            // box.
            byte[] allData = PixelConfig.ToBytes();
            PixelConfig.GetMask(out data1);
            PixelConfig.GetMaskSecondReg(out data2);
            PixelConfig.GetMaskThirdReg(out data3);

            PackageRequestWriteData packageRequestWriteData =
                TGProtocolParser.SetConfigRegister(
                this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegister",
                false,
                data1,
                null,
                new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData));
            _serverProxy.SendRequestWriteData(packageRequestWriteData);

            packageRequestWriteData =
                TGProtocolParser.SetConfigRegister(
                this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegisterWriteType2",
                false,
                allData,
                null,
                new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData));
            _serverProxy.SendRequestWriteData(packageRequestWriteData);

            packageRequestWriteData =
                TGProtocolParser.SetConfigRegisterWrite3(
                this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegisterWrite3",
                false,
                data2,
                null,
                new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData));
            _serverProxy.SendRequestWriteData(packageRequestWriteData);

            // The third mask travels as its bytes 3 to 10, the four low and high byte pairs, so
            // data3 must be at least 11 bytes.
            byte[] thirdMask = new byte[8];
            Array.Copy(data3, 3, thirdMask, 0, thirdMask.Length);
            packageRequestWriteData =
                TGProtocolParser.SetConfigRegisterWrite4(
                this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegisterWrite4",
                false,
                thirdMask,
                null,
                new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData));
            _serverProxy.SendRequestWriteData(packageRequestWriteData);

            // The gamma table goes to the cards as a file, so it is first written to the temporary
            // path that the request names. If the save fails, an error box is shown and the gamma
            // file is not sent.
            if (!SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE))
            {
                string lang = string.Empty;
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out lang))
                {
                    lang = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, lang, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            PackageRequestWriteFile packageRequestWriteFile1 =
                TGProtocolParser.SetRedGammaTable(
                this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetRedGammaTable",
                false,
                ConstValue.TEMP_GAMMA_FILE,
                0,
                null,
                new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData));
            // Its success is the only one CompleteRequestSendExtendData reports to the user.
            _serverProxy.SendRequestWriteFile(packageRequestWriteFile1);
        }

        /// <summary>
        /// 保存伽玛表文件
        /// </summary>
        private bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            // Returns false without touching the disk for a null table. It creates the folder if
            // needed and overwrites any existing file. Any exception is logged, the stream is
            // closed and false is returned.
            if (gammaTable == null)
            {
                return false;
            }
            FileStream gammaFs = null;
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                gammaFs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                // Writes the whole array, whatever its length, with no header.
                gammaFs.Write(gammaTable, 0, gammaTable.Length);
                gammaFs.Close();
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                SystemLogCtrl.Error(ex.Message);
                if (gammaFs != null)
                {
                    gammaFs.Close();
                }
            }
            return false;
        }
       
        /// <summary>
        /// 发送设置扩展参数数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Moves the call to the UI thread before showing message boxes. Successful register
            // writes stay silent. Only the gamma file success shows a message, while any failed
            // request shows an error.
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler completePackageRequestEvent = new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData);
                this.Invoke(completePackageRequestEvent, new object[] { sender, e });
            }
            else
            {
                string lang = string.Empty;
                if ((e.Request.AckCode == 0) &&
                    (e.Request.CommResult == Nova.IO.Port.CommResults.Succeed) &&
                    (e.Request.PackResult == PackageResults.ok))
                {
                    if (e.Request.Tag == "SetRedGammaTable")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out lang))
                        {
                            lang = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, lang, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Prompt);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out lang))
                    {
                        lang = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, lang, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                // Also re-enables the bad-point button, so a send can end a removal wait.
                crystalButton_SetConfig.Enabled = true;
            }
        }

        /// <summary>
        /// Flips the mode and marks it as a user toggle for UpdateUI.
        /// </summary>
        private void crystalButton_AdvanceMode_Click(object sender, EventArgs e)
        {
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpdateUI(_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 根据模式更新UI
        /// </summary>
        /// <param name="isAdvanceMode"></param>
        private void UpdateUI(bool isAdvanceMode)
        {
            // The button caption always names the mode the user would switch to. The advanced
            // panel shows the register bytes, and leaving it by a click reparses those bytes into
            // the normal controls.
            string lang = string.Empty;
            if (isAdvanceMode)
            {
                this.panel_advance.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", _hsTable, out lang))
                {
                    lang = "普通模式";
                }
                crystalButton_AdvanceMode.Text = lang;
                UpdateAdvancedUI();
            }
            else
            {
                this.panel_advance.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", _hsTable, out lang))
                {
                    lang = "高级模式";
                }
                crystalButton_AdvanceMode.Text = lang;
                // At load _isClick is false, so the normal controls keep their bound values and
                // the text boxes are not parsed.
                if (_isClick)
                {
                    UpDateNormalUI();
                    _isClick = false;
                }
            }
        }

        /// <summary>
        /// 更新高级UI
        /// </summary>
        private void UpdateAdvancedUI()
        {
            // Fills the three register groups from the current settings. The extend property is
            // copied into the chip property. After a click, the chip property's mode flag is set
            // to the mode before the toggle, so the masks are built as that mode would produce
            // them. Gains come from the scroll bars, and the fourth channel uses the red bar.
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as Chip16159RGBExtendProperty);
            if (_isClick)
            {
                (ScanBdProp.ChipPropey as Chip16159RGBExtendProperty).IsAdvancedMode = !ExtendProperty.IsAdvancedMode;
            }
            ChipRegistorConfigBase chipMBI5026RegistorConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBdProp);
            chipMBI5026RegistorConfig.RedGain = (byte)hScrollBar_RGain.Value;
            chipMBI5026RegistorConfig.GreenGain = (byte)hScrollBar_GGain.Value;
            chipMBI5026RegistorConfig.BlueGain = (byte)hScrollBar_BGain.Value;
            chipMBI5026RegistorConfig.VRedGain = (byte)hScrollBar_RGain.Value;

            byte[] mask1, mask2, mask3;
            chipMBI5026RegistorConfig.GetMask(out mask1);
            chipMBI5026RegistorConfig.GetMaskSecondReg(out mask2);
            chipMBI5026RegistorConfig.GetMaskThirdReg(out mask3);

            // The masks keep each colour as low then high byte: bytes 3 and 4 red, 5 and 6 green,
            // 7 and 8 blue. Writing the second group raises TextChanged and reparses all boxes.
            textBox_redHighReg.Text = mask1[4].ToString("X2");
            textBox_redLowReg.Text = mask1[3].ToString("X2");
            textBox_greenHighReg.Text = mask1[6].ToString("X2");
            textBox_greenLowReg.Text = mask1[5].ToString("X2");
            textBox_blueHighReg.Text = mask1[8].ToString("X2");
            textBox_blueLowReg.Text = mask1[7].ToString("X2");

            textBox_redHighRegs.Text = mask2[4].ToString("X2");
            textBox_redLowRegs.Text = mask2[3].ToString("X2");
            textBox_greenHighRegs.Text = mask2[6].ToString("X2");
            textBox_greenLowRegs.Text = mask2[5].ToString("X2");
            textBox_blueHighRegs.Text = mask2[8].ToString("X2");
            textBox_blueLowRegs.Text = mask2[7].ToString("X2");

            textBox_RthirdhightByte.Text = mask3[4].ToString("X2");
            textBox_RthirdlowByte.Text = mask3[3].ToString("X2");
            textBox_GthirdhightByte.Text = mask3[6].ToString("X2");
            textBox_GthirdLowByte.Text = mask3[5].ToString("X2");
            textBox_BthirdhightByte.Text = mask3[8].ToString("X2");
            textBox_BthirdLowByte.Text = mask3[7].ToString("X2");

        }

        /// <summary>
        /// 更新普通UI
        /// </summary>
        private void UpDateNormalUI()
        {
            // Reverses UpdateAdvancedUI. The text boxes are packed into three 11-byte arrays in
            // the mask layout, parsed by a config built on a clone of ScanBdProp, and the results
            // copied into _extendProperty, ScanBdProp gains, the scroll bars and the mapped level
            // controls. Any exception, such as bad hex or a gain above 63 on a scroll bar, is
            // logged, and the remaining steps are skipped.
            try
            {
                byte[] data = new byte[11];
                byte[] data2 = new byte[11];
                byte[] data3 = new byte[11];
                // Byte 0 carries the driver chip type. Bytes 1 and 2 stay 0.
                data[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
                data[3] = Convert.ToByte(textBox_redLowReg.Text, 16);
                data[4] = Convert.ToByte(textBox_redHighReg.Text, 16);
                data[5] = Convert.ToByte(textBox_greenLowReg.Text, 16);
                data[6] = Convert.ToByte(textBox_greenHighReg.Text, 16);
                data[7] = Convert.ToByte(textBox_blueLowReg.Text, 16);
                data[8] = Convert.ToByte(textBox_blueHighReg.Text, 16);
                // Slots 9 and 10 take the red low byte, as the fourth channel does in
                // GetDataFromUI. Each array copies its own register's red low byte into slot 9.
                data[9] = data[3]; 
                data[10] = data[9];
                data2[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
                data2[3] = Convert.ToByte(textBox_redLowRegs.Text, 16);
                data2[4] = Convert.ToByte(textBox_redHighRegs.Text, 16);
                data2[5] = Convert.ToByte(textBox_greenLowRegs.Text, 16);
                data2[6] = Convert.ToByte(textBox_greenHighRegs.Text, 16);
                data2[7] = Convert.ToByte(textBox_blueLowRegs.Text, 16);
                data2[8] = Convert.ToByte(textBox_blueHighRegs.Text, 16);
                data2[9] = data2[3]; 
                data2[10] = data2[9];
                data3[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
                data3[3] = Convert.ToByte(textBox_RthirdlowByte.Text, 16);
                data3[4] = Convert.ToByte(textBox_RthirdhightByte.Text, 16);
                data3[5] = Convert.ToByte(textBox_GthirdLowByte.Text, 16);
                data3[6] = Convert.ToByte(textBox_GthirdhightByte.Text, 16);
                data3[7] = Convert.ToByte(textBox_BthirdLowByte.Text, 16);
                data3[8] = Convert.ToByte(textBox_BthirdhightByte.Text, 16);
                data3[9] = data3[3]; 
                data3[10] = data3[9];

                // The clone keeps parsing from changing ScanBdProp directly. Changes reach it only
                // through the gain and ghost assignments below.
                ChipRegistorConfigBase chipRegistorConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp.Clone() as ScanBoardProperty);
                chipRegistorConfig.ToBytes();
                chipRegistorConfig.FromBytes(data);
                chipRegistorConfig.FromBytesSecondReg(data2);
                chipRegistorConfig.FromBytesThirdReg(data3);
                
                int redGain = chipRegistorConfig.RedGain;
                int greenGain = chipRegistorConfig.GreenGain;
                int blueGain = chipRegistorConfig.BlueGain;

                // Only an SM16159 config updates the UI. For any other type the parsed values are
                // dropped.
                if (chipRegistorConfig is ChipSM16159RegistorConfig)
                {
                    ChipSM16159RegistorConfig configSM16159 = chipRegistorConfig as ChipSM16159RegistorConfig;

                    // Gives the parsed property the current mode before CopyTo, so copying back
                    // does not change IsAdvancedMode.
                    configSM16159.ExtendProperty.IsAdvancedMode = ExtendProperty.IsAdvancedMode;
                    configSM16159.ExtendProperty.CopyTo(_extendProperty);
                    _scanBdProp.RedGain = redGain;
                    _scanBdProp.GreenGain = greenGain;
                    _scanBdProp.BlueGain = blueGain;
                    _scanBdProp.IsClearGhost = configSM16159.IsClearGhost;
                    // A gain above 63 throws here and ends at the catch below.
                    this.hScrollBar_RGain.Value = redGain;
                    this.hScrollBar_GGain.Value = greenGain;
                    this.hScrollBar_BGain.Value = blueGain;
                    // With sync checked, each call copies its bar to all three bars, so the first
                    // call decides. For example, R=10, G=20, B=30 makes the G call set all bars to
                    // 20, and the B and R calls then read 20 as well.
                    this.hScrollBar_GGain_Scroll(null, null);
                    this.hScrollBar_BGain_Scroll(null, null);
                    this.hScrollBar_RGain_Scroll(null, null);
                   
                    //下鬼消除等级 寄存器值 
                    foreach (int key in dimCompensationDir.Keys)
                    {                         
                        if (dimCompensationDir[key] == _extendProperty.RedProperty.DimCompensation)
                        {
                            numericUpDown_redDimCompensation.Value = key;
                        }
                        if (dimCompensationDir[key] == _extendProperty.GreenProperty.DimCompensation)
                        {
                            numericUpDown_greenDimCompensation.Value = key;                            
                        }
                        if (dimCompensationDir[key] == _extendProperty.BlueProperty.DimCompensation)
                        {
                            numericUpDown_blueDimCompensation.Value = key;
                        }
                    }
                    //低灰改善1   寄存器值
                    foreach (int key in lowAshImprovement1Dir.Keys)
                    {
                        if (lowAshImprovement1Dir[key] == _extendProperty.RedProperty.LowAshImprovement1)
                        {
                            numericUpDown_redLowAshImprovement1.Value = key;
                        }
                        if (lowAshImprovement1Dir[key] == _extendProperty.GreenProperty.LowAshImprovement1)
                        {
                            numericUpDown_greenLowAshImprovement1.Value = key;                         
                        }
                        if (lowAshImprovement1Dir[key] == _extendProperty.BlueProperty.LowAshImprovement1)
                        {
                            numericUpDown_blueLowAshImprovement1.Value = key;
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
            }
        }

        /// <summary>
        /// Checking copies the red gain to all three channels. Unchecking leaves the values as they
        /// are.
        /// </summary>
        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGain_Scroll(null, null);
            }
        }

        /// <summary>
        /// Value must be 0 to 63, or setting a scroll bar throws. The three ScanBdProp gains are
        /// written together here.
        /// </summary>
        private void SyncGainValue(int Value)
        {
            hScrollBar_RGain.Value = Value;
            hScrollBar_GGain.Value = Value;
            hScrollBar_BGain.Value = Value;
            floatNumberTextbox_BlueGain.Text = GetGainProportion((byte)Value);
            floatNumberTextbox_GreenGain.Text = GetGainProportion((byte)Value);
            floatNumberTextbox_RedGain.Text = GetGainProportion((byte)Value);
            ScanBdProp.RedGain = Value;
            ScanBdProp.GreenGain = Value;
            ScanBdProp.BlueGain = Value;
        }

        /// <summary>
        /// Reads the bar itself and ignores its arguments, so code can call it with nulls to
        /// refresh the text and the stored gain.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            int value = hScrollBar_RGain.Value;
            if (checkBox_GainSynchronous.Checked)
            {
                SyncGainValue(value);
            }else
            {
                floatNumberTextbox_RedGain.Text = GetGainProportion((byte)value);
                _scanBdProp.RedGain = value;
            }
        }

        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            int value = hScrollBar_GGain.Value;
            if (checkBox_GainSynchronous.Checked)
            {
                SyncGainValue(value);
            }else
            {
                floatNumberTextbox_GreenGain.Text = GetGainProportion((byte)value);
                _scanBdProp.GreenGain = value;
            }
        }

        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            int value = hScrollBar_BGain.Value;
            if (checkBox_GainSynchronous.Checked)
            {
                SyncGainValue(value);
            }else
            {
                floatNumberTextbox_BlueGain.Text = GetGainProportion((byte)value);
                _scanBdProp.BlueGain = value;
            }
        }

        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox sendT = (TextBox)sender;
            string lang = string.Empty;
            if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out lang))
            {
                lang = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }
            if (sendT.Text.Length > 2)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, lang, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                e.Cancel = true;
                return;
            }
            try
            {
                byte value = Convert.ToByte(sendT.Text.Trim(), 16);
                sendT.Text = value.ToString("X2");
            }
            catch (Exception ex)
            {
                ex.ToString();
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, lang, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Turns a 6-bit gain code into a percentage. Bits 5 and 4 choose a coarse factor of 0.125,
        /// 0.25, 0.5 or 1. Bits 3 to 0 add sixteenths to 1. Bits above 5 are ignored. For example,
        /// 0 gives "12.50", 0x30 gives "100.00" and 63 gives "193.75". Formatting uses the current
        /// culture.
        /// </summary>
        private string GetGainProportion(byte gain)
        {
            double proportion = 0.0;
            double bit_0 = gain & 0x01;
            double bit_1 = (gain & 0x02) >> 1;
            double bit_2 = (gain & 0x04) >> 2;
            double bit_3 = (gain & 0x08) >> 3;
            double bit_4 = (gain & 0x10) >> 4;
            double bit_5 = (gain & 0x20) >> 5;

            proportion = 100 * Math.Pow(4.0, bit_5 - 1) * Math.Pow(2.0, bit_4 - 1) *
                                     (1 + bit_3 / 2 + bit_2 / 4 + bit_1 / 8 + bit_0 / 16);

            return proportion.ToString("F2");
        }

        /// <summary>
        /// 暗场补偿参数
        /// </summary>
        private void numericUpDownDimCompensation_ValueChanged(object sender, EventArgs e)
        {
            // The sender is matched by control name, and the level is mapped to its register value
            // through dimCompensationDir. An empty dictionary would throw KeyNotFoundException,
            // which is why InitialUI fills it before setting values.
            NumericUpDown nudComponent = sender as NumericUpDown;

            if (nudComponent != null)
            {
                int value = (int)nudComponent.Value;
                if (nudComponent.Name == this.numericUpDown_redDimCompensation.Name)
                {
                    _extendProperty.RedProperty.DimCompensation = dimCompensationDir[value];
                }
                if (nudComponent.Name == this.numericUpDown_greenDimCompensation.Name)
                {
                    _extendProperty.GreenProperty.DimCompensation = dimCompensationDir[value];
                }
                if (nudComponent.Name == this.numericUpDown_blueDimCompensation.Name)
                {
                    _extendProperty.BlueProperty.DimCompensation = dimCompensationDir[value];
                }
            }
        }

        /// <summary>
        /// 低灰改善等级
        /// </summary>
        private void numericUpDownLowAshImprovement1_ValueChanged(object sender, EventArgs e)
        {
            // Same as dim compensation, using lowAshImprovement1Dir, so level 0 stores 7 and level
            // 7 stores 0.
            NumericUpDown nudComponent = sender as NumericUpDown;

            if (nudComponent != null)
            {
                int value = (int)nudComponent.Value;
                if (nudComponent.Name == this.numericUpDown_redLowAshImprovement1.Name)
                {
                    _extendProperty.RedProperty.LowAshImprovement1 = lowAshImprovement1Dir[value];
                }
                if (nudComponent.Name == this.numericUpDown_greenLowAshImprovement1.Name)
                {
                    _extendProperty.GreenProperty.LowAshImprovement1 = lowAshImprovement1Dir[value];
                }
                if (nudComponent.Name == this.numericUpDown_blueLowAshImprovement1.Name)
                {
                    _extendProperty.BlueProperty.LowAshImprovement1 = lowAshImprovement1Dir[value];
                }
            }
        }

         /// <summary>
         /// 开路检测等级
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
        private void numericUpDown_OpenTestGrade_ValueChanged(object sender, EventArgs e)
        {             
            // Ignored during Load. In normal mode only the binding updates OpenTestGrade.
            if (!_isInitial)
            {
                if (this.ExtendProperty.IsAdvancedMode)
                {
                    // Set before ChangeSecondReg because that method reads the level from the
                    // property to fill bits 4 and 5 of each low byte.
                    this.ExtendProperty.OpenTestGrade = (byte)this.numericUpDown_OpenTestGrade.Value;
                    ChangeSecondReg(checkBox_SetConfig.Checked);
                }
            }
        }

        /// <summary>
        /// Outside Load, every edit of a second-group box reparses all register boxes into the
        /// normal settings right away. Half-typed text still parses if it is valid hex, and invalid
        /// text is logged by UpDateNormalUI.
        /// </summary>
        private void textBox_redHighRegs_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitial)
            {
                UpDateNormalUI();
            }
        }

        private void textBox_greenHighRegs_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitial)
            {
                UpDateNormalUI();
            }
        }

        private void textBox_blueHighRegs_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitial)
            {
                UpDateNormalUI();
            }
        }

        private void textBox_redLowRegs_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitial)
            {
                UpDateNormalUI();
            }
        }

        private void textBox_greenLowRegs_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitial)
            {
                UpDateNormalUI();
            }
        }

        private void textBox_blueLowRegs_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitial)
            {
                UpDateNormalUI();
            }
        }

        /// <summary>
        /// Runs only for mouse clicks, after Checked has toggled. A keyboard toggle raises
        /// CheckedChanged_1 but not this handler, so in that case the second-group bytes are not
        /// edited.
        /// </summary>
        private void checkBox_SetConfig_MouseClick(object sender, MouseEventArgs e)
        {
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            this.ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            if (this.ExtendProperty.IsAdvancedMode)
            {
                ChangeSecondReg(checkBox_SetConfig.Checked);
            }
        }

        /// <summary>
        /// The designer attaches this to all eighteen register boxes. Validated runs after focus
        /// has already left, so bad input cannot block focus. Instead the box is reset to "00"
        /// after the message. Valid input is normalised, so "f" becomes "0F".
        /// </summary>
        private void textBox_redHighReg_Validated(object sender, EventArgs e)
        {
            TextBox sendT = (TextBox)sender;
            string lang = string.Empty;
            if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out lang))
            {
                lang = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }

            if (sendT.Text.Length > 2)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, lang, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                // More than two characters is rejected before parsing, so a value such as "100"
                // becomes "00" and does not overflow.
                sendT.Text = 0.ToString("X2");
                return;
            }
            try
            {
                byte value = Convert.ToByte(sendT.Text.Trim(), 16);
                sendT.Text = value.ToString("X2");
            }
            catch (Exception ex)
            {
                ex.ToString();
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, lang, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                sendT.Text = 0.ToString("X2");
            }
            return;
        }


        /// <summary>
        /// 坏点功能使能控制
        /// </summary>
        private void checkBox_SetConfig_CheckedChanged_1(object sender, EventArgs e)
        {
            // Forwards every change of Checked, whether made by mouse, keyboard or the binding in
            // InitialUI, to the bad-point helper.
            _badPointEnToHW.SetBadPointEnToHW(checkBox_SetConfig.Checked);
        }
    }
}
