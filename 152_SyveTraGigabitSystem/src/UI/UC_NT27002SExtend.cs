/*
 * Provides the settings control for the NT27002S chip, keeping one working property object that
 * two views read and write: a normal panel of labelled numeric fields and an advanced grid of hex
 * register words. The host sets ScanBdProp, the Load handler builds the grid and shows the panel
 * for the stored mode, and each mode switch first copies values out of the panel being left so
 * edits carry over. SaveDataParam pulls the visible view into the working object, restores seven
 * cached timing values, and hands the object back through the scan board property. The send button
 * saves this way and then broadcasts packed register groups, using a blocking write that waits up
 * to five seconds for each reply. A separate path reads a numbered run of text files of hex bytes
 * and broadcasts each as a 2500-byte block, and the current-gain fields refresh their percentage
 * labels whenever they change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_NT27002SExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working copy of the chip settings that both panels edit. The ScanBdProp setter replaces
        /// it with a clone, and SaveDataParam, the default button and the ScanBdProp getter copy it
        /// back out.
        /// </summary>
        private ChipNT27002SRGBVExtendProperty _extendProperty = new ChipNT27002SRGBVExtendProperty();

        /// <summary>
        /// Scan board object handed in by the host. Its ChipPropey receives the working values
        /// whenever ScanBdProp is read or data is saved.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// These seven values are cached when ScanBdProp is set and written back by
        /// ResetScanBdPropData, so saving or restoring defaults keeps them. They stay 0 until a
        /// matching chip property arrives.
        /// </summary>
        private int _graySteps;
        private int _noGCLK;
        private int _f_gclk;
        private int _frameStartTime;
        private int _scanBetweenTime;
        private int _shadowEliminationTime;
        private int _prechargeTime;

        /// <summary>
        /// Set only by the mode button and cleared by UpDateModel. It tells UpDateModel whether to
        /// copy data out of the panel being left; on Load it is false, so no copy happens.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True while UpDateModel is setting the mode button text, so
        /// crystalButton_expert_TextChanged leaves that text alone.
        /// </summary>
        private bool _isInitUI = false;

        /// <summary>
        /// Header text of the grid's first column. Translate replaces the default at load.
        /// </summary>
        private string[] _strRegistor = { "寄存器编号" };
        /// <summary>
        /// Header texts for grid columns 1 to 4, in that order.
        /// </summary>
        private string[] _strRegistorUI = { "Port0", "Port1", "Port2", "Port3" };
        /// <summary>
        /// The three abnormal-state choices. Their order fixes the combo index stored in
        /// AbnormalStatePattern: 0, 1 and 2.
        /// </summary>
        private string[] _pointDetect = { "正常", "开路", "短路" };
        /// <summary>
        /// Prefixes for the grid row labels. Index 0 is used for the first nine register groups and
        /// index 1 for the rest (see InitRegistorList).
        /// </summary>
        private string[] _advanceUIName = {"Global ", "ConfigRegister"};

        #region 升级开发-加载工工程文件
        /// <summary>
        /// Reused buffer for each file sent by crystalButton_SendLoadFile_Click. Every send refills
        /// all 2500 bytes, so nothing from an earlier file remains.
        /// </summary>
        byte[] _binByteData = new byte[2500];
        /// <summary>
        /// Both strings are empty whenever no file is selected. PromptError and UpdateLoadFileUI
        /// reset them, and the send button checks for that state.
        /// </summary>
        private string myFilePath = String.Empty;
        private string myFileName = String.Empty;
        #endregion// 升级开发-加载工工程文件

        #region 构造函数-释放函数

        public UC_NT27002SExtend()
        {
            InitializeComponent();

            // Sets the chip type this control reports through the base class.
            ChipType = ChipType.Chip_NT27002S;
        }

        #endregion

        #region 版本号

        public override byte ChipLibVersion
        {
            get
            {
                // This control reports library version 0.
                return 0;
            }
        }

        #endregion

        #region 属性

        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Advanced与Normal模式切换的时候会同步到这里
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipNT27002SRGBVExtendProperty);
                // Every read copies the working values into the board's chip property. A read
                // therefore reflects the last save or mode switch, not edits still sitting in the
                // controls.
                return _scanBoardProperty;
            }
            set
            {
                // A chip property of any other type leaves the working copy and the seven cached
                // values unchanged; only the board reference below is replaced.
                if (value.ChipPropey is ChipNT27002SRGBVExtendProperty)
                {
                    ChipNT27002SRGBVExtendProperty tmpProperty = value.ChipPropey as ChipNT27002SRGBVExtendProperty;

                    // The control edits a clone, so the caller's chip object only changes when
                    // values are copied back on save or read.
                    _extendProperty = tmpProperty.Clone() as ChipNT27002SRGBVExtendProperty;

                    // ChipNT27002SRGBVExtendProperty中最后7组工程文件与下面的7个参数为共用的值，序列化时只对最后7个参数进行序列化，此处需要赋值
                    _graySteps = tmpProperty.GraySteps;
                    _noGCLK = tmpProperty.NO_GCLK;
                    _f_gclk = tmpProperty.F_gclk;
                    _frameStartTime = tmpProperty.FrameStartTime;
                    _scanBetweenTime = tmpProperty.ScanBetweenTime;
                    _shadowEliminationTime = tmpProperty.ShadowEliminationTime;
                    _prechargeTime = tmpProperty.PrechargeTime;
                }
                // Kept by reference; later reads and saves write into this same object.
                _scanBoardProperty = value;
            }
        }

        #endregion
        #region 加载
        /// <summary>
        /// Runs once when the control loads. The order of calls matters, as noted below.
        /// </summary>
        private void UC_NT27002SExtend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            // Must run before the combo and the grid are filled, because both use the translated
            // strings held in the arrays.
            Translate();
            InitAbnormalStatePattern();
            // The grid rows have to exist before UpDateModel, because the advanced path fills
            // existing rows by index.
            InitRegistorList();
            UpDateModel(_extendProperty.IsAdvancedMode);
            // Clears any earlier file selection, so a file must be chosen again after each load.
            UpdateLoadFileUI();//加载界面在不发送工工程文件数据情况下工程文件路径处理

            // The designer places the expert panel beside the normal one. Moving it onto the
            // normal panel's position makes the two overlap, so visibility alone decides which one
            // shows.
            panel_Expert.Location = panel_Normal.Location;

            // Shrinks the control to 654 pixels wide, which drops the area where the expert panel
            // sat in the designer layout.
            this.Size = new Size(654, this.Size.Height);
        }

        #endregion
        #region 界面与数据转换
        /// <summary>
        /// Reads whichever panel matches IsAdvancedMode into the working object, then publishes it.
        /// SendRegData calls this before packing bytes.
        /// </summary>
        public override void SaveDataParam()
        {
            //此处列出所有要保存的界面上的参数到ChipDataClass
            if (_extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI();
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetNormalFromUI();
                _extendProperty.IsAdvancedMode = false;
            }
            //取值
            ResetScanBdPropData();
            // From here on the board's chip property is the working object itself, not a separate
            // copy.
            _scanBoardProperty.ChipPropey = _extendProperty;
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipNT27002SRGBVExtendProperty);
        }
        /// <summary>
        /// Writes the seven timing values cached by the ScanBdProp setter back into the working
        /// object. Without this step they would be lost on save or on reset to defaults.
        /// </summary>
        private void ResetScanBdPropData()
        {
            _extendProperty.GraySteps = _graySteps;
            _extendProperty.NO_GCLK = _noGCLK;
            _extendProperty.F_gclk = _f_gclk;
            _extendProperty.FrameStartTime = _frameStartTime;
            _extendProperty.ScanBetweenTime = _scanBetweenTime;
            _extendProperty.ShadowEliminationTime = _shadowEliminationTime;
            _extendProperty.PrechargeTime = _prechargeTime;
        }
        #region 界面与数据转换
        /// <summary>
        /// 翻译函数
        /// </summary>
        private void Translate()
        {
            // Each entry keeps its current text when the language table has no entry for the key.
            // GetLangControlText receives that text as its fallback.
            _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
            _strRegistorUI[0] = GetLangControlText(LanguageTable, "Port0", _strRegistorUI[0]);
            _strRegistorUI[1] = GetLangControlText(LanguageTable, "Port1", _strRegistorUI[1]);
            _strRegistorUI[2] = GetLangControlText(LanguageTable, "Port2", _strRegistorUI[2]);
            _strRegistorUI[3] = GetLangControlText(LanguageTable, "Port3", _strRegistorUI[3]);
            _pointDetect[0] = GetLangControlText(LanguageTable, "PointCommn", _pointDetect[0]);
            _pointDetect[1] = GetLangControlText(LanguageTable, "PointOpen", _pointDetect[1]);
            _pointDetect[2] = GetLangControlText(LanguageTable, "PointShort", _pointDetect[2]);
            _advanceUIName[0] = GetLangControlText(LanguageTable, "Global", _advanceUIName[0]);
            _advanceUIName[1] = GetLangControlText(LanguageTable, "ConfigRegister", _advanceUIName[1]);
        }

        /// <summary>
        /// 高级模式UI更新函数
        /// </summary>
        private void UpdateAdvancedUI()
        {
            // Refreshes the values in the grid rows that InitRegistorList created. The rows are
            // not rebuilt here. Each register index i owns four rows: red, green, blue and V-red.
            // Columns 1 to 4 show array entries i+147, i+98, i+49 and i, as four-digit hex. For
            // example, i = 2 puts RedProperty entry 149 into row 8, column 1.
            for (int i = 0; i < _extendProperty.REG_LENGTH / 4; i++)
            {
                //红芯片
                dataGridView_RegistorList.Rows[4 * i].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i + 147].ToString("X4");
                dataGridView_RegistorList.Rows[4 * i].Cells[2].Value = _extendProperty.RedProperty.RegisterArray[i + 98].ToString("X4");
                dataGridView_RegistorList.Rows[4 * i].Cells[3].Value = _extendProperty.RedProperty.RegisterArray[i + 49].ToString("X4");
                dataGridView_RegistorList.Rows[4 * i].Cells[4].Value = _extendProperty.RedProperty.RegisterArray[i + 0].ToString("X4");
                //绿芯片
                dataGridView_RegistorList.Rows[4 * i + 1].Cells[1].Value = _extendProperty.GreenProperty.RegisterArray[i + 147].ToString("X4");
                dataGridView_RegistorList.Rows[4 * i + 1].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i + 98].ToString("X4");
                dataGridView_RegistorList.Rows[4 * i + 1].Cells[3].Value = _extendProperty.GreenProperty.RegisterArray[i + 49].ToString("X4");
                dataGridView_RegistorList.Rows[4 * i + 1].Cells[4].Value = _extendProperty.GreenProperty.RegisterArray[i + 0].ToString("X4");
                //蓝芯片
                dataGridView_RegistorList.Rows[4 * i + 2].Cells[1].Value = _extendProperty.BlueProperty.RegisterArray[i + 147].ToString("X4");
                dataGridView_RegistorList.Rows[4 * i + 2].Cells[2].Value = _extendProperty.BlueProperty.RegisterArray[i + 98].ToString("X4");
                dataGridView_RegistorList.Rows[4 * i + 2].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i + 49].ToString("X4");
                dataGridView_RegistorList.Rows[4 * i + 2].Cells[4].Value = _extendProperty.BlueProperty.RegisterArray[i + 0].ToString("X4");
                //V红
                dataGridView_RegistorList.Rows[4 * i + 3].Cells[1].Value = _extendProperty.VRedProperty.RegisterArray[i + 147].ToString("X4");
                dataGridView_RegistorList.Rows[4 * i + 3].Cells[2].Value = _extendProperty.VRedProperty.RegisterArray[i + 98].ToString("X4");
                dataGridView_RegistorList.Rows[4 * i + 3].Cells[3].Value = _extendProperty.VRedProperty.RegisterArray[i + 49].ToString("X4");
                dataGridView_RegistorList.Rows[4 * i + 3].Cells[4].Value = _extendProperty.VRedProperty.RegisterArray[i + 0].ToString("X4");
            }
        }

        /// <summary>
        /// 将高级模式界面的数据传到数据类的函数
        /// </summary>
        private void GetAdvancedFromUI()
        {
            // Nothing to read before the grid exists.
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            // Mirror of UpdateAdvancedUI: the same row and column layout is parsed back into the
            // four register arrays.
            for (int i = 0; i < _extendProperty.REG_LENGTH / 4; i++)
            {
                //红芯片
                DataGridViewRow indata_Red = dataGridView_RegistorList.Rows[4 * i + 0];
                // Parses base-16 text into a 16-bit word. CellEndEdit forces each edited cell back
                // to "0000" unless it holds a hex value from 0 to FFFF, so the text should fit.
                _extendProperty.RedProperty.RegisterArray[i + 147] = Convert.ToUInt16(indata_Red.Cells[1].Value.ToString(), 16);
                _extendProperty.RedProperty.RegisterArray[i + 98] = Convert.ToUInt16(indata_Red.Cells[2].Value.ToString(), 16);
                _extendProperty.RedProperty.RegisterArray[i + 49] = Convert.ToUInt16(indata_Red.Cells[3].Value.ToString(), 16);
                _extendProperty.RedProperty.RegisterArray[i + 0] = Convert.ToUInt16(indata_Red.Cells[4].Value.ToString(), 16);
                //绿芯片
                DataGridViewRow indata_Green = dataGridView_RegistorList.Rows[4 * i + 1];
                _extendProperty.GreenProperty.RegisterArray[i + 147] = Convert.ToUInt16(indata_Green.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegisterArray[i + 98] = Convert.ToUInt16(indata_Green.Cells[2].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegisterArray[i + 49] = Convert.ToUInt16(indata_Green.Cells[3].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegisterArray[i + 0] = Convert.ToUInt16(indata_Green.Cells[4].Value.ToString(), 16);
                //蓝芯片
                DataGridViewRow indata_Blue = dataGridView_RegistorList.Rows[4 * i + 2];
                _extendProperty.BlueProperty.RegisterArray[i + 147] = Convert.ToUInt16(indata_Blue.Cells[1].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[i + 98] = Convert.ToUInt16(indata_Blue.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[i + 49] = Convert.ToUInt16(indata_Blue.Cells[3].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[i + 0] = Convert.ToUInt16(indata_Blue.Cells[4].Value.ToString(), 16);
                //V红
                DataGridViewRow indata_Vred = dataGridView_RegistorList.Rows[4 * i + 3];
                _extendProperty.VRedProperty.RegisterArray[i + 147] = Convert.ToUInt16(indata_Vred.Cells[1].Value.ToString(), 16);
                _extendProperty.VRedProperty.RegisterArray[i + 98] = Convert.ToUInt16(indata_Vred.Cells[2].Value.ToString(), 16);
                _extendProperty.VRedProperty.RegisterArray[i + 49] = Convert.ToUInt16(indata_Vred.Cells[3].Value.ToString(), 16);
                _extendProperty.VRedProperty.RegisterArray[i + 0] = Convert.ToUInt16(indata_Vred.Cells[4].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 普通模式UI更新函数
        /// </summary>
        private void UpdateNormalUI()
        {
            // Pushes every normal-mode field from the working object into its control. Fields and
            // controls pair one to one with GetNormalFromUI.
            SetNumericUpDownControlValue(numericUpDown_ScanShadowEliminationTime, _extendProperty.ScanShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_ScanShadowEliminationVoltage, _extendProperty.ScanShadowEliminationVoltage);
            SetNumericUpDownControlValue(numericUpDown_ScanOpeningDelayTime, _extendProperty.ScanOpeningDelayTime);
            SetNumericUpDownControlValue(numericUpDown_ScanCloseingDelayTime, _extendProperty.ScanCloseingDelayTime);
            SetNumericUpDownControlValue(numericUpDown_ShadowEliminationVoltageR, _extendProperty.ShadowEliminationVoltageR);
            SetNumericUpDownControlValue(numericUpDown_ShadowEliminationVoltageG, _extendProperty.ShadowEliminationVoltageG);
            SetNumericUpDownControlValue(numericUpDown_ShadowEliminationVoltageB, _extendProperty.ShadowEliminationVoltageB);
            SetNumericUpDownControlValue(numericUpDown_PulseWidthCompensationR, _extendProperty.PulseWidthCompensationR);
            SetNumericUpDownControlValue(numericUpDown_PulseWidthCompensationG, _extendProperty.PulseWidthCompensationG);
            SetNumericUpDownControlValue(numericUpDown_PulseWidthCompensationB, _extendProperty.PulseWidthCompensationB);
            SetNumericUpDownControlValue(numericUpDown_PrechargeVoltagR, _extendProperty.PrechargeVoltagR);
            SetNumericUpDownControlValue(numericUpDown_PrechargeVoltagG, _extendProperty.PrechargeVoltagG);
            SetNumericUpDownControlValue(numericUpDown_PrechargeVoltagB, _extendProperty.PrechargeVoltagB);
            SetNumericUpDownControlValue(numericUpDown_ColorTemperature1R, _extendProperty.ColorTemperature1R);
            SetNumericUpDownControlValue(numericUpDown_ColorTemperature1G, _extendProperty.ColorTemperature1G);
            SetNumericUpDownControlValue(numericUpDown_ColorTemperature1B, _extendProperty.ColorTemperature1B);
            SetNumericUpDownControlValue(numericUpDown_ColorTemperature2R, _extendProperty.ColorTemperature2R);
            SetNumericUpDownControlValue(numericUpDown_ColorTemperature2G, _extendProperty.ColorTemperature2G);
            SetNumericUpDownControlValue(numericUpDown_ColorTemperature2B, _extendProperty.ColorTemperature2B);
            SetNumericUpDownControlValue(numericUpDown_ColorTemperature3R, _extendProperty.ColorTemperature3R);
            SetNumericUpDownControlValue(numericUpDown_ColorTemperature3G, _extendProperty.ColorTemperature3G);
            SetNumericUpDownControlValue(numericUpDown_ColorTemperature3B, _extendProperty.ColorTemperature3B);
            SetNumericUpDownControlValue(numericUpDown_MyRedGain, _extendProperty.MyRedGain);
            SetNumericUpDownControlValue(numericUpDown_MyGreenGain, _extendProperty.MyGreenGain);
            SetNumericUpDownControlValue(numericUpDown_MyBlueGain, _extendProperty.MyBlueGain);
            SetNumericUpDownControlValue(numericUpDown_RedRangeGain, _extendProperty.RedRangeGain);
            SetNumericUpDownControlValue(numericUpDown_GreenRangeGain, _extendProperty.GreenRangeGain);
            SetNumericUpDownControlValue(numericUpDown_BlueRangeGain, _extendProperty.BlueRangeGain);
            // The stored index must be -1, 0, 1 or 2, because the combo holds three items. Any
            // other value makes the ComboBox setter throw.
            comboBox_AbnormalStatePattern.SelectedIndex = _extendProperty.AbnormalStatePattern;
            SetNumericUpDownControlValue(numericUpDown_OpenVoltageR, _extendProperty.OpenVoltageR);
            SetNumericUpDownControlValue(numericUpDown_OpenVoltageG, _extendProperty.OpenVoltageG);
            SetNumericUpDownControlValue(numericUpDown_OpenVoltageB, _extendProperty.OpenVoltageB);
            checkBox_DICOpenDateReplication.Checked = _extendProperty.DICOpenDateReplication;
            checkBox_DICOpenDark.Checked = _extendProperty.DICOpenDark;
            checkBox_SavingMode.Checked = _extendProperty.SavingMode;
            SetNumericUpDownControlValue(numericUpDown_TemperatureSelevtorLevel, _extendProperty.TemperatureSelevtorLevel);
            checkBox_TemperatureSelevtorEn.Checked = _extendProperty.TemperatureSelevtorEn;
            SetNumericUpDownControlValue(numericUpDown_ChannelCloseMode, _extendProperty.ChannelCloseMode);
            SetNumericUpDownControlValue(numericUpDown_FileNumber, _extendProperty.FileNumber);
        }

        /// <summary>
        /// 将普通模式界面的数据传到数据类的函数
        /// </summary>
        private void GetNormalFromUI()
        {
            // Reads every normal-mode control back into the working object. This is the reverse of
            // UpdateNormalUI.
            _extendProperty.ScanShadowEliminationTime = (int)numericUpDown_ScanShadowEliminationTime.Value;
            _extendProperty.ScanShadowEliminationVoltage = (int)numericUpDown_ScanShadowEliminationVoltage.Value;
            _extendProperty.ScanOpeningDelayTime = (int)numericUpDown_ScanOpeningDelayTime.Value;
            _extendProperty.ScanCloseingDelayTime = (int)numericUpDown_ScanCloseingDelayTime.Value;
            _extendProperty.ShadowEliminationVoltageR = (int)numericUpDown_ShadowEliminationVoltageR.Value;
            _extendProperty.ShadowEliminationVoltageG = (int)numericUpDown_ShadowEliminationVoltageG.Value;
            _extendProperty.ShadowEliminationVoltageB = (int)numericUpDown_ShadowEliminationVoltageB.Value;
            _extendProperty.PulseWidthCompensationR = (int)numericUpDown_PulseWidthCompensationR.Value;
            _extendProperty.PulseWidthCompensationG = (int)numericUpDown_PulseWidthCompensationG.Value;
            _extendProperty.PulseWidthCompensationB = (int)numericUpDown_PulseWidthCompensationB.Value;
            _extendProperty.PrechargeVoltagR = (int)numericUpDown_PrechargeVoltagR.Value;
            _extendProperty.PrechargeVoltagG = (int)numericUpDown_PrechargeVoltagG.Value;
            _extendProperty.PrechargeVoltagB = (int)numericUpDown_PrechargeVoltagB.Value;
            _extendProperty.ColorTemperature1R = (int)numericUpDown_ColorTemperature1R.Value;
            _extendProperty.ColorTemperature1G = (int)numericUpDown_ColorTemperature1G.Value;
            _extendProperty.ColorTemperature1B = (int)numericUpDown_ColorTemperature1B.Value;
            _extendProperty.ColorTemperature2R = (int)numericUpDown_ColorTemperature2R.Value;
            _extendProperty.ColorTemperature2G = (int)numericUpDown_ColorTemperature2G.Value;
            _extendProperty.ColorTemperature2B = (int)numericUpDown_ColorTemperature2B.Value;
            _extendProperty.ColorTemperature3R = (int)numericUpDown_ColorTemperature3R.Value;
            _extendProperty.ColorTemperature3G = (int)numericUpDown_ColorTemperature3G.Value;
            _extendProperty.ColorTemperature3B = (int)numericUpDown_ColorTemperature3B.Value;
            _extendProperty.MyRedGain = (int)numericUpDown_MyRedGain.Value;
            _extendProperty.MyGreenGain = (int)numericUpDown_MyGreenGain.Value;
            _extendProperty.MyBlueGain = (int)numericUpDown_MyBlueGain.Value;
            // The range controls allow at most 3, so the byte cast cannot overflow.
            _extendProperty.RedRangeGain = (byte)numericUpDown_RedRangeGain.Value;
            _extendProperty.GreenRangeGain = (byte)numericUpDown_GreenRangeGain.Value;
            _extendProperty.BlueRangeGain = (byte)numericUpDown_BlueRangeGain.Value;
            // Stores -1 if no item is selected.
            _extendProperty.AbnormalStatePattern = comboBox_AbnormalStatePattern.SelectedIndex;
            _extendProperty.OpenVoltageR = (int)numericUpDown_OpenVoltageR.Value;
            _extendProperty.OpenVoltageG = (int)numericUpDown_OpenVoltageG.Value;
            _extendProperty.OpenVoltageB = (int)numericUpDown_OpenVoltageB.Value;
            _extendProperty.DICOpenDateReplication = checkBox_DICOpenDateReplication.Checked;
            _extendProperty.DICOpenDark = checkBox_DICOpenDark.Checked;
            _extendProperty.SavingMode = checkBox_SavingMode.Checked;
            _extendProperty.TemperatureSelevtorLevel = (int)numericUpDown_TemperatureSelevtorLevel.Value;
            _extendProperty.TemperatureSelevtorEn = checkBox_TemperatureSelevtorEn.Checked;
            _extendProperty.ChannelCloseMode = (int)numericUpDown_ChannelCloseMode.Value;
            _extendProperty.FileNumber = (int)numericUpDown_FileNumber.Value;
        }

        #endregion
        /// <summary>
        /// 初始化专家模式DataGridView函数
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the grid width left of the row header into five equal columns, less 5 pixels
            // each. For example, a 628-pixel grid with a 48-pixel header gives (628 - 48) / 5 - 5
            // = 111.
            int nwidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 5 - 5;
            // Rebuilds all columns, so a repeated call does not add duplicates.
            dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            // Column 0 holds the row label. Columns 1 to 4 hold the hex words, with headers taken
            // from _strRegistorUI.
            column.Name = "RegistorIndex";
            column.HeaderText = _strRegistor[0];
            column.DataPropertyName = "RegistorIndex";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = nwidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "RedChipRegistor";
            column.HeaderText = _strRegistorUI[0];
            column.DataPropertyName = "RedChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = nwidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "GreenChipRegistor";
            column.HeaderText = _strRegistorUI[1];
            column.DataPropertyName = "GreenChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = nwidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "BlueChipRegistor";
            column.HeaderText = _strRegistorUI[2];
            column.DataPropertyName = "BlueChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = nwidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "VRedChipRegistor";
            column.HeaderText = _strRegistorUI[3];
            column.DataPropertyName = "VRedChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = nwidth;
            dataGridView_RegistorList.Columns.Add(column);

            // Rows are cleared and built again in blocks of four per register index: red, green,
            // blue, V-red. UpdateAdvancedUI and GetAdvancedFromUI depend on this exact order.
            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;

            // n numbers the rows of the first nine register groups; numRow counts the rows after
            // them.
            int newRow = 0;
            int n= 0;
            int numRow = 9;
            for (int i = 0; i < _extendProperty.REG_LENGTH / 4; i++)
            {
                DataGridViewRow dataRow = new DataGridViewRow();
                dataRow.Height = 30;
                newRow = dataGridView_RegistorList.Rows.Add(dataRow);

                // For i below 9, each of the 36 rows gets its own number after the prefix, from 0
                // to 35. Later rows share a label per ten rows: numRow is raised to 10 before the
                // first of them, and 10 to 19 divide to 1, 20 to 29 to 2, and so on.
                if (i < 9)
                {
                    dataGridView_RegistorList.Rows[newRow].Cells[0].Value = (_advanceUIName[0] + n++).ToString();
                }
                else
                {
                    numRow++;
                    dataGridView_RegistorList.Rows[newRow].Cells[0].Value = (_advanceUIName[1] + (numRow / 10)).ToString();
                }
                // Same index mapping as UpdateAdvancedUI: columns 1 to 4 take array entries i+147,
                // i+98, i+49 and i.
                dataGridView_RegistorList.Rows[newRow].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i + 147].ToString("X4");
                dataGridView_RegistorList.Rows[newRow].Cells[2].Value = _extendProperty.RedProperty.RegisterArray[i + 98].ToString("X4");
                dataGridView_RegistorList.Rows[newRow].Cells[3].Value = _extendProperty.RedProperty.RegisterArray[i + 49].ToString("X4");
                dataGridView_RegistorList.Rows[newRow].Cells[4].Value = _extendProperty.RedProperty.RegisterArray[i + 0].ToString("X4");

                // The label cell is marked read-only. The four value cells are marked writable per
                // cell, after the column-level flags set above.
                dataGridView_RegistorList.Rows[newRow].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[newRow].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[newRow].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[newRow].Cells[3].ReadOnly = false;
                dataGridView_RegistorList.Rows[newRow].Cells[4].ReadOnly = false;

                DataGridViewRow dataRow1 = new DataGridViewRow();
                dataRow1.Height = 30;

                newRow = dataGridView_RegistorList.Rows.Add(dataRow1);
                if (i < 9)
                {
                    dataGridView_RegistorList.Rows[newRow].Cells[0].Value = (_advanceUIName[0] + n++).ToString();
                }
                else
                {
                    numRow++;
                    dataGridView_RegistorList.Rows[newRow].Cells[0].Value = (_advanceUIName[1] + (numRow / 10)).ToString();
                }
                dataGridView_RegistorList.Rows[newRow].Cells[1].Value = _extendProperty.GreenProperty.RegisterArray[i + 147].ToString("X4");
                dataGridView_RegistorList.Rows[newRow].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i + 98].ToString("X4");
                dataGridView_RegistorList.Rows[newRow].Cells[3].Value = _extendProperty.GreenProperty.RegisterArray[i + 49].ToString("X4");
                dataGridView_RegistorList.Rows[newRow].Cells[4].Value = _extendProperty.GreenProperty.RegisterArray[i + 0].ToString("X4");

                dataGridView_RegistorList.Rows[newRow].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[newRow].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[newRow].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[newRow].Cells[3].ReadOnly = false;
                dataGridView_RegistorList.Rows[newRow].Cells[4].ReadOnly = false;

                DataGridViewRow dataRow2 = new DataGridViewRow();
                dataRow2.Height = 30;

                newRow = dataGridView_RegistorList.Rows.Add(dataRow2);
                if (i < 9)
                {
                    dataGridView_RegistorList.Rows[newRow].Cells[0].Value = (_advanceUIName[0] + n++).ToString();
                }
                else
                {
                    numRow++;
                    dataGridView_RegistorList.Rows[newRow].Cells[0].Value = (_advanceUIName[1] + (numRow / 10)).ToString();
                }
                dataGridView_RegistorList.Rows[newRow].Cells[1].Value = _extendProperty.BlueProperty.RegisterArray[i + 147].ToString("X4");
                dataGridView_RegistorList.Rows[newRow].Cells[2].Value = _extendProperty.BlueProperty.RegisterArray[i + 98].ToString("X4");
                dataGridView_RegistorList.Rows[newRow].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i + 49].ToString("X4");
                dataGridView_RegistorList.Rows[newRow].Cells[4].Value = _extendProperty.BlueProperty.RegisterArray[i + 0].ToString("X4");

                dataGridView_RegistorList.Rows[newRow].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[newRow].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[newRow].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[newRow].Cells[3].ReadOnly = false;
                dataGridView_RegistorList.Rows[newRow].Cells[4].ReadOnly = false;

                DataGridViewRow dataRow3 = new DataGridViewRow();
                dataRow3.Height = 30;

                newRow = dataGridView_RegistorList.Rows.Add(dataRow3);
                if (i < 9)
                {
                    dataGridView_RegistorList.Rows[newRow].Cells[0].Value = (_advanceUIName[0] + n++).ToString();
                }
                else
                {
                    numRow++;
                    dataGridView_RegistorList.Rows[newRow].Cells[0].Value = (_advanceUIName[1] + (numRow / 10)).ToString();
                }
                dataGridView_RegistorList.Rows[newRow].Cells[1].Value = _extendProperty.VRedProperty.RegisterArray[i + 147].ToString("X4");
                dataGridView_RegistorList.Rows[newRow].Cells[2].Value = _extendProperty.VRedProperty.RegisterArray[i + 98].ToString("X4");
                dataGridView_RegistorList.Rows[newRow].Cells[3].Value = _extendProperty.VRedProperty.RegisterArray[i + 49].ToString("X4");
                dataGridView_RegistorList.Rows[newRow].Cells[4].Value = _extendProperty.VRedProperty.RegisterArray[i + 0].ToString("X4");

                dataGridView_RegistorList.Rows[newRow].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[newRow].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[newRow].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[newRow].Cells[3].ReadOnly = false;
                dataGridView_RegistorList.Rows[newRow].Cells[4].ReadOnly = false;
            }
        }

        /// <summary>
        /// 异常状态侦测comboBox选项函数
        /// </summary>
        private void InitAbnormalStatePattern()
        {
            comboBox_AbnormalStatePattern.Items.Clear();
            comboBox_AbnormalStatePattern.Items.Add(_pointDetect[0]);
            comboBox_AbnormalStatePattern.Items.Add(_pointDetect[1]);
            comboBox_AbnormalStatePattern.Items.Add(_pointDetect[2]);
            comboBox_AbnormalStatePattern.SelectedIndex = _extendProperty.AbnormalStatePattern;
        }

        #endregion
        #region 按钮

        #region 切换模式
        /// <summary>
        /// Flips the stored mode, then lets UpDateModel move the data across. _isClick tells
        /// UpDateModel this is a user switch rather than the initial load.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// Shows one of the two panels, sets the mode button text, and on a user switch carries
        /// data from the panel being left into the one shown.
        /// </summary>
        private void UpDateModel(bool enable)
        {
            // Returns without touching the UI if either property object is missing.
            if ((null == _scanBoardProperty) || (null == _extendProperty))
            {
                return;
            }
            // Raised while the button text is changed, so the TextChanged handler skips its own
            // relabelling.
            _isInitUI = true;
            string strValue = "";
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strValue))
                {
                    strValue = "普通模式";
                }
                crystalButton_Advance.Text = strValue;
                // Going to advanced: read the normal fields first so the grid shows the latest
                // edits.
                if (_isClick)
                {
                    GetNormalFromUI();
                    UpdateAdvancedUI();
                    _isClick = false;
                }
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out strValue))
                {
                    strValue = "高级模式";
                }
                crystalButton_Advance.Text = strValue;
                // Going to normal: read the grid first so hand-edited registers reach the working
                // object before the fields are refreshed from it.
                if (_isClick)
                {
                    GetAdvancedFromUI();
                    _isClick = false;
                }
                // Runs on load too, so the normal fields always reflect the working object when
                // that panel is shown.
                UpdateNormalUI();
            }
            // Keeps the stored mode equal to the panel actually shown.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }
        /// <summary>
        /// Resets the mode button text whenever it changes outside UpDateModel, choosing the label
        /// from which panel is visible. When it sets the same text again, no further change event
        /// follows, so the nesting stops after one level.
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitUI)
            {
                string strValue = "高级模式"; ;

                if (panel_Expert.Visible == true)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strValue))
                    {
                        strValue = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strValue))
                    {
                        strValue = "高级模式";
                    }
                }

                crystalButton_Advance.Text = strValue;
            }
        }
        #endregion

        #region 恢复默认
        /// <summary>
        /// Asks for confirmation, then resets the chip registers to defaults and refreshes
        /// whichever panel is visible.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            #region 升级开发-语言优化
            string strMessageBoxContent = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            #endregion// 升级开发-语言优化
            var dlgResult = CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessageBoxContent, "",
                                                            MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (DialogResult.OK == dlgResult)
            {
                // Resets the register values; the seven cached timing values are put back on the
                // next line.
                _extendProperty.SetChipRegisterDefaultValue();

                #region 升级开发-1110新芯片兼容M16频率
                ResetScanBdPropData();
                #endregion// 升级开发-1110新芯片兼容M16频率
                // Same publish steps as SaveDataParam, so the board sees the defaults at once.
                _scanBoardProperty.ChipPropey = _extendProperty;
                _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipNT27002SRGBVExtendProperty);
                // The mode follows the visible panel, and only that panel is refreshed. The other
                // one is refreshed on the next switch through UpDateModel.
                if (panel_Expert.Visible == true)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateNormalUI();
                }
            }
        }
        #endregion

        #region 发送按钮
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }
        #endregion

        /// <summary>
        /// Checks a grid cell after editing and replaces any bad entry with "0000", then shows a
        /// warning.
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strTip = string.Empty;
            int nRowIndex = e.RowIndex;
            int nColumnIndex = e.ColumnIndex;
            #region 升级开发-语言优化
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out strTip))
            {
                strTip = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            #endregion// 升级开发-语言优化
            try
            {
                // Base-16 parse into a 32-bit int. "FFFF" gives 65535 and stays. "1FFFF" gives
                // 131071, which is out of range. "FFFFFFFF" wraps to -1, which the negative check
                // catches.
                int inData = Convert.ToInt32(dataGridView_RegistorList.Rows[nRowIndex].Cells[nColumnIndex].Value.ToString(), 16);
                if ((inData < 0) || (inData > 0xFFFF))
                {
                    #region 升级开发-语言优化
                    dataGridView_RegistorList.Rows[nRowIndex].Cells[nColumnIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strTip, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    #endregion// 升级开发-语言优化
                }
            }
            catch
            {
                #region 升级开发-语言优化
                // Any exception, such as non-hex text or a cell left without a value, also resets
                // the cell to "0000".
                dataGridView_RegistorList.Rows[nRowIndex].Cells[nColumnIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strTip, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                #endregion// 升级开发-语言优化
            }
        }

        #region 点名和显示亮度时使用

        /// <summary>
        /// 发送同步设置
        /// </summary>
        private void SendRegData()
        {
            // Saves the UI into the working object, then sends three packed groups in order. Each
            // send blocks for up to five seconds, and their results are not checked here.
            if (null == _extendProperty)
            {
                return;
            }
            // The bytes below are built from the working object, so the UI must be read into it
            // first.
            SaveDataParam();
            byte[] dataSpecial = _extendProperty.GetSpecialGroupBytes();
            // The special group goes to 0x1B000000 even when the other two groups are not sent.
            SendSynchronizeCmd(0x1B000000, dataSpecial);

            byte[] data = _extendProperty.GetFirstGroupBytes();
            byte[] data2 = _extendProperty.GetSecondGroupBytes();
            // The first and second groups are sent only when both pack to a non-null array.
            if (null != data && null != data2)
            {
                SendSynchronizeCmd(0x0200008D, data);
                SendSynchronizeCmd(0x020000EA, data2);
            }

        }
        /// <summary>
        /// Shows a success or failure message for a finished request. It runs itself again on the
        /// UI thread when called from another thread.
        /// </summary>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            if (InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the handler.
                CompletePackageRequestEventHandler mydelegate = CompleteRequestDealing;
                Invoke(mydelegate, new object[] { sender, e });
            }
            else
            {
                string ShowListStr = string.Empty;
                // Success needs all three results at once: a zero ack code, an Ok comm result and
                // an ok package result.
                if (0 == (e.Request).AckCode
                    && (e.Request).CommResult == Nova.IO.Port.CommResults.Ok
                    && (e.Request).PackResult == PackageResults.ok)
                {
                    #region 升级开发-语言优化
                    // Successful requests with any other tag end silently; only these two tags
                    // produce a message.
                    if (((e.Request).Tag == "SendRegistorDataToHW") ||
                        ((e.Request).Tag == "SendEnableErrGain"))
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out ShowListStr))
                        {
                            ShowListStr = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, ShowListStr, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    #endregion// 升级开发-语言优化
                }
                else
                {
                    #region 升级开发-语言优化
                    // Any failed request shows the failure message, whatever its tag.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out ShowListStr))
                    {
                        ShowListStr = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ShowListStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    #endregion// 升级开发-语言优化
                }
            }
        }

        /// <summary>
        /// 发送同步信号(点名发送需要同步信号)
        /// </summary>
        /// <returns></returns>
        private bool SendSynchronizeCmd(uint address, byte[] data)
        {
            // Broadcasts one write request and blocks the calling thread until the completion
            // callback signals or five seconds pass. It returns false if the request is refused or
            // the wait times out, and otherwise returns the flag set by the callback.
            bool isSuccess = false;
            // Starts unsignalled; only the completion callback below sets it.
            AutoResetEvent _autoReset = new AutoResetEvent(false);
            // The 32-bit address is split into two 16-bit halves: 0x0200008D becomes 0x0200 and
            // 0x008D, and 0x1B000000 becomes 0x1B00 and 0x0000. The whole data array is written.
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName,
                254,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                1,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                (ushort)(address >> 16), (ushort)(address & 0xFFFF), 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                null, false, data, data.Length,
                null,
                new CompletePackageRequestEventHandler((s, obj) =>
                {
                    isSuccess = false;
                    // The callback sets the flag when any one of the three results shows success,
                    // then releases the waiting thread.
                    if ((0 == obj.Request.AckCode
                        || CommResults.Ok == obj.Request.CommResult)
                        || PackageResults.ok == obj.Request.PackResult)
                    {
                        isSuccess = true;
                    }
                    _autoReset.Set();
                }));

            // If the request is not accepted, return at once instead of waiting out the five
            // seconds.
            if (!ServerProxy.SendRequestWriteData(request))
            {
                return false;
            }
            //受到响应、超出最大时间、收到错误响应包退出循环
            if (!_autoReset.WaitOne(5000))
            {
                return false;
            }
            return isSuccess;
        }
        #endregion
        #endregion

        #region 升级开发-加载工程文件

        /// <summary>
        /// 载入工程文件按钮点击函数
        /// </summary>
        private void crystalButton_LoadFile_Click(object sender, EventArgs e)
        {
            // Lets the user pick one .txt file. It marks the first file of a numbered run whose
            // other files must sit in the same folder.
            OpenFileDialog sfd = new OpenFileDialog();
            sfd.Multiselect = true;
            sfd.Filter = "(*.txt)|*.txt";
            sfd.RestoreDirectory = true;   // 设置是否记忆该对话框上次打开时的目录。
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The folder and the file name are kept apart so the send step can build the later
                // file names in the same folder.
                myFilePath = Path.GetDirectoryName(sfd.FileName);
                // Keeps the whole file name with its extension, so "D:\cal\Test3.txt" gives
                // "Test3.txt" and "D:\cal\Test12.txt" gives "Test12.txt".
                myFileName = Path.GetFileName(sfd.FileName);
                label_LoadFirstFile.Text = myFilePath + myFileName;
            }
        }

        /// <summary>
        /// 发送校正工程按钮点击函数
        /// </summary>
        private void crystalButton_SendLoadFile_Click(object sender, EventArgs e)
        {
            // Sends a run of files that starts at the chosen one. The count comes from
            // numericUpDown_FileNumber, from 1 to 150. For example, Test3.txt with a count of 2
            // sends Test3.txt and then Test4.txt.
            if ((myFileName == "") || (myFilePath == ""))
            {
                PromptError();//文件丢失处理
            }
            else
            {
                // Takes everything from the last dot to the end; "Test3.txt" gives index 5 and
                // prefix ".txt".
                int index = myFileName.LastIndexOf(".");
                int length = myFileName.Length;
                string prefix = myFileName.Substring(index, length - index);
                // Any extension other than exactly ".txt" clears the selection through
                // PromptError.
                if ((prefix != ".txt") || (myFilePath == null) || (myFileName == null))
                {
                    PromptError();//文件丢失处理
                }
                else
                {
                    int number = (int)numericUpDown_FileNumber.Value;//文件数目
                    string FileName;

                    // The start number is everything between "Test" and the extension, so
                    // "Test3.txt" gives 3 and "Test12.txt" gives 12. A non-digit throws
                    // FormatException, which is not caught here.
                    int indexNumber = int.Parse(myFileName.Substring(4, index - 4));
                    int ControlNumber = indexNumber;
                    // ControlNumber rises in step with i, so the run covers indexNumber up to
                    // indexNumber + number - 1.
                    for (int i = indexNumber; i < indexNumber + number; i++)
                    {
                        FileName = "Test" + ControlNumber.ToString() + ".txt";
                        // A missing file in the run stops the loop; files sent before it are not
                        // undone.
                        if (File.Exists(Path.Combine(myFilePath, FileName)))//文件存在
                        {
                            // Each line holds one byte as hex text.
                            string[] LoadList = File.ReadAllLines(myFilePath + "\\" + FileName);//文件内容读取
                            // Fills the full buffer on every file. A three-line file with "1A",
                            // "FF" and "0" gives bytes 0x1A, 0xFF and 0x00, and the other 2497
                            // bytes are zero. Lines after the 2500th are ignored.
                            for (int j = 0; j < _binByteData.Length; j++)
                            {
                                if (j < LoadList.Length)
                                {
                                    // A line that is not valid hex, or that exceeds FF, throws
                                    // from byte.Parse and is not caught here.
                                    _binByteData[j] = byte.Parse(LoadList[j], System.Globalization.NumberStyles.HexNumber);
                                }
                                else
                                {
                                    // Pads the rest with zeros so nothing from a previous file is
                                    // left in the reused buffer.
                                    _binByteData[j] = 0;//表示文件数据读取完了
                                }
                            }
                            //下发数据
                            SendSynchronizeCmd(0x1B000000, _binByteData);

                            // Pauses one second on the calling thread after each block before the
                            // next file is read.
                            Thread.Sleep(1000);
                        }
                        else
                        {
                            // Also clears the selection, so the user must pick the first file
                            // again.
                            PromptError();//文件丢失处理
                            return;
                        }
                        ControlNumber += 1;
                    }
                    // Reached only when every file in the run existed; the success message does
                    // not depend on the send results.
                    string Promompt = GetLangControlText(LanguageTable, "MessageBoxFileSuccess", "发送校正工程文件成功");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, Promompt, "", MessageBoxButtons.OK, MessageBoxIconType.Question); ;
                }
            }
        }

        /// <summary>
        /// Shows the error, clears the stored selection so the send button refuses until a new
        /// pick, and puts the error text in the path label.
        /// </summary>
        private void PromptError()
        {
            string Promompt = GetLangControlText(LanguageTable, "MessageBoxFileLose", "选中文件失败");
            CustomMessageBox.ShowCustomMessageBox(ParentForm, Promompt, "", MessageBoxButtons.OK, MessageBoxIconType.Question);
            myFileName = myFilePath = String.Empty;
            label_LoadFirstFile.Text = Promompt;
        }
        /// <summary>
        /// 按钮置空函数
        /// </summary>
        private void UpdateLoadFileUI()
        {
            // Clears any selection and shows the prompt text in the path label.
            string defaultFileName = GetLangControlText(LanguageTable, "MessageBoxUpDateFile", "请选择文件");
            myFileName = myFilePath = String.Empty;
            label_LoadFirstFile.Text = defaultFileName;
        }
        #endregion

        #region 电流增益百分比
        /// <summary>
        /// All six gain and range handlers call the same method and recompute the three percentage
        /// labels together.
        /// </summary>
        private void numericUpDown_MyRedGain_ValueChanged(object sender, EventArgs e)
        {
            updataUIGain();
        }

        private void numericUpDown_RedRangeGain_ValueChanged(object sender, EventArgs e)
        {
            updataUIGain();
        }

        private void numericUpDown_MyGreenGain_ValueChanged(object sender, EventArgs e)
        {
            updataUIGain();
        }

        private void numericUpDown_GreenRangeGain_ValueChanged(object sender, EventArgs e)
        {
            updataUIGain();
        }

        private void numericUpDown_MyBlueGain_ValueChanged(object sender, EventArgs e)
        {
            updataUIGain();
        }

        private void numericUpDown_BlueRangeGain_ValueChanged(object sender, EventArgs e)
        {
            updataUIGain();
        }

        /// <summary>
        /// Each label shows (2 × gain + 8) / (10 × 2^range), formatted with two decimals. For
        /// example, gain 1 with range 1 gives 10 / 20 = "0.50%", gain 511 with range 0 gives 1030 /
        /// 10 = "103.00%", and gain 0 with range 0 gives "0.80%".
        /// </summary>
        private void updataUIGain()
        {
            // The numerator is an int and the denominator a float, so the division is done in
            // floating point and keeps fractions.
            float mul= (2 * (int)numericUpDown_MyRedGain.Value + 8) / (10.0f * (float)Math.Pow(2, (int)numericUpDown_RedRangeGain.Value));
            label_PercentageCurrentGainR.Text = mul.ToString("f2") + "%";
            float mul2 = (2 * (int)numericUpDown_MyGreenGain.Value + 8) / (10.0f * (float)Math.Pow(2, (int)numericUpDown_GreenRangeGain.Value));
            label_PercentageCurrentGainG.Text = mul2.ToString("f2") + "%";
            // Same formula for blue; the range control caps at 3, so the divisor is at most 80.
            float mul3 = (2 * (int)numericUpDown_MyBlueGain.Value + 8) / (10.0f * (float)Math.Pow(2, (int)numericUpDown_BlueRangeGain.Value));
            label_PercentageCurrentGainB.Text = mul3.ToString("f2") + "%";
        }
        #endregion
    }
}
