/*
 * A user control, exported through MEF as a UC_ChipExtendBase, that edits one brightness register
 * of a ChipDM413RGBVExtendProperty and can write it to hardware. ScanBdProp hands in the board
 * property and adopts its chip property. Load copies RedProperty.FirstReg into the scroll bar.
 * SaveDataParam and the send button read the scroll bar back into FirstReg. Sending packs the
 * first register group and posts a write request whose completion callback reports the result on
 * the UI thread.
 */
using Nova.Windows.Forms;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Nova.Message.Common;
using IO = Nova.IO;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System.ComponentModel.Composition;
namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(NewChip.UC_ChipExtendBase))]
    public partial class UC_DM413Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Shared state for every method below; the ScanBdProp setter can replace this instance
        /// with the one carried by the incoming board property.
        /// </summary>
        private ChipDataClass.ChipDM413RGBVExtendProperty extendProperty = new ChipDataClass.ChipDM413RGBVExtendProperty();
        public UC_DM413Extend()
        {
            InitializeComponent();
            ChipType = Common.ChipType.RM413V1_0;
        }
        Common.ScanBoardProperty _scanBoardProperty = new Common.ScanBoardProperty();
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Re-attaches extendProperty on each read, so if the setter received a different
                // chip property type, reading ScanBdProp overwrites it with the current
                // extendProperty.
                _scanBoardProperty.ChipPropey = extendProperty;
                return _scanBoardProperty;
            }
            set
            {
                // Only a matching chip property is adopted; otherwise extendProperty keeps its old
                // instance while _scanBoardProperty is still replaced.
                if (value.ChipPropey is ChipDM413RGBVExtendProperty)
                {
                    ChipDataClass.ChipDM413RGBVExtendProperty property = value.ChipPropey as ChipDataClass.ChipDM413RGBVExtendProperty;
                    extendProperty = property;
                    extendProperty.UpdateParamer(value);
                }
                _scanBoardProperty = value;
            }
        }
       
   
        /// <summary>
        /// The UI is filled once at load, so a ScanBdProp assignment after loading does not refresh
        /// the scroll bar.
        /// </summary>
        void UC_DM413Extend_Load(object sender, EventArgs e)
        {
            UpdateRegisterDataToUI(extendProperty);
        }
        public override void SaveDataParam()
        {
            // The order matters: the UI value goes into extendProperty first, then it is
            // synchronised with the board property, then copied into the board's own chip property
            // object.
            GetRegisterFromUI(ref extendProperty);
            extendProperty.UpdateParamer(_scanBoardProperty);
            extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipDataClass.ChipDM413RGBVExtendProperty);
        }


        private void UpdateRegisterDataToUI(ChipDataClass.ChipDM413RGBVExtendProperty extendProperty)
        {
            // If any colour sub-property is missing, the scroll bar and label are left as they
            // are.
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }

            // The byte cast keeps only the low 8 bits, e.g. FirstReg 300 becomes 44. The scroll
            // bar range is 0 to 63, and with LargeChange 1 the user can reach 63.
            this.hScrollBar_brightness.Value = (byte)extendProperty.RedProperty.FirstReg;
            // Setting Value from code does not raise Scroll, so the label is updated here as well.
            this.label_dm413value.Text = this.hScrollBar_brightness.Value.ToString();
            
        }

        private void GetRegisterFromUI(ref ChipDataClass.ChipDM413RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }

            // Only the red group's first register takes the brightness; green and blue are not
            // changed here.
            extendProperty.RedProperty.FirstReg = (ushort)hScrollBar_brightness.Value;
            extendProperty.UpdateParamer(_scanBoardProperty);
        }




        #region 发送扩展寄存器数据

        /// <summary>
        /// 发送扩展寄存器数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {

            SendDataToHW();

        }

        /// <summary>
        /// 发送寄存器数据(扩展寄存器)
        /// </summary>
        private void SendDataToHW()
        {
            GetRegisterFromUI(ref extendProperty);
            byte[] redByte =extendProperty.GetFirstGroupBytes();
            // The tag "FirstGroupData" is what the completion handler checks before showing the
            // success message.
            SendRegDataToHW(0x0200008D, redByte, "FirstGroupData");
        }


        /// <summary>
        ///  发送寄存器的数据
        /// </summary>
        /// <param name="dataAddr">地址</param>
        /// <param name="data">数据</param>
        /// <param name="strTag">特征字符</param> 
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // For 0x0200008D this gives highAddr 0x0200 and lowAddr 0x008D.
            ushort highAddr = (ushort)(dataAddr >> 16);
            ushort lowAddr = (ushort)(dataAddr);
            // data.Length is read here, so a null data array fails before any request is sent;
            // completion is routed to CompleteRequestSendExtendData.
            PackageRequestWriteData request
                = new PackageRequestWriteData(base.SelectedPortName,
            0xFE, 0xFF, 
            0x01, 0xFF, 0xFFFF, highAddr, lowAddr, 0,
            SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
            strTag, false, data, data.Length, null, CompleteRequestSendExtendData);
            this.ServerProxy.SendRequestWriteData(request);


        }

        void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {

            // The callback may run off the UI thread; Invoke re-enters this method synchronously
            // on the control's thread before any message box is shown.
            if (base.InvokeRequired)
            {
                CompletePackageRequestEventHandler h = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                base.Invoke(h, new object[] { sender, e });
            }
            else
            {
                string resultValue = string.Empty;
                // Success needs a zero ack code, a successful port result and an ok package
                // result; any other combination shows the failure text whatever the tag.
                if (e.Request.AckCode == 0
                    && e.Request.CommResult == IO.Port.CommResults.Success
                    && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "FirstGroupData")
                    {
                        // A missing language entry falls back to the built-in text.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", base.LanguageTable, out resultValue))
                        {
                            resultValue = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(base.ParentForm, resultValue, "",
                                            MessageBoxButtons.OK,
                                            MessageBoxIconType.Stop);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", base.LanguageTable, out resultValue))
                    {
                        resultValue = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, resultValue, "",
                                     MessageBoxButtons.OK,
                                     MessageBoxIconType.Error);
                }

            }
        }

        #endregion

        /// <summary>
        /// Rejects input longer than two characters by resetting it to "00". Otherwise it tries a
        /// hex byte parse, e.g. "G1" fails and keeps its text. Setting e.Cancel keeps focus in the
        /// box.
        /// </summary>
        private void textBox_Reg1_Validating(object sender, CancelEventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox txt = sender as TextBox;
                string resultValue = string.Empty;
                if (!CustomTransform.GetLanguageString("InputDataFormat", base.LanguageTable, out resultValue))
                {
                    resultValue = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                if (txt.Text.Length > 2)
                {
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, resultValue, "",
                                      MessageBoxButtons.OK,
                                      MessageBoxIconType.Error);
                    txt.Text = 0.ToString("x2");
                    e.Cancel = true;
                    return;
                }
                try
                {
                    Convert.ToByte(txt.Text, 16);
                }
                catch (Exception)
                {
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, resultValue, "",
                                     MessageBoxButtons.OK,
                                     MessageBoxIconType.Error);
                    e.Cancel = true;
                }



            }
        }

        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            this.label_dm413value.Text = this.hScrollBar_brightness.Value.ToString();
        }
    }
}
