/*
 * Handles the advanced half of a chip settings control: it shows 48 extended register bytes as
 * two-digit hex text boxes and reads them back, switches between the ordinary and advanced tabs,
 * picks a red gamma table from preset files A to D or from a manual dialog, and ties the R, G and
 * B gain sliders to percentage text boxes. Switching tabs reads the page being left into
 * _extendProperty before filling the page being shown, so both pages share that object as their
 * state. Sending first writes _gammaTable to a temporary file and sends it as a broadcast
 * write-file request. The register group and bad-point data go out only from that request's
 * completion callback. The chosen preset button is tracked in _popButton, and its table in
 * _gammaTable, which is also assigned to _scanBdProp.RedGammaTable.
 */
extern alias UI276;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Nova.IO.Port;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;
using Frm_SetGammaTable = UI276::SyveTra.GigabitSystem.UI.Frm_SetGammaTable;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MBI5850Extend : UC_ChipExtendBase
    {
        #region 方法
        /// <summary>
        /// 初始化扩展UI界面并显示
        /// </summary>
        /// <param name="extendProperty">芯片类</param>
        private void InitialSeniorUI(ChipMBI5850RGBVExtendProperty extendProperty)
        {
            // Either missing object leaves every text box as it was, so the page keeps whatever it
            // showed before.
            if (extendProperty == null || extendProperty.ChipMBI5850ExtendProperty == null)
            {
                return;
            }
            // The byte layout below must match GetSeniorUI index for index: bytes 0 to 11 are six
            // global registers, each a low byte at the even index and a high byte at the odd one;
            // then come six 6-byte groups for R1, R2, G1, G2, B1 and B2, each holding three
            // low/high pairs (12 + 6 × 6 = 48).
            byte[] byteValue = extendProperty.ChipMBI5850ExtendProperty.GetSendMBI5850ExtendValue();
            // Any length other than 48 is ignored rather than partly shown, so the fixed indexes
            // below can never run past the array.
            if (byteValue == null || byteValue.Length != 48)
            {
                return;
            }
            //Global
            this.textBox_Global_Register1_Low.Text = byteValue[0].ToString("X2");
            // "X2" always gives two upper-case digits, for example 10 becomes "0A", which keeps
            // each box within the two-character limit that textBox_Validating enforces.
            this.textBox_Global_Register1_High.Text = byteValue[1].ToString("X2");
            this.textBox_Global_Register2_Low.Text = byteValue[2].ToString("X2");
            this.textBox_Global_Register2_High.Text = byteValue[3].ToString("X2");
            this.textBox_Global_Register3_Low.Text = byteValue[4].ToString("X2");
            this.textBox_Global_Register3_high.Text = byteValue[5].ToString("X2");
            this.textBox_Global_Register4_Low.Text = byteValue[6].ToString("X2");
            this.textBox_Global_Register4_High.Text = byteValue[7].ToString("X2");
            this.textBox_Global_Register5_Low.Text = byteValue[8].ToString("X2");
            this.textBox_Global_Register5_High.Text = byteValue[9].ToString("X2");
            this.textBox_Global_Register6_Low.Text = byteValue[10].ToString("X2");
            this.textBox_Global_Register6_high.Text = byteValue[11].ToString("X2");
            //R1_
            this.textBox_R1_Register1_Low.Text = byteValue[12].ToString("X2");
            this.textBox_R1_Register1_High.Text = byteValue[13].ToString("X2");
            this.textBox_R1_Register2_Low.Text = byteValue[14].ToString("X2");
            this.textBox_R1_Register2_High.Text = byteValue[15].ToString("X2");
            this.textBox_R1_Register3_Low.Text = byteValue[16].ToString("X2");
            this.textBox_R1_Register3_High.Text = byteValue[17].ToString("X2");
            //R2
            this.textBox_R2_Register1_Low.Text = byteValue[18].ToString("X2");
            this.textBox_R2_Register1_High.Text = byteValue[19].ToString("X2");
            this.textBox_R2_Register2_Low.Text = byteValue[20].ToString("X2");
            this.textBox_R2_Register2_High.Text = byteValue[21].ToString("X2");
            this.textBox_R2_Register3_Low.Text = byteValue[22].ToString("X2");
            this.textBox_R2_Register3_High.Text = byteValue[23].ToString("X2");
            //G1
            this.textBox_G1_Register1_Low.Text = byteValue[24].ToString("X2");
            this.textBox_G1_Register1_High.Text = byteValue[25].ToString("X2");
            this.textBox_G1_Register2_Low.Text = byteValue[26].ToString("X2");
            this.textBox_G1_Register2_High.Text = byteValue[27].ToString("X2");
            this.textBox_G1_Register3_Low.Text = byteValue[28].ToString("X2");
            this.textBox_G1_Register3_High.Text = byteValue[29].ToString("X2");
            //G2
            this.textBox_G2_Register1_Low.Text = byteValue[30].ToString("X2");
            this.textBox_G2_Register1_High.Text = byteValue[31].ToString("X2");
            this.textBox_G2_Register2_Low.Text = byteValue[32].ToString("X2");
            this.textBox_G2_Register2_High.Text = byteValue[33].ToString("X2");
            this.textBox_G2_Register3_Low.Text = byteValue[34].ToString("X2");
            this.textBox_G2_Register3_High.Text = byteValue[35].ToString("X2");
            //B1
            this.textBox_B1_Register1_Low.Text = byteValue[36].ToString("X2");
            this.textBox_B1_Register1_High.Text = byteValue[37].ToString("X2");
            this.textBox_B1_Register2_Low.Text = byteValue[38].ToString("X2");
            this.textBox_B1_Register2_High.Text = byteValue[39].ToString("X2");
            this.textBox_B1_Register3_Low.Text = byteValue[40].ToString("X2");
            this.textBox_B1_Register3_High.Text = byteValue[41].ToString("X2");
            //B2
            this.textBox_B2_Register1_Low.Text = byteValue[42].ToString("X2");
            this.textBox_B2_Register1_High.Text = byteValue[43].ToString("X2");
            this.textBox_B2_Register2_Low.Text = byteValue[44].ToString("X2");
            this.textBox_B2_Register2_High.Text = byteValue[45].ToString("X2");
            this.textBox_B2_Register3_Low.Text = byteValue[46].ToString("X2");
            this.textBox_B2_Register3_High.Text = byteValue[47].ToString("X2");
        }
        /// <summary>
        /// 获取扩展区数据
        /// </summary>
        /// <param name="extendProperty">芯片参数类</param>
        private void GetSeniorUI(ChipMBI5850RGBVExtendProperty extendProperty)
        {
            // Without the target object the text boxes are not parsed at all and nothing is
            // stored.
            if (extendProperty == null || extendProperty.ChipMBI5850ExtendProperty == null)
            {
                return;
            }
            // A fresh 48-byte buffer is filled from the boxes and handed over whole; the indexes
            // mirror those used in InitialSeniorUI, so a box moved in one method must move in the
            // other.
            byte[] byteValue = new byte[48];
            //Global
            byteValue[0] = Convert.ToByte(this.textBox_Global_Register1_Low.Text, 16);
            // Convert.ToByte with base 16 throws on text that is not hex. Then
            // SetMBI5850ExtendFromRead is never reached, so the stored values stay as they were
            // and the exception leaves this method.
            byteValue[1] = Convert.ToByte(this.textBox_Global_Register1_High.Text, 16);
            byteValue[2] = Convert.ToByte(this.textBox_Global_Register2_Low.Text, 16);
            byteValue[3] = Convert.ToByte(this.textBox_Global_Register2_High.Text, 16);
            byteValue[4] = Convert.ToByte(this.textBox_Global_Register3_Low.Text, 16);
            byteValue[5] = Convert.ToByte(this.textBox_Global_Register3_high.Text, 16);
            byteValue[6] = Convert.ToByte(this.textBox_Global_Register4_Low.Text, 16);
            byteValue[7] = Convert.ToByte(this.textBox_Global_Register4_High.Text, 16);
            byteValue[8] = Convert.ToByte(this.textBox_Global_Register5_Low.Text, 16);
            byteValue[9] = Convert.ToByte(this.textBox_Global_Register5_High.Text, 16);
            byteValue[10] = Convert.ToByte(this.textBox_Global_Register6_Low.Text, 16);
            byteValue[11] = Convert.ToByte(this.textBox_Global_Register6_high.Text, 16);
            //R1_
            byteValue[12] = Convert.ToByte(this.textBox_R1_Register1_Low.Text, 16);
            byteValue[13] = Convert.ToByte(this.textBox_R1_Register1_High.Text, 16);
            byteValue[14] = Convert.ToByte(this.textBox_R1_Register2_Low.Text, 16);
            byteValue[15] = Convert.ToByte(this.textBox_R1_Register2_High.Text, 16);
            byteValue[16] = Convert.ToByte(this.textBox_R1_Register3_Low.Text, 16);
            byteValue[17] = Convert.ToByte(this.textBox_R1_Register3_High.Text, 16);
            //R2
            byteValue[18] = Convert.ToByte(this.textBox_R2_Register1_Low.Text, 16);
            byteValue[19] = Convert.ToByte(this.textBox_R2_Register1_High.Text, 16);
            byteValue[20] = Convert.ToByte(this.textBox_R2_Register2_Low.Text, 16);
            byteValue[21] = Convert.ToByte(this.textBox_R2_Register2_High.Text, 16);
            byteValue[22] = Convert.ToByte(this.textBox_R2_Register3_Low.Text, 16);
            byteValue[23] = Convert.ToByte(this.textBox_R2_Register3_High.Text, 16);
            //G1
            byteValue[24] = Convert.ToByte(this.textBox_G1_Register1_Low.Text, 16);
            byteValue[25] = Convert.ToByte(this.textBox_G1_Register1_High.Text, 16);
            byteValue[26] = Convert.ToByte(this.textBox_G1_Register2_Low.Text, 16);
            byteValue[27] = Convert.ToByte(this.textBox_G1_Register2_High.Text, 16);
            byteValue[28] = Convert.ToByte(this.textBox_G1_Register3_Low.Text, 16);
            byteValue[29] = Convert.ToByte(this.textBox_G1_Register3_High.Text, 16);

            //G2
            byteValue[30] = Convert.ToByte(this.textBox_G2_Register1_Low.Text, 16);
            byteValue[31] = Convert.ToByte(this.textBox_G2_Register1_High.Text, 16);
            byteValue[32] = Convert.ToByte(this.textBox_G2_Register2_Low.Text, 16);
            byteValue[33] = Convert.ToByte(this.textBox_G2_Register2_High.Text, 16);
            byteValue[34] = Convert.ToByte(this.textBox_G2_Register3_Low.Text, 16);
            byteValue[35] = Convert.ToByte(this.textBox_G2_Register3_High.Text, 16);
            //B1
            byteValue[36] = Convert.ToByte(this.textBox_B1_Register1_Low.Text, 16);
            byteValue[37] = Convert.ToByte(this.textBox_B1_Register1_High.Text, 16);
            byteValue[38] = Convert.ToByte(this.textBox_B1_Register2_Low.Text, 16);
            byteValue[39] = Convert.ToByte(this.textBox_B1_Register2_High.Text, 16);
            byteValue[40] = Convert.ToByte(this.textBox_B1_Register3_Low.Text, 16);
            byteValue[41] = Convert.ToByte(this.textBox_B1_Register3_High.Text, 16);
            //B2
            byteValue[42] = Convert.ToByte(this.textBox_B2_Register1_Low.Text, 16);
            byteValue[43] = Convert.ToByte(this.textBox_B2_Register1_High.Text, 16);
            byteValue[44] = Convert.ToByte(this.textBox_B2_Register2_Low.Text, 16);
            byteValue[45] = Convert.ToByte(this.textBox_B2_Register2_High.Text, 16);
            byteValue[46] = Convert.ToByte(this.textBox_B2_Register3_Low.Text, 16);
            byteValue[47] = Convert.ToByte(this.textBox_B2_Register3_High.Text, 16);

            // The chip property object receives all 48 bytes at once, in the same layout that
            // GetSendMBI5850ExtendValue supplies to InitialSeniorUI.
            extendProperty.ChipMBI5850ExtendProperty.SetMBI5850ExtendFromRead(byteValue);
        }
        #endregion
        #region 事件
        /// <summary>
        /// 文本框校验
        /// </summary>
        private void textBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The same handler can serve every hex box, because it works only on the sender's
            // text.
            var tb = (TextBox)sender;
            // The length is checked before trimming, so three or more characters are rejected even
            // when some of them are spaces.
            if (tb.Text.Length > 2)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, _str_InputDataFormat, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                // Setting Cancel keeps focus in the box until it holds a valid value.
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // On success the text is rewritten in canonical form, so "a" becomes "0A" and
                    // "ff" becomes "FF".
                    byte temp = Convert.ToByte(tb.Text.Trim(), 16);
                    tb.Text = temp.ToString("X2");
                }
                catch (Exception)
                {
                    // Text that Convert cannot read as a base-16 byte lands here and gets the same
                    // message as over-long text.
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, _str_InputDataFormat, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// 简单模式与高级模式的切换
        /// </summary>
        private void crystalButton_AdvanceMode_Click(object sender, EventArgs e)
        {
            // Index 0 is the ordinary page. Each branch saves the page being left into
            // _extendProperty first and then fills the other page from it, so edits carry over
            // between modes. If GetSeniorUI throws on bad hex, the tab does not change.
            if (this.tabControl.SelectedIndex == 0)
            {
                this.GetOrdinaryUI(_extendProperty);
                this.tabControl.SelectedIndex = 1;
                // The button caption names the mode the user can switch to, not the one now shown.
                this.crystalButton_Advance.Text = _str_OrdinaryMode;
                this.InitialSeniorUI(_extendProperty);
            }
            else
            {
                this.GetSeniorUI(_extendProperty);
                this.tabControl.SelectedIndex = 0;
                this.crystalButton_Advance.Text = _str_SeniorMode;
                this.InitialOrdinaryUI(_extendProperty);
            }
        }
        /// <summary>
        /// (高级模式)发送数据
        /// </summary>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            // SaveDataParam runs before the gamma table is written, so anything it gathers is in
            // place before either request is built.
            SaveDataParam();
            // The gamma table reaches the hardware only through a file, so a failed write stops
            // the whole send and nothing is sent.
            if (!this.SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE))
            {
                ShowCustonMessageBox(_str_SendFailed, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            // The request is addressed to the broadcast sender, port and scan-board addresses.
            // SendExtendData runs from its completion callback, so the register data goes out only
            // after the gamma file request has completed.
            PackageRequestWriteFile packageRequest = TGProtocol.TGProtocolParser.SetRedGammaTable(base.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRedGammaTable", false, ConstValue.TEMP_GAMMA_FILE, 0, null, (object s, CompletePackageRequestEventArgs eee) =>
            {
                //写gamma文件成功并写进卡之后再发送校正，增亮等数据
                this.SendExtendData();
            });
            //写gamma文件成功
            base.ServerProxy.SendRequestWriteFile(packageRequest);
        }
        /// <summary>
        /// Writes the table bytes as they are to fileName and returns true, or returns false for a
        /// null table or for any exception during the write.
        /// </summary>
        private bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            if (gammaTable == null)
                return false;
            FileStream fs = null;
            try
            {
                // Creates the target folder on demand, so the first save on a new machine does not
                // fail for a missing directory.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                // FileMode.Create truncates an existing file, so each send replaces the previous
                // temporary table completely. FileShare.None keeps other readers out during the
                // write.
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fs.Write(gammaTable, 0, gammaTable.Length);
                fs.Close();
                return true;
            }
            catch (Exception)
            {
                // The stream is closed on failure too, so a half-written file is not left locked.
                if (fs != null)
                {
                    fs.Close();
                }
                return false;
            }
        }
        /// <summary>
        /// 发送扩展区数据
        /// </summary>
        private void SendExtendData()
        {
            //写扩展区数据
            byte[] sendGroupByteArr = _extendProperty.GetSpecialGroupBytes();
            // An empty or missing group ends the method early, which also skips the bad-point data
            // below.
            if (sendGroupByteArr == null || sendGroupByteArr.Length == 0)
            {
                return;
            }

            //下发至TG卡指定管脚
            PackageRequestWriteData setMBI5850RegAddress = TGProtocol.TGProtocolParser.Set5359RegAddress(base.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, _str_Tag_SetConfigRegister, false, sendGroupByteArr, null, new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));
            base.ServerProxy.SendRequestWriteData(setMBI5850RegAddress);

            //发送消检坏点数据
            byte[] removeBadPointData = this.GetRemoveBadPointData();
            if (removeBadPointData != null && removeBadPointData.Length != 0)
            {
                // Written to a fixed register address through the base class helper, and only when
                // there is data to write.
                base.SendRegDataToHW(0x1B0003D0, removeBadPointData, "");
            }
        }
        /// <summary>
        /// 发送校正参数完成
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // A request counts as successful only when all three are true: the acknowledgement
            // code is 0, communication succeeded and the package result is ok.
            if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Succeed
                && e.Request.PackResult == PackageResults.ok)
            {
                // Success is announced only for the config-register request, so other successful
                // requests that reach this handler stay silent.
                if (e.Request.Tag == _str_Tag_SetConfigRegister)//SetMBI5850RegAddress
                {
                    ShowCustonMessageBox(_str_SendSuccesed, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
            else
            {
                // Any failure shows the failure message, whatever the request's tag.
                ShowCustonMessageBox(_str_SendFailed, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }
        /// <summary>
        /// Shows the message on the UI thread from any thread. Request completion handlers call it,
        /// and WinForms controls must be touched only from the thread that created them.
        /// </summary>
        public void ShowCustonMessageBox(string defineMsg, string sTitle = "", MessageBoxButtons Button = MessageBoxButtons.OK, MessageBoxIconType iconType = MessageBoxIconType.Information)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the user closes the message box.
                this.Invoke(new MethodInvoker(() =>
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, defineMsg, sTitle, Button, iconType);
                }));
            }
            else
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, defineMsg, sTitle, Button, iconType);
            }
        }
        /// <summary>
        /// (高级模式)弹出自定义扫描窗口按钮的事件
        /// </summary>
        private void crystalButton_CustomScan_Click(object sender, EventArgs e)
        {
            // The dialog receives ICNumber + 1, the current VLED bytes and the scan type as an
            // int. The using block disposes the form after it closes.
            using (Frm_CustomScan frc = new Frm_CustomScan(ScanBdProp.ICNumber + 1, _extendProperty.ChipMBI5850CustomExtendProperty.GetICVLEDValue(),
                (int)ScanBdProp.StandardLedModuleProp.ScanType))
            {
                frc.ShowInTaskbar = false;
                frc.StartPosition = FormStartPosition.CenterParent;
                frc.UpdateLanguage(base.LanguageFileName, base.ProxyLangName);
                // Only OK stores the edited bytes; cancelling leaves the stored VLED values
                // unchanged.
                if (frc.ShowDialog() == DialogResult.OK)
                {
                    byte[] b = frc.CustomScan;
                    _extendProperty.ChipMBI5850CustomExtendProperty.SetICVLEDValue(b);
                }
            }
        }
        /// <summary>
        /// 初始化OutColr白平衡A，B，C，D，手动设置的按钮状态
        /// </summary>
        private void InitialPopButton()
        {
            // Without scan-board properties no button is highlighted.
            if (_scanBdProp != null)
            {
                byte[] fileGamma = this.GetFileGammaTable(GammaTableInfo.DefaultGAMMANAME);
                //覆盖掉GammaTableInfo.CurrentProcessing属性
                fileGamma = this.GetFileGammaTable(GammaTableInfo.AGAMMANAME);
                // Presets are tried in the order A, B, C, D and the first file whose table matches
                // the current red table is highlighted. If none matches, the manual button is
                // highlighted instead.
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGamma))
                {
                    this.AllowSenderSingleRidge(this.popButton_AType);
                    return;
                }
                fileGamma = this.GetFileGammaTable(GammaTableInfo.BGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGamma))
                {
                    this.AllowSenderSingleRidge(this.popButton_BType);
                    return;
                }
                fileGamma = this.GetFileGammaTable(GammaTableInfo.CGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGamma))
                {
                    this.AllowSenderSingleRidge(this.popButton_CType);
                    return;
                }
                fileGamma = this.GetFileGammaTable(GammaTableInfo.DGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGamma))
                {
                    this.AllowSenderSingleRidge(this.popButton_DType);
                    return;
                }
                this.AllowSenderSingleRidge(this.popButton_ManuallySet);
            }
        }
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            // The preset file is loaded from the common data folder and converted to bytes. The
            // result becomes both _gammaTable and the scan board's red table, so both fields refer
            // to the same array afterwards.
            string fileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.AGAMMANAME;
            int[] tableValueToInt = GammaTableInfo.LoadGammaTableForFile(fileName);
            //覆盖GammaTableInfo.CurrentProcessing属性
            this._gammaTable = GammaTableInfo.GetGammaTableValue(tableValueToInt);
            _scanBdProp.RedGammaTable = _gammaTable;
            this.AllowSenderSingleRidge(this.popButton_AType);
        }
        private void popButton_BType_Click(object sender, EventArgs e)
        {
            // Same steps as preset A, with file B.
            string fileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.BGAMMANAME;
            int[] tableValueToInt = GammaTableInfo.LoadGammaTableForFile(fileName);
            //覆盖GammaTableInfo.CurrentProcessing属性
            this._gammaTable = GammaTableInfo.GetGammaTableValue(tableValueToInt);
            _scanBdProp.RedGammaTable = _gammaTable;
            this.AllowSenderSingleRidge(this.popButton_BType);
        }
        private void popButton_CType_Click(object sender, EventArgs e)
        {
            // Same steps as preset A, with file C.
            string fileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.CGAMMANAME;
            int[] tableValueToInt = GammaTableInfo.LoadGammaTableForFile(fileName);
            //覆盖GammaTableInfo.CurrentProcessing属性
            this._gammaTable = GammaTableInfo.GetGammaTableValue(tableValueToInt);
            _scanBdProp.RedGammaTable = _gammaTable;
            this.AllowSenderSingleRidge(this.popButton_CType);
        }
        private void popButton_DType_Click(object sender, EventArgs e)
        {
            // Same steps as preset A, with file D.
            string fileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.DGAMMANAME;
            int[] tableValueToInt = GammaTableInfo.LoadGammaTableForFile(fileName);
            //覆盖GammaTableInfo.CurrentProcessing属性
            this._gammaTable = GammaTableInfo.GetGammaTableValue(tableValueToInt);
            _scanBdProp.RedGammaTable = _gammaTable;
            this.AllowSenderSingleRidge(this.popButton_DType);
        }
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current _gammaTable. On OK its table replaces both
            // _gammaTable and the scan board's red table.
            using (Frm_SetGammaTable frr = new Frm_SetGammaTable())
            {
                frr.StartPosition = FormStartPosition.CenterScreen;
                frr.UpdateLanguage(base.LanguageFileName, base.ProxyLangName);
                frr.GammaTable = this._gammaTable;
                if (frr.ShowDialog() == DialogResult.OK)
                {
                    this._gammaTable = frr.GammaTable;
                    _scanBdProp.RedGammaTable = _gammaTable;
                    this.AllowSenderSingleRidge(this.popButton_ManuallySet);
                }
                else
                {
                    // On cancel the highlight goes back to the last selected button, if there was
                    // one, so the pressed look matches the table still in use.
                    if (this._popButton != null)
                    {
                        this.AllowSenderSingleRidge(this._popButton);
                    }
                }
            }
        }
        /// <summary>
        /// 设置OutColr白平衡A，B，C，D，手动设置的按钮被按的状态
        /// </summary>
        /// <param name="popButton"></param>
        private void AllowSenderSingleRidge(Nova.Control.Button.PopButton popButton)
        {
            // All five buttons are reset first, so afterwards exactly one of them, the chosen one,
            // has the Escape style.
            this.popButton_AType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            this.popButton_BType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            this.popButton_CType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            this.popButton_DType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;

            popButton.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Escape;
            // _popButton remembers the choice so a cancelled manual dialog can restore it.
            this._popButton = popButton;
        }

        /// <summary>
        /// 屏modle，窗口加载时对窗口中一些部件的初始化
        /// </summary>
        private void UC_MBI5850Extend_Load(object sender, EventArgs e)
        {
            // Copies the red table into the existing _gammaTable buffer, so _gammaTable must
            // already be allocated and the red table must hold at least as many bytes, or
            // Array.Copy throws.
            Array.Copy(_scanBdProp.RedGammaTable, 0, _gammaTable, 0, _gammaTable.Length);
            // The buttons are set only after the copy, and each preset file is compared with the
            // scan board's red table.
            this.InitialPopButton();
            IntialGain();
            this.UpdateLanguage();
            Translate();
        }
        /// <summary>
        /// 将文件中的gamma数据读出，然后转换为byte[]格式
        /// </summary>
        private byte[] GetFileGammaTable(string name)
        {
            // Loads the named file from the common data folder as integers and converts them to
            // the byte form used for _gammaTable and the red table.
            string fileName = ConstValue.COMMONDATA_PATH + name;
            int[] tableValueToInt = GammaTableInfo.LoadGammaTableForFile(fileName);
            byte[] tableValueToByte = GammaTableInfo.GetGammaTableValue(tableValueToInt);
            return tableValueToByte;
        }

        #region 芯片独有参数动态设置
        #region Gain
        /// <summary>
        /// 初始化Gain
        /// </summary>
        private void IntialGain()
        {
            //设置3个滑块的增益范围
            this.hScrollBar_RGain.Maximum = 127;
            // All three sliders share the range 0 to 127, which the range checks below rely on.
            this.hScrollBar_GGain.Maximum = 127;
            this.hScrollBar_BGain.Maximum = 127;

            // The LostFocus handlers are attached here in code, so each call to this method adds
            // another subscription.
            this.floatNumberTextbox_RedGain.LostFocus += new EventHandler(floatNumberTextbox_RedGain_LostFocus);
            this.floatNumberTextbox_GreenGain.LostFocus += new EventHandler(floatNumberTextbox_GreenGain_LostFocus);
            this.floatNumberTextbox_BlueGain.LostFocus += new EventHandler(floatNumberTextbox_BlueGain_LostFocus);

            if (_scanBdProp == null)
            {
                return;
            }
            // ScrollBar.Value throws outside Minimum to Maximum, so a stored gain outside that
            // range leaves the slider at its current position.
            if (_scanBdProp.RedGain >= hScrollBar_RGain.Minimum && _scanBdProp.RedGain <= hScrollBar_RGain.Maximum)
            {
                hScrollBar_RGain.Value = _scanBdProp.RedGain;
                // Calling the scroll handler by hand pushes the value into the text box and the
                // properties. With the sync box checked, each call spreads its value to all three
                // channels, so the last one applied wins.
                hScrollBar_RGain_Scroll(null, null);
            }
            if (_scanBdProp.GreenGain >= hScrollBar_GGain.Minimum && _scanBdProp.GreenGain <= hScrollBar_GGain.Maximum)
            {
                hScrollBar_GGain.Value = _scanBdProp.GreenGain;
                hScrollBar_GGain_Scroll(null, null);
            }
            if (_scanBdProp.BlueGain >= hScrollBar_BGain.Minimum && _scanBdProp.BlueGain <= hScrollBar_BGain.Maximum)
            {
                hScrollBar_BGain.Value = _scanBdProp.BlueGain;
                hScrollBar_BGain_Scroll(null, null);
            }
        }
        /// <summary>
        /// Gain R的滑动条滚动时
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            // With sync on, one slider drives all three channels; otherwise only this channel's
            // text and _scanBdProp gain change.
            int value = hScrollBar_RGain.Value;
            if (this.checkBox_GainSynchronous.Checked)
            {
                SyncGainValue(value);
            }
            else
            {
                this.floatNumberTextbox_RedGain.Text = GetGainProportion((byte)value);
                _scanBdProp.RedGain = value;
            }
        }
        /// <summary>
        /// Gain G的滑动条滚动时
        /// </summary>
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            int value = hScrollBar_GGain.Value;
            if (this.checkBox_GainSynchronous.Checked)
            {
                SyncGainValue(value);
            }
            else
            {
                this.floatNumberTextbox_GreenGain.Text = GetGainProportion((byte)value);
                _scanBdProp.GreenGain = value;
            }
        }
        /// <summary>
        /// GainB的滑动条滚动时
        /// </summary>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            int value = hScrollBar_BGain.Value;
            if (this.checkBox_GainSynchronous.Checked)
            {
                SyncGainValue(value);
            }
            else
            {
                this.floatNumberTextbox_BlueGain.Text = GetGainProportion((byte)value);
                _scanBdProp.BlueGain = value;
            }
        }
        /// <summary>
        /// 同步统一设置Gain值
        /// </summary>
        /// <param name="Value">Gain值</param>
        private void SyncGainValue(int Value)
        {
            // Sets the sliders, the three text boxes, the ScanBdProp gains and the chip's Gain_R,
            // Gain_G and Gain_B together, so all of them hold the same step.
            this.hScrollBar_RGain.Value = Value;
            this.hScrollBar_GGain.Value = Value;
            this.hScrollBar_BGain.Value = Value;
            this.floatNumberTextbox_BlueGain.Text = GetGainProportion((byte)Value);
            this.floatNumberTextbox_GreenGain.Text = GetGainProportion((byte)Value);
            this.floatNumberTextbox_RedGain.Text = GetGainProportion((byte)Value);
            base.ScanBdProp.RedGain = Value;
            base.ScanBdProp.GreenGain = Value;
            base.ScanBdProp.BlueGain = Value;

            // The cast keeps the low byte; slider values up to 127 fit unchanged.
            _extendProperty.ChipMBI5850ExtendProperty.Gain_R = (byte)Value;
            _extendProperty.ChipMBI5850ExtendProperty.Gain_G = (byte)Value;
            _extendProperty.ChipMBI5850ExtendProperty.Gain_B = (byte)Value;
        }
        /// <summary>
        /// Turns a gain step into display text as step × 0.8, with two decimals; for example 50
        /// gives "40.00" and 127 gives "101.60".
        /// </summary>
        private string GetGainProportion(byte gain)
        {
            double value = 0;
            value = gain * 0.8f / 100f * 100f;
            return (value.ToString("F2"));
        }
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // The three gain text boxes share one _textValueIsChanged flag, so a change in one box
            // makes the next LostFocus in any of them re-apply that box's text.
            this._textValueIsChanged = true;
        }
        void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            // The flag is cleared before applying, so one edit is applied only once even if focus
            // leaves the box again.
            if (this._textValueIsChanged)
            {
                this._textValueIsChanged = false;
                this.floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int iGainStep = 0;
            float fResistanceVlaue = 0;
            // The text is mapped to the nearest step; on failure the slider and the stored gain
            // keep their old values.
            if (!GetGainStepBySetting(this.floatNumberTextbox_RedGain.Text, fResistanceVlaue, out iGainStep))
            {
                return;
            }
            this.hScrollBar_RGain.Value = iGainStep;
            // Moving the slider by code raises no Scroll event, so the handler is called directly
            // to update the text and the stored gain.
            hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, iGainStep));
        }
        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            this._textValueIsChanged = true;
        }
        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int iGainStep = 0;
            float fResistanceVlaue = 0;
            // Same path as the red channel, for green.
            if (!GetGainStepBySetting(this.floatNumberTextbox_GreenGain.Text, fResistanceVlaue, out iGainStep))
            {
                return;
            }
            // iGainStep comes from the mapping keys; ScrollBar.Value throws if a key falls outside
            // 0 to 127.
            this.hScrollBar_GGain.Value = iGainStep;
            hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, iGainStep));
        }
        void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            if (this._textValueIsChanged)
            {
                this._textValueIsChanged = false;
                this.floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }
        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            this._textValueIsChanged = true;
        }
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int iGainStep = 0;
            int fResistanceVlaue = 0;
            // Same path as the red channel, for blue.
            if (!GetGainStepBySetting(this.floatNumberTextbox_BlueGain.Text, fResistanceVlaue, out iGainStep))
            {
                return;
            }
            this.hScrollBar_BGain.Value = iGainStep;
            hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, iGainStep));
        }
        void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (this._textValueIsChanged)
            {
                this._textValueIsChanged = false;
                this.floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }
        /// <summary>
        /// 根据设置电流的值，找到最近的档位
        /// </summary>
        /// <param name="setCurrent">设置的电流输出百分比</param>
        /// <param name="resistanceValue">外置电阻值，</param>
        /// <param name="currentStepIndex">当前档位的索引</param>
        /// <returns>是否查找成功</returns>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out int currentStepIndex)
        {
            // Starts at step 0, so if the loop below finds no match, or the mapping is empty, the
            // result is step 0 and still true.
            currentStepIndex = 0;
            float valueOfTextBox = 0;
            // An empty or non-numeric entry shows the format message and returns false, so the slider stays where
            // it was. The literal text is used only when no translation is found.
            if (setCurrent == "" || !float.TryParse(setCurrent, out valueOfTextBox))
            {
                string str = "";
                if (!CustomTransform.GetLanguageString("InputDataFormat", base.LanguageTable, out str))
                {
                    str = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }
            // The entry is a percentage, so "80"
            // becomes 0.8 before it is compared with the mapping.
            float curValue = 0;

            curValue = valueOfTextBox / 100;
            // The lookups below read keys gainStepIndex and gainStepIndex + 1 and compare them
            // with Count - 1, so they expect the keys to run from 0 to Count - 1 in order.
            Dictionary<int, RegistorGainMapping> gainStepMapping = _currentGainStepInfo.GainStepMapping;
            foreach (int gainStepIndex in gainStepMapping.Keys)
            {
                RegistorGainMapping curRegGain = gainStepMapping[gainStepIndex];
                RegistorGainMapping nextRegGain = new RegistorGainMapping();
                if (gainStepIndex < gainStepMapping.Count - 1)
                {
                    nextRegGain = gainStepMapping[gainStepIndex + 1];
                }
                // The loop stops on an exact match, at the last key, or at key 0 when the value
                // lies below the first gain. Values above the last gain thus land on the last
                // step.
                if (curValue == curRegGain.CurrentGain || gainStepIndex == gainStepMapping.Count - 1 || (gainStepIndex == 0 && curValue < curRegGain.CurrentGain))
                {
                    currentStepIndex = gainStepIndex;
                    break;
                }
                else if (curValue > curRegGain.CurrentGain && curValue < nextRegGain.CurrentGain)
                {
                    // For a value between two steps the nearer one wins, and a tie goes to the
                    // higher step. Example: steps 4 and 5 with gains 0.75 and 0.85, input "78"
                    // gives 0.78, with distances 0.03 and 0.07, so step 4 is chosen.
                    int index = Math.Abs(curRegGain.CurrentGain - curValue) < Math.Abs(nextRegGain.CurrentGain - curValue) ? gainStepIndex : gainStepIndex + 1;
                    currentStepIndex = index;
                    break;
                }
            }
            return true;
        }
        #endregion  Gain
        #endregion 芯片独有参数动态设置
        #endregion
    }
}
