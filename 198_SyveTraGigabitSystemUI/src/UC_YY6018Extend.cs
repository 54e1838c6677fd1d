/*
 * Provides the editor control for the extended register settings of the YY6018 chip type, exported
 * for MEF composition under the UC_ChipExtendBase contract. A scan board property comes in through
 * ScanBdProp, and its chip property is cloned into _extendProperty. Load then pushes that object
 * into the drop-down lists, numeric boxes, check boxes and the three current gain scroll bars.
 * Edits flow back into _extendProperty partly through SelectedValue bindings and change handlers,
 * and fully through SaveDataParam, which also copies the result into the stored board property.
 * Changing the algorithm, low gray compensation, first line dark or LED type reruns the scanner
 * capability calculation on a clone so that the 16 weight values follow. The send button saves,
 * serialises six register groups and broadcasts each write, then reports the result on the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase))]
    public partial class UC_YY6018Extend : SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase
    {
        #region 成员变量及属性
        /// <summary>
        /// 扩展属性
        /// </summary>
        private ChipYY6018RGBVExtendProperty _extendProperty = new ChipYY6018RGBVExtendProperty();

        /// <summary>
        /// The setter swaps the field only. The combo box bindings were created in the constructor
        /// against the instance held at that moment, so a replacement object gets its values from
        /// UpdateParamters and SaveDataParam, not from those bindings.
        /// </summary>
        public ChipYY6018RGBVExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            set { this._extendProperty = value; }
        }
        /// <summary>
        /// 芯片属性
        /// </summary>
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict = null;

        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }

        private ScanBoardProperty _scanBdProp = null;
        /// <summary>
        /// The getter first writes the current edit values into the stored board property's chip
        /// property and then returns that stored object. This requires the setter to have run
        /// first, with a chip property of the YY6018 extended type.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                this.ExtendProperty.CopyTo((_scanBdProp.ChipPropey as ChipYY6018RGBVExtendProperty));
                return _scanBdProp;
            }
            set
            {
                // Only a chip property of the YY6018 extended type replaces the editor's working
                // copy. With any other type, _extendProperty keeps its previous values, but the
                // board property is still stored.
                if (value.ChipPropey is ChipYY6018RGBVExtendProperty)
                {
                    this._extendProperty = (ChipYY6018RGBVExtendProperty)((value.ChipPropey as ChipYY6018RGBVExtendProperty).Clone());
                }
                this._scanBdProp = (ScanBoardProperty)value.Clone();
            }
        }
        /// <summary>
        /// There is one BindingSource per drop-down list, each used as that combo's DataSource.
        /// Every item is a ComboBoxDataSet whose Data byte is the value written to the matching
        /// register property.
        /// </summary>
        BindingSource _lowGrayCompsention = new BindingSource();
        BindingSource _firstLineDark = new BindingSource();
        BindingSource _redResistance = new BindingSource();
        BindingSource _greenResistance = new BindingSource();
        BindingSource _blueResistance = new BindingSource();
        BindingSource _preFilledMode = new BindingSource();
        BindingSource _algorithmSelect = new BindingSource();
        BindingSource _synMode = new BindingSource();

        //记发送的增益值
        private GainInfo _sendGainInfo = new GainInfo();
        /// <summary>
        /// These are the display texts for algorithm values 0 to 3 and sync mode values 0 to 1. An
        /// entry's position equals its Data byte, and Translate overwrites the entries in place.
        /// </summary>
        string[] _strAlgorithm = new string[4] { "高刷模式", "标准模式", "高清模式", "超清模式" };
        string[] _strSynMode = new string[2] { "自适应", "固定模式" };

        /// <summary>
        /// UpdateWeight runs this capability object on a cloned board property and then copies the
        /// recalculated chip fields, including WeightValueConfig, back into _extendProperty.
        /// </summary>
        ChipYY6018ScannerCapability _scanCapability = new ChipYY6018ScannerCapability();
        /// <summary>
        /// This flag is true only while Load runs. The algorithm, low gray, first line dark and LED
        /// type handlers check it so that the control updates made during loading do not each start
        /// a separate UpdateWeight.
        /// </summary>
        bool _isInitial = false;
        #endregion

        public UC_YY6018Extend()
        {
            InitializeComponent();
            base.ChipType = ChipType.Chip_YY6018;
            base.ChipLibVersion = 0;
            _scanCapability = new ChipYY6018ScannerCapability();
           // Called in the constructor, before Load runs Translate, so the items are built from
           // the texts present at that point; Translate later replaces the algorithm and sync
           // mode items with the translated texts.
           InitialComBoxItems();
        }

        #region 界面初始化
        /// <summary>
        /// Order matters here. Translate relabels the lists, InitialCurrentGain positions the
        /// scroll bars and fills _sendGainInfo, UpdateParamters selects the stored values, and
        /// UpdateWeight then recalculates and shows the weights once. UpdateWeight does nothing if
        /// ScanBdProp was never set.
        /// </summary>
        private void UC_YY6018Extend_Load(object sender, EventArgs e)
        {
            _isInitial = true;
            Translate();
            InitialCurrentGain();
            UpdateParamters(_extendProperty);
            UpdateWeight();

            _isInitial = false;
        }
        /// <summary>
        /// 多语言
        /// </summary>
        private void Translate()
        {
            // Without a language table, the built-in texts stay. With one, each key falls back to
            // the current text when it has no entry.
            if (LanguageTable != null)
            {
                _strAlgorithm[0] = GetLangControlText(LanguageTable, "HighRefreshMode", _strAlgorithm[0]);
                _strAlgorithm[1] = GetLangControlText(LanguageTable, "StandardMode", _strAlgorithm[1]);
                _strAlgorithm[2] = GetLangControlText(LanguageTable, "HDMode", _strAlgorithm[2]);
                _strAlgorithm[3] = GetLangControlText(LanguageTable, "SuperClearMode", _strAlgorithm[3]);
                _strSynMode[0] = GetLangControlText(LanguageTable, "AdaptiveMode", _strSynMode[0]);
                _strSynMode[1] = GetLangControlText(LanguageTable, "FixedMode", _strSynMode[1]);
                for (int i = 0; i < _algorithmSelect.Count && i < _strAlgorithm.Length; i++)
                {
                    // The replacement item keeps Data equal to i, so the SelectedValue binding and
                    // any current selection still match after the text changes.
                    _algorithmSelect[i] = new ComboBoxDataSet(_strAlgorithm[i], (byte)i);
                }
                for (int i = 0; i < _synMode.Count && i < _strSynMode.Length; i++)
                {
                    _synMode[i] = new ComboBoxDataSet(_strSynMode[i], (byte)i);
                }
            }
        }

        /// <summary>
        /// 初始化公用下拉列表项
        /// </summary>
        private void InitialComBoxItems()
        {
            // Builds every drop-down list in one pattern. Items are added to a BindingSource, Name
            // is shown and Data is the value, and SelectedValue is bound to the named property of
            // ExtendProperty with OnPropertyChanged, so a new selection is written to that object
            // at once.
            Binding binding = null;
            ComboBoxDataSet combox = null;
            // 低灰补偿
            this.comboBox_LowCompsention.Items.Clear();
            // There are eight low gray compensation levels, 0 to 7, and each shows its own number.
            for (int i = 0; i < 8; i++)
            {
                combox = new ComboBoxDataSet(i.ToString(), (byte)i);
                _lowGrayCompsention.Add(combox);
            }
            this.comboBox_LowCompsention.DisplayMember = "Name";
            this.comboBox_LowCompsention.ValueMember = "Data";
            // The DataSource and the Display/ValueMember are set before the binding is added, so
            // SelectedValue already resolves against the Data values when the binding first pushes
            // the property value into the combo.
            comboBox_LowCompsention.DataSource = _lowGrayCompsention;
            binding = new Binding("SelectedValue", ExtendProperty, "LowGrayCompsention");
            binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            this.comboBox_LowCompsention.DataBindings.Add(binding);
            // 首行偏暗
            this.comboBox_FirstLineDark.Items.Clear();
            for (int i = 0; i < 8; i++)
            {
                combox = new ComboBoxDataSet(i.ToString(), (byte)i);
                _firstLineDark.Add(combox);
            }
            this.comboBox_FirstLineDark.DisplayMember = "Name";
            this.comboBox_FirstLineDark.ValueMember = "Data";
            this.comboBox_FirstLineDark.DataSource = _firstLineDark;
            binding = new Binding("SelectedValue", ExtendProperty, "FirstLineDark");
            binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            this.comboBox_FirstLineDark.DataBindings.Add(binding);
            //算法选择
            this.comboBox_AlgorithmSelect.Items.Clear();
            // The four algorithm entries take their texts from _strAlgorithm as it stands at
            // construction time.
            for (int i = 0; i < 4; i++)
            {
                combox = new ComboBoxDataSet(_strAlgorithm[i], (byte)i);
                _algorithmSelect.Add(combox);
            }
            this.comboBox_AlgorithmSelect.DisplayMember = "Name";
            this.comboBox_AlgorithmSelect.ValueMember = "Data";
            this.comboBox_AlgorithmSelect.DataSource = _algorithmSelect;
            binding = new Binding("SelectedValue", ExtendProperty, "AlgorithmSelect");
            binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            this.comboBox_AlgorithmSelect.DataBindings.Add(binding);
            //同步模式
            this.comboBox_SynMode.Items.Clear();
            for (int i = 0; i < 2; i++)
            {
                combox = new ComboBoxDataSet(_strSynMode[i], (byte)i);
                _synMode.Add(combox);
            }
            this.comboBox_SynMode.DisplayMember = "Name";
            this.comboBox_SynMode.ValueMember = "Data";
            this.comboBox_SynMode.DataSource = _synMode;
            binding = new Binding("SelectedValue", ExtendProperty, "SynMode");
            binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            this.comboBox_SynMode.DataBindings.Add(binding);
            // 红色电阻值
            this.comboBox_RResistance.Items.Clear();
            for (int i = 0; i < 16; i++)
            {
                // The index is shown as a resistance in steps of 250 but stored as the index
                // itself. For example, i = 0 shows "250", i = 3 shows "1000" and i = 15 shows
                // "4000", while the bound value is 0, 3 or 15.
                combox = new ComboBoxDataSet((250 + i * 250).ToString(), (byte)i);
                _redResistance.Add(combox);
            }
            this.comboBox_RResistance.DisplayMember = "Name";
            this.comboBox_RResistance.ValueMember = "Data";
            this.comboBox_RResistance.DataSource = _redResistance;
            binding = new Binding("SelectedValue", ExtendProperty, "RedResistanceValue");
            binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            this.comboBox_RResistance.DataBindings.Add(binding);
            // 绿色电阻值
            this.comboBox_GResistance.Items.Clear();
            for (int i = 0; i < 16; i++)
            {
                combox = new ComboBoxDataSet((250 + i * 250).ToString(), (byte)i);
                _greenResistance.Add(combox);
            }
            this.comboBox_GResistance.DisplayMember = "Name";
            this.comboBox_GResistance.ValueMember = "Data";
            this.comboBox_GResistance.DataSource = _greenResistance;
            binding = new Binding("SelectedValue", ExtendProperty, "GreenResistanceValue");
            binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            this.comboBox_GResistance.DataBindings.Add(binding);
            // 蓝色电阻值
            this.comboBox_BResistance.Items.Clear();
            _blueResistance.Clear();
            for (int i = 0; i < 16; i++)
            {
                combox = new ComboBoxDataSet((250 + i * 250).ToString(), (byte)i);
                _blueResistance.Add(combox);
            }
            this.comboBox_BResistance.DisplayMember = "Name";
            this.comboBox_BResistance.ValueMember = "Data";
            this.comboBox_BResistance.DataSource = _blueResistance;
            binding = new Binding("SelectedValue", ExtendProperty, "BlueResistanceValue");
            binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            this.comboBox_BResistance.DataBindings.Add(binding);

            comboBox_PreFilledMode.Items.Clear();
            // There are four pre-fill modes, 0 to 3, shown as their numbers.
            for (int i = 0; i < 4; i++)
            {
                combox = new ComboBoxDataSet(i.ToString(), (byte)i);
                _preFilledMode.Add(combox);
            }
            this.comboBox_PreFilledMode.DisplayMember = "Name";
            this.comboBox_PreFilledMode.ValueMember = "Data";
            this.comboBox_PreFilledMode.DataSource = _preFilledMode;
            binding = new Binding("SelectedValue", ExtendProperty, "PreFilledMode");
            binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            this.comboBox_PreFilledMode.DataBindings.Add(binding);
        }

        /// <summary>
        /// Copies a property object onto the controls. The numeric values go through the base class
        /// helper SetNumericUpDownControlValue, the check boxes are set directly, and each
        /// drop-down list is selected by matching SelectedValue against the Data bytes. A null
        /// argument leaves the controls unchanged.
        /// </summary>
        private void UpdateParamters(ChipYY6018RGBVExtendProperty extendProp)
        {
            if (null == extendProp)
            {
                return;
            }
            SetNumericUpDownControlValue(this.numericUpDown_LineShadowEliminationStrength, extendProp.LineShadowEliminationStrength);
            SetNumericUpDownControlValue(this.numericUpDown_ColumnShadowEliminationStrength, extendProp.ColumnShadowEliminationStrength);
            SetNumericUpDownControlValue(this.numericUpDown_LEDStyle, extendProp.LEDStyle);
            SetNumericUpDownControlValue(this.numericUpDown_ISYNCNUM, extendProp.ISYNCNUM);

            this.checkBox_RedOpenDischargeEn.Checked = extendProp.RedOpenDischargeEn;
            this.checkBox_GreenOpenDischargeEn.Checked = extendProp.GreenOpenDischargeEn;
            this.checkBox_BlueOpenDischargeEn.Checked = extendProp.BlueOpenDischargeEn;

            // Because _isInitial is false outside Load, these assignments can raise the
            // SelectedIndexChanged handlers below whenever the index actually changes.
            this.comboBox_LowCompsention.SelectedValue = extendProp.LowGrayCompsention;
            this.comboBox_FirstLineDark.SelectedValue = extendProp.FirstLineDark;
            this.comboBox_PreFilledMode.SelectedValue = extendProp.PreFilledMode;
            this.comboBox_AlgorithmSelect.SelectedValue = extendProp.AlgorithmSelect;
            this.comboBox_SynMode.SelectedValue = extendProp.SynMode;
            this.comboBox_RResistance.SelectedValue = extendProp.RedResistanceValue;
            this.comboBox_GResistance.SelectedValue = extendProp.GreenResistanceValue;
            this.comboBox_BResistance.SelectedValue = extendProp.BlueResistanceValue;
        }

        /// <summary>
        /// 初始化增益滑动条
        /// </summary>
        private void InitialCurrentGain()
        {
            // With Maximum 15 and the designer's LargeChange of 1, every bar covers the 16
            // positions 0 to 15, and a user can reach 15.
            this.hScrollBar_RGain.Maximum = 15;
            this.hScrollBar_GGain.Maximum = 15;
            this.hScrollBar_BGain.Maximum = 15;
            if (null != _extendProperty)
            {
                // A stored gain above 15 is not applied, so that bar keeps its previous position
                // instead of throwing on an out-of-range Value.
                if (_extendProperty.RedGain <= this.hScrollBar_RGain.Maximum)
                {
                    this.hScrollBar_RGain.Value = _extendProperty.RedGain;
                }
                if (_extendProperty.GreenGain <= this.hScrollBar_GGain.Maximum)
                {
                    this.hScrollBar_GGain.Value = _extendProperty.GreenGain;
                }
                if (_extendProperty.BlueGain <= this.hScrollBar_BGain.Maximum)
                {
                    this.hScrollBar_BGain.Value = _extendProperty.BlueGain;
                }
            }
            // The handlers are called directly with null arguments to recompute the labels,
            // _sendGainInfo and the range text. When sync is checked, the first call already
            // forces all bars to the red value. For example, R = 3, G = 5, B = 7 ends as 3, 3, 3.
            hScrollBar_RGain_Scroll(null, null);
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);
        }
        /// <summary>
        /// 权重配置
        /// </summary>
        private void UpdateWeightConfig()
        {
            // Refreshes the weight panel from _extendProperty. It enables the panel only for gray
            // mode 2, but fills the 16 boxes in every mode.
            if (null == _extendProperty)
            {
                return;
            }
            if (_extendProperty.GrayMode != 2)//与灰度模式相关，
            {
                this.groupBox_WeightConfig.Enabled = false;
            }
            else
            {
                this.groupBox_WeightConfig.Enabled = true;
            }
            //赋值底层数据
            SetNumericUpDownControlValue(this.numericUpDown_D00, _extendProperty.WeightValueConfig[0]);
            // Slot i of WeightValueConfig goes to box Dii, so the array must hold at least 16
            // entries.
            SetNumericUpDownControlValue(this.numericUpDown_D01, _extendProperty.WeightValueConfig[1]);
            SetNumericUpDownControlValue(this.numericUpDown_D02, _extendProperty.WeightValueConfig[2]);
            SetNumericUpDownControlValue(this.numericUpDown_D03, _extendProperty.WeightValueConfig[3]);
            SetNumericUpDownControlValue(this.numericUpDown_D04, _extendProperty.WeightValueConfig[4]);
            SetNumericUpDownControlValue(this.numericUpDown_D05, _extendProperty.WeightValueConfig[5]);
            SetNumericUpDownControlValue(this.numericUpDown_D06, _extendProperty.WeightValueConfig[6]);
            SetNumericUpDownControlValue(this.numericUpDown_D07, _extendProperty.WeightValueConfig[7]);
            SetNumericUpDownControlValue(this.numericUpDown_D08, _extendProperty.WeightValueConfig[8]);
            SetNumericUpDownControlValue(this.numericUpDown_D09, _extendProperty.WeightValueConfig[9]);
            SetNumericUpDownControlValue(this.numericUpDown_D10, _extendProperty.WeightValueConfig[10]);
            SetNumericUpDownControlValue(this.numericUpDown_D11, _extendProperty.WeightValueConfig[11]);
            SetNumericUpDownControlValue(this.numericUpDown_D12, _extendProperty.WeightValueConfig[12]);
            SetNumericUpDownControlValue(this.numericUpDown_D13, _extendProperty.WeightValueConfig[13]);
            SetNumericUpDownControlValue(this.numericUpDown_D14, _extendProperty.WeightValueConfig[14]);
            SetNumericUpDownControlValue(this.numericUpDown_D15, _extendProperty.WeightValueConfig[15]);
        }
        #endregion

        #region save
        /// <summary>
        /// Reads every control back into _extendProperty and then copies it into the stored board
        /// property. SendExtendData and the host call this before the data is used.
        /// </summary>
        public override void SaveDataParam()
        {
            if (null == _extendProperty)
            {
                _extendProperty = new ChipYY6018RGBVExtendProperty();
            }
            #region 基本参数

            // Each drop-down list must have a selected item here, because SelectedItem is cast to
            // ComboBoxDataSet and dereferenced.
            _extendProperty.LowGrayCompsention = (byte)((ComboBoxDataSet)this.comboBox_LowCompsention.SelectedItem).Data;
            _extendProperty.FirstLineDark = (byte)((ComboBoxDataSet)this.comboBox_FirstLineDark.SelectedItem).Data;
            _extendProperty.PreFilledMode = (byte)((ComboBoxDataSet)comboBox_PreFilledMode.SelectedItem).Data;
            _extendProperty.AlgorithmSelect = (byte)((ComboBoxDataSet)this.comboBox_AlgorithmSelect.SelectedItem).Data;
            _extendProperty.SynMode = (byte)((ComboBoxDataSet)this.comboBox_SynMode.SelectedItem).Data;
            _extendProperty.RedResistanceValue = (byte)((ComboBoxDataSet)this.comboBox_RResistance.SelectedItem).Data;
            _extendProperty.GreenResistanceValue = (byte)((ComboBoxDataSet)this.comboBox_GResistance.SelectedItem).Data;
            _extendProperty.BlueResistanceValue = (byte)((ComboBoxDataSet)this.comboBox_BResistance.SelectedItem).Data;
            // The byte casts fit because the designer caps these boxes at 31, 15, 15 and 15.
            _extendProperty.LineShadowEliminationStrength = (byte)this.numericUpDown_LineShadowEliminationStrength.Value;
            _extendProperty.ColumnShadowEliminationStrength = (byte)this.numericUpDown_ColumnShadowEliminationStrength.Value;
            _extendProperty.LEDStyle = (byte)this.numericUpDown_LEDStyle.Value;
            _extendProperty.ISYNCNUM = (byte)this.numericUpDown_ISYNCNUM.Value;
            _extendProperty.RedOpenDischargeEn = this.checkBox_RedOpenDischargeEn.Checked;
            _extendProperty.GreenOpenDischargeEn = this.checkBox_GreenOpenDischargeEn.Checked;
            _extendProperty.BlueOpenDischargeEn = this.checkBox_BlueOpenDischargeEn.Checked;
            #endregion
            #region 电流增益

            // These are the register values looked up from the gain step mapping for the current
            // scroll positions, not the positions themselves.
            _extendProperty.RedGain = _sendGainInfo.RedGain;
            _extendProperty.GreenGain = _sendGainInfo.GreenGain;
            _extendProperty.BlueGain = _sendGainInfo.BlueGain;

            #endregion
            SaveWeightValue(ref _extendProperty);
            // This requires ScanBdProp to have been set with a YY6018 extended chip property.
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipYY6018RGBVExtendProperty);
        }
        /// <summary>
        /// 保存权重值参数
        /// </summary>
        /// <param name="extendProp"></param>
        private void SaveWeightValue(ref ChipYY6018RGBVExtendProperty extendProp)
        {
            // Collects the 16 weight boxes into a new array and assigns it to the referenced
            // property object, replacing the previous array reference.
            if (null == _extendProperty)
            {
                extendProp = new ChipYY6018RGBVExtendProperty();
            }
            byte[] weightArray = new byte[16];
            // The byte cast fits because each weight box has a maximum of 255 in the designer.
            weightArray[0] = (byte)this.numericUpDown_D00.Value;
            weightArray[1] = (byte)this.numericUpDown_D01.Value;
            weightArray[2] = (byte)this.numericUpDown_D02.Value;
            weightArray[3] = (byte)this.numericUpDown_D03.Value;
            weightArray[4] = (byte)this.numericUpDown_D04.Value;
            weightArray[5] = (byte)this.numericUpDown_D05.Value;
            weightArray[6] = (byte)this.numericUpDown_D06.Value;
            weightArray[7] = (byte)this.numericUpDown_D07.Value;
            weightArray[8] = (byte)this.numericUpDown_D08.Value;
            weightArray[9] = (byte)this.numericUpDown_D09.Value;
            weightArray[10] = (byte)this.numericUpDown_D10.Value;
            weightArray[11] = (byte)this.numericUpDown_D11.Value;
            weightArray[12] = (byte)this.numericUpDown_D12.Value;
            weightArray[13] = (byte)this.numericUpDown_D13.Value;
            weightArray[14] = (byte)this.numericUpDown_D14.Value;
            weightArray[15] = (byte)this.numericUpDown_D15.Value;
            extendProp.WeightValueConfig = weightArray;
        }
        #endregion

        #region 电流滑动条
        /// <summary>
        /// Each bar passes its own value, so with sync checked the bar the user moved decides the
        /// value for all three.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!CaculateShowAndSendGainInfo(this.hScrollBar_RGain.Value))
            {
                return;
            }
        }

        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!CaculateShowAndSendGainInfo(this.hScrollBar_GGain.Value))
            {
                return;
            }
        }

        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!CaculateShowAndSendGainInfo(this.hScrollBar_BGain.Value))
            {
                return;
            }
        }
        /// <summary>
        /// 计算要显示的增益及发送的的增益
        /// </summary>
        /// <param name="scrollValue"></param>
        /// <returns></returns>
        private bool CaculateShowAndSendGainInfo(int scrollValue)
        {
            // Optionally aligns the three bars and then, for red, green and blue in turn, maps the
            // bar position to a shown gain and a register value. It updates the labels and the
            // matching _sendGainInfo field, then refreshes the range text.
            int showValue = 0;

            // 是否同步
            if (this.checkBox_GainSynchronous.Checked)
            {
                // Setting Value in code does not raise Scroll, so these assignments do not
                // re-enter the handlers.
                this.hScrollBar_RGain.Value = scrollValue;
                this.hScrollBar_GGain.Value = scrollValue;
                this.hScrollBar_BGain.Value = scrollValue;
            }
            // 红色
            if (!CaculateShowAndSendCurrent(this.hScrollBar_RGain.Value, out showValue, out _sendGainInfo.RedGain))
            {
                // On a failure, the later colors keep their previous labels and _sendGainInfo
                // values, and the range text is not refreshed.
                return false;
            }
            this.label_RGainValue.Text = showValue.ToString();
            // 绿色
            if (!CaculateShowAndSendCurrent(this.hScrollBar_GGain.Value, out showValue, out _sendGainInfo.GreenGain))
            {
                return false;
            }
            this.label_GGainValue.Text = showValue.ToString();
            // 蓝色
            if (!CaculateShowAndSendCurrent(this.hScrollBar_BGain.Value, out showValue, out _sendGainInfo.BlueGain))
            {
                return false;
            }
            this.label_BGainValue.Text = showValue.ToString();
            // 更新电流范围文本显示
            UpdateGainRange();
            return true;
        }
        /// <summary>
        /// 计算得到当前的增益值
        /// </summary>
        /// <param name="scrollValue">滑动条的值(将值转化即为增益挡位)</param>
        /// <param name="showValue">界面OUT出要显示的档位值</param>
        /// <param name="sendValue">OUT要发送的档位值</param>
        /// <returns></returns>
        private bool CaculateShowAndSendCurrent(int scrollValue, out int showValue, out UInt16 sendValue)
        {
            // Looks up one gain step in CurrentGainStepInfo.GainStepMapping. It returns false with
            // both outputs at 0 when the mapping is missing or empty.
            showValue = 0;
            sendValue = 0;

            if (null == _extendProperty || null == _extendProperty.CurrentGainStepInfo || null == _extendProperty.CurrentGainStepInfo.GainStepMapping
                || _extendProperty.CurrentGainStepInfo.GainStepMapping.Count == 0)
            {
                return false;
            }
            // Positions beyond the mapping are clamped to its last entry. For example, a mapping
            // of 8 steps turns position 12 into index 7.
            if (scrollValue > (_extendProperty.CurrentGainStepInfo.GainStepMapping.Count - 1))
            {
                scrollValue = _extendProperty.CurrentGainStepInfo.GainStepMapping.Count - 1;
            }
            // CurrentGain is truncated by the int cast, so a step of 12.9 is shown as 12.
            showValue = (int)(_extendProperty.CurrentGainStepInfo.GainStepMapping[scrollValue].CurrentGain);
            sendValue = (UInt16)(_extendProperty.CurrentGainStepInfo.GainStepMapping[scrollValue].RegistorValue);
            return true;
        }
        /// <summary>
        /// 更新增益范围
        /// </summary>
        private void UpdateGainRange()
        {
            // For each color, passes the resistance index and bar position to CaculateGainRange
            // and shows the returned bounds. The same min and max variables are reused for each
            // color.
            float min = 0, max = 0;
            // SelectedIndex equals the stored Data because the items are built in index order.
            // With no selection the index is -1, which the byte cast turns into 255.
            _extendProperty.CaculateGainRange((byte)this.comboBox_RResistance.SelectedIndex, (byte)(this.hScrollBar_RGain.Value), ref min, ref max);
            // The bounds are formatted to one decimal. For example, min 2 and max 12.5 give "2.0mA
            // ~12.5mA".
            this.textBox_RedGain.Text = min.ToString("f1") + "mA ~" + max.ToString("f1") + "mA";
            _extendProperty.CaculateGainRange((byte)this.comboBox_GResistance.SelectedIndex, (byte)(this.hScrollBar_GGain.Value), ref min, ref max);
            this.textBox_GreenGain.Text = min.ToString("f1") + "mA ~" + max.ToString("f1") + "mA";
            _extendProperty.CaculateGainRange((byte)this.comboBox_BResistance.SelectedIndex, (byte)(this.hScrollBar_BGain.Value), ref min, ref max);
            this.textBox_BlueGain.Text = min.ToString("f1") + "mA ~" + max.ToString("f1") + "mA";
        }
        #endregion

        #region button
        /// <summary>
        /// After confirmation, resets the property object's registers and redraws the gains,
        /// weights and other parameters from it. Cancel changes nothing.
        /// </summary>
        private void crystalButton_setDefineValue_Click(object sender, EventArgs e)
        {
            if (null == _extendProperty)
            {
                return;
            }
            string messageBoxContent = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, messageBoxContent, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (result == DialogResult.OK)
            {
                //恢复默认值
                _extendProperty.SetChipRegisterDefaultValue();
                //更新到界面
                InitialCurrentGain();
                // This shows the default weights as stored, without rerunning the capability
                // calculation.
                UpdateWeightConfig();
                // Since _isInitial is false, a selection or LED type that changes here fires its
                // handler, which writes the value and runs UpdateWeight again.
                UpdateParamters(_extendProperty);
            }
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }
        /// <summary>
        /// 发送扩展数据
        /// </summary>
        private void SendExtendData()
        {
            // Saving first makes the serialised groups reflect what is on screen, including the
            // current gain register values.
            SaveDataParam();
            #region 创建发送对象并发送
            byte[] firstGroupBytes = null;
            byte[] secondGroupBytes = null;
            byte[] thirdGroupBytes = null;
            byte[] fourthGroupBytes = null;
            byte[] sixthGroupBytes = null;
            byte[] seventhGroupBytes = null;
            // Six groups are built: first to fourth, sixth and seventh. Each array is passed
            // unchanged to its own write request below.
            firstGroupBytes = this._extendProperty.GetFirstGroupBytes();
            secondGroupBytes = this._extendProperty.GetSecondGroupBytes();
            thirdGroupBytes = this._extendProperty.GetThirdGroupBytes();
            fourthGroupBytes = this._extendProperty.GetFourthGroupBytes();
            sixthGroupBytes = this._extendProperty.GetSixthGroupBytes();
            seventhGroupBytes = this._extendProperty.GetSeventhGroupBytes();
            // 发送
            PackageRequestWriteData firstGroupRequest = TGProtocolParser.WriteFirstGroupRegistorGain(this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SystemAddress.PORT_BROADCAST_ADDRESS,
                 SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetFirstConfigRegister", false, firstGroupBytes,
                null, CompleteRequestSendExtendData);
            // Every request is addressed to the broadcast sender, port and scan board addresses,
            // and all requests share one completion callback that tells them apart by Tag.
            ServerProxy.SendRequestWriteData(firstGroupRequest);
            // 发送
            PackageRequestWriteData secondGroupRequest = TGProtocolParser.WriteSecondGroupRegistorGain(this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SystemAddress.PORT_BROADCAST_ADDRESS,
                 SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSecondConfigRegister", false, secondGroupBytes,
                null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteData(secondGroupRequest);
            // 发送
            PackageRequestWriteData thirdGroupRequest = TGProtocolParser.WriteThirdGroupRegistorGain(this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SystemAddress.PORT_BROADCAST_ADDRESS,
                 SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetThirdConfigRegister", false, thirdGroupBytes,
                null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteData(thirdGroupRequest);
            // 发送
            PackageRequestWriteData fourthGroupRequest = TGProtocolParser.WriteFourthGroupRegistorGain(this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SystemAddress.PORT_BROADCAST_ADDRESS,
                 SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetFourthConfigRegister", false, fourthGroupBytes,
                null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteData(fourthGroupRequest);
            // 发送
            PackageRequestWriteData sixthRequest = TGProtocolParser.WriteSixthGroupRegistorGain(this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SystemAddress.PORT_BROADCAST_ADDRESS,
                 SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetFifthConfigRegister", false, sixthGroupBytes,
                null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteData(sixthRequest);
            // 发送
            PackageRequestWriteData seventhRequest = TGProtocolParser.WriteSeventhGroupRegistorGain(this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SystemAddress.PORT_BROADCAST_ADDRESS,
                 SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", false, seventhGroupBytes,
                null, CompleteRequestSendExtendData);
            // Of these requests, only this one's tag produces the success message in the callback.
            ServerProxy.SendRequestWriteData(seventhRequest);
            #endregion
        }
        /// <summary>
        /// 写扩展数据后调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // When the completion arrives off the UI thread, the callback re-invokes itself
            // through Invoke, so the message boxes are always shown on the control's thread.
            if (this.InvokeRequired == false)
            {
                string message = string.Empty;
                // A write counts as successful only when the ack code is 0 and both the
                // communication and package results are OK.
                if (e.Request.AckCode == 0x00 && e.Request.CommResult == Nova.IO.Port.CommResults.OK && e.Request.PackResult == PackageResults.OK)
                {
                    // Successful writes of the other groups stay silent, so one success message at
                    // most appears per send.
                    if (e.Request.Tag == "SetConfigRegister")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out message))
                        {
                            message = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    // Every failing group shows its own warning, so several failed writes give
                    // several dialogs.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out message))
                    {
                        message = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                // Invoke blocks the calling thread until the handler has run on the UI thread.
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(d, new object[] { sender, e });
            }
        }

        #endregion

        #region SelectedIndexChanged
        /// <summary>
        /// The resistance handlers only refresh the range text. They are not guarded by _isInitial,
        /// so they also run when DataSource is assigned in the constructor and when UpdateParamters
        /// changes a selection.
        /// </summary>
        private void comboBox_RResistance_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateGainRange();
        }
        // 绿色增益系数
        private void comboBox_GResistance_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateGainRange();
        }
        // 蓝色增益系数
        private void comboBox_BResistance_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateGainRange();
        }
        // LED类型
        private void numericUpDown_LEDStyle_ValueChanged(object sender, EventArgs e)
        {
            // The LED type box has no binding, so the handler writes the value itself before
            // recalculating the weights.
            if (null != _extendProperty && !_isInitial)
            {
                _extendProperty.LEDStyle = (byte)this.numericUpDown_LEDStyle.Value;
                UpdateWeight();
            }
        }
        /// <summary>
        /// 重新更新一次权重值
        /// </summary>
        private void UpdateWeight()
        {
            // Recalculates derived values such as the weight table for the current settings. It
            // does nothing until ScanBdProp has been set.
            if (null == _scanBdProp || null == _extendProperty)
            {
                return;
            }
            // The capability calculation runs on a clone carrying the current edits, not on the
            // stored board property. Its chip property is then copied back into _extendProperty.
            ScanBoardProperty scanBdProp = (ScanBoardProperty)_scanBdProp.Clone();
            this._extendProperty.CopyTo(scanBdProp.ChipPropey as ChipYY6018RGBVExtendProperty);

            _scanCapability.UpdateParameters(scanBdProp, 60);

            (scanBdProp.ChipPropey as ChipYY6018RGBVExtendProperty).CopyTo(_extendProperty);
            // This refreshes the weight panel, including its enabled state, from the recalculated
            // values.
            UpdateWeightConfig();
        }
        // 算法选择
        private void comboBox_AlgorithmSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null != _extendProperty && !_isInitial)
            {
                // The value is written here as well as through the binding, because UpdateWeight
                // copies _extendProperty into the clone right after.
                _extendProperty.AlgorithmSelect = (byte)((ComboBoxDataSet)this.comboBox_AlgorithmSelect.SelectedItem).Data;
                UpdateWeight();
            }
        }

        private void comboBox_LowCompsention_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null != _extendProperty && !_isInitial)
            {
                // This is the same pattern as the algorithm handler: store the selected Data and
                // then recalculate the weights.
                _extendProperty.LowGrayCompsention = (byte)((ComboBoxDataSet)this.comboBox_LowCompsention.SelectedItem).Data;
                UpdateWeight();
            }
        }

        private void comboBox_FirstLineDark_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null != _extendProperty && !_isInitial)
            {
                // This is the same pattern for first line dark: store the selected Data and then
                // recalculate the weights.
                _extendProperty.FirstLineDark = (byte)((ComboBoxDataSet)this.comboBox_FirstLineDark.SelectedItem).Data;
                UpdateWeight();
            }
        }
        #endregion
    }
}
