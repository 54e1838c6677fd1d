/*
 * Edits and sends the register settings of an XM10480G driver chip. Settings live in a cloned
 * extension property taken from the scan board property. The control shows them in one of two
 * views: a normal panel with red, green and blue numeric fields, or an expert panel holding six
 * raw global register groups and the config register count. A mode toggle reads the view being
 * left into the clone before filling the other view. Send, bad-point removal and OTP write one
 * register first, then the completion callback sends each follow-up write by request Tag. Gamma
 * presets A–D or a custom table are copied into the board's red, green and blue tables and
 * broadcast on Send.
 */
using Nova.Control;
using Nova.Control.Button;
using Nova.IO.Port;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 10480Extend类
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_XM10480GExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working copy of the board's chip property. Edits stay here until SaveDataParam copies
        /// them back with CopyTo, so the board property is not changed while the user is still
        /// editing.
        /// </summary>
        private ChipXM10480GRGBVExtendProperty _extendProperty;           // 额外属性 
        /// <summary>
        /// The board property this control edits. ChangeGammaValue overwrites its three gamma
        /// tables, and SendDataToHW reads bytes 510 and 511 of its red table.
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        /// <summary>
        /// Working gamma table, 512 bytes at start. A preset or custom selection replaces the whole
        /// array, while InitialPopButton copies into it. SendGammaTable refuses to send if it is
        /// shorter than 512.
        /// </summary>
        private byte[] _gammaTable = new byte[512];
        /// <summary>
        /// Preset gamma file names for types A to D. They are appended to
        /// ConstValue.COMMONDATA_PATH both when a preset is clicked and when InitialPopButton
        /// matches the board's table.
        /// </summary>
        private string GAMMANAMEA = "XM10480GGammaA.gamdat";
        private string GAMMANAMEB = "XM10480GGammaB.gamdat";
        private string GAMMANAMEC = "XM10480GGammaC.gamdat";
        private string GAMMANAMED = "XM10480GGammaD.gamdat";
        /// <summary>
        /// Holds the button last passed to AllowSenderSingleRidge. If the custom gamma dialog is
        /// cancelled, that button is marked selected again.
        /// </summary>
        private PopButton _popButton;  //因为Sender需要单个伽玛集广播，所以该按钮不会实时改变背景色进行提示，但是Send方法会更新高级组件中选中的Button
        /// <summary>
        /// Set to true only by crystalButton_expert_Click, and only for the length of one
        /// UpDateModel call. While true, UpDateModel reads the values of the view being left before
        /// it fills the other one.
        /// </summary>
        private bool _isClick = false;    // 判断是否是点击切换试图
        /// <summary>
        /// While true, UpdateCurrentOutput returns at once, so filling the current fields from code
        /// does not write back into _extendProperty or recompute the output text.
        /// </summary>
        private bool _isInitial = false;            //初始化或者通过加载配置文件进行赋值的时候禁止需要实时改变的控件值改变触发的事件

        /// <summary>
        /// Caption, confirm text and cancel text for the OTP warning dialog, in that order.
        /// Translate replaces each with its language-table text.
        /// </summary>
        private string[] _strWaringForm = { "警告", "是", "否" };

        /// <summary>
        /// Assigning a board property replaces the clone only when its ChipPropey is a
        /// ChipXM10480GRGBVExtendProperty. Otherwise the previous clone, which may still be null,
        /// stays in use. The value itself must not be null, because ChipPropey is read without a
        /// check.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set
            {
                // Cloning keeps user edits off the board's own object until SaveDataParam copies
                // them back.
                if (value.ChipPropey != null && value.ChipPropey is ChipXM10480GRGBVExtendProperty)    //扫描板中的扩展数组存在且类型正确
                    _extendProperty = (value.ChipPropey as ChipXM10480GRGBVExtendProperty).Clone() as ChipXM10480GRGBVExtendProperty;        //复制扩展属性
                _scanBdProp = value;
            }
        }

        /// <summary>
        /// Records which preset supplied the working gamma table. It is set by the preset clicks
        /// and by InitialPopButton, and handed to the custom gamma dialog. The custom-file match in
        /// InitialPopButton leaves it unchanged.
        /// </summary>
        private DefaultGammaType _gammaType = DefaultGammaType.Custom;                    //传入的Gamma表类型
        #region 设置到扫描板里的伽玛表
        /// <summary>
        /// 设置到扫描板里的伽玛表
        /// </summary>
        public DefaultGammaType GammaType
        {
            get { return _gammaType; }
            set { _gammaType = value; }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_XM10480GExtend()
        {
            // Controls must exist before the VisibleChanged handler below can be attached to
            // panel_Expert.
            InitializeComponent();
            ChipType = ChipType.Chip_XM10480G;
            // Keeps the mode button text in step with which panel is shown, whatever code changes
            // the panel's Visible.
            panel_Expert.VisibleChanged += new EventHandler(Panel_Expert_VisibleChanged);
        }

        /// <summary>
        /// 必要的属性
        ///     模块连接的配置  能够连接控制器正确的接口下，正确的模块数
        ///     不同模块下的电流等级调节范围
        ///     发送和读取Gammah和自定义Gamma2较完整的功能
        ///     扫描板的电阻变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_XM11920GExtend_Load(object sender, EventArgs e)
        {
            // Load assumes ScanBdProp was assigned with a matching chip property, because
            // _extendProperty.IsAdvancedMode is read without a null check.
            _isInitial = true;
            UpdateLanguage();
            // _isClick is false here, so the stored values fill the chosen view and nothing is
            // read back from the controls.
            UpDateModel(_extendProperty.IsAdvancedMode);
            // Marks the gamma button that matches the board's current red table and loads that
            // table into _gammaTable.
            InitialPopButton();
            // Both panels sit at the same spot, so toggling panel_Expert.Visible swaps one view
            // for the other. The designer places the panels side by side at a width of 1359, and
            // shrinking to 662 shows only one panel.
            panel_Expert.Location = panel_Normal.Location;
            this.Size = new Size(662, this.Size.Height);
            // Runs last, so the translated register group names overwrite the designer's names.
            Translate();
            _isInitial = false;
        }
        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            _strWaringForm[0] = GetLangControlText(LanguageTable, "Warning", _strWaringForm[0]);
            _strWaringForm[1] = GetLangControlText(LanguageTable, "SetOK", _strWaringForm[1]);
            _strWaringForm[2] = GetLangControlText(LanguageTable, "Shutdown", _strWaringForm[2]);
            // Uses the first six entries of the base class's StrRegList, one for each global
            // register group.
            uC_GlobalReg1.RegName = StrRegList[0];
            uC_GlobalReg2.RegName = StrRegList[1];
            uC_GlobalReg3.RegName = StrRegList[2];
            uC_GlobalReg4.RegName = StrRegList[3];
            uC_GlobalReg5.RegName = StrRegList[4];
            uC_GlobalReg6.RegName = StrRegList[5];
        }

        /// <summary>
        /// 更新10480G控件值
        /// </summary>
        private void UpdateUIShow()
        {
            // Refreshes the global register groups, the cross-elimination check box and its
            // button, and the config register count from the clone.
            UpdateGlobalReg();
            checkBox_SetConfig.Checked = _extendProperty.FailureEliminationEn;
            crystalButton_SetConfig.Enabled = _extendProperty.FailureEliminationEn;

            SetNumericUpDownControlValue(numericUpDown_ConfigRegisterNum, _extendProperty.ConfigRegisterNum);
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        public override void SaveDataParam()
        {
            // Only the visible view is read back. Values in the hidden view stay as they were last
            // stored in the clone.
            if (_extendProperty != null)
            {
                if (panel_Expert.Visible)
                {
                    GetAdvancedFromUI(_extendProperty);
                    _extendProperty.IsAdvancedMode = true;
                }
                else
                {
                    GetOrdinaryFromUI(_extendProperty);

                    _extendProperty.IsAdvancedMode = false;
                }
                // Copies the edited clone into the board's chip property, which the ScanBdProp
                // setter required to be of this type.
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipXM10480GRGBVExtendProperty);
            }
        }
        /// <summary>
        /// 更新10480Gglobal
        /// </summary>
        private void UpdateGlobalReg()
        {
            if (_extendProperty != null)
            {
                // Global register groups 1 to 6 map to RegisterArray entries 24 to 29. Each 64-bit
                // value is split into the bytes shown by one UC_XMChipExtendChip.
                uC_GlobalReg1.UpdataRegValue(_extendProperty.ULongToBytes(_extendProperty.RegisterArray[24]));
                uC_GlobalReg2.UpdataRegValue(_extendProperty.ULongToBytes(_extendProperty.RegisterArray[25]));
                uC_GlobalReg3.UpdataRegValue(_extendProperty.ULongToBytes(_extendProperty.RegisterArray[26]));
                uC_GlobalReg4.UpdataRegValue(_extendProperty.ULongToBytes(_extendProperty.RegisterArray[27]));
                uC_GlobalReg5.UpdataRegValue(_extendProperty.ULongToBytes(_extendProperty.RegisterArray[28]));
                uC_GlobalReg6.UpdataRegValue(_extendProperty.ULongToBytes(_extendProperty.RegisterArray[29]));
            }
        }
        /// <summary>
        /// 从10480Gglobal中获取数据
        /// </summary>
        private void GetRegDataFromUI()
        {
            if (_extendProperty != null)
            {
                // Inverse of UpdateGlobalReg. Each group's bytes are packed back into entries 24
                // to 29.
                _extendProperty.RegisterArray[24] = _extendProperty.BytesToULong(uC_GlobalReg1.GetRegValue());
                _extendProperty.RegisterArray[25] = _extendProperty.BytesToULong(uC_GlobalReg2.GetRegValue());
                _extendProperty.RegisterArray[26] = _extendProperty.BytesToULong(uC_GlobalReg3.GetRegValue());
                _extendProperty.RegisterArray[27] = _extendProperty.BytesToULong(uC_GlobalReg4.GetRegValue());
                _extendProperty.RegisterArray[28] = _extendProperty.BytesToULong(uC_GlobalReg5.GetRegValue());
                _extendProperty.RegisterArray[29] = _extendProperty.BytesToULong(uC_GlobalReg6.GetRegValue());
            }
        }

        /// <summary>
        /// 跟进字段判断是否是点击还是错误或者初始化进来
        /// </summary>
        /// <param name="enable">判断当前模式</param>
        private void UpDateModel(bool enable)
        {
            // Without both the board property and the clone, the view and the mode flag are left
            // untouched.
            if (_scanBdProp == null || _extendProperty == null)
                return;
            // Passes the current board property to the clone before either view is filled from it.
            _extendProperty.UpdateParamer(_scanBdProp);
            if (enable)
            {
                string des;
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out des))
                    des = "普通模式";
                panel_Expert.Visible = true;
                crystalButton_Advance.Text = des;

                // Only on a user toggle are the normal-view values saved before the expert view is
                // shown, so edits made in the normal view survive the switch.
                if (_isClick)
                {
                    GetOrdinaryFromUI(_extendProperty);             //在切换之前先保存
                    _isClick = false;
                }

                // Register values shown here may include edits the normal view just wrote.
                UpdateAdvancedUI(_extendProperty);
            }
            else
            {
                string des;
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out des))
                    des = "高级模式";
                panel_Expert.Visible = false;
                crystalButton_Advance.Text = des;

                // The reverse case: expert register edits are saved before the normal view is
                // refilled.
                if (_isClick)
                {
                    GetAdvancedFromUI(_extendProperty);             //在切换之前先保存
                    _isClick = false;
                }
                UpdateNormalUI(_extendProperty);
            }
            // Stored last, so SaveDataParam and the next toggle see the mode that is now on
            // screen.
            _extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// 更新高级模式下的UI
        /// </summary>
        private void UpdateAdvancedUI(ChipXM10480GRGBVExtendProperty extendProp)
        {
            // Needs at least 30 registers, because it reads entries 24 to 29.
            if (extendProp == null || extendProp.RegisterArray.Length < 30) return;
            uC_GlobalReg1.UpdataRegValue(extendProp.ULongToBytes(extendProp.RegisterArray[24]));
            uC_GlobalReg2.UpdataRegValue(extendProp.ULongToBytes(extendProp.RegisterArray[25]));
            uC_GlobalReg3.UpdataRegValue(extendProp.ULongToBytes(extendProp.RegisterArray[26]));
            uC_GlobalReg4.UpdataRegValue(extendProp.ULongToBytes(extendProp.RegisterArray[27]));
            uC_GlobalReg5.UpdataRegValue(extendProp.ULongToBytes(extendProp.RegisterArray[28]));
            uC_GlobalReg6.UpdataRegValue(extendProp.ULongToBytes(extendProp.RegisterArray[29]));

            SetNumericUpDownControlValue(numericUpDown_ConfigRegisterNum, extendProp.ConfigRegisterNum);
        }
        /// <summary>
        /// 在保存高级参数时，先从高级控件中读取高级参数值
        /// </summary>
        /// <param name="extendProp"></param>
        private void GetAdvancedFromUI(ChipXM10480GRGBVExtendProperty extendProp)
        {
            // Unlike UpdateAdvancedUI, this writes entries 24 to 29 without checking the array
            // length.
            if (extendProp != null)
            {
                extendProp.RegisterArray[24] = extendProp.BytesToULong(uC_GlobalReg1.GetRegValue());
                extendProp.RegisterArray[25] = extendProp.BytesToULong(uC_GlobalReg2.GetRegValue());
                extendProp.RegisterArray[26] = extendProp.BytesToULong(uC_GlobalReg3.GetRegValue());
                extendProp.RegisterArray[27] = extendProp.BytesToULong(uC_GlobalReg4.GetRegValue());
                extendProp.RegisterArray[28] = extendProp.BytesToULong(uC_GlobalReg5.GetRegValue());
                extendProp.RegisterArray[29] = extendProp.BytesToULong(uC_GlobalReg6.GetRegValue());

                extendProp.ConfigRegisterNum = (int)numericUpDown_ConfigRegisterNum.Value;
            }
        }
        /// <summary>
        /// 更新界面
        /// </summary>
        /// <param name="extendProp"></param>
        private void UpdateNormalUI(ChipXM10480GRGBVExtendProperty extendProp)
        {
            if (extendProp == null)
                return;
            // Suppresses the current-output handlers while the nine current fields are set one by
            // one. The flag is cleared at the end, even if the caller had already set it.
            _isInitial = true;
            SetNumericUpDownControlValue(numericUpDown_RCurrentAdjust1, extendProp.RCurrentAdjust1);
            SetNumericUpDownControlValue(numericUpDown_GCurrentAdjust1, extendProp.GCurrentAdjust1);
            SetNumericUpDownControlValue(numericUpDown_BCurrentAdjust1, extendProp.BCurrentAdjust1);
            SetNumericUpDownControlValue(numericUpDown_RCurrentAdjust2, extendProp.RCurrentAdjust2);
            SetNumericUpDownControlValue(numericUpDown_GCurrentAdjust2, extendProp.GCurrentAdjust2);
            SetNumericUpDownControlValue(numericUpDown_BCurrentAdjust2, extendProp.BCurrentAdjust2);
            SetNumericUpDownControlValue(numericUpDown_RCurrentGain, extendProp.RCurrentGain);
            SetNumericUpDownControlValue(numericUpDown_GCurrentGain, extendProp.GCurrentGain);
            SetNumericUpDownControlValue(numericUpDown_BCurrentGain, extendProp.BCurrentGain);
            SetNumericUpDownControlValue(numericUpDown_RShadowEliminationLevel, extendProp.RShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_GShadowEliminationLevel, extendProp.GShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_BShadowEliminationLevel, extendProp.BShadowEliminationLevel);

            SetNumericUpDownControlValue(numericUpDown_RLowGrayClorCompsentionFineTuning, extendProp.RLowGrayClorCompsentionFineTuning);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayClorCompsentionFineTuning, extendProp.GLowGrayClorCompsentionFineTuning);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayClorCompsentionFineTuning, extendProp.BLowGrayClorCompsentionFineTuning);
            SetNumericUpDownControlValue(numericUpDown_RLowGrayClorCompsentionCoarseTuning, extendProp.RLowGrayClorCompsentionCoarseTuning);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayClorCompsentionCoarseTuning, extendProp.GLowGrayClorCompsentionCoarseTuning);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayClorCompsentionCoarseTuning, extendProp.BLowGrayClorCompsentionCoarseTuning);

            SetNumericUpDownControlValue(numericUpDown_RGradualTransitionOptimization, extendProp.RGradualTransitionOptimization);
            SetNumericUpDownControlValue(numericUpDown_GGradualTransitionOptimization, extendProp.GGradualTransitionOptimization);
            SetNumericUpDownControlValue(numericUpDown_BGradualTransitionOptimization, extendProp.BGradualTransitionOptimization);

            SetNumericUpDownControlValue(numericUpDown_RLowAshUniformity, extendProp.RLowAshUniformity);
            SetNumericUpDownControlValue(numericUpDown_GLowAshUniformity, extendProp.GLowAshUniformity);
            SetNumericUpDownControlValue(numericUpDown_BLowAshUniformity, extendProp.BLowAshUniformity);

            SetNumericUpDownControlValue(numericUpDown_RRemoveBadPointDecectionLevel, extendProp.RRemovePointDectLevel);
            SetNumericUpDownControlValue(numericUpDown_GRemoveBadPointDecectionLevel, extendProp.GRemovePointDectLevel);
            SetNumericUpDownControlValue(numericUpDown_BRemoveBadPointDecectionLevel, extendProp.BRemovePointDectLevel);

            // The field shows the stored value plus one. Its range of 1 to 512 therefore covers
            // stored values 0 to 511; for example, stored 0 shows as 1. GetOrdinaryFromUI
            // subtracts the one again.
            SetNumericUpDownControlValue(numericUpDown_FirstBlankLevelR, extendProp.FirstLineBlackR + 1);
            SetNumericUpDownControlValue(numericUpDown_FirstBlankLevelG, extendProp.FirstLineBlackG + 1);
            SetNumericUpDownControlValue(numericUpDown_FirstBlankLevelB, extendProp.FirstLineBlackB + 1);

            checkBox_LowGrayCorrectionEn.Checked = extendProp.LowGrayCorrectionEn;
            checkBox_IsSavingEnergy.Checked = extendProp.IsSavingEnergying;
            checkBox_SetConfig.Checked = extendProp.FailureEliminationEn;
            crystalButton_SetConfig.Enabled = extendProp.FailureEliminationEn;

            SetNumericUpDownControlValue(numericUpDown_ConfigRegisterNum, extendProp.ConfigRegisterNum);

            // Output current is computed from the three stored settings of each colour and shown
            // with four decimals.
            textBox_RCurrentOutput.Text = extendProp.GetCurrentOutput(extendProp.RCurrentAdjust1, extendProp.RCurrentAdjust2, extendProp.RCurrentGain).ToString("f4");
            textBox_GCurrentOutput.Text = extendProp.GetCurrentOutput(extendProp.GCurrentAdjust1, extendProp.GCurrentAdjust2, extendProp.GCurrentGain).ToString("f4");
            textBox_BCurrentOutput.Text = extendProp.GetCurrentOutput(extendProp.BCurrentAdjust1, extendProp.BCurrentAdjust2, extendProp.BCurrentGain).ToString("f4");
            _isInitial = false;
        }
        /// <summary>
        /// 在保存低级结构的属性的时候，先从普通控件中提取值
        /// </summary>
        /// <param name="extendProp"></param>
        private void GetOrdinaryFromUI(ChipXM10480GRGBVExtendProperty extendProp)
        {
            if (extendProp == null)
                return;
            // The designer ranges for these fields (at most 2, 63, 32 or 128) fit in a byte.
            extendProp.RCurrentAdjust1 = (byte)numericUpDown_RCurrentAdjust1.Value;
            extendProp.GCurrentAdjust1 = (byte)numericUpDown_GCurrentAdjust1.Value;
            extendProp.BCurrentAdjust1 = (byte)numericUpDown_BCurrentAdjust1.Value;
            extendProp.RCurrentAdjust2 = (byte)numericUpDown_RCurrentAdjust2.Value;
            extendProp.GCurrentAdjust2 = (byte)numericUpDown_GCurrentAdjust2.Value;
            extendProp.BCurrentAdjust2 = (byte)numericUpDown_BCurrentAdjust2.Value;
            extendProp.RCurrentGain = (byte)numericUpDown_RCurrentGain.Value;
            extendProp.GCurrentGain = (byte)numericUpDown_GCurrentGain.Value;
            extendProp.BCurrentGain = (byte)numericUpDown_BCurrentGain.Value;
            extendProp.RShadowEliminationLevel = (byte)numericUpDown_RShadowEliminationLevel.Value;
            extendProp.GShadowEliminationLevel = (byte)numericUpDown_GShadowEliminationLevel.Value;
            extendProp.BShadowEliminationLevel = (byte)numericUpDown_BShadowEliminationLevel.Value;

            extendProp.RLowGrayClorCompsentionFineTuning = (byte)numericUpDown_RLowGrayClorCompsentionFineTuning.Value;
            extendProp.GLowGrayClorCompsentionFineTuning = (byte)numericUpDown_GLowGrayClorCompsentionFineTuning.Value;
            extendProp.BLowGrayClorCompsentionFineTuning = (byte)numericUpDown_BLowGrayClorCompsentionFineTuning.Value;
            // Coarse tuning goes up to 256, which does not fit in a byte, so it is stored as
            // ushort.
            extendProp.RLowGrayClorCompsentionCoarseTuning = (ushort)numericUpDown_RLowGrayClorCompsentionCoarseTuning.Value;
            extendProp.GLowGrayClorCompsentionCoarseTuning = (ushort)numericUpDown_GLowGrayClorCompsentionCoarseTuning.Value;
            extendProp.BLowGrayClorCompsentionCoarseTuning = (ushort)numericUpDown_BLowGrayClorCompsentionCoarseTuning.Value;
            extendProp.RGradualTransitionOptimization = (ushort)numericUpDown_RGradualTransitionOptimization.Value;
            extendProp.GGradualTransitionOptimization = (ushort)numericUpDown_GGradualTransitionOptimization.Value;
            extendProp.BGradualTransitionOptimization = (ushort)numericUpDown_BGradualTransitionOptimization.Value;
            extendProp.RLowAshUniformity = (byte)numericUpDown_RLowAshUniformity.Value;
            extendProp.GLowAshUniformity = (byte)numericUpDown_GLowAshUniformity.Value;
            extendProp.BLowAshUniformity = (byte)numericUpDown_BLowAshUniformity.Value;
            extendProp.RRemovePointDectLevel = (byte)numericUpDown_RRemoveBadPointDecectionLevel.Value;
            extendProp.GRemovePointDectLevel = (byte)numericUpDown_GRemoveBadPointDecectionLevel.Value;
            extendProp.BRemovePointDectLevel = (byte)numericUpDown_BRemoveBadPointDecectionLevel.Value;
            // Undoes the plus-one display offset. For example, a shown value of 512 is stored as
            // 511.
            extendProp.FirstLineBlackR = (int)(numericUpDown_FirstBlankLevelR.Value - 1);
            extendProp.FirstLineBlackG = (int)(numericUpDown_FirstBlankLevelG.Value - 1);
            extendProp.FirstLineBlackB = (int)(numericUpDown_FirstBlankLevelB.Value - 1);
            extendProp.LowGrayCorrectionEn = checkBox_LowGrayCorrectionEn.Checked;
            extendProp.IsSavingEnergying = checkBox_IsSavingEnergy.Checked;

            extendProp.FailureEliminationEn = checkBox_SetConfig.Checked;
            // Stored from both views, so the register count is kept whichever view was active.
            extendProp.ConfigRegisterNum = (int)numericUpDown_ConfigRegisterNum.Value;
        }

        /// <summary>
        /// 实时的计算具体的输出电流的值
        /// </summary>
        /// <param name="extendProp"></param>
        private void UpdateCurrentOutput(ChipXM10480GRGBVExtendProperty extendProp)
        {
            // Bound to all nine current fields through one handler. It writes their values into
            // the clone at once, so the displayed output always matches the stored settings.
            if (extendProp == null || _isInitial)
                return;
            extendProp.RCurrentAdjust1 = (byte)numericUpDown_RCurrentAdjust1.Value;
            extendProp.GCurrentAdjust1 = (byte)numericUpDown_GCurrentAdjust1.Value;
            extendProp.BCurrentAdjust1 = (byte)numericUpDown_BCurrentAdjust1.Value;
            extendProp.RCurrentAdjust2 = (byte)numericUpDown_RCurrentAdjust2.Value;
            extendProp.GCurrentAdjust2 = (byte)numericUpDown_GCurrentAdjust2.Value;
            extendProp.BCurrentAdjust2 = (byte)numericUpDown_BCurrentAdjust2.Value;
            extendProp.RCurrentGain = (byte)numericUpDown_RCurrentGain.Value;
            extendProp.GCurrentGain = (byte)numericUpDown_GCurrentGain.Value;
            extendProp.BCurrentGain = (byte)numericUpDown_BCurrentGain.Value;
            textBox_RCurrentOutput.Text = extendProp.GetCurrentOutput(extendProp.RCurrentAdjust1, extendProp.RCurrentAdjust2, extendProp.RCurrentGain).ToString("f4");
            textBox_GCurrentOutput.Text = extendProp.GetCurrentOutput(extendProp.GCurrentAdjust1, extendProp.GCurrentAdjust2, extendProp.GCurrentGain).ToString("f4");
            textBox_BCurrentOutput.Text = extendProp.GetCurrentOutput(extendProp.BCurrentAdjust1, extendProp.BCurrentAdjust2, extendProp.BCurrentGain).ToString("f4");
        }

        /// <summary>
        /// Enabling lets the user start elimination with the button. Disabling at once runs the
        /// reset chain, and that chain sends all-zero enable bytes because the flag is now false.
        /// </summary>
        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            _extendProperty.FailureEliminationEn = checkBox_SetConfig.Checked;
            if (!checkBox_SetConfig.Checked)
                SendDataToScanBoard(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
        }
        #region 十字架消除
        /// <summary>
        /// 十字架消除
        /// 0x0100009E 0x02  
        /// 0x1B0000B4 00 00 00 13 00 00
        /// 0x01000090 0x01
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the chain's last step, RemovePointCmd, succeeds
            // while elimination is still enabled.
            crystalButton_SetConfig.Enabled = false;
            // First of three writes: reset to 0x0100009E, enable bytes to 0x1B0000B4, then 0x01 to
            // 0x01000090. Each later write is sent from CompleteRequestSendExtendData when the
            // previous one succeeds.
            SendDataToScanBoard(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
        }
        #endregion

        #region OTP固化
        /// <summary>
        /// Asks for confirmation before OTP, since the message warns that it permanently writes the
        /// driver chip registers.
        /// </summary>
        private void crystalButton_OTPSave_Click(object sender, EventArgs e)
        {
            string des = string.Empty;
            if (!CustomTransform.GetLanguageString("SaveOPTCmd", LanguageTable, out des))
                des = "OTP功能出发后将固化驱动芯片寄存器，是否要执行该功能？";
            Form frm_WarningTips =
                new Frm_WarningTips(des, _strWaringForm[0], _strWaringForm[1], _strWaringForm[2]);
            // Shown modally, so DialogResult is final when it is read on the next line.
            frm_WarningTips.ShowDialog(ParentForm);
            // Only OK starts OTP: one zero byte goes to 0x020000FC, and the callback follows it
            // with 0x05 to the same address.
            if (frm_WarningTips.DialogResult == DialogResult.OK)
                SendDataToScanBoard(0x020000FC, new byte[1], "OTPCmdStart");
            frm_WarningTips.Dispose();
        }
        #endregion

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendDataToHW();
        }
        /// <summary>
        /// 配置寄存器组数改变
        /// </summary>
        private void numericUpDown_ConfigRegisterNum_ValueChanged(object sender, EventArgs e)
        {
            // Also fires when code sets the field, so loading a view writes the same count
            // straight back into the clone.
            if (_extendProperty != null)
                _extendProperty.ConfigRegisterNum = (int)numericUpDown_ConfigRegisterNum.Value;
        }
        /// <summary>
        /// 保存配置文件
        /// </summary>
        private void crystalButton_SaveXMConfig_Click(object sender, EventArgs e)
        {
            // Saves the visible view into the clone and the board property first, so the file
            // reflects what is on screen.
            SaveDataParam();
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string des = string.Empty;
            if (!CustomTransform.GetLanguageString("XMConfigFile", LanguageTable, out des))
                des = "寄存器配置文件";
            saveFileDialog.Filter = des + "(*.csv)|*.csv";
            saveFileDialog.DefaultExt = ".csv";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = saveFileDialog.FileName;
                string fileName = Path.GetFileNameWithoutExtension(saveFileDialog.FileName);
                // Writes the whole clone, both views' values, to the chosen CSV file.
                if (XM10480FileReadAndWrite.WriteRegisterToFile(filePath, _extendProperty))
                {
                    if (!CustomTransform.GetLanguageString("ExportXMConfigFileSuceed", LanguageTable, out des))
                        des = "导出成功！";
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, des, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("ExportXMConfigFileFault", LanguageTable, out des))
                        des = "导出失败！";
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, des, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
        }
        /// <summary>
        /// 导入配置文件
        /// </summary>
        private void crystalButton_LoadXMConfig_Click(object sender, EventArgs e)
        {
            // Any exception, a file whose extension is not exactly ".csv", or a failed read ends
            // in the single failure message at the bottom.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            string describe = string.Empty;
            try
            {
                if (!CustomTransform.GetLanguageString("XMConfigFile", LanguageTable, out describe))
                    describe = "寄存器配置文件";
                openFileDialog.Filter = describe + "(*.csv)|*.csv";
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                    return;
                // Plain string comparison, so an upper-case ".CSV" extension is treated as a
                // failed load.
                if (Path.GetExtension(openFileDialog.FileName) == ".csv")
                {
                    ChipXM10480GRGBVExtendProperty extendProperty = new ChipXM10480GRGBVExtendProperty();
                    if (XM10480FileReadAndWrite.ReadRegisterDataFromFile(openFileDialog.FileName, out extendProperty))  //从文件读取
                    {
                        // Copies into the existing clone rather than replacing it, so the
                        // reference shared with the rest of this control stays the same.
                        extendProperty.CopyTo(_extendProperty);
                        // The mode comes from the panel now visible, not from the file, so loading
                        // never switches views.
                        if (panel_Expert.Visible)
                        {
                            _extendProperty.IsAdvancedMode = true;
                        }
                        else
                        {
                            _extendProperty.IsAdvancedMode = false;
                        }
                        // _isClick is false, so UpDateModel refills the current view from the
                        // loaded values without reading old control values back over them.
                        _isInitial = true;
                        UpDateModel(_extendProperty.IsAdvancedMode);
                        _isInitial = false;
                        if (!CustomTransform.GetLanguageString("LoadXMConfigFileSucceed", LanguageTable, out describe))
                            describe = "加载成功！";
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, describe, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        // Returns early so the failure message below is shown only on the error
                        // paths.
                        return;
                    }
                }
            }
            catch (Exception)
            {

            }
            if (!CustomTransform.GetLanguageString("LoadXMConfigFileFault", LanguageTable, out describe))
                describe = "加载失败！";
            CustomMessageBox.ShowCustomMessageBox(ParentForm, describe, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            return;
        }
        /// <summary>
        /// 扩展属性
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Flags the refresh as a user toggle, so the values of the view being left are saved
            // before the mode flips.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);
            _isClick = false;
        }
        /// <summary>
        /// 改变具体的电流数值
        /// </summary>
        private void numericUpDown_RCurrentAdjust1_ValueChanged(object sender, EventArgs e)
        {
            // All nine current fields share this handler, so any change recomputes the three
            // outputs.
            UpdateCurrentOutput(_extendProperty);
        }
        #region 方法
        /// <summary>
        /// 发送扫描板相关参数
        /// </summary>
        private void SendDataToHW()
        {
            // Nothing is sent without the clone, a server proxy and a selected port.
            if (_extendProperty == null)
                return;
            if (ServerProxy == null || SelectedPortName == "")
                return;
            // Saves the visible view first. The failure-elimination flag is then taken from the
            // check box regardless of which view was shown.
            SaveDataParam();
            _extendProperty.FailureEliminationEn = checkBox_SetConfig.Checked;
            byte[] configRegNumByte = new byte[2];
            // The count is split into two bytes. The high byte is shifted left by one; for
            // example, 300 (0x12C) sends 0x2C and then 0x02, and 16 sends 0x10 and 0x00.
            configRegNumByte[0] = (byte)(_extendProperty.ConfigRegisterNum & 0xFF);     //低位
            configRegNumByte[1] = (byte)(((_extendProperty.ConfigRegisterNum >> 8) & 0xFF) << 1);     //高位
            SendDataToScanBoard(0x02000027, configRegNumByte, "configRegNum");
            // Register bytes are built from the clone before the gamma tables go out.
            var datBytes = _extendProperty.GetSpecialGroupBytes();
            //fpga发送写过来的数据的时间较长，但是写过果来的再发送写到驱动芯片的数据的时间不长，发送数据包的时间大于fpga接收数据的时间就会出问题，发送的是之前的数据，需要添加延时来下发数据
            //单片机的响应速度跟不上芯片响应速度，将导致卡死，故而添加延时接口
            SendGammaTable();
            // Per the comments above, the pause gives the receiving side time to take the gamma
            // tables before the register bytes follow.
            CustomTransform.Delay(100, 10);     //100ms
            // The callback for this tag sends 0x01 to 0x01000090 and then reports success.
            SendDataToScanBoard(0x1B000000, datBytes, "SendRegistorBytes");
            // Sends 1 in advanced mode and 0 otherwise. These two writes and the config count have
            // tags the callback does not handle, so they show nothing on success.
            SendDataToScanBoard(0x02000093, new byte[] { (byte)(_extendProperty.IsAdvancedMode ? 1 : 0) }, "");
            // Bytes 510 and 511 of the board's red gamma table are sent on their own, so that
            // table must hold at least 512 bytes.
            SendDataToScanBoard(0x0200005D, new byte[] { _scanBdProp.RedGammaTable[510] }, "");
            SendDataToScanBoard(0x0200005E, new byte[] { _scanBdProp.RedGammaTable[511] }, "");
        }
        #region 伽马表重新组合和发送
        /// <summary>
        /// 伽马表重新组合和发送
        /// </summary>
        private void SendGammaTable()
        {
            // The table must hold at least 512 bytes, and a port and server proxy must be present.
            if (_gammaTable == null || _gammaTable.Length < 512 || string.IsNullOrEmpty(SelectedPortName) || ServerProxy == null)
                return;
            // The same table is written to three temporary files. If any write fails, none of the
            // three colours is sent.
            if (!SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE)
                || !SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE)
                || !SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE))
                return;
            // Each colour is broadcast to all senders, ports and scan boards from its own temp
            // file, but all three files hold identical bytes.
            var request = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetRedGammaTable(SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetGammaTable", false,
                    ConstValue.TEMP_GAMMA_FILE, 0,
                    null,
                    null);
            ServerProxy.SendRequestWriteFile(request);

            request = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetGreenGammaTable(SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetGreenGammaTable", false,
                    ConstValue.TEMP_GREEN_GAMMA_FILE, 0,
                    null,
                    null);
            ServerProxy.SendRequestWriteFile(request);

            request = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetBlueGammaTable(SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetBlueGammaTable", false,
                        ConstValue.TEMP_BLUE_GAMMA_FILE, 0,
                        null,
                        null);
            ServerProxy.SendRequestWriteFile(request);
        }
        #endregion
        /// <summary>
        /// 发送数据到扫描板
        /// </summary>
        /// <param name="regAddress">有效地址</param>
        /// <param name="sendData">发送的数据</param>
        /// <param name="strTag">发送数据的名称</param>
        private void SendDataToScanBoard(uint regAddress, byte[] sendData, string strTag)
        {
            // Empty data or a missing port or proxy skips the request entirely. No callback then
            // follows, so any chain this write belonged to stops here.
            if (sendData == null || sendData.Length == 0
                || SelectedPortName == ""
                || ServerProxy == null)
                return;

            // The 32-bit register address is split into its upper and lower 16 bits; for example,
            // 0x1B0000B4 becomes 0x1B00 and 0x00B4. Completion goes to
            // CompleteRequestSendExtendData.
            PackageRequestWriteData request = new PackageRequestWriteData(
                    SelectedPortName,
                    0xFE,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    0x01,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    (ushort)((regAddress >> 16) & 0xFFFF),
                    (ushort)(regAddress & 0xFFFF),
                    0,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    strTag, false,
                    sendData, sendData.Length,
                    null,
                    new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));
            ServerProxy.SendRequestWriteData(request);
        }
        /// <summary>
        /// 发送完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion may arrive off the UI thread, so the call is re-posted to the UI thread
            // before controls or message boxes are touched.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate { CompleteRequestSendExtendData(sender, e); }));
                return;
            }
            string describe;
            // A step counts as successful only when the ack code is 0 and both the communication
            // and package results are OK. Anything else shows the send-failure message and ends
            // the chain.
            if (e.Request.AckCode == 0 &&
                e.Request.CommResult == CommResults.RESULT_OK &&
                e.Request.PackResult == PackageResults.ok)
            {
                // Dispatches on the request Tag to send the next write of a multi-step sequence.
                // Tags not listed here get no follow-up and no message.
                if (e.Request.Tag == "RemovePointResetCmd")
                {
                    // Pauses 50 ms on the UI thread before the next write.
                    System.Threading.Thread.Sleep(50);
                    // While elimination is enabled, six configured bytes go to 0x1B0000B4.
                    // Otherwise six zero bytes go there.
                    if (_extendProperty.FailureEliminationEn)
                        SendDataToScanBoard(0x1B0000B4, new byte[] { 0x00, 0x00, 0x00, 0x13, 0x00, 0x00 }, "RemovePointEnable");
                    else
                        SendDataToScanBoard(0x1B0000B4, new byte[6], "RemovePointEnable");
                }
                else if (e.Request.Tag == "RemovePointEnable")
                {
                    System.Threading.Thread.Sleep(50);
                    SendDataToScanBoard(0x01000090, new byte[] { 0x01 }, "RemovePointCmd");
                }
                else if (e.Request.Tag == "RemovePointCmd")
                {
                    // The success message and re-enabling of the button depend on whether this
                    // chain enabled or cancelled elimination.
                    if (_extendProperty.FailureEliminationEn)
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out describe))
                            describe = "去除成功！";
                        crystalButton_SetConfig.Enabled = true;
                    }
                    else
                    {
                        if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out describe))
                            describe = "取消去除坏点功能成功！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, describe, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else if (e.Request.Tag == "OTPCmdStart")
                {
                    // Second OTP step: 0x05 follows the zero byte at the same address.
                    CustomTransform.Delay(50, 5);
                    SendDataToScanBoard(0x020000FC, new byte[] { 0x05 }, "OTPCmdEnd");
                }
                else if (e.Request.Tag == "OTPCmdEnd")
                {
                    if (!CustomTransform.GetLanguageString("OTPCmdSuccessd", LanguageTable, out describe))
                        describe = "固化驱动芯片寄存器成功！";
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, describe, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else if (e.Request.Tag == "SendRegistorBytes")
                {
                    // After the register bytes, 0x01 is written to 0x01000090, the same address
                    // that ends the cross-elimination chain.
                    CustomTransform.Delay(50, 5);
                    SendDataToScanBoard(0x01000090, new byte[] { 0x01 }, "SendRegistorBytesEnd");
                }
                else if (e.Request.Tag == "SendRegistorBytesEnd")
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out describe))
                        describe = "发送成功！";
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, describe, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out describe))
                    describe = "发送失败！";
                CustomMessageBox.ShowCustomMessageBox(ParentForm, describe, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }
        #region 切换加载伽玛集
        /// <summary>
        /// 类型A伽玛集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            // Each preset click loads its file into the working table, marks its button, sets the
            // board's GammaValue to 0xFF and copies the table into all three board gamma tables.
            // Nothing is sent until Send is pressed.
            int[] intGammaTable = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEA);
            _gammaTable = GammaTableInfo.GetGammaTableValue(intGammaTable);
            AllowSenderSingleRidge(popButton_AType);
            _scanBdProp.GammaValue = 0XFF;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.TypeA;
        }
        /// <summary>
        /// 类型B伽玛集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_BType_Click(object sender, EventArgs e)
        {
            int[] intTable = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEB);
            _gammaTable = GammaTableInfo.GetGammaTableValue(intTable);
            AllowSenderSingleRidge(popButton_BType);
            _scanBdProp.GammaValue = 0XFF;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.TypeB;
        }
        /// <summary>
        /// 类型C伽玛集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_CType_Click(object sender, EventArgs e)
        {

            int[] intTable = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEC);
            _gammaTable = GammaTableInfo.GetGammaTableValue(intTable);
            AllowSenderSingleRidge(popButton_CType);
            _scanBdProp.GammaValue = 0XFF;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.TypeC;
        }
        /// <summary>
        /// 类型D伽玛集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_DType_Click(object sender, EventArgs e)
        {
            int[] intTable = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMED);
            _gammaTable = GammaTableInfo.GetGammaTableValue(intTable);
            AllowSenderSingleRidge(popButton_DType);
            _scanBdProp.GammaValue = 0XFF;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.TypeD;
        }

        /// <summary>
        /// 自定义伽玛集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            // The dialog is given the working table, the board property and the current preset
            // type to start from.
            using (Frm_SetCustomGammaTable frm = new Frm_SetCustomGammaTable())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.GammaTable = _gammaTable;
                frm.ScanBoardProp = _scanBdProp;
                frm.GammaType = _gammaType;
                frm.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    // On cancel the previous button is marked again and the working table is left
                    // as it was.
                    if (_popButton != null)
                        AllowSenderSingleRidge(_popButton);
                    return;
                }
                // On OK the dialog's table replaces the working table and is copied into all three
                // board tables.
                _gammaTable = frm.GammaTable;

                ChangeGammaValue();
                _scanBdProp.GammaValue = 0XFF;
                AllowSenderSingleRidge(popButton_ManuallySet);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitialPopButton()
        {
            // The board's red table is compared with presets A, B, C and D in turn, then with the
            // custom file if it exists; the first match wins. With no match, the board's own red
            // table becomes the working table and the manual button is marked.
            if (_scanBdProp != null)
            {
                byte[] tableA = GetFileGammaTable(GAMMANAMEA);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, tableA))
                {
                    _gammaType = DefaultGammaType.TypeA;
                    AllowSenderSingleRidge(popButton_AType);
                    Array.Copy(tableA, _gammaTable, tableA.Length);
                    return;          //类型等于A替身
                }
                tableA = GetFileGammaTable(GAMMANAMEB);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, tableA))
                {
                    _gammaType = DefaultGammaType.TypeB;
                    AllowSenderSingleRidge(popButton_BType);
                    Array.Copy(tableA, _gammaTable, tableA.Length);
                    return;              //类型等于B替身
                }
                tableA = GetFileGammaTable(GAMMANAMEC);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, tableA))
                {
                    _gammaType = DefaultGammaType.TypeC;
                    AllowSenderSingleRidge(popButton_CType);
                    Array.Copy(tableA, _gammaTable, tableA.Length);
                    return;          //类型等于C替身
                }
                tableA = GetFileGammaTable(GAMMANAMED);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, tableA))
                {
                    _gammaType = DefaultGammaType.TypeD;
                    AllowSenderSingleRidge(popButton_DType);
                    Array.Copy(tableA, _gammaTable, tableA.Length);
                    return;          //类型等于D替身
                }
                // A custom match marks the manual button but leaves _gammaType as it was.
                if (File.Exists(ConstValue.COMMONDATA_PATH + GammaTableInfo.CUSTOMGAMMANAME))
                {
                    tableA = GetFileGammaTable(GammaTableInfo.CUSTOMGAMMANAME);
                    if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, tableA))
                    {
                        AllowSenderSingleRidge(popButton_ManuallySet);
                        Array.Copy(tableA, _gammaTable, tableA.Length);
                        return;
                    }
                }
                // The number of bytes copied is limited by the lengths of the board table and
                // the working table.
                Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, Math.Min(_scanBdProp.RedGammaTable.Length, _gammaTable.Length));
                AllowSenderSingleRidge(popButton_ManuallySet);
            }
        }
        /// <summary>
        /// 以上存在进行判断
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private byte[] GetFileGammaTable(string name)
        {
            // Loads a gamma file from the common data folder as integers and converts it to the
            // byte table format.
            int[] tableA = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + name);
            return GammaTableInfo.GetGammaTableValue(tableA);
        }
        /// <summary>
        /// 将该Button设为选中
        /// </summary>
        /// <param name="popButton"></param>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            // Clears the selected border on all five gamma buttons so that only the given one
            // shows as selected.
            popButton_AType.ButtonBorderStyle = ButtonBorderStyleType.ButtonBorderStyle_Origin;
            popButton_BType.ButtonBorderStyle = ButtonBorderStyleType.ButtonBorderStyle_Origin;
            popButton_CType.ButtonBorderStyle = ButtonBorderStyleType.ButtonBorderStyle_Origin;
            popButton_DType.ButtonBorderStyle = ButtonBorderStyleType.ButtonBorderStyle_Origin;
            popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.ButtonBorderStyle_Origin;
            popButton.ButtonBorderStyle = ButtonBorderStyleType.ButtonBorderStyle_Selected;
            _popButton = popButton;
        }
        private void ChangeGammaValue()
        {
            if (_scanBdProp != null)
            {
                // Each colour table that is missing or shorter than the working table is
                // reallocated to its length. The same table is then copied into red, green and
                // blue.
                if (_scanBdProp.RedGammaTable == null || _scanBdProp.RedGammaTable.Length < _gammaTable.Length)
                    _scanBdProp.RedGammaTable = new byte[_gammaTable.Length];
                if (_scanBdProp.GreenGammaTable == null || _scanBdProp.GreenGammaTable.Length < _gammaTable.Length)
                    _scanBdProp.GreenGammaTable = new byte[_gammaTable.Length];
                if (_scanBdProp.BlueGammaTable == null || _scanBdProp.BlueGammaTable.Length < _gammaTable.Length)
                    _scanBdProp.BlueGammaTable = new byte[_gammaTable.Length];
                Array.Copy(_gammaTable, 0, _scanBdProp.RedGammaTable, 0, _gammaTable.Length);
                Array.Copy(_gammaTable, 0, _scanBdProp.GreenGammaTable, 0, _gammaTable.Length);
                Array.Copy(_gammaTable, 0, _scanBdProp.BlueGammaTable, 0, _gammaTable.Length);
            }
        }
        /// <summary>
        /// 保存伽玛表
        /// </summary>
        /// <param name="gammaTable">自定义O板伽玛表【512】</param>
        /// <param name="fileName">用来保存O板伽玛表的临时文件</param>
        /// <returns></returns>
        public bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            // A null table fails at once. Otherwise the folder is created if needed and the file
            // is overwritten, because FileMode.Create replaces any existing file.
            if (gammaTable == null)
                return false;

            FileStream fs = null;
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                fs = new FileStream(fileName, FileMode.Create,
                    FileAccess.Write, FileShare.None);
                fs.Write(gammaTable, 0, gammaTable.Length);
                fs.Close();
                return true;
            }
            catch (Exception ex)
            {
                // On any I/O error the stream is closed and false is returned. SendGammaTable then
                // sends no gamma table.
                ex.ToString();
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// 当PopButton可见时动态改变CrystalButton的Text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Panel_Expert_VisibleChanged(object sender, EventArgs e)
        {
            // Sets the same mode-button text as UpDateModel does, but on every visibility change
            // of the expert panel, whatever causes it.
            string describe;
            {
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out describe))
                        describe = "普通模式";
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out describe))
                        describe = "高级模式";
                }
                crystalButton_Advance.Text = describe;
            }
        }

        #endregion

    }
}
