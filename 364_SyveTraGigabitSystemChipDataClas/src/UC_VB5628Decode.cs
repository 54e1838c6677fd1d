/*
 * Provides the VB5628 editing panel, exported through MEF as a UC_DecodeMode_Base. Assigning
 * ScanBdProp clones the board's chip parameters into a private copy, the Load handler shows that
 * copy's level, and reading ScanBdProp copies the edited values back into the board's extension
 * object. The send button writes the level plus 7 to a single register. SendRegDataToHW splits the
 * register address into two 16-bit halves and queues an asynchronous write, and
 * CompleteRequestDealing reports the outcome on the UI thread.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using Nova.Message.Common;
using Nova.Windows.Forms;
using Nova.IO.Port;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// VB5628解码芯片UI界面
    /// </summary>
    [Export(typeof(UC_DecodeMode_Base))]
    public partial class UC_VB5628Decode : UC_DecodeMode_Base
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_VB5628Decode()
        {
            InitializeComponent();

            // Records the chip type on the base control so this panel is associated with the
            // VB5628 decoder.
            DecodeType = DecodeType.ChipVB5628;
        }

        #region 属性
        /// <summary>
        /// Starts as a fresh parameter object so the property has a value even before a scan board
        /// is assigned.
        /// </summary>
        ChipVB5628DecodeParam _decodeChipProperty = new ChipVB5628DecodeParam();
        /// <summary>
        /// 解码芯片参数
        /// </summary>
        public ChipVB5628DecodeParam DecodeChipProperty
        {
            get
            {
                return _decodeChipProperty;
            }
            set
            {
                // Stores a clone, so later edits in this control do not change the object the
                // caller passed in.
                _decodeChipProperty = (ChipVB5628DecodeParam)value.Clone();
            }
        }

        ScanBoardProperty _scanBdProp = null;
        /// <summary>
        /// 扫描板参数
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Pushes the current edits into the board's own extension object before returning
                // it; if that object is not a VB5628 parameter, CopyTo returns false and nothing
                // is copied.
                DecodeChipProperty.CopyTo(_scanBdProp.DecodeChipParamExtendProp as ChipVB5628DecodeParam);
                return _scanBdProp;
            }
            set
            {
                if (null == value) return;

                // Adopts the board's values only when its extension object is a VB5628 parameter;
                // otherwise the current values are kept, but the board is still stored.
                if (value.DecodeChipParamExtendProp is ChipVB5628DecodeParam)
                {
                    ChipVB5628DecodeParam decodeChipParamEtendProp = value.DecodeChipParamExtendProp as ChipVB5628DecodeParam;
                    DecodeChipProperty = (ChipVB5628DecodeParam)decodeChipParamEtendProp.Clone();
                }
                _scanBdProp = value;
            }
        }
        #endregion

        #region 函数

        /// <summary>
        /// 保存解码参数
        /// </summary>
        public override void SaveDecodeParam()
        {
        }


        /// <summary>
        /// 界面装载事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">时间参数</param>
        private void UC_VB5628Decode_Load(object sender, System.EventArgs e)
        {
            //获取对应的解码参数
            numericUpDown_EliminateShadowElectricPotentialLevel.Value = DecodeChipProperty.EliminateShadowElectricPotentialLevel;
        }

        /// <summary>
        /// 发送按钮事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void Bt_Send_Click(object sender, System.EventArgs e)
        {
            // The numeric control is limited to 1–16, so the decimal always fits in a byte.
            DecodeChipProperty.EliminateShadowElectricPotentialLevel = (byte)numericUpDown_EliminateShadowElectricPotentialLevel.Value;
            // Uses the same offset of 7 as ToArray, so level 16 is sent as 23.
            byte data = (byte)(DecodeChipProperty.EliminateShadowElectricPotentialLevel + 7);

            // The tag is returned in the completion callback, where it selects the success
            // message.
            SendRegDataToHW(0x0200018E, new byte[] { data }, "SendDecodeData");
        }
        /// <summary>
        /// 发送寄存器的数据消息体
        /// </summary>
        /// <param name="dataAddr">发送的寄存器地址</param>
        /// <param name="data">要写的数据</param>
        /// <param name="strTag">标记字符</param>
        public virtual void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            //发送的地址转换
            ushort command1 = (ushort)(dataAddr >> 16);
            // For example, 0x0200018E is split into command1 0x0200 and command4 0x018E.
            ushort command4 = (ushort)(dataAddr);

            //发送数据包
            PackageRequestWriteData writeRequest = new PackageRequestWriteData(SelectedPortName,
                                                                        0xfe,
                                                                        0xff,
                                                                        1,
                                                                        0xff,
                                                                        0xffff,
                                                                        command1,
                                                                        command4,
                                                                        0,
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                        strTag,
                                                                        false,
                                                                        data,
                                                                        data.Length,
                                                                        null,
                                                                        CompleteRequestDealing);
            // The call does not wait for the result, which is delivered later to
            // CompleteRequestDealing.
            ServerProxy.SendRequestWriteData(writeRequest);
        }

        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion may arrive on a worker thread; in that case the else branch re-enters
            // this method on the UI thread before any message box is shown.
            if (!InvokeRequired)
            {
                string strShow = string.Empty;
                // Success requires all three checks to pass: an ack code of 0, an OK communication
                // result and an ok package result.
                if (e.Request.AckCode == 0 &&
                        e.Request.CommResult == CommResults.OK &&
                        e.Request.PackResult == Nova.Message.Common.PackageResults.ok)
                {
                    // A successful request with any other tag shows no message at all.
                    if (e.Request.Tag == "SendDecodeData")
                    {
                        // Looks up the localized text and falls back to the built-in literal when
                        // the key is missing.
                        if (!CustomTransform.GetLanguageString("SendDecodeDataSuccessd", LanguageTable, out strShow))
                        {
                            strShow = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strShow, "", MessageBoxButtons.OK, MessageBoxIconType.Normal);
                    }
                }
                else
                {
                    // Any failure shows the error message, whatever the request's tag.
                    if (!CustomTransform.GetLanguageString("SendDecodeDataFault", LanguageTable, out strShow))
                    {
                        strShow = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strShow, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    return;
                }
            }
            else
            {
                CompletePackageRequestEventHandler callback = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                // Control.Invoke blocks the calling thread until this handler, including the modal
                // message box, has finished on the UI thread.
                this.Invoke(callback, new object[] { sender, e });
            }
        }
        #endregion
    }
}
