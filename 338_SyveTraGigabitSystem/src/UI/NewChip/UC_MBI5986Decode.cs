/*
 * Shows a WinForms panel for the MBI5986 short-circuit elimination level and writes the chosen
 * value to hardware. The control keeps its own clone of ChipMBI5986DecodeParam. Assigning
 * ScanBdProp clones the board's parameter into it, and reading ScanBdProp copies the clone's level
 * back into the board's parameter object. On Load the combo box is filled with two modes and set
 * to the stored level, and both SaveDecodeParam and the Send button read the selection back into
 * the clone. Send broadcasts a one-byte register write, and CompleteRequestDealing reports the
 * result in a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Nova.Control;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// Exported through MEF as UC_DecodeMode_Base, so imports of that base type can receive this
    /// panel.
    /// </summary>
    [Export(typeof(UC_DecodeMode_Base))]
    public class UC_MBI5986Decode : UC_DecodeMode_Base
    {

        #region 控件

        private System.Windows.Forms.Label lb_EliminateShortCircuitLevel;
        private ComboBoxWithTooltip cb_EliminateShortCircuitLevel;
        private CrystalButton Bt_Send;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 变量与属性
        private BindingSource _eliminateShortCircuitLevel = new BindingSource();

        ChipMBI5986DecodeParam _decodeChipProperty = new ChipMBI5986DecodeParam();
        /// <summary>
        /// The getter hands out the working copy itself, while the setter stores a clone, so later
        /// edits to the assigned object don't reach this control.
        /// </summary>
        public ChipMBI5986DecodeParam DecodeChipProperty
        {
            get
            {
                return _decodeChipProperty;
            }
            set
            {
                _decodeChipProperty = (ChipMBI5986DecodeParam)value.Clone();
            }
        }

        private ScanBoardProperty _scanBdProp = null;
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // If the board's extended parameter is not a ChipMBI5986DecodeParam, the as-cast
                // gives null, CopyTo returns false and nothing is copied.
                _decodeChipProperty.CopyTo(_scanBdProp.DecodeChipParamExtendProp as ChipMBI5986DecodeParam);
                return _scanBdProp;
            }
            set
            {
                // A null assignment is ignored and the previous board property is kept.
                if (null == value)
                {
                    return;
                }

                // With a parameter of another type the working copy stays as it was, though the
                // board property is still replaced below.
                if (value.DecodeChipParamExtendProp is ChipMBI5986DecodeParam)
                {
                    ChipMBI5986DecodeParam temp = value.DecodeChipParamExtendProp as ChipMBI5986DecodeParam;
                    _decodeChipProperty = (ChipMBI5986DecodeParam)temp.Clone();
                }
                _scanBdProp = value;
            }
        }

        #endregion

        public UC_MBI5986Decode()
        {
            InitializeComponent();
            // Tags the panel with the chip type it edits.
            DecodeType = DecodeType.DecodeType_MBI5986;
        }

        private void UC_MBI5986Decode_Load(object sender, EventArgs e)
        {
            InitUI();
        }

        #region 重载的方法

        /// <summary>
        /// Only pulls the combo selection into the working copy; nothing is sent to the hardware
        /// here.
        /// </summary>
        public override void SaveDecodeParam()
        {
            SaveEliminateShortCircuitLevel();
        }

        #endregion

        #region 初始化界面

        /// <summary>
        /// Display names pair with the level bytes: 模式1 is 0 and 模式2 is 5.
        /// </summary>
        List<ComboBoxDataSet> InitEliminateShortCircuitLevel()
        {
            List<ComboBoxDataSet> tmpComboDataSetCollection = new List<ComboBoxDataSet>()
            {
                new ComboBoxDataSet("模式1", 0),
                new ComboBoxDataSet("模式2", 5)
            };
            return tmpComboDataSetCollection;
        }      

        /// <summary>
        /// Runs only from the Load event, so a ScanBdProp assigned after loading is not shown in
        /// the combo box.
        /// </summary>
        void InitUI()
        {
            List<ComboBoxDataSet> tmpComboDataSetCollection = InitEliminateShortCircuitLevel();
            cb_EliminateShortCircuitLevel.DataSource = InitEliminateShortCircuitLevel();
            cb_EliminateShortCircuitLevel.DisplayMember = "Name";
            cb_EliminateShortCircuitLevel.ValueMember = "Data";
            // Example: a stored level of 5 matches the second entry, while a level such as 3
            // matches nothing and the first entry, level 0, is selected.
            ComboBoxDataSet tempComboData = tmpComboDataSetCollection.Where(x => Convert.ToByte(x.Data) == _decodeChipProperty.EliminateShortCircuitLevel).FirstOrDefault();
            if (null != tempComboData)
            {
                cb_EliminateShortCircuitLevel.SelectedItem = tempComboData;
            }
            else
            {
                cb_EliminateShortCircuitLevel.SelectedIndex = 0;
            }
        }
     
        #endregion

        #region 保存参数值

        void SaveEliminateShortCircuitLevel()
        {
            if (null == _decodeChipProperty)
            {
                return;
            }

            // Converts the selected entry's Data to a byte; for example, 模式2 becomes 5.
            _decodeChipProperty.EliminateShortCircuitLevel = Convert.ToByte(((ComboBoxDataSet)cb_EliminateShortCircuitLevel.SelectedItem).Data);
        }

        #endregion

        #region 界面事件处理

        private void cb_EliminateShortCircuitLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void Bt_Send_Click(object sender, EventArgs e)
        {
            SendData();
        }

        #endregion

        #region 扩展数据下发方法
        /// <summary>
        /// 扩展数据下发
        /// </summary>
        private void SendData()
        {
            if (null == _decodeChipProperty)
            {
                return;
            }

            // Saving first makes the sent byte match what the combo box currently shows.
            SaveEliminateShortCircuitLevel();
            byte[] sendData = new byte[] { _decodeChipProperty.EliminateShortCircuitLevel };

            if (null == sendData)
            {
                return;
            }

            // Broadcasts to all senders, ports and scan boards with the same high address 512 and
            // low address 398 as GetDecodeParamSendList. The tag string must equal the one
            // CompleteRequestDealing checks.
            PackageRequestWriteData sendRequest = new PackageRequestWriteData(SelectedPortName,
                                                                              254,
                                                                              SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                              1,
                                                                              SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                              SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                              512,
                                                                              (512 - 114),
                                                                              0,
                                                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                              "SetRegConfigData",
                                                                              false,
                                                                              sendData,
                                                                              sendData.Length,
                                                                              null,
                                                                              CompleteRequestDealing);
            ServerProxy.SendRequestWriteData(sendRequest);
        }

        /// <summary>
        /// 接收串口的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            if (InvokeRequired)
            {
                // The callback can arrive off the UI thread, so it is re-run through Invoke and
                // the message boxes are shown from the control's thread.
                CompletePackageRequestEventHandler CompleteRequestHandler = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(CompleteRequestHandler, new object[] { sender, e });
            }
            else
            {
                string tipMsg = string.Empty;
                // Success needs all three: ack code 0, communication result Ok and package result
                // ok; anything else counts as failure.
                if ((e.Request.AckCode == 0) &&
                    (e.Request.CommResult == Nova.IO.Port.CommResults.Ok) &&
                    (e.Request.PackResult == PackageResults.ok))
                {
                    // Only requests tagged SetRegConfigData show a success box, while the failure
                    // box shows for any tag.
                    if (e.Request.Tag == "SetRegConfigData")
                    {
                        // Falls back to built-in text when the language table has no entry.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out tipMsg))
                        {
                            tipMsg = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, tipMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Correct);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out tipMsg))
                    {
                        tipMsg = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, tipMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }

            }
        }
        #endregion

        #region 释放对象

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Lays out the label, the drop-down-only combo box and the Send button. Load is hooked to
        /// InitUI through UC_MBI5986Decode_Load, and Click is hooked to SendData through
        /// Bt_Send_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_EliminateShortCircuitLevel = new System.Windows.Forms.Label();
            this.cb_EliminateShortCircuitLevel = new ComboBoxWithTooltip();
            this.Bt_Send = new CrystalButton();
            this.SuspendLayout();
            // 
            // lb_EliminateShortCircuitLevel
            // 
            this.lb_EliminateShortCircuitLevel.Location = new System.Drawing.Point(27, 14);
            this.lb_EliminateShortCircuitLevel.Name = "lb_EliminateShortCircuitLevel";
            this.lb_EliminateShortCircuitLevel.Size = new System.Drawing.Size(120, 20);
            this.lb_EliminateShortCircuitLevel.TabIndex = 6;
            this.lb_EliminateShortCircuitLevel.Text = "消短路毛毛虫等級：";
            this.lb_EliminateShortCircuitLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_EliminateShortCircuitLevel
            // 
            this.cb_EliminateShortCircuitLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_EliminateShortCircuitLevel.FormattingEnabled = true;
            this.cb_EliminateShortCircuitLevel.Location = new System.Drawing.Point(208, 14);
            this.cb_EliminateShortCircuitLevel.Name = "cb_EliminateShortCircuitLevel";
            this.cb_EliminateShortCircuitLevel.Size = new System.Drawing.Size(125, 20);
            this.cb_EliminateShortCircuitLevel.TabIndex = 305;
            this.cb_EliminateShortCircuitLevel.SelectedIndexChanged += new System.EventHandler(this.cb_EliminateShortCircuitLevel_SelectedIndexChanged);
            // 
            // Bt_Send
            // 
            this.Bt_Send.AutoEllipsis = true;
            this.Bt_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.Bt_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.Bt_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.Bt_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.Bt_Send.ButtonCornorRadius = 5;
            this.Bt_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.Bt_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.Bt_Send.ForeColor = System.Drawing.Color.Black;
            this.Bt_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Bt_Send.IsButtonFoucs = false;
            this.Bt_Send.Location = new System.Drawing.Point(325, 183);
            this.Bt_Send.Name = "Bt_Send";
            this.Bt_Send.Size = new System.Drawing.Size(83, 30);
            this.Bt_Send.TabIndex = 306;
            this.Bt_Send.Text = "发送";
            this.Bt_Send.Transparency = 50;
            this.Bt_Send.UseVisualStyleBackColor = false;
            this.Bt_Send.Click += new System.EventHandler(this.Bt_Send_Click);
            // 
            // UC_MBI5986Decode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Bt_Send);
            this.Controls.Add(this.cb_EliminateShortCircuitLevel);
            this.Controls.Add(this.lb_EliminateShortCircuitLevel);
            this.Name = "UC_MBI5986Decode";
            this.Size = new System.Drawing.Size(426, 230);
            this.Load += new System.EventHandler(this.UC_MBI5986Decode_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
