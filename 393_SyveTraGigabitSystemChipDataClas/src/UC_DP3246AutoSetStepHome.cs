/*
 * A WinForms user control, exported through MEF as a UC_AutoSetStepHomeBase, that collects module
 * settings for the NationStarDP3246 auto-setup step: the data type, whether the module is normal
 * or abnormal, pixel rows and columns, decode type, HUB output mode and afterglow signal polarity.
 * The constructor builds a default ModuleAutoSetParam, and the Load handler fills the two combo
 * boxes and sets the controls from ScanBoardProp, so the caller must assign ScanBoardProp before
 * the control loads. UpdateScanBoardProperty fetches the chip factory first and then reads every
 * control into a ChipCommonData.AutoSetParam, which the factory writes into the scan board
 * property by reference. UpdateLanguage reloads the two language tables that the label, message
 * and list-name lookups use, each falling back to a built-in Chinese string or the enum name.
 */
using System ;
using System.Collections ;
using System.ComponentModel ;
using System.Drawing ;
using System.Windows.Forms ;
using System.ComponentModel.Composition ;

using SyveTra.GigabitSystem.Common ;
using SyveTra.GigabitSystem.UI ;
using SyveTra.GigabitSystem.UI.NewChip ;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface ;
using SyveTra.GigabitSystem.ChipMaker ;
using Nova.Windows.Forms;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public partial class UC_DP3246AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        #region 成员变量
        /// <summary>
        /// Holds ComboBoxDataSet items whose Name is displayed and whose Data is the DecodeType,
        /// bound to comboBox_Code; UpdateLanguage renames these items in place.
        /// </summary>
        private BindingSource _codeTypeBs = new BindingSource() ;        //译码方式
        /// <summary>
        /// Holds the eight ModuleDriveTypeInfo entries built in InitParameters and bound to
        /// comboBox_scrDriveInfo.
        /// </summary>
        private BindingSource _moduleDataTypeBs = new BindingSource() ;  //数据类型

        /// <summary>
        /// Filled by UpdateLanguage from the "Form_LEDScreenConfig_String" section and used for
        /// labels, error messages and data type names; each lookup that fails falls back to a
        /// literal string.
        /// </summary>
        private Hashtable _hsLangTable = null ;                         // 多语言    
        /// <summary>
        /// Filled from the "ProtocolEnum_Interface" section and read only by CodeTypeToString to
        /// name decode types.
        /// </summary>
        private Hashtable _hsProtocalTable = null;                      // 多语言

        /// <summary>
        /// Stays null until UpdateScanBoardProperty runs, so ResetMinOE and
        /// FillScanBdPropDefaultContent depend on that call having happened first.
        /// </summary>
        private IChipAutoSetFactory _chipAutoSetFactory = null ;        // 芯片自动配置功能类
        /// <summary>
        /// Fixed for this control, since nothing in this class assigns it after initialisation.
        /// </summary>
        private ChipType _selectChipType = ChipType.NationStarDP3246 ;   // 芯片类型

        /// <summary>
        /// Created in the constructor; the radio handler, FillScanBdPropDefaultContent and the Get
        /// helpers write flags and sizes into it.
        /// </summary>
        private ModuleAutoSetParam _moduleAutoSetParam = null ;     // 模组自动设置参数
        /// <summary>
        /// Supplied by the caller; InitParameters reads it on Load, and the factory call in
        /// FillScanBdPropDefaultContent fills it by reference.
        /// </summary>
        private ScanBoardProperty _scanBoardProp = null ;

        public override ChipType SelectChipType { get { return _selectChipType ; } }
        public override byte ChipLibVersion { get { return 0 ; } }
        public override ModuleAutoSetParam ModuleAutoSetParam
        {
            // The getter hands out the result of GetClone() while the setter stores the given
            // object itself, so later control events keep writing into the object that was set.
            get { return _moduleAutoSetParam.GetClone(); }
            set { _moduleAutoSetParam = value; }
        }
        public override ScanBoardProperty ScanBoardProp
        {
            get { return _scanBoardProp; }
            set { _scanBoardProp = value; }
        }
        #endregion

        /// <summary>
        /// Disposed by the designer part's Dispose when not null; nothing in this file assigns it.
        /// </summary>
        private IContainer components = null;
        #region 构造函数
        /// <summary>
        /// InitModuleAutoSetParam must run before Load, because InitParameters checks
        /// radioButton_normalModule and the CheckedChanged handler that this fires writes into
        /// _moduleAutoSetParam.
        /// </summary>
        public UC_DP3246AutoSetStepHome()
        {
            InitializeComponent();
            InitModuleAutoSetParam() ;
        }
        /// <summary>
        /// Reads _scanBoardProp.StandardLedModuleProp, so ScanBoardProp has to be set by the time
        /// the control is first shown.
        /// </summary>
        private void UC_DP3246AutoSetStepHome_Load(object sender, EventArgs e)
        {
            InitParameters() ;
        }
        #endregion

        #region 事件处理函数
        /// <summary>
        /// Wired only to the normal button, but because both module buttons sit in
        /// groupBox_ModuleInfo, checking either one changes the normal button's state and runs
        /// this; for example, clicking abnormal unchecks normal, the handler then finds abnormal
        /// checked, clears IsNornalModule and shows the driver count panel.
        /// </summary>
        private void radioButton_normalModule_CheckedChanged(object sender, EventArgs e)
        {
            bool visibleflag = false ;
            if (radioButton_abnormalModule.Checked)
            {
                _moduleAutoSetParam.IsNornalModule = false ;
                visibleflag = true;
            }
            else
            {
                // Reached when abnormal is not checked; this forces the normal button on so one of
                // the two is always selected, and setting it when it is already checked raises no
                // further event.
                radioButton_normalModule.Checked = true;
                _moduleAutoSetParam.IsNornalModule = true;
                visibleflag = false;
            }
            SetControlLocation(visibleflag) ;
        }

        /// <summary>
        /// Shows or hides the driver count panel and moves the pixel panel below it; with the
        /// driver panel at Y 53, the pixel panel moves to Y 93 when shown and to Y 73 when hidden,
        /// instead of its designer position of 96.
        /// </summary>
        private void SetControlLocation(bool visibleflag)
        {
            string driverNumPerColor = "一组数据一种颜色驱动芯片数:";
            if (visibleflag)
            {
                panel_driverNumPerColor.Visible = true ;
                // Same label choice as comboBox_scrDriveInfo_SelectedIndexChanged: a Serial_1A1B1C
                // data type on an abnormal module uses the "driverNumPerColor" key, every other
                // case the "OnedriverNumPerColor" key.
                if (comboBox_scrDriveInfo.SelectedIndex != -1)
                {
                    ModuleDriveTypeInfo item = (ModuleDriveTypeInfo)comboBox_scrDriveInfo.SelectedItem;
                    if (item.ScrDriveType == ScreenDriveType.Serial_1A1B1C && radioButton_abnormalModule.Checked)
                    {
                        if (!CustomTransform.GetLanguageString("driverNumPerColor", _hsLangTable, out driverNumPerColor))
                        {
                            driverNumPerColor = "单组数据驱动芯片数:";
                        }
                    }
                    else
                    {
                        if (!CustomTransform.GetLanguageString("OnedriverNumPerColor", _hsLangTable, out driverNumPerColor))
                        {
                            driverNumPerColor = "一组数据一种颜色驱动芯片数:";
                        }
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("OnedriverNumPerColor", _hsLangTable, out driverNumPerColor))
                    {
                        driverNumPerColor = "一组数据一种颜色驱动芯片数:";
                    }
                }
                label_driverNumPerColor.Text = driverNumPerColor;
                panel_PixelInfo.Location = new Point(panel_PixelInfo.Location.X, panel_driverNumPerColor.Location.Y + 40) ;
            }
            else
            {
                panel_driverNumPerColor.Visible = false ;
                panel_PixelInfo.Location = new Point(panel_PixelInfo.Location.X, panel_driverNumPerColor.Location.Y + 20) ;
            }
        }

        /// <summary>
        /// Keeps the driver count label in step with the chosen data type without touching
        /// visibility or layout; when nothing is selected the label is left unchanged.
        /// </summary>
        private void comboBox_scrDriveInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string driverNumPerColor = "一组数据一种颜色驱动芯片数:";
            if (comboBox_scrDriveInfo.SelectedIndex != -1)
            {
                ModuleDriveTypeInfo item = (ModuleDriveTypeInfo)comboBox_scrDriveInfo.SelectedItem;
                if (item.ScrDriveType == ScreenDriveType.Serial_1A1B1C && radioButton_abnormalModule.Checked)
                {
                    if (!CustomTransform.GetLanguageString("driverNumPerColor", _hsLangTable, out driverNumPerColor))
                    {
                        driverNumPerColor = "单组数据驱动芯片数:";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("OnedriverNumPerColor", _hsLangTable, out driverNumPerColor))
                    {
                        driverNumPerColor = "一组数据一种颜色驱动芯片数:";
                    }
                }
                label_driverNumPerColor.Text = driverNumPerColor;
            }
        }

        /// <summary>
        /// Shows the repeat checkbox for decode types 3 to 6, the same set for which
        /// GetSerialRepeatTimes honours it.
        /// </summary>
        private void comboBox_Code_SelectedIndexChanged(object sender, EventArgs e)
        {
            DecodeType decodeType = GetDecodeType();
            if (decodeType == DecodeType.DecodeType3 || decodeType == DecodeType.DecodeType4 ||
                decodeType == DecodeType.DecodeType5 || decodeType == DecodeType.DecodeType6)
            {
                checkBox_repeatTiems.Visible = true;
            }
            else
            {
                checkBox_repeatTiems.Visible = false;
            }
        }
        #endregion

        #region 实现UC_AutoSetStepBase的函数
        /// <summary>
        /// Takes the minimum OE value from the factory and always reports success; it needs
        /// UpdateScanBoardProperty to have set _chipAutoSetFactory.
        /// </summary>
        public override bool ResetMinOE(ref int minOE)
        {
            minOE = _chipAutoSetFactory.GetScannerPropertyAccessorMinOE;
            return true;
        }

        public override bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            //刷新多语言
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "Form_LEDScreenConfig_String", out _hsLangTable);

            //刷新多语言
            MultiLanguageUtils.ReadLanguageResource(proxyLangFileName, "ProtocolEnum_Interface", out _hsProtocalTable);

            // Applies translated text to this control's child controls, looked up under this.Name.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(lanFileName, this.Name, this);

            // Only the decode type entries are renamed here; the data type entries keep the names
            // they got in InitParameters.
            for (int i = 0; i < _codeTypeBs.Count; i++)
            {
                ComboBoxDataSet item = (ComboBoxDataSet)_codeTypeBs[i];
                item.Name = CodeTypeToString((DecodeType)item.Data);
            }
            // ResetBindings(false) makes comboBox_Code redraw the new names while telling the
            // binding that the item structure itself is unchanged.
            _codeTypeBs.ResetBindings(false);
            return true;
        }

        public override bool UpdateScanBoardProperty()
        {
            // The factory must be fetched before FillScanBdPropDefaultContent, which calls it.
            _chipAutoSetFactory = ChipDataMaker.GetChipAutoSetFactoryBase(SelectChipType) ;
            _moduleAutoSetParam.SmartSetRunType = SmartSetRunMode.LedModuleConfig ;
            
            FillScanBdPropDefaultContent() ;

            return true ;
        }
        
        /// <summary>
        /// Requires a decode type to be selected and pixel rows and columns of at most 255; on the
        /// first failure it shows an error box owned by ParentForm and returns false.
        /// </summary>
        public override bool CheckParamtersValid()
        {
            string infostring = "";
            if (this.comboBox_Code.SelectedIndex == -1)
            {
                if (!CustomTransform.GetLanguageString("ChooseDecodeType", _hsLangTable, out infostring))
                {
                    infostring = "请选择译码方式!";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostring, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false ;
            }
            else if (this.numericUpDown_pixRowsInMod.Value > 255 || (this.numericUpDown_pixColsInMod.Value > 255))
            {
                if (!CustomTransform.GetLanguageString("ModColRowOverLimit", _hsLangTable, out infostring))
                {
                    infostring = "模块的像素行或列不能超过255!";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infostring, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }
            return true ;
        }
        #endregion

        /// <summary>
        /// Turns the current control values into a ChipCommonData.AutoSetParam, hands it to the
        /// factory to fill _scanBoardProp, then derives the control area from the filled property.
        /// </summary>
        private void FillScanBdPropDefaultContent()
        {
            // Only an abnormal module takes the driver count from the control; a normal module
            // keeps the value already in _moduleAutoSetParam, which the constructor sets to 1.
            if (!_moduleAutoSetParam.IsNornalModule)
            {
                _moduleAutoSetParam.DriverNumPerColor = (byte)numericUpDown_driverNumPerColor.Value ;
            }

            ScreenDriveType scrDriveType ;
            byte serialColorNum, serialDotsNumPerColor ;

            GetModuleDriveType(out scrDriveType, out serialColorNum, out serialDotsNumPerColor) ;

            // GetScanMode, GetDataGroupType and GetOEpolarity also set NeedDiscernItem flags, so
            // calling them has side effects on _moduleAutoSetParam.
            ScanType scanType = GetScanMode();
            // The polarity is decided from the DriverChipType already in ScanBoardProp, because
            // this runs before the factory fills the property below.
            OEPolarityType OEpolarityType = GetOEpolarity();
            DecodeType decodeType = GetDecodeType();
            byte repeatTimes = GetSerialRepeatTimes(decodeType);

            // The scanner load is fixed at one column and one row here.
            int scannerLoadColumn = 1;
            int scannerLoadRow = 1;


            ChipCommonData.AutoSetParam setPanram = new ChipCommonData.AutoSetParam()
            {
                ScrDriveType = scrDriveType,
                SerialColorNum = serialColorNum,
                SerialDotsNumPerColor = serialDotsNumPerColor,
                ScanType = scanType,
                OEPolarityType = OEpolarityType,
                DecodeType = decodeType,
                EnterRepeatTimes = repeatTimes,
                DataGroup = GetDataGroupType(),
                ScannerLoadColumn = scannerLoadColumn,
                ScannerLoadRow = scannerLoadRow,
                ModCascadeType = GetModConnectType(),
                DataGroupOutPutType = GetDataGroupOutputMode(),
                IsGhostSignalNegation = IsHCtrlNegation(),
                PixColsInMod = (byte)numericUpDown_pixColsInMod.Value,
                PixRowsInMod = (byte)numericUpDown_pixRowsInMod.Value
            };

            // Passed by reference, so the factory may replace _scanBoardProp, and the lines below
            // read the filled property through ScanBoardProp.
            _chipAutoSetFactory.FillScanBdPropDefaultContent(setPanram, ref _scanBoardProp);

            //设置模组的宽度和高度，按照像素来
            _moduleAutoSetParam.TempParaData.ControlWidth = ScanBoardProp.StandardLedModuleProp.ModulePixelCols * ScanBoardProp.ModuleCols;
            // Width and height are counted in pixels, for example 64 pixel columns per module
            // times 2 module columns gives a ControlWidth of 128.
            _moduleAutoSetParam.TempParaData.ControlHeight = ScanBoardProp.StandardLedModuleProp.ModulePixelRows * ScanBoardProp.ModuleRows;

            // Only the upper nibble of the Group1 channel enable byte is compared, so 0x53 & 0xf0
            // gives 0x50 and matches; with a driver count of 3 the ShiftUnitNum then becomes 48.
            if ((ScanBoardProp.StandardLedModuleProp.ChannelEnableData[(int)DataGroup.Group1] & 0xf0) == 0x50)//65通道，转到1ABC时，移位数目需要改变
            {
                ScanBoardProp.ShiftUnitNum = (int)numericUpDown_driverNumPerColor.Value * 16;
            }
        }

        /// <summary>
        /// Marks the data group as one to be discerned and reports Group1 as the starting value.
        /// </summary>
        private byte GetDataGroupType()
        {
            _moduleAutoSetParam.NeedDiscernItem.bDataGroup = true;
            return (byte)DataGroup.Group1;
        }

        /// <summary>
        /// Module cascade direction is fixed to left-right.
        /// </summary>
        private ModuleCascadeDiretion GetModConnectType()
        {
            return ModuleCascadeDiretion.LeftRight;
        }

        /// <summary>
        /// Marks the scan mode as one to be discerned and starts from Scan32.
        /// </summary>
        private ScanType GetScanMode()
        {
            _moduleAutoSetParam.NeedDiscernItem.bScanMode = true;
            return ScanType.Scan32;
        }

        /// <summary>
        /// A non-PWM driver chip gets ActiveNull with polarity discernment turned on; a PWM chip
        /// gets ActiveLow with it turned off, so the first assignment is always overwritten.
        /// </summary>
        private OEPolarityType GetOEpolarity()
        {
            _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = false ;
            if (!ChipInherentProperty.IsPWMChip(ScanBoardProp.StandardLedModuleProp.DriverChipType))
            {
                _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = true ;
                return OEPolarityType.ActiveNull ;
            }
            else
            {
                _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = false ;
                return OEPolarityType.ActiveLow ;
            }
        }

        /// <summary>
        /// SelectedValue is the Data member of the selected ComboBoxDataSet; with no selection this
        /// falls back to DecodeType1.
        /// </summary>
        private DecodeType GetDecodeType()
        {
            if (comboBox_Code.SelectedIndex != -1)
            {
                return (DecodeType)comboBox_Code.SelectedValue;
            }
            else
            {
                return DecodeType.DecodeType1;
            }           
        }

        /// <summary>
        /// With no data type selected the outputs are Parallel with zero colour and dot counts, the
        /// same values the parallel list entry carries.
        /// </summary>
        private void GetModuleDriveType(out ScreenDriveType scrDriveType, out byte serialColorNum, out byte serialDotsNumPerColor)
        {
            scrDriveType = ScreenDriveType.Parallel ;
            serialColorNum = 0 ;
            serialDotsNumPerColor = 0 ;
            if (comboBox_scrDriveInfo.SelectedIndex != -1)
            {
                ModuleDriveTypeInfo data = (ModuleDriveTypeInfo)comboBox_scrDriveInfo.SelectedItem;
                scrDriveType = data.ScrDriveType ;
                serialColorNum = data.SerialColorNum ;
                serialDotsNumPerColor = data.SerialDotsNumPerColor ;
            }
        }

        /// <summary>
        /// Returns 2 only when the decode type is 3, 4, 5 or 6 and the repeat box is checked; every
        /// other case gives 1.
        /// </summary>
        private byte GetSerialRepeatTimes(DecodeType decodeType)
        {
            if (decodeType == DecodeType.DecodeType3 || decodeType == DecodeType.DecodeType4 ||
                decodeType == DecodeType.DecodeType5 || decodeType == DecodeType.DecodeType6)
            {
                if (checkBox_repeatTiems.Checked)
                {
                    return 2;
                }
            }
            return 1;
        }

        /// <summary>
        /// Starts at 25; for a serial decode it takes the library value for the scan type and
        /// repeat count but never less than 25, so 18 becomes 25 and 40 stays 40.
        /// </summary>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            int defaultBlankTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                defaultBlankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                defaultBlankTime = Math.Max(defaultBlankTime, 25);
            }
            return defaultBlankTime;
        }

        /// <summary>
        /// Maps the four HUB radio buttons to an output mode, giving Normal when none of them is
        /// checked.
        /// </summary>
        private DataGroupOutPutMode GetDataGroupOutputMode()
        {
            DataGroupOutPutMode outputMode = DataGroupOutPutMode.Normal;
            if (this.rb_dataOutput_normal.Checked)
            {
                outputMode = DataGroupOutPutMode.Normal;
            }
            else if (this.rb_dataOutput_20Group.Checked)
            {
                outputMode = DataGroupOutPutMode.Group20;
            }
            else if (this.rb_dataOutput_24Group.Checked)
            {
                outputMode = DataGroupOutPutMode.Group24;
            }
            else if (this.rb_dataOutput_28Group.Checked)
            {
                outputMode = DataGroupOutPutMode.Group28;
            }
            return outputMode;
        }

        /// <summary>
        /// The low button means the afterglow signal is negated; high means it is not.
        /// </summary>
        private bool IsHCtrlNegation()
        {
            return this.rb_hctrl_low.Checked;
        }        

        #region 初始化 基础变量
        /// <summary>
        /// 初始化界面参数
        /// </summary>
        private void InitParameters()
        {
            // Checking the normal button runs its CheckedChanged handler, which sets
            // IsNornalModule and hides the driver count panel before the lists are filled.
            radioButton_normalModule.Checked = true;

            // Builds one parallel entry and seven serial ones, three colours with 1, 8, 12 or 16
            // dots and four colours with 1, 8 or 16 dots, which are exactly the cases
            // ModuleDataTypeToString names.
            _moduleDataTypeBs.Clear() ;
            ModuleDriveTypeInfo item = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Parallel, 0, 0),
                ScreenDriveType.Parallel, 0, 0) ;
            _moduleDataTypeBs.Add(item) ;
            item = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial_1A1B1C, 3, 1), ScreenDriveType.Serial_1A1B1C, 3, 1);
            _moduleDataTypeBs.Add(item);
            item = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial_1A1B1C, 3, 8), ScreenDriveType.Serial_1A1B1C, 3, 8);
            _moduleDataTypeBs.Add(item);
            item = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial_1A1B1C, 3, 12), ScreenDriveType.Serial_1A1B1C, 3, 12);
            _moduleDataTypeBs.Add(item);
            item = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial_1A1B1C, 3, 16), ScreenDriveType.Serial_1A1B1C, 3, 16);
            _moduleDataTypeBs.Add(item);
            item = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial_1A1B1C, 4, 1), ScreenDriveType.Serial_1A1B1C, 4, 1);
            _moduleDataTypeBs.Add(item);
            item = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial_1A1B1C, 4, 8), ScreenDriveType.Serial_1A1B1C, 4, 8);
            _moduleDataTypeBs.Add(item);
            item = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial_1A1B1C, 4, 16), ScreenDriveType.Serial_1A1B1C, 4, 16);
            _moduleDataTypeBs.Add(item);


            comboBox_scrDriveInfo.DisplayMember = "DisplayName";
            // DisplayMember is set before binding, so the list shows DisplayName as soon as the
            // data source is attached.
            comboBox_scrDriveInfo.DataSource = _moduleDataTypeBs;
            // A parallel property is matched with zero colour and dot counts, as the parallel list
            // entry was built with them.
            if (_scanBoardProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Parallel)
            {
                SetScreenDriveType(_scanBoardProp.StandardLedModuleProp.ScreenDriveType, 0, 0);
            }
            else
            {
                SetScreenDriveType( _scanBoardProp.StandardLedModuleProp.ScreenDriveType,
                                    _scanBoardProp.StandardLedModuleProp.SerialColorNum,
                                    _scanBoardProp.StandardLedModuleProp.SerialDotsNumPerColor);
            }

            // Loads the module's pixel columns and rows into the two size controls; the
            // valueChanged result is not used.
            SetModuleSizeControl(_scanBoardProp.StandardLedModuleProp.ModulePixelCols, _scanBoardProp.StandardLedModuleProp.ModulePixelRows);

            // Lists every DecodeType except InvalidDecode and DecodeType4, so DecodeType4 cannot
            // be chosen from this list.
            _codeTypeBs.Clear();
            foreach(DecodeType type in Enum.GetValues(typeof(DecodeType)))
            {
                if ((int)type != (int)DecodeType.InvalidDecode)
                {
                    if ((int)type == (int)DecodeType.DecodeType4)
                    {
                        continue;
                    }
                    ComboBoxDataSet item1 = new ComboBoxDataSet(CodeTypeToString(type),type) ;
                    _codeTypeBs.Add(item1) ;
                }
            }
            comboBox_Code.DisplayMember = "Name";
            comboBox_Code.ValueMember = "Data";
            comboBox_Code.DataSource = _codeTypeBs;
            // The hardware-to-real decode conversion is run on the Clone() result rather than on
            // StandardLedModuleProp itself, and only its DecType is used.
            LEDModuleProperty moduleProp = (LEDModuleProperty)_scanBoardProp.StandardLedModuleProp.Clone() ;
            CustomTransform.HWDecodeTypeToRealDecodeType(ref moduleProp) ;
            SetDecodeControl(moduleProp.DecType);

            // Any repeat count other than 1, such as 2 or 0, leaves the repeat box checked.
            if (_scanBoardProp.SerialDecodeRepeatTimes == 1)
            {
                checkBox_repeatTiems.Checked = false;
            }
            else
            {
                checkBox_repeatTiems.Checked = true;
            }
            // HUB output mode and afterglow polarity start at Normal and high whatever the scan
            // board property holds.
            SetDataGroupOutputMode(DataGroupOutPutMode.Normal);

            SetHCtrlHighLowMode(false);
        }
        /// <summary>
        /// 设置数据类型控件选择项
        /// </summary>
        /// <param name="scrDriveType">数据类型</param>
        /// <param name="serialColorNum">串行通道数</param>
        /// <param name="serialDotsNumPerColor">串行点数</param>
        private void SetScreenDriveType(ScreenDriveType scrDriveType, byte serialColorNum, byte serialDotsNumPerColor)
        {
            // ComboBox looks the item up with Equals, so whether this new object with an empty
            // name selects a listed entry depends on how ModuleDriveTypeInfo defines equality.
            ModuleDriveTypeInfo item = new ModuleDriveTypeInfo("", scrDriveType, serialColorNum, serialDotsNumPerColor) ;
            comboBox_scrDriveInfo.SelectedItem = item;
        }
        /// <summary>
        /// 设置模组尺寸控件的数值
        /// </summary>
        /// <param name="width">模块宽</param>
        /// <param name="height">模块高</param>
        private void SetModuleSizeControl(int width, int height)
        {
            bool valueChanged = false;
            ControlRestrict.SetControlValue(this.numericUpDown_pixColsInMod, width, out valueChanged);
            ControlRestrict.SetControlValue(this.numericUpDown_pixRowsInMod, height, out valueChanged);
        }
        /// <summary>
        /// 设置译码方式控件的选中项
        /// </summary>
        /// <param name="type">译码方式</param>
        private void SetDecodeControl(DecodeType type)
        {
            // Matched against the Data value of each entry; a type not in the list, such as
            // DecodeType4, selects nothing.
            comboBox_Code.SelectedValue = type;
        }
        /// <summary>
        /// 设置模组类型控件的选中项
        /// </summary>
        /// <param name="isNormalModule">模块类型</param>
        private void SetModuleTypeControl(bool isNormalModule)
        {
            // Checking abnormal unchecks the normal button and so also runs
            // radioButton_normalModule_CheckedChanged, which writes the same flag and adjusts the
            // layout.
            if (!isNormalModule)
            {
                this.radioButton_abnormalModule.Checked = true;
                _moduleAutoSetParam.IsNornalModule = false ;
            }
            else
            {
                this.radioButton_normalModule.Checked = true;
                _moduleAutoSetParam.IsNornalModule = true;
            }
        }
        /// <summary>
        /// 设置数据组输出模式对应控件的选中项
        /// </summary>
        /// <param name="outputMode"></param>
        private void SetDataGroupOutputMode(DataGroupOutPutMode outputMode)
        {
            // Any value outside the four listed modes falls back to the normal button.
            switch (outputMode)
            {
                case DataGroupOutPutMode.Normal:
                    this.rb_dataOutput_normal.Checked = true;
                    break;
                case DataGroupOutPutMode.Group20:
                    this.rb_dataOutput_20Group.Checked = true;
                    break;
                case DataGroupOutPutMode.Group24:
                    this.rb_dataOutput_24Group.Checked = true;
                    break;
                case DataGroupOutPutMode.Group28:
                    this.rb_dataOutput_28Group.Checked = true;
                    break;
                default:
                    this.rb_dataOutput_normal.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// 设置余辉控制信号高低对应控件的选中项
        /// </summary>
        /// <param name="isNegation">是否取反</param>
        private void SetHCtrlHighLowMode(bool isNegation)
        {
            // Both buttons are set explicitly so exactly one matches isNegation.
            this.rb_hctrl_hight.Checked = !isNegation;
            this.rb_hctrl_low.Checked = isNegation;
        }
        /// <summary>
        /// 初始化数据模组自动设置参数
        /// </summary>
        private void InitModuleAutoSetParam()
        {
            // NeedDiscernItem and TempParaData are created here because the Get helpers and
            // FillScanBdPropDefaultContent write into them without null checks.
            _moduleAutoSetParam = new ModuleAutoSetParam() ;
            _moduleAutoSetParam.IsNornalModule = true ;
            _moduleAutoSetParam.DriverNumPerColor = 1 ;
            _moduleAutoSetParam.NeedDiscernItem = new NeedIntelligentDiscern() ;
            _moduleAutoSetParam.TempParaData = new TempParameterData() ;
        }
        #endregion 初始化 基础变量 结束

        #region 辅助函数
        /// <summary>
        /// Looks the enum name up in the protocol table and falls back to the enum name itself, for
        /// example "DecodeType1".
        /// </summary>
        private string CodeTypeToString(DecodeType decodeType)
        {
            string strName = string.Empty;
            if (CustomTransform.GetLanguageString(decodeType.ToString(), _hsProtocalTable, out strName))
            {
                return strName;
            }
            return decodeType.ToString();
        }
        /// <summary>
        /// Returns an empty string for any serial combination not listed, such as four colours with
        /// 12 dots.
        /// </summary>
        private string ModuleDataTypeToString(ScreenDriveType scrDriveType, byte serialColorNum, byte serialDotsNumPerColor)
        {
            string infostring = "";
            if (scrDriveType == ScreenDriveType.Parallel)
            {
                if (!CustomTransform.GetLanguageString("ConcurrentDrive", _hsLangTable, out infostring))
                {
                    infostring = "并行驱动";
                }
            }
            else
            {
                if (serialColorNum == 3)
                {
                    if (serialDotsNumPerColor == 1)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor1DotSerial", _hsLangTable, out infostring))
                        {
                            infostring = "三色1点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 8)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor8DotSerial", _hsLangTable, out infostring))
                        {
                            infostring = "三色8点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 12)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor12DotSerial", _hsLangTable, out infostring))
                        {
                            infostring = "三色12点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 16)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor16DotSerial", _hsLangTable, out infostring))
                        {
                            infostring = "三色16点串行";
                        }
                    }
                }
                else if (serialColorNum == 4)
                {
                    if (serialDotsNumPerColor == 1)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor1DotSerial", _hsLangTable, out infostring))
                        {
                            infostring = "四色1点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 8)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor8DotSerial", _hsLangTable, out infostring))
                        {
                            infostring = "四色8点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 16)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor16DotSerial", _hsLangTable, out infostring))
                        {
                            infostring = "四色16点串行";
                        }
                    }
                }
            }
            return infostring;
        }
        #endregion 辅助函数 结束
    }
}
