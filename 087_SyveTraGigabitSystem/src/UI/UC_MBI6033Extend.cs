/*
 * Edits three 16-bit chip registers as six hex bytes and either saves them into a scan board
 * property or writes them to hardware. ScanBdProp and SaveDataParam exchange the shared
 * _extendProperty and _scanBoardProperty with the host. UpdateRegisterDataToUI and
 * GetRegisterFromUI convert between the registers and the text boxes. The send path reads the
 * boxes, asks the chip property for three byte groups, and issues three asynchronous writes. The
 * writes report back through CompleteRequestSendExtendData, which shows one success message only
 * when the last group is acknowledged. The Validating handler keeps each box to a single hex byte,
 * so the later parsing normally succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Windows.Forms;
using Nova.Message.Common;
using Nova.IO.Port;
namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_MBI6033Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working copy of the chip registers; the boxes read from it and write back into it.
        /// </summary>
        ChipMBI6033RGBVExtendProperty _extendProperty = new ChipMBI6033RGBVExtendProperty();
        ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        bool _isClick = false;

        /// <summary>
        /// The getter reattaches the working chip property to the board property on every read. The
        /// setter adopts the incoming chip object only when it has this chip's type, and otherwise
        /// keeps the previous one. It stores the board property in either case.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                _scanBoardProperty.ChipPropey = _extendProperty;
                return _scanBoardProperty;
            }
            set
            {
                if (value.ChipPropey is ChipMBI6033RGBVExtendProperty)
                {
                    // The cast keeps a reference to the caller's object, so later edits change
                    // that same instance.
                    ChipMBI6033RGBVExtendProperty chip = value.ChipPropey as ChipMBI6033RGBVExtendProperty;
                    _extendProperty = chip;
                    _extendProperty.UpdateParamer(value);
                }
                _scanBoardProperty = value;
            }
        }

        public UC_MBI6033Extend()
        {
            InitializeComponent();
            ChipType = ChipType.MBI6033;
        }
        private void UC_MBI6033Extend_Load(object sender, EventArgs e)
        {
            UpdateRegisterDataToUI(_extendProperty);
        }

        /// <summary>
        /// Reads the boxes into the working property, refreshes it from the board, and copies it
        /// into the board's chip property as this chip type.
        /// </summary>
        public override void SaveDataParam()
        {
            GetRegisterFromUI(ref _extendProperty);
            
            _extendProperty.UpdateParamer(_scanBoardProperty);
            _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipMBI6033RGBVExtendProperty);
        }

        /// <summary>
        /// Splits each register into a high and a low byte shown as two hex digits, for example
        /// FirstReg 0x12AB gives "12" in Reg1 and "AB" in Reg2. If the property or any colour part
        /// is null, the boxes are left unchanged.
        /// </summary>
        private void UpdateRegisterDataToUI(ChipMBI6033RGBVExtendProperty extendProperty)
        {
            if ((null == extendProperty) || (null == extendProperty.RedProperty) || (null == extendProperty.GreenProperty) || (null == extendProperty.BlueProperty))
            {
                return;
            }

            textBox_Reg1.Text = ((byte)(extendProperty.RedProperty.FirstReg >> 8)).ToString("X2");
            textBox_Reg2.Text = ((byte)(extendProperty.RedProperty.FirstReg)).ToString("X2");

            textBox_Reg3.Text = ((byte)(extendProperty.GreenProperty.SecondReg >> 8)).ToString("X2");
            textBox_Reg4.Text = ((byte)(extendProperty.GreenProperty.SecondReg)).ToString("X2");

            textBox_Reg5.Text = ((byte)(extendProperty.BlueProperty.ThirdReg >> 8)).ToString("X2");
            textBox_Reg6.Text = ((byte)(extendProperty.BlueProperty.ThirdReg)).ToString("X2");

        }


        /// <summary>
        /// The inverse of UpdateRegisterDataToUI: "12" and "AB" become (0x12 &lt;&lt; 8) | 0xAB =
        /// 0x12AB. Convert.ToByte throws on text that is not a hex byte, which the Validating
        /// handler normally prevents.
        /// </summary>
        private void GetRegisterFromUI(ref ChipMBI6033RGBVExtendProperty extendProperty)
        {
            if ((null == extendProperty) || (null == extendProperty.RedProperty) || (null == extendProperty.GreenProperty) || (null == extendProperty.BlueProperty))
            {
                return;
            }

            extendProperty.RedProperty.FirstReg = (ushort)(Convert.ToByte(textBox_Reg1.Text, 16) << 8 | Convert.ToByte(textBox_Reg2.Text, 16));
            extendProperty.GreenProperty.SecondReg = (ushort)(Convert.ToByte(textBox_Reg3.Text, 16) << 8 | Convert.ToByte(textBox_Reg4.Text, 16));
            extendProperty.BlueProperty.ThirdReg = (ushort)(Convert.ToByte(textBox_Reg5.Text, 16) << 8 | Convert.ToByte(textBox_Reg6.Text, 16));

            extendProperty.UpdateParamer(_scanBoardProperty);
        }




        /// <summary>
        /// 恢复默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // The reset only happens after OK. It changes the working property and the boxes, and
            // it reaches the board property only through a later SaveDataParam.
            string strMessageBoxContent = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");

            DialogResult d = CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessageBoxContent, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (d == DialogResult.OK)
            {
                if (_extendProperty != null)
                {
                    _extendProperty.SetChipRegisterDefaultValue();
                    _extendProperty.UpdateParamer(_scanBoardProperty);
                    UpdateRegisterDataToUI(_extendProperty);
                }
            }
        }
        /// <summary>
        /// 发送数据按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendDataToHW();
        }

        /// <summary>
        /// Reads the current box values first, so unsaved edits are sent as well. The three groups
        /// go out as separate requests in a fixed order, and each has its own target address and
        /// tag.
        /// </summary>
        private void SendDataToHW()
        {
            GetRegisterFromUI(ref _extendProperty);
            byte[] regBytes1 = _extendProperty.GetFirstGroupBytes();
            byte[] regBytes2 = _extendProperty.GetSecondGroupBytes();
            byte[] regBytes3 = _extendProperty.GetThirdGroupBytes();

            SendRegDataToHW(0x0200008D, regBytes1, "FirstGroupData");
            SendRegDataToHW(0x020000EA, regBytes2, "SeondGroupData");
            SendRegDataToHW(0x02000071, regBytes3, "ThirdGroupData");
        }

        /// <summary>
        /// Splits the 32-bit address into two 16-bit halves, for example 0x0200008D gives addrHigh
        /// 0x0200 and addrLow 0x008D. The tag travels with the request so the completion handler
        /// can tell the groups apart.
        /// </summary>
        private void SendRegDataToHW(uint dataAddr,byte[] data,string strTag)
        {
            ushort addrHigh =(ushort)(dataAddr>>16);
            ushort addrLow =(ushort)dataAddr;

            PackageRequestWriteData requestWriteData = new PackageRequestWriteData(SelectedPortName, 0xFE,
                0xFF, 0x01, 0xFF,
                0xFFFF, addrHigh, addrLow, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                strTag, false, data, data.Length,null, new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));
            ServerProxy.SendRequestWriteData(requestWriteData);
        }

        /// <summary>
        /// Completions can arrive off the UI thread, so the handler re-invokes itself on the
        /// control's thread before it touches message boxes.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (InvokeRequired)
            {
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                Invoke(d, new object[2] { sender, e });
                return;
            }

            string strCfmInfo = string.Empty;
            // A request counts as successful only when the ack code is 0 and both the
            // communication and package results are OK.
            if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.OK && e.Request.PackResult == PackageResults.ok)
            {

                // Success is announced only for the third group, while every failed group shows
                // its own error, so one send can produce up to three error messages.
                if (e.Request.Tag == "ThirdGroupData")
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strCfmInfo))
                    {
                        strCfmInfo = "发送成功！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strCfmInfo, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strCfmInfo))
                {
                    strCfmInfo = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strCfmInfo, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }


        /// <summary>
        /// Shared by all six boxes. Text longer than two characters is reset to "00" and focus
        /// stays in the box. Shorter text must parse as a hex byte, so "ff" passes, while "1G" or
        /// an empty box keeps focus with the text unchanged.
        /// </summary>
        private void textBox_Reg1_Validating(object sender, CancelEventArgs e)
        {
            if ((sender as TextBox) != null)
            {
                TextBox textBox = (sender as TextBox);


                string strCueInfo = string.Empty;
                if (!CustomTransform.GetLanguageString("InputDataFormat", LanguageTable, out strCueInfo))
                {
                    strCueInfo = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }

                if (textBox.Text.Length > 2)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strCueInfo, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                    textBox.Text = 0.ToString("x2");
                    e.Cancel = true;
                }
                else
                {
                    try
                    {
                        Convert.ToByte(textBox.Text, 16);
                    }
                    catch (Exception)
                    {
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strCueInfo, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                        e.Cancel = true;
                    }
                }
            }
        }


    }

}
