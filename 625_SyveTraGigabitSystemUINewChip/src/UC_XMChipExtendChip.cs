using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 一个全局寄存器的编辑控件：寄存器名称加6个十六进制字节输入框（左起为最高字节）。
    /// XM芯片页按6字节（48位，下标0为最低字节）读写；TBS5367页按8字节读写，
    /// 界面编辑低6字节，高2字节保持最近一次更新的值。
    /// </summary>
    public class UC_XMChipExtendChip : UserControl
    {
        private const int ShowByteCount = 6;
        private const int Tbs5367ByteCount = 8;
        private string _regName = string.Empty;
        private byte[] _regData = new byte[Tbs5367ByteCount];

        private Label label_RegName;
        private TextBox[] _byteTextBoxes = new TextBox[ShowByteCount];

        public UC_XMChipExtendChip()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 寄存器名称
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string RegName
        {
            get { return _regName; }
            set
            {
                _regName = value ?? string.Empty;
                label_RegName.Text = _regName;
            }
        }

        /// <summary>
        /// 更新寄存器显示（6字节，下标0为最低字节；不足6字节时不更新）
        /// </summary>
        public void UpdataRegValue(byte[] regData)
        {
            ShowRegValue(regData);
        }

        /// <summary>
        /// 更新TBS5367寄存器显示（8字节，下标0为最低字节）
        /// </summary>
        public void UpdataRegValueForTbs5367(byte[] regData)
        {
            ShowRegValue(regData);
        }

        /// <summary>
        /// 获取界面寄存器值：6字节，下标0为最低字节（输入框不是十六进制字节时抛出异常）
        /// </summary>
        public byte[] GetRegValue()
        {
            byte[] regData = new byte[ShowByteCount];
            Array.Copy(ReadTextBoxes(), regData, ShowByteCount);
            return regData;
        }

        /// <summary>
        /// 获取TBS5367寄存器值：8字节，低6字节取自界面
        /// </summary>
        public byte[] GetRegValueTBS5367()
        {
            return ReadTextBoxes();
        }

        /// <summary>
        /// 更新多语言：寄存器名称由所在页面给出，本控件没有自己的文字
        /// </summary>
        public void UpdateLanguage(string langFileName, string proxyLangName)
        {
        }

        private byte[] ReadTextBoxes()
        {
            byte[] regData = (byte[])_regData.Clone();
            for (int i = 0; i < ShowByteCount; i++)
            {
                regData[i] = Convert.ToByte(_byteTextBoxes[ShowByteCount - 1 - i].Text, 16);
            }
            return regData;
        }

        private void ShowRegValue(byte[] regData)
        {
            if (regData == null || regData.Length < ShowByteCount)
            {
                return;
            }
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => ShowRegValue(regData)));
                return;
            }
            _regData = new byte[Tbs5367ByteCount];
            Array.Copy(regData, _regData, Math.Min(regData.Length, Tbs5367ByteCount));
            for (int i = 0; i < ShowByteCount; i++)
            {
                _byteTextBoxes[ShowByteCount - 1 - i].Text = regData[i].ToString("X2");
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
            SuspendLayout();
            label_RegName = new Label { Name = "label_RegName", AutoSize = true, Location = new Point(3, 14) };
            Controls.Add(label_RegName);
            for (int i = 0; i < ShowByteCount; i++)
            {
                _byteTextBoxes[i] = new TextBox { Name = "textBox_Byte" + i, Text = "00", MaxLength = 2, Location = new Point(130 + i * 60, 10), Size = new Size(50, 21) };
                _byteTextBoxes[i].Validating += textBox_Validating;
                Controls.Add(_byteTextBoxes[i]);
            }
            Name = "UC_XMChipExtendChip";
            Size = new Size(502, 43);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
