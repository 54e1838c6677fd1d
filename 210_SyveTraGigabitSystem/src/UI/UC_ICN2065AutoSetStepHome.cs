/*
 * Gathers ICN2065 module settings from the user and turns them into a ScanBoardProperty for the
 * automatic smart-set flow. The host assigns ScanBoardProp first. On Load, InitParameters fills
 * the drop-down lists and the controls from the StandardLedModuleProp of that property. Before
 * analysis the host calls CheckParamtersValid and then UpdateScanBoardProperty. That call gets the
 * chip factory, builds a ChipCommonData.AutoSetParam from the controls and fixed defaults, and
 * lets the factory write the scan board property. ResetMinOE reads the same factory, so it only
 * works after UpdateScanBoardProperty has run. UpdateLanguage reloads both language tables and
 * renames the bound list items.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Control;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using ChipCommonData = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.UI
{    
    /// <summary>
    /// ICN2065芯片自动智能设置类
    /// </summary>
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public class UC_ICN2065AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        private GroupBox groupBox_ModuleInfo;
        private Label label_PixelInfo;
        private Label label_PixelCols;
        private Label label_PixelRows;
        private ComboBoxWithTooltip comboBox_Code;
        private Label label_CodeType;
        private GroupBox groupBox_ScrDriveInfo;
        private NumericUpDown numericUpDown_pixColsInMod;
        private NumericUpDown numericUpDown_pixRowsInMod;
        private ComboBoxWithTooltip comboBox_OEPolarity;
        private Label label1;
        private Label label_ModuleType;
        private RadioButton radioButton_abnormalModule;
        private RadioButton radioButton_normalModule;

        private ComboBoxWithTooltip comboBox_scrDriveInfo;
        private Label label_scrDriveInfo;
        private GroupBox groupBox_scanBdWorkMode;
        private Panel panel_dataGroupOutput;
        private RadioButton rb_dataOutput_28Group;
        private RadioButton rb_dataOutput_24Group;
        private RadioButton rb_dataOutput_20Group;
        private Label label_dataGroupOutput;
        private RadioButton rb_dataOutput_normal;
        private RadioButton rb_hctrl_low;
        private RadioButton rb_hctrl_hight;
        private Label label_hctrl_polarity;
        private Panel panel_PixelInfo;
        private Panel panel_hctrl_polarity;
        private Panel panel_driverNumPerColor;
        private NumericUpDown numericUpDown_driverNumPerColor;
        private Label label_driverNumPerColor;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel_CodeType;
        private Panel panel_ModuleType;
        private TableLayoutPanel tableLayoutPanel_ModuleInfo;
        private FlowLayoutPanel flowLayoutPanel1;

        /// <summary>
        /// 正在设置的芯片类型
        /// </summary>
        public override ChipType SelectChipType
        {
            // Nothing in this class reassigns _selectChipType after its initializer, so this
            // always returns ChipType.ICN2065.
            get { return _selectChipType; }
        }

        /// <summary>
        /// 模组自动设置参数
        /// </summary>
        public override ModuleAutoSetParam ModuleAutoSetParam
        {
            // The getter returns the result of GetClone() on the stored parameters, while the
            // setter stores the given reference itself; fields such as NeedDiscernItem and
            // TempParaData are updated on the stored object.
            get { return _moduleAutoSetParam.GetClone(); }
            set { _moduleAutoSetParam = value; }
        }

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public override ScanBoardProperty ScanBoardProp
        {
            // This must be assigned before the control loads: InitParameters, GetOEpolarity and
            // the width/height update all read StandardLedModuleProp through it.
            get { return _scanBoardProp; }
            set { _scanBoardProp = value; }
        }

        #region 成员数据
        /// <summary>
        /// Each list holds ComboBoxDataSet entries whose Data is the enum value and whose Name is
        /// the localized text; UpdateLanguage rewrites those names in place.
        /// </summary>
        private BindingSource _codeTypeBs = new BindingSource();                    //灯板译码方式
        private BindingSource _scanTypeBs = new BindingSource();                    //扫描方式
        private BindingSource _oeTypeBs = new BindingSource();                      //OE类型
        private BindingSource _moduleDataTypeBs = new BindingSource();              //模组数据类型列表

        /// <summary>
        /// 界面语言表
        /// </summary>
        private Hashtable _hsLangTable = null;

        /// <summary>
        /// 协议语言表
        /// </summary>
        private Hashtable _hsProtocalTable = null;

        /// <summary>
        /// 用于自动智能设置的工厂类
        /// </summary>
        private IChipAutoSetFactory _chipAutoSetFactory = null;
        /// <summary>
        /// Created in InitParameters and consulted by GetScanTypeList to decide which scan types
        /// the chip supports.
        /// </summary>
        private ChipICN2065Info _chipInfo = null;                                     //芯片属性类
        private ChipType _selectChipType = ChipType.ICN2065;                        //初始化是ICN2065
        private ModuleAutoSetParam _moduleAutoSetParam = null;                      //模组自动设置参数
        private ScanBoardProperty _scanBoardProp = null;                            //扫描板属性
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// Only the designer layout and the parameter object are built here; list filling waits for
        /// Load because it needs ScanBoardProp.
        /// </summary>
        public UC_ICN2065AutoSetStepHome()
            : base()
        {
            InitializeComponent();
            InitModuleAutoSetParam();
        }
        #endregion

        #region 接口函数

        /// <summary>
        /// 计算最小消隐值,原设置如果大于最小消隐值,按原值为基准点计算，小于等于，按默认最小值设置
        /// </summary>
        /// <param name="minOE"></param>
        /// <returns></returns>
        public override bool ResetMinOE(ref int minOE)
        {
            // The incoming minOE is ignored and replaced by the factory's value.
            // _chipAutoSetFactory is assigned only in UpdateScanBoardProperty, so that call must
            // come first. The method always reports success.
            minOE = _chipAutoSetFactory.GetScannerPropertyAccessorMinOE;
            return true;
        }

        /// <summary>
        /// UI界面的语言资源转换
        /// </summary>
        /// <param name="lanFileName">需要转换的语言文件名</param>
        /// <param name="proxyLangFileName">协议层中需要转换的语言文件名</param>
        /// <returns>操作是否成功</returns>
        public override bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            // The UI table supplies messages and labels; the protocol table supplies the enum
            // display names used by the *ToString helpers.
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "Form_LEDScreenConfig_String", out _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangFileName, "ProtocolEnum_Interface", out _hsProtocalTable);

            // Success depends only on this read; the two hashtable reads above are not checked.
            LanguageConfigItem languageConfigItem = MultiLanguageUtils.ReadLanguageResource(lanFileName);
            if (languageConfigItem == null)
            {
                return false;
            }

            // Resources are looked up by the control's Name, which InitializeComponent sets.
            MultiLanguageUtils.UpdateLanguage(lanFileName, Name, this);

            // Only the decode, scan and OE lists are renamed here; the module data type list keeps
            // the names it was given in InitParameters.
            for (int i = 0; i < _codeTypeBs.Count; i++)
            {
                ComboBoxDataSet cds = (ComboBoxDataSet)_codeTypeBs[i];
                cds.Name = CodeTypeToString((DecodeType)cds.Data);
            }
            // ResetBindings(false) makes the bound combo boxes redraw the changed Name values
            // without any change to the list structure.
            _codeTypeBs.ResetBindings(false);

            for (int i = 0; i < _scanTypeBs.Count; i++)
            {
                ComboBoxDataSet cds = (ComboBoxDataSet)_scanTypeBs[i];
                cds.Name = ScanTypeToString((ScanType)cds.Data);
            }
            _scanTypeBs.ResetBindings(false);

            for (int i = 0; i < _oeTypeBs.Count; i++)
            {
                ComboBoxDataSet cds = (ComboBoxDataSet)_oeTypeBs[i];
                cds.Name = OETypeToString((OEPolarityType)cds.Data);
            }
            _oeTypeBs.ResetBindings(false);

            return true;
        }

        /// <summary>
        /// 根据控件现有参数更新扫描板属性类中
        /// 智能分析前调用，需先检测数据有效性
        /// </summary>
        /// <returns></returns>
        public override bool UpdateScanBoardProperty()
        {
            // The factory is fetched again on every call, for the fixed ICN2065 chip type.
            _chipAutoSetFactory = ChipDataMaker.GetChipAutoSetFactoryBase(SelectChipType);
            // The run mode is set before the fill so that the parameter object already holds
            // SmartSet when the factory and later steps read it.
            _moduleAutoSetParam.SmartSetRunType = SmartSetRunMode.SmartSet;
            FillScanBdPropDefaultContent();
            return true;
        }

        /// <summary>
        /// 检测页面参数的有效性，为空值，超出值域等等
        /// </summary>
        /// <returns></returns>
        public override bool CheckParamtersValid()
        {
            // The checks run in order, and only the first failure is shown. Each message comes
            // from the UI language table, with a built-in Chinese text used when the key is
            // missing.
            string msg = "";

            // comboBox_OEPolarity is hidden and disabled, so this check passes as long as
            // SetDefaultOEPolarityControl managed to select OEHigh.
            if (comboBox_OEPolarity.SelectedIndex == -1)
            {
                if (!CustomTransform.GetLanguageString("ChooseOEType", _hsLangTable, out msg))
                {
                    msg = "请选择驱动芯片的OE极性！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            if (comboBox_Code.SelectedIndex == -1)
            {
                if (!CustomTransform.GetLanguageString("ChooseDecodeType", _hsLangTable, out msg))
                {
                    msg = "请选择译码方式!";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            // The pixel controls allow up to 512, but FillScanBdPropDefaultContent casts both
            // values to byte, so this limit keeps them in range; 300, for example, would otherwise
            // become 44 after the cast.
            if ((int)(numericUpDown_pixRowsInMod.Value) > 255 || (int)(numericUpDown_pixColsInMod.Value) > 255)
            {
                if (!CustomTransform.GetLanguageString("ModColRowOverLimit", _hsLangTable, out msg))
                {
                    msg = "模块的像素行或列不能超过255!";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            return true;
        }
        #endregion

        #region 底层方法

        /// <summary>
        /// 根据控件现有参数更新扫描板属性类中
        /// </summary>
        /// <returns></returns>
        private void FillScanBdPropDefaultContent()
        {
            // The control allows up to 255, so the value always fits in a byte.
            _moduleAutoSetParam.DriverNumPerColor = (byte)numericUpDown_driverNumPerColor.Value;

            // Random drive uses 0 colors and 0 dots; the serial entries carry their color count (3
            // or 4) and dots per color (1, 8 or 16).
            ScreenDriveType standardModuleScreenDriveType;
            byte standardModuleSerialColorNum, standardModuleSerialDotsNumPerColor;
            GetModuleDriveType(out standardModuleScreenDriveType, out standardModuleSerialColorNum, out standardModuleSerialDotsNumPerColor);

            // Several helpers below do more than return a value: they also set NeedDiscernItem
            // flags on _moduleAutoSetParam.
            ScanType scanMode = GetScanMode();

            // This reads DriverChipType from ScanBoardProp before the factory rewrites it further
            // down, so it sees the property as it was before this update.
            OEPolarityType oePolarityType = GetOEpolarity();

            DecodeType decodeType = GetDecodeType();

            // The decode type is passed in, but the result is always 1.
            byte serialRepeatTimes = GetSerialRepeatTimes(decodeType);

            // These fixed values of 1 go into ScannerLoadColumn and ScannerLoadRow.
            int scannerInfoType = 1;
            int scannerInfoIndex = 1;

            ChipCommonData.AutoSetParam autoSetParam = new ChipCommonData.AutoSetParam();
            autoSetParam.ScrDriveType = standardModuleScreenDriveType;
            autoSetParam.SerialColorNum = standardModuleSerialColorNum;
            autoSetParam.SerialDotsNumPerColor = standardModuleSerialDotsNumPerColor;
            autoSetParam.ScanType = scanMode;
            autoSetParam.OEPolarityType = oePolarityType;
            autoSetParam.DecodeType = decodeType;
            autoSetParam.EnterRepeatTimes = serialRepeatTimes;

            // The data group, cascade direction and scan mode are fixed values rather than control
            // readings.
            autoSetParam.DataGroup = GetDataGroupType();
            autoSetParam.ScannerLoadColumn = scannerInfoType;
            autoSetParam.ScannerLoadRow = scannerInfoIndex;
            autoSetParam.ModCascadeType = GetModConnectType();
            autoSetParam.DataGroupOutPutType = GetDataGroupOutputMode();
            autoSetParam.IsGhostSignalNegation = IsHCtrlNegation();
            // The casts rely on CheckParamtersValid having limited both values to 255.
            autoSetParam.PixColsInMod = (byte)numericUpDown_pixColsInMod.Value;
            autoSetParam.PixRowsInMod = (byte)numericUpDown_pixRowsInMod.Value;
            //异型灯板
            autoSetParam.DriverNumPerColor = (byte)numericUpDown_driverNumPerColor.Value;
            // The factory writes its result into _scanBoardProp through the ref parameter, so
            // ScanBoardProp below already holds the new module size and counts.
            _chipAutoSetFactory.FillScanBdPropDefaultContent(autoSetParam, ref _scanBoardProp);

            //更新控制器宽高
            _moduleAutoSetParam.TempParaData.ControlWidth = ScanBoardProp.StandardLedModuleProp.ModulePixelCols * ScanBoardProp.ModuleCols;
            // The controller size is one module's pixels times the module count; for example, 64
            // pixel columns × 4 module columns gives a ControlWidth of 256.
            _moduleAutoSetParam.TempParaData.ControlHeight = ScanBoardProp.StandardLedModuleProp.ModulePixelRows * ScanBoardProp.ModuleRows;
        }

        /// <summary>
        /// 获取灯板译码方式
        /// </summary>
        /// <returns></returns>
        private DecodeType GetDecodeType()
        {
            // SelectedValue holds the Data member of the chosen ComboBoxDataSet, because
            // ValueMember is "Data".
            if (comboBox_Code.SelectedIndex != -1)
            {
                return (DecodeType)(comboBox_Code.SelectedValue);
            }

            // With no selection, 138 decoding is the default.
            return DecodeType.RandomFeeder138Decode;
        }

        /// <summary>
        /// 获取数据组
        /// </summary>
        /// <returns></returns>
        private byte GetDataGroupType()
        {
            // Flags the data group for discernment during the smart-set analysis and returns the
            // fixed group value 1.
            _moduleAutoSetParam.NeedDiscernItem.bDataGroup = true;
            return 1;
        }

        /// <summary>
        /// 模组级联方式
        /// </summary>
        /// <returns></returns>
        private ModuleCascadeDiretion GetModConnectType()
        {
            // The cascade direction is always up.
            return ModuleCascadeDiretion.ModuleCascadeDiretionUp;
        }

        /// <summary>
        /// 获取扫描方式
        /// </summary>
        /// <returns></returns>
        private ScanType GetScanMode()
        {
            // The scan mode is marked for discernment, and Scan32 is sent only as a starting
            // value.
            _moduleAutoSetParam.NeedDiscernItem.bScanMode = true;
            return ScanType.Scan32;
        }

        /// <summary>
        /// 获取OE极性
        /// </summary>
        /// <returns></returns>
        private OEPolarityType GetOEpolarity()
        {
            _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = false;
            // Non-PWM driver chips get a temporary polarity and have the polarity marked for
            // discernment; PWM chips get OEHigh and no discernment.
            if (!ChipInherentProperty.IsPWMChip(ScanBoardProp.StandardLedModuleProp.DriverChipType))
            {
                _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = true;
                return OEPolarityType.OEPolarityTypeTemp;
            }
            else
            {
                _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = false;
                return OEPolarityType.OEHigh;
            }
        }

        /// <summary>
        /// 获取模块的数据类型
        /// </summary>
        private void GetModuleDriveType(out ScreenDriveType scrDriveType, out byte serialColorNum, out byte serialDotsNumPerColor)
        {
            // These defaults, random drive with 0 colors and 0 dots, stay in place when nothing is
            // selected.
            scrDriveType = ScreenDriveType.ScreenDriveTypeRANDOM;
            serialColorNum = 0;
            serialDotsNumPerColor = 0;
            // SelectedItem is the ModuleDriveTypeInfo itself, since the list is bound directly to
            // those objects.
            if (comboBox_scrDriveInfo.SelectedIndex != -1)
            {
                ModuleDriveTypeInfo moduleConcent = (ModuleDriveTypeInfo)comboBox_scrDriveInfo.SelectedItem;
                scrDriveType = moduleConcent.ScrDriveType;
                serialColorNum = moduleConcent.SerialColorNum;
                serialDotsNumPerColor = moduleConcent.SerialDotsNumPerColor;
            }
        }

        /// <summary>
        /// 获取串行数据传输重复次数
        /// </summary>
        /// <returns></returns>
        private byte GetSerialRepeatTimes(DecodeType decodeType)
        {
            return 1;
        }

        /// <summary>
        /// 获取传输数据组方式
        /// </summary>
        /// <returns></returns>
        private DataGroupOutPutMode GetDataGroupOutputMode()
        {
            // Normal is also returned when none of the four radio buttons is checked.
            DataGroupOutPutMode dataGroupOutput = DataGroupOutPutMode.Normal;
            if (rb_dataOutput_normal.Checked)
            {
                dataGroupOutput = DataGroupOutPutMode.Normal;
            }
            else if (rb_dataOutput_20Group.Checked)
            {
                dataGroupOutput = DataGroupOutPutMode.Group20;
            }
            else if (rb_dataOutput_24Group.Checked)
            {
                dataGroupOutput = DataGroupOutPutMode.Group24;
            }
            else if (rb_dataOutput_28Group.Checked)
            {
                dataGroupOutput = DataGroupOutPutMode.Group28;
            }
            return dataGroupOutput;
        }

        private bool IsHCtrlNegation()
        {
            // True when the low radio button is checked; FillScanBdPropDefaultContent passes it on
            // as IsGhostSignalNegation.
            return rb_hctrl_low.Checked;
        }

        private BindingSource GetScanTypeList(ChipType chipType, bool isOver16Scan)
        {
            // The chipType argument is not used; support is decided by _chipInfo, so
            // InitParameters must create it before calling this.
            BindingSource scanTypeBs = new BindingSource();

            //先设置一项无需选择
            ComboBoxDataSet cds = new ComboBoxDataSet(ScanTypeToString(ScanType.NoNeedChoose), ScanType.NoNeedChoose);
            scanTypeBs.Add(cds);

            // Each supported scan type whose byte value is 16 or less is listed. Higher values are
            // listed only when isOver16Scan is set.
            foreach (ScanType type in Enum.GetValues(typeof(ScanType)))
            {
                if (!_chipInfo.IsSupportScanType(type))
                {
                    continue;
                }

                // Scan types are compared by their underlying byte value.
                if ((byte)type > 16)
                {
                    if (isOver16Scan)
                    {
                        cds = new ComboBoxDataSet(ScanTypeToString(type), type);
                        scanTypeBs.Add(cds);
                    }
                }
                else
                {
                    cds = new ComboBoxDataSet(ScanTypeToString(type), type);
                    scanTypeBs.Add(cds);
                }
            }

            return scanTypeBs;
        }

        private void SetScreenDriveType(ScreenDriveType scrDriveType, byte serialColorNum, byte serialDotsNumPerColor)
        {
            // A new instance is used for the selection, so an entry is selected only if the list
            // contains an item that compares equal to it; the empty display name plays no part
            // unless equality uses it.
            ModuleDriveTypeInfo moduleConcent = new ModuleDriveTypeInfo("", scrDriveType, serialColorNum, serialDotsNumPerColor);
            comboBox_scrDriveInfo.SelectedItem = moduleConcent;
        }

        private void SetModuleSizeControl(int width, int height)
        {
            bool reloadFlag = false;
            // The reload flag returned by ControlRestrict is not used here.
            ControlRestrict.SetControlValue(numericUpDown_pixColsInMod, width, out reloadFlag);
            ControlRestrict.SetControlValue(numericUpDown_pixRowsInMod, height, out reloadFlag);
        }

        private void SetDecodeControl(DecodeType type)
        {
            // Selection goes through ValueMember "Data", so the stored DecodeType must match an
            // item's Data to be selected.
            comboBox_Code.SelectedValue = type;
        }

        /// <summary>
        /// 查找扫描方式列表中是否有与灯板扫描类型匹配的项
        /// </summary>
        /// <param name="scanType"></param>
        private void SetScanModeControl(ScanType scanType)
        {
            bool matchFlag = false;
            foreach (ComboBoxDataSet cds in _scanTypeBs)
            {
                if ((ScanType)cds.Data == scanType)
                {
                    matchFlag = true;
                    break;
                }
            }
        }

        /// <summary>
        /// 设置默认的OE极性，注意ICN2065这颗芯片OE极性只有一种
        /// </summary>
        private void SetDefaultOEPolarityControl()
        {
            // The chip has a single OE polarity, so the combo box is locked to OEHigh; it is also
            // hidden in the designer.
            comboBox_OEPolarity.Enabled = false;
            comboBox_OEPolarity.SelectedValue = OEPolarityType.OEHigh;
        }

        private void SetDataGroupOutputMode(DataGroupOutPutMode outputMode)
        {
            // Any value outside the four known modes falls back to the normal radio button.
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

        private void SetHCtrlHighLowMode(bool isNegation)
        {
            // Both buttons are set explicitly so the pair always shows exactly one choice.
            rb_hctrl_hight.Checked = !isNegation;
            rb_hctrl_low.Checked = isNegation;
        }

        /// <summary>
        /// Runs from Load. Every branch reads _scanBoardProp.StandardLedModuleProp, so
        /// ScanBoardProp must be assigned before the control is shown.
        /// </summary>
        private void InitParameters()
        {
            //初始默认为常规灯板
            radioButton_normalModule.Checked = true;

            // Must exist before GetScanTypeList runs further down.
            _chipInfo = new ChipICN2065Info();

            //添加类型信息
            _moduleDataTypeBs.Clear();

            // The display names come from the UI language table, with Chinese fallbacks, as it
            // stands when Load runs.
            ModuleDriveTypeInfo moduleTypeInfo = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.ScreenDriveTypeRANDOM, 0, 0), ScreenDriveType.ScreenDriveTypeRANDOM, 0, 0);
            _moduleDataTypeBs.Add(moduleTypeInfo);
            moduleTypeInfo = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.ScreenDriveTypeSERIAL, 3, 1), ScreenDriveType.ScreenDriveTypeSERIAL, 3, 1);
            _moduleDataTypeBs.Add(moduleTypeInfo);
            moduleTypeInfo = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.ScreenDriveTypeSERIAL, 3, 8), ScreenDriveType.ScreenDriveTypeSERIAL, 3, 8);
            _moduleDataTypeBs.Add(moduleTypeInfo);
            moduleTypeInfo = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.ScreenDriveTypeSERIAL, 3, 16), ScreenDriveType.ScreenDriveTypeSERIAL, 3, 16);
            _moduleDataTypeBs.Add(moduleTypeInfo);

            moduleTypeInfo = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.ScreenDriveTypeSERIAL, 4, 1), ScreenDriveType.ScreenDriveTypeSERIAL, 4, 1);
            _moduleDataTypeBs.Add(moduleTypeInfo);
            moduleTypeInfo = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.ScreenDriveTypeSERIAL, 4, 8), ScreenDriveType.ScreenDriveTypeSERIAL, 4, 8);
            _moduleDataTypeBs.Add(moduleTypeInfo);
            moduleTypeInfo = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.ScreenDriveTypeSERIAL, 4, 16), ScreenDriveType.ScreenDriveTypeSERIAL, 4, 16);
            _moduleDataTypeBs.Add(moduleTypeInfo);

            comboBox_scrDriveInfo.DisplayMember = "DisplayName";
            comboBox_scrDriveInfo.DataSource = _moduleDataTypeBs;

            // For random drive, 0 and 0 are passed so the value matches the random list entry,
            // whatever serial counts the property holds.
            if (_scanBoardProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.ScreenDriveTypeRANDOM)
            {
                SetScreenDriveType(_scanBoardProp.StandardLedModuleProp.ScreenDriveType, 0, 0);
            }
            else
            {
                SetScreenDriveType(_scanBoardProp.StandardLedModuleProp.ScreenDriveType, _scanBoardProp.StandardLedModuleProp.SerialColorNum, _scanBoardProp.StandardLedModuleProp.SerialDotsNumPerColor);
            }

            // ControlRestrict keeps the stored size within the controls' 1–512 range before it is
            // shown.
            SetModuleSizeControl(_scanBoardProp.StandardLedModuleProp.ModulePixelCols, _scanBoardProp.StandardLedModuleProp.ModulePixelRows);

            //译码方式设置
            _codeTypeBs.Clear();
            // Every DecodeType except Default and NeedScanNoDecode becomes a choice.
            foreach (DecodeType type in Enum.GetValues(typeof(DecodeType)))
            {
                if (type == DecodeType.Default || type == DecodeType.NeedScanNoDecode)
                {
                    continue;
                }
                ComboBoxDataSet cds = new ComboBoxDataSet(CodeTypeToString(type), type);
                _codeTypeBs.Add(cds);
            }

            // DisplayMember and ValueMember are set before DataSource, so binding uses the right
            // members from the start.
            comboBox_Code.DisplayMember = "Name";
            comboBox_Code.ValueMember = "Data";
            comboBox_Code.DataSource = _codeTypeBs;
            SetDecodeControl(_scanBoardProp.StandardLedModuleProp.DecType);

            //扫描方式
            bool isOver16Scan = false;
            // A stored scan type above 16 is what allows types above 16 to appear in the list.
            if ((byte)_scanBoardProp.StandardLedModuleProp.ScanType > 16)
            {
                isOver16Scan = true;
            }
            // The field is replaced by a new BindingSource, so UpdateLanguage relabels this new
            // list from now on.
            _scanTypeBs = GetScanTypeList(_scanBoardProp.StandardLedModuleProp.DriverChipType, isOver16Scan);
            SetScanModeControl(_scanBoardProp.StandardLedModuleProp.ScanType);

            //OE极性
            foreach (OEPolarityType type in Enum.GetValues(typeof(OEPolarityType)))
            {
                ComboBoxDataSet cds = new ComboBoxDataSet(OETypeToString(type), type);
                _oeTypeBs.Add(cds);
            }
            comboBox_OEPolarity.DisplayMember = "Name";
            comboBox_OEPolarity.ValueMember = "Data";
            comboBox_OEPolarity.DataSource = _oeTypeBs;
            SetDefaultOEPolarityControl();

            DataGroupOutPutMode dataGroupOutput = DataGroupOutPutMode.Normal;

            SetDataGroupOutputMode(dataGroupOutput);
            // Starts with the high level, meaning no ghost signal negation.
            SetHCtrlHighLowMode(false);
        }

        private void InitModuleAutoSetParam()
        {
            // Called from the constructor so that ModuleAutoSetParam is usable before Load. Normal
            // module and one driver per color match the designer defaults.
            _moduleAutoSetParam = new ModuleAutoSetParam();

            //常规灯板
            _moduleAutoSetParam.IsNornalModule = true;

            //异形灯板
            _moduleAutoSetParam.DriverNumPerColor = 1;
            // The discern flags and the temporary data are filled later by
            // FillScanBdPropDefaultContent and its helpers.
            _moduleAutoSetParam.NeedDiscernItem = new NeedIntelligentDiscern();
            _moduleAutoSetParam.TempParaData = new TempParameterData();
        }

        private String CodeTypeToString(DecodeType decodeType)
        {
            string resultStr = string.Empty;
            // The enum name is the lookup key in the protocol table and also the fallback text.
            if (CustomTransform.GetLanguageString(decodeType.ToString(), _hsProtocalTable, out resultStr))
            {
                return resultStr;
            }
            else
            {
                return decodeType.ToString();
            }
        }

        private String ScanTypeToString(ScanType scanType)
        {
            string resultStr = string.Empty;
            if (CustomTransform.GetLanguageString(scanType.ToString(), _hsProtocalTable, out resultStr))
            {
                return resultStr;
            }
            else
            {
                return scanType.ToString();
            }
        }

        private String OETypeToString(OEPolarityType oeType)
        {
            string resultStr = string.Empty;
            if (CustomTransform.GetLanguageString(oeType.ToString(), _hsProtocalTable, out resultStr))
            {
                return resultStr;
            }
            else
            {
                return oeType.ToString();
            }
        }

        private string ModuleDataTypeToString(ScreenDriveType scrDriveType, byte serialColorNum, byte serialDotsNumPerColor)
        {
            // Only 3 or 4 colors with 1, 8 or 16 dots have a label; any other serial combination
            // returns an empty string.
            string resultStr = "";
            if (scrDriveType == ScreenDriveType.ScreenDriveTypeRANDOM)
            {
                if (!CustomTransform.GetLanguageString("ConcurrentDrive", _hsLangTable, out resultStr))
                {
                    resultStr = "并行驱动";
                }
            }
            else
            {
                //串行
                if (serialColorNum == 3)
                {
                    if (serialDotsNumPerColor == 1)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor1DotSerial", _hsLangTable, out resultStr))
                        {
                            resultStr = "三色1点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 8)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor8DotSerial", _hsLangTable, out resultStr))
                        {
                            resultStr = "三色8点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 16)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor16DotSerial", _hsLangTable, out resultStr))
                        {
                            resultStr = "三色16点串行";
                        }
                    }
                }
                else if (serialColorNum == 4)
                {
                    if (serialDotsNumPerColor == 1)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor1DotSerial", _hsLangTable, out resultStr))
                        {
                            resultStr = "四色1点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 8)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor8DotSerial", _hsLangTable, out resultStr))
                        {
                            resultStr = "四色8点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 16)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor16DotSerial", _hsLangTable, out resultStr))
                        {
                            resultStr = "四色16点串行";
                        }
                    }
                }
            }
            return resultStr;
        }
        #endregion

        #region 消息响应函数
        private void UC_AutoSetStepHomeOld_Load(object sender, EventArgs e)
        {
            // Data binding and control values are set up only once the control loads.
            InitParameters();
        }

        /// <summary>
        /// 常规灯板选择变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_normalModule_CheckedChanged(object sender, EventArgs e)
        {
            // Only the normal radio button is wired to this handler; because both buttons share a
            // panel, it also runs when the abnormal one is checked and unchecks normal.
            bool visibleflag = false;
            //异型灯板
            if (radioButton_abnormalModule.Checked)
            {
                _moduleAutoSetParam.IsNornalModule = false;
                visibleflag = true;
            }
            //常规灯板
            else
            {
                // When neither button is checked, this branch checks the normal one, so one of the
                // two is always selected afterwards.
                radioButton_normalModule.Checked = true;
                _moduleAutoSetParam.IsNornalModule = true;
                visibleflag = false;
            }
            SetControlLocation(visibleflag);
        }

        private void SetControlLocation(bool visibleflag)
        {
            // This initial text only applies on the visible path, where every branch then replaces
            // it.
            string resultStr = "一组数据一种颜色驱动芯片数:";
            if (visibleflag)
            {
                panel_driverNumPerColor.Visible = true;

                if (comboBox_scrDriveInfo.SelectedIndex != -1)
                {
                    ModuleDriveTypeInfo moduleConcent = (ModuleDriveTypeInfo)comboBox_scrDriveInfo.SelectedItem;
                    if (moduleConcent.ScrDriveType == ScreenDriveType.ScreenDriveTypeSERIAL && radioButton_abnormalModule.Checked == true)
                    {
                        if (!CustomTransform.GetLanguageString("driverNumPerColor", _hsLangTable, out resultStr))
                        {
                            resultStr = "单组数据驱动芯片数:";
                        }
                    }
                    else
                    {
                        if (!CustomTransform.GetLanguageString("OnedriverNumPerColor", _hsLangTable, out resultStr))
                        {
                            resultStr = "一组数据一种颜色驱动芯片数:";
                        }
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("OnedriverNumPerColor", _hsLangTable, out resultStr))
                    {
                        resultStr = "一组数据一种颜色驱动芯片数:";
                    }
                }

                label_driverNumPerColor.Text = resultStr;

                // With the driver-count row shown, the pixel row moves 40 px below it; when
                // hidden, the offset is 20 px.
                panel_PixelInfo.Location = new Point(panel_PixelInfo.Location.X, panel_driverNumPerColor.Location.Y + 40);
            }
            else
            {
                panel_driverNumPerColor.Visible = false;
                panel_PixelInfo.Location = new Point(panel_PixelInfo.Location.X, panel_driverNumPerColor.Location.Y + 20);
            }
        }

        private void comboBox_Code_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads through GetDecodeType, so an empty selection also counts as 138 decoding.
            DecodeType decodeType = GetDecodeType();

            if (decodeType == DecodeType.RandomFeeder138Decode)
            {
                SetScanModeControl(ScanType.NoNeed);
            }
        }

        /// <summary>
        /// Bound in the designer, but it does nothing.
        /// </summary>
        private void comboBox_scrDriveInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only the base disposal does work
            // here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The Name set near the end of this method is the key that UpdateLanguage passes to
        /// MultiLanguageUtils. The Items added to the combo boxes here are replaced when
        /// InitParameters assigns their DataSource.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_ModuleInfo = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_PixelInfo = new System.Windows.Forms.Panel();
            this.label_PixelInfo = new System.Windows.Forms.Label();
            this.label_PixelRows = new System.Windows.Forms.Label();
            this.numericUpDown_pixColsInMod = new System.Windows.Forms.NumericUpDown();
            this.label_PixelCols = new System.Windows.Forms.Label();
            this.numericUpDown_pixRowsInMod = new System.Windows.Forms.NumericUpDown();
            this.panel_CodeType = new System.Windows.Forms.Panel();
            this.label_CodeType = new System.Windows.Forms.Label();
            this.comboBox_Code = new Nova.Control.ComboBoxWithTooltip();
            this.panel_ModuleType = new System.Windows.Forms.Panel();
            this.radioButton_normalModule = new System.Windows.Forms.RadioButton();
            this.radioButton_abnormalModule = new System.Windows.Forms.RadioButton();
            this.label_ModuleType = new System.Windows.Forms.Label();
            this.panel_driverNumPerColor = new System.Windows.Forms.Panel();
            this.numericUpDown_driverNumPerColor = new System.Windows.Forms.NumericUpDown();
            this.label_driverNumPerColor = new System.Windows.Forms.Label();
            this.tableLayoutPanel_ModuleInfo = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_ScrDriveInfo = new System.Windows.Forms.GroupBox();
            this.comboBox_scrDriveInfo = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_OEPolarity = new Nova.Control.ComboBoxWithTooltip();
            this.label1 = new System.Windows.Forms.Label();
            this.label_scrDriveInfo = new System.Windows.Forms.Label();
            this.groupBox_scanBdWorkMode = new System.Windows.Forms.GroupBox();
            this.panel_hctrl_polarity = new System.Windows.Forms.Panel();
            this.label_hctrl_polarity = new System.Windows.Forms.Label();
            this.rb_hctrl_low = new System.Windows.Forms.RadioButton();
            this.rb_hctrl_hight = new System.Windows.Forms.RadioButton();
            this.panel_dataGroupOutput = new System.Windows.Forms.Panel();
            this.rb_dataOutput_28Group = new System.Windows.Forms.RadioButton();
            this.rb_dataOutput_24Group = new System.Windows.Forms.RadioButton();
            this.rb_dataOutput_20Group = new System.Windows.Forms.RadioButton();
            this.label_dataGroupOutput = new System.Windows.Forms.Label();
            this.rb_dataOutput_normal = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox_ModuleInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_PixelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            this.panel_CodeType.SuspendLayout();
            this.panel_ModuleType.SuspendLayout();
            this.panel_driverNumPerColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.groupBox_ScrDriveInfo.SuspendLayout();
            this.groupBox_scanBdWorkMode.SuspendLayout();
            this.panel_hctrl_polarity.SuspendLayout();
            this.panel_dataGroupOutput.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_ModuleInfo
            // 
            this.groupBox_ModuleInfo.AutoSize = true;
            this.groupBox_ModuleInfo.Controls.Add(this.tableLayoutPanel1);
            this.groupBox_ModuleInfo.Controls.Add(this.tableLayoutPanel_ModuleInfo);
            this.flowLayoutPanel1.SetFlowBreak(this.groupBox_ModuleInfo, true);
            this.groupBox_ModuleInfo.ForeColor = System.Drawing.Color.Black;
            this.groupBox_ModuleInfo.Location = new System.Drawing.Point(3, 76);
            this.groupBox_ModuleInfo.Name = "groupBox_ModuleInfo";
            this.groupBox_ModuleInfo.Size = new System.Drawing.Size(490, 172);
            this.groupBox_ModuleInfo.TabIndex = 1;
            this.groupBox_ModuleInfo.TabStop = false;
            this.groupBox_ModuleInfo.Text = "模块信息";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel_PixelInfo, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel_CodeType, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel_ModuleType, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_driverNumPerColor, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(484, 152);
            this.tableLayoutPanel1.TabIndex = 253;
            // 
            // panel_PixelInfo
            // 
            this.panel_PixelInfo.Controls.Add(this.label_PixelInfo);
            this.panel_PixelInfo.Controls.Add(this.label_PixelRows);
            this.panel_PixelInfo.Controls.Add(this.numericUpDown_pixColsInMod);
            this.panel_PixelInfo.Controls.Add(this.label_PixelCols);
            this.panel_PixelInfo.Controls.Add(this.numericUpDown_pixRowsInMod);
            this.panel_PixelInfo.Location = new System.Drawing.Point(7, 79);
            this.panel_PixelInfo.Name = "panel_PixelInfo";
            this.panel_PixelInfo.Size = new System.Drawing.Size(470, 30);
            this.panel_PixelInfo.TabIndex = 23;
            // 
            // label_PixelInfo
            // 
            this.label_PixelInfo.AutoEllipsis = true;
            this.label_PixelInfo.Location = new System.Drawing.Point(4, 5);
            this.label_PixelInfo.Name = "label_PixelInfo";
            this.label_PixelInfo.Size = new System.Drawing.Size(171, 20);
            this.label_PixelInfo.TabIndex = 0;
            this.label_PixelInfo.Text = "点数(虚拟屏按实点设置):";
            this.label_PixelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PixelRows
            // 
            this.label_PixelRows.AutoEllipsis = true;
            this.label_PixelRows.Location = new System.Drawing.Point(319, 10);
            this.label_PixelRows.Name = "label_PixelRows";
            this.label_PixelRows.Size = new System.Drawing.Size(33, 20);
            this.label_PixelRows.TabIndex = 4;
            this.label_PixelRows.Text = "行:";
            // 
            // numericUpDown_pixColsInMod
            // 
            this.numericUpDown_pixColsInMod.Location = new System.Drawing.Point(238, 6);
            this.numericUpDown_pixColsInMod.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDown_pixColsInMod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_pixColsInMod.Name = "numericUpDown_pixColsInMod";
            this.numericUpDown_pixColsInMod.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown_pixColsInMod.TabIndex = 3;
            this.numericUpDown_pixColsInMod.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label_PixelCols
            // 
            this.label_PixelCols.AutoEllipsis = true;
            this.label_PixelCols.Location = new System.Drawing.Point(200, 10);
            this.label_PixelCols.Name = "label_PixelCols";
            this.label_PixelCols.Size = new System.Drawing.Size(32, 20);
            this.label_PixelCols.TabIndex = 1;
            this.label_PixelCols.Text = "列:";
            // 
            // numericUpDown_pixRowsInMod
            // 
            this.numericUpDown_pixRowsInMod.Location = new System.Drawing.Point(359, 6);
            this.numericUpDown_pixRowsInMod.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDown_pixRowsInMod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_pixRowsInMod.Name = "numericUpDown_pixRowsInMod";
            this.numericUpDown_pixRowsInMod.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown_pixRowsInMod.TabIndex = 4;
            this.numericUpDown_pixRowsInMod.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // panel_CodeType
            // 
            this.panel_CodeType.Controls.Add(this.label_CodeType);
            this.panel_CodeType.Controls.Add(this.comboBox_Code);
            this.panel_CodeType.Location = new System.Drawing.Point(7, 115);
            this.panel_CodeType.Name = "panel_CodeType";
            this.panel_CodeType.Size = new System.Drawing.Size(470, 30);
            this.panel_CodeType.TabIndex = 51;
            // 
            // label_CodeType
            // 
            this.label_CodeType.AutoEllipsis = true;
            this.label_CodeType.Location = new System.Drawing.Point(5, 5);
            this.label_CodeType.Name = "label_CodeType";
            this.label_CodeType.Size = new System.Drawing.Size(88, 20);
            this.label_CodeType.TabIndex = 7;
            this.label_CodeType.Text = "行译码方式:";
            this.label_CodeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Code
            // 
            this.comboBox_Code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Code.FormattingEnabled = true;
            this.comboBox_Code.Items.AddRange(new object[] {
            "138译码",
            "无需译码(高选通)",
            "无需译码(低选通)"});
            this.comboBox_Code.Location = new System.Drawing.Point(207, 6);
            this.comboBox_Code.Name = "comboBox_Code";
            this.comboBox_Code.Size = new System.Drawing.Size(130, 20);
            this.comboBox_Code.TabIndex = 0;
            this.comboBox_Code.SelectedIndexChanged += new System.EventHandler(this.comboBox_Code_SelectedIndexChanged);
            // 
            // panel_ModuleType
            // 
            this.panel_ModuleType.Controls.Add(this.radioButton_normalModule);
            this.panel_ModuleType.Controls.Add(this.radioButton_abnormalModule);
            this.panel_ModuleType.Controls.Add(this.label_ModuleType);
            this.panel_ModuleType.Location = new System.Drawing.Point(7, 7);
            this.panel_ModuleType.Name = "panel_ModuleType";
            this.panel_ModuleType.Size = new System.Drawing.Size(470, 30);
            this.panel_ModuleType.TabIndex = 0;
            // 
            // radioButton_normalModule
            // 
            this.radioButton_normalModule.AutoEllipsis = true;
            this.radioButton_normalModule.Location = new System.Drawing.Point(203, 5);
            this.radioButton_normalModule.Name = "radioButton_normalModule";
            this.radioButton_normalModule.Size = new System.Drawing.Size(88, 20);
            this.radioButton_normalModule.TabIndex = 0;
            this.radioButton_normalModule.TabStop = true;
            this.radioButton_normalModule.Text = "常规灯板";
            this.radioButton_normalModule.UseVisualStyleBackColor = true;
            this.radioButton_normalModule.CheckedChanged += new System.EventHandler(this.radioButton_normalModule_CheckedChanged);
            // 
            // radioButton_abnormalModule
            // 
            this.radioButton_abnormalModule.AutoEllipsis = true;
            this.radioButton_abnormalModule.Location = new System.Drawing.Point(335, 5);
            this.radioButton_abnormalModule.Name = "radioButton_abnormalModule";
            this.radioButton_abnormalModule.Size = new System.Drawing.Size(95, 20);
            this.radioButton_abnormalModule.TabIndex = 1;
            this.radioButton_abnormalModule.TabStop = true;
            this.radioButton_abnormalModule.Text = "异型灯板";
            this.radioButton_abnormalModule.UseVisualStyleBackColor = true;
            // 
            // label_ModuleType
            // 
            this.label_ModuleType.AutoEllipsis = true;
            this.label_ModuleType.Location = new System.Drawing.Point(6, 5);
            this.label_ModuleType.Name = "label_ModuleType";
            this.label_ModuleType.Size = new System.Drawing.Size(106, 20);
            this.label_ModuleType.TabIndex = 20;
            this.label_ModuleType.Text = "灯板类型:";
            this.label_ModuleType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_driverNumPerColor
            // 
            this.panel_driverNumPerColor.Controls.Add(this.numericUpDown_driverNumPerColor);
            this.panel_driverNumPerColor.Controls.Add(this.label_driverNumPerColor);
            this.panel_driverNumPerColor.Location = new System.Drawing.Point(7, 43);
            this.panel_driverNumPerColor.Name = "panel_driverNumPerColor";
            this.panel_driverNumPerColor.Size = new System.Drawing.Size(470, 30);
            this.panel_driverNumPerColor.TabIndex = 22;
            // 
            // numericUpDown_driverNumPerColor
            // 
            this.numericUpDown_driverNumPerColor.Location = new System.Drawing.Point(207, 6);
            this.numericUpDown_driverNumPerColor.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_driverNumPerColor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_driverNumPerColor.Name = "numericUpDown_driverNumPerColor";
            this.numericUpDown_driverNumPerColor.Size = new System.Drawing.Size(130, 21);
            this.numericUpDown_driverNumPerColor.TabIndex = 2;
            this.numericUpDown_driverNumPerColor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_driverNumPerColor
            // 
            this.label_driverNumPerColor.AutoEllipsis = true;
            this.label_driverNumPerColor.Location = new System.Drawing.Point(4, 8);
            this.label_driverNumPerColor.Name = "label_driverNumPerColor";
            this.label_driverNumPerColor.Size = new System.Drawing.Size(171, 20);
            this.label_driverNumPerColor.TabIndex = 21;
            this.label_driverNumPerColor.Text = "一组数据一种颜色驱动芯片数:";
            // 
            // tableLayoutPanel_ModuleInfo
            // 
            this.tableLayoutPanel_ModuleInfo.AutoSize = true;
            this.tableLayoutPanel_ModuleInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_ModuleInfo.ColumnCount = 3;
            this.tableLayoutPanel_ModuleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_ModuleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_ModuleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_ModuleInfo.Location = new System.Drawing.Point(3, 15);
            this.tableLayoutPanel_ModuleInfo.Name = "tableLayoutPanel_ModuleInfo";
            this.tableLayoutPanel_ModuleInfo.RowCount = 5;
            this.tableLayoutPanel_ModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ModuleInfo.Size = new System.Drawing.Size(0, 0);
            this.tableLayoutPanel_ModuleInfo.TabIndex = 25;
            // 
            // groupBox_ScrDriveInfo
            // 
            this.groupBox_ScrDriveInfo.Controls.Add(this.comboBox_scrDriveInfo);
            this.groupBox_ScrDriveInfo.Controls.Add(this.comboBox_OEPolarity);
            this.groupBox_ScrDriveInfo.Controls.Add(this.label1);
            this.groupBox_ScrDriveInfo.Controls.Add(this.label_scrDriveInfo);
            this.flowLayoutPanel1.SetFlowBreak(this.groupBox_ScrDriveInfo, true);
            this.groupBox_ScrDriveInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox_ScrDriveInfo.Location = new System.Drawing.Point(3, 3);
            this.groupBox_ScrDriveInfo.Name = "groupBox_ScrDriveInfo";
            this.groupBox_ScrDriveInfo.Size = new System.Drawing.Size(490, 67);
            this.groupBox_ScrDriveInfo.TabIndex = 0;
            this.groupBox_ScrDriveInfo.TabStop = false;
            this.groupBox_ScrDriveInfo.Text = "数据类型";
            // 
            // comboBox_scrDriveInfo
            // 
            this.comboBox_scrDriveInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_scrDriveInfo.FormattingEnabled = true;
            this.comboBox_scrDriveInfo.Items.AddRange(new object[] {
            "138译码",
            "无需译码(高选通)",
            "无需译码(低选通)"});
            this.comboBox_scrDriveInfo.Location = new System.Drawing.Point(132, 16);
            this.comboBox_scrDriveInfo.Name = "comboBox_scrDriveInfo";
            this.comboBox_scrDriveInfo.Size = new System.Drawing.Size(339, 20);
            this.comboBox_scrDriveInfo.TabIndex = 0;
            this.comboBox_scrDriveInfo.SelectedIndexChanged += new System.EventHandler(this.comboBox_scrDriveInfo_SelectedIndexChanged);
            // 
            // comboBox_OEPolarity
            // 
            this.comboBox_OEPolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OEPolarity.FormattingEnabled = true;
            this.comboBox_OEPolarity.Items.AddRange(new object[] {
            "138译码",
            "无需译码(高选通)",
            "无需译码(低选通)"});
            this.comboBox_OEPolarity.Location = new System.Drawing.Point(132, 39);
            this.comboBox_OEPolarity.Name = "comboBox_OEPolarity";
            this.comboBox_OEPolarity.Size = new System.Drawing.Size(339, 20);
            this.comboBox_OEPolarity.TabIndex = 2;
            this.comboBox_OEPolarity.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(8, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 20);
            this.label1.TabIndex = 48;
            this.label1.Text = "OE极性:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Visible = false;
            // 
            // label_scrDriveInfo
            // 
            this.label_scrDriveInfo.AutoEllipsis = true;
            this.label_scrDriveInfo.Location = new System.Drawing.Point(8, 17);
            this.label_scrDriveInfo.Name = "label_scrDriveInfo";
            this.label_scrDriveInfo.Size = new System.Drawing.Size(96, 20);
            this.label_scrDriveInfo.TabIndex = 50;
            this.label_scrDriveInfo.Text = "数据类型:";
            this.label_scrDriveInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_scanBdWorkMode
            // 
            this.groupBox_scanBdWorkMode.Controls.Add(this.panel_hctrl_polarity);
            this.groupBox_scanBdWorkMode.Controls.Add(this.panel_dataGroupOutput);
            this.flowLayoutPanel1.SetFlowBreak(this.groupBox_scanBdWorkMode, true);
            this.groupBox_scanBdWorkMode.Location = new System.Drawing.Point(3, 254);
            this.groupBox_scanBdWorkMode.Name = "groupBox_scanBdWorkMode";
            this.groupBox_scanBdWorkMode.Size = new System.Drawing.Size(490, 86);
            this.groupBox_scanBdWorkMode.TabIndex = 5;
            this.groupBox_scanBdWorkMode.TabStop = false;
            this.groupBox_scanBdWorkMode.Text = "接收卡工作模式";
            // 
            // panel_hctrl_polarity
            // 
            this.panel_hctrl_polarity.Controls.Add(this.label_hctrl_polarity);
            this.panel_hctrl_polarity.Controls.Add(this.rb_hctrl_low);
            this.panel_hctrl_polarity.Controls.Add(this.rb_hctrl_hight);
            this.panel_hctrl_polarity.Location = new System.Drawing.Point(2, 51);
            this.panel_hctrl_polarity.Name = "panel_hctrl_polarity";
            this.panel_hctrl_polarity.Size = new System.Drawing.Size(484, 31);
            this.panel_hctrl_polarity.TabIndex = 252;
            // 
            // label_hctrl_polarity
            // 
            this.label_hctrl_polarity.AutoEllipsis = true;
            this.label_hctrl_polarity.Location = new System.Drawing.Point(4, 7);
            this.label_hctrl_polarity.Name = "label_hctrl_polarity";
            this.label_hctrl_polarity.Size = new System.Drawing.Size(126, 18);
            this.label_hctrl_polarity.TabIndex = 33;
            this.label_hctrl_polarity.Text = "余辉控制信号极性：";
            this.label_hctrl_polarity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb_hctrl_low
            // 
            this.rb_hctrl_low.AutoEllipsis = true;
            this.rb_hctrl_low.Location = new System.Drawing.Point(285, 3);
            this.rb_hctrl_low.Name = "rb_hctrl_low";
            this.rb_hctrl_low.Size = new System.Drawing.Size(75, 26);
            this.rb_hctrl_low.TabIndex = 36;
            this.rb_hctrl_low.Text = "低";
            // 
            // rb_hctrl_hight
            // 
            this.rb_hctrl_hight.AutoEllipsis = true;
            this.rb_hctrl_hight.Checked = true;
            this.rb_hctrl_hight.Location = new System.Drawing.Point(189, 5);
            this.rb_hctrl_hight.Name = "rb_hctrl_hight";
            this.rb_hctrl_hight.Size = new System.Drawing.Size(67, 22);
            this.rb_hctrl_hight.TabIndex = 35;
            this.rb_hctrl_hight.TabStop = true;
            this.rb_hctrl_hight.Text = "高";
            // 
            // panel_dataGroupOutput
            // 
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_28Group);
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_24Group);
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_20Group);
            this.panel_dataGroupOutput.Controls.Add(this.label_dataGroupOutput);
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_normal);
            this.panel_dataGroupOutput.Location = new System.Drawing.Point(2, 20);
            this.panel_dataGroupOutput.Name = "panel_dataGroupOutput";
            this.panel_dataGroupOutput.Size = new System.Drawing.Size(485, 27);
            this.panel_dataGroupOutput.TabIndex = 32;
            // 
            // rb_dataOutput_28Group
            // 
            this.rb_dataOutput_28Group.AutoEllipsis = true;
            this.rb_dataOutput_28Group.Location = new System.Drawing.Point(394, 5);
            this.rb_dataOutput_28Group.Name = "rb_dataOutput_28Group";
            this.rb_dataOutput_28Group.Size = new System.Drawing.Size(83, 20);
            this.rb_dataOutput_28Group.TabIndex = 36;
            this.rb_dataOutput_28Group.Text = "28组";
            this.rb_dataOutput_28Group.UseVisualStyleBackColor = true;
            // 
            // rb_dataOutput_24Group
            // 
            this.rb_dataOutput_24Group.AutoEllipsis = true;
            this.rb_dataOutput_24Group.Location = new System.Drawing.Point(287, 5);
            this.rb_dataOutput_24Group.Name = "rb_dataOutput_24Group";
            this.rb_dataOutput_24Group.Size = new System.Drawing.Size(101, 20);
            this.rb_dataOutput_24Group.TabIndex = 35;
            this.rb_dataOutput_24Group.Text = "24组";
            this.rb_dataOutput_24Group.UseVisualStyleBackColor = true;
            // 
            // rb_dataOutput_20Group
            // 
            this.rb_dataOutput_20Group.AutoEllipsis = true;
            this.rb_dataOutput_20Group.Location = new System.Drawing.Point(188, 5);
            this.rb_dataOutput_20Group.Name = "rb_dataOutput_20Group";
            this.rb_dataOutput_20Group.Size = new System.Drawing.Size(90, 20);
            this.rb_dataOutput_20Group.TabIndex = 34;
            this.rb_dataOutput_20Group.Text = "20组";
            this.rb_dataOutput_20Group.UseVisualStyleBackColor = true;
            // 
            // label_dataGroupOutput
            // 
            this.label_dataGroupOutput.AutoEllipsis = true;
            this.label_dataGroupOutput.Location = new System.Drawing.Point(4, 5);
            this.label_dataGroupOutput.Name = "label_dataGroupOutput";
            this.label_dataGroupOutput.Size = new System.Drawing.Size(92, 20);
            this.label_dataGroupOutput.TabIndex = 33;
            this.label_dataGroupOutput.Text = "HUB模式：";
            this.label_dataGroupOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb_dataOutput_normal
            // 
            this.rb_dataOutput_normal.AutoEllipsis = true;
            this.rb_dataOutput_normal.Checked = true;
            this.rb_dataOutput_normal.Location = new System.Drawing.Point(105, 5);
            this.rb_dataOutput_normal.Name = "rb_dataOutput_normal";
            this.rb_dataOutput_normal.Size = new System.Drawing.Size(84, 20);
            this.rb_dataOutput_normal.TabIndex = 32;
            this.rb_dataOutput_normal.TabStop = true;
            this.rb_dataOutput_normal.Text = "常规";
            this.rb_dataOutput_normal.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.groupBox_ScrDriveInfo);
            this.flowLayoutPanel1.Controls.Add(this.groupBox_ModuleInfo);
            this.flowLayoutPanel1.Controls.Add(this.groupBox_scanBdWorkMode);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(499, 350);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // UC_MBI5850AutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.flowLayoutPanel1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_MBI5850AutoSetStepHome";
            this.Size = new System.Drawing.Size(503, 357);
            this.Load += new System.EventHandler(this.UC_AutoSetStepHomeOld_Load);
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.groupBox_ModuleInfo.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel_PixelInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            this.panel_CodeType.ResumeLayout(false);
            this.panel_ModuleType.ResumeLayout(false);
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.groupBox_ScrDriveInfo.ResumeLayout(false);
            this.groupBox_scanBdWorkMode.ResumeLayout(false);
            this.panel_hctrl_polarity.ResumeLayout(false);
            this.panel_dataGroupOutput.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
