/*
 * Provides a WinForms panel for editing and sending the extended settings of an SM16259 RGBV chip
 * on scan boards, and exports it through MEF as a UC_ChipExtendBase. A ScanBoardProperty handed in
 * through ScanBdProp is cloned into a working ChipSM16259RGBVExtendProperty. The Load handler then
 * pushes that object into gain scroll bars, data-bound numeric boxes, hex register text boxes and
 * gamma preset buttons. Edits flow back into the working object through handlers, bindings and
 * GetDataFormAdvancedUI, and every read of ScanBdProp copies them into the stored board property.
 * There are two send paths: the Send button fires all register groups, a fixed-address write, a
 * bad-point flag and a gamma file at once, while the bad-point button runs a chain in which each
 * acknowledged request starts the next. Completion callbacks can arrive off the UI thread and are
 * marshalled back with Invoke before they touch controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Control.Button;
using Nova.Equipment.Protocol.TGProtocol;



namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// MEF export under the base type UC_ChipExtendBase, so any MEF import of that type can receive
    /// an instance of this panel.
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    [Export(typeof(UC_ChipExtendBase))]
    public class UC_SM16259Extend : UC_ChipExtendBase
    {
        #region 字段
        /// <summary>
        /// Working copy of the chip settings that every control edits. It is created by cloning in
        /// the ScanBdProp setter and stays null until that setter receives a
        /// ChipSM16259RGBVExtendProperty; most handlers dereference it without checking.
        /// </summary>
        private ChipSM16259RGBVExtendProperty _chipSM16259RGBVExtendPropey;
        #endregion

        #region 字段
        /// <summary>
        /// Maps the current-detection level from numericUpDown_CurrentRating (1 to 4, keyed by its
        /// text) to the six-bit sweep value that SendConfigReg1 merges into the first register
        /// group. It is filled in the Load handler, so SendConfigReg1 needs Load to have run.
        /// </summary>
        private Dictionary<string, byte> _starSwipPointDic = new Dictionary<string, byte>();
        /// <summary>
        /// Constant library version reported for this chip; always 0.
        /// </summary>
        public byte ChipLibVersion { get { return 0; } }

        /// <summary>
        /// Exposes the working chip object through its base type.
        /// </summary>
        public ChipBaseExtendPropey ChipSM16259RGBVExtendPropey
        {
            get { return _chipSM16259RGBVExtendPropey; }
        }

        /// <summary>
        /// Becomes true on the first click of the mode button and is reset only in Load. UpDataMode
        /// and UpdateAdvancedUI use it to tell a user-driven view switch from the initial display.
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// Single tooltip shared by every gamma button; the hover handler recreates it only if it
        /// has become null.
        /// </summary>
        private ToolTip _toolTip = new ToolTip();

        #endregion
        #region 字段
        /// <summary>
        /// Board-level settings edited by this panel. The ScanBdProp setter replaces it, and its
        /// ChipPropey receives the working chip settings on every ScanBdProp read and in
        /// GetDataFormAdvancedUI.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// Reading this property has a side effect: each get copies the working chip object into
        /// the stored ChipPropey. As a result, handlers that only touch a flag through ScanBdProp
        /// also push every pending chip edit.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // The CopyTo target comes from an 'as' cast, so it is null when the stored
                // ChipPropey is another chip type.
                _chipSM16259RGBVExtendPropey.CopyTo(_scanBoardProperty.ChipPropey as
                    ChipSM16259RGBVExtendProperty);
                return _scanBoardProperty;
            }

            set
            {
                // Only an SM16259 RGBV chip object seeds the working copy. Any other chip type
                // leaves the previous working copy, or null, in place, although the board property
                // is still replaced below.
                if (value.ChipPropey is ChipSM16259RGBVExtendProperty)
                {
                    ChipSM16259RGBVExtendProperty chipExtendPropey =
                        value.ChipPropey as ChipSM16259RGBVExtendProperty;

                    // Works on a clone of the incoming chip object. The per-colour CopyTo calls
                    // then copy red, green and blue into the clone's sub-objects, and the VRed
                    // channel is seeded from red rather than from its own incoming values.
                    this._chipSM16259RGBVExtendPropey =
                        chipExtendPropey.Clone() as ChipSM16259RGBVExtendProperty;
                    chipExtendPropey.RedProperty.CopyTo(_chipSM16259RGBVExtendPropey.RedProperty);
                    chipExtendPropey.GreenProperty.CopyTo(_chipSM16259RGBVExtendPropey.GreenProperty);
                    chipExtendPropey.BlueProperty.CopyTo(_chipSM16259RGBVExtendPropey.BlueProperty);
                    chipExtendPropey.RedProperty.CopyTo(_chipSM16259RGBVExtendPropey.VRedProperty);

                    // Mirrors three board-level values into the chip object: ghost clearing, the
                    // sub-field count as PartNumPerRef, and the module scan type.
                    _chipSM16259RGBVExtendPropey.IsClearGhost = value.IsClearGhost;
                    _chipSM16259RGBVExtendPropey.PartNumPerRef = value.SubFields;

                    _chipSM16259RGBVExtendPropey.ScanType = value.StandardLedModuleProp.ScanType;

                    this._scanBoardProperty.RedGammaTable = value.RedGammaTable;
                }
                _scanBoardProperty = value;
                this._scanBoardProperty = value;

            }

        }

        #endregion

        #region 字段
        private byte[] mask = null;

        /// <summary>
        /// Gamma table used by the manual dialog and the send path. It starts as 512 zero bytes, is
        /// filled from the board in Load, and is replaced wholesale whenever a preset or manual
        /// table is chosen.
        /// </summary>
        private byte[] _gammaTable = new byte[512];

        /// <summary>
        /// Gamma button last raised by AllowSenderSingleRidge; the manual dialog re-raises it when
        /// the dialog is cancelled.
        /// </summary>
        private PopButton _popButton = null;

        /// <summary>
        /// Captions used as fallbacks; UpdateLanguage replaces each one when its language key is
        /// found.
        /// </summary>
        private String LowColor_Close = "关闭";
        private String LowColor_Slight = "轻微改善";
        private String LowColor_Normal = "正常改善";
        private String LowColor_Better = "较好改善";

        /// <summary>
        /// Component container, disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// Builds the controls and tags the panel with ChipType.ChipSM16259RGBV. No chip data
        /// exists yet; Load depends on ScanBdProp having been set with an SM16259 chip object.
        /// </summary>
        public UC_SM16259Extend()
        {
            InitializeComponent();
            this.ChipType = ChipType.ChipSM16259RGBV;
        }
        #endregion

        /// <summary>
        /// Runs the initialisation only when both a board property and its chip object exist,
        /// because every step below reads the working chip copy or the board's gamma table.
        /// </summary>
        private void UC_SM16259Extend_Load(object sender, EventArgs e)
        {
            if (_scanBoardProperty != null)
            {
                if (_scanBoardProperty.ChipPropey != null)
                {
                    // Copies the first 512 bytes of the board's red gamma table into the local
                    // buffer. The source must hold at least 512 entries, otherwise Array.Copy
                    // throws ArgumentException.
                    Array.Copy(_scanBoardProperty.RedGammaTable, 0, _gammaTable, 0, _gammaTable.Length);
                    // Order of the steps below: gains go to the scroll bars, then the gamma button
                    // matching the stored table is highlighted, language strings are loaded, and
                    // the numeric boxes are bound. Finally the mode view is drawn with _isClick
                    // false, so normal mode does not parse the hex boxes' startup text into the
                    // chip object.
                    this.InitialGainUI();
                    this.InitialPopButton();
                    this.UpdateLanguage();
                    this.BindUI();
                    _isClick = false;
                    this.UpDataMode();
                    // The sweep map is rebuilt on every Load. Clearing it first avoids the
                    // duplicate-key exception that Dictionary.Add would throw when Load runs
                    // again.
                    this._starSwipPointDic.Clear();
                    this._starSwipPointDic.Add("1", 48);
                    this._starSwipPointDic.Add("2", 31);
                    this._starSwipPointDic.Add("3", 15);
                    this._starSwipPointDic.Add("4", 0);
                    // Setting Checked raises checkBox_SetConfig_CheckedChanged only when the value
                    // actually changes, so the colour IsOpenTest flags are also set explicitly
                    // here to cover the unchanged case.
                    this.checkBox_SetConfig.Checked = this.ScanBdProp.IsStarSwipPoint;
                    this._chipSM16259RGBVExtendPropey.RedProperty.IsOpenTest = this.ScanBdProp.IsStarSwipPoint;
                    this._chipSM16259RGBVExtendPropey.GreenProperty.IsOpenTest = this.ScanBdProp.IsStarSwipPoint;
                    this._chipSM16259RGBVExtendPropey.BlueProperty.IsOpenTest = this.ScanBdProp.IsStarSwipPoint;
                }
            }

        }


        /// <summary>
        /// Binds twelve numeric boxes, one per property per colour, to the red, green and blue chip
        /// sub-objects; VRed has no box of its own. OnPropertyChanged makes the chip object update
        /// whenever a box's Value changes, not only when focus leaves the box.
        /// </summary>
        private void BindUI()
        {
            Binding binding = null;

            // Existing bindings are removed before adding, because binding Value twice on one
            // control throws. This lets BindUI run again on each Load.
            this.numericUpDown_redShadowVoltageOne.DataBindings.Clear();
            this.numericUpDown_greenShadowVoltageOne.DataBindings.Clear();
            this.numericUpDown_blueShadowVoltageOne.DataBindings.Clear();

            // The designer limits all shadow-voltage boxes to 0 through 7.
            binding = new Binding("Value", _chipSM16259RGBVExtendPropey.RedProperty, "ShadowVoltageOne", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_redShadowVoltageOne.DataBindings.Add(binding);
            binding = new Binding("Value", _chipSM16259RGBVExtendPropey.GreenProperty, "ShadowVoltageOne", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_greenShadowVoltageOne.DataBindings.Add(binding);
            binding = new Binding("Value", _chipSM16259RGBVExtendPropey.BlueProperty, "ShadowVoltageOne", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_blueShadowVoltageOne.DataBindings.Add(binding);


            this.numericUpDown_redShadowVoltageTwo.DataBindings.Clear();
            this.numericUpDown_greenShadowVoltageTwo.DataBindings.Clear();
            this.numericUpDown_blueShadowVoltageTwo.DataBindings.Clear();

            binding = new Binding("Value", _chipSM16259RGBVExtendPropey.RedProperty, "ShadowVoltageTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_redShadowVoltageTwo.DataBindings.Add(binding);
            binding = new Binding("Value", _chipSM16259RGBVExtendPropey.GreenProperty, "ShadowVoltageTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_greenShadowVoltageTwo.DataBindings.Add(binding);
            binding = new Binding("Value", _chipSM16259RGBVExtendPropey.BlueProperty, "ShadowVoltageTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_blueShadowVoltageTwo.DataBindings.Add(binding);

            this.numericUpDown_redShadowMode.DataBindings.Clear();
            this.numericUpDown_greenShadowMode.DataBindings.Clear();
            this.numericUpDown_blueShadowMode.DataBindings.Clear();

            // Blanking-mode boxes allow only 0 through 3, a narrower range than the voltage rows
            // above.
            binding = new Binding("Value", _chipSM16259RGBVExtendPropey.RedProperty, "BlankingMode", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_redShadowMode.DataBindings.Add(binding);
            binding = new Binding("Value", _chipSM16259RGBVExtendPropey.GreenProperty, "BlankingMode", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_greenShadowMode.DataBindings.Add(binding);
            binding = new Binding("Value", _chipSM16259RGBVExtendPropey.BlueProperty, "BlankingMode", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_blueShadowMode.DataBindings.Add(binding);


            this.numericUpDown_redLowAshImprovement1.DataBindings.Clear();
            this.numericUpDown_greenLowAshImprovement1.DataBindings.Clear();
            this.numericUpDown_blueLowAshImprovement1.DataBindings.Clear();

            // Low-ash compensation one allows 0 through 7, and compensation two, bound below,
            // allows 0 through 3, matching the designer Maximum values.
            binding = new Binding("Value", this._chipSM16259RGBVExtendPropey.RedProperty, "LowAshCompensationOne", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_redLowAshImprovement1.DataBindings.Add(binding);
            binding = new Binding("Value", this._chipSM16259RGBVExtendPropey.GreenProperty, "LowAshCompensationOne", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_greenLowAshImprovement1.DataBindings.Add(binding);
            binding = new Binding("Value", this._chipSM16259RGBVExtendPropey.BlueProperty, "LowAshCompensationOne", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_blueLowAshImprovement1.DataBindings.Add(binding);

            this.numericUpDown_redLowAshImprovement2.DataBindings.Clear();
            this.numericUpDown_greenLowAshImprovement2.DataBindings.Clear();
            this.numericUpDown_blueLowAshImprovement2.DataBindings.Clear();

            binding = new Binding("Value", this._chipSM16259RGBVExtendPropey.RedProperty, "LowAshCompensationTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_redLowAshImprovement2.DataBindings.Add(binding);
            binding = new Binding("Value", this._chipSM16259RGBVExtendPropey.GreenProperty, "LowAshCompensationTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_greenLowAshImprovement2.DataBindings.Add(binding);
            binding = new Binding("Value", this._chipSM16259RGBVExtendPropey.BlueProperty, "LowAshCompensationTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_blueLowAshImprovement2.DataBindings.Add(binding);
        }

        #region UI初始化，事件方法

        /// <summary>
        /// 初始化增益UI
        /// </summary>
        public void InitialGainUI()
        {
            Binding binding = null;
            // Each stored gain is applied only if it lies within the scroll bar's range, 0 to 63
            // by designer setting. An out-of-range gain leaves the bar and its percentage text
            // unchanged instead of throwing.
            if (this._scanBoardProperty.RedGain >= this.hScrollBar_RGain.Minimum && this._scanBoardProperty.RedGain <= this.hScrollBar_RGain.Maximum)
            {
                this.hScrollBar_RGain.Value = this._scanBoardProperty.RedGain;
                // Assigning Value in code does not raise Scroll, so the handler is called directly
                // to refresh the percentage text and write the gain back to the board property.
                // With synchronised gains on, each call copies that colour's value to all three
                // bars.
                hScrollBar_RGain_Scroll(null, null);
            }

            if (this._scanBoardProperty.GreenGain >= this.hScrollBar_GGain.Minimum && this._scanBoardProperty.GreenGain <= this.hScrollBar_GGain.Maximum)
            {
                this.hScrollBar_GGain.Value = this._scanBoardProperty.GreenGain;
                hScrollBar_GGain_Scroll(null, null);
            }

            if (this._scanBoardProperty.BlueGain >= this.hScrollBar_BGain.Minimum && this._scanBoardProperty.BlueGain <= this.hScrollBar_BGain.Maximum)
            {
                this.hScrollBar_BGain.Value = this._scanBoardProperty.BlueGain;
                hScrollBar_BGain_Scroll(null, null);

            }

        }

        #region 私有方法
        /// <summary>
        /// 获取配置需要的数据
        /// </summary>
        /// <returns></returns>
        private void GetConfigData()
        {
            ScanBoardProperty RefValue = (ScanBoardProperty)this.ScanBdProp.Clone();
            //初始化，配置需要数据赋值
            //寄存器数据赋值
            _chipSM16259RGBVExtendPropey.RedGain = ScanBdProp.RedGain;
            _chipSM16259RGBVExtendPropey.GreenGain = ScanBdProp.GreenGain;
            _chipSM16259RGBVExtendPropey.BlueGain = ScanBdProp.BlueGain;
            _chipSM16259RGBVExtendPropey.VRedGain =ScanBdProp.VRedGain;

            byte[] firstRegData = null;
            byte[] secondRegData = null;
            byte[] thirdRegData = null;
            //获取三组寄存器的数据值
            firstRegData = _chipSM16259RGBVExtendPropey.GetFirstGroupBytes();
            secondRegData = _chipSM16259RGBVExtendPropey.GetFirstGroupBytes();
            thirdRegData = _chipSM16259RGBVExtendPropey.GetFirstGroupBytes();

            Initialize(firstRegData, secondRegData, thirdRegData);


            return;
        }
        #endregion

        #region 事件方法
        /// <summary>
        /// 初始化各个数据
        /// </summary>
        /// <param name="firstRegData"></param>
        /// <param name="secondRegData"></param>
        /// <param name="thirdRegData"></param>
        private void Initialize(byte[] firstRegData, byte[] secondRegData, byte[] thirdRegData)
        {
            //寄存器参数
            this.textBox_redHighReg.Text = firstRegData[1].ToString("x2");
            this.textBox_redLowReg.Text = firstRegData[0].ToString("x2");
            this.textBox_greenHighReg.Text = firstRegData[3].ToString("x2");
            this.textBox_greenLowReg.Text = firstRegData[2].ToString("x2");
            this.textBox_blueHighReg.Text = firstRegData[5].ToString("x2");
            this.textBox_blueLowReg.Text = firstRegData[4].ToString("x2");

            ChangeSecondReg(ScanBdProp.IsStarSwipPoint);
        }

        #endregion


        #endregion

        /// <summary>
        /// Replaces each of the four fallback captions with localised text only when
        /// CustomTransform finds the key in LanguageTable; a missing key keeps the Chinese default.
        /// </summary>
        private void UpdateLanguage()
        {
            String blankVol;

            if (CustomTransform.GetLanguageString("BlankingVoltageClose", LanguageTable, out blankVol))
            {
                LowColor_Close = blankVol;
            }

            if (CustomTransform.GetLanguageString("BlankingVoltageSlight", LanguageTable, out blankVol))
            {
                LowColor_Slight = blankVol;
            }

            if (CustomTransform.GetLanguageString("ExternalProp_Normal", LanguageTable, out blankVol))
            {
                LowColor_Normal = blankVol;
            }

            if (CustomTransform.GetLanguageString("ExternalProp_Better", LanguageTable, out blankVol))
            {
                LowColor_Better = blankVol;
            }

        }


        //是否使能低功耗
        private void checkBox_EnableLowPower_CheckedChanged(object sender, EventArgs e)
        {
        }

        #region 去除坏点
        /// <summary>
        /// Starts the bad-point removal sequence. The button stays disabled until a completion
        /// callback re-enables it, and the checkbox state is stored on the board property, which
        /// also copies chip edits through the ScanBdProp getter. Advanced-mode hex boxes are folded
        /// into the chip object, and SendConfigReg1 sends the first request of the chain that
        /// CompleteRequestDealing drives.
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            this.label_Prompt.Visible = this.checkBox_SetConfig.Checked;
            this.ScanBdProp.IsStarSwipPoint = this.checkBox_SetConfig.Checked;
            this.crystalButton_SetConfig.Enabled = false;
            this.GetDataFormAdvancedUI();
            this.SendConfigReg1();



        }

        private void SendErrorPoint()
        {
            if (this.ServerProxy == null
                      && this.SelectedPortName != null)
            {
            }

        }

        /// <summary>
        /// Sends the first register group with the sweep level from numericUpDown_CurrentRating
        /// merged in. Its reply tag 'SendConfigReg1' makes CompleteRequestDealing continue with
        /// SendConfigReg2.
        /// </summary>
        private void SendConfigReg1()
        {

            byte[] firstRegData = this._chipSM16259RGBVExtendPropey.GetFirstGroupBytes();
            // The group is converted by ConverToOldRegisterBytes before patching. The indices
            // below refer to that converted array, which must therefore hold at least ten bytes.
            firstRegData = this._chipSM16259RGBVExtendPropey.ConverToOldRegisterBytes(firstRegData);

            // The lookup key is the decimal value's text, so level 2 looks up "2" and yields 31.
            // The control's range of 1 to 4 keeps every key inside the map.
            byte sweepPoint = this._starSwipPointDic[this.numericUpDown_CurrentRating.Value.ToString()];
            // Keeps the top two bits and replaces the low six with the sweep value. For a byte of
            // 0xFF at level 2 this gives 0xC0 | 31 = 0xDF; at level 4 it gives 0xC0. The same
            // patch goes to bytes 3, 5, 7 and 9.
            firstRegData[3] = (byte)(firstRegData[3] & 0xC0 | sweepPoint);
            firstRegData[5] = (byte)(firstRegData[5] & 0xC0 | sweepPoint);
            firstRegData[7] = (byte)(firstRegData[7] & 0xC0 | sweepPoint);
            firstRegData[9] = (byte)(firstRegData[9] & 0xC0 | sweepPoint);

            // Broadcast sender, port and scan-board addresses send the write to every connected
            // scan board. The string tag is what CompleteRequestDealing compares against, so it
            // must match exactly.
            PackageRequestWriteData conifgRegisterRequest = TGProtocolParser.SetConfigRegister(
                this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SendConfigReg1",
                false,
                firstRegData,
                null,
                this.CompleteRequestDealing);
            this.ServerProxy.SendRequestWriteData(conifgRegisterRequest);
        }

        /// <summary>
        /// Second step of the chain: sends the converted second group with bit 3 of bytes 4, 6, 8
        /// and 10 set or cleared to match IsStarSwipPoint. Its tag makes the acknowledgement
        /// trigger the sweep command.
        /// </summary>
        private void SendConfigReg2()
        {
            byte[] secondRegData = this._chipSM16259RGBVExtendPropey.GetSecondGroupBytes();
            secondRegData = this._chipSM16259RGBVExtendPropey.ConverToOldRegisterBytes(secondRegData);

            if (ScanBdProp.IsStarSwipPoint)
            {
                // OR with 0x08 sets bit 3 and leaves the others alone, so 0x70 becomes 0x78. The
                // else branch ANDs with 0xF7 to clear only that bit, so 0xF8 becomes 0xF0.
                secondRegData[4] = (byte)(secondRegData[4] | 0x08);
                secondRegData[6] = (byte)(secondRegData[6] | 0x08);
                secondRegData[8] = (byte)(secondRegData[8] | 0x08);
                secondRegData[10] = (byte)(secondRegData[10] | 0x08);
            }
            else
            {
                secondRegData[4] = (byte)(secondRegData[4] & 0xF7);
                secondRegData[6] = (byte)(secondRegData[6] & 0xF7);
                secondRegData[8] = (byte)(secondRegData[8] & 0xF7);
                secondRegData[10] = (byte)(secondRegData[10] & 0xF7);
            }
            PackageRequestWriteData conifgRegisterWrite3 = TGProtocolParser.SetConfigRegisterWrite3(
                  this.SelectedPortName,
                  SystemAddress.SENDER_BROADCAST_ADDRESS,
                  SystemAddress.PORT_BROADCAST_ADDRESS,
                  SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                  "SendConfigReg2",
                  false,
                  secondRegData,
                  null,
                  this.CompleteRequestDealing);

            this.ServerProxy.SendRequestWriteData(conifgRegisterWrite3);
        }

        /// <summary>
        /// Sends the chip-specific sweep command with the given payload. CompleteRequestDealing
        /// calls it with the single byte 0x02 and the tag it checks for next.
        /// </summary>
        private void Send16259SweepErrorPointData(byte[] data, string tag)
        {
            PackageRequestWriteData conifgRegisterRequest = TGProtocolParser.Set16259EnSwipErrorPoint(
                  this.SelectedPortName,
                  SystemAddress.SENDER_BROADCAST_ADDRESS,
                  SystemAddress.PORT_BROADCAST_ADDRESS,
                  SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                  tag,
                  false,
                  data,
                  null,
                  this.CompleteRequestDealing);
            this.ServerProxy.SendRequestWriteData(conifgRegisterRequest);
        }

        private void SendSweepErrorPointData(byte[] data, string tag)
        {
            PackageRequestWriteData conifgRegisterRequest = TGProtocolParser.SetEnSwipErrorPoint(
                 this.SelectedPortName,
                 SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SystemAddress.PORT_BROADCAST_ADDRESS,
                 SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                tag,
                false,
                data,
                null,
                this.CompleteRequestDealing);

            this.ServerProxy.SendRequestWriteData(conifgRegisterRequest);
        }
        /// <summary>
        /// Keeps the warning label, the board's IsStarSwipPoint flag and the IsOpenTest flag of all
        /// four colour sub-objects in step with the checkbox. It also runs when Load or the
        /// default-value button change Checked.
        /// </summary>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            this.label_Prompt.Visible = this.checkBox_SetConfig.Checked;
            this.ScanBdProp.IsStarSwipPoint = this.checkBox_SetConfig.Checked;
            this._chipSM16259RGBVExtendPropey.RedProperty.IsOpenTest = this.checkBox_SetConfig.Checked;
            this._chipSM16259RGBVExtendPropey.GreenProperty.IsOpenTest = this.checkBox_SetConfig.Checked;
            this._chipSM16259RGBVExtendPropey.BlueProperty.IsOpenTest = this.checkBox_SetConfig.Checked;
            this._chipSM16259RGBVExtendPropey.VRedProperty.IsOpenTest = this.checkBox_SetConfig.Checked;
        }

        /// <summary>
        /// 修改第二寄存器的数据
        /// </summary>
        /// <param name="isSwapPoint">是否允许去坏点</param>
        private void ChangeSecondReg(bool isSwapPoint)
        {
            byte value = 0x00;
            if (isSwapPoint)
            {
                value = 8;
            }
            else
            {
                value = 247;
            }
            byte redhighReg = Convert.ToByte(this.textBox_redHighRegSecond.Text, 16);
            byte greenhighReg = Convert.ToByte(this.textBox_greenHighRegSecond.Text, 16);
            byte bluehighReg = Convert.ToByte(this.textBox_blueHighRegSecond.Text, 16);
            if (value == 8)
            {
                redhighReg = (byte)(redhighReg | value);
                greenhighReg = (byte)(greenhighReg | value);
                bluehighReg = (byte)(bluehighReg | value);
            }
            else if (value == 247)
            {
                redhighReg = (byte)(redhighReg & value);
                greenhighReg = (byte)(greenhighReg & value);
                bluehighReg = (byte)(bluehighReg & value);
            }
            this.textBox_redHighRegSecond.Text = redhighReg.ToString("X2");
            this.textBox_greenHighRegSecond.Text = greenhighReg.ToString("X2");
            this.textBox_blueHighRegSecond.Text = bluehighReg.ToString("X2");
        }

        private void SendData(byte[] mask, string tag)
        {
            PackageRequestWriteData conifgRegisterWrite3 = TGProtocolParser.SetConfigRegisterWrite3(
                   this.SelectedPortName,
                   SystemAddress.SENDER_BROADCAST_ADDRESS,
                   SystemAddress.PORT_BROADCAST_ADDRESS,
                   SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                   tag,
                   false,
                   mask,
                   null,
                   this.CompleteRequestDealing);
            this.ServerProxy.SendRequestWriteData(conifgRegisterWrite3);
        }

        /// <summary>
        /// Completion handler for the bad-point chain, which advances by tag. SendConfigReg1 leads
        /// to SendConfigReg2, that leads to the sweep command, that leads to a rewrite of the first
        /// group tagged SendConfigReg12, and that leads to the success message. Any failed step
        /// ends the chain with a warning.
        /// </summary>
        private void CompleteRequestDealing(Object sender, CompletePackageRequestEventArgs e)
        {
            // Replies can be raised on a non-UI thread. In that case the else branch re-enters
            // this same method on the UI thread through Invoke, which blocks the calling thread
            // until it returns.
            if (!this.InvokeRequired)
            {
                string strResult = string.Empty;
                // A request counts as successful only if the ack code is zero, communication
                // succeeded and the package result is ok; any other combination goes to the
                // failure branch.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Success && e.Request.PackResult == PackageResults.ok)
                {
                    // CustomTransform.Delay(50, 10) runs before each follow-up request, so the
                    // next write is issued only after that call returns on the UI thread.
                    if (e.Request.Tag == "SendConfigReg1")
                    {
                        CustomTransform.Delay(50, 10);
                        this.SendConfigReg2();
                    }
                    else if (e.Request.Tag == "SendConfigReg2")
                    {
                        CustomTransform.Delay(50, 10);
                        this.Send16259SweepErrorPointData(new byte[] { 0X02 }, "Send16259SweepErrorPointData");
                    }
                    else if (e.Request.Tag == "Send16259SweepErrorPointData")
                    {
                        // After the sweep command, the first group is sent again without the
                        // sweep-level patch from SendConfigReg1, so the last first-group write
                        // carries the chip object's unpatched bytes.
                        byte[] firstRegData = this._chipSM16259RGBVExtendPropey.GetFirstGroupBytes();
                        firstRegData = this._chipSM16259RGBVExtendPropey.ConverToOldRegisterBytes(firstRegData);


                        PackageRequestWriteData conifgRegisterRequest = TGProtocolParser.SetConfigRegister(
                            this.SelectedPortName,
                            SystemAddress.SENDER_BROADCAST_ADDRESS,
                            SystemAddress.PORT_BROADCAST_ADDRESS,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            "SendConfigReg12",
                            false,
                            firstRegData,
                            null,
                            this.CompleteRequestDealing);
                        this.ServerProxy.SendRequestWriteData(conifgRegisterRequest);
                    }
                    else if (e.Request.Tag == "SendConfigReg12")
                    {
                        CustomTransform.Delay(50, 10);
                        // Uses the localised success text when the key is found and a Chinese
                        // fallback otherwise.
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strResult))
                        {
                            strResult = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }


                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SetDataFault", LanguageTable, out strResult))
                    {
                        strResult = "去除失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }

                // The bad-point button is re-enabled after every completed request handled here,
                // including the intermediate steps, not only at the end of the chain.
                this.crystalButton_SetConfig.Enabled = true;
            }
            else
            {
                // Wraps this method in a delegate so Invoke can call it again with the same sender
                // and arguments on the UI thread.
                CompletePackageRequestEventHandler completeAction = this.CompleteRequestDealing;
                this.Invoke(completeAction, new object[] { sender, e });
            }
        }

        private void CompleteRequestDealing1(Object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                string strResult = string.Empty;
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Success && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetConfigRegisterWrite4")
                    {
                    }


                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SetDataFault", LanguageTable, out strResult))
                    {
                        strResult = "去除失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);

                }

                this.crystalButton_SetConfig.Enabled = true;
            }
            else
            {
                CompletePackageRequestEventHandler completeAction = this.CompleteRequestDealing;
                this.Invoke(completeAction, new object[] { sender, e });
            }
        }
        #endregion


        #region Gamma值事件
        /// <summary>
        /// Each preset button loads its gamma file from the common data folder, converts it to a
        /// byte table, and stores it both locally and as the board's red gamma table, then
        /// highlights itself. The nine preset handlers differ only in the file name and button.
        /// </summary>
        private void popButton_Gamma1_Click(object sender, EventArgs e)
        {
            string name = ConstValue.COMMONDATA_PATH + GammaTableInfo.Gamma1;
            int[] gammabufTable = GammaTableInfo.LoadGammaTableForFile(name);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammabufTable);
            // RedGammaTable receives the same array instance as _gammaTable, so later changes to
            // either array are visible through both.
            this._scanBoardProperty.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(this.popButton_Gamma1);

        }

        private void popButton_Gamma2_Click(object sender, EventArgs e)
        {
            string name = ConstValue.COMMONDATA_PATH + GammaTableInfo.Gamma2;
            int[] gammabufTable = GammaTableInfo.LoadGammaTableForFile(name);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammabufTable);
            this._scanBoardProperty.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(this.popButton_Gamma2);
        }


        private void popButton_Gamma3_Click(object sender, EventArgs e)
        {
            string name = ConstValue.COMMONDATA_PATH + GammaTableInfo.Gamma3;
            int[] gammabufTable = GammaTableInfo.LoadGammaTableForFile(name);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammabufTable);
            this._scanBoardProperty.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(this.popButton_Gamma3);
        }


        private void popButton_Gamma4_Click(object sender, EventArgs e)
        {
            string name = ConstValue.COMMONDATA_PATH + GammaTableInfo.Gamma4;
            int[] gammabufTable = GammaTableInfo.LoadGammaTableForFile(name);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammabufTable);
            this._scanBoardProperty.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(this.popButton_Gamma4);
        }


        private void popButton_Gamma5_Click(object sender, EventArgs e)
        {
            string name = ConstValue.COMMONDATA_PATH + GammaTableInfo.Gamma5;
            int[] gammabufTable = GammaTableInfo.LoadGammaTableForFile(name);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammabufTable);
            this._scanBoardProperty.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(this.popButton_Gamma5);
        }


        private void popButton_Gamma6_Click(object sender, EventArgs e)
        {
            string name = ConstValue.COMMONDATA_PATH + GammaTableInfo.Gamma6;
            int[] gammabufTable = GammaTableInfo.LoadGammaTableForFile(name);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammabufTable);
            this._scanBoardProperty.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(this.popButton_Gamma6);
        }


        private void popButton_Gamma7_Click(object sender, EventArgs e)
        {
            string name = ConstValue.COMMONDATA_PATH + GammaTableInfo.Gamma7;
            int[] gammabufTable = GammaTableInfo.LoadGammaTableForFile(name);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammabufTable);
            this._scanBoardProperty.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(this.popButton_Gamma7);
        }


        private void popButton_Gamma8_Click(object sender, EventArgs e)
        {
            string name = ConstValue.COMMONDATA_PATH + GammaTableInfo.Gamma8;
            int[] gammabufTable = GammaTableInfo.LoadGammaTableForFile(name);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammabufTable);
            this._scanBoardProperty.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(this.popButton_Gamma8);
        }


        private void popButton_Gamma9_Click(object sender, EventArgs e)
        {
            string name = ConstValue.COMMONDATA_PATH + GammaTableInfo.Gamma9;
            int[] gammabufTable = GammaTableInfo.LoadGammaTableForFile(name);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammabufTable);
            this._scanBoardProperty.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(this.popButton_Gamma9);
        }


        /// <summary>
        /// Opens the custom gamma dialog on the current table. On OK the result replaces the table
        /// and GammaValue becomes 0xFF, marking a manual table. On cancel, the button remembered
        /// from the last selection is raised again, if there is one.
        /// </summary>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            // The dialog is created in a using block, so it is disposed after ShowDialog returns
            // whatever result it gives.
            using (Frm_SetCustomGammaTable setGammaTableUI = new Frm_SetCustomGammaTable { GammaTable = _gammaTable, ScanBoardProp = _scanBoardProperty })
            {
                setGammaTableUI.StartPosition = FormStartPosition.CenterScreen;
                setGammaTableUI.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
                if (setGammaTableUI.ShowDialog() == DialogResult.OK)
                {
                    this._scanBoardProperty.GammaValue = 0xFF;
                    _gammaTable = setGammaTableUI.GammaTable;
                    this._scanBoardProperty.RedGammaTable = _gammaTable;
                    AllowSenderSingleRidge(this.popButton_ManuallySet);
                }
                else
                {
                    if (_popButton != null)
                    {
                        AllowSenderSingleRidge(this._popButton);
                    }
                }
            }

        }


        /// <summary>
        /// Makes exactly one gamma button look selected: all ten lose their border, then the given
        /// one is raised and remembered in _popButton. Choosing any preset sets GammaValue to 28;
        /// the manual button leaves GammaValue as the caller set it.
        /// </summary>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            popButton_Gamma1.ButtonBorderStyle = ButtonBorderStyleType.Hidden;
            popButton_Gamma2.ButtonBorderStyle = ButtonBorderStyleType.Hidden;
            popButton_Gamma3.ButtonBorderStyle = ButtonBorderStyleType.Hidden;
            popButton_Gamma4.ButtonBorderStyle = ButtonBorderStyleType.Hidden;
            popButton_Gamma5.ButtonBorderStyle = ButtonBorderStyleType.Hidden;
            popButton_Gamma6.ButtonBorderStyle = ButtonBorderStyleType.Hidden;
            popButton_Gamma7.ButtonBorderStyle = ButtonBorderStyleType.Hidden;
            popButton_Gamma8.ButtonBorderStyle = ButtonBorderStyleType.Hidden;
            popButton_Gamma9.ButtonBorderStyle = ButtonBorderStyleType.Hidden;
            popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.Hidden;
            if (popButton != null)
            {
                popButton.ButtonBorderStyle = ButtonBorderStyleType.Raised;
                _popButton = popButton;
                // Buttons are compared by Name rather than by reference.
                if (popButton.Name != popButton_ManuallySet.Name)
                {
                    this._scanBoardProperty.GammaValue = 28;
                }
            }
        }

        /// <summary>
        /// Highlights the gamma button whose preset file matches the stored red gamma table,
        /// testing presets 1 to 9 in order and stopping at the first match. A match also sets
        /// GammaValue to 28 through AllowSenderSingleRidge; with no match the manual button is
        /// raised and GammaValue is left alone. Each test reads a preset file from disk.
        /// </summary>
        private void InitialPopButton()
        {
            if (_scanBoardProperty != null)
            {
                byte[] fileGammaTable = GetFileGammaTable(GammaTableInfo.Gamma1);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, fileGammaTable))
                {
                    AllowSenderSingleRidge(this.popButton_Gamma1);
                    return;
                }
                fileGammaTable = GetFileGammaTable(GammaTableInfo.Gamma2);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, fileGammaTable))
                {
                    AllowSenderSingleRidge(this.popButton_Gamma2);
                    return;
                }
                fileGammaTable = GetFileGammaTable(GammaTableInfo.Gamma3);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, fileGammaTable))
                {
                    AllowSenderSingleRidge(this.popButton_Gamma3);
                    return;
                }
                fileGammaTable = GetFileGammaTable(GammaTableInfo.Gamma4);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, fileGammaTable))
                {
                    AllowSenderSingleRidge(this.popButton_Gamma4);
                    return;
                }
                fileGammaTable = GetFileGammaTable(GammaTableInfo.Gamma5);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, fileGammaTable))
                {
                    AllowSenderSingleRidge(this.popButton_Gamma5);
                    return;
                }
                fileGammaTable = GetFileGammaTable(GammaTableInfo.Gamma6);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, fileGammaTable))
                {
                    AllowSenderSingleRidge(this.popButton_Gamma6);
                    return;
                }
                fileGammaTable = GetFileGammaTable(GammaTableInfo.Gamma7);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, fileGammaTable))
                {
                    AllowSenderSingleRidge(this.popButton_Gamma7);
                    return;
                }
                fileGammaTable = GetFileGammaTable(GammaTableInfo.Gamma8);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, fileGammaTable))
                {
                    AllowSenderSingleRidge(this.popButton_Gamma8);
                    return;
                }
                fileGammaTable = GetFileGammaTable(GammaTableInfo.Gamma9);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, fileGammaTable))
                {
                    AllowSenderSingleRidge(this.popButton_Gamma9);
                    return;
                }
                AllowSenderSingleRidge(this.popButton_ManuallySet);
            }
        }

        /// <summary>
        /// Builds the full preset path from the common data folder and returns that preset in byte
        /// form, using the same conversion as the preset click handlers.
        /// </summary>
        private byte[] GetFileGammaTable(string name)
        {
            string path = ConstValue.COMMONDATA_PATH + name;
            int[] gammabufTable = GammaTableInfo.LoadGammaTableForFile(path);
            byte[] fileGamma = GammaTableInfo.GetGammaTableValue(gammabufTable);
            return fileGamma;
        }

        #endregion

        #region 发送扩展数据

        /// <summary>
        /// Click handler wired to the Send button.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {

            this.SendExtendData();

        }

        /// <summary>
        /// Sends every extended setting at once. Advanced-mode hex boxes are folded in, and gains
        /// come from the scroll bars with VRed mirroring red. Six requests then go out back to back
        /// without waiting for replies: the three converted register groups, the raw fourth group
        /// to a fixed address, the bad-point flag, and the gamma table as a file.
        /// </summary>
        private void SendExtendData()
        {
            this.GetDataFormAdvancedUI();
            //寄存器数据赋值
            _chipSM16259RGBVExtendPropey.RedGain = this.hScrollBar_RGain.Value;
            _chipSM16259RGBVExtendPropey.GreenGain = this.hScrollBar_GGain.Value;
            _chipSM16259RGBVExtendPropey.BlueGain = this.hScrollBar_BGain.Value;
            _chipSM16259RGBVExtendPropey.VRedGain = this.hScrollBar_RGain.Value;
            _chipSM16259RGBVExtendPropey.RedProperty.IsOpenTest = this.checkBox_SetConfig.Checked;
            _chipSM16259RGBVExtendPropey.GreenProperty.IsOpenTest = this.checkBox_SetConfig.Checked;
            _chipSM16259RGBVExtendPropey.BlueProperty.IsOpenTest = this.checkBox_SetConfig.Checked;

            byte[] firstRegData = null;
            byte[] secondRegData = null;
            byte[] thirdRegData = null;
            byte[] fourthRegData = null;
            //获取四组寄存器的数据值
            firstRegData = _chipSM16259RGBVExtendPropey.GetFirstGroupBytes();
            secondRegData = _chipSM16259RGBVExtendPropey.GetSecondGroupBytes();
            thirdRegData = _chipSM16259RGBVExtendPropey.GetThirdGroupBytes();
            fourthRegData = _chipSM16259RGBVExtendPropey.GetFourthGroupBytes();

            // Only the first three groups go through ConverToOldRegisterBytes; the fourth is
            // written in the form GetFourthGroupBytes returns.
            firstRegData = _chipSM16259RGBVExtendPropey.ConverToOldRegisterBytes(firstRegData);
            secondRegData = _chipSM16259RGBVExtendPropey.ConverToOldRegisterBytes(secondRegData);
            thirdRegData = _chipSM16259RGBVExtendPropey.ConverToOldRegisterBytes(thirdRegData);


            PackageRequestWriteData conifgRegisterRequest = TGProtocolParser.SetConfigRegister(
                this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegister",
                false,
                firstRegData,
                null,
                this.CompleteRequestSendExtendData);
            this.ServerProxy.SendRequestWriteData(conifgRegisterRequest);

            //发送第二组寄存器
            conifgRegisterRequest = TGProtocolParser.SetConfigRegisterWrite3(
                this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegisterWrite3",
                false,
                secondRegData,
                null,
                this.CompleteRequestSendExtendData);
            this.ServerProxy.SendRequestWriteData(conifgRegisterRequest);

            //发送第三组
            byte[] thirdRegActualData = new byte[8];
            Array.Copy(thirdRegData, 3, thirdRegActualData, 0, thirdRegActualData.Length);
            conifgRegisterRequest = TGProtocolParser.SetConfigRegisterWrite4(
                this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegisterWrite4",
                false,
                thirdRegActualData,
                null,
                this.CompleteRequestSendExtendData);
            this.ServerProxy.SendRequestWriteData(conifgRegisterRequest);

            //发送第四组
            int extendCommad = 0x20000F5;
            ushort highAddr = (ushort)(extendCommad >> 16);
            ushort lowAddr = (ushort)(extendCommad);
            // Built directly with the split address and the fourth group's length. Its empty tag
            // means its acknowledgement triggers nothing beyond the shared failure check.
            conifgRegisterRequest = new PackageRequestWriteData(
                   this.SelectedPortName,
                   0xFE,
                   SystemAddress.SENDER_BROADCAST_ADDRESS,
                   (byte)DeviceTypes.Scanner,
                   SystemAddress.PORT_BROADCAST_ADDRESS,
                   SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                   highAddr, lowAddr, 0x00,
                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                   "",
                   false,
                   fourthRegData,
                   fourthRegData.Length,
                   null,
                   CompleteRequestSendExtendData);
            this.ServerProxy.SendRequestWriteData(conifgRegisterRequest);

            //发送16259独有的功能配置
            byte[] data = new byte[1];
            // The flag byte is 5 when bad-point removal is enabled and 0 otherwise. Reading
            // ScanBdProp here also copies chip edits into the board property.
            if (this.ScanBdProp.IsStarSwipPoint)
            {
                data[0] = 5;
            }
            else
            {
                data[0] = 0;
            }
            conifgRegisterRequest = TGProtocolParser.SetEnSwipErrorPoint(
                 this.SelectedPortName,
                 SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SystemAddress.PORT_BROADCAST_ADDRESS,
                 SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegisterWrite4",
                false,
                data,
                null,
                this.CompleteRequestSendExtendData);

            this.ServerProxy.SendRequestWriteData(conifgRegisterRequest);

            //发送Gamma表
            SaveGammaTableToFile(this._gammaTable, ConstValue.TEMP_GAMMA_FILE);
            // The gamma table is first written to the temporary gamma file, and the protocol then
            // sends that file from offset 0. Its tag 'SetRedGammaTable' is the only one
            // CompleteRequestSendExtendData reports success for.
            PackageRequestWriteFile conifgRereq = TGProtocolParser.SetRedGammaTable(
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
                 this.CompleteRequestSendExtendData);
            this.ServerProxy.SendRequestWriteFile(conifgRereq);
        }

        private void SendFourthGroupRegister()
        {
            List<RegisterCmdInfo> regdataLst = this._chipSM16259RGBVExtendPropey.GetFourthGroupCmdInfo();
            if (regdataLst != null && regdataLst.Count > 0)
            {
                foreach (RegisterCmdInfo regInfo in regdataLst)
                {
                    PackageRequestWriteData conifgRegisterRequest = new PackageRequestWriteData(
                          this.SelectedPortName,
                          0xFE,
                          SystemAddress.SENDER_BROADCAST_ADDRESS,
                          (byte)DeviceTypes.Scanner,
                          SystemAddress.PORT_BROADCAST_ADDRESS,
                          SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                          regInfo.Address.HightAddress, regInfo.Address.LowAddress, 0x00,
                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                          "",
                          false,
                          regInfo.RegisterData,
                          regInfo.RegisterData.Length,
                          null,
                          CompleteRequestSendExtendData);
                    this.ServerProxy.SendRequestWriteData(conifgRegisterRequest);
                }
            }
        }

        /// <summary>
        /// Writes the table bytes to fileName, creating the folder when needed and overwriting any
        /// existing file. Returns false for a null table or on any exception, closing the stream if
        /// it was opened.
        /// </summary>
        private bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            FileStream stream = null;
            if (gammaTable == null)
            {
                return false;

            }
            try
            {

                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                // FileShare.None keeps other openers out while the table is being written.
                stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                stream.Write(gammaTable, 0, gammaTable.Length);
                stream.Close();
                return true;
            }
            catch (Exception)
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            return false;
        }

        /// <summary>
        /// Completion handler for SendExtendData; every request of that batch reports here. Each
        /// failed request shows a warning, so several failures can produce several warnings, while
        /// success shows a message only for the gamma file.
        /// </summary>
        private void CompleteRequestSendExtendData(Object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                string strResult = string.Empty;
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Success && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetRedGammaTable")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strResult))
                        {
                            strResult = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }


                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strResult))
                    {
                        strResult = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                // Re-enables the bad-point button after each batch reply as well.
                this.crystalButton_SetConfig.Enabled = true;
            }
            else
            {
                // Off-thread replies are redirected through Invoke to this same handler on the UI
                // thread.
                CompletePackageRequestEventHandler completeAction = this.CompleteRequestSendExtendData;
                this.Invoke(completeAction, new object[] { sender, e });
            }
        }

        #endregion

        #region 增益控件
        /// <summary>
        /// Turning synchronisation on immediately applies the red bar's value to all three colours.
        /// Turning it off changes nothing until the next scroll.
        /// </summary>
        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_GainSynchronous.Checked == true)
            {
                hScrollBar_RGain_Scroll(null, null);
            }
        }

        /// <summary>
        /// Pushes one gain to all three bars, their percentage boxes, the board's three gains and
        /// the Gain of all four chip colour sub-objects. The byte casts lose nothing because the
        /// bars stop at 63.
        /// </summary>
        private void SyncGainValue(int Value)
        {
            hScrollBar_RGain.Value = Value;
            hScrollBar_GGain.Value = Value;
            hScrollBar_BGain.Value = Value;
            this.floatNumberTextbox_BlueGain.Text = this.GetGainProportion((byte)Value);
            this.floatNumberTextbox_GreenGain.Text = this.GetGainProportion((byte)Value);
            this.floatNumberTextbox_RedGain.Text = this.GetGainProportion((byte)Value);
            this.ScanBdProp.RedGain = Value;
            this.ScanBdProp.GreenGain = Value;
            this.ScanBdProp.BlueGain = Value;
            _chipSM16259RGBVExtendPropey.RedProperty.Gain = (byte)Value;
            _chipSM16259RGBVExtendPropey.GreenProperty.Gain = (byte)Value;
            _chipSM16259RGBVExtendPropey.BlueProperty.Gain = (byte)Value;
            _chipSM16259RGBVExtendPropey.VRedProperty.Gain = (byte)Value;
        }

        /// <summary>
        /// With synchronisation on, the red value drives every colour. Otherwise only the red
        /// percentage text and the board's red gain change. The chip object's gains are taken from
        /// the bars later, in SendExtendData, SaveDataParam or UpdateAdvancedUI.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            int value = this.hScrollBar_RGain.Value;
            if (this.checkBox_GainSynchronous.Checked == true)
            {
                SyncGainValue(value);
            }
            else
            {
                this.floatNumberTextbox_RedGain.Text = GetGainProportion((byte)value);
                _scanBoardProperty.RedGain = value;
            }
        }

        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            int value = this.hScrollBar_GGain.Value;
            if (this.checkBox_GainSynchronous.Checked == true)
            {
                SyncGainValue(value);
            }
            else
            {
                this.floatNumberTextbox_GreenGain.Text = GetGainProportion((byte)value);
                _scanBoardProperty.GreenGain = value;
            }
        }

        /// <summary>
        /// Same pattern for blue; when synchronised, SyncGainValue writes to all bars no matter
        /// which one moved.
        /// </summary>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            int value = this.hScrollBar_BGain.Value;
            if (this.checkBox_GainSynchronous.Checked == true)
            {
                SyncGainValue(value);
            }
            else
            {
                this.floatNumberTextbox_BlueGain.Text = GetGainProportion((byte)value);
                _scanBoardProperty.BlueGain = value;
            }
        }

        /// <summary>
        /// Validates every hex register box when focus leaves it. Text longer than two characters,
        /// or text that does not parse as hex, shows the localised format warning and sets Cancel
        /// so focus stays in the box. Valid text is rewritten as two uppercase digits, so "a"
        /// becomes "0A". The Convert.ToByte calls in GetDataFormAdvancedUI and UpdateNormalUI rely
        /// on these boxes holding parseable hex.
        /// </summary>
        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox textbox = (TextBox)sender;

            string strResult = string.Empty;

            if (!CustomTransform.GetLanguageString("InputDataFormat", LanguageTable, out strResult))
            {
                strResult = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }

            // Length is checked before Trim, so a value padded with spaces beyond two characters,
            // such as " A ", is rejected.
            if (textbox.Text.Length > 2)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                e.Cancel = true;
                return;
            }
            else
            {
                try
                {
                    byte value = Convert.ToByte(textbox.Text.Trim(), 16);
                    textbox.Text = value.ToString("X2");
                }
                catch (Exception)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    e.Cancel = true;
                    return;

                }
            }

        }
        /// <summary>
        /// Looks up the CurrentGain for this gain index in the chip's GainStepMapping and renders
        /// it as a percentage with two decimals, so 0.85 gives "85.00". The index must exist in the
        /// mapping.
        /// </summary>
        private string GetGainProportion(byte gain)
        {
            float value = this._chipSM16259RGBVExtendPropey.CurrentGainStepInfo.
                GainStepMapping[gain].CurrentGain;
            return (value * 100).ToString("F2");
        }
        #endregion

        /// <summary>
        /// Restores hard-coded defaults: fixed 16-bit values for all four register groups per
        /// colour (VRed copies red), fixed compensation and voltage values, gains of 57, energy
        /// saving and bad-point removal off, and advanced mode on. UpDataMode then redraws the hex
        /// boxes from these values.
        /// </summary>
        private void crystalButton_setDefineValue_Click(object sender, EventArgs e)
        {
            _chipSM16259RGBVExtendPropey.RedProperty.RegValueConfigFirst = 0xFF39;
            _chipSM16259RGBVExtendPropey.GreenProperty.RegValueConfigFirst = 0xFFF9;
            _chipSM16259RGBVExtendPropey.BlueProperty.RegValueConfigFirst = 0XFFF9;
            _chipSM16259RGBVExtendPropey.VRedProperty.RegValueConfigFirst = 0xFF39;

            _chipSM16259RGBVExtendPropey.RedProperty.RegValueConfigSecond = 0X000B;
            _chipSM16259RGBVExtendPropey.GreenProperty.RegValueConfigSecond = 0X100B;
            _chipSM16259RGBVExtendPropey.BlueProperty.RegValueConfigSecond = 0X100B;
            _chipSM16259RGBVExtendPropey.VRedProperty.RegValueConfigSecond = 0X000B;

            _chipSM16259RGBVExtendPropey.RedProperty.RegValueConfigThird = 0x6C00;
            _chipSM16259RGBVExtendPropey.GreenProperty.RegValueConfigThird = 0x7C00;
            _chipSM16259RGBVExtendPropey.BlueProperty.RegValueConfigThird = 0x5C00;
            _chipSM16259RGBVExtendPropey.VRedProperty.RegValueConfigThird = 0x6c00;

            _chipSM16259RGBVExtendPropey.RedProperty.RegValueConfigForth = 0x0000;
            _chipSM16259RGBVExtendPropey.GreenProperty.RegValueConfigForth = 0x0000;
            _chipSM16259RGBVExtendPropey.BlueProperty.RegValueConfigForth = 0x0000;
            _chipSM16259RGBVExtendPropey.VRedProperty.RegValueConfigForth = 0x0000;

            _chipSM16259RGBVExtendPropey.RedProperty.LowAshCompensationTwo = 0;
            _chipSM16259RGBVExtendPropey.RedProperty.LowAshCompensationOne = 0;
            _chipSM16259RGBVExtendPropey.RedProperty.ShadowVoltageOne = 6;

            _chipSM16259RGBVExtendPropey.GreenProperty.LowAshCompensationTwo = 3;
            _chipSM16259RGBVExtendPropey.GreenProperty.LowAshCompensationOne = 1;
            _chipSM16259RGBVExtendPropey.GreenProperty.ShadowVoltageOne = 7;

            _chipSM16259RGBVExtendPropey.BlueProperty.LowAshCompensationTwo = 3;
            _chipSM16259RGBVExtendPropey.BlueProperty.LowAshCompensationOne = 1;
            _chipSM16259RGBVExtendPropey.BlueProperty.ShadowVoltageOne = 5;

            _chipSM16259RGBVExtendPropey.VRedProperty.LowAshCompensationTwo = 0;
            _chipSM16259RGBVExtendPropey.VRedProperty.LowAshCompensationOne = 0;
            _chipSM16259RGBVExtendPropey.VRedProperty.ShadowVoltageOne = 6;

            // Forces advanced mode so that UpDataMode takes the advanced path; UpDataMode shows
            // this button only in advanced mode.
            this._chipSM16259RGBVExtendPropey.IsAdvancedMode = true;
            // UpdateAdvancedUI, reached through UpDataMode below, copies these bar values into the
            // chip gains.
            this.hScrollBar_RGain.Value = 57;
            this.hScrollBar_GGain.Value = 57;
            this.hScrollBar_BGain.Value = 57;
            // Clearing these boxes raises their CheckedChanged handlers when the state changes,
            // and those handlers clear the matching chip flags.
            this.checkBox_EnergySaving.Checked = false;
            this.checkBox_SetConfig.Checked = false;
            this.UpDataMode();

        }
        #region 消影使能
        /// <summary>
        /// Applies the shadow-enable state to all four colour sub-objects. The box starts checked,
        /// and this handler runs only when its state changes.
        /// </summary>
        private void checkBox_IsShadowsEnable_CheckedChanged(object sender, EventArgs e)
        {
            this._chipSM16259RGBVExtendPropey.RedProperty.IsShadowsEnable = this.checkBox_IsShadowsEnable.Checked;
            this._chipSM16259RGBVExtendPropey.GreenProperty.IsShadowsEnable = this.checkBox_IsShadowsEnable.Checked;
            this._chipSM16259RGBVExtendPropey.BlueProperty.IsShadowsEnable = this.checkBox_IsShadowsEnable.Checked;
            this._chipSM16259RGBVExtendPropey.VRedProperty.IsShadowsEnable = this.checkBox_IsShadowsEnable.Checked;
        }
        #endregion

        #region 是否节能模式
        /// <summary>
        /// Applies energy saving to all four colour sub-objects, VRed included.
        /// </summary>
        private void checkBox_EnergySaving_CheckedChanged(object sender, EventArgs e)
        {
            this._chipSM16259RGBVExtendPropey.RedProperty.IsEnergySaving = this.checkBox_EnergySaving.Checked;
            this._chipSM16259RGBVExtendPropey.GreenProperty.IsEnergySaving = this.checkBox_EnergySaving.Checked;
            this._chipSM16259RGBVExtendPropey.BlueProperty.IsEnergySaving = this.checkBox_EnergySaving.Checked;
            this._chipSM16259RGBVExtendPropey.VRedProperty.IsEnergySaving = this.checkBox_EnergySaving.Checked;
        }
        #endregion

        #region 高级
        /// <summary>
        /// In advanced mode only, rebuilds each colour's four 16-bit register values from the hex
        /// boxes as the high byte shifted left by 8 plus the low byte, so "FF" and "39" give
        /// 0xFF39. VRed copies red in every group, and the result is copied into the board's chip
        /// object. In normal mode nothing changes.
        /// </summary>
        private void GetDataFormAdvancedUI()
        {
            if (_chipSM16259RGBVExtendPropey.IsAdvancedMode)
            {
                _chipSM16259RGBVExtendPropey.RedProperty.RegValueConfigFirst =
                    (UInt16)((Convert.ToByte(
                    this.textBox_redHighReg.Text, 16) << 8) +
                    Convert.ToByte(this.textBox_redLowReg.Text, 16));
                _chipSM16259RGBVExtendPropey.GreenProperty.RegValueConfigFirst =
                    (UInt16)((Convert.ToByte(this.textBox_greenHighReg.Text, 16) << 8) +
                    Convert.ToByte(this.textBox_greenLowReg.Text, 16));
                _chipSM16259RGBVExtendPropey.BlueProperty.RegValueConfigFirst =
                    (UInt16)((Convert.ToByte(this.textBox_blueHighReg.Text, 16) << 8) +
                    Convert.ToByte(this.textBox_blueLowReg.Text, 16));
                _chipSM16259RGBVExtendPropey.VRedProperty.RegValueConfigFirst =
                    _chipSM16259RGBVExtendPropey.RedProperty.RegValueConfigFirst;

                _chipSM16259RGBVExtendPropey.RedProperty.RegValueConfigSecond =
                    (UInt16)((Convert.ToByte(this.textBox_redHighRegSecond.Text, 16) << 8) +
                    Convert.ToByte(this.textBox_redLowRegSecond.Text, 16));
                _chipSM16259RGBVExtendPropey.GreenProperty.RegValueConfigSecond =
                    (UInt16)((Convert.ToByte(this.textBox_greenHighRegSecond.Text, 16) << 8) +
                    Convert.ToByte(this.textBox_greenLowRegSecond.Text, 16));
                _chipSM16259RGBVExtendPropey.BlueProperty.RegValueConfigSecond =
                    (UInt16)((Convert.ToByte(this.textBox_blueHighRegSecond.Text, 16) << 8) +
                    Convert.ToByte(this.textBox_blueLowRegSecond.Text, 16));
                _chipSM16259RGBVExtendPropey.VRedProperty.RegValueConfigSecond =
                    _chipSM16259RGBVExtendPropey.RedProperty.RegValueConfigSecond;

                _chipSM16259RGBVExtendPropey.RedProperty.RegValueConfigThird =
                    (UInt16)((Convert.ToByte(this.textBox_RthirdhightByte.Text, 16) << 8) +
                    Convert.ToByte(this.textBox_RthirdlowByte.Text, 16));
                _chipSM16259RGBVExtendPropey.GreenProperty.RegValueConfigThird =
                    (UInt16)((Convert.ToByte(this.textBox_GthirdhightByte.Text, 16) << 8) +
                    Convert.ToByte(this.textBox_GthirdLowByte.Text, 16));
                _chipSM16259RGBVExtendPropey.BlueProperty.RegValueConfigThird =
                    (UInt16)((Convert.ToByte(this.textBox_BthirdhightByte.Text, 16) << 8) +
                    Convert.ToByte(this.textBox_BthirdLowByte.Text, 16));
                _chipSM16259RGBVExtendPropey.VRedProperty.RegValueConfigThird =
                    _chipSM16259RGBVExtendPropey.RedProperty.RegValueConfigThird;

                // The fourth-group boxes named First, Second and Third group hold red, green and
                // blue respectively, matching the labels in that group box.
                _chipSM16259RGBVExtendPropey.RedProperty.RegValueConfigForth =
                    (UInt16)((Convert.ToByte(this.textBox_FirstGroupHigh.Text, 16) << 8) +
                    Convert.ToByte(this.textBox_FirstGroupLow.Text, 16));
                _chipSM16259RGBVExtendPropey.GreenProperty.RegValueConfigForth =
                    (UInt16)((Convert.ToByte(this.textBox_SecondGroupHigh.Text, 16) << 8) +
                    Convert.ToByte(this.textBox_SecondGroupLow.Text, 16));
                _chipSM16259RGBVExtendPropey.BlueProperty.RegValueConfigForth =
                    (UInt16)((Convert.ToByte(this.textBox_ThirdGroupHigh.Text, 16) << 8) +
                    Convert.ToByte(this.textBox_ThirdGroupLow.Text, 16));
                _chipSM16259RGBVExtendPropey.VRedProperty.RegValueConfigForth =
                    _chipSM16259RGBVExtendPropey.RedProperty.RegValueConfigForth;

                _chipSM16259RGBVExtendPropey.CopyTo(_scanBoardProperty.ChipPropey as
                    ChipSM16259RGBVExtendProperty);
            }

        }

        //普通模式
        private void GetDataFormNormalUI()
        {
        }

        //刷新模式
        private void UpDataMode()
        {
            // Shows or hides the advanced panel according to the mode. The mode button is
            // captioned with the mode it switches to, localised with a Chinese fallback, and the
            // default-value button is visible only in advanced mode.
            string languageStr = "";
            if (_chipSM16259RGBVExtendPropey.IsAdvancedMode)
            {
                this.panel_AdvanceMode.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out languageStr))
                {
                    languageStr = "普通模式";
                }
                this.crystalButton_AdvanceMode.Text = languageStr;
                this.crystalButton_setDefineValue.Visible = true;
                this.UpdateAdvancedUI();
            }
            else
            {
                this.panel_AdvanceMode.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out languageStr))
                {
                    languageStr = "高级模式";
                }
                this.crystalButton_AdvanceMode.Text = languageStr;
                this.crystalButton_setDefineValue.Visible = false;
                // Switching to normal mode parses the hex boxes into the chip object only after a
                // user click. During Load the boxes still hold their startup text, so they are
                // skipped.
                if (_isClick)
                {
                    this.UpdateNormalUI();
                }
            }
        }

        /// <summary>
        /// Flips the mode flag before redrawing so UpDataMode sees the new mode, and sets _isClick
        /// so the redraw treats this as a user switch.
        /// </summary>
        private void crystalButton_AdvanceMode_Click(object sender, EventArgs e)
        {
            _chipSM16259RGBVExtendPropey.IsAdvancedMode = !_chipSM16259RGBVExtendPropey.IsAdvancedMode;
            _isClick = true;
            this.UpDataMode();
        }

        /// <summary>
        /// 普通模式 界面更新
        /// </summary>
        private void UpdateNormalUI()
        {
            // Packs the hex boxes into four 8-byte arrays: low byte then high byte for red, green
            // and blue, with slots 6 and 7 repeating red's pair for VRed. From*GroupBytes loads
            // them, and the scroll bars then take the gains the chip object now reports; setting
            // Value throws if such a gain falls outside 0 to 63.
            byte[] firstByte = new byte[8];
            byte[] secondByte = new byte[8];
            byte[] thirdByte = new byte[8];
            byte[] fourthByte = new byte[8];
            firstByte[0] = Convert.ToByte(this.textBox_redLowReg.Text, 16);
            firstByte[1] = Convert.ToByte(this.textBox_redHighReg.Text, 16);
            firstByte[2] = Convert.ToByte(this.textBox_greenLowReg.Text, 16);
            firstByte[3] = Convert.ToByte(this.textBox_greenHighReg.Text, 16);
            firstByte[4] = Convert.ToByte(this.textBox_blueLowReg.Text, 16);
            firstByte[5] = Convert.ToByte(this.textBox_blueHighReg.Text, 16);
            firstByte[6] = firstByte[0];
            firstByte[7] = firstByte[1];

            secondByte[0] = Convert.ToByte(this.textBox_redLowRegSecond.Text, 16);
            secondByte[1] = Convert.ToByte(this.textBox_redHighRegSecond.Text, 16);
            secondByte[2] = Convert.ToByte(this.textBox_greenLowRegSecond.Text, 16);
            secondByte[3] = Convert.ToByte(this.textBox_greenHighRegSecond.Text, 16);
            secondByte[4] = Convert.ToByte(this.textBox_blueLowRegSecond.Text, 16);
            secondByte[5] = Convert.ToByte(this.textBox_blueHighRegSecond.Text, 16);
            secondByte[6] = secondByte[0];
            secondByte[7] = secondByte[1];

            thirdByte[0] = Convert.ToByte(this.textBox_RthirdlowByte.Text, 16);
            thirdByte[1] = Convert.ToByte(this.textBox_RthirdhightByte.Text, 16);
            thirdByte[2] = Convert.ToByte(this.textBox_GthirdLowByte.Text, 16);
            thirdByte[3] = Convert.ToByte(this.textBox_GthirdhightByte.Text, 16);
            thirdByte[4] = Convert.ToByte(this.textBox_BthirdLowByte.Text, 16);
            thirdByte[5] = Convert.ToByte(this.textBox_BthirdhightByte.Text, 16);
            thirdByte[6] = thirdByte[0];
            thirdByte[7] = thirdByte[1];

            fourthByte[0] = Convert.ToByte(this.textBox_FirstGroupLow.Text, 16);
            fourthByte[1] = Convert.ToByte(this.textBox_FirstGroupHigh.Text, 16);
            fourthByte[2] = Convert.ToByte(this.textBox_SecondGroupLow.Text, 16);
            fourthByte[3] = Convert.ToByte(this.textBox_SecondGroupHigh.Text, 16);
            fourthByte[4] = Convert.ToByte(this.textBox_ThirdGroupLow.Text, 16);
            fourthByte[5] = Convert.ToByte(this.textBox_ThirdGroupHigh.Text, 16);
            fourthByte[6] = fourthByte[0];
            fourthByte[7] = fourthByte[1];

            _chipSM16259RGBVExtendPropey.FromFirstGroupBytes(firstByte);
            _chipSM16259RGBVExtendPropey.FromSecondGroupBytes(secondByte);
            _chipSM16259RGBVExtendPropey.FromThirdGroupBytes(thirdByte);
            _chipSM16259RGBVExtendPropey.FromFourthGroupBytes(fourthByte);

            this.hScrollBar_RGain.Value = _chipSM16259RGBVExtendPropey.RedGain;
            this.hScrollBar_GGain.Value = _chipSM16259RGBVExtendPropey.GreenGain;
            this.hScrollBar_BGain.Value = _chipSM16259RGBVExtendPropey.BlueGain;
        }

        /// <summary>
        /// 高级模式 界面更新
        /// </summary>
        private void UpdateAdvancedUI()
        {
            // Copies the bar gains into the chip object, with VRed mirroring red. It then fills
            // all 24 hex boxes from the four register groups, taking high bytes from indices 1, 3
            // and 5 and low bytes from 0, 2 and 4 for red, green and blue.
            _chipSM16259RGBVExtendPropey.RedGain = this.hScrollBar_RGain.Value;
            _chipSM16259RGBVExtendPropey.GreenGain = this.hScrollBar_GGain.Value;
            _chipSM16259RGBVExtendPropey.BlueGain = this.hScrollBar_BGain.Value;
            _chipSM16259RGBVExtendPropey.VRedGain = this.hScrollBar_RGain.Value;
            byte[] firstRegData = null;
            byte[] secondRegData = null;
            byte[] thirdRegData = null;
            byte[] fourRegData = null;
            // Once _isClick is true, the group bytes are read with IsAdvancedMode temporarily
            // inverted, here false, and the flag is restored after the boxes are filled.
            if (_isClick == true)
            {
                _chipSM16259RGBVExtendPropey.IsAdvancedMode = !_chipSM16259RGBVExtendPropey.IsAdvancedMode;
            }
            firstRegData = _chipSM16259RGBVExtendPropey.GetFirstGroupBytes();
            secondRegData = _chipSM16259RGBVExtendPropey.GetSecondGroupBytes();
            thirdRegData = _chipSM16259RGBVExtendPropey.GetThirdGroupBytes();
            fourRegData = _chipSM16259RGBVExtendPropey.GetFourthGroupBytes();
            //第一组寄存器
            this.textBox_redHighReg.Text = firstRegData[1].ToString("X2");
            this.textBox_redLowReg.Text = firstRegData[0].ToString("X2");
            this.textBox_greenHighReg.Text = firstRegData[3].ToString("X2");
            this.textBox_greenLowReg.Text = firstRegData[2].ToString("X2");
            this.textBox_blueHighReg.Text = firstRegData[5].ToString("X2");
            this.textBox_blueLowReg.Text = firstRegData[4].ToString("X2");

            //第二组寄存器
            this.textBox_redHighRegSecond.Text = secondRegData[1].ToString("X2");
            this.textBox_redLowRegSecond.Text = secondRegData[0].ToString("X2");
            this.textBox_greenHighRegSecond.Text = secondRegData[3].ToString("X2");
            this.textBox_greenLowRegSecond.Text = secondRegData[2].ToString("X2");
            this.textBox_blueHighRegSecond.Text = secondRegData[5].ToString("X2");
            this.textBox_blueLowRegSecond.Text = secondRegData[4].ToString("X2");

            //第三组寄存器
            this.textBox_RthirdhightByte.Text = thirdRegData[1].ToString("X2");
            this.textBox_RthirdlowByte.Text = thirdRegData[0].ToString("X2");
            this.textBox_GthirdhightByte.Text = thirdRegData[3].ToString("X2");
            this.textBox_GthirdLowByte.Text = thirdRegData[2].ToString("X2");
            this.textBox_BthirdhightByte.Text = thirdRegData[5].ToString("X2");
            this.textBox_BthirdLowByte.Text = thirdRegData[4].ToString("X2");

            //第四组寄存器
            this.textBox_FirstGroupHigh.Text = fourRegData[1].ToString("X2");
            this.textBox_FirstGroupLow.Text = fourRegData[0].ToString("X2");
            this.textBox_SecondGroupHigh.Text = fourRegData[3].ToString("X2");
            this.textBox_SecondGroupLow.Text = fourRegData[2].ToString("X2");
            this.textBox_ThirdGroupHigh.Text = fourRegData[5].ToString("X2");
            this.textBox_ThirdGroupLow.Text = fourRegData[4].ToString("X2");

            if (_isClick == true)
            {
                _chipSM16259RGBVExtendPropey.IsAdvancedMode = !_chipSM16259RGBVExtendPropey.IsAdvancedMode;
            }

        }
        #endregion

        #region override方法
        /// <summary>
        /// Captures pending edits into the chip object. Advanced mode folds the hex boxes in;
        /// normal mode copies the three bar gains, with VRed taking red's.
        /// </summary>
        public override void SaveDataParam()
        {
            if (_chipSM16259RGBVExtendPropey.IsAdvancedMode)
            {
                this.GetDataFormAdvancedUI();
            }
            else
            {
                _chipSM16259RGBVExtendPropey.RedGain = this.hScrollBar_RGain.Value;
                _chipSM16259RGBVExtendPropey.GreenGain = this.hScrollBar_GGain.Value;
                _chipSM16259RGBVExtendPropey.BlueGain = this.hScrollBar_BGain.Value;
                _chipSM16259RGBVExtendPropey.VRedGain = this.hScrollBar_RGain.Value;
            }
        }
        public override void UpdateDataParam()
        {
            base.UpdateDataParam();
        }
        #endregion

        /// <summary>
        /// Shows the hovered gamma button's caption as its tooltip. ShowAlways lets the tip appear
        /// even when the form is not active.
        /// </summary>
        private void popButton_Gamma_MouseMouseHover(object sender, EventArgs e)
        {
            PopButton popButton = sender as PopButton;
            if (popButton != null)
            {
                if (_toolTip == null)
                {
                    _toolTip = new ToolTip();
                }
                _toolTip.ShowAlways = true;
                _toolTip.SetToolTip(popButton, popButton.Text);
            }

        }
        /// <summary>
        /// Disposes the component container when disposing is true, then lets the base class
        /// release the rest.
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
        /// Lays out the controls and wires their events. Other code relies on ranges set here: gain
        /// bars 0 to 63 with LargeChange 1, current rating 1 to 4 starting at 2, blanking mode and
        /// low-ash two 0 to 3, shadow voltages and low-ash one 0 to 7. Every hex box is hooked to
        /// textBox_Validating, the Send button runs crystalButton_SewndData_Click, and Load runs
        /// the initialisation.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_SM16259Extend));
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.label_BGainUnit = new System.Windows.Forms.Label();
            this.label_GGainUnit = new System.Windows.Forms.Label();
            this.label_RGainUnit = new System.Windows.Forms.Label();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.label_BGain = new System.Windows.Forms.Label();
            this.label_GGain = new System.Windows.Forms.Label();
            this.label_RGain = new System.Windows.Forms.Label();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.label_green = new System.Windows.Forms.Label();
            this.label_blue = new System.Windows.Forms.Label();
            this.label_red = new System.Windows.Forms.Label();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.popButton_Gamma8 = new Nova.Control.Button.PopButton();
            this.popButton_Gamma7 = new Nova.Control.Button.PopButton();
            this.popButton_Gamma6 = new Nova.Control.Button.PopButton();
            this.popButton_Gamma9 = new Nova.Control.Button.PopButton();
            this.panel_ = new System.Windows.Forms.Panel();
            this.numericUpDown_CurrentRating = new System.Windows.Forms.NumericUpDown();
            this.label_CurrentRating = new System.Windows.Forms.Label();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.checkBox_IsShadowsEnable = new System.Windows.Forms.CheckBox();
            this.panel_NormalMode = new System.Windows.Forms.Panel();
            this.numericUpDown_redShadowMode = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenShadowMode = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueShadowMode = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowMode = new System.Windows.Forms.Label();
            this.numericUpDown_redLowAshImprovement2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenLowAshImprovement2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueLowAshImprovement2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redLowAshImprovement1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenLowAshImprovement1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueLowAshImprovement1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redShadowVoltageTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenShadowVoltageTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueShadowVoltageTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redShadowVoltageOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenShadowVoltageOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueShadowVoltageOne = new System.Windows.Forms.NumericUpDown();
            this.label_G = new System.Windows.Forms.Label();
            this.label_B = new System.Windows.Forms.Label();
            this.label_R = new System.Windows.Forms.Label();
            this.label_LowAshCompensationTwo = new System.Windows.Forms.Label();
            this.label_LowAshCompensationOne = new System.Windows.Forms.Label();
            this.label_ShadowVoltageTwo = new System.Windows.Forms.Label();
            this.label_ShadowVoltageOne = new System.Windows.Forms.Label();
            this.popButton_Gamma3 = new Nova.Control.Button.PopButton();
            this.checkBox_EnergySaving = new System.Windows.Forms.CheckBox();
            this.popButton_Gamma2 = new Nova.Control.Button.PopButton();
            this.popButton_ManuallySet = new Nova.Control.Button.PopButton();
            this.popButton_Gamma5 = new Nova.Control.Button.PopButton();
            this.popButton_Gamma1 = new Nova.Control.Button.PopButton();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.popButton_Gamma4 = new Nova.Control.Button.PopButton();
            this.panel_AdvanceMode = new System.Windows.Forms.Panel();
            this.groupBox_Four = new System.Windows.Forms.GroupBox();
            this.textBox_SecondGroupHigh = new System.Windows.Forms.TextBox();
            this.textBox_ThirdGroupLow = new System.Windows.Forms.TextBox();
            this.label_thirdlowByte = new System.Windows.Forms.Label();
            this.textBox_SecondGroupLow = new System.Windows.Forms.TextBox();
            this.label_thirdhightByte = new System.Windows.Forms.Label();
            this.textBox_FirstGroupHigh = new System.Windows.Forms.TextBox();
            this.label_FourBlue = new System.Windows.Forms.Label();
            this.textBox_FirstGroupLow = new System.Windows.Forms.TextBox();
            this.label_FourGreen = new System.Windows.Forms.Label();
            this.label_FourRed = new System.Windows.Forms.Label();
            this.textBox_ThirdGroupHigh = new System.Windows.Forms.TextBox();
            this.groupBox_First = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighReg = new System.Windows.Forms.TextBox();
            this.textBox_blueLowReg = new System.Windows.Forms.TextBox();
            this.label_GlowBytes = new System.Windows.Forms.Label();
            this.textBox_greenLowReg = new System.Windows.Forms.TextBox();
            this.label_GhightBytes = new System.Windows.Forms.Label();
            this.textBox_redHighReg = new System.Windows.Forms.TextBox();
            this.label_FirstBlue = new System.Windows.Forms.Label();
            this.textBox_redLowReg = new System.Windows.Forms.TextBox();
            this.label_FirstGreen = new System.Windows.Forms.Label();
            this.label_FirstRed = new System.Windows.Forms.Label();
            this.textBox_blueHighReg = new System.Windows.Forms.TextBox();
            this.groupBox_Third = new System.Windows.Forms.GroupBox();
            this.textBox_GthirdhightByte = new System.Windows.Forms.TextBox();
            this.textBox_BthirdLowByte = new System.Windows.Forms.TextBox();
            this.label_lowBytes = new System.Windows.Forms.Label();
            this.textBox_GthirdLowByte = new System.Windows.Forms.TextBox();
            this.label_hightBytes = new System.Windows.Forms.Label();
            this.textBox_RthirdhightByte = new System.Windows.Forms.TextBox();
            this.label_ThirdBlue = new System.Windows.Forms.Label();
            this.textBox_RthirdlowByte = new System.Windows.Forms.TextBox();
            this.label_ThirdGreen = new System.Windows.Forms.Label();
            this.label_ThirdRed = new System.Windows.Forms.Label();
            this.textBox_BthirdhightByte = new System.Windows.Forms.TextBox();
            this.groupBox_Second = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighRegSecond = new System.Windows.Forms.TextBox();
            this.textBox_blueLowRegSecond = new System.Windows.Forms.TextBox();
            this.label_lowByte = new System.Windows.Forms.Label();
            this.textBox_greenLowRegSecond = new System.Windows.Forms.TextBox();
            this.label_hightByte = new System.Windows.Forms.Label();
            this.textBox_redHighRegSecond = new System.Windows.Forms.TextBox();
            this.label_SecondBlue = new System.Windows.Forms.Label();
            this.textBox_redLowRegSecond = new System.Windows.Forms.TextBox();
            this.label_SecondGreen = new System.Windows.Forms.Label();
            this.label_SecondRed = new System.Windows.Forms.Label();
            this.textBox_blueHighRegSecond = new System.Windows.Forms.TextBox();
            this.crystalButton_setDefineValue = new Nova.Control.CrystalButton();
            this.crystalButton_AdvanceMode = new Nova.Control.CrystalButton();
            this.groupBox_Gain.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            this.panel_.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentRating)).BeginInit();
            this.panel_NormalMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redShadowMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenShadowMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueShadowMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redLowAshImprovement2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenLowAshImprovement2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueLowAshImprovement2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redLowAshImprovement1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenLowAshImprovement1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueLowAshImprovement1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redShadowVoltageTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenShadowVoltageTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueShadowVoltageTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redShadowVoltageOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenShadowVoltageOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueShadowVoltageOne)).BeginInit();
            this.panel_AdvanceMode.SuspendLayout();
            this.groupBox_Four.SuspendLayout();
            this.groupBox_First.SuspendLayout();
            this.groupBox_Third.SuspendLayout();
            this.groupBox_Second.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 5;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(703, 497);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(69, 28);
            this.crystalButton_Send.TabIndex = 208;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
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
            this.groupBox_Gain.Location = new System.Drawing.Point(14, 194);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(740, 131);
            this.groupBox_Gain.TabIndex = 207;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(19, 107);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(139, 20);
            this.checkBox_GainSynchronous.TabIndex = 36;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            this.checkBox_GainSynchronous.CheckedChanged += new System.EventHandler(this.checkBox_GainSynchronous_CheckedChanged);
            // 
            // label_BGainUnit
            // 
            this.label_BGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new System.Drawing.Point(720, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(720, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(720, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(670, 78);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(669, 49);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(670, 21);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            // 
            // label_BGain
            // 
            this.label_BGain.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BGain.Location = new System.Drawing.Point(8, 75);
            this.label_BGain.Name = "label_BGain";
            this.label_BGain.Size = new System.Drawing.Size(29, 25);
            this.label_BGain.TabIndex = 11;
            this.label_BGain.Tag = "";
            this.label_BGain.Text = "B";
            this.label_BGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GGain
            // 
            this.label_GGain.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GGain.Location = new System.Drawing.Point(8, 47);
            this.label_GGain.Name = "label_GGain";
            this.label_GGain.Size = new System.Drawing.Size(29, 25);
            this.label_GGain.TabIndex = 10;
            this.label_GGain.Tag = "";
            this.label_GGain.Text = "G";
            this.label_GGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RGain
            // 
            this.label_RGain.BackColor = System.Drawing.Color.Red;
            this.label_RGain.Location = new System.Drawing.Point(8, 17);
            this.label_RGain.Name = "label_RGain";
            this.label_RGain.Size = new System.Drawing.Size(29, 25);
            this.label_RGain.TabIndex = 9;
            this.label_RGain.Tag = "";
            this.label_RGain.Text = "R";
            this.label_RGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 78);
            this.hScrollBar_BGain.Maximum = 63;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(626, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GGain.Maximum = 63;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(626, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(40, 20);
            this.hScrollBar_RGain.Maximum = 63;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(627, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // label_green
            // 
            this.label_green.AutoSize = true;
            this.label_green.Location = new System.Drawing.Point(424, 13);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(53, 12);
            this.label_green.TabIndex = 194;
            this.label_green.Text = "绿芯片：";
            // 
            // label_blue
            // 
            this.label_blue.AutoSize = true;
            this.label_blue.Location = new System.Drawing.Point(668, 13);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(53, 12);
            this.label_blue.TabIndex = 193;
            this.label_blue.Text = "蓝芯片：";
            // 
            // label_red
            // 
            this.label_red.AutoSize = true;
            this.label_red.Location = new System.Drawing.Point(214, 13);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(53, 12);
            this.label_red.TabIndex = 192;
            this.label_red.Text = "红芯片：";
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.popButton_Gamma8);
            this.panel_Normal.Controls.Add(this.popButton_Gamma7);
            this.panel_Normal.Controls.Add(this.popButton_Gamma6);
            this.panel_Normal.Controls.Add(this.popButton_Gamma9);
            this.panel_Normal.Controls.Add(this.panel_);
            this.panel_Normal.Controls.Add(this.checkBox_IsShadowsEnable);
            this.panel_Normal.Controls.Add(this.panel_NormalMode);
            this.panel_Normal.Controls.Add(this.popButton_Gamma3);
            this.panel_Normal.Controls.Add(this.groupBox_Gain);
            this.panel_Normal.Controls.Add(this.checkBox_EnergySaving);
            this.panel_Normal.Controls.Add(this.popButton_Gamma2);
            this.panel_Normal.Controls.Add(this.popButton_ManuallySet);
            this.panel_Normal.Controls.Add(this.popButton_Gamma5);
            this.panel_Normal.Controls.Add(this.popButton_Gamma1);
            this.panel_Normal.Controls.Add(this.label_GammaAdjust);
            this.panel_Normal.Controls.Add(this.popButton_Gamma4);
            this.panel_Normal.Location = new System.Drawing.Point(10, 6);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(767, 485);
            this.panel_Normal.TabIndex = 210;
            // 
            // popButton_Gamma8
            // 
            this.popButton_Gamma8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Gamma8.BackgroundImage")));
            this.popButton_Gamma8.BorderLineWidth = 4;
            this.popButton_Gamma8.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Hidden;
            this.popButton_Gamma8.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma8.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_Gamma8.FlatAppearance.BorderSize = 0;
            this.popButton_Gamma8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Gamma8.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma8.Location = new System.Drawing.Point(392, 415);
            this.popButton_Gamma8.Name = "popButton_Gamma8";
            this.popButton_Gamma8.Size = new System.Drawing.Size(100, 30);
            this.popButton_Gamma8.TabIndex = 217;
            this.popButton_Gamma8.TabStop = false;
            this.popButton_Gamma8.Text = "8倍频D-3180Hz";
            this.popButton_Gamma8.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_Gamma8.UseVisualStyleBackColor = true;
            this.popButton_Gamma8.Click += new System.EventHandler(this.popButton_Gamma8_Click);
            this.popButton_Gamma8.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_Gamma7
            // 
            this.popButton_Gamma7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Gamma7.BackgroundImage")));
            this.popButton_Gamma7.BorderLineWidth = 4;
            this.popButton_Gamma7.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Hidden;
            this.popButton_Gamma7.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma7.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_Gamma7.FlatAppearance.BorderSize = 0;
            this.popButton_Gamma7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Gamma7.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma7.Location = new System.Drawing.Point(261, 415);
            this.popButton_Gamma7.Name = "popButton_Gamma7";
            this.popButton_Gamma7.Size = new System.Drawing.Size(100, 30);
            this.popButton_Gamma7.TabIndex = 216;
            this.popButton_Gamma7.TabStop = false;
            this.popButton_Gamma7.Text = "8倍频D-2880Hz";
            this.popButton_Gamma7.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_Gamma7.UseVisualStyleBackColor = true;
            this.popButton_Gamma7.Click += new System.EventHandler(this.popButton_Gamma7_Click);
            this.popButton_Gamma7.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_Gamma6
            // 
            this.popButton_Gamma6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Gamma6.BackgroundImage")));
            this.popButton_Gamma6.BorderLineWidth = 4;
            this.popButton_Gamma6.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Hidden;
            this.popButton_Gamma6.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma6.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_Gamma6.FlatAppearance.BorderSize = 0;
            this.popButton_Gamma6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Gamma6.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma6.Location = new System.Drawing.Point(130, 415);
            this.popButton_Gamma6.Name = "popButton_Gamma6";
            this.popButton_Gamma6.Size = new System.Drawing.Size(100, 30);
            this.popButton_Gamma6.TabIndex = 219;
            this.popButton_Gamma6.TabStop = false;
            this.popButton_Gamma6.Text = "8倍频D-2460Hz";
            this.popButton_Gamma6.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_Gamma6.UseVisualStyleBackColor = true;
            this.popButton_Gamma6.Click += new System.EventHandler(this.popButton_Gamma6_Click);
            this.popButton_Gamma6.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_Gamma9
            // 
            this.popButton_Gamma9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Gamma9.BackgroundImage")));
            this.popButton_Gamma9.BorderLineWidth = 4;
            this.popButton_Gamma9.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Hidden;
            this.popButton_Gamma9.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma9.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_Gamma9.FlatAppearance.BorderSize = 0;
            this.popButton_Gamma9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Gamma9.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma9.Location = new System.Drawing.Point(523, 415);
            this.popButton_Gamma9.Name = "popButton_Gamma9";
            this.popButton_Gamma9.Size = new System.Drawing.Size(100, 30);
            this.popButton_Gamma9.TabIndex = 218;
            this.popButton_Gamma9.TabStop = false;
            this.popButton_Gamma9.Text = "8倍频D-3840Hz";
            this.popButton_Gamma9.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_Gamma9.UseVisualStyleBackColor = true;
            this.popButton_Gamma9.Click += new System.EventHandler(this.popButton_Gamma9_Click);
            this.popButton_Gamma9.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // panel_
            // 
            this.panel_.Controls.Add(this.numericUpDown_CurrentRating);
            this.panel_.Controls.Add(this.label_CurrentRating);
            this.panel_.Controls.Add(this.checkBox_SetConfig);
            this.panel_.Controls.Add(this.crystalButton_SetConfig);
            this.panel_.Controls.Add(this.label_Prompt);
            this.panel_.Location = new System.Drawing.Point(14, 331);
            this.panel_.Name = "panel_";
            this.panel_.Size = new System.Drawing.Size(750, 46);
            this.panel_.TabIndex = 215;
            // 
            // numericUpDown_CurrentRating
            // 
            this.numericUpDown_CurrentRating.Location = new System.Drawing.Point(657, 12);
            this.numericUpDown_CurrentRating.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_CurrentRating.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_CurrentRating.Name = "numericUpDown_CurrentRating";
            this.numericUpDown_CurrentRating.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_CurrentRating.TabIndex = 213;
            this.numericUpDown_CurrentRating.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label_CurrentRating
            // 
            this.label_CurrentRating.Location = new System.Drawing.Point(524, 12);
            this.label_CurrentRating.Name = "label_CurrentRating";
            this.label_CurrentRating.Size = new System.Drawing.Size(118, 20);
            this.label_CurrentRating.TabIndex = 214;
            this.label_CurrentRating.Text = "电流检测等级";
            this.label_CurrentRating.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(19, 16);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(190, 20);
            this.checkBox_SetConfig.TabIndex = 156;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.checkBox_SetConfig_CheckedChanged);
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(244, 9);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(65, 28);
            this.crystalButton_SetConfig.TabIndex = 157;
            this.crystalButton_SetConfig.Text = "开启";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(321, 16);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(147, 20);
            this.label_Prompt.TabIndex = 158;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.Visible = false;
            // 
            // checkBox_IsShadowsEnable
            // 
            this.checkBox_IsShadowsEnable.AutoEllipsis = true;
            this.checkBox_IsShadowsEnable.Checked = true;
            this.checkBox_IsShadowsEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_IsShadowsEnable.Location = new System.Drawing.Point(277, 456);
            this.checkBox_IsShadowsEnable.Name = "checkBox_IsShadowsEnable";
            this.checkBox_IsShadowsEnable.Size = new System.Drawing.Size(190, 20);
            this.checkBox_IsShadowsEnable.TabIndex = 210;
            this.checkBox_IsShadowsEnable.Text = "消影使能";
            this.checkBox_IsShadowsEnable.UseVisualStyleBackColor = true;
            this.checkBox_IsShadowsEnable.CheckedChanged += new System.EventHandler(this.checkBox_IsShadowsEnable_CheckedChanged);
            // 
            // panel_NormalMode
            // 
            this.panel_NormalMode.Controls.Add(this.numericUpDown_redShadowMode);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_greenShadowMode);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_blueShadowMode);
            this.panel_NormalMode.Controls.Add(this.label_ShadowMode);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_redLowAshImprovement2);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_greenLowAshImprovement2);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_blueLowAshImprovement2);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_redLowAshImprovement1);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_greenLowAshImprovement1);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_blueLowAshImprovement1);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_redShadowVoltageTwo);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_greenShadowVoltageTwo);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_blueShadowVoltageTwo);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_redShadowVoltageOne);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_greenShadowVoltageOne);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_blueShadowVoltageOne);
            this.panel_NormalMode.Controls.Add(this.label_G);
            this.panel_NormalMode.Controls.Add(this.label_B);
            this.panel_NormalMode.Controls.Add(this.label_R);
            this.panel_NormalMode.Controls.Add(this.label_LowAshCompensationTwo);
            this.panel_NormalMode.Controls.Add(this.label_LowAshCompensationOne);
            this.panel_NormalMode.Controls.Add(this.label_ShadowVoltageTwo);
            this.panel_NormalMode.Controls.Add(this.label_ShadowVoltageOne);
            this.panel_NormalMode.Location = new System.Drawing.Point(6, 4);
            this.panel_NormalMode.Name = "panel_NormalMode";
            this.panel_NormalMode.Size = new System.Drawing.Size(750, 184);
            this.panel_NormalMode.TabIndex = 212;
            // 
            // numericUpDown_redShadowMode
            // 
            this.numericUpDown_redShadowMode.Location = new System.Drawing.Point(191, 93);
            this.numericUpDown_redShadowMode.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_redShadowMode.Name = "numericUpDown_redShadowMode";
            this.numericUpDown_redShadowMode.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_redShadowMode.TabIndex = 200;
            // 
            // numericUpDown_greenShadowMode
            // 
            this.numericUpDown_greenShadowMode.Location = new System.Drawing.Point(377, 93);
            this.numericUpDown_greenShadowMode.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_greenShadowMode.Name = "numericUpDown_greenShadowMode";
            this.numericUpDown_greenShadowMode.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_greenShadowMode.TabIndex = 199;
            // 
            // numericUpDown_blueShadowMode
            // 
            this.numericUpDown_blueShadowMode.Location = new System.Drawing.Point(580, 93);
            this.numericUpDown_blueShadowMode.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_blueShadowMode.Name = "numericUpDown_blueShadowMode";
            this.numericUpDown_blueShadowMode.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_blueShadowMode.TabIndex = 198;
            // 
            // label_ShadowMode
            // 
            this.label_ShadowMode.AllowDrop = true;
            this.label_ShadowMode.Location = new System.Drawing.Point(20, 97);
            this.label_ShadowMode.Name = "label_ShadowMode";
            this.label_ShadowMode.Size = new System.Drawing.Size(150, 18);
            this.label_ShadowMode.TabIndex = 197;
            this.label_ShadowMode.Text = "消影模式：";
            this.label_ShadowMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_redLowAshImprovement2
            // 
            this.numericUpDown_redLowAshImprovement2.Location = new System.Drawing.Point(191, 156);
            this.numericUpDown_redLowAshImprovement2.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_redLowAshImprovement2.Name = "numericUpDown_redLowAshImprovement2";
            this.numericUpDown_redLowAshImprovement2.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_redLowAshImprovement2.TabIndex = 196;
            // 
            // numericUpDown_greenLowAshImprovement2
            // 
            this.numericUpDown_greenLowAshImprovement2.Location = new System.Drawing.Point(377, 156);
            this.numericUpDown_greenLowAshImprovement2.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_greenLowAshImprovement2.Name = "numericUpDown_greenLowAshImprovement2";
            this.numericUpDown_greenLowAshImprovement2.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_greenLowAshImprovement2.TabIndex = 195;
            // 
            // numericUpDown_blueLowAshImprovement2
            // 
            this.numericUpDown_blueLowAshImprovement2.Location = new System.Drawing.Point(580, 156);
            this.numericUpDown_blueLowAshImprovement2.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_blueLowAshImprovement2.Name = "numericUpDown_blueLowAshImprovement2";
            this.numericUpDown_blueLowAshImprovement2.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_blueLowAshImprovement2.TabIndex = 194;
            // 
            // numericUpDown_redLowAshImprovement1
            // 
            this.numericUpDown_redLowAshImprovement1.Location = new System.Drawing.Point(191, 125);
            this.numericUpDown_redLowAshImprovement1.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_redLowAshImprovement1.Name = "numericUpDown_redLowAshImprovement1";
            this.numericUpDown_redLowAshImprovement1.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_redLowAshImprovement1.TabIndex = 193;
            // 
            // numericUpDown_greenLowAshImprovement1
            // 
            this.numericUpDown_greenLowAshImprovement1.Location = new System.Drawing.Point(377, 125);
            this.numericUpDown_greenLowAshImprovement1.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_greenLowAshImprovement1.Name = "numericUpDown_greenLowAshImprovement1";
            this.numericUpDown_greenLowAshImprovement1.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_greenLowAshImprovement1.TabIndex = 192;
            // 
            // numericUpDown_blueLowAshImprovement1
            // 
            this.numericUpDown_blueLowAshImprovement1.Location = new System.Drawing.Point(580, 125);
            this.numericUpDown_blueLowAshImprovement1.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_blueLowAshImprovement1.Name = "numericUpDown_blueLowAshImprovement1";
            this.numericUpDown_blueLowAshImprovement1.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_blueLowAshImprovement1.TabIndex = 191;
            // 
            // numericUpDown_redShadowVoltageTwo
            // 
            this.numericUpDown_redShadowVoltageTwo.Location = new System.Drawing.Point(191, 64);
            this.numericUpDown_redShadowVoltageTwo.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_redShadowVoltageTwo.Name = "numericUpDown_redShadowVoltageTwo";
            this.numericUpDown_redShadowVoltageTwo.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_redShadowVoltageTwo.TabIndex = 190;
            // 
            // numericUpDown_greenShadowVoltageTwo
            // 
            this.numericUpDown_greenShadowVoltageTwo.Location = new System.Drawing.Point(377, 64);
            this.numericUpDown_greenShadowVoltageTwo.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_greenShadowVoltageTwo.Name = "numericUpDown_greenShadowVoltageTwo";
            this.numericUpDown_greenShadowVoltageTwo.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_greenShadowVoltageTwo.TabIndex = 189;
            // 
            // numericUpDown_blueShadowVoltageTwo
            // 
            this.numericUpDown_blueShadowVoltageTwo.Location = new System.Drawing.Point(580, 64);
            this.numericUpDown_blueShadowVoltageTwo.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_blueShadowVoltageTwo.Name = "numericUpDown_blueShadowVoltageTwo";
            this.numericUpDown_blueShadowVoltageTwo.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_blueShadowVoltageTwo.TabIndex = 188;
            // 
            // numericUpDown_redShadowVoltageOne
            // 
            this.numericUpDown_redShadowVoltageOne.Location = new System.Drawing.Point(191, 34);
            this.numericUpDown_redShadowVoltageOne.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_redShadowVoltageOne.Name = "numericUpDown_redShadowVoltageOne";
            this.numericUpDown_redShadowVoltageOne.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_redShadowVoltageOne.TabIndex = 187;
            // 
            // numericUpDown_greenShadowVoltageOne
            // 
            this.numericUpDown_greenShadowVoltageOne.Location = new System.Drawing.Point(376, 34);
            this.numericUpDown_greenShadowVoltageOne.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_greenShadowVoltageOne.Name = "numericUpDown_greenShadowVoltageOne";
            this.numericUpDown_greenShadowVoltageOne.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_greenShadowVoltageOne.TabIndex = 186;
            // 
            // numericUpDown_blueShadowVoltageOne
            // 
            this.numericUpDown_blueShadowVoltageOne.Location = new System.Drawing.Point(580, 34);
            this.numericUpDown_blueShadowVoltageOne.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_blueShadowVoltageOne.Name = "numericUpDown_blueShadowVoltageOne";
            this.numericUpDown_blueShadowVoltageOne.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_blueShadowVoltageOne.TabIndex = 185;
            // 
            // label_G
            // 
            this.label_G.BackColor = System.Drawing.Color.Green;
            this.label_G.Location = new System.Drawing.Point(382, 10);
            this.label_G.Name = "label_G";
            this.label_G.Size = new System.Drawing.Size(40, 18);
            this.label_G.TabIndex = 184;
            this.label_G.Text = "绿";
            this.label_G.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_B
            // 
            this.label_B.BackColor = System.Drawing.Color.Blue;
            this.label_B.Location = new System.Drawing.Point(587, 10);
            this.label_B.Name = "label_B";
            this.label_B.Size = new System.Drawing.Size(40, 18);
            this.label_B.TabIndex = 183;
            this.label_B.Text = "蓝";
            this.label_B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_R
            // 
            this.label_R.BackColor = System.Drawing.Color.Red;
            this.label_R.Location = new System.Drawing.Point(196, 10);
            this.label_R.Name = "label_R";
            this.label_R.Size = new System.Drawing.Size(40, 18);
            this.label_R.TabIndex = 182;
            this.label_R.Text = "红";
            this.label_R.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_LowAshCompensationTwo
            // 
            this.label_LowAshCompensationTwo.AllowDrop = true;
            this.label_LowAshCompensationTwo.Location = new System.Drawing.Point(20, 160);
            this.label_LowAshCompensationTwo.Name = "label_LowAshCompensationTwo";
            this.label_LowAshCompensationTwo.Size = new System.Drawing.Size(150, 18);
            this.label_LowAshCompensationTwo.TabIndex = 181;
            this.label_LowAshCompensationTwo.Text = "低灰补偿2：";
            this.label_LowAshCompensationTwo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowAshCompensationOne
            // 
            this.label_LowAshCompensationOne.AutoEllipsis = true;
            this.label_LowAshCompensationOne.Location = new System.Drawing.Point(20, 129);
            this.label_LowAshCompensationOne.Name = "label_LowAshCompensationOne";
            this.label_LowAshCompensationOne.Size = new System.Drawing.Size(150, 18);
            this.label_LowAshCompensationOne.TabIndex = 180;
            this.label_LowAshCompensationOne.Text = "低灰补偿1：";
            this.label_LowAshCompensationOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowVoltageTwo
            // 
            this.label_ShadowVoltageTwo.AllowDrop = true;
            this.label_ShadowVoltageTwo.Location = new System.Drawing.Point(20, 68);
            this.label_ShadowVoltageTwo.Name = "label_ShadowVoltageTwo";
            this.label_ShadowVoltageTwo.Size = new System.Drawing.Size(150, 18);
            this.label_ShadowVoltageTwo.TabIndex = 179;
            this.label_ShadowVoltageTwo.Text = "消影电压2：";
            this.label_ShadowVoltageTwo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowVoltageOne
            // 
            this.label_ShadowVoltageOne.AutoEllipsis = true;
            this.label_ShadowVoltageOne.Location = new System.Drawing.Point(20, 38);
            this.label_ShadowVoltageOne.Name = "label_ShadowVoltageOne";
            this.label_ShadowVoltageOne.Size = new System.Drawing.Size(150, 18);
            this.label_ShadowVoltageOne.TabIndex = 178;
            this.label_ShadowVoltageOne.Text = "消影电压1:";
            this.label_ShadowVoltageOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // popButton_Gamma3
            // 
            this.popButton_Gamma3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Gamma3.BackgroundImage")));
            this.popButton_Gamma3.BorderLineWidth = 4;
            this.popButton_Gamma3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Hidden;
            this.popButton_Gamma3.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma3.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_Gamma3.FlatAppearance.BorderSize = 0;
            this.popButton_Gamma3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Gamma3.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma3.Location = new System.Drawing.Point(392, 380);
            this.popButton_Gamma3.Name = "popButton_Gamma3";
            this.popButton_Gamma3.Size = new System.Drawing.Size(100, 30);
            this.popButton_Gamma3.TabIndex = 149;
            this.popButton_Gamma3.TabStop = false;
            this.popButton_Gamma3.Text = "4倍频D-3840Hz";
            this.popButton_Gamma3.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_Gamma3.UseVisualStyleBackColor = true;
            this.popButton_Gamma3.Click += new System.EventHandler(this.popButton_Gamma3_Click);
            this.popButton_Gamma3.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // checkBox_EnergySaving
            // 
            this.checkBox_EnergySaving.AutoEllipsis = true;
            this.checkBox_EnergySaving.Location = new System.Drawing.Point(30, 456);
            this.checkBox_EnergySaving.Name = "checkBox_EnergySaving";
            this.checkBox_EnergySaving.Size = new System.Drawing.Size(190, 20);
            this.checkBox_EnergySaving.TabIndex = 156;
            this.checkBox_EnergySaving.Text = "节能模式";
            this.checkBox_EnergySaving.UseVisualStyleBackColor = true;
            this.checkBox_EnergySaving.CheckedChanged += new System.EventHandler(this.checkBox_EnergySaving_CheckedChanged);
            // 
            // popButton_Gamma2
            // 
            this.popButton_Gamma2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Gamma2.BackgroundImage")));
            this.popButton_Gamma2.BorderLineWidth = 4;
            this.popButton_Gamma2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Hidden;
            this.popButton_Gamma2.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma2.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_Gamma2.FlatAppearance.BorderSize = 0;
            this.popButton_Gamma2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Gamma2.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma2.Location = new System.Drawing.Point(261, 380);
            this.popButton_Gamma2.Name = "popButton_Gamma2";
            this.popButton_Gamma2.Size = new System.Drawing.Size(100, 30);
            this.popButton_Gamma2.TabIndex = 147;
            this.popButton_Gamma2.TabStop = false;
            this.popButton_Gamma2.Text = "4倍频D-2940Hz";
            this.popButton_Gamma2.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_Gamma2.UseVisualStyleBackColor = true;
            this.popButton_Gamma2.Click += new System.EventHandler(this.popButton_Gamma2_Click);
            this.popButton_Gamma2.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_ManuallySet
            // 
            this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
            this.popButton_ManuallySet.BorderLineWidth = 4;
            this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Hidden;
            this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.Location = new System.Drawing.Point(656, 415);
            this.popButton_ManuallySet.Name = "popButton_ManuallySet";
            this.popButton_ManuallySet.Size = new System.Drawing.Size(100, 30);
            this.popButton_ManuallySet.TabIndex = 152;
            this.popButton_ManuallySet.TabStop = false;
            this.popButton_ManuallySet.Text = "手动设置";
            this.popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_ManuallySet.UseVisualStyleBackColor = true;
            this.popButton_ManuallySet.Click += new System.EventHandler(this.popButton_ManuallySet_Click);
            this.popButton_ManuallySet.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_Gamma5
            // 
            this.popButton_Gamma5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Gamma5.BackgroundImage")));
            this.popButton_Gamma5.BorderLineWidth = 4;
            this.popButton_Gamma5.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Hidden;
            this.popButton_Gamma5.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma5.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_Gamma5.FlatAppearance.BorderSize = 0;
            this.popButton_Gamma5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Gamma5.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma5.Location = new System.Drawing.Point(654, 380);
            this.popButton_Gamma5.Name = "popButton_Gamma5";
            this.popButton_Gamma5.Size = new System.Drawing.Size(100, 30);
            this.popButton_Gamma5.TabIndex = 151;
            this.popButton_Gamma5.TabStop = false;
            this.popButton_Gamma5.Text = "8倍频D-1920Hz";
            this.popButton_Gamma5.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_Gamma5.UseVisualStyleBackColor = true;
            this.popButton_Gamma5.Click += new System.EventHandler(this.popButton_Gamma5_Click);
            this.popButton_Gamma5.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_Gamma1
            // 
            this.popButton_Gamma1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Gamma1.BackgroundImage")));
            this.popButton_Gamma1.BorderLineWidth = 4;
            this.popButton_Gamma1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Hidden;
            this.popButton_Gamma1.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma1.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_Gamma1.FlatAppearance.BorderSize = 0;
            this.popButton_Gamma1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Gamma1.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma1.Location = new System.Drawing.Point(130, 383);
            this.popButton_Gamma1.Name = "popButton_Gamma1";
            this.popButton_Gamma1.Size = new System.Drawing.Size(100, 30);
            this.popButton_Gamma1.TabIndex = 155;
            this.popButton_Gamma1.TabStop = false;
            this.popButton_Gamma1.Text = "2倍频D-3840Hz";
            this.popButton_Gamma1.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_Gamma1.UseVisualStyleBackColor = true;
            this.popButton_Gamma1.Click += new System.EventHandler(this.popButton_Gamma1_Click);
            this.popButton_Gamma1.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(27, 388);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(97, 23);
            this.label_GammaAdjust.TabIndex = 148;
            this.label_GammaAdjust.Text = "伽马曲线修正：";
            this.label_GammaAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // popButton_Gamma4
            // 
            this.popButton_Gamma4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Gamma4.BackgroundImage")));
            this.popButton_Gamma4.BorderLineWidth = 4;
            this.popButton_Gamma4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Hidden;
            this.popButton_Gamma4.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma4.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_Gamma4.FlatAppearance.BorderSize = 0;
            this.popButton_Gamma4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Gamma4.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma4.Location = new System.Drawing.Point(523, 380);
            this.popButton_Gamma4.Name = "popButton_Gamma4";
            this.popButton_Gamma4.Size = new System.Drawing.Size(100, 30);
            this.popButton_Gamma4.TabIndex = 150;
            this.popButton_Gamma4.TabStop = false;
            this.popButton_Gamma4.Text = "8倍频C-3840Hz";
            this.popButton_Gamma4.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_Gamma4.UseVisualStyleBackColor = true;
            this.popButton_Gamma4.Click += new System.EventHandler(this.popButton_Gamma4_Click);
            this.popButton_Gamma4.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // panel_AdvanceMode
            // 
            this.panel_AdvanceMode.Controls.Add(this.groupBox_Four);
            this.panel_AdvanceMode.Controls.Add(this.groupBox_First);
            this.panel_AdvanceMode.Controls.Add(this.groupBox_Third);
            this.panel_AdvanceMode.Controls.Add(this.groupBox_Second);
            this.panel_AdvanceMode.Location = new System.Drawing.Point(5, 3);
            this.panel_AdvanceMode.Name = "panel_AdvanceMode";
            this.panel_AdvanceMode.Size = new System.Drawing.Size(769, 485);
            this.panel_AdvanceMode.TabIndex = 214;
            // 
            // groupBox_Four
            // 
            this.groupBox_Four.Controls.Add(this.textBox_SecondGroupHigh);
            this.groupBox_Four.Controls.Add(this.textBox_ThirdGroupLow);
            this.groupBox_Four.Controls.Add(this.label_thirdlowByte);
            this.groupBox_Four.Controls.Add(this.textBox_SecondGroupLow);
            this.groupBox_Four.Controls.Add(this.label_thirdhightByte);
            this.groupBox_Four.Controls.Add(this.textBox_FirstGroupHigh);
            this.groupBox_Four.Controls.Add(this.label_FourBlue);
            this.groupBox_Four.Controls.Add(this.textBox_FirstGroupLow);
            this.groupBox_Four.Controls.Add(this.label_FourGreen);
            this.groupBox_Four.Controls.Add(this.label_FourRed);
            this.groupBox_Four.Controls.Add(this.textBox_ThirdGroupHigh);
            this.groupBox_Four.Location = new System.Drawing.Point(427, 268);
            this.groupBox_Four.Name = "groupBox_Four";
            this.groupBox_Four.Size = new System.Drawing.Size(250, 190);
            this.groupBox_Four.TabIndex = 14;
            this.groupBox_Four.TabStop = false;
            this.groupBox_Four.Text = "第四组寄存器";
            // 
            // textBox_SecondGroupHigh
            // 
            this.textBox_SecondGroupHigh.Location = new System.Drawing.Point(74, 100);
            this.textBox_SecondGroupHigh.Name = "textBox_SecondGroupHigh";
            this.textBox_SecondGroupHigh.Size = new System.Drawing.Size(45, 21);
            this.textBox_SecondGroupHigh.TabIndex = 3;
            this.textBox_SecondGroupHigh.Text = "00";
            this.textBox_SecondGroupHigh.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_ThirdGroupLow
            // 
            this.textBox_ThirdGroupLow.Location = new System.Drawing.Point(162, 154);
            this.textBox_ThirdGroupLow.Name = "textBox_ThirdGroupLow";
            this.textBox_ThirdGroupLow.Size = new System.Drawing.Size(45, 21);
            this.textBox_ThirdGroupLow.TabIndex = 6;
            this.textBox_ThirdGroupLow.Text = "00";
            this.textBox_ThirdGroupLow.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_thirdlowByte
            // 
            this.label_thirdlowByte.AutoEllipsis = true;
            this.label_thirdlowByte.Location = new System.Drawing.Point(154, 24);
            this.label_thirdlowByte.Name = "label_thirdlowByte";
            this.label_thirdlowByte.Size = new System.Drawing.Size(77, 20);
            this.label_thirdlowByte.TabIndex = 5;
            this.label_thirdlowByte.Text = "低字节(Hex)";
            this.label_thirdlowByte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_SecondGroupLow
            // 
            this.textBox_SecondGroupLow.Location = new System.Drawing.Point(161, 100);
            this.textBox_SecondGroupLow.Name = "textBox_SecondGroupLow";
            this.textBox_SecondGroupLow.Size = new System.Drawing.Size(45, 21);
            this.textBox_SecondGroupLow.TabIndex = 4;
            this.textBox_SecondGroupLow.Text = "00";
            this.textBox_SecondGroupLow.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_thirdhightByte
            // 
            this.label_thirdhightByte.AutoEllipsis = true;
            this.label_thirdhightByte.Location = new System.Drawing.Point(64, 24);
            this.label_thirdhightByte.Name = "label_thirdhightByte";
            this.label_thirdhightByte.Size = new System.Drawing.Size(77, 20);
            this.label_thirdhightByte.TabIndex = 4;
            this.label_thirdhightByte.Text = "高字节(Hex)";
            this.label_thirdhightByte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_FirstGroupHigh
            // 
            this.textBox_FirstGroupHigh.Location = new System.Drawing.Point(74, 50);
            this.textBox_FirstGroupHigh.Name = "textBox_FirstGroupHigh";
            this.textBox_FirstGroupHigh.Size = new System.Drawing.Size(45, 21);
            this.textBox_FirstGroupHigh.TabIndex = 1;
            this.textBox_FirstGroupHigh.Text = "00";
            this.textBox_FirstGroupHigh.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_FourBlue
            // 
            this.label_FourBlue.AutoEllipsis = true;
            this.label_FourBlue.Location = new System.Drawing.Point(13, 153);
            this.label_FourBlue.Name = "label_FourBlue";
            this.label_FourBlue.Size = new System.Drawing.Size(55, 20);
            this.label_FourBlue.TabIndex = 3;
            this.label_FourBlue.Text = "蓝芯片：";
            this.label_FourBlue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_FirstGroupLow
            // 
            this.textBox_FirstGroupLow.Location = new System.Drawing.Point(161, 50);
            this.textBox_FirstGroupLow.Name = "textBox_FirstGroupLow";
            this.textBox_FirstGroupLow.Size = new System.Drawing.Size(45, 21);
            this.textBox_FirstGroupLow.TabIndex = 2;
            this.textBox_FirstGroupLow.Text = "00";
            this.textBox_FirstGroupLow.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_FourGreen
            // 
            this.label_FourGreen.AutoEllipsis = true;
            this.label_FourGreen.Location = new System.Drawing.Point(13, 99);
            this.label_FourGreen.Name = "label_FourGreen";
            this.label_FourGreen.Size = new System.Drawing.Size(55, 20);
            this.label_FourGreen.TabIndex = 2;
            this.label_FourGreen.Text = "绿芯片：";
            this.label_FourGreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FourRed
            // 
            this.label_FourRed.AutoEllipsis = true;
            this.label_FourRed.Location = new System.Drawing.Point(13, 50);
            this.label_FourRed.Name = "label_FourRed";
            this.label_FourRed.Size = new System.Drawing.Size(55, 20);
            this.label_FourRed.TabIndex = 1;
            this.label_FourRed.Text = "红芯片：";
            this.label_FourRed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_ThirdGroupHigh
            // 
            this.textBox_ThirdGroupHigh.Location = new System.Drawing.Point(75, 154);
            this.textBox_ThirdGroupHigh.Name = "textBox_ThirdGroupHigh";
            this.textBox_ThirdGroupHigh.Size = new System.Drawing.Size(45, 21);
            this.textBox_ThirdGroupHigh.TabIndex = 5;
            this.textBox_ThirdGroupHigh.Text = "00";
            this.textBox_ThirdGroupHigh.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // groupBox_First
            // 
            this.groupBox_First.Controls.Add(this.textBox_greenHighReg);
            this.groupBox_First.Controls.Add(this.textBox_blueLowReg);
            this.groupBox_First.Controls.Add(this.label_GlowBytes);
            this.groupBox_First.Controls.Add(this.textBox_greenLowReg);
            this.groupBox_First.Controls.Add(this.label_GhightBytes);
            this.groupBox_First.Controls.Add(this.textBox_redHighReg);
            this.groupBox_First.Controls.Add(this.label_FirstBlue);
            this.groupBox_First.Controls.Add(this.textBox_redLowReg);
            this.groupBox_First.Controls.Add(this.label_FirstGreen);
            this.groupBox_First.Controls.Add(this.label_FirstRed);
            this.groupBox_First.Controls.Add(this.textBox_blueHighReg);
            this.groupBox_First.Location = new System.Drawing.Point(65, 31);
            this.groupBox_First.Name = "groupBox_First";
            this.groupBox_First.Size = new System.Drawing.Size(250, 190);
            this.groupBox_First.TabIndex = 11;
            this.groupBox_First.TabStop = false;
            this.groupBox_First.Text = "第一组寄存器";
            // 
            // textBox_greenHighReg
            // 
            this.textBox_greenHighReg.Location = new System.Drawing.Point(77, 104);
            this.textBox_greenHighReg.Name = "textBox_greenHighReg";
            this.textBox_greenHighReg.Size = new System.Drawing.Size(45, 21);
            this.textBox_greenHighReg.TabIndex = 3;
            this.textBox_greenHighReg.Text = "FF";
            this.textBox_greenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_blueLowReg
            // 
            this.textBox_blueLowReg.Location = new System.Drawing.Point(168, 151);
            this.textBox_blueLowReg.Name = "textBox_blueLowReg";
            this.textBox_blueLowReg.Size = new System.Drawing.Size(45, 21);
            this.textBox_blueLowReg.TabIndex = 6;
            this.textBox_blueLowReg.Text = "39";
            this.textBox_blueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_GlowBytes
            // 
            this.label_GlowBytes.AutoEllipsis = true;
            this.label_GlowBytes.Location = new System.Drawing.Point(161, 21);
            this.label_GlowBytes.Name = "label_GlowBytes";
            this.label_GlowBytes.Size = new System.Drawing.Size(77, 20);
            this.label_GlowBytes.TabIndex = 5;
            this.label_GlowBytes.Text = "低字节(Hex)";
            this.label_GlowBytes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_greenLowReg
            // 
            this.textBox_greenLowReg.Location = new System.Drawing.Point(168, 104);
            this.textBox_greenLowReg.Name = "textBox_greenLowReg";
            this.textBox_greenLowReg.Size = new System.Drawing.Size(45, 21);
            this.textBox_greenLowReg.TabIndex = 4;
            this.textBox_greenLowReg.Text = "39";
            this.textBox_greenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_GhightBytes
            // 
            this.label_GhightBytes.AutoEllipsis = true;
            this.label_GhightBytes.Location = new System.Drawing.Point(72, 21);
            this.label_GhightBytes.Name = "label_GhightBytes";
            this.label_GhightBytes.Size = new System.Drawing.Size(77, 20);
            this.label_GhightBytes.TabIndex = 4;
            this.label_GhightBytes.Text = "高字节(Hex)";
            this.label_GhightBytes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_redHighReg
            // 
            this.textBox_redHighReg.Location = new System.Drawing.Point(77, 55);
            this.textBox_redHighReg.Name = "textBox_redHighReg";
            this.textBox_redHighReg.Size = new System.Drawing.Size(45, 21);
            this.textBox_redHighReg.TabIndex = 1;
            this.textBox_redHighReg.Text = "FF";
            this.textBox_redHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_FirstBlue
            // 
            this.label_FirstBlue.AutoEllipsis = true;
            this.label_FirstBlue.Location = new System.Drawing.Point(5, 151);
            this.label_FirstBlue.Name = "label_FirstBlue";
            this.label_FirstBlue.Size = new System.Drawing.Size(55, 20);
            this.label_FirstBlue.TabIndex = 3;
            this.label_FirstBlue.Text = "蓝芯片：";
            this.label_FirstBlue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_redLowReg
            // 
            this.textBox_redLowReg.Location = new System.Drawing.Point(168, 55);
            this.textBox_redLowReg.Name = "textBox_redLowReg";
            this.textBox_redLowReg.Size = new System.Drawing.Size(45, 21);
            this.textBox_redLowReg.TabIndex = 2;
            this.textBox_redLowReg.Text = "39";
            this.textBox_redLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_FirstGreen
            // 
            this.label_FirstGreen.AutoEllipsis = true;
            this.label_FirstGreen.Location = new System.Drawing.Point(5, 104);
            this.label_FirstGreen.Name = "label_FirstGreen";
            this.label_FirstGreen.Size = new System.Drawing.Size(55, 20);
            this.label_FirstGreen.TabIndex = 2;
            this.label_FirstGreen.Text = "绿芯片：";
            this.label_FirstGreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FirstRed
            // 
            this.label_FirstRed.AutoEllipsis = true;
            this.label_FirstRed.Location = new System.Drawing.Point(5, 53);
            this.label_FirstRed.Name = "label_FirstRed";
            this.label_FirstRed.Size = new System.Drawing.Size(55, 20);
            this.label_FirstRed.TabIndex = 1;
            this.label_FirstRed.Text = "红芯片：";
            this.label_FirstRed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_blueHighReg
            // 
            this.textBox_blueHighReg.Location = new System.Drawing.Point(77, 151);
            this.textBox_blueHighReg.Name = "textBox_blueHighReg";
            this.textBox_blueHighReg.Size = new System.Drawing.Size(45, 21);
            this.textBox_blueHighReg.TabIndex = 5;
            this.textBox_blueHighReg.Text = "FF";
            this.textBox_blueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // groupBox_Third
            // 
            this.groupBox_Third.Controls.Add(this.textBox_GthirdhightByte);
            this.groupBox_Third.Controls.Add(this.textBox_BthirdLowByte);
            this.groupBox_Third.Controls.Add(this.label_lowBytes);
            this.groupBox_Third.Controls.Add(this.textBox_GthirdLowByte);
            this.groupBox_Third.Controls.Add(this.label_hightBytes);
            this.groupBox_Third.Controls.Add(this.textBox_RthirdhightByte);
            this.groupBox_Third.Controls.Add(this.label_ThirdBlue);
            this.groupBox_Third.Controls.Add(this.textBox_RthirdlowByte);
            this.groupBox_Third.Controls.Add(this.label_ThirdGreen);
            this.groupBox_Third.Controls.Add(this.label_ThirdRed);
            this.groupBox_Third.Controls.Add(this.textBox_BthirdhightByte);
            this.groupBox_Third.Location = new System.Drawing.Point(65, 267);
            this.groupBox_Third.Name = "groupBox_Third";
            this.groupBox_Third.Size = new System.Drawing.Size(250, 190);
            this.groupBox_Third.TabIndex = 13;
            this.groupBox_Third.TabStop = false;
            this.groupBox_Third.Text = "第三组寄存器";
            // 
            // textBox_GthirdhightByte
            // 
            this.textBox_GthirdhightByte.Location = new System.Drawing.Point(80, 104);
            this.textBox_GthirdhightByte.Name = "textBox_GthirdhightByte";
            this.textBox_GthirdhightByte.Size = new System.Drawing.Size(45, 21);
            this.textBox_GthirdhightByte.TabIndex = 3;
            this.textBox_GthirdhightByte.Text = "CC";
            this.textBox_GthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_BthirdLowByte
            // 
            this.textBox_BthirdLowByte.Location = new System.Drawing.Point(175, 156);
            this.textBox_BthirdLowByte.Name = "textBox_BthirdLowByte";
            this.textBox_BthirdLowByte.Size = new System.Drawing.Size(45, 21);
            this.textBox_BthirdLowByte.TabIndex = 6;
            this.textBox_BthirdLowByte.Text = "40";
            this.textBox_BthirdLowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_lowBytes
            // 
            this.label_lowBytes.AutoEllipsis = true;
            this.label_lowBytes.Location = new System.Drawing.Point(165, 17);
            this.label_lowBytes.Name = "label_lowBytes";
            this.label_lowBytes.Size = new System.Drawing.Size(77, 20);
            this.label_lowBytes.TabIndex = 5;
            this.label_lowBytes.Text = "低字节(Hex)";
            this.label_lowBytes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_GthirdLowByte
            // 
            this.textBox_GthirdLowByte.Location = new System.Drawing.Point(175, 104);
            this.textBox_GthirdLowByte.Name = "textBox_GthirdLowByte";
            this.textBox_GthirdLowByte.Size = new System.Drawing.Size(45, 21);
            this.textBox_GthirdLowByte.TabIndex = 4;
            this.textBox_GthirdLowByte.Text = "40";
            this.textBox_GthirdLowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_hightBytes
            // 
            this.label_hightBytes.AutoEllipsis = true;
            this.label_hightBytes.Location = new System.Drawing.Point(72, 17);
            this.label_hightBytes.Name = "label_hightBytes";
            this.label_hightBytes.Size = new System.Drawing.Size(77, 20);
            this.label_hightBytes.TabIndex = 4;
            this.label_hightBytes.Text = "高字节(Hex)";
            this.label_hightBytes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_RthirdhightByte
            // 
            this.textBox_RthirdhightByte.Location = new System.Drawing.Point(80, 51);
            this.textBox_RthirdhightByte.Name = "textBox_RthirdhightByte";
            this.textBox_RthirdhightByte.Size = new System.Drawing.Size(45, 21);
            this.textBox_RthirdhightByte.TabIndex = 1;
            this.textBox_RthirdhightByte.Text = "CC";
            this.textBox_RthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_ThirdBlue
            // 
            this.label_ThirdBlue.AutoEllipsis = true;
            this.label_ThirdBlue.Location = new System.Drawing.Point(10, 155);
            this.label_ThirdBlue.Name = "label_ThirdBlue";
            this.label_ThirdBlue.Size = new System.Drawing.Size(55, 20);
            this.label_ThirdBlue.TabIndex = 3;
            this.label_ThirdBlue.Text = "蓝芯片：";
            this.label_ThirdBlue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_RthirdlowByte
            // 
            this.textBox_RthirdlowByte.Location = new System.Drawing.Point(175, 51);
            this.textBox_RthirdlowByte.Name = "textBox_RthirdlowByte";
            this.textBox_RthirdlowByte.Size = new System.Drawing.Size(45, 21);
            this.textBox_RthirdlowByte.TabIndex = 2;
            this.textBox_RthirdlowByte.Text = "40";
            this.textBox_RthirdlowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_ThirdGreen
            // 
            this.label_ThirdGreen.AutoEllipsis = true;
            this.label_ThirdGreen.Location = new System.Drawing.Point(10, 103);
            this.label_ThirdGreen.Name = "label_ThirdGreen";
            this.label_ThirdGreen.Size = new System.Drawing.Size(55, 20);
            this.label_ThirdGreen.TabIndex = 2;
            this.label_ThirdGreen.Text = "绿芯片：";
            this.label_ThirdGreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ThirdRed
            // 
            this.label_ThirdRed.AutoEllipsis = true;
            this.label_ThirdRed.Location = new System.Drawing.Point(10, 51);
            this.label_ThirdRed.Name = "label_ThirdRed";
            this.label_ThirdRed.Size = new System.Drawing.Size(55, 20);
            this.label_ThirdRed.TabIndex = 1;
            this.label_ThirdRed.Text = "红芯片：";
            this.label_ThirdRed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_BthirdhightByte
            // 
            this.textBox_BthirdhightByte.Location = new System.Drawing.Point(80, 156);
            this.textBox_BthirdhightByte.Name = "textBox_BthirdhightByte";
            this.textBox_BthirdhightByte.Size = new System.Drawing.Size(45, 21);
            this.textBox_BthirdhightByte.TabIndex = 5;
            this.textBox_BthirdhightByte.Text = "CC";
            this.textBox_BthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // groupBox_Second
            // 
            this.groupBox_Second.Controls.Add(this.textBox_greenHighRegSecond);
            this.groupBox_Second.Controls.Add(this.textBox_blueLowRegSecond);
            this.groupBox_Second.Controls.Add(this.label_lowByte);
            this.groupBox_Second.Controls.Add(this.textBox_greenLowRegSecond);
            this.groupBox_Second.Controls.Add(this.label_hightByte);
            this.groupBox_Second.Controls.Add(this.textBox_redHighRegSecond);
            this.groupBox_Second.Controls.Add(this.label_SecondBlue);
            this.groupBox_Second.Controls.Add(this.textBox_redLowRegSecond);
            this.groupBox_Second.Controls.Add(this.label_SecondGreen);
            this.groupBox_Second.Controls.Add(this.label_SecondRed);
            this.groupBox_Second.Controls.Add(this.textBox_blueHighRegSecond);
            this.groupBox_Second.Location = new System.Drawing.Point(427, 30);
            this.groupBox_Second.Name = "groupBox_Second";
            this.groupBox_Second.Size = new System.Drawing.Size(250, 190);
            this.groupBox_Second.TabIndex = 12;
            this.groupBox_Second.TabStop = false;
            this.groupBox_Second.Text = "第二组寄存器";
            // 
            // textBox_greenHighRegSecond
            // 
            this.textBox_greenHighRegSecond.Location = new System.Drawing.Point(81, 99);
            this.textBox_greenHighRegSecond.Name = "textBox_greenHighRegSecond";
            this.textBox_greenHighRegSecond.Size = new System.Drawing.Size(45, 21);
            this.textBox_greenHighRegSecond.TabIndex = 3;
            this.textBox_greenHighRegSecond.Text = "F8";
            this.textBox_greenHighRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_blueLowRegSecond
            // 
            this.textBox_blueLowRegSecond.Location = new System.Drawing.Point(177, 150);
            this.textBox_blueLowRegSecond.Name = "textBox_blueLowRegSecond";
            this.textBox_blueLowRegSecond.Size = new System.Drawing.Size(45, 21);
            this.textBox_blueLowRegSecond.TabIndex = 6;
            this.textBox_blueLowRegSecond.Text = "0F";
            this.textBox_blueLowRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(168, 17);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(77, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            this.label_lowByte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_greenLowRegSecond
            // 
            this.textBox_greenLowRegSecond.Location = new System.Drawing.Point(177, 99);
            this.textBox_greenLowRegSecond.Name = "textBox_greenLowRegSecond";
            this.textBox_greenLowRegSecond.Size = new System.Drawing.Size(45, 21);
            this.textBox_greenLowRegSecond.TabIndex = 4;
            this.textBox_greenLowRegSecond.Text = "0F";
            this.textBox_greenLowRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(73, 17);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(77, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            this.label_hightByte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_redHighRegSecond
            // 
            this.textBox_redHighRegSecond.Location = new System.Drawing.Point(81, 49);
            this.textBox_redHighRegSecond.Name = "textBox_redHighRegSecond";
            this.textBox_redHighRegSecond.Size = new System.Drawing.Size(45, 21);
            this.textBox_redHighRegSecond.TabIndex = 1;
            this.textBox_redHighRegSecond.Text = "78";
            this.textBox_redHighRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_SecondBlue
            // 
            this.label_SecondBlue.AutoEllipsis = true;
            this.label_SecondBlue.Location = new System.Drawing.Point(6, 150);
            this.label_SecondBlue.Name = "label_SecondBlue";
            this.label_SecondBlue.Size = new System.Drawing.Size(55, 20);
            this.label_SecondBlue.TabIndex = 3;
            this.label_SecondBlue.Text = "蓝芯片：";
            this.label_SecondBlue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_redLowRegSecond
            // 
            this.textBox_redLowRegSecond.Location = new System.Drawing.Point(177, 49);
            this.textBox_redLowRegSecond.Name = "textBox_redLowRegSecond";
            this.textBox_redLowRegSecond.Size = new System.Drawing.Size(45, 21);
            this.textBox_redLowRegSecond.TabIndex = 2;
            this.textBox_redLowRegSecond.Text = "0F";
            this.textBox_redLowRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_SecondGreen
            // 
            this.label_SecondGreen.AutoEllipsis = true;
            this.label_SecondGreen.Location = new System.Drawing.Point(6, 99);
            this.label_SecondGreen.Name = "label_SecondGreen";
            this.label_SecondGreen.Size = new System.Drawing.Size(55, 20);
            this.label_SecondGreen.TabIndex = 2;
            this.label_SecondGreen.Text = "绿芯片：";
            this.label_SecondGreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SecondRed
            // 
            this.label_SecondRed.AutoEllipsis = true;
            this.label_SecondRed.Location = new System.Drawing.Point(6, 50);
            this.label_SecondRed.Name = "label_SecondRed";
            this.label_SecondRed.Size = new System.Drawing.Size(55, 20);
            this.label_SecondRed.TabIndex = 1;
            this.label_SecondRed.Text = "红芯片：";
            this.label_SecondRed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_blueHighRegSecond
            // 
            this.textBox_blueHighRegSecond.Location = new System.Drawing.Point(82, 150);
            this.textBox_blueHighRegSecond.Name = "textBox_blueHighRegSecond";
            this.textBox_blueHighRegSecond.Size = new System.Drawing.Size(45, 21);
            this.textBox_blueHighRegSecond.TabIndex = 5;
            this.textBox_blueHighRegSecond.Text = "F8";
            this.textBox_blueHighRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // crystalButton_setDefineValue
            // 
            this.crystalButton_setDefineValue.AutoEllipsis = true;
            this.crystalButton_setDefineValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_setDefineValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_setDefineValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_setDefineValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_setDefineValue.ButtonCornorRadius = 5;
            this.crystalButton_setDefineValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_setDefineValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_setDefineValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_setDefineValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_setDefineValue.IsButtonFoucs = false;
            this.crystalButton_setDefineValue.Location = new System.Drawing.Point(595, 497);
            this.crystalButton_setDefineValue.Name = "crystalButton_setDefineValue";
            this.crystalButton_setDefineValue.Size = new System.Drawing.Size(69, 28);
            this.crystalButton_setDefineValue.TabIndex = 208;
            this.crystalButton_setDefineValue.Text = "恢复默认值";
            this.crystalButton_setDefineValue.Transparency = 50;
            this.crystalButton_setDefineValue.UseVisualStyleBackColor = false;
            this.crystalButton_setDefineValue.Click += new System.EventHandler(this.crystalButton_setDefineValue_Click);
            // 
            // crystalButton_AdvanceMode
            // 
            this.crystalButton_AdvanceMode.AutoEllipsis = true;
            this.crystalButton_AdvanceMode.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AdvanceMode.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AdvanceMode.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AdvanceMode.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_AdvanceMode.ButtonCornorRadius = 5;
            this.crystalButton_AdvanceMode.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AdvanceMode.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AdvanceMode.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_AdvanceMode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_AdvanceMode.IsButtonFoucs = false;
            this.crystalButton_AdvanceMode.Location = new System.Drawing.Point(10, 497);
            this.crystalButton_AdvanceMode.Name = "crystalButton_AdvanceMode";
            this.crystalButton_AdvanceMode.Size = new System.Drawing.Size(70, 28);
            this.crystalButton_AdvanceMode.TabIndex = 211;
            this.crystalButton_AdvanceMode.Text = "普通模式";
            this.crystalButton_AdvanceMode.Transparency = 50;
            this.crystalButton_AdvanceMode.UseVisualStyleBackColor = false;
            this.crystalButton_AdvanceMode.Click += new System.EventHandler(this.crystalButton_AdvanceMode_Click);
            // 
            // UC_SM16259Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_AdvanceMode);
            this.Controls.Add(this.crystalButton_AdvanceMode);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_setDefineValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.label_green);
            this.Controls.Add(this.label_blue);
            this.Controls.Add(this.label_red);
            this.Name = "UC_SM16259Extend";
            this.Size = new System.Drawing.Size(781, 530);
            this.Load += new System.EventHandler(this.UC_SM16259Extend_Load);
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.panel_Normal.ResumeLayout(false);
            this.panel_.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentRating)).EndInit();
            this.panel_NormalMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redShadowMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenShadowMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueShadowMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redLowAshImprovement2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenLowAshImprovement2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueLowAshImprovement2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redLowAshImprovement1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenLowAshImprovement1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueLowAshImprovement1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redShadowVoltageTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenShadowVoltageTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueShadowVoltageTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redShadowVoltageOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenShadowVoltageOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueShadowVoltageOne)).EndInit();
            this.panel_AdvanceMode.ResumeLayout(false);
            this.groupBox_Four.ResumeLayout(false);
            this.groupBox_Four.PerformLayout();
            this.groupBox_First.ResumeLayout(false);
            this.groupBox_First.PerformLayout();
            this.groupBox_Third.ResumeLayout(false);
            this.groupBox_Third.PerformLayout();
            this.groupBox_Second.ResumeLayout(false);
            this.groupBox_Second.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Nova.Control.CrystalButton crystalButton_expert;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        /// <summary>
        /// Send button; its Click runs SendExtendData through crystalButton_SewndData_Click.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        /// <summary>
        /// When checked, scrolling any gain bar sets all three colours to the same value.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private System.Windows.Forms.Label label_BGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_RGainUnit;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        /// <summary>
        /// Gain bars hold 0 to 63; GetGainProportion uses their value as the index into
        /// GainStepMapping.
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.Label label_red;
        private System.Windows.Forms.Panel panel_Normal;
        /// <summary>
        /// Warning label shown while bad-point removal is checked.
        /// </summary>
        private System.Windows.Forms.Label label_Prompt;
        /// <summary>
        /// Fourth register group box. Its boxes are read by UpdateNormalUI and
        /// GetDataFormAdvancedUI and filled by UpdateAdvancedUI.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_Four;
        private System.Windows.Forms.TextBox textBox_SecondGroupHigh;
        private System.Windows.Forms.TextBox textBox_ThirdGroupLow;
        private System.Windows.Forms.Label label_thirdlowByte;
        private System.Windows.Forms.TextBox textBox_SecondGroupLow;
        private System.Windows.Forms.Label label_thirdhightByte;
        private System.Windows.Forms.TextBox textBox_FirstGroupHigh;
        private System.Windows.Forms.Label label_FourBlue;
        private System.Windows.Forms.TextBox textBox_FirstGroupLow;
        private System.Windows.Forms.Label label_FourGreen;
        private System.Windows.Forms.Label label_FourRed;
        private System.Windows.Forms.TextBox textBox_ThirdGroupHigh;
        private System.Windows.Forms.GroupBox groupBox_Third;
        private System.Windows.Forms.TextBox textBox_GthirdhightByte;
        private System.Windows.Forms.TextBox textBox_BthirdLowByte;
        private System.Windows.Forms.Label label_lowBytes;
        private System.Windows.Forms.TextBox textBox_GthirdLowByte;
        private System.Windows.Forms.Label label_hightBytes;
        private System.Windows.Forms.TextBox textBox_RthirdhightByte;
        private System.Windows.Forms.Label label_ThirdBlue;
        private System.Windows.Forms.TextBox textBox_RthirdlowByte;
        private System.Windows.Forms.Label label_ThirdGreen;
        private System.Windows.Forms.Label label_ThirdRed;
        private System.Windows.Forms.TextBox textBox_BthirdhightByte;
        /// <summary>
        /// First register group box, holding the high and low bytes of each colour's first register
        /// value.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_First;
        private System.Windows.Forms.TextBox textBox_greenHighReg;
        private System.Windows.Forms.TextBox textBox_blueLowReg;
        private System.Windows.Forms.Label label_GlowBytes;
        private System.Windows.Forms.TextBox textBox_greenLowReg;
        private System.Windows.Forms.Label label_GhightBytes;
        private System.Windows.Forms.TextBox textBox_redHighReg;
        private System.Windows.Forms.Label label_FirstBlue;
        private System.Windows.Forms.TextBox textBox_redLowReg;
        private System.Windows.Forms.Label label_FirstGreen;
        private System.Windows.Forms.Label label_FirstRed;
        private System.Windows.Forms.TextBox textBox_blueHighReg;
        private System.Windows.Forms.GroupBox groupBox_Second;
        private System.Windows.Forms.TextBox textBox_greenHighRegSecond;
        private System.Windows.Forms.TextBox textBox_blueLowRegSecond;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.TextBox textBox_greenLowRegSecond;
        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.TextBox textBox_redHighRegSecond;
        private System.Windows.Forms.Label label_SecondBlue;
        private System.Windows.Forms.TextBox textBox_redLowRegSecond;
        private System.Windows.Forms.Label label_SecondGreen;
        private System.Windows.Forms.Label label_SecondRed;
        private System.Windows.Forms.TextBox textBox_blueHighRegSecond;
        /// <summary>
        /// Bad-point removal button. It is disabled while a chain it started is pending and
        /// re-enabled by the completion handlers.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private Nova.Control.Button.PopButton popButton_Gamma3;
        private System.Windows.Forms.CheckBox checkBox_EnergySaving;
        /// <summary>
        /// Bad-point removal checkbox, mirrored into IsStarSwipPoint and the colour IsOpenTest
        /// flags.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private Nova.Control.Button.PopButton popButton_Gamma2;
        private Nova.Control.Button.PopButton popButton_ManuallySet;
        private Nova.Control.Button.PopButton popButton_Gamma5;
        private Nova.Control.Button.PopButton popButton_Gamma1;
        private System.Windows.Forms.Label label_GammaAdjust;
        private Nova.Control.Button.PopButton popButton_Gamma4;
        /// <summary>
        /// Default-value button, visible only in advanced mode.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_setDefineValue;
        /// <summary>
        /// Mode switch button, captioned with the mode it switches to.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_AdvanceMode;
        /// <summary>
        /// Holds the twelve bound numeric boxes of the normal view.
        /// </summary>
        private System.Windows.Forms.Panel panel_NormalMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_redLowAshImprovement2;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenLowAshImprovement2;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueLowAshImprovement2;
        private System.Windows.Forms.NumericUpDown numericUpDown_redLowAshImprovement1;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenLowAshImprovement1;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueLowAshImprovement1;
        private System.Windows.Forms.NumericUpDown numericUpDown_redShadowVoltageTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenShadowVoltageTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueShadowVoltageTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_redShadowVoltageOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenShadowVoltageOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueShadowVoltageOne;
        private System.Windows.Forms.Label label_G;
        private System.Windows.Forms.Label label_B;
        private System.Windows.Forms.Label label_R;
        private System.Windows.Forms.Label label_LowAshCompensationTwo;
        private System.Windows.Forms.Label label_LowAshCompensationOne;
        private System.Windows.Forms.Label label_ShadowVoltageTwo;
        private System.Windows.Forms.Label label_ShadowVoltageOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_redShadowMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenShadowMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueShadowMode;
        private System.Windows.Forms.Label label_ShadowMode;
        private System.Windows.Forms.CheckBox checkBox_IsShadowsEnable;
        /// <summary>
        /// Advanced panel holding the 24 hex boxes; UpDataMode sets its visibility from
        /// IsAdvancedMode.
        /// </summary>
        private System.Windows.Forms.Panel panel_AdvanceMode;
        /// <summary>
        /// Current-detection level, 1 to 4, whose text is the key into _starSwipPointDic.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentRating;
        private System.Windows.Forms.Label label_CurrentRating;
        private System.Windows.Forms.Panel panel_;
        /// <summary>
        /// Preset gamma buttons six to nine. Together with the others they form the ten-button
        /// group in which AllowSenderSingleRidge keeps exactly one border raised.
        /// </summary>
        private Nova.Control.Button.PopButton popButton_Gamma8;
        private Nova.Control.Button.PopButton popButton_Gamma7;
        private Nova.Control.Button.PopButton popButton_Gamma6;
        private Nova.Control.Button.PopButton popButton_Gamma9;

    }
}
