/*
 * Edits the per-color (red, green, blue) register settings of one chip type and sends them to the
 * hardware. The control keeps a working copy of the extended chip property, cloned when ScanBdProp
 * is set, and shows it in one of two views. The ordinary panel holds per-parameter numerics,
 * checkboxes and two current-gain controls. The expert panel holds six register-group editors,
 * each with six bytes: a low and a high byte for each color. A user mode switch first pulls the
 * view being left into the copy, then repaints the other view from it; saving and sending do the
 * same for the current mode. Bad-point removal sends a fixed chain of register writes, and
 * CompleteRequestDealing reports the result by request tag on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using Nova.Drawing;
using Nova.Control;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ICND2152 扩展界面窗体基类
    /// </summary>
    public partial class UC_ICND2152Extend : SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase
    {
        #region 私有成员

        //扩展属性界面对象
        private ChipICND2152RGBVExtendProperty _extendProperty = null;

        //单击事件集
        private bool _isClick = false;

        /// <summary>
        /// Set while UpdateMode runs and while UpdateOrdinaryUI sets the bad-point checkbox. While
        /// set, the TextChanged handler does not relabel the button, and the CheckedChanged handler
        /// sends nothing to the hardware.
        /// </summary>
        private bool _isInitUI = false;

        //寄存器组的个数
        private const int REGLENGTH = 6;

        //伽玛表
        byte[] _gammaTable = new byte[512];

        //配置了的配置参数
        ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        #endregion

        #region 属性

        /// <summary>
        /// 扫描参数
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // The working copy is written into the stored scan-board property's chip property on
            // every read, so callers get the current edits. This covers only values already pulled
            // from the UI by SaveDataParam or a mode switch.
            get
            {
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipICND2152RGBVExtendProperty);
                return _scanBoardProperty;
            }
            // The chip property is cloned only when it has the ICND2152 extended type; for any
            // other type _extendProperty keeps its previous object. The scan-board object itself
            // is stored in both cases.
            set
            {
                if (value.ChipPropey is ChipICND2152RGBVExtendProperty)
                {
                    ChipICND2152RGBVExtendProperty prop = value.ChipPropey as ChipICND2152RGBVExtendProperty;
                    // Cloning gives the control its own object, so UI edits stay out of
                    // value.ChipPropey until the getter copies them back.
                    _extendProperty = (ChipICND2152RGBVExtendProperty)prop.Clone();
                }

                _scanBoardProperty = value;
            }
        }

        #endregion

        #region 构造函数
        //构造函数：构造一个ICND2152芯片属性面板
        public UC_ICND2152Extend()
        {
            //初始化UI
            this.InitializeComponent();

            this.ChipType = new ChipType(0x00000121);
        }
        #endregion

        #region 方法

        #region 界面相关
        /// <summary>
        /// Order matters: the language is set first, then both views and the gain controls are
        /// filled from _extendProperty, and the saved mode is shown last. UpdateMode reads
        /// _extendProperty.IsAdvancedMode without a null check, so ScanBdProp needs a property of
        /// this chip type before the control loads.
        /// </summary>
        private void UC_ICND2152Extend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();

            Translate();

            //初始化界面
            this.UpdateAdvanceUI();

            //更新逐参数UI
            this.UpdateOrdinaryUI();

            //初始化电流增益
            InitCurrentGain();

            // _isClick is false here, so UpdateMode reads nothing back from the UI; it only sets
            // panel visibility and button text and repaints the chosen view.
            this.UpdateMode(this._extendProperty.IsAdvancedMode);

            // The expert panel is moved on top of the normal panel, so panel_expert.Visible alone
            // decides which view the user sees.
            this.panel_expert.Location = this.panel_Normal.Location;

            // Narrowing the control to 666 pixels leaves room for one 636-wide panel plus margin,
            // so the expert panel's designer position at x=668 falls outside it.
            this.Size = new Size(666, this.Size.Height);

        }

        //翻译
        private void Translate()
        {
            // Each register-group editor is translated with the same language file and proxy name
            // as this control.
            uC_ChipExtendRegFirst.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegSecond.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegThird.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegFourth.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegFifth.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegSixth.UpdateLanguage(LanguageFileName, ProxyLangName);

            // StrRegList comes from the base class and must hold at least six entries. Its texts
            // replace the group names set in the designer.
            this.uC_ChipExtendRegFirst.RegName = StrRegList[0];
            this.uC_ChipExtendRegSecond.RegName = StrRegList[1];
            this.uC_ChipExtendRegThird.RegName = StrRegList[2];
            this.uC_ChipExtendRegFourth.RegName = StrRegList[3];
            this.uC_ChipExtendRegFifth.RegName = StrRegList[4];
            this.uC_ChipExtendRegSixth.RegName = StrRegList[5];

            string strTxt;
            // If the language table has no "RemoveBadPointsCurrentGain" key, the title of the
            // bad-point gain control falls back to the built-in Chinese text.
            if (!CustomTransform.GetLanguageString("RemoveBadPointsCurrentGain", LanguageTable, out strTxt))
            {
                strTxt = "去坏点电流增益";
            }
            uC_ChipCurrentGain2.SetTitleText(strTxt);
        }

        /// <summary>
        /// Marks the switch as made by the user, so UpdateMode stores the visible view's values
        /// before painting the other view. UpdateMode clears the flag again.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;

            // Toggles between the two modes; the current mode is read from the stored flag, not
            // from panel visibility.
            this.UpdateMode(!this._extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// UpdateMode sets the button text itself and raises this event with _isInitUI set, so the
        /// handler does nothing then. At other times it picks the label from panel visibility: with
        /// the expert panel shown the button offers normal mode, otherwise advanced mode.
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitUI)
            {
                string text = "高级模式";

                if (panel_expert.Visible)  //高级模式
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out text))
                    {
                        text = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out text))
                    {
                        text = "高级模式";
                    }
                }

                this.crystalButton_Advance.Text = text;
            }
        }

        //根据模式状态更新界面
        private void UpdateMode(bool enable)
        {
            // Held for the whole method, so text changes and checkbox changes made during the
            // repaint send nothing and do not relabel the button.
            _isInitUI = true;

            string strValue = "";

            // true shows the expert panel, and the button then offers a return to normal mode.
            if (enable)
            {
                this.panel_expert.Visible = true;

                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strValue))
                {
                    strValue = "普通模式";
                }
                this.crystalButton_Advance.Text = strValue;

                //只有在单击的时候才做这些事情
                if (_isClick)
                {
                    // The ordinary view's values are stored in _extendProperty first, so
                    // UpdateAdvanceUI repaints from the same object with them included.
                    GetDataFromOrdinary();

                    _isClick = false;
                }

                this.UpdateAdvanceUI();
            }
            else
            {
                this.panel_expert.Visible = false;

                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strValue))
                {
                    strValue = "高级模式";
                }
                this.crystalButton_Advance.Text = strValue;

                if (_isClick)
                {
                    // The six register editors are read into the RegValue arrays before the
                    // ordinary view is repainted from them.
                    GetDataFromAdvance();

                    _isClick = false;
                }

                this.UpdateOrdinaryUI();
            }

            // Stored after both views are updated. SaveDataParam reads this flag to choose which
            // view to pull from.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }
        #endregion

        #region 高级模式相关
        //从各参数中获取数据
        private void GetDataFromAdvance()
        {
            // If the property or any of the three color properties is missing, nothing is read.
            if (this._extendProperty == null || this._extendProperty.RedProperty == null || this._extendProperty.GreenProperty == null || this._extendProperty.BlueProperty == null)
            {
                return;
            }

            // Each editor returns a byte array. GetAdvanceRegValue reads indices 0 to 5, so every
            // array needs at least six bytes.
            List<byte[]> listRegValue = new List<byte[]>
            {
                uC_ChipExtendRegFirst.GetRegValue(),
                uC_ChipExtendRegSecond.GetRegValue(),
                uC_ChipExtendRegThird.GetRegValue(),
                uC_ChipExtendRegFourth.GetRegValue(),
                uC_ChipExtendRegFifth.GetRegValue(),
                uC_ChipExtendRegSixth.GetRegValue()
            };

            // Loop index i is both the editor's position in the list and the register index in
            // each color's RegValue, so each RegValue needs REGLENGTH entries.
            for (int i = 0; i < REGLENGTH; i++)
            {
                GetAdvanceRegValue(i, listRegValue[i]);
            }
        }

        //更新6组寄存器数据
        private void GetAdvanceRegValue(int index, byte[] regValue)
        {
            // Bytes are paired low byte first. For example, a group whose bytes start 0x1E, 0x20
            // gives red the value 0x201E; bytes 2 and 3 form green and bytes 4 and 5 form blue.
            this._extendProperty.RedProperty.RegValue[index] = (ushort)(regValue[0] + (regValue[1] << 8));
            this._extendProperty.GreenProperty.RegValue[index] = (ushort)(regValue[2] + (regValue[3] << 8));
            this._extendProperty.BlueProperty.RegValue[index] = (ushort)(regValue[4] + (regValue[5] << 8));
        }

        //将参数更新到高级模式UI上
        private void UpdateAdvanceUI()
        {
            if (this._extendProperty == null || this._extendProperty.RedProperty == null || this._extendProperty.GreenProperty == null || this._extendProperty.BlueProperty == null)
            {
                return;
            }

            // ScanType is refreshed from the scan board before the registers are shown. This reads
            // _scanBoardProperty.StandardLedModuleProp.
            ResetScanPropParams();

            List<byte[]> listRegValue = new List<byte[]>();
            for (int i = 0; i < REGLENGTH; i++)
            {
                // The reverse of GetAdvanceRegValue: a red value of 0x0178 becomes bytes 0x78 and
                // 0x01 at positions 0 and 1, followed by green and then blue.
                byte[] regValue = new byte[6]{
                    (byte)(this._extendProperty.RedProperty.RegValue[i]),
                    (byte)(this._extendProperty.RedProperty.RegValue[i] >> 8),
                    (byte)(this._extendProperty.GreenProperty.RegValue[i]),
                    (byte)(this._extendProperty.GreenProperty.RegValue[i] >> 8),
                    (byte)(this._extendProperty.BlueProperty.RegValue[i]),
                    (byte)(this._extendProperty.BlueProperty.RegValue[i] >> 8)};

                listRegValue.Add(regValue);
            }

            // Editor order is fixed, so group k always shows register index k of each color.
            uC_ChipExtendRegFirst.UpdataRegValue(listRegValue[0]);
            uC_ChipExtendRegSecond.UpdataRegValue(listRegValue[1]);
            uC_ChipExtendRegThird.UpdataRegValue(listRegValue[2]);
            uC_ChipExtendRegFourth.UpdataRegValue(listRegValue[3]);
            uC_ChipExtendRegFifth.UpdataRegValue(listRegValue[4]);
            uC_ChipExtendRegSixth.UpdataRegValue(listRegValue[5]);
        }

        #endregion

        #region 逐参数模式相关

        //从逐参数中获取数据
        private void GetDataFromOrdinary()
        {
            // Returns without writing anything if the property or any color property is missing.
            if (this._extendProperty == null || this._extendProperty.RedProperty == null || this._extendProperty.GreenProperty == null || this._extendProperty.BlueProperty == null)
            {
                return;
            }

            // The decimal values are cast to byte. The designer ranges (1 to 8, or 1 to 4 for the
            // inflection voltage) keep them well within byte range.
            this._extendProperty.RedProperty.BlankingLevel = (byte)numericUpDown_RBlankingLevel.Value;
            this._extendProperty.GreenProperty.BlankingLevel = (byte)numericUpDown_GBlankingLevel.Value;
            this._extendProperty.BlueProperty.BlankingLevel = (byte)numericUpDown_BBlankingLevel.Value;

            this._extendProperty.RedProperty.TheFirstLineDarkCompensation = (byte)numericUpDown_RTheFirstLineDarkCompensation.Value;
            this._extendProperty.GreenProperty.TheFirstLineDarkCompensation = (byte)numericUpDown_GTheFirstLineDarkCompensation.Value;
            this._extendProperty.BlueProperty.TheFirstLineDarkCompensation = (byte)numericUpDown_BTheFirstLineDarkCompensation.Value;

            this._extendProperty.RedProperty.InflectionPointVoltage = (byte)numericUpDown_RInflectionPointVoltage.Value;
            this._extendProperty.GreenProperty.InflectionPointVoltage = (byte)numericUpDown_GInflectionPointVoltage.Value;
            this._extendProperty.BlueProperty.InflectionPointVoltage = (byte)numericUpDown_BInflectionPointVoltage.Value;

            this._extendProperty.RedProperty.SlowSpeedOpen = (byte)numericUpDown_RSlowSpeedOpen.Value;
            this._extendProperty.GreenProperty.SlowSpeedOpen = (byte)numericUpDown_GSlowSpeedOpen.Value;
            this._extendProperty.BlueProperty.SlowSpeedOpen = (byte)numericUpDown_BSlowSpeedOpen.Value;

            this._extendProperty.RedProperty.BlankingEnhance = this.checkBox_RBlankingEnhance.Checked;
            this._extendProperty.GreenProperty.BlankingEnhance = this.checkBox_GBlankingEnhance.Checked;
            this._extendProperty.BlueProperty.BlankingEnhance = this.checkBox_BBlankingEnhance.Checked;

            this._extendProperty.RedProperty.CrossBoardCouplingOptimization = this.checkBox_RCrossBoardCouplingOptimization.Checked;
            this._extendProperty.GreenProperty.CrossBoardCouplingOptimization = this.checkBox_GCrossBoardCouplingOptimization.Checked;
            this._extendProperty.BlueProperty.CrossBoardCouplingOptimization = this.checkBox_BCrossBoardCouplingOptimization.Checked;

            this._extendProperty.LowGrayUniformity = this.checkBox_LowGrayUniformity.Checked;
            this._extendProperty.BlackScreenEnergyConservation = this.checkBox_BlackScreenEnergyConservation.Checked;

            // The main current gains are stored as ints with no narrowing.
            int redGain, greenGain, blueGain;
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            this._extendProperty.RedGain = redGain;
            this._extendProperty.GreenGain = greenGain;
            this._extendProperty.BlueGain = blueGain;

            //去坏点电流增益
            int removeBadPointsRedGain, removeBadPointsGreenGain, removeBadPointsBlueGain;
            // The bad-point gains are narrowed to byte, which keeps only the low eight bits; a
            // gain of 256 would be stored as 0.
            uC_ChipCurrentGain2.GetCurrentGain(out removeBadPointsRedGain, out removeBadPointsGreenGain, out removeBadPointsBlueGain);
            this._extendProperty.RemoveBadPointsRedGain = (byte)removeBadPointsRedGain;
            this._extendProperty.RemoveBadPointsGreenGain = (byte)removeBadPointsGreenGain;
            this._extendProperty.RemoveBadPointsBlueGain = (byte)removeBadPointsBlueGain;

            // Stores the bad-point enable flag; the checkbox handler also sets it directly.
            this._extendProperty.RemoveBadPointEnable = this.checkBox_RemoveBadPoint.Checked;
        }

        //将参数更新到逐参数UI上
        private void UpdateOrdinaryUI()
        {
            // With no property or no color property, the view keeps its current values.
            if (this._extendProperty == null || this._extendProperty.RedProperty == null || this._extendProperty.GreenProperty == null || this._extendProperty.BlueProperty == null)
            {
                return;
            }

            // Each row of numerics is filled red, green, blue, matching the column labels at
            // x=153, 311 and 470.
            SetNumericUpDownControlValue(numericUpDown_RBlankingLevel, this._extendProperty.RedProperty.BlankingLevel);
            SetNumericUpDownControlValue(numericUpDown_GBlankingLevel, this._extendProperty.GreenProperty.BlankingLevel);
            SetNumericUpDownControlValue(numericUpDown_BBlankingLevel, this._extendProperty.BlueProperty.BlankingLevel);

            SetNumericUpDownControlValue(numericUpDown_RTheFirstLineDarkCompensation, this._extendProperty.RedProperty.TheFirstLineDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_GTheFirstLineDarkCompensation, this._extendProperty.GreenProperty.TheFirstLineDarkCompensation);
            SetNumericUpDownControlValue(numericUpDown_BTheFirstLineDarkCompensation, this._extendProperty.BlueProperty.TheFirstLineDarkCompensation);

            SetNumericUpDownControlValue(numericUpDown_RInflectionPointVoltage, this._extendProperty.RedProperty.InflectionPointVoltage);
            SetNumericUpDownControlValue(numericUpDown_GInflectionPointVoltage, this._extendProperty.GreenProperty.InflectionPointVoltage);
            SetNumericUpDownControlValue(numericUpDown_BInflectionPointVoltage, this._extendProperty.BlueProperty.InflectionPointVoltage);

            SetNumericUpDownControlValue(numericUpDown_RSlowSpeedOpen, this._extendProperty.RedProperty.SlowSpeedOpen);
            SetNumericUpDownControlValue(numericUpDown_GSlowSpeedOpen, this._extendProperty.GreenProperty.SlowSpeedOpen);
            SetNumericUpDownControlValue(numericUpDown_BSlowSpeedOpen, this._extendProperty.BlueProperty.SlowSpeedOpen);

            this.checkBox_RBlankingEnhance.Checked = this._extendProperty.RedProperty.BlankingEnhance;
            this.checkBox_GBlankingEnhance.Checked = this._extendProperty.GreenProperty.BlankingEnhance;
            this.checkBox_BBlankingEnhance.Checked = this._extendProperty.BlueProperty.BlankingEnhance;

            this.checkBox_RCrossBoardCouplingOptimization.Checked = this._extendProperty.RedProperty.CrossBoardCouplingOptimization;
            this.checkBox_GCrossBoardCouplingOptimization.Checked = this._extendProperty.GreenProperty.CrossBoardCouplingOptimization;
            this.checkBox_BCrossBoardCouplingOptimization.Checked = this._extendProperty.BlueProperty.CrossBoardCouplingOptimization;

            this.checkBox_LowGrayUniformity.Checked = this._extendProperty.LowGrayUniformity;
            this.checkBox_BlackScreenEnergyConservation.Checked = this._extendProperty.BlackScreenEnergyConservation;

            // Only values are set here; InitCurrentGain sets the gain step info once at load.
            this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);

            //去除坏点增益
            uC_ChipCurrentGain2.SetCurrentGain(this._extendProperty.RemoveBadPointsRedGain, this._extendProperty.RemoveBadPointsGreenGain, this._extendProperty.RemoveBadPointsBlueGain);
           
            //十字架消除
            bool isInitUI = _isInitUI;
            // The previous flag is saved and restored because this method runs both inside
            // UpdateMode (flag already true) and directly from Load or the default button (flag
            // false). Restoring it keeps UpdateMode's flag as it was, while setting Checked here
            // sends nothing to the hardware.
            _isInitUI = true;
            this.checkBox_RemoveBadPoint.Checked = this._extendProperty.RemoveBadPointEnable;
            _isInitUI = isInitUI;
            // Set here as well because CheckedChanged does not fire when Checked keeps its old
            // value.
            this.crystalButton_RemoveBadPoints.Enabled = this.checkBox_RemoveBadPoint.Checked;
        }
        #endregion

        #region 发送数据相关

        /// <summary>
        /// 发送数据
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
                // All sending work is done in SendRegData.
                SendRegData();
        }
        /// <summary>
        /// 发送数据
        /// </summary>
        private void SendRegData()
        {
            // With no property loaded, the click does nothing and shows no message.
            if (this._extendProperty == null)
            {
                return;
            }

            // The visible mode's values are pulled into _extendProperty and ScanType is refreshed
            // first, so the bytes built next match the screen.
            SaveDataParam();

            // If GetSpecialGroupBytes returns null, nothing is sent and no message appears.
            byte[] regData = this._extendProperty.GetSpecialGroupBytes();
            if (regData != null)
            {
                // The tag "SendRegistorDataToHW" is how CompleteRequestDealing picks the success
                // text for this write.
                this.SendRegDataToHW(0x1b000000, regData, "SendRegistorDataToHW");//发送写寄存器指令及数据给硬件
            }
        }

        //收到命令完成应答
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Called from the UI thread, the handler shows the result directly. From any other
            // thread it re-enters itself through Invoke.
            if (this.InvokeRequired == false) //如果当前的线程正好是创建这个组件的线程
            {
                string strTips = string.Empty;
                // A request counts as successful only when the ack code is 0, the port result is
                // OK and the packet result is ok. Any other combination, for any tag
                // including empty ones, shows the failure box.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.OK && e.Request.PackResult == PackageResults.ok)
                {
                    // On success only two tags produce a message, so requests sent with an empty
                    // tag finish silently.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strTips))
                        {
                            strTips = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strTips, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    // This tag is used only by the last write of the bad-point chain, so a
                    // successful chain shows one message when that final write completes.
                    if (e.Request.Tag == "SendReomveBadPointsCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SendReomveBadPointsCmd", LanguageTable, out strTips))
                        {
                            strTips = "去除坏点成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strTips, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    // A failed request of any tag falls back to the generic failure text when the
                    // language key is missing.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strTips))
                    {
                        strTips = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strTips, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else  //新线程
            {
                //【转交新线程中执行】
                CompletePackageRequestEventHandler method = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                // Invoke waits until the handler has run on the UI thread, so the calling thread
                // stays blocked until then.
                this.Invoke(method, new object[] { sender, e });  //将自身重复传入
            }
        }

        //去坏点控制相关（启用）
        private void checkBox_RemoveBadPoint_CheckedChanged(object sender, EventArgs e)
        {
            // This handler also fires when UpdateOrdinaryUI sets Checked to a new value. In that
            // case _isInitUI is set, and no commands are sent to the hardware.
            if (checkBox_RemoveBadPoint.Checked)
            {
                //开启去坏点使能
                byte[] enableCmdData = new byte[1] { 0x05 };
                // The one-byte value 0x05 is written to address 0x020001A9 only when the user
                // checks the box.
                if (!_isInitUI)
                {
                    this.SendRegDataToHW(0x020001A9, enableCmdData, "");
                }
           
                this.crystalButton_RemoveBadPoints.Enabled = true;
                // The property flag and the button state follow the checkbox even while _isInitUI
                // is set.
                this._extendProperty.RemoveBadPointEnable = true;
            }
            else
            {
                // Unchecking disables the remove button; unlike checking, no write to 0x020001A9
                // is made.
                this.crystalButton_RemoveBadPoints.Enabled = false;
                this._extendProperty.RemoveBadPointEnable = false;
            }

            if (!_isInitUI)
            {
                // In both directions a user change also sends register index 3 of each color,
                // after the enable write when checking.
                this.SendRemoveBadPointsEnableData();
            }
        }
        /// <summary>
        /// 发送去坏点控制寄存器
        /// </summary>
        private void SendRemoveBadPointsEnableData()
        {
            // Eight bytes: register index 3 of red, green, blue and then VRedProperty, each low
            // byte first, so VRedProperty must be present too.
            byte[] removeBadPointsEnalbeData = new byte[8]{
                    (byte)(this._extendProperty.RedProperty.RegValue[3]),
                    (byte)(this._extendProperty.RedProperty.RegValue[3] >> 8),
                    (byte)(this._extendProperty.GreenProperty.RegValue[3]),
                    (byte)(this._extendProperty.GreenProperty.RegValue[3] >> 8),
                    (byte)(this._extendProperty.BlueProperty.RegValue[3]),
                    (byte)(this._extendProperty.BlueProperty.RegValue[3] >> 8),
                    (byte)(this._extendProperty.VRedProperty.RegValue[3]),
                    (byte)(this._extendProperty.VRedProperty.RegValue[3] >> 8)};

            // Written to 0x1B000018 with an empty tag, so success shows no message.
            this.SendRegDataToHW(0x1B000018, removeBadPointsEnalbeData, "");
        }

        //去除坏点
        private void crystalButton_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            // The gains are read from the bad-point gain control at click time and stored in the
            // property, so the chain uses what is on screen even before saving.
            int regRedVGain, regGreenVGain, regBlueVGain;
            this.uC_ChipCurrentGain2.GetCurrentGain(out regRedVGain, out regGreenVGain, out regBlueVGain);
            this._extendProperty.RemoveBadPointsRedGain = (byte)regRedVGain;
            this._extendProperty.RemoveBadPointsGreenGain = (byte)regGreenVGain;
            this._extendProperty.RemoveBadPointsBlueGain = (byte)regBlueVGain;

            ushort regValueRed, regValueGreen, regValueBlue;

            //增益
            regValueRed = UShortOperation.SetBitsValue(this._extendProperty.RedProperty.RegValue[1], 4, 1, this._extendProperty.RemoveBadPointsRedGain );
            // Every write in this chain starts from the stored register words and keeps its result
            // in locals. Only the bits named in each SetBitsValue call differ from
            // _extendProperty, and the RegValue arrays stay unchanged by the chain.
            regValueGreen = UShortOperation.SetBitsValue(this._extendProperty.GreenProperty.RegValue[1], 4, 1, this._extendProperty.RemoveBadPointsGreenGain);
            regValueBlue = UShortOperation.SetBitsValue(this._extendProperty.BlueProperty.RegValue[1], 4, 1, this._extendProperty.RemoveBadPointsBlueGain);
            // Each packed block holds three words, six bytes in red, green, blue order. The chain
            // writes them to addresses eight apart, from 0x1B000300 up to 0x1B000328.
            byte[] gain = GetRemoveBadPointsRegData(regValueRed, regValueGreen, regValueBlue);
            this.SendRegDataToHW(0x1B000300, gain, "");//选择去坏点RGB电流增益

            //去坏点Sel1，Sel2位数据设置
            regValueRed = UShortOperation.SetBitsValue(this._extendProperty.RedProperty.RegValue[0], 14, 14, (ushort)1);
            // Register 0 is changed in two steps, with the (14, 14) field set to 1 and then the
            // (5, 4) field set to 0 on that result. Both changes go out in the single write to
            // 0x1B000308.
            regValueGreen = UShortOperation.SetBitsValue(this._extendProperty.GreenProperty.RegValue[0], 14, 14, (ushort)1);
            regValueBlue = UShortOperation.SetBitsValue(this._extendProperty.BlueProperty.RegValue[0], 14, 14, (ushort)1);

            regValueRed = UShortOperation.SetBitsValue(regValueRed, 5, 4, (ushort)0);
            regValueGreen = UShortOperation.SetBitsValue(regValueGreen, 5, 4, (ushort)0);
            regValueBlue = UShortOperation.SetBitsValue(regValueBlue, 5, 4, (ushort)0);

            byte[] regDataFirst = GetRemoveBadPointsRegData(regValueRed, regValueGreen, regValueBlue);
            this.SendRegDataToHW(0x1B000308, regDataFirst, "");


            // Register 1 with its (8, 8) field set to 1; the write to 0x1B000320 later sends it
            // with that field set to 0.
            regValueRed = UShortOperation.SetBitsValue(this._extendProperty.RedProperty.RegValue[1], 8, 8, (ushort)1);
            regValueGreen = UShortOperation.SetBitsValue(this._extendProperty.GreenProperty.RegValue[1], 8, 8, (ushort)1);
            regValueBlue = UShortOperation.SetBitsValue(this._extendProperty.BlueProperty.RegValue[1], 8, 8, (ushort)1);
            byte[] regDataSecond1 = GetRemoveBadPointsRegData(regValueRed, regValueGreen, regValueBlue);
            this.SendRegDataToHW(0x1B000310, regDataSecond1, "");//选择去坏点灰度时钟


            // Starts again from the stored register 0, so the (5, 4) change made for 0x1B000308 is
            // not carried into this write.
            regValueRed = UShortOperation.SetBitsValue(this._extendProperty.RedProperty.RegValue[0], 14, 14, (ushort)0);
            regValueGreen = UShortOperation.SetBitsValue(this._extendProperty.GreenProperty.RegValue[0], 14, 14, (ushort)0);
            regValueBlue = UShortOperation.SetBitsValue(this._extendProperty.BlueProperty.RegValue[0], 14, 14, (ushort)0);
            byte[] regDataSecond2 = GetRemoveBadPointsRegData(regValueRed, regValueGreen, regValueBlue);
            this.SendRegDataToHW(0x1B000318, regDataSecond2, "");//选择去坏点Sel1Sel2清零

            regValueRed = UShortOperation.SetBitsValue(this._extendProperty.RedProperty.RegValue[1], 8, 8, (ushort)0);
            regValueGreen = UShortOperation.SetBitsValue(this._extendProperty.GreenProperty.RegValue[1], 8, 8, (ushort)0);
            regValueBlue = UShortOperation.SetBitsValue(this._extendProperty.BlueProperty.RegValue[1], 8, 8, (ushort)0);
            byte[] regDataSecond3 = GetRemoveBadPointsRegData(regValueRed, regValueGreen, regValueBlue);
            this.SendRegDataToHW(0x1B000320, regDataSecond3, "");//选择去坏点灰度时钟重置


            // Register 3 with its (7, 7) field set to 0. The one-byte write that follows ends the
            // chain and carries the only tag CompleteRequestDealing reports on.
            regValueRed = UShortOperation.SetBitsValue(this._extendProperty.RedProperty.RegValue[3], 7, 7, (ushort)0);
            regValueGreen = UShortOperation.SetBitsValue(this._extendProperty.GreenProperty.RegValue[3], 7, 7, (ushort)0);
            regValueBlue = UShortOperation.SetBitsValue(this._extendProperty.BlueProperty.RegValue[3], 7, 7, (ushort)0);
            byte[] regDataSecond4 = GetRemoveBadPointsRegData(regValueRed, regValueGreen, regValueBlue);
            // The writes go out in this fixed order, which follows the address order.
            this.SendRegDataToHW(0x1B000328, regDataSecond4, "");//选择去坏点使用Sel1

            //重置最后一帧
            this.SendRegDataToHW(0x0100009E, new byte[1] { 2 }, "SendReomveBadPointsCmd");
        }

        /// <summary>
        /// Packs three words low byte first. For example, (0x0178, 0x0140, 0x0140) becomes 78 01 40
        /// 01 40 01.
        /// </summary>
        private byte[] GetRemoveBadPointsRegData(ushort regValue1, ushort regValue2, ushort regValue3)
        {
            return new byte[6] {
                    (byte)regValue1,
                    (byte)(regValue1 >> 8),
                    (byte)regValue2,
                    (byte)(regValue2 >> 8),
                    (byte)regValue3,
                    (byte)(regValue3 >> 8)
            };
        }

        /// <summary>
        /// 默认设置
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            //设置寄存器为默认值
            this._extendProperty.SetChipRegisterDefaultValue();
            // Defaults are applied to the property first, then ScanType is set again from the scan
            // board.
            this.ResetScanPropParams();

            // The mode is taken from panel visibility and the flag is set to match. Only the
            // visible view is repainted; the other one is repainted from the property on the next
            // mode switch.
            if (this.panel_expert.Visible)
            {
                this._extendProperty.IsAdvancedMode = true;
                this.UpdateAdvanceUI();
            }
            else
            {
                this._extendProperty.IsAdvancedMode = false;
                this.UpdateOrdinaryUI();
            }
        }

        /// <summary>
        /// 保存显示方式，逐参数还是高级模式
        /// </summary>
        public override void SaveDataParam()
        {
            //获取界面参数
            if (!this._extendProperty.IsAdvancedMode)
            {
                // IsAdvancedMode decides which view is read. UpdateMode keeps it equal to
                // panel_expert.Visible.
                this.GetDataFromOrdinary();
            }
            else
            {
                this.GetDataFromAdvance();
            }

            // ScanType is reapplied after the pull, so any ScanType taken from the UI data is
            // replaced by the scan board's value.
            this.ResetScanPropParams();
        }
        #endregion

        #region 电流增益相关

        /// <summary>
        /// Returns without changes when no property is loaded.
        /// </summary>
        private void InitCurrentGain()
        {
            if (_extendProperty == null)
            {
                return;
            }

            // Both gain controls get the same step info, each before its values are set.
            this.uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);

            // The second control shows the bad-point gains, which the property stores as bytes.
            this.uC_ChipCurrentGain2.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain2.SetCurrentGain(_extendProperty.RemoveBadPointsRedGain, _extendProperty.RemoveBadPointsGreenGain, _extendProperty.RemoveBadPointsBlueGain);
        }

        #endregion

        /// <summary>
        /// 刷新配置参数
        /// </summary>
        private void ResetScanPropParams()
        {
            // Copies the scan type of the configured module into the chip property as a byte. This
            // needs both properties and StandardLedModuleProp to be present.
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
        }
        /// <summary>
        /// 预置参数一配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CrystalButton_PresetParamOne_Click(object sender, EventArgs e)
        {
            // PresetParameters sets the ordinary view and registers 2 and 3. The lines below then
            // write the (7, 0) field of register 0 straight into _extendProperty, red with a
            // different value from green and blue, without changing any control.
            PresetParameters();

            //实现消隐
            _extendProperty.RedProperty.RegValue[0] = UShortOperation.SetBitsValue(_extendProperty.RedProperty.RegValue[0], 7, 0, (ushort)0x48);
            _extendProperty.GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(_extendProperty.GreenProperty.RegValue[0], 7, 0, (ushort)0x40);
            _extendProperty.BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(_extendProperty.BlueProperty.RegValue[0], 7, 0, (ushort)0x40);


        }
        /// <summary>
        /// 预置参数二配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CrystalButton_PresetParamTwo_Click(object sender, EventArgs e)
        {
            // The same base as preset one, but low-gray uniformity is also unchecked, and register
            // 0's (7, 0) field gets a different value per color.
            PresetParameters();

            //低灰均匀性关闭
            checkBox_LowGrayUniformity.Checked = false;

            //关闭消隐
            _extendProperty.RedProperty.RegValue[0] = UShortOperation.SetBitsValue(_extendProperty.RedProperty.RegValue[0], 7, 0, (ushort)0x88);
            _extendProperty.GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(_extendProperty.GreenProperty.RegValue[0], 7, 0, (ushort)0x80);
            _extendProperty.BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(_extendProperty.BlueProperty.RegValue[0], 7, 0, (ushort)0x80);


        }
        /// <summary>
        /// 预置参数处理
        /// </summary>
        private void PresetParameters()
        {
            // Only these two values feed all nine numerics: red blanking level 8 and green and
            // blue 1; first-line compensation red 1 and green and blue 8; slow-speed open 1 for
            // all colors. Every value fits the designer range of 1 to 8.
            int lanceVoltage = 8;
            int speedOpen = 1;

            //消隐等级
            SetNumericUpDownControlValue(numericUpDown_RBlankingLevel, lanceVoltage);
            SetNumericUpDownControlValue(numericUpDown_GBlankingLevel, speedOpen);
            SetNumericUpDownControlValue(numericUpDown_BBlankingLevel, speedOpen);

            //第一行偏暗补偿
            SetNumericUpDownControlValue(numericUpDown_RTheFirstLineDarkCompensation, speedOpen);
            SetNumericUpDownControlValue(numericUpDown_GTheFirstLineDarkCompensation, lanceVoltage);
            SetNumericUpDownControlValue(numericUpDown_BTheFirstLineDarkCompensation, lanceVoltage);


            //慢速开启
            SetNumericUpDownControlValue(numericUpDown_RSlowSpeedOpen, speedOpen);
            SetNumericUpDownControlValue(numericUpDown_GSlowSpeedOpen, speedOpen);
            SetNumericUpDownControlValue(numericUpDown_BSlowSpeedOpen, speedOpen);


            //跨板耦合优化
            checkBox_RCrossBoardCouplingOptimization.Checked = true;
            checkBox_GCrossBoardCouplingOptimization.Checked = false;
            checkBox_BCrossBoardCouplingOptimization.Checked = false;

            //拐点电压
            _extendProperty.RedProperty.RegValue[2] = 0x201E;
            // Registers 2 and 3 are replaced whole, not merged bit by bit, for all three colors,
            // and red differs from green and blue in both. The inflection-voltage numerics are not
            // touched.
            _extendProperty.GreenProperty.RegValue[2] = 0x2002;
            _extendProperty.BlueProperty.RegValue[2] = 0x2002;

            //跨板耦合优化
             _extendProperty.RedProperty.RegValue[3] = 0x0178;
             // These register values go into the property directly, while the cross-board
             // checkboxes above change only the ordinary view.
             _extendProperty.GreenProperty.RegValue[3] = 0x0140;
             _extendProperty.BlueProperty.RegValue[3] = 0x0140;

        }

        #endregion
    }
}
