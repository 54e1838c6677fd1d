using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 处理中等待窗口：一行提示文字和可选的取消按钮。取消按钮不关闭窗口，只引发ExitEvent，
    /// 由处理者决定是否停止工作并关闭窗口（same rule as Form_Processing）。
    /// </summary>
    public class Form_ProcessingEx : Form
    {
        private readonly Label label_WaitNote;
        private readonly Button button_Cancel;

        /// <summary>
        /// 点击取消按钮时引发
        /// </summary>
        public event EventHandler ExitEvent;

        public Form_ProcessingEx()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(371, 110);

            label_WaitNote = new Label();
            label_WaitNote.AutoSize = false;
            label_WaitNote.TextAlign = ContentAlignment.MiddleCenter;
            label_WaitNote.SetBounds(10, 10, 351, 55);

            button_Cancel = new Button();
            button_Cancel.Text = "取消";
            button_Cancel.SetBounds(146, 72, 80, 28);
            button_Cancel.Click += button_Cancel_Click;

            Controls.Add(label_WaitNote);
            Controls.Add(button_Cancel);
        }

        /// <summary>
        /// 提示文字
        /// </summary>
        public string ProcessText
        {
            get { return label_WaitNote.Text; }
            set { label_WaitNote.Text = value; }
        }

        /// <summary>
        /// 是否显示取消按钮
        /// </summary>
        public bool IsShowCancelButton
        {
            get { return button_Cancel.Visible; }
            set { button_Cancel.Visible = value; }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            if (ExitEvent != null)
            {
                ExitEvent(this, e);
            }
        }
    }
}
