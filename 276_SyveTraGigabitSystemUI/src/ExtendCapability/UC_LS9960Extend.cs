/*
 * Hosts the LS9960 extended-parameter panel. It shows a scan board's LS9960 data in its controls
 * and keeps a second working copy inside an LS9960SpecialParamterCaculate instance, which each
 * control edit updates. On Load, initilize fills the controls while _isChangeValue is raised, so
 * the change handlers stay silent, then seeds the calculator's copy from ScanBdProp;
 * UpdateLanguage then loads the message table. Most handlers write the new value into both the
 * scan board data and the calculator data, call the matching calculator Update method, and many
 * then send the calculator's PmData as a broadcast write through SendScanner_PM. Completion comes
 * back to CompleteRequestDealing, which moves to the UI thread and reports the outcome in a
 * message box, while ApplyData copies the calculator's data back into the scan board data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using SyveTra.GigabitSystem.LS9960Caculater;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// 扩展能力参数设置-LS9960控制器
    /// </summary>
    public partial class UC_LS9960Extend : UserControl
    {
        /// <summary>
        /// 当前扫描板数据
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;
        /// <summary>
        /// Working copy of the LS9960 data plus its calculator. initilize seeds it from ScanBdProp,
        /// every handler edits it, and its LS9960Data.PmData is the byte block each send transmits.
        /// It is created with the control and is never reassigned here, so the null checks in the
        /// handlers do not fail for this class's own use.
        /// </summary>
        public LS9960SpecialParamterCaculate _ls9960Secial = new LS9960SpecialParamterCaculate();
        /// <summary>
        /// Must be set before the control loads, because initilize reads it during Load. If it is
        /// still null then, the controls keep their designer defaults and the calculator copy is
        /// not seeded from it.
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }

        /// <summary>
        /// 服务代理
        /// </summary>
        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// 服务代理
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            // Without a proxy, SendScanner_PM never transmits, so every edit only changes the
            // in-memory data.
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }
        /// <summary>
        /// 链路标识
        /// </summary>
        private string _selectedPortName = null;
        /// <summary>
        /// 链路标识
        /// </summary>
        public string SelectedPortName
        {
            // Passed unchanged into each write request as the link to send on.
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        /// <summary>
        /// 防止值更改窗体事件反复触发
        /// </summary>
        private bool _isChangeValue = false;

        #region 语言处理
        /// <summary>
        /// Message lookup table used by CompleteRequestDealing and the gain handlers. It is null
        /// until UpdateLanguage runs after initilize in Load; when a lookup fails, the hard-coded
        /// Chinese text is shown instead.
        /// </summary>
        private System.Collections.Hashtable _hsTable = null;
        #endregion

        /// <summary>
        /// Only builds the controls; no scan board data is shown until the Load event runs
        /// initilize.
        /// </summary>
        public UC_LS9960Extend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 更改应用数据
        /// </summary>
        public void ApplyData()
        {
            // Commits the calculator's working copy back into the scan board data, the reverse of
            // the copy made at the end of initilize. Fields that the handlers already wrote
            // straight into _scanBdProp are overwritten with the calculator's values.
            _ls9960Secial.LS9960Data.CopyTo(_scanBdProp.LS9960Data);
        }

        /// <summary>
        /// 更新UI语言文字
        /// </summary>
        void UpdateLanguage()
        {
            // Takes the shared table from the static Form_LEDScreenConfig.HsLangTable rather than
            // building its own.
            System.Collections.Hashtable hsLangTable = Form_LEDScreenConfig.HsLangTable;
            this._hsTable = hsLangTable;
        }

        /// <summary>
        /// 加载扩展数据
        /// </summary>
        public void initilize()
        {
            // Raised for the whole method because assigning Value, Text or SelectedIndex below
            // raises the ValueChanged, SelectedIndexChanged and CheckedChanged handlers. Without
            // the flag, each handler would copy the value back and several would send it to the
            // hardware while the controls are only being filled.
            _isChangeValue = true;
            // Both fill methods append without clearing, so they must have run before
            // scanComb.Text and rgbSeq.Items are used below.
            InitScanCombox();
            InitRGBSeqCombox();
            // With no scan board data, the method only fills the two combo boxes and lowers the
            // flag again.
            if (ScanBdProp != null)
            {
                this.textBox_redJump.Text = _scanBdProp.LS9960Data.RedJump.ToString();
                this.textBox_greenJump.Text = _scanBdProp.LS9960Data.GreenJump.ToString();
                this.textBox_blueJump.Text = _scanBdProp.LS9960Data.BlueJump.ToString();
                // Setting a scroll bar's Value from code does not raise its Scroll event, so the
                // gain send path in the Scroll handlers is not reached here. The designer leaves
                // the bars at the default 0 to 100 range, and a value outside it makes the setter
                // throw ArgumentOutOfRangeException.
                this.hScrollBar_RGain.Value = _scanBdProp.LS9960Data.RedCurrentValue;
                this.hScrollBar_GGain.Value = _scanBdProp.LS9960Data.GreenCurrentValue;
                this.hScrollBar_BGain.Value = _scanBdProp.LS9960Data.BlueCurrentValue;
                this.floatNumberTextbox_RedGain.Text = _scanBdProp.LS9960Data.RedCurrentValue.ToString();
                this.floatNumberTextbox_GreenGain.Text = _scanBdProp.LS9960Data.GreenCurrentValue.ToString();
                this.floatNumberTextbox_BlueGain.Text = _scanBdProp.LS9960Data.BlueCurrentValue.ToString();
                // NumericUpDown.Value throws ArgumentOutOfRangeException outside the designer
                // ranges: the phases 0 to 3, the compensation -31 to 31, the look-table mode 2 to
                // 3, the pre-voltages 0 to 7 and the cut time 1 to 7.
                this.numericUpDown_Rcol.Value = _scanBdProp.LS9960Data.RedColPhase;
                this.numericUpDown_Gcol.Value = _scanBdProp.LS9960Data.GreenColPhase;
                this.numericUpDown_Bcol.Value = _scanBdProp.LS9960Data.BlueColPhase;
                this.numericUpDown_Conpensate.Value = _scanBdProp.LS9960Data.ConpensationValue;
                // Only a stored 1 checks the box; 0 or any other number leaves it unchecked,
                // matching the 0/1 encoding written back by checkBox_96Port_CheckedChanged.
                if (_scanBdProp.LS9960Data.Pre96Port == 1)
                {
                    this.checkBox_96Port.Checked = true;
                }
                else
                {
                    this.checkBox_96Port.Checked = false;
                }
                // scanComb is a drop-down list holding 1 to 32, so this assignment selects the
                // matching item by its text.
                this.scanComb.Text = _scanBdProp.LS9960Data.ScanNum.ToString();
                this.textBox1.Text = _scanBdProp.LS9960Data.GammaStepupLength.ToString();
                // RgbSeq is used as an index into the six entries added by InitRGBSeqCombox. For
                // example, 3 selects "GRB", and an index of 6 or more throws
                // ArgumentOutOfRangeException.
                this.rgbSeq.Text = rgbSeq.Items[_scanBdProp.LS9960Data.RgbSeq].ToString();
                this.FirstR.Text = _scanBdProp.LS9960Data.FirstDarkertoeliminateR.ToString();
                this.FirstG.Text = _scanBdProp.LS9960Data.FirstDarkertoeliminateG.ToString();
                this.FirstB.Text = _scanBdProp.LS9960Data.FirstDarkertoeliminateB.ToString();
                // These NumericUpDown controls are filled through Text rather than Value, so the
                // number is taken when the control next parses its edit text.
                this.blkIC.Text = _scanBdProp.LS9960Data.BlkIC.ToString();
                this.vol_blkl.Text = _scanBdProp.LS9960Data.Vol_blkl.ToString();
                this.mode_blkl.Text = _scanBdProp.LS9960Data.Mode_blkl.ToString();
                this.m_nVersion.Text = _scanBdProp.LS9960Data.NVersion.ToString();
                this.minPulseR.Text = _scanBdProp.LS9960Data.MinPulseR.ToString();
                this.minPulseG.Text = _scanBdProp.LS9960Data.MinPulseG.ToString();
                this.minPulseB.Text = _scanBdProp.LS9960Data.MinPulseB.ToString();
                this.colBankingMode.Text = _scanBdProp.LS9960Data.ColBankingMode.ToString();
                this.pllMode.Text = _scanBdProp.LS9960Data.PllMode.ToString();
                // The look-table control only accepts 2 or 3.
                this.numericUpDown_LookTable.Value = _scanBdProp.LS9960Data.TableMode;
                this.numericUpDown_PreVoltageRed.Value = _scanBdProp.LS9960Data.PreVoltageRed;
                this.numericUpDown_PreVoltageGreen.Value = _scanBdProp.LS9960Data.PreVoltageGreen;
                this.numericUpDown_PreVoltageBlue.Value = _scanBdProp.LS9960Data.PreVoltageBlue;
                // The cut-time control's minimum is 1, so a stored 0 is rejected by the Value
                // setter.
                this.numericUpDown_cutTime.Value = _scanBdProp.LS9960Data.CutTime;
                // Index 0 is the first item (off) and 1 the second (on); any other stored number
                // makes the SelectedIndex setter throw.
                this.comboBox_LowPower.SelectedIndex = _scanBdProp.LS9960Data.LowPower;

                // Seeds the calculator from the board only after the controls are filled, so both
                // copies start equal and the handlers change them in step from here on.
                _scanBdProp.LS9960Data.CopyTo(_ls9960Secial.LS9960Data);
            }
            // Lowered last, so from here on every control change runs its handler normally.
            _isChangeValue = false;
        }

        /// <summary>
        /// Wraps data in a broadcast scanner write request and queues it on the proxy. The tag is
        /// carried back to CompleteRequestDealing, which shows a success box only for the tag
        /// "SendScanner_PM".
        /// </summary>
        private void SendScanner_PM(byte[] data, string tag)
        {
            // With no proxy but a port name set, it returns before building anything. With neither
            // set, the request is still built but not sent, because of the second check.
            if (_serverProxy == null)
            {
                if ((SelectedPortName != null))
                {
                    return;
                }
            }
            // Every request is addressed to the sender, port and scan board broadcast addresses
            // with the simple-command timeout. CompleteRequestDealing is attached as the
            // completion callback.
            PackageRequestWriteData request = TGProtocolParser.SetScanner_DMPM(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                tag, false, data,
                                                                                null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            // Only this branch transmits; without a proxy, no completion callback follows.
            if (_serverProxy != null)
            {
                _serverProxy.SendRequestWriteData(request);
            }
        }

        /// <summary>
        /// 指令处理完毕事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">PackageRequestEventArgs对象实例</param>
        void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion may arrive off the UI thread, and message boxes owned by ParentForm
            // must be shown from the UI thread.
            if (!this.InvokeRequired)
            {
                string didWord = string.Empty;
                // Success requires all three: an acknowledgement code of 0, and OK for both the
                // communication result and the package result. Any other combination falls to the
                // warning branch.
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.OK) &&
                    (e.Request.PackResult == PackageResults.OK) )
                {
                    // Successful sends with any other tag, such as "SetJump", "ColPahse" or the
                    // empty tag used for gain, finish without a message.
                    if (e.Request.Tag == "SendScanner_PM")
                    {
                        // If the key is missing from _hsTable, the fixed Chinese success text is
                        // used.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out didWord))
                        {
                            didWord = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, didWord, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        return;
                    }
                }
                else
                {
                    // Failure is reported for every tag, so even silent gain and jump sends show a
                    // warning when they fail.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out didWord))
                    {
                        didWord = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, didWord, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
            }
            else
            {
                CompletePackageRequestEventHandler cpdRequestDealing =
                 new CompletePackageRequestEventHandler(CompleteRequestDealing);

                // Invoke blocks until the UI thread has run this same method, which then takes the
                // branch for when no invoke is required.
                this.Invoke(cpdRequestDealing, new object[] { sender, e });
            }
        }

        /// <summary>
        /// R通道右跳一档跳变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_redJumpRight_Click(object sender, EventArgs e)
        {
            // FixedJump moves the red jump one step inside the calculator before PmData is sent,
            // so the packet already holds the new step.
            if (_ls9960Secial != null)
            {
                _ls9960Secial.FixedJump(LS9960SpecialParamterCaculate.RGBJump.red, true);
                this.SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "SetJump");
            }
            // The read-only box is disabled in the designer, so it shows the calculator's jump
            // value only after a button press. If the calculator were null, the null-conditional
            // would yield null and clear the box.
            this.textBox_redJump.Text = _ls9960Secial?.LS9960Data.RedJump.ToString();
        }
        /// <summary>
        /// R通道左跳一档跳变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_redJumpLeft_Click(object sender, EventArgs e)
        {
            // Same sequence as the right jump, but passing false selects the other direction in
            // FixedJump.
            if (_ls9960Secial != null)
            {
                _ls9960Secial.FixedJump(LS9960SpecialParamterCaculate.RGBJump.red, false);
                this.SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "SetJump");
            }
            this.textBox_redJump.Text = _ls9960Secial?.LS9960Data.RedJump.ToString();
        }

        /// <summary>
        /// G通道右跳一档跳变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_greenJumpRight_Click(object sender, EventArgs e)
        {
            // Green uses the same step, send and display sequence as red, with RGBJump.green.
            if (_ls9960Secial != null)
            {
                _ls9960Secial.FixedJump(LS9960SpecialParamterCaculate.RGBJump.green, true);
                this.SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "SetJump");
            }
           this.textBox_greenJump.Text = _ls9960Secial?.LS9960Data.GreenJump.ToString();
        }

        /// <summary>
        /// G通道左跳一档跳变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_greenJumpLeft_Click(object sender, EventArgs e)
        {
            // The false argument asks FixedJump for the opposite direction of the green right
            // jump.
            if (_ls9960Secial != null)
            {
                _ls9960Secial.FixedJump(LS9960SpecialParamterCaculate.RGBJump.green, false);
                this.SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "SetJump");
            }
            this.textBox_greenJump.Text = _ls9960Secial?.LS9960Data.GreenJump.ToString();
        }

        /// <summary>
        /// B通道右跳一档跳变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_blueJumpRight_Click(object sender, EventArgs e)
        {
            // Blue follows the same pattern; the send sits inside the null check, so the display
            // below can still run when there is nothing to send.
            if (_ls9960Secial != null)
            {
                _ls9960Secial.FixedJump(LS9960SpecialParamterCaculate.RGBJump.blue, true);
                SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "SetJump");
            }
            this.textBox_blueJump.Text = _ls9960Secial?.LS9960Data.BlueJump.ToString();
        }

        /// <summary>
        /// B通道左跳一档跳变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_blueJumpLeft_Click(object sender, EventArgs e)
        {
            // Blue reverse jump: step the calculator, send the whole PmData with tag "SetJump",
            // then refresh the box.
            if (_ls9960Secial != null)
            {
                _ls9960Secial.FixedJump(LS9960SpecialParamterCaculate.RGBJump.blue, false);
                SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "SetJump");
            }
            this.textBox_blueJump.Text = _ls9960Secial?.LS9960Data.BlueJump.ToString();
        }


        private void UC_LS9960Extend_Load(object sender, EventArgs e)
        {
            // initilize runs before UpdateLanguage, so _hsTable is still null while the controls
            // are filled; no message box is raised during that phase.
            initilize();
            UpdateLanguage();
        }

        /// <summary>
        /// 发送扩展参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // This button is hidden in the designer layout. Only LS9960Data is checked here, so
            // _scanBdProp itself must already be set.
            if (_scanBdProp.LS9960Data != null)
            {
                // Recomputes the extended parameters in the calculator before sending. The
                // "SendScanner_PM" tag is the only one that produces a success box.
                this._ls9960Secial.UpdateExtendParamerts();
                SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "SendScanner_PM");
            }
        }


        #region 增益
        /// <summary>
        /// 设置同步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box replays a finished scroll of the red bar. SyncGainValue then copies
            // red's value to green and blue, and the red handler sends it. Unchecking does nothing
            // and leaves the three values as they are.
            if (this.checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RGain.Value));
            }
        }
        /// <summary>
        /// 同步增益值
        /// </summary>
        /// <param name="Value"></param>
        private void SyncGainValue(int Value)
        {
            //判断是否为同步状态
            if (this.checkBox_GainSynchronous.Checked)
            {
                // Programmatic Value changes raise no Scroll event. Assigning Text to the gain
                // boxes can raise their TextChanged handlers, which call back into this method
                // with the same number.
                hScrollBar_RGain.Value = Value;
                hScrollBar_GGain.Value = Value;
                hScrollBar_BGain.Value = Value;
                this.floatNumberTextbox_BlueGain.Text = Value.ToString();
                this.floatNumberTextbox_GreenGain.Text = Value.ToString();
                this.floatNumberTextbox_RedGain.Text = Value.ToString();
            }
        }

        /// <summary>
        /// 红色滚动条值变化后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Runs before the _isChangeValue check, so syncing also happens while initilize is
            // filling the controls.
            SyncGainValue(hScrollBar_RGain.Value);
            if (_isChangeValue)
            {
                return;
            }

            // Only the end of a drag or click sends. The intermediate Scroll events only sync the
            // other bars, so the hardware is not flooded during a drag.
            if ((e != null) && (e.Type == ScrollEventType.EndScroll))
            {
                this.floatNumberTextbox_RedGain.Text = hScrollBar_RGain.Value.ToString();
                Int32 nRedValue = hScrollBar_RGain.Value;
                Int32 nGreenValue = hScrollBar_GGain.Value;
                Int32 nBlueValue = hScrollBar_BGain.Value;
                if (_ls9960Secial != null)
                {
                    // All three current values are passed together, because the calculator checks
                    // them as a set. A return of 7 is the case that shows the over-current message
                    // and skips both the store and the send.
                    int nRet = _ls9960Secial.UpdateCurentValue(nRedValue, nGreenValue, nBlueValue);
                    if (nRet == 7)
                    {
                        string didWord = "";
                        if (!CustomTransform.GetLanguageString("ExceedMaximumCurrentLimit", _hsTable, out didWord))
                        {
                            didWord = "超出最大电流限制！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, didWord);
                        return;
                    }
                    else
                    {
                        // Only red's stored value is updated here, although all three bars were
                        // passed to the calculator. The empty tag means a successful send shows no
                        // message box.
                        _ls9960Secial.LS9960Data.RedCurrentValue = nRedValue;
                        SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "");
                    }
                }
            }
        }

        /// <summary>
        /// 绿色滚动条值变化后触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Green bar: identical flow to the red handler, with the green value stored on
            // success.
            SyncGainValue(hScrollBar_GGain.Value);
            if (_isChangeValue)
            {
                return;
            }

            if ((e != null) && (e.Type == ScrollEventType.EndScroll))
            {
                this.floatNumberTextbox_GreenGain.Text = hScrollBar_GGain.Value.ToString();
                Int32 nRedValue = hScrollBar_RGain.Value;
                Int32 nGreenValue = hScrollBar_GGain.Value;
                Int32 nBlueValue = hScrollBar_BGain.Value;
                if (_ls9960Secial != null)
                {
                    // Same combined check as the red handler; 7 blocks the send and leaves
                    // GreenCurrentValue unchanged.
                    int nRet = _ls9960Secial.UpdateCurentValue(nRedValue, nGreenValue, nBlueValue);
                    if (nRet == 7)
                    {
                        string didWord = "";
                        if (!CustomTransform.GetLanguageString("ExceedMaximumCurrentLimit", _hsTable, out didWord))
                        {
                            didWord = "超出最大电流限制！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, didWord);
                        return;
                    }
                    else
                    {
                        _ls9960Secial.LS9960Data.GreenCurrentValue = nGreenValue;
                        SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "");
                    }
                }
            }
        }

        /// <summary>
        /// 蓝色滚动条值变化后触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Blue bar: identical flow, storing BlueCurrentValue only when the calculator accepts
            // the set.
            SyncGainValue(hScrollBar_BGain.Value);
            if (_isChangeValue)
            {
                return;
            }

            if ((e != null) && (e.Type == ScrollEventType.EndScroll))
            {
                this.floatNumberTextbox_BlueGain.Text = hScrollBar_BGain.Value.ToString();
                Int32 nRedValue = hScrollBar_RGain.Value;
                Int32 nGreenValue = hScrollBar_GGain.Value;
                Int32 nBlueValue = hScrollBar_BGain.Value;
                if (_ls9960Secial != null)
                {
                    int nRet = _ls9960Secial.UpdateCurentValue(nRedValue, nGreenValue, nBlueValue);
                    if (nRet == 7)
                    {
                        string didWord = "";
                        if (!CustomTransform.GetLanguageString("ExceedMaximumCurrentLimit", _hsTable, out didWord))
                        {
                            didWord = "超出最大电流限制！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, didWord);
                        return;
                    }
                    else
                    {
                        // Written to the calculator copy only. _scanBdProp receives it later
                        // through ApplyData.
                        _ls9960Secial.LS9960Data.BlueCurrentValue = nBlueValue;
                        SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "");
                    }
                }
            }
        }

        /// <summary>
        /// 红色增益值变化后触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // Text that does not parse as a whole number, such as empty or non-numeric text, is
            // ignored.
            int nTextValue;
            if (!Int32.TryParse(floatNumberTextbox_RedGain.Text, out nTextValue))
            {
                return;
            }
            // Syncing happens before the flag check, so typed or loaded text also drives the other
            // two channels when synchronisation is on.
            SyncGainValue(nTextValue);
            if (_isChangeValue)
            {
                return;
            }

            // Text beyond the bar's 0 to 100 range makes this setter throw
            // ArgumentOutOfRangeException. Example: typing 120 while the bar is at its default
            // maximum.
            hScrollBar_RGain.Value = nTextValue;
            Int32 nRedValue = hScrollBar_RGain.Value;
            Int32 nGreenValue = hScrollBar_GGain.Value;
            Int32 nBlueValue = hScrollBar_BGain.Value;
            if (_ls9960Secial != null)
            {
                // This path only runs the current-limit check. It neither stores RedCurrentValue
                // nor calls SendScanner_PM, so a typed value reaches the device only through a
                // later scroll or send.
                int nRet = _ls9960Secial.UpdateCurentValue(nRedValue, nGreenValue, nBlueValue);
                if (nRet == 7)
                {
                    string didWord = "";
                    if (!CustomTransform.GetLanguageString("ExceedMaximumCurrentLimit", _hsTable, out didWord))
                    {
                        didWord = "超出最大电流限制！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, didWord);
                    return;
                }
            }
        }

        /// <summary>
        /// 绿色增益值变化后触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            int nTextValue;
            // Green gain text follows the red text handler exactly: parse, sync, move the bar,
            // then run the limit check without sending.
            if (!Int32.TryParse(floatNumberTextbox_GreenGain.Text, out nTextValue))
            {
                return;
            }
            SyncGainValue(nTextValue);
            if (_isChangeValue)
            {
                return;
            }

            hScrollBar_GGain.Value = nTextValue;
            Int32 nRedValue = hScrollBar_RGain.Value;
            Int32 nGreenValue = hScrollBar_GGain.Value;
            Int32 nBlueValue = hScrollBar_BGain.Value;
            if (_ls9960Secial != null)
            {
                int nRet = _ls9960Secial.UpdateCurentValue(nRedValue, nGreenValue, nBlueValue);
                if (nRet == 7)
                {
                    string didWord = "";
                    if (!CustomTransform.GetLanguageString("ExceedMaximumCurrentLimit", _hsTable, out didWord))
                    {
                        didWord = "超出最大电流限制！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, didWord);
                    return;
                }
            }
        }

        /// <summary>
        /// 蓝色增益值变化后触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            int nTextValue;
            // Blue gain text uses the same steps; text that does not parse, including empty text,
            // returns before any sync.
            if (!Int32.TryParse(floatNumberTextbox_BlueGain.Text, out nTextValue))
            {
                return;
            }
            SyncGainValue(nTextValue);
            if (_isChangeValue)
            {
                return;
            }

            hScrollBar_BGain.Value = nTextValue;
            Int32 nRedValue = hScrollBar_RGain.Value;
            Int32 nGreenValue = hScrollBar_GGain.Value;
            Int32 nBlueValue = hScrollBar_BGain.Value;
            if (_ls9960Secial != null)
            {
                // As in the red text handler, an over-limit result only shows the message; the
                // accepted case sends nothing.
                int nRet = _ls9960Secial.UpdateCurentValue(nRedValue, nGreenValue, nBlueValue);
                if (nRet == 7)
                {
                    string didWord = "";
                    if (!CustomTransform.GetLanguageString("ExceedMaximumCurrentLimit", _hsTable, out didWord))
                    {
                        didWord = "超出最大电流限制！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, didWord);
                    return;
                }
            }

        }
        #endregion

        #region 红绿蓝列相位与补偿值设置
        /// <summary>
        /// 红列相位值设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_Rcol_ValueChanged(object sender, EventArgs e)
        {
            // Ignored while initilize is filling the controls, so loading a stored phase does not
            // send it back to the hardware.
            if (_isChangeValue)
            {
                return;
            }

            if (_ls9960Secial != null)
            {
                // The control holds 0 to 3, so the conversion to Int16 cannot overflow. The
                // ColPhaseColor argument picks the channel that the calculator rewrites in PmData.
                _ls9960Secial.UpdateColPhase(System.Convert.ToInt16(numericUpDown_Rcol.Value), LS9960SpecialParamterCaculate.ColPhaseColor.red);
                // The "ColPahse" tag is not "SendScanner_PM", so success is silent and only a
                // failure shows a box.
                SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "ColPahse");
            }

        }
        /// <summary>
        /// 绿列相位值设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_Gcol_ValueChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }

            if (_ls9960Secial != null)
            {
                // Green column phase: same update-then-send order as red, using
                // ColPhaseColor.green.
                _ls9960Secial.UpdateColPhase(System.Convert.ToInt16(numericUpDown_Gcol.Value), LS9960SpecialParamterCaculate.ColPhaseColor.green);
                SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "ColPahse");
            }
        }

        /// <summary>
        /// 蓝列相位值设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_Bcol_ValueChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }

            if (_ls9960Secial != null)
            {
                // Blue column phase: same update-then-send order, using ColPhaseColor.blue.
                _ls9960Secial.UpdateColPhase(System.Convert.ToInt16(numericUpDown_Bcol.Value), LS9960SpecialParamterCaculate.ColPhaseColor.blue);
                SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "ColPahse");
            }
        }

        /// <summary>
        /// 补偿值设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_Conpensate_ValueChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // The compensation value (-31 to 31) goes into the calculator, then
                // GetGammaMaxForChange runs. Nothing is sent here.
                _ls9960Secial.UpdateConpensate(System.Convert.ToInt16(numericUpDown_Conpensate.Value));
                _ls9960Secial.GetGammaMaxForChange();
            }
        }
        #endregion

        #region 扫描数，RGB顺序及其它参数
        private void InitScanCombox()
        {
            // Adds the texts "1" to "32", so scanComb_SelectedIndexChanged can parse the selected
            // text directly as the scan count.
            for (int i = 1; i <= 32; i++)
            {
                scanComb.Items.Add(i.ToString());
            }
        }
        private void InitRGBSeqCombox()
        {
            // The insertion order fixes the index meaning stored in RgbSeq and RGBSQ: 0 RGB, 1
            // BGR, 2 RBG, 3 GRB, 4 GBR, 5 BRG.
            rgbSeq.Items.Add("RGB");
            rgbSeq.Items.Add("BGR");
            rgbSeq.Items.Add("RBG");
            rgbSeq.Items.Add("GRB");
            rgbSeq.Items.Add("GBR");
            rgbSeq.Items.Add("BRG");
        }

        private void FirstR_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // The value is written into both data copies first, then all three current R/G/B
                // values are passed together, so the calculator sees the full set.
                this._scanBdProp.LS9960Data.FirstDarkertoeliminateR = (int)this.FirstR.Value;
                _ls9960Secial.LS9960Data.FirstDarkertoeliminateR = (int)this.FirstR.Value;
                _ls9960Secial.UpdateFirstDarkertoeliminate((int)this.FirstR.Value, (int)this.FirstG.Value, (int)this.FirstB.Value);
                // The line blanking mode follows these three values. Any value above zero selects
                // 15, for example R=0, G=3, B=0 gives 15, and all three at zero give 12. Both the
                // control text and the calculator are updated, and nothing is sent here.
                if ((int)(this.FirstR.Value) > 0 || (int)(this.FirstG.Value) > 0 || (int)(this.FirstB.Value) > 0)
                {
                    mode_blkl.Text = "15";
                    _ls9960Secial.Updatemodel_blkl(15);
                }
                else
                {
                    mode_blkl.Text = "12";
                    _ls9960Secial.Updatemodel_blkl(12);
                }
            }
        }
        private void FirstG_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // Green counterpart of FirstR_TextChanged, with the same 15 or 12 choice based on
                // all three values.
                this._scanBdProp.LS9960Data.FirstDarkertoeliminateG = (int)this.FirstG.Value;
                _ls9960Secial.LS9960Data.FirstDarkertoeliminateG = (int)this.FirstG.Value;
                _ls9960Secial.UpdateFirstDarkertoeliminate((int)this.FirstR.Value, (int)this.FirstG.Value, (int)this.FirstB.Value);
                if ((int)(this.FirstR.Value) > 0 || (int)(this.FirstG.Value) > 0 || (int)(this.FirstB.Value) > 0)
                {
                    mode_blkl.Text = "15";
                    _ls9960Secial.Updatemodel_blkl(15);
                }
                else
                {
                    mode_blkl.Text = "12";
                    _ls9960Secial.Updatemodel_blkl(12);
                }
            }
        }
        private void FirstB_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // Blue counterpart, with the same 15 or 12 choice based on all three values.
                this._scanBdProp.LS9960Data.FirstDarkertoeliminateB = (int)this.FirstB.Value;
                _ls9960Secial.LS9960Data.FirstDarkertoeliminateB = (int)this.FirstB.Value;
                _ls9960Secial.UpdateFirstDarkertoeliminate((int)this.FirstR.Value, (int)this.FirstG.Value, (int)this.FirstB.Value);
                if ((int)(this.FirstR.Value) > 0 || (int)(this.FirstG.Value) > 0 || (int)(this.FirstB.Value) > 0)
                {
                    mode_blkl.Text = "15";
                    _ls9960Secial.Updatemodel_blkl(15);
                }
                else
                {
                    mode_blkl.Text = "12";
                    _ls9960Secial.Updatemodel_blkl(12);
                }
            }
        }

        private void blkIC_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // Both copies first receive the raw entry (1 up to the control's default maximum
                // of 100).
                this._scanBdProp.LS9960Data.BlkIC = (int)blkIC.Value;
                _ls9960Secial.LS9960Data.BlkIC = (int)blkIC.Value;
                // Caps the value at UnitIcCount. For example, 6 with UnitIcCount 4 becomes 4.
                // Assigning blkIC.Value raises this handler again with 4; that inner call stores 4
                // in both copies, updates and sends, and then this call continues with the same
                // capped value.
                if (_scanBdProp.LS9960Data.BlkIC > _scanBdProp.LS9960Data.UnitIcCount)
                {
                    _scanBdProp.LS9960Data.BlkIC = _scanBdProp.LS9960Data.UnitIcCount;
                    blkIC.Value = _scanBdProp.LS9960Data.UnitIcCount;
                }
                // Reads the control again rather than the local data, so the capped number is what
                // reaches UpdateblkIC and the packet.
                _ls9960Secial.UpdateblkIC((int)blkIC.Value);
                SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "blkIC");
            }
        }
        private unsafe void vol_blkl_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // Line clamp voltage, 0 to 3: stored in both copies, applied in the calculator,
                // then sent with tag "vol_blkl".
                this._scanBdProp.LS9960Data.Vol_blkl = (int)vol_blkl.Value;
                _ls9960Secial.LS9960Data.Vol_blkl = (int)vol_blkl.Value;
                _ls9960Secial.Updatevol_blkl((int)vol_blkl.Value);
                SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "vol_blkl");
            }
            int aa = 0;
            LS9960SpecialParamterCaculate.getConfigData(8, &aa);
        }
        private void mode_blkl_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // Line blanking mode, 0 to 15: same store, update and send sequence. FirstR,
                // FirstG and FirstB also set this control's text to 15 or 12.
                this._scanBdProp.LS9960Data.Mode_blkl = (int)mode_blkl.Value;
                _ls9960Secial.LS9960Data.Mode_blkl = (int)mode_blkl.Value;
                _ls9960Secial.Updatemodel_blkl((int)mode_blkl.Value);
                SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "mode_blkl");
            }
        }

        private void minPulseR_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // Minimum pulse widths are limited to 1 to 13 by the designer. All three channels
                // are passed on every change.
                this._scanBdProp.LS9960Data.MinPulseR = (int)minPulseR.Value;
                _ls9960Secial.LS9960Data.MinPulseR = (int)minPulseR.Value;
                // Only the calculator is updated; no packet is sent for a pulse-width change.
                _ls9960Secial.UpdateMinPulse((int)minPulseR.Value, (int)minPulseG.Value, (int)minPulseB.Value);
            }
        }
        private void minPulseG_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // Green minimum pulse: same store-both-copies pattern, passing all three widths
                // and sending nothing.
                this._scanBdProp.LS9960Data.MinPulseG = (int)minPulseG.Value;
                _ls9960Secial.LS9960Data.MinPulseG = (int)minPulseG.Value;
                _ls9960Secial.UpdateMinPulse((int)minPulseR.Value, (int)minPulseG.Value, (int)minPulseB.Value);
            }
        }
        private void minPulseB_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // Blue minimum pulse: same pattern as red and green.
                this._scanBdProp.LS9960Data.MinPulseB = (int)minPulseB.Value;
                _ls9960Secial.LS9960Data.MinPulseB = (int)minPulseB.Value;
                _ls9960Secial.UpdateMinPulse((int)minPulseR.Value, (int)minPulseG.Value, (int)minPulseB.Value);
            }
        }

        /// <summary>
        /// 扫描数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void scanComb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the scan count recomputes a group of derived values and sends once at the
            // end.
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // The selected text is one of "1" to "32", so Parse succeeds for any chosen item.
                // The calculator receives the new scan count before any derived value is read.
                _ls9960Secial.UpdatescanNum(Int32.Parse(scanComb.Text));
                this._scanBdProp.LS9960Data.ScanNum = Int32.Parse(scanComb.Text);
                _ls9960Secial.LS9960Data.ScanNum = Int32.Parse(scanComb.Text);
                int Value;
                // Each static getter writes through the pointer into the single local Value, and
                // each result is copied into both data copies before the next getter overwrites
                // it. The getters run in order: brightness use, serially connected module count,
                // gamma start, gamma max, contrast, refresh rate and start refresh rate.
                LS9960SpecialParamterCaculate.GetBrightUtilization(&Value);
                _scanBdProp.LS9960Data.BirghtEfficty = Value;
                _ls9960Secial.LS9960Data.BirghtEfficty = Value;


                LS9960SpecialParamterCaculate.GetSerialConnectModualNum(&Value);
                this._scanBdProp.LS9960Data.ConnnectUnitCount = Value;
                _ls9960Secial.LS9960Data.ConnnectUnitCount = Value;

                LS9960SpecialParamterCaculate.GetGammaStart(&Value);
                _scanBdProp.LS9960Data.MinGamaValue = Value;
                _ls9960Secial.LS9960Data.MinGamaValue = Value;

                LS9960SpecialParamterCaculate.GetGammaMax(&Value);
                _scanBdProp.LS9960Data.MaxGamaValue = Value;
                _ls9960Secial.LS9960Data.MaxGamaValue = Value;

                LS9960SpecialParamterCaculate.GetContrastness(&Value);
                _scanBdProp.LS9960Data.ContrastValue = Value;
                _ls9960Secial.LS9960Data.ContrastValue = Value;

                LS9960SpecialParamterCaculate.GetRefreshRate(&Value);
                _scanBdProp.LS9960Data.MaxFreshRate = Value;
                _ls9960Secial.LS9960Data.MaxFreshRate = Value;

                LS9960SpecialParamterCaculate.GetStartRefreshRate(&Value);
                _scanBdProp.LS9960Data.MinFreshRate = Value;
                _ls9960Secial.LS9960Data.MinFreshRate = Value;

                // One send carries the new scan count together with all derived values, under the
                // silent "scanComb" tag.
                SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "scanComb");
            }
        }
        /// <summary>
        /// GammaStepupLength
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // This hidden control holds 1 to 9999 and drives the gamma step length; it is
                // stored, applied and then sent.
                this._scanBdProp.LS9960Data.GammaStepupLength = (int)textBox1.Value;
                _ls9960Secial.LS9960Data.GammaStepupLength = (int)textBox1.Value;
                _ls9960Secial.UpdateGammaStep((int)textBox1.Value);
                SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "GammaStepupLength");
            }
        }

        /// <summary>
        /// RGB顺序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rgbSeq_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // The same index goes into both RgbSeq and RGBSQ in both copies, so every field
                // that holds the colour order agrees. For example, picking "GBR" writes 4 into all
                // four.
                this._scanBdProp.LS9960Data.RgbSeq = rgbSeq.SelectedIndex;
                this._scanBdProp.LS9960Data.RGBSQ = rgbSeq.SelectedIndex;
                _ls9960Secial.LS9960Data.RgbSeq = rgbSeq.SelectedIndex;
                _ls9960Secial.LS9960Data.RGBSQ = rgbSeq.SelectedIndex;
                _ls9960Secial.UpdateRGBSeq(rgbSeq.SelectedIndex);
                SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "rgbSeq");
            }

        }

        /// <summary>
        /// 列消影模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void colBankingMode_TextChanged(object sender, EventArgs e)
        {

            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // Column blanking mode, 0 to 3: stored, applied and sent with tag
                // "colBankingMode".
                this._scanBdProp.LS9960Data.ColBankingMode = (int)colBankingMode.Value;
                _ls9960Secial.LS9960Data.ColBankingMode = (int)colBankingMode.Value;
                _ls9960Secial.UpdateColBankingMode((int)colBankingMode.Value);
                SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "colBankingMode");
            }
        }
        /// <summary>
        /// PLL系数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pllMode_TextChanged(object sender, EventArgs e)
        {

            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // PLL coefficient, 2 to 9 with a designer default of 6.
                this._scanBdProp.LS9960Data.PllMode = (int)pllMode.Value;
                _ls9960Secial.LS9960Data.PllMode = (int)pllMode.Value;
                _ls9960Secial.UpdatepllMode((int)pllMode.Value);
                // GetGammaMaxForChange runs after UpdatepllMode and before the send, so the
                // recomputed gamma maximum goes out in the same packet.
                _ls9960Secial.GetGammaMaxForChange();
                SendScanner_PM(_ls9960Secial.LS9960Data.PmData, "pllMode");
            }
        }

        /// <summary>
        /// 查表模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_LookTable_ValueChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // Look-table mode is only 2 or 3. It updates the calculator through
                // Update2or3Level and sends nothing.
                this._scanBdProp.LS9960Data.TableMode = (int)numericUpDown_LookTable.Value;
                _ls9960Secial.LS9960Data.TableMode = (int)numericUpDown_LookTable.Value;
                _ls9960Secial.Update2or3Level((int)numericUpDown_LookTable.Value);
            }
        }

        /// <summary>
        /// R预钳位  (0-7)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_PreVoltageRed_ValueChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                this._scanBdProp.LS9960Data.PreVoltageRed = (int)numericUpDown_PreVoltageRed.Value;
                _ls9960Secial.LS9960Data.PreVoltageRed = (int)numericUpDown_PreVoltageRed.Value;
                // The calculator gets all three pre-voltages, read from _scanBdProp, not from the
                // controls. This relies on initilize having loaded the scan board values and the
                // other two handlers having kept them current.
                _ls9960Secial.UpdatePreVoltage(_scanBdProp.LS9960Data.PreVoltageRed, _scanBdProp.LS9960Data.PreVoltageGreen, _scanBdProp.LS9960Data.PreVoltageBlue);
            }
        }
        /// <summary>
        /// G预钳位  (0-7)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_PreVoltageGreen_ValueChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                this._scanBdProp.LS9960Data.PreVoltageGreen = (int)numericUpDown_PreVoltageGreen.Value;
                // Green pre-voltage: written to both copies, then all three values are passed from
                // _scanBdProp.
                _ls9960Secial.LS9960Data.PreVoltageGreen = (int)numericUpDown_PreVoltageGreen.Value;
                _ls9960Secial.UpdatePreVoltage(_scanBdProp.LS9960Data.PreVoltageRed, _scanBdProp.LS9960Data.PreVoltageGreen, _scanBdProp.LS9960Data.PreVoltageBlue);
            }
        }
        /// <summary>
        /// B预钳位  (0-7)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_PreVoltageBlue_ValueChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                this._scanBdProp.LS9960Data.PreVoltageBlue = (int)numericUpDown_PreVoltageBlue.Value;
                // Blue pre-voltage: same pattern; none of the pre-voltage handlers sends.
                _ls9960Secial.LS9960Data.PreVoltageBlue = (int)numericUpDown_PreVoltageBlue.Value;
                _ls9960Secial.UpdatePreVoltage(_scanBdProp.LS9960Data.PreVoltageRed, _scanBdProp.LS9960Data.PreVoltageGreen, _scanBdProp.LS9960Data.PreVoltageBlue);
            }
        }

        /// <summary>
        /// 钳位时间  (1-7) 要求不能为0  1-7时间越来越长
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_cutTime_ValueChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // Clamp time, 1 to 7; the designer minimum keeps 0 out. Only the calculator is
                // updated.
                this._scanBdProp.LS9960Data.CutTime = (int)numericUpDown_cutTime.Value;
                _ls9960Secial.LS9960Data.CutTime = (int)numericUpDown_cutTime.Value;
                _ls9960Secial.UpdateCutTime((int)numericUpDown_cutTime.Value);
            }
        }
        /// <summary>
        /// 低能耗   Index =0,关闭，Index =1,开启
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_LowPower_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // Index 0 means off and 1 means on, per the item order. This control is hidden in
                // the designer and sends nothing.
                this._scanBdProp.LS9960Data.LowPower = comboBox_LowPower.SelectedIndex;
                _ls9960Secial.LS9960Data.LowPower = comboBox_LowPower.SelectedIndex;
                _ls9960Secial.UpdateLowPower(comboBox_LowPower.SelectedIndex);
            }
        }
        #endregion
        /// <summary>
        /// 开启96端口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_96Port_CheckedChanged(object sender, EventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if (_ls9960Secial != null)
            {
                // Maps the check box to 1 or 0, the encoding initilize reads back through its == 1
                // test. The calculator is updated, but no packet is sent.
                Int32 ischecked = 0;
                if (this.checkBox_96Port.Checked)
                {
                    ischecked = 1;
                }
                this._scanBdProp.LS9960Data.Pre96Port = ischecked;
                _ls9960Secial.LS9960Data.Pre96Port = ischecked;
                _ls9960Secial.Update96Port(ischecked);
            }
        }
    }
}
