/*
 * A setup page for the SM16017DS chip that turns the user's module and receiver-card choices into
 * scan-board settings. It is exported through MEF as a UC_AutoSetStepHomeBase. On Load it fills
 * the drive-type and decode-type lists from binding sources and selects the values that match the
 * current ScanBoardProp. The radio buttons and combo boxes then update the label text, the layout
 * and the flags in _moduleAutoSetParam. UpdateScanBoardProperty reads every control into an
 * AutoSetParam and hands it to the chip factory, which fills _scanBoardProp; the control size is
 * then derived from the result. ScanBoardProp must be assigned before Load or
 * UpdateScanBoardProperty, because both read it directly.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(SyveTra.GigabitSystem.UI.UC_AutoSetStepHomeBase))]
    public partial class UC_SM16017DSAutoSetStepHome : UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// Holds ComboBoxDataSet items whose Name is shown and whose Data is a DecodeType;
        /// UpdateLanguage renames these items in place.
        /// </summary>
        private BindingSource _codeTypeBs = new BindingSource();
        /// <summary>
        /// Holds the seven ModuleDriveTypeInfo entries for the drive-type combo; InitParameters
        /// clears and rebuilds it on every Load.
        /// </summary>
        private BindingSource _moduleDataTypeBs = new BindingSource();
        /// <summary>
        /// Filled by UpdateLanguage from the "Form_LEDScreenConfig_String" section; each label
        /// lookup falls back to a built-in Chinese string when a key is not found.
        /// </summary>
        private Hashtable _hsLangTable = null;
        /// <summary>
        /// Filled by UpdateLanguage from the "ProtocolEnum_Interface" section and used only to name
        /// decode types.
        /// </summary>
        private Hashtable _hsProtocalTable = null;
        /// <summary>
        /// Stays null until UpdateScanBoardProperty assigns it, so ResetMinOE must not run before
        /// that call.
        /// </summary>
        private IChipAutoSetFactory _chipAutoSetFactory = null;
        /// <summary>
        /// Fixed to SM16017DS and never reassigned here; UpdateScanBoardProperty uses it to pick
        /// the factory.
        /// </summary>
        private ChipType _selectChipType = ChipType.SM16017DS;
        /// <summary>
        /// Created in the constructor and changed in place by the event handlers and
        /// FillScanBdPropDefaultContent.
        /// </summary>
        private ModuleAutoSetParam _moduleAutoSetParam = null;
        private ScanBoardProperty _scanBoardProp = null;

        public override ChipType SelectChipType
        {
            get
            {
                return this._selectChipType;
            }
        }

        /// <summary>
        /// The getter hands out GetClone() of the stored object, while the setter stores the given
        /// object directly, so later handler writes go to the object that was passed in.
        /// </summary>
        public override ModuleAutoSetParam ModuleAutoSetParam
        {
            get { return this._moduleAutoSetParam.GetClone(); }
            set { this._moduleAutoSetParam = value; }
        }

        /// <summary>
        /// Holds the caller's object; FillScanBdPropDefaultContent passes the field by ref, so the
        /// factory can replace it.
        /// </summary>
        public override ScanBoardProperty ScanBoardProp
        {
            get { return this._scanBoardProp; }
            set { this._scanBoardProp = value; }
        }

        public UC_SM16017DSAutoSetStepHome()         
        {
            // The parameter object is built right after the controls so it exists before Load
            // checks the normal-module radio, which fires CheckedChanged and writes
            // IsNornalModule.
            InitializeComponent();
            this.InitModuleAutoSetParam();          
        }        

        private void UC_SM16017DSAutoSetStepHome_Load(object sender, EventArgs e)
        {
            // The lists are filled at Load rather than in the constructor, so ScanBoardProp must
            // be assigned by then.
            this.InitParameters();
        }

        /// <summary>
        /// Only the normal radio is wired, but the two radios share groupBox_ModuleInfo and toggle
        /// each other, so a click on either one raises this handler. For example, clicking "异型灯板"
        /// unchecks the normal radio, the handler sees abnormal checked, stores IsNornalModule
        /// false and shows the driver-count panel.
        /// </summary>
        private void radioButton_normalModule_CheckedChanged(object sender, EventArgs e)
        {       
            bool visibleflag = false;
            if (this.radioButton_abnormalModule.Checked)
            {
                this._moduleAutoSetParam.IsNornalModule = false;
                visibleflag = true;
            }
            else
            {
                // Reached whenever abnormal is not checked; forcing normal on keeps one of the
                // pair selected.
                this.radioButton_normalModule.Checked = true;
                this._moduleAutoSetParam.IsNornalModule = true;
                visibleflag = false;
            }
            
            SetControlLocation(visibleflag);
        }

        /// <summary>
        /// Shows or hides the driver-count panel and slides the pixel panel under it. The panel
        /// sits at Y 52, so the pixel panel moves to Y 92 when the panel is shown and to Y 72 when
        /// it is hidden.
        /// </summary>
        private void SetControlLocation(bool visibleflag)
        {
            // This default is replaced on every path, because each lookup assigns the out value
            // and each failed lookup sets its own fallback.
            string langString = "一组数据一种颜色驱动芯片数:";
            if (visibleflag)
            {
                this.panel_driverNumPerColor.Visible = true;
                if (this.comboBox_scrDriveInfo.SelectedIndex != -1)
                {
                    ModuleDriveTypeInfo moduleDriveInfo = (ModuleDriveTypeInfo)this.comboBox_scrDriveInfo.SelectedItem;
                    // The single-group wording applies only to a serial 1/32 drive on an abnormal
                    // module; every other case uses the per-colour wording.
                    if (moduleDriveInfo.ScrDriveType == ScreenDriveType.Serial_1_32Scan && this.radioButton_abnormalModule.Checked)
                    {
                        if (!CustomTransform.GetLanguageString("driverNumPerColor", _hsLangTable, out langString))
                        {
                            langString = "单组数据驱动芯片数:";
                        }
                    }
                    else
                    {
                        if (!CustomTransform.GetLanguageString("OnedriverNumPerColor", _hsLangTable, out langString))
                        {
                            langString = "一组数据一种颜色驱动芯片数:";
                        }
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("OnedriverNumPerColor", _hsLangTable, out langString))
                    {
                        langString = "一组数据一种颜色驱动芯片数:";
                    }
                }
                this.label_driverNumPerColor.Text = langString;
                // The 40-pixel gap leaves room for the now-visible 33-pixel-high driver panel.
                this.panel_PixelInfo.Location = new Point(this.panel_PixelInfo.Location.X, this.panel_driverNumPerColor.Location.Y + 40);
            }
            else
            {
                this.panel_driverNumPerColor.Visible = false;
                // With the driver panel hidden, a 20-pixel offset pulls the pixel panel up into
                // the freed space.
                this.panel_PixelInfo.Location = new Point(this.panel_PixelInfo.Location.X, this.panel_driverNumPerColor.Location.Y + 20);
            }
        }

        /// <summary>
        /// Uses the same wording rule as SetControlLocation but leaves visibility alone, so the
        /// label stays correct when the drive type changes while the panel is showing. With no
        /// selection the label keeps its current text.
        /// </summary>
        private void comboBox_scrDriveInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string langString = "一组数据一种颜色驱动芯片数:";
            if (comboBox_scrDriveInfo.SelectedIndex != -1)
            {
                ModuleDriveTypeInfo moduleDriveInfo = (ModuleDriveTypeInfo)this.comboBox_scrDriveInfo.SelectedItem;
                if (moduleDriveInfo.ScrDriveType == ScreenDriveType.Serial_1_32Scan && this.radioButton_abnormalModule.Checked)
                {
                    if (!CustomTransform.GetLanguageString("driverNumPerColor", _hsLangTable, out langString))
                    {
                        langString = "单组数据驱动芯片数:";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("OnedriverNumPerColor", _hsLangTable, out langString))
                    {
                        langString = "一组数据一种颜色驱动芯片数:";
                    }
                }
                this.label_driverNumPerColor.Text = langString; 
            }
        }

        /// <summary>
        /// The repeat checkbox is shown only for the four RA serial decode types.
        /// GetSerialRepeatTimes tests the same four, so the two lists have to change together.
        /// </summary>
        private void comboBox_Code_SelectedIndexChanged(object sender, EventArgs e)
        {
            DecodeType selDecodeType = this.GetDecodeType();
            if (selDecodeType == DecodeType.SerialDecode_4_RA
                || selDecodeType == DecodeType.SerialDecode_2Serial_RA
                || selDecodeType == DecodeType.SerialDecode_2_RA
                || selDecodeType == DecodeType.SerialDecode_1_RA)
            {
                this.checkBox_repeatTiems.Visible = true;
            }
            else
            {
                this.checkBox_repeatTiems.Visible = false;
            }
        }

        public override bool ResetMinOE(ref int minOE)
        {
            // Reads the value from the factory and always reports success.
            minOE = this._chipAutoSetFactory.GetScannerPropertyAccessorMinOE;
            return true;
        }

        /// <summary>
        /// Loads both language tables, translates the designer controls by this control's Name,
        /// then renames the decode entries from their stored DecodeType. The drive-type names are
        /// built only at Load, so they do not change here.
        /// </summary>
        public override bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "Form_LEDScreenConfig_String", out this._hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangFileName, "ProtocolEnum_Interface", out this._hsProtocalTable);
            MultiLanguageUtils.UpdateLanguage(lanFileName, this.Name, this);
            for (int i = 0; i < this._codeTypeBs.Count; i++)
            {
                ComboBoxDataSet ds = (ComboBoxDataSet)this._codeTypeBs[i];
                ds.Name = this.CodeTypeToString((DecodeType)ds.Data);
            }
            // Without this reset the combo would keep showing the old item names, because editing
            // ds.Name does not notify the binding.
            this._codeTypeBs.ResetBindings(false);
            return true;
        }

        public override bool UpdateScanBoardProperty()
        {
            // The factory must be chosen before FillScanBdPropDefaultContent, which calls into it.
            this._chipAutoSetFactory = ChipDataMaker.GetChipAutoSetFactoryBase(this.SelectChipType);
            this._moduleAutoSetParam.SmartSetRunType = SmartSetRunMode.SelectChip;
            FillScanBdPropDefaultContent();  
            return true;
        }

        //智能设置时用于填充扫描板特性
        private void FillScanBdPropDefaultContent()
        {
            // The driver count is taken from the spin box only for abnormal modules; normal
            // modules keep the value already stored (1 after construction).
            if (!this._moduleAutoSetParam.IsNornalModule)
            {
                this._moduleAutoSetParam.DriverNumPerColor = (Byte)this.numericUpDown_driverNumPerColor.Value;
            }

            ScreenDriveType scrDriveType;
            Byte serialColorNum;
            Byte serialDotsNumPerColor;
            // With no drive type selected, the defaults are concurrent 1/32 scan with zero colours
            // and zero dots.
            GetModuleDriveType(out scrDriveType, out serialColorNum, out serialDotsNumPerColor);

            // GetScanMode, GetOEpolarity and GetDataGroupType also set NeedDiscernItem flags as
            // side effects, so calling them is required even though their return values are fixed
            // or nearly fixed.
            ScanType scanModeProp = this.GetScanMode();
            // GetOEpolarity reads the driver chip type from ScanBoardProp before the factory
            // rewrites it, so the result depends on the prop that was passed in.
            OEPolarityType oePolarity = this.GetOEpolarity();
            DecodeType decodeType = this.GetDecodeType();
            Byte repeatTimes = this.GetSerialRepeatTimes(decodeType);

            // The load area starts at a single module column and row.
            int initScannerLoadColumn = 1;
            int initScannerLoadRow = 1;            
            byte dataGroup = this.GetDataGroupType();

            AutoSetParam tempParam = new AutoSetParam();
            tempParam.ScrDriveType = scrDriveType;
            tempParam.SerialColorNum = serialColorNum;
            tempParam.SerialDotsNumPerColor = serialDotsNumPerColor;
            tempParam.ScanType = scanModeProp;
            tempParam.OEPolarityType = oePolarity;
            tempParam.DecodeType = decodeType;
            tempParam.EnterRepeatTimes = repeatTimes;
            tempParam.DataGroup = dataGroup;
            tempParam.ScannerLoadColumn = initScannerLoadColumn;
            tempParam.ScannerLoadRow = initScannerLoadRow;
            tempParam.ModCascadeType = this.GetModConnectType();
            tempParam.DataGroupOutPutType = GetDataGroupOutputMode();
            tempParam.IsGhostSignalNegation = this.IsHCtrlNegation();
            // These casts to Byte are why CheckParamtersValid caps rows and columns at 255.
            tempParam.PixColsInMod = (Byte)this.numericUpDown_pixColsInMod.Value;
            tempParam.PixRowsInMod = (Byte)this.numericUpDown_pixRowsInMod.Value;
            // The factory receives the field by ref, so the reads below see whatever object it
            // leaves there.
            _chipAutoSetFactory.FillScanBdPropDefaultContent(tempParam, ref _scanBoardProp);

            // The control size is the module pixel size times the module count; for example, 64
            // pixel columns times 2 module columns gives a ControlWidth of 128.
            this._moduleAutoSetParam.TempParaData.ControlWidth = this.ScanBoardProp.StandardLedModuleProp.ModulePixelCols * this.ScanBoardProp.ModuleCols;
            this._moduleAutoSetParam.TempParaData.ControlHeight = this.ScanBoardProp.StandardLedModuleProp.ModulePixelRows * this.ScanBoardProp.ModuleRows;
            // Masks the high nibble of the second channel byte; for example, 0x5A & 0xF0 gives
            // 0x50 and matches. When it matches, the shift unit count is the spin-box driver count
            // times 16, so 3 gives 48. The spin box is read here even for normal modules.
            if ((this.ScanBoardProp.StandardLedModuleProp.ChannelEnableData[1] & 0xf0) == 0x50)
            {
                this.ScanBoardProp.ShiftUnitNum = (int)this.numericUpDown_driverNumPerColor.Value * 16;
            }            
        }

        /// <summary>
        /// Shows a warning and returns false at the first failed check: first a missing decode
        /// type, then rows or columns over 255. It returns true only when both checks pass.
        /// </summary>
        public override bool CheckParamtersValid()
        {
            string langString = string.Empty;
            if (this.comboBox_Code.SelectedIndex == -1)
            {
                if (!CustomTransform.GetLanguageString("ChooseDecodeType", _hsLangTable, out langString))
                {
                    langString = "请选择译码方式!";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, langString, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }

            if ((int)this.numericUpDown_pixRowsInMod.Value > 255 || (int)this.numericUpDown_pixColsInMod.Value > 255)
            {
                if (!CustomTransform.GetLanguageString("ModColRowOverLimit", _hsLangTable, out langString))
                {
                    langString = "模块的像素行或列不能超过255!";
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, langString, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            return true;
        }

        #region 辅助函数
        /// <summary>
        /// Always reports the 2.1 data group and marks the data group for automatic detection.
        /// </summary>
        private Byte GetDataGroupType()
        {
            ///***数据组的类型  3.0 or 2.1
            _moduleAutoSetParam.NeedDiscernItem.bDataGroup = true;
            return (Byte)dataGroupType.V2_1;
        }

        private ModuleCascadeDiretion GetModConnectType()
        {
            ///***获得级联方向
            return ModuleCascadeDiretion.Right2Left;
        }

        /// <summary>
        /// The scan mode is fixed at 1/32, and scan mode is flagged for detection.
        /// </summary>
        private ScanType GetScanMode()
        {       
            _moduleAutoSetParam.NeedDiscernItem.bScanMode = true;
            return ScanType.Scan_32;
        }

        /// <summary>
        /// For a non-PWM driver chip, polarity is left to auto-setting and marked for detection.
        /// For a PWM chip it is fixed high and not detected.
        /// </summary>
        private OEPolarityType GetOEpolarity()
        {
            // This reset is overwritten on both paths below.
            _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = false;
            bool isPWMChip = ChipInherentProperty.IsPWMChip(this.ScanBoardProp.StandardLedModuleProp.DriverChipType);
            if (!isPWMChip)
            {
                _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = true;
                return OEPolarityType.AutoSet;
            }

            _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = false;
            return OEPolarityType.OEPloarity_High;
        }

        /// <summary>
        /// SelectedValue is the DecodeType because ValueMember is "Data". With no selection the
        /// method falls back to LineDecode.
        /// </summary>
        private DecodeType GetDecodeType()
        {
            if (this.comboBox_Code.SelectedIndex != -1)
            {
                return (DecodeType)this.comboBox_Code.SelectedValue;
            }
            return DecodeType.LineDecode;
        }

        //***获得驱动信息
        private void GetModuleDriveType(out ScreenDriveType scrDriveType, out Byte serialColorNum, out Byte serialDotsNumPerColor)
        {
            // These defaults match the concurrent entry built in InitParameters, which also uses
            // zero colours and zero dots.
            scrDriveType = ScreenDriveType.Concurrent_1_32Scan;
            serialColorNum = 0;
            serialDotsNumPerColor = 0;
            if (this.comboBox_scrDriveInfo.SelectedIndex != -1)
            {
                ModuleDriveTypeInfo moduleDriveInfo = (ModuleDriveTypeInfo)this.comboBox_scrDriveInfo.SelectedItem;
                scrDriveType = moduleDriveInfo.ScrDriveType;
                serialColorNum = moduleDriveInfo.SerialColorNum;
                serialDotsNumPerColor = moduleDriveInfo.SerialDotsNumPerColor;
            }
        }

        /// <summary>
        /// Returns 2 only for the four RA serial types with the checkbox ticked. Every other case
        /// returns 1; for example, LineDecode with the box ticked still gives 1.
        /// </summary>
        private Byte GetSerialRepeatTimes(DecodeType decodeType)
        {
            //***3.0一般是重复2遍
            if (decodeType == DecodeType.SerialDecode_4_RA
                || decodeType == DecodeType.SerialDecode_2Serial_RA
                || decodeType == DecodeType.SerialDecode_2_RA
                || decodeType == DecodeType.SerialDecode_1_RA)
            {
                if (checkBox_repeatTiems.Checked)
                {
                    return 2;
                }
            }
            //***2.1一般是不重复
            return 1;
        }

        //串行译码空行时间
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, Byte repeatTimes)
        {
            // Non-serial decoding keeps 25. For serial decoding the helper's value is raised to at
            // least 25, so a helper result of 18 becomes 25 and 40 stays 40.
            int retBlinkTime = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                retBlinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                retBlinkTime = Math.Max(retBlinkTime, 25);
            }
            return retBlinkTime;
        }

        //数据输出模式的类型  满组还是不满组
        private DataGroupOutPutMode GetDataGroupOutputMode()
        {
            // The radios are tested in order and the first checked one wins; if none is checked,
            // the mode stays Normal.
            DataGroupOutPutMode ret = DataGroupOutPutMode.Normal;
            if (this.rb_dataOutput_normal.Checked)
            {
                ret = DataGroupOutPutMode.Normal;
            }
            else if (this.rb_dataOutput_20Group.Checked)
            {
                ret = DataGroupOutPutMode.FullGroup_20;
            }
            else if (this.rb_dataOutput_24Group.Checked)
            {
                ret = DataGroupOutPutMode.FullGroup_24;
            }
            else if (this.rb_dataOutput_28Group.Checked)
            {
                ret = DataGroupOutPutMode.FullGroup_28;
            }
            return ret;
        }

        //余辉控制信号是否取反
        private bool IsHCtrlNegation()
        {
            // A checked "低" radio means the signal is negated, which is the inverse of
            // SetHCtrlHighLowMode's input.
            bool ret = this.rb_hctrl_low.Checked;
            return ret;
        }
        #endregion

        #region 控件加载初始化
        private void InitParameters()
        {
            // Neither module radio is checked in the designer, so this change fires
            // CheckedChanged, hides the driver panel and sets IsNornalModule to true.
            this.radioButton_normalModule.Checked = true;

            // The list is cleared first so a repeated Load does not duplicate entries. It then
            // gets seven entries: concurrent, plus three or four colours with 1, 8 or 16 dots.
            this._moduleDataTypeBs.Clear();
            ModuleDriveTypeInfo driveInfo = new ModuleDriveTypeInfo(this.ModuleDataTypeToString(ScreenDriveType.Concurrent_1_32Scan, 0, 0), ScreenDriveType.Concurrent_1_32Scan, 0, 0);
            this._moduleDataTypeBs.Add(driveInfo);
            driveInfo = new ModuleDriveTypeInfo(this.ModuleDataTypeToString(ScreenDriveType.Serial_1_32Scan, 3, 1), ScreenDriveType.Serial_1_32Scan, 3, 1);
            this._moduleDataTypeBs.Add(driveInfo);
            driveInfo = new ModuleDriveTypeInfo(this.ModuleDataTypeToString(ScreenDriveType.Serial_1_32Scan, 3, 8), ScreenDriveType.Serial_1_32Scan, 3, 8);
            this._moduleDataTypeBs.Add(driveInfo);
            driveInfo = new ModuleDriveTypeInfo(this.ModuleDataTypeToString(ScreenDriveType.Serial_1_32Scan, 3, 16), ScreenDriveType.Serial_1_32Scan, 3, 16);
            this._moduleDataTypeBs.Add(driveInfo);
            driveInfo = new ModuleDriveTypeInfo(this.ModuleDataTypeToString(ScreenDriveType.Serial_1_32Scan, 4, 1), ScreenDriveType.Serial_1_32Scan, 4, 1);
            this._moduleDataTypeBs.Add(driveInfo);
            driveInfo = new ModuleDriveTypeInfo(this.ModuleDataTypeToString(ScreenDriveType.Serial_1_32Scan, 4, 8), ScreenDriveType.Serial_1_32Scan, 4, 8);
            this._moduleDataTypeBs.Add(driveInfo);
            driveInfo = new ModuleDriveTypeInfo(this.ModuleDataTypeToString(ScreenDriveType.Serial_1_32Scan, 4, 16), ScreenDriveType.Serial_1_32Scan, 4, 16);
            this._moduleDataTypeBs.Add(driveInfo);
            this.comboBox_scrDriveInfo.DisplayMember = "DisplayName";
            // Binding the data source selects the first entry, which raises
            // comboBox_scrDriveInfo_SelectedIndexChanged.
            this.comboBox_scrDriveInfo.DataSource = this._moduleDataTypeBs;
            // The concurrent entry was built with zero counts, so its lookup passes 0 and 0
            // instead of the stored counts.
            if (this._scanBoardProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Concurrent_1_32Scan)
            {
                this.SetScreenDriveType(this._scanBoardProp.StandardLedModuleProp.ScreenDriveType, 0, 0);
            }
            else
            {
                this.SetScreenDriveType(this._scanBoardProp.StandardLedModuleProp.ScreenDriveType, this._scanBoardProp.StandardLedModuleProp.SerialColorNum, this._scanBoardProp.StandardLedModuleProp.SerialDotsNumPerColor);
            }
            
            this.SetModuleSizeControl(this._scanBoardProp.StandardLedModuleProp.ModulePixelCols, this._scanBoardProp.StandardLedModuleProp.ModulePixelRows);

            this._codeTypeBs.Clear();
            // Every DecodeType value is listed except TableDecode and SerialDecode_3Serial_RA.
            foreach (DecodeType decodeType in Enum.GetValues(typeof(DecodeType)))
            {
                if (decodeType != DecodeType.TableDecode && decodeType != DecodeType.SerialDecode_3Serial_RA)
                {
                    ComboBoxDataSet ds = new ComboBoxDataSet(this.CodeTypeToString(decodeType), decodeType);
                    this._codeTypeBs.Add(ds);
                }
            }

            this.comboBox_Code.DisplayMember = "Name";
            this.comboBox_Code.ValueMember = "Data";
            // DisplayMember and ValueMember are set before DataSource, so the binding picks up
            // Name for display and Data for SelectedValue.
            this.comboBox_Code.DataSource = this._codeTypeBs;

            // The conversion runs on the object returned by Clone, not on StandardLedModuleProp
            // itself, and the converted type is then selected in the combo.
            LEDModuleProperty tempProp = (LEDModuleProperty)this.ScanBoardProp.StandardLedModuleProp.Clone();
            CustomTransform.HWDecodeTypeToRealDecodeType(ref tempProp);
            this.SetDecodeControl(tempProp.DecType);

            //***重复译码次数根据译码决定
            if (this._scanBoardProp.SerialDecodeRepeatTimes == 1)
            {
                this.checkBox_repeatTiems.Checked = false;
            }
            else
            {
                this.checkBox_repeatTiems.Checked = true;
            }

            // The HUB output mode and the signal polarity are always reset to Normal and high;
            // they are not read from ScanBoardProp.
            this.SetDataGroupOutputMode(DataGroupOutPutMode.Normal);

            this.SetHCtrlHighLowMode(false);            
        }

        private void SetScreenDriveType(ScreenDriveType scrDriveType, Byte serialColorNum, Byte serialDotsNumPerColor)
        {
            // The name is left empty because the combo finds its entry through
            // ModuleDriveTypeInfo's Equals; the entry it finds depends on how that type compares.
            ModuleDriveTypeInfo driveInfo = new ModuleDriveTypeInfo("", scrDriveType, serialColorNum, serialDotsNumPerColor);
            this.comboBox_scrDriveInfo.SelectedItem = driveInfo;
        }

        private void SetModuleSizeControl(int width, int height)
        {
            bool isReadOnly;
            // The read-only flag from ControlRestrict is discarded for both spin boxes.
            ControlRestrict.SetControlValue(this.numericUpDown_pixColsInMod, width, out isReadOnly);
            ControlRestrict.SetControlValue(this.numericUpDown_pixRowsInMod, height, out isReadOnly);
        }

        private void SetDecodeControl(DecodeType type)
        {
            // Selecting by value works only because ValueMember is "Data".
            this.comboBox_Code.SelectedValue = type;
        }

        private void SetModuleTypeControl(bool isNormalModule)
        {
            // The radio and the parameter flag are set together, so they agree even before the
            // CheckedChanged handler runs.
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
        /// 数据是否进行满组输出
        /// </summary>
        /// <param name="outputMode"></param>
        private void SetDataGroupOutputMode(DataGroupOutPutMode outputMode)
        {
            // Any value outside the four known modes falls back to the normal radio.
            switch (outputMode)
            {
                case DataGroupOutPutMode.Normal:
                    this.rb_dataOutput_normal.Checked = true;
                    break;
                case DataGroupOutPutMode.FullGroup_20:
                    this.rb_dataOutput_20Group.Checked = true;
                    break;
                case DataGroupOutPutMode.FullGroup_24:
                    this.rb_dataOutput_24Group.Checked = true;
                    break;
                case DataGroupOutPutMode.FullGroup_28:
                    this.rb_dataOutput_28Group.Checked = true;
                    break;
                default:
                    this.rb_dataOutput_normal.Checked = true;
                    break;
            }      
        }

        /// <summary>
        /// 余辉控制信号极性设置成高电平还是低电平
        /// </summary>
        /// <param name="isNegation"></param>
        private void SetHCtrlHighLowMode(bool isNegation)
        {
            // Sets both radios so that IsHCtrlNegation returns the same value that was passed in.
            this.rb_hctrl_hight.Checked = !isNegation;
            this.rb_hctrl_low.Checked = isNegation;          
        }

        private void InitModuleAutoSetParam()
        {
            // TempParaData and NeedDiscernItem must exist here, because
            // FillScanBdPropDefaultContent and the Get helpers write into them without creating
            // them.
            this._moduleAutoSetParam = new ModuleAutoSetParam();
            this._moduleAutoSetParam.IsNornalModule = true;           
            this._moduleAutoSetParam.DriverNumPerColor = 1;
            this._moduleAutoSetParam.NeedDiscernItem = new NeedIntelligentDiscern();
            this._moduleAutoSetParam.TempParaData = new TempParameterData();           
        }

        //枚举译码方式转换为字符
        private String CodeTypeToString(DecodeType decodeType)
        {
            String langString = string.Empty;
            // The enum name is the lookup key, and the raw enum name is the fallback, so a decode
            // type always gets a non-empty label.
            if (CustomTransform.GetLanguageString(decodeType.ToString(), this._hsProtocalTable, out langString))
            {
                return langString;
            }
            else
            {
                return decodeType.ToString();
            }
        }

        //模块类型
        private String ModuleDataTypeToString(ScreenDriveType scrDriveType, Byte serialColorNum, Byte serialDotsNumPerColor)
        {
            // Combinations outside concurrent or three/four colours with 1, 8 or 16 dots return
            // this empty string. For example, (Serial_1_32Scan, 3, 8) looks up
            // "ThreeColor8DotSerial" and falls back to "三色8点串行".
            String str = "";

            if (scrDriveType == ScreenDriveType.Concurrent_1_32Scan)
            {
                if (!CustomTransform.GetLanguageString("ConcurrentDrive", this._hsLangTable, out str))
                {
                    str = "并行驱动";
                }
            }
            else
            {
                if (serialColorNum == 3)
                {
                    if (serialDotsNumPerColor == 1)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor1DotSerial", this._hsLangTable, out str))
                        {
                            str = "三色1点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 8)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor8DotSerial", this._hsLangTable, out str))
                        {
                            str = "三色8点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 16)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor16DotSerial", this._hsLangTable, out str))
                        {
                            str = "三色16点串行";
                        }
                    }
                }
                else if (serialColorNum == 4)
                {
                    if (serialDotsNumPerColor == 1)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor1DotSerial", this._hsLangTable, out str))
                        {
                            str = "四色1点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 8)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor8DotSerial", this._hsLangTable, out str))
                        {
                            str = "四色8点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 16)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor16DotSerial", this._hsLangTable, out str))
                        {
                            str = "四色16点串行";
                        }
                    }
                }
            }
            return str;
        }
        #endregion
    }    
}
