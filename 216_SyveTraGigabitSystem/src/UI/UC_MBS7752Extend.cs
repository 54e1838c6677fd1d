/*
 * Edits and sends extended register settings for one RGB chip type, with one set of values each
 * for the red, green and blue chips. Settings can be edited two ways. A normal panel has
 * per-colour checkboxes, numeric fields and a current-gain control. An advanced panel has a grid
 * of raw 16-bit registers. Both views read from and write to one working copy, `_extendProperty`,
 * which is cloned from the scan board property when `ScanBdProp` is assigned. Switching modes,
 * saving and sending all copy the visible view into that copy first. Hardware writes go through
 * the base class's `SendRegDataToHW`. Tagged requests are chained, and their results are reported,
 * in `CompleteRequestDealing`.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    using Message = Nova.Message;
    using IO = Nova.IO;
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_MBS7752Extend : UC_ChipExtendBase
    {
        #region Fields
            /// <summary>
            /// Snapshot of the chip's timing and gray-depth values, taken when `ScanBdProp` is
            /// assigned. `ResetScanBdPropData` writes the snapshot back into the working copy
            /// before each save or default reset, so neither view can change these values.
            /// </summary>
            private byte _m;
            private byte _div;
            private byte _subField;
            private byte _grayDepth;
            private bool _isGrayEnhncedMode;
            private int _gradualTransitionOptimizationTimeTNum;
            private ushort _shadowEliminationTimeTNum;
            /// <summary>
            /// Working copy that both views edit. It starts as an empty instance, so the control
            /// can load even if no chip property of this type was ever assigned.
            /// </summary>
            private ChipMBS7752RGBVExtendProperty _extendProperty = new ChipMBS7752RGBVExtendProperty();
            /// <summary>
            /// Scan board settings that the save and default paths write back into.
            /// `ResetScanBdPropData` also reads the scan type from it.
            /// </summary>
            private ScanBoardProperty _scanBdProp = new ScanBoardProperty();
            /// <summary>
            /// Set only by the mode button, so that `UpDateModel` knows to move values between the
            /// two views. At load it stays false and the views are only shown or hidden.
            /// </summary>
            private bool _isClick = false;
            /// <summary>
            /// True while `UpDateModel` is changing the mode button text, so that
            /// `crystalButton_expert_TextChanged` does not overwrite that text.
            /// </summary>
            private bool _isInitUI = false;
        #endregion

        #region Properties
        /// <summary>
        /// Getter returns the stored scan board object. The setter expects a non-null value,
        /// because it reads `value.ChipPropey` before any check.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set
            {
                // The `as` cast yields null for any other chip property type. In that case the
                // working copy and the snapshot keep their previous contents, and only the scan
                // board reference is replaced.
                ChipMBS7752RGBVExtendProperty property = value.ChipPropey as ChipMBS7752RGBVExtendProperty;
                if (property != null)
                {
                    // Cloned, so that edits in this control change the scan board's chip property
                    // only when `SaveDataParam` or the default reset assigns it back.
                    _extendProperty = (ChipMBS7752RGBVExtendProperty)property.Clone();
                    _m = property.M;
                    _div = property.DIV;
                    _subField = property.SubField;
                    _grayDepth = property.GrayDepth;
                    _isGrayEnhncedMode = property.IsGrayEnhncedMode;
                    _gradualTransitionOptimizationTimeTNum = property.GradualTransitionOptimizationTimeTNum;
                    _shadowEliminationTimeTNum = property.ShadowEliminationTimeTNum;
                }
                // Stored even when the chip property is not of this type, so that
                // `ResetScanBdPropData` can still read the scan type from it.
                _scanBdProp = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the designer layout, then sets the chip type that this extension page is
        /// registered for.
        /// </summary>
        public UC_MBS7752Extend()
        {
            InitializeComponent();
            ChipType = new ChipType(409, false);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Copies the visible view into the working copy. Only the active view is read, because the
        /// hidden one may be stale. It then restores the snapshot fields and attaches the working
        /// copy to the scan board property. `SendRegData` calls this before building the bytes it
        /// sends.
        /// </summary>
        public override void SaveDataParam()
        {
            // In advanced mode the grid is the source of truth. Reading the normal controls
            // instead would discard register edits made in the grid.
            if (_extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI();
            }
            else
            {
                GetNormalFromUI();
            }
            // Runs after the UI read, so the scan type and snapshot values win over anything the
            // UI wrote.
            ResetScanBdPropData();
            // From here on the scan board property refers to the working copy itself, not to a
            // clone. Later edits to the working copy are therefore visible through `ScanBdProp`.
            _scanBdProp.ChipPropey = _extendProperty;
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipMBS7752RGBVExtendProperty);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Writes the scan type from the module settings, and the values captured when `ScanBdProp`
        /// was last assigned, into the working copy.
        /// </summary>
        private void ResetScanBdPropData()
        {
            // The scan type is an enum, so it goes through `int` before the narrowing cast to
            // `byte`.
            _extendProperty.ScanType = (byte)(int)_scanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.M = _m;
            _extendProperty.DIV = _div;
            _extendProperty.SubField = _subField;
            _extendProperty.GrayDepth = _grayDepth;
            _extendProperty.IsGrayEnhncedMode = _isGrayEnhncedMode;
            _extendProperty.GradualTransitionOptimizationTimeTNum = _gradualTransitionOptimizationTimeTNum;
            _extendProperty.ShadowEliminationTimeTNum = _shadowEliminationTimeTNum;
        }

        #region Events

        /// <summary>
        /// Runs the load-time setup in order. Language text is loaded and the grid headers
        /// translated before the grid is built, because `InitRegistorList` reads `_strRegistor`.
        /// The gain control is filled, and then the view for the stored mode is shown.
        /// </summary>
        private void UC_MBS7752Extend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            Translate();
            // Builds one row per register from the working copy. The advanced view depends on
            // these rows existing, because `UpdateAdvancedUI` and `GetAdvancedFromUI` index them
            // directly.
            InitRegistorList();
            InitCurrentGain(_extendProperty);
            // `_isClick` is false here, so no values move between views. In advanced mode the grid
            // shows what `InitRegistorList` just filled in. In normal mode `UpdateNormalUI` fills
            // the controls.
            UpDateModel(_extendProperty.IsAdvancedMode);
            // The designer places the two panels side by side. Here the expert panel is moved on
            // top of the normal one, so that toggling its `Visible` property swaps the views.
            panel_Expert.Location = panel_Normal.Location;
            // Trims the width to about half the designer width of 1308, now that only one panel's
            // column is needed.
            Size = new System.Drawing.Size(654, Size.Height);
        }

        #region UI Events

        /// <summary>
        /// Toggles the mode. `_isClick` is set first so that `UpDateModel` copies the leaving
        /// view's values into the working copy and refreshes the entering view.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 模式
        /// </summary>
        /// <param name="enable"></param>
        private void UpDateModel(bool enable)
        {
            // Guards against a null scan board or working copy. Neither is null after construction
            // unless something outside this class assigns null.
            if (_scanBdProp == null || _extendProperty == null)
            {
                return;
            }
            // Raised before the button text is set, so the `TextChanged` handler ignores the
            // change made here.
            _isInitUI = true;
            string languageText = "";
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out languageText))
                {
                    languageText = "普通模式";
                }
                crystalButton_Advance.Text = languageText;
                // The normal controls go into the property before the grid is refreshed from the
                // register arrays, so the grid reflects any normal-mode edits that the property
                // carries into its registers.
                if (_isClick)
                {
                    // Reads the normal controls into the property. `UpdateAdvancedUI` then
                    // rewrites the grid cells from the register arrays.
                    GetNormalFromUI();
                    UpdateAdvancedUI();
                    _isClick = false;
                }
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out languageText))
                {
                    languageText = "高级模式";
                }
                crystalButton_Advance.Text = languageText;
                // Only a click parses the grid back, because at load the grid was built from the
                // property and holds nothing new. The normal controls are refreshed in both cases.
                if (_isClick)
                {
                    GetAdvancedFromUI();
                    _isClick = false;
                }
                // Runs whether or not the mode was clicked, so the normal controls always match
                // the property when this view is shown.
                UpdateNormalUI();
            }
            // The click handler has already flipped this flag. It is set again here so that calls
            // from load also leave it matching the view shown.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// Handles text changes not made by `UpDateModel`, for example when the language is
        /// applied. It resets the button to the label for the other mode, based on which panel is
        /// visible. The key looked up in the normal branch differs from the one `UpDateModel` uses,
        /// though both share the same fallback text.
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        { 
            if (_isInitUI == false)
            {
                string languageText;
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out languageText))
                    {
                        languageText = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out languageText))
                    {
                        languageText = "高级模式";
                    }
                }
                // Setting the text here raises `TextChanged` again. The second pass computes the
                // same string, and WinForms raises no event when the text is unchanged, so the
                // handler does not recurse further.
                crystalButton_Advance.Text = languageText;
            }
        }

        /// <summary>
        /// Checks an edited register cell. The text must parse as hexadecimal and fall within
        /// 0x0000 to 0xFFFF. Any failure resets the cell to "0000" and shows a message. This keeps
        /// `GetAdvancedFromUI`, which converts every cell to `UInt16`, from meeting unparsable
        /// text.
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string languageText = string.Empty;
            int row = e.RowIndex;
            int col = e.ColumnIndex;
            // The message is looked up before parsing, so both failure paths can show it.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out languageText))
            {
                languageText = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                // `Convert.ToInt32` with base 16 treats eight-digit input as two's complement. For
                // example, "FFFFFFFF" parses to -1, which the range check below rejects. A null
                // cell value throws in `ToString` and lands in the catch block.
                int data = Convert.ToInt32(dataGridView_RegistorList.Rows[row].Cells[col].Value.ToString(), 16);
                // For example, "10000" parses to 65536, which is above 0xFFFF, so the cell becomes
                // "0000". "00A5" parses to 165 and is kept as typed.
                if (data < 0 || data > 0xFFFF)
                {
                    dataGridView_RegistorList.Rows[row].Cells[col].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, languageText, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
            catch
            {
                // Covers invalid hex characters, empty text and a null cell value. In each case
                // the cell is given the same "0000" value as an out-of-range entry.
                dataGridView_RegistorList.Rows[row].Cells[col].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, languageText, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        /// <summary>
        /// Applies the open-circuit check setting to the hardware at once. It records the flag and
        /// writes the enable bit at one address. It then sends the same pulse sequence as the
        /// bad-point button, and ends with a one-byte command. None of these requests is tagged, so
        /// `CompleteRequestDealing` shows a message only if one of them fails.
        /// </summary>
        private void checkBox_OpenCircuitCheckEnable_Click(object sender, EventArgs e)
        {
            // The bad-point removal button is usable only while the open-circuit check is enabled.
            // `UpdateNormalUI` keeps the same rule.
            crystalButton_SetConfig.Enabled = checkBox_OpenCircuitCheckEnable.Checked;
            _extendProperty.OpenCircuitCheckEnable = checkBox_OpenCircuitCheckEnable.Checked;
            // Handled by the base class. It is called before the register writes below.
            SetBadPointEnToHW(checkBox_OpenCircuitCheckEnable.Checked);
            if (checkBox_OpenCircuitCheckEnable.Checked)
            {
                // The same group and position as in the else branch. Only the last argument
                // differs, following the checkbox.
                SendRegDataToHW(452984848U, _extendProperty.GetGroupBytesAndSetBit(2, 11, 1));
            }
            else
            {
                SendRegDataToHW(452984848U, _extendProperty.GetGroupBytesAndSetBit(2, 11, 0));
            }
            // Five group images are built from the current property. The two for groups 9 and 10
            // are each built twice, with the last argument 0 and then 1. They are sent in that
            // order, so those values are written low and then high.
            byte[] groupBytesAndSetBit1 = _extendProperty.GetGroupBytesAndSetBit(2, 13, 1);
            byte[] groupBytesAndSetBit2 = _extendProperty.GetGroupBytesAndSetBit(9, 15, 0);
            byte[] groupBytesAndSetBit3 = _extendProperty.GetGroupBytesAndSetBit(10, 15, 0);
            // `GetGroupBytesAndSetBit` is called before anything is sent, so the null check below
            // can skip the whole batch if any image is missing.
            byte[] groupBytesAndSetBit4 = _extendProperty.GetGroupBytesAndSetBit(9, 15, 1);
            byte[] groupBytesAndSetBit5 = _extendProperty.GetGroupBytesAndSetBit(10, 15, 1);
            // Either all six writes go out or none do. The delay and the final command still run
            // when the batch is skipped.
            if (groupBytesAndSetBit1 != null && groupBytesAndSetBit2 != null && groupBytesAndSetBit3 != null && (groupBytesAndSetBit4 != null && groupBytesAndSetBit5 != null))
            {
                SendRegDataToHW(452985600U, _extendProperty.GetGroupBytes(0));
                SendRegDataToHW(452985608U, groupBytesAndSetBit1);
                SendRegDataToHW(452985616U, groupBytesAndSetBit2);
                SendRegDataToHW(452985624U, groupBytesAndSetBit3);
                SendRegDataToHW(452985632U, groupBytesAndSetBit4);
                SendRegDataToHW(452985640U, groupBytesAndSetBit5);
            }
            // Blocks the UI thread for 50 ms, so the final command is issued at least that long
            // after the register batch.
            System.Threading.Thread.Sleep(50);
            // Untagged here, unlike the bad-point button's copy of this command. A success
            // therefore does not trigger the gain restore in `CompleteRequestDealing`.
            SendRegDataToHW(16777374U, new byte[1] { 2 });
        }

        /// <summary>
        /// Sends the bad-point removal sequence. This is the same six-write batch, delay and final
        /// command as the open-circuit handler. The final command is tagged "RemovePointResetCmd",
        /// so on success `CompleteRequestDealing` resends the full register set with the current
        /// gains and then reports success.
        /// </summary>
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            byte[] groupBytesAndSetBit1 = _extendProperty.GetGroupBytesAndSetBit(2, 13, 1);
            byte[] groupBytesAndSetBit2 = _extendProperty.GetGroupBytesAndSetBit(9, 15, 0);
            byte[] groupBytesAndSetBit3 = _extendProperty.GetGroupBytesAndSetBit(10, 15, 0);
            byte[] groupBytesAndSetBit4 = _extendProperty.GetGroupBytesAndSetBit(9, 15, 1);
            byte[] groupBytesAndSetBit5 = _extendProperty.GetGroupBytesAndSetBit(10, 15, 1);
            if (groupBytesAndSetBit1 != null && groupBytesAndSetBit2 != null && groupBytesAndSetBit3 != null && (groupBytesAndSetBit4 != null && groupBytesAndSetBit5 != null))
            {
                SendRegDataToHW(452985600U, _extendProperty.GetGroupBytes(0));
                SendRegDataToHW(452985608U, groupBytesAndSetBit1);
                SendRegDataToHW(452985616U, groupBytesAndSetBit2);
                SendRegDataToHW(452985624U, groupBytesAndSetBit3);
                SendRegDataToHW(452985632U, groupBytesAndSetBit4);
                SendRegDataToHW(452985640U, groupBytesAndSetBit5);
            }
            System.Threading.Thread.Sleep(50);
            // The tag starts the chain in `CompleteRequestDealing`. "RemovePointResetCmd" leads to
            // "RecoverCurrentGain", which leads to the success message.
            SendRegDataToHW(16777374U, new byte[1] { 2 }, "RemovePointResetCmd");
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// Saves the visible view into the property and sends the special group bytes to the
        /// register address. The tag makes `CompleteRequestDealing` show a success message when the
        /// write is acknowledged.
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }
            // Needed before building the bytes. Without it the send would use values from before
            // the latest UI edits.
            SaveDataParam();
            byte[] specialGroupBytes = this._extendProperty.GetSpecialGroupBytes();
            // A null byte image means nothing is sent, and no message appears.
            if (specialGroupBytes == null)
            {
                return;
            }
            SendRegDataToHW(452984832U, specialGroupBytes, "SendRegistorDataToHW");
        }

        /// <summary>
        /// 发送数据包成功后回调
        /// </summary>
        /// <param name="e"></param>
        protected override void CompleteRequestDealing(object sender, Message.Common.CompletePackageRequestEventArgs e)
        {
            // Hardware completions may arrive on another thread. The handler re-invokes itself on
            // the UI thread, because it touches controls and shows message boxes.
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler callback = new CompletePackageRequestEventHandler(this.CompleteRequestDealing);
                this.Invoke(callback, sender, e);
            }
            else
            {
                // A request counts as successful only if the acknowledgement code is zero, the
                // port reported `SOK` and the package result is ok. Any other combination,
                // whatever the tag, shows the failure message. Untagged requests that succeed show
                // nothing.
                if (e.Request.AckCode == 0 &&
                    e.Request.CommResult == IO.Port.CommResults.SOK &&
                    e.Request.PackResult == Message.Common.PackageResults.ok)
                {
                    // Only the explicit send button tags its request this way, so other successful
                    // writes stay silent.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, CustomTransform.GetLanguageStringDefault("SendExtendDataSuccessd", LanguageTable, "发送成功！"), "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }

                    // Second step of bad-point removal. The gains are read from the gain control,
                    // not from the stored property, so any unsaved gain edits on screen are what
                    // get restored.
                    if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        int redCurrentStep, greenCurrentStep, blueCurrentStep;

                        // The gain control returns step values, which are stored directly as the
                        // gains before the bytes are built.
                        uC_ChipCurrentGain1.GetCurrentGain(out redCurrentStep, out greenCurrentStep, out blueCurrentStep);
                        _extendProperty.RedGain = redCurrentStep;
                        _extendProperty.GreenGain = greenCurrentStep;
                        _extendProperty.BlueGain = blueCurrentStep;
                        // If the image cannot be built the chain stops silently, and no success
                        // message is shown.
                        byte[] specialGroupBytes = this._extendProperty.GetSpecialGroupBytes();
                        if (specialGroupBytes == null)
                        {
                            return;
                        }
                        // The tag leads to the final success message below once this write
                        // completes.
                        SendRegDataToHW(452984832U, specialGroupBytes, "RecoverCurrentGain");
                    }
                    // Last step of the bad-point chain. It reports success only after the gain
                    // restore write was acknowledged.
                    if (e.Request.Tag == "RecoverCurrentGain")
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, CustomTransform.GetLanguageStringDefault("SetDataSuccessd", LanguageTable, "去除坏点成功！"), "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    // Any failed request gets this message, including untagged writes from the
                    // reset and open-circuit handlers. A sequence with several failures can
                    // therefore show several boxes.
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, CustomTransform.GetLanguageStringDefault("SendExtendDataFault", LanguageTable, "发送失败！"), "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
        }

        /// <summary>
        /// After confirmation, loads the chip's default register values and restores the snapshot
        /// fields. It attaches the working copy to the scan board property, then refreshes
        /// whichever view is visible. Cancel leaves everything unchanged.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string languageText = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult dialogResult = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, languageText, "",
                                                             MessageBoxButtons.OKCancel, MessageBoxIconType.Warning);
            // The message box result is the only gate. Closing the box any way other than OK
            // counts as cancel.
            if (dialogResult == DialogResult.OK)
            {
                // Runs before `ResetScanBdPropData`, so the snapshot timing values overwrite
                // whatever the defaults set for them.
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanBdPropData();
                _scanBdProp.ChipPropey = _extendProperty;
                _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipMBS7752RGBVExtendProperty);
                //更新UI
                if (panel_Expert.Visible)
                {
                    // The mode flag is synced to the visible panel, so a later save reads the same
                    // view that was just refreshed.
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
        /// Loads defaults without a confirmation prompt and refreshes only the normal controls.
        /// Unlike the confirmed default handler, it does not attach the working copy to the scan
        /// board property.
        /// </summary>
        private void CrystalButton_DefaultOne_Click(object sender, EventArgs e)
        {
            _extendProperty.SetChipRegisterDefaultValue();
            ResetScanBdPropData();
            UpdateNormalUI();
        }

        /// <summary>
        /// Runs the reset sequence. It builds register-group images for groups 0 to 17 twice. The
        /// only difference between the two sets is the last argument to `GetGroupBytesAndSetBit2`
        /// for group 5: 0 in the first set, 1 in the second. Both sets are written to consecutive
        /// addresses 8 apart. Then five fixed byte blocks are written, and a one-byte command
        /// follows after a 50 ms pause.
        /// </summary>
        private void crystalButton_DataReset_Click(object sender, EventArgs e)
        {
            // Every image is built before anything is sent, so a single missing group suppresses
            // the whole group batch.
            byte[] groupBytes1 = _extendProperty.GetAllGroupBytes(3);
            byte[] groupBytes2 = _extendProperty.GetAllGroupBytes(4);
            // First set: group 5 with last argument 0. The second set at `allGroupBytes17` uses 1,
            // so the hardware sees that value written low and then high.
            byte[] allGroupBytes1 = _extendProperty.GetGroupBytesAndSetBit2(5, 13, 12, 0);
            byte[] allGroupBytes2 = _extendProperty.GetAllGroupBytes(0);
            byte[] allGroupBytes3 = _extendProperty.GetAllGroupBytes(1);
            byte[] allGroupBytes4 = _extendProperty.GetAllGroupBytes(2);
            byte[] allGroupBytes5 = _extendProperty.GetAllGroupBytes(6);
            byte[] allGroupBytes6 = _extendProperty.GetAllGroupBytes(7);
            byte[] allGroupBytes7 = _extendProperty.GetAllGroupBytes(8);
            byte[] allGroupBytes8 = _extendProperty.GetAllGroupBytes(9);
            byte[] allGroupBytes9 = _extendProperty.GetAllGroupBytes(10);
            byte[] allGroupBytes10 = _extendProperty.GetAllGroupBytes(11);
            byte[] allGroupBytes11 = _extendProperty.GetAllGroupBytes(12);
            byte[] allGroupBytes12 = _extendProperty.GetAllGroupBytes(13);
            byte[] allGroupBytes13 = _extendProperty.GetAllGroupBytes(14);
            byte[] allGroupBytes14 = _extendProperty.GetAllGroupBytes(15);
            byte[] allGroupBytes15 = _extendProperty.GetAllGroupBytes(16);
            byte[] allGroupBytes16 = _extendProperty.GetAllGroupBytes(17);
            byte[] groupBytes3 = _extendProperty.GetAllGroupBytes(3);
            byte[] groupBytes4 = _extendProperty.GetAllGroupBytes(4);
            // The only image in the second set that differs from its counterpart in the first.
            byte[] allGroupBytes17 = _extendProperty.GetGroupBytesAndSetBit2(5, 13, 12, 1);
            byte[] allGroupBytes18 = _extendProperty.GetAllGroupBytes(0);
            byte[] allGroupBytes19 = _extendProperty.GetAllGroupBytes(1);
            byte[] allGroupBytes20 = _extendProperty.GetAllGroupBytes(2);
            byte[] allGroupBytes21 = _extendProperty.GetAllGroupBytes(6);
            byte[] allGroupBytes22 = _extendProperty.GetAllGroupBytes(7);
            byte[] allGroupBytes23 = _extendProperty.GetAllGroupBytes(8);
            byte[] allGroupBytes24 = _extendProperty.GetAllGroupBytes(9);
            byte[] allGroupBytes25 = _extendProperty.GetAllGroupBytes(10);
            byte[] allGroupBytes26 = _extendProperty.GetAllGroupBytes(11);
            byte[] allGroupBytes27 = _extendProperty.GetAllGroupBytes(12);
            byte[] allGroupBytes28 = _extendProperty.GetAllGroupBytes(13);
            byte[] allGroupBytes29 = _extendProperty.GetAllGroupBytes(14);
            byte[] allGroupBytes30 = _extendProperty.GetAllGroupBytes(15);
            byte[] allGroupBytes31 = _extendProperty.GetAllGroupBytes(16);
            byte[] allGroupBytes32 = _extendProperty.GetAllGroupBytes(17);
            // All 34 images must be non-null. Otherwise none of the group writes are sent,
            // although the fixed blocks and the final command below still go out.
            if (groupBytes1 != null && groupBytes2 != null && allGroupBytes1 != null && (allGroupBytes2 != null && allGroupBytes3 != null && (allGroupBytes4 != null && allGroupBytes5 != null)) && (allGroupBytes6 != null && allGroupBytes7 != null && (allGroupBytes8 != null && allGroupBytes9 != null) && (allGroupBytes10 != null && allGroupBytes11 != null)) && (allGroupBytes12 != null && allGroupBytes13 != null && (allGroupBytes14 != null && allGroupBytes15 != null) && (allGroupBytes16 != null && groupBytes3 != null)) && (groupBytes4 != null
                && allGroupBytes17 != null && (allGroupBytes18 != null && allGroupBytes19 != null) && (allGroupBytes20 != null && allGroupBytes21 != null)) && (allGroupBytes22 != null && allGroupBytes23 != null && (allGroupBytes24 != null && allGroupBytes25 != null) && (allGroupBytes26 != null && allGroupBytes27 != null)) && (allGroupBytes28 != null && allGroupBytes29 != null && (allGroupBytes30 != null && allGroupBytes31 != null) && allGroupBytes32 != null))
            {
                // Addresses rise by 8 per write, starting from 452985088. Groups are written in
                // the order 3, 4, 5, 0, 1, 2, then 6 to 17.
                SendRegDataToHW(452985088U, groupBytes1);
                SendRegDataToHW(452985096U, groupBytes2);
                SendRegDataToHW(452985104U, allGroupBytes1);
                SendRegDataToHW(452985112U, allGroupBytes2);
                SendRegDataToHW(452985120U, allGroupBytes3);
                SendRegDataToHW(452985128U, allGroupBytes4);
                SendRegDataToHW(452985136U, allGroupBytes5);
                SendRegDataToHW(452985144U, allGroupBytes6);
                SendRegDataToHW(452985152U, allGroupBytes7);
                SendRegDataToHW(452985160U, allGroupBytes8);
                SendRegDataToHW(452985168U, allGroupBytes9);
                SendRegDataToHW(452985176U, allGroupBytes10);
                SendRegDataToHW(452985184U, allGroupBytes11);
                SendRegDataToHW(452985192U, allGroupBytes12);
                SendRegDataToHW(452985200U, allGroupBytes13);
                SendRegDataToHW(452985208U, allGroupBytes14);
                SendRegDataToHW(452985216U, allGroupBytes15);
                SendRegDataToHW(452985224U, allGroupBytes16);
                SendRegDataToHW(452985216U, allGroupBytes15);
                SendRegDataToHW(452985224U, allGroupBytes16);
                // The second set starts here and follows the same group order, continuing the
                // address sequence.
                SendRegDataToHW(452985232U, groupBytes3);
                SendRegDataToHW(452985240U, groupBytes4);
                SendRegDataToHW(452985248U, allGroupBytes17);
                SendRegDataToHW(452985256U, allGroupBytes18);
                SendRegDataToHW(452985264U, allGroupBytes19);
                SendRegDataToHW(452985272U, allGroupBytes20);
                SendRegDataToHW(452985280U, allGroupBytes21);
                SendRegDataToHW(452985288U, allGroupBytes22);
                SendRegDataToHW(452985296U, allGroupBytes23);
                SendRegDataToHW(452985304U, allGroupBytes24);
                SendRegDataToHW(452985312U, allGroupBytes25);
                SendRegDataToHW(452985320U, allGroupBytes26);
                SendRegDataToHW(452985328U, allGroupBytes27);
                SendRegDataToHW(452985336U, allGroupBytes28);
                SendRegDataToHW(452985344U, allGroupBytes29);
                SendRegDataToHW(452985352U, allGroupBytes30);
                SendRegDataToHW(452985360U, allGroupBytes31);
                SendRegDataToHW(452985368U, allGroupBytes32);
            }
            // Fixed byte blocks written as-is to five consecutive addresses. They are sent whether
            // or not the group batch above was sent.
            byte[] bytes1 = new byte[8] { 7, 8, 9, 4, 5, 6, 10, 11 };
            byte[] bytes2 = new byte[8] { 12, 14, 15, 16, 17, 18, 19, 20 };
            byte[] bytes3 = new byte[8] { 21, 22, 7, 8, 9, 4, 5, 6 };
            byte[] bytes4 = new byte[8] { 10, 11, 12, 14, 15, 16, 17, 18 };
            byte[] bytes5 = new byte[4] { 19, 20, 21, 22 };
            // Each block goes to an address 8 above the previous one, starting at 234881824. The
            // last block holds four bytes instead of eight.
            SendRegDataToHW(234881824U, bytes1);
            SendRegDataToHW(234881832U, bytes2);
            SendRegDataToHW(234881840U, bytes3);
            SendRegDataToHW(234881848U, bytes4);
            SendRegDataToHW(234881856U, bytes5);
            // Blocks the UI thread 50 ms before the final one-byte command. No tag is given, so
            // only a failure is reported.
            System.Threading.Thread.Sleep(50);
            SendRegDataToHW(16777360U, new byte[1] { 1 });
        }

        #endregion

        #region Update UI
        /// <summary>
        /// Rewrites the grid's colour columns from the three register arrays. Row r shows register
        /// r. This relies on `InitRegistorList` having created at least `REG_LENGTH` rows.
        /// </summary>
        private void UpdateAdvancedUI()
        {
            for (int row = 0; row < _extendProperty.REG_LENGTH; row++)
            {

                // Formatted as four uppercase hex digits. For example, 42 becomes "002A", the same
                // form that `GetAdvancedFromUI` parses back.
                dataGridView_RegistorList.Rows[row].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[row].ToString("X4");
                dataGridView_RegistorList.Rows[row].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[row].ToString("X4");
                dataGridView_RegistorList.Rows[row].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[row].ToString("X4");
            }
        }

        /// <summary>
        /// Parses every grid row back into the register arrays, using columns 1 to 3 as red, green
        /// and blue. The row count must not exceed the array length.
        /// </summary>
        private void GetAdvancedFromUI()
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            // Uses the grid's row count, not `REG_LENGTH`. The two match because
            // `InitRegistorList` adds exactly `REG_LENGTH` rows.
            for (int row = 0; row < dataGridView_RegistorList.RowCount; row++)
            {
                DataGridViewRow dgvr = dataGridView_RegistorList.Rows[row];

                // `ToUInt16` with base 16 throws on non-hex text or on values above FFFF. The
                // `CellEndEdit` check resets such entries to "0000" before they reach here.
                _extendProperty.RedProperty.RegisterArray[row] = Convert.ToUInt16(dgvr.Cells[1].Value.ToString(), 16);

                _extendProperty.GreenProperty.RegisterArray[row] = Convert.ToUInt16(dgvr.Cells[2].Value.ToString(), 16);

                _extendProperty.BlueProperty.RegisterArray[row] = Convert.ToUInt16(dgvr.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// Pushes every per-colour feature value and enable flag from the working copy into the
        /// normal panel's controls, then updates the gain control.
        /// </summary>
        private void UpdateNormalUI()
        {
            checkBox_DarkBlockCompensation_R.Checked = _extendProperty.RedProperty.DarkBlockCompensationEn;
            checkBox_DarkBlockCompensation_G.Checked = _extendProperty.GreenProperty.DarkBlockCompensationEn;
            checkBox_DarkBlockCompensation_B.Checked = _extendProperty.BlueProperty.DarkBlockCompensationEn;

            SetNumericUpDownControlValue(numericUpDown_DarkBlockCompensationOne_R, _extendProperty.RedProperty.DarkBlockCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_DarkBlockCompensationOne_G, _extendProperty.GreenProperty.DarkBlockCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_DarkBlockCompensationOne_B, _extendProperty.BlueProperty.DarkBlockCompensationOne);

            SetNumericUpDownControlValue(numericUpDown_DarkBlockCompensationTwo_R, _extendProperty.RedProperty.DarkBlockCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_DarkBlockCompensationTwo_G, _extendProperty.GreenProperty.DarkBlockCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_DarkBlockCompensationTwo_B, _extendProperty.BlueProperty.DarkBlockCompensationTwo);

            SetNumericUpDownControlValue(numericUpDown_DarkBlockCompensationThree_R, _extendProperty.RedProperty.DarkBlockCompensationThree);
            SetNumericUpDownControlValue(numericUpDown_DarkBlockCompensationThree_G, _extendProperty.GreenProperty.DarkBlockCompensationThree);
            SetNumericUpDownControlValue(numericUpDown_DarkBlockCompensationThree_B, _extendProperty.BlueProperty.DarkBlockCompensationThree);

            SetNumericUpDownControlValue(numericUpDown_FirstSweepDimElimination_R, _extendProperty.RedProperty.FirstSweepDimElimination);
            SetNumericUpDownControlValue(numericUpDown_FirstSweepDimElimination_G, _extendProperty.GreenProperty.FirstSweepDimElimination);
            SetNumericUpDownControlValue(numericUpDown_FirstSweepDimElimination_B, _extendProperty.BlueProperty.FirstSweepDimElimination);

            checkBox_FirstSweepDimElimination_R.Checked = _extendProperty.RedProperty.FirstSweepDimEliminationEn;
            checkBox_FirstSweepDimElimination_G.Checked = _extendProperty.GreenProperty.FirstSweepDimEliminationEn;
            checkBox_FirstSweepDimElimination_B.Checked = _extendProperty.BlueProperty.FirstSweepDimEliminationEn;

            SetNumericUpDownControlValue(numericUpDown_AdvancedLowAshColorCastCompensation1_R, _extendProperty.RedProperty.AdvancedLowAshColorCastCompensation1);
            SetNumericUpDownControlValue(numericUpDown_AdvancedLowAshColorCastCompensation1_G, _extendProperty.GreenProperty.AdvancedLowAshColorCastCompensation1);
            SetNumericUpDownControlValue(numericUpDown_AdvancedLowAshColorCastCompensation1_B, _extendProperty.BlueProperty.AdvancedLowAshColorCastCompensation1);

            checkBox_AdvancedLowAshColorCastCompensation1_R.Checked = _extendProperty.RedProperty.AdvancedLowAshColorCastCompensation1En;
            checkBox_AdvancedLowAshColorCastCompensation1_G.Checked = _extendProperty.GreenProperty.AdvancedLowAshColorCastCompensation1En;
            checkBox_AdvancedLowAshColorCastCompensation1_B.Checked = _extendProperty.BlueProperty.AdvancedLowAshColorCastCompensation1En;

            SetNumericUpDownControlValue(numericUpDown_AdvancedLowAshColorCastCompensation2_R, _extendProperty.RedProperty.AdvancedLowAshColorCastCompensation2);
            SetNumericUpDownControlValue(numericUpDown_AdvancedLowAshColorCastCompensation2_G, _extendProperty.GreenProperty.AdvancedLowAshColorCastCompensation2);
            SetNumericUpDownControlValue(numericUpDown_AdvancedLowAshColorCastCompensation2_B, _extendProperty.BlueProperty.AdvancedLowAshColorCastCompensation2);

            checkBox_AdvancedLowAshColorCastCompensation2_R.Checked = _extendProperty.RedProperty.AdvancedLowAshColorCastCompensation2En;
            checkBox_AdvancedLowAshColorCastCompensation2_G.Checked = _extendProperty.GreenProperty.AdvancedLowAshColorCastCompensation2En;
            checkBox_AdvancedLowAshColorCastCompensation2_B.Checked = _extendProperty.BlueProperty.AdvancedLowAshColorCastCompensation2En;

            SetNumericUpDownControlValue(numericUpDown_LowGrayAdjustGrade_R, _extendProperty.RedProperty.LowGrayAdjustGrade);
            SetNumericUpDownControlValue(numericUpDown_LowGrayAdjustGrade_G, _extendProperty.GreenProperty.LowGrayAdjustGrade);
            SetNumericUpDownControlValue(numericUpDown_LowGrayAdjustGrade_B, _extendProperty.BlueProperty.LowGrayAdjustGrade);

            SetNumericUpDownControlValue(numericUpDown_LowGrayLevelOptimization_R, _extendProperty.RedProperty.LowGrayLevelOptimization);
            SetNumericUpDownControlValue(numericUpDown_LowGrayLevelOptimization_G, _extendProperty.GreenProperty.LowGrayLevelOptimization);
            SetNumericUpDownControlValue(numericUpDown_LowGrayLevelOptimization_B, _extendProperty.BlueProperty.LowGrayLevelOptimization);

            // The open-circuit flag is shared by all three colours. The bad-point button's enabled
            // state follows it, as in the checkbox click handler.
            checkBox_OpenCircuitCheckEnable.Checked = _extendProperty.OpenCircuitCheckEnable;
            crystalButton_SetConfig.Enabled = checkBox_OpenCircuitCheckEnable.Checked;
            SetNumericUpDownControlValue(numericUpDown_OpenTestGrade_R, _extendProperty.RedProperty.OpenTestGrade);
            SetNumericUpDownControlValue(numericUpDown_OpenTestGrade_G, _extendProperty.GreenProperty.OpenTestGrade);
            SetNumericUpDownControlValue(numericUpDown_OpenTestGrade_B, _extendProperty.BlueProperty.OpenTestGrade);

            // Gains are shown through the gain control. They go through a step conversion, unlike
            // the per-colour values above.
            SetCurrentGain1();
        }

        /// <summary>
        /// Reads every normal-panel control into the working copy's red, green and blue sections,
        /// then reads the three gains from the gain control.
        /// </summary>
        private void GetNormalFromUI()
        {
            _extendProperty.RedProperty.DarkBlockCompensationEn = checkBox_DarkBlockCompensation_R.Checked;
            _extendProperty.GreenProperty.DarkBlockCompensationEn = checkBox_DarkBlockCompensation_G.Checked;
            _extendProperty.BlueProperty.DarkBlockCompensationEn = checkBox_DarkBlockCompensation_B.Checked;

            // The casts cannot overflow. The designer limits these fields to 0–31, the low-gray
            // optimisation fields to 1–4, and the open-test grades to 1–8.
            _extendProperty.RedProperty.DarkBlockCompensationOne = (byte)numericUpDown_DarkBlockCompensationOne_R.Value;
            _extendProperty.GreenProperty.DarkBlockCompensationOne = (byte)numericUpDown_DarkBlockCompensationOne_G.Value;
            _extendProperty.BlueProperty.DarkBlockCompensationOne = (byte)numericUpDown_DarkBlockCompensationOne_B.Value;

            _extendProperty.RedProperty.DarkBlockCompensationTwo = (byte)numericUpDown_DarkBlockCompensationTwo_R.Value;
            _extendProperty.GreenProperty.DarkBlockCompensationTwo = (byte)numericUpDown_DarkBlockCompensationTwo_G.Value;
            _extendProperty.BlueProperty.DarkBlockCompensationTwo = (byte)numericUpDown_DarkBlockCompensationTwo_B.Value;

            _extendProperty.RedProperty.DarkBlockCompensationThree = (byte)numericUpDown_DarkBlockCompensationThree_R.Value;
            _extendProperty.GreenProperty.DarkBlockCompensationThree = (byte)numericUpDown_DarkBlockCompensationThree_G.Value;
            _extendProperty.BlueProperty.DarkBlockCompensationThree = (byte)numericUpDown_DarkBlockCompensationThree_B.Value;

            _extendProperty.RedProperty.FirstSweepDimElimination = (byte)numericUpDown_FirstSweepDimElimination_R.Value;
            _extendProperty.GreenProperty.FirstSweepDimElimination = (byte)numericUpDown_FirstSweepDimElimination_G.Value;
            _extendProperty.BlueProperty.FirstSweepDimElimination = (byte)numericUpDown_FirstSweepDimElimination_B.Value;

            _extendProperty.RedProperty.FirstSweepDimEliminationEn = checkBox_FirstSweepDimElimination_R.Checked;
            _extendProperty.GreenProperty.FirstSweepDimEliminationEn = checkBox_FirstSweepDimElimination_G.Checked;
            _extendProperty.BlueProperty.FirstSweepDimEliminationEn = checkBox_FirstSweepDimElimination_B.Checked;

            _extendProperty.RedProperty.AdvancedLowAshColorCastCompensation1 = (byte)numericUpDown_AdvancedLowAshColorCastCompensation1_R.Value;
            _extendProperty.GreenProperty.AdvancedLowAshColorCastCompensation1 = (byte)numericUpDown_AdvancedLowAshColorCastCompensation1_G.Value;
            _extendProperty.BlueProperty.AdvancedLowAshColorCastCompensation1 = (byte)numericUpDown_AdvancedLowAshColorCastCompensation1_B.Value;

            _extendProperty.RedProperty.AdvancedLowAshColorCastCompensation1En = checkBox_AdvancedLowAshColorCastCompensation1_R.Checked;
            _extendProperty.GreenProperty.AdvancedLowAshColorCastCompensation1En = checkBox_AdvancedLowAshColorCastCompensation1_G.Checked;
            _extendProperty.BlueProperty.AdvancedLowAshColorCastCompensation1En = checkBox_AdvancedLowAshColorCastCompensation1_B.Checked;

            _extendProperty.RedProperty.AdvancedLowAshColorCastCompensation2 = (byte)numericUpDown_AdvancedLowAshColorCastCompensation2_R.Value;
            _extendProperty.GreenProperty.AdvancedLowAshColorCastCompensation2 = (byte)numericUpDown_AdvancedLowAshColorCastCompensation2_G.Value;
            _extendProperty.BlueProperty.AdvancedLowAshColorCastCompensation2 = (byte)numericUpDown_AdvancedLowAshColorCastCompensation2_B.Value;

            _extendProperty.RedProperty.AdvancedLowAshColorCastCompensation2En = checkBox_AdvancedLowAshColorCastCompensation2_R.Checked;
            _extendProperty.GreenProperty.AdvancedLowAshColorCastCompensation2En = checkBox_AdvancedLowAshColorCastCompensation2_G.Checked;
            _extendProperty.BlueProperty.AdvancedLowAshColorCastCompensation2En = checkBox_AdvancedLowAshColorCastCompensation2_B.Checked;

            _extendProperty.RedProperty.LowGrayAdjustGrade = (byte)numericUpDown_LowGrayAdjustGrade_R.Value;
            _extendProperty.GreenProperty.LowGrayAdjustGrade = (byte)numericUpDown_LowGrayAdjustGrade_G.Value;
            _extendProperty.BlueProperty.LowGrayAdjustGrade = (byte)numericUpDown_LowGrayAdjustGrade_B.Value;

            _extendProperty.RedProperty.LowGrayLevelOptimization = (byte)numericUpDown_LowGrayLevelOptimization_R.Value;
            _extendProperty.GreenProperty.LowGrayLevelOptimization = (byte)numericUpDown_LowGrayLevelOptimization_G.Value;
            _extendProperty.BlueProperty.LowGrayLevelOptimization = (byte)numericUpDown_LowGrayLevelOptimization_B.Value;


            _extendProperty.OpenCircuitCheckEnable = checkBox_OpenCircuitCheckEnable.Checked;

            _extendProperty.RedProperty.OpenTestGrade = (byte)numericUpDown_OpenTestGrade_R.Value;
            _extendProperty.GreenProperty.OpenTestGrade = (byte)numericUpDown_OpenTestGrade_G.Value;
            _extendProperty.BlueProperty.OpenTestGrade = (byte)numericUpDown_OpenTestGrade_B.Value;

            // The gain control reports steps, which are stored directly as the gains.
            // `SetCurrentGain1` converts them back to steps for display.
            int red, green, blue;
            uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            _extendProperty.RedGain = red;
            _extendProperty.GreenGain = green;
            _extendProperty.BlueGain = blue;
        }

        /// <summary>
        /// Converts each stored gain to a step with `GetStepCurrentGain` and shows the three steps.
        /// The current values it also returns are not used here.
        /// </summary>
        private void SetCurrentGain1()
        {
            int redCurrentStep = 0, greenCurrentStep = 0, blueCurrentStep = 0;
            float redCurrentValue = 0, greenCurrentValue = 0, blueCurrentValue = 0;
            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain, out redCurrentStep, out redCurrentValue);
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain, out greenCurrentStep, out greenCurrentValue);
            _extendProperty.GetStepCurrentGain(_extendProperty.BlueGain, out blueCurrentStep, out blueCurrentValue);

            // All three steps are set together, after all three conversions are done.
            uC_ChipCurrentGain1.SetCurrentGain(redCurrentStep, greenCurrentStep, blueCurrentStep);
        }
        #endregion

        #region Init

        /// <summary>
        /// Grid column headers, in the same order as columns 0 to 3. The Chinese defaults stay when
        /// the language table has no entry.
        /// </summary>
        string[] _strRegistor = new string[4] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// Replaces each header with its translated text. It must run before `InitRegistorList`,
        /// which copies these strings into the column headers.
        /// </summary>
        private void Translate()
        {
            _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
            _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
            _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
            _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
        }

        /// <summary>
        /// Gives the gain control the chip's step table, then shows the current gains. The table is
        /// set first so the control has it before the steps arrive. The null check is on the
        /// argument, while the table is read from the field.
        /// </summary>
        private void InitCurrentGain(ChipMBS7752RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null)
            {
                return;
            }

            uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            SetCurrentGain1();
        }

        /// <summary>
        /// Rebuilds the register grid. It adds four fixed-width columns: index, red, green and
        /// blue. It then adds one row per register, filled with four-digit hex values. Only the
        /// three colour cells are left editable.
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the grid width, less the row header, into four columns, with 5 pixels of
            // slack each. For example, a 628-pixel grid with a 40-pixel row header gives 588 / 4 −
            // 5 = 142.
            int cellWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;

            // Clearing the columns first means a second call rebuilds the grid instead of
            // appending duplicate columns.
            dataGridView_RegistorList.Columns.Clear();

            DataGridViewTextBoxColumn column;

            column = new DataGridViewTextBoxColumn();
            column.Name = "RegistorIndex";
            column.HeaderText = _strRegistor[0];
            column.DataPropertyName = "RegistorIndex";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = cellWidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "RedChipRegistor";
            column.HeaderText = _strRegistor[1];
            column.DataPropertyName = "RedChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = cellWidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "GreenChipRegistor";
            column.HeaderText = _strRegistor[2];
            column.DataPropertyName = "GreenChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = cellWidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "BlueChipRegistor";
            column.HeaderText = _strRegistor[3];
            column.DataPropertyName = "BlueChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = cellWidth;
            dataGridView_RegistorList.Columns.Add(column);

            // Rows are cleared too, so the row count stays equal to `REG_LENGTH`, which the
            // advanced read and write loops depend on.
            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            int newRow = 0;
            // Row i holds register i of each colour's array. The index column displays it 1-based,
            // so the first row shows "1".
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 30;
                newRow = dataGridView_RegistorList.Rows.Add(row);
                dataGridView_RegistorList.Rows[newRow].Cells[0].Value = (i + 1).ToString();

                dataGridView_RegistorList.Rows[newRow].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[newRow].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[newRow].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");

                // The columns are created read-only, and these cell flags then mark the three
                // colour cells as editable, leaving the index cell fixed.
                dataGridView_RegistorList.Rows[newRow].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[newRow].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[newRow].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[newRow].Cells[3].ReadOnly = false;
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
