/*
 * Edits and sends the per-colour extended register settings of one chip type, kept in a working
 * copy, _extendProperty. That copy is shown either in the normal panel (mode numbers, check boxes
 * and current gains for red, green and blue) or as raw bytes in the expert panel's register
 * editor. On load, both views are filled from the copy and the one chosen by IsAdvancedMode is
 * shown; toggling the mode button first pulls the values out of the view being left, so the other
 * view shows them. SaveDataParam reads the active view back into the copy and writes it into the
 * scan-board property. The send button saves and then broadcasts the first register group as an
 * asynchronous command.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Lct.Framework.Global;
using Nova.Lct.Framework.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LD1074Extend : NewChip.UC_ChipExtendBase
    {
        /// <summary>
        /// Fixed at 0; nothing in this control changes it.
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Working copy edited by both panels; the ScanBdProp setter replaces it with a clone of
        /// the incoming chip property, and it is written back through CopyTo in the getter and in
        /// SaveDataParam.
        /// </summary>
        private ChipDataClass.ChipLD1074RGBVExtendProperty _extendProperty = new ChipDataClass.ChipLD1074RGBVExtendProperty();

        /// <summary>
        /// Scan-board property handed in through the setter; its ChipPropey is the target every
        /// time the working copy is copied out.
        /// </summary>
        Common.ScanBoardProperty _scanBoardProperty = new Common.ScanBoardProperty();
        public override ScanBoardProperty ScanBdProp
        {
            // Every read pushes the current working copy into the stored property first, so
            // callers see the latest edits without calling SaveDataParam.
            get
            {
                //基类属性的内容转移至衍生类中
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipDataClass.ChipLD1074RGBVExtendProperty);
                return _scanBoardProperty;
            }

            set
            {
                // Only a chip property of this extended type replaces the working copy; any other
                // type keeps the previous _extendProperty, while the scan-board property itself is
                // still swapped.
                if (value.ChipPropey is ChipDataClass.ChipLD1074RGBVExtendProperty)
                {
                    ChipDataClass.ChipLD1074RGBVExtendProperty temp = value.ChipPropey as ChipDataClass.ChipLD1074RGBVExtendProperty;
                    _extendProperty = temp.Clone() as ChipDataClass.ChipLD1074RGBVExtendProperty;
                }
                
                _scanBoardProperty = value;
            }
        }

        /// <summary>
        /// Set only by the mode button, so UpDateModel moves values between the views on a user
        /// toggle but not on the call made during Load.
        /// </summary>
        bool _isClick = false;
        /// <summary>
        /// True while UpDateModel sets the button text, so the TextChanged handler leaves that text
        /// alone.
        /// </summary>
        bool _isInitUI = false;

        public UC_LD1074Extend()
        {
            InitializeComponent();
            // Sets the chip type this control edits as soon as the designer controls exist.
            ChipType = new ChipType(282);
        }
        /// <summary>
        /// Order matters: translation first so the editor title and button text are localised; then
        /// the gain step table is set before any gains are shown; both views are filled; and
        /// UpDateModel runs with _isClick false, so it only picks the visible panel.
        /// </summary>
        private void UC_LD1074Extend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            Translate();
            InitCurrentGain(_extendProperty);
            UpdateNormalUI();
            UpdateAdvancedUI();
            UpDateModel(_extendProperty.IsAdvancedMode);
            // Stacks the expert panel on top of the normal one. The width of 654 then cuts off the
            // right half of the designer layout, where the expert panel was placed at x 660.
            panel_Expert.Location = panel_Normal.Location;
            Size = new Size(654, Size.Height);
        }

        /// <summary>
        /// Reads from whichever view the current mode shows, so edits in the hidden view are not
        /// saved.
        /// </summary>
        public override void SaveDataParam()
        {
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

            ResetScanBdPropData();

            // Makes the stored scan-board property hold the working copy; the ScanBdProp getter on
            // the next line runs its own CopyTo as well.
            _scanBoardProperty.ChipPropey = _extendProperty;
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipDataClass.ChipLD1074RGBVExtendProperty);
        }
        private void ResetScanBdPropData()
        {
        }

        #region UI更新
        /// <summary>
        /// 语言属性
        /// </summary>
        private void Translate()
        {
            // Replaces the designer's fixed register-group title with the first entry of
            // StrRegList.
            uC_ChipExtendReg_1.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendReg_1.RegName = StrRegList[0];
        }

        /// <summary>
        /// 更新高级模式界面显示
        /// </summary>
        private void UpdateAdvancedUI()
        {
            // If any colour property is null, the register editor keeps whatever it showed before.
            if (_extendProperty == null ||
                _extendProperty.RedProperty == null ||
               _extendProperty.GreenProperty == null ||
               _extendProperty.BlueProperty == null)
            {
                return;
            }
            // The editor shows the first register group exactly as the working copy serialises it.
            byte[] reg = _extendProperty.GetFirstGroupBytes();
            uC_ChipExtendReg_1.UpdataRegValue(reg);
        }

        /// <summary>
        /// 从UI界面中获取高级模式的参数
        /// </summary>
        private void GetAdvancedFromUI()
        {
            if (_extendProperty == null ||
                _extendProperty.RedProperty == null ||
               _extendProperty.GreenProperty == null ||
               _extendProperty.BlueProperty == null)
            {
                return;
            }
            // Parses the editor bytes back into the working copy; the same null guard makes this a
            // no-op when any colour property is missing.
            byte[] f1reg = uC_ChipExtendReg_1.GetRegValue();
            // The buffer is 8 bytes, so an editor array shorter than that leaves the remaining
            // bytes at zero.
            byte[] f1RegTem = new byte[8];
            Array.Copy(f1reg, f1RegTem, f1reg.Length);
            // Byte 6 is forced to 0x01 only while the expert panel is visible. When UpDateModel
            // leaves advanced mode it hides the panel before calling here, so byte 6 is then taken
            // from the editor unchanged.
            if (panel_Expert.Visible)
            {
                f1RegTem[6] = 0x01;
            }
            _extendProperty.FromFirstGroupBytes(f1RegTem);
        }
        /// <summary>
        /// 更新普通模式界面显示
        /// </summary>
        private void UpdateNormalUI()
        {
            if (_extendProperty == null ||
                _extendProperty.RedProperty == null || 
               _extendProperty.GreenProperty == null || 
               _extendProperty.BlueProperty == null)
            {
                return;
            }
            // The designer limits every mode and speed control to the range 0 to 1, with 1 as the
            // starting value.
            SetNumericUpDownControlValue(numericUpDown_AlgorithmModeR, _extendProperty.RedProperty.AlgorithmMode);
            SetNumericUpDownControlValue(numericUpDown_AlgorithmModeG, _extendProperty.GreenProperty.AlgorithmMode);
            SetNumericUpDownControlValue(numericUpDown_AlgorithmModeB, _extendProperty.BlueProperty.AlgorithmMode);
            SetNumericUpDownControlValue(numericUpDown_DataSysModeR, _extendProperty.RedProperty.DataSysMode);
            SetNumericUpDownControlValue(numericUpDown_DataSysModeG, _extendProperty.GreenProperty.DataSysMode);
            SetNumericUpDownControlValue(numericUpDown_DataSysModeB, _extendProperty.BlueProperty.DataSysMode);
            SetNumericUpDownControlValue(numericUpDown_NumCountModeR, _extendProperty.RedProperty.NumCountMode);
            SetNumericUpDownControlValue(numericUpDown_NumCountModeG, _extendProperty.GreenProperty.NumCountMode);
            SetNumericUpDownControlValue(numericUpDown_NumCountModeB, _extendProperty.BlueProperty.NumCountMode);
            checkBox_TemperatureProtectModeR.Checked = (_extendProperty.RedProperty.TemperatureProtectMode);
            checkBox_TemperatureProtectModeG.Checked = (_extendProperty.GreenProperty.TemperatureProtectMode);
            checkBox_TemperatureProtectModeB.Checked = (_extendProperty.BlueProperty.TemperatureProtectMode);
            checkBox_ErrorCheckR.Checked = (_extendProperty.RedProperty.ErrorCheck);
            checkBox_ErrorCheckG.Checked = (_extendProperty.GreenProperty.ErrorCheck);
            checkBox_ErrorCheckB.Checked = (_extendProperty.BlueProperty.ErrorCheck);
            SetNumericUpDownControlValue(numericUpDown_ChooseChannelSpeedR, _extendProperty.RedProperty.ChooseChannelSpeed);
            SetNumericUpDownControlValue(numericUpDown_ChooseChannelSpeedG, _extendProperty.GreenProperty.ChooseChannelSpeed);
            SetNumericUpDownControlValue(numericUpDown_ChooseChannelSpeedB, _extendProperty.BlueProperty.ChooseChannelSpeed);
            // Gains are shown as steps, not raw values; see SetCurrentGain1.
            SetCurrentGain1();
        }

        /// <summary>
        /// 从UI界面中获取普通模式的参数
        /// </summary>
        private void GetNormalFromUI()
        {
            int currentR, currentG, currentB;
            if (_extendProperty == null ||
                _extendProperty.RedProperty == null ||
               _extendProperty.GreenProperty == null ||
               _extendProperty.BlueProperty == null)
            {
                return;
            }
            // Casting the decimal values to byte gives 0 or 1, given the designer limits.
            _extendProperty.RedProperty.AlgorithmMode = (byte)numericUpDown_AlgorithmModeR.Value;
            _extendProperty.GreenProperty.AlgorithmMode = (byte)numericUpDown_AlgorithmModeG.Value;
            _extendProperty.BlueProperty.AlgorithmMode = (byte)numericUpDown_AlgorithmModeB.Value;
            _extendProperty.RedProperty.DataSysMode = (byte)numericUpDown_DataSysModeR.Value;
            _extendProperty.GreenProperty.DataSysMode = (byte)numericUpDown_DataSysModeG.Value;
            _extendProperty.BlueProperty.DataSysMode = (byte)numericUpDown_DataSysModeB.Value;
            _extendProperty.RedProperty.NumCountMode = (byte)numericUpDown_NumCountModeR.Value;
            _extendProperty.GreenProperty.NumCountMode = (byte)numericUpDown_NumCountModeG.Value;
            _extendProperty.BlueProperty.NumCountMode = (byte)numericUpDown_NumCountModeB.Value;
            _extendProperty.RedProperty.TemperatureProtectMode = (checkBox_TemperatureProtectModeR.Checked);
            _extendProperty.GreenProperty.TemperatureProtectMode = (checkBox_TemperatureProtectModeG.Checked);
            _extendProperty.BlueProperty.TemperatureProtectMode = (checkBox_TemperatureProtectModeB.Checked);
            _extendProperty.RedProperty.ErrorCheck = (checkBox_ErrorCheckR.Checked);
            _extendProperty.GreenProperty.ErrorCheck = (checkBox_ErrorCheckG.Checked);
            _extendProperty.BlueProperty.ErrorCheck = (checkBox_ErrorCheckB.Checked);
            _extendProperty.RedProperty.ChooseChannelSpeed = (byte)numericUpDown_ChooseChannelSpeedR.Value;
            _extendProperty.GreenProperty.ChooseChannelSpeed = (byte)numericUpDown_ChooseChannelSpeedG.Value;
            _extendProperty.BlueProperty.ChooseChannelSpeed = (byte)numericUpDown_ChooseChannelSpeedB.Value;
            // The gain control returns plain integers, which are stored directly as the colour
            // gains.
            uC_ChipCurrentGain1.GetCurrentGain(out currentR, out currentG, out currentB);
            _extendProperty.RedGain = currentR;
            _extendProperty.GreenGain = currentG;
            _extendProperty.BlueGain = currentB;
        }

        //将芯片实际的增益换算成步长，然后显示出来
        void SetCurrentGain1()
        {
            // For each colour, GetStepCurrentGain yields a step and a float current; only the
            // three steps reach the gain control, and the currents are dropped.
            int outStepR;
            float currentR;
            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain, out outStepR, out currentR);
            int outStepG;
            float currentG;
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain, out outStepG, out currentG);
            int outStepB;
            float currentB;
            _extendProperty.GetStepCurrentGain(_extendProperty.BlueGain, out outStepB, out currentB);

            uC_ChipCurrentGain1.SetCurrentGain(outStepR, outStepG, outStepB);
        }

        /// <summary>
        /// 根据芯片库的返回的值更新界面显示 
        /// </summary>
        void InitCurrentGain(ChipDataClass.ChipLD1074RGBVExtendProperty extendProperty)
        {
            // Load passes the field itself, so this check and the field read below refer to the
            // same object.
            if (extendProperty == null)
            {
                return;
            }
            // The step table must be set before SetCurrentGain1 so that the steps it passes can be
            // shown against it.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;

            SetCurrentGain1();
        }
        #endregion

        #region 控制箱操作
        //高级按钮按下
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Flips the mode and marks the change as user-driven so UpDateModel carries the values
            // across.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);
        }

        void UpDateModel(bool enable)
        {
            // With no scan-board property or working copy, the panels and button text stay as they
            // are.
            if ((_scanBoardProperty == null)||
                (_extendProperty == null))
            {
                return;
            }

            // Guards the button text change below from the TextChanged handler.
            _isInitUI = true;
            string str = "";
            if (enable)
            {
                //进入高级模式
                panel_Expert.Visible = true;

                // The localised label falls back to the built-in Chinese text when the language
                // table has no entry.
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                {
                    str = "普通模式";
                }
                crystalButton_Advance.Text = str;

                //点击高级按钮显示高级模式
                if (_isClick)
                {
                    // Entering advanced mode: normal-view values go into the working copy first,
                    // then the register editor is rebuilt from it, so the bytes reflect the normal
                    // edits.
                    GetNormalFromUI();
                    UpdateAdvancedUI();
                    _isClick = false;
                }
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out str))
                {
                    str = "高级模式";
                }
                crystalButton_Advance.Text = str;
                if (_isClick)
                {
                    // Leaving advanced mode: the edited bytes are parsed into the working copy
                    // before UpdateNormalUI redraws the normal view from it.
                    GetAdvancedFromUI();
                    _isClick = false;
                }
                UpdateNormalUI();
            }
            // Keeps the stored flag in line with the panel shown, which SaveDataParam relies on.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }


        /// <summary>
        /// When the button text changes outside UpDateModel, it is re-derived from the expert
        /// panel's visibility; the advanced label here is looked up under the SeniorSMode key.
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitUI)
            {
                string strContent = "高级模式";
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strContent))
                    {
                        strContent = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strContent))
                    {
                        strContent = "高级模式";
                    }
                }

                crystalButton_Advance.Text = strContent;
            }

        }

        //恢复默认设置
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            //提示
            string strContent = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?"); ;
            // Only an OK answer resets anything; Cancel leaves the working copy and views
            // untouched.
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, strContent, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Warning);
            if (result == DialogResult.OK)
            {
                //重置子卡属性
                _extendProperty.SetChipRegisterDefaultValue();

                ResetScanBdPropData();

                _scanBoardProperty.ChipPropey = _extendProperty;
                _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipDataClass.ChipLD1074RGBVExtendProperty);

                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                   
                    UpdateAdvancedUI();
                }
                else
                {
                    _extendProperty.IsAdvancedMode=false;
                    UpdateNormalUI();
                }
                
            }
        }

        //发送按钮按下
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }


        //发送第一组寄存器
        void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }
            // Saving first means the bytes sent come from the active view, not from the last saved
            // state.
            SaveDataParam();
            // Sends the serialised first register group to the given address, tagged so the result
            // message can name it.
            SendDataToHW(0x200008d, "SendFirstRegToHW", _extendProperty.GetFirstGroupBytes());
        }
        #endregion

        #region 设置初始化参数
        //发送数据
        void SendDataToHW(int Addr, string Tag, byte[] Data)
        {
            // The progress text falls back to the built-in Chinese message when no translation
            // exists.
            string dispstr = "";
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", LanguageTable, out dispstr))
            {
                dispstr = "正在发送数据，请稍后...";
            }

            // The packed array holds, in order: the work delegate list, the progress text, a
            // converter that turns a ResultData into a success flag, the arguments SendToHW
            // receives, the owner form and a false flag.
            object[] obj = Global.AsyncCommandTemplateMethod(new object[] { new List<Func<object[], ResultData>>(){
               new Func<object[], ResultData>(SendToHW)
          }, new List<string>() { dispstr },    //异步提示的信息
          new Func<ResultData, object[]>((res) => 
          {
              return new object[]{res.ReplyPackageResult == ReplyPackageResult.Succeed};
          }),
          new object[]{ServerProxy,SelectedPortName,Addr,Tag,Data },
          ParentForm, false }, AsyncCommandType.SilentlyInvoke);
        }
        //发送
        ResultData SendToHW(object[] args)
        {
            // Indexes 2 to 4 must match the argument array built in SendDataToHW; slots 0 and 1
            // are ignored because the proxy and port fields are read directly.
            int Index = (int)args[2];
            string Tag = (string)args[3];
            byte[] data = (byte[])args[4];

            // Sender, port and scan-board indexes are all set to the broadcast addresses, so the
            // command is not aimed at a single card.
            bool rtn = CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName,
            DeviceTypes.CabinetOrNormalCard, new ScanBoardPosition() { SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS, PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS }, Index, Tag, data);

            // A failed send returns a message of the tag followed by the Failed result name.
            if (!rtn)
            {
                return new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.Failed,
                    ResultMsg = Tag + ReplyPackageResult.Failed.ToString()
                };
            }
            return new ResultData()
            {
                ReplyPackageResult = ReplyPackageResult.Succeed,
                ResultMsg = "SendData " + " " + Tag + " success: " + ReplyPackageResult.Succeed.ToString()
            };
        }

        #endregion
    }
}
