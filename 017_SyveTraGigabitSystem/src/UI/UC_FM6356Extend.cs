/*
 * Provides the FM6356 chip extension editor as a UC_ChipExtendBase, exported through MEF. It shows
 * the chip settings in one of two views: a normal panel of per-colour controls, or an expert panel
 * of five raw register groups. A ChipFM6356RGBVExtendProperty object holds the settings.
 * ScanBdProp hands that object in and out. Switching views, saving and sending each copy values
 * between the visible controls and that object, and sending then encodes the object into five
 * register byte groups written to hardware. A separate button runs a chain of writes for bad-pixel
 * removal, where each request's completion callback starts the next step based on the request tag.
 */
using System;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 芯片 FM6356 扩展属性UI
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_FM6356Extend : UC_ChipExtendBase
    {
        #region 字段
        /// <summary>
        /// The settings object every view reads from and writes to. The ScanBdProp setter replaces
        /// it with the scan board's own chip property object, so edits made here land on that same
        /// instance.
        /// </summary>
        private ChipFM6356RGBVExtendProperty _extendProperty = new ChipFM6356RGBVExtendProperty();
        /// <summary>
        /// The scan board description this control was given. Every ScanCount refresh reads its
        /// StandardLedModuleProp.ScanType, and SaveDataParam copies into its ChipPropey.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// Set only by the mode button. It tells UpDateModel to carry values over from the view
        /// being left. At load it is false, so the first UpDateModel call only shows the right
        /// panel.
        /// </summary>
        private bool _isClick = false;
        #endregion

        #region 属性
        /// <summary>
        /// 获取芯片实现库的版本
        /// </summary>
        public override byte ChipLibVersion
        {
            // A constant 0; nothing in this control changes it.
            get
            {
                return 0;
            }
        }


        /// <summary>
        ///  扫描板尺寸属性信息
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Adopts value.ChipPropey only when it is a ChipFM6356RGBVExtendProperty. Otherwise
            // the previous _extendProperty stays, but value is still stored as the scan board.
            set
            {
                if (value.ChipPropey is ChipFM6356RGBVExtendProperty)
                {
                    // The as-cast keeps the same reference, so later changes through
                    // _extendProperty are visible through value.ChipPropey.
                    ChipFM6356RGBVExtendProperty info = value.ChipPropey as ChipFM6356RGBVExtendProperty;
                    _extendProperty = info;
                    // The byte cast keeps only the low 8 bits of ScanType.
                    _extendProperty.ScanCount = (byte)value.StandardLedModuleProp.ScanType;
                    // Called after ScanCount is set, so the board-dependent values are refreshed
                    // with the new scan count already in place.
                    _extendProperty.UpdateParamer(value);
                }
                _scanBoardProperty = value;
            }

            // Writes _extendProperty back into ChipPropey before returning, so callers always get
            // the board holding the object this control edits, even if a non-FM6356 property was
            // set earlier.
            get
            {
                _scanBoardProperty.ChipPropey = _extendProperty;
                return (_scanBoardProperty);
            }
        }
        #endregion

        #region // 构造函数

        /// <summary>
        /// Builds the designer controls first, then tags the base class with the chip type this
        /// editor handles.
        /// </summary>
        public UC_FM6356Extend()
        {
            InitializeComponent();
            ChipType = ChipType.FM6356_2;

        }
        #endregion

        #region 窗体函数

        /// <summary>
        /// Order matters. Language strings and register names are applied first, then the gain
        /// control and both views are filled from _extendProperty. UpDateModel then shows the
        /// stored mode; _isClick is still false, so no values are read back from the controls.
        /// </summary>
        private void UC_FM6353Extend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            Translate();

            InitCurrentGain(_extendProperty);
            UpdateNormalUI(_extendProperty);
            UpdateAdvancedUI(_extendProperty);
            UpDateModel(_extendProperty.IsAdvancedModel);

            // Raises the button that matches the stored grade. Grades outside 0 to 3 raise button
            // 1.
            EnhancedModeSingleRidge(_extendProperty.EnhancedModeGrade);
            // The designer places panel_expert beside panel_Normal. Moving it to the same spot
            // overlaps the two, and because panel_expert was added to Controls first it draws on
            // top whenever visible.
            panel_expert.Location = panel_Normal.Location;
            // Cuts the width to 620 so only one panel column shows; the height is left unchanged.
            this.Size = new System.Drawing.Size(620, this.Size.Height);
        }
        #endregion

        #region 内部函数
        /// <summary>
        /// 语言翻译
        /// </summary>
        private void Translate()
        {
            // Each register editor translates itself with this control's language file and proxy
            // name. Then its caption is replaced from StrRegList, which must hold at least five
            // entries.
            uC_ChipExtendRegFirst.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            uC_ChipExtendRegSecond.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            uC_ChipExtendRegThird.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            uC_ChipExtendRegFourth.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            uC_ChipExtendRegFifth.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            uC_ChipExtendRegFirst.RegName = StrRegList[0];
            uC_ChipExtendRegSecond.RegName = StrRegList[1];
            uC_ChipExtendRegThird.RegName = StrRegList[2];
            uC_ChipExtendRegFourth.RegName = StrRegList[3];
            uC_ChipExtendRegFifth.RegName = StrRegList[4];
        }

        /// <summary>
        /// 初始化电流增益曲线
        /// </summary>
        private void InitCurrentGain(ChipFM6356RGBVExtendProperty extendProperty)
        {
            // Leaves the gain control untouched when the property or any colour sub-property is
            // missing.
            if (extendProperty == null || extendProperty.RedProperty == null ||
                   extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }

            // Sets the step info before the gain values, so the control has it when SetCurrentGain
            // is called.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            // 给界面赋值增益
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 更新UI
        /// </summary>
        /// <param name="extendProperty"></param>
        private void UpdateNormalUI(ChipFM6356RGBVExtendProperty extendProperty)
        {
            // Returns without changing any control if the property or any of its red, green or
            // blue parts is null. The same guard protects the other UI copy methods.
            if (extendProperty == null || extendProperty.RedProperty == null ||
                   extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }

            #region 下鬼影消除等级
            //下鬼影消除等级
            SetNumericUpDownControlValue(this.numericUpDown_rLowGrayAdjustGrade, extendProperty.RedProperty.LowGrayAdjustGrade);
            // SetNumericUpDownControlValue comes from the base class. The designer limits these
            // boxes to 0 to 31; compensate grades are limited to 0 to 15, and first-line darkness
            // and low-grey uniformity to 0 to 3.
            SetNumericUpDownControlValue(this.numericUpDown_gLowGrayAdjustGrade, extendProperty.GreenProperty.LowGrayAdjustGrade);
            SetNumericUpDownControlValue(this.numericUpDown_bLowGrayAdjustGrade, extendProperty.BlueProperty.LowGrayAdjustGrade);


            this.checkBox_rIsLowGrayAdjust.Checked = extendProperty.RedProperty.IsLowGrayAdjust;
            this.checkBox_gIsLowGrayAdjust.Checked = extendProperty.GreenProperty.IsLowGrayAdjust;
            this.checkBox_bIsLowGrayAdjust.Checked = extendProperty.BlueProperty.IsLowGrayAdjust;
            #endregion

            #region  低灰偏色补偿
            // 低灰偏色补偿            
            SetNumericUpDownControlValue(this.numericUpDown_rLowGrayCompensateGrade, extendProperty.RedProperty.LowGrayCompensateGrade);
            SetNumericUpDownControlValue(this.numericUpDown_gLowGrayCompensateGrade, extendProperty.GreenProperty.LowGrayCompensateGrade);
            SetNumericUpDownControlValue(this.numericUpDown_bLowGrayCompensateGrade, extendProperty.BlueProperty.LowGrayCompensateGrade);

            this.checkBox_rIsLowGrayCompensate.Checked = extendProperty.RedProperty.IsLowGrayCompensate;
            this.checkBox_gIsLowGrayCompensate.Checked = extendProperty.GreenProperty.IsLowGrayCompensate;
            this.checkBox_bIsLowGrayCompensate.Checked = extendProperty.BlueProperty.IsLowGrayCompensate;
            #endregion

            #region 第一扫偏暗优化
            // 第一扫偏暗优化
            SetNumericUpDownControlValue(this.numericUpDown_rFirstLineSlantsDarkOptimization, extendProperty.RedProperty.FirstLineSlantsDarkOptimization);
            SetNumericUpDownControlValue(this.numericUpDown_gFirstLineSlantsDarkOptimization, extendProperty.GreenProperty.FirstLineSlantsDarkOptimization);
            SetNumericUpDownControlValue(this.numericUpDown_bFirstLineSlantsDarkOptimization, extendProperty.BlueProperty.FirstLineSlantsDarkOptimization);

            this.checkBox_rIsFirstLineSlantsDark.Checked = extendProperty.RedProperty.IsFirstLineSlantsDark;
            this.checkBox_gIsFirstLineSlantsDark.Checked = extendProperty.GreenProperty.IsFirstLineSlantsDark;
            this.checkBox_bIsFirstLineSlantsDark.Checked = extendProperty.BlueProperty.IsFirstLineSlantsDark;
            #endregion

            #region 消除文字鬼影
            // 消除文字鬼影
            this.checkBox_rIsElimateShadow.Checked = extendProperty.RedProperty.IsElimateShadow;
            this.checkBox_gIsElimateShadow.Checked = extendProperty.GreenProperty.IsElimateShadow;
            this.checkBox_bIsElimateShadow.Checked = extendProperty.BlueProperty.IsElimateShadow;
            #endregion

            #region 低灰均匀性提升
            // 低灰均匀性提升
            SetNumericUpDownControlValue(this.numericUpDown_LowAshPitsImprove, extendProperty.LowAshPitsImprove);
            #endregion

            #region 跨版耦合优化
            this.checkBox_IsAberrationOptimize.Checked = extendProperty.IsAberrationOptimize;
            #endregion

            #region 去坏点设置
            // The bad-pixel checkbox state also decides whether the remove button is enabled and
            // the flicker warning is shown. Setting Checked here raises no Click, so no command is
            // sent.
            checkBox_SetConfig.Checked = extendProperty.IsStarSwipPoint;
            this.crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            #endregion 

            // 给界面赋值增益
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 更新高级UI
        /// </summary>
        /// <param name="extendProperty"></param>
        private void UpdateAdvancedUI(ChipFM6356RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedProperty == null ||
                   extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }

            // Each Get...GroupBytes call encodes the property's current fields into one register
            // group. These are the same encoders SendExtendData uses, so the expert editors show
            // the bytes that would be sent.
            byte[] firstGroup = extendProperty.GetFirstGroupBytes();
            byte[] secondGroup = extendProperty.GetSecondGroupBytes();
            byte[] thirdGroup = extendProperty.GetThirdGroupBytes();
            byte[] fourthGroup = extendProperty.GetFourthGroupBytes();
            byte[] fifthGroup = extendProperty.GetFifthGroupBytes();

            // 给每组寄存器赋值
            uC_ChipExtendRegFirst.UpdataRegValue(firstGroup);
            // Each editor receives its own group. The order first to fifth matches the order used
            // when the groups are read back.
            uC_ChipExtendRegSecond.UpdataRegValue(secondGroup);
            uC_ChipExtendRegThird.UpdataRegValue(thirdGroup);
            uC_ChipExtendRegFourth.UpdataRegValue(fourthGroup);
            uC_ChipExtendRegFifth.UpdataRegValue(fifthGroup);
        }

        /// <summary>
        /// 从界面获取普通模式的值
        /// </summary>
        private void GetOrdinaryFromUI(ChipFM6356RGBVExtendProperty extendProperty)
        {
            // Mirrors UpdateNormalUI in the other direction, pulling every normal-view control
            // back into the property.
            if (extendProperty == null || extendProperty.RedProperty == null ||
                   extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }

            #region 下鬼影消除等级
            // The byte casts cannot overflow: the designer keeps each NumericUpDown between its
            // default minimum 0 and at most 31, and no decimal places are set.
            extendProperty.RedProperty.LowGrayAdjustGrade = (byte)numericUpDown_rLowGrayAdjustGrade.Value;
            extendProperty.GreenProperty.LowGrayAdjustGrade = (byte)numericUpDown_gLowGrayAdjustGrade.Value;
            extendProperty.BlueProperty.LowGrayAdjustGrade = (byte)numericUpDown_bLowGrayAdjustGrade.Value;


            extendProperty.RedProperty.IsLowGrayAdjust = checkBox_rIsLowGrayAdjust.Checked;
            extendProperty.GreenProperty.IsLowGrayAdjust = checkBox_gIsLowGrayAdjust.Checked;
            extendProperty.BlueProperty.IsLowGrayAdjust = checkBox_bIsLowGrayAdjust.Checked;
            #endregion

            #region 低灰偏色补偿
            // 低灰偏色补偿
            extendProperty.RedProperty.LowGrayCompensateGrade = (byte)numericUpDown_rLowGrayCompensateGrade.Value;
            extendProperty.GreenProperty.LowGrayCompensateGrade = (byte)numericUpDown_gLowGrayCompensateGrade.Value;
            extendProperty.BlueProperty.LowGrayCompensateGrade = (byte)numericUpDown_bLowGrayCompensateGrade.Value;

            extendProperty.RedProperty.IsLowGrayCompensate = checkBox_rIsLowGrayCompensate.Checked;
            extendProperty.GreenProperty.IsLowGrayCompensate = checkBox_gIsLowGrayCompensate.Checked;
            extendProperty.BlueProperty.IsLowGrayCompensate = checkBox_bIsLowGrayCompensate.Checked;
            #endregion

            #region 第一扫偏暗优化
            // 第一扫偏暗优化
            extendProperty.RedProperty.FirstLineSlantsDarkOptimization = (byte)numericUpDown_rFirstLineSlantsDarkOptimization.Value;
            extendProperty.GreenProperty.FirstLineSlantsDarkOptimization = (byte)numericUpDown_gFirstLineSlantsDarkOptimization.Value;
            extendProperty.BlueProperty.FirstLineSlantsDarkOptimization = (byte)numericUpDown_bFirstLineSlantsDarkOptimization.Value;

            extendProperty.RedProperty.IsFirstLineSlantsDark = checkBox_rIsFirstLineSlantsDark.Checked;
            extendProperty.GreenProperty.IsFirstLineSlantsDark = checkBox_gIsFirstLineSlantsDark.Checked;
            extendProperty.BlueProperty.IsFirstLineSlantsDark = checkBox_bIsFirstLineSlantsDark.Checked;
            #endregion

            #region 消除文字鬼影
            // 消除文字鬼影
            extendProperty.RedProperty.IsElimateShadow = checkBox_rIsElimateShadow.Checked;
            extendProperty.GreenProperty.IsElimateShadow = checkBox_gIsElimateShadow.Checked;
            extendProperty.BlueProperty.IsElimateShadow = checkBox_bIsElimateShadow.Checked;
            #endregion

            #region 低灰均匀性提升
            // 低灰均匀性提升
            extendProperty.LowAshPitsImprove = (byte)numericUpDown_LowAshPitsImprove.Value;
            #endregion
            #region 跨版耦合优化
            extendProperty.IsAberrationOptimize = checkBox_IsAberrationOptimize.Checked;
            #endregion

            #region 去坏点设置 
            extendProperty.IsStarSwipPoint = checkBox_SetConfig.Checked;
            #endregion

            // 获取UI增益
            int red, green, blue;
            // The gain control reports ints, which are stored in RedGain, GreenGain and BlueGain.
            // The Gain fields on the colour sub-properties are not touched here.
            uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            extendProperty.RedGain = red;
            extendProperty.GreenGain = green;
            extendProperty.BlueGain = blue;
        }


        /// <summary>
        /// 从界面获取高级模式的值
        /// </summary>
        private void GetAdvancedFromUI(ChipFM6356RGBVExtendProperty extendProperty)
        {
            // Reads the five expert register editors back into the property through the
            // From...GroupBytes decoders.
            if (extendProperty == null || extendProperty.RedProperty == null ||
                   extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
            {
                return;
            }

            // 从界面得到每组寄存器的值
            byte[] firstGroup = uC_ChipExtendRegFirst.GetRegValue();
            byte[] secondGroup = uC_ChipExtendRegSecond.GetRegValue();
            byte[] thirdGroup = uC_ChipExtendRegThird.GetRegValue();
            byte[] fourthGroup = uC_ChipExtendRegFourth.GetRegValue();
            byte[] fifthGroup = uC_ChipExtendRegFifth.GetRegValue();

            // 高级模式界面显示时，第一组第6字节置1
            byte[] firstGroupCopy = new byte[8];
            // Copies into a fresh eight-byte buffer so the editor's own array is left unchanged.
            // The first group must be at most eight bytes long, or Array.Copy throws; a shorter
            // group leaves the tail as zeros.
            Array.Copy(firstGroup, firstGroupCopy, firstGroup.Length);
            // Visible reads false while this control or any parent is hidden. It is also already
            // false when UpDateModel switches to the normal view, so in those cases byte 6 keeps
            // whatever the editor holds.
            if (this.panel_expert.Visible == true)
            {
                firstGroupCopy[6] = 0x01;
            }

            // 给对象赋界面上的值
            extendProperty.FromFirstGroupBytes(firstGroupCopy);
            extendProperty.FromSecondGroupBytes(secondGroup);
            extendProperty.FromThirdGroupBytes(thirdGroup);
            extendProperty.FromFourthGroupBytes(fourthGroup);
            extendProperty.FromFifthGroupBytes(fifthGroup);
        }

        /// <summary>
        /// 增强模式显示按钮
        /// </summary>
        /// <param name="EnhancedModeLevel"></param>
        private void EnhancedModeSingleRidge(byte EnhancedModeLevel)
        {
            // Maps the stored grade to a button: 0→1, 1→2, 2→3, 3→4. Any other grade highlights
            // button 1 but leaves the stored grade as it is.
            switch (EnhancedModeLevel)
            {
                case 0:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode1);
                    break;
                case 1:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode2);
                    break;
                case 2:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode3);
                    break;
                case 3:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode4);
                    break;
                default:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode1);
                    break;
            }
        }

        /// <summary>
        /// 突出显示选中的增强模式按钮
        /// </summary>
        /// <param name="popButton"></param>
        private void EnhancedModeSingleRidge(Nova.Control.Button.PopButton popButton)
        {
            // All four buttons are pushed down first and exactly one is raised afterwards.
            // GetEnhancedMode relies on this to find the selected grade from the border styles.
            this.crystalButton_EnhancedMode1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            this.crystalButton_EnhancedMode2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            this.crystalButton_EnhancedMode3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            this.crystalButton_EnhancedMode4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;

            popButton.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Bump;
        }

        /// <summary>
        /// 点击“高级模式”按钮,用来显示或隐藏“高级模式”UI界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CrystalButton_expert_Click(object sender, EventArgs e)
        {
            // Marks this as a user switch so UpDateModel carries the values from the view being
            // left into the one being shown.
            this._isClick = true;
            this._extendProperty.IsAdvancedModel = !this._extendProperty.IsAdvancedModel;

            UpDateModel(this._extendProperty.IsAdvancedModel);
        }

        /// <summary>
        /// 增强模式按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CrystalButton_EnhancedMode_Click(object sender, EventArgs e)
        {
            // Reset to 0 first, so a sender that is not one of the four buttons ends with grade 0.
            this._extendProperty.EnhancedModeGrade = 0;
            Nova.Control.Button.PopButton popButton = sender as Nova.Control.Button.PopButton;

            if (popButton != null)
            {
                // Buttons are told apart by their Name strings, which the designer makes unique.
                if (popButton.Name == this.crystalButton_EnhancedMode1.Name)
                {
                    _extendProperty.EnhancedModeGrade = 0;
                }
                else if (popButton.Name == this.crystalButton_EnhancedMode2.Name)
                {
                    _extendProperty.EnhancedModeGrade = 1;
                }
                else if (popButton.Name == this.crystalButton_EnhancedMode3.Name)
                {
                    _extendProperty.EnhancedModeGrade = 2;
                }
                else if (popButton.Name == this.crystalButton_EnhancedMode4.Name)
                {
                    _extendProperty.EnhancedModeGrade = 3;
                }

            }
            EnhancedModeSingleRidge(this._extendProperty.EnhancedModeGrade);
        }


        /// <summary>
        /// 更新模式
        /// </summary>
        /// <param name="enable"></param>
        private void UpDateModel(bool enable)
        {
            // Both fields start non-null, so this guard only matters if something assigns null to
            // them.
            if (null == _scanBoardProperty || null == _extendProperty)
            {
                return;
            }

            // Refreshes the scan count from the board on every mode change, before any encoding
            // below uses it.
            _extendProperty.ScanCount = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;

            string text = string.Empty;
            
            // 显示高级模式
            if (enable)
            {
                // 更改按钮text至 "普通模式"           
                if (!CustomTransform.GetLanguageString("OrdinaryMode", this.LanguageTable, out text))
                {
                    text = "普通模式";
                }
                crystalButton_expert.Text = text;
                
                // 显示expert
                panel_expert.Visible = true;

                // Only a user switch carries values: the normal controls are read into the
                // property, then encoded into the register editors. At load the expert editors
                // keep what UpdateAdvancedUI put there.
                if (_isClick)
                {
                    // 从普通模式界面获取值                
                    GetOrdinaryFromUI(_extendProperty);
                    // 给高级模式赋值
                    UpdateAdvancedUI(_extendProperty);
                    _isClick = false;
                }
            }
            // 显示普通模式
            else
            {
                // 更改按钮text至 "高级模式"       
                if (!CustomTransform.GetLanguageString("AdvancedMode", this.LanguageTable, out text))
                {
                    text = "高级模式";
                }
                // 隐藏expert
                panel_expert.Visible = false;
                // The panel is hidden before GetAdvancedFromUI runs, so that call sees
                // panel_expert.Visible as false.
                crystalButton_expert.Text = text;

                // After a user switch the register editors are decoded into the property. The
                // normal controls are then refilled on every call, including at load.
                if (_isClick)
                {
                    // 从高级模式界面获取值
                    GetAdvancedFromUI(_extendProperty);
                    _isClick = false;
                }
                // 给普通模式赋值
                UpdateNormalUI(_extendProperty);
            }

            // Stores the mode that is actually shown, so SaveDataParam later reads from the
            // matching view.
            this._extendProperty.IsAdvancedModel = enable;
        }

        /// <summary>
        /// Pushes the gain control's values into the colour sub-properties' Gain fields, then fills
        /// the first four register editors from the encoded groups. The fifth editor is not
        /// refreshed here.
        /// </summary>
        private void UpDateAdvancedUI()
        {
            // 获取UI增益
            int red, green, blue;
            uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            _extendProperty.RedProperty.Gain = (ushort)red;
            _extendProperty.GreenProperty.Gain = (ushort)green;
            _extendProperty.BlueProperty.Gain = (ushort)blue;

            byte[] data = _extendProperty.GetFirstGroupBytes();
            uC_ChipExtendRegFirst.UpdataRegValue(data);

            data = _extendProperty.GetSecondGroupBytes();
            uC_ChipExtendRegSecond.UpdataRegValue(data);

            data = _extendProperty.GetThirdGroupBytes();
            uC_ChipExtendRegThird.UpdataRegValue(data);

            data = _extendProperty.GetFourthGroupBytes();
            uC_ChipExtendRegFourth.UpdataRegValue(data);
        }
        /// <summary>
        /// Decodes the first four register editors into the property, then shows the colour
        /// sub-properties' Gain fields in the gain control.
        /// </summary>
        private void UpDataNormalUI()
        {
            byte[] data = uC_ChipExtendRegFirst.GetRegValue();

            _extendProperty.FromFirstGroupBytes(data);

            data = uC_ChipExtendRegSecond.GetRegValue();

            _extendProperty.FromSecondGroupBytes(data);

            data = uC_ChipExtendRegThird.GetRegValue();

            _extendProperty.FromThirdGroupBytes(data);

            data = uC_ChipExtendRegFourth.GetRegValue();

            _extendProperty.FromFourthGroupBytes(data);

            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedProperty.Gain, _extendProperty.GreenProperty.Gain, _extendProperty.BlueProperty.Gain);

        }
        /// <summary>
        /// 恢复默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CrystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // The prompt falls back to the built-in text when the language table has no
            // MessageBoxContent entry.
            string tip = GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tip, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);

            if (result == DialogResult.OK)
            {
                // 给扩展属性执行默认值赋值
                _extendProperty.UpdateParamer(_scanBoardProperty);
                // Board-derived values are refreshed first, then the register defaults are
                // applied, and then ScanCount is taken from the board again.
                _extendProperty.SetChipRegisterDefaultValue();
                _extendProperty.ScanCount = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;

                // 根据模式更新UI
                if (this.panel_expert.Visible)
                {
                    // Only the visible view is refilled, and the mode flag is set to match it. The
                    // hidden view keeps its old values until the next mode switch copies across.
                    _extendProperty.IsAdvancedModel = true;
                    UpdateAdvancedUI(_extendProperty);
                }
                else
                {
                    _extendProperty.IsAdvancedModel = false;
                    UpdateNormalUI(_extendProperty);
                }
            }
        }

        /// <summary>
        /// 发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CrystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // Sends all five register groups from the current on-screen values.
            SendExtendData();
        }

        /// <summary>
        /// 修改扩展属性时必须先保存数据
        /// </summary>
        private void SendExtendData()
        {
            // Saving first pulls the visible view into _extendProperty and copies it to the scan
            // board, so the bytes sent match what is on screen.
            SaveDataParam();

            byte[] firstGroup = null;
            byte[] secondGroup = null;
            byte[] thirdGroup = null;
            byte[] fourthGroup = null;
            byte[] fifthGroup = null;

            // All five groups are encoded from the same property state before any request goes
            // out.
            firstGroup = _extendProperty.GetFirstGroupBytes();
            secondGroup = _extendProperty.GetSecondGroupBytes();
            thirdGroup = _extendProperty.GetThirdGroupBytes();
            fourthGroup = _extendProperty.GetFourthGroupBytes();
            fifthGroup = _extendProperty.GetFifthGroupBytes();

            // 只发寄存器
            SendRegDataToHW(0x0200008D, firstGroup, "WriteRegistor_1");
            // Each group is sent in its own request with its own tag, and all requests share
            // CompleteRequestSendExtendData. A success box appears only for WriteRegistor_5, while
            // every failed request shows its own error box.
            SendRegDataToHW(0x020000EA, secondGroup, "WriteRegistor_2");
            SendRegDataToHW(0x02000071, thirdGroup, "WriteRegistor_3");
            SendRegDataToHW(0x020000F5, fourthGroup, "WriteRegistor_4");
            SendRegDataToHW(0x02000158, fifthGroup, "WriteRegistor_5");


        }

        /// <summary>
        ///  写硬件
        /// </summary>
        /// <param name="dataAddr">数据地址,32bit</param>
        /// <param name="data">要写入的数据</param>
        /// <param name="strTag">标签</param>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address into two halves. For 0x0200008D, regionAddr is 0x0200, and
            // the cast in the next line keeps the low 16 bits, so officeAddr is 0x008D.
            ushort regionAddr = (ushort)(dataAddr >> 16);
            ushort officeAddr = (ushort)(dataAddr >> 00);
            // The tag travels with the request and comes back in the completion callback.
            // data.Length is passed as the write length, so data must not be null.
            PackageRequestWriteData request = new PackageRequestWriteData(this.SelectedPortName, 0xFE, 0xFF, 0x01, 0xFF, 0xFFFF,
                regionAddr, officeAddr, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length, null, CompleteRequestSendExtendData);
            // The write goes through ServerProxy. The result arrives later in
            // CompleteRequestSendExtendData, possibly on another thread.
            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 发送完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestSendExtendData(Object sender, CompletePackageRequestEventArgs e)
        {
            // Controls may only be touched on the UI thread. When called from elsewhere, the else
            // branch re-invokes this same method there.
            if (this.InvokeRequired == false)
            {
                string tip = string.Empty;
                // 通讯成功
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.ReceiveSucceed && e.Request.PackResult == PackageResults.ok)
                {
                    // 最后一组寄存器发送完成
                    if (e.Request.Tag == "WriteRegistor_5")
                    {
                        // The success text is looked up in the language table, with a built-in
                        // fallback; the same pattern is used for every message below.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out tip))
                        {
                            tip = "发送成功！";
                        }
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tip, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                // 通讯失败
                else
                {
                    // A failure is any reply with a non-zero ack code, a receive error or a bad
                    // package result.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out tip))
                    {
                        tip = "发送失败！";
                    }
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tip, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                // 跨线程调用
                CompletePackageRequestEventHandler method = CompleteRequestSendExtendData;
                // Invoke blocks until the UI thread has run the handler with the same sender and
                // event args.
                this.Invoke(method, new object[] { sender, e });
            }
        }
        #endregion

        #region 去坏点设置
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on user clicks only, so setting Checked in code sends nothing.
        /// </summary>
        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            // 去坏点设置提示
            label_Prompt.Visible = checkBox_SetConfig.Checked;

            // The getter writes _extendProperty back into the board's ChipPropey before this flag
            // is set on the board.
            ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            _extendProperty.IsStarSwipPoint = checkBox_SetConfig.Checked;
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            // The first group is re-encoded after the flag changes and written to its usual
            // address. Its completion tag shows a message only when the feature was switched off.
            byte[] data = _extendProperty.GetFirstGroupBytes();
            // 发送去除/修复 指令
            SendData(0x0200008D, data, "SetStarSwipPointEnable");
        }

        // 去除坏点
        private void CrystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the chain ends. That happens at RecoverGainValue, or
            // at any failure, where it is re-enabled to match the checkbox.
            this.crystalButton_SetConfig.Enabled = false;
            SendData(0x020000FC, new byte[1], "SendLowLevel");
        }
        #endregion 

        #region 发送增强模式数据
        /// <summary>
        /// 获取增强模式档位值
        /// </summary>
        /// <returns></returns>
        private ushort GetEnhancedMode()
        {
            // Checks buttons 1, 2 and 3 in order and returns the value of the first raised one;
            // anything else gives 229. For example, grade 2 raises button 3, so the result is 204.
            if (this.crystalButton_EnhancedMode1.ButtonBorderStyle == Nova.Control.Button.ButtonBorderStyleType.Bump)
            {
                return 101;
            }
            else if (this.crystalButton_EnhancedMode2.ButtonBorderStyle == Nova.Control.Button.ButtonBorderStyleType.Bump)
            {
                return 139;
            }
            else if (this.crystalButton_EnhancedMode3.ButtonBorderStyle == Nova.Control.Button.ButtonBorderStyleType.Bump)
            {
                return 204;
            }
            return 229;
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="dataAddr"></param>
        /// <param name="data"></param>
        /// <param name="strTag"></param>
        private void SendData(uint dataAddr, byte[] data, string strTag)
        {
            // Same address split and request as SendRegDataToHW, but completion goes to
            // CompleteRequestDealing, which drives the bad-pixel sequence.
            ushort regionAddr = (ushort)(dataAddr >> 16);
            ushort officeAddr = (ushort)(dataAddr >> 00);
            PackageRequestWriteData request = new PackageRequestWriteData(this.SelectedPortName, 0xFE, 0xFF, 0x01, 0xFF, 0xFFFF,
                regionAddr, officeAddr, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length, null, CompleteRequestDealing);
            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 发送数据后的返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestDealing(Object sender, CompletePackageRequestEventArgs e)
        {
            // Any exception raised while handling a step is caught and written to debug output. No
            // message box is shown for it, and the remove button stays as it was.
            try
            {
                // Same UI-thread check as CompleteRequestSendExtendData.
                if (this.InvokeRequired == false)
                {
                    string tip = string.Empty;
                    // 通讯成功
                    if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.ReceiveSucceed && e.Request.PackResult == PackageResults.ok)
                    {
                        // 设定最低档
                        if (e.Request.Tag == "SendLowLevel")
                        {
                            // 延迟
                            CustomTransform.Delay(100, 2);
                            // 去坏点增强模式档位，根据选择来定
                            ushort enhancedMode = this.GetEnhancedMode();
                            // All three colours get the same enhanced-mode value as their gain,
                            // replacing the user's gains until RecoverGainValue.
                            _extendProperty.RedProperty.Gain = enhancedMode;
                            _extendProperty.GreenProperty.Gain = enhancedMode;
                            _extendProperty.BlueProperty.Gain = enhancedMode;

                            // Only the second group is re-encoded and rewritten, so the new gains
                            // reach the hardware without resending the other groups.
                            byte[] data = _extendProperty.GetSecondGroupBytes();
                            // 设定最低档 
                            SendData(0x020000EA, data, "SetRemoveBadPointGain");

                        }// 设定最高档
                        else if (e.Request.Tag == "SetRemoveBadPointGain")
                        {
                            // 去/修复坏点
                            if (_extendProperty.IsStarSwipPoint)
                            {
                                #region 去坏点(修复)
                                // Whether 0x05 or a zero byte is written here depends on
                                // IsStarSwipPoint. Both paths continue with the SendHighLevel tag.
                                SendData(0x020000FC, new byte[] { 0x05 }, "SendHighLevel");
                                #endregion
                            }
                            else
                            {
                                #region 发版端固件去坏点 
                                SendData(0x020000FC, new byte[1], "SendHighLevel");
                                #endregion
                            }

                        }
                        // 发送去坏点指令
                        else if (e.Request.Tag == "SendHighLevel")
                        {
                            // 延迟
                            CustomTransform.Delay(500, 20);
                            // 去坏点
                            SendData(0x0100009E, new byte[] { 0x02 }, "SendRemoveDeadPixels");

                        }
                        // 发送去坏点指令之后恢复增益
                        else if (e.Request.Tag == "SendRemoveDeadPixels")
                        {
                            // 延迟
                            CustomTransform.Delay(1000, 20);
                            // Gains are restored from the gain control, not from saved fields, so
                            // any edits made there during the sequence are what get written back.
                            int red, green, blue;
                            uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
                            _extendProperty.RedProperty.Gain = (ushort)red;
                            _extendProperty.GreenProperty.Gain = (ushort)green;
                            _extendProperty.BlueProperty.Gain = (ushort)blue;
                            byte[] data = _extendProperty.GetSecondGroupBytes();
                            // 设定限流值
                            SendData(0x020000EA, data, "RecoverGainValue");
                        }
                        else if (e.Request.Tag == "RecoverGainValue")
                        {
                            // This is the last step of the removal chain, reached only after every
                            // earlier write succeeded.
                            if (!CustomTransform.GetLanguageString("SetDataSuccessd", this.LanguageTable, out tip))
                            {
                                tip = "去除成功！";
                            }
                            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tip, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                            // Re-enables the remove button only when the feature is still switched
                            // on.
                            this.crystalButton_SetConfig.Enabled = this.checkBox_SetConfig.Checked;
                        }
                        else if (e.Request.Tag == "SetStarSwipPointEnable")
                        {
                            // Switching the feature on shows nothing; only switching it off is
                            // confirmed.
                            if (!checkBox_SetConfig.Checked)
                            {
                                if (!CustomTransform.GetLanguageString("SetFunSuccessed", this.LanguageTable, out tip))
                                {
                                    tip = "取消去除坏点功能成功！";
                                }
                                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tip, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                            }
                        }
                    }
                    // 通讯失败
                    else
                    {
                        // A failure at any step stops the chain, because no further request is
                        // sent.
                        if (!CustomTransform.GetLanguageString("SetDataFault", this.LanguageTable, out tip))
                        {
                            tip = "去除失败！";
                        }
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tip, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        this.crystalButton_SetConfig.Enabled = this.checkBox_SetConfig.Checked;
                    }
                }
                else
                {
                    // 跨线程调用
                    CompletePackageRequestEventHandler method = CompleteRequestDealing;
                    this.Invoke(method, new object[] { sender, e });
                }
            }
            catch (Exception ex)
            {
                // Swallowing the exception here stops it from escaping the completion callback.
                Debug.WriteLine("发送去坏点过程出现异常" + ex.ToString());
            }
        }
        #endregion

        #region  发送修复/去除命令
        /// <summary>
        /// 获取当前设置值（目的，写入前先获取当前值后在初始化芯片）
        /// </summary>
        private void GetSendData()
        {
            // In expert mode the first four register editors are decoded directly into the
            // property.
            if (_extendProperty.IsAdvancedModel)
            {
                #region 高级模式
                // 将高级模式界面寄存器值赋给扩展属性
                byte[] data = uC_ChipExtendRegFirst.GetRegValue();

                _extendProperty.FromFirstGroupBytes(data);

                data = uC_ChipExtendRegSecond.GetRegValue();

                _extendProperty.FromSecondGroupBytes(data);

                data = uC_ChipExtendRegThird.GetRegValue();

                _extendProperty.FromThirdGroupBytes(data);

                data = uC_ChipExtendRegFourth.GetRegValue();

                _extendProperty.FromFourthGroupBytes(data);

                #endregion
            }
            else
            {
                #region 普通模式
                // 从界面获取增益
                int red, green, blue;
                // In normal mode the gains go into the colour sub-properties' Gain fields, which
                // the group encoders read.
                uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
                _extendProperty.RedProperty.Gain = (ushort)red;
                _extendProperty.GreenProperty.Gain = (ushort)green;
                _extendProperty.BlueProperty.Gain = (ushort)blue;

                // 模型转换为高级，赋值前将 IsAdvancedModel=true
                _extendProperty.IsAdvancedModel = true;
                // IsAdvancedModel is set to true only for these four encode/decode round trips and
                // restored to false afterwards.
                byte[] data = _extendProperty.GetFirstGroupBytes();
                // 第二次转换 // 将高级模式下的值赋给扩展属性
                _extendProperty.FromFirstGroupBytes(data);
                data = _extendProperty.GetSecondGroupBytes();
                // 将高级模式下的值赋给扩展属性
                _extendProperty.FromSecondGroupBytes(data);
                data = _extendProperty.GetThirdGroupBytes();
                // 将高级模式下的值赋给扩展属性
                _extendProperty.FromThirdGroupBytes(data);
                data = _extendProperty.GetFourthGroupBytes();
                // 将高级模式下的值赋给扩展属性
                _extendProperty.FromFourthGroupBytes(data);
                // 还原IsAdvancedModel=false
                _extendProperty.IsAdvancedModel = false;
                #endregion
            }
        }
        #endregion

        /// <summary>
        /// 保存属性数据
        /// </summary>
        public override void SaveDataParam()
        {
            // Reads from whichever view the stored mode says is active, then re-asserts the flag
            // in case decoding changed it.
            if (_extendProperty.IsAdvancedModel)
            {
                // 从高级模式界面获取值
                GetAdvancedFromUI(_extendProperty);
                _extendProperty.IsAdvancedModel = true;
            }
            else
            {
                // 从普通模式界面获取值
                GetOrdinaryFromUI(_extendProperty);
                _extendProperty.IsAdvancedModel = false;
            }

            // The scan count is refreshed from the board before CopyTo, so the board's chip
            // property receives the current scan count.
            _extendProperty.ScanCount = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            // 拷贝给扫描板属性中对应的属性
            _extendProperty.CopyTo(this._scanBoardProperty.ChipPropey);
        }

        /// <summary>
        /// 更新数据参数
        /// </summary>
        public override void UpdateDataParam()
        {
            // Refreshes the property from the stored board. The controls are not redrawn here.
            if (this._scanBoardProperty != null)
            {
                this._extendProperty.UpdateParamer(this._scanBoardProperty);
            }
        }

        private void panel_expert_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps the mode button caption in step with the expert panel whenever its visibility
            // changes, using the same language keys and fallbacks as UpDateModel.
            string text;
            // 显示高级模式
            if (panel_expert.Visible == true)
            {
                // 更改按钮text至 "普通模式"           
                if (!CustomTransform.GetLanguageString("OrdinaryMode", this.LanguageTable, out text))
                {
                    text = "普通模式";
                }
                crystalButton_expert.Text = text;
            }
            // 显示普通模式
            else
            {
                // 更改按钮text至 "高级模式"       
                if (!CustomTransform.GetLanguageString("AdvancedMode", this.LanguageTable, out text))
                {
                    text = "高级模式";
                }
                crystalButton_expert.Text = text;
            }
        }
    }
}
