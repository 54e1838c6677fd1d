/*
 * Edits the extended register settings of an FM6353-type LED driver chip for a scan board and
 * writes them to hardware through ServerProxy. A ChipFM6353RGBVExtendProperty instance is the
 * shared model. Normal-mode checkboxes and numeric boxes are data-bound to its per-color
 * properties. Expert mode instead shows four raw register-group editors, which are filled from and
 * read back into the same model through its Get/From group byte methods. Switching modes, saving,
 * restoring defaults and sending all first pull the active view into the model, so the other view
 * and the outgoing bytes agree. Every hardware write goes through SendData, which splits a 32-bit
 * address into two 16-bit halves for a write-data request.
 */
using Nova.Control;
using Nova.Control.Button;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Exported through MEF under the base type, so a composition container that imports
    /// UC_ChipExtendBase can find this control among the other chip extension panels.
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public class UC_FM6353Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Holds the four register-group editors. It is shown only in advanced mode, and it is
        /// moved over the normal panel at load.
        /// </summary>
        private Panel panel_expert;
        private CrystalButton crystalButton_expert;
        private CrystalButton crystalButton_SewndData;
        /// <summary>
        /// Holds the data-bound normal-mode controls, laid out in red, green and blue columns.
        /// </summary>
        private Panel panel_Normal;
        private Label label_LowAshPitsImprove;
        private CheckBox checkBox_rIsLowGrayAdjust;
        private Label label_LowGrayAdjustGrade;
        private CrystalButton crystalButton_DefalutValue;
        private Label label_redChip;
        private Label label_greenChip;
        private Label label_blueChip;
        private Label label_LowLowGrayCompensateGrade;
        private CheckBox checkBox_bIsLowGrayCompensate;
        private CheckBox checkBox_bIsLowGrayAdjust;
        private CheckBox checkBox_gIsLowGrayAdjust;
        private NumericUpDown numericUpDown_bLowGrayAdjustGrade;
        private NumericUpDown numericUpDown_gLowGrayAdjustGrade;
        private NumericUpDown numericUpDown_rLowGrayAdjustGrade;
        private NumericUpDown numericUpDown_LowAshPitsImprove;
        private CheckBox checkBox_rIsLowGrayCompensate;
        private CheckBox checkBox_gIsLowGrayCompensate;
        private CheckBox checkBox_IsAberrationOptimize;
        private Label label_CrossCouplingOptimization;
        private Label label_EliminateTheWordGhost;
        private Label label_FirstSweepCompensation;
        private CheckBox checkBox_bIsElimateShadow;
        private CheckBox checkBox_gIsElimateShadow;
        private CheckBox checkBox_rIsElimateShadow;
        private NumericUpDown numericUpDown_bFirstLineSlantsDarkOptimization;
        private NumericUpDown numericUpDown_gFirstLineSlantsDarkOptimization;
        private NumericUpDown numericUpDown_rFirstLineSlantsDarkOptimization;
        private CheckBox checkBox_bIsFirstLineSlantsDark;
        private CheckBox checkBox_gIsFirstLineSlantsDark;
        private CheckBox checkBox_rIsFirstLineSlantsDark;
        private NumericUpDown numericUpDown_bLowGrayCompensateGrade;
        private NumericUpDown numericUpDown_gLowGrayCompensateGrade;
        private NumericUpDown numericUpDown_rLowGrayCompensateGrade;
        /// <summary>
        /// Each register editor displays one byte group of the model. Translate takes their names
        /// from StrRegList.
        /// </summary>
        private UC_ChipExtendReg uC_ChipExtendRegSecond;
        private UC_ChipExtendReg uC_ChipExtendRegFirst;
        private UC_ChipExtendReg uC_ChipExtendRegThird;
        private UC_ChipExtendReg uC_ChipExtendRegFourth;
        /// <summary>
        /// Shows and edits the red, green and blue gains. Its values are copied into the model's
        /// per-color Gain on a mode switch, a send or a save, and at the end of the
        /// crystalButton_SetConfig sequence.
        /// </summary>
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        private GroupBox groupBox_SerCong;
        /// <summary>
        /// Four mutually exclusive enhanced-mode buttons. The one whose border style is Pop is the
        /// selected grade (0 to 3), and GetEnhancedMode reads the choice back from those styles.
        /// </summary>
        private PopButton crystalButton_EnhancedMode1;
        private PopButton crystalButton_EnhancedMode2;
        private PopButton crystalButton_EnhancedMode3;
        private PopButton crystalButton_EnhancedMode4;
        private CrystalButton crystalButton_SetConfig;
        private Label label_Prompt;
        /// <summary>
        /// Bound to IsStarSwipPoint. Toggling it writes the first register group to the board at
        /// once.
        /// </summary>
        private CheckBox checkBox_SetConfig;

        /// <summary>
        /// Hands the board property to and from the host. The getter reattaches the current
        /// extended property on every read, so callers see this control's edits without a separate
        /// save.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                _scanBoardProperty.ChipPropey = _extendProperty; return _scanBoardProperty;
            }
            set
            {
                // Only an FM6353 extended property is adopted. Any other chip property leaves the
                // current model in place, although the board property is still replaced below.
                // value must be non-null, because its ChipPropey is read here.
                if (value.ChipPropey is ChipDataClass.ChipFM6353RGBVExtendProperty)
                {
                    var extendProperty = value.ChipPropey as ChipDataClass.ChipFM6353RGBVExtendProperty;
                    _extendProperty = extendProperty;
                    // Lets the model pick up board-level parameters from the incoming board
                    // property before the controls are rebound to it.
                    _extendProperty.UpdateParamer(value);
                    // Before the handle exists the refresh is skipped, because the Load handler
                    // runs InitControlData and UpDateModel itself.
                    if (IsHandleCreated)
                    {
                        InitControlData();
                        UpDateModel();
                    }
                }
                _scanBoardProperty = value;
            }
        }
        /// <summary>
        /// The model every control binds to. Only the ScanBdProp setter replaces it, so the
        /// bindings must be rebuilt after each replacement.
        /// </summary>
        private ChipDataClass.ChipFM6353RGBVExtendProperty _extendProperty = new ChipDataClass.ChipFM6353RGBVExtendProperty();
        /// <summary>
        /// The board property received from the host. UpdateDataParam, the defaults button and
        /// SaveDataParam all read or fill it.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// True only while the expert toggle button is being handled. This lets UpDateModel pull
        /// gains from the gain control on a user toggle but not on load or on a property
        /// assignment.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private IContainer components = null;
        public UC_FM6353Extend()
        {
            InitializeComponent();
            // Identifies which chip type this extension panel serves. It is set after the designer
            // controls exist.
            this.ChipType = ChipType.RGB_FM6353V;
        }

        /// <summary>
        /// The load order is: translate captions, bind controls to the model, then apply the
        /// current mode. panel_expert is added to Controls first, which puts it in front in the
        /// z-order. Moving it onto panel_Normal's location therefore makes it cover the normal
        /// controls while visible. The size then shrinks from the designer's 1242-pixel width to a
        /// single panel.
        /// </summary>
        private void UC_FM6353Extend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            Translate();
            InitControlData();
            UpDateModel();
            panel_expert.Location = panel_Normal.Location;
            this.Size = new Size(611, 545);
        }

        /// <summary>
        /// Passes the language settings to each register editor and names the editors from
        /// StrRegList, which must hold at least four entries.
        /// </summary>
        private void Translate()
        {
            uC_ChipExtendRegFirst.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegSecond.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegThird.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegFourth.UpdateLanguage(LanguageFileName, ProxyLangName);

            uC_ChipExtendRegFirst.RegName = StrRegList[0];
            uC_ChipExtendRegSecond.RegName = StrRegList[1];
            uC_ChipExtendRegThird.RegName = StrRegList[2];
            uC_ChipExtendRegFourth.RegName = StrRegList[3];
        }

        /// <summary>
        /// Rebinds every normal-mode control to the model, then refreshes the enhanced-mode
        /// buttons, register editors and gain control. The bindings use OnPropertyChanged, so each
        /// edit is written into the model at once rather than on validation.
        /// </summary>
        private void InitControlData()
        {
            if (_extendProperty != null)
            {
                Binding binding = null;

                // Each control's bindings are cleared first because this method runs again on
                // every ScanBdProp assignment. Adding a second binding to the same control
                // property makes WinForms throw.
                numericUpDown_rLowGrayAdjustGrade.DataBindings.Clear();
                numericUpDown_gLowGrayAdjustGrade.DataBindings.Clear();
                numericUpDown_bLowGrayAdjustGrade.DataBindings.Clear();
                binding = new Binding("Value", _extendProperty.RedProperty, "LowGrayAdjustGrade", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_rLowGrayAdjustGrade.DataBindings.Add(binding);

                binding = new Binding("Value", _extendProperty.GreenProperty, "LowGrayAdjustGrade", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_gLowGrayAdjustGrade.DataBindings.Add(binding);

                binding = new Binding("Value", _extendProperty.BlueProperty, "LowGrayAdjustGrade", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_bLowGrayAdjustGrade.DataBindings.Add(binding);

                checkBox_rIsLowGrayAdjust.DataBindings.Clear();
                checkBox_gIsLowGrayAdjust.DataBindings.Clear();
                checkBox_bIsLowGrayAdjust.DataBindings.Clear();
                binding = new Binding("Checked", _extendProperty.RedProperty, "IsLowGrayAdjust", false, DataSourceUpdateMode.OnPropertyChanged);
                checkBox_rIsLowGrayAdjust.DataBindings.Add(binding);
                binding = new Binding("Checked", _extendProperty.GreenProperty, "IsLowGrayAdjust", false, DataSourceUpdateMode.OnPropertyChanged);
                checkBox_gIsLowGrayAdjust.DataBindings.Add(binding);
                binding = new Binding("Checked", _extendProperty.BlueProperty, "IsLowGrayAdjust", false, DataSourceUpdateMode.OnPropertyChanged);
                checkBox_bIsLowGrayAdjust.DataBindings.Add(binding);

                numericUpDown_rLowGrayCompensateGrade.DataBindings.Clear();
                numericUpDown_gLowGrayCompensateGrade.DataBindings.Clear();
                numericUpDown_bLowGrayCompensateGrade.DataBindings.Clear();
                binding = new Binding("Value", _extendProperty.RedProperty, "LowGrayCompensateGrade", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_rLowGrayCompensateGrade.DataBindings.Add(binding);
                binding = new Binding("Value", _extendProperty.GreenProperty, "LowGrayCompensateGrade", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_gLowGrayCompensateGrade.DataBindings.Add(binding);
                binding = new Binding("Value", _extendProperty.BlueProperty, "LowGrayCompensateGrade", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_bLowGrayCompensateGrade.DataBindings.Add(binding);

                checkBox_rIsLowGrayCompensate.DataBindings.Clear();
                checkBox_gIsLowGrayCompensate.DataBindings.Clear();
                checkBox_bIsLowGrayCompensate.DataBindings.Clear();
                binding = new Binding("Checked", _extendProperty.RedProperty, "IsLowGrayCompensate", false, DataSourceUpdateMode.OnPropertyChanged);
                checkBox_rIsLowGrayCompensate.DataBindings.Add(binding);
                binding = new Binding("Checked", _extendProperty.GreenProperty, "IsLowGrayCompensate", false, DataSourceUpdateMode.OnPropertyChanged);
                checkBox_gIsLowGrayCompensate.DataBindings.Add(binding);
                binding = new Binding("Checked", _extendProperty.BlueProperty, "IsLowGrayCompensate", false, DataSourceUpdateMode.OnPropertyChanged);
                checkBox_bIsLowGrayCompensate.DataBindings.Add(binding);

                numericUpDown_rFirstLineSlantsDarkOptimization.DataBindings.Clear();
                numericUpDown_gFirstLineSlantsDarkOptimization.DataBindings.Clear();
                numericUpDown_bFirstLineSlantsDarkOptimization.DataBindings.Clear();
                binding = new Binding("Value", _extendProperty.RedProperty, "FirstLineSlantsDarkOptimization", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_rFirstLineSlantsDarkOptimization.DataBindings.Add(binding);
                binding = new Binding("Value", _extendProperty.GreenProperty, "FirstLineSlantsDarkOptimization", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_gFirstLineSlantsDarkOptimization.DataBindings.Add(binding);
                binding = new Binding("Value", _extendProperty.BlueProperty, "FirstLineSlantsDarkOptimization", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_bFirstLineSlantsDarkOptimization.DataBindings.Add(binding);

                checkBox_rIsFirstLineSlantsDark.DataBindings.Clear();
                checkBox_gIsFirstLineSlantsDark.DataBindings.Clear();
                checkBox_bIsFirstLineSlantsDark.DataBindings.Clear();
                binding = new Binding("Checked", _extendProperty.RedProperty, "IsFirstLineSlantsDark", false, DataSourceUpdateMode.OnPropertyChanged);
                checkBox_rIsFirstLineSlantsDark.DataBindings.Add(binding);
                binding = new Binding("Checked", _extendProperty.GreenProperty, "IsFirstLineSlantsDark", false, DataSourceUpdateMode.OnPropertyChanged);
                checkBox_gIsFirstLineSlantsDark.DataBindings.Add(binding);
                binding = new Binding("Checked", _extendProperty.BlueProperty, "IsFirstLineSlantsDark", false, DataSourceUpdateMode.OnPropertyChanged);
                checkBox_bIsFirstLineSlantsDark.DataBindings.Add(binding);

                numericUpDown_LowAshPitsImprove.DataBindings.Clear();
                // These two settings bind to the model itself rather than to a per-color property,
                // so each appears once instead of in three columns.
                binding = new Binding("Value", _extendProperty, "LowAshPitsImprove", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_LowAshPitsImprove.DataBindings.Add(binding);

                checkBox_IsAberrationOptimize.DataBindings.Clear();
                binding = new Binding("Checked", _extendProperty, "IsAberrationOptimize", false, DataSourceUpdateMode.OnPropertyChanged);
                checkBox_IsAberrationOptimize.DataBindings.Add(binding);

                checkBox_rIsElimateShadow.DataBindings.Clear();
                checkBox_gIsElimateShadow.DataBindings.Clear();
                checkBox_bIsElimateShadow.DataBindings.Clear();
                binding = new Binding("Checked", _extendProperty.RedProperty, "IsElimateShadow", false, DataSourceUpdateMode.OnPropertyChanged);
                checkBox_rIsElimateShadow.DataBindings.Add(binding);
                binding = new Binding("Checked", _extendProperty.GreenProperty, "IsElimateShadow", false, DataSourceUpdateMode.OnPropertyChanged);
                checkBox_gIsElimateShadow.DataBindings.Add(binding);
                binding = new Binding("Checked", _extendProperty.BlueProperty, "IsElimateShadow", false, DataSourceUpdateMode.OnPropertyChanged);
                checkBox_bIsElimateShadow.DataBindings.Add(binding);

                checkBox_SetConfig.DataBindings.Clear();
                binding = new Binding("Checked", _extendProperty, "IsStarSwipPoint", false, DataSourceUpdateMode.OnPropertyChanged);
                checkBox_SetConfig.DataBindings.Add(binding);

                // Only highlights a button. An out-of-range grade is shown as mode 1 but left
                // unchanged in the model.
                EnhancedModeSingleRidge(_extendProperty.EnhancedModeGrade);

                var bFirstGroup = _extendProperty.GetFirstGroupBytes();
                var bSecondGroup = _extendProperty.GetSecondGroupBytes();
                var bThirdGroup = _extendProperty.GetThirdGroupBytes();
                var bFourthGroup = _extendProperty.GetFourthGroupBytes();
                uC_ChipExtendRegFirst.UpdataRegValue(bFirstGroup);
                uC_ChipExtendRegSecond.UpdataRegValue(bSecondGroup);
                uC_ChipExtendRegThird.UpdataRegValue(bThirdGroup);
                uC_ChipExtendRegFourth.UpdataRegValue(bFourthGroup);

                // The gains reach the gain control as three separate values. They return to the
                // model only when code elsewhere calls GetCurrentGain on this control.
                uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
                uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedProperty.Gain, _extendProperty.GreenProperty.Gain,
                    _extendProperty.BlueProperty.Gain);
            }
        }

        /// <summary>
        /// Maps a stored grade to its button: 0 → mode 1, 1 → mode 2, 2 → mode 3, 3 → mode 4. Any
        /// other value, such as 7, falls back to mode 1 on screen.
        /// </summary>
        private void EnhancedModeSingleRidge(byte EnhancedModeLevel)
        {
            switch (EnhancedModeLevel)
            {
                case 0:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode1);
                    break;
                case 1:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode2);
                    break;
                case 2:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode3);
                    break;
                case 3:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode4);
                    break;
                default:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode1);
                    break;
            }
        }

        /// <summary>
        /// Acts like a radio group. Every button is reset to Static before the chosen one gets Pop,
        /// so exactly one button shows as selected afterwards, which GetEnhancedMode relies on.
        /// </summary>
        private void EnhancedModeSingleRidge(PopButton popButton)
        {
            crystalButton_EnhancedMode1.ButtonBorderStyle = ButtonBorderStyleType.Static;
            crystalButton_EnhancedMode2.ButtonBorderStyle = ButtonBorderStyleType.Static;
            crystalButton_EnhancedMode3.ButtonBorderStyle = ButtonBorderStyleType.Static;
            crystalButton_EnhancedMode4.ButtonBorderStyle = ButtonBorderStyleType.Static;

            popButton.ButtonBorderStyle = ButtonBorderStyleType.Pop;
        }

        /// <summary>
        /// Flips the model's mode and re-renders. _isClick is raised only around UpDateModel, so
        /// the gain pull there happens only for user toggles.
        /// </summary>
        private void CrystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            _extendProperty.IsAdvancedModel = !_extendProperty.IsAdvancedModel;
            UpDateModel();
            _isClick = false;
        }

        /// <summary>
        /// The grade defaults to 0 and buttons are matched by Name, so a sender that is not one of
        /// the four buttons selects grade 0. The grade is only stored here; it reaches the board
        /// when Send writes the mode command.
        /// </summary>
        private void CrystalButton_EnhancedMode_Click(object sender, EventArgs e)
        {
            _extendProperty.EnhancedModeGrade = 0;
            var btnPopButton = sender as PopButton;
            if (btnPopButton != null)
            {
                if (btnPopButton.Name == crystalButton_EnhancedMode1.Name)
                {
                    _extendProperty.EnhancedModeGrade = 0;
                }
                else if (btnPopButton.Name == crystalButton_EnhancedMode2.Name)
                {
                    _extendProperty.EnhancedModeGrade = 1;
                }
                else if (btnPopButton.Name == crystalButton_EnhancedMode3.Name)
                {
                    _extendProperty.EnhancedModeGrade = 2;
                }
                else if (btnPopButton.Name == crystalButton_EnhancedMode4.Name)
                {
                    _extendProperty.EnhancedModeGrade = 3;
                }
            }
            EnhancedModeSingleRidge(_extendProperty.EnhancedModeGrade);
        }

        /// <summary>
        /// Applies IsAdvancedModel to the screen. Entering advanced mode refreshes the register
        /// editors from the model, pulling gains first on a user toggle, so the raw bytes reflect
        /// normal-mode edits. Leaving it reads the editors back into the model, so raw edits carry
        /// over to the normal view and the gain control.
        /// </summary>
        private void UpDateModel()
        {
            string strText = string.Empty;
            if (_extendProperty.IsAdvancedModel)
            {
                // Setting Visible can raise panel_expert_VisibleChanged, which sets the caption
                // from its own keys. The assignment below runs afterwards and decides the final
                // text.
                panel_expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strText))
                {
                    strText = "普通模式";
                }
                crystalButton_expert.Text =strText;
                // Gains are copied from the gain control only on a user toggle. This happens
                // before the register groups are rebuilt, so the expert view shows the gains last
                // edited there.
                if (_isClick)
                {
                    GetCurrentGain();
                }
                UpDateAdvancedUI();
            }
            else
            {
                panel_expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strText))
                {
                    strText = "高级模式";
                }
                crystalButton_expert.Text = strText;
                UpDataNormalUI();
            }
        }

        /// <summary>
        /// Copies the gain control's three values into the model. The cast to ushort keeps only the
        /// low 16 bits, so 70000, for example, would become 4464. Nothing here checks the range.
        /// </summary>
        private void GetCurrentGain()
        {
            if (_extendProperty != null)
            {
                int iR, iG, iB;
                uC_ChipCurrentGain1.GetCurrentGain(out iR, out iG, out iB);
                _extendProperty.RedProperty.Gain = (ushort)iR;
                _extendProperty.GreenProperty.Gain = (ushort)iG;
                _extendProperty.BlueProperty.Gain = (ushort)iB;
            }
        }

        /// <summary>
        /// Model to register editors: each group is regenerated from the model and shown in its
        /// matching editor.
        /// </summary>
        private void UpDateAdvancedUI()
        {
            var bGroupValue = _extendProperty.GetFirstGroupBytes();
            uC_ChipExtendRegFirst.UpdataRegValue(bGroupValue);
            bGroupValue = _extendProperty.GetSecondGroupBytes();
            uC_ChipExtendRegSecond.UpdataRegValue(bGroupValue);
            bGroupValue = _extendProperty.GetThirdGroupBytes();
            uC_ChipExtendRegThird.UpdataRegValue(bGroupValue);
            bGroupValue = _extendProperty.GetFourthGroupBytes();
            uC_ChipExtendRegFourth.UpdataRegValue(bGroupValue);
        }

        /// <summary>
        /// Register editors to model, the reverse of UpDateAdvancedUI. The gains now held in the
        /// model are then pushed to the gain control.
        /// </summary>
        private void UpDataNormalUI()
        {
            var bGroupValue = uC_ChipExtendRegFirst.GetRegValue();
            _extendProperty.FromFirstGroupBytes(bGroupValue);

            bGroupValue = uC_ChipExtendRegSecond.GetRegValue();
            _extendProperty.FromSecondGroupBytes(bGroupValue);

            bGroupValue = uC_ChipExtendRegThird.GetRegValue();
            _extendProperty.FromThirdGroupBytes(bGroupValue);

            bGroupValue = uC_ChipExtendRegFourth.GetRegValue();
            _extendProperty.FromFourthGroupBytes(bGroupValue);
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedProperty.Gain, _extendProperty.GreenProperty.Gain,
                        _extendProperty.BlueProperty.Gain);
        }

        /// <summary>
        /// Writes one byte block to the board on the selected port. The upper 16 bits of dataAddr
        /// go out as the row-of-cluster field and the lower 16 bits as the address, so 0x0200008D
        /// becomes 0x0200 and 0x008D. The other numeric arguments are the same for every write from
        /// this control. data must be non-null, since its Length is read.
        /// </summary>
        private void SendData(uint dataAddr, byte[] data)
        {
            ushort uiRowOfCluster = (ushort)(dataAddr >> 16);
            ushort uiAddress = (ushort)dataAddr;
            var pkgWriteData = new PackageRequestWriteData(SelectedPortName, 254, 255, 1, 255, 65535, uiRowOfCluster,
            uiAddress, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, null, false, data, data.Length, null, null);
            ServerProxy.SendRequestWriteData(pkgWriteData);
        }

        /// <summary>
        /// After confirmation, resets the chip registers to defaults, reapplies the board
        /// parameters and shows the defaults in the register editors. The mode is kept as the panel
        /// shows it. In normal mode the defaults are also read back from the editors, so the model
        /// and the gain control agree.
        /// </summary>
        private void CrystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string strText = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            var dr = CustomMessageBox.ShowCustomMessageBox(ParentForm, strText, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (dr == DialogResult.OK)
            {
                _extendProperty.SetChipRegisterDefaultValue();
                _extendProperty.UpdateParamer(_scanBoardProperty);
                UpDateAdvancedUI();
                if (panel_expert.Visible)
                {
                    _extendProperty.IsAdvancedModel = true;
                }
                else
                {
                    _extendProperty.IsAdvancedModel = false;
                    UpDataNormalUI();
                }
            }
        }

        /// <summary>
        /// Syncs the model from the active view, writes the four register groups to their
        /// addresses, then writes a two-byte mode command. Each group is regenerated and parsed
        /// back before it is sent, so the model holds exactly what was written.
        /// </summary>
        private void CrystalButton_SewndData_Click(object sender, EventArgs e)
        {
            GetSendData();
            var bGroupValue = _extendProperty.GetFirstGroupBytes();
            _extendProperty.FromFirstGroupBytes(bGroupValue);
            SendData(0x0200008D, bGroupValue);
            bGroupValue = _extendProperty.GetSecondGroupBytes();
            _extendProperty.FromSecondGroupBytes(bGroupValue);
            SendData(0x020000EA, bGroupValue);
            bGroupValue = _extendProperty.GetThirdGroupBytes();
            _extendProperty.FromThirdGroupBytes(bGroupValue);
            SendData(0x02000071, bGroupValue);
            bGroupValue = _extendProperty.GetFourthGroupBytes();
            _extendProperty.FromFourthGroupBytes(bGroupValue);
            SendData(0x020000F5, bGroupValue);

            // Byte 0 is 1 for advanced mode and 0 for normal; byte 1 is the enhanced-mode grade.
            // Advanced mode with grade 2 sends {1, 2}.
            byte[] bCmd = new byte[2];
            bCmd[0] = (byte)(_extendProperty.IsAdvancedModel ? 1 : 0);
            bCmd[1] = _extendProperty.EnhancedModeGrade;
            SendData(0x02000093, bCmd);
            // The success message is shown once the writes have been issued; no result from
            // SendRequestWriteData is read here.
            string strText;
            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strText))
            {
                strText = "发送成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(ParentForm, strText, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }

        /// <summary>
        /// Runs a timed write sequence with pauses between writes. The three gains are first set to
        /// the value for the selected enhanced mode and written in the second group. Next the
        /// 0x020000FC register is set according to IsStarSwipPoint. Finally the gains are restored
        /// from the gain control and the second group is written again.
        /// </summary>
        private void CrystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // Writes a single zero byte to this register before any gain change.
            SendData(0x020000FC, new byte[1]);
            CustomTransform.Delay(50, 2);
            // With mode 3 highlighted this is 204, and all three colors get that same value.
            ushort gain = GetEnhancedMode();
            _extendProperty.RedProperty.Gain = gain;
            _extendProperty.GreenProperty.Gain = gain;
            _extendProperty.BlueProperty.Gain = gain;
            var bGroupValue = _extendProperty.GetSecondGroupBytes();
            SendData(0x020000EA, bGroupValue);
            CustomTransform.Delay(50, 2);
            // 0x05 is written when IsStarSwipPoint is true and a zero byte otherwise.
            if (_extendProperty.IsStarSwipPoint == true)
            {
                SendData(0x020000FC, new byte[] { 0x05 });
            }
            else
            {
                SendData(0x020000FC, new byte[1]);
            }
            SendData(0x0100009E, new byte[] { 0x02 });
            // The first argument here is ten times the one used in the earlier pauses.
            CustomTransform.Delay(500, 2);
            int iR, iG, iB;
            // Puts the user's gains back into the model, replacing the temporary enhanced-mode
            // value, so the second group is resent with them.
            uC_ChipCurrentGain1.GetCurrentGain(out iR, out iG, out iB);
            _extendProperty.RedProperty.Gain = (ushort)iR;
            _extendProperty.GreenProperty.Gain = (ushort)iG;
            _extendProperty.BlueProperty.Gain = (ushort)iB;
            bGroupValue = _extendProperty.GetSecondGroupBytes();
            SendData(0x020000EA, bGroupValue);

            string strText;
            if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strText))
            {
                strText = "去除成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(ParentForm, strText, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }

        /// <summary>
        /// Brings the model up to date from the active view before it is sent or saved. In advanced
        /// mode the register editors are the source. In normal mode the bound controls have already
        /// written into the model, so only the gains are pulled and the groups are regenerated and
        /// parsed back.
        /// </summary>
        private void GetSendData()
        {
            if (_extendProperty.IsAdvancedModel)
            {
                var bGroupValue = uC_ChipExtendRegFirst.GetRegValue();
                _extendProperty.FromFirstGroupBytes(bGroupValue);

                bGroupValue = uC_ChipExtendRegSecond.GetRegValue();
                _extendProperty.FromSecondGroupBytes(bGroupValue);

                bGroupValue = uC_ChipExtendRegThird.GetRegValue();
                _extendProperty.FromThirdGroupBytes(bGroupValue);

                bGroupValue = uC_ChipExtendRegFourth.GetRegValue();
                _extendProperty.FromFourthGroupBytes(bGroupValue);
            }
            else
            {
                int iR, iG, iB;
                uC_ChipCurrentGain1.GetCurrentGain(out iR, out iG, out iB);
                _extendProperty.RedProperty.Gain = (ushort)iR;
                _extendProperty.GreenProperty.Gain = (ushort)iG;
                _extendProperty.BlueProperty.Gain = (ushort)iB;
                // The round trip runs with the advanced flag raised, and the flag is lowered again
                // afterwards, so the model leaves this method still in normal mode.
                _extendProperty.IsAdvancedModel = true;
                var bGroupValue = _extendProperty.GetFirstGroupBytes();
                _extendProperty.FromFirstGroupBytes(bGroupValue);
                bGroupValue = _extendProperty.GetSecondGroupBytes();
                _extendProperty.FromSecondGroupBytes(bGroupValue);
                bGroupValue = _extendProperty.GetThirdGroupBytes();
                _extendProperty.FromThirdGroupBytes(bGroupValue);
                bGroupValue = _extendProperty.GetFourthGroupBytes();
                _extendProperty.FromFourthGroupBytes(bGroupValue);
                _extendProperty.IsAdvancedModel = false;
            }
        }

        /// <summary>
        /// Syncs the model from the active view, then copies it into the board property's chip
        /// property for the host.
        /// </summary>
        public override void SaveDataParam()
        {
            GetSendData();
            _extendProperty.CopyTo(_scanBoardProperty.ChipPropey);
        }

        /// <summary>
        /// Re-applies board-level parameters to the model. Nothing happens when no board property
        /// is set.
        /// </summary>
        public override void UpdateDataParam()
        {
            if (_scanBoardProperty != null)
            {
                _extendProperty.UpdateParamer(_scanBoardProperty);
            }
        }

        //根据选中与否显示/隐藏警告语句
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            // The warning label follows the box. Because the box is data-bound, this handler also
            // runs when a binding changes Checked, for example during InitControlData, and each
            // run writes the first group to the board.
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            // ScanBdProp's getter attaches _extendProperty before returning, so the flag is set on
            // the board property that carries this model.
            ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            _extendProperty.IsStarSwipPoint = checkBox_SetConfig.Checked;

            var bGroupValue = _extendProperty.GetFirstGroupBytes();
            SendData(0x0200008D, bGroupValue);
        }

        /// <summary>
        /// Reads the selected enhanced mode from the button borders. Mode 1 gives 101, mode 2 gives
        /// 139 and mode 3 gives 204. Anything else, including mode 4, gives 229.
        /// </summary>
        private ushort GetEnhancedMode()
        {
            if (crystalButton_EnhancedMode1.ButtonBorderStyle == ButtonBorderStyleType.Pop)
            {
                return 101;
            }
            else if (crystalButton_EnhancedMode2.ButtonBorderStyle == ButtonBorderStyleType.Pop)
            {
                return 139;
            }
            else if (crystalButton_EnhancedMode3.ButtonBorderStyle == ButtonBorderStyleType.Pop)
            {
                return 204;
            }
            else
            {
                return 229;
            }
        }

        /// <summary>
        /// Keeps the toggle caption naming the mode the button switches to: the normal-mode text
        /// while the expert panel is shown and the advanced-mode text while it is hidden.
        /// </summary>
        private void panel_expert_VisibleChanged(object sender, EventArgs e)
        {
            string strText;
            if (panel_expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out strText))
                {
                    strText = "普通模式";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out strText))
                {
                    strText = "高级模式";
                }
            }
            crystalButton_expert.Text = strText;
        }

        /// <summary>
        /// Disposes designer components only on explicit disposal, then lets the base control
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The numeric ranges are set here: low-gray adjust grades 0 to
        /// 31, low-gray compensation grades 0 to 15, and the first-line and low-ash settings 0 to
        /// 3. Each starts at 1 until bound. Translate later replaces the register editor names set
        /// here, and the Load handler reduces the 1242-wide design size.
        /// </summary>
        private void InitializeComponent()
        {
            FontAdjuster fontAdjuster1 = new FontAdjuster();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UC_FM6353Extend));
            this.panel_expert = new Panel();
            this.uC_ChipExtendRegFourth = new UC_ChipExtendReg();
            this.uC_ChipExtendRegThird = new UC_ChipExtendReg();
            this.uC_ChipExtendRegSecond = new UC_ChipExtendReg();
            this.uC_ChipExtendRegFirst = new UC_ChipExtendReg();
            this.crystalButton_expert = new CrystalButton();
            this.crystalButton_SewndData = new CrystalButton();
            this.panel_Normal = new Panel();
            this.numericUpDown_bLowGrayCompensateGrade = new NumericUpDown();
            this.numericUpDown_gLowGrayCompensateGrade = new NumericUpDown();
            this.numericUpDown_rLowGrayCompensateGrade = new NumericUpDown();
            this.checkBox_bIsFirstLineSlantsDark = new CheckBox();
            this.label_redChip = new Label();
            this.checkBox_gIsFirstLineSlantsDark = new CheckBox();
            this.checkBox_IsAberrationOptimize = new CheckBox();
            this.label_greenChip = new Label();
            this.checkBox_rIsFirstLineSlantsDark = new CheckBox();
            this.label_CrossCouplingOptimization = new Label();
            this.label_blueChip = new Label();
            this.numericUpDown_bFirstLineSlantsDarkOptimization = new NumericUpDown();
            this.numericUpDown_LowAshPitsImprove = new NumericUpDown();
            this.label_LowAshPitsImprove = new Label();
            this.numericUpDown_gFirstLineSlantsDarkOptimization = new NumericUpDown();
            this.checkBox_gIsElimateShadow = new CheckBox();
            this.numericUpDown_rFirstLineSlantsDarkOptimization = new NumericUpDown();
            this.checkBox_rIsElimateShadow = new CheckBox();
            this.checkBox_bIsLowGrayAdjust = new CheckBox();
            this.label_FirstSweepCompensation = new Label();
            this.label_EliminateTheWordGhost = new Label();
            this.label_LowGrayAdjustGrade = new Label();
            this.checkBox_bIsElimateShadow = new CheckBox();
            this.checkBox_rIsLowGrayAdjust = new CheckBox();
            this.numericUpDown_rLowGrayAdjustGrade = new NumericUpDown();
            this.numericUpDown_gLowGrayAdjustGrade = new NumericUpDown();
            this.numericUpDown_bLowGrayAdjustGrade = new NumericUpDown();
            this.checkBox_rIsLowGrayCompensate = new CheckBox();
            this.checkBox_gIsLowGrayAdjust = new CheckBox();
            this.checkBox_gIsLowGrayCompensate = new CheckBox();
            this.checkBox_bIsLowGrayCompensate = new CheckBox();
            this.label_LowLowGrayCompensateGrade = new Label();
            this.uC_ChipCurrentGain1 = new UC_ChipCurrentGain();
            this.crystalButton_DefalutValue = new CrystalButton();
            this.groupBox_SerCong = new GroupBox();
            this.crystalButton_EnhancedMode4 = new PopButton();
            this.crystalButton_EnhancedMode3 = new PopButton();
            this.crystalButton_EnhancedMode2 = new PopButton();
            this.crystalButton_EnhancedMode1 = new PopButton();
            this.crystalButton_SetConfig = new CrystalButton();
            this.label_Prompt = new Label();
            this.checkBox_SetConfig = new CheckBox();
            this.panel_expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((ISupportInitialize)this.numericUpDown_bLowGrayCompensateGrade).BeginInit();
            ((ISupportInitialize)this.numericUpDown_gLowGrayCompensateGrade).BeginInit();
            ((ISupportInitialize)this.numericUpDown_rLowGrayCompensateGrade).BeginInit();
            ((ISupportInitialize)this.numericUpDown_bFirstLineSlantsDarkOptimization).BeginInit();
            ((ISupportInitialize)this.numericUpDown_LowAshPitsImprove).BeginInit();
            ((ISupportInitialize)this.numericUpDown_gFirstLineSlantsDarkOptimization).BeginInit();
            ((ISupportInitialize)this.numericUpDown_rFirstLineSlantsDarkOptimization).BeginInit();
            ((ISupportInitialize)this.numericUpDown_rLowGrayAdjustGrade).BeginInit();
            ((ISupportInitialize)this.numericUpDown_gLowGrayAdjustGrade).BeginInit();
            ((ISupportInitialize)this.numericUpDown_bLowGrayAdjustGrade).BeginInit();
            this.groupBox_SerCong.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegFourth);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegThird);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegSecond);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegFirst);
            this.panel_expert.Location = new Point(620, 3);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new Size(611, 488);
            this.panel_expert.TabIndex = 181;
            this.panel_expert.VisibleChanged += new EventHandler(this.panel_expert_VisibleChanged);
            // 
            // uC_ChipExtendRegFourth
            // 
            this.uC_ChipExtendRegFourth.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.uC_ChipExtendRegFourth.Location = new Point(311, 254);
            this.uC_ChipExtendRegFourth.Name = "uC_ChipExtendRegFourth";
            this.uC_ChipExtendRegFourth.RegName = "第四组寄存器";
            this.uC_ChipExtendRegFourth.Size = new Size(288, 227);
            this.uC_ChipExtendRegFourth.TabIndex = 5;
            // 
            // uC_ChipExtendRegThird
            // 
            this.uC_ChipExtendRegThird.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.uC_ChipExtendRegThird.Location = new Point(5, 254);
            this.uC_ChipExtendRegThird.Name = "uC_ChipExtendRegThird";
            this.uC_ChipExtendRegThird.RegName = "第三组寄存器";
            this.uC_ChipExtendRegThird.Size = new Size(288, 227);
            this.uC_ChipExtendRegThird.TabIndex = 4;
            // 
            // uC_ChipExtendRegSecond
            // 
            this.uC_ChipExtendRegSecond.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.uC_ChipExtendRegSecond.Location = new Point(311, 8);
            this.uC_ChipExtendRegSecond.Name = "uC_ChipExtendRegSecond";
            this.uC_ChipExtendRegSecond.RegName = "第二组寄存器";
            this.uC_ChipExtendRegSecond.Size = new Size(288, 227);
            this.uC_ChipExtendRegSecond.TabIndex = 3;
            // 
            // uC_ChipExtendRegFirst
            // 
            this.uC_ChipExtendRegFirst.Location = new Point(5, 8);
            this.uC_ChipExtendRegFirst.Name = "uC_ChipExtendRegFirst";
            this.uC_ChipExtendRegFirst.RegName = "第一组寄存器";
            this.uC_ChipExtendRegFirst.Size = new Size(288, 227);
            this.uC_ChipExtendRegFirst.TabIndex = 2;
            // 
            // crystalButton_expert
            // 
            this.crystalButton_expert.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.crystalButton_expert.AutoEllipsis = true;
            this.crystalButton_expert.BackColor = Color.DodgerBlue;
            this.crystalButton_expert.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_expert.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_expert.ButtonClickColor = Color.Green;
            this.crystalButton_expert.ButtonCornorRadius = 5;
            this.crystalButton_expert.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_expert.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_expert.ForeColor = Color.Black;
            this.crystalButton_expert.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_expert.IsButtonFoucs = false;
            this.crystalButton_expert.Location = new Point(10, 503);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new Size(112, 28);
            this.crystalButton_expert.TabIndex = 184;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new EventHandler(this.CrystalButton_expert_Click);
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = Color.Black;
            this.crystalButton_SewndData.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new Point(487, 505);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new Size(107, 28);
            this.crystalButton_SewndData.TabIndex = 185;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new EventHandler(this.CrystalButton_SewndData_Click);
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.numericUpDown_bLowGrayCompensateGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_gLowGrayCompensateGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_rLowGrayCompensateGrade);
            this.panel_Normal.Controls.Add(this.checkBox_bIsFirstLineSlantsDark);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.checkBox_gIsFirstLineSlantsDark);
            this.panel_Normal.Controls.Add(this.checkBox_IsAberrationOptimize);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.checkBox_rIsFirstLineSlantsDark);
            this.panel_Normal.Controls.Add(this.label_CrossCouplingOptimization);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.numericUpDown_bFirstLineSlantsDarkOptimization);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowAshPitsImprove);
            this.panel_Normal.Controls.Add(this.label_LowAshPitsImprove);
            this.panel_Normal.Controls.Add(this.numericUpDown_gFirstLineSlantsDarkOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_gIsElimateShadow);
            this.panel_Normal.Controls.Add(this.numericUpDown_rFirstLineSlantsDarkOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_rIsElimateShadow);
            this.panel_Normal.Controls.Add(this.checkBox_bIsLowGrayAdjust);
            this.panel_Normal.Controls.Add(this.label_FirstSweepCompensation);
            this.panel_Normal.Controls.Add(this.label_EliminateTheWordGhost);
            this.panel_Normal.Controls.Add(this.label_LowGrayAdjustGrade);
            this.panel_Normal.Controls.Add(this.checkBox_bIsElimateShadow);
            this.panel_Normal.Controls.Add(this.checkBox_rIsLowGrayAdjust);
            this.panel_Normal.Controls.Add(this.numericUpDown_rLowGrayAdjustGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_gLowGrayAdjustGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_bLowGrayAdjustGrade);
            this.panel_Normal.Controls.Add(this.checkBox_rIsLowGrayCompensate);
            this.panel_Normal.Controls.Add(this.checkBox_gIsLowGrayAdjust);
            this.panel_Normal.Controls.Add(this.checkBox_gIsLowGrayCompensate);
            this.panel_Normal.Controls.Add(this.checkBox_bIsLowGrayCompensate);
            this.panel_Normal.Controls.Add(this.label_LowLowGrayCompensateGrade);
            this.panel_Normal.Location = new Point(5, 6);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new Size(611, 249);
            this.panel_Normal.TabIndex = 198;
            // 
            // numericUpDown_bLowGrayCompensateGrade
            // 
            this.numericUpDown_bLowGrayCompensateGrade.Location = new Point(458, 83);
            this.numericUpDown_bLowGrayCompensateGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_bLowGrayCompensateGrade.Name = "numericUpDown_bLowGrayCompensateGrade";
            this.numericUpDown_bLowGrayCompensateGrade.Size = new Size(75, 21);
            this.numericUpDown_bLowGrayCompensateGrade.TabIndex = 294;
            this.numericUpDown_bLowGrayCompensateGrade.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_bLowGrayCompensateGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gLowGrayCompensateGrade
            // 
            this.numericUpDown_gLowGrayCompensateGrade.Location = new Point(298, 83);
            this.numericUpDown_gLowGrayCompensateGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_gLowGrayCompensateGrade.Name = "numericUpDown_gLowGrayCompensateGrade";
            this.numericUpDown_gLowGrayCompensateGrade.Size = new Size(75, 21);
            this.numericUpDown_gLowGrayCompensateGrade.TabIndex = 293;
            this.numericUpDown_gLowGrayCompensateGrade.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_gLowGrayCompensateGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_rLowGrayCompensateGrade
            // 
            this.numericUpDown_rLowGrayCompensateGrade.Location = new Point(137, 83);
            this.numericUpDown_rLowGrayCompensateGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_rLowGrayCompensateGrade.Name = "numericUpDown_rLowGrayCompensateGrade";
            this.numericUpDown_rLowGrayCompensateGrade.Size = new Size(75, 21);
            this.numericUpDown_rLowGrayCompensateGrade.TabIndex = 292;
            this.numericUpDown_rLowGrayCompensateGrade.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_rLowGrayCompensateGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_bIsFirstLineSlantsDark
            // 
            this.checkBox_bIsFirstLineSlantsDark.AutoEllipsis = true;
            this.checkBox_bIsFirstLineSlantsDark.Location = new Point(539, 116);
            this.checkBox_bIsFirstLineSlantsDark.Name = "checkBox_bIsFirstLineSlantsDark";
            this.checkBox_bIsFirstLineSlantsDark.Size = new Size(62, 23);
            this.checkBox_bIsFirstLineSlantsDark.TabIndex = 291;
            this.checkBox_bIsFirstLineSlantsDark.Text = "开启";
            this.checkBox_bIsFirstLineSlantsDark.UseVisualStyleBackColor = true;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = Color.Red;
            this.label_redChip.Location = new Point(138, 8);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new Size(87, 20);
            this.label_redChip.TabIndex = 38;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // checkBox_gIsFirstLineSlantsDark
            // 
            this.checkBox_gIsFirstLineSlantsDark.AutoEllipsis = true;
            this.checkBox_gIsFirstLineSlantsDark.Location = new Point(378, 116);
            this.checkBox_gIsFirstLineSlantsDark.Name = "checkBox_gIsFirstLineSlantsDark";
            this.checkBox_gIsFirstLineSlantsDark.Size = new Size(62, 23);
            this.checkBox_gIsFirstLineSlantsDark.TabIndex = 290;
            this.checkBox_gIsFirstLineSlantsDark.Text = "开启";
            this.checkBox_gIsFirstLineSlantsDark.UseVisualStyleBackColor = true;
            // 
            // checkBox_IsAberrationOptimize
            // 
            this.checkBox_IsAberrationOptimize.AutoSize = true;
            this.checkBox_IsAberrationOptimize.Location = new Point(146, 228);
            this.checkBox_IsAberrationOptimize.Name = "checkBox_IsAberrationOptimize";
            this.checkBox_IsAberrationOptimize.Size = new Size(48, 16);
            this.checkBox_IsAberrationOptimize.TabIndex = 272;
            this.checkBox_IsAberrationOptimize.Text = "开启";
            this.checkBox_IsAberrationOptimize.UseVisualStyleBackColor = true;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.BackColor = Color.Lime;
            this.label_greenChip.Location = new Point(301, 8);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new Size(87, 20);
            this.label_greenChip.TabIndex = 39;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // checkBox_rIsFirstLineSlantsDark
            // 
            this.checkBox_rIsFirstLineSlantsDark.AutoEllipsis = true;
            this.checkBox_rIsFirstLineSlantsDark.Location = new Point(218, 116);
            this.checkBox_rIsFirstLineSlantsDark.Name = "checkBox_rIsFirstLineSlantsDark";
            this.checkBox_rIsFirstLineSlantsDark.Size = new Size(62, 23);
            this.checkBox_rIsFirstLineSlantsDark.TabIndex = 289;
            this.checkBox_rIsFirstLineSlantsDark.Text = "开启";
            this.checkBox_rIsFirstLineSlantsDark.UseVisualStyleBackColor = true;
            // 
            // label_CrossCouplingOptimization
            // 
            this.label_CrossCouplingOptimization.AutoEllipsis = true;
            this.label_CrossCouplingOptimization.Location = new Point(5, 224);
            this.label_CrossCouplingOptimization.Name = "label_CrossCouplingOptimization";
            this.label_CrossCouplingOptimization.Size = new Size(130, 23);
            this.label_CrossCouplingOptimization.TabIndex = 274;
            this.label_CrossCouplingOptimization.Text = "跨版耦合优化：";
            this.label_CrossCouplingOptimization.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.BackColor = Color.Blue;
            this.label_blueChip.Location = new Point(460, 8);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new Size(87, 20);
            this.label_blueChip.TabIndex = 40;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_bFirstLineSlantsDarkOptimization
            // 
            this.numericUpDown_bFirstLineSlantsDarkOptimization.Location = new Point(459, 117);
            this.numericUpDown_bFirstLineSlantsDarkOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_bFirstLineSlantsDarkOptimization.Name = "numericUpDown_bFirstLineSlantsDarkOptimization";
            this.numericUpDown_bFirstLineSlantsDarkOptimization.Size = new Size(74, 21);
            this.numericUpDown_bFirstLineSlantsDarkOptimization.TabIndex = 288;
            this.numericUpDown_bFirstLineSlantsDarkOptimization.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_bFirstLineSlantsDarkOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowAshPitsImprove
            // 
            this.numericUpDown_LowAshPitsImprove.Location = new Point(137, 188);
            this.numericUpDown_LowAshPitsImprove.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_LowAshPitsImprove.Name = "numericUpDown_LowAshPitsImprove";
            this.numericUpDown_LowAshPitsImprove.Size = new Size(75, 21);
            this.numericUpDown_LowAshPitsImprove.TabIndex = 200;
            this.numericUpDown_LowAshPitsImprove.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_LowAshPitsImprove.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowAshPitsImprove
            // 
            this.label_LowAshPitsImprove.AutoEllipsis = true;
            this.label_LowAshPitsImprove.Location = new Point(5, 188);
            this.label_LowAshPitsImprove.Name = "label_LowAshPitsImprove";
            this.label_LowAshPitsImprove.Size = new Size(130, 23);
            this.label_LowAshPitsImprove.TabIndex = 200;
            this.label_LowAshPitsImprove.Text = "低灰均匀性提升：";
            this.label_LowAshPitsImprove.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_gFirstLineSlantsDarkOptimization
            // 
            this.numericUpDown_gFirstLineSlantsDarkOptimization.Location = new Point(299, 117);
            this.numericUpDown_gFirstLineSlantsDarkOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_gFirstLineSlantsDarkOptimization.Name = "numericUpDown_gFirstLineSlantsDarkOptimization";
            this.numericUpDown_gFirstLineSlantsDarkOptimization.Size = new Size(75, 21);
            this.numericUpDown_gFirstLineSlantsDarkOptimization.TabIndex = 287;
            this.numericUpDown_gFirstLineSlantsDarkOptimization.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_gFirstLineSlantsDarkOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_gIsElimateShadow
            // 
            this.checkBox_gIsElimateShadow.AutoEllipsis = true;
            this.checkBox_gIsElimateShadow.Location = new Point(299, 153);
            this.checkBox_gIsElimateShadow.Name = "checkBox_gIsElimateShadow";
            this.checkBox_gIsElimateShadow.Size = new Size(79, 23);
            this.checkBox_gIsElimateShadow.TabIndex = 284;
            this.checkBox_gIsElimateShadow.Text = "开启";
            this.checkBox_gIsElimateShadow.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_rFirstLineSlantsDarkOptimization
            // 
            this.numericUpDown_rFirstLineSlantsDarkOptimization.Location = new Point(138, 117);
            this.numericUpDown_rFirstLineSlantsDarkOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_rFirstLineSlantsDarkOptimization.Name = "numericUpDown_rFirstLineSlantsDarkOptimization";
            this.numericUpDown_rFirstLineSlantsDarkOptimization.Size = new Size(75, 21);
            this.numericUpDown_rFirstLineSlantsDarkOptimization.TabIndex = 286;
            this.numericUpDown_rFirstLineSlantsDarkOptimization.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_rFirstLineSlantsDarkOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_rIsElimateShadow
            // 
            this.checkBox_rIsElimateShadow.AutoEllipsis = true;
            this.checkBox_rIsElimateShadow.Location = new Point(146, 153);
            this.checkBox_rIsElimateShadow.Name = "checkBox_rIsElimateShadow";
            this.checkBox_rIsElimateShadow.Size = new Size(79, 23);
            this.checkBox_rIsElimateShadow.TabIndex = 282;
            this.checkBox_rIsElimateShadow.Text = "开启";
            this.checkBox_rIsElimateShadow.UseVisualStyleBackColor = true;
            // 
            // checkBox_bIsLowGrayAdjust
            // 
            this.checkBox_bIsLowGrayAdjust.AutoEllipsis = true;
            this.checkBox_bIsLowGrayAdjust.Location = new Point(539, 43);
            this.checkBox_bIsLowGrayAdjust.Name = "checkBox_bIsLowGrayAdjust";
            this.checkBox_bIsLowGrayAdjust.Size = new Size(66, 23);
            this.checkBox_bIsLowGrayAdjust.TabIndex = 266;
            this.checkBox_bIsLowGrayAdjust.Text = "开启";
            this.checkBox_bIsLowGrayAdjust.UseVisualStyleBackColor = true;
            // 
            // label_FirstSweepCompensation
            // 
            this.label_FirstSweepCompensation.AutoEllipsis = true;
            this.label_FirstSweepCompensation.Location = new Point(5, 116);
            this.label_FirstSweepCompensation.Name = "label_FirstSweepCompensation";
            this.label_FirstSweepCompensation.Size = new Size(130, 23);
            this.label_FirstSweepCompensation.TabIndex = 278;
            this.label_FirstSweepCompensation.Text = "第一扫偏暗补偿：";
            this.label_FirstSweepCompensation.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_EliminateTheWordGhost
            // 
            this.label_EliminateTheWordGhost.AutoEllipsis = true;
            this.label_EliminateTheWordGhost.Location = new Point(5, 152);
            this.label_EliminateTheWordGhost.Name = "label_EliminateTheWordGhost";
            this.label_EliminateTheWordGhost.Size = new Size(130, 23);
            this.label_EliminateTheWordGhost.TabIndex = 283;
            this.label_EliminateTheWordGhost.Text = "消除文字鬼影：";
            this.label_EliminateTheWordGhost.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_LowGrayAdjustGrade
            // 
            this.label_LowGrayAdjustGrade.AutoEllipsis = true;
            this.label_LowGrayAdjustGrade.Location = new Point(5, 44);
            this.label_LowGrayAdjustGrade.Name = "label_LowGrayAdjustGrade";
            this.label_LowGrayAdjustGrade.Size = new Size(130, 23);
            this.label_LowGrayAdjustGrade.TabIndex = 225;
            this.label_LowGrayAdjustGrade.Text = "下鬼影消除等级：";
            this.label_LowGrayAdjustGrade.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // checkBox_bIsElimateShadow
            // 
            this.checkBox_bIsElimateShadow.AutoEllipsis = true;
            this.checkBox_bIsElimateShadow.Location = new Point(459, 153);
            this.checkBox_bIsElimateShadow.Name = "checkBox_bIsElimateShadow";
            this.checkBox_bIsElimateShadow.Size = new Size(76, 23);
            this.checkBox_bIsElimateShadow.TabIndex = 285;
            this.checkBox_bIsElimateShadow.Text = "开启";
            this.checkBox_bIsElimateShadow.UseVisualStyleBackColor = true;
            // 
            // checkBox_rIsLowGrayAdjust
            // 
            this.checkBox_rIsLowGrayAdjust.AutoEllipsis = true;
            this.checkBox_rIsLowGrayAdjust.Location = new Point(218, 43);
            this.checkBox_rIsLowGrayAdjust.Name = "checkBox_rIsLowGrayAdjust";
            this.checkBox_rIsLowGrayAdjust.Size = new Size(62, 23);
            this.checkBox_rIsLowGrayAdjust.TabIndex = 222;
            this.checkBox_rIsLowGrayAdjust.Text = "开启";
            this.checkBox_rIsLowGrayAdjust.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_rLowGrayAdjustGrade
            // 
            this.numericUpDown_rLowGrayAdjustGrade.Location = new Point(138, 44);
            this.numericUpDown_rLowGrayAdjustGrade.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_rLowGrayAdjustGrade.Name = "numericUpDown_rLowGrayAdjustGrade";
            this.numericUpDown_rLowGrayAdjustGrade.Size = new Size(75, 21);
            this.numericUpDown_rLowGrayAdjustGrade.TabIndex = 259;
            this.numericUpDown_rLowGrayAdjustGrade.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_rLowGrayAdjustGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gLowGrayAdjustGrade
            // 
            this.numericUpDown_gLowGrayAdjustGrade.Location = new Point(299, 44);
            this.numericUpDown_gLowGrayAdjustGrade.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_gLowGrayAdjustGrade.Name = "numericUpDown_gLowGrayAdjustGrade";
            this.numericUpDown_gLowGrayAdjustGrade.Size = new Size(76, 21);
            this.numericUpDown_gLowGrayAdjustGrade.TabIndex = 260;
            this.numericUpDown_gLowGrayAdjustGrade.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_gLowGrayAdjustGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bLowGrayAdjustGrade
            // 
            this.numericUpDown_bLowGrayAdjustGrade.Location = new Point(459, 44);
            this.numericUpDown_bLowGrayAdjustGrade.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_bLowGrayAdjustGrade.Name = "numericUpDown_bLowGrayAdjustGrade";
            this.numericUpDown_bLowGrayAdjustGrade.Size = new Size(77, 21);
            this.numericUpDown_bLowGrayAdjustGrade.TabIndex = 261;
            this.numericUpDown_bLowGrayAdjustGrade.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_bLowGrayAdjustGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_rIsLowGrayCompensate
            // 
            this.checkBox_rIsLowGrayCompensate.AutoEllipsis = true;
            this.checkBox_rIsLowGrayCompensate.Location = new Point(217, 82);
            this.checkBox_rIsLowGrayCompensate.Name = "checkBox_rIsLowGrayCompensate";
            this.checkBox_rIsLowGrayCompensate.Size = new Size(64, 23);
            this.checkBox_rIsLowGrayCompensate.TabIndex = 252;
            this.checkBox_rIsLowGrayCompensate.Text = "开启";
            this.checkBox_rIsLowGrayCompensate.UseVisualStyleBackColor = true;
            // 
            // checkBox_gIsLowGrayAdjust
            // 
            this.checkBox_gIsLowGrayAdjust.AutoEllipsis = true;
            this.checkBox_gIsLowGrayAdjust.Location = new Point(378, 43);
            this.checkBox_gIsLowGrayAdjust.Name = "checkBox_gIsLowGrayAdjust";
            this.checkBox_gIsLowGrayAdjust.Size = new Size(62, 23);
            this.checkBox_gIsLowGrayAdjust.TabIndex = 265;
            this.checkBox_gIsLowGrayAdjust.Text = "开启";
            this.checkBox_gIsLowGrayAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_gIsLowGrayCompensate
            // 
            this.checkBox_gIsLowGrayCompensate.AutoEllipsis = true;
            this.checkBox_gIsLowGrayCompensate.Location = new Point(377, 82);
            this.checkBox_gIsLowGrayCompensate.Name = "checkBox_gIsLowGrayCompensate";
            this.checkBox_gIsLowGrayCompensate.Size = new Size(62, 23);
            this.checkBox_gIsLowGrayCompensate.TabIndex = 256;
            this.checkBox_gIsLowGrayCompensate.Text = "开启";
            this.checkBox_gIsLowGrayCompensate.UseVisualStyleBackColor = true;
            // 
            // checkBox_bIsLowGrayCompensate
            // 
            this.checkBox_bIsLowGrayCompensate.AutoEllipsis = true;
            this.checkBox_bIsLowGrayCompensate.Location = new Point(538, 82);
            this.checkBox_bIsLowGrayCompensate.Name = "checkBox_bIsLowGrayCompensate";
            this.checkBox_bIsLowGrayCompensate.Size = new Size(67, 23);
            this.checkBox_bIsLowGrayCompensate.TabIndex = 251;
            this.checkBox_bIsLowGrayCompensate.Text = "开启";
            this.checkBox_bIsLowGrayCompensate.UseVisualStyleBackColor = true;
            // 
            // label_LowLowGrayCompensateGrade
            // 
            this.label_LowLowGrayCompensateGrade.AutoEllipsis = true;
            this.label_LowLowGrayCompensateGrade.Location = new Point(5, 80);
            this.label_LowLowGrayCompensateGrade.Name = "label_LowLowGrayCompensateGrade";
            this.label_LowLowGrayCompensateGrade.Size = new Size(130, 23);
            this.label_LowLowGrayCompensateGrade.TabIndex = 252;
            this.label_LowLowGrayCompensateGrade.Text = "低灰偏色补偿：";
            this.label_LowLowGrayCompensateGrade.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new Point(5, 346);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new Size(614, 141);
            this.uC_ChipCurrentGain1.TabIndex = 200;
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new Point(364, 505);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 199;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new EventHandler(this.CrystalButton_DefalutValue_Click);
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.crystalButton_EnhancedMode4);
            this.groupBox_SerCong.Controls.Add(this.crystalButton_EnhancedMode3);
            this.groupBox_SerCong.Controls.Add(this.crystalButton_EnhancedMode2);
            this.groupBox_SerCong.Controls.Add(this.crystalButton_EnhancedMode1);
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.label_Prompt);
            this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
            this.groupBox_SerCong.Location = new Point(13, 259);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new Size(601, 91);
            this.groupBox_SerCong.TabIndex = 200;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "十字架消除设置";
            // 
            // crystalButton_EnhancedMode4
            // 
            this.crystalButton_EnhancedMode4.BackgroundImage = (Image)resources.GetObject("crystalButton_EnhancedMode4.BackgroundImage");
            this.crystalButton_EnhancedMode4.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode4.ButtonBorderStyle = ButtonBorderStyleType.Static;
            this.crystalButton_EnhancedMode4.DarkShadowColor = SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode4.DownStyleBackColor = Color.ForestGreen;
            this.crystalButton_EnhancedMode4.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode4.FlatStyle = FlatStyle.Flat;
            this.crystalButton_EnhancedMode4.LightShadowColor = SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode4.Location = new Point(426, 55);
            this.crystalButton_EnhancedMode4.Name = "crystalButton_EnhancedMode4";
            this.crystalButton_EnhancedMode4.Size = new Size(103, 28);
            this.crystalButton_EnhancedMode4.TabIndex = 198;
            this.crystalButton_EnhancedMode4.TabStop = false;
            this.crystalButton_EnhancedMode4.Text = "增强模式4";
            this.crystalButton_EnhancedMode4.UpStyleBackColor = Color.DodgerBlue;
            this.crystalButton_EnhancedMode4.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode4.Click += new EventHandler(this.CrystalButton_EnhancedMode_Click);
            // 
            // crystalButton_EnhancedMode3
            // 
            this.crystalButton_EnhancedMode3.BackgroundImage = (Image)resources.GetObject("crystalButton_EnhancedMode3.BackgroundImage");
            this.crystalButton_EnhancedMode3.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode3.ButtonBorderStyle = ButtonBorderStyleType.Static;
            this.crystalButton_EnhancedMode3.DarkShadowColor = SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode3.DownStyleBackColor = Color.ForestGreen;
            this.crystalButton_EnhancedMode3.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode3.FlatStyle = FlatStyle.Flat;
            this.crystalButton_EnhancedMode3.LightShadowColor = SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode3.Location = new Point(287, 55);
            this.crystalButton_EnhancedMode3.Name = "crystalButton_EnhancedMode3";
            this.crystalButton_EnhancedMode3.Size = new Size(103, 28);
            this.crystalButton_EnhancedMode3.TabIndex = 199;
            this.crystalButton_EnhancedMode3.TabStop = false;
            this.crystalButton_EnhancedMode3.Text = "增强模式3";
            this.crystalButton_EnhancedMode3.UpStyleBackColor = Color.DodgerBlue;
            this.crystalButton_EnhancedMode3.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode3.Click += new EventHandler(this.CrystalButton_EnhancedMode_Click);
            // 
            // crystalButton_EnhancedMode2
            // 
            this.crystalButton_EnhancedMode2.BackgroundImage = (Image)resources.GetObject("crystalButton_EnhancedMode2.BackgroundImage");
            this.crystalButton_EnhancedMode2.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode2.ButtonBorderStyle = ButtonBorderStyleType.Static;
            this.crystalButton_EnhancedMode2.DarkShadowColor = SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode2.DownStyleBackColor = Color.ForestGreen;
            this.crystalButton_EnhancedMode2.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode2.FlatStyle = FlatStyle.Flat;
            this.crystalButton_EnhancedMode2.LightShadowColor = SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode2.Location = new Point(148, 55);
            this.crystalButton_EnhancedMode2.Name = "crystalButton_EnhancedMode2";
            this.crystalButton_EnhancedMode2.Size = new Size(103, 28);
            this.crystalButton_EnhancedMode2.TabIndex = 200;
            this.crystalButton_EnhancedMode2.TabStop = false;
            this.crystalButton_EnhancedMode2.Text = "增强模式2";
            this.crystalButton_EnhancedMode2.UpStyleBackColor = Color.DodgerBlue;
            this.crystalButton_EnhancedMode2.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode2.Click += new EventHandler(this.CrystalButton_EnhancedMode_Click);
            // 
            // crystalButton_EnhancedMode1
            // 
            this.crystalButton_EnhancedMode1.BackgroundImage = (Image)resources.GetObject("crystalButton_EnhancedMode1.BackgroundImage");
            this.crystalButton_EnhancedMode1.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode1.ButtonBorderStyle = ButtonBorderStyleType.Static;
            this.crystalButton_EnhancedMode1.DarkShadowColor = SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode1.DownStyleBackColor = Color.ForestGreen;
            this.crystalButton_EnhancedMode1.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode1.FlatStyle = FlatStyle.Flat;
            this.crystalButton_EnhancedMode1.LightShadowColor = SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode1.Location = new Point(9, 55);
            this.crystalButton_EnhancedMode1.Name = "crystalButton_EnhancedMode1";
            this.crystalButton_EnhancedMode1.Size = new Size(103, 28);
            this.crystalButton_EnhancedMode1.TabIndex = 201;
            this.crystalButton_EnhancedMode1.TabStop = false;
            this.crystalButton_EnhancedMode1.Text = "增强模式1";
            this.crystalButton_EnhancedMode1.UpStyleBackColor = Color.DodgerBlue;
            this.crystalButton_EnhancedMode1.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode1.Click += new EventHandler(this.CrystalButton_EnhancedMode_Click);
            // 
            // crystalButton_SetConfig
            // 
            this.crystalButton_SetConfig.AutoEllipsis = true;
            this.crystalButton_SetConfig.BackColor = Color.DodgerBlue;
            this.crystalButton_SetConfig.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_SetConfig.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_SetConfig.ButtonClickColor = Color.Green;
            this.crystalButton_SetConfig.ButtonCornorRadius = 5;
            this.crystalButton_SetConfig.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_SetConfig.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_SetConfig.ForeColor = Color.Black;
            this.crystalButton_SetConfig.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new Point(196, 17);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new EventHandler(this.CrystalButton_SetConfig_Click);
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new Point(322, 18);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new Size(249, 27);
            this.label_Prompt.TabIndex = 1;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.TextAlign = ContentAlignment.MiddleLeft;
            this.label_Prompt.Visible = false;
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new Point(11, 21);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new Size(168, 20);
            this.checkBox_SetConfig.TabIndex = 0;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.CheckedChanged += new EventHandler(this.checkBox_SetConfig_CheckedChanged);
            // 
            // UC_FM6353Extend
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.uC_ChipCurrentGain1);
            this.Controls.Add(this.groupBox_SerCong);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Name = "UC_FM6353Extend";
            this.Size = new Size(1242, 537);
            this.Load += new EventHandler(this.UC_FM6353Extend_Load);
            this.panel_expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((ISupportInitialize)this.numericUpDown_bLowGrayCompensateGrade).EndInit();
            ((ISupportInitialize)this.numericUpDown_gLowGrayCompensateGrade).EndInit();
            ((ISupportInitialize)this.numericUpDown_rLowGrayCompensateGrade).EndInit();
            ((ISupportInitialize)this.numericUpDown_bFirstLineSlantsDarkOptimization).EndInit();
            ((ISupportInitialize)this.numericUpDown_LowAshPitsImprove).EndInit();
            ((ISupportInitialize)this.numericUpDown_gFirstLineSlantsDarkOptimization).EndInit();
            ((ISupportInitialize)this.numericUpDown_rFirstLineSlantsDarkOptimization).EndInit();
            ((ISupportInitialize)this.numericUpDown_rLowGrayAdjustGrade).EndInit();
            ((ISupportInitialize)this.numericUpDown_gLowGrayAdjustGrade).EndInit();
            ((ISupportInitialize)this.numericUpDown_bLowGrayAdjustGrade).EndInit();
            this.groupBox_SerCong.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
