/*
 * A chip-extension panel, exported through MEF as a UC_ChipExtendBase, that edits red, green and
 * blue current gains for a scan board's chip settings and writes them to hardware. The ScanBdProp
 * setter adopts the incoming chip property object when it has the expected type. Loading the
 * control pushes those gains into the gain editor, and SaveDataParam reads them back and copies
 * them into the scan board property. Clicking send reads the editor, packs the first register
 * group and issues a write request. Its completion callback reports success or failure on the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Nova.Control;
using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ProtocolEnum;


namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_UCS5603Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Holds the gains being edited. Once the setter receives a matching chip property, this is
        /// the same object as that scan board's ChipPropey.
        /// </summary>
        private ChipUCS5603RGBVExtendProperty _extendProperty = new ChipUCS5603RGBVExtendProperty();
     
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Re-attached on every read, so callers always get the edited gains, even if the
                // scan board property arrived with a different chip property type.
                _scanBoardProperty.ChipPropey = _extendProperty;
                return _scanBoardProperty;
            }
            set
            {
                // For any other ChipPropey type the current _extendProperty is kept, but the scan
                // board property below is still replaced.
                if (value.ChipPropey is ChipUCS5603RGBVExtendProperty)
                {
                    ChipUCS5603RGBVExtendProperty extendProperty = (value.ChipPropey as ChipUCS5603RGBVExtendProperty);
                    _extendProperty = extendProperty;
                    _extendProperty.UpdateParamer(value);
                }
                _scanBoardProperty = value;

            }
        }

        bool _isClick = false;

        public UC_UCS5603Extend() : base()
        {
            InitializeComponent();
            ChipType = ChipType.UCS5803RGB;
        }
        #region "事件" 

        public override void SaveDataParam()
        {
            // The editor is read first so that UpdateParamer and CopyTo work with the user's
            // latest gains, not the ones loaded earlier.
            SaveCurrentGain(_extendProperty);
            _extendProperty.UpdateParamer(_scanBoardProperty);
            _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipUCS5603RGBVExtendProperty);


        }


        private void UC_UCS5603Extend_Load(object sender, EventArgs e)
        {
            // Shows whatever property ScanBdProp set before the control loaded, or the default
            // instance if none was set.
            UpdateCurrentGain(_extendProperty);
 

        }

        

        private void UpdateCurrentGain(ChipUCS5603RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null) return;

            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        private void SaveCurrentGain(ChipUCS5603RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null) return;

            int redGain, greenGain, blueGain;
            // The editor returns the three gains as ints through out parameters, and they are
            // stored unchanged.
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            extendProperty.RedGain = redGain;
            extendProperty.GreenGain = greenGain;
            extendProperty.BlueGain = blueGain;
        }


        #endregion


        #region "发送扩展数据"



        #region  "发送修改后的数据到硬件"
        private void SendDataToHW()
        {
            // Reading the editor here means the bytes sent match the screen even when
            // SaveDataParam has not run.
            SaveCurrentGain(_extendProperty);
            byte[] sendData = _extendProperty.GetFirstGroupBytes();
            // The tag "FirstGroupData" is what lets CompleteRequestSendExtendData recognise this
            // write and show its success message.
            SendRegDataToHW(0x0200008Du, sendData, "FirstGroupData");
     
        }

        # region "发送命令以及相应命令的处理，收到请求命令"
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit register address into two 16-bit halves; for 0x0200008D that is
            // high 0x0200 and low 0x008D.
            UInt16 addrHigh16Bit = ((UInt16)(dataAddr >> 16));
            UInt16 addrLow16Bit = ((UInt16)(dataAddr & 0xFFFFu));
            PackageRequestWriteData pkgWriteRegData = new PackageRequestWriteData(
                                                                    SelectedPortName,
                                                                    0xFE,
                                                                    0xFF,
                                                                    1,
                                                                    0xFF,
                                                                    0xFFFF,
                                                                    addrHigh16Bit,
                                                                    addrLow16Bit,
                                                                    0,
                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                    strTag,
                                                                    false,
                                                                    data,
                                                                    data.Length,
                                                                    null,
                                                                    CompleteRequestSendExtendData);
            // Returns without waiting for the result, which arrives later through
            // CompleteRequestSendExtendData.
            ServerProxy.SendRequestWriteData(pkgWriteRegData);

        }

        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion may arrive on a non-UI thread; in that case the else branch re-runs
            // this handler on the UI thread through Invoke before any message box is shown.
            if (!InvokeRequired)
            {
                //收到了返回命令包，返回包情况分为三种：硬件收到但入错误提示；硬件正确
                //收到，返回数据；发生错误
                string tipInfo = string.Empty;
                // All three checks must pass; any failure shows the warning whatever the tag,
                // while success shows a message only for the FirstGroupData tag.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Success && e.Request.PackResult == Nova.Message.Common.PackageResults.ok)
                {

                    if (e.Request.Tag == "FirstGroupData")
                    {
                        // Falls back to the built-in text when the language table has no entry for
                        // the key.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out tipInfo))
                        {
                            tipInfo = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, tipInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }


                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out tipInfo))
                    {
                        tipInfo = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, tipInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                }

            }
            else
            {
                CompletePackageRequestEventHandler callback = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(callback, new object[] { sender, e });
            }
        }
        #endregion

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendDataToHW();
          
        }
        #endregion

        #endregion

    }
}
