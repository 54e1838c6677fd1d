/*
 * Handles the DP3369S chip's advanced settings panel: it checks register grid edits, writes
 * register data to the hardware, and keeps dependent controls in step with user choices. Single
 * writes go through SendRegDataToHW, and every reply comes back to CompleteRequestSendExtendData.
 * That callback reads the request tag to chain the bad-point register writes one after another,
 * ending with a reset command. Turning the bad-point function on or off also runs
 * SendBadPointEnToHW through Global.AsyncCommandTemplateMethod, which makes two broadcast writes
 * in order. The other handlers show, hide, enable or copy values between controls and write the
 * chosen flags into _extendProperty.
 */
using Nova.Control;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3369S芯片扩展属性面板(高级设置界面).
    /// </summary>
    public partial class UC_DP3369SExtend : UC_ChipExtendBase
    {
        #region 组件控件

        /// <summary>
        /// 编辑结束后，检查输入是否有效(十六进制数且四位)
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">单元格事件参数</param>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The cell text is parsed as base-16. A value of null, non-hex text or too many digits
            // makes the conversion throw, and the catch resets the cell to "0000". Text that
            // parses but falls outside 0..0xFFFF gets the same reset in the try block. For
            // example, "12345" gives 0x12345, which is above 0xFFFF, and "FFFFFFFF" parses to -1,
            // which is below 0.
            int iRow = e.RowIndex;
            int iCol = e.ColumnIndex;
            string strGroupErrInfo;
            // When the language table has no entry for the key, the built-in Chinese text is used
            // as the error message.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", this.LanguageTable, out strGroupErrInfo))
            {
                strGroupErrInfo = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            //检查输入是否符合定义范围
            try
            {
                var temp = Convert.ToInt32(
                    this.dataGridView_RegistorList.Rows[iRow].Cells[iCol].Value.ToString(), 16);
                if (temp < 0 || temp > 0xFFFF)
                {
                    this.dataGridView_RegistorList.Rows[iRow].Cells[iCol].Value =
                        0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strGroupErrInfo, string.Empty,
                        MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                this.dataGridView_RegistorList.Rows[iRow].Cells[iCol].Value =
                    0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strGroupErrInfo, string.Empty,
                    MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// 向硬件发送数据.
        /// </summary>
        /// <param name="dataAddr">寄存器地址</param>
        /// <param name="data">数据</param>
        /// <param name="strTag">标记</param>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address into a 16-bit register group (high half) and a 16-bit
            // start address (low half). For example, 0x0200008D gives group 0x0200 and start
            // 0x008D.
            var regGroupAddr = (ushort)(dataAddr >> 16);
            var startAddr = (ushort)(dataAddr & 0x0000FFFF);
            // data must be non-null, because its Length is passed as the write size. Every request
            // made here reports back to CompleteRequestSendExtendData, and strTag tells that
            // callback which step of a chain has just finished.
            PackageRequestWriteData request =
                new PackageRequestWriteData(
                    this.SelectedPortName,
                    0xFE,
                    0xFF,
                    0x01,
                    0xFF,
                    0xFFFF,
                    regGroupAddr,
                    startAddr,
                    0,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    strTag,
                    false,
                    data,
                    data.Length,
                    null,
                    this.CompleteRequestSendExtendData);

            this.ServerProxy.SendRequestWriteData(request);
        }



        /// <summary>
        /// 返回请求
        /// </summary>
        /// <param name="e">请求对应的返回事件<see cref="Nova.Message.Common.ReceivedRequestEventArgs"/>.</param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Replies can arrive off the UI thread. In that case the else branch re-invokes this
            // same method on the control's thread, so the message boxes and control changes below
            // always run on the UI thread.
            if (InvokeRequired == false)
            {
                string strTemp = string.Empty;
                // A reply counts as success only when the ack code is 0, the communication result
                // is SUCCESS and the package result is ok. Any other reply shows the failure
                // message, whatever its tag.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.SUCCESS &&
                                   e.Request.PackResult == PackageResults.ok)
                {
                    // After a successful reply, each tag moves the bad-point chain one step
                    // forward: SendFirstReg, then SendSecondReg, SendThirdReg, SendFifthReg, then
                    // the reset command. Requests sent with an empty tag match no branch, so their
                    // success shows nothing.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                            CustomTransform.GetLanguageStringDefault("SendExtendDataSuccessd",
                            LanguageTable, "发送成功！"), "");
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn" && checkBox_SetConfig.Checked == false)
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                            CustomTransform.GetLanguageStringDefault("SetFunSuccessed", LanguageTable, "取消去除坏点功能成功！"), "");
                    }
                    else if (e.Request.Tag == "RemoveBadPointReg")
                    {
                        SendFirstReg();
                    }
                    else if (e.Request.Tag == "SendFirstReg")
                    {
                        SendSecondReg();
                    }
                    else if (e.Request.Tag == "SendSecondReg")
                    {
                        SendThirdReg();
                    }
                    else if (e.Request.Tag == "SendThirdReg")
                    {
                        SendFifthReg();
                    }
                    else if (e.Request.Tag == "SendFifthReg")
                    {
                        // After the fifth register write the code calls CustomTransform.Delay,
                        // then writes 0x02 to 0x0100009E tagged "RemovePointResetCmd". This is the
                        // last write in the chain.
                        CustomTransform.Delay(200, 5);
                        SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                            CustomTransform.GetLanguageStringDefault("SetDataSuccessd",
                            LanguageTable, "去除成功！"), "");
                        // The enable checkbox is turned back on here, once the reset command has
                        // been acknowledged.
                        checkBox_SetConfig.Enabled = true;
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out strTemp))
                    {
                        strTemp = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, string.Empty,
                        MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler d = this.CompleteRequestSendExtendData;
                this.Invoke(d, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 去除坏点功能
        /// </summary>
        private void CheckBox_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            bool state = checkBox_SetConfig.Checked;
            // 0x05 is written when the box is checked and 0x04 when it is not. The same byte goes
            // to 0x020001A9 right away with an empty tag, so only a failure of that write shows a
            // message.
            ScanBdProp.BadPointEn = (byte)(state == true ? 0x05 : 0x04);
            SendRegDataToHW(0x020001A9, new byte[] { ScanBdProp.BadPointEn }, string.Empty);
            // The one-shot remove button can be used only while the function is on.
            crystalButton_GetRidOfTheBadPoints.Enabled = state;
            this._extendProperty.RemoveBadPoints = state;

            string strTemp;
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", this.LanguageTable, out strTemp))
            {
                strTemp = "正在发送数据，请稍后...";
            }
            // Turns the async result into a single bool that is true only when ReplyPackageResult
            // is Success.
            Func<ResultData, object[]> parseResFuncRemoveBadPointEn = res =>
            {
                bool ackCode = res.ReplyPackageResult == ReplyPackageResult.Success;
                return new object[] { ackCode };
            };
            // SendBadPointEnToHW reads the checkbox state from index 4, so this argument order
            // must stay as it is.
            var args3 = new object[]
            {
                this.ServerProxy,
                this.SelectedPortName,
                this.uC_ChipCurrentGain2,                
                this._extendProperty,
                checkBox_SetConfig.Checked
            };
            Global.AsyncCommandTemplateMethod(new List<Func<object[], ResultData>> { SendBadPointEnToHW }, new List<string> { strTemp },
                                parseResFuncRemoveBadPointEn, args3, this.ParentForm, false, commandType: AsyncCommandType.TCP_Write_CMD);
        }

        #region 查询寄存器值异步方法实现
        /// <summary>
        /// Makes two broadcast writes in order: first the enable byte to 0x020001A9, then the
        /// special register group to _extendProperty.SpecialRegisterAddr. If either write fails, it
        /// returns at once with ReplyPackageResult -1 and a message naming the failed step, and the
        /// second write is skipped when the first one fails.
        /// </summary>
        private ResultData SendBadPointEnToHW(object[] args)
        {
            // Works out BadPointEn again from the passed checkbox state (0x05 when on, 0x04 when
            // off), so it matches the state captured when the command was queued.
            this.ScanBdProp.BadPointEn = (byte)((bool)args[4] == true ? 0x05 : 0x04);
            //广播信息
            int dataAddr = 0x020001A9;
            ILCTServerBaseProxy proxy = ServerProxy;
            string portName = this.SelectedPortName;
            DeviceTypes deviceType = DeviceTypes.TalrerexMCTRL300;
            // Sender, port and scan board indexes are all broadcast addresses, so every scan board
            // receives the write.
            var position = new ScanBoardPosition
            { 
                SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
               PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS, 
               ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS 
            };
            bool setWait = CommonMarsTransportOperate.CommonSendCommand(proxy, portName, deviceType,
                position, dataAddr, "SendBadPointEnToHW",new byte[]{this.ScanBdProp.BadPointEn});
            if (!setWait)
            {
                return new ResultData
                {
                    ReplyPackageResult = (ReplyPackageResult)(-1),
                    ResultMsg = "SendBadPointEnToHW :" + (ReplyPackageResult)(-1)
                };
            }

            //使用面向单元的方法向DP3369S传输数据
            proxy = ServerProxy;
            portName = this.SelectedPortName;
            deviceType = DeviceTypes.TalrerexMCTRL300;
            position = new ScanBoardPosition
            {
                SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };
            setWait = CommonMarsTransportOperate.CommonSendCommand(proxy, portName, deviceType,
                position, (int)this._extendProperty.SpecialRegisterAddr, "SendRemoveBadPointEn",
                this._extendProperty.GetSpecialGroupBytes());
            if (!setWait)
            {
                return new ResultData
                {
                    ReplyPackageResult = (ReplyPackageResult)(-1),
                    ResultMsg = "SendRemoveBadPointEn :" + (ReplyPackageResult)(-1)
                };
            }

            // Success is reported only after both writes have returned true.
            return new ResultData()
            {
                ReplyPackageResult = ReplyPackageResult.Success,
                ResultMsg = "SendData success: " + ReplyPackageResult.Success
            };
        }
        #endregion

        /// <summary>
        /// 去坏点
        /// </summary>
        private void crystalButton_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            // GetFourthGroupBytes is written to 0x020000F5 with an empty tag, so it is not part of
            // the chain. The write to 0x0200008D tagged "SendFirstReg" starts the chained sequence
            // in CompleteRequestSendExtendData. If register data 0 is null, the chain does not
            // start.
            var thirdGroupBytes = this._extendProperty.GetFourthGroupBytes();
            if (thirdGroupBytes != null)
            {
                SendRegDataToHW(0x020000F5, thirdGroupBytes, string.Empty);
            }

            var regData = this._extendProperty.GetRegDataByIndex(0);
            if (regData != null)
            {
                SendRegDataToHW(0x0200008D, regData, "SendFirstReg");
            }
        }

        /// <summary>
        /// 发送坏点寄存器配置1
        /// </summary>
        private void SendFirstReg()
        {
            // Register data 0 goes to 0x0200008D. Its acknowledgement, tagged "SendFirstReg",
            // triggers SendSecondReg.
            var regData = this._extendProperty.GetRegDataByIndex(0);
            SendRegDataToHW(0x0200008D, regData, "SendFirstReg");
        }

        /// <summary>
        /// 发送坏点寄存器配置2
        /// </summary>
        private void SendSecondReg()
        {
            // Register data 1 goes to 0x020000EA. Its acknowledgement triggers SendThirdReg.
            var regData = this._extendProperty.GetRegDataByIndex(1);
            SendRegDataToHW(0x020000EA, regData, "SendSecondReg");
        }

        /// <summary>
        /// 发送坏点寄存器配置3
        /// </summary>
        private void SendThirdReg()
        {
            // Register data 9 goes to 0x02000071. Its acknowledgement triggers SendFifthReg.
            var regData = this._extendProperty.GetRegDataByIndex(9);
            SendRegDataToHW(0x02000071, regData, "SendThirdReg");
        }
        /// <summary>
        /// 发送坏点寄存器配置5
        /// </summary>
        private void SendFifthReg()
        {
            // Register data 10 goes to 0x02000158. Its acknowledgement leads to the reset command.
            var regData = this._extendProperty.GetRegDataByIndex(10);
            SendRegDataToHW(0x02000158,regData,"SendFifthReg");
        }

        #region 黑屏动态节能
        /// <summary>
        /// 黑屏动态省电
        /// </summary>
        private void CheckBox_BlackScreenDynamicConserveEnergy_CheckedChanged(object sender, EventArgs e)
        {
            // The state is read from checkBox_GreenStar whatever the sender is. When it is on, the
            // combo box replaces the text box and its selection resets to the first item. The flag
            // is stored as 1 or 0.
            bool state = checkBox_GreenStar.Checked;
            this.ComboBox_BlackScreenDynamicConserveEnergy.Visible = state;
            this.textBox_BlackScreenDynamicConserveEnergy.Visible = !state;
            this._extendProperty.BlackScreenDynamicConserveEnergy = (byte)(state == true ? 1 : 0);
            if (state == true)
            {
                this.ComboBox_BlackScreenDynamicConserveEnergy.SelectedIndex = 0;
            }
        }
        #endregion

        #region 3.5恒流输出档位
        /// <summary>
        /// 3.5恒流输出档位
        /// </summary>
        private void ComboBox_RConstantCurrentOutputInflectPointLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCurrentOutputRange();
        }

        /// <summary>
        /// 更新控件的3.5恒流输出档位范围
        /// </summary>
        private void UpdateCurrentOutputRange()
        {
            // Without an external resistor, each color's selected level picks its own entry in
            // _strCurrentOutputRange. With a resistor, level 0 picks entry 0 and any other level
            // picks entry 2. For example, level 1 shows entry 1 without a resistor and entry 2
            // with one. A selection of -1 is treated as level 0, and the array must hold at least
            // three entries and as many as the combo box has items.
            if (this._extendProperty.IsExternalResistor == 0)
            {
                int index = this.ComboBox_RConstantCurrentOutputInflectPointLevel.SelectedIndex;
                index = index == -1 ? 0 : index;
                this.textBox_RCurrentOutputRange.Text = this._strCurrentOutputRange[index];

                index = this.ComboBox_GConstantCurrentOutputInflectPointLevel.SelectedIndex;
                index = index == -1 ? 0 : index;
                this.textBox_GCurrentOutputRange.Text = this._strCurrentOutputRange[index];

                index = this.ComboBox_BConstantCurrentOutputInflectPointLevel.SelectedIndex;
                index = index == -1 ? 0 : index;
                this.textBox_BCurrentOutputRange.Text = this._strCurrentOutputRange[index];
            }
            else
            {
                int index = this.ComboBox_RConstantCurrentOutputInflectPointLevel.SelectedIndex;
                index = index == -1 ? 0 : index;
                this.textBox_RCurrentOutputRange.Text = index == 0 ? this._strCurrentOutputRange[index] : this._strCurrentOutputRange[2];

                index = this.ComboBox_GConstantCurrentOutputInflectPointLevel.SelectedIndex;
                index = index == -1 ? 0 : index;
                this.textBox_GCurrentOutputRange.Text = index == 0 ? this._strCurrentOutputRange[index] : this._strCurrentOutputRange[2];

                index = this.ComboBox_BConstantCurrentOutputInflectPointLevel.SelectedIndex;
                index = index == -1 ? 0 : index;
                this.textBox_BCurrentOutputRange.Text = index == 0 ? this._strCurrentOutputRange[index] : this._strCurrentOutputRange[2];
            }
        }
        #endregion

        #region 调灰开关
        /// <summary>
        /// 是否带电阻
        /// </summary>
        private void comboBox_IsExternalResistor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 hides and disables the no-resistor current limits and the resistance factor
            // controls and clears both flags. Any other index shows and enables them and sets the
            // flags. The flags are written before UpdateCurrentOutputRange runs, because that
            // method reads IsExternalResistor.
            if (this.comboBox_IsExternalResistor.SelectedIndex == 0)
            {
                this.label_WithoutResistant.Visible = false;
                this.numericUpDown_WithoutResistantR.Enabled = this.numericUpDown_WithoutResistantB.Enabled =
                    this.numericUpDown_WithoutResistantG.Enabled = false;
                this.numericUpDown_WithoutResistantR.Visible = this.numericUpDown_WithoutResistantB.Visible =
                    this.numericUpDown_WithoutResistantG.Visible = false;

                this.lb_resistance.Visible = false;
                this.label_RCurrentResistance.Visible = this.label_GCurrentResistance.Visible =
                    this.label_BCurrentResistance.Visible = false;
                this.numericUpDown_Res.Enabled = this.numericUpDown_Ges.Enabled = this.numericUpDown_Bes.Enabled = false;
                this.numericUpDown_Res.Visible = this.numericUpDown_Ges.Visible = this.numericUpDown_Bes.Visible = false;

                this._extendProperty.IsOpenNoRes = false;
                this._extendProperty.IsExternalResistor = 0;
            }
            else
            {
                this.label_WithoutResistant.Visible = true;
                this.numericUpDown_WithoutResistantR.Enabled = this.numericUpDown_WithoutResistantB.Enabled =
                    this.numericUpDown_WithoutResistantG.Enabled = true;
                this.numericUpDown_WithoutResistantR.Visible = this.numericUpDown_WithoutResistantB.Visible =
                    this.numericUpDown_WithoutResistantG.Visible = true;

                this.lb_resistance.Visible = true;
                this.label_RCurrentResistance.Visible = this.label_GCurrentResistance.Visible =
                    this.label_BCurrentResistance.Visible = true;
                this.numericUpDown_Res.Enabled = this.numericUpDown_Ges.Enabled = this.numericUpDown_Bes.Enabled = true;
                this.numericUpDown_Res.Visible = this.numericUpDown_Ges.Visible = this.numericUpDown_Bes.Visible = true;

                this._extendProperty.IsOpenNoRes = true;
                this._extendProperty.IsExternalResistor = 1;
            }
            this.UpdateCurrentOutputRange();
        }

        /// <summary>
        /// 红色最大电流改变时
        /// </summary>
        private void numericUpDown_WithoutResistantR_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the red limit control enabled while the resistor option is index 1 or
            // IsOpenNoRes is set.
            if (this.comboBox_IsExternalResistor.SelectedIndex == 1 || this._extendProperty.IsOpenNoRes == true)
            {
                this.numericUpDown_WithoutResistantR.Enabled =
                    this.numericUpDown_WithoutResistantR.Enabled = true;
            }
        }
        #endregion

        #region B\G\R三色电流增益同步
        /// <summary>
        /// B三色电流增益同步
        /// </summary>
        private void NumericUpDownB_ValueChanged(object sender, EventArgs e)
        {
            // While gain synchronization is on, the changed B value is copied into both the B
            // gamma smooth and the B low controls. The sender must be a NumericUpDown, and its
            // value must lie inside both targets' Minimum..Maximum, or setting Value throws.
            if (this.checkBox_GainSynchronous.Checked == true)
            {
                NumericUpDown temp = (NumericUpDown)sender;
                NumericUpDown temp2 = this.numericUpDown_BGammaSmooth;
                NumericUpDown temp3 = this.numericUpDown_gammablueLow;
                temp2.Value = temp3.Value = temp.Value;
            }
        }

        /// <summary>
        /// R三色电流增益同步
        /// </summary>
        private void NumericUpDownR_ValueChanged(object sender, EventArgs e)
        {
            // Does the same for red: the sender's value is copied into the R gamma smooth and R
            // low controls.
            if (this.checkBox_GainSynchronous.Checked == true)
            {
                NumericUpDown temp = (NumericUpDown)sender;
                NumericUpDown temp2 = this.numericUpDown_RGammaSmooth;
                NumericUpDown temp3 = this.numericUpDown_gammaredLow;
                temp2.Value = temp3.Value = temp.Value;
            }
        }

        /// <summary>
        /// G三色电流增益同步
        /// </summary>
        private void NumericUpDownG_ValueChanged(object sender, EventArgs e)
        {
            // Does the same for green: the sender's value is copied into the G gamma smooth and G
            // low controls.
            if (this.checkBox_GainSynchronous.Checked == true)
            {
                NumericUpDown temp = (NumericUpDown)sender;
                NumericUpDown temp2 = this.numericUpDown_GGammaSmooth;
                NumericUpDown temp3 = this.numericUpDown_gammagreenLow;
                temp2.Value = temp3.Value = temp.Value;
            }
        }
        #endregion

        /// <summary>
        /// R最大电流肩状模块降低因子修改时
        /// </summary>
        private void numericUpDown_Res_ValueChanged(object sender, EventArgs e)
        {
            // Re-enables all three resistance factor controls whenever one changes while the
            // resistor mode is active.
            if (this.comboBox_IsExternalResistor.SelectedIndex == 1 || this._extendProperty.IsOpenNoRes == true)
            {
                this.numericUpDown_Ges.Enabled = this.numericUpDown_Res.Enabled = this.numericUpDown_Bes.Enabled = true;
            }
        }

        /// <summary>
        /// The control is enabled exactly when the checkbox is checked.
        /// </summary>
        private void Changes(CheckBox con1, NumericUpDown control2)
        {
            control2.Enabled = con1.Checked;
        }
        private void checkBox_1_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box enables the R gamma smooth control and resets it to 0, so 0 must
            // lie within that control's range.
            Changes(this.checkBox_gShadowEliminationEnable_2, this.numericUpDown_RGammaSmooth);
            if (this.checkBox_gShadowEliminationEnable_2.Checked == true)
            {
                this.numericUpDown_RGammaSmooth.Value = 0;
            }
        }

        private void checkBox_G_CheckedChanged(object sender, EventArgs e)
        {
            // Does the same as the R handler for the G gamma smooth control.
            Changes(this.checkBox_gShadowEliminationEnable_3, this.numericUpDown_GGammaSmooth);
            if (this.checkBox_gShadowEliminationEnable_3.Checked == true)
            {
                this.numericUpDown_GGammaSmooth.Value = 0;
            }
        }

        private void checkBox_Gr_CheckedChanged(object sender, EventArgs e)
        {
            // Does the same for the B gamma smooth control, driven by the enhanced shadow
            // elimination checkbox.
            Changes(this.checkBox_gShadowEliminationEnhanced, this.numericUpDown_BGammaSmooth);
            if (this.checkBox_gShadowEliminationEnhanced.Checked == true)
            {
                this.numericUpDown_BGammaSmooth.Value = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only when it exists.
            // base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
