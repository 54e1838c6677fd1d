/*
 * Windows Forms panel for editing and sending the HX6158H shadow-elimination settings. It keeps
 * its own ChipHX6158HDecodeParam. ScanBdProp and DecodeChipProperty copy values into that object,
 * the level combo box is data-bound to it, and the enhancement check box reaches it only through
 * SaveParam. Reading ScanBdProp copies the panel's values back into the board's parameter object.
 * The send button saves the controls, encodes the same byte as the parameter class, broadcasts it
 * as a write to register 512/398, and shows a success or failure message when the request
 * completes.
 */
using Nova.Control;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UI.NewChip.UC_DecodeMode_Base))]
    public partial class UC_HX6158HDecode : UI.NewChip.UC_DecodeMode_Base
    {
        public UC_HX6158HDecode():base()
        {
            // The controls must exist before the combo box is filled and bound below.
            InitializeComponent();

            DecodeType = DecodeType.HX6158H;
            InitialGhostEliminationLevel();
        }

        #region 公有属性
        public ChipHX6158HDecodeParam DecodeChipProperty
        {
            set
            {
                // The panel copies the values into its own object, so edits made here do not reach
                // the caller's object until they are read back through ScanBdProp.
                value.CopyTo(_decodeChipProperty);
            }
            // Returns the panel's own object, so any change made through it alters what the panel
            // shows and sends.
            get
            {
                return _decodeChipProperty;
            }
        }

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            set
            {
                // A null board is ignored and the previous one is kept. If the board's extension
                // belongs to another chip type, only the reference is stored and the panel keeps
                // its current values.
                if (value != null)
                {
                    if (value.DecodeChipParamExtendProp is ChipHX6158HDecodeParam)
                    {
                        ChipHX6158HDecodeParam param = value.DecodeChipParamExtendProp as ChipHX6158HDecodeParam;
                        param.CopyTo(_decodeChipProperty);
                    }

                    _scanBdProp = value;
                }
            }
            get
            {
                // Copies the panel's values into the board's parameter object before returning the
                // board, so a non-null board must have been set first. If the extension is not a
                // ChipHX6158HDecodeParam, the cast yields null, CopyTo returns false and nothing
                // is written.
                _decodeChipProperty.CopyTo(_scanBdProp.DecodeChipParamExtendProp as ChipHX6158HDecodeParam);
                return _scanBdProp;
            }
        }

        /// <summary>
        /// Gets or sets the language table.
        /// </summary>
        /// <value>The language table.</value>
        public Hashtable LanguageTable
        {
            // The send-completion handler looks up its message texts here; when a lookup fails,
            // built-in Chinese text is shown instead.
            get { return _languageTable; }
            set { _languageTable = value; }
        }

        /// <summary>
        /// Gets or sets the name of the language file, 其文件与主程序语言目录一致，方便统一管理
        /// </summary>
        /// <value>The name of the language file.</value>
        public  string LanguageFileName
        {
            get { return _languageFileName; }
            set { _languageFileName = value; }
        }

        /// <summary>
        /// 下位机语言名称,以便能获得对应的语言文字
        /// </summary>
        public  string ProxyLangName
        {
            get { return _proxyLangName; }
            set { _proxyLangName = value; }
        }

        public FontAdjuster FontAdjuster
        {
            get { return _fontAdjuster; }
            set { _fontAdjuster = value; }
        }
        #endregion

        #region 私有变量

        //消影电位
        BindingSource _ghostEliminationLevel = new BindingSource();
        System.Collections.Generic.List<GhostEliminationLevelMapTable> _eliminationVoltageMapTableList = new System.Collections.Generic.List<GhostEliminationLevelMapTable>();

        /// <summary>
        /// The panel's working copy. The combo box binding reads and writes it, and every save and
        /// send goes through it.
        /// </summary>
        ChipHX6158HDecodeParam _decodeChipProperty = new ChipHX6158HDecodeParam();

        ScanBoardProperty _scanBdProp = null;
        Hashtable _languageTable = null;
        string _languageFileName = string.Empty;        
        string _proxyLangName = string.Empty;        
        FontAdjuster _fontAdjuster = new FontAdjuster();
        #endregion

        #region 界面事件处理
        private void UC_MBI5981Decode_Load(object sender, EventArgs e)
        {
            UpdateUIShow();
        }

        /// <summary>
        /// 显示内容
        /// </summary>
        private void UpdateUIShow()
        {
            if (comboBox_ShadowEliminationPotentialLevel.Items == null || _decodeChipProperty == null)
                return;

            try
            {
                // Levels 1..8 are selected by value. Any other level, such as 0, falls back to the
                // first item, which through the binding writes level 1 into the working copy. Any
                // exception is swallowed and the controls are left as they were.
                if ((_decodeChipProperty.ShadowEliminationPotentialLevel >= 1)
                    && (_decodeChipProperty.ShadowEliminationPotentialLevel <= 8))
                {
                    comboBox_ShadowEliminationPotentialLevel.SelectedValue = _decodeChipProperty.ShadowEliminationPotentialLevel;
                }
                else
                {
                    comboBox_ShadowEliminationPotentialLevel.SelectedIndex = 0;
                }

                // The check box has no binding, so it is set here by hand and read back only in
                // SaveParam.
                checkBox_ShadowEliminationEnhanced.Checked = _decodeChipProperty.ShadowEliminationEnhancedEnable;
            }
            catch { }
        }

        /// <summary>
        /// 消影电位
        /// </summary>
        private void InitialGhostEliminationLevel()
        {
            ComboBoxDataSet value = null;
            // The items carry byte values 1 to 8, matching the byte-typed level property and the
            // unboxing cast in SaveParam.
            for (int i = 1; i <= 8; i++)
            {
                value = new ComboBoxDataSet(i.ToString(), (byte)i);
                _ghostEliminationLevel.Add(value);
            }

            comboBox_ShadowEliminationPotentialLevel.DisplayMember = "Name";
            comboBox_ShadowEliminationPotentialLevel.ValueMember = "Data";
            comboBox_ShadowEliminationPotentialLevel.DataSource = _ghostEliminationLevel;

            // With OnPropertyChanged, a new selection is written to the working copy as soon as it
            // changes rather than when the control is validated.
            Binding bindItemObjectUsed = new Binding("SelectedValue", _decodeChipProperty, "ShadowEliminationPotentialLevel", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_ShadowEliminationPotentialLevel.DataBindings.Add(bindItemObjectUsed);
        }
        #endregion

        #region  public 方法
        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveParam()
        {
            if (_decodeChipProperty != null)
            {
                // The cast unboxes the selected item's byte value; if nothing is selected,
                // SelectedValue is null and the cast throws.
                _decodeChipProperty.ShadowEliminationPotentialLevel = (byte)comboBox_ShadowEliminationPotentialLevel.SelectedValue;
                _decodeChipProperty.ShadowEliminationEnhancedEnable = checkBox_ShadowEliminationEnhanced.Checked;
            }
        }

        /// <summary>
        /// 解码参数保存
        /// </summary>
        public override void SaveDecodeParam()
        {
            // Public entry point the host calls to commit the controls into the working copy, for
            // example before reading ScanBdProp.
            SaveParam();
        }
        #endregion

        #region private 下发数据

        /// <summary>
        /// 下发
        /// </summary>
        private void SendToHW()
        {
            // With no working copy, no selected port or no proxy, the click does nothing and shows
            // no message.
            if (_decodeChipProperty == null || string.IsNullOrEmpty(SelectedPortName) || ServerProxy == null)
                return;

            // Saving first makes the sent byte match the controls, including the unbound check
            // box.
            SaveParam();

            byte[] data = new byte[1];
            // Same encoding as ChipHX6158HDecodeParam.ToArray: level 4 gives 12 with enhancement
            // on and 20 with it off.
            if (_decodeChipProperty.ShadowEliminationEnhancedEnable)
            {
                data[0] = (byte)(16 - _decodeChipProperty.ShadowEliminationPotentialLevel);
            }
            else
            {
                data[0] = (byte)(16 | (byte)(8 - _decodeChipProperty.ShadowEliminationPotentialLevel));
            }

            // Broadcast to every sender, port and scan board, writing the byte at register 512/398
            // as GetDecodeParamSendList does; the tag lets the completion handler recognise this
            // request.
            PackageRequestWriteData request = new PackageRequestWriteData(
                SelectedPortName,
                254,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                1,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                512,
                398,
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "DecodeChipParam",
                false,
                data,
                data.Length,
                null,
                CompleteRequestSendExtendData);

            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 发送数据之后，进行信息提示
        /// </summary>        
        void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (InvokeRequired == true)
            {
                // Completion may arrive off the UI thread, so the handler re-enters itself on the
                // UI thread before it shows a message box.
                Invoke(new MethodInvoker(()=>{CompleteRequestSendExtendData(sender, e);}));
                return;
            }

            string valueString = string.Empty;
            // Success needs all three of ack code 0, communication success and package ok. Success
            // is announced only for the DecodeChipParam tag, while a failure is reported whatever
            // the tag.
            if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Success && e.Request.PackResult == PackageResults.ok)
            {
                if (e.Request.Tag == "DecodeChipParam")
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out valueString))
                        valueString = "发送成功！";

                    CustomMessageBox.ShowCustomMessageBox(ParentForm, valueString, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out valueString))
                valueString = "发送失败！";

                CustomMessageBox.ShowCustomMessageBox(ParentForm, valueString, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }
        #endregion

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendToHW();
        }

        /// <summary>
        /// 消影电位等级的映射
        /// </summary>
        private struct GhostEliminationLevelMapTable
        {
            public byte Value { get; set; }
            public string UIValue { get; set; }
        }
    }
}
