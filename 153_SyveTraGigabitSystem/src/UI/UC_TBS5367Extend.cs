using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.UiControlAdjustmentUtils;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase))]
    public partial class UC_TBS5367Extend : UC_ChipExtendBase
    {
        #region << 构 造 函 数 >>

        /// <summary>
        /// Exported through MEF as UC_ChipExtendBase, so the host finds this panel by the base
        /// type. ChipType is set after InitializeComponent, so the designer setup never sees a chip
        /// type other than TBS5367.
        /// </summary>
        public UC_TBS5367Extend()
        {
            InitializeComponent();
            this.ChipType = ChipType.Chip_TBS5367;
        }

        #endregion

        #region >> Var <<
        bool _isInitUI = false;

        /// <summary>
        /// True only while the advance button is toggling the mode. It is cleared right after
        /// UpDateModel returns.
        /// </summary>
        bool _isClick = false;

        /// <summary>
        /// The array order is the combo order. Index 0, 1 and 2 of comboBox_ScreenEnergySaving
        /// match entries 0, 1 and 2 here, so reordering this array changes which mode an index
        /// stands for.
        /// </summary>
        string[] _strBlackScreenEnergySaving = new string[] { "低功耗模式使能", "正常模式", "睡眠模式" };

        /// <summary>
        /// Starts at 1 and is replaced by the property's GrayDepth when a matching chip property is
        /// assigned.
        /// </summary>
        byte _grayDepth = 1;

        /// <summary>
        /// Starts at 1 and is replaced by the property's PartNumPerRef when a matching chip
        /// property is assigned.
        /// </summary>
        byte _partNumPerRef = 1;

        //芯片扩展属性
        ChipTBS5367RGBVExtendProperty _extendProperty = new ChipTBS5367RGBVExtendProperty();

        ScanBoardProperty _scanBdProp = new ScanBoardProperty();

        /// <summary>
        /// The scan board property holds the copy that is saved. _extendProperty is the working
        /// copy the controls are read from and written to.
        /// </summary>
        public override SyveTra.GigabitSystem.Common.ScanBoardProperty ScanBdProp
        {
            get
            {
                // Pushes the working copy into the scan board's chip property on every read, so a
                // caller sees what _extendProperty holds. Edits still sitting in the controls are
                // not included until SaveDataParam has read them.
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipTBS5367RGBVExtendProperty);  
                return _scanBdProp;
            }
            set
            {
                // When ChipPropey is not a ChipTBS5367RGBVExtendProperty, the cast gives null. The
                // working copy, _partNumPerRef and _grayDepth then keep their earlier values,
                // while _scanBdProp is still replaced below.
                ChipTBS5367RGBVExtendProperty chipEntendProp = value.ChipPropey as ChipTBS5367RGBVExtendProperty;

                if (chipEntendProp != null)
                {
                    // The panel edits a clone, so changes made here reach the caller's object only
                    // through the CopyTo calls in the getter and in SaveDataParam.
                    _extendProperty = (ChipTBS5367RGBVExtendProperty)chipEntendProp.Clone();
                    _partNumPerRef = _extendProperty.PartNumPerRef;
                    _grayDepth = _extendProperty.GrayDepth;
                }
                _scanBdProp = value;
            }
        }

        #endregion


        #region >> 界面控件事件 <<

        private void UC_TBS5367Extend_Load(object sender, EventArgs e)
        {
            this.Translate();
            // The combo lists and the current gain are filled before UpDateModel shows the stored
            // mode, so the mode view starts with its lists and gain already in place.
            this.InitialComboxItems();
            this.InitCurrentGain();
            this.UpDateModel(_extendProperty.IsAdvancedMode);

            // The expert panel is placed over the normal panel so both views share one spot.
            // Changing mode then only changes which panel is visible.
            this.panel_Expert.Location = this.panel_Normal.Location;
            // The width is fixed at 722 and the height is kept from the designer.
            this.Size = new System.Drawing.Size(722, this.Size.Height);

        }

        void InitialComboxItems()
        {
            // The lists are cleared first so a repeated load does not add a second set of entries.
            this.comboBox_OpenDetectionVoltageR.Items.Clear();
            this.comboBox_OpenDetectionVoltageG.Items.Clear();
            this.comboBox_OpenDetectionVoltageB.Items.Clear();

            this.comboBox_ShutdownDetectionVoltage.Items.Clear();

            // For open detection levels 0 to 7, the item index equals the level, so SelectedIndex
            // can be used directly as the value.
            for (int i = 0; i < 8; i++)
            {
                this.comboBox_OpenDetectionVoltageR.Items.Add(i.ToString());
                this.comboBox_OpenDetectionVoltageG.Items.Add(i.ToString());
                this.comboBox_OpenDetectionVoltageB.Items.Add(i.ToString());
            }

            // The shutdown detection level runs from 0 to 63, again with the index equal to the
            // level.
            for (int i = 0; i < 64; i++)
            {
                this.comboBox_ShutdownDetectionVoltage.Items.Add(i.ToString());
            }

            // The energy saving list is rebuilt from the array on each load.
            comboBox_ScreenEnergySaving.Items.Clear();
            comboBox_ScreenEnergySaving.Items.Add(this._strBlackScreenEnergySaving[0]);
            comboBox_ScreenEnergySaving.Items.Add(this._strBlackScreenEnergySaving[1]);
            comboBox_ScreenEnergySaving.Items.Add(this._strBlackScreenEnergySaving[2]);

            // The width is adjusted only after all three entries are added, so the drop-down fits
            // the longest of them.
            AutoAdjustingComboxLengthUtils.AdjustComboBoxDropDownListWidth(comboBox_ScreenEnergySaving);
        }

        void InitCurrentGain()
        {
            // The gain control gets this chip's step info before the red, green and blue gains are
            // loaded into it.
            uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public override void SaveDataParam()
        {
            // Only the view matching the current mode is read back. Values typed into the hidden
            // view are dropped, so switching modes and saving keeps only the visible set.
            if (_extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI(_extendProperty);
            }
            else
            {
                // In simple mode, the values come from the ordinary controls instead of the 40 raw
                // registers.
                GetDataFromOrdinary();
            }
            // ResetScanBdPropData runs before the copy, so the copy of the working property is the
            // last write to the scan board's chip property.
            ResetScanBdPropData();
            // If ChipPropey is not this chip's property type, the cast here gives null, as it does
            // in the getter.
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipTBS5367RGBVExtendProperty);   
        }

        #endregion

        #region >> 按钮响应，高级设置界面 <<



        /// <summary>
        /// 高级模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            _isClick = true;
            // The flag is flipped first so UpDateModel draws the mode the user just asked for.
            this._extendProperty.IsAdvancedMode = !this._extendProperty.IsAdvancedMode;
            this.UpDateModel(this._extendProperty.IsAdvancedMode);
            _isClick = false;
        }

        /// <summary>
        /// 恢复默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string info = GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值?");

            // Cancel or closing the box leaves both the working copy and the controls unchanged.
            DialogResult res = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Information);
            if (res == DialogResult.OK)
            {
                // Defaults are written into the working copy first, so the view refresh below
                // shows them. The scan board property picks them up only on the next read of
                // ScanBdProp or on SaveDataParam.
                this._extendProperty.SetChipRegisterDefaultValue();

                ResetScanBdPropData();

                // The mode after a reset follows which panel is on screen, not the flag held
                // before. This keeps IsAdvancedMode matched to the view that gets refreshed.
                if (this.panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI(_extendProperty);

                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }
                // The chained assignment sets all three to false. The checkbox is cleared, open
                // circuit protection is switched off in the property, and the open test button is
                // disabled. This is done whichever view was refreshed above.
                crystalButton_OpenTest.Enabled = _extendProperty.EnableOpenCircuitProtection = checkBox_OpenCurrentCheck.Checked = false;  
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            // This sends the data as it stands. It does not call SaveDataParam first.
            SendExtendData();
        }

        /// <summary>
        /// 获取界面上芯片寄存器的值
        /// </summary>
        /// <param name="extendProp"></param>
        private void GetAdvancedFromUI(ChipTBS5367RGBVExtendProperty extendProp)
        {
            // A null property leaves everything untouched and nothing is read from the controls.
            if (extendProp != null)
            {				
                // Register control n fills FourtyBitProperty[n - 1]. For example, uC_GlobalReg1
                // goes to index 0 and uC_GlobalReg40 goes to index 39, for 40 entries in all. Any
                // added or removed control must keep this numbering.
                extendProp.FourtyBitProperty[0] = extendProp.BytesToULong(this.uC_GlobalReg1.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[1] = extendProp.BytesToULong(this.uC_GlobalReg2.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[2] = extendProp.BytesToULong(this.uC_GlobalReg3.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[3] = extendProp.BytesToULong(this.uC_GlobalReg4.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[4] = extendProp.BytesToULong(this.uC_GlobalReg5.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[5] = extendProp.BytesToULong(this.uC_GlobalReg6.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[6] = extendProp.BytesToULong(this.uC_GlobalReg7.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[7] = extendProp.BytesToULong(this.uC_GlobalReg8.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[8] = extendProp.BytesToULong(this.uC_GlobalReg9.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[9] = extendProp.BytesToULong(this.uC_GlobalReg10.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[10] = extendProp.BytesToULong(this.uC_GlobalReg11.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[11] = extendProp.BytesToULong(this.uC_GlobalReg12.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[12] = extendProp.BytesToULong(this.uC_GlobalReg13.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[13] = extendProp.BytesToULong(this.uC_GlobalReg14.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[14] = extendProp.BytesToULong(this.uC_GlobalReg15.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[15] = extendProp.BytesToULong(this.uC_GlobalReg16.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[16] = extendProp.BytesToULong(this.uC_GlobalReg17.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[17] = extendProp.BytesToULong(this.uC_GlobalReg18.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[18] = extendProp.BytesToULong(this.uC_GlobalReg19.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[19] = extendProp.BytesToULong(this.uC_GlobalReg20.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[20] = extendProp.BytesToULong(this.uC_GlobalReg21.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[21] = extendProp.BytesToULong(this.uC_GlobalReg22.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[22] = extendProp.BytesToULong(this.uC_GlobalReg23.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[23] = extendProp.BytesToULong(this.uC_GlobalReg24.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[24] = extendProp.BytesToULong(this.uC_GlobalReg25.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[25] = extendProp.BytesToULong(this.uC_GlobalReg26.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[26] = extendProp.BytesToULong(this.uC_GlobalReg27.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[27] = extendProp.BytesToULong(this.uC_GlobalReg28.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[28] = extendProp.BytesToULong(this.uC_GlobalReg29.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[29] = extendProp.BytesToULong(this.uC_GlobalReg30.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[30] = extendProp.BytesToULong(this.uC_GlobalReg31.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[31] = extendProp.BytesToULong(this.uC_GlobalReg32.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[32] = extendProp.BytesToULong(this.uC_GlobalReg33.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[33] = extendProp.BytesToULong(this.uC_GlobalReg34.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[34] = extendProp.BytesToULong(this.uC_GlobalReg35.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[35] = extendProp.BytesToULong(this.uC_GlobalReg36.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[36] = extendProp.BytesToULong(this.uC_GlobalReg37.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[37] = extendProp.BytesToULong(this.uC_GlobalReg38.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[38] = extendProp.BytesToULong(this.uC_GlobalReg39.GetRegValueTBS5367());
                extendProp.FourtyBitProperty[39] = extendProp.BytesToULong(this.uC_GlobalReg40.GetRegValueTBS5367());  
            }
        }
        /// <summary>
        /// 更新界面上芯片寄存器的值
        /// </summary>
        /// <param name="extendProp"></param>
        private void UpdateAdvancedUI(ChipTBS5367RGBVExtendProperty extendProp)
        {
            // This is the reverse of GetAdvancedFromUI with the same mapping. Index n - 1 goes to
            // uC_GlobalReg n, each value split into bytes by ULongToBytes before the control shows
            // it.
            this.uC_GlobalReg1.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[0]));
            this.uC_GlobalReg2.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[1]));
            this.uC_GlobalReg3.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[2]));
            this.uC_GlobalReg4.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[3]));
            this.uC_GlobalReg5.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[4]));
            this.uC_GlobalReg6.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[5]));
            this.uC_GlobalReg7.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[6]));
            this.uC_GlobalReg8.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[7]));
            this.uC_GlobalReg9.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[8]));
            this.uC_GlobalReg10.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[9]));
            this.uC_GlobalReg11.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[10]));
            this.uC_GlobalReg12.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[11]));
            this.uC_GlobalReg13.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[12]));
            this.uC_GlobalReg14.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[13]));
            this.uC_GlobalReg15.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[14]));
            this.uC_GlobalReg16.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[15]));
            this.uC_GlobalReg17.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[16]));
            this.uC_GlobalReg18.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[17]));
            this.uC_GlobalReg19.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[18]));
            this.uC_GlobalReg20.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[19]));
            this.uC_GlobalReg21.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[20]));
            this.uC_GlobalReg22.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[21]));
            this.uC_GlobalReg23.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[22]));
            this.uC_GlobalReg24.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[23]));
            this.uC_GlobalReg25.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[24]));
            this.uC_GlobalReg26.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[25]));
            this.uC_GlobalReg27.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[26]));
            this.uC_GlobalReg28.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[27]));
            this.uC_GlobalReg29.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[28]));
            this.uC_GlobalReg30.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[29]));
            this.uC_GlobalReg31.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[30]));
            this.uC_GlobalReg32.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[31]));
            this.uC_GlobalReg33.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[32]));
            this.uC_GlobalReg34.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[33]));
            this.uC_GlobalReg35.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[34]));
            this.uC_GlobalReg36.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[35]));
            this.uC_GlobalReg37.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[36]));
            this.uC_GlobalReg38.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[37]));
            this.uC_GlobalReg39.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[38]));
            this.uC_GlobalReg40.UpdataRegValueForTbs5367(extendProp.ULongToBytes(extendProp.FourtyBitProperty[39]));            
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

#if UC_TBS5367EXTEND_FIELD_COPY // the designer file declares these controls again (with three more); its copy is built
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private Nova.Control.CrystalButton crystalButton_setDefineValue;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.Label label_ScanBetweenTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingMod;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationModeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationModeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationModeR;
        private System.Windows.Forms.Label label_CouplingOptimizationEnModel;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentGearB;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentGearG;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentGearR;
        private System.Windows.Forms.Label label_CurrentGear;
        private System.Windows.Forms.NumericUpDown numericUpDown_KneeVoltageB;
        private System.Windows.Forms.NumericUpDown numericUpDown_KneeVoltageG;
        private System.Windows.Forms.NumericUpDown numericUpDown_KneeVoltageR;
        private System.Windows.Forms.Label label_InflectionPointVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowgrayBrightCompensation1B;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowgrayBrightCompensation1G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowgrayBrightCompensation1R;
        private System.Windows.Forms.Label label_LowGrayBrightComps1;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowgrayBrightCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown6;
        private System.Windows.Forms.Label label_LowgrayBrightCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompensation3B;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompensation3G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompensation3R;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation3;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingTwoTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingOneLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingOneLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFistScanDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingOneLevel;
        private System.Windows.Forms.Label label_CrossCouplingToAdjust;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation2;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation1;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_TestGrade;
        private System.Windows.Forms.Label label_TestGrade;
        private System.Windows.Forms.CheckBox checkBox_OpenCurrentCheck;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageR;
        private System.Windows.Forms.Label label_OpenCircuitCheckVoltageLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayTransverseStriationImprove3B;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayTransverseStriationImprove3G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayTransverseStriationImprove3R;
        private System.Windows.Forms.Label label_GradualTransitionOptimization3;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayTransverseStriationImprove1;
        private System.Windows.Forms.Label label_GradualTransitionOptimization1;
        private Nova.Control.CrystalButton crystalButton_OpenTest;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayTransverseStriationImprove2;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayTransverseStriationImprove2;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayTransverseStriationImprove2;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationTwoR;
        private System.Windows.Forms.Label label_GradualTransitionOptimization2;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.Label label_LineBlanking50;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineBlanking50;
        private System.Windows.Forms.Label label_LineBlankVol;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineBlankLevel;
        private System.Windows.Forms.CheckBox checkBox_LineBlankEn;
        private System.Windows.Forms.Label label_ScanMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScanMode;
        private System.Windows.Forms.Label label_HiddenOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_HiddenOptimizationOneR;
        private System.Windows.Forms.Label label_HiddenOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_HiddenOptimizationOneB;
        private System.Windows.Forms.NumericUpDown numericUpDown_HiddenOptimizationOneG;
        private System.Windows.Forms.CheckBox checkBox_HiddenOptimizationTwoB;
        private System.Windows.Forms.CheckBox checkBox_HiddenOptimizationTwoG;
        private System.Windows.Forms.CheckBox checkBox_HiddenOptimizationTwoR;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationTwoB;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationTwoG;
        private System.Windows.Forms.CheckBox checkBox_ShutdownCurrentCheck;
        private System.Windows.Forms.Label label_ThreadHold1;
        private Nova.Control.CrystalButton crystalButton_ShutdownTest;
        private System.Windows.Forms.GroupBox groupBox_GobleReg;
        /// <summary>
        /// The register controls are declared out of numeric order. The number in each name, not
        /// the declaration order, decides which FourtyBitProperty index it reads and writes.
        /// </summary>
        private UC_XMChipExtendChip uC_GlobalReg12;
        private UC_XMChipExtendChip uC_GlobalReg11;
        private UC_XMChipExtendChip uC_GlobalReg10;
        private UC_XMChipExtendChip uC_GlobalReg9;
        private UC_XMChipExtendChip uC_GlobalReg8;
        private UC_XMChipExtendChip uC_GlobalReg7;
        private UC_XMChipExtendChip uC_GlobalReg6;
        private UC_XMChipExtendChip uC_GlobalReg5;
        private UC_XMChipExtendChip uC_GlobalReg4;
        private UC_XMChipExtendChip uC_GlobalReg3;
        private UC_XMChipExtendChip uC_GlobalReg2;
        private UC_XMChipExtendChip uC_GlobalReg1;
        private UC_XMChipExtendChip uC_GlobalReg18;
        private UC_XMChipExtendChip uC_GlobalReg17;
        private UC_XMChipExtendChip uC_GlobalReg16;
        private UC_XMChipExtendChip uC_GlobalReg15;
        private UC_XMChipExtendChip uC_GlobalReg14;
        private UC_XMChipExtendChip uC_GlobalReg13;
        private UC_XMChipExtendChip uC_GlobalReg20;
        private UC_XMChipExtendChip uC_GlobalReg19;
        private UC_XMChipExtendChip uC_GlobalReg30;
        private UC_XMChipExtendChip uC_GlobalReg29;
        private UC_XMChipExtendChip uC_GlobalReg28;
        private UC_XMChipExtendChip uC_GlobalReg27;
        private UC_XMChipExtendChip uC_GlobalReg26;
        private UC_XMChipExtendChip uC_GlobalReg25;
        private UC_XMChipExtendChip uC_GlobalReg24;
        private UC_XMChipExtendChip uC_GlobalReg23;
        private UC_XMChipExtendChip uC_GlobalReg22;
        private UC_XMChipExtendChip uC_GlobalReg21;
        private UC_XMChipExtendChip uC_GlobalReg40;
        private UC_XMChipExtendChip uC_GlobalReg39;
        private UC_XMChipExtendChip uC_GlobalReg38;
        private UC_XMChipExtendChip uC_GlobalReg37;
        private UC_XMChipExtendChip uC_GlobalReg36;
        private UC_XMChipExtendChip uC_GlobalReg35;
        private UC_XMChipExtendChip uC_GlobalReg34;
        private UC_XMChipExtendChip uC_GlobalReg33;
        private UC_XMChipExtendChip uC_GlobalReg32;
        private UC_XMChipExtendChip uC_GlobalReg31;
        private System.Windows.Forms.ComboBox comboBox_ShutdownDetectionVoltage;
        private Nova.Control.ComboBoxWithTooltip comboBox_ScreenEnergySaving;
        private System.Windows.Forms.Label label_EnergySaving;
        private System.Windows.Forms.Label label_HighBit;
        private System.Windows.Forms.Label label_MiddleBit;
        private System.Windows.Forms.Label label_LowBit;
        private System.Windows.Forms.CheckBox chk_LowGrayCorrectionEn;
        /// <summary>
        /// The HighModeReg labels are named in words. Their names do not follow the declaration
        /// order of the register controls.
        /// </summary>
        private System.Windows.Forms.Label label_HighModeRegOne;
        private System.Windows.Forms.Label label_HighModeRegTwo;
        private System.Windows.Forms.Label label_HighModeRegFour;
        private System.Windows.Forms.Label label_HighModeRegThree;
        private System.Windows.Forms.Label label_HighModeRegThirtyNine;
        private System.Windows.Forms.Label label_HighModeRegThirtyOne;
        private System.Windows.Forms.Label label_HighModeRegThirtySix;
        private System.Windows.Forms.Label label_HighModeRegTwentyThree;
        private System.Windows.Forms.Label label_HighModeRegForty;
        private System.Windows.Forms.Label label_HighModeRegTwentyEight;
        private System.Windows.Forms.Label label_HighModeRegThirtyEight;
        private System.Windows.Forms.Label label_HighModeRegThirtyFour;
        private System.Windows.Forms.Label label_HighModeRegThirtyTwo;
        private System.Windows.Forms.Label label_HighModeRegThirtySeven;
        private System.Windows.Forms.Label label_HighModeRegThirtyFive;
        private System.Windows.Forms.Label label_HighModeRegThirty;
        private System.Windows.Forms.Label label_HighModeRegThirtyThree;
        private System.Windows.Forms.Label label_HighModeRegSeven;
        private System.Windows.Forms.Label label_HighModeRegTwentySix;
        private System.Windows.Forms.Label label_HighModeRegTwentyFour;
        private System.Windows.Forms.Label label_HighModeRegTwentyNine;
        private System.Windows.Forms.Label label_HighModeRegTwelve;
        private System.Windows.Forms.Label label_HighModeRegTwentySeven;
        private System.Windows.Forms.Label label_HighModeRegTwentyFive;
        private System.Windows.Forms.Label label_HighModeRegTwenty;
        private System.Windows.Forms.Label label_HighModeRegEight;
        private System.Windows.Forms.Label label_HighModeRegFourteen;
        private System.Windows.Forms.Label label_HighModeRegSix;
        private System.Windows.Forms.Label label_HighModeRegTen;
        private System.Windows.Forms.Label label_HighModeRegThirteen;
        private System.Windows.Forms.Label label_HighModeRegFive;
        private System.Windows.Forms.Label label_HighModeRegEleven;
        private System.Windows.Forms.Label label_HighModeRegNine;
        private System.Windows.Forms.Label label_HighModeRegEighteen;
        private System.Windows.Forms.Label label_HighModeRegSixteen;
        private System.Windows.Forms.Label label_HighModeRegTwentyOne;
        private System.Windows.Forms.Label label_HighModeRegNineteen;
        private System.Windows.Forms.Label label_HighModeRegSeventeen;
        private System.Windows.Forms.Label label_HighModeRegTwentyTwo;
        private System.Windows.Forms.Label label_HighModeRegFifteen;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageB;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageG;
#endif
        #endregion
    }
}
