/*
 * Collects module settings for the XM11202G driver chip from a WinForms page and turns them into
 * scan-board properties through a chip-specific auto-set factory. The constructor builds the
 * designer controls and a fresh ModuleAutoSetParam. The Load event then fills the combo boxes and
 * radio buttons from the ScanBoardProp value, so that property has to be set before the control
 * loads. UpdateLanguage reloads the two language tables and renames every bound list entry, and
 * CheckParamtersValid checks the user input. UpdateScanBoardProperty fetches the factory, reads
 * the controls plus several fixed values into an AutoSetParam, lets the factory rewrite
 * _scanBoardProp, and records in _moduleAutoSetParam which items still need detection.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Equipment.Protocol;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 智能设置-扫描板页面之XM11202G的UserControl
    /// </summary>
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public partial class UC_XM11202GAutoSetStepHome : UC_AutoSetStepHomeBase
    {
        #region 常量字符串定义
        #endregion

        #region 成员变量

        #region Binding变量

        /// <summary>
        /// 译码方式数据集
        /// </summary>
        BindingSource _codeTypeBs = new BindingSource();

        /// <summary>
        /// 扫描方式数据集
        /// </summary>
        BindingSource _scanTypeBs = new BindingSource();

        /// <summary>
        /// OE极性数据集
        /// </summary>
        BindingSource _oeTypeBs = new BindingSource();

        /// <summary>
        /// 模块数据类型数据集
        /// </summary>
        BindingSource _moduleDataTypeBs = new BindingSource();

        #endregion

        /// <summary>
        /// 语言
        /// </summary>
        Hashtable _hsLangTable = null;

        /// <summary>
        /// 通讯协议
        /// </summary>
        Hashtable _hsProtocalTable = null;

        /// <summary>
        /// 芯片智能设置因子
        /// </summary>
        ChipDataClass.ChipInterface.IChipAutoSetFactory _chipAutoSetFactory = null;

        /// <summary>
        /// 芯片信息
        /// </summary>
        ChipDataClass.ChipXM11202GInfo _chipInfo = null;

        /// <summary>
        /// 当前选择的芯片类型
        /// </summary>
        ChipType _selectChipType = ChipType.XM11202G;

        /// <summary>
        /// 模块智能设置参数
        /// </summary>
        ModuleAutoSetParam _moduleAutoSetParam = null;

        /// <summary>
        /// 扫描板属性
        /// </summary>
        ScanBoardProperty _scanBoardProp = null;

        #endregion

        #region 属性信息

        /// <summary>
        /// 获取当前控件包含的芯片类型
        /// </summary>
        public override ChipType SelectChipType
        {
            get
            {
                // Always XM11202G here; UpdateScanBoardProperty passes it to ChipDataMaker to pick
                // the auto-set factory.
                return _selectChipType;
            }
        }

        /// <summary>
        /// 获取或设置模块智能设置参数
        /// </summary>
        public override ModuleAutoSetParam ModuleAutoSetParam
        {
            get
            {
                // Returns the result of GetClone rather than the field itself, while this control
                // keeps writing flags and sizes into its own instance.
                return _moduleAutoSetParam.GetClone();
            }
            set
            {
                // Replaces the instance that FillScanBdPropDefaultContent and the Get helpers
                // write their flags and sizes into.
                _moduleAutoSetParam = value;
            }
        }

        /// <summary>
        /// 获取或设置扫描板属性
        /// </summary>
        public override ScanBoardProperty ScanBoardProp
        {
            get
            {
                // Read by InitParameters on load and by the Fill helpers; the factory updates or
                // replaces it through a ref argument.
                return _scanBoardProp;
            }
            set
            {
                // Must be non-null before the Load event, because InitParameters reads
                // StandardLedModuleProp from it without a check.
                _scanBoardProp = value;
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_XM11202GAutoSetStepHome()
        {
            this.InitializeComponent();
            // The parameter object is created here rather than on Load, so the checked-change
            // handler triggered inside InitParameters already has an instance to write to.
            InitModuleAutoSetParam();
        }

        #endregion

        #region 方法

        /// <summary>
        /// 重置最小OE值
        /// </summary>
        /// <param name="minOE">最小OE值</param>
        /// <returns>true:重置成功，false:重置失败</returns>
        public override bool ResetMinOE(ref int minOE)
        {
            // _chipAutoSetFactory is assigned only in UpdateScanBoardProperty, so that method has
            // to run first; the value comes straight from the factory and the result is always
            // true.
            minOE = _chipAutoSetFactory.GetScannerPropertyAccessorMinOE;
            return true;
        }

        #region 控件操作方法

        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="lanFileName">语言文件路径</param>
        /// <param name="proxyLangFileName">通讯协议文件路径</param>
        /// <returns>true:更新成功，false:更新失败</returns>
        public override bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            // The form table feeds the message boxes and drive-type names; the protocol table
            // feeds the enum names used by the three enum-to-string converters.
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "Form_LEDScreenConfig_String", out _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangFileName, "ProtocolEnum_Interface", out _hsProtocalTable);
            // Translates the designer controls by this control's Name before the bound lists are
            // renamed below.
            MultiLanguageUtils.UpdateLanguage(lanFileName, Name, this);
            //更新译码方式
            for (int i = 0; i < _codeTypeBs.Count; i++)
            {
                ComboBoxDataSet item = (ComboBoxDataSet)_codeTypeBs[i];
                // Name is rewritten in place from the enum stored in Data, so the displayed text
                // follows the newly loaded protocol table.
                item.Name = CodeTypeToString((DecodeType)item.Data);
            }
            // Passing false signals that only item values changed, not the list shape, and the
            // bound combo box redraws its entries.
            _codeTypeBs.ResetBindings(false);

            //更新扫描方式
            for (int i = 0; i < _scanTypeBs.Count; i++)
            {
                ComboBoxDataSet item = (ComboBoxDataSet)_scanTypeBs[i];
                item.Name = ScanTypeToString((ScanType)item.Data);
            }
            _scanTypeBs.ResetBindings(false);

            //更新OE控制方式
            for (int i = 0; i < _oeTypeBs.Count; i++)
            {
                ComboBoxDataSet item = (ComboBoxDataSet)_oeTypeBs[i];
                // OE entries follow the same pattern; this list is bound to the hidden
                // comboBox_OEPolarity.
                item.Name = OETypeToString((OEPolarityType)item.Data);
            }
            _oeTypeBs.ResetBindings(false);

            //更新驱动类型
            for (int i = 0; i < _moduleDataTypeBs.Count; i++)
            {
                ModuleDriveTypeInfo item = (ModuleDriveTypeInfo)_moduleDataTypeBs[i];
                // Unlike the other lists, each drive entry is swapped for a new
                // ModuleDriveTypeInfo built from the translated name and the same three drive
                // fields.
                _moduleDataTypeBs[i] = new ModuleDriveTypeInfo(ModuleDataTypeToString(item.ScrDriveType, item.SerialColorNum, item.SerialDotsNumPerColor), item.ScrDriveType, item.SerialColorNum, item.SerialDotsNumPerColor);
            }
            _moduleDataTypeBs.ResetBindings(false);

            // There is no failure path; missing keys fall back to literals or enum names in the
            // converters.
            return true;
        }

        #endregion

        #region 供外部调用的方法

        /// <summary>
        /// [智能设置]更新扫描板属性
        /// </summary>
        /// <returns>true:更新成功，false:更新失败</returns>
        public override bool UpdateScanBoardProperty()
        {
            // The factory has to be fetched first because FillScanBdPropDefaultContent hands the
            // real work to it.
            _chipAutoSetFactory = ChipDataMaker.GetChipAutoSetFactoryBase(SelectChipType);
            // Marks this as an ordinary run before the Fill step sets the detection flags.
            _moduleAutoSetParam.SmartSetRunType = SmartSetRunMode.Ordinary;
            FillScanBdPropDefaultContent();

            // The result is always true.
            return true;
        }

        /// <summary>
        /// 检查界面参数是否合法
        /// </summary>
        /// <returns>true:参数合法，false:参数非法</returns>
        public override bool CheckParamtersValid()
        {
            // Checks run in a fixed order: OE polarity, decode type, then module size; only the
            // first problem is reported.
            string msg = "";
            //模块OE极性信息
            if (comboBox_OEPolarity.SelectedIndex == -1)
            {
                // The message comes from the form language table when the key exists, otherwise
                // the Chinese literal below is used; each check repeats this pattern.
                if (!CustomTransform.GetLanguageString("ChooseOEType", _hsLangTable, out msg))
                {
                    msg = "请选择驱动芯片的OE极性！";
                }
                // The warning is shown over the parent form, and false stops the step.
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }

            //模块译码
            if (comboBox_Code.SelectedIndex == -1)
            {
                if (!CustomTransform.GetLanguageString("ChooseDecodeType", _hsLangTable, out msg))
                {
                    msg = "请选择译码方式!";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }

            //模块宽或高大于255的情况
            if (numericUpDown_pixRowsInMod.Value > 255 || numericUpDown_pixColsInMod.Value > 255)
            {
                //模块信息超出范围
                if (!CustomTransform.GetLanguageString("ModColRowOverLimit", _hsLangTable, out msg))
                {
                    msg = "模块的像素行或列不能超过255!";
                }
                // The controls allow up to 512, but FillScanBdPropDefaultContent narrows pixel
                // rows and columns to byte, so 255 is the largest value accepted; the logical
                // counts are not checked here.
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            // Reached only when OE polarity and decode type are selected and both pixel sizes are
            // 255 or less.
            return true;
        }

        #endregion

        #endregion

        #region 内部函数
        /// <summary>
        /// 填充扫描板属性
        /// </summary>
        private void FillScanBdPropDefaultContent()
        {
            _moduleAutoSetParam.DriverNumPerColor = (byte)numericUpDown_driverNumPerColor.Value;
            // Converting through int lets the unchecked cast keep only the low 8 bits, so a
            // logical count of 300 is stored as 44 and 256 as 0.
            _moduleAutoSetParam.LogicalPixColsInMod = unchecked((byte)(int)numericUpDown_logicalPixColsInMod.Value);
            _moduleAutoSetParam.LogicalPixRowsInMod = unchecked((byte)(int)numericUpDown_logicalPixRowsInMod.Value);
            //智能判断模块存在的信息
            //模块驱动类型
            ScreenDriveType scrDriveType;
            byte serialColorNum;
            byte serialDotsNumPerColor;
            // With no drive type selected this yields Parallel with zero colors and zero dots per
            // color.
            GetModuleDriveType(out scrDriveType, out serialColorNum, out serialDotsNumPerColor);

            //扫描类型
            ScanType scanMode = GetScanMode();

            //OE极性
            OEPolarityType OEpolarity = GetOEpolarity();

            //译码方式
            DecodeType decodeType = GetDecodeType();

            //译码需要重复写的次数
            byte serialRepeatTimes = GetSerialRepeatTimes(decodeType);

            //Row&Col of Scan IC Loading Per Chip
            int loadColumn = 1;
            // Scanner load per chip is fixed at 1 column by 1 row for this chip.
            int loadRow = 1;

            //新的自动侦测数据参数
            ChipDataClass.ChipCommonData.AutoSetParam param = new ChipDataClass.ChipCommonData.AutoSetParam();
            // Each value below is copied into a fresh AutoSetParam; several come from helpers that
            // return fixed values and set NeedDiscernItem flags as a side effect, so those flags
            // are in place once this method finishes.
            param.ScrDriveType = scrDriveType;
            param.SerialColorNum = serialColorNum;
            param.SerialDotsNumPerColor = serialDotsNumPerColor;
            param.ScanType = scanMode;
            param.OEPolarityType = OEpolarity;
            param.DecodeType = decodeType;
            param.EnterRepeatTimes = serialRepeatTimes;
            // GetDataGroupType always returns 1 and flags the data group for detection.
            param.DataGroup = GetDataGroupType();
            param.ScannerLoadColumn = loadColumn;
            param.ScannerLoadRow = loadRow;
            param.ModCascadeType = GetModConnectType();
            param.DataGroupOutPutType = GetDataGroupOutputMode();
            param.IsGhostSignalNegation = IsHCtrlNegation();
            // Pixel rows and columns are narrowed to byte; CheckParamtersValid keeps them at 255
            // or below.
            param.PixColsInMod = (byte)numericUpDown_pixColsInMod.Value;
            param.PixRowsInMod = (byte)numericUpDown_pixRowsInMod.Value;
            param.DriverNumPerColor = (byte)numericUpDown_driverNumPerColor.Value;
            // Same unchecked narrowing as above, so the logical counts in param match those stored
            // in _moduleAutoSetParam.
            param.LogicalPixColsInMod = unchecked((byte)(int)numericUpDown_logicalPixColsInMod.Value);
            param.LogicalPixRowsInMod = unchecked((byte)(int)numericUpDown_logicalPixRowsInMod.Value);
            // The factory receives the scan-board property by reference and may replace the
            // object, so ScanBoardProp below reads the result of this call.
            _chipAutoSetFactory.FillScanBdPropDefaultContent(param, ref _scanBoardProp);

            //模块的宽高填写
            _moduleAutoSetParam.TempParaData.ControlWidth = ScanBoardProp.StandardLedModuleProp.ModulePixelCols * ScanBoardProp.ModuleCols;
            // Control width and height are module pixel size times module count, for example 64
            // pixel columns across 2 modules gives 128, and 32 rows over 4 modules gives 128.
            _moduleAutoSetParam.TempParaData.ControlHeight = ScanBoardProp.StandardLedModuleProp.ModulePixelRows * ScanBoardProp.ModuleRows;
        }

        /// <summary>
        /// 获取译码方式
        /// </summary>
        /// <returns>译码方式</returns>
        private DecodeType GetDecodeType()
        {
            // SelectedValue is the Data field of the chosen ComboBoxDataSet, because
            // InitParameters sets ValueMember to Data.
            if (comboBox_Code.SelectedIndex != -1)
            {
                return (DecodeType)comboBox_Code.SelectedValue;
            }
            else
            {
                // With no selection the decode type defaults to NoDecodeHighSelect.
                return DecodeType.NoDecodeHighSelect;
            }
        }

        /// <summary>
        /// 获取数据组组数
        /// </summary>
        /// <returns>数据组组数</returns>
        byte GetDataGroupType()
        {
            // Setting bDataGroup records that the group count is still to be identified; the
            // returned 1 is a fixed starting value.
            _moduleAutoSetParam.NeedDiscernItem.bDataGroup = true;
            return 1;
        }

        /// <summary>
        /// 获取模块级联方式
        /// </summary>
        /// <returns>模块级联方式</returns>
        ModuleCascadeDiretion GetModConnectType()
        {
            // Cascade direction is fixed to CascadeInPixel; no control on this page chooses it.
            return ModuleCascadeDiretion.CascadeInPixel;
        }

        /// <summary>
        /// 获取扫描方式
        /// </summary>
        /// <returns>扫描方式</returns>
        private ScanType GetScanMode()
        {
            // Scan mode is not read from the page: bScanMode is flagged and Scan_2 is returned as
            // a fixed value.
            _moduleAutoSetParam.NeedDiscernItem.bScanMode = true;

            return ScanType.Scan_2;
        }

        /// <summary>
        /// 获取OE极性
        /// </summary>
        /// <returns>OE极性</returns>
        private OEPolarityType GetOEpolarity()
        {
            // The flag is cleared first and then set by the branch below, so it always ends up
            // matching the chip kind.
            _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = false;
            // Uses the driver chip type already held in ScanBoardProp, read before the factory
            // call in FillScanBdPropDefaultContent rewrites it.
            bool bPWMChip = ChipInherentProperty.IsPWMChip(this.ScanBoardProp.StandardLedModuleProp.DriverChipType);
            if (!bPWMChip)
            {
                _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = true;
                // Non-PWM chips get Positive polarity with syvoTixPolarity set to true.
                return OEPolarityType.Positive;
            }
            else
            {
                _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = false;
                // PWM chips get HighEnable and no polarity flag, the same value
                // SetDefaultOEPolarityControl puts in the hidden combo box.
                return OEPolarityType.HighEnable;
            }
        }

        /// <summary>
        /// 获取模块驱动类型信息
        /// </summary>
        /// <param name="scrDriveType">驱动类型</param>
        /// <param name="serialColorNum">串行几色数</param>
        /// <param name="serialDotsNumPerColor">[串行]每色点数</param>
        private void GetModuleDriveType(out ScreenDriveType scrDriveType, out byte serialColorNum, out byte serialDotsNumPerColor)
        {
            // These defaults cover the no-selection case and equal the first list entry: Parallel
            // with zero colors and zero dots.
            scrDriveType = ScreenDriveType.Parallel;
            serialColorNum = 0;
            serialDotsNumPerColor = 0;
            if (comboBox_scrDriveInfo.SelectedIndex != -1)
            {
                // SelectedItem is the bound ModuleDriveTypeInfo, so its three fields are copied
                // out unchanged.
                ModuleDriveTypeInfo item = (ModuleDriveTypeInfo)comboBox_scrDriveInfo.SelectedItem;
                scrDriveType = item.ScrDriveType;
                serialColorNum = item.SerialColorNum;
                serialDotsNumPerColor = item.SerialDotsNumPerColor;
            }
        }

        /// <summary>
        /// 获取串行重写次数
        /// </summary>
        /// <param name="decodeType">译码方式</param>
        /// <returns>串行重写次数</returns>
        private byte GetSerialRepeatTimes(DecodeType decodeType)
        {
            // Returns 1 for every decode type; the argument does not change the result.
            return 1;
        }

        /// <summary>
        /// 获取数据多组输出模式
        /// </summary>
        /// <returns>数据多组输出模式</returns>
        private DataGroupOutPutMode GetDataGroupOutputMode()
        {
            // The checks run in order and a later checked button overrides an earlier one; the
            // four buttons share one panel so normally only one is checked, and with none checked
            // the result stays Normal.
            DataGroupOutPutMode mode = DataGroupOutPutMode.Normal;
            if (rb_dataOutput_normal.Checked)
            {
                mode = DataGroupOutPutMode.Normal;
            }

            if (rb_dataOutput_20Group.Checked)
            {
                mode = DataGroupOutPutMode.Group20;
            }

            if (rb_dataOutput_24Group.Checked)
            {
                mode = DataGroupOutPutMode.Group24;
            }

            if (rb_dataOutput_28Group.Checked)
            {
                mode = DataGroupOutPutMode.Group28;
            }

            return mode;
        }

        /// <summary>
        /// 获取余辉控制信号是否取反
        /// </summary>
        /// <returns>余辉控制信号是否取反</returns>
        private bool IsHCtrlNegation()
        {
            // True when the low button is checked; high and low are set as a pair by
            // SetHCtrlHighLowMode.
            return rb_hctrl_low.Checked;
        }

        /// <summary>
        /// 获取扫描类型数据集
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <param name="isOver16Scan">是否是16扫以上</param>
        /// <returns>扫描类型数据集</returns>
        private BindingSource GetScanTypeList(ChipType chipType, bool isOver16Scan)
        {
            // The list always starts with NoNeedChoose, followed by each ScanType that _chipInfo
            // supports, in enum order.
            BindingSource retBs = new BindingSource();
            ComboBoxDataSet item = new ComboBoxDataSet(ScanTypeToString(ScanType.NoNeedChoose), ScanType.NoNeedChoose);
            retBs.Add(item);
            foreach (ScanType scanType in Enum.GetValues(typeof(ScanType)))
            {
                // _chipInfo is created in InitParameters before this method is called.
                if (!_chipInfo.IsSupportScanType(scanType)) continue;//该芯片不支持特殊的扫描类型就不添加

                // Values above Scan_16 are added only when isOver16Scan is true, so a stored scan
                // type of Scan_16 or below limits the list to modes up to Scan_16.
                if (scanType > ScanType.Scan_16)//如果不是16扫以内的扫描模式
                {
                    if (isOver16Scan)//该扫描板是16扫以上的
                    {
                        item = new ComboBoxDataSet(ScanTypeToString(scanType), scanType);
                        retBs.Add(item);
                    }
                }
                else
                {
                    item = new ComboBoxDataSet(ScanTypeToString(scanType), scanType);
                    retBs.Add(item);
                }
            }

            return retBs;
        }

        /// <summary>
        /// 设置驱动类型
        /// </summary>
        /// <param name="scrDriveType">驱动类型</param>
        /// <param name="serialColorNum">串行几色数</param>
        /// <param name="serialDotsNumPerColor">[串行]每色点数</param>
        private void SetScreenDriveType(ScreenDriveType scrDriveType, byte serialColorNum, byte serialDotsNumPerColor)
        {
            // The display name is left empty; ComboBox looks the object up among its items with
            // Equals, so the chosen entry depends on how ModuleDriveTypeInfo compares, and with no
            // match the current selection stays.
            ModuleDriveTypeInfo item = new ModuleDriveTypeInfo("", scrDriveType, serialColorNum, serialDotsNumPerColor);
            comboBox_scrDriveInfo.SelectedItem = item;
        }

        /// <summary>
        /// 设置模块行列控件
        /// </summary>
        /// <param name="width">模块的列</param>
        /// <param name="height">模块的行</param>
        private void SetModuleSizeControl(int width, int height)
        {
            bool bRet;
            // Actual and logical pixel controls both receive the same width and height, so a
            // module starts with its logical load equal to its pixel size; ControlRestrict reports
            // each write through bRet.
            ControlRestrict.SetControlValue(numericUpDown_pixColsInMod, width, out bRet);
            ControlRestrict.SetControlValue(numericUpDown_pixRowsInMod, height, out bRet);

            //逻辑带载
            ControlRestrict.SetControlValue(numericUpDown_logicalPixColsInMod, width, out bRet);
            ControlRestrict.SetControlValue(numericUpDown_logicalPixRowsInMod, height, out bRet);
        }

        /// <summary>
        /// 设置译码控件
        /// </summary>
        /// <param name="type">译码类型</param>
        private void SetDecodeControl(DecodeType type)
        {
            // Matched against the Data values because ValueMember is Data; InitParameters calls
            // this only after the DataSource is bound.
            this.comboBox_Code.SelectedValue = type;
        }

        /// <summary>
        /// 设置扫描方式控件
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        private void SetScanModeControl(ScanType scanType)
        {
            bool bRet = false;
            // Walks _scanTypeBs and stops at the first entry whose Data equals scanType.
            foreach (ComboBoxDataSet item in this._scanTypeBs)
            {
                if ((ScanType)item.Data == scanType)
                {
                    bRet = true;
                    break;
                }
            }
        }

        /// <summary>
        /// 设置OE极性控件
        /// </summary>
        private void SetDefaultOEPolarityControl()
        {
            // The OE combo box is hidden in the designer and disabled here, so the user never
            // picks the polarity; with HighEnable selected, the OE check in CheckParamtersValid
            // passes.
            this.comboBox_OEPolarity.Enabled = false;
            this.comboBox_OEPolarity.SelectedValue = OEPolarityType.HighEnable;
        }

        /// <summary>
        /// 设置数据多组输出模式
        /// </summary>
        /// <param name="outputMode">数据多组输出模式</param>
        private void SetDataGroupOutputMode(DataGroupOutPutMode outputMode)
        {
            // Any unknown mode falls back to the normal button, so each call leaves one button of
            // the group checked.
            switch (outputMode)
            {
                case DataGroupOutPutMode.Normal:
                    rb_dataOutput_normal.Checked = true;
                    break;
                case DataGroupOutPutMode.Group20:
                    rb_dataOutput_20Group.Checked = true;
                    break;
                case DataGroupOutPutMode.Group24:
                    rb_dataOutput_24Group.Checked = true;
                    break;
                case DataGroupOutPutMode.Group28:
                    rb_dataOutput_28Group.Checked = true;
                    break;
                default:
                    rb_dataOutput_normal.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// 设置余辉控制信号极性
        /// </summary>
        /// <param name="isNegation">余辉控制信号是否取反</param>
        private void SetHCtrlHighLowMode(bool isNegation)
        {
            // Both buttons are set explicitly so the pair stays consistent with IsHCtrlNegation;
            // false checks high.
            rb_hctrl_hight.Checked = !isNegation;
            rb_hctrl_low.Checked = isNegation;
        }

        /// <summary>
        /// 初始化控件参数
        /// </summary>
        private void InitParameters()
        {
            // The button starts unchecked, so this raises radioButton_normalModule_CheckedChanged,
            // which hides the logical-pixel panel and repositions the pixel panel before the lists
            // below are built.
            radioButton_normalModule.Checked = true;
            // _chipInfo has to exist before GetScanTypeList runs further down.
            _chipInfo = new ChipDataClass.ChipXM11202GInfo();

            //初始化驱动类型
            _moduleDataTypeBs.Clear();
            // Seven drive types are offered: parallel, then serial with 3 or 4 colors at 1, 8 or
            // 16 dots per color.
            ModuleDriveTypeInfo tempItem = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Parallel, 0, 0), ScreenDriveType.Parallel, 0, 0);
            _moduleDataTypeBs.Add(tempItem);
            tempItem = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial, 3, 1), ScreenDriveType.Serial, 3, 1);
            _moduleDataTypeBs.Add(tempItem);
            tempItem = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial, 3, 8), ScreenDriveType.Serial, 3, 8);
            _moduleDataTypeBs.Add(tempItem);
            tempItem = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial, 3, 16), ScreenDriveType.Serial, 3, 16);
            _moduleDataTypeBs.Add(tempItem);
            tempItem = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial, 4, 1), ScreenDriveType.Serial, 4, 1);
            _moduleDataTypeBs.Add(tempItem);
            tempItem = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial, 4, 8), ScreenDriveType.Serial, 4, 8);
            _moduleDataTypeBs.Add(tempItem);
            tempItem = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial, 4, 16), ScreenDriveType.Serial, 4, 16);
            _moduleDataTypeBs.Add(tempItem);
            comboBox_scrDriveInfo.DisplayMember = "DisplayName";
            // DisplayMember is set before DataSource so the entries show DisplayName from the
            // start.
            this.comboBox_scrDriveInfo.DataSource = _moduleDataTypeBs;

            // Parallel always looks up the entry with zero colors and dots, whatever the stored
            // serial counts hold; serial types use the stored counts.
            switch (_scanBoardProp.StandardLedModuleProp.ScreenDriveType)
            {
                case ScreenDriveType.Parallel:
                    SetScreenDriveType(_scanBoardProp.StandardLedModuleProp.ScreenDriveType, 0, 0);
                    break;
                default:
                    SetScreenDriveType(_scanBoardProp.StandardLedModuleProp.ScreenDriveType, _scanBoardProp.StandardLedModuleProp.SerialColorNum, _scanBoardProp.StandardLedModuleProp.SerialDotsNumPerColor);
                    break;
            }

            //模块信息
            SetModuleSizeControl(_scanBoardProp.StandardLedModuleProp.ModulePixelCols, _scanBoardProp.StandardLedModuleProp.ModulePixelRows);

            //初始化译码控件
            _codeTypeBs.Clear();
            // Every DecodeType except Default and Decode4_matchGroup is offered.
            foreach (DecodeType value in Enum.GetValues(typeof(DecodeType)))
            {
                if (value == DecodeType.Default || value == DecodeType.Decode4_matchGroup) continue;
                ComboBoxDataSet item = new ComboBoxDataSet(CodeTypeToString(value), value);
                _codeTypeBs.Add(item);
            }
            comboBox_Code.DisplayMember = "Name";
            comboBox_Code.ValueMember = "Data";
            this.comboBox_Code.DataSource = this._codeTypeBs;
            // Selects the decode type stored in the module property; a changed selection raises
            // comboBox_Code_SelectedIndexChanged.
            this.SetDecodeControl(_scanBoardProp.StandardLedModuleProp.DecType);

            //初始扫描方式
            bool isOver16Scan = false;
            // Whether modes above Scan_16 are offered depends only on the stored scan type;
            // Scan_16 itself gives false.
            if (_scanBoardProp.StandardLedModuleProp.ScanType > ScanType.Scan_16)//默认16扫以上的扫描模式
            {
                isOver16Scan = true;
            }
            // The field is replaced by the newly built list.
            _scanTypeBs = GetScanTypeList(_scanBoardProp.StandardLedModuleProp.DriverChipType, isOver16Scan);
            this.SetScanModeControl(_scanBoardProp.StandardLedModuleProp.ScanType);

            //初始化OE极性
            foreach (OEPolarityType value in Enum.GetValues(typeof(OEPolarityType)))
            {
                ComboBoxDataSet item = new ComboBoxDataSet(OETypeToString(value), value);
                // Every OEPolarityType value is added, so HighEnable is available to
                // SetDefaultOEPolarityControl.
                _oeTypeBs.Add(item);
            }
            comboBox_OEPolarity.DisplayMember = "Name";
            comboBox_OEPolarity.ValueMember = "Data";
            this.comboBox_OEPolarity.DataSource = this._oeTypeBs;
            this.SetDefaultOEPolarityControl();

            //初始化数据多组输出模式
            SetDataGroupOutputMode(DataGroupOutPutMode.Normal);

            //初始化余辉控制信号
            SetHCtrlHighLowMode(false);
        }

        /// <summary>
        /// 初始化模块智能设置参数
        /// </summary>
        private void InitModuleAutoSetParam()
        {
            // The parameter starts as a normal module with one driver per color, plus empty
            // NeedDiscernItem and TempParaData objects that the Get helpers and
            // FillScanBdPropDefaultContent write into.
            _moduleAutoSetParam = new ModuleAutoSetParam();
            _moduleAutoSetParam.IsNornalModule = true;
            _moduleAutoSetParam.DriverNumPerColor = 1;
            _moduleAutoSetParam.NeedDiscernItem = new NeedIntelligentDiscern();
            _moduleAutoSetParam.TempParaData = new TempParameterData();
        }

        #region 转化字符串方法区

        /// <summary>
        /// 译码方式转化为字符串
        /// </summary>
        /// <param name="decodeType">译码方式</param>
        /// <returns>字符串</returns>
        private string CodeTypeToString(DecodeType decodeType)
        {
            string str = string.Empty;
            // The enum name is the lookup key in the protocol table; when the lookup fails the
            // plain enum name is shown.
            if (CustomTransform.GetLanguageString(decodeType.ToString(), _hsProtocalTable, out str))
            {
                return str;
            }
            else
            {
                return decodeType.ToString();
            }
        }

        /// <summary>
        /// 扫描方式转化为字符串
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        /// <returns>字符串</returns>
        private string ScanTypeToString(ScanType scanType)
        {
            string str = string.Empty;
            // Same lookup as CodeTypeToString, keyed by the ScanType name.
            if (CustomTransform.GetLanguageString(scanType.ToString(), _hsProtocalTable, out str))
            {
                return str;
            }
            else
            {
                return scanType.ToString();
            }
        }

        /// <summary>
        /// OE类型转化为字符串
        /// </summary>
        /// <param name="oeType">OE极性</param>
        /// <returns>字符串</returns>
        private string OETypeToString(OEPolarityType oeType)
        {
            string str = string.Empty;
            // Same lookup, keyed by the OEPolarityType name.
            if (CustomTransform.GetLanguageString(oeType.ToString(), _hsProtocalTable, out str))
            {
                return str;
            }
            else
            {
                return oeType.ToString();
            }
        }

        /// <summary>
        /// 模块数据类型转为字符
        /// </summary>
        /// <param name="scrDriveType">驱动类型</param>
        /// <param name="serialColorNum">串行几色数</param>
        /// <param name="serialDotsNumPerColor">[串行]每色点数</param>
        /// <returns>字符</returns>
        private string ModuleDataTypeToString(ScreenDriveType scrDriveType, byte serialColorNum, byte serialDotsNumPerColor)
        {
            string str = "";
            // Uses the form table, not the protocol table; for parallel drive the color and dot
            // counts are ignored.
            if (scrDriveType == ScreenDriveType.Parallel)
            {
                if (!CustomTransform.GetLanguageString("ConcurrentDrive", _hsLangTable, out str))
                {
                    str = "并行驱动";
                }
            }
            else
            {
                // Only 3 or 4 colors with 1, 8 or 16 dots per color have a text; any other serial
                // combination, such as 3 colors with 4 dots, returns an empty string.
                if (serialColorNum == 3)
                {
                    if (serialDotsNumPerColor == 1)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor1DotSerial", _hsLangTable, out str))
                        {
                            str = "三色1点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 8)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor8DotSerial", _hsLangTable, out str))
                        {
                            str = "三色8点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 16)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor16DotSerial", _hsLangTable, out str))
                        {
                            str = "三色16点串行";
                        }
                    }

                }
                else if (serialColorNum == 4)
                {
                    if (serialDotsNumPerColor == 1)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor1DotSerial", _hsLangTable, out str))
                        {
                            str = "四色1点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 8)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor8DotSerial", _hsLangTable, out str))
                        {
                            str = "四色8点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 16)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor16DotSerial", _hsLangTable, out str))
                        {
                            str = "四色16点串行";
                        }
                    }
                }
            }

            return str;
        }
        #endregion

        #endregion

        #region 控件事件

        private void UC_AutoSetStepHomeOld_Load(object sender, EventArgs e)
        {
            // Controls are filled from ScanBoardProp only when the control loads, not in the
            // constructor.
            this.InitParameters();
        }

        /// <summary>
        /// 大小边格灯板或异性灯板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_normalModule_CheckedChanged(object sender, EventArgs e)
        {
            // Only the normal button is wired to this handler, but it runs for both choices
            // because checking the abnormal button unchecks the normal one in the same panel.
            bool bVisible = false;
            if (this.radioButton_abnormalModule.Checked)
            {
                _moduleAutoSetParam.IsNornalModule = false;
                bVisible = true;
            }
            else
            {
                // With neither button checked, the normal one is forced on so a module type is
                // always chosen.
                this.radioButton_normalModule.Checked = true;
                _moduleAutoSetParam.IsNornalModule = true;
                bVisible = false;
            }
            // Abnormal modules show the logical-pixel panel; normal ones hide it.
            SetControlLocation(bVisible);
        }

        private void SetControlLocation(bool visibleflag)
        {
            string ls_text = "";

            // The driver-count label gets the per-group wording and its panel is shown, whichever
            // module type is chosen.
            if (!CustomTransform.GetLanguageString("driverNumPerColor", _hsLangTable, out ls_text))
            {
                ls_text = "单组数据驱动芯片数:";
            }
            this.label_driverNumPerColor.Text = ls_text;
            this.panel_driverNumPerColor.Visible = true;


            if (visibleflag)
            {
                this.panel_logicalPixInfo.Visible = true;
                // With the driver panel at its designer Y of 43, the pixel panel moves to Y 83
                // when the logical panel is shown and to Y 63 otherwise.
                this.panel_PixelInfo.Location = new Point(this.panel_PixelInfo.Location.X, this.panel_driverNumPerColor.Location.Y + 40);
            }
            else
            {
                this.panel_logicalPixInfo.Visible = false;
                this.panel_PixelInfo.Location = new Point(this.panel_PixelInfo.Location.X, this.panel_driverNumPerColor.Location.Y + 20);
            }
        }

        /// <summary>
        /// 译码方式更改
        /// </summary>
        private void comboBox_Code_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the value just selected through GetDecodeType.
            DecodeType decType = GetDecodeType();
            if (decType == DecodeType.Clock138)
            {
                // Only Clock138 leads to a scan-mode call, with Scan_1; other decode types leave
                // scan mode alone.
                SetScanModeControl(ScanType.Scan_1);
            }
        }

        /// <summary>
        /// 模块驱动类型更改
        /// </summary>
        private void comboBox_scrDriveInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string ls_text = "一组数据一种颜色驱动芯片数:";
            // With no selection the label is left as it is.
            if (comboBox_scrDriveInfo.SelectedIndex != -1)
            {
                ModuleDriveTypeInfo item = (ModuleDriveTypeInfo)comboBox_scrDriveInfo.SelectedItem;
                // Serial drive types use the per-group wording and parallel ones the
                // one-color-per-group wording, each with a Chinese literal when the key is
                // missing.
                if (item.ScrDriveType == ScreenDriveType.Serial)
                {
                    if (!CustomTransform.GetLanguageString("driverNumPerColor", _hsLangTable, out ls_text))
                    {
                        ls_text = "单组数据驱动芯片数:";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("OnedriverNumPerColor", _hsLangTable, out ls_text))
                    {
                        ls_text = "一组数据一种颜色驱动芯片数:";
                    }
                }
                label_driverNumPerColor.Text = ls_text;
            }
        }
        #endregion

    }
}
