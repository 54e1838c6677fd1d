/*
 * Edits chip registers for the RT5967 extend control and writes them to the hardware; the control
 * shows them either in a normal view or in an advanced grid view. UpDateModel switches between the
 * two views. When the mode button started the switch (_isClick), it first copies values from the
 * view being hidden into _extendProperty, then fills the other view from it. Every hardware write
 * goes through SendRegDataToHW, which splits a 32-bit address and queues a write request. That
 * request's completion is moved onto the UI thread, and its tag picks the message shown. _isInitUI
 * makes the button-text handler skip changes that this code makes itself.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Message.Common;
using Nova.IO.Port;
using System.Resources;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;



namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_RT5967Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Copies the control's gray depth, scan type and gclk fields into _extendProperty. It does
        /// nothing when either the scan board property or the extend property is null; callers run
        /// it before views are refreshed and after defaults are restored.
        /// </summary>
        private void ResetParamToExtendProp()
        {
            if (_scanBdProp == null || _extendProperty == null)
            {
                return;
            }

            _extendProperty.GrayDepth = _grayDepth;
            _extendProperty.ScanType = _scanType;
            _extendProperty.GclkTemp = _gclkTemp;
        }

        /// <summary>
        /// enable true shows the advanced (expert) panel and false hides it. The button is labelled
        /// with the mode it will switch to, so "CommonsMode" is shown while the advanced view is
        /// open.
        /// </summary>
        private void UpDateModel(Boolean enable)
        {
            if (_scanBdProp == null || _extendProperty == null)
            {
                return;
            }
            // Set here and cleared at the end so that crystalButton_expert_TextChanged ignores the
            // button text change made below.
            _isInitUI = true;
            ResetParamToExtendProp();
            string str=string.Empty;
            if (enable)
            {
                panel_Expert.Visible = true;
               

                // If the language table has no entry, the built-in literal is used as the label.
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                {
                    str = "普通模式";
                }
                this.crystalButton_Advance.Text = str;
                //从页面提取数据
                if (_isClick)
                {
                    // Values are read from the normal view only when the switch came from a button
                    // click. The flag is then cleared, so a later refresh does not read controls
                    // that no longer hold current data.
                    this.GetNormalFromUI(_extendProperty);
                    this._isClick = false;
                }
                //初始化数据
                this.UpdateAdvancedUI(_extendProperty);
            }
            else
            {
                panel_Expert.Visible = false;
               
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out str))
                {
                    str = "高级模式";
                }
                this.crystalButton_Advance.Text = str;

                //从页面提取数据
                if (_isClick)
                {
                    // This is the mirror case: the grid is read back into the property before the
                    // normal view is filled.
                    this.GetAdvancedFromUI(ref _extendProperty);
                    _isClick = false;
                }
                //初始化数据
                this.UpdateNormalUI(_extendProperty);
            }

            // Stored last; crystalButton_expert_Click negates this value to decide the next mode.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        #region ------更新UI控件对应的属性值-----
        /// <summary>
        /// 使用参数更新到UI控件上
        /// </summary>
        /// <param name="extendProperty"></param>
        private void UpdateAdvancedUI(ChipRT5977RGBVExtendProperty extendProperty)
        {
            // Needs all three color properties; if any is missing the grid is left as it is.
            if (extendProperty == null || extendProperty.RedProperty == null
               || extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }

            int row = 0;
            // i runs over the odd indices 1, 3, … 93, which is 47 values, one grid row each. Row 0
            // shows index 1 and row 46 shows index 93. Columns 1–3 hold red, green and blue as
            // four-digit uppercase hex, so 255 shows as "00FF". The grid must have at least 47
            // rows.
            for (int i = 1; i < 95; i += 2)
            {
                dataGridView_RegistorList.Rows[row].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].
                    ToString("X4"); ;
                dataGridView_RegistorList.Rows[row].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].
                    ToString("X4"); ;
                dataGridView_RegistorList.Rows[row].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].
                    ToString("X4");
                row++;
            }
        }

        /// <summary>
        /// 从UI上获取数值到参数
        /// </summary>
        /// <param name="extendProperty"></param>
        private void GetAdvancedFromUI(ref ChipRT5977RGBVExtendProperty extendProperty)
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }
            int row = 0;   
            // i < 94 gives the same odd indices 1…93 as UpdateAdvancedUI, so the 47 rows map back
            // to the same array slots. Each cell is parsed as base-16 text into a ushort.
            for (int i = 1; i < 94; i += 2)
            {
                System.Windows.Forms.DataGridViewRow row1 = dataGridView_RegistorList.Rows[row];
 
                // A cell holding text that is not hex, or a value above FFFF, makes Convert throw
                // here. CellEndEdit resets such entries to "0000" as they are typed.
                _extendProperty.RedProperty.RegisterArray[i] = Convert.ToUInt16(row1.Cells[1].Value.ToString(), 16);
               _extendProperty.GreenProperty.RegisterArray[i] = Convert.ToUInt16(row1.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[i] =Convert.ToUInt16(row1.Cells[3].Value.ToString(), 16);
 
                row++;
            }
        }
        #endregion

        #region 设置语言
        /// <summary>
        /// Replaces the default texts of the grid headers, dynamic power-saving levels and
        /// shadow-elimination modes with language-table entries, passing the current text as the
        /// fallback. The header strings are translated only when LanguageTable is set; the other
        /// two arrays are translated in either case.
        /// </summary>
        private void Translate()
        {
            //语言表不为空
            if (LanguageTable != null)
            {
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
                
            }
            _dynamicPowerSavingLevel[0] = GetLangControlText(LanguageTable, "CloseDynamicPowerSaving", _dynamicPowerSavingLevel[0]);
            _dynamicPowerSavingLevel[1] = GetLangControlText(LanguageTable, "DynamicPowerSavingLevelOne", _dynamicPowerSavingLevel[1]);
            _dynamicPowerSavingLevel[2] = GetLangControlText(LanguageTable, "DynamicPowerSavingLevelTwo", _dynamicPowerSavingLevel[2]);
            _dynamicPowerSavingLevel[3] = GetLangControlText(LanguageTable, "DynamicPowerSavingLevelThree(MostEconomical)", _dynamicPowerSavingLevel[3]);

            _shadowEliminationMode[0] = GetLangControlText(LanguageTable, "GeneralShadowElimination", _shadowEliminationMode[0]);
            _shadowEliminationMode[1] = GetLangControlText(LanguageTable, "EnergySavingShadowElimination", _shadowEliminationMode[1]);
        }
        #endregion
        #region -----协议寄存器设置-----
        //编辑状态下变更寄存器值
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
           
            string str;
            // Row and column of the cell whose edit just finished.
            int i = e.RowIndex;
            int j = e.ColumnIndex;
            
            // The error message is looked up before parsing, so it is ready for both the range
            // check and the catch block.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out str))
            {
                str = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
           
            try
            {
                // The text is parsed as base-16 Int32. "FFFF" gives 65535 and passes. "10000"
                // gives 65536 and is reset. "FFFFFFFF" wraps to -1 and fails the lower bound.
                if ((Convert.ToInt32(dataGridView_RegistorList.Rows[i].Cells[j].Value.ToString(), 16)) < 0
                    || (Convert.ToInt32(dataGridView_RegistorList.Rows[i].Cells[j].Value.ToString(), 16)) > 65535)
                {
                    dataGridView_RegistorList.Rows[i].Cells[j].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                // Text that is not hex throws a FormatException, and an emptied cell throws on
                // ToString. Both end here: the cell is reset to "0000" and the same error box is
                // shown.
                dataGridView_RegistorList.Rows[i].Cells[j].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            //设置模式状态
            _isClick = true;
            // _isClick is set first so that UpDateModel copies values out of the view being left
            // before it shows the other one.
            UpDateModel(!_extendProperty.IsAdvancedMode);
        }


        #endregion
        //恢复默认值
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // The confirmation text falls back to the literal when the language table has no
            // entry.
            string str =  GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);

            // Only an OK answer with a property present restores defaults. Cancel leaves
            // everything untouched.
            if (result == DialogResult.OK && _extendProperty != null)
            {
                //恢复寄存器默认值
                _extendProperty.SetChipRegisterDefaultValue();
                // After the register defaults are set, the control's gray depth, scan type and
                // gclk values are written back, and UpdateParamer is applied with the scan board
                // property.
                ResetParamToExtendProp();
                _extendProperty.UpdateParamer(_scanBdProp);

                // The view that is currently visible is refreshed, and IsAdvancedMode is set to
                // match it so that the next toggle goes the right way.
                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI(_extendProperty);
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateNormalUI(_extendProperty);
                }
            }
        }

        //发送数据
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }

        /// <summary>
        /// When the text changes from outside UpDateModel, the label is reset to match the panel's
        /// current visibility. This keeps the button naming the opposite mode.
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitUI)
            {

                string str;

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
                this.crystalButton_Advance.Text = str;


            }

        }

        private void checkBox_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit_CheckedChanged(object sender, EventArgs e)
        {

            // Checking the box enables the set-config button and stores the flag on the red
            // property. Unchecking disables the button and clears the flag.
            if (this.checkBox_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit.Checked)
            {
                crystalButton_SetConfig.Enabled = true;
                this._extendProperty.RedProperty.LEDBadSpotDetectionModeBetweenOpenAndShortCircuit = true;
            }
            else
            {
                crystalButton_SetConfig.Enabled = false;
                this._extendProperty.RedProperty.LEDBadSpotDetectionModeBetweenOpenAndShortCircuit = false;
            }

            // Group 15, which now carries the flag, is written first. The bad-point groups follow,
            // and the enable byte is written last.
            byte[] groupData = _extendProperty.GetGroupBytes(15);
            SendRegDataToHW(0x1B100097, groupData, "");
           
            SendBadPointData();
           
            SetBadPointEnToHW(checkBox_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit.Checked);
        }

        private void SendBadPointData()
        {
            // Groups 1 and 13 go to two fixed addresses, 0x1B100300 and 0x1B100308. The empty tag
            // means neither write shows a message on success.
            byte[] group38 = _extendProperty.GetGroupBytes(1);
            byte[] group40 = _extendProperty.GetGroupBytes(13);

            SendRegDataToHW(0x1B100300, group38, "");
            SendRegDataToHW(0x1B100308, group40, "");
        } 
        
        private void SetBadPointEnToHW(bool visiable)
        {
            // The enable byte is 5 when detection is on and 4 when it is off. It is kept on
            // ScanBdProp and written as a single byte.
            ScanBdProp.BadPointEn = (byte)(visiable ? 5 : 4);
            SendRegDataToHW(0x20001A9, new byte[] { ScanBdProp.BadPointEn}, "");
        }
        
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // The bad-point groups are resent, and the UI thread then waits 50 ms before the
            // command tagged RemovePointResetCmd is queued. That command's success shows its own
            // message.
            SendBadPointData();
            System.Threading.Thread.Sleep(50);

            SendRegDataToHW(0x100009E, new byte[] { 0x02 }, "RemovePointResetCmd");

            
        }



        private void SendExtendData()
        {
            // Without an extend property nothing is saved or sent.
            if (_extendProperty == null)
            {
                return;
            }
            // SaveDataParam runs before the bytes are built, and the whole special group is then
            // written from 0x1B100000. Its tag triggers the success message.
            SaveDataParam();
            byte[] groupData = _extendProperty.GetSpecialGroupBytes();

            SendRegDataToHW(0x1B100000, groupData, "SendExtendDataSuccessful");
        }

        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // A 32-bit address is split into 16-bit halves; for example, 0x1B100097 gives high
            // 0x1B10 and low 0x0097. data.Length is passed as the byte count.
            ushort addrHigh = (ushort)(dataAddr >> 16);
            ushort addrLow = (ushort)dataAddr;
            // Every write made here completes in CompleteRequestSendExtendData. A write with an
            // unknown tag, including the empty tag, shows nothing on success, but any failure
            // shows the error box.
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName,
                                                                            254, //屏地址
                                                                              0xFF, 0x01, 0xFF, 0xFFFF,
                                                                              addrHigh,
                                                                              addrLow, 0,
                                                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                              strTag, false, data, data.Length, null, CompleteRequestSendExtendData);

            ServerProxy.SendRequestWriteData(request);
        }

        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion may arrive on a worker thread. In that case the handler re-enters itself
            // on the UI thread through Invoke, which waits for it to finish, so the message boxes
            // are only shown from the UI thread.
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler handler = new
                    CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(handler, sender, e);//在主线程执行
            }
            else
            {

                string str = string.Empty;

                // A write counts as successful only when the ack code, the communication result
                // and the package result are all OK.
                if ((e.Request.AckCode == AckCodes.OK) && (e.Request.CommResult == CommResults.OK)
                    && (e.Request.PackResult == PackageResults.ok))
                {
                    if (e.Request.Tag == "SendExtendDataSuccessful")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out str))
                        {
                            str = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm
                                , str, "",
                                MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out str))
                        {
                            str = "去除成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(ParentForm
                                , str, "",
                                MessageBoxButtons.OK, MessageBoxIconType.Information);
                        
                       
                    }
                  
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                    {
                        str = "发送失败！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(ParentForm
                            , str, "",
                            MessageBoxButtons.OK, MessageBoxIconType.Error);
                }

            }
        }

        /// <summary>
        /// Overrides the base completion handler with the same UI-thread marshalling. Three request
        /// tags are each checked with a separate if, so a tag that matches none of them shows
        /// nothing on success. Any failed request shows the error box.
        /// </summary>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler handler = new
                    CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(handler, sender, e);//在主线程执行
            }
            else
            {

                string str = string.Empty;

                if ((e.Request.AckCode == AckCodes.OK) && (e.Request.CommResult == CommResults.OK)
                    && (e.Request.PackResult == PackageResults.ok))
                {
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out str))
                        {
                            str = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm
                                , str, "",
                                MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    if (e.Request.Tag == "SendDataReset")
                    {
                        if (!CustomTransform.GetLanguageString("SendDtatReset", LanguageTable, out str))
                        {
                            str = "重置成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(ParentForm
                                , str, "",
                                MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    if (e.Request.Tag == "SendRemoveBadPointsCommand")
                    {
                      
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out str))
                        {
                            str = "去除坏点成功！";
                           
                        }

                        CustomMessageBox.ShowCustomMessageBox(ParentForm
                                , str, "",
                                MessageBoxButtons.OK, MessageBoxIconType.Information);
                        

                    }

                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                    {
                        str = "发送失败！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(ParentForm
                            , str, "",
                            MessageBoxButtons.OK, MessageBoxIconType.Error);
                }

            }
        }


        private void checkBox_ShadowTimeOpen_CheckedChanged(object sender, EventArgs e)
        {
            // The shadow-elimination time input is editable only while the box is checked.
            if (this.checkBox_ShadowTimeOpen.Checked)
            {
                numericUpDownlabel_ShadowEliminationTime.Enabled = true;
            }
            else
            {
                numericUpDownlabel_ShadowEliminationTime.Enabled = false;
            }
        }

        /// <summary>
        /// Disposes the designer components container when disposing is true, then lets the base
        /// class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
