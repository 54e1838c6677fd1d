using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.LCTServerBaseProxy
{
    /// <summary>
    /// 一组32位扩展寄存器的编辑控件：红、绿、蓝、虚拟红四个寄存器，各按高16位、低16位以四位十六进制显示，
    /// 对应8个16位数据（寄存器i的低16位在下标2i，高16位在下标2i+1）。
    /// </summary>
    public class UC_ChipExtendUshortReg : UserControl
    {
        private const int RegCount = 4;
        private string _regName = string.Empty;

        private GroupBox groupBox_Regs;
        private Label label_HighWord;
        private Label label_LowWord;
        private Label[] _regLabels = new Label[RegCount];
        private TextBox[] _highTextBoxes = new TextBox[RegCount];
        private TextBox[] _lowTextBoxes = new TextBox[RegCount];

        public UC_ChipExtendUshortReg()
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
        /// 更新寄存器显示数据（不足8个数据时不更新）
        /// </summary>
        public void UpdataRegValue(ushort[] regData)
        {
            if (regData == null || regData.Length < RegCount * 2)
            {
                return;
            }
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => ShowRegValue(regData)));
            }
            else
            {
                ShowRegValue(regData);
            }
        }

        /// <summary>
        /// 获取界面寄存器值（输入框不是十六进制数时抛出异常）
        /// </summary>
        public ushort[] GetRegValue()
        {
            ushort[] regData = new ushort[RegCount * 2];
            for (int i = 0; i < RegCount; i++)
            {
                regData[i * 2] = Convert.ToUInt16(_lowTextBoxes[i].Text, 16);
                regData[i * 2 + 1] = Convert.ToUInt16(_highTextBoxes[i].Text, 16);
            }
            return regData;
        }

        private void ShowRegValue(ushort[] regData)
        {
            for (int i = 0; i < RegCount; i++)
            {
                _lowTextBoxes[i].Text = regData[i * 2].ToString("X4");
                _highTextBoxes[i].Text = regData[i * 2 + 1].ToString("X4");
            }
        }

        private void textBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }
            ushort value;
            if (!ushort.TryParse(textBox.Text, System.Globalization.NumberStyles.HexNumber, null, out value))
            {
                // 非法输入恢复为0000，保证GetRegValue可解析
                textBox.Text = 0.ToString("X4");
                e.Cancel = true;
            }
        }

        private void InitializeComponent()
        {
            groupBox_Regs = new GroupBox();
            label_HighWord = new Label { Text = "高16位", AutoSize = true, Location = new Point(90, 18) };
            label_LowWord = new Label { Text = "低16位", AutoSize = true, Location = new Point(180, 18) };
            groupBox_Regs.SuspendLayout();
            SuspendLayout();
            string[] regNames = { "红色", "绿色", "蓝色", "虚拟红" };
            for (int i = 0; i < RegCount; i++)
            {
                int y = 40 + i * 27;
                _regLabels[i] = new Label { Name = "label_Reg" + i, Text = regNames[i], AutoSize = true, Location = new Point(12, y + 3) };
                _highTextBoxes[i] = new TextBox { Name = "textBox_High" + i, Text = "0000", MaxLength = 4, Location = new Point(90, y), Size = new Size(70, 21) };
                _lowTextBoxes[i] = new TextBox { Name = "textBox_Low" + i, Text = "0000", MaxLength = 4, Location = new Point(180, y), Size = new Size(70, 21) };
                _highTextBoxes[i].Validating += textBox_Validating;
                _lowTextBoxes[i].Validating += textBox_Validating;
                groupBox_Regs.Controls.Add(_regLabels[i]);
                groupBox_Regs.Controls.Add(_highTextBoxes[i]);
                groupBox_Regs.Controls.Add(_lowTextBoxes[i]);
            }
            groupBox_Regs.Controls.Add(label_HighWord);
            groupBox_Regs.Controls.Add(label_LowWord);
            groupBox_Regs.Dock = DockStyle.Fill;
            groupBox_Regs.Name = "groupBox_Regs";
            Controls.Add(groupBox_Regs);
            Name = "UC_ChipExtendUshortReg";
            Size = new Size(275, 154);
            groupBox_Regs.ResumeLayout(false);
            groupBox_Regs.PerformLayout();
            ResumeLayout(false);
        }
    }
}
