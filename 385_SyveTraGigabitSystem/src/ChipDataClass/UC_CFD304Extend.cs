/*
 * Provides the extension page where a user edits one chip's register settings for a scan board,
 * either as named numeric fields (ordinary mode) or as raw register bytes (advanced mode). Setting
 * ScanBdProp clones the board's chip property into _extendProperty, and every edit goes into that
 * copy. SaveDataParam copies the edits back into the board's property. Load fills both modes'
 * controls from the copy. Switching modes carries values across through the copy. Send saves
 * first, then writes the copy's register bytes to hardware asynchronously and reports the result
 * in a message box. ScanBdProp must be set before Load, because Load reads _extendProperty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using SyveTra.GigabitSystem.Common;

using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// UC_CFD304扩展信息
    /// </summary>
    public partial class UC_CFD304Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// 芯片属性类
        /// </summary>
        private ChipCFD304RGBVExtendProperty _extendProperty;
        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        /// <summary>
        /// 获取或设置扫描板属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get => _scanBdProp;
            set
            {
                _scanBdProp = value;             
                // Edits stay on this clone until SaveDataParam copies them back. The `as` cast
                // means ChipPropey must be a ChipCFD304RGBVExtendProperty; otherwise Clone is
                // called on null and throws.
                this._extendProperty = (ChipCFD304RGBVExtendProperty)(_scanBdProp.ChipPropey as ChipCFD304RGBVExtendProperty).Clone();
                _extendProperty.SubField = (byte)_scanBdProp.SubFields;
                // The copy stores 16 minus the scan board's gray depth, e.g. a board gray depth of
                // 14 gives 2. Every place that refreshes these two fields uses the same formula.
                _extendProperty.GrayDepth = (byte)(16 - _scanBdProp.GrayDepth);
            }
        }

        /// <summary>
        /// 按下高级和普通模式切换按钮标志
        /// </summary>
        private bool _isClick=false;
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_CFD304Extend()
        {
            InitializeComponent();

            this.ChipType = new ChipType(401, false);
        }


        /// <summary>
        /// Reads the currently active mode's controls into the copy, refreshes SubField and
        /// GrayDepth from the scan board, then writes the whole copy into the scan board's own chip
        /// property.
        /// </summary>
        public override void SaveDataParam()
        {
            if (_extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetOrdinaryFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = false;
            }
            _extendProperty.SubField = (byte)_scanBdProp.SubFields;
            _extendProperty.GrayDepth = (byte)(16 - _scanBdProp.GrayDepth);
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipCFD304RGBVExtendProperty);
        }

        /// <summary>
        /// 扩展页初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_CFD304Extend_Load(object sender, EventArgs e)
        {
            // Both UIs are filled from the same copy, so either panel is already consistent when
            // the user later switches modes.
            this.UpdateLanguage();
            Translate();
            UpdateAdvancedUI(_extendProperty);
            UpdateOrdinaryUI(_extendProperty);
            // Gains are set here after UpdateOrdinaryUI has already set them, this time with the
            // step info assigned first.
            InitCurrentGain();
            // On load _isClick is false, so this only shows or hides the expert panel and sets the
            // button text; no control values are read back.
            EnabledControl(_extendProperty.IsAdvancedMode);
        }        

        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            this.uC_ChipExtendReg_1.UpdateLanguage(base.LanguageFileName, base.ProxyLangName);
            this.uC_ChipExtendReg_1.RegName = StrRegList[0];
        }

        /// <summary>
        /// 初始化电流调节选项
        /// </summary>
        private void InitCurrentGain()
        {
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 启用控件
        /// </summary>
        /// <param name="enable"></param>
        private void EnabledControl(bool enable)
        {
            // Returns early if ScanBdProp was never set; the controls then keep their designer
            // defaults.
            if ((_scanBdProp == null) || (_extendProperty == null))
            {
                return;
            }
            string strValue;
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out strValue))
                    strValue = "普通模式";
                this.crystalButton_Advance.Text = strValue;
                this.panel_Expert.Visible = true;
                // Only a toggle-button click carries values across: the ordinary fields are
                // written into the copy and the register grid is regenerated from it.
                if (_isClick)
                {
                    GetOrdinaryFromUI(_extendProperty);
                    UpdateAdvancedUI(_extendProperty);
                    _isClick = false;
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out strValue))
                    strValue = "高级模式";
                this.panel_Expert.Visible = false;
                this.crystalButton_Advance.Text = strValue;
                // Leaving advanced mode after a click parses the register grid back into the copy
                // before the ordinary fields are refreshed from it, so raw edits show up as field
                // values.
                if (_isClick)
                {
                    GetAdvancedFromUI(_extendProperty);
                    _isClick = false;
                }
                UpdateOrdinaryUI(_extendProperty);
            }
            // The click handler has already flipped this flag; setting it here as well covers the
            // call made from Load.
            _extendProperty.IsAdvancedMode = enable;
        }
        /// <summary>
        /// 更新指定扩展UI
        /// </summary>
        /// <param name="extendProperty"></param>
        private void UpdateAdvancedUI(ChipCFD304RGBVExtendProperty extendProperty)
        {
            // If any colour sub-property is missing, the method returns silently and the UI is
            // left unchanged.
            if ((extendProperty == null) ||
                (extendProperty.RedProperty == null) || (extendProperty.GreenProperty == null) || (extendProperty.BlueProperty == null))
                return;

            // SubField and GrayDepth are refreshed from the scan board before the bytes are
            // generated, so the grid reflects the board's current values.
            extendProperty.SubField = (byte)_scanBdProp.SubFields;
            extendProperty.GrayDepth = (byte)(16 - _scanBdProp.GrayDepth);
            byte[] data = extendProperty.GetSpecialGroupBytes(2);
            this.uC_ChipExtendReg_1.UpdataRegValue(data);
        }
        /// <summary>
        /// 更新指定扩展UI
        /// </summary>
        /// <param name="extendProperty"></param>
        private void UpdateOrdinaryUI(ChipCFD304RGBVExtendProperty extendProperty)
        {
            if ((extendProperty == null) ||
                (extendProperty.RedProperty == null) || (extendProperty.GreenProperty == null) || (extendProperty.BlueProperty == null))
                return;

            SetNumericUpDownControlValue(this.numericUpDown_Watting, extendProperty.Watting);
            SetNumericUpDownControlValue(this.numericUpDown_PowerLow, extendProperty.PowerLow);
            SetNumericUpDownControlValue(this.numericUpDown_ConstantCurrent, extendProperty.ConstantCurrent);
            SetNumericUpDownControlValue(this.numericUpDown_AllGain, extendProperty.AllGain);
            SetNumericUpDownControlValue(this.numericUpDown_UniformityOptimization, extendProperty.UniformityOptimization);
            this.uC_ChipCurrentGain1.SetCurrentGain(extendProperty.RedGain, extendProperty.GreenGain, extendProperty.BlueGain);
        }

        /// <summary>
        /// 从UI获取指定扩展数据
        /// </summary>
        /// <param name="extendProperty"></param>
        private void GetOrdinaryFromUI(ChipCFD304RGBVExtendProperty extendProperty)
        {
            if ((extendProperty == null) ||
                (extendProperty.RedProperty == null) || (extendProperty.GreenProperty == null) || (extendProperty.BlueProperty == null))
                return;

            // The decimal-to-byte casts stay in range because the designer caps these fields at 1,
            // 7, 3, 3 and 3, with a minimum of 0.
            extendProperty.Watting= (byte)this.numericUpDown_Watting.Value;
            extendProperty.PowerLow = (byte)this.numericUpDown_PowerLow.Value;
            extendProperty.ConstantCurrent = (byte)this.numericUpDown_ConstantCurrent.Value;
            extendProperty.AllGain = (byte)this.numericUpDown_AllGain.Value;
            extendProperty.UniformityOptimization = (byte)this.numericUpDown_UniformityOptimization.Value;

            int nTempRedGain = 0, nTempGreenGain = 0, nTempBlueGain = 0;
            // The three gain values come back through out parameters; the zero initialisers are
            // overwritten by the call.
            uC_ChipCurrentGain1.GetCurrentGain(out nTempRedGain, out nTempGreenGain, out nTempBlueGain);
            extendProperty.RedGain = nTempRedGain;
            extendProperty.GreenGain = nTempGreenGain;
            extendProperty.BlueGain = nTempBlueGain;
        }

        /// <summary>
        /// 从UI获取指定扩展数据
        /// </summary>
        /// <param name="extendProperty"></param>
        private void GetAdvancedFromUI(ChipCFD304RGBVExtendProperty extendProperty)
        {
            if ((extendProperty == null) ||
                (extendProperty.RedProperty == null) || (extendProperty.GreenProperty == null) || (extendProperty.BlueProperty == null))
                return;

            byte[] data1 = uC_ChipExtendReg_1.GetRegValue();
            // The grid's bytes are copied into a zero-padded 8-byte buffer before parsing. The
            // grid must therefore return at most 8 bytes, or Array.Copy throws.
            byte[] data = new byte[8];
            Array.Copy(data1, data, data1.Length);
            extendProperty.FromSpecialGroupByte(data);
        }

        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            // The mode flag is flipped before EnabledControl runs. With _isClick set,
            // EnabledControl then carries values from the old mode into the new one.
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            EnabledControl(_extendProperty.IsAdvancedMode);
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }
       
        /// <summary>
        /// 设置寄存器数据
        /// </summary>
        private void SendExtendData()
        {
            // Saving first means the bytes sent match the UI, and the scan board property is
            // updated even if the send later fails.
            SaveDataParam();
            byte[] data = _extendProperty.GetSpecialGroupBytes();
            // SendRegDataToHW splits this address: the upper 16 bits (0x1B00) become chipWY and
            // the lower 16 bits (0x0000) become the register address.
            SendRegDataToHW(0x1B000000, data, "SendRegistorDataToHW");
        }

        /// <summary>
        /// 发送配屏数据至硬件
        /// </summary>
        /// <param name="dataAddr"></param>
        /// <param name="data"></param>
        /// <param name="strTag"></param>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            ushort chipWY = (ushort)(dataAddr >> 16);
            ushort chipRegAddr = (ushort)dataAddr;
            // The request goes out on SelectedPortName. strTag travels with it and comes back as
            // e.Request.Tag in CompleteRequestSendExtendData.
            Nova.Message.Common.PackageRequestWriteData request = new Nova.Message.Common.PackageRequestWriteData(this.SelectedPortName, 0xFE, 0xFF, 1, 0xFF, 0xFFFF,
                chipWY, chipRegAddr, 0x00, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length, null, CompleteRequestSendExtendData);
            // The send is asynchronous, so the result arrives later through the completion
            // callback, possibly on a non-UI thread.
            ServerProxy.SendRequestWriteData(request);
        }
        private void CompleteRequestSendExtendData(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            // When called off the UI thread, the method re-invokes itself on the control's thread
            // before touching any message boxes.
            if (this.InvokeRequired)
            {
                Nova.Message.Common.CompletePackageRequestEventHandler uiHandler = CompleteRequestSendExtendData;
                this.Invoke(uiHandler, new object[] { sender, e });
            }
            else
            {
                string strValue = string.Empty;
                // The send counts as successful only if the ack code, the communication result and
                // the package result all report success.
                if ((e.Request.AckCode == Nova.Message.Common.AckCodes.OK) && (e.Request.CommResult == Nova.IO.Port.CommResults.Complete) && (e.Request.PackResult == Nova.Message.Common.PackageResults.ok))
                {
                    // Because of short-circuiting, a language lookup runs only for the matching
                    // tag. A successful lookup makes that branch false and falls past the later
                    // checks, keeping the translated text. An empty tag returns without showing
                    // any message.
                    if ((e.Request.Tag == "SendRegistorDataToHW") && (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strValue)))
                        strValue = "发送成功！";
                    else if ((e.Request.Tag == "RemoveBadPointEn") && (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strValue)))
                        strValue = "去除成功！";
                    else if (e.Request.Tag == "")
                        return;
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strValue, "", System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.OK);
                }
                else
                {
                    // Any failed send shows the translated failure text, or a built-in fallback
                    // when the lookup fails.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strValue))
                        strValue = "发送失败！";
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strValue, "", System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                }
            }
        }

        private void crystalButton_SetDefaultVaule_Click(object sender, EventArgs e)
        {
            // After the reset, SubField and GrayDepth are re-applied from the scan board. Only the
            // visible panel is refreshed, and the mode flag follows that panel's visibility.
            // Nothing is saved or sent until SaveDataParam or Send runs.
            _extendProperty.SetChipRegisterDefaultValue();
            _extendProperty.SubField = (byte)_scanBdProp.SubFields;
            _extendProperty.GrayDepth = (byte)(16 - _scanBdProp.GrayDepth);
            if (this.panel_Expert.Visible)
            {
                _extendProperty.IsAdvancedMode = true;
                UpdateAdvancedUI(_extendProperty);
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                UpdateOrdinaryUI(_extendProperty);
            }
        }
    }
}
