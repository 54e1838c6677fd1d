/*
 * Edits the RT5965 chip's red, green and blue register settings and writes them to the hardware.
 * Setting ScanBdProp stores a clone of the board's chip property in _extendProperty, and every
 * control reads and writes that working copy rather than the caller's object. On load, both the
 * per-channel normal panel and the three raw register groups of the expert panel are filled from
 * the copy, and UpDateModel shows the one that matches IsAdvancedMode. SaveDataParam reads the
 * visible view back into the copy and copies it onto the board property. SendExtendData then
 * writes three register groups to fixed addresses, and one completion callback reports each write
 * by its tag on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using Nova.Message.Common;
using Nova.Control.Button;
using CustomMessageBox = Nova.Windows.Forms.CustomMessageBox;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_RT5965Extend : UC_ChipExtendBase
    {
        #region 枚举

        /// <summary>
        /// Numbers the colour channels 0 to 2 and adds an extra VRed entry at 3.
        /// </summary>
        protected enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3 
        }
        #endregion

        /// <summary>
        /// Success texts sit at indices 0 to 2, and the matching failure texts at 3 to 5.
        /// </summary>
        private String[] Restoration = new String[6] {"复位成功", "自动复位设置成功", "自动复位时间设置成功", 
            "复位失败", "自动复位设置失败", "自动复位时间设置失败"};

        #region 变量

        private byte[] _gammaTable = new byte[512];
        private string GAMMANAMEA="AAAAA.gamdat";
        private string GAMMANAMEB="BBBBB.gamdat";
        private string GAMMANAMEC="CCCCC.gamdat";
        private string GAMMANAMED="DDDDD.gamdat";
        private PopButton _popButton = null;
        private ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();

        /// <summary>
        /// The expert button sets this, so UpDateModel converts values between the two views only
        /// when the user switches mode, not on the call from Load.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// Working copy edited by the UI. The ScanBdProp setter replaces it with a clone, so the
        /// caller's chip property changes only when the getter or SaveDataParam copies this back.
        /// </summary>
        private ChipRT5965RGBVExtendProperty _extendProperty = new ChipRT5965RGBVExtendProperty();

        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict = null;

        /// <summary>
        /// Board object supplied by the host. UpDateModel returns early while it is null;
        /// SaveDataParam and the getter dereference it without a check.
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Copies the working copy into the board's chip property before returning it, so a
            // reader always receives the current edits.
            get {
                this._extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipRT5965RGBVExtendProperty);
                return _scanBdProp;
            }
            set
            {
                // Clones only when the chip property is the RT5965 type. Otherwise the previous
                // working copy is kept, while the board reference is still replaced below.
                if (value.ChipPropey is ChipRT5965RGBVExtendProperty)
                {
                    ChipRT5965RGBVExtendProperty srcProperty = value.ChipPropey as ChipRT5965RGBVExtendProperty;
                    _extendProperty = (ChipRT5965RGBVExtendProperty)srcProperty.Clone();
                }
                this._scanBdProp = value;
            }
        }

        /// <summary>
        /// Exposed through GammaType; it starts as Default.
        /// </summary>
        private DefaultGammaType _gammaType = DefaultGammaType.Default;

        /// <summary>
        /// gamma类型
        /// </summary>
        public DefaultGammaType GammaType
        {
            get { return this._gammaType; }
            set { this._gammaType = value; }
        }
        #endregion 

        #region 构造函数

        public UC_RT5965Extend()
        {
            InitializeComponent();
            // The chip type is assigned after the designer has built the controls.
            base.ChipType = ChipType.RT5965;
        }
        #endregion 构造函数

        #region 资源多语言化
        /// <summary>
        /// 资源多语言化
        /// </summary>
        private void Translate()
        {
            // Replaces the designer's fixed group titles with the first three StrRegList entries,
            // so the list must hold at least three items.
            this.uC_ChipExtendRegFirst.RegName = StrRegList[0];
            this.uC_ChipExtendRegSec.RegName = StrRegList[1];
            this.uC_ChipExtendRegThird.RegName = StrRegList[2];
        }
        #endregion 资源多语言化

        #region 界面事件

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void UC_RT5965Extend_Load(object sender, EventArgs e)
        {
            // The base language update runs before the register titles are set.
            base.UpdateLanguage();
            Translate();

            // Both views are filled before UpDateModel picks one, so the hidden view also holds
            // current values. Because _isClick is still false here, no conversion between views
            // happens on load.
            this.InitCurrentGain(this._extendProperty);
           
            this.UpdateNormalUI(_extendProperty);
            this.UpdateAdvancedUI(_extendProperty);
            this.UpDateModel(_extendProperty.IsAdvancedMode);

            // The designer places the expert panel beside the normal one at x=639. Moving it onto
            // the same spot and narrowing the control to 621 makes them overlap. panel_Expert was
            // added to Controls before panel_Normal, so it sits on top, and hiding it reveals the
            // normal panel.
            this.panel_Expert.Location = this.panel_Normal.Location;

            this.Size = new Size(621, this.Size.Height);
        }

        /// <summary>
        /// 保存
        /// </summary>
        public override void SaveDataParam()
        {
            // Only the visible view is read. Advanced mode parses the raw register bytes; normal
            // mode reads each field from its control.
            if (_extendProperty.IsAdvancedMode)
            {
                this.GetAdvancedFromUI(ref _extendProperty);
                this._extendProperty.IsAdvancedMode = true;
            }
            else
            {
                this.GetNormalFromUI(_extendProperty);
                this._extendProperty.IsAdvancedMode = false;
            }

            // Parameters tied to the board are refreshed before the copy is written onto the
            // board's chip property. _scanBdProp must be non-null here.
            this._extendProperty.UpdateParamer(this._scanBdProp);
            this._extendProperty.CopyTo(this._scanBdProp.ChipPropey);
        }
        #endregion 界面事件

        #region 辅助函数

        /// <summary>
        /// Returns early if any channel property is missing. The gain step info and the three gains
        /// are read from the working copy field, not from the parameter.
        /// </summary>
        private void InitCurrentGain(ChipRT5965RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null
                || extendProperty.BlueProperty == null)
            {
                return;
            }

            this.uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain
                                             , this._extendProperty.GreenGain
                                             , this._extendProperty.BlueGain
                                               );
        }


        /// <summary>
        /// Pushes every per-channel field into its control and returns early if any channel is
        /// missing. The designer limits open-circuit and low-gray compensation 1 to 0–3, and the
        /// other levels to 0–7.
        /// </summary>
        private void UpdateNormalUI(ChipRT5965RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null
                || extendProperty.BlueProperty == null)
            {
                return;
            }

            this.SetNumericUpDownControlValue(numericUpDown_RGhostEliminationLevel, extendProperty.RedProperty.GhostEliminationLevel);
            this.SetNumericUpDownControlValue(numericUpDown_GGhostEliminationLevel, extendProperty.GreenProperty.GhostEliminationLevel);
            this.SetNumericUpDownControlValue(numericUpDown_BGhostEliminationLevel, extendProperty.BlueProperty.GhostEliminationLevel);

            this.checkBoxn_RUnderGhost.Checked = extendProperty.RedProperty.ShadowEhancedModeEn;
            this.checkBoxn_GUnderGhost.Checked = extendProperty.GreenProperty.ShadowEhancedModeEn;
            this.checkBoxn_BUnderGhost.Checked = extendProperty.BlueProperty.ShadowEhancedModeEn;

            this.SetNumericUpDownControlValue(numericUpDown_RCouplingEliminationLevel, extendProperty.RedProperty.CouplingEliminationLevel);
            this.SetNumericUpDownControlValue(numericUpDown_GCouplingEliminationLevel, extendProperty.GreenProperty.CouplingEliminationLevel);
            this.SetNumericUpDownControlValue(numericUpDown_BCouplingEliminationLevel, extendProperty.BlueProperty.CouplingEliminationLevel);

            this.checkBox_RCouplingEliminationEn.Checked = extendProperty.RedProperty.CouplingEliminationEn;
            this.checkBox_GCouplingEliminationEn.Checked = extendProperty.GreenProperty.CouplingEliminationEn;
            this.checkBox_BCouplingEliminationEn.Checked = extendProperty.BlueProperty.CouplingEliminationEn;

            this.SetNumericUpDownControlValue(numericUpDown_RFirstScanDarkEliminationLevel, extendProperty.RedProperty.FirstScanDarkEliminationLevel);
            this.SetNumericUpDownControlValue(numericUpDown_GFirstScanDarkEliminationLevel, extendProperty.GreenProperty.FirstScanDarkEliminationLevel);
            this.SetNumericUpDownControlValue(numericUpDown_BFirstScanDarkEliminationLevel, extendProperty.BlueProperty.FirstScanDarkEliminationLevel);

            this.SetNumericUpDownControlValue(numericUpDown_RLowCompsentionOne, extendProperty.RedProperty.LowCompsentionOne);
            this.SetNumericUpDownControlValue(numericUpDown_GLowCompsentionOne, extendProperty.GreenProperty.LowCompsentionOne);
            this.SetNumericUpDownControlValue(numericUpDown_BLowCompsentionOne, extendProperty.BlueProperty.LowCompsentionOne);

            this.SetNumericUpDownControlValue(numericUpDown_RLowCompsentionTwo, extendProperty.RedProperty.LowCompsentionTwo);
            this.SetNumericUpDownControlValue(numericUpDown_GLowCompsentionTwo, extendProperty.GreenProperty.LowCompsentionTwo);
            this.SetNumericUpDownControlValue(numericUpDown_BLowCompsentionTwo, extendProperty.BlueProperty.LowCompsentionTwo);

            this.checkBox_RSlowOpen.Checked = extendProperty.RedProperty.SlowOpen;
            this.checkBox_GSlowOpen.Checked = extendProperty.GreenProperty.SlowOpen;
            this.checkBox_BSlowOpen.Checked = extendProperty.BlueProperty.SlowOpen;

            this.checkBox_RPowerSavinModeEn.Checked = extendProperty.RedProperty.PowerSavingModeEn;
            this.checkBox_GPowerSavinModeEn.Checked = extendProperty.GreenProperty.PowerSavingModeEn;
            this.checkBox_BPowerSavinModeEn.Checked = extendProperty.BlueProperty.PowerSavingModeEn;

            this.checkBox_RChannelPowerSavingModeEn.Checked = extendProperty.RedProperty.ChannelPowerSavingModeEn;
            this.checkBox_GChannelPowerSavingModeEn.Checked = extendProperty.GreenProperty.ChannelPowerSavingModeEn;
            this.checkBox_BChannelPowerSavingModeEn.Checked = extendProperty.BlueProperty.ChannelPowerSavingModeEn;

            this.SetNumericUpDownControlValue(numericUpDown_ROpenCircuitDetectionLevel, extendProperty.RedProperty.OpenCircuitDetectionLevel);
            this.SetNumericUpDownControlValue(numericUpDown_GOpenCircuitDetectionLevel, extendProperty.GreenProperty.OpenCircuitDetectionLevel);
            this.SetNumericUpDownControlValue(numericUpDown_BOpenCircuitDetectionLevel, extendProperty.BlueProperty.OpenCircuitDetectionLevel);

            // Setting Checked in code does not raise the checkbox's Click event, so this only
            // syncs the button and warning label and sends nothing to the hardware.
            this.checkBox_SetConfig.Checked = extendProperty.OpenCircuitDetectionEn;
            this.crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            this.label_Prompt.Visible = this.checkBox_SetConfig.Checked;

            // Keeps the gain control in step whenever the normal view is refreshed, for example
            // after a reset to defaults.
            uC_ChipCurrentGain1.SetCurrentGain(extendProperty.RedGain
                                             , extendProperty.GreenGain
                                             , extendProperty.BlueGain
                                               );
        }

        /// <summary>
        /// The reverse of UpdateNormalUI. The numeric maxima of 3 or 7 keep each decimal within
        /// byte range, so the byte casts below cannot overflow.
        /// </summary>
        private void GetNormalFromUI(ChipRT5965RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null
                || extendProperty.BlueProperty == null)
            {
                return;
            }

            extendProperty.RedProperty.GhostEliminationLevel = (byte)this.numericUpDown_RGhostEliminationLevel.Value;
            extendProperty.GreenProperty.GhostEliminationLevel = (byte)this.numericUpDown_GGhostEliminationLevel.Value;
            extendProperty.BlueProperty.GhostEliminationLevel = (byte)this.numericUpDown_BGhostEliminationLevel.Value;

            extendProperty.RedProperty.ShadowEhancedModeEn = this.checkBoxn_RUnderGhost.Checked;
            extendProperty.GreenProperty.ShadowEhancedModeEn = this.checkBoxn_GUnderGhost.Checked;
            extendProperty.BlueProperty.ShadowEhancedModeEn = this.checkBoxn_BUnderGhost.Checked;

            extendProperty.RedProperty.CouplingEliminationLevel = (byte)this.numericUpDown_RCouplingEliminationLevel.Value;
            extendProperty.GreenProperty.CouplingEliminationLevel = (byte)this.numericUpDown_GCouplingEliminationLevel.Value;
            extendProperty.BlueProperty.CouplingEliminationLevel = (byte)this.numericUpDown_BCouplingEliminationLevel.Value;

            extendProperty.RedProperty.CouplingEliminationEn = this.checkBox_RCouplingEliminationEn.Checked;
            extendProperty.GreenProperty.CouplingEliminationEn = this.checkBox_GCouplingEliminationEn.Checked;
            extendProperty.BlueProperty.CouplingEliminationEn = this.checkBox_BCouplingEliminationEn.Checked;

            extendProperty.RedProperty.FirstScanDarkEliminationLevel = (byte)this.numericUpDown_RFirstScanDarkEliminationLevel.Value;
            extendProperty.GreenProperty.FirstScanDarkEliminationLevel = (byte)this.numericUpDown_GFirstScanDarkEliminationLevel.Value;
            extendProperty.BlueProperty.FirstScanDarkEliminationLevel = (byte)this.numericUpDown_BFirstScanDarkEliminationLevel.Value;

            extendProperty.RedProperty.LowCompsentionOne = (byte)this.numericUpDown_RLowCompsentionOne.Value;
            extendProperty.GreenProperty.LowCompsentionOne = (byte)this.numericUpDown_GLowCompsentionOne.Value;
            extendProperty.BlueProperty.LowCompsentionOne = (byte)this.numericUpDown_BLowCompsentionOne.Value;

            extendProperty.RedProperty.LowCompsentionTwo = (byte)this.numericUpDown_RLowCompsentionTwo.Value;
            extendProperty.GreenProperty.LowCompsentionTwo = (byte)this.numericUpDown_GLowCompsentionTwo.Value;
            extendProperty.BlueProperty.LowCompsentionTwo = (byte)this.numericUpDown_BLowCompsentionTwo.Value;

            extendProperty.RedProperty.SlowOpen = this.checkBox_RSlowOpen.Checked;
            extendProperty.GreenProperty.SlowOpen = this.checkBox_GSlowOpen.Checked;
            extendProperty.BlueProperty.SlowOpen = this.checkBox_BSlowOpen.Checked;
            extendProperty.RedProperty.PowerSavingModeEn = this.checkBox_RPowerSavinModeEn.Checked;
            extendProperty.GreenProperty.PowerSavingModeEn = this.checkBox_GPowerSavinModeEn.Checked;
            extendProperty.BlueProperty.PowerSavingModeEn = this.checkBox_BPowerSavinModeEn.Checked;

            extendProperty.RedProperty.ChannelPowerSavingModeEn = this.checkBox_RChannelPowerSavingModeEn.Checked;
            extendProperty.GreenProperty.ChannelPowerSavingModeEn = this.checkBox_GChannelPowerSavingModeEn.Checked;
            extendProperty.BlueProperty.ChannelPowerSavingModeEn = this.checkBox_BChannelPowerSavingModeEn.Checked;

            extendProperty.RedProperty.OpenCircuitDetectionLevel = (byte)this.numericUpDown_ROpenCircuitDetectionLevel.Value;
            extendProperty.GreenProperty.OpenCircuitDetectionLevel = (byte)this.numericUpDown_GOpenCircuitDetectionLevel.Value;
            extendProperty.BlueProperty.OpenCircuitDetectionLevel = (byte)this.numericUpDown_BOpenCircuitDetectionLevel.Value;
            // The bad-point enable is a single flag for the whole chip, not one per channel.
            extendProperty.OpenCircuitDetectionEn = checkBox_SetConfig.Checked;


            int code1 = 0;
            int code2 = 0;
            int code3 = 0;

            // The gain control returns the red, green and blue gain codes through out parameters.
            uC_ChipCurrentGain1.GetCurrentGain(out code1, out code2, out code3);
            extendProperty.RedGain = code1;
            extendProperty.GreenGain = code2;
            extendProperty.BlueGain = code3;
        }

        /// <summary>
        /// Serialises the working copy into its three register groups and shows each group as raw
        /// bytes in its expert control.
        /// </summary>
        private void UpdateAdvancedUI(ChipRT5965RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null
               || extendProperty.BlueProperty == null)
            {
                return;
            }

            byte[] reg1List = extendProperty.GetFirstGroupBytes();
            byte[] reg2List = extendProperty.GetSecondGroupBytes();
            byte[] reg3List = extendProperty.GetThirdGroupBytes();
 
            this.uC_ChipExtendRegFirst.UpdataRegValue(reg1List);
            this.uC_ChipExtendRegSec.UpdataRegValue(reg2List);
            this.uC_ChipExtendRegThird.UpdataRegValue(reg3List);
        }

        /// <summary>
        /// Parses the raw bytes from the three expert controls back into fields, so hand edits
        /// there become visible in the normal view after UpdateNormalUI.
        /// </summary>
        private void GetAdvancedFromUI(ref ChipRT5965RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null
               || extendProperty.BlueProperty == null)
            {
                return;
            }

            byte[] reg1List = this.uC_ChipExtendRegFirst.GetRegValue();
            byte[] reg2List = this.uC_ChipExtendRegSec.GetRegValue();
            byte[] reg3List = this.uC_ChipExtendRegThird.GetRegValue();

            extendProperty.FromFirstGroupBytes(reg1List);
            extendProperty.FromSecondGroupBytes(reg2List);
            extendProperty.FromThirdGroupBytes(reg3List);
        }
        #endregion

        /// <summary>
        /// The gain control is hidden by default. It overlaps the cross-elimination group (y 423
        /// against 430) and was added to the panel first, so checking this shows it on top of that
        /// group.
        /// </summary>
        private void checkBox_Gain_CheckedChanged(object sender, EventArgs e)
        {
            this.uC_ChipCurrentGain1.Visible = checkBox_Gain.Checked;
        }

        private void crystalButton_expert_Click(Object sender, EventArgs e)
        {
            // Marks the switch as user-driven so UpDateModel carries the unsaved values of the old
            // view into the new one.
            this._isClick = true;

            this._extendProperty.IsAdvancedMode = !this._extendProperty.IsAdvancedMode;

            this.UpDateModel(_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 切换窗口 true为高级模式
        /// </summary>
        ///<param name="enable">true为高级模式</param>
        private void UpDateModel(Boolean enable)
        {
            if (this._scanBdProp == null || this._extendProperty == null)
            {
                return;
            }

            // The scan count is refreshed from the module's scan type on every mode change.
            this._extendProperty.ScanCount = (byte)this._scanBdProp.StandardLedModuleProp.ScanType;//扫描类型


            string strText = string.Empty;
            // Entering advanced mode: the button text changes to the label for going back. On a
            // user switch, the normal controls are read first and then serialised, so the raw
            // bytes include unsaved edits.
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", base.LanguageTable, out strText))
                {
                    strText = "普通模式";
                }

                this.crystalButton_expert.Text = strText;
              
                this.panel_Expert.Visible = true;

                if (this._isClick)
                {
                    this.GetNormalFromUI(_extendProperty);
                    this.UpdateAdvancedUI(_extendProperty);
                    this._isClick = false;
                }
            }
            else
            {
                // Leaving advanced mode: on a user switch, the raw bytes are parsed into fields
                // first. The normal view is refreshed in every case.
                if (!CustomTransform.GetLanguageString("AdvancedMode", base.LanguageTable, out strText))
                {
                    strText = "高级模式";
                }

                this.panel_Expert.Visible = false;
                this.crystalButton_expert.Text = strText;

                if (this._isClick)
                {
                    this.GetAdvancedFromUI(ref _extendProperty);
                    this._isClick = false;
                }

                this.UpdateNormalUI(this._extendProperty);
            }

            // The mode flag is stored last, after any conversion has used the old view.
            this._extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// 发送扩展值
        /// </summary>
        ///<param name="sender">声明所发生的事件的类实例</param>
        ///<param name="e">事件参数</param>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            this.SendExtendData();
        }

        /// <summary>
        /// Saves first so the bytes match the visible view, then sends nothing if any group is
        /// null. The three writes are queued in order and each completion goes to
        /// CompleteRequestSendExtendData.
        /// </summary>
        private void SendExtendData()
        {
            this.SaveDataParam();

            byte[] dataList1 = this._extendProperty.GetFirstGroupBytes();
            byte[] dataList2 = this._extendProperty.GetSecondGroupBytes();
            byte[] dataList3 = this._extendProperty.GetThirdGroupBytes();


            if (dataList1 == null || dataList2 == null || dataList3 == null)
            {
                return;
            }

            // The tag of each write decides what its completion shows; only the third group's tag
            // produces a success message.
            this.SendRegDataToHW(0x0200008D, dataList1, "FirstGroupData");
            this.SendRegDataToHW(0x020000EA, dataList2, "SeondGroupData");
            this.SendRegDataToHW(0x02000071, dataList3, "ThirdGroupData");
        }
        
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address into halves. For example, 0x0200008D gives addrh 0x0200
            // and addrl 0x008D, because the ushort casts keep the low 16 bits.
            ushort addrh = (ushort)(dataAddr >> 16);
            ushort addrl = (ushort)(dataAddr);

            // Uses the port selected in the base control, sends the whole array as the payload
            // length, and routes the completion to the shared handler.
            PackageRequestWriteData request = new PackageRequestWriteData(base.SelectedPortName,
                                                             0xfe,
                                                             0xff,
                                                             0x01,
                                                             0xff,
                                                             0xffff,
                                                             addrh,
                                                             addrl,
                                                             0x00,
                                                             CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                             strTag,
                                                             false,
                                                             data,
                                                             data.Length,
                                                             null,
                                                             CompleteRequestSendExtendData
                                                             );
            base.ServerProxy.SendRequestWriteData(request);
        }
        
        private void CompleteRequestSendExtendData(Object sender, CompletePackageRequestEventArgs e)
        {
            // Completions may arrive off the UI thread. In that case the handler re-invokes itself
            // through Invoke, so message boxes and control changes always run on the UI thread.
            if (!this.InvokeRequired)
            {
                String strTips = string.Empty;
                // A write counts as successful only if the ack code is 0, the port result is
                // Success and the package result is ok.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Success &&
                    e.Request.PackResult == PackageResults.ok)
                {
                    // The first two group writes succeed silently, so a full send shows one
                    // success box. Each failed write shows its own error box.
                    if (e.Request.Tag == "ThirdGroupData")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", base.LanguageTable, out strTips))
                        {
                            strTips = "发送成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(base.ParentForm,strTips, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        // Enabling bad-point removal gives no message. Only the cancel case is
                        // reported.
                        if (this.checkBox_SetConfig.Checked == false)
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", base.LanguageTable, out strTips))
                            {
                                strTips = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(base.ParentForm,strTips, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                        }
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", base.LanguageTable, out strTips))
                        {
                            strTips = "去除成功！";
                        }
                        // After a successful reset command the removal button is enabled again.
                        this.crystalButton_SetConfig.Enabled = true;
                        CustomMessageBox.ShowCustomMessageBox(base.ParentForm,strTips, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", base.LanguageTable, out strTips))
                    {
                        strTips = "发送失败！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm,strTips, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);

                    // On any failure the removal button is enabled again, whatever the tag.
                    this.crystalButton_SetConfig.Enabled = true;
                }
            }
            else
            {
                CompletePackageRequestEventHandler eventHandler = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                object[] paras = new object[] { sender, e };
                base.Invoke(eventHandler, paras);
            }	
        }

        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            // The button and warning follow the checkbox. The new flag is stored in the working
            // copy and the third group is written at once.
            this.crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            this.label_Prompt.Visible = this.checkBox_SetConfig.Checked;
            this._extendProperty.OpenCircuitDetectionEn = this.checkBox_SetConfig.Checked;

            // These bytes come from the working copy, so the other third-group fields carry their
            // last synced values, not edits still sitting in the controls.
            byte[] data = this._extendProperty.GetThirdGroupBytes();

            if (data != null)
            {
                this.SendRegDataToHW(0x02000071, data,"RemoveBadPointEn");
            }

        }

        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // Sends a one-byte reset command to a separate address, and only while bad-point
            // removal is enabled.
            if (checkBox_SetConfig.Checked)
            {
                byte[] data = { 2 };
                this.SendRegDataToHW(0x0100009E, data, "RemovePointResetCmd");//发送复位命令
            }
        }

        private void crystalButton_DefalutValue_Click(Object sender, EventArgs e)
        {
            string text = GetLangControlText(base.LanguageTable, "MessageBoxContent", "恢复默认值?");
      
            DialogResult dr = CustomMessageBox.ShowCustomMessageBox(base.ParentForm ,text, "", MessageBoxButtons.OKCancel, Nova.Windows.Forms.MessageBoxIconType.Question);
            // Cancel leaves everything unchanged.
            if (dr == DialogResult.OK)
            {
                if( this._extendProperty !=null)
                {
                    // Resets the register defaults, reapplies the board parameters, then refreshes
                    // only the visible view and keeps the mode flag in step with it. Nothing
                    // reaches the hardware until Send is pressed.
                    this._extendProperty.SetChipRegisterDefaultValue();
                    this._extendProperty.UpdateParamer(_scanBdProp);
                    if (this.panel_Expert.Visible)
                    {
                        this._extendProperty.IsAdvancedMode = true;
                        this.UpdateAdvancedUI(_extendProperty);
                    }
                    else
                    {
                        this._extendProperty.IsAdvancedMode = false;
                        this.UpdateNormalUI(_extendProperty);
                    }
                }
            }
        }
    }
}
