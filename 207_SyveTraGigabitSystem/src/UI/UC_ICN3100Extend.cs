/*
 * Provides a Windows Forms editor, exported for composition as a chip extension panel, for one
 * chip's extended register properties, with a normal view of plain settings and an advanced view
 * of raw register bytes. All edits go into the private _extendProperty object; ScanBdProp copies
 * that object into the board property each time it is read, and the setter replaces it.
 * UpDateModel switches views by reading the view being left into _extendProperty and then filling
 * the other view from it. SendRegData saves the UI state, then writes three register blocks to the
 * hardware one after another through SendSynchronizeCmd, which blocks until each write completes
 * or times out. The checkbox handlers keep the dormancy and reset options consistent and send the
 * status byte and the second register group right away.
 */
using System;
using System.Windows.Forms;


using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Extension panel found through the composition Export attribute; the base class supplies the
    /// language table, StrRegList, SelectedPortName, ServerProxy and SetNumericUpDownControlValue
    /// used below.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public class UC_ICN3100Extend : UC_ChipExtendBase
    {
        private Nova.Control.CrystalButton crystalButton_expert;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.Panel panel_Normal;
        private UC_ChipExtendReg ChipExtReg1;
        private UC_ChipExtendReg ChipExtReg2;
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.CheckBox checkBox_Return;
        private System.Windows.Forms.CheckBox checkBox_DormancyMode;
        private System.Windows.Forms.CheckBox checkBox_DormancyModeEn;
        private System.Windows.Forms.Label label_BlackoutMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlackoutMode;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Always reports 0 for this chip.
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 恒流增益扩展属性
        /// </summary>
        private ChipICN3100RGBVExtendProperty _extendProperty = new ChipICN3100RGBVExtendProperty();

        /// <summary>
        /// The getter copies the current _extendProperty into the stored board property before
        /// returning it, so every read sees the latest edits. The setter keeps the object returned
        /// by Clone() and caches the three ICN3100_T values. If the incoming ChipPropey is not this
        /// chip's property type, the setter still stores the board property but leaves
        /// _extendProperty unchanged.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipICN3100RGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                if ((value.ChipPropey as ChipICN3100RGBVExtendProperty) != null)
                {
                    ChipICN3100RGBVExtendProperty extendProperty = value.ChipPropey as ChipICN3100RGBVExtendProperty;

                    _extendProperty = extendProperty.Clone() as ChipICN3100RGBVExtendProperty;
                    _ICN3100_T1L = extendProperty.ICN3100_T1L;
                    _ICN3100_T0L = extendProperty.ICN3100_T0L;
                    _ICN3100_T = extendProperty.ICN3100_T;
                    
                }
                
                _scanBoardProperty = value;
            }
        }
         
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// Set only by the mode button, so that UpDateModel reads the view being left only for a
        /// user toggle and not when called from Load.
        /// </summary>
        bool _isClick = false;
        /// <summary>
        /// True while UpDateModel is changing the mode button text, so that
        /// crystalButton_expert_TextChanged does not rewrite it.
        /// </summary>
        bool _isInitUI = false;

        /// <summary>
        /// Cached when ScanBdProp is set and written back by ResetScanBdPropData, so these three
        /// values outlast view edits and a reset to default values.
        /// </summary>
        ushort _ICN3100_T1L;
        ushort _ICN3100_T0L;
        ushort _ICN3100_T;

        public UC_ICN3100Extend()
        {
			InitializeComponent();
            // Sets the chip type this panel is registered for.
            this.ChipType = new ChipType(257);
        }

        /// <summary>
        /// Translation runs first so that the mode button and register editors get their localized
        /// text. Gain step info is set before any gain is shown. UpdataExtendPropertyUI also sends
        /// the status byte and the second register group to the hardware. Moving panel_Expert onto
        /// panel_Normal makes the two views share one area, and the width of 674 hides the
        /// designer's wider layout.
        /// </summary>
        private void UC_ICN3100Extend_Load(object sender, EventArgs e)
        {
            this.UpdateLanguage();
            Translate();

            InitCurrentGain(_extendProperty);
            UpDateModel(_extendProperty.IsAdvancedMode);
            UpdataExtendPropertyUI();

            UpdateNormalUI();
            UpdateAdvancedUI();
            panel_Expert.Location = panel_Normal.Location;
            this.Size = new System.Drawing.Size(674, this.Size.Height);
        }

/// <summary>
/// Reads whichever view matches IsAdvancedMode into _extendProperty, restores the cached T values,
/// then puts the property back into the board property. Callers such as SendRegData depend on this
/// so that the bytes they send match the screen.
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
    _scanBoardProperty.ChipPropey = _extendProperty;
    _extendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipICN3100RGBVExtendProperty);
} 
        
        /// <summary>
        /// Writes the cached T values back into _extendProperty, undoing any change made to them by
        /// register byte parsing or by SetChipRegisterDefaultValue.
        /// </summary>
        private void ResetScanBdPropData()
        {
            _extendProperty.ICN3100_T1L = _ICN3100_T1L;
            _extendProperty.ICN3100_T0L = _ICN3100_T0L;
            _extendProperty.ICN3100_T = _ICN3100_T;
           
        }
        #region 翻译
        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            // StrRegList must contain at least two entries, one name for each register editor.
            ChipExtReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg2.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg1.RegName = StrRegList[0];
            ChipExtReg2.RegName = StrRegList[1];
        }
        #endregion

        #region UpdateUI
        //更新界面
        private void UpdateAdvancedUI()
        {
            ResetScanBdPropData();
            // Group bytes are built after ResetScanBdPropData, so they include the cached T
            // values.
            byte[] sRegBytes = _extendProperty.GetSecondGroupBytes();
            byte[] tRegBytes = _extendProperty.GetThirdGroupBytes();
            ChipExtReg1.UpdataRegValue(sRegBytes);
            ChipExtReg2.UpdataRegValue(tRegBytes);

        }

        private void GetAdvancedFromUI()
        {
            byte[] firstreg;
            byte[] secondreg;
            firstreg = ChipExtReg1.GetRegValue();
            secondreg = ChipExtReg2.GetRegValue();

            // Each group is held in a fixed 8-byte buffer. A shorter editor array is padded with
            // zeros, and an editor array longer than 8 bytes makes Array.Copy throw.
            byte[] extRegSecondGroup = new byte[8];
            byte[] extRegThirdGroup = new byte[8];
            Array.Copy(firstreg, extRegSecondGroup, firstreg.Length);
            Array.Copy(secondreg, extRegThirdGroup, secondreg.Length);
            // Byte 6 of the third group is forced to 1 whenever the expert panel is visible,
            // replacing whatever the editor holds there.
            if (panel_Expert.Visible)
            {
                extRegThirdGroup[6] = 1;
            }
             _extendProperty.FromSecondGroupBytes(extRegSecondGroup);
             _extendProperty.FromThirdGroupBytes(extRegThirdGroup);
        }
        /// <summary>
        /// 更新正常界面
        /// </summary>
        private void UpdateNormalUI()
        {
            ResetScanBdPropData();
            // BlackoutMode is shown through the base helper; the designer limits the control to
            // the range 0 to 3.
            SetNumericUpDownControlValue(numericUpDown_BlackoutMode, _extendProperty.BlackoutMode);
            checkBox_DormancyMode.Checked = _extendProperty.DormancyMode;
            checkBox_DormancyModeEn.Checked = _extendProperty.DormancyEn;
            checkBox_Return.Checked = _extendProperty.ReturnEn;
            // Gains come last, after the checkboxes, and each checkbox change raises its own
            // handler.
            SetCurrentGain1();
        }

        /// <summary>
        /// 从界面获取函数
        /// </summary>
        private void GetNormalFromUI()
        {
            // The control's range of 0 to 3 with no decimals means the byte cast never overflows.
            _extendProperty.BlackoutMode = (byte)numericUpDown_BlackoutMode.Value;
            _extendProperty.DormancyMode = this.checkBox_DormancyMode.Checked;
            _extendProperty.DormancyEn = this.checkBox_DormancyModeEn.Checked;
            _extendProperty.ReturnEn = this.checkBox_Return.Checked;

            int red, green, blue;
            // The gain control returns one value per colour, and each is stored unchanged in the
            // property.
            uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);

            _extendProperty.RedGain = red;
            _extendProperty.GreenGain = green;
            _extendProperty.BlueGain = blue;
        }

        /// <summary>
        /// 设置恒流增益1
        /// </summary>
        private void SetCurrentGain1()
        {
            int red, green, blue;
            float redvalue, greenvalue, bluevalue;
            // Each stored gain goes through GetStepCurrentGain, and only the integer output is
            // passed to the gain control.
            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain, out red, out redvalue);
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain, out green, out greenvalue);
            _extendProperty.GetStepCurrentGain(_extendProperty.BlueGain, out blue, out bluevalue);
            uC_ChipCurrentGain1.SetCurrentGain(red, green, blue);
        }

        /// <summary>
        /// 初始化恒流增益
        /// </summary>
        /// <param name="extendProperty"></param>
        private void InitCurrentGain(ChipICN3100RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null)
            {
                return;
            }
            // Step info is given to the gain control before any gain value is set.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;

            SetCurrentGain1();
        }





        #endregion

        #region commcontrol
        //事件
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            // Flips the stored mode before UpDateModel runs, and _isClick tells UpDateModel to
            // carry the current view's values across.
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);
        }


        /// <summary>
        /// Shows or hides the expert panel and sets the button text, falling back to Chinese text
        /// when the language key is missing. On a user toggle into advanced mode, normal values are
        /// read first so that the register editors show them. On a user toggle into normal mode,
        /// the register bytes are parsed first so that the normal view reflects them. Returns early
        /// if either property object is null.
        /// </summary>
        private void UpDateModel(bool enable)
        {
            if (_scanBoardProperty == null || _extendProperty == null)
            {
                return;
            }
            _isInitUI = true;
            string buttonTextbuttonTx = "";
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out buttonTextbuttonTx))
                {
                    buttonTextbuttonTx = "普通模式";
                }
                crystalButton_expert.Text = buttonTextbuttonTx;
                if (_isClick)
                {
                    this.GetNormalFromUI();
                    this.UpdateAdvancedUI();
                    _isClick = false;
                }
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("AdvancedMode", this.LanguageTable, out buttonTextbuttonTx))
                {
                    buttonTextbuttonTx = "高级模式";
                }
                crystalButton_expert.Text = buttonTextbuttonTx;
                if (_isClick)
                {
                    this.GetAdvancedFromUI();
                    _isClick = false;
                }
                this.UpdateNormalUI();
            }
            _extendProperty.IsAdvancedMode = enable;
               _isInitUI = false;

        }




        #endregion

        /// <summary>
        /// Runs when the button text changes outside UpDateModel and sets it again from the visible
        /// panel: CommonsMode when the expert panel is shown, otherwise SeniorSMode.
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitUI)
            {
                string buttonTextbuttonTx = "高级模式";
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out buttonTextbuttonTx))
                    {
                        buttonTextbuttonTx = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out buttonTextbuttonTx))
                    {
                        buttonTextbuttonTx = "高级模式";
                    }
                }
                crystalButton_expert.Text = buttonTextbuttonTx;
            }
        }

        /// <summary>
        /// After the user confirms, resets the register defaults, restores the cached T values,
        /// puts the result into the board property, and refreshes only the view that is visible.
        /// Cancel leaves everything unchanged.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string message = GetLangControlText(base.LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult result = Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OKCancel, Nova.Windows.Forms.MessageBoxIconType.Question);
            if (result == DialogResult.OK)
            {
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanBdPropData();
                _scanBoardProperty.ChipPropey = _extendProperty;
                _extendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipICN3100RGBVExtendProperty);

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
         #region SendRegData
                 /// PackageRequestWriteData 发送
         private void SendRegData()
         {
             // Saving first makes the sent bytes match the current view.
             if (_extendProperty == null)
             {
                 return;
             }
             SaveDataParam();
             byte[] extRegSecondGroup = _extendProperty.GetSecondGroupBytes();
             byte[] extRegThirdGroup = _extendProperty.GetThirdGroupBytes();
             byte[] btDormancyOrReturn = new byte[1];
             // Bit 0 holds DormancyMode and bit 1 holds ReturnEn. For example, dormancy on with
             // reset off gives 1, and both on give 3.
             btDormancyOrReturn[0] = (byte)((_extendProperty.DormancyMode ? 1 : 0) + ((_extendProperty.ReturnEn ? 1 : 0) << 1));
             string strInfo = "";

             // The three writes run in this order and stop at the first failure. An error box
             // appears for that failure, and the success box appears only after all three succeed.
             if (!SendSynchronizeCmd(0x020000EA, extRegSecondGroup))
             {
                 //发送失败！
                 if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out strInfo))
                 {
                     //发送失败！
                     strInfo = "发送失败！";
                 }
                 Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                 return;
             }

             if (!SendSynchronizeCmd(0x02000071, extRegThirdGroup))
             {
                 //发送失败！
                 if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out strInfo))
                 {
                     //发送失败！
                     strInfo = "发送失败！";
                 }
                 Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                 return;
             }

             if (!SendSynchronizeCmd(0x020000F5, btDormancyOrReturn))
             {
                 //发送失败！
                 if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out strInfo))
                 {
                     //发送失败！
                     strInfo = "发送失败！";
                 }
                 Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                 return;
             }

             if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out strInfo))
             {
                 //发送成功
                 strInfo = "发送成功！";
             }
             Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);

         }
                 /// 同步发送寄存器数据参数
         private bool SendSynchronizeCmd(uint address, byte[] data)
         {
             // Blocks the calling thread until the write callback signals or 5000 ms pass. The
             // address is split into its high and low 16-bit halves, so 0x020000EA becomes 0x0200
             // and 0x00EA. The data length is taken from the array.
             bool isSuccess = false;

             System.Threading.AutoResetEvent waitHandle = new System.Threading.AutoResetEvent(false);

             Nova.Message.Common.PackageRequestWriteData getPropertyPackageRequest = new Nova.Message.Common.PackageRequestWriteData(
             SelectedPortName,
             254,
             SystemAddress.SENDER_BROADCAST_ADDRESS,
             1,
             SystemAddress.PORT_BROADCAST_ADDRESS,
             SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
              (ushort)(address >> 16), (ushort)address,
             0, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, null, false, data, data.Length,
             null,
             delegate(object sender, Nova.Message.Common.CompletePackageRequestEventArgs obj)
             {
                 // Runs on completion and records the result before Set() releases the waiting
                 // caller, so the caller reads isSuccess only after it has been written.
                 isSuccess = false;
                 // AckCode 0, CommResult OK and PackResult OK are all needed for success.
                 if (obj.Request.AckCode == 0 && obj.Request.CommResult == Nova.IO.Port.CommResults.OK && obj.Request.PackResult == Nova.Message.Common.PackageResults.ok)
                 {
                     isSuccess = true;
                 }

                 waitHandle.Set();
             }
             );
             // If the request is rejected, the method returns false at once without waiting.
             if (!ServerProxy.SendRequestWriteData(getPropertyPackageRequest))
             {
                 return false;
             }

             // A timeout returns false whatever the callback later records.
             if (!waitHandle.WaitOne(5000))
             {
                 return false;
             }

             return isSuccess;

         }

        #endregion


        private void checkBox_Return_CheckedChanged(object sender, EventArgs e)
        {
            UpdataExtendPropertyUI();
        }

        /// <summary>
        /// Stores the flag, shows or hides the dormancy checkbox, then sends the status byte and
        /// the second group.
        /// </summary>
        private void checkBox_DormancyModeEn_CheckedChanged(object sender, EventArgs e)
        {
          _extendProperty.DormancyEn = this.checkBox_DormancyModeEn.Checked;
            UpDateDormancyEnUI();
            SendDormancyEnUI();
        }

        /// <summary>
        /// Stores the flag and sends only the single status byte.
        /// </summary>
        private void checkBox_DormancyMode_CheckedChanged(object sender, EventArgs e)
        {
            _extendProperty.DormancyMode = this.checkBox_DormancyMode.Checked;
            SendDormancyModeUI();
        }

        /// <summary>
        /// Builds the same bit layout as SendRegData and writes it without showing a message box.
        /// </summary>
        private void SendDormancyModeUI()
        {
            byte[] btDormancyOrReturn = new byte[1];
            btDormancyOrReturn[0] = (byte)((_extendProperty.DormancyMode ? 1 : 0) + ((_extendProperty.ReturnEn ? 1 : 0) << 1));

            SendSynchronizeCmd(0x020000F5, btDormancyOrReturn);
 
        }

        /// <summary>
        /// When the enable box is off, the dormancy checkbox is hidden and cleared. Clearing it
        /// raises its handler, which writes false into the property and sends the status byte.
        /// </summary>
        private void UpDateDormancyEnUI()
        {
            if (this.checkBox_DormancyModeEn.Checked)
            {
                this.checkBox_DormancyMode.Visible = true;
                this.checkBox_DormancyMode.Checked = _extendProperty.DormancyMode;
            }
            else
            {
                this.checkBox_DormancyMode.Visible = false;
                this.checkBox_DormancyMode.Checked = false;
            }
        }

        /// <summary>
        /// The status byte is sent before the second register group, and neither result produces a
        /// message.
        /// </summary>
        private void SendDormancyEnUI()
        {
            SendDormancyModeUI();
            byte[] extRegSecondGroup = _extendProperty.GetSecondGroupBytes();
            SendSynchronizeCmd(0x020000EA, extRegSecondGroup);
        }

        /// <summary>
        /// While reset is checked, the dormancy options are cleared and locked. When reset is
        /// cleared, the enable box is unlocked and restored from the property. All three flags are
        /// then copied from the checkboxes into the property and sent, so the property and the
        /// hardware follow whatever the UI enforced.
        /// </summary>
        private void UpdataExtendPropertyUI()
        {
            if (this.checkBox_Return.Checked)
            {
                this.checkBox_DormancyModeEn.Checked = false;
                this.checkBox_DormancyMode.Checked = false;
                this.checkBox_DormancyModeEn.Enabled = false;
                this.checkBox_DormancyMode.Visible = false;
            }
            else
            {
                this.checkBox_DormancyModeEn.Enabled = true;
                this.checkBox_DormancyModeEn.Checked = _extendProperty.DormancyEn;
                this.UpDateDormancyEnUI();
            }

            _extendProperty.DormancyEn = this.checkBox_DormancyModeEn.Checked;
            _extendProperty.ReturnEn = this.checkBox_Return.Checked;
            _extendProperty.DormancyMode = this.checkBox_DormancyMode.Checked;

            this.SendDormancyEnUI();
        }

        /// <summary>
        /// Disposes the designer component container, if any, before the base class cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires the events. The expert panel starts to the
        /// right of the normal panel until Load moves it, and the blackout control allows 0 to 3
        /// with a default of 1.
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.ChipExtReg2 = new UC_ChipExtendReg();
            this.ChipExtReg1 = new UC_ChipExtendReg();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.label_BlackoutMode = new System.Windows.Forms.Label();
            this.checkBox_DormancyModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_Return = new System.Windows.Forms.CheckBox();
            this.checkBox_DormancyMode = new System.Windows.Forms.CheckBox();
            this.uC_ChipCurrentGain1 = new UC_ChipCurrentGain();
            this.numericUpDown_BlackoutMode = new System.Windows.Forms.NumericUpDown();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlackoutMode)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_expert
            // 
            this.crystalButton_expert.AutoEllipsis = true;
            this.crystalButton_expert.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_expert.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_expert.ButtonCornorRadius = 5;
            this.crystalButton_expert.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_expert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_expert.IsButtonFoucs = false;
            this.crystalButton_expert.Location = new System.Drawing.Point(22, 454);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_expert.TabIndex = 200;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // crystalButton_DefalutValue
            // 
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(426, 454);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 202;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(548, 454);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_SewndData.TabIndex = 201;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.ChipExtReg2);
            this.panel_Expert.Controls.Add(this.ChipExtReg1);
            this.panel_Expert.Location = new System.Drawing.Point(661, 8);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(649, 440);
            this.panel_Expert.TabIndex = 289;
            // 
            // ChipExtReg2
            // 
            this.ChipExtReg2.Location = new System.Drawing.Point(335, 12);
            this.ChipExtReg2.Name = "ChipExtReg2";
            this.ChipExtReg2.RegName = "第二组寄存器";
            this.ChipExtReg2.Size = new System.Drawing.Size(311, 150);
            this.ChipExtReg2.TabIndex = 7;
            // 
            // ChipExtReg1
            // 
            this.ChipExtReg1.Location = new System.Drawing.Point(15, 12);
            this.ChipExtReg1.Name = "ChipExtReg1";
            this.ChipExtReg1.RegName = "第一组寄存器";
            this.ChipExtReg1.Size = new System.Drawing.Size(314, 150);
            this.ChipExtReg1.TabIndex = 4;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.numericUpDown_BlackoutMode);
            this.panel_Normal.Controls.Add(this.label_BlackoutMode);
            this.panel_Normal.Controls.Add(this.checkBox_DormancyModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_Return);
            this.panel_Normal.Controls.Add(this.checkBox_DormancyMode);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Location = new System.Drawing.Point(6, 8);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(649, 440);
            this.panel_Normal.TabIndex = 203;
            // 
            // label_BlackoutMode
            // 
            this.label_BlackoutMode.AutoEllipsis = true;
            this.label_BlackoutMode.Location = new System.Drawing.Point(42, 12);
            this.label_BlackoutMode.Name = "label_BlackoutMode";
            this.label_BlackoutMode.Size = new System.Drawing.Size(130, 23);
            this.label_BlackoutMode.TabIndex = 369;
            this.label_BlackoutMode.Text = "断电续传检测模式：";
            this.label_BlackoutMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_DormancyModeEn
            // 
            this.checkBox_DormancyModeEn.AutoEllipsis = true;
            this.checkBox_DormancyModeEn.Location = new System.Drawing.Point(42, 52);
            this.checkBox_DormancyModeEn.Name = "checkBox_DormancyModeEn";
            this.checkBox_DormancyModeEn.Size = new System.Drawing.Size(130, 23);
            this.checkBox_DormancyModeEn.TabIndex = 368;
            this.checkBox_DormancyModeEn.Text = "休眠模式使能";
            this.checkBox_DormancyModeEn.UseVisualStyleBackColor = true;
            this.checkBox_DormancyModeEn.CheckedChanged += new System.EventHandler(this.checkBox_DormancyModeEn_CheckedChanged);
            // 
            // checkBox_Return
            // 
            this.checkBox_Return.AutoEllipsis = true;
            this.checkBox_Return.Location = new System.Drawing.Point(42, 93);
            this.checkBox_Return.Name = "checkBox_Return";
            this.checkBox_Return.Size = new System.Drawing.Size(130, 23);
            this.checkBox_Return.TabIndex = 367;
            this.checkBox_Return.Text = "复位";
            this.checkBox_Return.UseVisualStyleBackColor = true;
            this.checkBox_Return.CheckedChanged += new System.EventHandler(this.checkBox_Return_CheckedChanged);
            // 
            // checkBox_DormancyMode
            // 
            this.checkBox_DormancyMode.AutoEllipsis = true;
            this.checkBox_DormancyMode.Location = new System.Drawing.Point(192, 52);
            this.checkBox_DormancyMode.Name = "checkBox_DormancyMode";
            this.checkBox_DormancyMode.Size = new System.Drawing.Size(98, 23);
            this.checkBox_DormancyMode.TabIndex = 366;
            this.checkBox_DormancyMode.Text = "休眠";
            this.checkBox_DormancyMode.UseVisualStyleBackColor = true;
            this.checkBox_DormancyMode.CheckedChanged += new System.EventHandler(this.checkBox_DormancyMode_CheckedChanged);
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(16, 135);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(597, 153);
            this.uC_ChipCurrentGain1.TabIndex = 361;
            // 
            // numericUpDown_BlackoutMode
            // 
            this.numericUpDown_BlackoutMode.Location = new System.Drawing.Point(192, 12);
            this.numericUpDown_BlackoutMode.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BlackoutMode.Name = "numericUpDown_BlackoutMode";
            this.numericUpDown_BlackoutMode.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlackoutMode.TabIndex = 413;
            this.numericUpDown_BlackoutMode.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // UC_ICN3100Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_ICN3100Extend";
            this.Size = new System.Drawing.Size(1319, 494);
            this.Load += new System.EventHandler(this.UC_ICN3100Extend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlackoutMode)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
