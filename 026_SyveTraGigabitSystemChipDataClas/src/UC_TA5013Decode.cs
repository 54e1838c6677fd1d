/*
 * A Windows Forms control that edits the TA5013 shadow-elimination level with a numeric spinner
 * and can write it straight to the hardware. It keeps its own cloned ChipTA5013DecodeParam, loads
 * the spinner from it on Load, and writes the spinner back before a send or when SaveDecodeParam
 * is called. ScanBdProp links that copy to a scan board: setting it clones the board's parameter
 * in, and reading it copies the edited parameter back out. A send broadcasts a one-byte register
 * write and reports the outcome in a message box on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Windows.Forms;
using Nova.Message.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_DecodeMode_Base))]
    public partial class UC_TA5013Decode : UC_DecodeMode_Base
    {
        /// <summary>
        /// 专用数据源
        /// </summary>
        private BindingSource _eliminateShortCircuitLevel = new BindingSource();

        private ChipTA5013DecodeParam _decodeChipProperty = new ChipTA5013DecodeParam();

        /// <summary>
        /// 属性
        /// </summary>
        public ChipTA5013DecodeParam DecodeChipProperty
        {
            get { return _decodeChipProperty; }
            // The setter stores a clone, so later edits made in this control do not change the
            // caller's object.
            set { _decodeChipProperty = (ChipTA5013DecodeParam)value.Clone(); }
        }

        /// <summary>
        /// 扫描板对象，作为该控件数据容器，双向实时交换数据
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;

        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Reading this property is what pushes the control's edits into the board's
                // parameter. CopyTo writes nothing when that parameter is not a
                // ChipTA5013DecodeParam.
                _decodeChipProperty.CopyTo(_scanBdProp.DecodeChipParamExtendProp as ChipTA5013DecodeParam);
                return _scanBdProp;
            }
            set
            {
                if (value != null)
                {
                    // A null board is ignored. A board that carries another chip's parameter is
                    // still stored, but the control keeps its current parameter.
                    if (value.DecodeChipParamExtendProp is ChipTA5013DecodeParam)
                    {
                        ChipTA5013DecodeParam chipParam = value.DecodeChipParamExtendProp as ChipTA5013DecodeParam;
                        _decodeChipProperty = (ChipTA5013DecodeParam)chipParam.Clone();
                    }
                    _scanBdProp = value;
                }
            }
        }

        public UC_TA5013Decode()
        {
            InitializeComponent();
            DecodeType = DecodeType.CHIP_TA5013;
        }

        private void UC_TA5013Decode_Load(object sender, EventArgs e)
        {
            InitUI();
        }

        private void InitUI()
        {
            InitDataParam();
        }

        private void Bt_Send_Click(object sender, EventArgs e)
        {
            SendData();
        }

        public override void SaveDecodeParam()
        {
            SaveDataParam();
        }

        private void SendData()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }
            // The spinner is saved first so the byte sent matches what is shown. For example,
            // spinner 3 sends 0x0A.
            SaveDataParam();

            byte[] data = new byte[]
            {
                _decodeChipProperty.Registor
            };

            if (data != null)
            {
                // This is a broadcast write of the one-byte payload to 0x0200/398, the same
                // location the parameter class uses. The "SetRegConfigData" tag is what
                // CompleteRequestDealing checks before it shows the success message.
                PackageRequestWriteData sendRequestWrite = new PackageRequestWriteData(SelectedPortName,
                                            254,
                                            SystemAddress.SENDER_BROADCAST_ADDRESS,
                                            0x01,
                                            SystemAddress.PORT_BROADCAST_ADDRESS,
                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                            0x0200,
                                            398, //0x018E
                                            0x00,
                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                            "SetRegConfigData",
                                            false,
                                            data,
                                            data.Length,
                                            null,
                                            CompleteRequestDealing
                                            );
                ServerProxy.SendRequestWriteData(sendRequestWrite);
            }
        }

        /// <summary>
        /// 发送请求处理完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // When called off the UI thread, the handler re-invokes itself through Invoke, so the
            // message boxes are only shown from the UI thread.
            if (!this.InvokeRequired)
            {
                string text = string.Empty;
                // Success needs a zero ack code, a successful communication result and an ok
                // package result; anything else shows the failure message. In both cases the
                // localized text falls back to a built-in string when the lookup fails.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Success && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetRegConfigData")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out text))
                        { text = "发送成功！"; }

                        CustomMessageBox.ShowCustomMessageBox(ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Info);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out text))
                    { text = "发送失败！"; }

                    CustomMessageBox.ShowCustomMessageBox(ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(handler, sender, e);
            }
        }

        /// <summary>
        /// 初始化数据参数
        /// </summary>
        public void InitDataParam()
        {
            // The spinner accepts 1 to 8, which matches register bytes 8 to 15. This runs only on
            // Load or when called directly, so a later ScanBdProp assignment is not shown until
            // then.
            numUD_ShadowEliminationPotentialLevel.Value = _decodeChipProperty.ShadowEliminationPotentialLevel;
        }

        /// <summary>
        /// 保存数据参数
        /// </summary>
        private void SaveDataParam()
        {
            // Writing the level also updates Registor, since the level is stored as level + 7.
            _decodeChipProperty.ShadowEliminationPotentialLevel = (int)numUD_ShadowEliminationPotentialLevel.Value;
        }
    }
}
