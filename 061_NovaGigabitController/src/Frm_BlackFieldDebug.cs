/*
 * A Windows Forms dialog for reading, editing and writing black-field parameters of a device on a
 * chosen serial port, with every device and file operation delegated to a VoltageDetectionContext.
 * When the form loads it lists the ports, and selecting a port reads the parameters into one
 * shared BlackFieldInfo that most handlers then edit and pass back to the context. The step
 * buttons each write one field and send it with the matching BlackFieldStep. The fine-adjust
 * control edits FourValue or FiveValue depending on IsPWM. Load, save, send-all and solidify act
 * on the whole object, and most outcomes are shown in message boxes whose text comes from the
 * table filled by UpdateLanguage.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using Nova.GigabitController.Bll;
using Nova.GigabitController.Mode;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace Nova.GigabitController
{
    public class Frm_BlackFieldDebug : System.Windows.Forms.Form
    {
		private Bll.VoltageDetectionContext _voltageDetectionContext;
		/// <summary>
		/// Working copy of the device parameters. It stays null until a port read or a file load
		/// succeeds, and later reads or loads replace it.
		/// </summary>
		private BlackFieldInfo _blackFieldInfo;
		
		#region 本窗体多语言使用的hash表
		/// <summary>
		/// This is static, so every instance of the form shares it. It holds the "FormMain_String"
		/// section last read by UpdateLanguage, which the message boxes use for their text.
		/// </summary>
		private static Hashtable _hsLangFormMainTable;
		#endregion
		

		private OpenFileDialog _openFileDialog;
		private SaveFileDialog _saveFileDialog;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBox_one;
		private System.Windows.Forms.NumericUpDown numericUpDown_one;
		private Nova.Control.CrystalButton crystalButton_one;
		private Nova.Control.CrystalButton crystalButton_two;
		private System.Windows.Forms.NumericUpDown numericUpDown_two;
		private System.Windows.Forms.GroupBox groupBox_ComSelect;
		private System.Windows.Forms.Label label_CurrentSerialPort;
		private Nova.Control.ComboBoxWithTooltip comboBox_SerilPort;
		private System.Windows.Forms.GroupBox groupBox_info;
		private Nova.Control.CrystalButton crystalButton_four;
		private System.Windows.Forms.NumericUpDown numericUpDown_four;
		private System.Windows.Forms.GroupBox groupBox_three;
		private Nova.Control.CrystalButton crystalButton_load;
		private Nova.Control.CrystalButton crystalButton_save;
		private Nova.Control.CrystalButton crystalButton_send;
		private System.Windows.Forms.Label label_prompt;
		private System.Windows.Forms.CheckBox checkBox_switch;
		private System.Windows.Forms.CheckBox checkBox_chipType;
		private System.Windows.Forms.Label label_one;
		private System.Windows.Forms.Label label_two;
		private Nova.Control.CrystalButton crystalButton_solid;

		public Frm_BlackFieldDebug(VoltageDetectionContext voltageDetectionContext)
        {
            InitializeComponent();
			_voltageDetectionContext = voltageDetectionContext;
			_openFileDialog = new System.Windows.Forms.OpenFileDialog();
			_saveFileDialog = new System.Windows.Forms.SaveFileDialog();
		}

		public bool UpdateLanguage(string langFileName, string proxyLangName)
		{
			MultiLanguageUtils.UpdateLanguage(langFileName, this);
			MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", out _hsLangFormMainTable);
			return true;
		}

		private void Frm_BlackFieldDebug_Load(object sender, EventArgs e)
        {
            this.groupBox_info.Enabled = false;
            this.comboBox_SerilPort.Items.Clear();
            // The port name is captured before DataSource is assigned, because binding the list
            // can raise SelectedIndexChanged. That handler overwrites SelectedPortName with
            // whichever item gets selected first.
            var rememberedPortName = _voltageDetectionContext.SelectedPortName;
            this.comboBox_SerilPort.DataSource = _voltageDetectionContext.GetPortNames();

            if (!string.IsNullOrEmpty(rememberedPortName)
                && this.comboBox_SerilPort.Items.Count > 0 &&
                this.comboBox_SerilPort.Items.Contains(rememberedPortName))
            {
                int index = this.comboBox_SerilPort.Items.IndexOf(rememberedPortName);

                // The remembered port is reselected only if it is still in the list. Otherwise the
                // combo box keeps whatever selection the binding produced.
                comboBox_SerilPort.SelectedIndex = index < 0 ? 0 : index;
            }
        }

        private void comboBox_SerilPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The context must hold the chosen port before GetBlackFieldParameter runs.
            _voltageDetectionContext.SelectedPortName = this.comboBox_SerilPort.Text;

            if (string.IsNullOrEmpty(_voltageDetectionContext.SelectedPortName))
            {//未选则通讯口
                return;
            }

            BlackFieldInfo blackFieldInfo;

            var result = _voltageDetectionContext.GetBlackFieldParameter(out blackFieldInfo);

            // groupBox_info holds every parameter control as well as load, save, send and
            // solidify. Enabling it only after a successful read keeps the step handlers, which do
            // not check for null, from touching a missing _blackFieldInfo. After a failed read,
            // the object from an earlier read is kept.
            groupBox_info.Enabled = result;
            if (!result)
            {
                return;
            }
            _blackFieldInfo = blackFieldInfo;
            InnitUI(blackFieldInfo);
        }

        private void InnitUI(BlackFieldInfo blackFieldInfo)
        {
            // Each control's Maximum is 65535, so any ushort value fits. Setting Checked on either
            // check box raises its CheckedChanged handler when the value changes. For
            // checkBox_switch, that means a read can itself send StepThree.
            this.numericUpDown_one.Value = blackFieldInfo.OneValue;
            this.numericUpDown_two.Value = blackFieldInfo.TwoValue;
            this.checkBox_switch.Checked = blackFieldInfo.ThreeValue;
            this.numericUpDown_four.Value = blackFieldInfo.IsPWM ? blackFieldInfo.FiveValue : blackFieldInfo.FourValue;
            checkBox_chipType.Checked = blackFieldInfo.IsPWM;
        }

        /// <summary>
        /// Sends the object for one step. A warning is shown on failure, but nothing is shown on
        /// success.
        /// </summary>
        private void SendData(BlackFieldStep step)
        {
            var result = _voltageDetectionContext.SetBlackFieldParameter(_blackFieldInfo, step);
            if (!result)
            {
                string txt = CustomTransform.GetLanguageStringDefault("SendFailed", _hsLangFormMainTable, "操作失败！");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, txt, "", MessageBoxButtons.OK, MessageBoxIconType.WARNING);
            }
        }

        /// <summary>
        /// Shows a success or failure box chosen by res, for operations that report both outcomes.
        /// </summary>
        private void ReminderInformation(bool res)
        {
            string txt;
            if (res)
            {
                txt = CustomTransform.GetLanguageStringDefault("SendSuccess", _hsLangFormMainTable, "操作成功！");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, txt, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
            }
            else
            {
                txt = CustomTransform.GetLanguageStringDefault("SendFailed", _hsLangFormMainTable, "操作失败！");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, txt, "", MessageBoxButtons.OK, MessageBoxIconType.WARNING);
            }
        }

        private void crystalButton_one_Click(object sender, EventArgs e)
        {
            // The cast cannot overflow because the control's range is 0–65535.
            _blackFieldInfo.OneValue = (ushort)this.numericUpDown_one.Value;

            SendData(BlackFieldStep.StepOne);
        }

        private void crystalButton_two_Click(object sender, EventArgs e)
        {
            _blackFieldInfo.TwoValue = (ushort)this.numericUpDown_two.Value;
            SendData(BlackFieldStep.StepTwo);
        }

        private void checkBox_switch_CheckedChanged(object sender, EventArgs e)
        {
            _blackFieldInfo.ThreeValue = checkBox_switch.Checked;
            // The result is ignored here, so a failed send gives no message.
            _voltageDetectionContext.SetBlackFieldParameter(_blackFieldInfo, BlackFieldStep.StepThree);
        }

        private void crystalButton_four_Click(object sender, EventArgs e)
        {
            var temp = (ushort) numericUpDown_four.Value;
            // One control serves both fine values. IsPWM selects which field and step it writes,
            // for example FiveValue with StepFive when IsPWM is true.
            if (_blackFieldInfo.IsPWM)
            {
                _blackFieldInfo.FiveValue = temp;
                SendData(BlackFieldStep.StepFive);
            }
            else
            {
                _blackFieldInfo.FourValue = temp;
                SendData(BlackFieldStep.StepFour);
            }

            // Rereads both fine values from the device after the send, whether or not the send
            // succeeded.
            UpdateFourAndFive();
        }

        /// <summary>
        /// Reads FourValue from bytes 0–1 and FiveValue from bytes 1–2 of the returned array, in
        /// BitConverter's machine byte order. For example, {0x10, 0x20, 0x30} on a little-endian
        /// machine gives 0x2010 and 0x3020. The array needs at least three bytes or Array.Copy
        /// throws. Only the object is updated, not numericUpDown_four.
        /// </summary>
        private void UpdateFourAndFive()
        {
            var values = _voltageDetectionContext.GetBlackFieldFine();
            if (values != null)
            {
                var temp2Bytes = new byte[2];
                Array.Copy(values, 0, temp2Bytes, 0, 2);
                _blackFieldInfo.FourValue = BitConverter.ToUInt16(temp2Bytes, 0);
                Array.Copy(values, 1, temp2Bytes, 0, 2);
                _blackFieldInfo.FiveValue = BitConverter.ToUInt16(temp2Bytes, 0);
            }
        }

        private void crystalButton_load_Click(object sender, EventArgs e)
        {
            _openFileDialog.Filter = @"TXT files (*.xml)|*.xml";
            _openFileDialog.DefaultExt = ".xml";
            if (_openFileDialog.ShowDialog() != DialogResult.OK) return;
            var fileName = _openFileDialog.FileName;
            // The out argument replaces _blackFieldInfo only when result is true.
            BlackFieldInfo loadedInfo;
            var result = _voltageDetectionContext.LoadCustomConfig(fileName, out loadedInfo);
            if (result)
            {
                _blackFieldInfo = loadedInfo;
                InnitUI(_blackFieldInfo);
            }
            ReminderInformation(result);
        }

        private void crystalButton_save_Click(object sender, EventArgs e)
        {
            // Nothing is saved until parameters have been read or loaded.
            if(_blackFieldInfo == null) return;
            _saveFileDialog.Filter = @"TXT files (*.xml)|*.xml";
            _saveFileDialog.DefaultExt = ".xml";
            if (_saveFileDialog.ShowDialog() != DialogResult.OK) return;
            var fileName = _saveFileDialog.FileName;
            var result = _voltageDetectionContext.SaveCustomConfig(fileName, _blackFieldInfo);
            ReminderInformation(result);
        }

        private void crystalButton_send_Click(object sender, EventArgs e)
        {
            if (_blackFieldInfo == null)
            {
                return;
            }
            // With no queued commands the click does nothing and shows no message.
            if (_blackFieldInfo.SendCmdList == null || _blackFieldInfo.SendCmdList.Count == 0)
            {
                return;
            }
            // Sends the whole object. Fine values are refreshed only when the send succeeds.
            var result = _voltageDetectionContext.SetBlackFieldALL(_blackFieldInfo);
            if (result)
            {
                UpdateFourAndFive();
            }

            ReminderInformation(result);
        }

        /// <summary>
        /// Only switches which stored value the shared control shows. Nothing is sent to the device
        /// until crystalButton_four is clicked.
        /// </summary>
        private void checkBox_chipType_CheckedChanged(object sender, EventArgs e)
        {
            _blackFieldInfo.IsPWM = checkBox_chipType.Checked;
            if (_blackFieldInfo.IsPWM)
            {
                numericUpDown_four.Value = _blackFieldInfo.FiveValue;
            }
            else
            {
                numericUpDown_four.Value = _blackFieldInfo.FourValue;
            }
        }

        private void crystalButton_solid_Click(object sender, EventArgs e)
        {
            // Works without _blackFieldInfo, relying only on the context's state.
            var result = _voltageDetectionContext.SolidBlackField();
            ReminderInformation(result);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The numeric controls are ReadOnly, so values change through the spin
        /// arrows rather than by typing, and their 65535 maxima match the ushort fields they feed.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_one = new System.Windows.Forms.GroupBox();
            this.label_two = new System.Windows.Forms.Label();
            this.label_one = new System.Windows.Forms.Label();
            this.crystalButton_two = new Nova.Control.CrystalButton();
            this.crystalButton_one = new Nova.Control.CrystalButton();
            this.numericUpDown_two = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_one = new System.Windows.Forms.NumericUpDown();
            this.groupBox_ComSelect = new System.Windows.Forms.GroupBox();
            this.label_CurrentSerialPort = new System.Windows.Forms.Label();
            this.comboBox_SerilPort = new Nova.Control.ComboBoxWithTooltip();
            this.groupBox_info = new System.Windows.Forms.GroupBox();
            this.crystalButton_send = new Nova.Control.CrystalButton();
            this.crystalButton_save = new Nova.Control.CrystalButton();
            this.crystalButton_load = new Nova.Control.CrystalButton();
            this.groupBox_three = new System.Windows.Forms.GroupBox();
            this.crystalButton_four = new Nova.Control.CrystalButton();
            this.checkBox_chipType = new System.Windows.Forms.CheckBox();
            this.numericUpDown_four = new System.Windows.Forms.NumericUpDown();
            this.checkBox_switch = new System.Windows.Forms.CheckBox();
            this.label_prompt = new System.Windows.Forms.Label();
            this.crystalButton_solid = new Nova.Control.CrystalButton();
            this.groupBox_one.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_two)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_one)).BeginInit();
            this.groupBox_ComSelect.SuspendLayout();
            this.groupBox_info.SuspendLayout();
            this.groupBox_three.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_four)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_one
            // 
            this.groupBox_one.Controls.Add(this.label_two);
            this.groupBox_one.Controls.Add(this.label_one);
            this.groupBox_one.Controls.Add(this.crystalButton_two);
            this.groupBox_one.Controls.Add(this.crystalButton_one);
            this.groupBox_one.Controls.Add(this.numericUpDown_two);
            this.groupBox_one.Controls.Add(this.numericUpDown_one);
            this.groupBox_one.Location = new System.Drawing.Point(9, 13);
            this.groupBox_one.Name = "groupBox_one";
            this.groupBox_one.Size = new System.Drawing.Size(351, 121);
            this.groupBox_one.TabIndex = 0;
            this.groupBox_one.TabStop = false;
            this.groupBox_one.Text = "粗调";
            // 
            // label_two
            // 
            this.label_two.AutoEllipsis = true;
            this.label_two.Location = new System.Drawing.Point(6, 76);
            this.label_two.Name = "label_two";
            this.label_two.Size = new System.Drawing.Size(46, 20);
            this.label_two.TabIndex = 9;
            this.label_two.Text = "第二步";
            this.label_two.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_one
            // 
            this.label_one.AutoEllipsis = true;
            this.label_one.Location = new System.Drawing.Point(6, 31);
            this.label_one.Name = "label_one";
            this.label_one.Size = new System.Drawing.Size(46, 20);
            this.label_one.TabIndex = 4;
            this.label_one.Text = "第一步";
            this.label_one.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_two
            // 
            this.crystalButton_two.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_two.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_two.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_two.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_two.ButtonCornorRadius = 3;
            this.crystalButton_two.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_two.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_two.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_two.IsButtonFoucs = false;
            this.crystalButton_two.Location = new System.Drawing.Point(254, 75);
            this.crystalButton_two.Name = "crystalButton_two";
            this.crystalButton_two.Size = new System.Drawing.Size(67, 30);
            this.crystalButton_two.TabIndex = 8;
            this.crystalButton_two.Text = "设置";
            this.crystalButton_two.Transparency = 50;
            this.crystalButton_two.UseVisualStyleBackColor = false;
            this.crystalButton_two.Click += new System.EventHandler(this.crystalButton_two_Click);
            // 
            // crystalButton_one
            // 
            this.crystalButton_one.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_one.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_one.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_one.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_one.ButtonCornorRadius = 3;
            this.crystalButton_one.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_one.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_one.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_one.IsButtonFoucs = false;
            this.crystalButton_one.Location = new System.Drawing.Point(254, 27);
            this.crystalButton_one.Name = "crystalButton_one";
            this.crystalButton_one.Size = new System.Drawing.Size(67, 30);
            this.crystalButton_one.TabIndex = 8;
            this.crystalButton_one.Text = "设置";
            this.crystalButton_one.Transparency = 50;
            this.crystalButton_one.UseVisualStyleBackColor = false;
            this.crystalButton_one.Click += new System.EventHandler(this.crystalButton_one_Click);
            // 
            // numericUpDown_two
            // 
            this.numericUpDown_two.Location = new System.Drawing.Point(58, 78);
            this.numericUpDown_two.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_two.Name = "numericUpDown_two";
            this.numericUpDown_two.ReadOnly = true;
            this.numericUpDown_two.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_two.TabIndex = 0;
            // 
            // numericUpDown_one
            // 
            this.numericUpDown_one.Location = new System.Drawing.Point(58, 33);
            this.numericUpDown_one.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_one.Name = "numericUpDown_one";
            this.numericUpDown_one.ReadOnly = true;
            this.numericUpDown_one.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_one.TabIndex = 0;
            // 
            // groupBox_ComSelect
            // 
            this.groupBox_ComSelect.Controls.Add(this.label_CurrentSerialPort);
            this.groupBox_ComSelect.Controls.Add(this.comboBox_SerilPort);
            this.groupBox_ComSelect.Location = new System.Drawing.Point(15, 47);
            this.groupBox_ComSelect.Name = "groupBox_ComSelect";
            this.groupBox_ComSelect.Size = new System.Drawing.Size(368, 67);
            this.groupBox_ComSelect.TabIndex = 10;
            this.groupBox_ComSelect.TabStop = false;
            this.groupBox_ComSelect.Text = "通讯口选择";
            // 
            // label_CurrentSerialPort
            // 
            this.label_CurrentSerialPort.AutoEllipsis = true;
            this.label_CurrentSerialPort.Location = new System.Drawing.Point(19, 27);
            this.label_CurrentSerialPort.Name = "label_CurrentSerialPort";
            this.label_CurrentSerialPort.Size = new System.Drawing.Size(112, 20);
            this.label_CurrentSerialPort.TabIndex = 3;
            this.label_CurrentSerialPort.Text = "当前操作通信口";
            this.label_CurrentSerialPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_SerilPort
            // 
            this.comboBox_SerilPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SerilPort.FormattingEnabled = true;
            this.comboBox_SerilPort.Location = new System.Drawing.Point(137, 28);
            this.comboBox_SerilPort.Name = "comboBox_SerilPort";
            this.comboBox_SerilPort.Size = new System.Drawing.Size(193, 20);
            this.comboBox_SerilPort.TabIndex = 0;
            this.comboBox_SerilPort.SelectedIndexChanged += new System.EventHandler(this.comboBox_SerilPort_SelectedIndexChanged);
            // 
            // groupBox_info
            // 
            this.groupBox_info.Controls.Add(this.crystalButton_solid);
            this.groupBox_info.Controls.Add(this.crystalButton_send);
            this.groupBox_info.Controls.Add(this.crystalButton_save);
            this.groupBox_info.Controls.Add(this.crystalButton_load);
            this.groupBox_info.Controls.Add(this.groupBox_three);
            this.groupBox_info.Controls.Add(this.groupBox_one);
            this.groupBox_info.Location = new System.Drawing.Point(15, 115);
            this.groupBox_info.Name = "groupBox_info";
            this.groupBox_info.Size = new System.Drawing.Size(368, 340);
            this.groupBox_info.TabIndex = 11;
            this.groupBox_info.TabStop = false;
            // 
            // crystalButton_send
            // 
            this.crystalButton_send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_send.ButtonCornorRadius = 3;
            this.crystalButton_send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_send.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_send.IsButtonFoucs = false;
            this.crystalButton_send.Location = new System.Drawing.Point(196, 290);
            this.crystalButton_send.Name = "crystalButton_send";
            this.crystalButton_send.Size = new System.Drawing.Size(67, 30);
            this.crystalButton_send.TabIndex = 14;
            this.crystalButton_send.Text = "发送";
            this.crystalButton_send.Transparency = 50;
            this.crystalButton_send.UseVisualStyleBackColor = false;
            this.crystalButton_send.Click += new System.EventHandler(this.crystalButton_send_Click);
            // 
            // crystalButton_save
            // 
            this.crystalButton_save.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_save.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_save.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_save.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_save.ButtonCornorRadius = 3;
            this.crystalButton_save.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_save.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_save.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_save.IsButtonFoucs = false;
            this.crystalButton_save.Location = new System.Drawing.Point(9, 290);
            this.crystalButton_save.Name = "crystalButton_save";
            this.crystalButton_save.Size = new System.Drawing.Size(67, 30);
            this.crystalButton_save.TabIndex = 13;
            this.crystalButton_save.Text = "保存";
            this.crystalButton_save.Transparency = 50;
            this.crystalButton_save.UseVisualStyleBackColor = false;
            this.crystalButton_save.Click += new System.EventHandler(this.crystalButton_save_Click);
            // 
            // crystalButton_load
            // 
            this.crystalButton_load.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_load.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_load.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_load.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_load.ButtonCornorRadius = 3;
            this.crystalButton_load.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_load.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_load.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_load.IsButtonFoucs = false;
            this.crystalButton_load.Location = new System.Drawing.Point(101, 290);
            this.crystalButton_load.Name = "crystalButton_load";
            this.crystalButton_load.Size = new System.Drawing.Size(67, 30);
            this.crystalButton_load.TabIndex = 12;
            this.crystalButton_load.Text = "载入";
            this.crystalButton_load.Transparency = 50;
            this.crystalButton_load.UseVisualStyleBackColor = false;
            this.crystalButton_load.Click += new System.EventHandler(this.crystalButton_load_Click);
            // 
            // groupBox_three
            // 
            this.groupBox_three.Controls.Add(this.crystalButton_four);
            this.groupBox_three.Controls.Add(this.checkBox_chipType);
            this.groupBox_three.Controls.Add(this.numericUpDown_four);
            this.groupBox_three.Controls.Add(this.checkBox_switch);
            this.groupBox_three.Location = new System.Drawing.Point(9, 144);
            this.groupBox_three.Name = "groupBox_three";
            this.groupBox_three.Size = new System.Drawing.Size(351, 120);
            this.groupBox_three.TabIndex = 10;
            this.groupBox_three.TabStop = false;
            this.groupBox_three.Text = "细调";
            // 
            // crystalButton_four
            // 
            this.crystalButton_four.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_four.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_four.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_four.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_four.ButtonCornorRadius = 3;
            this.crystalButton_four.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_four.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_four.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_four.IsButtonFoucs = false;
            this.crystalButton_four.Location = new System.Drawing.Point(254, 76);
            this.crystalButton_four.Name = "crystalButton_four";
            this.crystalButton_four.Size = new System.Drawing.Size(67, 30);
            this.crystalButton_four.TabIndex = 11;
            this.crystalButton_four.Text = "设置";
            this.crystalButton_four.Transparency = 50;
            this.crystalButton_four.UseVisualStyleBackColor = false;
            this.crystalButton_four.Click += new System.EventHandler(this.crystalButton_four_Click);
            // 
            // checkBox_chipType
            // 
            this.checkBox_chipType.AutoSize = true;
            this.checkBox_chipType.Location = new System.Drawing.Point(214, 36);
            this.checkBox_chipType.Name = "checkBox_chipType";
            this.checkBox_chipType.Size = new System.Drawing.Size(102, 16);
            this.checkBox_chipType.TabIndex = 13;
            this.checkBox_chipType.Text = "是否是PWM芯片";
            this.checkBox_chipType.UseVisualStyleBackColor = true;
            this.checkBox_chipType.CheckedChanged += new System.EventHandler(this.checkBox_chipType_CheckedChanged);
            // 
            // numericUpDown_four
            // 
            this.numericUpDown_four.Location = new System.Drawing.Point(58, 76);
            this.numericUpDown_four.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_four.Name = "numericUpDown_four";
            this.numericUpDown_four.ReadOnly = true;
            this.numericUpDown_four.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_four.TabIndex = 9;
            // 
            // checkBox_switch
            // 
            this.checkBox_switch.AutoSize = true;
            this.checkBox_switch.Location = new System.Drawing.Point(58, 36);
            this.checkBox_switch.Name = "checkBox_switch";
            this.checkBox_switch.Size = new System.Drawing.Size(48, 16);
            this.checkBox_switch.TabIndex = 0;
            this.checkBox_switch.Text = "启用";
            this.checkBox_switch.UseVisualStyleBackColor = true;
            this.checkBox_switch.CheckedChanged += new System.EventHandler(this.checkBox_switch_CheckedChanged);
            // 
            // label_prompt
            // 
            this.label_prompt.AutoEllipsis = true;
            this.label_prompt.ForeColor = System.Drawing.Color.OrangeRed;
            this.label_prompt.Location = new System.Drawing.Point(13, 18);
            this.label_prompt.Name = "label_prompt";
            this.label_prompt.Size = new System.Drawing.Size(377, 12);
            this.label_prompt.TabIndex = 12;
            this.label_prompt.Text = "设置此功能之前请在接收卡界面的附加功能里面勾选“缩短同步时间”";
            // 
            // crystalButton_solid
            // 
            this.crystalButton_solid.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_solid.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_solid.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_solid.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_solid.ButtonCornorRadius = 3;
            this.crystalButton_solid.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_solid.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_solid.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_solid.IsButtonFoucs = false;
            this.crystalButton_solid.Location = new System.Drawing.Point(293, 290);
            this.crystalButton_solid.Name = "crystalButton_solid";
            this.crystalButton_solid.Size = new System.Drawing.Size(67, 30);
            this.crystalButton_solid.TabIndex = 15;
            this.crystalButton_solid.Text = "固化";
            this.crystalButton_solid.Transparency = 50;
            this.crystalButton_solid.UseVisualStyleBackColor = false;
            this.crystalButton_solid.Click += new System.EventHandler(this.crystalButton_solid_Click);
            // 
            // Frm_BlackFieldDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(403, 469);
            this.Controls.Add(this.label_prompt);
            this.Controls.Add(this.groupBox_info);
            this.Controls.Add(this.groupBox_ComSelect);
            this.MaximizeBox = false;
            this.Name = "Frm_BlackFieldDebug";
            this.Text = "黑场调节";
            this.Load += new System.EventHandler(this.Frm_BlackFieldDebug_Load);
            this.groupBox_one.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_two)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_one)).EndInit();
            this.groupBox_ComSelect.ResumeLayout(false);
            this.groupBox_info.ResumeLayout(false);
            this.groupBox_three.ResumeLayout(false);
            this.groupBox_three.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_four)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
