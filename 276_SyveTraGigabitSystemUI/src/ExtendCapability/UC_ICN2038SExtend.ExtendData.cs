/*
 * Lets the user edit driver-chip register settings as pairs of two-digit hex text boxes and scroll
 * bars, and sends them to the scan boards at the broadcast addresses. GetDataFromUI packs each
 * high/low box pair into a 16-bit value on ExtendProperty. Initialize fills the boxes back, either
 * from those stored values or from register masks that GetConfigData computes. Outside
 * initial-parameter loading, and only in advanced mode, scroll handlers recompute the boxes
 * through UpdateRegisterValue. Sending saves the UI into the scan board property, builds three
 * register masks and a gain block, writes a 24-byte block and four protocol requests, and reports
 * replies on the UI thread.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// ICN2038S扩展功能配置界面
    /// </summary>
    public partial class UC_ICN2038SExtend : UserControl
    {
        /// <summary>
        /// 获得设置好的各值
        /// </summary>
        /// <returns></returns>
        public bool GetDataFromUI()
        {
            // Each value is the high box shifted left by 8 plus the low box, both parsed as hex
            // bytes, so "ff" and "40" give 0xFF40 (65344). A box that is not hex throws
            // FormatException, and a value over ff, such as "1ff", throws OverflowException. Both
            // exceptions leave this method, and fields assigned before the failing line keep their
            // new values.
            ExtendProperty.RedRegValueConfigFirst = (UInt16)((Convert.ToByte(textBox_redHighRegFirst.Text, 16) << 8) + Convert.ToByte(textBox_redLowRegFirst.Text, 16));
            ExtendProperty.GreenRegValueConfigFirst = (UInt16)((Convert.ToByte(textBox_greenHighRegFirst.Text, 16) << 8) + Convert.ToByte(textBox_greenLowRegFirst.Text, 16));
            ExtendProperty.BlueRegValueConfigFirst = (UInt16)((Convert.ToByte(textBox_blueHighRegFirst.Text, 16) << 8) + Convert.ToByte(textBox_blueLowRegFirst.Text, 16));
            // VRed is built from the same red first-register boxes as RedRegValueConfigFirst, so
            // it always equals that value after this line.
            ExtendProperty.VRedRegValueConfigFirst = (UInt16)((Convert.ToByte(textBox_redHighRegFirst.Text, 16) << 8) + Convert.ToByte(textBox_redLowRegFirst.Text, 16));

            // Same packing for the second register set, read from the "Second" boxes.
            ExtendProperty.RedRegValueConfigSecond = (UInt16)((Convert.ToByte(textBox_redHighRegSecond.Text, 16) << 8) + Convert.ToByte(textBox_redLowRegSecond.Text, 16));
            ExtendProperty.GreenRegValueConfigSecond = (UInt16)((Convert.ToByte(textBox_greenHighRegSecond.Text, 16) << 8) + Convert.ToByte(textBox_greenLowRegSecond.Text, 16));
            ExtendProperty.BlueRegValueConfigSecond = (UInt16)((Convert.ToByte(textBox_blueHighRegSecond.Text, 16) << 8) + Convert.ToByte(textBox_blueLowRegSecond.Text, 16));
            // As with the first set, VRed is built from the red second-register boxes.
            ExtendProperty.VRedRegValueConfigSecond = (UInt16)((Convert.ToByte(textBox_redHighRegSecond.Text, 16) << 8) + Convert.ToByte(textBox_redLowRegSecond.Text, 16));

            // The star-scan check box is stored on ScanBdProp here as well. The method returns
            // true whenever no parse throws, so callers learn of bad input only through the
            // exception.
            ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            return true;
        }
        /// <summary>
        /// 读取配置Ui的所有数据
        /// </summary>
        public void GetConfigData()
        {
            // Outside initial-parameter loading, advanced mode is switched off while the masks are
            // computed. Any UpdateRegisterValue reached in the meantime therefore does nothing. At
            // the end the flag is set to true, whatever it was before.
            if (!_isInitalPar)
            {
                ExtendProperty.IsAdvancedMode = false;
            }
            // The masks come from a clone of ScanBdProp, and ExtendProperty is copied into the
            // clone's chip property rather than ScanBdProp's. The as-cast yields null if that chip
            // property is of another type.
            var tempData = (ScanBoardProperty)ScanBdProp.Clone();

            ExtendProperty.CopyTo(tempData.ChipPropey as ChipICN2038SExtendProperty);

            //获取T6寄存器芯片配置数据
            var temp = ChipRegistorConfigFactory.GetChipRegistorConfig(tempData);
            //根据下拉菜单设置G R B等灰度亮度参数
            temp.RedGain = (((Byte)(hScrollBar_RGain.Value << 4)));
            // Each gain byte holds the scroll bar position in its upper four bits: position 14
            // gives 14 << 4 = 224 (0xE0). VRed reuses the red bar.
            temp.GreenGain = (((Byte)(hScrollBar_GGain.Value << 4)));
            temp.BlueGain = (((Byte)(hScrollBar_BGain.Value << 4)));
            temp.VRedGain = ((Byte)(hScrollBar_RGain.Value << 4));
            Byte[] reg1 = null;
            Byte[] reg2 = null;
            // ToBytes gives the gain block, and the two GetMask calls give the first and second
            // register masks. The code below indexes reg2 up to 10 and reg1 up to gain's last
            // index, so those arrays must be long enough.
            Byte[] gain = temp.ToBytes();
            temp.GetMask(out reg1);
            temp.GetMaskSecondReg(out reg2);
            // Keeps ScanBdProp in step with the check box even on paths where GetDataFromUI is not
            // called.
            ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;

            #region 星扫配置
            // 设置星扫寄存器              
            if (ScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046
                || ScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047)
            {
                
                // This applies only to ICND2046 and ICND2047 drivers. Mask 231 (0xE7, binary
                // 11100111) clears bits 3 and 4 of second-register bytes 4, 6, 8 and 10. When star
                // scan is checked, adding 0x18 sets those bits again; the addition can never carry
                // because they were just cleared. Example: 0x20 becomes 0x38.
                if (checkBox_SetConfig.Checked)
                {
                    reg2[4] = (Byte) ((reg2[4] & 231) + 0x18);
                    reg2[6] = (Byte) ((reg2[6] & 231) + 0x18);
                    reg2[8] = (Byte) ((reg2[8] & 231) + 0x18);
                    reg2[10] =  (Byte) ((reg2[10] & 231) + 0x18);
                }
                else
                {
                    // When star scan is unchecked, bits 3 and 4 stay cleared, so 0xFF becomes 0xE7
                    // and 0x20 stays 0x20.
                    reg2[4] = (Byte) (reg2[4] & 231);
                    reg2[6] = (Byte) (reg2[6] & 231);
                    reg2[8] = (Byte) (reg2[8] & 231);
                    reg2[10] = (Byte) (reg2[10] & 231);
                }
            }
            #endregion

            #region 合并增益数据到掩码 reg1
            // Gain bytes are ORed into the first-register mask from index 3 onward, and indices 0
            // to 2 keep their mask values. If reg1 is shorter than gain, this throws
            // IndexOutOfRangeException.
            for (int i = 0; i < gain.Length; i++)
            {
                if (i <= 2) continue;
                reg1[i] = (Byte)(reg1[i] | gain[i]);
            }
            #endregion
            // Only reg1 and reg2 reach the text boxes; no third mask is fetched on this path.
            Initialize(reg1, reg2);
            //初始化后高级模式重新设置为true
            if (!_isInitalPar)
            {
                ExtendProperty.IsAdvancedMode = true;
            }
        }

        /// <summary>
        /// During initial-parameter loading, the boxes show the stored 16-bit values split into
        /// bytes. Otherwise they show mask bytes, with the high byte at the even index and the low
        /// byte just before it: red 4/3, green 6/5, blue 8/7. This is the inverse of the packing in
        /// GetDataFromUI.
        /// </summary>
        private void Initialize(Byte[] firstRegData, Byte[] secondRegData)
        {
            if (_isInitalPar)
            {
                // For 0xFF40, shifting right by 8 gives 0xFF, shown as "ff", and masking with
                // 0x00ff gives 0x40, shown as "40". The "x2" format keeps two lowercase digits, so
                // 0x05 shows as "05".
                textBox_redHighRegFirst.Text = ((Byte)(ExtendProperty.RedRegValueConfigFirst >> 8)).ToString("x2");
                textBox_redLowRegFirst.Text = ((Byte)(ExtendProperty.RedRegValueConfigFirst & 0x00ff)).ToString("x2");
                textBox_greenHighRegFirst.Text = ((Byte)(ExtendProperty.GreenRegValueConfigFirst >> 8)).ToString("x2");
                textBox_greenLowRegFirst.Text = ((Byte)(ExtendProperty.GreenRegValueConfigFirst & 0x00ff)).ToString("x2");
                textBox_blueHighRegFirst.Text = ((Byte)(ExtendProperty.BlueRegValueConfigFirst >> 8)).ToString("x2");
                textBox_blueLowRegFirst.Text = ((Byte)(ExtendProperty.BlueRegValueConfigFirst & 0x00ff)).ToString("x2");

                textBox_redHighRegSecond.Text = ((Byte)(ExtendProperty.RedRegValueConfigSecond >> 8)).ToString("x2");
                textBox_redLowRegSecond.Text = ((Byte)(ExtendProperty.RedRegValueConfigSecond & 0x00ff)).ToString("x2");
                textBox_greenHighRegSecond.Text = ((Byte)(ExtendProperty.GreenRegValueConfigSecond >> 8)).ToString("x2");
                textBox_greenLowRegSecond.Text = ((Byte)(ExtendProperty.GreenRegValueConfigSecond & 0x00ff)).ToString("x2");
                textBox_blueHighRegSecond.Text = ((Byte)(ExtendProperty.BlueRegValueConfigSecond >> 8)).ToString("x2");
                textBox_blueLowRegSecond.Text = ((Byte)(ExtendProperty.BlueRegValueConfigSecond & 0x00ff)).ToString("x2");
            }
            else
            {
                // Mask bytes 3 to 8 map onto the six first-register boxes. GetDataFromUI later
                // rebuilds (high << 8) + low from them, so red becomes (firstRegData[4] << 8) +
                // firstRegData[3].
                textBox_redHighRegFirst.Text = firstRegData[4].ToString("x2");
                textBox_redLowRegFirst.Text = firstRegData[3].ToString("x2");
                textBox_greenHighRegFirst.Text = firstRegData[6].ToString("x2");
                textBox_greenLowRegFirst.Text = firstRegData[5].ToString("x2");
                textBox_blueHighRegFirst.Text = firstRegData[8].ToString("x2");
                textBox_blueLowRegFirst.Text = firstRegData[7].ToString("x2");

                // The second-register boxes use the same index layout, taken from the second mask.
                textBox_redHighRegSecond.Text = secondRegData[4].ToString("x2");
                textBox_redLowRegSecond.Text = secondRegData[3].ToString("x2");
                textBox_greenHighRegSecond.Text = secondRegData[6].ToString("x2");
                textBox_greenLowRegSecond.Text = secondRegData[5].ToString("x2");
                textBox_blueHighRegSecond.Text = secondRegData[8].ToString("x2");
                textBox_blueLowRegSecond.Text = secondRegData[7].ToString("x2");
            }
        }

        #region 非回调函数
        /// <summary>
        /// 灰度滚动条（红）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Stores the position in the upper nibble, as GetConfigData does for the chip gain
            // bytes, where the result is also cast to a byte.
            _scanBdProp.RedGain = (hScrollBar_RGain.Value << 4);

            // Below position 8 the shown percentage is 25 plus 3.125 per step (0 → 25, 7 →
            // 46.875). From 8 upward it is 56.25 plus 6.25 per step (8 → 56.25, 14 → 93.75), so
            // the step size doubles at 8.
            if (hScrollBar_RGain.Value < 8)
            {
                floatNumberTextbox_RedGain.Text = Convert.ToString(25 + hScrollBar_RGain.Value * 3.125);
            }
            else
            {
                floatNumberTextbox_RedGain.Text = Convert.ToString(56.25 + (hScrollBar_RGain.Value - 8) * 6.25);
            }

            // Nothing is recomputed while initial parameters are loading. Otherwise
            // UpdateRegisterValue refreshes the hex boxes, but only in advanced mode.
            if (!_isInitalPar)
            {
                UpdateRegisterValue();
            }
        }
        /// <summary>
        /// 灰度滚动条（绿）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Same upper-nibble storage and percentage scale as the red handler, applied to green.
            _scanBdProp.GreenGain = (hScrollBar_GGain.Value << 4);

            if (hScrollBar_GGain.Value < 8)
            {
                floatNumberTextbox_GreenGain.Text = Convert.ToString(25 + hScrollBar_GGain.Value * 3.125);
            }
            else
            {
                floatNumberTextbox_GreenGain.Text = Convert.ToString(56.25 + (hScrollBar_GGain.Value - 8) * 6.25);
            }
            if (!_isInitalPar)
            {
                UpdateRegisterValue();
            }
        }
        /// <summary>
        /// 灰度滚动条（蓝）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Same upper-nibble storage and percentage scale as the red handler, applied to blue.
            _scanBdProp.BlueGain = (hScrollBar_BGain.Value << 4);

            if (hScrollBar_BGain.Value < 8)
            {
                floatNumberTextbox_BlueGain.Text = Convert.ToString(25 + hScrollBar_BGain.Value * 3.125);
            }
            else
            {
                floatNumberTextbox_BlueGain.Text = Convert.ToString(56.25 + (hScrollBar_BGain.Value - 8) * 6.25);
            }

            if (!_isInitalPar)
            {
                UpdateRegisterValue();
            }
        }

        /// <summary>
        /// 白平衡值滚动条（红）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_RWhiteBalance_Scroll(object sender, ScrollEventArgs e)
        {
            // The shown balance is the position minus 15, so 31 shows 16 and 15 shows 0. Ceiling
            // leaves these whole numbers unchanged.
            float currentValue = hScrollBar_RWhiteBalance.Value - 15;
            textBox_RedWhiteBalance.Text = Math.Ceiling(currentValue).ToString();
            if (!_isInitalPar)
            {
                UpdateRegisterValue();
            }
        }
        /// <summary>
        /// 白平衡值滚动条（绿）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_GWhiteBalance_Scroll(object sender, ScrollEventArgs e)
        {
            // Same offset of 15 as the red balance bar.
            float currentValue = hScrollBar_GWhiteBalance.Value - 15;
            textBox_GreenWhiteBalance.Text = Math.Ceiling(currentValue).ToString();
            if (!_isInitalPar)
            {
                UpdateRegisterValue();
            }
        }
        /// <summary>
        /// 白平衡值滚动条（蓝）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_BWhiteBalance_Scroll(object sender, ScrollEventArgs e)
        {
            // Same offset of 15 as the red balance bar.
            float currentValue = hScrollBar_BWhiteBalance.Value - 15;
            textBox_BlueWhiteBalance.Text = Math.Ceiling(currentValue).ToString();
            if (!_isInitalPar)
            {
                UpdateRegisterValue();
            }
        }

        /// <summary>
        /// 更新寄存器状态
        /// </summary>
        private void UpdateRegisterValue()
        {
            // GetConfigData runs only in advanced mode. Because GetConfigData turns the mode off
            // while it works outside initial loading, scroll events arriving during that time do
            // not nest.
            if (ExtendProperty.IsAdvancedMode)
            {
                GetConfigData();
            }
        }

        /// <summary>
        /// 恒流调节（红）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_RConstantCurrent_Scroll(object sender, ScrollEventArgs e)
        {
            // Below position 8 the text is a minus sign followed by position × 0.4, so 5 shows
            // "-2". From 8 upward it is (position − 8) × 0.4, so 8 shows "0" and 10 shows "0.8".
            // These bars trigger no register recompute.
            if (hScrollBar_RConstantCurrent.Value < 8)
            {
                textBox_RConstantCurrent.Text = ("-" + (hScrollBar_RConstantCurrent.Value * 0.4).ToString());
            }
            else
            {
                textBox_RConstantCurrent.Text = ((hScrollBar_RConstantCurrent.Value - 8) * 0.4).ToString();
            }
        }
        /// <summary>
        /// 恒流调节（绿）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_GConstantCurrent_Scroll(object sender, ScrollEventArgs e)
        {
            // Same scale as the red constant-current bar.
            if (hScrollBar_GConstantCurrent.Value < 8)
            {
                textBox_GConstantCurrent.Text = ("-" + (hScrollBar_GConstantCurrent.Value * 0.4).ToString());
            }
            else
            {
                textBox_GConstantCurrent.Text = ((hScrollBar_GConstantCurrent.Value - 8) * 0.4).ToString();
            }
        }

        /// <summary>
        /// 恒流调节（蓝）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_BConstantCurrent_Scroll(object sender, ScrollEventArgs e)
        {
            // Same scale as the red constant-current bar.
            if (hScrollBar_BConstantCurrent.Value < 8)
            {
                textBox_BConstantCurrent.Text = ("-" + (hScrollBar_BConstantCurrent.Value * 0.4).ToString());
            }
            else
            {
                textBox_BConstantCurrent.Text = ((hScrollBar_BConstantCurrent.Value - 8) * 0.4).ToString();
            }
        }
        #endregion 非回调函数

        /// <summary>
        /// 恢复默认值-确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefaultValue_Click(object sender, EventArgs e)
        {
            string strTitle;
            // Texts come from the language table, falling back to the Chinese literals when a key
            // is missing.
            if (!CustomTransform.GetLanguageString("MessageBoxTitle", _hsTable, out strTitle))
                strTitle = ("确认");

            string strContext;
            if (!CustomTransform.GetLanguageString("MessageBoxContent", _hsTable, out strContext))
                strContext = ("恢复默认值？");

            // The dialog offers OK and Cancel, and only OK applies the defaults.
            if (Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, strContext, "", MessageBoxButtons.OKCancel, Nova.Windows.Forms.MessageBoxIconType.Information) == DialogResult.OK)
            {
                SetDefaultValue();
            }
        }
        /// <summary>
        /// 恢复界面默认值
        /// </summary>
        private void SetDefaultValue()
        {
            //保存白平衡值
            ExtendProperty.RWhiteBalance = 31;
            // Each colour gets the same white-balance default of 31.
            ExtendProperty.GWhiteBalance = 31;
            ExtendProperty.BWhiteBalance = 31;
            //保存灰度参数
            hScrollBar_RGain.Value = 14;
            // Assigning a scroll bar's Value does not raise its Scroll event. The gain percentage
            // text and UpdateRegisterValue are therefore not run by these assignments.
            hScrollBar_GGain.Value = 14;
            hScrollBar_BGain.Value = 14;
            // The gain points are set to 4 separately from the bar position of 14.
            ExtendProperty.RGainPoint = 4;
            ExtendProperty.GGainPoint = 4;
            ExtendProperty.BGainPoint = 4;
            //保存恒流调节参数
            ExtendProperty.RConstantCurrent = 0;
            ExtendProperty.GConstantCurrent = 0;
            ExtendProperty.BConstantCurrent = 0;
            //保存OE信号延时选择
            ExtendProperty.ROESignalSelect = 0;
            ExtendProperty.GOESignalSelect = 0;
            ExtendProperty.SYVOTIXSignalSelect = 0;
            //使能信号延时选择
            ExtendProperty.REnableSignalSelect = false;
            ExtendProperty.RDelayTime = 0;
            ExtendProperty.GDelayTime = 0;
            ExtendProperty.BDelayTime = 0;
            //消隐模式
            ExtendProperty.RBlankingSignalSelect = 1;
            ExtendProperty.GBlankingSignalSelect = 1;
            ExtendProperty.BBlankingSignalSelect = 1;
            //保存预充电时间
            ExtendProperty.RFallingTimeSelect = 0;
            ExtendProperty.GFallingTimeSelect = 0;
            ExtendProperty.BFallingTimeSelect = 0;
            //时钟延时选择
            ExtendProperty.RLATCHSelect = 1;
            ExtendProperty.GLATCHSelect = 1;
            ExtendProperty.BLATCHSelect = 1;

            //自动亮线校正修调节幅度
            ExtendProperty.RAMSelect = 0;
            ExtendProperty.GAMSelect = 0;
            ExtendProperty.BAMSelect = 0;
            //自动亮线校正信号类型
            ExtendProperty.RAMSignalSelect = false;
            //电流量程设置
            ExtendProperty.RCurrentRangSelect = 0;
            ExtendProperty.GCurrentRangSelect = 0;
            ExtendProperty.BCurrentRangSelect = 0;
            //时钟延时选择
            ExtendProperty.RCLKtoSDOSelect = 0;
            ExtendProperty.GCLKtoSDOSelect = 0;
            ExtendProperty.BCLKtoSDOSelect = 0;
            //OE门宽选择
            ExtendProperty.ROEWidthSelect = 0;
            ExtendProperty.GOEWidthSelect = 0;
            ExtendProperty.SYVOTIXWidthSelect = 0;

            // GetDataFromUI reads these boxes as 0xFF40 for each first-register colour. For the
            // second register, "0" and "60" give 0x0060, since a single hex digit also parses.
            textBox_redHighRegFirst.Text = "ff";
            textBox_redLowRegFirst.Text = "40";
            textBox_greenHighRegFirst.Text = "ff";
            textBox_greenLowRegFirst.Text = "40";
            textBox_blueHighRegFirst.Text = "ff";
            textBox_blueLowRegFirst.Text = "40";

            textBox_redHighRegSecond.Text = "0";
            textBox_redLowRegSecond.Text = "60";
            textBox_greenHighRegSecond.Text = "0";
            textBox_greenLowRegSecond.Text = "60";
            textBox_blueHighRegSecond.Text = "0";
            textBox_blueLowRegSecond.Text = "60";
            // OnClick raises the control's Click event, so subscribers are notified after the
            // defaults are applied.
            OnClick(EventArgs.Empty);
        }

        /// <summary>
        /// 发送当前几个寄存器配置到当前选中的扫描板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // Only the hex-parse exceptions from GetDataFromUI produce the failure box here; any
            // other exception propagates. Parsing happens in GetScanBordData before anything is
            // sent, so a bad box aborts the whole send.
            try
            {
                SendExtendData();
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                string strTitle;
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out strTitle))
                    strTitle = "发送失败！";
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, strTitle, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Question);
            }
        }

        #region reg

        /// <summary>
        /// 配置寄存器
        /// </summary>
        /// <param name="reg1">第一个寄存器</param>
        /// <param name="reg2">第二个寄存器</param>
        /// <param name="reg3">第三个寄存器</param>
        /// <param name="gain">增益数据</param>
        void SendRegDataTo1B00(Byte[] reg1, Byte[] reg2, Byte[] reg3, Byte[] gain)
        {
            // Gain bytes 3 to 10 are ORed into reg1 in place. The caller's array is therefore
            // changed, and the later SetConfigRegister request in SendExtendData carries the
            // merged bytes. All four arrays need at least 11 bytes.
            for (int i = 3; i <= 10; i++)
                reg1[i] = (Byte)(reg1[i] | gain[i]);

            // Bytes 3 to 10 of each register are packed into 24 bytes: reg1 at 0–7, reg2 at 8–15
            // and reg3 at 16–23. The block is then written at address 0x1b000000 with an empty
            // tag.
            var data = new Byte[3 * 8];
            Array.Copy(reg1, 3, data, 0, 8);
            Array.Copy(reg2, 3, data, 8, 8);
            Array.Copy(reg3, 3, data, 16, 8);
            SendRegDataToScanBoard(0x1b000000, "", data);
        }

        void SendRegDataToScanBoard(Int32 Addr, string Tag, Byte[] Data)
        {
            // The template receives SendData as its only command and an argument array that
            // SendData reads by position (2 address, 3 tag, 4 data). It also receives a converter
            // that turns each result into an OK flag, and runs with a wait form over ParentForm.
            Nova.Lct.Framework.Global.Global.AsyncCommandTemplateMethod(
                new object[]
                    {
                        new List<Func<object[], Nova.Lct.Framework.Common.ResultData>> { this.SendData }, 
                        new List<String> { String.Empty }, 
                        new Func<Nova.Lct.Framework.Common.ResultData, object[]>(res => new object[] { res.ReplyPackageResult == Nova.Lct.Framework.Common.ReplyPackageResult.OK }), 
                        new object[] { ServerProxy, SelectedPortName, Addr, Tag, Data }, 
                        ParentForm,false
                    }, 
                Nova.Lct.Framework.Common.AsyncCommandType.WithWaitForm);
        }

        Nova.Lct.Framework.Common.ResultData SendData(object[] args)
        {
            // These indices must match the array built in SendRegDataToScanBoard. Entries 0 and 1
            // are not read; the ServerProxy and SelectedPortName members are used directly
            // instead.
            var addr = (Int32)args[2];
            string strResult = (String)args[3];
            var data = (Byte[])args[4];
            // The sender, port and scan board indices are all the broadcast addresses, so one
            // command addresses every scan board. A false return becomes an Error result whose
            // message is the tag followed by the enum name.
            if (!HWConfigAccessor.CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName, DeviceTypes.ScanBoard,
                                                                               new ScanBoardPosition
                                                                                   {
                                                                                       SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                       PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                       ScanBdIndex =
                                                                                           SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                                                                                   },
                                                                               addr, strResult, data))
                return new Nova.Lct.Framework.Common.ResultData
                       {
                           ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.Error,
                           ResultMsg = strResult + Nova.Lct.Framework.Common.ReplyPackageResult.Error
                       };
            // The success message likewise embeds the tag and the OK enum name.
            return new Nova.Lct.Framework.Common.ResultData
                   {
                       ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.OK,
                       ResultMsg = "SendData  " + strResult + " success: " + Nova.Lct.Framework.Common.ReplyPackageResult.OK
                   };
        }

        #endregion

        //发送新的扩展配置
        private void SendExtendData()
        {
            //先保存一下当前的所有配置
            GetScanBordData();

            //获取T6寄存器芯片配置数据
            var temp = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            //根据下拉菜单设置G R B等灰度亮度参数
            temp.RedGain = (((Byte)(hScrollBar_RGain.Value << 4)));
            // Gains are taken from the scroll bars exactly as in GetConfigData.
            temp.GreenGain = (((Byte)(hScrollBar_GGain.Value << 4)));
            temp.BlueGain = (((Byte)(hScrollBar_BGain.Value << 4)));
            temp.VRedGain = ((Byte)(hScrollBar_RGain.Value << 4));
            // Unlike GetConfigData, this builds the masks from ScanBdProp itself after
            // GetScanBordData has saved the UI into it. It also fetches a third register mask for
            // the 24-byte block.
            Byte[] reg1 = null;
            Byte[] reg2 = null;
            Byte[] reg3 = null;
            Byte[] gain = temp.ToBytes();
            temp.GetMask(out reg1);
            temp.GetMaskSecondReg(out reg2);
            temp.GetMaskThirdReg(out reg3);
            #region 星扫配置
            // 设置星扫寄存器            
            if (ScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046
                || ScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047)
            {

                // Same star-scan bit handling as in GetConfigData: bits 3 and 4 of reg2 bytes 4,
                // 6, 8 and 10 are set or cleared.
                if (checkBox_SetConfig.Checked)
                {
                    reg2[4] = (Byte)((reg2[4] & 231) + 0x18);
                    reg2[6] = (Byte)((reg2[6] & 231) + 0x18);
                    reg2[8] = (Byte)((reg2[8] & 231) + 0x18);
                    reg2[10] = (Byte)((reg2[10] & 231) + 0x18);
                }
                else
                {
                    reg2[4] = (Byte)(reg2[4] & 231);
                    reg2[6] = (Byte)(reg2[6] & 231);
                    reg2[8] = (Byte)(reg2[8] & 231);
                    reg2[10] = (Byte)(reg2[10] & 231);
                }
            }
            #endregion

            //发送
            SendRegDataTo1B00(reg1, reg2, reg3, gain);
            // After the 24-byte block come four requests with these tags: "SetConfigRegister"
            // (reg1, already ORed with gain), "SetConfigRegisterWriteType2" (gain),
            // "SetConfigRegisterWrite3" (reg2) and "Set2038SDelayTime". All of them report to
            // CompleteRequestSendExtendData, which matches on these tag strings.
            var syncProxy = TGProtocolParser.SetConfigRegister(SelectedPortName,
                                                               SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                               SystemAddress.PORT_BROADCAST_ADDRESS,
                                                               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                               "SetConfigRegister", false, reg1, null,
                                                               CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(syncProxy);
            syncProxy = TGProtocolParser.SetConfigRegister(SelectedPortName,
                                                               SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                               SystemAddress.PORT_BROADCAST_ADDRESS,
                                                               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                               "SetConfigRegisterWriteType2", false, gain, null,
                                                               CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(syncProxy);
            syncProxy = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName,
                                                               SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                               SystemAddress.PORT_BROADCAST_ADDRESS,
                                                               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                               "SetConfigRegisterWrite3", false, reg2, null,
                                                               CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(syncProxy);
            // Only ExtendProperty.RDelayTime goes into this request; the green and blue delay
            // values are not part of it.
            syncProxy = TGProtocolParser.Set2038SDelayTime(_selectedPortName,
                                                           SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                           SystemAddress.PORT_BROADCAST_ADDRESS,
                                                           SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Set2038SDelayTime", false,
                                                           ExtendProperty.RDelayTime, null,
                                                           CompleteRequestSendExtendData);

            _serverProxy.SendRequestWriteData(syncProxy);
        }

        /// <summary>
        /// 完成发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestSendExtendData(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            // If a reply arrives off the UI thread, the handler invokes itself synchronously on
            // the UI thread with the same arguments and runs the branch below there.
            if (!InvokeRequired)
            {
                string strTitle = string.Empty;

                // A reply counts as good only when AckCode is 0, CommResult is OK and PackResult
                // is ok. Each failing request shows its own failure box, while success is
                // announced once, for the reg2 request only.
                if (e.Request.AckCode == 0
                    && e.Request.CommResult == Nova.IO.Port.CommResults.OK
                    && e.Request.PackResult == Nova.Message.Common.PackageResults.ok)
                {
                    //只有SetConfigRegisterWrite3的返回值正确时才提示发送成功
                    if (e.Request.Tag == "SetConfigRegisterWrite3")
                    {

                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out strTitle))
                            strTitle = "发送成功！";

                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, strTitle, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                    }

                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out strTitle))
                        strTitle = "发送失败！";
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, strTitle, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Question);
                }
            }
            else
            {
                var invokeCallBack = new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                Invoke(invokeCallBack, new[] { sender, e });
            }
        }


        /// <summary>
        /// 读取界面数据到线程中
        /// </summary>
        void GetScanBordData()
        {
            // In advanced mode the hex boxes are parsed into ExtendProperty first, and parse
            // exceptions stop the send here. ExtendProperty is then copied into _scanBdProp's chip
            // property; the as-cast gives null if that property is of another type.
            if (ExtendProperty.IsAdvancedMode)
            {
                GetDataFromUI();
            }

            ExtendProperty.CopyTo(_scanBdProp.ChipPropey as ChipICN2038SExtendProperty);
        }

        /// <summary>
        /// 使能信号延时选择按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_REnableSignalSelect_CheckedChanged(object sender, EventArgs e)
        {
            // The delay-time combo box is enabled exactly when the check box is checked.
            if (checkBox_REnableSignalSelect.Checked)
            {
                comboBox_RDelayTime.Enabled = true;
            }
            else
            {
                comboBox_RDelayTime.Enabled = false;
            }
        }
        /// <summary>
        /// 手动修调控制按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_HandUpdata_CheckedChanged(object sender, EventArgs e)
        {
            // With manual trim on, the flag is stored, ShowUI(true) runs and the blanking combo
            // box is disabled. The call after this branch runs the blanking handler, which does
            // nothing while manual trim is on. When manual trim is off, it reapplies the presets
            // for the selected mode.
            if (checkBox_HandUpdata.Checked)
            {
                _extendProperty.HandUpdata = true;
                ShowUI(true);
                comboBox_BlankingMode.Enabled = false;
            }
            else
            {
                _extendProperty.HandUpdata = false;
                ShowUI(false);
                comboBox_BlankingMode.Enabled = true;
            }
            comboBox_BlankingMode_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 消隐模式选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_BlankingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Presets are applied only when manual trim is off. Index 0 selects one preset and
            // every other index selects the second.
            if (!checkBox_HandUpdata.Checked)
            {
                // Index 0 sets blanking and current range to 0, white-balance bars to 31 (shown as
                // 16 after a scroll) and gain bars to 14. First-register boxes become ff/40
                // (0xFF40) and second-register boxes 00/20 (0x0020) for every colour.
                if (comboBox_BlankingMode.SelectedIndex == 0)
                {
                    ExtendProperty.RBlankingSignalSelect = 0;
                    ExtendProperty.GBlankingSignalSelect = 0;
                    ExtendProperty.BBlankingSignalSelect = 0;

                    ExtendProperty.RCurrentRangSelect = 0;
                    ExtendProperty.GCurrentRangSelect = 0;
                    ExtendProperty.BCurrentRangSelect = 0;
                    ExtendProperty.BlankingMode = 0;
                    hScrollBar_RWhiteBalance.Value = 31;
                    hScrollBar_GWhiteBalance.Value = 31;
                    hScrollBar_BWhiteBalance.Value = 31;
                    hScrollBar_RGain.Value = 14;
                    hScrollBar_GGain.Value = 14;
                    hScrollBar_BGain.Value = 14;
                    checkBox_REnableSignalSelect.Checked = true;
                    checkBox_REnableSignalSelect.Checked = true;
                    checkBox_REnableSignalSelect.Checked =true;
                    comboBox_ROESignalSelect.SelectedText = "不延时";
                    comboBox_ROESignalSelect.SelectedText = "延时";
                    comboBox_ROESignalSelect.SelectedText = "延时";

                    textBox_redHighRegFirst.Text = "ff";
                    textBox_redLowRegFirst.Text = "40";
                    textBox_greenHighRegFirst.Text = "ff";
                    textBox_greenLowRegFirst.Text = "40";
                    textBox_blueHighRegFirst.Text = "ff";
                    textBox_blueLowRegFirst.Text = "40";

                    textBox_redHighRegSecond.Text = "00";
                    textBox_redLowRegSecond.Text = "20";
                    textBox_greenHighRegSecond.Text = "00";
                    textBox_greenLowRegSecond.Text = "20";
                    textBox_blueHighRegSecond.Text = "00";
                    textBox_blueLowRegSecond.Text = "20";
                }
                else
                {
                    // Any other index sets blanking and current range to 1 and white balance to
                    // 31, 27 and 25 for red, green and blue. First-register boxes give 0xFF40,
                    // 0xDF40 and 0xC740 per colour, and second-register boxes give 0x0128 each.
                    ExtendProperty.RBlankingSignalSelect = 1;
                    ExtendProperty.GBlankingSignalSelect = 1;
                    ExtendProperty.BBlankingSignalSelect = 1;

                    ExtendProperty.RCurrentRangSelect = 1;
                    ExtendProperty.GCurrentRangSelect = 1;
                    ExtendProperty.BCurrentRangSelect = 1;
                    ExtendProperty.BlankingMode = 1;
                    hScrollBar_RWhiteBalance.Value = 31;
                    hScrollBar_GWhiteBalance.Value = 27;
                    hScrollBar_BWhiteBalance.Value = 25;
                    hScrollBar_RGain.Value = 14;
                    hScrollBar_GGain.Value = 14;
                    hScrollBar_BGain.Value = 14;
                    checkBox_REnableSignalSelect.Checked = true;
                    checkBox_REnableSignalSelect.Checked = true;
                    checkBox_REnableSignalSelect.Checked = true;
                    comboBox_ROESignalSelect.SelectedText = "不延时";
                    comboBox_ROESignalSelect.SelectedText = "延时";
                    comboBox_ROESignalSelect.SelectedText = "延时";

                    textBox_redHighRegFirst.Text = "ff";
                    textBox_redLowRegFirst.Text = "40";
                    textBox_greenHighRegFirst.Text = "df";
                    textBox_greenLowRegFirst.Text = "40";
                    textBox_blueHighRegFirst.Text = "c7";
                    textBox_blueLowRegFirst.Text = "40";

                    textBox_redHighRegSecond.Text = "01";
                    textBox_redLowRegSecond.Text = "28";
                    textBox_greenHighRegSecond.Text = "01";
                    textBox_greenLowRegSecond.Text = "28";
                    textBox_blueHighRegSecond.Text = "01";
                    textBox_blueLowRegSecond.Text = "28";
                }
                // OnClick raises Click so subscribers see the preset just applied.
                OnClick(EventArgs.Empty);
            }
        }


        /// <summary>
        /// 切换高级模式按钮的显示文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // In advanced mode, text equal to the localized advanced label is replaced by the
            // ordinary-mode label. Assigning Text raises TextChanged again, but on that pass the
            // text no longer equals the advanced label, so no further change is made.
            string strTitle = "";
            if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out strTitle))
                strTitle = ("高级模式");
            if (_extendProperty != null && _extendProperty.IsAdvancedMode && crystalButton_expert.Text == strTitle)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out strTitle))
                    strTitle = ("普通模式");
                crystalButton_expert.Text = strTitle;
            }
        }
    }
}
