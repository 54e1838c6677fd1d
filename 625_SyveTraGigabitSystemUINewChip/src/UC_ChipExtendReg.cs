using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 一组扩展寄存器的编辑控件：红、绿、蓝三个寄存器，各按高字节、低字节以两位十六进制显示，
    /// 对应6字节数据（寄存器i的低字节在下标2i，高字节在下标2i+1）。
    /// </summary>
    public class UC_ChipExtendReg : UserControl
    {
        private const int RegCount = 3;
        private string _regName = string.Empty;
        private byte _limiteLength = 2;
        private Hashtable _languageTable;

        private GroupBox groupBox_Regs;
        private Label label_HighByte;
        private Label label_LowByte;
        private Label[] _regLabels = new Label[RegCount];
        private TextBox[] _highTextBoxes = new TextBox[RegCount];
        private TextBox[] _lowTextBoxes = new TextBox[RegCount];

        public UC_ChipExtendReg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 寄存器组名称，显示为分组标题
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string RegName
        {
            get { return _regName; }
            set
            {
                _regName = value;
                groupBox_Regs.Text = value;
            }
        }

        /// <summary>
        /// 每个输入框可输入的最大字符数
        /// </summary>
        public byte LimiteLength
        {
            get { return _limiteLength; }
            set
            {
                _limiteLength = value;
                for (int i = 0; i < RegCount; i++)
                {
                    _highTextBoxes[i].MaxLength = value;
                    _lowTextBoxes[i].MaxLength = value;
                }
            }
        }

        /// <summary>
        /// 更新寄存器显示数据（不足6字节时不更新）
        /// </summary>
        public void UpdataRegValue(byte[] grgbRegdata)
        {
            if (grgbRegdata == null || grgbRegdata.Length < RegCount * 2)
            {
                return;
            }
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => ShowRegValue(grgbRegdata)));
            }
            else
            {
                ShowRegValue(grgbRegdata);
            }
        }

        /// <summary>
        /// 获取界面寄存器值（输入框不是十六进制字节时抛出异常）
        /// </summary>
        public byte[] GetRegValue()
        {
            byte[] grgbRegdata = new byte[RegCount * 2];
            for (int i = 0; i < RegCount; i++)
            {
                grgbRegdata[i * 2] = Convert.ToByte(_lowTextBoxes[i].Text, 16);
                grgbRegdata[i * 2 + 1] = Convert.ToByte(_highTextBoxes[i].Text, 16);
            }
            return grgbRegdata;
        }

        /// <summary>
        /// 更新多语言
        /// </summary>
        public void UpdateLanguage(string langFileName, string proxyLangName)
        {
            if (string.IsNullOrEmpty(langFileName))
            {
                return;
            }
            string langFile = string.IsNullOrEmpty(proxyLangName) ? langFileName : string.Format(proxyLangName, langFileName);
            if (!MultiLanguageUtils.ReadLanguageResource(langFile, "Form_LEDScreenConfig_String", out _languageTable))
            {
                return;
            }
            label_HighByte.Text = CustomTransform.GetLanguageStringDefault("HighByte", _languageTable, label_HighByte.Text);
            label_LowByte.Text = CustomTransform.GetLanguageStringDefault("LowByte", _languageTable, label_LowByte.Text);
            _regLabels[0].Text = CustomTransform.GetLanguageStringDefault("RedChip", _languageTable, _regLabels[0].Text);
            _regLabels[1].Text = CustomTransform.GetLanguageStringDefault("GreenChip", _languageTable, _regLabels[1].Text);
            _regLabels[2].Text = CustomTransform.GetLanguageStringDefault("BlueChip", _languageTable, _regLabels[2].Text);
        }

        private void ShowRegValue(byte[] grgbRegdata)
        {
            for (int i = 0; i < RegCount; i++)
            {
                _lowTextBoxes[i].Text = grgbRegdata[i * 2].ToString("X2");
                _highTextBoxes[i].Text = grgbRegdata[i * 2 + 1].ToString("X2");
            }
        }

        private void textBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }
            byte value;
            if (!byte.TryParse(textBox.Text, System.Globalization.NumberStyles.HexNumber, null, out value))
            {
                // 非法输入恢复为00，保证GetRegValue可解析
                textBox.Text = 0.ToString("X2");
                e.Cancel = true;
            }
        }

        private void InitializeComponent()
        {
            groupBox_Regs = new GroupBox();
            label_HighByte = new Label { Text = "高字节", AutoSize = true, Location = new Point(100, 18) };
            label_LowByte = new Label { Text = "低字节", AutoSize = true, Location = new Point(190, 18) };
            groupBox_Regs.SuspendLayout();
            SuspendLayout();
            string[] regNames = { "红色", "绿色", "蓝色" };
            for (int i = 0; i < RegCount; i++)
            {
                int y = 42 + i * 30;
                _regLabels[i] = new Label { Name = "label_Reg" + i, Text = regNames[i], AutoSize = true, Location = new Point(12, y + 3) };
                _highTextBoxes[i] = new TextBox { Name = "textBox_High" + i, Text = "00", MaxLength = _limiteLength, Location = new Point(100, y), Size = new Size(60, 21) };
                _lowTextBoxes[i] = new TextBox { Name = "textBox_Low" + i, Text = "00", MaxLength = _limiteLength, Location = new Point(190, y), Size = new Size(60, 21) };
                _highTextBoxes[i].Validating += textBox_Validating;
                _lowTextBoxes[i].Validating += textBox_Validating;
                groupBox_Regs.Controls.Add(_regLabels[i]);
                groupBox_Regs.Controls.Add(_highTextBoxes[i]);
                groupBox_Regs.Controls.Add(_lowTextBoxes[i]);
            }
            groupBox_Regs.Controls.Add(label_HighByte);
            groupBox_Regs.Controls.Add(label_LowByte);
            groupBox_Regs.Dock = DockStyle.Fill;
            groupBox_Regs.Name = "groupBox_Regs";
            Controls.Add(groupBox_Regs);
            Name = "UC_ChipExtendReg";
            Size = new Size(300, 140);
            groupBox_Regs.ResumeLayout(false);
            groupBox_Regs.PerformLayout();
            ResumeLayout(false);
        }
    }
}
