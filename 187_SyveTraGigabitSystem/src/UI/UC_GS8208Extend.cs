/*
 * Edits the register settings of one chip type in a user control and writes them to receiving
 * boards. A private working copy of the chip property holds all edits. A normal panel edits gain
 * and channel options, an expert panel edits three raw register groups, and UpDateModel moves
 * values between the two when the user switches. SaveDataParam pulls the visible panel's values
 * into the working copy and publishes it through ScanBdProp, and SendRegData saves first and then
 * writes the three groups one by one, each waiting for an acknowledgement. Three timing values are
 * captured when ScanBdProp is assigned and are put back into the working copy before UI refreshes,
 * saves and default resets.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using System.Collections.Generic;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Windows.Forms;


namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_GS8208Extend : NewChip.UC_ChipExtendBase
    {
        /// <summary>
        /// 协议库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            // Fixed at zero for this control.
            get { return 0; }
        }

        /// <summary>
        /// 芯片属性数据
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Each read first pushes the working copy into the stored chip property through
            // CopyTo, then returns the stored object, so callers see current edits even before
            // SaveDataParam runs.
            get
            {
                _extendProperty.CopyTo((_scanBoardProperty.ChipPropey as ChipGS8208RGBVExtendProperty));

                return _scanBoardProperty;
            }

            set
            {
                // Only a chip property of the extended type replaces the working copy; any other
                // value is still stored below but leaves the working copy and the cached timings
                // as they were.
                if (value.ChipPropey is ChipGS8208RGBVExtendProperty)
                {
                    ChipGS8208RGBVExtendProperty chipProperty = value.ChipPropey as ChipGS8208RGBVExtendProperty;
                    // The working copy comes from Clone, and the three timing values are cached
                    // separately so ResetScanBdPropData can put them back after later edits or a
                    // default reset.
                    _extendProperty = (ChipGS8208RGBVExtendProperty)chipProperty.Clone();
                    _GS8208_T1L = chipProperty.GS8208_T1L;
                    _GS8208_T0L = chipProperty.GS8208_T0L;
                    _GS8208_T = chipProperty.GS8208_T;
                }
                _scanBoardProperty = value;
            }
        }

        /// <summary>
        /// 芯片属性数据
        /// </summary>
        private ChipGS8208RGBVExtendProperty _extendProperty = new ChipGS8208RGBVExtendProperty();
        /// <summary>
        /// Object returned by ScanBdProp; replaced by the setter, and given the working copy as its
        /// chip property by SaveDataParam and by the default-value handler.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

		private UInt16 _GS8208_T1L;
		private UInt16 _GS8208_T0L;
		private UInt16 _GS8208_T;

        /// <summary>
        /// Set only by the mode button, so UpDateModel carries values across panels on user toggles
        /// but not during Load.
        /// </summary>
        bool _isClick = false;  //是否点击了，此变量用于控制：点击了自动设置；没用点击，非自动
        /// <summary>
        /// True while UpDateModel runs, so crystalButton_expert_TextChanged skips its own
        /// relabeling when UpDateModel sets the button text.
        /// </summary>
        bool _isInitUI = false;

        public UC_GS8208Extend()
        {
            InitializeComponent();
            ChipType = new ChipType(266);
        }

		/// <summary>
		/// 界面加载
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void UC_GS8208Extend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            // Translate reads StrRegList at indexes 0 to 2, so that list needs at least three
            // entries by this point.
            Translate();
            // At load _isClick is false, so UpDateModel only shows the stored mode's panel and
            // labels the button, plus a normal-field refresh in normal mode; no values move
            // between panels.
            UpDateModel(_extendProperty.IsAdvancedMode);

            checkBox_IsGain_check();
            UpdateNormalUI();
            UpdateAdvancedUI();
            UpdateCapability();
            // Both panels share one position and the control is narrowed to 674 pixels, so only
            // the visible panel shows and the designer's extra width for the side-by-side expert
            // panel is dropped.
            panel_Expert.Location = panel_Normal.Location;
            Size = new Size(674, Size.Height);
        }

        /// <summary>
        /// 将设置参数更新到 ScanBdProp 属性
        /// </summary>
        public override void SaveDataParam()
        {

            // The stored mode decides which panel is read, so values left in the hidden panel are
            // not taken by this call.
            if (_extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI();
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetNormalFromUI();
                _extendProperty.IsAdvancedMode = false;
            }


            // The cached timing values are written back after the panel values are read, so they
            // always come from the last ScanBdProp assignment.
            ResetScanBdPropData();
            // From here the stored chip property and the working copy are one object, so later
            // edits show through ScanBdProp directly.
            _scanBoardProperty.ChipPropey = _extendProperty;
            _extendProperty.CopyTo((ScanBdProp.ChipPropey as ChipGS8208RGBVExtendProperty));
        }

           
        /// <summary>
        /// Overwrites the three timing fields of the working copy with the values cached by the
        /// ScanBdProp setter; before any assignment those caches are zero.
        /// </summary>
        private void ResetScanBdPropData()
        {
			this._extendProperty.GS8208_T1L = this._GS8208_T1L;
			this._extendProperty.GS8208_T0L = this._GS8208_T0L;
			this._extendProperty.GS8208_T = this._GS8208_T;
        }

          	#region 更新二次开发语言

		private void Translate()
		{
			ChipExtReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
			ChipExtReg2.UpdateLanguage(LanguageFileName, ProxyLangName);
			ChipExtReg3.UpdateLanguage(LanguageFileName, ProxyLangName);

			// Group titles come from StrRegList by position: index 0 to the first group, 1 to the
			// second, 2 to the third.
			ChipExtReg1.RegName = StrRegList[0];
			ChipExtReg2.RegName = StrRegList[1];
			ChipExtReg3.RegName = StrRegList[2];
		}



		#endregion

		#region 事件响应
		/// <summary>
		/// 更新 高级模式UI
		/// </summary>
		private void UpdateAdvancedUI()
		{
		    ResetScanBdPropData();
		    // The group bytes are taken after the timings are restored, so the expert panel shows
		    // the working copy as it would be saved.
		    byte[] group1 = _extendProperty.GetFirstGroupBytes();
            byte[] group2 = _extendProperty.GetSecondGroupBytes();
            byte[] group3 = _extendProperty.GetThirdGroupBytes();

            ChipExtReg1.UpdataRegValue(group1);
            ChipExtReg2.UpdataRegValue(group2);
            ChipExtReg3.UpdataRegValue(group3);
        }

        /// <summary>
        /// 设置高级 模式 数据
        /// </summary>
        private void GetAdvancedFromUI()
        {
            byte[] byRegister1 = ChipExtReg1.GetRegValue();
            byte[] byRegister2 = ChipExtReg2.GetRegValue();
            byte[] byRegister3 = ChipExtReg3.GetRegValue();

            // Each group is padded into a fixed 8-byte buffer: shorter register arrays leave the
            // trailing bytes zero, and an array longer than 8 bytes makes Array.Copy throw
            // ArgumentException.
            byte[] byGroup1 = new byte[8];
            byte[] byGroup2 = new byte[8];
            byte[] byGroup3 = new byte[8];

            Array.Copy(byRegister1, byGroup1, byRegister1.Length);
            Array.Copy(byRegister2, byGroup2, byRegister2.Length);
            Array.Copy(byRegister3, byGroup3, byRegister3.Length);
            // Byte 6 of the third group is set to 0x01 whenever the expert panel is visible,
            // replacing what the user entered there.
            if (panel_Expert.Visible)
            {
                byGroup3[6] = 0x01;
            }
            
            _extendProperty.FromFirstGroupBytes(byGroup1);
            _extendProperty.FromSecondGroupBytes(byGroup2);
            _extendProperty.FromThirdGroupBytes(byGroup3);
        }

        /// <summary>
        /// 更新 普通模式UI
        /// </summary>
        private void UpdateNormalUI()
        {
            ResetScanBdPropData();
            SetNumericUpDownControlValue(this.numericUpDown_Gain_bit, _extendProperty.BitLevel);
            SetNumericUpDownControlValue(this.numericUpDown_RedGain, _extendProperty.RedGian);
            SetNumericUpDownControlValue(this.numericUpDown_GreenGain, _extendProperty.GreenGian);
		    SetNumericUpDownControlValue(this.numericUpDown_BlueGain, _extendProperty.BlueGian);
            SetNumericUpDownControlValue(this.numericUpDown_CommomGain, _extendProperty.CommonGain);

            // Setting Checked to a new value raises CheckedChanged, whose handler calls
            // UpdateNormalUI again; that second pass assigns the same value, so no further event
            // follows.
            this.checkBox_IsGain.Checked = _extendProperty.OpenGain;
            this.checkBox_IsOpenDoubleChannel.Checked = _extendProperty.IsOpenDoubleChannel;
        }

        /// <summary>
        /// 设置 普通模式数据
        /// </summary>
        private void GetNormalFromUI()
        {
            // The casts cannot overflow because the designer bounds each field: bit width 1 to 16,
            // gains 0 to 65535, common gain 0 to 3.
            _extendProperty.BitLevel = (ushort)numericUpDown_Gain_bit.Value;

            _extendProperty.RedGian = (ushort)this.numericUpDown_RedGain.Value;
            _extendProperty.GreenGian = (ushort)this.numericUpDown_GreenGain.Value;
            _extendProperty.BlueGian = (ushort)this.numericUpDown_BlueGain.Value;
            _extendProperty.CommonGain = (int)this.numericUpDown_CommomGain.Value;

            _extendProperty.OpenGain = this.checkBox_IsGain.Checked;
            _extendProperty.IsOpenDoubleChannel = this.checkBox_IsOpenDoubleChannel.Checked;
        }

        #endregion

        private void crystalButton_expert_Click(object sender, EventArgs e)
		{
            // Marking the toggle as user-initiated makes UpDateModel read the panel being left
            // into the working copy before the other panel is shown.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);
		}


		/// <summary>
		/// Switching to expert shows the expert panel, labels the button for going back, and on a
		/// user click reads the normal fields and reloads the register groups from them. Switching
		/// to normal hides it, on a click reads the register groups, and always refreshes the
		/// normal fields. Both paths end by storing the mode in the working copy.
		/// </summary>
		private void UpDateModel(bool enable)
		{
            if (_scanBoardProperty == null || _extendProperty == null)
            {
                return;
            }
            _isInitUI = true;
            // When a key is missing from LanguageTable the built-in text is used instead.
            string langStr = "";
			if(enable== true)
			{
				panel_Expert.Visible = true;
				if
					( 
					!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out langStr) 
				) langStr = "普通模式";
				crystalButton_expert.Text = langStr;
                if (_isClick == true)
                {
                    //将普通模式中的值赋给extProperty
                    GetNormalFromUI();
                    UpdateAdvancedUI();
                    _isClick = false;
                }
			}
            else
			{
				panel_Expert.Visible = false;
				if
					( 
					!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out langStr) 
				) langStr = "高级模式";
				crystalButton_expert.Text = langStr;
                if (_isClick == true)
                {
                    GetAdvancedFromUI();
                    _isClick = false;
                }
                UpdateNormalUI();
            }
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
		}

        /// <summary>
        /// Wired to checkBox_IsGain's CheckedChanged; shows or hides the gain fields and reloads
        /// the normal panel from the working copy.
        /// </summary>
        private void checkBox_BlankingOpen2_R_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_IsGain_check();
            UpdateNormalUI();
        }

        /// <summary>
        /// Copies the checkbox state into OpenGain and shows or hides all twelve gain controls
        /// together with it.
        /// </summary>
        private void checkBox_IsGain_check()
        {
            if (checkBox_IsGain.Checked)
            {
                _extendProperty.OpenGain = true;

                label_gain_Bit.Visible = true;
                numericUpDown_Gain_bit.Visible = true;
                label_Gain_16Bit.Visible = true;
                label_redChip.Visible = true;
                numericUpDown_RedGain.Visible = true;
                label_RedGain.Visible = true;
                label_greenChip.Visible = true;
                numericUpDown_GreenGain.Visible = true;
                label_GreenGain.Visible = true;
                label_blueChip.Visible = true;
                numericUpDown_BlueGain.Visible = true;
                label_BlueGain.Visible = true;
            }
            else
            {
                _extendProperty.OpenGain = false;

                label_gain_Bit.Visible = false;
                numericUpDown_Gain_bit.Visible = false;
                label_Gain_16Bit.Visible = false;
                label_redChip.Visible = false;
                numericUpDown_RedGain.Visible = false;
                label_RedGain.Visible = false;
                label_greenChip.Visible = false;
                numericUpDown_GreenGain.Visible = false;
                label_GreenGain.Visible = false;
                label_blueChip.Visible = false;
                numericUpDown_BlueGain.Visible = false;
                label_BlueGain.Visible = false;
            }
        }

        private void numericUpDown_Gain_bit_ValueChanged(object sender, EventArgs e)
        {
            // Each gain handler writes its field into the working copy at once and then rechecks
            // the limits.
            _extendProperty.BitLevel = (ushort)numericUpDown_Gain_bit.Value;
            UpdateCapability();
        }

        /// <summary>
        /// 根据bit更新相应范围值
        /// </summary>
        public void UpdateCapability()
        {
            // For a width of n bits the upper limit is 2^n − 1; with 8 bits the labels read
            // "(0-255)" and any gain above 255 is lowered to 255. Widths 1 to 16 give limits 1 to
            // 65535, the last equal to the fields' designer maximum.
            int bit = (int)numericUpDown_Gain_bit.Value;
            label_RedGain.Text = "(0-" + (Math.Pow(2, bit) - 1).ToString() + ")";
            label_GreenGain.Text = "(0-" + (Math.Pow(2, bit) - 1).ToString() + ")";
            label_BlueGain.Text = "(0-" + (Math.Pow(2, bit) - 1).ToString() + ")";

            // Lowering a field raises its ValueChanged handler, which stores the clamped value and
            // calls this method again; the nesting ends once no field exceeds the limit.
            if (numericUpDown_RedGain.Value > (decimal)(Math.Pow(2, bit) - 1))
            {
                numericUpDown_RedGain.Value = (decimal)(Math.Pow(2, bit) - 1);
            }
            if (numericUpDown_GreenGain.Value > (decimal)(Math.Pow(2, bit) - 1))
            {
                numericUpDown_GreenGain.Value = (decimal)(Math.Pow(2, bit) - 1);
            }
            if (numericUpDown_BlueGain.Value > (decimal)(Math.Pow(2, bit) - 1))
            {
                numericUpDown_BlueGain.Value = (decimal)(Math.Pow(2, bit) - 1);
            }
        }

        private void numericUpDown_RedGain_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.RedGian = (ushort)numericUpDown_RedGain.Value;   
            UpdateCapability();
        }

        private void numericUpDown_GreenGain_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.GreenGian = (ushort)numericUpDown_GreenGain.Value;
            UpdateCapability();   
        }

        private void numericUpDown_BlueGain_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.BlueGian = (ushort)numericUpDown_BlueGain.Value;
            UpdateCapability();
        }

        /// <summary>
        /// Outside UpDateModel, relabels the mode button from the expert panel's visibility
        /// whenever the button text changes.
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            if (_isInitUI)
            {
                return;
            }
            string langStr = "高级模式";
            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out langStr))
                    langStr = "普通模式";
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out langStr))
                    langStr = "高级模式";
            }
            crystalButton_expert.Text = langStr;
        }

        /// <summary>
        /// On OK, resets the working copy's registers, restores the cached timings, publishes the
        /// copy as the stored chip property and refreshes only the panel now visible. Cancel leaves
        /// everything unchanged.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            //弹出框提示:恢复默认值？
            string str = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult result = CustomMessageBox.ShowCustomMessageBox
                (ParentForm, str, "", MessageBoxButtons.OKCancel, MessageBoxIconType.PROMPT);
            if (result == DialogResult.OK)
            {
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanBdPropData();
                //赋值到属性
                _scanBoardProperty.ChipPropey = _extendProperty;
                _extendProperty.CopyTo((ScanBdProp.ChipPropey as ChipGS8208RGBVExtendProperty));
                
                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateNormalUI();
                }
            }
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }
            // Saving first makes the bytes sent match what ScanBdProp now reports.
            SaveDataParam();
            byte[] group1 = _extendProperty.GetFirstGroupBytes();
            byte[] group2 = _extendProperty.GetSecondGroupBytes();
            byte[] group3 = _extendProperty.GetThirdGroupBytes();
            string langStr = "";
            // Groups go out in a fixed order and the method stops at the first failure with an
            // error box, so earlier groups may already be written; the success box appears only
            // after all three succeed.
            if (!SendSynchronizeCmd(0x0200008D, group1))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out langStr))
                    langStr = "发送失败！";
                CustomMessageBox.ShowCustomMessageBox(ParentForm, langStr, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                return;
            }

            if (!SendSynchronizeCmd(0x020000EA, group2))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out langStr))
                    langStr = "发送失败！";
                CustomMessageBox.ShowCustomMessageBox(ParentForm, langStr, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                return;
            }
            if (!SendSynchronizeCmd(0x02000071, group3))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out langStr))
                    langStr = "发送失败！";
                CustomMessageBox.ShowCustomMessageBox(ParentForm, langStr, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                return;
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out langStr))
                    langStr = "发送成功！";
                CustomMessageBox.ShowCustomMessageBox(ParentForm, langStr, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
            }

        }

        /// <summary>
        /// Sends one broadcast write and blocks the calling thread until the completion callback
        /// runs or 5000 ms pass. The 32-bit address is split into high and low 16-bit halves:
        /// 0x0200008D becomes 0x0200 and 0x008D.
        /// </summary>
        private bool SendSynchronizeCmd(UInt32 address, byte[] data)
        {
            bool isSuccess = false;
            AutoResetEvent are = new AutoResetEvent(false);

            PackageRequestWriteData sendCmd = new PackageRequestWriteData(
                SelectedPortName,
                0xFE,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                0x01,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                (ushort)(address >> 16),
                (UInt16)address,
                0x00,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                null,
                false,
                data,
                data.Length,
                null,
            (object sender, CompletePackageRequestEventArgs obj) =>
            {
                isSuccess = false;

                // A request counts as successful if any one of the ack code, communication result
                // or package result reports success.
                if (obj.Request.AckCode == (byte)PackageResults.ok || obj.Request.CommResult == CommResults.SUCCESS
                    || obj.Request.PackResult == PackageResults.ok)
                {
                    isSuccess = true;
                }
                are.Set();
            });
            // A request the proxy refuses returns false at once, without waiting.
            if (!ServerProxy.SendRequestWriteData(sendCmd))
            {
                return false;
            }
            // On timeout false is returned even if the callback arrives later; otherwise
            // isSuccess, captured by the lambda, is read only after the callback has set the
            // event.
            if (!are.WaitOne(5000))
            {
                return false;
            }
            return isSuccess;
        }



    }//end calss
}//end namespace
