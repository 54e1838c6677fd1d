using System;
using System.Windows.Forms;

namespace Nova.Control.CheakBoxEdit
{
    /// <summary>
    /// 带“添加”“删除”两个小按钮的文本框：Text 是框内文字，ADDVisible/DElVisible 显示或隐藏按钮，
    /// 点按钮触发 OnAddButtonClick/OnDelButtonClick（sender 为本控件）。
    /// </summary>
    public class EditTextBox : UserControl
    {
        private TextBox _textBox = new TextBox();
        private Button _addButton = new Button();
        private Button _delButton = new Button();
        private bool _addVisible = true;
        private bool _delVisible = true;

        public event EventHandler OnAddButtonClick;
        public event EventHandler OnDelButtonClick;

        public EditTextBox()
        {
            _textBox.Dock = DockStyle.Fill;
            _addButton.Text = "+";
            _addButton.Width = 24;
            _addButton.Dock = DockStyle.Right;
            _delButton.Text = "-";
            _delButton.Width = 24;
            _delButton.Dock = DockStyle.Right;
            _addButton.Click += (s, e) => OnAddButtonClick?.Invoke(this, e);
            _delButton.Click += (s, e) => OnDelButtonClick?.Invoke(this, e);
            this.Controls.Add(_textBox);
            this.Controls.Add(_delButton);
            this.Controls.Add(_addButton);
        }

        public override string Text
        {
            get { return _textBox.Text; }
            set { _textBox.Text = value; }
        }

        public bool ADDVisible
        {
            get { return _addVisible; }
            set { _addVisible = value; _addButton.Visible = value; }
        }

        public bool DElVisible
        {
            get { return _delVisible; }
            set { _delVisible = value; _delButton.Visible = value; }
        }

        /// <summary>
        /// 焦点给到文本框
        /// </summary>
        public new bool Focus()
        {
            return _textBox.Focus();
        }
    }
}
