/*
 * Serves as the settings panel for the HS3257 chip's extended registers and is exported through
 * MEF as a UC_ChipExtendBase. Register values live in one ChipHS3257RGBVExtendProperty that the
 * host supplies through ScanBdProp. A normal view edits the red, green and blue current gains, and
 * an expert view edits four groups of raw register bytes; the property is the common store both
 * views read from and write back to. The send button saves the visible view into the property and
 * writes the four groups to the hardware. Bad-pixel removal runs as a chain of writes, with each
 * next write started from RequestComplete once the previous reply arrives.
 */
using Nova.Control;
using Nova.Drawing;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Nova.IO.Port;
using Nova.Windows.Forms;
using System.Diagnostics;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_HS3257Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Reported to the base class as a fixed library version of 0.
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Reading this property attaches the current extended property to the scan-board property
        /// first, so callers always get a scan-board object whose ChipPropey is the object this
        /// control edits.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                _scanBoardProperty.ChipPropey = _extendProperty;
                return _scanBoardProperty;
            }
            // Only a ChipHS3257RGBVExtendProperty is adopted, by reference, and refreshed from the
            // incoming board settings; for any other chip property type the old extended property
            // stays in place, but the board object is still replaced.
            set
            {
                if (value.ChipPropey is ChipHS3257RGBVExtendProperty)
                {
                    ChipHS3257RGBVExtendProperty property = value.ChipPropey as ChipHS3257RGBVExtendProperty;
                    _extendProperty = property;
                    _extendProperty.UpdateParamer(value);

                    // Keeps a reference to the board's red table, which the gamma sending code
                    // later sends to all three colours.
                    _gammaTable = value.RedGammaTable;
                }

                _scanBoardProperty = value;
            }
        }

        /// <summary>
        /// Shared state for every view and every send; edits reach the hardware only after they are
        /// copied into this object.
        /// </summary>
        private ChipHS3257RGBVExtendProperty _extendProperty = new ChipHS3257RGBVExtendProperty();
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// Set only by the mode button, so UpDateModel knows it must first read back the controls
        /// of the view being left.
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// Starts as a 512-byte buffer and is replaced by the board's red table or by the custom
        /// gamma dialog's result.
        /// </summary>
        private byte[] _gammaTable = new byte[512];

        public UC_HS3257Extend()
        {
            InitializeComponent();

            // ChipType is assigned after InitializeComponent, so the designer cannot overwrite it.
            this.ChipType = ChipType.Chip_HS3257;
        }

        #region Events

        private void UC_FM6353Extend_Load(object sender, EventArgs e)
        {
            // Both views are filled on load, whatever the current mode, so switching modes later
            // shows values without another read.
            InitCurrentGain(_extendProperty);

            UpdateAdvancedUI(_extendProperty);
        }

        #endregion

        #region Methods
        /// <summary>
        /// The visible panel decides which view is read, so edits in the hidden view are not picked
        /// up here. IsAdvancedMode is set to match, the property is refreshed from the board
        /// settings, and the result is then copied into the board's own chip property object.
        /// </summary>
        public override void SaveDataParam()
        {
            if (panel_expert.Visible)
            {
                GetAdvancedFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetOrdinaryFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = false;
            }
            _extendProperty.UpdateParamer(_scanBoardProperty);
            _extendProperty.CopyTo(_scanBoardProperty.ChipPropey);
        }

        /// <summary>
        /// Returns without changes if the property or any of its three colour sub-properties is
        /// null. Otherwise it gives the gain control its step information before the gains, so the
        /// values are interpreted with the right steps.
        /// </summary>
        private void InitCurrentGain(ChipHS3257RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || (extendProperty.RedProperty == null || extendProperty.GreenProperty == null || extendProperty.BlueProperty == null))
            {
                return;
            }

            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// Besides the gains, this sets the bad-pixel button and its warning label from the
        /// checkbox, so the normal view reopens in a consistent state.
        /// </summary>
        private void UpdateNormalUI(ChipHS3257RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || (extendProperty.RedProperty == null || extendProperty.GreenProperty == null || extendProperty.BlueProperty == null))
            {
                return;
            }

            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// Splits the property into its four register groups and shows each group in the matching
        /// expert control, first to fourth.
        /// </summary>
        private void UpdateAdvancedUI(ChipHS3257RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || (extendProperty.RedProperty == null || extendProperty.GreenProperty == null || extendProperty.BlueProperty == null))
            {
                return;
            }
            byte[] firstGroupArr = extendProperty.GetFirstGroupBytes();
            byte[] secondGroupArr = extendProperty.GetSecondGroupBytes();
            byte[] thirdGroupArr = extendProperty.GetThirdGroupBytes();
            byte[] fouthGroupArr = extendProperty.GetFourthGroupBytes();
            UC_ChipExtendGlobalRegFirst.UpdataRegValue(firstGroupArr);
            UC_ChipExtendGlobalRegSecond.UpdataRegValue(secondGroupArr);
            UC_ChipExtendGlobalRegThird.UpdataRegValue(thirdGroupArr);
            UC_ChipExtendGlobalRegFourth.UpdataRegValue(fouthGroupArr);
        }

        /// <summary>
        /// Copies only the three current gains back; all other register values are left as they
        /// are.
        /// </summary>
        private void GetOrdinaryFromUI(ChipHS3257RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || (extendProperty.RedProperty == null || extendProperty.GreenProperty == null || extendProperty.BlueProperty == null))
            {
                return;
            }

            int red, green, blue;
            uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            extendProperty.RedGain = red;
            extendProperty.GreenGain = green;
            extendProperty.BlueGain = blue;

        }

        /// <summary>
        /// Inverse of UpdateAdvancedUI: each expert control's bytes are parsed back into the
        /// property in the same group order.
        /// </summary>
        private void GetAdvancedFromUI(ChipHS3257RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || (extendProperty.RedProperty == null || extendProperty.GreenProperty == null || extendProperty.BlueProperty == null))
            {
                return;
            }

            byte[] firstGroupArr = UC_ChipExtendGlobalRegFirst.GetRegValue();
            byte[] secondGroupArr = UC_ChipExtendGlobalRegSecond.GetRegValue();
            byte[] thirdGroupArr = UC_ChipExtendGlobalRegThird.GetRegValue();
            byte[] fouthGroupArr = UC_ChipExtendGlobalRegFourth.GetRegValue();

            extendProperty.FromFirstGroupBytes(firstGroupArr);
            extendProperty.FromSecondGroupBytes(secondGroupArr);
            extendProperty.FromThirdGroupBytes(thirdGroupArr);
            extendProperty.FromFourthGroupBytes(fouthGroupArr);
        }

        /// <summary>
        /// Toggles the stored mode and lets UpDateModel swap the panels and carry edits over.
        /// </summary>
        private void CrystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;

            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// The argument is the mode to show: true shows the expert panel. When triggered by a
        /// click, the controls of the mode being left are read into the property before the new
        /// mode is filled. Gains edited in normal view therefore show up in the register groups,
        /// and register edits carry back to the gains.
        /// </summary>
        private void UpDateModel(bool enable)
        {
            if (_scanBoardProperty == null || _extendProperty == null)
            {
                return;
            }

            // Refreshes the property from the board settings before the views are read or filled.
            _extendProperty.UpdateParamer(_scanBoardProperty);
            string text = string.Empty;


            // The button caption names the mode a click will switch to, taken from the language
            // table with a built-in fallback.
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", this.LanguageTable, out text))
                {
                    text = "普通模式";
                }
                crystalButton_expert.Text = text;
                panel_expert.Visible = true;

                if (_isClick)
                {
                    GetOrdinaryFromUI(_extendProperty);
                    _isClick = false;
                }
                UpdateAdvancedUI(_extendProperty);
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", this.LanguageTable, out text))
                {
                    text = "高级模式";
                }
                panel_expert.Visible = false;
                crystalButton_expert.Text = text;

                if (_isClick)
                {
                    GetAdvancedFromUI(_extendProperty);
                    _isClick = false;
                }
                UpdateNormalUI(_extendProperty);
            }

            // Set again here so the stored mode is also correct when this method is called without
            // the click handler.
            _extendProperty.IsAdvancedMode = enable;
        }
        /// <summary>
        /// 默认值按钮
        /// </summary>
        /// <param name="sender">向源发送事件的对象</param>
        /// <param name="e">事件数据</param>
        private void CrystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Asks for confirmation; on Cancel nothing changes.
            string strContext = GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult dialogResult = CustomMessageBox.ShowCustomMessageBox(ParentForm, strContext, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (dialogResult == DialogResult.OK)
            {
                // Defaults are only loaded into the property and the visible view; nothing is sent
                // until the send button is used.
                _extendProperty.SetChipRegisterDefaultValue();
                _extendProperty.UpdateParamer(_scanBoardProperty);
                if (panel_expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI(_extendProperty);
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateNormalUI(_extendProperty);
                }
            }

        }

        /// <summary>
        /// 发送扩展的全局寄存器参数
        /// </summary>
        /// <param name="sender">向源发送事件的对象</param>
        /// <param name="e">事件数据</param>
        private void CrystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }
        /// <summary>
        /// 发送扩展的全局数据
        /// </summary>
        private void SendExtendData()
        {
            // Saves first so the bytes sent match what the user sees in the visible view.
            SaveDataParam();
            byte[] firstGroupArr = null;
            byte[] secondGroupArr = null;
            byte[] thirdGroupArr = null;
            byte[] fouthrdGroupArr = null;
            firstGroupArr = _extendProperty.GetFirstGroupBytes();
            secondGroupArr = _extendProperty.GetSecondGroupBytes();
            thirdGroupArr = _extendProperty.GetThirdGroupBytes();
            fouthrdGroupArr = _extendProperty.GetFourthGroupBytes();

            // The four groups go to four register addresses one after another, without waiting for
            // replies. RequestComplete shows the success message only for the fourth tag, so a
            // failure on any group still shows the error dialog.
            SendRegDataToHW(0x0200008D, firstGroupArr, "WriteRegistor_1");
            SendRegDataToHW(0x020000EA, secondGroupArr, "WriteRegistor_2");
            SendRegDataToHW(0x02000071, thirdGroupArr, "WriteRegistor_3");
            SendRegDataToHW(0x020000F5, fouthrdGroupArr, "WriteRegistor_4");
        }

        /// <summary>
        /// 发送伽玛表
        /// </summary>
        private void SendGammaTable()
        {
            // A null or empty table means there is nothing to send.
            if (_gammaTable == null || _gammaTable.Length == 0)
            {
                return;
            }

            // The same table is written to all three temporary files, so red, green and blue
            // receive identical gamma data.
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);

            // Each colour is written as a file request broadcast to every sender, port and scan
            // board; replies come back through CompleteRequestDealing.
            PackageRequestWriteFile requestPack = TGProtocolParser.SetRedGammaTable(
                this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetGammaTable",
                false,
                ConstValue.TEMP_GAMMA_FILE, 0, null, CompleteRequestDealing);
            this.ServerProxy.SendRequestWriteFile(requestPack);

            requestPack = TGProtocolParser.SetGreenGammaTable(
                this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetGreenGammaTable",
                false,
                ConstValue.TEMP_GREEN_GAMMA_FILE, 0, null, CompleteRequestDealing);
            this.ServerProxy.SendRequestWriteFile(requestPack);

            requestPack = TGProtocolParser.SetBlueGammaTable(
                this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetBlueGammaTable",
                false,
                ConstValue.TEMP_BLUE_GAMMA_FILE, 0, null, CompleteRequestDealing);
            this.ServerProxy.SendRequestWriteFile(requestPack);
        }

        /// <summary>
        ///  启用去除坏点
        /// </summary>
        /// <param name="sender">向源发送事件的对象</param>
        /// <param name="e">事件数据</param>
        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            // The flag is set through ScanBdProp, whose getter re-attaches the extended property
            // to the board object.
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            // Turning the feature off writes the first register group straight away; turning it on
            // only enables the button, and the removal waits for that button.
            if (!checkBox_SetConfig.Checked)
            {
                //取消去除坏点功能才发送数据
                byte[] firstGroupArr = _extendProperty.GetFirstGroupBytes();
                SendRegDataToHW(0x0200008D, firstGroupArr, "SetStarSwipPointEnable");
            }
        }

        /// <summary>
        /// 去除坏点
        /// </summary>
        /// <param name="sender">向源发送事件的对象</param>
        /// <param name="e">事件数据</param>
        private void CrystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // Disabled until RequestComplete ends the chain, either on success of the final step
            // or on any failure, so the sequence cannot be started twice.
            crystalButton_SetConfig.Enabled = false;
            //启用去坏点功能才发送数据
            byte[] firstGroupArr = _extendProperty.GetFirstGroupBytes();
            // Sent with the same tag as the disable path. Because the checkbox is checked here,
            // RequestComplete goes on to the next step instead of showing the cancel message.
            SendRegDataToHW(0x0200008D, firstGroupArr, "SetStarSwipPointEnable");

        }

        /// <summary>
        /// Opens the custom gamma dialog on the red table. Only on OK is the result kept and copied
        /// into all three colour tables, for as many bytes as the returned table holds.
        /// </summary>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            using (Frm_SetCustomGammaTable frmSet = new Frm_SetCustomGammaTable())
            {
                frmSet.StartPosition = FormStartPosition.CenterScreen;
                frmSet.GammaTable = _scanBoardProperty.RedGammaTable;
                frmSet.ScanBoardProp = this._scanBoardProperty;
                frmSet.IsEnable = true;
                DialogResult runResult = frmSet.ShowDialog();
                if (runResult != DialogResult.OK)
                {
                    return;
                }
                _gammaTable = frmSet.GammaTable;
                Array.Copy(_gammaTable, _scanBoardProperty.RedGammaTable, _gammaTable.Length);
                Array.Copy(_gammaTable, _scanBoardProperty.GreenGammaTable, _gammaTable.Length);
                Array.Copy(_gammaTable, _scanBoardProperty.BlueGammaTable, _gammaTable.Length);
                // Paired with the copied tables, this marks the gamma value as 255 for the board
                // settings.
                _scanBoardProperty.GammaValue = 255;
            }
        }

        /// <summary>
        /// 当通讯完成时调用，处理讯息结果
        /// </summary>
        /// <param name="packageRes">讯息结果</param>
        /// <param name="comRes">通讯结果。如果通讯成功的被接收和处理则为SUCCESSFUL</param>
        /// <param name="ackType">应答码</param>
        /// <param name="strTag">返回消息Tag</param>
        protected override void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag)
        {
            // Exceptions are caught and written to debug output, so a failure in a reply handler
            // never reaches the caller.
            try
            {
                // Replies may arrive off the UI thread; in that case the call is re-posted with
                // Invoke and the UI work is done in the nested call.
                if (InvokeRequired == false)
                {
                    string text = string.Empty;
                    // Success needs all three results to be OK; the tag then chooses the next
                    // step.
                    if (ackType == AckResults.OK && comRes == CommResults.Ok && packageRes == PackageResults.ok)
                    {
                        // Last step of the removal chain: report success and re-enable the button
                        // while the feature is still on.
                        if (strTag == "SendRemoveDeadPixels")
                        {

                            if (!CustomTransform.GetLanguageString("SetDataSuccessd", this.LanguageTable, out text))
                            {
                                text = "去除成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
                        }
                        else if (strTag == "SetStarSwipPointEnable")
                        {
                            // The same tag serves both checkbox paths: unchecked means the cancel
                            // write succeeded, checked means removal continues with the first mode
                            // write.
                            if (!checkBox_SetConfig.Checked)
                            {
                                if (!CustomTransform.GetLanguageString("SetFunSuccessed", this.LanguageTable, out text))
                                {
                                    text = "取消去除坏点功能成功！";
                                }
                                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                            }
                            else
                            {
                                //发去坏点方式1
                                SendRegDataToHW(0x020000FC, new byte[1] { 0 }, "SendRemovePointPixels1");
                            }
                        }
                        else if (strTag == "SendRemovePointPixels1")
                        {
                            // After a short delay, mode value 5 is written with an empty tag, so
                            // its reply matches no branch and shows nothing on success. The
                            // removal command follows at once, and its reply ends the chain.
                            CustomTransform.Delay(50, 5);
                            //发去坏点方式2
                            SendRegDataToHW(0x020000FC, new byte[1] { 5 }, "");
                            //发送去坏点命令
                            SendRegDataToHW(0x0100009E, new byte[1] { 0x02 }, "SendRemoveDeadPixels");
                        }
                        // Not part of the else-if chain; only the fourth register group of a send
                        // reports success.
                        if (strTag == "WriteRegistor_4")
                        {
                            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out text))
                            {
                                text = "发送成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }
                    }
                    else
                    {
                        // Any failed reply, whatever its tag, shows the SetDataFault text and sets
                        // the bad-pixel button back from the checkbox.
                        if (!CustomTransform.GetLanguageString("SetDataFault", this.LanguageTable, out text))
                        {
                            text = "去除失败！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
                    }
                }
                else
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.RequestComplete(packageRes, comRes, ackType, strTag);
                    });
                    return;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("发送去坏点过程出现异常" + ex.ToString());
            }
        }
       #endregion
    }
}
