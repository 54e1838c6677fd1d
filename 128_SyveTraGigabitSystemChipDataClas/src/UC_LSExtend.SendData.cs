/*
 * Sends extension-register, scan-board and gamma data to the selected port as broadcast requests,
 * reports the results on the UI thread, and enables or fills the grey-compensation and other
 * numeric controls by chip group. SendData queues every write in a fixed order through
 * ServerProxy, and some requests carry OnWriteCompleteRequest as their completion callback. That
 * callback reports success only for the OE write but reports any failure. SetErrorPaint and
 * SetErrorValue share one rule for turning ChipType into a slash-ended group name, and so do
 * SetFixValuePaint, SetColEliminateUpPointOnePaint and SetModePinControlOnePaint. Each then looks
 * for that name in slash-separated group lists.
 */
using System;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Windows.Forms;

using Nova.Control;

using static Nova.Resource.Language.MultiLanguageUtils;

using Nova.Message.Common;
using Nova.IO;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;



namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_LSExtend : SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase
    {
        /// <summary>
        /// 发送绘制数据包
        /// </summary>
        private void SendData()
        {
            // Without a proxy, a selected port or extension properties, nothing is sent and the
            // user gets no message, because no request is built and so no completion callback can
            // fire.
            if (this.ServerProxy == null || this.SelectedPortName == null || _extendProperty == null)
            {
                return;
            }

            // One variable is reused for every write. Each request is handed to the proxy right
            // after it is built, so the send order is the order of the blocks below.
            PackageRequestWriteData request;

            #region  //写入寄存器数据   
            // The PM block is optional. Its callback argument is null, so its completion never
            // reaches OnWriteCompleteRequest and neither success nor failure of this write shows a
            // message here.
            if (null != _extendProperty.PmData)
            {
                // Every request in this method uses the sender, port and scan-board broadcast
                // addresses together with the simple-command timeout. Only the parser method, the
                // tag and the payload change between blocks.
                request = TGProtocolParser.SetScanner_DMSecond(this.SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "Send9929PmData",
                    false, _extendProperty.PmData, null, null);
                this.ServerProxy.SendRequestWriteData(request);
            }

            // Each DM block is written only when its data is non-null, and a null block is simply
            // skipped. The mapping stands as coded: DmFirstData goes through SetScanner_DMWSP,
            // DmSecondData through SetScanner_DMThird, and DmThridData through SetScanner_DMFirst.
            if (null != _extendProperty.DmFirstData)
            {
                //写入寄存器数据   
                request = TGProtocolParser.SetScanner_DMWSP(this.SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetScanner_DMWSP",
                    false, _extendProperty.DmFirstData, null, OnWriteCompleteRequest);
                // This DM write, like the next two, routes its completion to
                // OnWriteCompleteRequest. There a success stays silent because the tag is not
                // "SetScanner_OE", while a failure closes the progress form and shows an error
                // box.
                this.ServerProxy.SendRequestWriteData(request);
            }
            if (null != _extendProperty.DmSecondData)
            {
                //写入寄存器数据   
                request = TGProtocolParser.SetScanner_DMThird(this.SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetScanner_DMThird",
                    false, _extendProperty.DmSecondData, null, OnWriteCompleteRequest);
                this.ServerProxy.SendRequestWriteData(request);
            }
            if (null != _extendProperty.DmThridData)
            {
                //写入DM寄存器第一帧数据
                request = TGProtocolParser.SetScanner_DMFirst(this.SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetScanner_DMFirst",
                    false, _extendProperty.DmThridData, null, OnWriteCompleteRequest);
                this.ServerProxy.SendRequestWriteData(request);
            }

            #endregion

            #region //写入扩展文件
            // The extension-file writes follow the register writes. PositiveScan goes to the GCLK
            // phase setter and NegetiveScan to the GCLK high setter, and both requests have empty
            // tags and no callback.
            if (_extendProperty != null)
            {
                //  设置GCLKPhase
                request = TGProtocolParser.SetGclkPhase(this.SelectedPortName,
                       SystemAddress.SENDER_BROADCAST_ADDRESS,
                       SystemAddress.PORT_BROADCAST_ADDRESS,
                       SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                       "",
                       false, _extendProperty.PositiveScan, null, null);
                // The GCLK phase write is sent before the GCLK high write, and both go before the
                // SubField and RefNumPerVs writes because the proxy receives them in this order.
                this.ServerProxy.SendRequestWriteData(request);

                //  设置GCLKHigh
                request = TGProtocolParser.SetGclkHigh(this.SelectedPortName,
                       SystemAddress.SENDER_BROADCAST_ADDRESS,
                       SystemAddress.PORT_BROADCAST_ADDRESS,
                       SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                       "",
                       false, _extendProperty.NegetiveScan, null, null);
                // No callback is attached, so any outcome of the GCLK high write is never shown to
                // the user by this control.
                this.ServerProxy.SendRequestWriteData(request);

                // 写入SubField数据
                request = TGProtocolParser.SetSubField(this.SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "",
                    false, _scanBdProp.SubFields, _scanBdProp.SubFieldPart,
                    null, null);
                // The SubField fields and RefNumPerVs come from _scanBdProp, not _extendProperty,
                // so these writes send whatever scan-board state this control currently holds.
                this.ServerProxy.SendRequestWriteData(request);

                //写入RefNumVs数据
                request = TGProtocolParser.SetRefNumPerVs(this.SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "",
                    false, _scanBdProp.RefNumPerVs, null, null);
                this.ServerProxy.SendRequestWriteData(request);

                // The OE write comes last among the register and extension writes, and its
                // "SetScanner_OE" tag is the only tag OnWriteCompleteRequest treats as overall
                // success. When OEData is null, a fully successful send ends with no success
                // message and the progress form is not closed by this handler.
                if (null != _extendProperty.OEData)
                {
                    //写入OE寄存器数据
                    request = TGProtocolParser.SetScanner_OE(this.SelectedPortName,
                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                        SystemAddress.PORT_BROADCAST_ADDRESS,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SetScanner_OE",
                        false, _extendProperty.OEData, null, OnWriteCompleteRequest);
                    this.ServerProxy.SendRequestWriteData(request);
                }
            }

            //写入伽玛数据
            GetGammaTableCreateFile(_scanBdProp);
            //红色
            PackageRequestWriteFile rrequest = TGProtocolParser.SetRedGammaTable(this.SelectedPortName,
                 SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SystemAddress.PORT_BROADCAST_ADDRESS,
                 SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 "SetRedGammaTable",
                 false, ConstValue.TEMP_GAMMA_FILE, 0, null, null);
            // The red table is written from ConstValue.TEMP_GAMMA_FILE after
            // GetGammaTableCreateFile(_scanBdProp) has run, and it goes through
            // SendRequestWriteFile rather than the data-write call. It is sent on every call that
            // gets past the guard.
            this.ServerProxy.SendRequestWriteFile(rrequest);
            // Green and blue tables are added only when multicolour gamma is supported and
            // GammaValue is exactly 255 or 254. For example, GammaValue 253 with multicolour
            // support, or 255 without it, sends only the red table.
            if (_scanBdProp.isSupportMulticolorGamma && (_scanBdProp.GammaValue == 255 || _scanBdProp.GammaValue == 254))
            {
                //绿色
                rrequest = TGProtocolParser.SetGreenGammaTable(this.SelectedPortName,
                     SystemAddress.SENDER_BROADCAST_ADDRESS,
                     SystemAddress.PORT_BROADCAST_ADDRESS,
                     SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                     "SetGreenGammaTable",
                     false, ConstValue.TEMP_GREEN_GAMMA_FILE, 0, null, null);
                // Each colour has its own temporary file constant. Green reads
                // ConstValue.TEMP_GREEN_GAMMA_FILE and blue reads TEMP_BLUE_GAMMA_FILE.
                this.ServerProxy.SendRequestWriteFile(rrequest);
                //蓝色
                rrequest = TGProtocolParser.SetBlueGammaTable(this.SelectedPortName,
                     SystemAddress.SENDER_BROADCAST_ADDRESS,
                     SystemAddress.PORT_BROADCAST_ADDRESS,
                     SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                     "SetBlueGammaTable",
                     false, ConstValue.TEMP_BLUE_GAMMA_FILE, 0, null, null);
                this.ServerProxy.SendRequestWriteFile(rrequest);
            }
            #endregion
        }

        /// <summary>
        /// 完成数据发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Completions can arrive off the UI thread. The controls and message boxes are touched
            // only when no Invoke is required, and otherwise the else branch re-enters this method
            // on the UI thread.
            if (false == this.InvokeRequired)
            {
                string message = string.Empty;
                // A request counts as successful only when all three hold: AckCode is 0,
                // CommResult is CR_SUCCESS and PackResult is ok. Any other mix, such as AckCode 0
                // with a failed CommResult, takes the failure branch.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.CR_SUCCESS && e.Request.PackResult == PackageResults.ok)
                {
                    // Successful DM completions reach this point too but fall through silently.
                    // Only the OE write, which is sent last, closes the progress form and shows
                    // one success message.
                    if (e.Request.Tag == "SetScanner_OE")
                    {
                        // The localised text is looked up by key in _hsTable, and the built-in
                        // literal is used only when the lookup returns false.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out message))
                        {
                            message = "发送成功！";
                        }

                        // The progress form is closed before the modal box opens, so the box is
                        // not left waiting behind it.
                        CloseProcessForm();
                        // ShowCustomMessageBox with this.ParentForm places the box over the
                        // hosting form. It is modal, so this UI-thread call waits until the user
                        // closes it.
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    // Each failed request that uses this callback reaches this branch on its own.
                    // Two failed DM writes therefore close the progress form and show two error
                    // boxes.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out message))
                    {
                        message = "发送失败！";
                    }
                    CloseProcessForm();
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                // Invoke runs this same handler with the same sender and arguments on the
                // control's thread, and it blocks the calling thread until that call returns.
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(OnWriteCompleteRequest);
                this.Invoke(handler, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 完成数据发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // This override of the base completion handler applies the same thread check and
            // three-part success test as OnWriteCompleteRequest, but it never closes the progress
            // form.
            if (false == this.InvokeRequired)
            {
                string message = string.Empty;
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.CR_SUCCESS && e.Request.PackResult == PackageResults.ok)
                {
                    // Success is reported here only for requests tagged "SendScanner_PM". Other
                    // successful requests that reach this handler stay silent.
                    if (e.Request.Tag == "SendScanner_PM")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out message))
                        {
                            message = "发送成功！";
                        }

                        // The box title is empty and the text is the localised success string, or
                        // the literal when the key is missing.
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    // Every failure that reaches this handler shows an error box, whatever its
                    // tag.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out message))
                    {
                        message = "发送失败！";
                    }

                    // The error box is modal over ParentForm, so the UI thread waits until the
                    // user closes it.
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                // The handler marshals itself onto the UI thread through Invoke, the same way
                // OnWriteCompleteRequest does.
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(this.CompleteRequestDealing);
                this.Invoke(handler, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Enables one row of red, green and blue jump inputs, with their labels, per compensation
        /// stage, depending on which of three chip-group lists holds the current chip.
        /// </summary>
        private void SetErrorPaint()
        {
            // For a ChipType above NODEF the group is the full chip name plus "/". Otherwise it is
            // the second '_'-separated part, so a name "A_LS9919" gives "LS9919/". A name without
            // '_' makes Split('_')[1] throw IndexOutOfRangeException.
            string chipGroup = "";
            if (this.ChipType > ChipType.NODEF)
                chipGroup = ChipTypeHelper.ChipName(this.ChipType) + "/";
            else
                chipGroup = ChipTypeHelper.ChipName(this.ChipType).Split('_')[1] + "/";

            // The lists are tested in order and the first match wins. The first group disables
            // stages One and Three and enables Two, Four and Five. When no list matches, every
            // control keeps its current Enabled state.
            if (SDKRelation.SetError1st.Contains(chipGroup))
            {
                label_GreyColorCompensation.Enabled = false;
                numericUpDown_redJumpOne.Enabled = false;
                numericUpDown_greenJumpOne.Enabled = false;
                numericUpDown_blueJumpOne.Enabled = false;
                label_lowGrayOffsetCompsentionRange.Enabled = false;

                label_LowGrayOffsetCompsention.Enabled = true;
                numericUpDown_redJumpTwo.Enabled = true;
                numericUpDown_greenJumpTwo.Enabled = true;
                numericUpDown_blueJumpTwo.Enabled = true;
                label_LowGrayRange.Enabled = true;

                label_MidGrayCompsention.Enabled = false;
                numericUpDown_redJumpThree.Enabled = false;
                numericUpDown_greenJumpThree.Enabled = false;
                numericUpDown_blueJumpThree.Enabled = false;
                label_HighGrayRange.Enabled = false;

                label_LowGrayCompsention.Enabled = true;
                numericUpDown_redJumpFour.Enabled = true;
                numericUpDown_greenJumpFour.Enabled = true;
                numericUpDown_blueJumpFour.Enabled = true;
                label_LowGrayCompsentionRange.Enabled = true;

                label_HighGrayCompsention.Enabled = true;
                numericUpDown_redJumpFive.Enabled = true;
                numericUpDown_greenJumpFive.Enabled = true;
                numericUpDown_blueJumpFive.Enabled = true;
                label_HighGrayCompsentionRange.Enabled = true;
            }
            else if (SDKRelation.SetError2nd.Contains(chipGroup))
            {
                // The second and third groups set the same pattern: stages One to Three are
                // enabled and stages Four and Five are disabled.
                label_GreyColorCompensation.Enabled = true;
                numericUpDown_redJumpOne.Enabled = true;
                numericUpDown_greenJumpOne.Enabled = true;
                numericUpDown_blueJumpOne.Enabled = true;
                label_lowGrayOffsetCompsentionRange.Enabled = true;

                label_LowGrayOffsetCompsention.Enabled = true;
                numericUpDown_redJumpTwo.Enabled = true;
                numericUpDown_greenJumpTwo.Enabled = true;
                numericUpDown_blueJumpTwo.Enabled = true;
                label_LowGrayRange.Enabled = true;

                label_MidGrayCompsention.Enabled = true;
                numericUpDown_redJumpThree.Enabled = true;
                numericUpDown_greenJumpThree.Enabled = true;
                numericUpDown_blueJumpThree.Enabled = true;
                label_HighGrayRange.Enabled = true;

                label_LowGrayCompsention.Enabled = false;
                numericUpDown_redJumpFour.Enabled = false;
                numericUpDown_greenJumpFour.Enabled = false;
                numericUpDown_blueJumpFour.Enabled = false;
                label_LowGrayCompsentionRange.Enabled = false;

                label_HighGrayCompsention.Enabled = false;
                numericUpDown_redJumpFive.Enabled = false;
                numericUpDown_greenJumpFive.Enabled = false;
                numericUpDown_blueJumpFive.Enabled = false;
                label_HighGrayCompsentionRange.Enabled = false;
            }
            else if (SDKRelation.SetError3rd.Contains(chipGroup))
            {
                // This branch repeats the second-group pattern, so a chip in either list shows the
                // same controls.
                label_GreyColorCompensation.Enabled = true;
                numericUpDown_redJumpOne.Enabled = true;
                numericUpDown_greenJumpOne.Enabled = true;
                numericUpDown_blueJumpOne.Enabled = true;
                label_lowGrayOffsetCompsentionRange.Enabled = true;

                label_LowGrayOffsetCompsention.Enabled = true;
                numericUpDown_redJumpTwo.Enabled = true;
                numericUpDown_greenJumpTwo.Enabled = true;
                numericUpDown_blueJumpTwo.Enabled = true;
                label_LowGrayRange.Enabled = true;

                label_MidGrayCompsention.Enabled = true;
                numericUpDown_redJumpThree.Enabled = true;
                numericUpDown_greenJumpThree.Enabled = true;
                numericUpDown_blueJumpThree.Enabled = true;
                label_HighGrayRange.Enabled = true;

                label_LowGrayCompsention.Enabled = false;
                numericUpDown_redJumpFour.Enabled = false;
                numericUpDown_greenJumpFour.Enabled = false;
                numericUpDown_blueJumpFour.Enabled = false;
                label_LowGrayCompsentionRange.Enabled = false;

                label_HighGrayCompsention.Enabled = false;
                numericUpDown_redJumpFive.Enabled = false;
                numericUpDown_greenJumpFive.Enabled = false;
                numericUpDown_blueJumpFive.Enabled = false;
                label_HighGrayCompsentionRange.Enabled = false;
            }
        }

        /// <summary>
        /// Disables the RO scale and fixed-value inputs when the chip group is listed in
        /// SDKRelation.SetFixValue.
        /// </summary>
        private void SetFixValuePaint()
        {
            string chipGroup = "";
            if (this.ChipType > ChipType.NODEF)
                chipGroup = ChipTypeHelper.ChipName(this.ChipType) + "/";
            else
                chipGroup = ChipTypeHelper.ChipName(this.ChipType).Split('_')[1] + "/";

            // This method only disables. Nothing in it enables these two inputs again when the
            // chip is not in the list.
            if (SDKRelation.SetFixValue.Contains(chipGroup))
            {
                numericUpDown_ROScale.Enabled = false;
                numericUpDown_FixValue.Enabled = false;
            }

        }

        /// <summary>
        /// Disables the three ColEliminateUpPoint inputs for the two chip groups listed in the
        /// literal below.
        /// </summary>
        private void SetColEliminateUpPointOnePaint()
        {
            string chipGroup = "";
            if (this.ChipType > ChipType.NODEF)
                chipGroup = ChipTypeHelper.ChipName(this.ChipType) + "/";
            else
                chipGroup = ChipTypeHelper.ChipName(this.ChipType).Split('_')[1] + "/";

            // The trailing "/" on the group name makes the substring test match whole names.
            // "LS9919/" is found in "LS9919/LS9920/", but a shorter name such as "LS991/" is not.
            if ("LS9919/LS9920/".Contains(chipGroup))
            {
                numericUpDown_ColEliminateUpPointOne.Enabled = false;
                numericUpDown_ColEliminateUpPointTwo.Enabled = false;
                numericUpDown_ColEliminateUpPointThree.Enabled = false;
            }

        }

        /// <summary>
        /// Disables the three ModePinControl inputs for the three chip groups listed in the literal
        /// below, and never enables them.
        /// </summary>
        private void SetModePinControlOnePaint()
        {
            string chipGroup = "";
            if (this.ChipType > ChipType.NODEF)
                chipGroup = ChipTypeHelper.ChipName(this.ChipType) + "/";
            else
                chipGroup = ChipTypeHelper.ChipName(this.ChipType).Split('_')[1] + "/";

            // This uses the same slash-ended substring test as SetColEliminateUpPointOnePaint,
            // with LS9917 added to the list.
            if ("LS9919/LS9920/LS9917/".Contains(chipGroup))
            {
                numericUpDown_ModePinControlOne.Enabled = false;
                numericUpDown_ModePinControlTwo.Enabled = false;
                numericUpDown_ModePinControlThree.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the fifteen red, green and blue jump values, for stages One to Five, from
        /// _extendProperty into their numeric inputs, but only when the chip is in one of the three
        /// SetError groups. _extendProperty must already be set, because it is read without a null
        /// check.
        /// </summary>
        public void SetErrorValue()
        {
            string chipGroup = "";
            if (this.ChipType > ChipType.NODEF)
                chipGroup = ChipTypeHelper.ChipName(this.ChipType) + "/";
            else
                chipGroup = ChipTypeHelper.ChipName(this.ChipType).Split('_')[1] + "/";

            // The three branches copy the same fifteen values. Inputs that SetErrorPaint disables
            // for a group still receive and display the stored values.
            if (SDKRelation.SetError1st.Contains(chipGroup))
            {
                // Every value goes through ExtendFunction.SetNumericUpDownControlValueEx rather
                // than a direct Value assignment, the same as all the other copies below.
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_redJumpOne, _extendProperty.RedJumpOne);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_greenJumpOne, _extendProperty.GreenJumpOne);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_blueJumpOne, _extendProperty.BlueJumpOne);

                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_redJumpTwo, _extendProperty.RedJumpTwo);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_greenJumpTwo, _extendProperty.GreenJumpTwo);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_blueJumpTwo, _extendProperty.BlueJumpTwo);

                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_redJumpThree, _extendProperty.RedJumpThree);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_greenJumpThree, _extendProperty.GreenJumpThree);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_blueJumpThree, _extendProperty.BlueJumpThree);

                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_redJumpFour, _extendProperty.RedJumpFour);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_greenJumpFour, _extendProperty.GreenJumpFour);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_blueJumpFour, _extendProperty.BlueJumpFour);

                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_redJumpFive, _extendProperty.RedJumpFive);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_greenJumpFive, _extendProperty.GreenJumpFive);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_blueJumpFive, _extendProperty.BlueJumpFive);

            }
            else if (SDKRelation.SetError2nd.Contains(chipGroup))
            {
                // In the second group this matches the first-group copy field for field.
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_redJumpOne, _extendProperty.RedJumpOne);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_greenJumpOne, _extendProperty.GreenJumpOne);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_blueJumpOne, _extendProperty.BlueJumpOne);

                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_redJumpTwo, _extendProperty.RedJumpTwo);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_greenJumpTwo, _extendProperty.GreenJumpTwo);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_blueJumpTwo, _extendProperty.BlueJumpTwo);

                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_redJumpThree, _extendProperty.RedJumpThree);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_greenJumpThree, _extendProperty.GreenJumpThree);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_blueJumpThree, _extendProperty.BlueJumpThree);

                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_redJumpFour, _extendProperty.RedJumpFour);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_greenJumpFour, _extendProperty.GreenJumpFour);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_blueJumpFour, _extendProperty.BlueJumpFour);

                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_redJumpFive, _extendProperty.RedJumpFive);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_greenJumpFive, _extendProperty.GreenJumpFive);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_blueJumpFive, _extendProperty.BlueJumpFive);
            }
            else if (SDKRelation.SetError3rd.Contains(chipGroup))
            {
                // In the third group the same copy is repeated, so a chip in no group leaves all
                // fifteen inputs unchanged.
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_redJumpOne, _extendProperty.RedJumpOne);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_greenJumpOne, _extendProperty.GreenJumpOne);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_blueJumpOne, _extendProperty.BlueJumpOne);

                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_redJumpTwo, _extendProperty.RedJumpTwo);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_greenJumpTwo, _extendProperty.GreenJumpTwo);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_blueJumpTwo, _extendProperty.BlueJumpTwo);

                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_redJumpThree, _extendProperty.RedJumpThree);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_greenJumpThree, _extendProperty.GreenJumpThree);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_blueJumpThree, _extendProperty.BlueJumpThree);

                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_redJumpFour, _extendProperty.RedJumpFour);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_greenJumpFour, _extendProperty.GreenJumpFour);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_blueJumpFour, _extendProperty.BlueJumpFour);

                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_redJumpFive, _extendProperty.RedJumpFive);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_greenJumpFive, _extendProperty.GreenJumpFive);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_blueJumpFive, _extendProperty.BlueJumpFive);
            }
        }

    }
}
