/*
 * Shows an editor for one chip type's extended property in two modes: normal mode sets red, green
 * and blue current-gain steps, and advanced mode edits three raw register groups; it can also send
 * those registers to the scan boards. The host passes data in and out through ScanBdProp, whose
 * setter keeps a private clone plus five timing, mode and gray-depth values. ResetScanBdPropData
 * writes those five values back before every save, panel refresh and default reset, so they keep
 * their loaded values through edits. The mode button reads the panel being left into the clone and
 * then refreshes the panel being shown. SendRegData calls SaveDataParam first, then writes the
 * three register groups in order, waiting for each acknowledgement.
 */
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System;
using System.Threading;
using System.Windows.Forms;
// The message-box icons are named Windows.Forms.MessageBoxIconType below (Nova.Windows.Forms).
using Windows = Nova.Windows;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_UCS8603Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working copy edited by both panels; the ScanBdProp setter replaces it with a clone of
        /// the incoming chip property, and SaveDataParam later makes it the scan board property's
        /// chip property itself.
        /// </summary>
        private ChipDataClass.ChipUCS8603RGBVExtendProperty _extendProperty = new ChipDataClass.ChipUCS8603RGBVExtendProperty();
        /// <summary>
        /// Host-supplied scan board data; its chip property is refreshed from _extendProperty
        /// whenever ScanBdProp is read.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// Set only by the mode button so UpDateModel reads the panel being left before showing the
        /// other; load-time calls leave it false and read nothing from the UI.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True while UpDateModel sets the button caption, so crystalButton_expert_TextChanged does
        /// not overwrite it.
        /// </summary>
        private bool _isInitUI = false;

        //临时保存数据
        private UInt16 _UCS8603_T1L;
        private UInt16 _UCS8603_T0L;
        private UInt16 _UCS8603_T;
        private UInt16 _workingMode;
        private UInt16 _grayDepth;

        /// <summary>
        /// InitializeComponent builds the controls before the chip type is assigned.
        /// </summary>
        public UC_UCS8603Extend()
        {
            InitializeComponent();
            this.ChipType = new ChipType(276);
        }


        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public override ScanBoardProperty ScanBdProp
        {
            get 
            {
                // Copies the edited clone into the scan board's chip property on each read, so
                // callers always get the current edits.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipDataClass.ChipUCS8603RGBVExtendProperty);
                return _scanBoardProperty; 
            }
            set 
            {
                // If the incoming chip property is not this type, the clone and the five saved
                // values stay as they were; only the scan board reference is replaced.
                if ((value.ChipPropey as ChipDataClass.ChipUCS8603RGBVExtendProperty) != null)
                {
                    ChipDataClass.ChipUCS8603RGBVExtendProperty p = value.ChipPropey as ChipDataClass.ChipUCS8603RGBVExtendProperty;
                    // The clone lets edits stay private until SaveDataParam runs.
                    _extendProperty = p.Clone() as ChipDataClass.ChipUCS8603RGBVExtendProperty;

                    //临时保存相关数据
                    _UCS8603_T1L = p.UCS8603_T1L;
                    _UCS8603_T0L = p.UCS8603_T0L;
                    _UCS8603_T = p.UCS8603_T;
                    _workingMode = p.WorkingMode;
                    _grayDepth = p.GrayDepth;
                }
                // The reference is stored after the clone, so the host's object is kept while
                // edits go to _extendProperty.
                _scanBoardProperty = value;
            }
        }

        /// <summary>
        /// Order matters: captions are translated and the gain step table is loaded before
        /// UpDateModel and the panel refreshes use them.
        /// </summary>
        private void UC_UCS8603Extend_Load(object sender, EventArgs e)
        {
            base.UpdateLanguage();
            Translate();
            //初始化电流增益选项
            InitCurrentGain();
            //初始化
            UpDateModel(_extendProperty.IsAdvancedMode);
            //更新扩展参数
            UpdateNormalUI();
            UpdateAdvancedUI();

            // The designer places the two panels side by side on a 1319-wide control; stacking
            // them at (6, 8) and cutting the width to 674 shows one 649-wide panel plus the
            // buttons, which end at 548 + 107 = 655.
            panel_Expert.Location = panel_Normal.Location;
            this.Size = new System.Drawing.Size(674, this.Size.Height);
        }

        /// <summary>
        /// Gives the gain control its step table before the stored gains are turned into steps.
        /// </summary>
        private void InitCurrentGain()
        {
            if (_extendProperty == null)
            {
                return;
            }
            this.uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            SetCurrentGain1();

        }

        /// <summary>
        /// Converts each stored gain into a step index for the control; the matching gain values
        /// are not used here.
        /// </summary>
        private void SetCurrentGain1()
        {
            int redStep,greenStep,blueStep;
            float redValue,greenValue,blueValue;
            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain, out redStep, out redValue);
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain, out greenStep, out greenValue);
            _extendProperty.GetStepCurrentGain(_extendProperty.BlueGain, out blueStep, out blueValue);
            this.uC_ChipCurrentGain1.SetCurrentGain(redStep, greenStep, blueStep);
        }

        /// <summary>
        /// Reads whichever panel the mode flag marks active, restores the five saved values, and
        /// links the result into the scan board property.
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
            // From here on the scan board's chip property is the same object as _extendProperty,
            // so later edits show through it.
            _scanBoardProperty.ChipPropey = _extendProperty;
            _extendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipDataClass.ChipUCS8603RGBVExtendProperty);
        }

        /// <summary>
        /// Restores T1L, T0L, T, working mode and gray depth from the copies taken in the
        /// ScanBdProp setter, undoing any change from register bytes or defaults.
        /// </summary>
        private void ResetScanBdPropData()
        {
            _extendProperty.UCS8603_T1L = this._UCS8603_T1L;
            _extendProperty.UCS8603_T0L = this._UCS8603_T0L;
            _extendProperty.UCS8603_T = this._UCS8603_T;
            _extendProperty.WorkingMode = this._workingMode;
            _extendProperty.GrayDepth = this._grayDepth;
        }

        private void Translate()
        {
            ChipExtReg1.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            ChipExtReg2.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            ChipExtReg3.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            // Needs StrRegList to hold at least three entries, one per register group.
            ChipExtReg1.RegName = this.StrRegList[0];
            ChipExtReg2.RegName = this.StrRegList[1];
            ChipExtReg3.RegName = this.StrRegList[2];
        }

        private void UpdateAdvancedUI()
        {
            // The saved values are restored before the register bytes are built.
            ResetScanBdPropData();
            byte[] data1 = _extendProperty.GetFirstGroupBytes();
            byte[] data2 = _extendProperty.GetSecondGroupBytes();
            byte[] data3 = _extendProperty.GetThirdGroupBytes();
            ChipExtReg1.UpdataRegValue(data1);
            ChipExtReg2.UpdataRegValue(data2);
            ChipExtReg3.UpdataRegValue(data3);
        }

        /// <summary>
        /// Each group is zero-padded to 8 bytes, so a 6-byte group from a register control gets
        /// zeros at indices 6 and 7; a group longer than 8 bytes would make Array.Copy throw.
        /// </summary>
        private void GetAdvancedFromUI()
        {
            byte[] data1 = ChipExtReg1.GetRegValue();
            byte[] data2 = ChipExtReg2.GetRegValue();
            byte[] data3 = ChipExtReg3.GetRegValue();
            byte[] data1Temp = new byte[8];
            byte[] data2Temp = new byte[8];
            byte[] data3Temp = new byte[8];
            Array.Copy(data1, data1Temp, data1.Length);
            Array.Copy(data2, data2Temp, data2.Length);
            Array.Copy(data3, data3Temp, data3.Length);

            // When UpDateModel switches back to normal mode it hides panel_Expert before calling
            // this method, so in that case byte 6 of the third group keeps the value read from the
            // control.
            if (this.panel_Expert.Visible)
            {
                data3Temp[6] = 0x01;//高级模式下设置该值为1 应用寄存器数据
            }
            _extendProperty.FromFirstGroupBytes(data1Temp);
            _extendProperty.FromSecondGroupBytes(data2Temp);
            _extendProperty.FromThirdGroupBytes(data3Temp);

        }

        /// <summary>
        /// Shows the stored gains as steps, then restores the saved values.
        /// </summary>
        private void UpdateNormalUI()
        {
            SetCurrentGain1();
            ResetScanBdPropData();
        }

        /// <summary>
        /// Writes the chosen steps into the clone's gain properties; SetCurrentGain1 converts them
        /// back into steps on the next refresh.
        /// </summary>
        private void GetNormalFromUI()
        {
            int redGain, greenGain, blueGain;
            uC_ChipCurrentGain1.GetCurrentGain(out redGain,out greenGain,out blueGain);
            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;
        }


        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            // The flag is flipped before UpDateModel, which then treats the new value as the mode
            // to show.
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);

        }

        /// <summary>
        /// Guards against missing data, shows or hides the expert panel and sets the button caption
        /// from the language table, with a Chinese fallback.
        /// </summary>
        private void UpDateModel(bool enable)
        {
            if (_scanBoardProperty == null || _extendProperty == null)
            {
                return;
            }
            _isInitUI = true;
            string str = "";
            if (enable)
            {
                this.panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", base.LanguageTable, out str))
                    str = "普通模式";
                this.crystalButton_expert.Text = str;

                // After a click, gains chosen in normal mode are written into the property first,
                // so the register view reflects them.
                if (_isClick)
                {
                    GetNormalFromUI();
                    UpdateAdvancedUI();
                    _isClick = false;
                }
            }
            else
            {
                this.panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("AdvancedMode", base.LanguageTable, out str))
                    str = "高级模式";
                this.crystalButton_expert.Text = str;
                // After a click, the edited registers are parsed before the gain view is refreshed
                // from them.
                if (_isClick)
                {
                    GetAdvancedFromUI();
                    _isClick = false;
                }
                UpdateNormalUI();
            }
            // Stores the mode that was shown, so SaveDataParam reads the same panel.
            _extendProperty.IsAdvancedMode = enable;

            _isInitUI = false;
        }

        /// <summary>
        /// Resets the caption when its text is changed outside UpDateModel: the normal-mode caption
        /// while the expert panel shows, otherwise the advanced-mode caption looked up under
        /// "SeniorSMode".
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitUI)
            {
                string str = "高级模式";
                if (this.panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", base.LanguageTable, out str))
                        str = "普通模式";
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", base.LanguageTable, out str))
                        str = "高级模式";
                }

                this.crystalButton_expert.Text = str;
            }
        }

        /// <summary>
        /// Asks for confirmation; on OK it loads the chip defaults, restores the five saved values,
        /// links the clone into the scan board property and refreshes whichever panel is visible.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {

            string tempstr = GetLangControlText(base.LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult result = Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, tempstr, "", MessageBoxButtons.OKCancel, Windows.Forms.MessageBoxIconType.Question);
            if (result == DialogResult.OK)
            {
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanBdPropData();

                _scanBoardProperty.ChipPropey = _extendProperty;
                _extendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipDataClass.ChipUCS8603RGBVExtendProperty);

                // The mode flag follows the visible panel, so a later save reads the panel the
                // user is looking at.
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

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();

        }

        /// <summary>
        /// Saves the UI first, then sends the three register groups in order; the first failure
        /// shows an error box and stops, so later groups are not sent, and the success box appears
        /// only when all three succeed.
        /// </summary>
        private void SendRegData()
        {
            if (this._extendProperty == null)
            {
                return;
            }
            this.SaveDataParam();
            byte[] reg0Data = this._extendProperty.GetFirstGroupBytes();
            byte[] reg1Data = _extendProperty.GetSecondGroupBytes();
            byte[] reg2Data = _extendProperty.GetThirdGroupBytes();
            string tempStr = "";
            // Each call blocks the calling thread for up to 5000 ms, so the three sends can take
            // up to about 15 seconds in all.
            if (!SendSynchronizeCmd(0x0200008D, reg0Data))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out tempStr))
                    tempStr = "发送失败！";
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, tempStr, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
                return;
            }
            if (!SendSynchronizeCmd(0x020000EA, reg1Data))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out tempStr))
                    tempStr = "发送失败！";
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, tempStr, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
                return;
            }
            if (!SendSynchronizeCmd(0x02000071, reg2Data))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out tempStr))
                    tempStr = "发送失败！";
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, tempStr, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
                return;
            }
                if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out tempStr))
                    tempStr = "发送成功！";
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, tempStr, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Information);
            

            
        }

        /// <summary>
        /// Sends one broadcast write and waits for its completion callback; it returns false if the
        /// request is not accepted, if no callback comes within 5000 ms, or if the result is not
        /// OK.
        /// </summary>
        private bool SendSynchronizeCmd(uint address,byte[] data)
        {
            bool isSuccess = false;
            AutoResetEvent autoEvent = new AutoResetEvent(false);
            // The 32-bit address is split into its high and low 16 bits, so 0x0200008D is sent as
            // 0x0200 and 0x008D.
            PackageRequestWriteData request = new PackageRequestWriteData(this.SelectedPortName,
                                                                          254,
                                                                          SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                          1,
                                                                          SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                          SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                          (UInt16)(address >> 16),
                                                                          (UInt16)address,
                                                                          0,
                                                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                          null,
                                                                          false,
                                                                          data,
                                                                          data.Length,
                                                                          null,
                                                                          delegate(object sender, CompletePackageRequestEventArgs obj)
                                                                          {
                                                                              isSuccess = false;
                                                                              // Only all three results being OK count as success.
                                                                              if ((obj.Request.AckCode == AckCodes.OK)
                                                                                  && (obj.Request.CommResult == Nova.IO.Port.CommResults.OK)
                                                                                  && obj.Request.PackResult == PackageResults.ok)
                                                                              {
                                                                                  isSuccess = true;
                                                                              }

                                                                              // After a timeout the event is already closed, so a
                                                                              // late callback's Set throws
                                                                              // ObjectDisposedException, which is ignored.
                                                                              try
                                                                              {
                                                                                  autoEvent.Set();
                                                                              }
                                                                              catch (System.ObjectDisposedException)
                                                                              {
                                                                              }
                                                                          }
                                                                        );

            // If the proxy does not accept the request, no callback will signal, so the event is
            // closed and false is returned at once.
            if (!this.ServerProxy.SendRequestWriteData(request))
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

            // Read only after the event was signalled, so it holds the callback's verdict.
            return isSuccess;
        }
    }
}
