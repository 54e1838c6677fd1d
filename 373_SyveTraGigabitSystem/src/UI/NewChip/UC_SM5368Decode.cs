/*
 * User control that edits the SM5368 blanking level and writes it to the scan boards. It keeps its
 * own cloned ChipSM5368DecodeParam. That clone is filled from the scan board property when a board
 * is assigned, and it is copied back into the board each time ScanBdProp is read. On load the
 * numeric box is set from the clone; saving or sending reads the box back into the register.
 * Sending broadcasts the one register byte, and the result is reported in a message box on the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    [Export(typeof(UC_DecodeMode_Base))]
    public partial class UC_SM5368Decode : UC_DecodeMode_Base
    {
        /// <summary>
        /// Working copy edited by the control. It is replaced with clones, so the caller's object
        /// only changes when ScanBdProp is read.
        /// </summary>
        private ChipSM5368DecodeParam _decodeChipProperty = new ChipSM5368DecodeParam();

        /// <summary>
        /// 1、Set Decode Chip Config Data
        /// </summary>
        public ChipSM5368DecodeParam DecodeChipProperty
        {
            get { return _decodeChipProperty; }
            set
            {
                // A null value throws here, because Clone is called on it.
                _decodeChipProperty = (ChipSM5368DecodeParam)(value.Clone());
            }
        }

        private ScanBoardProperty _scanBdProp = null;
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                if (_scanBdProp == null)
                {
                    return null;
                }
                // Each read pushes the working copy into the board's extended property. If that
                // property is not an SM5368 parameter, the as-cast gives null, CopyTo returns
                // false and the board keeps its old value.
                _decodeChipProperty.CopyTo(_scanBdProp.DecodeChipParamExtendProp as ChipSM5368DecodeParam);
                return _scanBdProp;
            }
            set
            {
                // A null board is ignored, so the previously stored board stays.
                if (value != null)
                {
                    // For another chip type the previous working copy is kept, but the new board
                    // is still stored.
                    if (value.DecodeChipParamExtendProp is ChipSM5368DecodeParam)
                    {
                        ChipSM5368DecodeParam extendProp = value.DecodeChipParamExtendProp as ChipSM5368DecodeParam;
                        _decodeChipProperty = (ChipSM5368DecodeParam)(extendProp.Clone());
                    }
                    _scanBdProp = value;
                }
            }
        }

        public UC_SM5368Decode()
        {
            InitializeComponent();
            // Marks this control as the SM5368 editor for the base class.
            DecodeType = DecodeType.SM5368;
        }

        private void UC_SM5368Decode_Load(object sender, EventArgs e)
        {
            InitUI();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitUI()
        {
            UpdateBlankPattern();
        }

        private void Bt_Send_Click(object sender, EventArgs e)
        {
            SendData();
        }

        /// <summary>
        /// 保存相关参数
        /// </summary>
        public override void SaveDecodeParam()
        {
            SaveBlankPattern();
        }

        private void UpdateBlankPattern()
        {
            // The designer limits the box to 1..16, so the level derived from Registor must fall
            // in that range. The default 40 gives 11.
            numericUpDown_ShadowEliminationVoltage.Value = DecodeChipProperty.ShadowEliminationVoltage;
        }

        /// <summary>
        /// 保存消隐参数值
        /// </summary>
        private void SaveBlankPattern()
        {
            // The box's decimal is cast to a byte level, and the property turns it into the
            // register value; for example, 5 becomes (5 - 1) * 4 = 16.
            DecodeChipProperty.ShadowEliminationVoltage = (byte)numericUpDown_ShadowEliminationVoltage.Value;
        }
        /// <summary>
        /// 发送数组到控制端
        /// </summary>
        private void SendData()
        {
            if (DecodeChipProperty == null) { return; }

            // Pulls the on-screen level into the register first, so the byte sent matches what the
            // user sees.
            SaveBlankPattern();

            byte[] setData = new byte[] { DecodeChipProperty.Registor };

            if (setData != null)
            {
                // Broadcast to every sender, port and scan board at 512/398, the location
                // GetDecodeParamSendList also uses. The completion handler checks this tag to
                // decide whether to show the success message.
                PackageRequestWriteData req = new PackageRequestWriteData(SelectedPortName,
                    254,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    1,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    512,
                    398,
                    0,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetRegConfigData", false, setData, setData.Length, null,
                    new CompletePackageRequestEventHandler(CompleteRequestDealing));
                ServerProxy.SendRequestWriteData(req);
            }
        }
        /// <summary>
        /// 发送完成处理
        /// </summary>
        private void CompleteRequestDealing(Object sender, CompletePackageRequestEventArgs e)
        {
            // The completion can arrive off the UI thread. In that case the else branch re-runs
            // this method through Invoke, so the control's own thread shows the message box.
            if (InvokeRequired == false)
            {
                string dataStr = string.Empty;
                // Success needs a zero ack code and OK results for both communication and packet.
                // Any other outcome shows the error box, whatever the tag.
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == Nova.IO.Port.CommResults.Ok) && (e.Request.PackResult == PackageResults.ok))
                {
                    if (e.Request.Tag == "SetRegConfigData")
                    {
                        // A missing language entry falls back to the built-in text.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out dataStr))
                        {
                            dataStr = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, dataStr, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out dataStr))
                    {
                        dataStr = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, dataStr, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler Handler = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(Handler, new object[] { sender, e });
            }
        }
    }
}
