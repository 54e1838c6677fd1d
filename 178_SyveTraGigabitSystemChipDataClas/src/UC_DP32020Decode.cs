/*
 * Lets a user view and send this chip's blanking voltage and blanking mode, working on a private
 * clone of the parameter object. On load the combo box is filled and both controls are set from
 * that copy; SaveDecodeParam and SendData read the controls back into it. SendData broadcasts the
 * register byte to every scan board at register 0x200/0x18E, and CompleteRequestDealing reports
 * the result on the UI thread. ScanBdProp takes its parameters from a board object and, when read,
 * copies the working copy back into that board's parameter object.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using Nova.Windows.Forms;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using SyveTra.GigabitSystem;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.UI.NewChip;
    using Nova.Message.Common;
    using Nova.IO.Port;

    [Export(typeof(UC_DecodeMode_Base))]
    public partial class UC_DP32020Decode : UC_DecodeMode_Base
    {
        private BindingSource _eliminateShortCircuitLevel = new BindingSource();
        private ChipDP32020DecodeParam _decodeChipProperty = new ChipDP32020DecodeParam();
        private ScanBoardProperty _scanBdProp = null;

        public UC_DP32020Decode()
        {
            InitializeComponent();
            DecodeType = DecodeType.DP32020_Chip;
        }

        private void UC_DP32020Decode_Load(object sender, EventArgs e)
        {
            InitUI();
        }

        private void InitUI()
        {
            InitBlankVoltage();
            radioButton_CommonMoudle.Checked = true;
            radioButton_OpenPlusMoudle.Checked = false;
            // InitBlankVoltage has to run before this call, because the selected index is only
            // valid once the eight items exist. The radio defaults set just above are then
            // overwritten from the stored mode.
            UpdateBlankVoltage();
            UpdateBlankPattern();
        }
        #region event

        #region Button
        //发送
        private void Bt_Send_Click(object sender, EventArgs e)
        {
            SendData();
        }
        #endregion
        #endregion

        #region public
        public override void SaveDecodeParam()
        {
            SaveBlankVoltage();
            SaveBlankPattern();
        }
        #endregion

        private void SendData()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }
            // Pulls the current control state into the working copy first, so the byte sent
            // matches what is shown rather than the last saved value.
            SaveBlankVoltage();
            SaveBlankPattern();


            // The whole register byte is sent here, whereas ToArray in the parameter class keeps
            // only bits 3 to 0.
            byte[] data = new byte[] { _decodeChipProperty.Registor };
            if (data != null)
            {
                // The tag "SetRegConfigData" is what the completion handler checks before it shows
                // the success message.
                PackageRequestWriteData req = new PackageRequestWriteData(this.SelectedPortName, //通讯端口
                    0xFE,                                                                       //发送者编号
                    SystemAddress.SENDER_BROADCAST_ADDRESS,                                     //发送者板子地址
                    0x01,                                                                       //发送者接口
                    SystemAddress.PORT_BROADCAST_ADDRESS,                                       //接收者接口
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,                                  //接收者板子
                    0x200,//高地址
                    0x18E,//低地址
                    0x00,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,                                 //命令超时
                    "SetRegConfigData",
                    false,
                    data,//数据
                    data.Length,
                    null,
                    new CompletePackageRequestEventHandler(CompleteRequestDealing));

                this.ServerProxy.SendRequestWriteData(req);
            }
        }
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // When called off the UI thread, the handler re-enters itself through Invoke, which
            // blocks the calling thread until the UI thread has run it.
            if (this.InvokeRequired == false)
            {
                string strShow = string.Empty;

                // Success needs all three conditions: ack code 0, a successful communication
                // result and an ok package result. Any other combination shows the failure box,
                // whatever the tag.
                if ((e.Request.AckCode == 0) && e.Request.CommResult == CommResults.Successed && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetRegConfigData")
                    {
                        // If the language table has no entry for the key, the built-in Chinese
                        // text is used instead.
                        if (!(CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out strShow)))
                        {
                            strShow = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strShow, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!(CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out strShow)))
                    {
                        strShow = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strShow, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler handle = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(handle, new object[] { sender, e });
            }
        }

        #region property
        public ChipDP32020DecodeParam DecodeChipProperty
        {

            get { return _decodeChipProperty; }
            // Stores a clone, so later changes to the passed object do not reach this control. A
            // null value throws when Clone is called.
            set { _decodeChipProperty = (ChipDP32020DecodeParam)value.Clone(); }
        }

        public override ScanBoardProperty ScanBdProp
        {
            set
            {
                // A null board is ignored and the previous board stays. A board whose parameter is
                // of another type is still stored, but the current working copy is kept.
                if (null != value)
                {
                    if (value.DecodeChipParamExtendProp is ChipDP32020DecodeParam)
                    {
                        ChipDP32020DecodeParam chipProperty = value.DecodeChipParamExtendProp as ChipDP32020DecodeParam;

                        _decodeChipProperty = (ChipDP32020DecodeParam)chipProperty.Clone();
                    }

                    _scanBdProp = value;
                }
            }
            get
            {
                // Pushes the working copy into the board's own parameter object before returning
                // it. If that object is of another type, CopyTo receives null and copies nothing;
                // if no board was ever set, this line throws. Control values reach the working
                // copy only through SaveDecodeParam or SendData.
                _decodeChipProperty.CopyTo(_scanBdProp.DecodeChipParamExtendProp as ChipDP32020DecodeParam);
                return _scanBdProp;
            }


        }
        private void InitBlankVoltage()
        {
            // Item order follows the 3-bit voltage code, so the selected index equals
            // BlankVoltage: index 0 is 1.75V, and each step adds 0.25V up to index 7, which is
            // 3.50V.
            cb_BlankVoltage.Items.Clear();
            cb_BlankVoltage.Items.Add("1.75V");
            cb_BlankVoltage.Items.Add("2.00V");
            cb_BlankVoltage.Items.Add("2.25V");
            cb_BlankVoltage.Items.Add("2.50V");
            cb_BlankVoltage.Items.Add("2.75V");
            cb_BlankVoltage.Items.Add("3.00V");
            cb_BlankVoltage.Items.Add("3.25V");
            cb_BlankVoltage.Items.Add("3.50V");
        }
        private void UpdateBlankVoltage()
        {
            cb_BlankVoltage.SelectedIndex = _decodeChipProperty.BlankVoltage;
        }

        private void SaveBlankVoltage()
        {
            // With no selection, the index -1 casts to 255 and the setter keeps only its low three
            // bits, giving code 7.
            _decodeChipProperty.BlankVoltage = (byte)cb_BlankVoltage.SelectedIndex;
        }

        private void UpdateBlankPattern()
        {
            if (_decodeChipProperty.BlankPattern == true)
            {
                radioButton_OpenPlusMoudle.Checked = true;
                radioButton_CommonMoudle.Checked = false;
            }
            else
            {
                radioButton_OpenPlusMoudle.Checked = false;
                radioButton_CommonMoudle.Checked = true;
            }
            if (radioButton_CommonMoudle.Checked == false)
            {
                radioButton_OpenPlusMoudle.Checked = true;
            }
            else if (radioButton_OpenPlusMoudle.Checked == false)
            {
                radioButton_CommonMoudle.Checked = true;

            }
        }

        private void SaveBlankPattern()
        {
            // If neither button is checked, the second test runs last and the mode is saved as
            // normal (false). If only the open-circuit button is checked, the result is true.
            if (radioButton_CommonMoudle.Checked == false)
            {
                _decodeChipProperty.BlankPattern = true;
            }
            if (radioButton_OpenPlusMoudle.Checked == false)
            {
                _decodeChipProperty.BlankPattern = false;
            }
     
        }
        #endregion
    }
}
