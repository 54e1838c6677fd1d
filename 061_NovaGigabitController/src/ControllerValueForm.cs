using System;
using System.Collections;
using System.ComponentModel;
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
        /// <summary>
        /// The value's caption, which each tool's InitializeComponent gives.
        /// </summary>
        protected Label label_Value;
        private NumericUpDown numericUpDown_Value;
        private Nova.Control.CrystalButton crystalButton_Read;
        private Nova.Control.CrystalButton crystalButton_Set;
        private Label label_Result;

        protected ControllerValueForm(ILCTServerBaseProxy proxy)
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

        protected abstract PackageRequestReadData CreateReadRequest(string portName, CompletePackageRequestEventHandler recvReplyEvent);

        protected abstract PackageRequestWriteData CreateSetRequest(string portName, int value, CompletePackageRequestEventHandler recvReplyEvent);

        protected abstract bool ParseValue(PackageRequestReadData pack, out int value);

        private void InitializeComponent()
        {
            this.label_Port = new Label();
            this.comboBox_Port = new ComboBox();
            this.label_Value = new Label();
            this.numericUpDown_Value = new NumericUpDown();
            this.crystalButton_Read = new Nova.Control.CrystalButton();
            this.crystalButton_Set = new Nova.Control.CrystalButton();
            this.label_Result = new Label();
            ((ISupportInitialize)(this.numericUpDown_Value)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Port
            // 
            this.label_Port.AutoSize = true;
            this.label_Port.Location = new Point(20, 24);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new Size(41, 12);
            this.label_Port.TabIndex = 0;
            this.label_Port.Text = "串口：";
            // 
            // comboBox_Port
            // 
            this.comboBox_Port.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Port.Location = new Point(110, 20);
            this.comboBox_Port.Name = "comboBox_Port";
            this.comboBox_Port.Size = new Size(160, 21);
            this.comboBox_Port.TabIndex = 1;
            // 
            // label_Value
            // 
            this.label_Value.AutoSize = true;
            this.label_Value.Location = new Point(20, 58);
            this.label_Value.Name = "label_Value";
            this.label_Value.TabIndex = 2;
            // 
            // numericUpDown_Value
            // 
            this.numericUpDown_Value.Location = new Point(110, 54);
            this.numericUpDown_Value.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_Value.Name = "numericUpDown_Value";
            this.numericUpDown_Value.Size = new Size(160, 21);
            this.numericUpDown_Value.TabIndex = 3;
            // 
            // crystalButton_Read
            // 
            this.crystalButton_Read.BackColor = Color.DodgerBlue;
            this.crystalButton_Read.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Read.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Read.ButtonClickColor = Color.Green;
            this.crystalButton_Read.ButtonCornorRadius = 3;
            this.crystalButton_Read.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Read.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_Read.ForeColor = Color.MidnightBlue;
            this.crystalButton_Read.IsButtonFoucs = false;
            this.crystalButton_Read.Location = new Point(110, 92);
            this.crystalButton_Read.Name = "crystalButton_Read";
            this.crystalButton_Read.Size = new Size(75, 30);
            this.crystalButton_Read.TabIndex = 4;
            this.crystalButton_Read.Text = "读取";
            this.crystalButton_Read.Transparency = 50;
            this.crystalButton_Read.UseVisualStyleBackColor = false;
            this.crystalButton_Read.Click += new EventHandler(this.crystalButton_Read_Click);
            // 
            // crystalButton_Set
            // 
            this.crystalButton_Set.BackColor = Color.DodgerBlue;
            this.crystalButton_Set.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Set.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Set.ButtonClickColor = Color.Green;
            this.crystalButton_Set.ButtonCornorRadius = 3;
            this.crystalButton_Set.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Set.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_Set.ForeColor = Color.MidnightBlue;
            this.crystalButton_Set.IsButtonFoucs = false;
            this.crystalButton_Set.Location = new Point(195, 92);
            this.crystalButton_Set.Name = "crystalButton_Set";
            this.crystalButton_Set.Size = new Size(75, 30);
            this.crystalButton_Set.TabIndex = 5;
            this.crystalButton_Set.Text = "设置";
            this.crystalButton_Set.Transparency = 50;
            this.crystalButton_Set.UseVisualStyleBackColor = false;
            this.crystalButton_Set.Click += new EventHandler(this.crystalButton_Set_Click);
            // 
            // label_Result
            // 
            this.label_Result.AutoSize = true;
            this.label_Result.Location = new Point(20, 130);
            this.label_Result.Name = "label_Result";
            this.label_Result.TabIndex = 6;
            // 
            // ControllerValueForm
            // 
            this.ClientSize = new Size(300, 160);
            this.Controls.Add(this.label_Result);
            this.Controls.Add(this.crystalButton_Set);
            this.Controls.Add(this.crystalButton_Read);
            this.Controls.Add(this.numericUpDown_Value);
            this.Controls.Add(this.label_Value);
            this.Controls.Add(this.comboBox_Port);
            this.Controls.Add(this.label_Port);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ControllerValueForm";
            this.Load += new EventHandler(this.crystalButton_Read_Click);
            ((ISupportInitialize)(this.numericUpDown_Value)).EndInit();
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

        private void crystalButton_Read_Click(object sender, EventArgs e)
        {
            if (comboBox_Port.SelectedItem == null)
            {
                return;
            }
            label_Result.Text = "";
            _proxy.SendRequestReadData(CreateReadRequest((string)comboBox_Port.SelectedItem, OnReadCompleted));
        }

        private void crystalButton_Set_Click(object sender, EventArgs e)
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
