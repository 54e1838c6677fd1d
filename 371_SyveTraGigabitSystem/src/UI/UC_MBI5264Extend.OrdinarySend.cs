/*
 * Moves MBI5264 chip settings between this user control's widgets and the extended property
 * object, and sends them to the hardware. In ordinary mode the values come from per-colour numeric
 * and checkbox controls. In advanced mode they come from hex register values in a grid.
 * GetScanBordData picks the source by IsAdvancedMode and copies the result into the scan board
 * property, and UpdateOrdinaryUI does the reverse for display. SendExtendData turns that state
 * into four register-group writes and three gamma-table file writes, all sent to broadcast
 * addresses through ServerProxy. The failure-LED checkbox and its button share the
 * FailureLEDElimination flag and can send the third register group with bit 7 of alternate bytes
 * cleared or set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MBI5264Extend : UC_ChipExtendBase
    {
        #region Ordinary
        /// <summary>
        /// 获取普通参数
        /// </summary>
        private void GetParamFromOrdinary()
        {
            // A missing property object is created here so the copies below always have a target.
            // On later calls the existing object is overwritten field by field, and members not
            // set here, such as the register arrays, keep their values.
            if (_extendProperty == null)
            {
                _extendProperty = new ChipMBI5264RGBVExtendProperty();
            }

            // Each (byte) cast of a NumericUpDown decimal Value truncates the fraction toward
            // zero, so 12.7 becomes 12. A value outside 0 to 255 throws OverflowException, so the
            // controls' ranges must stay inside that span.
            _extendProperty.RedProperty.DarkBlockCompensationOne = (byte)numericUpDown_RTextGhostElimination.Value;
            _extendProperty.GreenProperty.DarkBlockCompensationOne = (byte)numericUpDown_GTextGhostElimination.Value;
            _extendProperty.BlueProperty.DarkBlockCompensationOne = (byte)numericUpDown_BTextGhostElimination.Value;
            // Checkbox states map directly to per-channel enable flags. Every setting in this
            // method follows the same red, green, blue triple pattern, each control paired with
            // its own channel property.
            _extendProperty.RedProperty.DarkBlockCompensationOneEn = this.checkBox_rCoupledEnhancementModeEn.Checked;
            _extendProperty.GreenProperty.DarkBlockCompensationOneEn = checkBox_gCoupledEnhancementModeEn.Checked;
            _extendProperty.BlueProperty.DarkBlockCompensationOneEn = checkBox_bCoupledEnhancementModeEn.Checked;
            _extendProperty.RedProperty.DarkBlockCompensationTwo = (byte)numericUpDown_RCrossCouplingOptimization.Value;
            _extendProperty.GreenProperty.DarkBlockCompensationTwo = (byte)numericUpDown_GCrossCouplingOptimization.Value;
            _extendProperty.BlueProperty.DarkBlockCompensationTwo = (byte)numericUpDown_BCrossCouplingOptimization.Value;
            _extendProperty.RedProperty.DarkBlockCompensationThree = (byte)numericUpDown_RFirstSweepBiasElimination.Value;
            _extendProperty.GreenProperty.DarkBlockCompensationThree = (byte)numericUpDown_GFirstSweepBiasElimination.Value;
            _extendProperty.BlueProperty.DarkBlockCompensationThree = (byte)numericUpDown_BFirstSweepBiasElimination.Value;
            _extendProperty.RedProperty.FirstSweepElimination = (byte)numericUpDown_redFirstSweepDimFirst.Value;
            _extendProperty.GreenProperty.FirstSweepElimination = (byte)numericUpDown_greenFirstSweepDimFirst.Value;
            _extendProperty.BlueProperty.FirstSweepElimination = (byte)numericUpDown_blueFirstSweepDimFirst.Value;
            _extendProperty.RedProperty.FirstSweepEliminationEn = checkBox_rIsFirstLineSlantsDark.Checked;
            _extendProperty.GreenProperty.FirstSweepEliminationEn = checkBox_gIsFirstLineSlantsDark.Checked;
            _extendProperty.BlueProperty.FirstSweepEliminationEn = checkBox_bIsFirstLineSlantsDark.Checked;

            // The low-gray uniformity, ghost, stripe and colour-cast settings keep the same
            // channel pairing. UpdateOrdinaryUI reads the same fields back in the same order, so a
            // setting added here must also be added there.
            _extendProperty.RedProperty.LowAshUniformityImproved1 = (byte)numericUpDown_rLowAshUniformityImproved1.Value;
            _extendProperty.GreenProperty.LowAshUniformityImproved1 = (byte)numericUpDown_gLowAshUniformityImproved1.Value;
            _extendProperty.BlueProperty.LowAshUniformityImproved1 = (byte)numericUpDown_bLowAshUniformityImproved1.Value;
            _extendProperty.RedProperty.LowAshUniformityImproved2 = (byte)numericUpDown_rLowAshUniformityImproved2.Value;
            _extendProperty.GreenProperty.LowAshUniformityImproved2 = (byte)numericUpDown_gLowAshUniformityImproved2.Value;
            _extendProperty.BlueProperty.LowAshUniformityImproved2 = (byte)numericUpDown_bLowAshUniformityImproved2.Value;
            _extendProperty.RedProperty.UnderEliminateGhost = (byte)numericUpDown_RUnderEliminateGhost.Value;
            _extendProperty.GreenProperty.UnderEliminateGhost = (byte)numericUpDown_GUnderEliminateGhost.Value;
            _extendProperty.BlueProperty.UnderEliminateGhost = (byte)numericUpDown_BUnderEliminateGhost.Value;
            _extendProperty.RedProperty.GrayHorizontalStripesEliminateEn = this.checkBox_RGrayHorizontalStripesEliminateLow.Checked;
            _extendProperty.GreenProperty.GrayHorizontalStripesEliminateEn = checkBox_GGrayHorizontalStripesEliminateLow.Checked;
            _extendProperty.BlueProperty.GrayHorizontalStripesEliminateEn = checkBox_BGrayHorizontalStripesEliminateLow.Checked;
            // The colour-cast values are stored per channel like the rest, each truncated to a
            // byte by the cast.
            _extendProperty.RedProperty.LowAshColorCastCompensation = (byte)numericUpDown_RLowAshColorCastCompensation.Value;
            _extendProperty.GreenProperty.LowAshColorCastCompensation = (byte)numericUpDown_GLowAshColorCastCompensation.Value;
            _extendProperty.BlueProperty.LowAshColorCastCompensation = (byte)numericUpDown_BLowAshColorCastCompensation.Value;
            _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation1 = (byte)numericUpDown_RAdvancedRLowAshColorCastCompensation1.Value;
            _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation1 = (byte)numericUpDown_GAdvancedRLowAshColorCastCompensation1.Value;
            _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation1 = (byte)numericUpDown_BAdvancedRLowAshColorCastCompensation1.Value;
            _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation2 = (byte)numericUpDown_RAdvancedRLowAshColorCastCompensation2.Value;
            _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation2 = (byte)numericUpDown_GAdvancedRLowAshColorCastCompensation2.Value;
            _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation2 = (byte)numericUpDown_BAdvancedRLowAshColorCastCompensation2.Value;
            _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation3 = (byte)numericUpDown_RAdvancedRLowAshColorCastCompensation3.Value;
            _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation3 = (byte)numericUpDown_GAdvancedRLowAshColorCastCompensation3.Value;
            _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation3 = (byte)numericUpDown_BAdvancedRLowAshColorCastCompensation3.Value;
            // The low-gray colour optimization checkboxes drive GradientCompensationEnable for
            // each channel.
            _extendProperty.RedProperty.GradientCompensationEnable = this.checkBox_rLowGrayColorOptimizationEn.Checked;
            _extendProperty.GreenProperty.GradientCompensationEnable = checkBox_gLowGrayColorOptimizationEn.Checked;
            _extendProperty.BlueProperty.GradientCompensationEnable = checkBox_bLowGrayColorOptimizationEn.Checked;
            _extendProperty.RedProperty.DislodgeBadPointsGrade = (byte)numericUpDown_RDislodgeBadPointsGrade.Value;
            _extendProperty.GreenProperty.DislodgeBadPointsGrade = (byte)numericUpDown_GDislodgeBadPointsGrade.Value;
            _extendProperty.BlueProperty.DislodgeBadPointsGrade = (byte)numericUpDown_BDislodgeBadPointsGrade.Value;
            // FailureLEDElimination is one flag for all channels. It is taken from the same
            // checkbox whose event handlers also write it and send it to the hardware.
            _extendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;

            // The gain control returns red, green and blue gains through out parameters. They are
            // stored as whole-property gains, not inside the per-channel sub-properties.
            int r, g, b;
            uC_ChipCurrentGain1.GetCurrentGain(out r, out g, out b);
            _extendProperty.RedGain = r;
            _extendProperty.GreenGain = g;
            _extendProperty.BlueGain = b;
        }

        /// <summary>
        /// 获取高级模式下的参数
        /// </summary>
        /// <param name="extendProperty">控件属性值</param>
        private void GetParamFromAdvaced(ChipMBI5264RGBVExtendProperty extendProperty)
        {
            // Returns without any change when either the grid or the target is null, and the
            // caller gets no signal that advanced values were not read.
            if (dataGridView_RegistorList == null || extendProperty == null)
            {
                return;
            }

            // Row i fills index i of each channel's RegisterArray, so the grid must not have more
            // rows than the arrays hold. Column 0 is not read; columns 1, 2 and 3 hold red, green
            // and blue.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow dr = dataGridView_RegistorList.Rows[i];

                // Each cell is parsed as hexadecimal into a 16-bit value, so "1A3F" becomes 6719.
                // A null cell value throws NullReferenceException, and text that is not hex or
                // exceeds FFFF throws FormatException or OverflowException.
                extendProperty.RedProperty.RegisterArray[i] = Convert.ToUInt16(dr.Cells[1].Value.ToString(), 16);
                extendProperty.GreenProperty.RegisterArray[i] = Convert.ToUInt16(dr.Cells[2].Value.ToString(), 16);
                extendProperty.BlueProperty.RegisterArray[i] = Convert.ToUInt16(dr.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 更新参数到界面
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // Leaves the controls untouched when no property has been loaded yet.
            if (_extendProperty == null)
            {
                return;
            }
            // Each control and field pair mirrors GetParamFromOrdinary in reverse, so a change to
            // one method needs the matching change in the other.
            SetNumericUpDownControlValue(numericUpDown_RTextGhostElimination, _extendProperty.RedProperty.DarkBlockCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_GTextGhostElimination, _extendProperty.GreenProperty.DarkBlockCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_BTextGhostElimination, _extendProperty.BlueProperty.DarkBlockCompensationOne);
            // Assigning Checked in code raises CheckedChanged whenever the state differs, so any
            // handler wired to these boxes runs during this refresh.
            this.checkBox_rCoupledEnhancementModeEn.Checked = _extendProperty.RedProperty.DarkBlockCompensationOneEn;
            this.checkBox_gCoupledEnhancementModeEn.Checked = _extendProperty.GreenProperty.DarkBlockCompensationOneEn;
            this.checkBox_bCoupledEnhancementModeEn.Checked = _extendProperty.BlueProperty.DarkBlockCompensationOneEn;
            SetNumericUpDownControlValue(numericUpDown_RCrossCouplingOptimization, _extendProperty.RedProperty.DarkBlockCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_GCrossCouplingOptimization, _extendProperty.GreenProperty.DarkBlockCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_BCrossCouplingOptimization, _extendProperty.BlueProperty.DarkBlockCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_RFirstSweepBiasElimination, _extendProperty.RedProperty.DarkBlockCompensationThree);
            SetNumericUpDownControlValue(numericUpDown_GFirstSweepBiasElimination, _extendProperty.GreenProperty.DarkBlockCompensationThree);
            SetNumericUpDownControlValue(numericUpDown_BFirstSweepBiasElimination, _extendProperty.BlueProperty.DarkBlockCompensationThree);
            SetNumericUpDownControlValue(numericUpDown_redFirstSweepDimFirst, _extendProperty.RedProperty.FirstSweepElimination);
            SetNumericUpDownControlValue(numericUpDown_greenFirstSweepDimFirst, _extendProperty.GreenProperty.FirstSweepElimination);
            SetNumericUpDownControlValue(numericUpDown_blueFirstSweepDimFirst, _extendProperty.BlueProperty.FirstSweepElimination);
            checkBox_rIsFirstLineSlantsDark.Checked = _extendProperty.RedProperty.FirstSweepEliminationEn;
            checkBox_gIsFirstLineSlantsDark.Checked = _extendProperty.GreenProperty.FirstSweepEliminationEn;
            checkBox_bIsFirstLineSlantsDark.Checked = _extendProperty.BlueProperty.FirstSweepEliminationEn;

            SetNumericUpDownControlValue(numericUpDown_rLowAshUniformityImproved1, _extendProperty.RedProperty.LowAshUniformityImproved1);
            SetNumericUpDownControlValue(numericUpDown_gLowAshUniformityImproved1, _extendProperty.GreenProperty.LowAshUniformityImproved1);
            SetNumericUpDownControlValue(numericUpDown_bLowAshUniformityImproved1, _extendProperty.BlueProperty.LowAshUniformityImproved1);
            SetNumericUpDownControlValue(numericUpDown_rLowAshUniformityImproved2, _extendProperty.RedProperty.LowAshUniformityImproved2);
            SetNumericUpDownControlValue(numericUpDown_gLowAshUniformityImproved2, _extendProperty.GreenProperty.LowAshUniformityImproved2);
            SetNumericUpDownControlValue(numericUpDown_bLowAshUniformityImproved2, _extendProperty.BlueProperty.LowAshUniformityImproved2);
            SetNumericUpDownControlValue(numericUpDown_RUnderEliminateGhost, _extendProperty.RedProperty.UnderEliminateGhost);
            SetNumericUpDownControlValue(numericUpDown_GUnderEliminateGhost, _extendProperty.GreenProperty.UnderEliminateGhost);
            SetNumericUpDownControlValue(numericUpDown_BUnderEliminateGhost, _extendProperty.BlueProperty.UnderEliminateGhost);
            checkBox_RGrayHorizontalStripesEliminateLow.Checked = _extendProperty.RedProperty.GrayHorizontalStripesEliminateEn;
            checkBox_GGrayHorizontalStripesEliminateLow.Checked = _extendProperty.GreenProperty.GrayHorizontalStripesEliminateEn;
            checkBox_BGrayHorizontalStripesEliminateLow.Checked = _extendProperty.BlueProperty.GrayHorizontalStripesEliminateEn;
            SetNumericUpDownControlValue(numericUpDown_RLowAshColorCastCompensation, _extendProperty.RedProperty.LowAshColorCastCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowAshColorCastCompensation, _extendProperty.GreenProperty.LowAshColorCastCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowAshColorCastCompensation, _extendProperty.BlueProperty.LowAshColorCastCompensation);
            SetNumericUpDownControlValue(numericUpDown_RAdvancedRLowAshColorCastCompensation1, _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation1);
            SetNumericUpDownControlValue(numericUpDown_GAdvancedRLowAshColorCastCompensation1, _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation1);
            SetNumericUpDownControlValue(numericUpDown_BAdvancedRLowAshColorCastCompensation1, _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation1);
            SetNumericUpDownControlValue(numericUpDown_RAdvancedRLowAshColorCastCompensation2, _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation2);
            SetNumericUpDownControlValue(numericUpDown_GAdvancedRLowAshColorCastCompensation2, _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation2);
            SetNumericUpDownControlValue(numericUpDown_BAdvancedRLowAshColorCastCompensation2, _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation2);
            SetNumericUpDownControlValue(numericUpDown_RAdvancedRLowAshColorCastCompensation3, _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation3);
            SetNumericUpDownControlValue(numericUpDown_GAdvancedRLowAshColorCastCompensation3, _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation3);
            SetNumericUpDownControlValue(numericUpDown_BAdvancedRLowAshColorCastCompensation3, _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation3);
            checkBox_rLowGrayColorOptimizationEn.Checked = _extendProperty.RedProperty.GradientCompensationEnable;
            checkBox_gLowGrayColorOptimizationEn.Checked = _extendProperty.GreenProperty.GradientCompensationEnable;
            checkBox_bLowGrayColorOptimizationEn.Checked = _extendProperty.BlueProperty.GradientCompensationEnable;
            // The bad-point grade values go through SetControlValue, a different helper from the
            // one used for the other numeric controls.
            SetControlValue(numericUpDown_RDislodgeBadPointsGrade, _extendProperty.RedProperty.DislodgeBadPointsGrade);
            SetControlValue(numericUpDown_GDislodgeBadPointsGrade, _extendProperty.GreenProperty.DislodgeBadPointsGrade);
            SetControlValue(numericUpDown_BDislodgeBadPointsGrade, _extendProperty.BlueProperty.DislodgeBadPointsGrade);
            // If this assignment changes checkBox_SetConfig's state, its CheckedChanged handler
            // runs. That handler copies the property to the scan board and calls SendDataToHW, so
            // refreshing the UI can also send data.
            checkBox_SetConfig.Checked = _extendProperty.FailureLEDElimination;
            // The configure button is enabled only while failure-LED elimination is on, the same
            // rule both checkbox handlers apply.
            crystalButton_SetConfig.Enabled = _extendProperty.FailureLEDElimination;

            // The gains are restored last, into the shared current-gain control.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        private void crystalButton_SetTime_Click(object sender, EventArgs e)
        {
            // Without scan board properties there is nothing to edit, so the dialog is not shown.
            if (_scanBdProp == null)
            {
                return;
            }
            // The using block disposes the dialog once ShowDialog has returned and the results
            // have been read.
            using (Frm_SetTime frm = new Frm_SetTime())
            {
                // The dialog is seeded from the scan board's current row change point, DhT value
                // and control end point.
                frm.LineOccation = _scanBdProp.RowChangePoint;
                frm.DHT = _scanBdProp.MBI515xDhT;
                frm.CtrlEndPoint = _scanBdProp.CtrlEndPoint;
                frm.StartPosition = FormStartPosition.CenterScreen;

                // Values are written back only on OK, and only RowChangePoint and MBI515xDhT.
                // CtrlEndPoint is shown but not stored, and Cancel leaves _scanBdProp unchanged.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _scanBdProp.RowChangePoint = frm.LineOccation;
                    _scanBdProp.MBI515xDhT = (byte)frm.DHT;
                }
            }
        }

        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Sets _isClick, then flips IsAdvancedMode. The mode decides whether GetScanBordData
            // reads the register grid or the ordinary controls on the next send.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            // EnabledControl receives the new mode so the control states follow it, with false as
            // its second argument.
            EnabledControl(_extendProperty.IsAdvancedMode, false);
        }
        #endregion

        /// <summary>
        /// 发送控件属性数据显示到板卡上
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // The button only delegates, so a send started from code goes through SendExtendData
            // with exactly the same steps.
            SendExtendData();
        }

        /// <summary>
        /// 发送界面设置参数
        /// </summary>
        private void SendExtendData()
        {
            // 获取扫描板数据
            GetScanBordData();
            // GetScanBordData must run first. It refreshes _extendProperty from the controls or
            // the grid and copies it to the scan board, so the byte groups built below reflect the
            // current settings.
            byte[] firstGroupBytes = null;
            byte[] ThirdGroupBytes = null;
            byte[] fourthGroupBytes = null;

            // All four byte groups are taken from the same property object. The special group is
            // built first but sent last, after the first, third and fourth groups.
            byte[] specialGroupBytes = _extendProperty.GetSpecialGroupBytes();

            firstGroupBytes = _extendProperty.GetFirstGroupBytes();

            ThirdGroupBytes = _extendProperty.GetThirdGroupBytes();

            // The four register writes that follow all go to the broadcast sender, port and scan
            // board addresses with the simple-command timeout. Each names
            // CompleteRequestSendExtendData as its completion callback. They are issued in the
            // order first, third, fourth, then the special group through SetConfigRegisterFor2200.
            fourthGroupBytes = _extendProperty.GetFourthGroupBytes();

            // 下发第一组设置
            PackageRequestWriteData writeData =
                TGProtocolParser.WriteFirstGroupRegistorGain(base.SelectedPortName,
                                                             SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                             SystemAddress.PORT_BROADCAST_ADDRESS,
                                                             SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                             CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                             "SetConfigRegister",
                                                             false,
                                                             firstGroupBytes,
                                                             null,
                                                             CompleteRequestSendExtendData);

            // 第一组参数下发
            base.ServerProxy.SendRequestWriteData(writeData);

            // 下发第三组设置
            writeData = TGProtocolParser.WriteThirdGroupRegistorGain(base.SelectedPortName,
                                                                     SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                     SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                     SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                     "SetConfigRegisterWrite3_1",
                                                                     false,
                                                                     ThirdGroupBytes,
                                                                     null,
                                                                     CompleteRequestSendExtendData);

            // 第三组参数下发
            base.ServerProxy.SendRequestWriteData(writeData);

            // 下发第四组设置
            writeData = TGProtocolParser.WriteFourthGroupRegistorGain(base.SelectedPortName,
                                                                      SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                      SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                      SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                      "SetConfigRegisterWrite4",
                                                                      false,
                                                                      fourthGroupBytes,
                                                                      null,
                                                                      CompleteRequestSendExtendData);

            // 第四组参数下发
            base.ServerProxy.SendRequestWriteData(writeData);

            // 下发全器件设置
            writeData = TGProtocolParser.SetConfigRegisterFor2200(base.SelectedPortName,
                                                                  SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                  SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                  SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                  "SetConfigRegisterWrite3_1",
                                                                  false,
                                                                  specialGroupBytes,
                                                                  null,
                                                                  CompleteRequestSendExtendData);

            // 发送命令
            base.ServerProxy.SendRequestWriteData(writeData);


            // The same _gammaTable is saved to all three temporary files, so the red, green and
            // blue gamma writes that follow carry identical data. The files are written before the
            // requests that name them by path are built, and each file write starts at offset 0.
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);

            // 发送表格ram 红色
            PackageRequestWriteFile writeRedFile = TGProtocolParser.SetRedGammaTable(base.SelectedPortName,
                                                                                      SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                      SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                      SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                      "SetGammaTable",
                                                                                      false,
                                                                                      ConstValue.TEMP_GAMMA_FILE,
                                                                                      0,
                                                                                      null,
                                                                                      CompleteRequestSendExtendData);

            // 发送命令
            base.ServerProxy.SendRequestWriteFile(writeRedFile);

            // 发送表格ram 绿色
            writeRedFile = TGProtocolParser.SetGreenGammaTable(base.SelectedPortName,
                                                               SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                               SystemAddress.PORT_BROADCAST_ADDRESS,
                                                               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                               "SetGreenGammaTable",
                                                               false,
                                                               ConstValue.TEMP_GREEN_GAMMA_FILE,
                                                               0,
                                                               null,
                                                               CompleteRequestSendExtendData);

            // 发送命令
            base.ServerProxy.SendRequestWriteFile(writeRedFile);

            // 发送表格ram 蓝色
            writeRedFile = TGProtocolParser.SetBlueGammaTable(base.SelectedPortName,
                                                              SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                              SystemAddress.PORT_BROADCAST_ADDRESS,
                                                              SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                              "SetBlueGammaTable",
                                                              false,
                                                              ConstValue.TEMP_BLUE_GAMMA_FILE,
                                                              0,
                                                              null,
                                                              CompleteRequestSendExtendData);

            // 发送命令
            base.ServerProxy.SendRequestWriteFile(writeRedFile);

            // After all requests are issued, the blue, red, green and V-red gains from
            // _sendGainInfo are copied into the scan board properties. Only these four fields are
            // copied here.
            _scanBdProp.BlueGain = _sendGainInfo.BlueGain;
            _scanBdProp.RedGain = _sendGainInfo.RedGain;
            _scanBdProp.GreenGain = _sendGainInfo.GreenGain;
            _scanBdProp.VRedGain = _sendGainInfo.VRedGain;
        }

        /// <summary>
        /// 获取扫描板数据
        /// </summary>
        private void GetScanBordData()
        {
            // IsAdvancedMode selects the source: the register grid in advanced mode, the
            // individual controls otherwise. The other source is not read, so fields it would fill
            // keep their earlier values.
            if (_extendProperty.IsAdvancedMode)
            {
                GetParamFromAdvaced(_extendProperty);
            }
            else
            {
                GetParamFromOrdinary();
            }
            // _extendProperty is passed by ref, so this call can assign the field a different
            // object. It runs after the UI read and before the copy below.
            ResetParamToExtendProp(_scanBdProp, ref _extendProperty);
            // The as cast yields null when ChipPropey is not a ChipMBI5264RGBVExtendProperty.
            // Otherwise the scan board's chip property receives the current values through CopyTo.
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipMBI5264RGBVExtendProperty);
        }

        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the prompt label, ScanBdProp's IsStarSwipPoint flag and the configure button
            // in step with the checkbox on every state change, including changes made in code such
            // as in UpdateOrdinaryUI.
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            ScanBdProp.IsStarSwipPoint = this.checkBox_SetConfig.Checked;
            crystalButton_SetConfig.Enabled = this.checkBox_SetConfig.Checked;

            // Once a property is loaded, the new flag is stored, copied to the scan board's chip
            // property and sent through SendDataToHW. Before that, only the UI and ScanBdProp are
            // updated.
            if (_extendProperty != null)
            {
                _extendProperty.FailureLEDElimination = this.checkBox_SetConfig.Checked;
                _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipMBI5264RGBVExtendProperty);
                SendDataToHW();
            }
        }

        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // The button disables itself on every click. It becomes usable again only when a
            // checkbox handler or UpdateOrdinaryUI re-enables it.
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            ScanBdProp.IsStarSwipPoint = this.checkBox_SetConfig.Checked;
            crystalButton_SetConfig.Enabled = false;

            // The FC send happens only while the checkbox is ticked. A click while it is unticked
            // just updates the label and the flag.
            if (checkBox_SetConfig.Checked)
            {
                SendDataToHW_FC();
            }
        }

        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            // Does nothing until a property exists. With AutoCheck on, a user click raises
            // CheckedChanged before Click, so Checked already holds the new state here, and
            // SendDataToHW can run from both handlers for a single click.
            if (_extendProperty != null)
            {
                _extendProperty.FailureLEDElimination = this.checkBox_SetConfig.Checked;

                crystalButton_SetConfig.Enabled = this.checkBox_SetConfig.Checked;
                SendDataToHW();
            }
        }

        #region  FC发送函数
        private void SendDataToHW_FC()
        {
            // No request is built without a ServerProxy, and IsStarSwipPoint is left unchanged in
            // that case.
            if (base.ServerProxy == null)
            {
                return;
            }
            // The flag is set before sending. The third register group then goes out with
            // isrecover false, which clears bit 7 in bytes 1, 3, 5 and 7 of the sent data.
            ScanBdProp.IsStarSwipPoint = true;
            SendThirdRegValueForEnSwipErrorPoint(false, "SendThirdRegValueForEnSwipErrorPoint");
        }

        private void SendData_FC(byte[] data, string tag)
        {
            // Wraps the caller's bytes in a SetEnSwipErrorPoint broadcast request carrying the
            // caller's tag. Completion goes to CompleteRequestDealing rather than the
            // extended-data callback.
            PackageRequestWriteData writeData = TGProtocolParser.SetEnSwipErrorPoint(base.SelectedPortName,
                                                                                     SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                     SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                     SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                     tag,
                                                                                     false,
                                                                                     data,
                                                                                     null,
                                                                                     CompleteRequestDealing);
            base.ServerProxy.SendRequestWriteData(writeData);
        }

        /// <summary>
        /// 发送第三组寄存器值，isrecover 为 true 时置位各寄存器高字节的 bit7，否则清除
        /// </summary>
        private void SendThirdRegValueForEnSwipErrorPoint(bool isrecover, string tag)
        {
            if (base.ServerProxy == null && base.SelectedPortName != null)
            {
                return;
            }

            // The third-group bytes come from the current _extendProperty, so they reflect the
            // values last stored there, which may differ from what the controls show now.
            byte[] DataBytes = _extendProperty.GetThirdGroupBytes();
            // mask is an 11-byte buffer held in a field. Byte 0 holds the driver chip type, bytes
            // 1 and 2 are zeroed, and bytes 3 to 10 hold register data. It stays on the instance
            // after the call.
            this.mask = new byte[11];

            this.mask[0] = (byte)_scanBdProp.StandardLedModuleProp.DriverChipType;
            // Array.Copy places the group at offset 3. A group longer than 8 bytes does not fit
            // and throws ArgumentException; a shorter one leaves the trailing mask bytes zero, so
            // setting bit 7 there yields 0x80.
            Array.Copy(DataBytes, 0, this.mask, 3, DataBytes.Length);
            // Bytes 4, 6, 8 and 10 are the second byte of each pair starting at 3, which is
            // offsets 1, 3, 5 and 7 of the data. Clearing bit 7 turns 0xC5 into 0x45, setting it
            // turns 0x45 into 0xC5, and all other bits are kept.
            if (!isrecover)
            {
                this.mask[1] = 0x00;
                this.mask[2] = 0x00;
                this.mask[4] &= 0x7F;
                this.mask[6] &= 0x7F;
                this.mask[8] &= 0x7F;
                this.mask[10] &= 0x7F;
            }
            else
            {
                this.mask[1] = 0x00;
                this.mask[2] = 0x00;
                this.mask[4] |= 0x80;
                this.mask[6] |= 0x80;
                this.mask[8] |= 0x80;
                this.mask[10] |= 0x80;
            }
            // Only mask bytes 3 to 10 are sent, so the chip type and the two zeroed bytes never
            // leave this method.
            byte[] sendbytes = new byte[8];
            Array.Copy(mask, 3, sendbytes, 0, 8);

            // The 8 bytes go out through SetConfigRegisterWrite4 to broadcast addresses, with the
            // caller's tag and CompleteRequestDealing as the completion callback.
            PackageRequestWriteData writeData = TGProtocolParser.SetConfigRegisterWrite4(base.SelectedPortName,
                                                                                         SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                         SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                         SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                         tag,
                                                                                         false,
                                                                                         sendbytes,
                                                                                         null,
                                                                                         CompleteRequestDealing);
            base.ServerProxy.SendRequestWriteData(writeData);
        }
        #endregion
    }
}
