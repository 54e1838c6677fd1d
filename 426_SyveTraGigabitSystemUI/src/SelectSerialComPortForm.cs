/*
 * Shows a fixed-size dialog with one drop-down that lists the machine's serial port names,
 * followed by the descriptions of its Ethernet-type network interfaces. The entry the user picks
 * is exposed as a PortSelected. On load, the combo box items and _listCommData are rebuilt
 * together in the same order, so a combo index maps directly to a list entry. Serial ports are
 * tagged EquipmentType.HasSender and network interfaces EquipmentType.NoSender.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.IO.Ports;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    public class SelectSerialComPortForm : Form
    {
        private IContainer components;
        private GroupBox groupBox_Com;
        private ComboBox comboBox_ComPort;
        private Nova.Control.CrystalButton Button_OK;
        private Nova.Control.CrystalButton Button_Cancel;

        /// <summary>
        /// Returns the list entry at the combo box's selected index. With nothing selected the
        /// index is -1, so the indexer throws and the catch turns that into null.
        /// </summary>
        public PortSelected PortName
        {
            get
            {
                try
                {
                    if (_listCommData != null)
                    {
                        return _listCommData[comboBox_ComPort.SelectedIndex];
                    }
                }
                catch { }
                return null;
            }
        }

        /// <summary>
        /// Kept parallel to comboBox_ComPort.Items: both are cleared and appended to only together
        /// in SelectComPortForm_Load.
        /// </summary>
        List<PortSelected> _listCommData = new List<PortSelected>();

        public SelectSerialComPortForm()
        {
            InitializeComponent();
        }

        public bool UpdateLanguage(string fileName)
        {
            return true;
        }

        private void SelectComPortForm_Load(object sender, EventArgs e)
        {
            MultiLanguageUtils.UpdateLanguage(LoadProgramsForm.LanguageFileName, this);
            LoadProgramsForm.FontAdjuster.Attach(this);
            comboBox_ComPort.Items.Clear();
            _listCommData.Clear();
            foreach (string s in SerialPort.GetPortNames())
            {
                PortSelected comm = new PortSelected(s, EquipmentType.HasSender);
                comboBox_ComPort.Items.Add(s);
                _listCommData.Add(comm);
            }

            foreach (string str in GetEthernetDevice())
            {
                PortSelected comm = new PortSelected(str, EquipmentType.NoSender);
                comboBox_ComPort.Items.Add(str);
                _listCommData.Add(comm);
            }

            // When no ports or adapters are found, nothing is selected and PortName returns null.
            if (comboBox_ComPort.Items.Count > 0)
            {
                comboBox_ComPort.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Collects the Description, not the Name, of each interface whose type is one of the five
        /// Ethernet variants. Wireless, loopback and other types are skipped, so the result may be
        /// empty.
        /// </summary>
        public static List<string> GetEthernetDevice()
        {
            List<string> list = new List<string>();
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            if (interfaces != null)
            {
                for (int i = 0; i < interfaces.Length; i++)
                {
                    if ((interfaces[i].NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                        || (interfaces[i].NetworkInterfaceType == NetworkInterfaceType.Ethernet3Megabit)
                        || (interfaces[i].NetworkInterfaceType == NetworkInterfaceType.FastEthernetFx)
                        || (interfaces[i].NetworkInterfaceType == NetworkInterfaceType.FastEthernetT)
                        || (interfaces[i].NetworkInterfaceType == NetworkInterfaceType.GigabitEthernet))
                    {
                        list.Add(interfaces[i].Description);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// The dialog is closed by the button's DialogResult.Cancel and the form's CancelButton,
        /// not by this handler.
        /// </summary>
        private void Button_Cancel_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox_Com = new GroupBox();
            this.comboBox_ComPort = new ComboBox();
            this.Button_OK = new Nova.Control.CrystalButton();
            this.Button_Cancel = new Nova.Control.CrystalButton();
            this.groupBox_Com.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Com
            // 
            this.groupBox_Com.Controls.Add(this.comboBox_ComPort);
            this.groupBox_Com.ForeColor = SystemColors.ControlText;
            this.groupBox_Com.Location = new Point(12, 12);
            this.groupBox_Com.Name = "groupBox_Com";
            this.groupBox_Com.Size = new Size(167, 101);
            this.groupBox_Com.TabIndex = 0;
            this.groupBox_Com.TabStop = false;
            this.groupBox_Com.Text = "当前控制器连接的通信口";
            // 
            // comboBox_ComPort
            // 
            this.comboBox_ComPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_ComPort.FormattingEnabled = true;
            this.comboBox_ComPort.Location = new Point(6, 46);
            this.comboBox_ComPort.Name = "comboBox_ComPort";
            this.comboBox_ComPort.Size = new Size(154, 20);
            this.comboBox_ComPort.TabIndex = 0;
            // 
            // Button_OK
            // 
            this.Button_OK.AutoEllipsis = true;
            this.Button_OK.BackColor = Color.DodgerBlue;
            this.Button_OK.BottonActivatedColor = Color.DeepSkyBlue;
            this.Button_OK.ButtonBusyBorderColor = Color.LightSlateGray;
            this.Button_OK.ButtonClickColor = Color.FromArgb(0, 192, 192);
            this.Button_OK.ButtonCornorRadius = 3;
            this.Button_OK.ButtonFreeBorderColor = Color.LightSlateGray;
            this.Button_OK.ButtonSelectedColor = Color.FromArgb(0, 192, 0);
            this.Button_OK.DialogResult = DialogResult.OK;
            this.Button_OK.ForeColor = Color.MidnightBlue;
            this.Button_OK.ImageAlign = ContentAlignment.MiddleLeft;
            this.Button_OK.IsButtonFoucs = false;
            this.Button_OK.Location = new Point(27, 130);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new Size(60, 30);
            this.Button_OK.TabIndex = 1;
            this.Button_OK.Text = "确定";
            this.Button_OK.Transparency = 50;
            this.Button_OK.UseVisualStyleBackColor = false;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.AutoEllipsis = true;
            this.Button_Cancel.BackColor = Color.DodgerBlue;
            this.Button_Cancel.BottonActivatedColor = Color.DeepSkyBlue;
            this.Button_Cancel.ButtonBusyBorderColor = Color.LightSlateGray;
            this.Button_Cancel.ButtonClickColor = Color.FromArgb(0, 192, 192);
            this.Button_Cancel.ButtonCornorRadius = 3;
            this.Button_Cancel.ButtonFreeBorderColor = Color.LightSlateGray;
            this.Button_Cancel.ButtonSelectedColor = Color.FromArgb(0, 192, 0);
            this.Button_Cancel.DialogResult = DialogResult.Cancel;
            this.Button_Cancel.ForeColor = Color.MidnightBlue;
            this.Button_Cancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.Button_Cancel.IsButtonFoucs = false;
            this.Button_Cancel.Location = new Point(104, 130);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new Size(60, 30);
            this.Button_Cancel.TabIndex = 2;
            this.Button_Cancel.Text = "取消";
            this.Button_Cancel.Transparency = 50;
            this.Button_Cancel.UseVisualStyleBackColor = false;
            this.Button_Cancel.Click += new EventHandler(this.Button_Cancel_Click);
            // 
            // SelectSerialComPortForm
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new Size(189, 170);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.groupBox_Com);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectComPortForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "通信口选择窗口";
            this.Load += new EventHandler(this.SelectComPortForm_Load);
            this.groupBox_Com.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
