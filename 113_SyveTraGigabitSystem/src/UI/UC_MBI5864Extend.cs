/*
 * Edits one LED driver chip's extended settings in two views that share the `_extendProperty`
 * working object. One view is a panel of per-colour numeric and check controls; the other is an
 * expert grid of four-digit hexadecimal register words. The `ScanBdProp` setter loads the incoming
 * chip property and caches its timing and divider fields, and `ResetScanBdPropData` writes them
 * back before each save or send. Switching views first reads the view being left into the working
 * object, then refreshes the other view. Hardware writes go through `SendRegDataToHW` with a
 * string tag, and `CompleteRequestDealing` starts each next write of the cross-elimination
 * sequence only after the previous one is acknowledged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using Nova.IO.Port;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The Export attribute publishes this control to a MEF composition container under the
    /// `UC_ChipExtendBase` contract, so the host can find it among the other chip extend controls
    /// without referencing this type directly.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public class UC_MBI5864Extend : UC_ChipExtendBase
    {
        // The ack code of a request that the device carried out (AckCodes.OK).
        private const byte ACK_CODE_OK = AckCodes.OK;

        #region Public properties

        /// <summary>
        ///芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            // This control always reports library version 0.
            get { return 0; }
        }

       #endregion

        #region Variables & properties

        /// <summary>
        /// Working copy edited by both views. The `ScanBdProp` setter replaces it with the result
        /// of `Clone`, so edits stay here until `SaveDataParam` or the getter pushes them into the
        /// scan board's chip property through `CopyTo`.
        /// </summary>
        private ChipMBI5864RGBVExtendProperty _extendProperty = new ChipMBI5864RGBVExtendProperty();//芯片应该属性

        /// <summary>
        /// Set only by the mode button. It tells `UpDateModel` to read the view being left before
        /// switching. Load-time calls leave it false, so nothing is read from controls that have
        /// not been filled yet.
        /// </summary>
        private bool _isClick = false;//判断是否按下按键
        /// <summary>
        /// True while `UpDateModel` rewrites the mode button text, so the `TextChanged` handler
        /// does not overwrite that text with its own choice.
        /// </summary>
        private bool _isInitUI = false;//判断是否正在初始化界面
        /// <summary>
        /// `Translate` replaces each entry with text from the language table, keeping the current
        /// text as the fallback. `InitRegistorList` uses entry 0 as the header of the register-name
        /// column.
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };//发送的寄存器的命令
        /// <summary>
        /// These cached values are loaded by the `ScanBdProp` setter and written back into
        /// `_extendProperty` by `ResetScanBdPropData`. No control on this form edits them, so they
        /// round-trip unchanged. The defaults of 3 remain only if the setter never receives a chip
        /// property of this type.
        /// </summary>
        private ushort _compsentionTime = 3;
        private ushort _gradientTransitionOptimizationTime = 3;
        private byte _p;
        private byte _m;
        private byte _n;
        private byte _div;
        private bool _lineScanMode = false;
        /// <summary>
        /// Scan board settings being edited. `ResetScanBdPropData` reads `GrayDepth` and the module
        /// scan type from here, so both must be current before a save or a send.
        /// </summary>
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Every read first copies the working object into the chip property held by the scan
            // board. Callers therefore always see the latest edits, even without a `SaveDataParam`
            // call.
            get
            {
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipMBI5864RGBVExtendProperty);
                return _scanBdProp;
            }
            set
            {
                // The `as` cast yields null when the scan board carries another chip's property.
                // In that case only `_scanBdProp` is replaced, and the working object and cached
                // fields keep their earlier values.
                ChipMBI5864RGBVExtendProperty tempProperty = value.ChipPropey as ChipMBI5864RGBVExtendProperty;
                if (tempProperty != null)
                {
                    // The clone is edited instead of the caller's object, so changes reach the
                    // caller only through `CopyTo`.
                    _extendProperty = (ChipMBI5864RGBVExtendProperty)tempProperty.Clone();

                    // The seven cached fields are taken from the new property here so that later
                    // `ResetScanBdPropData` calls do not overwrite them with stale values.
                    _compsentionTime = _extendProperty.CompsentionTime;
                    _gradientTransitionOptimizationTime = _extendProperty.GradientTransitionOptimizationTime;
                    _p = _extendProperty.P;
                    _m = _extendProperty.M;
                    _n = _extendProperty.N;
                    _div = _extendProperty.Div;
                    _lineScanMode = _extendProperty.LineScanMode;
                }
                // The new scan board is stored even when its chip property did not match, so
                // `GrayDepth` and scan type still come from the latest value.
                _scanBdProp = value;
            }
        }


        #endregion

        /// <summary>
        /// Builds the designer controls first. It then tags this control with its chip type, which
        /// the base class and host can use to pick the matching extend control.
        /// </summary>
        public UC_MBI5864Extend()
        {
            InitializeComponent();
            ChipType = new ChipType((int)EChipType.eMBI5864RGBV);
        }

        /// <summary>
        /// Reads whichever view is active, chosen by `IsAdvancedMode`, because only that view holds
        /// the user's latest values. The other view may be stale.
        /// </summary>
        public override void SaveDataParam()
        {
            if (_extendProperty.IsAdvancedMode == true)
            { GetAdvancedFromUI(); }
            else
            { GetNormalFromUI(); }

            // Runs after the view is read, so the scan-board derived fields and the cached timing
            // fields always win over anything the view holds.
            ResetScanBdPropData();

            // Going through the `ScanBdProp` getter copies once inside the getter and again here.
            // Both copies carry the same data.
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipMBI5864RGBVExtendProperty);
        }

        /// <summary>
        /// The order here matters. `Translate` must run before `InitRegistorList` because the first
        /// column header comes from the translated array. The grid rows must exist before any later
        /// refresh writes into them. `InitialGain` must set the step table before `UpDateModel`
        /// reaches `SetCurrentGain1` through `UpdateNormalUI`.
        /// </summary>
        private void UC_MBI5864Extend_Load(object sender, EventArgs e)
        {
            Translate();

            //初始化寄存器
            InitRegistorList();

            //初始化电流增益
            InitialGain();

            //界面模式设置
            UpDateModel(_extendProperty.IsAdvancedMode);

            // The designer places the expert panel to the right of the normal one; this moves it
            // on top. `panel_Expert` was added to `Controls` before `panel_Normal`, so it sits
            // above `panel_Normal` and covers it whenever it is visible.
            panel_Expert.Location = panel_Normal.Location;
           
           

            // Narrows the control from its designer width of 1348 to the 656 pixels of one panel,
            // which hides the empty area where the expert panel used to sit.
            this.Size = new Size(656, this.Size.Height);
        }

        #region Expert click Event

        /// <summary>
        /// Flips the current mode. Setting `_isClick` makes `UpDateModel` read the view being left,
        /// so values typed there carry over to the other view.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            UpDateModel(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// `SendExtendData` saves the active view before building and sending the special group
        /// bytes.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            //发送数据
            SendExtendData();
        }

        /// <summary>
        /// Validates an edited register cell as hexadecimal. On failure it writes "0000" back into
        /// the cell and shows an error. The grid therefore never keeps text that
        /// `GetAdvancedFromUI` could not parse.
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strMessage = string.Empty;
            int look = e.RowIndex;
            int col = e.ColumnIndex;

            // Uses the language table message when available, otherwise the built-in text.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out strMessage))
            {
                strMessage = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

          


            try
            {
                // Base-16 parse. For example, "1FFFF" gives 131071, which fails the range check.
                // "FFFFFFFF" gives -1 because of the 32-bit sign, which is why the lower bound is
                // checked too. Non-hex text such as "G1", or an emptied cell whose `Value` is
                // null, throws, and the catch block resets the cell.
                int value = Convert.ToInt32(dataGridView_RegistorList.Rows[look].Cells[col].Value.ToString(), 16);
                if ((value < 0) || (value > 65535))
                {
                    dataGridView_RegistorList.Rows[look].Cells[col].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                dataGridView_RegistorList.Rows[look].Cells[col].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// Recomputes the button text from panel visibility whenever the text changes outside
        /// `UpDateModel`. A visible expert panel means the button offers the normal mode, and vice
        /// versa.
        /// </summary>
        private void crystalButton_Advance_TextChanged(object sender, EventArgs e)
        {
            //按钮文本更新时判断参数
            if (!_isInitUI)
            {
                string strMessage = "高级模式";
                if (panel_Expert.Visible == true)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strMessage))
                        strMessage = "普通模式";
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strMessage))
                        strMessage = "高级模式";
                }
                crystalButton_Advance.Text = strMessage;
            }
        }

        /// <summary>
        /// After confirmation, restores the chip's default register values and refreshes only the
        /// visible view. `IsAdvancedMode` is also set from panel visibility, so a later save reads
        /// the view the user is looking at.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string strMessage = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            var msg = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMessage, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (msg == DialogResult.OK)
            {
                _extendProperty.SetChipRegisterDefaultValue();
                // Reapplies the scan-board and cached fields on top of the defaults, matching what
                // a save would do.
                ResetScanBdPropData();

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

        #region Defalut I/O Property of Expert

        /// <summary>
        /// 获得伽玛表
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <param name="gammaArray">伽玛表</param>
        /// <returns>获得伽玛表是否成功</returns>
        public bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, out int[] gammaArray)
        {
            // Converts the scan board's gamma to a logical byte and three curve flags, then fills
            // a table whose length depends on the HD enable mode. Returns false if curve
            // generation throws; `gammaArray` is then whatever array it held at that point.
            bool isLogGamma;
            bool isMEpG;
            bool isLaizi;
            Byte gamma;
            gamma = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isLogGamma, out isMEpG, out isLaizi);//.GammaValue转实际的值
            // A logical gamma outside 10..40 falls back to 28. The value is passed in tenths, so
            // 28 becomes 2.8 in the call below.
            if (gamma < 10 || gamma > 40)
            {
                gamma = 28;
            }

            int gammaTableLenght = CustomTransform.GetGammaTableLenghtByHDEnableMode(hDEnable);
            gammaArray = new int[gammaTableLenght];

            try
            {
                //按照所选gamma曲线生成伽玛表
                double paramK = 1;
                // Upper bound of each table entry, so values span 0..65535.
                int rangeColorRealize = 65535;  //每个色生成伽玛表取值范围

                GammaTableInfo.CountGammaCurve(out gammaArray, (double)gamma / 10, scanBoardProp.GrayDepth, paramK, isMEpG,
                                         isLogGamma, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize, rangeColorRealize,
                                         gammaTableLenght);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 根据当前模式来初始化界面
        /// </summary>
        /// <param name="enable">高级模式可用</param>
        private void UpDateModel(bool enable)
        {
            // With no scan board or working object, nothing changes, including the stored mode.
            if (_scanBdProp == null || _extendProperty == null)
            { return; }

            // Guards the button text changes below from the `TextChanged` handler.
            _isInitUI = true;

            string strMessage = "";
            if (enable == true)
            {
                panel_Expert.Visible = true;

                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strMessage))
                    strMessage = "普通模式";
                crystalButton_Advance.Text = strMessage;

                // Only a user click reads the normal controls into the working object, before the
                // grid is refilled from it. On load the grid already holds the values written by
                // `InitRegistorList`.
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

                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out strMessage))
                    strMessage = "高级模式";
                crystalButton_Advance.Text = strMessage;

                // Leaving the expert view reads the grid first, so register words typed there
                // reach the working object before the normal controls are refreshed from it.
                if (_isClick)
                {
                    GetAdvancedFromUI();

                    _isClick = false;
                }

                // Runs on every non-expert call, including load, so the normal controls always
                // mirror the working object after this point.
                UpdateNormalUI();
            }


            // Recorded last so that `SaveDataParam` later reads the view that is now shown.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// The gain control must receive the step table before any step index is set on it, because
        /// `SetCurrentGain1` works in step indices.
        /// </summary>
        private void InitialGain()
        {
            if (_extendProperty == null)
            {
                return;
            }

            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            SetCurrentGain1();
        }

        /// <summary>
        /// Converts each stored colour gain to a step index in the same step table. The gain factor
        /// outputs are not used here.
        /// </summary>
        private void SetCurrentGain1()
        {
            int redStepIndex;
            float redCurrentGainFactor;
            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain, out redStepIndex, out redCurrentGainFactor);
            int greenStepIndex;
            float greenCurrentGainFactor;
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain, out greenStepIndex, out greenCurrentGainFactor);
            int blueStepIndex;
            float blueCurrentGainFactor;
            _extendProperty.GetStepCurrentGain(_extendProperty.BlueGain, out blueStepIndex, out blueCurrentGainFactor);

            uC_ChipCurrentGain1.SetCurrentGain(redStepIndex, greenStepIndex, blueStepIndex);
        }
        /// <summary>
        /// 更新高级模式界面
        /// </summary>
        private void UpdateAdvancedUI()
        {
            if (_extendProperty == null)
            { return; }

            // Grid row r of each group shows register words 4r, 4r+1 and 4r+2 of that group. For
            // example, row 2 shows global words 8, 9 and 10, and row 7 is red row 1, showing red
            // words 4, 5 and 6. Word 4r+3 is not shown. The fixed counts of six global and three
            // rows per colour must match the rows built by `InitRegistorList`.
            for (int i = 0; i < 6; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.GlobalRegisterArray[i * 4].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GlobalRegisterArray[i * 4 + 1].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.GlobalRegisterArray[i * 4 + 2].ToString("X4");
            }

            for (int j = 6; j < 9; j++)
            {
                dataGridView_RegistorList.Rows[j].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[(j - 6) * 4].ToString("X4");
                dataGridView_RegistorList.Rows[j].Cells[2].Value = _extendProperty.RedProperty.RegisterArray[(j - 6) * 4 + 1].ToString("X4");
                dataGridView_RegistorList.Rows[j].Cells[3].Value = _extendProperty.RedProperty.RegisterArray[(j - 6) * 4 + 2].ToString("X4");
            }

            for (int k = 9; k < 12; k++)
            {
                dataGridView_RegistorList.Rows[k].Cells[1].Value = _extendProperty.GreenProperty.RegisterArray[(k - 9) * 4].ToString("X4");
                dataGridView_RegistorList.Rows[k].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[(k - 9) * 4 + 1].ToString("X4");
                dataGridView_RegistorList.Rows[k].Cells[3].Value = _extendProperty.GreenProperty.RegisterArray[(k - 9) * 4 + 2].ToString("X4");
            }

            for (int l = 12; l < 15; l++)
            {
                dataGridView_RegistorList.Rows[l].Cells[1].Value = _extendProperty.BlueProperty.RegisterArray[(l - 12) * 4].ToString("X4");
                dataGridView_RegistorList.Rows[l].Cells[2].Value = _extendProperty.BlueProperty.RegisterArray[(l - 12) * 4 + 1].ToString("X4");
                dataGridView_RegistorList.Rows[l].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[(l - 12) * 4 + 2].ToString("X4");
            }
        }

        /// <summary>
        /// 高级模式下获取界面数据
        /// </summary>
        private void GetAdvancedFromUI()
        {
            if (dataGridView_RegistorList == null || _extendProperty == null)
            { return; }

            // Reverses the mapping used by `UpdateAdvancedUI`. Each cell holds four hex digits,
            // checked by `CellEndEdit`, so `Convert.ToUInt16` with base 16 fits. Words at 4r+3 are
            // not touched and keep their earlier values, and rows past 15 are ignored.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow dr = dataGridView_RegistorList.Rows[i];

                if (i < 6)
                {
                    _extendProperty.GlobalRegisterArray[i * 4] = Convert.ToUInt16(dr.Cells[1].Value.ToString(), 16);
                    _extendProperty.GlobalRegisterArray[i * 4 + 1] = Convert.ToUInt16(dr.Cells[2].Value.ToString(), 16);
                    _extendProperty.GlobalRegisterArray[i * 4 + 2] = Convert.ToUInt16(dr.Cells[3].Value.ToString(), 16);
                }
                else if ((i >= 6) && (i < 9))
                {
                    _extendProperty.RedProperty.RegisterArray[(i - 6) * 4] = Convert.ToUInt16(dr.Cells[1].Value.ToString(), 16);
                    _extendProperty.RedProperty.RegisterArray[(i - 6) * 4 + 1] = Convert.ToUInt16(dr.Cells[2].Value.ToString(), 16);
                    _extendProperty.RedProperty.RegisterArray[(i - 6) * 4 + 2] = Convert.ToUInt16(dr.Cells[3].Value.ToString(), 16);
                }
                else if ((i >= 9) && (i < 12))
                {
                    _extendProperty.GreenProperty.RegisterArray[(i - 9) * 4] = Convert.ToUInt16(dr.Cells[1].Value.ToString(), 16);
                    _extendProperty.GreenProperty.RegisterArray[(i - 9) * 4 + 1] = Convert.ToUInt16(dr.Cells[2].Value.ToString(), 16);
                    _extendProperty.GreenProperty.RegisterArray[(i - 9) * 4 + 2] = Convert.ToUInt16(dr.Cells[3].Value.ToString(), 16);
                }
                else if ((i >= 12) && (i < 15))
                {
                    _extendProperty.BlueProperty.RegisterArray[(i - 12) * 4] = Convert.ToUInt16(dr.Cells[1].Value.ToString(), 16);
                    _extendProperty.BlueProperty.RegisterArray[(i - 12) * 4 + 1] = Convert.ToUInt16(dr.Cells[2].Value.ToString(), 16);
                    _extendProperty.BlueProperty.RegisterArray[(i - 12) * 4 + 2] = Convert.ToUInt16(dr.Cells[3].Value.ToString(), 16);
                }
            }
        }

        /// <summary>
        /// Copies the normal view into the working object, creating a fresh object if none exists.
        /// </summary>
        private void GetNormalFromUI()
        {
            if (_extendProperty == null)
            { _extendProperty = new ChipMBI5864RGBVExtendProperty(); }



            // The decimal-to-byte casts fit because the designer caps these controls at 31, 63 or
            // 7.
            _extendProperty.RedProperty.DarkBlockCompensationOne = (byte)(numericUpDown_RTextGhostElimination.Value);
            _extendProperty.GreenProperty.DarkBlockCompensationOne = (byte)(numericUpDown_GTextGhostElimination.Value);
            _extendProperty.BlueProperty.DarkBlockCompensationOne = (byte)(numericUpDown_BTextGhostElimination.Value);

            _extendProperty.RedProperty.DarkBlockCompensationTwo = (byte)(numericUpDown_RCrossCouplingOptimization.Value);
            _extendProperty.GreenProperty.DarkBlockCompensationTwo = (byte)(numericUpDown_GCrossCouplingOptimization.Value);
            _extendProperty.BlueProperty.DarkBlockCompensationTwo= (byte)(numericUpDown_BCrossCouplingOptimization.Value);

            _extendProperty.RedProperty.DarkBlockCompensationThree= (byte)(numericUpDown_RFirstSweepBiasElimination.Value);
            _extendProperty.GreenProperty.DarkBlockCompensationThree = (byte)(numericUpDown_GFirstSweepBiasElimination.Value);
            _extendProperty.BlueProperty.DarkBlockCompensationThree = (byte)(numericUpDown_BFirstSweepBiasElimination.Value);

            _extendProperty.RedProperty.FirstSweepElimination = (byte)(numericUpDown_redFirstSweepDimFirst.Value);
            _extendProperty.GreenProperty.FirstSweepElimination = (byte)(numericUpDown_greenFirstSweepDimFirst.Value);
            _extendProperty.BlueProperty.FirstSweepElimination = (byte)(numericUpDown_blueFirstSweepDimFirst.Value);

            _extendProperty.RedProperty.UnderEliminateGhost= (byte)(numericUpDown_RUnderEliminateGhost.Value);
            _extendProperty.GreenProperty.UnderEliminateGhost = (byte)(numericUpDown_GUnderEliminateGhost.Value);
            _extendProperty.BlueProperty.UnderEliminateGhost = (byte)(numericUpDown_BUnderEliminateGhost.Value);

            _extendProperty.RedProperty.GrayHorizontalStripesEliminateEn = checkBox_RGrayHorizontalStripesEliminateLow.Checked;
            _extendProperty.GreenProperty.GrayHorizontalStripesEliminateEn = checkBox_GGrayHorizontalStripesEliminateLow.Checked;
            _extendProperty.BlueProperty.GrayHorizontalStripesEliminateEn = checkBox_BGrayHorizontalStripesEliminateLow.Checked;

            _extendProperty.RedProperty.LowAshColorCastCompensation = (byte)(numericUpDown_RLowAshColorCastCompensation.Value);
            _extendProperty.GreenProperty.LowAshColorCastCompensation= (byte)(numericUpDown_GLowAshColorCastCompensation.Value);
            _extendProperty.BlueProperty.LowAshColorCastCompensation= (byte)(numericUpDown_BLowAshColorCastCompensation.Value);

            _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation1= (byte)(numericUpDown_RAdvancedRLowAshColorCastCompensation1.Value);
            _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation1 = (byte)(numericUpDown_GAdvancedRLowAshColorCastCompensation1.Value);
            _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation1 = (byte)(numericUpDown_BAdvancedRLowAshColorCastCompensation1.Value);

            _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation2= (byte)(numericUpDown_RAdvancedRLowAshColorCastCompensation2.Value);
            _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation2 = (byte)(numericUpDown_GAdvancedRLowAshColorCastCompensation2.Value);
            _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation2 = (byte)(numericUpDown_BAdvancedRLowAshColorCastCompensation2.Value);

            _extendProperty.RedProperty.DislodgeBadPointsGrade= (byte)(numericUpDown_RDislodgeBadPointsGrade.Value);
            _extendProperty.GreenProperty.DislodgeBadPointsGrade = (byte)(numericUpDown_GDislodgeBadPointsGrade.Value);
            _extendProperty.BlueProperty.DislodgeBadPointsGrade = (byte)(numericUpDown_BDislodgeBadPointsGrade.Value);

            // The cross-elimination check box sets the chip-wide flag, not a per-colour one.
            _extendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;

            int redGain;
            int greenGain;
            int blueGain;

            // Gains come back from the gain control in the units that `GetStepCurrentGain`
            // converts to step indices.
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;

            // Reset wait time in the designer range 1..32. `crystalButton_Rester_Click` reads the
            // control directly, not this field.
            _extendProperty.WaiteTime = (int)numericUpDown_WaiteTime.Value;
        }



        /// <summary>
        /// Mirrors `GetNormalFromUI` in reverse. Every field written there is set back on its
        /// control here.
        /// </summary>
        private void UpdateNormalUI()
        {
            if (_extendProperty == null)
            { return; }

            SetNumericUpDownControlValue(numericUpDown_RTextGhostElimination, _extendProperty.RedProperty.DarkBlockCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_GTextGhostElimination, _extendProperty.GreenProperty.DarkBlockCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_BTextGhostElimination, _extendProperty.BlueProperty.DarkBlockCompensationOne);

            SetNumericUpDownControlValue(numericUpDown_RCrossCouplingOptimization, _extendProperty.RedProperty.DarkBlockCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_GCrossCouplingOptimization, _extendProperty.GreenProperty.DarkBlockCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_BCrossCouplingOptimization, _extendProperty.BlueProperty.DarkBlockCompensationTwo);

            SetNumericUpDownControlValue(numericUpDown_RFirstSweepBiasElimination, _extendProperty.RedProperty.DarkBlockCompensationThree);
            SetNumericUpDownControlValue(numericUpDown_GFirstSweepBiasElimination, _extendProperty.GreenProperty.DarkBlockCompensationThree);
            SetNumericUpDownControlValue(numericUpDown_BFirstSweepBiasElimination, _extendProperty.BlueProperty.DarkBlockCompensationThree);

            SetNumericUpDownControlValue(numericUpDown_redFirstSweepDimFirst, _extendProperty.RedProperty.FirstSweepElimination);
            SetNumericUpDownControlValue(numericUpDown_greenFirstSweepDimFirst, _extendProperty.GreenProperty.FirstSweepElimination);
            SetNumericUpDownControlValue(numericUpDown_blueFirstSweepDimFirst, _extendProperty.BlueProperty.FirstSweepElimination);

            SetNumericUpDownControlValue(numericUpDown_RUnderEliminateGhost, _extendProperty.RedProperty.UnderEliminateGhost);
            SetNumericUpDownControlValue(numericUpDown_GUnderEliminateGhost, _extendProperty.GreenProperty.UnderEliminateGhost);
            SetNumericUpDownControlValue(numericUpDown_BUnderEliminateGhost, _extendProperty.BlueProperty.UnderEliminateGhost);

            // Assigning `Checked` raises `CheckedChanged` only when the value changes.
            checkBox_RGrayHorizontalStripesEliminateLow.Checked = _extendProperty.RedProperty.GrayHorizontalStripesEliminateEn;
            checkBox_GGrayHorizontalStripesEliminateLow.Checked = _extendProperty.GreenProperty.GrayHorizontalStripesEliminateEn;
            checkBox_BGrayHorizontalStripesEliminateLow.Checked = _extendProperty.BlueProperty.GrayHorizontalStripesEliminateEn;

            SetNumericUpDownControlValue(numericUpDown_RLowAshColorCastCompensation, _extendProperty.RedProperty.LowAshColorCastCompensation);
            SetNumericUpDownControlValue(numericUpDown_GLowAshColorCastCompensation, _extendProperty.GreenProperty.LowAshColorCastCompensation);
            SetNumericUpDownControlValue(numericUpDown_BLowAshColorCastCompensation, _extendProperty.BlueProperty.LowAshColorCastCompensation);

            SetNumericUpDownControlValue(numericUpDown_RAdvancedRLowAshColorCastCompensation1, _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation1);
            SetNumericUpDownControlValue(numericUpDown_GAdvancedRLowAshColorCastCompensation1, _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation1);
            SetNumericUpDownControlValue(numericUpDown_BAdvancedRLowAshColorCastCompensation1, _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation1);

            SetNumericUpDownControlValue(numericUpDown_RAdvancedRLowAshColorCastCompensation2, _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation2);
            SetNumericUpDownControlValue(numericUpDown_GAdvancedRLowAshColorCastCompensation2, _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation2);
            SetNumericUpDownControlValue(numericUpDown_BAdvancedRLowAshColorCastCompensation2, _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation2);

            SetNumericUpDownControlValue(numericUpDown_RDislodgeBadPointsGrade, _extendProperty.RedProperty.DislodgeBadPointsGrade);
            SetNumericUpDownControlValue(numericUpDown_GDislodgeBadPointsGrade, _extendProperty.GreenProperty.DislodgeBadPointsGrade);
            SetNumericUpDownControlValue(numericUpDown_BDislodgeBadPointsGrade, _extendProperty.BlueProperty.DislodgeBadPointsGrade);

            // A changed value here runs `checkBox_SetConfig_CheckedChanged`, which sends the
            // enable registers to the hardware.
            checkBox_SetConfig.Checked = _extendProperty.FailureLEDElimination;
            // The cross-elimination button is usable only while the feature is enabled.
            crystalButton_SetConfig.Enabled = _extendProperty.FailureLEDElimination;

            SetCurrentGain1();

            // The value must lie within the designer's 1..32, because `NumericUpDown.Value` throws
            // `ArgumentOutOfRangeException` outside `Minimum`..`Maximum`.
            numericUpDown_WaiteTime.Value=_extendProperty.WaiteTime;
        }

        #endregion


        #region Function Code

        /// <summary>
        /// 更新寄存器数据
        /// </summary>
        private void ResetScanBdPropData()
        {
            // Fields taken from outside the chip property are stamped onto the working object
            // before it is copied or turned into bytes.
            if (_scanBdProp == null || _extendProperty == null)
            { return; }

            _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            // The module's scan type enum is stored as a byte scan count.
            _extendProperty.ScanCount = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.CompsentionTime = _compsentionTime;
            _extendProperty.GradientTransitionOptimizationTime = _gradientTransitionOptimizationTime;
            _extendProperty.P = _p;
            _extendProperty.M = _m;
            _extendProperty.N = _n;
            _extendProperty.Div = _div;
            _extendProperty.LineScanMode = _lineScanMode;
        }


        /// <summary>
        /// 界面根细语言文本
        /// </summary>
        private void Translate()
        {
            // Each key falls back to the current Chinese text when the language table lacks it.
            _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
            _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
            _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
            _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
        }

        /// <summary>
        /// 初始化寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the grid width, minus row headers and a 10-pixel margin, into four equal
            // columns. For example, a 640-pixel grid with a 40-pixel row header gives
            // (640-40-10)/4 = 147 pixels per column.
            int com4 = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth - 10) / 4;

            // Columns and rows are rebuilt from scratch so that a repeated load does not duplicate
            // them.
            dataGridView_RegistorList.Columns.Clear();

            DataGridViewTextBoxColumn clom = new DataGridViewTextBoxColumn();
            clom.Name = "RegistorIndex";
            clom.HeaderText = _strRegistor[0];
            clom.DataPropertyName = "RegistorIndex";
            clom.ReadOnly = true;
            clom.Width = com4;
            clom.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(clom);

            clom = new DataGridViewTextBoxColumn();
            clom.Name = "RedChipRegistor";
            clom.HeaderText = "1";
            clom.DataPropertyName = "RedChipRegistor";
            clom.ReadOnly = true;
            clom.Width = com4;
            clom.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(clom);

            clom = new DataGridViewTextBoxColumn();
            clom.Name = "GreenChipRegistor";
            clom.HeaderText = "2";
            clom.DataPropertyName = "GreenChipRegistor";
            clom.ReadOnly = true;
            clom.Width = com4;
            clom.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(clom);

            clom = new DataGridViewTextBoxColumn();
            clom.Name = "BlueChipRegistor";
            clom.HeaderText = "3";
            clom.DataPropertyName = "BlueChipRegistor";
            clom.ReadOnly = true;
            clom.Width = com4;
            clom.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(clom);

            dataGridView_RegistorList.Rows.Clear();

            //Global
            int index = 0;
            // Label counters start at 1 for each group.
            int globalRegisterCount = 1;
            int redRegisterCount = 1;
            int greenRegisterCount = 1;
            int blueRegisterCount = 1;
            // One row per group of four global words, showing only the first three. Row height is
            // a fifteenth of the grid height minus 1, so a 520-pixel grid gives 520/15 - 1 = 33
            // pixels and fifteen rows fit.
            for (int i = 0; i < _extendProperty.GlobalRegisterArray.Length; i = i + 4)
            {
                var dataRow = new DataGridViewRow();
                dataRow.Height = dataGridView_RegistorList.Height / 15 - 1;
                
             

                index = dataGridView_RegistorList.Rows.Add(dataRow);
                dataGridView_RegistorList.Rows[index].Cells[0].Value = "Global" + (globalRegisterCount++).ToString();
                // After "Global4" is labelled the counter reaches 5 and is bumped to 6. Six global
                // rows are therefore labelled Global1, Global2, Global3, Global4, Global6 and
                // Global7.
                if (globalRegisterCount == 5)
                { globalRegisterCount++; }
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.GlobalRegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.GlobalRegisterArray[i + 1].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.GlobalRegisterArray[i + 2].ToString("X4");

                // Only the value cells are editable; the register name cell stays read-only.
                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;

            }

            //Red
            for (int i = 0; i < _extendProperty.REG_LENGTH; i = i + 4)
            {
                var dataRow = new DataGridViewRow();
                dataRow.Height = dataGridView_RegistorList.Height / 15 - 1;

                index = dataGridView_RegistorList.Rows.Add(dataRow);
                dataGridView_RegistorList.Rows[index].Cells[0].Value = "R" + (redRegisterCount++).ToString();
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.RedProperty.RegisterArray[i + 1].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.RedProperty.RegisterArray[i + 2].ToString("X4");

                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
            }

            //Green
            for (int i = 0; i < _extendProperty.REG_LENGTH; i = i + 4)
            {
                var dataRow = new DataGridViewRow();
                dataRow.Height = dataGridView_RegistorList.Height / 15 - 1;

                index = dataGridView_RegistorList.Rows.Add(dataRow);
                dataGridView_RegistorList.Rows[index].Cells[0].Value = "G" + (greenRegisterCount++).ToString();
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i + 1].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.GreenProperty.RegisterArray[i + 2].ToString("X4");

                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
            }

            //Blue
            for (int i = 0; i < _extendProperty.REG_LENGTH; i = i + 4)
            {
                var dataRow = new DataGridViewRow();
                dataRow.Height = dataGridView_RegistorList.Height / 15 - 1;

                index = dataGridView_RegistorList.Rows.Add(dataRow);
                dataGridView_RegistorList.Rows[index].Cells[0].Value = "B" + (blueRegisterCount++).ToString();
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.BlueProperty.RegisterArray[i + 1].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i + 2].ToString("X4");

                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 坏点设置 
        /// </summary>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            // One chained assignment sets the feature flag, the button state, the prompt label and
            // the scan board's `IsStarSwipPoint` to the check box state. Reading `ScanBdProp` also
            // copies the working object first.
            label_Prompt.Visible = ScanBdProp.IsStarSwipPoint = crystalButton_SetConfig.Enabled
                = _extendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;

            //设置坏点参数
            SetBadPointEnToHW(checkBox_SetConfig.Checked);

            //用非坏点的寄存器发送坏点寄存器
            byte[] enableBytes = _extendProperty.GetBPRegBytes(_extendProperty.GLOBAL);
            SendRegDataToHW(0x1B000008, enableBytes, "SetBPEnableReg");
        }

        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // Disabled until the tagged reply chain in `CompleteRequestDealing` ends, in success
            // or failure, so a second run cannot start midway.
            crystalButton_SetConfig.Enabled = false;
            if (checkBox_SetConfig.Checked)
            {
                // The first pass uses configuration 0 and writes red, then green and blue through
                // the reply chain; the second pass uses configuration 1.
                _extendProperty.ConfigBPRegValue(0);
                byte[] bpBytes = _extendProperty.GetBPRegBytes(_extendProperty.R);
                SendRegDataToHW(0x1B000030, bpBytes, "SetDataForBPR");
            }
        }

        /// <summary>
        /// 接收返回包处理
        /// </summary>
        /// <param name="sender">发送对象类</param>
        /// <param name="e">返回包数据信息</param>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Replies may arrive off the UI thread. The method re-invokes itself on the UI thread
            // before touching controls.
            if (InvokeRequired == false)
            {
                string strMessage = string.Empty;

                // A reply counts as success only when the ack code, the communication result and
                // the package result all agree. Any failure ends the chain in the else branch
                // below.
                if (e.Request.AckCode == ACK_CODE_OK && e.Request.CommResult == CommResults.SUCCESS &&
                    e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetBPEnableReg")
                    {
                        //设置坏点后，清除掉
                        if (checkBox_SetConfig.Checked == false)
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out strMessage))
                                strMessage = "取消去除坏点功能成功！";
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }
                    }
                    else if (e.Request.Tag == "SetDataForBPR")
                    {
                        // Each successful tag starts the next write. The order runs red, green and
                        // blue at one address set, then, after configuration 1, red, green and
                        // blue at another set. A one-byte command follows, then a delay, then red,
                        // green and blue again. The "RemovePointResetCmd" reply finishes the
                        // sequence.
                        byte[] gBpBytes = _extendProperty.GetBPRegBytes(_extendProperty.G);
                        SendRegDataToHW(0x1B000048, gBpBytes, "SetDataForBPG");
                    }
                    else if (e.Request.Tag == "SetDataForBPG")
                    {
                        byte[] bBpBytes = _extendProperty.GetBPRegBytes(_extendProperty.B);
                        SendRegDataToHW(0x1B000060, bBpBytes, "SetDataForBPB");
                    }
                    else if (e.Request.Tag == "SetDataForBPB")
                    {
                        _extendProperty.ConfigBPRegValue(1);
                        byte[] rBpBytes = _extendProperty.GetBPRegBytes(_extendProperty.R);
                        SendRegDataToHW(0x02000071, rBpBytes, "SetDataTo0271");
                    }
                    else if (e.Request.Tag == "SetDataTo0271")
                    {
                        byte[] gBpBytes = _extendProperty.GetBPRegBytes(_extendProperty.G);
                        SendRegDataToHW(0x020000F5, gBpBytes, "SetDataTo02f5");
                    }
                    else if (e.Request.Tag == "SetDataTo02f5")
                    {
                        byte[] bBpBytes = _extendProperty.GetBPRegBytes(_extendProperty.B);
                        SendRegDataToHW(0x020000EA, bBpBytes, "SetDataTo02ea");
                    }
                    else if (e.Request.Tag == "SetDataTo02ea")
                    {
                        //发送02ea的指令
                        SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "SetDataTo02ea1");
                    }
                    else if (e.Request.Tag == "SetDataTo02ea1")
                    {
                        // Pauses before the final red, green and blue writes; the arguments are
                        // passed to `CustomTransform.Delay` as given.
                        CustomTransform.Delay(30, 3);
                        byte[] rBpBytes = _extendProperty.GetBPRegBytes(_extendProperty.R);
                        SendRegDataToHW(0x1B000030, rBpBytes, "SetDataForBPR1");
                    }
                    else if (e.Request.Tag == "SetDataForBPR1")
                    {
                        byte[] gBpBytes = _extendProperty.GetBPRegBytes(_extendProperty.G);
                        SendRegDataToHW(0x1B000048, gBpBytes, "SetDataForBPG1");
                    }
                    else if (e.Request.Tag == "SetDataForBPG1")
                    {
                        byte[] bBpBytes = _extendProperty.GetBPRegBytes(_extendProperty.B);
                        SendRegDataToHW(0x1B000060, bBpBytes, "RemovePointResetCmd");
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strMessage))
                            strMessage = "去除成功！";
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);

                        // The button is usable again only once the whole chain has succeeded.
                        crystalButton_SetConfig.Enabled = true;
                    }
                    else if (e.Request.Tag == "SendExtendData")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strMessage))
                            strMessage = "发送成功！";
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strMessage))
                        strMessage = "发送失败！";
                    // Any failed reply, including the untagged writes from the reset button, shows
                    // this error. It also re-enables the cross-elimination button so a broken
                    // chain can be retried.
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    crystalButton_SetConfig.Enabled = true;
                }
            }
            else
            {
                // `Invoke` runs the handler synchronously on the UI thread, where `InvokeRequired`
                // is false and the branch above runs.
                CompletePackageRequestEventHandler tmpEvent = this.CompleteRequestDealing;

                this.Invoke(tmpEvent, sender, e);
            }
        }

        /// <summary>
        /// 发送芯片特有属性
        /// </summary>
        private void SendExtendData()
        {
            if (_extendProperty == null)
            { return; }

            // Saves the active view first, so the sent bytes match the screen.
            SaveDataParam();

            byte[] specialbytes = _extendProperty.GetSpecialGroupBytes();
            // A null byte array sends nothing and shows no message.
            if (specialbytes != null)
            { SendRegDataToHW(0x1B000000, specialbytes, "SendExtendData"); }
        }

        #endregion

        private void crystalButton_ICPIN_Click(object sender, EventArgs e)
        {
            // The dialog works from the working object. Only on OK are its PIN register words
            // copied back element by element from index 0, so the destination array must be at
            // least as long as the dialog's array.
            Form_ICScanPIN frmPIN = new Form_ICScanPIN(_extendProperty);
            frmPIN.Owner = ParentForm;
            frmPIN.StartPosition = FormStartPosition.CenterParent;
            frmPIN.UpdateLanguage(LanguageFileName, "");
            if (frmPIN.ShowDialog() == DialogResult.OK)
            {
                frmPIN.ExtendProperty.PINRegisterArray.CopyTo(_extendProperty.PINRegisterArray, 0);
            }
            // Disposed explicitly because a form shown with `ShowDialog` is not disposed when it
            // closes.
            frmPIN.Dispose();
        }

        private void crystalButton_ICOrder_Click(object sender, EventArgs e)
        {
            // Same pattern as the PIN dialog, but for the order register words.
            Form_ICScanOrder frmOrder = new Form_ICScanOrder(_extendProperty);
            frmOrder.Owner = ParentForm;
            frmOrder.StartPosition = FormStartPosition.CenterParent;
            frmOrder.UpdateLanguage(LanguageFileName, "");
            if (frmOrder.ShowDialog() == DialogResult.OK)
            {
                frmOrder.ExtendProperty.OrderRegisterArray.CopyTo(_extendProperty.OrderRegisterArray, 0);
            }
            frmOrder.Dispose();
        }

        /// <summary>
        /// Sends a fixed series of untagged writes after confirmation. Their replies end up in
        /// `CompleteRequestDealing`, which reports only failures for these.
        /// </summary>
        private void crystalButton_Rester_Click(object sender, EventArgs e)
        {
            string strMessage = GetLangControlText(LanguageTable, "IsReStart", "是否进行复位?");
            var msg = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMessage, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (msg == DialogResult.OK)
            {
                //发送复位命令
                SendRegDataToHW(0x020001A9, new byte[] { 0x05}, "");
                //发送延时结束命令
                SendRegDataToHW(0x0200008D, new byte[] { (byte)(numericUpDown_WaiteTime.Value-1) }, "");
                 //发送切换到IC-Reg沟通命令
                 SendRegDataToHW(0x02000091, new byte[] { 0x02 }, "");
                //发送重启命令1
                SendRegDataToHW(0x02000071, GetMyGroupBytesOr(0x80), "");
                //发送重启命令1
                SendRegDataToHW(0x020000F5, GetMyGroupBytesAnd(0x7F), "");
                Thread.Sleep(3);
                //发送重启命令2切换回来
                SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "");
                // These sleeps block the UI thread for about 1.5 seconds in total. The bad-point
                // enable state is resent after the pause.
                System.Threading.Thread.Sleep(500);
                SetBadPointEnToHW(checkBox_SetConfig.Checked);
                System.Threading.Thread.Sleep(1000);
                //将芯片切换会普通模式
                SendRegDataToHW(0x02000091, new byte[] {0x00}, "");
               

            }
        }

        /// <summary>
        /// Packs global words 4, 5 and 6 low byte first into six bytes and ORs `value` into the
        /// last byte. For example, word 6 = 0x1234 with `value` 0x80 gives data[4] = 0x34 and
        /// data[5] = 0x12 | 0x80 = 0x92.
        /// </summary>
        private byte[] GetMyGroupBytesOr(byte value)
        {
            byte[] data = new byte[6];
            data[0] = (byte)_extendProperty.GlobalRegisterArray[4];
            data[1] = (byte)(_extendProperty.GlobalRegisterArray[4] >> 8);
            data[2] = (byte)_extendProperty.GlobalRegisterArray[5];
            data[3] = (byte)(_extendProperty.GlobalRegisterArray[5] >> 8);
            data[4] = (byte)_extendProperty.GlobalRegisterArray[6];
            data[5] = (byte)((_extendProperty.GlobalRegisterArray[6] >> 8) | value);
            return data;
        }
        /// <summary>
        /// Same packing as `GetMyGroupBytesOr`, but ANDs `value` into the last byte. With 0x7F, a
        /// high byte of 0x92 becomes 0x12, clearing only bit 7.
        /// </summary>
        private byte[] GetMyGroupBytesAnd(byte value)
        {
            byte[] data = new byte[6];
            data[0] = (byte)_extendProperty.GlobalRegisterArray[4];
            data[1] = (byte)(_extendProperty.GlobalRegisterArray[4] >> 8);
            data[2] = (byte)_extendProperty.GlobalRegisterArray[5];
            data[3] = (byte)(_extendProperty.GlobalRegisterArray[5] >> 8);
            data[4] = (byte)_extendProperty.GlobalRegisterArray[6];
            data[5] = (byte)((_extendProperty.GlobalRegisterArray[6] >> 8) & value);
            return data;
        }

        #region Designer

        /// <summary>
        /// Holds designer components for disposal. No control added in `InitializeComponent` uses
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls of the normal view. Their ranges, set in `InitializeComponent`, bound the byte
        /// casts in `GetNormalFromUI`.
        /// </summary>
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.Label label_UnderEliminateGhosting;
        private System.Windows.Forms.Label label_grade2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation1;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshColorCastCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshColorCastCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshColorCastCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_GUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_BUnderEliminateGhost;
        private System.Windows.Forms.Panel panel_Expert;
        /// <summary>
        /// Expert grid. `InitRegistorList` rebuilds its columns and rows at load, and `CellEndEdit`
        /// validates each edited cell.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        /// <summary>
        /// Shared gain editor. It needs its step table from `InitialGain` before any step index is
        /// set.
        /// </summary>
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private System.Windows.Forms.Label label_DarkBlockCompensationThree;
        private System.Windows.Forms.Label label_DarkBlockCompensationTwo;
        private System.Windows.Forms.Label label_DarkBlockCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTextGhostElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTextGhostElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTextGhostElimination;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.NumericUpDown numericUpDown_BFirstSweepBiasElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCrossCouplingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCrossCouplingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GFirstSweepBiasElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_RFirstSweepBiasElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCrossCouplingOptimization;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private System.Windows.Forms.Label label_chainRed;
        private System.Windows.Forms.Label label_SwapErrorPoint;
        private System.Windows.Forms.NumericUpDown numericUpDown_RDislodgeBadPointsGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GDislodgeBadPointsGrade;
        private System.Windows.Forms.Label label_chainGreen;
        private System.Windows.Forms.NumericUpDown numericUpDown_BDislodgeBadPointsGrade;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label_chainBue;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueFirstSweepDimFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenFirstSweepDimFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_redFirstSweepDimFirst;
        private System.Windows.Forms.Label label_FirstSweepDimElimination;
        private System.Windows.Forms.Label label_grade1;
        private System.Windows.Forms.CheckBox checkBox_BGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.CheckBox checkBox_GGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.CheckBox checkBox_RGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.Label label_GrayHorizontalStripesEliminateLow;
        private Nova.Control.CrystalButton crystalButton_ICOrder;
        private Nova.Control.CrystalButton crystalButton_ICPIN;
        private Nova.Control.CrystalButton crystalButton_Rester;
        private System.Windows.Forms.Label label_WaiteTime;
        /// <summary>
        /// Reset wait control, limited to 1..32. It is read directly by
        /// `crystalButton_Rester_Click` and stored as `WaiteTime`.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_WaiteTime;

        /// <summary>
        /// Disposes the component container only when called from `Dispose` rather than from a
        /// finalizer, then lets the base class release the controls.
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
        /// Creates every control and sets its limits: most numeric controls allow 0..31, low-ash
        /// compensation allows 0..63, cross-elimination grades allow 0..7, and the wait time allows
        /// 1..32. It also wires the event handlers this class relies on, including load, cell edit
        /// and the mode button's click and text change.
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.label_WaiteTime = new System.Windows.Forms.Label();
            this.numericUpDown_WaiteTime = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            this.checkBox_GGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            this.checkBox_RGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            this.label_GrayHorizontalStripesEliminateLow = new System.Windows.Forms.Label();
            this.numericUpDown_blueFirstSweepDimFirst = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshColorCastCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_RLowAshColorCastCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_grade2 = new System.Windows.Forms.Label();
            this.numericUpDown_greenFirstSweepDimFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshColorCastCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redFirstSweepDimFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshColorCastCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_AdvancedLowAshColorCastCompensation2 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label_FirstSweepDimElimination = new System.Windows.Forms.Label();
            this.label_grade1 = new System.Windows.Forms.Label();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.label_chainRed = new System.Windows.Forms.Label();
            this.label_SwapErrorPoint = new System.Windows.Forms.Label();
            this.numericUpDown_RDislodgeBadPointsGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GDislodgeBadPointsGrade = new System.Windows.Forms.NumericUpDown();
            this.label_chainGreen = new System.Windows.Forms.Label();
            this.numericUpDown_BDislodgeBadPointsGrade = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.label_chainBue = new System.Windows.Forms.Label();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.label_AdvancedLowAshColorCastCompensation1 = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensationThree = new System.Windows.Forms.Label();
            this.label_UnderEliminateGhosting = new System.Windows.Forms.Label();
            this.numericUpDown_RUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            this.label_DarkBlockCompensationTwo = new System.Windows.Forms.Label();
            this.numericUpDown_BUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            this.label_DarkBlockCompensationOne = new System.Windows.Forms.Label();
            this.numericUpDown_RTextGhostElimination = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.numericUpDown_GTextGhostElimination = new System.Windows.Forms.NumericUpDown();
            this.label28 = new System.Windows.Forms.Label();
            this.numericUpDown_BTextGhostElimination = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2 = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            this.label30 = new System.Windows.Forms.Label();
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            this.label35 = new System.Windows.Forms.Label();
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BFirstSweepBiasElimination = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCrossCouplingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCrossCouplingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GFirstSweepBiasElimination = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RFirstSweepBiasElimination = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCrossCouplingOptimization = new System.Windows.Forms.NumericUpDown();
            this.uC_ChipCurrentGain1 = new UC_ChipCurrentGain();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.crystalButton_ICOrder = new Nova.Control.CrystalButton();
            this.crystalButton_ICPIN = new Nova.Control.CrystalButton();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Rester = new Nova.Control.CrystalButton();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WaiteTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueFirstSweepDimFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenFirstSweepDimFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redFirstSweepDimFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensation)).BeginInit();
            this.groupBox_SerCong.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDislodgeBadPointsGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDislodgeBadPointsGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDislodgeBadPointsGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTextGhostElimination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTextGhostElimination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTextGhostElimination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvancedRLowAshColorCastCompensation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvancedRLowAshColorCastCompensation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvancedRLowAshColorCastCompensation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvancedRLowAshColorCastCompensation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstSweepBiasElimination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvancedRLowAshColorCastCompensation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCrossCouplingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvancedRLowAshColorCastCompensation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCrossCouplingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstSweepBiasElimination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstSweepBiasElimination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCrossCouplingOptimization)).BeginInit();
            this.panel_Expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.label_WaiteTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_WaiteTime);
            this.panel_Normal.Controls.Add(this.checkBox_BGrayHorizontalStripesEliminateLow);
            this.panel_Normal.Controls.Add(this.checkBox_GGrayHorizontalStripesEliminateLow);
            this.panel_Normal.Controls.Add(this.checkBox_RGrayHorizontalStripesEliminateLow);
            this.panel_Normal.Controls.Add(this.label_GrayHorizontalStripesEliminateLow);
            this.panel_Normal.Controls.Add(this.numericUpDown_blueFirstSweepDimFirst);
            this.panel_Normal.Controls.Add(this.label_LowAshColorCastCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowAshColorCastCompensation);
            this.panel_Normal.Controls.Add(this.label_grade2);
            this.panel_Normal.Controls.Add(this.numericUpDown_greenFirstSweepDimFirst);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowAshColorCastCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_redFirstSweepDimFirst);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowAshColorCastCompensation);
            this.panel_Normal.Controls.Add(this.label_AdvancedLowAshColorCastCompensation2);
            this.panel_Normal.Controls.Add(this.label21);
            this.panel_Normal.Controls.Add(this.label_FirstSweepDimElimination);
            this.panel_Normal.Controls.Add(this.label_grade1);
            this.panel_Normal.Controls.Add(this.groupBox_SerCong);
            this.panel_Normal.Controls.Add(this.label_AdvancedLowAshColorCastCompensation1);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensationThree);
            this.panel_Normal.Controls.Add(this.label_UnderEliminateGhosting);
            this.panel_Normal.Controls.Add(this.numericUpDown_RUnderEliminateGhost);
            this.panel_Normal.Controls.Add(this.numericUpDown_GUnderEliminateGhost);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_BUnderEliminateGhost);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_RTextGhostElimination);
            this.panel_Normal.Controls.Add(this.label26);
            this.panel_Normal.Controls.Add(this.numericUpDown_GTextGhostElimination);
            this.panel_Normal.Controls.Add(this.label28);
            this.panel_Normal.Controls.Add(this.numericUpDown_BTextGhostElimination);
            this.panel_Normal.Controls.Add(this.numericUpDown_BAdvancedRLowAshColorCastCompensation2);
            this.panel_Normal.Controls.Add(this.label25);
            this.panel_Normal.Controls.Add(this.numericUpDown_BAdvancedRLowAshColorCastCompensation1);
            this.panel_Normal.Controls.Add(this.label30);
            this.panel_Normal.Controls.Add(this.numericUpDown_GAdvancedRLowAshColorCastCompensation1);
            this.panel_Normal.Controls.Add(this.label35);
            this.panel_Normal.Controls.Add(this.numericUpDown_GAdvancedRLowAshColorCastCompensation2);
            this.panel_Normal.Controls.Add(this.numericUpDown_BFirstSweepBiasElimination);
            this.panel_Normal.Controls.Add(this.numericUpDown_RAdvancedRLowAshColorCastCompensation2);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCrossCouplingOptimization);
            this.panel_Normal.Controls.Add(this.numericUpDown_RAdvancedRLowAshColorCastCompensation1);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCrossCouplingOptimization);
            this.panel_Normal.Controls.Add(this.numericUpDown_GFirstSweepBiasElimination);
            this.panel_Normal.Controls.Add(this.numericUpDown_RFirstSweepBiasElimination);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCrossCouplingOptimization);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Location = new System.Drawing.Point(7, 8);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(656, 624);
            this.panel_Normal.TabIndex = 0;
            // 
            // label_WaiteTime
            // 
            this.label_WaiteTime.AutoEllipsis = true;
            this.label_WaiteTime.Location = new System.Drawing.Point(16, 332);
            this.label_WaiteTime.Name = "label_WaiteTime";
            this.label_WaiteTime.Size = new System.Drawing.Size(139, 23);
            this.label_WaiteTime.TabIndex = 243;
            this.label_WaiteTime.Text = "复位等待：";
            this.label_WaiteTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_WaiteTime
            // 
            this.numericUpDown_WaiteTime.Location = new System.Drawing.Point(182, 334);
            this.numericUpDown_WaiteTime.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_WaiteTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_WaiteTime.Name = "numericUpDown_WaiteTime";
            this.numericUpDown_WaiteTime.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_WaiteTime.TabIndex = 244;
            this.numericUpDown_WaiteTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_BGrayHorizontalStripesEliminateLow
            // 
            this.checkBox_BGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_BGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(445, 295);
            this.checkBox_BGrayHorizontalStripesEliminateLow.Name = "checkBox_BGrayHorizontalStripesEliminateLow";
            this.checkBox_BGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(78, 23);
            this.checkBox_BGrayHorizontalStripesEliminateLow.TabIndex = 240;
            this.checkBox_BGrayHorizontalStripesEliminateLow.Text = "开启";
            this.checkBox_BGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            // 
            // checkBox_GGrayHorizontalStripesEliminateLow
            // 
            this.checkBox_GGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_GGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(317, 295);
            this.checkBox_GGrayHorizontalStripesEliminateLow.Name = "checkBox_GGrayHorizontalStripesEliminateLow";
            this.checkBox_GGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(80, 23);
            this.checkBox_GGrayHorizontalStripesEliminateLow.TabIndex = 241;
            this.checkBox_GGrayHorizontalStripesEliminateLow.Text = "开启";
            this.checkBox_GGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            // 
            // checkBox_RGrayHorizontalStripesEliminateLow
            // 
            this.checkBox_RGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_RGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(182, 295);
            this.checkBox_RGrayHorizontalStripesEliminateLow.Name = "checkBox_RGrayHorizontalStripesEliminateLow";
            this.checkBox_RGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(79, 23);
            this.checkBox_RGrayHorizontalStripesEliminateLow.TabIndex = 242;
            this.checkBox_RGrayHorizontalStripesEliminateLow.Text = "开启";
            this.checkBox_RGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            // 
            // label_GrayHorizontalStripesEliminateLow
            // 
            this.label_GrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.label_GrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(16, 295);
            this.label_GrayHorizontalStripesEliminateLow.Name = "label_GrayHorizontalStripesEliminateLow";
            this.label_GrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(139, 23);
            this.label_GrayHorizontalStripesEliminateLow.TabIndex = 239;
            this.label_GrayHorizontalStripesEliminateLow.Text = "低灰横条纹消除开关：";
            this.label_GrayHorizontalStripesEliminateLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_blueFirstSweepDimFirst
            // 
            this.numericUpDown_blueFirstSweepDimFirst.Location = new System.Drawing.Point(445, 134);
            this.numericUpDown_blueFirstSweepDimFirst.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_blueFirstSweepDimFirst.Name = "numericUpDown_blueFirstSweepDimFirst";
            this.numericUpDown_blueFirstSweepDimFirst.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_blueFirstSweepDimFirst.TabIndex = 236;
            // 
            // label_LowAshColorCastCompensation
            // 
            this.label_LowAshColorCastCompensation.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation.Location = new System.Drawing.Point(16, 261);
            this.label_LowAshColorCastCompensation.Name = "label_LowAshColorCastCompensation";
            this.label_LowAshColorCastCompensation.Size = new System.Drawing.Size(139, 23);
            this.label_LowAshColorCastCompensation.TabIndex = 196;
            this.label_LowAshColorCastCompensation.Text = "低灰偏色补偿：";
            this.label_LowAshColorCastCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RLowAshColorCastCompensation
            // 
            this.numericUpDown_RLowAshColorCastCompensation.Location = new System.Drawing.Point(182, 262);
            this.numericUpDown_RLowAshColorCastCompensation.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_RLowAshColorCastCompensation.Name = "numericUpDown_RLowAshColorCastCompensation";
            this.numericUpDown_RLowAshColorCastCompensation.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RLowAshColorCastCompensation.TabIndex = 202;
            // 
            // label_grade2
            // 
            this.label_grade2.AutoEllipsis = true;
            this.label_grade2.Location = new System.Drawing.Point(530, 229);
            this.label_grade2.Name = "label_grade2";
            this.label_grade2.Size = new System.Drawing.Size(54, 23);
            this.label_grade2.TabIndex = 198;
            this.label_grade2.Text = "(0-31)";
            this.label_grade2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_greenFirstSweepDimFirst
            // 
            this.numericUpDown_greenFirstSweepDimFirst.Location = new System.Drawing.Point(318, 134);
            this.numericUpDown_greenFirstSweepDimFirst.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_greenFirstSweepDimFirst.Name = "numericUpDown_greenFirstSweepDimFirst";
            this.numericUpDown_greenFirstSweepDimFirst.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_greenFirstSweepDimFirst.TabIndex = 237;
            // 
            // numericUpDown_GLowAshColorCastCompensation
            // 
            this.numericUpDown_GLowAshColorCastCompensation.Location = new System.Drawing.Point(317, 262);
            this.numericUpDown_GLowAshColorCastCompensation.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_GLowAshColorCastCompensation.Name = "numericUpDown_GLowAshColorCastCompensation";
            this.numericUpDown_GLowAshColorCastCompensation.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GLowAshColorCastCompensation.TabIndex = 202;
            // 
            // numericUpDown_redFirstSweepDimFirst
            // 
            this.numericUpDown_redFirstSweepDimFirst.Location = new System.Drawing.Point(183, 134);
            this.numericUpDown_redFirstSweepDimFirst.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_redFirstSweepDimFirst.Name = "numericUpDown_redFirstSweepDimFirst";
            this.numericUpDown_redFirstSweepDimFirst.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_redFirstSweepDimFirst.TabIndex = 238;
            // 
            // numericUpDown_BLowAshColorCastCompensation
            // 
            this.numericUpDown_BLowAshColorCastCompensation.Location = new System.Drawing.Point(444, 262);
            this.numericUpDown_BLowAshColorCastCompensation.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_BLowAshColorCastCompensation.Name = "numericUpDown_BLowAshColorCastCompensation";
            this.numericUpDown_BLowAshColorCastCompensation.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BLowAshColorCastCompensation.TabIndex = 202;
            // 
            // label_AdvancedLowAshColorCastCompensation2
            // 
            this.label_AdvancedLowAshColorCastCompensation2.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation2.Location = new System.Drawing.Point(15, 197);
            this.label_AdvancedLowAshColorCastCompensation2.Name = "label_AdvancedLowAshColorCastCompensation2";
            this.label_AdvancedLowAshColorCastCompensation2.Size = new System.Drawing.Size(139, 23);
            this.label_AdvancedLowAshColorCastCompensation2.TabIndex = 197;
            this.label_AdvancedLowAshColorCastCompensation2.Text = "进阶低灰偏色补偿2：";
            this.label_AdvancedLowAshColorCastCompensation2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.AutoEllipsis = true;
            this.label21.Location = new System.Drawing.Point(535, 261);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 23);
            this.label21.TabIndex = 198;
            this.label21.Text = "(0-63)";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FirstSweepDimElimination
            // 
            this.label_FirstSweepDimElimination.AutoEllipsis = true;
            this.label_FirstSweepDimElimination.Location = new System.Drawing.Point(16, 133);
            this.label_FirstSweepDimElimination.Name = "label_FirstSweepDimElimination";
            this.label_FirstSweepDimElimination.Size = new System.Drawing.Size(139, 23);
            this.label_FirstSweepDimElimination.TabIndex = 234;
            this.label_FirstSweepDimElimination.Text = "第一扫偏暗消除：";
            this.label_FirstSweepDimElimination.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_grade1
            // 
            this.label_grade1.AutoEllipsis = true;
            this.label_grade1.Location = new System.Drawing.Point(532, 133);
            this.label_grade1.Name = "label_grade1";
            this.label_grade1.Size = new System.Drawing.Size(52, 23);
            this.label_grade1.TabIndex = 235;
            this.label_grade1.Text = "(0-31)";
            this.label_grade1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.label_chainRed);
            this.groupBox_SerCong.Controls.Add(this.label_SwapErrorPoint);
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_RDislodgeBadPointsGrade);
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_GDislodgeBadPointsGrade);
            this.groupBox_SerCong.Controls.Add(this.label_chainGreen);
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_BDislodgeBadPointsGrade);
            this.groupBox_SerCong.Controls.Add(this.label37);
            this.groupBox_SerCong.Controls.Add(this.label_chainBue);
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.label_Prompt);
            this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
            this.groupBox_SerCong.Location = new System.Drawing.Point(17, 512);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(604, 107);
            this.groupBox_SerCong.TabIndex = 228;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "十字架消除设置";
            // 
            // label_chainRed
            // 
            this.label_chainRed.AutoEllipsis = true;
            this.label_chainRed.Location = new System.Drawing.Point(227, 54);
            this.label_chainRed.Name = "label_chainRed";
            this.label_chainRed.Size = new System.Drawing.Size(91, 20);
            this.label_chainRed.TabIndex = 214;
            this.label_chainRed.Text = "红芯片";
            this.label_chainRed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_SwapErrorPoint
            // 
            this.label_SwapErrorPoint.AutoEllipsis = true;
            this.label_SwapErrorPoint.Location = new System.Drawing.Point(22, 76);
            this.label_SwapErrorPoint.Name = "label_SwapErrorPoint";
            this.label_SwapErrorPoint.Size = new System.Drawing.Size(162, 23);
            this.label_SwapErrorPoint.TabIndex = 209;
            this.label_SwapErrorPoint.Text = "十字架消除等级：";
            this.label_SwapErrorPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RDislodgeBadPointsGrade
            // 
            this.numericUpDown_RDislodgeBadPointsGrade.Location = new System.Drawing.Point(227, 77);
            this.numericUpDown_RDislodgeBadPointsGrade.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RDislodgeBadPointsGrade.Name = "numericUpDown_RDislodgeBadPointsGrade";
            this.numericUpDown_RDislodgeBadPointsGrade.Size = new System.Drawing.Size(91, 21);
            this.numericUpDown_RDislodgeBadPointsGrade.TabIndex = 211;
            this.numericUpDown_RDislodgeBadPointsGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GDislodgeBadPointsGrade
            // 
            this.numericUpDown_GDislodgeBadPointsGrade.Location = new System.Drawing.Point(346, 77);
            this.numericUpDown_GDislodgeBadPointsGrade.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GDislodgeBadPointsGrade.Name = "numericUpDown_GDislodgeBadPointsGrade";
            this.numericUpDown_GDislodgeBadPointsGrade.Size = new System.Drawing.Size(91, 21);
            this.numericUpDown_GDislodgeBadPointsGrade.TabIndex = 212;
            this.numericUpDown_GDislodgeBadPointsGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_chainGreen
            // 
            this.label_chainGreen.AutoEllipsis = true;
            this.label_chainGreen.Location = new System.Drawing.Point(346, 54);
            this.label_chainGreen.Name = "label_chainGreen";
            this.label_chainGreen.Size = new System.Drawing.Size(91, 20);
            this.label_chainGreen.TabIndex = 215;
            this.label_chainGreen.Text = "绿芯片";
            this.label_chainGreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_BDislodgeBadPointsGrade
            // 
            this.numericUpDown_BDislodgeBadPointsGrade.Location = new System.Drawing.Point(462, 77);
            this.numericUpDown_BDislodgeBadPointsGrade.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BDislodgeBadPointsGrade.Name = "numericUpDown_BDislodgeBadPointsGrade";
            this.numericUpDown_BDislodgeBadPointsGrade.Size = new System.Drawing.Size(91, 21);
            this.numericUpDown_BDislodgeBadPointsGrade.TabIndex = 213;
            this.numericUpDown_BDislodgeBadPointsGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label37
            // 
            this.label37.AutoEllipsis = true;
            this.label37.Location = new System.Drawing.Point(562, 76);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(36, 23);
            this.label37.TabIndex = 210;
            this.label37.Text = "(0-7)";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_chainBue
            // 
            this.label_chainBue.AutoEllipsis = true;
            this.label_chainBue.Location = new System.Drawing.Point(462, 54);
            this.label_chainBue.Name = "label_chainBue";
            this.label_chainBue.Size = new System.Drawing.Size(91, 20);
            this.label_chainBue.TabIndex = 216;
            this.label_chainBue.Text = "蓝芯片";
            this.label_chainBue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // crystalButton_SetConfig
            // 
            this.crystalButton_SetConfig.AutoEllipsis = true;
            this.crystalButton_SetConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetConfig.ButtonCornorRadius = 5;
            this.crystalButton_SetConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(227, 16);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "十字架消除";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(353, 20);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(245, 20);
            this.label_Prompt.TabIndex = 1;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Prompt.Visible = false;
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(24, 20);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(190, 20);
            this.checkBox_SetConfig.TabIndex = 0;
            this.checkBox_SetConfig.Text = "启用十字架消除";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.checkBox_SetConfig_CheckedChanged);
            // 
            // label_AdvancedLowAshColorCastCompensation1
            // 
            this.label_AdvancedLowAshColorCastCompensation1.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation1.Location = new System.Drawing.Point(14, 164);
            this.label_AdvancedLowAshColorCastCompensation1.Name = "label_AdvancedLowAshColorCastCompensation1";
            this.label_AdvancedLowAshColorCastCompensation1.Size = new System.Drawing.Size(139, 23);
            this.label_AdvancedLowAshColorCastCompensation1.TabIndex = 197;
            this.label_AdvancedLowAshColorCastCompensation1.Text = "进阶低灰偏色补偿1：";
            this.label_AdvancedLowAshColorCastCompensation1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DarkBlockCompensationThree
            // 
            this.label_DarkBlockCompensationThree.AutoEllipsis = true;
            this.label_DarkBlockCompensationThree.Location = new System.Drawing.Point(16, 101);
            this.label_DarkBlockCompensationThree.Name = "label_DarkBlockCompensationThree";
            this.label_DarkBlockCompensationThree.Size = new System.Drawing.Size(139, 23);
            this.label_DarkBlockCompensationThree.TabIndex = 214;
            this.label_DarkBlockCompensationThree.Text = "暗块补偿3：";
            this.label_DarkBlockCompensationThree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_UnderEliminateGhosting
            // 
            this.label_UnderEliminateGhosting.AutoEllipsis = true;
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(14, 229);
            this.label_UnderEliminateGhosting.Name = "label_UnderEliminateGhosting";
            this.label_UnderEliminateGhosting.Size = new System.Drawing.Size(139, 23);
            this.label_UnderEliminateGhosting.TabIndex = 196;
            this.label_UnderEliminateGhosting.Text = "下鬼影消除等级：";
            this.label_UnderEliminateGhosting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RUnderEliminateGhost
            // 
            this.numericUpDown_RUnderEliminateGhost.Location = new System.Drawing.Point(182, 230);
            this.numericUpDown_RUnderEliminateGhost.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RUnderEliminateGhost.Name = "numericUpDown_RUnderEliminateGhost";
            this.numericUpDown_RUnderEliminateGhost.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RUnderEliminateGhost.TabIndex = 202;
            this.numericUpDown_RUnderEliminateGhost.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GUnderEliminateGhost
            // 
            this.numericUpDown_GUnderEliminateGhost.Location = new System.Drawing.Point(317, 230);
            this.numericUpDown_GUnderEliminateGhost.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GUnderEliminateGhost.Name = "numericUpDown_GUnderEliminateGhost";
            this.numericUpDown_GUnderEliminateGhost.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GUnderEliminateGhost.TabIndex = 202;
            // 
            // label_DarkBlockCompensationTwo
            // 
            this.label_DarkBlockCompensationTwo.AutoEllipsis = true;
            this.label_DarkBlockCompensationTwo.Location = new System.Drawing.Point(15, 68);
            this.label_DarkBlockCompensationTwo.Name = "label_DarkBlockCompensationTwo";
            this.label_DarkBlockCompensationTwo.Size = new System.Drawing.Size(139, 23);
            this.label_DarkBlockCompensationTwo.TabIndex = 215;
            this.label_DarkBlockCompensationTwo.Text = "暗块补偿2：";
            this.label_DarkBlockCompensationTwo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BUnderEliminateGhost
            // 
            this.numericUpDown_BUnderEliminateGhost.Location = new System.Drawing.Point(444, 230);
            this.numericUpDown_BUnderEliminateGhost.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BUnderEliminateGhost.Name = "numericUpDown_BUnderEliminateGhost";
            this.numericUpDown_BUnderEliminateGhost.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BUnderEliminateGhost.TabIndex = 202;
            // 
            // label_DarkBlockCompensationOne
            // 
            this.label_DarkBlockCompensationOne.AutoEllipsis = true;
            this.label_DarkBlockCompensationOne.Location = new System.Drawing.Point(14, 37);
            this.label_DarkBlockCompensationOne.Name = "label_DarkBlockCompensationOne";
            this.label_DarkBlockCompensationOne.Size = new System.Drawing.Size(139, 23);
            this.label_DarkBlockCompensationOne.TabIndex = 213;
            this.label_DarkBlockCompensationOne.Text = "暗块补偿1：";
            this.label_DarkBlockCompensationOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RTextGhostElimination
            // 
            this.numericUpDown_RTextGhostElimination.Location = new System.Drawing.Point(182, 38);
            this.numericUpDown_RTextGhostElimination.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RTextGhostElimination.Name = "numericUpDown_RTextGhostElimination";
            this.numericUpDown_RTextGhostElimination.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RTextGhostElimination.TabIndex = 219;
            // 
            // label26
            // 
            this.label26.AutoEllipsis = true;
            this.label26.Location = new System.Drawing.Point(531, 164);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 23);
            this.label26.TabIndex = 198;
            this.label26.Text = "(0-31)";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GTextGhostElimination
            // 
            this.numericUpDown_GTextGhostElimination.Location = new System.Drawing.Point(317, 38);
            this.numericUpDown_GTextGhostElimination.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GTextGhostElimination.Name = "numericUpDown_GTextGhostElimination";
            this.numericUpDown_GTextGhostElimination.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GTextGhostElimination.TabIndex = 220;
            // 
            // label28
            // 
            this.label28.AutoEllipsis = true;
            this.label28.Location = new System.Drawing.Point(532, 197);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(52, 23);
            this.label28.TabIndex = 198;
            this.label28.Text = "(0-31)";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BTextGhostElimination
            // 
            this.numericUpDown_BTextGhostElimination.Location = new System.Drawing.Point(444, 38);
            this.numericUpDown_BTextGhostElimination.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BTextGhostElimination.Name = "numericUpDown_BTextGhostElimination";
            this.numericUpDown_BTextGhostElimination.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BTextGhostElimination.TabIndex = 221;
            // 
            // numericUpDown_BAdvancedRLowAshColorCastCompensation2
            // 
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Location = new System.Drawing.Point(444, 198);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Name = "numericUpDown_BAdvancedRLowAshColorCastCompensation2";
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.TabIndex = 202;
            // 
            // label25
            // 
            this.label25.AutoEllipsis = true;
            this.label25.Location = new System.Drawing.Point(532, 37);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(51, 23);
            this.label25.TabIndex = 216;
            this.label25.Text = "(0-31)";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BAdvancedRLowAshColorCastCompensation1
            // 
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Location = new System.Drawing.Point(444, 165);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Name = "numericUpDown_BAdvancedRLowAshColorCastCompensation1";
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.TabIndex = 202;
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label30
            // 
            this.label30.AutoEllipsis = true;
            this.label30.Location = new System.Drawing.Point(532, 68);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(51, 23);
            this.label30.TabIndex = 217;
            this.label30.Text = "(0-31)";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GAdvancedRLowAshColorCastCompensation1
            // 
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Location = new System.Drawing.Point(317, 165);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Name = "numericUpDown_GAdvancedRLowAshColorCastCompensation1";
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.TabIndex = 202;
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label35
            // 
            this.label35.AutoEllipsis = true;
            this.label35.Location = new System.Drawing.Point(532, 101);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(50, 23);
            this.label35.TabIndex = 218;
            this.label35.Text = "(0-31)";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GAdvancedRLowAshColorCastCompensation2
            // 
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Location = new System.Drawing.Point(317, 198);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Name = "numericUpDown_GAdvancedRLowAshColorCastCompensation2";
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.TabIndex = 202;
            // 
            // numericUpDown_BFirstSweepBiasElimination
            // 
            this.numericUpDown_BFirstSweepBiasElimination.Location = new System.Drawing.Point(444, 102);
            this.numericUpDown_BFirstSweepBiasElimination.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BFirstSweepBiasElimination.Name = "numericUpDown_BFirstSweepBiasElimination";
            this.numericUpDown_BFirstSweepBiasElimination.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BFirstSweepBiasElimination.TabIndex = 222;
            // 
            // numericUpDown_RAdvancedRLowAshColorCastCompensation2
            // 
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Location = new System.Drawing.Point(182, 198);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Name = "numericUpDown_RAdvancedRLowAshColorCastCompensation2";
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.TabIndex = 202;
            // 
            // numericUpDown_BCrossCouplingOptimization
            // 
            this.numericUpDown_BCrossCouplingOptimization.Location = new System.Drawing.Point(444, 69);
            this.numericUpDown_BCrossCouplingOptimization.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BCrossCouplingOptimization.Name = "numericUpDown_BCrossCouplingOptimization";
            this.numericUpDown_BCrossCouplingOptimization.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BCrossCouplingOptimization.TabIndex = 223;
            this.numericUpDown_BCrossCouplingOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RAdvancedRLowAshColorCastCompensation1
            // 
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Location = new System.Drawing.Point(182, 165);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Name = "numericUpDown_RAdvancedRLowAshColorCastCompensation1";
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.TabIndex = 202;
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GCrossCouplingOptimization
            // 
            this.numericUpDown_GCrossCouplingOptimization.Location = new System.Drawing.Point(317, 69);
            this.numericUpDown_GCrossCouplingOptimization.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GCrossCouplingOptimization.Name = "numericUpDown_GCrossCouplingOptimization";
            this.numericUpDown_GCrossCouplingOptimization.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GCrossCouplingOptimization.TabIndex = 224;
            this.numericUpDown_GCrossCouplingOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GFirstSweepBiasElimination
            // 
            this.numericUpDown_GFirstSweepBiasElimination.Location = new System.Drawing.Point(317, 102);
            this.numericUpDown_GFirstSweepBiasElimination.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GFirstSweepBiasElimination.Name = "numericUpDown_GFirstSweepBiasElimination";
            this.numericUpDown_GFirstSweepBiasElimination.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GFirstSweepBiasElimination.TabIndex = 225;
            // 
            // numericUpDown_RFirstSweepBiasElimination
            // 
            this.numericUpDown_RFirstSweepBiasElimination.Location = new System.Drawing.Point(182, 102);
            this.numericUpDown_RFirstSweepBiasElimination.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RFirstSweepBiasElimination.Name = "numericUpDown_RFirstSweepBiasElimination";
            this.numericUpDown_RFirstSweepBiasElimination.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RFirstSweepBiasElimination.TabIndex = 226;
            // 
            // numericUpDown_RCrossCouplingOptimization
            // 
            this.numericUpDown_RCrossCouplingOptimization.Location = new System.Drawing.Point(182, 69);
            this.numericUpDown_RCrossCouplingOptimization.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RCrossCouplingOptimization.Name = "numericUpDown_RCrossCouplingOptimization";
            this.numericUpDown_RCrossCouplingOptimization.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RCrossCouplingOptimization.TabIndex = 227;
            this.numericUpDown_RCrossCouplingOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(14, 358);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(621, 148);
            this.uC_ChipCurrentGain1.TabIndex = 212;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(182, 9);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(79, 20);
            this.label_redChip.TabIndex = 146;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(317, 9);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(79, 20);
            this.label_greenChip.TabIndex = 147;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(444, 9);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(79, 20);
            this.label_blueChip.TabIndex = 148;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 5;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(571, 643);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_Send.TabIndex = 98;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.AutoEllipsis = true;
            this.crystalButton_Advance.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Advance.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Advance.ButtonCornorRadius = 5;
            this.crystalButton_Advance.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Advance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Advance.IsButtonFoucs = false;
            this.crystalButton_Advance.Location = new System.Drawing.Point(23, 643);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_Advance.TabIndex = 97;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_Advance_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.AutoScroll = true;
            this.panel_Expert.Controls.Add(this.crystalButton_ICOrder);
            this.panel_Expert.Controls.Add(this.crystalButton_ICPIN);
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(679, 8);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(656, 624);
            this.panel_Expert.TabIndex = 184;
            // 
            // crystalButton_ICOrder
            // 
            this.crystalButton_ICOrder.AutoEllipsis = true;
            this.crystalButton_ICOrder.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ICOrder.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ICOrder.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ICOrder.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ICOrder.ButtonCornorRadius = 5;
            this.crystalButton_ICOrder.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ICOrder.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ICOrder.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ICOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ICOrder.IsButtonFoucs = false;
            this.crystalButton_ICOrder.Location = new System.Drawing.Point(539, 568);
            this.crystalButton_ICOrder.Name = "crystalButton_ICOrder";
            this.crystalButton_ICOrder.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_ICOrder.TabIndex = 215;
            this.crystalButton_ICOrder.Text = "IC Scan Order";
            this.crystalButton_ICOrder.Transparency = 50;
            this.crystalButton_ICOrder.UseVisualStyleBackColor = false;
            this.crystalButton_ICOrder.Click += new System.EventHandler(this.crystalButton_ICOrder_Click);
            // 
            // crystalButton_ICPIN
            // 
            this.crystalButton_ICPIN.AutoEllipsis = true;
            this.crystalButton_ICPIN.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ICPIN.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ICPIN.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ICPIN.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ICPIN.ButtonCornorRadius = 5;
            this.crystalButton_ICPIN.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ICPIN.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ICPIN.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ICPIN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ICPIN.IsButtonFoucs = false;
            this.crystalButton_ICPIN.Location = new System.Drawing.Point(412, 568);
            this.crystalButton_ICPIN.Name = "crystalButton_ICPIN";
            this.crystalButton_ICPIN.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_ICPIN.TabIndex = 214;
            this.crystalButton_ICPIN.Text = "IC Scan PIN";
            this.crystalButton_ICPIN.Transparency = 50;
            this.crystalButton_ICPIN.UseVisualStyleBackColor = false;
            this.crystalButton_ICPIN.Click += new System.EventHandler(this.crystalButton_ICPIN_Click);
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(640, 520);
            this.dataGridView_RegistorList.TabIndex = 2;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(431, 643);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 213;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_Rester
            // 
            this.crystalButton_Rester.AutoEllipsis = true;
            this.crystalButton_Rester.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Rester.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Rester.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Rester.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Rester.ButtonCornorRadius = 5;
            this.crystalButton_Rester.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Rester.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Rester.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Rester.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Rester.IsButtonFoucs = false;
            this.crystalButton_Rester.Location = new System.Drawing.Point(318, 643);
            this.crystalButton_Rester.Name = "crystalButton_Rester";
            this.crystalButton_Rester.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_Rester.TabIndex = 214;
            this.crystalButton_Rester.Text = "复位 ";
            this.crystalButton_Rester.Transparency = 50;
            this.crystalButton_Rester.UseVisualStyleBackColor = false;
            this.crystalButton_Rester.Click += new System.EventHandler(this.crystalButton_Rester_Click);
            // 
            // UC_MBI5864Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.crystalButton_Rester);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_MBI5864Extend";
            this.Size = new System.Drawing.Size(1348, 683);
            this.Load += new System.EventHandler(this.UC_MBI5864Extend_Load);
            this.panel_Normal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WaiteTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueFirstSweepDimFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenFirstSweepDimFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redFirstSweepDimFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensation)).EndInit();
            this.groupBox_SerCong.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDislodgeBadPointsGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDislodgeBadPointsGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDislodgeBadPointsGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTextGhostElimination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTextGhostElimination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTextGhostElimination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvancedRLowAshColorCastCompensation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvancedRLowAshColorCastCompensation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvancedRLowAshColorCastCompensation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvancedRLowAshColorCastCompensation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstSweepBiasElimination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvancedRLowAshColorCastCompensation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCrossCouplingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvancedRLowAshColorCastCompensation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCrossCouplingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstSweepBiasElimination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstSweepBiasElimination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCrossCouplingOptimization)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
