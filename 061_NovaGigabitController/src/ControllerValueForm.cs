using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// The plug-in menu's one-value tools of the selected controller (LightForm, ThresholdtForm): the port list, one
    /// value read back when the window opens and on 读取, written on 设置, through the proxy; each tool gives its
    /// requests, which address the first receiving card (card 0) on port 0 of the first sending card (address 0).
    /// </summary>
    public abstract class ControllerValueForm : Form
    {
        protected readonly ILCTServerBaseProxy _proxy;

        /// <summary>
        /// 提示信息语言表 (section "&lt;form name&gt;_String")
        /// </summary>
        private Hashtable _hsLangTable = new Hashtable();

        private Label label_Port;
        private ComboBox comboBox_Port;
        private Label label_Value;
        private NumericUpDown numericUpDown_Value;
        private Button button_Read;
        private Button button_Set;
        private Label label_Result;

        protected ControllerValueForm(ILCTServerBaseProxy proxy, string formName, string title, string valueName, string valueText)
        {
            _proxy = proxy;
            InitializeComponent(formName, title, valueName, valueText);
            foreach (string portName in _proxy.EquipmentTable.Keys)
            {
                comboBox_Port.Items.Add(portName);
            }
            if (comboBox_Port.Items.Count > 0)
            {
                comboBox_Port.SelectedIndex = 0;
            }
        }

        protected abstract PackageRequestReadData CreateReadRequest(string portName, CompletePackageRequestEventHandler recvReplyEvent);

        protected abstract PackageRequestWriteData CreateSetRequest(string portName, int value, CompletePackageRequestEventHandler recvReplyEvent);

        protected abstract bool ParseValue(PackageRequestReadData pack, out int value);

        private void InitializeComponent(string formName, string title, string valueName, string valueText)
        {
            this.label_Port = new Label();
            this.comboBox_Port = new ComboBox();
            this.label_Value = new Label();
            this.numericUpDown_Value = new NumericUpDown();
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
            this.label_Value.Name = "label_" + valueName;
            this.label_Value.Text = valueText;
            this.label_Value.AutoSize = true;
            this.label_Value.Location = new Point(20, 58);
            this.numericUpDown_Value.Name = "numericUpDown_" + valueName;
            this.numericUpDown_Value.Maximum = 255;
            this.numericUpDown_Value.Location = new Point(110, 54);
            this.numericUpDown_Value.Size = new Size(160, 21);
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
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label_Port, this.comboBox_Port, this.label_Value, this.numericUpDown_Value, this.button_Read, this.button_Set, this.label_Result });
            this.ClientSize = new Size(300, 160);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = formName;
            this.Text = title;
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
            MultiLanguageUtils.ReadLanguageResource(langFileName, Name + "_String", out _hsLangTable);
        }

        private void button_Read_Click(object sender, EventArgs e)
        {
            if (comboBox_Port.SelectedItem == null)
            {
                return;
            }
            label_Result.Text = "";
            _proxy.SendRequestReadData(CreateReadRequest((string)comboBox_Port.SelectedItem, OnReadCompleted));
        }

        private void button_Set_Click(object sender, EventArgs e)
        {
            if (comboBox_Port.SelectedItem == null)
            {
                return;
            }
            label_Result.Text = "";
            _proxy.SendRequestWriteData(CreateSetRequest((string)comboBox_Port.SelectedItem, (int)numericUpDown_Value.Value, OnWriteCompleted));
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
            int value;
            if (ParseValue((PackageRequestReadData)e.Request, out value))
            {
                numericUpDown_Value.Value = Math.Min(value, (int)numericUpDown_Value.Maximum);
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
