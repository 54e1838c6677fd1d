/*
 * Edits and sends the SM16380 chip settings. It keeps a working chip-property object and a
 * scan-board property object, and moves values between them and two views: a per-channel normal
 * panel, and an expert panel of seven raw register-group editors. The ScanBdProp setter loads
 * state, Load fills the controls, SaveDataParam reads the active view back, and SendExtendData
 * saves and then sends register groups and a red gamma table. Writes made in this class go through
 * SendSynchronizeCmd, which blocks for a result, or through SendRegDataToHW, whose replies land in
 * CompleteRequestSendExtendData and can chain further writes by tag. Gamma presets are eight
 * file-name pairs selected by _gammaType and the low-effect check box.
 */
using Nova.Control;
using Nova.Control.Button;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GammaCoreProcess;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.UI;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using Nova.IO.Port;
using Nova.Drawing;
using System.Threading;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// CHIP：SM16380的扩展属性的用户界面类。
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public class UC_SM16380Extend : UC_ChipExtendBase
    {
        #region 成员属性

        /// <summary>
        /// 获取Chip芯片库的版本
        /// </summary>
        public override byte ChipLibVersion
        {
            // This chip panel always reports library version 0.
            get { return 0; }
        }

        /// <summary>
        /// 模组/箱体属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Attaches the working chip object before returning, so callers get the instance
                // this panel edits. Values still in the controls reach it only after SaveDataParam
                // runs.
                _scanBoardProperty.ChipPropey = _extendProperty;
                return _scanBoardProperty;
            }
            set
            {
                // Only an SM16380 chip object is taken over. Any other type leaves the current
                // _extendProperty in place, while the scan-board object is still replaced below.
                if (value.ChipPropey is ChipSM16380RGBVExtendProperty)
                {
                    // Works on the Clone() result, so edits in this panel do not touch the
                    // caller's chip object until SaveDataParam copies them back.
                    this._extendProperty = (ChipSM16380RGBVExtendProperty)(value.ChipPropey as ChipSM16380RGBVExtendProperty).Clone();
                    // Scan count and multiply rate are derived from the module's scan type and the
                    // scan board's SubFields, not kept from the incoming chip object.
                    // SaveDataParam and the default-value handler derive them the same way.
                    _extendProperty.ScanCount = (byte)value.StandardLedModuleProp.ScanType;
                    _extendProperty.MutiRate = (byte)value.SubFields;
                }
                // Stored by reference, so gamma tables and the low-effect flag changed later in
                // this panel are written straight into the caller's scan-board object.
                this._scanBoardProperty = value;
            }
        }

        #endregion

        #region 成员变量

        /// <summary>
        /// Working chip settings shared by both views, the send path and the hardware-change
        /// handlers. The ScanBdProp setter replaces it with a clone.
        /// </summary>
        private ChipSM16380RGBVExtendProperty _extendProperty = new ChipSM16380RGBVExtendProperty();
        /// <summary>
        /// Scan-board settings supplied from outside. This class reads and writes its gamma tables,
        /// GammaValue, low-effect gamma flag, scan type and sub-field count.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();//获取外部参数
        /// <summary>
        /// Set only by the mode button. It makes UpDateModel copy values between the views on a
        /// user switch, but not on the first update during Load.
        /// </summary>
        private bool _isClick = false;//是否点击高级模式或普通模式按钮
        /// <summary>
        /// Each channel's combo box gets its own BindingSource. Sharing one would tie the three
        /// selections to a single current position.
        /// </summary>
        private BindingSource _rEnergySavingMode = new BindingSource();
        private BindingSource _gEnergySavingMode = new BindingSource();
        private BindingSource _bEnergySavingMode = new BindingSource();

        /// <summary>
        /// Last preset button that was highlighted. It stays null until a preset is highlighted.
        /// </summary>
        private PopButton _popButton = null;
        /// <summary>
        /// Working gamma table, starting at 2 × 256 = 512 bytes. GetGammaTable replaces it with the
        /// array it returns, so its length then follows the loaded data.
        /// </summary>
        private byte[] _gammaTable = new byte[2 * 256];

        /// <summary>
        /// Preset gamma file names under ConstValue.COMMONDATA_PATH, listed in the order of
        /// _gammaType 1 to 8 that GetGammaTable and InitialPopButton use.
        /// </summary>
        private static string GAMMA_C_16_3840Hz = "C-16SubField-3840Hz.gamdat";
        private static string GAMMA_D_4_3840Hz = "D-4SubField-3840Hz.gamdat";
        private static string GAMMA_D_8_3840Hz = "D-8SubField-3840Hz.gamdat";
        private static string GAMMA_D_16_1920Hz = "D-16SubField-1920Hz.gamdat";
        private static string GAMMA_D_16_2880Hz = "D-16SubField-2880Hz.gamdat";
        private static string GAMMA_D_16_3360Hz = "D-16SubField-3360Hz.gamdat";
        private static string GAMMA_D_16_3840Hz = "D-16SubField-3840Hz.gamdat";
        private static string GAMMA_D_16_4260Hz = "D-16SubField-4260Hz.gamdat";

        /// <summary>
        /// Counterparts of the names above, used instead whenever checkBox_GammaMode is checked.
        /// </summary>
        private static string GAMMA_C_16_3840Hz_Low = "C-16SubField-3840Hz_Low.gamdat";
        private static string GAMMA_D_4_3840Hz_Low = "D-4SubField-3840Hz_Low.gamdat";
        private static string GAMMA_D_8_3840Hz_Low = "D-8SubField-3840Hz_Low.gamdat";
        private static string GAMMA_D_16_1920Hz_Low = "D-16SubField-1920Hz_Low.gamdat";
        private static string GAMMA_D_16_2880Hz_Low = "D-16SubField-2880Hz_Low.gamdat";
        private static string GAMMA_D_16_3360Hz_Low = "D-16SubField-3360Hz_Low.gamdat";
        private static string GAMMA_D_16_3840Hz_Low = "D-16SubField-3840Hz_Low.gamdat";
        private static string GAMMA_D_16_4260Hz_Low = "D-16SubField-4260Hz_Low.gamdat";
        /// <summary>
        /// Created here, and recreated on hover if it is ever null.
        /// </summary>
        private ToolTip _toolTip = new ToolTip();

        /// <summary>
        /// Selected preset index, 1 to 8. A value of 0 means no preset, and GetGammaTable then
        /// returns the scan board's current red table.
        /// </summary>
        private int _gammaType = 0;
        #endregion

        #region 初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_SM16380Extend()
        {
            // The controls must exist before InitialEnergySaving binds the three combo boxes.
            InitializeComponent();

            this.ChipType = ChipType.Chip_SM16380;
            // The combo boxes are bound now so that UpdateNormalUI can later select their entries
            // through SelectedValue.
            InitialEnergySaving();
        }

        /// <summary>
        /// 进行初始化加载。
        /// </summary>
        /// <param name="sender">发送消息的对象</param>
        /// <param name="e">请求处理消息时发生的事件</param>
        private void UC_SM16380Extend_Load(object sender, EventArgs e)
        {
            //根据上一次设置的显示语言加载对应的语言字典，并更新多语言设置
            base.UpdateLanguage();
            // Register editor titles come from StrRegList entries 0 to 6, so the language data
            // must be loaded by UpdateLanguage first.
            Translate();
            // Gain step info and the three gains are pushed into the gain control before the other
            // controls are filled.
            InitCurrentGain(_extendProperty);

            // This call assigns checkBox_SetConfig.Checked, which raises its CheckedChanged
            // handler when the value differs and so sends register writes during load. It also
            // sets checkBox_GammaMode, which InitialPopButton reads next to choose the normal or
            // _Low file set, so this call must come first.
            UpdateNormalUI(_extendProperty);
            UpdateAdvancedUI(_extendProperty);
            // _isClick is still false here, so UpDateModel only shows the right panel and button
            // text, without reading any controls back.
            UpDateModel(_extendProperty.IsAdvancedMode);

            // Compares the scan board's red table with the presets to select and highlight a
            // button.
            InitialPopButton();

            // The remove-bad-points button follows the check-box state that UpdateNormalUI just
            // set.
            if (checkBox_SetConfig.Checked)
            {
                //使能去坏点功能
                crystalButton_GetRidOfTheBadPoints.Enabled = true;
            }
            else
            {

                crystalButton_GetRidOfTheBadPoints.Enabled = false;
            }
            // set panel position
            panel_Expert.Location = panel_Normal.Location;

            // The designer places the expert panel at x = 660, beside the normal one. After both
            // panels are overlaid above, a width of 654 shows a single panel, matching
            // panel_Normal's width.
            this.Size = new Size(654, this.Size.Height);
        }

        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            // Each of the seven register editors gets the same language file and proxy name as
            // this panel.
            uC_ChipExtendRegFirst.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            uC_ChipExtendRegSecond.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            uC_ChipExtendRegThird.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            uC_ChipExtendRegFourth.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            uC_ChipExtendRegFifth.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            uC_ChipExtendRegSixth.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            uC_ChipExtendRegSeventh.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);

            // StrRegList must hold at least seven entries. Indexes 0 to 6 map to the first to
            // seventh editor and replace the designer's placeholder titles.
            uC_ChipExtendRegFirst.RegName = StrRegList[0];
            uC_ChipExtendRegSecond.RegName = StrRegList[1];
            uC_ChipExtendRegThird.RegName = StrRegList[2];
            uC_ChipExtendRegFourth.RegName = StrRegList[3];
            uC_ChipExtendRegFifth.RegName = StrRegList[4];
            uC_ChipExtendRegSixth.RegName = StrRegList[5];
            uC_ChipExtendRegSeventh.RegName = StrRegList[6];
        }
        #endregion

        /// <summary>
        /// 保存数据参数
        /// </summary>
        public override void SaveDataParam()
        {
            // Only the view for the current mode is read. When the mode last changed, UpDateModel
            // already copied the other view's values into the object.
            if (_extendProperty.IsAdvancedMode)
            {
                // Reads all seven register groups back into the working object.
                GetAdvancedFromUI(ref _extendProperty);
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetNormalFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = false;
            }
            // Scan count and multiply rate are set after the UI is read, so they follow the scan
            // board whatever the views held.
            _extendProperty.MutiRate = (byte)_scanBoardProperty.SubFields;
            _extendProperty.ScanCount = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;

            // Copies into the scan board's existing chip object, then points the scan board at the
            // working object itself. From then on ScanBdProp and this panel share one instance.
            _extendProperty.CopyTo(_scanBoardProperty.ChipPropey);
            _scanBoardProperty.ChipPropey = _extendProperty;

            _extendProperty.CopyTo((_scanBoardProperty.ChipPropey as ChipSM16380RGBVExtendProperty));
        }

        #region 更新属性页面
        /// <summary>
        /// 更新专家模式属性页面
        /// </summary>
        /// <param name="extendProperty">属性参数</param>
        private void UpdateAdvancedUI(ChipSM16380RGBVExtendProperty extendProperty)
        {
            // If the chip object or any channel sub-object is missing, the editors keep their
            // current contents.
            if (extendProperty == null || extendProperty.RedExtendProperty == null || extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
            {
                return;
            }

            //更新界面
            byte[] redOneGroupBytes = extendProperty.GetOneGroupBytes(0);
            byte[] blueOneGroupBytes = extendProperty.GetOneGroupBytes(1);
            byte[] greenOneGroupBytes = extendProperty.GetOneGroupBytes(2);
            byte[] erdOneGroupBytes = extendProperty.GetOneGroupBytes(3);
            byte[] eblueOneGroupBytes = extendProperty.GetOneGroupBytes(4);
            byte[] eGreenOneGroupBytes = extendProperty.GetOneGroupBytes(5);
            byte[] seventToEleven = extendProperty.GetOneGroupBytes(6);

            // Group n from GetOneGroupBytes goes to editor n+1, for n = 0 to 6. GetAdvancedFromUI
            // reads them back with the same indexes, so the two orders must stay aligned.
            uC_ChipExtendRegFirst.UpdataRegValue(redOneGroupBytes);
            uC_ChipExtendRegSecond.UpdataRegValue(blueOneGroupBytes);
            uC_ChipExtendRegThird.UpdataRegValue(greenOneGroupBytes);
            uC_ChipExtendRegFourth.UpdataRegValue(erdOneGroupBytes);
            uC_ChipExtendRegFifth.UpdataRegValue(eblueOneGroupBytes);
            uC_ChipExtendRegSixth.UpdataRegValue(eGreenOneGroupBytes);
            uC_ChipExtendRegSeventh.UpdataRegValue(seventToEleven);
        }
        /// <summary>
        /// 从专家模式属性页面获取参数
        /// </summary>
        /// <param name="extendProperty">属性参数</param>
        private void GetAdvancedFromUI(ref ChipSM16380RGBVExtendProperty extendProperty)
        {
            // Same guard as UpdateAdvancedUI. When it returns, the chip object keeps its previous
            // register values.
            if (extendProperty == null || extendProperty.RedExtendProperty == null || extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
            {
                return;
            }
            //读取界面
            byte[] firstGroup = uC_ChipExtendRegFirst.GetRegValue();
            byte[] secondGroup = uC_ChipExtendRegSecond.GetRegValue();
            byte[] thirdGroup = uC_ChipExtendRegThird.GetRegValue();
            byte[] fourthGroup = uC_ChipExtendRegFourth.GetRegValue();
            byte[] fifthGroup = uC_ChipExtendRegFifth.GetRegValue();
            byte[] sixthGroup = uC_ChipExtendRegSixth.GetRegValue();
            byte[] sevethGroup = uC_ChipExtendRegSeventh.GetRegValue();

            // Each editor's bytes are parsed back into groups 0 to 6. How the bytes map to fields
            // is decided by FromOneGroupBytes.
            extendProperty.FromOneGroupBytes(firstGroup, 0);
            extendProperty.FromOneGroupBytes(secondGroup, 1);
            extendProperty.FromOneGroupBytes(thirdGroup, 2);
            extendProperty.FromOneGroupBytes(fourthGroup, 3);
            extendProperty.FromOneGroupBytes(fifthGroup, 4);
            extendProperty.FromOneGroupBytes(sixthGroup, 5);
            extendProperty.FromOneGroupBytes(sevethGroup, 6);
        }

        /// <summary>
        /// 更新普通模式属性页面
        /// </summary>
        /// <param name="extendProperty">属性参数</param>
        private void UpdateNormalUI(ChipSM16380RGBVExtendProperty extendProperty)
        {
            // When any channel object is missing, nothing is shown and the controls keep their
            // prior values.
            if (extendProperty == null || extendProperty.RedExtendProperty == null || extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
            {
                return;
            }

            //1/2 消影等级
            SetNumericUpDownControlValue(numericUpDown_rShadowEliminationLevel, extendProperty.RedExtendProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_gShadowEliminationLevel, extendProperty.GreenExtendProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_bShadowEliminationLevel, extendProperty.BlueExtendProperty.ShadowEliminationLevel);

            //3/4 消影时间            
            SetNumericUpDownControlValue(numericUpDown_rShadowEliminationTime, extendProperty.RedExtendProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_gShadowEliminationTime, extendProperty.GreenExtendProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numericUpDown_bShadowEliminationTime, extendProperty.BlueExtendProperty.ShadowEliminationTime);

            // The shadow-elimination enable flags are shown in the per-channel enhanced-mode check
            // boxes.
            checkBox_rShadowEliminationbetter.Checked = extendProperty.RedExtendProperty.ShadowEliminationEnable;
            checkBox_gShadowEliminationbetter.Checked = extendProperty.GreenExtendProperty.ShadowEliminationEnable;
            checkBox_bShadowEliminationbetter.Checked = extendProperty.BlueExtendProperty.ShadowEliminationEnable;

            //5/6 第一扫偏暗补偿等级            
            SetNumericUpDownControlValue(numericUpDown_rFirstLineDarkCompensationLevel, extendProperty.RedExtendProperty.FirstLineDarkCompensationLevel);
            SetNumericUpDownControlValue(numericUpDown_gFirstLineDarkCompensationLevel, extendProperty.GreenExtendProperty.FirstLineDarkCompensationLevel);
            SetNumericUpDownControlValue(numericUpDown_bFirstLineDarkCompensationLevel, extendProperty.BlueExtendProperty.FirstLineDarkCompensationLevel);

            //7/8 低灰补偿值
            SetNumericUpDownControlValue(numericUpDown_rLowGrayCompsention, extendProperty.RedExtendProperty.LowGrayCompsention);
            SetNumericUpDownControlValue(numericUpDown_gLowGrayCompsention, extendProperty.GreenExtendProperty.LowGrayCompsention);
            SetNumericUpDownControlValue(numericUpDown_bLowGrayCompsention, extendProperty.BlueExtendProperty.LowGrayCompsention);

            //9/10 消开路十字架强度
            SetNumericUpDownControlValue(numericUpDown_rCrossEliminationLevel, extendProperty.RedExtendProperty.CrossEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_gCrossEliminationLevel, extendProperty.GreenExtendProperty.CrossEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_bCrossEliminationLevel, extendProperty.BlueExtendProperty.CrossEliminationLevel);

            //11/12 灰度均匀性等级
            SetNumericUpDownControlValue(numericUpDown_rGrayScaleUniformity, extendProperty.RedExtendProperty.GrayScaleUniformity);
            SetNumericUpDownControlValue(numericUpDown_gGrayScaleUniformity, extendProperty.GreenExtendProperty.GrayScaleUniformity);
            SetNumericUpDownControlValue(numericUpDown_bGrayScaleUniformity, extendProperty.BlueExtendProperty.GrayScaleUniformity);

            //13/14 耦合优化
            SetNumericUpDownControlValue(numericUpDown_rCouplingOptimization, extendProperty.RedExtendProperty.CouplingOptimization);
            SetNumericUpDownControlValue(numericUpDown_gCouplingOptimization, extendProperty.GreenExtendProperty.CouplingOptimization);
            SetNumericUpDownControlValue(numericUpDown_bCouplingOptimization, extendProperty.BlueExtendProperty.CouplingOptimization);

            //节能开关：15，16，17
            checkBox_rEnergySavingEnable.Checked = extendProperty.RedExtendProperty.EnergySavingEnable;
            checkBox_gEnergySavingEnable.Checked = extendProperty.GreenExtendProperty.EnergySavingEnable;
            checkBox_bEnergySavingEnable.Checked = extendProperty.BlueExtendProperty.EnergySavingEnable;

            //节能模式：18，19，20
            comboBox_rEnergySavingMode.SelectedValue = extendProperty.RedExtendProperty.EnergySavingMode;
            // Selection matches against each item's Data value, the bytes 0 and 1 set up in
            // InitialEnergySaving.
            comboBox_gEnergySavingMode.SelectedValue = extendProperty.GreenExtendProperty.EnergySavingMode;
            comboBox_bEnergySavingMode.SelectedValue = extendProperty.BlueExtendProperty.EnergySavingMode;

            //去坏点功能使能：21 	            
            checkBox_SetConfig.Checked = extendProperty.FailureEliminationEn;

            //电流等级 22
            SetNumericUpDownControlValue(numericUpDown_CurrentGainGrade, extendProperty.CurrentGainGrade);

            //红蓝绿CHIP电流
            uC_ChipCurrentGain1.SetCurrentGain(extendProperty.RedGain, extendProperty.GreenGain, extendProperty.BlueGain);

            // The low-effect gamma box is filled from the scan board, not the chip object. Setting
            // Checked in code does not raise the box's Click handler, so no gamma table is
            // reloaded here.
            checkBox_GammaMode.Checked = this._scanBoardProperty.IsSetLowEffectGamma;

        }

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="extendProperty">属性参数</param>
        private void GetNormalFromUI(ChipSM16380RGBVExtendProperty extendProperty)
        {
            // These receive the three gains from the current-gain control at the end.
            int r = 0, g = 0, b = 0;

            if (extendProperty == null || extendProperty.RedExtendProperty == null || extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
            {
                return;
            }

            //1/2 消影等级
            extendProperty.RedExtendProperty.ShadowEliminationLevel = (byte)numericUpDown_rShadowEliminationLevel.Value;
            // Decimal values are cast straight to byte. The designer limits keep them in range,
            // for example 0 to 7 for shadow level and 0 to 15 for shadow time.
            extendProperty.GreenExtendProperty.ShadowEliminationLevel = (byte)numericUpDown_gShadowEliminationLevel.Value;
            extendProperty.BlueExtendProperty.ShadowEliminationLevel = (byte)numericUpDown_bShadowEliminationLevel.Value;

            //3/4 消影时间            
            extendProperty.RedExtendProperty.ShadowEliminationTime = (byte)numericUpDown_rShadowEliminationTime.Value;
            extendProperty.GreenExtendProperty.ShadowEliminationTime = (byte)numericUpDown_gShadowEliminationTime.Value;
            extendProperty.BlueExtendProperty.ShadowEliminationTime = (byte)numericUpDown_bShadowEliminationTime.Value;

            extendProperty.RedExtendProperty.ShadowEliminationEnable = checkBox_rShadowEliminationbetter.Checked;
            extendProperty.GreenExtendProperty.ShadowEliminationEnable = checkBox_gShadowEliminationbetter.Checked;
            extendProperty.BlueExtendProperty.ShadowEliminationEnable = checkBox_bShadowEliminationbetter.Checked;

            //5/6 第一扫偏暗补偿等级            
            extendProperty.RedExtendProperty.FirstLineDarkCompensationLevel = (byte)numericUpDown_rFirstLineDarkCompensationLevel.Value;
            extendProperty.GreenExtendProperty.FirstLineDarkCompensationLevel = (byte)numericUpDown_gFirstLineDarkCompensationLevel.Value;
            extendProperty.BlueExtendProperty.FirstLineDarkCompensationLevel = (byte)numericUpDown_bFirstLineDarkCompensationLevel.Value;

            //7/8 低灰补偿值
            extendProperty.RedExtendProperty.LowGrayCompsention = (byte)numericUpDown_rLowGrayCompsention.Value;
            extendProperty.GreenExtendProperty.LowGrayCompsention = (byte)numericUpDown_gLowGrayCompsention.Value;
            extendProperty.BlueExtendProperty.LowGrayCompsention = (byte)numericUpDown_bLowGrayCompsention.Value;

            //9/10 消开路十字架强度
            extendProperty.RedExtendProperty.CrossEliminationLevel = (byte)numericUpDown_rCrossEliminationLevel.Value;
            extendProperty.GreenExtendProperty.CrossEliminationLevel = (byte)numericUpDown_gCrossEliminationLevel.Value;
            extendProperty.BlueExtendProperty.CrossEliminationLevel = (byte)numericUpDown_bCrossEliminationLevel.Value;

            //11/12 灰度均匀性等级
            extendProperty.RedExtendProperty.GrayScaleUniformity = (byte)numericUpDown_rGrayScaleUniformity.Value;
            extendProperty.GreenExtendProperty.GrayScaleUniformity = (byte)numericUpDown_gGrayScaleUniformity.Value;
            extendProperty.BlueExtendProperty.GrayScaleUniformity = (byte)numericUpDown_bGrayScaleUniformity.Value;

            //13/14 耦合优化
            extendProperty.RedExtendProperty.CouplingOptimization = (int)numericUpDown_rCouplingOptimization.Value;
            // Coupling optimization is stored as int, because its up-down allows values up to 511,
            // which would not fit in a byte.
            extendProperty.GreenExtendProperty.CouplingOptimization = (int)numericUpDown_gCouplingOptimization.Value;
            extendProperty.BlueExtendProperty.CouplingOptimization = (int)numericUpDown_bCouplingOptimization.Value;

            //节能模式：18，19，20
            extendProperty.RedExtendProperty.EnergySavingMode = (byte)((ComboBoxDataSet)comboBox_rEnergySavingMode.SelectedItem).Data;
            // Reads the selected ComboBoxDataSet's Data, which is 0 or 1 for the items shown as
            // "1" and "2".
            extendProperty.GreenExtendProperty.EnergySavingMode = (byte)((ComboBoxDataSet)comboBox_gEnergySavingMode.SelectedItem).Data;
            extendProperty.BlueExtendProperty.EnergySavingMode = (byte)((ComboBoxDataSet)comboBox_bEnergySavingMode.SelectedItem).Data;
            //节能开关：15，16，17
            extendProperty.RedExtendProperty.EnergySavingEnable = checkBox_rEnergySavingEnable.Checked;
            extendProperty.GreenExtendProperty.EnergySavingEnable = checkBox_gEnergySavingEnable.Checked;
            extendProperty.BlueExtendProperty.EnergySavingEnable = checkBox_bEnergySavingEnable.Checked;

            //去坏点功能使能：21 	            
            extendProperty.FailureEliminationEn = checkBox_SetConfig.Checked;

            //电流等级 22
            extendProperty.CurrentGainGrade = (byte)numericUpDown_CurrentGainGrade.Value;

            //红蓝绿CHIP电流
            uC_ChipCurrentGain1.GetCurrentGain(out r, out g, out b);
            // The gains come back from the composite gain control through out parameters and
            // overwrite the object's values.
            extendProperty.RedGain = r;
            extendProperty.GreenGain = g;
            extendProperty.BlueGain = b;

        }


        /// <summary>
        /// 初始化CHIP电流
        /// </summary>
        /// <param name="extendProperty">属性参数</param>
        private void InitCurrentGain(ChipSM16380RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.RedExtendProperty == null || extendProperty.GreenExtendProperty == null || extendProperty.BlueExtendProperty == null)
            {
                return;
            }
            // The guard checks the parameter, but these lines read the field. Load passes the
            // field itself, so both refer to the same object. Step info is assigned before the
            // three gains.
            uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain); ;
        }
        #endregion

        #region 节能相关事件
        /// <summary>
        /// Fills each energy-saving combo box with two items shown as "1" and "2", with Data 0 and
        /// 1. The same item objects are added to all three BindingSources.
        /// </summary>
        private void InitialEnergySaving()
        {

            _rEnergySavingMode.Clear();
            _gEnergySavingMode.Clear();
            _bEnergySavingMode.Clear();
            comboBox_rEnergySavingMode.Items.Clear();
            comboBox_gEnergySavingMode.Items.Clear();
            comboBox_bEnergySavingMode.Items.Clear();

            for (int index = 0; index < 2; index++)
            {
                string intexSting = (index + 1).ToString();
                ComboBoxDataSet comboBoxStruct = new ComboBoxDataSet(intexSting, (byte)index);
                //添加ComboBoxControl的Item
                _rEnergySavingMode.Add(comboBoxStruct);
                _gEnergySavingMode.Add(comboBoxStruct);
                _bEnergySavingMode.Add(comboBoxStruct);
            }
            // DisplayMember and ValueMember are set before DataSource, so the binding uses Name
            // for the text and Data for SelectedValue from the start.
            this.comboBox_rEnergySavingMode.DisplayMember = "Name";
            this.comboBox_rEnergySavingMode.ValueMember = "Data";
            comboBox_rEnergySavingMode.DataSource = this._rEnergySavingMode;

            this.comboBox_gEnergySavingMode.DisplayMember = "Name";
            this.comboBox_gEnergySavingMode.ValueMember = "Data";
            comboBox_gEnergySavingMode.DataSource = this._gEnergySavingMode;

            this.comboBox_bEnergySavingMode.DisplayMember = "Name";
            this.comboBox_bEnergySavingMode.ValueMember = "Data";
            comboBox_bEnergySavingMode.DataSource = this._bEnergySavingMode;
        }
        #endregion

        #region 编辑伽马
        /// <summary>
        /// Finds which preset equals the scan board's red gamma table by loading the eight files in
        /// _gammaType order, taking the _Low names when checkBox_GammaMode is checked. The first
        /// match sets _gammaType to 1 to 8, highlights that button, copies the preset into
        /// _gammaTable and returns. Every step reads a file, so up to eight loads run during Load.
        /// </summary>
        private void InitialPopButton()
        {
            if (this._scanBoardProperty != null)
            {
                //读取文件，获取比对数据
                byte[] contrastData = GetFileGammaTable(this.checkBox_GammaMode.Checked ? GAMMA_C_16_3840Hz_Low : GAMMA_C_16_3840Hz);
                // Only the red table is compared. The green and blue tables are not checked.
                if (GammaTableInfo.CompareGetSelectedType(this._scanBoardProperty.RedGammaTable, contrastData))
                {
                    _gammaType = 1;
                    AllowSenderSingleRidge(this.popButton_Gamma16380_1);
                    Array.Copy(contrastData, this._gammaTable, contrastData.Length);
                    return;
                }
                contrastData = GetFileGammaTable(this.checkBox_GammaMode.Checked ? GAMMA_D_4_3840Hz_Low : GAMMA_D_4_3840Hz);
                if (GammaTableInfo.CompareGetSelectedType(this._scanBoardProperty.RedGammaTable, contrastData))
                {
                    _gammaType = 2;
                    AllowSenderSingleRidge(this.popButton_Gamma16380_2);
                    Array.Copy(contrastData, this._gammaTable, contrastData.Length);
                    return;
                }
                contrastData = GetFileGammaTable(this.checkBox_GammaMode.Checked ? GAMMA_D_8_3840Hz_Low : GAMMA_D_8_3840Hz);
                if (GammaTableInfo.CompareGetSelectedType(this._scanBoardProperty.RedGammaTable, contrastData))
                {
                    _gammaType = 3;
                    AllowSenderSingleRidge(this.popButton_Gamma16380_3);
                    Array.Copy(contrastData, this._gammaTable, contrastData.Length);
                    return;
                }
                contrastData = GetFileGammaTable(this.checkBox_GammaMode.Checked ? GAMMA_D_16_1920Hz_Low : GAMMA_D_16_1920Hz);
                if (GammaTableInfo.CompareGetSelectedType(this._scanBoardProperty.RedGammaTable, contrastData))
                {
                    _gammaType = 4;
                    AllowSenderSingleRidge(this.popButton_Gamma16380_4);
                    Array.Copy(contrastData, this._gammaTable, contrastData.Length);
                    return;
                }
                contrastData = GetFileGammaTable(this.checkBox_GammaMode.Checked ? GAMMA_D_16_2880Hz_Low : GAMMA_D_16_2880Hz);
                if (GammaTableInfo.CompareGetSelectedType(this._scanBoardProperty.RedGammaTable, contrastData))
                {
                    _gammaType = 5;
                    AllowSenderSingleRidge(this.popButton_Gamma16380_5);
                    Array.Copy(contrastData, _gammaTable, contrastData.Length);
                    return;
                }
                contrastData = GetFileGammaTable(this.checkBox_GammaMode.Checked ? GAMMA_D_16_3360Hz_Low : GAMMA_D_16_3360Hz);
                if (GammaTableInfo.CompareGetSelectedType(_scanBoardProperty.RedGammaTable, contrastData))
                {
                    _gammaType = 6;
                    AllowSenderSingleRidge(this.popButton_Gamma16380_6);
                    Array.Copy(contrastData, _gammaTable, contrastData.Length);
                    return;
                }
                contrastData = GetFileGammaTable(this.checkBox_GammaMode.Checked ? GAMMA_D_16_3840Hz_Low : GAMMA_D_16_3840Hz);
                if (GammaTableInfo.CompareGetSelectedType(this._scanBoardProperty.RedGammaTable, contrastData))
                {
                    _gammaType = 7;
                    AllowSenderSingleRidge(this.popButton_Gamma16380_7);
                    Array.Copy(contrastData, this._gammaTable, contrastData.Length);
                    return;
                }
                contrastData = GetFileGammaTable(this.checkBox_GammaMode.Checked ? GAMMA_D_16_4260Hz_Low : GAMMA_D_16_4260Hz);
                if (GammaTableInfo.CompareGetSelectedType(this._scanBoardProperty.RedGammaTable, contrastData))
                {
                    _gammaType = 8;
                    AllowSenderSingleRidge(this.popButton_Gamma16380_8);
                    Array.Copy(contrastData, this._gammaTable, contrastData.Length);
                    return;
                }
                // With no match, _gammaType keeps its value (0 on first load), and _gammaTable
                // takes the red table's leading bytes, as many as the last loaded preset holds.
                Array.Copy(_scanBoardProperty.RedGammaTable, this._gammaTable, contrastData.Length);
            }
        }
        /// <summary>
        /// Each of the eight preset buttons works this way with its own index. It loads the table
        /// for the index and the current low-effect choice, makes it the red table, highlights the
        /// button, sets GammaValue to 255, and copies the table into green and blue through
        /// ChangeGammaValue. Nothing is sent until Send is clicked.
        /// </summary>
        private void popButton_Gamma1_Click(object sender, EventArgs e)
        {
            _gammaType = 1;
            _gammaTable = GetGammaTable(_gammaType);
            // _gammaTable and RedGammaTable become one array here, so ChangeGammaValue's red copy
            // writes the array onto itself.
            _scanBoardProperty.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(this.popButton_Gamma16380_1);
            _scanBoardProperty.GammaValue = 255;
            ChangeGammaValue();
        }

        /// <summary>
        /// Same steps as popButton_Gamma1_Click, for preset 2.
        /// </summary>
        private void popButton_Gamma2_Click(object sender, EventArgs e)
        {
            _gammaType = 2;
            _gammaTable = GetGammaTable(_gammaType);
            _scanBoardProperty.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(this.popButton_Gamma16380_2);
            _scanBoardProperty.GammaValue = 255;
            ChangeGammaValue();
        }

        private void popButton_Gamma3_Click(object sender, EventArgs e)
        {
            _gammaType = 3;
            _gammaTable = GetGammaTable(_gammaType);
            _scanBoardProperty.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(this.popButton_Gamma16380_3);
            _scanBoardProperty.GammaValue = 255;
            ChangeGammaValue();
        }

        private void popButton_Gamma4_Click(object sender, EventArgs e)
        {
            _gammaType = 4;
            _gammaTable = GetGammaTable(_gammaType);
            _scanBoardProperty.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(this.popButton_Gamma16380_4);
            _scanBoardProperty.GammaValue = 255;
            ChangeGammaValue();
        }

        private void popButton_Gamma5_Click(object sender, EventArgs e)
        {
            _gammaType = 5;
            _gammaTable = GetGammaTable(_gammaType);
            _scanBoardProperty.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(this.popButton_Gamma16380_5);
            _scanBoardProperty.GammaValue = 255;
            ChangeGammaValue();
        }

        private void popButton_Gamma6_Click(object sender, EventArgs e)
        {
            _gammaType = 6;
            _gammaTable = GetGammaTable(_gammaType);
            _scanBoardProperty.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(this.popButton_Gamma16380_6);
            _scanBoardProperty.GammaValue = 255;
            ChangeGammaValue();
        }

        private void popButton_Gamma7_Click(object sender, EventArgs e)
        {
            _gammaType = 7;
            _gammaTable = GetGammaTable(_gammaType);
            _scanBoardProperty.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(this.popButton_Gamma16380_7);
            _scanBoardProperty.GammaValue = 255;
            ChangeGammaValue();
        }

        /// <summary>
        /// Preset 8, the highest index that GetGammaTable maps to a file.
        /// </summary>
        private void popButton_Gamma8_Click(object sender, EventArgs e)
        {
            _gammaType = 8;
            _gammaTable = GetGammaTable(_gammaType);
            _scanBoardProperty.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(this.popButton_Gamma16380_8);
            _scanBoardProperty.GammaValue = 255;
            ChangeGammaValue();
        }



        /// <summary>
        /// Maps the index to a file name, using the _Low variant when checkBox_GammaMode is
        /// checked. For example, index 3 with the box checked gives D-8SubField-3840Hz_Low.gamdat
        /// under ConstValue.COMMONDATA_PATH.
        /// </summary>
        private byte[] GetGammaTable(int gammaType)
        {
            string path = "";
            switch (gammaType)
            {
                case 1:
                    path = this.checkBox_GammaMode.Checked ? GAMMA_C_16_3840Hz_Low : GAMMA_C_16_3840Hz;
                    break;
                case 2:
                    path = this.checkBox_GammaMode.Checked ? GAMMA_D_4_3840Hz_Low : GAMMA_D_4_3840Hz;
                    break;
                case 3:
                    path = this.checkBox_GammaMode.Checked ? GAMMA_D_8_3840Hz_Low : GAMMA_D_8_3840Hz;
                    break;
                case 4:
                    path = this.checkBox_GammaMode.Checked ? GAMMA_D_16_1920Hz_Low : GAMMA_D_16_1920Hz;
                    break;
                case 5:
                    path = this.checkBox_GammaMode.Checked ? GAMMA_D_16_2880Hz_Low : GAMMA_D_16_2880Hz;
                    break;
                case 6:
                    path = this.checkBox_GammaMode.Checked ? GAMMA_D_16_3360Hz_Low : GAMMA_D_16_3360Hz;
                    break;
                case 7:
                    path = this.checkBox_GammaMode.Checked ? GAMMA_D_16_3840Hz_Low : GAMMA_D_16_3840Hz;
                    break;
                case 8:
                    path = this.checkBox_GammaMode.Checked ? GAMMA_D_16_4260Hz_Low : GAMMA_D_16_4260Hz;
                    break;
                // Indexes outside 1 to 8, including 0, leave the path empty.
                default:
                    break;

            }
            if (string.IsNullOrEmpty(path))
            {
                // Returns the scan board's own red array, not a copy, so callers that assign it
                // back to RedGammaTable keep the same array.
                return this._scanBoardProperty.RedGammaTable;
            }
            string fileName = ConstValue.COMMONDATA_PATH + path;
            // The file is read on every call. Nothing is cached.
            int[] gammaData = GammaTableInfo.LoadGammaTableForFile(fileName);
            //根据默认最大值255装载默认Gamma表
            return GammaTableInfo.GetGammaTableValue(gammaData);
        }

        /// <summary>
        /// Spreads _gammaTable into all three channel tables of the scan board. A missing or
        /// shorter table is replaced by a new array of _gammaTable's length. A longer one is kept,
        /// and only its first _gammaTable.Length bytes are overwritten. For example, with a
        /// 512-byte table and a null green table, green becomes a new 512-byte copy.
        /// </summary>
        private void ChangeGammaValue()
        {
            if (_scanBoardProperty != null)
            {
                if (_scanBoardProperty.RedGammaTable == null || _scanBoardProperty.RedGammaTable.Length < _gammaTable.Length)
                {
                    _scanBoardProperty.RedGammaTable = new byte[_gammaTable.Length];
                }
                if (_scanBoardProperty.GreenGammaTable == null || _scanBoardProperty.GreenGammaTable.Length < _gammaTable.Length)
                {
                    _scanBoardProperty.GreenGammaTable = new byte[_gammaTable.Length];
                }
                if (_scanBoardProperty.BlueGammaTable == null || _scanBoardProperty.BlueGammaTable.Length < _gammaTable.Length)
                {
                    _scanBoardProperty.BlueGammaTable = new byte[_gammaTable.Length];
                }


                Array.Copy(_gammaTable, 0, _scanBoardProperty.RedGammaTable, 0, _gammaTable.Length);
                Array.Copy(_gammaTable, 0, _scanBoardProperty.GreenGammaTable, 0, _gammaTable.Length);
                Array.Copy(_gammaTable, 0, _scanBoardProperty.BlueGammaTable, 0, _gammaTable.Length);
            }
        }
        /// <summary>
        /// Same loading path as GetGammaTable, but for a given name. InitialPopButton uses it to
        /// get comparison data.
        /// </summary>
        private byte[] GetFileGammaTable(string name)
        {
            string fileName = ConstValue.COMMONDATA_PATH + name;
            int[] gammaData = GammaTableInfo.LoadGammaTableForFile(fileName);
            //根据默认最大值255装载默认Gamma表
            byte[] byteTable = GammaTableInfo.GetGammaTableValue(gammaData);
            return byteTable;
        }
        /// <summary>
        /// Gives all eight preset buttons the shadowed style, then gives the passed one the plain
        /// LineBorder style to mark it as selected. Passing null, as the default-value handler
        /// does, leaves none marked.
        /// </summary>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            popButton_Gamma16380_1.ButtonBorderStyle = ButtonBorderStyleType.LineBorderWithDropdownShadow;
            popButton_Gamma16380_2.ButtonBorderStyle = ButtonBorderStyleType.LineBorderWithDropdownShadow;
            popButton_Gamma16380_3.ButtonBorderStyle = ButtonBorderStyleType.LineBorderWithDropdownShadow;
            popButton_Gamma16380_4.ButtonBorderStyle = ButtonBorderStyleType.LineBorderWithDropdownShadow;
            popButton_Gamma16380_5.ButtonBorderStyle = ButtonBorderStyleType.LineBorderWithDropdownShadow;
            popButton_Gamma16380_6.ButtonBorderStyle = ButtonBorderStyleType.LineBorderWithDropdownShadow;
            popButton_Gamma16380_7.ButtonBorderStyle = ButtonBorderStyleType.LineBorderWithDropdownShadow;
            popButton_Gamma16380_8.ButtonBorderStyle = ButtonBorderStyleType.LineBorderWithDropdownShadow;
            if (popButton != null)
            {
                popButton.ButtonBorderStyle = ButtonBorderStyleType.LineBorder;
                _popButton = popButton;
            }
        }

        /// <summary>
        /// Shared by all eight preset buttons. On each hover it sets the tooltip to the button's
        /// own text, recreating the ToolTip first if it is null.
        /// </summary>
        private void popButton_Gamma_MouseMouseHover(object sender, EventArgs e)
        {
            PopButton popButton = sender as PopButton;
            if (popButton != null)
            {   // 如果还没有实例化（第一次调用）则实例化ToolTip
                if (_toolTip == null)
                {
                    _toolTip = new ToolTip();
                }
                _toolTip.ShowAlways = true;
                // 设置它跟显示的按钮关联起来
                _toolTip.SetToolTip(popButton,popButton.Text);
            }
        }
        #endregion

        /// <summary>
        /// 根据当前模式更新界面
        /// </summary>
        /// <param name="enable">是否是高级模式</param>
        private void UpDateModel(bool enable)
        {
            // Returns without changing panels if either object is missing.
            if (_scanBoardProperty == null || _extendProperty == null)
            {
                return;
            }
            // Scan count is refreshed from the module's scan type on every mode update.
            _extendProperty.ScanCount = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            string strValue = string.Empty;
            if (enable)
            {
                // The button shows the mode it switches to, so in expert mode it offers the
                // ordinary mode. A built-in Chinese text is used when the language table lacks the
                // key.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out strValue))// 从语言文件中获取对应语言的内容
                {
                    strValue = "普通模式";
                }
                this.crystalButton_Advance.Text = strValue;
                panel_Expert.Visible = true;
                // On a user switch into expert mode, the normal controls are read into the chip
                // object first and then shown in the register editors, so edits made in the normal
                // view carry over.
                if (_isClick)
                {
                    GetNormalFromUI(_extendProperty);
                    UpdateAdvancedUI(_extendProperty);
                    _isClick = false;
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out strValue))// 从语言文件中获取对应语言的内容
                {
                    strValue = "高级模式";
                }
                panel_Expert.Visible = false;
                this.crystalButton_Advance.Text = strValue;
                if (_isClick)
                {
                    // On a user switch back, edits in the register editors are read in before
                    // UpdateNormalUI refreshes the normal view from the object.
                    GetAdvancedFromUI(ref _extendProperty);
                    _isClick = false;
                }
                UpdateNormalUI(_extendProperty);
            }
            // Keeps the flag in step with the panel shown. SaveDataParam relies on it to choose
            // which view to read.
            this._extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// 点击默认设置，恢复参数默认值
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // The prompt text comes from the language table, with a Chinese fallback.
            string str = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult ret = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            // Only on OK are the registers reset to defaults and the visible view refreshed.
            if (ret == DialogResult.OK)
            {
                //设置芯片扩展属性默认值
                _extendProperty.SetChipRegisterDefaultValue();
                // After the defaults, scan count and multiply rate are taken from the scan board,
                // as in the ScanBdProp setter.
                _extendProperty.ScanCount = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
                _extendProperty.MutiRate = (byte)_scanBoardProperty.SubFields;

                //更新界面
                if (panel_Expert.Visible)
                {
                    // Only the visible view is refreshed. The other view is filled by UpDateModel
                    // when the mode is switched.
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI(_extendProperty);
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateNormalUI(_extendProperty);
                }
            }
            //去坏点设置不在默认值设置里面
            checkBox_SetConfig.Checked = _extendProperty.FailureEliminationEn;
            // This line and the one above run whether OK or Cancel was chosen. Assigning
            // checkBox_SetConfig.Checked raises CheckedChanged when the value changes, which
            // writes to hardware and sets this button's state. The button is then forced off here.
            crystalButton_GetRidOfTheBadPoints.Enabled = false;
            //伽马
            _scanBoardProperty.GammaValue = 28;
            // GammaValue is set to 28, and a table is generated from the scan-board settings by
            // GammaDealCore instead of from a preset file. The result replaces _gammaTable only;
            // this method does not assign it to the channel tables.
            _gammaTable = GammaCoreProcess.GammaDealCore.GenerateGammaTable(_scanBoardProperty, false, false);
            // No preset button is highlighted after restoring defaults.
            AllowSenderSingleRidge(null);
        }

        /// <summary>
        /// 普通模式切换高级模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Marks the switch as user-driven, so UpDateModel copies values between the views.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// Runs for user clicks and for code that assigns Checked, such as UpdateNormalUI and the
        /// default restore. It stores the flag, writes the second register group to two addresses
        /// with SendSynchronizeCmd (each can block for up to five seconds), then sets the remove
        /// button's state and calls the base class's hardware update. The results of both writes
        /// are not checked.
        /// </summary>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            _extendProperty.FailureEliminationEn = checkBox_SetConfig.Checked;
            // A null group sends nothing, but the button state and the base call still follow.
            byte[] groupBytes = _extendProperty.GetSecondGroupBytes();
            if (groupBytes != null)
            {
                //发送，和强制生效
                SendSynchronizeCmd(0x020000EA, groupBytes);
                SendSynchronizeCmd(0x1B000008, groupBytes);
            }
            //使能去坏点功能
            if (checkBox_SetConfig.Checked)
            {
                crystalButton_GetRidOfTheBadPoints.Enabled = true;
            }
            else
            {

                crystalButton_GetRidOfTheBadPoints.Enabled = false;
            }
            //CHIP电流浮动，需要发送亮度支配
            base.SetBadPointEnToHW(checkBox_SetConfig.Checked);
           
        }

        /// <summary>
        /// Writes the single byte 0x02 to 0x0100009E (module 0x0100, register 0x009E) and does not
        /// check the result. The button is enabled only while the bad-point check box is checked.
        /// </summary>
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            SendSynchronizeCmd(0x0100009E, new byte[] { 0x02 });
        }

        /// <summary>
        /// 电流等级
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void numericUpDown_CurrentGainGrade_ValueChanged(object sender, EventArgs e)
        {
            // The designer limits the value to 1 to 4. The first register group goes to 0x0200008D
            // and the special one-group bytes to 0x1B000000, both synchronously and with results
            // ignored. Each write is skipped when its bytes are null.
            _extendProperty.CurrentGainGrade = (byte)numericUpDown_CurrentGainGrade.Value;
            byte[] groupBytes = _extendProperty.GetFirstGroupBytes();
            if (groupBytes != null)
            {
                SendSynchronizeCmd(0x0200008D, groupBytes);
            }
            byte[] groupBytes1 = _extendProperty.GetSpecialOneGroupBytes();
            if (groupBytes1 != null)
            {
                //CHIP电流浮动 特有属性需要发送给接收卡
                SendSynchronizeCmd(0x1B000000, groupBytes1);
            }
        }
        #region 发送数据

        /// <summary>
        /// 发送按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        private void SendExtendData()
        {
            // Pulls the active view into _extendProperty and the scan board before any bytes are
            // built.
            this.SaveDataParam();
            //发送去坏点标志位和属性
            byte[] SecondGroupBytes = _extendProperty.GetFirstGroupBytes();
            // The first group goes to 0x0200008D and the second to 0x020000EA. The second is sent
            // only if the first succeeds, and either failure shows the error message and returns
            // before the gamma table is sent.
            byte[] ThreeGroupBytes = _extendProperty.GetSecondGroupBytes();
            string strValue = "";
            //发送数据，或变表位置
            if (!SendSynchronizeCmd(0x0200008D, SecondGroupBytes))
            {
                // The message falls back to a built-in Chinese string when the language table has
                // no entry.
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strValue))
                {
                    strValue = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strValue, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            if (!SendSynchronizeCmd(0x020000EA, ThreeGroupBytes))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strValue))
                {
                    strValue = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strValue, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            // Pauses between the synchronous writes above and the queued ones below, using
            // CustomTransform.Delay(100, 5).
            CustomTransform.Delay(100,5);
            byte[] groupBytes = _extendProperty.GetSpecialGroupBytes();
            // These three writes are queued without waiting: the mode flag (1 for expert, 0 for
            // normal) to 0x02000093, the grade byte to 0x020000F0, and the special group to
            // 0x1B000000. Only the last carries the WriteRegistorData tag, so its completion shows
            // the success message. The first two report only on failure.
            if (groupBytes != null)
            {
                //CHIP电流浮动 特有属性需要发送给接收卡
                SendRegDataToHW(0x02000093, new byte[] { _extendProperty.IsAdvancedMode ? (byte)0x01 : (byte)0x00 }, "");
                SendRegDataToHW(0x020000F0, new byte[] { _extendProperty.CurrentGainGrade }, "");
                SendRegDataToHW(0x1B000000, groupBytes, "WriteRegistorData");
            }
            // The table is rebuilt from _gammaType and the current low-effect choice, so the
            // preset index decides what is sent, not _gammaTable's previous content. With index 0,
            // the scan board's red table is sent.
            _gammaTable = GetGammaTable(_gammaType);
            _scanBoardProperty.RedGammaTable = _gammaTable;

            // The request below names the temp file, so the table must be saved there first.
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
            // Writes the red table to the broadcast sender, port and scan-board addresses. Its
            // completion arrives in CompleteRequestSendExtendData under the SetRedGammaTable tag.
            PackageRequestWriteFile request = TGProtocolParser.SetRedGammaTable(SelectedPortName,
                                                                SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                "SetRedGammaTable",
                                                                false,
                    ConstValue.TEMP_GAMMA_FILE, 0, null,
                                                                CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteFile(request);
        }

        /// <summary>
        /// 发送数据给发送卡或接收卡的请求
        /// </summary>
        /// <param name="dataAddr">要往接收卡写数据的绝对地址</param>
        /// <param name="data">要往接收卡写的数据</param>
        /// <param name="strTag">要往接收卡写的数据的标志</param>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address: the high 16 bits are the module type and the low 16 the
            // register. For example, 0x02000093 gives module 0x0200 and register 0x0093.
            ushort moduleType = (ushort)(dataAddr >> 16);
            ushort regAddr = (ushort)dataAddr;
            // Unlike SendSynchronizeCmd, this does not wait. The completion goes to
            // CompleteRequestSendExtendData, which uses strTag to choose any follow-up.
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName,
                                        254,
                                        255,
                                        1,
                                        255,
                                        65535,
                                        moduleType,
                                        regAddr,
                                        0,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        strTag,
                                        false,
                                        data,
                                        data.Length,
                                        null,
                                        CompleteRequestSendExtendData);

            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 完成Request请求发送扩展信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            string strValue;
            int r = 0, g = 0, b = 0;
            // Completions can arrive off the UI thread. The handler re-enters itself through
            // Invoke, so every branch below touches controls on the UI thread while the calling
            // thread waits.
            if (base.InvokeRequired)
            {
                CompletePackageRequestEventHandler method = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                base.Invoke(method, new object[] { sender, e });
            }
            else
            {
                strValue = string.Empty;
                // Success needs AckCode 0 and PackResult ok. CommResult is not checked here,
                // unlike in SendSynchronizeCmd. A failure under any tag shows the same error
                // message.
                if (e.Request.AckCode == 0 && e.Request.PackResult == PackageResults.ok)
                {
                    // The tags form a chain. RemoveBadPointEn, when the box is checked, waits and
                    // sends a reset tagged RemovePointResetCmd. That reply stores the current
                    // gains and sends the special group as RecoverCurrentGain, whose reply shows
                    // the final message. Tags with no branch, such as the empty tag or
                    // SetRedGammaTable, show nothing on success.
                    if (e.Request.Tag == "WriteRegistorData")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strValue))
                        {
                            strValue = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strValue, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        if (checkBox_SetConfig.Checked)
                        {
                            SyveTra.GigabitSystem.Common.CustomTransform.Delay(300, 10);
                            SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out strValue))
                            {
                                strValue = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strValue, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        // After the delay, the gain control's current values are stored in the
                        // chip object, so the special group sent next carries them.
                        SyveTra.GigabitSystem.Common.CustomTransform.Delay(100, 5);
                        //电流值变化以后，保存父类中的电流,把子类中的保存到父类
                        uC_ChipCurrentGain1.GetCurrentGain(out r, out g, out b);
                        this._extendProperty.RedGain = r;
                        this._extendProperty.GreenGain = g;
                        this._extendProperty.BlueGain = b;
                        byte[] groupBytes = _extendProperty.GetSpecialGroupBytes();
                        if (groupBytes != null)
                        {
                            //CHIP电流浮动 特有属性需要发送给接收卡
                            SendRegDataToHW(0x1B000000, groupBytes, "RecoverCurrentGain");
                        }
                    }
                    else if (e.Request.Tag == "RecoverCurrentGain")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strValue))
                        {
                            strValue = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strValue, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strValue))
                    {
                        strValue = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strValue, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }


            }

        }

        /// <summary>
        /// Sends one register write and blocks the calling thread until the completion callback
        /// fires or 5000 ms pass, then returns the result. The callers in this class run on the UI
        /// thread, so each call can freeze the panel for up to five seconds. The address holds the
        /// module type in its high 16 bits and the register in its low 16. For example, 0x020000EA
        /// gives module 0x0200 and register 0x00EA. The method returns false when the request is
        /// not queued, when the wait times out, or when the callback reports failure. The event is
        /// closed after the wait; a callback that arrives after the timeout is ignored.
        /// </summary>
        private bool SendSynchronizeCmd(uint address, byte[] data)
        {
            bool isSuccess = false;

            // Created unsignalled, so WaitOne below blocks until the callback calls Set.
            AutoResetEvent autoEvent = new AutoResetEvent(false);

            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName,
                                                                        254,
                                                                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                        1,
                                                                        SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                        (ushort)(address >> 16),
                                                                        (ushort)(address),
                                                                        0,
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                        null,
                                                                        false,
                                                                        data,
                                                                        data.Length,
                                                                        null,
                                                                        (object obj, CompletePackageRequestEventArgs resultArgs) =>
                                                                        {
                                                                            isSuccess = false;
                                                                            // All three results must show success.
                                                                            if (resultArgs.Request.AckCode == 0 && resultArgs.Request.CommResult == CommResults.Success && resultArgs.Request.PackResult == PackageResults.ok)
                                                                            {
                                                                                isSuccess = true;
                                                                            }
                                                                            try
                                                                            {
                                                                                // Set can run after the waiting side has closed the
                                                                                // event on timeout. That case raises
                                                                                // ObjectDisposedException, which is caught here.
                                                                                autoEvent.Set();
                                                                            }
                                                                            catch (System.ObjectDisposedException)
                                                                            {
                                                                            }

                                                                        });
            // When the request is not queued, nothing is awaited and the event is closed at once.
            if (!ServerProxy.SendRequestWriteData(request))
            {
                autoEvent.Close();
                return false;
            }

            bool signalled = autoEvent.WaitOne(5000);
            autoEvent.Close();
            if (!signalled)
            {
                return false;
            }
            // The callback writes isSuccess before calling Set, and it is read here only after
            // WaitOne returned true.
            return isSuccess;
        }
        #endregion

        /// <summary>
        /// Runs on user clicks only. It stores the low-effect flag on the scan board and reloads
        /// the current preset from the matching file set. Only the red table is replaced; green and
        /// blue receive it when ChangeGammaValue next runs from a preset button.
        /// </summary>
        private void checkBox_GammaMode_Click(object sender, EventArgs e)
        {
            this._scanBoardProperty.IsSetLowEffectGamma = checkBox_GammaMode.Checked;
            _gammaTable = GetGammaTable(_gammaType);
            _scanBoardProperty.RedGammaTable = _gammaTable;
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called with disposing true, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The expert panel is placed at x 660 beside the normal panel, and Load
        /// moves it on top. The up-down limits set here bound the byte casts in GetNormalFromUI,
        /// for example grade 1 to 4 and coupling 0 to 511. Event handlers are attached at the end
        /// of each control's block.
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_SM16380Extend));
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.uC_ChipExtendRegSeventh = new UC_ChipExtendReg();
            this.uC_ChipExtendRegSixth = new UC_ChipExtendReg();
            this.uC_ChipExtendRegFifth = new UC_ChipExtendReg();
            this.uC_ChipExtendRegFourth = new UC_ChipExtendReg();
            this.uC_ChipExtendRegThird = new UC_ChipExtendReg();
            this.uC_ChipExtendRegSecond = new UC_ChipExtendReg();
            this.uC_ChipExtendRegFirst = new UC_ChipExtendReg();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.popButton_Gamma16380_8 = new Nova.Control.Button.PopButton();
            this.popButton_Gamma16380_7 = new Nova.Control.Button.PopButton();
            this.popButton_Gamma16380_6 = new Nova.Control.Button.PopButton();
            this.popButton_Gamma16380_3 = new Nova.Control.Button.PopButton();
            this.popButton_Gamma16380_2 = new Nova.Control.Button.PopButton();
            this.popButton_Gamma16380_5 = new Nova.Control.Button.PopButton();
            this.popButton_Gamma16380_1 = new Nova.Control.Button.PopButton();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.popButton_Gamma16380_4 = new Nova.Control.Button.PopButton();
            this.crystalButton_GetRidOfTheBadPoints = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.numericUpDown_CurrentGainGrade = new System.Windows.Forms.NumericUpDown();
            this.label_CurrentGainGrade = new System.Windows.Forms.Label();
            this.checkBox_bEnergySavingEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_gEnergySavingEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_rEnergySavingEnable = new System.Windows.Forms.CheckBox();
            this.label_EnergySavingEnable = new System.Windows.Forms.Label();
            this.comboBox_bEnergySavingMode = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_gEnergySavingMode = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_rEnergySavingMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_SavingMode = new System.Windows.Forms.Label();
            this.label_CouplingOptimizationEn = new System.Windows.Forms.Label();
            this.numericUpDown_rCouplingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gCouplingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bCouplingOptimization = new System.Windows.Forms.NumericUpDown();
            this.label_GrayScaleUniformity = new System.Windows.Forms.Label();
            this.numericUpDown_rGrayScaleUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gGrayScaleUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bGrayScaleUniformity = new System.Windows.Forms.NumericUpDown();
            this.label_EliminateOpenCrossGrade = new System.Windows.Forms.Label();
            this.numericUpDown_rCrossEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gCrossEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bCrossEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_LowGraySet = new System.Windows.Forms.Label();
            this.numericUpDown_rLowGrayCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gLowGrayCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bLowGrayCompsention = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEhancedModeEn = new System.Windows.Forms.Label();
            this.checkBox_bShadowEliminationbetter = new System.Windows.Forms.CheckBox();
            this.checkBox_rShadowEliminationbetter = new System.Windows.Forms.CheckBox();
            this.checkBox_gShadowEliminationbetter = new System.Windows.Forms.CheckBox();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.numericUpDown_rShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bFirstLineDarkCompensationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gFirstLineDarkCompensationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rFirstLineDarkCompensationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_FirstLineDarkCompensationLevel = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.numericUpDown_rShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.checkBox_GammaMode = new System.Windows.Forms.CheckBox();
            this.label_GammaMode = new System.Windows.Forms.Label();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGainGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rCouplingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gCouplingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bCouplingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rGrayScaleUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gGrayScaleUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bGrayScaleUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rCrossEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gCrossEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bCrossEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowGrayCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowGrayCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowGrayCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bFirstLineDarkCompensationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gFirstLineDarkCompensationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rFirstLineDarkCompensationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bShadowEliminationLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegSeventh);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegSixth);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegFifth);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegFourth);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegThird);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegSecond);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegFirst);
            this.panel_Expert.Location = new System.Drawing.Point(660, 3);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(641, 629);
            this.panel_Expert.TabIndex = 182;
            // 
            // uC_ChipExtendRegSeventh
            // 
            this.uC_ChipExtendRegSeventh.LimiteLength = 2;
            this.uC_ChipExtendRegSeventh.Location = new System.Drawing.Point(13, 462);
            this.uC_ChipExtendRegSeventh.Name = "uC_ChipExtendRegSeventh";
            this.uC_ChipExtendRegSeventh.RegName = "第七组寄存器";
            this.uC_ChipExtendRegSeventh.Size = new System.Drawing.Size(288, 145);
            this.uC_ChipExtendRegSeventh.TabIndex = 8;
            // 
            // uC_ChipExtendRegSixth
            // 
            this.uC_ChipExtendRegSixth.LimiteLength = 2;
            this.uC_ChipExtendRegSixth.Location = new System.Drawing.Point(319, 308);
            this.uC_ChipExtendRegSixth.Name = "uC_ChipExtendRegSixth";
            this.uC_ChipExtendRegSixth.RegName = "第六组寄存器";
            this.uC_ChipExtendRegSixth.Size = new System.Drawing.Size(288, 153);
            this.uC_ChipExtendRegSixth.TabIndex = 7;
            // 
            // uC_ChipExtendRegFifth
            // 
            this.uC_ChipExtendRegFifth.LimiteLength = 2;
            this.uC_ChipExtendRegFifth.Location = new System.Drawing.Point(13, 307);
            this.uC_ChipExtendRegFifth.Name = "uC_ChipExtendRegFifth";
            this.uC_ChipExtendRegFifth.RegName = "第五组寄存器";
            this.uC_ChipExtendRegFifth.Size = new System.Drawing.Size(288, 153);
            this.uC_ChipExtendRegFifth.TabIndex = 6;
            // 
            // uC_ChipExtendRegFourth
            // 
            this.uC_ChipExtendRegFourth.LimiteLength = 2;
            this.uC_ChipExtendRegFourth.Location = new System.Drawing.Point(322, 155);
            this.uC_ChipExtendRegFourth.Name = "uC_ChipExtendRegFourth";
            this.uC_ChipExtendRegFourth.RegName = "第四组寄存器";
            this.uC_ChipExtendRegFourth.Size = new System.Drawing.Size(288, 149);
            this.uC_ChipExtendRegFourth.TabIndex = 5;
            // 
            // uC_ChipExtendRegThird
            // 
            this.uC_ChipExtendRegThird.LimiteLength = 2;
            this.uC_ChipExtendRegThird.Location = new System.Drawing.Point(13, 152);
            this.uC_ChipExtendRegThird.Name = "uC_ChipExtendRegThird";
            this.uC_ChipExtendRegThird.RegName = "第三组寄存器";
            this.uC_ChipExtendRegThird.Size = new System.Drawing.Size(288, 152);
            this.uC_ChipExtendRegThird.TabIndex = 4;
            // 
            // uC_ChipExtendRegSecond
            // 
            this.uC_ChipExtendRegSecond.LimiteLength = 2;
            this.uC_ChipExtendRegSecond.Location = new System.Drawing.Point(325, 5);
            this.uC_ChipExtendRegSecond.Name = "uC_ChipExtendRegSecond";
            this.uC_ChipExtendRegSecond.RegName = "第二组寄存器";
            this.uC_ChipExtendRegSecond.Size = new System.Drawing.Size(287, 146);
            this.uC_ChipExtendRegSecond.TabIndex = 3;
            // 
            // uC_ChipExtendRegFirst
            // 
            this.uC_ChipExtendRegFirst.LimiteLength = 2;
            this.uC_ChipExtendRegFirst.Location = new System.Drawing.Point(15, 5);
            this.uC_ChipExtendRegFirst.Name = "uC_ChipExtendRegFirst";
            this.uC_ChipExtendRegFirst.RegName = "第一组寄存器";
            this.uC_ChipExtendRegFirst.Size = new System.Drawing.Size(288, 143);
            this.uC_ChipExtendRegFirst.TabIndex = 2;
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(22, 637);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_Advance.TabIndex = 200;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(376, 637);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 202;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(499, 638);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_Send.TabIndex = 201;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(3, 483);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(627, 149);
            this.uC_ChipCurrentGain1.TabIndex = 209;
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.checkBox_GammaMode);
            this.panel_Normal.Controls.Add(this.label_GammaMode);
            this.panel_Normal.Controls.Add(this.popButton_Gamma16380_8);
            this.panel_Normal.Controls.Add(this.popButton_Gamma16380_7);
            this.panel_Normal.Controls.Add(this.popButton_Gamma16380_6);
            this.panel_Normal.Controls.Add(this.popButton_Gamma16380_3);
            this.panel_Normal.Controls.Add(this.popButton_Gamma16380_2);
            this.panel_Normal.Controls.Add(this.popButton_Gamma16380_5);
            this.panel_Normal.Controls.Add(this.popButton_Gamma16380_1);
            this.panel_Normal.Controls.Add(this.label_GammaAdjust);
            this.panel_Normal.Controls.Add(this.popButton_Gamma16380_4);
            this.panel_Normal.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.panel_Normal.Controls.Add(this.checkBox_SetConfig);
            this.panel_Normal.Controls.Add(this.numericUpDown_CurrentGainGrade);
            this.panel_Normal.Controls.Add(this.label_CurrentGainGrade);
            this.panel_Normal.Controls.Add(this.checkBox_bEnergySavingEnable);
            this.panel_Normal.Controls.Add(this.checkBox_gEnergySavingEnable);
            this.panel_Normal.Controls.Add(this.checkBox_rEnergySavingEnable);
            this.panel_Normal.Controls.Add(this.label_EnergySavingEnable);
            this.panel_Normal.Controls.Add(this.comboBox_bEnergySavingMode);
            this.panel_Normal.Controls.Add(this.comboBox_gEnergySavingMode);
            this.panel_Normal.Controls.Add(this.comboBox_rEnergySavingMode);
            this.panel_Normal.Controls.Add(this.label_SavingMode);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationEn);
            this.panel_Normal.Controls.Add(this.numericUpDown_rCouplingOptimization);
            this.panel_Normal.Controls.Add(this.numericUpDown_gCouplingOptimization);
            this.panel_Normal.Controls.Add(this.numericUpDown_bCouplingOptimization);
            this.panel_Normal.Controls.Add(this.label_GrayScaleUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_rGrayScaleUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_gGrayScaleUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_bGrayScaleUniformity);
            this.panel_Normal.Controls.Add(this.label_EliminateOpenCrossGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_rCrossEliminationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_gCrossEliminationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_bCrossEliminationLevel);
            this.panel_Normal.Controls.Add(this.label_LowGraySet);
            this.panel_Normal.Controls.Add(this.numericUpDown_rLowGrayCompsention);
            this.panel_Normal.Controls.Add(this.numericUpDown_gLowGrayCompsention);
            this.panel_Normal.Controls.Add(this.numericUpDown_bLowGrayCompsention);
            this.panel_Normal.Controls.Add(this.label_ShadowEhancedModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_bShadowEliminationbetter);
            this.panel_Normal.Controls.Add(this.checkBox_rShadowEliminationbetter);
            this.panel_Normal.Controls.Add(this.checkBox_gShadowEliminationbetter);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_rShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_gShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_bShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_bFirstLineDarkCompensationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_gFirstLineDarkCompensationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_rFirstLineDarkCompensationLevel);
            this.panel_Normal.Controls.Add(this.label_FirstLineDarkCompensationLevel);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Normal.Controls.Add(this.numericUpDown_rShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_gShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_bShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Location = new System.Drawing.Point(3, 0);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(654, 633);
            this.panel_Normal.TabIndex = 210;
            // 
            // popButton_Gamma16380_8
            // 
            this.popButton_Gamma16380_8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Gamma16380_8.BackgroundImage")));
            this.popButton_Gamma16380_8.BorderLineWidth = 4;
            this.popButton_Gamma16380_8.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.LineBorderWithDropdownShadow;
            this.popButton_Gamma16380_8.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma16380_8.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_Gamma16380_8.FlatAppearance.BorderSize = 0;
            this.popButton_Gamma16380_8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Gamma16380_8.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma16380_8.Location = new System.Drawing.Point(478, 447);
            this.popButton_Gamma16380_8.Name = "popButton_Gamma16380_8";
            this.popButton_Gamma16380_8.Size = new System.Drawing.Size(100, 30);
            this.popButton_Gamma16380_8.TabIndex = 472;
            this.popButton_Gamma16380_8.TabStop = false;
            this.popButton_Gamma16380_8.Text = "16倍频D-4260Hz";
            this.popButton_Gamma16380_8.ToolTipText = null;
            this.popButton_Gamma16380_8.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_Gamma16380_8.UseVisualStyleBackColor = true;
            this.popButton_Gamma16380_8.Click += new System.EventHandler(this.popButton_Gamma8_Click);
            this.popButton_Gamma16380_8.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_Gamma16380_7
            // 
            this.popButton_Gamma16380_7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Gamma16380_7.BackgroundImage")));
            this.popButton_Gamma16380_7.BorderLineWidth = 4;
            this.popButton_Gamma16380_7.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.LineBorderWithDropdownShadow;
            this.popButton_Gamma16380_7.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma16380_7.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_Gamma16380_7.FlatAppearance.BorderSize = 0;
            this.popButton_Gamma16380_7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Gamma16380_7.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma16380_7.Location = new System.Drawing.Point(372, 447);
            this.popButton_Gamma16380_7.Name = "popButton_Gamma16380_7";
            this.popButton_Gamma16380_7.Size = new System.Drawing.Size(100, 30);
            this.popButton_Gamma16380_7.TabIndex = 471;
            this.popButton_Gamma16380_7.TabStop = false;
            this.popButton_Gamma16380_7.Text = "16倍频D-3840Hz";
            this.popButton_Gamma16380_7.ToolTipText = null;
            this.popButton_Gamma16380_7.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_Gamma16380_7.UseVisualStyleBackColor = true;
            this.popButton_Gamma16380_7.Click += new System.EventHandler(this.popButton_Gamma7_Click);
            this.popButton_Gamma16380_7.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_Gamma16380_6
            // 
            this.popButton_Gamma16380_6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Gamma16380_6.BackgroundImage")));
            this.popButton_Gamma16380_6.BorderLineWidth = 4;
            this.popButton_Gamma16380_6.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.LineBorderWithDropdownShadow;
            this.popButton_Gamma16380_6.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma16380_6.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_Gamma16380_6.FlatAppearance.BorderSize = 0;
            this.popButton_Gamma16380_6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Gamma16380_6.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma16380_6.Location = new System.Drawing.Point(266, 447);
            this.popButton_Gamma16380_6.Name = "popButton_Gamma16380_6";
            this.popButton_Gamma16380_6.Size = new System.Drawing.Size(100, 30);
            this.popButton_Gamma16380_6.TabIndex = 473;
            this.popButton_Gamma16380_6.TabStop = false;
            this.popButton_Gamma16380_6.Text = "16倍频D-3360Hz";
            this.popButton_Gamma16380_6.ToolTipText = null;
            this.popButton_Gamma16380_6.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_Gamma16380_6.UseVisualStyleBackColor = true;
            this.popButton_Gamma16380_6.Click += new System.EventHandler(this.popButton_Gamma6_Click);
            this.popButton_Gamma16380_6.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_Gamma16380_3
            // 
            this.popButton_Gamma16380_3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Gamma16380_3.BackgroundImage")));
            this.popButton_Gamma16380_3.BorderLineWidth = 4;
            this.popButton_Gamma16380_3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.LineBorderWithDropdownShadow;
            this.popButton_Gamma16380_3.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma16380_3.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_Gamma16380_3.FlatAppearance.BorderSize = 0;
            this.popButton_Gamma16380_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Gamma16380_3.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma16380_3.Location = new System.Drawing.Point(372, 414);
            this.popButton_Gamma16380_3.Name = "popButton_Gamma16380_3";
            this.popButton_Gamma16380_3.Size = new System.Drawing.Size(100, 30);
            this.popButton_Gamma16380_3.TabIndex = 467;
            this.popButton_Gamma16380_3.TabStop = false;
            this.popButton_Gamma16380_3.Text = "8倍频D-3840Hz";
            this.popButton_Gamma16380_3.ToolTipText = null;
            this.popButton_Gamma16380_3.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_Gamma16380_3.UseVisualStyleBackColor = true;
            this.popButton_Gamma16380_3.Click += new System.EventHandler(this.popButton_Gamma3_Click);
            this.popButton_Gamma16380_3.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_Gamma16380_2
            // 
            this.popButton_Gamma16380_2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Gamma16380_2.BackgroundImage")));
            this.popButton_Gamma16380_2.BorderLineWidth = 4;
            this.popButton_Gamma16380_2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.LineBorderWithDropdownShadow;
            this.popButton_Gamma16380_2.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma16380_2.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_Gamma16380_2.FlatAppearance.BorderSize = 0;
            this.popButton_Gamma16380_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Gamma16380_2.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma16380_2.Location = new System.Drawing.Point(266, 414);
            this.popButton_Gamma16380_2.Name = "popButton_Gamma16380_2";
            this.popButton_Gamma16380_2.Size = new System.Drawing.Size(100, 30);
            this.popButton_Gamma16380_2.TabIndex = 465;
            this.popButton_Gamma16380_2.TabStop = false;
            this.popButton_Gamma16380_2.Text = "4倍频D-3840Hz";
            this.popButton_Gamma16380_2.ToolTipText = null;
            this.popButton_Gamma16380_2.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_Gamma16380_2.UseVisualStyleBackColor = true;
            this.popButton_Gamma16380_2.Click += new System.EventHandler(this.popButton_Gamma2_Click);
            this.popButton_Gamma16380_2.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_Gamma16380_5
            // 
            this.popButton_Gamma16380_5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Gamma16380_5.BackgroundImage")));
            this.popButton_Gamma16380_5.BorderLineWidth = 4;
            this.popButton_Gamma16380_5.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.LineBorderWithDropdownShadow;
            this.popButton_Gamma16380_5.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma16380_5.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_Gamma16380_5.FlatAppearance.BorderSize = 0;
            this.popButton_Gamma16380_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Gamma16380_5.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma16380_5.Location = new System.Drawing.Point(160, 447);
            this.popButton_Gamma16380_5.Name = "popButton_Gamma16380_5";
            this.popButton_Gamma16380_5.Size = new System.Drawing.Size(100, 30);
            this.popButton_Gamma16380_5.TabIndex = 469;
            this.popButton_Gamma16380_5.TabStop = false;
            this.popButton_Gamma16380_5.Text = "16倍频D-2880Hz";
            this.popButton_Gamma16380_5.ToolTipText = null;
            this.popButton_Gamma16380_5.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_Gamma16380_5.UseVisualStyleBackColor = true;
            this.popButton_Gamma16380_5.Click += new System.EventHandler(this.popButton_Gamma5_Click);
            this.popButton_Gamma16380_5.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_Gamma16380_1
            // 
            this.popButton_Gamma16380_1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Gamma16380_1.BackgroundImage")));
            this.popButton_Gamma16380_1.BorderLineWidth = 4;
            this.popButton_Gamma16380_1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.LineBorderWithDropdownShadow;
            this.popButton_Gamma16380_1.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma16380_1.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_Gamma16380_1.FlatAppearance.BorderSize = 0;
            this.popButton_Gamma16380_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Gamma16380_1.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma16380_1.Location = new System.Drawing.Point(160, 414);
            this.popButton_Gamma16380_1.Name = "popButton_Gamma16380_1";
            this.popButton_Gamma16380_1.Size = new System.Drawing.Size(100, 30);
            this.popButton_Gamma16380_1.TabIndex = 470;
            this.popButton_Gamma16380_1.TabStop = false;
            this.popButton_Gamma16380_1.Text = "16倍频C-3840Hz";
            this.popButton_Gamma16380_1.ToolTipText = null;
            this.popButton_Gamma16380_1.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_Gamma16380_1.UseVisualStyleBackColor = true;
            this.popButton_Gamma16380_1.Click += new System.EventHandler(this.popButton_Gamma1_Click);
            this.popButton_Gamma16380_1.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(29, 418);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(97, 23);
            this.label_GammaAdjust.TabIndex = 466;
            this.label_GammaAdjust.Text = "伽马曲线修正：";
            this.label_GammaAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // popButton_Gamma16380_4
            // 
            this.popButton_Gamma16380_4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Gamma16380_4.BackgroundImage")));
            this.popButton_Gamma16380_4.BorderLineWidth = 4;
            this.popButton_Gamma16380_4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.LineBorderWithDropdownShadow;
            this.popButton_Gamma16380_4.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma16380_4.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_Gamma16380_4.FlatAppearance.BorderSize = 0;
            this.popButton_Gamma16380_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Gamma16380_4.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_Gamma16380_4.Location = new System.Drawing.Point(478, 414);
            this.popButton_Gamma16380_4.Name = "popButton_Gamma16380_4";
            this.popButton_Gamma16380_4.Size = new System.Drawing.Size(100, 30);
            this.popButton_Gamma16380_4.TabIndex = 468;
            this.popButton_Gamma16380_4.TabStop = false;
            this.popButton_Gamma16380_4.Text = "16倍频D-1920Hz";
            this.popButton_Gamma16380_4.ToolTipText = null;
            this.popButton_Gamma16380_4.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_Gamma16380_4.UseVisualStyleBackColor = true;
            this.popButton_Gamma16380_4.Click += new System.EventHandler(this.popButton_Gamma4_Click);
            this.popButton_Gamma16380_4.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // crystalButton_GetRidOfTheBadPoints
            // 
            this.crystalButton_GetRidOfTheBadPoints.AutoEllipsis = true;
            this.crystalButton_GetRidOfTheBadPoints.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_GetRidOfTheBadPoints.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetRidOfTheBadPoints.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetRidOfTheBadPoints.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_GetRidOfTheBadPoints.ButtonCornorRadius = 5;
            this.crystalButton_GetRidOfTheBadPoints.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetRidOfTheBadPoints.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetRidOfTheBadPoints.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_GetRidOfTheBadPoints.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_GetRidOfTheBadPoints.IsButtonFoucs = false;
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(163, 379);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 464;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.crystalButton_GetRidOfTheBadPoints_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(32, 379);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(98, 23);
            this.checkBox_SetConfig.TabIndex = 463;
            this.checkBox_SetConfig.Text = "启用去坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.checkBox_SetConfig_CheckedChanged);
            // 
            // numericUpDown_CurrentGainGrade
            // 
            this.numericUpDown_CurrentGainGrade.Location = new System.Drawing.Point(163, 345);
            this.numericUpDown_CurrentGainGrade.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_CurrentGainGrade.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CurrentGainGrade.Name = "numericUpDown_CurrentGainGrade";
            this.numericUpDown_CurrentGainGrade.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CurrentGainGrade.TabIndex = 462;
            this.numericUpDown_CurrentGainGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CurrentGainGrade.ValueChanged += new System.EventHandler(this.numericUpDown_CurrentGainGrade_ValueChanged);
            // 
            // label_CurrentGainGrade
            // 
            this.label_CurrentGainGrade.AutoEllipsis = true;
            this.label_CurrentGainGrade.Location = new System.Drawing.Point(30, 345);
            this.label_CurrentGainGrade.Name = "label_CurrentGainGrade";
            this.label_CurrentGainGrade.Size = new System.Drawing.Size(130, 20);
            this.label_CurrentGainGrade.TabIndex = 461;
            this.label_CurrentGainGrade.Text = "电流等级：";
            this.label_CurrentGainGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_bEnergySavingEnable
            // 
            this.checkBox_bEnergySavingEnable.AutoEllipsis = true;
            this.checkBox_bEnergySavingEnable.Location = new System.Drawing.Point(488, 281);
            this.checkBox_bEnergySavingEnable.Name = "checkBox_bEnergySavingEnable";
            this.checkBox_bEnergySavingEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_bEnergySavingEnable.TabIndex = 460;
            this.checkBox_bEnergySavingEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_gEnergySavingEnable
            // 
            this.checkBox_gEnergySavingEnable.AutoEllipsis = true;
            this.checkBox_gEnergySavingEnable.Location = new System.Drawing.Point(327, 281);
            this.checkBox_gEnergySavingEnable.Name = "checkBox_gEnergySavingEnable";
            this.checkBox_gEnergySavingEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_gEnergySavingEnable.TabIndex = 459;
            this.checkBox_gEnergySavingEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_rEnergySavingEnable
            // 
            this.checkBox_rEnergySavingEnable.AutoEllipsis = true;
            this.checkBox_rEnergySavingEnable.Location = new System.Drawing.Point(163, 281);
            this.checkBox_rEnergySavingEnable.Name = "checkBox_rEnergySavingEnable";
            this.checkBox_rEnergySavingEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_rEnergySavingEnable.TabIndex = 458;
            this.checkBox_rEnergySavingEnable.UseVisualStyleBackColor = true;
            // 
            // label_EnergySavingEnable
            // 
            this.label_EnergySavingEnable.AutoEllipsis = true;
            this.label_EnergySavingEnable.Location = new System.Drawing.Point(30, 281);
            this.label_EnergySavingEnable.Name = "label_EnergySavingEnable";
            this.label_EnergySavingEnable.Size = new System.Drawing.Size(100, 23);
            this.label_EnergySavingEnable.TabIndex = 457;
            this.label_EnergySavingEnable.Text = "节能开关：";
            this.label_EnergySavingEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_bEnergySavingMode
            // 
            this.comboBox_bEnergySavingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_bEnergySavingMode.FormattingEnabled = true;
            this.comboBox_bEnergySavingMode.Location = new System.Drawing.Point(487, 316);
            this.comboBox_bEnergySavingMode.Name = "comboBox_bEnergySavingMode";
            this.comboBox_bEnergySavingMode.Size = new System.Drawing.Size(75, 20);
            this.comboBox_bEnergySavingMode.TabIndex = 456;
            // 
            // comboBox_gEnergySavingMode
            // 
            this.comboBox_gEnergySavingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gEnergySavingMode.FormattingEnabled = true;
            this.comboBox_gEnergySavingMode.Location = new System.Drawing.Point(326, 316);
            this.comboBox_gEnergySavingMode.Name = "comboBox_gEnergySavingMode";
            this.comboBox_gEnergySavingMode.Size = new System.Drawing.Size(75, 20);
            this.comboBox_gEnergySavingMode.TabIndex = 455;
            // 
            // comboBox_rEnergySavingMode
            // 
            this.comboBox_rEnergySavingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_rEnergySavingMode.FormattingEnabled = true;
            this.comboBox_rEnergySavingMode.Location = new System.Drawing.Point(162, 316);
            this.comboBox_rEnergySavingMode.Name = "comboBox_rEnergySavingMode";
            this.comboBox_rEnergySavingMode.Size = new System.Drawing.Size(75, 20);
            this.comboBox_rEnergySavingMode.TabIndex = 454;
            // 
            // label_SavingMode
            // 
            this.label_SavingMode.AutoEllipsis = true;
            this.label_SavingMode.Location = new System.Drawing.Point(29, 316);
            this.label_SavingMode.Name = "label_SavingMode";
            this.label_SavingMode.Size = new System.Drawing.Size(130, 20);
            this.label_SavingMode.TabIndex = 453;
            this.label_SavingMode.Text = "节能模式：";
            this.label_SavingMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CouplingOptimizationEn
            // 
            this.label_CouplingOptimizationEn.AutoEllipsis = true;
            this.label_CouplingOptimizationEn.Location = new System.Drawing.Point(29, 253);
            this.label_CouplingOptimizationEn.Name = "label_CouplingOptimizationEn";
            this.label_CouplingOptimizationEn.Size = new System.Drawing.Size(130, 23);
            this.label_CouplingOptimizationEn.TabIndex = 449;
            this.label_CouplingOptimizationEn.Text = "耦合优化：";
            this.label_CouplingOptimizationEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_rCouplingOptimization
            // 
            this.numericUpDown_rCouplingOptimization.Location = new System.Drawing.Point(162, 254);
            this.numericUpDown_rCouplingOptimization.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_rCouplingOptimization.Name = "numericUpDown_rCouplingOptimization";
            this.numericUpDown_rCouplingOptimization.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rCouplingOptimization.TabIndex = 450;
            this.numericUpDown_rCouplingOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gCouplingOptimization
            // 
            this.numericUpDown_gCouplingOptimization.Location = new System.Drawing.Point(326, 254);
            this.numericUpDown_gCouplingOptimization.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_gCouplingOptimization.Name = "numericUpDown_gCouplingOptimization";
            this.numericUpDown_gCouplingOptimization.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gCouplingOptimization.TabIndex = 451;
            this.numericUpDown_gCouplingOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bCouplingOptimization
            // 
            this.numericUpDown_bCouplingOptimization.Location = new System.Drawing.Point(487, 254);
            this.numericUpDown_bCouplingOptimization.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_bCouplingOptimization.Name = "numericUpDown_bCouplingOptimization";
            this.numericUpDown_bCouplingOptimization.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_bCouplingOptimization.TabIndex = 452;
            this.numericUpDown_bCouplingOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_GrayScaleUniformity
            // 
            this.label_GrayScaleUniformity.AutoEllipsis = true;
            this.label_GrayScaleUniformity.Location = new System.Drawing.Point(30, 219);
            this.label_GrayScaleUniformity.Name = "label_GrayScaleUniformity";
            this.label_GrayScaleUniformity.Size = new System.Drawing.Size(130, 23);
            this.label_GrayScaleUniformity.TabIndex = 445;
            this.label_GrayScaleUniformity.Text = "灰度均匀性等级：";
            this.label_GrayScaleUniformity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_rGrayScaleUniformity
            // 
            this.numericUpDown_rGrayScaleUniformity.Location = new System.Drawing.Point(163, 220);
            this.numericUpDown_rGrayScaleUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_rGrayScaleUniformity.Name = "numericUpDown_rGrayScaleUniformity";
            this.numericUpDown_rGrayScaleUniformity.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rGrayScaleUniformity.TabIndex = 446;
            this.numericUpDown_rGrayScaleUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gGrayScaleUniformity
            // 
            this.numericUpDown_gGrayScaleUniformity.Location = new System.Drawing.Point(327, 220);
            this.numericUpDown_gGrayScaleUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_gGrayScaleUniformity.Name = "numericUpDown_gGrayScaleUniformity";
            this.numericUpDown_gGrayScaleUniformity.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gGrayScaleUniformity.TabIndex = 447;
            this.numericUpDown_gGrayScaleUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bGrayScaleUniformity
            // 
            this.numericUpDown_bGrayScaleUniformity.Location = new System.Drawing.Point(488, 220);
            this.numericUpDown_bGrayScaleUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_bGrayScaleUniformity.Name = "numericUpDown_bGrayScaleUniformity";
            this.numericUpDown_bGrayScaleUniformity.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_bGrayScaleUniformity.TabIndex = 448;
            this.numericUpDown_bGrayScaleUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_EliminateOpenCrossGrade
            // 
            this.label_EliminateOpenCrossGrade.AutoEllipsis = true;
            this.label_EliminateOpenCrossGrade.Location = new System.Drawing.Point(30, 188);
            this.label_EliminateOpenCrossGrade.Name = "label_EliminateOpenCrossGrade";
            this.label_EliminateOpenCrossGrade.Size = new System.Drawing.Size(130, 23);
            this.label_EliminateOpenCrossGrade.TabIndex = 441;
            this.label_EliminateOpenCrossGrade.Text = "消开路十字架等级：";
            this.label_EliminateOpenCrossGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_rCrossEliminationLevel
            // 
            this.numericUpDown_rCrossEliminationLevel.Location = new System.Drawing.Point(163, 189);
            this.numericUpDown_rCrossEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_rCrossEliminationLevel.Name = "numericUpDown_rCrossEliminationLevel";
            this.numericUpDown_rCrossEliminationLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rCrossEliminationLevel.TabIndex = 442;
            this.numericUpDown_rCrossEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gCrossEliminationLevel
            // 
            this.numericUpDown_gCrossEliminationLevel.Location = new System.Drawing.Point(327, 189);
            this.numericUpDown_gCrossEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_gCrossEliminationLevel.Name = "numericUpDown_gCrossEliminationLevel";
            this.numericUpDown_gCrossEliminationLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gCrossEliminationLevel.TabIndex = 443;
            this.numericUpDown_gCrossEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bCrossEliminationLevel
            // 
            this.numericUpDown_bCrossEliminationLevel.Location = new System.Drawing.Point(488, 189);
            this.numericUpDown_bCrossEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_bCrossEliminationLevel.Name = "numericUpDown_bCrossEliminationLevel";
            this.numericUpDown_bCrossEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_bCrossEliminationLevel.TabIndex = 444;
            this.numericUpDown_bCrossEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowGraySet
            // 
            this.label_LowGraySet.AutoEllipsis = true;
            this.label_LowGraySet.Location = new System.Drawing.Point(32, 153);
            this.label_LowGraySet.Name = "label_LowGraySet";
            this.label_LowGraySet.Size = new System.Drawing.Size(130, 23);
            this.label_LowGraySet.TabIndex = 437;
            this.label_LowGraySet.Text = "低灰补偿：";
            this.label_LowGraySet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_rLowGrayCompsention
            // 
            this.numericUpDown_rLowGrayCompsention.Location = new System.Drawing.Point(165, 156);
            this.numericUpDown_rLowGrayCompsention.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_rLowGrayCompsention.Name = "numericUpDown_rLowGrayCompsention";
            this.numericUpDown_rLowGrayCompsention.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rLowGrayCompsention.TabIndex = 438;
            this.numericUpDown_rLowGrayCompsention.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gLowGrayCompsention
            // 
            this.numericUpDown_gLowGrayCompsention.Location = new System.Drawing.Point(329, 157);
            this.numericUpDown_gLowGrayCompsention.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_gLowGrayCompsention.Name = "numericUpDown_gLowGrayCompsention";
            this.numericUpDown_gLowGrayCompsention.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gLowGrayCompsention.TabIndex = 439;
            this.numericUpDown_gLowGrayCompsention.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bLowGrayCompsention
            // 
            this.numericUpDown_bLowGrayCompsention.Location = new System.Drawing.Point(490, 157);
            this.numericUpDown_bLowGrayCompsention.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_bLowGrayCompsention.Name = "numericUpDown_bLowGrayCompsention";
            this.numericUpDown_bLowGrayCompsention.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_bLowGrayCompsention.TabIndex = 440;
            this.numericUpDown_bLowGrayCompsention.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ShadowEhancedModeEn
            // 
            this.label_ShadowEhancedModeEn.AutoEllipsis = true;
            this.label_ShadowEhancedModeEn.Location = new System.Drawing.Point(32, 99);
            this.label_ShadowEhancedModeEn.Name = "label_ShadowEhancedModeEn";
            this.label_ShadowEhancedModeEn.Size = new System.Drawing.Size(100, 23);
            this.label_ShadowEhancedModeEn.TabIndex = 436;
            this.label_ShadowEhancedModeEn.Text = "消影增强：";
            this.label_ShadowEhancedModeEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_bShadowEliminationbetter
            // 
            this.checkBox_bShadowEliminationbetter.AutoEllipsis = true;
            this.checkBox_bShadowEliminationbetter.Location = new System.Drawing.Point(490, 100);
            this.checkBox_bShadowEliminationbetter.Name = "checkBox_bShadowEliminationbetter";
            this.checkBox_bShadowEliminationbetter.Size = new System.Drawing.Size(66, 23);
            this.checkBox_bShadowEliminationbetter.TabIndex = 435;
            this.checkBox_bShadowEliminationbetter.UseVisualStyleBackColor = true;
            // 
            // checkBox_rShadowEliminationbetter
            // 
            this.checkBox_rShadowEliminationbetter.AutoEllipsis = true;
            this.checkBox_rShadowEliminationbetter.Location = new System.Drawing.Point(165, 100);
            this.checkBox_rShadowEliminationbetter.Name = "checkBox_rShadowEliminationbetter";
            this.checkBox_rShadowEliminationbetter.Size = new System.Drawing.Size(62, 23);
            this.checkBox_rShadowEliminationbetter.TabIndex = 433;
            this.checkBox_rShadowEliminationbetter.UseVisualStyleBackColor = true;
            // 
            // checkBox_gShadowEliminationbetter
            // 
            this.checkBox_gShadowEliminationbetter.AutoEllipsis = true;
            this.checkBox_gShadowEliminationbetter.Location = new System.Drawing.Point(329, 100);
            this.checkBox_gShadowEliminationbetter.Name = "checkBox_gShadowEliminationbetter";
            this.checkBox_gShadowEliminationbetter.Size = new System.Drawing.Size(62, 23);
            this.checkBox_gShadowEliminationbetter.TabIndex = 434;
            this.checkBox_gShadowEliminationbetter.UseVisualStyleBackColor = true;
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(32, 70);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(130, 23);
            this.label_ShadowEliminationTime.TabIndex = 429;
            this.label_ShadowEliminationTime.Text = "消影时间：";
            this.label_ShadowEliminationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_rShadowEliminationTime
            // 
            this.numericUpDown_rShadowEliminationTime.Location = new System.Drawing.Point(165, 70);
            this.numericUpDown_rShadowEliminationTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_rShadowEliminationTime.Name = "numericUpDown_rShadowEliminationTime";
            this.numericUpDown_rShadowEliminationTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rShadowEliminationTime.TabIndex = 430;
            this.numericUpDown_rShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gShadowEliminationTime
            // 
            this.numericUpDown_gShadowEliminationTime.Location = new System.Drawing.Point(329, 70);
            this.numericUpDown_gShadowEliminationTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_gShadowEliminationTime.Name = "numericUpDown_gShadowEliminationTime";
            this.numericUpDown_gShadowEliminationTime.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gShadowEliminationTime.TabIndex = 431;
            this.numericUpDown_gShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bShadowEliminationTime
            // 
            this.numericUpDown_bShadowEliminationTime.Location = new System.Drawing.Point(490, 70);
            this.numericUpDown_bShadowEliminationTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_bShadowEliminationTime.Name = "numericUpDown_bShadowEliminationTime";
            this.numericUpDown_bShadowEliminationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_bShadowEliminationTime.TabIndex = 432;
            this.numericUpDown_bShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bFirstLineDarkCompensationLevel
            // 
            this.numericUpDown_bFirstLineDarkCompensationLevel.Location = new System.Drawing.Point(490, 126);
            this.numericUpDown_bFirstLineDarkCompensationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_bFirstLineDarkCompensationLevel.Name = "numericUpDown_bFirstLineDarkCompensationLevel";
            this.numericUpDown_bFirstLineDarkCompensationLevel.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_bFirstLineDarkCompensationLevel.TabIndex = 428;
            this.numericUpDown_bFirstLineDarkCompensationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gFirstLineDarkCompensationLevel
            // 
            this.numericUpDown_gFirstLineDarkCompensationLevel.Location = new System.Drawing.Point(329, 126);
            this.numericUpDown_gFirstLineDarkCompensationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_gFirstLineDarkCompensationLevel.Name = "numericUpDown_gFirstLineDarkCompensationLevel";
            this.numericUpDown_gFirstLineDarkCompensationLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_gFirstLineDarkCompensationLevel.TabIndex = 427;
            this.numericUpDown_gFirstLineDarkCompensationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_rFirstLineDarkCompensationLevel
            // 
            this.numericUpDown_rFirstLineDarkCompensationLevel.Location = new System.Drawing.Point(165, 126);
            this.numericUpDown_rFirstLineDarkCompensationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_rFirstLineDarkCompensationLevel.Name = "numericUpDown_rFirstLineDarkCompensationLevel";
            this.numericUpDown_rFirstLineDarkCompensationLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rFirstLineDarkCompensationLevel.TabIndex = 426;
            this.numericUpDown_rFirstLineDarkCompensationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_FirstLineDarkCompensationLevel
            // 
            this.label_FirstLineDarkCompensationLevel.AutoEllipsis = true;
            this.label_FirstLineDarkCompensationLevel.Location = new System.Drawing.Point(32, 125);
            this.label_FirstLineDarkCompensationLevel.Name = "label_FirstLineDarkCompensationLevel";
            this.label_FirstLineDarkCompensationLevel.Size = new System.Drawing.Size(130, 23);
            this.label_FirstLineDarkCompensationLevel.TabIndex = 425;
            this.label_FirstLineDarkCompensationLevel.Text = "第一扫偏暗补偿等级：";
            this.label_FirstLineDarkCompensationLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(32, 38);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(130, 23);
            this.label_ShadowEliminationLevel1.TabIndex = 421;
            this.label_ShadowEliminationLevel1.Text = "消影等级：";
            this.label_ShadowEliminationLevel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_rShadowEliminationLevel
            // 
            this.numericUpDown_rShadowEliminationLevel.Location = new System.Drawing.Point(165, 41);
            this.numericUpDown_rShadowEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_rShadowEliminationLevel.Name = "numericUpDown_rShadowEliminationLevel";
            this.numericUpDown_rShadowEliminationLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rShadowEliminationLevel.TabIndex = 422;
            this.numericUpDown_rShadowEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gShadowEliminationLevel
            // 
            this.numericUpDown_gShadowEliminationLevel.Location = new System.Drawing.Point(329, 41);
            this.numericUpDown_gShadowEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_gShadowEliminationLevel.Name = "numericUpDown_gShadowEliminationLevel";
            this.numericUpDown_gShadowEliminationLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gShadowEliminationLevel.TabIndex = 423;
            this.numericUpDown_gShadowEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bShadowEliminationLevel
            // 
            this.numericUpDown_bShadowEliminationLevel.Location = new System.Drawing.Point(490, 41);
            this.numericUpDown_bShadowEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_bShadowEliminationLevel.Name = "numericUpDown_bShadowEliminationLevel";
            this.numericUpDown_bShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_bShadowEliminationLevel.TabIndex = 424;
            this.numericUpDown_bShadowEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = System.Drawing.Color.Red;
            this.label_redChip.Location = new System.Drawing.Point(160, 8);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(87, 20);
            this.label_redChip.TabIndex = 418;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.BackColor = System.Drawing.Color.Lime;
            this.label_greenChip.Location = new System.Drawing.Point(323, 8);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(87, 20);
            this.label_greenChip.TabIndex = 419;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.BackColor = System.Drawing.Color.Blue;
            this.label_blueChip.Location = new System.Drawing.Point(482, 8);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(87, 20);
            this.label_blueChip.TabIndex = 420;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_GammaMode
            // 
            this.checkBox_GammaMode.AutoSize = true;
            this.checkBox_GammaMode.Location = new System.Drawing.Point(484, 379);
            this.checkBox_GammaMode.Name = "checkBox_GammaMode";
            this.checkBox_GammaMode.Size = new System.Drawing.Size(15, 14);
            this.checkBox_GammaMode.TabIndex = 632;
            this.checkBox_GammaMode.UseVisualStyleBackColor = true;
            this.checkBox_GammaMode.Click += new System.EventHandler(this.checkBox_GammaMode_Click);
            // 
            // label_GammaMode
            // 
            this.label_GammaMode.AutoEllipsis = true;
            this.label_GammaMode.Location = new System.Drawing.Point(323, 379);
            this.label_GammaMode.Name = "label_GammaMode";
            this.label_GammaMode.Size = new System.Drawing.Size(127, 20);
            this.label_GammaMode.TabIndex = 631;
            this.label_GammaMode.Text = "低有效Gamma模式：";
            // 
            // UC_SM16380Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Name = "UC_SM16380Extend";
            this.Size = new System.Drawing.Size(1304, 673);
            this.Load += new System.EventHandler(this.UC_SM16380Extend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGainGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rCouplingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gCouplingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bCouplingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rGrayScaleUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gGrayScaleUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bGrayScaleUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rCrossEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gCrossEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bCrossEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowGrayCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowGrayCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowGrayCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bFirstLineDarkCompensationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gFirstLineDarkCompensationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rFirstLineDarkCompensationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bShadowEliminationLevel)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Holds the seven register-group editors. It is visible only in expert mode and is
        /// overlaid on panel_Normal at load.
        /// </summary>
        private System.Windows.Forms.Panel panel_Expert;
        private UC_ChipExtendReg uC_ChipExtendRegSeventh;
        private UC_ChipExtendReg uC_ChipExtendRegSixth;
        private UC_ChipExtendReg uC_ChipExtendRegFifth;
        private UC_ChipExtendReg uC_ChipExtendRegFourth;
        private UC_ChipExtendReg uC_ChipExtendRegThird;
        private UC_ChipExtendReg uC_ChipExtendRegSecond;
        private UC_ChipExtendReg uC_ChipExtendRegFirst;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        /// <summary>
        /// Edits the red, green and blue gains. It is filled through SetCurrentGain and read
        /// through GetCurrentGain.
        /// </summary>
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.Panel panel_Normal;
        /// <summary>
        /// The eight preset buttons map to _gammaType 1 to 8 by their numeric suffix.
        /// </summary>
        private Nova.Control.Button.PopButton popButton_Gamma16380_8;
        private Nova.Control.Button.PopButton popButton_Gamma16380_7;
        private Nova.Control.Button.PopButton popButton_Gamma16380_6;
        private Nova.Control.Button.PopButton popButton_Gamma16380_3;
        private Nova.Control.Button.PopButton popButton_Gamma16380_2;
        private Nova.Control.Button.PopButton popButton_Gamma16380_5;
        private Nova.Control.Button.PopButton popButton_Gamma16380_1;
        private System.Windows.Forms.Label label_GammaAdjust;
        private Nova.Control.Button.PopButton popButton_Gamma16380_4;
        private Nova.Control.CrystalButton crystalButton_GetRidOfTheBadPoints;
        /// <summary>
        /// Drives FailureEliminationEn and the hardware writes through its CheckedChanged handler.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentGainGrade;
        private System.Windows.Forms.Label label_CurrentGainGrade;
        private System.Windows.Forms.CheckBox checkBox_bEnergySavingEnable;
        private System.Windows.Forms.CheckBox checkBox_gEnergySavingEnable;
        private System.Windows.Forms.CheckBox checkBox_rEnergySavingEnable;
        private System.Windows.Forms.Label label_EnergySavingEnable;
        private Nova.Control.ComboBoxWithTooltip comboBox_bEnergySavingMode;
        private Nova.Control.ComboBoxWithTooltip comboBox_gEnergySavingMode;
        private Nova.Control.ComboBoxWithTooltip comboBox_rEnergySavingMode;
        private System.Windows.Forms.Label label_SavingMode;
        private System.Windows.Forms.Label label_CouplingOptimizationEn;
        private System.Windows.Forms.NumericUpDown numericUpDown_rCouplingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_gCouplingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_bCouplingOptimization;
        private System.Windows.Forms.Label label_GrayScaleUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_rGrayScaleUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_gGrayScaleUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_bGrayScaleUniformity;
        private System.Windows.Forms.Label label_EliminateOpenCrossGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_rCrossEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_gCrossEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_bCrossEliminationLevel;
        private System.Windows.Forms.Label label_LowGraySet;
        private System.Windows.Forms.NumericUpDown numericUpDown_rLowGrayCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_gLowGrayCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_bLowGrayCompsention;
        private System.Windows.Forms.Label label_ShadowEhancedModeEn;
        private System.Windows.Forms.CheckBox checkBox_bShadowEliminationbetter;
        private System.Windows.Forms.CheckBox checkBox_rShadowEliminationbetter;
        private System.Windows.Forms.CheckBox checkBox_gShadowEliminationbetter;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_rShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_gShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_bShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_bFirstLineDarkCompensationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_gFirstLineDarkCompensationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_rFirstLineDarkCompensationLevel;
        private System.Windows.Forms.Label label_FirstLineDarkCompensationLevel;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_rShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_gShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_bShadowEliminationLevel;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        /// <summary>
        /// Low-effect gamma choice. It decides between the normal and _Low file names.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_GammaMode;
        private System.Windows.Forms.Label label_GammaMode;

        #endregion
    }
}
