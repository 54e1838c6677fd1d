/*
 * Edits a chip's extension parameters for a scan board and sends them to the hardware. UI handlers
 * push control values into extendProperty through its Update methods; _isChangeValue tells them to
 * do nothing while the code itself is filling controls. A send queues SendDataThreadCabllBack on
 * the thread pool and shows a progress form. The worker runs ApplyData: it resolves the gamma IP
 * (waiting up to 5 s), refreshes extendProperty, copies it into _scanBdProp.ChipPropey and copies
 * derived fields into _scanBdProp. SendData then issues broadcast write requests and gamma table
 * files. Completion callbacks are marshalled to the UI thread, where OnWriteCompleteRequest closes
 * the progress form and reports the result.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using GammaCoreProcess;
using Nova.Control;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass.BaseData;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_LS9932Extend : UC_ChipExtendBase
    {
        #region Parameter

        #region Common

        /// <summary>
        /// Update Control Values when Chips change(look self for more details)
        /// </summary>
        private void UpdateParam()
        {
            // Does nothing while controls are being filled or before a property is bound.
            // ApplyData runs first so _scanBdProp holds the current values, then InitilizeUI
            // redraws every control from extendProperty; ApplyData may block this thread for up to
            // 5 s during the IP query.
            if (_isChangeValue || extendProperty == null)
                return;

            ApplyData();
            InitilizeUI(extendProperty);
        }

        private void InitCurrentGain()
        {
            if (extendProperty == null)
                return;

            // Setting a scroll bar's Value from code raises ValueChanged, not Scroll, so these
            // assignments do not re-enter the gain Scroll handlers or call UpdateCurrent again.
            // Each stored current must lie within its bar's Minimum..Maximum, because Value throws
            // otherwise.
            hScrollBar_RCurrentGain.Value = extendProperty.CurrentRed;
            hScrollBar_GCurrentGain.Value = extendProperty.CurrentGreen;
            hScrollBar_BCurrentGain.Value = extendProperty.CurrentBlue;

            floatNumberTextbox_RCurrentGain.Text =
                extendProperty.CurrentRed.ToString();
            floatNumberTextbox_GCurrentGain.Text =
                extendProperty.CurrentGreen.ToString();
            floatNumberTextbox_BCurrentGain.Text =
                extendProperty.CurrentBlue.ToString();
        }


        /// <summary>
        /// 发送线程
        /// </summary>
        /// <param name="state"></param>
        private void SendDataThreadCabllBack(object state)
        {
            // Runs on a thread-pool thread. If either guard trips, nothing is sent and the
            // progress form opened by WhenSendDataClick is closed through the UI thread.
            if (extendProperty == null || _isChangeValue)
            {
                BeginInvoke(new MethodInvoker(CloseProcessForm));
                return;
            }
            // UpdateParamaters(false) also runs inside ApplyData, after the IP query and the port
            // phase update, so the values sent reflect that second pass.
            extendProperty.UpdateParamaters(false);
            ApplyData();
            // When this is true, closing the progress form is left to OnWriteCompleteRequest,
            // which also closes it on any failed DM write.
            if (!SendData())
                BeginInvoke(new MethodInvoker(CloseProcessForm));
        }

        /// <summary>
        /// 获取当前主控绑定的曲线点得IP地址
        /// </summary>
        private void GetLS99xxChipIP()
        {
            // Blocks the calling thread for up to 5 s while two asynchronous queries resolve the
            // gamma IP. The event is set when no linked port exists, or when the first-position
            // query responds. An empty response sets it without storing an IP. The WaitOne result
            // is not checked.
            AutoResetEvent autoResetEvent = new AutoResetEvent(false);
            // The status callback below runs when the port status arrives; only then can the
            // first-position query be issued, because it needs the linked port it found.
            SenderPortLinkStatusAccessor portLinkAccessor = new SenderPortLinkStatusAccessor(ServerProxy);

            portLinkAccessor.GetSenderPortStatusByCom(
                SelectedPortName,
                delegate(List<SenderPortStatus> sendPortStatus)
                {
                    ScanBoardPosition posinfo;
                    // posinfo is captured by the inner delegate, so the IP is stored against the
                    // first linked sender/port found here.
                    if (FindFirstLinkedPort(sendPortStatus, out posinfo))
                    {
                        SenderFirstPositionAccessor firstPositionAccessor =
                            new SenderFirstPositionAccessor(ServerProxy);
                        firstPositionAccessor.GetSenderFirstPositionIp(
                            SelectedPortName,
                            1,
                            delegate(List<SenderFirstPositionResponse> response)
                            {
                                // Only the first entry of the response is used; any others are
                                // ignored.
                                if (response.Count > 0)
                                {
                                    // The IP is stored on extendProperty, which ApplyData later
                                    // copies into _scanBdProp.ChipPropey. If this answer comes
                                    // after the 5 s wait has ended, it is still stored, but this
                                    // ApplyData pass has already moved on.
                                    extendProperty.SetScanBdLoadGammaIp(posinfo,response[0].PeerConnection);
                                }
                                autoResetEvent.Set();
                            });
                    }
                    else
                    {
                        autoResetEvent.Set();
                    }
                });
            //设置定时事件集为有信号状态，表示事件当前已经发生，对主控进行增长伽马表时，需要判断这个主控是否绑定曲线点，此事件集确保查询绑定关系后处理伽马增长表
            autoResetEvent.WaitOne(5000);
        }

        /// <summary>
        /// Walks the senders in list order and each sender's link flags in index order, and returns
        /// the first set flag. For example, a sender with LinkList {false, true} gives PortIndex 1
        /// and that sender's SenderIndex. An empty list, or one with no set flag, returns false.
        /// </summary>
        private bool FindFirstLinkedPort(List<SenderPortStatus> sendPortStatus, out ScanBoardPosition scanBoardInfo)
        {
            // An out parameter must be assigned on every path, so a default position is created
            // before the search; the false path hands it back unchanged.
            scanBoardInfo = new ScanBoardPosition();
            foreach (SenderPortStatus portStatus in sendPortStatus)
            {
                for (int i = 0; i < portStatus.LinkList.Count; i++)
                {
                    if (portStatus.LinkList[i])
                    {
                        scanBoardInfo.SenderIndex = portStatus.SenderIndex;
                        scanBoardInfo.PortIndex = i;
                        // The scan board index is always recorded as 0, whatever port matched.
                        scanBoardInfo.ScanBdIndex = 0;
                        return true;
                    }
                }
            }
            return false;
        }


        #endregion

        #region 9929

        /// <summary>
        /// 将界面参数应用到扩展参数
        /// </summary>
        public void ApplyData()
        {
            // Same guard as the callers; ApplyData may also be called directly through
            // SaveDataParam.
            if (extendProperty == null || _isChangeValue)
                return;
            // The IP lookup runs first and may block for up to 5 s, so the recalculation below
            // sees any IP that arrived in time.
            GetLS99xxChipIP();
            // The port phase is derived from the scan board's physical data group count before the
            // parameters are recalculated.
            extendProperty.UpdateNovaPortPhase(
                _scanBdProp.PhysicalDataGroupNum);
            extendProperty.UpdateParamaters(false);
            extendProperty.Initailize(true);
            // The refreshed property is copied into the board's chip property, viewed as a
            // ChipLSExtendProperty through an as-cast.
            this.extendProperty.CopyTo(
                _scanBdProp.ChipPropey as ChipLSExtendProperty);
            // Runs last, so _scanBdProp receives the values as they stand after UpdateParamaters
            // and Initailize; SendData then reads SubFields, SubFieldPart and RefNumPerVs from
            // _scanBdProp.
            GetDataToScanBdProp();
        }

        /// <summary>
        /// 发送扩展参数
        /// </summary>
        /// <returns>Whether the final DM write, whose completion closes the progress form, went out.</returns>
        private bool SendData()
        {
            // Returns false before anything is sent; the worker then closes the progress form.
            if (ServerProxy == null || SelectedPortName == null || extendProperty == null)
                return false;

            // Every request is addressed to the broadcast sender, port and scan board. They go out
            // in this order: GCLK phase from PositiveScan, GCLK high from NegetiveScan,
            // sub-fields, refresh count per Vs, optional PM and DM blocks, then the gamma files.
            // The first four have no completion handler, so their outcome never reaches the UI.
            PackageRequestWriteData packageRequest = TGProtocolParser.SetGclkPhase(
                SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                string.Empty,
                false,
                extendProperty.PositiveScan,
                null,
                null);

            ServerProxy.SendRequestWriteData(packageRequest);

            packageRequest = TGProtocolParser.SetGclkHigh(
                SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                string.Empty,
                false,
                extendProperty.NegetiveScan,
                null,
                null);

            ServerProxy.SendRequestWriteData(packageRequest);

            // SubFieldPart is the eight-byte array built in GetDataToScanBdProp, with every entry
            // equal to BitsNum.
            packageRequest = TGProtocolParser.SetSubField(
                 SelectedPortName,
                 SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SystemAddress.PORT_BROADCAST_ADDRESS,
                 SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 string.Empty,
                 false,
                 _scanBdProp.SubFields,
                 _scanBdProp.SubFieldPart,
                 null, null);

            ServerProxy.SendRequestWriteData(packageRequest);

            packageRequest = TGProtocolParser.SetRefNumPerVs(
                SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                string.Empty,
                false,
                _scanBdProp.RefNumPerVs,
                null, null);

            ServerProxy.SendRequestWriteData(packageRequest);

            // The PM block, like the first four writes, has no completion handler.
            if (extendProperty.PmData != null)
            {
                packageRequest = TGProtocolParser.SetScanner_DMSecond(
                    SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "Send9929PmData",
                    false,
                    extendProperty.PmData,
                    null, null);

                ServerProxy.SendRequestWriteData(packageRequest);
            }

            if (extendProperty.DmFirstData != null)
            {
                // The three DM writes all report to OnWriteCompleteRequest. A failure on any of
                // them closes the form and shows a warning, but a success is reported only for the
                // "SetScanner_DMFirst" tag. That tag goes with DmThridData, not with DmFirstData.
                packageRequest = TGProtocolParser.SetScanner_DMWSP(
                    SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetScanner_DMWSP",
                    false,
                    extendProperty.DmFirstData,
                    null, OnWriteCompleteRequest);

                ServerProxy.SendRequestWriteData(packageRequest);
            }

            if (extendProperty.DmSecondData != null)
            {
                packageRequest = TGProtocolParser.SetScanner_DMThird(
                    SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetScanner_DMThird",
                    false,
                    extendProperty.DmSecondData,
                    null, OnWriteCompleteRequest);

                ServerProxy.SendRequestWriteData(packageRequest);
            }

            // Only the write tagged "SetScanner_DMFirst" leads to the success message and
            // CloseProcessForm in OnWriteCompleteRequest. It is the last DM write and goes out
            // only when DmThridData is non-null. Without it, a successful send shows no message and
            // the worker closes the progress form instead.
            if (extendProperty.DmThridData != null)
            {
                packageRequest = TGProtocolParser.SetScanner_DMFirst(
                    SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetScanner_DMFirst",
                    false,
                    extendProperty.DmThridData,
                    null, OnWriteCompleteRequest);

                ServerProxy.SendRequestWriteData(packageRequest);
            }

            //红
            GetGammaTableCreateFile(_scanBdProp);

            PackageRequestWriteFile packageRequestRGreenFile =
            TGProtocolParser.SetRedGammaTable(
                SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetRedGammaTable",
                false,
                ConstValue.TEMP_GAMMA_FILE,
                ControlMode.LS_LS9929,
                null,
                null);

            ServerProxy.SendRequestWriteFile(packageRequestRGreenFile);

            // Green and blue files are sent only when multicolour gamma is supported and
            // GammaValue is 254 or 255. In every other case only the red file goes out, even
            // though all three temporary files were written.
            if (_scanBdProp.isSupportMulticolorGamma)
            {
                if (_scanBdProp.GammaValue == 255 ||
                    _scanBdProp.GammaValue == 254)
                {
                    //绿
                    packageRequestRGreenFile =
                       TGProtocolParser.SetGreenGammaTable(
                       SelectedPortName,
                       SystemAddress.SENDER_BROADCAST_ADDRESS,
                       SystemAddress.PORT_BROADCAST_ADDRESS,
                       SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                       "SetGreenGammaTable",
                       false,
                       ConstValue.TEMP_GREEN_GAMMA_FILE,
                       ControlMode.LS_LS9929,
                       null,
                       null);

                    ServerProxy.SendRequestWriteFile(packageRequestRGreenFile);

                    //蓝
                    packageRequestRGreenFile =
                         TGProtocolParser.SetBlueGammaTable(
                         SelectedPortName,
                         SystemAddress.SENDER_BROADCAST_ADDRESS,
                         SystemAddress.PORT_BROADCAST_ADDRESS,
                         SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                         "SetBlueGammaTable",
                         false,
                         ConstValue.TEMP_BLUE_GAMMA_FILE,
                         ControlMode.LS_LS9929,
                         null,
                         null);

                    ServerProxy.SendRequestWriteFile(packageRequestRGreenFile);
                }
            }
            // True exactly when the "SetScanner_DMFirst" write was issued, whose completion closes
            // the progress form.
            return extendProperty.DmThridData != null;
        }

        /// <summary>
        /// 获取伽玛表内容写入伽玛表文件中
        /// </summary>
        /// <param name="scanBoardProp"></param>
        private void GetGammaTableCreateFile(ScanBoardProperty scanBoardProp)
        {
            // The generator reads the cloned board with Enable22BitModel turned off; the flag is
            // set only on that clone.
            var factoryBoard = scanBoardProp.Clone() as ScanBoardProperty;
            factoryBoard.Enable22BitModel = false;
            int[] bits;
            // For GammaValue 254 or 255 the short-circuit skips generation, and the stored tables
            // are written as they are. Otherwise a successful generation is converted and copied
            // into all three colour tables, so red, green and blue become identical. A failed
            // generation leaves the stored tables unchanged.
            if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254 && GammaDealCore.GenerateGammaTable(out bits, factoryBoard))
            {
                var bitsTemp = GammaTableInfo.GetGammaTableValue(bits);
                // Array.Copy throws if a colour table is shorter than the converted table.
                Array.Copy(bitsTemp, scanBoardProp.RedGammaTable, bitsTemp.Length);
                Array.Copy(bitsTemp, scanBoardProp.GreenGammaTable, bitsTemp.Length);
                Array.Copy(bitsTemp, scanBoardProp.BlueGammaTable, bitsTemp.Length);
            }
            // All three files are rewritten on every call, whichever branch ran above.
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
        }

        /// <summary>
        /// GetDataToScanBdProp 将界面参数应用到扩展参数并发送出去 发送给下位机
        /// </summary>
        private void GetDataToScanBdProp()
        {
            _scanBdProp.RefNumPerVs = extendProperty.Factor;
            _scanBdProp.SubFields = extendProperty.SubFrameNum;
            // The byte cast keeps only the low 8 bits in an unchecked context, so a division of
            // 300 would become 44.
            _scanBdProp.DclkUnitCycle = (byte)extendProperty.FrequenceDivsion;
            byte value = (byte)extendProperty.BitsNum;
            // All eight sub-field entries take the same bit count; BitsNum 12 gives
            // {12,12,12,12,12,12,12,12}.
            byte[] bytes = new byte[]{ value, value, value, value, value,
            value, value, value };
            _scanBdProp.SubFieldPart = bytes;
            _scanBdProp.ShiftUnitNum = extendProperty.ShiftLenth;
            _scanBdProp.AshValue = extendProperty.GammaStartValue;
            _scanBdProp.StepValue = extendProperty.GammaShift;
            _scanBdProp.MaxGammaValue = extendProperty.GammaMaxValue;
        }

        /// <summary>
        /// 写操作完成回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // The proxy may raise completion on another thread. That path calls Invoke, which
            // re-enters this method on the UI thread and blocks the calling thread until it
            // returns.
            if (!InvokeRequired)
            {
                string returnString = string.Empty;
                // Success needs all three: AckCode 0, CommResult OK and PackResult ok. Anything
                // else counts as a failure.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.OK && e.Request.PackResult == PackageResults.ok)
                {
                    // Successful completions with other tags, such as the other two DM writes, are
                    // ignored.
                    if (e.Request.Tag == "SetScanner_DMFirst")
                    {
                        returnString = CustomTransform.GetLanguageStringDefault("SendExtendDataSuccessd", LanguageTable, "发送成功！");
                        CloseProcessForm();

                        CustomMessageBox.ShowCustomMessageBox(ParentForm, returnString, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    // Each failed DM write runs this branch on its own, so two failures close the
                    // form twice and show two warnings.
                    returnString = CustomTransform.GetLanguageStringDefault("SendExtendDataFault", LanguageTable, "发送失败！");

                    CloseProcessForm();

                    CustomMessageBox.ShowCustomMessageBox(ParentForm, returnString, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                CompletePackageRequestEventHandler callback = OnWriteCompleteRequest;
                Invoke(callback, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 刷新伽玛值
        /// </summary>
        public void UpdataGamma()
        {
            if (extendProperty == null || _isChangeValue)
                return;

            // A result of 0 leaves the gamma controls untouched.
            if (extendProperty.GetGammaDefaultClockSelf() == 0)
                return;

            // The flag keeps the min-gamma TextChanged and step ValueChanged handlers from pushing
            // the values just read back into extendProperty.
            _isChangeValue = true;

            textBox_minGama.Text = extendProperty.GammaStartValue.ToString();
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_GammaStep, extendProperty.GammaShift);
            textBox_MaxGama.Text = extendProperty.GammaMaxValue.ToString();

            _isChangeValue = false;
        }

        /// <summary>
        /// Saving goes through ApplyData, with its guards and its wait of up to 5 s for the IP
        /// query.
        /// </summary>
        public override void SaveDataParam()
        {
            ApplyData();
        }


        #endregion

        #endregion

        #region Event

        #region Common

        /// <summary>
        /// 更改'系统时钟/场频'
        /// </summary>
        private void WhenSysClkAndPhaseValueChanged()
        {
            if (_isChangeValue || extendProperty == null)
                return;

            //更改系统时钟
            extendProperty.UpdateSystemClock((int)numericUpDown_sysClkAndPhase.Value);
            UpdateGamma();
            extendProperty.GetDeltaKSelf();
            // A direct assignment to Value throws if CompensateValue lies outside the control's
            // Minimum..Maximum. WhenStartRefreshSelectedIndexChanged uses
            // SetNumericUpDownControlValueEx for the same control.
            numericUpDown_Conpensate.Value = (decimal)extendProperty.CompensateValue;
        }

        /// <summary>
        /// 扫描模式
        /// </summary>
        private void WhenHighNumberModeSelectedIndexChanged()
        {
            if (_isChangeValue || extendProperty == null)
                return;

            // Convert.ToInt32 turns a null selection into 0 and throws on an item that is not
            // numeric.
            int highNumber = Convert.ToInt32(comboBox_highNumber.SelectedItem);

            extendProperty.HighNumber = highNumber;

            extendProperty.UpdateHighNumber(highNumber);

            // Controls are redrawn from the property after the scan mode change, before the gamma
            // values are refreshed.
            InitilizeUI(extendProperty);

            UpdateGamma();
        }


        /// <summary>
        /// 最大刷新率
        /// </summary>
        private void WhenStartRefreshSelectedIndexChanged()
        {
            // Unlike the other handlers, only the null check guards this one, so it also runs
            // while _isChangeValue is set.
            if (extendProperty == null)
                return;

            int startRefresh = Convert.ToInt32(comboBox_StartRefresh.SelectedItem);

            extendProperty.UpdateStartRefresh(startRefresh);

            // Suppresses the compensation and gamma handlers while the three controls are
            // rewritten from the property.
            _isChangeValue = true;

            ExtendFunction.SetNumericUpDownControlValueEx(
                numericUpDown_Conpensate,
                extendProperty.CompensateValue);

            textBox_minGama.Text =
                extendProperty.GammaStartValue.ToString();

            textBox_MaxGama.Text =
                extendProperty.GammaMaxValue.ToString();

            _isChangeValue = false;
        }

        /// <summary>
        /// 发送数据点击
        /// </summary>
        private void WhenSendDataClick()
        {
            if (extendProperty == null || _isChangeValue)
                return;
            // The send runs on a pool thread, so ApplyData's wait of up to 5 s stays off this
            // thread. The callback reads extendProperty from the field and ignores the state
            // argument. The progress form is shown after queuing and is closed from
            // OnWriteCompleteRequest, or by the worker when the final write does not go out.
            ThreadPool.QueueUserWorkItem(
                   new WaitCallback(SendDataThreadCabllBack),
                   extendProperty);
            string stringText;
            // Falls back to the built-in text when the language table has no entry for the key.
            if (!CustomTransform.GetLanguageString("Is_sending_parameters",
               _hsTable, out stringText))
            {
                stringText = "正在发送数据，请稍后...";
            }

            ShowProcessForm(
                stringText,
                true);
        }


        #endregion

        #region Gamma

        /// <summary>
        /// 伽玛参数
        /// </summary>
        private void WhenGammaParameterCheckedChanged()
        {
            // Changes only visibility, so it needs neither the null check nor the _isChangeValue
            // guard.
            panel_GammaParan.Visible = checkBox_GammaParameter.Checked;
        }


        /// <summary>
        /// 灰度起始值（最小值）
        /// </summary>
        private void WhenMinGamaTextChanged()
        {
            // Empty text is ignored, so the user can clear the box before typing a new value.
            if (extendProperty == null || _isChangeValue || textBox_minGama.Text == "")
                return;

            int tempValue = 0;
            // Text that is not an integer, such as "abc", is replaced with "2", and this call
            // returns without updating extendProperty.
            if (!Int32.TryParse(textBox_minGama.Text, out tempValue))
            {
                textBox_minGama.Text = "2";

                return;
            }

            // The property field is set directly, and UpdateGammaStartValue is also called with
            // the same value.
            extendProperty.GammaStartValue = Convert.ToInt32(tempValue);

            extendProperty.UpdateGammaStartValue(Convert.ToInt32(tempValue));
        }

        /// <summary>
        /// 伽玛步进值
        /// </summary>
        private void WhenGammaStepValueChanged()
        {
            if (extendProperty == null || _isChangeValue)
                return;

            // Convert.ToInt32 on a decimal rounds half to even, so 2.5 gives 2 and 3.5 gives 4;
            // the handlers that use (int) casts truncate instead.
            extendProperty.GammaShift = Convert.ToInt32(numericUpDown_GammaStep.Value);

            extendProperty.UpdateGammaLengthValue(
                Convert.ToInt32(numericUpDown_GammaStep.Value));
        }

        /// <summary>
        /// 伽玛值
        /// </summary>
        private void WhenGammaValueChanged()
        {
            if (extendProperty == null || _isChangeValue)
                return;

            // The field is set and UpdateGammaPara is called with the same float; the scaled byte
            // for the scan board follows.
            extendProperty.GammaValue = (float)numericUpDown_GammaValue.Value;
            extendProperty.UpdateGammaPara((float)numericUpDown_GammaValue.Value);

            // GammaValue is kept ×10 in a byte, rounded by adding 0.5 as in
            // numericUpDown_GammaValue_ValueChanged, so 2.26 gives 23. A gamma of 25.4 or 25.5
            // maps to 254 or 255, the codes for which the stored gamma tables are kept rather than
            // generated.
            _scanBdProp.GammaValue = (byte)(extendProperty.GammaValue * 10 + 0.5);
        }

        /// <summary>
        /// 计算默认伽玛值
        /// </summary>
        private void WhenDefaultGammaClick()
        {
            if (_isChangeValue || extendProperty == null)
                return;
            UpdateGamma();
        }

        /// <summary>
        /// 计算补偿数
        /// </summary>
        private void WhenConpensateClick()
        {
            if (extendProperty == null || _isChangeValue)
                return;
            // The default compensation is stored on the property and shown. The direct Value
            // assignment needs it to fit the control's range.
            double value = extendProperty.GetDefaultConpensate();
            extendProperty.CompensateValue = value;
            numericUpDown_Conpensate.Value = (decimal)value;
        }

        /// <summary>
        /// 显示屏透传配置
        /// </summary>
        private void WhenPassThroughCheckedChanged()
        {
            if (extendProperty == null || _isChangeValue)
                return;
            bool value = checkBox_PassThrough.Checked;
            extendProperty.UpdatePassThrough(value);
        }

        /// <summary>
        /// 查分系数
        /// </summary>
        private void WhenMultiValueChanged()
        {
            if (extendProperty == null || _isChangeValue)
                return;
            // All three rates are read on every change, so moving one control resends the full
            // triple. The (int) casts truncate, so 2.7 becomes 2.
            extendProperty.UpdateResistance((int)numericUpDown_MultiRateR.Value,
                                             (int)numericUpDown_MultiRateG.Value,
                                             (int)numericUpDown_MultiRateB.Value);
        }

        /// <summary>
        /// 补偿数值
        /// </summary>
        private void WhenConpensateValueChanged()
        {
            if (extendProperty == null || _isChangeValue)
                return;
            // The control's decimal is passed through as a double.
            extendProperty.UpdateConpensate((double)numericUpDown_Conpensate.Value);
        }

        /// <summary>
        /// 电流控制参考电压
        /// </summary>
        private void numericUpDown_CourrentThresholdVoltage_ValueChanged()
        {
            if (extendProperty == null || _isChangeValue)
                return;

            // All three reference voltages are read and sent together, whichever control changed.
            int controlPinOne = (int)numericUpDown_CourrentThresholdVoltageOne.Value;
            int controlPinTwo = (int)numericUpDown_CourrentThresholdVoltageTwo.Value;
            int controlPinThree = (int)numericUpDown_CourrentThresholdVoltageThree.Value;
            extendProperty.UpdateCurrentThresholdVoltate(
                controlPinOne,
                controlPinTwo,
                controlPinThree);
        }

        /// <summary>
        /// 电流控制点
        /// </summary>
        private void numericUpDown_ModePinControlOne_ValueChanged()
        {
            if (extendProperty == null || _isChangeValue)
                return;

            // As with the voltages, all three control points are sent together.
            int controlPinOne = (int)numericUpDown_ModePinControlOne.Value;
            int controlPinTwo = (int)numericUpDown_ModePinControlTwo.Value;
            int controlPinThree = (int)numericUpDown_ModePinControlThree.Value;
            extendProperty.UpdateModePinControl(
                controlPinOne,
                controlPinTwo,
                controlPinThree);
        }

        /// <summary>
        /// 电流增益
        /// </summary>
        private void hScrollBar_RCurrentGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || extendProperty == null)
                return;
            // Each bar passes its own value; with white balance on, the other two bars follow it.
            CaculatorShowAndSendGainInfo(hScrollBar_RCurrentGain.Value);
        }

        private void hScrollBar_GCurrentGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || extendProperty == null)
                return;
            CaculatorShowAndSendGainInfo(hScrollBar_GCurrentGain.Value);
        }

        private void hScrollBar_BCurrentGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || extendProperty == null)
                return;
            CaculatorShowAndSendGainInfo(hScrollBar_BCurrentGain.Value);
        }


        /// <summary>
        /// 计算最终电流值并更新显示更新数据
        /// </summary>
        /// <param name="operHcrollBarValue">滚动条值</param>
        private void CaculatorShowAndSendGainInfo(int operHcrollBarValue)
        {
            // With white balance checked, the moved bar's value is copied to all three bars.
            // Moving green to 400 sets red and blue to 400 too.
            if (checkBox_WhiteBalance.Checked)
            {
                hScrollBar_RCurrentGain.Value = operHcrollBarValue;
                hScrollBar_GCurrentGain.Value = operHcrollBarValue;
                hScrollBar_BCurrentGain.Value = operHcrollBarValue;
            }
            // The text boxes are refreshed from the bars after any white-balance copy, so they
            // always show the values that UpdateCurrent receives.
            floatNumberTextbox_RCurrentGain.Text =
                        hScrollBar_RCurrentGain.Value.ToString();
            floatNumberTextbox_GCurrentGain.Text =
                hScrollBar_GCurrentGain.Value.ToString();
            floatNumberTextbox_BCurrentGain.Text =
                hScrollBar_BCurrentGain.Value.ToString();
            int red = hScrollBar_RCurrentGain.Value;

            int green = hScrollBar_GCurrentGain.Value;

            int blue = hScrollBar_BCurrentGain.Value;

            if (extendProperty != null)
            {
                extendProperty.UpdateCurrent(red, green, blue);
            }
        }

        private void floatNumberTextbox_RCurrentGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            // The bar is set before the Scroll handler runs, because that handler reads the bar's
            // Value rather than the text. The handler ignores its sender and event arguments, so
            // nulls are passed.
            hScrollBar_RCurrentGain.Value =
                UpdateCurrentGain(floatNumberTextbox_RCurrentGain, hScrollBar_RCurrentGain);

            hScrollBar_RCurrentGain_Scroll(null, null);
        }

        private void floatNumberTextbox_GCurrentGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            hScrollBar_GCurrentGain.Value =
               UpdateCurrentGain(floatNumberTextbox_GCurrentGain, hScrollBar_GCurrentGain);

            hScrollBar_GCurrentGain_Scroll(null, null);
        }

        private void floatNumberTextbox_BCurrentGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            hScrollBar_BCurrentGain.Value =
               UpdateCurrentGain(floatNumberTextbox_BCurrentGain, hScrollBar_BCurrentGain);

            hScrollBar_BCurrentGain_Scroll(null, null);
        }


        private int UpdateCurrentGain(FloatNumberTextbox textbox, HScrollBar bar)
        {
            // Empty or non-integer text keeps the matching bar's current value. The result is
            // clamped to 0..1001, so -5 gives 0 and 1500 gives 1001. The
            // scroll bars must accept 1001, since assigning Value outside Minimum..Maximum throws.
            int operValue;
            if (!int.TryParse(textbox.Text, out operValue))
                operValue = bar.Value;

            operValue = operValue < 0 ? 0 : operValue;
            operValue = operValue > 1001 ? 1001 : operValue;

            return operValue;
        }


        /// <summary>
        /// Leaving a box applies its value exactly as Enter would; unparsable text keeps the bar's
        /// value.
        /// </summary>
        private void floatNumberTextbox_RCurrentGain_LostFocus(object sender, EventArgs e)
        {
            floatNumberTextbox_RCurrentGain_EnterKeyDownEvent(null, null);
        }
        private void floatNumberTextbox_GCurrentGain_LostFocus(object sender, EventArgs e)
        {
            floatNumberTextbox_GCurrentGain_EnterKeyDownEvent(null, null);
        }
        private void floatNumberTextbox_BCurrentGain_LostFocus(object sender, EventArgs e)
        {
            floatNumberTextbox_BCurrentGain_EnterKeyDownEvent(null, null);
        }
        #endregion

        #region Line

        #region Open


        /// <summary>
        /// 开路检测开关
        /// </summary>
        private void checkBox_OpenTestSwitch_CheckedChanged(object sender, EventArgs e)
        {
            // The switch goes through the same path as the test button and the threshold controls,
            // so every change re-applies all four values.
            SetOpenTestInfo();
        }

        /// <summary>
        /// 伽玛表参数
        /// </summary>
        private void checkBox_GammaParameter_CheckedChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue)
                return;

            // Same effect as WhenGammaParameterCheckedChanged, but guarded: the panel keeps its
            // state while controls are being filled.
            panel_GammaParan.Visible = checkBox_GammaParameter.Checked;
        }

        /// <summary>
        /// 恢复默认伽玛值按钮
        /// </summary>
        private void crystalButton_DefaultGamma_Click(object sender, EventArgs e)
        {
            if (_isChangeValue || extendProperty == null)
                return;

            // Calls UpdataGamma, which reloads the gamma text and step controls when
            // GetGammaDefaultClockSelf is not 0.
            UpdataGamma();
        }


        /// <summary>
        /// 开路检测检查值
        /// </summary>
        private void crystalButton_Test_Click(object sender, EventArgs e)
        {
            SetOpenTestInfo();
        }

        private void SetOpenTestInfo()
        {
            if (extendProperty == null || _isChangeValue)
                return;

            // The check box becomes 1 or 0, and the thresholds are truncated by the casts.
            int testSwitch = checkBox_OpenTestSwitch.Checked ? 1 : 0;
            int openThreshlodR = (int)numericUpDown_redOpenTest.Value;
            int openThreshlodG = (int)numericUpDown_greenOpenTest.Value;
            int openThreshlodB = (int)numericUpDown_blueOpenTest.Value;
            int ret = extendProperty.UpdateOpenDetectionNew(1,
                                          testSwitch,
                                          openThreshlodR,
                                          openThreshlodG,
                                          openThreshlodB);


            // The controls are redrawn from the property whatever the result, so they show what
            // extendProperty holds after the attempt.
            InitilizeUI(extendProperty);
            // A nonzero result shows the not-supported message. Each threshold change or test
            // click can show it again.
            if (ret != 0)
            {
                string stringText;
                if (!CustomTransform.GetLanguageString("OpenDetectionNotSupported",
               LanguageTable, out stringText))
                {
                    stringText = "当前扫描数和最高刷新率下不支持开路检测！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, stringText, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        /// <summary>
        /// 测试verison 1.8.8以上版本芯片开路检测阈值配置
        /// </summary>
        private void numericUpDown_redOpenTest_ValueChanged(object sender, EventArgs e)
        {
            // All three thresholds are read by SetOpenTestInfo, not only the red one that changed.
            SetOpenTestInfo();
        }

        #endregion

        #region 伽玛值

        /// <summary>
        /// 起始灰阶
        /// </summary>
        private void textBox_minGama_TextChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue || textBox_minGama.Text == "")
                return;
            int textBoxValue = 0;
            if (!Int32.TryParse(textBox_minGama.Text, out textBoxValue))
            {
                // Unlike WhenMinGamaTextChanged, this fallback also sends the value 2 to
                // UpdateGammaStartValue.
                textBoxValue = 2;
                textBox_minGama.Text = "2";
                extendProperty.UpdateGammaStartValue(textBoxValue);
                return;
            }
            // The text is parsed again by Convert.ToInt32. It yields the same value as the
            // TryParse above and, unlike WhenMinGamaTextChanged, does not assign GammaStartValue
            // directly.
            extendProperty.UpdateGammaStartValue(Convert.ToInt32(textBox_minGama.Text));
            _isChangeValue = false;
        }

        /// <summary>
        /// 步进值
        /// </summary>
        private void numericUpDown_GammaStep_ValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue)
                return;

            // Only UpdateGammaLengthValue is called; GammaShift is not assigned here, unlike
            // WhenGammaStepValueChanged.
            extendProperty.UpdateGammaLengthValue(
                Convert.ToInt32(numericUpDown_GammaStep.Value));
        }

        /// <summary>
        /// 灰度等级
        /// </summary>
        private void numericUpDown_GammaValue_ValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue)
                return;
            // Only UpdateGammaPara receives the control value; the scan board byte below reads
            // GammaValue back from extendProperty.
            extendProperty.UpdateGammaPara((float)(Convert.ToSingle(numericUpDown_GammaValue.Value)));

            // The scaling rule is the same as in WhenGammaValueChanged: 2.0 gives 20.
            _scanBdProp.GammaValue = (byte)(extendProperty.GammaValue * 10 + 0.5);
        }

        private void numericUpDown_StartColorFour_ValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue)
                return;
            var value = (int)numericUpDown_StartColorFour.Value;
            // Start colours one to three are passed back unchanged; only the fourth takes the new
            // value.
            extendProperty.UpdateStartColor(extendProperty.StartColorOne, extendProperty.StartColorTwo, extendProperty.StartColorThree, value);
        }

        private void numericUpDown_RowMergeMode_ValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue)
                return;
            // The (int) cast truncates any fractional part before the mode is sent.
            var value = (int)numericUpDown_RowMergeMode.Value;
            extendProperty.UpdateRowMergeMode(value);
        }

        private void numericUpDown_LineClockPhase_ValueChanged(object sender, EventArgs e)
        {
            if (extendProperty == null || _isChangeValue)
                return;
            // The phase is truncated to int the same way and passed straight to the property.
            var value = (int)numericUpDown_LineClockPhase.Value;
            extendProperty.UpdateLineClockPhase(value);
        }

        #endregion

        #endregion

        #endregion
    }
}
