/*
 * Binds an FM7239 decode parameter object to this control and writes the edited values back to the
 * chip registers. A caller supplies a scan board through ScanBdProp, and the control then works on
 * its own clone of that board's FM7239 parameters. The control's Load event fills the combo boxes
 * and then copies the clone into the controls. SaveParam copies the controls back into the clone,
 * and both SaveDecodeParam and the Send button call it. The ScanBdProp getter copies the clone
 * back into the board, and SendData broadcasts the clone's eight register bytes, reporting the
 * result from an asynchronous callback.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using Nova.Control;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM7239解码芯片控件类
    /// </summary>
    [Export(typeof(UC_DecodeMode_Base))]
    public partial class UC_FM7239Decode : UC_DecodeMode_Base
    {

        #region 成员变量
        /// <summary>
        /// 解码芯片参数
        /// </summary>
        private ChipFM7239DecodeParam _decodeChipProperty = new ChipFM7239DecodeParam();

        /// <summary>
        /// 扫描板参数
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;

        /// <summary>
        /// 解码芯片扫描类型
        /// </summary>
        int _decodeChipScanType;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_FM7239Decode()
        {
            // Creates the labels, numeric boxes, combo boxes and Send button and wires the Load,
            // SelectedIndexChanged and Click handlers.
            InitializeComponent();
            // Marks this control as the FM7239 variant of the base decode control.
            DecodeType = DecodeType.DECODETYPE_FM7239;
        }

        /// <summary>
        /// Runs when the control first loads, after the host has had the chance to assign
        /// ScanBdProp or DecodeChipProperty, so the controls show those values.
        /// </summary>
        private void UC_FM7239Decode_Load(object sender, EventArgs e)
        {
            InitUI();
        }


        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitUI()
        {

            // The combo boxes are filled first, because the Update methods below select among
            // these items and would find an empty list otherwise.
            InitStartScan();

            InitLineChannelOutputPattern();

            // Each start-scan box shows its own stored value. SaveStartScan2 and SaveStartScan3
            // may later write sums of several boxes, so a stored sum outside 1 to 16 is not found
            // and shows as 1.
            UpdateStartScan1();
            UpdateStartScan2();
            UpdateStartScan3();
            UpdateStartScan4();

            // Needs InitLineChannelOutputPattern to have run, since it selects by index into the
            // four items added there.
            UpdateLineChannelOutputPattern();

            // Numeric boxes and the OCP check box are filled last. They need no item lists.
            UpdateParam();
        }

        /// <summary>
        /// 更新Numeirc控件的取值
        /// </summary>
        /// <param name="ctrl"></param>
        public void SetNumericUpDownControlValue(System.Windows.Forms.Control ctrl,int realValue)
        {
            // Does nothing for any control that is not a NumericUpDown.
            if (ctrl is NumericUpDown)
            {
                NumericUpDown num = (NumericUpDown)ctrl;
                int min = (int)num.Minimum;
                int max = (int)num.Maximum;
                // Clamps into the control's range so that setting Value cannot throw. For example,
                // a stored 9 in the blank time box, whose Maximum is 7, shows as 7, and a negative
                // value shows as the Minimum.
                if (realValue < min)
                {
                    num.Value = min;
                }
                else if (realValue > max)
                {
                    num.Value = max;
                }
                else
                {
                    num.Value = realValue;
                }
                // Text is set as well, so the displayed text matches the clamped Value.
                num.Text = num.Value.ToString();
            }
        }
        private void UpdateParam()
        {
            // A stored value is clamped only on screen. The parameter object keeps its own value
            // until SaveParam overwrites it with the clamped one.
            SetNumericUpDownControlValue(numericUpDown_LineBlankPattern, _decodeChipProperty.LineBlankPattern);
            SetNumericUpDownControlValue(numericUpDown_BlankTime, _decodeChipProperty.BlankTime);
            SetNumericUpDownControlValue(numericUpDown_LinePullDownVoltage, _decodeChipProperty.LinePullDownVoltage);
            SetNumericUpDownControlValue(numericUpDown_LinePullUpVoltage, _decodeChipProperty.LinePullUpVoltage);
            SetNumericUpDownControlValue(numericUpDown_LinePullDownPattern, _decodeChipProperty.LinePullDownPattern);
            SetNumericUpDownControlValue(numericUpDown_LineRisingEdgeSlower, _decodeChipProperty.LineRisingEdgeSlower);

            // A plain assignment with no range to check.
            checkBox_OpenOCP.Checked = _decodeChipProperty.OpenOCP;
        }


        /// <summary>
        /// 初始化行通道输出模式
        /// </summary>
        private void InitLineChannelOutputPattern()
        {
            // Clears the list first so repeated calls do not duplicate the four entries. Their
            // positions 0 to 3 are the values stored in LineChannelOutputPattern.
            comboBox_LineChannelOutputPattern.Items.Clear();
            comboBox_LineChannelOutputPattern.Items.Add("单输出");
            comboBox_LineChannelOutputPattern.Items.Add("双输出");
            comboBox_LineChannelOutputPattern.Items.Add("四输出");
            comboBox_LineChannelOutputPattern.Items.Add("八输出");
        }

        /// <summary>
        /// 更新行通道输出模式
        /// </summary>
        private void UpdateLineChannelOutputPattern()
        {
            // Guards against DecodeChipProperty or ScanBdProp having left the parameter object
            // unset.
            if (_decodeChipProperty == null)
            {
                return;
            }
            // The stored value is used directly as the item index, so it must lie in 0 to 3 to
            // select one of the four entries.
            comboBox_LineChannelOutputPattern.SelectedIndex = _decodeChipProperty.LineChannelOutputPattern;
        }

        /// <summary>
        /// 行通道输出模式改变函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_LineChannelOutputPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 保存行通道输出模式
        /// </summary>
        private void SaveLineChannelOutputPattern()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }
            // Falls back to 1, the second entry, when nothing is selected. Otherwise the selected
            // index 0 to 3 is stored as is.
            int lineChannelOutputPattern = 1;
            if (comboBox_LineChannelOutputPattern.SelectedIndex != -1)
            {
                lineChannelOutputPattern = comboBox_LineChannelOutputPattern.SelectedIndex;
            }
            // Written into the control's clone only. It reaches the scan board only when
            // ScanBdProp is read, and reaches the chip only through SendData.
            _decodeChipProperty.LineChannelOutputPattern = (byte)lineChannelOutputPattern;
        }
        #endregion

        #region 起始扫描区域
        private void InitStartScan()
        {
            comboBox_StartScan1.Items.Clear();
            comboBox_StartScan2.Items.Clear();
            comboBox_StartScan3.Items.Clear();
            comboBox_StartScan4.Items.Clear();

            // Adds the boxed ints 1 through 16 to each of the four boxes, so index i holds the
            // value i + 1.
            for (int i = 1; i <= 16; i++)
            {
                comboBox_StartScan1.Items.Add(i);
                comboBox_StartScan2.Items.Add(i);
                comboBox_StartScan3.Items.Add(i);
                comboBox_StartScan4.Items.Add(i);
            }
        }

        private void UpdateStartScan1()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }

            // The byte value is widened to int here because Items.Contains compares with Equals,
            // and a boxed byte would never equal the boxed int items.
            int startScan1 = _decodeChipProperty.StartScan1; ;

            // Any value outside 1 to 16, including 0, is not found and falls through to the first
            // item.
            if (comboBox_StartScan1.Items.Contains(startScan1))
            {
                comboBox_StartScan1.SelectedItem = startScan1;
            }
            else
            {
                // Selects the item with value 1.
                comboBox_StartScan1.SelectedIndex = 0;
            }
        }

        private void SaveStartScan1()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }
            // Defaults to 1 when nothing is selected, matching the first item. Otherwise the boxed
            // int is unboxed.
            int startScan1 = 1;
            if (comboBox_StartScan1.SelectedIndex != -1)
            {
                startScan1 = (int)comboBox_StartScan1.SelectedItem;
            }
            _decodeChipProperty.StartScan1 = (byte)startScan1;
        }

        private void UpdateStartScan2()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }

            int startScan2 = _decodeChipProperty.StartScan2; ;

            if (comboBox_StartScan2.Items.Contains(startScan2))
            {
                comboBox_StartScan2.SelectedItem = startScan2;
            }
            else
            {
                comboBox_StartScan2.SelectedIndex = 0;
            }
        }

        private void SaveStartScan2()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }
            // Starts from box 2 alone, and this value is kept for scan types of 16 or less. That
            // includes 0, the value _decodeChipScanType keeps when ScanBdProp was never given an
            // FM7239 board.
            int startScan2 = 1;
            if (comboBox_StartScan2.SelectedIndex != -1)
            {
                startScan2 = (int)comboBox_StartScan2.SelectedItem;
            }

            //扫描数
            if (_decodeChipScanType <= 64 && _decodeChipScanType > 48) //64扫
            {
                // For scan types 49 to 64, box 2's value becomes the sum of boxes 2, 3 and 4. For
                // example, with 3, 5 and 2 selected it stores 10. These branches read SelectedItem
                // directly instead of using the default above.
                startScan2 = (int)comboBox_StartScan2.SelectedItem + (int)comboBox_StartScan3.SelectedItem + (int)comboBox_StartScan4.SelectedItem;
            }
            else if (_decodeChipScanType <= 48 && _decodeChipScanType > 32) //48扫
            {
                // For scan types 33 to 48 it sums boxes 2 and 3, so 3 and 5 give 8.
                startScan2 = (int)comboBox_StartScan2.SelectedItem + (int)comboBox_StartScan3.SelectedItem;
            }
            else if (_decodeChipScanType <= 32 && _decodeChipScanType > 16) //32扫
            {
                // For scan types 17 to 32 it stores box 2 alone, which is the same value as the
                // default above.
                startScan2 = (int)comboBox_StartScan2.SelectedItem;
            }
            else if (_decodeChipScanType <= 16) //16扫
            {
            }

            // A sum of up to 48 fits in a byte.
            _decodeChipProperty.StartScan2 = (byte)startScan2;
        }

        private void UpdateStartScan3()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }
            int startScan3 = _decodeChipProperty.StartScan3; ;

            if (comboBox_StartScan3.Items.Contains(startScan3))
            {
                comboBox_StartScan3.SelectedItem = startScan3;
            }
            else
            {
                comboBox_StartScan3.SelectedIndex = 0;
            }
        }

        private void SaveStartScan3()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }
            // Starts from box 3 alone, and this value is kept for scan types of 32 or less.
            int startScan3 = 1;
            if (comboBox_StartScan3.SelectedIndex != -1)
            {
                startScan3 = (int)comboBox_StartScan3.SelectedItem;
            }

            //扫描数
            if (_decodeChipScanType <= 64 && _decodeChipScanType > 48) //64扫
            {
                // For scan types 49 to 64 it stores boxes 3 plus 4, so 5 and 2 give 7.
                startScan3 = (int)comboBox_StartScan4.SelectedItem + (int)comboBox_StartScan3.SelectedItem;
            }
            else if (_decodeChipScanType <= 48 && _decodeChipScanType > 32) //48扫
            {
                // For scan types 33 to 48 it stores box 3 alone.
                startScan3 = (int)comboBox_StartScan3.SelectedItem;
            }
            else if (_decodeChipScanType <= 32 && _decodeChipScanType > 16) //32扫
            {
            }
            else if(_decodeChipScanType <= 16) //16扫 
            {
            }

            // StartScan4 is always saved plain, and StartScan1 is also never combined.
            _decodeChipProperty.StartScan3 = (byte)startScan3;
        }


        private void UpdateStartScan4()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }

            int startScan4 = _decodeChipProperty.StartScan4; ;

            if (comboBox_StartScan4.Items.Contains(startScan4))
            {
                comboBox_StartScan4.SelectedItem = startScan4;
            }
            else
            {
                comboBox_StartScan4.SelectedIndex = 0;
            }
        }

        private void SaveStartScan4()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }
            // Same default-to-1 rule as the other start-scan boxes, with no dependence on the scan
            // type.
            int startScan4 = 1;
            if (comboBox_StartScan4.SelectedIndex != -1)
            {
                startScan4 = (int)comboBox_StartScan4.SelectedItem;
            }
            _decodeChipProperty.StartScan4 = (byte)startScan4;
        }
        #endregion

        #region 其他
        /// <summary>
        /// 保存解码芯片参数
        /// </summary>
        public override void SaveDecodeParam()
        {
            // Lets the host save the on-screen values through the base-class call without sending
            // anything to the hardware.
            SaveParam();
        }
        #endregion
        #region Property

        /// <summary>
        /// 芯片属性
        /// </summary>
        public ChipFM7239DecodeParam DecodeChipProperty
        {
            get { return _decodeChipProperty; }
            set
            {
                // Stores a clone, so later edits in this control do not change the caller's
                // object. The getter, however, returns the live internal instance.
                _decodeChipProperty = (ChipFM7239DecodeParam)value.Clone();
            }
        }

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Reading the board first pushes the control's current parameter values into the
            // board's FM7239 extended parameters. Values still on screen reach it only after
            // SaveParam has run.
            get
            {
                //扫描芯片参数
                if (_scanBdProp != null)
                {
                    this._decodeChipProperty.CopyTo(_scanBdProp.DecodeChipParamExtendProp as ChipFM7239DecodeParam);
                }
                return _scanBdProp;
            }
            set
            {
                if (value != null)
                {
                    //扫描芯片参数
                    if (value.DecodeChipParamExtendProp is ChipFM7239DecodeParam)
                    {
                        // Only an FM7239 parameter object is taken over. For any other type the
                        // board is still stored, but the control keeps its previous parameters and
                        // scan type.
                        ChipFM7239DecodeParam tmpChip = value.DecodeChipParamExtendProp as ChipFM7239DecodeParam;
                        _decodeChipProperty = (ChipFM7239DecodeParam)tmpChip.Clone();
                        // The module's scan type is what selects the summing branch in
                        // SaveStartScan2 and SaveStartScan3.
                        _decodeChipScanType = (int) value.StandardLedModuleProp.ScanType;
                        _decodeChipProperty.DecodeParamScan = _decodeChipScanType;
                    }
                    // A null assignment is ignored, so the previous board stays in place.
                    _scanBdProp = value;
                }
            }
        }


        #endregion

        #region 发送相关

        /// <summary>
        /// 发送按钮点击事件函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bt_Send_Click(object sender, EventArgs e)
        {
            SendData();
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        private void SendData()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }

            //保存数据
            SaveParam();

            //发送
            byte[] buffer = new[]
            {
                (byte)_decodeChipProperty.Registor_D0,
                (byte)_decodeChipProperty.Registor_D1,
                (byte)_decodeChipProperty.Registor_D2,
                (byte)_decodeChipProperty.Registor_D3,
                (byte)_decodeChipProperty.Registor_D4,
                (byte)_decodeChipProperty.Registor_D5,
                (byte)_decodeChipProperty.Registor_D6,
                (byte)_decodeChipProperty.Registor_D7,
            };
            if (buffer != null)
            { 
                // The buffer always holds the eight register bytes D0 to D7 of the parameter
                // object, which SaveParam has just written from the UI.
                int length = buffer.Length;
                // Builds a synchronous write to the broadcast sender, port and scan board
                // addresses at the IC configuration register offset. The tag "SetRegConfigData" is
                // what the completion handler checks to recognise this request.
                PackageRequestWriteData req = new PackageRequestWriteData(
                    SelectedPortName, 
                    (byte)ControlCode.SYNC, 
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    (byte)CommandType.REQUEST_ARM_WRITE, 
                    SystemAddress.PORT_BROADCAST_ADDRESS, 
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    (ushort)AddressFPGA.REG_FPGA_WR_ICCONFIG_DATA_OFFSET,
                    0x0380, 
                    (byte)WriteFlag.SYNC_WRITE, 
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
                    "SetRegConfigData",
                    false,
                    buffer, 
                    length,
                    null, 
                    CompleteRequestDealing);
                // Sending is asynchronous, and the result arrives in CompleteRequestDealing,
                // possibly on another thread.
                ServerProxy.SendRequestWriteData(req);
            }
        }


        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {

            // The completion may arrive off the UI thread, so the else branch re-invokes this same
            // method on the UI thread before any message box is shown.
            if (!this.InvokeRequired)
            {
                string tipsStr = string.Empty;

                // Success requires all three checks: a zero ACK code, no communication error and a
                // packet result of ok. Any other combination shows the failure message whatever
                // the tag is.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.NONE && e.Request.PackResult == PackageResults.ok)
                {//收到相应ACK
                    // A successful reply carrying a different tag shows no message at all.
                    if (e.Request.Tag == "SetRegConfigData")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out tipsStr))
                        {
                            tipsStr = "发送成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tipsStr, "", MessageBoxButtons.OK,
                                                              MessageBoxIconType.Information);
                        // Leaves before the failure branch can run.
                        return;
                    }
                }
                else
                {
                    // Uses the localized text from LanguageTable when the key exists. Otherwise it
                    // falls back to the built-in Chinese text.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out tipsStr))
                    {
                        tipsStr = "发送失败！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tipsStr, "", MessageBoxButtons.OK,
                                                          MessageBoxIconType.Error);
                }
            }
            else
            {
                // Invoke blocks the calling thread until the UI thread has handled the reply.
                CompletePackageRequestEventHandler h = CompleteRequestDealing;
                this.Invoke(h, new object[] { sender, e });
            }
        }

        #endregion
        #region 保存参数
        /// <summary>
        /// 保存参数
        /// </summary>
        private void SaveParam()
        {
            // The combo-box values are saved first. Each of these calls returns early if the
            // parameter object is null.
            SaveLineChannelOutputPattern();
            SaveStartScan1();
            SaveStartScan2();
            SaveStartScan3();
            SaveStartScan4();
            
            // The numeric ranges set in the designer (0 to 3, or 0 to 7 for blank time and pull-up
            // voltage) always fit in a byte.
            _decodeChipProperty.LineBlankPattern = (byte)numericUpDown_LineBlankPattern.Value;
            _decodeChipProperty.BlankTime = (byte)numericUpDown_BlankTime.Value;
            _decodeChipProperty.LinePullDownVoltage = (byte)numericUpDown_LinePullDownVoltage.Value;
            _decodeChipProperty.LinePullUpVoltage = (byte)numericUpDown_LinePullUpVoltage.Value;
            _decodeChipProperty.LinePullDownPattern = (byte)numericUpDown_LinePullDownPattern.Value;
            _decodeChipProperty.LineRisingEdgeSlower = (byte)numericUpDown_LineRisingEdgeSlower.Value;
            // This is the last field copied. After it the parameter object matches the screen and
            // is ready for SendData or for a ScanBdProp read.
            _decodeChipProperty.OpenOCP = checkBox_OpenOCP.Checked;

        }
        #endregion
    }
}
