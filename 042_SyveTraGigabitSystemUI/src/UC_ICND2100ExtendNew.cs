/*
 * Provides a MEF-exported WinForms control that edits ICND2100 chip settings for red, green and
 * blue, plus a VRed set copied from red, and broadcasts them as a config-register write. The
 * settings live in one ChipICND2100RGBVExtendProperty, which the ScanBdProp setter fills from the
 * host and the getter pushes back. Two views edit it: a normal view with check boxes and 8-step
 * voltage drop-downs, and an advanced panel of raw hex low/high bytes. Switching views moves the
 * data from the view being left into the other. Sending builds an 11-byte command and reports the
 * result in a message box on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;

using System.Windows.Forms;
using Nova.Message.Common;


using SyveTra.GigabitSystem.ChipDataClass.扩展属性;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Equipment.Protocol.TGProtocol;



namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Exported under the base type UC_ChipExtendBase, so a host importing that type through MEF
    /// composition can discover this control.
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    [Export(typeof(UC_ChipExtendBase))]

    public class UC_ICND2100ExtendNew : UC_ChipExtendBase
    {
        /// <summary>
        /// Working copy of the chip settings. InitChip2100ExtendData creates it only when it is
        /// null, so values set earlier through ScanBdProp survive the Load handler.
        /// </summary>
        private ChipICND2100RGBVExtendProperty _chip2100RGBVExtendPropey;

        public byte ChipLibVersion
        {
            get { return 0; }
        }

        public ChipICND2100RGBVExtendProperty Chip2100RGBVExtendPropey
        {
            get { return _chip2100RGBVExtendPropey; }
        }

        /// <summary>
        /// Getter and setter move data between the host's scan board object and the control's own
        /// chip settings.
        /// </summary>
        public override SyveTra.GigabitSystem.Common.ScanBoardProperty ScanBdProp
        {
            get
            {
                // Pushes the edited chip settings into the base object's chip property before it
                // is returned. The `as` cast yields null when that property is of another type.
                _chip2100RGBVExtendPropey.CopyTo(base.ScanBdProp.ChipPropey as ChipICND2100RGBVExtendProperty);
                // These four fields come from the object last passed to the setter, or from a
                // default ScanBoardProperty if the setter has not run yet.
                base.ScanBdProp.IsClearGhost = _scanBoardProperty.IsClearGhost;
                base.ScanBdProp.MBI515xDhT = _scanBoardProperty.MBI515xDhT;
                base.ScanBdProp.RowChangePoint = _scanBoardProperty.RowChangePoint;
                base.ScanBdProp.IsStarSwipPoint = _scanBoardProperty.IsStarSwipPoint;
                return base.ScanBdProp;
            }
            set
            {

                // The setter may run before Load, so it makes sure the chip settings exist first.
                if (_chip2100RGBVExtendPropey == null)
                {
                    InitChip2100ExtendData();
                }

                // If the incoming chip property is of another type, the current colour settings
                // are kept, but the scan board object is still replaced below.
                if (value.ChipPropey is ChipICND2100RGBVExtendProperty)
                {
                    ChipICND2100RGBVExtendProperty valuetmp = value.ChipPropey as ChipICND2100RGBVExtendProperty;
                    valuetmp.RedProperty.CopyTo(_chip2100RGBVExtendPropey.RedProperty);
                    valuetmp.GreenProperty.CopyTo(_chip2100RGBVExtendPropey.GreenProperty);
                    valuetmp.BlueProperty.CopyTo(_chip2100RGBVExtendPropey.BlueProperty);
                    // VRed takes the red settings, matching how the other write paths mirror red
                    // into VRed.
                    valuetmp.RedProperty.CopyTo(_chip2100RGBVExtendPropey.VRedProperty);
                }
                _scanBoardProperty = value;
                // Keeps the chip's scan type in step with the module's scan type in the new scan
                // board.
                _chip2100RGBVExtendPropey.ScanType = _scanBoardProperty.StandardLedModuleProp.ScanType;
                base.ScanBdProp = value;
            }
        }
        /// <summary>
        /// 用于电压选择
        /// </summary>
        private BindingSource _rVoltage = new BindingSource();
        /// <summary>
        /// Each binding source feeds one voltage combo box. InitVoltageControl fills all three with
        /// the same eight item objects.
        /// </summary>
        private BindingSource _gVoltage = new BindingSource();
        private BindingSource _bVoltage = new BindingSource();

        /// <summary>
        /// Last scan board assigned through ScanBdProp. The getter copies its ghost, row-change and
        /// swipe fields back onto base.ScanBdProp.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        private System.ComponentModel.IContainer components = null;

        #region
        /// <summary>
        /// 高级初始化构造函数
        /// </summary>
        public UC_ICND2100ExtendNew()
        {
            // Creates the controls first, so that later setup and the ScanBdProp setter can touch
            // them.
            InitializeComponent();
            this.ChipType = ChipType.ICND2100;
            InitChip2100ExtendData();
        }
        #endregion

        #region 应用系统主体框架接口
        private void UC_ICND2100ExtendNew_Load(object sender, EventArgs e)
        {
            // Does nothing if the data already exists, so values assigned before Load are the ones
            // shown.
            InitChip2100ExtendData();
            InitChip2100UI();
        }

        private void InitChip2100UI()
        {
            // The combos must be bound before UpdateNormalUI sets their Text, or there are no
            // items to match.
            InitVoltageControl();
            UpdateNormalUI();
            UpdataAdvanceModelUI();
        }

        /// <summary>
        /// Reads from whichever view is active. The red property's IsAdvanceModel flag serves as
        /// the mode flag for the whole control.
        /// </summary>
        public override void SaveDataParam()
        {
            if (_chip2100RGBVExtendPropey == null)
            {
                InitChip2100ExtendData();
            }
            if (_chip2100RGBVExtendPropey.RedProperty.IsAdvanceModel)
            {
                GetAdvanceModelData();
            }
            else
            {
                GetDataFormNormalUI();
            }
        }

        /// <summary>
        /// 将界面数据传入到实体对象中
        /// </summary>
        /// <returns>成功返回true，失败返回false</returns>
        public bool GetDataFormNormalUI()
        {
            // With DropDownList combos, empty Text means no selection. In that case nothing is
            // written and false is returned.
            if (!String.IsNullOrEmpty(comboBox_RVoltage.Text)
                    && !String.IsNullOrEmpty(comboBox_GVoltage.Text)
                    && !String.IsNullOrEmpty(comboBox_BVoltage.Text))
            {
                _chip2100RGBVExtendPropey.RedProperty.IsEliminateShadow = checkBox_Red.Checked;
                _chip2100RGBVExtendPropey.GreenProperty.IsEliminateShadow = checkBox_Green.Checked;
                _chip2100RGBVExtendPropey.BlueProperty.IsEliminateShadow = checkBox_Blue.Checked;
                _chip2100RGBVExtendPropey.VRedProperty.IsEliminateShadow = checkBox_Red.Checked;

                // SelectedIndex equals the item's Data value because InitVoltageControl adds the
                // items in index order 0 to 7.
                _chip2100RGBVExtendPropey.RedProperty.TurningPointVoltage = comboBox_RVoltage.SelectedIndex;
                _chip2100RGBVExtendPropey.GreenProperty.TurningPointVoltage = comboBox_GVoltage.SelectedIndex;
                _chip2100RGBVExtendPropey.BlueProperty.TurningPointVoltage = comboBox_BVoltage.SelectedIndex;
                _chip2100RGBVExtendPropey.VRedProperty.TurningPointVoltage = comboBox_RVoltage.SelectedIndex;
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 初始化实体属性对象
        /// </summary>
        private void InitChip2100ExtendData()
        {
            if (_chip2100RGBVExtendPropey == null)
            {
                _chip2100RGBVExtendPropey = new ChipICND2100RGBVExtendProperty();
            }

        }

        /// <summary>
        /// 初始化电压拐点控件
        /// </summary>
        private void InitVoltageControl()
        {
            Binding binding = null;

            // Clearing first keeps a repeated Load from appending a second set of eight items.
            _rVoltage.Clear();
            _gVoltage.Clear();
            _bVoltage.Clear();

            float tempVoltage = 0;

            for (int index = 0; index < 8; index++)
            {
                // Steps 0 to 7 map to about 0.23 V up to 0.3805 V. For example, index 3 gives 3 ×
                // 0.0215 + 0.23 ≈ 0.2945.
                tempVoltage = index * 0.0215f + 0.23f;
                // Name holds the displayed voltage text and Data holds the step index. The same
                // object is shared by all three lists.
                ComboBoxDataSet data = new ComboBoxDataSet(tempVoltage.ToString(), index);
                _rVoltage.Add(data);
                _gVoltage.Add(data);
                _bVoltage.Add(data);
            }

            comboBox_RVoltage.DisplayMember = "Name";
            comboBox_RVoltage.ValueMember = "Data";
            comboBox_RVoltage.DataSource = _rVoltage;
            // SelectedValue is matched against Data, so the stored step index picks the item.
            comboBox_RVoltage.SelectedValue = _chip2100RGBVExtendPropey.RedProperty.TurningPointVoltage;
            comboBox_GVoltage.DisplayMember = "Name";
            comboBox_GVoltage.ValueMember = "Data";
            comboBox_GVoltage.DataSource = _gVoltage;
            comboBox_GVoltage.SelectedValue = _chip2100RGBVExtendPropey.GreenProperty.TurningPointVoltage;
            comboBox_BVoltage.DisplayMember = "Name";
            comboBox_BVoltage.ValueMember = "Data";
            comboBox_BVoltage.DataSource = _bVoltage;
            comboBox_BVoltage.SelectedValue = _chip2100RGBVExtendPropey.BlueProperty.TurningPointVoltage;
        }


        /// <summary>
        /// 根据界面下拉菜单获取实体对象电压拐点
        /// </summary>
        /// <param name="strVoltage">电压文本</param>
        /// <returns>电压值</returns>
        private int GetVoltageFromText(string strVoltage)
        {
            int value = 0;
            double temp = Convert.ToDouble(strVoltage);
            // The int cast truncates toward zero.
            value = (int)((temp - 0.23f) / 0.215);
            return value;
        }

        #region 对接发送和读取底层的接口

        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            Byte[] commandParam = null;
            // In advanced mode the hex boxes are packed directly, and the chip property is not
            // updated by this path.
            if (_chip2100RGBVExtendPropey.RedProperty.IsAdvanceModel)
            {
                // Layout: 0x69, 0xFF, 0xFF, then low/high byte pairs for red, green and blue, then
                // a repeat of the red pair.
                commandParam = new Byte[11];
                commandParam[0] = 0x69;
                commandParam[1] = 0xFF;
                commandParam[2] = 0xFF;
                // Base-16 parsing throws if a box does not hold a valid hex byte.
                commandParam[3] = Convert.ToByte(textBox_RLow.Text, 16);
                commandParam[4] = Convert.ToByte(textBox_RHigh.Text, 16);
                commandParam[5] = Convert.ToByte(textBox_GLow.Text, 16);
                commandParam[6] = Convert.ToByte(textBox_GHigh.Text, 16);
                commandParam[7] = Convert.ToByte(textBox_BLow.Text, 16);
                commandParam[8] = Convert.ToByte(textBox_BHigh.Text, 16);
                commandParam[9] = commandParam[3];
                commandParam[10] = commandParam[4];
            }
            else
            {
                // The return value is ignored. If a combo is empty, the previously stored settings
                // are packed instead.
                GetDataFormNormalUI();
                commandParam = GetFromUIData();
            }

            // Broadcasts to every sender, port and scan board address.
            // CompleteRequestSendExtendData receives the outcome.
            PackageRequestWriteData cmdRq =
                        TGProtocolParser.SetConfigRegister(
                        SelectedPortName,
                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                        SystemAddress.PORT_BROADCAST_ADDRESS,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SetConfigRegister",
                        false,
                        commandParam,
                        null,
                        CompleteRequestSendExtendData);



            ServerProxy.SendRequestWriteData(cmdRq);

        }


        /// <summary>
        /// Completion callback for the send. It may arrive on a non-UI thread.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                string str = string.Empty;
                // Success needs all three: ACK code 0, a successful transfer and an ok package
                // result.
                if (e.Request.AckCode == 0 &&
              e.Request.CommResult == Nova.IO.Port.CommResults.Success
              && e.Request.PackResult == PackageResults.ok)
                {
                    // Falls back to a built-in string when the language table has no entry. Both
                    // outcomes use the Warning icon.
                    if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out str))
                    {
                        str = "发送成功！";
                    }
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                    {
                        str = "发送失败！";
                    }
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                }

            }
            else
            {
                CompletePackageRequestEventHandler EvenEnd;
                EvenEnd = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                // Invoke blocks the calling thread until this same method has run again on the UI
                // thread, where it takes the first branch.
                this.Invoke(EvenEnd, new object[] { sender, e });
            }

        }

        /// <summary>
        /// 根据多个驱动芯片组成byte数组
        /// </summary>
        /// <returns></returns>
        private byte[] GetFromUIData()
        {
            // Packs the three colour register words from the stored settings, low byte first.
            Byte[] commandParam = new Byte[11];
            commandParam[0] = 0x69;
            commandParam[1] = 0xFF;
            commandParam[2] = 0xFF;
            UInt16 adr0 = 0;

            // Each colour starts from its stored register value and replaces only the low nibble.
            adr0 = _chip2100RGBVExtendPropey.RedProperty.RedRegValueConfigFirst;
            int isEliminateShadow = GetIsEliminateShadow(_chip2100RGBVExtendPropey.RedProperty.IsEliminateShadow);
            // Bit 3 is the shadow flag and bits 0–2 hold the voltage step (0–7). Example: 0x1234
            // with flag on and step 5 gives 0x1230 | 0x8 | 0x5 = 0x123D, sent as 0x3D then 0x12.
            adr0 = (UInt16)((isEliminateShadow << 3) | _chip2100RGBVExtendPropey.RedProperty.TurningPointVoltage | (adr0 & 0xfff0));
            commandParam[3] = (Byte)(adr0);
            commandParam[4] = (Byte)(adr0 >> 8);

            adr0 = _chip2100RGBVExtendPropey.GreenProperty.GreenRegValueConfigFirst;
            int isEliminateShadow1 = GetIsEliminateShadow(_chip2100RGBVExtendPropey.GreenProperty.IsEliminateShadow);
            adr0 = (UInt16)((isEliminateShadow1 << 3) | _chip2100RGBVExtendPropey.GreenProperty.TurningPointVoltage | (adr0 & 0xfff0));
            commandParam[5] = (Byte)(adr0);
            commandParam[6] = (Byte)(adr0 >> 8);

            adr0 = _chip2100RGBVExtendPropey.BlueProperty.BlueRegValueConfigFirst;
            int isEliminateShadow2 = GetIsEliminateShadow(_chip2100RGBVExtendPropey.BlueProperty.IsEliminateShadow);
            adr0 = (UInt16)((isEliminateShadow2 << 3) | _chip2100RGBVExtendPropey.BlueProperty.TurningPointVoltage | (adr0 & 0xfff0));
            commandParam[7] = (Byte)(adr0);
            commandParam[8] = (Byte)(adr0 >> 8);
            // The final pair repeats red, in the slot used for VRed.
            commandParam[9] = commandParam[3];
            commandParam[10] = commandParam[4];
            return commandParam;
        }

        private int GetIsEliminateShadow(bool isEliminateShadow)
        {
            if (isEliminateShadow)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Any value other than 1 maps to false.
        /// </summary>
        private bool GetFromEliminateShadow(int eliminateShadow)
        {
            if (eliminateShadow == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// 初始化UI界面
        /// </summary>
        /// <param name="isAdvanceModel">判断当前是否为高级模式</param>
        private void EnableUI(bool isAdvanceModel)
        {
            string strTmp;


            // The parameter is the mode being left, so each call toggles to the other mode.
            if (isAdvanceModel)     //当前为高级模式
            {
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strTmp))
                {
                    strTmp = "普通模式";

                }

                // After the switch, the button caption names the mode now entered.
                crystalButton_Advance.Text = strTmp;

                panel_Advance.Visible = false;
                // Flips the shared mode flag before ParamTransfer runs. ParamTransfer still gets
                // the old mode through its parameter.
                _chip2100RGBVExtendPropey.RedProperty.IsAdvanceModel = false;
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strTmp))
                {
                    strTmp = "高级模式";
                }

                crystalButton_Advance.Text = strTmp;
                panel_Advance.Visible = true;
                _chip2100RGBVExtendPropey.RedProperty.IsAdvanceModel = true;
            }
            // Reads from the view being left and refreshes the one being entered, so edits carry
            // across the switch.
            ParamTransfer(isAdvanceModel);
        }

        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Passing the current flag makes each click toggle between views.
            EnableUI(_chip2100RGBVExtendPropey.RedProperty.IsAdvanceModel);
        }

        /// <summary>
        /// 保存数据到实体中
        /// </summary>
        /// <param name="isAdvanceModel">判断保存数据来源于哪个界面</param>
        private void ParamTransfer(bool isAdvanceModel)
        {

            // Advanced: parse the hex boxes into the property, then refresh the check boxes and
            // combos. Normal: read the check boxes and combos, then refresh the hex boxes.
            if (isAdvanceModel)
            {
                GetAdvanceModelData();
                UpdateNormalUI();
            }
            else
            {
                GetDataFormNormalUI();
                UpdataAdvanceModelUI();
            }
        }

        private void UpdateNormalUI()
        {
            if (_chip2100RGBVExtendPropey != null)
            {
                checkBox_Red.Checked = _chip2100RGBVExtendPropey.RedProperty.IsEliminateShadow;
                checkBox_Green.Checked = _chip2100RGBVExtendPropey.GreenProperty.IsEliminateShadow;
                checkBox_Blue.Checked = _chip2100RGBVExtendPropey.BlueProperty.IsEliminateShadow;
                // Assigned last, so the red check box ends up showing VRed's shadow flag.
                checkBox_Red.Checked = _chip2100RGBVExtendPropey.VRedProperty.IsEliminateShadow;

                // Rebuilds the display text as 0.23 + step × 0.0215. On a DropDownList, setting
                // Text selects the item whose text matches.
                comboBox_RVoltage.Text = (_chip2100RGBVExtendPropey.RedProperty.TurningPointVoltage * 0.0215 + 0.23).ToString();
                comboBox_GVoltage.Text = (_chip2100RGBVExtendPropey.GreenProperty.TurningPointVoltage * 0.0215 + 0.23).ToString();
                comboBox_BVoltage.Text = (_chip2100RGBVExtendPropey.BlueProperty.TurningPointVoltage * 0.0215 + 0.23).ToString();
            }

        }

        private void UpdataAdvanceModelUI()
        {
            if (_chip2100RGBVExtendPropey != null)
            {
                // Bytes 0–5 are the low/high pairs for red, green and blue. Each is shown as two
                // hex digits, e.g. 0x3D becomes "3D".
                Byte[] firsrGroupByte = _chip2100RGBVExtendPropey.GetFirstGroupBytes();
                textBox_RLow.Text = firsrGroupByte[0].ToString("X2");
                textBox_RHigh.Text = firsrGroupByte[1].ToString("X2");

                textBox_GLow.Text = firsrGroupByte[2].ToString("X2");
                textBox_GHigh.Text = firsrGroupByte[3].ToString("X2");

                textBox_BLow.Text = firsrGroupByte[4].ToString("X2");
                textBox_BHigh.Text = firsrGroupByte[5].ToString("X2");
            }
        }

        private void GetAdvanceModelData()
        {
            // Eight bytes: the six box values plus a copy of the red pair for VRed.
            Byte[] firstGroupBytes = new Byte[8];
            // Boxes are limited to two characters, so the parsed value fits a byte. Empty or
            // non-hex text throws.
            firstGroupBytes[0] = (Byte)(Convert.ToInt16(textBox_RLow.Text, 16));
            firstGroupBytes[1] = (Byte)(Convert.ToInt16(textBox_RHigh.Text, 16));

            firstGroupBytes[2] = (Byte)(Convert.ToInt16(textBox_GLow.Text, 16));
            firstGroupBytes[3] = (Byte)(Convert.ToInt16(textBox_GHigh.Text, 16));

            firstGroupBytes[4] = (Byte)(Convert.ToInt16(textBox_BLow.Text, 16));
            firstGroupBytes[5] = (Byte)(Convert.ToInt16(textBox_BHigh.Text, 16));

            firstGroupBytes[6] = firstGroupBytes[0];
            firstGroupBytes[7] = firstGroupBytes[1];

            _chip2100RGBVExtendPropey.FromFirstGroupBytes(firstGroupBytes);
        }

        /// <summary>
        /// Disposes designer-owned components, if any, before the base control cleans up.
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
        /// Lays out the normal controls and the advanced panel in the same area. The panel starts
        /// hidden and covers the normal controls when EnableUI shows it. This method also wires
        /// both button clicks and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.label_red = new System.Windows.Forms.Label();
            this.label_Green = new System.Windows.Forms.Label();
            this.label_blue = new System.Windows.Forms.Label();
            this.label_EliminateEable = new System.Windows.Forms.Label();
            this.label_Voltage = new System.Windows.Forms.Label();
            this.checkBox_Red = new System.Windows.Forms.CheckBox();
            this.checkBox_Green = new System.Windows.Forms.CheckBox();
            this.checkBox_Blue = new System.Windows.Forms.CheckBox();
            this.comboBox_RVoltage = new System.Windows.Forms.ComboBox();
            this.comboBox_GVoltage = new System.Windows.Forms.ComboBox();
            this.comboBox_BVoltage = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel_Advance = new System.Windows.Forms.Panel();
            this.textBox_BLow = new System.Windows.Forms.TextBox();
            this.textBox_BHigh = new System.Windows.Forms.TextBox();
            this.textBox_GLow = new System.Windows.Forms.TextBox();
            this.textBox_GHigh = new System.Windows.Forms.TextBox();
            this.textBox_RLow = new System.Windows.Forms.TextBox();
            this.label_L = new System.Windows.Forms.Label();
            this.label_H = new System.Windows.Forms.Label();
            this.label_B = new System.Windows.Forms.Label();
            this.label_G = new System.Windows.Forms.Label();
            this.textBox_RHigh = new System.Windows.Forms.TextBox();
            this.label_R = new System.Windows.Forms.Label();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.panel_Advance.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 3;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(276, 177);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_Send.TabIndex = 38;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // label_red
            // 
            this.label_red.AutoEllipsis = true;
            this.label_red.Location = new System.Drawing.Point(113, 41);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(53, 20);
            this.label_red.TabIndex = 39;
            this.label_red.Text = "R";
            // 
            // label_Green
            // 
            this.label_Green.AutoEllipsis = true;
            this.label_Green.Location = new System.Drawing.Point(204, 41);
            this.label_Green.Name = "label_Green";
            this.label_Green.Size = new System.Drawing.Size(53, 20);
            this.label_Green.TabIndex = 40;
            this.label_Green.Text = "G";
            // 
            // label_blue
            // 
            this.label_blue.AutoEllipsis = true;
            this.label_blue.Location = new System.Drawing.Point(308, 41);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(53, 20);
            this.label_blue.TabIndex = 41;
            this.label_blue.Text = "B";
            // 
            // label_EliminateEable
            // 
            this.label_EliminateEable.AutoEllipsis = true;
            this.label_EliminateEable.Location = new System.Drawing.Point(14, 82);
            this.label_EliminateEable.Name = "label_EliminateEable";
            this.label_EliminateEable.Size = new System.Drawing.Size(68, 20);
            this.label_EliminateEable.TabIndex = 42;
            this.label_EliminateEable.Text = "消影使能:";
            // 
            // label_Voltage
            // 
            this.label_Voltage.AutoEllipsis = true;
            this.label_Voltage.Location = new System.Drawing.Point(14, 135);
            this.label_Voltage.Name = "label_Voltage";
            this.label_Voltage.Size = new System.Drawing.Size(68, 20);
            this.label_Voltage.TabIndex = 43;
            this.label_Voltage.Text = "恒流电压：";
            // 
            // checkBox_Red
            // 
            this.checkBox_Red.AutoSize = true;
            this.checkBox_Red.Location = new System.Drawing.Point(103, 82);
            this.checkBox_Red.Name = "checkBox_Red";
            this.checkBox_Red.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Red.TabIndex = 44;
            this.checkBox_Red.Text = "开启";
            this.checkBox_Red.UseVisualStyleBackColor = true;
            // 
            // checkBox_Green
            // 
            this.checkBox_Green.AutoSize = true;
            this.checkBox_Green.Location = new System.Drawing.Point(206, 81);
            this.checkBox_Green.Name = "checkBox_Green";
            this.checkBox_Green.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Green.TabIndex = 45;
            this.checkBox_Green.Text = "开启";
            this.checkBox_Green.UseVisualStyleBackColor = true;
            // 
            // checkBox_Blue
            // 
            this.checkBox_Blue.AutoSize = true;
            this.checkBox_Blue.Location = new System.Drawing.Point(305, 82);
            this.checkBox_Blue.Name = "checkBox_Blue";
            this.checkBox_Blue.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Blue.TabIndex = 46;
            this.checkBox_Blue.Text = "开启";
            this.checkBox_Blue.UseVisualStyleBackColor = true;
            // 
            // comboBox_RVoltage
            // 
            this.comboBox_RVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RVoltage.FormattingEnabled = true;
            this.comboBox_RVoltage.Location = new System.Drawing.Point(85, 132);
            this.comboBox_RVoltage.Name = "comboBox_RVoltage";
            this.comboBox_RVoltage.Size = new System.Drawing.Size(63, 20);
            this.comboBox_RVoltage.TabIndex = 178;
            // 
            // comboBox_GVoltage
            // 
            this.comboBox_GVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GVoltage.FormattingEnabled = true;
            this.comboBox_GVoltage.Location = new System.Drawing.Point(183, 132);
            this.comboBox_GVoltage.Name = "comboBox_GVoltage";
            this.comboBox_GVoltage.Size = new System.Drawing.Size(61, 20);
            this.comboBox_GVoltage.TabIndex = 179;
            // 
            // comboBox_BVoltage
            // 
            this.comboBox_BVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BVoltage.FormattingEnabled = true;
            this.comboBox_BVoltage.Location = new System.Drawing.Point(286, 132);
            this.comboBox_BVoltage.Name = "comboBox_BVoltage";
            this.comboBox_BVoltage.Size = new System.Drawing.Size(64, 20);
            this.comboBox_BVoltage.TabIndex = 180;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(250, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 20);
            this.label1.TabIndex = 181;
            this.label1.Text = "V";
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(150, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 20);
            this.label2.TabIndex = 182;
            this.label2.Text = "V";
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.Location = new System.Drawing.Point(356, 137);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 20);
            this.label3.TabIndex = 183;
            this.label3.Text = "V";
            // 
            // panel_Advance
            // 
            this.panel_Advance.Controls.Add(this.textBox_BLow);
            this.panel_Advance.Controls.Add(this.textBox_BHigh);
            this.panel_Advance.Controls.Add(this.textBox_GLow);
            this.panel_Advance.Controls.Add(this.textBox_GHigh);
            this.panel_Advance.Controls.Add(this.textBox_RLow);
            this.panel_Advance.Controls.Add(this.label_L);
            this.panel_Advance.Controls.Add(this.label_H);
            this.panel_Advance.Controls.Add(this.label_B);
            this.panel_Advance.Controls.Add(this.label_G);
            this.panel_Advance.Controls.Add(this.textBox_RHigh);
            this.panel_Advance.Controls.Add(this.label_R);
            this.panel_Advance.Location = new System.Drawing.Point(16, 3);
            this.panel_Advance.Name = "panel_Advance";
            this.panel_Advance.Size = new System.Drawing.Size(358, 165);
            this.panel_Advance.TabIndex = 184;
            this.panel_Advance.Visible = false;
            // 
            // textBox_BLow
            // 
            this.textBox_BLow.Location = new System.Drawing.Point(220, 133);
            this.textBox_BLow.MaxLength = 2;
            this.textBox_BLow.Name = "textBox_BLow";
            this.textBox_BLow.Size = new System.Drawing.Size(63, 21);
            this.textBox_BLow.TabIndex = 10;
            // 
            // textBox_BHigh
            // 
            this.textBox_BHigh.Location = new System.Drawing.Point(108, 130);
            this.textBox_BHigh.MaxLength = 2;
            this.textBox_BHigh.Name = "textBox_BHigh";
            this.textBox_BHigh.Size = new System.Drawing.Size(63, 21);
            this.textBox_BHigh.TabIndex = 9;
            // 
            // textBox_GLow
            // 
            this.textBox_GLow.Location = new System.Drawing.Point(221, 93);
            this.textBox_GLow.MaxLength = 2;
            this.textBox_GLow.Name = "textBox_GLow";
            this.textBox_GLow.Size = new System.Drawing.Size(63, 21);
            this.textBox_GLow.TabIndex = 8;
            // 
            // textBox_GHigh
            // 
            this.textBox_GHigh.Location = new System.Drawing.Point(108, 90);
            this.textBox_GHigh.MaxLength = 2;
            this.textBox_GHigh.Name = "textBox_GHigh";
            this.textBox_GHigh.Size = new System.Drawing.Size(63, 21);
            this.textBox_GHigh.TabIndex = 7;
            // 
            // textBox_RLow
            // 
            this.textBox_RLow.Location = new System.Drawing.Point(220, 52);
            this.textBox_RLow.MaxLength = 2;
            this.textBox_RLow.Name = "textBox_RLow";
            this.textBox_RLow.Size = new System.Drawing.Size(63, 21);
            this.textBox_RLow.TabIndex = 6;
            // 
            // label_L
            // 
            this.label_L.AutoSize = true;
            this.label_L.Location = new System.Drawing.Point(234, 25);
            this.label_L.Name = "label_L";
            this.label_L.Size = new System.Drawing.Size(29, 12);
            this.label_L.TabIndex = 5;
            this.label_L.Text = "低位";
            // 
            // label_H
            // 
            this.label_H.AutoSize = true;
            this.label_H.Location = new System.Drawing.Point(121, 25);
            this.label_H.Name = "label_H";
            this.label_H.Size = new System.Drawing.Size(29, 12);
            this.label_H.TabIndex = 4;
            this.label_H.Text = "高位";
            // 
            // label_B
            // 
            this.label_B.AutoSize = true;
            this.label_B.Location = new System.Drawing.Point(54, 133);
            this.label_B.Name = "label_B";
            this.label_B.Size = new System.Drawing.Size(29, 12);
            this.label_B.TabIndex = 3;
            this.label_B.Text = "蓝：";
            // 
            // label_G
            // 
            this.label_G.AutoSize = true;
            this.label_G.Location = new System.Drawing.Point(54, 96);
            this.label_G.Name = "label_G";
            this.label_G.Size = new System.Drawing.Size(29, 12);
            this.label_G.TabIndex = 2;
            this.label_G.Text = "绿：";
            // 
            // textBox_RHigh
            // 
            this.textBox_RHigh.Location = new System.Drawing.Point(108, 52);
            this.textBox_RHigh.MaxLength = 2;
            this.textBox_RHigh.Name = "textBox_RHigh";
            this.textBox_RHigh.Size = new System.Drawing.Size(63, 21);
            this.textBox_RHigh.TabIndex = 1;
            // 
            // label_R
            // 
            this.label_R.AutoSize = true;
            this.label_R.Location = new System.Drawing.Point(54, 55);
            this.label_R.Name = "label_R";
            this.label_R.Size = new System.Drawing.Size(29, 12);
            this.label_R.TabIndex = 0;
            this.label_R.Text = "红：";
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_Advance.AutoEllipsis = true;
            this.crystalButton_Advance.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Advance.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Advance.ButtonCornorRadius = 3;
            this.crystalButton_Advance.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Advance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Advance.IsButtonFoucs = false;
            this.crystalButton_Advance.Location = new System.Drawing.Point(48, 176);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_Advance.TabIndex = 185;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
            // 
            // UC_ICND2100ExtendNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.panel_Advance);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_BVoltage);
            this.Controls.Add(this.comboBox_GVoltage);
            this.Controls.Add(this.comboBox_RVoltage);
            this.Controls.Add(this.checkBox_Blue);
            this.Controls.Add(this.checkBox_Green);
            this.Controls.Add(this.checkBox_Red);
            this.Controls.Add(this.label_Voltage);
            this.Controls.Add(this.label_EliminateEable);
            this.Controls.Add(this.label_blue);
            this.Controls.Add(this.label_Green);
            this.Controls.Add(this.label_red);
            this.Controls.Add(this.crystalButton_Send);
            this.Name = "UC_ICND2100ExtendNew";
            this.Size = new System.Drawing.Size(401, 220);
            this.Load += new System.EventHandler(this.UC_ICND2100ExtendNew_Load);
            this.panel_Advance.ResumeLayout(false);
            this.panel_Advance.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Nova.Control.CrystalButton crystalButton_expert;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        /// <summary>
        /// Controls created and placed by InitializeComponent.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.Label label_red;
        private System.Windows.Forms.Label label_Green;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.Label label_EliminateEable;
        private System.Windows.Forms.Label label_Voltage;
        private System.Windows.Forms.CheckBox checkBox_Red;
        private System.Windows.Forms.CheckBox checkBox_Green;
        private System.Windows.Forms.CheckBox checkBox_Blue;
        private System.Windows.Forms.ComboBox comboBox_RVoltage;
        private System.Windows.Forms.ComboBox comboBox_GVoltage;
        private System.Windows.Forms.ComboBox comboBox_BVoltage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_Advance;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.TextBox textBox_RHigh;
        private System.Windows.Forms.Label label_R;
        private System.Windows.Forms.Label label_L;
        private System.Windows.Forms.Label label_H;
        private System.Windows.Forms.Label label_B;
        private System.Windows.Forms.Label label_G;
        private System.Windows.Forms.TextBox textBox_BLow;
        private System.Windows.Forms.TextBox textBox_BHigh;
        private System.Windows.Forms.TextBox textBox_GLow;
        private System.Windows.Forms.TextBox textBox_GHigh;
        private System.Windows.Forms.TextBox textBox_RLow;
    }
}
