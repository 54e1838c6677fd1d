/*
 * Provides the extended-settings control for the CS2017S RGBV chip, which MEF exports as a
 * UC_ChipExtendBase. A normal view edits each red, green and blue channel through combo boxes,
 * level spinners, enable checkboxes and a gain widget, and an advanced view inside panel_expert
 * edits the same settings as raw register bytes. Both views read and write the shared
 * _extendProperty model: the constructor builds the option lists and binds them to the channel
 * objects, and Load translates the texts and shows the mode the model records. Switching mode or
 * sending first copies the visible view into the model, and sending serializes the model and
 * broadcasts it, with the reply handled on the UI thread.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using System.Collections;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using static Nova.Resource.Language.MultiLanguageUtils;
using Nova.Equipment.Protocol.TGProtocol;
using System.ComponentModel.Composition;
using Nova.Drawing;

namespace SyveTra.GigabitSystem.UI
{

    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_CS2017SExtend : UC_ChipExtendBase
    {
        #region 成员变量
        /// <summary>
        /// Bindings made in the constructor refer to the channel objects of the instance held at
        /// that time, while the update and read methods below go through the field on every call.
        /// </summary>
        public ChipCS2017SRGBVExtendProperty ExtendProperty
        {
            get { return _extendProperty; } set { _extendProperty = value; }
        }

        /// <summary>
        /// Holds the whole chip configuration, and it is the only place data passes between the
        /// normal and advanced views.
        /// </summary>
        private ChipCS2017SRGBVExtendProperty _extendProperty = new ChipCS2017SRGBVExtendProperty();

        /// <summary>
        /// Entry index equals the register value, so 0 is slow and 1 is fast; Translate overwrites
        /// both entries in place once the language table is known.
        /// </summary>
        private string[]  _strPreponseSpeed = new string[]{ "慢", "快"};
        /// <summary>
        /// Set only by the mode button, it tells EnabledControl to carry data from the view being
        /// left into the view being shown; it is cleared after the copy, so the call from Load
        /// copies nothing.
        /// </summary>
        private bool _isClick = false;
        private GainInfo _sendGainInfo;

        /// <summary>
        /// Each combo gets its own BindingSource even though the three channels hold the same
        /// items, because WinForms combos bound to one source share a currency manager and would
        /// all move together when one selection changed.
        /// </summary>
        private BindingSource _redInflectionCurrent = new BindingSource();
        private BindingSource _greenInflectionCurrent = new BindingSource();
        private BindingSource _blueInflectionCurrent = new BindingSource();

        private BindingSource _redSetCurrentPosition = new BindingSource();
        private BindingSource _greenSetCurrentPosition = new BindingSource();
        private BindingSource _blueSetCurrentPosition = new BindingSource();

        private BindingSource _redResponseSpeed = new BindingSource();
        private BindingSource _greenResponseSpeed = new BindingSource();
        private BindingSource _blueResponseSpeed = new BindingSource();

        #endregion

        #region 构造函数
        public UC_CS2017SExtend()
        {
            InitializeComponent();
            // Identifies which chip this control handles to the base class.
            this.ChipType = ChipType.CS2017S_RGBV;

            // Runs before any language table is assigned, so the speed names start untranslated
            // until Load calls Translate.
            InitialNormalUIControl();

        } 
        #endregion

        #region 事件处理
        /// <summary>
        /// The order matters: texts are translated first, then the register view is filled from the
        /// model, then EnabledControl shows one view; because _isClick is false here it copies
        /// nothing and only refreshes the normal view when that mode is active.
        /// </summary>
        private void UC_CS2017Extend_Load(object sender, EventArgs e)
        {
            Translate();
            UpdateAdvancedUI();
            EnabledControl(_extendProperty.IsAdvancedMode, true);
        }

        private void Translate()
        {
            // The keys are looked up in lower case, so "Slowly" matches an entry stored as
            // "slowly"; a missing entry keeps the current text.
            _strPreponseSpeed[0] = GetLangControlText(LanguageTable, "Slowly", _strPreponseSpeed[0]);
            _strPreponseSpeed[1] = GetLangControlText(LanguageTable, "Quickly", _strPreponseSpeed[1]);
            // The three speed lists share these items, which the constructor built untranslated.
            for (int i = 0; i < 2; i++)
            {
                ((ComboBoxDataSet)_redResponseSpeed[i]).Name = _strPreponseSpeed[i];
            }
        }

        /// <summary>
        /// Returns the table entry for the lower-cased key, or defaultText when the table is null
        /// or has no such key.
        /// </summary>
        private string GetLangControlText(Hashtable hasTable, string controlName, string defaultText)
        {
            if (hasTable != null && hasTable.Contains(controlName.ToLower()))
            {
                return (string)hasTable[controlName.ToLower()];
            }
            return defaultText;
        }
        #endregion

        #region 扩展功能
        private void InitialNormalUIControl()
        {
            // One Binding variable is reused for each of the nine bindings below, since each is
            // added to its control right after creation.
            Binding bindData = null;            
            ComboBoxDataSet comboBoxDataSet = null;         

            //初始化拐点电流
            comboBox_RInflectionCurrent.Items.Clear();
            comboBox_GInflectionCurrent.Items.Clear();
            comboBox_BInflectionCurrent.Items.Clear();

            // Builds two options: i = 0 gives 0.3 shown as "0.3" with value 0, and i = 1 gives 0.3
            // + 0.2 shown as "0.5" with value 1; the "f1" format follows the current culture's
            // decimal separator.
            for (int i = 0; i < 2; i++)
            {
                //0：0.3A
                comboBoxDataSet = new ComboBoxDataSet((0.3f + i * 0.2f).ToString("f1"), Convert.ToByte(i));
                _redInflectionCurrent.Add(comboBoxDataSet);
                _greenInflectionCurrent.Add(comboBoxDataSet);
                _blueInflectionCurrent.Add(comboBoxDataSet);
            }

            comboBox_RInflectionCurrent.DisplayMember = "Name";
            comboBox_RInflectionCurrent.ValueMember = "Data";
            comboBox_RInflectionCurrent.DataSource = _redInflectionCurrent;
            // SelectedValue is bound with OnPropertyChanged, so choosing an item writes its Data
            // byte straight into the channel's property without waiting for validation.
            bindData = new Binding("SelectedValue", ExtendProperty.RedProperty, "InflectionCurrent", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RInflectionCurrent.DataBindings.Add(bindData);

            comboBox_GInflectionCurrent.DisplayMember = "Name";
            comboBox_GInflectionCurrent.ValueMember = "Data";
            comboBox_GInflectionCurrent.DataSource = _greenInflectionCurrent;
            bindData = new Binding("SelectedValue", ExtendProperty.GreenProperty, "InflectionCurrent", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GInflectionCurrent.DataBindings.Add(bindData);

            comboBox_BInflectionCurrent.DisplayMember = "Name";
            comboBox_BInflectionCurrent.ValueMember = "Data";
            comboBox_BInflectionCurrent.DataSource = _blueInflectionCurrent;
            bindData = new Binding("SelectedValue", ExtendProperty.BlueProperty, "InflectionCurrent", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BInflectionCurrent.DataBindings.Add(bindData);


            //初始化档位设定
            //0:1档   
            //1:2档
            //2:3档 
            //3：4档 
            comboBox_RSetCurrentPosition.Items.Clear();
            comboBox_GSetCurrentPosition.Items.Clear();
            comboBox_BSetCurrentPosition.Items.Clear();
            // Four positions are shown as "1" to "4" and stored as 0 to 3; for example i = 2
            // displays "3" and stores byte 2.
            for (int i = 0; i < 4; i++)
            {
                 comboBoxDataSet = new ComboBoxDataSet((i + 1).ToString(), Convert.ToByte(i));
                _redSetCurrentPosition.Add(comboBoxDataSet);
                _greenSetCurrentPosition.Add(comboBoxDataSet);
                _blueSetCurrentPosition.Add(comboBoxDataSet);
            }

            comboBox_RSetCurrentPosition.DisplayMember = "Name";
            comboBox_RSetCurrentPosition.ValueMember = "Data";
            comboBox_RSetCurrentPosition.DataSource = _redSetCurrentPosition;
            bindData = new Binding("SelectedValue", ExtendProperty.RedProperty, "SetCurrentPosition", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RSetCurrentPosition.DataBindings.Add(bindData);

            comboBox_GSetCurrentPosition.DisplayMember = "Name";
            comboBox_GSetCurrentPosition.ValueMember = "Data";
            comboBox_GSetCurrentPosition.DataSource = _greenSetCurrentPosition;
            bindData = new Binding("SelectedValue", ExtendProperty.GreenProperty, "SetCurrentPosition", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GSetCurrentPosition.DataBindings.Add(bindData);

            comboBox_BSetCurrentPosition.DisplayMember = "Name";
            comboBox_BSetCurrentPosition.ValueMember = "Data";
            comboBox_BSetCurrentPosition.DataSource = _blueSetCurrentPosition;
            bindData = new Binding("SelectedValue", ExtendProperty.BlueProperty, "SetCurrentPosition", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BSetCurrentPosition.DataBindings.Add(bindData);


            //初始化响应速度设定
            //1： 快
            //0： 慢
            comboBox_RResponseSpeed.Items.Clear();
            comboBox_GResponseSpeed.Items.Clear();
            comboBox_BResponseSpeed.Items.Clear();

            // Uses _strPreponseSpeed for the names, so the items carry the untranslated texts
            // until Translate renames them.
            for (int i = 0; i < 2; i++)
            {
                comboBoxDataSet = new ComboBoxDataSet(_strPreponseSpeed[i], Convert.ToByte(i));
                _redResponseSpeed.Add(comboBoxDataSet);
                _greenResponseSpeed.Add(comboBoxDataSet);
                _blueResponseSpeed.Add(comboBoxDataSet);
            }

            comboBox_RResponseSpeed.DisplayMember = "Name";
            comboBox_RResponseSpeed.ValueMember = "Data";
            comboBox_RResponseSpeed.DataSource = _redResponseSpeed;
            bindData = new Binding("SelectedValue", ExtendProperty.RedProperty, "ResponseSpeed", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RResponseSpeed.DataBindings.Add(bindData);

            comboBox_GResponseSpeed.DisplayMember = "Name";
            comboBox_GResponseSpeed.ValueMember = "Data";
            comboBox_GResponseSpeed.DataSource = _greenResponseSpeed;
            bindData = new Binding("SelectedValue", ExtendProperty.GreenProperty, "ResponseSpeed", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GResponseSpeed.DataBindings.Add(bindData);

            comboBox_BResponseSpeed.DisplayMember = "Name";
            comboBox_BResponseSpeed.ValueMember = "Data";
            comboBox_BResponseSpeed.DataSource = _blueResponseSpeed;
            bindData = new Binding("SelectedValue", ExtendProperty.BlueProperty, "ResponseSpeed", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BResponseSpeed.DataBindings.Add(bindData);
        }

        /// <summary>
        /// Pushes every per-channel model value into the normal controls and reloads the gain
        /// widget; it does nothing when no model is set.
        /// </summary>
        private void UpdateNormalUI()
        {
            if (_extendProperty == null) return;
            SetComBoxControlValue(comboBox_RInflectionCurrent, _extendProperty.RedProperty.InflectionCurrent);
            SetComBoxControlValue(comboBox_GInflectionCurrent, _extendProperty.GreenProperty.InflectionCurrent);
            SetComBoxControlValue(comboBox_BInflectionCurrent, _extendProperty.BlueProperty.InflectionCurrent);

            SetComBoxControlValue(comboBox_RSetCurrentPosition, _extendProperty.RedProperty.SetCurrentPosition);
            SetComBoxControlValue(comboBox_GSetCurrentPosition, _extendProperty.GreenProperty.SetCurrentPosition);
            SetComBoxControlValue(comboBox_BSetCurrentPosition, _extendProperty.BlueProperty.SetCurrentPosition);
            SetComBoxControlValue(comboBox_RResponseSpeed, _extendProperty.RedProperty.ResponseSpeed);
            SetComBoxControlValue(comboBox_GResponseSpeed, _extendProperty.GreenProperty.ResponseSpeed);
            SetComBoxControlValue(comboBox_BResponseSpeed, _extendProperty.BlueProperty.ResponseSpeed);

            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationLevel, _extendProperty.RedProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationLevel, _extendProperty.GreenProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationLevel, _extendProperty.BlueProperty.ShadowEliminationLevel);

            checkBox_rIsElimateShadow.Checked = _extendProperty.RedProperty.LineEliminationEnable;
            checkBox_gIsElimateShadow.Checked = _extendProperty.GreenProperty.LineEliminationEnable;
            checkBox_bIsElimateShadow.Checked = _extendProperty.BlueProperty.LineEliminationEnable;

            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        private void UpdateAdvancedUI()
        {
            if (_extendProperty == null) return;

            // The register editor always reflects the serialized first group, so any change made
            // on the normal side must reach the model before this runs.
            byte[] value = _extendProperty.GetFirstGroupBytes();
            uC_ChipExtendReg1.UpdataRegValue(value);

            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// Every combo must have a selection, because a null SelectedValue makes the unboxing cast
        /// to byte throw; the spinners range from 0 to 7, so their values fit a byte.
        /// </summary>
        private void GetDataFromNormalUI()
        {

            _extendProperty.RedProperty.InflectionCurrent = (byte)comboBox_RInflectionCurrent.SelectedValue;
            _extendProperty.GreenProperty.InflectionCurrent = (byte)comboBox_GInflectionCurrent.SelectedValue;
            _extendProperty.BlueProperty.InflectionCurrent = (byte)comboBox_BInflectionCurrent.SelectedValue;

            _extendProperty.RedProperty.SetCurrentPosition = (byte)comboBox_RSetCurrentPosition.SelectedValue;
            _extendProperty.GreenProperty.SetCurrentPosition = (byte)comboBox_GSetCurrentPosition.SelectedValue;
            _extendProperty.BlueProperty.SetCurrentPosition = (byte)comboBox_BSetCurrentPosition.SelectedValue;
            _extendProperty.RedProperty.ResponseSpeed = (byte)comboBox_RResponseSpeed.SelectedValue;
            _extendProperty.GreenProperty.ResponseSpeed = (byte)comboBox_GResponseSpeed.SelectedValue;
            _extendProperty.BlueProperty.ResponseSpeed = (byte)comboBox_BResponseSpeed.SelectedValue;

            _extendProperty.RedProperty.LineEliminationEnable = checkBox_rIsElimateShadow.Checked;
            _extendProperty.GreenProperty.LineEliminationEnable = checkBox_gIsElimateShadow.Checked;
            _extendProperty.BlueProperty.LineEliminationEnable = checkBox_bIsElimateShadow.Checked;

            _extendProperty.RedProperty.ShadowEliminationLevel = (byte)numericUpDown_RShadowEliminationLevel.Value;
            _extendProperty.GreenProperty.ShadowEliminationLevel = (byte)numericUpDown_GShadowEliminationLevel.Value;
            _extendProperty.BlueProperty.ShadowEliminationLevel = (byte)numericUpDown_BShadowEliminationLevel.Value;


            int red, green, blue;
            // The gain widget reports red, green and blue as ints, which are narrowed to bytes for
            // the channel properties.
            uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            _extendProperty.RedProperty.CurrentGain = (byte)red;
            _extendProperty.GreenProperty.CurrentGain = (byte)green;
            _extendProperty.BlueProperty.CurrentGain = (byte)blue;

        }

        private void GetDataFromAdvancedUI()
        {
            // Parses the edited register bytes back into the model and replaces the channel values
            // the normal view would show.
            byte[] value = uC_ChipExtendReg1.GetRegValue();
            _extendProperty.FromFirstGroupBytes(value);
        }

        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // The flag is raised before the model is toggled so EnabledControl copies data from
            // the view being left.
            _isClick = true;
            ExtendProperty.IsAdvancedMode = !ExtendProperty.IsAdvancedMode;
            EnabledControl(ExtendProperty.IsAdvancedMode, false);
        }

        /// <summary>
        /// Here enable means advanced mode: the button then offers the way back to the normal view,
        /// and the reverse otherwise.
        /// </summary>
        private void EnabledControl(bool enable, bool isInital)
        {
            string strInfo = string.Empty;
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out strInfo))
                {
                    strInfo = "普通模式";
                }
                crystalButton_expert.Text = strInfo;
                panel_expert.Visible = true;
                if (_isClick)
                {
                    // Entering advanced mode flows normal controls into the model and then into
                    // the register editor, so edits made in the normal view are kept.
                    GetDataFromNormalUI();
                    UpdateAdvancedUI();
                    _isClick = false;
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out strInfo))
                {
                    strInfo = "高级模式";
                }
                panel_expert.Visible = false;
                crystalButton_expert.Text = strInfo;
                if (_isClick)
                {
                    // Leaving advanced mode parses the register bytes first, so the UpdateNormalUI
                    // call below shows the edited values.
                    GetDataFromAdvancedUI();
                    _isClick = false;
                }
                UpdateNormalUI();
            }
        }

        #endregion

        #region 发送拓展数据
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }

        /// <summary>
        /// Saving first makes the bytes sent match whichever view is visible, even if the mode was
        /// never switched.
        /// </summary>
        private void SendExtendData()
        {
            SaveDataParam();

            byte[] value = null;
            // Serializes the model into the first register group that the write request carries.
            value = _extendProperty.GetFirstGroupBytes();

            //发送包请求
            PackageRequestWriteData packageRequestSendExtendData = TGProtocolParser.WriteFirstGroupRegistorGain(
                SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", false,
                value, null, CompleteRequestSendExtendData);


            //发送
            ServerProxy.SendRequestWriteData(packageRequestSendExtendData);
        }

        /// <summary>
        /// Takes data from the view the model's mode flag marks as active; the other view's unsaved
        /// edits are not read.
        /// </summary>
        public override void SaveDataParam()
        {
            if (ExtendProperty.IsAdvancedMode)
            {
                GetDataFromAdvancedUI();
            }
            else
            {
                GetDataFromNormalUI();
            }
        }

        /// <summary>
        /// The reply may arrive on another thread, so when Invoke is required the handler calls
        /// itself synchronously on the UI thread and the message box is shown there.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (!InvokeRequired)
            {
                string strInfo = string.Empty;
                // Success needs all three checks: ack code 0, no communication error and an ok
                // package result; any other combination shows the failure message.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.NONE && e.Request.PackResult == PackageResults.ok)
                {
                    // Only requests tagged "SetConfigRegister", the tag SendExtendData uses, get
                    // the success message, while a failure is reported whatever the tag.
                    if (e.Request.Tag == "SetConfigRegister")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strInfo))
                        {
                            strInfo = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strInfo))
                    {
                        strInfo = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                }
            }
            else
            {
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(d, new object[] { sender, e });
            }
        }
        #endregion

        /// <summary>
        /// Resets the model to the chip defaults and refreshes only the visible view, aligning the
        /// mode flag with the panel; nothing is sent to the hardware here.
        /// </summary>
        private void crystalButton_SetDefaultVaule_Click(object sender, EventArgs e)
        {
            if (_extendProperty == null) return;
            _extendProperty.SetChipRegisterDefaultValue();
            if (panel_expert.Visible)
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

        /// <summary>
        /// Runs whenever the panel is shown or hidden, including from EnabledControl, and keeps the
        /// mode button offering the view that is not currently shown.
        /// </summary>
        private void panel_expert_VisibleChanged(object sender, EventArgs e)
        {
            string strInfo = string.Empty;
            if (panel_expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out strInfo))
                {
                    strInfo = "普通模式";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out strInfo))
                {
                    strInfo = "高级模式";
                }
            }
            crystalButton_expert.Text = strInfo;
        }

        private class ComBoxData
        {
            public string UIvalue { get; set; }
            public byte RegValue { get; set; }

            public ComBoxData(string strUIvalue, byte value)
            {
                UIvalue = strUIvalue;
                RegValue = value;
            }
        }
    }
}
