/*
 * Provides the editing panel for one chip type's extended registers, found through MEF as a
 * UC_ChipExtendBase. Every view reads from and writes into one shared chip property object,
 * _extendProperty. The ordinary view edits single fields and the current gains, and the advanced
 * view edits three raw register byte groups. Switching views first copies values out of the view
 * being left, then fills the view being entered. Saving copies the visible view back into the
 * property. Sending saves first, then writes the three groups to the scan board in a fixed order
 * and stops at the first failure.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI;
using Nova.Windows.Forms;
using System.ComponentModel.Composition;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Control;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The Export attribute publishes this control to a MEF container under the UC_ChipExtendBase
    /// contract rather than under its own type.
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public class UC_ICND2112Extend : UC_ChipExtendBase
    {
        #region Designer

        private ComboBoxWithTooltip comboBox_EffectiveBits;
        private Label label_EffectiveBits;
        private ComboBoxWithTooltip comboBox_ScanSelect;
        private Label label_ScanSelect;
        private Label label_LineFreeTime;
        private NumericUpDown numericUpDown_LineFreeTime;
        private Label label_LineBlanking50;
        private NumericUpDown numericUpDown_LineBlankTime;
        private Label label_LineBlankPotential;
        private NumericUpDown numericUpDown_LineBlankPotential;
        private Label label_PWMEnable;
        private Label label_ScanSwitch;
        private Label label_LineBlankSwitch;
        /// <summary>
        /// panel_Normal and panel_expert end up at the same location after Load, and only one of
        /// them is visible at a time. Which one is visible is what SaveDataParam uses to decide
        /// where data comes from.
        /// </summary>
        private Panel panel_Normal;
        private Panel panel_expert;
        /// <summary>
        /// The three register editors map one-to-one, in order, onto the first, second and third
        /// byte groups of the chip property.
        /// </summary>
        private UC_ChipExtendReg uC_ChipExtendRegThird;
        private UC_ChipExtendReg uC_ChipExtendRegSecond;
        private UC_ChipExtendReg uC_ChipExtendRegFirst;
        private CrystalButton crystalButton_expert;
        private CrystalButton crystalButton_SendData;
        private CheckBox checkBox_PWMWidthEn;
        private CheckBox checkBox_ScanSwitch;
        private CheckBox checkBox_LineBlankSwitch;
        private NumericUpDown numericUpDown_BlankPotential;
        private Label label_BlankPotential;
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        private CrystalButton crystalButton_DefaultValue;

        #endregion

        #region Property

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// These are the data sources for the two combo boxes, refilled by InitComBoxList.
        /// </summary>
        private BindingSource _effectiveBits = new BindingSource();
        private BindingSource _scanSelect = new BindingSource();
        /// <summary>
        /// This is set only by the mode button. While true, EnabledControl copies values from the
        /// view being left, so a user's edits carry over. It stays false during Load, so the first
        /// display does not overwrite the property with the designer's default control values. It
        /// is cleared only when switching back to the ordinary view.
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// This is the working model shared by both views. It is replaced when ScanBdProp is
        /// assigned a property of the matching type.
        /// </summary>
        private ChipICND2112RGBVExtendPropey _extendProperty = new ChipICND2112RGBVExtendPropey();

        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        private System.ComponentModel.IContainer components = null;

        public override ScanBoardProperty ScanBdProp
        {
            // The current chip object is reattached before returning. Unsaved control edits are
            // not included; SaveDataParam must run first for those.
            get
            {
                _scanBoardProperty.ChipPropey = _extendProperty;
                return _scanBoardProperty;
            }
            set
            {
                // A chip property of another type is not adopted, but the board property is still
                // replaced. The next getter call then puts the existing _extendProperty back into
                // it.
                if (value.ChipPropey is ChipICND2112RGBVExtendPropey)
                {
                    ChipICND2112RGBVExtendPropey _icnd2112RGBExtendPropey = value.ChipPropey as ChipICND2112RGBVExtendPropey;
                    _extendProperty = _icnd2112RGBExtendPropey;
                    _extendProperty.UpdateParamer(value);
                }
                _scanBoardProperty = value;
            }
        }

        /// <summary>
        /// The getter returns the Data member of the selected ComboBoxDataSet, because ValueMember
        /// is "Data". InitComBoxList must have run so that SelectedValue holds a boxed byte.
        /// </summary>
        public Byte comboBox_EffectiveBitsValue
        {
            get { return (Byte)comboBox_EffectiveBits.SelectedValue; }
            // The setter scans the items for one whose Data equals the value and selects it. For
            // example, a value of 2 selects index 2, shown as "15bit". With no match or no items,
            // the selection is left as it was.
            set
            {
                if ((comboBox_EffectiveBits.Items != null) && (comboBox_EffectiveBits.Items.Count > 0))
                {
                    for (int i = 0; i < comboBox_EffectiveBits.Items.Count; i++)
                    {
                        ComboBoxDataSet temp = (ComboBoxDataSet)comboBox_EffectiveBits.Items[i];
                        if (((Byte)(temp.Data) == value))
                        {
                            comboBox_EffectiveBits.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This works the same way as comboBox_EffectiveBitsValue, but for the scan count list. For
        /// example, a value of 0 selects the entry shown as "1".
        /// </summary>
        public Byte comboBox_ScanSelectValue
        {
            get { return (Byte)comboBox_ScanSelect.SelectedValue; }
            set
            {
                if ((comboBox_ScanSelect.Items != null) && (comboBox_ScanSelect.Items.Count > 0))
                {
                    for (int i = 0; i < comboBox_ScanSelect.Items.Count; i++)
                    {
                        ComboBoxDataSet temp = (ComboBoxDataSet)comboBox_ScanSelect.Items[i];
                        if (((Byte)(temp.Data) == value))
                        {
                            comboBox_ScanSelect.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        public UC_ICND2112Extend()
        {
            InitializeComponent();

            // The chip type is recorded on the base class before any Load work runs.
            ChipType = ChipType.ICND2112;
        }

        /// <summary>
        /// The order matters. Languages and register titles come first. The lists must be filled
        /// before UpdateOridinaryUI selects values in them. The gain control is configured before
        /// values are shown. With _isClick false, EnabledControl only displays the stored values.
        /// </summary>
        private void UC_ICND2112Extend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            Translate();
            InitComBoxList();
            InitialGain();

            EnabledControl(_extendProperty.IsAdvancedMode);

            // The expert panel is placed over the normal panel, which the designer puts at x=580.
            // The control is then narrowed to 649 pixels so only that shared area and the buttons
            // remain.
            panel_expert.Location = panel_Normal.Location;
            this.Size = new Size(649, this.Size.Height);
        }

        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            uC_ChipExtendRegFirst.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegSecond.UpdateLanguage(LanguageFileName,ProxyLangName);
            uC_ChipExtendRegThird.UpdateLanguage(LanguageFileName,ProxyLangName);
            // The register editor titles come from base.StrRegList, which must hold at least three
            // entries.
            uC_ChipExtendRegFirst.RegName = base.StrRegList[0];
            uC_ChipExtendRegSecond.RegName = base.StrRegList[1];
            uC_ChipExtendRegThird.RegName = base.StrRegList[2];
        }

        /// <summary>
        /// This writes the visible view into _extendProperty and records the matching mode, so the
        /// property reflects what the user is looking at.
        /// </summary>
        public override void SaveDataParam()
        {
            if (panel_expert.Visible)
            {
                _extendProperty.IsAdvancedMode = true;
                GetDataFromAdvancedUI(_extendProperty);
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                GetDataFromOridinaryUI(_extendProperty);
            }
            _scanBoardProperty.ChipPropey = _extendProperty;
        }

        #region 私有方法

        /// <summary>
        /// 下拉列表初始化
        /// </summary>
        private void InitComBoxList()
        {
            // Clearing first keeps repeated loads from adding duplicate entries.
            _effectiveBits.Clear();
            // Four entries store the values 0 to 3 and display the value plus 13, from "13bit" to
            // "16bit".
            for (byte value = 0; value < 4; value++)
            {
                String name = (value + 13).ToString() + "bit";
                ComboBoxDataSet comBoxSelectMethod = new ComboBoxDataSet(name, value);
                _effectiveBits.Add(comBoxSelectMethod);
            }
            // DisplayMember and ValueMember are set before DataSource so that the binding uses
            // them when it is attached.
            comboBox_EffectiveBits.DisplayMember = "Name";
            comboBox_EffectiveBits.ValueMember = "Data";
            comboBox_EffectiveBits.DataSource = _effectiveBits;

            _scanSelect.Clear();
            // Eight entries store the values 0 to 7 and display them one-based, from "1" to "8".
            for (byte value = 0; value < 8; value++)
            {
                String name = (value + 1).ToString();
                ComboBoxDataSet comBoxSelectMethod = new ComboBoxDataSet(name, value);
                _scanSelect.Add(comBoxSelectMethod);
            }
            comboBox_ScanSelect.DisplayMember = "Name";
            comboBox_ScanSelect.ValueMember = "Data";
            comboBox_ScanSelect.DataSource = _scanSelect;
        }

        /// <summary>
        /// 初始化亮度
        /// </summary>
        private void InitialGain()
        {
            // Red gain editing and synchronized gain adjustment are switched off on the gain
            // control before the stored red, green and blue gains are loaded into it.
            if (_extendProperty != null)
            {
                uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
                uC_ChipCurrentGain1.RedGainEnable = false;
                uC_ChipCurrentGain1.IsSupportGainSynchronous = false;
                uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
            }
        }

        /// <summary>
        /// 高级模式点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Setting the flag makes EnabledControl transfer the values from the view being left
            // before showing the other view.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            EnabledControl(_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SendData_Click(object sender, EventArgs e)
        {
            SendRegistorData();
        }

        /// <summary>
        /// 切换普通模式与高级模式界面
        /// </summary>
        /// <param name="enable"></param>
        private void EnabledControl(bool enable)
        {
            // The button text names the mode the user can switch to. The fallback strings are used
            // when the language table lacks the key.
            String tempString = string.Empty;
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", base.LanguageTable, out tempString))
                {
                    tempString = "普通模式";
                }
                crystalButton_expert.Text = tempString;
                panel_expert.Visible = true;
                // This runs only on a user toggle. It copies the ordinary fields into the property
                // so the register bytes shown next include those edits.
                if (_isClick)
                {
                    GetDataFromOridinaryUI(_extendProperty);
                }
                UpdateAdvancedUI(_extendProperty);
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", base.LanguageTable, out tempString))
                {
                    tempString = "高级模式";
                }
                panel_expert.Visible = false;
                crystalButton_expert.Text = tempString;
                // This is the reverse transfer: register bytes typed in the advanced view are
                // parsed back into the property before the ordinary fields are filled.
                if (_isClick)
                {
                    GetDataFromAdvancedUI(_extendProperty);
                    _isClick = false;
                }
                UpdateOridinaryUI(_extendProperty);
            }
            // The mode is recorded even when nothing changed, as at Load.
            _extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// 更新高级模式界面值
        /// </summary>
        private void UpdateAdvancedUI(ChipICND2112RGBVExtendPropey extendProperty)
        {
            // If the object or any of its red, green or blue parts is null, nothing is shown.
            if ((extendProperty == null) || (extendProperty.RedProperty == null) || (extendProperty.GreenProperty == null) || (extendProperty.BlueProperty == null)) return;
            byte[] firstGroupDatas, secondGroupDatas, thirdGroupDatas;

            // The property serializes itself into three byte groups, and each editor displays one
            // group.
            firstGroupDatas = extendProperty.GetFirstGroupBytes();
            secondGroupDatas = extendProperty.GetSecondGroupBytes();
            thirdGroupDatas = extendProperty.GetThirdGroupBytes();

            uC_ChipExtendRegFirst.UpdataRegValue(firstGroupDatas);
            uC_ChipExtendRegSecond.UpdataRegValue(secondGroupDatas);
            uC_ChipExtendRegThird.UpdataRegValue(thirdGroupDatas);
        }

        /// <summary>
        /// 获取界面高级模式过来的数据
        /// </summary>
        /// <param name="extendProperty"></param>
        private void GetDataFromAdvancedUI(ChipICND2112RGBVExtendPropey extendProperty)
        {
            // This reads the edited bytes back from the three editors and lets the property parse
            // each group, in the same order used for display.
            if ((extendProperty == null) || (extendProperty.RedProperty == null) || (extendProperty.GreenProperty == null) || (extendProperty.BlueProperty == null)) return;
            byte[] firstGroupDatas, secondGroupDatas, thirdGroupDatas;

            firstGroupDatas = uC_ChipExtendRegFirst.GetRegValue();
            secondGroupDatas = uC_ChipExtendRegSecond.GetRegValue();
            thirdGroupDatas = uC_ChipExtendRegThird.GetRegValue();

            extendProperty.FromFirstGroupBytes(firstGroupDatas);
            extendProperty.FromSecondGroupBytes(secondGroupDatas);
            extendProperty.FromThirdGroupBytes(thirdGroupDatas);
        }

        /// <summary>
        /// 普通模式更新界面值
        /// </summary>
        private void UpdateOridinaryUI(ChipICND2112RGBVExtendPropey extendProperty)
        {
            if ((extendProperty == null) || (extendProperty.RedProperty == null) || (extendProperty.GreenProperty == null) || (extendProperty.BlueProperty == null)) return;
            // The ordinary view shows the per-colour fields of RedProperty only.
            comboBox_EffectiveBitsValue = extendProperty.RedProperty.EffectiveBits;
            comboBox_ScanSelectValue = extendProperty.ScanCount;
            SetNumericUpDownControlValue(numericUpDown_LineFreeTime, extendProperty.RedProperty.LineFreeTime);
            SetNumericUpDownControlValue(numericUpDown_LineBlankTime, extendProperty.RedProperty.LineBlankTime);
            SetNumericUpDownControlValue(numericUpDown_LineBlankPotential, extendProperty.RedProperty.LineBlankPotential);
            SetNumericUpDownControlValue(numericUpDown_BlankPotential, extendProperty.RedProperty.BlankPotential);
            checkBox_PWMWidthEn.Checked = extendProperty.IsPWMWidthEnable;
            checkBox_LineBlankSwitch.Checked = extendProperty.RedProperty.LineBlankSwitchEnable;
            checkBox_ScanSwitch.Checked = extendProperty.IsScanSwitchEnable;
            uC_ChipCurrentGain1.SetCurrentGain(extendProperty.RedGain, extendProperty.GreenGain, extendProperty.BlueGain);
        }

        /// <summary>
        /// 获取界面普通模式过来的数据
        /// </summary>
        /// <param name="extendProperty"></param>
        private void GetDataFromOridinaryUI(ChipICND2112RGBVExtendPropey extendProperty)
        {
            if ((extendProperty == null) || (extendProperty.RedProperty == null) || (extendProperty.GreenProperty == null) || (extendProperty.BlueProperty == null)) return;
            // Edits are written into RedProperty only; GreenProperty and BlueProperty are not
            // changed here.
            extendProperty.RedProperty.EffectiveBits = comboBox_EffectiveBitsValue;
            extendProperty.ScanCount = comboBox_ScanSelectValue;
            // The decimal values are cast to byte. The designer maximums of 15, 8, 3 and 15 keep
            // them within byte range.
            extendProperty.RedProperty.LineFreeTime = (byte)numericUpDown_LineFreeTime.Value;
            extendProperty.RedProperty.LineBlankTime = (byte)numericUpDown_LineBlankTime.Value;
            extendProperty.RedProperty.LineBlankPotential = (byte)numericUpDown_LineBlankPotential.Value;
            extendProperty.RedProperty.BlankPotential = (byte)numericUpDown_BlankPotential.Value;
            extendProperty.IsPWMWidthEnable = checkBox_PWMWidthEn.Checked;
            extendProperty.RedProperty.LineBlankSwitchEnable = checkBox_LineBlankSwitch.Checked;
            extendProperty.IsScanSwitchEnable = checkBox_ScanSwitch.Checked;
            int redGain = 0;
            int greenGain = 0;
            int blueGain = 0;
            // The three gains come back through out parameters from the gain control.
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            extendProperty.RedGain = redGain;
            extendProperty.GreenGain = greenGain;
            extendProperty.BlueGain = blueGain;
        }

        private void SendRegistorData()
        {
            // Saving first means the bytes sent match the visible view, including edits not yet
            // saved.
            SaveDataParam();
            byte[] firstdata, seconddata, thirdata;
            firstdata = _extendProperty.GetFirstGroupBytes();
            seconddata = _extendProperty.GetSecondGroupBytes();
            thirdata = _extendProperty.GetThirdGroupBytes();

            String tempString;
            bool result = false;
            // The groups are sent one after another, each to its own address, with a synchronous
            // call. A failure on any group shows the failure message and skips the remaining
            // groups. The success message appears only after the third group succeeds.
            result = SendSynchronizeCmdToScaner(0x0200008Du, firstdata);
            if (!result)
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", base.LanguageTable, out tempString))
                {
                    tempString = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, tempString, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            result = SendSynchronizeCmdToScaner(0x020000EAu, seconddata);
            if (!result)
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", base.LanguageTable, out tempString))
                {
                    tempString = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, tempString, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            result = SendSynchronizeCmdToScaner(0x02000071u, thirdata);

            if (result)
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", base.LanguageTable, out tempString))
                {
                    tempString = "发送成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, tempString, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", base.LanguageTable, out tempString))
                {
                    tempString = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, tempString, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

        }

        /// <summary>
        /// This handles a completed request. When called off the UI thread, it re-invokes itself on
        /// the UI thread through Invoke and returns, so the message boxes run on the thread that
        /// owns the control.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (InvokeRequired)
            {
                CompletePackageRequestEventHandler reqHandler = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                Invoke(reqHandler, new object[] { sender, e });
                return;
            }

            String tempString = string.Empty;
            // A request counts as successful only when the ack code is 0, the communication result
            // is SUCCESS and the package result is ok. Of the successful requests, only the tag
            // "SetConfigRegisterWrite3" shows a message. Any failure shows the failure message.
            if ((e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.SUCCESS) && (e.Request.PackResult == PackageResults.ok))
            {
                switch (e.Request.Tag)
                {
                    case "SetConfigRegisterWrite3":
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", base.LanguageTable, out tempString))
                        {
                            tempString = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, tempString, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        break;
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", base.LanguageTable, out tempString))
                {
                    tempString = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, tempString, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }

        }
        /// <summary>
        /// While the expert panel is visible, text on the button that contains the advanced-mode
        /// label is replaced with the ordinary-mode label. This keeps the button naming the mode it
        /// switches to.
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            string expertName = crystalButton_expert.Text;
            if (panel_expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", base.LanguageTable, out expertName))
                {
                    expertName = "高级模式";
                }
                if (crystalButton_expert.Text.Contains(expertName))
                {
                    if (!CustomTransform.GetLanguageString("OrdinaryMode", base.LanguageTable, out expertName))
                    {
                        expertName = "普通模式";
                    }
                    crystalButton_expert.Text = expertName;
                }
            }
        }

        /// <summary>
        /// After confirmation, the chip registers are reset to their defaults and only the visible
        /// view is refreshed. The other view is filled from the property on the next toggle.
        /// </summary>
        private void crystalButton_DefaultValue_Click(object sender, EventArgs e)
        {
            // The confirmation text falls back to the given Chinese string when the language table
            // has no entry.
            string temp = GetLangControlText(base.LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, temp, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Warning);
            if (result == DialogResult.OK)
            {
                _extendProperty.SetChipRegisterDefaultValue();
                if (panel_expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI(_extendProperty);
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOridinaryUI(_extendProperty);
                }
            }
        }

        /// <summary>
        /// Whenever the expert panel is shown or hidden, the button text is set from its
        /// visibility. This agrees with the text EnabledControl sets.
        /// </summary>
        private void panel_expert_VisibleChanged(object sender, EventArgs e)
        {
            String tempString;
            if (panel_expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", base.LanguageTable, out tempString))
                {
                    tempString = "普通模式";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", base.LanguageTable, out tempString))
                {
                    tempString = "高级模式";
                }
            }
            crystalButton_expert.Text = tempString;
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only during explicit disposal, and the base
            // class always gets the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.comboBox_EffectiveBits = new Nova.Control.ComboBoxWithTooltip();
            this.label_EffectiveBits = new System.Windows.Forms.Label();
            this.comboBox_ScanSelect = new Nova.Control.ComboBoxWithTooltip();
            this.label_ScanSelect = new System.Windows.Forms.Label();
            this.label_LineFreeTime = new System.Windows.Forms.Label();
            this.numericUpDown_LineFreeTime = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlanking50 = new System.Windows.Forms.Label();
            this.numericUpDown_LineBlankTime = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlankPotential = new System.Windows.Forms.Label();
            this.numericUpDown_LineBlankPotential = new System.Windows.Forms.NumericUpDown();
            this.label_PWMEnable = new System.Windows.Forms.Label();
            this.label_ScanSwitch = new System.Windows.Forms.Label();
            this.label_LineBlankSwitch = new System.Windows.Forms.Label();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.numericUpDown_BlankPotential = new System.Windows.Forms.NumericUpDown();
            this.label_BlankPotential = new System.Windows.Forms.Label();
            this.checkBox_PWMWidthEn = new System.Windows.Forms.CheckBox();
            this.checkBox_ScanSwitch = new System.Windows.Forms.CheckBox();
            this.checkBox_LineBlankSwitch = new System.Windows.Forms.CheckBox();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.uC_ChipExtendRegThird = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegSecond = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegFirst = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_SendData = new Nova.Control.CrystalButton();
            this.crystalButton_DefaultValue = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineFreeTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankPotential)).BeginInit();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankPotential)).BeginInit();
            this.panel_expert.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_EffectiveBits
            // 
            this.comboBox_EffectiveBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EffectiveBits.FormattingEnabled = true;
            this.comboBox_EffectiveBits.Location = new System.Drawing.Point(118, 9);
            this.comboBox_EffectiveBits.Name = "comboBox_EffectiveBits";
            this.comboBox_EffectiveBits.Size = new System.Drawing.Size(71, 20);
            this.comboBox_EffectiveBits.TabIndex = 218;
            // 
            // label_EffectiveBits
            // 
            this.label_EffectiveBits.AutoEllipsis = true;
            this.label_EffectiveBits.Location = new System.Drawing.Point(28, 12);
            this.label_EffectiveBits.Name = "label_EffectiveBits";
            this.label_EffectiveBits.Size = new System.Drawing.Size(76, 24);
            this.label_EffectiveBits.TabIndex = 217;
            this.label_EffectiveBits.Text = "有效位数:";
            // 
            // comboBox_ScanSelect
            // 
            this.comboBox_ScanSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ScanSelect.FormattingEnabled = true;
            this.comboBox_ScanSelect.Location = new System.Drawing.Point(120, 136);
            this.comboBox_ScanSelect.Name = "comboBox_ScanSelect";
            this.comboBox_ScanSelect.Size = new System.Drawing.Size(71, 20);
            this.comboBox_ScanSelect.TabIndex = 220;
            // 
            // label_ScanSelect
            // 
            this.label_ScanSelect.AutoEllipsis = true;
            this.label_ScanSelect.Location = new System.Drawing.Point(28, 139);
            this.label_ScanSelect.Name = "label_ScanSelect";
            this.label_ScanSelect.Size = new System.Drawing.Size(76, 21);
            this.label_ScanSelect.TabIndex = 219;
            this.label_ScanSelect.Text = "扫数选择:";
            // 
            // label_LineFreeTime
            // 
            this.label_LineFreeTime.AutoEllipsis = true;
            this.label_LineFreeTime.Location = new System.Drawing.Point(228, 10);
            this.label_LineFreeTime.Name = "label_LineFreeTime";
            this.label_LineFreeTime.Size = new System.Drawing.Size(76, 20);
            this.label_LineFreeTime.TabIndex = 221;
            this.label_LineFreeTime.Text = "行空闲时间:";
            // 
            // numericUpDown_LineFreeTime
            // 
            this.numericUpDown_LineFreeTime.Location = new System.Drawing.Point(318, 8);
            this.numericUpDown_LineFreeTime.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LineFreeTime.Name = "numericUpDown_LineFreeTime";
            this.numericUpDown_LineFreeTime.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_LineFreeTime.TabIndex = 222;
            this.numericUpDown_LineFreeTime.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // label_LineBlanking50
            // 
            this.label_LineBlanking50.AutoEllipsis = true;
            this.label_LineBlanking50.Location = new System.Drawing.Point(29, 52);
            this.label_LineBlanking50.Name = "label_LineBlanking50";
            this.label_LineBlanking50.Size = new System.Drawing.Size(76, 20);
            this.label_LineBlanking50.TabIndex = 223;
            this.label_LineBlanking50.Text = "行消隐时间:";
            // 
            // numericUpDown_LineBlankTime
            // 
            this.numericUpDown_LineBlankTime.Location = new System.Drawing.Point(118, 50);
            this.numericUpDown_LineBlankTime.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_LineBlankTime.Name = "numericUpDown_LineBlankTime";
            this.numericUpDown_LineBlankTime.Size = new System.Drawing.Size(69, 21);
            this.numericUpDown_LineBlankTime.TabIndex = 224;
            this.numericUpDown_LineBlankTime.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label_LineBlankPotential
            // 
            this.label_LineBlankPotential.AutoEllipsis = true;
            this.label_LineBlankPotential.Location = new System.Drawing.Point(229, 53);
            this.label_LineBlankPotential.Name = "label_LineBlankPotential";
            this.label_LineBlankPotential.Size = new System.Drawing.Size(76, 20);
            this.label_LineBlankPotential.TabIndex = 225;
            this.label_LineBlankPotential.Text = "行消隐电位:";
            // 
            // numericUpDown_LineBlankPotential
            // 
            this.numericUpDown_LineBlankPotential.Location = new System.Drawing.Point(318, 50);
            this.numericUpDown_LineBlankPotential.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LineBlankPotential.Name = "numericUpDown_LineBlankPotential";
            this.numericUpDown_LineBlankPotential.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_LineBlankPotential.TabIndex = 226;
            this.numericUpDown_LineBlankPotential.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label_PWMEnable
            // 
            this.label_PWMEnable.AutoEllipsis = true;
            this.label_PWMEnable.Location = new System.Drawing.Point(28, 95);
            this.label_PWMEnable.Name = "label_PWMEnable";
            this.label_PWMEnable.Size = new System.Drawing.Size(84, 20);
            this.label_PWMEnable.TabIndex = 227;
            this.label_PWMEnable.Text = "PWM是否展宽:";
            // 
            // label_ScanSwitch
            // 
            this.label_ScanSwitch.AutoEllipsis = true;
            this.label_ScanSwitch.Location = new System.Drawing.Point(228, 140);
            this.label_ScanSwitch.Name = "label_ScanSwitch";
            this.label_ScanSwitch.Size = new System.Drawing.Size(76, 20);
            this.label_ScanSwitch.TabIndex = 230;
            this.label_ScanSwitch.Text = "扫描开关:";
            // 
            // label_LineBlankSwitch
            // 
            this.label_LineBlankSwitch.AutoEllipsis = true;
            this.label_LineBlankSwitch.Location = new System.Drawing.Point(229, 93);
            this.label_LineBlankSwitch.Name = "label_LineBlankSwitch";
            this.label_LineBlankSwitch.Size = new System.Drawing.Size(83, 20);
            this.label_LineBlankSwitch.TabIndex = 233;
            this.label_LineBlankSwitch.Text = "列消隐开关:";
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankPotential);
            this.panel_Normal.Controls.Add(this.label_BlankPotential);
            this.panel_Normal.Controls.Add(this.checkBox_PWMWidthEn);
            this.panel_Normal.Controls.Add(this.checkBox_ScanSwitch);
            this.panel_Normal.Controls.Add(this.checkBox_LineBlankSwitch);
            this.panel_Normal.Controls.Add(this.label_PWMEnable);
            this.panel_Normal.Controls.Add(this.label_EffectiveBits);
            this.panel_Normal.Controls.Add(this.comboBox_EffectiveBits);
            this.panel_Normal.Controls.Add(this.label_LineBlankSwitch);
            this.panel_Normal.Controls.Add(this.label_ScanSelect);
            this.panel_Normal.Controls.Add(this.comboBox_ScanSelect);
            this.panel_Normal.Controls.Add(this.numericUpDown_LineFreeTime);
            this.panel_Normal.Controls.Add(this.label_ScanSwitch);
            this.panel_Normal.Controls.Add(this.label_LineFreeTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_LineBlankTime);
            this.panel_Normal.Controls.Add(this.label_LineBlanking50);
            this.panel_Normal.Controls.Add(this.numericUpDown_LineBlankPotential);
            this.panel_Normal.Controls.Add(this.label_LineBlankPotential);
            this.panel_Normal.Location = new System.Drawing.Point(16, 12);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(552, 366);
            this.panel_Normal.TabIndex = 236;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(7, 205);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(530, 150);
            this.uC_ChipCurrentGain1.TabIndex = 240;
            // 
            // numericUpDown_BlankPotential
            // 
            this.numericUpDown_BlankPotential.Location = new System.Drawing.Point(120, 173);
            this.numericUpDown_BlankPotential.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BlankPotential.Name = "numericUpDown_BlankPotential";
            this.numericUpDown_BlankPotential.Size = new System.Drawing.Size(69, 21);
            this.numericUpDown_BlankPotential.TabIndex = 240;
            this.numericUpDown_BlankPotential.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label_BlankPotential
            // 
            this.label_BlankPotential.AutoEllipsis = true;
            this.label_BlankPotential.Location = new System.Drawing.Point(29, 177);
            this.label_BlankPotential.Name = "label_BlankPotential";
            this.label_BlankPotential.Size = new System.Drawing.Size(76, 20);
            this.label_BlankPotential.TabIndex = 239;
            this.label_BlankPotential.Text = "消隐电位:";
            // 
            // checkBox_PWMWidthEn
            // 
            this.checkBox_PWMWidthEn.AutoSize = true;
            this.checkBox_PWMWidthEn.Location = new System.Drawing.Point(120, 94);
            this.checkBox_PWMWidthEn.Name = "checkBox_PWMWidthEn";
            this.checkBox_PWMWidthEn.Size = new System.Drawing.Size(48, 16);
            this.checkBox_PWMWidthEn.TabIndex = 238;
            this.checkBox_PWMWidthEn.Text = "开启";
            this.checkBox_PWMWidthEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_ScanSwitch
            // 
            this.checkBox_ScanSwitch.AutoSize = true;
            this.checkBox_ScanSwitch.Location = new System.Drawing.Point(318, 138);
            this.checkBox_ScanSwitch.Name = "checkBox_ScanSwitch";
            this.checkBox_ScanSwitch.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ScanSwitch.TabIndex = 237;
            this.checkBox_ScanSwitch.Text = "开启";
            this.checkBox_ScanSwitch.UseVisualStyleBackColor = true;
            // 
            // checkBox_LineBlankSwitch
            // 
            this.checkBox_LineBlankSwitch.AutoSize = true;
            this.checkBox_LineBlankSwitch.Location = new System.Drawing.Point(318, 92);
            this.checkBox_LineBlankSwitch.Name = "checkBox_LineBlankSwitch";
            this.checkBox_LineBlankSwitch.Size = new System.Drawing.Size(48, 16);
            this.checkBox_LineBlankSwitch.TabIndex = 236;
            this.checkBox_LineBlankSwitch.Text = "开启";
            this.checkBox_LineBlankSwitch.UseVisualStyleBackColor = true;
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegThird);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegSecond);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegFirst);
            this.panel_expert.Location = new System.Drawing.Point(580, 12);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(552, 366);
            this.panel_expert.TabIndex = 237;
            this.panel_expert.VisibleChanged += new System.EventHandler(this.panel_expert_VisibleChanged);
            // 
            // uC_ChipExtendRegThird
            // 
            this.uC_ChipExtendRegThird.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.uC_ChipExtendRegThird.Location = new System.Drawing.Point(11, 191);
            this.uC_ChipExtendRegThird.Name = "uC_ChipExtendRegThird";
            this.uC_ChipExtendRegThird.RegName = "第三组寄存器";
            this.uC_ChipExtendRegThird.Size = new System.Drawing.Size(261, 157);
            this.uC_ChipExtendRegThird.TabIndex = 7;
            // 
            // uC_ChipExtendRegSecond
            // 
            this.uC_ChipExtendRegSecond.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.uC_ChipExtendRegSecond.Location = new System.Drawing.Point(283, 12);
            this.uC_ChipExtendRegSecond.Name = "uC_ChipExtendRegSecond";
            this.uC_ChipExtendRegSecond.RegName = "第二组寄存器";
            this.uC_ChipExtendRegSecond.Size = new System.Drawing.Size(255, 159);
            this.uC_ChipExtendRegSecond.TabIndex = 6;
            // 
            // uC_ChipExtendRegFirst
            // 
            this.uC_ChipExtendRegFirst.Location = new System.Drawing.Point(11, 12);
            this.uC_ChipExtendRegFirst.Name = "uC_ChipExtendRegFirst";
            this.uC_ChipExtendRegFirst.RegName = "第一组寄存器";
            this.uC_ChipExtendRegFirst.Size = new System.Drawing.Size(260, 159);
            this.uC_ChipExtendRegFirst.TabIndex = 5;
            // 
            // crystalButton_expert
            // 
            this.crystalButton_expert.AutoEllipsis = true;
            this.crystalButton_expert.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_expert.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_expert.ButtonCornorRadius = 5;
            this.crystalButton_expert.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_expert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_expert.IsButtonFoucs = false;
            this.crystalButton_expert.Location = new System.Drawing.Point(23, 384);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(97, 28);
            this.crystalButton_expert.TabIndex = 238;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // crystalButton_SendData
            // 
            this.crystalButton_SendData.AutoEllipsis = true;
            this.crystalButton_SendData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SendData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SendData.ButtonCornorRadius = 5;
            this.crystalButton_SendData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SendData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SendData.IsButtonFoucs = false;
            this.crystalButton_SendData.Location = new System.Drawing.Point(478, 384);
            this.crystalButton_SendData.Name = "crystalButton_SendData";
            this.crystalButton_SendData.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_SendData.TabIndex = 239;
            this.crystalButton_SendData.Text = "发送";
            this.crystalButton_SendData.Transparency = 50;
            this.crystalButton_SendData.UseVisualStyleBackColor = false;
            this.crystalButton_SendData.Click += new System.EventHandler(this.crystalButton_SendData_Click);
            // 
            // crystalButton_DefaultValue
            // 
            this.crystalButton_DefaultValue.AutoEllipsis = true;
            this.crystalButton_DefaultValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultValue.ButtonCornorRadius = 3;
            this.crystalButton_DefaultValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultValue.IsButtonFoucs = false;
            this.crystalButton_DefaultValue.Location = new System.Drawing.Point(359, 384);
            this.crystalButton_DefaultValue.Name = "crystalButton_DefaultValue";
            this.crystalButton_DefaultValue.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_DefaultValue.TabIndex = 317;
            this.crystalButton_DefaultValue.Text = "默认值";
            this.crystalButton_DefaultValue.Transparency = 50;
            this.crystalButton_DefaultValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultValue.Click += new System.EventHandler(this.crystalButton_DefaultValue_Click);
            // 
            // UC_ICND2112Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.crystalButton_DefaultValue);
            this.Controls.Add(this.crystalButton_SendData);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_ICND2112Extend";
            this.Size = new System.Drawing.Size(1146, 430);
            this.Load += new System.EventHandler(this.UC_ICND2112Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineFreeTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankPotential)).EndInit();
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankPotential)).EndInit();
            this.panel_expert.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
