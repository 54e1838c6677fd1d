/*
 * Shows the values of a ChipLSExtendProperty in this control's numeric, text, combo and check
 * controls, and passes each user edit back into that property through its Update methods. After
 * each edit it rewrites the dependent controls that the property recomputes. Initilize fills every
 * control at once, while most event handlers change one group of settings and then rewrite
 * compensation, gamma, contrast or line-charge fields from the property. The shared _isChangeValue
 * flag is raised around every write made by code, and the change handlers return early while it is
 * set, so those writes are not fed back into the property. GetLS99xxChipIP reads parameters from a
 * connected scan board through the server proxy and blocks for up to five seconds waiting for the
 * asynchronous reply.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.HWConfigAccessor;
using System.Threading;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS扩展功能界面实现
    /// </summary>
    public partial class UC_LSExtend : UC_ChipExtendBase
    {
        #region 初始化界面显示初始值
        /// <summary>
        /// 初始化界面显示初始值
        /// </summary>
        /// <param name="extendProp"></param>
        public virtual void Initilize(ChipLSExtendProperty extendProp)
        {
            // Raised for the whole refill so every change event fired by the writes below returns
            // at once instead of calling the property's Update methods. It is cleared at the very
            // end, also when ScanBdProp is null and nothing is written.
            _isChangeValue = true;

            if (ScanBdProp != null)
            {
                // For chip types ordered after LCX9938 the full name from ChipTypeHelper is used.
                // For the others only the text between the first and second underscore is kept, so
                // a name with no underscore would throw IndexOutOfRangeException here. The result
                // is compared with "LS9917" and "LS9005" further down.
                string ChipName = "";
                if (ChipType > ChipType.LCX9938)
                {
                    ChipName = ChipTypeHelper.ChipName(ChipType);
                }
                else
                {
                    ChipName = ChipTypeHelper.ChipName(ChipType).Split('_')[1];
                }

                this.textBox_minGama.Text = extendProp.GammaStartValue.ToString();

                this.textBox_MaxGama.Text = extendProp.GammaMaxValue.ToString();
                this.textBox_contrast.Text = extendProp.ContrastValue.ToString();
                ExtendFunction.SetNumericUpDownControlValueEx(this.textBox_GammaStep, extendProp.GammaShift);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_GammaValue, extendProp.GammaValue);
                SetGrayBit(extendProp.GammaMaxValue, extendProp.GammaShift);

                SetNumericUpDownControlValue(this.numericUpDown_FirstLineRed, extendProp.FirstLineRed);
                SetNumericUpDownControlValue(this.numericUpDown_FirstLineGreen, extendProp.FirstLineGreen);
                SetNumericUpDownControlValue(this.numericUpDown_FirstLineBlue, extendProp.FirstLineBlue);

                SetNumericUpDownControlValue(this.numericUpDown_ColEliminateUpPointOne, extendProp.ColEliminateUpPointOne);
                SetNumericUpDownControlValue(this.numericUpDown_ColEliminateUpPointTwo, extendProp.ColEliminateUpPointTwo);
                SetNumericUpDownControlValue(this.numericUpDown_ColEliminateUpPointThree, extendProp.ColEliminateUpPointThree);

                SetNumericUpDownControlValue(this.numericUpDown_ColUpVoltateOne, extendProp.ColUpVoltageOne);
                SetNumericUpDownControlValue(this.numericUpDown_ColUpVoltateTwo, extendProp.ColUpVoltageTwo);
                SetNumericUpDownControlValue(this.numericUpDown_ColUpVoltateThree, extendProp.ColUpVoltageThree);


                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_maxBrightValue, extendProp.MaxBrightness);
                // The gain scroll bars take at most 100, so a larger stored current is shown as
                // 100; for example, CurrentRed 130 puts the red bar at 100.
                this.hScrollBar_RGain.Value = extendProp.CurrentRed > 100 ? 100 : extendProp.CurrentRed;
                this.hScrollBar_GGain.Value = extendProp.CurrentGreen > 100 ? 100 : extendProp.CurrentGreen;
                this.hScrollBar_BGain.Value = extendProp.CurrentBlue > 100 ? 100 : extendProp.CurrentBlue;
                // The percentage text is derived from the clamped bar position, not the raw
                // property value. It is GetCurrentGainShow's factor times 100 with one decimal, so
                // a factor of 0.875 reads "87.5".
                this.floatNumberTextbox_RedGain.Text =
                    (GetCurrentGainShow(this.hScrollBar_RGain.Value) * 100).ToString("f1");
                this.floatNumberTextbox_GreenGain.Text =
                    (GetCurrentGainShow(this.hScrollBar_GGain.Value) * 100).ToString("f1");
                this.floatNumberTextbox_BlueGain.Text =
                    (GetCurrentGainShow(this.hScrollBar_BGain.Value) * 100).ToString("f1");

                SetErrorValue();

                // The eliminate-mode list is rebuilt from _eliminateModle and selected by
                // SelectRowSwitch for every chip except LS9917 and LS9005, whose combo keeps
                // whatever it already holds.
                if (!("LS9917".Equals(ChipName) || "LS9005".Equals(ChipName)))
                {
                    this.comboBoxWithTooltip_EliminateModle.Items.Clear();
                    for (int i = 0; i < _eliminateModle.Length; i++)
                    {
                        this.comboBoxWithTooltip_EliminateModle.Items.Add(_eliminateModle[i]);
                    }

                    if (this.comboBoxWithTooltip_EliminateModle.Items.Count > 0)
                    {
                        this.comboBoxWithTooltip_EliminateModle.SelectedIndex = extendProp.SelectRowSwitch;
                    }
                }

                SetNumericUpDownControlValue(this.numericUpDown_LineCharge, extendProp.LineCharge);

                SetNumericUpDownControlValue(this.numericUpDown_CourrentThresholdVoltageOne,
                    extendProp.CurrentThresholdVoltateOne);
                SetNumericUpDownControlValue(this.numericUpDown_CourrentThresholdVoltageTwo,
                    extendProp.CurrentThresholdVoltateTwo);
                SetNumericUpDownControlValue(this.numericUpDown_CourrentThresholdVoltageThree,
                    extendProp.CurrentThresholdVoltateThree);
                SetNumericUpDownControlValue(this.numericUpDown_ModePinControlOne, extendProp.ModePinControlOne);
                SetNumericUpDownControlValue(this.numericUpDown_ModePinControlTwo, extendProp.ModePinControlTwo);
                SetNumericUpDownControlValue(this.numericUpDown_ModePinControlThree, extendProp.ModePinControlThree);
                SetNumericUpDownControlValue(this.numericUpDown_StartColorOne, extendProp.StartColorOne);
                SetNumericUpDownControlValue(this.numericUpDown_StartColorTwo, extendProp.StartColorTwo);
                SetNumericUpDownControlValue(this.numericUpDown_StartColorThree, extendProp.StartColorThree);
                SetNumericUpDownControlValue(this.numericUpDown_StartColorFour, extendProp.StartColorFour);
                SetNumericUpDownControlValue(this.numericUpDown_StartScanOne, extendProp.StartScanOne);
                SetNumericUpDownControlValue(this.numericUpDown_StartScanTwo, extendProp.StartScanTwo);
                SetNumericUpDownControlValue(this.numericUpDown_StartScanThree, extendProp.StartScanThree);
                SetNumericUpDownControlValue(this.numericUpDown_StartScanFour, extendProp.StartScanFour);
                SetNumericUpDownControlValue(this.numericUpDown_RowMergeMode, extendProp.RowMergeMode);
                SetNumericUpDownControlValue(this.numericUpDown_LineClockPhase, extendProp.LineClockPhase);
                SetNumericUpDownControlValue(this.numericUpDown_LineOutPutDalay, extendProp.LineOutPutDalay);
                // Any nonzero RowJiangPing ticks the box, and zero clears it.
                this.checkBox_RowJiangPing.Checked = extendProp.RowJiangPing != 0 ? true : false;

                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_ROScale, extendProp.ROScale);
                SetNumericUpDownControlValue(this.numericUpDown_FixValue, extendProp.FixValue);

                SetNumericUpDownControlValue(this.numericUpDownVal0, extendProp.ShadowZeroVal0);
                SetNumericUpDownControlValue(this.numericUpDownVal1, extendProp.ShadowZeroVal1);
                SetNumericUpDownControlValue(this.numericUpDownVal2, extendProp.ShadowZeroVal2);
                // The three shadow values are remembered as the last accepted ones, so
                // SetShadowZeroVal can put a control back to them when a later edit is rejected.
                _tempPrePull1 = extendProp.ShadowZeroVal0;
                _tempPrePull2 = extendProp.ShadowZeroVal1;
                _tempPrePull3 = extendProp.ShadowZeroVal2;

                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_Frame, extendProp.FriedFreuquance);
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_sysClkAndPhase, extendProp.SystemClock);

                // The open-detection switch and the three detection values are read from the
                // _extendProperty field, not from extendProp. They match the argument only when
                // both refer to the same object, as in the frame and system-clock handlers.
                this.checkBox_OpenTestSwitch.Checked = _extendProperty.ModuleSwitch > 0 ? true : false;
                SetNumericUpDownControlValue(this.numericUpDown_redOpenTest, _extendProperty.RedOpenDetection);
                SetNumericUpDownControlValue(this.numericUpDown_greenOpenTest, _extendProperty.GreenOpenDetection);
                SetNumericUpDownControlValue(this.numericUpDown_blueOpenTest, _extendProperty.BlueOpenDetection);

                int highNumberSelectIndex = 0;
                this.comboBox_highNumber.Items.Clear();
                // For LS9930 each high number is listed in hexadecimal, otherwise in decimal; 255
                // shows as "FF" or "255". comboBox_highNumber_SelectedIndexChanged parses the text
                // back with the same rule, and the chip name is recomputed on each pass with the
                // same split as ChipName above.
                foreach (int highValue in extendProp.HighNumberList)
                {
                    string tmpChipName = "";
                    if (ChipType > ChipType.LCX9938)
                    {
                        tmpChipName = ChipTypeHelper.ChipName(ChipType);
                    }
                    else
                    {
                        tmpChipName = ChipTypeHelper.ChipName(ChipType).Split('_')[1];
                    }
                    if ("LS9930".Equals(tmpChipName))
                    {
                        this.comboBox_highNumber.Items.Add(highValue.ToString("X"));
                    }
                    else
                    {
                        this.comboBox_highNumber.Items.Add(highValue.ToString());
                    }
                }

                // Finds the position of HighNumber by comparing decimal strings and counting
                // entries until the first match. With the list [8, 16, 32] and HighNumber 16 the
                // index stops at 1. With HighNumber 20 nothing matches and the index reaches 3,
                // the list count.
                foreach (int highValue in extendProp.HighNumberList)
                {
                    string s = highValue.ToString();
                    if (s != extendProp.HighNumber.ToString())
                    {
                        highNumberSelectIndex++;
                    }
                    else
                    {
                        break;
                    }
                }

                if (this.comboBox_highNumber.Items.Count > 0)
                {
                    // An index equal to the list length means no match, and the last entry is
                    // selected instead, so in the example above 3 becomes 2. An empty list leaves
                    // the combo without a selection.
                    if (highNumberSelectIndex == extendProp.HighNumberList.Count)
                    {
                        this.comboBox_highNumber.SelectedIndex = highNumberSelectIndex - 1;
                    }
                    else
                    {
                        this.comboBox_highNumber.SelectedIndex = highNumberSelectIndex;
                    }
                }
                this.comboBox_StartRefresh.Items.Clear();

                int index = 0;
                foreach (int s in extendProp.StarRefreshRateList)
                {
                    this.comboBox_StartRefresh.Items.Add(s.ToString());
                }

                // Same search for the start refresh rate: entries before the first one equal to
                // StarRefreshRate are counted. When none matches, the index equals the list length
                // and the last item is chosen below.
                foreach (int s in extendProp.StarRefreshRateList)
                {
                    string temp = s.ToString();

                    if (temp != extendProp.StarRefreshRate.ToString())
                    {
                        index++;
                    }
                    else
                    {
                        break;
                    }
                }

                if (this.comboBox_StartRefresh.Items.Count > 0)
                {
                    if (index == _extendProperty.StarRefreshRateList.Count)
                    {
                        this.comboBox_StartRefresh.SelectedIndex = index - 1;
                    }
                    else
                    {
                        this.comboBox_StartRefresh.SelectedIndex = index;
                    }
                }
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_Conpensate, extendProp.CompensateValue);

                // Line duty cycle entries are shown with two decimals, so 0.5 becomes "0.50", and
                // are selected by the stored LineDutyCycle index. This block, including the RGB
                // order selection, is skipped for LS9005.
                if (!"LS9005".Equals(ChipName))
                {

                    this.comboBoxWithTooltip_LineDutyCycle.Items.Clear();
                    foreach (double i in extendProp.LineDutyCycleList)
                    {
                        this.comboBoxWithTooltip_LineDutyCycle.Items.Add(i.ToString("f2"));
                    }

                    if (this.comboBoxWithTooltip_LineDutyCycle.Items.Count > 0)
                    {
                        this.comboBoxWithTooltip_LineDutyCycle.SelectedIndex = extendProp.LineDutyCycle;
                    }

                    if (this.comboBox_RGBSort.Items.Count > 0)
                    {
                        // An RGBSeq at or past the end of the RGB sort list selects the last
                        // entry; for example, the value 7 with six items selects index 5.
                        if (_extendProperty.RGBSeq >= this.comboBox_RGBSort.Items.Count)
                        {
                            this.comboBox_RGBSort.SelectedIndex = this.comboBox_RGBSort.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_RGBSort.SelectedIndex = extendProp.RGBSeq;
                        }
                    }
                }

                this.checkBox_PassThrough.Checked = extendProp.PassThroughMode != 0 ? true : false;
                // Only the value 1 ticks the 32-port box, whereas pass-through mode is ticked by
                // any nonzero value.
                this.checkBox_32Port9929.Checked = extendProp.Select32Port == 1 ? true : false;

                // Hidden by default, and shown with the stored IsNewPcbVersion value only for the
                // four decoder types tested below.
                this.checkBox_IsNewPcbVersion.Visible = false;

                if (_scanBdProp.StandardLedModuleProp.DecType == DecodeType.FM6363_NEW
                    || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.FM6363_RBG_6211
                    || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.MBI5043||
                    _scanBdProp.StandardLedModuleProp.DecType == DecodeType.ICN2153)
                {
                    this.checkBox_IsNewPcbVersion.Visible = true;
                    this.checkBox_IsNewPcbVersion.Checked = extendProp.IsNewPcbVersion;
                }

                // Rebuilds the 16To16 combo from _extendProperty while the guard is still raised.
                Update16To16UI();
            }

            _isChangeValue = false;
        }

        /// <summary>
        /// 读取芯片IP
        /// </summary>
        private void GetLS99xxChipIP()
        {
            // Starts unsignalled, and every branch of the callbacks below sets it. The calling
            // thread waits on it at the end, so the method returns once the IP parameters have
            // been applied or after five seconds, whichever comes first.
            AutoResetEvent auto = new AutoResetEvent(false);

            //1、获取通信端口上各网口的连接状态
            SenderPortLinkStatusAccessor senderLinkAccessor = new SenderPortLinkStatusAccessor(ServerProxy);
            // Asks for the link state of each network port on the selected communication port. The
            // scan board lookup happens inside this callback, so the second request is only made
            // after the first one answers.
            bool result = senderLinkAccessor.GetSenderPortStatusByCom(SelectedPortName, sendPortStatus =>
            {
                //2、获取通信端口上第一个联通的扫描板位置
                ScanBoardPosition scanBoardInfo;
                // When no port is linked, the wait handle is released at once and nothing is
                // updated.
                if (FindFirstLinkedPort(sendPortStatus, out scanBoardInfo))
                {
                    //3、读取扫描板的IP.type信息2
                    ScanBoardIPAccessor ipAccessor = new ScanBoardIPAccessor(ServerProxy);
                    // Reads the scan board IP information of type 2 for the found position, then
                    // looks for the entry on the same port index.
                    ipAccessor.GetScanBoardIP(scanBoardInfo, 2, ipInfos =>
                    {
                        if (ipInfos != null && ipInfos.Count > 0)
                        {
                            foreach (ScanBoardIP ip in ipInfos)
                            {
                                if (ip.Port == scanBoardInfo.PortIndex)
                                {
                                    // If the reported sender index differs from the one found
                                    // linked, the reported sender index is moved into ScanBdIndex
                                    // and the linked sender's index is written in its place before
                                    // the entry is parsed.
                                    if (scanBoardInfo.SenderIndex != ip.ScanBoardPos.SenderIndex)
                                    {
                                        ip.ScanBoardPos.ScanBdIndex = ip.ScanBoardPos.SenderIndex;
                                        ip.ScanBoardPos.SenderIndex = scanBoardInfo.SenderIndex;
                                    }
                                    // A new ChipLS099Extend is built for the module's driver chip
                                    // type and filled from the IP entry. Its compensation and
                                    // gamma values are then shown through
                                    // UpdateCompsentionAndGamma. Only the first entry with a
                                    // matching port is used.
                                    ChipLS099Extend newLS99Extend = new ChipLS099Extend(_scanBdProp.StandardLedModuleProp.DriverChipType);
                                    newLS99Extend.ParseExtendPara(ip);
                                    UpdateCompsentionAndGamma(newLS99Extend);

                                    break;
                                }
                            }
                        }
                        // Released whether or not an entry matched, also for a null or empty
                        // reply.
                        auto.Set();
                    });
                }
                else
                {
                    auto.Set();
                }

            });

            // A timeout after 5000 ms gets no further handling; the method simply returns.
            if (!auto.WaitOne(5 * 1000))
            {
            }
        }

        /// <summary>
        /// 找到先找到的端口
        /// </summary>
        /// <param name="sendPortStatus"></param>
        /// <param name="scanBoardInfo"></param>
        /// <returns></returns>
        private bool FindFirstLinkedPort(List<SenderPortStatus> sendPortStatus, out ScanBoardPosition scanBoardInfo)
        {
            // The position is assigned before the search, so callers get a fresh ScanBoardPosition
            // even when false is returned.
            scanBoardInfo = new ScanBoardPosition();
            // Senders are scanned in list order and ports in LinkList order, and the first true
            // entry wins. Its list position becomes PortIndex and ScanBdIndex is set to 0, so
            // LinkList [false, true, true] on the first sender gives port index 1.
            foreach (SenderPortStatus st in sendPortStatus)
            {
                for (int i = 0; i < st.LinkList.Count; i++)
                {
                    if (st.LinkList[i])
                    {
                        scanBoardInfo.SenderIndex = st.SenderIndex;
                        scanBoardInfo.PortIndex = i;
                        scanBoardInfo.ScanBdIndex = 0;
                        return true;
                    }
                }
            }

            // Reached for an empty status list or when no link flag is true.
            return false;
        }

        /// <summary>
        /// 更新16128-16 UI控件
        /// </summary>
        private void Update16To16UI()
        {
            // Entries are formatted with two decimals, so 1 shows as "1.00".
            this.comboBox_16To16.Items.Clear();
            foreach (double s in _extendProperty.Version16To16List)
            {
                this.comboBox_16To16.Items.Add(s.ToString("0.00"));
            }

            if (this.comboBox_16To16.Items.Count > 0)
            {
                // A stored Version16To16 index at or past the end selects the last entry rather
                // than throwing. An empty list leaves no selection.
                if (_extendProperty.Version16To16 >= _extendProperty.Version16To16List.Count)
                {
                    this.comboBox_16To16.SelectedIndex = _extendProperty.Version16To16List.Count - 1;
                }
                else
                {
                    this.comboBox_16To16.SelectedIndex = _extendProperty.Version16To16;
                }
            }
        }
        #endregion

        #region 第一行数据控件事件处理
        /// <summary>
        /// 第一行数据控件事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_FirstLineBlue_ValueChanged(object sender, EventArgs e)
        {
            // The three first-line handlers ignore changes made by code while the guard is raised,
            // and changes that arrive before a property is attached.
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            GetFirstLineData();
        }

        private void numericUpDown_FirstLineGreen_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            GetFirstLineData();
        }

        private void numericUpDown_FirstLineRed_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            GetFirstLineData();
        }

        /// <summary>
        /// 获取第一行数据
        /// </summary>
        protected void GetFirstLineData()
        {
            // The decimal control values are cast to int, dropping any fractional part. All three
            // colours are sent together even if only one changed.
            int red = (int) numericUpDown_FirstLineRed.Value;
            int green = (int) numericUpDown_FirstLineGreen.Value;
            int blue = (int) numericUpDown_FirstLineBlue.Value;

            _extendProperty.UpdateFirstLine(red, green, blue);

            // After the property recomputes its first-line data, the compensation, gamma and
            // contrast controls are rewritten from it.
            UpdateCompsentionAndGamma(_extendProperty);
        }
        #endregion

        #region 多液晶独立补偿系数
        /// <summary>
        /// 多液晶独立补偿系数
        /// </summary>
        /// <param name="lsData"></param>
        protected void UpdateCompsentionAndGamma(ChipLSExtendProperty lsData)
        {
            // A null argument changes nothing and leaves the guard as it was.
            if (lsData == null)
            {
                return;
            }

            _isChangeValue = true;
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, lsData.CompensateValue);
            this.textBox_minGama.Text = lsData.GammaStartValue.ToString();
            this.textBox_MaxGama.Text = lsData.GammaMaxValue.ToString();

            // The shift is written only when it lies within the control's Minimum and Maximum,
            // since assigning a NumericUpDown value outside that range throws. An out-of-range
            // shift leaves the old value shown.
            if (lsData.GammaShift >= textBox_GammaStep.Minimum && lsData.GammaShift <= textBox_GammaStep.Maximum)
            {
                textBox_GammaStep.Value = lsData.GammaShift;
            }

            this.textBox_contrast.Text = lsData.ContrastValue.ToString();
            this.textBox_MaxGama.Text = lsData.GammaMaxValue.ToString();
            _isChangeValue = false;
        }
        #endregion

        #region 色度差补偿数据
        /// <summary>
        /// 色度差补偿数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_ColEliminateUpPointOne_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            SetColEliminateUpPoint();
        }

        private void numericUpDown_ColEliminateUpPointTwo_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            SetColEliminateUpPoint();
        }

        private void numericUpDown_ColEliminateUpPointThree_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            SetColEliminateUpPoint();
        }

        /// <summary>
        /// 色度差补偿数据
        /// </summary>
        private void SetColEliminateUpPoint()
        {
            // The guard is checked again here, although all three callers already check it.
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            int up1 = (int) numericUpDown_ColEliminateUpPointOne.Value;
            int up2 = (int) numericUpDown_ColEliminateUpPointTwo.Value;
            int up3 = (int) numericUpDown_ColEliminateUpPointThree.Value;

            // Sends the three up-point values together, then shows the line charge and
            // compensation that the property recomputed from them, under the guard.
            _extendProperty.UpdateColEliminateUpPoint(up1, up2, up3);

            _isChangeValue = true;
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_LineCharge, _extendProperty.LineCharge);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
            _isChangeValue = false;
        }
        #endregion

        #region 调电压数据
        private void numericUpDown_ColUpVoltateOne_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            SetColUpVoltate();
        }

        private void numericUpDown_ColUpVoltateTwo_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            SetColUpVoltate();
        }

        private void numericUpDown_ColUpVoltateThree_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            SetColUpVoltate();
        }

        /// <summary>
        /// 调电压数据
        /// </summary>
        private void SetColUpVoltate()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            int v1 = (int) numericUpDown_ColUpVoltateOne.Value;
            int v2 = (int) numericUpDown_ColUpVoltateTwo.Value;
            int v3 = (int) numericUpDown_ColUpVoltateThree.Value;

            // Sends all three voltages at once; only the compensation value is refreshed
            // afterwards.
            _extendProperty.UpdateColUpVoltage(v1, v2, v3);
            _isChangeValue = true;
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
            _isChangeValue = false;
        }
        #endregion

        #region 最大亮度
        /// <summary>
        /// 最大亮度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_maxBrightValue_ValueChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }

            // Passes the brightness straight to the property, and no other control is refreshed.
            _extendProperty.UpdateMaxBright((int) numericUpDown_maxBrightValue.Value);
        }
        #endregion

        #region Gamma（16bit-16bit模式下 = 亮度）
        /// <summary>
        /// Gamma（16bit-16bit模式下 = 亮度）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_GammaParameter_CheckedChanged(object sender, EventArgs e)
        {
            // Only toggles the panel's visibility, so it needs neither the guard nor a property.
            this.panel_GammaParan.Visible = checkBox_GammaParameter.Checked;
        }

        private void textBox_minGama_TextChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            // An empty box is ignored, so the user can clear it while typing.
            if (this.textBox_minGama.Text == "")
            {
                return;
            }

            int tmpGama = 0;
            // Non-numeric text is replaced by "2" and the handler returns. Because the guard is
            // not raised at that point, setting the text raises TextChanged again, and that second
            // call applies 2 to the property.
            if (!int.TryParse(this.textBox_minGama.Text, out tmpGama))
            {
                this.textBox_minGama.Text = "2";
                return;
            }
            _extendProperty.UpdateGammaStartValue(Convert.ToInt32(this.textBox_minGama.Text));
            _isChangeValue = true;
            // Contrast is rewritten from the property after the gamma start changes, under the
            // guard so the write is not sent back.
            this.textBox_contrast.Text = _extendProperty.ContrastValue.ToString();
            _isChangeValue = false;
        }

        private void textBox_GammaStep_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            // The step value is converted to int and sent. SetGrayBit then receives the max value
            // and shift that the property holds after the update.
            _extendProperty.UpdateGammaLengthValue(Convert.ToInt32(this.textBox_GammaStep.Value));

            SetGrayBit(_extendProperty.GammaMaxValue, _extendProperty.GammaShift);
        }

        private void numericUpDown_GammaValue_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            _extendProperty.UpdateGammaPara(Convert.ToSingle(numericUpDown_GammaValue.Value));
            // The gamma is also copied to the scan board as tenths rounded half up. 2.2 gives
            // 22.5, which the byte cast truncates to 22, while 2.25 gives 23.
            _scanBdProp.GammaValue = (byte) (_extendProperty.GammaValue*10 + 0.5);
        }

        /// <summary>
        /// 默认Gamma值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void crystalButton_DefaultGamma_Click(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }

            UpdataGamma();
        }

        /// <summary>
        /// 默认Gamma值
        /// </summary>
        public void UpdataGamma()
        {
            // A result of zero from GetGammaDefaultClockSelf refreshes the gamma start, step and
            // max controls. Any other result leaves them as they were. This public method does no
            // null or guard check of its own.
            int result = _extendProperty.GetGammaDefaultClockSelf();

            if (result == 0)
            {
                _isChangeValue = true;
                this.textBox_minGama.Text = _extendProperty.GammaStartValue.ToString();
                ExtendFunction.SetNumericUpDownControlValueEx(this.textBox_GammaStep, _extendProperty.GammaShift);
                this.textBox_MaxGama.Text = _extendProperty.GammaMaxValue.ToString();
                _isChangeValue = false;
            }
        }
        #endregion

        #region 屏体宽度
        private void numericUpDown_ROScale_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            // Both screen-width handlers read the fix value and the RO scale and send them as a
            // pair, so a change to either control recomputes from both. The recomputed
            // compensation is then shown.
            int fixValue = (int) numericUpDown_FixValue.Value;
            double ROValue = (double) numericUpDown_ROScale.Value; //显示的屏宽值

            _extendProperty.UpdateFixvalueAndROScale(fixValue, ROValue);
            _isChangeValue = true;
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_Conpensate, _extendProperty.CompensateValue);
            _isChangeValue = false;
        }

        private void numericUpDown_FixValue_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            int fixValue = (int)numericUpDown_FixValue.Value;
            double ROValue = (double)numericUpDown_ROScale.Value; //显示的屏宽值
            _extendProperty.UpdateFixvalueAndROScale(fixValue, ROValue);
            _isChangeValue = true;
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_Conpensate, _extendProperty.CompensateValue);
            _isChangeValue = false;

        }
        #endregion

        #region 前置拉升值设置（灰度差）
        private void numericUpDownVal0_ValueChanged(object sender, EventArgs e)
        {
            // These three handlers do not check the guard themselves; SetShadowZeroVal does.
            SetShadowZeroVal();
        }

        private void numericUpDownVal1_ValueChanged(object sender, EventArgs e)
        {
            SetShadowZeroVal();
        }

        private void numericUpDownVal2_ValueChanged(object sender, EventArgs e)
        {
            SetShadowZeroVal();
        }

        /// <summary>
        /// 前置拉升值设置（灰度差）
        /// </summary>
        private void SetShadowZeroVal()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            var preVal1 = (int) numericUpDownVal0.Value;
            var preVal2 = (int) numericUpDownVal1.Value;
            var preVal3 = (int) numericUpDownVal2.Value;
            // For LS9935, LS9935B and LS9936 any values are accepted.
            if (ChipType.Equals(ChipType.Chip_LS9935) || ChipType.Equals(ChipType.Chip_LS9935B) || ChipType.Equals(ChipType.Chip_LS9936))
            {
                //LS9935的灰度差功能已分开，所以无范围值限制
            }
            else
            {
                // For other chips the limit is the larger of the two bounds returned by
                // SDKRange.GetMinMaxValue(28). A nonzero value below it is rejected: that control
                // is set back to its last accepted value and nothing is sent. With a limit of 10,
                // entering 5 is undone, while 0 or 12 is accepted. Only the first rejected control
                // per call, in the order Val0, Val1, Val2, is reset.
                var range = SDKRange.GetMinMaxValue(28);
                var maxValueOfFunc = range.MinValue < range.MaxValue ? range.MaxValue : range.MinValue;
                if (preVal1 != 0 && preVal1 < maxValueOfFunc)
                {
                    SetNumericUpDownControlValue(this.numericUpDownVal0, _tempPrePull1);
                    return;
                }
                if (preVal2 != 0 && preVal2 < maxValueOfFunc)
                {
                    SetNumericUpDownControlValue(this.numericUpDownVal1, _tempPrePull2);
                    return;
                }
                if (preVal3 != 0 && preVal3 < maxValueOfFunc)
                {
                    SetNumericUpDownControlValue(this.numericUpDownVal2, _tempPrePull3);
                    return;
                }
            }
            // Accepted values are sent and stored as the new fallback values, and the recomputed
            // compensation is shown.
            _extendProperty.UpDateShadowZoneVal(preVal1, preVal2, preVal3);
            _tempPrePull1 = preVal1;
            _tempPrePull2 = preVal2;
            _tempPrePull3 = preVal3;
            _isChangeValue = true;
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_Conpensate, _extendProperty.CompensateValue);
            _isChangeValue = false;
        }
        #endregion

        #region 场专用锁频的设置
        /// <summary>
        /// 场专用锁频的设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_Frame_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            int tmpFreq = (int) numericUpDown_Frame.Value;

            // An unchanged frequency does nothing. Otherwise the property is updated and the whole
            // control is refilled through Initilize, so every displayed value is reread from the
            // property.
            if (tmpFreq != _extendProperty.FriedFreuquance)
            {
                _extendProperty.UpdateFieldFrequency(tmpFreq);

                Initilize(_extendProperty);
            }
        }

        private void numericUpDown_sysClkAndPhase_ValueChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }

            // Unlike the frame handler, every change here triggers the update and a full refill.
            _extendProperty.UpdateSystemClock((int) numericUpDown_sysClkAndPhase.Value);

            Initilize(_extendProperty);
        }

        /// <summary>
        /// 波长选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_highNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }

            int newHighValue = 0;
            string tmpChipName = "";
            if (ChipType > ChipType.LCX9938)
            {
                tmpChipName = ChipTypeHelper.ChipName(ChipType);
            }
            else
            {
                tmpChipName = ChipTypeHelper.ChipName(ChipType).Split('_')[1];
            }
            // The selected text is parsed in the same base used when Initilize filled the list.
            // That is base 16 for LS9930, so "1F" gives 31, and decimal otherwise.
            if ("LS9930".Equals(tmpChipName))
            {
                newHighValue = Convert.ToInt32(this.comboBox_highNumber.SelectedItem.ToString(), 16);
            }
            else
            {
                newHighValue = Convert.ToInt32(this.comboBox_highNumber.SelectedItem);
            }

            _extendProperty.UpdateHighNumber(newHighValue);

            // Refreshes the gamma, contrast, compensation and three up-point controls under the
            // guard.
            _isChangeValue = true;
            this.textBox_minGama.Text = _extendProperty.GammaStartValue.ToString();
            ExtendFunction.SetNumericUpDownControlValueEx(this.textBox_GammaStep, _extendProperty.GammaShift);
            this.textBox_MaxGama.Text = _extendProperty.GammaMaxValue.ToString();
            this.textBox_contrast.Text = _extendProperty.ContrastValue.ToString();
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_Conpensate, _extendProperty.CompensateValue);
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_ColEliminateUpPointOne,
                _extendProperty.ColEliminateUpPointOne);
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_ColEliminateUpPointTwo,
                _extendProperty.ColEliminateUpPointTwo);
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_ColEliminateUpPointThree,
                _extendProperty.ColEliminateUpPointThree);
            _isChangeValue = false;
            // The default delta is then recalculated with the guard down. The compensation control
            // is rewritten from it under the guard, so the value shown last reflects that
            // recalculation.
            _extendProperty.GetDefaultDeltaK9929Self();
            _isChangeValue = true;
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_Conpensate, _extendProperty.CompensateValue);
            _isChangeValue = false;
        }

        /// <summary>
        /// 开始刷新时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_StartRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }

            // The selected item is converted to int and sent as the new start refresh value.
            int temp = Convert.ToInt32(this.comboBox_StartRefresh.SelectedItem);

            _extendProperty.UpdateStartRefresh(temp);

            _isChangeValue = true;
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_Conpensate, _extendProperty.CompensateValue);
            this.textBox_minGama.Text = _extendProperty.GammaStartValue.ToString();
            ExtendFunction.SetNumericUpDownControlValueEx(this.textBox_GammaStep, _extendProperty.GammaShift);
            this.textBox_MaxGama.Text = _extendProperty.GammaMaxValue.ToString();
            this.textBox_contrast.Text = _extendProperty.ContrastValue.ToString();
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_ColEliminateUpPointOne,
                _extendProperty.ColEliminateUpPointOne);
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_ColEliminateUpPointTwo,
                _extendProperty.ColEliminateUpPointTwo);
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_ColEliminateUpPointThree,
                _extendProperty.ColEliminateUpPointThree);
            _isChangeValue = false;
            // Same sequence as the high-number handler, except that the last compensation write
            // runs with the guard already cleared.
            _extendProperty.GetDefaultDeltaK9929Self();
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_Conpensate, _extendProperty.CompensateValue);
        }

        private void numericUpDown_Conpensate_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            // The typed compensation is sent as a double, and the gamma and contrast values the
            // property derives from it are shown under the guard.
            _extendProperty.UpdateConpensate((double) numericUpDown_Conpensate.Value);

            _isChangeValue = true;
            this.textBox_minGama.Text = _extendProperty.GammaStartValue.ToString();
            ExtendFunction.SetNumericUpDownControlValueEx(this.textBox_GammaStep, _extendProperty.GammaShift);
            this.textBox_MaxGama.Text = _extendProperty.GammaMaxValue.ToString();
            this.textBox_contrast.Text = _extendProperty.ContrastValue.ToString();
            _isChangeValue = false;
        }

        private void crystalButton_Conpensate_Click(object sender, EventArgs e)
        {
            GetDefaultConpensate();
        }

        private void GetDefaultConpensate()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            // The returned default delta is the value the compensation control displays.
            // GetBrightUtilization6619Self is called after it and before the gamma and contrast
            // controls are refreshed.
            double result = _extendProperty.GetDefaultDeltaK9929Self();

            _isChangeValue = true;
            _extendProperty.GetBrightUtilization6619Self();
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_Conpensate, result);

            this.textBox_minGama.Text = _extendProperty.GammaStartValue.ToString();
            ExtendFunction.SetNumericUpDownControlValueEx(this.textBox_GammaStep, _extendProperty.GammaShift);
            this.textBox_MaxGama.Text = _extendProperty.GammaMaxValue.ToString();
            this.textBox_contrast.Text = _extendProperty.ContrastValue.ToString();
            _isChangeValue = false;
        }
        #endregion

        #region 开路检测
        private void checkBox_OpenTestSwitch_CheckedChanged(object sender, EventArgs e)
        {
            // Passes false to SetOpenTestInfo on every toggle, with no guard or null check here.
            SetOpenTestInfo(false);
        }
        #endregion
    }
}
