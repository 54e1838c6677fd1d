/*
 * Provides an editor for a red, green and blue chip property object. The user edits it either
 * through per-colour controls in panel_Normal or as raw 16-bit hex registers in the grid on
 * panel_Expert, and the results go to hardware through SendRegDataToHW. The ScanBdProp setter
 * clones the incoming chip property into _extendProperty, the working copy that both panels read
 * and write and from which most sends build their bytes; the getter and SaveDataParam copy it back
 * out. On load, language texts are resolved before the grid is built, then the gain controls and
 * the panel for the stored mode are filled. A mode switch first reads the panel being left into
 * _extendProperty, then refreshes the other panel, so the two views stay in step. Several checkbox
 * and button handlers write to hardware at once rather than waiting for the Send button.
 */
using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_SM16389SFExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working copy of the chip settings; replaced by a clone in the ScanBdProp setter and
        /// reset in place by the default-value handler.
        /// </summary>
        private ChipSM16389SFRGBVExtendProperty _extendProperty = new ChipSM16389SFRGBVExtendProperty();
        /// <summary>
        /// Scan board property last handed in through ScanBdProp; SaveDataParam and the default
        /// handler make its ChipPropey refer to _extendProperty.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// Cached by the ScanBdProp setter and written back by ResetScanBdPropData, so a later
        /// reset or UI read does not leave a different value in _extendProperty.
        /// </summary>
        private int _lineScanGrayScale;
        /// <summary>
        /// Cached alongside _lineScanGrayScale and restored the same way.
        /// </summary>
        private byte _littlePeriodCount;
        /// <summary>
        /// Set only by the mode button, so UpDateModel copies data between panels on a user switch
        /// but not on the initial call from Load.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True while UpDateModel runs, which makes crystalButton_expert_TextChanged leave the
        /// button text alone while UpDateModel sets it.
        /// </summary>
        private bool _isInitUI = false;

        /// <summary>
        /// 寄存器表名字
        /// </summary>
        private string[] _strRegistor = new [] { "寄存器编号", "0-15", "16-31", "32-47" };

        /// <summary>
        /// 芯片库当前版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                // Always reports 0 for this control.
                return 0;
            }
        }

        #region 构造和赋值函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_SM16389SFExtend()
        {
            // The designer lays both panels side by side on a 1308-pixel-wide control; Load later
            // overlaps them and narrows the control.
            InitializeComponent();
            // The chip type value is fixed for this control and passed straight to the ChipType
            // constructor.
            ChipType = new ChipType(0x100);
        }

        /// <summary>
        /// 屏参赋值
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Pushes the working copy into the stored board property before handing that
                // property out, so callers see the latest edits. The as-cast yields null when
                // ChipPropey is some other property type.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipSM16389SFRGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // Only a property of the matching RGBV type is cloned in; for any other type
                // _extendProperty keeps its previous contents, but the board property is still
                // stored below.
                if (value.ChipPropey is ChipSM16389SFRGBVExtendProperty)
                {
                    ChipSM16389SFRGBVExtendProperty extendProperty = value.ChipPropey as ChipSM16389SFRGBVExtendProperty;

                    // RGBV芯片
                    _extendProperty = extendProperty.Clone() as ChipSM16389SFRGBVExtendProperty;

                    // The two scan values are taken from the incoming object itself rather than
                    // from the clone, and are restored into _extendProperty on every save or
                    // reset.
                    _lineScanGrayScale = extendProperty.LineScanGrayScale;
                    _littlePeriodCount = extendProperty.LittlePeriodCount;


                }//结束if, (value.ChipPropey is ChipSM16389SFRGBVExtendProperty)

                // The reference is kept, not copied, so later writes through ChipPropey affect the
                // caller's object.
                _scanBoardProperty = value;
            }
        }



        /// <summary>
        /// 载入
        /// </summary>
        private void UC_SM16389SFExtend_Load(object sender, EventArgs e)
        {
            // Order matters: Translate must fill _strRegistor before InitRegistorList uses it for
            // column headers, and the grid must exist before UpDateModel may read or fill it.
            UpdateLanguage();

            // 多语言文件里面内容的翻译
            Translate();

            // 初始化寄存器列表
            InitRegistorList();

            // 初始化Gain
            InitCurrentGain(_extendProperty);

            // 更新模式的显示
            UpDateModel(_extendProperty.IsAdvancedMode);
            // Moves the expert panel onto the normal panel. Because panel_Expert was added to
            // Controls first, it sits on top, so toggling its Visible flag alone switches between
            // the views.
            panel_Expert.Location = panel_Normal.Location;

            // Narrows the control to a single panel's width (the designer width is 1308) while
            // keeping the designed height.
            Size = new System.Drawing.Size(654, Size.Height);
        }

        #endregion

        #region 公共函数

        /// <summary>
        /// 保存
        /// </summary>
        public override void SaveDataParam()
        {

            // The current mode decides the source of truth: in advanced mode the hex grid is read,
            // otherwise the individual controls; the other panel's values are not read here.
            if (_extendProperty.IsAdvancedMode)
            {
                // 寄存器数据
                GetAdvancedFromUI();
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetNormalFromUI();
                _extendProperty.IsAdvancedMode = false;
            }
            // Runs after the UI read so the cached scan fields and the board's scan type overwrite
            // whatever the UI step left in _extendProperty.
            ResetScanBdPropData();

            // From here on the board property's ChipPropey is the same object as _extendProperty.
            _scanBoardProperty.ChipPropey = _extendProperty;

            // Reading ScanBdProp runs the getter's copy first, then CopyTo copies again into the
            // object ChipPropey refers to, which is _extendProperty itself after the assignment
            // above.
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipSM16389SFRGBVExtendProperty);
        }

        private void ResetScanBdPropData()
        {
            // Scan type comes from the board's standard module property and is narrowed to a byte.
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;

            // Restores values captured in the ScanBdProp setter, whatever
            // SetChipRegisterDefaultValue or the UI reads did to these fields.
            _extendProperty.LineScanGrayScale = _lineScanGrayScale;
            _extendProperty.LittlePeriodCount = _littlePeriodCount;
        }

        #endregion

        #region 初始化UI控件

        /// <summary>
        ///  初始化语言
        /// </summary>
        private void Translate()
        {
            // Each header falls back to its built-in Chinese text when the language table has no
            // entry for the key; these strings become the grid column headers in InitRegistorList.
            _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
            _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
            _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
            _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);

            string str = "";
            // GetLanguageString reports success through its return value; on failure the fixed
            // Chinese title is used instead.
            if (!CustomTransform.GetLanguageString("CurrentGainOfDecayingPoint", LanguageTable, out str))
            {
                str = "去坏点电流增益";
            }
            // Only the second gain control gets a translated title here; it holds the gains stored
            // in ErrRedGain, ErrGreenGain and ErrBlueGain.
            uC_ChipCurrentGain2.SetTitleText(str);
        }

        #endregion

        #region 私有函数

        /// <summary>
        /// 更新高级模式值到UI
        /// </summary>
        private void UpdateAdvancedUI()
        {
            // Assumes InitRegistorList already created at least REG_LENGTH rows; the row index
            // equals the register index.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                // Values are shown as four uppercase hex digits, e.g. 418 becomes "01A2", matching
                // the format GetAdvancedFromUI parses back.
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
            }
        }

        /// <summary>
        /// 获取高级模式值值到
        /// </summary>
        private void GetAdvancedFromUI()
        {
            // The grid field is created in InitializeComponent, so this guard returns early only
            // if that did not run.
            if (null == dataGridView_RegistorList)
            {
                return;
            }

            // Walks every grid row, which InitRegistorList made equal to REG_LENGTH, and
            // overwrites the three register arrays in place.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow Row = dataGridView_RegistorList.Rows[i];

                // Parses the cell as base-16, e.g. "01A2" gives 418. A null or non-hex cell throws
                // here; CellEndEdit resets bad edits to "0000" to avoid that.
                _extendProperty.RedProperty.RegisterArray[i] = Convert.ToUInt16(Row.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegisterArray[i] = Convert.ToUInt16(Row.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[i] = Convert.ToUInt16(Row.Cells[3].Value.ToString(), 16);
            }
            // In this direction the gamma checkbox is set from the stored flag, not read from the
            // UI.
            checkBox_GammaMode.Checked = _extendProperty.IsGammaDllMode;
        }

        /// <summary>
        /// 更新普通模式值到UI
        /// </summary>
        private void UpdateNormalUI()
        {
            #region 第一寄存器组
            // Each numeric control is set through SetNumericUpDownControlValue rather than by
            // assigning Value directly.
            SetNumericUpDownControlValue(numericUpDown_BlankingGrade1_R, _extendProperty.RedProperty.BlankingGrade1);
            SetNumericUpDownControlValue(numericUpDown_BlankingGrade1_G, _extendProperty.GreenProperty.BlankingGrade1);
            SetNumericUpDownControlValue(numericUpDown_BlankingGrade1_B, _extendProperty.BlueProperty.BlankingGrade1);

            SetNumericUpDownControlValue(numericUpDown_BlankingTime1_R, _extendProperty.RedProperty.BlankingTime1);
            SetNumericUpDownControlValue(numericUpDown_BlankingTime1_G, _extendProperty.GreenProperty.BlankingTime1);
            SetNumericUpDownControlValue(numericUpDown_BlankingTime1_B, _extendProperty.BlueProperty.BlankingTime1);

            // The second blanking enable is the only per-colour checkbox in this block; the first
            // blanking group has no enable checkbox.
            checkBox_BlankingOpen2_R.Checked = _extendProperty.RedProperty.BlankingOpen2;
            checkBox_BlankingOpen2_G.Checked = _extendProperty.GreenProperty.BlankingOpen2;
            checkBox_BlankingOpen2_B.Checked = _extendProperty.BlueProperty.BlankingOpen2;

            SetNumericUpDownControlValue(numericUpDown_BlankingGrade2_R, _extendProperty.RedProperty.BlankingGrade2);
            SetNumericUpDownControlValue(numericUpDown_BlankingGrade2_G, _extendProperty.GreenProperty.BlankingGrade2);
            SetNumericUpDownControlValue(numericUpDown_BlankingGrade2_B, _extendProperty.BlueProperty.BlankingGrade2);

            SetNumericUpDownControlValue(numericUpDown_BlankingTime2_R, _extendProperty.RedProperty.BlankingTime2);
            SetNumericUpDownControlValue(numericUpDown_BlankingTime2_G, _extendProperty.GreenProperty.BlankingTime2);
            SetNumericUpDownControlValue(numericUpDown_BlankingTime2_B, _extendProperty.BlueProperty.BlankingTime2);

            SetNumericUpDownControlValue(numericUpDown_FirstLineDarkCompensationGrade_R, _extendProperty.RedProperty.FirstLineDarkCompensationGrade);
            SetNumericUpDownControlValue(numericUpDown_FirstLineDarkCompensationGrade_G, _extendProperty.GreenProperty.FirstLineDarkCompensationGrade);
            SetNumericUpDownControlValue(numericUpDown_FirstLineDarkCompensationGrade_B, _extendProperty.BlueProperty.FirstLineDarkCompensationGrade);

            SetNumericUpDownControlValue(numericUpDown_FirstLineCompensation_R, _extendProperty.RedProperty.FirstLineCompensation);
            SetNumericUpDownControlValue(numericUpDown_FirstLineCompensation_G, _extendProperty.GreenProperty.FirstLineCompensation);
            SetNumericUpDownControlValue(numericUpDown_FirstLineCompensation_B, _extendProperty.BlueProperty.FirstLineCompensation);

            SetNumericUpDownControlValue(numericUpDown_LowGrayOptimize1_R, _extendProperty.RedProperty.LowGrayOptimize1);
            SetNumericUpDownControlValue(numericUpDown_LowGrayOptimize1_G, _extendProperty.GreenProperty.LowGrayOptimize1);
            SetNumericUpDownControlValue(numericUpDown_LowGrayOptimize1_B, _extendProperty.BlueProperty.LowGrayOptimize1);

            SetNumericUpDownControlValue(numericUpDown_LowGrayOptimize2_R, _extendProperty.RedProperty.LowGrayOptimize2);
            SetNumericUpDownControlValue(numericUpDown_LowGrayOptimize2_G, _extendProperty.GreenProperty.LowGrayOptimize2);
            SetNumericUpDownControlValue(numericUpDown_LowGrayOptimize2_B, _extendProperty.BlueProperty.LowGrayOptimize2);

            SetNumericUpDownControlValue(numericUpDown_LowGrayAcrossStripeOptimize_R, _extendProperty.RedProperty.LowGrayAcrossStripeOptimize);
            SetNumericUpDownControlValue(numericUpDown_LowGrayAcrossStripeOptimize_G, _extendProperty.GreenProperty.LowGrayAcrossStripeOptimize);
            SetNumericUpDownControlValue(numericUpDown_LowGrayAcrossStripeOptimize_B, _extendProperty.BlueProperty.LowGrayAcrossStripeOptimize);

            SetNumericUpDownControlValue(numericUpDown_LowGrayHomogeneity_R, _extendProperty.RedProperty.LowGrayHomogeneity);
            SetNumericUpDownControlValue(numericUpDown_LowGrayHomogeneity_G, _extendProperty.GreenProperty.LowGrayHomogeneity);
            SetNumericUpDownControlValue(numericUpDown_LowGrayHomogeneity_B, _extendProperty.BlueProperty.LowGrayHomogeneity);

            checkBox_CouplingEnhancePattern_R.Checked = _extendProperty.RedProperty.CouplingEnhancePattern;
            checkBox_CouplingEnhancePattern_G.Checked = _extendProperty.GreenProperty.CouplingEnhancePattern;
            checkBox_CouplingEnhancePattern_B.Checked = _extendProperty.BlueProperty.CouplingEnhancePattern;

            SetNumericUpDownControlValue(numericUpDown_CouplingGrade_R, _extendProperty.RedProperty.CouplingGrade);
            SetNumericUpDownControlValue(numericUpDown_CouplingGrade_G, _extendProperty.GreenProperty.CouplingGrade);
            SetNumericUpDownControlValue(numericUpDown_CouplingGrade_B, _extendProperty.BlueProperty.CouplingGrade);

            SetNumericUpDownControlValue(numericUpDown_CouplingOptimize1_R, _extendProperty.RedProperty.CouplingOptimize1);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimize1_G, _extendProperty.GreenProperty.CouplingOptimize1);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimize1_B, _extendProperty.BlueProperty.CouplingOptimize1);

            SetNumericUpDownControlValue(numericUpDown_CouplingOptimize2_R, _extendProperty.RedProperty.CouplingOptimize2);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimize2_G, _extendProperty.GreenProperty.CouplingOptimize2);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimize2_B, _extendProperty.BlueProperty.CouplingOptimize2);

            checkBox_CouplingOptimizeEn3_R.Checked = _extendProperty.RedProperty.CouplingOptimizeEn3;
            checkBox_CouplingOptimizeEn3_G.Checked = _extendProperty.GreenProperty.CouplingOptimizeEn3;
            checkBox_CouplingOptimizeEn3_B.Checked = _extendProperty.BlueProperty.CouplingOptimizeEn3;

            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizeLevel3_R, _extendProperty.RedProperty.CouplingOptimizeLevel3);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizeLevel3_G, _extendProperty.GreenProperty.CouplingOptimizeLevel3);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizeLevel3_B, _extendProperty.BlueProperty.CouplingOptimizeLevel3);

            checkBox_CouplingOptimizeEn4_R.Checked = _extendProperty.RedProperty.CouplingOptimizeEn4;
            checkBox_CouplingOptimizeEn4_G.Checked = _extendProperty.GreenProperty.CouplingOptimizeEn4;
            checkBox_CouplingOptimizeEn4_B.Checked = _extendProperty.BlueProperty.CouplingOptimizeEn4;

            SetNumericUpDownControlValue(numericUpDown_EliminateOpenCrossGrade_R, _extendProperty.RedProperty.EliminateOpenCrossGrade);
            SetNumericUpDownControlValue(numericUpDown_EliminateOpenCrossGrade_G, _extendProperty.GreenProperty.EliminateOpenCrossGrade);
            SetNumericUpDownControlValue(numericUpDown_EliminateOpenCrossGrade_B, _extendProperty.BlueProperty.EliminateOpenCrossGrade);

            // Shared, colour-independent setting stored once on the property rather than per
            // colour.
            SetNumericUpDownControlValue(numericUpDown_Gain, _extendProperty.TestGain);
            // These three modes have one checkbox each and are shown from the red channel only;
            // GetNormalFromUI writes the checkbox state back to all three colours.
            checkBox_AwaitMode.Checked = _extendProperty.RedProperty.AwaitMode;
            checkBox_AutoEnergyPattern.Checked = _extendProperty.RedProperty.AutoEnergyPattern;
            // If this changes the checkbox state, its CheckedChanged handler runs and sends a
            // register write to hardware immediately, even though this method only refreshes the
            // view.
            checkBox_FramesSynchronizationMode.Checked = _extendProperty.RedProperty.FramesSynchronizationMode;

            // The enable state of the bad-point button follows the stored red OpenTest flag;
            // setting Checked here does not raise the checkbox's Click handler.
            checkBox_SetConfig.Checked = _extendProperty.RedProperty.OpenTest;
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;

            // Both gain controls are refreshed from the stored gains on every normal-view refresh,
            // not only at load.
            SetCurrentGain2();
            SetCurrentGain1();

            #endregion

            checkBox_GammaMode.Checked = _extendProperty.IsGammaDllMode;
        }

        /// <summary>
        /// 从UI获取参数值
        /// </summary>
        private void GetNormalFromUI()
        {
            #region 第一寄存器组
            // Each control's decimal Value is cast to byte; the designer limits give ranges such
            // as 0 to 31 for blanking and compensation, 0 to 7 and 0 to 3 for the low-gray
            // settings.
            _extendProperty.RedProperty.BlankingGrade1 = (byte)numericUpDown_BlankingGrade1_R.Value;
            _extendProperty.GreenProperty.BlankingGrade1 = (byte)numericUpDown_BlankingGrade1_G.Value;
            _extendProperty.BlueProperty.BlankingGrade1 = (byte)numericUpDown_BlankingGrade1_B.Value;

            _extendProperty.RedProperty.BlankingTime1 = (byte)numericUpDown_BlankingTime1_R.Value;
            _extendProperty.GreenProperty.BlankingTime1 = (byte)numericUpDown_BlankingTime1_G.Value;
            _extendProperty.BlueProperty.BlankingTime1 = (byte)numericUpDown_BlankingTime1_B.Value;

            // Checkbox states map directly to the per-colour boolean settings.
            _extendProperty.RedProperty.BlankingOpen2 = checkBox_BlankingOpen2_R.Checked;
            _extendProperty.GreenProperty.BlankingOpen2 = checkBox_BlankingOpen2_G.Checked;
            _extendProperty.BlueProperty.BlankingOpen2 = checkBox_BlankingOpen2_B.Checked;
            _extendProperty.RedProperty.BlankingGrade2 = (byte)numericUpDown_BlankingGrade2_R.Value;
            _extendProperty.GreenProperty.BlankingGrade2 = (byte)numericUpDown_BlankingGrade2_G.Value;
            _extendProperty.BlueProperty.BlankingGrade2 = (byte)numericUpDown_BlankingGrade2_B.Value;

            _extendProperty.RedProperty.BlankingTime2 = (byte)numericUpDown_BlankingTime2_R.Value;
            _extendProperty.GreenProperty.BlankingTime2 = (byte)numericUpDown_BlankingTime2_G.Value;
            _extendProperty.BlueProperty.BlankingTime2 = (byte)numericUpDown_BlankingTime2_B.Value;

            _extendProperty.RedProperty.FirstLineDarkCompensationGrade = (byte)numericUpDown_FirstLineDarkCompensationGrade_R.Value;
            _extendProperty.GreenProperty.FirstLineDarkCompensationGrade = (byte)numericUpDown_FirstLineDarkCompensationGrade_G.Value;
            _extendProperty.BlueProperty.FirstLineDarkCompensationGrade = (byte)numericUpDown_FirstLineDarkCompensationGrade_B.Value;

            _extendProperty.RedProperty.FirstLineCompensation = (byte)numericUpDown_FirstLineCompensation_R.Value;
            _extendProperty.GreenProperty.FirstLineCompensation = (byte)numericUpDown_FirstLineCompensation_G.Value;
            _extendProperty.BlueProperty.FirstLineCompensation = (byte)numericUpDown_FirstLineCompensation_B.Value;

            _extendProperty.RedProperty.LowGrayOptimize1 = (byte)numericUpDown_LowGrayOptimize1_R.Value;
            _extendProperty.GreenProperty.LowGrayOptimize1 = (byte)numericUpDown_LowGrayOptimize1_G.Value;
            _extendProperty.BlueProperty.LowGrayOptimize1 = (byte)numericUpDown_LowGrayOptimize1_B.Value;

            _extendProperty.RedProperty.LowGrayOptimize2 = (byte)numericUpDown_LowGrayOptimize2_R.Value;
            _extendProperty.GreenProperty.LowGrayOptimize2 = (byte)numericUpDown_LowGrayOptimize2_G.Value;
            _extendProperty.BlueProperty.LowGrayOptimize2 = (byte)numericUpDown_LowGrayOptimize2_B.Value;

            _extendProperty.RedProperty.LowGrayAcrossStripeOptimize = (byte)numericUpDown_LowGrayAcrossStripeOptimize_R.Value;
            _extendProperty.GreenProperty.LowGrayAcrossStripeOptimize = (byte)numericUpDown_LowGrayAcrossStripeOptimize_G.Value;
            _extendProperty.BlueProperty.LowGrayAcrossStripeOptimize = (byte)numericUpDown_LowGrayAcrossStripeOptimize_B.Value;

            _extendProperty.RedProperty.LowGrayHomogeneity = (byte)numericUpDown_LowGrayHomogeneity_R.Value;
            _extendProperty.GreenProperty.LowGrayHomogeneity = (byte)numericUpDown_LowGrayHomogeneity_G.Value;
            _extendProperty.BlueProperty.LowGrayHomogeneity = (byte)numericUpDown_LowGrayHomogeneity_B.Value;

            _extendProperty.RedProperty.CouplingEnhancePattern = checkBox_CouplingEnhancePattern_R.Checked;
            _extendProperty.GreenProperty.CouplingEnhancePattern = checkBox_CouplingEnhancePattern_G.Checked;
            _extendProperty.BlueProperty.CouplingEnhancePattern = checkBox_CouplingEnhancePattern_B.Checked;

            _extendProperty.RedProperty.CouplingGrade = (byte)numericUpDown_CouplingGrade_R.Value;
            _extendProperty.GreenProperty.CouplingGrade = (byte)numericUpDown_CouplingGrade_G.Value;
            _extendProperty.BlueProperty.CouplingGrade = (byte)numericUpDown_CouplingGrade_B.Value;

            _extendProperty.RedProperty.CouplingOptimize1 = (byte)numericUpDown_CouplingOptimize1_R.Value;
            _extendProperty.GreenProperty.CouplingOptimize1 = (byte)numericUpDown_CouplingOptimize1_G.Value;
            _extendProperty.BlueProperty.CouplingOptimize1 = (byte)numericUpDown_CouplingOptimize1_B.Value;

            _extendProperty.RedProperty.CouplingOptimize2 = (byte)numericUpDown_CouplingOptimize2_R.Value;
            _extendProperty.GreenProperty.CouplingOptimize2 = (byte)numericUpDown_CouplingOptimize2_G.Value;
            _extendProperty.BlueProperty.CouplingOptimize2 = (byte)numericUpDown_CouplingOptimize2_B.Value;

            _extendProperty.RedProperty.CouplingOptimizeLevel3 = (byte)numericUpDown_CouplingOptimizeLevel3_R.Value;
            _extendProperty.GreenProperty.CouplingOptimizeLevel3 = (byte)numericUpDown_CouplingOptimizeLevel3_G.Value;
            _extendProperty.BlueProperty.CouplingOptimizeLevel3 = (byte)numericUpDown_CouplingOptimizeLevel3_B.Value;

            _extendProperty.RedProperty.CouplingOptimizeEn3 = checkBox_CouplingOptimizeEn3_R.Checked;
            _extendProperty.GreenProperty.CouplingOptimizeEn3 = checkBox_CouplingOptimizeEn3_G.Checked;
            _extendProperty.BlueProperty.CouplingOptimizeEn3 = checkBox_CouplingOptimizeEn3_B.Checked;

            _extendProperty.RedProperty.CouplingOptimizeEn4 = checkBox_CouplingOptimizeEn4_R.Checked;
            _extendProperty.GreenProperty.CouplingOptimizeEn4 = checkBox_CouplingOptimizeEn4_G.Checked;
            _extendProperty.BlueProperty.CouplingOptimizeEn4 = checkBox_CouplingOptimizeEn4_B.Checked;

            _extendProperty.RedProperty.EliminateOpenCrossGrade = (byte)numericUpDown_EliminateOpenCrossGrade_R.Value;
            _extendProperty.GreenProperty.EliminateOpenCrossGrade = (byte)numericUpDown_EliminateOpenCrossGrade_G.Value;
            _extendProperty.BlueProperty.EliminateOpenCrossGrade = (byte)numericUpDown_EliminateOpenCrossGrade_B.Value;

            // One checkbox drives all three colours, so the three channels always receive the same
            // value for these modes from this panel.
            _extendProperty.RedProperty.AwaitMode = checkBox_AwaitMode.Checked;
            _extendProperty.GreenProperty.AwaitMode = checkBox_AwaitMode.Checked;
            _extendProperty.BlueProperty.AwaitMode = checkBox_AwaitMode.Checked;
            _extendProperty.RedProperty.AutoEnergyPattern = checkBox_AutoEnergyPattern.Checked;
            _extendProperty.GreenProperty.AutoEnergyPattern = checkBox_AutoEnergyPattern.Checked;
            _extendProperty.BlueProperty.AutoEnergyPattern = checkBox_AutoEnergyPattern.Checked;
            _extendProperty.RedProperty.FramesSynchronizationMode = checkBox_FramesSynchronizationMode.Checked;
            _extendProperty.GreenProperty.FramesSynchronizationMode = checkBox_FramesSynchronizationMode.Checked;
            _extendProperty.BlueProperty.FramesSynchronizationMode = checkBox_FramesSynchronizationMode.Checked;

            // The detection gain level is limited to 0 to 3 by the designer.
            _extendProperty.TestGain = (byte)numericUpDown_Gain.Value;

            int redGain = 0;
            int greenGain = 0;
            int blueGain = 0;

            // The first gain control supplies the normal per-colour gains; the out values start at
            // 0 and are replaced by the control.
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);

            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;

            // The bad-point enable also goes to all three colours from one checkbox, matching
            // checkBox_BadPointClear_Click.
            _extendProperty.RedProperty.OpenTest = checkBox_SetConfig.Checked;
            _extendProperty.GreenProperty.OpenTest = checkBox_SetConfig.Checked;
            _extendProperty.BlueProperty.OpenTest = checkBox_SetConfig.Checked;

            int errRedGain = 0;
            int errGreenGain = 0;
            int errBlueGain = 0;
            // The second gain control supplies the separate set of gains stored in the Err fields.
            uC_ChipCurrentGain2.GetCurrentGain(out errRedGain, out errGreenGain, out errBlueGain);
            _extendProperty.ErrRedGain = errRedGain;
            _extendProperty.ErrGreenGain = errGreenGain;
            _extendProperty.ErrBlueGain = errBlueGain;
            #endregion

            // Written last so the gamma choice is saved even though it sits outside the register
            // groups above.
            _extendProperty.IsGammaDllMode = checkBox_GammaMode.Checked;
        }

        #region Gain
        private void SetCurrentGain1()
        {
            int redGainValue;
            float good;
            // GetStepCurrentGain turns each stored gain into the int value the control accepts;
            // the float output is not used.
            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain, out redGainValue, out good);
            int greenGainValue;
            float green;
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain, out greenGainValue, out green);
            int blueGainValue;
            float blue;
            _extendProperty.GetStepCurrentGain(_extendProperty.BlueGain, out blueGainValue, out blue);
            // All three values are pushed together once they have been converted.
            uC_ChipCurrentGain1.SetCurrentGain(redGainValue, greenGainValue, blueGainValue);
        }

        private void SetCurrentGain2()
        {
            int redGainValue;
            float good;
            // Same conversion as SetCurrentGain1, but from the Err gain fields into the second
            // control.
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrRedGain, out redGainValue, out good);
            int greenGainValue;
            float green;
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrGreenGain, out greenGainValue, out green);
            int blueGainValue;
            float blue;
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrBlueGain, out blueGainValue, out blue);
            uC_ChipCurrentGain2.SetCurrentGain(redGainValue, greenGainValue, blueGainValue);
        }
        /// <summary>
        /// 初始化高级增益值
        /// </summary>
        private void InitCurrentGain(ChipSM16389SFRGBVExtendProperty extendProperty)
        {
            // Only the parameter is checked here; the body then reads the _extendProperty field,
            // which Load passes in.
            if (null == extendProperty)
            {
                return;
            }

            // Each control gets the step table before its values are set, so SetCurrentGain
            // receives values on the table's steps.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            SetCurrentGain1();

            uC_ChipCurrentGain2.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            SetCurrentGain2();
        }

        #endregion

        #region 初始化寄存器列表
        /// <summary>
        /// 初始化寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the grid width, less the row header, into four equal columns with 5 pixels
            // spare each. For example, a 628-pixel grid with a 43-pixel header gives (628 - 43) /
            // 4 - 5 = 141.
            int width = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;
            dataGridView_RegistorList.Columns.Clear();

            // The columns are rebuilt from scratch each time, so calling this again after a
            // language change does not duplicate them.
            DataGridViewTextBoxColumn clmIndex = new DataGridViewTextBoxColumn();
            clmIndex.Name = "RegistorIndex";
            clmIndex.HeaderText = _strRegistor[0];
            clmIndex.DataPropertyName = "RegistorIndex";
            // Columns are marked read-only as a whole, but the three value cells of each row are
            // reopened for editing below.
            clmIndex.ReadOnly = true;
            clmIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            clmIndex.Width = width;
            dataGridView_RegistorList.Columns.Add(clmIndex);

            clmIndex = new DataGridViewTextBoxColumn();
            clmIndex.Name = "RedChipRegistor";
            clmIndex.HeaderText = _strRegistor[1];
            clmIndex.DataPropertyName = "RedChipRegistor";
            clmIndex.ReadOnly = true;
            clmIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            clmIndex.Width = width;
            dataGridView_RegistorList.Columns.Add(clmIndex);

            clmIndex = new DataGridViewTextBoxColumn();
            clmIndex.Name = "GreenChipRegistor";
            clmIndex.HeaderText = _strRegistor[2];
            clmIndex.DataPropertyName = "GreenChipRegistor";
            clmIndex.ReadOnly = true;
            clmIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            clmIndex.Width = width;
            dataGridView_RegistorList.Columns.Add(clmIndex);

            clmIndex = new DataGridViewTextBoxColumn();
            clmIndex.Name = "BlueChipRegistor";
            clmIndex.HeaderText = _strRegistor[3];
            clmIndex.DataPropertyName = "BlueChipRegistor";
            clmIndex.ReadOnly = true;
            clmIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            clmIndex.Width = width;
            dataGridView_RegistorList.Columns.Add(clmIndex);

            // Clearing rows first keeps the row count equal to REG_LENGTH, which GetAdvancedFromUI
            // relies on.
            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;

            int rowsIndex = 0;
            // One row per register index, fixed at 30 pixels high regardless of the row template.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 30;
                rowsIndex = dataGridView_RegistorList.Rows.Add(row);

                // The first column shows a 1-based register number, so register 0 appears as "1".
                dataGridView_RegistorList.Rows[rowsIndex].Cells[0].Value = (i + 1).ToString();
                dataGridView_RegistorList.Rows[rowsIndex].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowsIndex].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowsIndex].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowsIndex].Cells[0].ReadOnly = true;
                // Cell-level ReadOnly false overrides the column setting, leaving only the three
                // hex cells editable.
                dataGridView_RegistorList.Rows[rowsIndex].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowsIndex].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowsIndex].Cells[3].ReadOnly = false;
            }
        }
        #endregion


        /// <summary>
        /// 高级、常规模式切换
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Tells UpDateModel this is a user switch, so it must carry data across from the panel
            // being left.
            _isClick = true;

            // Toggles the stored mode; UpDateModel writes the same value back at its end.
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 根据模式更新相应的UI值
        /// </summary>
        /// <param name="enable"></param>
        private void UpDateModel(bool enable)
        {
            // Returns without touching the UI or the flags when either property object is missing.
            if (null == _scanBoardProperty || null == _extendProperty)
            {
                return;
            }
            // Suppresses the button's TextChanged handler while this method sets the text itself.
            _isInitUI = true;
            string str = "";
            if (enable)// 高级模式
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                {
                    str = "普通模式";
                }
                crystalButton_Advance.Text = str;
                // Only on a user switch: normal-panel values are stored into _extendProperty, then
                // the grid is refilled from it. On the initial Load call the grid already holds
                // the values from InitRegistorList.
                if (_isClick)
                {
                    // 获取普通模式的数据
                    GetNormalFromUI();

                    // 更新高级模式UI
                    UpdateAdvancedUI();

                    _isClick = false;
                }
            }
            else
            {
                panel_Expert.Visible = false;

                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out str))
                {
                    str = "高级模式";
                }
                crystalButton_Advance.Text = str;
                // On a user switch, grid edits are parsed into the register arrays before the
                // normal controls are refreshed from them.
                if (_isClick)
                {
                    // 获取列表显示的高级模式数据
                    GetAdvancedFromUI();

                    _isClick = false;
                }

                // 更新普通模式UI
                UpdateNormalUI();
            }

            // Keeps the stored mode equal to the displayed panel, also when called from Load.
            _extendProperty.IsAdvancedMode = enable;
            // Lets crystalButton_expert_TextChanged react to later text changes again.
            _isInitUI = false;
        }

        /// <summary>
        /// 恢复默认值
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // The confirmation text comes from the language table with a Chinese fallback.
            string message = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");

            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "",
                                       MessageBoxButtons.OKCancel, MessageBoxIconType.Question);

            // Cancel leaves both the property and the UI untouched.
            if (result == DialogResult.OK)
            {
                // Resets the registers in place, then restores the cached scan fields and copies
                // the result back into the board property, the same way SaveDataParam does.
                _extendProperty.SetChipRegisterDefaultValue();

                ResetScanBdPropData();
                _scanBoardProperty.ChipPropey = _extendProperty;
                _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipSM16389SFRGBVExtendProperty);

                //界面数据刷新
                if (panel_Expert.Visible)
                {
                    // Refreshes whichever panel is visible, so the hidden one is refreshed only on
                    // the next mode switch.
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateNormalUI();
                }
                // Bad-point detection is switched off after the refresh, so any OpenTest value the
                // defaults produced is overridden. Setting Checked does not raise
                // checkBox_BadPointClear_Click.
                crystalButton_SetConfig.Enabled = false;
                _extendProperty.RedProperty.OpenTest = false;
                _extendProperty.GreenProperty.OpenTest = false;
                _extendProperty.BlueProperty.OpenTest = false;
                checkBox_SetConfig.Checked = false;

                // The group built with index 20 is sent only when GetGroupBytes returns data; the
                // rest of the defaults reach hardware only through the Send button.
                byte[] dataArray = _extendProperty.GetGroupBytes(20);

                if (dataArray != null)
                {
                    // The empty third argument is passed to the base class's send method in place
                    // of the text key used elsewhere.
                    SendRegDataToHW(0x1B0000A0u, dataArray,"");
                }
            }
        }

        /// <summary>
        /// 发送所有寄存器的数据
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // Send saves the UI into the property first (inside SendRegData) and then writes the
            // register groups, bad-point data and gamma tables.
            SendRegData();
        }

        #endregion

        #region 事件

        /// <summary>
        /// 寄存器数据发生变化
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string errMsg = string.Empty; // 错误提示
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;
            // The error text is fetched before parsing so both failure paths below show the same
            // message.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out errMsg))
            {
                errMsg = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            try
            {
                // Parses the edited cell as base-16. "1FFFF" parses to 131071 and fails the range
                // check; "ZZ" or a null cell throws and lands in the catch.
                int value = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value.ToString(), 16);
                // The lower bound matters because eight hex digits such as "FFFFFFFF" parse to a
                // negative Int32.
                if (value < 0x0000 || value > 0xFFFF)
                {
                    dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, errMsg, "", MessageBoxButtons.OK,
                        MessageBoxIconType.Information);
                    return;
                }
            }
            catch
            {
                // Any parse failure resets the cell to "0000", so GetAdvancedFromUI can always
                // parse the grid afterwards.
                dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, errMsg, "", MessageBoxButtons.OK,
                    MessageBoxIconType.Information);
            }
        }

        /// <summary>
        /// 高级、常规模式Text改变
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // Runs only when something other than UpDateModel changed the text, such as a language
            // update, and sets it back to match the visible panel.
            if (!_isInitUI)
            {
                string str = "高级模式";
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                    {
                        str = "普通模式";
                    }
                }
                else
                {
                    // This handler looks up the key "SeniorSMode", while UpDateModel uses
                    // "AdvancedMode" for the same button state.
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out str))
                    {
                        str = "高级模式";
                    }
                }
                crystalButton_Advance.Text = str;
            }
        }


        #region 芯片去坏点
        /// <summary>
        /// 去坏点启用
        /// </summary>
        private void checkBox_BadPointClear_Click(object sender, EventArgs e)
        {
            // The bad-point button is usable only while detection is enabled, and the flag goes to
            // all three colours at once.
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            _extendProperty.RedProperty.OpenTest = checkBox_SetConfig.Checked;
            _extendProperty.GreenProperty.OpenTest = checkBox_SetConfig.Checked;
            _extendProperty.BlueProperty.OpenTest = checkBox_SetConfig.Checked;

            // Three writes go out in a row: this register group, the bad-point compensation and
            // detection data, and the enable state through SetBadPointEnToHW.
            byte[] dataArray = _extendProperty.GetGroupBytes(20);
            if (dataArray != null)
            {
                SendRegDataToHW(0x1B0000A0u, dataArray, "RemoveBadPointEn");
            }

            // Sends the current register values without reading the UI first, so unsaved edits in
            // other controls are not included.
            SendBadPointData();
            // The enable itself is written through the base class with the checkbox state.
            SetBadPointEnToHW(checkBox_SetConfig.Checked);
        }

        /// <summary>
        /// 发送坏点数据
        /// </summary>
        private void SendBadPointData()
        {
            // Six bytes, two per colour in red, green, blue order.
            byte[] badPointCompensation = new byte[6];
            // Low byte first, then high byte: a value of 0x1234 becomes 0x34, 0x12.
            badPointCompensation[0] = (byte)_extendProperty.RedProperty.FirstRegValue;
            badPointCompensation[1] = (byte)(_extendProperty.RedProperty.FirstRegValue >> 8);
            badPointCompensation[2] = (byte)_extendProperty.GreenProperty.FirstRegValue;
            badPointCompensation[3] = (byte)(_extendProperty.GreenProperty.FirstRegValue >> 8);
            badPointCompensation[4] = (byte)_extendProperty.BlueProperty.FirstRegValue;
            badPointCompensation[5] = (byte)(_extendProperty.BlueProperty.FirstRegValue >> 8);
            // Built with the same group index as the enable write, then sent to a second address
            // without a null check.
            byte[] badPointDetectionArray = _extendProperty.GetGroupBytes(20);

            // The compensation bytes go first, then the detection group.
            SendRegDataToHW(0x1B000300u, badPointCompensation, "");
            SendRegDataToHW(0x1B000308u, badPointDetectionArray, "");
        }

        /// <summary>
        /// 去除坏点按钮
        /// </summary>
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            // Sends the detection gain level straight from the numeric control as a single byte, 0
            // to 3, without saving it into _extendProperty.
            SendRegDataToHW(0x0200005Fu, new byte[] { (byte)numericUpDown_Gain.Value }, "");

            // Blocks the UI thread for 50 ms between the two writes.
            System.Threading.Thread.Sleep(50);

            // The second write is a fixed single byte.
            SendRegDataToHW(0x0100009Eu, new byte[] { 0x02 }, "");
        }
        #endregion



        /// <summary>
        /// 发送寄存器组数据
        /// </summary>
        private void SendRegData()
        {
            if (null == _extendProperty)
            {
                return;
            }

            // Saving first makes the property reflect the currently visible panel before any bytes
            // are built from it.
            SaveDataParam();

            // Sent only when GetSpecialGroupBytes returns data; the bad-point data below is sent
            // in either case.
            byte[] dataArray = _extendProperty.GetSpecialGroupBytes();

            if (dataArray != null)
            {
                SendRegDataToHW(0x1B000000u, dataArray,"SendRegistorDataToHW");
            }

            // Resends compensation and detection data with every full send, not only when the
            // bad-point checkbox changes.
            SendBadPointData();

            // Gamma tables are written for every gamma value except 255 and 254.
            if (_scanBoardProperty.GammaValue != 255 && _scanBoardProperty.GammaValue != 254)
            {
                ChipSM16389SFScannerConfigData configData = new ChipSM16389SFScannerConfigData();

                // The same table is built three times and written to three addresses spaced 0x200
                // apart, using the gamma checkbox as it is now, not the saved flag.
                SendRegDataToHW(0x05000000u, configData.GetExtendGammaTable(checkBox_GammaMode.Checked, _scanBoardProperty), "");
                SendRegDataToHW(0x05000200u, configData.GetExtendGammaTable(checkBox_GammaMode.Checked, _scanBoardProperty), "");
                SendRegDataToHW(0x05000400u, configData.GetExtendGammaTable(checkBox_GammaMode.Checked, _scanBoardProperty), "");
            }
        }

        private void checkBox_FramesSynchronizationMode_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the mode for all three colours immediately, including when UpdateNormalUI
            // changes the checkbox from code.
            _extendProperty.RedProperty.FramesSynchronizationMode = checkBox_FramesSynchronizationMode.Checked;
            _extendProperty.GreenProperty.FramesSynchronizationMode = checkBox_FramesSynchronizationMode.Checked;
            _extendProperty.BlueProperty.FramesSynchronizationMode = checkBox_FramesSynchronizationMode.Checked;
            // Each change writes to hardware at once: a fixed marker byte when enabled, a single
            // zero byte when disabled.
            if (checkBox_FramesSynchronizationMode.Checked)
            {
                SendRegDataToHW(0x02000168u, new byte[] { 0x5A }, "");
            }
            else
            {
                // A new one-element byte array holds 0, so this clears the value that the enabled
                // branch writes.
                SendRegDataToHW(0x02000168u, new byte[1], "");
            }

        }
        #endregion

    }
}
