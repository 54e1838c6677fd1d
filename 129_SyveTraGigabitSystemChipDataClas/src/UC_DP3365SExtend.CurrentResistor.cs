/*
 * Sends register data to scan boards and keeps the current, resistor and gamma-smoothing controls
 * consistent with each other and with _extendProperty. Hardware writes take two routes:
 * SendBadPointEnToHW broadcasts through CommonMarsTransportOperate and reports the result as a
 * ResultData, while the button handler and the Send*Reg helpers pass an address, a byte group from
 * _extendProperty and a label to SendRegDataToHW. The resistor combo handler writes
 * IsExternalResistor and IsOpenNoRes. UpdateCurrentOutputRange and the value-changed handlers then
 * read those flags, so the combo must be handled before the range texts are recomputed.
 */
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Language;
using SyveTra.GigabitSystem.UI.NewChip;
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.ChipGroupManager;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 20130411 增加扩展的寄存器支持。需要修改的寄存器均在相应函数中
    /// </summary>
    public partial class UC_DP3365SExtend : UC_ChipExtendBase, IChipGroupMember
    {
        /// <summary>
        /// 去坏点,与go参数同时下发
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private ResultData SendBadPointEnToHW(Object[] args)
        {
            // args[4] must be a bool, or the cast throws, so args needs at least five elements.
            // True stores 0x05 and false stores 0x04, and the value is kept on ScanBdProp as well
            // as sent below.
            ScanBdProp.BadPointEn = (byte)(((bool)args[4]) ? 0x05 : 0x04);

            // Broadcasts to every sender, port and scan board. On failure the method returns at
            // once, so the special register group below is never sent.
            if (!CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName, DeviceTypes.SCANBOARD,
                    new ScanBoardPosition
                    {
                        SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                        PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                        ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    }, 33554857, "SendBadPointEnToHW", new byte[] { ScanBdProp.BadPointEn }))
            {
                // The message carries the step name so the caller can tell which of the two sends
                // failed.
                return new ResultData
                           {
                               ReplyPackageResult = ReplyPackageResult.FAILURE,
                               ResultMsg = "SendBadPointEnToHW :" + ReplyPackageResult.FAILURE
                           };
            }

            // Reached only after the first send succeeded. Its address and payload both come from
            // _extendProperty instead of a fixed value.
            if (!CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName, DeviceTypes.SCANBOARD,
                    new ScanBoardPosition
                    {
                        SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                        PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                        ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    }, (int)_extendProperty.SpecialRegisterAddr, "SendRemoveBadPointEn", _extendProperty.GetSpecialGroupBytes()))
            {
                return new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.FAILURE,
                    ResultMsg = "SendRemoveBadPointEn :" + ReplyPackageResult.FAILURE
                };
            }
            // SUCCESS is returned only when both broadcasts have succeeded.
            return new ResultData
                       {
                           ReplyPackageResult = ReplyPackageResult.SUCCESS,
                           ResultMsg = "SendData success: " + ReplyPackageResult.SUCCESS
                       };
        }

        /// <summary>
        /// 去坏点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            // The chip name is the Value of the first entry that the strategy orders for this
            // member under ReadPara.
            ChipGroupStrategy strategy = ChipCoreDP3365S.GetChipGroupStrategy(376);
            _chipName = strategy.Order<IChipGroupMember, string>(this, EnumBehaviourType.ReadPara).FirstOrDefault().Value;
            _highGrayMode = _extendProperty.HighGrayIndependentRefresh;
            // Only for DP3367S with HighGrayIndependentRefresh at 0. The property is set to 0x02
            // and group 10 is written to 33554776, the same write as SendFifthReg, before Reg4 and
            // Reg0. _highGrayMode keeps the value read before this change.
            if (_chipName == "DP3367S" && _highGrayMode == 0)
            {
                _extendProperty.HighGrayIndependentRefresh = 0x02;
                SendRegDataToHW(33554776, _extendProperty.GetRegDataByIndex(10), "");
            }

            //发送 Reg4
            var data = _extendProperty.GetFourthGroupBytes();
            // Reg4 goes to 33554677. A null group skips this send and does not stop the Reg0 send
            // that follows.
            uint address1 = 33554677;
            if (data != null)
            {

                SendRegDataToHW(address1, data, "");
            }
            //发送Reg0
            var data2 = _extendProperty.GetRegDataByIndex(0);
            // This send uses the same address, group index and label as SendFirstReg.
            uint address2 = 33554573;
            if (data2 != null)
            {
                SendRegDataToHW(address2, data2, "SendFirstReg");
            }
        }
        /// <summary>
        /// 发送第一组寄存器
        /// </summary>
        private void SendFirstReg()
        {
            // Group index 0 goes to 33554573.
            SendRegDataToHW(33554573, _extendProperty.GetRegDataByIndex(0), "SendFirstReg");
        }
        /// <summary>
        /// 发送第二组寄存器
        /// </summary>
        private void SendSecondReg()
        {
            // Group index 1 goes to 33554666.
            SendRegDataToHW(33554666, _extendProperty.GetRegDataByIndex(1), "SendSecondReg");
        }
        /// <summary>
        /// 发送第三组寄存器
        /// </summary>
        private void SendThirdReg()
        {
            // Group index 9, not index 2, is what this helper writes, to 33554545.
            SendRegDataToHW(33554545, _extendProperty.GetRegDataByIndex(9), "SendThirdReg");
        }

        /// <summary>
        /// 发送第五组
        /// </summary>
        private void SendFifthReg()
        {
            // Group index 10 goes to 33554776.
            SendRegDataToHW(33554776, _extendProperty.GetRegDataByIndex(10), "SendFifthReg");
        }

        /// <summary>
        /// 发送同步
        /// </summary>
        private void SendSync()
        {
            // SendSync and SendAsync write to the same address, 33554782, and differ only in the
            // byte, 0x54 here and 0x05 there. Whichever runs last sets the register.
            SendRegDataToHW(33554782, new byte[] { 0x54 }, "SendSync");
        }

        /// <summary>
        /// 发送异步
        /// </summary>
        private void SendAsync()
        {
            SendRegDataToHW(33554782, new byte[] { 0x05 }, "SendAsync");
        }

        /// <summary>
        /// 显示/隐藏动态节能系数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_BlackScreenDynamicConserveEnergy_CheckedChanged(object sender, EventArgs e)
        {
            // The state is always read from checkBox_GreenStar, whichever control raised the
            // event.
            bool isChecked = checkBox_GreenStar.Checked;
            // The combo and the text box are shown exclusively. Checked stores 1 and shows the
            // combo; unchecked stores 0 and shows the text box.
            ComboBox_BlackScreenDynamicConserveEnergy.Visible = isChecked;
            textBox_BlackScreenDynamicConserveEnergy.Visible = !isChecked;
            _extendProperty.BlackScreenDynamicConserveEnergy = (byte)(isChecked ? 1 : 0);
            if (isChecked) ComboBox_BlackScreenDynamicConserveEnergy.SelectedIndex = 0;
        }

        #region Relevant Current Output Range

        /// <summary>
        /// 红色三段式恒流输出拐点点(1,2,3)选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_RConstantCurrentOutputInflectPointLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three colours are refreshed, even though only the red selection changed.
            UpdateCurrentOutputRange();
        }

        /// <summary>
        /// 更新电流输出范围
        /// </summary>
        private void UpdateCurrentOutputRange()
        {
            // With an internal resistor (0x00), each colour takes the range entry at its combo
            // index. For example, index 1 shows _strCurrentOutputRange[1], so the array needs at
            // least as many entries as the combos have items.
            if (_extendProperty.IsExternalResistor == 0x00)
            {
                int index = ComboBox_RConstantCurrentOutputInflectPointLevel.SelectedIndex;
                // SelectedIndex is -1 when nothing is selected. It is treated as 0 so that
                // indexing the array cannot fail.
                index = (index == -1) ? 0 : index;
                textBox_RCurrentOutputRange.Text = _strCurrentOutputRange[index];

                index = ComboBox_GConstantCurrentOutputInflectPointLevel.SelectedIndex;
                index = (index == -1) ? 0 : index;
                textBox_GCurrentOutputRange.Text = _strCurrentOutputRange[index];

                index = ComboBox_BConstantCurrentOutputInflectPointLevel.SelectedIndex;
                index = (index == -1) ? 0 : index;
                textBox_BCurrentOutputRange.Text = _strCurrentOutputRange[index];
            }
            else
            {
                // For any non-zero IsExternalResistor, index 0 keeps entry 0 and every other index
                // shows entry 2. For example, index 1 gives _strCurrentOutputRange[2] here but
                // entry 1 in the internal branch.
                int index = ComboBox_RConstantCurrentOutputInflectPointLevel.SelectedIndex;
                index = (index == -1) ? 0 : index;
                textBox_RCurrentOutputRange.Text = (index == 0) ? _strCurrentOutputRange[index] : _strCurrentOutputRange[2];
                index = ComboBox_GConstantCurrentOutputInflectPointLevel.SelectedIndex;
                index = (index == -1) ? 0 : index;
                textBox_GCurrentOutputRange.Text = (index == 0) ? _strCurrentOutputRange[index] : _strCurrentOutputRange[2];
                index = ComboBox_BConstantCurrentOutputInflectPointLevel.SelectedIndex;
                index = (index == -1) ? 0 : index;
                textBox_BCurrentOutputRange.Text = (index == 0) ? _strCurrentOutputRange[index] : _strCurrentOutputRange[2];

            }
        }
       
        #endregion
        /// <summary>
        /// 是否外置电阻变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_IsExternalResistor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 hides and disables the without-resistant boxes, the resistance boxes and
            // their labels, and clears both flags. Any other index, including -1, shows and
            // enables them and sets IsExternalResistor to 0x01.
            if (comboBox_IsExternalResistor.SelectedIndex == 0)
            {
                label_WithoutResistant.Visible = false;
                this.numericUpDown_WithoutResistantR.Visible = this.numericUpDown_WithoutResistantB.Visible = this.numericUpDown_WithoutResistantG.Visible = this.dianliuzeng120200.Visible =
                    this.numericUpDown_WithoutResistantB.Enabled =
                    this.numericUpDown_WithoutResistantG.Enabled = this.numericUpDown_WithoutResistantR.Enabled = false;
                lb_resistance.Visible = false;

                this.numericUpDown_Res.Visible = numericUpDown_Ges.Visible = numericUpDown_Bes.Visible = this.dianzu0255.Visible = this.numericUpDown_Res.Enabled =
                    this.numericUpDown_Ges.Enabled = this.numericUpDown_Bes.Enabled = false;
                label_RCurrentResistance.Visible = label_GCurrentResistance.Visible = label_BCurrentResistance.Visible = false;
                _extendProperty.IsOpenNoRes = false;
                _extendProperty.IsExternalResistor = 0x00;
            }
            else
            {
                label_WithoutResistant.Visible = true;
                this.numericUpDown_WithoutResistantR.Visible = this.numericUpDown_WithoutResistantB.Visible = this.numericUpDown_WithoutResistantG.Visible = this.dianliuzeng120200.Visible =
                    this.numericUpDown_WithoutResistantB.Enabled =
                    this.numericUpDown_WithoutResistantG.Enabled = this.numericUpDown_WithoutResistantR.Enabled = true;
                lb_resistance.Visible = true;

                this.numericUpDown_Res.Visible = numericUpDown_Ges.Visible = numericUpDown_Bes.Visible = this.dianzu0255.Visible = this.numericUpDown_Res.Enabled =
                    this.numericUpDown_Ges.Enabled = this.numericUpDown_Bes.Enabled = true;
                label_RCurrentResistance.Visible = label_GCurrentResistance.Visible = label_BCurrentResistance.Visible = true;
                _extendProperty.IsOpenNoRes = true;
                _extendProperty.IsExternalResistor = 0x01;

            }

            // This runs after IsExternalResistor is written because UpdateCurrentOutputRange
            // branches on that flag. Calling it earlier would show ranges for the old resistor
            // mode.
            UpdateCurrentOutputRange();
        }

        private void numericUpDown_WithoutResistantR_ValueChanged(object sender, EventArgs e)
        {
            // The R box is enabled when the combo is at index 1 or IsOpenNoRes is set; otherwise
            // its state is left as it is.
            if (comboBox_IsExternalResistor.SelectedIndex == 1 || _extendProperty.IsOpenNoRes)
            {
                this.numericUpDown_WithoutResistantR.Enabled =
                    this.numericUpDown_WithoutResistantR.Enabled = true;
            }
        }
        /// <summary>
        /// Places the resistance row 26 pixels below label_CurrGain2 and lines up the R, G and B
        /// boxes with the without-resistant boxes above them.
        /// </summary>
        private void FixResistantLocation()
        {
            lb_resistance.Location = new System.Drawing.Point(label_CurrGain2.Location.X, label_CurrGain2.Location.Y + 26);
            label_RCurrentResistance.Location = new System.Drawing.Point(lb_resistance.Location.X + 4, lb_resistance.Location.Y);
            // These G and B label positions read numericUpDown_Res and numericUpDown_Ges before
            // those boxes are moved below, so they take the earlier X values.
            label_GCurrentResistance.Location = new System.Drawing.Point(numericUpDown_Res.Location.X + 4, lb_resistance.Location.Y);
            label_BCurrentResistance.Location = new System.Drawing.Point(numericUpDown_Ges.Location.X, lb_resistance.Location.Y);

            numericUpDown_Res.Location = new System.Drawing.Point(numericUpDown_WithoutResistantR.Location.X, lb_resistance.Location.Y);
            numericUpDown_Ges.Location = new System.Drawing.Point(numericUpDown_WithoutResistantG.Location.X, lb_resistance.Location.Y);
            numericUpDown_Bes.Location = new System.Drawing.Point(numericUpDown_WithoutResistantB.Location.X, lb_resistance.Location.Y);
        }

        /// <summary>
        /// 灰度平滑偏离值 B
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDownB_ValueChanged(object sender, EventArgs e)
        {
            // Only while gain synchronisation is checked, the sender's value is copied into both
            // blue boxes. Sender must be a NumericUpDown, and a value outside either box's
            // Minimum–Maximum range throws ArgumentOutOfRangeException.
            if (checkBox_GainSynchronous.Checked)
            {
                var target = (NumericUpDown) sender;
                numericUpDown_BGammaSmooth.Value = numericUpDown_gammablueLow.Value = target.Value;
            }
        }
        /// <summary>
        /// 灰度平滑偏离值 R
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDownR_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern for red: the sender's value is copied into both red boxes when
            // synchronisation is on.
            if (checkBox_GainSynchronous.Checked)
            {
                var target = (NumericUpDown)sender;
                numericUpDown_RGammaSmooth.Value = numericUpDown_gammaredLow.Value = target.Value;
            }
        }
        /// <summary>
        /// 灰度平滑偏离值 G
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDownG_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern for green.
            if (checkBox_GainSynchronous.Checked)
            {
                var target = (NumericUpDown)sender;
                numericUpDown_GGammaSmooth.Value = numericUpDown_gammagreenLow.Value = target.Value;
            }
        }

        private void numericUpDown_Res_ValueChanged(object sender, EventArgs e)
        {
            // All three resistance boxes are enabled together when the combo is at index 1 or
            // IsOpenNoRes is set.
            if (comboBox_IsExternalResistor.SelectedIndex == 1 || _extendProperty.IsOpenNoRes)
            {
                this.numericUpDown_Ges.Enabled =
                    this.numericUpDown_Res.Enabled = true;
                this.numericUpDown_Bes.Enabled = true;
            }
        }

        /// <summary>
        /// 改变控件可视效果
        /// </summary>
        /// <param name="con1">更改属性依赖的复框</param>
        /// <param name="control2">更改属性的控件</param>
        private void Changes(CheckBox con1, NumericUpDown control2)
        {
            // The check box state drives only Enabled; the box's value is left unchanged.
            control2.Enabled = con1.Checked;
        }
        /// <summary>
        /// 红色灰度平滑偏离值赋0（希望与点阵屏一样有配置过程）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_1_CheckedChanged(object sender, EventArgs e)
        {
            // checkBox_gShadowEliminationEnable_2 controls red. Checking enables the box and
            // resets it to 0; unchecking disables it but keeps its last value.
            Changes(checkBox_gShadowEliminationEnable_2, numericUpDown_RGammaSmooth);
            if (checkBox_gShadowEliminationEnable_2.Checked)
                numericUpDown_RGammaSmooth.Value = 0;
        }
        /// <summary>
        /// 绿色灰度平滑偏离值赋0（希望与点阵屏一样有配置过程）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_G_CheckedChanged(object sender, EventArgs e)
        {
            // checkBox_gShadowEliminationEnable_3 controls green, with the same
            // enable-and-reset-to-0 rule.
            Changes(checkBox_gShadowEliminationEnable_3, numericUpDown_GGammaSmooth);
            if (checkBox_gShadowEliminationEnable_3.Checked)
                numericUpDown_GGammaSmooth.Value = 0;
        }
        /// <summary>
        /// 蓝色灰度平滑偏离值赋0（希望与点阵屏一样有配置过程）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Gr_CheckedChanged(object sender, EventArgs e)
        {
            // checkBox_gShadowEliminationEnhanced controls blue, with the same rule.
            Changes(checkBox_gShadowEliminationEnhanced, numericUpDown_BGammaSmooth);
            if (checkBox_gShadowEliminationEnhanced.Checked)
                numericUpDown_BGammaSmooth.Value = 0;
        }
        /// <summary>
        /// This part is to clear the resource used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose and when it exists.
            // The base class is always disposed last, in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
