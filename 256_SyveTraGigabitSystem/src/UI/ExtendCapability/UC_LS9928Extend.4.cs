/*
 * Handles focus loss on the gain text boxes, converts between a typed current value and a step
 * index, and sends the LS9928 extension parameters to the scan boards. Pressing the send button
 * queues work on the thread pool, and that work calls ApplyData and UpdateParamaters(false) before
 * SendData. SendData sends a fixed sequence of broadcast write requests through ServerProxy on the
 * selected port and skips payloads that are null. The sequence ends with a gamma table, which is
 * written to a temporary file and sent as a file. Several of these requests report back to
 * OnWriteCompleteRequest, which moves to the UI thread before it shows success or failure
 * messages.
 */
using Nova.Control;
using Nova.Equipment.Protocol;
using Nova.IO.Port;
using SyveTra.ChipCommonUI;
using SyveTra.GigabitSystem.AbstractDevice;
using SyveTra.GigabitSystem.BLL;
using SyveTra.GigabitSystem.ChipData;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.EquipmentFile;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.LCTServerBaseProxy;
using Nova.Message.Common;
using Nova.Resource.Language.MultiLanguageUtils;
using Nova.Windows.Forms;
using System;
using System.ComponentModel.Composition;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_LS9928Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// 失去焦点
        /// </summary>
        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            // The flag is cleared before the handler runs, so a later focus loss with no new edits
            // does not send again. The Enter handler is reused with a null sender and null args,
            // so it must work without them.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// 失去焦点
        /// </summary>
        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            // Same pattern as the green gain box: clear the change flag first, then reuse the
            // Enter handler with null arguments.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }


        /// <summary>
        /// 获取对应的恒流电流
        /// </summary>
        private float GetCurrentGainShow(int gain)
        {
            // Maps a step index back to a display value by dividing by 50. For example, index 30
            // gives 0.6 and index 100 gives 2.0.
            float showGain = gain / 50.0f;
            return showGain;
        }
        /// <summary>
        /// 内部计算的电流
        /// </summary>
        private bool GetCurrentGain(string setCurrent, out int currentStepIndex)
        {
            currentStepIndex = 0;
            // An empty or unparsable entry shows a message and returns false; callers must
            // check the return value before using currentStepIndex, which is 0 here.
            double value;
            // double.TryParse without a culture argument uses the current culture, so the decimal
            // separator it expects depends on the user's regional settings.
            if (!double.TryParse(setCurrent, out value))
            {
                string txt = "";
                // The message text comes from the language table _hsTable when the key exists
                // there; otherwise the built-in text on the next line is used.
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out txt))
                { txt = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）"; }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, txt, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
                return false;
            }
            // value / 100.0 * 50.0 halves the entered number and then truncates toward zero. For
            // example, 61 gives 30.5 and then 30. The result is clamped into 0..100, so 250
            // becomes 100 and -8 becomes 0.
            currentStepIndex =(int)(value / 100.0*50.0);

            if (currentStepIndex < 0)
            {
                currentStepIndex = 0;
            }
            else if (currentStepIndex > 100)
            {
                currentStepIndex = 100;
            }
            return true;  
        }

        #region DM301
        /// <summary>
        /// 发送LS9928DM301数据
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // Nothing is sent when no extension property set is loaded. Otherwise the work is
            // queued on the thread pool so the UI thread is not held while the requests are built
            // and sent.
            if (_extendProperty != null)
            {
                // The callback ignores this state argument and reads _extendProperty again when it
                // runs.
                ThreadPool.QueueUserWorkItem(new WaitCallback(SendDataThreadCabllBack), _extendProperty);

                string result;
                if (!CustomTransform.GetLanguageString("Is_sending_parameters", _hsTable, out result))
                { result = "正在发送数据，请稍后..."; }
            }
        }

        /// <summary>
        /// 发送LS9928DM301数据
        /// </summary>
        private void SendDataThreadCabllBack(object state)
        {
            // Runs on a thread-pool thread. ApplyData and UpdateParamaters(false) run before
            // SendData, so SendData reads _extendProperty only after both have finished.
            if (_extendProperty != null)
            {
                ApplyData();
                _extendProperty.UpdateParamaters(false);
                SendData();
            }
        }

        private void SendData()
        {
            // Without a proxy or a selected port no request can be addressed, so the method
            // returns silently without sending or reporting anything.
            if ((ServerProxy == null) || (SelectedPortName == null)) 
                return;
            if (_extendProperty == null)
                return;

            // Every request below targets the sender, port and scan-board broadcast addresses on
            // the selected port and uses the simple-command timeout.
            PackageRequestWriteData wsr;
            // The PM data request has no completion handler, so its outcome is never reported to
            // the user.
            if (_extendProperty.PmData != null)
            {
                wsr = TGProtocol.TGProtocolParser.SetScanner_DMSecond(this.SelectedPortName, 
                                                                      Common.SystemAddress.SENDER_BROADCAST_ADDRESS, 
                                                                      Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                      Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                      "Send9929PmData",
                                                                      false,
                                                                      _extendProperty.PmData,
                                                                      null,
                                                                      null);
                // No result is checked between requests, so a failure in one of them does not stop
                // the later ones.
                ServerProxy.SendRequestWriteData(wsr);
            }

            // Each of the three DM payloads is sent only when it is present. Each reports to
            // OnWriteCompleteRequest, which shows an error box on failure but no message on
            // success, because their tags are not SetScanner_OE.
            if (_extendProperty.DmFirstData != null)
            {
                wsr = TGProtocol.TGProtocolParser.SetScanner_DMWSP(this.SelectedPortName,
                                                                     Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                     Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                     Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                     "SetScanner_DMWSP",
                                                                     false,
                                                                     _extendProperty.DmFirstData,
                                                                     null,
                                                                     new CompletePackageRequestEventHandler(OnWriteCompleteRequest));

                ServerProxy.SendRequestWriteData(wsr);
            }

            // Sent with the builder and tag shown here. The tag is the value
            // OnWriteCompleteRequest compares against.
            if (_extendProperty.DmSecondData != null)
            {
                wsr = TGProtocol.TGProtocolParser.SetScanner_DMThird(this.SelectedPortName,
                                                                     Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                     Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                     Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                     "SetScanner_DMThird",
                                                                     false,
                                                                     _extendProperty.DmSecondData,
                                                                     null,
                                                                     new CompletePackageRequestEventHandler(OnWriteCompleteRequest));

                ServerProxy.SendRequestWriteData(wsr);
            }

            if (_extendProperty.DmThridData != null)
            {
                wsr = TGProtocol.TGProtocolParser.SetScanner_DMFirst(this.SelectedPortName,
                                                                     Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                     Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                     Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                     "SetScanner_DMFirst",
                                                                     false,
                                                                     _extendProperty.DmThridData,
                                                                     null,
                                                                     new CompletePackageRequestEventHandler(OnWriteCompleteRequest));

                ServerProxy.SendRequestWriteData(wsr);
            }

            // _extendProperty was already checked for null above, so this block always runs. Its
            // first four requests carry an empty tag and no completion handler, so their results
            // are never shown.
            if (_extendProperty != null)
            {
                // PositiveScan is sent with the GCLK phase command, and NegetiveScan is sent with
                // the GCLK high command below.
                wsr = TGProtocol.TGProtocolParser.SetGclkPhase(this.SelectedPortName,
                                                                     Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                     Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                     Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                     String.Empty,
                                                                     false,
                                                                     _extendProperty.PositiveScan,
                                                                     null,
                                                                     null);
                ServerProxy.SendRequestWriteData(wsr);


                wsr = TGProtocol.TGProtocolParser.SetGclkHigh(this.SelectedPortName,
                                                                     Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                     Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                     Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                     String.Empty,
                                                                     false,
                                                                     _extendProperty.NegetiveScan,
                                                                     null,
                                                                     null);
                ServerProxy.SendRequestWriteData(wsr);



                // The sub-field count and the sub-field part come from the scan-board properties
                // in _scanBdProp, not from _extendProperty.
                wsr = TGProtocol.TGProtocolParser.SetSubField(this.SelectedPortName,
                                                                     Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                     Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                     Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                     String.Empty,
                                                                     false, 
                                                                     _scanBdProp.SubFields,
                                                                     _scanBdProp.SubFieldPart,
                                                                     null,
                                                                     null);
                ServerProxy.SendRequestWriteData(wsr);

                // RefNumPerVs also comes from _scanBdProp.
                wsr = TGProtocol.TGProtocolParser.SetRefNumPerVs(this.SelectedPortName,
                                                                     Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                     Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                     Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                     String.Empty,
                                                                     false,
                                                                     _scanBdProp.RefNumPerVs,
                                                                     null,
                                                                     null);
                ServerProxy.SendRequestWriteData(wsr);


                // This request carries the SetScanner_OE tag. That is the only tag for which
                // OnWriteCompleteRequest shows a success message.
                if (_extendProperty.OEData != null)
                {
                    wsr = TGProtocol.TGProtocolParser.SetScanner_OE(this.SelectedPortName,
                                                         Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                         Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                                                         Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                         "SetScanner_OE",
                                                         false,
                                                         _extendProperty.OEData,
                                                         null,
                                                         new CompletePackageRequestEventHandler(OnWriteCompleteRequest));

                    ServerProxy.SendRequestWriteData(wsr);
                }

                // GameTable must already be non-null here. GetGamaTable is then called with the
                // current settings before the table is written out.
                if (_extendProperty.GameTable != null)
                {
                    // GammaValue is divided by 10, so a stored 22 becomes a gamma of 2.2.
                    float gammaValue = _scanBdProp.GammaValue / 10f;
                    // The last argument scales GammaMaxValue by MaxBrightness as a percentage and
                    // truncates the result. For example, 4095 at 80 gives 3276.
                    _extendProperty.GetGamaTable(gammaValue, _extendProperty.GammaStartValue,_extendProperty.GammaShift,
                                                (int)(_extendProperty.GammaMaxValue *_extendProperty.MaxBrightness / 100f));

                    // The gamma request sends a file, so the table is first written to the
                    // temporary gamma file. The same path is used on every send.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, _extendProperty.GameTable, true);

                    // Sent with SendRequestWriteFile rather than SendRequestWriteData. Its
                    // completion also goes to OnWriteCompleteRequest.
                    PackageRequestWriteFile wfr1 = TGProtocol.TGProtocolParser.SetRedGammaTable(this.SelectedPortName,
                                                                                                Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                                Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                                Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                                "SetRedGammaTable",
                                                                                                false,
                                                                                                ConstValue.TEMP_GAMMA_FILE,
                                                                                                0,
                                                                                                null,
                                                                                                new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                    ServerProxy.SendRequestWriteFile(wfr1);
                }
            }
        }

        /// <summary>
        /// Completion callback shared by the DM, OE and gamma table requests. It turns each
        /// request's result into a message box on the parent form.
        /// </summary>
        private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Completions may arrive on a non-UI thread. In that case the else branch uses Invoke
            // to re-enter this method on the UI thread, and Invoke waits until that call returns.
            if (!this.InvokeRequired)
            {
                
                string txt = string.Empty;
                // A request counts as successful only when the ack code is 0 and both the
                // communication result and the package result are SUCCEED. Any other combination
                // shows the failure box, so several failed requests from one send each show their
                // own box.
                if ((e.Request.AckCode == 0x00) && (e.Request.CommResult == CommResults.SUCCEED) && (e.Request.PackResult == PackageResults.SUCCEED))
                {
                    // Successful DM and gamma table writes are silent. Only the OE write produces
                    // the success message, so it appears at most once per send and only when
                    // OEData is present.
                    if (e.Request.Tag == "SetScanner_OE")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out txt))
                        { txt = "发送成功！"; }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, txt, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out txt))
                    { txt = "发送失败！"; }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, txt, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(OnWriteCompleteRequest);
                this.Invoke(d, new object[] { sender, e });
            }
        }
        #endregion

        #region DM307
        /// <summary>
        /// Refreshes the total-number display whenever the label text changes, using the decoder
        /// type of the standard LED module held in _scanBdProp.
        /// </summary>
        private void label_TotalNumber_TextChanged(object sender, EventArgs e)
        {
            UpdateTotalNumberShow(_scanBdProp.StandardLedModuleProp.DecType);
        }
        #endregion

        /// <summary>
        /// Releases the designer-created components before the base control is disposed. components
        /// is touched only when disposing is true, not on the finaliser path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
