/*
 * A Windows Forms control that edits one chip's extended register settings in two views and writes
 * them to the scan boards. The normal view shows current-gain steps and three on/off flags. The
 * advanced view shows the same settings as ten raw register bytes. Every view reads from and
 * writes to the working object _extendProperty, which ScanBdProp fills from an assigned board
 * property. Switching views first moves the outgoing view's values into that object and then
 * redraws the incoming view. Sending saves the active view and then writes three byte groups, one
 * after another, stopping at the first that fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_TA8028Extend : SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase
    {
        /// <summary>
        /// The working copy that both views edit. Assigning ScanBdProp replaces it with the Clone()
        /// result of the incoming chip property.
        /// </summary>
        private ChipTA8028RGBVExtendProperty _extendProperty = new ChipTA8028RGBVExtendProperty();
        ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// _isClick is true only while a button-driven mode switch runs, so that UpDateModel moves
        /// values between the views. _isInitUI keeps the TextChanged handler idle while UpDateModel
        /// sets the button text.
        /// </summary>
        bool _isClick = false;
        bool _isInitUI = false;
        /// <summary>
        /// Timing values taken from the last assigned board property. ResetScanBdPropData writes
        /// them back before the property is shown or saved, so these three values never come from
        /// either view or from the advanced bytes.
        /// </summary>
        ushort _TA8028_CodeCycle = 0;
        ushort _TA8028_T1H = 0;
        ushort _TA8028_T0H = 0;

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Each read pushes the working copy into the stored board property's chip object
                // before returning it.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipTA8028RGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // If the chip property is of another type, the working copy and the timing fields
                // keep their earlier values, while the board property is still replaced.
                if (value.ChipPropey is ChipTA8028RGBVExtendProperty)
                {
                    ChipTA8028RGBVExtendProperty property = value.ChipPropey as ChipTA8028RGBVExtendProperty;
                    _extendProperty = (ChipTA8028RGBVExtendProperty)property.Clone();
                    _TA8028_CodeCycle = property.CodeCycle;
                    _TA8028_T1H = property.T1H;
                    _TA8028_T0H = property.T0H;
                }
                _scanBoardProperty = value;
            }
        }

        public UC_TA8028Extend()
        {
            InitializeComponent();

            this.ChipType = new ChipType(301, false);
        }

        /// <summary>
        /// Language comes first so that the mode-button text and the register name come from the
        /// table. Both views are then filled, whichever is visible. panel_Expert was added to
        /// Controls first, so it sits above panel_Normal. Moving it onto panel_Normal and shrinking
        /// the width to 674 leaves one panel area, and the view is chosen only by
        /// panel_Expert.Visible.
        /// </summary>
        private void UC_TA8028Extend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            Translate();

            this.InitCurrentGain();
            this.UpDateModel(_extendProperty.IsAdvancedMode);

            UpdateNormalUI();
            UpdateAdvancedUI();

            this.panel_Expert.Location = this.panel_Normal.Location;
            this.Size = new Size(674, this.Size.Height);
        }

        private void InitCurrentGain()
        {
            if (_extendProperty == null)
            {
                return;
            }
            // The step table is assigned before SetCurrentGain1 pushes any step values into the
            // gain control.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            this.SetCurrentGain1();
        }

        /// <summary>
        /// Each stored colour gain is converted through GetStepCurrentGain into a step index. The
        /// float gain it also returns is unused, and only the three steps reach the gain control.
        /// </summary>
        private void SetCurrentGain1()
        {
            int rStep;
            float rCGain;
            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain, out rStep, out rCGain);

            int gStep;
            float gCGain;
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain, out gStep, out gCGain);

            int bStep;
            float bCGain;
            _extendProperty.GetStepCurrentGain(_extendProperty.BlueGain, out bStep, out bCGain);

            uC_ChipCurrentGain1.SetCurrentGain(rStep, gStep, bStep);
        }

        /// <summary>
        /// Reads whichever view is active, restores the saved timing fields, and then makes the
        /// working copy the board's chip property.
        /// </summary>
        public override void SaveDataParam()
        {
            if (_extendProperty.IsAdvancedMode)
            {
                this.GetAdvancedFromUI();
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                this.GetNormalFromUI();
                _extendProperty.IsAdvancedMode = false;
            }
            ResetScanBdPropData();
            _scanBoardProperty.ChipPropey = _extendProperty;

            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipTA8028RGBVExtendProperty);
        }

        private void ResetScanBdPropData()
        {
            _extendProperty.CodeCycle = _TA8028_CodeCycle;
            _extendProperty.T1H = _TA8028_T1H;
            _extendProperty.T0H = _TA8028_T0H;
        }

        void Translate()
        {
            ChipExtReg1.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            this.ChipExtReg1.RegName = this.StrRegList[0];
        }

        /// <summary>
        /// Builds the ten-byte image the register editor shows. Bytes 0–5 come from the first
        /// group, bytes 6–7 from the second group's bytes 0–1, and bytes 8–9 from its bytes 2–3.
        /// The first group must hold 8 to 10 bytes and the second at least 4.
        /// </summary>
        private void UpdateAdvancedUI()
        {
            this.ResetScanBdPropData();

            byte[] oldData = _extendProperty.GetFirstGroupBytes();

            byte[] writeData = _extendProperty.GetSecondGroupBytes();
            oldData[6] = writeData[0];
            oldData[7] = writeData[1];

            byte[] temp = new byte[10];
            Array.Copy(oldData, temp, oldData.Length);
            temp[8] = writeData[2];
            temp[9] = writeData[3];

            ChipExtReg1.UpdataRegValue(temp);
        }

        /// <summary>
        /// Inverse of UpdateAdvancedUI. For register bytes a0..a9, the first group becomes
        /// a0..a5,0,0 and the second becomes a6..a9,0,0,0,0. The register value must hold at least
        /// ten bytes.
        /// </summary>
        private void GetAdvancedFromUI()
        {
            byte[] data = ChipExtReg1.GetRegValue();

            byte[] firstData = new byte[8];
            byte[] secondData = new byte[8];

            Array.Copy(data, firstData, 6);

            Array.Copy(data, 6, secondData, 0, 4);

            _extendProperty.FromFirstGroupBytes(firstData);
            _extendProperty.FromSecondGroupBytes(secondData);
        }

        private void UpdateNormalUI()
        {
            this.SetCurrentGain1();

            ResetScanBdPropData();
            // A flag shows as checked only when its stored value is exactly 1.
            checkBox_Sheep.Checked = (_extendProperty.Sleep == 1);
            checkBox_DisplayOutput.Checked = (_extendProperty.ClearPwm == 1);
            checkBox_LEDdrive.Checked = (_extendProperty.ForceDC == 1);
        }

        private void GetNormalFromUI()
        {
            int rStep, gStep, bStep;

            this.uC_ChipCurrentGain1.GetCurrentGain(out rStep, out gStep, out bStep);

            _extendProperty.RedGain = rStep;
            _extendProperty.GreenGain = gStep;
            _extendProperty.BlueGain = bStep;

            _extendProperty.Sleep = (ushort)(checkBox_Sheep.Checked ? 1 : 0);
            _extendProperty.ClearPwm = (ushort)(checkBox_DisplayOutput.Checked ? 1 : 0);
            _extendProperty.ForceDC = (ushort)(checkBox_LEDdrive.Checked ? 1 : 0);
        }

        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Setting _isClick makes UpDateModel carry the current view's edits into the other
            // view instead of only redrawing it.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);
        }
        /// <summary>
        /// Returns without any change if either property object is null. The button text names the
        /// mode a click would switch to. Entering advanced mode by click parses the normal view
        /// into the property and rebuilds the bytes. Leaving it parses the bytes, and the normal
        /// view is redrawn in every case.
        /// </summary>
        private void UpDateModel(bool enable)
        {
            if ((_scanBoardProperty == null) || (_extendProperty == null))
            {
                return;
            }
            _isInitUI = true;
            string text = "";
            if (enable)
            {
                panel_Expert.Visible = true;

                if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out text))
                {
                    text = "普通模式";
                }
                this.crystalButton_expert.Text = text;
                if (_isClick)
                {
                    GetNormalFromUI();
                    UpdateAdvancedUI();

                    _isClick = false;
                }
            }
            else
            {
                panel_Expert.Visible = false;

                if (!CustomTransform.GetLanguageString("AdvancedMode", this.LanguageTable, out text))
                {
                    text = "高级模式";
                }
                this.crystalButton_expert.Text = text;
                if (_isClick)
                {
                    GetAdvancedFromUI();
                    _isClick = false;
                }
                UpdateNormalUI();
            }

            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// When the button text changes outside UpDateModel, this resets it to the localized label
        /// matching the visible panel, falling back to the built-in text.
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            if (!this._isInitUI)
            {
                string text = "高级模式";
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out text))
                    {
                        text = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out text))
                    {
                        text = "高级模式";
                    }
                }
                this.crystalButton_expert.Text = text;
            }
        }

        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Only an OK answer in the confirmation box restores the defaults.
            string str = GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值?");
            if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Warning) == DialogResult.OK)
            {
                // After the defaults and the saved timing fields are applied, only the visible
                // view is redrawn. The hidden one is refilled when the mode is next switched.
                _extendProperty.SetChipRegisterDefaultValue();
                this.ResetScanBdPropData();
                _scanBoardProperty.ChipPropey = _extendProperty;

                _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipTA8028RGBVExtendProperty);

                if (this.panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    this.UpdateAdvancedUI();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    this.UpdateNormalUI();
                }
            }
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            this.SendRegData();
        }

        /// <summary>
        /// SaveDataParam runs first so the bytes sent match what the UI shows. The groups are sent
        /// in a fixed order, and after a failed write an error box is shown and later groups are
        /// not sent. The success box appears only after all three writes succeed.
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }
            this.SaveDataParam();

            byte[] firstData = _extendProperty.GetFirstGroupBytes();
            byte[] secondData = _extendProperty.GetSecondGroupBytes();
            byte[] thirddata = _extendProperty.GetThirdGroupBytes();

            string text = "";

            // Each address packs a register group in the high 16 bits and a register address in
            // the low 16. For example, 0x0200008D gives group 0x0200 and address 0x008D.
            uint address = 0x0200008D;
            if (!this.SendSynchronizeCmd(address, firstData))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out text))
                {
                    text = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            address = 0x020000EA;
            if (!this.SendSynchronizeCmd(address, secondData))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out text))
                {
                    text = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            address = 0x02000071;
            if (!this.SendSynchronizeCmd(address, thirddata))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out text))
                {
                    text = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out text))
            {
                text = "发送成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }

        /// <summary>
        /// Blocks the calling thread until the reply callback signals or 5 seconds pass. It returns
        /// false when the proxy refuses the request or no reply arrives in time, and otherwise
        /// returns what the callback recorded.
        /// </summary>
        private bool SendSynchronizeCmd(uint address, byte[] data)
        {
            bool isSuccess = false;
            AutoResetEvent evt = new AutoResetEvent(false);
            PackageRequestWriteData request = new PackageRequestWriteData(this.SelectedPortName,
                254,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                1,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                (ushort)(address >> 16),//regGroup
                (ushort)address, //regAddress
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                null,
                false,
                data, data.Length,
                null,
                (sender, obj) =>
                {
                    isSuccess = false;
                    // A reply counts as a success if any one of the ack code, communication result
                    // or package result reports OK.
                    if ((obj.Request.AckCode == AckCodes.OK)
                        || (obj.Request.CommResult == Nova.IO.Port.CommResults.Ok)
                        || (obj.Request.PackResult == PackageResults.ok))
                    {
                        isSuccess = true;
                    }
                    try
                    {
                        evt.Set();
                    }
                    catch (ObjectDisposedException)
                    {
                        // A reply arriving after the wait has ended finds the handle already closed.
                    }
                });

            try
            {
                if (!this.ServerProxy.SendRequestWriteData(request))
                {
                    return false;
                }

                if (!evt.WaitOne(5 * 1000))
                {
                    return false;
                }

                return isSuccess;
            }
            finally
            {
                // The wait handle is closed whether or not a reply came. That is why the callback
                // catches ObjectDisposedException.
                evt.Close();
            }
        }
    }
}
