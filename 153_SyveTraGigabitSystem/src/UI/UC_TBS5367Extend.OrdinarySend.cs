/*
 * Copies the ordinary-mode chip extension settings between the WinForms controls and
 * _extendProperty, and writes them to the scan boards. GetDataFromOrdinary and UpdateOrdinaryUI
 * mirror each other. UpDateModel calls one of them, or the advanced-mode counterparts, when the
 * expert panel is switched; _isClick decides whether edits are pulled from the outgoing view
 * first, and _isInitUI silences the button text handler during the switch. Writes built by
 * SendDataToScanBoard are broadcast requests whose completions reach
 * CompleteRequestSendExtendData. That handler moves itself onto the UI thread and starts follow-up
 * writes according to the request tag. The open-circuit and shutdown detection handlers write
 * three register images and then a single command byte.
 */
using System;
using System.ComponentModel.Composition;
using System.IO.Ports;
using System.Windows.Forms;


using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Windows.Forms;
using Nova.IO.Port;
using Nova.Message.Common;
namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_TBS5367Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// 使用用户输入的参数计算扩展模式寄存器值
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // Receives the three channel values from the current gain control through out
            // parameters before they are narrowed to bytes at the end.
            int r, g, b;

            // Without a property object there is nowhere to store the values, so the controls are
            // left unread.
            if (_extendProperty == null)
            {
                return;
            }

            // NumericUpDown.Value is a decimal. The explicit byte cast drops any fraction and
            // throws OverflowException for values outside 0–255, so each control's Minimum and
            // Maximum must stay inside that range.
            _extendProperty.BlankingOneLevelR = (byte)numericUpDown_RBlankingOneLevel.Value;
            _extendProperty.BlankingOneLevelG = (byte)numericUpDown_GBlankingOneLevel.Value;
            _extendProperty.BlankingOneLevelB = (byte)numericUpDown_BBlankingOneLevel.Value;

            _extendProperty.BlankingTwoTime = (byte)numericUpDown_BlankingTwoTime.Value;
            _extendProperty.HiddenOptimizationOneR = (byte)numericUpDown_HiddenOptimizationOneR.Value;
            _extendProperty.HiddenOptimizationOneG = (byte)numericUpDown_HiddenOptimizationOneG.Value;
            _extendProperty.HiddenOptimizationOneB = (byte)numericUpDown_HiddenOptimizationOneB.Value;
            // The second hidden-optimization setting is a per-channel on/off flag, so it is taken
            // from check boxes rather than numeric controls.
            _extendProperty.HiddenOptimizationTwoR = checkBox_HiddenOptimizationTwoR.Checked;
            _extendProperty.HiddenOptimizationTwoG = checkBox_HiddenOptimizationTwoG.Checked;
            _extendProperty.HiddenOptimizationTwoB = checkBox_HiddenOptimizationTwoB.Checked;

            _extendProperty.LowGrayCompensationOneR = (byte)numericUpDown_RLowGrayCompensationOne.Value;
            _extendProperty.LowGrayCompensationOneG = (byte)numericUpDown_GLowGrayCompensationOne.Value;
            _extendProperty.LowGrayCompensationOneB = (byte)numericUpDown_BLowGrayCompensationOne.Value;

            _extendProperty.LowGrayCompensationTwoR = (byte)numericUpDown_RLowGrayCompensationTwo.Value;
            _extendProperty.LowGrayCompensationTwoG = (byte)numericUpDown_GLowGrayCompensationTwo.Value;
            _extendProperty.LowGrayCompensationTwoB = (byte)numericUpDown_BLowGrayCompensationTwo.Value;

            _extendProperty.LowgrayDeviationCompensation3R = (byte)numericUpDown_LowGrayCompensation3R.Value;
            _extendProperty.LowgrayDeviationCompensation3G = (byte)numericUpDown_LowGrayCompensation3G.Value;
            _extendProperty.LowgrayDeviationCompensation3B = (byte)numericUpDown_LowGrayCompensation3B.Value;

            _extendProperty.LowgrayBrightCompensationTime = (byte)numericUpDown_LowgrayBrightCompensationTime.Value;
            _extendProperty.LowgrayBrightCompensation1R = (byte)numericUpDown_LowgrayBrightCompensation1R.Value;
            _extendProperty.LowgrayBrightCompensation1G = (byte)numericUpDown_LowgrayBrightCompensation1G.Value;
            _extendProperty.LowgrayBrightCompensation1B = (byte)numericUpDown_LowgrayBrightCompensation1B.Value;

            // The first transition setting has one shared value, unlike the per-channel R/G/B
            // settings around it.
            _extendProperty.GradualTransitionOptimization1 = (byte)numericUpDown_LowGrayTransverseStriationImprove1.Value;

            _extendProperty.GradualTransitionOptimization2R = (byte)numericUpDown_RLowGrayTransverseStriationImprove2.Value;
            _extendProperty.GradualTransitionOptimization2G = (byte)numericUpDown_GLowGrayTransverseStriationImprove2.Value;
            _extendProperty.GradualTransitionOptimization2B = (byte)numericUpDown_BLowGrayTransverseStriationImprove2.Value;

            _extendProperty.GradualTransitionOptimization3R = (byte)numericUpDown_LowGrayTransverseStriationImprove3R.Value;
            _extendProperty.GradualTransitionOptimization3G = (byte)numericUpDown_LowGrayTransverseStriationImprove3G.Value;
            _extendProperty.GradualTransitionOptimization3B = (byte)numericUpDown_LowGrayTransverseStriationImprove3B.Value;

            _extendProperty.CouplingOptimizationOneR = (byte)numericUpDown_RCouplingOptimizationOne.Value;
            _extendProperty.CouplingOptimizationOneG = (byte)numericUpDown_GCouplingOptimizationOne.Value;
            _extendProperty.CouplingOptimizationOneB = (byte)numericUpDown_BCouplingOptimizationOne.Value;

            _extendProperty.CouplingOptimizationTwoR = (byte)numericUpDown_CouplingOptimizationTwoR.Value;
            _extendProperty.CouplingOptimizationTwoG = (byte)numericUpDown_CouplingOptimizationTwoG.Value;
            _extendProperty.CouplingOptimizationTwoB = (byte)numericUpDown_CouplingOptimizationTwoB.Value;

            _extendProperty.CouplingOptimizationModeR = (byte)numericUpDown_CouplingOptimizationModeR.Value;
            _extendProperty.CouplingOptimizationModeG = (byte)numericUpDown_CouplingOptimizationModeG.Value;
            _extendProperty.CouplingOptimizationModeB = (byte)numericUpDown_CouplingOptimizationModeB.Value;

            _extendProperty.KneeVoltageR = (byte)numericUpDown_KneeVoltageR.Value;
            _extendProperty.KneeVoltageG = (byte)numericUpDown_KneeVoltageG.Value;
            _extendProperty.KneeVoltageB = (byte)numericUpDown_KneeVoltageB.Value;

            _extendProperty.CurrentGearR = (byte)numericUpDown_CurrentGearR.Value;
            _extendProperty.CurrentGearG = (byte)numericUpDown_CurrentGearG.Value;
            _extendProperty.CurrentGearB = (byte)numericUpDown_CurrentGearB.Value;

            // The combo box index is stored as the setting value, so item order in the designer
            // defines the encoding. With no selection, SelectedIndex -1 becomes 255 under the
            // default unchecked conversion.
            _extendProperty.ScreenEnergySaving = (byte)comboBox_ScreenEnergySaving.SelectedIndex;

            _extendProperty.TestGrade = (byte)numericUpDown_TestGrade.Value;
            _extendProperty.OpenDetectionVoltageR = (byte)comboBox_OpenDetectionVoltageR.SelectedIndex;
            _extendProperty.OpenDetectionVoltageG = (byte)comboBox_OpenDetectionVoltageG.SelectedIndex;
            _extendProperty.OpenDetectionVoltageB = (byte)comboBox_OpenDetectionVoltageB.SelectedIndex;
            _extendProperty.ShutdownDetectionVoltage = (byte)comboBox_ShutdownDetectionVoltage.SelectedIndex;
            _extendProperty.EnableOpenCircuitProtection = checkBox_OpenCurrentCheck.Checked;
            _extendProperty.EnableShutdownCircuitProtection = checkBox_ShutdownCurrentCheck.Checked;

            // Scan mode is read from a numeric control, not from ScanBdProp, which
            // ResetScanBdPropData reads for ScanType.
            _extendProperty.ScanMode = _extendProperty.ScanMode = (byte)numericUpDown_ScanMode.Value;

            // The enhancement flag is stored before the branch below, so the branch follows the
            // check box state read here.
            _extendProperty.RowBlankingEnhancement = checkBox_LineBlankEn.Checked;
            _extendProperty.CompensationEnabled = chk_LowGrayCorrectionEn.Checked;
            // One level control feeds two different properties. With enhancement on, the value
            // goes to RowBlankingVolToFifteen; otherwise it goes to RowBlankingVolToThirtyOne. The
            // property not chosen keeps its earlier value, and UpdateOrdinaryUI uses the same rule
            // to pick which one to display.
            if (_extendProperty.RowBlankingEnhancement || checkBox_LineBlankEn.Checked)
            {
                _extendProperty.RowBlankingVolToFifteen = (byte)numericUpDown_LineBlankLevel.Value;
            }
            else
            {
                _extendProperty.RowBlankingVolToThirtyOne = (byte)numericUpDown_LineBlankLevel.Value;
            }

            _extendProperty.RowBlankingTime = (byte)numericUpDown_LineBlanking50.Value;
            _extendProperty.ScanGapTime = (byte)numericUpDown_BlankingMod.Value;
            

            // The int results are cast to byte without a range check, so a gain of 300 would be
            // stored as 44 (300 − 256) under unchecked conversion.
            uC_ChipCurrentGain1.GetCurrentGain(out r, out g, out b);

            _extendProperty.CurrentGainR = (byte)r;
            _extendProperty.CurrentGainG = (byte)g;
            _extendProperty.CurrentGainB = (byte)b;
            
        }

        /// <summary>
        /// 获取到驱动芯片扩展的属性
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // Mirrors GetDataFromOrdinary field for field. Any control added to one method needs
            // the matching line in the other, or values are lost when UpDateModel switches views.
            if (_extendProperty == null)
            {
                return;
            }

            SetNumericUpDownControlValue(numericUpDown_RBlankingOneLevel, _extendProperty.BlankingOneLevelR);
            SetNumericUpDownControlValue(numericUpDown_GBlankingOneLevel, _extendProperty.BlankingOneLevelG);
            SetNumericUpDownControlValue(numericUpDown_BBlankingOneLevel, _extendProperty.BlankingOneLevelB);

            SetNumericUpDownControlValue(numericUpDown_BlankingTwoTime, _extendProperty.BlankingTwoTime);
            SetNumericUpDownControlValue(numericUpDown_HiddenOptimizationOneR, _extendProperty.HiddenOptimizationOneR);
            SetNumericUpDownControlValue(numericUpDown_HiddenOptimizationOneG, _extendProperty.HiddenOptimizationOneG);
            SetNumericUpDownControlValue(numericUpDown_HiddenOptimizationOneB, _extendProperty.HiddenOptimizationOneB);
            // Check boxes are assigned directly. The numeric controls go through
            // SetNumericUpDownControlValue instead.
            checkBox_HiddenOptimizationTwoR.Checked = _extendProperty.HiddenOptimizationTwoR;
            checkBox_HiddenOptimizationTwoG.Checked = _extendProperty.HiddenOptimizationTwoG;
            checkBox_HiddenOptimizationTwoB.Checked = _extendProperty.HiddenOptimizationTwoB;

            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompensationOne, _extendProperty.LowGrayCompensationOneR);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompensationOne, _extendProperty.LowGrayCompensationOneG);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompensationOne, _extendProperty.LowGrayCompensationOneB);

            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompensationTwo, _extendProperty.LowGrayCompensationTwoR);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompensationTwo, _extendProperty.LowGrayCompensationTwoG);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompensationTwo, _extendProperty.LowGrayCompensationTwoB);

            SetNumericUpDownControlValue(numericUpDown_LowGrayCompensation3R, _extendProperty.LowgrayDeviationCompensation3R);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompensation3G, _extendProperty.LowgrayDeviationCompensation3G);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompensation3B, _extendProperty.LowgrayDeviationCompensation3B);

            SetNumericUpDownControlValue(numericUpDown_LowgrayBrightCompensationTime, _extendProperty.LowgrayBrightCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_LowgrayBrightCompensation1R, _extendProperty.LowgrayBrightCompensation1R);
            SetNumericUpDownControlValue(numericUpDown_LowgrayBrightCompensation1G, _extendProperty.LowgrayBrightCompensation1G);
            SetNumericUpDownControlValue(numericUpDown_LowgrayBrightCompensation1B, _extendProperty.LowgrayBrightCompensation1B);

            SetNumericUpDownControlValue(numericUpDown_LowGrayTransverseStriationImprove1, _extendProperty.GradualTransitionOptimization1);

            SetNumericUpDownControlValue(numericUpDown_RLowGrayTransverseStriationImprove2, _extendProperty.GradualTransitionOptimization2R);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayTransverseStriationImprove2, _extendProperty.GradualTransitionOptimization2G);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayTransverseStriationImprove2, _extendProperty.GradualTransitionOptimization2B);

            SetNumericUpDownControlValue(numericUpDown_LowGrayTransverseStriationImprove3R, _extendProperty.GradualTransitionOptimization3R);
            SetNumericUpDownControlValue(numericUpDown_LowGrayTransverseStriationImprove3G, _extendProperty.GradualTransitionOptimization3G);
            SetNumericUpDownControlValue(numericUpDown_LowGrayTransverseStriationImprove3B, _extendProperty.GradualTransitionOptimization3B);

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationOne, _extendProperty.CouplingOptimizationOneR);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationOne, _extendProperty.CouplingOptimizationOneG);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationOne, _extendProperty.CouplingOptimizationOneB);

            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationTwoR, _extendProperty.CouplingOptimizationTwoR);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationTwoG, _extendProperty.CouplingOptimizationTwoG);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationTwoB, _extendProperty.CouplingOptimizationTwoB);

            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationModeR, _extendProperty.CouplingOptimizationModeR);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationModeG, _extendProperty.CouplingOptimizationModeG);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationModeB, _extendProperty.CouplingOptimizationModeB);

            SetNumericUpDownControlValue(numericUpDown_KneeVoltageR, _extendProperty.KneeVoltageR);
            SetNumericUpDownControlValue(numericUpDown_KneeVoltageG, _extendProperty.KneeVoltageG);
            SetNumericUpDownControlValue(numericUpDown_KneeVoltageB, _extendProperty.KneeVoltageB);

            SetNumericUpDownControlValue(numericUpDown_CurrentGearR, _extendProperty.CurrentGearR);
            SetNumericUpDownControlValue(numericUpDown_CurrentGearG, _extendProperty.CurrentGearG);
            SetNumericUpDownControlValue(numericUpDown_CurrentGearB, _extendProperty.CurrentGearB);

            // Setting SelectedIndex to a stored value outside -1 to Items.Count − 1 throws
            // ArgumentOutOfRangeException, so each stored index must fit the combo's item list.
            comboBox_ScreenEnergySaving.SelectedIndex=_extendProperty.ScreenEnergySaving;

            SetNumericUpDownControlValue(numericUpDown_TestGrade, _extendProperty.TestGrade);
            comboBox_OpenDetectionVoltageR.SelectedIndex=_extendProperty.OpenDetectionVoltageR;
            comboBox_OpenDetectionVoltageG.SelectedIndex=_extendProperty.OpenDetectionVoltageG;
            comboBox_OpenDetectionVoltageB.SelectedIndex=_extendProperty.OpenDetectionVoltageB;
            comboBox_ShutdownDetectionVoltage.SelectedIndex=_extendProperty.ShutdownDetectionVoltage;
            checkBox_OpenCurrentCheck.Checked=_extendProperty.EnableOpenCircuitProtection;
            checkBox_ShutdownCurrentCheck.Checked=_extendProperty.EnableShutdownCircuitProtection;

            SetNumericUpDownControlValue(numericUpDown_ScanMode, _extendProperty.ScanMode);

            // The check box is set before the branch so the level control shows the property that
            // matches the stored enhancement flag.
            checkBox_LineBlankEn.Checked = _extendProperty.RowBlankingEnhancement;
            chk_LowGrayCorrectionEn.Checked=_extendProperty.CompensationEnabled;
            // Uses the same selection rule as GetDataFromOrdinary: Fifteen when enhancement is on,
            // ThirtyOne when it is off.
            if (_extendProperty.RowBlankingEnhancement || checkBox_LineBlankEn.Checked)
            {
                SetNumericUpDownControlValue(numericUpDown_LineBlankLevel, _extendProperty.RowBlankingVolToFifteen);
            }
            else
            {
                SetNumericUpDownControlValue(numericUpDown_LineBlankLevel, _extendProperty.RowBlankingVolToThirtyOne);
            }

            SetNumericUpDownControlValue(numericUpDown_LineBlanking50, _extendProperty.RowBlankingTime);
            SetNumericUpDownControlValue(numericUpDown_BlankingMod, _extendProperty.ScanGapTime);

            // The gain control receives the three channel values back as the byte properties held
            // in _extendProperty.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.CurrentGainR,
                                               _extendProperty.CurrentGainG,
                                               _extendProperty.CurrentGainB);
        }

        private void SendExtendData()
        {
            // An empty port name or a missing proxy means no request can be addressed, so nothing
            // is saved or sent, and no message is shown.
            if (_extendProperty == null || ServerProxy == null || SelectedPortName == "")
            {
                return;
            }

            // SaveDataParam runs before the byte groups are built, so its effect on
            // _extendProperty is included in what is sent.
            SaveDataParam();

            // The address is split into two 16-bit halves by SendDataToScanBoard, so 0x1B000000
            // goes out as 0x1B00 and 0x0000. After this group, the advanced-mode flag (1 or 0) is
            // written to 0x02000093. TestGrade masked with 0x7 keeps only its low three bits, so a
            // grade of 10 is sent as 2.
            byte[] specialGroupBytes = _extendProperty.GetSpecialGroupBytes();
            SendDataToScanBoard(0x1B000000, specialGroupBytes, "");

            //  发送进阶模式开关
            SendDataToScanBoard(0x02000093, new byte[] { (byte)(_extendProperty.IsAdvancedMode ? 0x1 : 0x0) }, "");

            //  发送检测灰度
            SendRegDataToHW(0x020000EA, new byte[] { (byte)(_extendProperty.TestGrade & 0x7) }, "");

            // str is assigned before the call because GetLanguageString fills it through an out
            // parameter. The literal is used only when the lookup reports failure.
            string str = "";
            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out str))
            {
                str = "发送成功！";
            }

            // This message appears as soon as the send calls return. Each request's completion is
            // handled separately in CompleteRequestSendExtendData. Requests with an empty tag
            // match no success branch there, so they can only raise the failure message.
            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }

        /// <summary>
        /// 发送设备数据。
        /// </summary>
        /// <param name="regAddress">寄存器地址。</param>
        /// <param name="sendData">要发送的数据。</param>
        /// <param name="strTag">用于区分请求的标签。</param>
        private void SendDataToScanBoard(uint regAddress, byte[] sendData,string strTag)
        {
            // An empty or null payload returns without sending anything, and so does a missing
            // port or proxy; no callback fires in these cases.
            if (sendData == null || sendData.Length < 1 || SelectedPortName == "" || ServerProxy == null)
            {
                return;
            }

            // Every request is broadcast to all senders, ports and scan boards. The 32-bit address
            // is split into its high and low 16 bits; for example, 0x01000090 becomes 0x0100 and
            // 0x0090. strTag travels with the request and selects the branch taken in
            // CompleteRequestSendExtendData.
            PackageRequestWriteData request
               = new PackageRequestWriteData(SelectedPortName, 0xfe, SystemAddress.SENDER_BROADCAST_ADDRESS, 0x01, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                   (ushort)(regAddress >> 16), (ushort)regAddress, 0x0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false,
                   sendData, sendData.Length,
                   null, CompleteRequestSendExtendData);

            // Completion is reported through CompleteRequestSendExtendData, which is passed as the
            // request's completion handler.
            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 发送完成回调函数。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">完成消息参数。</param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // The handler touches controls and shows dialogs, so a call arriving from another
            // thread is re-invoked on the UI thread with the same arguments. The else branch below
            // does this.
            if (this.InvokeRequired == false)
            {
                string msg = "";
                // A request counts as successful only when all three results agree: ack code 0,
                // communication Ok and package ok. Any other combination takes the failure branch.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Ok && e.Request.PackResult == PackageResults.ok)
                {
                    // Two-step sequence: once the enable write succeeds, the handler waits 50 ms
                    // and then writes 1 to 0x01000090. That second request is tagged
                    // RemovePointCmd, so its own completion shows the confirmation below.
                    if (e.Request.Tag == "RemovePointEnable")
                    {
                        System.Threading.Thread.Sleep(50);
                        SendDataToScanBoard(0x01000090,new byte[]{1}, "RemovePointCmd");
                    }
                    else if (e.Request.Tag=="RemovePointCmd")
                    {
                        // msg is still empty here. RemovePointCmdUtil replaces it through its out
                        // lookup anyway.
                        RemovePointCmdUtil(msg);
                    }
                    else if (e.Request.Tag=="OTPCmdStart")
                    {
                        // A successful start of the command sequence only waits; the confirmation
                        // is shown when the request tagged OTPCmdEnd completes.
                        CustomTransform.Delay(50, 5);
                    }
                    else if(e.Request.Tag=="OTPCmdEnd")
                    {
                       OTPCmdSuccessdUtil(msg);
                    }
                    else if (e.Request.Tag == "SendRegistorBytes")
                    {
                        // Same chaining pattern as RemovePointEnable: after a delay, 1 is written
                        // to 0x01000090 with the tag SendRegistorBytesEnd, whose success is
                        // reported by SendExtendDataSuccessdUtil.
                        CustomTransform.Delay(50, 5);
                        SendDataToScanBoard(0x01000090, new byte[] { 1 }, "SendRegistorBytesEnd");
                    }
                    else if (e.Request.Tag == "SendRegistorBytesEnd")
                    {
                        SendExtendDataSuccessdUtil(e, msg);
                    }
                }
                else
                {
                    // Reached when any of the three success conditions fails. The tag used by
                    // crystalButton_Test_Click gets its own message and re-enables the
                    // open-circuit check box; every other tag, including an empty one, gets the
                    // generic failure warning.
                    if(e.Request.Tag=="RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out msg))
                        {
                            msg = "开路检测执行成功！";
                        }

                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);

                        checkBox_OpenCurrentCheck.Enabled = true;
                    }
                    else
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out msg))
                        {
                            msg = "发送失败！";
                        }

                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    }
                }

            }
            else
            {
                // Invoke blocks the calling thread until the re-entered handler finishes on the UI
                // thread. There InvokeRequired is false, so the first branch runs.
                CompletePackageRequestEventHandler myFunc = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(myFunc, new object[] { sender, e });
            }
        }

        /// <summary>
        /// The msg argument's incoming value is never read, because the language lookup overwrites
        /// it through out before it is used.
        /// </summary>
        public void RemovePointCmdUtil(string msg)
        {
            if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out msg))
            {
                msg = "取消去除坏点功能成功！";
            }

            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }

        /// <summary>
        /// Shows the confirmation for a successful OTPCmdEnd request. As in RemovePointCmdUtil, the
        /// passed msg is replaced by the lookup result or the literal fallback.
        /// </summary>
        public void OTPCmdSuccessdUtil(string msg)
        {
            if (!CustomTransform.GetLanguageString("OTPCmdSuccessd", LanguageTable, out msg))
            {
                msg = "固化驱动芯片寄存器成功！";
            } 

            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }


        /// <summary>
        /// 将ScanBDProp的数据写入_extendproperty里
        /// </summary>
        private void ResetScanBdPropData()
        {
            // There is no null check, so ScanBdProp, its StandardLedModuleProp and _extendProperty
            // must all be set before this is called. Only ScanType comes from ScanBdProp; the part
            // count and gray depth come from this control's own fields.
            byte scantype = (byte)ScanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.PartNumPerRef = _partNumPerRef;
            _extendProperty.GrayDepth = _grayDepth;
            _extendProperty.ScanType = scantype;
        }


        private void crystalButton_Advance_TextChanged(object sender, EventArgs e)
        {
            // UpDateModel sets _isInitUI while it changes the button text itself, so this handler
            // does nothing during that switch.
            if (_isInitUI)
            {
                return;
            }

            string str;
            // The label names the mode the button switches to. While the expert panel is visible,
            // it offers the ordinary mode.
            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                {
                    str = "普通模式";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out str))
                {
                    str = "高级模式";
                }
            }

            // Changing Text from inside its own TextChanged handler can raise the event again, but
            // the second pass computes the same string.
            crystalButton_Advance.Text = str;

        }

        /// <summary>
        /// 更新模式
        /// </summary>
        /// <param name="enable">启用则为专家模式，不开启为普通模式</param>
        private void UpDateModel(bool enable)
        {
            // Both the scan board properties and the extension property must exist, because the
            // chosen Update/Get pair reads and writes _extendProperty.
            if (_scanBdProp == null || _extendProperty == null)
            {
                return;
            }

            // Raised for the whole switch so that assigning crystalButton_Advance.Text does not
            // run the TextChanged handler's own relabeling.
            _isInitUI = true;

            string str = "";

            // true shows the expert panel and loads it from _extendProperty. false hides it and
            // loads the ordinary controls.
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                {
                    str = "普通模式";
                }
                crystalButton_Advance.Text = str;
                // _isClick marks a user-initiated switch. Only then are edits in the outgoing
                // ordinary view copied into _extendProperty before the advanced view is filled, so
                // they carry over. The flag is cleared so later programmatic switches do not copy
                // again.
                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                UpdateAdvancedUI(_extendProperty);
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out str))
                {
                    str = "高级模式";
                }
                crystalButton_Advance.Text = str;
                // 从进阶获取数据转换
                if (_isClick)
                {
                    // The reverse direction: advanced-view edits are pulled into _extendProperty
                    // before UpdateOrdinaryUI displays them.
                    GetAdvancedFromUI(_extendProperty);
                    _isClick = false;
                }
                UpdateOrdinaryUI();

            }
            // The stored mode is what SendExtendData later writes to 0x02000093 as 1 or 0.
            _extendProperty.IsAdvancedMode = enable;
            // Cleared last so button text changes made after the switch are handled normally
            // again.
            _isInitUI = false;


        }

        private void checkBox_OpenCurrentCheck_Click(object sender, EventArgs e)
        {
            // A single chained assignment keeps the check box, the stored protection flag and the
            // test button's Enabled state equal. No null check is made on _extendProperty here.
            crystalButton_OpenTest.Enabled = _extendProperty.EnableOpenCircuitProtection = checkBox_OpenCurrentCheck.Checked;
            // Only the open-detection control group is rebuilt from the updated flag and written
            // to 0x1B0000C8, so the change reaches hardware without a full send.
            SendRegDataToHW(0x1B0000C8, _extendProperty.GetOneRegGroupByte(R_GROUP_POS.OPEN_DETECT_CTRL), "");
            SetBadPointEnToHW(checkBox_OpenCurrentCheck.Checked);
        }

        private void crystalButton_Test_Click(object sender, EventArgs e)
        {
            // The test values are read only when a property object exists to hold them and build
            // the register images.
            if (_extendProperty == null)
            {
                return;
            }
            // Grade and voltages are re-read from the controls here, so the test uses the
            // displayed values even if GetDataFromOrdinary has not run.
            _extendProperty.TestGrade = (ushort)numericUpDown_TestGrade.Value;
            _extendProperty.OpenDetectionVoltageR = (byte)comboBox_OpenDetectionVoltageR.SelectedIndex;
            _extendProperty.OpenDetectionVoltageG = (byte)comboBox_OpenDetectionVoltageG.SelectedIndex;
            _extendProperty.OpenDetectionVoltageB = (byte)comboBox_OpenDetectionVoltageB.SelectedIndex;

            // Three images are computed: one variant of the 0x19 value with its named bit set, one
            // with it clear, and a 0x18 test value.
            byte[] openregvalue = _extendProperty.Get0x19RegValueNineBitEqualOne();
            byte[] testchipregvalue = _extendProperty.Get0x18RegValueTest();
            byte[] regestvalue = _extendProperty.Get0x19RegValueNineBitEqualZero();

            // The three images go to consecutive addresses 8 apart: the 0x18 test value to 0x300,
            // the bit-set 0x19 value to 0x308 and the bit-clear 0x19 value to 0x310.
            SendRegDataToHW(0x1B000300, testchipregvalue, "");
            SendRegDataToHW(0x1B000308, openregvalue, "");
            SendRegDataToHW(0x1B000310, regestvalue, "");
            // The single command byte is written only after all three images, so the images are
            // already in place when it arrives.
            SendRegDataToHW(0x02000071, new byte[] { 0x55 }, "");
            // Thread.Sleep runs on the UI thread, so the form does not respond for this full
            // second.
            System.Threading.Thread.Sleep(1000);
            // This tag selects the RemovePointResetCmd branches in CompleteRequestSendExtendData,
            // where the failure branch re-enables the open-circuit check box.
            SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
        }

        private void checkBox_ShutdownCurrentCheck_Click(object sender, EventArgs e)
        {
            // Same pattern as the open-circuit handler, using the shutdown-detection group at
            // 0x1B0000C0. _extendProperty must already be set, because nothing checks it here.
            crystalButton_ShutdownTest.Enabled = _extendProperty.EnableShutdownCircuitProtection = checkBox_ShutdownCurrentCheck.Checked;
            SendRegDataToHW(0x1B0000C0, _extendProperty.GetOneRegGroupByte(R_GROUP_POS.SHUTDOWN_DETECT_CTRL), "");
            SetBadPointEnToHW(checkBox_ShutdownCurrentCheck.Checked);
        }

        private void crystalButton_ShutdownTest_Click(object sender, EventArgs e)
        {
            // Unlike crystalButton_Test_Click, this handler has no null guard, so it relies on
            // _extendProperty having been set earlier.
            _extendProperty.TestGrade = (ushort)numericUpDown_TestGrade.Value;
            _extendProperty.ShutdownDetectionVoltage = (byte)comboBox_ShutdownDetectionVoltage.SelectedIndex;

            byte[] shutdownopenregvalue = _extendProperty.GetShutdown0x18RegValueTestFortyBitEqualOne();
            byte[] testchipregvalue = _extendProperty.Get0x18ShutdownRegValueTestFortyBitEqualZero();

            // The bit-clear image is written to both 0x300 and 0x310, and the bit-set image to
            // 0x308 between them.
            SendRegDataToHW(0x1B000300, testchipregvalue, "");
            SendRegDataToHW(0x1B000308, shutdownopenregvalue, "");
            SendRegDataToHW(0x1B000310, testchipregvalue, "");
            // The command byte here is 0x54, where the open-circuit test uses 0x55. It follows the
            // three image writes and is followed by the same one-second UI-thread pause.
            SendRegDataToHW(0x02000071, new byte[] { 0x54 }, "");
            System.Threading.Thread.Sleep(1000);
            // The tag RemoveBadPointEn matches no branch in CompleteRequestSendExtendData, so only
            // the generic failure warning can result from this write.
            SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemoveBadPointEn");

        }

        private void Translate()
        {
            // Each child register control reloads its own texts from the same language file and
            // proxy name as this control.
            uC_GlobalReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_GlobalReg2.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_GlobalReg3.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_GlobalReg4.UpdateLanguage(LanguageFileName, ProxyLangName);

            // Each label passes the current entry as the fallback argument. The array needs at
            // least three entries, one for each energy-saving option.
            _strBlackScreenEnergySaving[0] = GetLangControlText(LanguageTable, "LowPowerPriority", _strBlackScreenEnergySaving[0]);
            _strBlackScreenEnergySaving[1] = GetLangControlText(LanguageTable, "NormalMode", _strBlackScreenEnergySaving[1]);
            _strBlackScreenEnergySaving[2] = GetLangControlText(LanguageTable, "SleepMode", _strBlackScreenEnergySaving[2]);

        }

        private void chk_LowGrayCorrectionEn_Click(object sender, EventArgs e)
        {
            // This flag goes into _extendProperty as soon as the box is clicked, while most
            // ordinary-mode controls are copied only when GetDataFromOrdinary runs.
            _extendProperty.CompensationEnabled = chk_LowGrayCorrectionEn.Checked;
        }

    }
}
