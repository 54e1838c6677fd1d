/*
 * Edits the extended register settings of an SM16389 chip for red, green and blue, and sends them
 * to hardware. A ScanBoardProperty comes in through ScanBdProp, and its chip property is cloned
 * into _extendProperty, which every view, button and send path reads and writes; SaveDataParam
 * writes that copy back to the board object. The control shows one of two views over the copy: a
 * normal panel of per-colour up-down boxes and check boxes, and an expert grid of raw 16-bit
 * registers in hex. The mode button reads the view being left into _extendProperty before it fills
 * the other view. Load fills the controls from whatever ScanBdProp last supplied, or from the
 * default-constructed objects if it was never set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;

using ChipDataClass = SyveTra.GigabitSystem.ChipDataClass;
using Common = SyveTra.GigabitSystem.Common;
using GammaCoreProcess;
using Nova.Windows.Forms;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// SM16389低有效芯片控制类型属性设置控件
    /// </summary>
    [Export(typeof(NewChip.UC_ChipExtendBase))]
    public partial class UC_SM16389Extend : NewChip.UC_ChipExtendBase
    {
        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            // Reports a fixed library version of 0 for this chip type.
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Working copy of the chip settings shared by both views, the gain control and every send
        /// path. The ScanBdProp setter replaces it with a clone, so edits and default resets stay
        /// local until SaveDataParam or the default button stores the copy on the board.
        /// </summary>
        private ChipDataClass.ChipSM16389RGBVExtendProperty _extendProperty = new ChipDataClass.ChipSM16389RGBVExtendProperty();
        /// <summary>
        /// Board settings last handed in. SaveDataParam stores the working copy and the gamma
        /// checkbox into it, and SendRegData reads its gamma value and per-colour gamma tables.
        /// </summary>
        private Common.ScanBoardProperty _scanBoardProperty = new Common.ScanBoardProperty();
        public override Common.ScanBoardProperty ScanBdProp
        {
            get
            {
                // Every read first pushes the working copy into the board's own chip property, so
                // a caller reading ScanBdProp sees the latest edits held in _extendProperty.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipDataClass.ChipSM16389RGBVExtendProperty);
                return _scanBoardProperty;
            }

            set
            {
                // Only an SM16389 property replaces the working copy. For any other chip type the
                // board object is still stored below, but _extendProperty keeps its previous
                // contents.
                if (value.ChipPropey is ChipDataClass.ChipSM16389RGBVExtendProperty)
                {
                    ChipDataClass.ChipSM16389RGBVExtendProperty extendProperty = value.ChipPropey as ChipDataClass.ChipSM16389RGBVExtendProperty;
                    // Cloning detaches the working copy from the caller's object, so nothing
                    // changes there until a save or reset writes it back.
                    _extendProperty = (ChipDataClass.ChipSM16389RGBVExtendProperty)extendProperty.Clone();
                    // These two values are cached because ResetScanBdPropData writes them back
                    // into _extendProperty before every save and default reset, so the values from
                    // the last set survive those steps.
                    _lineScanGrayScale = extendProperty.LineScanGrayScale;
                    _littlePeriodCount = extendProperty.LittlePeriodCount;
                }
                // The board object is kept as given, not cloned, so SaveDataParam and the default
                // button write straight into the caller's board settings.
                _scanBoardProperty = value;
            }
        }
        /// <summary>
        /// Cached by the ScanBdProp setter and read only by ResetScanBdPropData. Both stay 0 if no
        /// SM16389 property was ever set.
        /// </summary>
        private int _lineScanGrayScale;
        private byte _littlePeriodCount;

        /// <summary>
        /// Set only by the mode button, so UpDateModel reads the view being left only on a user
        /// switch. A call from Load leaves it false, so the controls are filled without first
        /// reading back unfilled ones.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True while UpDateModel runs, so the TextChanged handler leaves alone the button text
        /// that UpDateModel is setting.
        /// </summary>
        private bool _isInitUI = false;
        /// <summary>
        /// 表格界面上寄存器表头
        /// </summary>
        private string[] _strRegistor = { "寄存器编号", "0-15", "16-31", "32-47" };

        public UC_SM16389Extend()
        {
            InitializeComponent();
            // ChipType is set once, after the controls exist, and identifies which chip this
            // editor handles.
            ChipType = Common.ChipType.Chip_SM16389;
        }

        private void UC_SM16389Extend_Load(object sender, EventArgs e)
        {
            // Order matters here. Translate fills the header texts before InitRegistorList copies
            // them into the columns, and InitRegistorList creates the REG_LENGTH rows before
            // UpDateModel can fill them through UpdateAdvancedUI.
            UpdateLanguage();
            Translate();
            InitRegistorList();

            // On load the argument and the field are the same object, so the gain control gets its
            // step info and the three gains from the working copy.
            InitCurrentGain(_extendProperty);

            // _isClick is false here, so UpDateModel only fills the view for the stored mode and
            // reads nothing back from the controls.
            UpDateModel(_extendProperty.IsAdvancedMode);
            // The board-level flag decides the starting state of the checkbox, replacing what
            // UpdateNormalUI set. SaveDataParam later writes the checkbox back to the same board
            // flag.
            checkBox_GammaMode.Checked = _scanBoardProperty.IsSetLowEffectGamma;
            //初始化时，设置控件位置
            panel_Expert.Location = panel_Normal.Location;
            // InitializeComponent lays the two panels side by side in a 1308-pixel width. With the
            // expert panel moved onto the normal one, 654 pixels covers both, and the expert
            // panel's visibility alone decides which view shows.
            Size = new System.Drawing.Size(654, Size.Height);
        }

        /// <summary>
        /// 保存界面数据
        /// </summary>
        public override void SaveDataParam()
        {
            // Reads only the visible view. The hidden one was last filled at the previous mode
            // switch and cannot have been edited since.
            if (_extendProperty.IsAdvancedMode)                                                 // 高级模式
            {
                GetAdvancedFromUI();
                _extendProperty.IsAdvancedMode = true;
            }
            else                                                                // 普通模式
            {
                GetNormalFromUI();
                _extendProperty.IsAdvancedMode = false;
            }
            // Puts back the scan type and the two cached values before the object is stored on the
            // board.
            ResetScanBdPropData();
            // After this assignment the board holds _extendProperty itself rather than a copy, so
            // later edits to the working copy also show through the board object.
            _scanBoardProperty.ChipPropey = _extendProperty;                          //芯片属性单元
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipDataClass.ChipSM16389RGBVExtendProperty);
            // The board flag is written last, from the same checkbox that both read methods store
            // in IsGammaDllMode.
            _scanBoardProperty.IsSetLowEffectGamma = checkBox_GammaMode.Checked;
        }

        /// <summary>
        /// 拷贝数据
        /// </summary>
        private void ResetScanBdPropData()
        {
            // The module's scan type is narrowed to a byte. The other two fields come from the
            // cache filled by the ScanBdProp setter.
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.LineScanGrayScale = _lineScanGrayScale;
            _extendProperty.LittlePeriodCount = _littlePeriodCount;
        }

        /// <summary>
        /// 多语言全文本
        /// </summary>
        private void Translate()
        {
            // Overwrites the header array in place and falls back to the current text when the
            // table has no entry. It must run before InitRegistorList copies these strings into
            // the column headers.
            _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
            _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
            _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
            _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
        }

        /// <summary>
        /// 高级模式下, 数据刷新到界面
        /// </summary>
        private void UpdateAdvancedUI()
        {
            // Expects the grid to already hold REG_LENGTH rows from InitRegistorList and rewrites
            // only cells 1 to 3. Each register shows as four upper-case hex digits; for example,
            // 26 becomes "001A".
            for (int index = 0; index < _extendProperty.REG_LENGTH; ++index)
            {
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[index].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[index].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[index].ToString("X4");
            }
        }

        /// <summary>
        /// 高级模式：获取界面数据
        /// </summary>
        private void GetAdvancedFromUI()
        {
            // Returns without touching the working copy when the grid is absent.
            if (dataGridView_RegistorList == null)

            {

                return;

            }

            // Walks every grid row, and InitRegistorList makes the row count equal REG_LENGTH.
            // Each colour cell is parsed back as base 16, so "001A" gives 26. This relies on
            // CellEndEdit having replaced any invalid entry with "0000".
            for (int rh = 0; rh < dataGridView_RegistorList.RowCount; ++rh)
            {
                DataGridViewRow dgvRow = dataGridView_RegistorList.Rows[rh];

                _extendProperty.RedProperty.RegisterArray[rh] = Convert.ToUInt16(dgvRow.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegisterArray[rh] = Convert.ToUInt16(dgvRow.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[rh] = Convert.ToUInt16(dgvRow.Cells[3].Value.ToString(), 16);
            }
            // Stores the checkbox into the flag, as GetNormalFromUI does, so the user's choice is
            // kept in advanced mode too.
            _extendProperty.IsGammaDllMode = checkBox_GammaMode.Checked;
        }

        /// <summary>
        /// 普通模式界面赋值
        /// </summary>
        private void UpdateNormalUI()
        {
            // 消影1等级
            SetNumericUpDownControlValue(numericUpDown_BlankingGrade1_R, _extendProperty.RedProperty.BlankingGrade1);
            // Fills the controls field by field in the same order GetNormalFromUI reads them back.
            // A field added here needs a matching line there.
            SetNumericUpDownControlValue(numericUpDown_BlankingGrade1_G, _extendProperty.GreenProperty.BlankingGrade1);
            SetNumericUpDownControlValue(numericUpDown_BlankingGrade1_B, _extendProperty.BlueProperty.BlankingGrade1);

            // 消影1时间
            SetNumericUpDownControlValue(numericUpDown_BlankingTime1_R, _extendProperty.RedProperty.BlankingTime1);
            SetNumericUpDownControlValue(numericUpDown_BlankingTime1_G, _extendProperty.GreenProperty.BlankingTime1);
            SetNumericUpDownControlValue(numericUpDown_BlankingTime1_B, _extendProperty.BlueProperty.BlankingTime1);

            // 消影2使能
            checkBox_BlankingOpen2_R.Checked = _extendProperty.RedProperty.BlankingOpen2;
            // Enable flags map straight to check boxes, because they are booleans rather than
            // ranged numbers.
            checkBox_BlankingOpen2_G.Checked = _extendProperty.GreenProperty.BlankingOpen2;
            checkBox_BlankingOpen2_B.Checked = _extendProperty.BlueProperty.BlankingOpen2;

            // 消影2等级
            SetNumericUpDownControlValue(numericUpDown_BlankingGrade2_R, _extendProperty.RedProperty.BlankingGrade2);
            SetNumericUpDownControlValue(numericUpDown_BlankingGrade2_G, _extendProperty.GreenProperty.BlankingGrade2);
            SetNumericUpDownControlValue(numericUpDown_BlankingGrade2_B, _extendProperty.BlueProperty.BlankingGrade2);

            // 消影3使能
            checkBox_BlankingOpen3_R.Checked = _extendProperty.RedProperty.BlankingOpen3;
            checkBox_BlankingOpen3_G.Checked = _extendProperty.GreenProperty.BlankingOpen3;
            checkBox_BlankingOpen3_B.Checked = _extendProperty.BlueProperty.BlankingOpen3;

            // 消影3等级
            SetNumericUpDownControlValue(numericUpDown_BlankingGrade3_R, _extendProperty.RedProperty.BlankingGrade3);
            SetNumericUpDownControlValue(numericUpDown_BlankingGrade3_G, _extendProperty.GreenProperty.BlankingGrade3);
            SetNumericUpDownControlValue(numericUpDown_BlankingGrade3_B, _extendProperty.BlueProperty.BlankingGrade3);

            // 第一扫偏暗补偿等级
            SetNumericUpDownControlValue(numericUpDown_FirstLineDarkCompensationGrade_R, _extendProperty.RedProperty.FirstLineDarkCompensationGrade);
            SetNumericUpDownControlValue(numericUpDown_FirstLineDarkCompensationGrade_G, _extendProperty.GreenProperty.FirstLineDarkCompensationGrade);
            SetNumericUpDownControlValue(numericUpDown_FirstLineDarkCompensationGrade_B, _extendProperty.BlueProperty.FirstLineDarkCompensationGrade);

            // 第一扫偏暗补偿时间
            SetNumericUpDownControlValue(numericUpDown_FirstLineCompensation_R, _extendProperty.RedProperty.FirstLineCompensation);
            SetNumericUpDownControlValue(numericUpDown_FirstLineCompensation_G, _extendProperty.GreenProperty.FirstLineCompensation);
            SetNumericUpDownControlValue(numericUpDown_FirstLineCompensation_B, _extendProperty.BlueProperty.FirstLineCompensation);

            // 低灰补偿1
            SetNumericUpDownControlValue(numericUpDown_LowGrayOptimize1_R, _extendProperty.RedProperty.LowGrayOptimize1);
            SetNumericUpDownControlValue(numericUpDown_LowGrayOptimize1_G, _extendProperty.GreenProperty.LowGrayOptimize1);
            SetNumericUpDownControlValue(numericUpDown_LowGrayOptimize1_B, _extendProperty.BlueProperty.LowGrayOptimize1);

            // 低灰补偿2
            SetNumericUpDownControlValue(numericUpDown_LowGrayOptimize2_R, _extendProperty.RedProperty.LowGrayOptimize2);
            SetNumericUpDownControlValue(numericUpDown_LowGrayOptimize2_G, _extendProperty.GreenProperty.LowGrayOptimize2);
            SetNumericUpDownControlValue(numericUpDown_LowGrayOptimize2_B, _extendProperty.BlueProperty.LowGrayOptimize2);

            // 低灰横条改善
            SetNumericUpDownControlValue(numericUpDown_LowGrayAcrossStripeOptimize_R, _extendProperty.RedProperty.LowGrayAcrossStripeOptimize);
            SetNumericUpDownControlValue(numericUpDown_LowGrayAcrossStripeOptimize_G, _extendProperty.GreenProperty.LowGrayAcrossStripeOptimize);
            SetNumericUpDownControlValue(numericUpDown_LowGrayAcrossStripeOptimize_B, _extendProperty.BlueProperty.LowGrayAcrossStripeOptimize);

            // 低灰等级
            SetNumericUpDownControlValue(numericUpDown_LowGrayHomogeneity_R, _extendProperty.RedProperty.LowGrayHomogeneity);
            SetNumericUpDownControlValue(numericUpDown_LowGrayHomogeneity_G, _extendProperty.GreenProperty.LowGrayHomogeneity);
            SetNumericUpDownControlValue(numericUpDown_LowGrayHomogeneity_B, _extendProperty.BlueProperty.LowGrayHomogeneity);
            
            // 耦合增强模式
            checkBox_CouplingEnhancePattern_R.Checked = _extendProperty.RedProperty.CouplingEnhancePattern;
            checkBox_CouplingEnhancePattern_G.Checked = _extendProperty.GreenProperty.CouplingEnhancePattern;
            checkBox_CouplingEnhancePattern_B.Checked = _extendProperty.BlueProperty.CouplingEnhancePattern;

            // 耦合等级
            SetNumericUpDownControlValue(numericUpDown_CouplingGrade_R, _extendProperty.RedProperty.CouplingGrade);
            SetNumericUpDownControlValue(numericUpDown_CouplingGrade_G, _extendProperty.GreenProperty.CouplingGrade);
            SetNumericUpDownControlValue(numericUpDown_CouplingGrade_B, _extendProperty.BlueProperty.CouplingGrade);

            // 耦合优化1
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimize1_R, _extendProperty.RedProperty.CouplingOptimize1);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimize1_G, _extendProperty.GreenProperty.CouplingOptimize1);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimize1_B, _extendProperty.BlueProperty.CouplingOptimize1);

            // 耦合优化2
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimize2_R, _extendProperty.RedProperty.CouplingOptimize2);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimize2_G, _extendProperty.GreenProperty.CouplingOptimize2);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimize2_B, _extendProperty.BlueProperty.CouplingOptimize2);

            // 节能模式
            SetNumericUpDownControlValue(numericUpDown_EnergyPattern_R, _extendProperty.RedProperty.EnergyPattern);
            SetNumericUpDownControlValue(numericUpDown_EnergyPattern_G, _extendProperty.GreenProperty.EnergyPattern);
            SetNumericUpDownControlValue(numericUpDown_EnergyPattern_B, _extendProperty.BlueProperty.EnergyPattern);

            // 消开路十字架等级
            SetNumericUpDownControlValue(numericUpDown_EliminateOpenCrossGrade_R, _extendProperty.RedProperty.EliminateOpenCrossGrade);
            SetNumericUpDownControlValue(numericUpDown_EliminateOpenCrossGrade_G, _extendProperty.GreenProperty.EliminateOpenCrossGrade);
            SetNumericUpDownControlValue(numericUpDown_EliminateOpenCrossGrade_B, _extendProperty.BlueProperty.EliminateOpenCrossGrade);

            // 电流增益检测等级
            SetNumericUpDownControlValue(numericUpDown_Gain, _extendProperty.TestGain);

            // The three gains go to the child gain control, and GetNormalFromUI reads them back
            // through GetCurrentGain.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);

            // The gamma checkbox shows the stored IsGammaDllMode flag. This value is later
            // overridden on Load.
            checkBox_GammaMode.Checked = _extendProperty.IsGammaDllMode;
        }

        /// <summary>
        /// 普通模式界面数据更新
        /// </summary>
        private void GetNormalFromUI()
        {
            //消影1等级
            _extendProperty.RedProperty.BlankingGrade1 = (byte)numericUpDown_BlankingGrade1_R.Value;
            // Reverse of UpdateNormalUI: each up-down decimal is cast to byte and stored in the
            // matching colour's field. InitializeComponent caps most boxes at 3, 7 or 31.
            _extendProperty.GreenProperty.BlankingGrade1 = (byte)numericUpDown_BlankingGrade1_G.Value;
            _extendProperty.BlueProperty.BlankingGrade1 = (byte)numericUpDown_BlankingGrade1_B.Value;

            //消影1时间
            _extendProperty.RedProperty.BlankingTime1 = (byte)numericUpDown_BlankingTime1_R.Value;
            _extendProperty.GreenProperty.BlankingTime1 = (byte)numericUpDown_BlankingTime1_G.Value;
            _extendProperty.BlueProperty.BlankingTime1 = (byte)numericUpDown_BlankingTime1_B.Value;

            //消影2使能
            _extendProperty.RedProperty.BlankingOpen2 = checkBox_BlankingOpen2_R.Checked;
            _extendProperty.GreenProperty.BlankingOpen2 = checkBox_BlankingOpen2_G.Checked;
            _extendProperty.BlueProperty.BlankingOpen2 = checkBox_BlankingOpen2_B.Checked;

            //消影2等级
            _extendProperty.RedProperty.BlankingGrade2 = (byte)numericUpDown_BlankingGrade2_R.Value;
            _extendProperty.GreenProperty.BlankingGrade2 = (byte)numericUpDown_BlankingGrade2_G.Value;
            _extendProperty.BlueProperty.BlankingGrade2 = (byte)numericUpDown_BlankingGrade2_B.Value;

            //消影3使能
            _extendProperty.RedProperty.BlankingOpen3 = checkBox_BlankingOpen3_R.Checked;
            _extendProperty.GreenProperty.BlankingOpen3 = checkBox_BlankingOpen3_G.Checked;
            _extendProperty.BlueProperty.BlankingOpen3 = checkBox_BlankingOpen3_B.Checked;

            //消影3等级
            _extendProperty.RedProperty.BlankingGrade3 = (byte)numericUpDown_BlankingGrade3_R.Value;
            _extendProperty.GreenProperty.BlankingGrade3 = (byte)numericUpDown_BlankingGrade3_G.Value;
            _extendProperty.BlueProperty.BlankingGrade3 = (byte)numericUpDown_BlankingGrade3_B.Value;

            //第一扫偏暗补偿等级
            _extendProperty.RedProperty.FirstLineDarkCompensationGrade = (byte)numericUpDown_FirstLineDarkCompensationGrade_R.Value;
            _extendProperty.GreenProperty.FirstLineDarkCompensationGrade = (byte)numericUpDown_FirstLineDarkCompensationGrade_G.Value;
            _extendProperty.BlueProperty.FirstLineDarkCompensationGrade = (byte)numericUpDown_FirstLineDarkCompensationGrade_B.Value;

            //第一扫偏暗补偿时间
            _extendProperty.RedProperty.FirstLineCompensation = (byte)numericUpDown_FirstLineCompensation_R.Value;
            _extendProperty.GreenProperty.FirstLineCompensation = (byte)numericUpDown_FirstLineCompensation_G.Value;
            _extendProperty.BlueProperty.FirstLineCompensation = (byte)numericUpDown_FirstLineCompensation_B.Value;

            //低灰补偿1
            _extendProperty.RedProperty.LowGrayOptimize1 = (byte)numericUpDown_LowGrayOptimize1_R.Value;
            _extendProperty.GreenProperty.LowGrayOptimize1 = (byte)numericUpDown_LowGrayOptimize1_G.Value;
            _extendProperty.BlueProperty.LowGrayOptimize1 = (byte)numericUpDown_LowGrayOptimize1_B.Value;

            //低灰补偿2
            _extendProperty.RedProperty.LowGrayOptimize2 = (byte)numericUpDown_LowGrayOptimize2_R.Value;
            _extendProperty.GreenProperty.LowGrayOptimize2 = (byte)numericUpDown_LowGrayOptimize2_G.Value;
            _extendProperty.BlueProperty.LowGrayOptimize2 = (byte)numericUpDown_LowGrayOptimize2_B.Value;

            //低灰横条改善
            _extendProperty.RedProperty.LowGrayAcrossStripeOptimize = (byte)numericUpDown_LowGrayAcrossStripeOptimize_R.Value;
            _extendProperty.GreenProperty.LowGrayAcrossStripeOptimize = (byte)numericUpDown_LowGrayAcrossStripeOptimize_G.Value;
            _extendProperty.BlueProperty.LowGrayAcrossStripeOptimize = (byte)numericUpDown_LowGrayAcrossStripeOptimize_B.Value;

            //低灰等级
            _extendProperty.RedProperty.LowGrayHomogeneity = (byte)numericUpDown_LowGrayHomogeneity_R.Value;
            _extendProperty.GreenProperty.LowGrayHomogeneity = (byte)numericUpDown_LowGrayHomogeneity_G.Value;
            _extendProperty.BlueProperty.LowGrayHomogeneity = (byte)numericUpDown_LowGrayHomogeneity_B.Value;

            //耦合增强模式
            _extendProperty.RedProperty.CouplingEnhancePattern = checkBox_CouplingEnhancePattern_R.Checked;
            _extendProperty.GreenProperty.CouplingEnhancePattern = checkBox_CouplingEnhancePattern_G.Checked;
            _extendProperty.BlueProperty.CouplingEnhancePattern = checkBox_CouplingEnhancePattern_B.Checked;

            //耦合等级
            _extendProperty.RedProperty.CouplingGrade = (byte)numericUpDown_CouplingGrade_R.Value;
            _extendProperty.GreenProperty.CouplingGrade = (byte)numericUpDown_CouplingGrade_G.Value;
            _extendProperty.BlueProperty.CouplingGrade = (byte)numericUpDown_CouplingGrade_B.Value;

            //耦合优化1
            _extendProperty.RedProperty.CouplingOptimize1 = (byte)numericUpDown_CouplingOptimize1_R.Value;
            _extendProperty.GreenProperty.CouplingOptimize1 = (byte)numericUpDown_CouplingOptimize1_G.Value;
            _extendProperty.BlueProperty.CouplingOptimize1 = (byte)numericUpDown_CouplingOptimize1_B.Value;

            //耦合优化2
            _extendProperty.RedProperty.CouplingOptimize2 = (byte)numericUpDown_CouplingOptimize2_R.Value;
            _extendProperty.GreenProperty.CouplingOptimize2 = (byte)numericUpDown_CouplingOptimize2_G.Value;
            _extendProperty.BlueProperty.CouplingOptimize2 = (byte)numericUpDown_CouplingOptimize2_B.Value;

            //节能模式
            _extendProperty.RedProperty.EnergyPattern = (byte)numericUpDown_EnergyPattern_R.Value;
            _extendProperty.GreenProperty.EnergyPattern = (byte)numericUpDown_EnergyPattern_G.Value;
            _extendProperty.BlueProperty.EnergyPattern = (byte)numericUpDown_EnergyPattern_B.Value;

            //消开路十字架等级
            _extendProperty.RedProperty.EliminateOpenCrossGrade = (byte)numericUpDown_EliminateOpenCrossGrade_R.Value;
            _extendProperty.GreenProperty.EliminateOpenCrossGrade = (byte)numericUpDown_EliminateOpenCrossGrade_G.Value;
            _extendProperty.BlueProperty.EliminateOpenCrossGrade = (byte)numericUpDown_EliminateOpenCrossGrade_B.Value;

            //电流增益检测等级
            _extendProperty.TestGain = (byte)numericUpDown_Gain.Value;
            // The gain control hands the three gains back as ints through out parameters, and they
            // are stored unchanged.
            int redGain, greenGain, blueGain;
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;

            //gamma
            _extendProperty.IsGammaDllMode = checkBox_GammaMode.Checked;
        }

        /// <summary>
        /// 初始化电流增益
        /// </summary>
        /// <param name="extendProperty"></param>
        private void InitCurrentGain(ChipDataClass.ChipSM16389RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null)

            {

                return;

            }
            // Load passes _extendProperty itself, so the argument checked above and the field used
            // here are the same object. The step info is assigned before the gains are set.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void InitRegistorList()
        {
            //注意：独占一行时ColumnHeaders和Width不可缺失
            //列头
            int columnCount = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;

            // columnCount is a per-column width: the grid width minus the row-header width, split
            // four ways by integer division, minus 5. For example, with the width of 628 from
            // InitializeComponent and a row-header width of 48, (628 - 48) / 4 - 5 = 140 pixels.
            // Columns and rows are both cleared first, so a repeat call does not duplicate them.
            dataGridView_RegistorList.Columns.Clear();

            // 寄存器索引
            DataGridViewTextBoxColumn column0 = new DataGridViewTextBoxColumn();
            column0.Name = "RegistorIndex";
            column0.HeaderText = _strRegistor[0];
            column0.DataPropertyName = "RegistorIndex";
            column0.ReadOnly = true;
            // Sorting is disabled so that row order always matches the register index used by
            // UpdateAdvancedUI and GetAdvancedFromUI.
            column0.SortMode = DataGridViewColumnSortMode.NotSortable;
            column0.Width = columnCount;
            dataGridView_RegistorList.Columns.Add(column0);

            //红芯片寄存器数据
            DataGridViewTextBoxColumn column1 = new DataGridViewTextBoxColumn();
            column1.Name = "RedChipRegistor";
            column1.HeaderText = _strRegistor[1];
            column1.DataPropertyName = "RedChipRegistor";
            column1.ReadOnly = true;
            column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            column1.Width = columnCount;
            dataGridView_RegistorList.Columns.Add(column1);

            //绿芯片寄存器数据
            DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
            column2.Name = "GreenChipRegistor";
            column2.HeaderText = _strRegistor[2];
            column2.DataPropertyName = "GreenChipRegistor";
            column2.ReadOnly = true;
            column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            column2.Width = columnCount;
            dataGridView_RegistorList.Columns.Add(column2);

            //蓝芯片寄存器数据
            DataGridViewTextBoxColumn column3 = new DataGridViewTextBoxColumn();
            column3.Name = "BlueChipRegistor";
            column3.HeaderText = _strRegistor[3];
            column3.DataPropertyName = "BlueChipRegistor";
            column3.ReadOnly = true;
            column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            column3.Width = columnCount;
            dataGridView_RegistorList.Columns.Add(column3);

            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            int rowIndex = 0;
            // Builds one row per register. The first cell shows a 1-based number, so register
            // index 0 is labelled "1".
            for (int index = 0; index < _extendProperty.REG_LENGTH; ++index)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 30;
                // Rows.Add returns the new row's index, which is then used to address the cells
                // just created.
                rowIndex = dataGridView_RegistorList.Rows.Add(row);
                dataGridView_RegistorList.Rows[rowIndex].Cells[0].Value = (index + 1).ToString();
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[index].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[index].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[index].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[0].ReadOnly = true;  // 第一列只读，如果超出设置范围，编辑时就变红框
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].ReadOnly = false;  // 第2列不是只读，如果不设置，默认是只读
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 点击[模式切换]按钮：切换模式执行方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Marks the switch as user-driven before toggling, so UpDateModel reads the view being
            // left before it fills the other one.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 更改UI
        /// </summary>
        /// <param name="enable"></param>
        private void UpDateModel(bool enable)
        {
            // Returns early when either object is missing, which leaves the panels and the button
            // text unchanged.
            if (_scanBoardProperty == null || _extendProperty == null) return;
            // Guards the button-text assignments below from the TextChanged handler until the flag
            // is cleared at the end.
            _isInitUI = true;
            string btnText = "";
            if (enable)  // 切换到高级模式
            {
                panel_Expert.Visible = true;
                // The button names the mode the user can switch to. In advanced mode it offers
                // normal mode, with a built-in label when the language table has no entry.
                if (!Common.CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out btnText))
                {
                    btnText = "普通模式";
                }
                crystalButton_expert.Text = btnText;
                if (_isClick)
                {
                    // Reading the normal panel first means the grid is redrawn from a working copy
                    // that already holds the normal panel's edits, not its state at the last save.
                    GetNormalFromUI();
                    UpdateAdvancedUI();
                    // Cleared here so that a later call from Load does not read the controls
                    // again.
                    _isClick = false;
                }
            }
            else                // 切换到普通模式
            {
                panel_Expert.Visible = false;
                if (!Common.CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out btnText))
                {
                    btnText = "高级模式";
                }
                crystalButton_expert.Text = (btnText);
                if (_isClick)
                {
                    // The grid is read before UpdateNormalUI runs, so the normal controls are
                    // filled from the registers as just edited. Unlike the advanced branch,
                    // UpdateNormalUI also runs on calls that are not clicks, such as the one from
                    // Load.
                    GetAdvancedFromUI();
                    _isClick = false;
                }
                UpdateNormalUI();
            }
            // Stores the mode again, which also covers the Load call, where the flag was already
            // set.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// 是否切换成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // Acts only on text changes made outside UpDateModel, such as by a language update. It
            // forces the text back to match the visible panel, so the button always offers the
            // other mode.
            if (!_isInitUI)
            {
                string btnTextDest = "高级模式";
                if (panel_Expert.Visible)
                {
                    if (!Common.CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out btnTextDest))
                    {
                        btnTextDest = "普通模式";
                    }
                }
                else
                {
                    if (!Common.CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out btnTextDest))
                    {
                        btnTextDest = "高级模式";
                    }
                }
                crystalButton_expert.Text = (btnTextDest);
            }
        }

        /// <summary>
        /// 恢复默认值按钮单击方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first. Anything but OK leaves the settings and the hardware
            // untouched.
            string sMessageBoxContent = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, sMessageBoxContent, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (result == DialogResult.OK)
            {
                // Resets the registers, reapplies the scan type and cached values, and stores the
                // reset object on the board at once, without waiting for SaveDataParam.
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanBdPropData();
                _scanBoardProperty.ChipPropey = _extendProperty;                          //芯片属性单元
                _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipDataClass.ChipSM16389RGBVExtendProperty);
                // Refreshes only the visible view and keeps the mode flag in line with it.
                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateNormalUI();
                }
                // Turns bad-point removal off in both the model and the UI. Setting Checked from
                // code does not raise the checkbox's Click event, so SetBadPointEnToHW is not
                // called here; only the register group below carries the cleared flags.
                crystalButton_GetRidOfTheBadPoints.Enabled = false;
                _extendProperty.RedProperty.OpenTest = false;
                _extendProperty.GreenProperty.OpenTest = false;
                _extendProperty.BlueProperty.OpenTest = false;
                checkBox_BadPointClear.Checked = false;
                byte[] regGroupBytes = _extendProperty.GetGroupBytes(20);//文档1C20H，一共24个字节，Byte18到Byte23为电流增益值，设默认值时不更改此值
                // A null group means nothing is sent, although the local settings have already
                // been reset.
                if (regGroupBytes != null)
                {
                    SendRegDataToHW(0x1B0000A0u, regGroupBytes, "");
                }
            }
        }

        /// <summary>
        /// 发送按钮单击方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // All sending goes through SendRegData, which saves the controls into the working copy
            // first.
            SendRegData();
        }

        /// <summary>
        /// 表格尾编辑单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string dialogText = string.Empty;
            int row = e.RowIndex;
            int column = e.ColumnIndex;

            // Built-in message used when the language table has no InputDataFormatError entry.
            string strInputDataFormatError = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";

            if (!Common.CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out dialogText))
            {
                dialogText = strInputDataFormatError;
            }

            try
            {
                // Parses the edited text as hex. Text longer than four digits fails the range
                // test, for example "1FFFF" gives 131071. Eight digits with the top bit set, such
                // as "FFFFFFFF", wrap to -1 and fail the lower bound. Either case resets the cell
                // to "0000" and shows a warning.
                int value = Convert.ToInt32(dataGridView_RegistorList.Rows[row].Cells[column].Value.ToString(), 16);
                if (value < 0 | value > 0xFFFF)
                {
                    dataGridView_RegistorList.Rows[row].Cells[column].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, dialogText, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            catch
            {
                // Text that is not hex, such as "GZ", or a null cell value whose ToString throws,
                // lands here and is reset and warned about in the same way.
                dataGridView_RegistorList.Rows[row].Cells[column].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, dialogText, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// 去坏点CheckBox的选择消息
        /// </summary>
        private void checkBox_BadPointClear_Click(object sender, EventArgs e)
        {
            // The removal button is usable only while this box is ticked. The same state goes into
            // OpenTest for all three colours before the register group is built from them.
            crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_BadPointClear.Checked;
            _extendProperty.RedProperty.OpenTest = checkBox_BadPointClear.Checked;
            _extendProperty.GreenProperty.OpenTest = checkBox_BadPointClear.Checked;
            _extendProperty.BlueProperty.OpenTest = checkBox_BadPointClear.Checked;
            //寄存器B22的bit15
            byte[] regGroupBytes = _extendProperty.GetGroupBytes(20);
            // The register group is sent before the dedicated enable command, and a null group
            // skips only that first send.
            if (regGroupBytes != null)
            {
                SendRegDataToHW(0x1B0000A0u, regGroupBytes, "RemoveBadPointEn");
            }
            //独有的指令
            SetBadPointEnToHW(checkBox_BadPointClear.Checked);
        }

        /// <summary>
        /// 去坏点按钮单击方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            //1.设置任一组R\G\B的电流增益，与检测电流值无关
            SendRegDataToHW(0x0200005Fu, new byte[] { (byte)numericUpDown_Gain.Value }, "");
            //指令推后50毫秒，只为现象更明显，无其他作用
            System.Threading.Thread.Sleep(50);
            //2.上传发送“芯片曝光控制数据处理指令”，去除坏点
            SendRegDataToHW(0x0100009Eu, new byte[] { 0x02 }, "");
        }

        /// <summary>
        /// 发送数据到硬件
        /// </summary>
        private void SendRegData()
        {
            // Does nothing without a working copy. Otherwise it saves first, so the bytes sent and
            // the board's gamma flag match the controls at the moment of sending.
            if (_extendProperty == null) return;
            SaveDataParam();
            // A null group skips the register send but not the gamma step below.
            byte[] groupBytes = _extendProperty.GetSpecialGroupBytes();//文档中1C00H~1C1FH，共32个byte
            if (groupBytes != null)
            {
                //文档1C00H~1C1FH，共32个byte，但要去除 24~31的保留bit
                SendRegDataToHW(0x1B000000u, groupBytes, "SendRegistorDataToHW");
            }
            //有效gamma设置
            if (_scanBoardProperty.GammaValue != 0xff && _scanBoardProperty.GammaValue != 0xfe)
            {
                // Uses the checkbox after SaveDataParam, which has stored it into IsGammaDllMode in
                // either mode.
                Byte[] gammaTable = GammaDealCore.GenerateGammaTable(_scanBoardProperty, checkBox_GammaMode.Checked, true);
                // One generated table is written to all three gamma addresses. The files saved
                // next come from the board's own per-colour tables, not from this generated table.
                SendRegDataToHW(0x05000000u, gammaTable, "");
                SendRegDataToHW(0x05000200u, gammaTable, "");
                SendRegDataToHW(0x05000400u, gammaTable, "");
                SaveGammaTableToFile(_scanBoardProperty.RedGammaTable, Common.ConstValue.TEMP_GAMMA_FILE);
                SaveGammaTableToFile(_scanBoardProperty.GreenGammaTable, Common.ConstValue.TEMP_GREEN_GAMMA_FILE);
                SaveGammaTableToFile(_scanBoardProperty.BlueGammaTable, Common.ConstValue.TEMP_BLUE_GAMMA_FILE);
            }
        }
    }
}
