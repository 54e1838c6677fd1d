/*
 * Provides the WinForms page where the user sets up an HX8864 module for automatic configuration:
 * data/drive type, normal or abnormal module, pixel rows and columns, row decode type, HUB output
 * mode and afterglow polarity. The host must assign ScanBoardProp before the control loads,
 * because the Load handler fills every list and control from that object's StandardLedModuleProp.
 * UpdateScanBoardProperty then fetches the chip factory and reads the controls back into an
 * AutoSetParam. It has the factory write default values into the shared ScanBoardProperty, then
 * updates the controller size and, in one case, the shift unit. The ModuleAutoSetParam object is
 * created in the constructor and changed by event handlers and getters throughout, including
 * NeedDiscernItem flags set as a side effect of reading several values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Common;
// (unused using of SyveTra.GigabitSystem.CommonSrc.Dispatch dropped: no part holds that namespace)
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Nova.Control;
// (unused using of SyveTra.GigabitSystem.UI.NewUI dropped: no part holds that namespace)
// (unused using of SyveTra.GigabitSystem.Resource dropped: no part holds that namespace)
// (unused using of SyveTra.GigabitSystem.UserDataClass dropped: no part holds that namespace)
// (unused using of SyveTra.GigabitSystem.ClassExpert dropped: no part holds that namespace)

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 自动配置模式第一步:数据源
    /// </summary>
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public class UC_HX8864AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        #region 控件
        private System.Windows.Forms.GroupBox groupBox_scanBdWorkMode;
        private System.Windows.Forms.Panel panel_hctrl_polarity;
        private System.Windows.Forms.RadioButton rb_hctrl_low;
        private System.Windows.Forms.RadioButton rb_hctrl_hight;
        private System.Windows.Forms.Label label_hctrl_polarity;
        private System.Windows.Forms.Panel panel_dataGroupOutput;
        private System.Windows.Forms.RadioButton rb_dataOutput_28Group;
        private System.Windows.Forms.RadioButton rb_dataOutput_24Group;
        private System.Windows.Forms.RadioButton rb_dataOutput_20Group;
        private System.Windows.Forms.Label label_dataGroupOutput;
        private System.Windows.Forms.RadioButton rb_dataOutput_normal;
        private System.Windows.Forms.CheckBox checkBox_repeatTiems;
        private System.Windows.Forms.RadioButton radioButton_abnormalModule;
        private System.Windows.Forms.Panel panel_PixelInfo;
        private System.Windows.Forms.Label label_PixelInfo;
        private System.Windows.Forms.Label label_PixelRows;
        private System.Windows.Forms.NumericUpDown numericUpDown_pixRowsInMod;
        private System.Windows.Forms.Label label_PixelCols;
        private System.Windows.Forms.NumericUpDown numericUpDown_pixColsInMod;
        private System.Windows.Forms.Panel panel_driverNumPerColor;
        private System.Windows.Forms.NumericUpDown numericUpDown_driverNumPerColor;
        private System.Windows.Forms.Label label_driverNumPerColor;
        private System.Windows.Forms.RadioButton radioButton_normalModule;
        private System.Windows.Forms.Label label_CodeType;
        private System.Windows.Forms.Label label_ModuleType;
        private System.Windows.Forms.GroupBox groupBox_ModuleInfo;
        private System.Windows.Forms.GroupBox groupBox_ScrDriveInfo;
        private System.Windows.Forms.Label label_scrDriveInfo;
        /// <summary>
        /// Both combos are bound in InitParameters: comboBox_Code to _codeTypeBs through Name and
        /// Data, and comboBox_scrDriveInfo to _moduleDataTypeBs through DisplayName.
        /// </summary>
        private ComboBoxWithTooltip comboBox_Code;
        private ComboBoxWithTooltip comboBox_scrDriveInfo;
        #endregion

        #region 成员变量
        /// <summary>
        /// 码型 绑定信息源
        /// </summary>
        private BindingSource _codeTypeBs = new BindingSource();
        /// <summary>
        /// 芯片数据类型 信息源
        /// </summary>
        private BindingSource _moduleDataTypeBs = new BindingSource();

        /// <summary>
        /// 多语言信息
        /// </summary>
        private Hashtable _hsLangTable = null;
        /// <summary>
        /// 通讯协议数据
        /// </summary>
        private Hashtable _hsProtocalTable = null;
        /// <summary>
        /// 自动配置算法对象
        /// </summary>
        private IChipAutoSetFactory _chipAutoSetFactory = null;
        /// <summary>
        /// 选择芯片类型
        /// </summary>
        private ChipType _selectChipType = ChipType.HX8864;

        /// <summary>
        /// 自动配置相关参数
        /// </summary>
        private ModuleAutoSetParam _moduleAutoSetParam = null;
        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBoardProp = null;

        /// <summary>
        /// 设计器组件容器
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 属性

        /// <summary>
        /// 选择芯片类型
        /// </summary>
        public override ChipType SelectChipType
        {
            get 
            { 
                // Always HX8864: the backing field is set at its declaration and nothing in this
                // class assigns it again, so UpdateScanBoardProperty always asks ChipDataMaker for
                // the same factory.
                return _selectChipType; 
            }            
        }

        /// <summary>
        /// 自动配置相关参数
        /// </summary>
        public override ModuleAutoSetParam ModuleAutoSetParam
        {
            get 
            { 
                // Hands out the result of GetClone() rather than the field; handlers in this class
                // keep writing to _moduleAutoSetParam directly.
                return _moduleAutoSetParam.GetClone(); 
            }
            set 
            { 
                // Later code dereferences this object, its NeedDiscernItem and its TempParaData
                // without checks, so a null value or one missing either member makes
                // UpdateScanBoardProperty throw.
                _moduleAutoSetParam = value; 
            }
        }

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public override ScanBoardProperty ScanBoardProp 
        {
            get 
            { 
                return _scanBoardProp; 
            }
            set 
            { 
                // FillScanBdPropDefaultContent passes this field by ref to the chip factory, so
                // the factory may replace the instance. The Load handler reads
                // StandardLedModuleProp from it, so it must be set before the control is shown.
                _scanBoardProp = value; 
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_HX8864AutoSetStepHome()
        {
            // Order matters: the designer controls are created first, then the parameter object,
            // so it exists before Load or any host call reaches it.
            InitializeComponent();
            InitModuleAutoSetParam(); 
        }

        #endregion

        #region 事件处理
        /// <summary>
        /// 加载完成
        /// </summary>
        private void UC_HX8864AutoSetStepHome_Load(object sender, EventArgs e)
        {
            // Filling is deferred to Load because it reads ScanBoardProp, which is still null
            // right after the constructor.
            InitParameters();
        }

        /// <summary>
        /// 灯板类型改变
        /// </summary>
        private void radioButton_normalModule_CheckedChanged(object sender, EventArgs e)
        {
            // Wired only to the normal-module radio button. Both radio buttons sit in the same
            // group box, so checking the abnormal one unchecks this one and still raises this
            // handler; that is how both directions reach here.
            bool isAbnormal = false;
            if (radioButton_abnormalModule.Checked)
            {
                _moduleAutoSetParam.IsNornalModule = false;
                isAbnormal = true;
            }
            else
            {
                // Reached when the normal button is checked or when neither is. Forcing it on
                // keeps one module kind selected, and setting Checked inside its own handler
                // raises the event again only if the value actually changes.
                radioButton_normalModule.Checked = true;
                _moduleAutoSetParam.IsNornalModule = true;
                isAbnormal = false;
            }
            // Abnormal shows the driver-count panel and moves the pixel panel down; normal hides
            // it and moves the pixel panel up.
            SetControlLocation(isAbnormal);
        }

        /// <summary>
        /// 数据类型改变
        /// </summary>
        private void comboBox_scrDriveInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The label changes only when a drive type is selected; with index -1 it keeps its
            // current text. Serial drive on an abnormal module gets the per-group wording, and
            // every other combination gets the per-color wording. Each lookup falls back to
            // built-in Chinese text when the language table lacks the key.
            string labelText = "一组数据一种颜色驱动芯片数:";
            if (comboBox_scrDriveInfo.SelectedIndex != -1)
            {
                ModuleDriveTypeInfo moduleDriveInfo = (ModuleDriveTypeInfo)comboBox_scrDriveInfo.SelectedItem;
                if (moduleDriveInfo.ScrDriveType == ScreenDriveType.Serial && radioButton_abnormalModule.Checked)
                {
                    if (!CustomTransform.GetLanguageString("driverNumPerColor", _hsLangTable, out labelText))
                    {
                        labelText = "单组数据驱动芯片数:";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("OnedriverNumPerColor", _hsLangTable, out labelText))
                    {
                        labelText = "一组数据一种颜色驱动芯片数:";
                    }
                }
                label_driverNumPerColor.Text = labelText;
            }
        }

        /// <summary>
        /// 译码方式改变,并串译码时显示重复译码
        /// </summary>
        private void comboBox_Code_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the repeat-decode box only for the four DeSerialDecode types. Hiding it does
            // not clear Checked, but GetSerialRepeatTimes looks at the box only for those same
            // four types, so a leftover tick has no effect.
            DecodeType decodeType = GetDecodeType();
            if (decodeType == DecodeType.DeSerialDecode1
                || decodeType == DecodeType.DeSerialDecode2
                || decodeType == DecodeType.DeSerialDecode3
                || decodeType == DecodeType.DeSerialDecode4)
            {
                checkBox_repeatTiems.Visible = true;
            }
            else
            {
                checkBox_repeatTiems.Visible = false;
            }
        }
        #endregion

        #region 公有方法

        /// <summary>
        /// 验证参数合法性
        /// </summary>      
        public override bool CheckParamtersValid()
        {
            // Returns false at the first problem and shows one warning owned by ParentForm. A
            // missing decode type is checked before the 255 limit on rows or columns, which keeps
            // both values within the byte casts in FillScanBdPropDefaultContent.
            string msg = string.Empty;

            //未选中decodemode
            if (comboBox_Code.SelectedIndex == -1)
            {
                if (!CustomTransform.GetLanguageString("ChooseDecodeType", _hsLangTable, out msg))
                {
                    msg = "请选择译码方式!";
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            //模块行列超过限制
            else if (((int)numericUpDown_pixRowsInMod.Value > 255)
                || ((int)numericUpDown_pixColsInMod.Value > 255))
            {
                if (!CustomTransform.GetLanguageString("ModColRowOverLimit", _hsLangTable, out msg))
                {
                    msg = "模块的像素行或列不能超过255!";
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            return true;
        }

        #endregion
       
        #region 纯虚方法实现
        /// <summary>
        /// 重置最小OE
        /// </summary>
        /// <param name="minOE">最小OE</param>
        /// <returns>重置成功否</returns>
        public override bool ResetMinOE(ref int minOE)
        {
            // Needs UpdateScanBoardProperty to have run first, since that is where
            // _chipAutoSetFactory is assigned; the method always overwrites minOE with the factory
            // value and reports success.
            minOE = _chipAutoSetFactory.GetScannerPropertyAccessorMinOE;
            return true;
        }

        /// <summary>
        /// 修改多语言
        /// </summary>
        /// <param name="lanFileName">语言文件名称</param>
        /// <param name="proxyLangFileName">通信代理语言文件名</param>
        /// <returns>修改标识</returns>
        public override bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            // Loads the page strings and protocol strings into the two hashtables, then translates
            // the designer controls by this control's Name. The code-type entries are then renamed
            // in place, and ResetBindings(false) makes the combo show the new names without
            // rebuilding the list.
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "Form_LEDScreenConfig_String", out _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangFileName, "ProtocolEnum_Interface", out _hsProtocalTable);
            MultiLanguageUtils.UpdateLanguage(lanFileName, this.Name, this);
            // Before Load the list is empty and this loop does nothing; InitParameters later
            // builds the names from the tables loaded here.
            for (int i = 0; i < _codeTypeBs.Count; i++)
            {
                // Each item's Data keeps the DecodeType it was created with, so only Name is
                // rebuilt.
                ComboBoxDataSet item = (ComboBoxDataSet)(_codeTypeBs[i]);
                item.Name = CodeTypeToString((DecodeType)item.Data);
            }
            _codeTypeBs.ResetBindings(false);
            return true;
        }

        /// <summary>
        /// 扫描板属性页面更新
        /// </summary>
        /// <returns>更新成功否</returns>  
        public override bool UpdateScanBoardProperty()
        {
            // Fixed order: get the factory for the chip type, set the run mode, then build and
            // apply defaults, because FillScanBdPropDefaultContent calls the factory assigned
            // here.
            _chipAutoSetFactory = ChipDataMaker.GetChipAutoSetFactoryBase(this.SelectChipType);
            _moduleAutoSetParam.SmartSetRunType = SmartSetRunMode.SetBlankAndRetimeValue;

            FillScanBdPropDefaultContent();

            return true;
        }
        #endregion

        #region 私有方法

        private void FillScanBdPropDefaultContent()
        {
            // For abnormal modules the spin-box driver count goes into the parameters before
            // defaults are computed. For normal modules DriverNumPerColor keeps its earlier value,
            // which is 1 after construction.
            if (_moduleAutoSetParam.IsNornalModule == false)
            {
                _moduleAutoSetParam.DriverNumPerColor = (byte)numericUpDown_driverNumPerColor.Value;
            }

            #region 填充模组基本信息

            //项目数据成员从UI中读取出来
            ScreenDriveType scrDriveType;
            byte serialColorNum;
            byte serialDotsNumPerColor;
            // Several getters below both return a value and set a NeedDiscernItem flag on
            // _moduleAutoSetParam, so calling them here also records which items are marked for
            // detection.
            GetModuleDriveType(out scrDriveType, out serialColorNum, out serialDotsNumPerColor);

            ScanType scanMode = GetScanMode();

            // Reads the driver chip type from ScanBoardProp as it stands before the factory call
            // below fills it again.
            OEPolarityType oePolarity = GetOEpolarity();

            DecodeType decodeType = GetDecodeType();
            // Depends on the decode type read just above: 2 only for a DeSerialDecode type with
            // the box ticked, otherwise 1.
            byte serialRepeatTimes = GetSerialRepeatTimes(decodeType);

            // Load column and row are fixed at 1, as are the data group (1) and cascade direction
            // (left to right). HUB output mode and afterglow polarity, despite the fixed-value
            // notes, come from the radio buttons.
            int defaultScannerLoadCol = 1;
            int defaultScannerLoadRow = 1;

            AutoSetParam autoSetParam = new AutoSetParam();
            autoSetParam.ScrDriveType = scrDriveType;
            autoSetParam.SerialColorNum = serialColorNum;
            autoSetParam.SerialDotsNumPerColor = serialDotsNumPerColor;
            autoSetParam.ScanType = scanMode;
            autoSetParam.OEPolarityType = oePolarity;
            autoSetParam.DecodeType = decodeType;
            autoSetParam.EnterRepeatTimes = serialRepeatTimes;
            autoSetParam.DataGroup = GetDataGroupType();            //固定值
            autoSetParam.ScannerLoadColumn = defaultScannerLoadCol; //固定值
            autoSetParam.ScannerLoadRow = defaultScannerLoadRow;    //固定值
            autoSetParam.ModCascadeType = GetModConnectType();      //固定值
            autoSetParam.DataGroupOutPutType = GetDataGroupOutputMode(); //固定值
            autoSetParam.IsGhostSignalNegation = IsHCtrlNegation();
            // Converting a decimal to byte throws OverflowException above 255; the designer caps
            // both spin boxes at 255 and CheckParamtersValid rejects larger values.
            autoSetParam.PixColsInMod = (byte)this.numericUpDown_pixColsInMod.Value;
            autoSetParam.PixRowsInMod = (byte)this.numericUpDown_pixRowsInMod.Value;

            //填充模组配置默认参数值到扫描板属性变量――ScanBoardProperty
            _chipAutoSetFactory.FillScanBdPropDefaultContent(autoSetParam, ref _scanBoardProp);
            //更新控制器宽高
            _moduleAutoSetParam.TempParaData.ControlWidth = ScanBoardProp.StandardLedModuleProp.ModulePixelCols * ScanBoardProp.ModuleCols;
            // Controller size is module pixels times module count in each direction, taken from
            // ScanBoardProp after the factory filled it. For example, 32 pixel columns times 4
            // modules gives width 128, and 16 pixel rows times 2 modules gives height 32.
            _moduleAutoSetParam.TempParaData.ControlHeight = ScanBoardProp.StandardLedModuleProp.ModulePixelRows * ScanBoardProp.ModuleRows;

            //异形灯板,根据每组数据一种颜色驱动芯片数重新计算shiftunit
            if ((ScanBoardProp.StandardLedModuleProp.ChannelEnableData[0x01] & 0xF0) == 0x50)
            {
                // The test keeps only the high four bits of ChannelEnableData[1]: 0x5A & 0xF0 =
                // 0x50 matches, while 0x6A gives 0x60 and does not. On a match the shift unit
                // becomes driver count times 16, so 3 gives 48. The spin box is read even when its
                // panel is hidden for normal modules.
                ScanBoardProp.ShiftUnitNum = (int)numericUpDown_driverNumPerColor.Value * 16;
            }
            #endregion                       
        }

        /// <summary>
        /// 根据灯板类型显示驱动芯片数并调整控件位置
        /// </summary>
        /// <param name="visibleflag">是否显示驱动芯片数</param>
        private void SetControlLocation(bool visibleflag)
        {
            // Uses the same label rules as comboBox_scrDriveInfo_SelectedIndexChanged, plus one
            // more branch: with no drive type selected, the per-color wording is used.
            string labelText = "一组数据一种颜色驱动芯片数:";
            if (visibleflag)
            {
                panel_driverNumPerColor.Visible = true;
                if (comboBox_scrDriveInfo.SelectedIndex != -1)
                {
                    ModuleDriveTypeInfo moduleDriveInfo = (ModuleDriveTypeInfo)comboBox_scrDriveInfo.SelectedItem;
                    if (moduleDriveInfo.ScrDriveType == ScreenDriveType.Serial && radioButton_abnormalModule.Checked)
                    {
                        if (!CustomTransform.GetLanguageString("driverNumPerColor", _hsLangTable, out labelText))
                        {
                            labelText = "单组数据驱动芯片数:";
                        }
                    }
                    else
                    {
                        if (!CustomTransform.GetLanguageString("OnedriverNumPerColor", _hsLangTable, out labelText))
                        {
                            labelText = "一组数据一种颜色驱动芯片数:";
                        }
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("OnedriverNumPerColor", _hsLangTable, out labelText))
                    {
                        labelText = "一组数据一种颜色驱动芯片数:";
                    }
                }
                label_driverNumPerColor.Text = labelText;
                // The pixel panel goes 40 pixels below the top of the driver panel when that panel
                // is shown and 20 below when hidden; with the driver panel at Y 52 that is 92 or
                // 72.
                panel_PixelInfo.Location = new Point(panel_PixelInfo.Location.X, panel_driverNumPerColor.Location.Y + 40);
            }
            else
            {
                panel_driverNumPerColor.Visible = false;
                panel_PixelInfo.Location = new Point(panel_PixelInfo.Location.X, panel_driverNumPerColor.Location.Y + 20);
            }
        }

        #region 私有方法:获取配置参数

        /// <summary>
        /// 获取数据组类型 本芯片暂时固定为1
        /// </summary>
        private byte GetDataGroupType()
        {
            // Always 1, and marks the data group for detection.
            _moduleAutoSetParam.NeedDiscernItem.bDataGroup = true;
            return 0x01;
        }

        /// <summary>
        /// 获取模组级联方式 本芯片暂时固定为水平方向
        /// </summary>
        private ModuleCascadeDiretion GetModConnectType()
        {
            // Always left to right, and sets no NeedDiscernItem flag.
            return ModuleCascadeDiretion.FromLeftToRight;
        }

        /// <summary>
        /// 获取扫描方式 本芯片固定为逐行扫描
        /// </summary>
        private ScanType GetScanMode()
        {
            // Always line scan, and marks scan mode for detection.
            _moduleAutoSetParam.NeedDiscernItem.bScanMode = true;
            return ScanType.Line;
        }

        /// <summary>
        /// OE极性 非PWM芯片指定为自由极性
        /// </summary>
        private OEPolarityType GetOEpolarity()
        {
            // The initial false is overwritten in both branches. Non-PWM driver chips get free
            // polarity with the flag set; PWM chips get low-valid with ghost close and the flag
            // cleared.
            _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = false;

            if (!ChipInherentProperty.IsPWMChip(ScanBoardProp.StandardLedModuleProp.DriverChipType))
            {
                _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = true;
                return OEPolarityType.Freedom;
            }
            else
            {
                _moduleAutoSetParam.NeedDiscernItem.syvoTixPolarity = false;
                return OEPolarityType.LowValidWithGhostClose;
            }
        }

        /// <summary>
        /// 获取模块译码方式
        /// </summary>
        /// <returns>译码方式</returns>
        private DecodeType GetDecodeType()
        {
            // Falls back to NormalDecode1 when nothing is selected, so callers always get a value.
            // Otherwise SelectedValue is the Data of the bound ComboBoxDataSet, which
            // InitParameters sets as ValueMember.
            return comboBox_Code.SelectedIndex == -1 ?
                DecodeType.NormalDecode1 : (DecodeType)this.comboBox_Code.SelectedValue;
        }

        /// <summary>
        /// 获取模块级联方式
        /// </summary>
        private void GetModuleDriveType(out ScreenDriveType scrDriveType,
            out byte serialColorNum, out byte serialDotsNumPerColor)
        {
            // These defaults (concurrent, zero colors, zero dots) are returned when no item is
            // selected; otherwise all three come from the selected ModuleDriveTypeInfo.
            scrDriveType = ScreenDriveType.Concurrent;
            serialColorNum = 0;
            serialDotsNumPerColor = 0;

            if (comboBox_scrDriveInfo.SelectedIndex != -1)
            {
                ModuleDriveTypeInfo moduleDriveInfo = (ModuleDriveTypeInfo)comboBox_scrDriveInfo.SelectedItem;
                scrDriveType = moduleDriveInfo.ScrDriveType;
                serialColorNum = moduleDriveInfo.SerialColorNum;
                serialDotsNumPerColor = moduleDriveInfo.SerialDotsNumPerColor;
            }            
        }

        /// <summary>
        /// 获取串口译码重复发送次数——接收卡会根据该字段获取是否解并串/扫描间隔数
        /// </summary>
        /// <param name="decodeType">译码方式</param>
        /// <returns>发送次数</returns>
        private byte GetSerialRepeatTimes(DecodeType decodeType)
        {
            //并串译码
            if (decodeType == DecodeType.DeSerialDecode1
                || decodeType == DecodeType.DeSerialDecode2
                || decodeType == DecodeType.DeSerialDecode3
                || decodeType == DecodeType.DeSerialDecode4)
            {
                //复选，译码两遍
                if (this.checkBox_repeatTiems.Checked)
                {
                    return 2;
                }
                //不复选：译码一遍
                else
                {
                    return 1;
                }
            }

            // Every non-DeSerial type, including the NormalDecode1 fallback for an empty
            // selection, sends once.
            return 1;
        }

        /// <summary>
        /// 获取串口模块译码重复发送次数——改变了扫描方式或重译码复选，会导致消隐时间，初始值的变化
        /// </summary>
        /// <param name="decodeType">译码方式</param>
        /// <param name="scanType">扫描方式</param>
        /// <param name="repeatTimes">重复译码标识</param>
        /// <returns>模块消隐时间</returns>
        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType,
            byte repeatTimes)
        {
            // 25 is both the result for non-serial decode types and the floor for serial ones: a
            // helper result of 20 becomes 25, while 40 stays 40. IsSerialDecode picks the branch
            // here, not the DeSerialDecode list used elsewhere in this class.
            int defaultBlankingTime = 25;

            //串口译码
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                //获取默认的消隐时间
                defaultBlankingTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);

                //确保消隐时间不能小于最小值
                defaultBlankingTime = System.Math.Max(defaultBlankingTime, 25);
            }

            return defaultBlankingTime;
        }

        /// <summary>
        /// 获取模组输出组方式
        /// </summary>
        private DataGroupOutPutMode GetDataGroupOutputMode()
        {
            // Buttons are tested in the order normal, 20, 24, 28; if none is checked, the Normal
            // default is returned.
            DataGroupOutPutMode outputMode = DataGroupOutPutMode.Normal;

            if (rb_dataOutput_normal.Checked)
            {
                outputMode = DataGroupOutPutMode.Normal;
            }
            else if (rb_dataOutput_20Group.Checked)
            {
                outputMode = DataGroupOutPutMode.Group20HUB;
            }
            else if (rb_dataOutput_24Group.Checked)
            {
                outputMode = DataGroupOutPutMode.Group24HUB;
            }
            else if (rb_dataOutput_28Group.Checked)
            {
                outputMode = DataGroupOutPutMode.Group28HUB;
            }

            return outputMode;
        }

        /// <summary>
        /// 获取模组HUB芯片输出余辉信号极性
        /// </summary>
        /// <returns>余辉信号极性</returns>
        private bool IsHCtrlNegation()
        {
            // True means the low button is checked; high is the only other button in that panel.
            return (rb_hctrl_low.Checked ? true : false);
        }
        #endregion

        #region 私有方法:初始化参数
        /// <summary>
        /// 窗体popup时,一次性刷新内容,不能放到set方法中,与多语言有循环调用
        /// </summary>
        private void InitParameters()
        {
            #region 初始化模组基础参数

            // The designer leaves both module buttons unchecked, so this raises the normal
            // button's handler. That hides the driver-count panel and records a normal module
            // before the lists are built. At the end, HUB output and afterglow polarity are reset
            // to normal and high whatever ScanBoardProp holds.
            radioButton_normalModule.Checked = true;

            #region 模组驱动芯片参数
            // Clearing first prevents duplicate entries if this runs again. The list ends with
            // eight drive types: concurrent, three colors with 1, 8, 12 or 16 dots, and four
            // colors with 1, 8 or 16 dots. Names come from ModuleDataTypeToString and so from
            // _hsLangTable at this moment.
            _moduleDataTypeBs.Clear();

            //add并行驱动数据类型
            ModuleDriveTypeInfo moduleDriveInfo = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Concurrent, 0, 0),
                ScreenDriveType.Concurrent, 0, 0);
            _moduleDataTypeBs.Add(moduleDriveInfo);

            //add串行驱动数据类型
            moduleDriveInfo = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial, 3, 1),
                ScreenDriveType.Serial, 3, 1);
            _moduleDataTypeBs.Add(moduleDriveInfo);

            //add串行驱动数据类型
            moduleDriveInfo = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial, 3, 8),
                ScreenDriveType.Serial, 3, 8);
            _moduleDataTypeBs.Add(moduleDriveInfo);

            //add串行驱动数据类型
            moduleDriveInfo = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial, 3, 12),
                ScreenDriveType.Serial, 3, 12);
            _moduleDataTypeBs.Add(moduleDriveInfo);

            //add串行驱动数据类型
            moduleDriveInfo = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial, 3, 16),
                ScreenDriveType.Serial, 3, 16);
            _moduleDataTypeBs.Add(moduleDriveInfo);

            //add串行驱动数据类型
            moduleDriveInfo = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial, 4, 1),
                ScreenDriveType.Serial, 4, 1);
            _moduleDataTypeBs.Add(moduleDriveInfo);

            //add串行驱动数据类型
            moduleDriveInfo = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial, 4, 8),
                ScreenDriveType.Serial, 4, 8);
            _moduleDataTypeBs.Add(moduleDriveInfo);

            //add串行驱动数据类型
            moduleDriveInfo = new ModuleDriveTypeInfo(ModuleDataTypeToString(ScreenDriveType.Serial, 4, 16),
                ScreenDriveType.Serial, 4, 16);
            _moduleDataTypeBs.Add(moduleDriveInfo);

            comboBox_scrDriveInfo.DisplayMember = "DisplayName";
            comboBox_scrDriveInfo.DataSource = _moduleDataTypeBs;

            #endregion

            //SetScreenDriveType
            if (_scanBoardProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Concurrent)
            {
                // Concurrent drive is looked up with zero color and dot counts, the same values
                // its list entry carries, whatever counts are stored.
                SetScreenDriveType(ScanBoardProp.StandardLedModuleProp.ScreenDriveType, 0, 0);
            }
            else
            {
                SetScreenDriveType(ScanBoardProp.StandardLedModuleProp.ScreenDriveType,
                    ScanBoardProp.StandardLedModuleProp.SerialColorNum,
                    ScanBoardProp.StandardLedModuleProp.SerialDotsNumPerColor);
            }

            //SetModuleSizeControl
            SetModuleSizeControl(ScanBoardProp.StandardLedModuleProp.ModulePixelCols,
                ScanBoardProp.StandardLedModuleProp.ModulePixelRows);
            #endregion


            #region 初始化码型

            // Adds one entry per DecodeType member, skipping the member whose numeric value is
            // 0xff and NormalDecode2; names come from CodeTypeToString.
            _codeTypeBs.Clear();
            foreach (DecodeType decodeType in Enum.GetValues(typeof(DecodeType)))
            {
                if ((int)decodeType == 0xff)
                {
                    continue;
                }

                //隐去数据老码型
                if (decodeType == DecodeType.NormalDecode2)
                {
                    continue;
                }

                ComboBoxDataSet item = new ComboBoxDataSet(CodeTypeToString(decodeType),
                        decodeType);
                _codeTypeBs.Add(item);
            }
            comboBox_Code.DisplayMember = "Name";
            comboBox_Code.ValueMember = "Data";
            comboBox_Code.DataSource = _codeTypeBs;          

            // The conversion runs on the object returned by Clone(), and its resulting DecType
            // picks the combo entry; the stored module property itself is not handed to
            // HWDecodeTypeToRealDecodeType.
            LEDModuleProperty moduleProperty = (LEDModuleProperty)_scanBoardProp.StandardLedModuleProp.Clone();
            CustomTransform.HWDecodeTypeToRealDecodeType(ref moduleProperty);
            SetDecodeControl(moduleProperty.DecType);
            #endregion

            #region 设置重复译码

            // Only a stored count of exactly 1 leaves the box unticked; 2, 0 or any other value
            // ticks it.
            if (_scanBoardProp.SerialDecodeRepeatTimes == 1)
            {
                checkBox_repeatTiems.Checked = false;
            }
            else
            {
                checkBox_repeatTiems.Checked = true;
            }

            #endregion

            //SetDataGroupOutputMode
            SetDataGroupOutputMode(DataGroupOutPutMode.Normal);

            //SetHCtrlHighLowMode
            SetHCtrlHighLowMode(false);
        }

        /// <summary>
        /// 初始化UI信息
        /// </summary>
        private void SetScreenDriveType(ScreenDriveType scrDriveType, byte serialColorNum, byte serialDotsNumPerColor)
        {
            // The lookup object has an empty name and is assigned as SelectedItem. ComboBox finds
            // it in the bound list with Equals, so whether an entry gets selected depends on how
            // ModuleDriveTypeInfo compares.
            ModuleDriveTypeInfo moduleDriveInfo = new ModuleDriveTypeInfo(
                "", scrDriveType, serialColorNum, serialDotsNumPerColor);

            comboBox_scrDriveInfo.SelectedItem = moduleDriveInfo;
        }

        /// <summary>
        /// 设置模块列数,行数
        /// </summary>
        private void SetModuleSizeControl(int width, int height)
        {
            bool isExceedLimit;
            // Width goes to the column spin box and height to the row spin box, both through
            // ControlRestrict.SetControlValue.
            ControlRestrict.SetControlValue(this.numericUpDown_pixColsInMod, width, out isExceedLimit);
            ControlRestrict.SetControlValue(this.numericUpDown_pixRowsInMod, height, out isExceedLimit);
        }

        /// <summary>
        /// 设置译码方式
        /// </summary>
        private void SetDecodeControl(DecodeType type)
        {
            // Matches through ValueMember, that is, the DecodeType held in each ComboBoxDataSet.
            this.comboBox_Code.SelectedValue = type;
        }

        /// <summary>
        /// 设置模组类型
        /// </summary>
        /// <param name="isNormalModule">正常类型标识</param>
        private void SetModuleTypeControl(bool isNormalModule)
        {
            // Keeps the radio buttons and IsNornalModule in step. A change to the normal button's
            // state also runs radioButton_normalModule_CheckedChanged, which sets the flag again
            // and moves the panels.
            if (isNormalModule == false)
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
        /// 设置模块数据组输出方式
        /// </summary>
        /// <param name="outputMode">输出方式</param>
        private void SetDataGroupOutputMode(DataGroupOutPutMode outputMode)
        {
            // Unknown modes fall back to the normal button; checking one button clears the others
            // in the same panel.
            switch (outputMode)
            {
                case DataGroupOutPutMode.Normal:
                    rb_dataOutput_normal.Checked = true;
                    break;
                case DataGroupOutPutMode.Group20HUB:
                    rb_dataOutput_20Group.Checked = true;
                    break;
                case DataGroupOutPutMode.Group24HUB:
                    rb_dataOutput_24Group.Checked = true;
                    break;
                case DataGroupOutPutMode.Group28HUB:
                    rb_dataOutput_28Group.Checked = true;
                    break;
                default:
                    rb_dataOutput_normal.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// 设置模块HUB芯片输出余辉极性
        /// </summary>
        /// <param name="isNegation">是否取反</param>
        private void SetHCtrlHighLowMode(bool isNegation)
        {
            // Both buttons are set explicitly so exactly one of high and low ends up checked.
            rb_hctrl_hight.Checked = !isNegation;
            rb_hctrl_low.Checked = isNegation;
        }

        /// <summary>
        /// 初始化自动配置参数
        /// </summary>
        private void InitModuleAutoSetParam()
        {
            // Starts as a normal module with one driver per color, with fresh NeedDiscernItem and
            // TempParaData so later code can write flags and sizes without null checks.
            _moduleAutoSetParam = new ModuleAutoSetParam();

            #region 模组基础属性初始值
            _moduleAutoSetParam.IsNornalModule = true;
            _moduleAutoSetParam.DriverNumPerColor = 1;
            //初始配置标识
            _moduleAutoSetParam.NeedDiscernItem = new NeedIntelligentDiscern();
            //缓存数据
            _moduleAutoSetParam.TempParaData = new TempParameterData();
            #endregion
        }
        #endregion
        #endregion

        #region 字符串转换

        /// <summary>
        /// 数据解码方式转为字符串
        /// </summary>
        /// <param name="decodeType">解码方式</param>
        /// <returns>对应解码方式字符串</returns>
        private string CodeTypeToString(DecodeType decodeType)
        {
            string temp = string.Empty;

            // The enum member name is both the key in the protocol table and the fallback text.
            if (CustomTransform.GetLanguageString(decodeType.ToString(), _hsProtocalTable, out temp))
            {
                return temp;
            }
            else
            {
                return decodeType.ToString();
            }
        }

        /// <summary>
        /// 模块数据类型名称
        /// </summary>
        private string ModuleDataTypeToString(ScreenDriveType scrDriveType, byte serialColorNum, byte serialDotsNumPerColor)
        {
            // Gives a localized name, or built-in Chinese text, for each of the eight combinations
            // built in InitParameters; any other pair, such as four colors with 12 dots, returns
            // the empty string.
            string temp = "";

            if (scrDriveType == ScreenDriveType.Concurrent)
            {
                if (!CustomTransform.GetLanguageString("ConcurrentDrive", _hsLangTable, out temp))
                {
                    temp = "并行驱动";
                }
            }
            else
            {
                if (serialColorNum == 3)
                {
                    if (serialDotsNumPerColor == 1)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor1DotSerial", _hsLangTable, out temp))
                        {
                            temp = "三色1点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 8)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor8DotSerial", _hsLangTable, out temp))
                        {
                            temp = "三色8点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 12)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor12DotSerial", _hsLangTable, out temp))
                        {
                            temp = "三色12点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 16)
                    {
                        if (!CustomTransform.GetLanguageString("ThreeColor16DotSerial", _hsLangTable, out temp))
                        {
                            temp = "三色16点串行";
                        }
                    }

                }
                else if (serialColorNum == 4)
                {
                    if (serialDotsNumPerColor == 1)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor1DotSerial", _hsLangTable, out temp))
                        {
                            temp = "四色1点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 8)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor8DotSerial", _hsLangTable, out temp))
                        {
                            temp = "四色8点串行";
                        }
                    }
                    else if (serialDotsNumPerColor == 16)
                    {
                        if (!CustomTransform.GetLanguageString("FourColor16DotSerial", _hsLangTable, out temp))
                        {
                            temp = "四色16点串行";
                        }
                    }
                }
            }

            return temp;
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal; the base class then
            // disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows and columns start at 8 within 1 to 255, and the driver count starts at 1 with
        /// minimum 1. The repeat box starts hidden, and high polarity and normal HUB output start
        /// checked. Only the normal-module button, both combos and Load get handlers; the abnormal
        /// button relies on the shared group box to raise the normal button's handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_scanBdWorkMode = new System.Windows.Forms.GroupBox();
            this.panel_hctrl_polarity = new System.Windows.Forms.Panel();
            this.rb_hctrl_low = new System.Windows.Forms.RadioButton();
            this.rb_hctrl_hight = new System.Windows.Forms.RadioButton();
            this.label_hctrl_polarity = new System.Windows.Forms.Label();
            this.panel_dataGroupOutput = new System.Windows.Forms.Panel();
            this.rb_dataOutput_28Group = new System.Windows.Forms.RadioButton();
            this.rb_dataOutput_24Group = new System.Windows.Forms.RadioButton();
            this.rb_dataOutput_20Group = new System.Windows.Forms.RadioButton();
            this.label_dataGroupOutput = new System.Windows.Forms.Label();
            this.rb_dataOutput_normal = new System.Windows.Forms.RadioButton();
            this.checkBox_repeatTiems = new System.Windows.Forms.CheckBox();
            this.radioButton_abnormalModule = new System.Windows.Forms.RadioButton();
            this.panel_PixelInfo = new System.Windows.Forms.Panel();
            this.label_PixelInfo = new System.Windows.Forms.Label();
            this.label_PixelRows = new System.Windows.Forms.Label();
            this.numericUpDown_pixRowsInMod = new System.Windows.Forms.NumericUpDown();
            this.label_PixelCols = new System.Windows.Forms.Label();
            this.numericUpDown_pixColsInMod = new System.Windows.Forms.NumericUpDown();
            this.panel_driverNumPerColor = new System.Windows.Forms.Panel();
            this.numericUpDown_driverNumPerColor = new System.Windows.Forms.NumericUpDown();
            this.label_driverNumPerColor = new System.Windows.Forms.Label();
            this.radioButton_normalModule = new System.Windows.Forms.RadioButton();
            this.label_CodeType = new System.Windows.Forms.Label();
            this.label_ModuleType = new System.Windows.Forms.Label();
            this.groupBox_ModuleInfo = new System.Windows.Forms.GroupBox();
            this.comboBox_Code = new ComboBoxWithTooltip();
            this.groupBox_ScrDriveInfo = new System.Windows.Forms.GroupBox();
            this.comboBox_scrDriveInfo = new ComboBoxWithTooltip();
            this.label_scrDriveInfo = new System.Windows.Forms.Label();
            this.groupBox_scanBdWorkMode.SuspendLayout();
            this.panel_hctrl_polarity.SuspendLayout();
            this.panel_dataGroupOutput.SuspendLayout();
            this.panel_PixelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            this.panel_driverNumPerColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.groupBox_ModuleInfo.SuspendLayout();
            this.groupBox_ScrDriveInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_scanBdWorkMode
            // 
            this.groupBox_scanBdWorkMode.Controls.Add(this.panel_hctrl_polarity);
            this.groupBox_scanBdWorkMode.Controls.Add(this.panel_dataGroupOutput);
            this.groupBox_scanBdWorkMode.Location = new System.Drawing.Point(18, 268);
            this.groupBox_scanBdWorkMode.Name = "groupBox_scanBdWorkMode";
            this.groupBox_scanBdWorkMode.Size = new System.Drawing.Size(497, 98);
            this.groupBox_scanBdWorkMode.TabIndex = 26;
            this.groupBox_scanBdWorkMode.TabStop = false;
            this.groupBox_scanBdWorkMode.Text = "接收卡工作模式";
            // 
            // panel_hctrl_polarity
            // 
            this.panel_hctrl_polarity.Controls.Add(this.rb_hctrl_low);
            this.panel_hctrl_polarity.Controls.Add(this.rb_hctrl_hight);
            this.panel_hctrl_polarity.Controls.Add(this.label_hctrl_polarity);
            this.panel_hctrl_polarity.Location = new System.Drawing.Point(9, 53);
            this.panel_hctrl_polarity.Name = "panel_hctrl_polarity";
            this.panel_hctrl_polarity.Size = new System.Drawing.Size(484, 37);
            this.panel_hctrl_polarity.TabIndex = 7;
            // 
            // rb_hctrl_low
            // 
            this.rb_hctrl_low.AutoEllipsis = true;
            this.rb_hctrl_low.Location = new System.Drawing.Point(278, 6);
            this.rb_hctrl_low.Name = "rb_hctrl_low";
            this.rb_hctrl_low.Size = new System.Drawing.Size(102, 26);
            this.rb_hctrl_low.TabIndex = 36;
            this.rb_hctrl_low.Text = "低";
            this.rb_hctrl_low.UseVisualStyleBackColor = true;
            // 
            // rb_hctrl_hight
            // 
            this.rb_hctrl_hight.AutoEllipsis = true;
            this.rb_hctrl_hight.Checked = true;
            this.rb_hctrl_hight.Location = new System.Drawing.Point(182, 6);
            this.rb_hctrl_hight.Name = "rb_hctrl_hight";
            this.rb_hctrl_hight.Size = new System.Drawing.Size(78, 26);
            this.rb_hctrl_hight.TabIndex = 35;
            this.rb_hctrl_hight.TabStop = true;
            this.rb_hctrl_hight.Text = "高";
            this.rb_hctrl_hight.UseVisualStyleBackColor = true;
            // 
            // label_hctrl_polarity
            // 
            this.label_hctrl_polarity.AutoEllipsis = true;
            this.label_hctrl_polarity.Location = new System.Drawing.Point(6, 6);
            this.label_hctrl_polarity.Name = "label_hctrl_polarity";
            this.label_hctrl_polarity.Size = new System.Drawing.Size(140, 26);
            this.label_hctrl_polarity.TabIndex = 33;
            this.label_hctrl_polarity.Text = "余辉控制信号极性：";
            this.label_hctrl_polarity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_dataGroupOutput
            // 
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_28Group);
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_24Group);
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_20Group);
            this.panel_dataGroupOutput.Controls.Add(this.label_dataGroupOutput);
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_normal);
            this.panel_dataGroupOutput.Location = new System.Drawing.Point(8, 17);
            this.panel_dataGroupOutput.Name = "panel_dataGroupOutput";
            this.panel_dataGroupOutput.Size = new System.Drawing.Size(485, 33);
            this.panel_dataGroupOutput.TabIndex = 32;
            // 
            // rb_dataOutput_28Group
            // 
            this.rb_dataOutput_28Group.AutoEllipsis = true;
            this.rb_dataOutput_28Group.Location = new System.Drawing.Point(385, 6);
            this.rb_dataOutput_28Group.Name = "rb_dataOutput_28Group";
            this.rb_dataOutput_28Group.Size = new System.Drawing.Size(94, 20);
            this.rb_dataOutput_28Group.TabIndex = 36;
            this.rb_dataOutput_28Group.Text = "28组";
            this.rb_dataOutput_28Group.UseVisualStyleBackColor = true;
            // 
            // rb_dataOutput_24Group
            // 
            this.rb_dataOutput_24Group.AutoEllipsis = true;
            this.rb_dataOutput_24Group.Location = new System.Drawing.Point(279, 6);
            this.rb_dataOutput_24Group.Name = "rb_dataOutput_24Group";
            this.rb_dataOutput_24Group.Size = new System.Drawing.Size(89, 20);
            this.rb_dataOutput_24Group.TabIndex = 35;
            this.rb_dataOutput_24Group.Text = "24组";
            this.rb_dataOutput_24Group.UseVisualStyleBackColor = true;
            // 
            // rb_dataOutput_20Group
            // 
            this.rb_dataOutput_20Group.AutoEllipsis = true;
            this.rb_dataOutput_20Group.Location = new System.Drawing.Point(185, 6);
            this.rb_dataOutput_20Group.Name = "rb_dataOutput_20Group";
            this.rb_dataOutput_20Group.Size = new System.Drawing.Size(78, 20);
            this.rb_dataOutput_20Group.TabIndex = 34;
            this.rb_dataOutput_20Group.Text = "20组";
            this.rb_dataOutput_20Group.UseVisualStyleBackColor = true;
            // 
            // label_dataGroupOutput
            // 
            this.label_dataGroupOutput.AutoEllipsis = true;
            this.label_dataGroupOutput.Location = new System.Drawing.Point(7, 6);
            this.label_dataGroupOutput.Name = "label_dataGroupOutput";
            this.label_dataGroupOutput.Size = new System.Drawing.Size(72, 20);
            this.label_dataGroupOutput.TabIndex = 33;
            this.label_dataGroupOutput.Text = "HUB模式：";
            this.label_dataGroupOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb_dataOutput_normal
            // 
            this.rb_dataOutput_normal.AutoEllipsis = true;
            this.rb_dataOutput_normal.Checked = true;
            this.rb_dataOutput_normal.Location = new System.Drawing.Point(105, 6);
            this.rb_dataOutput_normal.Name = "rb_dataOutput_normal";
            this.rb_dataOutput_normal.Size = new System.Drawing.Size(66, 20);
            this.rb_dataOutput_normal.TabIndex = 32;
            this.rb_dataOutput_normal.TabStop = true;
            this.rb_dataOutput_normal.Text = "常规";
            this.rb_dataOutput_normal.UseVisualStyleBackColor = true;
            // 
            // checkBox_repeatTiems
            // 
            this.checkBox_repeatTiems.AutoEllipsis = true;
            this.checkBox_repeatTiems.Location = new System.Drawing.Point(381, 137);
            this.checkBox_repeatTiems.Name = "checkBox_repeatTiems";
            this.checkBox_repeatTiems.Size = new System.Drawing.Size(93, 26);
            this.checkBox_repeatTiems.TabIndex = 0;
            this.checkBox_repeatTiems.Text = "重复译码";
            this.checkBox_repeatTiems.UseVisualStyleBackColor = true;
            this.checkBox_repeatTiems.Visible = false;
            // 
            // radioButton_abnormalModule
            // 
            this.radioButton_abnormalModule.AutoEllipsis = true;
            this.radioButton_abnormalModule.Location = new System.Drawing.Point(344, 25);
            this.radioButton_abnormalModule.Name = "radioButton_abnormalModule";
            this.radioButton_abnormalModule.Size = new System.Drawing.Size(130, 20);
            this.radioButton_abnormalModule.TabIndex = 1;
            this.radioButton_abnormalModule.TabStop = true;
            this.radioButton_abnormalModule.Text = "异型灯板";
            this.radioButton_abnormalModule.UseVisualStyleBackColor = true;
            // 
            // panel_PixelInfo
            // 
            this.panel_PixelInfo.Controls.Add(this.label_PixelInfo);
            this.panel_PixelInfo.Controls.Add(this.label_PixelRows);
            this.panel_PixelInfo.Controls.Add(this.numericUpDown_pixRowsInMod);
            this.panel_PixelInfo.Controls.Add(this.label_PixelCols);
            this.panel_PixelInfo.Controls.Add(this.numericUpDown_pixColsInMod);
            this.panel_PixelInfo.Location = new System.Drawing.Point(6, 95);
            this.panel_PixelInfo.Name = "panel_PixelInfo";
            this.panel_PixelInfo.Size = new System.Drawing.Size(470, 31);
            this.panel_PixelInfo.TabIndex = 23;
            // 
            // label_PixelInfo
            // 
            this.label_PixelInfo.AutoEllipsis = true;
            this.label_PixelInfo.Location = new System.Drawing.Point(7, 5);
            this.label_PixelInfo.Name = "label_PixelInfo";
            this.label_PixelInfo.Size = new System.Drawing.Size(160, 20);
            this.label_PixelInfo.TabIndex = 0;
            this.label_PixelInfo.Text = "点数(虚拟屏按实点设置):";
            this.label_PixelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PixelRows
            // 
            this.label_PixelRows.AutoEllipsis = true;
            this.label_PixelRows.AutoSize = true;
            this.label_PixelRows.Location = new System.Drawing.Point(336, 10);
            this.label_PixelRows.Name = "label_PixelRows";
            this.label_PixelRows.Size = new System.Drawing.Size(23, 12);
            this.label_PixelRows.TabIndex = 4;
            this.label_PixelRows.Text = "行:";
            // 
            // numericUpDown_pixRowsInMod
            // 
            this.numericUpDown_pixRowsInMod.Location = new System.Drawing.Point(375, 7);
            this.numericUpDown_pixRowsInMod.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_pixRowsInMod.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_pixRowsInMod.Name = "numericUpDown_pixRowsInMod";
            this.numericUpDown_pixRowsInMod.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_pixRowsInMod.TabIndex = 4;
            this.numericUpDown_pixRowsInMod.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // label_PixelCols
            // 
            this.label_PixelCols.AutoEllipsis = true;
            this.label_PixelCols.AutoSize = true;
            this.label_PixelCols.Location = new System.Drawing.Point(194, 10);
            this.label_PixelCols.Name = "label_PixelCols";
            this.label_PixelCols.Size = new System.Drawing.Size(23, 12);
            this.label_PixelCols.TabIndex = 1;
            this.label_PixelCols.Text = "列:";
            // 
            // numericUpDown_pixColsInMod
            // 
            this.numericUpDown_pixColsInMod.Location = new System.Drawing.Point(234, 5);
            this.numericUpDown_pixColsInMod.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_pixColsInMod.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_pixColsInMod.Name = "numericUpDown_pixColsInMod";
            this.numericUpDown_pixColsInMod.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_pixColsInMod.TabIndex = 3;
            this.numericUpDown_pixColsInMod.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // panel_driverNumPerColor
            // 
            this.panel_driverNumPerColor.Controls.Add(this.numericUpDown_driverNumPerColor);
            this.panel_driverNumPerColor.Controls.Add(this.label_driverNumPerColor);
            this.panel_driverNumPerColor.Location = new System.Drawing.Point(9, 52);
            this.panel_driverNumPerColor.Name = "panel_driverNumPerColor";
            this.panel_driverNumPerColor.Size = new System.Drawing.Size(422, 33);
            this.panel_driverNumPerColor.TabIndex = 22;
            // 
            // numericUpDown_driverNumPerColor
            // 
            this.numericUpDown_driverNumPerColor.Location = new System.Drawing.Point(193, 8);
            this.numericUpDown_driverNumPerColor.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_driverNumPerColor.Name = "numericUpDown_driverNumPerColor";
            this.numericUpDown_driverNumPerColor.Size = new System.Drawing.Size(98, 21);
            this.numericUpDown_driverNumPerColor.TabIndex = 2;
            this.numericUpDown_driverNumPerColor.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_driverNumPerColor
            // 
            this.label_driverNumPerColor.AutoEllipsis = true;
            this.label_driverNumPerColor.Location = new System.Drawing.Point(4, 10);
            this.label_driverNumPerColor.Name = "label_driverNumPerColor";
            this.label_driverNumPerColor.Size = new System.Drawing.Size(175, 20);
            this.label_driverNumPerColor.TabIndex = 21;
            this.label_driverNumPerColor.Text = "一组数据一种颜色驱动芯片数:";
            // 
            // radioButton_normalModule
            // 
            this.radioButton_normalModule.AutoEllipsis = true;
            this.radioButton_normalModule.Location = new System.Drawing.Point(202, 25);
            this.radioButton_normalModule.Name = "radioButton_normalModule";
            this.radioButton_normalModule.Size = new System.Drawing.Size(130, 20);
            this.radioButton_normalModule.TabIndex = 0;
            this.radioButton_normalModule.TabStop = true;
            this.radioButton_normalModule.Text = "常规灯板";
            this.radioButton_normalModule.UseVisualStyleBackColor = true;
            this.radioButton_normalModule.CheckedChanged += new System.EventHandler(this.radioButton_normalModule_CheckedChanged);
            // 
            // label_CodeType
            // 
            this.label_CodeType.AutoEllipsis = true;
            this.label_CodeType.Location = new System.Drawing.Point(10, 140);
            this.label_CodeType.Name = "label_CodeType";
            this.label_CodeType.Size = new System.Drawing.Size(158, 20);
            this.label_CodeType.TabIndex = 7;
            this.label_CodeType.Text = "行译码方式:";
            this.label_CodeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ModuleType
            // 
            this.label_ModuleType.AutoEllipsis = true;
            this.label_ModuleType.Location = new System.Drawing.Point(9, 25);
            this.label_ModuleType.Name = "label_ModuleType";
            this.label_ModuleType.Size = new System.Drawing.Size(131, 20);
            this.label_ModuleType.TabIndex = 20;
            this.label_ModuleType.Text = "灯板类型:";
            this.label_ModuleType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.groupBox_ModuleInfo.ForeColor = System.Drawing.Color.Black;
            this.groupBox_ModuleInfo.Location = new System.Drawing.Point(18, 76);
            this.groupBox_ModuleInfo.Name = "groupBox_ModuleInfo";
            this.groupBox_ModuleInfo.Size = new System.Drawing.Size(497, 186);
            this.groupBox_ModuleInfo.TabIndex = 25;
            this.groupBox_ModuleInfo.TabStop = false;
            this.groupBox_ModuleInfo.Text = "模块信息";
            // 
            // comboBox_Code
            // 
            this.comboBox_Code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Code.FormattingEnabled = true;
            this.comboBox_Code.Location = new System.Drawing.Point(202, 140);
            this.comboBox_Code.Name = "comboBox_Code";
            this.comboBox_Code.Size = new System.Drawing.Size(163, 20);
            this.comboBox_Code.TabIndex = 24;
            this.comboBox_Code.SelectedIndexChanged += new System.EventHandler(this.comboBox_Code_SelectedIndexChanged);
            // 
            // groupBox_ScrDriveInfo
            // 
            this.groupBox_ScrDriveInfo.Controls.Add(this.comboBox_scrDriveInfo);
            this.groupBox_ScrDriveInfo.Controls.Add(this.label_scrDriveInfo);
            this.groupBox_ScrDriveInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox_ScrDriveInfo.Location = new System.Drawing.Point(18, 8);
            this.groupBox_ScrDriveInfo.Name = "groupBox_ScrDriveInfo";
            this.groupBox_ScrDriveInfo.Size = new System.Drawing.Size(497, 62);
            this.groupBox_ScrDriveInfo.TabIndex = 27;
            this.groupBox_ScrDriveInfo.TabStop = false;
            this.groupBox_ScrDriveInfo.Text = "模块芯片";
            // 
            // comboBox_scrDriveInfo
            // 
            this.comboBox_scrDriveInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_scrDriveInfo.FormattingEnabled = true;
            this.comboBox_scrDriveInfo.Location = new System.Drawing.Point(113, 27);
            this.comboBox_scrDriveInfo.Name = "comboBox_scrDriveInfo";
            this.comboBox_scrDriveInfo.Size = new System.Drawing.Size(318, 20);
            this.comboBox_scrDriveInfo.TabIndex = 51;
            this.comboBox_scrDriveInfo.SelectedIndexChanged += new System.EventHandler(this.comboBox_scrDriveInfo_SelectedIndexChanged);
            // 
            // label_scrDriveInfo
            // 
            this.label_scrDriveInfo.AutoEllipsis = true;
            this.label_scrDriveInfo.Location = new System.Drawing.Point(10, 26);
            this.label_scrDriveInfo.Name = "label_scrDriveInfo";
            this.label_scrDriveInfo.Size = new System.Drawing.Size(96, 20);
            this.label_scrDriveInfo.TabIndex = 50;
            this.label_scrDriveInfo.Text = "数据类型:";
            this.label_scrDriveInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_HX8864AutoSetStepHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_ScrDriveInfo);
            this.Controls.Add(this.groupBox_scanBdWorkMode);
            this.Controls.Add(this.groupBox_ModuleInfo);
            this.Name = "UC_HX8864AutoSetStepHome";
            this.Size = new System.Drawing.Size(527, 378);
            this.Load += new System.EventHandler(this.UC_HX8864AutoSetStepHome_Load);
            this.groupBox_scanBdWorkMode.ResumeLayout(false);
            this.panel_hctrl_polarity.ResumeLayout(false);
            this.panel_dataGroupOutput.ResumeLayout(false);
            this.panel_PixelInfo.ResumeLayout(false);
            this.panel_PixelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.groupBox_ScrDriveInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
