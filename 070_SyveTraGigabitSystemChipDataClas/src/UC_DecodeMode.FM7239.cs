/*
 * A WinForms panel that edits the FM7239 decode-chip parameters of a scan board and can send them
 * as a register write. Assigning ScanBdProp clones the board's FM7239 parameter object into
 * _decodeChipProperty and records the module scan type in _decodeChipScanType. On Load, the combo
 * boxes and numeric fields are filled from that copy. SaveDecodeParam and the Send button read the
 * controls back into the copy, and reading ScanBdProp copies it onto the board. Send also packs
 * eight register bytes into a broadcast write request and shows the outcome in a message box on
 * the UI thread.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;


using System.Windows.Forms;

using Nova.Windows.Forms;

using Nova.Control;

using Nova.IO.Port;

using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Common;

using Nova.Message.Common;

using SyveTra.MessageSystem;
using SyveTra.MessageSystem.Common;

#endregion using

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM7239译码用户控制控件类
    /// </summary>
    [Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_DecodeMode_Base))]
    public class UC_FM7239Decode : SyveTra.GigabitSystem.UI.NewChip.UC_DecodeMode_Base
    {
        #region 构造区
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public UC_FM7239Decode()
            : base()
        {
            // The designer method creates the child controls and attaches the Load handler, so it
            // must run before anything touches the combo boxes or numeric fields.
            InitializeComponent();

            // Tags this panel with the FM7239 decode type through the inherited DecodeType
            // property.
            this.DecodeType = DecodeType.FM7239;
        }
        #endregion 构造区

        #region 载入数据逻辑

        /// <summary>
        /// 载入数据事件
        /// </summary>
        /// <param name="sender">载入数据事件触发者</param>
        /// <param name="e">载入数据事件参数</param>
        private void UC_FM7239Decode_Load(object sender, EventArgs e)
        {
            // Load runs after any ScanBdProp assignment made beforehand, so the controls show the
            // board's values rather than the defaults of a freshly constructed parameter object.
            this.InitUI();
        }

        /// <summary>
        /// Holds the integer value of the board module's ScanType and stays 16 until the ScanBdProp
        /// setter assigns one. SaveStartScan2 and SaveStartScan3 pick how to combine the start-scan
        /// selections from the range this value falls in.
        /// </summary>
        private int _decodeChipScanType = 16;

        /// <summary>译码芯片属性</summary>
        private ChipFM7239DecodeParam _decodeChipProperty = new ChipFM7239DecodeParam();

        /// <summary>_decodeChipProperty译码芯片属性外包接口</summary>
        public ChipFM7239DecodeParam DecodeChipProperty
        {
            get { return _decodeChipProperty; }
            // Stores a clone so that later edits in the panel do not change the caller's object; a
            // null value throws when Clone is called on it.
            set { _decodeChipProperty = (ChipFM7239DecodeParam)value.Clone(); }
        }

        /// <summary>扫描板属性</summary>
        private ScanBoardProperty _scanBdProp = null;

        /// <summary>_scanBdProp的外包接口</summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // When the board has an FM7239 extend parameter, every read of ScanBdProp pushes
                // the panel's current values into it before returning the board.
                if (this._scanBdProp != null && this._scanBdProp.DecodeChipParamExtendProp is ChipFM7239DecodeParam)
                {
                    _decodeChipProperty.CopyTo(this._scanBdProp.DecodeChipParamExtendProp as ChipFM7239DecodeParam);
                }

                return _scanBdProp;
            }
            set
            {
                // A null board is ignored, and the previously assigned board and parameter copy
                // are kept.
                if (value != null)
                {
                    if (value.DecodeChipParamExtendProp is ChipFM7239DecodeParam)
                    {
                        ChipFM7239DecodeParam v = value.DecodeChipParamExtendProp as ChipFM7239DecodeParam;
                        // Works on a clone, so panel edits reach the board's own object only when
                        // the ScanBdProp getter copies them back.
                        _decodeChipProperty = (ChipFM7239DecodeParam)v.Clone();

                        // The same scan-type number is kept in the field for the save logic and
                        // written into the parameter copy as DecodeParamScan.
                        _decodeChipScanType = (int)value.StandardLedModuleProp.ScanType;
                        _decodeChipProperty.DecodeParamScan = _decodeChipScanType;
                    }

                    // The board is stored even when its extend parameter is not FM7239; the getter
                    // then returns it untouched, and the panel keeps its earlier parameter copy.
                    this._scanBdProp = value;
                }
            }
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void InitUI()
        {

            // The item lists must be filled before the Update methods run: on an empty combo
            // Contains fails, and setting SelectedIndex to 0 throws ArgumentOutOfRangeException.
            InitStartScan();
            InitLineChannelOutputPattern();
            UpdateStartScan1();
            UpdateStartScan2();
            UpdateStartScan3();
            UpdateStartScan4();
            UpdateLineChannelOutputPattern();

            UpdateParam();
        }


        /// <summary>
        /// Clamps realValue into the control's Minimum..Maximum range before assigning it, because
        /// NumericUpDown.Value throws outside that range. For example, BlankTime has Maximum 7 and
        /// the designer's default Minimum 0, so a stored 9 shows as 7. Controls that are not
        /// NumericUpDown are ignored.
        /// </summary>
        public void SetNumericUpDownControlValue(Control ctrl, int realValue)
        {
            if (ctrl is NumericUpDown)
            {
                NumericUpDown nud = ctrl as NumericUpDown;
                int min = (int)nud.Minimum;
                int max = (int)nud.Maximum;
                if (realValue < min)
                {
                    nud.Value = min;
                }
                else if (realValue > max)
                {
                    nud.Value = max;
                }
                else
                {
                    nud.Value = realValue;
                }
                // Sets Text as well, so the displayed text matches Value straight away.
                nud.Text = nud.Value.ToString();
            }

        }

        /// <summary>
        /// 刷新所有参数
        /// </summary>
        private void UpdateParam()
        {

            // Each field is clamped by SetNumericUpDownControlValue; LineBlankPattern,
            // LinePullDownVoltage, LinePullDownPattern and LineRisingEdgeSlower allow 0..3, and
            // BlankTime and LinePullUpVoltage allow 0..7.
            this.SetNumericUpDownControlValue(this.numericUpDown_LineBlankPattern, this._decodeChipProperty.LineBlankPattern);
            this.SetNumericUpDownControlValue(this.numericUpDown_BlankTime, this._decodeChipProperty.BlankTime);
            this.SetNumericUpDownControlValue(this.numericUpDown_LinePullDownVoltage, this._decodeChipProperty.LinePullDownVoltage);
            this.SetNumericUpDownControlValue(this.numericUpDown_LinePullUpVoltage, this._decodeChipProperty.LinePullUpVoltage);
            this.SetNumericUpDownControlValue(this.numericUpDown_LinePullDownPattern, this._decodeChipProperty.LinePullDownPattern);
            this.SetNumericUpDownControlValue(this.numericUpDown_LineRisingEdgeSlower, this._decodeChipProperty.LineRisingEdgeSlower);
            this.checkBox_OpenOCP.Checked = this._decodeChipProperty.OpenOCP;
             
        }


        #endregion  初始化


        #region  行通道输出模式
        /// <summary>
        /// 初始化行通道输出模式
        /// </summary>
        private void InitLineChannelOutputPattern()
        {
            // The four texts are display labels only; the saved value is the selected index 0..3,
            // not the text.
            comboBox_LineChannelOutputPattern.Items.Clear();
            comboBox_LineChannelOutputPattern.Items.Add("1");
            comboBox_LineChannelOutputPattern.Items.Add("2");
            comboBox_LineChannelOutputPattern.Items.Add("4");
            comboBox_LineChannelOutputPattern.Items.Add("8");
        }


        /// <summary>
        /// 刷新行通道输出模式
        /// </summary>
        private void UpdateLineChannelOutputPattern()
        {
            if (_decodeChipProperty == null) return;

            // The stored value is used directly as an index, so 2 selects "4". Values above 3 make
            // SelectedIndex throw ArgumentOutOfRangeException.
            comboBox_LineChannelOutputPattern.SelectedIndex = _decodeChipProperty.LineChannelOutputPattern;
        }


        private void comboBox_LineChannelOutputPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// 保存行通道输出模式
        /// </summary>
        private void SaveLineChannelOutputPattern()
        {
            if (_decodeChipProperty == null) return;

            // With nothing selected the stored value is 1, which UpdateLineChannelOutputPattern
            // would later show as "2". Otherwise the index is stored, so choosing "8" saves 3.
            int type = 1;
            if (comboBox_LineChannelOutputPattern.SelectedIndex != -1)
            {
                type = (int)comboBox_LineChannelOutputPattern.SelectedIndex;
            }
            _decodeChipProperty.LineChannelOutputPattern = (byte)type;
        }
        #endregion 设置行通道输出模式


        #region  起始扫描1
        /// <summary>
        /// 初始化起始扫描
        /// </summary>
        private void InitStartScan()
        {

            comboBox_StartScan1.Items.Clear();
            comboBox_StartScan2.Items.Clear();
            comboBox_StartScan3.Items.Clear();
            comboBox_StartScan4.Items.Clear();
            // Items are boxed ints 1..16. The Update methods read the byte property into an int
            // before calling Contains, because a boxed byte would not equal these boxed int items.
            for (int i = 1; i <= 16; i++)
            {
                comboBox_StartScan1.Items.Add(i);
                comboBox_StartScan2.Items.Add(i);
                comboBox_StartScan3.Items.Add(i);
                comboBox_StartScan4.Items.Add(i);
            }

        }


        /// <summary>
        /// 更新起始扫描1
        /// </summary>
        private void UpdateStartScan1()
        {
            if (_decodeChipProperty == null) return;
            int type = _decodeChipProperty.StartScan1;
            // A stored value outside 1..16, such as 0 or 17, is not found, and the first item, 1,
            // is selected instead.
            if (comboBox_StartScan1.Items.Contains(type))
            {
                comboBox_StartScan1.SelectedItem = type;
            }
            else
            {
                comboBox_StartScan1.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// 保存起始扫描参数
        /// </summary>
        private void SaveStartScan1()
        {
            if (_decodeChipProperty == null) return;

            int type = 1;
            if (comboBox_StartScan1.SelectedIndex != -1)
            {
                // SelectedItem is a boxed int, so the (int) cast unboxes it.
                type = (int)comboBox_StartScan1.SelectedItem;
            }
            _decodeChipProperty.StartScan1 = (byte)type;
        }

        #endregion 起始扫描1


        #region  起始扫描2
        /// <summary>
        /// 更新起始扫描2
        /// </summary>
        private void UpdateStartScan2()
        {
            if (_decodeChipProperty == null) return;
            int type = _decodeChipProperty.StartScan2;
            if (comboBox_StartScan2.Items.Contains(type))
            {
                comboBox_StartScan2.SelectedItem = type;
            }
            else
            {
                comboBox_StartScan2.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// 保存起始扫描参数
        /// </summary>
        private void SaveStartScan2()
        {
            if (_decodeChipProperty == null) return;

            // Starts from this combo's own selection, or 1 if none; the scan-type branches below
            // can replace it with a sum.
            int type = 1;
            if (comboBox_StartScan2.SelectedIndex != -1)
            {
                type = (int)comboBox_StartScan2.SelectedItem;
            }

            // 1/4扫（64）
            if (_decodeChipScanType <= 64 && _decodeChipScanType > 48)
            {
                type = (int)comboBox_StartScan2.SelectedItem +
                    (int)comboBox_StartScan3.SelectedItem +
                    (int)comboBox_StartScan4.SelectedItem;
            }
            // 1/3扫（48）
            else if (_decodeChipScanType <= 48 && _decodeChipScanType > 32)
            {
                type = (int)comboBox_StartScan2.SelectedItem +
                    (int)comboBox_StartScan3.SelectedItem;
            }
            // 1/2扫（32）
            else if (_decodeChipScanType <= 32 && _decodeChipScanType > 16)
            {
                type = (int)comboBox_StartScan2.SelectedItem;
            }
            // 1/1扫（16）
            else
            {  // do nothing
                ;
            }

            _decodeChipProperty.StartScan2 = (byte)type;
        }

        #endregion 起始扫描2


        #region  起始扫描3
        /// <summary>
        /// 更新起始扫描3
        /// </summary>
        private void UpdateStartScan3()
        {
            if (_decodeChipProperty == null) return;
            int type = _decodeChipProperty.StartScan3;
            if (comboBox_StartScan3.Items.Contains(type))
            {
                comboBox_StartScan3.SelectedItem = type;
            }
            else
            {
                comboBox_StartScan3.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// 保存起始扫描参数
        /// </summary>
        private void SaveStartScan3()
        {
            if (_decodeChipProperty == null) return;

            int type = 1;
            if (comboBox_StartScan3.SelectedIndex != -1)
            {
                type = (int)comboBox_StartScan3.SelectedItem;
            }

            //1/4扫（64）
            if (_decodeChipScanType <= 64 && _decodeChipScanType > 48)
            {
                type = (int)comboBox_StartScan4.SelectedItem +
                    (int)comboBox_StartScan3.SelectedItem;
            }
            // 1/3扫（48）
            else if (_decodeChipScanType <= 48 && _decodeChipScanType > 32)
            {
                type = (int)comboBox_StartScan3.SelectedItem;
            }
            // 1/2扫（32）
            else if (_decodeChipScanType <= 32 && _decodeChipScanType > 16)
            {
                // do nothing
            }
            else
            {  // do nothing
                ;
            }

            _decodeChipProperty.StartScan3 = (byte)type;
        }
        #endregion 起始扫描3


        #region  起始扫描4
        /// <summary>
        /// 更新起始扫描4
        /// </summary>
        private void UpdateStartScan4()
        {
            if (_decodeChipProperty == null) return;
            int type = _decodeChipProperty.StartScan4;
            if (comboBox_StartScan4.Items.Contains(type))
            {
                comboBox_StartScan4.SelectedItem = type;
            }
            else
            {
                comboBox_StartScan4.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 保存起始扫描参数
        /// </summary>
        private void SaveStartScan4()
        {
            if (_decodeChipProperty == null) return;

            int type = 1;
            if (comboBox_StartScan4.SelectedIndex != -1)
            {
                type = (int)comboBox_StartScan4.SelectedItem;
            }
            // Combo 4 is saved as selected for every scan type; only the values for combos 2 and 3
            // depend on it.
            _decodeChipProperty.StartScan4 = (byte)type;
        }
        #endregion 起始扫描4


        #region 发送增强译码指令
        /// <summary>
        /// Only pulls the control values into _decodeChipProperty; nothing is sent. The board sees
        /// the result when ScanBdProp is next read.
        /// </summary>
        public override void SaveDecodeParam()
        {
            this.SaveParam();
        }

        /// <summary>
        /// 保存UI参数到对象
        /// </summary>
        private void SaveParam()
        {
            // SaveStartScan2 and SaveStartScan3 read the combo boxes directly rather than the
            // saved StartScan properties, so the order of these four calls does not change the
            // result.
            this.SaveLineChannelOutputPattern();
            this.SaveStartScan1();
            this.SaveStartScan2();
            this.SaveStartScan3();
            this.SaveStartScan4();

            // The numeric maxima are 3 or 7, so each Value fits the byte cast.
            this._decodeChipProperty.LineBlankPattern = (byte)this.numericUpDown_LineBlankPattern.Value;
            this._decodeChipProperty.BlankTime = (byte)this.numericUpDown_BlankTime.Value;
            this._decodeChipProperty.LinePullDownVoltage = (byte)this.numericUpDown_LinePullDownVoltage.Value;
            this._decodeChipProperty.LinePullUpVoltage = (byte)this.numericUpDown_LinePullUpVoltage.Value;
            this._decodeChipProperty.LinePullDownPattern = (byte)this.numericUpDown_LinePullDownPattern.Value;
            this._decodeChipProperty.LineRisingEdgeSlower = (byte)this.numericUpDown_LineRisingEdgeSlower.Value;
            this._decodeChipProperty.OpenOCP = this.checkBox_OpenOCP.Checked;
        }

        private void Bt_Send_Click(object sender, EventArgs e)
        {
            //发送数据按钮
            this.SendData();
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        private void SendData()
        {
            if (_decodeChipProperty == null) return;

            // Saving first makes the register bytes reflect what is on screen, not the values
            // loaded at Load time.
            this.SaveParam();

            // Packs the parameter object's Registor_D0 through Registor_D7 values in that order,
            // one byte each, giving an eight-byte payload.
            byte[] userData = new byte[] { (byte)_decodeChipProperty.Registor_D0,(byte)_decodeChipProperty.Registor_D1,(byte)_decodeChipProperty.Registor_D2,
                (byte)_decodeChipProperty.Registor_D3,(byte)_decodeChipProperty.Registor_D4,(byte)_decodeChipProperty.Registor_D5,(byte)_decodeChipProperty.Registor_D6,
                (byte)_decodeChipProperty.Registor_D7};
            if (userData != null)
            {
                // 发送数据给所有扫描板、所有输出口
                PackageRequestWriteData request = new PackageRequestWriteData(this.SelectedPortName,
                                    (byte)254,
                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                    (byte)1,
                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                    (ushort)0x1B00,
                                    0x380,
                                    0,
                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                    "SetRegConfigData",
                                    false,
                                    userData,
                                    userData.Length,
                                    null,
                                    CompleteRequestDealing);

                // The outcome is reported through CompleteRequestDealing, which accepts calls from
                // any thread.
                this.ServerProxy.SendRequestWriteData(request);
            }
        }

        /// <summary>
        /// 完成请求指令的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // When called off the UI thread, the method re-enters itself through Invoke, so the
            // message box is always shown on the UI thread; Invoke blocks the calling thread until
            // that finishes.
            if (!this.InvokeRequired)
            {
                string str = String.Empty;


                // Success needs all three: AckCode 0, a successful communication result and a
                // successful package result. A successful request with a different tag shows
                // nothing, while any failure shows the error box whatever its tag.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.SUCCESSED && e.Request.PackResult == PackageResults.SUCCESSED)
                {
                    if (e.Request.Tag == "SetRegConfigData")
                    {
                        // Looks up the localized text in LanguageTable and falls back to the
                        // built-in Chinese message when the key is missing.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out str))
                        { str = "发送成功！"; }

                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, ""
                       , MessageBoxButtons.OK, MessageBoxIconType.Info);
                    }
                }
                else
                {
                    // Same lookup with fallback for the failure text, shown with the error icon.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out str))
                    { str = "发送失败！"; }

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, ""
                     , MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler callback = new CompletePackageRequestEventHandler(CompleteRequestDealing);

                this.Invoke(callback, new object[] { sender, e });
            }
        }

        #endregion 发送增强译码指令

        #region 自动生成

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if one was created, before the base
            // class releases the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_LinePullDownVoltage = new System.Windows.Forms.Label();
            this.label_LineBlankPattern = new System.Windows.Forms.Label();
            this.label_LinePullUpVoltage = new System.Windows.Forms.Label();
            this.label_LinePullDownPattern = new System.Windows.Forms.Label();
            this.label_LineChannelOutputPattern = new System.Windows.Forms.Label();
            this.label_LineRisingEdgeSlower = new System.Windows.Forms.Label();
            this.checkBox_OpenOCP = new System.Windows.Forms.CheckBox();
            this.label_StartScan1 = new System.Windows.Forms.Label();
            this.label_StartScan2 = new System.Windows.Forms.Label();
            this.label_StartScan3 = new System.Windows.Forms.Label();
            this.label_StartScan4 = new System.Windows.Forms.Label();
            this.label_BlankTime = new System.Windows.Forms.Label();
            this.numericUpDown_BlankTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LinePullDownPattern = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LinePullUpVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LinePullDownVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LineBlankPattern = new System.Windows.Forms.NumericUpDown();
            this.comboBox_LineChannelOutputPattern = new System.Windows.Forms.ComboBox();
            this.comboBox_StartScan2 = new System.Windows.Forms.ComboBox();
            this.comboBox_StartScan3 = new System.Windows.Forms.ComboBox();
            this.comboBox_StartScan4 = new System.Windows.Forms.ComboBox();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.comboBox_StartScan1 = new System.Windows.Forms.ComboBox();
            this.numericUpDown_LineRisingEdgeSlower = new System.Windows.Forms.NumericUpDown();
            this.label_outputmode = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LinePullDownPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LinePullUpVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LinePullDownVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineRisingEdgeSlower)).BeginInit();
            this.SuspendLayout();
            // 
            // label_LinePullDownVoltage
            // 
            this.label_LinePullDownVoltage.AutoEllipsis = true;
            this.label_LinePullDownVoltage.Location = new System.Drawing.Point(37, 70);
            this.label_LinePullDownVoltage.Name = "label_LinePullDownVoltage";
            this.label_LinePullDownVoltage.Size = new System.Drawing.Size(77, 18);
            this.label_LinePullDownVoltage.TabIndex = 309;
            this.label_LinePullDownVoltage.Text = "行下拉电压：";
            // 
            // label_LineBlankPattern
            // 
            this.label_LineBlankPattern.AutoEllipsis = true;
            this.label_LineBlankPattern.Location = new System.Drawing.Point(37, 42);
            this.label_LineBlankPattern.Name = "label_LineBlankPattern";
            this.label_LineBlankPattern.Size = new System.Drawing.Size(77, 18);
            this.label_LineBlankPattern.TabIndex = 310;
            this.label_LineBlankPattern.Text = "行消隐模式：";
            // 
            // label_LinePullUpVoltage
            // 
            this.label_LinePullUpVoltage.AutoEllipsis = true;
            this.label_LinePullUpVoltage.Location = new System.Drawing.Point(37, 106);
            this.label_LinePullUpVoltage.Name = "label_LinePullUpVoltage";
            this.label_LinePullUpVoltage.Size = new System.Drawing.Size(77, 18);
            this.label_LinePullUpVoltage.TabIndex = 311;
            this.label_LinePullUpVoltage.Text = "行上拉电压：";
            // 
            // label_LinePullDownPattern
            // 
            this.label_LinePullDownPattern.AutoEllipsis = true;
            this.label_LinePullDownPattern.Location = new System.Drawing.Point(37, 137);
            this.label_LinePullDownPattern.Name = "label_LinePullDownPattern";
            this.label_LinePullDownPattern.Size = new System.Drawing.Size(101, 18);
            this.label_LinePullDownPattern.TabIndex = 312;
            this.label_LinePullDownPattern.Text = "行下拉消隐电平：";
            // 
            // label_LineChannelOutputPattern
            // 
            this.label_LineChannelOutputPattern.AutoEllipsis = true;
            this.label_LineChannelOutputPattern.Location = new System.Drawing.Point(37, 174);
            this.label_LineChannelOutputPattern.Name = "label_LineChannelOutputPattern";
            this.label_LineChannelOutputPattern.Size = new System.Drawing.Size(101, 18);
            this.label_LineChannelOutputPattern.TabIndex = 313;
            this.label_LineChannelOutputPattern.Text = "行通道输出模式：";
            // 
            // label_LineRisingEdgeSlower
            // 
            this.label_LineRisingEdgeSlower.AutoEllipsis = true;
            this.label_LineRisingEdgeSlower.Location = new System.Drawing.Point(37, 201);
            this.label_LineRisingEdgeSlower.Name = "label_LineRisingEdgeSlower";
            this.label_LineRisingEdgeSlower.Size = new System.Drawing.Size(89, 18);
            this.label_LineRisingEdgeSlower.TabIndex = 314;
            this.label_LineRisingEdgeSlower.Text = "行上升沿减慢：";
            // 
            // checkBox_OpenOCP
            // 
            this.checkBox_OpenOCP.AutoSize = true;
            this.checkBox_OpenOCP.Location = new System.Drawing.Point(39, 235);
            this.checkBox_OpenOCP.Name = "checkBox_OpenOCP";
            this.checkBox_OpenOCP.Size = new System.Drawing.Size(54, 16);
            this.checkBox_OpenOCP.TabIndex = 315;
            this.checkBox_OpenOCP.Text = "开OCP";
            this.checkBox_OpenOCP.UseVisualStyleBackColor = true;
            // 
            // label_StartScan1
            // 
            this.label_StartScan1.AutoEllipsis = true;
            this.label_StartScan1.Location = new System.Drawing.Point(277, 45);
            this.label_StartScan1.Name = "label_StartScan1";
            this.label_StartScan1.Size = new System.Drawing.Size(65, 18);
            this.label_StartScan1.TabIndex = 316;
            this.label_StartScan1.Text = "起始扫描1:";
            // 
            // label_StartScan2
            // 
            this.label_StartScan2.AutoEllipsis = true;
            this.label_StartScan2.Location = new System.Drawing.Point(277, 77);
            this.label_StartScan2.Name = "label_StartScan2";
            this.label_StartScan2.Size = new System.Drawing.Size(65, 18);
            this.label_StartScan2.TabIndex = 317;
            this.label_StartScan2.Text = "起始扫描2:";
            // 
            // label_StartScan3
            // 
            this.label_StartScan3.AutoEllipsis = true;
            this.label_StartScan3.Location = new System.Drawing.Point(277, 106);
            this.label_StartScan3.Name = "label_StartScan3";
            this.label_StartScan3.Size = new System.Drawing.Size(65, 18);
            this.label_StartScan3.TabIndex = 318;
            this.label_StartScan3.Text = "起始扫描3:";
            // 
            // label_StartScan4
            // 
            this.label_StartScan4.AutoEllipsis = true;
            this.label_StartScan4.Location = new System.Drawing.Point(277, 137);
            this.label_StartScan4.Name = "label_StartScan4";
            this.label_StartScan4.Size = new System.Drawing.Size(65, 18);
            this.label_StartScan4.TabIndex = 319;
            this.label_StartScan4.Text = "起始扫描4:";
            // 
            // label_BlankTime
            // 
            this.label_BlankTime.AutoEllipsis = true;
            this.label_BlankTime.Location = new System.Drawing.Point(277, 171);
            this.label_BlankTime.Name = "label_BlankTime";
            this.label_BlankTime.Size = new System.Drawing.Size(65, 18);
            this.label_BlankTime.TabIndex = 320;
            this.label_BlankTime.Text = "消隐时间：";
            // 
            // numericUpDown_BlankTime
            // 
            this.numericUpDown_BlankTime.Location = new System.Drawing.Point(345, 169);
            this.numericUpDown_BlankTime.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_BlankTime.Name = "numericUpDown_BlankTime";
            this.numericUpDown_BlankTime.Size = new System.Drawing.Size(99, 21);
            this.numericUpDown_BlankTime.TabIndex = 321;
            // 
            // numericUpDown_LinePullDownPattern
            // 
            this.numericUpDown_LinePullDownPattern.Location = new System.Drawing.Point(143, 137);
            this.numericUpDown_LinePullDownPattern.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LinePullDownPattern.Name = "numericUpDown_LinePullDownPattern";
            this.numericUpDown_LinePullDownPattern.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_LinePullDownPattern.TabIndex = 322;
            // 
            // numericUpDown_LinePullUpVoltage
            // 
            this.numericUpDown_LinePullUpVoltage.Location = new System.Drawing.Point(143, 104);
            this.numericUpDown_LinePullUpVoltage.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LinePullUpVoltage.Name = "numericUpDown_LinePullUpVoltage";
            this.numericUpDown_LinePullUpVoltage.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_LinePullUpVoltage.TabIndex = 323;
            // 
            // numericUpDown_LinePullDownVoltage
            // 
            this.numericUpDown_LinePullDownVoltage.Location = new System.Drawing.Point(143, 70);
            this.numericUpDown_LinePullDownVoltage.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LinePullDownVoltage.Name = "numericUpDown_LinePullDownVoltage";
            this.numericUpDown_LinePullDownVoltage.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_LinePullDownVoltage.TabIndex = 324;
            // 
            // numericUpDown_LineBlankPattern
            // 
            this.numericUpDown_LineBlankPattern.Location = new System.Drawing.Point(143, 40);
            this.numericUpDown_LineBlankPattern.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LineBlankPattern.Name = "numericUpDown_LineBlankPattern";
            this.numericUpDown_LineBlankPattern.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_LineBlankPattern.TabIndex = 325;
            // 
            // comboBox_LineChannelOutputPattern
            // 
            this.comboBox_LineChannelOutputPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LineChannelOutputPattern.FormattingEnabled = true;
            this.comboBox_LineChannelOutputPattern.Location = new System.Drawing.Point(143, 170);
            this.comboBox_LineChannelOutputPattern.Name = "comboBox_LineChannelOutputPattern";
            this.comboBox_LineChannelOutputPattern.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LineChannelOutputPattern.TabIndex = 326;
            this.comboBox_LineChannelOutputPattern.SelectedIndexChanged += new System.EventHandler(this.comboBox_LineChannelOutputPattern_SelectedIndexChanged);
            // 
            // comboBox_StartScan2
            // 
            this.comboBox_StartScan2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StartScan2.Location = new System.Drawing.Point(345, 72);
            this.comboBox_StartScan2.Name = "comboBox_StartScan2";
            this.comboBox_StartScan2.Size = new System.Drawing.Size(99, 20);
            this.comboBox_StartScan2.TabIndex = 335;
            // 
            // comboBox_StartScan3
            // 
            this.comboBox_StartScan3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StartScan3.Location = new System.Drawing.Point(345, 104);
            this.comboBox_StartScan3.Name = "comboBox_StartScan3";
            this.comboBox_StartScan3.Size = new System.Drawing.Size(99, 20);
            this.comboBox_StartScan3.TabIndex = 334;
            // 
            // comboBox_StartScan4
            // 
            this.comboBox_StartScan4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StartScan4.Location = new System.Drawing.Point(345, 134);
            this.comboBox_StartScan4.Name = "comboBox_StartScan4";
            this.comboBox_StartScan4.Size = new System.Drawing.Size(99, 20);
            this.comboBox_StartScan4.TabIndex = 333;
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(400, 268);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(83, 30);
            this.crystalButton_SewndData.TabIndex = 332;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.Bt_Send_Click);
            // 
            // comboBox_StartScan1
            // 
            this.comboBox_StartScan1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StartScan1.Location = new System.Drawing.Point(345, 42);
            this.comboBox_StartScan1.Name = "comboBox_StartScan1";
            this.comboBox_StartScan1.Size = new System.Drawing.Size(99, 20);
            this.comboBox_StartScan1.TabIndex = 336;
            // 
            // numericUpDown_LineRisingEdgeSlower
            // 
            this.numericUpDown_LineRisingEdgeSlower.Location = new System.Drawing.Point(143, 201);
            this.numericUpDown_LineRisingEdgeSlower.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LineRisingEdgeSlower.Name = "numericUpDown_LineRisingEdgeSlower";
            this.numericUpDown_LineRisingEdgeSlower.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_LineRisingEdgeSlower.TabIndex = 327;
            // 
            // label_outputmode
            // 
            this.label_outputmode.AutoEllipsis = true;
            this.label_outputmode.Location = new System.Drawing.Point(217, 173);
            this.label_outputmode.Name = "label_outputmode";
            this.label_outputmode.Size = new System.Drawing.Size(37, 19);
            this.label_outputmode.TabIndex = 337;
            this.label_outputmode.Text = "输出";
            // 
            // UC_FM7239Decode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.label_outputmode);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.comboBox_StartScan4);
            this.Controls.Add(this.comboBox_StartScan3);
            this.Controls.Add(this.comboBox_StartScan2);
            this.Controls.Add(this.comboBox_StartScan1);
            this.Controls.Add(this.numericUpDown_LineRisingEdgeSlower);
            this.Controls.Add(this.comboBox_LineChannelOutputPattern);
            this.Controls.Add(this.numericUpDown_LineBlankPattern);
            this.Controls.Add(this.numericUpDown_LinePullDownVoltage);
            this.Controls.Add(this.numericUpDown_LinePullUpVoltage);
            this.Controls.Add(this.numericUpDown_LinePullDownPattern);
            this.Controls.Add(this.numericUpDown_BlankTime);
            this.Controls.Add(this.label_BlankTime);
            this.Controls.Add(this.label_StartScan4);
            this.Controls.Add(this.label_StartScan3);
            this.Controls.Add(this.label_StartScan2);
            this.Controls.Add(this.label_StartScan1);
            this.Controls.Add(this.checkBox_OpenOCP);
            this.Controls.Add(this.label_LineRisingEdgeSlower);
            this.Controls.Add(this.label_LineChannelOutputPattern);
            this.Controls.Add(this.label_LinePullDownPattern);
            this.Controls.Add(this.label_LinePullUpVoltage);
            this.Controls.Add(this.label_LineBlankPattern);
            this.Controls.Add(this.label_LinePullDownVoltage);
            this.Name = "UC_FM7239Decode";
            this.Size = new System.Drawing.Size(486, 301);
            this.Load += new System.EventHandler(this.UC_FM7239Decode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LinePullDownPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LinePullUpVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LinePullDownVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineRisingEdgeSlower)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

       


        #endregion 自动生成

        #region 设计器

                /// <summary>
                /// Designer-created child controls: InitializeComponent assigns and positions each
                /// one, sets the numeric maxima, and adds it to Controls.
                /// </summary>
                private System.Windows.Forms.Label label_LinePullDownVoltage;
                private System.Windows.Forms.Label label_LineBlankPattern;
                private System.Windows.Forms.Label label_LinePullUpVoltage;
                private System.Windows.Forms.Label label_LinePullDownPattern;
                private System.Windows.Forms.Label label_LineChannelOutputPattern;
                private System.Windows.Forms.Label label_LineRisingEdgeSlower;
                private System.Windows.Forms.CheckBox checkBox_OpenOCP;
                private System.Windows.Forms.Label label_StartScan1;
                private System.Windows.Forms.Label label_StartScan2;
                private System.Windows.Forms.Label label_StartScan3;
                private System.Windows.Forms.Label label_StartScan4;
                private System.Windows.Forms.Label label_BlankTime;
                private System.Windows.Forms.NumericUpDown numericUpDown_BlankTime;
                private System.Windows.Forms.NumericUpDown numericUpDown_LinePullDownPattern;
                private System.Windows.Forms.NumericUpDown numericUpDown_LinePullUpVoltage;
                private System.Windows.Forms.NumericUpDown numericUpDown_LinePullDownVoltage;
                private System.Windows.Forms.NumericUpDown numericUpDown_LineBlankPattern;
                private System.Windows.Forms.ComboBox comboBox_LineChannelOutputPattern;
                private System.Windows.Forms.NumericUpDown numericUpDown_LineRisingEdgeSlower;
                private System.Windows.Forms.ComboBox comboBox_StartScan2;
                private System.Windows.Forms.ComboBox comboBox_StartScan3;
                private System.Windows.Forms.ComboBox comboBox_StartScan4;
                /// <summary>
                /// The Send button; its Click event runs Bt_Send_Click, which calls SendData.
                /// </summary>
                private CrystalButton crystalButton_SewndData;
                private System.Windows.Forms.ComboBox comboBox_StartScan1;
                private System.Windows.Forms.Label label_outputmode;


        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion 设计器
    }
}
