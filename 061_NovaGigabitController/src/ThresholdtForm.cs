using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// 阈值 (the threshold tool beside the light tool of the plug-in menu): the temperature threshold of the selected
    /// controller's temperature control, read back when the window opens and on 读取, written on 设置, through the
    /// proxy with 240's 温控设置 requests (ReadTemprature, ParseTemprature, SetTemprature). The window is in no
    /// part; which register it sets is an inference from that protocol group, which nothing else in the tree
    /// uses. The first sending card of the port (address 0) is the one addressed.
    /// </summary>
    public class ThresholdtForm : Form
    {
        private readonly ILCTServerBaseProxy _proxy;

        /// <summary>
        /// 提示信息语言表 (section "ThresholdtForm_String")
        /// </summary>
        private Hashtable _hsLangTable = new Hashtable();

        private Label label_Port;
        private ComboBox comboBox_Port;
        private Label label_Threshold;
        private NumericUpDown numericUpDown_Threshold;
        private Button button_Read;
        private Button button_Set;
        private Label label_Result;

        public ThresholdtForm(ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;
            InitializeComponent();
            foreach (string portName in _proxy.EquipmentTable.Keys)
            {
                comboBox_Port.Items.Add(portName);
            }
            if (comboBox_Port.Items.Count > 0)
            {
                comboBox_Port.SelectedIndex = 0;
            }
        }

        private void InitializeComponent()
        {
            this.label_Port = new Label();
            this.comboBox_Port = new ComboBox();
            this.label_Threshold = new Label();
            this.numericUpDown_Threshold = new NumericUpDown();
            this.button_Read = new Button();
            this.button_Set = new Button();
            this.label_Result = new Label();
            this.SuspendLayout();
            this.label_Port.Name = "label_Port";
            this.label_Port.Text = "串口：";
            this.label_Port.AutoSize = true;
            this.label_Port.Location = new Point(20, 24);
            this.comboBox_Port.Name = "comboBox_Port";
            this.comboBox_Port.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Port.Location = new Point(110, 20);
            this.comboBox_Port.Size = new Size(160, 21);
            this.label_Threshold.Name = "label_Threshold";
            this.label_Threshold.Text = "温度阈值：";
            this.label_Threshold.AutoSize = true;
            this.label_Threshold.Location = new Point(20, 58);
            this.numericUpDown_Threshold.Name = "numericUpDown_Threshold";
            this.numericUpDown_Threshold.Maximum = 255;
            this.numericUpDown_Threshold.Location = new Point(110, 54);
            this.numericUpDown_Threshold.Size = new Size(160, 21);
            this.button_Read.Name = "button_Read";
            this.button_Read.Text = "读取";
            this.button_Read.Location = new Point(110, 92);
            this.button_Read.Click += new EventHandler(this.button_Read_Click);
            this.button_Set.Name = "button_Set";
            this.button_Set.Text = "设置";
            this.button_Set.Location = new Point(195, 92);
            this.button_Set.Click += new EventHandler(this.button_Set_Click);
            this.label_Result.Name = "label_Result";
            this.label_Result.Text = "";
            this.label_Result.AutoSize = true;
            this.label_Result.Location = new Point(20, 130);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label_Port, this.comboBox_Port, this.label_Threshold, this.numericUpDown_Threshold, this.button_Read, this.button_Set, this.label_Result });
            this.ClientSize = new Size(300, 160);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ThresholdtForm";
            this.Text = "阈值";
            this.Load += new EventHandler(this.button_Read_Click);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void UpdateFont(Font font)
        {
            Font = font;
        }

        public void UpdateLanguage(string langFileName, string protocolLangFile)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "ThresholdtForm_String", out _hsLangTable);
        }

        private void button_Read_Click(object sender, EventArgs e)
        {
            if (comboBox_Port.SelectedItem == null)
            {
                return;
            }
            label_Result.Text = "";
            _proxy.SendRequestReadData(TGProtocolParser.ReadTemprature((string)comboBox_Port.SelectedItem, 0, 0, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadTemprature", null, OnReadCompleted));
        }

        private void button_Set_Click(object sender, EventArgs e)
        {
            if (comboBox_Port.SelectedItem == null)
            {
                return;
            }
            label_Result.Text = "";
            _proxy.SendRequestWriteData(TGProtocolParser.SetTemprature((string)comboBox_Port.SelectedItem, 0, 0, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetTemprature", false, (int)numericUpDown_Threshold.Value, null, OnWriteCompleted));
        }

        /// <summary>
        /// The reply comes on the proxy's thread; it is shown on the window's own.
        /// </summary>
        private void OnReadCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new CompletePackageRequestEventHandler(OnReadCompleted), sender, e);
                return;
            }
            int threshold;
            if (TGProtocolParser.ParseTemprature((PackageRequestReadData)e.Request, out threshold))
            {
                numericUpDown_Threshold.Value = Math.Min(threshold, (int)numericUpDown_Threshold.Maximum);
                label_Result.Text = CustomTransform.GetLanguageStringDefault("ReadSuccess", _hsLangTable, "读取成功");
            }
            else
            {
                label_Result.Text = CustomTransform.GetLanguageStringDefault("ReadFailed", _hsLangTable, "读取失败");
            }
        }

        private void OnWriteCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new CompletePackageRequestEventHandler(OnWriteCompleted), sender, e);
                return;
            }
            bool ok = e.Request.CommResult == CommResults.Ok && e.Request.AckCode == 0;
            label_Result.Text = ok ? CustomTransform.GetLanguageStringDefault("SetSuccess", _hsLangTable, "设置成功")
                                   : CustomTransform.GetLanguageStringDefault("SetFailed", _hsLangTable, "设置失败");
        }
    }
}
