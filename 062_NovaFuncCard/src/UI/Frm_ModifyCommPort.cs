using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 串口修改方式：把选中串口改成另一个串口，或与另一个串口互换
    /// </summary>
    public enum CommPortModifyType
    {
        ModifyCommPort = 0,
        ExchangeCommPort = 1,
    }

    /// <summary>
    /// 为选中的串口选一个新串口（修改或互换）
    /// </summary>
    public class Frm_ModifyCommPort : Form
    {
        /// <summary>
        /// 选中的新串口
        /// </summary>
        public string NewCommPort
        {
            get { return comboBox_NewPort.SelectedItem == null ? "" : comboBox_NewPort.SelectedItem.ToString(); }
        }

        public Frm_ModifyCommPort(CommPortModifyType modifyType, string curCommPort, List<string> portNameList)
        {
            InitializeComponent();
            this.Text = StaticValueInfo.CommPortModifyTypeText[(int)modifyType];
            textBox_CurPort.Text = curCommPort;
            comboBox_NewPort.Items.AddRange(portNameList.ToArray());
            if (portNameList.Count > 0)
            {
                comboBox_NewPort.SelectedIndex = 0;
            }
            MultiLanguageUtils.UpdateLanguage(Frm_FuncCardManagement.LanFileName, this);
            Frm_FuncCardManagement.AdjusterFontObj.Attach(this);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (comboBox_NewPort.SelectedItem != null)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.label_CurPort = new Label();
            this.textBox_CurPort = new TextBox();
            this.label_NewPort = new Label();
            this.comboBox_NewPort = new ComboBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            this.label_CurPort.Location = new Point(12, 15);
            this.label_CurPort.Name = "label_CurPort";
            this.label_CurPort.Size = new Size(90, 20);
            this.label_CurPort.Text = "当前串口:";
            this.textBox_CurPort.Location = new Point(110, 12);
            this.textBox_CurPort.Name = "textBox_CurPort";
            this.textBox_CurPort.ReadOnly = true;
            this.textBox_CurPort.Size = new Size(160, 21);
            this.label_NewPort.Location = new Point(12, 47);
            this.label_NewPort.Name = "label_NewPort";
            this.label_NewPort.Size = new Size(90, 20);
            this.label_NewPort.Text = "新串口:";
            this.comboBox_NewPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_NewPort.Location = new Point(110, 44);
            this.comboBox_NewPort.Name = "comboBox_NewPort";
            this.comboBox_NewPort.Size = new Size(160, 20);
            this.button_OK.Location = new Point(110, 80);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(75, 25);
            this.button_OK.Text = "确定";
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new Point(195, 80);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(75, 25);
            this.button_Cancel.Text = "取消";
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(284, 117);
            this.Controls.Add(this.label_CurPort);
            this.Controls.Add(this.textBox_CurPort);
            this.Controls.Add(this.label_NewPort);
            this.Controls.Add(this.comboBox_NewPort);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_ModifyCommPort";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label_CurPort;
        private TextBox textBox_CurPort;
        private Label label_NewPort;
        private ComboBox comboBox_NewPort;
        private Button button_OK;
        private Button button_Cancel;
    }
}
