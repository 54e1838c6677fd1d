namespace SyveTra.GigabitSystem.UI
{
    using Nova.Control;
    using Nova.Equipment.Protocol.TGProtocol;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.UI;
    using SyveTra.Message.Client;
    using Nova.Message.Common;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ConfigGuid_AutomaticParm_RGB : UserControl
    {
        public HitScreenDisplayInfo dispForm
        {
            set
            {
                this._dispColorForm = value;
            }
        }

        public ILCTServerBaseProxy ServerOperator
        {
            set
            {
                this._serverOperator = value;
            }
        }

        public string SelectedPortName
        {
            get
            {
                return this._selectedPortName;
            }
            set
            {
                this._selectedPortName = value;
            }
        }

        private HitScreenDisplayInfo _dispColorForm;
        private Label label_RGBSwitchNote;
        private RadioButton radioButton_Status3;
        private ComboBoxWithTooltip comboBox_M2;
        private ComboBoxWithTooltip comboBox_M0;
        private RadioButton radioButton_Status1;
        private ComboBoxWithTooltip comboBox_M1;
        private RadioButton radioButton_Status2;
        private Timer timer_Switch;
        private RadioButton radioButton_Status4;
        private ComboBoxWithTooltip comboBox_M3;
        public string[] LingLEDTypeString = new string[] { "红A", "绿", "蓝", "红B或黑" };
        private string _selectedPortName = string.Empty;
        private int _dispIndex = 0;
        private ILCTServerBaseProxy _serverOperator = null;
        private BindingSource _firstBs = new BindingSource();
        private BindingSource _secondBs = new BindingSource();
        private BindingSource _thirdBs = new BindingSource();
        private BindingSource _fourthBs = new BindingSource();
        private IContainer components = null;

        public ConfigGuid_AutomaticParm_RGB()
        {
            this.InitializeComponent();
            this.InitUI();
        }

        public void UploadLanguage(Hashtable hsLangTable)
        {
            if ((hsLangTable != null) && hsLangTable.Contains("RedA".ToLower()))
            {
                this.LingLEDTypeString[0] = (string)hsLangTable["RedA".ToLower()];
            }
            if ((hsLangTable != null) && hsLangTable.Contains("Green".ToLower()))
            {
                this.LingLEDTypeString[1] = (string)hsLangTable["Green".ToLower()];
            }
            if ((hsLangTable != null) && hsLangTable.Contains("Blue".ToLower()))
            {
                this.LingLEDTypeString[2] = (string)hsLangTable["Blue".ToLower()];
            }
            if ((hsLangTable != null) && hsLangTable.Contains("RedB_Black".ToLower()))
            {
                this.LingLEDTypeString[3] = (string)hsLangTable["RedB_Black".ToLower()];
            }
            this.RefreshComBox();
        }

        public bool GetRGBParam(ref RGBParam rgbParamA)
        {
            rgbParamA.M0 = this.GetValueFromColor(this.GetLedTypeFormComboBox(this.comboBox_M0));
            rgbParamA.M1 = this.GetValueFromColor(this.GetLedTypeFormComboBox(this.comboBox_M1));
            rgbParamA.M2 = this.GetValueFromColor(this.GetLedTypeFormComboBox(this.comboBox_M2));
            rgbParamA.M3 = this.GetValueFromColor(this.GetLedTypeFormComboBox(this.comboBox_M3));
            if ((((rgbParamA.M0 == 0xff) || (rgbParamA.M1 == 0xff)) || (rgbParamA.M2 == 0xff)) || (rgbParamA.M3 == 0xff))
            {
                return false;
            }
            if (((((rgbParamA.M0 == rgbParamA.M1) || (rgbParamA.M0 == rgbParamA.M2)) || ((rgbParamA.M0 == rgbParamA.M3) || (rgbParamA.M1 == rgbParamA.M2))) || (rgbParamA.M1 == rgbParamA.M3)) || (rgbParamA.M2 == rgbParamA.M3))
            {
                return false;
            }
            return true;
        }

        public void SetStatusSwitch(bool bStart)
        {
            this.timer_Switch.Enabled = bStart;
        }

        private void InitUI()
        {
            this.AddBindingSourceItem(new ComboBoxDataSet(this.LingLEDTypeString[0], LightLEDType.RedA));
            this.AddBindingSourceItem(new ComboBoxDataSet(this.LingLEDTypeString[1], LightLEDType.Green));
            this.AddBindingSourceItem(new ComboBoxDataSet(this.LingLEDTypeString[2], LightLEDType.Blue));
            this.AddBindingSourceItem(new ComboBoxDataSet(this.LingLEDTypeString[3], LightLEDType.BlackOrRedB));
            this.comboBox_M0.DataSource = this._firstBs;
            this.comboBox_M1.DataSource = this._secondBs;
            this.comboBox_M2.DataSource = this._thirdBs;
            this.comboBox_M3.DataSource = this._fourthBs;
            this.comboBox_M0.DisplayMember = "Name";
            this.comboBox_M0.ValueMember = "Data";
            this.comboBox_M1.DisplayMember = "Name";
            this.comboBox_M1.ValueMember = "Data";
            this.comboBox_M2.DisplayMember = "Name";
            this.comboBox_M2.ValueMember = "Data";
            this.comboBox_M3.DisplayMember = "Name";
            this.comboBox_M3.ValueMember = "Data";
            this.comboBox_M0.SelectedValue = LightLEDType.RedA;
            this.comboBox_M1.SelectedValue = LightLEDType.Green;
            this.comboBox_M2.SelectedValue = LightLEDType.Blue;
            this.comboBox_M3.SelectedValue = LightLEDType.BlackOrRedB;
        }

        private void AddBindingSourceItem(ComboBoxDataSet ds)
        {
            this._firstBs.Add(ds);
            this._secondBs.Add(ds);
            this._thirdBs.Add(ds);
            this._fourthBs.Add(ds);
        }

        private void RefreshComBox()
        {
            for (int i = 0; i < this._firstBs.Count; i++)
            {
                ComboBoxDataSet set = (ComboBoxDataSet) this._firstBs[i];
                switch (((LightLEDType) set.Data))
                {
                    case LightLEDType.RedA:
                        set.Name = this.LingLEDTypeString[0];
                        break;

                    case LightLEDType.Green:
                        set.Name = this.LingLEDTypeString[1];
                        break;

                    case LightLEDType.Blue:
                        set.Name = this.LingLEDTypeString[2];
                        break;

                    case LightLEDType.BlackOrRedB:
                        set.Name = this.LingLEDTypeString[3];
                        break;
                }
            }
            this._firstBs.ResetBindings(false);
            this._secondBs.ResetBindings(false);
            this._thirdBs.ResetBindings(false);
            this._fourthBs.ResetBindings(false);
        }

        private void SetRGBMappingValue()
        {
            if (this._serverOperator != null)
            {
                byte codeBlue;
                byte codeRed;
                byte codeBlue2;
                byte codeDarkRed;
                byte col_num;
                byte col_num2;
                byte col_num3;
                byte col_num4;
                if (this._dispIndex == 0)
                {
                    this.radioButton_Status1.Checked = true;
                    this.radioButton_Status2.Checked = false;
                    this.radioButton_Status3.Checked = false;
                    this.radioButton_Status4.Checked = false;
                    codeBlue = 1;
                    codeRed = 0;
                    codeBlue2 = 2;
                    codeDarkRed = 3;
                    col_num = 1;
                    col_num2 = 0;
                    col_num3 = 0;
                    col_num4 = 0;
                }
                else if (this._dispIndex == 1)
                {
                    codeBlue = 0;
                    codeRed = 1;
                    codeBlue2 = 2;
                    codeDarkRed = 3;
                    col_num = 0;
                    col_num2 = 1;
                    col_num3 = 0;
                    col_num4 = 0;
                    this.radioButton_Status1.Checked = false;
                    this.radioButton_Status2.Checked = true;
                    this.radioButton_Status3.Checked = false;
                    this.radioButton_Status4.Checked = false;
                }
                else if (this._dispIndex == 2)
                {
                    codeBlue = 0;
                    codeRed = 2;
                    codeBlue2 = 1;
                    codeDarkRed = 3;
                    col_num = 0;
                    col_num2 = 0;
                    col_num3 = 1;
                    col_num4 = 0;
                    this.radioButton_Status1.Checked = false;
                    this.radioButton_Status2.Checked = false;
                    this.radioButton_Status3.Checked = true;
                    this.radioButton_Status4.Checked = false;
                }
                else
                {
                    codeBlue = 0;
                    codeRed = 2;
                    codeBlue2 = 3;
                    codeDarkRed = 1;
                    col_num = 0;
                    col_num2 = 0;
                    col_num3 = 0;
                    col_num4 = 1;
                    this.radioButton_Status1.Checked = false;
                    this.radioButton_Status2.Checked = false;
                    this.radioButton_Status3.Checked = false;
                    this.radioButton_Status4.Checked = true;
                }
                PackageRequestWriteData data;
                if (Form_SmartSet.ScanBoardProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SerialDrive)
                {
                    data = TGProtocolParser.SetSerialRGBCode(this._selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSerialRGBCode", false, col_num, col_num2, col_num3, col_num4, null, null);
                    this._serverOperator.SendRequestWriteData(data);
                }
                else
                {
                    data = TGProtocolParser.SetRgbCode(this._selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRGBCode", false, codeBlue, codeRed, codeBlue2, codeDarkRed, null, null);
                    this._serverOperator.SendRequestWriteData(data);
                }
            }
        }

        private void ClickChangeRGBMapping(int dispIndex)
        {
            this._dispIndex = dispIndex;
            this.SetRGBMappingValue();
            if (this.timer_Switch.Enabled)
            {
                this.timer_Switch.Enabled = false;
                this.timer_Switch.Enabled = true;
            }
        }

        private byte GetValueFromColor(LightLEDType ledType)
        {
            switch (ledType)
            {
                case LightLEDType.RedA:
                    return 0;

                case LightLEDType.Green:
                    return 1;

                case LightLEDType.Blue:
                    return 2;

                case LightLEDType.BlackOrRedB:
                    return 3;
            }
            return 0xff;
        }

        private LightLEDType GetLedTypeFormComboBox(ComboBox comboControl)
        {
            if (comboControl.SelectedIndex == -1)
            {
                return LightLEDType.EndFlags;
            }
            return (LightLEDType) comboControl.SelectedValue;
        }

        private void ConfigGuid_AutomaticParm_RGB_VisibleChanged(object sender, EventArgs e)
        {
            if (base.Visible)
            {
                this._dispIndex = 0;
                this.SetRGBMappingValue();
            }
        }

        private void timer_Switch_Tick(object sender, EventArgs e)
        {
            this._dispIndex++;
            if (this._dispIndex > 3)
            {
                this._dispIndex = 0;
            }
            this.SetRGBMappingValue();
        }

        private void ConfigGuid_AutomaticParm_RGB_Load(object sender, EventArgs e)
        {
            if (this._dispColorForm != null)
            {
                this._dispColorForm.SetZoneColor(Color.Red);
            }
        }

        private void radioButton_Status1_Click(object sender, EventArgs e)
        {
            this.ClickChangeRGBMapping(0);
        }

        private void radioButton_Status2_Click(object sender, EventArgs e)
        {
            this.ClickChangeRGBMapping(1);
        }

        private void radioButton_Status3_Click(object sender, EventArgs e)
        {
            this.ClickChangeRGBMapping(2);
        }

        private void radioButton_Status4_Click(object sender, EventArgs e)
        {
            this.ClickChangeRGBMapping(3);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.label_RGBSwitchNote = new Label();
            this.radioButton_Status3 = new RadioButton();
            this.comboBox_M2 = new ComboBoxWithTooltip();
            this.comboBox_M0 = new ComboBoxWithTooltip();
            this.radioButton_Status1 = new RadioButton();
            this.comboBox_M1 = new ComboBoxWithTooltip();
            this.radioButton_Status2 = new RadioButton();
            this.timer_Switch = new Timer(this.components);
            this.radioButton_Status4 = new RadioButton();
            this.comboBox_M3 = new ComboBoxWithTooltip();
            base.SuspendLayout();
            this.label_RGBSwitchNote.AutoEllipsis = true;
            this.label_RGBSwitchNote.Location = new Point(10, 3);
            this.label_RGBSwitchNote.Name = "label_RGBSwitchNote";
            this.label_RGBSwitchNote.Size = new Size(0x159, 0x2c);
            this.label_RGBSwitchNote.TabIndex = 8;
            this.label_RGBSwitchNote.Text = "当前状态3秒切换一次，请仔细观察显示屏左上角模块，并选择哪种颜色的灯被点亮:";
            this.label_RGBSwitchNote.TextAlign = ContentAlignment.MiddleLeft;
            this.radioButton_Status3.BackColor = Color.Transparent;
            this.radioButton_Status3.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.radioButton_Status3.ForeColor = Color.Black;
            this.radioButton_Status3.Location = new Point(15, 0x6d);
            this.radioButton_Status3.Name = "radioButton_Status3";
            this.radioButton_Status3.Size = new Size(40, 0x1b);
            this.radioButton_Status3.TabIndex = 4;
            this.radioButton_Status3.TabStop = true;
            this.radioButton_Status3.Text = "3";
            this.radioButton_Status3.UseVisualStyleBackColor = false;
            this.radioButton_Status3.Click += new EventHandler(this.radioButton_Status3_Click);
            this.comboBox_M2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_M2.FormattingEnabled = true;
            this.comboBox_M2.Items.AddRange(new object[] { "红A", "绿", "蓝", "红B或黑" });
            this.comboBox_M2.Location = new Point(0x3b, 0x6f);
            this.comboBox_M2.Name = "comboBox_M2";
            this.comboBox_M2.Size = new Size(0x126, 20);
            this.comboBox_M2.TabIndex = 5;
            this.comboBox_M0.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_M0.FormattingEnabled = true;
            this.comboBox_M0.Items.AddRange(new object[] { "红A", "绿", "蓝", "红B或黑" });
            this.comboBox_M0.Location = new Point(0x3b, 0x31);
            this.comboBox_M0.Name = "comboBox_M0";
            this.comboBox_M0.Size = new Size(0x126, 20);
            this.comboBox_M0.TabIndex = 1;
            this.radioButton_Status1.BackColor = Color.Transparent;
            this.radioButton_Status1.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.radioButton_Status1.ForeColor = Color.Black;
            this.radioButton_Status1.Location = new Point(15, 0x2d);
            this.radioButton_Status1.Name = "radioButton_Status1";
            this.radioButton_Status1.Size = new Size(40, 0x1b);
            this.radioButton_Status1.TabIndex = 0;
            this.radioButton_Status1.TabStop = true;
            this.radioButton_Status1.Text = "1";
            this.radioButton_Status1.UseVisualStyleBackColor = false;
            this.radioButton_Status1.Click += new EventHandler(this.radioButton_Status1_Click);
            this.comboBox_M1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_M1.FormattingEnabled = true;
            this.comboBox_M1.Items.AddRange(new object[] { "红A", "绿", "蓝", "红B或黑" });
            this.comboBox_M1.Location = new Point(0x3b, 0x4f);
            this.comboBox_M1.Name = "comboBox_M1";
            this.comboBox_M1.Size = new Size(0x126, 20);
            this.comboBox_M1.TabIndex = 3;
            this.radioButton_Status2.BackColor = Color.Transparent;
            this.radioButton_Status2.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.radioButton_Status2.ForeColor = Color.Black;
            this.radioButton_Status2.Location = new Point(15, 0x4e);
            this.radioButton_Status2.Name = "radioButton_Status2";
            this.radioButton_Status2.Size = new Size(40, 0x1b);
            this.radioButton_Status2.TabIndex = 2;
            this.radioButton_Status2.TabStop = true;
            this.radioButton_Status2.Text = "2";
            this.radioButton_Status2.UseVisualStyleBackColor = false;
            this.radioButton_Status2.Click += new EventHandler(this.radioButton_Status2_Click);
            this.timer_Switch.Interval = 0xbb8;
            this.timer_Switch.Tick += new EventHandler(this.timer_Switch_Tick);
            this.radioButton_Status4.BackColor = Color.Transparent;
            this.radioButton_Status4.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.radioButton_Status4.ForeColor = Color.Black;
            this.radioButton_Status4.Location = new Point(15, 0x8e);
            this.radioButton_Status4.Name = "radioButton_Status4";
            this.radioButton_Status4.Size = new Size(40, 0x1b);
            this.radioButton_Status4.TabIndex = 6;
            this.radioButton_Status4.TabStop = true;
            this.radioButton_Status4.Text = "4";
            this.radioButton_Status4.UseVisualStyleBackColor = false;
            this.radioButton_Status4.Click += new EventHandler(this.radioButton_Status4_Click);
            this.comboBox_M3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_M3.FormattingEnabled = true;
            this.comboBox_M3.Items.AddRange(new object[] { "红A", "绿", "蓝", "红B或黑" });
            this.comboBox_M3.Location = new Point(0x3b, 0x90);
            this.comboBox_M3.Name = "comboBox_M3";
            this.comboBox_M3.Size = new Size(0x126, 20);
            this.comboBox_M3.TabIndex = 7;
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            base.Controls.Add(this.comboBox_M3);
            base.Controls.Add(this.radioButton_Status4);
            base.Controls.Add(this.comboBox_M1);
            base.Controls.Add(this.radioButton_Status2);
            base.Controls.Add(this.comboBox_M0);
            base.Controls.Add(this.radioButton_Status1);
            base.Controls.Add(this.comboBox_M2);
            base.Controls.Add(this.radioButton_Status3);
            base.Controls.Add(this.label_RGBSwitchNote);
            base.ImeMode = ImeMode.KatakanaHalf;
            base.Name = "ConfigGuid_AutomaticParm_RGB";
            base.Size = new Size(0x171, 0xae);
            base.Load += new EventHandler(this.ConfigGuid_AutomaticParm_RGB_Load);
            base.VisibleChanged += new EventHandler(this.ConfigGuid_AutomaticParm_RGB_VisibleChanged);
            base.ResumeLayout(false);
        }

        public enum LightLEDType
        {
            RedA = 1,
            Green = 2,
            Blue = 3,
            BlackOrRedB = 4,
            EndFlags = 5
        }

        public struct RGBParam
        {
            public byte M0;
            public byte M1;
            public byte M2;
            public byte M3;
        }
    }
}
