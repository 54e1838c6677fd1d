/*
 * A WinForms control, exported through MEF, that edits FM7519 decode parameters on a private clone
 * of ChipFM7519DecodeParam. Setting ScanBdProp clones the board's extended parameters when they
 * are FM7519, and reading ScanBdProp copies the edited values back into them. On Load, InitUI
 * fills the two combo boxes and the checkbox from the register bits, and SaveDecodeParam writes
 * the control values back into those bits. The send button saves first, then broadcasts the
 * register byte to address 512/398 through ServerProxy. CompleteRequestDealing reports the outcome
 * on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using Nova.Control;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_DecodeMode_Base))]
    public partial class UC_FM7519Decode : UC_DecodeMode_Base
    {
        #region 私有变量

        /// <summary>
        ///  扫描板数据类
        /// </summary>
        private ChipFM7519DecodeParam _decodeChipProperty = new ChipFM7519DecodeParam();

        /// <summary>
        /// InitializeComponent in the designer part creates this button and wires its Click to
        /// crystalButton_SewndData_Click.
        /// </summary>
        private CrystalButton crystalButton_SewndData;

        /// <summary>
        /// 扫描板对象类
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;
        #endregion

        #region 属性

        /// <summary>
        /// 解码芯片类属性
        /// </summary>
        public ChipFM7519DecodeParam DecodeChipProperty
        {
            get
            {
                return _decodeChipProperty;
            }
            set
            {
                // A clone is stored, so edits in this control leave the caller's object alone; a
                // null value throws at Clone.
                _decodeChipProperty = (ChipFM7519DecodeParam)value.Clone();

            }
        }

        /// <summary>
        /// 扫描板数据类属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Current edits are pushed into the board object before it is returned. If the
                // board's extended parameters are not FM7519, the as-cast gives null, CopyTo
                // returns false, and the board stays unchanged. A null _scanBdProp makes this line
                // throw, so the setter must have been given a board first.
                this._decodeChipProperty.CopyTo(this._scanBdProp.DecodeChipParamExtendProp as ChipFM7519DecodeParam);
                return this._scanBdProp;
            }
            set
            {
                // A null board is ignored, and the previous board and parameters are kept.
                if (value != null)
                {
                    // For another chip type the control keeps its previous parameters but still
                    // adopts the board.
                    if (value.DecodeChipParamExtendProp is ChipFM7519DecodeParam)
                    {
                        ChipFM7519DecodeParam source = value.DecodeChipParamExtendProp as ChipFM7519DecodeParam;
                        _decodeChipProperty = (ChipFM7519DecodeParam)source.Clone();
                    }

                    this._scanBdProp = value;
                }
            }
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_FM7519Decode()
        {
            InitializeComponent();
            base.DecodeType = DecodeType.DECODE_FM7519;
        }

        #endregion

        #region function

        /// <summary>
        /// 页面加载函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_FM7519Decode_Load(object sender, EventArgs e)
        {
            // The controls are filled only here, so parameters set after Load do not show until
            // InitUI runs again.
            InitUI();
        }

        /// <summary>
        /// 保存控件中的值
        /// </summary>
        public override void SaveDecodeParam()
        {
            if (_decodeChipProperty != null)
            {
                _decodeChipProperty.ShadowEliminationEnhancedEnable = this.checkBox_ShadowEliminationEnhanced.Checked;
                // This expects InitUI to have filled and selected both combo boxes; a null
                // SelectedItem would throw when its Data is read.
                _decodeChipProperty.BlankVoltage = Convert.ToByte(((ComboBoxDataSet)comboBox_EliminationVoltage.SelectedItem).Data);
                _decodeChipProperty.BlankMoudle = Convert.ToByte(((ComboBoxDataSet)comboBox_BlankMoudle.SelectedItem).Data);
            }
        }

        #region 初始化函数
        /// <summary>
        /// 初始化数据集合
        /// </summary>
        private List<ComboBoxDataSet> InitBlankVoltageList()
        {
            var blankVoltageList = new List<ComboBoxDataSet>();

            // The Data values 0–7 cover every 3-bit BlankVoltage, so any register value finds a
            // matching entry.
            blankVoltageList.Add(new ComboBoxDataSet("1.00V", 0));
            blankVoltageList.Add(new ComboBoxDataSet("1.30V", 1));
            blankVoltageList.Add(new ComboBoxDataSet("1.55V", 2));
            blankVoltageList.Add(new ComboBoxDataSet("1.70V", 3));
            blankVoltageList.Add(new ComboBoxDataSet("1.85V", 4));
            blankVoltageList.Add(new ComboBoxDataSet("2.10V", 5));
            blankVoltageList.Add(new ComboBoxDataSet("2.35V", 6));
            blankVoltageList.Add(new ComboBoxDataSet("2.55V", 7));

            return blankVoltageList;
        }


        /// <summary>
        /// 初始化数据集合
        /// </summary>
        private List<ComboBoxDataSet> InitBlankMoudleList()
        {
            var blankMoudleList = new List<ComboBoxDataSet>();

            // The labels 0–4 map to the raw values 0, 1, 2, 4 and 7. For example, label "3" stores
            // 4, which sets bits 6–4 to 100. The register values 3, 5 and 6 have no entry.
            blankMoudleList.Add(new ComboBoxDataSet("0", 0));
            blankMoudleList.Add(new ComboBoxDataSet("1", 1));
            blankMoudleList.Add(new ComboBoxDataSet("2", 2));
            blankMoudleList.Add(new ComboBoxDataSet("3", 4));
            blankMoudleList.Add(new ComboBoxDataSet("4", 7));

            return blankMoudleList;
        }



        /// <summary>
        /// 函数功能：
        /// 初始化界面
        /// </summary>
        private void InitUI()
        {
            var blankVoltageList = InitBlankVoltageList();
            comboBox_EliminationVoltage.DataSource = blankVoltageList;
            comboBox_EliminationVoltage.DisplayMember = "Name";
            comboBox_EliminationVoltage.ValueMember = "Data";

            // The entry is matched by its Data value against the current bit field, and the first
            // entry is used when nothing matches.
            var blankVoltageItem = blankVoltageList.Where(x => Convert.ToByte(x.Data) == _decodeChipProperty.BlankVoltage).FirstOrDefault();
            if (blankVoltageItem != null)
            {
                comboBox_EliminationVoltage.SelectedItem = blankVoltageItem;
            }
            else
            {
                comboBox_EliminationVoltage.SelectedIndex = 0;
            }

            checkBox_ShadowEliminationEnhanced.Checked = _decodeChipProperty.ShadowEliminationEnhancedEnable;

            List<ComboBoxDataSet> blankMoudleList = InitBlankMoudleList();
            comboBox_BlankMoudle.DataSource = blankMoudleList;
            comboBox_BlankMoudle.DisplayMember = "Name";
            comboBox_BlankMoudle.ValueMember = "Data";

            // A BlankMoudle of 5 finds no entry, so the first entry (value 0) is selected, and the
            // next save writes 0 into bits 6–4.
            var blankMoudleItem = blankMoudleList.Where(x => Convert.ToByte(x.Data) == _decodeChipProperty.BlankMoudle).FirstOrDefault();
            if (blankMoudleItem != null)
            {
                comboBox_BlankMoudle.SelectedItem = blankMoudleItem;
            }
            else
            {
                comboBox_BlankMoudle.SelectedIndex = 0;
            }
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendData();
        }
        #endregion 初始化函数

        #region 发送设置数据
        private void SendData()
        {
            if (null == _decodeChipProperty)
            {
                return;
            }

            // Saving first makes the byte sent below reflect what the controls show.
            SaveDecodeParam();

            // The whole register is sent, with bit 7 kept as it was loaded.
            byte[] data = new byte[] { _decodeChipProperty.Registor };

            if (data != null)
            {
                // The request broadcasts to every sender, port and scan board at register 512/398,
                // the same address GetDecodeParamSendList uses. Its tag, "SetRegConfigData", is
                // what CompleteRequestDealing checks to show the success message.
                PackageRequestWriteData request = new PackageRequestWriteData(
                base.SelectedPortName,
                254,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                1,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                512,
                398,
                (byte)PackageLen.PACKAGE_LEN_0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetRegConfigData",
                false,
                data,
                data.Length,
                null,
                new CompletePackageRequestEventHandler(CompleteRequestDealing));

                // The result comes back through CompleteRequestDealing, which may run on a thread
                // other than the UI thread.
                base.ServerProxy.SendRequestWriteData(request);
            }
        }


        /// <summary>
        /// 函数功能：
        /// 处理写命令完成响应消息
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">写命令完成响应事件参数对象</param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // When called off the UI thread, the handler re-invokes itself on the UI thread, where
            // this branch runs and the message box can be shown.
            if (this.InvokeRequired == false)
            {
                string text = string.Empty;
                // Success needs ack code 0 together with OK communication and package results;
                // anything else shows the failure message, whatever the tag.
                if ((e.Request.AckCode == 0) &&
                    (e.Request.CommResult == CommResults.Ok) &&
                    (e.Request.PackResult == PackageResults.ok))
                {
                    if (e.Request.Tag == "SetRegConfigData")
                    {
                        // The text comes from LanguageTable, with a fixed Chinese string used when
                        // the key is missing.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out text))
                        {
                            text = "发送成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(base.ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out text))
                    {
                        text = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Warn);
                }
            }
            else
            {
                CompletePackageRequestEventHandler completeDealing = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                base.Invoke(completeDealing, new object[] { sender, e });
            }
        }
        #endregion 发送设置数据

        #endregion
    }
}
