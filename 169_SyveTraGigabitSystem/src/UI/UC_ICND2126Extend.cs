/*
 * Edits an ICND2126 chip's extended registers in two views and writes them to scan boards. The
 * Normal panel shows per-colour controls and current gains; the Expert panel shows two raw
 * register groups. _extendProperty is the working copy both views read and write, and
 * _scanBoardProperty carries a clone of it out through ScanBdProp. UpDateModel switches views and,
 * on a user toggle, moves values from the view being left into _extendProperty before the other
 * view is refreshed. Sending first saves the current view, then writes both register groups in
 * order and waits for each reply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_ICND2126Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// A fixed value of 0 for this control.
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }
        #region 寄存器
        /// <summary>
        /// Working copy shared by both views; each view's Update method reads it and each Get
        /// method writes it.
        /// </summary>
        private ChipICND2126RGBVExtendProperty _extendProperty = new ChipICND2126RGBVExtendProperty();
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// Getter copies the working values into the held ChipPropey before returning, so each read
        /// reflects the latest edits; setter clones the incoming chip data only when it is of the
        /// ICND2126 type, otherwise the previous working copy stays while the scan board object is
        /// still replaced.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipICND2126RGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                if (value.ChipPropey is ChipICND2126RGBVExtendProperty)
                {
                    ChipICND2126RGBVExtendProperty extendproperty = value.ChipPropey as ChipICND2126RGBVExtendProperty;
                    _extendProperty = (ChipICND2126RGBVExtendProperty)extendproperty.Clone(); ;
                }
                _scanBoardProperty = value;
            }
        }

        /// <summary>
        /// Labels for the saving-power modes; the array index is the value stored in
        /// SavingPowerMode. Translate overwrites the entries in place before InitialUC adds them to
        /// the combo box.
        /// </summary>
        private string[] _strEnergySavingMode = new string[] { "常规模式", "节能模式1", "节能模式2"};

        /// <summary>
        /// Set by the mode button so UpDateModel knows a user toggle (not the initial load)
        /// happened and must carry values across views; cleared once it has.
        /// </summary>
        bool _isClick = false;
        /// <summary>
        /// True only while UpDateModel sets the button text, so the TextChanged handler does not
        /// replace it.
        /// </summary>
        bool _isInitUI = false;
        #endregion

        /// <summary>
        /// InitializeComponent must run first because it creates every control the later methods
        /// use.
        /// </summary>
        public UC_ICND2126Extend()
        {
            InitializeComponent();

            ChipType = ChipType.Chip_ICND2126;
        }

        #region 方法

        // 加载窗口关联事件处理程序。
        private void UC_ICND2126Extend_Load(object sender, EventArgs e)
        {
            //更新多语言
            this.UpdateLanguage();
            // Translation runs before InitialUC so the combo box is filled with translated labels.
            Translate();
            InitialUC();

            // Gain step info is set before any gain values are shown.
            InitCurrentGain(_extendProperty);

            // Both views are filled here, so the later UpDateModel call with _isClick false has no
            // values to carry over.
            UpdateAdvancedUI();
            UpdateNormalUI();
            UpDateModel(_extendProperty.IsAdvancedMode);

            // The designer places the expert panel beside the normal one at x=648; moving it to
            // (6, 8) stacks the two, and a width of 654 trims the designer's 1289 to about one
            // panel (6 + 636 plus margin).
            panel_Expert.Location = panel_Normal.Location;
            this.Size = new Size(654, this.Size.Height);
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        public override void SaveDataParam()
        {
            // Only the view in the current mode is read; the other view's controls are ignored.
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

            // The clone stored in the scan board object is separate from the working copy; the
            // next line reads it back through the ScanBdProp getter, which runs CopyTo again
            // before returning.
            _scanBoardProperty.ChipPropey = (ChipICND2126RGBVExtendProperty)_extendProperty.Clone();
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipICND2126RGBVExtendProperty);
        }

        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            ChipExtReg1.UpdateLanguage(base.LanguageFileName, base.ProxyLangName);
            ChipExtReg2.UpdateLanguage(base.LanguageFileName, base.ProxyLangName);

            // Assumes StrRegList holds at least two names, one per register group.
            ChipExtReg1.RegName = StrRegList[0];
            ChipExtReg2.RegName = StrRegList[1];

            _strEnergySavingMode[0] = GetLangControlText(base.LanguageTable, "ConventionalMode", _strEnergySavingMode[0]);
            _strEnergySavingMode[1] = GetLangControlText(base.LanguageTable, "EnergySavingMode1", _strEnergySavingMode[1]);
            _strEnergySavingMode[2] = GetLangControlText(base.LanguageTable, "EnergySavingMode2", _strEnergySavingMode[2]);
        }

        #region 数据交换

        /// <summary>
        /// 更新高级模式UI界面
        /// </summary>
        private void UpdateAdvancedUI()
        {
            // Leaves the register views unchanged when any colour property is missing.
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }


            // The first group feeds ChipExtReg1 and the second feeds ChipExtReg2;
            // GetAdvancedFromUI reads them back in the same pairing.
            byte[] regProperty1 = _extendProperty.GetFirstGroupBytes();
            byte[] regProperty2 = _extendProperty.GetSecondGroupBytes();

            ChipExtReg1.UpdataRegValue(regProperty1);
            ChipExtReg2.UpdataRegValue(regProperty2);
        }

        /// <summary>
        /// 从UI界面获取高级模式下数据
        /// </summary>
        private void GetAdvancedFromUI()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }

            byte[] regProperty1 = ChipExtReg1.GetRegValue();
            byte[] regProperty2 = ChipExtReg2.GetRegValue();

            // Each group is padded into an 8-byte buffer, so each register view must return at
            // most 8 bytes or Array.Copy throws; missing bytes stay 0.
            byte[] buf1 = new byte[8];
            Array.Copy(regProperty1, buf1, regProperty1.Length);
            // Byte 6 becomes 1 when the expert panel is visible; otherwise it keeps the value read
            // from the view.
            if (panel_Expert.Visible)
            {
                buf1[6] = 1;
            }
            // PointDetectType is added shifted into the upper four bits, e.g. a type of 2 adds
            // 0x20, turning 1 into 0x21.
            buf1[6] += (byte)(_extendProperty.PointDetectType << 4);

            byte[] buf2 = new byte[8];
            Array.Copy(regProperty2, buf2, regProperty2.Length);

            _extendProperty.FromFirstGroupBytes(buf1);
            _extendProperty.FromSecondGroupBytes(buf2);
        }

        /// <summary>
        /// 更新Normal模式UI界面
        /// </summary>
        private void UpdateNormalUI()
        {
            // Field values are written into the controls; the Maximum values the designer set on
            // the numeric boxes (15 and 3) are not applied here.
            this.checkBox_ShadowEliminationElectric_R.Checked = _extendProperty.RedProperty.ShadowEliminationEn;
            this.checkBox_ShadowEliminationElectric_G.Checked = _extendProperty.GreenProperty.ShadowEliminationEn;
            this.checkBox_ShadowEliminationElectric_B.Checked = _extendProperty.BlueProperty.ShadowEliminationEn;

            SetNumericUpDownControlValue(this.numericUpDown_ShadowEliminationElectric_R, _extendProperty.RedProperty.ShadowEliminationElectric);
            SetNumericUpDownControlValue(this.numericUpDown_ShadowEliminationElectric_G, _extendProperty.GreenProperty.ShadowEliminationElectric);
            SetNumericUpDownControlValue(this.numericUpDown_ShadowEliminationElectric_B, _extendProperty.BlueProperty.ShadowEliminationElectric);

            SetNumericUpDownControlValue(this.numericUpDown_InflectionPiont_R, _extendProperty.RedProperty.InflectionPiont);
            SetNumericUpDownControlValue(this.numericUpDown_InflectionPiont_G, _extendProperty.GreenProperty.InflectionPiont);
            SetNumericUpDownControlValue(this.numericUpDown_InflectionPiont_B, _extendProperty.BlueProperty.InflectionPiont);

            // Only the red channel's saving mode is shown, because one combo box serves all three
            // colours.
            SetComBoxControlValue(this.comboBox_savingPowerMode, _extendProperty.RedProperty.SavingPowerMode);
         
            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 从UI界面获取Normal模式下数据
        /// </summary>
        private void GetNormalFromUI()
        {
            _extendProperty.RedProperty.ShadowEliminationEn = this.checkBox_ShadowEliminationElectric_R.Checked;
            _extendProperty.GreenProperty.ShadowEliminationEn = this.checkBox_ShadowEliminationElectric_G.Checked;
            _extendProperty.BlueProperty.ShadowEliminationEn = this.checkBox_ShadowEliminationElectric_B.Checked;

            // Designer limits keep these values within 0 to 15, so the byte casts do not overflow.
            _extendProperty.RedProperty.ShadowEliminationElectric = (byte)(this.numericUpDown_ShadowEliminationElectric_R.Value);
            _extendProperty.GreenProperty.ShadowEliminationElectric = (byte)(this.numericUpDown_ShadowEliminationElectric_G.Value);
            _extendProperty.BlueProperty.ShadowEliminationElectric = (byte)(this.numericUpDown_ShadowEliminationElectric_B.Value);

            // Designer limits keep these values within 0 to 3.
            _extendProperty.RedProperty.InflectionPiont = (byte)(this.numericUpDown_InflectionPiont_R.Value);
            _extendProperty.GreenProperty.InflectionPiont = (byte)(this.numericUpDown_InflectionPiont_G.Value);
            _extendProperty.BlueProperty.InflectionPiont = (byte)(this.numericUpDown_InflectionPiont_B.Value);

            // The single combo index goes to all three colours; InitialUC selects index 0 so the
            // index is normally not -1.
            _extendProperty.RedProperty.SavingPowerMode = (byte)(this.comboBox_savingPowerMode.SelectedIndex);
            _extendProperty.GreenProperty.SavingPowerMode = (byte)(this.comboBox_savingPowerMode.SelectedIndex);
            _extendProperty.BlueProperty.SavingPowerMode = (byte)(this.comboBox_savingPowerMode.SelectedIndex);

            int r, g, b;
            // Gains come back as ints through out parameters and are stored without range checks
            // here.
            uC_ChipCurrentGain1.GetCurrentGain(out r, out g, out b);
            _extendProperty.RedGain = r;
            _extendProperty.GreenGain = g;
            _extendProperty.BlueGain = b;
        }

        /// <summary>
        /// Load passes the field itself, so the null check on the parameter and the reads of
        /// _extendProperty refer to the same object.
        /// </summary>
        private void InitCurrentGain(ChipICND2126RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null)
                return;

            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }
        #endregion

        /// <summary>
        /// 初始化计算参数高级模式
        /// </summary>
        private void InitialUC()
        {
            // Clearing first keeps repeated calls from adding the three labels twice.
            this.comboBox_savingPowerMode.Items.Clear();
            this.comboBox_savingPowerMode.Items.Add(_strEnergySavingMode[0]);
            this.comboBox_savingPowerMode.Items.Add(_strEnergySavingMode[1]);
            this.comboBox_savingPowerMode.Items.Add(_strEnergySavingMode[2]);
            this.comboBox_savingPowerMode.SelectedIndex = 0;
        }

        /// <summary>
        /// 进入高级模式按钮事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // _isClick must be set before UpDateModel so that it carries values across views.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;

            UpDateModel(_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// Shows the expert panel when enable is true and hides it otherwise, sets the button
        /// caption to the mode it would switch to, and on a user toggle saves the departing view
        /// into _extendProperty. Entering advanced mode reads the normal controls and refreshes the
        /// register views; leaving it reads the register views and then always refreshes the normal
        /// controls.
        /// </summary>
        private void UpDateModel(bool enable)
        {
            if (_scanBoardProperty == null || _extendProperty == null)
            {
                return;
            }

            // Set before the button text changes below, so the TextChanged handler leaves that
            // text alone.
            _isInitUI = true;

            string text = "";
            if (enable == true)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out text))
                {
                    text = "普通模式";
                }

                crystalButton_Advance.Text = text;
                if (_isClick == true)
                {
                    GetNormalFromUI();
                    UpdateAdvancedUI();

                    _isClick = false;
                }
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out text))
                {
                    text = "高级模式";
                }

                crystalButton_Advance.Text = text;
                if (_isClick == true)
                {
                    GetAdvancedFromUI();

                    _isClick = false;
                }

                UpdateNormalUI();
            }

            // Stores the mode last so SaveDataParam and the default button see the view that is
            // now shown.
            _extendProperty.IsAdvancedMode = enable;

            _isInitUI = false;
        }

        /// <summary>
        /// Runs on text changes made outside UpDateModel, e.g. during language updates, and resets
        /// the caption from panel visibility: the normal-mode text when the expert panel is shown,
        /// otherwise the text looked up under "SeniorSMode" with a default fallback.
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            if (_isInitUI == false)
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
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out str))
                    {
                        str = "高级模式";
                    }
                }

                crystalButton_Advance.Text = str;
            }
        }

        /// <summary>
        /// After the user confirms, resets the registers, pushes a clone into the scan board
        /// object, then refreshes only the view that is visible and sets the mode to match it.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            //还原默认值
            string message = GetLangControlText(LanguageTable,"MessageBoxContent","恢复默认值?");
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, message,
                                                                        "", MessageBoxButtons.OKCancel,
                                                                        MessageBoxIconType.Question);
            if (result == DialogResult.OK)
            {
                _extendProperty.SetChipRegisterDefaultValue();
                _scanBoardProperty.ChipPropey = (ChipICND2126RGBVExtendProperty)_extendProperty.Clone();
                _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipICND2126RGBVExtendProperty);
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
            }
        }

        /// <summary>
        /// Handler for the send button; all work is in SendRegData.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// 发送寄存器命令
        /// </summary>
        private void SendRegData()
        {
            // SaveDataParam runs before the bytes are taken, so the data sent matches the controls
            // in the current view.
            if (_extendProperty == null)
            {
                return;
            }

            SaveDataParam();
            byte[] data = _extendProperty.GetFirstGroupBytes(); 
            byte[] data2 = _extendProperty.GetSecondGroupBytes();
            string out_string = "";
            // The address is split into two 16-bit halves in SendSynchronizeCmd: 0x200008d gives
            // 0x0200 and 0x008D, and the second group's 0x20000ea gives 0x0200 and 0x00EA.
            uint address2 = 0x200008d;
            // The second group is only sent if the first write succeeded; each failure shows one
            // warning and stops.
            if (!SendSynchronizeCmd(address2, data))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out out_string))
                {
                    out_string = "发送失败！";
                }

                CustomMessageBox.ShowCustomMessageBox(ParentForm, out_string, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else if (!SendSynchronizeCmd(0x20000ea, data2))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out out_string))
                {
                    out_string = "发送失败！";
                }

                CustomMessageBox.ShowCustomMessageBox(ParentForm, out_string, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out out_string))
                {
                    out_string = "发送成功！";
                }

                CustomMessageBox.ShowCustomMessageBox(ParentForm, out_string, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        /// <summary>
        /// Sends one broadcast write to the scan boards and blocks the calling thread until the
        /// reply callback signals or 5000 ms pass. Returns false if the request is not accepted or
        /// the wait times out; otherwise returns what the callback recorded.
        /// </summary>
        private bool SendSynchronizeCmd(UInt32 address, byte[] data)
        {
            bool isSuccess = false;

            AutoResetEvent are = new AutoResetEvent(false);

            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName, 0xFE,
                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                    1, SystemAddress.PORT_BROADCAST_ADDRESS,
                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                    (UInt16)(address >> 16),
                                                    (UInt16)address,
                                                    0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                    null, false, data, data.Length,
                                                    null,
                                                    (sender, obj) =>
                                                    {
                                                        // The callback writes isSuccess through the lambda's
                                                        // captured variable, which the waiting thread reads
                                                        // after WaitOne returns.
                                                        isSuccess = false;

                                                        // All three results must show success: an ack code of 0, a
                                                        // successful comm result and a successful pack result.
                                                        if (obj.Request.AckCode == 0 && obj.Request.CommResult == Nova.IO.Port.CommResults.CR_SUCCESS
                                                            && obj.Request.PackResult == PackageResults.ok)
                                                        {
                                                            isSuccess = true;
                                                        }

                                                        // Signalled whether or not the write succeeded, so
                                                        // the wait ends as soon as any reply arrives.
                                                        are.Set();
                                                    });

            // If the proxy refuses the request, the method returns false without waiting.
            bool bsendRecv = ServerProxy.SendRequestWriteData(request);
            if (!bsendRecv)
            {
                return false;
            }

            // A timeout returns false even if a later reply would have reported success.
            bool isTime = are.WaitOne(5000);
            if (!isTime)
            {
                return false;
            }

            return isSuccess;
        }
        #endregion
    }
}
