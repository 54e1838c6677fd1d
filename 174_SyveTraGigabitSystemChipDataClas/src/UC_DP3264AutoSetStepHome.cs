/*
 * Provides the first page of a module auto-set wizard for the _DP3264 chip: it shows a scan
 * board's current module settings in combo boxes, radio buttons and numeric fields, lets the user
 * change them, and turns the choices into a filled-in scan board property. The host must assign
 * ScanBoardProp before the control loads, because the Load handler reads it to build the
 * drive-type and decode lists and preselect their entries. UpdateLanguage loads the two lookup
 * tables that every label and message helper reads, and UpdateScanBoardProperty fetches the chip
 * factory that FillScanBdPropDefaultContent and ResetMinOE later use. The shared
 * ModuleAutoSetParam is created in the constructor, then updated by the radio-button handler and
 * the Get helpers, which also flag the items the later auto-set should discern.
 */
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under the base page type, so a host that imports UC_AutoSetStepHomeBase
    /// parts can find this page and tell it apart from others by SelectChipType.
    /// </summary>
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public class UC_DP3264AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        #region 成员变量
        private BindingSource _codeTypeBs = new BindingSource();                    //译码方式的绑定模式
        private BindingSource _moduleDataTypeBs = new BindingSource();              //模块数据类型的绑定模式

        /// <summary>
        /// Label and message strings from the "Form_LEDScreenConfig_String" section; stays null
        /// until UpdateLanguage runs, and each lookup falls back to a built-in Chinese text when it
        /// fails.
        /// </summary>
        private Hashtable _hsLangTable = null;
        /// <summary>
        /// Decode-type display names from the "ProtocolEnum_Interface" section, read only by
        /// CodeTypeToString.
        /// </summary>
        private Hashtable _hsProtocalTable = null;
        /// <summary>
        /// Assigned only in UpdateScanBoardProperty, so ResetMinOE and FillScanBdPropDefaultContent
        /// depend on that call having run first.
        /// </summary>
        private IChipAutoSetFactory _chipAutoSetFactory = null;

        /// <summary>
        /// Fixed at _DP3264 and never reassigned; it picks the factory in UpdateScanBoardProperty.
        /// </summary>
        private ChipType _selectChipType = ChipType._DP3264;
        /// <summary>
        /// Built in the constructor so the radio-button handler, which can fire during
        /// InitParameters, already has an object to write IsNornalModule into.
        /// </summary>
        private ModuleAutoSetParam _moduleAutoSetParam = null;
        /// <summary>
        /// The scan board being edited; InitParameters reads it to fill the controls, and
        /// FillScanBdPropDefaultContent passes it by ref to the factory to be filled.
        /// </summary>
        private ScanBoardProperty _scanBoardProp = null;

        #endregion


        #region 重载基类中的属性
        public override ChipType SelectChipType
        {
            get
            {
                return _selectChipType;
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                // No library version is reported for this chip; the property always yields 0.
                return 0;
            }
        }

        public override ModuleAutoSetParam ModuleAutoSetParam
        {
            get
            {
                // Callers get back what GetClone returns rather than the field itself, while the
                // setter stores the given reference unchanged.
                return _moduleAutoSetParam.GetClone();
            }
            set
            {
                _moduleAutoSetParam = value;
            }
        }

        public override ScanBoardProperty ScanBoardProp
        {
            get
            {
                return _scanBoardProp;
            }
            set
            {
                _scanBoardProp = value;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Builds the controls, then the default auto-set parameter; nothing here reads
        /// ScanBoardProp, so it can be assigned after construction but must be assigned before
        /// Load.
        /// </summary>
        public UC_DP3264AutoSetStepHome()
        {
            InitializeComponent();

            InitModuleAutoSetParam();
        }

        private void UC_DP3264AutoSetStepHome_Load(object sender, EventArgs e)
        {
            InitParameters();
        }

        #endregion

        #region 初始化函数
        /// <summary>
        /// Fills both combo boxes and sets every control from _scanBoardProp, so it throws if
        /// ScanBoardProp is still null when the control loads.
        /// </summary>
        private void InitParameters()
        {
            //获取模块类型
            this.radioButton_normalModule.Checked = true;
            //初始化数据加载
            _moduleDataTypeBs.Clear();
            // Offers eight drive types: parallel, then three-colour serial with 1, 8, 12 or 16
            // dots per colour, then four-colour serial with 1, 8 or 16. The serial entries carry
            // the colour count and dots per colour that FillScanBdPropDefaultContent later sends
            // to the factory.
            ModuleDriveTypeInfo content = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Parallel, 0, 0), ScreenDriveType.Parallel, 0, 0);
            _moduleDataTypeBs.Add(content);

            content = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.HighSpeedSerial, 3, 1), ScreenDriveType.HighSpeedSerial, 3, 1);
            _moduleDataTypeBs.Add(content);

            content = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.HighSpeedSerial, 3, 8), ScreenDriveType.HighSpeedSerial, 3, 8);
            _moduleDataTypeBs.Add(content);

            content = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.HighSpeedSerial, 3, 12), ScreenDriveType.HighSpeedSerial, 3, 12);
            _moduleDataTypeBs.Add(content);

            content = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.HighSpeedSerial, 3, 16), ScreenDriveType.HighSpeedSerial, 3, 16);
            _moduleDataTypeBs.Add(content);


            content = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.HighSpeedSerial, 4, 1), ScreenDriveType.HighSpeedSerial, 4, 1);
            _moduleDataTypeBs.Add(content);

            content = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.HighSpeedSerial, 4, 8), ScreenDriveType.HighSpeedSerial, 4, 8);
            _moduleDataTypeBs.Add(content);

            content = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.HighSpeedSerial, 4, 16), ScreenDriveType.HighSpeedSerial, 4, 16);
            _moduleDataTypeBs.Add(content);


            //设置绑定属性
            this.comboBox_scrDriveInfo.DisplayMember = "DisplayName";
            // Assigning the DataSource after DisplayMember lets the combo show each entry's
            // DisplayName from the start.
            this.comboBox_scrDriveInfo.DataSource = _moduleDataTypeBs;

            //设置模块数据类型
            if (_scanBoardProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Parallel)
            {
                // Parallel is looked up with 0 and 0 because the parallel entry in the list was
                // built with those values, whatever serial counts the property holds.
                SetScreenDriveType(_scanBoardProp.StandardLedModuleProp.ScreenDriveType, 0, 0);
            }
            else
            {
                SetScreenDriveType(_scanBoardProp.StandardLedModuleProp.ScreenDriveType, _scanBoardProp.StandardLedModuleProp.SerialColorNum, _scanBoardProp.StandardLedModuleProp.SerialDotsNumPerColor);
            }

            //设置模块类型
            SetModuleSizeControl(_scanBoardProp.StandardLedModuleProp.ModulePixelCols, _scanBoardProp.StandardLedModuleProp.ModulePixelRows);

            //获取译码方式
            _codeTypeBs.Clear();
            // Lists every DecodeType except NoneMuxDecode and TwoMuxDecode69, each paired with its
            // localized name so the combo shows Name and yields the enum through Data.
            foreach (DecodeType type in Enum.GetValues(typeof(DecodeType)))
            {
                if ((DecodeType.NoneMuxDecode == type) || (DecodeType.TwoMuxDecode69 == type))
                {
                    continue;
                }

                ComboBoxDataSet dataSet = new ComboBoxDataSet(CodeTypeToString(type), type);
                this._codeTypeBs.Add(dataSet);
            }

            //设置译码方式属性
            this.comboBox_Code.DisplayMember = "Name";
            this.comboBox_Code.ValueMember = "Data";
            this.comboBox_Code.DataSource = _codeTypeBs;

            //设置译码方式
            LEDModuleProperty prop = (LEDModuleProperty)_scanBoardProp.StandardLedModuleProp.Clone();
            CustomTransform.HWDecodeTypeToRealDecodeType(ref prop);

            SetDecodeControl(prop.DecType);

            //设置重复的次数
            if (_scanBoardProp.SerialDecodeRepeatTimes == 1)
            {
                this.checkBox_repeatTiems.Checked = false;
            }
            else
            {
                this.checkBox_repeatTiems.Checked = true;
            }

            //设置HUB模式
            this.SetDataGroupOutputMode(DataGroupOutPutMode.Normal);

            //余辉极性
            this.SetHCtrlHighLowMode(false);
        }

        /// <summary>
        /// The combo is asked to select a freshly built entry with an empty name. Whether it finds
        /// one of its items depends on how ModuleDriveTypeInfo compares values, since the instance
        /// itself is never in the list.
        /// </summary>
        private void SetScreenDriveType(ScreenDriveType scrDriveType, byte serialColorNum, byte serialDotsNumPerColor)
        {
            ModuleDriveTypeInfo content = new ModuleDriveTypeInfo("", scrDriveType, serialColorNum, serialDotsNumPerColor);
            this.comboBox_scrDriveInfo.SelectedItem = content;
        }

        /// <summary>
        /// 设置模块尺寸控件
        /// </summary>
        private void SetModuleSizeControl(int width, int height)
        {
            bool numertricChanged;
            ControlRestrict.SetControlValue(this.numericUpDown_pixColsInMod, width, out numertricChanged);
            ControlRestrict.SetControlValue(this.numericUpDown_pixRowsInMod, height, out numertricChanged);
        }

        /// <summary>
        /// 设置译码方式
        /// </summary>
        /// <param name="type"></param>
        private void SetDecodeControl(DecodeType type)
        {
            this.comboBox_Code.SelectedValue = type;
        }

        /// <summary>
        /// 设置模块类型
        /// </summary>
        /// <param name="isNormalModule"></param>
        private void SetModuleTypeControl(bool isNormalModule)
        {
            if (!isNormalModule)
            {
                this.radioButton_abnormalModule.Checked = true;
                this._moduleAutoSetParam.IsNornalModule = false;
            }
            else
            {
                this.radioButton_normalModule.Checked = true;
                this._moduleAutoSetParam.IsNornalModule = true;
            }
        }
        
        /// <summary>
        /// 设置数据分组模式
        /// </summary>
        private void SetDataGroupOutputMode(DataGroupOutPutMode outputMode)
        {
            // Unknown modes fall to the default branch and select Normal, the same as the Normal
            // case.
            switch (outputMode)
            {
                case DataGroupOutPutMode.Normal:
                    this.rb_dataOutput_normal.Checked = true;
                    break;
                case DataGroupOutPutMode.Mode20Group:
                    this.rb_dataOutput_20Group.Checked = true;
                    break;
                case DataGroupOutPutMode.Mode24Group:
                    this.rb_dataOutput_24Group.Checked = true;
                    break;
                case DataGroupOutPutMode.Mode28Group:
                    this.rb_dataOutput_28Group.Checked = true;
                    break;
                default:
                    this.rb_dataOutput_normal.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// 设置余辉信号HIGH、LOW
        /// </summary>
        private void SetHCtrlHighLowMode(bool isNegation)
        {
            // Exactly one of the two buttons ends up checked: false means high, true means low,
            // the reverse of IsHCtrlNegation.
            rb_hctrl_hight.Checked = !isNegation;
            rb_hctrl_low.Checked = isNegation;
        }

        /// <summary>
        /// 初始化电源及清零模块自适应参数
        /// </summary>
        private void InitModuleAutoSetParam()
        {
            // Starts as a normal module driven by one chip per colour, with empty discern flags
            // and temporary data that later steps fill.
            _moduleAutoSetParam = new ModuleAutoSetParam();
            _moduleAutoSetParam.IsNornalModule = true;
            _moduleAutoSetParam.DriverNumPerColor = 1;
            _moduleAutoSetParam.NeedDiscernItem = new NeedIntelligentDiscern();
            _moduleAutoSetParam.TempParaData = new TempParameterData();
        }
        #endregion

        #region 自定义函数
        /// <summary>
        /// Looks the enum's name up in the protocol table and falls back to the raw enum name, so
        /// an entry never has an empty label.
        /// </summary>
        private string CodeTypeToString(DecodeType decodeType)
        {
            string name = string.Empty;
            if (CustomTransform.GetLanguageString(decodeType.ToString(), _hsProtocalTable, out name))
            {
                return name;
            }
            return decodeType.ToString();
        }

        /// <summary>
        /// Picks a language key from the drive type, colour count and dots per colour, and uses the
        /// built-in Chinese text when the lookup fails. A combination the branches do not cover,
        /// such as three colours with 4 dots, returns an empty string.
        /// </summary>
        private string ModuleDataTypeToString(ScreenDriveType scrDriveType, byte serialColorNum, byte serialDotsNumPerColor)
        {
            string content = "";

            if (scrDriveType == ScreenDriveType.Parallel)
            {
                if (!CustomTransform.GetLanguageString("ConcurrentDrive", _hsLangTable, out content))
                {
                    content = "并行驱动";
                }
            }
            else
            {
                if (serialColorNum == 3)
                {
                    if (serialDotsNumPerColor == 1)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor1DotSerial", _hsLangTable, out content))
                        {
                            content = "三色1点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 8)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor8DotSerial", _hsLangTable, out content))
                        {
                            content = "三色8点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 12)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor12DotSerial", _hsLangTable, out content))
                        {
                            content = "三色12点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 16)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor16DotSerial", _hsLangTable, out content))
                        {
                            content = "三色16点串行";
                        }
                    }
                }
                else if (serialColorNum == 4)
                {
                    if (serialDotsNumPerColor == 1)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor1DotSerial", _hsLangTable, out content))
                        {
                            content = "四色1点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 8)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor8DotSerial", _hsLangTable, out content))
                        {
                            content = "四色8点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 16)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor16DotSerial", _hsLangTable, out content))
                        {
                            content = "四色16点串行";
                        }
                    }
                }
            }

            return content;
        }
        #endregion

        #region 事件

        /// <summary>
        /// Wired only to the normal-module button, but because the two buttons share a container,
        /// checking either one unchecks the other and this runs in both directions. InitParameters
        /// triggers it too when it checks the normal button.
        /// </summary>
        private void radioButton_normalModule_CheckedChanged(object sender, EventArgs e)
        {
            bool isvisible = false;
            if (this.radioButton_abnormalModule.Checked)
            {
                _moduleAutoSetParam.IsNornalModule = false;
                isvisible = true;
            }
            else
            {
                this.radioButton_normalModule.Checked = true;
                _moduleAutoSetParam.IsNornalModule = true;
                isvisible = false;
            }
            // An abnormal module reveals the driver-count field, whose value
            // FillScanBdPropDefaultContent then copies into DriverNumPerColor.
            SetControlLocation(isvisible);
        }

        /// <summary>
        /// Shows or hides the driver-count panel and slides the pixel panel up or down to match.
        /// With the driver panel at Y 53, the pixel panel moves to Y 93 when it is shown and to Y
        /// 73 when it is hidden.
        /// </summary>
        private void SetControlLocation(bool visibleflag)
        {
            string name = "一组数据一种颜色驱动芯片数:";
            //根据index位置确定是否可见
            if (visibleflag)
            {
                this.panel_driverNumPerColor.Visible = true;

                if (this.comboBox_scrDriveInfo.SelectedIndex != -1)
                {
                    ModuleDriveTypeInfo content = (ModuleDriveTypeInfo)this.comboBox_scrDriveInfo.SelectedItem;

                    // A high-speed serial entry on an abnormal module gets the per-group label;
                    // every other combination, including no selection, gets the per-colour label.
                    if (content.ScrDriveType == ScreenDriveType.HighSpeedSerial && radioButton_abnormalModule.Checked)
                    {
                        if (!CustomTransform.GetLanguageString("driverNumPerColor", _hsLangTable, out name))
                        {
                            name = "单组数据驱动芯片数:";
                        }
                    }
                    else
                    {
                        if (!CustomTransform.GetLanguageString("OnedriverNumPerColor", _hsLangTable, out name))
                        {
                            name = "一组数据一种颜色驱动芯片数:";
                        }
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("OnedriverNumPerColor", _hsLangTable, out name))
                    {
                        name = "一组数据一种颜色驱动芯片数:";
                    }
                }

                this.label_driverNumPerColor.Text = name;

                this.panel_PixelInfo.Location = new Point(this.panel_PixelInfo.Location.X, this.panel_driverNumPerColor.Location.Y + 40);

            }
            else
            {
                this.panel_driverNumPerColor.Visible = false;

                this.panel_PixelInfo.Location = new Point(this.panel_PixelInfo.Location.X, this.panel_driverNumPerColor.Location.Y + 20);

            }
        }

        /// <summary>
        /// Keeps the driver-count label in step with the chosen drive type, using the same rule as
        /// SetControlLocation. It changes only the text; whether the panel is visible is still
        /// decided by the module-type buttons.
        /// </summary>
        private void comboBox_scrDriveInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string name = "一组数据一种颜色驱动芯片数:";
            if (this.comboBox_scrDriveInfo.SelectedIndex != -1)
            {
                ModuleDriveTypeInfo content = (ModuleDriveTypeInfo)this.comboBox_scrDriveInfo.SelectedItem;

                if (content.ScrDriveType == ScreenDriveType.HighSpeedSerial && radioButton_abnormalModule.Checked)
                {
                    if (!CustomTransform.GetLanguageString("driverNumPerColor", _hsLangTable, out name))
                    {
                        name = "单组数据驱动芯片数:";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("OnedriverNumPerColor", _hsLangTable, out name))
                    {
                        name = "一组数据一种颜色驱动芯片数:";
                    }
                }

                this.label_driverNumPerColor.Text = name;
            }
        }

        /// <summary>
        /// The repeat-decode box is shown only for the four decode types that GetSerialRepeatTimes
        /// can return 2 for. With no selection, GetDecodeType gives ShiftDecode, which is not among
        /// them, so the box is hidden.
        /// </summary>
        private void comboBox_Code_SelectedIndexChanged(object sender, EventArgs e)
        {
            DecodeType decodeType = GetDecodeType();
            if ((DecodeType.MultipleDecode9 == decodeType) || (DecodeType.FourMuxDecode69 == decodeType) || (DecodeType.FourMuxDecode71 == decodeType)
                || (DecodeType.TwoMuxDecode69 == decodeType))
            {
                this.checkBox_repeatTiems.Visible = true;
            }
            else
            {
                this.checkBox_repeatTiems.Visible = false;
            }
        }


        /// <summary>
        /// Reads the minimum OE from the chip factory, so UpdateScanBoardProperty must have set
        /// _chipAutoSetFactory first; it always reports success.
        /// </summary>
        public override bool ResetMinOE(ref int minOE)
        {
            minOE = _chipAutoSetFactory.GetScannerPropertyAccessorMinOE;
            return true;
        }

        #endregion

        #region 语言切换

        /// <summary>
        /// Reloads both string tables, relabels the controls by this control's name, and renames
        /// the existing decode entries. Only the decode entries are renamed here; the drive-type
        /// entries keep the names given when InitParameters built them.
        /// </summary>
        public override bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "Form_LEDScreenConfig_String", out _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangFileName, "ProtocolEnum_Interface", out _hsProtocalTable);
            MultiLanguageUtils.UpdateLanguage(lanFileName, this.Name, this);

            for (int iIndex = 0; iIndex < _codeTypeBs.Count; iIndex++)
            {
                ComboBoxDataSet content = (ComboBoxDataSet)_codeTypeBs[iIndex];
                content.Name = CodeTypeToString((DecodeType)content.Data);
            }
            // The entries' names changed but the list did not, so the binding is reset to make the
            // combo redraw its text.
            _codeTypeBs.ResetBindings(false);

            return true;
        }
        #endregion

        #region 检查数据信息有效性
        /// <summary>
        /// 更新扫描板信息
        /// </summary>
        public override bool UpdateScanBoardProperty()
        {
            // The factory must be fetched before FillScanBdPropDefaultContent, which calls into
            // it, and before any later ResetMinOE.
            _chipAutoSetFactory = ChipDataMaker.GetChipAutoSetFactoryBase(SelectChipType);
            // OnlyPartProper is recorded on the shared parameter before filling.
            _moduleAutoSetParam.SmartSetRunType = SmartSetRunMode.OnlyPartProper;

            //更新默认扫描板信息
            FillScanBdPropDefaultContent();

            return true;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, showing a warning over the parent
        /// form: a missing decode type first, then a row or column count above 255.
        /// </summary>
        public override bool CheckParamtersValid()
        {
            string content = "";
            if (this.comboBox_Code.SelectedIndex == -1)
            {
                if (!CustomTransform.GetLanguageString("ChooseDecodeType", _hsLangTable, out content))
                {
                    content = "请选择译码方式!";
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, content, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            else if (this.numericUpDown_pixRowsInMod.Value > 255 || this.numericUpDown_pixColsInMod.Value > 255)
            {
                //模块的像素列要小于255
                if (!CustomTransform.GetLanguageString("ModColRowOverLimit", _hsLangTable, out content))
                {
                    content = "模块的像素行或列不能超过255!";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, content, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }

            return true;
        }


        #endregion

        #region 获取数据

        /// <summary>
        /// Collects the page's choices into an AutoSetParam, lets the chip factory fill
        /// _scanBoardProp from it, then derives the control size and, for one channel layout, the
        /// shift unit count.
        /// </summary>
        private void FillScanBdPropDefaultContent()
        {
            // The driver count on screen is used only for abnormal modules; a normal module keeps
            // whatever DriverNumPerColor already holds, 1 from the constructor unless changed.
            if (!_moduleAutoSetParam.IsNornalModule)
            {
                _moduleAutoSetParam.DriverNumPerColor = (byte)this.numericUpDown_driverNumPerColor.Value;
            }

            ScreenDriveType scrDriveType;
            byte serialColorNum;
            byte serialDotsNumPerColor;
            GetModuleDriveType(out scrDriveType, out serialColorNum, out serialDotsNumPerColor);      //并行驱动 = 0; 高速串行驱动 = 5;

            ScanType scanType = GetScanMode();                                                          //行扫描方式
            OEPolarityType oePolarityType = GetOEpolarity();                                            //oe极性

            DecodeType decodeType = GetDecodeType();                                                    //译码方式
            // Needs the decode type first, because only certain decode types can repeat.
            byte repeatTimes = GetSerialRepeatTimes(decodeType);

            // Both load counts are fixed at 1 for this chip.
            int ScannerLoadColumn = 1;
            int ScannerLoadRow = 1;
            //0 == 点阵的驱动类型 =并联驱动 =高速串行级联
            //
            //         0x0808
            //         8 = 模块的宽(单位:PIXEL)
            //         8 = 模块的高(单位: PIXEL)
            //
            //         注意:如果是高速串行级联驱动:
            //         0x0103: 0x0 = 为并行驱动, 0x1 = 每组数据的点数, 0x3 = 每组数据的颜色数

            //万能参数结构,自动设置时用到
            AutoSetParam para = new AutoSetParam();
            para.ScrDriveType = scrDriveType;
            para.SerialColorNum = serialColorNum;
            para.SerialDotsNumPerColor = serialDotsNumPerColor;
            para.ScanType = scanType;
            para.OEPolarityType = oePolarityType;
            para.DecodeType = decodeType;
            para.EnterRepeatTimes = repeatTimes;
            para.DataGroup = GetDataGroupType();

            para.ScannerLoadColumn = ScannerLoadColumn;
            para.ScannerLoadRow = ScannerLoadRow;

            //连接方向
            para.ModCascadeType = GetModConnectType();

            //数据分组方式
            para.DataGroupOutPutType = GetDataGroupOutputMode();
            
            // 余辉控制信号极性
            para.IsGhostSignalNegation = IsHCtrlNegation();
            // Both numeric fields have a designer maximum of 255, so the byte casts keep the
            // entered values.
            para.PixColsInMod = (byte)numericUpDown_pixColsInMod.Value;
            para.PixRowsInMod = (byte)numericUpDown_pixRowsInMod.Value;

            _chipAutoSetFactory.FillScanBdPropDefaultContent(para, ref _scanBoardProp);

            // Reads through ScanBoardProp after the factory call, so it sees whatever object the
            // ref parameter now holds. For example, 64-pixel-wide modules in 4 module columns give
            // a ControlWidth of 256.
            _moduleAutoSetParam.TempParaData.ControlWidth = ScanBoardProp.StandardLedModuleProp.ModulePixelCols * ScanBoardProp.ModuleCols;
            _moduleAutoSetParam.TempParaData.ControlHeight = ScanBoardProp.StandardLedModuleProp.ModulePixelRows * ScanBoardProp.ModuleRows;

            //12点串行，12行串行数据偏移
            if ((ScanBoardProp.StandardLedModuleProp.ChannelEnableData[1] & 0xF0) == 0x50)
            {
                // Applies when the upper nibble of the second channel-enable byte equals 0x50; for
                // example, a driver count of 3 gives ShiftUnitNum 48.
                ScanBoardProp.ShiftUnitNum = (int)this.numericUpDown_driverNumPerColor.Value * 16;
            }
        }

        #region DP3264特有信息
        /// <summary>
        /// Returns a fixed group value of 1 and marks data grouping as an item for the auto-set to
        /// discern.
        /// </summary>
        private byte GetDataGroupType()
        {
            //0x4085 bit 7 for each group：0 = for 512 pix modules; 1 = for 1024 pix modules
            _moduleAutoSetParam.NeedDiscernItem.bDataGroup = true;
            return 0x01;
        }

        /// <summary>
        /// The module cascade direction is always right to left for this chip.
        /// </summary>
        private ModuleCascadeDiretion GetModConnectType()
        {
            return ModuleCascadeDiretion.RightToLeft;
        }

        private ScanType GetScanMode()
        {
            //0x40F0.4-0.6 B[2:0] 扫描数 3'h0：1/32扫 。。。 3'h4：1/8扫, 3'h5：1/9扫, 3'h6：1/10扫
            _moduleAutoSetParam.NeedDiscernItem.bScanMode = true;
            // Scan32 is only a starting value; bScanMode marks the scan mode for the auto-set to
            // discern.
            return ScanType.Scan32;
        }

        /// <summary>
        /// Depends on the driver chip type already in ScanBoardProp: a non-PWM chip gives MulExist
        /// and asks for the polarity to be discerned, while a PWM chip gives LowValid and does not.
        /// </summary>
        private OEPolarityType GetOEpolarity()
        {
            _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = false;

            if (!ChipInherentProperty.IsPWMChip(ScanBoardProp.StandardLedModuleProp.DriverChipType))
            {
                _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = true;
                return OEPolarityType.MulExist;
            }
            else
            {
                _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = false;
                return OEPolarityType.LowValid;
            }
        }

        private DecodeType GetDecodeType()
        {
            // Falls back to ShiftDecode when nothing is selected, so callers always receive a
            // value.
            if (this.comboBox_Code.SelectedIndex == -1)
            {
                return DecodeType.ShiftDecode;
            }
            return (DecodeType)this.comboBox_Code.SelectedValue;
        }
        #endregion

        #region PublicMethod
        /// <summary>
        /// With no drive type selected, the outputs stay at parallel, 0 and 0, the same values as
        /// the parallel list entry.
        /// </summary>
        private void GetModuleDriveType(out ScreenDriveType scrDriveType, out byte serialColorNum, out byte serialDotsNumPerColor)
        {
            scrDriveType = ScreenDriveType.Parallel;
            serialColorNum = 0;
            serialDotsNumPerColor = 0;
            if (this.comboBox_scrDriveInfo.SelectedIndex != -1)
            {
                ModuleDriveTypeInfo content = ((ModuleDriveTypeInfo)this.comboBox_scrDriveInfo.SelectedItem);
                scrDriveType = content.ScrDriveType;
                serialColorNum = content.SerialColorNum;
                serialDotsNumPerColor = content.SerialDotsNumPerColor;
            }
        }

        /// <summary>
        /// Returns 2 only when the decode type is one of the four listed and the repeat box is
        /// checked; in every other case it returns 1.
        /// </summary>
        private byte GetSerialRepeatTimes(DecodeType decodeType)
        {
            switch (decodeType)
            {
                case DecodeType.MultipleDecode9:
                case DecodeType.FourMuxDecode69:
                case DecodeType.FourMuxDecode71:
                case DecodeType.TwoMuxDecode69:
                    {
                        if (this.checkBox_repeatTiems.Checked)
                        {
                            return 0x02;
                        }

                    }
                    break;
                default:
                    {
                        break;
                    }
            }
            return 0x01;
        }

        /// <summary>
        /// 得到默认消隐时间
        /// </summary>
        /// <param name="decodeType"></param>
        /// <returns></returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            int iDefaultBlinkTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                iDefaultBlinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                //最小不超过25
                iDefaultBlinkTime = Math.Max(iDefaultBlinkTime, 25);
            }
            return iDefaultBlinkTime;
        }

        /// <summary>
        /// 得到数据分组模式
        /// </summary>
        /// <returns></returns>
        private DataGroupOutPutMode GetDataGroupOutputMode()
        {
            DataGroupOutPutMode groupMode = DataGroupOutPutMode.Normal;
            if (rb_dataOutput_normal.Checked)
            {
                groupMode = DataGroupOutPutMode.Normal;
            }
            else if (rb_dataOutput_20Group.Checked)
            {
                groupMode = DataGroupOutPutMode.Mode20Group;
            }
            else if (rb_dataOutput_24Group.Checked)
            {
                groupMode = DataGroupOutPutMode.Mode24Group;
            }
            else if (rb_dataOutput_28Group.Checked)
            {
                groupMode = DataGroupOutPutMode.Mode28Group;
            }
            return groupMode;
        }

        /// <summary>
        /// A checked low button means the afterglow signal is negated, the inverse of
        /// SetHCtrlHighLowMode.
        /// </summary>
        private bool IsHCtrlNegation()
        {
            return rb_hctrl_low.Checked;
        }
        #endregion
        #endregion

        #region 组件设计器生成的代码
        private IContainer components = null;

        private ComboBoxWithTooltip comboBox_scrDriveInfo;
        private Label label_scrDriveInfo;
        private ComboBoxWithTooltip comboBox_Code;
        private GroupBox groupBox_ModuleInfo;
        private CheckBox checkBox_repeatTiems;
        private Panel panel_PixelInfo;
        private Label label_PixelInfo;
        private Label label_PixelRows;
        private NumericUpDown numericUpDown_pixRowsInMod;
        private Label label_PixelCols;
        private NumericUpDown numericUpDown_pixColsInMod;
        private Panel panel_driverNumPerColor;
        private NumericUpDown numericUpDown_driverNumPerColor;
        private Label label_driverNumPerColor;
        private RadioButton radioButton_abnormalModule;
        private RadioButton radioButton_normalModule;
        private Label label_ModuleType;
        private Label label_CodeType;
        private GroupBox groupBox_ScrDriveInfo;
        private GroupBox groupBox_scanBdWorkMode;
        private Panel panel_hctrl_polarity;
        private RadioButton rb_hctrl_low;
        private RadioButton rb_hctrl_hight;
        private Label label_hctrl_polarity;
        private Panel panel_dataGroupOutput;
        private RadioButton rb_dataOutput_28Group;
        private RadioButton rb_dataOutput_24Group;
        private RadioButton rb_dataOutput_20Group;
        private Label label_dataGroupOutput;
        private RadioButton rb_dataOutput_normal;

        /// <summary>
        /// Releases the designer's component container when disposing, then lets the base class
        /// dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control, sets the value limits of the numeric fields (1 to
        /// 255 for pixels, at least 1 for the driver count), and wires the Load and selection
        /// events that drive the page.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_scrDriveInfo = new ComboBoxWithTooltip();
            this.label_scrDriveInfo = new Label();
            this.comboBox_Code = new ComboBoxWithTooltip();
            this.groupBox_ModuleInfo = new GroupBox();
            this.checkBox_repeatTiems = new CheckBox();
            this.panel_PixelInfo = new Panel();
            this.label_PixelInfo = new Label();
            this.label_PixelRows = new Label();
            this.numericUpDown_pixRowsInMod = new NumericUpDown();
            this.label_PixelCols = new Label();
            this.numericUpDown_pixColsInMod = new NumericUpDown();
            this.panel_driverNumPerColor = new Panel();
            this.numericUpDown_driverNumPerColor = new NumericUpDown();
            this.label_driverNumPerColor = new Label();
            this.radioButton_abnormalModule = new RadioButton();
            this.radioButton_normalModule = new RadioButton();
            this.label_ModuleType = new Label();
            this.label_CodeType = new Label();
            this.groupBox_ScrDriveInfo = new GroupBox();
            this.groupBox_scanBdWorkMode = new GroupBox();
            this.panel_hctrl_polarity = new Panel();
            this.rb_hctrl_low = new RadioButton();
            this.rb_hctrl_hight = new RadioButton();
            this.label_hctrl_polarity = new Label();
            this.panel_dataGroupOutput = new Panel();
            this.rb_dataOutput_28Group = new RadioButton();
            this.rb_dataOutput_24Group = new RadioButton();
            this.rb_dataOutput_20Group = new RadioButton();
            this.label_dataGroupOutput = new Label();
            this.rb_dataOutput_normal = new RadioButton();
            this.groupBox_ModuleInfo.SuspendLayout();
            this.panel_PixelInfo.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            this.panel_driverNumPerColor.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.groupBox_ScrDriveInfo.SuspendLayout();
            this.groupBox_scanBdWorkMode.SuspendLayout();
            this.panel_hctrl_polarity.SuspendLayout();
            this.panel_dataGroupOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_scrDriveInfo
            // 
            this.comboBox_scrDriveInfo.FormattingEnabled = true;
            this.comboBox_scrDriveInfo.Location = new Point(113, 28);
            this.comboBox_scrDriveInfo.Name = "comboBox_scrDriveInfo";
            this.comboBox_scrDriveInfo.Size = new Size(318, 20);
            this.comboBox_scrDriveInfo.TabIndex = 51;
            this.comboBox_scrDriveInfo.SelectedIndexChanged += new EventHandler(this.comboBox_scrDriveInfo_SelectedIndexChanged);
            // 
            // label_scrDriveInfo
            // 
            this.label_scrDriveInfo.AutoEllipsis = true;
            this.label_scrDriveInfo.Location = new Point(10, 27);
            this.label_scrDriveInfo.Name = "label_scrDriveInfo";
            this.label_scrDriveInfo.Size = new Size(96, 20);
            this.label_scrDriveInfo.TabIndex = 50;
            this.label_scrDriveInfo.Text = "数据类型:";
            this.label_scrDriveInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboBox_Code
            // 
            this.comboBox_Code.FormattingEnabled = true;
            this.comboBox_Code.Location = new Point(202, 141);
            this.comboBox_Code.Name = "comboBox_Code";
            this.comboBox_Code.Size = new Size(163, 20);
            this.comboBox_Code.TabIndex = 24;
            this.comboBox_Code.SelectedIndexChanged += new EventHandler(this.comboBox_Code_SelectedIndexChanged);
            // 
            // groupBox_ModuleInfo
            // 
            this.groupBox_ModuleInfo.Controls.Add(this.comboBox_Code);
            this.groupBox_ModuleInfo.Controls.Add(this.checkBox_repeatTiems);
            this.groupBox_ModuleInfo.Controls.Add(this.panel_PixelInfo);
            this.groupBox_ModuleInfo.Controls.Add(this.panel_driverNumPerColor);
            this.groupBox_ModuleInfo.Controls.Add(this.radioButton_abnormalModule);
            this.groupBox_ModuleInfo.Controls.Add(this.radioButton_normalModule);
            this.groupBox_ModuleInfo.Controls.Add(this.label_ModuleType);
            this.groupBox_ModuleInfo.Controls.Add(this.label_CodeType);
            this.groupBox_ModuleInfo.ForeColor = Color.Black;
            this.groupBox_ModuleInfo.Location = new Point(9, 72);
            this.groupBox_ModuleInfo.Name = "groupBox_ModuleInfo";
            this.groupBox_ModuleInfo.Size = new Size(497, 186);
            this.groupBox_ModuleInfo.TabIndex = 34;
            this.groupBox_ModuleInfo.TabStop = false;
            this.groupBox_ModuleInfo.Text = "模块信息";
            // 
            // checkBox_repeatTiems
            // 
            this.checkBox_repeatTiems.AutoEllipsis = true;
            this.checkBox_repeatTiems.Location = new Point(381, 138);
            this.checkBox_repeatTiems.Name = "checkBox_repeatTiems";
            this.checkBox_repeatTiems.Size = new Size(93, 26);
            this.checkBox_repeatTiems.TabIndex = 0;
            this.checkBox_repeatTiems.Text = "重复译码";
            this.checkBox_repeatTiems.UseVisualStyleBackColor = true;
            this.checkBox_repeatTiems.Visible = false;
            // 
            // panel_PixelInfo
            // 
            this.panel_PixelInfo.Controls.Add(this.label_PixelInfo);
            this.panel_PixelInfo.Controls.Add(this.label_PixelRows);
            this.panel_PixelInfo.Controls.Add(this.numericUpDown_pixRowsInMod);
            this.panel_PixelInfo.Controls.Add(this.label_PixelCols);
            this.panel_PixelInfo.Controls.Add(this.numericUpDown_pixColsInMod);
            this.panel_PixelInfo.Location = new Point(6, 96);
            this.panel_PixelInfo.Name = "panel_PixelInfo";
            this.panel_PixelInfo.Size = new Size(470, 31);
            this.panel_PixelInfo.TabIndex = 23;
            // 
            // label_PixelInfo
            // 
            this.label_PixelInfo.AutoEllipsis = true;
            this.label_PixelInfo.Location = new Point(7, 6);
            this.label_PixelInfo.Name = "label_PixelInfo";
            this.label_PixelInfo.Size = new Size(160, 20);
            this.label_PixelInfo.TabIndex = 0;
            this.label_PixelInfo.Text = "点数(虚拟屏按实点设置):";
            this.label_PixelInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_PixelRows
            // 
            this.label_PixelRows.AutoEllipsis = true;
            this.label_PixelRows.AutoSize = true;
            this.label_PixelRows.Location = new Point(336, 11);
            this.label_PixelRows.Name = "label_PixelRows";
            this.label_PixelRows.Size = new Size(23, 12);
            this.label_PixelRows.TabIndex = 4;
            this.label_PixelRows.Text = "行:";
            // 
            // numericUpDown_pixRowsInMod
            // 
            this.numericUpDown_pixRowsInMod.Location = new Point(375, 8);
            this.numericUpDown_pixRowsInMod.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_pixRowsInMod.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_pixRowsInMod.Name = "numericUpDown_pixRowsInMod";
            this.numericUpDown_pixRowsInMod.Size = new Size(68, 21);
            this.numericUpDown_pixRowsInMod.TabIndex = 4;
            this.numericUpDown_pixRowsInMod.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // label_PixelCols
            // 
            this.label_PixelCols.AutoEllipsis = true;
            this.label_PixelCols.AutoSize = true;
            this.label_PixelCols.Location = new Point(194, 11);
            this.label_PixelCols.Name = "label_PixelCols";
            this.label_PixelCols.Size = new Size(23, 12);
            this.label_PixelCols.TabIndex = 1;
            this.label_PixelCols.Text = "列:";
            // 
            // numericUpDown_pixColsInMod
            // 
            this.numericUpDown_pixColsInMod.Location = new Point(234, 6);
            this.numericUpDown_pixColsInMod.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_pixColsInMod.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_pixColsInMod.Name = "numericUpDown_pixColsInMod";
            this.numericUpDown_pixColsInMod.Size = new Size(63, 21);
            this.numericUpDown_pixColsInMod.TabIndex = 3;
            this.numericUpDown_pixColsInMod.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // panel_driverNumPerColor
            // 
            this.panel_driverNumPerColor.Controls.Add(this.numericUpDown_driverNumPerColor);
            this.panel_driverNumPerColor.Controls.Add(this.label_driverNumPerColor);
            this.panel_driverNumPerColor.Location = new Point(9, 53);
            this.panel_driverNumPerColor.Name = "panel_driverNumPerColor";
            this.panel_driverNumPerColor.Size = new Size(422, 33);
            this.panel_driverNumPerColor.TabIndex = 22;
            // 
            // numericUpDown_driverNumPerColor
            // 
            this.numericUpDown_driverNumPerColor.Location = new Point(193, 9);
            this.numericUpDown_driverNumPerColor.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_driverNumPerColor.Name = "numericUpDown_driverNumPerColor";
            this.numericUpDown_driverNumPerColor.Size = new Size(98, 21);
            this.numericUpDown_driverNumPerColor.TabIndex = 2;
            this.numericUpDown_driverNumPerColor.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_driverNumPerColor
            // 
            this.label_driverNumPerColor.AutoEllipsis = true;
            this.label_driverNumPerColor.Location = new Point(4, 11);
            this.label_driverNumPerColor.Name = "label_driverNumPerColor";
            this.label_driverNumPerColor.Size = new Size(175, 20);
            this.label_driverNumPerColor.TabIndex = 21;
            this.label_driverNumPerColor.Text = "一组数据一种颜色驱动芯片数:";
            // 
            // radioButton_abnormalModule
            // 
            this.radioButton_abnormalModule.AutoEllipsis = true;
            this.radioButton_abnormalModule.Location = new Point(344, 26);
            this.radioButton_abnormalModule.Name = "radioButton_abnormalModule";
            this.radioButton_abnormalModule.Size = new Size(130, 20);
            this.radioButton_abnormalModule.TabIndex = 1;
            this.radioButton_abnormalModule.TabStop = true;
            this.radioButton_abnormalModule.Text = "异型灯板";
            this.radioButton_abnormalModule.UseVisualStyleBackColor = true;
            // 
            // radioButton_normalModule
            // 
            this.radioButton_normalModule.AutoEllipsis = true;
            this.radioButton_normalModule.Location = new Point(202, 26);
            this.radioButton_normalModule.Name = "radioButton_normalModule";
            this.radioButton_normalModule.Size = new Size(130, 20);
            this.radioButton_normalModule.TabIndex = 0;
            this.radioButton_normalModule.TabStop = true;
            this.radioButton_normalModule.Text = "常规灯板";
            this.radioButton_normalModule.UseVisualStyleBackColor = true;
            this.radioButton_normalModule.CheckedChanged += new EventHandler(this.radioButton_normalModule_CheckedChanged);
            // 
            // label_ModuleType
            // 
            this.label_ModuleType.AutoEllipsis = true;
            this.label_ModuleType.Location = new Point(9, 26);
            this.label_ModuleType.Name = "label_ModuleType";
            this.label_ModuleType.Size = new Size(131, 20);
            this.label_ModuleType.TabIndex = 20;
            this.label_ModuleType.Text = "灯板类型:";
            this.label_ModuleType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_CodeType
            // 
            this.label_CodeType.AutoEllipsis = true;
            this.label_CodeType.Location = new Point(10, 141);
            this.label_CodeType.Name = "label_CodeType";
            this.label_CodeType.Size = new Size(158, 20);
            this.label_CodeType.TabIndex = 7;
            this.label_CodeType.Text = "行译码方式:";
            this.label_CodeType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox_ScrDriveInfo
            // 
            this.groupBox_ScrDriveInfo.Controls.Add(this.comboBox_scrDriveInfo);
            this.groupBox_ScrDriveInfo.Controls.Add(this.label_scrDriveInfo);
            this.groupBox_ScrDriveInfo.ForeColor = SystemColors.WindowText;
            this.groupBox_ScrDriveInfo.Location = new Point(9, 4);
            this.groupBox_ScrDriveInfo.Name = "groupBox_ScrDriveInfo";
            this.groupBox_ScrDriveInfo.Size = new Size(497, 62);
            this.groupBox_ScrDriveInfo.TabIndex = 36;
            this.groupBox_ScrDriveInfo.TabStop = false;
            this.groupBox_ScrDriveInfo.Text = "模块芯片";
            // 
            // groupBox_scanBdWorkMode
            // 
            this.groupBox_scanBdWorkMode.Controls.Add(this.panel_hctrl_polarity);
            this.groupBox_scanBdWorkMode.Controls.Add(this.panel_dataGroupOutput);
            this.groupBox_scanBdWorkMode.Location = new Point(9, 264);
            this.groupBox_scanBdWorkMode.Name = "groupBox_scanBdWorkMode";
            this.groupBox_scanBdWorkMode.Size = new Size(497, 98);
            this.groupBox_scanBdWorkMode.TabIndex = 35;
            this.groupBox_scanBdWorkMode.TabStop = false;
            this.groupBox_scanBdWorkMode.Text = "接收卡工作模式";
            // 
            // panel_hctrl_polarity
            // 
            this.panel_hctrl_polarity.Controls.Add(this.rb_hctrl_low);
            this.panel_hctrl_polarity.Controls.Add(this.rb_hctrl_hight);
            this.panel_hctrl_polarity.Controls.Add(this.label_hctrl_polarity);
            this.panel_hctrl_polarity.Location = new Point(9, 54);
            this.panel_hctrl_polarity.Name = "panel_hctrl_polarity";
            this.panel_hctrl_polarity.Size = new Size(484, 37);
            this.panel_hctrl_polarity.TabIndex = 7;
            // 
            // rb_hctrl_low
            // 
            this.rb_hctrl_low.AutoEllipsis = true;
            this.rb_hctrl_low.Location = new Point(278, 7);
            this.rb_hctrl_low.Name = "rb_hctrl_low";
            this.rb_hctrl_low.Size = new Size(102, 26);
            this.rb_hctrl_low.TabIndex = 36;
            this.rb_hctrl_low.Text = "低";
            this.rb_hctrl_low.UseVisualStyleBackColor = true;
            // 
            // rb_hctrl_hight
            // 
            this.rb_hctrl_hight.AutoEllipsis = true;
            this.rb_hctrl_hight.Checked = true;
            this.rb_hctrl_hight.Location = new Point(182, 7);
            this.rb_hctrl_hight.Name = "rb_hctrl_hight";
            this.rb_hctrl_hight.Size = new Size(78, 26);
            this.rb_hctrl_hight.TabIndex = 35;
            this.rb_hctrl_hight.TabStop = true;
            this.rb_hctrl_hight.Text = "高";
            this.rb_hctrl_hight.UseVisualStyleBackColor = true;
            // 
            // label_hctrl_polarity
            // 
            this.label_hctrl_polarity.AutoEllipsis = true;
            this.label_hctrl_polarity.Location = new Point(6, 7);
            this.label_hctrl_polarity.Name = "label_hctrl_polarity";
            this.label_hctrl_polarity.Size = new Size(140, 26);
            this.label_hctrl_polarity.TabIndex = 33;
            this.label_hctrl_polarity.Text = "余辉控制信号极性：";
            this.label_hctrl_polarity.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel_dataGroupOutput
            // 
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_28Group);
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_24Group);
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_20Group);
            this.panel_dataGroupOutput.Controls.Add(this.label_dataGroupOutput);
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_normal);
            this.panel_dataGroupOutput.Location = new Point(8, 18);
            this.panel_dataGroupOutput.Name = "panel_dataGroupOutput";
            this.panel_dataGroupOutput.Size = new Size(485, 33);
            this.panel_dataGroupOutput.TabIndex = 32;
            // 
            // rb_dataOutput_28Group
            // 
            this.rb_dataOutput_28Group.AutoEllipsis = true;
            this.rb_dataOutput_28Group.Location = new Point(385, 7);
            this.rb_dataOutput_28Group.Name = "rb_dataOutput_28Group";
            this.rb_dataOutput_28Group.Size = new Size(94, 20);
            this.rb_dataOutput_28Group.TabIndex = 36;
            this.rb_dataOutput_28Group.Text = "28组";
            this.rb_dataOutput_28Group.UseVisualStyleBackColor = true;
            // 
            // rb_dataOutput_24Group
            // 
            this.rb_dataOutput_24Group.AutoEllipsis = true;
            this.rb_dataOutput_24Group.Location = new Point(279, 7);
            this.rb_dataOutput_24Group.Name = "rb_dataOutput_24Group";
            this.rb_dataOutput_24Group.Size = new Size(89, 20);
            this.rb_dataOutput_24Group.TabIndex = 35;
            this.rb_dataOutput_24Group.Text = "24组";
            this.rb_dataOutput_24Group.UseVisualStyleBackColor = true;
            // 
            // rb_dataOutput_20Group
            // 
            this.rb_dataOutput_20Group.AutoEllipsis = true;
            this.rb_dataOutput_20Group.Location = new Point(185, 7);
            this.rb_dataOutput_20Group.Name = "rb_dataOutput_20Group";
            this.rb_dataOutput_20Group.Size = new Size(78, 20);
            this.rb_dataOutput_20Group.TabIndex = 34;
            this.rb_dataOutput_20Group.Text = "20组";
            this.rb_dataOutput_20Group.UseVisualStyleBackColor = true;
            // 
            // label_dataGroupOutput
            // 
            this.label_dataGroupOutput.AutoEllipsis = true;
            this.label_dataGroupOutput.Location = new Point(7, 7);
            this.label_dataGroupOutput.Name = "label_dataGroupOutput";
            this.label_dataGroupOutput.Size = new Size(72, 20);
            this.label_dataGroupOutput.TabIndex = 33;
            this.label_dataGroupOutput.Text = "HUB模式：";
            this.label_dataGroupOutput.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // rb_dataOutput_normal
            // 
            this.rb_dataOutput_normal.AutoEllipsis = true;
            this.rb_dataOutput_normal.Checked = true;
            this.rb_dataOutput_normal.Location = new Point(105, 7);
            this.rb_dataOutput_normal.Name = "rb_dataOutput_normal";
            this.rb_dataOutput_normal.Size = new Size(66, 20);
            this.rb_dataOutput_normal.TabIndex = 32;
            this.rb_dataOutput_normal.TabStop = true;
            this.rb_dataOutput_normal.Text = "常规";
            this.rb_dataOutput_normal.UseVisualStyleBackColor = true;
            // 
            // UC_DP3264AutoSetStepHome
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.Controls.Add(this.groupBox_ModuleInfo);
            this.Controls.Add(this.groupBox_ScrDriveInfo);
            this.Controls.Add(this.groupBox_scanBdWorkMode);
            this.Name = "UC_DP3264AutoSetStepHome";
            this.Size = new Size(514, 369);
            this.Load += new EventHandler(this.UC_DP3264AutoSetStepHome_Load);
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.panel_PixelInfo.ResumeLayout(false);
            this.panel_PixelInfo.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.groupBox_ScrDriveInfo.ResumeLayout(false);
            this.groupBox_scanBdWorkMode.ResumeLayout(false);
            this.panel_hctrl_polarity.ResumeLayout(false);
            this.panel_dataGroupOutput.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
