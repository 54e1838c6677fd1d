/*
 * Provides the settings panel for the DP3230 chip's extended properties, exported through MEF, and
 * edits a working copy of the chip property that the ScanBdProp setter takes in and that the
 * getter and SaveDataParam write back. Two views share that copy: a normal panel of numeric,
 * check-box and current-gain controls, and an expert panel that shows the first and third register
 * groups as raw bytes. Toggling the mode reads the view being left into the copy and then redraws
 * the view being entered. Before each redraw, save or default reset, the three RZ timing fields
 * are restored from values captured at the last ScanBdProp set, so register edits and defaults do
 * not alter them in what is saved or sent. The Send button saves, then writes both register groups
 * as broadcast requests, blocking up to five seconds for each acknowledgement and stopping at the
 * first failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Nova.Control;
using Nova.Drawing;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    //智能芯片拓展属性自定义生成UI
    [Export(typeof(UC_ChipExtendBase))]
    public class UC_DP3230Extend : UC_ChipExtendBase
    {
     

        //保存实体数据类，由于芯片属性界面打开关闭会导致实体数据类更新。
        private ChipDP3230RGBVExtendProperty _extendProperty = new ChipDP3230RGBVExtendProperty();

        /// <summary>
        /// Hold the RZ_T1H, RZ_T0H and RZ_DCLK values captured by the ScanBdProp setter;
        /// ResetScanBdPropData writes them back into the working copy so those fields keep their
        /// incoming values.
        /// </summary>
        private ushort _rZ_T1L;
        private ushort _rZ_T0L;
        private ushort _rZ_T;

        //IC对应的芯片初始化
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty(); 
        /// <summary>
        /// Set only by the mode button, so that UpDateModel carries values from the view being left
        /// into the working copy; the call from Load leaves it false and only shows the view.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True while UpDateModel sets the mode button's caption, so the TextChanged handler leaves
        /// that caption alone.
        /// </summary>
        private bool _isInitUI = false;

        private IContainer components = null;
        private CrystalButton crystalButton_expert;
        private CrystalButton crystalButton_DefalutValue;
        private CrystalButton crystalButton_SewndData;
        private Panel panel_Expert;
        private Panel panel_Normal;
        private UC_ChipExtendReg ChipExtReg1;
        private UC_ChipExtendReg ChipExtReg3;
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Label label_VsCorner;
        private NumericUpDown numericUpDown_GclkSet;
        private Label checkBox_MultiRate;
        private NumericUpDown numericUpDown_VsCorner;
        private CheckBox checkBox_PwmSavePd;
        private CheckBox checkBox_PwmOpt;
        private CheckBox checkBox_PwmAdd;
        private CheckBox checkBox_DisshdEn;
        private Label label_PwmSavePd;
        private Label label_PwmOpt;
        private Label label_PwmAdd;
        private Label label_DisshdEn;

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
                // Refreshes the published chip property from the working copy on every read; the
                // as cast gives null when ChipPropey holds another property type.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipDP3230RGBVExtendProperty);
                return _scanBoardProperty;
            }

            set
            {
                // Only a DP3230 property replaces the working copy and the captured RZ values; for
                // any other type both stay as they were, while the board property reference is
                // still replaced.
                if (value.ChipPropey is ChipDP3230RGBVExtendProperty)
                {
                    ChipDP3230RGBVExtendProperty extendProp = value.ChipPropey as ChipDP3230RGBVExtendProperty;
                    _extendProperty = extendProp.Clone() as ChipDP3230RGBVExtendProperty;
                    _rZ_T1L = extendProp.RZ_T1H;
                    _rZ_T0L = extendProp.RZ_T0H;
                    _rZ_T = extendProp.RZ_DCLK;
                }
                _scanBoardProperty = value;

            }
        }

        public UC_DP3230Extend()
        {
            InitializeComponent();
            ChipType = ChipType.Chip_DP3230;
        }

        private void UC_DP3230Extend_Load(object sender, EventArgs e)
        {
            // Order matters here: language text is loaded before UpDateModel looks up the mode
            // caption, and the gain step info is set before the views are filled.
            UpdateLanguage();
            Translate();
            UpDateModel(_extendProperty.IsAdvancedMode);

            //初始化电流增益UI
            InitCurrentGain(_extendProperty);

            UpdateNormalUI();
            UpdateAdvancedUI();

            // The designer places the expert panel beside the normal one at x=661; moving it onto
            // the normal panel and trimming the width from 1319 to 674 makes the two views
            // overlap, so only the visible one shows.
            panel_Expert.Location = panel_Normal.Location;
            Size = new Size(674, Size.Height);
        }

        public override void SaveDataParam()
        {
            // The saved mode picks which view is read, so values in the hidden view are not taken;
            // afterwards the board property is pointed at the working copy itself.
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
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipDP3230RGBVExtendProperty);
        }

        

        /// <summary>
        /// Register widgets take their names from entries 0 and 2 of StrRegList, matching the first
        /// and third groups that are shown.
        /// </summary>
        private void Translate()
        {
            ChipExtReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg3.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg1.RegName = StrRegList[0];
            ChipExtReg3.RegName = StrRegList[2];
        }

        private void ResetScanBdPropData()
        {
            _extendProperty.RZ_T1H = _rZ_T1L;
            _extendProperty.RZ_T0H = _rZ_T0L;
            _extendProperty.RZ_DCLK = _rZ_T;
        }

        private void UpdateAdvancedUI()
        {
            // The RZ fields are restored first so the byte groups shown carry the captured timing
            // values rather than any edited ones.
            ResetScanBdPropData();

            byte[] firstArray = _extendProperty.GetFirstGroupBytes();
            byte[] thirdArray = _extendProperty.GetThirdGroupBytes();
            ChipExtReg1.UpdataRegValue(firstArray);
            ChipExtReg3.UpdataRegValue(thirdArray);
        }

        //初始化电流增益UI
        private void InitCurrentGain(ChipDP3230RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null)
                return;
            //初始化电流增益UI
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain,
                _extendProperty.BlueGain);
        }

        private void GetAdvancedFromUI()
        {
            //专家模式的寄存器显示项
            byte[] firstArray = ChipExtReg1.GetRegValue();
            byte[] thirdArray = ChipExtReg3.GetRegValue();

            //专家模式非显示寄存器默认保留最后更改的状态。
            byte[] firstBytesToSave = new byte[8];
            byte[] thirdBytesToSave = new byte[8];
            // Each register group is copied into an 8-byte buffer, so shorter arrays are
            // zero-padded and an array longer than 8 makes Array.Copy throw.
            Array.Copy(firstArray, firstBytesToSave, firstArray.Length);
            Array.Copy(thirdArray, thirdBytesToSave, thirdArray.Length);

            // Byte 6 of the first group is forced to 1 only while the expert panel is shown;
            // UpDateModel hides the panel before calling this when switching to normal, so in that
            // case the byte keeps the value read from the widget.
            if (panel_Expert.Visible)
            {
                firstBytesToSave[6] = 1;
            }

            _extendProperty.FromFirstGroupBytes(firstBytesToSave);
            _extendProperty.FromThirdGroupBytes(thirdBytesToSave);
        }

        private void UpdateNormalUI()
        {
            // Restores the RZ fields, then pushes each normal-mode field and the RGB gains into
            // their controls.
            ResetScanBdPropData();

            SetNumericUpDownControlValue(numericUpDown_VsCorner, _extendProperty.VsCorner);
            SetNumericUpDownControlValue(numericUpDown_GclkSet, _extendProperty.GlckSet);
            checkBox_DisshdEn.Checked = _extendProperty.DisshdEn;
            checkBox_PwmAdd.Checked = _extendProperty.PwmAdd;
            checkBox_PwmOpt.Checked = _extendProperty.PwmOpt;
            checkBox_PwmSavePd.Checked = _extendProperty.PowerSavePd;


            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        private void GetNormalFromUI()
        {
            // The casts to byte fit because the designer limits VsCorner to 0–3 and GclkSet to
            // 1–3.
            _extendProperty.VsCorner = (byte)numericUpDown_VsCorner.Value;
            _extendProperty.GlckSet = (byte)numericUpDown_GclkSet.Value;
            _extendProperty.DisshdEn = checkBox_DisshdEn.Checked;
            _extendProperty.PwmAdd = checkBox_PwmAdd.Checked;
            _extendProperty.PwmOpt = checkBox_PwmOpt.Checked;
            _extendProperty.PowerSavePd = checkBox_PwmSavePd.Checked;

            int redGain, greenGain, blueGain;
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);

            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;
        }

        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            // The mode is flipped before UpDateModel runs so that it acts on the new mode, while
            // _isClick tells it to carry the old view's values over.
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);
        }

        //专家模式的显示切换
        private void UpDateModel(bool enable)
        {
            // With either property missing, the method returns before touching the panels, the
            // caption or _isInitUI.
            if ((_scanBoardProperty == null) || (_extendProperty == null))
                return;

            _isInitUI = true;
            string displayValue;
            if (enable)
            {
                panel_Expert.Visible = true;

                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out displayValue))
                    displayValue = "普通模式";

                crystalButton_expert.Text = displayValue;


                // Entering expert mode from a click reads the normal controls into the copy and
                // then redraws the registers, so edits made in the normal view show up as bytes.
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

                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out displayValue))
                    displayValue = "高级模式";

                crystalButton_expert.Text = displayValue;
               

                // Leaving expert mode from a click reads the register bytes into the copy before
                // the normal controls are redrawn from it.
                if (_isClick)
                {
                    GetAdvancedFromUI();
                    _isClick = false;
                }

                // The normal view is redrawn on every switch to normal, clicked or not; on load
                // the expert view is instead drawn by the caller.
                UpdateNormalUI();
            }

            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        #region 专家模式的显示切换

        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // Runs when the caption changes outside UpDateModel and derives it again from the
            // expert panel's visibility; the normal-panel case looks up the key SeniorSMode.
            if (!_isInitUI)
            {
                string displayValue = "高级模式";

                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out displayValue))
                        displayValue = "普通模式";
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out displayValue))
                        displayValue = "高级模式";
                }

                crystalButton_expert.Text = displayValue;
            }
        }

        #endregion

        /// <summary>
        /// 恢复默认值事件
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Once confirmed, this resets the working copy to chip defaults, restores the captured
            // RZ fields, publishes the copy to the board property and redraws whichever view is
            // visible; Cancel changes nothing.
            string msgContent = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");

            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, msgContent, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (result == DialogResult.OK)
            {
                //首先把芯片的默认值设置下去
                _extendProperty.SetChipRegisterDefaultValue();

                ResetScanBdPropData();
                _scanBoardProperty.ChipPropey = _extendProperty;
                _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipDP3230RGBVExtendProperty);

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
        ///发送拓展数据
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
                return;

            // Saving first makes the bytes sent match the current view and also updates the board
            // property.
            SaveDataParam();

            byte[] firstArray = _extendProperty.GetFirstGroupBytes();
            byte[] thirdArray = _extendProperty.GetThirdGroupBytes();
            string msg = "";

            // The first group goes out before the third, and a failed first write shows an error
            // without attempting the third; the address 0x0200008D is split into high word 0x0200
            // and low word 0x008D.
            if (!SendSynchronizeCmd(0x0200008D, firstArray))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out msg))
                    msg = "发送失败！";

                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                return;
            }

            if (!SendSynchronizeCmd(0x02000071, thirdArray))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out msg))
                    msg = "发送失败！";

                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                return;
            }

            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out msg))
                msg = "发送成功！";

            CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }

        /// <summary>
        /// Wraps the asynchronous write in a blocking call: the completion callback records success
        /// and signals the event while the caller waits up to 5000 ms. A failed submit or a timeout
        /// returns false, and a callback arriving after the timeout no longer affects the result.
        /// </summary>
        private bool SendSynchronizeCmd(uint address, byte[] data)
        {
            bool isSuccess = false;
            AutoResetEvent sendWaitEvent = new AutoResetEvent(false);

            // The request is built for the selected port with broadcast sender, port and
            // scan-board addresses.
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName,
                254, SystemAddress.SENDER_BROADCAST_ADDRESS,
                1, SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                (ushort)(address >> 16), (ushort)address, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                null, false, data,
                data.Length,
                null,
                delegate(object sender, CompletePackageRequestEventArgs obj)
                {
                    isSuccess = false;
                    // Any one of an OK ack code, a successful port result or an ok package result
                    // counts as success.
                    if ((obj.Request.AckCode == AckCodes.OK)
                    || (obj.Request.CommResult == Nova.IO.Port.CommResults.Success)
                    || (obj.Request.PackResult == PackageResults.ok))
                    {
                        isSuccess = true;
                    }

                    sendWaitEvent.Set();
                });

            // The request may be refused outright, in which case no callback is awaited.
            if (!ServerProxy.SendRequestWriteData(request))
                return false;

            if (!sendWaitEvent.WaitOne(5000))
                return false;

            return isSuccess;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose and when they exist,
            // then the base class releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls in designer form; both panels are laid out side by side here and
        /// moved in Load, and the button Click and caption TextChanged handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            FontAdjuster fontAdjuster1 = new FontAdjuster();
            crystalButton_expert = new CrystalButton();
            crystalButton_DefalutValue = new CrystalButton();
            crystalButton_SewndData = new CrystalButton();
            panel_Expert = new Panel();
            ChipExtReg3 = new UC_ChipExtendReg();
            ChipExtReg1 = new UC_ChipExtendReg();
            panel_Normal = new Panel();
            checkBox_PwmSavePd = new CheckBox();
            checkBox_PwmOpt = new CheckBox();
            checkBox_PwmAdd = new CheckBox();
            checkBox_DisshdEn = new CheckBox();
            numericUpDown_GclkSet = new NumericUpDown();
            checkBox_MultiRate = new Label();
            numericUpDown_VsCorner = new NumericUpDown();
            label_VsCorner = new Label();
            uC_ChipCurrentGain1 = new UC_ChipCurrentGain();
            label_DisshdEn = new Label();
            label_PwmAdd = new Label();
            label_PwmOpt = new Label();
            label_PwmSavePd = new Label();
            panel_Expert.SuspendLayout();
            panel_Normal.SuspendLayout();
            ((ISupportInitialize)numericUpDown_GclkSet).BeginInit();
            ((ISupportInitialize)numericUpDown_VsCorner).BeginInit();
            SuspendLayout();
            // 
            // crystalButton_expert
            // 
            crystalButton_expert.AutoEllipsis = true;
            crystalButton_expert.BackColor = Color.DodgerBlue;
            crystalButton_expert.BottonActivatedColor = Color.LimeGreen;
            crystalButton_expert.ButtonBusyBorderColor = Color.DimGray;
            crystalButton_expert.ButtonClickColor = Color.Green;
            crystalButton_expert.ButtonCornorRadius = 5;
            crystalButton_expert.ButtonFreeBorderColor = Color.DimGray;
            crystalButton_expert.ButtonSelectedColor = Color.LimeGreen;
            crystalButton_expert.ForeColor = Color.Black;
            crystalButton_expert.ImageAlign = ContentAlignment.MiddleLeft;
            crystalButton_expert.IsButtonFoucs = false;
            crystalButton_expert.Location = new Point(22, 454);
            crystalButton_expert.Name = "crystalButton_expert";
            crystalButton_expert.Size = new Size(112, 28);
            crystalButton_expert.TabIndex = 200;
            crystalButton_expert.Text = "高级模式";
            crystalButton_expert.Transparency = 50;
            crystalButton_expert.UseVisualStyleBackColor = false;
            crystalButton_expert.TextChanged += new EventHandler(crystalButton_expert_TextChanged);
            crystalButton_expert.Click += new EventHandler(crystalButton_expert_Click);
            // 
            // crystalButton_DefalutValue
            // 
            crystalButton_DefalutValue.AutoEllipsis = true;
            crystalButton_DefalutValue.BackColor = Color.DodgerBlue;
            crystalButton_DefalutValue.BottonActivatedColor = Color.LimeGreen;
            crystalButton_DefalutValue.ButtonBusyBorderColor = Color.DimGray;
            crystalButton_DefalutValue.ButtonClickColor = Color.Green;
            crystalButton_DefalutValue.ButtonCornorRadius = 5;
            crystalButton_DefalutValue.ButtonFreeBorderColor = Color.DimGray;
            crystalButton_DefalutValue.ButtonSelectedColor = Color.LimeGreen;
            crystalButton_DefalutValue.ForeColor = Color.Black;
            crystalButton_DefalutValue.ImageAlign = ContentAlignment.MiddleLeft;
            crystalButton_DefalutValue.IsButtonFoucs = false;
            crystalButton_DefalutValue.Location = new Point(426, 454);
            crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            crystalButton_DefalutValue.Size = new Size(104, 28);
            crystalButton_DefalutValue.TabIndex = 202;
            crystalButton_DefalutValue.Text = "默认设置";
            crystalButton_DefalutValue.Transparency = 50;
            crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            crystalButton_DefalutValue.Click += new EventHandler(crystalButton_DefalutValue_Click);
            // 
            // crystalButton_SewndData
            // 
            crystalButton_SewndData.AutoEllipsis = true;
            crystalButton_SewndData.BackColor = Color.DodgerBlue;
            crystalButton_SewndData.BottonActivatedColor = Color.LimeGreen;
            crystalButton_SewndData.ButtonBusyBorderColor = Color.DimGray;
            crystalButton_SewndData.ButtonClickColor = Color.Green;
            crystalButton_SewndData.ButtonCornorRadius = 5;
            crystalButton_SewndData.ButtonFreeBorderColor = Color.DimGray;
            crystalButton_SewndData.ButtonSelectedColor = Color.LimeGreen;
            crystalButton_SewndData.ForeColor = Color.Black;
            crystalButton_SewndData.ImageAlign = ContentAlignment.MiddleLeft;
            crystalButton_SewndData.IsButtonFoucs = false;
            crystalButton_SewndData.Location = new Point(548, 454);
            crystalButton_SewndData.Name = "crystalButton_SewndData";
            crystalButton_SewndData.Size = new Size(107, 28);
            crystalButton_SewndData.TabIndex = 201;
            crystalButton_SewndData.Text = "发送";
            crystalButton_SewndData.Transparency = 50;
            crystalButton_SewndData.UseVisualStyleBackColor = false;
            crystalButton_SewndData.Click += new EventHandler(crystalButton_SewndData_Click);
            // 
            // panel_Expert
            // 
            panel_Expert.Controls.Add(ChipExtReg3);
            panel_Expert.Controls.Add(ChipExtReg1);
            panel_Expert.Location = new Point(661, 8);
            panel_Expert.Name = "panel_Expert";
            panel_Expert.Size = new Size(649, 440);
            panel_Expert.TabIndex = 289;
            // 
            // ChipExtReg3
            // 
            ChipExtReg3.Location = new Point(15, 183);
            ChipExtReg3.Name = "ChipExtReg3";
            ChipExtReg3.RegName = "第三组寄存器";
            ChipExtReg3.Size = new Size(314, 150);
            ChipExtReg3.TabIndex = 6;
            // 
            // ChipExtReg1
            // 
            ChipExtReg1.Location = new Point(15, 12);
            ChipExtReg1.Name = "ChipExtReg1";
            ChipExtReg1.RegName = "第一组寄存器";
            ChipExtReg1.Size = new Size(314, 150);
            ChipExtReg1.TabIndex = 4;
            // 
            // panel_Normal
            // 
            panel_Normal.AutoScroll = true;
            panel_Normal.Controls.Add(label_PwmSavePd);
            panel_Normal.Controls.Add(label_PwmOpt);
            panel_Normal.Controls.Add(label_PwmAdd);
            panel_Normal.Controls.Add(label_DisshdEn);
            panel_Normal.Controls.Add(checkBox_PwmSavePd);
            panel_Normal.Controls.Add(checkBox_PwmOpt);
            panel_Normal.Controls.Add(checkBox_PwmAdd);
            panel_Normal.Controls.Add(checkBox_DisshdEn);
            panel_Normal.Controls.Add(numericUpDown_GclkSet);
            panel_Normal.Controls.Add(checkBox_MultiRate);
            panel_Normal.Controls.Add(numericUpDown_VsCorner);
            panel_Normal.Controls.Add(label_VsCorner);
            panel_Normal.Controls.Add(uC_ChipCurrentGain1);
            panel_Normal.Location = new Point(6, 11);
            panel_Normal.Name = "panel_Normal";
            panel_Normal.Size = new Size(649, 437);
            panel_Normal.TabIndex = 203;
            // 
            // checkBox_PwmSavePd
            // 
            checkBox_PwmSavePd.AutoEllipsis = true;
            checkBox_PwmSavePd.Location = new Point(130, 219);
            checkBox_PwmSavePd.Name = "checkBox_PwmSavePd";
            checkBox_PwmSavePd.Size = new Size(75, 21);
            checkBox_PwmSavePd.TabIndex = 416;
            checkBox_PwmSavePd.UseVisualStyleBackColor = true;
            // 
            // checkBox_PwmOpt
            // 
            checkBox_PwmOpt.AutoEllipsis = true;
            checkBox_PwmOpt.Location = new Point(130, 180);
            checkBox_PwmOpt.Name = "checkBox_PwmOpt";
            checkBox_PwmOpt.Size = new Size(128, 21);
            checkBox_PwmOpt.TabIndex = 415;
            checkBox_PwmOpt.UseVisualStyleBackColor = true;
            // 
            // checkBox_PwmAdd
            // 
            checkBox_PwmAdd.AutoEllipsis = true;
            checkBox_PwmAdd.Location = new Point(130, 138);
            checkBox_PwmAdd.Name = "checkBox_PwmAdd";
            checkBox_PwmAdd.Size = new Size(75, 21);
            checkBox_PwmAdd.TabIndex = 414;
            checkBox_PwmAdd.UseVisualStyleBackColor = true;
            // 
            // checkBox_DisshdEn
            // 
            checkBox_DisshdEn.AutoEllipsis = true;
            checkBox_DisshdEn.Location = new Point(130, 98);
            checkBox_DisshdEn.Name = "checkBox_DisshdEn";
            checkBox_DisshdEn.Size = new Size(75, 21);
            checkBox_DisshdEn.TabIndex = 413;
            checkBox_DisshdEn.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_GclkSet
            // 
            numericUpDown_GclkSet.Location = new Point(160, 53);
            numericUpDown_GclkSet.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_GclkSet.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_GclkSet.Name = "numericUpDown_GclkSet";
            numericUpDown_GclkSet.Size = new Size(75, 21);
            numericUpDown_GclkSet.TabIndex = 412;
            numericUpDown_GclkSet.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_MultiRate
            // 
            checkBox_MultiRate.AutoEllipsis = true;
            checkBox_MultiRate.Location = new Point(24, 53);
            checkBox_MultiRate.Name = "checkBox_MultiRate";
            checkBox_MultiRate.Size = new Size(130, 23);
            checkBox_MultiRate.TabIndex = 411;
            checkBox_MultiRate.Text = "倍频：";
            checkBox_MultiRate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_VsCorner
            // 
            numericUpDown_VsCorner.Location = new Point(160, 21);
            numericUpDown_VsCorner.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_VsCorner.Name = "numericUpDown_VsCorner";
            numericUpDown_VsCorner.Size = new Size(75, 21);
            numericUpDown_VsCorner.TabIndex = 410;
            numericUpDown_VsCorner.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_VsCorner
            // 
            label_VsCorner.AutoEllipsis = true;
            label_VsCorner.Location = new Point(24, 21);
            label_VsCorner.Name = "label_VsCorner";
            label_VsCorner.Size = new Size(130, 23);
            label_VsCorner.TabIndex = 361;
            label_VsCorner.Text = "拐点选择：";
            label_VsCorner.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uC_ChipCurrentGain1
            // 
            uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            uC_ChipCurrentGain1.LanguageFileName = "";
            uC_ChipCurrentGain1.LanguageTable = null;
            uC_ChipCurrentGain1.Location = new Point(3, 265);
            uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            uC_ChipCurrentGain1.ProxyLangName = "";
            uC_ChipCurrentGain1.Size = new Size(632, 145);
            uC_ChipCurrentGain1.TabIndex = 360;
            // 
            // label_DisshdEn
            // 
            label_DisshdEn.AutoEllipsis = true;
            label_DisshdEn.Location = new Point(24, 98);
            label_DisshdEn.Name = "label_DisshdEn";
            label_DisshdEn.Size = new Size(91, 23);
            label_DisshdEn.TabIndex = 417;
            label_DisshdEn.Text = "消影：";
            label_DisshdEn.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_PwmAdd
            // 
            label_PwmAdd.AutoEllipsis = true;
            label_PwmAdd.Location = new Point(25, 136);
            label_PwmAdd.Name = "label_PwmAdd";
            label_PwmAdd.Size = new Size(90, 23);
            label_PwmAdd.TabIndex = 418;
            label_PwmAdd.Text = "PWM展开：";
            label_PwmAdd.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_PwmOpt
            // 
            label_PwmOpt.AutoEllipsis = true;
            label_PwmOpt.Location = new Point(25, 180);
            label_PwmOpt.Name = "label_PwmOpt";
            label_PwmOpt.Size = new Size(90, 23);
            label_PwmOpt.TabIndex = 419;
            label_PwmOpt.Text = "PWM显示优化：";
            label_PwmOpt.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_PwmSavePd
            // 
            label_PwmSavePd.AutoEllipsis = true;
            label_PwmSavePd.Location = new Point(24, 217);
            label_PwmSavePd.Name = "label_PwmSavePd";
            label_PwmSavePd.Size = new Size(91, 23);
            label_PwmSavePd.TabIndex = 420;
            label_PwmSavePd.Text = "黑屏节能：";
            label_PwmSavePd.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UC_DP3230Extend
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.AliceBlue;
            Controls.Add(panel_Expert);
            Controls.Add(crystalButton_expert);
            Controls.Add(crystalButton_DefalutValue);
            Controls.Add(crystalButton_SewndData);
            Controls.Add(panel_Normal);
            Name = "UC_DP3230Extend";
            Size = new Size(1319, 494);
            Load += new EventHandler(UC_DP3230Extend_Load);
            panel_Expert.ResumeLayout(false);
            panel_Normal.ResumeLayout(false);
            ((ISupportInitialize)numericUpDown_GclkSet).EndInit();
            ((ISupportInitialize)numericUpDown_VsCorner).EndInit();
            ResumeLayout(false);
        }
    }
}
