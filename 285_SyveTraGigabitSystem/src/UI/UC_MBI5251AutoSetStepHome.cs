/*
 * Collects LED module settings for the MBI5251 chip, turns them into an AutoSetParam, and lets the
 * chip's auto-set factory fill the shared ScanBoardProperty. The host must assign ScanBoardProp
 * before the Load event, because InitParameters builds every combo box and radio group from that
 * object. UpdateLanguage later renames the bound combo entries and rebuilds the data-group list.
 * UpdateScanBoardProperty fetches the factory and calls FillScanBdPropDefaultContent, which reads
 * the controls through the Get* helpers; several of these return fixed values and also set flags
 * in NeedDiscernItem. Event handlers keep the module-type radios, the driver-count panel, the
 * decode and scan combos and the over-16-scan list in step with each other.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Composition;


using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public partial class UC_MBI5251AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// 当前选择的芯片类型
        /// </summary>
        public override ChipType SelectChipType
        {
            // Returns _selectChipType, which starts as MBI5251 and is not reassigned anywhere in
            // this class, so the factory lookup and the scan-list rebuild always use that chip.
            get
            {
                return _selectChipType;
            }
        }
        /// <summary>
        /// 模块自动设置参数
        /// </summary>
        public override ModuleAutoSetParam ModuleAutoSetParam
        {
            get
            {
                // Callers get a clone, so their edits do not reach the instance that
                // FillScanBdPropDefaultContent and the event handlers keep updating; only the
                // setter replaces that instance.
                return _moduleAutoSetParam.GetClone();
            }
            set
            {
                // Stores the given reference itself, so the caller's object becomes the one this
                // control mutates; a null value fails with a NullReferenceException in the next
                // handler that touches it.
                _moduleAutoSetParam = value;
            }
        }
        /// <summary>
        /// 智能设置后的扫描板属性
        /// </summary>
        public override ScanBoardProperty ScanBoardProp
        {
            get
            {
                // Returns the live object, not a copy; FillScanBdPropDefaultContent and the
                // channel dialog write into it in place.
                return _scanBoardProp;
            }
            set
            {
                // Must be set before the control loads, because InitParameters reads
                // StandardLedModuleProp and the module counts from it without a null check.
                _scanBoardProp = value;
            }
        }

        /// <summary>
        /// 译码方式（下拉框数据绑定源）
        /// </summary>
        private BindingSource _codeTypeBs = new BindingSource();
        /// <summary>
        /// 扫描方式（下拉框数据绑定源）
        /// </summary>
        private BindingSource _scanTypeBs = new BindingSource();

        /// <summary>
        /// OE类型（下拉框数据绑定源）
        /// </summary>
        private BindingSource _oeTypeBs = new BindingSource();
        /// <summary>
        /// 模块数据类型下拉框数组绑定源
        /// </summary>
        private BindingSource _moduleDataTypeBs = new BindingSource();

        /// <summary>
        /// 多语言字典
        /// </summary>
        private Hashtable _hsLangTable = null;

        /// <summary>
        /// Holds the protocol enum language table read from the proxy language file;
        /// CodeTypeToString, ScanTypeToString and OETypeToString look enum names up in it.
        /// </summary>
        private Hashtable _hsProtocalTable = null;
        /// <summary>
        /// 芯片自动设置工厂
        /// </summary>
        private IChipAutoSetFactory _chipAutoSetFactory = null;
        /// <summary>
        /// 芯片信息
        /// </summary>
        private ChipMBI5251Info _chipInfo = null;
        /// <summary>
        /// 根据用户添加的屏体参数参考信息生成的扫描板属性参数
        /// </summary>
        private ScanBoardProperty _scanBoardProp = null;
        /// <summary>
        /// 芯片类型
        /// </summary>
        private ChipType _selectChipType = ChipType.MBI5251;

        /// <summary>
        /// 模块智能设置参数
        /// </summary>
        private ModuleAutoSetParam _moduleAutoSetParam = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_MBI5251AutoSetStepHome()
        {
            // InitializeComponent must run first so the designer controls exist.
            // InitModuleAutoSetParam then gives the handlers a non-null parameter object, which
            // matters because checking the normal-module radio during load raises CheckedChanged,
            // and that handler writes to it.
            InitializeComponent();
            InitModuleAutoSetParam();
        }

        /// <summary>
        /// 重置最小OE
        /// </summary>
        /// <param name="minOE">芯片自动设置工厂提供的最小OE</param>
        public override bool ResetMinOE(ref int minOE)
        {
            // Reads the minimum OE from the factory stored by UpdateScanBoardProperty, so that
            // method must have run first or the factory is still null; the result is always true.
            minOE = _chipAutoSetFactory.GetScannerPropertyAccessorMinOE;
            return true;
        }

        /// <summary>
        /// 更新多语言显示
        /// </summary>
        /// <param name="lanFileName">当前启动使用的多语言文件名</param>
        /// <param name="proxyLangFileName">当前启动ProxyLaguage时使用的多语言文件名</param>
        public override bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            // Loads two tables: the screen-config strings used for messages and labels, and the
            // protocol enum strings used for combo entry names.
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "Form_LEDScreenConfig_String", out _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangFileName, "ProtocolEnum_Interface", out _hsProtocalTable);

            // Translates the designer controls by this control's Name and keeps the file name for
            // the channel dialog opened later.
            MultiLanguageUtils.UpdateLanguage(lanFileName, this.Name, this);
            _lanFileName = lanFileName;

            //更新下拉框内容
            for (int i = 0; i < _codeTypeBs.Count; i++)
            {
                // Each bound entry keeps its enum value in Data, so only Name is rewritten from
                // that value.
                ComboBoxDataSet tmp = _codeTypeBs[i] as ComboBoxDataSet;
                tmp.Name = CodeTypeToString((DecodeType)tmp.Data);
            }
            // ResetBindings makes the bound combo pick up the renamed entries; the same pattern
            // repeats for the scan and OE lists below.
            _codeTypeBs.ResetBindings(false);

            for (int i = 0; i < _scanTypeBs.Count; i++)
            {
                ComboBoxDataSet tmp = _scanTypeBs[i] as ComboBoxDataSet;
                tmp.Name = ScanTypeToString((ScanType)tmp.Data);
            }
            _scanTypeBs.ResetBindings(false);

            for (int i = 0; i < _oeTypeBs.Count; i++)
            {
                ComboBoxDataSet tmp = _oeTypeBs[i] as ComboBoxDataSet;
                tmp.Name = OETypeToString((OEPolarityType)tmp.Data);
            }
            _oeTypeBs.ResetBindings(false);

            // Rebuilds the data-group list as 1 through 8 plus one unknown entry, replacing the
            // designer's three items. The unknown entry is last, and SetDataGroupType and the
            // normal-module handler select the final index.
            comboBox_DataGroup.Items.Clear();
            // strUnKnow is read before the containment test, so it can be null here; the branch
            // below replaces it with the built-in fallback text whenever the key is missing.
            string strUnKnow = _hsLangTable != null ? (string)_hsLangTable["Property_Unknown".ToLower()] : null;
            for (int i = 1; i <= 8; i++)
            {
                comboBox_DataGroup.Items.Add(i.ToString());
            }
            // Without the unknown key, the built-in fallback text is added instead, so the list
            // always ends with exactly one unknown entry.
            if (_hsLangTable != null && _hsLangTable.Contains("Property_Unknown".ToLower()))
            {
                comboBox_DataGroup.Items.Add(strUnKnow);
            }
            else
            {
                strUnKnow = "不知道";
                comboBox_DataGroup.Items.Add(strUnKnow);
            }

            // FindString selects the first item whose text starts with the unknown text, so the
            // list opens on the unknown entry rather than on a number.
            comboBox_DataGroup.SelectedIndex = comboBox_DataGroup.FindString(strUnKnow);
            return true;
        }

        /// <summary>
        /// 响应（测试）模块设置
        /// </summary>
        public override bool UpdateScanBoardProperty()
        {
            // Fetches the factory on every call, for the fixed chip type, and keeps it for
            // ResetMinOE.
            _chipAutoSetFactory = ChipDataMaker.GetChipAutoSetFactoryBase(SelectChipType);
            // Marks the smart-set run as local before the properties are filled.
            _moduleAutoSetParam.SmartSetRunType = SmartSetRunMode.LocalRun;

            FillScanBdPropDefaultContent();

            return true;
        }
        /// <summary>
        /// 检查控件内容有效性
        /// </summary>
        /// <returns></returns>
        public override bool CheckParamtersValid()
        {
            // Runs the checks in a fixed order and stops at the first failure, showing one message
            // box with the translated text or a built-in fallback. The result is true only when
            // every check passes.
            string tips = "";
            //选择OE类型
            if (comboBox_OEPolarity.SelectedIndex == -1)
            {
                // The OE combo is hidden by the designer but is still checked here;
                // SetDefaultOEPolarityControl is what gives it a selection during load.
                if (!CustomTransform.GetLanguageString("ChooseOEType", _hsLangTable, out tips))
                {
                    tips = "请选择驱动芯片的OE极性！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, tips, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            //选择译码方式
            if (comboBox_Code.SelectedIndex == -1)
            {
                if (!CustomTransform.GetLanguageString("ChooseDecodeType", _hsLangTable, out tips))
                {
                    tips = "请选择译码方式!";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, tips, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            // Rejects only an empty selection; the unknown entry that UpdateLanguage adds counts
            // as a valid choice.
            if (comboBox_DataGroup.SelectedIndex == -1)
            {
                if (!CustomTransform.GetLanguageString("ChooseDataGroup", _hsLangTable, out tips))
                {
                    tips = "请选择数据组数!";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, tips, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            //选择扫描方式
            if (comboBox_ScanMode.SelectedIndex == -1)
            {
                if (!CustomTransform.GetLanguageString("ChooseScanType", _hsLangTable, out tips))
                {
                    tips = "请选择扫描方式！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, tips, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            //检查模块设置是否合法
            if ((int)numericUpDown_pixRowsInMod.Value > 255
                || (int)numericUpDown_pixColsInMod.Value > 255)
            {
                // Rejects rows and columns above 255 because FillScanBdPropDefaultContent converts
                // each value to a byte.
                if (!CustomTransform.GetLanguageString("ModColRowOverLimit", _hsLangTable, out tips))
                {
                    tips = "模块的像素行或列不能超过255!";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, tips, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            return true;
        }
        /// <summary>
        /// 根据窗体初始化时收集到的信息将当前选择的扫描板属性赋值到全局变量_scanBoardProp;
        /// </summary>
        private void FillScanBdPropDefaultContent()
        {
            // Reads DriverNumPerColor from the spin box only for irregular modules; normal modules
            // keep the value already in the parameter object, which InitModuleAutoSetParam sets to
            // 1.
            if (!_moduleAutoSetParam.IsNornalModule)
            {
                _moduleAutoSetParam.DriverNumPerColor = (byte)(numericUpDown_driverNumPerColor.Value);
            }
            ScreenDriveType scrDriveType;
            byte serialColorNum;
            byte serialDotsNumPerColor;
            GetModuleDriveType(out scrDriveType, out serialColorNum, out serialDotsNumPerColor);
            ScanType scanType = GetScanMode();
            // Order matters: GetOEpolarity reads the driver chip type from the current
            // ScanBoardProp, which the factory fills later in this method, so it sees the values
            // from before this fill.
            OEPolarityType oePolarityType = GetOEpolarity();
            DecodeType decodeType = GetDecodeType();
            // The repeat count depends on the decode type just read: it is 2 only for the listed
            // serial decode types with the repeat box checked, and 1 otherwise.
            byte repeatTimes = GetSerialRepeatTimes(decodeType);
            // The load size is fixed at one module by one module; the load row and column spin
            // boxes are not read here.
            int scannerLoadColumn = 1;
            int scannerLoadRow = 1;


            // Gathers every collected value into one AutoSetParam, which the factory turns into a
            // full ScanBoardProperty and writes back through the ref argument.
            AutoSetParam var = new AutoSetParam();
            var.ScrDriveType = scrDriveType;
            var.SerialColorNum = serialColorNum;
            var.SerialDotsNumPerColor = serialDotsNumPerColor;
            var.ScanType = scanType;
            var.OEPolarityType = oePolarityType;
            var.DecodeType = decodeType;
            var.EnterRepeatTimes = repeatTimes;
            // GetDataGroupType, GetScanMode and GetOEpolarity also set flags in NeedDiscernItem,
            // so each run of this method refreshes those flags.
            var.DataGroup = GetDataGroupType();
            var.ScannerLoadColumn = scannerLoadColumn;
            var.ScannerLoadRow = scannerLoadRow;
            var.ModCascadeType = GetModConnectType();
            var.DataGroupOutPutType = GetDataGroupOutputMode();
            var.IsGhostSignalNegation = IsHCtrlNegation();
            var.PixColsInMod = (byte)numericUpDown_pixColsInMod.Value;
            var.PixRowsInMod = (byte)numericUpDown_pixRowsInMod.Value;
            _chipAutoSetFactory.FillScanBdPropDefaultContent(var, ref _scanBoardProp);

            //虚拟灯板点数
            _moduleAutoSetParam.TempParaData.ControlWidth = ScanBoardProp.StandardLedModuleProp.ModulePixelCols * ScanBoardProp.ModuleCols;
            // The control size is the module pixel count times the module count from the filled
            // properties; for example, 32 pixel columns times 2 module columns gives a width of
            // 64.
            _moduleAutoSetParam.TempParaData.ControlHeight = ScanBoardProp.StandardLedModuleProp.ModulePixelRows * ScanBoardProp.ModuleRows;

            // Compares only the upper four bits of the second channel-enable byte. When they equal
            // 5, the shift unit count becomes 16 per driver chip, so 3 chips per color give 48.
            if ((_scanBoardProp.StandardLedModuleProp.ChannelEnableData[1] & 0xF0) == 0x50)
            {
                ScanBoardProp.ShiftUnitNum = (int)(numericUpDown_driverNumPerColor.Value * 16);
            }
        }



        #region 取得控件内容
        /// <summary>
        /// 取得译码方式
        /// [译码方式]
        /// </summary>
        /// <returns></returns>
        private DecodeType GetDecodeType()
        {
            // SelectedValue holds the DecodeType taken from the Data member; with no selection the
            // method falls back to Dec138.
            if (comboBox_Code.SelectedIndex != -1)
            {
                return (DecodeType)(comboBox_Code.SelectedValue);
            }
            else
            {
                return DecodeType.Dec138;
            }
        }

        /// <summary>
        /// 取得数据组数
        /// </summary>
        /// <returns></returns>
        private byte GetDataGroupType()
        {
            // Ignores the combo, sets the bDataGroup flag and returns a fixed single group.
            _moduleAutoSetParam.NeedDiscernItem.bDataGroup = true;
            return 1;
        }
        /// <summary>
        /// 取得模块级联方向
        /// 数据顺序: 从右到左
        /// </summary>
        /// <returns></returns>
        private ModuleCascadeDiretion GetModConnectType()
        {
            // Does not read the cascade radios; the direction is always right to left.
            return ModuleCascadeDiretion.RightToLeft;
        }

        /// <summary>
        /// 扫描方式
        /// 必须选择一种扫描方式
        /// </summary>
        /// <returns></returns>
        private ScanType GetScanMode()
        {
            // Does not read the scan combo: the result is always Scan32, and bScanMode is set to
            // true on every call, including calls from the scan-mode handler.
            _moduleAutoSetParam.NeedDiscernItem.bScanMode = true;
            return ScanType.Scan32;
        }

        /// <summary>
        /// OE极性
        /// </summary>
        /// <returns></returns>
        private OEPolarityType GetOEpolarity()
        {
            // Clears the flag first and sets it again only for a non-PWM driver chip, which
            // returns Unknown polarity; PWM chips get LatchSignalLow. ScanBoardProp must already
            // be assigned.
            _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = false;
            if (!ChipInherentProperty.IsPWMChip(ScanBoardProp.StandardLedModuleProp.DriverChipType))
            {
                _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = true;
                return OEPolarityType.Unknown;
            }
            else
            {
                _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = false;
                return OEPolarityType.LatchSignalLow;
            }
        }

        /// <summary>
        /// 获取组成模块的发送数据类型
        /// </summary>
        /// <param name="serialDotsNumPerColor"></param>
        /// <param name="serialColorNum"></param>
        /// <param name="scrDriveType"></param>
        private void GetModuleDriveType(out ScreenDriveType scrDriveType, out byte serialColorNum, out byte serialDotsNumPerColor)
        {
            // These defaults describe parallel drive with no serial colors or dots, and they stay
            // in place when nothing is selected.
            scrDriveType = ScreenDriveType.Normal;
            serialColorNum = 0;
            serialDotsNumPerColor = 0;

            if (comboBox_scrDriveInfo.SelectedIndex != -1)
            {
                // The selected item is the ModuleDriveTypeInfo bound in InitParameters, so its
                // three fields copy straight across.
                ModuleDriveTypeInfo DriveInfo = (ModuleDriveTypeInfo)(comboBox_scrDriveInfo.SelectedItem);
                scrDriveType = DriveInfo.ScrDriveType;
                serialColorNum = DriveInfo.SerialColorNum;
                serialDotsNumPerColor = DriveInfo.SerialDotsNumPerColor;
            }

        }

        /// <summary>
        /// 获取串行译码数据重复次数
        /// </summary>
        /// <param name="decodeType"></param>
        /// <returns></returns>
        private byte GetSerialRepeatTimes(DecodeType decodeType)
        {
            // This list of decode types matches the one in comboBox_Code_SelectedIndexChanged that
            // shows the repeat box; the two lists have to stay in step.
            if (decodeType == DecodeType.Dec595 || decodeType == DecodeType.Dec138FF || decodeType == DecodeType.Dec595FF
                || decodeType == DecodeType.Dec6HalfStep)
            {
                if (checkBox_repeatTiems.Checked)
                {
                    return 2;
                }
            }
            return 1;
        }

        /// <summary>
        /// 获取串行译码数据默认消隐时间
        /// </summary>
        /// <param name="decodeType"></param>
        /// <param name="scanType"></param>
        /// <param name="repeatTimes"></param>
        /// <returns></returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            // Non-serial decode types get 25. Serial types take the value CustomTransform computes
            // for the scan type and repeat count, raised to at least 25, so 18 becomes 25 and 40
            // stays 40.
            int blankNum = 25;
            
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                blankNum = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                blankNum = Math.Max(blankNum, 25);
            }
            return blankNum;
        }

        /// <summary>
        /// 余辉控制信号的极性
        /// </summary>
        /// <returns></returns>
        private bool IsHCtrlNegation()
        {
            // A checked low radio means the H control signal is negated.
            return rb_hctrl_low.Checked;
        }

        /// <summary>
        /// 数据组输出类型
        /// </summary>
        /// <returns></returns>
        private DataGroupOutPutMode GetDataGroupOutputMode()
        {
            // Normal is the fallback when none of the four radios is checked.
            DataGroupOutPutMode dataGroupOutputMode = DataGroupOutPutMode.Normal;
            if (rb_dataOutput_normal.Checked)
            {
                dataGroupOutputMode = DataGroupOutPutMode.Normal;
            }
            else if (rb_dataOutput_20Group.Checked)
            {
                dataGroupOutputMode = DataGroupOutPutMode.Group20;
            }
            else if (rb_dataOutput_24Group.Checked)
            {
                dataGroupOutputMode = DataGroupOutPutMode.Group24;
            }
            else if (rb_dataOutput_28Group.Checked)
            {
                dataGroupOutputMode = DataGroupOutPutMode.Group28;
            }
            return dataGroupOutputMode;
        }
        #endregion

        #region 通过控件内容得到文件内容
        /// <summary>
        /// 根据芯片类型获取扫描方式列表
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        private BindingSource GetScanTypeList(ChipType chipType, bool isOver16Scan)
        {
            // Unknown is always the first entry, which SetScanModeControl and the over-16 handler
            // select when nothing else fits.
            BindingSource typeList = new BindingSource();
            ComboBoxDataSet dataSet = new ComboBoxDataSet(ScanTypeToString(ScanType.Unknown), ScanType.Unknown);
            typeList.Add(dataSet);
            foreach (ScanType type in Enum.GetValues(typeof(ScanType)))
            {
                // Drops types the chip info does not support. Supported types whose numeric value
                // is above 16 are kept only when isOver16Scan is true, so with it false a value of
                // 32 is left out while 16 stays.
                if (!_chipInfo.IsSupportScanType(type))
                {
                    continue;
                }
                else if ((int)type > 16)
                {
                    if (isOver16Scan)
                    {
                        dataSet = new ComboBoxDataSet(ScanTypeToString(type), type);
                        typeList.Add(dataSet);
                    }
                }
                else
                {
                    dataSet = new ComboBoxDataSet(ScanTypeToString(type), type);
                    typeList.Add(dataSet);
                }
            }
            return typeList;
        }

      

        /// <summary>
        /// 根据模块芯片数据类型设置控件选项
        /// </summary>
        /// <param name="scrDriveType"></param>
        /// <param name="serialColorNum"></param>
        /// <param name="serialDotsNumPerColor"></param>
        private void SetScreenDriveType(ScreenDriveType scrDriveType, byte serialColorNum, byte serialDotsNumPerColor)
        {

            // ComboBox matches SelectedItem against its items by equality, so whether an entry is
            // selected depends on how ModuleDriveTypeInfo compares instances; this new instance
            // has an empty display name.
            ModuleDriveTypeInfo DriveInfo = new ModuleDriveTypeInfo("", scrDriveType, serialColorNum, serialDotsNumPerColor);
            comboBox_scrDriveInfo.SelectedItem = DriveInfo;
        }

        /// <summary>
        /// 设置模块尺寸控件
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        private void SetModuleSizeControl(int width, int height)
        {
            bool bChange;
            ControlRestrict.SetControlValue(numericUpDown_pixColsInMod, width, out bChange);
            ControlRestrict.SetControlValue(numericUpDown_pixRowsInMod, height, out bChange);
        }
        /// <summary>
        /// 设置数据组数
        /// </summary>
        /// <param name="dataGroup"></param>
        private void SetDataGroupType(byte dataGroup)
        {
            // The search matches numeric entries against dataGroup and falls back to index 1. The
            // method then disables the combo and selects the last item in every case, which after
            // UpdateLanguage is the unknown entry.
            bool find = false;
            for (int i = 0; i < comboBox_DataGroup.Items.Count; i++)
            {
                byte temp;
                if (byte.TryParse(comboBox_DataGroup.Items[i].ToString(), out temp) && temp == dataGroup)
                {
                    find = true;
                    comboBox_DataGroup.SelectedIndex = i;
                    break;
                }
            }

            if (!find)
            {
                comboBox_DataGroup.SelectedIndex = 1;
            }
            comboBox_DataGroup.Enabled = false;
            comboBox_DataGroup.SelectedIndex = comboBox_DataGroup.Items.Count - 1;
            

            
        }
        /// <summary>
        /// 设置模块级联方向
        /// </summary>
        /// <param name="directType"></param>
        private void SetModuleConnectControl(ModuleCascadeDiretion directType)
        {
            // Unrecognized directions fall back to right to left, the same value GetModConnectType
            // always returns.
            switch (directType)
            {
                case ModuleCascadeDiretion.LeftToRight:
                    radioButton_LeftRight.Checked = true;
                    break;
                case ModuleCascadeDiretion.RightToLeft:
                    radioButton_RightLeft.Checked = true;
                    break;
                case ModuleCascadeDiretion.TopDown:
                    radioButton_TopBottom.Checked = true;
                    break;
                case ModuleCascadeDiretion.BottomUp:
                    radioButton_BottomTop.Checked = true;
                    break;
                default:
                    radioButton_RightLeft.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// 设置译码方式
        /// </summary>
        /// <param name="type"></param>
        private void SetDecodeControl(DecodeType type)
        {        
            // Selects by value through the Data member; a type missing from the bound list, such
            // as Dec595 or DecUnknown, which InitParameters leaves out, matches no entry.
            comboBox_Code.SelectedValue = type;
        }

        /// <summary>
        /// 设置扫描方式
        /// </summary>
        /// <param name="scanType"></param>
        private void SetScanModeControl(ScanType scanType)
        {
            // Checks the bound list first, so a scan type left out of the list selects Unknown
            // instead; one example is a type above 16 while the over-16 box is clear.
            bool find = false;
            foreach (ComboBoxDataSet tmp in _scanTypeBs)
            {
                if ((ScanType)tmp.Data == scanType)
                {
                    find = true;
                    break;
                }
            }

            if (!find)
            {
                // Unknown is always the first bound entry, so this fallback has a match.
                comboBox_ScanMode.SelectedValue = ScanType.Unknown;
            }
            else
            {
                comboBox_ScanMode.SelectedValue = scanType;
            }
        }

        /// <summary>
        /// 设置带载模块控件
        /// </summary>
        /// <param name="cols"></param>
        /// <param name="rows"></param>
        private void SetScannerLoadSizeControl(int cols, int rows)
        {
            bool bChange;
            ControlRestrict.SetControlValue(numericUpDown_ScannerLoadColumn, cols, out bChange);
            ControlRestrict.SetControlValue(numericUpDown_ScannerLoadRow, rows, out bChange);
        }
        /// <summary>
        /// 设置是否异型模块控件
        /// </summary>
        /// <param name="isNormalModule"></param>
        private void SetModuleTypeControl(bool isNormalModule)
        {
            // Sets both the radio and IsNornalModule. Checking either radio also raises the
            // normal-module CheckedChanged handler, which sets the same flag and moves the panels.
            if (!isNormalModule)
            {
                radioButton_abnormalModule.Checked = true;
                _moduleAutoSetParam.IsNornalModule = false;
            }
            else
            {
                radioButton_normalModule.Checked = true;
                _moduleAutoSetParam.IsNornalModule = true;
            }
        }
        /// <summary>
        /// 设置默认OE极性控件
        /// </summary>
        private void SetDefaultOEPolarityControl()
        {
            // Locks the OE combo to LatchSignalLow; the designer also hides it.
            comboBox_OEPolarity.Enabled = false;
            comboBox_OEPolarity.SelectedValue = OEPolarityType.LatchSignalLow;
        }

        /// <summary>
        /// 设置数据组数输出模式
        /// </summary>
        /// <param name="outputMode"></param>
        private void SetDataGroupOutputMode(DataGroupOutPutMode outputMode)
        {
            // Unknown modes fall back to Normal, matching the fallback in GetDataGroupOutputMode.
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
        /// 设置模块H时序控制信号极性
        /// </summary>
        /// <param name="isNegation"></param>
        private void SetHCtrlHighLowMode(bool isNegation)
        {
            // Sets both radios explicitly so the pair holds one consistent checked state.
            rb_hctrl_hight.Checked = !isNegation;
            rb_hctrl_low.Checked = isNegation;
        }

        /// <summary>
        /// 初始化各控件的值
        /// </summary>
        private void InitParameters()
        {
            // The designer leaves both module-type radios unchecked, so checking the normal one
            // here raises its CheckedChanged handler. That handler hides the driver-count panel
            // and selects the last data-group item.
            radioButton_normalModule.Checked = true;
            // 创建芯片信息
            _chipInfo = new ChipMBI5251Info();

            // 模块数据类型
            _moduleDataTypeBs.Clear();
            // Offers seven data types: parallel drive, then three- and four-color serial with 1, 8
            // or 16 dots per color; ModuleDataTypeToString supplies each name.
            ModuleDriveTypeInfo typeInfoTemp = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Normal, 0, 0), 
                ScreenDriveType.Normal, 0, 0);
            _moduleDataTypeBs.Add(typeInfoTemp);

            typeInfoTemp = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.SerialColorDot, 3, 1),
                     ScreenDriveType.SerialColorDot, 3, 1);
            _moduleDataTypeBs.Add(typeInfoTemp);

            typeInfoTemp = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.SerialColorDot, 3, 8),
                     ScreenDriveType.SerialColorDot, 3, 8);
            _moduleDataTypeBs.Add(typeInfoTemp);

            typeInfoTemp = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.SerialColorDot, 3, 16),
                    ScreenDriveType.SerialColorDot, 3, 16);
            _moduleDataTypeBs.Add(typeInfoTemp);

            typeInfoTemp = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.SerialColorDot, 4, 1),
                    ScreenDriveType.SerialColorDot, 4, 1);
            _moduleDataTypeBs.Add(typeInfoTemp);

            typeInfoTemp = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.SerialColorDot, 4, 8),
                    ScreenDriveType.SerialColorDot, 4, 8);
            _moduleDataTypeBs.Add(typeInfoTemp);

            typeInfoTemp = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.SerialColorDot, 4, 16),
                    ScreenDriveType.SerialColorDot, 4, 16);
            _moduleDataTypeBs.Add(typeInfoTemp);

            // DisplayMember is set before DataSource so the combo shows the DisplayName property
            // from the first bind.
            comboBox_scrDriveInfo.DisplayMember = "DisplayName";
            comboBox_scrDriveInfo.DataSource = _moduleDataTypeBs;
            // Looks up parallel drive with zero serial counts, the same way the parallel entry
            // above was built, whatever counts the properties carry.
            if (_scanBoardProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Normal)
            {
                SetScreenDriveType(_scanBoardProp.StandardLedModuleProp.ScreenDriveType, 0, 0);
            }
            else
            {
                SetScreenDriveType(_scanBoardProp.StandardLedModuleProp.ScreenDriveType,
                                _scanBoardProp.StandardLedModuleProp.SerialColorNum,
                                _scanBoardProp.StandardLedModuleProp.SerialDotsNumPerColor);
            }

            // 模块尺寸
            SetModuleSizeControl(_scanBoardProp.StandardLedModuleProp.ModulePixelCols, _scanBoardProp.StandardLedModuleProp.ModulePixelRows);


            SetModuleConnectControl(_scanBoardProp.ModCascadeType);

            #region 译码方式
            // 译码方式
            _codeTypeBs.Clear();
            // Offers every DecodeType except DecUnknown and Dec595; each entry keeps the enum
            // value in Data and its translated name in Name.
            foreach (DecodeType type in Enum.GetValues(typeof(DecodeType)))
            {
                if (type != DecodeType.DecUnknown&& type != DecodeType.Dec595)
                {
                    ComboBoxDataSet var = new ComboBoxDataSet(CodeTypeToString(type), type);
                    _codeTypeBs.Add(var);
                }
            }
            comboBox_Code.DisplayMember = "Name";
            comboBox_Code.ValueMember = "Data";
            comboBox_Code.DataSource = _codeTypeBs;
            SetDecodeControl(_scanBoardProp.StandardLedModuleProp.DecType);

            // Any repeat count other than 1 checks the repeat box, and GetSerialRepeatTimes turns
            // a checked box back into 2.
            if (_scanBoardProp.SerialDecodeRepeatTimes == 1)
            {
                checkBox_repeatTiems.Checked = false;
            }
            else
            {
                checkBox_repeatTiems.Checked = true;
            }
            #endregion

            #region 扫描方式
            bool isOver16Scan = false;
            // A saved scan type above 16 turns on the over-16 box, so GetScanTypeList includes
            // that type and SetScanModeControl can select it.
            if ((int)_scanBoardProp.StandardLedModuleProp.ScanType > 16)
            {
                isOver16Scan = true;
            }
            checkBox_isOver16Scan.Checked = isOver16Scan;
            // _chipInfo, created at the top of this method, decides which scan types appear, so it
            // must exist before this call.
            _scanTypeBs = GetScanTypeList(_scanBoardProp.StandardLedModuleProp.DriverChipType, isOver16Scan);
            comboBox_ScanMode.DisplayMember = "Name";
            comboBox_ScanMode.ValueMember = "Data";
            comboBox_ScanMode.DataSource = _scanTypeBs;
            SetScanModeControl(_scanBoardProp.StandardLedModuleProp.ScanType);
            #endregion

            //带载模块的行列数
            SetScannerLoadSizeControl(_scanBoardProp.ModuleCols, _scanBoardProp.ModuleRows);

            #region OE极性
            // OE类型
            foreach (OEPolarityType type in Enum.GetValues(typeof(OEPolarityType)))
            {
                // Offers every OEPolarityType value, Unknown included, with its translated name.
                ComboBoxDataSet var = new ComboBoxDataSet(OETypeToString(type), type);
                _oeTypeBs.Add(var);
            }
            comboBox_OEPolarity.DisplayMember = "Name";
            comboBox_OEPolarity.ValueMember = "Data";
            comboBox_OEPolarity.DataSource = _oeTypeBs;
            SetDefaultOEPolarityControl();
            #endregion

            //数据组数
            SetDataGroupType(_scanBoardProp.StandardLedModuleProp.DataGroup);

            //数据组输出模式
            SetDataGroupOutputMode(DataGroupOutPutMode.Normal);

            //余辉控制信号极性
            SetHCtrlHighLowMode(false);
        }

        /// <summary>
        /// 初始化智能设置参数
        /// </summary>
        private void InitModuleAutoSetParam()
        {
            // Starts as a normal module with one driver per color and fresh recognition and
            // temporary data objects, which the Get* helpers and FillScanBdPropDefaultContent
            // write into.
            _moduleAutoSetParam = new ModuleAutoSetParam();
            _moduleAutoSetParam.IsNornalModule = true;
            _moduleAutoSetParam.DriverNumPerColor = 1;
            _moduleAutoSetParam.NeedDiscernItem = new NeedIntelligentDiscern();
            _moduleAutoSetParam.TempParaData = new TempParameterData();
        }
        #endregion

        /// <summary>
        /// 译码方式枚举转字符串，用于在下拉框显示
        /// </summary>
        /// <param name="decodeType"></param>
        /// <returns></returns>
        private string CodeTypeToString(DecodeType decodeType)
        {
            string result = String.Empty;
            // Looks up the enum name in the protocol table and falls back to the raw enum name
            // when no translation is found; the two methods below follow the same pattern.
            if (CustomTransform.GetLanguageString(decodeType.ToString(), _hsProtocalTable, out result))
            {
                return result;
            }
            else
            {
                return decodeType.ToString();
            }
        }

        /// <summary>
        /// 扫描方式枚举转字符串
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        private string ScanTypeToString(ScanType scanType)
        {
            string result = String.Empty;
            if (CustomTransform.GetLanguageString(scanType.ToString(), _hsProtocalTable, out result))
            {
                return result;
            }
            else
            {
                return scanType.ToString();
            }
        }

        /// <summary>
        /// 极性类型枚举转字符串
        /// </summary>
        /// <param name="oeType"></param>
        /// <returns></returns>
        private string OETypeToString(OEPolarityType oeType)
        {
            string result = String.Empty;
            if (CustomTransform.GetLanguageString(oeType.ToString(), _hsProtocalTable, out result))
            {
                return result;
            }
            else
            {
                return oeType.ToString();
            }
        }

        /// <summary>
        /// 模块数据类型枚举转换字符串
        /// </summary>
        /// <param name="scrDriveType"></param>
        /// <param name="serialColorNum"></param>
        /// <param name="serialDotsNumPerColor"></param>
        /// <returns></returns>
        private string ModuleDataTypeToString(ScreenDriveType scrDriveType, byte serialColorNum, byte serialDotsNumPerColor)
        {
            // Returns the translated name or a built-in fallback for parallel drive and for three-
            // or four-color serial with 1, 8 or 16 dots; any other combination yields an empty
            // string.
            string result = "";
            if (scrDriveType == ScreenDriveType.Normal)
            {
                if (!CustomTransform.GetLanguageString("ConcurrentDrive", _hsLangTable, out result))
                {
                    result = "并行驱动";
                }
            }
            else
            {
                if (serialColorNum == 3)
                {
                    if (serialDotsNumPerColor == 1)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor1DotSerial", _hsLangTable, out result))
                        {
                            result = "三色1点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 8)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor8DotSerial", _hsLangTable, out result))
                        {
                            result = "三色8点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 16)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor16DotSerial", _hsLangTable, out result))
                        {
                            result = "三色16点串行";
                        }
                    }
                }
                else if (serialColorNum == 4)
                {
                    if (serialDotsNumPerColor == 1)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor1DotSerial", _hsLangTable, out result))
                        {
                            result = "四色1点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 8)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor8DotSerial", _hsLangTable, out result))
                        {
                            result = "四色8点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 16)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor16DotSerial", _hsLangTable, out result))
                        {
                            result = "四色16点串行";
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 芯片类型转芯片内建属性信息
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        /// <summary>
        /// 芯片内建属性信息(由宿主设置)
        /// </summary>
        public System.Collections.Generic.Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict { get; set; }

        private ChipInfo GetChipInfo(ChipType chipType)
        {
            // The dictionary indexer throws KeyNotFoundException when the host has not added this
            // chip type, and a null dictionary fails before that.
            return ChipBuildInAttributeDict[chipType];
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_AutoSetStepHomeOld_Load(object sender, EventArgs e)
        {
            // Filling the controls on load lets the host assign ScanBoardProp after construction,
            // but it must be set before this event fires.
            InitParameters();
        }

        /// <summary>
        /// Checking the irregular radio unchecks the normal one and raises this event too, so this
        /// single handler covers both module types.
        /// </summary>
        private void radioButton_normalModule_CheckedChanged(object sender, EventArgs e)
        {
            bool visibleflag = false;
            if (radioButton_abnormalModule.Checked)
            {
                _moduleAutoSetParam.IsNornalModule = false;
                comboBox_DataGroup.Enabled = true;
                visibleflag = true;
            }
            else
            {
                // Re-checking an already checked normal radio raises no new event. For normal
                // modules the data-group combo is locked to its last item, which is the unknown
                // entry once UpdateLanguage has run.
                radioButton_normalModule.Checked = true;
                _moduleAutoSetParam.IsNornalModule = true;
                comboBox_DataGroup.Enabled = false;
                comboBox_DataGroup.SelectedIndex = comboBox_DataGroup.Items.Count - 1;
                visibleflag = false;
            }

            // Shows the driver-count panel only for irregular modules and moves the pixel panel to
            // match.
            SetControlLocation(visibleflag);
        }

        private void SetControlLocation(bool visibleflag)
        {
            // For serial data types on irregular modules, the driver-count label counts chips per
            // data group; otherwise it counts per group and color, using translations where
            // present. comboBox_scrDriveInfo_SelectedIndexChanged makes the same choice.
            string strDefaultVlaue = "一组数据一种颜色驱动芯片数:";
            if (visibleflag)
            {
                panel_driverNumPerColor.Visible = true;
                if (comboBox_scrDriveInfo.SelectedIndex != -1)
                {
                    ModuleDriveTypeInfo DriveInfo = (ModuleDriveTypeInfo)(comboBox_scrDriveInfo.SelectedItem);
                    if (DriveInfo.ScrDriveType == ScreenDriveType.SerialColorDot && radioButton_abnormalModule.Checked)
                    {
                        if (!CustomTransform.GetLanguageString("driverNumPerColor", _hsLangTable, out strDefaultVlaue))
                        {
                            strDefaultVlaue = "单组数据驱动芯片数:";
                        }
                    }
                    else
                    {
                        if (!CustomTransform.GetLanguageString("OnedriverNumPerColor", _hsLangTable,
                            out strDefaultVlaue))
                        {
                            strDefaultVlaue = "一组数据一种颜色驱动芯片数:";
                        }
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("OnedriverNumPerColor", _hsLangTable,
                        out strDefaultVlaue))
                    {
                        strDefaultVlaue = "一组数据一种颜色驱动芯片数:";
                    }
                }
                label_driverNumPerColor.Text = strDefaultVlaue;
                // The pixel panel sits 40 pixels below the driver panel when that panel is shown
                // and 20 pixels below when it is hidden; with the designer's Y of 51 that gives 91
                // or 71.
                this.panel_PixelInfo.Location = new Point(this.panel_PixelInfo.Location.X, this.panel_driverNumPerColor.Location.Y + 40);
            }
            else
            {
                panel_driverNumPerColor.Visible = false;
                this.panel_PixelInfo.Location = new Point(this.panel_PixelInfo.Location.X, this.panel_driverNumPerColor.Location.Y + 20);
            }
      
        }

        private void comboBox_DataGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps IsNornalModule in step with the radios whenever the data-group selection
            // changes, including the selections made in code by SetDataGroupType and
            // UpdateLanguage.
            if (radioButton_abnormalModule.Checked)
            {
                _moduleAutoSetParam.IsNornalModule = false;
            }
            else
            {
                radioButton_normalModule.Checked = true;
                _moduleAutoSetParam.IsNornalModule = true;
            }
        }

        private void comboBox_Code_SelectedIndexChanged(object sender, EventArgs e)
        {
            DecodeType type = GetDecodeType();
            // An Unknown decode type forces the scan combo to Common and disables it; any other
            // type enables it again.
            if (type == DecodeType.Unknown)
            {
                SetScanModeControl(ScanType.Common);
                comboBox_ScanMode.Enabled = false;
            }
            else
            {
                comboBox_ScanMode.Enabled = true;
            }

            // Shows the repeat panel only for the four decode types that GetSerialRepeatTimes can
            // double; for other types the box state is ignored there.
            if (type == DecodeType.Dec595 || type == DecodeType.Dec138FF || type == DecodeType.Dec595FF
                || type == DecodeType.Dec6HalfStep)
            {
                panel_repeatDecode.Visible = true;
            }
            else
            {
                panel_repeatDecode.Visible = false;
            }
        }

        private void comboBox_ScanMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // GetScanMode sets bScanMode to true before the second test reads it.
            if (GetScanMode() == ScanType.Common && !_moduleAutoSetParam.NeedDiscernItem.bScanMode)
            {
                SetDecodeControl(DecodeType.Unknown);
            }
        }

        private void checkBox_isOver16Scan_Click(object sender, EventArgs e)
        {
            // Rebuilds and rebinds the list on each click, which replaces the current selection.
            // When the box is cleared the selection goes to Unknown, which the new list always
            // contains.
            bool isOver16Scan = checkBox_isOver16Scan.Checked;
            _scanTypeBs = GetScanTypeList(this.SelectChipType, isOver16Scan);
            comboBox_ScanMode.DataSource = _scanTypeBs;
            if (!isOver16Scan)
            {
                SetScanModeControl(ScanType.Unknown);
            }

        }

        private void crystalButton_RemoveChannel_Click(object sender, EventArgs e)
        {
            // The dialog receives the current channel enable data, channel data and repeat number,
            // a fixed 16, the driver count per color, and the language file saved by
            // UpdateLanguage.
            using (Form_IcChannelInfo dlg = new Form_IcChannelInfo(ScanBoardProp.StandardLedModuleProp.ChannelEnableData,
                                                                    ScanBoardProp.StandardLedModuleProp.ChannelData,
                                                                    ScanBoardProp.StandardLedModuleProp.ChipMinLawRepeatNumber,
                                                                16, (int)numericUpDown_driverNumPerColor.Value, _lanFileName))
            {
                dlg.ShowInTaskbar = false;
                dlg.StartPosition = FormStartPosition.CenterParent;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Writes the three results straight back into the module property fields only
                    // on OK; cancelling leaves them unchanged.
                    dlg.GetMinimumLaw(out ScanBoardProp.StandardLedModuleProp.ChannelEnableData,
                                    out ScanBoardProp.StandardLedModuleProp.ChannelData,
                                    out ScanBoardProp.StandardLedModuleProp.ChipMinLawRepeatNumber);
                }
            }
        }

        private void comboBox_scrDriveInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes only the label text; the module-type handler controls whether the
            // driver-count panel is visible.
            string strDefaultVlaue = "一组数据一种颜色驱动芯片数:";
            // With no selection, the label keeps its previous text.
            if (comboBox_scrDriveInfo.SelectedIndex != -1)
            {
                ModuleDriveTypeInfo DriveInfo = (ModuleDriveTypeInfo)(comboBox_scrDriveInfo.SelectedItem);
                if (DriveInfo.ScrDriveType == ScreenDriveType.SerialColorDot && radioButton_abnormalModule.Checked)
                {
                    if (!CustomTransform.GetLanguageString("driverNumPerColor", _hsLangTable, out strDefaultVlaue))
                    {
                        strDefaultVlaue = "单组数据驱动芯片数:";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("OnedriverNumPerColor", _hsLangTable, out strDefaultVlaue))
                    {
                        strDefaultVlaue = "一组数据一种颜色驱动芯片数:";
                    }
                }
                label_driverNumPerColor.Text = strDefaultVlaue;
            }
        }

    }
}
