using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataAccess;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
#pragma warning disable 109

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 9926扩展
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public class UC_LS9926Extend : UC_LSExtend
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_LS9926Extend()
            : base()
        {
            //初始化下拉列表
            _eliminateModle = new []{"最强", "关闭", "增强", "减弱", "最弱", "默认", "模式4", "模式5", "模式6"};
            // These seven entries index the preset choices. Translate relies on this order.
            _bankPreset = new[] {"其他", "预设0", "预设1", "预设2", "预设3", "预设4", "自定义"};
            ChipType = ChipType.Chip_LS9926;

            // The property object exists before InitializeComponent wires the event handlers.
            _extendProperty = new ChipLS9926ExtendProperty();
            InitializeComponent();
        }

        /// <summary>
        /// Load事件
        /// </summary>
        private void UC_LS9926Extend_Load(object sender, EventArgs e)
        {
            // Set for the duration of Load so row count changes caused by range updates are not
            // pushed to the property.
            _isIntial = true;

            // Translation runs before UpdateUcVisible so the range label can use the loaded
            // language table.
            Translate();

            if (_scanBdProp != null)
            {
                // Without scan board properties the row count controls keep their designer
                // visibility.
                UpdateUcVisible(_scanBdProp.StandardLedModuleProp.DecType);
            }

            _isIntial = false;
        }

        /// <summary>
        /// 转化语言
        /// </summary>
        public override void Translate()
        {
            _hsTable = LanguageTable;

            // Entries are translated in place, each falling back to its current text. The indices
            // must match the order the arrays were filled in the constructor.
            _eliminateModle[0] = this.GetLangControlText(_hsTable, "MostEhanced", _eliminateModle[0]);
            _eliminateModle[1] = this.GetLangControlText(_hsTable, "Close", _eliminateModle[1]);
            _eliminateModle[2] = this.GetLangControlText(_hsTable, "Enhanced", _eliminateModle[2]);
            _eliminateModle[3] = this.GetLangControlText(_hsTable, "Decrease", _eliminateModle[3]);
            _eliminateModle[4] = this.GetLangControlText(_hsTable, "MostDecrease", _eliminateModle[4]);
            _eliminateModle[5] = this.GetLangControlText(_hsTable, "Default", _eliminateModle[5]);
            _eliminateModle[6] = this.GetLangControlText(_hsTable, "Module4", _eliminateModle[6]);
            _eliminateModle[7] = this.GetLangControlText(_hsTable, "Module5", _eliminateModle[7]);
            _eliminateModle[8] = this.GetLangControlText(_hsTable, "Module6", _eliminateModle[8]);

            _bankPreset[0] = this.GetLangControlText(_hsTable, "Others", _bankPreset[0]);
            _bankPreset[1] = this.GetLangControlText(_hsTable, "Preset0", _bankPreset[1]);
            _bankPreset[2] = this.GetLangControlText(_hsTable, "Preset1", _bankPreset[2]);
            _bankPreset[3] = this.GetLangControlText(_hsTable, "Preset2", _bankPreset[3]);

            _bankPreset[4] = this.GetLangControlText(_hsTable, "Preset3", _bankPreset[4]);
            _bankPreset[5] = this.GetLangControlText(_hsTable, "Preset4", _bankPreset[5]);
            
            _bankPreset[6] = this.GetLangControlText(_hsTable, "Custom", _bankPreset[6]);
        }

        /// <summary>
        /// 初始化变量
        /// </summary>
        public override void Initilize(ChipLSExtendProperty extendProp)
        {
            // The base class loads the shared fields before the chip-specific controls are filled.
            base.Initilize(extendProp);

            // The flag stays set for the whole refresh, so the ValueChanged and
            // SelectedIndexChanged handlers fired by these programmatic assignments return early
            // and do not write values back into the property.
            _isChangeValue = true;

            if (ScanBdProp != null)
            {
                //行数
                SetNumericUpDownControlValue(numericUpDown_TotalNumber, extendProp.TotalNumber);
                //列消影驱动
                SetNumericUpDownControlValue(numericUpDown_ColUpDriveOne, extendProp.ColUpDriveOne);
                SetNumericUpDownControlValue(numericUpDown_ColUpDriveTwo, extendProp.ColUpDriveTwo);
                SetNumericUpDownControlValue(numericUpDown_ColUpDriveThree, extendProp.ColUpDriveThree);
                //低通过
                checkBox_PassThrough.Checked = extendProp.PassThroughMode != 0;
                //9929
                checkBox_32Port9929.Checked = extendProp.Select32Port == 1;

                //屏8/4
                checkBox_IsNewPcbVersion.Visible = false;
                // The PCB version checkbox is shown only for these four decode types. For every
                // other type it stays hidden and its checked state is left as it was.
                if (_scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType_LS9929
                    || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType_LS9909
                    || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType_LS9929LT
                    || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType_LS9911)
                {
                    checkBox_IsNewPcbVersion.Visible = true;
                    checkBox_IsNewPcbVersion.Checked = extendProp.IsNewPcbVersion;
                }


                //误差启动值
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ErrorBegin, extendProp.ErrorBegin);

                //漏电调节
                comboBox_LeakageTotal.Items.Clear();
                // When CurLeakageTotal is zero or negative the list stays empty, because the
                // designer's placeholder entries were cleared above. The items are generated
                // labels, e.g. a total of 3 gives Del0, Del1, Del2.
                if (extendProp.CurLeakageTotal > 0)
                {
                    for (int i = 0; i < extendProp.CurLeakageTotal; i++)
                    {
                        comboBox_LeakageTotal.Items.Add("Del" + i);
                    }
                }
                // CurLeakageIndex must be -1 or less than CurLeakageTotal. ComboBox throws
                // ArgumentOutOfRangeException for any other index, including when the list was
                // left empty.
                comboBox_LeakageTotal.SelectedIndex = extendProp.CurLeakageIndex;

                //灰阶调节
                comboBox_GraySelect.Items.Clear();
                for (int i = 0; i < extendProp.CurGrayTotal; i++)
                {
                    comboBox_GraySelect.Items.Add("Gray" + i);
                }
                // The same rule applies here: CurGrayIndex must be -1 or below CurGrayTotal, or
                // the assignment throws.
                comboBox_GraySelect.SelectedIndex = extendProp.CurGrayIndex;

                //3D参数
                //先设最小值
                numericUpDown_3DParam.Minimum = 0;
                //设置最大值
                numericUpDown_3DParam.Maximum = extendProp.Value3DMax;
                //设置当前值
                if (extendProp.Value3D < numericUpDown_3DParam.Minimum || extendProp.Value3D > numericUpDown_3DParam.Maximum)
                {
                    // Setting Value outside Minimum..Maximum throws, so an out-of-range Value3D is
                    // clamped to Maximum, not to the nearer bound. For example, with Value3DMax
                    // 5000, both 6000 and -1 show 5000. Maximum is set before Value so the new
                    // limit applies first.
                    numericUpDown_3DParam.Value = numericUpDown_3DParam.Maximum;
                }
                else
                {
                    numericUpDown_3DParam.Value = extendProp.Value3D;
                }

               

            }

            // Only after this reset do user edits reach _extendProperty again.
            _isChangeValue = false;
        }

        /// <summary>
        /// 设置控件范围
        /// </summary>
        public override void SetRange()
        {
            // The base ranges are set first, and the column drive and error start limits below are
            // then applied for this chip type.
            base.SetRange();

            // Both arrays are indexed by LSRangeName, so the label text and the numeric limits
            // come from the same entry.
            var rangeStrArray = SDKRange.GetRangeStrArr(ChipType);
            var minMaxArray = SDKRange.GetMinMaxValueArr();

            label_ColUpDriveLimit.Text = rangeStrArray[(int)LSRangeName.ColumnScanControllerRange];
            ExtendFunction.SetRange(numericUpDown_ColUpDriveOne, minMaxArray[(int)LSRangeName.ColumnScanControllerRange]);
            ExtendFunction.SetRange(numericUpDown_ColUpDriveTwo, minMaxArray[(int)LSRangeName.ColumnScanControllerRange]);
            ExtendFunction.SetRange(numericUpDown_ColUpDriveThree, minMaxArray[(int)LSRangeName.ColumnScanControllerRange]);

            label_ErrorBegin.Text = rangeStrArray[(int) LSRangeName.ErrorBeginRange];
            
            ExtendFunction.SetRange(numericUpDown_ErrorBegin, minMaxArray[(int)LSRangeName.ErrorBeginRange]);
        }

        /// <summary>
        /// 更新控件可见性
        /// </summary>
        private void UpdateUcVisible(DecodeType decodeType)
        {
            var flag = false;
            string multipleOfScan;
            switch (decodeType)
            {
                case DecodeType.DecType_LS9721:
                case DecodeType.DecType_LS9704:
                case DecodeType.DecType_LS9702:
                case DecodeType.DecType_LS9501A:
                case DecodeType.DecType_LS9707:
                case DecodeType.DecType_LS9708:
                case DecodeType.DecType_LS9915:
                case DecodeType.DecType_LS9918:
                case DecodeType.DecType_LS9926:
                case DecodeType.DecType_LS9711:
                case DecodeType.DecType_LS9929:
                case DecodeType.DecType_LSGD32UV:
                    // These types hide the row count controls. Decode types not listed in the
                    // switch also hide them, because flag starts false.
                    flag = false;
                    break;
                case DecodeType.DecType_LS9005:
                 
                    flag = true;
                    // For LS9005 the row count is limited to 1..512, and the label text is fixed.
                    numericUpDown_TotalNumber.Minimum = 1;
                    numericUpDown_TotalNumber.Maximum = 512;
                    label_TotalNumberRange.Text = "(1~512)";
                    break;
                case DecodeType.DecType_LS9707L:
                case DecodeType.DecType_LS9909:
                case DecodeType.DecType_LS9910:
                case DecodeType.DecType_LS9911:
                case DecodeType.DecType_LS9919:
                case DecodeType.DecType_LS9929LT:
                    flag = true;
                    // For these types any value from 0 to 65535 is accepted, and the label shows a
                    // translated "multiple of scan" hint, falling back to the built-in text when
                    // no translation exists.
                    numericUpDown_TotalNumber.Minimum = 0;
                    numericUpDown_TotalNumber.Maximum = 65535;
                    
                    // The built-in text is used when the language table has no entry.
                    if(!CustomTransform.GetLanguageString("MultipleOfScan", LanguageTable, out multipleOfScan)) multipleOfScan = "扫描的倍数";
                    label_TotalNumberRange.Text = "("+multipleOfScan+")";
                    break;

            }

            // The label, caption and input are shown or hidden together.
            label_TotalNumberRange.Visible=label_TotalNumber.Visible = numericUpDown_TotalNumber.Visible = flag;
        }

        #region 编辑事件

        /// <summary>
        /// 行数变化回调函数
        /// </summary>
        private void numericUpDown_TotalNumber_ValueChanged(object sender, EventArgs e)
        {
            // Skipping while _isIntial is set matters during Load: changing Minimum or Maximum in
            // UpdateUcVisible can clamp the current value and raise ValueChanged, which must not
            // reach UpdateTotalLine.
            if (_extendProperty == null || _isChangeValue == true || _isIntial == true) return;
            

            var oldTotalLineValue = _extendProperty.TotalNumber;

            //总行数
            var totalLine = (int)numericUpDown_TotalNumber.Value;

            //设置总行数
            var result = _extendProperty.UpdateTotalLine(totalLine);
            // A nonzero result means UpdateTotalLine rejected the row count. Both the property and
            // the control go back to the previous value so they stay in step, and the user is told
            // why.
            if (result != 0)
            {
                _extendProperty.TotalNumber = oldTotalLineValue;
                
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_TotalNumber, oldTotalLineValue);

                string strTemp;
                if(!CustomTransform.GetLanguageString("TotalLineOutOfRange", LanguageTable, out strTemp)) strTemp = "总行数超出范围！";
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }

            //行数变化影响到补偿系数的变化
            _isChangeValue = true;

            // The row count affects the compensation coefficient, so the control is refreshed with
            // handlers suppressed.
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
            _isChangeValue = false;
        }
        #endregion

        #region 编辑事件

        /// <summary>
        /// 列消影变化回调
        /// </summary>
        private void numericUpDown_ColUpDrive_ValueChanged(object sender, EventArgs e)
        {
            SetColUpDrive();
        }

        /// <summary>
        /// 设置列消影驱动
        /// </summary>
        private void SetColUpDrive()
        {
            // All three drive values are always sent together, even when only one control changed.
            if (_extendProperty == null || _isChangeValue) return;

            var colUpDriveOne = (int)numericUpDown_ColUpDriveOne.Value;
            var colUpDriveTwo = (int)numericUpDown_ColUpDriveTwo.Value;
            var colUpDriveThree = (int)numericUpDown_ColUpDriveThree.Value;

            //更新列消影驱动
            _extendProperty.UpdateColUpDrive(colUpDriveOne, colUpDriveTwo, colUpDriveThree);
        }

        /// <summary>
        /// 导入测试数据按钮的回调函数
        /// </summary>
        private void crystalButton_LoadTestData_Click(object sender, EventArgs e)
        {
            // Loading is ignored while a programmatic refresh is running.
            if (_extendProperty == null || _isChangeValue) return;

            string filter = "";
            // The dialog lists only .txt files.
            using (OpenFileDialog openFileDialog = new OpenFileDialog { Filter = filter + @"(*.txt)|*.txt" })
            {
         
                if (openFileDialog.ShowDialog() != DialogResult.OK) return;

                var fileName = openFileDialog.FileName;
           
                //导入数据
                _extendProperty.LoadTestMode(fileName);
            }

        }

        /// <summary>
        /// numericUpDown_3DParam回调事件
        /// </summary>
        private void numericUpDown_3DParam_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            var curValue = (int)numericUpDown_3DParam.Value;

            //更新3D参数
            _extendProperty.UpDate3DParam(curValue);

            //灰度平衡由于条件改变，会变化，需更新，主要补偿系数和电流比
            _isChangeValue = true;

            // The range label is recomputed from the current 3D value, so it can change on every
            // edit.
            var maxValue3D = _extendProperty.Get3DValue(curValue);
            label_3dRange.Text = string.Format("(0~{0})", maxValue3D);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
            // The brightness utilisation is recalculated here because the 3D value is one of its
            // inputs.
            _extendProperty.GetBrightUtilization6619Self();

            _isChangeValue = false;
        }

        /// <summary>
        /// 灰阶调节回调函数
        /// </summary>
        private void comboBox_GraySelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            var curIndex = comboBox_GraySelect.SelectedIndex;

            // The index is stored on the property and then passed to SetCurGrayIndex, which
            // refreshes the dependent values read back below.
            _extendProperty.CurGrayIndex = curIndex;
            _extendProperty.SetCurGrayIndex(curIndex);


            _isChangeValue = true;

            //设置误差启动值
            SetErrorValue();
            //设置补偿系数
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
            //设置Gama参数以及对比度参数
            numericUpDown_maxBrightValue.Value = _extendProperty.MaxBrightness;
            textBox_minGama.Text = _extendProperty.GammaStartValue.ToString();
            textBox_MaxGama.Text = _extendProperty.GammaMaxValue.ToString();
            textBox_contrast.Text = _extendProperty.ContrastValue.ToString();
            // GammaShift is applied only when it fits the control's range. Outside the range the
            // previous step value is kept, because assigning it directly would throw.
            if (_extendProperty.GammaShift >= textBox_GammaStep.Minimum && _extendProperty.GammaShift <= textBox_GammaStep.Maximum)
            {
                textBox_GammaStep.Value = _extendProperty.GammaShift;
            }
            // Called with null arguments to reuse the default-gamma button logic after the gray
            // preset changes. This relies on that handler not reading its arguments.
            crystalButton_DefaultGamma_Click(null, null);


            _isChangeValue = false;
        }

        /// <summary>
        /// 漏电调节回调函数
        /// </summary>
        private void comboBox_LeakageTotal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            var curIndex = comboBox_LeakageTotal.SelectedIndex;

            _extendProperty.CurLeakageIndex = curIndex;
            // SetCurLeakageIndex refreshes the column voltage, ghost-removal points and line
            // discharge values that are copied into the controls below.
            _extendProperty.SetCurLeakageIndex(curIndex);

            _isChangeValue = true;

            //设置列电流消影
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateOne, _extendProperty.ColUpVoltageOne);
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateTwo, _extendProperty.ColUpVoltageTwo);
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateThree, _extendProperty.ColUpVoltageThree);

            //设置消影点
            SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointOne, _extendProperty.ColEliminateUpPointOne);
            SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointTwo, _extendProperty.ColEliminateUpPointTwo);
            SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointThree, _extendProperty.ColEliminateUpPointThree);

            // 设置行放电时间
            SetNumericUpDownControlValue(numericUpDown_LineCharge, _extendProperty.LineCharge);

            // Compensation depends on the leakage preset, so it is refreshed last, after the other
            // values.
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
            _isChangeValue = false;
        }

        /// <summary>
        /// 误差启动值回调
        /// </summary>
        private void numericUpDown_ErrorBegin_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            var curValue = (int)numericUpDown_ErrorBegin.Value;
            _extendProperty.ErrorBegin = curValue;
            // The compensation value is read after UpdateErrorBegin, so it reflects the new start
            // value.
            _extendProperty.UpdateErrorBegin(curValue);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
            
        }

        /// <summary>
        /// 消影模式选择框回调
        /// </summary>
        private void comboBoxWithTooltip_BankPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            //设置4个选项卡的范围，因为选择自定义和预设值的范围是不一样的
            SetRange();

            // The flag suppresses the cascade of handlers that each control update below would
            // otherwise trigger.
            _isChangeValue = true;

            //需要修改电流消影(编辑事件)
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColUpDriveOne, _extendProperty.ColUpDriveOne);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColUpDriveTwo, _extendProperty.ColUpDriveTwo);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColUpDriveThree, _extendProperty.ColUpDriveThree);

            //行电流消影
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_CourrentThresholdVoltageOne, _extendProperty.CurrentThresholdVoltateOne);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_CourrentThresholdVoltageTwo, _extendProperty.CurrentThresholdVoltateTwo);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_CourrentThresholdVoltageThree, _extendProperty.CurrentThresholdVoltateThree);

            //消影点
            SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointOne, _extendProperty.ColEliminateUpPointOne);
            SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointTwo, _extendProperty.ColEliminateUpPointTwo);
            SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointThree, _extendProperty.ColEliminateUpPointThree);

            //列电流消影
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateOne, _extendProperty.ColUpVoltageOne);
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateTwo, _extendProperty.ColUpVoltageTwo);
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateThree, _extendProperty.ColUpVoltageThree);

            // 行放电时间
            SetNumericUpDownControlValue(numericUpDown_LineCharge, _extendProperty.LineCharge);

            //消影模式切换
            comboBoxWithTooltip_EliminateModle.SelectedIndex = _extendProperty.SelectRowSwitch;

            //设置补偿系数
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);

            _isChangeValue = false;
        }

        /// <summary>
        /// 帧频编辑框回调函数
        /// </summary>
        private void numericUpDown_Frame_TextChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            _isChangeValue = true;

            //3D参数会随帧频而改变
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_3DParam, _extendProperty.Value3D);


            _isChangeValue = false;
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            this.label_TotalNumberRange = new System.Windows.Forms.Label();
            this.numericUpDown_TotalNumber = new System.Windows.Forms.NumericUpDown();
            this.label_TotalNumber = new System.Windows.Forms.Label();
            this.label_ColUpDriveLimit = new System.Windows.Forms.Label();
            this.numericUpDown_ColUpDriveThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColUpDriveTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColUpDriveOne = new System.Windows.Forms.NumericUpDown();
            this.label_ColUpDrive = new System.Windows.Forms.Label();
            this.crystalButton_LoadTestData = new Nova.Control.CrystalButton();
            this.comboBox_LeakageTotal = new System.Windows.Forms.ComboBox();
            this.label_LeakageTotal = new System.Windows.Forms.Label();
            this.label_ErrorBegin = new System.Windows.Forms.Label();
            this.numericUpDown_ErrorBegin = new System.Windows.Forms.NumericUpDown();
            this.label_ErrorStartValue = new System.Windows.Forms.Label();
            this.label_3dRange = new System.Windows.Forms.Label();
            this.numericUpDown_3DParam = new System.Windows.Forms.NumericUpDown();
            this.label_3DParam = new System.Windows.Forms.Label();
            this.comboBox_GraySelect = new System.Windows.Forms.ComboBox();
            this.label_GrayIndex = new System.Windows.Forms.Label();
            this.tabControl_Extend.SuspendLayout();
            this.tabPage_Common.SuspendLayout();
            this.groupBox_NormalSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).BeginInit();
            this.panel_GammaParan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateTwo)).BeginInit();
            this.groupBox_Gain.SuspendLayout();
            this.tabPage_Extend.SuspendLayout();
            this.groupBox_AnotherShadow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineCharge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).BeginInit();
            this.groupBox_AnotherConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).BeginInit();
            this.groupBox_RowConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineOutPutDalay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineClockPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowMergeMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueOpenTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenOpenTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redOpenTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Frame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysClkAndPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TotalNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ErrorBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_3DParam)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_Extend
            // 
            this.tabControl_Extend.Size = new System.Drawing.Size(718, 554);
            // 
            // tabPage_Common
            // 
            this.tabPage_Common.Size = new System.Drawing.Size(710, 528);
            // 
            // groupBox_NormalSet
            // 
            this.groupBox_NormalSet.Controls.Add(this.comboBox_GraySelect);
            this.groupBox_NormalSet.Controls.Add(this.label_GrayIndex);
            this.groupBox_NormalSet.Size = new System.Drawing.Size(702, 321);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.checkBox_OpenTestSwitch, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_redOpenTest, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label_OpenTestGrade, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_greenOpenTest, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_blueOpenTest, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label_OpenTestGradeRange, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.crystalButton_Test, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_ColUpVoltateTwo, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_ColUpVoltateThree, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label__ColUpVoltateLimit, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_ColUpVoltateOne, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label_UnderEliminateGhosting, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label_FirstCompsation, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_ColEliminateUpPointThree, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_FirstLineRed, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_ColEliminateUpPointOne, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label_FirstLineRedL, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label_ColEliminateUpPointLimit, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_FirstLineGreen, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_FirstLineBlue, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_ColEliminateUpPointTwo, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.panel_GammaParan, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label_EliminateTheWordGhost, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label_maxBrightValue, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label14, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_maxBrightValue, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.checkBox_GammaParameter, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.panel1, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label_GrayIndex, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.comboBox_GraySelect, 0);
            // 
            // checkBox_GammaParameter
            // 
            this.checkBox_GammaParameter.Checked = true;
            this.checkBox_GammaParameter.CheckState = System.Windows.Forms.CheckState.Checked;
            // 
            // numericUpDown_maxBrightValue
            // 
            this.numericUpDown_maxBrightValue.Location = new System.Drawing.Point(130, 106);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(180, 107);
            // 
            // label_maxBrightValue
            // 
            this.label_maxBrightValue.Location = new System.Drawing.Point(6, 106);
            // 
            // label_EliminateTheWordGhost
            // 
            this.label_EliminateTheWordGhost.Location = new System.Drawing.Point(6, 77);
            // 
            // numericUpDown_ColEliminateUpPointTwo
            // 
            this.numericUpDown_ColEliminateUpPointTwo.Location = new System.Drawing.Point(180, 77);
            // 
            // label_ColEliminateUpPointLimit
            // 
            this.label_ColEliminateUpPointLimit.Location = new System.Drawing.Point(280, 77);
            // 
            // numericUpDown_ColEliminateUpPointOne
            // 
            this.numericUpDown_ColEliminateUpPointOne.Location = new System.Drawing.Point(130, 77);
            // 
            // numericUpDown_ColEliminateUpPointThree
            // 
            this.numericUpDown_ColEliminateUpPointThree.Location = new System.Drawing.Point(230, 77);
            // 
            // label_UnderEliminateGhosting
            // 
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(6, 46);
            // 
            // numericUpDown_ColUpVoltateOne
            // 
            this.numericUpDown_ColUpVoltateOne.Location = new System.Drawing.Point(130, 46);
            // 
            // label__ColUpVoltateLimit
            // 
            this.label__ColUpVoltateLimit.Location = new System.Drawing.Point(280, 46);
            // 
            // numericUpDown_ColUpVoltateThree
            // 
            this.numericUpDown_ColUpVoltateThree.Location = new System.Drawing.Point(230, 46);
            // 
            // numericUpDown_ColUpVoltateTwo
            // 
            this.numericUpDown_ColUpVoltateTwo.Location = new System.Drawing.Point(180, 46);
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Location = new System.Drawing.Point(6, 346);
            this.floatNumberTextbox_BlueGain.Text = "0.0";
            this.floatNumberTextbox_GreenGain.Text = "0.0";
            this.floatNumberTextbox_RedGain.Text = "0.0";
            // 
            // tabPage_Extend
            // 
            this.tabPage_Extend.Size = new System.Drawing.Size(710, 528);
            // 
            // groupBox_AnotherShadow
            // 
            this.groupBox_AnotherShadow.Controls.Add(this.comboBox_LeakageTotal);
            this.groupBox_AnotherShadow.Controls.Add(this.label_LeakageTotal);
            this.groupBox_AnotherShadow.Controls.Add(this.label_ColUpDriveLimit);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveThree);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveTwo);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveOne);
            this.groupBox_AnotherShadow.Controls.Add(this.label_ColUpDrive);
            this.groupBox_AnotherShadow.Size = new System.Drawing.Size(328, 230);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_CourrentThresholdVoltageOne, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_CourrentThresholdVoltage, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_CourrentThresholdVoltageTwo, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_CourrentThresholdVoltageThree, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_CourrentThresholdVoltageLimit, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_ModePinControl, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ModePinControlOne, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ModePinControlTwo, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ModePinControlThree, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_ModePinControlRange, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_EliminateModle, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_LineCharge9929, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.comboBoxWithTooltip_EliminateModle, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_LineChargeval, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_LineCharge, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_ColUpDrive, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ColUpDriveOne, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ColUpDriveTwo, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ColUpDriveThree, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_ColUpDriveLimit, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_LeakageTotal, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.comboBox_LeakageTotal, 0);
            // 
            // groupBox_AnotherConfig
            // 
            this.groupBox_AnotherConfig.Controls.Add(this.label_3dRange);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_3DParam);
            this.groupBox_AnotherConfig.Controls.Add(this.label_3DParam);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ErrorBegin);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_ErrorBegin);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ErrorStartValue);
            this.groupBox_AnotherConfig.Controls.Add(this.crystalButton_LoadTestData);
            this.groupBox_AnotherConfig.Size = new System.Drawing.Size(374, 502);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Frame_range, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_sysClkAndPhase_range, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Conpensate_range, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ROScale, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_ROScale, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ConpenSation, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.checkBox_PassThrough, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_Conpensate, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.checkBox_32Port9929, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.crystalButton_Conpensate, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.checkBox_IsNewPcbVersion, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Frame, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_Frame, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Frequence, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_MHz, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_sysClkAndPhase, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_sysClkAndPhase, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_StartRefresh, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_RGBSort, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Hz, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_highNumber, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.comboBox_RGBSort, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.comboBox_highNumber, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.comboBox_StartRefresh, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDownVal0, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDownVal1, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDownVal2, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_PrePullParameter, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_PrePullParameterArange, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_FixValue, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ROScaleRange, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_FixValue, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_FixValueRange, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.comboBox_16To16, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_16To16, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.crystalButton_LoadTestData, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ErrorStartValue, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_ErrorBegin, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ErrorBegin, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_3DParam, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_3DParam, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_3dRange, 0);
            // 
            // label_FixValue
            // 
            this.label_FixValue.Size = new System.Drawing.Size(103, 20);
            // 
            // label_PrePullParameter
            // 
            this.label_PrePullParameter.Size = new System.Drawing.Size(103, 20);
            // 
            // label_highNumber
            // 
            this.label_highNumber.Size = new System.Drawing.Size(103, 20);
            // 
            // label_RGBSort
            // 
            this.label_RGBSort.Size = new System.Drawing.Size(103, 20);
            // 
            // label_StartRefresh
            // 
            this.label_StartRefresh.Size = new System.Drawing.Size(103, 20);
            // 
            // label_sysClkAndPhase
            // 
            this.label_sysClkAndPhase.Size = new System.Drawing.Size(103, 20);
            // 
            // label_Frame
            // 
            this.label_Frame.Size = new System.Drawing.Size(103, 20);
            // 
            // checkBox_IsNewPcbVersion
            // 
            this.checkBox_IsNewPcbVersion.Location = new System.Drawing.Point(12, 418);
            this.checkBox_IsNewPcbVersion.Size = new System.Drawing.Size(178, 20);
            // 
            // checkBox_32Port9929
            // 
            this.checkBox_32Port9929.Location = new System.Drawing.Point(198, 393);
            // 
            // checkBox_PassThrough
            // 
            this.checkBox_PassThrough.Location = new System.Drawing.Point(12, 393);
            this.checkBox_PassThrough.Size = new System.Drawing.Size(178, 20);
            // 
            // label_ConpenSation
            // 
            this.label_ConpenSation.Size = new System.Drawing.Size(103, 20);
            // 
            // label_ROScale
            // 
            this.label_ROScale.Size = new System.Drawing.Size(103, 20);
            // 
            // groupBox_RowConfig
            // 
            this.groupBox_RowConfig.Controls.Add(this.label_TotalNumberRange);
            this.groupBox_RowConfig.Controls.Add(this.numericUpDown_TotalNumber);
            this.groupBox_RowConfig.Controls.Add(this.label_TotalNumber);
            this.groupBox_RowConfig.Location = new System.Drawing.Point(2, 254);
            this.groupBox_RowConfig.Size = new System.Drawing.Size(328, 266);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.checkBox_RowJiangPing, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_StartColor, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartColorOne, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartColorTwo, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartColorThree, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_StartColorLimit, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_StartScan, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartScanOne, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartScanTwo, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartScanThree, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_StartScanLimit, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartColorFour, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartScanFour, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_RowMergeMode, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_RowMergeMode, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_RowMergeModeLimit, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_LineClockPhase, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_LineClockPhase, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_LineClockPhaseLimit, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.comboBoxWithTooltip_LineDutyCycle, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_LineDutyCycle, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_LineDutyCycleLimit, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_LineOutPutDalay, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_LineOutPutDalay, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_LineOutPutDalayLimit, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.crystalButton_LineClockPhaseDefual, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_TotalNumber, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_TotalNumber, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_TotalNumberRange, 0);
            // 
            // crystalButton_LineClockPhaseDefual
            // 
            this.crystalButton_LineClockPhaseDefual.Location = new System.Drawing.Point(256, 111);
            // 
            // label_LineOutPutDalayLimit
            // 
            this.label_LineOutPutDalayLimit.Location = new System.Drawing.Point(188, 174);
            this.label_LineOutPutDalayLimit.Size = new System.Drawing.Size(61, 20);
            // 
            // label_LineOutPutDalay
            // 
            this.label_LineOutPutDalay.Location = new System.Drawing.Point(6, 174);
            // 
            // label_LineDutyCycleLimit
            // 
            this.label_LineDutyCycleLimit.Location = new System.Drawing.Point(188, 143);
            this.label_LineDutyCycleLimit.Size = new System.Drawing.Size(61, 20);
            // 
            // label_LineClockPhaseLimit
            // 
            this.label_LineClockPhaseLimit.Location = new System.Drawing.Point(188, 112);
            this.label_LineClockPhaseLimit.Size = new System.Drawing.Size(61, 20);
            // 
            // label_RowMergeModeLimit
            // 
            this.label_RowMergeModeLimit.Location = new System.Drawing.Point(188, 83);
            this.label_RowMergeModeLimit.Size = new System.Drawing.Size(61, 20);
            // 
            // checkBox_RowJiangPing
            // 
            this.checkBox_RowJiangPing.Location = new System.Drawing.Point(7, 236);
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.Location = new System.Drawing.Point(623, 578);
            // 
            // label_16To16
            // 
            this.label_16To16.Size = new System.Drawing.Size(103, 20);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(6, 161);
            // 
            // numericUpDown_Frame
            // 
            this.numericUpDown_Frame.TextChanged += new System.EventHandler(this.numericUpDown_Frame_TextChanged);
            // 
            // label_TotalNumberRange
            // 
            this.label_TotalNumberRange.AutoEllipsis = true;
            this.label_TotalNumberRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_TotalNumberRange.Location = new System.Drawing.Point(183, 203);
            this.label_TotalNumberRange.Name = "label_TotalNumberRange";
            this.label_TotalNumberRange.Size = new System.Drawing.Size(103, 20);
            this.label_TotalNumberRange.TabIndex = 316;
            this.label_TotalNumberRange.Text = "(0~3)";
            this.label_TotalNumberRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_TotalNumber
            // 
            this.numericUpDown_TotalNumber.Location = new System.Drawing.Point(117, 203);
            this.numericUpDown_TotalNumber.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_TotalNumber.Name = "numericUpDown_TotalNumber";
            this.numericUpDown_TotalNumber.Size = new System.Drawing.Size(55, 21);
            this.numericUpDown_TotalNumber.TabIndex = 315;
            this.numericUpDown_TotalNumber.ValueChanged += new System.EventHandler(this.numericUpDown_TotalNumber_ValueChanged);
            // 
            // label_TotalNumber
            // 
            this.label_TotalNumber.AutoEllipsis = true;
            this.label_TotalNumber.Location = new System.Drawing.Point(6, 204);
            this.label_TotalNumber.Name = "label_TotalNumber";
            this.label_TotalNumber.Size = new System.Drawing.Size(86, 20);
            this.label_TotalNumber.TabIndex = 314;
            this.label_TotalNumber.Text = "总行数：";
            this.label_TotalNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ColUpDriveLimit
            // 
            this.label_ColUpDriveLimit.AutoEllipsis = true;
            this.label_ColUpDriveLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ColUpDriveLimit.Location = new System.Drawing.Point(266, 138);
            this.label_ColUpDriveLimit.Name = "label_ColUpDriveLimit";
            this.label_ColUpDriveLimit.Size = new System.Drawing.Size(42, 20);
            this.label_ColUpDriveLimit.TabIndex = 342;
            this.label_ColUpDriveLimit.Text = "(0~3)";
            this.label_ColUpDriveLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ColUpDriveThree
            // 
            this.numericUpDown_ColUpDriveThree.Location = new System.Drawing.Point(216, 138);
            this.numericUpDown_ColUpDriveThree.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ColUpDriveThree.Name = "numericUpDown_ColUpDriveThree";
            this.numericUpDown_ColUpDriveThree.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_ColUpDriveThree.TabIndex = 341;
            this.numericUpDown_ColUpDriveThree.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpDrive_ValueChanged);
            // 
            // numericUpDown_ColUpDriveTwo
            // 
            this.numericUpDown_ColUpDriveTwo.Location = new System.Drawing.Point(165, 138);
            this.numericUpDown_ColUpDriveTwo.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ColUpDriveTwo.Name = "numericUpDown_ColUpDriveTwo";
            this.numericUpDown_ColUpDriveTwo.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_ColUpDriveTwo.TabIndex = 340;
            this.numericUpDown_ColUpDriveTwo.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpDrive_ValueChanged);
            // 
            // numericUpDown_ColUpDriveOne
            // 
            this.numericUpDown_ColUpDriveOne.Location = new System.Drawing.Point(117, 138);
            this.numericUpDown_ColUpDriveOne.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ColUpDriveOne.Name = "numericUpDown_ColUpDriveOne";
            this.numericUpDown_ColUpDriveOne.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_ColUpDriveOne.TabIndex = 339;
            this.numericUpDown_ColUpDriveOne.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpDrive_ValueChanged);
            // 
            // label_ColUpDrive
            // 
            this.label_ColUpDrive.AutoEllipsis = true;
            this.label_ColUpDrive.Location = new System.Drawing.Point(9, 138);
            this.label_ColUpDrive.Name = "label_ColUpDrive";
            this.label_ColUpDrive.Size = new System.Drawing.Size(103, 20);
            this.label_ColUpDrive.TabIndex = 338;
            this.label_ColUpDrive.Text = "列消影驱动";
            this.label_ColUpDrive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_LoadTestData
            // 
            this.crystalButton_LoadTestData.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_LoadTestData.AutoEllipsis = true;
            this.crystalButton_LoadTestData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadTestData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadTestData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadTestData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadTestData.ButtonCornorRadius = 3;
            this.crystalButton_LoadTestData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadTestData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadTestData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadTestData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadTestData.IsButtonFoucs = false;
            this.crystalButton_LoadTestData.Location = new System.Drawing.Point(285, 341);
            this.crystalButton_LoadTestData.Name = "crystalButton_LoadTestData";
            this.crystalButton_LoadTestData.Size = new System.Drawing.Size(77, 25);
            this.crystalButton_LoadTestData.TabIndex = 431;
            this.crystalButton_LoadTestData.Text = "Load Data";
            this.crystalButton_LoadTestData.Transparency = 50;
            this.crystalButton_LoadTestData.UseVisualStyleBackColor = false;
            this.crystalButton_LoadTestData.Click += new System.EventHandler(this.crystalButton_LoadTestData_Click);
            // 
            // comboBox_LeakageTotal
            // 
            this.comboBox_LeakageTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LeakageTotal.FormattingEnabled = true;
            this.comboBox_LeakageTotal.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_LeakageTotal.Location = new System.Drawing.Point(117, 168);
            this.comboBox_LeakageTotal.Name = "comboBox_LeakageTotal";
            this.comboBox_LeakageTotal.Size = new System.Drawing.Size(76, 20);
            this.comboBox_LeakageTotal.TabIndex = 344;
            this.comboBox_LeakageTotal.SelectedIndexChanged += new System.EventHandler(this.comboBox_LeakageTotal_SelectedIndexChanged);
            // 
            // label_LeakageTotal
            // 
            this.label_LeakageTotal.AutoEllipsis = true;
            this.label_LeakageTotal.Location = new System.Drawing.Point(9, 168);
            this.label_LeakageTotal.Name = "label_LeakageTotal";
            this.label_LeakageTotal.Size = new System.Drawing.Size(85, 20);
            this.label_LeakageTotal.TabIndex = 343;
            this.label_LeakageTotal.Text = "漏电调节";
            this.label_LeakageTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ErrorBegin
            // 
            this.label_ErrorBegin.AutoEllipsis = true;
            this.label_ErrorBegin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ErrorBegin.Location = new System.Drawing.Point(216, 320);
            this.label_ErrorBegin.Name = "label_ErrorBegin";
            this.label_ErrorBegin.Size = new System.Drawing.Size(63, 20);
            this.label_ErrorBegin.TabIndex = 434;
            this.label_ErrorBegin.Text = "(>=7)";
            this.label_ErrorBegin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ErrorBegin
            // 
            this.numericUpDown_ErrorBegin.Location = new System.Drawing.Point(125, 320);
            this.numericUpDown_ErrorBegin.Maximum = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            this.numericUpDown_ErrorBegin.Name = "numericUpDown_ErrorBegin";
            this.numericUpDown_ErrorBegin.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ErrorBegin.TabIndex = 432;
            this.numericUpDown_ErrorBegin.ValueChanged += new System.EventHandler(this.numericUpDown_ErrorBegin_ValueChanged);
            // 
            // label_ErrorStartValue
            // 
            this.label_ErrorStartValue.AutoEllipsis = true;
            this.label_ErrorStartValue.Location = new System.Drawing.Point(10, 320);
            this.label_ErrorStartValue.Name = "label_ErrorStartValue";
            this.label_ErrorStartValue.Size = new System.Drawing.Size(77, 20);
            this.label_ErrorStartValue.TabIndex = 433;
            this.label_ErrorStartValue.Text = "误差启动值";
            this.label_ErrorStartValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_3dRange
            // 
            this.label_3dRange.AutoEllipsis = true;
            this.label_3dRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_3dRange.Location = new System.Drawing.Point(216, 347);
            this.label_3dRange.Name = "label_3dRange";
            this.label_3dRange.Size = new System.Drawing.Size(54, 20);
            this.label_3dRange.TabIndex = 437;
            this.label_3dRange.Text = "(0~5000)";
            this.label_3dRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_3DParam
            // 
            this.numericUpDown_3DParam.Location = new System.Drawing.Point(125, 347);
            this.numericUpDown_3DParam.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDown_3DParam.Name = "numericUpDown_3DParam";
            this.numericUpDown_3DParam.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_3DParam.TabIndex = 436;
            this.numericUpDown_3DParam.ValueChanged += new System.EventHandler(this.numericUpDown_3DParam_ValueChanged);
            // 
            // label_3DParam
            // 
            this.label_3DParam.AutoEllipsis = true;
            this.label_3DParam.Location = new System.Drawing.Point(11, 347);
            this.label_3DParam.Name = "label_3DParam";
            this.label_3DParam.Size = new System.Drawing.Size(71, 20);
            this.label_3DParam.TabIndex = 435;
            this.label_3DParam.Text = "3D参数";
            this.label_3DParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GraySelect
            // 
            this.comboBox_GraySelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GraySelect.FormattingEnabled = true;
            this.comboBox_GraySelect.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_GraySelect.Location = new System.Drawing.Point(130, 133);
            this.comboBox_GraySelect.Name = "comboBox_GraySelect";
            this.comboBox_GraySelect.Size = new System.Drawing.Size(81, 20);
            this.comboBox_GraySelect.TabIndex = 437;
            this.comboBox_GraySelect.SelectedIndexChanged += new System.EventHandler(this.comboBox_GraySelect_SelectedIndexChanged);
            // 
            // label_GrayIndex
            // 
            this.label_GrayIndex.AutoEllipsis = true;
            this.label_GrayIndex.Location = new System.Drawing.Point(7, 133);
            this.label_GrayIndex.Name = "label_GrayIndex";
            this.label_GrayIndex.Size = new System.Drawing.Size(78, 20);
            this.label_GrayIndex.TabIndex = 436;
            this.label_GrayIndex.Text = "灰阶调节";
            this.label_GrayIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_LS9926Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UC_LS9926Extend";
            this.Size = new System.Drawing.Size(730, 634);
            this.Load += new System.EventHandler(this.UC_LS9926Extend_Load);
            this.tabControl_Extend.ResumeLayout(false);
            this.tabPage_Common.ResumeLayout(false);
            this.groupBox_NormalSet.ResumeLayout(false);
            this.groupBox_NormalSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).EndInit();
            this.panel_GammaParan.ResumeLayout(false);
            this.panel_GammaParan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateTwo)).EndInit();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.tabPage_Extend.ResumeLayout(false);
            this.groupBox_AnotherShadow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineCharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).EndInit();
            this.groupBox_AnotherConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).EndInit();
            this.groupBox_RowConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineOutPutDalay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineClockPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowMergeMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueOpenTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenOpenTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redOpenTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Frame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysClkAndPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TotalNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ErrorBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_3DParam)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Label label_TotalNumberRange;
        private NumericUpDown numericUpDown_TotalNumber;
        private Label label_TotalNumber;
        private Label label_ColUpDriveLimit;
        private NumericUpDown numericUpDown_ColUpDriveThree;
        private NumericUpDown numericUpDown_ColUpDriveTwo;
        private NumericUpDown numericUpDown_ColUpDriveOne;
        private Label label_ColUpDrive;
        private Nova.Control.CrystalButton crystalButton_LoadTestData;
        private ComboBox comboBox_LeakageTotal;
        private Label label_LeakageTotal;
        private Label label_ErrorBegin;
        private NumericUpDown numericUpDown_ErrorBegin;
        private Label label_ErrorStartValue;
        private Label label_3dRange;
        private NumericUpDown numericUpDown_3DParam;
        private Label label_3DParam;
        private ComboBox comboBox_GraySelect;
        private Label label_GrayIndex;
    }
}
