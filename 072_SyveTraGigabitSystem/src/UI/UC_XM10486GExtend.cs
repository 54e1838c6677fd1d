/*
 * A WinForms editor for the extended settings of one scan board's XM10486G driver chip. It shows
 * the settings either in a normal panel of per-colour numeric fields or in an expert panel of six
 * raw global-register editors, and sends them to the hardware through ServerProxy. Assigning
 * ScanBdProp clones the board's chip property into a private working copy. Both panels read from
 * and write to that copy, and SaveDataParam copies it back onto the board property. Sending goes
 * in order: gamma tables, then the register block, then follow-up writes chained by the completion
 * callback, which picks the next step by the request tag. Gamma presets are loaded from files and
 * mirrored into the board's red, green and blue tables, and the _isInitial flag stops
 * recalculation while fields are filled in code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Nova.Control;
using Nova.Control.Button;
using Nova.IO.Port;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// XM控件
    /// </summary>
    public class UC_XM10486GExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// XM属性
        /// </summary>
        private ChipXM10486GRGBVExtendProperty _extendProperty;

        /// <summary>
        /// 扫描板的属性
        /// </summary>
        private ScanBoardProperty _scanBdProp;

        /// <summary>
        /// 当前高亮显示的Button
        /// </summary>
        private PopButton _popButton;

        /// <summary>
        /// 单击事件是从菜单进入
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// 是否正在初始化界面
        /// </summary>
        private bool _isInitial = false;

        /// <summary>
        /// XM扩展属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Returns the board property exactly as assigned; the chip settings being edited
                // live in _extendProperty, not here.
                return _scanBdProp;
            }
            set
            {
                // When the board's chip property is not a ChipXM10486GRGBVExtendProperty,
                // _extendProperty keeps whatever it held before (null on first use). _scanBdProp
                // is still replaced below, and most methods then stop at their null checks.
                if (value.ChipPropey != null && value.ChipPropey is ChipXM10486GRGBVExtendProperty)
                {
                    // The clone is the working copy that every panel edits. The board's own chip
                    // property does not change until SaveDataParam calls CopyTo, so a caller that
                    // never saves leaves the board untouched.
                    this._extendProperty = (value.ChipPropey as ChipXM10486GRGBVExtendProperty).Clone() as ChipXM10486GRGBVExtendProperty;
                }
                // Stored after the clone, so _scanBdProp and _extendProperty refer to the same
                // board by the time either is read.
                this._scanBdProp = value;
            }
        }

        /// <summary>
        /// gamma类型
        /// </summary>
        public DefaultGammaType GammaType
        {
            get
            {
                // Reports the last chosen gamma preset; it keeps its previous value when the
                // custom table or the hardware fallback is picked in InitialPopButton.
                return this._gammaType;
            }
            set
            {
                // Read back by popButton_ManuallySet_Click, which hands it to the custom-table
                // dialog; the A–D preset handlers overwrite it.
                this._gammaType = value;
            }
        }

        /// <summary>
        /// Gamma表
        /// </summary>
        private byte[] _gammaTable = new byte[512];

        /// <summary>
        /// 伽马文件名称A
        /// </summary>
        private readonly string GAMMANAMEA = "XM10480GGammaA.gamdat";

        /// <summary>
        /// 伽马文件名称B
        /// </summary>
        private readonly string GAMMANAMEB = "XM10480GGammaB.gamdat";

        /// <summary>
        /// 伽马文件名称C
        /// </summary>
        private readonly string GAMMANAMEC = "XM10480GGammaC.gamdat";

        /// <summary>
        /// 伽马文件名称D
        /// </summary>
        private readonly string GAMMANAMED = "XM10480GGammaD.gamdat";

        /// <summary>
        /// 显示的提示框
        /// </summary>
        private string[] _strWaringForm = new string[] { "警告", "是", "否" };

        // 当前所选择的伽马类型
        private DefaultGammaType _gammaType = DefaultGammaType.CustomDefinition;

        // 定义定时器，在移除坏点后重新发送伽马表，解决移除坏点后伽马表失效的问题
        private readonly System.Windows.Forms.Timer removeBadPointsTimer = new System.Windows.Forms.Timer();

        #region 控件
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips its
        /// branch.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// panel_Expert and panel_Normal are both 662 wide. On load they are moved to the same spot
        /// and toggled by Visible, and SaveDataParam uses that Visible flag to decide which panel
        /// to read.
        /// </summary>
        private System.Windows.Forms.Panel panel_Expert;
        /// <summary>
        /// Holds the six register editors shown in expert mode.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_GobleReg;
        /// <summary>
        /// Editors 1 to 6 map to RegisterArray entries 24 to 29 in UpdateAdvancedUI and
        /// GetAdvancedFromUI, so their order here does not matter but their numbers do.
        /// </summary>
        private UC_XMChipExtendChip uC_GlobalReg6;
        private UC_XMChipExtendChip uC_GlobalReg5;
        private UC_XMChipExtendChip uC_GlobalReg4;
        private UC_XMChipExtendChip uC_GlobalReg3;
        private UC_XMChipExtendChip uC_GlobalReg2;
        private UC_XMChipExtendChip uC_GlobalReg1;
        /// <summary>
        /// The five PopButtons behave as a one-of-five choice through AllowSenderSingleRidge. A to
        /// D load preset gamma files, and ManuallySet opens the custom table dialog.
        /// </summary>
        private PopButton popButton_AType;
        private PopButton popButton_BType;
        private PopButton popButton_CType;
        private PopButton popButton_DType;
        private PopButton popButton_ManuallySet;
        private System.Windows.Forms.Label label_GammaAdjust;
        /// <summary>
        /// Despite its name this is a GroupBox; it holds checkBox_SetConfig and
        /// crystalButton_SetConfig.
        /// </summary>
        private System.Windows.Forms.GroupBox crystalButton_GetRidOfTheBadPoints;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_OTP;
        /// <summary>
        /// Wired to crystalButton_OTPSave_Click.
        /// </summary>
        private CrystalButton crystalButton_OTPSave;
        /// <summary>
        /// Its Enabled state follows FailureEliminationEn, which is set from the checkbox, from
        /// UpdateNormalUI and from the RemovePointCmd completion.
        /// </summary>
        private CrystalButton crystalButton_SetConfig;
        /// <summary>
        /// Read into FailureEliminationEn by GetOrdinaryFromUI and again by SendDataToHW just
        /// before the register bytes are built.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private CrystalButton crystalButton_LoadXMConfig;
        private CrystalButton crystalButton_SaveXMConfig;
        /// <summary>
        /// Clicks go to crystalButton_SewndData_Click, which sends the whole configuration.
        /// </summary>
        private CrystalButton crystalButton_Send;
        /// <summary>
        /// The normal-mode panel also carries the gamma buttons and the cross elimination and OTP
        /// groups, so those disappear in expert mode.
        /// </summary>
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.GroupBox groupBox_AdvancedSetting;
        private System.Windows.Forms.GroupBox groupBox_GainSetting;
        /// <summary>
        /// Current adjust 1 ranges 1 to 2 in the designer, so the byte cast in GetOrdinaryFromUI
        /// cannot overflow.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BCurrentAdjust1;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCurrentAdjust1;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCurrentAdjust1;
        private System.Windows.Forms.Label label_CurrentAdjust1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayClorCompsentionCoarseTuning;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayClorCompsentionCoarseTuning;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayClorCompsentionCoarseTuning;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayClorCompsentionFineTuning;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayClorCompsentionFineTuning;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayClorCompsentionFineTuning;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        /// <summary>
        /// Output text boxes are disabled and only filled in code, with GetCurrentOutput formatted
        /// to four decimals.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_BCurrentOutput;
        private System.Windows.Forms.TextBox textBox_GCurrentOutput;
        private System.Windows.Forms.TextBox textBox_RCurrentOutput;
        private System.Windows.Forms.Label label_CurrentOutput;
        /// <summary>
        /// Blue gain is limited to 1–16 in the designer while red and green go to 32; all three
        /// share the recalculation handler.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BCurrentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCurrentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCurrentGain;
        private System.Windows.Forms.Label label_Gain;
        /// <summary>
        /// Current adjust 2 ranges 0 to 63, the one current field with no minimum of 1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BCurrentAdjust2;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCurrentAdjust2;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCurrentAdjust2;
        private System.Windows.Forms.Label label_CurrentAdjust2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGradualTransitionOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGradualTransitionOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGradualTransitionOptimization;
        /// <summary>
        /// Its text names the mode a click would switch to, so it reads "普通模式" while the expert
        /// panel is showing.
        /// </summary>
        private CrystalButton crystalButton_Advance;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        /// <summary>
        /// Only read and written through IsSavingEnergying; it has no handler of its own.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_IsSavingEnergy;
        private System.Windows.Forms.Label label_BCurrentOutputUnit;
        private System.Windows.Forms.Label label_GCurrentOutputUnit;
        private System.Windows.Forms.Label label_RCurrentOutputUnit;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private System.Windows.Forms.Label label_GradualTransitionOptimization;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation2;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation1;
        private System.Windows.Forms.Label label_RemoveBadPointDetectionLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BRemoveBadPointDecectionLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GRemoveBadPointDecectionLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RRemoveBadPointDecectionLevel;
        /// <summary>
        /// Only read and written through LowGrayCorrectionEn; it has no handler of its own.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_LowGrayCorrectionEn;
        private System.Windows.Forms.Label label_FirstLineCompensate;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstBlankLevelB;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstBlankLevelG;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstBlankLevelR;
        private System.Windows.Forms.Label label_ConfigRegistorNum;
        /// <summary>
        /// Range 16 to 325. It sits outside both panels, so it is visible and saved in either mode,
        /// and its ValueChanged handler writes straight into the working copy.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_ConfigRegisterNum;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_XM10486GExtend()
        {
            // Child controls exist only after this call, so the timer setup and everything else
            // comes after it.
            InitializeComponent();
            this.ChipType = ChipType.Chip_XM10486G;

            // The timer is used as a one-shot 50 ms delay. The cross elimination handlers write
            // their registers and start it, and on the tick it writes 0x01 to 0x01000090 and stops
            // itself. Being a Forms timer, the tick runs on the UI thread after the click handler
            // has returned.
            this.removeBadPointsTimer.Interval = 50;
            this.removeBadPointsTimer.Tick += (s, e) =>
            {
                // 把去除坏点功能生效
                this.SendRegDataToHW(0x01000090, new byte[] { 0x01 }, string.Empty);
                this.removeBadPointsTimer.Stop();
            };
        }
        #endregion

        /// <summary>
        /// 窗口加载
        /// </summary>
        private void UC_XM10486GExtend_Load(object sender, EventArgs e)
        {
            // Raised so that ValueChanged events fired while fields are filled do not run
            // UpdateCurrentOutput. UpdateNormalUI clears it when it finishes, so after a
            // normal-mode fill it is already false for the rest of Load.
            this._isInitial = true;
            this.UpdateLanguage();
            // Needs ScanBdProp to have been assigned with a matching chip property before load,
            // because _extendProperty is dereferenced directly here; the stored mode decides which
            // panel is filled first.
            this.UpDateModel(this._extendProperty.IsAdvancedMode);
            // Runs after the panels are filled and picks which gamma button is highlighted by
            // matching the board's red gamma table against the preset files.
            this.InitialPopButton();
            // Places the expert panel over the normal one; the designer had them side by side,
            // with the expert panel at x 681.
            this.panel_Expert.Location = this.panel_Normal.Location;

            // Shrinks the control to one panel's width, cutting off the area the expert panel used
            // to occupy at design time.
            this.Size = new Size(662, this.Size.Height);
            // Runs after UpDateModel, so the register editor captions set in Translate replace the
            // designer names.
            this.Translate();

            this._isInitial = false;
        }

        /// <summary>
        /// 语言包初始化
        /// </summary>
        private void Translate()
        {
            // The three warning captions are replaced in place from LanguageTable under the keys
            // Waring, Yes and No, with the current text passed as the third argument.
            this._strWaringForm[0] = this.GetLangControlText(this.LanguageTable, "Waring", this._strWaringForm[0]);
            this._strWaringForm[1] = this.GetLangControlText(this.LanguageTable, "Yes", this._strWaringForm[1]);
            this._strWaringForm[2] = this.GetLangControlText(this.LanguageTable, "No", this._strWaringForm[2]);

            // 初始化寄存器的名称
            this.uC_GlobalReg1.RegName = StrRegList[0];
            // StrRegList from the base class must hold at least six names; entries 0 to 5 label
            // editors 1 to 6 in that order.
            this.uC_GlobalReg2.RegName = StrRegList[1];
            this.uC_GlobalReg3.RegName = StrRegList[2];
            this.uC_GlobalReg4.RegName = StrRegList[3];
            this.uC_GlobalReg5.RegName = StrRegList[4];
            this.uC_GlobalReg6.RegName = StrRegList[5];
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public override void SaveDataParam()
        {
            // Null when the board's chip property was not the expected type; nothing is saved
            // then.
            if (this._extendProperty != null)
            {
                // The source is chosen by which panel is visible, not by the stored
                // IsAdvancedMode, and the flag is then set to match.
                if (this.panel_Expert.Visible)
                {
                    // 如果是高级模式，则从GridView获取参数
                    this.GetAdvancedFromUI(this._extendProperty);
                    this._extendProperty.IsAdvancedMode = true;
                }
                else
                {
                    // 如果是普通模式，则从界面数据获取参数
                    this.GetOrdinaryFromUI(this._extendProperty);
                    this._extendProperty.IsAdvancedMode = false;
                }
                // Pushes the working copy onto the board's chip property; until this runs, edits
                // exist only in the clone made by the ScanBdProp setter.
                this._extendProperty.CopyTo(this._scanBdProp.ChipPropey as ChipXM10486GRGBVExtendProperty);
            }
        }

        #region 读数据
        /// <summary>
        /// 根据模式切换界面显示
        /// </summary>
        /// <param name="enable">是否进阶模式</param>
        private void UpDateModel(bool enable)
        {
            // With either object missing the method returns before touching the panels or the
            // button text.
            if (this._scanBdProp == null || this._extendProperty == null)
            {
                return;
            }
            // 解析数据到扩展属性
            this._extendProperty.UpdateParamer(this._scanBdProp);

            // UpdateParamer has just re-derived the working copy from _scanBdProp, so each call
            // starts from the board property. During a toggle, the panel being left is then read
            // over it, which carries unsaved edits across the switch.
            string text = string.Empty;
            if (enable)
            {
                // 进阶模式
                if (!CustomTransform.GetLanguageString("OrdinaryMode", this.LanguageTable, out text))
                {
                    text = "普通模式";
                }
                crystalButton_Advance.Text = text;

                // 启用Grid控件
                this.panel_Expert.Visible = true;
                // _isClick is true only when this runs from crystalButton_expert_Click. Reading
                // the normal panel before the expert one is filled keeps values typed there from
                // being lost when switching to expert mode.
                if (this._isClick)
                {
                    this.GetOrdinaryFromUI(this._extendProperty);
                    this._isClick = false;
                }
                // Fills the six register editors and the group count from the working copy.
                this.UpdateAdvancedUI(this._extendProperty);
            }
            else
            {
                // 默认模式
                if (!CustomTransform.GetLanguageString("AdvancedMode", this.LanguageTable, out text))
                {
                    text = "高级模式";
                }
                // 禁用Grid控件
                this.panel_Expert.Visible = false;
                this.crystalButton_Advance.Text = text;

                // Mirror of the branch above: leaving expert mode first reads the six register
                // editors so their values reach the normal panel.
                if (this._isClick)
                {
                    this.GetAdvancedFromUI(this._extendProperty);
                    this._isClick = false;
                }
                // Filling the normal panel also sets the checkboxes and recomputes the three
                // current outputs.
                this.UpdateNormalUI(this._extendProperty);
            }

            // 记录当前模式
            this._extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// 高级模式的界面
        /// </summary>
        /// <param name="extendProp"></param>
        private void UpdateAdvancedUI(ChipXM10486GRGBVExtendProperty extendProp)
        {
            if (extendProp != null || extendProp.RegisterArray.Length < 30)
            {
                // RegisterArray entries 24 to 29 feed editors 1 to 6. ULongToBytes turns each
                // ulong into the byte form the editor displays, and GetAdvancedFromUI reverses it
                // with BytesToULong.
                this.uC_GlobalReg1.UpdataRegValue(extendProp.ULongToBytes(extendProp.RegisterArray[24]));
                this.uC_GlobalReg2.UpdataRegValue(extendProp.ULongToBytes(extendProp.RegisterArray[25]));
                this.uC_GlobalReg3.UpdataRegValue(extendProp.ULongToBytes(extendProp.RegisterArray[26]));
                this.uC_GlobalReg4.UpdataRegValue(extendProp.ULongToBytes(extendProp.RegisterArray[27]));
                this.uC_GlobalReg5.UpdataRegValue(extendProp.ULongToBytes(extendProp.RegisterArray[28]));
                this.uC_GlobalReg6.UpdataRegValue(extendProp.ULongToBytes(extendProp.RegisterArray[29]));
                // The group count is refreshed here as well because its control is shared by both
                // modes.
                this.SetNumericUpDownControlValue(this.numericUpDown_ConfigRegisterNum, extendProp.ConfigRegisterNum);
            }
        }

        /// <summary>
        /// 高级模式的参数
        /// </summary>
        /// <param name="extendProp"></param>
        private void GetAdvancedFromUI(ChipXM10486GRGBVExtendProperty extendProp)
        {
            if (extendProp != null)
            {
                // Only entries 24 to 29 and ConfigRegisterNum change here; other RegisterArray
                // entries keep what UpdateParamer or the file loader put there.
                extendProp.RegisterArray[24] = extendProp.BytesToULong(this.uC_GlobalReg1.GetRegValue());
                extendProp.RegisterArray[25] = extendProp.BytesToULong(this.uC_GlobalReg2.GetRegValue());
                extendProp.RegisterArray[26] = extendProp.BytesToULong(this.uC_GlobalReg3.GetRegValue());
                extendProp.RegisterArray[27] = extendProp.BytesToULong(this.uC_GlobalReg4.GetRegValue());
                extendProp.RegisterArray[28] = extendProp.BytesToULong(this.uC_GlobalReg5.GetRegValue());
                extendProp.RegisterArray[29] = extendProp.BytesToULong(this.uC_GlobalReg6.GetRegValue());
                extendProp.ConfigRegisterNum = (int)this.numericUpDown_ConfigRegisterNum.Value;
            }
        }

        /// <summary>
        /// 普通模式的参数显示
        /// </summary>
        /// <param name="extendProp"></param>
        private void UpdateNormalUI(ChipXM10486GRGBVExtendProperty extendProp)
        {
            if (extendProp == null)
            {
                return;
            }
            // Keeps UpdateCurrentOutput from running while the fields are set. For example,
            // setting red adjust 1 first would otherwise read the old red adjust 2 and gain from
            // the UI and write them back into extendProp before the new values were shown.
            this._isInitial = true;
            this.SetNumericUpDownControlValue(this.numericUpDown_RCurrentAdjust1, extendProp.RCurrentAdjust1);
            this.SetNumericUpDownControlValue(this.numericUpDown_GCurrentAdjust1, extendProp.GCurrentAdjust1);
            this.SetNumericUpDownControlValue(this.numericUpDown_BCurrentAdjust1, extendProp.BCurrentAdjust1);
            this.SetNumericUpDownControlValue(this.numericUpDown_RCurrentAdjust2, extendProp.RCurrentAdjust2);
            this.SetNumericUpDownControlValue(this.numericUpDown_GCurrentAdjust2, extendProp.GCurrentAdjust2);
            this.SetNumericUpDownControlValue(this.numericUpDown_BCurrentAdjust2, extendProp.BCurrentAdjust2);
            this.SetNumericUpDownControlValue(this.numericUpDown_RCurrentGain, extendProp.RCurrentGain);
            this.SetNumericUpDownControlValue(this.numericUpDown_GCurrentGain, extendProp.GCurrentGain);
            this.SetNumericUpDownControlValue(this.numericUpDown_BCurrentGain, extendProp.BCurrentGain);
            this.SetNumericUpDownControlValue(this.numericUpDown_RShadowEliminationLevel, extendProp.RShadowEliminationLevel);
            this.SetNumericUpDownControlValue(this.numericUpDown_GShadowEliminationLevel, extendProp.GShadowEliminationLevel);
            this.SetNumericUpDownControlValue(this.numericUpDown_BShadowEliminationLevel, extendProp.BShadowEliminationLevel);
            this.SetNumericUpDownControlValue(this.numericUpDown_RLowGrayClorCompsentionFineTuning, extendProp.RLowGrayClorCompsentionFineTuning);
            this.SetNumericUpDownControlValue(this.numericUpDown_GLowGrayClorCompsentionFineTuning, extendProp.GLowGrayClorCompsentionFineTuning);
            this.SetNumericUpDownControlValue(this.numericUpDown_BLowGrayClorCompsentionFineTuning, extendProp.BLowGrayClorCompsentionFineTuning);
            this.SetNumericUpDownControlValue(this.numericUpDown_RLowGrayClorCompsentionCoarseTuning, extendProp.RLowGrayClorCompsentionCoarseTuning);
            this.SetNumericUpDownControlValue(this.numericUpDown_GLowGrayClorCompsentionCoarseTuning, extendProp.GLowGrayClorCompsentionCoarseTuning);
            this.SetNumericUpDownControlValue(this.numericUpDown_BLowGrayClorCompsentionCoarseTuning, extendProp.BLowGrayClorCompsentionCoarseTuning);
            this.SetNumericUpDownControlValue(this.numericUpDown_RGradualTransitionOptimization, extendProp.RGradualTransitionOptimization);
            this.SetNumericUpDownControlValue(this.numericUpDown_GGradualTransitionOptimization, extendProp.GGradualTransitionOptimization);
            this.SetNumericUpDownControlValue(this.numericUpDown_BGradualTransitionOptimization, extendProp.BGradualTransitionOptimization);
            this.SetNumericUpDownControlValue(this.numericUpDown_RLowAshUniformity, extendProp.RLowAshUniformity);
            this.SetNumericUpDownControlValue(this.numericUpDown_GLowAshUniformity, extendProp.GLowAshUniformity);
            this.SetNumericUpDownControlValue(this.numericUpDown_BLowAshUniformity, extendProp.BLowAshUniformity);
            this.SetNumericUpDownControlValue(this.numericUpDown_RRemoveBadPointDecectionLevel, extendProp.RRemovePointDectLevel);
            this.SetNumericUpDownControlValue(this.numericUpDown_GRemoveBadPointDecectionLevel, extendProp.GRemovePointDectLevel);
            this.SetNumericUpDownControlValue(this.numericUpDown_BRemoveBadPointDecectionLevel, extendProp.BRemovePointDectLevel);
            this.SetNumericUpDownControlValue(this.numericUpDown_FirstBlankLevelR, extendProp.RTheFirstDarkCompensation);
            this.SetNumericUpDownControlValue(this.numericUpDown_FirstBlankLevelG, extendProp.GTheFirstDarkCompensation);
            this.SetNumericUpDownControlValue(this.numericUpDown_FirstBlankLevelB, extendProp.BTheFirstDarkCompensation);
            this.SetNumericUpDownControlValue(this.numericUpDown_ConfigRegisterNum, extendProp.ConfigRegisterNum);

            // The checkbox states are set while the flag is still raised, although these three
            // have no ValueChanged-style handlers here.
            this.checkBox_LowGrayCorrectionEn.Checked = extendProp.LowGrayCorrectionEn;
            this.checkBox_IsSavingEnergy.Checked = extendProp.IsSavingEnergying;
            this.checkBox_SetConfig.Checked = extendProp.FailureEliminationEn;
            // The cross elimination button is usable only when FailureEliminationEn is set,
            // matching checkBox_SetConfig_Click.
            this.crystalButton_SetConfig.Enabled = extendProp.FailureEliminationEn;
            // 计算电流值
            this.textBox_RCurrentOutput.Text = extendProp.GetCurrentOutput(extendProp.RCurrentAdjust1, extendProp.RCurrentAdjust2, extendProp.RCurrentGain).ToString("f4");
            // Outputs use the property values just shown, formatted "f4": a result of 1.5 appears
            // as "1.5000".
            this.textBox_GCurrentOutput.Text = extendProp.GetCurrentOutput(extendProp.GCurrentAdjust1, extendProp.GCurrentAdjust2, extendProp.GCurrentGain).ToString("f4");
            this.textBox_BCurrentOutput.Text = extendProp.GetCurrentOutput(extendProp.BCurrentAdjust1, extendProp.BCurrentAdjust2, extendProp.BCurrentGain).ToString("f4");
            // Cleared unconditionally, even when a caller such as Load or the file loader had
            // raised the flag itself.
            this._isInitial = false;
        }

        /// <summary>
        /// 普通模式的参数
        /// </summary>
        /// <param name="extendProp"></param>
        private void GetOrdinaryFromUI(ChipXM10486GRGBVExtendProperty extendProp)
        {
            if (extendProp == null)
            {
                return;
            }
            // Decimal values are truncated into the property types. The designer ranges keep them
            // in bounds: adjust 1 is 1–2, adjust 2 is 0–63 and gain is at most 32.
            extendProp.RCurrentAdjust1 = (byte)this.numericUpDown_RCurrentAdjust1.Value;
            extendProp.GCurrentAdjust1 = (byte)this.numericUpDown_GCurrentAdjust1.Value;
            extendProp.BCurrentAdjust1 = (byte)this.numericUpDown_BCurrentAdjust1.Value;
            extendProp.RCurrentAdjust2 = (byte)this.numericUpDown_RCurrentAdjust2.Value;
            extendProp.GCurrentAdjust2 = (byte)this.numericUpDown_GCurrentAdjust2.Value;
            extendProp.BCurrentAdjust2 = (byte)this.numericUpDown_BCurrentAdjust2.Value;
            extendProp.RCurrentGain = (byte)this.numericUpDown_RCurrentGain.Value;
            extendProp.GCurrentGain = (byte)this.numericUpDown_GCurrentGain.Value;
            extendProp.BCurrentGain = (byte)this.numericUpDown_BCurrentGain.Value;
            extendProp.RShadowEliminationLevel = (byte)this.numericUpDown_RShadowEliminationLevel.Value;
            extendProp.GShadowEliminationLevel = (byte)this.numericUpDown_GShadowEliminationLevel.Value;
            extendProp.BShadowEliminationLevel = (byte)this.numericUpDown_BShadowEliminationLevel.Value;
            extendProp.RLowGrayClorCompsentionFineTuning = (byte)this.numericUpDown_RLowGrayClorCompsentionFineTuning.Value;
            extendProp.GLowGrayClorCompsentionFineTuning = (byte)this.numericUpDown_GLowGrayClorCompsentionFineTuning.Value;
            extendProp.BLowGrayClorCompsentionFineTuning = (byte)this.numericUpDown_BLowGrayClorCompsentionFineTuning.Value;
            // Coarse tuning reaches 256, one past the byte maximum, and is stored as ushort;
            // gradual transition, limited to 32, is also stored as ushort.
            extendProp.RLowGrayClorCompsentionCoarseTuning = (ushort)this.numericUpDown_RLowGrayClorCompsentionCoarseTuning.Value;
            extendProp.GLowGrayClorCompsentionCoarseTuning = (ushort)this.numericUpDown_GLowGrayClorCompsentionCoarseTuning.Value;
            extendProp.BLowGrayClorCompsentionCoarseTuning = (ushort)this.numericUpDown_BLowGrayClorCompsentionCoarseTuning.Value;
            extendProp.RGradualTransitionOptimization = (ushort)this.numericUpDown_RGradualTransitionOptimization.Value;
            extendProp.GGradualTransitionOptimization = (ushort)this.numericUpDown_GGradualTransitionOptimization.Value;
            extendProp.BGradualTransitionOptimization = (ushort)this.numericUpDown_BGradualTransitionOptimization.Value;
            extendProp.RLowAshUniformity = (byte)this.numericUpDown_RLowAshUniformity.Value;
            extendProp.GLowAshUniformity = (byte)this.numericUpDown_GLowAshUniformity.Value;
            extendProp.BLowAshUniformity = (byte)this.numericUpDown_BLowAshUniformity.Value;
            extendProp.RRemovePointDectLevel = (byte)this.numericUpDown_RRemoveBadPointDecectionLevel.Value;
            extendProp.GRemovePointDectLevel = (byte)this.numericUpDown_GRemoveBadPointDecectionLevel.Value;
            extendProp.BRemovePointDectLevel = (byte)this.numericUpDown_BRemoveBadPointDecectionLevel.Value;
            // First-row dark compensation ranges 1 to 2048 in the designer, which also needs
            // ushort.
            extendProp.RTheFirstDarkCompensation = (ushort)this.numericUpDown_FirstBlankLevelR.Value;
            extendProp.GTheFirstDarkCompensation = (ushort)this.numericUpDown_FirstBlankLevelG.Value;
            extendProp.BTheFirstDarkCompensation = (ushort)this.numericUpDown_FirstBlankLevelB.Value;

            // The checkboxes are copied last, followed by the shared group count, so a normal-mode
            // save records all three switches.
            extendProp.LowGrayCorrectionEn = this.checkBox_LowGrayCorrectionEn.Checked;
            extendProp.IsSavingEnergying = this.checkBox_IsSavingEnergy.Checked;
            extendProp.FailureEliminationEn = this.checkBox_SetConfig.Checked;
            extendProp.ConfigRegisterNum = (int)this.numericUpDown_ConfigRegisterNum.Value;
        }

        /// <summary>
        /// 计算电流大小
        /// </summary>
        /// <param name="extendProp">扩展的属性</param>
        private void UpdateCurrentOutput(ChipXM10486GRGBVExtendProperty extendProp)
        {
            // Returns early during fills done in code. Otherwise the nine current fields are
            // written into the working copy at once, unlike the other normal fields, which reach
            // it only on save or mode switch.
            if (extendProp == null || this._isInitial)
            {
                return;
            }
            // The nine values are stored before the outputs are computed, so GetCurrentOutput
            // below sees the edited value together with the other two fields of the same colour.
            extendProp.RCurrentAdjust1 = (byte)this.numericUpDown_RCurrentAdjust1.Value;
            extendProp.GCurrentAdjust1 = (byte)this.numericUpDown_GCurrentAdjust1.Value;
            extendProp.BCurrentAdjust1 = (byte)this.numericUpDown_BCurrentAdjust1.Value;
            extendProp.RCurrentAdjust2 = (byte)this.numericUpDown_RCurrentAdjust2.Value;
            extendProp.GCurrentAdjust2 = (byte)this.numericUpDown_GCurrentAdjust2.Value;
            extendProp.BCurrentAdjust2 = (byte)this.numericUpDown_BCurrentAdjust2.Value;
            extendProp.RCurrentGain = (byte)this.numericUpDown_RCurrentGain.Value;
            extendProp.GCurrentGain = (byte)this.numericUpDown_GCurrentGain.Value;
            extendProp.BCurrentGain = (byte)this.numericUpDown_BCurrentGain.Value;

            // 计算电流值
            this.textBox_RCurrentOutput.Text = extendProp.GetCurrentOutput(extendProp.RCurrentAdjust1, extendProp.RCurrentAdjust2, extendProp.RCurrentGain).ToString("f4");
            // Each colour uses its own adjust 1, adjust 2 and gain trio; the result appears with
            // four decimals.
            this.textBox_GCurrentOutput.Text = extendProp.GetCurrentOutput(extendProp.GCurrentAdjust1, extendProp.GCurrentAdjust2, extendProp.GCurrentGain).ToString("f4");
            this.textBox_BCurrentOutput.Text = extendProp.GetCurrentOutput(extendProp.BCurrentAdjust1, extendProp.BCurrentAdjust2, extendProp.BCurrentGain).ToString("f4");
        }

        /// <summary>
        /// 配置组数改变发送
        ///     1、不用发送到硬件
        /// </summary>
        private void numericUpDown_ConfigRegisterNum_ValueChanged(object sender, EventArgs e)
        {
            // Only the working copy changes here; the value reaches hardware when Send splits it
            // into two bytes.
            if (this._extendProperty != null)
            {
                this._extendProperty.ConfigRegisterNum = (int)this.numericUpDown_ConfigRegisterNum.Value;
            }
        }

        /// <summary>
        /// 启用十字架消除
        ///     1、启用十字架消除操作
        /// </summary>
        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            // 根据选择的状态使能撤消坏点的操作按钮
            this._extendProperty.FailureEliminationEn = this.crystalButton_SetConfig.Enabled = this.checkBox_SetConfig.Checked;

            // 如果禁用十字架消除功能，则将去除开关重置为去除绿点，并清除十字架消除的配置
            if (!checkBox_SetConfig.Checked)
            {
                // The line above chains Checked into the button's Enabled state and into
                // FailureEliminationEn. Unchecking writes 0x02 to 0x0100009E, clears the six-byte
                // block at 0x1B0000B4 and starts the 50 ms timer that writes the enable. Checking
                // sends nothing and only enables the cross elimination button.
                this.SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, string.Empty);
                this.SendRegDataToHW(0x1B0000B4, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 }, string.Empty);

                // 定时启动以保证在下一个定时器周期内把去除坏点功能生效
                this.removeBadPointsTimer.Start();
            }
        }

        /// <summary>
        /// 十字架消除
        ///     1、只做十字架消除操作，不会再次去除坏点
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // 将去除开关重置为去除绿点功能
            this.SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, string.Empty);

            // 发送十字架消除配置指令
            this.SendRegDataToHW(0x1B0000B4, new byte[] { 0x00, 0x00, 0x00, 0x13, 0x00, 0x00 }, string.Empty);

            // 定时启动以保证再下一个定时器周期内把去除坏点功能生效，解决不启动去除坏点功能，偶尔会无十字架消除（去除绿点绿点的同时会具有十字架消除功能）的情况
            this.removeBadPointsTimer.Start();
        }

        /// <summary>
        /// OTP固化
        /// </summary>
        private void crystalButton_OTPSave_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 发送数据
        ///     1、发送参数配置
        ///     2、发送伽马表
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // 很重要的扩展参数发送，一定要保证第一条指令成功发送，否则后面的指令不应该再发送
            this.SendDataToHW();

            // 9位组数发送
            this.SendRegDataToHW(0x02000027, new byte[] { (byte)(this._extendProperty.ConfigRegisterNum & 0x00FF) }, string.Empty);
            // The group count (16 to 325) is split into a low byte at 0x02000027 and a high byte
            // here; 325 = 0x145 gives 0x45 then 0x01. SendDataToHW returns nothing, so these
            // writes are issued whatever it did.
            this.SendRegDataToHW(0x02000028, new byte[] { (byte)(this._extendProperty.ConfigRegisterNum >> 8) }, string.Empty);

            // GCLK频率配置为62.5MHz/(n+1)，计算第n个寄存器所需要的值
            UInt16 dataGclkFreq = (UInt16)(62500d / (this._extendProperty.GclkFreqInteger + this._extendProperty.GclkFreqDecimal * Math.Pow(10d, -this._extendProperty.GclkFreqDecimal.ToString().Length)) - 1d);
            // 寄存器地址+0为GCLK频率的低8位
            this.SendRegDataToHW(0x020000EA, new byte[] { (byte)(dataGclkFreq & 0x00FF) }, string.Empty);
            // 寄存器地址+1为GCLK频率的高8位
            this.SendRegDataToHW(0x020000EB, new byte[] { (byte)(dataGclkFreq >> 8) }, string.Empty);

            // The frequency value above is 62500 divided by the integer part plus the decimal
            // digits shifted right by their digit count, minus one, truncated to UInt16. Integer
            // 12 with decimal 5 gives 12.5, and 62500 / 12.5 − 1 = 4999 = 0x1387, so 0x87 goes to
            // 0x020000EA and 0x13 to 0x020000EB. Decimal 25 would count as 0.25. GclkNumber is
            // split into low and high bytes the same way.
            this.SendRegDataToHW(0x020000EC, new byte[] { (byte)(this._extendProperty.GclkNumber & 0x00FF) }, string.Empty);
            this.SendRegDataToHW(0x020000ED, new byte[] { (byte)(this._extendProperty.GclkNumber >> 8) }, string.Empty);
        }
        #endregion

        #region XM配置文件导入导出
        /// <summary>
        /// 保存XM配置文件
        /// </summary>
        private void crystalButton_SaveXMConfig_Click(object sender, EventArgs e)
        {
            // 将Gridview和其他界面上的数据保存到XM属性上
            this.SaveDataParam();

            // Runs after SaveDataParam, so the exported file holds what the visible panel shows
            // and the board property matches it.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string strXMConfigFile = string.Empty;
            if (!CustomTransform.GetLanguageString("XMConfigFile", this.LanguageTable, out strXMConfigFile))
            {
                strXMConfigFile = "寄存器配置文件";
            }

            saveFileDialog.Filter = strXMConfigFile + "(*.csv)|*.csv";
            saveFileDialog.DefaultExt = ".csv";

            // A cancelled dialog returns with no message.
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string strPath = saveFileDialog.FileName;

            // The write helper's boolean picks the success or failure message; the file contents
            // are formatted by XM10486FileReadAndWrite.
            if (XM10486FileReadAndWrite.WriteRegisterToFile(strPath, this._extendProperty))
            {
                string strSuceed;
                if (!CustomTransform.GetLanguageString("ExportXMConfigFileSuceed", this.LanguageTable, out strSuceed))
                {
                    strSuceed = "导出成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strSuceed, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else
            {
                string strFault;
                if (!CustomTransform.GetLanguageString("ExportXMConfigFileFault", this.LanguageTable, out strFault))
                {
                    strFault = "导出失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strFault, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// 加载XM的参数
        /// </summary>
        private void crystalButton_LoadXMConfig_Click(object sender, EventArgs e)
        {
            // Every failure path in the try block, whether an exception, a wrong extension or a
            // loader returning false, falls through to the single failure message at the end.
            OpenFileDialog file = new OpenFileDialog();

            string strXMConfigFile = string.Empty;
            try
            {
                if (!CustomTransform.GetLanguageString("XMConfigFile", this.LanguageTable, out strXMConfigFile))
                {
                    strXMConfigFile = "寄存器配置文件";
                }
                file.Filter = strXMConfigFile + "(*.csv)|*.csv";

                // Cancelling returns from inside the try and skips the failure message.
                if (file.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The comparison is exact, so a file ending in ".CSV" counts as a failure.
                if (Path.GetExtension(file.FileName) == ".csv")
                {
                    // When the board's chip property has the expected type, xm becomes that same
                    // object, so the loader writes straight into the board property; the fresh
                    // instance is used only otherwise.
                    ChipXM10486GRGBVExtendProperty xm = new ChipXM10486GRGBVExtendProperty();

                    if (this._scanBdProp.ChipPropey is ChipXM10486GRGBVExtendProperty)
                    {
                        xm = this._scanBdProp.ChipPropey as ChipXM10486GRGBVExtendProperty;
                    }

                    // Only when loading succeeds is the file copied and the working copy updated.
                    if (XM10486FileReadAndWrite.LoadRegisterDataFromFile(file.FileName, xm))
                    {
                        // 选择的文件另存该应用程序相应文件夹下
                        string savePath = file.FileName;
                        string path = ConstValue.CHIP_XM10486G_FILENAME;
                        byte[] fs = File.ReadAllBytes(savePath);
                        // The selected file's bytes overwrite the fixed file at
                        // ConstValue.CHIP_XM10486G_FILENAME.
                        File.WriteAllBytes(path, fs);

                        // Moves the loaded values into the working copy so the panels can show
                        // them.
                        xm.CopyTo(this._extendProperty);

                        // 保存属性值
                        if (this.panel_Expert.Visible)
                        {
                            // The branches together just set IsAdvancedMode to
                            // panel_Expert.Visible, so loading keeps the current mode.
                            this._extendProperty.IsAdvancedMode = true;
                        }
                        else
                        {
                            this._extendProperty.IsAdvancedMode = false;
                        }
                        // UpDateModel calls UpdateParamer from _scanBdProp first; with xm aliasing
                        // the board property, that source already holds the loaded values.
                        // _isClick is false here, so no panel is read back.
                        this._isInitial = true;
                        this.UpDateModel(this._extendProperty.IsAdvancedMode);
                        this._isInitial = false;

                        string strSuceed;
                        if (!CustomTransform.GetLanguageString("LoadXMConfigFileSucceed", this.LanguageTable, out strSuceed))
                        {
                            strSuceed = "加载成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strSuceed, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        // Returning here is what skips the failure message below.
                        return;
                    }
                }
            }
            catch (Exception )
            {
            }

            string strFault;
            if (!CustomTransform.GetLanguageString("LoadXMConfigFileFault", this.LanguageTable, out strFault))
            {
                strFault = "加载失败！";
            }
            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strFault, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
        }

        /// <summary>
        /// 切换模式
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // _isClick tells UpDateModel to read the panel being left; UpDateModel clears it too,
            // and this line clears it again.
            this._isClick = true;
            this._extendProperty.IsAdvancedMode = !this._extendProperty.IsAdvancedMode;
            this.UpDateModel(this._extendProperty.IsAdvancedMode);
            this._isClick = false;
        }

        /// <summary>
        /// 电流改变重新计算
        /// </summary>
        private void numericUpDown_RCurrentAdjust1_ValueChanged(object sender, EventArgs e)
        {
            // Shared by all nine current fields (adjust 1, adjust 2 and gain for each colour), as
            // wired in InitializeComponent.
            this.UpdateCurrentOutput(this._extendProperty);
        }

        /// <summary>
        /// 发送扩展的数据
        /// </summary>
        private void SendDataToHW()
        {
            // Without a working copy, proxy or port nothing is saved or sent, and no message is
            // shown.
            if (this._extendProperty == null || this.ServerProxy == null || this.SelectedPortName == "")
            {
                return;
            }
            // 将界面上的数据保存到XM属性上
            this.SaveDataParam();
            // 保存启用去除坏点的使能状态
            this._extendProperty.FailureEliminationEn = this.checkBox_SetConfig.Checked;
            // Built after SaveDataParam and the checkbox read, so the bytes reflect the screen.
            // After the gamma tables and a delay they go to 0x1B000000 tagged SendRegistorBytes,
            // whose completion writes 0x01000090 and then shows the success message. The mode flag
            // sent after them has an empty tag, so its completion shows a message only on failure.
            byte[] buf = this._extendProperty.GetSpecialGroupBytes();
            // 发送伽马表
            if (!this.SendGammaTable())
            {
                // False means a temp gamma file could not be written and SendGammaTable already
                // showed the error, so the register block is not sent.
                return;
            }
            // 延时一段时间，确保GAMMA数据发送成功
            CustomTransform.Delay(100, 10);
            // 发送XM参数
            this.SendDataToScanBoard(0x1B000000, buf, "SendRegistorBytes");

            // 发送当前模式标志
            this.SendDataToScanBoard(0x02000093, new byte[] { (byte)(this._extendProperty.IsAdvancedMode ? 1 : 0) }, string.Empty);
        }

        /// <summary>
        /// 发送伽马表
        /// </summary>
        private bool SendGammaTable()
        {
            // Returns true when there is nothing to send, so SendDataToHW carries on with the
            // register block.
            if (this._gammaTable == null || this._gammaTable.Length < 512 || (string.IsNullOrEmpty(this.SelectedPortName)) || (this.ServerProxy == null))
            {
                return true;
            }

            // 保存三个gamma表到临时文件
            if (!SaveGammaTableToFile(this._gammaTable, ConstValue.TEMP_GAMMA_FILE)
                || !SaveGammaTableToFile(this._gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE)
                || !SaveGammaTableToFile(this._gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE))
            {
                // Any of the three file writes failing stops before any request is queued; the ||
                // chain also skips the writes after the first failure.
                string strFault;
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out strFault))
                {
                    strFault = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strFault, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                // The caller treats false as the reason to stop sending.
                return false;
            }

            // Red, green and blue each get a write-file request built from its own temp file, all
            // holding the same table and all broadcast. No completion callback is passed, so this
            // returns as soon as the requests are handed to ServerProxy; the caller's delay gives
            // them time before the register block.
            PackageRequestWriteFile gammaR = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetRedGammaTable(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaTable", false, ConstValue.TEMP_GAMMA_FILE, 0, null, null);
            this.ServerProxy.SendRequestWriteFile(gammaR);

            PackageRequestWriteFile gammaG = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetGreenGammaTable(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGreenGammaTable", false, ConstValue.TEMP_GREEN_GAMMA_FILE, 0, null, null);
            this.ServerProxy.SendRequestWriteFile(gammaG);
            
            PackageRequestWriteFile gammaB = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetBlueGammaTable(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetBlueGammaTable", false, ConstValue.TEMP_BLUE_GAMMA_FILE, 0, null, null);
            this.ServerProxy.SendRequestWriteFile(gammaB);
            // True here means the requests were queued, not that the transfers finished.
            return true;
        }

        /// <summary>
        /// 发送数据到接收卡固件
        /// </summary>
        /// <param name="regAddress">寄存器地址</param>
        /// <param name="sendData">数据</param>
        /// <param name="strTag">标签</param>
        private void SendDataToScanBoard(uint regAddress, byte[] sendData, string strTag)
        {
            // Empty data or a missing proxy or port skips the request without calling the
            // completion handler, so no message appears.
            if (sendData == null || sendData.Length == 0 || this.SelectedPortName == "" || this.ServerProxy == null)
            {
                return;
            }

            // The 32-bit register address is split into its high and low 16 bits: 0x1B0000B4
            // becomes 0x1B00 and 0x00B4. strTag travels as Request.Tag and selects the next step
            // in CompleteRequestSendExtendData.
            PackageRequestWriteData sendDataToScanBoard = new PackageRequestWriteData(this.SelectedPortName, 0xFE, SystemAddress.SENDER_BROADCAST_ADDRESS, 0x01, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                 (ushort)(regAddress >> 16), (ushort)regAddress, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, sendData, sendData.Length, null, this.CompleteRequestSendExtendData);
            this.ServerProxy.SendRequestWriteData(sendDataToScanBoard);
        }

        /// <summary>
        /// Completion handler for SendDataToScanBoard requests. On success it dispatches by
        /// Request.Tag, either sending the next write of a chain or showing the final message. A
        /// failed step of any tag shows the failure message and ends the chain.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Invoke waits until the re-entered call has run on the UI thread, which the
                // message boxes and button changes need.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.CompleteRequestSendExtendData(sender, e);
                }));
            }
            else
            {
                string strTemp;
                // Success requires all three: a zero ack code, an OK communication result and an
                // ok package result.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.OK && e.Request.PackResult == PackageResults.ok)
                {
                    // 根据是否启用十字架消除功能再次去除坏点，按以下顺序操作来解决十字架消除和去除坏点功能共用寄存器的冲突问题
                    if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        // The sleep runs on the UI thread after the Invoke, so the window does not
                        // respond for 50 ms before the next write.
                        Thread.Sleep(50);
                        // The flag picks the six-byte payload for 0x1B0000B4: byte 3 is 0x13 with
                        // cross elimination and 0x00 without, as in the two click handlers.
                        if (this._extendProperty.FailureEliminationEn)
                        {
                            // 重置后发送带十字架消除功能的去除绿点指令
                            this.SendDataToScanBoard(0x1B0000B4, new byte[] { 0x00, 0x00, 0x00, 0x13, 0x00, 0x00 }, "RemovePointEnable");
                        }
                        else
                        {
                            // 重置后发送不带十字架消除的去除绿点指令
                            this.SendDataToScanBoard(0x1B0000B4, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 }, "RemovePointEnable");
                        }

                        return;
                    }
                    // 发送去除坏点使能指令
                    if (e.Request.Tag == "RemovePointEnable")
                    {
                        // Second link of the chain: after another 50 ms pause the enable write
                        // goes out tagged RemovePointCmd, and its completion shows the final
                        // message.
                        Thread.Sleep(50);
                        // 发送指令使重置后的坏点生效
                        this.SendDataToScanBoard(0x01000090, new byte[] { 0x01 }, "RemovePointCmd");

                        return;
                    }

                    // 根据不同的信息提示界面抛出不同的信息提示
                    if (e.Request.Tag == "RemovePointCmd")
                    {
                        // The message depends on the flag, and the cross elimination button is
                        // re-enabled only when it is set.
                        if (this._extendProperty.FailureEliminationEn)
                        {
                            if (!CustomTransform.GetLanguageString("SetDataSuccessd", this.LanguageTable, out strTemp))
                            {
                                strTemp = "去除成功！";
                            }
                            this.crystalButton_SetConfig.Enabled = true;
                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", this.LanguageTable, out strTemp))
                            {
                                strTemp = "取消去除坏点功能成功！";
                            }
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        return;
                    }

                    if (e.Request.Tag == "OTPCmdStart")
                    {
                        // CustomTransform.Delay is called before the chip write tagged OTPCmdEnd,
                        // whose completion shows the OTP success message.
                        CustomTransform.Delay(50, 5);

                        // 固化芯片
                        this.SendDataToScanBoard(0x020000FC, new byte[] { 0x05 }, "OTPCmdEnd");
                        return;
                    }

                    if (e.Request.Tag == "OTPCmdEnd")
                    {
                        if (!CustomTransform.GetLanguageString("OTPCmdSuccessd", this.LanguageTable, out strTemp))
                        {
                            strTemp = "固化驱动芯片寄存器成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        return;
                    }

                    if (e.Request.Tag == "SendRegistorBytes")
                    {
                        // After the register block completes and a short delay, 0x01000090 is
                        // written tagged SendRegistorBytesEnd; only that completion shows the send
                        // success message.
                        CustomTransform.Delay(50, 5);

                        // 寄存器数据发送完成后发送此指令，使驱动芯片寄存器生效
                        this.SendDataToScanBoard(0x01000090, new byte[] { 0x01 }, "SendRegistorBytesEnd");

                        return;
                    }

                    // Last link of the send chain started by SendDataToHW.
                    if (e.Request.Tag == "SendRegistorBytesEnd")
                    {
                        // 发送XM的扩展指令成功，提示
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out strTemp))
                        {
                            strTemp = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Information);

                        return;
                    }
                }
                else
                {
                    // Reached for a failure of any request, including the untagged mode flag, so
                    // one Send can show both a success and a failure message.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out strTemp))
                    {
                        strTemp = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
            }
        }
        #endregion

        #region Gamma表
        /// <summary>
        /// 高阶
        /// </summary>
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            // Replaces _gammaTable with a new array loaded from the preset file; the three colour
            // tables on the board property are filled from it by ChangeGammaValue below.
            int[] dataGroup = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + this.GAMMANAMEA);
            this._gammaTable = GammaTableInfo.GetGammaTableValue(dataGroup);
            // Highlight comes before ChangeGammaValue, so the button shows as chosen even when
            // _scanBdProp is null and no table is copied.
            this.AllowSenderSingleRidge(this.popButton_AType);
            // Every table choice sets GammaValue to 255, the same as in the manual dialog path.
            this._scanBdProp.GammaValue = 255;
            this.ChangeGammaValue();
            // Recorded last; the manual dialog reads it as the current preset.
            this._gammaType = DefaultGammaType.Advanced;
        }

        /// <summary>
        /// 常规
        /// </summary>
        private void popButton_BType_Click(object sender, EventArgs e)
        {
            // Same steps as preset A with file B, recording Normal.
            int[] dataGroup = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + this.GAMMANAMEB);
            this._gammaTable = GammaTableInfo.GetGammaTableValue(dataGroup);
            this.AllowSenderSingleRidge(this.popButton_BType);
            this._scanBdProp.GammaValue = 255;
            this.ChangeGammaValue();
            this._gammaType = DefaultGammaType.Normal;
        }

        /// <summary>
        /// 低灰
        /// </summary>
        private void popButton_CType_Click(object sender, EventArgs e)
        {
            // Same steps as preset A with file C, recording Lowgray.
            int[] dataGroup = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + this.GAMMANAMEC);
            this._gammaTable = GammaTableInfo.GetGammaTableValue(dataGroup);
            this.AllowSenderSingleRidge(this.popButton_CType);
            this._scanBdProp.GammaValue = 255;
            this.ChangeGammaValue();
            this._gammaType = DefaultGammaType.Lowgray;
        }

        /// <summary>
        /// 超低灰
        /// </summary>
        private void popButton_DType_Click(object sender, EventArgs e)
        {
            // Same steps as preset A with file D, recording SuperLowGray.
            int[] dataGroup = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + this.GAMMANAMED);
            this._gammaTable = GammaTableInfo.GetGammaTableValue(dataGroup);
            this.AllowSenderSingleRidge(this.popButton_DType);
            this._scanBdProp.GammaValue = 255;
            this.ChangeGammaValue();
            this._gammaType = DefaultGammaType.SuperLowGray;
        }

        /// <summary>
        /// 自定义表
        /// </summary>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after either outcome.
            using (Frm_SetCustomGammaTable form = new Frm_SetCustomGammaTable())
            {
                form.StartPosition = FormStartPosition.CenterScreen;
                // The dialog gets the current table, board property and preset type to start from.
                form.GammaTable = this._gammaTable;
                form.ScanBoardProp = this._scanBdProp;
                form.GammaType = this._gammaType;
                form.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
                if (form.ShowDialog() != DialogResult.OK)
                {
                    // On cancel the highlight returns to the last chosen button remembered in
                    // _popButton, and no table changes.
                    if (this._popButton != null)
                    {
                        this.AllowSenderSingleRidge(this._popButton);
                    }
                    return;
                }
                // The dialog's table replaces _gammaTable; unlike ChangeGammaValue, the copies
                // below assume each colour table is at least as long.
                this._gammaTable = form.GammaTable;
                Array.Copy(this._gammaTable, this._scanBdProp.RedGammaTable, this._gammaTable.Length);
                Array.Copy(this._gammaTable, this._scanBdProp.GreenGammaTable, this._gammaTable.Length);
                Array.Copy(this._gammaTable, this._scanBdProp.BlueGammaTable, this._gammaTable.Length);
                // _gammaType is left unchanged on this path, so a later dialog still sees the last
                // preset type.
                this._scanBdProp.GammaValue = 255;
                this.AllowSenderSingleRidge(this.popButton_ManuallySet);
            }
        }

        /// <summary>
        /// gamma表Pop按键的初始化
        /// </summary>
        private void InitialPopButton()
        {
            // Without a board property nothing is highlighted and _gammaTable keeps its initial
            // 512 zero bytes.
            if (this._scanBdProp != null)
            {
                byte[] gammaBGRTable;
                // Name of the custom table file under ConstValue.COMMONDATA_PATH, checked after
                // the four presets.
                string customName = GammaTableInfo.CUSTOMGAMMANAME;	// 自定义Gamma表

                // 高阶
                gammaBGRTable = this.GetFileGammaTable(this.GAMMANAMEA);
                // Only the red table is compared. The order A, B, C, D then custom means the first
                // matching file wins and ends the search.
                if (GammaTableInfo.CompareGetSelectedType(this._scanBdProp.RedGammaTable, gammaBGRTable))
                {
                    this._gammaType = DefaultGammaType.Advanced;
                    this.AllowSenderSingleRidge(this.popButton_AType);
                    // Copies into the existing _gammaTable array rather than replacing it, so the
                    // array keeps its 512-byte length.
                    Array.Copy(gammaBGRTable, this._gammaTable, gammaBGRTable.Length);
                    return;
                }

                // 常规
                gammaBGRTable = this.GetFileGammaTable(this.GAMMANAMEB);
                if (GammaTableInfo.CompareGetSelectedType(this._scanBdProp.RedGammaTable, gammaBGRTable))
                {
                    this._gammaType = DefaultGammaType.Normal;
                    this.AllowSenderSingleRidge(this.popButton_BType);
                    Array.Copy(gammaBGRTable, this._gammaTable, gammaBGRTable.Length);
                    return;
                }

                // 低灰值
                gammaBGRTable = this.GetFileGammaTable(this.GAMMANAMEC);
                if (GammaTableInfo.CompareGetSelectedType(this._scanBdProp.RedGammaTable, gammaBGRTable))
                {
                    this._gammaType = DefaultGammaType.Lowgray;
                    this.AllowSenderSingleRidge(this.popButton_CType);
                    Array.Copy(gammaBGRTable, this._gammaTable, gammaBGRTable.Length);
                    return;
                }

                // 超低灰
                gammaBGRTable = this.GetFileGammaTable(this.GAMMANAMED);
                if (GammaTableInfo.CompareGetSelectedType(this._scanBdProp.RedGammaTable, gammaBGRTable))
                {
                    this._gammaType = DefaultGammaType.SuperLowGray;
                    this.AllowSenderSingleRidge(this.popButton_DType);
                    Array.Copy(gammaBGRTable, this._gammaTable, gammaBGRTable.Length);
                    return;
                }

                // 自定义，硬件保存的值
                if (File.Exists(ConstValue.COMMONDATA_PATH + customName))
                {
                    gammaBGRTable = this.GetFileGammaTable(customName);
                    if (GammaTableInfo.CompareGetSelectedType(this._scanBdProp.RedGammaTable, gammaBGRTable))
                    {
                        this.AllowSenderSingleRidge(this.popButton_ManuallySet);
                        Array.Copy(gammaBGRTable, this._gammaTable, gammaBGRTable.Length);
                        return;
                    }

                    // 硬件上的Gamma表和自定义的都不符合的情况下，用硬件的值做显示
                    Array.Copy(this._scanBdProp.RedGammaTable, this._gammaTable, gammaBGRTable.Length);
                    this.AllowSenderSingleRidge(this.popButton_ManuallySet);

                    return;
                }

                // Reached when no custom file exists; the length comes from preset D's table, the
                // last one read from file, and _gammaType keeps its previous value.
                Array.Copy(this._scanBdProp.RedGammaTable, this._gammaTable, gammaBGRTable.Length);	// 硬件上的Gamma表和默认的都不符合的情况下，用硬件的值做显示
                // 自定义
                this.AllowSenderSingleRidge(this.popButton_ManuallySet);
            }
        }

        /// <summary>
        /// 获取文件里的gamma表
        /// </summary>
        /// <param name="name">文件名</param>
        /// <returns></returns>
        private byte[] GetFileGammaTable(string name)
        {
            // Reads the named file from ConstValue.COMMONDATA_PATH and converts it to the byte
            // table used everywhere else.
            return GammaTableInfo.GetGammaTableValue(GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + name));
        }

        /// <summary>
        /// 单选框
        /// </summary>
        /// <param name="popButton">当前选中的PopButton</param>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            // Clearing all five borders before setting one keeps exactly one button framed, like a
            // radio group.
            this.popButton_AType.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_BType.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_CType.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_DType.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.None;
            popButton.ButtonBorderStyle = ButtonBorderStyleType.Solid;
            // Remembered so a cancelled manual dialog can restore the highlight.
            this._popButton = popButton;
        }

        /// <summary>
        /// gamma值改变
        /// </summary>
        private void ChangeGammaValue()
        {
            // With no board property the tables are not touched, though the caller has already
            // replaced _gammaTable.
            if (this._scanBdProp != null)
            {
                // Red
                if (this._scanBdProp.RedGammaTable == null || this._scanBdProp.RedGammaTable.Length < this._gammaTable.Length)
                {
                    // Arrays are replaced only when missing or shorter than _gammaTable; a longer
                    // existing array is kept and its bytes past the copied length stay as they
                    // were.
                    this._scanBdProp.RedGammaTable = new byte[this._gammaTable.Length];
                }

                // Green
                if (this._scanBdProp.GreenGammaTable == null || this._scanBdProp.GreenGammaTable.Length < this._gammaTable.Length)
                {
                    this._scanBdProp.GreenGammaTable = new byte[this._gammaTable.Length];
                }

                // Blue
                if (this._scanBdProp.BlueGammaTable == null || this._scanBdProp.BlueGammaTable.Length < this._gammaTable.Length)
                {
                    this._scanBdProp.BlueGammaTable = new byte[this._gammaTable.Length];
                }

                // Red
                Array.Copy(this._gammaTable, 0, this._scanBdProp.RedGammaTable, 0, this._gammaTable.Length);
                // Green
                Array.Copy(this._gammaTable, 0, this._scanBdProp.GreenGammaTable, 0, this._gammaTable.Length);
                // Blue
                Array.Copy(this._gammaTable, 0, this._scanBdProp.BlueGammaTable, 0, this._gammaTable.Length);
            }
        }

        /// <summary>
        /// 保存Gamma表到文件
        /// </summary>
        /// <param name="gammaTable">gamma表</param>
        /// <param name="fileName">文件名</param>
        /// <returns></returns>
        public bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            // A null table counts as a failed write, which makes SendGammaTable abort the send.
            if (gammaTable == null)
            {
                return false;
            }

            FileStream stream = null;
            try
            {
                // 如果目录不存在，则创建文件目录
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                // FileMode.Create truncates an existing file, so each send rewrites the temp file
                // from scratch; FileShare.None blocks other opens while writing.
                stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);		// 创建文件
                stream.Write(gammaTable, 0, gammaTable.Length);
                stream.Close();

                return true;
            }
            catch (Exception er)
            {
                // A write failure is swallowed. The caller gets false, and SendGammaTable then
                // reports the failure and skips the file requests.
                er.ToString();
                if (stream != null)
                {
                    stream.Close();		// 关闭文件流
                }
            }

            // Reached only after an exception.
            return false;
        }

        #endregion

        /// <summary>
        /// 重载Dispose函数
        /// </summary>
        /// <param name="disposing">在Dispose方法内部执行以释放所有资源，即为true，在终端方法内部执行则为false</param>
        protected override void Dispose(bool disposing)
        {
            // 如果已经被回收，就不要回收了
            if (disposing && (this.components != null))
            {
                // components stays null because InitializeComponent never assigns it, so in
                // practice only base.Dispose runs.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_XM10486GExtend));
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.groupBox_GobleReg = new System.Windows.Forms.GroupBox();
            this.uC_GlobalReg6 = new UC_XMChipExtendChip();
            this.uC_GlobalReg5 = new UC_XMChipExtendChip();
            this.uC_GlobalReg4 = new UC_XMChipExtendChip();
            this.uC_GlobalReg3 = new UC_XMChipExtendChip();
            this.uC_GlobalReg2 = new UC_XMChipExtendChip();
            this.uC_GlobalReg1 = new UC_XMChipExtendChip();
            this.crystalButton_LoadXMConfig = new CrystalButton();
            this.crystalButton_SaveXMConfig = new CrystalButton();
            this.crystalButton_Send = new CrystalButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_OTP = new System.Windows.Forms.Label();
            this.crystalButton_OTPSave = new CrystalButton();
            this.crystalButton_GetRidOfTheBadPoints = new System.Windows.Forms.GroupBox();
            this.crystalButton_SetConfig = new CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.popButton_AType = new PopButton();
            this.popButton_BType = new PopButton();
            this.popButton_CType = new PopButton();
            this.popButton_DType = new PopButton();
            this.popButton_ManuallySet = new PopButton();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.checkBox_LowGrayCorrectionEn = new System.Windows.Forms.CheckBox();
            this.checkBox_IsSavingEnergy = new System.Windows.Forms.CheckBox();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.groupBox_AdvancedSetting = new System.Windows.Forms.GroupBox();
            this.label_FirstLineCompensate = new System.Windows.Forms.Label();
            this.numericUpDown_FirstBlankLevelB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstBlankLevelG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstBlankLevelR = new System.Windows.Forms.NumericUpDown();
            this.label_RemoveBadPointDetectionLevel = new System.Windows.Forms.Label();
            this.numericUpDown_BRemoveBadPointDecectionLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GRemoveBadPointDecectionLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RRemoveBadPointDecectionLevel = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.label_GradualTransitionOptimization = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation2 = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation1 = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BGradualTransitionOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GGradualTransitionOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RGradualTransitionOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayClorCompsentionCoarseTuning = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayClorCompsentionCoarseTuning = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayClorCompsentionCoarseTuning = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayClorCompsentionFineTuning = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayClorCompsentionFineTuning = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayClorCompsentionFineTuning = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.groupBox_GainSetting = new System.Windows.Forms.GroupBox();
            this.label_BCurrentOutputUnit = new System.Windows.Forms.Label();
            this.label_GCurrentOutputUnit = new System.Windows.Forms.Label();
            this.label_RCurrentOutputUnit = new System.Windows.Forms.Label();
            this.textBox_BCurrentOutput = new System.Windows.Forms.TextBox();
            this.textBox_GCurrentOutput = new System.Windows.Forms.TextBox();
            this.textBox_RCurrentOutput = new System.Windows.Forms.TextBox();
            this.label_CurrentOutput = new System.Windows.Forms.Label();
            this.numericUpDown_BCurrentGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCurrentGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCurrentGain = new System.Windows.Forms.NumericUpDown();
            this.label_Gain = new System.Windows.Forms.Label();
            this.numericUpDown_BCurrentAdjust2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCurrentAdjust2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCurrentAdjust2 = new System.Windows.Forms.NumericUpDown();
            this.label_CurrentAdjust2 = new System.Windows.Forms.Label();
            this.numericUpDown_BCurrentAdjust1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCurrentAdjust1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCurrentAdjust1 = new System.Windows.Forms.NumericUpDown();
            this.label_CurrentAdjust1 = new System.Windows.Forms.Label();
            this.crystalButton_Advance = new CrystalButton();
            this.label_ConfigRegistorNum = new System.Windows.Forms.Label();
            this.numericUpDown_ConfigRegisterNum = new System.Windows.Forms.NumericUpDown();
            this.panel_Expert.SuspendLayout();
            this.groupBox_GobleReg.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.crystalButton_GetRidOfTheBadPoints.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            this.groupBox_AdvancedSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstBlankLevelB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstBlankLevelG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstBlankLevelR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BRemoveBadPointDecectionLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GRemoveBadPointDecectionLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RRemoveBadPointDecectionLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGradualTransitionOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGradualTransitionOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGradualTransitionOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayClorCompsentionCoarseTuning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayClorCompsentionCoarseTuning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayClorCompsentionCoarseTuning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayClorCompsentionFineTuning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayClorCompsentionFineTuning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayClorCompsentionFineTuning)).BeginInit();
            this.groupBox_GainSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCurrentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCurrentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCurrentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCurrentAdjust2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCurrentAdjust2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCurrentAdjust2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCurrentAdjust1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCurrentAdjust1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCurrentAdjust1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConfigRegisterNum)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.groupBox_GobleReg);
            this.panel_Expert.Location = new System.Drawing.Point(681, 6);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(662, 504);
            this.panel_Expert.TabIndex = 0;
            // 
            // groupBox_GobleReg
            // 
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg6);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg5);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg4);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg3);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg2);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg1);
            this.groupBox_GobleReg.Location = new System.Drawing.Point(3, 7);
            this.groupBox_GobleReg.Name = "groupBox_GobleReg";
            this.groupBox_GobleReg.Size = new System.Drawing.Size(643, 334);
            this.groupBox_GobleReg.TabIndex = 0;
            this.groupBox_GobleReg.TabStop = false;
            this.groupBox_GobleReg.Text = "全局寄存器";
            // 
            // uC_GlobalReg6
            // 
            this.uC_GlobalReg6.Location = new System.Drawing.Point(16, 266);
            this.uC_GlobalReg6.Name = "uC_GlobalReg6";
            this.uC_GlobalReg6.RegName = "第六组";
            this.uC_GlobalReg6.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg6.TabIndex = 5;
            // 
            // uC_GlobalReg5
            // 
            this.uC_GlobalReg5.Location = new System.Drawing.Point(16, 217);
            this.uC_GlobalReg5.Name = "uC_GlobalReg5";
            this.uC_GlobalReg5.RegName = "第五组";
            this.uC_GlobalReg5.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg5.TabIndex = 4;
            // 
            // uC_GlobalReg4
            // 
            this.uC_GlobalReg4.Location = new System.Drawing.Point(16, 168);
            this.uC_GlobalReg4.Name = "uC_GlobalReg4";
            this.uC_GlobalReg4.RegName = "第四组";
            this.uC_GlobalReg4.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg4.TabIndex = 3;
            // 
            // uC_GlobalReg3
            // 
            this.uC_GlobalReg3.Location = new System.Drawing.Point(16, 116);
            this.uC_GlobalReg3.Name = "uC_GlobalReg3";
            this.uC_GlobalReg3.RegName = "第三组";
            this.uC_GlobalReg3.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg3.TabIndex = 2;
            // 
            // uC_GlobalReg2
            // 
            this.uC_GlobalReg2.Location = new System.Drawing.Point(15, 66);
            this.uC_GlobalReg2.Name = "uC_GlobalReg2";
            this.uC_GlobalReg2.RegName = "第二组";
            this.uC_GlobalReg2.Size = new System.Drawing.Size(502, 43);
            this.uC_GlobalReg2.TabIndex = 1;
            // 
            // uC_GlobalReg1
            // 
            this.uC_GlobalReg1.Location = new System.Drawing.Point(16, 21);
            this.uC_GlobalReg1.Name = "uC_GlobalReg1";
            this.uC_GlobalReg1.RegName = "第一组";
            this.uC_GlobalReg1.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg1.TabIndex = 0;
            // 
            // crystalButton_LoadXMConfig
            // 
            this.crystalButton_LoadXMConfig.AutoEllipsis = true;
            this.crystalButton_LoadXMConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadXMConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadXMConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadXMConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadXMConfig.ButtonCornorRadius = 5;
            this.crystalButton_LoadXMConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadXMConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadXMConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadXMConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadXMConfig.IsButtonFoucs = false;
            this.crystalButton_LoadXMConfig.Location = new System.Drawing.Point(460, 521);
            this.crystalButton_LoadXMConfig.Name = "crystalButton_LoadXMConfig";
            this.crystalButton_LoadXMConfig.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_LoadXMConfig.TabIndex = 216;
            this.crystalButton_LoadXMConfig.Text = "加载XM配置";
            this.crystalButton_LoadXMConfig.Transparency = 50;
            this.crystalButton_LoadXMConfig.UseVisualStyleBackColor = false;
            this.crystalButton_LoadXMConfig.Click += new System.EventHandler(this.crystalButton_LoadXMConfig_Click);
            // 
            // crystalButton_SaveXMConfig
            // 
            this.crystalButton_SaveXMConfig.AutoEllipsis = true;
            this.crystalButton_SaveXMConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveXMConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveXMConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveXMConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveXMConfig.ButtonCornorRadius = 5;
            this.crystalButton_SaveXMConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveXMConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveXMConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveXMConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveXMConfig.IsButtonFoucs = false;
            this.crystalButton_SaveXMConfig.Location = new System.Drawing.Point(555, 521);
            this.crystalButton_SaveXMConfig.Name = "crystalButton_SaveXMConfig";
            this.crystalButton_SaveXMConfig.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SaveXMConfig.TabIndex = 215;
            this.crystalButton_SaveXMConfig.Text = "保存XM配置";
            this.crystalButton_SaveXMConfig.Transparency = 50;
            this.crystalButton_SaveXMConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SaveXMConfig.Click += new System.EventHandler(this.crystalButton_SaveXMConfig_Click);
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(555, 565);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(85, 29);
            this.crystalButton_Send.TabIndex = 214;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label_OTP);
            this.groupBox2.Controls.Add(this.crystalButton_OTPSave);
            this.groupBox2.Location = new System.Drawing.Point(320, 440);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(332, 52);
            this.groupBox2.TabIndex = 213;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "OTP";
            // 
            // label_OTP
            // 
            this.label_OTP.AutoEllipsis = true;
            this.label_OTP.Location = new System.Drawing.Point(17, 20);
            this.label_OTP.Name = "label_OTP";
            this.label_OTP.Size = new System.Drawing.Size(127, 23);
            this.label_OTP.TabIndex = 64;
            this.label_OTP.Text = "OTP驱动芯片固化";
            // 
            // crystalButton_OTPSave
            // 
            this.crystalButton_OTPSave.AutoEllipsis = true;
            this.crystalButton_OTPSave.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OTPSave.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OTPSave.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OTPSave.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_OTPSave.ButtonCornorRadius = 5;
            this.crystalButton_OTPSave.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OTPSave.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OTPSave.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_OTPSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_OTPSave.IsButtonFoucs = false;
            this.crystalButton_OTPSave.Location = new System.Drawing.Point(215, 16);
            this.crystalButton_OTPSave.Name = "crystalButton_OTPSave";
            this.crystalButton_OTPSave.Size = new System.Drawing.Size(92, 28);
            this.crystalButton_OTPSave.TabIndex = 63;
            this.crystalButton_OTPSave.Text = "OTP";
            this.crystalButton_OTPSave.Transparency = 50;
            this.crystalButton_OTPSave.UseVisualStyleBackColor = false;
            this.crystalButton_OTPSave.Click += new System.EventHandler(this.crystalButton_OTPSave_Click);
            // 
            // crystalButton_GetRidOfTheBadPoints
            // 
            this.crystalButton_GetRidOfTheBadPoints.Controls.Add(this.crystalButton_SetConfig);
            this.crystalButton_GetRidOfTheBadPoints.Controls.Add(this.checkBox_SetConfig);
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(11, 440);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(303, 52);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 212;
            this.crystalButton_GetRidOfTheBadPoints.TabStop = false;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(167, 17);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 63;
            this.crystalButton_SetConfig.Text = "十字架消除";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(14, 22);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(126, 20);
            this.checkBox_SetConfig.TabIndex = 62;
            this.checkBox_SetConfig.Text = "启用十字架消除";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_SetConfig_Click);
            // 
            // popButton_AType
            // 
            this.popButton_AType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_AType.BackgroundImage")));
            this.popButton_AType.BorderLineWidth = 4;
            this.popButton_AType.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_AType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_AType.FlatAppearance.BorderSize = 0;
            this.popButton_AType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_AType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.Location = new System.Drawing.Point(134, 409);
            this.popButton_AType.Name = "popButton_AType";
            this.popButton_AType.Size = new System.Drawing.Size(89, 28);
            this.popButton_AType.TabIndex = 207;
            this.popButton_AType.TabStop = false;
            this.popButton_AType.Text = "预设A";
            this.popButton_AType.ToolTipText = null;
            this.popButton_AType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_AType.UseVisualStyleBackColor = true;
            this.popButton_AType.Click += new System.EventHandler(this.popButton_AType_Click);
            // 
            // popButton_BType
            // 
            this.popButton_BType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_BType.BackgroundImage")));
            this.popButton_BType.BorderLineWidth = 4;
            this.popButton_BType.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_BType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_BType.FlatAppearance.BorderSize = 0;
            this.popButton_BType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_BType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.Location = new System.Drawing.Point(238, 409);
            this.popButton_BType.Name = "popButton_BType";
            this.popButton_BType.Size = new System.Drawing.Size(89, 28);
            this.popButton_BType.TabIndex = 208;
            this.popButton_BType.TabStop = false;
            this.popButton_BType.Text = "预设B";
            this.popButton_BType.ToolTipText = null;
            this.popButton_BType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_BType.UseVisualStyleBackColor = true;
            this.popButton_BType.Click += new System.EventHandler(this.popButton_BType_Click);
            // 
            // popButton_CType
            // 
            this.popButton_CType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_CType.BackgroundImage")));
            this.popButton_CType.BorderLineWidth = 4;
            this.popButton_CType.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_CType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_CType.FlatAppearance.BorderSize = 0;
            this.popButton_CType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_CType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.Location = new System.Drawing.Point(341, 409);
            this.popButton_CType.Name = "popButton_CType";
            this.popButton_CType.Size = new System.Drawing.Size(88, 28);
            this.popButton_CType.TabIndex = 209;
            this.popButton_CType.TabStop = false;
            this.popButton_CType.Text = "预设C";
            this.popButton_CType.ToolTipText = null;
            this.popButton_CType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_CType.UseVisualStyleBackColor = true;
            this.popButton_CType.Click += new System.EventHandler(this.popButton_CType_Click);
            // 
            // popButton_DType
            // 
            this.popButton_DType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DType.BackgroundImage")));
            this.popButton_DType.BorderLineWidth = 4;
            this.popButton_DType.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_DType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DType.FlatAppearance.BorderSize = 0;
            this.popButton_DType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.Location = new System.Drawing.Point(442, 409);
            this.popButton_DType.Name = "popButton_DType";
            this.popButton_DType.Size = new System.Drawing.Size(90, 28);
            this.popButton_DType.TabIndex = 210;
            this.popButton_DType.TabStop = false;
            this.popButton_DType.Text = "预设D";
            this.popButton_DType.ToolTipText = null;
            this.popButton_DType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DType.UseVisualStyleBackColor = true;
            this.popButton_DType.Click += new System.EventHandler(this.popButton_DType_Click);
            // 
            // popButton_ManuallySet
            // 
            this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
            this.popButton_ManuallySet.BorderLineWidth = 4;
            this.popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.None;
            this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.Location = new System.Drawing.Point(542, 409);
            this.popButton_ManuallySet.Name = "popButton_ManuallySet";
            this.popButton_ManuallySet.Size = new System.Drawing.Size(92, 28);
            this.popButton_ManuallySet.TabIndex = 211;
            this.popButton_ManuallySet.TabStop = false;
            this.popButton_ManuallySet.Text = "手动设置";
            this.popButton_ManuallySet.ToolTipText = null;
            this.popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_ManuallySet.UseVisualStyleBackColor = true;
            this.popButton_ManuallySet.Click += new System.EventHandler(this.popButton_ManuallySet_Click);
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(17, 414);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(97, 23);
            this.label_GammaAdjust.TabIndex = 206;
            this.label_GammaAdjust.Text = "伽马曲线修正";
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.checkBox_LowGrayCorrectionEn);
            this.panel_Normal.Controls.Add(this.checkBox_IsSavingEnergy);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.groupBox_AdvancedSetting);
            this.panel_Normal.Controls.Add(this.groupBox_GainSetting);
            this.panel_Normal.Controls.Add(this.popButton_ManuallySet);
            this.panel_Normal.Controls.Add(this.label_GammaAdjust);
            this.panel_Normal.Controls.Add(this.popButton_DType);
            this.panel_Normal.Controls.Add(this.groupBox2);
            this.panel_Normal.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.panel_Normal.Controls.Add(this.popButton_CType);
            this.panel_Normal.Controls.Add(this.popButton_BType);
            this.panel_Normal.Controls.Add(this.popButton_AType);
            this.panel_Normal.Location = new System.Drawing.Point(13, 6);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(662, 504);
            this.panel_Normal.TabIndex = 1;
            // 
            // checkBox_LowGrayCorrectionEn
            // 
            this.checkBox_LowGrayCorrectionEn.AutoEllipsis = true;
            this.checkBox_LowGrayCorrectionEn.Location = new System.Drawing.Point(150, 380);
            this.checkBox_LowGrayCorrectionEn.Name = "checkBox_LowGrayCorrectionEn";
            this.checkBox_LowGrayCorrectionEn.Size = new System.Drawing.Size(125, 20);
            this.checkBox_LowGrayCorrectionEn.TabIndex = 223;
            this.checkBox_LowGrayCorrectionEn.Text = "低灰校正启用";
            this.checkBox_LowGrayCorrectionEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_IsSavingEnergy
            // 
            this.checkBox_IsSavingEnergy.AutoEllipsis = true;
            this.checkBox_IsSavingEnergy.Location = new System.Drawing.Point(19, 380);
            this.checkBox_IsSavingEnergy.Name = "checkBox_IsSavingEnergy";
            this.checkBox_IsSavingEnergy.Size = new System.Drawing.Size(125, 20);
            this.checkBox_IsSavingEnergy.TabIndex = 222;
            this.checkBox_IsSavingEnergy.Text = "节能模式启用";
            this.checkBox_IsSavingEnergy.UseVisualStyleBackColor = true;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = System.Drawing.Color.Red;
            this.label_redChip.Location = new System.Drawing.Point(148, 5);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(85, 20);
            this.label_redChip.TabIndex = 219;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.BackColor = System.Drawing.Color.Lime;
            this.label_greenChip.Location = new System.Drawing.Point(297, 7);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(83, 20);
            this.label_greenChip.TabIndex = 220;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.BackColor = System.Drawing.Color.Blue;
            this.label_blueChip.Location = new System.Drawing.Point(451, 5);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(81, 20);
            this.label_blueChip.TabIndex = 221;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox_AdvancedSetting
            // 
            this.groupBox_AdvancedSetting.Controls.Add(this.label_FirstLineCompensate);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_FirstBlankLevelB);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_FirstBlankLevelG);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_FirstBlankLevelR);
            this.groupBox_AdvancedSetting.Controls.Add(this.label_RemoveBadPointDetectionLevel);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_BRemoveBadPointDecectionLevel);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_GRemoveBadPointDecectionLevel);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_RRemoveBadPointDecectionLevel);
            this.groupBox_AdvancedSetting.Controls.Add(this.label_LowAshUniformity);
            this.groupBox_AdvancedSetting.Controls.Add(this.label_GradualTransitionOptimization);
            this.groupBox_AdvancedSetting.Controls.Add(this.label_LowAshColorCastCompensation2);
            this.groupBox_AdvancedSetting.Controls.Add(this.label_LowAshColorCastCompensation1);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_BLowAshUniformity);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_GLowAshUniformity);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_RLowAshUniformity);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_BGradualTransitionOptimization);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_GGradualTransitionOptimization);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_RGradualTransitionOptimization);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_BLowGrayClorCompsentionCoarseTuning);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_GLowGrayClorCompsentionCoarseTuning);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_RLowGrayClorCompsentionCoarseTuning);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_BShadowEliminationLevel);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_GShadowEliminationLevel);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_RShadowEliminationLevel);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_BLowGrayClorCompsentionFineTuning);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_GLowGrayClorCompsentionFineTuning);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_RLowGrayClorCompsentionFineTuning);
            this.groupBox_AdvancedSetting.Controls.Add(this.label_ShadowEliminationLevel1);
            this.groupBox_AdvancedSetting.Location = new System.Drawing.Point(15, 166);
            this.groupBox_AdvancedSetting.Name = "groupBox_AdvancedSetting";
            this.groupBox_AdvancedSetting.Size = new System.Drawing.Size(637, 208);
            this.groupBox_AdvancedSetting.TabIndex = 1;
            this.groupBox_AdvancedSetting.TabStop = false;
            this.groupBox_AdvancedSetting.Text = "进阶设定";
            // 
            // label_FirstLineCompensate
            // 
            this.label_FirstLineCompensate.AutoEllipsis = true;
            this.label_FirstLineCompensate.Location = new System.Drawing.Point(7, 185);
            this.label_FirstLineCompensate.Name = "label_FirstLineCompensate";
            this.label_FirstLineCompensate.Size = new System.Drawing.Size(100, 18);
            this.label_FirstLineCompensate.TabIndex = 43;
            this.label_FirstLineCompensate.Text = "首行偏暗补偿";
            // 
            // numericUpDown_FirstBlankLevelB
            // 
            this.numericUpDown_FirstBlankLevelB.Location = new System.Drawing.Point(436, 182);
            this.numericUpDown_FirstBlankLevelB.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
            this.numericUpDown_FirstBlankLevelB.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_FirstBlankLevelB.Name = "numericUpDown_FirstBlankLevelB";
            this.numericUpDown_FirstBlankLevelB.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_FirstBlankLevelB.TabIndex = 42;
            this.numericUpDown_FirstBlankLevelB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_FirstBlankLevelG
            // 
            this.numericUpDown_FirstBlankLevelG.Location = new System.Drawing.Point(284, 182);
            this.numericUpDown_FirstBlankLevelG.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
            this.numericUpDown_FirstBlankLevelG.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_FirstBlankLevelG.Name = "numericUpDown_FirstBlankLevelG";
            this.numericUpDown_FirstBlankLevelG.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_FirstBlankLevelG.TabIndex = 41;
            this.numericUpDown_FirstBlankLevelG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_FirstBlankLevelR
            // 
            this.numericUpDown_FirstBlankLevelR.Location = new System.Drawing.Point(135, 182);
            this.numericUpDown_FirstBlankLevelR.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
            this.numericUpDown_FirstBlankLevelR.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_FirstBlankLevelR.Name = "numericUpDown_FirstBlankLevelR";
            this.numericUpDown_FirstBlankLevelR.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_FirstBlankLevelR.TabIndex = 40;
            this.numericUpDown_FirstBlankLevelR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_RemoveBadPointDetectionLevel
            // 
            this.label_RemoveBadPointDetectionLevel.AutoEllipsis = true;
            this.label_RemoveBadPointDetectionLevel.Location = new System.Drawing.Point(7, 158);
            this.label_RemoveBadPointDetectionLevel.Name = "label_RemoveBadPointDetectionLevel";
            this.label_RemoveBadPointDetectionLevel.Size = new System.Drawing.Size(100, 18);
            this.label_RemoveBadPointDetectionLevel.TabIndex = 39;
            this.label_RemoveBadPointDetectionLevel.Text = "去坏点侦测等级";
            // 
            // numericUpDown_BRemoveBadPointDecectionLevel
            // 
            this.numericUpDown_BRemoveBadPointDecectionLevel.Location = new System.Drawing.Point(436, 155);
            this.numericUpDown_BRemoveBadPointDecectionLevel.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_BRemoveBadPointDecectionLevel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BRemoveBadPointDecectionLevel.Name = "numericUpDown_BRemoveBadPointDecectionLevel";
            this.numericUpDown_BRemoveBadPointDecectionLevel.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BRemoveBadPointDecectionLevel.TabIndex = 38;
            this.numericUpDown_BRemoveBadPointDecectionLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GRemoveBadPointDecectionLevel
            // 
            this.numericUpDown_GRemoveBadPointDecectionLevel.Location = new System.Drawing.Point(284, 155);
            this.numericUpDown_GRemoveBadPointDecectionLevel.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_GRemoveBadPointDecectionLevel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GRemoveBadPointDecectionLevel.Name = "numericUpDown_GRemoveBadPointDecectionLevel";
            this.numericUpDown_GRemoveBadPointDecectionLevel.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GRemoveBadPointDecectionLevel.TabIndex = 37;
            this.numericUpDown_GRemoveBadPointDecectionLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RRemoveBadPointDecectionLevel
            // 
            this.numericUpDown_RRemoveBadPointDecectionLevel.Location = new System.Drawing.Point(135, 155);
            this.numericUpDown_RRemoveBadPointDecectionLevel.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_RRemoveBadPointDecectionLevel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RRemoveBadPointDecectionLevel.Name = "numericUpDown_RRemoveBadPointDecectionLevel";
            this.numericUpDown_RRemoveBadPointDecectionLevel.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_RRemoveBadPointDecectionLevel.TabIndex = 36;
            this.numericUpDown_RRemoveBadPointDecectionLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.AutoEllipsis = true;
            this.label_LowAshUniformity.Location = new System.Drawing.Point(7, 130);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(100, 18);
            this.label_LowAshUniformity.TabIndex = 35;
            this.label_LowAshUniformity.Text = "低灰均匀性";
            // 
            // label_GradualTransitionOptimization
            // 
            this.label_GradualTransitionOptimization.AutoEllipsis = true;
            this.label_GradualTransitionOptimization.Location = new System.Drawing.Point(7, 102);
            this.label_GradualTransitionOptimization.Name = "label_GradualTransitionOptimization";
            this.label_GradualTransitionOptimization.Size = new System.Drawing.Size(100, 18);
            this.label_GradualTransitionOptimization.TabIndex = 34;
            this.label_GradualTransitionOptimization.Text = "渐变过渡优化";
            // 
            // label_LowAshColorCastCompensation2
            // 
            this.label_LowAshColorCastCompensation2.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation2.Location = new System.Drawing.Point(7, 76);
            this.label_LowAshColorCastCompensation2.Name = "label_LowAshColorCastCompensation2";
            this.label_LowAshColorCastCompensation2.Size = new System.Drawing.Size(122, 18);
            this.label_LowAshColorCastCompensation2.TabIndex = 33;
            this.label_LowAshColorCastCompensation2.Text = "低灰偏色补偿2";
            // 
            // label_LowAshColorCastCompensation1
            // 
            this.label_LowAshColorCastCompensation1.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation1.Location = new System.Drawing.Point(7, 47);
            this.label_LowAshColorCastCompensation1.Name = "label_LowAshColorCastCompensation1";
            this.label_LowAshColorCastCompensation1.Size = new System.Drawing.Size(122, 18);
            this.label_LowAshColorCastCompensation1.TabIndex = 32;
            this.label_LowAshColorCastCompensation1.Text = "低灰偏色补偿1";
            // 
            // numericUpDown_BLowAshUniformity
            // 
            this.numericUpDown_BLowAshUniformity.Location = new System.Drawing.Point(436, 126);
            this.numericUpDown_BLowAshUniformity.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            this.numericUpDown_BLowAshUniformity.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BLowAshUniformity.Name = "numericUpDown_BLowAshUniformity";
            this.numericUpDown_BLowAshUniformity.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BLowAshUniformity.TabIndex = 31;
            this.numericUpDown_BLowAshUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowAshUniformity
            // 
            this.numericUpDown_GLowAshUniformity.Location = new System.Drawing.Point(284, 126);
            this.numericUpDown_GLowAshUniformity.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            this.numericUpDown_GLowAshUniformity.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GLowAshUniformity.Name = "numericUpDown_GLowAshUniformity";
            this.numericUpDown_GLowAshUniformity.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GLowAshUniformity.TabIndex = 30;
            this.numericUpDown_GLowAshUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowAshUniformity
            // 
            this.numericUpDown_RLowAshUniformity.Location = new System.Drawing.Point(135, 126);
            this.numericUpDown_RLowAshUniformity.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            this.numericUpDown_RLowAshUniformity.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RLowAshUniformity.Name = "numericUpDown_RLowAshUniformity";
            this.numericUpDown_RLowAshUniformity.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_RLowAshUniformity.TabIndex = 29;
            this.numericUpDown_RLowAshUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BGradualTransitionOptimization
            // 
            this.numericUpDown_BGradualTransitionOptimization.Location = new System.Drawing.Point(436, 99);
            this.numericUpDown_BGradualTransitionOptimization.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_BGradualTransitionOptimization.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BGradualTransitionOptimization.Name = "numericUpDown_BGradualTransitionOptimization";
            this.numericUpDown_BGradualTransitionOptimization.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BGradualTransitionOptimization.TabIndex = 26;
            this.numericUpDown_BGradualTransitionOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GGradualTransitionOptimization
            // 
            this.numericUpDown_GGradualTransitionOptimization.Location = new System.Drawing.Point(284, 99);
            this.numericUpDown_GGradualTransitionOptimization.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_GGradualTransitionOptimization.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GGradualTransitionOptimization.Name = "numericUpDown_GGradualTransitionOptimization";
            this.numericUpDown_GGradualTransitionOptimization.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GGradualTransitionOptimization.TabIndex = 25;
            this.numericUpDown_GGradualTransitionOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RGradualTransitionOptimization
            // 
            this.numericUpDown_RGradualTransitionOptimization.Location = new System.Drawing.Point(135, 99);
            this.numericUpDown_RGradualTransitionOptimization.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_RGradualTransitionOptimization.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RGradualTransitionOptimization.Name = "numericUpDown_RGradualTransitionOptimization";
            this.numericUpDown_RGradualTransitionOptimization.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_RGradualTransitionOptimization.TabIndex = 24;
            this.numericUpDown_RGradualTransitionOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayClorCompsentionCoarseTuning
            // 
            this.numericUpDown_BLowGrayClorCompsentionCoarseTuning.Location = new System.Drawing.Point(436, 72);
            this.numericUpDown_BLowGrayClorCompsentionCoarseTuning.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.numericUpDown_BLowGrayClorCompsentionCoarseTuning.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BLowGrayClorCompsentionCoarseTuning.Name = "numericUpDown_BLowGrayClorCompsentionCoarseTuning";
            this.numericUpDown_BLowGrayClorCompsentionCoarseTuning.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BLowGrayClorCompsentionCoarseTuning.TabIndex = 23;
            this.numericUpDown_BLowGrayClorCompsentionCoarseTuning.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayClorCompsentionCoarseTuning
            // 
            this.numericUpDown_GLowGrayClorCompsentionCoarseTuning.Location = new System.Drawing.Point(284, 72);
            this.numericUpDown_GLowGrayClorCompsentionCoarseTuning.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.numericUpDown_GLowGrayClorCompsentionCoarseTuning.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GLowGrayClorCompsentionCoarseTuning.Name = "numericUpDown_GLowGrayClorCompsentionCoarseTuning";
            this.numericUpDown_GLowGrayClorCompsentionCoarseTuning.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GLowGrayClorCompsentionCoarseTuning.TabIndex = 22;
            this.numericUpDown_GLowGrayClorCompsentionCoarseTuning.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayClorCompsentionCoarseTuning
            // 
            this.numericUpDown_RLowGrayClorCompsentionCoarseTuning.Location = new System.Drawing.Point(135, 71);
            this.numericUpDown_RLowGrayClorCompsentionCoarseTuning.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.numericUpDown_RLowGrayClorCompsentionCoarseTuning.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RLowGrayClorCompsentionCoarseTuning.Name = "numericUpDown_RLowGrayClorCompsentionCoarseTuning";
            this.numericUpDown_RLowGrayClorCompsentionCoarseTuning.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_RLowGrayClorCompsentionCoarseTuning.TabIndex = 21;
            this.numericUpDown_RLowGrayClorCompsentionCoarseTuning.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BShadowEliminationLevel
            // 
            this.numericUpDown_BShadowEliminationLevel.Location = new System.Drawing.Point(436, 15);
            this.numericUpDown_BShadowEliminationLevel.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            this.numericUpDown_BShadowEliminationLevel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BShadowEliminationLevel.Name = "numericUpDown_BShadowEliminationLevel";
            this.numericUpDown_BShadowEliminationLevel.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BShadowEliminationLevel.TabIndex = 19;
            this.numericUpDown_BShadowEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GShadowEliminationLevel
            // 
            this.numericUpDown_GShadowEliminationLevel.Location = new System.Drawing.Point(284, 15);
            this.numericUpDown_GShadowEliminationLevel.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            this.numericUpDown_GShadowEliminationLevel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GShadowEliminationLevel.Name = "numericUpDown_GShadowEliminationLevel";
            this.numericUpDown_GShadowEliminationLevel.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GShadowEliminationLevel.TabIndex = 18;
            this.numericUpDown_GShadowEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RShadowEliminationLevel
            // 
            this.numericUpDown_RShadowEliminationLevel.Location = new System.Drawing.Point(135, 15);
            this.numericUpDown_RShadowEliminationLevel.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            this.numericUpDown_RShadowEliminationLevel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RShadowEliminationLevel.Name = "numericUpDown_RShadowEliminationLevel";
            this.numericUpDown_RShadowEliminationLevel.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_RShadowEliminationLevel.TabIndex = 17;
            this.numericUpDown_RShadowEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayClorCompsentionFineTuning
            // 
            this.numericUpDown_BLowGrayClorCompsentionFineTuning.Location = new System.Drawing.Point(436, 44);
            this.numericUpDown_BLowGrayClorCompsentionFineTuning.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            this.numericUpDown_BLowGrayClorCompsentionFineTuning.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BLowGrayClorCompsentionFineTuning.Name = "numericUpDown_BLowGrayClorCompsentionFineTuning";
            this.numericUpDown_BLowGrayClorCompsentionFineTuning.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BLowGrayClorCompsentionFineTuning.TabIndex = 15;
            this.numericUpDown_BLowGrayClorCompsentionFineTuning.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayClorCompsentionFineTuning
            // 
            this.numericUpDown_GLowGrayClorCompsentionFineTuning.Location = new System.Drawing.Point(284, 44);
            this.numericUpDown_GLowGrayClorCompsentionFineTuning.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            this.numericUpDown_GLowGrayClorCompsentionFineTuning.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GLowGrayClorCompsentionFineTuning.Name = "numericUpDown_GLowGrayClorCompsentionFineTuning";
            this.numericUpDown_GLowGrayClorCompsentionFineTuning.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GLowGrayClorCompsentionFineTuning.TabIndex = 14;
            this.numericUpDown_GLowGrayClorCompsentionFineTuning.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayClorCompsentionFineTuning
            // 
            this.numericUpDown_RLowGrayClorCompsentionFineTuning.Location = new System.Drawing.Point(135, 44);
            this.numericUpDown_RLowGrayClorCompsentionFineTuning.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            this.numericUpDown_RLowGrayClorCompsentionFineTuning.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RLowGrayClorCompsentionFineTuning.Name = "numericUpDown_RLowGrayClorCompsentionFineTuning";
            this.numericUpDown_RLowGrayClorCompsentionFineTuning.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_RLowGrayClorCompsentionFineTuning.TabIndex = 13;
            this.numericUpDown_RLowGrayClorCompsentionFineTuning.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(7, 21);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(84, 18);
            this.label_ShadowEliminationLevel1.TabIndex = 12;
            this.label_ShadowEliminationLevel1.Text = "消影等级";
            // 
            // groupBox_GainSetting
            // 
            this.groupBox_GainSetting.Controls.Add(this.label_BCurrentOutputUnit);
            this.groupBox_GainSetting.Controls.Add(this.label_GCurrentOutputUnit);
            this.groupBox_GainSetting.Controls.Add(this.label_RCurrentOutputUnit);
            this.groupBox_GainSetting.Controls.Add(this.textBox_BCurrentOutput);
            this.groupBox_GainSetting.Controls.Add(this.textBox_GCurrentOutput);
            this.groupBox_GainSetting.Controls.Add(this.textBox_RCurrentOutput);
            this.groupBox_GainSetting.Controls.Add(this.label_CurrentOutput);
            this.groupBox_GainSetting.Controls.Add(this.numericUpDown_BCurrentGain);
            this.groupBox_GainSetting.Controls.Add(this.numericUpDown_GCurrentGain);
            this.groupBox_GainSetting.Controls.Add(this.numericUpDown_RCurrentGain);
            this.groupBox_GainSetting.Controls.Add(this.label_Gain);
            this.groupBox_GainSetting.Controls.Add(this.numericUpDown_BCurrentAdjust2);
            this.groupBox_GainSetting.Controls.Add(this.numericUpDown_GCurrentAdjust2);
            this.groupBox_GainSetting.Controls.Add(this.numericUpDown_RCurrentAdjust2);
            this.groupBox_GainSetting.Controls.Add(this.label_CurrentAdjust2);
            this.groupBox_GainSetting.Controls.Add(this.numericUpDown_BCurrentAdjust1);
            this.groupBox_GainSetting.Controls.Add(this.numericUpDown_GCurrentAdjust1);
            this.groupBox_GainSetting.Controls.Add(this.numericUpDown_RCurrentAdjust1);
            this.groupBox_GainSetting.Controls.Add(this.label_CurrentAdjust1);
            this.groupBox_GainSetting.Location = new System.Drawing.Point(15, 32);
            this.groupBox_GainSetting.Name = "groupBox_GainSetting";
            this.groupBox_GainSetting.Size = new System.Drawing.Size(637, 136);
            this.groupBox_GainSetting.TabIndex = 0;
            this.groupBox_GainSetting.TabStop = false;
            this.groupBox_GainSetting.Text = "电流设定";
            // 
            // label_BCurrentOutputUnit
            // 
            this.label_BCurrentOutputUnit.AutoSize = true;
            this.label_BCurrentOutputUnit.Location = new System.Drawing.Point(525, 106);
            this.label_BCurrentOutputUnit.Name = "label_BCurrentOutputUnit";
            this.label_BCurrentOutputUnit.Size = new System.Drawing.Size(17, 12);
            this.label_BCurrentOutputUnit.TabIndex = 33;
            this.label_BCurrentOutputUnit.Text = "mA";
            // 
            // label_GCurrentOutputUnit
            // 
            this.label_GCurrentOutputUnit.AutoSize = true;
            this.label_GCurrentOutputUnit.Location = new System.Drawing.Point(373, 107);
            this.label_GCurrentOutputUnit.Name = "label_GCurrentOutputUnit";
            this.label_GCurrentOutputUnit.Size = new System.Drawing.Size(17, 12);
            this.label_GCurrentOutputUnit.TabIndex = 32;
            this.label_GCurrentOutputUnit.Text = "mA";
            // 
            // label_RCurrentOutputUnit
            // 
            this.label_RCurrentOutputUnit.AutoSize = true;
            this.label_RCurrentOutputUnit.Location = new System.Drawing.Point(223, 109);
            this.label_RCurrentOutputUnit.Name = "label_RCurrentOutputUnit";
            this.label_RCurrentOutputUnit.Size = new System.Drawing.Size(17, 12);
            this.label_RCurrentOutputUnit.TabIndex = 16;
            this.label_RCurrentOutputUnit.Text = "mA";
            // 
            // textBox_BCurrentOutput
            // 
            this.textBox_BCurrentOutput.Enabled = false;
            this.textBox_BCurrentOutput.Location = new System.Drawing.Point(436, 103);
            this.textBox_BCurrentOutput.Name = "textBox_BCurrentOutput";
            this.textBox_BCurrentOutput.Size = new System.Drawing.Size(81, 21);
            this.textBox_BCurrentOutput.TabIndex = 15;
            // 
            // textBox_GCurrentOutput
            // 
            this.textBox_GCurrentOutput.Enabled = false;
            this.textBox_GCurrentOutput.Location = new System.Drawing.Point(284, 103);
            this.textBox_GCurrentOutput.Name = "textBox_GCurrentOutput";
            this.textBox_GCurrentOutput.Size = new System.Drawing.Size(83, 21);
            this.textBox_GCurrentOutput.TabIndex = 14;
            // 
            // textBox_RCurrentOutput
            // 
            this.textBox_RCurrentOutput.Enabled = false;
            this.textBox_RCurrentOutput.Location = new System.Drawing.Point(135, 104);
            this.textBox_RCurrentOutput.Name = "textBox_RCurrentOutput";
            this.textBox_RCurrentOutput.Size = new System.Drawing.Size(83, 21);
            this.textBox_RCurrentOutput.TabIndex = 13;
            // 
            // label_CurrentOutput
            // 
            this.label_CurrentOutput.AutoEllipsis = true;
            this.label_CurrentOutput.Location = new System.Drawing.Point(7, 107);
            this.label_CurrentOutput.Name = "label_CurrentOutput";
            this.label_CurrentOutput.Size = new System.Drawing.Size(84, 18);
            this.label_CurrentOutput.TabIndex = 12;
            this.label_CurrentOutput.Text = "电流输出";
            // 
            // numericUpDown_BCurrentGain
            // 
            this.numericUpDown_BCurrentGain.Location = new System.Drawing.Point(436, 74);
            this.numericUpDown_BCurrentGain.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_BCurrentGain.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BCurrentGain.Name = "numericUpDown_BCurrentGain";
            this.numericUpDown_BCurrentGain.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BCurrentGain.TabIndex = 11;
            this.numericUpDown_BCurrentGain.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BCurrentGain.ValueChanged += new System.EventHandler(this.numericUpDown_RCurrentAdjust1_ValueChanged);
            // 
            // numericUpDown_GCurrentGain
            // 
            this.numericUpDown_GCurrentGain.Location = new System.Drawing.Point(284, 74);
            this.numericUpDown_GCurrentGain.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_GCurrentGain.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GCurrentGain.Name = "numericUpDown_GCurrentGain";
            this.numericUpDown_GCurrentGain.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GCurrentGain.TabIndex = 10;
            this.numericUpDown_GCurrentGain.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GCurrentGain.ValueChanged += new System.EventHandler(this.numericUpDown_RCurrentAdjust1_ValueChanged);
            // 
            // numericUpDown_RCurrentGain
            // 
            this.numericUpDown_RCurrentGain.Location = new System.Drawing.Point(135, 74);
            this.numericUpDown_RCurrentGain.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_RCurrentGain.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RCurrentGain.Name = "numericUpDown_RCurrentGain";
            this.numericUpDown_RCurrentGain.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_RCurrentGain.TabIndex = 9;
            this.numericUpDown_RCurrentGain.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RCurrentGain.ValueChanged += new System.EventHandler(this.numericUpDown_RCurrentAdjust1_ValueChanged);
            // 
            // label_Gain
            // 
            this.label_Gain.AutoEllipsis = true;
            this.label_Gain.Location = new System.Drawing.Point(6, 75);
            this.label_Gain.Name = "label_Gain";
            this.label_Gain.Size = new System.Drawing.Size(84, 18);
            this.label_Gain.TabIndex = 8;
            this.label_Gain.Text = "电流增益";
            // 
            // numericUpDown_BCurrentAdjust2
            // 
            this.numericUpDown_BCurrentAdjust2.Location = new System.Drawing.Point(436, 46);
            this.numericUpDown_BCurrentAdjust2.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_BCurrentAdjust2.Name = "numericUpDown_BCurrentAdjust2";
            this.numericUpDown_BCurrentAdjust2.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BCurrentAdjust2.TabIndex = 7;
            this.numericUpDown_BCurrentAdjust2.ValueChanged += new System.EventHandler(this.numericUpDown_RCurrentAdjust1_ValueChanged);
            // 
            // numericUpDown_GCurrentAdjust2
            // 
            this.numericUpDown_GCurrentAdjust2.Location = new System.Drawing.Point(284, 46);
            this.numericUpDown_GCurrentAdjust2.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_GCurrentAdjust2.Name = "numericUpDown_GCurrentAdjust2";
            this.numericUpDown_GCurrentAdjust2.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GCurrentAdjust2.TabIndex = 6;
            this.numericUpDown_GCurrentAdjust2.ValueChanged += new System.EventHandler(this.numericUpDown_RCurrentAdjust1_ValueChanged);
            // 
            // numericUpDown_RCurrentAdjust2
            // 
            this.numericUpDown_RCurrentAdjust2.Location = new System.Drawing.Point(135, 46);
            this.numericUpDown_RCurrentAdjust2.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_RCurrentAdjust2.Name = "numericUpDown_RCurrentAdjust2";
            this.numericUpDown_RCurrentAdjust2.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_RCurrentAdjust2.TabIndex = 5;
            this.numericUpDown_RCurrentAdjust2.ValueChanged += new System.EventHandler(this.numericUpDown_RCurrentAdjust1_ValueChanged);
            // 
            // label_CurrentAdjust2
            // 
            this.label_CurrentAdjust2.AutoEllipsis = true;
            this.label_CurrentAdjust2.Location = new System.Drawing.Point(7, 48);
            this.label_CurrentAdjust2.Name = "label_CurrentAdjust2";
            this.label_CurrentAdjust2.Size = new System.Drawing.Size(84, 18);
            this.label_CurrentAdjust2.TabIndex = 4;
            this.label_CurrentAdjust2.Text = "电流调节2";
            // 
            // numericUpDown_BCurrentAdjust1
            // 
            this.numericUpDown_BCurrentAdjust1.Location = new System.Drawing.Point(436, 18);
            this.numericUpDown_BCurrentAdjust1.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_BCurrentAdjust1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BCurrentAdjust1.Name = "numericUpDown_BCurrentAdjust1";
            this.numericUpDown_BCurrentAdjust1.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BCurrentAdjust1.TabIndex = 3;
            this.numericUpDown_BCurrentAdjust1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BCurrentAdjust1.ValueChanged += new System.EventHandler(this.numericUpDown_RCurrentAdjust1_ValueChanged);
            // 
            // numericUpDown_GCurrentAdjust1
            // 
            this.numericUpDown_GCurrentAdjust1.Location = new System.Drawing.Point(284, 18);
            this.numericUpDown_GCurrentAdjust1.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_GCurrentAdjust1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GCurrentAdjust1.Name = "numericUpDown_GCurrentAdjust1";
            this.numericUpDown_GCurrentAdjust1.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GCurrentAdjust1.TabIndex = 2;
            this.numericUpDown_GCurrentAdjust1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GCurrentAdjust1.ValueChanged += new System.EventHandler(this.numericUpDown_RCurrentAdjust1_ValueChanged);
            // 
            // numericUpDown_RCurrentAdjust1
            // 
            this.numericUpDown_RCurrentAdjust1.Location = new System.Drawing.Point(135, 18);
            this.numericUpDown_RCurrentAdjust1.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_RCurrentAdjust1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RCurrentAdjust1.Name = "numericUpDown_RCurrentAdjust1";
            this.numericUpDown_RCurrentAdjust1.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_RCurrentAdjust1.TabIndex = 1;
            this.numericUpDown_RCurrentAdjust1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RCurrentAdjust1.ValueChanged += new System.EventHandler(this.numericUpDown_RCurrentAdjust1_ValueChanged);
            // 
            // label_CurrentAdjust1
            // 
            this.label_CurrentAdjust1.AutoEllipsis = true;
            this.label_CurrentAdjust1.Location = new System.Drawing.Point(7, 23);
            this.label_CurrentAdjust1.Name = "label_CurrentAdjust1";
            this.label_CurrentAdjust1.Size = new System.Drawing.Size(84, 18);
            this.label_CurrentAdjust1.TabIndex = 0;
            this.label_CurrentAdjust1.Text = "电流调节1";
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(25, 560);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(103, 31);
            this.crystalButton_Advance.TabIndex = 215;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // label_ConfigRegistorNum
            // 
            this.label_ConfigRegistorNum.Location = new System.Drawing.Point(30, 522);
            this.label_ConfigRegistorNum.Name = "label_ConfigRegistorNum";
            this.label_ConfigRegistorNum.Size = new System.Drawing.Size(107, 19);
            this.label_ConfigRegistorNum.TabIndex = 219;
            this.label_ConfigRegistorNum.Text = "配置寄存器组数";
            // 
            // numericUpDown_ConfigRegisterNum
            // 
            this.numericUpDown_ConfigRegisterNum.Location = new System.Drawing.Point(146, 521);
            this.numericUpDown_ConfigRegisterNum.Maximum = new decimal(new int[] { 325, 0, 0, 0 });
            this.numericUpDown_ConfigRegisterNum.Minimum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_ConfigRegisterNum.Name = "numericUpDown_ConfigRegisterNum";
            this.numericUpDown_ConfigRegisterNum.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_ConfigRegisterNum.TabIndex = 220;
            this.numericUpDown_ConfigRegisterNum.Value = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_ConfigRegisterNum.ValueChanged += new System.EventHandler(this.numericUpDown_ConfigRegisterNum_ValueChanged);
            // 
            // UC_XM10486GExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.label_ConfigRegistorNum);
            this.Controls.Add(this.numericUpDown_ConfigRegisterNum);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_SaveXMConfig);
            this.Controls.Add(this.crystalButton_LoadXMConfig);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_XM10486GExtend";
            this.Size = new System.Drawing.Size(1359, 597);
            this.Load += new System.EventHandler(this.UC_XM10486GExtend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.groupBox_GobleReg.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.crystalButton_GetRidOfTheBadPoints.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.groupBox_AdvancedSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstBlankLevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstBlankLevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstBlankLevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BRemoveBadPointDecectionLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GRemoveBadPointDecectionLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RRemoveBadPointDecectionLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGradualTransitionOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGradualTransitionOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGradualTransitionOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayClorCompsentionCoarseTuning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayClorCompsentionCoarseTuning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayClorCompsentionCoarseTuning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayClorCompsentionFineTuning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayClorCompsentionFineTuning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayClorCompsentionFineTuning)).EndInit();
            this.groupBox_GainSetting.ResumeLayout(false);
            this.groupBox_GainSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCurrentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCurrentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCurrentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCurrentAdjust2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCurrentAdjust2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCurrentAdjust2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCurrentAdjust1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCurrentAdjust1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCurrentAdjust1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConfigRegisterNum)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
