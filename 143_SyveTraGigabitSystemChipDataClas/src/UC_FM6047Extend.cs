/*
 * Edits the extended register settings of the FM6047 chip: it keeps a working copy of the chip
 * property and shows it either as per-colour drop-downs with two current-gain editors (ordinary
 * panel) or as three raw register-byte editors (expert panel), then writes it to the scan boards.
 * The ScanBdProp setter clones the incoming chip property into _extendProperty, and the getter
 * copies that copy back before returning. Switching modes pulls values out of the panel being left
 * and loads them into the one being shown. Every send path calls SaveDataParam first, then writes
 * through SendSynchronizeCmd, which broadcasts one register write and blocks until it is
 * acknowledged or 5 s pass; sequences of writes stop with a warning at the first failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Message.Common;
using Nova.Windows.Forms;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase))]
    public partial class UC_FM6047Extend : SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase
    {
        /// <summary>
        /// Set only by the mode button, so UpDataMode knows to read the panel being left before
        /// switching; on load it stays false and no panel is read.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True while UpDataMode rewrites the mode button's text, so the TextChanged handler does
        /// not overwrite that text again.
        /// </summary>
        private bool _isInitUI = false;
        /// <summary>
        /// Working copy cloned in the ScanBdProp setter; the getter copies it back into the
        /// scan-board property, so edits reach the caller only through that getter.
        /// </summary>
        private ChipFM6047RGBVExtendProperty _extendProperty;
        /// <summary>
        /// The chip type is assigned after InitializeComponent, once all child controls exist.
        /// </summary>
        public UC_FM6047Extend()
        {
            InitializeComponent();
            //初始化IC类型
            ChipType = Common.ChipType.ChipFM6047;
        }

        /// <summary>
        /// 保存数据参数
        /// </summary>
        public override void SaveDataParam()
        {
            // The stored mode flag decides which panel is the source of truth; UpDataMode keeps
            // the flag in step with the visible panel.
            if (!this._extendProperty.IsAdvancedMode)
            {
                this.GetDataFromOrdinary();
            }
            else
            {
                this.GetDataFromAdvance();
            }
            // Reading ScanBdProp here also runs its getter, which copies _extendProperty into the
            // scan-board property before ScanType is taken from it.
            _extendProperty.ScanType = (byte)ScanBdProp.StandardLedModuleProp.ScanType;
        }
        /// <summary>
        /// Starts as an empty property so the getter has a target before any caller assigns
        /// ScanBdProp.
        /// </summary>
        private Common.ScanBoardProperty _scanBoardProperty = new Common.ScanBoardProperty();


        /// <summary>
        /// Order matters: item lists are filled by InitialUC before UpdateOrdinaryUI selects values
        /// in them, and the gain step info is set by InitCurrentGain before any gain is read back.
        /// </summary>
        private void UC_FM6047Extend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();//多语言
            // Uses StrRegList, so the list must hold at least three names or the indexing throws.
            Translate();
            InitialUC();
            UpdateAdvanceUC();
            UpdateOrdinaryUI();
            InitCurrentGain();
            //变更UI显示状态
            UpDataMode(_extendProperty.IsAdvancedMode);
            // Both panels are placed at the same spot and only one is visible at a time, so the
            // control is narrowed from the designer width of 1382 to 686.
            this.panel_Expert.Location = this.panel_Normal.Location;
            this.Size = new Size(686, this.Size.Height);
        }


        private void Translate()
        {
            this.ChipExtReg1.RegName = this.StrRegList[0];
            this.ChipExtReg2.RegName = this.StrRegList[1];
            this.ChipExtReg3.RegName = this.StrRegList[2];
            string strNeedLanguage = "";
            // Falls back to the built-in text when the language table has no entry for the key;
            // the same pattern is used for every text in this control.
            if (!Common.CustomTransform.GetLanguageString("CurrentGainOfDecayingPoint", LanguageTable, out strNeedLanguage))
            {
                strNeedLanguage = "去坏点电流增益";
            }
            this.uC_ChipCurrentGain2.SetTitleText(strNeedLanguage);
        }

        /// <summary>
        /// 标准化/高级模式
        /// </summary>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            _isClick = true;
            // Toggles the mode; with _isClick set, the current panel's values are carried into the
            // other panel.
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// Resets all registers to defaults, then refreshes only the panel now visible and forces
        /// the mode flag to match it.
        /// </summary>
        private void crystalButton_DefaultValue_Click(object sender, EventArgs e)
        {
            this._extendProperty.SetChipRegisterDefaultValue();
            _extendProperty.ScanType = (byte)ScanBdProp.StandardLedModuleProp.ScanType;
            if (panel_Expert.Visible)
            {
                this._extendProperty.IsAdvancedMode = true;
                this.UpdateAdvanceUC();
            }
            else
            {
                this._extendProperty.IsAdvancedMode = false;
                this.UpdateOrdinaryUI();
            }
        }

        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }


        /// <summary>
        /// Runs when something other than UpDataMode changes the button text, such as a language
        /// update, and puts back the label that matches the visible panel.
        /// </summary>
        private void crystalButton_Advance_TextChanged(object sender, EventArgs e)
        {
            if (_isInitUI)
            {
                return;
            }
            string strNeedLanguage = "高级模式";
            if (this.panel_Expert.Visible)
            {

                if (!Common.CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strNeedLanguage))
                {
                    strNeedLanguage = "普通模式";
                }
            }
            else
            {
                if (!Common.CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strNeedLanguage))
                {
                    strNeedLanguage = "高级模式";
                }
            }
            this.crystalButton_Advance.Text = strNeedLanguage;
        }

        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            SendErrGain();
        }

        /// <summary>
        /// Stores the checkbox state and immediately writes the third register group so the change
        /// takes effect without pressing Send.
        /// </summary>
        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            _extendProperty.OpenTestEnable = checkBox_SetConfig.Checked;

            EnableErrGain();
        }

        private void checkBox_GclkMutiplier_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 初始化电流增益  
        /// </summary>
        private void InitCurrentGain()
        {

            // Guards against a control loaded before ScanBdProp has been assigned.
            if (this._extendProperty == null)
            {
                return;
            }
            // Step info is set before the gain values so each editor can interpret them.
            this.uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);
            this.uC_ChipCurrentGain2.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain2.SetCurrentGain(this._extendProperty.ErrRedGain, this._extendProperty.ErrGreenGain, this._extendProperty.ErrBlueGain);
        }


        /// <summary>
        /// 初始化UI
        /// </summary>
        private void InitialUC()
        {
            // Lists are cleared first so a second call does not duplicate entries.
            this.comboBox_ROEWidthSelect.Items.Clear();
            this.comboBox_GOEWidthSelect.Items.Clear();
            this.comboBox_SYVOTIXWidthSelect.Items.Clear();
            // Items "0" to "7"; the selected index is later stored directly as the OE width, so
            // item "4" stores 4.
            for (int i = 0; i < 8; i++)
            {
                int num = i;
                this.comboBox_ROEWidthSelect.Items.Add(num.ToString());
                this.comboBox_GOEWidthSelect.Items.Add(num.ToString());
                this.comboBox_SYVOTIXWidthSelect.Items.Add(num.ToString());
            }
            this.comboBox_ROEWidthSelect.SelectedIndex = 0x4;
            this.comboBox_GOEWidthSelect.SelectedIndex = 0x4;
            this.comboBox_SYVOTIXWidthSelect.SelectedIndex = 0x4;

            this.comboBox_OERdelay.Items.Clear();
            this.comboBox_OEGdelay.Items.Clear();
            this.comboBox_OEBdelay.Items.Clear();
            // Items "0" to "3", defaulting to index 3.
            for (int i = 0; i < 4; i++)
            {
                int num = i;
                this.comboBox_OERdelay.Items.Add(num.ToString());
                this.comboBox_OEGdelay.Items.Add(num.ToString());
                this.comboBox_OEBdelay.Items.Add(num.ToString());
            }
            this.comboBox_OERdelay.SelectedIndex = 0x3;
            this.comboBox_OEGdelay.SelectedIndex = 0x3;
            this.comboBox_OEBdelay.SelectedIndex = 0x3;

            this.comboBox_Rinflexion.Items.Clear();
            this.comboBox_Ginflexion.Items.Clear();
            this.comboBox_Binflexion.Items.Clear();
            // Items show "1" to "8" but GetDataFromOrdinary stores the index, so the default item
            // "5" at index 4 is saved as 4.
            for (int i = 0; i < 8; i++)
            {
                int num = i + 1;
                this.comboBox_Rinflexion.Items.Add(num.ToString());
                this.comboBox_Ginflexion.Items.Add(num.ToString());
                this.comboBox_Binflexion.Items.Add(num.ToString());
            }
            this.comboBox_Rinflexion.SelectedIndex = 0x4;
            this.comboBox_Ginflexion.SelectedIndex = 0x4;
            this.comboBox_Binflexion.SelectedIndex = 0x4;
            // Each combo gets its own list from a separate call; WinForms combos bound to one list
            // instance would share a currency manager and move their selections together.
            this.comboBox_RHiddenMode.DataSource = this.InitHiddenMode();
            this.comboBox_GHiddenMode.DataSource = this.InitHiddenMode();
            this.comboBox_BHiddenMode.DataSource = this.InitHiddenMode();
            // Items display their Name; GetDataFromOrdinary reads their Data value as the hidden
            // mode.
            this.comboBox_RHiddenMode.DisplayMember = this.comboBox_GHiddenMode.DisplayMember = this.comboBox_BHiddenMode.DisplayMember = "Name";
            this.comboBox_RHiddenMode.SelectedIndex = this.comboBox_GHiddenMode.SelectedIndex = this.comboBox_BHiddenMode.SelectedIndex = 0;

            this.cb_RWhiteBalance.Items.Clear();
            this.cb_GWhiteBalance.Items.Clear();
            this.cb_BWhiteBalance.Items.Clear();
            // Items "1" to "16"; the stored level is the index, so "1" saves as 0. No default
            // selection is set here; UpdateOrdinaryUI picks one later.
            for (int i = 0; i < 16; i++)
            {
                int num = i + 1;
                this.cb_RWhiteBalance.Items.Add(num.ToString());
                this.cb_GWhiteBalance.Items.Add(num.ToString());
                this.cb_BWhiteBalance.Items.Add(num.ToString());
            }
        }


        /// <summary>
        /// Builds a fresh two-entry list each call, ordinary mode first then enhanced, each pairing
        /// translated text with its enum value.
        /// </summary>
        private List<ComboBoxDataSet> InitHiddenMode()
        {
            List<ComboBoxDataSet> modeList = new List<ComboBoxDataSet>();
            string strNeedLanguage = "";
            if (!Common.CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strNeedLanguage))
            {
                strNeedLanguage = "普通模式";
            }
            modeList.Add(new Common.ComboBoxDataSet(strNeedLanguage, (int)HiddenMode.SampleMode));
            if (!Common.CustomTransform.GetLanguageString("EnhanceType", LanguageTable, out strNeedLanguage))
            {
                strNeedLanguage = "增强模式";
            }
            modeList.Add(new Common.ComboBoxDataSet(strNeedLanguage, (int)HiddenMode.EnhanceMode));
            return modeList;
        }




        /// <summary>
        /// 判断是否启动高级模式并切换
        /// </summary>
        private void UpDataMode(bool enable)
        {
            // Raised before the button text changes so crystalButton_Advance_TextChanged returns
            // early.
            this._isInitUI = true;
            string StrNeedLanguage = "";
            if (enable)
            {
                this.panel_Expert.Visible = true;
                if (!Common.CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out StrNeedLanguage))
                {
                    StrNeedLanguage = "普通模式";
                }
                this.crystalButton_Advance.Text = StrNeedLanguage;
                if (_isClick)
                {
                    // Entering advanced mode by click: ordinary controls are read into the
                    // property first, so the register editors then show those edits.
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                UpdateAdvanceUC();
            }
            else
            {
                this.panel_Expert.Visible = false;
                if (!Common.CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out StrNeedLanguage))
                {
                    StrNeedLanguage = "高级模式";
                }
                this.crystalButton_Advance.Text = StrNeedLanguage;
                if (_isClick)
                {
                    // Leaving advanced mode by click: the expert panel was already hidden above,
                    // so GetDataFromAdvance does not force byte 6 of the second group and the
                    // edited value is kept.
                    GetDataFromAdvance();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            // The flag is written last, after the data have moved, so SaveDataParam later reads
            // from the panel now shown.
            this._extendProperty.IsAdvancedMode = enable;
            this._isInitUI = false;
        }

        void UpdateAdvanceUC()
        {
            // Returns without change unless the property and all three colour sub-properties are
            // present.
            if ((this._extendProperty == null) ||
                this._extendProperty.RedProperty == null ||
                this._extendProperty.GreenProperty == null ||
                this._extendProperty.BlueProperty == null)
            {
                return;
            }
            // ScanType is refreshed before the group bytes are built from the property.
            _extendProperty.ScanType = (byte)ScanBdProp.StandardLedModuleProp.ScanType;
            byte[] bytesFirstGroup = this._extendProperty.GetFirstGroupBytes();
            byte[] bytesSecondGroup = this._extendProperty.GetSecondGroupBytes();
            byte[] bytesThirdGroup = this._extendProperty.GetThirdGroupBytes();
            this.ChipExtReg1.UpdataRegValue(bytesFirstGroup);
            this.ChipExtReg2.UpdataRegValue(bytesSecondGroup);
            this.ChipExtReg3.UpdataRegValue(bytesThirdGroup);
        }

        void GetDataFromAdvance()
        {
            if ((this._extendProperty == null) || (this._extendProperty.RedProperty == null) || (this._extendProperty.GreenProperty == null) || (this._extendProperty.BlueProperty == null))
            {
                return;
            }
            byte[] bytesFirstGroup = this.ChipExtReg1.GetRegValue();
            byte[] bytesSecondGroup = this.ChipExtReg2.GetRegValue();
            byte[] bytesThirdGroup = this.ChipExtReg3.GetRegValue();
            // The first two groups are copied into 8-byte buffers, zero-padding shorter editor
            // data; editor arrays longer than 8 bytes would make Array.Copy throw.
            byte[] bytesFirstGroupNew = new byte[8];
            Array.Copy(bytesFirstGroup, bytesFirstGroupNew, bytesFirstGroup.Length);
            byte[] bytesSecondGroupNew = new byte[8];
            Array.Copy(bytesSecondGroup, bytesSecondGroupNew, bytesSecondGroup.Length);
            // When saved while the expert panel is shown, byte 6 of the second group is set to 1
            // whatever the editor held.
            if (panel_Expert.Visible)
            {
                bytesSecondGroupNew[6] = 1;
            }
            this._extendProperty.FromFirstGroupBytes(bytesFirstGroupNew);
            this._extendProperty.FromSecondGroupBytes(bytesSecondGroupNew);
            // The third group is passed on as the editor returned it, without padding.
            this._extendProperty.FromThirdGroupBytes(bytesThirdGroup);
        }

        void UpdateOrdinaryUI()
        {
            // Values are selected by index from the lists filled in InitialUC, so InitialUC must
            // run first.
            this.SetComBoxControlValue(this.comboBox_ROEWidthSelect, _extendProperty.RedProperty.OEWidth);
            this.SetComBoxControlValue(this.comboBox_GOEWidthSelect, _extendProperty.GreenProperty.OEWidth);
            this.SetComBoxControlValue(this.comboBox_SYVOTIXWidthSelect, _extendProperty.BlueProperty.OEWidth);
            this.SetComBoxControlValue(this.comboBox_OERdelay, _extendProperty.RedProperty.OEDelay);
            this.SetComBoxControlValue(this.comboBox_OEGdelay, _extendProperty.GreenProperty.OEDelay);
            this.SetComBoxControlValue(this.comboBox_OEBdelay, _extendProperty.BlueProperty.OEDelay);
            this.SetComBoxControlValue(this.comboBox_Rinflexion, _extendProperty.RedProperty.Inflexion);
            this.SetComBoxControlValue(this.comboBox_Ginflexion, _extendProperty.GreenProperty.Inflexion);
            this.SetComBoxControlValue(this.comboBox_Binflexion, _extendProperty.BlueProperty.Inflexion);
            this.SetComBoxValue(this.comboBox_RHiddenMode, this._extendProperty.RedProperty.HiddenMode);
            this.SetComBoxValue(this.comboBox_GHiddenMode, this._extendProperty.GreenProperty.HiddenMode);
            this.SetComBoxValue(this.comboBox_BHiddenMode, this._extendProperty.BlueProperty.HiddenMode);
            this.SetComBoxControlValue(cb_RWhiteBalance, _extendProperty.RedProperty.ShadowEliminationLevel);
            this.SetComBoxControlValue(cb_GWhiteBalance, _extendProperty.GreenProperty.ShadowEliminationLevel);
            this.SetComBoxControlValue(cb_BWhiteBalance, _extendProperty.BlueProperty.ShadowEliminationLevel);
            this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);
            this.uC_ChipCurrentGain2.SetCurrentGain(this._extendProperty.ErrRedGain, this._extendProperty.ErrGreenGain, this._extendProperty.ErrBlueGain);
            // The chained assignment also copies the flag onto the scan-board property returned by
            // ScanBdProp.
            checkBox_SetConfig.Checked = ScanBdProp.IsStarSwipPoint = _extendProperty.OpenTestEnable;
        }

        void GetDataFromOrdinary()
        {
            // Selected indexes are stored as bytes; each list's index is the register value, not
            // its displayed text.
            this._extendProperty.RedProperty.OEWidth = (Byte)this.comboBox_ROEWidthSelect.SelectedIndex;
            this._extendProperty.GreenProperty.OEWidth = (Byte)this.comboBox_GOEWidthSelect.SelectedIndex;
            this._extendProperty.BlueProperty.OEWidth = (Byte)this.comboBox_SYVOTIXWidthSelect.SelectedIndex;
            this._extendProperty.RedProperty.OEDelay = (Byte)this.comboBox_OERdelay.SelectedIndex;
            this._extendProperty.GreenProperty.OEDelay = (Byte)this.comboBox_OEGdelay.SelectedIndex;
            this._extendProperty.BlueProperty.OEDelay = (Byte)this.comboBox_OEBdelay.SelectedIndex;
            this._extendProperty.RedProperty.Inflexion = (Byte)this.comboBox_Rinflexion.SelectedIndex;
            this._extendProperty.GreenProperty.Inflexion = (Byte)this.comboBox_Ginflexion.SelectedIndex;
            this._extendProperty.BlueProperty.Inflexion = (Byte)this.comboBox_Binflexion.SelectedIndex;
            // The selected item's Data holds the HiddenMode enum value set in InitHiddenMode.
            this._extendProperty.RedProperty.HiddenMode = Convert.ToByte(((ComboBoxDataSet)this.comboBox_RHiddenMode.SelectedItem).Data);
            this._extendProperty.GreenProperty.HiddenMode = Convert.ToByte(((ComboBoxDataSet)this.comboBox_GHiddenMode.SelectedItem).Data);
            this._extendProperty.BlueProperty.HiddenMode = Convert.ToByte(((ComboBoxDataSet)this.comboBox_BHiddenMode.SelectedItem).Data);
            this._extendProperty.RedProperty.ShadowEliminationLevel = (Byte)cb_RWhiteBalance.SelectedIndex;
            this._extendProperty.GreenProperty.ShadowEliminationLevel = (Byte)cb_GWhiteBalance.SelectedIndex;
            this._extendProperty.BlueProperty.ShadowEliminationLevel = (Byte)cb_BWhiteBalance.SelectedIndex;
            int red = 0, green = 0, blue = 0;
            // The first gain editor feeds the normal gains, the second the gains used with the
            // test enable flag.
            uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);

            _extendProperty.RedGain = red;
            _extendProperty.GreenGain = green;
            _extendProperty.BlueGain = blue;
            int errred = 0, errgreen = 0, errblue = 0;
            uC_ChipCurrentGain2.GetCurrentGain(out errred, out errgreen, out errblue);

            _extendProperty.ErrRedGain = errred;
            _extendProperty.ErrGreenGain = errgreen;
            _extendProperty.ErrBlueGain = errblue;
            // Read again from the checkbox, so a save in ordinary mode also picks up its current
            // state.
            _extendProperty.OpenTestEnable = checkBox_SetConfig.Checked;
        }

        /// <summary>
        /// 发送寄存器数据
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }
            // Collects the current panel into the property before the four groups are built from
            // it.
            SaveDataParam();
            byte[] bytesFirstGroup = this._extendProperty.GetFirstGroupBytes();
            byte[] bytesSecondGroup = this._extendProperty.GetSecondGroupBytes();
            byte[] bytesThirdGroup = this._extendProperty.GetThirdGroupBytes();
            byte[] bytesFourthGroup = this._extendProperty.GetFourthGroupBytes();
            string strNeedLanguage = "";
            // Addresses are split in SendSynchronizeCmd: 0x0200008D becomes high word 0x0200 and
            // low word 0x008D.
            if (!SendSynchronizeCmd(0x0200008D, bytesFirstGroup))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strNeedLanguage))
                {
                    strNeedLanguage = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strNeedLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            // Groups go in fixed order; a failure stops here and later groups are not written.
            if (!SendSynchronizeCmd(0x020000EA, bytesSecondGroup))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strNeedLanguage))
                {
                    strNeedLanguage = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strNeedLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            if (!SendSynchronizeCmd(0x02000071, bytesThirdGroup))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strNeedLanguage))
                {
                    strNeedLanguage = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strNeedLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            if (!SendSynchronizeCmd(0x020000F5, bytesFourthGroup))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strNeedLanguage))
                {
                    strNeedLanguage = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strNeedLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            // The success message appears only after all four writes were acknowledged.
            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strNeedLanguage))
            {
                strNeedLanguage = "发送成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strNeedLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }

        private void SendErrGain()
        {
            if (_extendProperty == null)
            {
                return;
            }
            SaveDataParam();
            // Set after SaveDataParam and before the group bytes are built, so the value takes
            // part in both groups sent below.
            _extendProperty.OpenTestModel = 1;
            byte[] bytesThirdGroup = this._extendProperty.GetThirdGroupBytes();
            byte[] bytesFourthGroup = this._extendProperty.GetFourthGroupBytes();
            string strNeedLanguage = "";

            if (!SendSynchronizeCmd(0x02000071, bytesThirdGroup))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strNeedLanguage))
                {
                    strNeedLanguage = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strNeedLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            if (!SendSynchronizeCmd(0x020000F5, bytesFourthGroup))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strNeedLanguage))
                {
                    strNeedLanguage = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strNeedLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            byte[] byTestModel = new byte[] { 0 };
            // The same address is written 0, then after a 50 ms pause 5; the pause blocks the
            // calling thread.
            if (!SendSynchronizeCmd(0x020000FC, byTestModel))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strNeedLanguage))
                {
                    strNeedLanguage = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strNeedLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            //设置模式
            System.Threading.Thread.Sleep(50);
            byTestModel = new byte[] { 5 };
            if (!SendSynchronizeCmd(0x020000FC, byTestModel))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strNeedLanguage))
                {
                    strNeedLanguage = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strNeedLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            byte[] byOpenTestLdCtrl = new byte[] { 2 };
            // Last write of the sequence; success is reported only if all five writes were
            // acknowledged.
            if (!SendSynchronizeCmd(0x0100009E, byOpenTestLdCtrl))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strNeedLanguage))
                {
                    strNeedLanguage = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strNeedLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strNeedLanguage))
            {
                strNeedLanguage = "发送成功！";
            }

            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strNeedLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }

        /// <summary>
        /// Saves, then writes only the third register group, showing a warning or a success
        /// message.
        /// </summary>
        private void EnableErrGain()
        {
            if (_extendProperty == null)
            {
                return;
            }
            SaveDataParam();
            byte[] bytesThirdGroup = this._extendProperty.GetThirdGroupBytes();
            string strNeedLanguage = "";
            if (!SendSynchronizeCmd(0x02000071, bytesThirdGroup))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strNeedLanguage))
                {
                    strNeedLanguage = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strNeedLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strNeedLanguage))
            {
                strNeedLanguage = "发送成功！";
            }

            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strNeedLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);

        }

        private void SendGclkMutiplier()
        {
            if (_extendProperty == null)
            {
                return;
            }
            SaveDataParam();
            // One byte: 0x55 when the checkbox is checked, otherwise 0x00.
            byte[] byData = new byte[] { (byte)(this.checkBox_GclkMutiplier.Checked ? 0x55 : 0x00) };
            string strNeedLanguage = "";
            if (!SendSynchronizeCmd(0x02000093, byData))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strNeedLanguage))
                {
                    strNeedLanguage = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strNeedLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strNeedLanguage))
            {
                strNeedLanguage = "发送成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strNeedLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }

        /// <summary>
        /// 发送阻塞数据
        /// </summary>
        /// <param name="address"></param>
        /// <param name="data"></param>
        private bool SendSynchronizeCmd(UInt32 address, byte[] data)
        {
            // Stays false unless the completion callback confirms success, so a missing callback
            // reads as failure.
            bool isSuccess = false;
            AutoResetEvent ae = new AutoResetEvent(false);
            // Broadcast write to every sender port and scan board on the selected port, with the
            // 32-bit address split into high and low 16-bit words.
            PackageRequestWriteData requestData = new PackageRequestWriteData(
                this.SelectedPortName,
                0xFE,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                0x01,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                (ushort)(address >> 16),
                (ushort)(address & 0xffff),
                0x00,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                null,
                false,
                data,
                data.Length,
                null,
                (Object sender, CompletePackageRequestEventArgs obj) =>
                {
                    isSuccess = false;
                    // Success needs all three at once: ack code 0, a successful communication
                    // result and an ok package result.
                    if (obj.Request.AckCode == 0 && obj.Request.CommResult == CommResults.Success && obj.Request.PackResult == PackageResults.ok)
                    {
                        isSuccess = true;
                    }
                    // Signalled on both success and failure so the waiting call always wakes.
                    ae.Set();
                });
            // A request that cannot be queued fails at once without waiting.
            if (!ServerProxy.SendRequestWriteData(requestData))
            {
                return false;
            }
            // Blocks up to 5000 ms; on timeout the result is false even if the callback arrives
            // later.
            if (!ae.WaitOne(5000))
            {
                return false;
            }
            return isSuccess;
        }
    }
}
